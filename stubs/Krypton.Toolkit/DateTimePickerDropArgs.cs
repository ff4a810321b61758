// Stand-in for the Krypton toolkit: arguments of the drop-down of a date picker; Cancel keeps the calendar closed.
using System.ComponentModel;

namespace Krypton.Toolkit;

public class DateTimePickerDropArgs : CancelEventArgs
{
}
