// Stand-in for the Krypton toolkit: a Krypton panel is a Windows Forms panel painted with a palette back style.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonPanel : Panel, ISupportInitialize
{
    /// <summary>Style of the back colour, read from the palette in force.</summary>
    public PaletteBackStyle PanelBackStyle { get; set; } = PaletteBackStyle.ControlClient;

    /// <summary>The back colour of <see cref="PanelBackStyle"/> in the palette in force.</summary>
    public override Color BackColor
    {
        get => KryptonManager.CurrentGlobalPalette.GetBackColor1(PanelBackStyle, PaletteState.Normal);
        set => base.BackColor = value;
    }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
}
