/*
 * Serves as the in-cell editor that DataGridViewDecimalTextBoxCell names as its EditType: a
 * DecimalTextBox that implements IDataGridViewEditingControl. The grid gives it the DataGridView
 * and row index, applies the cell style, and asks it which navigation keys it keeps; the editor
 * reports its value as culture-formatted text. Typing a recognized numeric character, or a value
 * change while focused, marks the current cell dirty once per edit through _valueChanged, which
 * the grid reads through EditingControlValueChanged. Key messages routed to the editor are re-sent
 * to an inner KryptonTextBox found as Controls[0].
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GallaTor.Windows;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    public class DataGridViewDecimalTextBoxEditingControl : DecimalTextBox, IDataGridViewEditingControl
    {
        /// <summary>
        /// Created and given its resources in InitializeComponent; the methods below find the text
        /// box through Controls[0] instead of this field.
        /// </summary>
        private Krypton.Toolkit.KryptonTextBox innerTextBox;
        #region Constructors (1)

        public DataGridViewDecimalTextBoxEditingControl()
        {
            InitializeComponent();
            // Keeps the editor out of the form's tab order.
            TabStop = false;
        }

        #endregion

        #region Public Properties (6)

        public virtual System.Windows.Forms.DataGridView EditingControlDataGridView
        {
            get
            {
                return _dataGridViewControl;
            }
            set
            {
                _dataGridViewControl = value;
            }
        }

        /// <summary>
        /// The getter ignores any context and returns Value in the current culture; the setter
        /// casts to string, so a non-string value throws InvalidCastException.
        /// </summary>
        public virtual object EditingControlFormattedValue
        {
            get
            {
                return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);
            }
            set
            {
                SetText((string)value);
            }
        }

        public virtual int EditingControlRowIndex
        {
            get
            {
                return _rowIndex;
            }
            set
            {
                _rowIndex = value;
            }
        }

        /// <summary>
        /// Set to true by NotifyDataGridViewOfValueChange; while it stays true, further changes do
        /// not notify the grid again.
        /// </summary>
        public virtual bool EditingControlValueChanged
        {
            get
            {
                return _valueChanged;
            }
            set
            {
                _valueChanged = value;
            }
        }

        public virtual Cursor EditingPanelCursor
        {
            get
            {
                return Cursors.Default;
            }
        }

        /// <summary>
        /// False, so the grid does not reposition the editor when its value changes.
        /// </summary>
        public virtual bool RepositionEditingControlOnValueChange => false;
        #endregion
        private System.Windows.Forms.DataGridView _dataGridViewControl;
        private bool _valueChanged;
        private int _rowIndex;
        #region Public Methods (4)

        public virtual void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            ArgumentNullException.ThrowIfNull(dataGridViewCellStyle);

            Font = dataGridViewCellStyle.Font;
            if (dataGridViewCellStyle.BackColor.A < 255)
            {
                // The DataGridView doesn't support transparent cell backcolor, i.e. ARGB = 0, so we
                // need to substitute the editing control background color with the
                // DataGridView background color
                Color opaqueBackcolor = Color.FromArgb(255, dataGridViewCellStyle.BackColor);
                BackColor = opaqueBackcolor;
                // Color.FromArgb(255, c) keeps the RGB and forces alpha to 255, so a transparent
                // white (0, 255, 255, 255) becomes opaque white. EditingPanel is reached through
                // the stored grid, so EditingControlDataGridView must be set before this method
                // runs.
                _dataGridViewControl.EditingPanel.BackColor = opaqueBackcolor;
            }
            else
            {
                BackColor = dataGridViewCellStyle.BackColor;
            }
            ForeColor = dataGridViewCellStyle.ForeColor;
            // Replaces the centered alignment set in InitializeComponent with the alignment from
            // the cell style.
            TextAlign = GallaTor.Winforms.KryptonToolkit.Controls.DataGridView.TranslateAlignment(dataGridViewCellStyle.Alignment);
        }

        /// <summary>
        /// Returning true keeps the key in the editor, and false lets the grid use it to move
        /// between cells. Arrow, Home, End and Delete stay in the editor only while they still have
        /// work to do inside the text; any other key stays only when the grid does not want it.
        /// </summary>
        public virtual bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Right:
                    if (Controls[0] is Krypton.Toolkit.KryptonTextBox textBox)
                    {
                        // Right stays in the editor while there is a selection or the caret can
                        // still move toward the end of the text, mirrored for right-to-left.
                        // Example: left-to-right text "12.5" with the caret at 4 and nothing
                        // selected hands Right to the grid.
                        if ((RightToLeft == RightToLeft.No && (textBox.SelectionLength != 0 || textBox.SelectionStart != textBox.Text.Length)) ||
                             (RightToLeft == RightToLeft.Yes && (textBox.SelectionLength != 0 || textBox.SelectionStart != 0)))
                        {
                            return true;
                        }
                    }
                    break;

                case Keys.Left:
                    if (Controls[0] is Krypton.Toolkit.KryptonTextBox textBox1)
                    {
                        // Left mirrors Right: it stays in the editor while there is a selection or
                        // the caret is not yet at the start, in reading order.
                        if ((RightToLeft == RightToLeft.No && (textBox1.SelectionLength != 0 || textBox1.SelectionStart != 0)) ||
                             (RightToLeft == RightToLeft.Yes && (textBox1.SelectionLength != 0 || textBox1.SelectionStart != textBox1.Text.Length)))
                        {
                            return true;
                        }
                    }
                    break;

                case Keys.Down:
                    // Down stays in the editor while Value is above MinimumValue, and Up while
                    // Value is below MaximumValue; at a limit the grid takes the key.
                    if (Value > MinimumValue)
                    {
                        return true;
                    }
                    break;

                case Keys.Up:
                    if (Value < MaximumValue)
                    {
                        return true;
                    }
                    break;

                case Keys.Home:
                case Keys.End:
                    if (Controls[0] is Krypton.Toolkit.KryptonTextBox textBox2)
                    {
                        // Home and End stay in the editor unless the whole text is already
                        // selected.
                        if (textBox2.SelectionLength != textBox2.Text.Length)
                        {
                            return true;
                        }
                    }
                    break;

                case Keys.Delete:
                    if (Controls[0] is Krypton.Toolkit.KryptonTextBox textBox3)
                    {
                        // Delete stays in the editor while there is a selection or a character
                        // after the caret.
                        if (textBox3.SelectionLength > 0 || textBox3.SelectionStart < textBox3.Text.Length)
                        {
                            return true;
                        }
                    }
                    break;
            }

            return !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Value.ToString(CultureInfo.CurrentCulture);
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // With selectAll the whole text is selected; otherwise the caret goes after the last
            // character.
            if (Controls[0] is Krypton.Toolkit.KryptonTextBox textBox)
            {
                if (selectAll)
                {
                    textBox.SelectAll();
                }
                else
                {
                    textBox.SelectionStart = textBox.Text.Length;
                }
            }
        }

        #endregion

        #region Protected Methods (3)

        /// <summary>
        /// The base handles the key first. Afterwards, a digit marks the cell dirty, as do the
        /// culture's decimal separator, group separator or negative sign when that symbol is a
        /// single character. In en-US, '7', '.', ',' and '-' are recognized; a multi-character
        /// symbol is never matched.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            ArgumentNullException.ThrowIfNull(e);

            // Let the base control handle the keys that it recognizes.
            base.OnKeyPress(e);

            bool charRecognized = false;

            if (Char.IsDigit(e.KeyChar))
            {
                charRecognized = true;
            }
            else
            {
                NumberFormatInfo numberFormat = CultureInfo.CurrentCulture.NumberFormat;

                // Numeric symbols

                string numberDecimalSeparator = numberFormat.NumberDecimalSeparator;
                string numberGroupSeparator = numberFormat.NumberGroupSeparator;
                string negativeSign = numberFormat.NegativeSign;

                if (!string.IsNullOrEmpty(numberDecimalSeparator) && (numberDecimalSeparator.Length == 1))
                {
                    charRecognized = (numberDecimalSeparator[0] == e.KeyChar);
                }
                if (!charRecognized && !string.IsNullOrEmpty(numberGroupSeparator) && (numberGroupSeparator.Length == 1))
                {
                    charRecognized = (numberGroupSeparator[0] == e.KeyChar);
                }
                if (!charRecognized && !string.IsNullOrEmpty(negativeSign) && (negativeSign.Length == 1))
                {
                    charRecognized = (negativeSign[0] == e.KeyChar);
                }
            }

            if (charRecognized)
            {
                NotifyDataGridViewOfValueChange();
            }
        }

        /// <summary>
        /// Only while focused, so a Value assigned while the editor lacks focus, for example the
        /// start value set by the cell, does not mark the cell dirty.
        /// </summary>
        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (this.Focused)
            {
                NotifyDataGridViewOfValueChange();
            }
        }

        /// <summary>
        /// Re-sends the key message to the inner text box's window and reports it handled, so keys
        /// routed to the editor land in the text; without an inner text box the base handles them.
        /// </summary>
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            if (Controls[0] is Krypton.Toolkit.KryptonTextBox textBox)
            {
                WindowsOS.SendMessage(textBox.Handle, m.Msg, m.WParam, m.LParam);
                return true;
            }

            return base.ProcessKeyEventArgs(ref m);
        }

        #endregion

        #region Private Methods (2)
        /// <summary>
        /// Notifies the grid only on the first change of an edit; _dataGridViewControl is
        /// dereferenced, so EditingControlDataGridView must be set.
        /// </summary>
        private void NotifyDataGridViewOfValueChange()
        {
            if (!_valueChanged)
            {
                _valueChanged = true;
                _dataGridViewControl.NotifyCurrentCellDirty(true);
            }
        }
        /// <summary>
        /// Designer-style setup: resources for this class are applied to the inner text box and to
        /// the control itself, and BackStyleType.Form and centered text are set inside
        /// BeginInit/EndInit with layout suspended.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataGridViewDecimalTextBoxEditingControl));
            this.innerTextBox = new Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // InnerTextBox
            // 
            resources.ApplyResources(this.innerTextBox, "InnerTextBox");
            this.innerTextBox.Name = "InnerTextBox";
            // 
            // DataGridViewDecimalTextBoxEditingControl
            // 
            resources.ApplyResources(this, "$this");
            this.BackStyleType = GallaTor.Winforms.KryptonToolkit.Controls.BackStyleType.Form;
            this.Name = "DataGridViewDecimalTextBoxEditingControl";
            this.TextAlign = HorizontalAlignment.Center;
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
