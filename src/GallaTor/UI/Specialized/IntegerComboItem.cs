namespace GallaTor.UI.Specialized;

/// <summary>
/// Elément de liste déroulante identifié par un entier.
/// </summary>
/// <param name="id">Identifiant de l'élément.</param>
/// <param name="libelle">Libellé affiché.</param>
/// <param name="model">Modèle associé.</param>
public class IntegerComboItem(int id, string libelle, object? model) : BaseComboItem<int>(id, libelle, model)
{
}
