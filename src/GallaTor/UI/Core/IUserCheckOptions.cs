namespace GallaTor.UI.Core;

/// <summary>
/// Options proposées au choix de l'utilisateur.
/// </summary>
public interface IUserCheckOptions
{
    /// <summary>
    /// Obtient le titre de l'interface.
    /// </summary>
    string Titre { get; }

    /// <summary>
    /// Obtient le message affiché au-dessus des options.
    /// </summary>
    string Message { get; }

    /// <summary>
    /// Obtient les options, cochées ou non.
    /// </summary>
    UserCheckElementCollection Elements { get; }

    /// <summary>
    /// Obtient une valeur indiquant si l'utilisateur a abandonné le choix.
    /// </summary>
    bool Cancel { get; }
}
