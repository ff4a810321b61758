// Stand-in for the Krypton toolkit: a Krypton grid is a Windows Forms grid.
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonDataGridView : DataGridView
{
    /// <summary>Whether the grid hides its own outer border: without one, the grid draws no border.</summary>
    public bool HideOuterBorders
    {
        get => BorderStyle == BorderStyle.None;
        set => BorderStyle = value ? BorderStyle.None : BorderStyle.FixedSingle;
    }
}
