using Krypton.Toolkit;

namespace GallaTor.UI.Core;

/// <summary>
/// Type d'un message affiché à l'utilisateur.
/// </summary>
public enum UserMessageType
{
    /// <summary>
    /// Message d'information.
    /// </summary>
    Information,

    /// <summary>
    /// Avertissement.
    /// </summary>
    Warning,

    /// <summary>
    /// Question posée à l'utilisateur.
    /// </summary>
    Question,

    /// <summary>
    /// Erreur critique.
    /// </summary>
    Critique,

    /// <summary>
    /// Erreur.
    /// </summary>
    Error
}

/// <summary>
/// Réponse de l'utilisateur à un message.
/// </summary>
public enum UserMessageResponse
{
    /// <summary>
    /// Aucune réponse.
    /// </summary>
    None,

    /// <summary>
    /// OK.
    /// </summary>
    OK,

    /// <summary>
    /// Annuler.
    /// </summary>
    Cancel,

    /// <summary>
    /// Abandonner.
    /// </summary>
    Abort,

    /// <summary>
    /// Réessayer.
    /// </summary>
    Retry,

    /// <summary>
    /// Ignorer.
    /// </summary>
    Ignore,

    /// <summary>
    /// Oui.
    /// </summary>
    Yes,

    /// <summary>
    /// Non.
    /// </summary>
    No
}

/// <summary>
/// Données d'un message affiché à l'utilisateur.
/// </summary>
/// <param name="typeMessage">Type du message.</param>
/// <param name="titre">Titre de la fenêtre.</param>
/// <param name="message">Texte du message.</param>
/// <param name="questionType">Boutons proposés à l'utilisateur.</param>
public class UserMessageEventArgs(UserMessageType typeMessage, string titre, string message,
                                  KryptonMessageBoxButtons questionType = KryptonMessageBoxButtons.OK) : EventArgs
{
    /// <summary>
    /// Obtient le type du message.
    /// </summary>
    public UserMessageType TypeMessage { get; } = typeMessage;

    /// <summary>
    /// Obtient le titre de la fenêtre.
    /// </summary>
    public string Titre { get; } = titre;

    /// <summary>
    /// Obtient le texte du message.
    /// </summary>
    public string Message { get; } = message;

    /// <summary>
    /// Obtient les boutons proposés à l'utilisateur.
    /// </summary>
    public KryptonMessageBoxButtons QuestionType { get; } = questionType;

    /// <summary>
    /// Obtient ou définit la réponse de l'utilisateur à une question.
    /// </summary>
    public UserMessageResponse Reponse { get; set; }
}
