/*
 * Sets up the demo window on the shared base form, with banner and status bar texts shown. It adds
 * a button that opens the print dialog over this form. Once the form has loaded, the status bar
 * shows a ready message with today's date.
 */
using System;
using System.Drawing;
using GallaTor.UI.Core;
using GallaTor.Winforms.Core;
using GallaTor.Winforms.KryptonToolkit.Forms;
using Krypton.Toolkit;

namespace Demo;

/// <summary>
/// Fenêtre de l'exemple : un formulaire de base avec sa bannière et sa barre d'état.
/// </summary>
internal sealed class DemoForm : BaseForm
{
    public DemoForm()
    {
        Name = "DemoForm";
        Text = "CB.Winforms.Krypton";
        BanniereTitre = "CB.Winforms.Krypton";
        BanniereTexte = "Exemple d'un formulaire de base : bannière, barre d'état et indicateurs de traitement.";
        ShowBanniere = true;
        ShowStatusStrip = true;

        KryptonButton btnImprimer = new() { Location = new Point(12, 92), Size = new Size(140, 25) };
        btnImprimer.Values.Text = "Imprimer un rapport";
        btnImprimer.Click += (_, _) =>
        {
            using DemoPrintEtat frmEtat = new();
            // The using declaration disposes the print dialog when the click handler returns, so
            // each click gets a new dialog.
            frmEtat.ShowDialog(InitialFormPosition.CenterToParent, this);
        };
        Controls.Add(btnImprimer);
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        StatusSetInfo(FormIcons.Information, "Prêt, le {0:d}", DateTime.Today);
    }
}
