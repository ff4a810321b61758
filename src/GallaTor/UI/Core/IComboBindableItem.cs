namespace GallaTor.UI.Core;

/// <summary>
/// Elément pouvant être lié à une liste déroulante : il donne les noms des membres valeur et texte, le type de la valeur et le modèle porté.
/// </summary>
public interface IComboBindableItem
{
    /// <summary>
    /// Nom du membre affiché dans la liste.
    /// </summary>
    string DisplayMemberName { get; }

    /// <summary>
    /// Modèle associé à l'élément.
    /// </summary>
    object? Model { get; }

    /// <summary>
    /// Nom du membre servant de valeur (identifiant) dans la liste.
    /// </summary>
    string ValueMemberName { get; }

    /// <summary>
    /// Type de la valeur (identifiant) de l'élément.
    /// </summary>
    Type ValueMemberType { get; }
}
