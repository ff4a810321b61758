// Stand-in for the Krypton toolkit: a context menu shown as a ContextMenuStrip built, at each
// showing, from its headings and items.
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonContextMenu : Component
{
    private ContextMenuStrip? _strip;

    public KryptonContextMenuCollection Items { get; } = [];

    /// <summary>Shows the menu at the mouse position.</summary>
    public void Show(Control caller) => Show(caller, Control.MousePosition);

    /// <summary>Shows the menu at a point given in screen coordinates.</summary>
    public void Show(Control caller, Point screenPt)
    {
        _strip?.Dispose();
        _strip = new ContextMenuStrip();
        _strip.Items.AddRange(Items.CreateToolStripItems().ToArray());
        _strip.Show(caller, caller.PointToClient(screenPt));
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing) _strip?.Dispose();
        base.Dispose(disposing);
    }
}
