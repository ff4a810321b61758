using System.Collections.ObjectModel;

namespace GallaTor.UI.Specialized;

/// <summary>
/// Collection d'éléments de liste déroulante identifiés par un entier.
/// </summary>
public class IntegerComboItemCollection : Collection<IntegerComboItem>
{
    /// <summary>
    /// Ajoute un élément avec son modèle.
    /// </summary>
    /// <param name="id">Identifiant de l'élément.</param>
    /// <param name="libelle">Libellé affiché.</param>
    /// <param name="model">Modèle associé.</param>
    public void Add(int id, string libelle, object? model)
    {
        Add(new IntegerComboItem(id, libelle, model));
    }
}
