// Stand-in for the Krypton toolkit: the values of a button go to the button's own Text and Image.
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class ButtonValues(ButtonBase owner) : LabelValues(owner)
{
    public Image? Image
    {
        get => owner.Image;
        set => owner.Image = value;
    }

    /// <summary>Colour of the drop-down arrow, kept as a value.</summary>
    public Color DropDownArrowColor { get; set; }
}
