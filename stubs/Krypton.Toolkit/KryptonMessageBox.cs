// Stand-in for the Krypton toolkit: the Krypton message box hands on to the Windows Forms message box.
using System.Windows.Forms;

namespace Krypton.Toolkit;

/// <summary>Buttons of the box, in the order of MessageBoxButtons.</summary>
public enum KryptonMessageBoxButtons { OK, OKCancel, AbortRetryIgnore, YesNoCancel, YesNo, RetryCancel }

public enum KryptonMessageBoxIcon { Information, Warning, Question, Error }

/// <summary>Default button of the box, valued as MessageBoxDefaultButton.</summary>
public enum KryptonMessageBoxDefaultButton { Button1 = MessageBoxDefaultButton.Button1 }

public static class KryptonMessageBox
{
    /// <summary>Shows the Windows Forms message box with the mapped buttons, icon and default button; returns its answer.</summary>
    public static DialogResult Show(string text, string caption, KryptonMessageBoxButtons buttons, KryptonMessageBoxIcon icon,
                                    KryptonMessageBoxDefaultButton defaultButton = KryptonMessageBoxDefaultButton.Button1) =>
        MessageBox.Show(text, caption, (MessageBoxButtons)buttons, icon switch
        {
            KryptonMessageBoxIcon.Information => MessageBoxIcon.Information,
            KryptonMessageBoxIcon.Warning => MessageBoxIcon.Warning,
            KryptonMessageBoxIcon.Question => MessageBoxIcon.Question,
            _ => MessageBoxIcon.Error,
        }, (MessageBoxDefaultButton)defaultButton);
}
