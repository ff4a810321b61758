namespace GallaTor.UI.Core;

/// <summary>
/// Demandes d'un composant à son formulaire parent.
/// </summary>
public interface IUserInterfaceComplientEvents
{
    /// <summary>
    /// Évènement déclenché pour demander le décompte des éléments affichés.
    /// </summary>
    event EventHandler ParentRequireCompteElements;

    /// <summary>
    /// Évènement déclenché pour demander le retour au curseur par défaut.
    /// </summary>
    event EventHandler ParentRequireCursorSetDefaut;

    /// <summary>
    /// Évènement déclenché pour demander l'affichage du curseur sablier.
    /// </summary>
    event EventHandler ParentRequireCursorSetHourglass;

    /// <summary>
    /// Évènement déclenché pour demander l'initialisation de la barre de progression.
    /// </summary>
    event EventHandler<ProgressBarInitializeEventArgs> ParentRequireProgressBarInitialize;

    /// <summary>
    /// Évènement déclenché pour demander la réinitialisation de la barre de progression.
    /// </summary>
    event EventHandler ParentRequireProgressBarReset;

    /// <summary>
    /// Évènement déclenché pour demander le changement de valeur de la barre de progression.
    /// </summary>
    event EventHandler<ProgressBarSetValueEventArgs> ParentRequireProgressBarSetValue;

    /// <summary>
    /// Évènement déclenché pour demander la réinitialisation de toutes les informations du panneau d'état.
    /// </summary>
    event EventHandler ParentRequireResetAllStatusInfo;

    /// <summary>
    /// Évènement déclenché pour demander l'effacement du message du panneau d'état.
    /// </summary>
    event EventHandler ParentRequireStatusClearInfo;

    /// <summary>
    /// Évènement déclenché pour demander l'affichage d'un message dans le panneau d'état.
    /// </summary>
    event EventHandler<StatusSetInfoEventArgs> ParentRequireStatusSetInfo;

    /// <summary>
    /// Évènement déclenché pour demander le choix d'options par l'utilisateur.
    /// </summary>
    event EventHandler<ChooseOptionsEventArgs> ParentRequireChooseOptionsUI;

    /// <summary>
    /// Évènement déclenché pour demander le choix d'une imprimante par l'utilisateur.
    /// </summary>
    event EventHandler<ChoosePrinterEventArgs> ParentRequireChoosePrinterUI;

    /// <summary>
    /// Évènement déclenché pour demander l'aperçu avant impression d'un document.
    /// </summary>
    event EventHandler<GdiPrintPreviewEventArgs> ParentRequireGdiPrintPreviewUI;
}
