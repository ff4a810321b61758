// Stand-in for the Krypton toolkit: a Krypton date picker is a Windows Forms date picker.
// The calendar is asked for through OnDropDown first (drop button, F4 or Alt+Down); a Cancel keeps it closed.
using System;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonDateTimePicker : DateTimePicker
{
    public KryptonDateTimePicker() => StateCommon = new PaletteTriple(this);

    public event EventHandler ValueNullableChanged;

    public bool AlwaysActive { get; set; }

    public bool AutoShift { get; set; }

    public DateTime CalendarTodayDate { get; set; }

    public string CalendarTodayText { get; set; }

    public string CustomNullText { get; set; }

    public PaletteTriple StateCommon { get; }

    /// <summary>Checked tells whether the picker holds a date, with or without its check box.</summary>
    public new bool Checked
    {
        get => base.Checked;
        set
        {
            if (value == base.Checked)
            {
                return;
            }

            base.Checked = value;
            OnValueNullableChanged(EventArgs.Empty);
        }
    }

    /// <summary>The date when checked, null when not; null or DBNull unchecks, a date sets and checks.</summary>
    public object ValueNullable
    {
        get => Checked ? Value : null;
        set
        {
            if (value is DateTime date)
            {
                Value = date;
                Checked = true;
            }
            else
            {
                Checked = false;
            }
        }
    }

    protected virtual void OnDropDown(DateTimePickerDropArgs e)
    {
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        if ((e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) && DropDownCancelled())
        {
            e.Handled = true;
            return;
        }

        base.OnKeyDown(e);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        if (e.X >= Width - SystemInformation.VerticalScrollBarWidth && !ShowUpDown && DropDownCancelled())
        {
            return;
        }

        base.OnMouseDown(e);
    }

    protected override void OnValueChanged(EventArgs eventargs)
    {
        base.OnValueChanged(eventargs);
        OnValueNullableChanged(eventargs);
    }

    protected virtual void OnValueNullableChanged(EventArgs e) => ValueNullableChanged?.Invoke(this, e);

    private bool DropDownCancelled()
    {
        DateTimePickerDropArgs args = new();
        OnDropDown(args);
        return args.Cancel;
    }
}
