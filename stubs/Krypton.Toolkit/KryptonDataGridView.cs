// Stand-in for the Krypton toolkit: a Krypton grid is a Windows Forms grid, given here what Windows Forms does and Mono's grid leaves out.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonDataGridView : DataGridView
{
    private CurrencyManager? _boundList;

    /// <summary>Whether the grid hides its own outer border: without one, the grid draws no border.</summary>
    public bool HideOuterBorders
    {
        get => BorderStyle == BorderStyle.None;
        set => BorderStyle = value ? BorderStyle.None : BorderStyle.FixedSingle;
    }

    /// <summary>The editor takes the focus, so that the keys typed reach it and not the grid as well.</summary>
    public override bool BeginEdit(bool selectAll)
    {
        bool started = base.BeginEdit(selectAll);
        if (started) EditingControl?.Focus();
        return started;
    }

    /// <summary>A cell style with no text colour takes the grid's.</summary>
    protected override void OnDefaultCellStyleChanged(EventArgs e)
    {
        if (DefaultCellStyle.ForeColor.IsEmpty) DefaultCellStyle.ForeColor = ForeColor;
        base.OnDefaultCellStyleChanged(e);
    }

    /// <summary>Anchored child controls follow the grid's size.</summary>
    protected override void OnLayout(LayoutEventArgs e)
    {
        base.OnLayout(e);
        LayoutEngine.Layout(this, e);
    }

    /// <summary>The rows of a bound list are announced through RowsAdded once bound and whenever the list gains rows.</summary>
    protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
    {
        if (_boundList != null) _boundList.ListChanged -= BoundList_ListChanged;
        _boundList = (CurrencyManager)BindingContext[DataSource, DataMember];
        _boundList.ListChanged += BoundList_ListChanged;
        BoundList_ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        base.OnDataBindingComplete(e);
    }

    private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
    {
        if (Rows.Count == 0) return;
        if (e.ListChangedType == ListChangedType.ItemAdded) OnRowsAdded(new DataGridViewRowsAddedEventArgs(e.NewIndex, 1));
        if (e.ListChangedType == ListChangedType.Reset) OnRowsAdded(new DataGridViewRowsAddedEventArgs(0, Rows.Count));
    }
}
