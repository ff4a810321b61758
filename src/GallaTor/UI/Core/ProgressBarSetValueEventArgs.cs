namespace GallaTor.UI.Core;

/// <summary>
/// Éléments contextuels du changement de valeur de la barre de progression.
/// </summary>
public class ProgressBarSetValueEventArgs : EventArgs
{
    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="ProgressBarSetValueEventArgs"/>.
    /// </summary>
    /// <param name="valeur">Nouvelle valeur de la barre de progression.</param>
    public ProgressBarSetValueEventArgs(int valeur) =>
        Valeur = valeur;

    /// <summary>
    /// Obtient la nouvelle valeur de la barre de progression.
    /// </summary>
    public int Valeur { get; }
}
