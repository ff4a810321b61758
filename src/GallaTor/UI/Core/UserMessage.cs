using GallaTor.Extensions;

namespace GallaTor.UI.Core;

/// <summary>
/// Affiche les messages à l'utilisateur.
/// </summary>
public static class UserMessage
{
    /// <summary>
    /// Obtient ou définit l'affichage des messages : par défaut la boîte de message Krypton, sans journal.
    /// </summary>
    public static BaseUserMessage Current { get; set; } = new CBKryptonMessageBox(false);

    /// <summary>
    /// Affiche un message d'erreur critique.
    /// </summary>
    /// <param name="titre">Titre de la fenêtre.</param>
    /// <param name="message">Texte du message, avec ses éléments de format.</param>
    /// <param name="args">Valeurs des éléments de format.</param>
    public static void MessageCritical(string titre, string message, params object[] args) =>
        Current.ShowMessage(new UserMessageEventArgs(UserMessageType.Critique, titre, message.ToFormat(args)));

    /// <summary>
    /// Affiche un message d'information.
    /// </summary>
    /// <param name="titre">Titre de la fenêtre.</param>
    /// <param name="message">Texte du message, avec ses éléments de format.</param>
    /// <param name="args">Valeurs des éléments de format.</param>
    public static void MessageInformation(string titre, string message, params object[] args) =>
        Current.ShowMessage(new UserMessageEventArgs(UserMessageType.Information, titre, message.ToFormat(args)));
}
