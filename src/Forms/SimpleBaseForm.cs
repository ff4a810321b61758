using System.ComponentModel;
using GallaTor.Winforms.Core;
using Krypton.Toolkit;

namespace GallaTor.Winforms.KryptonToolkit.Forms;

/// <summary>
/// Définit la classe de base du WindowsForm avec gestion des couleurs à partir d'un <see cref="KryptonManager"/> (pour Daytime et Nighttime).
/// </summary>
public class SimpleBaseForm : ExtendedKryptonForm, IKryptonMode, IShowWinform
{
    #region WinAPI

    /// <summary>
    /// Message Windows à transmettre pour geler le dessin des éléments du formulaire.
    /// </summary>
    private const int WM_SETREDRAW = 0x000B;

    #endregion WinAPI

    /// <summary>
    /// Comportement de la taille minimale.
    /// </summary>
    private MinimumSizeBehaviorEnum _minimumSizeBehavior;

    /// <summary>
    /// Statut du dessin des composantes du formulaire.
    /// </summary>
    private int _paintFrozen;

    /// <summary>
    /// Conteneur des composantes.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="SimpleBaseForm"/>.
    /// </summary>
    /// <remarks>
    /// Le constructeur sans paramètre est requis pour le fonctionnement du Designer.
    /// </remarks>
    public SimpleBaseForm()
        : base()
    {
        InitializeComponent();
        // Defaults are set after InitializeComponent, so they override anything the designer code
        // assigned to them.
        InitializeClass();
    }

    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="SimpleBaseForm"/>.
    /// </summary>
    /// <remarks>
    /// Le constructeur sans paramètre est requis pour le fonctionnement du Designer.
    /// </remarks>
    /// <param name="provider">Référence du conteneur du Designer.</param>
    protected SimpleBaseForm(IServiceProvider provider)
        : base(provider)
    {
        InitializeComponent();
        InitializeClass();
    }

    /// <summary>
    /// Évènement déclenché lorsque le formulaire a été chargé.
    /// </summary>
    public event EventHandler? FormLoaded;

    /// <summary>
    /// Évènement déclenché lorsque le formulaire a été déplacé.
    /// </summary>
    public event EventHandler? FormMoved;

