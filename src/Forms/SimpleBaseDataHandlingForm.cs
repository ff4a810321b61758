using GallaTor.Data;
using GallaTor.Objets.Core;

namespace GallaTor.Winforms.KryptonToolkit.Forms;

/// <summary>
/// Définit la classe de base du WindowsForm avec gestion des événements d'acquisition de données.
/// </summary>
public class SimpleBaseDataHandlingForm : SimpleBaseForm
{
    /// <summary>
    /// UID du traitement actuel.
    /// </summary>
    private Guid _execUid = Guid.Empty;

    /// <summary>
    /// UID du chargement actuel.
    /// </summary>
    private Guid _loadUid = Guid.Empty;

    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="SimpleBaseDataHandlingForm"/>.
    /// </summary>
    /// <remarks>
    /// Le constructeur sans paramètre est requis pour le fonctionnement du Designer.
    /// </remarks>
    public SimpleBaseDataHandlingForm()
        : base() =>
        InitializeComponent();

    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="SimpleBaseDataHandlingForm"/>.
    /// </summary>
    /// <remarks>
    /// Le constructeur sans paramètre est requis pour le fonctionnement du Designer.
    /// </remarks>
    /// <param name="provider">Référence du conteneur du Designer.</param>
    protected SimpleBaseDataHandlingForm(IServiceProvider provider)
        : base(provider) =>
        InitializeComponent();

    #region Services

    /// <summary>
    /// Traitement déclenché au début de l'exécution d'une requête.
    /// </summary>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    protected virtual void BeginExecQueryAction(BeginExecQueryEventArgs e)
    {
    }

    /// <summary>
    /// Traitement déclenché au début du chargement des données.
    /// </summary>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    protected virtual void BeginLoadDataAction(BeginLoadDataEventArgs e)
    {
    }

    /// <summary>
    /// Connecter les évènements du traitement pour l'affichage.
    /// </summary>
    /// <param name="uiObject">Référence de l'objet de type <see cref="IDataProcesssingEvents"/> contenant les évènements.</param>
    /// <exception cref="ArgumentNullException"></exception>
    protected void ConnectBaseFormEvents(IDataProcesssingEvents uiObject)
    {
        ArgumentNullException.ThrowIfNull(uiObject, nameof(uiObject));

        uiObject.BeginExecQuery += HandleBeginExecQuery;
        uiObject.EndExecQuery += HandleEndExecQuery;
        uiObject.ExecQueryError += HandleExecQueryError;

        uiObject.BeginLoadData += HandleBeginLoadData;
        uiObject.DataLoading += HandleDataLoading;
        uiObject.EndLoadData += HandleEndLoadData;

        // Any ids left over from a previously connected object are cleared, so its unmatched
        // begins cannot block events from this one.
        ResetActions();
    }

    /// <summary>
    /// Traitement déclenché lorsque l'objet est en cours de chargement de données.
    /// </summary>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    protected virtual void DataLoadingAction(DataLoadingEventArgs e)
    {
    }

    /// <summary>
    /// Déconnecter les évènements du traitement pour l'affichage.
    /// </summary>
    /// <param name="uiObject">Référence de l'objet de type <see cref="IDataProcesssingEvents"/> contenant les évènements.</param>
    /// <exception cref="ArgumentNullException"></exception>
    protected void DisconnectBaseFormEvents(IDataProcesssingEvents uiObject)
    {
        ArgumentNullException.ThrowIfNull(uiObject, nameof(uiObject));

        uiObject.BeginExecQuery -= HandleBeginExecQuery;
        uiObject.EndExecQuery -= HandleEndExecQuery;
        uiObject.ExecQueryError -= HandleExecQueryError;

        uiObject.BeginLoadData -= HandleBeginLoadData;
        uiObject.DataLoading -= HandleDataLoading;
        uiObject.EndLoadData -= HandleEndLoadData;

        // Clearing after unsubscribing lets the form accept new processes at once, even if the
        // disconnected object never sent its end events.
        ResetActions();
    }

    /// <summary>
    /// Traitement déclenché à la fin de l'exécution d'une requête.
    /// </summary>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    protected virtual void EndExecQueryAction(EndExecQueryEventArgs e)
    {
    }

    /// <summary>
    /// Traitement déclenché à la fin du chargement des données.
    /// </summary>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    protected virtual void EndLoadDataAction(EndLoadDataEventArgs e)
    {
    }

