/*
 * Tests LabeledComboBox and the two selectors built on it, AnneeSelector and PrinterSelector, plus
 * the smart tags of their designers. Expected error texts are read from the control assembly's own
 * resources, so they match the culture those resources resolve to. InnerCombo and InnerLabel reach
 * the inner ComboBox and Label of a composite control. The tests use them to check that public
 * properties land on those inner controls.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Printing;
using System.Resources;
using GallaTor.TimeDateHelpers;
using GallaTor.UI.Specialized;
using GallaTor.Winforms.KryptonToolkit.Controls;

namespace CB.Winforms.Krypton.Tests;

public class ComboSelectorsTests
{
    /// <summary>
    /// Points at the resources of the assembly that holds LabeledComboBox; GetString uses the
    /// current UI culture.
    /// </summary>
    private static readonly ResourceManager Resources = new("GallaTor.Winforms.KryptonToolkit.Controls.CB.Winforms.Krypton.Controls", typeof(LabeledComboBox).Assembly);

    /// <summary>
    /// Single throws unless the control directly holds exactly one ComboBox.
    /// </summary>
    private static ComboBox InnerCombo(Control control) => control.Controls.OfType<ComboBox>().Single();

    private static Label InnerLabel(Control control) => control.Controls.OfType<Label>().Single();

    /// <summary>
    /// Two items with ids 1 and 2, each with a display text and a model string.
    /// </summary>
    private static IntegerComboItemCollection Items()
    {
        IntegerComboItemCollection items = new();
        items.Add(1, "Un", "modèle 1");
        items.Add(2, "Deux", "modèle 2");
        return items;
    }

    private sealed class Source
    {
        public int Value { get; set; }
    }

    [Fact]
    public void LabeledComboBoxInitializeSelectsWritesBindingsAndRaisesEvents()
    {
        using Form form = new();
        LabeledComboBox combo = new();
        form.Controls.Add(combo);
        form.Show();
        Source source = new();
        // With DataSourceUpdateMode.Never the binding never pushes by itself, so source.Value
        // reaching 1 below shows that Initialize writes the binding explicitly.
        combo.DataBindings.Add(nameof(LabeledComboBox.SelectedValue), source, nameof(Source.Value), false, DataSourceUpdateMode.Never);
        List<string> events = [];
        combo.ItemsListInitialized += (_, _) => events.Add("liste");
        combo.ValueChanged += (_, _) => events.Add("valeur");

        combo.Initialize(Items());

        Assert.Equal(1, combo.SelectedValue);
        Assert.Equal(1, source.Value);
        // Events raised before the list event, such as during binding, are skipped; from there the
        // list event must come first and the value event second.
        Assert.Equal(["liste", "valeur"], events.SkipWhile(e => e != "liste"));
        Assert.True(InnerCombo(combo).Enabled);

        // The second argument selects id 2, whose model comes back typed as a string.
        combo.Initialize(Items(), 2);
        Assert.Equal("modèle 2", combo.GiveSelectedModel<string>());

        // A plain filtered enumerable also works: the one item left becomes the selection.
        combo.Initialize(Items().Where(item => item.Id == 2));
        Assert.Equal((1, 2), (combo.Count, combo.SelectedValue));

        // An empty list leaves no model selected and disables the inner combo.
        combo.Initialize(new IntegerComboItemCollection());
        Assert.Equal(0, combo.Count);
        Assert.Null(combo.SelectedModel);
        Assert.False(InnerCombo(combo).Enabled);
    }

    [Fact]
    public void LabeledComboBoxChecksTheValueTypeAndTheSizeLock()
    {
        using LabeledComboBox combo = new() { BindingContext = new BindingContext() };
        combo.Initialize(Items());

        // Values are int, so a long with the same number is rejected.
        Assert.Throws<InvalidCastException>(() => combo.SelectedValue = 2L);
        // A first size of 80 with a second of 60 is refused, while equal sizes of 60 are accepted
        // below.
        ArgumentException error = Assert.Throws<ArgumentException>(() => combo.LockComboSize(80, 60));
        Assert.StartsWith(Resources.GetString("LabeledComboBox_LockComboSize_ArgumentException"), error.Message);

        combo.LockComboSize(60, 60);
        // While locked, the minimum width is the locked combo width plus the label's width; after
        // unlocking, the combo part drops to 45.
        Assert.Equal(60 + InnerLabel(combo).Width, combo.MinimumWidth);
        combo.UnlockComboSize();
        Assert.Equal(45 + InnerLabel(combo).Width, combo.MinimumWidth);
    }

    [Fact]
    public void LabeledComboBoxFollowsListeEnabledShowLabelAndTitre()
    {
        using LabeledComboBox combo = new() { BindingContext = new BindingContext() };
        // Initialize with false leaves the list disabled until ListeEnabled turns it on.
        combo.Initialize(false, Items());
        Assert.False(InnerCombo(combo).Enabled);
        combo.ListeEnabled = true;
        Assert.True(InnerCombo(combo).Enabled);

        combo.Titre = "Choix";
        Label label = InnerLabel(combo);
        Assert.Equal("Choix", label.Text);
        combo.ShowLabel = false;
        Assert.False(label.Visible);
        // With the label hidden, the combo fills the whole control.
        Assert.Equal(DockStyle.Fill, InnerCombo(combo).Dock);
    }

    [Fact]
    public void AnneeSelectorFillsSortsPreselectsAndRaisesAnneeChanged()
    {
        using AnneeSelector selector = new() { BindingContext = new BindingContext() };
        int changes = 0, initialisations = 0;
        selector.AnneeChanged += (_, _) => changes++;
        selector.AnneesListInitialized += (_, _) => initialisations++;
        // Years are taken relative to now, so the current year always lies inside the filled
        // range.
        int year = DateTime.Now.Year;

        // With only a start year, the current year is preselected and the list-initialized event
        // fires once.
        selector.FillAnnees(year - 2);
        Assert.Equal(new Annee(DateTime.Now), selector.Annee);
        Assert.Equal(1, initialisations);

        selector.FillAnnees(year - 2, true);
        // Passing true preselects the shared all-years entry; Assert.Same checks that it is that
        // very instance.
        Assert.Same(Annee.SpecialAllAnnees, selector.Annee);

        selector.FillAnnees(2001, 2003);
        selector.SelectFirstItem();
        // By default the newest year comes first, so the first item is 2003; switching to
        // ascending puts 2001 first.
        Assert.Equal(2003, selector.Annee.AnneeNumber);
        selector.AnneesSortDirection = ListSortDirection.Ascending;
        selector.SelectFirstItem();
        Assert.Equal(2001, selector.Annee.AnneeNumber);

        changes = 0;
        selector.Annee = new Annee(new DateTime(2001, 6, 1));
        // 2001 is already selected, so setting it again raises no AnneeChanged, while 2002 raises
        // exactly one.
        Assert.Equal(0, changes);
        selector.Annee = new Annee(new DateTime(2002, 6, 1));
        Assert.Equal(1, changes);
        Assert.Equal(2002, selector.Annee.AnneeNumber);

        selector.ClearAnnees();
        // ClearAnnees empties the inner combo.
        Assert.Equal(0, selector.Controls.OfType<LabeledComboBox>().Single().Count);
    }

    [Theory]
    [InlineData(2025, 2020, "AnneeSelector_FillAnnees_ArgumentOutOfRangeException_DebutSuperieurFin")]
    [InlineData(99, 2020, "AnneeSelector_FillAnnees_ArgumentOutOfRangeException_Debut")]
    [InlineData(2020, 10000, "AnneeSelector_FillAnnees_ArgumentOutOfRangeException_Fin")]
    [InlineData(99, null, "AnneeSelector_FillAnnees_ArgumentOutOfRangeException")]
    public void AnneeSelectorRejectsBadBounds(int debut, int? fin, string resource)
    {
        using AnneeSelector selector = new();

        // The cases are: a start after the end, a start of 99 that is too low, an end of 10000
        // that is too high, and the single-argument overload with 99. Each resource text takes the
        // current year as its format argument.
        ArgumentOutOfRangeException error = Assert.Throws<ArgumentOutOfRangeException>(() =>
        {
            if (fin is null)
                selector.FillAnnees(debut);
            else
                selector.FillAnnees(debut, fin.Value);
        });
        // The control hands the resource text to the exception as its parameter name.
        Assert.Equal(string.Format(Resources.GetString(resource), DateTime.Now.Year), error.ParamName);
    }

    [Fact]
    public void PrinterSelectorListsPrintersAndSelectsTheDefault()
    {
        using PrinterSelector selector = new() { BindingContext = new BindingContext() };
        List<string> events = [];
        selector.PrintersListInitialized += (_, _) => events.Add("liste");
        selector.PrinterChanged += (_, _) => events.Add("imprimante");

        // After the reload the list event must precede the printer event; events before the list
        // event are skipped.
        selector.ReloadPrinters();

        Assert.Equal(["liste", "imprimante"], events.SkipWhile(e => e != "liste"));
        // There is one entry per installed printer, with the system default selected.
        Assert.Equal(PrinterSettings.InstalledPrinters.Count, selector.Count);
        Assert.Equal(new PrinterSettings().PrinterName, selector.SelectedPrinterName);
    }

    [Fact]
    public void DesignersSetTheirControlsThroughTheSmartTags()
    {
        using DesignSurface surface = new();
        // Loading a UserControl root gives a designer host that can create components together
        // with their designers.
        surface.BeginLoad(typeof(UserControl));
        IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));

        foreach (Type type in new[] { typeof(LabeledComboBox), typeof(AnneeSelector), typeof(PrinterSelector) })
        {
            Control control = (Control)host.CreateComponent(type);
            // Each control's designer exposes its smart-tag items in its first action list.
            DesignerActionList list = ((ComponentDesigner)host.GetDesigner(control)).ActionLists[0];
            Assert.Contains(list.GetSortedActionItems().OfType<DesignerActionPropertyItem>(), item => item.MemberName == "ShowLabel");

            // The action list's properties are set by reflection, as the smart tag would set them;
            // TypeDescriptor then reads the values back from the control itself.
            list.GetType().GetProperty("ShowLabel").SetValue(list, false);
            list.GetType().GetProperty(nameof(BackStyleType)).SetValue(list, BackStyleType.Group);

            Assert.False((bool)TypeDescriptor.GetProperties(control)["ShowLabel"].GetValue(control));
            Assert.Equal(BackStyleType.Group, TypeDescriptor.GetProperties(control)[nameof(BackStyleType)].GetValue(control));
        }
    }
}
