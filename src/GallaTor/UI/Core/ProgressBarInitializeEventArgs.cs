namespace GallaTor.UI.Core;

/// <summary>
/// Éléments contextuels de l'initialisation de la barre de progression.
/// </summary>
public class ProgressBarInitializeEventArgs : EventArgs
{
    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="ProgressBarInitializeEventArgs"/>.
    /// </summary>
    /// <param name="maximum">Valeur maximale de la barre de progression.</param>
    public ProgressBarInitializeEventArgs(int maximum) =>
        Maximum = maximum;

    /// <summary>
    /// Obtient la valeur maximale de la barre de progression.
    /// </summary>
    public int Maximum { get; }
}
