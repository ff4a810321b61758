namespace GallaTor.UI.Core;

/// <summary>
/// Demandes d'un objet métier à l'interface qui l'affiche.
/// </summary>
public interface IUserInterfaceEvents
{
    /// <summary>
    /// Évènement déclenché pour demander le rafraîchissement de l'interface.
    /// </summary>
    event EventHandler UIRefresh;

    /// <summary>
    /// Évènement déclenché pour demander le décompte des éléments affichés.
    /// </summary>
    event EventHandler UICompteElements;

    /// <summary>
    /// Évènement déclenché pour demander le retour au curseur par défaut.
    /// </summary>
    event EventHandler UICursorSetDefaut;

    /// <summary>
    /// Évènement déclenché pour demander l'affichage du curseur sablier.
    /// </summary>
    event EventHandler UICursorSetHourglass;

    /// <summary>
    /// Évènement déclenché pour demander l'initialisation de la barre de progression.
    /// </summary>
    event EventHandler<ProgressBarInitializeEventArgs> UIProgressBarInitialize;

    /// <summary>
    /// Évènement déclenché pour demander la réinitialisation de la barre de progression.
    /// </summary>
    event EventHandler UIProgressBarReset;

    /// <summary>
    /// Évènement déclenché pour demander le changement de valeur de la barre de progression.
    /// </summary>
    event EventHandler<ProgressBarSetValueEventArgs> UIProgressBarSetValue;

    /// <summary>
    /// Évènement déclenché pour demander la réinitialisation de toutes les informations du panneau d'état.
    /// </summary>
    event EventHandler UIResetAllStatusInfo;

    /// <summary>
    /// Évènement déclenché pour demander l'effacement du message du panneau d'état.
    /// </summary>
    event EventHandler UIStatusClearInfo;

    /// <summary>
    /// Évènement déclenché pour demander l'affichage d'un message dans le panneau d'état.
    /// </summary>
    event EventHandler<StatusSetInfoEventArgs> UIStatusSetInfo;

    /// <summary>
    /// Évènement déclenché pour demander le choix d'options par l'utilisateur.
    /// </summary>
    event EventHandler<ChooseOptionsEventArgs> UIChooseOptionsUI;

    /// <summary>
    /// Évènement déclenché pour demander le choix d'une imprimante par l'utilisateur.
    /// </summary>
    event EventHandler<ChoosePrinterEventArgs> UIChoosePrinterUI;
}
