/*
 * Tests SimpleBaseForm through TestForm, a subclass that exposes protected members and counts
 * calls to its overrides. The tests cover placement for each InitialFormPosition, including
 * centring on an owner, inside an MDI container's client area, and offsets clamped to at least 1.
 * They also cover blocked showing, minimum-size behaviour with FormLoaded, FormMoved, nested
 * painting suspension, the shared Krypton mode, CreateColumn, Services and single disposal. Dialog
 * tests record the position in a Shown handler and close the form there, so that ShowDialog
 * returns. Tests that change the global Krypton mode restore it in a finally block.
 */
using GallaTor.Hosting;
using GallaTor.Winforms.Core;
using GallaTor.Winforms.KryptonToolkit;
using GallaTor.Winforms.KryptonToolkit.Forms;
using Krypton.Toolkit;

namespace CB.Winforms.Krypton.Tests;

public class SimpleBaseFormTests
{
    private sealed class TestForm : SimpleBaseForm
    {
        /// <summary>
        /// The allowed flag feeds InternalShowFormAllowed. The blocked-showing test passes false.
        /// </summary>
        public TestForm(bool allowed = true) : base() => InternalShowFormAllowed = allowed;

        /// <summary>
        /// A null provider lets the Services test check that access throws.
        /// </summary>
        public TestForm(IServiceProvider? provider) : base(provider)
        {
        }

        public int AdditionnalDisposeCount { get; private set; }

        public int OnFormMovedCount { get; private set; }

        public IServiceProvider ServicesOf() => Services;

        public void Suspend() => SuspendRefresh();

        public void Resume() => ResumeRefresh();

        /// <summary>
        /// The test that calls this checks the resulting column's DataPropertyName, format,
        /// alignment, read-only flag and bold font.
        /// </summary>
        public static void AddColumn(DataGridView grid, bool bold) =>
            CreateColumn(grid, "Montant", "Montant", 80, false, true, "N2", DataGridViewContentAlignment.MiddleRight, bold);

        /// <summary>
        /// Counting the calls lets the disposal test prove that a second Dispose does not run this
        /// again.
        /// </summary>
        protected override void AdditionnalDispose(bool disposing) => AdditionnalDisposeCount++;

        protected override void OnFormMoved(EventArgs e)
        {
            OnFormMovedCount++;
            // Calling the base keeps the FormMoved event raised, and the move test counts both.
            base.OnFormMoved(e);
        }
    }

