// Stand-in for the Krypton toolkit: the palette style of a button spec.
namespace Krypton.Toolkit;

public enum PaletteButtonSpecStyle
{
    Context,
}
