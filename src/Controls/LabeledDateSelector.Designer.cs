namespace GallaTor.Winforms.KryptonToolkit.Controls;
public sealed partial class LabeledDateSelector
{
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        lblTitre = new Krypton.Toolkit.KryptonLabel();
        dtPickGeneric = new DateSelector();
        ((System.ComponentModel.ISupportInitialize)this).BeginInit();
        SuspendLayout();
        // 
        // lblTitre
        // 
        lblTitre.Dock = System.Windows.Forms.DockStyle.Left;
        lblTitre.Location = new System.Drawing.Point(0, 0);
        lblTitre.Name = "lblTitre";
        lblTitre.Size = new System.Drawing.Size(39, 20);
        lblTitre.TabIndex = 2;
        lblTitre.TabStop = false;
        // 
        // dtPickGeneric
        // 
        dtPickGeneric.AlwaysActive = false;
        dtPickGeneric.AutoShift = true;
        dtPickGeneric.CalendarTodayDate = new System.DateTime(0L);
        dtPickGeneric.CalendarTodayText = "Aujourd'hui :";
        dtPickGeneric.CustomNullText = " ";
        dtPickGeneric.Dock = System.Windows.Forms.DockStyle.Fill;
        dtPickGeneric.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        dtPickGeneric.Location = new System.Drawing.Point(39, 0);
        dtPickGeneric.MinimumSize = new System.Drawing.Size(40, 0);
        dtPickGeneric.Name = "dtPickGeneric";
        dtPickGeneric.Size = new System.Drawing.Size(86, 21);
        dtPickGeneric.TabIndex = 3;
        dtPickGeneric.ValueChanged += DtPickGeneric_ValueChanged;
        dtPickGeneric.ValueNullableChanged += DtPickGeneric_ValueNullableChanged;
        dtPickGeneric.TextChanged += DtPickGeneric_TextChanged;
        dtPickGeneric.Enter += DtPickGeneric_Enter;
        dtPickGeneric.GotFocus += DtPickGeneric_GotFocus;
        dtPickGeneric.KeyDown += DtPickGeneric_KeyDown;
        dtPickGeneric.KeyPress += DtPickGeneric_KeyPress;
        dtPickGeneric.KeyUp += DtPickGeneric_KeyUp;
        dtPickGeneric.Leave += DtPickGeneric_Leave;
        dtPickGeneric.LostFocus += DtPickGeneric_LostFocus;
        dtPickGeneric.Resize += DtPickGeneric_Resize;
        dtPickGeneric.Validating += DtPickGeneric_Validating;
        dtPickGeneric.Validated += DtPickGeneric_Validated;
        // 
        // LabeledDateSelector
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(dtPickGeneric);
        Controls.Add(lblTitre);
        Font = new System.Drawing.Font("Arial", 8.25F);
        Name = "LabeledDateSelector";
        Size = new System.Drawing.Size(125, 20);
        ((System.ComponentModel.ISupportInitialize)this).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private System.ComponentModel.IContainer components;
    private DateSelector dtPickGeneric;
    private Krypton.Toolkit.KryptonLabel lblTitre;
}
