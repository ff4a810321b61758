namespace GallaTor.UI.Core;

/// <summary>
/// Demande de choix d'une imprimante par l'utilisateur, et sa réponse.
/// </summary>
public class ChoosePrinterEventArgs : EventArgs, IUserChoosePrinter
{
    /// <summary>
    /// Obtient une valeur indiquant si l'on abandonne l'impression ; vrai tant qu'aucune réponse n'est donnée.
    /// </summary>
    public bool CancelPrint { get; private set; } = true;

    /// <summary>
    /// Obtient le nom de l'imprimante désignée.
    /// </summary>
    public string NewPrinter { get; private set; }

    /// <summary>
    /// Obtient le nom de l'imprimante originale.
    /// </summary>
    public string OldPrinter { get; private set; }

    /// <summary>
    /// Reçoit la réponse de l'interface de choix.
    /// </summary>
    /// <param name="reponse">Interface ayant recueilli le choix de l'utilisateur.</param>
    public void SetReponse(IUserChoosePrinter reponse)
    {
        ArgumentNullException.ThrowIfNull(reponse);

        CancelPrint = reponse.CancelPrint;
        NewPrinter = reponse.NewPrinter;
        OldPrinter = reponse.OldPrinter;
    }
}
