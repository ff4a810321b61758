// Stand-in for the Krypton toolkit: a Krypton text box is a Windows Forms text box.
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonTextBox : TextBox
{
    public KryptonTextBox() => StateCommon = new PaletteTriple(this);

    /// <summary>Back colour, text colour and padding of the text box.</summary>
    public PaletteTriple StateCommon { get; }
}
