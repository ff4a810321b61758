// Stand-in for the Krypton toolkit: a Krypton button cell is a Windows Forms button cell.
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonDataGridViewButtonCell : DataGridViewButtonCell
{
}
