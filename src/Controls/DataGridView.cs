/*
 * Extends the Krypton data grid with a column builder, an export of the visible cells to a
 * semicolon-separated file, four edge controls drawn as outer borders, and two context menus
 * (right-click and top-left header cell). Both menus hold an item bound to one shared export
 * command, which is enabled only while the grid has rows. The constructor's order matters: the
 * border flag is read before the edges are built, and the command exists before either menu wraps
 * it. The top-left menu in use is held in its own field, and that field drives the header tooltip,
 * the painted icon and the mouse-down handling.
 */
using System;
using System.Drawing;
using System.IO.Abstractions;
using System.Text;
using System.Windows.Forms;

using GallaTor.Extensions;
using GallaTor.UI.Core;

using Krypton.Toolkit;

namespace GallaTor.Winforms.KryptonToolkit.Controls
{
	/// <summary>
	/// Extended DataGridView control
	/// </summary>
	public sealed class DataGridView : KryptonDataGridView
	{
		/// <summary>
		/// Each mask ORs the top, middle and bottom variants of one horizontal position, so a
		/// single AND tests the horizontal part of an alignment whatever its vertical part.
		/// </summary>
		private const DataGridViewContentAlignment ANYCENTER = DataGridViewContentAlignment.MiddleCenter | DataGridViewContentAlignment.TopCenter | DataGridViewContentAlignment.BottomCenter;
		private const DataGridViewContentAlignment ANYRIGHT = DataGridViewContentAlignment.BottomRight | DataGridViewContentAlignment.MiddleRight | DataGridViewContentAlignment.TopRight;

		#region Membres

		/// <summary>
		/// One dialog is kept and reconfigured on every export.
		/// </summary>
		private readonly SaveFileDialog _dialSaveFile;
		private readonly FileSystem _fileSystem;
		/// <summary>
		/// Shared by both menus, so enabling or disabling it affects the item in each.
		/// </summary>
		private KryptonCommand _cdExporterFichierCsv;

		private KryptonContextMenu _ctxMenu;
		private bool _disableTopLeftMenu;
		/// <summary>
		/// Holds the value asked for through HideOuterBorders, while the base property is always
		/// forced to true.
		/// </summary>
		private bool _hideOuterBorders;
		/// <summary>
		/// Set while the edges are being updated, so a nested update call returns at once.
		/// </summary>
		private bool _majBordersRunning;

		/// <summary>
		/// The top-left menu as built; items added through TopLeftAddHeading and
		/// TopLeftAddMenuItems go here.
		/// </summary>
		private KryptonContextMenu _menuTopLeft;
		/// <summary>
		/// The top-left menu currently active, either the built menu or null when disabled; every
		/// top-left behaviour checks this field.
		/// </summary>
		private KryptonContextMenu _topLeftContextMenu;

		#endregion

		#region Constructeur

		/// <summary>
		/// Initializes a new instance of the <see cref="DataGridView" /> class.
		/// </summary>
		public DataGridView()
		{
			_dialSaveFile = new SaveFileDialog();

			DefaultCellStyle = GetDefaultCellStyle(FieldColorStyle.Automatic);
			AlternatingRowsDefaultCellStyle = GetAlternatingCellStyle();
			AutoGenerateColumns = false;
			AllowUserToResizeRows = false;

			// Must be read before CreateExternalBorders, which sets each edge's visibility from
			// this field.
			_hideOuterBorders = base.HideOuterBorders;

			// No top-left menu exists yet, so this starts with an empty tooltip.
			MajTopLeftHeaderCell();
			CreateExternalBorders();
			// The command must exist before the two menus below, because CreateMenuItem throws on
			// a null command.
			CreateCommands();
			CreateTopLeftMenu();
			CreateMenuContextuel();

			_fileSystem = new FileSystem();
		}

		#endregion

		#region Proprietes

