namespace GallaTor.UI.Core;

/// <summary>
/// Demandes d'un objet métier à l'interface qui l'affiche, aperçu avant impression GDI compris.
/// </summary>
public interface IGdiUserInterfaceEvents : IUserInterfaceEvents
{
    /// <summary>
    /// Évènement déclenché pour demander l'aperçu avant impression d'un document.
    /// </summary>
    event EventHandler<GdiPrintPreviewEventArgs> UIGdiPrintPreviewUI;
}
