namespace GallaTor.UI.Core;

/// <summary>
/// Taille des images d'un jeu d'images, en pixels de côté.
/// </summary>
public enum BitmapSetSize
{
    /// <summary>
    /// Petites images de 16 pixels de côté.
    /// </summary>
    Small = 16,

    /// <summary>
    /// Images de 32 pixels de côté.
    /// </summary>
    Bitmap32 = 32
}
