/*
 * Defines a DataGridView column whose cells are DataGridViewDecimalTextBoxCell instances. The
 * template cell, created in the constructor and guarded by the CellTemplate setter, holds the five
 * settings, and each column property reads it. Each setter writes the template and then walks the
 * grid's rows with SharedRow, calling the cell's internal Set method with the row index, so an
 * editor open on that row gets the value too. One InvalidateColumn call then repaints the column.
 * Without a template, every property throws InvalidOperationException.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GallaTor.Extensions;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
    public class DataGridViewDecimalTextBoxColumn : DataGridViewColumn
    {

        #region Constructors (1)

        /// <summary>
        /// The template cell starts with the cell defaults; rows added later get copies of it
        /// through the cell's Clone.
        /// </summary>
        public DataGridViewDecimalTextBoxColumn() : base(new DataGridViewDecimalTextBoxCell())
        {
        }

        #endregion

        #region Public Properties (6)

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                // A null template throws ArgumentNullException and any other cell type throws
                // InvalidCastException, which keeps the cast in DecimalTextBoxCellTemplate valid
                // for templates set here.
                ArgumentNullException.ThrowIfNull(value);

                // Only DataGridViewDecimalTextBoxCell or a type derived from it is accepted.
                if (value != null &
                    !typeof(DataGridViewDecimalTextBoxCell)
                        .IsAssignableFrom(value.GetType()))
                {
                    throw new InvalidCastException(CB_Winforms_Krypton_Controls.DataGridViewDecimalTextBoxColumn_CellTemplate_InvalidCastException);
                }
                base.CellTemplate = value;
            }
        }

        [Category("Appearance")]
        [DefaultValue(DataGridViewDecimalTextBoxCell.DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMAXIMUMDECIMALES)]
        [Description("Indique la valeur maximale autorisée.")]
        public int MaximumDecimales
        {
            get
            {
                // Getter and setter both need a template and throw InvalidOperationException with
                // a resource message when there is none; the other four properties follow the same
                // rule.
                if (DecimalTextBoxCellTemplate == null)
                    throw new InvalidOperationException(
                        CB_Winforms_Krypton_Controls.DataGridViewDecimalTextBoxColumn_InvalidOperationException);

                return DecimalTextBoxCellTemplate.MaximumDecimales;
            }
            set
            {
                if (DecimalTextBoxCellTemplate == null)
                    throw new InvalidOperationException(
                        CB_Winforms_Krypton_Controls.DataGridViewDecimalTextBoxColumn_InvalidOperationException);

                // The template is written first so rows cloned from it later inherit the value;
                // the loop below brings the existing rows in line.
                DecimalTextBoxCellTemplate.MaximumDecimales = value;

                // Mets à jour les lignes de données
                if (DataGridView != null)
                {
                    // With zero rows the loop body never runs and only the invalidation happens.
                    var dataGridViewRows = DataGridView.Rows;
                    int rowCount = dataGridViewRows.Count;
                    for (int rowIndex = 0; rowIndex <= rowCount - 1; rowIndex++)
                    {
                        // SharedRow reads a row without unsharing it, so the cell may be shared
                        // with RowIndex -1; passing the loop's rowIndex still lets the Set method
                        // reach an editor open on that row. The direct cast throws
                        // InvalidCastException if a cell in this column is of another type, and a
                        // null cell is skipped.
                        var dataGridViewRow = dataGridViewRows.SharedRow(rowIndex);
                        var cell = (DataGridViewDecimalTextBoxCell)dataGridViewRow.Cells[Index];
                        cell?.SetMaximumDecimales(rowIndex, value);
                    }

                    // A single repaint for the column, since the Set methods do no refresh of
                    // their own.
                    DataGridView.InvalidateColumn(Index);
                }
            }
        }

        [Category("Appearance")]
        [DefaultValue(DataGridViewDecimalTextBoxCell.DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMAXIMUMVALUE)]
        [Description("Indique la valeur maximale autorisée.")]
        [RefreshProperties(RefreshProperties.All)]
        public decimal MaximumValue
        {
            get
            {
                if (DecimalTextBoxCellTemplate == null)
                    throw new InvalidOperationException(
                        CB_Winforms_Krypton_Controls.DataGridViewDecimalTextBoxColumn_InvalidOperationException);

                return DecimalTextBoxCellTemplate.MaximumValue;
            }
            set
            {
                if (DecimalTextBoxCellTemplate == null)
                    throw new InvalidOperationException(
                        CB_Winforms_Krypton_Controls.DataGridViewDecimalTextBoxColumn_InvalidOperationException);

                // Same pattern as MaximumDecimales: template first, then every row through
                // SetMaximumValue, then one invalidation.
                DecimalTextBoxCellTemplate.MaximumValue = value;

                // Mets à jour les lignes de données
                if (DataGridView != null)
                {
                    var dataGridViewRows = DataGridView.Rows;
                    int rowCount = dataGridViewRows.Count;
                    for (int rowIndex = 0; rowIndex <= rowCount - 1; rowIndex++)
                    {
                        var dataGridViewRow = dataGridViewRows.SharedRow(rowIndex);
                        var cell = (DataGridViewDecimalTextBoxCell)dataGridViewRow.Cells[Index];
                        cell?.SetMaximumValue(rowIndex, value);
                    }

                    DataGridView.InvalidateColumn(Index);
                }
            }
        }

        [Category("Appearance")]
        [DefaultValue(DataGridViewDecimalTextBoxCell.DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTMAXLENGTH)]
        [Description("Indique le nombre maximum de caractère autorisé (-1 = Pas de limite).")]
        public int MaxLength
        {
            get
            {
                if (DecimalTextBoxCellTemplate == null)
                    throw new InvalidOperationException(
                        CB_Winforms_Krypton_Controls.DataGridViewDecimalTextBoxColumn_InvalidOperationException);

                return DecimalTextBoxCellTemplate.MaxLength;
            }
            set
            {
                if (DecimalTextBoxCellTemplate == null)
                    throw new InvalidOperationException(
                        CB_Winforms_Krypton_Controls.DataGridViewDecimalTextBoxColumn_InvalidOperationException);

                // Same pattern: template, then every row through SetMaxLength, then one column
                // invalidation.
                DecimalTextBoxCellTemplate.MaxLength = value;

                // Mets à jour les lignes de données
                if (DataGridView != null)
                {
                    var dataGridViewRows = DataGridView.Rows;
                    int rowCount = dataGridViewRows.Count;
                    for (int rowIndex = 0; rowIndex <= rowCount - 1; rowIndex++)
                    {
                        var dataGridViewRow = dataGridViewRows.SharedRow(rowIndex);
                        var cell = (DataGridViewDecimalTextBoxCell)dataGridViewRow.Cells[Index];
                        cell?.SetMaxLength(rowIndex, value);
                    }

                    DataGridView.InvalidateColumn(Index);
                }
            }
        }

        [Category("Appearance")]
        [DefaultValue(Int32.MinValue)]
        [Description("Indique la valeur minimale autorisée.")]
        [RefreshProperties(RefreshProperties.All)]
        public decimal MinimumValue
        {
            get
            {
                if (DecimalTextBoxCellTemplate == null)
                    throw new InvalidOperationException(
                        CB_Winforms_Krypton_Controls.DataGridViewDecimalTextBoxColumn_InvalidOperationException);

                return DecimalTextBoxCellTemplate.MinimumValue;
            }
            set
            {
                if (DecimalTextBoxCellTemplate == null)
                    throw new InvalidOperationException(
                        CB_Winforms_Krypton_Controls.DataGridViewDecimalTextBoxColumn_InvalidOperationException);

                // Same pattern: template, then every row through SetMinimumValue, then one column
                // invalidation.
                DecimalTextBoxCellTemplate.MinimumValue = value;

                // Mets à jour les lignes de données
                if (DataGridView != null)
                {
                    var dataGridViewRows = DataGridView.Rows;
                    var rowCount = dataGridViewRows.Count;
                    for (int rowIndex = 0; rowIndex <= rowCount - 1; rowIndex++)
                    {
                        var dataGridViewRow = dataGridViewRows.SharedRow(rowIndex);
                        var cell = (DataGridViewDecimalTextBoxCell)dataGridViewRow.Cells[Index];
                        cell?.SetMinimumValue(rowIndex, value);
                    }

                    DataGridView.InvalidateColumn(Index);
                }
            }
        }

        [Category("Appearance")]
        [DefaultValue(DataGridViewDecimalTextBoxCell.DATAGRIDVIEWDECIMALTEXTBOXCELL_DEFAULTSHOWZERO)]
        [Description("Indique la valeur maximale autorisée.")]
        public bool ShowZero
        {
            get
            {
                if (DecimalTextBoxCellTemplate == null)
                    throw new InvalidOperationException(
                        CB_Winforms_Krypton_Controls.DataGridViewDecimalTextBoxColumn_InvalidOperationException);

                return DecimalTextBoxCellTemplate.ShowZero;
            }
            set
            {
                if (DecimalTextBoxCellTemplate == null)
                    throw new InvalidOperationException(
                        CB_Winforms_Krypton_Controls.DataGridViewDecimalTextBoxColumn_InvalidOperationException);

                // Same pattern: template, then every row through SetShowZero, then one
                // invalidation to redraw zeros as shown or blank.
                DecimalTextBoxCellTemplate.ShowZero = value;

                // Mets à jour les lignes de données
                if (DataGridView != null)
                {
                    var dataGridViewRows = DataGridView.Rows;
                    var rowCount = dataGridViewRows.Count;
                    for (int rowIndex = 0; rowIndex <= rowCount - 1; rowIndex++)
                    {
                        var dataGridViewRow = dataGridViewRows.SharedRow(rowIndex);
                        // Unlike the other setters, this uses an as-cast, so a cell of another
                        // type is skipped instead of throwing.
                        var cell = dataGridViewRow.Cells[Index] as DataGridViewDecimalTextBoxCell;

                        cell?.SetShowZero(rowIndex, value);
                    }

                    DataGridView.InvalidateColumn(Index);
                }
            }
        }
        #endregion
        /// <summary>
        /// Direct cast of CellTemplate; it is null when there is no template, which every property
        /// checks before use.
        /// </summary>
        private DataGridViewDecimalTextBoxCell DecimalTextBoxCellTemplate => (DataGridViewDecimalTextBoxCell)CellTemplate;

        #region Public Methods (1)

        public override string ToString()
        {
            return (
                "DataGridViewDecimalTextBoxColumn { Name={0}, Index={1} }")
                .ToFormat(Name, Index);
        }

        #endregion
    }
}
