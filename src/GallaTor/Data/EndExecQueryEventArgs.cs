namespace GallaTor.Data;

/// <summary>
/// Éléments contextuels de la fin de l'exécution d'une requête.
/// </summary>
public class EndExecQueryEventArgs : EventArgs
{
    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="EndExecQueryEventArgs"/>.
    /// </summary>
    /// <param name="processUniqueId">Identifiant unique du traitement.</param>
    public EndExecQueryEventArgs(Guid processUniqueId)
    {
        ProcessUniqueId = processUniqueId;
    }

    /// <summary>
    /// Obtient l'identifiant unique du traitement.
    /// </summary>
    public Guid ProcessUniqueId { get; }
}
