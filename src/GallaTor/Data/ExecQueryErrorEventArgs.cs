namespace GallaTor.Data;

/// <summary>
/// Éléments contextuels de l'échec de l'exécution d'une requête.
/// </summary>
public class ExecQueryErrorEventArgs : EventArgs
{
    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="ExecQueryErrorEventArgs"/>.
    /// </summary>
    /// <param name="processUniqueId">Identifiant unique du traitement.</param>
    public ExecQueryErrorEventArgs(Guid processUniqueId)
    {
        ProcessUniqueId = processUniqueId;
    }

    /// <summary>
    /// Obtient l'identifiant unique du traitement.
    /// </summary>
    public Guid ProcessUniqueId { get; }
}
