/*
 * Provides a DataGridView text box cell that holds decimal values and edits them with
 * DataGridViewDecimalTextBoxEditingControl. Five settings live in fields: minimum, maximum,
 * maximum decimals, maximum length and whether zero is displayed. Each public setter goes through
 * an internal Set method, which also pushes the value to the grid's editor when that editor is on
 * the same row, and then refreshes the cell or the column. InitializeEditingControl copies the
 * settings and the parsed start value into the editor and subscribes to its validation events,
 * which set the cell's ErrorText; DetachEditingControl removes those subscriptions. Formatting can
 * blank zero values, and layout helpers inset the editor and shift the error icon.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using GallaTor.Extensions;
using GallaTor.UI.Core;

using GallaTor.Windows;

#endregion

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    public class DataGridViewDecimalTextBoxCell : DataGridViewTextBoxCell
    {
		#region Constants

		/// <summary>
		/// Defaults applied by the constructor and advertised through the DefaultValue attributes
		/// on the cell and column properties; the column describes a MaxLength of -1 as no limit.
		/// </summary>
		internal const int DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMAXIMUMDECIMALES = -1;
        internal const int DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMAXIMUMVALUE = Int32.MaxValue;
        internal const int DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMAXLENGTH = -1;
        internal const int DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMINIMUMVALUE = Int32.MinValue;
        internal const bool DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTSHOWZERO = true;

        #endregion

        #region Private Fields (7)

        /// <summary>
        /// Static type objects returned by EditType and, as a fallback, by ValueType.
        /// </summary>
        private static readonly Type _defaultEditType = typeof (DataGridViewDecimalTextBoxEditingControl);
        private static readonly Type _defaultValueType = typeof (Decimal);
        /// <summary>
        /// Backing fields written only by the internal Set methods; the public setters compare
        /// against them first, so assigning the current value does nothing.
        /// </summary>
        private int _maxLength;
        private int _nbMaxDecimales;
        private bool _showZero;
        private decimal _valeurMax;
        private decimal _valeurMin;

        #endregion

        #region Constructors (1)

        /// <summary>
        /// Each default goes through its public setter; the fields start at 0 or false, so all five
        /// differ and get written. A new cell has no grid, so neither OnCommonChange nor the editor
        /// push does anything here.
        /// </summary>
        public DataGridViewDecimalTextBoxCell()
        {
            MinimumValue = DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMINIMUMVALUE;
            MaximumValue = DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMAXIMUMVALUE;
            ShowZero = DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTSHOWZERO;
            MaximumDecimales = DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMAXIMUMDECIMALES;
            MaxLength = DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMAXLENGTH;
        }

        #endregion

        #region Public Properties (7)

        /// <summary>
        /// The grid uses this type for the editing control when the cell enters edit mode.
        /// </summary>
        public override Type EditType
        {
            get { return _defaultEditType; }
        }

        /// <summary>
        /// The setters use RowIndex, which is -1 for a shared or template cell; the editor is then
        /// left alone and OnCommonChange invalidates the whole column instead of one cell.
        /// </summary>
        [DefaultValue(DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMAXIMUMDECIMALES)]
        public int MaximumDecimales
        {
            get { return _nbMaxDecimales; }
            set
            {
                if (_nbMaxDecimales != value)
                {
                    SetMaximumDecimales(RowIndex, value);
                    OnCommonChange();
                }
            }
        }

        [DefaultValue(DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMAXIMUMVALUE)]
        public decimal MaximumValue
        {
            get { return _valeurMax; }
            set
            {
                if (_valeurMax != value)
                {
                    SetMaximumValue(RowIndex, value);
                    OnCommonChange();
                }
            }
        }

        [DefaultValue(DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMAXLENGTH)]
        public int MaxLength
        {
            get { return _maxLength; }
            set
            {
                if (_maxLength != value)
                {
                    SetMaxLength(RowIndex, value);
                    OnCommonChange();
                }
            }
        }

        [DefaultValue(DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMINIMUMVALUE)]
        public decimal MinimumValue
        {
            get { return _valeurMin; }
            set
            {
                if (_valeurMin != value)
                {
                    SetMinimumValue(RowIndex, value);
                    OnCommonChange();
                }
            }
        }

        [DefaultValue(DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTSHOWZERO)]
        public bool ShowZero
        {
            get { return _showZero; }
            set
            {
                if (_showZero != value)
                {
                    SetShowZero(RowIndex, value);
                    OnCommonChange();
                }
            }
        }

        /// <summary>
        /// Falls back to decimal when the base reports no value type.
        /// </summary>
        public override Type ValueType
        {
            get { return base.ValueType ?? _defaultValueType; }
        }

        #endregion

        #region Private Properties (1)

        /// <summary>
        /// Null when the grid's current editor is another control; the Set methods dereference it
        /// only after OwnsEditingDecimalTextBox has confirmed the grid and the editor's type.
        /// </summary>
        private DataGridViewDecimalTextBoxEditingControl EditingDecimalTextBox
        {
            get { return (DataGridView.EditingControl as DataGridViewDecimalTextBoxEditingControl); }
        }

        #endregion

        #region Public Methods (5)

        /// <summary>
        /// The five settings are assigned explicitly on the copy, so a cell cloned from the column
        /// template carries the template's configuration.
        /// </summary>
        public override object Clone()
        {
            var cell = base.Clone() as DataGridViewDecimalTextBoxCell;
            if (cell != null)
            {
                cell.MinimumValue = MinimumValue;
                cell.MaximumValue = MaximumValue;
                cell.ShowZero = ShowZero;
                cell.MaximumDecimales = MaximumDecimales;
                cell.MaxLength = MaxLength;
            }

            return cell;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override void DetachEditingControl()
        {
            DataGridView dataGridView = (DataGridView)DataGridView;

            // Detaching needs the cell to be in a grid that currently has an editor; otherwise an
            // InvalidOperationException with a resource message is thrown.
            if (dataGridView == null || dataGridView.EditingControl == null)
            {
                throw new InvalidOperationException(CB_Winforms_Krypton_Controls.DataGridViewDecimalTextBoxCell_DetachEditingControl_CellIsDetachedOrItsGridHasNoEditingControl);
            }

            // The handlers added in InitializeEditingControl are removed so the same editor
            // instance, if reused for another cell, no longer sets this cell's ErrorText. Clearing
            // the inner text box's undo history stops Undo from bringing back this cell's text.
            if (dataGridView.EditingControl is DecimalTextBox decimalTextBox)
            {
                decimalTextBox.ValidationError -= HandleValidationError;
                decimalTextBox.Validated -= HandleValidated;
                if (decimalTextBox.Controls[0] is Krypton.Toolkit.KryptonTextBox textBoxEditingControl)
                {
                    textBoxEditingControl.ClearUndo();
                }
            }

            // The base call comes last, after cleanup, while the editor is still reachable through
            // EditingControl.
            base.DetachEditingControl();
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // Under Mono the base call puts its own text box in place of the EditType control: the
            // decimal editor is put back.
            if (DataGridView.EditingControl is not DataGridViewDecimalTextBoxEditingControl)
                typeof(System.Windows.Forms.DataGridView).GetProperty("EditingControlInternal", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(DataGridView, new DataGridViewDecimalTextBoxEditingControl());

            // Settings are copied before Value is assigned, so the editor already holds this
            // cell's limits, decimals and length when the start value goes in.
            if (DataGridView.EditingControl is DecimalTextBox ctl)
            {
                ctl.BorderStyle = BorderStyle.None;
                ctl.MinimumValue = MinimumValue;
                ctl.MaximumValue = MaximumValue;
                ctl.ShowZero = ShowZero;
                ctl.MaximumDecimales = MaximumDecimales;
                ctl.MaxLength = MaxLength;
                ctl.ValidationError += HandleValidationError;
                ctl.Validated += HandleValidated;

                // A null initial value leaves valeur at zero, and a string that fails to parse
                // also gives zero. NumberStyles.Any accepts group separators, a currency symbol
                // and parentheses: in en-US "$1,234.50" gives 1234.50, "(1,234.50)" gives -1234.50
                // and "abc" gives 0.
                decimal valeur = decimal.Zero;
                ctl.Value = initialFormattedValue != null && !decimal.TryParse(initialFormattedValue.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out valeur) ? decimal.Zero : valeur;
            }
        }

        /// <summary>
        /// Returns true for an unmodified key that types a digit or a minus sign, so that key
        /// starts editing; any Shift, Alt or Control modifier gives false.
        /// </summary>
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            ArgumentNullException.ThrowIfNull(e);

            NumberFormatInfo numberFormat = CultureInfo.CurrentCulture.NumberFormat;

            // This stays Keys.None when the culture's negative sign is not a single character, so only
            // Keys.Subtract can start a negative entry.
            Keys negativeSignKey = Keys.None;

            string negativeSign = numberFormat.NegativeSign;
            if (!string.IsNullOrEmpty(negativeSign) && negativeSign.Length == 1)
            {
                negativeSignKey = (Keys)WindowsOS.VkKeyScan(negativeSign[0]);
            }

            // For the top-row digit keys the key code equals the character code (Keys.D5 is 53,
            // which is '5'), so converting the code to a char and testing IsDigit finds them.
            // Numpad digits are tested by range, and Keys.Subtract is accepted whatever the
            // culture.
            if ((char.IsDigit(Char.ConvertFromUtf32((int)e.KeyCode).ToCharArray()[0]) || // key is a number key
                    (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) ||
                    negativeSignKey == e.KeyCode || e.KeyCode == Keys.Subtract)
                 && !e.Shift && !e.Alt && !e.Control)
            {
                return true;
            }

            return false;
        }

        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle,
            bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
            // Under Mono the decimal editor lies on the grid itself, which the base call leaves in place.
            if (DataGridView.EditingControl.Parent == DataGridView)
                DataGridView.EditingControl.Bounds = GetAdjustedEditingControlBounds(cellBounds, cellStyle);
        }

        public override string ToString()
        {
            return (
                "DataGridViewDecimalTextBoxCell { ColumnIndex={0}, RowIndex={1} }")
                .ToFormat(ColumnIndex, RowIndex);
        }

        #endregion

        #region Internal Methods (5)

        /// <summary>
        /// Writes the field directly, without OnCommonChange. The column calls these methods for
        /// every row with an explicit rowIndex, because a shared cell's own RowIndex is -1 and
        /// would never reach the editor, and then invalidates the column once.
        /// </summary>
        internal void SetMaximumDecimales(int rowIndex, int value)
        {
            _nbMaxDecimales = value;
            if (OwnsEditingDecimalTextBox(rowIndex))
            {
                EditingDecimalTextBox.MaximumDecimales = value;
            }
        }

        internal void SetMaximumValue(int rowIndex, decimal value)
        {
            _valeurMax = value;
            if (OwnsEditingDecimalTextBox(rowIndex))
            {
                EditingDecimalTextBox.MaximumValue = value;
            }
        }

        internal void SetMaxLength(int rowIndex, int value)
        {
            _maxLength = value;
            if (OwnsEditingDecimalTextBox(rowIndex))
            {
                EditingDecimalTextBox.MaxLength = value;
            }
        }

        internal void SetMinimumValue(int rowIndex, decimal value)
        {
            _valeurMin = value;
            if (OwnsEditingDecimalTextBox(rowIndex))
            {
                EditingDecimalTextBox.MinimumValue = value;
            }
        }

        internal void SetShowZero(int rowIndex, bool value)
        {
            _showZero = value;
            if (OwnsEditingDecimalTextBox(rowIndex))
            {
                EditingDecimalTextBox.ShowZero = value;
            }
        }

        #endregion

        #region Protected Methods (6)

        /// <summary>
        /// Insets the editor 1 px from the left and makes it 2 px narrower (width floored at 0),
        /// then aligns it vertically inside taller cells; the height itself is kept. Example: a 30
        /// px cell with a 15 px font needs 18, so Middle alignments move Y down by (30-18)/2 = 6
        /// and Bottom alignments by 12, while Top and NotSet keep Y.
        /// </summary>
        protected static Rectangle GetAdjustedEditingControlBounds(Rectangle editingControlBounds,
            DataGridViewCellStyle cellStyle)
        {
            ArgumentNullException.ThrowIfNull(cellStyle);

            editingControlBounds.X += 1;
            editingControlBounds.Width = Math.Max(0, editingControlBounds.Width - 2);

            var editingControlRequiredHeight = cellStyle.Font.Height + 3;
            if (editingControlRequiredHeight < editingControlBounds.Height)
            {
                switch (cellStyle.Alignment)
                {
                    case DataGridViewContentAlignment.NotSet:
                    case DataGridViewContentAlignment.TopLeft:
                    case DataGridViewContentAlignment.TopCenter:
                    case DataGridViewContentAlignment.TopRight:
                        break;
                    case DataGridViewContentAlignment.MiddleLeft:
                    case DataGridViewContentAlignment.MiddleCenter:
                    case DataGridViewContentAlignment.MiddleRight:
                        editingControlBounds.Y += (editingControlBounds.Height - editingControlRequiredHeight) / 2;
                        break;
                    case DataGridViewContentAlignment.BottomLeft:
                    case DataGridViewContentAlignment.BottomCenter:
                    case DataGridViewContentAlignment.BottomRight:
                        editingControlBounds.Y += editingControlBounds.Height - editingControlRequiredHeight;
                        break;
                }
            }

            return editingControlBounds;
        }

        /// <summary>
        /// Moves the error icon 16 px left of where the base puts it, or 16 px right when the grid
        /// is right-to-left; only X changes. A base Left of 100 becomes 84 in left-to-right layout.
        /// </summary>
        protected override Rectangle GetErrorIconBounds(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex)
        {
            var r = base.GetErrorIconBounds(graphics, cellStyle, rowIndex);
            r.X = DataGridView.RightToLeft == RightToLeft.Yes ? (r.Left + 16) : (r.Left - 16);
            return r;
        }

        /// <summary>
        /// Blanks zero when ShowZero is false. The formatted text is re-parsed with the current
        /// culture and the default number style, so "0.00" counts as zero. Text that carries a
        /// currency symbol or parentheses fails that parse and stays visible.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            var returnValue =
                base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter,
                    context);
            if (returnValue != null && decimal.TryParse(returnValue.ToString(), out var val) &&
                 val == decimal.Zero && !ShowZero)
            {
                returnValue = string.Empty;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns (-1, -1) when the cell is not in a grid; when the width is unconstrained (0), 24
        /// px is added to the base width.
        /// </summary>
        protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle,
            int rowIndex, Size constraintSize)
        {
            if (DataGridView == null)
            {
                return new Size(-1, -1);
            }

            var sz = base.GetPreferredSize(graphics, cellStyle, rowIndex, constraintSize);
            if (constraintSize.Width == 0)
            {
                sz.Width += 24;
            }

            return sz;
        }

        /// <summary>
        /// Clears the cell's error text once the editor validates; HandleValidationError puts the
        /// editor's message into ErrorText, which the cell's error icon shows.
        /// </summary>
        protected void HandleValidated(object sender, EventArgs e)
        {
            ErrorText = string.Empty;
        }

        protected void HandleValidationError(object sender, ValidationErrorEventArgs e)
        {
            ArgumentNullException.ThrowIfNull(e);

            ErrorText = e.Message;
        }

        #endregion

        #region Private Methods (2)

        /// <summary>
        /// A RowIndex of -1 means a shared or template cell that can stand for many rows, so the
        /// whole column is invalidated; otherwise only this cell is re-read and repainted. Nothing
        /// happens without a grid or while the grid is being disposed.
        /// </summary>
        private void OnCommonChange()
        {
            // Mets à jour la colonne si changement de valeurs autorisées 
            if (DataGridView != null && !(DataGridView.IsDisposed || DataGridView.Disposing))
            {
                if (RowIndex == -1)
                {
                    DataGridView.InvalidateColumn(ColumnIndex);
                }
                else
                {
                    DataGridView.UpdateCellValue(ColumnIndex, RowIndex);
                }
            }
        }

        /// <summary>
        /// True only for a real row index that is the row being edited by the grid's current
        /// editor, and only when that editor is the decimal editor; -1 or no grid gives false, so
        /// the Set methods then change only the field.
        /// </summary>
        private bool OwnsEditingDecimalTextBox(int rowIndex)
        {
            if (rowIndex == -1 || DataGridView == null)
            {
                return false;
            }

            return DataGridView.EditingControl is DataGridViewDecimalTextBoxEditingControl control &&
                   rowIndex == control.EditingControlRowIndex;
        }

        #endregion
    }
}
