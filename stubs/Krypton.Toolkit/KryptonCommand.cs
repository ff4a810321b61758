// Stand-in for the Krypton toolkit: a command with a text, an enabled state and an Execute event,
// run by the context menu items bound to it.
using System;
using System.ComponentModel;

namespace Krypton.Toolkit;

public class KryptonCommand : Component
{
    public string Text { get; set; } = string.Empty;

    public bool Enabled { get; set; } = true;

    public event EventHandler? Execute;

    internal void PerformExecute() => Execute?.Invoke(this, EventArgs.Empty);
}
