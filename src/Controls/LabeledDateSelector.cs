using System;
using System.ComponentModel;
using System.Windows.Forms;

using GallaTor.Winforms.KryptonToolkit.Controls.Design;

using Krypton.Toolkit;

namespace GallaTor.Winforms.KryptonToolkit.Controls;

/// <summary>
/// Permet de gérer un contrôle standard de type datepicker.
/// </summary>
[Designer(typeof(LabeledDateSelectorDesigner))]
[DefaultEvent("ValueChanged")]
public sealed partial class LabeledDateSelector : KryptonUserControl
{
    #region Variables locales

    /// <summary>
    /// Indique si le libellé est affiché.
    /// </summary>
    private bool _showLabel;
    #endregion Variables locales

    #region Evènements

    /// <summary>
    /// L'évènement déclenché quand on change la valeur du contrôle.
    /// </summary>
    public event EventHandler ValueChanged;

    /// <summary>
    /// L'évènement déclenché quand on change la valeur nullable du contrôle.
    /// </summary>
    public event EventHandler ValueNullableChanged;

    #endregion Evènements

    #region Constructeur

    /// <summary>
    /// Constructeur de la class.
    /// </summary>
    public LabeledDateSelector()
    {
        InitializeComponent();

        // Gestion Label
        _showLabel = true; // Valeur par défaut de la propriété

        // Affichage du datepicker
        // Le Format à 2 est : DateTimePickerFormat.Short
        // le ShowCheckBox à False par défaut
        // le ShowUpDown à False par défaut
        Value    = DateTime.Now;
        // The picker starts checked only when IsDesignerHosted is true, so at run time Value reads
        // as default until a date is set, even though it was just given the current time.
        Checked  = IsDesignerHosted;

        // ContentPadding comes from the base control, so the picker's content uses the same
        // padding as the user control.
        dtPickGeneric.StateCommon.Content.Padding = ContentPadding;
        // Today's date for the calendar is set at construction, so it does not move forward if the
        // form stays open past midnight.
        dtPickGeneric.CalendarTodayDate = DateTime.Now;

        // Comme l'enabled n'est pas sauvegardé avec le user control, je force à True
        // car à False, le contrôle ne fonctionne plus.
        base.Enabled = true;

        // Affichage du user control
        Height = dtPickGeneric.Height;

        // Mise à jour
        MajControl();
    }
    #endregion Constructeur

    #region Propriétés

