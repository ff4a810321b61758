namespace GallaTor.UI.Core;

/// <summary>
/// Donne accès au journal des messages.
/// </summary>
public static class MessageLogger
{
    /// <summary>
    /// Obtient le journal des messages.
    /// </summary>
    public static BaseLogWriter LogWriter { get; } = new();
}
