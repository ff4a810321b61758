/*
 * Enables visual styles, then shows the demo form centred on screen, disposing it when Main
 * returns.
 */
using System;
using System.Windows.Forms;
using GallaTor.Winforms.Core;

namespace Demo;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        using DemoForm form = new();
        form.ShowDialog(InitialFormPosition.CenterScreen);
    }
}