    /// <summary>
    /// Obtient ou définit le mode de configuration Krypton appliqué au Formulaire.
    /// </summary>
    [Browsable(true)]
    [Category("Comportement du contrôle")]
    [DefaultValue(KryptonConfigurationMode.KryptonDefaultMode)]
    [Bindable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public KryptonConfigurationMode KryptonMode
    {
        // The mode is held by a shared configuration manager, so setting it on one form affects
        // every form that reads it.
        get => KryptonConfigurationManager.Mode;
        set => KryptonConfigurationManager.Mode = value;
    }

    /// <summary>
    /// Obtient une valeur indiquant si le formulaire a terminé de se charger.
    /// </summary>
    /// <returns><c>True</c> si le formulaire a terminé de se charger, autrement <c>False</c>.</returns>
    [Browsable(false)]
    public bool Loaded { get; private set; }

    /// <summary>
    /// Obtient ou définit le comportement pour la définition de la dimension minimale du formulaire.
    /// </summary>
    [Browsable(true)]
    [Category("Apparence")]
    [DefaultValue(MinimumSizeBehaviorEnum.MinimimSizeOnLoad)]
    [Bindable(true)]
    public MinimumSizeBehaviorEnum MinimumSizeBehavior
    {
        get => _minimumSizeBehavior;
        set => _minimumSizeBehavior = value;
    }

    /// <summary>
    /// Obtient une valeur indiquant si le dessin des éléments du formulaire est gelé.
    /// </summary>
    [Browsable(false)]
    public bool PaintingSuspend => _paintFrozen > 0;

    /// <summary>
    /// Obtient une valeur indiquant si le formulaire est autorisé à être affiché par la méthode <see cref="Show(GallaTor.Winforms.Core.InitialFormPosition, System.Windows.Forms.IWin32Window)"/> ou à l'aide de l'énumération à cet effet.
    /// </summary>
    /// <seealso cref="ShowFormAllowed"/>
    public bool ShowFormAllowed => InternalShowFormAllowed;

    /// <summary>
    /// Obtient ou définit une valeur indiquant si le formulaire est autorisé à être affiché par la méthode <see cref="Show(GallaTor.Winforms.Core.InitialFormPosition, System.Windows.Forms.IWin32Window)"/> ou à l'aide de l'énumération à cet effet.
    /// </summary>
    protected bool InternalShowFormAllowed { get; set; }

    /// <summary>
    /// Affiche le formulaire actuel avec la position du formulaire à <see cref="InitialFormPosition.Automatic"/>.
    /// </summary>
    [Obsolete("Utilisez plutôt la surcharge Show(eInitPos As InitialFormPosition)")]
    public new void Show()
    {
        if (!InternalShowFormAllowed)
        {
            return;
        }

        // Placement runs before showing, because it may assign MdiParent. The position is applied
        // after base.Show, once the window exists.
        Point pInitLocation = PlaceForm(InitialFormPosition.Automatic, this.Owner);
        base.Show();

        if (pInitLocation != Point.Empty)
        {
            SetDesktopLocation(pInitLocation.X, pInitLocation.Y);
        }
    }

    /// <summary>
    /// Affiche le formulaire actuel avec la position du formulaire à <see cref="InitialFormPosition.Automatic"/>.
    /// </summary>
    /// <param name="owner"></param>
    /// <exception cref="ArgumentNullException"></exception>
    [Obsolete("Utilisez plutôt la surcharge Show(eInitPos As InitialFormPosition, owner As IWin32Window)")]
    public new void Show(IWin32Window? owner)
    {
        if (!InternalShowFormAllowed)
        {
            return;
        }
        // Permission is checked before the owner. When showing is disallowed, a null owner returns
        // quietly instead of throwing.
        ArgumentNullException.ThrowIfNull(owner, nameof(owner));

        Point pInitLocation = PlaceForm(InitialFormPosition.Automatic, owner);
        ShowWithOwner(owner);

        if (pInitLocation != Point.Empty)
        {
            SetDesktopLocation(pInitLocation.X, pInitLocation.Y);
        }
    }

    /// <summary>
    /// Affiche le formulaire actuel.
    /// </summary>
    /// <param name="eInitPos">Valeur de l'énumération indiquant comment afficher initialement le formulaire.</param>
    public void Show(InitialFormPosition eInitPos)
    {
        if (!InternalShowFormAllowed)
        {
            return;
        }

        Point pInitLocation = PlaceForm(eInitPos, this.Owner);
        base.Show();

        if (pInitLocation != Point.Empty)
        {
            SetDesktopLocation(pInitLocation.X, pInitLocation.Y);
        }
    }

    /// <summary>
    /// Affiche le formulaire.
    /// </summary>
    /// <param name="eInitPos">Valeur de l'énumération indiquant comment afficher initialement le formulaire.</param>
    /// <param name="owner">Toute implémentation de <see cref="IWin32Window"/> représentant le formulaire propriétaire.</param>
    public void Show(InitialFormPosition eInitPos, IWin32Window? owner)
    {
        if (!InternalShowFormAllowed)
        {
            return;
        }
        ArgumentNullException.ThrowIfNull(owner, nameof(owner));

        Point pInitLocation = PlaceForm(eInitPos, owner);
        ShowWithOwner(owner);

        if (pInitLocation != Point.Empty)
        {
            SetDesktopLocation(pInitLocation.X, pInitLocation.Y);
        }
    }

    /// <summary>
    /// Affiche le formulaire actuel en tant que boîte de dialogue modale avec sa position initiale à <see cref="InitialFormPosition.Automatic"/>.
    /// </summary>
    /// <returns>L'une des valeurs de <see cref="DialogResult"/>.</returns>
    [Obsolete("Utilisez plutôt la surcharge ShowDialog(eInitPos As InitialFormPosition)")]
    public new DialogResult ShowDialog()
    {
        if (!InternalShowFormAllowed)
        {
            return DialogResult.None;
        }

        Point pInitLocation = PlaceForm(InitialFormPosition.Automatic, null);
        // A modal dialog is placed before it is shown: ShowDialog returns only once it is closed.
        if (pInitLocation != Point.Empty)
        {
            StartPosition = FormStartPosition.Manual;
            SetDesktopLocation(pInitLocation.X, pInitLocation.Y);
        }

        return base.ShowDialog();
    }

    /// <summary>
    /// Lance la boîte de dialogue en utilisant la position du formulaire à <see cref="InitialFormPosition.Automatic"/>.
    /// </summary>
    /// <param name="owner"></param>
    /// <returns>L'une des valeurs de <see cref="DialogResult"/>.</returns>
    [Obsolete("Utilisez plutôt la surcharge ShowDialog(eInitPos As InitialFormPosition, owner As IWin32Window)")]
    public new DialogResult ShowDialog(IWin32Window? owner)
    {
        // Unlike Show(owner), a null owner throws here even when showing is disallowed.
        ArgumentNullException.ThrowIfNull(owner, nameof(owner));
        if (!InternalShowFormAllowed)
        {
            return DialogResult.None;
        }

        Point pInitLocation = PlaceForm(InitialFormPosition.Automatic, owner, modal: true);
        // A modal dialog is placed before it is shown: ShowDialog returns only once it is closed.
        if (pInitLocation != Point.Empty)
        {
            StartPosition = FormStartPosition.Manual;
            SetDesktopLocation(pInitLocation.X, pInitLocation.Y);
        }

        return base.ShowDialog(owner);
    }

    /// <summary>
    /// Affiche le formulaire actuel.
    /// </summary>
    /// <param name="eInitPos">Valeur de l'énumération indiquant comment afficher initialement le formulaire.</param>
    /// <returns>L'une des valeurs de <see cref="DialogResult"/>.</returns>
    public DialogResult ShowDialog(InitialFormPosition eInitPos)
    {
        if (!InternalShowFormAllowed)
        {
            return DialogResult.None;
        }

        Point pInitLocation = PlaceForm(eInitPos, Owner, modal: true);
        // A modal dialog is placed before it is shown: ShowDialog returns only once it is closed.
        if (pInitLocation != Point.Empty)
        {
            StartPosition = FormStartPosition.Manual;
            SetDesktopLocation(pInitLocation.X, pInitLocation.Y);
        }

        return base.ShowDialog(Owner);
    }

    /// <summary>
    /// Affiche le formulaire.
    /// </summary>
    /// <param name="eInitPos">Valeur de l'énumération indiquant comment afficher initialement le formulaire.</param>
    /// <param name="owner">Toute implémentation de <see cref="IWin32Window"/> représentant le formulaire propriétaire.</param>
    /// <returns>L'une des valeurs de <see cref="DialogResult"/>.</returns>
    /// <exception cref="ArgumentNullException"></exception>
    public DialogResult ShowDialog(InitialFormPosition eInitPos, IWin32Window? owner)
    {
        ArgumentNullException.ThrowIfNull(owner, nameof(owner));
        if (!InternalShowFormAllowed)
        {
            return DialogResult.None;
        }

        Point pInitLocation = PlaceForm(eInitPos, owner, modal: true);
        // A modal dialog is placed before it is shown: ShowDialog returns only once it is closed.
        if (pInitLocation != Point.Empty)
        {
            StartPosition = FormStartPosition.Manual;
            SetDesktopLocation(pInitLocation.X, pInitLocation.Y);
        }

        return base.ShowDialog(owner);
    }

    /// <summary>
    /// Création d'une colonne pour DataGridView.
    /// </summary>
    /// <param name="dGrid"></param>
    /// <param name="fieldName"></param>
    /// <param name="title"></param>
    /// <param name="width"></param>
    /// <param name="frozen"></param>
    /// <param name="readOnly"></param>
    /// <param name="format"></param>
    /// <param name="align"></param>
    /// <param name="bold"></param>
    /// <exception cref="ArgumentNullException"></exception>
    protected static void CreateColumn(DataGridView dGrid, string? fieldName, string? title, int width, bool frozen, bool readOnly, string? format, DataGridViewContentAlignment align, bool bold)
    {
        ArgumentNullException.ThrowIfNull(dGrid, nameof(dGrid));

        DataGridViewColumn pColumn = new DataGridViewTextBoxColumn
        {
            ReadOnly = readOnly,
            Frozen = frozen,
            SortMode = DataGridViewColumnSortMode.Automatic,
            // Spécifie la prorpiété de la colonne pour l'affichage de la valeur de chaque cellule de la colonne.
            DataPropertyName = fieldName,
            // Spécifie le titre de la colonne.
            HeaderText = title,
            // Spécifie la largeur de la colonne en pixels.
            Width = width
        };

        // Affecte le format à la colonne.
        pColumn.DefaultCellStyle.Format = format;
        // Spécifie l'alignement du contenu de la colonne.
        pColumn.DefaultCellStyle.Alignment = align;

        // Ajoute la colonne à la liste des colonnes de la grille.
        dGrid.Columns.Add(pColumn);

        // Bold des totaux
        if (bold)
        {
            // Affecte le format Bold aux totaux
            // Mono gives a column with its own style no inherited font: the grid's font stands in for it.
            Font boldFont = new(pColumn.InheritedStyle.Font ?? dGrid.Font, FontStyle.Bold);
            // The bold font is built after the column is added, because InheritedStyle reflects
            // the grid's font only once the column belongs to the grid.
            pColumn.DefaultCellStyle.Font = boldFont;
        }
    }

    /// <summary>
    /// Sauvegarde la position du curseur et met la forme standard pour le curseur de la souris, soit l'hourglass.
    /// </summary>
    protected void CursorSetDefaut() =>
        OnCursorSetDefaut(EventArgs.Empty);

    /// <summary>
    /// Procédure outrepassée pour mettre le curseur de la souris à l'hourglass.
    /// </summary>
    protected void CursorSetHourglass() =>
        OnCursorSetHourglass(EventArgs.Empty);

    /// <summary>
    /// Met la forme standard pour le curseur de la souris.
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnCursorSetDefaut(EventArgs e) =>
        Cursor = Cursors.Default;

    /// <summary>
    /// Procédure outrepassée pour mettre le curseur de la souris à l'hourglass.
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnCursorSetHourglass(EventArgs e) =>
        Cursor = Cursors.WaitCursor;

    /// <summary>
    /// Déclenche l'événement <see cref="FormLoaded"/>.
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnFormLoaded(EventArgs e) =>
        FormLoaded?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'événement <see cref="FormMoved"/>.
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnFormMoved(EventArgs e) =>
        FormMoved?.Invoke(this, e);

    /// <summary>
    /// Déclenche l'événement <see cref="Form.Load"/>.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLoad(EventArgs e)
    {
        // base.OnLoad runs first so Load handlers can resize the form before its size becomes the
        // minimum.
        base.OnLoad(e);

        if (!IsDesignerHosted)
        {
            // Designer hosting is excluded so the designer does not persist a minimum size or
            // raise FormLoaded.
            UpdateMinimumSize();

            Loaded = true;
            OnFormLoaded(EventArgs.Empty);
        }
    }

    /// <summary>
    /// Déclenche l'événement <see cref="Control.Paint"/>.
    /// </summary>
    /// <param name="e">Arguments de l'événement.</param>
    /// <exception cref="ArgumentNullException"></exception>
    protected override void OnPaint(PaintEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e, nameof(e));

        // MDI containers are skipped. Their client area is an MDI client control, and filling here
        // would paint behind it to no effect.
        if (!IsMdiContainer)
        {
            using SolidBrush backBrush = new(KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal));
            // Only the clip rectangle is filled, using the palette's current client colour, so
            // theme changes apply on the next repaint.
            e.Graphics.FillRectangle(backBrush, e.ClipRectangle);
        }

