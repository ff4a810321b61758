using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GallaTor.Data;
using GallaTor.Extensions;
using GallaTor.UI.Core;
using GallaTor.Winforms.Core;

namespace GallaTor.Winforms.KryptonToolkit.Forms;

/// <summary>
/// Formulaire de base permettant de gérer les indicateurs d'état : Image parlante, curseur, barre de progression.<br />
/// Offre par la même occasion les fonctions et procédures de changement du format général du formulaire.
/// </summary>
public partial class BaseForm : SimpleBaseDataHandlingForm
{
    #region Variables

    private FormStatusImageSet _statusImageSet;

    private Image _imageBanniere;
    private bool _showBanniere;
    private string _texteBanniere;
    private string _titreBanniere;

    #endregion

    #region Constructeur

    public BaseForm()
    {
        InitializeComponent();
        InitializeClass();
    }

    protected BaseForm(IServiceProvider provider) : base(provider)
    {
        InitializeComponent();
        InitializeClass();
    }

    #endregion

    #region Propriétés

    [Browsable(true)]
    [Category("Bannière")]
    [DefaultValue(typeof(Image), null)]
    [Bindable(true)]
    public Image BanniereImage
    {
        // Setting any banner property relays out the whole banner immediately, so changes appear
        // at design time too.
        get => _imageBanniere;
        set
        {
            _imageBanniere = value;
            MajBanniere();
        }
    }

    [Browsable(true)]
    [Category("Bannière")]
    [DefaultValue("Saisissez le texte de la bannière")]
    [Bindable(true)]
    public string BanniereTexte
    {
        get => _texteBanniere;
        set
        {
            _texteBanniere = value;
            MajBanniere();
        }
    }

    [Browsable(true)]
    [Category("Bannière")]
    [DefaultValue("Saisissez le titre de la bannière")]
    [Bindable(true)]
    public string BanniereTitre
    {
        get => _titreBanniere;
        set
        {
            _titreBanniere = value;
            MajBanniere();
        }
    }

    [Browsable(true)]
    [Category("Bannière")]
    [DefaultValue(false)]
    [Bindable(true)]
    public bool ShowBanniere
    {
        get => _showBanniere;
        set
        {
            _showBanniere = value;
            MajBanniere();
        }
    }

    [DefaultValue(false)]
    public new bool ShowInTaskbar
    {
        // Redeclared only to change the designer default to false; reads and writes go straight to
        // the base property.
        get => base.ShowInTaskbar;
        set => base.ShowInTaskbar = value;
    }

    /// <summary>
    /// Détermine s'il faut ou non afficher la zone de texte de redimensionnement sur la barre d'état.
    /// </summary>
    [Browsable(true)]
    [Category("Apparence")]
    [DefaultValue(true)]
    [Bindable(true)]
    public bool ShowSizeGrip
    {
        // The grip belongs to the status strip, so it is only seen when ShowStatusStrip is true.
        get => statusBar.SizingGrip;
        set => statusBar.SizingGrip = value;
    }

    /// <summary>
    /// Détermine s'il faut ou non afficher la barre d'état.
    /// </summary>
    [Browsable(true)]
    [Category("Apparence")]
    [DefaultValue(false)]
    [Bindable(true)]
    public bool ShowStatusStrip
    {
        get => statusBar.Visible;
        set => statusBar.Visible = value;
    }

    /// <summary>
    /// Propriété permettant de savoir si la barre de progression a déjà été initialisée ou non.
    /// </summary>
    protected bool ProgressBarInitialized => StatusPrgBar.Visible;

    /// <summary>
    /// Propriété permettant d'accèder à la valeur maximale possible pour la barre de progression.
    /// </summary>
    protected int ProgressBarMaximum => StatusPrgBar.Maximum;

    /// <summary>
    /// Propriété permettant d'accèder à la valeur courante de la barre de progression.
    /// </summary>
    protected int ProgressBarValue => StatusPrgBar.Value;

    #endregion

