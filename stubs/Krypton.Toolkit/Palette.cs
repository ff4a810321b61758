// Stand-in for the Krypton toolkit: the global palette, its modes and the styles that are read from it.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public enum PaletteMode
{
    Global,
    ProfessionalSystem,
    ProfessionalOffice2003,
    Office2007Blue,
    Office2007Silver,
    Office2007Black,
    Office2010Blue,
    Office2010Silver,
    Office2010Black,
    SparkleBlue,
    SparkleOrange,
    SparklePurple,
    Microsoft365Blue,
    Microsoft365Silver,
    Microsoft365Black,
    Microsoft365White,
}

public enum PaletteBackStyle
{
    ControlClient,
    HeaderForm,
    PanelRibbonForm,
    GridBackgroundLowProfile,
}

public enum PaletteState
{
    Normal,
    Disabled,
}

/// <summary>Colours of one palette: the client area and the header of each mode.</summary>
public class KryptonPalette
{
    private static readonly Dictionary<PaletteMode, (Color Client, Color Header)> Colors = new()
    {
        [PaletteMode.Global] = (SystemColors.Control, SystemColors.ActiveCaption),
        [PaletteMode.ProfessionalSystem] = (SystemColors.Control, SystemColors.ActiveCaption),
        [PaletteMode.ProfessionalOffice2003] = (Color.FromArgb(246, 246, 246), Color.FromArgb(89, 135, 214)),
        [PaletteMode.Office2007Blue] = (Color.FromArgb(187, 206, 230), Color.FromArgb(101, 147, 207)),
        [PaletteMode.Office2007Silver] = (Color.FromArgb(208, 212, 221), Color.FromArgb(153, 158, 170)),
        [PaletteMode.Office2007Black] = (Color.FromArgb(83, 83, 83), Color.FromArgb(50, 50, 50)),
        [PaletteMode.Office2010Blue] = (Color.FromArgb(207, 221, 238), Color.FromArgb(136, 165, 205)),
        [PaletteMode.Office2010Silver] = (Color.FromArgb(233, 236, 240), Color.FromArgb(170, 175, 185)),
        [PaletteMode.Office2010Black] = (Color.FromArgb(113, 113, 113), Color.FromArgb(70, 70, 70)),
        [PaletteMode.SparkleBlue] = (Color.FromArgb(55, 70, 98), Color.FromArgb(32, 45, 70)),
        [PaletteMode.SparkleOrange] = (Color.FromArgb(60, 60, 60), Color.FromArgb(240, 120, 10)),
        [PaletteMode.SparklePurple] = (Color.FromArgb(60, 60, 60), Color.FromArgb(130, 60, 170)),
        [PaletteMode.Microsoft365Blue] = (Color.FromArgb(214, 226, 242), Color.FromArgb(43, 87, 154)),
        [PaletteMode.Microsoft365Silver] = (Color.FromArgb(236, 236, 236), Color.FromArgb(160, 160, 160)),
        [PaletteMode.Microsoft365Black] = (Color.FromArgb(54, 54, 54), Color.FromArgb(30, 30, 30)),
        [PaletteMode.Microsoft365White] = (Color.White, Color.FromArgb(225, 225, 225)),
    };

    internal KryptonPalette(PaletteMode mode) => Mode = mode;

    public PaletteMode Mode { get; }

    public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
    {
        (Color client, Color header) = Colors[Mode];
        // In this stub every style but HeaderForm gives the mode's client colour, so
        // PanelRibbonForm and GridBackgroundLowProfile look like ControlClient; Krypton takes each
        // style from its own palette entry.
        Color color = style == PaletteBackStyle.HeaderForm ? header : client;
        return state == PaletteState.Disabled ? ControlPaint.LightLight(color) : color;
    }
}

/// <summary>Holds the palette in force for every Krypton control.</summary>
public static class KryptonManager
{
    private static KryptonPalette _palette = new(PaletteMode.Global);

    public static PaletteMode GlobalPaletteMode
    {
        get => _palette.Mode;
        set => _palette = new KryptonPalette(value);
    }

    public static KryptonPalette CurrentGlobalPalette => _palette;
}
