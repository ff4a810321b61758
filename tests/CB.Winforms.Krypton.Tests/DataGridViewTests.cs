/*
 * Tests the library's DataGridView, aliased as Grid, and its companion column and cell types. The
 * areas covered are default cell colours, column generation from DataFieldInfo, and the
 * right-click and top-left menus with CSV export and caller items. Also covered are the outer
 * border controls, key routing from editing controls, and the decimal, icon and enhanced button
 * columns. Most tests show the grid docked in a form through ShowGrid and drive it without real
 * input: handlers are invoked by reflection or window messages, and the shown menu is fetched from
 * Mono's tool strip list. AnswerDialogs answers modal dialogs with a timer, and drawing checks
 * render the grid to a bitmap and compare pixel brightness inside cells.
 */
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using GallaTor.UI.Core;
using GallaTor.Windows;
using GallaTor.Winforms.KryptonToolkit.Controls;
using Krypton.Toolkit;
using Grid = GallaTor.Winforms.KryptonToolkit.Controls.DataGridView;

namespace CB.Winforms.Krypton.Tests;

public class DataGridViewTests
{
    private static readonly ResourceManager Resources = new("GallaTor.Winforms.KryptonToolkit.Controls.CB.Winforms.Krypton.Controls", typeof(Grid).Assembly);

    [Fact]
    public void CellStylesAreTheDefaultAndAlternatingOnes()
    {
        using Grid grid = new();
        // Plain rows and alternating rows get different back colours.
        Assert.Equal(Color.FromArgb(181, 215, 254), grid.DefaultCellStyle.BackColor);
        Assert.Equal(Color.White, grid.AlternatingRowsDefaultCellStyle.BackColor);
    }

    [Fact]
    public void CellTextIsDrawnInTheGridTextColour()
    {
        using Form form = ShowGrid(out Grid grid);
        grid.Columns.Add("Nom", "Nom");
        grid.Rows.Add("Texte");
        // Clearing the current cell keeps the selection colour off the only cell, so the pixels
        // show the plain cell.
        grid.CurrentCell = null;
        using Bitmap shot = new(grid.Width, grid.Height);
        grid.DrawToBitmap(shot, new Rectangle(Point.Empty, grid.Size));

        // At least one pixel with brightness at most 0.3 shows that the text is drawn dark.
        Assert.InRange(CellColours(shot, grid.GetCellDisplayRectangle(0, 0, false)).Min(c => c.GetBrightness()), 0, 0.3);
    }

    [Theory]
    [InlineData(FieldVisualType.CheckBox, typeof(DataGridViewCheckBoxColumn))]
    [InlineData(FieldVisualType.ComboBox, typeof(DataGridViewComboBoxColumn))]
    [InlineData(FieldVisualType.DateEdit, typeof(KryptonDataGridViewDateTimePickerColumn))]
    [InlineData(FieldVisualType.Image, typeof(DataGridViewImageColumn))]
    [InlineData(FieldVisualType.Icon, typeof(DataGridViewIconColumn))]
    [InlineData(FieldVisualType.NumericEdit, typeof(DataGridViewDecimalTextBoxColumn))]
    [InlineData(FieldVisualType.TextEdit, typeof(DataGridViewTextBoxColumn))]
    public void GenerateColumnsBuildsTheColumnOfEachVisualType(FieldVisualType visualType, Type columnType)
    {
        using Grid grid = new();
        var source = new[] { new { Id = 1, Description = "Un" } };
        // ComboDataSource matters only for the combo type; every type takes its name, header,
        // bound member and read-only flag from the field info.
        grid.GenerateColumns([new DataFieldInfo { FieldVisualType = visualType, DataMember = "Champ", Titre = "Titre", ReadOnly = true, ComboDataSource = source }]);

        DataGridViewColumn column = Assert.Single(grid.Columns.Cast<DataGridViewColumn>());
        Assert.IsType(columnType, column);
        Assert.Equal(("col_Champ", "Titre", "Champ", true), (column.Name, column.HeaderText, column.DataPropertyName, column.ReadOnly));
        // Combo columns bind to the source, with Id as the value and Description as the display
        // text.
        if (column is DataGridViewComboBoxColumn combo) Assert.Equal((source, "Id", "Description"), (combo.DataSource, combo.ValueMember, combo.DisplayMember));
    }

