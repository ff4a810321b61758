using System;
using GallaTor.UI.Core;
using GallaTor.Winforms.KryptonToolkit.Forms;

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
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        StatusSetInfo(FormIcons.Information, "Prêt, le {0:d}", DateTime.Today);
    }
}
