namespace GallaTor.UI.Specialized;

/// <summary>
/// Elément de liste déroulante identifié par une chaîne.
/// </summary>
/// <param name="id">Identifiant de l'élément.</param>
/// <param name="libelle">Libellé affiché.</param>
/// <param name="model">Modèle associé.</param>
public class StringComboItem(string id, string libelle, object? model) : BaseComboItem<string>(id, libelle, model)
{
}
