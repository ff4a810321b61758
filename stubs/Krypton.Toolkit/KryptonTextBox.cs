// Stand-in for the Krypton toolkit: a Krypton text box is a Windows Forms text box.
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonTextBox : TextBox
{
    public KryptonTextBox()
    {
        StateCommon = new PaletteTriple(this);
        ButtonSpecs = new ButtonSpecAnyCollection(this);
    }

    /// <summary>Back colour, text colour and padding of the text box.</summary>
    public PaletteTriple StateCommon { get; }

    /// <summary>Buttons shown at the right end of the text box.</summary>
    public ButtonSpecAnyCollection ButtonSpecs { get; }
}

/// <summary>Each button spec added shows as a button docked at the right of the text box; its click raises the spec's Click.</summary>
public class ButtonSpecAnyCollection(Control owner)
{
    public void AddRange(ButtonSpecAny[] specs)
    {
        foreach (ButtonSpecAny spec in specs)
        {
            Button button = new() { Dock = DockStyle.Right, Width = 22, Text = "...", TabStop = false, Cursor = Cursors.Default };
            button.Click += (_, e) => spec.OnClick(e);
            owner.Controls.Add(button);
        }
    }
}
