using System;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    sealed partial class LabeledOpenFileTextBox
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitre = new Krypton.Toolkit.KryptonLabel();
            this.txtGeneric = new Krypton.Toolkit.KryptonTextBox();
            this.btnChooseFile = new Krypton.Toolkit.ButtonSpecAny();
            this.dialOpenFile = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitre
            // 
            this.lblTitre.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitre.Location = new System.Drawing.Point(0, 0);
            this.lblTitre.Name = "lblTitre";
            this.lblTitre.Size = new System.Drawing.Size(39, 20);
            this.lblTitre.StateCommon.Padding = new System.Windows.Forms.Padding(-1, 3, -1, -1);
            this.lblTitre.StateCommon.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblTitre.StateCommon.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.lblTitre.StateCommon.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblTitre.TabIndex = 2;
            this.lblTitre.TabStop = false;
            // 
            // txtGeneric
            // 
            this.txtGeneric.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.btnChooseFile});
            this.txtGeneric.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGeneric.Location = new System.Drawing.Point(39, 0);
            this.txtGeneric.MinimumSize = new System.Drawing.Size(40, 0);
            this.txtGeneric.Name = "txtGeneric";
            this.txtGeneric.Size = new System.Drawing.Size(138, 23);
            this.txtGeneric.TabIndex = 3;
            this.txtGeneric.TextChanged += new System.EventHandler(this.TxtGeneric_TextChanged);
            this.txtGeneric.Enter += new System.EventHandler(this.TxtGeneric_Enter);
            this.txtGeneric.GotFocus += new System.EventHandler(this.TxtGeneric_GotFocus);
            this.txtGeneric.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtGeneric_KeyDown);
            this.txtGeneric.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtGeneric_KeyPress);
            this.txtGeneric.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtGeneric_KeyUp);
            this.txtGeneric.Leave += new System.EventHandler(this.TxtGeneric_Leave);
            this.txtGeneric.LostFocus += new System.EventHandler(this.TxtGeneric_LostFocus);
            this.txtGeneric.Resize += new System.EventHandler(this.TxtGeneric_Resize);
            this.txtGeneric.Validating += new System.ComponentModel.CancelEventHandler(this.TxtGeneric_Validating);
            this.txtGeneric.Validated += new System.EventHandler(this.TxtGeneric_Validated);
            // 
            // btnChooseFile
            // 
            this.btnChooseFile.Style = Krypton.Toolkit.PaletteButtonStyle.Inherit;
            this.btnChooseFile.ToolTipStyle = Krypton.Toolkit.LabelStyle.ToolTip;
            this.btnChooseFile.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Context;
            this.btnChooseFile.UniqueName = "A424469C0B194EA642B31E72725C6487";
            this.btnChooseFile.Click += new System.EventHandler(this.BtnChooseFile_Click);
            // 
            // dialOpenFile
            // 
            this.dialOpenFile.FileName = "OpenFileDialog1";
            // 
            // LabeledOpenFileTextBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.txtGeneric);
            this.Controls.Add(this.lblTitre);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Name = "LabeledOpenFileTextBox";
            this.Size = new System.Drawing.Size(177, 20);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Krypton.Toolkit.ButtonSpecAny btnChooseFile;
        private System.Windows.Forms.OpenFileDialog dialOpenFile;
        private Krypton.Toolkit.KryptonLabel lblTitre;
        private Krypton.Toolkit.KryptonTextBox txtGeneric;
    }
}
