// Stand-in for the Krypton toolkit: a Krypton button is a Windows Forms button; its values are its text and image.
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonButton : Button
{
    public KryptonButton()
    {
        Values = new ButtonValues(this);
        StateCommon = new PaletteTriple(this);
    }

    /// <summary>Text and image shown on the button.</summary>
    public ButtonValues Values { get; }

    /// <summary>Palette settings common to every state of the button.</summary>
    public PaletteTriple StateCommon { get; }
}
