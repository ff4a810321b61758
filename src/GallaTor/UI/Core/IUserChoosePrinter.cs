namespace GallaTor.UI.Core;

/// <summary>
/// Choix de l'imprimante par l'utilisateur.
/// </summary>
public interface IUserChoosePrinter
{
    /// <summary>
    /// Obtient une valeur indiquant si l'on abandonne l'impression.
    /// </summary>
    bool CancelPrint { get; }

    /// <summary>
    /// Obtient le nom de l'imprimante désignée.
    /// </summary>
    string NewPrinter { get; }

    /// <summary>
    /// Obtient le nom de l'imprimante originale.
    /// </summary>
    string OldPrinter { get; }
}
