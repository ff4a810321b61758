using GallaTor.Extensions;

namespace GallaTor.UI.Core;

/// <summary>
/// Éléments contextuels d'un message à afficher dans le panneau d'état.
/// </summary>
public class StatusSetInfoEventArgs : EventArgs
{
    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="StatusSetInfoEventArgs"/>.
    /// </summary>
    /// <param name="iconIndex">Index de l'icône d'état (<see cref="FormIcons"/>).</param>
    /// <param name="texte">Texte du message, avec ses éléments de format.</param>
    /// <param name="doEvents">Indique s'il faut traiter les messages en attente après l'affichage.</param>
    /// <param name="args">Valeurs des éléments de format du texte.</param>
    public StatusSetInfoEventArgs(int iconIndex, string texte, bool doEvents, params object[] args)
    {
        IconIndex = iconIndex;
        Message = texte.ToFormat(args);
        DoEvents = doEvents;
    }

    /// <summary>
    /// Obtient une valeur indiquant s'il faut traiter les messages en attente après l'affichage.
    /// </summary>
    public bool DoEvents { get; }

    /// <summary>
    /// Obtient l'index de l'icône d'état.
    /// </summary>
    public int IconIndex { get; }

    /// <summary>
    /// Obtient le message mis en forme.
    /// </summary>
    public string Message { get; }
}
