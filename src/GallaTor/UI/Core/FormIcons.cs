namespace GallaTor.UI.Core;

/// <summary>
/// Index des icônes d'état des formulaires.
/// </summary>
public static class FormIcons
{
    /// <summary>
    /// Aucune icône.
    /// </summary>
    public const int NonDefini = -1;

    /// <summary>
    /// Danger jaune.
    /// </summary>
    public const int DangerJaune = 0;

    /// <summary>
    /// Danger rouge.
    /// </summary>
    public const int DangerRouge = 1;

    /// <summary>
    /// Sablier.
    /// </summary>
    public const int Sablier = 2;

    /// <summary>
    /// Loupe.
    /// </summary>
    public const int Loupe = 3;

    /// <summary>
    /// Validation.
    /// </summary>
    public const int Ok = 4;

    /// <summary>
    /// Annulation.
    /// </summary>
    public const int Cancel = 5;

    /// <summary>
    /// Impression.
    /// </summary>
    public const int Imprime = 6;

    /// <summary>
    /// Traitement en cours.
    /// </summary>
    public const int Processing = 7;

    /// <summary>
    /// Ajout.
    /// </summary>
    public const int Ajout = 8;

    /// <summary>
    /// Croix rouge.
    /// </summary>
    public const int CroixRouge = 9;

    /// <summary>
    /// Disquette.
    /// </summary>
    public const int Disquette = 10;

    /// <summary>
    /// Cadenas.
    /// </summary>
    public const int Cadenas = 11;

    /// <summary>
    /// Information.
    /// </summary>
    public const int Information = 12;

    /// <summary>
    /// Importation.
    /// </summary>
    public const int Import = 13;

    /// <summary>
    /// Ouverture.
    /// </summary>
    public const int Ouvrir = 14;
}
