// Stand-in for the Krypton toolkit: an element of a context menu, which gives the strip items that show it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public abstract class KryptonContextMenuItemBase : Component
{
    internal abstract IEnumerable<ToolStripItem> CreateToolStripItems();
}
