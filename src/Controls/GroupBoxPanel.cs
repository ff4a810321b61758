/*
 * Wraps a Krypton group box whose background follows a BackStyleType value and passes that value
 * to the child controls of its inner panel. Changing the property recomputes the group background,
 * then updates those children, raises BackStyleTypeChanged and repaints.
 */
using System.ComponentModel;
using Krypton.Toolkit;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    /// <summary>
    /// Krypton.Toolkit.KryptonGroupBox + panel intérieur pour les effets graphiques + fond coloré selon le type de fenêtre.
    /// </summary>
    public sealed class GroupBoxPanel
        : KryptonGroupBox, IBackStyleType
    {
        private BackStyleType _backStyleType;

        public GroupBoxPanel()
        {
            _backStyleType = BackStyleType.Form;
            MajBackStyle();
            MajChildControls();
        }

        public event EventHandler? BackStyleTypeChanged;

        [Browsable(true), Category("Apparence"), DefaultValue(BackStyleType.Form), Bindable(false)]
        public BackStyleType BackStyleType
        {
            get => _backStyleType;
            set
            {
                // Setting the same value again does nothing: no child update, no event and no
                // repaint.
                if (value == _backStyleType)
                    return;

                _backStyleType = value;

                MajBackStyle();
                MajChildControls();

                OnBackStyleTypeChanged(EventArgs.Empty);

                Refresh();
            }
        }

        /// <summary>
        /// Hidden from the designer and not serialized, so the background is driven by
        /// BackStyleType through MajBackStyle.
        /// </summary>
        [Browsable(false), Category("Apparence"), Bindable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new PaletteBackStyle GroupBackStyle
        {
            get => base.GroupBackStyle;
            set => base.GroupBackStyle = value;
        }

        private void MajBackStyle()
        {
            // Group maps to the form header colour; every other value falls back to the control
            // client colour.
            GroupBackStyle = _backStyleType == BackStyleType.Group ?
                PaletteBackStyle.HeaderForm :
                PaletteBackStyle.ControlClient;
        }

        /// <summary>
        /// Updates only direct children of the inner panel that implement IBackStyleType, and only
        /// those whose value differs. Deeper controls change only if such a child passes the value
        /// on itself. Controls added later keep their own value until this property changes again.
        /// </summary>
        private void MajChildControls()
        {
            foreach (Control child in Panel.Controls)
            {
                if (child is IBackStyleType childControl
                    && childControl.BackStyleType != _backStyleType)
                {
                    childControl.BackStyleType = _backStyleType;
                }
            }
        }

        private void OnBackStyleTypeChanged(EventArgs e)
        {
            BackStyleTypeChanged?.Invoke(this, e);
        }
    }
}
