using GallaTor.UI.Core;
using Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GallaTor.Winforms.KryptonToolkit.Forms
{
    /// <summary>
    /// Choix de l'imprimante.
    /// </summary>
    public sealed class ChoosePrinterDialog : SimpleBaseForm, IUserChoosePrinter
    {
        #region Membres

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// DropDownList style means the text can only be one of the installed printer names added
        /// in Form_Load.
        /// </summary>
        private KryptonComboBox cmbPrinter;
        private KryptonButton btnOK;
        private KryptonButton btnAnnuler;
        private PictureBox pictureBox1;
        private KryptonLabel label1;

        #endregion Membres

        #region Constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="ChoosePrinterDialog"/> class.
        /// </summary>
        public ChoosePrinterDialog() => this.InitializeComponent();

        /// <summary>
        /// Initializes a new instance of the <see cref="ChoosePrinterDialog"/> class.
        /// </summary>
        /// <param name="provider"></param>
        public ChoosePrinterDialog(IServiceProvider provider) : base(provider)
        {
            this.InitializeComponent();
        }

        #endregion Constructeurs

        #region Propriétés

        /// <summary>
        /// Obtient ou définit indique si l'on abandonne l'impression.
        /// </summary>
        public bool CancelPrint { get; private set; }

        /// <summary>
        /// Obtient ou définit le nom de l'imprimante désignée.
        /// </summary>
        public string NewPrinter { get; private set; }

        /// <summary>
        /// Obtient ou définit le nom l'imprimante originale.
        /// </summary>
        public string OldPrinter { get; private set; }

        #endregion Propriétés

        #region Méthodes

        /// <summary>
        /// Handles the Click event of the Btn_Annuler control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Btn_Annuler_Click(object sender, EventArgs e)
        {
            //Retourne un code cancel
            this.CancelPrint = true;

            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the btn_OK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // The combo's text is the printer name chosen by the user; OldPrinter keeps the
            // default so the caller can tell whether it changed.
            this.NewPrinter = this.cmbPrinter.Text;
            this.CancelPrint = false;
            this.Close();
        }

        /// <summary>
        /// Handles the Load event of the form control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Form_Load(object sender, EventArgs e)
        {
            // Aucun imprimante n'est installé
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                // With no printer installed the dialog warns, reports a cancel and closes before
                // any list is built, so NewPrinter and OldPrinter stay null.
                UserMessage.MessageCritical(CB_Winforms_Krypton_Forms.ChoosePrinterDialog_Form_Load_NoPrinter_Title,
                                             CB_Winforms_Krypton_Forms.ChoosePrinterDialog_Form_Load_NoPrinter_Message);

                this.CancelPrint = true;

                this.Close();

                return;
            }

            // A new PrinterSettings points at the system default printer, whose name is taken as
            // both the original and the initial choice.
            PrinterSettings p = new();
            this.OldPrinter = p.PrinterName;

            // Initialise la nouvelle imprimante
            this.NewPrinter = p.PrinterName;

            // InstalledPrinters is read again on each pass; the names are added in the order the
            // system returns them.
            for (int i = 0; i <= PrinterSettings.InstalledPrinters.Count - 1; ++i)
            {
                _ = this.cmbPrinter.Items.Add(PrinterSettings.InstalledPrinters[i]);
            }

            // Sélectionne l'imprimante par défaut
            this.cmbPrinter.Text = p.PrinterName;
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
            if (disposing && (this.components is not null))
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChoosePrinterDialog));
            this.pictureBox1 = new PictureBox();
            this.label1 = new KryptonLabel();
            this.btnOK = new KryptonButton();
            this.btnAnnuler = new KryptonButton();
            this.cmbPrinter = new KryptonComboBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.cmbPrinter).BeginInit();
            this.SuspendLayout();
            //
            // pictureBox1
            //
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new System.Drawing.Point(0, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(104, 95);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            //
            // label1
            //
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(110, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(317, 20);
            this.label1.TabIndex = 5;
            this.label1.Values.Text = "Veuillez choisir l'imprimante à utiliser pour cette édition.";
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(361, 73);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(58, 23);
            this.btnOK.StateCommon.Content.Image.Effect = PaletteImageEffect.Inherit;
            this.btnOK.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
            this.btnOK.StateCommon.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
            this.btnOK.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Far;
            this.btnOK.StateCommon.Content.ShortText.Trim = PaletteTextTrim.Inherit;
            this.btnOK.TabIndex = 1;
            this.btnOK.Values.Image = (System.Drawing.Image)resources.GetObject("btnOK.Values.Image");
            this.btnOK.Values.Text = "OK";
            this.btnOK.Click += new EventHandler(this.Btn_OK_Click);
            //
            // btnAnnuler
            //
            this.btnAnnuler.ImeMode = ImeMode.NoControl;
            this.btnAnnuler.Location = new System.Drawing.Point(272, 73);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(83, 23);
            this.btnAnnuler.StateCommon.Content.Image.Effect = PaletteImageEffect.Inherit;
            this.btnAnnuler.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
            this.btnAnnuler.StateCommon.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
            this.btnAnnuler.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Far;
            this.btnAnnuler.StateCommon.Content.ShortText.Trim = PaletteTextTrim.Inherit;
            this.btnAnnuler.TabIndex = 2;
            this.btnAnnuler.Values.Image = (System.Drawing.Image)resources.GetObject("btnAnnuler.Values.Image");
            this.btnAnnuler.Values.Text = "   Annuler";
            this.btnAnnuler.Click += new EventHandler(this.Btn_Annuler_Click);
            //
            // cmbPrinter
            //
            this.cmbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPrinter.DropDownWidth = 307;
            this.cmbPrinter.Location = new System.Drawing.Point(112, 37);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(307, 21);
            this.cmbPrinter.TabIndex = 0;
            //
            // ChoosePrinterDialog
            //
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(426, 102);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cmbPrinter);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChoosePrinterDialog";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Choix de l'imprimante";
            this.TopMost = true;
            this.Load += new EventHandler(this.Form_Load);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.cmbPrinter).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Méthodes
    }
}
