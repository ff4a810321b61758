/*
 * Pairs a Krypton label with a Krypton combo box in one user control that binds a list of
 * IComboBindableItem rows and exposes the selection. Initialize takes the member names and value
 * type from the first row, sets DataSource, selects a default, then raises ItemsListInitialized
 * and ValueChanged. After that, SelectedValue rejects values whose type differs from the recorded
 * one. MajControl arranges label and combo according to ShowLabel, and MajCombo syncs the combo's
 * enabled state, padding and alignment. OnResize fixes height and widths under the _resizing flag,
 * and the combo's focus, key, text and validation events are re-raised as this control's own.
 */
using System.ComponentModel;
using GallaTor.UI.Core;
using Krypton.Toolkit;
using static GallaTor.Winforms.KryptonToolkit.Controls.CB_Winforms_Krypton_Controls;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    /// <summary>
    /// Combinaison d'un <see cref="KryptonLabel"/> et d'une <see cref="KryptonComboBox"/>.
    /// <para>Cette combinaison permet plusieurs possibilités:</para>
    /// <list type="bullet">
    /// <item><see cref="ListeEnabled"/>: pour activer ou non la possibilité de choisir en sélectionnant</item>
    /// <item><see cref="Titre"/>: définit le texte du label,</item>
    /// <item><see cref="ValueChanged"/>: est levé lors d'un changement de sélection dans la liste ou de sa valeur (manuellement ou via une initialisation).</item>
    /// <item>Affiche un position calée à gauche.</item>
    /// </list>
    /// </summary>
    [Designer(typeof(Design.LabeledComboBoxDesigner))]
    [DefaultEvent(nameof(ValueChanged))]
    public sealed partial class LabeledComboBox
        : KryptonUserControl
    {
        /// <summary>
        /// Added to both the left and right of the user's Padding inside the combo content.
        /// </summary>
        private const int LEFTRIGHTPADDING = 5;

        private bool _listeEnabled;
        private bool _showLabel;
        private string _titre;
        private bool _comboSizeLocked;
        /// <summary>
        /// Set while OnResize changes sizes itself, so the Resize events those changes raise return
        /// early instead of nesting.
        /// </summary>
        private bool _resizing;
        private PaletteRelativeAlign _textAlign;
        /// <summary>
        /// Type of the value member, taken from the first row in Initialize and reset by Clear.
        /// Null means SelectedValue accepts any type.
        /// </summary>
        private Type? _typeOfValueMember;
        private Padding _padding;

        public LabeledComboBox()
        {
            _listeEnabled = true;
            _showLabel = true;
            _titre = "Label";
            _textAlign = PaletteRelativeAlign.Inherit;

            InitializeComponent();

            base.Enabled = true;

            // With no items yet, MajCombo leaves the combo disabled. The OnResize call then
            // applies the first height and widths.
            MajCombo();
            OnResize(EventArgs.Empty);
        }

        [Category("Données"), Description("Evènement associé à la fin de l'initialisation de la liste des valeurs"), Browsable(true)]
        public event EventHandler? ItemsListInitialized;

        [Category("Données"), Description("Evènement associé au changement de valeur"), Browsable(true)]
        public event EventHandler? ValueChanged;

        [Browsable(true), Category("Apparence"), DefaultValue(BackStyleType.Form), Bindable(true)]
        public new BackStyleType BackStyleType { get => base.BackStyleType; set { base.BackStyleType = value; MajControl(); } }

        [Browsable(false), Category("Données"), Bindable(false)]
        public int Count => cmbGeneric.Items is not null ? cmbGeneric.Items.Count : 0;

        [Browsable(true), Category("Apparence"), Bindable(true)]
        public new Padding Padding
        {
            get => _padding;
            set
            {
                // Kept in its own field instead of the base Padding. Padding(3, 1, 3, 1) reaches
                // the combo content as (8, 1, 8, 1) once LEFTRIGHTPADDING is added to each side.
                _padding = value;
                // The padding is applied to the combo content by MajCombo.
                MajCombo();
                OnResize(EventArgs.Empty);
            }
        }

        [Browsable(true), Category("Apparence"), DefaultValue(PaletteRelativeAlign.Inherit), Bindable(true)]
        public PaletteRelativeAlign TextAlignement
        {
            get => _textAlign;
            set
            {
                _textAlign = value;
                MajCombo();
                OnResize(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Hides the base Enabled. ListeEnabled acts on the combo alone and leaves the label as it
        /// is.
        /// </summary>
        [Obsolete("Utiliser ListeEnabled à la place de Enabled.")]
        public new bool Enabled { get => base.Enabled; set => base.Enabled = value; }

        [Browsable(true), Category("Apparence"), DefaultValue(true), Bindable(true)]
        public bool ListeEnabled
        {
            get => _listeEnabled;
            set
            {
                // The combo is enabled only when this is true and the list holds at least one
                // item, so setting true on an empty list still leaves it disabled.
                _listeEnabled = value;
                MajControl();
                MajCombo();
            }
        }

        public int MinimumWidth
        {
            get
            {
                // Width floor used by OnResize: the locked minimum combo width, or 45 when
                // unlocked, plus the label width when the label is shown. With a 38-wide label and
                // no lock, that gives 83.
                int width = _comboSizeLocked ? cmbGeneric.MinimumSize.Width : 45;

                if (_showLabel)
                    width += lblTitre.Width;

                return width;
            }
        }

        [Browsable(true), DefaultValue(typeof(object), null), Category("Données"), Bindable(true)]
        public object? SelectedItem
        {
            get => cmbGeneric.SelectedItem;
            set => cmbGeneric.SelectedItem = value;
        }

        /// <summary>
        /// Casts the selected item to IComboBindableItem, the type of the rows Initialize binds. An
        /// item of another type set through SelectedItem makes the cast throw.
        /// </summary>
        [Browsable(false), Category("Données"), Bindable(true)]
        public object? SelectedModel => cmbGeneric.SelectedItem is not null ? ((IComboBindableItem)cmbGeneric.SelectedItem).Model : null;

        [Browsable(false), Category("Données"), Bindable(true)]
        public string? SelectedText => cmbGeneric.SelectedText;

        [Browsable(false), DefaultValue(typeof(object), null), Category("Données"), Bindable(true)]
        public object? SelectedValue
        {
            get => cmbGeneric.SelectedValue;
            set
            {
                if (IsDesignerHosted)
                    return;

                // Once a list is bound, exact runtime types are compared. With an int value
                // member, a long 5 or a null is rejected with InvalidCastException.
                if (_typeOfValueMember is not null && value?.GetType() != _typeOfValueMember)
                    throw new InvalidCastException($"La valeur '{value}' n'a pas pu être sélectionnée au niveau de liste déroulante '{Name}'. Ce type de donnée ({value?.GetType().FullName}) n'est pas compatible avec le type de donnée servant d'identifiant pour la liste ({_typeOfValueMember.FullName}).");

                cmbGeneric.SelectedValue = value;
            }
        }

        [Browsable(true), Category("Apparence"), DefaultValue(true), Bindable(true)]
        public bool ShowLabel
        {
            get => _showLabel;
            set
            {
                _showLabel = value;
                MajControl();
            }
        }

        [Browsable(true), Category("Apparence"), DefaultValue("Label"), Bindable(true)]
        public string Titre
        {
            get => _titre;
            set
            {
                _titre = value;
                MajControl();
            }
        }

        /// <summary>
        /// Unbinds the list and member names. MajCombo then disables the combo, since it holds no
        /// items.
        /// </summary>
        public void Clear()
        {
            cmbGeneric.DataSource = null;
            cmbGeneric.ValueMember = string.Empty;
            cmbGeneric.DisplayMember = string.Empty;
            // A cleared list takes a value of any type again.
            _typeOfValueMember = null;

            MajCombo();
        }

        public new void Focus()
        {
            cmbGeneric.Focus();
        }

        /// <summary>
        /// Whatever size is proposed, the result depends only on the children's preferred sizes.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            // Label and combo sit side by side, so widths add up and the height is the taller of
            // the two. A hidden label takes no width.
            proposedSize.Width = (_showLabel ? lblTitre.PreferredSize.Width : 0) + cmbGeneric.PreferredSize.Width;
            proposedSize.Height = lblTitre.PreferredSize.Height;

            if (proposedSize.Height < cmbGeneric.PreferredSize.Height)
                proposedSize.Height = cmbGeneric.PreferredSize.Height;

            return proposedSize;
        }

        /// <summary>
        /// Returns default when nothing is selected. Otherwise the model is cast directly, so a
        /// model that is not a T throws.
        /// </summary>
        public T? GiveSelectedModel<T>() => SelectedModel is null ? default : (T)SelectedModel;

        public void Initialize(IEnumerable<IComboBindableItem> items)
        {
            Initialize(ListeEnabled, items, null);
        }

        public void Initialize(IEnumerable<IComboBindableItem> items, object defaultSelectedValue)
        {
            Initialize(ListeEnabled, items, defaultSelectedValue);
        }

        public void Initialize(bool enable, IEnumerable<IComboBindableItem> items)
        {
            Initialize(enable, items, null);
        }

        /// <summary>
        /// The first row stands for all: its member names and value type are applied to the whole
        /// list. An empty sequence clears the control and returns without raising
        /// ItemsListInitialized or ValueChanged.
        /// </summary>
        public void Initialize(bool enable, IEnumerable<IComboBindableItem> items, object? defaultSelectedValue)
        {
            ArgumentNullException.ThrowIfNull(items);

            if (!items.Any())
            {
                Clear();
                return;
            }

            IComboBindableItem row = items.ElementAtOrDefault(0)!;
            cmbGeneric.ValueMember = row.ValueMemberName;
            _typeOfValueMember = row.ValueMemberType;
            cmbGeneric.DisplayMember = row.DisplayMemberName;
            // Members are set before DataSource so binding uses them from the start. Binding takes
            // only a list, so any other sequence is copied into one.
            cmbGeneric.DataSource = items as System.Collections.IList ?? items.ToList();

            // With no default, the first row is selected. A given default goes through
            // SelectedValue, so a value of the wrong type throws here, before the events are
            // raised.
            if (defaultSelectedValue is null)
            {
                SelectFirstItem();
            }
            else
            {
                SelectedValue = defaultSelectedValue;
            }

            // The setter runs only on a change. MajCombo below refreshes the enabled state either
            // way, now that items exist.
            if (ListeEnabled != enable)
            {
                ListeEnabled = enable;
            }

            MajCombo();

            OnItemsListInitialized(EventArgs.Empty);
        }

        /// <summary>
        /// A height of 0 in the minimum and maximum sizes leaves the height unconstrained, so only
        /// the combo width is bounded. The pair (0, 0) unlocks, as UnlockComboSize uses it; any
        /// other pair locks, and MinimumWidth then uses minWidth. LockComboSize(100, 200) with a
        /// 38-wide label gives a minimum control width of 138.
        /// </summary>
        public void LockComboSize(int minWidth, int maxWidth)
        {
            if (minWidth > maxWidth)
                throw new ArgumentException(LabeledComboBox_LockComboSize_ArgumentException, nameof(minWidth));

            if (minWidth == 0 & maxWidth == 0)
            {
                cmbGeneric.MinimumSize = new(0, 0);
                cmbGeneric.MaximumSize = new(0, 0);
                _comboSizeLocked = false;
            }
            else
            {
                cmbGeneric.MinimumSize = new(minWidth, 0);
                cmbGeneric.MaximumSize = new(maxWidth, 0);
                _comboSizeLocked = true;
            }

            OnResize(EventArgs.Empty);
        }

        public void SelectFirstItem()
        {
            // Does nothing on an empty list. Otherwise it selects row 0, copies bound values to
            // their sources at once and runs validation.
            if (cmbGeneric.Items.Count > 0)
            {
                cmbGeneric.SelectedIndex = 0;
                WriteToDataSource();
                Validate();
            }
        }

        public void UnlockComboSize()
        {
            LockComboSize(0, 0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Layout is checked again after each paint unless a resize is already under way.
            if (!_resizing)
                OnResize(EventArgs.Empty);
        }

        protected override void OnResize(EventArgs e)
        {
            if (_resizing)
                return;

            // The height is forced to the combo's preferred height, and the width is raised to
            // MinimumWidth when it is not above it.
            if (Height != cmbGeneric.PreferredSize.Height)
                Height = cmbGeneric.PreferredSize.Height;

            if (MinimumWidth >= Width)
            {
                _resizing = true;
                Width = MinimumWidth;
                _resizing = false;
            }

            // Only when the label is shown, so the combo is not docked Fill, is the combo placed
            // by hand at x = label width, taking the rest. A 222-wide control with a 38-wide label
            // gives a 184-wide combo at (38, 0).
            if (cmbGeneric.Dock != DockStyle.Fill)
            {
                int comboWidth = Width - lblTitre.Width;
                Point comboLocation = new(lblTitre.Width, 0);

                if (cmbGeneric.Location != comboLocation || cmbGeneric.Width != comboWidth)
                {
                    _resizing = true;

                    cmbGeneric.Width = comboWidth;
                    cmbGeneric.Location = comboLocation;

                    _resizing = false;
                }
            }

            // The drop-down list is kept as wide as the combo's preferred width. A zero preferred
            // width leaves it unchanged.
            if (cmbGeneric.PreferredSize.Width > 0)
                cmbGeneric.DropDownWidth = cmbGeneric.PreferredSize.Width;

            base.OnResize(e);
        }

        /// <summary>
        /// These forwarders re-raise the combo's events as this control's, so handlers attached to
        /// the LabeledComboBox see its focus, key, text and validation events.
        /// </summary>
        private void CmbGeneric_Enter(object sender, EventArgs e)
        {
            OnEnter(e);
        }

        private void CmbGeneric_GotFocus(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        private void CmbGeneric_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void CmbGeneric_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        private void CmbGeneric_KeyUp(object sender, KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        private void CmbGeneric_Leave(object sender, EventArgs e)
        {
            OnLeave(e);
        }

        /// <summary>
        /// A change in combo size lays out the whole control again. OnResize's guard stops this
        /// when the change came from OnResize itself.
        /// </summary>
        private void CmbGeneric_Resize(object sender, EventArgs e)
        {
            OnResize(e);
        }

        /// <summary>
        /// A new selected index is reported as ValueChanged.
        /// </summary>
        private void CmbGeneric_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnValueChanged(e);
        }

        private void CmbGeneric_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }

        private void CmbGeneric_Validated(object sender, EventArgs e)
        {
            OnValidated(e);
        }

        private void CmbGeneric_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnValidating(e);
        }

        private void MajCombo()
        {
            // In the designer the combo stays disabled, and padding and alignment are not applied.
            if (IsDesignerHosted)
            {
                cmbGeneric.Enabled = false;
                return;
            }

            cmbGeneric.Enabled = cmbGeneric.Items.Count > 0 && _listeEnabled;

            Padding localPadding = new(_padding.Left + LEFTRIGHTPADDING, _padding.Top, _padding.Right + LEFTRIGHTPADDING, _padding.Bottom);
            cmbGeneric.StateCommon.ComboBox.Content.Padding = localPadding;
            cmbGeneric.StateCommon.ComboBox.Content.TextH = _textAlign;
        }

        private void MajControl()
        {
            // With the label shown, it is docked left and the combo right. When hidden, the label
            // drops out and the combo fills the control. The title text and sizes are refreshed in
            // both cases.
            if (_showLabel)
            {
                lblTitre.Dock = DockStyle.Left;
                lblTitre.Visible = true;
                cmbGeneric.Dock = DockStyle.Right;
            }
            else
            {
                lblTitre.Dock = DockStyle.None;
                lblTitre.Visible = false;
                cmbGeneric.Dock = DockStyle.Fill;
            }

            lblTitre.Text = _titre;
            OnResize(EventArgs.Empty);
        }

        private void OnItemsListInitialized(EventArgs e)
        {
            // Raises ItemsListInitialized and then ValueChanged, so a ValueChanged handler sees
            // the list already bound.
            ItemsListInitialized?.Invoke(this, e);
            ValueChanged?.Invoke(this, e);
        }

        private void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }
    }
}
