/*
 * Shows an icon chosen by an int index from the owning column's bitmap set, rather than an image
 * stored in the cell. GetFormattedValue raises the grid's CellFormatting event, takes the column's
 * default index and icon set, lets an int cell value override that index, centres the cell and
 * returns what GrabImage gives for the index.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GallaTor.UI.Core;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    /// <summary>
    /// Représente une cellule d'un contrôle <see cref="DataGridView" /> dont la valeur contient un index vers une image dans le <see cref="BaseBitmapSet" /> de la colonne <see cref="DataGridViewIconColumn" /> associée
    /// </summary>
    public sealed class DataGridViewIconCell : DataGridViewImageCell
    {
        /// <summary>
        /// Crée une nouvelle instance de <see cref="DataGridViewIconCell"/>
        /// </summary>
        public DataGridViewIconCell() : base() => ImageLayout = DataGridViewImageCellLayout.Normal;

        #region Propriétés

        /// <inheritdoc/>
        public override object? DefaultNewRowValue => OwningColumn is DataGridViewIconColumn iconColumn ? iconColumn.DefaultIconIndex : -1;

        #endregion

        #region Techniques

        /// <inheritdoc/>
        protected override object? GetFormattedValue(object? value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // Without a grid there is no formatting event to raise, so no image is returned.
            if (DataGridView == null)
            {
                return null;
            }

            DataGridView dgv = (DataGridView)DataGridView;
            DataGridViewCellFormattingEventArgs formattingEventArgs = dgv.OnCellFormatting(ColumnIndex, rowIndex, value, FormattedValueType, cellStyle);
            // CellFormatting handlers may replace the style, so the returned one is used from here
            // on.
            cellStyle = formattingEventArgs.CellStyle;
            int valeurIcone = -1;
            BaseBitmapSet? jeu = null;
            // Outside a DataGridViewIconColumn, jeu stays null and the method returns null.
            if (OwningColumn is DataGridViewIconColumn iconColumn)
            {
                valeurIcone = iconColumn.DefaultIconIndex;
                jeu = iconColumn.IconSet!;
            }

            // A non-int value keeps the default: a cell holding 2 asks for image 2, one holding
            // null asks for DefaultIconIndex.
            if (value is int valeur)
            {
                valeurIcone = valeur;
            }

            if (cellStyle == null)
            {
                cellStyle = new DataGridViewCellStyle();
            }

            // Set after the handlers ran, so it overrides any alignment they chose.
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            return jeu?.GrabImage(valeurIcone);
        }

        #endregion
    }
}
