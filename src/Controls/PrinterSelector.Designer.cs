namespace GallaTor.Winforms.KryptonToolkit.Controls;

partial class PrinterSelector {
    /// <summary>
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Nettoyage des ressources utilisées.
    /// </summary>
    /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
    [System.Diagnostics.DebuggerNonUserCode]
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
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
            cmbGeneric = new LabeledComboBox();
            cmbGeneric.BeginInit();
            BeginInit();
            SuspendLayout();
            // 
            // cmbGeneric
            // 
            cmbGeneric.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbGeneric.Font = new System.Drawing.Font("Arial", 8.25F);
            cmbGeneric.Location = new System.Drawing.Point(0, 0);
            cmbGeneric.MinimumSize = new System.Drawing.Size(40, 0);
            cmbGeneric.Name = "cmbGeneric";
            cmbGeneric.Size = new System.Drawing.Size(209, 22);
            cmbGeneric.TabIndex = 3;
            cmbGeneric.Titre = "Imprimante";
            cmbGeneric.ItemsListInitialized += CmbGeneric_ItemsListInitialized;
            cmbGeneric.ValueChanged += CmbGeneric_ValueChanged;
            // 
            // PrinterSelector
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(cmbGeneric);
            Font = new System.Drawing.Font("Arial", 8.25F);
            Name = "PrinterSelector";
            Size = new System.Drawing.Size(209, 21);
            cmbGeneric.EndInit();
            EndInit();
            ResumeLayout(false);
        }

        #endregion

    private LabeledComboBox cmbGeneric;
}