    private static Form ShownOwner(bool mdi = false)
    {
        // The owner sits at (100, 100) with size 800x600. It is shown so that DesktopBounds
        // reflect a real window.
        Form owner = new() { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100), Size = new Size(800, 600), IsMdiContainer = mdi };
        owner.Show();
        return owner;
    }

    [Fact]
    public void ShowDialogCenterScreenPlacesTheDialog()
    {
        using TestForm form = new() { Size = new Size(300, 200) };
        Point shownAt = Point.Empty;
        // Closing the form inside Shown ends the modal loop, so ShowDialog returns right after the
        // position is recorded.
        form.Shown += (_, _) => { shownAt = form.DesktopLocation; form.Close(); };

        form.ShowDialog(InitialFormPosition.CenterScreen);

        Rectangle area = SystemInformation.WorkingArea;
        // For example, a 1920x1040 working area gives (810, 420) for the 300x200 form.
        Assert.Equal(new Point((area.Width - 300) / 2, (area.Height - 200) / 2), shownAt);
    }

    [Fact]
    public void ShowDialogCenterToParentCentresOnTheOwner()
    {
        using Form owner = ShownOwner();
        using TestForm form = new() { Size = new Size(400, 300), Owner = owner };
        Point shownAt = Point.Empty;
        form.Shown += (_, _) => { shownAt = form.DesktopLocation; form.Close(); };

        form.ShowDialog(InitialFormPosition.CenterToParent);

        // The offsets 200 and 150 are (800 - 400) / 2 and (600 - 300) / 2.
        Assert.Equal(new Point(owner.DesktopBounds.Left + 200, owner.DesktopBounds.Top + 150), shownAt);
    }

    [Theory]
    [InlineData(300, 200)]
    [InlineData(1000, 900)]
    public void ShowCenterToParentCentresOnTheOwnerWithOffsetsOfAtLeastOne(int width, int height)
    {
        using Form owner = ShownOwner();
        using TestForm form = new() { Size = new Size(width, height) };

        form.Show(InitialFormPosition.CenterToParent, owner);

        Rectangle bounds = owner.DesktopBounds;
        // 300x200 gives (100 + 250, 100 + 200) = (350, 300). 1000x900 gives 100 - 100 = 0 and 100
        // - 150 = -50, both raised to 1, so (1, 1).
        Point expected = new(Math.Max(1, bounds.Left + ((800 - width) / 2)), Math.Max(1, bounds.Top + ((600 - height) / 2)));
        Assert.Equal(expected, form.DesktopLocation);
    }

    [Fact]
    public void ShowAutomaticLeavesTheLocation()
    {
        using Form owner = ShownOwner();
        using TestForm form = new() { StartPosition = FormStartPosition.Manual, Location = new Point(77, 88) };

        form.Show(InitialFormPosition.Automatic, owner);

        // With Automatic, the manual location (77, 88) set before showing is kept.
        Assert.Equal(new Point(77, 88), form.Location);
    }

    [Fact]
    public void AnMdiContainerOwnerBecomesTheMdiParentAndTheFormIsCentredInItsClientArea()
    {
        using Form owner = ShownOwner(mdi: true);
        // The status strip is added so the expected vertical centring can subtract its height.
        owner.Controls.Add(new StatusStrip());
        using TestForm form = new() { Size = new Size(300, 200) };

        form.Show(InitialFormPosition.CenterToParent, owner);

        Assert.Same(owner, form.MdiParent);
        int statusHeight = owner.Controls.OfType<StatusStrip>().Single().Height;
        // The division is done in double and Convert.ToInt32 rounds half to even. For example, a
        // client height of 561 with a 22-pixel strip gives 169.5, which becomes 170.
        int expectedTop = Convert.ToInt32((owner.ClientRectangle.Height - statusHeight - 200) / 2d);
        // The horizontal offset uses integer division, and only the top is clamped to at least 1.
        Assert.Equal(new Point((owner.ClientRectangle.Width - 300) / 2, Math.Max(1, expectedTop)), form.Location);
    }

    [Fact]
    public void ADialogOverAnMdiContainerIsCentredOnItAsOnAnyOwner()
    {
        using Form owner = ShownOwner(mdi: true);
        using TestForm form = new() { Size = new Size(400, 300) };
        (Point, bool)? shown = null;
        // IsMdiChild is recorded to show that a dialog over an MDI container is not made its MDI
        // child.
        form.Shown += (_, _) => { shown = (form.DesktopLocation, form.IsMdiChild); form.Close(); };

        form.ShowDialog(InitialFormPosition.CenterToParent, owner);

        Assert.Equal((new Point(owner.DesktopBounds.Left + 200, owner.DesktopBounds.Top + 150), false), shown);
    }

    [Fact]
    public void WithShowingDisallowedNothingIsShownAndANullOwnerThrows()
    {
        using TestForm form = new(allowed: false);

        // With showing blocked, Show leaves the form hidden, and ShowDialog returns
        // DialogResult.None.
        form.Show(InitialFormPosition.CenterScreen);
        Assert.False(form.Visible);
        Assert.Equal(DialogResult.None, form.ShowDialog(InitialFormPosition.CenterScreen));
        Assert.False(form.ShowFormAllowed);
        // A null owner throws ArgumentNullException even when showing is blocked. The allowed form
        // below throws the same way from Show.
        Assert.Throws<ArgumentNullException>(() => form.ShowDialog(InitialFormPosition.CenterScreen, null));

        using TestForm allowed = new();
        Assert.Throws<ArgumentNullException>(() => allowed.Show(InitialFormPosition.CenterScreen, null));
    }

    [Theory]
    [InlineData(MinimumSizeBehaviorEnum.MinimimSizeOnLoad, 320, 240)]
    [InlineData(MinimumSizeBehaviorEnum.NoMinimumSize, 0, 0)]
    [InlineData(MinimumSizeBehaviorEnum.MinimumSizeUnchanged, 50, 60)]
    public void TheMinimumSizeFollowsItsBehaviourOnLoadAndFormLoadedIsRaised(MinimumSizeBehaviorEnum behavior, int width, int height)
    {
        using TestForm form = new() { Size = new Size(320, 240), MinimumSize = new Size(50, 60), MinimumSizeBehavior = behavior };
        int loaded = 0;
        form.FormLoaded += (_, _) => loaded++;

        form.Show(InitialFormPosition.CenterScreen);

        // MinimimSizeOnLoad takes the 320x240 size at load. NoMinimumSize clears the minimum to
        // 0x0. MinimumSizeUnchanged keeps the 50x60 set before.
        Assert.Equal(new Size(width, height), form.MinimumSize);
        Assert.True(form.Loaded);
        Assert.Equal(1, loaded);
    }

    [Fact]
    public void FormMovedIsRaisedThroughOnFormMovedOnEachBoundsChange()
    {
        using TestForm form = new();
        int moved = 0;
        form.FormMoved += (_, _) => moved++;
        // The override count is taken as a baseline because construction may already have moved or
        // sized the form.
        int overridden = form.OnFormMovedCount;

        form.Location = new Point(10, 10);
        form.Size = new Size(400, 300);

        // Each of the two bounds changes raises the event once and calls the override once.
        Assert.Equal((2, 2), (moved, form.OnFormMovedCount - overridden));
    }

    [Fact]
    public void SuspendAndResumeRefreshNest()
    {
        using TestForm form = new();
        form.Show(InitialFormPosition.CenterScreen);

        // Two suspends need two resumes before painting is no longer suspended.
        form.Suspend();
        form.Suspend();
        form.Resume();
        Assert.True(form.PaintingSuspend);
        form.Resume();
        Assert.False(form.PaintingSuspend);
        // This extra resume leaves nothing pending, and the following single suspend suspends
        // painting again. The final resume restores the form.
        form.Resume();
        form.Suspend();
        Assert.True(form.PaintingSuspend);
        form.Resume();
    }

    [Fact]
    public void KryptonModeIsSharedAndTheFormPaintsItsPaletteClientColour()
    {
        using TestForm form = new() { Size = new Size(200, 150) };
        using TestForm other = new();
        try
        {
            form.KryptonMode = KryptonConfigurationMode.Office2007Black;
            // The mode set on one form is read back from another, so the setting is shared rather
            // than per form.
            Assert.Equal(KryptonConfigurationMode.Office2007Black, other.KryptonMode);

            using Bitmap bitmap = new(form.Width, form.Height);
            form.DrawToBitmap(bitmap, new Rectangle(Point.Empty, form.Size));
            // The expected background is the ControlClient colour of the current global palette,
            // sampled at the form's centre.
            Color expected = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            Assert.Equal(expected.ToArgb(), bitmap.GetPixel(form.Width / 2, form.Height / 2).ToArgb());

            // What a Paint handler draws shows over the background.
            form.Paint += (_, e) => e.Graphics.FillRectangle(Brushes.Lime, e.ClipRectangle);
            form.DrawToBitmap(bitmap, new Rectangle(Point.Empty, form.Size));
            Assert.Equal(Color.Lime.ToArgb(), bitmap.GetPixel(form.Width / 2, form.Height / 2).ToArgb());
        }
        finally
        {
            // The global mode is reset so that later tests start from the default palette.
            KryptonConfigurationManager.Mode = KryptonConfigurationMode.KryptonDefaultMode;
        }
    }

    [Fact]
    public void CreateColumnAddsTheDescribedTextColumn()
    {
        using TestForm form = new();
        System.Windows.Forms.DataGridView grid = new();
        form.Controls.Add(grid);

        TestForm.AddColumn(grid, bold: true);

        DataGridViewColumn column = Assert.IsType<DataGridViewTextBoxColumn>(Assert.Single(grid.Columns.Cast<DataGridViewColumn>()));
        Assert.Equal(("Montant", "N2", DataGridViewContentAlignment.MiddleRight, true), (column.DataPropertyName, column.DefaultCellStyle.Format, column.DefaultCellStyle.Alignment, column.ReadOnly));
        Assert.True(column.DefaultCellStyle.Font.Bold);
    }

    [Fact]
    public void ServicesGivesTheProviderOrThrowsNamingTheFormAndDisposeRunsOnce()
    {
        // ServiceContainer serves as a simple IServiceProvider whose identity can be checked.
        IServiceProvider provider = new System.ComponentModel.Design.ServiceContainer();
        using TestForm withProvider = new(provider);
        Assert.Same(provider, withProvider.ServicesOf());

        // No using here, so that Dispose can be called twice explicitly below.
        TestForm without = new((IServiceProvider?)null);
        DIMissingInitialisationException error = Assert.Throws<DIMissingInitialisationException>(() => without.ServicesOf());
        // The error message names the form's full type name.
        Assert.Contains(typeof(TestForm).FullName!, error.Message);

        without.Dispose();
        without.Dispose();
        Assert.Equal(1, without.AdditionnalDisposeCount);
    }
}
