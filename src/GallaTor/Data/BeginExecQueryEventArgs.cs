namespace GallaTor.Data;

/// <summary>
/// Éléments contextuels du début de l'exécution d'une requête.
/// </summary>
public class BeginExecQueryEventArgs : EventArgs
{
    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="BeginExecQueryEventArgs"/>.
    /// </summary>
    /// <param name="processUniqueId">Identifiant unique du traitement.</param>
    public BeginExecQueryEventArgs(Guid processUniqueId)
    {
        ProcessUniqueId = processUniqueId;
    }

    /// <summary>
    /// Obtient l'identifiant unique du traitement.
    /// </summary>
    public Guid ProcessUniqueId { get; }
}
