// Stand-in for the Krypton toolkit: a group of items of a context menu.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonContextMenuItems : KryptonContextMenuItemBase
{
    public KryptonContextMenuCollection Items { get; } = [];

    internal override IEnumerable<ToolStripItem> CreateToolStripItems() => Items.CreateToolStripItems();
}
