/*
 * Builds a stock-balance grid for the current administration from several database queries and
 * lets the user lock rows and write those locks back. On load, the startup timer sets the date
 * picker and calls NextButton_Click, which fills 22 fixed columns from up to four readers, sorts
 * the rows and then calls ComputeBalances. ComputeBalances walks the rows and keeps a running
 * balance per item, starting from the value stored in the parallel lists itemIds and itemBalances.
 * Column 18 holds each row's lock state text; Grid_CellClick toggles it and collects unlockedIds,
 * and SaveButton_Click reads both to update the database. A positive memberId switches to member
 * mode, which hides the date controls and changes which queries run and how rows are grouped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


/// <summary>
/// Grid columns are addressed by index throughout: 0 row key, 1 item id, 11 amount subtracted from
/// the balance, 12 amount added, 13 running balance, 15 stitch count, 16 sort ticks, 17 lock image,
/// 18 lock state text, 19 days read by ComputeBalances, 20 claim date, 21 the IsOpen text.
/// </summary>
public sealed class DetailEditor : UserControl
{
	/// <summary>
	/// Sorts rows by customer code (column 2), then customer PO (3), then the tick value in column
	/// 16, then the row key in column 0. All four are compared as strings, so a null cell becomes
	/// an empty string and sorts first.
	/// </summary>
	private sealed class RowComparer : System.Collections.IComparer
	{
		/// <summary>
		/// Descending stores -1 and Ascending stores 1. SortOrder.None leaves the multiplier at
		/// whatever value it already holds.
		/// </summary>
		public RowComparer(SortOrder order)
		{
			if (order == SortOrder.Descending)
			{
				direction = -1;
				return;
			}
			if (order == SortOrder.Ascending)
			{
				direction = 1;
			}
		}

		/// <summary>
		/// Declared static, so every RowComparer instance shares it, and Compare uses the value set
		/// by the most recently constructed comparer.
		/// </summary>
		private static int direction = 1;

		/// <summary>
		/// Falls through to the next key only on a tie. For example, two rows with customer code
		/// "A" and no PO are ordered by their column 16 ticks. The final result is multiplied by
		/// direction, so -1 reverses every comparison.
		/// </summary>
		public int Compare(object x, object y)
		{
			DataGridViewRow firstRow = (DataGridViewRow)x;
			DataGridViewRow secondRow = (DataGridViewRow)y;
			int result = string.Compare(Convert.ToString(firstRow.Cells[2].Value), Convert.ToString(secondRow.Cells[2].Value));
			if (result == 0)
			{
				result = string.Compare(Convert.ToString(firstRow.Cells[3].Value), Convert.ToString(secondRow.Cells[3].Value));
			}
			if (result == 0)
			{
				result = string.Compare(Convert.ToString(firstRow.Cells[16].Value), Convert.ToString(secondRow.Cells[16].Value));
			}
			if (result == 0)
			{
				result = string.Compare(Convert.ToString(firstRow.Cells[0].Value), Convert.ToString(secondRow.Cells[0].Value));
			}
			return result * RowComparer.direction;
		}
	}

	/// <summary>
	/// Leaves memberId at 0, which selects the non-member queries. administrationId comes from its
	/// field initialiser.
	/// </summary>
	public DetailEditor()
	{
		this.InitializeComponent();
		// The button captured here is the one ShowOnTop clicks later.
		this.refreshButton = AppHelpers.MainButton;
	}

	/// <summary>
	/// A memberId above 0 selects member mode everywhere in the class, from which columns show to
	/// which queries run.
	/// </summary>
	public DetailEditor(int memberId, int administrationId)
	{
		this.InitializeComponent();
		this.memberId = memberId;
		this.administrationId = administrationId;
		this.refreshButton = AppHelpers.MainButton;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates and wires the controls. Both preview buttons share PreviewButton_Click and are told
	/// apart by Name, and saveButton starts disabled until a lock toggle enables it.
	/// saveLayoutTimer fires after 1000 ms so that column order is saved once per burst of moves,
	/// and startupTimer defers the first load until after Load.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		this.grid = new DataGridView();
		this.nextButton = new Button();
		this.titleLabel = new Label();
		this.buttonPanel = new Panel();
		this.datePanel = new Panel();
		this.clearDateButton = new Button();
		this.dateTextBox = new TextBox();
		this.dateLabel = new Label();
		this.datePicker = new DateTimePicker();
		this.optionsMenu = new ContextMenuStrip(this.components);
		this.showNewOrdersMenuItem = new ToolStripMenuItem();
		this.startupTimer = new Timer(this.components);
		this.saveLayoutTimer = new Timer(this.components);
		this.printButton = new Button();
		this.previewButton = new Button();
		this.secondPreviewButton = new Button();
		this.saveButton = new Button();
		this.closeButton = new Button();
		this.optionsButton = new Button();
		((ISupportInitialize)this.grid).BeginInit();
		this.buttonPanel.SuspendLayout();
		this.datePanel.SuspendLayout();
		this.optionsMenu.SuspendLayout();
		base.SuspendLayout();
		this.grid.AllowUserToAddRows = false;
		this.grid.AllowUserToDeleteRows = false;
		this.grid.AllowUserToOrderColumns = true;
		this.grid.AllowUserToResizeRows = false;
		this.grid.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.grid.EnableHeadersVisualStyles = false;
		this.grid.Location = new Point(3, 35);
		this.grid.Name = "dgv";
		this.grid.RowHeadersVisible = false;
		this.grid.Size = new Size(680, 397);
		this.grid.TabIndex = 0;
		this.grid.CellClick += new DataGridViewCellEventHandler(this.Grid_CellClick);
		this.grid.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.Grid_ColumnDisplayIndexChanged);
		this.grid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.Grid_ColumnWidthChanged);
		this.grid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.Grid_RowPostPaint);
		this.nextButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.nextButton.Location = new Point(644, 13);
		this.nextButton.Name = "Button3";
		this.nextButton.Size = new Size(39, 20);
		this.nextButton.TabIndex = 1;
		this.nextButton.Text = "&Next";
		this.nextButton.UseVisualStyleBackColor = true;
		this.nextButton.Click += new EventHandler(this.NextButton_Click);
		this.titleLabel.AutoSize = true;
		this.titleLabel.BackColor = Color.FromArgb(72, 138, 199);
		this.titleLabel.BorderStyle = BorderStyle.FixedSingle;
		this.titleLabel.ForeColor = Color.White;
		this.titleLabel.Location = new Point(86, 4);
		this.titleLabel.Name = "Label31";
		this.titleLabel.Padding = new Padding(5);
		this.titleLabel.Size = new Size(12, 25);
		this.titleLabel.TabIndex = 105;
		this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.buttonPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.buttonPanel.Controls.Add(this.printButton);
		this.buttonPanel.Controls.Add(this.previewButton);
		this.buttonPanel.Controls.Add(this.secondPreviewButton);
		this.buttonPanel.Controls.Add(this.saveButton);
		this.buttonPanel.Location = new Point(686, 35);
		this.buttonPanel.Name = "pnlBtns";
		this.buttonPanel.Size = new Size(47, 202);
		this.buttonPanel.TabIndex = 107;
		this.datePanel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.datePanel.Controls.Add(this.clearDateButton);
		this.datePanel.Controls.Add(this.dateTextBox);
		this.datePanel.Controls.Add(this.dateLabel);
		this.datePanel.Controls.Add(this.datePicker);
		this.datePanel.Location = new Point(503, 0);
		this.datePanel.Name = "Panel7";
		this.datePanel.Size = new Size(135, 34);
		this.datePanel.TabIndex = 108;
		this.clearDateButton.BackColor = Color.White;
		this.clearDateButton.FlatStyle = FlatStyle.Flat;
		this.clearDateButton.Location = new Point(83, 13);
		this.clearDateButton.Name = "Button6";
		this.clearDateButton.Size = new Size(18, 20);
		this.clearDateButton.TabIndex = 111;
		this.clearDateButton.Text = "X";
		this.clearDateButton.UseVisualStyleBackColor = false;
		this.clearDateButton.Click += new EventHandler(this.ClearDateButton_Click);
		this.dateTextBox.Location = new Point(3, 13);
		this.dateTextBox.Name = "txtCt";
		this.dateTextBox.Size = new Size(98, 20);
		this.dateTextBox.TabIndex = 110;
		this.dateTextBox.TextChanged += new EventHandler(this.DateTextBox_TextChanged);
		this.dateTextBox.KeyDown += new KeyEventHandler(this.DateTextBox_KeyDown);
		this.dateLabel.AutoSize = true;
		this.dateLabel.Location = new Point(0, 0);
		this.dateLabel.Name = "Label1";
		this.dateLabel.Size = new Size(81, 13);
		this.dateLabel.TabIndex = 1;
		this.dateLabel.Text = "Commitment t/m";
		this.datePicker.Format = DateTimePickerFormat.Short;
		this.datePicker.Location = new Point(3, 13);
		this.datePicker.Name = "dtpCt";
		this.datePicker.Size = new Size(131, 20);
		this.datePicker.TabIndex = 0;
		this.datePicker.ValueChanged += new EventHandler(this.DatePicker_ValueChanged);
		this.optionsMenu.Items.AddRange(new ToolStripItem[] { this.showNewOrdersMenuItem });
		this.optionsMenu.Name = "ContextMenuStrip1";
		this.optionsMenu.Size = new Size(192, 26);
		this.showNewOrdersMenuItem.Checked = true;
		this.showNewOrdersMenuItem.CheckState = CheckState.Checked;
		this.showNewOrdersMenuItem.Name = "ShowNewOrdersToolStripMenuItem";
		this.showNewOrdersMenuItem.Size = new Size(191, 22);
		this.showNewOrdersMenuItem.Text = "Toon ook nieuwe bestellingen";
		this.showNewOrdersMenuItem.Click += new EventHandler(this.ShowNewOrdersMenuItem_Click);
		this.startupTimer.Tick += new EventHandler(this.StartupTimer_Tick);
		this.saveLayoutTimer.Interval = 1000;
		this.saveLayoutTimer.Tick += new EventHandler(this.SaveLayoutTimer_Tick);
		this.printButton.BackColor = Color.White;
		this.printButton.Image = ImageResources.GetPulldownB();
		this.printButton.Location = new Point(2, 0);
		this.printButton.Name = "Button2";
		this.printButton.Size = new Size(44, 44);
		this.printButton.TabIndex = 21;
		this.printButton.UseVisualStyleBackColor = false;
		this.printButton.Click += new EventHandler(this.PrintButton_Click);
		this.previewButton.BackColor = Color.White;
		this.previewButton.Image = ImageResources.GetHouse();
		this.previewButton.Location = new Point(2, 50);
		this.previewButton.Name = "Button1";
		this.previewButton.Size = new Size(44, 44);
		this.previewButton.TabIndex = 20;
		this.previewButton.UseVisualStyleBackColor = false;
		this.previewButton.Click += new EventHandler(this.PreviewButton_Click);
		this.secondPreviewButton.BackColor = Color.White;
		this.secondPreviewButton.Image = ImageResources.GetCar();
		this.secondPreviewButton.Location = new Point(2, 101);
		this.secondPreviewButton.Name = "Button9";
		this.secondPreviewButton.Size = new Size(44, 44);
		this.secondPreviewButton.TabIndex = 22;
		this.secondPreviewButton.UseVisualStyleBackColor = false;
		this.secondPreviewButton.Click += new EventHandler(this.PreviewButton_Click);
		this.saveButton.BackColor = Color.White;
		this.saveButton.Enabled = false;
		this.saveButton.Image = ImageResources.GetArrow01();
		this.saveButton.Location = new Point(2, 151);
		this.saveButton.Name = "Button7";
		this.saveButton.Size = new Size(44, 44);
		this.saveButton.TabIndex = 32;
		this.saveButton.UseVisualStyleBackColor = false;
		this.saveButton.Click += new EventHandler(this.SaveButton_Click);
		this.closeButton.BackColor = Color.White;
		this.closeButton.ForeColor = Color.White;
		this.closeButton.Image = ImageResources.GetSpin01A();
		this.closeButton.Location = new Point(3, 3);
		this.closeButton.Name = "Button29";
		this.closeButton.Size = new Size(36, 29);
		this.closeButton.TabIndex = 104;
		this.closeButton.TextAlign = ContentAlignment.MiddleLeft;
		this.closeButton.UseVisualStyleBackColor = false;
		this.closeButton.Click += new EventHandler(this.CloseButton_Click);
		this.optionsButton.BackColor = Color.White;
		this.optionsButton.Image = ImageResources.GetChartS();
		this.optionsButton.Location = new Point(41, 3);
		this.optionsButton.Name = "Button35";
		this.optionsButton.Size = new Size(42, 29);
		this.optionsButton.TabIndex = 106;
		this.optionsButton.UseVisualStyleBackColor = false;
		this.optionsButton.Click += new EventHandler(this.OptionsButton_Click);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.datePanel);
		base.Controls.Add(this.buttonPanel);
		base.Controls.Add(this.closeButton);
		base.Controls.Add(this.optionsButton);
		base.Controls.Add(this.titleLabel);
		base.Controls.Add(this.nextButton);
		base.Controls.Add(this.grid);
		base.Name = "StockMutaties";
		base.Size = new Size(736, 435);
		base.Load += new EventHandler(this.DetailEditor_Load);
		((ISupportInitialize)this.grid).EndInit();
		this.buttonPanel.ResumeLayout(false);
		this.datePanel.ResumeLayout(false);
		this.datePanel.PerformLayout();
		this.optionsMenu.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	/// <summary>
	/// Rebuilds the whole grid on each call. ShowNewOrdersMenuItem_Click and StartupTimer_Tick call
	/// it with null arguments, so it must not use sender or e.
	/// </summary>
	private void NextButton_Click(object sender, EventArgs e)
	{
		// DatePicker_ValueChanged keeps the picker at today or later, so in practice this rejects
		// a date set to exactly today.
		if (this.dateTextBox.Text != string.Empty && DateTime.Compare(this.datePicker.Value, DateTime.Today) <= 0)
		{
			MessageBox.Show(StringDecoder.LookupString(-1692050636));
			return;
		}
		// These tab and cursor changes are reversed near the end of this method, after the
		// balances are computed.
		AppHelpers.LockTabs(true);
		AppHelpers.SetWaitCursor(true);
		// Both lists are indexed in step, so they must always be cleared together. lockedIds and
		// unlockedIds are not cleared here.
		this.itemIds.Clear();
		this.itemBalances.Clear();
		// stitchesNeeded, unitQuantity and stitchesMade are only computed in member mode.
		double stitchesNeeded = 0.0;
		double unitQuantity = 0.0;
		double stockQuantity = 0.0;
		double quantity = 0.0;
		int stitchesMade = 0;
		double claimedQuantity = 0.0;
		bool hasArticleNumber = false;
		this.grid.Rows.Clear();
		// Setting ColumnCount creates plain text columns on the first call and keeps the same
		// columns on later calls.
		this.grid.ColumnCount = 22;
		this.grid.Columns[0].Visible = false;
		this.grid.Columns[1].Visible = false;
		this.grid.Columns[8].HeaderText = "Levertijd";
		this.grid.Columns[8].ReadOnly = true;
		this.grid.Columns[2].HeaderText = "Klantcode";
		this.grid.Columns[2].Width = 100;
		this.grid.Columns[2].ReadOnly = true;
		this.grid.Columns[3].HeaderText = "Klant PO";
		this.grid.Columns[3].Width = 100;
		this.grid.Columns[3].ReadOnly = true;
		this.grid.Columns[3].Visible = false;
		this.grid.Columns[4].HeaderText = StringDecoder.LookupString(-1692039889);
		this.grid.Columns[4].Width = 200;
		this.grid.Columns[4].ReadOnly = true;
		this.grid.Columns[5].HeaderText = "Vnr";
		this.grid.Columns[5].Width = 80;
		this.grid.Columns[5].ReadOnly = true;
		this.grid.Columns[5].Visible = false;
		this.grid.Columns[6].HeaderText = StringDecoder.LookupString(-1692012531);
		this.grid.Columns[6].Width = 200;
		this.grid.Columns[6].ReadOnly = true;
		this.grid.Columns[7].HeaderText = "Opmerking";
		this.grid.Columns[7].Width = 200;
		this.grid.Columns[7].ReadOnly = true;
		this.grid.Columns[9].HeaderText = "Order #";
		this.grid.Columns[9].Width = 200;
		this.grid.Columns[9].ReadOnly = true;
		this.grid.Columns[10].HeaderText = "BO";
		this.grid.Columns[10].Width = 60;
		this.grid.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[10].ReadOnly = true;
		this.grid.Columns[11].HeaderText = "Besteld";
		this.grid.Columns[11].Width = 60;
		this.grid.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[11].ReadOnly = true;
		this.grid.Columns[12].HeaderText = "Geclaimd";
		this.grid.Columns[12].Width = 60;
		this.grid.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[12].ReadOnly = true;
		// This first visibility setting is overridden by the branch below when the control is not
		// in member mode or a date is set.
		this.grid.Columns[12].Visible = (this.memberId < 1);
		this.grid.Columns[13].HeaderText = "Saldo";
		this.grid.Columns[13].Width = 50;
		this.grid.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[13].ReadOnly = true;
		this.grid.Columns[14].HeaderText = "In Mag.";
		this.grid.Columns[14].Width = 70;
		this.grid.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[14].ReadOnly = true;
		this.grid.Columns[14].Visible = (this.memberId > 0);
		this.grid.Columns[15].Visible = false;
		this.grid.Columns[16].Visible = false;
		this.grid.Columns[17].HeaderText = "-";
		this.grid.Columns[17].Width = 80;
		this.grid.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		this.grid.Columns[18].Visible = false;
		// Member mode without a date shows column 10 instead of the order number and delivery
		// columns.
		if (this.memberId > 0 && this.dateTextBox.Text == string.Empty)
		{
			this.grid.Columns[9].Visible = false;
			this.grid.Columns[8].Visible = false;
			this.grid.Columns[10].Visible = true;
		}
		else
		{
			this.grid.Columns[9].Visible = true;
			this.grid.Columns[8].Visible = true;
			this.grid.Columns[10].Visible = false;
			this.grid.Columns[12].Visible = true;
		}
		this.grid.Columns[19].HeaderText = "Rood t/m";
		this.grid.Columns[19].Width = 50;
		this.grid.Columns[19].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		this.grid.Columns[19].ReadOnly = true;
		this.grid.Columns[20].HeaderText = "Claimdatum";
		this.grid.Columns[20].Width = 80;
		this.grid.Columns[20].ReadOnly = true;
		// The claim date column shows unless the control is in member mode with no date.
		this.grid.Columns[20].Visible = (this.memberId < 1 || this.dateTextBox.Text != string.Empty);
		this.grid.Columns[21].Visible = false;
		AppHelpers.ApplyGridStyle(this.grid, false);
		// A single connection and command serve every reader below. The connection is closed only
		// after the last reader, just before the post-processing.
		IDbConnection dbConnection = DatabaseHelper.Connect();
		IDbCommand dbCommand = DatabaseHelper.CreateCommand(dbConnection);
		string dateFilter = string.Empty;
		// There are two upper bounds on the delivery date, and the smaller one applies. For a
		// picker one month ahead, the picker value is the effective limit.
		if (this.dateTextBox.Text != string.Empty)
		{
			dateFilter = " AND DATE(OrderRegels.LevertijdID) <= DATE('" + AppHelpers.ToSqlDate(DateTime.Today.AddYears(25)) + "')  AND DATE(OrderRegels.LevertijdID) <= '" + AppHelpers.ToSqlDate(this.datePicker.Value) + "' ";
		}
		else
		{
			dateFilter = string.Empty;
		}
		string memberFilter = string.Empty;
		// In member mode the date filter is dropped from this first query, so a member's order
		// lines show regardless of date.
		if (this.memberId > 0)
		{
			memberFilter = " AND OrderRegelTypes.IsLid = " + this.memberId + StringDecoder.LookupString(-1692051301);
			dateFilter = string.Empty;
		}
		dbCommand.CommandText = string.Concat(new object[]
		{
			StringDecoder.LookupString(-1692051281),
			memberFilter,
			StringDecoder.LookupString(-1692049713),
			this.administrationId,
			StringDecoder.LookupString(-1692049697),
			this.administrationId,
			StringDecoder.LookupString(-1692049695),
			dateFilter
		});
		// The first reader reads order lines and sets each item's starting balance and the amount
		// subtracted for it.
		IDataReader dataReader = dbCommand.ExecuteReader();
		DateTime deliveryDate = DateTime.Today;
		int row = 0;
		int itemId = 0;
		string value = string.Empty;
		bool hasCustomerPo = false;
		// Rows whose field equals the looked-up value are skipped entirely and do not advance row.
		while (dataReader.Read())
		{
			if (Convert.ToString(dataReader[StringDecoder.LookupString(-1692017185)]) != StringDecoder.LookupString(-1692039137))
			{
				itemId = (int)AppHelpers.ParseNumber(Convert.ToString(dataReader["ArtikelID"]));
				quantity = AppHelpers.ParseNumber(Convert.ToString(dataReader[StringDecoder.LookupString(-1692017234)]));
				stockQuantity = AppHelpers.ParseNumber(Convert.ToString(dataReader["AantalInMagazijn"]));
				// stitchesNeeded is read only from the first added row and then reused. A zero is
				// replaced by 1 so the division cannot be by zero. Example: stock 100 and 4
				// stitches needed gives a unitQuantity of 25, and a quantity of 60 gives (int)2.4,
				// so stitchesMade is 2.
				if (this.memberId > 0)
				{
					if (row == 0)
					{
						stitchesNeeded = (int)AppHelpers.ParseNumber(Convert.ToString(dataReader[StringDecoder.LookupString(-1692049553)]));
						stitchesMade = (int)stitchesNeeded;
					}
					if (stitchesNeeded == 0.0)
					{
						stitchesNeeded = 1.0;
					}
					unitQuantity = stockQuantity / stitchesNeeded;
					if (quantity < stockQuantity)
					{
						stitchesMade = (int)(quantity / unitQuantity);
					}
				}
				// row is the index of the row just added. This holds because the grid was emptied
				// above and every branch adds one row and then increments row.
				this.grid.Rows.Add();
				this.grid[0, row].Value = (int)AppHelpers.ParseNumber(Convert.ToString(dataReader["OrderRegelID"]));
				this.grid[1, row].Value = itemId;
				this.grid[2, row].Value = Convert.ToString(dataReader["Klantcode"]);
				// Column 3 is filled only when the PO is not blank, and hasCustomerPo later
				// decides whether column 3 shows.
				value = Convert.ToString(dataReader["Klant_po"]).Trim();
				if (value != string.Empty)
				{
					this.grid[3, row].Value = value;
					hasCustomerPo = true;
				}
				this.grid[4, row].Value = Convert.ToString(dataReader["Omschrijving"]);
				// hasArticleNumber controls the visibility of column 5 at the end, the same way
				// hasCustomerPo controls column 3.
				value = Convert.ToString(dataReader[StringDecoder.LookupString(-1692017185)]);
				if (value != StringDecoder.LookupString(-1692017200))
				{
					this.grid[5, row].Value = value;
					hasArticleNumber = true;
				}
				this.grid[6, row].Value = Convert.ToString(dataReader["OmschrijvingOrder"]);
				this.grid[7, row].Value = Convert.ToString(dataReader["Opmerking"]);
				// ComputeBalances compares this text with "False" to decide whether a lock icon is
				// offered.
				this.grid[21, row].Value = Convert.ToString(dataReader["IsOpen"]);
				this.grid[9, row].Value = "OWN" + Convert.ToString(dataReader["Ordernr"]);
				// The title is set only while it is empty. It is never cleared, so the first
				// member row from the first load keeps it.
				if (this.memberId > 0 && this.titleLabel.Text == string.Empty)
				{
					this.titleLabel.Text = "Lid: " + Convert.ToString(dataReader["Ordernr"]);
				}
				this.grid[10, row].Value = quantity;
				// Only the first row seen for an item stores its starting balance, so later rows
				// of the same item do not overwrite it.
				if (this.itemIds.IndexOf(itemId) < 0)
				{
					this.itemIds.Add(itemId);
					this.itemBalances.Add(AppHelpers.ParseNumber(Convert.ToString(dataReader[StringDecoder.LookupString(-1692017234)])));
				}
				// Column 11 is the amount ComputeBalances subtracts from the running balance.
				this.grid[11, row].Value = AppHelpers.FormatNumber(Convert.ToString(stockQuantity), StringDecoder.LookupString(-1692020206));
				// A nonzero sum in column 14 draws an icon in Grid_RowPostPaint and makes the cell
				// open a LookupPanel when clicked.
				claimedQuantity = AppHelpers.ParseNumber(Convert.ToString(dataReader["AantalGeclaimdKlantEenheid"]));
				claimedQuantity += AppHelpers.ParseNumber(Convert.ToString(dataReader["AantalGeleverdKlantEenheid"]));
				this.grid[14, row].Value = AppHelpers.FormatNumber(claimedQuantity, StringDecoder.LookupString(-1692020206));
				// Column 15 becomes the sort key used to pick the stitch count reported in member
				// mode.
				this.grid[15, row].Value = stitchesMade;
				// lockedIds holds item ids. ComputeBalances uses it to show a row as already
				// locked.
				if ((int)AppHelpers.ParseNumber(Convert.ToString(dataReader["Factuuradrestype"])) > 0)
				{
					this.lockedIds.Add(itemId);
				}
				// When parsing fails, deliveryDate becomes DateTime.MinValue, whose year 1 fails
				// the range check. Only years 2001 to 2048 are shown; any other date displays
				// blank and sorts as today.
				DateTime.TryParse(Convert.ToString(dataReader[StringDecoder.LookupString(-1692049449)]), out deliveryDate);
				if (deliveryDate.Year > 2000 && deliveryDate.Year < 2049)
				{
					this.grid[8, row].Value = deliveryDate.ToShortDateString();
				}
				else
				{
					this.grid[8, row].Value = string.Empty;
					deliveryDate = DateTime.Today;
				}
				// Column 19 is later read by ComputeBalances as a day count, and it is filled here
				// only for rows whose column 5 differs from the looked-up value.
				if (Convert.ToString(this.grid[5, row].Value) != StringDecoder.LookupString(-1692049433))
				{
					this.grid[19, row].Value = (int)AppHelpers.ParseNumber(Convert.ToString(dataReader["MinimaleVoorraad"]));
				}
				// The ticks give RowComparer a date key. For dates in the range allowed above they
				// have equal digit counts, so comparing them as strings follows date order.
				this.grid[16, row].Value = deliveryDate.Ticks;
				// This value is a placeholder, because ComputeBalances overwrites column 13 for
				// every row.
				if (this.memberId > 0)
				{
					this.grid[13, row].Value = quantity - stockQuantity;
					if (quantity - stockQuantity < 0.0)
					{
						this.grid[13, row].Style.BackColor = Color.Coral;
					}
				}
				else
				{
					this.grid[13, row].Value = 0;
				}
				row++;
			}
		}
		dataReader.Close();
		// The second query runs only outside member mode. Its date bounds always use the picker,
		// even when the text box is empty.
		if (this.memberId <= 0)
		{
			dateFilter = StringDecoder.LookupString(-1692049527) + AppHelpers.ToSqlDate(DateTime.Today.AddYears(25)) + StringDecoder.LookupString(-1692049519) + AppHelpers.ToSqlDate(this.datePicker.Value) + "' ";
			dbCommand.CommandText = string.Concat(new object[]
			{
				StringDecoder.LookupString(-1692049473),
				this.administrationId,
				StringDecoder.LookupString(-1692049967),
				this.administrationId,
				dateFilter,
				StringDecoder.LookupString(-1692049926)
			});
			dataReader = dbCommand.ExecuteReader();
			double remaining = 0.0;
			while (dataReader.Read())
			{
				itemId = (int)AppHelpers.ParseNumber(Convert.ToString(dataReader["MateriaalGroepID"]));
				// Only a positive difference between the two fields adds a row, and that
				// difference becomes the subtracted amount in column 11.
				remaining = AppHelpers.ParseNumber(Convert.ToString(dataReader[StringDecoder.LookupString(-1692034359)])) - AppHelpers.ParseNumber(Convert.ToString(dataReader[StringDecoder.LookupString(-1692034344)]));
				if (remaining > 0.0)
				{
					this.grid.Rows.Add();
					this.grid[0, row].Value = (int)AppHelpers.ParseNumber(Convert.ToString(dataReader[StringDecoder.LookupString(-1692052897)]));
					this.grid[1, row].Value = itemId;
					this.grid[2, row].Value = Convert.ToString(dataReader["Klantcode"]);
					value = Convert.ToString(dataReader["Klant_po"]).Trim();
					if (value != string.Empty)
					{
						this.grid[3, row].Value = value;
						hasCustomerPo = true;
					}
					this.grid[4, row].Value = Convert.ToString(dataReader["Omschrijving"]);
					value = Convert.ToString(dataReader[StringDecoder.LookupString(-1692017185)]);
					// Here column 5 is set only when the value matches one of the two looked-up
					// strings, which is the reverse of the first query's test.
					if (value == StringDecoder.LookupString(-1692049433) || value == StringDecoder.LookupString(-1692039137))
					{
						this.grid[5, row].Value = value;
						hasArticleNumber = true;
					}
					this.grid[21, row].Value = Convert.ToString(dataReader["IsOpen"]);
					// The id is padded to four digits, so 37 becomes "0037" after the prefix.
					this.grid[9, row].Value = StringDecoder.LookupString(-1692052884) + Convert.ToString((int)AppHelpers.ParseNumber(Convert.ToString(dataReader[StringDecoder.LookupString(-1692052897)]))).PadLeft(4, '0');
					this.grid[11, row].Value = remaining;
					// A date outside the range falls back to the picker value. Because the picker
					// is never before today, blank dates are not coloured.
					DateTime.TryParse(Convert.ToString(dataReader[StringDecoder.LookupString(-1692034311)]), out deliveryDate);
					if (deliveryDate.Year > 2000 && deliveryDate.Year < 2049)
					{
						this.grid[8, row].Value = deliveryDate.ToShortDateString();
					}
					else
					{
						this.grid[8, row].Value = string.Empty;
						deliveryDate = this.datePicker.Value;
					}
					if (deliveryDate < DateTime.Today)
					{
						this.grid[8, row].Style.BackColor = Color.Coral;
					}
					this.grid[16, row].Value = deliveryDate.Ticks;
					this.grid[13, row].Value = 0;
					// Items first seen in this query also get their starting balance here, so
					// every row's item id is present in itemIds.
					if (this.itemIds.IndexOf(itemId) < 0)
					{
						this.itemIds.Add(itemId);
						this.itemBalances.Add(AppHelpers.ParseNumber(Convert.ToString(dataReader[StringDecoder.LookupString(-1692017234)])));
					}
					this.grid[6, row].Value = Convert.ToString(dataReader["OmschrijvingOrder"]);
					this.grid[7, row].Value = Convert.ToString(dataReader["Opmerking"]);
					this.grid[19, row].Value = (int)AppHelpers.ParseNumber(Convert.ToString(dataReader["MinimaleVoorraad"]));
					if ((int)AppHelpers.ParseNumber(Convert.ToString(dataReader["Factuuradrestype"])) > 0)
					{
						this.lockedIds.Add(itemId);
					}
					row++;
				}
			}
			dataReader.Close();
		}
		double openQuantity = 0.0;
		int groupId = 0;
		// The third and fourth queries run outside member mode, or in member mode when a date is
		// set. They only add rows for items already in itemIds, so every row's item id has a
		// balance for ComputeBalances to find.
		if (this.memberId <= 0 || this.dateTextBox.Text != string.Empty)
		{
			if (this.dateTextBox.Text != string.Empty)
			{
				dateFilter = " AND DATE(Werken.LevertijdID) <= '" + AppHelpers.ToSqlDate(DateTime.Today.AddYears(25)) + "' AND DATE(Werken.LevertijdID) <= '" + AppHelpers.ToSqlDate(this.datePicker.Value) + "' ";
			}
			else
			{
				dateFilter = string.Empty;
			}
			// This query is written in full, with administrationId and the optional date filter
			// appended.
			dbCommand.CommandText = " SELECT Werken.* FROM Werken 	INNER JOIN WerkVoorraadMutaties USING(WerkID) 	WHERE WerkVoorraadMutaties.AdministratieID = " + this.administrationId + dateFilter;
			dataReader = dbCommand.ExecuteReader();
			double width = 0.0;
			while (dataReader.Read())
			{
				itemId = (int)AppHelpers.ParseNumber(Convert.ToString(dataReader["ProductieorderID"]));
				if (this.itemIds.IndexOf(itemId) > -1)
				{
					// Only a positive open quantity adds a row.
					openQuantity = AppHelpers.ParseNumber(Convert.ToString(dataReader["BenodigdeHoeveelheid"])) - AppHelpers.ParseNumber(Convert.ToString(dataReader["OpgenomenHoeveelheid"]));
					if (openQuantity > 0.0)
					{
						this.grid.Rows.Add();
						this.grid[0, row].Value = (int)AppHelpers.ParseNumber(Convert.ToString(dataReader["WerkNr"]));
						this.grid[1, row].Value = itemId;
						this.grid[2, row].Value = Convert.ToString(dataReader["Klantcode"]);
						value = Convert.ToString(dataReader["Klant_po"]).Trim();
						if (value != string.Empty)
						{
							this.grid[3, row].Value = value;
							hasCustomerPo = true;
						}
						this.grid[4, row].Value = Convert.ToString(dataReader["Omschrijving"]);
						value = Convert.ToString(dataReader[StringDecoder.LookupString(-1692017185)]);
						if (value == StringDecoder.LookupString(-1692049433) || value == StringDecoder.LookupString(-1692039137))
						{
							this.grid[5, row].Value = value;
							hasArticleNumber = true;
						}
						this.grid[6, row].Value = Convert.ToString(dataReader["OmschrijvingOrder"]);
						this.grid[7, row].Value = Convert.ToString(dataReader[StringDecoder.LookupString(-1692052549)]);
						this.grid[21, row].Value = Convert.ToString(dataReader["IsOpen"]);
						// A positive group id gives a padded number after the prefix. Otherwise
						// the material group description is used.
						groupId = (int)AppHelpers.ParseNumber(Convert.ToString(dataReader[StringDecoder.LookupString(-1692053432)]));
						if (groupId > 0)
						{
							this.grid[9, row].Value = StringDecoder.LookupString(-1692053412) + Convert.ToString(groupId).PadLeft(4, '0');
						}
						else
						{
							this.grid[9, row].Value = StringDecoder.LookupString(-1692053412) + Convert.ToString(dataReader["Materiaalgroep_omschrijving"]);
						}
						// A width below 0.0001 counts as 1. Example: an open quantity of 10 and a
						// width of 1.5 add 15 to the balance through column 12.
						width = AppHelpers.ParseNumber(Convert.ToString(dataReader["PakBreedte"]));
						if (width < 0.0001)
						{
							width = 1.0;
						}
						this.grid[12, row].Value = openQuantity * width;
						DateTime.TryParse(Convert.ToString(dataReader[StringDecoder.LookupString(-1692053403)]), out deliveryDate);
						if (deliveryDate.Year > 2000 && deliveryDate.Year < 2049)
						{
							this.grid[8, row].Value = deliveryDate.ToShortDateString();
						}
						else
						{
							this.grid[8, row].Value = string.Empty;
							deliveryDate = this.datePicker.Value;
						}
						// Unlike the second query, a past date here is also coloured and its sort
						// key is moved to the picker value.
						if (deliveryDate < DateTime.Today)
						{
							this.grid[8, row].Style.BackColor = Color.Coral;
							deliveryDate = this.datePicker.Value;
						}
						// The extra tick makes these rows sort after other rows with the same date
						// and customer.
						this.grid[16, row].Value = deliveryDate.Ticks + 1L;
						this.grid[13, row].Value = 0;
						row++;
					}
				}
			}
			dataReader.Close();
		}
		if (this.memberId <= 0 || this.dateTextBox.Text != string.Empty)
		{
			// extraDays holds the Backorder value, with a negative value treated as 0.
			int extraDays = 0;
			if (this.dateTextBox.Text != string.Empty)
			{
				dateFilter = StringDecoder.LookupString(-1692053385) + AppHelpers.ToSqlDate(this.datePicker.Value) + StringDecoder.LookupString(-1692053473) + AppHelpers.ToSqlDate(DateTime.Today.AddYears(50));
			}
			else
			{
				dateFilter = string.Empty;
			}
			string orderFilter = string.Empty;
			// In member mode a looked-up order filter is inserted into this query.
			if (this.memberId > 0)
			{
				orderFilter = StringDecoder.LookupString(-1692053468);
			}
			dbCommand.CommandText = StringDecoder.LookupString(-1692053283) + orderFilter + StringDecoder.LookupString(-1692053190) + dateFilter;
			dataReader = dbCommand.ExecuteReader();
			while (dataReader.Read())
			{
				itemId = (int)AppHelpers.ParseNumber(Convert.ToString(dataReader[StringDecoder.LookupString(-1692053040)]));
				if (this.itemIds.IndexOf(itemId) > -1)
				{
					// The open quantity is the first field minus "Geclaimd" minus a third field,
					// and only a positive result adds a row.
					openQuantity = AppHelpers.ParseNumber(Convert.ToString(dataReader[StringDecoder.LookupString(-1692049553)])) - AppHelpers.ParseNumber(Convert.ToString(dataReader["Geclaimd"])) - AppHelpers.ParseNumber(Convert.ToString(dataReader[StringDecoder.LookupString(-1692053008)]));
					if (openQuantity > 0.0)
					{
						this.grid.Rows.Add();
						this.grid[0, row].Value = (int)AppHelpers.ParseNumber(Convert.ToString(dataReader["OrderRegelID"]));
						this.grid[1, row].Value = itemId;
						this.grid[2, row].Value = Convert.ToString(dataReader["Klantcode"]);
						value = Convert.ToString(dataReader["Klant_po"]).Trim();
						if (value != string.Empty)
						{
							this.grid[3, row].Value = value;
							hasCustomerPo = true;
						}
						this.grid[4, row].Value = Convert.ToString(dataReader["Omschrijving"]);
						value = Convert.ToString(dataReader[StringDecoder.LookupString(-1692017185)]);
						if (value == StringDecoder.LookupString(-1692049433))
						{
							this.grid[5, row].Value = value;
							hasArticleNumber = true;
						}
						this.grid[6, row].Value = StringDecoder.LookupString(-1692053118);
						this.grid[7, row].Value = StringDecoder.LookupString(-1692018124);
						// A value of "False" means ComputeBalances never offers a lock icon on
						// these rows.
						this.grid[21, row].Value = "False";
						// "Karpas" above 0 gives "KRPS" plus a padded number. Otherwise the order
						// number is used.
						groupId = (int)AppHelpers.ParseNumber(Convert.ToString(dataReader["Karpas"]));
						if (groupId > 0)
						{
							this.grid[9, row].Value = "KRPS" + Convert.ToString(groupId).PadLeft(4, '0');
						}
						else
						{
							this.grid[9, row].Value = "KRPS" + Convert.ToString(dataReader["Ordernr"]);
						}
						this.grid[12, row].Value = openQuantity;
						// A valid date is moved later by Backorder days. Example: a delivery on
						// the 10th with a Backorder of 3 shows the 13th. An invalid date shows a
						// text and is coloured.
						DateTime.TryParse(Convert.ToString(dataReader[StringDecoder.LookupString(-1692049449)]), out deliveryDate);
						if (deliveryDate.Year > 2000 && deliveryDate.Year < 2049)
						{
							extraDays = (int)AppHelpers.ParseNumber(Convert.ToString(dataReader["Backorder"]));
							if (extraDays < 0)
							{
								extraDays = 0;
							}
							deliveryDate = deliveryDate.AddDays(extraDays);
							this.grid[8, row].Value = deliveryDate.ToShortDateString();
						}
						else
						{
							this.grid[8, row].Value = "Nader overeen te komen";
							this.grid[8, row].Style.BackColor = Color.Coral;
							deliveryDate = this.datePicker.Value;
						}
						if (deliveryDate < DateTime.Today)
						{
							this.grid[8, row].Style.BackColor = Color.Coral;
							deliveryDate = this.datePicker.Value;
						}
						this.grid[16, row].Value = deliveryDate.Ticks + 1L;
						this.grid[13, row].Value = 0;
						row++;
					}
				}
			}
			dataReader.Close();
		}
		DatabaseHelper.CloseConnection(dbConnection);
		string message = string.Empty;
		double total = -1.0;
		// Member mode without a date groups rows by item id rather than using RowComparer.
		if (this.memberId > 0 && this.dateTextBox.Text == string.Empty)
		{
			if (this.grid.Rows.Count > 0)
			{
				// Sorting by column 1 makes all rows of one item adjacent, which the merge loop
				// below relies on. Example: for item 7 with column 11 values 5 and 3, the second
				// row becomes 8 and the first becomes 0 and is hidden.
				this.grid.Sort(this.grid.Columns[1], ListSortDirection.Ascending);
				int previousId = -1;
				for (row = 0; row < this.grid.RowCount; row++)
				{
					itemId = (int)AppHelpers.ParseNumber(Convert.ToString(this.grid[1, row].Value));
					// After sorting by item id, consecutive rows of one item are merged: the
					// ordered quantity accumulates onto the later row and the earlier row is
					// hidden.
					if (itemId == previousId && row > 0)
					{
						total = AppHelpers.ParseNumber(Convert.ToString(this.grid[11, row].Value));
						total += AppHelpers.ParseNumber(Convert.ToString(this.grid[11, row - 1].Value));
						this.grid[11, row - 1].Value = 0;
						this.grid[11, row].Value = total;
						this.grid.Rows[row - 1].Visible = false;
					}
					previousId = (int)AppHelpers.ParseNumber(Convert.ToString(this.grid[1, row].Value));
				}
				// Hidden rows are still part of this sort. After it, row 0 holds the smallest
				// column 15 value, and a negative value is reported as 0.
				this.grid.Sort(this.grid.Columns[15], ListSortDirection.Ascending);
				stitchesMade = (int)AppHelpers.ParseNumber(Convert.ToString(this.grid[15, 0].Value));
				if (stitchesMade < 0)
				{
					stitchesMade = 0;
				}
				message = string.Concat(new object[]
				{
					"Totaal voor lidgroep",
					stitchesNeeded,
					" steken benodigd, er is al ",
					stitchesMade,
					" steek gemaakt. Lees openstaande regels uit."
				});
				if (this.memberId > 0)
				{
					this.grid.Columns[13].HeaderText = "Steksaldo";
				}
			}
			else
			{
				// When the grid is empty, stitchesNeeded is above 0 only if a member row was read,
				// because a zero read from the first row is replaced by 1.
				if (stitchesNeeded > 0.0)
				{
					message = "Totaal voor lidgroep " + stitchesNeeded + " steken benodigd. ";
				}
				else
				{
					message = "Andere materialen uitlezen. Lidgroep lijkt al helemaal afgesloten. ";
				}
				message += "Echter, lees openstaande regels uit.";
			}
		}
		else
		{
			// Every other case uses the customer, PO, date and key ordering. ComputeBalances
			// depends on the order of the rows, so sorting must come before it.
			this.grid.Sort(new RowComparer(SortOrder.Ascending));
			if (this.memberId > 0)
			{
				this.grid.Columns[13].HeaderText = "Saldo";
			}
			this.grid.Columns[14].Visible = false;
		}
		// Runs after sorting because it compares each row's item id with the previous row's.
		this.ComputeBalances();
		AppHelpers.LoadColumnWidths(this, this.grid);
		AppHelpers.SetWaitCursor(false);
		AppHelpers.LockTabs(false);
		// A column shows only if at least one row filled it while loading.
		this.grid.Columns[3].Visible = hasCustomerPo;
		this.grid.Columns[5].Visible = hasArticleNumber;
		// The message is shown at most once during the control's lifetime.
		if (!this.messageShown && message != string.Empty)
		{
			MessageBox.Show(message, StringDecoder.LookupString(-1692052212), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.messageShown = true;
		}
	}

	/// <summary>
	/// Walks the sorted rows and keeps a running balance per run of equal item ids. Each row
	/// subtracts column 11, adds column 12 and writes the result to column 13. Example: a start of
	/// 20 with column 11 values 15 and 10 gives 5 and then -5, and the -5 row is coloured and
	/// marked.
	/// </summary>
	private void ComputeBalances()
	{
		int row = 0;
		int itemId = 0;
		double balance = 0.0;
		int index = 0;
		bool shortageMarked = false;
		int redDays = 0;
		DateTime claimDate = DateTime.Today;
		for (row = 0; row < this.grid.RowCount; row++)
		{
			// itemId starts at 0, so if the first row's item id is 0 the lookup is skipped and the
			// balance starts at 0.
			if (itemId != (int)AppHelpers.ParseNumber(Convert.ToString(this.grid[1, row].Value)))
			{
				shortageMarked = false;
				itemId = (int)AppHelpers.ParseNumber(Convert.ToString(this.grid[1, row].Value));
				index = this.itemIds.IndexOf(itemId);
				// The loader adds every row's item id to itemIds, so the index is found here.
				balance = this.itemBalances[index];
			}
			else if (this.memberId == 0)
			{
				this.grid[2, row].Value = string.Empty;
				this.grid[3, row].Value = string.Empty;
				this.grid[4, row].Value = string.Empty;
				this.grid[6, row].Value = string.Empty;
				this.grid[7, row].Value = string.Empty;
			}
			balance -= AppHelpers.ParseNumber(Convert.ToString(this.grid[11, row].Value));
			// Each step is rounded through a format and parse round trip using
			// AppHelpers.NumberFormat, so small floating-point errors do not build up across rows.
			balance = AppHelpers.ParseNumber(AppHelpers.FormatNumber(Convert.ToString(balance), AppHelpers.NumberFormat));
			balance += AppHelpers.ParseNumber(Convert.ToString(this.grid[12, row].Value));
			balance = AppHelpers.ParseNumber(AppHelpers.FormatNumber(Convert.ToString(balance), AppHelpers.NumberFormat));
			this.grid[13, row].Value = balance;
			// Column 19 is read and then cleared. It is written back only on the first short row
			// of a run.
			redDays = (int)AppHelpers.ParseNumber(Convert.ToString(this.grid[19, row].Value));
			this.grid[19, row].Value = string.Empty;
			if (balance < 0.0)
			{
				this.grid[13, row].Style.BackColor = Color.Coral;
				// Only the first negative row of a run is marked. A later non-negative row resets
				// the flag, so a later shortage of the same item is marked again.
				if (!shortageMarked)
				{
					shortageMarked = true;
					if (Convert.ToString(this.grid[21, row].Value) != "False")
					{
						// The column is a text column, so this one cell becomes an image cell
						// before an image is stored in it.
						this.grid[17, row] = new DataGridViewImageCell();
					}
					if (redDays > 0)
					{
						this.grid[19, row].Value = Convert.ToString(redDays);
					}
					// The claim date is the column 8 date minus the day count minus one. Example:
					// the 20th with 3 days gives the 16th. If parsing fails and no other branch
					// sets claimDate, it stays DateTime.MinValue, so the checks below colour the
					// empty cell red.
					if (DateTime.TryParse(Convert.ToString(this.grid[8, row].Value), out claimDate))
					{
						claimDate = claimDate.AddDays(-redDays - 1);
						this.grid[20, row].Value = claimDate.ToShortDateString();
					}
					else if (this.memberId > 0 && this.dateTextBox.Text != string.Empty)
					{
						claimDate = this.datePicker.Value.AddDays(-redDays - 1);
						this.grid[20, row].Value = claimDate.ToShortDateString();
					}
					else
					{
						this.grid[20, row].Value = string.Empty;
					}
					// Fewer than 7 days gives orange. Below 1 day, the next check overrides it
					// with red and white text.
					if ((claimDate - DateTime.Today).Days < 7)
					{
						this.grid[20, row].Style.BackColor = Color.Orange;
					}
					if ((claimDate - DateTime.Today).Days < 1)
					{
						this.grid[20, row].Style.BackColor = Color.Red;
						this.grid[20, row].Style.ForeColor = Color.White;
					}
					// The text in column 18 is what Grid_CellClick toggles and SaveButton_Click
					// reads.
					if (Convert.ToString(this.grid[21, row].Value) != "False")
					{
						if (this.lockedIds.IndexOf(itemId) > -1)
						{
							this.grid[17, row].Value = ImageResources.GetChartSimA();
							this.grid[18, row].Value = "Vastgezet";
						}
						else
						{
							this.grid[17, row].Value = ImageResources.GetCompanySimple();
							this.grid[18, row].Value = "Zet vast";
						}
					}
				}
			}
			else
			{
				shortageMarked = false;
			}
		}
		// With the menu item unchecked, only items that have at least one negative balance row are
		// kept. Removal runs bottom-up so that removing a row does not shift rows still to be
		// visited.
		if (!this.showNewOrdersMenuItem.Checked)
		{
			List<int> shortItems = new List<int>();
			for (row = 0; row < this.grid.RowCount; row++)
			{
				if (AppHelpers.ParseNumber(Convert.ToString(this.grid[13, row].Value)) < 0.0)
				{
					shortItems.Add((int)AppHelpers.ParseNumber(Convert.ToString(this.grid[1, row].Value)));
				}
			}
			for (row = this.grid.RowCount - 1; row > -1; row--)
			{
				if (shortItems.IndexOf((int)AppHelpers.ParseNumber(Convert.ToString(this.grid[1, row].Value))) < 0)
				{
					this.grid.Rows.RemoveAt(row);
				}
			}
		}
		// Member mode without a date keeps the merged rows and does not add separator or header
		// rows.
		if (this.memberId > 0 && this.dateTextBox.Text == string.Empty)
		{
			return;
		}
		string customerCode = string.Empty;
		string customerPo = string.Empty;
		string description = string.Empty;
		string orderDescription = string.Empty;
		string remark = string.Empty;
		int balanceIndex = 0;
		// Runs bottom-up. For each row that still has a customer code, two rows are inserted above
		// it: a 4-pixel spacer and a beige header showing the item's starting balance and the
		// moved customer text. Moving up from the header next visits the spacer, whose code is
		// empty, so inserted rows are never processed again.
		for (row = this.grid.RowCount - 1; row > -1; row--)
		{
			if (Convert.ToString(this.grid[2, row].Value) != string.Empty)
			{
				itemId = (int)AppHelpers.ParseNumber(Convert.ToString(this.grid[1, row].Value));
				customerCode = Convert.ToString(this.grid[2, row].Value);
				customerPo = Convert.ToString(this.grid[3, row].Value);
				description = Convert.ToString(this.grid[4, row].Value);
				orderDescription = Convert.ToString(this.grid[6, row].Value);
				remark = Convert.ToString(this.grid[7, row].Value);
				this.grid[2, row].Value = string.Empty;
				this.grid[3, row].Value = string.Empty;
				this.grid[4, row].Value = string.Empty;
				this.grid[6, row].Value = string.Empty;
				this.grid[7, row].Value = string.Empty;
				this.grid.Rows.Insert(row, 2);
				this.grid.Rows[row].Height = 4;
				this.grid.Rows[row].DefaultCellStyle.BackColor = this.grid.BackgroundColor;
				row++;
				balanceIndex = this.itemIds.IndexOf(itemId);
				if (balanceIndex > -1)
				{
					this.grid[13, row].Value = this.itemBalances[balanceIndex];
				}
				this.grid[2, row].Value = customerCode;
				this.grid[3, row].Value = customerPo;
				this.grid[4, row].Value = description;
				this.grid[6, row].Value = orderDescription;
				this.grid[7, row].Value = remark;
				this.grid[9, row].Value = string.Empty;
				this.grid.Rows[row].DefaultCellStyle.BackColor = Color.Beige;
			}
		}
	}

	/// <summary>
	/// Header clicks are ignored except on column 17, where a header click toggles every lock at
	/// once. Any other click first disposes an open lookup panel.
	/// </summary>
	private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
	{
		int rowIndex = e.RowIndex;
		int columnIndex = e.ColumnIndex;
		if (rowIndex < 0 && columnIndex != 17)
		{
			return;
		}
		if (this.lookupPanel != null)
		{
			this.lookupPanel.Dispose();
		}
		if (columnIndex == 14)
		{
			// Only a positive value in column 14 opens the panel.
			if (AppHelpers.ParseNumber(Convert.ToString(this.grid[columnIndex, rowIndex].Value)) <= 0.0)
			{
				return;
			}
			int itemId = (int)AppHelpers.ParseNumber(Convert.ToString(this.grid[1, rowIndex].Value));
			string label = Convert.ToString(this.grid[2, rowIndex].Value);
			if (Convert.ToString(this.grid[3, rowIndex].Value) != string.Empty)
			{
				label = string.Concat(new object[]
				{
					label,
					" (",
					this.grid[3, rowIndex].Value,
					")"
				});
			}
			this.lookupPanel = new LookupPanel(itemId, this.administrationId, label, PanelMode.OrderLines);
			this.lookupPanel.Visible = false;
			this.Controls.Add(this.lookupPanel);
			// The panel is placed at the mouse, moved left by its own width plus 30 and down by
			// 15, so it opens beside the pointer.
			this.lookupPanel.Location = this.PointToClient(Control.MousePosition);
			this.lookupPanel.Left -= this.lookupPanel.Width + 30;
			this.lookupPanel.Top += 15;
			this.lookupPanel.BringToFront();
			this.lookupPanel.AddSelectionHandler(new LookupPanel.SelectionCallback(this.OnLookupSelected));
			return;
		}
		if (columnIndex == 17)
		{
			if (rowIndex == -1)
			{
				Image image;
				string state;
				// lockAllToggled alternates between setting every offered row to locked and to
				// unlocked.
				if (!this.lockAllToggled)
				{
					image = ImageResources.GetChartSimA();
					state = "Vastgezet";
					this.lockAllToggled = true;
				}
				else
				{
					image = ImageResources.GetCompanySimple();
					state = "Zet vast";
					this.lockAllToggled = false;
				}
				for (int row = 0; row < this.grid.RowCount; row++)
				{
					// Rows with empty column 18 were never offered a lock and are left untouched.
					if (Convert.ToString(this.grid[18, row].Value) != string.Empty)
					{
						this.grid[17, row].Value = image;
						// Only rows that change from locked to unlocked add their column 1 value
						// to unlockedIds, which SaveButton_Click uses in member mode.
						if (Convert.ToString(this.grid[18, row].Value) == "Vastgezet" && state == "Zet vast")
						{
							this.unlockedIds.Add((int)this.grid[1, row].Value);
						}
						this.grid[18, row].Value = state;
					}
				}
				this.saveButton.Enabled = true;
				return;
			}
			// A row click flips only that row. Either direction enables saving.
			if (Convert.ToString(this.grid[18, rowIndex].Value) != string.Empty)
			{
				if (Convert.ToString(this.grid[18, rowIndex].Value) == "Vastgezet")
				{
					this.grid[17, rowIndex].Value = ImageResources.GetCompanySimple();
					this.grid[18, rowIndex].Value = "Zet vast";
					this.unlockedIds.Add((int)this.grid[1, rowIndex].Value);
				}
				else
				{
					this.grid[17, rowIndex].Value = ImageResources.GetChartSimA();
					this.grid[18, rowIndex].Value = "Vastgezet";
				}
				this.saveButton.Enabled = true;
			}
		}
	}

	/// <summary>
	/// Requires a parent. The control is moved to the front of its parent's controls, and the
	/// stored refresh button is clicked.
	/// </summary>
	public void ShowOnTop()
	{
		if (this.lookupPanel != null)
		{
			this.lookupPanel.Dispose();
		}
		this.Parent.Controls.SetChildIndex(this, 0);
		this.refreshButton.PerformClick();
	}

	/// <summary>
	/// Only selection type 1 opens a RecordEditor, filling this control. Other types are ignored.
	/// </summary>
	private void OnLookupSelected(int type, int id, int extra)
	{
		if (type == 1)
		{
			RecordEditor editor = new RecordEditor(id, 3);
			this.Controls.Add(editor);
			editor.Top = 0;
			editor.Left = 0;
			editor.Size = this.Size;
			editor.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			editor.BringToFront();
		}
	}

	private void CloseButton_Click(object sender, EventArgs e)
	{
		// Pending lock changes require a Yes answer before the control closes. Any other answer
		// keeps it open.
		if (this.saveButton.Enabled)
		{
			if (MessageBox.Show("U kiest de onderste rij te verwerken als definitief vast te zetten op een datum. Weet u ZEKER dat u dit wilt doen?", string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
		}
		// Restores the caption saved during Load. The parent is notified before removal, because
		// after Remove the Parent property is null.
		AppHelpers.SetCaption(this, this.layoutKey);
		if (base.Parent is CustomerHost)
		{
			((CustomerHost)base.Parent).ChildPanelClosed();
		}
		if (base.Parent is RecordGridPanel3)
		{
			((RecordGridPanel3)base.Parent).CommitAndRefresh();
		}
		base.Parent.Controls.Remove(this);
		base.Dispose();
	}

	private void DetailEditor_Load(object sender, EventArgs e)
	{
		// Member mode hides the date panel and the reload button, so the menu item and ShowOnTop
		// remain the ways to reload.
		if (this.memberId > 0)
		{
			this.datePanel.Visible = false;
			this.nextButton.Visible = false;
		}
		this.layoutKey = AppHelpers.GetCaption(this);
		DataGridViewExtensions.SetBufferedDrawing(this.grid, true);
		// The first load happens on the timer tick, after Load has finished.
		this.startupTimer.Enabled = true;
		this.grid.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
		this.grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
		AppHelpers.ApplyTheme(this);
	}

	private void SaveButton_Click(object sender, EventArgs e)
	{
		AppHelpers.ShowBusyIndicator(this.saveButton.Parent, 1, this.saveButton.Location);
		IDbConnection dbConnection = DatabaseHelper.Connect();
		IDbCommand dbCommand = DatabaseHelper.CreateCommand(dbConnection);
		int orderId = 0;
		int row = 0;
		string state = string.Empty;
		// In member mode only the unlocked ids are reset. Otherwise the update covers every
		// qualifying Werken row in the administration.
		if (this.memberId > 0)
		{
			foreach (int productionOrderId in this.unlockedIds)
			{
				dbCommand.CommandText = string.Concat(new object[]
				{
					" UPDATE Werken 				INNER JOIN OrderRegels ON OrderRegels.OrderRegelID = Werken.ProductieorderID 				SET Werken.Hoeveelheid = 0 				WHERE Werken.ProductieorderID = ",
					productionOrderId,
					" AND Werken.AantalVeranderd = 0 				AND Werken.AdministratieID = ",
					this.administrationId
				});
				dbCommand.ExecuteNonQuery();
			}
		}
		else
		{
			dbCommand.CommandText = " UPDATE Werken INNER JOIN OrderRegels ON OrderRegels.OrderRegelID = Werken.ProductieorderID 				SET Werken.Hoeveelheid = 0 				WHERE Werken.AantalVeranderd = 0 				AND Werken.AdministratieID = " + this.administrationId;
			dbCommand.ExecuteNonQuery();
		}
		// Every row whose state reads "Vastgezet" writes Vastgezet = 1 for the OrderID equal to
		// its column 1 value. Spacer and header rows have empty state and are skipped.
		for (row = 0; row < this.grid.RowCount; row++)
		{
			state = Convert.ToString(this.grid[18, row].Value);
			if (state == "Vastgezet")
			{
				orderId = (int)AppHelpers.ParseNumber(Convert.ToString(this.grid[1, row].Value));
				dbCommand.CommandText = string.Concat(new object[]
				{
					" UPDATE OrderRegels SET OrderRegels.Vastgezet = 1 WHERE OrderRegels.OrderID = ",
					orderId,
					" AND OrderRegels.AdministratieID = ",
					this.administrationId
				});
				dbCommand.ExecuteNonQuery();
			}
		}
		DatabaseHelper.CloseConnection(dbConnection);
		this.saveButton.Enabled = false;
	}

	/// <summary>
	/// Flips the check mark and reloads, because the filter is applied inside ComputeBalances
	/// during loading.
	/// </summary>
	private void ShowNewOrdersMenuItem_Click(object sender, EventArgs e)
	{
		if (this.showNewOrdersMenuItem.Checked)
		{
			this.showNewOrdersMenuItem.Checked = false;
		}
		else
		{
			this.showNewOrdersMenuItem.Checked = true;
		}
		this.NextButton_Click(null, null);
	}

	private void OptionsButton_Click(object sender, EventArgs e)
	{
		this.optionsMenu.Show(Control.MousePosition.X + 15, Control.MousePosition.Y + 15);
	}

	/// <summary>
	/// Column 17 is hidden while the grid is handed to the preview and then set back. The second
	/// button is recognised by the Name "Button9".
	/// </summary>
	private void PreviewButton_Click(object sender, EventArgs e)
	{
		PrintPreviewForm preview = new PrintPreviewForm();
		this.Controls.Add(preview);
		preview.Top = 0;
		preview.Left = 0;
		preview.Visible = false;
		bool visible = this.grid.Columns[17].Visible;
		this.grid.Columns[17].Visible = false;
		preview.PrintGrid(this.grid, this.titleLabel.Text, StringDecoder.LookupString(-1692054827), true, ((Button)sender).Name == "Button9");
		this.grid.Columns[17].Visible = visible;
	}

	/// <summary>
	/// Every key press is suppressed, so Delete and Backspace can only clear the box. A date
	/// arrives only through the picker.
	/// </summary>
	private void DateTextBox_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete | e.KeyCode == Keys.Back)
		{
			this.dateTextBox.Text = string.Empty;
		}
		e.SuppressKeyPress = true;
	}

	/// <summary>
	/// Any text that is not a date is replaced with an empty string, so the box is either a date or
	/// empty.
	/// </summary>
	private void DateTextBox_TextChanged(object sender, EventArgs e)
	{
		DateTime dateTime;
		if (DateTime.TryParse(this.dateTextBox.Text, out dateTime))
		{
			return;
		}
		this.dateTextBox.Text = string.Empty;
	}

	/// <summary>
	/// Values before today are raised to today. Writing the date text switches the loader into date
	/// mode.
	/// </summary>
	private void DatePicker_ValueChanged(object sender, EventArgs e)
	{
		if (this.datePicker.Value < DateTime.Today)
		{
			this.datePicker.Value = DateTime.Today;
		}
		this.dateTextBox.Text = this.datePicker.Value.ToShortDateString();
	}

	/// <summary>
	/// Disables itself so it runs once. In member mode the text is cleared after the picker is set,
	/// because setting the picker writes its date into the box. Outside member mode the picker
	/// moves one month ahead, which fills the box and turns on date filtering.
	/// </summary>
	private void StartupTimer_Tick(object sender, EventArgs e)
	{
		this.startupTimer.Enabled = false;
		if (this.memberId > 0)
		{
			this.datePicker.Value = DateTime.Today;
			this.dateTextBox.Text = string.Empty;
		}
		else
		{
			this.datePicker.Value = DateTime.Today.AddMonths(1);
		}
		this.NextButton_Click(null, null);
		AppHelpers.LoadColumnOrder(this.Name, this.grid);
	}

	/// <summary>
	/// Column 18 is hidden during printing and its previous visibility is restored afterwards.
	/// </summary>
	private void PrintButton_Click(object sender, EventArgs e)
	{
		if (this.grid.RowCount < 1)
		{
			MessageBox.Show("Geen regels om uit te printen");
			return;
		}
		AppHelpers.ShowBusyIndicator(this.buttonPanel, 1, this.printButton.Location);
		bool visible = this.grid.Columns[18].Visible;
		this.grid.Columns[18].Visible = false;
		AppHelpers.PrintGrid(this.grid, string.Empty, string.Empty);
		this.grid.Columns[18].Visible = visible;
		AppHelpers.ShowBusyIndicator(this.buttonPanel, 1, this.printButton.Location);
	}

	/// <summary>
	/// Clearing the text turns date filtering off on the next load.
	/// </summary>
	private void ClearDateButton_Click(object sender, EventArgs e)
	{
		this.dateTextBox.Text = string.Empty;
	}

	/// <summary>
	/// Saving is left to the timer tick, so a drag does not save on every index change.
	/// </summary>
	private void Grid_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
	{
		this.saveLayoutTimer.Enabled = true;
	}

	private void SaveLayoutTimer_Tick(object sender, EventArgs e)
	{
		this.saveLayoutTimer.Enabled = false;
		AppHelpers.SaveColumnOrder(this.Name, this.grid);
	}

	/// <summary>
	/// Widths are not saved while the layout is loading, so restoring widths does not write them
	/// back.
	/// </summary>
	private void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
	{
		if (!AppHelpers.IsLayoutLoading())
		{
			AppHelpers.SaveColumnWidth(this, this.grid, e.Column.HeaderText, e.Column.Width);
		}
	}

	private void Grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
	{
		int index = e.RowIndex;
		if (index < 0)
		{
			return;
		}
		// An image is drawn over column 14 cells with a nonzero value, offset 5 right and 3 down.
		// A Y of 0 or less, such as for a cell not displayed, skips drawing.
		if (AppHelpers.ParseNumber(Convert.ToString(this.grid[14, index].Value)) != 0.0)
		{
			RectangleF cellDisplayRectangle = this.grid.GetCellDisplayRectangle(14, index, false);
			if (cellDisplayRectangle.Y > 0f)
			{
				cellDisplayRectangle.Y += 3f;
				cellDisplayRectangle.X += 5f;
				e.Graphics.DrawImage(ImageResources.GetRegistrationC(), cellDisplayRectangle.Location);
			}
		}
	}

	private IContainer components;

	private DataGridView grid;

	private Button nextButton;

	private Button closeButton;

	private Button optionsButton;

	private Label titleLabel;

	private Panel buttonPanel;

	private Button printButton;

	private Button previewButton;

	private Button secondPreviewButton;

	private Button saveButton;

	private Panel datePanel;

	private Label dateLabel;

	private DateTimePicker datePicker;

	private ContextMenuStrip optionsMenu;

	private ToolStripMenuItem showNewOrdersMenuItem;

	private TextBox dateTextBox;

	private Timer startupTimer;

	private Button clearDateButton;

	private Timer saveLayoutTimer;

	/// <summary>
	/// Set after the first message so later reloads stay silent.
	/// </summary>
	private bool messageShown;

	private int memberId;

	private Button refreshButton;

	/// <summary>
	/// The state of the header-click toggle for column 17.
	/// </summary>
	private bool lockAllToggled;

	/// <summary>
	/// Disposed on the next cell click or ShowOnTop, but the field is not set to null.
	/// </summary>
	private LookupPanel lookupPanel;

	/// <summary>
	/// The caption read on Load, restored when the control closes.
	/// </summary>
	private string layoutKey = string.Empty;

	/// <summary>
	/// Column 1 values of rows unlocked by the user, used by SaveButton_Click in member mode.
	/// </summary>
	private List<int> unlockedIds = new List<int>();

	private int administrationId = AppHelpers.CurrentLocationId;

	/// <summary>
	/// Item ids whose "Factuuradrestype" is above 0. ComputeBalances shows these rows as locked.
	/// </summary>
	private List<int> lockedIds = new List<int>();

	/// <summary>
	/// Indexed in step with itemBalances, and holds each item id once, in first-seen order.
	/// </summary>
	private List<int> itemIds = new List<int>();

	/// <summary>
	/// The starting balance for the item at the same index in itemIds. ComputeBalances and the
	/// header rows read it.
	/// </summary>
	private List<double> itemBalances = new List<double>();
}
