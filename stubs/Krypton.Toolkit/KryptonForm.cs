// Stand-in for the Krypton toolkit: a Krypton form is a Windows Forms form.
using System;
using System.Windows.Forms;

namespace Krypton.Toolkit;

public class KryptonForm : Form
{
    /// <summary>
    /// Keeps the client size the form was given: before its window exists, Mono leaves the outer size as it
    /// was when a text brings in the caption of a form without a control box.
    /// </summary>
    protected override void OnTextChanged(EventArgs e)
    {
        if (!IsHandleCreated)
        {
            ClientSize = ClientSize;
        }

        base.OnTextChanged(e);
    }
}
