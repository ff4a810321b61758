// Stand-in for the Krypton toolkit: a Krypton combo box is a Windows Forms combo box.
using System.ComponentModel;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonComboBox : ComboBox, ISupportInitialize
{
    public KryptonComboBox() => StateCommon = new PaletteComboBoxStates(this);

    /// <summary>Drawn as active even without focus; kept as a value.</summary>
    public bool AlwaysActive { get; set; } = true;

    public PaletteComboBoxStates StateCommon { get; }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
}

/// <summary>Palette settings of a combo box: those of its edit part.</summary>
public class PaletteComboBoxStates(Control owner)
{
    public PaletteTriple ComboBox { get; } = new(owner);
}