    /// <summary>
    /// Traitement déclenché lorsque l'exécution d'une requête a échouée.
    /// </summary>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    protected virtual void ExecQueryErrorAction(ExecQueryErrorEventArgs e)
    {
    }

    /// <summary>
    /// Dirige les messages reçus de manière synchrone vers la procédure appropriée.
    /// </summary>
    /// <param name="sender">Référence de l'objet ayant levé l'évènement.</param>
    /// <param name="e">Argument contextuel à la levée de l'évènement.</param>
    protected void HandleBaseFormEvents(object sender, DataProcessingEventArgs e)
    {
        // A null wrapper or a null payload is silently ignored rather than thrown.
        if (e is null || e.EventArgs is null)
        {
            return;
        }

        // The casts below throw InvalidCastException if EventArgs does not match EventType.
        // DataProcessingEventType.None and any value not listed fall through with no effect.
        switch (e.EventType)
        {
            case DataProcessingEventType.None:
                break;
            case DataProcessingEventType.BeginExecQuery:
                OnBeginExecQuery((BeginExecQueryEventArgs)e.EventArgs);
                break;
            case DataProcessingEventType.EndExecQuery:
                OnEndExecQuery((EndExecQueryEventArgs)e.EventArgs);
                break;
            case DataProcessingEventType.ExecQueryError:
                OnExecQueryError((ExecQueryErrorEventArgs)e.EventArgs);
                break;
            case DataProcessingEventType.BeginLoadData:
                OnBeginLoadData((BeginLoadDataEventArgs)e.EventArgs);
                break;
            case DataProcessingEventType.DataLoading:
                OnDataLoading((DataLoadingEventArgs)e.EventArgs);
                break;
            case DataProcessingEventType.EndLoadData:
                OnEndLoadData((EndLoadDataEventArgs)e.EventArgs);
                break;
        }
    }

    #endregion Services

    #region Gestionnaires d'évènements

    /// <summary>
    /// Procédure déclenchée au début de l'exécution d'une requête.
    /// </summary>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    /// <exception cref="ArgumentNullException"></exception>
    protected virtual void OnBeginExecQuery(BeginExecQueryEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e, nameof(e));

        // While a data load is being tracked, query notifications are ignored, so query and load
        // indicators are never active at the same time.
        if (_loadUid != Guid.Empty)
        {
            return;
        }

