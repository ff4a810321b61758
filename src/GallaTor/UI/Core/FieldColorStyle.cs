namespace GallaTor.UI.Core;

/// <summary>
/// Style de couleur des cellules de la colonne affichant un champ dans une grille
/// </summary>
public enum FieldColorStyle
{
    /// <summary>
    /// Couleur par défaut
    /// </summary>
    Automatic,

    /// <summary>
    /// Offre
    /// </summary>
    Offre,

    /// <summary>
    /// Offre en attente de confirmation
    /// </summary>
    OffreMoyenneConfirmation,

    /// <summary>
    /// Parrain
    /// </summary>
    Parrain,

    /// <summary>
    /// Salarié verrouillé
    /// </summary>
    SalarieLocked,

    /// <summary>
    /// Salarié en lecture seule
    /// </summary>
    SalarieReadOnly,

    /// <summary>
    /// Salarié à surveiller
    /// </summary>
    SalarieWarning
}
