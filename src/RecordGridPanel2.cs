/*
 * Shows a multi-level item structure in two grids and lets a user who holds a database lock edit
 * the lines of one item at a time. a_InitList expands the structure from the root item myId into
 * dgvList, one level per pass. jobList_CellClick then loads the lines of the clicked row into
 * dgvDetail through a_setTreeData. Loading is deferred: the Load handler starts timerControl,
 * whose tick builds the list and selects row 0, and that tick is reused after each save to reload.
 * Edits need the lock toggled by buttonLockUnLock_Click through TryLock and ReleaseLock, are
 * tracked by isEdit, and are written by mySaveButtonClick in one transaction or copied to a new
 * item by buttonSaveAsOk_Click, while disposal releases a lock that is still held.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


public sealed class RecordGridPanel2 : UserControl {
	/// <summary>
	/// False until the first a_setTreeData finishes. While it is false the default column widths
	/// are applied; after that LoadColumnWidths has restored the saved widths, and later reloads
	/// leave them alone.
	/// </summary>
	private bool dgvDetailAlreadySet;
	/// <summary>
	/// hasVol and hasWeight are set when a loaded line with a positive first value from
	/// SplitCostVolWei also has a positive second or third value. Nothing in this class clears
	/// them, so once set they keep checking seeVol or seeWeight on every later load.
	/// </summary>
	private bool hasVol;
	private bool hasWeight;
	/// <summary>
	/// Passed on to the order panel, the search range, OpenItem and the save-as statement.
	/// </summary>
	private int userLevel;
	/// <summary>
	/// Set when any loaded line has text in column 7. Like hasVol it is never cleared, and it
	/// decides whether column 7 of dgvDetail is shown.
	/// </summary>
	private bool hasLineNotes;
	/// <summary>
	/// Row of dgvList whose lines are shown in dgvDetail. jobList_CellClick compares the clicked
	/// row with it and puts the selection back on it when the user keeps pending edits.
	/// </summary>
	private int indexLastCellSelected;
	/// <summary>
	/// Backing field of isEdit, read directly by HasPendingChanges.
	/// </summary>
	private bool toogleEditStatus;
	/// <summary>
	/// Keeps editingControl_KeyPress from being attached more than once. The grid hands out its
	/// editing control again on later edits, so each extra subscription would run the handler again
	/// for the same key.
	/// </summary>
	private bool keyPressHooked;
	/// <summary>
	/// Set after the user confirms the first save, so the confirmation appears only once for the
	/// life of this control.
	/// </summary>
	private bool editedDetail;
	/// <summary>
	/// Item whose lines are in dgvDetail. The lock and the save statements use this id, while myId
	/// stays the root of the structure.
	/// </summary>
	private int myJobId;
	/// <summary>
	/// Root item of the structure. It is given to the constructor and replaced by the new id after
	/// a save-as.
	/// </summary>
	private int myId;
	private Button closeButton;
	private SearchPanel searchPanel;
	private IContainer components;
	private DataGridView dgvList;
	private DataGridView dgvDetail;
	private Timer timerControl;
	private SplitContainer arrowDetail;
	private ContextMenuStrip rightMenu;
	private ToolStripSeparator separator3;
	private ToolStripMenuItem moveDownMenuItem;
	private Button buttonLockUnLock;
	private Button buttonNewOrder;
	private Button buttonAddItem;
	private Button buttonSaveChanges;
	private TextBox txtJobCode;
	private Panel panelSaveAs;
	private Label labelSaveAsTitle;
	private Panel panelSaveAsBody;
	private TextBox txtNewCode;
	private TextBox txtNewDescription;
	private Button buttonSaveAsOk;
	private Label labelSaveAsInfo;
	private Button buttonSaveAsCancel;
	private Label labelNewCode;
	private Label labelNewDescription;
	private Button buttonSaveAsClose;
	private Label labelNewReference;
	private TextBox txtNewReference;
	private Button buttonClose;
	private ToolStripSeparator separator2;
	private Label labelNewQuantity;
	private TextBox txtNewQuantity;
	private TextBox txtJobStatus;
	private TextBox txtpubJobDesc;
	private Label labelTitle;
	private Button buttonMenu;
	private ContextMenuStrip mainMenu;
	private ToolStripMenuItem saveMenuItem;
	private ToolStripMenuItem saveAsMenuItem;
	private ToolTip toolTips;
	private PictureBox arrowList;
	private ToolStripMenuItem openDetailItemMenuItem;
	private ToolStripMenuItem openDetailItemNewMenuItem;
	private ToolStripSeparator separator1;
	private ToolStripMenuItem removeDetailItemMenuItem;
	private ToolStripMenuItem replaceDetailItemMenuItem;
	private ToolStripMenuItem moveUpMenuItem;
	private ToolStripMenuItem openListItemMenuItem;
	private ToolStripMenuItem openListItemNewMenuItem;
	private ContextMenuStrip listMenu;
	private ToolStripSeparator separator4;
	private ToolStripMenuItem columnsMenuItem;
	private ToolStripMenuItem columnsHelpMenuItem;
	private ToolStripMenuItem seeVol;
	private ToolStripMenuItem seeWeight;
	private Panel panelUsage;
	private Label labelUsageClose;
	private DataGridView dgvUsage;
	private ToolStripMenuItem whereUsedMenuItem;
	private Label labelUsageTitle;
	/// <summary>
	/// Created here and switched off in a_formLoad; nothing else in this class uses it.
	/// </summary>
	private ToolTip txtTip = new ToolTip();
	/// <summary>
	/// myTraceable, myItemType and myItemUm are read from the root row in a_InitList and reused by
	/// buttonSaveAsOk_Click when the copy is inserted.
	/// </summary>
	private string myTraceable = string.Empty;
	private string myItemType = string.Empty;
	private string myItemUm = string.Empty;
	/// <summary>
	/// -1 means AddLineFromRow appends a new line. Any other value is the dgvDetail row it
	/// overwrites, as set by replaceDetailItem_Click.
	/// </summary>
	private int replaceRowIndex = -1;
	/// <summary>
	/// True until TryLock succeeds. Every edit path checks it, and UserControlOnClose releases the
	/// lock only when it is false.
	/// </summary>
	private bool isReadOnly = true;
	/// <summary>
	/// Code of the selected list row, including its level prefix.
	/// </summary>
	private string jobCode = string.Empty;
	/// <summary>
	/// Caption captured at load and restored when the control is closed or removed.
	/// </summary>
	private string myOldTag = string.Empty;

	/// <summary>
	/// Stores the root id and borrows the shared main button for ActivateAndPressDefault. It also
	/// hooks Disposed so that a held lock is released however the control goes away.
	/// </summary>
	public RecordGridPanel2(int itemId, int userLevel) {
		this.userLevel = userLevel;
		InitializeComponent();
		myId = itemId;
		closeButton = AppHelpers.MainButton;
		this.Disposed += new EventHandler(UserControlOnClose);
	}

	/// <summary>
	/// Pending-edit flag. Setting it also disables buttonNewOrder while edits are unsaved and
	/// enables it again when they are cleared.
	/// </summary>
	bool isEdit {
		get {
			return toogleEditStatus;
		}
		set {
			if (value)
				buttonNewOrder.Enabled = false;
			else
				buttonNewOrder.Enabled = true;
			toogleEditStatus = value;
		}
	}

	public int GetDocumentId() {
		return myId;
	}

	public void SetDocumentId(int id) {
		myId = id;
	}

	/// <summary>
	/// Moves this control to index 0 of its parent's controls, the top of the z-order, before
	/// clicking the shared main button.
	/// </summary>
	public void ActivateAndPressDefault() {
		this.Parent.Controls.SetChildIndex(this, 0);
		closeButton.PerformClick();
	}

	public bool HasPendingChanges() {
		return toogleEditStatus;
	}

	/// <summary>
	/// Runs once on disposal because the handler unsubscribes itself. When the lock is still held
	/// it is released, and any database error is ignored since the control is already being torn
	/// down.
	/// </summary>
	private void UserControlOnClose(object sender, EventArgs e) {

		this.Disposed -= new EventHandler(UserControlOnClose);

		if (!isReadOnly) {
			try {
				ReleaseLock(myJobId);
			} catch {
			}
		}
	}

	/// <summary>
	/// Does only cheap setup and enables timerControl, so the database loading in the first tick
	/// happens after Load has returned.
	/// </summary>
	private void a_formLoad(object sender, EventArgs e) {
		arrowList.Visible = false;
		txtTip.Active = false;
		this.BringToFront();
		DataGridViewExtensions.SetBufferedDrawing(dgvList, true);
		DataGridViewExtensions.SetBufferedDrawing(dgvDetail, true);
		timerControl.Enabled = true;
		// Saved before any later SetCaption so that buttonClose_Click can put the caption back.
		myOldTag = AppHelpers.GetCaption(this);
		this.BackColor = AppHelpers.PanelBackColor;
		dgvDetail.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
		dgvList.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
		AppHelpers.ApplyTheme(this);
	}

	/// <summary>
	/// Full reload of both grids. Disabling the timer first makes it a one-shot, and the method is
	/// also called directly after save and save-as.
	/// </summary>
	private void timerControl_Tick(object sender, EventArgs e) {
		timerControl.Enabled = false;
		dgvDetail.Height = dgvList.Height;
		a_InitList();
		// Called with null arguments, jobList_CellClick skips its prompt and treats row 0, the
		// root, as the clicked row.
		jobList_CellClick(null, null);
		// jobList_CellClick has already set myJobId from the id column of row 0; this overwrites
		// it with myId.
		myJobId = myId;
		isEdit = false;
		// An empty root shows the arrow hint and toggles the lock. From the read-only state this
		// tries to take the lock so lines can be added at once, and with a null sender no
		// access-denied hint is shown.
		if (dgvDetail.RowCount > 0)
			arrowList.Visible = false;
		else {
			arrowList.Visible = true;
			buttonLockUnLock_Click(null, null);
		}

	}

	/// <summary>
	/// Initializes bom structure listing
	/// </summary>
	private void a_InitList() {
		// Builds dgvList breadth-first. The root row is read first; each pass then queries the
		// children of every row still marked pending in column 0, inserts them right below their
		// parent and marks the parent done.
		int i = 0;
		int v = 0;
		string myStr = string.Empty;
		bool hasHaveE = false;
		int itemId = 0;
		bool tooMany = false;

		dgvList.Rows.Clear();
		// Column layout: 0 is the pending or done marker, 1 the item id, 2 the code with its level
		// prefix, 3 and 5 text fields, 4 unused, 6 one of two flag strings, 7 the level number, 8
		// a child field, and 9 a number shown with NumberFormat.
		dgvList.ColumnCount = 10;
		dgvList.Columns[0].Visible = false;
		dgvList.Columns[1].HeaderText = StringDecoder.LookupString(-1692017954);
		dgvList.Columns[1].Width = 30;
		dgvList.Columns[1].Visible = false;
		dgvList.Columns[4].Visible = false;
		dgvList.Columns[2].HeaderText = StringDecoder.LookupString(-1692017939);
		dgvList.Columns[2].Width = 150;
		dgvList.Columns[3].HeaderText = StringDecoder.LookupString(-1692017921);
		dgvList.Columns[3].Width = 60;
		dgvList.Columns[5].HeaderText = StringDecoder.LookupString(-1692018031);
		dgvList.Columns[5].Width = 250;
		dgvList.Columns[6].HeaderText = StringDecoder.LookupString(-1692017185);
		dgvList.Columns[6].Width = 50;
		dgvList.Columns[6].Visible = false;
		dgvList.Columns[7].HeaderText = StringDecoder.LookupString(-1692021049);
		dgvList.Columns[7].Width = 30;
		dgvList.Columns[7].Visible = false;
		dgvList.Columns[8].HeaderText = StringDecoder.LookupString(-1692069002);
		dgvList.Columns[8].Width = 30;
		dgvList.Columns[8].Visible = false;
		dgvList.Columns[9].HeaderText = StringDecoder.LookupString(-1692104390);
		dgvList.Columns[9].Width = 50;
		dgvList.Columns[9].DefaultCellStyle.Format = AppHelpers.NumberFormat;
		dgvList.Columns[9].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		dgvList.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

		IDbConnection dbcon = DatabaseHelper.Connect();
		IDbCommand dbcmd = DatabaseHelper.CreateCommand(dbcon);
		// The root query is built by appending myId to the statement text. A missing root leaves
		// the list empty, and the loop below then finds nothing to expand.
		dbcmd.CommandText = StringDecoder.LookupString(-1692104246) + myId;
		IDataReader reader = dbcmd.ExecuteReader();
		bool hasTraceable = false;
		string newTrace = string.Empty;

		if (reader.Read()) {
			dgvList.Rows.Add();
			dgvList[1, 0].Value = reader[StringDecoder.LookupString(-1692017954)] + string.Empty;
			dgvList[0, 0].Value = StringDecoder.LookupString(-1692067575);
			dgvList[2, 0].Value = reader[StringDecoder.LookupString(-1692017179)] + string.Empty;
			dgvList[3, 0].Value = reader[StringDecoder.LookupString(-1692017163)] + string.Empty;
			dgvList[5, 0].Value = reader[StringDecoder.LookupString(-1692017265)] + string.Empty;
			myItemType = reader[StringDecoder.LookupString(-1692018013)] + string.Empty;
			myItemUm = reader[StringDecoder.LookupString(-1692017259)] + string.Empty;
			// Any value other than the one flag string, including a blank one, stores the other
			// flag string in myTraceable.
			if ((reader[StringDecoder.LookupString(-1692017979)] + string.Empty).Trim() == StringDecoder.LookupString(-1692049433)) {
				myTraceable = StringDecoder.LookupString(-1692049433);
			} else {
				myTraceable = StringDecoder.LookupString(-1692021451);
			}
			dgvList[6, 0].Value = myTraceable;
			// Stored as the raw reader value rather than a string so that the column's number
			// format applies.
			dgvList[9, 0].Value = reader[StringDecoder.LookupString(-1692020194)];
			i++;
		}
		reader.Close();

		// Each pass handles one level: v is the level written to column 7, and myStr gains one
		// more prefix piece. Codes inserted on the second pass therefore carry two pieces.
		do {
			v++;
			// Stops after 19 passes with a message. This caps the depth and ends the loop if the
			// data keeps yielding children, for example when an item contains itself.
			if (v == 20) {
				MessageBox.Show(StringDecoder.LookupString(-1692104271));
				break;
			}
			myStr += StringDecoder.LookupString(-1692068964);
			hasHaveE = false;
			for (i = 0; i < dgvList.RowCount; i++) {
				// Only rows still carrying the pending marker are expanded. Marking the row done
				// first keeps it from being queried again.
				if (dgvList[0, i].Value + string.Empty == StringDecoder.LookupString(-1692067575)) {
					hasHaveE = true;
					dgvList[0, i].Value = StringDecoder.LookupString(-1692017393);
					itemId = (int)AppHelpers.ParseNumber(dgvList[1, i].Value + string.Empty);
					dbcmd.CommandText = StringDecoder.LookupString(-1692102939) + itemId + StringDecoder.LookupString(-1692102867);
					reader = dbcmd.ExecuteReader();

					// i is advanced before each insert, so children land directly below the parent
					// in reader order, and the for loop resumes after the last child; the new
					// pending rows wait for the next pass. Example: a parent at 0 with children X
					// and Y puts X at 1 and Y at 2, and the for loop next looks at row 3.
					while (reader.Read()) {
						i++;
						// The test is on the insert position, not on the number of children of one
						// parent, so it limits the whole list to about exclNumber rows. Hitting it
						// closes the connection, shows the limit and leaves both loops.
						if (i > AppHelpers.exclNumber) {
							tooMany = true;
							break;
						}
						dgvList.Rows.Insert(i, 1);
						dgvList[1, i].Value = reader[StringDecoder.LookupString(-1692069046)] + string.Empty;
						dgvList[0, i].Value = StringDecoder.LookupString(-1692067575);
						dgvList[2, i].Value = myStr + reader[StringDecoder.LookupString(-1692017179)];
						dgvList[3, i].Value = reader[StringDecoder.LookupString(-1692017163)] + string.Empty;
						dgvList[5, i].Value = reader[StringDecoder.LookupString(-1692017265)] + string.Empty;
						newTrace = (reader[StringDecoder.LookupString(-1692017979)] + string.Empty).Trim();
						if (newTrace == StringDecoder.LookupString(-1692049433)) {
							dgvList[6, i].Value = StringDecoder.LookupString(-1692049433);
							hasTraceable = true;
						} else {
							dgvList[6, i].Value = StringDecoder.LookupString(-1692021451);
						}
						// Level number of the pass that inserted the row; row 0 leaves this column
						// empty.
						dgvList[7, i].Value = v + string.Empty;
						dgvList[8, i].Value = reader[StringDecoder.LookupString(-1692069002)] + string.Empty;
						dgvList[9, i].Value = reader[StringDecoder.LookupString(-1692020194)];
					}
					reader.Close();
					if (tooMany) {
						dbcon.Close();
						AppHelpers.ShowMessageBox(this, StringDecoder.LookupString(-1692102715) + AppHelpers.exclNumber + StringDecoder.LookupString(-1692102668) + AppHelpers.exclNumber + StringDecoder.LookupString(-1692103444), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						break;
					}
				}
			}
			if (tooMany)
				break;
		} while (hasHaveE);
		DatabaseHelper.CloseConnection(dbcon);
		// Column 6 is revealed only when a child row, not the root, carries the flag string.
		if (hasTraceable) {
			dgvList.Columns[6].Visible = true;
		}
		AppHelpers.ApplyGridStyle(dgvList, false);
	}

	/// <summary>
	/// Shows the lines of a dgvList row. A null e is the programmatic case and means row 0, while a
	/// click on the header row, index -1, is ignored.
	/// </summary>
	private void jobList_CellClick(object sender, DataGridViewCellEventArgs e) {
		int l = 0;
		Color tC = arrowDetail.Panel2.BackColor;
		if (e != null) {
			l = e.RowIndex;
			if (l < 0)
				return;
			// Switching to another row with unsaved edits asks first, hiding the detail grid and
			// whitening the panel while the question is open. Declining puts the selection back on
			// the old row; accepting goes on, and the reload below drops the edits.
			if (l != indexLastCellSelected && isEdit) {
				dgvDetail.Visible = false;
				arrowDetail.Panel2.BackColor = Color.White;
				if (MessageBox.Show(StringDecoder.LookupString(-1692103519),
				string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes) {
					dgvDetail.Visible = true;
					arrowDetail.Panel2.BackColor = tC;
					dgvList.CurrentCell = dgvList[2, indexLastCellSelected];
					return;
				} else {
					dgvDetail.Visible = true;
					arrowDetail.Panel2.BackColor = tC;
				}
			}
		}

		indexLastCellSelected = l;

		// Save As is offered only for row 0, the root.
		if (l == 0)
			saveAsMenuItem.Enabled = true;
		else {
			saveAsMenuItem.Enabled = false;
		}

		// When the lock is held and the row belongs to a different item, the first toggle releases
		// the lock on the old myJobId. After myJobId changes, the second toggle at the end takes
		// the lock on the new item.
		int oldJobID = myJobId;
		int tJidCastInt = (int)AppHelpers.ParseNumber(dgvList[1, l].Value + string.Empty);
		bool configChanged = false;

		if (!isReadOnly && oldJobID != tJidCastInt) {
			configChanged = true;
			buttonLockUnLock_Click(null, null);
		}

		myJobId = tJidCastInt;

		jobCode = dgvList[2, l].Value + string.Empty;

		txtJobCode.Text = jobCode;
		txtJobStatus.Text = dgvList[3, l].Value + string.Empty;
		txtpubJobDesc.Text = dgvList[5, l].Value + string.Empty;

		// a_setTreeData reads myJobId, so myJobId must be set first. isEdit is cleared afterwards
		// because loading renumbers the rows, which sets it.
		a_setTreeData();
		isEdit = false;

		if (configChanged) {
			buttonLockUnLock_Click(null, null);
		}
	}

	/// <summary>
	/// Build list of bom
	/// </summary>
	private void a_setTreeData() {
		// Rebuilds dgvDetail from the database for myJobId. Column layout: 0 line id, 1 component
		// item id, 2 position, 3 flag or type, 4 row-menu button, 5 code, 6 and 8 text fields, 7
		// line text, 9 and 14 item fields, 11 quantity, 12 and 13 extra values, 15 free text, 16
		// unused, 17 cost.
		AppHelpers.SetWaitCursor(true);
		int i = 0;
		string myType = string.Empty;
		double tempDecimal = 1;
		double costDecimal = 0;
		double frValue = 1;
		int itemId = 0;
		string itemListCostExtended = string.Empty;

		dgvDetail.Rows.Clear();
		dgvDetail.ColumnCount = 18;
		AppHelpers.ApplyGridStyle(dgvDetail, false);
		dgvDetail.Columns[0].HeaderText = StringDecoder.LookupString(-1692020175);
		// Default widths are set only on the first build; later builds keep the widths that
		// LoadColumnWidths or the user set.
		if (!dgvDetailAlreadySet)
			dgvDetail.Columns[0].Width = 50;
		dgvDetail.Columns[0].Visible = false;
		dgvDetail.Columns[0].ReadOnly = true;
		dgvDetail.Columns[1].HeaderText = StringDecoder.LookupString(-1692017954);
		dgvDetail.Columns[1].Visible = false;
		dgvDetail.Columns[1].ReadOnly = true;
		dgvDetail.Columns[2].HeaderText = StringDecoder.LookupString(-1692039889);
		dgvDetail.Columns[2].Width = 50;
		dgvDetail.Columns[3].HeaderText = StringDecoder.LookupString(-1692017185);
		dgvDetail.Columns[3].ReadOnly = true;
		if (!dgvDetailAlreadySet)
			dgvDetail.Columns[3].Width = 50;
		dgvDetail.Columns[4].HeaderText = string.Empty;
		dgvDetail.Columns[4].Width = 25;
		dgvDetail.Columns[5].HeaderText = StringDecoder.LookupString(-1692017939);
		dgvDetail.Columns[5].ReadOnly = true;
		dgvDetail.Columns[6].HeaderText = StringDecoder.LookupString(-1692017163);
		dgvDetail.Columns[6].ReadOnly = true;
		dgvDetail.Columns[7].HeaderText = string.Empty;
		dgvDetail.Columns[7].ReadOnly = true;
		dgvDetail.Columns[7].Visible = false;
		dgvDetail.Columns[8].HeaderText = StringDecoder.LookupString(-1692018031);
		dgvDetail.Columns[8].ReadOnly = true;
		if (!dgvDetailAlreadySet)
			dgvDetail.Columns[8].Width = 200;
		dgvDetail.Columns[9].HeaderText = StringDecoder.LookupString(-1692018013);
		dgvDetail.Columns[9].ReadOnly = true;
		dgvDetail.Columns[9].Width = 50;
		dgvDetail.Columns[14].HeaderText = StringDecoder.LookupString(-1692018000);
		dgvDetail.Columns[14].ReadOnly = true;
		if (!dgvDetailAlreadySet)
			dgvDetail.Columns[14].Width = 50;
		dgvDetail.Columns[10].HeaderText = StringDecoder.LookupString(-1692021049);
		dgvDetail.Columns[10].ReadOnly = true;
		dgvDetail.Columns[10].Width = 30;
		dgvDetail.Columns[10].Visible = false;
		dgvDetail.Columns[11].HeaderText = StringDecoder.LookupString(-1692069002);
		dgvDetail.Columns[11].Width = 50;
		dgvDetail.Columns[11].ReadOnly = true;
		dgvDetail.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		dgvDetail.Columns[12].HeaderText = StringDecoder.LookupString(-1692066911);
		dgvDetail.Columns[12].Width = 50;
		dgvDetail.Columns[12].ReadOnly = true;
		dgvDetail.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		// Columns 12 and 13 follow the menu check states, so their visibility survives reloads.
		dgvDetail.Columns[12].Visible = seeVol.Checked;
		dgvDetail.Columns[13].HeaderText = StringDecoder.LookupString(-1692066892);
		dgvDetail.Columns[13].Width = 50;
		dgvDetail.Columns[13].ReadOnly = true;
		dgvDetail.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		dgvDetail.Columns[13].Visible = seeWeight.Checked;
		dgvDetail.Columns[15].HeaderText = StringDecoder.LookupString(-1692103230);
		if (!dgvDetailAlreadySet)
			dgvDetail.Columns[15].Width = 50;
		dgvDetail.Columns[15].ReadOnly = true;
		dgvDetail.Columns[16].Visible = false;
		dgvDetail.Columns[17].HeaderText = StringDecoder.LookupString(-1692017809);
		dgvDetail.Columns[17].Width = 50;
		dgvDetail.Columns[17].DefaultCellStyle.Format = AppHelpers.NumberFormat;
		dgvDetail.Columns[17].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		dgvDetail.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

		// The query has a provider-specific fragment: one text for Access and another for every
		// other provider.
		string itemListLocations = StringDecoder.LookupString(-1692103216);
		if (DatabaseHelper.Provider != DatabaseKind.Access)
			itemListLocations = StringDecoder.LookupString(-1692106173);
		IDbConnection dbcon = DatabaseHelper.Connect();
		IDbCommand dbcmd = DatabaseHelper.CreateCommand(dbcon);
		dbcmd.CommandText = StringDecoder.LookupString(-1692106101) + itemListLocations + StringDecoder.LookupString(-1692105834) + myJobId + StringDecoder.LookupString(-1692105807);
		IDataReader reader = dbcmd.ExecuteReader();
		Tuple<double, double, double> costVolWei;
		while (reader.Read()) {
			dgvDetail.Rows.Add();
			dgvDetail[0, i].Value = reader[StringDecoder.LookupString(-1692020175)] + string.Empty;
			dgvDetail[1, i].Value = reader[StringDecoder.LookupString(-1692069046)] + string.Empty;
			// Column 4 gets a button cell in each row, and clicking it is what jobDetail_CellClick
			// reacts to.
			dgvDetail.Rows[i].Cells[4] = new DataGridViewButtonCell();
			myType = (reader[StringDecoder.LookupString(-1692017979)] + string.Empty).Trim();
			// Lines whose compared field equals the given string show a flag string in column 3
			// and take their cost straight from the reader. Other lines show their type, or a
			// fallback string when the type is blank, and compute a unit cost.
			if ((reader[StringDecoder.LookupString(-1692017206)] + string.Empty).Trim() == StringDecoder.LookupString(-1692017371)) {
				if (myType == StringDecoder.LookupString(-1692049433)) {
					dgvDetail[3, i].Value = StringDecoder.LookupString(-1692049433);
				} else {
					dgvDetail[3, i].Value = StringDecoder.LookupString(-1692021451);
				}
				dgvDetail[17, i].Value = reader[StringDecoder.LookupString(-1692020194)];
			} else {
				if (myType != string.Empty) {
					dgvDetail[3, i].Value = myType;
				} else {
					dgvDetail[3, i].Value = StringDecoder.LookupString(-1692017200);
				}
				// Unit cost is the cost field divided by a divisor field, which is clamped to 1
				// when it is zero or negative. It is then divided again by the item's conversion
				// factor when one exists, is positive and is not 1. Example: cost 120, divisor 12
				// and factor 4 give 10 and then 2.5, while a divisor of 0 gives 120.
				itemId = (int)AppHelpers.ParseNumber(reader[StringDecoder.LookupString(-1692069079)] + string.Empty);
				tempDecimal = AppHelpers.ParseNumber(reader[StringDecoder.LookupString(-1692017846)] + string.Empty);
				if (tempDecimal <= 0)
					tempDecimal = 1;
				costDecimal = AppHelpers.ParseNumber(reader[StringDecoder.LookupString(-1692020104)] + string.Empty) / tempDecimal;
				if (AppHelpers.myConvFactors.ContainsKey(itemId)) {
					frValue = AppHelpers.myConvFactors[itemId];
					if (frValue > 0 && frValue != 1)
						costDecimal /= frValue;
				}
				dgvDetail[17, i].Value = costDecimal;
			}
			// The done marker doubles as the button text that jobDetail_CellClick looks for.
			dgvDetail[4, i].Value = StringDecoder.LookupString(-1692017393);
			dgvDetail[5, i].Value = reader[StringDecoder.LookupString(-1692017179)] + string.Empty;
			dgvDetail[6, i].Value = reader[StringDecoder.LookupString(-1692017163)] + string.Empty;
			myType = reader[StringDecoder.LookupString(-1692068899)] + string.Empty;
			dgvDetail[7, i].Value = myType;
			if (myType != string.Empty) {
				hasLineNotes = true;
			}
			dgvDetail[8, i].Value = reader[StringDecoder.LookupString(-1692017265)] + string.Empty;
			dgvDetail[9, i].Value = reader[StringDecoder.LookupString(-1692018013)] + string.Empty;
			// The quantity is formatted with a looked-up format string. When the extended field is
			// not blank and its first value is positive, that value replaces the quantity, and any
			// positive second and third values fill columns 12 and 13.
			dgvDetail[11, i].Value = string.Format(StringDecoder.LookupString(-1692106656), AppHelpers.ParseNumber(reader[StringDecoder.LookupString(-1692069002)] + string.Empty));
			itemListCostExtended = reader[StringDecoder.LookupString(-1692069115)] + string.Empty;
			if (itemListCostExtended.Trim() != string.Empty) {
				costVolWei = AppHelpers.SplitCostVolWei(itemListCostExtended);
				if (costVolWei.Item1 > 0) {
					dgvDetail[11, i].Value = string.Format(StringDecoder.LookupString(-1692106656), costVolWei.Item1);
					if (costVolWei.Item2 > 0) {
						dgvDetail[12, i].Value = string.Format(StringDecoder.LookupString(-1692106638), costVolWei.Item2);
						hasVol = true;
					}
					if (costVolWei.Item3 > 0) {
						dgvDetail[13, i].Value = string.Format(StringDecoder.LookupString(-1692106638), costVolWei.Item3);
						hasWeight = true;
					}
				}
			}
			dgvDetail[14, i].Value = reader[StringDecoder.LookupString(-1692017259)] + string.Empty;
			dgvDetail[15, i].Value = reader[StringDecoder.LookupString(-1692068978)] + string.Empty;
			i++;
		}
		DatabaseHelper.CloseConnection(dbcon);
		// Renumbering flags an edit, so isEdit is cleared again below, after the lock state is
		// applied.
		a_Numbering();
		// Saved widths are loaded only once, on the first build.
		if (!dgvDetailAlreadySet) {
			AppHelpers.LoadColumnWidths(this, dgvDetail);
			dgvDetailAlreadySet = true;
		}
		// Reapplied because the ReadOnly flags of the columns were just reset above.
		ApplyLockState();
		isEdit = false;
		dgvDetail.Columns[7].Visible = hasLineNotes;
		// Checking a menu item fires its CheckedChanged handler, which shows the column. These
		// lines only turn columns on, never off.
		if (hasVol) {
			seeVol.Checked = true;
		}
		if (hasWeight) {
			seeWeight.Checked = true;
		}
		AppHelpers.SetWaitCursor(false);
	}

	/// <summary>
	/// A click on a cell holding the done marker, such as the column 4 button, selects the whole
	/// row. When the lock is held it also opens the row menu 15 pixels off the cursor. Any other
	/// cell switches back to cell selection and starts editing, which only takes effect in columns
	/// not marked read-only.
	/// </summary>
	private void jobDetail_CellClick(object sender, DataGridViewCellEventArgs e) {
		int l = e.RowIndex;
		if (l < 0) {
			return;
		}
		if (dgvDetail[e.ColumnIndex, l].Value + string.Empty == StringDecoder.LookupString(-1692017393)) {
			dgvDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvDetail.Rows[l].Selected = true;
			if (!isReadOnly) {
				rightMenu.Show(Control.MousePosition.X + 15, Control.MousePosition.Y + 15);
				return;
			}
		} else {
			dgvDetail.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dgvDetail.BeginEdit(true);
		}
	}

	/// <summary>
	/// Numbers the visible rows 1, 2, 3 in column 2, while hidden rows, which are lines waiting to
	/// be deleted, keep their old number. Example: A, hidden B and C become 1, unchanged and 2. It
	/// sets isEdit, which a_setTreeData clears again after loading.
	/// </summary>
	private void a_Numbering() {
		int relValue = 0;
		int i = 0;

		for (i = 0; i < dgvDetail.RowCount; i++) {
			if (dgvDetail.Rows[i].Visible) {
				relValue++;
				dgvDetail[2, i].Value = relValue + string.Empty;
			}
		}
		isEdit = true;
	}

	/// <summary>
	/// Exchanges every cell value of two rows, so a line moves together with its id, item and
	/// values, while row visibility and the cell objects stay where they are. Values taken from
	/// target pass through their string form, so a number such as the cost in column 17 arrives in
	/// subject as text.
	/// </summary>
	private void swapRow(DataGridView dgv, int subject, int target) {
		int i = 0;
		string[] tempHolder = new string[dgv.ColumnCount];
		for (i = 0; i < dgv.ColumnCount; i++) {
			tempHolder[i] = dgv[i, target].Value + string.Empty;
			dgv[i, target].Value = dgv[i, subject].Value;
			dgv[i, subject].Value = tempHolder[i];
		}
	}

	/// <summary>
	/// Public entry for a row chosen elsewhere, read from fixed cell positions: 19 is the item id,
	/// 1 the type, 4 the code, and 5, 7, 8 and 9 the other copied fields. A null row ends a pending
	/// replace with a message, or does nothing when no replace is pending.
	/// </summary>
	public void AddLineFromRow(DataGridViewRow row) {
		if (row == null) {
			if (replaceRowIndex > -1) {
				replaceRowIndex = -1;
				MessageBox.Show(StringDecoder.LookupString(-1692106724));
			}
			return;
		}

		int i = 0;
		int relValue = (int)AppHelpers.ParseNumber(row.Cells[19].Value + string.Empty);
		// If the same item is already present in any row, hidden ones included, the user is asked
		// whether to add it again. No aborts; Yes stops the search and continues.
		for (int v = 0; v < dgvDetail.RowCount; v++) {
			if (relValue == (int)AppHelpers.ParseNumber(dgvDetail[1, v].Value + string.Empty)) {
				if (MessageBox.Show(StringDecoder.LookupString(-1692106695) + row.Cells[4].Value + StringDecoder.LookupString(-1692106555), string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes) {
					break;
				} else {
					return;
				}
			}

		}

		// Replace mode overwrites the chosen row in place, keeping its line id in column 0 and its
		// quantity, so the save updates that line. Append mode adds a row numbered by the new row
		// count, writes the new-row marker into column 0 and gives the line a default quantity.
		if (replaceRowIndex > -1) {
			i = replaceRowIndex;
		} else {
			dgvDetail.Rows.Add();
			i = dgvDetail.Rows.Count - 1;
			dgvDetail[2, i].Value = i + 1;
		}
		if (replaceRowIndex == -1) {
			dgvDetail[0, i].Value = StringDecoder.LookupString(-1692017347);
		}
		dgvDetail[1, i].Value = row.Cells[19].Value;
		// The fallback type string is not copied, so column 3 keeps its earlier value or stays
		// empty.
		if (row.Cells[1].Value + string.Empty != StringDecoder.LookupString(-1692017200)) {
			dgvDetail[3, i].Value = row.Cells[1].Value;
		}
		dgvDetail[4, i] = new DataGridViewButtonCell();
		dgvDetail[4, i].Value = StringDecoder.LookupString(-1692017393);
		dgvDetail[5, i].Value = row.Cells[4].Value;
		dgvDetail[6, i].Value = row.Cells[5].Value;
		dgvDetail[8, i].Value = row.Cells[7].Value;
		dgvDetail[9, i].Value = row.Cells[8].Value;
		dgvDetail[14, i].Value = row.Cells[9].Value;
		if (replaceRowIndex == -1) {
			dgvDetail[11, i].Value = StringDecoder.LookupString(-1692017371);
		}
		dgvDetail.CurrentCell = dgvDetail[5, i];
		// A replace closes the search panel after one pick; in append mode the panel stays open
		// for further additions.
		if (replaceRowIndex > -1) {
			searchPanel.Dispose();
		}
		replaceRowIndex = -1;
		isEdit = true;
	}

	/// <summary>
	/// Writes the grid state of dgvDetail back for myJobId inside one transaction. It then
	/// recalculates the price, reloads and notifies the main form.
	/// </summary>
	private void mySaveButtonClick(object sender, EventArgs e) {
		bool saved = false;
		if (isReadOnly) {
			MessageBox.Show(StringDecoder.LookupString(-1692106598));
			return;
		}
		// The first save of this control asks for confirmation, and Cancel leaves without writing
		// anything.
		if (!editedDetail) {
			if (MessageBox.Show(StringDecoder.LookupString(-1692106428), string.Empty, MessageBoxButtons.OKCancel) != DialogResult.OK)
				return;
			editedDetail = true;
		}

		int i = 0;
		int lineId = 0;
		bool isVisible = false;
		double quantity = 0;
		double volume = 0;
		double weight = 0;
		string formula = string.Empty;
		// Volume and weight feed the stored quantity only when their columns are visible; the
		// value of a hidden column stays 0.
		bool hasList = dgvDetail.Columns[12].Visible || dgvDetail.Columns[13].Visible;
		List<int> insertedRows = new List<int>();

		IDbConnection dbcon = DatabaseHelper.Connect();
		IDbCommand dbcmd = DatabaseHelper.CreateCommand(dbcon);
		AppHelpers.ShowBusyIndicator(this, 2, buttonSaveChanges.Location);
		dbcmd.Transaction = dbcon.BeginTransaction();
		double newCost;
		try {
			for (i = 0; i < dgvDetail.RowCount; i++) {
				// A positive id in column 0 marks an existing line: visible ones are updated and
				// hidden ones deleted. A visible row without a positive id is inserted, and the
				// new id is written back into the grid.
				lineId = (int)AppHelpers.ParseNumber(dgvDetail[0, i].Value + string.Empty);
				isVisible = dgvDetail.Rows[i].Visible;
				quantity = AppHelpers.ParseNumber(dgvDetail[11, i].Value + string.Empty);
				formula = string.Empty;
				if (hasList) {
					if (dgvDetail.Columns[12].Visible) {
						volume = AppHelpers.ParseNumber(dgvDetail[12, i].Value + string.Empty);
					}
					if (dgvDetail.Columns[13].Visible) {
						weight = AppHelpers.ParseNumber(dgvDetail[13, i].Value + string.Empty);
					}
					// The stored quantity is the grid quantity multiplied by each positive extra
					// value, and formula keeps the factors as text. Example: quantity 2, volume 3
					// and weight 0 store 6, with a formula built from 2 and 3.
					if (volume > 0 || weight > 0) {
						formula = StringDecoder.LookupString(-1692106349) + quantity;
						if (volume > 0) {
							formula = formula + StringDecoder.LookupString(-1692106325) + volume;
							quantity *= volume;
						}
						if (weight > 0) {
							formula = formula + StringDecoder.LookupString(-1692106334) + weight;
							quantity *= weight;
						}
					}
				}
				if (lineId > 0) {
					if (isVisible) {
						dbcmd.CommandText = StringDecoder.LookupString(-1692106315) + (int)AppHelpers.ParseNumber(dgvDetail[1, i].Value + string.Empty) +
							StringDecoder.LookupString(-1692105107) + AppHelpers.ToSqlNumber(quantity) +
							StringDecoder.LookupString(-1692105089) + AppHelpers.EscapeSql(dgvDetail[15, i].Value + string.Empty) +
							StringDecoder.LookupString(-1692105205) + AppHelpers.EscapeSql(dgvDetail[7, i].Value + string.Empty) +
							StringDecoder.LookupString(-1692105199) + (int)AppHelpers.ParseNumber(dgvDetail[2, i].Value + string.Empty) +
							StringDecoder.LookupString(-1692105154) + formula +
							StringDecoder.LookupString(-1692105014) + lineId;
					} else {
						dbcmd.CommandText = StringDecoder.LookupString(-1692105006) + lineId;
					}
					dbcmd.ExecuteNonQuery();
				} else if (isVisible) {
					dbcmd.CommandText = StringDecoder.LookupString(-1692105087) + myJobId +
						StringDecoder.LookupString(-1692019370) + (int)AppHelpers.ParseNumber(dgvDetail[1, i].Value + string.Empty) +
						StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlNumber(quantity) +
						StringDecoder.LookupString(-1692024010) + AppHelpers.EscapeSql(dgvDetail[15, i].Value + string.Empty) +
						StringDecoder.LookupString(-1692024228) + AppHelpers.EscapeSql(dgvDetail[7, i].Value + string.Empty) +
						StringDecoder.LookupString(-1692021324) + (int)AppHelpers.ParseNumber(dgvDetail[2, i].Value + string.Empty) +
						StringDecoder.LookupString(-1692024010) + formula +
						StringDecoder.LookupString(-1692024234);
					dbcmd.ExecuteNonQuery();
					// An id below 1 aborts the whole transaction through the catch below.
					lineId = DatabaseHelper.GetLastInsertId(dbcmd);
					if (lineId < 1) {
						throw new InvalidOperationException(StringDecoder.LookupString(-1692009172) + lineId + StringDecoder.LookupString(-1692104838));
					}
					dgvDetail[0, i].Value = lineId;
					// Remembered so the ids can be set back to the new-row marker if the
					// transaction fails.
					insertedRows.Add(i);
				}
			}
			// The stamp after the commit records the current time plus machine and user, in the
			// reverse order of the lock string. If it throws, saved is already true, so the catch
			// keeps the new ids and the success steps below still run.
			dbcmd.Transaction.Commit();
			saved = true;
			dbcmd.CommandText = StringDecoder.LookupString(-1692104898) + myJobId +
				StringDecoder.LookupString(-1692019370) + AppHelpers.SqlNow() +
				StringDecoder.LookupString(-1692104803) + AppHelpers.EscapeSql(Environment.MachineName + StringDecoder.LookupString(-1692104795) + Environment.UserName) +
				StringDecoder.LookupString(-1692024234);
			dbcmd.ExecuteNonQuery();
			DatabaseHelper.CloseConnection(dbcon);
		} catch (Exception ex) {
			try {
				// Rollback failures are ignored, and the connection is closed either way.
				dbcmd.Transaction.Rollback();
			} catch {
			}
			DatabaseHelper.CloseConnection(dbcon);
			// The rolled-back inserts get the new-row marker again so the next save inserts them
			// once more.
			for (i = 0; !saved && i < insertedRows.Count; i++) {
				dgvDetail[0, insertedRows[i]].Value = StringDecoder.LookupString(-1692017347);
			}
			MessageBox.Show(StringDecoder.LookupString(-1692104771) + ex.Message);
		}

		// Price recalculation and the parent update each report their own failure without stopping
		// the rest. UpdateParentPurchase runs only when a positive price came back.
		if (saved) {
			newCost = 0;
			try {
				newCost = AppHelpers.RecalculateUnitPrice(myJobId);
			} catch {
				MessageBox.Show(StringDecoder.LookupString(-1692024617));
			}
			try {
				// The parent is cast to ItemEditor to receive the new amount only when it has the
				// given name, and a failure there is ignored.
				if (this.Parent.Name == StringDecoder.LookupString(-1692024643)) {
					((ItemEditor)this.Parent).SetAmount(newCost);
				}
			} catch {
			}
			if (newCost > 0) {
				try {
					AppHelpers.UpdateParentPurchase(myJobId);
				} catch {
					MessageBox.Show(StringDecoder.LookupString(-1692024503));
				}
			}
			// The reload returns to the root row. If a child was being edited under the lock,
			// jobList_CellClick moves the lock to the root.
			timerControl_Tick(null, null);
			AppHelpers.MainForm.ItemChanged(myJobId);
		}
	}

	/// <summary>
	/// Rows whose column 0 parses to 0 are removed at once; other rows are hidden and deleted on
	/// the next save.
	/// </summary>
	private void removeDetailItemToolStripMenuItem_Click(object sender, EventArgs e) {
		if (dgvDetail.RowCount == 0)
			return;
		int i = dgvDetail.CurrentRow.Index;
		int lineId = (int)AppHelpers.ParseNumber(dgvDetail[0, i].Value + string.Empty);
		if (lineId == 0) {
			dgvDetail.Rows.RemoveAt(i);
		} else {
			dgvDetail.Rows[i].Visible = false;
		}
		a_Numbering();
		// FTclosing keeps the menu open after item clicks, so it is closed here by hand.
		rightMenu.Close();
	}


	/// <summary>
	/// Swaps the current row with the nearest visible row above it, skipping hidden rows; on the
	/// top visible row it does nothing. Selection and the current cell follow the moved line, and
	/// positions are then renumbered.
	/// </summary>
	private void moveDetailItemUpToolStripMenuItem_Click(object sender, EventArgs e) {
		int l = dgvDetail.CurrentRow.Index;
		int iTemp = l;
		do {
			iTemp--;
			if (iTemp < 0)
				return;
		} while (!dgvDetail.Rows[iTemp].Visible);
		swapRow(dgvDetail, l, iTemp);
		dgvDetail.Rows[l].Selected = false;
		dgvDetail.Rows[iTemp].Selected = true;
		dgvDetail.CurrentCell = dgvDetail[2, iTemp];
		a_Numbering();
	}

	/// <summary>
	/// Works like moving up but searches downward for the nearest visible row; on the bottom
	/// visible row it does nothing.
	/// </summary>
	private void moveDetailItemDownToolStripMenuItem_Click(object sender, EventArgs e) {
		int l = dgvDetail.CurrentRow.Index;
		int iTemp = l;
		do {
			iTemp++;
			if (iTemp > dgvDetail.RowCount - 1)
				return;
		} while (!dgvDetail.Rows[iTemp].Visible);
		swapRow(dgvDetail, l, iTemp);
		dgvDetail.Rows[l].Selected = false;
		dgvDetail.Rows[iTemp].Selected = true;
		dgvDetail.CurrentCell = dgvDetail[2, iTemp];
		a_Numbering();
	}

	/// <summary>
	/// Cancels a close caused by an item click, so rightMenu stays open and move up or move down
	/// can be clicked repeatedly. Removal and replacement close the menu themselves.
	/// </summary>
	void FTclosing(object sender, ToolStripDropDownClosingEventArgs e) {
		if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
			e.Cancel = true;
	}

	/// <summary>
	/// Toggles the lock. Users below access level 2 are refused, with a hint shown at the button
	/// only when a button was clicked.
	/// </summary>
	private void buttonLockUnLock_Click(object sender, EventArgs e) {
		if (AppHelpers.CurrentUser.AccessLevel < 2) {
			Button button = sender as Button;
			if (button != null)
				AppHelpers.ShowAccessDenied(button.Parent, 2, button.Location);
			return;
		}
		int jobId = myJobId;
		// From read-only, taking the lock switches the edit columns on. A refused takeover leaves
		// the control read-only.
		if (isReadOnly) {
			if (TryLock(jobId)) {
				isReadOnly = false;
				ApplyLockState();
				return;
			}
		} else {
			// When the lock is held, a user click with pending edits asks to save first: No keeps
			// the lock and Yes saves. Programmatic calls pass null and skip the question, so their
			// edits are not saved here.
			if (isEdit && sender != null) {
				if (MessageBox.Show(StringDecoder.LookupString(-1692105700), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
				mySaveButtonClick(null, null);
			}
			// Editing is switched off and the search panel closed before the lock row is cleared.
			isReadOnly = true;
			ApplyLockState();
			if (searchPanel != null) {
				searchPanel.Dispose();
			}
			ReleaseLock(jobId);
		}
	}

	/// <summary>
	/// Reads the stored lock holder for jobId and writes this session's lock string over it unless
	/// the two already match. A differing holder that contains '/' needs the user's consent before
	/// the takeover; one without '/', such as a blank value, is overwritten without asking. Returns
	/// false only when the user declines.
	/// </summary>
	private bool TryLock(int jobId) {
		string lockedBy = string.Empty;
		string myLock = AppHelpers.EscapeSql(Environment.UserName + StringDecoder.LookupString(-1692104795) + Environment.MachineName);
		IDbConnection dbcon = DatabaseHelper.Connect();
		IDbCommand dbcmd = DatabaseHelper.CreateCommand(dbcon);
		dbcmd.CommandText = StringDecoder.LookupString(-1692105670) + jobId;
		// Null or DBNull becomes an empty string through the concatenation, and trimming lets
		// padded values match.
		lockedBy = (dbcmd.ExecuteScalar() + string.Empty).Trim();
		DatabaseHelper.CloseConnection(dbcon);
		if (lockedBy != myLock) {
			if (lockedBy.IndexOf('/') > -1) {
				if (MessageBox.Show(StringDecoder.LookupString(-1692021648) + txtJobCode.Text + StringDecoder.LookupString(-1692105504) + lockedBy + StringDecoder.LookupString(-1692105593), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes) {
					return false;
				}
			}
			dbcon = DatabaseHelper.Connect();
			dbcmd = DatabaseHelper.CreateCommand(dbcon);
			dbcmd.CommandText = StringDecoder.LookupString(-1692105408) + myLock + StringDecoder.LookupString(-1692065416) + jobId;
			dbcmd.ExecuteNonQuery();
			DatabaseHelper.CloseConnection(dbcon);
		}
		return true;
	}

	/// <summary>
	/// Builds the release statement from jobId and this session's lock string, which is escaped
	/// again here; callers decide whether a lock is held.
	/// </summary>
	private void ReleaseLock(int jobId) {
		string myLock = AppHelpers.EscapeSql(Environment.UserName + StringDecoder.LookupString(-1692104795) + Environment.MachineName);
		IDbConnection dbcon = DatabaseHelper.Connect();
		IDbCommand dbcmd = DatabaseHelper.CreateCommand(dbcon);
		dbcmd.CommandText = StringDecoder.LookupString(-1692105349) + jobId + StringDecoder.LookupString(-1692105411) + AppHelpers.EscapeSql(myLock) + StringDecoder.LookupString(-1692021648);
		dbcmd.ExecuteNonQuery();
		DatabaseHelper.CloseConnection(dbcon);
	}

	/// <summary>
	/// Switches the lock button image and the editability of columns 11, 15, 12 and 13 with the
	/// lock state. All other columns keep the ReadOnly values set in a_setTreeData.
	/// </summary>
	private void ApplyLockState() {
		if (isReadOnly) {
			buttonLockUnLock.Image = ImageResources.GetShoppingCart();
			dgvDetail.Columns[11].ReadOnly = true;
			dgvDetail.Columns[15].ReadOnly = true;
			dgvDetail.Columns[12].ReadOnly = true;
			dgvDetail.Columns[13].ReadOnly = true;
			return;
		}
		buttonLockUnLock.Image = ImageResources.GetMsExcel();
		dgvDetail.Columns[11].ReadOnly = false;
		dgvDetail.Columns[15].ReadOnly = false;
		dgvDetail.Columns[12].ReadOnly = false;
		dgvDetail.Columns[13].ReadOnly = false;
	}

	/// <summary>
	/// Opens an order panel for the root item with quantity 1, laid over this whole control and
	/// anchored to resize with it. It is reachable only when no edits are pending, because isEdit
	/// disables the button.
	/// </summary>
	private void buttonNewOrder_Click(object sender, EventArgs e) {
		OrderEntryPanel orderPanel = new OrderEntryPanel(userLevel);
		orderPanel.SetActiveOrderId(myId);
		orderPanel.SetQuantity(1);
		this.Controls.Add(orderPanel);
		orderPanel.Top = 0;
		orderPanel.Left = 0;
		orderPanel.Size = this.Size;
		orderPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		orderPanel.BringToFront();
		AppHelpers.SetCaption(this, StringDecoder.LookupString(-1692027736) + txtJobCode.Text);
	}

	/// <summary>
	/// Opens a fresh SearchPanel for adding lines, replacing any earlier one, and is only allowed
	/// while the lock is held. The range runs from 0 to userLevel with the warehouse source.
	/// </summary>
	private void buttonAddItem_Click(object sender, EventArgs e) {
		arrowList.Visible = false;
		if (isReadOnly) {
			MessageBox.Show(StringDecoder.LookupString(-1692105272), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		if (searchPanel != null) {
			searchPanel.Dispose();
		}
		Range range = default(Range);
		range.Source = EditorKind.Warehouse;
		range.Start = 0;
		range.End = userLevel;
		searchPanel = new SearchPanel(range);
		this.Controls.Add(searchPanel);
	}

	/// <summary>
	/// Copies the root item under a new code, taking type, unit and flag from a_InitList. The
	/// visible lines are copied as they stand in the grid, saved or not, and the control then
	/// switches to the copy.
	/// </summary>
	private void buttonSaveAsOk_Click(object sender, EventArgs e) {
		AppHelpers.ShowBusyIndicator(this, 2, buttonSaveChanges.Location);
		double quantity = 0;
		double volume = 0;
		double weight = 0;
		string formula = string.Empty;
		bool hasList = dgvDetail.Columns[12].Visible || dgvDetail.Columns[13].Visible;
		int i = 0;
		int newItemId = 0;
		// An empty code is refused; the busy indicator was already shown above.
		if (txtNewCode.Text == string.Empty) {
			MessageBox.Show(StringDecoder.LookupString(-1692091869));
			return;
		}
		IDbConnection dbcon = DatabaseHelper.Connect();
		IDbCommand dbcmd = DatabaseHelper.CreateCommand(dbcon);
		// Existence check on the new code and the quantity text. Any exception, including a scalar
		// that does not cast to int, is ignored and the copy goes ahead.
		dbcmd.CommandText = StringDecoder.LookupString(-1692091688) + AppHelpers.EscapeSql(txtNewCode.Text) + StringDecoder.LookupString(-1692021660) + AppHelpers.EscapeSql(txtNewQuantity.Text) + StringDecoder.LookupString(-1692021648);
		try {
			if ((int)dbcmd.ExecuteScalar() > 0) {
				DatabaseHelper.CloseConnection(dbcon);
				MessageBox.Show(StringDecoder.LookupString(-1692091747));
				return;
			}
		} catch {
		}
		dbcmd.Transaction = dbcon.BeginTransaction();
		try {
			dbcmd.CommandText = StringDecoder.LookupString(-1692091622) + AppHelpers.EscapeSql(txtNewCode.Text) +
				StringDecoder.LookupString(-1692024228) + AppHelpers.EscapeSql(txtNewQuantity.Text) +
				StringDecoder.LookupString(-1692024228) + AppHelpers.EscapeSql(txtNewDescription.Text) +
				StringDecoder.LookupString(-1692024228) + AppHelpers.EscapeSql(myItemType) +
				StringDecoder.LookupString(-1692091407) + AppHelpers.EscapeSql(myItemUm) +
				StringDecoder.LookupString(-1692024228) + AppHelpers.EscapeSql(myTraceable) +
				StringDecoder.LookupString(-1692024234);
			dbcmd.ExecuteNonQuery();
			// The new item id drives the two follow-up statements and every copied line. An id
			// below 1 rolls back through the catch.
			newItemId = DatabaseHelper.GetLastInsertId(dbcmd);
			if (newItemId < 1) {
				throw new InvalidOperationException(StringDecoder.LookupString(-1692009172) + newItemId + StringDecoder.LookupString(-1692104838));
			}
			dbcmd.CommandText = StringDecoder.LookupString(-1692091515) + newItemId;
			dbcmd.ExecuteNonQuery();
			dbcmd.CommandText = StringDecoder.LookupString(-1692091469) + newItemId +
				StringDecoder.LookupString(-1692019370) + userLevel +
				StringDecoder.LookupString(-1692024010) + AppHelpers.EscapeSql(txtNewReference.Text) +
				StringDecoder.LookupString(-1692092213);
			dbcmd.ExecuteNonQuery();
			// Hidden rows, which are lines pending deletion, are left out, and quantities use the
			// same volume and weight product as the save.
			for (i = 0; i < dgvDetail.RowCount; i++) {
				if (dgvDetail.Rows[i].Visible) {
					quantity = AppHelpers.ParseNumber(dgvDetail[11, i].Value + string.Empty);
					formula = string.Empty;
					if (hasList) {
						if (dgvDetail.Columns[12].Visible) {
							volume = AppHelpers.ParseNumber(dgvDetail[12, i].Value + string.Empty);
						}
						if (dgvDetail.Columns[13].Visible) {
							weight = AppHelpers.ParseNumber(dgvDetail[13, i].Value + string.Empty);
						}
						if (volume > 0 || weight > 0) {
							formula = StringDecoder.LookupString(-1692106349) + quantity;
							if (volume > 0) {
								formula = formula + StringDecoder.LookupString(-1692106325) + volume;
								quantity *= volume;
							}
							if (weight > 0) {
								formula = formula + StringDecoder.LookupString(-1692106334) + weight;
								quantity *= weight;
							}
						}
					}
					dbcmd.CommandText = StringDecoder.LookupString(-1692105087) + newItemId +
						StringDecoder.LookupString(-1692019370) + (int)AppHelpers.ParseNumber(dgvDetail[1, i].Value + string.Empty) +
						StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlNumber(quantity) +
						StringDecoder.LookupString(-1692024010) + AppHelpers.EscapeSql(dgvDetail[15, i].Value + string.Empty) +
						StringDecoder.LookupString(-1692024228) + AppHelpers.EscapeSql(dgvDetail[7, i].Value + string.Empty) +
						StringDecoder.LookupString(-1692021324) + (int)AppHelpers.ParseNumber(dgvDetail[2, i].Value + string.Empty) +
						StringDecoder.LookupString(-1692024010) + formula +
						StringDecoder.LookupString(-1692024234);
					dbcmd.ExecuteNonQuery();
				}
			}
			dbcmd.Transaction.Commit();
			// Date-only stamp for the new item, written after the commit.
			dbcmd.CommandText = StringDecoder.LookupString(-1692104898) + newItemId +
				StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlDate(DateTime.Today) +
				StringDecoder.LookupString(-1692092198) + AppHelpers.EscapeSql(Environment.MachineName + StringDecoder.LookupString(-1692104795) + Environment.UserName) +
				StringDecoder.LookupString(-1692024234);
			dbcmd.ExecuteNonQuery();
			DatabaseHelper.CloseConnection(dbcon);
			// Switching myId and reloading makes the copy the root. If the lock is held,
			// jobList_CellClick moves it to the new item.
			myId = newItemId;
			timerControl_Tick(null, null);
			panelSaveAs.Visible = false;
			AppHelpers.SetCaption(this, StringDecoder.LookupString(-1692013805) + txtNewCode.Text);
		} catch (Exception ex) {
			try {
				dbcmd.Transaction.Rollback();
			} catch {
			}
			DatabaseHelper.CloseConnection(dbcon);
			MessageBox.Show(StringDecoder.LookupString(-1692092166) + "\r\n\r\n" + ex.Message);
		}
		// A failure leaves panelSaveAs visible, so the main form is notified and the price
		// recalculated only after success.
		if (!panelSaveAs.Visible) {
			AppHelpers.MainForm.ItemCreated(newItemId);
			AppHelpers.RecalculateUnitPrice(myId);
		}
	}

	/// <summary>
	/// All keys are swallowed, so the user can move the selection in dgvList only by clicking,
	/// which runs jobList_CellClick and its pending-edit check.
	/// </summary>
	private void dgvList_KeyDown(object sender, KeyEventArgs e) {
		e.SuppressKeyPress = true;
	}

	private void buttonSaveAsCancel_Click(object sender, EventArgs e) {
		panelSaveAs.Visible = false;
	}

	/// <summary>
	/// Closes the panel, confirming first when edits are pending. Depending on the parent's type or
	/// name, the control is handed to the main form or its parent is removed from the grandparent.
	/// Otherwise it removes and disposes itself, which releases a held lock.
	/// </summary>
	private void buttonClose_Click(object sender, EventArgs e) {
		if (isEdit) {
			if (MessageBox.Show(StringDecoder.LookupString(-1692092071), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes) {
				return;
			}
			isEdit = false;
		}
		// For this parent type ComeTofront is called, and the code then falls through to the final
		// removal.
		if (this.Parent is newMRP.Items) {
			((newMRP.Items)this.Parent).ComeTofront();
		} else {
			if (this.Parent.Name == StringDecoder.LookupString(-1692022790) || this.Parent.Name == StringDecoder.LookupString(-1692022898)) {
				AppHelpers.MainForm.CloseChild(this);
				return;
			}
			if (this.Parent.Name == StringDecoder.LookupString(-1692010374)) {
				if (this.Parent.Parent.Name == StringDecoder.LookupString(-1692022883) || this.Parent.Parent.Name == StringDecoder.LookupString(-1692024643)) {
					AppHelpers.SetCaption(this, myOldTag);
					// Only the parent is removed from its own parent here, without disposing it,
					// and the caption is restored first.
					this.Parent.Parent.Controls.Remove(this.Parent);
					return;
				}
				AppHelpers.MainForm.CloseChild(this.Parent);
				return;
			}
		}
		AppHelpers.SetCaption(this, myOldTag);
		this.Parent.Controls.Remove(this);
		Dispose();
	}

	/// <summary>
	/// Each width change is saved under the column header text, except while a layout is loading,
	/// so restoring widths does not write them back.
	/// </summary>
	private void dgvDetail_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
		if (!AppHelpers.IsLayoutLoading()) {
			AppHelpers.SaveColumnWidth(this, dgvDetail, e.Column.HeaderText, e.Column.Width);
		}
	}

	private void dgvDetail_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
		if (!keyPressHooked) {
			e.Control.KeyPress += new KeyPressEventHandler(editingControl_KeyPress);
		}
		keyPressHooked = true;
	}

	/// <summary>
	/// Any key typed in an edit marks pending changes. In columns 11, 12 and 13 only digits, the
	/// app's decimal separator and backspace pass, and any other key is replaced by '\0'.
	/// char.IsNumber also accepts other Unicode number characters.
	/// </summary>
	private void editingControl_KeyPress(object sender, KeyPressEventArgs e) {
		isEdit = true;
		// The cast relies on the edited column being a text box column, which is the kind
		// ColumnCount creates.
		int column = ((DataGridViewTextBoxEditingControl)sender).EditingControlDataGridView.CurrentCell.ColumnIndex;
		if (column == 11 || column == 12 || column == 13) {
			if (!char.IsNumber(e.KeyChar) && e.KeyChar != AppHelpers.DecimalSeparator && e.KeyChar != '\b') {
				e.KeyChar = '\0';
			}
		}
	}

	/// <summary>
	/// Remembers the current row as the one to overwrite, closes the row menu and opens the search
	/// panel, so the next AddLineFromRow replaces that row.
	/// </summary>
	private void replaceDetailItem_Click(object sender, EventArgs e) {
		if (dgvDetail.RowCount == 0) {
			return;
		}
		int i = dgvDetail.CurrentRow.Index;
		replaceRowIndex = i;
		rightMenu.Close();
		buttonAddItem_Click(null, null);
		dgvDetail.CurrentCell = dgvDetail[5, i];
	}

	private void saveMenuItem_Click(object sender, EventArgs e) {
		mySaveButtonClick(null, null);
	}

	/// <summary>
	/// Opens the save-as panel with code and reference cleared and the description taken from the
	/// root row; the quantity box keeps its last text.
	/// </summary>
	private void saveAsMenuItem_Click(object sender, EventArgs e) {
		panelSaveAs.Visible = true;
		txtNewReference.Text = string.Empty;
		txtNewCode.Text = string.Empty;
		txtNewDescription.Text = dgvList[5, 0].Value + string.Empty;
	}

	/// <summary>
	/// Keeps the Save menu item enabled in step with the button.
	/// </summary>
	private void buttonSaveChanges_EnabledChanged(object sender, EventArgs e) {
		saveMenuItem.Enabled = buttonSaveChanges.Enabled;
	}

	private void buttonMenu_Click(object sender, EventArgs e) {
		mainMenu.Show(Control.MousePosition.X + 15, Control.MousePosition.Y + 15);
	}

	/// <summary>
	/// A right-click on columns 5 to 8 of a row, with at most one row selected, makes that cell
	/// current so menu actions reading CurrentRow act on it, then opens rightMenu. Unlike the
	/// button click, this path does not check the lock.
	/// </summary>
	private void dgvDetail_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
		if (e.Button != MouseButtons.Right) {
			return;
		}
		int x = e.ColumnIndex;
		int rowIndex = e.RowIndex;
		if (rowIndex < 0 || x < 5 || x > 8 || dgvDetail.SelectedRows.Count > 1) {
			return;
		}
		dgvDetail.CurrentCell = dgvDetail[x, rowIndex];
		rightMenu.Show(Control.MousePosition.X + 15, Control.MousePosition.Y + 15);
	}

	/// <summary>
	/// A double-click on columns 5 to 8 opens the line's item in a new window.
	/// </summary>
	private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
		int rowIndex = e.RowIndex;
		int x = e.ColumnIndex;
		if (rowIndex < 0 || x < 5 || x > 8) {
			return;
		}
		OpenDetailItem(true);
	}

	/// <summary>
	/// Opens the component item of the current row with a caption built from a prefix and its code;
	/// newWindow is passed on to OpenItem.
	/// </summary>
	private void OpenDetailItem(bool newWindow) {
		int i = dgvDetail.CurrentRow.Index;
		int itemId = (int)AppHelpers.ParseNumber(dgvDetail[1, i].Value + string.Empty);
		string caption = StringDecoder.LookupString(-1692027736) + dgvDetail[5, i].Value;
		AppHelpers.MainForm.OpenItem(itemId, caption, userLevel, newWindow);
	}

	private void openDetailItemMenuItem_Click(object sender, EventArgs e) {
		OpenDetailItem(false);
	}

	private void openDetailItemNewMenuItem_Click(object sender, EventArgs e) {
		OpenDetailItem(true);
	}

	private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
		if (e.RowIndex < 0) {
			return;
		}
		OpenListItem(true);
	}

	private void openListItemMenuItem_Click(object sender, EventArgs e) {
		OpenListItem(false);
	}

	private void openListItemNewMenuItem_Click(object sender, EventArgs e) {
		OpenListItem(true);
	}

	/// <summary>
	/// Row 0 is the item this control already shows, so only descendants are opened.
	/// </summary>
	private void OpenListItem(bool newWindow) {
		int i = dgvList.CurrentRow.Index;
		if (i < 1) {
			return;
		}
		int itemId = (int)AppHelpers.ParseNumber(dgvList[1, i].Value + string.Empty);
		string caption = StringDecoder.LookupString(-1692027736) + dgvList[2, i].Value;
		AppHelpers.MainForm.OpenItem(itemId, caption, userLevel, newWindow);
	}

	/// <summary>
	/// A right-click on columns 2 to 5 of a list row makes it current and opens listMenu.
	/// </summary>
	private void dgvList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
		if (e.Button != MouseButtons.Right) {
			return;
		}
		int x = e.ColumnIndex;
		int rowIndex = e.RowIndex;
		if (rowIndex < 0 || x < 2 || x > 5 || dgvList.SelectedRows.Count > 1) {
			return;
		}
		dgvList.CurrentCell = dgvList[x, rowIndex];
		listMenu.Show(Control.MousePosition.X + 15, Control.MousePosition.Y + 15);
	}

	/// <summary>
	/// CheckedChanged handlers of seeVol and seeWeight; a_setTreeData also reaches them when it
	/// checks the items.
	/// </summary>
	private void SeesVolWeiClick(object sender, EventArgs e){
		dgvDetail.Columns[12].Visible = seeVol.Checked;
	}

	private void SeesWeiClick(object sender, EventArgs e){
		dgvDetail.Columns[13].Visible = seeWeight.Checked;
	}

	private void columnsHelp_Click(object sender, EventArgs e) {
		MessageDialog dialog = new MessageDialog(StringDecoder.LookupString(-1692092140), StringDecoder.LookupString(-1692090524), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		dialog.ShowDialog();
	}

	private void labelUsageClose_Click(object sender, EventArgs e) {
		panelUsage.Visible = false;
	}

	/// <summary>
	/// Fills the where-used panel for the selected list row: a hidden first column plus code,
	/// description and an unlabeled third field, one row per reader row, sorted by code.
	/// </summary>
	private void ShowWhereUsed() {
		int colId = 0;
		int colCode = 1;
		int colDesc = 2;
		int colQty = 3;
		int colCount = 4;
		int i = dgvList.CurrentRow.Index;
		if (i < 0) {
			return;
		}
		int itemId = (int)AppHelpers.ParseNumber(dgvList[1, i].Value + string.Empty);
		// The title joins the row's code, column 3 and description with a separator string.
		labelUsageTitle.Text = dgvList[2, i].Value + StringDecoder.LookupString(-1692037669) + dgvList[3, i].Value + StringDecoder.LookupString(-1692037669) + dgvList[5, i].Value;
		dgvUsage.Rows.Clear();
		dgvUsage.ColumnCount = colCount;
		dgvUsage.Columns[colId].Visible = false;
		dgvUsage.Columns[colCode].HeaderText = StringDecoder.LookupString(-1692090612);
		dgvUsage.Columns[colDesc].HeaderText = StringDecoder.LookupString(-1692090594);
		dgvUsage.Columns[colQty].HeaderText = string.Empty;
		IDbConnection dbcon = DatabaseHelper.Connect();
		IDbCommand dbcmd = DatabaseHelper.CreateCommand(dbcon);
		dbcmd.CommandText = StringDecoder.LookupString(-1692090607) + itemId + StringDecoder.LookupString(-1692090375);
		IDataReader reader = dbcmd.ExecuteReader();
		i = 0;
		while (reader.Read()) {
			dgvUsage.Rows.Add();
			dgvUsage[colCode, i].Value = reader[StringDecoder.LookupString(-1692060342)] + string.Empty;
			dgvUsage[colDesc, i].Value = reader[StringDecoder.LookupString(-1692060325)] + string.Empty;
			dgvUsage[colQty, i].Value = reader[StringDecoder.LookupString(-1692060169)] + string.Empty;
			i++;
		}
		DatabaseHelper.CloseConnection(dbcon);
		// Focus goes to the close label once the panel is shown.
		dgvUsage.Sort(dgvUsage.Columns[colCode], ListSortDirection.Ascending);
		panelUsage.Visible = true;
		labelUsageClose.Focus();
	}

	private void whereUsedMenuItem_Click(object sender, EventArgs e) {
		ShowWhereUsed();
	}

	/// <summary>
	/// A mouse press on either grid hides the where-used panel.
	/// </summary>
	private void dgvList_MouseDown(object sender, MouseEventArgs e) {
		panelUsage.Visible = false;
	}

	private void dgvDetail_MouseDown(object sender, MouseEventArgs e) {
		panelUsage.Visible = false;
	}

	/// <summary>
	/// Disposes the designer components; base disposal then raises Disposed, which runs
	/// UserControlOnClose.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout: the list sits in arrowDetail.Panel1, and Panel2 holds the detail grid, the
	/// header text boxes, the arrow hint and the hidden save-as panel over the grid. The event
	/// handlers used above are wired here, and the columns submenu of mainMenu and separator4 start
	/// hidden.
	/// </summary>
	private void InitializeComponent() {
		components = new Container();
		DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
		dgvList = new DataGridView();
		dgvDetail = new DataGridView();
		timerControl = new Timer(components);
		arrowDetail = new SplitContainer();
		arrowList = new PictureBox();
		panelSaveAs = new Panel();
		labelSaveAsTitle = new Label();
		panelSaveAsBody = new Panel();
		labelNewQuantity = new Label();
		txtNewQuantity = new TextBox();
		labelNewReference = new Label();
		txtNewReference = new TextBox();
		txtNewCode = new TextBox();
		txtNewDescription = new TextBox();
		buttonSaveAsOk = new Button();
		labelSaveAsInfo = new Label();
		buttonSaveAsCancel = new Button();
		labelNewCode = new Label();
		labelNewDescription = new Label();
		buttonSaveAsClose = new Button();
		txtJobStatus = new TextBox();
		txtpubJobDesc = new TextBox();
		txtJobCode = new TextBox();
		rightMenu = new ContextMenuStrip(components);
		openDetailItemMenuItem = new ToolStripMenuItem();
		openDetailItemNewMenuItem = new ToolStripMenuItem();
		separator1 = new ToolStripSeparator();
		separator2 = new ToolStripSeparator();
		separator3 = new ToolStripSeparator();
		moveDownMenuItem = new ToolStripMenuItem();
		removeDetailItemMenuItem = new ToolStripMenuItem();
		replaceDetailItemMenuItem = new ToolStripMenuItem();
		moveUpMenuItem = new ToolStripMenuItem();
		labelTitle = new Label();
		mainMenu = new ContextMenuStrip(components);
		saveMenuItem = new ToolStripMenuItem();
		saveAsMenuItem = new ToolStripMenuItem();
		separator4 = new ToolStripSeparator();
		columnsMenuItem = new ToolStripMenuItem();
		columnsHelpMenuItem = new ToolStripMenuItem();
		seeVol = new ToolStripMenuItem();
		seeWeight = new ToolStripMenuItem();
		toolTips = new ToolTip(components);
		buttonAddItem = new Button();
		buttonLockUnLock = new Button();
		buttonSaveChanges = new Button();
		buttonNewOrder = new Button();
		buttonMenu = new Button();
		buttonClose = new Button();
		openListItemMenuItem = new ToolStripMenuItem();
		openListItemNewMenuItem = new ToolStripMenuItem();
		listMenu = new ContextMenuStrip(components);
		whereUsedMenuItem = new ToolStripMenuItem();
		panelUsage = new Panel();
		labelUsageTitle = new Label();
		labelUsageClose = new Label();
		dgvUsage = new DataGridView();
		((ISupportInitialize)dgvList).BeginInit();
		((ISupportInitialize)dgvDetail).BeginInit();
		((ISupportInitialize)arrowDetail).BeginInit();
		arrowDetail.Panel1.SuspendLayout();
		arrowDetail.Panel2.SuspendLayout();
		arrowDetail.SuspendLayout();
		((ISupportInitialize)arrowList).BeginInit();
		panelSaveAs.SuspendLayout();
		panelSaveAsBody.SuspendLayout();
		rightMenu.SuspendLayout();
		mainMenu.SuspendLayout();
		listMenu.SuspendLayout();
		panelUsage.SuspendLayout();
		((ISupportInitialize)dgvUsage).BeginInit();
		this.SuspendLayout();
		// dgvList
		dgvList.AllowUserToAddRows = false;
		dgvList.AllowUserToDeleteRows = false;
		dgvList.AllowUserToResizeRows = false;
		dgvList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		dgvList.BackgroundColor = Color.White;
		dgvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		dgvList.EnableHeadersVisualStyles = false;
		dgvList.Location = new Point(3, 25);
		dgvList.MultiSelect = false;
		dgvList.Name = StringDecoder.LookupString(-1692090467);
		dgvList.ReadOnly = true;
		dgvList.RowHeadersVisible = false;
		dataGridViewCellStyle1.ForeColor = Color.Black;
		dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(192, 192, 0);
		dataGridViewCellStyle1.SelectionForeColor = Color.Black;
		dgvList.RowsDefaultCellStyle = dataGridViewCellStyle1;
		dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		dgvList.ShowCellToolTips = false;
		dgvList.Size = new Size(196, 472);
		dgvList.TabIndex = 0;
		dgvList.CellClick += new DataGridViewCellEventHandler(jobList_CellClick);
		dgvList.CellDoubleClick += new DataGridViewCellEventHandler(dgvList_CellDoubleClick);
		dgvList.CellMouseClick += new DataGridViewCellMouseEventHandler(dgvList_CellMouseClick);
		dgvList.KeyDown += new KeyEventHandler(dgvList_KeyDown);
		dgvList.MouseDown += new MouseEventHandler(dgvList_MouseDown);
		// dgvDetail
		dgvDetail.AllowUserToAddRows = false;
		dgvDetail.AllowUserToDeleteRows = false;
		dgvDetail.AllowUserToResizeRows = false;
		dgvDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		dgvDetail.BackgroundColor = Color.White;
		dgvDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		dgvDetail.EnableHeadersVisualStyles = false;
		dgvDetail.Location = new Point(3, 25);
		dgvDetail.MultiSelect = false;
		dgvDetail.Name = StringDecoder.LookupString(-1692045450);
		dgvDetail.RowHeadersVisible = false;
		dgvDetail.SelectionMode = DataGridViewSelectionMode.CellSelect;
		dgvDetail.ShowCellToolTips = false;
		dgvDetail.Size = new Size(748, 472);
		dgvDetail.TabIndex = 1;
		dgvDetail.CellClick += new DataGridViewCellEventHandler(jobDetail_CellClick);
		dgvDetail.CellDoubleClick += new DataGridViewCellEventHandler(dgvDetail_CellDoubleClick);
		dgvDetail.CellMouseClick += new DataGridViewCellMouseEventHandler(dgvDetail_CellMouseClick);
		dgvDetail.ColumnWidthChanged += new DataGridViewColumnEventHandler(dgvDetail_ColumnWidthChanged);
		dgvDetail.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvDetail_EditingControlShowing);
		dgvDetail.MouseDown += new MouseEventHandler(dgvDetail_MouseDown);
		// timerControl
		timerControl.Tick += new EventHandler(timerControl_Tick);
		// arrowDetail
		arrowDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		arrowDetail.Location = new Point(6, 33);
		arrowDetail.Name = StringDecoder.LookupString(-1692090477);
		arrowDetail.Panel1.Controls.Add(dgvList);
		arrowDetail.Panel2.Controls.Add(arrowList);
		arrowDetail.Panel2.Controls.Add(panelSaveAs);
		arrowDetail.Panel2.Controls.Add(txtJobStatus);
		arrowDetail.Panel2.Controls.Add(txtpubJobDesc);
		arrowDetail.Panel2.Controls.Add(txtJobCode);
		arrowDetail.Panel2.Controls.Add(dgvDetail);
		arrowDetail.Size = new Size(960, 500);
		arrowDetail.SplitterDistance = 202;
		arrowDetail.TabIndex = 2;
		// arrowList
		arrowList.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		arrowList.Image = ImageResources.GetArrowUp();
		arrowList.Location = new Point(530, 267);
		arrowList.Name = StringDecoder.LookupString(-1692090459);
		arrowList.Size = new Size(221, 47);
		arrowList.SizeMode = PictureBoxSizeMode.AutoSize;
		arrowList.TabIndex = 18;
		arrowList.TabStop = false;
		// panelSaveAs
		panelSaveAs.Anchor = AnchorStyles.None;
		panelSaveAs.BackColor = Color.FromArgb(72, 138, 199);
		panelSaveAs.BorderStyle = BorderStyle.FixedSingle;
		panelSaveAs.Controls.Add(labelSaveAsTitle);
		panelSaveAs.Controls.Add(panelSaveAsBody);
		panelSaveAs.Controls.Add(buttonSaveAsClose);
		panelSaveAs.Location = new Point(97, 119);
		panelSaveAs.Name = StringDecoder.LookupString(-1692058468);
		panelSaveAs.Size = new Size(448, 255);
		panelSaveAs.TabIndex = 9;
		panelSaveAs.Visible = false;
		// labelSaveAsTitle
		labelSaveAsTitle.AutoSize = true;
		labelSaveAsTitle.ForeColor = Color.White;
		labelSaveAsTitle.Location = new Point(3, 1);
		labelSaveAsTitle.Name = StringDecoder.LookupString(-1692008904);
		labelSaveAsTitle.Size = new Size(44, 13);
		labelSaveAsTitle.TabIndex = 10;
		labelSaveAsTitle.Text = StringDecoder.LookupString(-1692090444);
		// panelSaveAsBody
		panelSaveAsBody.BackColor = Color.FromArgb(210, 210, 215);
		panelSaveAsBody.BorderStyle = BorderStyle.FixedSingle;
		panelSaveAsBody.Controls.Add(labelNewQuantity);
		panelSaveAsBody.Controls.Add(txtNewQuantity);
		panelSaveAsBody.Controls.Add(labelNewReference);
		panelSaveAsBody.Controls.Add(txtNewReference);
		panelSaveAsBody.Controls.Add(txtNewCode);
		panelSaveAsBody.Controls.Add(txtNewDescription);
		panelSaveAsBody.Controls.Add(buttonSaveAsOk);
		panelSaveAsBody.Controls.Add(labelSaveAsInfo);
		panelSaveAsBody.Controls.Add(buttonSaveAsCancel);
		panelSaveAsBody.Controls.Add(labelNewCode);
		panelSaveAsBody.Controls.Add(labelNewDescription);
		panelSaveAsBody.Location = new Point(3, 16);
		panelSaveAsBody.Name = StringDecoder.LookupString(-1692031726);
		panelSaveAsBody.Size = new Size(439, 234);
		panelSaveAsBody.TabIndex = 9;
		// labelNewQuantity
		labelNewQuantity.AutoSize = true;
		labelNewQuantity.Location = new Point(235, 70);
		labelNewQuantity.Name = StringDecoder.LookupString(-1692010276);
		labelNewQuantity.Size = new Size(48, 13);
		labelNewQuantity.TabIndex = 12;
		labelNewQuantity.Text = StringDecoder.LookupString(-1692017921);
		// txtNewQuantity
		txtNewQuantity.Location = new Point(238, 86);
		txtNewQuantity.Name = StringDecoder.LookupString(-1692059149);
		txtNewQuantity.Size = new Size(68, 20);
		txtNewQuantity.TabIndex = 1;
		// labelNewReference
		labelNewReference.AutoSize = true;
		labelNewReference.Location = new Point(309, 70);
		labelNewReference.Name = StringDecoder.LookupString(-1692008896);
		labelNewReference.Size = new Size(71, 13);
		labelNewReference.TabIndex = 10;
		labelNewReference.Text = StringDecoder.LookupString(-1692091317);
		// txtNewReference
		txtNewReference.Location = new Point(312, 86);
		txtNewReference.Name = StringDecoder.LookupString(-1692091308);
		txtNewReference.Size = new Size(111, 20);
		txtNewReference.TabIndex = 2;
		// txtNewCode
		txtNewCode.Location = new Point(10, 86);
		txtNewCode.Name = StringDecoder.LookupString(-1692091295);
		txtNewCode.Size = new Size(222, 20);
		txtNewCode.TabIndex = 0;
		// txtNewDescription
		txtNewDescription.Location = new Point(12, 146);
		txtNewDescription.Name = StringDecoder.LookupString(-1692091278);
		txtNewDescription.Size = new Size(411, 20);
		txtNewDescription.TabIndex = 3;
		// buttonSaveAsOk
		buttonSaveAsOk.Location = new Point(238, 188);
		buttonSaveAsOk.Name = StringDecoder.LookupString(-1692058168);
		buttonSaveAsOk.Size = new Size(68, 29);
		buttonSaveAsOk.TabIndex = 4;
		buttonSaveAsOk.Text = StringDecoder.LookupString(-1692029806);
		buttonSaveAsOk.UseVisualStyleBackColor = true;
		buttonSaveAsOk.Click += new EventHandler(buttonSaveAsOk_Click);
		// labelSaveAsInfo
		labelSaveAsInfo.Location = new Point(9, 21);
		labelSaveAsInfo.Name = StringDecoder.LookupString(-1692008847);
		labelSaveAsInfo.Size = new Size(368, 38);
		labelSaveAsInfo.TabIndex = 8;
		labelSaveAsInfo.Text = StringDecoder.LookupString(-1692091362);
		// buttonSaveAsCancel
		buttonSaveAsCancel.Location = new Point(312, 188);
		buttonSaveAsCancel.Name = StringDecoder.LookupString(-1692091240);
		buttonSaveAsCancel.Size = new Size(111, 29);
		buttonSaveAsCancel.TabIndex = 5;
		buttonSaveAsCancel.Text = StringDecoder.LookupString(-1692031490);
		buttonSaveAsCancel.UseVisualStyleBackColor = true;
		buttonSaveAsCancel.Click += new EventHandler(buttonSaveAsCancel_Click);
		// labelNewCode
		labelNewCode.AutoSize = true;
		labelNewCode.Location = new Point(7, 70);
		labelNewCode.Name = StringDecoder.LookupString(-1692009578);
		labelNewCode.Size = new Size(91, 13);
		labelNewCode.TabIndex = 6;
		labelNewCode.Text = StringDecoder.LookupString(-1692091226);
		// labelNewDescription
		labelNewDescription.AutoSize = true;
		labelNewDescription.Location = new Point(9, 130);
		labelNewDescription.Name = StringDecoder.LookupString(-1692010112);
		labelNewDescription.Size = new Size(60, 13);
		labelNewDescription.TabIndex = 7;
		labelNewDescription.Text = StringDecoder.LookupString(-1692018031);
		// buttonSaveAsClose
		buttonSaveAsClose.ForeColor = Color.White;
		buttonSaveAsClose.Location = new Point(410, -2);
		buttonSaveAsClose.Name = StringDecoder.LookupString(-1692048688);
		buttonSaveAsClose.Size = new Size(32, 20);
		buttonSaveAsClose.TabIndex = 5;
		buttonSaveAsClose.Text = StringDecoder.LookupString(-1692020319);
		buttonSaveAsClose.TextAlign = ContentAlignment.TopCenter;
		buttonSaveAsClose.UseVisualStyleBackColor = false;
		buttonSaveAsClose.Click += new EventHandler(buttonSaveAsCancel_Click);
		// txtJobStatus
		txtJobStatus.BackColor = Color.White;
		txtJobStatus.Location = new Point(193, 3);
		txtJobStatus.Name = StringDecoder.LookupString(-1692091060);
		txtJobStatus.ReadOnly = true;
		txtJobStatus.Size = new Size(63, 20);
		txtJobStatus.TabIndex = 16;
		// txtpubJobDesc
		txtpubJobDesc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		txtpubJobDesc.BackColor = Color.White;
		txtpubJobDesc.Location = new Point(262, 3);
		txtpubJobDesc.Name = StringDecoder.LookupString(-1692091041);
		txtpubJobDesc.ReadOnly = true;
		txtpubJobDesc.Size = new Size(488, 20);
		txtpubJobDesc.TabIndex = 15;
		// txtJobCode
		txtJobCode.BackColor = Color.White;
		txtJobCode.Location = new Point(3, 3);
		txtJobCode.Name = StringDecoder.LookupString(-1692091031);
		txtJobCode.ReadOnly = true;
		txtJobCode.Size = new Size(184, 20);
		txtJobCode.TabIndex = 14;
		// rightMenu
		rightMenu.Items.AddRange(new ToolStripItem[] {
			openDetailItemMenuItem,
			openDetailItemNewMenuItem,
			separator1,
			separator2,
			separator3,
			moveDownMenuItem,
			removeDetailItemMenuItem,
			replaceDetailItemMenuItem,
			moveUpMenuItem});
		rightMenu.Name = StringDecoder.LookupString(-1692008566);
		rightMenu.Size = new Size(214, 154);
		rightMenu.Closing += new ToolStripDropDownClosingEventHandler(FTclosing);
		// openDetailItemMenuItem
		openDetailItemMenuItem.Name = StringDecoder.LookupString(-1692091016);
		openDetailItemMenuItem.Size = new Size(213, 22);
		openDetailItemMenuItem.Text = StringDecoder.LookupString(-1692091130);
		openDetailItemMenuItem.Click += new EventHandler(openDetailItemMenuItem_Click);
		// openDetailItemNewMenuItem
		openDetailItemNewMenuItem.Name = StringDecoder.LookupString(-1692091093);
		openDetailItemNewMenuItem.Size = new Size(213, 22);
		openDetailItemNewMenuItem.Text = StringDecoder.LookupString(-1692091086);
		openDetailItemNewMenuItem.Click += new EventHandler(openDetailItemNewMenuItem_Click);
		// separator1
		separator1.Name = StringDecoder.LookupString(-1692047898);
		separator1.Size = new Size(210, 6);
		// separator2
		separator2.Name = StringDecoder.LookupString(-1692029343);
		separator2.Size = new Size(210, 6);
		// separator3
		separator3.Name = StringDecoder.LookupString(-1692012888);
		separator3.Size = new Size(210, 6);
		// moveDownMenuItem
		moveDownMenuItem.Name = StringDecoder.LookupString(-1692090928);
		moveDownMenuItem.Size = new Size(213, 22);
		moveDownMenuItem.Text = StringDecoder.LookupString(-1692090896);
		moveDownMenuItem.Click += new EventHandler(moveDetailItemDownToolStripMenuItem_Click);
		// removeDetailItemMenuItem
		removeDetailItemMenuItem.Name = StringDecoder.LookupString(-1692084803);
		removeDetailItemMenuItem.Size = new Size(213, 22);
		removeDetailItemMenuItem.Text = StringDecoder.LookupString(-1692030014);
		removeDetailItemMenuItem.Click += new EventHandler(removeDetailItemToolStripMenuItem_Click);
		// replaceDetailItemMenuItem
		replaceDetailItemMenuItem.Name = StringDecoder.LookupString(-1692091008);
		replaceDetailItemMenuItem.Size = new Size(213, 22);
		replaceDetailItemMenuItem.Text = StringDecoder.LookupString(-1692090975);
		replaceDetailItemMenuItem.Click += new EventHandler(replaceDetailItem_Click);
		// moveUpMenuItem
		moveUpMenuItem.Name = StringDecoder.LookupString(-1692090953);
		moveUpMenuItem.Size = new Size(213, 22);
		moveUpMenuItem.Text = StringDecoder.LookupString(-1692093867);
		moveUpMenuItem.Click += new EventHandler(moveDetailItemUpToolStripMenuItem_Click);
		// labelTitle
		labelTitle.AutoSize = true;
		labelTitle.BackColor = Color.FromArgb(72, 138, 199);
		labelTitle.BorderStyle = BorderStyle.FixedSingle;
		labelTitle.Font = new Font(StringDecoder.LookupString(-1692018941), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		labelTitle.ForeColor = Color.White;
		labelTitle.Location = new Point(95, 3);
		labelTitle.Name = StringDecoder.LookupString(-1692009563);
		labelTitle.Padding = new Padding(5);
		labelTitle.Size = new Size(106, 27);
		labelTitle.TabIndex = 84;
		labelTitle.Text = StringDecoder.LookupString(-1692093845);
		labelTitle.TextAlign = ContentAlignment.MiddleLeft;
		// mainMenu
		mainMenu.Items.AddRange(new ToolStripItem[] {
			saveMenuItem,
			saveAsMenuItem,
			separator4,
			columnsMenuItem});
		mainMenu.Name = StringDecoder.LookupString(-1692008566);
		mainMenu.Size = new Size(136, 76);
		// saveMenuItem
		saveMenuItem.Name = StringDecoder.LookupString(-1692029242);
		saveMenuItem.Size = new Size(135, 22);
		saveMenuItem.Text = StringDecoder.LookupString(-1692008728);
		saveMenuItem.Click += new EventHandler(saveMenuItem_Click);
		// saveAsMenuItem
		saveAsMenuItem.Name = StringDecoder.LookupString(-1692093839);
		saveAsMenuItem.Size = new Size(135, 22);
		saveAsMenuItem.Text = StringDecoder.LookupString(-1692058035);
		saveAsMenuItem.Click += new EventHandler(saveAsMenuItem_Click);
		// separator4
		separator4.Name = StringDecoder.LookupString(-1692030164);
		separator4.Size = new Size(132, 6);
		separator4.Visible = false;
		// columnsMenuItem
		columnsMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			columnsHelpMenuItem,
			seeVol,
			seeWeight});
		columnsMenuItem.Name = StringDecoder.LookupString(-1692059222);
		columnsMenuItem.Size = new Size(135, 22);
		columnsMenuItem.Text = StringDecoder.LookupString(-1692093951);
		columnsMenuItem.Visible = false;
		// columnsHelpMenuItem
		columnsHelpMenuItem.Font = new Font(StringDecoder.LookupString(-1692093933), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
		columnsHelpMenuItem.Name = StringDecoder.LookupString(-1692093920);
		columnsHelpMenuItem.Size = new Size(158, 22);
		columnsHelpMenuItem.Text = StringDecoder.LookupString(-1692093756);
		columnsHelpMenuItem.Click += new EventHandler(columnsHelp_Click);
		// seeVol
		seeVol.CheckOnClick = true;
		seeVol.Name = StringDecoder.LookupString(-1692093741);
		seeVol.Size = new Size(158, 22);
		seeVol.Text = StringDecoder.LookupString(-1692093704);
		seeVol.CheckedChanged += new EventHandler(SeesVolWeiClick);
		// seeWeight
		seeWeight.CheckOnClick = true;
		seeWeight.Name = StringDecoder.LookupString(-1692093820);
		seeWeight.Size = new Size(158, 22);
		seeWeight.Text = StringDecoder.LookupString(-1692093806);
		seeWeight.CheckedChanged += new EventHandler(SeesWeiClick);
		// buttonAddItem
		buttonAddItem.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		buttonAddItem.BackColor = Color.White;
		buttonAddItem.Image = ImageResources.GetArrow();
		buttonAddItem.Location = new Point(968, 330);
		buttonAddItem.Name = StringDecoder.LookupString(-1692029891);
		buttonAddItem.Size = new Size(44, 44);
		buttonAddItem.TabIndex = 15;
		toolTips.SetToolTip(buttonAddItem, StringDecoder.LookupString(-1692093761));
		buttonAddItem.UseVisualStyleBackColor = false;
		buttonAddItem.Click += new EventHandler(buttonAddItem_Click);
		// buttonLockUnLock
		buttonLockUnLock.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		buttonLockUnLock.BackColor = Color.White;
		buttonLockUnLock.Image = ImageResources.GetShoppingCart();
		buttonLockUnLock.Location = new Point(968, 33);
		buttonLockUnLock.Name = StringDecoder.LookupString(-1692054656);
		buttonLockUnLock.Size = new Size(44, 44);
		buttonLockUnLock.TabIndex = 7;
		toolTips.SetToolTip(buttonLockUnLock, StringDecoder.LookupString(-1692093615));
		buttonLockUnLock.UseVisualStyleBackColor = false;
		buttonLockUnLock.Click += new EventHandler(buttonLockUnLock_Click);
		// buttonSaveChanges
		buttonSaveChanges.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		buttonSaveChanges.BackColor = Color.White;
		buttonSaveChanges.Image = ImageResources.GetArrow01();
		buttonSaveChanges.Location = new Point(968, 129);
		buttonSaveChanges.Name = StringDecoder.LookupString(-1692008742);
		buttonSaveChanges.Size = new Size(44, 44);
		buttonSaveChanges.TabIndex = 19;
		toolTips.SetToolTip(buttonSaveChanges, StringDecoder.LookupString(-1692093692));
		buttonSaveChanges.UseVisualStyleBackColor = false;
		buttonSaveChanges.EnabledChanged += new EventHandler(buttonSaveChanges_EnabledChanged);
		buttonSaveChanges.Click += new EventHandler(mySaveButtonClick);
		// buttonNewOrder
		buttonNewOrder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		buttonNewOrder.BackColor = Color.White;
		buttonNewOrder.Image = ImageResources.GetStar();
		buttonNewOrder.Location = new Point(968, 81);
		buttonNewOrder.Name = StringDecoder.LookupString(-1692093660);
		buttonNewOrder.Size = new Size(44, 44);
		buttonNewOrder.TabIndex = 14;
		toolTips.SetToolTip(buttonNewOrder, StringDecoder.LookupString(-1692093641));
		buttonNewOrder.UseVisualStyleBackColor = false;
		buttonNewOrder.Click += new EventHandler(buttonNewOrder_Click);
		// buttonMenu
		buttonMenu.BackColor = Color.White;
		buttonMenu.Image = ImageResources.GetChartS();
		buttonMenu.Location = new Point(48, 2);
		buttonMenu.Name = StringDecoder.LookupString(-1692008558);
		buttonMenu.Size = new Size(42, 29);
		buttonMenu.TabIndex = 85;
		buttonMenu.UseVisualStyleBackColor = false;
		buttonMenu.Click += new EventHandler(buttonMenu_Click);
		// buttonClose
		buttonClose.BackColor = Color.White;
		buttonClose.ForeColor = Color.White;
		buttonClose.Image = ImageResources.GetDvd();
		buttonClose.Location = new Point(9, 2);
		buttonClose.Name = StringDecoder.LookupString(-1692010409);
		buttonClose.Size = new Size(36, 29);
		buttonClose.TabIndex = 21;
		buttonClose.UseVisualStyleBackColor = false;
		buttonClose.Click += new EventHandler(buttonClose_Click);
		// openListItemMenuItem
		openListItemMenuItem.Name = StringDecoder.LookupString(-1692093461);
		openListItemMenuItem.Size = new Size(190, 22);
		openListItemMenuItem.Text = StringDecoder.LookupString(-1692067096);
		openListItemMenuItem.Click += new EventHandler(openListItemMenuItem_Click);
		// openListItemNewMenuItem
		openListItemNewMenuItem.Name = StringDecoder.LookupString(-1692093555);
		openListItemNewMenuItem.Size = new Size(190, 22);
		openListItemNewMenuItem.Text = StringDecoder.LookupString(-1692067175);
		openListItemNewMenuItem.Click += new EventHandler(openListItemNewMenuItem_Click);
		// listMenu
		listMenu.Items.AddRange(new ToolStripItem[] {
			openListItemMenuItem,
			openListItemNewMenuItem,
			whereUsedMenuItem});
		listMenu.Name = StringDecoder.LookupString(-1692008566);
		listMenu.Size = new Size(191, 70);
		// whereUsedMenuItem
		whereUsedMenuItem.Name = StringDecoder.LookupString(-1692093552);
		whereUsedMenuItem.Size = new Size(190, 22);
		whereUsedMenuItem.Text = StringDecoder.LookupString(-1692093506);
		whereUsedMenuItem.Click += new EventHandler(whereUsedMenuItem_Click);
		// panelUsage
		panelUsage.BorderStyle = BorderStyle.FixedSingle;
		panelUsage.Controls.Add(labelUsageTitle);
		panelUsage.Controls.Add(labelUsageClose);
		panelUsage.Controls.Add(dgvUsage);
		panelUsage.Location = new Point(166, 18);
		panelUsage.Name = StringDecoder.LookupString(-1692094389);
		panelUsage.Size = new Size(396, 329);
		panelUsage.TabIndex = 86;
		panelUsage.Visible = false;
		// labelUsageTitle
		labelUsageTitle.AutoSize = true;
		labelUsageTitle.Location = new Point(3, 9);
		labelUsageTitle.Name = StringDecoder.LookupString(-1692094378);
		labelUsageTitle.Size = new Size(35, 13);
		labelUsageTitle.TabIndex = 2;
		labelUsageTitle.Text = StringDecoder.LookupString(-1692023371);
		// labelUsageClose
		labelUsageClose.AutoSize = true;
		labelUsageClose.Location = new Point(377, 1);
		labelUsageClose.Name = StringDecoder.LookupString(-1692094342);
		labelUsageClose.Size = new Size(14, 13);
		labelUsageClose.TabIndex = 1;
		labelUsageClose.Text = StringDecoder.LookupString(-1692020319);
		labelUsageClose.Click += new EventHandler(labelUsageClose_Click);
		// dgvUsage
		dgvUsage.AllowUserToAddRows = false;
		dgvUsage.AllowUserToDeleteRows = false;
		dgvUsage.AllowUserToOrderColumns = true;
		dgvUsage.AllowUserToResizeRows = false;
		dgvUsage.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		dgvUsage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		dgvUsage.Location = new Point(3, 27);
		dgvUsage.Name = StringDecoder.LookupString(-1692094436);
		dgvUsage.RowHeadersVisible = false;
		dgvUsage.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		dgvUsage.Size = new Size(373, 297);
		dgvUsage.TabIndex = 0;
		// RecordGridPanel2
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(panelUsage);
		this.Controls.Add(labelTitle);
		this.Controls.Add(buttonMenu);
		this.Controls.Add(buttonClose);
		this.Controls.Add(buttonAddItem);
		this.Controls.Add(arrowDetail);
		this.Controls.Add(buttonLockUnLock);
		this.Controls.Add(buttonSaveChanges);
		this.Controls.Add(buttonNewOrder);
		this.Name = StringDecoder.LookupString(-1692068841);
		this.Size = new Size(1015, 536);
		this.Load += new EventHandler(a_formLoad);
		((ISupportInitialize)dgvList).EndInit();
		((ISupportInitialize)dgvDetail).EndInit();
		arrowDetail.Panel1.ResumeLayout(false);
		arrowDetail.Panel2.ResumeLayout(false);
		arrowDetail.Panel2.PerformLayout();
		((ISupportInitialize)arrowDetail).EndInit();
		arrowDetail.ResumeLayout(false);
		((ISupportInitialize)arrowList).EndInit();
		panelSaveAs.ResumeLayout(false);
		panelSaveAs.PerformLayout();
		panelSaveAsBody.ResumeLayout(false);
		panelSaveAsBody.PerformLayout();
		rightMenu.ResumeLayout(false);
		mainMenu.ResumeLayout(false);
		listMenu.ResumeLayout(false);
		panelUsage.ResumeLayout(false);
		panelUsage.PerformLayout();
		((ISupportInitialize)dgvUsage).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
