/*
 * Declares a three-value enum naming minimum-size behaviors; it holds no logic itself.
 */
using System.Windows.Forms;

namespace GallaTor.Winforms.KryptonToolkit.Forms
{
    public enum MinimumSizeBehavior
    {
        MinimumSizeUnchanged,
        NoMinimumSize,
        MinimimSizeOnLoad,
    }
}
