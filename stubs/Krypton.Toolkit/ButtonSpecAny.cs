// Stand-in for the Krypton toolkit: a button placed at the right end of a Krypton text box.
using System;
using System.ComponentModel;

namespace Krypton.Toolkit;

public class ButtonSpecAny : Component
{
    public event EventHandler Click;

    public PaletteButtonStyle Style { get; set; }

    public LabelStyle ToolTipStyle { get; set; }

    public PaletteButtonSpecStyle Type { get; set; }

    public string UniqueName { get; set; } = string.Empty;

    internal void OnClick(EventArgs e) => Click?.Invoke(this, e);
}