    [Theory]
    [InlineData(40, FieldSortMode.Automatic, FieldColorStyle.Parrain, DataGridViewAutoSizeColumnMode.None, DataGridViewColumnSortMode.Automatic, 235, 215, 255)]
    [InlineData(1, FieldSortMode.Automatic, FieldColorStyle.Parrain, DataGridViewAutoSizeColumnMode.None, DataGridViewColumnSortMode.Automatic, 235, 215, 255)]
    [InlineData(120, FieldSortMode.NotSortable, FieldColorStyle.SalarieReadOnly, DataGridViewAutoSizeColumnMode.None, DataGridViewColumnSortMode.NotSortable, 224, 224, 224)]
    [InlineData(-1, FieldSortMode.Numeric, FieldColorStyle.Automatic, DataGridViewAutoSizeColumnMode.Fill, DataGridViewColumnSortMode.Programmatic, 181, 215, 254)]
    public void GenerateColumnsSetsWidthSortModeAndColour(int width, FieldSortMode sortMode, FieldColorStyle colorStyle,
        DataGridViewAutoSizeColumnMode autoSize, DataGridViewColumnSortMode expectedSort, int r, int g, int b)
    {
        using Grid grid = new();
        // Cases: width 40 stays 40, and width 1 becomes 2. NotSortable with SalarieReadOnly gives
        // a grey column. Width -1 gives a Fill column with Numeric mapped to Programmatic sorting
        // and the default cell colour.
        grid.GenerateColumns([new DataFieldInfo { Width = width, SortMode = sortMode, ColorStyle = colorStyle }]);

        DataGridViewColumn column = grid.Columns[0];
        Assert.Equal((autoSize, expectedSort, Color.FromArgb(r, g, b)), (column.AutoSizeMode, column.SortMode, column.DefaultCellStyle.BackColor));
        // The grid takes no minimum width under 2.
        if (width >= 0) Assert.Equal((Math.Max(width, 2), Math.Max(width, 2)), (column.Width, column.MinimumWidth));
    }

    [Fact]
    public void GenerateColumnsRejectsAnUnknownSortMode()
    {
        using Grid grid = new();
        // Any value outside the enum is rejected while the column is built.
        var error = Assert.Throws<InvalidOperationException>(() => grid.GenerateColumns([new DataFieldInfo { SortMode = (FieldSortMode)42 }]));
        // The message is the resource text formatted with the bad value under the invariant
        // culture.
        Assert.Equal(string.Format(CultureInfo.InvariantCulture, Resources.GetString("DataGridView_GenerateColumns_InvalidOperationException"), 42), error.Message);
    }

