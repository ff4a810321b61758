namespace GallaTor.Objets.Core;

/// <summary>
/// Enveloppe d'un évènement de traitement des données et de ses éléments contextuels.
/// </summary>
public class DataProcessingEventArgs : EventArgs
{
    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="DataProcessingEventArgs"/>.
    /// </summary>
    /// <param name="eventType">Type de l'évènement transmis.</param>
    /// <param name="eventArgs">Éléments contextuels de l'évènement transmis.</param>
    public DataProcessingEventArgs(DataProcessingEventType eventType, EventArgs eventArgs)
    {
        EventType = eventType;
        EventArgs = eventArgs;
    }

    /// <summary>
    /// Obtient le type de l'évènement transmis.
    /// </summary>
    public DataProcessingEventType EventType { get; }

    /// <summary>
    /// Obtient les éléments contextuels de l'évènement transmis.
    /// </summary>
    public EventArgs EventArgs { get; }
}
