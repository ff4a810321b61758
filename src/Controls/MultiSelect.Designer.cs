using Krypton.Toolkit;

namespace GallaTor.Winforms.KryptonToolkit.Controls;

partial class MultiSelect {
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
        try {
            if (disposing && (components != null)) {
                components.Dispose();
            }
        } finally {
            base.Dispose(disposing);
        }
    }

    #region Code généré par le Concepteur de composants

    /// <summary> 
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiSelect));
            panMain = new KryptonPanel();
            btnSelectAll = new KryptonButton();
            btnSelectNone = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)panMain).BeginInit();
            panMain.SuspendLayout();
            BeginInit();
            SuspendLayout();
            // 
            // panMain
            // 
            panMain.Controls.Add(btnSelectAll);
            panMain.Controls.Add(btnSelectNone);
            panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            panMain.Location = new System.Drawing.Point(0, 0);
            panMain.Name = "panMain";
            panMain.Padding = new System.Windows.Forms.Padding(1);
            panMain.PanelBackStyle = PaletteBackStyle.PanelRibbonForm;
            panMain.Size = new System.Drawing.Size(52, 27);
            panMain.TabIndex = 0;
            // 
            // btnSelectAll
            // 
            btnSelectAll.Dock = System.Windows.Forms.DockStyle.Right;
            btnSelectAll.Location = new System.Drawing.Point(26, 1);
            btnSelectAll.Name = "btnSelectAll";
            btnSelectAll.Size = new System.Drawing.Size(25, 25);
            btnSelectAll.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Right;
            btnSelectAll.TabIndex = 0;
            btnSelectAll.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            btnSelectAll.Values.Image = (System.Drawing.Image)resources.GetObject("btnSelectAll.Values.Image");
            btnSelectAll.Values.Text = "";
            btnSelectAll.Click += BtnSelectAll_Click;
            // 
            // btnSelectNone
            // 
            btnSelectNone.Dock = System.Windows.Forms.DockStyle.Left;
            btnSelectNone.Location = new System.Drawing.Point(1, 1);
            btnSelectNone.Name = "btnSelectNone";
            btnSelectNone.Size = new System.Drawing.Size(25, 25);
            btnSelectNone.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left;
            btnSelectNone.TabIndex = 1;
            btnSelectNone.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            btnSelectNone.Values.Image = (System.Drawing.Image)resources.GetObject("btnSelectNone.Values.Image");
            btnSelectNone.Values.Text = "";
            btnSelectNone.Click += BtnSelectNone_Click;
            // 
            // MultiSelect
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(panMain);
            Margin = new System.Windows.Forms.Padding(0);
            MaximumSize = new System.Drawing.Size(52, 27);
            MinimumSize = new System.Drawing.Size(52, 27);
            Name = "MultiSelect";
            Size = new System.Drawing.Size(52, 27);
            ((System.ComponentModel.ISupportInitialize)panMain).EndInit();
            panMain.ResumeLayout(false);
            EndInit();
            ResumeLayout(false);
        }

        #endregion

    private KryptonButton btnSelectAll;
    private KryptonButton btnSelectNone;
    private KryptonPanel panMain;
}
