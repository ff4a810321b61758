// Stand-in for the Krypton toolkit: a Krypton numeric up-down is a Windows Forms numeric up-down.
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonNumericUpDown : NumericUpDown
{
}
