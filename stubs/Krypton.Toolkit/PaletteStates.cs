// Stand-in for the Krypton toolkit: the palette settings that the library sets on its controls.
// Colours go to the control they belong to; layout-only settings are kept as values.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public enum PaletteRelativeAlign { Inherit, Near, Center, Far }

public enum PaletteImageStyle { Inherit, Stretch, CenterMiddle, TopLeft }

public enum PaletteTextTrim { Inherit, Hide, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

public enum PaletteImageEffect { Inherit, Normal, Disabled }

[Flags]
public enum PaletteDrawBorders
{
    Inherit = -1,
    None = 0,
    Top = 1,
    Bottom = 2,
    Left = 4,
    Right = 8,
    All = Top | Bottom | Left | Right,
}

/// <summary>Back colour of a control: Color1 is the control's BackColor.</summary>
public class PaletteBack(Control owner)
{
    public Color Color1
    {
        get => owner.BackColor;
        set => owner.BackColor = value;
    }
}

/// <summary>Border settings, kept as values.</summary>
public class PaletteBorder
{
    public PaletteDrawBorders DrawBorders { get; set; } = PaletteDrawBorders.Inherit;

    public float Rounding { get; set; }

    public PaletteImageStyle ImageStyle { get; set; }
}

/// <summary>Text layout settings, kept as values.</summary>
public class PaletteContentText
{
    public PaletteRelativeAlign TextH { get; set; }

    public PaletteRelativeAlign TextV { get; set; }

    public PaletteTextTrim Trim { get; set; }

    public PaletteImageStyle ImageStyle { get; set; }
}

/// <summary>Image layout settings, kept as values.</summary>
public class PaletteContentImage
{
    public PaletteRelativeAlign ImageH { get; set; }

    public PaletteImageEffect Effect { get; set; }
}

/// <summary>Content of a control: Color1 is the control's ForeColor, Padding its Padding.</summary>
public class PaletteContent(Control owner)
{
    public Color Color1
    {
        get => owner.ForeColor;
        set => owner.ForeColor = value;
    }

    public Padding Padding
    {
        get => owner.Padding;
        set => owner.Padding = value;
    }

    public PaletteContentText ShortText { get; } = new();

    public PaletteContentImage Image { get; } = new();

    public PaletteRelativeAlign TextH
    {
        get => ShortText.TextH;
        set => ShortText.TextH = value;
    }
}

/// <summary>Back, border and content of a control.</summary>
public class PaletteTriple(Control owner)
{
    public PaletteBack Back { get; } = new(owner);

    public PaletteBorder Border { get; } = new();

    public PaletteContent Content { get; } = new(owner);
}
