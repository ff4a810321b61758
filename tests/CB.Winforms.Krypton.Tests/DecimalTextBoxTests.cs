/*
 * Tests DecimalTextBox, LabeledDecimalTextBox and LabeledTextBox under the fr-FR culture, which
 * the constructor sets and Dispose restores; xUnit builds one instance per test, so each test
 * starts from that culture. Input reaches the control in three ways: text set on the inner
 * KryptonTextBox, which Inner takes as the first child, messages sent with WindowsOS.SendMessage,
 * and data bindings to Source. The smart-tag test loads a design surface and checks how the action
 * list groups its items.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using GallaTor.UI.Core;
using GallaTor.Windows;
using GallaTor.Winforms.KryptonToolkit.Controls;
using Krypton.Toolkit;

namespace CB.Winforms.Krypton.Tests;

public sealed class DecimalTextBoxTests : IDisposable
{
    private const int WmKeyDown = 0x100;
    private const int WmChar = 0x102;
    /// <summary>
    /// Both cultures are captured before the constructor switches them, so Dispose can put them
    /// back.
    /// </summary>
    private readonly CultureInfo _culture = CultureInfo.CurrentCulture;
    private readonly CultureInfo _uiCulture = CultureInfo.CurrentUICulture;

    public DecimalTextBoxTests()
    {
        // The control writes and reads the comma as its decimal separator.
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
    }

    public void Dispose()
    {
        CultureInfo.CurrentCulture = _culture;
        CultureInfo.CurrentUICulture = _uiCulture;
    }

    [Theory]
    [InlineData(DataSourceUpdateMode.OnPropertyChanged)]
    [InlineData(DataSourceUpdateMode.OnValidation)]
    public void TypedTextSetsValueRaisesValueChangedAndWritesBindings(DataSourceUpdateMode mode)
    {
        using Form form = new();
        DecimalTextBox box = new();
        form.Controls.Add(box);
        form.Show();
        Source source = new();
        // In both update modes, the test expects typed text to reach Source.Montant straight away,
        // with no validation step.
        box.DataBindings.Add(nameof(DecimalTextBox.Value), source, nameof(Source.Montant), false, mode);
        int changes = 0;
        box.ValueChanged += (_, _) => changes++;

        // The text uses a point; the expected results are Value 12.5, a single ValueChanged, and
        // the display rewritten as "12,5".
        Inner(box).Text = "12.5";

        Assert.Equal(12.5m, box.Value);
        Assert.Equal(1, changes);
        Assert.Equal("12,5", box.Text);
        Assert.Equal(12.5m, source.Montant);
    }

    /// <summary>
    /// The limits are 0 to 100 with at most 2 decimals: "-1" is too low, "100,5" too high, "1,234"
    /// has three decimals, and "1a" does not parse.
    /// </summary>
    [Theory]
    [InlineData("-1", "Le nombre saisi ne doit pas être inférieur à 0.")]
    [InlineData("100,5", "Le nombre saisi ne doit pas être supérieur à 100.")]
    [InlineData("1,234", "Le nombre de décimales ne doit pas dépasser 2.")]
    [InlineData("1a", "Le nombre saisi « 1a » n'est pas valide.")]
    public void InvalidTextRaisesValidationErrorWithErrorColours(string texte, string message)
    {
        using DecimalTextBox box = new() { MinimumValue = 0, MaximumValue = 100, MaximumDecimales = 2, Value = 7 };
        Color normal = Inner(box).BackColor;
        List<string> erreurs = [];
        box.ValidationError += (_, e) => erreurs.Add(e.Message);

        Inner(box).Text = texte;

        // A rejected text raises exactly one ValidationError, leaves Value at 7, and colours the
        // inner box LightSalmon with red text.
        Assert.Equal([message], erreurs);
        Assert.Equal(7m, box.Value);
        Assert.Equal(Color.LightSalmon, Inner(box).BackColor);
        Assert.Equal(Color.Red, Inner(box).ForeColor);

        // Valid text brings back the original background colour.
        Inner(box).Text = "8,25";

        Assert.Equal(8.25m, box.Value);
        Assert.Equal(normal, Inner(box).BackColor);
    }

    [Fact]
    public void BlankTextAndTrailingZerosAreAccepted()
    {
        using DecimalTextBox box = new() { MaximumDecimales = 1, Value = 3 };
        bool erreur = false;
        box.ValidationError += (_, _) => erreur = true;

        // With MaximumDecimales 1, "3,10" is still accepted: the trailing zero is not counted, and
        // the text stays as typed.
        Inner(box).Text = "3,10";
        Assert.Equal(3.1m, box.Value);
        Assert.Equal("3,10", box.Text);

        // Blank text reads as 0 and raises no error.
        Inner(box).Text = " ";
        Assert.Equal(0m, box.Value);
        Assert.False(erreur);
    }

    [Fact]
    public void TheCommaIsReadAsTheDecimalSeparatorInAnyCulture()
    {
        // The invariant culture uses a point, yet "4,5" must still read as 4.5; Dispose restores
        // the culture afterwards.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        using DecimalTextBox box = new();

        Inner(box).Text = "4,5";

        Assert.Equal(4.5m, box.Value);
    }

    [Fact]
    public void AssignedValueOutOfRangeIsKeptAndShownInError()
    {
        using DecimalTextBox box = new() { MaximumValue = 10 };

        // An assigned value beyond MaximumValue is kept, not clamped, and only shown with the
        // error colour.
        box.Value = 20;

        Assert.Equal(20m, box.Value);
        Assert.Equal(Color.LightSalmon, Inner(box).BackColor);

        box.Value = 2.50m;
        // 2.50m is formatted without its trailing zero, as "2,5".
        Assert.Equal("2,5", box.Text);
    }

    [Fact]
    public void DisplaySettingsReachTheInnerBox()
    {
        using DecimalTextBox box = new();
        // Zero shows as empty text until ShowZero is set.
        Assert.Equal(string.Empty, box.Text);

        box.ShowZero = true;
        box.MaxLength = 5;
        box.TextAlign = HorizontalAlignment.Center;

        Assert.Equal("0", box.Text);
        Assert.Equal(5, Inner(box).MaxLength);
        Assert.Equal(HorizontalAlignment.Center, Inner(box).TextAlign);

        box.MaxLength = -1;
        Assert.Equal(-1, box.MaxLength);
    }

    [Fact]
    public void KeysLetDigitsMinusAndCommaThroughAndTypeThePointAsComma()
    {
        using Form form = new();
        DecimalTextBox box = new();
        form.Controls.Add(box);
        form.Show();
        box.Focus();
        WindowsOS.SendMessage(Inner(box).Handle, WmChar, (IntPtr)'3', IntPtr.Zero);
        // A typed '.' is expected to enter the text as ',', giving "3,".
        WindowsOS.SendMessage(Inner(box).Handle, WmChar, (IntPtr)'.', IntPtr.Zero);
        Assert.Equal("3,", box.Text);
        List<Keys> recus = [];
        box.KeyDown += (_, e) => recus.Add(e.KeyCode);

        // Only the digit, minus and comma keys should reach KeyDown; A and V are expected to be
        // filtered out.
        foreach (Keys key in new[] { Keys.D5, Keys.NumPad3, Keys.OemMinus, Keys.Oemcomma, Keys.A, Keys.V })
        {
            WindowsOS.SendMessage(Inner(box).Handle, WmKeyDown, (IntPtr)key, IntPtr.Zero);
        }

        // With no decimals allowed, the comma key is also filtered, so the expected list ends at
        // the first Oemcomma.
        box.MaximumDecimales = 0;
        WindowsOS.SendMessage(Inner(box).Handle, WmKeyDown, (IntPtr)Keys.Oemcomma, IntPtr.Zero);

        Assert.Equal([Keys.D5, Keys.NumPad3, Keys.OemMinus, Keys.Oemcomma], recus);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void AFractionCanBeTypedAfterALeadingZero(bool showZero)
    {
        using Form form = new();
        DecimalTextBox box = new() { ShowZero = showZero };
        form.Controls.Add(box);
        form.Show();
        box.Focus();

        // Typing "0,05" one character at a time checks that the leading zero does not block the
        // fraction, whether or not ShowZero is set.
        foreach (char typed in "0,05")
        {
            WindowsOS.SendMessage(Inner(box).Handle, WmChar, (IntPtr)typed, IntPtr.Zero);
        }

        Assert.Equal((0.05m, "0,05"), (box.Value, box.Text));
    }

    [Fact]
    public void LabeledDecimalTextBoxForwardsLimitsValueAndValidationError()
    {
        using LabeledDecimalTextBox labeled = new() { LabelText = "Montant", MinimumValue = 0, ErrorContentBackColor = Color.Yellow };
        DecimalTextBox box = labeled.Controls.OfType<DecimalTextBox>().Single();
        ValidationErrorEventArgs? erreur = null;
        int changes = 0;
        labeled.ValidationError += (_, e) => erreur = e;
        labeled.ValueChanged += (_, _) => changes++;

        // Setting Value to 4 counts as one change; the rejected "-2" adds none and leaves 4 in
        // place.
        labeled.Value = 4;
        Inner(box).Text = "-2";

        Assert.Equal(4m, labeled.Value);
        Assert.Equal(1, changes);
        Assert.Equal("Le nombre saisi ne doit pas être inférieur à 0.", erreur?.Message);
        // ErrorContentBackColor replaces LightSalmon as the error background of the inner box.
        Assert.Equal(Color.Yellow, Inner(box).BackColor);

        labeled.ShowLabel = false;
        Assert.False(labeled.Controls.OfType<KryptonLabel>().Single().Visible);
    }

    [Fact]
    public void LabeledDecimalTextBoxTakesNewValuesAfterItsSourceRefusedOne()
    {
        using Form form = new();
        LabeledDecimalTextBox labeled = new();
        form.Controls.Add(labeled);
        form.Show();
        Source source = new() { Refuse = true };
        labeled.DataBindings.Add(nameof(LabeledDecimalTextBox.Value), source, nameof(Source.Montant), false, DataSourceUpdateMode.OnPropertyChanged);

        // The exception from the refusing source passes out of the Value setter; the test then
        // checks that a later assignment still reaches the source.
        Assert.Throws<InvalidOperationException>(() => labeled.Value = 3);
        source.Refuse = false;
        labeled.Value = 5;

        Assert.Equal((5m, 5m), (labeled.Value, source.Montant));
    }

    [Fact]
    public void LabeledTextBoxForwardsTextSettingsAndEvents()
    {
        using LabeledTextBox labeled = new() { LabelText = "Nom", MaxLength = 10, ReadOnly = true, Multiline = true };
        KryptonTextBox inner = labeled.Controls.OfType<KryptonTextBox>().Single();
        KryptonLabel label = labeled.Controls.OfType<KryptonLabel>().Single();
        int changes = 0;
        labeled.TextChanged += (_, _) => changes++;

        // Both the inner text change and the outer assignment raise the labeled box's TextChanged,
        // for 2 in all.
        inner.Text = "Dupont";
        labeled.Text = "Durand";

        Assert.Equal("Durand", inner.Text);
        Assert.Equal(2, changes);
        Assert.Equal("Nom", label.Text);
        Assert.True(inner.ReadOnly && inner.Multiline);
        Assert.Equal(10, inner.MaxLength);

        // Width 10 is too narrow, so the box widens to label width plus inner width; with the
        // label hidden, the inner width alone.
        labeled.Width = 10;
        Assert.Equal(label.Width + inner.Width, labeled.Width);

        labeled.ShowLabel = false;
        labeled.Width = 10;
        Assert.False(label.Visible);
        Assert.Equal(inner.Width, labeled.Width);
    }

    [Theory]
    [InlineData(typeof(DecimalTextBox), "MaxLength", 5)]
    [InlineData(typeof(LabeledDecimalTextBox), "MaximumDecimales", 3)]
    [InlineData(typeof(LabeledTextBox), "MaxLength", 12)]
    public void SmartTagListsGroupedPropertiesAndSetsTheControl(Type type, string property, int value)
    {
        using DesignSurface surface = new();
        IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
        surface.BeginLoad(typeof(Form));
        IComponent control = host.CreateComponent(type);
        DesignerActionList list = ((ComponentDesigner)host.GetDesigner(control)).ActionLists[0];
        DesignerActionItemCollection items = list.GetSortedActionItems();

        // Exactly two header categories are expected, and every property item must belong to one
        // of them.
        List<string> categories = items.OfType<DesignerActionHeaderItem>().Select(h => h.Category).ToList();
        Assert.Equal(2, categories.Count);
        Assert.All(items.OfType<DesignerActionPropertyItem>(), i => Assert.Contains(i.Category, categories));
        Assert.Contains(items.OfType<DesignerActionPropertyItem>(), i => i.MemberName == property);

        list.GetType().GetProperty(property).SetValue(list, value);

        Assert.Equal(value, TypeDescriptor.GetProperties(control)[property].GetValue(control));
    }

    private static KryptonTextBox Inner(DecimalTextBox box) => (KryptonTextBox)box.Controls[0];

    private sealed class Source
    {
        private decimal _montant;

        public bool Refuse { get; set; }

        public decimal Montant
        {
            get => _montant;
            // The throw expression runs before the assignment, so a refused value leaves _montant
            // unchanged.
            set => _montant = Refuse ? throw new InvalidOperationException() : value;
        }
    }
}
