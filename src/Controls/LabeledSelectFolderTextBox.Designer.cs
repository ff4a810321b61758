using System.Drawing;
using System.Windows.Forms;

namespace GallaTor.Winforms.KryptonToolkit.Controls;

sealed partial class LabeledSelectFolderTextBox
{
    #region "Windows Form Designer generated code "

    /// <summary>
    /// Required by designer
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Krypton.Toolkit.ButtonSpecAny btnChooseFolder;
    private Krypton.Toolkit.KryptonLabel lblTitre;
    private Krypton.Toolkit.KryptonTextBox txtGeneric;
    private System.Windows.Forms.FolderBrowserDialog dialOpenFolder;

    /// <summary>
    /// UserControl overrides dispose to clean up the component list.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
                components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// NOTE: The following procedure is required by the Windows Form Designer
    /// It can be modified using the Windows Form Designer.  
    /// Do not modify it using the code editor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        lblTitre = new Krypton.Toolkit.KryptonLabel();
        txtGeneric = new Krypton.Toolkit.KryptonTextBox();

        btnChooseFolder = new Krypton.Toolkit.ButtonSpecAny();
        dialOpenFolder = new System.Windows.Forms.FolderBrowserDialog();
        ((System.ComponentModel.ISupportInitialize)this).BeginInit();
        SuspendLayout();
        // 
        // lblTitre
        // 
        lblTitre.Dock = DockStyle.Left;
        lblTitre.Location = new Point(0, 0);
        lblTitre.Name = "lblTitre";
        lblTitre.Size = new Size(39, 20);
        lblTitre.StateCommon.Padding = new Padding(-1, 3, -1, -1);
        lblTitre.StateCommon.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
        lblTitre.StateCommon.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Near;
        lblTitre.StateCommon.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
        lblTitre.TabIndex = 2;
        lblTitre.TabStop = false;
        // 
        // txtGeneric
        // 
        txtGeneric.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] { btnChooseFolder });
        txtGeneric.Dock = DockStyle.Fill;
        txtGeneric.Location = new Point(39, 0);
        txtGeneric.MinimumSize = new Size(40, 0);
        txtGeneric.Name = "txtGeneric";
        txtGeneric.Size = new Size(138, 23);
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
        // btnChooseFolder
        // 
        btnChooseFolder.Style = Krypton.Toolkit.PaletteButtonStyle.Inherit;
        btnChooseFolder.ToolTipStyle = Krypton.Toolkit.LabelStyle.SuperTip;
        btnChooseFolder.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Context;
        btnChooseFolder.UniqueName = "A424469C0B194EA642B31E72725C6487";
        btnChooseFolder.Click += BtnChooseFolder_Click;
        // 
        // LabeledSelectFolderTextBox
        // 
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(txtGeneric);
        Controls.Add(lblTitre);
        Name = "LabeledSelectFolderTextBox";
        Font = new System.Drawing.Font("Arial", 8.25F);
        Size = new Size(177, 20);
        ((System.ComponentModel.ISupportInitialize)this).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
}
