// Stand-in for the Krypton toolkit: an item of a context menu; bound to a command, a click runs
// the command's Execute and the item is enabled as the command is.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonContextMenuItem(string text) : KryptonContextMenuItemBase
{
    public string Text { get; set; } = text;

    public KryptonCommand? KryptonCommand { get; set; }

    internal override IEnumerable<ToolStripItem> CreateToolStripItems()
    {
        ToolStripMenuItem item = new(Text) { Enabled = KryptonCommand?.Enabled ?? true };
        item.Click += (_, _) => KryptonCommand?.PerformExecute();
        yield return item;
    }
}
