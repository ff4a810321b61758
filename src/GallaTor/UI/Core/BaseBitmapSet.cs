namespace GallaTor.UI.Core;

/// <summary>
/// Jeu d'images indexées, toutes ramenées à la taille du jeu.
/// </summary>
public abstract class BaseBitmapSet
{
    /// <summary>
    /// Images du jeu selon leur index.
    /// </summary>
    private readonly Dictionary<int, Image> _images = new();

    /// <summary>
    /// Côté des images du jeu, en pixels.
    /// </summary>
    private readonly int _cote;

    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="BaseBitmapSet"/>.
    /// </summary>
    /// <param name="taille">Taille des images du jeu.</param>
    protected BaseBitmapSet(BitmapSetSize taille) =>
        _cote = (int)taille;

    /// <summary>
    /// Obtient l'image du jeu sous l'index fourni.
    /// </summary>
    /// <param name="index">Index de l'image.</param>
    /// <returns>L'image à la taille du jeu, ou <c>null</c> si aucune image ne porte cet index.</returns>
    public Image? GrabImage(int index) =>
        _images.TryGetValue(index, out Image image) ? image : null;

    /// <summary>
    /// Ajoute une icône au jeu sous l'index fourni.
    /// </summary>
    /// <param name="index">Index de l'image.</param>
    /// <param name="icone">Icône à ajouter.</param>
    protected void AddIcon(int index, Icon icone)
    {
        using Icon iconeTaille = new(icone, _cote, _cote);
        using Bitmap image = iconeTaille.ToBitmap();
        AddImage(index, image);
    }

    /// <summary>
    /// Ajoute une image au jeu sous l'index fourni.
    /// </summary>
    /// <param name="index">Index de l'image.</param>
    /// <param name="image">Image à ajouter.</param>
    protected void AddImage(int index, Image image) =>
        _images[index] = new Bitmap(image, _cote, _cote);
}
