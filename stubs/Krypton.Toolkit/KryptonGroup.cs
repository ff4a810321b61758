// Stand-in for the Krypton toolkit: a group is a control whose children go in its Panel, filling it.
using System.ComponentModel;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonGroup : Control, ISupportInitialize
{
    public KryptonGroup()
    {
        Panel = new KryptonPanel { Dock = DockStyle.Fill };
        Controls.Add(Panel);
        StateCommon = new PaletteTriple(this);
    }

    public KryptonPanel Panel { get; }

    public PaletteTriple StateCommon { get; }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }

    /// <summary>The designer resumes the group without a layout: the panel is laid out once shown.</summary>
    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        PerformLayout();
    }
}
