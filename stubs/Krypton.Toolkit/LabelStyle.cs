// Stand-in for the Krypton toolkit: the styles of a label or of a tooltip.
namespace Krypton.Toolkit;

public enum LabelStyle
{
    NormalControl,
    BoldControl,
    ToolTip,
    SuperTip,
}