    [Fact]
    public void ContextMenuExportsTheVisibleCellsToCsv()
    {
        using Form form = ShowGrid(out Grid grid);
        grid.Columns.Add("Nom", "Nom");
        grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Actif", HeaderText = "Actif" });
        // Text, checkbox, hidden text and icon columns let one export cover each kind of cell.
        grid.Columns.Add("Cache", "Cache");
        grid.Columns["Cache"].Visible = false;
        grid.Columns.Add(new DataGridViewIconColumn { HeaderText = "Icône" });
        // "a;b" contains the separator, and the second row's text holds a non-breaking space
        // inside "1 000".
        grid.Rows.Add("a;b", true, "x", -1);
        grid.Rows.Add("1\u00a0000", false, "y", -1);
        string path = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.csv");
        // Prefilled, so the test proves the export overwrites the file rather than appending.
        File.WriteAllText(path, "ancien contenu");

        // The first item of the right-click menu is the export; AnswerDialogs types the path into
        // the save dialog and accepts the message boxes.
        List<string> messages = AnswerDialogs(form, path, () => ClickMenuItem(RightClick(grid), 0));

        string vrai = Resources.GetString("DataGridView_ExportFichierCsv_Vrai"), faux = Resources.GetString("DataGridView_ExportFichierCsv_Faux");
        // Every line ends with a separator after each visible column, and the hidden column is
        // left out. A ';' inside text becomes '¤', the non-breaking space is removed, ticks become
        // the resource words for true and false, and icon cells export empty.
        Assert.Equal($"Nom;Actif;Icône;{Environment.NewLine}a¤b;{vrai};;{Environment.NewLine}1000;{faux};;", File.ReadAllText(path));
        // The last message box carries the export-finished title.
        Assert.Equal(Resources.GetString("DataGridView_ExportFichierCsv_ExportTermine_Titel"), messages.Last());
        File.Delete(path);
    }

    [Fact]
    public void ExportIsEnabledOnlyWhileTheGridHasRows()
    {
        using Form form = ShowGrid(out Grid grid);
        grid.Columns.Add("Nom", "Nom");
        // With columns but no rows, the menu's single item is disabled.
        Assert.False(MenuItems(RightClick(grid)).Single().Enabled);

        grid.Rows.Add("a");
        Assert.True(MenuItems(RightClick(grid)).Single().Enabled);
        grid.Rows.RemoveAt(0);
        // After the last row is removed, the top-left menu's single item is disabled as well.
        Assert.False(MenuItems(TopLeftClick(grid)).Single().Enabled);
    }

    [Fact]
    public void ExportFollowsTheRowsOfABoundTable()
    {
        using Form form = ShowGrid(out Grid grid);
        grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Nom" });
        using DataTable table = new();
        table.Columns.Add("Nom");
        table.Rows.Add("a");

        // With a bound DataTable the item follows the table's rows: clearing the table disables
        // it, and adding a row enables it again.
        grid.DataSource = table;
        Assert.True(MenuItems(RightClick(grid)).Single().Enabled);
        table.Clear();
        Assert.False(MenuItems(TopLeftClick(grid)).Single().Enabled);
        table.Rows.Add("b");
        Assert.True(MenuItems(RightClick(grid)).Single().Enabled);
    }

    [Fact]
    public void CallerHeadingsAndItemsJoinTheMenusUntilTheyAreReset()
    {
        using Form form = ShowGrid(out Grid grid);
        int runs = 0;
        using KryptonCommand command = new() { Text = "Action" };
        command.Execute += (_, _) => runs++;
        grid.ContextAddHeading("Autres");
        grid.ContextAddMenuItems(Items(command));
        // The top-left menu gets an item whose command is disabled.
        grid.TopLeftAddMenuItems(Items(new KryptonCommand { Text = "Coin", Enabled = false }));

        ContextMenuStrip? menu = RightClick(grid);
        // Items holds every strip entry, and the caller's heading is entry 2.
        Assert.Equal("Autres", menu!.Items[2].Text);
        // The second menu item runs the caller's command once.
        ClickMenuItem(menu, 1);
        Assert.Equal(1, runs);
        // The added item follows its command's Enabled flag.
        Assert.False(MenuItems(TopLeftClick(grid))[1].Enabled);

        grid.ResetMenuContextuel();
        grid.ResetTopLeftMenu();
        // After the resets, each menu keeps only its own single item.
        Assert.Single(MenuItems(RightClick(grid)));
        Assert.Single(MenuItems(TopLeftClick(grid)));
    }

    [Fact]
    public void DisabledMenusShowNothing()
    {
        using Form form = ShowGrid(out Grid grid);
        // The top-left header cell carries a tooltip while its menu is enabled and loses it once
        // the menu is disabled.
        Assert.NotEmpty(grid.TopLeftHeaderCell.ToolTipText);

        grid.DisableContextMenu = true;
        grid.DisableTopLeftMenu = true;

        // No visible menu is found after either click.
        Assert.Null(RightClick(grid));
        Assert.Null(TopLeftClick(grid));
        Assert.Empty(grid.TopLeftHeaderCell.ToolTipText);
    }