        // Raised after the fill, so what Paint handlers draw shows over the palette colour.
        base.OnPaint(e);
    }

    /// <summary>
    /// Active le dessin des éléments d'un formulaire.
    /// </summary>
    /// <seealso href="https://learn.microsoft.com/en-us/windows/win32/gdi/wm-setredraw#remarks">WM_SETREDRAW</seealso>
    protected void ResumeRefresh()
    {
        // Extra resumes are ignored, so the count never goes negative.
        if (_paintFrozen == 0)
        {
            return;
        }

        _paintFrozen--;

        // Redraw is re-enabled only when the last nested freeze is released.
        if (_paintFrozen == 0)
        {
            // If wParam is nonzero, the content of the window can be redrawn after any change. 
            Message m = Message.Create(Handle, WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
            WndProc(ref m);
            // Invalidate(true) repaints the children too, because changes made while redraw was
            // off were not drawn.
            Invalidate(true);
        }
    }

    /// <summary>
    /// Permet de gérer le déplacement de la fênetre par système.
    /// </summary>
    /// <param name="x">Position horizontal du formulaire.</param>
    /// <param name="y">Position vertical du formulaire.</param>
    /// <param name="width">Dimension horitontale du formulaire.</param>
    /// <param name="height">Dimension verticale du formulaire.</param>
    /// <param name="specified">Paramètre à modifier dans ce formulaire.</param>
    protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
    {
        base.SetBoundsCore(x, y, width, height, specified);
        // Raised for every bounds change, including resizes.
        OnFormMoved(EventArgs.Empty);
    }

    /// <summary>
    /// Désactive le dessin des éléments d'un formulaire.
    /// </summary>
    /// <seealso href="https://learn.microsoft.com/en-us/windows/win32/gdi/wm-setredraw#remarks">WM_SETREDRAW</seealso>
    protected void SuspendRefresh()
    {
        // No freeze is counted while the handle is missing or the form is hidden. The matching
        // ResumeRefresh call then finds zero and returns, so calls stay balanced.
        if (IsHandleCreated && Visible)
        {
            // Calls nest. Only the first one sends WM_SETREDRAW with 0, and later calls just raise
            // the count.
            if (_paintFrozen == 0)
            {
                _paintFrozen++;

                // If wParam is zero, the content of the window remains unchanged. 
                Message m = Message.Create(Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
                WndProc(ref m);
            }
            else
            {
                _paintFrozen++;
            }
        }
    }

    /// <summary>
    /// Initialisation des informations de la classe.
    /// </summary>
    private void InitializeClass()
    {
        InternalShowFormAllowed = true;
        _minimumSizeBehavior = MinimumSizeBehaviorEnum.MinimimSizeOnLoad;
    }

    /// <summary>
    /// Méthode appelée au lancement du formulaire en fonction de l'énumération <see cref="InitialFormPosition"/>.
    /// </summary>
    /// <param name="eInitPos">Valeur permettant de connaitre la localisation initiale du formaulire au chargement.</param>
    /// <param name="owner">Référence de l'hôte du formulaire.</param>
    /// <param name="modal">Indique que le formulaire sera affiché en boîte de dialogue modale.</param>
    private Point PlaceForm(InitialFormPosition eInitPos, IWin32Window? owner, bool modal = false)
    {
        // Side effect: an MDI container passed as owner becomes this form's MdiParent before any
        // position is computed. A modal dialog can be no MDI child: it is centred on such an
        // owner as on any other.
        if (!modal && owner is Form oMDIParent && oMDIParent.IsMdiContainer)
        {
            MdiParent = oMDIParent;
        }

        // The order of these rewrites matters. CenterToParent without a Form owner falls back to
        // Automatic, and for an MDI container it becomes MdiParentCenter.
        if (owner is not Form && eInitPos == InitialFormPosition.CenterToParent)
        {
            eInitPos = InitialFormPosition.Automatic;
        }

        if (!modal && owner is Form oMDIParent1 && oMDIParent1.IsMdiContainer && eInitPos == InitialFormPosition.CenterToParent)
        {
            eInitPos = InitialFormPosition.MdiParentCenter;
        }

        // MdiParentCenter is only honoured when MdiParent is set, either earlier or just above.
        if (MdiParent is null && eInitPos == InitialFormPosition.MdiParentCenter)
        {
            eInitPos = InitialFormPosition.Automatic;
        }

        if (!IsDesignerHosted)
        {
            int iLeft = 0;
            int iTop = 0;
            int iWidthMDI;
            int iHeightMDI;

            Rectangle rWorkingArea = SystemInformation.WorkingArea;

            switch (eInitPos)
            {
                // Si la class est centrée par rapport au parent.
                case InitialFormPosition.CenterToParent:
                    // Integer division: an 800-pixel-wide owner and a 300-pixel-wide form give an
                    // offset of 250, added to the owner's desktop left. The same rule applies to
                    // height.
                    Form pOwner = (Form)owner!;
                    iWidthMDI = (pOwner.Width - Width) / 2;
                    iHeightMDI = (pOwner.Height - Height) / 2;
                    iLeft = pOwner.DesktopBounds.Left + iWidthMDI;
                    iTop = pOwner.DesktopBounds.Top + iHeightMDI;
                    break;

                // Si la class est centrée par rapport au parent MDI.
                case InitialFormPosition.MdiParentCenter:
                    Form pMDIParent = MdiParent!;

                    // Verfication du statut bar.
                    int iStatusHeight = 0;
                    // Only the first StatusStrip found among the parent's controls is subtracted
                    // from the available height.
                    foreach (Control pControl in pMDIParent.Controls)
                    {
                        if (pControl is StatusStrip)
                        {
                            iStatusHeight = pControl.Height;
                            break;
                        }
                    }

                    // Verification du menu bar.
                    iLeft = (pMDIParent.ClientRectangle.Width - Width) / 2;
                    // This divides by 2d, so Convert.ToInt32 rounds half to even. For example,
                    // client 700, menu 24, status 22, form 400 gives 254 / 2 = 127. The result is
                    // relative to the MDI client area, not the screen.
                    iTop = Convert.ToInt32((pMDIParent.ClientRectangle.Height - (pMDIParent.MainMenuStrip?.Height ?? 0) - iStatusHeight - Height) / 2d);
                    break;

                // Si la class est centrée en centre de l'écran.
                case InitialFormPosition.CenterScreen:
                    // Uses the primary screen's working area only. Width 1280 and form 400 give a
                    // left of 440.
                    iLeft = (rWorkingArea.Width - Width) / 2;
                    iTop = (rWorkingArea.Height - Height) / 2;
                    break;

                // Si automatique.
                case InitialFormPosition.Automatic:

                    break;
            }

            if (eInitPos != InitialFormPosition.Automatic)
            {
                // Offsets are clamped to at least 1, for example when the form is larger than the
                // area. A computed position is therefore never Point.Empty, which callers treat as
                // "leave the location alone".
                if (iLeft < 1)
                {
                    iLeft = 1;
                }

                if (iTop < 1)
                {
                    iTop = 1;
                }

                return new Point(iLeft, iTop);
            }

            return Point.Empty;
        }

        // In the designer, the Point.Empty default also means the location is not changed.
        return default;
    }

    /// <summary>
    /// Affiche le formulaire avec son propriétaire.
    /// </summary>
    /// <param name="owner">Le formulaire propriétaire, ou le parent MDI du formulaire.</param>
    private void ShowWithOwner(IWin32Window owner)
    {
        // The owner owns the form unless it is an MDI container, which parents it: an MDI child
        // can have no owner.
        if (IsMdiChild)
        {
            base.Show();
        }
        else
        {
            base.Show(owner);
        }
    }

    /// <summary>
    /// Vérifier la nécessité de modifier la dimension minimale du formulaire à sa dimension initiale.
    /// </summary>
    private void UpdateMinimumSize()
    {
        switch (_minimumSizeBehavior)
        {
            case MinimumSizeBehaviorEnum.NoMinimumSize:
                MinimumSize = new(0, 0);
                break;

            case MinimumSizeBehaviorEnum.MinimimSizeOnLoad:
                // Fixes the minimum at the size the form has at the end of load. The form can grow
                // but not shrink below that.
                MinimumSize = Size;
                break;

            // Any other behaviour leaves MinimumSize as the designer or caller set it.
            default:
                break;
        }
    }

    /// <summary>
    /// Disposes resources used by this form.
    /// </summary>
    /// <param name="disposing"><c>True</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
    [System.Diagnostics.DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        // Only the designer container is released here. Everything else is left to the base class.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        SuspendLayout();
        //
        // SimpleBaseForm
        //
        AutoScaleMode = AutoScaleMode.Inherit;
        ClientSize = new System.Drawing.Size(374, 332);
        Name = "SimpleBaseForm";
        ResumeLayout(false);
    }
}
