// Stand-in for the Krypton toolkit: a Krypton label is a Windows Forms label sized to its text.
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonLabel : Label
{
    public KryptonLabel()
    {
        AutoSize = true;
        Values = new LabelValues(this);
    }

    /// <summary>Text of the label: its Text.</summary>
    public LabelValues Values { get; }
}

/// <summary>Values shown by a label.</summary>
public class LabelValues(Control owner)
{
    public string Text
    {
        get => owner.Text;
        set => owner.Text = value;
    }
}
