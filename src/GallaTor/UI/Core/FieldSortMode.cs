namespace GallaTor.UI.Core;

/// <summary>
/// Mode de tri de la colonne affichant un champ dans une grille
/// </summary>
public enum FieldSortMode
{
    /// <summary>
    /// Tri automatique par un clic sur l'en-tête
    /// </summary>
    Automatic,

    /// <summary>
    /// Colonne non triable
    /// </summary>
    NotSortable,

    /// <summary>
    /// Tri numérique, effectué par le code appelant
    /// </summary>
    Numeric
}
