namespace GallaTor.UI.Core;

/// <summary>
/// Option proposée au choix de l'utilisateur.
/// </summary>
public class UserCheckElement
{
    /// <summary>
    /// Obtient ou définit le libellé de l'option.
    /// </summary>
    public string Libelle { get; set; }

    /// <summary>
    /// Obtient ou définit une valeur indiquant si l'option est cochée.
    /// </summary>
    public bool Checked { get; set; }

    /// <summary>
    /// Obtient ou définit la position de l'option dans la liste affichée.
    /// </summary>
    public int IndexInList { get; set; }
}