        // Only the first query is tracked. Later begins with another id are dropped until the
        // matching end or error clears _execUid, so nested queries do not restart the busy
        // indicator.
        if (_execUid == Guid.Empty)
        {
            BeginExecQueryAction(e);
            // The id is stored after the action runs. If BeginExecQueryAction throws, nothing is
            // tracked and the matching end is ignored.
            _execUid = e.ProcessUniqueId;
        }
    }

    /// <summary>
    /// Procédure déclenchée au début du chargement des données.
    /// </summary>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    /// <exception cref="ArgumentNullException"></exception>
    protected virtual void OnBeginLoadData(BeginLoadDataEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e, nameof(e));

        // A load is accepted only when no query and no other load is tracked, so a nested load
        // does not restart the busy indicator, nor end it before the first load ends.
        if (_execUid == Guid.Empty && _loadUid == Guid.Empty)
        {
            BeginLoadDataAction(e);
            _loadUid = e.ProcessUniqueId;
        }
    }

    /// <summary>
    /// Procédure déclenchée lorsque l'objet est en cours de chargement de données.
    /// </summary>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    /// <exception cref="ArgumentNullException"></exception>
    protected virtual void OnDataLoading(DataLoadingEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e, nameof(e));

        // Progress is forwarded only for the load currently tracked. Events from other or already
        // finished loads are dropped.
        if (_loadUid == e.ProcessUniqueId)
        {
            DataLoadingAction(e);
        }
    }

    /// <summary>
    /// Procédure déclenchée à la fin de l'exécution d'une requête.
    /// </summary>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    /// <exception cref="ArgumentNullException"></exception>
    protected virtual void OnEndExecQuery(EndExecQueryEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e, nameof(e));

        // Mirrors the guard in OnBeginExecQuery: while a load is tracked, query ends are not
        // matched.
        if (_loadUid != Guid.Empty)
        {
            return;
        }

        // Only the end whose id matches the tracked query clears it. Ends from untracked nested
        // queries leave the indicator running.
        if (_execUid == e.ProcessUniqueId)
        {
            EndExecQueryAction(e);
            _execUid = Guid.Empty;
        }
    }

    /// <summary>
    /// Procédure déclenchée à la fin du chargement des données.
    /// </summary>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    /// <exception cref="ArgumentNullException"></exception>
    protected virtual void OnEndLoadData(EndLoadDataEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e, nameof(e));

        // The tracked id is cleared only after EndLoadDataAction returns. If the action throws,
        // the load stays tracked and new queries and loads are refused until ResetActions.
        if (_loadUid == e.ProcessUniqueId)
        {
            EndLoadDataAction(e);
            _loadUid = Guid.Empty;
        }
    }

    /// <summary>
    /// Procédure déclenchée lorsque l'exécution d'une requête a échouée.
    /// </summary>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    /// <exception cref="ArgumentNullException"></exception>
    protected virtual void OnExecQueryError(ExecQueryErrorEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e, nameof(e));

        // An error closes a tracked query exactly like an end does, so either event releases
        // _execUid, but not both.
        if (_loadUid != Guid.Empty)
        {
            return;
        }

        if (_execUid == e.ProcessUniqueId)
        {
            ExecQueryErrorAction(e);
            _execUid = Guid.Empty;
        }
    }

    /// <summary>
    /// RÉinitialiser les identifiants des actions en attente de s'exécuter.
    /// </summary>
    protected void ResetActions()
    {
        // Both ids are cleared. Derived overrides of either reset run here as well.
        ResetQueryAction();
        ResetLoadAction();
    }

    /// <summary>
    /// Réinitialiser l'action de la procédure en attente de s'exécuter.
    /// </summary>
    protected virtual void ResetLoadAction() =>
        _loadUid = Guid.Empty;

    /// <summary>
    /// Réinitialiser l'action de la procédure en attente de s'exécuter.
    /// </summary>
    protected virtual void ResetQueryAction() =>
        _execUid = Guid.Empty;

    /// <summary>
    /// Procédure déclenchée au début de l'exécution d'une requête.
    /// </summary>
    /// <param name="sender">Référence de l'objet ayant levé l'évènement.</param>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    private void HandleBeginExecQuery(object sender, BeginExecQueryEventArgs e) =>
        OnBeginExecQuery(e);

    /// <summary>
    /// Procédure déclenchée au début du chargement des données.
    /// </summary>
    /// <param name="sender">Référence de l'objet ayant levé l'évènement.</param>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    private void HandleBeginLoadData(object sender, BeginLoadDataEventArgs e) =>
        OnBeginLoadData(e);

    /// <summary>
    /// Procédure déclenchée lorsque l'objet est en cours de chargement de données.
    /// </summary>
    /// <param name="sender">Référence de l'objet ayant levé l'évènement.</param>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    private void HandleDataLoading(object sender, DataLoadingEventArgs e) =>
        OnDataLoading(e);

    /// <summary>
    /// Procédure déclenchée à la fin de l'exécution d'une requête.
    /// </summary>
    /// <param name="sender">Référence de l'objet ayant levé l'évènement.</param>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    private void HandleEndExecQuery(object sender, EndExecQueryEventArgs e) =>
        OnEndExecQuery(e);

    /// <summary>
    /// Procédure déclenchée à la fin du chargement des données.
    /// </summary>
    /// <param name="sender">Référence de l'objet ayant levé l'évènement.</param>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    private void HandleEndLoadData(object sender, EndLoadDataEventArgs e) =>
        OnEndLoadData(e);

    /// <summary>
    /// Procédure déclenchée lorsque l'exécution d'une requête a échouée.
    /// </summary>
    /// <param name="sender">Référence de l'objet ayant levé l'évènement.</param>
    /// <param name="e">Éléments contextuelles de l'événement.</param>
    private void HandleExecQueryError(object sender, ExecQueryErrorEventArgs e) =>
        OnExecQueryError(e);

    #endregion Gestionnaires d'évènements

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        SuspendLayout();
        // 
        // SimpleBaseDataHandlingForm
        // 
        AutoScaleMode = AutoScaleMode.Inherit;
        ClientSize = new Size(491, 429);
        Name = "SimpleBaseDataHandlingForm";
        ResumeLayout(false);
    }
}
