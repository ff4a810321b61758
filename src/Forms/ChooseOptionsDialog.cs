using GallaTor.UI.Core;
using GallaTor.Winforms.KryptonToolkit.Controls;
using Krypton.Toolkit;
using System;
using System.ComponentModel;

namespace GallaTor.Winforms.KryptonToolkit.Forms
{
    /// <summary>
    /// Choix d'options par l'utilisateur.
    /// </summary>
    public sealed class ChooseOptionsDialog : SimpleBaseForm, IUserCheckOptions
    {
        #region Membres

        /// <summary>
        /// The components
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Each element's IndexInList is set by Form_Load to its row in this list; Btn_OK_Click
        /// reads the check state back through that index.
        /// </summary>
        private KryptonCheckedListBox cklOptions;
        private KryptonLabel label1;
        private KryptonButton btnOK;
        private MultiSelect multiSelect1;
        private KryptonButton btnAnnuler;

        #endregion Membres

        #region Constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="ChooseOptionsDialog"/> class.
        /// </summary>
        public ChooseOptionsDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChooseOptionsDialog"/> class.
        /// </summary>
        /// <param name="provider"></param>
        public ChooseOptionsDialog(IServiceProvider provider) : base(provider)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChooseOptionsDialog"/> class.
        /// </summary>
        /// <param name="initValue">The initialisation value.</param>
        public ChooseOptionsDialog(IUserCheckOptions initValue)
        {
            // InitializeComponent runs before the argument check, so label1 and the form title
            // already exist when they are copied from initValue.
            InitializeComponent();

            ArgumentNullException.ThrowIfNull(initValue, nameof(initValue));

            this.Text = initValue.Titre;
            this.label1.Text = initValue.Message;

            // The collection is shared with initValue, not copied, so Btn_OK_Click writes the
            // ticked states straight into the caller's elements.
            this.Elements = initValue.Elements;

            // Cancel starts true so that closing the dialog any way other than OK reports a
            // cancel.
            this.Cancel = true;
        }

        #endregion Constructeurs

        #region Propriétés

        /// <summary>
        /// Obtient ou définit indique si l'utilisateur a cliqué sur "CANCEL"
        /// </summary>
        /// <value><c>true</c> si l'utilisateur a cliqué sur "CANCEL" sinon, <c>false</c>.</value>
        public bool Cancel { get; private set; }

        /// <summary>
        /// Obtient le message affiché dans la fenêtre.
        /// </summary>
        /// <value>Le message.</value>
        public string Message => this.label1.Text;

        /// <summary>
        /// Obtient le titre de l'interface.
        /// </summary>
        /// <value>Le titre.</value>
        public string Titre => this.Text;

        /// <summary>
        /// Gets or sets the elements.
        /// </summary>
        /// <value>Les éléments.</value>
        public UserCheckElementCollection Elements { get; private set; } = new();

        #endregion Propriétés

        #region Méthodes

        /// <summary>
        /// Handles the Click event of the btn_Annuler control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Btn_Annuler_Click(object sender, EventArgs e)
        {
            // Retourne un code cancel
            this.Cancel = true;

            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the btn_OK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Récupère les valeurs cochées
            foreach (UserCheckElement item in this.Elements)
            {
                // Relies on IndexInList being assigned in Form_Load; if the list is refilled or
                // reordered elsewhere, the checks are read from the wrong rows.
                item.Checked = this.cklOptions.GetItemChecked(item.IndexInList);
            }

            // Retourne un code cancel
            this.Cancel = false;

            this.Close();
        }

        /// <summary>
        /// Handles the SelectedValueChanged event of the ckl_Options control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Ckl_Options_SelectedValueChanged(object sender, EventArgs e)
        {
            // Runs on selection change, which with CheckOnClick also follows a click that toggles
            // a box on another row.
            this.MajBouton();
        }

        /// <summary>
        /// Handles the ItemCheck event of the ckl_Options control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemCheckEventArgs"/> instance containing the event data.</param>
        private void Ckl_Options_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Every tick change, by a click on the selected row or the space key too, keeps OK in
            // step. It comes before the change: OK follows this row's new tick and the other rows.
            this.btnOK.Enabled = e.NewValue == CheckState.Checked || this.cklOptions.CheckedIndices.Cast<int>().Any(i => i != e.Index);
        }

        /// <summary>
        /// Handles the Load event of the form control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Form_Load(object sender, EventArgs e)
        {
            // Initialise la liste
            foreach (UserCheckElement item in this.Elements)
            {
                // Items.Add returns the new row's index; keeping it lets Btn_OK_Click map each row
                // back to its element.
                item.IndexInList = this.cklOptions.Items.Add(item.Libelle);
                if (item.Checked)
                {
                    this.cklOptions.SetItemCheckState(item.IndexInList, System.Windows.Forms.CheckState.Checked);
                }
                else
                {
                    this.cklOptions.SetItemCheckState(item.IndexInList, System.Windows.Forms.CheckState.Unchecked);
                }
            }

            // Le nombre de lignes contenu dans la liste
            this.multiSelect1.LinkedElementsCount = this.Elements.Count;

            this.cklOptions.CheckOnClick = true;

            // With no element pre-checked, or an empty collection, OK starts disabled.
            this.MajBouton();
        }

