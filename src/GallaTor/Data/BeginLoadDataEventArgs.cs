namespace GallaTor.Data;

/// <summary>
/// Éléments contextuels du début du chargement des données.
/// </summary>
public class BeginLoadDataEventArgs : EventArgs
{
    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="BeginLoadDataEventArgs"/>.
    /// </summary>
    /// <param name="processUniqueId">Identifiant unique du traitement.</param>
    /// <param name="total">Nombre total d'éléments à charger.</param>
    public BeginLoadDataEventArgs(Guid processUniqueId, int total)
    {
        ProcessUniqueId = processUniqueId;
        Total = total;
    }

    /// <summary>
    /// Obtient l'identifiant unique du traitement.
    /// </summary>
    public Guid ProcessUniqueId { get; }

    /// <summary>
    /// Obtient le nombre total d'éléments à charger.
    /// </summary>
    public int Total { get; }
}
