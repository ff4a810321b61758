// Stand-in for the Krypton toolkit: a group is a control whose children go in its Panel, filling it.
using System;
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

    /// <summary>The panel takes the group's size at once, even while the designer holds the layout, so that anchored children keep their designed places.</summary>
    protected override void OnSizeChanged(EventArgs e)
    {
        Panel.Size = ClientSize;
        base.OnSizeChanged(e);
    }
}
