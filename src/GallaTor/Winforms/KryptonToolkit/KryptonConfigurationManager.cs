using Krypton.Toolkit;

namespace GallaTor.Winforms.KryptonToolkit;

/// <summary>
/// Mode de configuration Krypton partagé par tous les formulaires et les contrôles.
/// </summary>
public static class KryptonConfigurationManager
{
    /// <summary>
    /// Obtient ou définit le mode de configuration Krypton ; le définir change la palette globale de Krypton
    /// (les deux énumérations suivent le même ordre, le mode par défaut étant la palette globale).
    /// </summary>
    public static KryptonConfigurationMode Mode
    {
        get => (KryptonConfigurationMode)KryptonManager.GlobalPaletteMode;
        set => KryptonManager.GlobalPaletteMode = (PaletteMode)value;
    }
}
