using GallaTor.Data;
using GallaTor.Objets.Core;

namespace GallaTor.UI.Core;

/// <summary>
/// Modèle d'interface .NET Framework : un objet métier qui transmet ses demandes d'affichage et ses évènements de traitement des données au formulaire qui l'affiche.
/// </summary>
public abstract class NetFxUIModel : IGdiUserInterfaceEvents, IDataProcesssingEvents
{
    /// <inheritdoc/>
    public event EventHandler? UIRefresh;

    /// <inheritdoc/>
    public event EventHandler? UICompteElements;

    /// <inheritdoc/>
    public event EventHandler? UICursorSetDefaut;

    /// <inheritdoc/>
    public event EventHandler? UICursorSetHourglass;

    /// <inheritdoc/>
    public event EventHandler<ProgressBarInitializeEventArgs>? UIProgressBarInitialize;

    /// <inheritdoc/>
    public event EventHandler? UIProgressBarReset;

    /// <inheritdoc/>
    public event EventHandler<ProgressBarSetValueEventArgs>? UIProgressBarSetValue;

    /// <inheritdoc/>
    public event EventHandler? UIResetAllStatusInfo;

    /// <inheritdoc/>
    public event EventHandler? UIStatusClearInfo;

    /// <inheritdoc/>
    public event EventHandler<StatusSetInfoEventArgs>? UIStatusSetInfo;

    /// <inheritdoc/>
    public event EventHandler<ChooseOptionsEventArgs>? UIChooseOptionsUI;

    /// <inheritdoc/>
    public event EventHandler<ChoosePrinterEventArgs>? UIChoosePrinterUI;

    /// <inheritdoc/>
    public event EventHandler<GdiPrintPreviewEventArgs>? UIGdiPrintPreviewUI;

    /// <inheritdoc/>
    public event EventHandler<BeginExecQueryEventArgs>? BeginExecQuery;

    /// <inheritdoc/>
    public event EventHandler<EndExecQueryEventArgs>? EndExecQuery;

    /// <inheritdoc/>
    public event EventHandler<ExecQueryErrorEventArgs>? ExecQueryError;

    /// <inheritdoc/>
    public event EventHandler<BeginLoadDataEventArgs>? BeginLoadData;

    /// <inheritdoc/>
    public event EventHandler<DataLoadingEventArgs>? DataLoading;

    /// <inheritdoc/>
    public event EventHandler<EndLoadDataEventArgs>? EndLoadData;

    /// <summary>
    /// Déclenche l'évènement <see cref="UIRefresh"/> pour demander le rafraîchissement de l'interface.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnUIRefresh(EventArgs e) =>
        UIRefresh?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="UICompteElements"/> pour demander le décompte des éléments affichés.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnUICompteElements(EventArgs e) =>
        UICompteElements?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="UICursorSetDefaut"/> pour demander le retour au curseur par défaut.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnUICursorSetDefaut(EventArgs e) =>
        UICursorSetDefaut?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="UICursorSetHourglass"/> pour demander l'affichage du curseur sablier.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnUICursorSetHourglass(EventArgs e) =>
        UICursorSetHourglass?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="UIProgressBarInitialize"/> pour demander l'initialisation de la barre de progression.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnUIProgressBarInitialize(ProgressBarInitializeEventArgs e) =>
        UIProgressBarInitialize?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="UIProgressBarReset"/> pour demander la réinitialisation de la barre de progression.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnUIProgressBarReset(EventArgs e) =>
        UIProgressBarReset?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="UIProgressBarSetValue"/> pour demander le changement de valeur de la barre de progression.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnUIProgressBarSetValue(ProgressBarSetValueEventArgs e) =>
        UIProgressBarSetValue?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="UIResetAllStatusInfo"/> pour demander la réinitialisation de toutes les informations du panneau d'état.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnUIResetAllStatusInfo(EventArgs e) =>
        UIResetAllStatusInfo?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="UIStatusClearInfo"/> pour demander l'effacement du message du panneau d'état.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnUIStatusClearInfo(EventArgs e) =>
        UIStatusClearInfo?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="UIStatusSetInfo"/> pour demander l'affichage d'un message dans le panneau d'état.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnUIStatusSetInfo(StatusSetInfoEventArgs e) =>
        UIStatusSetInfo?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="UIChooseOptionsUI"/> pour demander le choix d'options par l'utilisateur.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnUIChooseOptionsUI(ChooseOptionsEventArgs e) =>
        UIChooseOptionsUI?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="UIChoosePrinterUI"/> pour demander le choix d'une imprimante par l'utilisateur.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnUIChoosePrinterUI(ChoosePrinterEventArgs e) =>
        UIChoosePrinterUI?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="UIGdiPrintPreviewUI"/> pour demander l'aperçu avant impression d'un document.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnUIGdiPrintPreviewUI(GdiPrintPreviewEventArgs e) =>
        UIGdiPrintPreviewUI?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="BeginExecQuery"/> au début de l'exécution d'une requête.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnBeginExecQuery(BeginExecQueryEventArgs e) =>
        BeginExecQuery?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="EndExecQuery"/> à la fin de l'exécution d'une requête.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnEndExecQuery(EndExecQueryEventArgs e) =>
        EndExecQuery?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="ExecQueryError"/> lorsque l'exécution d'une requête a échoué.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnExecQueryError(ExecQueryErrorEventArgs e) =>
        ExecQueryError?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="BeginLoadData"/> au début du chargement des données.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnBeginLoadData(BeginLoadDataEventArgs e) =>
        BeginLoadData?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="DataLoading"/> pendant le chargement des données.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnDataLoading(DataLoadingEventArgs e) =>
        DataLoading?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'évènement <see cref="EndLoadData"/> à la fin du chargement des données.
    /// </summary>
    /// <param name="e">Éléments contextuels de l'évènement.</param>
    protected virtual void OnEndLoadData(EndLoadDataEventArgs e) =>
        EndLoadData?.Invoke(this, e);
}
