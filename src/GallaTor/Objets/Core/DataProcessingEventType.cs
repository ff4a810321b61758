namespace GallaTor.Objets.Core;

/// <summary>
/// Type d'évènement de traitement des données.
/// </summary>
public enum DataProcessingEventType
{
    /// <summary>
    /// Aucun évènement.
    /// </summary>
    None,

    /// <summary>
    /// Début de l'exécution d'une requête.
    /// </summary>
    BeginExecQuery,

    /// <summary>
    /// Fin de l'exécution d'une requête.
    /// </summary>
    EndExecQuery,

    /// <summary>
    /// Échec de l'exécution d'une requête.
    /// </summary>
    ExecQueryError,

    /// <summary>
    /// Début du chargement des données.
    /// </summary>
    BeginLoadData,

    /// <summary>
    /// Chargement des données en cours.
    /// </summary>
    DataLoading,

    /// <summary>
    /// Fin du chargement des données.
    /// </summary>
    EndLoadData
}
