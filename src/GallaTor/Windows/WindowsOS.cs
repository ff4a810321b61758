namespace GallaTor.Windows;

/// <summary>
/// Fonctions du système de fenêtrage, écrites sur Windows Forms.
/// </summary>
public static class WindowsOS
{
    /// <summary>
    /// Envoie un message à la procédure de fenêtre du contrôle qui possède le handle.
    /// </summary>
    /// <param name="hWnd">Handle de la fenêtre destinataire.</param>
    /// <param name="msg">Identifiant du message.</param>
    /// <param name="wParam">Premier paramètre du message.</param>
    /// <param name="lParam">Second paramètre du message.</param>
    /// <returns>Le résultat rendu par la procédure de fenêtre, <see cref="IntPtr.Zero"/> si aucun contrôle ne possède le handle.</returns>
    public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
    {
        Control? control = Control.FromHandle(hWnd);
        if (control is null)
        {
            return IntPtr.Zero;
        }

        Message message = Message.Create(hWnd, msg, wParam, lParam);
        control.WindowTarget.OnMessage(ref message);
        return message.Result;
    }

    /// <summary>
    /// Donne le code de touche d'un caractère (clavier QWERTY) : l'octet bas porte la touche, l'octet haut l'état de Maj.
    /// </summary>
    /// <param name="ch">Caractère à traduire.</param>
    /// <returns>Le code de touche, -1 si aucune touche ne donne ce caractère.</returns>
    public static short VkKeyScan(char ch)
    {
        return ch switch
        {
            >= '0' and <= '9' or >= 'a' and <= 'z' or ' ' => (short)char.ToUpperInvariant(ch),
            >= 'A' and <= 'Z' => (short)(ch | 0x100),
            '-' => (short)Keys.OemMinus,
            ',' => (short)Keys.Oemcomma,
            '.' => (short)Keys.OemPeriod,
            _ => -1,
        };
    }
}
