/*
 * A user control that pairs an optional caption with a text box holding a folder path, and puts a
 * button inside the text box that opens a folder browser. The browser's SelectedPath and
 * RootFolder back InitialFolder and RootFolder, and Repertoire and RepertoireIsValid turn the
 * typed text into a directory object through a System.IO.Abstractions file system. FolderChanged
 * is raised only when the browser returns OK, while typing raises only the passed-through
 * TextChanged. MajControl docks or hides the caption from _showLabel, and OnResize keeps the
 * height equal to the text box and the width no smaller than its visible parts.
 */
using System;
using System.ComponentModel;
using System.IO.Abstractions;
using GallaTor.Winforms.KryptonToolkit.Controls.Design;
using Krypton.Toolkit;
using System.Windows.Forms;

namespace GallaTor.Winforms.KryptonToolkit.Controls;

[Designer(typeof(LabeledSelectFolderTextBoxDesigner))]
[DefaultEvent(nameof(FolderChanged))]
public sealed partial class LabeledSelectFolderTextBox : KryptonUserControl
{
    #region Attributes

    // ReSharper disable once InconsistentNaming
    private readonly FileSystem _fileSystem;
    private bool _showLabel;

    #endregion

    #region Constructors, Destructor, finalizers

    public LabeledSelectFolderTextBox()
    {
        InitializeComponent();
        _showLabel = true;
        Enabled = true;
        txtGeneric.StateCommon.Content.Padding = ContentPadding;
        Height = txtGeneric.Height;
        // This matches the Desktop default declared on RootFolder.
        dialOpenFolder.RootFolder = Environment.SpecialFolder.Desktop;
        MajControl();
        // The file system is created as the last constructor step. InitialFolder, Repertoire and
        // RepertoireIsValid all use it, so none of them may be read before construction finishes.
        _fileSystem = new FileSystem();
    }

    #endregion

    #region Public members

    /// <summary>
    /// This event is raised from the browser button only. It is not raised when NomRepertoire is
    /// set or the user types.
    /// </summary>
    public event EventHandler FolderChanged;

    [Obsolete("Utiliser TextEnabled à la place de Enabled.")]
    public new bool Enabled
    {
        get => base.Enabled;

        set => base.Enabled = value;
    }

    [Browsable(true)]
    [Category("Répertoire")]
    [Bindable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IDirectoryInfo InitialFolder
    {
        // If the browser's selected path exists, that path is returned. Otherwise, for example
        // when the path is empty, the folder of RootFolder is returned, which is Desktop by
        // default. The browser button overwrites SelectedPath with the text box content, so a
        // value set here lasts only until the next click.
        get => _fileSystem.Directory.Exists(dialOpenFolder.SelectedPath)
            ? _fileSystem.DirectoryInfo.New(dialOpenFolder.SelectedPath)
            : _fileSystem.DirectoryInfo.New(Environment.GetFolderPath(RootFolder));

        // A null value clears the selected path, and the getter then falls back to the RootFolder
        // folder.
        set => dialOpenFolder.SelectedPath = value == null ? string.Empty : value.FullName;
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
            MajControl();
            OnResize(EventArgs.Empty);
        }
    }

    [Browsable(true)]
    [Category("Répertoire")]
    [Bindable(true)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string NomRepertoire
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

    /// <summary>
    /// Repertoire is null for an empty or null path. Otherwise it is a new directory object built
    /// from the text as typed, whether or not that directory exists.
    /// </summary>
    [Browsable(true)]
    [Category("Répertoire")]
    [Bindable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IDirectoryInfo? Repertoire => string.IsNullOrEmpty(NomRepertoire) ? null : _fileSystem.DirectoryInfo.New(NomRepertoire);

    /// <summary>
    /// RepertoireIsValid is true only when the text is non-empty and names a directory that exists.
    /// </summary>
    [Browsable(true)]
    [Category("Répertoire")]
    [Bindable(false)]
    public bool RepertoireIsValid => Repertoire != null && Repertoire.Exists;

    [Browsable(true)]
    [Category("Répertoire")]
    [Bindable(true)]
    [DefaultValue(Environment.SpecialFolder.Desktop)]
    public Environment.SpecialFolder RootFolder
    {
        get => dialOpenFolder.RootFolder;

        set => dialOpenFolder.RootFolder = value;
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
    /// This method runs for the control's own resizes and, through TxtGeneric_Resize, for the text
    /// box's resizes. The size assignments run it again, but that pass finds the limits met and
    /// stops. With the caption shown at 39 and the text box at 138, the width is held at 177 or
    /// more. With the caption hidden, only the text box width counts.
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

    private void BtnChooseFolder_Click(object sender, EventArgs e)
    {
        // The browser opens on the current text. On Cancel nothing changes and no event fires. On
        // OK the text is set first, so TextChanged fires before FolderChanged, and FolderChanged
        // handlers already see the new NomRepertoire.
        dialOpenFolder.SelectedPath = txtGeneric.Text;
        var reponse = dialOpenFolder.ShowDialog();
        if (reponse != DialogResult.OK) return;
        txtGeneric.Text = dialOpenFolder.SelectedPath;
        OnFolderChanged(EventArgs.Empty);
    }


    /// <summary>
    /// Both branches make the text box fill the control. Hiding the caption also undocks it, so it
    /// leaves no gap on the left.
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
    /// The event is raised with this control as sender, not the button.
    /// </summary>
    private void OnFolderChanged(EventArgs e)
    {
        FolderChanged?.Invoke(this, e);
    }

    #region Pass-Through of the control's inner events

    /// <summary>
    /// Each handler raises the inner text box's event again on this control, passing the same
    /// argument object. A handler that sets Cancel in Validating or Handled in a key event
    /// therefore acts on the text box's own event.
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
