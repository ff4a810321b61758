// Stand-in for the Krypton toolkit: a Krypton check box is a Windows Forms check box.
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonCheckBox : CheckBox
{
    public KryptonCheckBox() => Values = new LabelValues(this);

    public LabelValues Values { get; }
}
