// Stand-in for the Krypton toolkit: a Krypton combo box is a Windows Forms combo box.
using System.ComponentModel;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonComboBox : ComboBox, ISupportInitialize
{
    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
}
