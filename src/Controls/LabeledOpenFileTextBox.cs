/*
 * A Krypton user control made of a label and a text box that holds a file path, with a button on
 * the box that opens a file dialog. The path exists only as the box's Text. Fichier builds a
 * file-info object from that text through a FileSystem abstraction each time it is read, and
 * FichierIsValid checks that the file exists. Picking a file in the dialog writes the path and
 * raises FileChanged, while typing or setting NomFichier raises only the forwarded TextChanged.
 * Layout and event forwarding follow the same label-and-box pattern: MajControl docks the parts,
 * and OnResize keeps the height and minimum width.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Abstractions;
using System.Windows.Forms;
using GallaTor.Winforms.KryptonToolkit.Controls.Design;
using Krypton.Toolkit;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    [Designer(typeof(LabeledOpenFileTextBoxDesigner))]
    [DefaultEvent("FileChanged")]
    public sealed partial class LabeledOpenFileTextBox : KryptonUserControl
    {
        // Inner fields

        private readonly FileSystem _fileSystem;
        /// <summary>
        /// Tells MajControl and OnResize whether the label is part of the layout.
        /// </summary>
        private bool _showLabel;

        // Constructor

        public LabeledOpenFileTextBox()
        {
            InitializeComponent();
            _showLabel = true;
            base.Enabled = true;
            txtGeneric.StateCommon.Content.Padding = ContentPadding;
            // The height matches the inner box from the start, before any Resize runs.
            base.Height = txtGeneric.Height;
            this.MajControl();
            // Réalisation de ma gestion des fichiers
            _fileSystem = new FileSystem();
        }

        // Event

        public event EventHandler FileChanged;

        // Properties

        [Obsolete("Utiliser TextEnabled à la place de Enabled.")]
        new public bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        [Browsable(true)]
        [Category("Fichier")]
        [Bindable(false)]
        public IFileInfo Fichier
        {
            get
            {
                // A null or empty path gives null instead of a file object. Each read builds a new
                // object, so Exists is checked again each time.
                if (!string.IsNullOrEmpty(NomFichier))
                {
                    return _fileSystem.FileInfo.New(NomFichier);
                }
                return null;
            }
        }

        /// <summary>
        /// An empty path returns false without touching the file system, because of the
        /// short-circuit. Otherwise the result is true only if the file exists when it is checked.
        /// </summary>
        [Browsable(true)]
        [Category("Fichier")]
        [Bindable(false)]
        public bool FichierIsValid =>
            Fichier != null && Fichier.Exists;

        [Browsable(true)]
        [Category("Fichier")]
        [Bindable(true)]
        [DefaultValue("")]
        public string Filter
        {
            get
            {
                return dialOpenFile.Filter;
            }
            set
            {
                dialOpenFile.Filter = value;
            }
        }

        [Browsable(true)]
        [Category("Fichier")]
        [Bindable(true)]
        [DefaultValue("")]
        public string InitialDirectory
        {
            get
            {
                return dialOpenFile.InitialDirectory;
            }
            set
            {
                dialOpenFile.InitialDirectory = value;
            }
        }

        [Browsable(true)]
        [Category("Apparence")]
        [Bindable(true)]
        [DefaultValue("Label")]
        public string LabelText
        {
            get
            {
                return lblTitre.Text;
            }
            set
            {
                lblTitre.Text = value;
                this.MajControl();
                this.OnResize(EventArgs.Empty);
            }
        }

        [Browsable(true)]
        [Category("Fichier")]
        [Bindable(true)]
        [DefaultValue("")]
        public string NomFichier
        {
            get
            {
                return txtGeneric.Text;
            }
            // Setting the path here does not raise FileChanged; only the box's TextChanged is
            // forwarded.
            set
            {
                txtGeneric.Text = value;
            }
        }

        [Browsable(true)]
        [Category("Apparence")]
        [Bindable(true)]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return txtGeneric.ReadOnly;
            }
            set
            {
                txtGeneric.ReadOnly = value;
            }
        }

        [Browsable(true)]
        [Category("Apparence")]
        [Bindable(true)]
        [DefaultValue(true)]
        public bool ShowLabel
        {
            get
            {
                return _showLabel;
            }
            set
            {
                _showLabel = value;
                this.MajControl();
                this.OnResize(EventArgs.Empty);
            }
        }

        [Browsable(true)]
        [Category("Apparence")]
        [Bindable(true)]
        [DefaultValue(true)]
        public bool TextEnabled
        {
            get
            {
                return txtGeneric.Enabled;
            }
            // This acts on the text box alone, so the label keeps its enabled state.
            set
            {
                txtGeneric.Enabled = value;
                this.MajControl();
            }
        }

        // Methods

        public void ClearValue()
        {
            // Passing null clears the path and leaves the dialog's starting folder as it was.
            this.ClearValue(null);
        }

        public void ClearValue(DirectoryInfo nextRootDir)
        {
            // Clearing raises the forwarded TextChanged but not FileChanged.
            txtGeneric.Text = string.Empty;
            if (nextRootDir != null)
            {
                dialOpenFile.InitialDirectory = nextRootDir.FullName;
            }
        }

        new public void Focus()
        {
            txtGeneric.Focus();
        }

        public void Select(int startIndex, int length)
        {
            txtGeneric.Select(startIndex, length);
        }

        public void Select()
        {
            txtGeneric.Select();
        }

        public void SelectAll()
        {
            txtGeneric.SelectAll();
        }

        protected override void OnResize(EventArgs e)
        {
            // The designer sizes give a box 23 high in a control 20 high, so the height is raised
            // to 23. A label 39 wide plus a box 138 wide sets a minimum width of 177. Setting
            // Height or Width here raises Resize again until both checks pass.
            base.OnResize(e);
            // Forcer la hauteur du contrôle "LabeledOpenFileTextBox" identique à celle du contrôle "txtGeneric"
            if (this.Height != txtGeneric.Height)
            {
                this.Height = txtGeneric.Height;
            }
            // Vérifier l'agrandissement de la largeur du contrôle "LabeledOpenFileTextBox" afin qu'il puisse afficher le contrôle "txtGeneric"
            if (_showLabel)
            {
                if (this.Width < lblTitre.Width + txtGeneric.Width)
                {
                    this.Width = lblTitre.Width + txtGeneric.Width;
                }
            }
            else
            {
                if (this.Width < txtGeneric.Width)
                {
                    this.Width = txtGeneric.Width;
                }
            }
        }

        // Evènements

        private void BtnChooseFile_Click(object sender, EventArgs e)
        {
            DialogResult lResultDialog;
            // The dialog is given the current path, so it opens on the file already entered.
            dialOpenFile.FileName = txtGeneric.Text;
            lResultDialog = dialOpenFile.ShowDialog();
            // If the dialog is cancelled, nothing changes. If OK is chosen, FileChanged is raised
            // even when the same file is picked again.
            if (lResultDialog == DialogResult.OK)
            {
                txtGeneric.Text = dialOpenFile.FileName;
                this.OnFileChanged(EventArgs.Empty);
            }
        }

        // Subs

        private void MajControl()
        {
            // The box fills the space in both branches. Hiding the label and removing its dock
            // gives the box the full width.
            if (_showLabel)
            {
                this.lblTitre.Dock = DockStyle.Left;
                this.lblTitre.Visible = true;
                this.txtGeneric.Dock = DockStyle.Fill;
            }
            else
            {
                this.lblTitre.Dock = DockStyle.None;
                this.lblTitre.Visible = false;
                this.txtGeneric.Dock = DockStyle.Fill;
            }
        }

        private void OnFileChanged(EventArgs e)
        {
            FileChanged?.Invoke(this, e);
        }

        /// <summary>
        /// These handlers are wired in InitializeComponent. Each one raises the text box's event
        /// again on this control, so subscribers to the outer control see input, focus and size
        /// changes.
        /// </summary>
        private void TxtGeneric_Enter(object sender, EventArgs e)
        {
            this.OnEnter(e);
        }

        private void TxtGeneric_GotFocus(object sender, EventArgs e)
        {
            this.OnGotFocus(e);
        }

        private void TxtGeneric_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void TxtGeneric_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.OnKeyPress(e);
        }

        private void TxtGeneric_KeyUp(object sender, KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }

        private void TxtGeneric_Leave(object sender, EventArgs e)
        {
            this.OnLeave(e);
        }

        private void TxtGeneric_LostFocus(object sender, EventArgs e)
        {
            this.OnLostFocus(e);
        }

        private void TxtGeneric_Resize(object sender, EventArgs e)
        {
            this.OnResize(e);
        }

        private void TxtGeneric_TextChanged(object sender, EventArgs e)
        {
            this.OnTextChanged(e);
        }

        private void TxtGeneric_Validated(object sender, EventArgs e)
        {
            this.OnValidated(e);
        }

        private void TxtGeneric_Validating(object sender, CancelEventArgs e)
        {
            // The same CancelEventArgs object is passed on, so setting Cancel on this control's
            // Validating event cancels the text box's validation.
            this.OnValidating(e);
        }
    }
}
