namespace GallaTor.UI.Core;

/// <summary>
/// Demande de choix d'options par l'utilisateur, et sa réponse.
/// </summary>
public class ChooseOptionsEventArgs : EventArgs, IUserCheckOptions
{
    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="ChooseOptionsEventArgs"/>.
    /// </summary>
    /// <param name="titre">Titre de l'interface.</param>
    /// <param name="message">Message affiché dans l'interface.</param>
    /// <param name="elements">Options proposées, dont l'état coché reçoit le choix de l'utilisateur.</param>
    public ChooseOptionsEventArgs(string titre, string message, UserCheckElementCollection elements)
    {
        Titre = titre;
        Message = message;
        Elements = elements;
    }

    /// <summary>
    /// Obtient une valeur indiquant si l'utilisateur a abandonné le choix ; vrai tant qu'aucune réponse n'est donnée.
    /// </summary>
    public bool Cancel { get; private set; } = true;

    /// <summary>
    /// Obtient les options proposées.
    /// </summary>
    public UserCheckElementCollection Elements { get; }

    /// <summary>
    /// Obtient le message affiché dans l'interface.
    /// </summary>
    public string Message { get; }

    /// <summary>
    /// Obtient le titre de l'interface.
    /// </summary>
    public string Titre { get; }

    /// <summary>
    /// Reçoit la réponse de l'interface de choix.
    /// </summary>
    /// <param name="reponse">Interface ayant recueilli le choix de l'utilisateur.</param>
    public void SetReponse(IUserCheckOptions reponse)
    {
        ArgumentNullException.ThrowIfNull(reponse);

        Cancel = reponse.Cancel;
    }
}
