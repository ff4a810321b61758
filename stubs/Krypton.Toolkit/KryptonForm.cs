// Stand-in for the Krypton toolkit: a Krypton form is a Windows Forms form.
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonForm : Form
{
}
