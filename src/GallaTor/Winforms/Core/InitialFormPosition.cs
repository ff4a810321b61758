namespace GallaTor.Winforms.Core;

/// <summary>
/// Position initiale d'un formulaire à son affichage.
/// </summary>
public enum InitialFormPosition
{
    /// <summary>
    /// La position n'est pas modifiée.
    /// </summary>
    Automatic,

    /// <summary>
    /// Centré sur le formulaire propriétaire.
    /// </summary>
    CenterToParent,

    /// <summary>
    /// Centré dans la zone cliente du parent MDI.
    /// </summary>
    MdiParentCenter,

    /// <summary>
    /// Centré dans la zone de travail de l'écran.
    /// </summary>
    CenterScreen
}