    [Fact]
    public void HideOuterBordersShowsOrHidesTheFourEdges()
    {
        using Form form = ShowGrid(out Grid grid);
        // These four child controls form the outer border of the grid.
        string[] edges = ["kbdTop", "kbdRight", "kbdBottom", "kbdLeft"];
        Assert.All(edges, name => Assert.True(grid.Controls[name].Visible));

        grid.HideOuterBorders = true;
        Assert.All(edges, name => Assert.False(grid.Controls[name].Visible));

        grid.HideOuterBorders = false;
        Assert.All(edges, name => Assert.True(grid.Controls[name].Visible));
        // Shown again, the right edge sits one pixel inside the grid's data area width.
        Assert.Equal(grid.DataGridViewRectangle.Width - 1, grid.Controls["kbdRight"].Left);
    }

    [Fact]
    public void TheOuterEdgesFollowTheGridAsItIsResized()
    {
        using Form form = ShowGrid(out Grid grid);

        // Resizing the form resizes the docked grid, which must move the right and bottom edges
        // and stretch the top and left ones.
        form.Size = new Size(500, 350);

        // Each edge is laid out one pixel in from the far side: for a grid W pixels wide, the
        // right edge's Left is W - 1.
        Assert.Equal(new Point(grid.Width - 1, grid.Height - 1), new Point(grid.Controls["kbdRight"].Left, grid.Controls["kbdBottom"].Top));
        Assert.Equal(new Size(grid.Width - 1, grid.Height - 1), new Size(grid.Controls["kbdTop"].Width, grid.Controls["kbdLeft"].Height));
    }

    [Fact]
    public void KeysTypedInTheDecimalEditorReachItAndTheGridOnce()
    {
        using Form form = ShowGrid(out Grid grid);
        grid.Columns.Add(new DataGridViewDecimalTextBoxColumn());
        grid.Rows.Add();
        List<string> keys = [];
        grid.KeyDown += (_, e) => keys.Add(e.KeyCode.ToString());
        grid.KeyPress += (_, e) => keys.Add(e.KeyChar.ToString());
        grid.CurrentCell = grid[0, 0];
        // true selects the editor's existing text, so the typed keys replace it.
        Assert.True(grid.BeginEdit(true));

        foreach (char key in "42")
        {
            // AllControls lists each parent before its children, so the last focused control is
            // the innermost one.
            IntPtr focused = AllControls(form).Last(c => c.Focused).Handle;
            // Per the expected list, the first message shows up at the grid as KeyDown with D4 and
            // the second as KeyPress with '4'.
            WindowsOS.SendMessage(focused, 0x100, (IntPtr)key, IntPtr.Zero);
            WindowsOS.SendMessage(focused, 0x102, (IntPtr)key, IntPtr.Zero);
        }

        // Each key reaches the grid once as KeyDown and once as KeyPress, with none doubled.
        Assert.Equal(["D4", "4", "D2", "2"], keys);
        // The typed text lands in the editor's inner text box.
        Assert.Equal("42", grid.EditingControl.Controls[0].Text);
    }

    [Fact]
    public void KeysTypedInTheEditorReachTheGrid()
    {
        using Form form = ShowGrid(out Grid grid);
        grid.Columns.Add("Nom", "Nom");
        grid.Rows.Add("a");
        List<Keys> keys = [];
        grid.KeyDown += (_, e) => keys.Add(e.KeyCode);
        grid.CurrentCell = grid[0, 0];

        Assert.True(grid.BeginEdit(true));
        // OnKeyDown is protected, so it is called on the editing control by reflection.
        Invoke(grid.EditingControl, "OnKeyDown", new KeyEventArgs(Keys.A));
        grid.EndEdit();
        // The editor is opened for a second edit; B must still reach the grid, and A must not
        // arrive a second time.
        Assert.True(grid.BeginEdit(true));
        Invoke(grid.EditingControl, "OnKeyDown", new KeyEventArgs(Keys.B));

        Assert.Equal([Keys.A, Keys.B], keys);
    }

