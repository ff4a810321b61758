// Stand-in for the Krypton toolkit: the palette style of a button.
namespace Krypton.Toolkit;

public enum PaletteButtonStyle
{
    Inherit,
}
