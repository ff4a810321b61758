namespace GallaTor.Winforms.KryptonToolkit;

/// <summary>
///   Interface pour utiliser le contrôle <see cref="PrinterSelector">PrinterSelector</see>.
/// </summary>
public interface IKryptonMode
{
    /// <summary>
    ///   Obtient ou définit le mode de configuration Krypton.
    /// </summary>
    KryptonConfigurationMode KryptonMode { get; set; }
}
