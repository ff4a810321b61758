using System;
using System.Windows.Forms;
using GallaTor.Winforms.Core;
using GallaTor.Winforms.KryptonToolkit.Forms;

namespace Demo;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        using SimpleBaseForm form = new() { Text = "CB.Winforms.Krypton" };
        form.ShowDialog(InitialFormPosition.CenterScreen);
    }
}
