// Stand-in for the Krypton toolkit: a Krypton group box is a Windows Forms group box painted with a palette
// back style, whose content goes in its inner panel.
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonGroupBox : GroupBox
{
    public KryptonGroupBox()
    {
        // The panel keeps no colour of its own: it shows the group's back colour.
        Panel = new Panel { Dock = DockStyle.Fill };
        Controls.Add(Panel);
    }

    /// <summary>The inner panel that holds the content of the group.</summary>
    public Panel Panel { get; }

    /// <summary>Style of the back colour, read from the palette in force.</summary>
    public PaletteBackStyle GroupBackStyle { get; set; } = PaletteBackStyle.ControlClient;

    /// <summary>The back colour of <see cref="GroupBackStyle"/> in the palette in force.</summary>
    public override Color BackColor
    {
        get => KryptonManager.CurrentGlobalPalette.GetBackColor1(GroupBackStyle, PaletteState.Normal);
        set => base.BackColor = value;
    }
}
