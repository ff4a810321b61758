/*
 * Base user control that paints its background from the current Krypton palette according to a
 * BackStyleType value, and hands that value to its direct children. A change to the value updates
 * those children, repaints, then raises BackStyleTypeChanged. The Krypton mode is read and written
 * through KryptonConfigurationManager rather than kept in a field of this control. Subclasses add
 * cleanup through AdditionnalDispose, which the Dispose guard runs at most once. They can also
 * push bound values back to their sources with WriteToDataSource.
 */
using System.ComponentModel;
using GallaTor.Winforms.Core;
using Krypton.Toolkit;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    /// <summary>
    /// Base pour les <see cref="UserControl"/> de l'application.
    /// <list type="bullet">
    /// <item>Prise en compte des couleurs de fonds selon les types de fenêtre;</item>
    /// <item>Prise en compte du mode Krypton actif;</item>
    /// <item>Utilitaires ajoutés et/ou mis à disposition.</item>
    /// </list>
    /// </summary>
    public class KryptonUserControl
        : BaseUserControl, IBackStyleType, IKryptonMode
    {
        private BackStyleType _backStyleType;
        private bool _disposed;

        public KryptonUserControl()
        {
            _backStyleType = BackStyleType.Form;
            MajChildControls();
        }

        public event EventHandler? BackStyleTypeChanged;

        [Browsable(true), Category("Apparence"), DefaultValue(BackStyleType.Form), Bindable(false)]
        public BackStyleType BackStyleType
        {
            get => _backStyleType;
            set
            {
                if (value == _backStyleType)
                    return;

                _backStyleType = value;
                MajChildControls();
                Refresh();

                OnBackStyleTypeChanged(EventArgs.Empty);
            }
        }

        [Browsable(true), Category("Comportement du contrôle"), DefaultValue(KryptonConfigurationMode.KryptonDefaultMode), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public KryptonConfigurationMode KryptonMode
        {
            get => KryptonConfigurationManager.Mode;
            set => KryptonConfigurationManager.Mode = value;
        }

        /// <summary>
        /// Hides the base member with a fixed padding of 2 on every side, built anew on each read.
        /// </summary>
        protected static new Padding ContentPadding => new(2);

        protected virtual void AdditionnalDispose(bool disposing)
        {
            // Ne fait rien mais peut être défini par le parent.
        }

        /// <summary>
        /// The flag turns repeated Dispose calls into no-ops, so AdditionnalDispose runs once,
        /// before the base class releases its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            AdditionnalDispose(disposing);

            _disposed = true;
            base.Dispose(disposing);
        }

        protected virtual void OnBackStyleTypeChanged(EventArgs e)
        {
            BackStyleTypeChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Fills the region being repainted with the palette's normal back colour for the chosen
        /// style: HeaderForm for Group and ControlClient for any other value, the same mapping as
        /// GroupBoxPanel.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            ArgumentNullException.ThrowIfNull(e);

            using SolidBrush backgroundBrush = new(
                KryptonManager.CurrentGlobalPalette.GetBackColor1(
                    _backStyleType == BackStyleType.Group ? PaletteBackStyle.HeaderForm : PaletteBackStyle.ControlClient,
                    PaletteState.Normal
                )
            );

            e.Graphics.FillRectangle(backgroundBrush, e.ClipRectangle);

            // Raised after the fill, so what Paint handlers draw shows over the palette colour.
            base.OnPaint(e);
        }

        /// <summary>
        /// Copies each bound property's current value into its data source at once, whatever the
        /// binding's update mode.
        /// </summary>
        protected void WriteToDataSource()
        {
            foreach (Binding binding in DataBindings)
            {
                binding.WriteValue();
            }
        }

        /// <summary>
        /// Reaches only direct children that implement IBackStyleType and skips those already on
        /// the same value. When called from the constructor, no child has been added yet.
        /// </summary>
        private void MajChildControls()
        {
            foreach (Control child in Controls)
            {
                if (child is IBackStyleType childControl
                    && childControl.BackStyleType != _backStyleType)
                {
                    childControl.BackStyleType = _backStyleType;
                }
            }
        }
    }
}
