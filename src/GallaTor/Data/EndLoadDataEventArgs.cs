namespace GallaTor.Data;

/// <summary>
/// Éléments contextuels de la fin du chargement des données.
/// </summary>
public class EndLoadDataEventArgs : EventArgs
{
    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="EndLoadDataEventArgs"/>.
    /// </summary>
    /// <param name="processUniqueId">Identifiant unique du traitement.</param>
    public EndLoadDataEventArgs(Guid processUniqueId)
    {
        ProcessUniqueId = processUniqueId;
    }

    /// <summary>
    /// Obtient l'identifiant unique du traitement.
    /// </summary>
    public Guid ProcessUniqueId { get; }
}
