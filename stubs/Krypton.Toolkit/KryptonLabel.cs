// Stand-in for the Krypton toolkit: a Krypton label is a Windows Forms label sized to its text.
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonLabel : Label
{
    private LabelStyle _labelStyle;

    public KryptonLabel()
    {
        AutoSize = true;
        Text = "Label";
        Values = new LabelValues(this);
        StateCommon = new PaletteContent(this);
    }

    /// <summary>Text of the label: its Text.</summary>
    public LabelValues Values { get; }

    /// <summary>Padding and text layout of the label.</summary>
    public PaletteContent StateCommon { get; }

    /// <summary>BoldControl draws the text in bold.</summary>
    public LabelStyle LabelStyle
    {
        get => _labelStyle;
        set
        {
            _labelStyle = value;
            Font = new Font(Font, value == LabelStyle.BoldControl ? FontStyle.Bold : FontStyle.Regular);
        }
    }

    /// <summary>Docked to a side, the label fills that side's height, which Mono's layout takes from here.</summary>
    public override Size GetPreferredSize(Size proposedSize)
    {
        Size size = base.GetPreferredSize(proposedSize);
        return Dock is DockStyle.Left or DockStyle.Right && Parent != null ? new Size(size.Width, Parent.DisplayRectangle.Height) : size;
    }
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
