/*
 * Tests ChooseOptionsDialog and ChoosePrinterDialog by showing each one modally and acting on it
 * from a timer once it is on screen, through WhenShown. Options supplies a fixed title, message
 * and list of elements. The options dialog reads their Checked flags and writes them back. The
 * no-printer case runs in a separate process: NoPrinterProgram is compiled into a temporary
 * executable and started under mono with a print server that does not exist. The child then
 * reports the message box type and the dialog's state on standard output.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using GallaTor.UI.Core;
using GallaTor.Windows;
using GallaTor.Winforms.KryptonToolkit.Forms;
using Krypton.Toolkit;
using Microsoft.CSharp;

namespace CB.Winforms.Krypton.Tests;

public class ChooseDialogsTests
{
    /// <summary>Opens the dialog in a process that sees no printer; prints the message box seen and CancelPrint.</summary>
    private const string NoPrinterProgram = """
        using System;
        using System.Linq;
        using System.Reflection;
        using System.Windows.Forms;
        using GallaTor.Winforms.Core;
        using GallaTor.Winforms.KryptonToolkit.Forms;

        static class Program
        {
            [STAThread]
            static void Main()
            {
                string box = "aucune";
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "MessageBoxForm");
                    if (f == null) return;
                    box = f.GetType().GetField("alert_type", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f).ToString();
                    f.Close();
                };
                timer.Start();
                using (ChoosePrinterDialog dialog = new ChoosePrinterDialog())
                {
                    dialog.ShowDialog(InitialFormPosition.CenterScreen);
                    Console.Write(box + " " + dialog.CancelPrint + " " + dialog.Visible);
                }
            }
        }
        """;

    [Fact]
    public void OptionsAreListedAndOkWritesTheTicksBackIntoTheCallersElements()
    {
        Options options = new("A", "B", "C");
        // The first element starts ticked, so the dialog must show the caller's existing ticks.
        options.Elements[0].Checked = true;
        using ChooseOptionsDialog dialog = new(options);
        CheckedListBox list = (CheckedListBox)dialog.Controls["cklOptions"];
        (string, string, object[], bool[])? seen = null;

        WhenShown(dialog, () =>
        {
            // Captured inside the shown dialog before the changes below, so the asserts compare
            // the initial display.
            seen = (dialog.Text, dialog.Controls["label1"].Text, list.Items.Cast<object>().ToArray(),
                    [list.GetItemChecked(0), list.GetItemChecked(1), list.GetItemChecked(2)]);
            list.SetItemChecked(0, false);
            list.SetItemChecked(2, true);
            ((Button)dialog.Controls["btnOK"]).PerformClick();
        });

        Assert.Equal(("Options", "Cochez les options", new object[] { "A", "B", "C" }, new[] { true, false, false }), seen);
        // OK copies the new ticks back into the caller's elements: element 0 unticked, element 2
        // ticked.
        Assert.Equal(new[] { false, false, true }, options.Elements.Select(x => x.Checked));
        // dialog.Cancel is the dialog's own result, not Options.Cancel, which always returns true.
        Assert.False(dialog.Cancel);
    }

    [Fact]
    public void OkIsEnabledOnlyWhileAnOptionIsTickedAndAnnulerWritesNothing()
    {
        Options options = new("A", "B");
        using ChooseOptionsDialog dialog = new(options);
        Button ok = (Button)dialog.Controls["btnOK"];
        Control select = dialog.Controls["multiSelect1"];
        CheckedListBox list = (CheckedListBox)dialog.Controls["cklOptions"];
        // Holds OK's state after each step: nothing ticked, all ticked, none ticked, row 0 ticked
        // by space, row 0 unticked again.
        List<bool> enabled = [];

        WhenShown(dialog, () =>
        {
            enabled.Add(ok.Enabled);
            ((Button)select.Controls.Find("btnSelectAll", true).Single()).PerformClick();
            enabled.Add(ok.Enabled);
            ((Button)select.Controls.Find("btnSelectNone", true).Single()).PerformClick();
            enabled.Add(ok.Enabled);
            // A space typed on the selected row ticks and unticks it.
            list.SelectedIndex = 0;
            WindowsOS.SendMessage(list.Handle, 0x102, (IntPtr)' ', IntPtr.Zero);
            enabled.Add(ok.Enabled);
            WindowsOS.SendMessage(list.Handle, 0x102, (IntPtr)' ', IntPtr.Zero);
            enabled.Add(ok.Enabled);
            ((Button)select.Controls.Find("btnSelectAll", true).Single()).PerformClick();
            ((Button)dialog.Controls["btnAnnuler"]).PerformClick();
        });

        Assert.Equal([false, true, false, true, false], enabled);
        Assert.True(dialog.Cancel);
        // Every option was ticked just before Annuler, yet the elements stay unticked, so
        // cancelling writes nothing back.
        Assert.DoesNotContain(options.Elements, x => x.Checked);
    }

    [Fact]
    public void OkGivesTheChosenPrinterAndKeepsTheDefault()
    {
        string defaultPrinter = new PrinterSettings().PrinterName;
        using ChoosePrinterDialog dialog = new();
        ComboBox combo = (ComboBox)dialog.Controls["cmbPrinter"];
        object[]? listed = null;
        object? selected = null;

        WhenShown(dialog, () =>
        {
            (listed, selected) = (combo.Items.Cast<object>().ToArray(), combo.SelectedItem);
            ((Button)dialog.Controls["btnOK"]).PerformClick();
        });

        // The combo lists the installed printers in the same order as the system gives them.
        Assert.Equal(PrinterSettings.InstalledPrinters.Cast<object>(), listed);
        // Pressing OK without changing the selection keeps the default printer as both old and new
        // printer and does not cancel.
        Assert.Equal((defaultPrinter, defaultPrinter, defaultPrinter, false),
                     (selected, dialog.NewPrinter, dialog.OldPrinter, dialog.CancelPrint));
    }

    [Fact]
    public void AnnulerCancelsThePrint()
    {
        using ChoosePrinterDialog dialog = new();

        WhenShown(dialog, () => ((Button)dialog.Controls["btnAnnuler"]).PerformClick());

        Assert.True(dialog.CancelPrint);
    }

    [Fact]
    public void TheShownDialogKeepsItsDesignedClientSizeWithBothButtonsInside()
    {
        using ChoosePrinterDialog dialog = new();
        Rectangle client = Rectangle.Empty;

        WhenShown(dialog, () =>
        {
            client = dialog.ClientRectangle;
            ((Button)dialog.Controls["btnAnnuler"]).PerformClick();
        });

        // The client area keeps its designed size, and both buttons lie fully inside it.
        Assert.Equal(new Size(426, 102), client.Size);
        Assert.True(client.Contains(dialog.Controls["btnOK"].Bounds) && client.Contains(dialog.Controls["btnAnnuler"].Bounds));
    }

    [Fact]
    public void WithNoPrinterACriticalMessageCancelsAndCloses()
    {
        string bin = AppDomain.CurrentDomain.BaseDirectory;
        // A GUID in the name keeps concurrent runs from clashing.
        string exe = Path.Combine(Path.GetTempPath(), $"noprinter-{Guid.NewGuid():N}.exe");
        // The child references the framework assemblies it uses, plus the assemblies that hold
        // ChoosePrinterDialog and KryptonForm.
        CompilerParameters parameters = new(["System.dll", "System.Core.dll", "System.Windows.Forms.dll", "System.Drawing.dll",
                                             typeof(ChoosePrinterDialog).Assembly.Location, typeof(KryptonForm).Assembly.Location], exe) { GenerateExecutable = true };
        CompilerResults compiled = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, NoPrinterProgram);
        Assert.False(compiled.Errors.HasErrors);

        // UseShellExecute must be false for standard output to be redirected.
        ProcessStartInfo start = new("mono", $"\"{exe}\"") { UseShellExecute = false, RedirectStandardOutput = true };
        // A fresh, nonexistent socket path as CUPS_SERVER leaves the child without a print server,
        // so it sees no printer.
        start.EnvironmentVariables["CUPS_SERVER"] = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid():N}.sock");
        // MONO_PATH points at the test's output folder so the child can load the libraries there.
        start.EnvironmentVariables["MONO_PATH"] = bin;
        try
        {
            using Process child = Process.Start(start);
            // Reading all output before waiting keeps the child from blocking on a full pipe.
            string output = child.StandardOutput.ReadToEnd();
            child.WaitForExit();

            // Expected: an Error message box was shown, CancelPrint is true and the dialog is no
            // longer visible.
            Assert.Equal("Error True False", output);
        }
        finally
        {
            // Runs even when an assertion fails, so the temporary executable is always removed.
            File.Delete(exe);
        }
    }

    /// <summary>Shows the dialog modally and runs <paramref name="act"/> once it is on screen.</summary>
    private static void WhenShown(Form dialog, Action act)
    {
        using Timer timer = new() { Interval = 50 };
        // The timer ticks on the UI thread inside ShowDialog's modal loop. It stops before act, so
        // act runs only once even if it pumps messages. act must close the dialog, or ShowDialog
        // never returns.
        timer.Tick += (s, e) =>
        {
            if (dialog.Visible)
            {
                timer.Stop();
                act();
            }
        };
        timer.Start();
        dialog.ShowDialog();
    }

    private sealed class Options : IUserCheckOptions
    {
        /// <summary>
        /// Adds one unticked element per label, in the given order.
        /// </summary>
        public Options(params string[] libelles)
        {
            foreach (string libelle in libelles)
            {
                Elements.Add(new UserCheckElement { Libelle = libelle });
            }
        }

        public string Titre => "Options";

        public string Message => "Cochez les options";

        /// <summary>
        /// The dialog reads and writes ticks on this collection, which the tests then inspect.
        /// </summary>
        public UserCheckElementCollection Elements { get; } = new();

        public bool Cancel => true;
    }
}
