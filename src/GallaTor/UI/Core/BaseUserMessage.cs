namespace GallaTor.UI.Core;

/// <summary>
/// Classe de base de l'affichage des messages à l'utilisateur.
/// </summary>
public abstract class BaseUserMessage
{
    /// <summary>
    /// Obtient le journal où sont écrits les messages affichés, ou <c>null</c> sans journal.
    /// </summary>
    protected abstract BaseLogWriter InnerLogWriter { get; }

    /// <summary>
    /// Affiche le message à l'utilisateur.
    /// </summary>
    /// <param name="e">Le message.</param>
    public void ShowMessage(UserMessageEventArgs e) => OnMessage(e);

    /// <summary>
    /// Écrit le message affiché dans le journal, s'il y en a un.
    /// </summary>
    /// <param name="e">Le message.</param>
    protected virtual void OnMessage(UserMessageEventArgs e) => InnerLogWriter?.WriteMessage(e);
}
