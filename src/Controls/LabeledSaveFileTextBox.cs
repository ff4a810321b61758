/*
 * A user control that pairs an optional caption with a text box holding a file name, and puts a
 * button inside the text box that opens a save-file dialog. The text box holds the real input: the
 * file-name, read-only and text-enabled properties pass straight to it, and its focus, key, text
 * and validation events are raised again as the control's own. MajControl docks or hides the
 * caption from _showLabel, and OnResize keeps the control as tall as the text box and at least as
 * wide as its visible parts.
 */
using System;
using System.ComponentModel;
using GallaTor.Winforms.KryptonToolkit.Controls.Design;
using Krypton.Toolkit;
using System.Windows.Forms;

namespace GallaTor.Winforms.KryptonToolkit.Controls;

[Designer(typeof(LabeledSaveFileTextBoxDesigner))]
[DefaultEvent(nameof(TextChanged))]
public sealed partial class LabeledSaveFileTextBox : KryptonUserControl
{
    #region Attributes

    // ReSharper disable once InconsistentNaming
    private bool _showLabel;

    #endregion

    #region Constructors, Destructor, finalizers

    public LabeledSaveFileTextBox()
    {
        InitializeComponent();
        // _showLabel must be set before MajControl runs at the end of the constructor, because
        // MajControl lays out the caption from it.
        _showLabel = true;
        Enabled = true;
        txtGeneric.StateCommon.Content.Padding = ContentPadding;
        Height = txtGeneric.Height;
        MajControl();
    }

    #endregion

    #region Public members

    /// <summary>
    /// This property only hides the base property and passes through to it, so it enables or
    /// disables the whole control, caption included. TextEnabled changes the text box alone.
    /// </summary>
    [Obsolete("Utiliser TextEnabled à la place de Enabled.")]
    public new bool Enabled
    {
        get => base.Enabled;

        set => base.Enabled = value;
    }

    /// <summary>
    /// Filter and InitialDirectory are stored on the dialog, so they take effect the next time the
    /// button opens it.
    /// </summary>
    [Browsable(true)]
    [Category("Fichier")]
    [Bindable(true)]
    [DefaultValue("")]
    public string Filter
    {
        get => dialSaveFile.Filter;

        set => dialSaveFile.Filter = value;
    }

    [Browsable(true)]
    [Category("Fichier")]
    [Bindable(true)]
    [DefaultValue("")]
    public string InitialDirectory
    {
        get => dialSaveFile.InitialDirectory;

        set => dialSaveFile.InitialDirectory = value;
    }

    [Browsable(true)]
    [Category("Apparence")]
    [DefaultValue("Label")]
    [Bindable(true)]
    public string LabelText
    {
        get => lblTitre.Text;

        set
        {
            lblTitre.Text = value;
            // OnResize is called after the text changes so the minimum-width check uses the
            // caption's current width.
            MajControl();
            OnResize(EventArgs.Empty);
        }
    }

    [Browsable(true)]
    [Category("Fichier")]
    [Bindable(true)]
    [DefaultValue("")]
    public string NomFichier
    {
        get => txtGeneric.Text;

        set => txtGeneric.Text = value;
    }

    [Browsable(true)]
    [Category("Apparence")]
    [DefaultValue(false)]
    [Bindable(true)]
    public bool ReadOnly
    {
        get => txtGeneric.ReadOnly;

        set => txtGeneric.ReadOnly = value;
    }

    [Browsable(true)]
    [Category("Apparence")]
    [DefaultValue(true)]
    [Bindable(true)]
    public bool ShowLabel
    {
        get => _showLabel;

        set
        {
            _showLabel = value;
            MajControl();
            OnResize(EventArgs.Empty);
        }
    }


    [Browsable(true)]
    [Category("Apparence")]
    [DefaultValue(true)]
    [Bindable(true)]
    public bool TextEnabled
    {
        get => txtGeneric.Enabled;

        set
        {
            txtGeneric.Enabled = value;
            MajControl();
        }
    }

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

    public void SelectAll()
    {
        txtGeneric.SelectAll();
    }
    #endregion

    #region Protected members

    /// <summary>
    /// This method runs for resizes of the control and, through TxtGeneric_Resize, for resizes of
    /// the inner text box. Setting Height or Width here runs it again, but the second pass finds
    /// the limits already met and stops. With the caption shown at its designer size, 39 + 138
    /// gives a minimum width of 177. Width only grows here and never shrinks.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);

        // manually sync height
        if (Height != txtGeneric.Height)
            Height = txtGeneric.Height;

        // autosize only if needed, to avoid resize recursion
        if (!_showLabel)
        {
            if (Width < txtGeneric.Width)
                Width = txtGeneric.Width;
        }
        else if (Width < lblTitre.Width + txtGeneric.Width)
            Width = lblTitre.Width + txtGeneric.Width;
    }

    #endregion

    #region Private members

    private void BtnChooseFile_Click(object sender, EventArgs e)
    {
        // The dialog is seeded with the current text so it opens on that name. On Cancel the text
        // box is left as it was. On OK the new name raises TextChanged through the pass-through
        // handler.
        dialSaveFile.FileName = txtGeneric.Text;
        var reponse = dialSaveFile.ShowDialog();
        if (reponse == DialogResult.OK) txtGeneric.Text = dialSaveFile.FileName;
    }

    /// <summary>
    /// Both branches make the text box fill the control. Hiding the caption also undocks it, so it
    /// takes no space on the left.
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


    #region Pass-Through of the control's inner events

    /// <summary>
    /// Each handler raises the inner text box's event again on this control, passing the same
    /// argument object. A handler that sets Cancel or Handled therefore changes the text box's own
    /// event arguments.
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

    private void TxtGeneric_Resize(object sender, EventArgs e)
    {
        OnResize(e);
    }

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

    #endregion

    #endregion
}
