using System.Drawing.Printing;
using GallaTor.UI.Core;

namespace GallaTor.Objets.Editions;

/// <summary>
/// État imprimable : ses pages sont dessinées par la classe dérivée, l'aperçu est demandé à l'interface
/// connectée et l'impression part sur l'imprimante choisie avec le nombre de copies voulu.
/// </summary>
public abstract class BaseEtat : NetFxUIModel, IDisposable
{
    private readonly PrintDocument _document = new();

    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="BaseEtat"/>.
    /// </summary>
    protected BaseEtat() => _document.PrintPage += HandlePrintPage;

    /// <summary>
    /// Obtient ou définit le nom de l'imprimante de l'état.
    /// </summary>
    public string Imprimante
    {
        get => _document.PrinterSettings.PrinterName;
        set => _document.PrinterSettings.PrinterName = value;
    }

    /// <summary>
    /// Obtient ou définit le nombre de copies à imprimer.
    /// </summary>
    public int NombreCopies
    {
        get => _document.PrinterSettings.Copies;
        set => _document.PrinterSettings.Copies = (short)value;
    }

    /// <summary>
    /// Demande à l'interface connectée l'aperçu avant impression de l'état.
    /// </summary>
    public void Apercu() => OnUIGdiPrintPreviewUI(new GdiPrintPreviewEventArgs(_document));

    /// <summary>
    /// Imprime l'état.
    /// </summary>
    public void Imprimer() => _document.Print();

    /// <summary>
    /// Libère le document d'impression.
    /// </summary>
    public void Dispose()
    {
        _document.PrintPage -= HandlePrintPage;
        _document.Dispose();
    }

    /// <summary>
    /// Dessine la page courante ; <see cref="PrintPageEventArgs.HasMorePages"/> demande la page suivante.
    /// </summary>
    /// <param name="e">Page à dessiner.</param>
    protected abstract void DessinerPage(PrintPageEventArgs e);

    private void HandlePrintPage(object sender, PrintPageEventArgs e) => DessinerPage(e);
}
