namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    sealed partial class LabeledDecimalTextBox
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
            this.txtGeneric = new GallaTor.Winforms.KryptonToolkit.Controls.DecimalTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneric)).BeginInit();
            this.BeginInit();
            this.SuspendLayout();
            // 
            // lblTitre
            // 
            this.lblTitre.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitre.Location = new System.Drawing.Point(0, 0);
            this.lblTitre.Name = "lblTitre";
            this.lblTitre.Size = new System.Drawing.Size(39, 20);
            this.lblTitre.TabIndex = 2;
            this.lblTitre.TabStop = false;
            // 
            // txtGeneric
            // 
            this.txtGeneric.ContentBackColor = System.Drawing.Color.Empty;
            this.txtGeneric.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtGeneric.ErrorContentBackColor = System.Drawing.Color.LightSalmon;
            this.txtGeneric.ErrorTextColor = System.Drawing.Color.Red;
            this.txtGeneric.Location = new System.Drawing.Point(42, 0);
            this.txtGeneric.MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtGeneric.MinimumSize = new System.Drawing.Size(40, 0);
            this.txtGeneric.MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtGeneric.Name = "txtGeneric";
            this.txtGeneric.Size = new System.Drawing.Size(108, 20);
            this.txtGeneric.TabIndex = 3;
            this.txtGeneric.TextColor = System.Drawing.Color.Empty;
            this.txtGeneric.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtGeneric.ValidationError += new System.EventHandler<GallaTor.UI.Core.ValidationErrorEventArgs>(this.TxtGeneric_ValidationError);
            this.txtGeneric.ValueChanged += new System.EventHandler(this.TxtGeneric_ValueChanged);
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
            // LabeledDecimalTextBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.txtGeneric);
            this.Controls.Add(this.lblTitre);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LabeledDecimalTextBox";
            this.Size = new System.Drawing.Size(150, 20);
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneric)).EndInit();
            this.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Krypton.Toolkit.KryptonLabel lblTitre;
        private DecimalTextBox txtGeneric;
    }
}
