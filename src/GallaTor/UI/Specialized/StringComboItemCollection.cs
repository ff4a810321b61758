using System.Collections.ObjectModel;

namespace GallaTor.UI.Specialized;

/// <summary>
/// Collection d'éléments de liste déroulante identifiés par une chaîne.
/// </summary>
public class StringComboItemCollection : Collection<StringComboItem>
{
    /// <summary>
    /// Ajoute un élément sans modèle.
    /// </summary>
    /// <param name="id">Identifiant de l'élément.</param>
    /// <param name="libelle">Libellé affiché.</param>
    public void Add(string id, string libelle)
    {
        Add(new StringComboItem(id, libelle, null));
    }
}
