using System.Diagnostics;

namespace GallaTor.UI.Core;

/// <summary>
/// Journal des messages : chaque message est écrit sur la sortie de trace.
/// </summary>
public class BaseLogWriter
{
    /// <summary>
    /// Écrit le message dans le journal, précédé de son type.
    /// </summary>
    /// <param name="e">Le message.</param>
    public void WriteMessage(UserMessageEventArgs e) => Trace.WriteLine($"{e.Titre} : {e.Message}", e.TypeMessage.ToString());
}