    /// <summary>
    /// Gets or sets a value indicating whether the control has a valid value.
    /// </summary>
    /// <value><c>true</c> if a valid DateTime value has been assigned to the Value property or the user has typed a valid date into the control; otherwise, <c>false</c>.</value>
    [Browsable(true),
     Category("Gestion de la date"),
     Bindable(true),
     DefaultValue(false),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Checked
    {
        get => dtPickGeneric.Checked;
        set => dtPickGeneric.Checked = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the value is cleared when the Delete key is pressed.
    /// </summary>
    /// <value><c>true</c> if the value is cleared on Delete; otherwise, <c>false</c>.</value>
    [Browsable(true),
     Category("Gestion de la date"),
     Bindable(false),
     DefaultValue(true)]
    public bool ClearOnDeletePressed
    {
        get => dtPickGeneric.ClearOnDeletePressed;
        set => dtPickGeneric.ClearOnDeletePressed = value;
    }

    /// <summary>
    /// Gets or sets the date and time format used to display the date and time in <see cref="Krypton.Toolkit.KryptonDateTimePicker"/>.
    /// </summary>
    /// <value>A System.Windows.Forms.DateTimePicker.CustomFormat string that specifies the format used to display dates; or null if the System.Windows.Forms.DateTimePicker.Format property is not DateTimePickerFormat.Custom. The default is null</value>
    [Browsable(true),
     Category("Apparence de la date"),
     Bindable(false),
     DefaultValue("")]
    public string CustomFormat
    {
        get => dtPickGeneric.CustomFormat;
        set
        {
            dtPickGeneric.CustomFormat = value;
            MajControl();
        }
    }

    /// <summary>
    /// Gets or sets the custom placeholder text.
    /// </summary>
    /// <value>The custom placeholder text.</value>
    [Browsable(true),
        Category("Apparence de la date"),
        Bindable(false),
        DefaultValue(" ")]
    public string CustomNullText
    {
        get => dtPickGeneric.CustomNullText;
        set
        {
            dtPickGeneric.CustomNullText = value;
            MajControl();
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the control can respond to user interaction.
    /// </summary>
    /// <value><c>true</c> if the control is enabled; otherwise, <c>false</c>. The default is <c>true</c>.</value>
    [Browsable(true),
     Category("Apparence de la date"),
     Bindable(false),
     DefaultValue(true)]
    public bool DateEnabled
    {
        get => dtPickGeneric.Enabled;
        set
        {
            dtPickGeneric.Enabled = value;
            MajControl();
        }
    }

    /// <summary>
    /// Nouvelle propriété qui permet de remplacer l'ancienne propriété enabled.
    /// </summary>
    /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
    [Obsolete("Utiliser DateEnabled à la place de Enabled.")]
    public new bool Enabled
    {
        // This only forwards to base.Enabled. DateEnabled acts on the picker alone.
        get => base.Enabled;
        set => base.Enabled = value;
    }


    /// <summary>
    /// Gets or sets the format in which the date and time is displayed.
    /// </summary>
    /// <value>One of the System.Windows.Forms.DateTimePickerFormat values. The default is System.Windows.Forms.DateTimePickerFormat.Short.</value>
    [Browsable(true),
     Category("Apparence de la date"),
     Bindable(false),
     DefaultValue(DateTimePickerFormat.Short)]
    public DateTimePickerFormat Format
    {
        get => dtPickGeneric.Format;
        set
        {
            dtPickGeneric.Format = value;
            MajControl();
        }
    }

    /// <summary>
    /// Gets or sets the text associated with this control.
    /// </summary>
    /// <value>The text associated with this control.</value>
    [Browsable(true),
     Category("Apparence"),
     Bindable(false),
     DefaultValue("Label")]
    public string LabelText
    {
        get => lblTitre.Text;
        set
        {
            lblTitre.Text = value;
            MajControl();
            // A new caption can change the label's width, so the minimum width is worked out
            // again.
            OnResize(EventArgs.Empty);
        }
    }

    /// <summary>
    /// Gets or sets the maximum allowable date and time value.
    /// </summary>
    /// <value>The maximum allowable value. The default is "31/12/9998".</value>
    [Browsable(true),
     Category("Gestion de la date"),
     Bindable(false),
     DefaultValue(typeof(DateTime), "31/12/9998")]
    public DateTime MaxDate
    {
        get => dtPickGeneric.MaxDate;
        set
        {
            dtPickGeneric.MaxDate = value;
            MajControl();
        }
    }

    /// <summary>
    /// Gets or sets the minimum allowable date and time value.
    /// </summary>
    /// <value>The minimum allowable value. The default is "01/01/1900".</value>
    [Browsable(true),
     Category("Gestion de la date"),
     Bindable(false),
     DefaultValue(typeof(DateTime), "01/01/1900")]
    public DateTime MinDate
    {
        get => dtPickGeneric.MinDate;
        set
        {
            dtPickGeneric.MinDate = value;
            MajControl();
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the text property of the dateTimePicker control is read-only.
    /// </summary>
    /// <value><c>true</c> if the text of the control is read-only; otherwise, <c>false</c>.</value>
    [Browsable(true),
     Category("Apparence de la date"),
     Bindable(false),
     DefaultValue(false)]
    public bool ReadOnly
    {
        get => dtPickGeneric.ReadOnly;
        set
        {
            // Unlike the other setters, this one does not call MajControl, because ReadOnly does
            // not affect the label layout.
            dtPickGeneric.ReadOnly = value;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether a check box is displayed to the left of the selected date.
    /// </summary>
    /// <value><c>true</c> if the check box is displayed; otherwise, <c>false</c>. The default is <c>false</c></value>
    [Browsable(true),
     Category("Apparence de la date"),
     Bindable(false),
     DefaultValue(false)]
    public bool ShowCheckBox
    {
        get => dtPickGeneric.ShowCheckBox;
        set
        {
            dtPickGeneric.ShowCheckBox = value;
            MajControl();
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the Label is visible or not.
    /// </summary>
    /// <value><c>true</c> if label visible; otherwise, <c>false</c>.</value>
    [Browsable(true),
    Category("Apparence"),
    Bindable(false),
    DefaultValue(true)]
    public bool ShowLabel
    {
        get => _showLabel;
        set
        {
            _showLabel = value;

            // Mise à jour
            MajControl();
            // Hiding or showing the label changes the minimum width, so the size is checked again
            // at once.
            OnResize(EventArgs.Empty);
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether an up-down control is used to adjust the date/time value.
    /// </summary>
    /// <value><c>true</c> if the up-down control is used; otherwise, <c>false</c>. The default is <c>false</c></value>
    [Browsable(true),
     Category("Apparence de la date"),
     Bindable(false),
     DefaultValue(false)]
    public bool ShowUpDown
    {
        get => dtPickGeneric.ShowUpDown;
        set
        {
            dtPickGeneric.ShowUpDown = value;
            MajControl();
        }
    }

    /// <summary>
    /// Gets or sets the time value assigned to the control.
    /// </summary>
    /// <value>The System.DateTime value assigned to the control. The default is the current date and time.</value>
    [Browsable(true),
     Category("Gestion de la date"),
     Bindable(true),
     DefaultValue(typeof(DateTime), null),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DateTime Value
    {
        get
        {
            //La partie date seulement sinon problème pour les bangques de données
            return dtPickGeneric.Checked ? dtPickGeneric.Value.Date : default;
        }
        set
        {
            // Setting default(DateTime) means "no date": the picker is unchecked instead of being
            // given year 1, which lies below any MinDate the picker accepts.
            if (value == default)
            {
                // Before unchecking, the value the picker already holds is pulled back inside the
                // current MinDate..MaxDate range, so the hidden value stays in range.
                if (dtPickGeneric.Value < dtPickGeneric.MinDate)
                {
                    dtPickGeneric.Value = MinDate;
                }

                if (dtPickGeneric.Value > dtPickGeneric.MaxDate)
                {
                    dtPickGeneric.Value = MaxDate;
                }

                //Nouveauté classe parent. Peut remplacé le checked
                dtPickGeneric.Checked = false;
            }
            else
            {
                // A non-default value is passed straight to the picker. It is not clamped here, so
                // it must already lie between MinDate and MaxDate.
                dtPickGeneric.Value = value;

                //Nouveauté classe parent. Peut remplacé le checked
                dtPickGeneric.Checked = true;
            }

            MajControl();
        }
    }

    /// <summary>
    /// Gets the Krypton.Toolkit.KryptonDateTimePicker.ValueNullable.
    /// </summary>
    /// <value>A System.Nullable[DateTime] value that represents the date and time assigned to the control.</value>
    [Browsable(true),
     Category("Gestion de la date"),
     Bindable(true),
     DefaultValue(typeof(DateTime), null),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public object ValueNullable
    {
        get => dtPickGeneric.ValueNullable;
        set
        {
            // The value is handed to the picker as an object, with no type check done here.
            dtPickGeneric.ValueNullable = value;
            MajControl();

        }
    }

    #endregion Propriétés

    #region Méthodes

    /// <summary>
    /// The focus method.
    /// </summary>
    public void Focus()
    {
        // Focus is given to the inner picker, which receives the keys, rather than to the user
        // control.
        dtPickGeneric.Focus();
    }

    /// <summary>
    /// Méthode qui permet de réinitialiser dans l'ordre :
    /// Min à 1900
    /// Max à 2099
    /// </summary>
    public void ResetMinMax()
    {
        // MinDate is set before MaxDate. For example, a range of 2100..2200 first becomes
        // 1900..2200 and then 1900..2099, so Min never passes Max on the way.
        MinDate = new DateTime(1900, 1, 1);
        MaxDate = new DateTime(2099, 12, 31);
    }

    /// <summary>
    /// Raises the <see cref="E:Resize" /> event.
    /// </summary>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);

        //Ajuste la hauteur et la largeur
        if (Height != dtPickGeneric.Height)
        {
            // The height always follows the picker's height, so the user control cannot be made
            // taller or shorter than the picker.
            Height = dtPickGeneric.Height;
        }

        if (_showLabel)
        {
            // The width never drops below label plus picker. For example, a 39 px label and an 86
            // px picker keep the control at least 125 px wide.
            if (Width < lblTitre.Width + dtPickGeneric.Width)
            {
                Width = lblTitre.Width + dtPickGeneric.Width;
            }
        }
        else
        {
            if (Width < dtPickGeneric.Width)
            {
                Width = dtPickGeneric.Width;
            }
        }
    }
    #endregion Méthodes

    #region Evènements contrôle de base

    #region Evènements prérédéfinis

    /// <summary>
    /// Quand le contrôle reçoit le focus, on fait :
    /// <para> Call the base method.</para>
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="EventArgs"/> instance containing the event data.</param>
    private void DtPickGeneric_Enter(object sender, EventArgs e)
    {
        // Events from the inner picker are raised again on the user control, so handlers attached
        // to this control receive them.
        OnEnter(e);
    }

    /// <summary>
    /// Quand le contrôle reçoit le focus, on fait :
    /// <para> Call the base method.</para>
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="EventArgs"/> instance containing the event data.</param>
    private void DtPickGeneric_GotFocus(object sender, EventArgs e)
    {
        OnGotFocus(e);
    }

    /// <summary>
    /// Dans le keydown, on fait:
    /// <para> Si la touche est TAB ou Enter, on déclenche l'évènement TAB</para>
    /// <para> Call the base method.</para>
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="KeyEventArgs"/> instance containing the event data.</param>
    private void DtPickGeneric_KeyDown(object sender, KeyEventArgs e)
    {
        //Condition a la touche.
        switch (e.KeyCode)
        {
            case Keys.Tab:  // Touche a verifier
            case Keys.Enter: // Touche a verifier
                // Tab and Enter are swallowed and replaced by a synthetic Tab, so Enter moves
                // focus to the next control the same way Tab does.
                e.Handled = true;
                e.SuppressKeyPress = true;
                // SendWait blocks until the sent Tab has been processed, so the focus has already
                // moved when OnKeyDown is raised below.
                SendKeys.SendWait("{TAB}");

                break;

            default:
                e.Handled = false;

                break;
        }

        // A new KeyEventArgs is raised to this control's own listeners, so anything they set on
        // Handled or SuppressKeyPress does not reach the picker.
        OnKeyDown(new KeyEventArgs(e.KeyData));
    }

    /// <summary>
    /// Dans le keypress, on fait:
    /// <para> On recupère la valeur de la touche dans un integer.</para>
    /// <para> Si la touche est enter ou tab, on annule le caractère.</para>
    /// <para> On déclenche l'évènement keypress.</para>
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
    private void DtPickGeneric_KeyPress(object sender, KeyPressEventArgs e)
    {
        // The typed character is turned into its code point. A KeyChar that is a lone surrogate
        // makes ConvertToUtf32 throw.
        int keyChar = char.ConvertToUtf32(e.KeyChar.ToString(System.Globalization.CultureInfo.CurrentCulture), 0);

        // Code points 13 and 9 are carriage return and tab. They are marked handled so the picker
        // does not also act on the keys already turned into a Tab in KeyDown.
        if (keyChar == '\r' | keyChar == '\t')
        {
            e.Handled = true;
        }

        // A new KeyPressEventArgs is raised, so subscribers always see Handled as false, whatever
        // was set on e above.
        base.OnKeyPress(new KeyPressEventArgs(e.KeyChar));
    }

    /// <summary>
    /// Dans le keyup, on fait:
    /// <para> On déclenche l'évènement keyup.</para>
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="KeyEventArgs"/> instance containing the event data.</param>
    private void DtPickGeneric_KeyUp(object sender, KeyEventArgs e)
    {
        OnKeyUp(new KeyEventArgs(e.KeyData));
    }

    /// <summary>
    /// Quand le contrôle perd le focus, on fait :
    /// <para> Call the base method.</para>
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="EventArgs"/> instance containing the event data.</param>
    private void DtPickGeneric_Leave(object sender, EventArgs e)
    {
        OnLeave(e);
    }

    /// <summary>
    /// Quand le contrôle perd le focus, on fait :
    /// <para> Call the base method.</para>
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="EventArgs"/> instance containing the event data.</param>
    private void DtPickGeneric_LostFocus(object sender, EventArgs e)
    {
        OnLostFocus(e);
    }

    /// <summary>
    /// Dans le resize, on fait:
    /// <para> Call the base method.</para>
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="EventArgs"/> instance containing the event data.</param>
    private void DtPickGeneric_Resize(object sender, EventArgs e)
    {
        // A resize of the picker resizes the user control, which keeps the height locked to the
        // picker.
        OnResize(e);
    }

    /// <summary>
    /// Quand le contrôle change le text, on fait :
    /// <para> Call the base method.</para>
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="EventArgs"/> instance containing the event data.</param>
    private void DtPickGeneric_TextChanged(object sender, EventArgs e)
    {
        OnTextChanged(e);
    }

    /// <summary>
    /// Dans le Validated, on fait:
    /// <para> Call the base method.</para>
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="EventArgs"/> instance containing the event data.</param>
    private void DtPickGeneric_Validated(object sender, EventArgs e)
    {
        OnValidated(e);
    }

    /// <summary>
    /// Dans le Validating, on fait:
    /// <para> Call the base method.</para>
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="CancelEventArgs"/> instance containing the event data.</param>
    private void DtPickGeneric_Validating(object sender, CancelEventArgs e)
    {
        OnValidating(e);
    }

    /// <summary>
    /// Dans le VAlueChanged, on fait:
    /// <para> Call the method OnValueChanged.</para>
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="EventArgs"/> instance containing the event data.</param>
    private void DtPickGeneric_ValueChanged(object sender, EventArgs e)
    {
        this.OnValueChanged(e);
    }

    /// <summary>
    /// Dans le VAlueChanged, on fait:
    /// <para> Call the method OnValueNullableChanged.</para>
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="EventArgs"/> instance containing the event data.</param>
    private void DtPickGeneric_ValueNullableChanged(object sender, EventArgs e)
    {
        this.OnValueNullableChanged(e);
    }

    /// <summary>
    /// Méthode qui met à jour le contrôle dynamique.
    /// </summary>
    private void MajControl()
    {
        // Affiche / masque le libellé
        if (_showLabel)
        {
            // The label is docked Left and the picker Fill. Fill takes whatever room the label
            // leaves.
            lblTitre.Dock = DockStyle.Left;
            lblTitre.Visible = true;
            dtPickGeneric.Dock = DockStyle.Fill;
        }
        else
        {
            // When hidden, the label is undocked as well as made invisible, so the picker fills
            // the full width.
            lblTitre.Dock = DockStyle.None;
            lblTitre.Visible = false;
            dtPickGeneric.Dock = DockStyle.Fill;
        }
    }

    /// <summary>
    /// Raises the <see cref="E:ValueChanged" /> event.
    /// </summary>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    private void OnValueChanged(EventArgs e)
    {
        // Sender is this control rather than the inner picker.
        ValueChanged?.Invoke(this, e);
    }

    /// <summary>
    /// Raises the <see cref="E:ValueNullableChanged" /> event.
    /// </summary>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    private void OnValueNullableChanged(EventArgs e)
    {
        ValueNullableChanged?.Invoke(this, e);
    }
    #endregion Evènements prérédéfinis

    #endregion Evènements contrôle de base

}
