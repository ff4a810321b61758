namespace GallaTor.UI.Core;

/// <summary>
/// Type de la colonne affichant un champ dans une grille
/// </summary>
public enum FieldVisualType
{
    /// <summary>
    /// Zone de texte
    /// </summary>
    TextEdit,

    /// <summary>
    /// Case à cocher
    /// </summary>
    CheckBox,

    /// <summary>
    /// Liste déroulante (source exposant Id et Description)
    /// </summary>
    ComboBox,

    /// <summary>
    /// Saisie de date
    /// </summary>
    DateEdit,

    /// <summary>
    /// Image
    /// </summary>
    Image,

    /// <summary>
    /// Icône désignée par son index dans le jeu d'icônes de la colonne
    /// </summary>
    Icon,

    /// <summary>
    /// Saisie d'un nombre décimal
    /// </summary>
    NumericEdit
}
