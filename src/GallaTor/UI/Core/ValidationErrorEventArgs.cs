namespace GallaTor.UI.Core;

/// <summary>
/// Données de l'évènement levé lorsqu'une saisie n'est pas valide.
/// </summary>
/// <param name="message">Message décrivant l'erreur de validation.</param>
public class ValidationErrorEventArgs(string message) : EventArgs
{
    /// <summary>
    /// Obtient le message décrivant l'erreur de validation.
    /// </summary>
    public string Message { get; } = message;
}
