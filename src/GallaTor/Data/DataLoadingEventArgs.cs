namespace GallaTor.Data;

/// <summary>
/// Éléments contextuels du chargement en cours des données.
/// </summary>
public class DataLoadingEventArgs : EventArgs
{
    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="DataLoadingEventArgs"/>.
    /// </summary>
    /// <param name="processUniqueId">Identifiant unique du traitement.</param>
    /// <param name="courant">Position de l'élément en cours de chargement.</param>
    public DataLoadingEventArgs(Guid processUniqueId, int courant)
    {
        ProcessUniqueId = processUniqueId;
        Courant = courant;
    }

    /// <summary>
    /// Obtient l'identifiant unique du traitement.
    /// </summary>
    public Guid ProcessUniqueId { get; }

    /// <summary>
    /// Obtient la position de l'élément en cours de chargement.
    /// </summary>
    public int Courant { get; }
}
