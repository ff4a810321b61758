/*
 * Wraps a Krypton text box with an optional caption label to its left, as one user control. Its
 * text properties and methods pass straight through to the inner text box. The inner box's events
 * are raised again as the wrapper's own events. MajControl chooses the docking for the label-shown
 * and label-hidden cases. OnResize keeps the wrapper's height equal to the text box's height and
 * keeps its width from falling below what the visible parts need.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GallaTor.Winforms.KryptonToolkit.Controls.Design;

namespace GallaTor.Winforms.KryptonToolkit.Controls;

[DefaultEvent(nameof(TextChanged))]
[Designer(typeof(LabeledTextBoxDesigner))]
public sealed partial class LabeledTextBox : KryptonUserControl
{
    /// <summary>
    /// Backing field for ShowLabel. It is read by MajControl and OnResize.
    /// </summary>
    private bool _showLabel;

    public LabeledTextBox()
    {
        InitializeComponent();

        // Set before MajControl runs, so the first layout shows the label.
        _showLabel = true;
        Enabled = true;

        // Pour la gestion des paddings
        txtGeneric.StateCommon.Content.Padding = ContentPadding;

        // The wrapper takes the text box's height from the start. OnResize keeps the two heights
        // equal from then on.
        Height = txtGeneric.Height;

        MajControl();
    }

    [Category("Texte")]
    [Bindable(true)]
    [Browsable(true)]
    [DefaultValue(CharacterCasing.Normal)]
    public CharacterCasing CharacterCasing
    {
        get => txtGeneric.CharacterCasing;
        set => txtGeneric.CharacterCasing = value;
    }

    /// <summary>
    /// Hides the inherited Enabled so that callers get an obsolete warning, while the value still
    /// reaches the base control.
    /// </summary>
    [Obsolete("Utiliser TextEnabled à la place de Enabled.")]
    public new bool Enabled
    {
        get => base.Enabled;
        set => base.Enabled = value;
    }

    [Category("Apparence")]
    [Bindable(true)]
    [Browsable(true)]
    [DefaultValue("Label")]
    public string LabelText
    {
        get => lblTitre.Text;
        set
        {
            lblTitre.Text = value;
            // After MajControl, OnResize runs again so the width is rechecked against the label's
            // new width.
            MajControl();
            OnResize(EventArgs.Empty);
        }
    }

    [Category("Texte")]
    [Bindable(true)]
    [Browsable(true)]
    [DefaultValue(short.MaxValue)]
    public int MaxLength
    {
        get => txtGeneric.MaxLength;
        set => txtGeneric.MaxLength = value;
    }

    [Category("Texte")]
    [Bindable(true)]
    [Browsable(true)]
    [DefaultValue(false)]
    public bool Multiline
    {
        get => txtGeneric.Multiline;
        set => txtGeneric.Multiline = value;
    }

    [Category("Apparence")]
    [Bindable(true)]
    [Browsable(true)]
    [DefaultValue(false)]
    public bool ReadOnly
    {
        get => txtGeneric.ReadOnly;
        set => txtGeneric.ReadOnly = value;
    }

    [Category("Texte")]
    [Bindable(true)]
    [Browsable(true)]
    [DefaultValue(ScrollBars.None)]
    public ScrollBars ScrollBars {
        get => txtGeneric.ScrollBars;
        set => txtGeneric.ScrollBars = value;
    }

    [Category("Apparence")]
    [Bindable(true)]
    [Browsable(true)]
    [DefaultValue(true)]
    public bool ShowLabel
    {
        get => _showLabel;
        set
        {
            _showLabel = value;
            // Changing visibility alters the minimum width that OnResize enforces, so the resize
            // check is forced here.
            MajControl();
            OnResize(EventArgs.Empty);
        }
    }

    [Category("Texte")]
    [Bindable(true)]
    [Browsable(true)]
    [DefaultValue("")]
    public override string Text
    {
        get => txtGeneric.Text;
        set => txtGeneric.Text = value;
    }

    [Category("Texte")]
    [Bindable(true)]
    [Browsable(true)]
    [DefaultValue(HorizontalAlignment.Left)]
    public HorizontalAlignment TextAlign {
        get => txtGeneric.TextAlign;
        set => txtGeneric.TextAlign = value;
    }

    [Category("Apparence")]
    [Bindable(true)]
    [Browsable(true)]
    public Color TextBackColor {
        // Reads and writes the first back color of the inner box's common state.
        get => txtGeneric.StateCommon.Back.Color1;
        set {
            txtGeneric.StateCommon.Back.Color1 = value;
            MajControl();
        }
    }

    [Category("Apparence")]
    [Bindable(true)]
    [Browsable(true)]
    [DefaultValue(true)]
    public new bool TextEnabled
    {
        get => txtGeneric.Enabled;
        set
        {
            txtGeneric.Enabled = value;
            MajControl();
        }
    }

    /// <summary>
    /// The label is not a tab stop, so focus and selection calls go straight to the text box.
    /// </summary>
    public new void Focus()
    {
        txtGeneric.Focus();
    }

    public void Select(int startIndex, int length)
    {
        txtGeneric.Select(startIndex, length);
    }

    public new void Select()
    {
        txtGeneric.Select();
    }

    public new void SelectAll()
    {
        txtGeneric.SelectAll();
    }

    /// <summary>
    /// Height is fixed to the text box's height. Width is raised to at least the visible parts'
    /// combined width. With the label shown at 39 px and the text box at 118 px, a narrower wrapper
    /// is widened to 157.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);

        if (Height != txtGeneric.Height)
        {
            Height = txtGeneric.Height;
        }

        if (_showLabel)
        {
            if (Width < lblTitre.Width + txtGeneric.Width)
            {
                Width = lblTitre.Width + txtGeneric.Width;
            }
        }
        else
        {
            if (Width < txtGeneric.Width)
            {
                Width = txtGeneric.Width;
            }
        }
    }

    /// <summary>
    /// Both branches fill with the text box. When hidden, the label is undocked and made invisible,
    /// so it takes no space.
    /// </summary>
    private void MajControl()
    {
        if (_showLabel)
        {
            lblTitre.Dock = DockStyle.Left;
            lblTitre.Visible = true;
            txtGeneric.Dock = DockStyle.Fill;
        }
        else
        {
            lblTitre.Dock = DockStyle.None;
            lblTitre.Visible = false;
            txtGeneric.Dock = DockStyle.Fill;
        }
    }

    /// <summary>
    /// The forwarding handlers call the wrapper's On* methods. Subscribers to LabeledTextBox then
    /// receive events with this control as the sender.
    /// </summary>
    private void TxtGeneric_Enter(object sender, EventArgs e)
    {
        OnEnter(e);
    }

    private void TxtGeneric_GotFocus(object sender, EventArgs e)
    {
        OnGotFocus(e);
    }

    private void TxtGeneric_KeyDown(object sender, KeyEventArgs e)
    {
        OnKeyDown(e);
    }

    private void TxtGeneric_KeyPress(object sender, KeyPressEventArgs e)
    {
        OnKeyPress(e);
    }

    private void TxtGeneric_KeyUp(object sender, KeyEventArgs e)
    {
        OnKeyUp(e);
    }

    private void TxtGeneric_Leave(object sender, EventArgs e)
    {
        OnLeave(e);
    }

    private void TxtGeneric_LostFocus(object sender, EventArgs e)
    {
        OnLostFocus(e);
    }

    /// <summary>
    /// A height change in the inner box, for example from its font or Multiline, runs the wrapper's
    /// resize logic so the two heights stay equal.
    /// </summary>
    private void TxtGeneric_Resize(object sender, EventArgs e)
    {
        OnResize(e);
    }

    /// <summary>
    /// Makes TextChanged, the control's default event, fire for edits typed in the inner box.
    /// </summary>
    private void TxtGeneric_TextChanged(object sender, EventArgs e)
    {
        OnTextChanged(e);
    }

    private void TxtGeneric_Validated(object sender, EventArgs e)
    {
        OnValidated(e);
    }

    private void TxtGeneric_Validating(object sender, CancelEventArgs e)
    {
        OnValidating(e);
    }
}
