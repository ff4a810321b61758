// Stand-in for the Krypton toolkit: a heading of a context menu, shown as a bold label.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonContextMenuHeading(string text) : KryptonContextMenuItemBase
{
    public string Text { get; set; } = text;

    internal override IEnumerable<ToolStripItem> CreateToolStripItems()
    {
        ToolStripLabel label = new(Text);
        label.Font = new Font(label.Font, FontStyle.Bold);
        yield return label;
    }
}