        /// <summary>
        /// Gère le bouton OK en fonction des valeurs cochées.
        /// </summary>
        private void MajBouton()
        {
            // OK is enabled only while at least one option is ticked, so an accepted dialog always
            // returns a non-empty choice.
            this.btnOK.Enabled = (this.cklOptions.CheckedItems.Count > 0);
        }

        /// <summary>
        /// Handles the SelectAll event of the MultiSelect1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void MultiSelect1_SelectAll(object sender, EventArgs e)
        {
            for (int i = 0; i <= this.cklOptions.Items.Count - 1; ++i)
            {
                this.cklOptions.SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
            }

            // SetItemCheckState does not raise SelectedValueChanged, so the OK button must be
            // refreshed by hand.
            this.MajBouton();
        }

        /// <summary>
        /// Handles the SelectNone event of the MultiSelect1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void MultiSelect1_SelectNone(object sender, EventArgs e)
        {
            for (int i = 0; i <= this.cklOptions.Items.Count - 1; ++i)
            {
                this.cklOptions.SetItemCheckState(i, System.Windows.Forms.CheckState.Unchecked);
            }

            this.MajBouton();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only
        /// unmanaged resources.
        /// </param>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // components can stay null when the designer adds no container-owned component.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChooseOptionsDialog));
            this.cklOptions = new KryptonCheckedListBox();
            this.label1 = new KryptonLabel();
            this.btnOK = new KryptonButton();
            this.multiSelect1 = new MultiSelect();
            this.btnAnnuler = new KryptonButton();
            ((ISupportInitialize)this.multiSelect1).BeginInit();
            this.SuspendLayout();
            //
            // cklOptions
            //
            this.cklOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                   | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cklOptions.CheckOnClick = true;
            this.cklOptions.FormattingEnabled = true;
            this.cklOptions.Location = new System.Drawing.Point(10, 30);
            this.cklOptions.Name = "cklOptions";
            this.cklOptions.Size = new System.Drawing.Size(510, 184);
            this.cklOptions.TabIndex = 5;
            this.cklOptions.SelectedValueChanged += new EventHandler(this.Ckl_Options_SelectedValueChanged);
            this.cklOptions.ItemCheck += new ItemCheckEventHandler(this.Ckl_Options_ItemCheck);
            //
            // label1
            //
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                               | System.Windows.Forms.AnchorStyles.Right;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 16);
            this.label1.TabIndex = 6;
            this.label1.Values.Text = "Label1";
            //
            // btnOK
            //
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(444, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 25);
            this.btnOK.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
            this.btnOK.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Far;
            this.btnOK.TabIndex = 7;
            this.btnOK.Values.Image = (System.Drawing.Image)resources.GetObject("btnOK.Values.Image");
            this.btnOK.Values.Text = "OK";
            this.btnOK.Click += new EventHandler(this.Btn_OK_Click);
            //
            // multiSelect1
            //
            this.multiSelect1.Location = new System.Drawing.Point(13, 221);
            this.multiSelect1.MaximumSize = new System.Drawing.Size(50, 25);
            this.multiSelect1.MinimumSize = new System.Drawing.Size(50, 25);
            this.multiSelect1.Name = "multiSelect1";
            this.multiSelect1.Size = new System.Drawing.Size(50, 25);
            this.multiSelect1.TabIndex = 9;
            this.multiSelect1.SelectNone += new EventHandler(this.MultiSelect1_SelectNone);
            this.multiSelect1.SelectAll += new EventHandler(this.MultiSelect1_SelectAll);
            //
            // btnAnnuler
            //
            this.btnAnnuler.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAnnuler.Location = new System.Drawing.Point(362, 221);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(76, 25);
            this.btnAnnuler.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
            this.btnAnnuler.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Far;
            this.btnAnnuler.TabIndex = 10;
            this.btnAnnuler.Values.Image = (System.Drawing.Image)resources.GetObject("btnAnnuler.Values.Image");
            this.btnAnnuler.Values.Text = "Annuler";
            this.btnAnnuler.Click += new EventHandler(this.Btn_Annuler_Click);
            //
            // ChooseOptionsDialog
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(527, 252);
            this.ControlBox = false;
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.multiSelect1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cklOptions);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseOptionsDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "F_CheckOptions";
            this.TopMost = true;
            this.Load += new EventHandler(this.Form_Load);
            ((ISupportInitialize)this.multiSelect1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Méthodes
    }
}
