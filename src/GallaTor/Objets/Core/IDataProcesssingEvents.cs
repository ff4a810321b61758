using GallaTor.Data;

namespace GallaTor.Objets.Core;

/// <summary>
/// Évènements d'un objet qui exécute des requêtes et charge des données.
/// </summary>
public interface IDataProcesssingEvents
{
    /// <summary>
    /// Évènement déclenché au début de l'exécution d'une requête.
    /// </summary>
    event EventHandler<BeginExecQueryEventArgs> BeginExecQuery;

    /// <summary>
    /// Évènement déclenché à la fin de l'exécution d'une requête.
    /// </summary>
    event EventHandler<EndExecQueryEventArgs> EndExecQuery;

    /// <summary>
    /// Évènement déclenché lorsque l'exécution d'une requête a échoué.
    /// </summary>
    event EventHandler<ExecQueryErrorEventArgs> ExecQueryError;

    /// <summary>
    /// Évènement déclenché au début du chargement des données.
    /// </summary>
    event EventHandler<BeginLoadDataEventArgs> BeginLoadData;

    /// <summary>
    /// Évènement déclenché pendant le chargement des données.
    /// </summary>
    event EventHandler<DataLoadingEventArgs> DataLoading;

    /// <summary>
    /// Évènement déclenché à la fin du chargement des données.
    /// </summary>
    event EventHandler<EndLoadDataEventArgs> EndLoadData;
}
