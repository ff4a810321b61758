using GallaTor.Winforms.KryptonToolkit.Controls.Design;
using Krypton.Toolkit;
using System.ComponentModel;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    /// <summary>
    /// Représente un contrôle pouvant être utilisé pour sélectionner la date
    /// </summary>
    [DefaultEvent(nameof(ValueChanged))]
    [Designer(typeof(DateSelectorDesigner))]
    public class DateSelector : KryptonDateTimePicker
    {
        #region Constructeurs

        /// <summary>
        /// Crée une nouvelle instance de <see cref="DateSelector"/>
        /// </summary>
        public DateSelector() : base() => ClearOnDeletePressed = true;

        #endregion

        #region Propriétés

        /// <summary>
        /// Obtient ou définit une valeur indiquant si la valeur est supprimée lors de l'appui sur la touche <see cref="System.Windows.Forms.Keys.Delete"/>
        /// </summary>
        [Bindable(false), DefaultValue(true)]
        [Category("Gestion de la date")]
        [Browsable(true)]
        public bool ClearOnDeletePressed { get; set; }

        /// <summary>
        /// Obtient ou définit une valeur indiquant que la date est en lecture seule
        /// </summary>
        [Bindable(false), DefaultValue(false)]
        [Category("Apparence de la date")]
        [Browsable(true)]
        public bool ReadOnly { get; set; }

        #endregion

        #region Techniques

        /// <inheritdoc/>
        protected override void OnDropDown(DateTimePickerDropArgs e)
        {
            ArgumentNullException.ThrowIfNull(e);

            base.OnDropDown(e);
            // Added after the base call, so a Cancel set by DropDown handlers is kept. A read-only
            // selector never opens its calendar.
            e.Cancel |= ReadOnly;
        }

        /// <inheritdoc/>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            ArgumentNullException.ThrowIfNull(e);

            base.OnKeyDown(e);

            if (ReadOnly)
            {
                // KeyDown handlers still run, but the key press is swallowed so the date cannot be
                // typed over.
                e.SuppressKeyPress = true;
            }
        }

        /// <inheritdoc/>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            ArgumentNullException.ThrowIfNull(e);

            base.OnKeyUp(e);

            if (ReadOnly)
            {
                return;
            }

            if (e.KeyCode == Keys.Delete && ClearOnDeletePressed)
            {
                // Unchecking is how the value is cleared. Read-only selectors returned above and
                // keep their date.
                Checked = false;
            }
        }

        #endregion
    }
}
