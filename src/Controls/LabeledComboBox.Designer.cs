namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    partial class LabeledComboBox
    {
        private System.ComponentModel.IContainer? components = null;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            cmbGeneric = new Krypton.Toolkit.KryptonComboBox();
            lblTitre = new Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)cmbGeneric).BeginInit();
            BeginInit();
            SuspendLayout();
            // 
            // cmbGeneric
            // 
            cmbGeneric.AlwaysActive = false;
            cmbGeneric.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGeneric.DropDownWidth = 80;
            cmbGeneric.IntegralHeight = false;
            cmbGeneric.Location = new Point(45, 0);
            cmbGeneric.Name = "cmbGeneric";
            cmbGeneric.Size = new Size(177, 19);
            cmbGeneric.TabIndex = 1;
            cmbGeneric.SelectedIndexChanged += CmbGeneric_SelectedIndexChanged;
            cmbGeneric.TextChanged += CmbGeneric_TextChanged;
            cmbGeneric.Enter += CmbGeneric_Enter;
            cmbGeneric.GotFocus += CmbGeneric_GotFocus;
            cmbGeneric.KeyDown += CmbGeneric_KeyDown;
            cmbGeneric.KeyPress += CmbGeneric_KeyPress;
            cmbGeneric.KeyUp += CmbGeneric_KeyUp;
            cmbGeneric.Leave += CmbGeneric_Leave;
            cmbGeneric.Resize += CmbGeneric_Resize;
            cmbGeneric.Validating += CmbGeneric_Validating;
            cmbGeneric.Validated += CmbGeneric_Validated;
            // 
            // lblTitre
            // 
            lblTitre.Location = new Point(0, 1);
            lblTitre.Name = "lblTitre";
            lblTitre.Size = new Size(38, 16);
            lblTitre.TabIndex = 0;
            lblTitre.TabStop = false;
            // 
            // LabeledComboBox
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(lblTitre);
            Controls.Add(cmbGeneric);
            Name = "LabeledComboBox";
            Size = new Size(222, 19);
            ((System.ComponentModel.ISupportInitialize)cmbGeneric).EndInit();
            EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Krypton.Toolkit.KryptonComboBox cmbGeneric;
        private Krypton.Toolkit.KryptonLabel lblTitre;
    }
}
