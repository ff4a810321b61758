/*
 * A fixed 52×27 pair of buttons that raises SelectAll or SelectNone when clicked.
 * LinkedElementsCount decides whether the buttons can be used: they are enabled only when the
 * count is positive. In the designer both buttons stay enabled, whatever the count.
 */
using System;
using System.ComponentModel;
using Krypton.Toolkit;

namespace GallaTor.Winforms.KryptonToolkit.Controls;

public sealed partial class MultiSelect : KryptonUserControl {
    private int _linkedElementsCount;

    public MultiSelect() {
        InitializeComponent();

        // The count is zero at this point, so outside the designer both buttons start disabled.
        if (!IsDesignerHosted) {
            MajControl();
        } else {
            btnSelectNone.Enabled = true;
            btnSelectAll.Enabled = true;
        }
    }

    public event EventHandler? SelectAll;

    public event EventHandler? SelectNone;

    [Bindable(true)]
    [Browsable(true)]
    [Category("Données")]
    [DefaultValue(0)]
    public int LinkedElementsCount
    {
        get => _linkedElementsCount;
        set
        {
            _linkedElementsCount = value;
            MajControl();
        }
    }

    /// <summary>
    /// The click's own arguments are dropped, and subscribers receive EventArgs.Empty with this
    /// control as the sender.
    /// </summary>
    private void BtnSelectAll_Click(object? sender, EventArgs e) => OnSelectAll(EventArgs.Empty);

    private void BtnSelectNone_Click(object? sender, EventArgs e) => OnSelectNone(EventArgs.Empty);

    private void MajControl() {
        // A count of zero or any negative value disables both buttons.
        if (_linkedElementsCount > 0) {
            btnSelectNone.Enabled = true;
            btnSelectAll.Enabled = true;
        } else {
            btnSelectNone.Enabled = false;
            btnSelectAll.Enabled = false;
        }
    }

    private void OnSelectAll(EventArgs e) {
        SelectAll?.Invoke(this, e);
    }

    private void OnSelectNone(EventArgs e) {
        SelectNone?.Invoke(this, e);
    }
}
