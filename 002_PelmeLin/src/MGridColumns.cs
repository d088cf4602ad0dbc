/*
 * Custom column styles for the Windows Forms DataGrid: a combo column that stores a key but paints
 * its description, a time picker column, and a button column that turns a click into an event. The
 * two editing columns each own one child control, add it to the grid's Controls on the first Edit,
 * lay it over the cell bounds and write the chosen value back with SetColumnValueAtRow. The button
 * column never edits: its Edit override raises CellButtonClicked with the row and the column index
 * it was built with.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelmeLin
{
	/// <summary>
	/// Argomenti del clic su un bottone di cella: riga e colonna.
	/// </summary>
	public class DataGridCellButtonClickEventArgs : EventArgs
	{
		private int _row;
		private int _col;
		public DataGridCellButtonClickEventArgs(int row, int col)
		{
			_row = row;
			_col = col;
		}
		public int RowIndex { get { return _row; } }
		public int ColIndex { get { return _col; } }
	}

	public delegate void DataGridCellButtonClickEventHandler(object sender, DataGridCellButtonClickEventArgs e);

	/// <summary>
	/// Colonna con una ComboBox: la cella mostra il DisplayMember della riga di DataSource il
	/// cui ValueMember vale il valore della cella; in modifica la ComboBox sta sopra la cella.
	/// </summary>
	public class DataGridComboBoxColumn : DataGridTextBoxColumn
	{
		/// <summary>
		/// Public so the caller can set DataSource, ValueMember and DisplayMember; Testo can only
		/// translate keys when DataSource is a DataTable and both members are set.
		/// </summary>
		public ComboBox ComboBox = new ComboBox();
		/// <summary>
		/// _cm and _row remember the cell of the last Edit, because ComboCommitted gets no row
		/// arguments and needs them to know where to write.
		/// </summary>
		private CurrencyManager _cm;
		private int _row;

		public DataGridComboBoxColumn()
		{
			ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			ComboBox.Visible = false;
			// The value is written only on SelectionChangeCommitted, which follows a user choice,
			// so setting SelectedValue inside Edit does not write anything back.
			ComboBox.SelectionChangeCommitted += new EventHandler(ComboCommitted);
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			// The base Edit runs first and shows its TextBox; it is hidden below so the combo
			// takes its place.
			base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
			if (readOnly || !cellIsVisible)
				return;
			_cm = source;
			_row = rowNum;
			// The combo is added to the grid only once; later edits move and reuse it.
			if (ComboBox.Parent != this.DataGridTableStyle.DataGrid)
				this.DataGridTableStyle.DataGrid.Controls.Add(ComboBox);
			this.TextBox.Visible = false;
			ComboBox.Bounds = bounds;
			object v = GetColumnValueAtRow(source, rowNum);
			// A null or DBNull cell leaves the combo on whatever it selected last.
			if (v != null && v != DBNull.Value)
				ComboBox.SelectedValue = v;
			ComboBox.Visible = true;
			ComboBox.BringToFront();
			ComboBox.Focus();
		}

		private void ComboCommitted(object sender, EventArgs e)
		{
			// Nothing is written before the first Edit or when no item is selected.
			if (_cm == null || ComboBox.SelectedValue == null)
				return;
			SetColumnValueAtRow(_cm, _row, ComboBox.SelectedValue);
			ComboBox.Visible = false;
			Invalidate();
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			g.FillRectangle(backBrush, bounds);
			// The cell is drawn here instead of by the base class so the description, not the raw
			// key, appears.
			g.DrawString(Testo(GetColumnValueAtRow(source, rowNum)), this.DataGridTableStyle.DataGrid.Font, foreBrush, bounds.X + 2, bounds.Y + 2);
		}

		/// <summary>
		/// Looks up the row whose ValueMember matches the value, comparing as strings so an int key
		/// 3 matches a stored "3"; with no table, no members or no match the value's own text is
		/// shown.
		/// </summary>
		private string Testo(object valore)
		{
			if (valore == null || valore == DBNull.Value)
				return NullText;
			System.Data.DataTable t = ComboBox.DataSource as System.Data.DataTable;
			if (t != null && ComboBox.ValueMember != "" && ComboBox.DisplayMember != "")
			{
				foreach (System.Data.DataRow r in t.Rows)
				{
					if (r[ComboBox.ValueMember].ToString() == valore.ToString())
						return r[ComboBox.DisplayMember].ToString();
				}
			}
			return valore.ToString();
		}
	}

	/// <summary>
	/// Colonna con un DateTimePicker (ora) in modifica; la cella mostra l'ora breve.
	/// </summary>
	public class DataGridTimePickerColumn : DataGridColumnStyle
	{
		private DateTimePicker _picker = new DateTimePicker();
		/// <summary>
		/// True only after the user changes the picker since the last Edit; Commit writes the value
		/// only then.
		/// </summary>
		private bool _inModifica = false;
		private CurrencyManager _cm;
		private int _row;

		public DataGridTimePickerColumn()
		{
			_picker.Visible = false;
			_picker.Format = DateTimePickerFormat.Time;
			_picker.ShowUpDown = true;
			_picker.ValueChanged += new EventHandler(PickerChanged);
		}

		private void PickerChanged(object sender, EventArgs e)
		{
			_inModifica = true;
			// Tells the grid the cell is being edited, so the grid will later call Commit or
			// Abort.
			ColumnStartedEditing(_picker);
		}

		protected override void Abort(int rowNum)
		{
			_inModifica = false;
			_picker.Visible = false;
			Invalidate();
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			if (_inModifica)
			{
				// The whole DateTime of the picker is stored, date part included.
				SetColumnValueAtRow(dataSource, rowNum, _picker.Value);
				_inModifica = false;
			}
			_picker.Visible = false;
			Invalidate();
			return true;
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			if (readOnly || !cellIsVisible)
				return;
			_cm = source;
			_row = rowNum;
			object v = GetColumnValueAtRow(source, rowNum);
			// A non-DateTime cell, such as DBNull, starts from the current time.
			_picker.Value = (v is DateTime) ? (DateTime)v : DateTime.Now;
			if (_picker.Parent != this.DataGridTableStyle.DataGrid)
				this.DataGridTableStyle.DataGrid.Controls.Add(_picker);
			_picker.Bounds = bounds;
			// Setting Value above raises PickerChanged and sets the flag; resetting it here keeps
			// an untouched cell from being written on Commit.
			_inModifica = false;
			_picker.Visible = true;
			_picker.Focus();
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			// Fixed width of 80; the height is the picker's own plus 4 pixels of margin, the same
			// value as the two methods below.
			return new Size(80, _picker.PreferredHeight + 4);
		}

		protected override int GetMinimumHeight()
		{
			return _picker.PreferredHeight + 4;
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return _picker.PreferredHeight + 4;
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
		{
			Paint(g, bounds, source, rowNum, false);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
		{
			// Shorter overloads end in the full one with a white background and black text.
			Paint(g, bounds, source, rowNum, Brushes.White, Brushes.Black, alignToRight);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			object v = GetColumnValueAtRow(source, rowNum);
			// ToShortTimeString follows the current culture.
			string s = (v is DateTime) ? ((DateTime)v).ToShortTimeString() : NullText;
			g.FillRectangle(backBrush, bounds);
			g.DrawString(s, this.DataGridTableStyle.DataGrid.Font, foreBrush, bounds.X + 2, bounds.Y + 2);
		}
	}

	/// <summary>
	/// Colonna che disegna ogni cella come un bottone col testo della cella (tipo 1: il bottone
	/// "Elimina", in rosso; tipo 2: gli altri). Il clic sulla cella solleva CellButtonClicked con
	/// riga e colonna (colIndex dato al costruttore).
	/// </summary>
	public class DataGridButtonColumn : DataGridTextBoxColumn
	{
		public event DataGridCellButtonClickEventHandler CellButtonClicked;
		private int _col;
		private int _tipo;

		/// <summary>
		/// colIndex is reported as given, not read from the grid; ReadOnly keeps the text from
		/// being changed while Edit still runs on a click.
		/// </summary>
		public DataGridButtonColumn(int colIndex, int tipo)
		{
			_col = colIndex;
			_tipo = tipo;
			this.ReadOnly = true;
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			// Nessuna modifica del testo: il clic vale come pressione del bottone.
			if (CellButtonClicked != null)
				CellButtonClicked(this, new DataGridCellButtonClickEventArgs(rowNum, _col));
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			object v = GetColumnValueAtRow(source, rowNum);
			// An empty cell shows "Elimina" for type 1 and nothing for any other type.
			string s = (v == null || v == DBNull.Value) ? (_tipo == 1 ? "Elimina" : "") : v.ToString();
			g.FillRectangle(backBrush, bounds);
			// The button is inset by one pixel on every side so neighbouring buttons do not touch.
			Rectangle r = new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 2, bounds.Height - 2);
			ControlPaint.DrawButton(g, r, ButtonState.Normal);
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			g.DrawString(s, this.DataGridTableStyle.DataGrid.Font, (_tipo == 1 ? Brushes.DarkRed : Brushes.Black), r, sf);
		}
	}
}
