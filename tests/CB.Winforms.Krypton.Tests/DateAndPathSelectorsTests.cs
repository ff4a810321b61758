/*
 * Exercises the date selectors and the path text boxes in four ways: through a shown form with key
 * messages, through property setters, through modal dialogs answered by a timer, and through a
 * design surface that reads their smart-tag action lists. Shown hosts a control in a visible form,
 * focuses it and pumps pending messages, so its handle exists before keys are sent. Browse has to
 * start its timer before it clicks the browse button, because the click blocks inside the dialog's
 * modal loop and only the timer's ticks can answer it. KeyedDateSelector feeds key messages
 * straight into WndProc, with no real keyboard input.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using GallaTor.Winforms.KryptonToolkit.Controls;
using Krypton.Toolkit;

namespace CB.Winforms.Krypton.Tests;

public class DateAndPathSelectorsTests
{
    /// <summary>
    /// The time of day lets the tests tell the full value from its Date part:
    /// LabeledDateSelector.Value is expected to drop the 15:30.
    /// </summary>
    private static readonly DateTime Date = new(2021, 3, 4, 15, 30, 0);

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ReadOnlySwallowsTypedKeysAndKeepsTheCalendarClosed(bool readOnly)
    {
        using Form form = Shown(new KeyedDateSelector { Value = Date, ReadOnly = readOnly }, out KeyedDateSelector selector);
        int typed = 0, dropped = 0;
        selector.KeyPress += (sender, e) => typed++;
        selector.DropDown += (sender, e) => dropped++;

        // D3 comes with its '3' character, while F4 is sent with no character; when the selector
        // is editable, the test expects F4 to raise DropDown.
        selector.Type(Keys.D3, '3');
        selector.Type(Keys.F4);

        // When editable, each counter reaches 1: one KeyPress from the '3' and one DropDown from
        // F4. When read-only, both stay 0, and in both cases Value is expected to be unchanged.
        Assert.Equal(readOnly ? 0 : 1, typed);
        Assert.Equal(readOnly ? 0 : 1, dropped);
        Assert.Equal(Date, selector.Value);
    }

    /// <summary>
    /// Of the three rows, only the one with clearOnDelete true and readOnly false expects Delete to
    /// clear Checked.
    /// </summary>
    [Theory]
    [InlineData(true, false, false)]
    [InlineData(false, false, true)]
    [InlineData(true, true, true)]
    public void DeleteUnchecksOnlyWhenAskedAndNotReadOnly(bool clearOnDelete, bool readOnly, bool stillChecked)
    {
        using Form form = Shown(new KeyedDateSelector { Value = Date, Checked = true }, out KeyedDateSelector selector);
        selector.ClearOnDeletePressed = clearOnDelete;
        selector.ReadOnly = readOnly;

        selector.Type(Keys.Delete);

        Assert.Equal(stillChecked, selector.Checked);
    }

    /// <summary>
    /// Checked follows the value: assigning a date checks the selector, and unchecking makes Value
    /// default while ValueNullable becomes null.
    /// </summary>
    [Fact]
    public void ValueIsTheDatePartWhenCheckedAndDefaultWhenNot()
    {
        using LabeledDateSelector selector = new();
        Assert.False(selector.Checked);
        Assert.Equal(default, selector.Value);

        selector.Value = Date;
        Assert.True(selector.Checked);
        Assert.Equal(Date.Date, selector.Value);
        Assert.Equal(Date, selector.ValueNullable);

        selector.Checked = false;
        Assert.Equal(default, selector.Value);
        Assert.Null(selector.ValueNullable);

        // Setting ValueNullable checks the selector again, so Value becomes the next day at
        // midnight.
        selector.ValueNullable = Date.AddDays(1);
        Assert.Equal(Date.Date.AddDays(1), selector.Value);
    }

    /// <summary>
    /// The held date 2010-05-05 lies below MinDate 2015-01-01; rechecking after Value = default
    /// yields 2015-01-01, so the held date must have been moved into range.
    /// </summary>
    [Fact]
    public void SettingDefaultUnchecksAndKeepsTheHeldDateInRange()
    {
        using LabeledDateSelector selector = new() { Value = new DateTime(2010, 5, 5) };
        selector.MinDate = new DateTime(2015, 1, 1);

        selector.Value = default;

        Assert.False(selector.Checked);
        Assert.Equal(default, selector.Value);
        selector.Checked = true;
        Assert.Equal(new DateTime(2015, 1, 1), selector.Value);
    }

    [Fact]
    public void ResetMinMaxGivesTheCenturyRangeFromAnyRange()
    {
        using LabeledDateSelector selector = new();
        // MaxDate is set first, so the whole range lies past the defaults before ResetMinMax
        // restores 1900-01-01 to 2099-12-31.
        selector.MaxDate = new DateTime(2200, 12, 31);
        selector.MinDate = new DateTime(2100, 1, 1);

        selector.ResetMinMax();

        Assert.Equal(new DateTime(1900, 1, 1), selector.MinDate);
        Assert.Equal(new DateTime(2099, 12, 31), selector.MaxDate);
    }

    [Fact]
    public void ValueChangesAreRaisedByTheLabeledSelector()
    {
        using LabeledDateSelector selector = new();
        List<string> raised = [];
        // "?" would mark an event raised with some sender other than the labeled selector itself.
        selector.ValueChanged += (sender, e) => raised.Add(sender == selector ? "Value" : "?");
        selector.ValueNullableChanged += (sender, e) => raised.Add(sender == selector ? "Nullable" : "?");

        selector.Value = Date;
        selector.Value = default;

        // Assigning Date raises ValueChanged and then ValueNullableChanged; assigning default
        // raises ValueNullableChanged twice and no ValueChanged.
        Assert.Equal(["Value", "Nullable", "Nullable", "Nullable"], raised);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TheWidthNeverHidesTheVisibleParts(bool showLabel)
    {
        using Form form = Shown(new LabeledDateSelector { LabelText = "Date de début", ShowLabel = showLabel }, out LabeledDateSelector selector);
        Label label = selector.Controls.OfType<KryptonLabel>().Single();
        DateSelector picker = selector.Controls.OfType<DateSelector>().Single();

        // 10 is below any usable width, so the selector must grow back to the label width (zero
        // when hidden) plus the picker's MinimumSize width.
        selector.Width = 10;

        Assert.Equal(showLabel, label.Visible);
        Assert.Equal((showLabel ? label.Width : 0) + picker.MinimumSize.Width, selector.Width);
        Assert.Equal(picker.Height, selector.Height);
    }

    [Fact]
    public void TheLabelDockedLeftTakesTheWholeHeightOfTheSelector()
    {
        using Form form = Shown(new LabeledDateSelector { LabelText = "Date des tarifs" }, out LabeledDateSelector selector);

        // The label, docked left, is expected to span the selector's full client height.
        Assert.Equal(selector.ClientSize.Height, selector.Controls.OfType<KryptonLabel>().Single().Height);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void OpenFileBrowsesFromTheTextAndWritesTheChosenFileBack(bool accept)
    {
        // Real files are written, so that FichierIsValid can be true; the second file is what the
        // dialog is told to pick.
        string first = TempFile("premier.txt"), second = TempFile("second.txt");
        using Form form = Shown(new LabeledOpenFileTextBox { NomFichier = first }, out LabeledOpenFileTextBox box);
        int changed = 0;
        box.FileChanged += (sender, e) => changed++;
        List<string> shown = [];

        Browse(box, second, shown, accept);

        // In both runs the dialog first showed the file name taken from NomFichier; FileChanged
        // fires once, and only when the dialog is accepted.
        Assert.Equal([Path.GetFileName(first)], shown);
        Assert.Equal(accept ? second : first, box.NomFichier);
        Assert.Equal(accept ? 1 : 0, changed);
        // Fichier mirrors NomFichier; a path to a file that does not exist makes FichierIsValid
        // false, and an empty name gives a null Fichier.
        Assert.Equal(box.NomFichier, box.Fichier.FullName);
        Assert.True(box.FichierIsValid);
        box.NomFichier = Path.Combine(Path.GetDirectoryName(first), "absent.txt");
        Assert.False(box.FichierIsValid);
        box.NomFichier = string.Empty;
        Assert.Null(box.Fichier);
    }

    [Fact]
    public void SaveFileBrowsesFromTheTextAndWritesTheChosenNameBack()
    {
        // The new name is never created on disk; the save dialog only has to hand it back into
        // NomFichier.
        string first = TempFile("rapport.csv"), second = Path.Combine(Path.GetDirectoryName(first), "nouveau.csv");
        using Form form = Shown(new LabeledSaveFileTextBox { NomFichier = first }, out LabeledSaveFileTextBox box);
        List<string> shown = [];

        Browse(box, second, shown, true);

        Assert.Equal([Path.GetFileName(first)], shown);
        Assert.Equal(second, box.NomFichier);
    }

    [Fact]
    public void SelectFolderBrowsesFromTheTextAndRaisesFolderChanged()
    {
        string folder = Path.GetDirectoryName(TempFile("dossier.txt"));
        using Form form = Shown(new LabeledSelectFolderTextBox { NomRepertoire = folder }, out LabeledSelectFolderTextBox box);
        int changed = 0;
        box.FolderChanged += (sender, e) => changed++;

        // No file name is typed; accepting the dialog on the same folder is still expected to
        // raise FolderChanged once.
        Browse(box, null, [], true);

        Assert.Equal(1, changed);
        Assert.Equal(folder, box.NomRepertoire);
        Assert.Equal(folder, box.Repertoire.FullName);
        Assert.True(box.RepertoireIsValid);
        // InitialFolder follows NomRepertoire; after it is set to null, it falls back to the
        // special folder named by RootFolder.
        Assert.Equal(folder, box.InitialFolder.FullName);
        box.InitialFolder = null;
        Assert.Equal(Environment.GetFolderPath(box.RootFolder), box.InitialFolder.FullName);
        box.NomRepertoire = Path.Combine(folder, "absent");
        Assert.False(box.RepertoireIsValid);
    }

    /// <summary>
    /// Each row gives the control type, a property of its action list, and a value to set through
    /// that list.
    /// </summary>
    [Theory]
    [InlineData(typeof(DateSelector), "ReadOnly", true)]
    [InlineData(typeof(LabeledDateSelector), "ShowLabel", false)]
    [InlineData(typeof(LabeledDateSelector), "Visible", false)]
    [InlineData(typeof(DateSelector), "Enabled", false)]
    [InlineData(typeof(LabeledOpenFileTextBox), "Filter", "Textes|*.txt")]
    [InlineData(typeof(LabeledSaveFileTextBox), "LabelText", "Export")]
    [InlineData(typeof(LabeledSelectFolderTextBox), "RootFolder", Environment.SpecialFolder.MyDocuments)]
    public void SmartTagListsSetTheirControl(Type type, string property, object value)
    {
        using DesignSurface surface = new();
        // Loading a Form as the root lets CreateComponent attach the designers whose action lists
        // are read next.
        surface.BeginLoad(typeof(Form));
        IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
        IComponent control = host.CreateComponent(type);
        DesignerActionList list = ((ComponentDesigner)host.GetDesigner(control)).ActionLists[0];

        // Every property item must name a property both on the action list and on the control, or
        // the smart tag could not read or write it.
        foreach (DesignerActionPropertyItem item in list.GetSortedActionItems().OfType<DesignerActionPropertyItem>())
        {
            Assert.NotNull(list.GetType().GetProperty(item.MemberName));
            Assert.NotNull(TypeDescriptor.GetProperties(control)[item.MemberName]);
        }

        // A value set through the list must reach the control and read back through the list.
        list.GetType().GetProperty(property).SetValue(list, value);
        Assert.Equal(value, TypeDescriptor.GetProperties(control)[property].GetValue(control));
        Assert.Equal(value, list.GetType().GetProperty(property).GetValue(list));
    }

    /// <summary>
    /// Application.DoEvents processes the messages queued by Show and Focus; the caller owns the
    /// returned form and disposes it.
    /// </summary>
    private static Form Shown<T>(T control, out T shown) where T : Control
    {
        Form form = new();
        form.Controls.Add(control);
        form.Show();
        control.Focus();
        Application.DoEvents();
        shown = control;
        return form;
    }

    private static string TempFile(string name)
    {
        // One shared folder under the temp path is created on demand, and its files are
        // overwritten on every run.
        string folder = Path.Combine(Path.GetTempPath(), "cb-krypton-selecteurs");
        Directory.CreateDirectory(folder);
        string path = Path.Combine(folder, name);
        File.WriteAllText(path, "x");
        return path;
    }

    /// <summary>
    /// Clicks the browse button of a path box; the dialog it opens shows its file name (kept in shown), gets answer
    /// and is closed by its accept button (or its cancel button); a confirmation after it is accepted.
    /// </summary>
    private static void Browse(Control box, string? answer, List<string> shown, bool accept)
    {
        // answered keeps each handled dialog from being clicked twice while it closes; its count
        // also tells the first dialog apart from a later confirmation.
        HashSet<Form> answered = [];
        using Timer timer = new() { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            // The newest modal form not yet answered is taken as the current dialog; until one
            // opens, the tick does nothing.
            Form? dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !answered.Contains(f));
            if (dialog == null)
            {
                return;
            }

            // The exact ComboBox type in DropDown style is taken as the file-name box; a folder
            // dialog may have none.
            ComboBox? name = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            // Only the first dialog has its shown name recorded and its text replaced.
            if (name != null && answered.Count == 0)
            {
                shown.Add(name.Text);
                name.Text = answer;
            }

            // The first dialog is accepted or cancelled as asked; any dialog after it is always
            // accepted.
            IButtonControl button = accept || answered.Count > 0 ? dialog.AcceptButton : dialog.CancelButton;
            answered.Add(dialog);
            // BeginInvoke posts the click, so it runs after this tick handler has returned.
            dialog.BeginInvoke(new Action(button.PerformClick));
        };
        timer.Start();
        // The browse button is the single Button inside the inner KryptonTextBox; PerformClick
        // returns only once the dialog has closed.
        box.Controls.OfType<KryptonTextBox>().Single().Controls.OfType<Button>().Single().PerformClick();
    }

    /// <summary>A date selector to which the test types keys through its window procedure.</summary>
    private sealed class KeyedDateSelector : DateSelector
    {
        /// <summary>
        /// One call mimics one keystroke: WM_KEYDOWN (0x100), then WM_CHAR (0x102) unless typed is
        /// '\0', then WM_KEYUP (0x101).
        /// </summary>
        public void Type(Keys key, char typed = '\0')
        {
            Send(0x100, (int)key);
            if (typed != '\0')
            {
                Send(0x102, typed);
            }

            Send(0x101, (int)key);
        }

        private void Send(int msg, int wParam)
        {
            // Reading Handle creates the window if needed; calling WndProc directly bypasses the
            // message queue.
            Message message = Message.Create(Handle, msg, (IntPtr)wParam, IntPtr.Zero);
            WndProc(ref message);
        }
    }
}
