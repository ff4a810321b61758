using Krypton.Toolkit;
using System.Drawing;
using System.Windows.Forms;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    /// <summary>
    /// Représente une cellule d'un contrôle <see cref="DataGridView"/> permettant de l'activer/désactiver et de la masquer
    /// </summary>
    public sealed class DataGridViewEnhancedButtonCell : KryptonDataGridViewButtonCell
    {
        /// <summary>
        /// Crée une nouvelle instance de <see cref="DataGridViewEnhancedButtonCell"/>
        /// </summary>
        public DataGridViewEnhancedButtonCell() : base()
        {
            // Both flags start true, so a new cell paints as a normal Krypton button until a
            // caller changes them.
            Enabled = true;
            ButtonVisible = true;
        }

        #region Propriétés

        /// <summary>
        /// Obtient ou définit une valeur booléenne indiquant si le bouton doit être visible
        /// </summary>
        public bool ButtonVisible { get; set; }

        /// <summary>
        /// Obtient ou définit une valeur booléenne indiquant si le bouton est activé
        /// </summary>
        public bool Enabled { get; set; }

        #endregion

        #region Techniques

        /// <inheritdoc/>
        public override object Clone()
        {
            // The grid builds row cells by cloning the column's CellTemplate, so both flags must
            // be copied here. Without this, every new row would fall back to the constructor
            // defaults.
            DataGridViewEnhancedButtonCell cell = (DataGridViewEnhancedButtonCell)base.Clone();
            cell.Enabled = Enabled;
            cell.ButtonVisible = ButtonVisible;
            return cell;
        }

        #region Painting methods

        /// <inheritdoc/>
        protected override void Paint(
            Graphics graphics,
            Rectangle clipBounds,
            Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates elementState,
            object? value,
            object? formattedValue,
            string? errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            ArgumentNullException.ThrowIfNull(graphics);
            ArgumentNullException.ThrowIfNull(cellStyle);
            if (cellBounds == default)
            {
                throw new ArgumentNullException(nameof(cellBounds));
            }

            if (!ButtonVisible)
            {
                // With DataGridViewPaintParts.None the base call paints nothing, so a hidden
                // button shows no background, border or caption from this cell.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, DataGridViewPaintParts.None);
            }
            else
            {
                if (!Enabled)
                {
                    // The disabled path bypasses the base renderer. It paints the background and
                    // border only when they are requested, then draws a greyed system button.
                    if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                    {
                        using (SolidBrush bkBrush = new SolidBrush(cellStyle.BackColor))
                        {
                            graphics.FillRectangle(bkBrush, cellBounds);
                        }
                    }

                    if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                    {
                        PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                    }

                    // The button is shrunk by the border widths so it sits inside the cell border.
                    // For example, a 100x22 cell with 1-pixel right and bottom borders gives a
                    // 99x21 button.
                    Rectangle r = cellBounds;
                    Rectangle bWidths = BorderWidths(advancedBorderStyle);
                    r.X += bWidths.X;
                    r.Y += bWidths.Y;
                    r.Height -= bWidths.Height;
                    r.Width -= bWidths.Width;
                    ButtonRenderer.DrawButton(graphics, r, System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
                    // Only a string formatted value is drawn as the caption, in GrayText. Any other
                    // value type leaves the disabled button blank.
                    if (formattedValue is string s)
                    {
                        TextRenderer.DrawText(graphics, s, DataGridView!.Font, r, SystemColors.GrayText);
                    }
                }
                else
                {
                    base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                }
            }
        }

        #endregion

        #endregion
    }
}
