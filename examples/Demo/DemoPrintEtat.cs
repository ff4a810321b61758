/*
 * Provides the demo print dialog and its report. Each call to InitializeEtat builds a new one-page
 * report that takes the dialog's rate date, printer name and copy count.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using GallaTor.Objets.Editions;
using GallaTor.Winforms.KryptonToolkit.Forms;

namespace Demo;

/// <summary>
/// Fenêtre d'impression de l'exemple : imprime ou prévisualise un rapport d'une page.
/// </summary>
internal sealed class DemoPrintEtat : BasePrintEtat
{
    public DemoPrintEtat()
    {
        InnerInit("Impression de l'exemple", true, false, ModeTraitementEtat.Simple);
        LibelleEdition = "Rapport d'une page";
    }

    protected override BaseEtat InitializeEtat() =>
        new RapportEtat(DateTarifs) { Imprimante = Imprimante, NombreCopies = NombreCopies };

    private sealed class RapportEtat(DateTime dateTarifs) : BaseEtat
    {
        protected override void DessinerPage(PrintPageEventArgs e)
        {
            using Font font = new("Arial", 14F);
            // HasMorePages stays false, so printing stops after this single page.
            e.Graphics.DrawString($"Rapport de l'exemple — tarifs du {dateTarifs:d}", font, Brushes.Black, e.MarginBounds.Location);
        }
    }
}