    [Fact]
    public void DecimalColumnLimitsReachEveryRowAndNewRows()
    {
        using Form form = ShowGrid(out Grid grid);
        DataGridViewDecimalTextBoxColumn column = new();
        grid.Columns.Add(column);
        // Two rows exist before the limits are set and one is added after, so the limits must
        // reach existing cells and new ones alike.
        grid.Rows.Add(2);

        (column.MinimumValue, column.MaximumValue, column.MaximumDecimales, column.MaxLength, column.ShowZero) = (-5, 100, 2, 8, false);
        grid.Rows.Add(0m);

        Assert.All(grid.Rows.Cast<DataGridViewRow>().Select(row => (DataGridViewDecimalTextBoxCell)row.Cells[0]),
            cell => Assert.Equal((-5m, 100m, 2, 8, false), (cell.MinimumValue, cell.MaximumValue, cell.MaximumDecimales, cell.MaxLength, cell.ShowZero)));
        // With ShowZero false, the zero in the third row displays as empty text.
        Assert.Equal(string.Empty, grid[0, 2].FormattedValue);
    }

    [Fact]
    public void EditingADecimalCellFollowsItsLimitsAndShowsTheErrorOnTheCell()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // fr-FR uses a comma as the decimal separator, which the "42,5" text below relies on; the
        // finally block restores the culture.
        CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
        try
        {
            using Form form = ShowGrid(out Grid grid);
            grid.Columns.Add(new DataGridViewDecimalTextBoxColumn { MaximumValue = 100, MaximumDecimales = 1 });
            grid.Rows.Add(12.5m);
            grid.CurrentCell = grid[0, 0];

            Assert.True(grid.BeginEdit(true));
            var editor = Assert.IsType<DataGridViewDecimalTextBoxEditingControl>(grid.EditingControl);
            // The editing control takes the column's limits and the cell's current value.
            Assert.Equal((100m, 1, 12.5m), (editor.MaximumValue, editor.MaximumDecimales, editor.Value));
            TextBox text = (TextBox)editor.Controls[0];
            text.Text = "150";
            // 150 is above the maximum of 100, so the cell shows an error text while editing.
            Assert.NotEmpty(grid[0, 0].ErrorText);
            text.Text = "42,5";
            // After a valid text, the key press clears the error.
            Invoke(editor, "OnKeyPress", new KeyPressEventArgs('5'));
            Assert.Empty(grid[0, 0].ErrorText);

            Assert.True(grid.EndEdit());
            // Ending the edit commits the parsed value 42.5.
            Assert.Equal(42.5m, grid[0, 0].Value);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void TheDecimalColumnTakesOnlyDecimalCellTemplates()
    {
        using DataGridViewDecimalTextBoxColumn column = new();

        column.CellTemplate = new DerivedDecimalCell();
        // Only cells derived from DataGridViewDecimalTextBoxCell are accepted, and a failed
        // assignment keeps the previous template.
        InvalidCastException error = Assert.Throws<InvalidCastException>(() => column.CellTemplate = new DataGridViewTextBoxCell());

        Assert.IsType<DerivedDecimalCell>(column.CellTemplate);
        Assert.Equal(Resources.GetString("DataGridViewDecimalTextBoxColumn_CellTemplate_InvalidCastException"), error.Message);
    }

    [Theory]
    [InlineData(Keys.D7, true)]
    [InlineData(Keys.NumPad3, true)]
    [InlineData(Keys.Subtract, true)]
    [InlineData(Keys.OemMinus, true)]
    [InlineData(Keys.A, false)]
    [InlineData(Keys.D7 | Keys.Shift, false)]
    public void DigitsAndMinusStartADecimalEdit(Keys key, bool expected) =>
        Assert.Equal(expected, new DataGridViewDecimalTextBoxCell().KeyEntersEditMode(new KeyEventArgs(key)));

    [Fact]
    public void IconCellsShowTheIconOfTheirIndexFromTheColumnSet()
    {
        using Form form = ShowGrid(out Grid grid);
        DataGridViewIconColumn column = new();
        grid.Columns.Add(column);
        grid.Rows.Add((object)BasicIcons.Ok);
        // Without the cast, -1 would pick the Rows.Add(int count) overload instead of adding a row
        // holding that value.
        grid.Rows.Add((object)-1);
        // With the default icons, the Ok value shows an icon and -1 shows none.
        Assert.NotNull(grid[0, 0].FormattedValue);
        Assert.Null(grid[0, 1].FormattedValue);

        Assert.Throws<ArgumentNullException>(() => column.DefineIconSet(null!));
        // TestIconSet holds only index 7, and 7 becomes the default for cells without a value.
        column.DefineIconSet(new TestIconSet());
        column.DefaultIconIndex = 7;
        var copy = (DataGridViewIconColumn)column.Clone();
        grid.Columns.Add(copy);
        // The null in the cloned column's cell falls back to the default index.
        grid.Rows.Add(BasicIcons.Ok, null);

        // Row 0's value has no icon in the new set, so it now shows nothing. The clone shows icon
        // 7 for its null cell and keeps the default index.
        Assert.Null(grid[0, 0].FormattedValue);
        Assert.NotNull(grid[1, 2].FormattedValue);
        Assert.Equal(7, copy.DefaultIconIndex);
    }

    [Fact]
    public void EnhancedButtonsDrawDisabledOrNothingAndKeepTheirFlagsOnNewRows()
    {
        using Form form = ShowGrid(out Grid grid);
        DataGridViewEnhancedButtonColumn column = new() { Text = "Go", UseColumnTextForButtonValue = true, Width = 80 };
        ((DataGridViewEnhancedButtonCell)column.CellTemplate).ButtonVisible = false;
        grid.Columns.Add(column);
        grid.Rows.Add(3);
        var cells = grid.Rows.Cast<DataGridViewRow>().Select(row => (DataGridViewEnhancedButtonCell)row.Cells[0]).ToList();
        Assert.All(cells, cell => Assert.False(cell.ButtonVisible));

        // Row 0 gets an enabled button, row 1 a disabled one, and row 2 keeps none.
        cells[0].ButtonVisible = cells[1].ButtonVisible = true;
        cells[1].Enabled = false;
        grid.CurrentCell = null;
        using Bitmap shot = new(grid.Width, grid.Height);
        grid.DrawToBitmap(shot, new Rectangle(Point.Empty, grid.Size));

        // A dark caption on the enabled button, a grey one on the disabled button, a plain cell without a button.
        var darkest = Enumerable.Range(0, 3).Select(row => CellColours(shot, grid.GetCellDisplayRectangle(0, row, false))).Select(c => (c.Count, c.Min(p => p.GetBrightness()))).ToList();
        Assert.True(darkest[0].Count > 1 && darkest[0].Item2 < 0.5);
        Assert.InRange(darkest[1].Item2, 0.5, 0.8);
        Assert.Equal(1, darkest[2].Count);
    }

    private static HashSet<Color> CellColours(Bitmap shot, Rectangle cell)
    {
        HashSet<Color> colours = [];
        // Insetting by 3 pixels on each side keeps gridlines and cell borders out of the colour
        // set.
        for (int x = cell.Left + 3; x < cell.Right - 3; x++)
            for (int y = cell.Top + 3; y < cell.Bottom - 3; y++)
                colours.Add(shot.GetPixel(x, y));
        return colours;
    }

    private sealed class DerivedDecimalCell : DataGridViewDecimalTextBoxCell
    {
    }

    private sealed class TestIconSet : BaseBitmapSet
    {
        /// <summary>
        /// Only index 7 has an icon in this set.
        /// </summary>
        public TestIconSet() : base(BitmapSetSize.Small) => AddIcon(7, SystemIcons.Information);
    }

    private static Form ShowGrid(out Grid grid)
    {
        Form form = new() { Size = new Size(400, 300), ShowInTaskbar = false };
        // AllowUserToAddRows false removes the new-row placeholder, so row indexes count only the
        // rows the tests add.
        grid = new Grid { Dock = DockStyle.Fill, AllowUserToAddRows = false };
        form.Controls.Add(grid);
        form.Show();
        // Processes pending messages, so the grid is laid out before the test measures or clicks
        // it.
        Application.DoEvents();
        // The caller disposes the form, which also disposes the grid inside it.
        return form;
    }

    private static KryptonContextMenuItems Items(KryptonCommand command)
    {
        KryptonContextMenuItems items = new();
        // The menu item shows the command's text and runs it through KryptonCommand.
        items.Items.Add(new KryptonContextMenuItem(command.Text) { KryptonCommand = command });
        return items;
    }

    private static ContextMenuStrip? RightClick(Grid grid) =>
        ShownMenu(() => Invoke(grid, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));

    private static ContextMenuStrip? TopLeftClick(Grid grid) =>
        ShownMenu(() => Invoke(grid, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(-1, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0))));

