/*
 * Wraps a read-only WinForms DataGrid that has a single shared table style. Callers set
 * DataSource, then DataMember, add text, combo, time-picker or button columns, and finally call
 * AddCreateStye to scale the widths and attach the style. The currency manager's ListChanged event
 * keeps the grid unbound while its list is empty. Each current-cell change reselects the whole
 * row, records the column and raises CurrentRowChanged. Button-cell clicks are raised again as
 * CellButtonClick with a null sender.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using AxSHDocVw;
using SHDocVw;
using ICSharpCode.SharpZipLib.Zip;
using System.Drawing.Imaging;
using System.Management;


namespace PelmeLin
{
	public class MGrid : System.Windows.Forms.UserControl
	{
        public event EventHandler CurrentRowChanged;
        public event EventHandler CellButtonClick;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.DataGridTableStyle tableStyle;
        protected int LastRowIndex = 0;
        protected int LastStyleIndex = -1;
        /// <summary>
        /// When true, widths given to the Add methods and to ChangeCoumnWidth are percentages of
        /// the grid width minus 18 pixels.
        /// </summary>
        protected bool _Percent = true;
        /// <summary>
        /// Column of the current cell at the last current-cell change; it starts at 0.
        /// </summary>
        protected int _column = 0;

        public MGrid()
        {
            InitializeComponent();
        }

        public bool SizeInPercent
        {
            get
            {
                return _Percent;
            }
            set
            {
                _Percent = value;
            }
        }

        /// <summary>
        /// DataSource must be set first, because the BindingContext lookup uses sorgente together
        /// with this member.
        /// </summary>
        public string DataMember
        {
            set
            {
                this.dataGrid1.DataMember = value;
                // Mono's grid moves to the first row of a list before it rebuilds its rows, and
                // stops following the current cell when rows come to a list it shows empty. So the
                // grid is bound only while its list has rows: unbound when a refill clears it, bound
                // again when the rows are there.
                this.lista = (CurrencyManager)this.dataGrid1.BindingContext[this.sorgente, value];
                this.lista.ListChanged += new ListChangedEventHandler(ListaCambiata);
                // Applies the bind or unbind rule at once for the rows the list already has.
                this.ListaCambiata(null, null);
            }
        }

        public object DataSource
        {
            set
            {
                this.dataGrid1.DataSource = value;
                this.sorgente = value;
            }
        }

        private object sorgente;
        private CurrencyManager lista;

        /// <summary>
        /// A null grid DataSource marks the unbound state. DataMember is kept, so rebinding
        /// restores the same member.
        /// </summary>
        private void ListaCambiata(object sender, ListChangedEventArgs e)
        {
            if (this.lista.Count == 0 && this.dataGrid1.DataSource != null)
                this.dataGrid1.SetDataBinding(null, this.dataGrid1.DataMember);
            else if (this.lista.Count > 0 && this.dataGrid1.DataSource == null)
                this.dataGrid1.SetDataBinding(this.sorgente, this.dataGrid1.DataMember);
        }

        public int RowSelect
        {
            get
            {
                return this.dataGrid1.CurrentRowIndex;
            }
            set
            {
                if (value >= 0)
                {
                    this.dataGrid1.Select(value);
                    this.dataGrid1.CurrentCell = new DataGridCell(value, 0);
                    // This is called directly so CurrentRowChanged fires even when the current
                    // cell was already at the requested cell. Negative values are ignored.
                    this.MyCurrentCellChanged(null, null);
                }
            }
        }

        public int ColSelect
        {
            get
            {
                return this._column;
            }
        }
        /// <summary>
        /// An index outside the grid, or a null cell value whose ToString throws, gives an empty
        /// string instead of an exception.
        /// </summary>
        public string getValueCell(int mRow, int Mcol)
        {
            try
            {
                return dataGrid1[mRow, Mcol].ToString();
            }
            catch
            {
                return "";
            }
        }

        protected void OnCurrentRowChanged(object sender, EventArgs e)
        {
            if (CurrentRowChanged != null)
            {
                CurrentRowChanged(sender, e);
            }
        }

        protected void OnCellButtonClick(object sender, EventArgs e)
        {
            if (CellButtonClick != null)
            {
                CellButtonClick(sender, e);
            }
        }

        /// <summary>
        /// Selecting the whole current row makes a click on any cell highlight its row. Handlers
        /// receive a null sender.
        /// </summary>
        private void MyCurrentCellChanged(object sender, System.EventArgs e)
        {
            _column = dataGrid1.CurrentCell.ColumnNumber;
            dataGrid1.Select(this.dataGrid1.CurrentRowIndex);
            OnCurrentRowChanged(null, e);
        }

        /// <summary>
        /// The original args are passed on, so handlers can cast them back to
        /// DataGridCellButtonClickEventArgs.
        /// </summary>
        private void HandleCellButtonClick(object sender, DataGridCellButtonClickEventArgs e)
        {
            OnCellButtonClick(null, e);
        }

        private void InitializeComponent()
        {
            this.tableStyle = new DataGridTableStyle();
            this.dataGrid1 = new DataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableStyle
            // 
            this.tableStyle.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(212)), ((System.Byte)(212)));
            this.tableStyle.BackColor = System.Drawing.Color.Gainsboro;
            this.tableStyle.DataGrid = null;
            this.tableStyle.ForeColor = System.Drawing.Color.Black;
            this.tableStyle.GridLineColor = System.Drawing.Color.Gainsboro;
            this.tableStyle.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
            this.tableStyle.HeaderForeColor = System.Drawing.Color.Black;
            this.tableStyle.MappingName = "";
            this.tableStyle.RowHeadersVisible = false;
            this.tableStyle.SelectionBackColor = Color.LightGoldenrodYellow;
            this.tableStyle.SelectionForeColor = System.Drawing.Color.Black;
            // 
            // dataGrid1
            // 
            this.dataGrid1.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
            this.dataGrid1.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(212)), ((System.Byte)(212)));
            this.dataGrid1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.dataGrid1.AllowSorting = false;
            this.dataGrid1.BackColor = System.Drawing.Color.Gainsboro;
            this.dataGrid1.BackgroundColor = System.Drawing.Color.LightGray;
            this.dataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGrid1.CaptionBackColor = System.Drawing.Color.LightSteelBlue;
            this.dataGrid1.CaptionFont = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataGrid1.CaptionForeColor = System.Drawing.Color.MidnightBlue;
            this.dataGrid1.CaptionVisible = false;
            this.dataGrid1.DataMember = "";
            this.dataGrid1.FlatMode = true;
            this.dataGrid1.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataGrid1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.dataGrid1.GridLineColor = System.Drawing.Color.Gainsboro;
            this.dataGrid1.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.dataGrid1.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
            this.dataGrid1.HeaderFont = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataGrid1.HeaderForeColor = System.Drawing.Color.Black;
            this.dataGrid1.LinkColor = System.Drawing.Color.Teal;
            this.dataGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.ParentRowsBackColor = System.Drawing.Color.Gainsboro;
            this.dataGrid1.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
            this.dataGrid1.ParentRowsVisible = false;
            this.dataGrid1.ReadOnly = true;
            this.dataGrid1.RowHeadersVisible = false;
            this.dataGrid1.SelectionBackColor = Color.LightGoldenrodYellow;
            this.dataGrid1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGrid1.Size = new System.Drawing.Size(624, 440);
            this.dataGrid1.TabIndex = 0;
            // 
            // MGrid
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.dataGrid1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Name = "MGrid";
            this.Size = new System.Drawing.Size(624, 440);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The combo lists rows from the given table, showing DisplayMember and storing
        /// ValueMember. Like the other Add methods, the column only appears once AddCreateStye
        /// attaches the style.
        /// </summary>
        public void AddColumnCombo(string ColumnName, string MappingName, DataTable TabeleName, string DisplayMember, string ValueMember, int width)
		{
			DataGridComboBoxColumn cboCol = new DataGridComboBoxColumn();
			cboCol.ComboBox.DataSource = TabeleName;
			cboCol.ComboBox.DisplayMember = DisplayMember;
			cboCol.ComboBox.ValueMember = ValueMember;
			cboCol.HeaderText = ColumnName;
			cboCol.MappingName = MappingName;
			cboCol.Width = width;
			this.tableStyle.GridColumnStyles.Add(cboCol);
		}

		public void AddColumnTimepicker(string ColumnName, string MappingName, int width)
		{
			DataGridTimePickerColumn TimeCol = new DataGridTimePickerColumn();
			TimeCol.HeaderText = ColumnName;
			TimeCol.MappingName = MappingName;
			TimeCol.Width = width;
			this.tableStyle.GridColumnStyles.Add(TimeCol);
		}
		
		public void AddColumnButton(string ColumnName, string MappingName, int indice, int width)
		{
			int indice2;
			// The mapping "Elimina" gets 1 as the second constructor argument, and every other
			// mapping gets 2.
			if(MappingName == "Elimina")
				indice2=1;
			else
				indice2=2;

			DataGridButtonColumn ButtonCol = new DataGridButtonColumn(indice,indice2);
			ButtonCol.HeaderText = ColumnName;
			ButtonCol.MappingName = MappingName;
			ButtonCol.Width = width;
			ButtonCol.CellButtonClicked += new DataGridCellButtonClickEventHandler(HandleCellButtonClick);
			this.tableStyle.GridColumnStyles.Add(ButtonCol);
			this.Refresh();
		}

		public void AddColumnTextBox(string ColumnName, string MappingName, int width)
		{
			DataGridTextBoxColumn TextBoxCol = new DataGridTextBoxColumn();
			TextBoxCol.HeaderText = ColumnName;
			TextBoxCol.MappingName = MappingName;
			TextBoxCol.Width = width;
			this.tableStyle.GridColumnStyles.Add(TextBoxCol);
		}

		/// <summary>
		/// Call this after DataMember is set and all columns are added, since the style's
		/// MappingName is taken from it. Widths are scaled in place, so a second call would scale
		/// the already-scaled widths again.
		/// </summary>
		public void AddCreateStye()
		{
			this.ResizeColumsPercent();
			this.tableStyle.MappingName = this.dataGrid1.DataMember;
			// Clearing first leaves this style as the only one, which ChangeCoumnWidth reads as
			// index 0.
			this.dataGrid1.TableStyles.Clear();
			this.dataGrid1.TableStyles.Add(this.tableStyle);
			this.dataGrid1.CurrentCellChanged += new System.EventHandler(MyCurrentCellChanged);
        }

        public void ChangeCoumnWidth(string columnName, int newSize)
        {
            if (_Percent)
            {
                // For example, a grid 624 wide gives (624 - 18) / 100 = 6.06 per percent, so
                // newSize 25 becomes 151 pixels after truncation.
                double Proporcion = ((double)this.dataGrid1.Width - 18) / 100f;
                this.dataGrid1.TableStyles[0].GridColumnStyles[columnName].Width = (int)((int)newSize * Proporcion);
            }
            else
            {
                this.dataGrid1.TableStyles[0].GridColumnStyles[columnName].Width = newSize;
            }
        }

        private void ResizeColumsPercent()
        {
            if (!_Percent)
                return;
            // Each width is treated as a percent and truncated. With the same 624-wide grid, a
            // width of 10 becomes 60.
            double Proporcion = ((double)this.dataGrid1.Width - 18) / 100f;
            foreach (DataGridColumnStyle col in this.tableStyle.GridColumnStyles)
            {
                col.Width = (int)(col.Width * Proporcion);
            }
        }	
	}
}
