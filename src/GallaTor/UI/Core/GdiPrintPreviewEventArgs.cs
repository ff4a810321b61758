using System.Drawing.Printing;

namespace GallaTor.UI.Core;

/// <summary>
/// Demande d'aperçu avant impression d'un document.
/// </summary>
public class GdiPrintPreviewEventArgs : EventArgs
{
    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="GdiPrintPreviewEventArgs"/>.
    /// </summary>
    /// <param name="document">Document à afficher.</param>
    public GdiPrintPreviewEventArgs(PrintDocument document) =>
        Document = document;

    /// <summary>
    /// Obtient le document à afficher.
    /// </summary>
    public PrintDocument Document { get; }

    /// <summary>
    /// Obtient ou définit une valeur indiquant si l'aperçu a été affiché.
    /// </summary>
    public bool Handled { get; set; }
}
