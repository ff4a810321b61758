// Stand-in for the Krypton toolkit: a border edge is a thin line drawn in the header colour of the palette in force.
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonBorderEdge : Control
{
    private Orientation _orientation = Orientation.Horizontal;

    /// <summary>Direction of the line: horizontal along the width, vertical along the height.</summary>
    public Orientation Orientation
    {
        get => _orientation;
        set
        {
            _orientation = value;
            Invalidate();
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        using SolidBrush brush = new(KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.HeaderForm, Enabled ? PaletteState.Normal : PaletteState.Disabled));
        Rectangle line = Orientation == Orientation.Horizontal
            ? new Rectangle(0, 0, Width, 1)
            : new Rectangle(0, 0, 1, Height);
        e.Graphics.FillRectangle(brush, line);
    }
}
