namespace GallaTor.Winforms.KryptonToolkit.Forms;

/// <summary>
///   An enumeration of possible minimum size behaviors for a form
/// </summary>
public enum MinimumSizeBehaviorEnum
{
    /// <summary>
    ///   The minimum size for the form won't be changed
    /// </summary>
    MinimumSizeUnchanged,

    /// <summary>
    ///   The form has no minimum size
    /// </summary>
    NoMinimumSize,

    /// <summary>
    ///   When the form load, set the minimum size to the existing size
    /// </summary>
    MinimimSizeOnLoad
}
