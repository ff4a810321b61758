namespace GallaTor.Winforms.KryptonToolkit.Controls {
    partial class LabeledTextBox {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        [System.Diagnostics.DebuggerNonUserCode]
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
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent() {
            lblTitre = new Krypton.Toolkit.KryptonLabel();
            txtGeneric = new Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // lblTitre
            // 
            lblTitre.Dock = System.Windows.Forms.DockStyle.Left;
            lblTitre.Location = new System.Drawing.Point(0, 0);
            lblTitre.Name = "lblTitre";
            lblTitre.Size = new System.Drawing.Size(39, 20);
            lblTitre.StateCommon.Padding = new System.Windows.Forms.Padding(-1, 3, -1, -1);
            lblTitre.StateCommon.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            lblTitre.StateCommon.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Near;
            lblTitre.StateCommon.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            lblTitre.TabIndex = 2;
            lblTitre.TabStop = false;
            // 
            // txtGeneric
            // 
            txtGeneric.Dock = System.Windows.Forms.DockStyle.Fill;
            txtGeneric.Location = new System.Drawing.Point(39, 0);
            txtGeneric.MinimumSize = new System.Drawing.Size(40, 0);
            txtGeneric.Name = "txtGeneric";
            txtGeneric.Size = new System.Drawing.Size(118, 23);
            txtGeneric.TabIndex = 3;
            txtGeneric.TextChanged += TxtGeneric_TextChanged;
            txtGeneric.Enter += TxtGeneric_Enter;
            txtGeneric.GotFocus += TxtGeneric_GotFocus;
            txtGeneric.KeyDown += TxtGeneric_KeyDown;
            txtGeneric.KeyPress += TxtGeneric_KeyPress;
            txtGeneric.KeyUp += TxtGeneric_KeyUp;
            txtGeneric.Leave += TxtGeneric_Leave;
            txtGeneric.LostFocus += TxtGeneric_LostFocus;
            txtGeneric.Resize += TxtGeneric_Resize;
            txtGeneric.Validating += TxtGeneric_Validating;
            txtGeneric.Validated += TxtGeneric_Validated;
            // 
            // LabeledTextBox
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(txtGeneric);
            Controls.Add(lblTitre);
            Font = new System.Drawing.Font("Arial", 8.25F);
            Name = "LabeledTextBox";
            Size = new System.Drawing.Size(157, 20);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Krypton.Toolkit.KryptonLabel lblTitre;
        private Krypton.Toolkit.KryptonTextBox txtGeneric;
    }
}