    #region Procédures & fonctions protégées

    /// <summary>
    /// Action à effectuer lorsque l'élément begin exec query a été atteint.
    /// </summary>
    /// <param name="e"></param>
    protected override void BeginExecQueryAction(BeginExecQueryEventArgs e)
    {
        CursorSetHourglass();
    }

    /// <summary>
    /// Action à effectuer lorsque l'élément begin load data a été atteint.
    /// </summary>
    /// <param name="e"></param>
    protected override void BeginLoadDataAction(BeginLoadDataEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e);

        CursorSetHourglass();
        // The event total becomes the progress maximum; each loaded row then moves the bar through
        // DataLoadingAction.
        ProgressBarInitialize(e.Total);
    }

    protected void CompteElements()
    {
        OnCompteElements(EventArgs.Empty);
    }


    /// <summary>
    /// Connecte les événements du userinterface parent à ce form.
    /// </summary>
    /// <param name="uiObject"></param>
    protected void ConnectBaseFormEvents(NetFxUIModel uiObject)
    {
        ArgumentNullException.ThrowIfNull(uiObject);

        // Each Connect overload must be matched by the Disconnect overload of the same type, or
        // the source keeps a reference to this form and its handlers stay live after the form
        // closes.
        uiObject.UIRefresh += HandleUIRefresh;
        uiObject.UICompteElements += HandleCompteElements;
        uiObject.UICursorSetDefaut += HandleCursorSetDefaut;
        uiObject.UICursorSetHourglass += HandleCursorSetHourglass;
        uiObject.UIProgressBarInitialize += HandleProgressBarInitialize;
        uiObject.UIProgressBarReset += HandleProgressBarReset;
        uiObject.UIProgressBarSetValue += HandleProgressBarSetValue;
        uiObject.UIResetAllStatusInfo += HandleResetAllStatusInfo;
        uiObject.UIStatusClearInfo += HandleStatusClearInfo;
        uiObject.UIStatusSetInfo += HandleStatusSetInfo;
        uiObject.UIChooseOptionsUI += ShowChooseOptions;
        uiObject.UIChoosePrinterUI += ShowChoosePrinter;
        uiObject.UIGdiPrintPreviewUI += ShowGdiPrintPreview;

        // This overload alone also passes the model to the base class, so the base class handlers
        // are wired up as well.
        base.ConnectBaseFormEvents(uiObject);
    }

    /// <summary>
    /// Connecte les événements du userinterface parent à ce form.
    /// </summary>
    /// <param name="uiObject"></param>
    protected void ConnectBaseFormEvents(IGdiUserInterfaceEvents uiObject)
    {
        ArgumentNullException.ThrowIfNull(uiObject);

        uiObject.UIRefresh += HandleUIRefresh;
        uiObject.UICompteElements += HandleCompteElements;
        uiObject.UICursorSetDefaut += HandleCursorSetDefaut;
        uiObject.UICursorSetHourglass += HandleCursorSetHourglass;
        uiObject.UIProgressBarInitialize += HandleProgressBarInitialize;
        uiObject.UIProgressBarReset += HandleProgressBarReset;
        uiObject.UIProgressBarSetValue += HandleProgressBarSetValue;
        uiObject.UIResetAllStatusInfo += HandleResetAllStatusInfo;
        uiObject.UIStatusClearInfo += HandleStatusClearInfo;
        uiObject.UIStatusSetInfo += HandleStatusSetInfo;
        uiObject.UIChooseOptionsUI += ShowChooseOptions;
        uiObject.UIChoosePrinterUI += ShowChoosePrinter;
        uiObject.UIGdiPrintPreviewUI += ShowGdiPrintPreview;
    }

    /// <summary>
    /// Connecte les événements du userinterface parent à ce form.
    /// </summary>
    /// <param name="uiObject"></param>
    protected void ConnectBaseFormEvents(IUserInterfaceEvents uiObject)
    {
        ArgumentNullException.ThrowIfNull(uiObject);

        uiObject.UIRefresh += HandleUIRefresh;
        uiObject.UICompteElements += HandleCompteElements;
        uiObject.UICursorSetDefaut += HandleCursorSetDefaut;
        uiObject.UICursorSetHourglass += HandleCursorSetHourglass;
        uiObject.UIProgressBarInitialize += HandleProgressBarInitialize;
        uiObject.UIProgressBarReset += HandleProgressBarReset;
        uiObject.UIProgressBarSetValue += HandleProgressBarSetValue;
        uiObject.UIResetAllStatusInfo += HandleResetAllStatusInfo;
        uiObject.UIStatusClearInfo += HandleStatusClearInfo;
        uiObject.UIStatusSetInfo += HandleStatusSetInfo;
        uiObject.UIChooseOptionsUI += ShowChooseOptions;
        // This interface exposes no print preview event, so print preview is not wired for it.
        uiObject.UIChoosePrinterUI += ShowChoosePrinter;
    }

    /// <summary>
    /// Connecte les événements du userinterface parent à ce form.
    /// </summary>
    /// <param name="uiObject"></param>
    protected void ConnectBaseFormEvents(IUserInterfaceComplientEvents uiObject)
    {
        ArgumentNullException.ThrowIfNull(uiObject);

        // This interface has no refresh event, so OnUIRefresh is never raised through it.
        uiObject.ParentRequireCompteElements += HandleCompteElements;
        uiObject.ParentRequireCursorSetDefaut += HandleCursorSetDefaut;
        uiObject.ParentRequireCursorSetHourglass += HandleCursorSetHourglass;
        uiObject.ParentRequireProgressBarInitialize += HandleProgressBarInitialize;
        uiObject.ParentRequireProgressBarReset += HandleProgressBarReset;
        uiObject.ParentRequireProgressBarSetValue += HandleProgressBarSetValue;
        uiObject.ParentRequireResetAllStatusInfo += HandleResetAllStatusInfo;
        uiObject.ParentRequireStatusClearInfo += HandleStatusClearInfo;
        uiObject.ParentRequireStatusSetInfo += HandleStatusSetInfo;
        uiObject.ParentRequireChooseOptionsUI += ShowChooseOptions;
        uiObject.ParentRequireChoosePrinterUI += ShowChoosePrinter;
        uiObject.ParentRequireGdiPrintPreviewUI += ShowGdiPrintPreview;
    }

    /// <summary>
    /// Action effectuée à chaque fois qu'une ligne de données a été lue.
    /// </summary>
    /// <param name="e"></param>
    protected override void DataLoadingAction(DataLoadingEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e);

        // Courant is the current row position; values above the total set at begin load are
        // ignored.
        ProgressBarSetValue(e.Courant);
    }

    protected void DisconnectBaseFormEvents(NetFxUIModel uiObject)
    {
        ArgumentNullException.ThrowIfNull(uiObject);

        uiObject.UIRefresh -= HandleUIRefresh;
        uiObject.UICompteElements -= HandleCompteElements;
        uiObject.UICursorSetDefaut -= HandleCursorSetDefaut;
        uiObject.UICursorSetHourglass -= HandleCursorSetHourglass;
        uiObject.UIProgressBarInitialize -= HandleProgressBarInitialize;
        uiObject.UIProgressBarReset -= HandleProgressBarReset;
        uiObject.UIProgressBarSetValue -= HandleProgressBarSetValue;
        uiObject.UIResetAllStatusInfo -= HandleResetAllStatusInfo;
        uiObject.UIStatusClearInfo -= HandleStatusClearInfo;
        uiObject.UIStatusSetInfo -= HandleStatusSetInfo;
        uiObject.UIChooseOptionsUI -= ShowChooseOptions;
        uiObject.UIChoosePrinterUI -= ShowChoosePrinter;
        uiObject.UIGdiPrintPreviewUI -= ShowGdiPrintPreview;

        // Mirrors the connect overload: handlers here are removed before the base class ones.
        base.DisconnectBaseFormEvents(uiObject);
    }

    protected void DisconnectBaseFormEvents(IGdiUserInterfaceEvents uiObject)
    {
        ArgumentNullException.ThrowIfNull(uiObject);

        uiObject.UIRefresh -= HandleUIRefresh;
        uiObject.UICompteElements -= HandleCompteElements;
        uiObject.UICursorSetDefaut -= HandleCursorSetDefaut;
        uiObject.UICursorSetHourglass -= HandleCursorSetHourglass;
        uiObject.UIProgressBarInitialize -= HandleProgressBarInitialize;
        uiObject.UIProgressBarReset -= HandleProgressBarReset;
        uiObject.UIProgressBarSetValue -= HandleProgressBarSetValue;
        uiObject.UIResetAllStatusInfo -= HandleResetAllStatusInfo;
        uiObject.UIStatusClearInfo -= HandleStatusClearInfo;
        uiObject.UIStatusSetInfo -= HandleStatusSetInfo;
        uiObject.UIChooseOptionsUI -= ShowChooseOptions;
        uiObject.UIChoosePrinterUI -= ShowChoosePrinter;
        uiObject.UIGdiPrintPreviewUI -= ShowGdiPrintPreview;
    }

    protected void DisconnectBaseFormEvents(IUserInterfaceEvents uiObject)
    {
        ArgumentNullException.ThrowIfNull(uiObject);

        uiObject.UIRefresh -= HandleUIRefresh;
        uiObject.UICompteElements -= HandleCompteElements;
        uiObject.UICursorSetDefaut -= HandleCursorSetDefaut;
        uiObject.UICursorSetHourglass -= HandleCursorSetHourglass;
        uiObject.UIProgressBarInitialize -= HandleProgressBarInitialize;
        uiObject.UIProgressBarReset -= HandleProgressBarReset;
        uiObject.UIProgressBarSetValue -= HandleProgressBarSetValue;
        uiObject.UIResetAllStatusInfo -= HandleResetAllStatusInfo;
        uiObject.UIStatusClearInfo -= HandleStatusClearInfo;
        uiObject.UIStatusSetInfo -= HandleStatusSetInfo;
        uiObject.UIChooseOptionsUI -= ShowChooseOptions;
        uiObject.UIChoosePrinterUI -= ShowChoosePrinter;
    }

    protected void DisconnectBaseFormEvents(IUserInterfaceComplientEvents uiObject)
    {
        ArgumentNullException.ThrowIfNull(uiObject);

        uiObject.ParentRequireCompteElements -= HandleCompteElements;
        uiObject.ParentRequireCursorSetDefaut -= HandleCursorSetDefaut;
        uiObject.ParentRequireCursorSetHourglass -= HandleCursorSetHourglass;
        uiObject.ParentRequireProgressBarInitialize -= HandleProgressBarInitialize;
        uiObject.ParentRequireProgressBarReset -= HandleProgressBarReset;
        uiObject.ParentRequireProgressBarSetValue -= HandleProgressBarSetValue;
        uiObject.ParentRequireResetAllStatusInfo -= HandleResetAllStatusInfo;
        uiObject.ParentRequireStatusClearInfo -= HandleStatusClearInfo;
        uiObject.ParentRequireStatusSetInfo -= HandleStatusSetInfo;
        uiObject.ParentRequireChooseOptionsUI -= ShowChooseOptions;
        uiObject.ParentRequireChoosePrinterUI -= ShowChoosePrinter;
        uiObject.ParentRequireGdiPrintPreviewUI -= ShowGdiPrintPreview;
    }

    /// <summary>
    /// Action à effectuer lorsque l'élément end exec query a été atteint.
    /// </summary>
    /// <param name="e"></param>
    protected override void EndExecQueryAction(EndExecQueryEventArgs e)
    {
        // Resetting on the end event restores the cursor and status strip even when no progress
        // bar was shown for the query.
        ResetAllStatusInfo();
    }

    /// <summary>
    /// Action à effectuer lorsque l'élément end load data a été atteint.
    /// </summary>
    /// <param name="e"></param>
    protected override void EndLoadDataAction(EndLoadDataEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e);

        ResetAllStatusInfo();
    }

    /// <summary>
    /// Action à effectuer lorsque l'élément exec query error a été atteint.
    /// </summary>
    /// <param name="e"></param>
    protected override void ExecQueryErrorAction(ExecQueryErrorEventArgs e)
    {
        // On a query error the status strip is reset just as on success, so a failed query never
        // leaves the hourglass cursor or a half-filled bar.
        ResetAllStatusInfo();
    }

    /// <summary>
    /// Procédure appelée lorsqu'un objet provoque la déclaration de fonction begin exec query.<br />
    /// Rend le curseur actif sous forme de sablier pour indiquer l'activité de l'application.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnBeginExecQuery(BeginExecQueryEventArgs e)
    {
        base.OnBeginExecQuery(e);
    }

    /// <summary>
    /// Procédure appelée lorsqu'un objet provoque la déclaration de fonction begin load data.<br />
    /// Initialise la barre de progression avec la valeur maximale saisie.<br />
    /// Rend le curseur actif sous forme de sablier pour indiquer l'activité de l'application.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnBeginLoadData(BeginLoadDataEventArgs e)
    {
        base.OnBeginLoadData(e);
    }

    /// <summary>
    /// Cette fonction doit compter les rangées du query actif.
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnCompteElements(EventArgs e)
    {
    }

    /// <summary>
    /// Procédure appelée lorsqu'un objet provoque la déclaration de fonction data loading.<br />
    /// Incrémente la barre de progression de sa valeur courante en cours de travail.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnDataLoading(DataLoadingEventArgs e)
    {
        base.OnDataLoading(e);
    }

    /// <summary>
    /// Procédure appelée lorsqu'un objet provoque la déclaration de fonction end exec query.<br />
    /// Rend le curseur actif sous forme standard pour l'environnement de travail.<br />
    /// Réinitialise le panneau d'état à ses valeurs par défaut.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnEndExecQuery(EndExecQueryEventArgs e)
    {
        base.OnEndExecQuery(e);
    }

    /// <summary>
    /// Procédure appelée lorsqu'un objet provoque la déclaration de fonction end load data.<br />
    /// Rend le curseur actif sous forme standard pour l'environnement de travail.<br />
    /// Réinitialise le panneau d'état à ses valeurs par défaut.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnEndLoadData(EndLoadDataEventArgs e)
    {
        base.OnEndLoadData(e);
    }

    /// <summary>
    /// Procédure appelée lorsqu'un objet provoque la déclaration de fonction exec query error.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnExecQueryError(ExecQueryErrorEventArgs e)
    {
        base.OnExecQueryError(e);
    }

    /// <summary>
    /// Runs after the base load so that Name holds its final value before it is written into the
    /// status strip.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        StatusFormName.Text = CB_Winforms_Krypton_Forms.BaseForm_Status_FormName.ToFormatInvariant(Name);

        ResetAllStatusInfo();
        // The designer host has no busy cursor to restore, so the cursor is only reset at run
        // time.
        if (IsDesignerHosted == false)
        {
            CursorSetDefaut();
        }

        // The banner is laid out again here because Width is only final once the form is loaded;
        // the earlier call in InitializeClass used the designer size.
        MajBanniere();
    }

    /// <summary>
    /// Procédure appelée lorsqu'un objet provoque la déclaration de fonction progress bar initialize.<br />
    /// Exécute les actions internes pour réaliser l'initialisation de la barre de progression.
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnProgressBarInitialize(ProgressBarInitializeEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e);

        // Value is zeroed before Maximum changes so the current value never exceeds the new
        // maximum, which would throw when the new total is smaller than the previous one.
        StatusPrgBar.Value = 0;
        // A negative total, such as an unknown row count, is taken as zero, which the bar accepts;
        // with a maximum of zero every later value above zero is ignored by the range check in
        // OnProgressBarSetValue.
        StatusPrgBar.Maximum = Math.Max(e.Maximum, 0);
        StatusPrgBar.Visible = true;

        // DoEvents lets the status strip repaint while the loading work keeps the UI thread busy;
        // it also lets other queued input and events run re-entrantly during the load.
        Application.DoEvents();
    }

    /// <summary>
    /// Procédure appelée lorsqu'un objet provoque la déclaration de fonction progress bar reset.<br />
    /// Exécute les actions internes pour réaliser la réinitialisation de la barre de progression.
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnProgressBarReset(EventArgs e)
    {
        // Hiding comes first so ProgressBarInitialized reports false as soon as the reset starts;
        // Maximum goes back to 1 with Value at 0, leaving a valid range for the next
        // initialization.
        StatusPrgBar.Visible = false;
        StatusPrgBar.Value = 0;
        StatusPrgBar.Maximum = 1;

        Application.DoEvents();
    }

    /// <summary>
    /// Procédure appelée lorsqu'un objet provoque la déclaration de fonction progress bar set value.<br />
    /// Exécute les actions internes pour réaliser la modification de la barre de progression.
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnProgressBarSetValue(ProgressBarSetValueEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e);
        // Values arriving before the bar is initialized are ignored: the bar is hidden until a
        // load begins or the bar is initialized, so progress events outside a load never show it.
        if (StatusPrgBar.Visible == false)
        {
            return;
        }

        // Out-of-range values are dropped rather than clamped, so the bar keeps its last value;
        // assigning them directly would make the progress bar throw ArgumentOutOfRangeException.
        if (e.Valeur < StatusPrgBar.Minimum)
        {
            return;
        }

        if (e.Valeur > StatusPrgBar.Maximum)
        {
            return;
        }

        StatusPrgBar.Value = e.Valeur;

        Application.DoEvents();
    }

    /// <summary>
    /// Procédure appelée lorsqu'un objet provoque la déclaration de fonction reset all status info.<br />
    /// Exécute les actions internes pour réinitialiser toutes les informations du panneau d'état.
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnResetAllStatusInfo(EventArgs e)
    {
        // The order matters: the cursor goes back to default before the panels are cleared, and
        // OnCompteElements runs last so a subclass can write the element count onto a status panel
        // that is already empty.
        OnCursorSetDefaut(e); // on réinitialise le curseur par défaut
        OnStatusClearInfo(e); // on réinitialise tout par défaut sur le panneau de statut
        OnProgressBarReset(e); // on réinitialise la barre de progression
        // OnCompteElements is empty here; subclasses override it to recount the rows of the active
        // query, and it runs after every load, query end, query error and reset.
        OnCompteElements(e);
    }

    /// <summary>
    /// Procédure appelée lorsqu'un objet provoque la déclaration de fonction status clear info.<br />
    /// Exécute les actions internes pour éliminer les informations du panneau d'état.
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnStatusClearInfo(EventArgs e)
    {
        StatusInfo.Text = string.Empty;
        StatusInfo.Image = null;

        Application.DoEvents();
    }

    /// <summary>
    /// Procédure appelée lorsqu'un objet provoque la déclaration de fonction status set info.<br />
    /// Exécute les actions internes pour transmettre un message sur le panneau d'état.
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnStatusSetInfo(StatusSetInfoEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e);

        // The message is padded with spaces on both sides so the text does not touch the icon or
        // the next panel of the strip.
        StatusInfo.Text = "  {0}   ".ToFormat(e.Message);
        // FormIcons.NonDefini removes the icon; any other index is looked up in the status image
        // set created in InitializeClass.
        StatusInfo.Image = e.IconIndex == FormIcons.NonDefini ? null : _statusImageSet.GrabImage(e.IconIndex);

        // Callers pass false to skip the message pump when they update the status often inside a
        // tight loop; the three-argument StatusSetInfo always pumps.
        if (e.DoEvents)
        {
            Application.DoEvents();
        }
    }

    protected virtual void OnUIRefresh(EventArgs e)
    {
    }

    /// <summary>
    /// Permet d'initialiser la barre de progression selon la valeur maximale à entrer.
    /// </summary>
    /// <param name="iMax"></param>
    protected void ProgressBarInitialize(int iMax)
    {
        OnProgressBarInitialize(new ProgressBarInitializeEventArgs(iMax));
    }

    /// <summary>
    /// Réinitialise le panneau d'état à ses valeurs initiales.
    /// </summary>
    protected void ProgressBarReset()
    {
        OnProgressBarReset(EventArgs.Empty);
    }

    /// <summary>
    /// Permet de modifier l'état de la barre de progression selon la valeur fournie.
    /// </summary>
    /// <param name="iValue"></param>
    protected void ProgressBarSetValue(int iValue)
    {
        OnProgressBarSetValue(new ProgressBarSetValueEventArgs(iValue));
    }

    protected void RefreshUI()
    {
        OnUIRefresh(EventArgs.Empty);
    }

    /// <summary>
    /// Réinitialise toutes les informations du panneau d'état.
    /// </summary>
    protected void ResetAllStatusInfo()
    {
        OnResetAllStatusInfo(EventArgs.Empty);
    }

    /// <summary>
    /// Réinitialise toutes les informations du panneau d'état.
    /// </summary>
    protected override void ResetLoadAction()
    {
        // The base class resets first, then the status strip is cleared, so the strip reflects the
        // state after the reset.
        base.ResetLoadAction();

        ResetAllStatusInfo();
    }

    /// <summary>
    /// Réinitialise toutes les informations du panneau d'état.
    /// </summary>
    protected override void ResetQueryAction()
    {
        base.ResetQueryAction();

        ResetAllStatusInfo();
    }

    /// <summary>
    /// Lets a subclass open the printer dialog directly, with this form as sender.
    /// </summary>
    protected void ShowChoosePrinter(ChoosePrinterEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e);
        ShowChoosePrinter(this, e);
    }

    /// <summary>
    /// Réinitialise les informations au panneau d'état d'informations.
    /// </summary>
    protected void StatusClearInfo()
    {
        OnStatusClearInfo(EventArgs.Empty);
    }

    /// <summary>
    /// Permet de modifier l'état du panneau d'état selon les informations fournies.
    /// </summary>
    /// <param name="iconIndex"></param>
    /// <param name="texte"></param>
    /// <param name="args"></param>
    protected void StatusSetInfo(int iconIndex, string texte, params object[] args)
    {
        OnStatusSetInfo(new StatusSetInfoEventArgs(iconIndex, texte, true, args));
    }

    /// <summary>
    /// Permet de modifier l'état du panneau d'état selon les informations fournies.
    /// </summary>
    /// <param name="iconIndex"></param>
    /// <param name="texte"></param>
    /// <param name="bDoEvents"></param>
    /// <param name="args"></param>
    protected void StatusSetInfo(int iconIndex, string texte, bool bDoEvents, params object[] args)
    {
        OnStatusSetInfo(new StatusSetInfoEventArgs(iconIndex, texte, bDoEvents, args));
    }

    #endregion

    #region Procédures & fonctions privées

    /// <summary>
    /// Shared by both constructors; must run after InitializeComponent because it writes into the
    /// designer-created banner controls.
    /// </summary>
    private void InitializeClass()
    {
        // An MDI child lives inside its parent window, so it is kept off the taskbar.
        if (IsMdiChild)
        {
            ShowInTaskbar = false;
        }

        _showBanniere = false;
        _titreBanniere = CB_Winforms_Krypton_Forms.BaseForm_Banner_Default_Title;
        _texteBanniere = CB_Winforms_Krypton_Forms.BaseForm_Banner_Default_Text;

        // The banner falls back to a broken-file picture until a caller supplies an image.
        _imageBanniere = CB_Winforms_Krypton_Forms.FileBroken;
        _statusImageSet = new FormStatusImageSet();

        Refresh();
        MajBanniere();
    }

    private void HandleCompteElements(object sender, EventArgs e)
    {
        OnCompteElements(e);
    }

    private void HandleCursorSetDefaut(object sender, EventArgs e)
    {
        OnCursorSetDefaut(e);
    }

    private void HandleCursorSetHourglass(object sender, EventArgs e)
    {
        OnCursorSetHourglass(e);
    }

    private void HandleProgressBarInitialize(object sender, ProgressBarInitializeEventArgs e)
    {
        OnProgressBarInitialize(e);
    }

    private void HandleProgressBarReset(object sender, EventArgs e)
    {
        OnProgressBarReset(e);
    }

    private void HandleProgressBarSetValue(object sender, ProgressBarSetValueEventArgs e)
    {
        OnProgressBarSetValue(e);
    }

    private void HandleResetAllStatusInfo(object sender, EventArgs e)
    {
        OnResetAllStatusInfo(e);
    }

    private void HandleStatusClearInfo(object sender, EventArgs e)
    {
        OnStatusClearInfo(e);
    }

    private void HandleStatusSetInfo(object sender, StatusSetInfoEventArgs e)
    {
        OnStatusSetInfo(e);
    }

    private void HandleUIRefresh(object sender, EventArgs e)
    {
        OnUIRefresh(e);
    }

    private void MajBanniere()
    {
        // appliquer les valeurs actives
        LblTitBanniere.Text = _titreBanniere;
        LblTxtBanniere.Text = _texteBanniere;
        ImgBanniere.Image = _imageBanniere;

        // The panel starts at -2 and is 10 pixels wider than the form so its edges fall outside
        // the visible border; for a 498-pixel form it spans -2 to 506.
        PanBanniere.SetBounds(-2, -2, Width + 10, PanBanniere.Height);
        // Labels start at 78, just right of the 78-pixel picture, and stop 9 pixels short of the
        // form width: 78 + (Width - 87) = Width - 9.
        LblTitBanniere.SetBounds(78, 3, Width - 87, 22);
        LblTxtBanniere.SetBounds(78, 25, Width - 87, 44);

        // Visibility is applied last, after texts and bounds, so the banner never shows with stale
        // contents.
        PanBanniere.Visible = _showBanniere;
    }

    /// <summary>
    /// The answer is read through SetReponse before the dialog is disposed at the end of the using
    /// block.
    /// </summary>
    private void ShowChooseOptions(object sender, ChooseOptionsEventArgs e)
    {
        using (ChooseOptionsDialog frmDialog = new ChooseOptionsDialog(e))
        {
            frmDialog.ShowDialog(InitialFormPosition.CenterToParent, this);
            e.SetReponse(frmDialog);
        }
    }

    private void ShowChoosePrinter(object sender, ChoosePrinterEventArgs e)
    {
        // The dialog is opened centred over this form and disposed once its choice is copied into
        // the event arguments.
        using (ChoosePrinterDialog frmDialog = new ChoosePrinterDialog())
        {
            frmDialog.ShowDialog(InitialFormPosition.CenterToParent, this);
            e.SetReponse(frmDialog);
        }
    }

    private void ShowGdiPrintPreview(object sender, GdiPrintPreviewEventArgs e)
    {
        // Zoom is fixed at 100 percent with AutoZoom off, so the page shows at true scale instead
        // of being fitted to the window.
        using (PrintPreviewDialog frmDialog = new PrintPreviewDialog())
        {
            frmDialog.Document = e.Document;
            PrintPreviewControl frmPreview = frmDialog.PrintPreviewControl;

            frmPreview.AutoZoom = false;
            frmPreview.UseAntiAlias = true;
            frmPreview.Zoom = 1.0d;

            frmDialog.ShowDialog();
        }

        // Handled is set once the preview has closed, telling the source the request was served.
        e.Handled = true;
    }

    #endregion
}
