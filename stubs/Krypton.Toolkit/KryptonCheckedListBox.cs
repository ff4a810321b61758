// Stand-in for the Krypton toolkit: a Krypton checked list box is a Windows Forms checked list box.
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonCheckedListBox : CheckedListBox
{
}
