// Stand-in for the Krypton toolkit: a Krypton button column is a Windows Forms button column.
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonDataGridViewButtonColumn : DataGridViewButtonColumn
{
}
