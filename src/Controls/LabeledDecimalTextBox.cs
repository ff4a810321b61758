/*
 * A Krypton user control that pairs a label with an inner decimal text box, txtGeneric, and passes
 * most appearance and number-range settings straight through to that box. Each setting that
 * changes the number rules runs validation again. MajControl docks the parts, and OnResize keeps
 * the height equal to the box's height and the width wide enough for both parts. The box's input,
 * focus and validation events are raised again on this control. Bindings on Value write to the
 * source either when the value changes or after the box validates, and a flag makes the Value
 * setter ignore assignments made during that write.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GallaTor.UI.Core;
using GallaTor.Winforms.KryptonToolkit.Controls.Design;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    [Designer(typeof(LabeledDecimalTextBoxDesigner))]
    [DefaultBindingProperty("Value")]
    [DefaultEvent("ValueChanged")]
    public sealed partial class LabeledDecimalTextBox : KryptonUserControl
    {
        // Inner field

        private bool _isWritingValue;
        /// <summary>
        /// Tells MajControl and OnResize whether the label takes part in the layout. It starts as
        /// true.
        /// </summary>
        private bool _showLabel;

        // Constructor

        public LabeledDecimalTextBox()
        {
            InitializeComponent();
            _showLabel = true;
            // The designer docks txtGeneric to the Right. This call changes it to Fill, next to a
            // label docked Left, so the layout follows _showLabel from the start.
            MajControl();
        }

        // Events

        new public event EventHandler<ValidationErrorEventArgs> ValidationError;
        /// <summary>
        /// This hides any inherited ValueChanged. OnValueChanged raises it only after the bindings
        /// in OnPropertyChanged mode have been written.
        /// </summary>
        new public event EventHandler ValueChanged;

        // Properties

        [Browsable(true)]
        [Category("Apparence")]
        [Bindable(true)]
        public Color ContentBackColor
        {
            get
            {
                return txtGeneric.ContentBackColor;
            }
            set
            {
                txtGeneric.ContentBackColor = value;
            }
        }

        /// <summary>
        /// This acts on the whole control, so the label is disabled as well. TextEnabled acts on
        /// the inner box only.
        /// </summary>
        [Obsolete("Utiliser TextEnabled à la place de Enabled.")]
        new public bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        [Browsable(true)]
        [Category("Apparence")]
        [Bindable(true)]
        public Color ErrorContentBackColor
        {
            get
            {
                return txtGeneric.ErrorContentBackColor;
            }
            set
            {
                txtGeneric.ErrorContentBackColor = value;
            }
        }

        [Browsable(true)]
        [Category("Apparence")]
        [Bindable(true)]
        public Color ErrorTextColor
        {
            get
            {
                return txtGeneric.ErrorTextColor;
            }
            set
            {
                txtGeneric.ErrorTextColor = value;
            }
        }

        [Browsable(true)]
        [Category("Apparence")]
        [Bindable(true)]
        [DefaultValue("Label")]
        public string LabelText
        {
            get
            {
                return lblTitre.Text;
            }
            set
            {
                // MajControl docks the parts again, and OnResize then runs the width check against
                // the label as it is after the change.
                lblTitre.Text = value;
                this.MajControl();
                this.OnResize(EventArgs.Empty);
            }
        }

        [Browsable(true)]
        [Category("Gestion du nombre décimal")]
        [Bindable(true)]
        [DefaultValue(-1)]
        public int MaximumDecimales
        {
            get
            {
                return txtGeneric.MaximumDecimales;
            }
            set
            {
                txtGeneric.MaximumDecimales = value;
                // Validation runs again so that the value already shown is checked against the new
                // number of decimals. MaximumValue, MaxLength, MinimumValue, ShowZero and Value do
                // the same after they pass on their setting.
                Validate();
            }
        }

        [Browsable(true)]
        [Category("Gestion du nombre décimal")]
        [Bindable(true)]
        public decimal MaximumValue
        {
            get
            {
                return txtGeneric.MaximumValue;
            }
            set
            {
                txtGeneric.MaximumValue = value;
                Validate();
            }
        }

        [Browsable(true)]
        [Category("Gestion du nombre décimal")]
        [DefaultValue(-1)]
        public int MaxLength
        {
            get
            {
                return txtGeneric.MaxLength;
            }
            set
            {
                txtGeneric.MaxLength = value;
                Validate();
            }
        }

        [Browsable(true)]
        [Category("Gestion du nombre décimal")]
        [Bindable(true)]
        public decimal MinimumValue
        {
            get
            {
                return txtGeneric.MinimumValue;
            }
            set
            {
                txtGeneric.MinimumValue = value;
                Validate();
            }
        }

        [Browsable(true)]
        [Category("Apparence")]
        [Bindable(true)]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return txtGeneric.ReadOnly;
            }
            set
            {
                txtGeneric.ReadOnly = value;
            }
        }

        [Browsable(true)]
        [Category("Apparence")]
        [Bindable(true)]
        [DefaultValue(true)]
        public bool ShowLabel
        {
            get
            {
                return _showLabel;
            }
            set
            {
                // The flag is stored first, because both MajControl and OnResize read it to pick
                // the docking and the minimum width.
                _showLabel = value;
                this.MajControl();
                this.OnResize(EventArgs.Empty);
            }
        }

        [Browsable(true)]
        [Category("Gestion du nombre décimal")]
        [DefaultValue(false)]
        public bool ShowZero
        {
            get
            {
                return txtGeneric.ShowZero;
            }
            set
            {
                txtGeneric.ShowZero = value;
                Validate();
            }
        }

        [Browsable(true)]
        [Category("Apparence")]
        [Bindable(true)]
        [DefaultValue(HorizontalAlignment.Center)]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return txtGeneric.TextAlign;
            }
            set
            {
                txtGeneric.TextAlign = value;
            }
        }

        [Browsable(true)]
        [Category("Apparence")]
        [Bindable(true)]
        public Color TextColor
        {
            get
            {
                return txtGeneric.TextColor;
            }
            set
            {
                txtGeneric.TextColor = value;
            }
        }

        [Browsable(true)]
        [Category("Apparence")]
        [Bindable(true)]
        [DefaultValue(true)]
        public bool TextEnabled
        {
            get
            {
                return txtGeneric.TextEnabled;
            }
            set
            {
                txtGeneric.TextEnabled = value;
                // MajControl runs again after the box's state changes, so the label and box
                // docking is applied once more.
                this.MajControl();
            }
        }

        [Browsable(true)]
        [Category("Gestion du nombre décimal")]
        [Bindable(true)]
        [DefaultValue(0)]
        public decimal Value
        {
            get
            {
                return txtGeneric.Value;
            }
            set
            {
                // While WriteBindingValue pushes the value to a data source, any assignment that
                // arrives here is dropped. The box keeps the value being written, and Validate is
                // not run again.
                if (_isWritingValue)
                    return;

                txtGeneric.Value = value;
                Validate();
            }
        }

        // Methods

        new public void Focus()
        {
            // Focus goes to the inner box, because the container itself has no input to receive
            // it.
            txtGeneric.Focus();
        }

        public override void Refresh()
        {
            // The inner box is refreshed before the container repaints.
            txtGeneric.Refresh();
            base.Refresh();
        }

        public void Select(int startIndex, int length)
        {
            txtGeneric.Select(startIndex, length);
        }

        public void Select()
        {
            txtGeneric.Select();
        }

        public void SelectAll()
        {
            txtGeneric.SelectAll();
        }

        new public void Validate()
        {
            // The inner box checks its own number rules first, then the base container validation
            // runs. The bool result of the base call is not returned.
            txtGeneric.Validate();
            base.Validate();
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            // Forcer l'alignement du contrôle "LabeledDecimalTextBox" sur le contrôle "txtGeneric" lors du déplacement du contrôle
            this.MajControl();
        }

        protected override void OnResize(EventArgs e)
        {
            // Setting Height or Width here raises Resize again, so this method runs again until
            // both checks pass. For example, with a label 39 wide and a box 108 wide, a width
            // below 147 is raised to 147. The inner box's Resize is routed here too, through
            // TxtGeneric_Resize.
            base.OnResize(e);
            // Forcer la hauteur du contrôle "LabeledDecimalTextBox" identique à celle du contrôle "txtGeneric"
            if (this.Height != txtGeneric.Height)
            {
                this.Height = txtGeneric.Height;
            }
            // Vérifier l'agrandissement de la largeur du contrôle "LabeledDecimalTextBox" afin qu'il puisse afficher le contrôle "txtGeneric"
            if (_showLabel)
            {
                if (this.Width < lblTitre.Width + txtGeneric.Width)
                {
                    this.Width = lblTitre.Width + txtGeneric.Width;
                }
            }
            else
            {
                if (this.Width < txtGeneric.Width)
                {
                    this.Width = txtGeneric.Width;
                }
            }
            // Forcer la mise à jour du contrôle "LabeledDecimalTextBox" afin que les contrôles "lblTitre" et "txtGeneric" prennent tous l'espace nécessaire
            this.MajControl();
        }

        // Subs

        private void MajControl()
        {
            // The box fills the space in both branches; only the label changes. A hidden label
            // with Dock None takes no space, so the box gets the full width.
            if (_showLabel)
            {
                this.lblTitre.Location = new Point(0, 0);
                this.lblTitre.Dock = DockStyle.Left;
                this.lblTitre.Visible = true;
                this.txtGeneric.Dock = DockStyle.Fill;
            }
            else
            {
                this.lblTitre.Dock = DockStyle.None;
                this.lblTitre.Visible = false;
                this.txtGeneric.Dock = DockStyle.Fill;
            }
        }

        private void OnValidationError(ValidationErrorEventArgs e)
        {
            // The arguments from the inner box are passed on unchanged, but the sender is this
            // control.
            ValidationError?.Invoke(this, e);
        }

        private void OnValueChanged(EventArgs e)
        {
            foreach (Binding dataBinding in this.DataBindings)
            {
                // Only bindings on Value in OnPropertyChanged mode are written here; OnValidation
                // bindings wait for TxtGeneric_Validated.
                if (dataBinding.PropertyName == nameof(this.Value) && dataBinding.DataSourceUpdateMode == DataSourceUpdateMode.OnPropertyChanged)
                {
                    WriteBindingValue(dataBinding);
                }
            }
            // Subscribers are notified only after the bindings on Value have been written.
            ValueChanged?.Invoke(this, e);
        }

        // Evènements

        private void TxtGeneric_Enter(object sender, EventArgs e)
        {
            // These handlers are wired in InitializeComponent. Each one raises the inner box's
            // event again on this control, so code that subscribes to the outer control sees input
            // and focus changes.
            this.OnEnter(e);
        }

        private void TxtGeneric_GotFocus(object sender, EventArgs e)
        {
            this.OnGotFocus(e);
        }

        private void TxtGeneric_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void TxtGeneric_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.OnKeyPress(e);
        }

        private void TxtGeneric_KeyUp(object sender, KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }

        private void TxtGeneric_Leave(object sender, EventArgs e)
        {
            this.OnLeave(e);
        }

        private void TxtGeneric_LostFocus(object sender, EventArgs e)
        {
            this.OnLostFocus(e);
        }

        private void TxtGeneric_Resize(object sender, EventArgs e)
        {
            // When the inner box changes size, the outer control runs its height and width checks
            // again.
            this.OnResize(e);
        }

        private void TxtGeneric_TextChanged(object sender, EventArgs e)
        {
            this.OnTextChanged(e);
        }

        private void TxtGeneric_Validated(object sender, EventArgs e)
        {
            // Unlike OnValueChanged, this writes every binding in OnValidation mode, for any
            // property, not only Value. The writes happen before Validated is raised on this
            // control.
            foreach (Binding dataBinding in this.DataBindings)
            {
                if (dataBinding.DataSourceUpdateMode == DataSourceUpdateMode.OnValidation)
                {
                    WriteBindingValue(dataBinding);
                }
            }
            this.OnValidated(e);
        }

        private void TxtGeneric_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The same CancelEventArgs object is passed on, so a handler on this control that sets
            // Cancel cancels the inner box's validation.
            this.OnValidating(e);
        }

        private void TxtGeneric_ValidationError(object sender, ValidationErrorEventArgs e)
        {
            OnValidationError(e);
        }

        private void TxtGeneric_ValueChanged(object sender, EventArgs e)
        {
            // A change in the box's value starts the binding write and then the outer
            // ValueChanged.
            OnValueChanged(e);
        }

        private void WriteBindingValue(Binding dataBinding)
        {
            // The flag is raised around WriteValue so the Value setter ignores the echo from the
            // source. It is lowered even if WriteValue throws, so later assignments to Value still
            // apply.
            _isWritingValue = true;
            try
            {
                dataBinding.WriteValue();
            }
            finally
            {
                _isWritingValue = false;
            }
        }
    }
}