		/// <summary>
		/// Gets the data grid view rectangle.
		/// </summary>
		/// <returns></returns>
		public Rectangle DataGridViewRectangle
		{
			// Adds back the space of any visible scroll bar, e.g. a 200 x 100 display area with a
			// 17-pixel vertical bar gives 217 x 100.
			get
			{
				var rectangle = DisplayRectangle;
				if (HorizontalScrollBar.Visible) rectangle.Height += HorizontalScrollBar.Height;
				if (VerticalScrollBar.Visible) rectangle.Width += VerticalScrollBar.Width;
				return rectangle;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether [disable context menu].
		/// </summary>
		/// <value>
		///   <c>true</c> if [disable context menu]; otherwise, <c>false</c>.
		/// </value>
		public bool DisableContextMenu { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [disable top left menu].
		/// </summary>
		/// <value>
		///   <c>true</c> if [disable top left menu]; otherwise, <c>false</c>.
		/// </value>
		public bool DisableTopLeftMenu
		{
			get => _disableTopLeftMenu;
			set
			{
				_disableTopLeftMenu = value;
				// A null menu removes the tooltip, the painted icon and the mouse-down menu
				// together, because each of those checks the active-menu field.
				TopLeftContextMenu = _disableTopLeftMenu ? null : _menuTopLeft;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether [hide outer borders].
		/// </summary>
		/// <value>
		///   <c>true</c> if [hide outer borders]; otherwise, <c>false</c>.
		/// </value>
		public bool HideOuterBorders
		{
			get => _hideOuterBorders;
			set
			{
				_hideOuterBorders = value;
				// The base border stays off; the four edge controls show or hide in its place,
				// according to the stored value.
				base.HideOuterBorders = true;
				MajAfficheExternalBorders();
			}
		}


		private KryptonContextMenu TopLeftContextMenu
		{
			set
			{
				// Updates the tooltip and repaints, so OnCellPainting draws or omits the menu icon
				// for the new value.
				_topLeftContextMenu = value;
				MajTopLeftHeaderCell();
			}
		}
		#endregion

		#region Methodes

		/// <summary>
		/// Clears the generated columns.
		/// </summary>
		/// <param name="bAutoGenerateColumns">if set to <c>true</c> [b automatic generate columns].</param>
		public void ClearGeneratedColumns(bool bAutoGenerateColumns)
		{
			// Removes every column, including ones added by GenerateColumns or by hand.
			Columns.Clear();
			AutoGenerateColumns = bAutoGenerateColumns;
		}

		/// <summary>
		/// Contexts the add heading.
		/// </summary>
		/// <param name="texte">The texte.</param>
		public void ContextAddHeading(string texte)
		{
			var heading = new KryptonContextMenuHeading(texte) ;

			// Appends to the current right-click menu; ResetMenuContextuel builds a new menu that
			// does not keep these items.
			_ctxMenu.Items.Add(heading);
		}

		/// <summary>
		/// Contexts the add menu items.
		/// </summary>
		/// <param name="menuItems">The menu items.</param>
		public void ContextAddMenuItems(KryptonContextMenuItems menuItems)
		{
			_ctxMenu.Items.Add(menuItems);
		}

		/// <summary>
		/// Generates the columns.
		/// </summary>
		/// <param name="fields">The fields.</param>
		public void GenerateColumns(DataFieldInfoCollection fields)
		{
			if (fields is null) return;

			// Columns are appended to any that already exist; nothing is cleared first.
			AutoGenerateColumns = false;
			foreach (var fieldinfo in fields)
			{
				DataGridViewColumn col;
				switch (fieldinfo.FieldVisualType)
				{
					case FieldVisualType.CheckBox:
						col = new DataGridViewCheckBoxColumn();
						break;
					case FieldVisualType.ComboBox:
						col = new DataGridViewComboBoxColumn();
						// The combo takes its display text from a Description member and its value
						// from an Id member of the given data source.
						var comboCol = (DataGridViewComboBoxColumn)col;
						comboCol.DataSource = fieldinfo.ComboDataSource;
						comboCol.DisplayMember = "Description";
						comboCol.ValueMember = "Id";
						break;
					case FieldVisualType.DateEdit:
						col = new Krypton.Toolkit.KryptonDataGridViewDateTimePickerColumn();
						break;
					case FieldVisualType.Image:
						col = new DataGridViewImageColumn(false);
						break;
					case FieldVisualType.Icon:
						col = new DataGridViewIconColumn();
						break;
					case FieldVisualType.NumericEdit:
						col = new DataGridViewDecimalTextBoxColumn();
						break;
					default:
						col = new DataGridViewTextBoxColumn();
						break;
				}

				// For example, a data member "Nom" gives the column name "col_Nom".
				col.Name = $"col_{fieldinfo.DataMember}";
				col.HeaderText = fieldinfo.Titre;
				col.ReadOnly = fieldinfo.ReadOnly;
				col.Frozen = fieldinfo.Frozen;
				// A negative width means fill mode. Any width of zero or more is fixed and is also
				// used as the minimum width, so the user cannot shrink the column below it. The grid
				// takes no minimum under 2 and no width under the minimum, so the minimum comes first.
				if (fieldinfo.Width >= 0)
				{
					col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
					col.MinimumWidth = Math.Max(fieldinfo.Width, 2);
					col.Width = col.MinimumWidth;
				}
				else
					col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				col.DataPropertyName = fieldinfo.DataMember;
				switch (fieldinfo.SortMode)
				{
					case FieldSortMode.Automatic:
						col.SortMode = DataGridViewColumnSortMode.Automatic;
						break;
					case FieldSortMode.NotSortable:
						col.SortMode = DataGridViewColumnSortMode.NotSortable;
						break;
					case FieldSortMode.Numeric:
						// Programmatic sorting means the grid does not reorder rows itself on a
						// header click; code elsewhere must do the sort.
						col.SortMode = DataGridViewColumnSortMode.Programmatic;
						break;
					default:
						// Columns built for earlier fields stay in the grid when this throws,
						// because each column is added at the end of its own loop pass.
						throw new InvalidOperationException(CB_Winforms_Krypton_Controls.DataGridView_GenerateColumns_InvalidOperationException.ToFormatInvariant(fieldinfo.SortMode));
				}

				// Each column gets its own new style with its own font.
				col.DefaultCellStyle = GetDefaultCellStyle(fieldinfo.ColorStyle);
				Columns.Add(col);
			}
		}

		/// <summary>
		/// Resets the menu contextuel.
		/// </summary>
		public void ResetMenuContextuel()
		{
			CreateMenuContextuel();
		}

		/// <summary>
		/// Resets the top left menu.
		/// </summary>
		public void ResetTopLeftMenu()
		{
			CreateTopLeftMenu();
		}

		/// <summary>
		/// Topes the left add heading.
		/// </summary>
		/// <param name="texte">The texte.</param>
		public void TopLeftAddHeading(string texte)
		{
			var heading = new KryptonContextMenuHeading(texte) ;

			_menuTopLeft.Items.Add(heading);
		}

		/// <summary>
		/// Topes the left add menu items.
		/// </summary>
		/// <param name="menuItems">The menu items.</param>
		public void TopLeftAddMenuItems(KryptonContextMenuItems menuItems)
		{
			// Appends to the built top-left menu; ResetTopLeftMenu replaces it and these items are
			// not carried over.
			_menuTopLeft.Items.Add(menuItems);
		}

		/// <summary>
		/// Translates the alignment.
		/// </summary>
		/// <param name="align">The align.</param>
		/// <returns></returns>
		internal static HorizontalAlignment TranslateAlignment(DataGridViewContentAlignment align)
		{
			// Right is tested first; e.g. MiddleRight gives Right, TopCenter gives Center, and
			// MiddleLeft or NotSet (zero) gives Left.
			if ((align & ANYRIGHT) != 0)
			{
				return HorizontalAlignment.Right;
			}

			return (align & ANYCENTER) != 0 ? HorizontalAlignment.Center : HorizontalAlignment.Left;
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.DataGridView.CellFormatting" /> event.
		/// </summary>
		/// <param name="columnIndex">Index of the column.</param>
		/// <param name="rowIndex">Index of the row.</param>
		/// <param name="val">The val.</param>
		/// <param name="formattedValueType">Type of the formatted value.</param>
		/// <param name="cellStyle">The cell style.</param>
		/// <returns></returns>
		internal DataGridViewCellFormattingEventArgs OnCellFormatting(int columnIndex, int rowIndex, object val, Type formattedValueType, DataGridViewCellStyle cellStyle)
		{
			// Raises the grid's CellFormatting event for the given cell and returns the arguments,
			// so the caller can read the Value and FormattingApplied that handlers set.
			var e = new DataGridViewCellFormattingEventArgs(columnIndex, rowIndex, val, formattedValueType, cellStyle);
			OnCellFormatting(e);
			return e;
		}


		/// <inheritdoc />
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// _topLeftContextMenu is not disposed separately, because it is either null or the
				// same object as _menuTopLeft.
				_menuTopLeft?.Dispose();
				_ctxMenu?.Dispose();
				_dialSaveFile?.Dispose();
				_cdExporterFichierCsv?.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <inheritdoc />
		protected override void OnAutoGenerateColumnsChanged(EventArgs e)
		{
			// In the designer, base handling of this and the other data-related events below is
			// skipped, so binding logic does not run at design time.
			if (!DesignMode) base.OnAutoGenerateColumnsChanged(e);
		}

		/// <inheritdoc />
		protected override void OnBindingContextChanged(EventArgs e)
		{
			if (!DesignMode) base.OnBindingContextChanged(e);
		}

		/// <inheritdoc />
		protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
		{
			ArgumentNullException.ThrowIfNull(e);

			// Row and column -1 together mean the top-left header cell.
			if ((e.ColumnIndex == -1) & (e.RowIndex == -1))
			{
				TopLeftHeaderCellMouseDown(e);
				// With MultiSelect on, the base handling of a press on this cell is skipped; only
				// the menu opens.
				if (!MultiSelect) base.OnCellMouseDown(e);
			}
			else
				base.OnCellMouseDown(e);
		}

		/// <inheritdoc />
		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			ArgumentNullException.ThrowIfNull(e);

			if ((_topLeftContextMenu is not null) && (e.ColumnIndex == -1) && (e.RowIndex == -1))
			{
				// Paints the cell normally first, then draws the 16 x 16 menu icon at (2, 2) over
				// it; Handled stops the default painting from drawing over the icon.
				e.Paint(e.CellBounds, DataGridViewPaintParts.All);
				e.Graphics.DrawImage(CB_Winforms_Krypton_Controls.Open_Context, new Rectangle(2, 2, 16, 16));
				e.Handled = true;

				return;
			}
			else
				base.OnCellPainting(e);
		}

		/// <inheritdoc />
		protected override void OnDataMemberChanged(EventArgs e)
		{
			if (!DesignMode) base.OnDataMemberChanged(e);
		}

		/// <inheritdoc />
		protected override void OnDataSourceChanged(EventArgs e)
		{
			if (!DesignMode) base.OnDataSourceChanged(e);
		}

		/// <inheritdoc />
		protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
		{
			ArgumentNullException.ThrowIfNull(e);

			// Removing the handlers before adding them keeps one subscription each when the same
			// editing control is shown again, so each key is forwarded to the grid once.
			e.Control.KeyDown -= Control_KeyDown;
			e.Control.KeyPress -= Control_KeyPress;
			e.Control.KeyUp -= Control_KeyUp;
			e.Control.KeyDown += Control_KeyDown;
			e.Control.KeyPress += Control_KeyPress;
			e.Control.KeyUp += Control_KeyUp;

			base.OnEditingControlShowing(e);
		}

		/// <inheritdoc />
		protected override void OnMouseClick(MouseEventArgs e)
		{
			ArgumentNullException.ThrowIfNull(e);

			base.OnMouseClick(e);

			// The right-click menu opens after the base click handling, unless DisableContextMenu
			// is set.
			if ((e.Button == MouseButtons.Right) & !DisableContextMenu) _ctxMenu.Show(this);
		}

		/// <inheritdoc />
		protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
		{
			base.OnRowsAdded(e);
			// Keeps the export command enabled only while rows exist; also run after rows are
			// removed below.
			MajCommands();
		}

		/// <inheritdoc />
		protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
		{
			base.OnRowsRemoved(e);
			MajCommands();
		}

		private static KryptonContextMenuItem CreateMenuItem(KryptonCommand command)
		{
			ArgumentNullException.ThrowIfNull(command);

			// The item takes the command's text and is bound to it, so choosing it runs the
			// command's Execute handler.
			var item = new KryptonContextMenuItem(command.Text); 
				item.KryptonCommand = command;
			return item;
		}

		private static DataGridViewCellStyle GetAlternatingCellStyle()
		{
			return new DataGridViewCellStyle
			{
				BackColor = System.Drawing.Color.White,
				SelectionBackColor = System.Drawing.Color.FromArgb(49, 105, 198),
				SelectionForeColor = System.Drawing.Color.White,
				Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0)
			};
		}

		private static DataGridViewCellStyle GetDefaultCellStyle(FieldColorStyle eColorStyle)
		{
			// All styles share the font and the selection colours; only the back colour depends on
			// the style.
			var cellStyle = new DataGridViewCellStyle
			{
				Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0),
				SelectionBackColor = System.Drawing.Color.FromArgb(49, 105, 198),
				SelectionForeColor = System.Drawing.Color.White
			};
			switch (eColorStyle)
			{
				case FieldColorStyle.Offre:
					cellStyle.BackColor = System.Drawing.Color.FromArgb(181, 230, 29);
					break;
				case FieldColorStyle.OffreMoyenneConfirmation:
					cellStyle.BackColor = System.Drawing.Color.FromArgb(236, 236, 0);
					break;
				case FieldColorStyle.Parrain:
					cellStyle.BackColor = System.Drawing.Color.FromArgb(235, 215, 255);
					break;
				case FieldColorStyle.SalarieLocked:
					cellStyle.BackColor = System.Drawing.Color.FromArgb(255, 217, 255);
					break;
				case FieldColorStyle.SalarieReadOnly:
					cellStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
					break;
				case FieldColorStyle.SalarieWarning:
					cellStyle.BackColor = System.Drawing.Color.FromArgb(255, 219, 108);
					break;
				// Automatic and any unlisted style get the same back colour.
				case FieldColorStyle.Automatic:
					cellStyle.BackColor = System.Drawing.Color.FromArgb(181, 215, 254);
					break;
				default:
					cellStyle.BackColor = System.Drawing.Color.FromArgb(181, 215, 254);
					break;
			}

			return cellStyle;
		}

		private void CdExporterFichierCsv_Execute(object sender, EventArgs e)
		{
			ExportFichierCsv();
		}

		/// <summary>
		/// Every dialog setting is written on each call, so nothing from an earlier export carries
		/// over. An empty string means the user cancelled; the caller treats it that way.
		/// </summary>
		private string ChooseFileToSave(string startDir, string startName, string filter, string defautExt, string titre)
		{
			_dialSaveFile.AddExtension = true;
			_dialSaveFile.AutoUpgradeEnabled = true;
			_dialSaveFile.DefaultExt = defautExt;
			_dialSaveFile.Filter = filter;
			_dialSaveFile.InitialDirectory = startDir;
			_dialSaveFile.FileName = startName;
			_dialSaveFile.CreatePrompt = false;
			_dialSaveFile.CheckFileExists = false;
			_dialSaveFile.Title = titre;
			DialogResult res = _dialSaveFile.ShowDialog();
			if (res != DialogResult.OK) return string.Empty;

			return _dialSaveFile.FileName;
		}


		/// <summary>
		/// The three key handlers pass the editing control's key events to the grid's own key
		/// methods, so grid key handlers also see keys typed while a cell is being edited.
		/// </summary>
		private void Control_KeyDown(object sender, KeyEventArgs e)
		{
			OnKeyDown(e);
		}

		private void Control_KeyPress(object sender, KeyPressEventArgs e)
		{
			OnKeyPress(e);
		}

		private void Control_KeyUp(object sender, KeyEventArgs e)
		{
			OnKeyUp(e);
		}

		private void CreateCommands()
		{
			_cdExporterFichierCsv = new KryptonCommand {Text = CB_Winforms_Krypton_Controls.DataGridView_CreateCommands_VersFichierTexteCsv};
			_cdExporterFichierCsv.Execute += CdExporterFichierCsv_Execute;
			// No rows exist at this point, so the command starts disabled.
			MajCommands();
		}

		private void CreateExternalBorders()
		{
			// Geometry, e.g. a 217 x 100 area gives top at (0, 0) width 216, right at (216, 0)
			// height 99, bottom at (0, 99) width 216, left at (0, 0) height 99; the anchors keep
			// the edges on the sides when the grid resizes.
			Rectangle rectAffich = DataGridViewRectangle;

			Point pt1 = new Point(0, 0);
			Point pt2 = new Point(rectAffich.Width - 1, 0);
			Point pt3 = new Point(0, rectAffich.Height - 1);
			Point pt4 = new Point(rectAffich.Width - 1, rectAffich.Height - 1);

			var kbdTop = new KryptonBorderEdge
			{
				AutoSize = false,
				Location = pt1,
				Height = 1,
				Width = pt2.X,
				Orientation = Orientation.Horizontal,
				Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
				Name = "kbdTop",
				Visible = !_hideOuterBorders
			};


			var kbdRight = new KryptonBorderEdge
			{
				AutoSize = false,
				Location = pt2,
				Height = pt4.Y,
				Width = 1,
				Orientation = Orientation.Vertical,
				Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right,
				Name = "kbdRight",
				Visible = !_hideOuterBorders
			};


			var kbdBottom = new KryptonBorderEdge
			{
				AutoSize = false,
				Location = pt3,
				Height = 1,
				Width = pt4.X,
				Orientation = Orientation.Horizontal,
				Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
				Name = "kbdBottom",
				Visible = !_hideOuterBorders
			};


			var kbdLeft = new KryptonBorderEdge
			{
				AutoSize = false,
				Location = pt1,
				Height = pt3.Y,
				Width = 1,
				Orientation = Orientation.Vertical,
				Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left,
				Name = "kbdLeft",
				Visible = !_hideOuterBorders
			};

			// The names set above are how MajAfficheExternalBorders finds the edges again.
			Controls.Add(kbdTop);
			Controls.Add(kbdRight);
			Controls.Add(kbdBottom);
			Controls.Add(kbdLeft);

			MajAfficheExternalBorders();
		}

		private void CreateMenuContextuel()
		{
			var menuItems = new KryptonContextMenuItems();
			KryptonContextMenuItem cmiExporterFichierCsv = CreateMenuItem(_cdExporterFichierCsv);
			menuItems.Items.Add(cmiExporterFichierCsv);

			// Replaces any earlier menu, so items added to the previous one are gone.
			_ctxMenu = new KryptonContextMenu();
			ContextAddHeading(CB_Winforms_Krypton_Controls.DataGridView_CreateMenuContextuel_ExporterLesDonnees);
			ContextAddMenuItems(menuItems);
		}

		private void CreateTopLeftMenu()
		{
			var menuItems = new KryptonContextMenuItems() ;

			KryptonContextMenuItem cmiExporterFichierCsv = CreateMenuItem(_cdExporterFichierCsv);
			menuItems.Items.Add(cmiExporterFichierCsv);

			_menuTopLeft = new KryptonContextMenu();
			TopLeftAddHeading(CB_Winforms_Krypton_Controls.DataGridView_CreateTopLeftMenu_ExporterLesDonnees);
			TopLeftAddMenuItems(menuItems);
			// Rebuilding always re-enables the top-left menu, even if DisableTopLeftMenu was true
			// before.
			_disableTopLeftMenu = false;
			TopLeftContextMenu = _menuTopLeft;
		}


		private void ExportFichierCsv()
		{
			string exportName = ChooseFileToSave(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "export.csv",
			                                     CB_Winforms_Krypton_Controls.DataGridView_ExportFichierCsv_Titel, "csv",
			                                     CB_Winforms_Krypton_Controls.DataGridView_ExportFichierCsv_InfoMessage);
			// An empty path means the dialog was cancelled, and nothing is written.
			if (string.IsNullOrEmpty(exportName)) return;

			var sb = new StringBuilder();
			// The first line holds the header text of each visible column, each followed by a
			// semicolon.
			foreach (DataGridViewColumn col in Columns)
			{
				if (col.Visible) sb.Append($"{col.HeaderText};");
			}

			// Each row starts a new line, and each visible cell's formatted value is written with
			// a trailing semicolon.
			foreach (DataGridViewRow row in Rows)
			{
				sb.AppendLine();
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (cell.Visible)
					{
						// A cell with nothing to show, such as an icon cell without an icon, exports empty.
						var val = cell.FormattedValue?.ToString() ?? string.Empty;
						// Boolean cells format as "True" or "False"; these become the localized
						// words.
						if (val == "True") val = CB_Winforms_Krypton_Controls.DataGridView_ExportFichierCsv_Vrai;
						if (val == "False") val = CB_Winforms_Krypton_Controls.DataGridView_ExportFichierCsv_Faux;
						// Char 160 is the non-breaking space, e.g. a value shown as "1 234,50"
						// with that space is written as "1234,50".
						val = val.Replace(char.ConvertFromUtf32(160), string.Empty);
						// A semicolon inside a value would split the field, so it is replaced with
						// '¤'.
						val = val.Replace(';', '¤');
						sb.Append(val);
						sb.Append(';');
					}
				}
			}

			// The old file is deleted first, so the append below leaves a file that holds only
			// this export.
			if (_fileSystem.File.Exists(exportName)) _fileSystem.File.Delete(exportName);

			_fileSystem.File.AppendAllText(exportName, sb.ToString(), Encoding.UTF8);

			// Tells the user the export is finished, passing the path of the written file.
			UserMessage.MessageInformation(CB_Winforms_Krypton_Controls.DataGridView_ExportFichierCsv_ExportTermine_Titel,
			                                                   CB_Winforms_Krypton_Controls.DataGridView_ExportFichierCsv_ExportTermine_Message, exportName);
		}

		/// <summary>
		/// Within this class it runs when the edges are created and when HideOuterBorders is set.
		/// It places the edges with the same geometry as CreateExternalBorders and applies the
		/// stored visibility.
		/// </summary>
		private void MajAfficheExternalBorders()
		{
			if (_majBordersRunning) return;
			_majBordersRunning = true;

			Rectangle rectAffich = DataGridViewRectangle;
			Point pt1 = new Point(0, 0);
			Point pt2 = new Point(rectAffich.Width - 1, 0);
			Point pt3 = new Point(0, rectAffich.Height - 1);
			Point pt4 = new Point(rectAffich.Width - 1, rectAffich.Height - 1);

			var kbdTop = (KryptonBorderEdge)Controls["kbdTop"];
			var kbdRight = (KryptonBorderEdge)Controls["kbdRight"];
			var kbdBottom = (KryptonBorderEdge)Controls["kbdBottom"];
			var kbdLeft = (KryptonBorderEdge)Controls["kbdLeft"];

			// If any of the four named edges is not found, nothing is changed.
			if (kbdTop is not null & kbdRight is not null & kbdBottom is not null & kbdLeft is not null)
			{
				kbdTop.Location = pt1;
				kbdTop.Height = 1;
				kbdTop.Width = pt2.X;
				kbdTop.Visible = !_hideOuterBorders;

				kbdRight.Location = pt2;
				kbdRight.Height = pt4.Y;
				kbdRight.Width = 1;
				kbdRight.Visible = !_hideOuterBorders;

				kbdBottom.Location = pt3;
				kbdBottom.Height = 1;
				kbdBottom.Width = pt4.X;
				kbdBottom.Visible = !_hideOuterBorders;

				kbdLeft.Location = pt1;
				kbdLeft.Height = pt3.Y;
				kbdLeft.Width = 1;
				kbdLeft.Visible = !_hideOuterBorders;
			}

			// Cleared at the end so the next update can run.
			_majBordersRunning = false;
		}

		private void MajCommands()
		{
			// Runs after each add or remove of rows, and on creation.
			_cdExporterFichierCsv.Enabled = Rows.Count > 0;
		}

		private void MajTopLeftHeaderCell()
		{
			// An empty tooltip when no top-left menu is active; Refresh repaints so the icon
			// appears or disappears with it.
			TopLeftHeaderCell.ToolTipText = _topLeftContextMenu is null ? string.Empty : CB_Winforms_Krypton_Controls.DataGridView_MajTopLeftHeaderCell_AccederAuMenu;
			Refresh();
		}

		private void TopLeftHeaderCellMouseDown(DataGridViewCellMouseEventArgs e)
		{
			// A press does nothing while the top-left menu is disabled.
			if (_topLeftContextMenu is null) return;

			// The pressed point is converted with PointToScreen so the menu opens where the
			// pointer was pressed.
			System.Drawing.Point pt = PointToScreen(e.Location);
			_topLeftContextMenu.Show(this, pt);
		}

		#endregion
	}
}