    private static List<ToolStripMenuItem> MenuItems(ContextMenuStrip? menu)
    {
        // The null-forgiving access throws when no menu was shown, and the items can still be read
        // after Close.
        menu!.Close();
        return menu.Items.OfType<ToolStripMenuItem>().ToList();
    }

    private static void ClickMenuItem(ContextMenuStrip? menu, int index) => MenuItems(menu)[index].PerformClick();

    private static void Invoke(Control control, string method, EventArgs e) =>
        control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, [e.GetType()], null)!.Invoke(control, [e]);

    /// <summary>The context menu strip shown by the action, found among Mono's tool strips (each test closes the menus it opens).</summary>
    private static ContextMenuStrip? ShownMenu(Action action)
    {
        action();
        // Mono keeps its tool strips in a private static list of weak references; collected
        // targets are null, and OfType drops them.
        var strips = (List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null);
        // The last visible context menu is the one just opened.
        return strips.Select(w => w.Target).OfType<ContextMenuStrip>().LastOrDefault(s => s.Visible);
    }

    /// <summary>Runs the action, answering the save dialog with the path and accepting each message box; gives the boxes' titles.</summary>
    private static List<string> AnswerDialogs(Form owner, string path, Action action)
    {
        List<string> messages = [];
        HashSet<Form> answered = [];
        using Timer timer = new() { Interval = 100 };
        timer.Tick += (_, _) =>
        {
            // Each tick takes the newest visible form that is not the owner and has not been
            // answered yet.
            Form? dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != owner && f.Visible && !answered.Contains(f));
            // Forms without an accept button are left alone until a later tick.
            if (dialog?.AcceptButton is not { } accept) return;
            // Recording the form keeps it from being handled again while it closes.
            answered.Add(dialog);
            // The save dialog is recognised by its file-name combo holding "export.csv", and the
            // path replaces that name. Any other dialog counts as a message box, and its title is
            // kept.
            if (AllControls(dialog).OfType<ComboBox>().FirstOrDefault(c => c.Text == "export.csv") is { } fileName) fileName.Text = path;
            else messages.Add(dialog.Text);
            // The click is posted rather than made at once, so it runs after this tick handler
            // returns.
            dialog.BeginInvoke(new Action(accept.PerformClick));
        };
        timer.Start();
        // The action stays blocked while modal dialogs are open, and the timer keeps ticking
        // inside their message loops.
        action();
        return messages;
    }

    private static IEnumerable<Control> AllControls(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => AllControls(c).Prepend(c));
}
