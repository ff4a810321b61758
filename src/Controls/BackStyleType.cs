/*
 * Background style choices behind the labeled controls' BackStyleType designer property.
 */
namespace GallaTor.Winforms.KryptonToolkit.Controls;

public enum BackStyleType
{
    Form,
    Group
}
