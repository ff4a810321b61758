// Stand-in for the Krypton toolkit: a column of dates, its cells holding DateTime values.
using System;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonDataGridViewDateTimePickerColumn : DataGridViewColumn
{
    public KryptonDataGridViewDateTimePickerColumn()
        : base(new DataGridViewTextBoxCell { ValueType = typeof(DateTime) })
    {
    }
}
