/*
 * Lists slip records from the kanban table in a DataGridView, with one header row per record and
 * optional detail rows inserted beneath it, and lets the user expand, edit, delete, cancel, search
 * and print them. Loading starts from a one-shot timer enabled in the Load handler. LoadPage then
 * fetches rows in pages of pageSize, using lastKey as a cursor and prepending each new page above
 * the rows already shown. ToggleDetails inserts or removes detail rows under a header row and
 * counts open ones in expandedCount, which decides whether the detail columns are visible. Other
 * code calls QueueToggle and QueueAdd and then FinishHost, which reloads or appends those records
 * through LoadRow before bringing this control forward. Hidden column 2 holds the record key on
 * header rows and is empty on detail rows, and the row walks use that to tell the two apart.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Collections.Generic;

public sealed class RecordGridView : UserControl
{
	/// <summary>
	/// Set the first time the large-list question is asked in the column-0 header click, so that
	/// question appears at most once for this control, whatever the answer was.
	/// </summary>
	private bool largeListWarned;
	/// <summary>
	/// Number of header rows currently showing detail rows. ToggleDetails raises it only when an
	/// expand actually inserted rows and lowers it on collapse; while it is zero, detail columns 5
	/// to 10 stay hidden.
	/// </summary>
	private int expandedCount;
	/// <summary>
	/// Chooses the query filter, flag value, menu items and message texts. Only the values 8 and 2
	/// are tested; any other value takes the third branch in LoadPage.
	/// </summary>
	public int ListKind;
	/// <summary>
	/// Captured from AppHelpers.MainButton in the constructor and clicked by FinishHost.
	/// </summary>
	private System.Windows.Forms.Button hostButton;
	/// <summary>
	/// Popup opened from column 20; any later cell click disposes it before handling the click.
	/// </summary>
	private LookupPanel lookupPanel;
	/// <summary>
	/// -1 means no search. A positive value, set by the search, replaces the whole LoadPage
	/// condition with a lookup of that one key.
	/// </summary>
	private int searchKey = -1;
	/// <summary>
	/// Appended to the location filter only when AppHelpers.MultiCompany is true; replaced when an
	/// item is chosen in locationPicker.
	/// </summary>
	private int locationCode = AppHelpers.CurrentLocationId;
	/// <summary>
	/// Paging cursor holding the key of the last record read. int.MaxValue means start over:
	/// LoadPage then clears the grid and rebuilds the columns.
	/// </summary>
	private int lastKey = int.MaxValue;
	/// <summary>
	/// Used both as the row limit in the query and as the threshold that shows moreButton when a
	/// page comes back full.
	/// </summary>
	private int pageSize = 500;
	/// <summary>
	/// Keys whose existing rows FinishHost reloads in place.
	/// </summary>
	private List<int> toggleQueue = new List<int>();
	/// <summary>
	/// Keys FinishHost appends as new rows, one LoadRow call per entry, so a key queued twice is
	/// appended twice if the record exists.
	/// </summary>
	private List<int> addQueue = new List<int>();

	#region Windows フォーム デザイナで生成されたコード

	// UserControl は、コンポーネント リストを消去するために dispose をオーバーライドします。
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if( components != null ) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// InitializeComponent must run before any field set here is used, because it creates every
	/// control the handlers touch.
	/// </summary>
	public RecordGridView( int listKind )
	{
		// この呼び出しは Windows.Forms UserControl クラス デザイナで必要とされます。
		InitializeComponent();

		hostButton = AppHelpers.MainButton;

		ListKind = listKind;
	}

	/// <summary>
	/// Owns startTimer and rowMenu, so disposing the control disposes them too.
	/// </summary>
	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.DataGridView dataGrid;

	/// <summary>
	/// Enabled by the Load handler. Its first tick disables it and loads the first page, so loading
	/// runs after Load has returned.
	/// </summary>
	private System.Windows.Forms.Timer startTimer;

	/// <summary>
	/// Not attached to the grid as a context menu; CellClick shows it next to the mouse when a
	/// row's column-1 button cell is clicked.
	/// </summary>
	private System.Windows.Forms.ContextMenuStrip rowMenu;
	private System.Windows.Forms.ToolStripMenuItem inputMenuItem;
	private System.Windows.Forms.ToolStripSeparator menuSeparator1;
	private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
	private System.Windows.Forms.ToolStripMenuItem cancelMenuItem;
	private System.Windows.Forms.ToolStripSeparator menuSeparator3;
	private System.Windows.Forms.ToolStripMenuItem editMenuItem;
	private System.Windows.Forms.ToolStripSeparator menuSeparator2;

	private System.Windows.Forms.Button locationButton;
	/// <summary>
	/// Hidden until a page comes back full. Clicking it loads the next page without clearing the
	/// grid, because lastKey is left as it is.
	/// </summary>
	private System.Windows.Forms.Button moreButton;
	private System.Windows.Forms.Button filterButton;
	/// <summary>
	/// Shows the grid's row count, which includes any detail rows that are open. ProcessAddQueue
	/// adds one to it.
	/// </summary>
	private System.Windows.Forms.TextBox countTextBox;
	private System.Windows.Forms.Button printButton;
	/// <summary>
	/// Placed over locationButton and hidden by the Load handler; choosing an item reloads the list
	/// for that location.
	/// </summary>
	private ComboPicker locationPicker;

	private System.Windows.Forms.Label searchLabel;

	/// <summary>
	/// Holds the search text box, the label that runs the search, and the label that opens
	/// errorPanel.
	/// </summary>
	private System.Windows.Forms.Panel searchPanel;
	private System.Windows.Forms.TextBox searchTextBox;
	private System.Windows.Forms.Label errorPartsLabel;

	/// <summary>
	/// Hidden until errorPartsLabel is clicked; closeErrorLabel hides it again.
	/// </summary>
	private System.Windows.Forms.Panel errorPanel;
	private System.Windows.Forms.Label closeErrorLabel;
	private System.Windows.Forms.Label errorMessageLabel;

	// メモ : 以下のプロシージャは Windows.Forms UserControl クラス デザイナで必要です。
	// Windows.Forms UserControl クラス デザイナを使用して変更できます。コード エディタを使用して変更しないでください。
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordGridView));
		this.dataGrid = new System.Windows.Forms.DataGridView();
		this.startTimer = new System.Windows.Forms.Timer(this.components);
		this.rowMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.inputMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.cancelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.moreButton = new System.Windows.Forms.Button();
		this.countTextBox = new System.Windows.Forms.TextBox();
		this.filterButton = new System.Windows.Forms.Button();
		this.locationButton = new System.Windows.Forms.Button();
		this.printButton = new System.Windows.Forms.Button();
		this.searchLabel = new System.Windows.Forms.Label();
		this.searchPanel = new System.Windows.Forms.Panel();
		this.searchTextBox = new System.Windows.Forms.TextBox();
		this.errorPartsLabel = new System.Windows.Forms.Label();
		this.errorPanel = new System.Windows.Forms.Panel();
		this.closeErrorLabel = new System.Windows.Forms.Label();
		this.errorMessageLabel = new System.Windows.Forms.Label();
		this.locationPicker = new ComboPicker();
		((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
		this.rowMenu.SuspendLayout();
		this.searchPanel.SuspendLayout();
		this.errorPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// dataGrid
		// 
		this.dataGrid.AllowUserToAddRows = false;
		this.dataGrid.AllowUserToDeleteRows = false;
		this.dataGrid.AllowUserToResizeRows = false;
		this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dataGrid.EnableHeadersVisualStyles = false;
		this.dataGrid.Location = new System.Drawing.Point(10, 30);
		this.dataGrid.Name = "FlexGrid";
		this.dataGrid.RowHeadersVisible = false;
		this.dataGrid.Size = new System.Drawing.Size(771, 379);
		this.dataGrid.TabIndex = 0;
		this.dataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellClick);
		this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
		this.dataGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_CellMouseClick);
		this.dataGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_ColumnHeaderMouseClick);
		this.dataGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGrid_ColumnWidthChanged);
		this.dataGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGrid_RowPostPaint);
		// 
		// startTimer
		// 
		this.startTimer.Tick += new System.EventHandler(this.startTimer_Tick);
		// 
		// rowMenu
		// 
		this.rowMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.inputMenuItem,
        this.menuSeparator1,
        this.editMenuItem,
        this.menuSeparator2,
        this.deleteMenuItem,
        this.cancelMenuItem,
        this.menuSeparator3});
		this.rowMenu.Name = "cm_kanban";
		this.rowMenu.Size = new System.Drawing.Size(131, 110);
		// 
		// inputMenuItem
		// 
		this.inputMenuItem.Name = "mi_kanban_inpuKanban";
		this.inputMenuItem.Size = new System.Drawing.Size(130, 22);
		this.inputMenuItem.Text = "投入入力(&I)";
		this.inputMenuItem.Click += new System.EventHandler(this.inputMenuItem_Click);
		// 
		// menuSeparator1
		// 
		this.menuSeparator1.Name = "tssl_kanban_sep01";
		this.menuSeparator1.Size = new System.Drawing.Size(127, 6);
		// 
		// editMenuItem
		// 
		this.editMenuItem.Name = "mi_kanban_editKanban";
		this.editMenuItem.Size = new System.Drawing.Size(130, 22);
		this.editMenuItem.Text = "修正(&E)";
		this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
		// 
		// menuSeparator2
		// 
		this.menuSeparator2.Name = "tssl_kanban_sep03";
		this.menuSeparator2.Size = new System.Drawing.Size(127, 6);
		// 
		// deleteMenuItem
		// 
		this.deleteMenuItem.Name = "mi_kanban_showParts";
		this.deleteMenuItem.Size = new System.Drawing.Size(130, 22);
		this.deleteMenuItem.Text = "品番一覧(&T)";
		this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
		// 
		// cancelMenuItem
		// 
		this.cancelMenuItem.Name = "mi_kanban_printLabel";
		this.cancelMenuItem.Size = new System.Drawing.Size(130, 22);
		this.cancelMenuItem.Text = "荷札印刷(&L)";
		this.cancelMenuItem.Click += new System.EventHandler(this.cancelMenuItem_Click);
		// 
		// menuSeparator3
		// 
		this.menuSeparator3.Name = "toolStripSeparator3";
		this.menuSeparator3.Size = new System.Drawing.Size(127, 6);
		// 
		// moreButton
		// 
		this.moreButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.moreButton.Location = new System.Drawing.Point(782, 370);
		this.moreButton.Name = "pb_kanban_refresh";
		this.moreButton.Size = new System.Drawing.Size(42, 39);
		this.moreButton.TabIndex = 119;
		this.moreButton.Text = "再表示";
		this.moreButton.UseVisualStyleBackColor = true;
		this.moreButton.Visible = false;
		this.moreButton.Click += new System.EventHandler(this.pb_refresh_Click);
		// 
		// countTextBox
		// 
		this.countTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.countTextBox.BackColor = System.Drawing.Color.White;
		this.countTextBox.Enabled = false;
		this.countTextBox.Location = new System.Drawing.Point(782, 410);
		this.countTextBox.Name = "tb_kanban_count";
		this.countTextBox.Size = new System.Drawing.Size(42, 20);
		this.countTextBox.TabIndex = 125;
		this.countTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// filterButton
		// 
		this.filterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.filterButton.BackColor = System.Drawing.Color.White;
		this.filterButton.Image = ((System.Drawing.Image)(resources.GetObject("pb_kanban_filter.Image")));
		this.filterButton.Location = new System.Drawing.Point(782, 30);
		this.filterButton.Name = "pb_kanban_filter";
		this.filterButton.Size = new System.Drawing.Size(44, 44);
		this.filterButton.TabIndex = 120;
		this.filterButton.UseVisualStyleBackColor = false;
		this.filterButton.Click += new System.EventHandler(this.pb_kanban_filter_Click);
		// 
		// locationButton
		// 
		this.locationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.locationButton.AutoSize = true;
		this.locationButton.BackColor = System.Drawing.Color.White;
		this.locationButton.Image = ImageResources.GetArrow01A();
		this.locationButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.locationButton.Location = new System.Drawing.Point(15, 406);
		this.locationButton.Name = "pb_kanban_process";
		this.locationButton.Size = new System.Drawing.Size(88, 31);
		this.locationButton.TabIndex = 118;
		this.locationButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.locationButton.UseVisualStyleBackColor = false;
		this.locationButton.Click += new System.EventHandler(this.pb_kanban_process_Click);
		// 
		// printButton
		// 
		this.printButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.printButton.BackColor = System.Drawing.Color.White;
		this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("pb_kanban_printLabel.Image")));
		this.printButton.Location = new System.Drawing.Point(782, 83);
		this.printButton.Name = "pb_kanban_printLabel";
		this.printButton.Size = new System.Drawing.Size(44, 44);
		this.printButton.TabIndex = 127;
		this.printButton.UseVisualStyleBackColor = false;
		this.printButton.Click += new System.EventHandler(this.pb_kanban_printLabel_Click);
		// 
		// searchLabel
		// 
		this.searchLabel.Image = ((System.Drawing.Image)(resources.GetObject("Label_kanban_close.Image")));
		this.searchLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.searchLabel.Location = new System.Drawing.Point(233, 1);
		this.searchLabel.Name = "Label_kanban_close";
		this.searchLabel.Size = new System.Drawing.Size(24, 21);
		this.searchLabel.TabIndex = 131;
		this.searchLabel.Click += new System.EventHandler(this.Label_kanban_close_Click);
		// 
		// searchPanel
		// 
		this.searchPanel.BackColor = System.Drawing.Color.White;
		this.searchPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.searchPanel.Controls.Add(this.searchLabel);
		this.searchPanel.Controls.Add(this.searchTextBox);
		this.searchPanel.Controls.Add(this.errorPartsLabel);
		this.searchPanel.Location = new System.Drawing.Point(10, 3);
		this.searchPanel.Name = "panel1";
		this.searchPanel.Size = new System.Drawing.Size(258, 25);
		this.searchPanel.TabIndex = 132;
		// 
		// searchTextBox
		// 
		this.searchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.searchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.searchTextBox.Location = new System.Drawing.Point(24, 5);
		this.searchTextBox.Name = "tb_kanban_filterValue";
		this.searchTextBox.Size = new System.Drawing.Size(212, 13);
		this.searchTextBox.TabIndex = 128;
		this.searchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_kanban_filterValue_KeyPress);
		// 
		// errorPartsLabel
		// 
		this.errorPartsLabel.Image = ImageResources.GetRegistrationCross();
		this.errorPartsLabel.Location = new System.Drawing.Point(3, 2);
		this.errorPartsLabel.Name = "Label_kanban_errorParts";
		this.errorPartsLabel.Size = new System.Drawing.Size(20, 21);
		this.errorPartsLabel.TabIndex = 131;
		this.errorPartsLabel.Click += new System.EventHandler(this.Label_kanban_errorParts_Click);
		// 
		// errorPanel
		// 
		this.errorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.errorPanel.Controls.Add(this.errorMessageLabel);
		this.errorPanel.Controls.Add(this.closeErrorLabel);
		this.errorPanel.Location = new System.Drawing.Point(12, 32);
		this.errorPanel.Name = "panel2";
		this.errorPanel.Size = new System.Drawing.Size(256, 136);
		this.errorPanel.TabIndex = 133;
		this.errorPanel.Visible = false;
		// 
		// closeErrorLabel
		// 
		this.closeErrorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.closeErrorLabel.Location = new System.Drawing.Point(227, 0);
		this.closeErrorLabel.Name = "Label_kanban_closeErrParts";
		this.closeErrorLabel.Size = new System.Drawing.Size(28, 20);
		this.closeErrorLabel.TabIndex = 6;
		this.closeErrorLabel.Text = "×";
		this.closeErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.closeErrorLabel.Click += new System.EventHandler(this.Label_kanban_closeErrParts_Click);
		// 
		// errorMessageLabel
		// 
		this.errorMessageLabel.Location = new System.Drawing.Point(6, 29);
		this.errorMessageLabel.Name = "Label_kanban_errParts";
		this.errorMessageLabel.Size = new System.Drawing.Size(238, 91);
		this.errorMessageLabel.TabIndex = 7;
		this.errorMessageLabel.Text = StringDecoder.LookupString(-1692074683);
		// 
		// locationPicker
		// 
		this.locationPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.locationPicker.AllowFreeText = false;
		this.locationPicker.AllowSelect = true;
		this.locationPicker.subSetSelectIndex(-1);
		this.locationPicker.Location = new System.Drawing.Point(109, 410);
		this.locationPicker.Name = "clsFlexComboVC_kanban_location";
		this.locationPicker.Size = new System.Drawing.Size(148, 22);
		this.locationPicker.TabIndex = 128;
		this.locationPicker.AddSelectionHandler(new ComboPicker.SelectHandler(this.locationPicker_ItemChanged));
		this.locationPicker.Leave += new System.EventHandler(this.locationPicker_Leave);
		// 
		// RecordGridView
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.errorPanel);
		this.Controls.Add(this.searchPanel);
		this.Controls.Add(this.locationPicker);
		this.Controls.Add(this.printButton);
		this.Controls.Add(this.countTextBox);
		this.Controls.Add(this.filterButton);
		this.Controls.Add(this.moreButton);
		this.Controls.Add(this.locationButton);
		this.Controls.Add(this.dataGrid);
		this.Name = StringDecoder.LookupString(-1692074644);
		this.Size = new System.Drawing.Size(826, 431);
		this.Load += new System.EventHandler(this.Frm_kanban_Load);
		((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
		this.rowMenu.ResumeLayout(false);
		this.searchPanel.ResumeLayout(false);
		this.searchPanel.PerformLayout();
		this.errorPanel.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

	/// <summary>
	/// Only membership matters later, because ProcessToggleQueue tests each row's key with IndexOf,
	/// so a duplicate entry changes nothing.
	/// </summary>
	public void QueueToggle(int a)
	{
		toggleQueue.Add(a);
	}

	public void QueueAdd(int a)
	{
		addQueue.Add(a);
	}

	/// <summary>
	/// Toggles are handled before adds so that the bottom-up walk over existing rows does not also
	/// reload the rows that ProcessAddQueue appends. Both queues are cleared by their processors.
	/// </summary>
	public void FinishHost()
	{
		if (toggleQueue.Count > 0) {
			ProcessToggleQueue();
		}
		if (addQueue.Count > 0) {
			ProcessAddQueue();
		}

		// Moves this control to the front of its parent's z-order. Parent must be set by the time
		// this runs.
		Parent.Controls.SetChildIndex(this, 0);

		hostButton.PerformClick();
	}

	/// <summary>
	/// Also called directly by the filter button and the search, so it acts as "reload from the
	/// first page". The timer is disabled first so it fires only once per enable.
	/// </summary>
	private void startTimer_Tick(object sender, EventArgs e)
	{
		startTimer.Enabled = false;
		if (ListKind == 8) {
			editMenuItem.Visible = false;
			deleteMenuItem.Visible = false;
		}
		// Resetting the cursor makes LoadPage clear the grid and rebuild all columns instead of
		// prepending another page.
		lastKey = int.MaxValue;
		AppHelpers.SetWaitCursor(true);
		LoadPage();
		AppHelpers.SetWaitCursor(false);
	}

	/// <summary>
	/// The connection from CreateConnection is replaced by one from Connect only when it is not
	/// open and a matching row is found. When no row matches, no database query is made.
	/// </summary>
	private void ProcessToggleQueue()
	{
		IDbConnection objCn = DatabaseHelper.CreateConnection();
		IDbCommand objCmd = DatabaseHelper.CreateCommand(objCn);
		int i = 0;
		int kanbanQty = 0;
		i = 0;
		// Rows are matched by the key in hidden column 2, and detail rows have none. An expanded
		// slip is collapsed before it is reloaded, so that row i stays a header row. Rows are walked
		// from the bottom, so a row that LoadRow takes off leaves the ones still to visit in place.
		for (i = dataGrid.RowCount - 1; i >= 0; i--) {
			// Prefixing "" turns a null cell value into an empty string before parsing.
			kanbanQty = (int)AppHelpers.ParseNumber("" + dataGrid[2, i].Value);
			if (toggleQueue.IndexOf(kanbanQty) > -1) {
				if ("" + dataGrid[0, i].Value == "取消") {
					ToggleDetails(i);
				}
				if (objCn.State != ConnectionState.Open) {
					objCn = DatabaseHelper.Connect();
					objCmd = DatabaseHelper.CreateCommand(objCn);
				}
				LoadRow(objCmd, i, kanbanQty);
			}
		}

		DatabaseHelper.CloseConnection(objCn);
		// Cleared so the next FinishHost does not reload the same rows again.
		toggleQueue.Clear();
	}

	/// <summary>
	/// Each queued key goes through LoadRow with row index -1, which appends a row at the bottom of
	/// the grid.
	/// </summary>
	private void ProcessAddQueue()
	{
		int kanbanQty = 0;

		int i = 0;

		IDbConnection objCn = DatabaseHelper.Connect();
		IDbCommand objCmd = DatabaseHelper.CreateCommand(objCn);

		i = 0;
		for (i = 0; i < addQueue.Count; i++) {
			kanbanQty = addQueue[i];
			LoadRow(objCmd, -1, kanbanQty);
		}
		DatabaseHelper.CloseConnection(objCn);

		addQueue.Clear();

		// Selects the last row, the newest append, and raises the displayed count by one, but only
		// when that row and column 3 are visible, since CurrentCell cannot be set on a hidden
		// cell.
		int j = dataGrid.RowCount - 1;
		if (j >= 0 && dataGrid.Rows[j].Visible && dataGrid.Columns[3].Visible) {
			dataGrid.CurrentCell = dataGrid[3, j];
			dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGrid.Rows[j].Selected = true;
			countTextBox.Text = "" + ((int)AppHelpers.ParseNumber(countTextBox.Text) + 1);
		}
	}

	/// <summary>
	/// Fills row i from the kanban record with key kanbanQty, or appends a new row when i is
	/// negative. The caller owns the command and its connection, and this closes only the reader.
	/// If no record matches, the grid is left as it was. Unlike LoadPage, this does not write
	/// columns 4, 17, 18 or 19, so a reloaded row keeps its earlier values there and an appended
	/// row leaves them empty.
	/// </summary>
	private void LoadRow(IDbCommand objCmd, int i, int kanbanQty)
	{
		int i2 = i;
		int n = 0;

		DateTime dt_now = DateTime.Now;

		objCmd.CommandText = "select * from piq.kanban where kanbanQty = " + kanbanQty;
		IDataReader objDr = objCmd.ExecuteReader();
		if (objDr.Read()) {
			if (i2 < 0) {
				dataGrid.Rows.Add();
				i2 = dataGrid.RowCount - 1;
			}
			// For ListKind 8, a record whose ikeiflg is not 1 is dropped from the grid, and that
			// includes a row appended just above.
			if (ListKind == 8 && (int)AppHelpers.ParseNumber("" + objDr["ikeiflg"]) != 1) {
				dataGrid.Rows.RemoveAt(i2);
			}
			else {
				dataGrid.Rows[i2].Cells[0] = new DataGridViewButtonCell();
				dataGrid[0, i2].Value = "選択";
				dataGrid.Rows[i2].Cells[1] = new DataGridViewButtonCell();
				dataGrid[1, i2].Value = "修正";
				dataGrid[2, i2].Value = kanbanQty;
				n = (int)AppHelpers.ParseNumber("" + objDr["prtqty"]);
				// A positive prtqty is zero-padded to four digits: 42 becomes "0042", while 12345
				// stays "12345" because PadLeft never truncates. Otherwise the raw labelQty text
				// is shown.
				if (n > 0) {
					dataGrid[3, i2].Value = ("" + n).PadLeft(4, '0');
				}
				else {
					dataGrid[3, i2].Value = "" + objDr["labelQty"];
				}

				// When parsing fails, TryParse sets dt_now to DateTime.MinValue, and that value is
				// what goes into column 12.
				DateTime.TryParse("" + objDr["prt_dt"], out dt_now);
				dataGrid[12, i2].Value = dt_now;
				if (DateTime.TryParse("" + objDr["nohin_dt"], out dt_now)) {
					// Bounds are exclusive: a delivery date in 2000 or 2099 is not shown.
					if (dt_now.Year > 2000 && dt_now.Year < 2099) {
						dataGrid[13, i2].Value = dt_now;
					}
				}
				dataGrid[11, i2].Value = "" + objDr["inusr"];
				dataGrid[14, i2].Value = "" + objDr["indate"];
				dataGrid[15, i2].Value = "" + objDr["upusr"];
				dataGrid[16, i2].Value = "" + objDr["update"];
			}
		}
		objDr.Close();
	}

	/// <summary>
	/// Reads one page and inserts it above any rows already in the grid. Records fill pre-inserted
	/// blocks of 20 rows from the bottom up, so the first record read ends up lowest and the last
	/// one highest. With 3 records, one block of 20 is inserted, rows 19, 18 and 17 are filled,
	/// slot ends at 17, and the trimming loop then removes the 17 empty rows left at the top. With
	/// no records, nothing is inserted or removed.
	/// </summary>
	private void LoadPage()
	{
		AppHelpers.ShowBusyIndicator(this, 5, filterButton.Location);
		int kanbanQty = 0;
		AppHelpers.LockTabs(true);
		int slot = 0;
		int nrows = 0;
		int n = 0;
		DateTime dt_now = DateTime.Now;
		int flag = 0;
		// The flag value goes into the query condition.
		if (ListKind == 8) {
			flag = 1;
		}

		// Column layout is rebuilt only on a fresh load. Columns 0 and 1 get button cells per row
		// later, column 2 holds the hidden key, and columns 5 to 10 are the detail columns that
		// ToggleDetails shows or hides.
		if (lastKey >= int.MaxValue) {
			dataGrid.Rows.Clear();
			dataGrid.ColumnCount = 21;
			dataGrid.ReadOnly = true;
			if (ListKind == 2) {
				dataGrid.Columns[0].HeaderText = "選択";
			}
			else {
				dataGrid.Columns[0].HeaderText = string.Empty;
			}
			dataGrid.Columns[0].Width = 25;
			dataGrid.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGrid.Columns[1].HeaderText = string.Empty;
			dataGrid.Columns[1].Width = 25;
			dataGrid.Columns[2].Visible = false;
			if (ListKind == 8) {
				dataGrid.Columns[3].HeaderText = StringDecoder.LookupString(-1692077478);
			}
			else {
				dataGrid.Columns[3].HeaderText = StringDecoder.LookupString(-1692027447);
			}
			dataGrid.Columns[3].Width = 100;
			dataGrid.Columns[4].HeaderText = StringDecoder.LookupString(-1692077461);
			dataGrid.Columns[4].Width = 100;
			dataGrid.Columns[4].Visible = false;
			dataGrid.Columns[5].HeaderText = StringDecoder.LookupString(-1692017939);
			dataGrid.Columns[5].Width = 150;
			dataGrid.Columns[5].Visible = false;
			dataGrid.Columns[6].HeaderText = StringDecoder.LookupString(-1692018031);
			dataGrid.Columns[6].Width = 150;
			dataGrid.Columns[6].Visible = false;
			dataGrid.Columns[7].HeaderText = StringDecoder.LookupString(-1692012660);
			dataGrid.Columns[7].Width = 80;
			dataGrid.Columns[7].Visible = false;
			dataGrid.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGrid.Columns[7].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGrid.Columns[8].HeaderText = StringDecoder.LookupString(-1692018000);
			dataGrid.Columns[8].Width = 60;
			dataGrid.Columns[8].Visible = false;
			dataGrid.Columns[9].HeaderText = StringDecoder.LookupString(-1692017846);
			dataGrid.Columns[9].Width = 80;
			dataGrid.Columns[9].Visible = false;
			dataGrid.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGrid.Columns[9].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGrid.Columns[10].HeaderText = StringDecoder.LookupString(-1692012656);
			dataGrid.Columns[10].Width = 80;
			dataGrid.Columns[10].Visible = false;
			dataGrid.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGrid.Columns[10].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGrid.Columns[12].HeaderText = StringDecoder.LookupString(-1692027430);
			dataGrid.Columns[12].Width = 80;
			dataGrid.Columns[12].DefaultCellStyle.Format = StringDecoder.LookupString(-1692012622);
			dataGrid.Columns[13].HeaderText = StringDecoder.LookupString(-1692061561);
			dataGrid.Columns[13].Width = 80;
			dataGrid.Columns[13].Name = StringDecoder.LookupString(-1692077450);
			dataGrid.Columns[13].DefaultCellStyle.Format = StringDecoder.LookupString(-1692012622);
			dataGrid.Columns[11].HeaderText = StringDecoder.LookupString(-1692012531);
			dataGrid.Columns[11].Width = 200;
			dataGrid.Columns[14].HeaderText = StringDecoder.LookupString(-1692077563);
			dataGrid.Columns[14].Width = 100;
			dataGrid.Columns[15].HeaderText = StringDecoder.LookupString(-1692008956);
			dataGrid.Columns[15].Width = 150;
			dataGrid.Columns[16].HeaderText = StringDecoder.LookupString(-1692010089);
			dataGrid.Columns[16].Width = 200;
			dataGrid.Columns[17].HeaderText = StringDecoder.LookupString(-1692077541);
			dataGrid.Columns[17].Width = 90;
			dataGrid.Columns[17].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGrid.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGrid.Columns[17].DefaultCellStyle.Format = StringDecoder.LookupString(-1692077521);
			dataGrid.Columns[17].Visible = true;
			if (ListKind == 8) {
				dataGrid.Columns[17].Visible = false;
			}
			dataGrid.Columns[18].HeaderText = StringDecoder.LookupString(-1692064500);
			dataGrid.Columns[18].Width = 50;
			dataGrid.Columns[18].Visible = true;
			dataGrid.Columns[19].Visible = false;
			dataGrid.Columns[20].HeaderText = StringDecoder.LookupString(-1692022731);
			dataGrid.Columns[20].Width = 50;
		}

		IDbConnection objCn = DatabaseHelper.Connect();
		IDbCommand objCmd = DatabaseHelper.CreateCommand(objCn);
		// The location filter applies only in multi-company mode; otherwise every location's
		// records are read.
		string locationFilter = StringDecoder.LookupString(-1692060082) + locationCode;
		if (!AppHelpers.MultiCompany) {
			locationFilter = string.Empty;
		}

		// ListKind values other than 2 and 8 set ordered. That disables the edit and delete menu
		// items, marks every row as 発注済 in column 19 and turns off the overdue colouring of column
		// 13.
		bool ordered = false;
		string kindFilter = string.Empty;
		if (ListKind == 8) {
			kindFilter = string.Empty;
		}
		else if (ListKind == 2) {
			kindFilter = StringDecoder.LookupString(-1692077508);
		}
		else {
			ordered = true;
			kindFilter = StringDecoder.LookupString(-1692077375);
			editMenuItem.Enabled = false;
			deleteMenuItem.Enabled = false;
		}

		string topClause = string.Empty;
		string limitClause = string.Empty;
		bool hasNote = false;
		string note = string.Empty;
		string mark = string.Empty;
		bool hasMark = false;
		// MySQL gets a trailing limit clause and other providers get a top clause after the
		// select, and both cap the page at pageSize rows.
		if (DatabaseHelper.Provider == DatabaseKind.MySql) {
			limitClause = StringDecoder.LookupString(-1692086445) + pageSize;
		}
		else {
			topClause = StringDecoder.LookupString(-1692061529) + pageSize;
		}

		string condition = StringDecoder.LookupString(-1692077339) + flag + kindFilter + locationFilter + StringDecoder.LookupString(-1692077327) + lastKey;
		// A search replaces the whole condition, so the flag, kind, location and lastKey filters
		// do not apply to it.
		if (searchKey > 0) {
			condition = StringDecoder.LookupString(-1692042354) + searchKey;
		}
		objCmd.CommandText = StringDecoder.LookupString(-1692087291) + topClause + StringDecoder.LookupString(-1692077421) + condition + StringDecoder.LookupString(-1692078001) + limitClause;
		IDataReader objDr = objCmd.ExecuteReader();
		slot = 0;
		while (objDr.Read()) {
			// A new block of 20 rows is inserted at the top only when the current block is used
			// up, which saves inserting one row per record.
			slot--;
			if (slot < 0) {
				dataGrid.Rows.Insert(0, 20);
				slot = 19;
			}
			nrows++;
			kanbanQty = (int)AppHelpers.ParseNumber("" + objDr["kanbanqty"]);
			// Left at the last record read, so the next page continues after it.
			lastKey = kanbanQty;
			dataGrid.Rows[slot].Cells[0] = new DataGridViewButtonCell();
			dataGrid[0, slot].Value = "選択";
			dataGrid.Rows[slot].Cells[1] = new DataGridViewButtonCell();
			dataGrid[1, slot].Value = "修正";
			// The key is set after the button cells, which Mono inserts instead of replacing.
			dataGrid[2, slot].Value = kanbanQty;
			n = (int)AppHelpers.ParseNumber("" + objDr["prtqty"]);
			if (n > 0) {
				dataGrid[3, slot].Value = ("" + n).PadLeft(4, '0');
			}
			else {
				dataGrid[3, slot].Value = "" + objDr["labelQty"];
			}

			note = "" + objDr[StringDecoder.LookupString(-1692053546)];
			// Column 4 is shown at the end only when at least one row in this page had a non-blank
			// note.
			if (note.Trim() != string.Empty) {
				dataGrid[4, slot].Value = note;
				hasNote = true;
			}

			DateTime.TryParse("" + objDr["prt_dt"], out dt_now);
			dataGrid[12, slot].Value = dt_now;
			// A date is marked Tomato when it is earlier than 24 hours from now. For example, at
			// 10:00 a date of tomorrow at midnight is before tomorrow at 10:00, so it turns red.
			if (DateTime.TryParse("" + objDr["nohin_dt"], out dt_now) && dt_now.Year > 2000 && dt_now.Year < 2099) {
				dataGrid[13, slot].Value = dt_now;
				if (!ordered) {
					if (DateTime.Now.AddDays(1) > dt_now) {
						dataGrid[13, slot].Style.BackColor = Color.Tomato;
					}
				}
			}
			dataGrid[11, slot].Value = "" + objDr["inusr"];
			dataGrid[14, slot].Value = "" + objDr["indate"];
			dataGrid[15, slot].Value = "" + objDr["upusr"];
			dataGrid[16, slot].Value = "" + objDr["update"];
			dataGrid[17, slot].Value = AppHelpers.ParseNumber("" + objDr[StringDecoder.LookupString(-1692077865)]);

			mark = "" + objDr[StringDecoder.LookupString(-1692060123)];
			if (mark.Trim() != string.Empty) {
				dataGrid[18, slot].Value = mark;
				hasMark = true;
			}
			else {
				dataGrid[18, slot].Value = string.Empty;
			}

			// 発注済 in column 19 is what makes RowPostPaint draw the icon in column 20 and what lets
			// CellClick open the lookup panel from that column.
			if (ordered || AppHelpers.ParseNumber("" + objDr[StringDecoder.LookupString(-1692077848)]) > 0) {
				dataGrid[19, slot].Value = "発注済";
			}
		}
		DatabaseHelper.CloseConnection(objCn);

		// A full page (nrows equal to pageSize, for example 500) suggests more rows may follow, so
		// moreButton is shown.
		if (nrows < pageSize) {
			moreButton.Visible = false;
		}
		else {
			moreButton.Visible = true;
		}

		// Removes the empty rows left at the top of the last 20-row block.
		while (slot > 0) {
			slot--;
			dataGrid.Rows.RemoveAt(0);
		}

		// The bottom row holds the first record read.
		if (dataGrid.RowCount > 0) {
			dataGrid.CurrentCell = dataGrid[3, dataGrid.RowCount - 1];
		}

		if (ListKind == 8) {
			dataGrid.Columns[4].Visible = false;
			dataGrid.Columns[18].Visible = false;
		}
		else {
			dataGrid.Columns[4].Visible = hasNote;
			dataGrid.Columns[18].Visible = hasMark;
		}

		AppHelpers.LockTabs(false);
		countTextBox.Text = "" + dataGrid.RowCount;
		AppHelpers.HideBusy(this, 0);
	}

	/// <summary>
	/// Only enables the timer, so the first load runs after this handler returns. locationButton is
	/// shown only in multi-company mode, and locationPicker is placed over it and hidden.
	/// </summary>
	private void Frm_kanban_Load(object sender, EventArgs e)
	{
		BackColor = AppHelpers.PanelBackColor;
		dataGrid.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
		startTimer.Enabled = true;

		DataGridViewExtensions.SetBufferedDrawing(dataGrid, true);
		locationButton.Visible = false;
		if (AppHelpers.MultiCompany) {
			AppHelpers.SetStatusButton(locationButton, AppHelpers.CurrentLocationName);
			locationButton.Visible = true;
		}
		locationPicker.Location = locationButton.Location;
		locationPicker.SendToBack();
		locationPicker.Visible = false;

		AppHelpers.ApplyTheme(this);
	}

	/// <summary>
	/// Clicks on the header row (RowIndex -1) are ignored. A click on a cell whose value is 修正,
	/// which is column 1 of a header row, first collapses that row so the selection is a header
	/// row, then shows rowMenu 15 pixels off the mouse and limits its items by the user's
	/// permission levels.
	/// </summary>
	private void dataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
	{
		if (lookupPanel != null) {
			lookupPanel.Dispose();
		}
		int nrow = e.RowIndex;
		int ncol = e.ColumnIndex;
		if (nrow < 0) {
			return;
		}

		if ("" + dataGrid[e.ColumnIndex, nrow].Value == "修正") {
			if ("" + dataGrid[0, nrow].Value == "取消") {
				ToggleDetails(nrow);
			}
			dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGrid.Rows[nrow].Selected = true;
			rowMenu.Show(MousePosition.X + 15, MousePosition.Y + 15);
			if (AppHelpers.UserPermissions.dll < 2) {
				editMenuItem.Enabled = false;
			}
			if (AppHelpers.UserPermissions.OrdersAndSlipsLevel < 2) {
				inputMenuItem.Text = StringDecoder.LookupString(-1692013794);
				cancelMenuItem.Enabled = false;
				deleteMenuItem.Enabled = false;
				return;
			}
		}
		else {
			// Column 0 expands or collapses that row's details.
			if (e.ColumnIndex == 0) {
				ToggleDetails(nrow);
				return;
			}

			// The lookup panel opens only for rows marked 発注済. It is placed to the left of the
			// mouse by its own width plus 30 pixels and 15 pixels below it, and its selection is
			// handled by OnLookupSelected.
			if (ncol == 20) {
				if ("" + dataGrid[19, nrow].Value != "発注済") {
					return;
				}
				lookupPanel = new LookupPanel((int)AppHelpers.ParseNumber("" + dataGrid[2, nrow].Value), 0, string.Empty, PanelMode.OrderLines);
				Controls.Add(lookupPanel);
				lookupPanel.Visible = false;
				lookupPanel.Location = PointToClient(MousePosition);
				lookupPanel.Left -= lookupPanel.Width + 30;
				lookupPanel.Top += 15;
				lookupPanel.BringToFront();
				lookupPanel.AddSelectionHandler(new LookupPanel.SelectionCallback(OnLookupSelected));
			}
		}
	}

	/// <summary>
	/// Works on the grid's current row rather than on the code argument. It refuses when the main
	/// form already has an open item titled with this slip's number; otherwise it passes printCode,
	/// the key, the slip text and column 11 to ShowItem.
	/// </summary>
	private void OnLookupSelected(int code, int printCode, int option)
	{
		int nkanbanqty = (int)AppHelpers.ParseNumber("" + dataGrid[2, dataGrid.CurrentRow.Index].Value);
		string cs = "" + dataGrid[3, dataGrid.CurrentRow.Index].Value;
		string cmmsg = "伝票No：" + cs;

		int nprt = printCode;
		string csbi = "" + dataGrid[11, dataGrid.CurrentRow.Index].Value;
		if (AppHelpers.MainForm.FindOpenItem(cmmsg) > -1) {
			MessageBox.Show("印刷処理中のため" + cmmsg + "を編集できません");
			return;
		}
		AppHelpers.MainForm.ShowItem(nprt, nkanbanqty, cs, csbi, true);
	}

	/// <summary>
	/// Expands or collapses the header row at the given index, depending on whether its column 0
	/// reads 選択 or 取消, then sets the detail columns' visibility from expandedCount. If column 0
	/// holds neither value, only that last step runs.
	/// </summary>
	private void ToggleDetails(int row)
	{
		double amount;
		int kanbanQty;
		double qty, remain;
		int detailRow;
		double price;
		DateTime dueDate;
		IDbConnection objCn;
		IDbCommand objCmd;
		IDataReader objDr;
		int next;

		if ("" + dataGrid[0, row].Value == "選択") {
			amount = 0;
			kanbanQty = (int)AppHelpers.ParseNumber("" + dataGrid[2, row].Value);
			qty = 0;
			remain = 0;
			detailRow = 0;
			price = 0;
			dueDate = DateTime.Now;
			objCn = DatabaseHelper.Connect();
			objCmd = DatabaseHelper.CreateCommand(objCn);
			objCmd.CommandText = StringDecoder.LookupString(-1692077826) + kanbanQty + StringDecoder.LookupString(-1692033259);
			objDr = objCmd.ExecuteReader();
			// Detail lines are inserted directly under the header row, one row per reader row, in
			// reader order.
			detailRow = row;
			while (objDr.Read()) {
				detailRow++;
				dataGrid.Rows.Insert(detailRow, 1);
				// The numeric field picks which of two pairs of fields fills columns 5 and 6.
				if ((int)AppHelpers.ParseNumber("" + objDr[StringDecoder.LookupString(-1692017954)]) < 1) {
					dataGrid[5, detailRow].Value = "" + objDr[StringDecoder.LookupString(-1692053616)];
					dataGrid[5, detailRow].Style.BackColor = Color.Beige;
					dataGrid[6, detailRow].Value = "" + objDr[StringDecoder.LookupString(-1692053593)];
					dataGrid[6, detailRow].Style.BackColor = Color.Beige;
				}
				else {
					dataGrid[5, detailRow].Value = "" + objDr[StringDecoder.LookupString(-1692017179)];
					dataGrid[5, detailRow].Style.BackColor = Color.Beige;
					dataGrid[6, detailRow].Value = "" + objDr[StringDecoder.LookupString(-1692017265)];
					dataGrid[6, detailRow].Style.BackColor = Color.Beige;
				}
				qty = AppHelpers.ParseNumber("" + objDr[StringDecoder.LookupString(-1692052601)]);
				dataGrid[7, detailRow].Value = AppHelpers.FormatNumber(qty, StringDecoder.LookupString(-1692020206));
				dataGrid[7, detailRow].Style.BackColor = Color.Beige;
				dataGrid[8, detailRow].Value = "" + objDr[StringDecoder.LookupString(-1692018000)];
				price = AppHelpers.ParseNumber("" + objDr[StringDecoder.LookupString(-1692017846)]);
				dataGrid[9, detailRow].Value = AppHelpers.FormatNumber(price, StringDecoder.LookupString(-1692020206));
				// Remaining quantity is the quantity minus the other parsed field: for example, 10
				// minus 4 gives 6.
				remain = qty - AppHelpers.ParseNumber("" + objDr[StringDecoder.LookupString(-1692052581)]);
				dataGrid[10, detailRow].Value = AppHelpers.FormatNumber(remain, StringDecoder.LookupString(-1692020206));
				dataGrid[10, detailRow].Style.BackColor = Color.Beige;
				dataGrid[12, detailRow].Style.BackColor = Color.Beige;
				// This range is 2001 to 2048 inclusive, narrower than the range used for header
				// rows. Dates are coloured only for ListKind 2 rows that still have a remaining
				// quantity.
				if (DateTime.TryParse("" + objDr[StringDecoder.LookupString(-1692053403)], out dueDate) && dueDate.Year > 2000 && dueDate.Year < 2049) {
					dataGrid[13, detailRow].Value = dueDate.ToShortDateString();
					if (ListKind == 2 && remain != 0) {
						if (DateTime.Now.AddDays(1) > dueDate) {
							dataGrid[13, detailRow].Style.BackColor = Color.Tomato;
						}
						else {
							dataGrid[13, detailRow].Style.BackColor = Color.Beige;
						}
					}
				}
				// The amount is the quantity times the parsed field: for example, 3 × 250 gives
				// 750.
				amount = qty * AppHelpers.ParseNumber("" + objDr[StringDecoder.LookupString(-1692054511)]);
				dataGrid[17, detailRow].Value = AppHelpers.FormatNumber(amount, AppHelpers.NumberFormat);
				dataGrid[17, detailRow].Style.BackColor = Color.Beige;
			}
			objDr.Close();
			DatabaseHelper.CloseConnection(objCn);
			// If the query returned no lines, the row stays 選択 and expandedCount is unchanged, so
			// the next click queries again.
			if (detailRow > row) {
				expandedCount++;
				dataGrid[0, row].Value = "取消";
			}
		}
		else if ("" + dataGrid[0, row].Value == "取消") {
			// Detail rows have an empty key in column 2, so removal stops at the next header row
			// or at the end of the grid.
			next = row + 1;
			while (next < dataGrid.Rows.Count) {
				if ("" + dataGrid[2, next].Value != string.Empty) {
					break;
				}
				dataGrid.Rows.RemoveAt(next);
			}
			dataGrid[0, row].Value = "選択";
			expandedCount--;
		}

		// ApplyGridStyle is called with true when nothing is expanded and with false otherwise,
		// alongside hiding or showing detail columns 5 to 10.
		if (expandedCount == 0) {
			AppHelpers.ApplyGridStyle(dataGrid, true);
			dataGrid.Columns[0].HeaderText = "選択";
			dataGrid.Columns[5].Visible = false;
			dataGrid.Columns[6].Visible = false;
			dataGrid.Columns[7].Visible = false;
			dataGrid.Columns[10].Visible = false;
			dataGrid.Columns[9].Visible = false;
			dataGrid.Columns[8].Visible = false;
			return;
		}

		dataGrid.Columns[0].HeaderText = "取消";
		AppHelpers.ApplyGridStyle(dataGrid, false);
		dataGrid.Columns[5].Visible = true;
		dataGrid.Columns[6].Visible = true;
		dataGrid.Columns[7].Visible = true;
		dataGrid.Columns[10].Visible = true;
		dataGrid.Columns[9].Visible = true;
		dataGrid.Columns[8].Visible = true;
	}

	/// <summary>
	/// Refuses while the main form has an item open for this slip. Otherwise it opens a
	/// RecordEditor that fills this control, anchored on all sides so it resizes with it, and
	/// passes mode 7 for ListKind 8 and 3 for the other kinds.
	/// </summary>
	private void inputMenuItem_Click(object sender, EventArgs e)
	{
		string cs = "" + dataGrid[3, dataGrid.CurrentRow.Index].Value;
		int nkanbanqty = (int)AppHelpers.ParseNumber("" + dataGrid[2, dataGrid.CurrentRow.Index].Value);

		if (AppHelpers.MainForm.FindOpenItem("伝票No：" + cs) > -1) {
			MessageBox.Show("印刷処理中のため" + cs + "を編集できません");
			return;
		}

		int nu = 0;
		if (ListKind == 8) {
			nu = 7;
		}
		else {
			nu = 3;
		}
		RecordEditor objEditor = new RecordEditor(nkanbanqty, nu);

		Controls.Add(objEditor);
		objEditor.Top = 0;
		objEditor.Left = 0;
		objEditor.Size = Size;
		objEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

		objEditor.BringToFront();
	}

	/// <summary>
	/// After the open-item check and a Yes answer, this only deletes the record: RemoveRecord runs
	/// with cancelOrder false, so no status updates or history row are written.
	/// </summary>
	private void deleteMenuItem_Click(object sender, EventArgs e)
	{
		int nrow = dataGrid.CurrentRow.Index;
		string csn = "" + dataGrid[3, nrow].Value;
		string cmmsg = "伝票No：" + csn;

		if (AppHelpers.MainForm.FindOpenItem(cmmsg) > -1) {
			MessageBox.Show("印刷処理中のため" + cmmsg + "を削除できません");
			return;
		}

		int nkanbanqty = (int)AppHelpers.ParseNumber("" + dataGrid[2, nrow].Value);
		if (MessageBox.Show(StringDecoder.LookupString(-1692077696), StringDecoder.LookupString(-1692076197) + csn + StringDecoder.LookupString(-1692076188), MessageBoxButtons.YesNo) != DialogResult.Yes) {
			return;
		}

		RemoveRecord(nkanbanqty, string.Empty, false);
	}

	/// <summary>
	/// Widths changed while a saved layout is being applied are not saved again. SaveColumnWidth is
	/// passed the header text along with the width.
	/// </summary>
	private void dataGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
	{
		if (!AppHelpers.IsLayoutLoading()) {
			AppHelpers.SaveColumnWidth(this, dataGrid, e.Column.HeaderText, e.Column.Width);
		}
	}

	/// <summary>
	/// Deletes the record, calls AfterOrderDelete on the same command, and removes the grid's
	/// current row. Callers must leave the current row on the record being removed, because the key
	/// is not used to find the row. When cancelOrder is true, the status updates and the history
	/// insert follow the delete.
	/// </summary>
	private void RemoveRecord(int korderno, string note, bool cancelOrder)
	{
		IDbConnection objCn = DatabaseHelper.Connect();
		IDbCommand objCmd = DatabaseHelper.CreateCommand(objCn);

		objCmd.CommandText = StringDecoder.LookupString(-1692076162) + korderno;
		// A failed delete is shown and the row stays in the grid.
		try {
			objCmd.ExecuteNonQuery();
		}
		catch (Exception ex) {
			DatabaseHelper.CloseConnection(objCn);
			MessageBox.Show(ex.Message);
			return;
		}

		AppHelpers.AfterOrderDelete(objCmd, korderno);

		dataGrid.Rows.RemoveAt(dataGrid.CurrentRow.Index);

		if (!cancelOrder) {
			DatabaseHelper.CloseConnection(objCn);
			return;
		}

		// The two status updates and the history insert form one transaction. If any of them
		// fails, all of them are rolled back and the error is shown.
		objCmd.Transaction = objCn.BeginTransaction();

		try {
			objCmd.CommandText = "update iwo.iwoprt set checkstatus = 9 where korderno = " + korderno;
			objCmd.ExecuteNonQuery();
			objCmd.CommandText = "update iwo.iwoprtmeisai set status = 99 where korderno = " + korderno;
			objCmd.ExecuteNonQuery();

			// The history row records the Windows user and machine joined by an underscore. This
			// text and the note go through EscapeSql before being put into the SQL.
			string Myff = Environment.UserName + "_" + Environment.MachineName + StringDecoder.LookupString(-1692019251);
			string c_status = "取消処理　に変更";
			// The status text written to the history row depends on ListKind.
			if (ListKind == 8) {
				c_status = "ikeiflg";
			}
			objCmd.CommandText = StringDecoder.LookupString(-1692076116) + AppHelpers.SqlNow() + StringDecoder.LookupString(-1692024010) + c_status + StringDecoder.LookupString(-1692024228) + AppHelpers.EscapeSql(note) + StringDecoder.LookupString(-1692021324) + korderno + StringDecoder.LookupString(-1692077005) + AppHelpers.EscapeSql(Myff) + StringDecoder.LookupString(-1692024234);
			objCmd.ExecuteNonQuery();

			objCmd.Transaction.Commit();
		}
		catch (Exception ex) {
			objCmd.Transaction.Rollback();
			MessageBox.Show(ex.Message);
		}

		DatabaseHelper.CloseConnection(objCn);
	}

	/// <summary>
	/// Confirms using the flag name for this ListKind, then removes the record with cancelOrder
	/// true and passes the slip text from column 3 as the history note.
	/// </summary>
	private void cancelMenuItem_Click(object sender, EventArgs e)
	{
		int nrow = dataGrid.CurrentRow.Index;
		string cs = "" + dataGrid[3, nrow].Value;
		string cmmsg = "伝票No：" + cs;

		if (AppHelpers.MainForm.FindOpenItem(cmmsg) > -1) {
			MessageBox.Show("印刷処理中のため" + cmmsg + "を削除できません");
			return;
		}

		string cm = "tobaisenewflg";
		if (ListKind == 8) {
			cm = "ikeiflg";
		}
		if (MessageBox.Show("伝票の出力設備を「" + cm + "」から解除しますか", string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes) {
			return;
		}

		int nkanbanqty = (int)AppHelpers.ParseNumber("" + dataGrid[2, dataGrid.CurrentRow.Index].Value);
		RemoveRecord(nkanbanqty, cs, true);
	}

	/// <summary>
	/// Opens an EditPanel over the whole control for the current row, titled with column 11, and
	/// sets the caption to the slip number. It is blocked while the main form has that slip open.
	/// </summary>
	private void editMenuItem_Click(object sender, EventArgs e)
	{
		int nkanbanqty = (int)AppHelpers.ParseNumber("" + dataGrid[2, dataGrid.CurrentRow.Index].Value);
		string cmmsg = "伝票No：" + dataGrid[3, dataGrid.CurrentRow.Index].Value;

		if (AppHelpers.MainForm.FindOpenItem(cmmsg) > -1) {
			MessageBox.Show("印刷処理中のため" + cmmsg + "を編集できません");
			return;
		}

		EditPanel objPrtKei = new EditPanel(nkanbanqty, 0, false);
		objPrtKei.TitleNote = "" + dataGrid[11, dataGrid.CurrentRow.Index].Value;
		Controls.Add(objPrtKei);
		objPrtKei.Top = 0;
		objPrtKei.Left = 0;
		objPrtKei.Size = Size;
		objPrtKei.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

		objPrtKei.BringToFront();

		AppHelpers.SetCaption(this, cmmsg);
	}

	/// <summary>
	/// Keeps lastKey, so this loads the next page above the current rows. Callers that want a fresh
	/// list reset lastKey first, as locationPicker_ItemChanged does.
	/// </summary>
	private void pb_refresh_Click(object sender, EventArgs e)
	{
		AppHelpers.SetWaitCursor(true);
		LoadPage();
		AppHelpers.SetWaitCursor(false);
	}

	/// <summary>
	/// Fills the picker on first use and shows the chosen location's text on the button. Free text
	/// is then allowed whenever the picker has items.
	/// </summary>
	private void pb_kanban_process_Click(object sender, EventArgs e)
	{
		if (locationPicker.itemCount() < 1) {
			AppHelpers.FillLocationPicker(locationPicker);
			AppHelpers.SetStatusButton(locationButton, locationPicker.Text);
			locationButton.Visible = true;
		}

		if (locationPicker.itemCount() > 0) {
			locationPicker.AllowFreeText = true;
		}
	}

	/// <summary>
	/// Clears the search and reloads from the first page with the normal filters.
	/// </summary>
	private void pb_kanban_filter_Click(object sender, System.EventArgs e)
	{
		searchTextBox.Text = "";
		searchKey = -1;
		startTimer_Tick(null, null);
	}

	private void locationPicker_Leave(object sender, System.EventArgs e)
	{
		locationPicker.Visible = false;
	}

	/// <summary>
	/// Needs at least one row. Column 1, the button column, is hidden while printing, and its
	/// earlier visibility is restored afterwards.
	/// </summary>
	private void pb_kanban_printLabel_Click(object sender, System.EventArgs e)
	{
		if (dataGrid.RowCount < 1) {
			MessageBox.Show("印刷対象は１件以上の看板伝票情報を表示している事が必要です");
			return;
		}

		AppHelpers.ShowBusyIndicator(this, 1, printButton.Location);

		bool columnVisible = dataGrid.Columns[1].Visible;
		dataGrid.Columns[1].Visible = false;

		AppHelpers.PrintGrid(dataGrid, string.Empty, string.Empty);

		dataGrid.Columns[1].Visible = columnVisible;
		AppHelpers.ShowBusyIndicator(this, 1, printButton.Location);
	}

	/// <summary>
	/// Works only on the column-0 header and only while it reads 選択 or 取消. It then applies that
	/// same action to every header row whose column 0 shows it.
	/// </summary>
	private void dataGrid_ColumnHeaderMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
	{
		if (e.ColumnIndex != 0)
			return;

		string rx = dataGrid.Columns[0].HeaderText;
		if (rx != "取消" && rx != "選択") {
			return;
		}

		int n;

		int nrows = dataGrid.Rows.Count;

		// The question is asked only before an expand of more than 50 rows. Declining leaves the
		// grid as it is, but largeListWarned stays set.
		if (dataGrid.Columns[0].HeaderText == "選択" && nrows > 50 && !largeListWarned) {
			largeListWarned = true;
			if (MessageBox.Show("現在表示してる内容が多くなるため、現在選択してるデーターを削除しますか？", string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
		}

		// Rows are walked from the bottom, so rows inserted or removed below row n do not shift
		// the rows above that are still to be visited.
		n = nrows - 1;
		while (n > -1) {
			if ("" + dataGrid[0, n].Value == rx) {
				ToggleDetails(n);
			}
			n -= 1;
		}
		dataGrid.Visible = true;

		if (rx == "選択") {
			dataGrid.Columns[0].HeaderText = "取消";
		}
		else {
			dataGrid.Columns[0].HeaderText = "選択";
		}
	}

	/// <summary>
	/// Switches to the chosen location and reloads from the first page, because lastKey is reset
	/// before the refresh.
	/// </summary>
	private void locationPicker_ItemChanged(int index)
	{
		AppHelpers.SetStatusButton(locationButton, locationPicker.Text);
		locationCode = locationPicker.dwnListGetId();
		locationPicker.Visible = false;
		lastKey = int.MaxValue;
		pb_refresh_Click(null, null);
	}

	/// <summary>
	/// Sets the current cell first, because inputMenuItem_Click reads CurrentRow. Only header rows
	/// have 修正 in column 1, so double-clicks on detail rows and on column 0 open nothing.
	/// </summary>
	private void dataGrid_CellDoubleClick(Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
	{
		int nrow = e.RowIndex;
		int ncol = e.ColumnIndex;
		if (nrow < 0) {
			return;
		}

		dataGrid.CurrentCell = dataGrid[ncol, nrow];
		if (ncol != 0 && "" + dataGrid[1, nrow].Value == "修正") {
			inputMenuItem_Click(null, null);
		}
	}

	/// <summary>
	/// A right-click makes the clicked cell current and is passed on as a click on column 1 of that
	/// row. On a header row this opens rowMenu; on a detail row column 1 is empty, so nothing
	/// happens.
	/// </summary>
	private void dataGrid_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
	{
		if (e.RowIndex < 0) {
			return;
		}
		if (e.Button != MouseButtons.Right) {
			return;
		}

		dataGrid.CurrentCell = dataGrid[e.ColumnIndex, e.RowIndex];

		DataGridViewCellEventArgs e2 = new DataGridViewCellEventArgs(1, e.RowIndex);
		dataGrid_CellClick(sender, e2);
	}

	/// <summary>
	/// Draws the order icon over column 20 for rows marked 発注済, offset 5 pixels right and 3 down.
	/// GetCellDisplayRectangle returns an empty rectangle for a cell that is not displayed, and the
	/// Y test skips that case.
	/// </summary>
	private void dataGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
	{
		RectangleF rect;

		int i = e.RowIndex;
		if (i < 0) {
			return;
		}

		if ("" + dataGrid[19, i].Value == "発注済") {
			rect = dataGrid.GetCellDisplayRectangle(20, i, true);
			if (rect.Y > 0) {
				rect.Y += 3;
				rect.X += 5;
				e.Graphics.DrawImage(ImageResources.GetRegistrationC(), rect.Location);
			}
		}
	}

	/// <summary>
	/// The message names the flag column for this ListKind and appears in errorPanel.
	/// </summary>
	private void Label_kanban_errorParts_Click(object sender, EventArgs e)
	{
		string mstend = "出力設備";
		if (ListKind == 8) {
			mstend = "ikeiflg";
		}
		errorMessageLabel.Text = "※\n" + mstend + "のフラグが未設定の\nデータがあります。\n" + mstend + "のフラグを設定した後\nにデータ作成を行ってくだ\nさい。\n見つからなかった場合は以下\nURLより専用シートを記入し\n送信して下さい。\n見つかった時は以下URLへ\n連絡して下さい。\n";
		errorPanel.Visible = true;
	}

	private void Label_kanban_closeErrParts_Click(object sender, EventArgs e)
	{
		errorPanel.Visible = false;
	}

	/// <summary>
	/// Searches for the typed text, adding a numeric filter only when the text parses to a positive
	/// number and ListKind is not 8. On a hit, the first column of the result becomes searchKey and
	/// the list reloads from the first page showing that record. On a miss, a second query builds
	/// the message: a plain one by default, or a fuller one when the returned field matches a
	/// specific value.
	/// </summary>
	private void Label_kanban_close_Click(object sender, EventArgs e)
	{
		string value = searchTextBox.Text;
		int number = (int)AppHelpers.ParseNumber(value);
		string numberFilter = string.Empty;
		if (number > 0) {
			numberFilter = StringDecoder.LookupString(-1692076766) + number;
		}
		int flag = 0;
		if (ListKind == 8) {
			flag = 1;
			numberFilter = string.Empty;
		}

		IDbConnection objCn = DatabaseHelper.Connect();
		IDbCommand objCmd = DatabaseHelper.CreateCommand(objCn);
		IDataReader objDr;
		string table, message;
		objCmd.CommandText = StringDecoder.LookupString(-1692076595) + flag + StringDecoder.LookupString(-1692076546) + AppHelpers.EscapeSql(value) + StringDecoder.LookupString(-1692021648) + numberFilter;
		objDr = objCmd.ExecuteReader();
		if (objDr.Read()) {
			searchKey = (int)AppHelpers.ParseNumber("" + objDr[0]);
			DatabaseHelper.CloseConnection(objCn);
			startTimer_Tick(null, null);
			return;
		}
		objDr.Close();

		table = "tobaisenewflg";
		if (flag == 1) {
			table = "ikeiflg";
		}
		message = table + StringDecoder.LookupString(-1692076661) + value + StringDecoder.LookupString(-1692076670);
		if (number > 0) {
			numberFilter = StringDecoder.LookupString(-1692076613) + number + StringDecoder.LookupString(-1692021648);
		}
		if (flag == 0) {
			objCmd.CommandText = StringDecoder.LookupString(-1692079548) + AppHelpers.EscapeSql(value) + StringDecoder.LookupString(-1692021648) + numberFilter + StringDecoder.LookupString(-1692023870);
		}
		else {
			objCmd.CommandText = StringDecoder.LookupString(-1692079423) + AppHelpers.EscapeSql(value) + StringDecoder.LookupString(-1692021648);
		}
		objDr = objCmd.ExecuteReader();
		if (objDr.Read() && "" + objDr[StringDecoder.LookupString(-1692060169)] == StringDecoder.LookupString(-1692079290)) {
			message = StringDecoder.LookupString(-1692088693) + table + StringDecoder.LookupString(-1692076661) + value + StringDecoder.LookupString(-1692079276) + objDr[StringDecoder.LookupString(-1692060325)] + StringDecoder.LookupString(-1692079334) + objDr[StringDecoder.LookupString(-1692060342)];
		}
		DatabaseHelper.CloseConnection(objCn);
		AppHelpers.ShowMessageBox(this, message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}

	/// <summary>
	/// Enter runs the search, and Handled keeps the carriage return out of the text box.
	/// </summary>
	private void tb_kanban_filterValue_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r') {
			e.Handled = true;
			Label_kanban_close_Click(null, null);
		}
	}
}
