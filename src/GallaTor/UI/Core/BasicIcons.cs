namespace GallaTor.UI.Core;

/// <summary>
/// Index des icônes de base d'un jeu d'icônes (<see cref="BaseBitmapSet" />)
/// </summary>
public static class BasicIcons
{
    /// <summary>
    /// Aucune icône
    /// </summary>
    public const int NoIcon = 0;

    /// <summary>
    /// Icône « OK »
    /// </summary>
    public const int Ok = 1;

    /// <summary>
    /// Croix rouge
    /// </summary>
    public const int RedCross = 2;

    /// <summary>
    /// Avertissement
    /// </summary>
    public const int Warning = 3;
}
