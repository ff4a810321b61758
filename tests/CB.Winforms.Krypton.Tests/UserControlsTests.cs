/*
 * Tests the Krypton user controls. MultiSelect buttons are enabled and raise their events only
 * when linked elements exist. BackStyleType set on KryptonUserControl or GroupBoxPanel reaches
 * their direct children and changes the painted or assigned back colour. A Krypton mode set on a
 * control applies to forms and the global palette. WriteToDataSource pushes bindings that are not
 * updated automatically. The colour helpers read the current global palette, so they follow the
 * active mode. PixelOf renders a control to a bitmap and samples the pixel at (5, 5).
 */
using GallaTor.Winforms.KryptonToolkit;
using GallaTor.Winforms.KryptonToolkit.Controls;
using GallaTor.Winforms.KryptonToolkit.Forms;
using Krypton.Toolkit;

namespace CB.Winforms.Krypton.Tests;

public class UserControlsTests
{
    [Fact]
    public void MultiSelectButtonsRaiseTheirEventsOnlyWithLinkedElements()
    {
        using Form form = new();
        using MultiSelect select = new();
        form.Controls.Add(select);
        form.Show();
        // The buttons are found by name, searching all nested child controls.
        Button all = (Button)select.Controls.Find("btnSelectAll", true).Single();
        Button none = (Button)select.Controls.Find("btnSelectNone", true).Single();
        List<string> raised = [];
        select.SelectAll += (_, _) => raised.Add("all");
        select.SelectNone += (_, _) => raised.Add("none");

        Assert.NotNull(all.Image);
        // With no linked elements, both buttons start disabled.
        Assert.False(all.Enabled || none.Enabled);
        select.LinkedElementsCount = 2;
        Assert.True(all.Enabled && none.Enabled);
        all.PerformClick();
        none.PerformClick();
        // The list shows that each click raised only its own event, in click order.
        Assert.Equal(["all", "none"], raised);
        select.LinkedElementsCount = 0;
        Assert.False(all.Enabled || none.Enabled);
    }

    [Fact]
    public void KryptonUserControlPassesBackStyleTypeToItsChildrenAndPaintsTheHeaderColour()
    {
        using KryptonUserControl control = new() { Size = new Size(40, 30) };
        using MultiSelect child = new() { Location = new Point(100, 100) };
        control.Controls.Add(child);
        int changes = 0;
        control.BackStyleTypeChanged += (_, _) => changes++;

        control.BackStyleType = BackStyleType.Group;

        Assert.Equal(BackStyleType.Group, child.BackStyleType);
        Assert.Equal(1, changes);
        // Group paints the HeaderForm back colour. Switching to Form paints the ControlClient
        // colour.
        Assert.Equal(HeaderColour.ToArgb(), PixelOf(control).ToArgb());
        control.BackStyleType = BackStyleType.Form;
        Assert.Equal(ClientColour.ToArgb(), PixelOf(control).ToArgb());

        // What a Paint handler draws shows over the background.
        control.Paint += (_, e) => e.Graphics.FillRectangle(Brushes.Lime, 0, 0, 10, 10);
        // The 10x10 fill covers the sampled pixel at (5, 5).
        Assert.Equal(Color.Lime.ToArgb(), PixelOf(control).ToArgb());
    }

    [Fact]
    public void GroupBoxPanelPassesBackStyleTypeToItsPanelChildrenAndStylesItsBack()
    {
        using GroupBoxPanel group = new();
        using MultiSelect child = new();
        // The child goes into Panel, which is where the group box passes the style on.
        group.Panel.Controls.Add(child);
        int changes = 0;
        group.BackStyleTypeChanged += (_, _) => changes++;

        group.BackStyleType = BackStyleType.Group;

        Assert.Equal(BackStyleType.Group, child.BackStyleType);
        Assert.Equal(1, changes);
        // For the group box, the style is checked through BackColor instead of by rendering.
        Assert.Equal(HeaderColour, group.BackColor);
        group.BackStyleType = BackStyleType.Form;
        Assert.Equal(ClientColour, group.BackColor);
    }

    [Fact]
    public void KryptonModeOnAControlIsTheModeOfFormsAndControls()
    {
        using KryptonUserControl control = new();
        using SimpleBaseForm form = new();
        try
        {
            control.KryptonMode = KryptonConfigurationMode.Office2010Blue;

            Assert.Equal(KryptonConfigurationMode.Office2010Blue, form.KryptonMode);
            Assert.Equal(ClientColour.ToArgb(), PixelOf(control).ToArgb());
            // Setting the mode on a control changes the mode read from a form and the global
            // palette mode.
            Assert.Equal(PaletteMode.Office2010Blue, KryptonManager.CurrentGlobalPalette.Mode);
        }
        finally
        {
            // The mode is reset so that later tests use the default palette.
            form.KryptonMode = KryptonConfigurationMode.KryptonDefaultMode;
        }
    }

    [Fact]
    public void WriteToDataSourceWritesTheBindings()
    {
        Source source = new() { Name = "avant" };
        using Form form = new();
        using BoundControl control = new();
        form.Controls.Add(control);
        form.Show();
        // DataSourceUpdateMode.Never keeps the text change away from the source until the bindings
        // are written explicitly.
        control.DataBindings.Add(nameof(Control.Text), source, nameof(Source.Name), false, DataSourceUpdateMode.Never);

        control.Text = "après";
        Assert.Equal("avant", source.Name);
        control.Write();

        Assert.Equal("après", source.Name);
    }

    /// <summary>
    /// Only direct children that are IBackStyleType and not yet at the value are set (and raise);
    /// setting the same value again raises nothing.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void BackStyleTypeReachesOnlyDirectChildrenNotAtTheValue(bool groupBox)
    {
        using Control control = groupBox ? new GroupBoxPanel() : new KryptonUserControl();
        // GroupBoxPanel children live in its Panel, while KryptonUserControl children are added to
        // the control itself.
        Control content = control is GroupBoxPanel group ? group.Panel : control;
        using MultiSelect direct = new();
        using MultiSelect already = new() { BackStyleType = BackStyleType.Group };
        using Panel plain = new();
        using MultiSelect nested = new();
        plain.Controls.Add(nested);
        // nested sits inside a plain Panel, so it is not a direct child and keeps its Form style.
        content.Controls.AddRange([direct, already, plain]);
        int alreadyChanges = 0;
        int changes = 0;
        already.BackStyleTypeChanged += (_, _) => alreadyChanges++;
        IBackStyleType styled = (IBackStyleType)control;
        styled.BackStyleTypeChanged += (_, _) => changes++;

        styled.BackStyleType = BackStyleType.Group;
        styled.BackStyleType = BackStyleType.Group;

        Assert.Equal(1, changes);
        Assert.Equal(0, alreadyChanges);
        Assert.Equal(BackStyleType.Group, direct.BackStyleType);
        Assert.Equal(BackStyleType.Form, nested.BackStyleType);
    }

    private static Color HeaderColour => KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.HeaderForm, PaletteState.Normal);

    private static Color ClientColour => KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

    private static Color PixelOf(Control control)
    {
        using Bitmap bitmap = new(control.Width, control.Height);
        control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
        // The pixel at (5, 5) assumes the control is at least 6x6 pixels.
        return bitmap.GetPixel(5, 5);
    }

    private sealed class Source
    {
        public string Name { get; set; } = string.Empty;
    }

    private sealed class BoundControl : KryptonUserControl
    {
        /// <summary>
        /// This exposes the protected WriteToDataSource to the binding test.
        /// </summary>
        public void Write() => WriteToDataSource();
    }
}
