using GallaTor.Extensions;
using GallaTor.Windows.Formatters;
using Krypton.Toolkit;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using GallaTor.Winforms.KryptonToolkit.Controls.Design;
using GallaTor.UI.Core;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    /// <summary>
    /// Représente un contrôle composite de saisi de texte représentant un nombre décimal
    /// </summary>
    [DefaultBindingProperty(nameof(Value))]
    [DefaultEvent(nameof(ValueChanged))]
    [Designer(typeof(DecimalTextBoxDesigner))]
    public class DecimalTextBox : KryptonUserControl
    {
        #region Variables globales

        private Color _contentBackColor;
        private Color _errorContentBackColor;
        private Color _errorForeColor;
        private Color _foreColor;
        /// <summary>
        /// OnValidated and an assigned valid value set this back to true. OnValidationError can
        /// only clear it.
        /// </summary>
        private bool _isTextValid;
        /// <summary>
        /// This is set while the control writes innerTextBox.Text itself. InnerTextBox_TextChanged
        /// and OnValidating then ignore those writes instead of re-validating and re-entering
        /// UpdateNombre.
        /// </summary>
        private bool _isUpdatingText;
        /// <summary>
        /// -1 means no limit on decimal places. Every check tests for &gt;= 0 before comparing.
        /// </summary>
        private int _nbMaxDecimales;
        private bool _showZero;
        private HorizontalAlignment _textAlign;
        private decimal _valeur;
        private decimal _valeurMax;
        private decimal _valeurMin;

        private IContainer components;
        private KryptonTextBox innerTextBox;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Crée une nouvelle instance de <see cref="DecimalTextBox"/>
        /// </summary>
        public DecimalTextBox() : base()
        {
            InitializeComponent();
            innerTextBox.TextAlign = HorizontalAlignment.Right;
            _valeur = decimal.Zero;
            _valeurMin = decimal.MinValue;
            _valeurMax = decimal.MaxValue;
            _nbMaxDecimales = -1;
            _textAlign = HorizontalAlignment.Right;
            // The inner box's current colours become the normal colours restored after an error.
            _contentBackColor = innerTextBox.StateCommon.Back.Color1;
            _foreColor = innerTextBox.StateCommon.Content.Color1;
            _errorContentBackColor = Color.LightSalmon;
            _errorForeColor = Color.Red;
            _isTextValid = true;
            MajControl();
        }
        #endregion

        #region Evènements

        /// <summary>
        /// Survient lorsque le nombre est invalide
        /// </summary>
        public event EventHandler<ValidationErrorEventArgs> ValidationError;

        /// <summary>
        /// Survient lorsque la valeur a changé
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion

        #region Propriétés

        /// <summary>
        /// Obtient ou définit la couleur d'arrière-plan du champ de saisi
        /// </summary>
        [Bindable(true)]
        [Category("Apparence")]
        [Browsable(true)]
        public Color ContentBackColor
        {
            get
            {
                return _contentBackColor;
            }

            set
            {
                _contentBackColor = value;
                MajControl();
            }
        }

        /// <summary>
        /// Ne pas utiliser.
        /// </summary>
        /// <remarks>Utiliser <see cref="TextEnabled" /> à la place de <see cref="Enabled" />.</remarks>
        [Obsolete("Utiliser TextEnabled à la place de Enabled.", true)]
        public new bool Enabled
        {
            // Any use of this member fails to compile because of the Obsolete attribute.
            // TextEnabled toggles only the inner box.
            get
            {
                return base.Enabled;
            }

            set
            {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la couleur d'arrière-plan du champ de saisi lorsque la valeur saisie a provoqué une erreur
        /// </summary>
        [Bindable(true)]
        [Category("Apparence")]
        [Browsable(true)]
        public Color ErrorContentBackColor
        {
            get
            {
                return _errorContentBackColor;
            }

            set
            {
                _errorContentBackColor = value;
                MajControl();
            }
        }

        /// <summary>
        /// Obtient ou définit la couleur du texte lorsque la valeur saisie a provoqué une erreur
        /// </summary>
        [Bindable(true)]
        [Category("Apparence")]
        [Browsable(true)]
        public Color ErrorTextColor
        {
            get
            {
                return _errorForeColor;
            }

            set
            {
                _errorForeColor = value;
                MajControl();
            }
        }

        /// <summary>
        /// Obtient une valeur indiquant si le contrôle est focus
        /// </summary>
        public override bool Focused
        {
            // Focus lives on the inner box, so the composite reports focus from it.
            get => innerTextBox.Focused;
        }

        /// <summary>
        /// Obtient ou définit le nombre maximal de décimales
        /// </summary>
        [Bindable(true)]
        [DefaultValue(-1)]
        [Category("Gestion du nombre décimal")]
        [Browsable(true)]
        public int MaximumDecimales
        {
            get
            {
                return _nbMaxDecimales;
            }

            set
            {
                _nbMaxDecimales = value;
                // true re-runs the range and decimal checks against the current value, so
                // tightening a limit can turn an existing value red at once.
                UpdateNombre(_valeur, true);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur maximale acceptée
        /// </summary>
        [Bindable(true)]
        [DefaultValue(typeof(decimal), "79228162514264337593543950335")]
        [Category("Gestion du nombre décimal")]
        [Browsable(true)]
        public decimal MaximumValue
        {
            get
            {
                return _valeurMax;
            }

            set
            {
                _valeurMax = value;
                UpdateNombre(_valeur, true);
            }
        }

        /// <summary>
        /// Obtient ou définit le nombre de caractères maximum pouvant être saisis dans le contrôle
        /// </summary>
        /// <exception cref="ArgumentException">La valeur entrée est inférieure à 0</exception>
        [Browsable(true)]
        [DefaultValue(-1)]
        [Category("Gestion du nombre décimal")]
        public int MaxLength
        {
            get
            {
                // short.MaxValue means no limit and reads back as -1. Setting -5 stores 32767, and
                // setting 32767 also reads back as -1.
                if (innerTextBox.MaxLength != short.MaxValue)
                {
                    return innerTextBox.MaxLength;
                }

                return -1;
            }

            set
            {
                innerTextBox.MaxLength = value < 0 ? short.MaxValue : value;
                // false skips the range checks, since length and ShowZero only affect what is
                // shown.
                UpdateNombre(_valeur, false);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur minimale acceptée
        /// </summary>
        [Bindable(true)]
        [DefaultValue(typeof(decimal), "-79228162514264337593543950335")]
        [Category("Gestion du nombre décimal")]
        [Browsable(true)]
        public decimal MinimumValue
        {
            get
            {
                return _valeurMin;
            }

            set
            {
                _valeurMin = value;
                UpdateNombre(_valeur, true);
            }
        }

        /// <summary>
        /// Obtient ou définit une valeur indiquant si l'utilisateur peut modifier le texte du contrôle
        /// </summary>
        [Bindable(true)]
        [DefaultValue(false)]
        [Category("Apparence")]
        [Browsable(true)]
        public bool ReadOnly
        {
            get
            {
                return innerTextBox.ReadOnly;
            }

            set
            {
                innerTextBox.ReadOnly = value;
            }
        }

        /// <summary>
        /// Obtient ou définit si la valeur 0 doit être affichée
        /// </summary>
        [DefaultValue(false)]
        [Category("Gestion du nombre décimal")]
        [Browsable(true)]
        public bool ShowZero
        {
            get
            {
                return _showZero;
            }

            set
            {
                _showZero = value;
                UpdateNombre(_valeur, false);
            }
        }

        /// <summary>
        /// Obtient le texte actuel du contrôle
        /// </summary>
        public string Text
        {
            get => innerTextBox.Text;
        }

        /// <summary>
        /// Obtient ou définit la position d'alignement du texte dans le contrôle
        /// </summary>
        [Bindable(true)]
        [DefaultValue(HorizontalAlignment.Right)]
        [Category("Apparence")]
        [Browsable(true)]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return _textAlign;
            }

            set
            {
                _textAlign = value;
                MajControl();
            }
        }

        /// <summary>
        /// Obtient ou définit la couleur du texte
        /// </summary>
        [Bindable(true)]
        [Category("Apparence")]
        [Browsable(true)]
        public Color TextColor
        {
            get
            {
                return _foreColor;
            }

            set
            {
                _foreColor = value;
                MajControl();
            }
        }

        /// <summary>
        /// Obtient ou définit une valeur indiquant si la partie saisie du contrôle est activée
        /// </summary>
        [Bindable(true)]
        [DefaultValue(true)]
        [Category("Apparence")]
        [Browsable(true)]
        public bool TextEnabled
        {
            get
            {
                return innerTextBox.Enabled;
            }

            set
            {
                innerTextBox.Enabled = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur du contrôle
        /// </summary>
        [Bindable(true)]
        [DefaultValue(0)]
        [Category("Gestion du nombre décimal")]
        [Browsable(true)]
        public decimal Value
        {
            get
            {
                return _valeur;
            }

            set
            {
                // Assigned values are always stored, even when out of range. Only typed text is
                // rejected, by OnValidating.
                UpdateNombre(value, true);
            }
        }

        #endregion

        #region Techniques

        /// <summary>
        /// Déplace le focus sur le composant 
        /// </summary>
        public void Focus() => innerTextBox.Focus();

        /// <inheritdoc/>
        public override void Refresh()
        {
            // The text is rebuilt from Value before repainting. This discards any typed text that
            // was not accepted.
            ForceInnerTextBoxMaj();
            base.Refresh();
        }

        /// <summary>
        ///Sélectionne tout le contenu de la zone de texte 
        /// </summary>
        public void Select() => innerTextBox.Select();

        /// <summary>
        ///Sélectionne une plage de caractères dans la zone de texte 
        /// </summary>
        /// <param name="startIndex">La position du premier caractère de la sélection actuelle à l'intérieur de la zone de texte</param>
        /// <param name="length">La longueur de la sélection actuelle 0</param>
        public void Select(int startIndex, int length) => innerTextBox.Select(startIndex, length);

        /// <summary>
        ///Sélectionne tout le contenu de la zone de texte 
        /// </summary>
        public void SelectAll() => innerTextBox.SelectAll();
        #endregion

        #region Protection

        /// <inheritdoc/>
        protected override void OnMove(EventArgs e) => base.OnMove(e);

        /// <inheritdoc/>
        protected override void OnResize(EventArgs e)
        {
            // The composite always takes the inner box's height. The inequality test keeps setting
            // Height from raising OnResize again. InnerTextBox_Resize also routes here.
            if (Height != innerTextBox.Height)
            {
                Height = innerTextBox.Height;
            }

            base.OnResize(e);
        }

        /// <inheritdoc/>
        protected override void OnValidated(EventArgs e)
        {
            // Reaching Validated means the text passed, so the error colours are cleared.
            _isTextValid = true;
            MajControl();
            // InnerTextBox_TextChanged also calls this after each accepted edit. As a result,
            // OnValidation bindings are written on every valid keystroke, not only when focus
            // leaves.
            foreach (Binding b in DataBindings)
            {
                if (b.DataSourceUpdateMode == DataSourceUpdateMode.OnValidation)
                {
                    b.WriteValue();
                }
            }

            base.OnValidated(e);
        }

        /// <inheritdoc/>
        protected override void OnValidating(CancelEventArgs e)
        {
            ArgumentNullException.ThrowIfNull(e);

            // Programmatic text writes skip validation, so the control never rejects text it
            // produced itself.
            if (_isUpdatingText)
            {
                return;
            }
            base.OnValidating(e);

            // Pour valider le champ, il faut du texte valide avec un nombre valide.
            bool resultat = decimal.TryParse(innerTextBox.Text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal nb);
            // Blank text counts as zero, so clearing the box sets Value to 0 instead of failing.
            if (string.IsNullOrWhiteSpace(innerTextBox.Text))
            {
                nb = 0;
                resultat = true;
            }

            if (resultat)
            {
                // The checks run as minimum, maximum, then decimals, and stop at the first
                // failure, so each attempt raises at most one ValidationError. Cancel keeps focus
                // in the control.
                if (nb < _valeurMin)
                {
                    e.Cancel = true;
                    OnValidationError(new ValidationErrorEventArgs(CB_Winforms_Krypton_Controls.DecimalTextBox_OnValidating_NbNotBelow.ToFormat(_valeurMin)));
                    return;
                }

                if (nb > _valeurMax)
                {
                    e.Cancel = true;
                    OnValidationError(new ValidationErrorEventArgs(CB_Winforms_Krypton_Controls.DecimalTextBox_OnValidating_NbNotOver.ToFormat(_valeurMax)));
                    return;
                }

                // A negative _nbMaxDecimales means no limit, so this check never rejects in that
                // case.
                if (nb.NombreDecimales() > _nbMaxDecimales & _nbMaxDecimales >= 0)
                {
                    e.Cancel = true;
                    OnValidationError(new ValidationErrorEventArgs(CB_Winforms_Krypton_Controls.DecimalTextBox_OnValidating_NbDecNotOver.ToFormat(_nbMaxDecimales)));
                    return;
                }
            }
            else
            {
                e.Cancel = true;
                // The message shows the raw Text, so the user sees exactly what failed to parse.
                OnValidationError(new ValidationErrorEventArgs(CB_Winforms_Krypton_Controls.DecimalTextBox_OnValidating_NbNotValid.ToFormatInvariant(Text)));
                return;
            }

            // Only text that passed every check reaches here. false skips re-running the checks
            // and the ForceInnerTextBoxMaj rebuild.
            UpdateNombre(nb, false);
        }

        /// <summary>
        /// Survient lorsque le champ n'est pas validé
        /// </summary>
        /// <param name="e">Une instance de <see cref="ValidationErrorEventArgs"/></param>
        protected virtual void OnValidationError(ValidationErrorEventArgs e)
        {
            // The flag is cleared before the event fires, so handlers already see the error
            // colours.
            _isTextValid = false;
            MajControl();
            ValidationError?.Invoke(this, e);
        }

        /// <summary>
        /// Survient lorsque la valeur a changé
        /// </summary>
        /// <param name="e">Une instance de <see cref="System.EventArgs"/></param>
        protected virtual void OnValueChanged(EventArgs e)
        {
            // Value bindings in OnPropertyChanged mode are written before ValueChanged fires, so
            // handlers read an updated data source.
            foreach (Binding b in DataBindings)
            {
                if (b.PropertyName == nameof(Value) && b.DataSourceUpdateMode == DataSourceUpdateMode.OnPropertyChanged)
                {
                    b.WriteValue();
                }
            }
            ValueChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Définit le texte à afficher dans le contrôle
        /// </summary>
        /// <param name="value">Une valeur de type <see cref="string"/> contenant le texte à afficher dans le contrôle</param>
        protected void SetText(string value) => innerTextBox.Text = value;
        #endregion

        #region Evènements internes du composant

        private void ForceInnerTextBoxMaj()
        {
            _isUpdatingText = true;
            // Zeros are trimmed only when a separator is present. For example, 12,500 becomes 12,5
            // while 1200 keeps its zeros.
            string texte = _valeur.ToString(System.Globalization.CultureInfo.CurrentCulture);
            if (texte.Contains(',') | texte.Contains('.'))
            {
                texte = texte.TrimEnd('0');
            }

            // Zero shows as empty unless ShowZero is set.
            innerTextBox.Text = _valeur == 0 & !_showZero ? string.Empty : texte;
            _isUpdatingText = false;
        }

        private void InnerTextBox_GotFocus(object? sender, EventArgs e)
        {
            // Selecting everything on entry lets the first keystroke replace the whole number.
            SelectAll();
            OnGotFocus(EventArgs.Empty);
        }

        private void InnerTextBox_KeyDown(object? sender, KeyEventArgs e)
        {
            // This is a whitelist. Any key not listed, including letters and shortcuts such as
            // Ctrl+V whose KeyCode is the letter, is suppressed before KeyPress.
            switch (e.KeyCode)
            {
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Delete:
                case Keys.Back:
                case Keys.Subtract:
                case Keys.OemMinus:
                    e.Handled = false;
                    break;

                // The separator is refused when no decimals are allowed, so an integer-only box
                // cannot start a fraction.
                case Keys.Decimal:
                case Keys.Oemcomma:
                    if (_nbMaxDecimales == 0)
                    {
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        return;
                    }
                    else
                    {
                        e.Handled = false;
                        break;
                    }

                // Tab and Enter are swallowed and replayed as a Tab keystroke, so Enter moves to
                // the next control.
                case Keys.Tab:
                case Keys.Enter:
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    SendKeys.SendWait("{TAB}");
                    break;

                default:
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
            }

            // Accepted keys, including Tab and Enter, are re-raised on the composite for its own
            // KeyDown subscribers. Suppressed keys returned earlier.
            OnKeyDown(new KeyEventArgs(e.KeyData));
        }

        private void InnerTextBox_KeyPress(object? sender, KeyPressEventArgs e)
        {
            // A typed point is stored as a comma, the separator this control writes.
            if (e.KeyChar == '.')
            {
                e.KeyChar = ',';
            }

            // ' Gestion de la tabluation lors de l'appui sur Entrée
            int keyChar = char.ConvertToUtf32(e.KeyChar.ToString(System.Globalization.CultureInfo.CurrentCulture), 0);
            // 13 is carriage return and 9 is tab. Marking them handled keeps the text box from
            // inserting them.
            if (keyChar == '\r' | keyChar == '\t')
            {
                e.Handled = true;
            }

            OnKeyPress(new KeyPressEventArgs(e.KeyChar));
        }

        private void InnerTextBox_KeyUp(object? sender, KeyEventArgs e) => OnKeyUp(new KeyEventArgs(e.KeyData));

        private void InnerTextBox_LostFocus(object? sender, EventArgs e)
        {
            // Leaving the box rebuilds the text from Value, so text that failed validation is
            // replaced by the last accepted value.
            ForceInnerTextBoxMaj();
            OnLostFocus(EventArgs.Empty);
        }

        private void InnerTextBox_Resize(object? sender, EventArgs e) => OnResize(EventArgs.Empty);

        private void InnerTextBox_TextChanged(object? sender, EventArgs e)
        {
            if (_isUpdatingText)
            {
                return;
            }

            // Every edit is validated immediately, so Value and the error colours follow typing
            // instead of waiting for focus to leave.
            OnTextChanged(EventArgs.Empty);
            CancelEventArgs evt = new CancelEventArgs();
            OnValidating(evt);
            if (!evt.Cancel)
            {
                OnValidated(EventArgs.Empty);
            }
        }

        private void InnerTextBox_Validated(object? sender, EventArgs e) => OnValidated(e);

        private void InnerTextBox_Validating(object? sender, CancelEventArgs e) => OnValidating(e);
        #endregion

        /// <summary>
        /// Met à jour l'interface
        /// </summary>
        private void MajControl()
        {
            if (_isTextValid)
            {
                innerTextBox.StateCommon.Back.Color1 = _contentBackColor;
                innerTextBox.StateCommon.Content.Color1 = _foreColor;
            }
            else
            {
                innerTextBox.StateCommon.Back.Color1 = _errorContentBackColor;
                innerTextBox.StateCommon.Content.Color1 = _errorForeColor;
            }

            // Alignment is re-applied on every call, so MajControl is the single place that pushes
            // appearance to the inner box.
            innerTextBox.TextAlign = _textAlign;
        }

        private void MajInnerTextBox()
        {
            // Assigning Text moves the caret, so its position is saved and restored around the
            // write.
            int position = innerTextBox.SelectionStart;
            // Invariant formatting produces a point that is turned into a comma, so this path
            // shows a comma in any culture.
            innerTextBox.Text = "{0}".ToFormatInvariant(_valeur).Replace('.', ',');
            innerTextBox.SelectionStart = position;
        }

        /// <summary>
        /// Effectue les vérifications d'usage à chaque changement de nombre
        /// </summary>
        /// <param name="nb"><see cref="decimal" /> - Une valeur contenant la nouvelle valeur</param>
        /// <param name="fromPropertySet"><see langword="true"/> si la modification de la valeur a été effectuée depuis la propriété</param>
        private void UpdateNombre(decimal nb, bool fromPropertySet)
        {
            // Gestion de la validité du texte.
            if (fromPropertySet)
            {
                // Out-of-range or over-precise assigned values are only flagged with the error
                // colours. The value is still stored below. A valid one clears them.
                _isTextValid = true;
                if (nb < _valeurMin)
                {
                    _isTextValid = false;
                }

                if (nb > _valeurMax)
                {
                    _isTextValid = false;
                }

                if (nb.NombreDecimales() > _nbMaxDecimales & _nbMaxDecimales >= 0)
                {
                    _isTextValid = false;
                }

                // At this point _valeur still holds the previous value. The display code below
                // writes the new one.
                MajControl();
                ForceInnerTextBoxMaj();
            }

            // Gestion de la valeur du nombre.
            bool modifValeur, modifSaisi;
            // Decimal equality ignores scale, so 1,5 and 1,50 count as no change and raise no
            // ValueChanged.
            if (_valeur != nb)
            {
                // The stored value is the trimmed form of nb. modifSaisi is true when their texts
                // differ, and the display below then leaves typed text exactly as the user typed it.
                _valeur = nb.TrimUnnecessaryZeros();
                modifSaisi = _valeur.ToString(System.Globalization.CultureInfo.CurrentCulture) != nb.ToString(System.Globalization.CultureInfo.CurrentCulture);
                modifValeur = true;
            }
            else
            {
                modifSaisi = false;
                modifValeur = false;
            }

            // Gestion de l'affichage de la valeur.
            _isUpdatingText = true;
            // Zero never goes through MajInnerTextBox. It shows as empty, as "0", or as a lone "-"
            // with the caret after it, so a negative number can still be typed. A typed zero with
            // its comma, such as "0," or "0,0", is left as typed so that a fraction can follow.
            if (_valeur == 0 && (fromPropertySet || !innerTextBox.Text.Contains(',')))
            {
                if (_showZero)
                {
                    if (innerTextBox.Text.StartsWith('-'))
                    {
                        innerTextBox.Text = "-";
                        innerTextBox.SelectionStart = 1;
                    }
                    else
                    {
                        innerTextBox.Text = "0";
                    }
                }
                else
                {
                    innerTextBox.Text = string.Empty;
                }
            }
            else if (modifValeur)
            {
                if (!modifSaisi | fromPropertySet)
                {
                    MajInnerTextBox();
                }
            }
            else
            {
                // When the value is unchanged, the text is rewritten only if it does not end in
                // ',' or '0'. Partial input such as "3," or "3,10" is left alone so typing can
                // continue.
                if (!innerTextBox.Text.EndsWith(',') & !innerTextBox.Text.EndsWith('0'))
                {
                    MajInnerTextBox();
                }
            }

            // The flag is cleared before ValueChanged so handlers that set Value go through the
            // normal update path.
            _isUpdatingText = false;
            if (modifValeur)
            {
                OnValueChanged(EventArgs.Empty);
            }
        }

        /// <inheritdoc/>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Code généré par le concepteur de composants

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            innerTextBox = new KryptonTextBox();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            innerTextBox.Dock = DockStyle.Fill;
            innerTextBox.Location = new Point(0, 0);
            innerTextBox.Name = "innerTextBox";
            innerTextBox.Size = new Size(141, 20);
            innerTextBox.TabIndex = 0;
            innerTextBox.TextChanged += new EventHandler(InnerTextBox_TextChanged);
            innerTextBox.GotFocus += new EventHandler(InnerTextBox_GotFocus);
            innerTextBox.KeyDown += new KeyEventHandler(InnerTextBox_KeyDown);
            innerTextBox.KeyPress += new KeyPressEventHandler(InnerTextBox_KeyPress);
            innerTextBox.KeyUp += new KeyEventHandler(InnerTextBox_KeyUp);
            innerTextBox.LostFocus += new EventHandler(InnerTextBox_LostFocus);
            innerTextBox.Resize += new EventHandler(InnerTextBox_Resize);
            innerTextBox.Validating += new CancelEventHandler(InnerTextBox_Validating);
            innerTextBox.Validated += new EventHandler(InnerTextBox_Validated);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.Controls.Add(innerTextBox);
            base.Name = "DecimalTextBox";
            base.Size = new Size(141, 23);
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
