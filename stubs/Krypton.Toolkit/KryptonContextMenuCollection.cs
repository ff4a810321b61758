// Stand-in for the Krypton toolkit: the elements of a context menu, in their order.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonContextMenuCollection : Collection<KryptonContextMenuItemBase>
{
    internal IEnumerable<ToolStripItem> CreateToolStripItems() => this.SelectMany(element => element.CreateToolStripItems());
}
