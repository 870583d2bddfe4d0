/*
 * A user control that loads, shows and edits one record with a grid of item lines, in a layout
 * chosen by the integer mode passed to the constructor. OnLoadInitialize stacks the panels and
 * starts the refresh timer. Clicking the mode button (OnModeButtonClick) stops that timer,
 * configures the grid columns for the mode, and loads the amount fields. It then either loads the
 * record named by the record id or opens the lookup panel to pick one. Grid edits to price,
 * quantity or column 13 recompute the line total. The GetNext/Reserve helpers query the database
 * for the next number in a series.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class DisplayPanel : UserControl
{
	/// <summary>
	/// Set to false both here and in the constructor.
	/// </summary>
	private bool editMode = false;

	/// <summary>
	/// Lowest number GetNextNumber may return; OnModeButtonClick sets it from the profile's main
	/// series start, but only in modes 1 and 8.
	/// </summary>
	private int minRecordNumber;

	/// <summary>
	/// Popup editor field; it is not used by any method in this file.
	/// </summary>
	private RecordEditor2 lookupPopup;

	private int printRowIndex;

	private int lastRowCount;

	private bool hasDifferences;

	private bool isBusy = false;

	private Point lastMenuPoint;

	/// <summary>
	/// Mode number given to the constructor. ConfigureGridColumns, OnModeButtonClick,
	/// ApplyReadOnlyRules and OnCellValueChanged branch on its values 1, 2, 4, 5, 8 and 9.
	/// </summary>
	private int actionState;

	/// <summary>
	/// Nonzero means OnModeButtonClick loads an existing record; zero sends it to the lookup panel.
	/// </summary>
	private int currentId;

	/// <summary>
	/// Passed to the parent's ReceiptSaved when a mode 5 record is saved through the allowDelete
	/// prompt.
	/// </summary>
	private int entryId;

	private int clientId;

	/// <summary>
	/// When true in mode 5 with a record loaded, OnModeButtonClick asks the save question and may
	/// remove this panel from its parent instead of finishing the normal load.
	/// </summary>
	public bool allowDelete;

	/// <summary>
	/// Button that BringToFrontAndClick clicks. It is taken from AppHelpers.MainButton in the
	/// constructor, not created by InitializeComponent.
	/// </summary>
	private Button primaryButton;

	/// <summary>
	/// At most one SearchPanel is kept here; OnEditButtonClick disposes the old one before adding a
	/// new one.
	/// </summary>
	private SearchPanel editorPanel;

	private bool editingActive = false;

	private bool isPrinting = false;

	private IContainer components;

	private DataGridView itemsGrid;

	private TextBox contactBox;

	private TextBox searchBox;

	private Label comboLabel;

	private TextBox customerNameBox;

	private TextBox codeBox;

	private DateTimePicker dateStartPicker;

	private Timer refreshTimer;

	private ComboBox categoryBox;

	private Panel lookupPanel;

	private ContextMenuStrip rowContextMenu;

	private ToolStripMenuItem editMenuItem;

	private ToolStripSeparator menuSeparator;

	private ToolStripMenuItem deleteMenuItem;

	private PrintDialog printDialog;

	private PrintPreviewDialog printPreviewDialog;

	private System.Drawing.Printing.PrintDocument printDocument;

	private Button newButton;

	private Button deleteButton;

	private Button headerInfoButton;

	private TextBox amountBox;

	private DateTimePicker entryDatePicker;

	private TextBox nameBox;

	private DateTimePicker dueDatePicker;

	private Panel detailPanel;

	private TextBox descriptionBox;

	private TextBox subtotalBox;

	private TextBox footerNoteBox;

	private TextBox firstRowBox;

	private TextBox amountBox2;

	private TextBox noteBox;

	private TextBox firstRowLabelBox;

	private TextBox descriptionBox2;

	private Label quantityLabel;

	private Button printButton;

	private Button actionButton;

	private Button backButton;

	private CheckBox flagCheckBox;

	private DateTimePicker dueDatePicker2;

	private TextBox dateBox;

	private Button applyButton;

	private ContextMenuStrip gridMenu;

	private ToolStripSeparator gridMenuSeparator1;

	private ToolStripMenuItem gridCopyItem;

	private ToolStripMenuItem deleteMenuItem2;

	private ToolStripSeparator gridMenuSeparator2;

	private ToolStripMenuItem gridClearItem;

	private System.Windows.Forms.ToolTip hintTip;

	private Panel popupPanel;

	private Button exportButton;

	private Button importButton;

	private ToolStripSeparator toolbarSeparator;

	private ToolStripMenuItem removeMenuItem;

	private Label footerLabel;

	private Panel actionPanel;

	private TextBox remarksBox;

	private PictureBox lookupIcon;

	private Button searchButton;

	private ToolStripMenuItem editMenuItem2;

	private DateTimePicker cellDatePicker;

	private TextBox altNameBox;

	private ToolStripMenuItem extraDateMenu;

	private TextBox personNameBox;

	private Button confirmButton;

	private Label captionLabel;

	private Button approveButton;

	private TextBox amountBox3;

	private TextBox balanceBox;

	private TextBox currencyBox;

	private Label quantityLabel2;

	private ComboBox categoryCombo;

	private TextBox categoryNoteBox;

	private TextBox modeStatusBox;

	private TextBox dateInfoBox;

	private TextBox customerBox;

	private TextBox vendorBox;

	private TextBox reasonBox;

	private Panel bottomPanel;

	private Panel formPanel;

	private TextBox qtyBox;

	private TextBox thirdRowLabelBox;

	private TextBox discountBox;

	private TextBox taxBox;

	private Panel backdropPanel;

	private TextBox titleBox;

	private TextBox subtitleBox;

	private TextBox ownerBox;

	private TextBox itemCodeEchoBox;

	private Panel summaryPanel;

	private TextBox summaryBox;

	private Label statusLabel;

	private Button exitButton;

	private Button closeButton;

	private TextBox anchorBox;

	private Label anchorLabel;

	private Button cancelButton;

	private Button refreshButton;

	private Button helpButton;

	private ToolStripMenuItem printMenuItem;

	private ToolStripMenuItem exportMenuItem;

	private ToolStripSeparator exportSeparator;

	private ContextMenuStrip actionMenu;

	private ToolStripMenuItem previewMenuItem;

	private ToolStripMenuItem saveMenuItem;

	private ToolStripMenuItem closeMenuItem;

	/// <summary>
	/// Snapshot of categoryNoteBox text taken at the end of OnModeButtonClick, after loading.
	/// </summary>
	private string categoryNote;

	/// <summary>
	/// Location id. It starts at 1, is replaced by AppHelpers.CurrentLocationId on load, and is
	/// raised back to 1 if below 1. It is the End of the SearchPanel range.
	/// </summary>
	private int userId;

	private string lastCode;

	/// <summary>
	/// Caption read when the control loads; mode 5's close path puts it back with SetCaption before
	/// removing the panel.
	/// </summary>
	private string recordCode;

	private string customerViewRemarks;

	private string editViewRemarks;

	/// <summary>
	/// Ids kept index-for-index with categoryBox.Items. Index 0 is always the placeholder with id
	/// -1, so a selected index maps straight to an id.
	/// </summary>
	private List<int> selectedIds;

	public string currentTitle;

	private bool isAutoNumbered;

	private string currentNote;

	/// <summary>
	/// The mode is only stored here; nothing is laid out until OnLoadInitialize and
	/// OnModeButtonClick run. primaryButton is read after InitializeComponent, so the designer
	/// setup cannot overwrite it.
	/// </summary>
	public DisplayPanel(int mode)
	{
		this.editMode = false;
		this.categoryNote = string.Empty;
		this.userId = 1;
		this.lastCode = string.Empty;
		this.recordCode = string.Empty;
		this.customerViewRemarks = string.Empty;
		this.editViewRemarks = string.Empty;
		this.selectedIds = new List<int>();
		this.currentTitle = string.Empty;
		this.isAutoNumbered = true;
		this.currentNote = string.Empty;
		this.InitializeComponent();
		this.primaryButton = AppHelpers.MainButton;
		this.actionState = mode;
	}

	public int GetMode()
	{
		return this.actionState;
	}

	public void SetMode(int value)
	{
		this.actionState = value;
	}

	public int GetRecordId()
	{
		return this.currentId;
	}

	public void SetRecordId(int value)
	{
		this.currentId = value;
	}

	public void SetSourceId(int value)
	{
		this.entryId = value;
	}

	public int GetSourceId()
	{
		return this.entryId;
	}

	/// <summary>
	/// Moves this control to index 0 of its parent's child list, which is the top of the z-order,
	/// then simulates a click on the shared main button. The control must already have a parent.
	/// </summary>
	public void BringToFrontAndClick()
	{
		base.Parent.Controls.SetChildIndex(this, 0);
		this.primaryButton.PerformClick();
	}

	/// <summary>
	/// Copies the profile's fourth series start into the static StateHolder. The state counts as
	/// enabled only for a start above zero, for example 500; a start of 0 disables it but is still
	/// stored as the level.
	/// </summary>
	private bool LoadFirstRecordState()
	{
		Profile profile = AppHelpers.GetProfile(0);
		StateHolder.IsEnabled = (profile.FourthSeriesStart > 0);
		StateHolder.Level = profile.FourthSeriesStart;
		return StateHolder.IsEnabled;
	}

	/// <summary>
	/// Reports the same value as IsEditing.
	/// </summary>
	public bool IsDataAvailable()
	{
		return this.IsEditing();
	}

	/// <summary>
	/// Rebuilds the grid as 17 columns: clears the rows, sets headers, widths and alignment, and
	/// hides columns 1, 2, 8, 9 and 16. Every column is made read-only, and then only the branch
	/// for the current mode reopens columns.
	/// </summary>
	private void ConfigureGridColumns()
	{
		int num = 0;
		this.itemsGrid.Rows.Clear();
		this.itemsGrid.ColumnCount = 17;
		this.itemsGrid.Columns[0].HeaderText = StringDecoder.LookupString(-1692012564);
		this.itemsGrid.Columns[0].Width = 35;
		this.itemsGrid.Columns[3].HeaderText = StringDecoder.LookupString(-1692012575);
		this.itemsGrid.Columns[3].Width = 50;
		this.itemsGrid.Columns[3].Width = 50;
		this.itemsGrid.Columns[4].HeaderText = StringDecoder.LookupString(-1692017185);
		this.itemsGrid.Columns[4].Width = 50;
		this.itemsGrid.Columns[1].HeaderText = StringDecoder.LookupString(-1692020175);
		this.itemsGrid.Columns[1].Width = 50;
		this.itemsGrid.Columns[1].Visible = false;
		this.itemsGrid.Columns[2].HeaderText = StringDecoder.LookupString(-1692017954);
		this.itemsGrid.Columns[2].Width = 50;
		this.itemsGrid.Columns[2].Visible = false;
		this.itemsGrid.Columns[5].HeaderText = string.Empty;
		this.itemsGrid.Columns[5].Width = 25;
		this.itemsGrid.Columns[6].HeaderText = StringDecoder.LookupString(-1692017939);
		this.itemsGrid.Columns[6].Width = 110;
		this.itemsGrid.Columns[7].HeaderText = StringDecoder.LookupString(-1692018031);
		this.itemsGrid.Columns[7].Width = 200;
		this.itemsGrid.Columns[8].HeaderText = StringDecoder.LookupString(-1692012550);
		this.itemsGrid.Columns[8].Width = 60;
		this.itemsGrid.Columns[8].Visible = false;
		this.itemsGrid.Columns[11].HeaderText = StringDecoder.LookupString(-1692012660);
		this.itemsGrid.Columns[11].Width = 80;
		this.itemsGrid.Columns[11].SortMode = DataGridViewColumnSortMode.NotSortable;
		this.itemsGrid.Columns[11].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.itemsGrid.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.itemsGrid.Columns[10].HeaderText = StringDecoder.LookupString(-1692012644);
		this.itemsGrid.Columns[10].SortMode = DataGridViewColumnSortMode.NotSortable;
		this.itemsGrid.Columns[10].Width = 80;
		this.itemsGrid.Columns[10].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.itemsGrid.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.itemsGrid.Columns[12].HeaderText = AppHelpers.ContactColumnHeader;
		this.itemsGrid.Columns[12].Width = 80;
		this.itemsGrid.Columns[12].SortMode = DataGridViewColumnSortMode.NotSortable;
		this.itemsGrid.Columns[12].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.itemsGrid.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.itemsGrid.Columns[13].HeaderText = StringDecoder.LookupString(-1692012656);
		this.itemsGrid.Columns[13].Width = 80;
		this.itemsGrid.Columns[13].SortMode = DataGridViewColumnSortMode.NotSortable;
		this.itemsGrid.Columns[13].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.itemsGrid.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.itemsGrid.Columns[14].HeaderText = StringDecoder.LookupString(-1692012634);
		this.itemsGrid.Columns[14].Width = 100;
		this.itemsGrid.Columns[14].SortMode = DataGridViewColumnSortMode.NotSortable;
		this.itemsGrid.Columns[14].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.itemsGrid.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.itemsGrid.Columns[14].DefaultCellStyle.Format = StringDecoder.LookupString(-1692012622);
		this.itemsGrid.Columns[15].HeaderText = StringDecoder.LookupString(-1692013494);
		this.itemsGrid.Columns[15].Width = 100;
		this.itemsGrid.Columns[15].SortMode = DataGridViewColumnSortMode.NotSortable;
		this.itemsGrid.Columns[15].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.itemsGrid.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.itemsGrid.Columns[16].HeaderText = StringDecoder.LookupString(-1692017206);
		this.itemsGrid.Columns[16].Visible = false;
		this.itemsGrid.Columns[9].HeaderText = StringDecoder.LookupString(-1692017899);
		this.itemsGrid.Columns[9].Visible = false;
		this.itemsGrid.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		// Lock every column first, so that a mode not listed below (for example 3) leaves the
		// whole grid read-only.
		num = 0;
		while (num < this.itemsGrid.ColumnCount)
		{
			this.itemsGrid.Columns[num].ReadOnly = true;
			num++;
		}
		if (this.actionState == 8 || this.actionState == 9)
		{
			this.modeStatusBox.Text = StringDecoder.LookupString(-1692013474);
			this.dateInfoBox.Text = StringDecoder.LookupString(-1692013467);
			this.customerBox.Text = StringDecoder.LookupString(-1692013450);
			this.reasonBox.Text = StringDecoder.LookupString(-1692013557);
		}
		// Modes 1 and 8 open price (10) and quantity (11) for editing and hide columns 12 and 13.
		// Column 14 is tinted but stays read-only; OnCellClick edits it through cellDatePicker.
		if (this.actionState == 1 || this.actionState == 8)
		{
			this.itemsGrid.Columns[10].ReadOnly = false;
			this.itemsGrid.Columns[10].DefaultCellStyle.BackColor = Color.Beige;
			this.itemsGrid.Columns[11].ReadOnly = false;
			this.itemsGrid.Columns[11].DefaultCellStyle.BackColor = Color.Beige;
			this.itemsGrid.Columns[12].Visible = false;
			this.itemsGrid.Columns[13].Visible = false;
			this.itemsGrid.Columns[14].DefaultCellStyle.BackColor = Color.Beige;
			this.bottomPanel.BringToFront();
			this.codeBox.Text = StringDecoder.LookupString(-1692013545);
			return;
		}
		// Modes 2 and 9 open the same columns as 1 and 8 but show columns 12 and 13.
		if (this.actionState == 2 || this.actionState == 9)
		{
			this.itemsGrid.Columns[10].ReadOnly = false;
			this.itemsGrid.Columns[10].DefaultCellStyle.BackColor = Color.Beige;
			this.itemsGrid.Columns[11].ReadOnly = false;
			this.itemsGrid.Columns[11].DefaultCellStyle.BackColor = Color.Beige;
			this.itemsGrid.Columns[12].Visible = true;
			this.itemsGrid.Columns[13].Visible = true;
			this.itemsGrid.Columns[14].DefaultCellStyle.BackColor = Color.Beige;
			this.bottomPanel.BringToFront();
			return;
		}
		else if (this.actionState == 4)
		{
			this.itemsGrid.Columns[5].Visible = false;
			this.itemsGrid.Columns[10].DefaultCellStyle.BackColor = Color.Beige;
			this.itemsGrid.Columns[10].ReadOnly = false;
			this.itemsGrid.Columns[10].Visible = false;
			this.itemsGrid.Columns[12].Visible = false;
			this.itemsGrid.Columns[13].HeaderText = StringDecoder.LookupString(-1692021029);
			this.itemsGrid.Columns[13].ReadOnly = false;
			this.itemsGrid.Columns[13].DefaultCellStyle.BackColor = Color.Beige;
			this.itemsGrid.Columns[14].ReadOnly = true;
			this.itemsGrid.Columns[15].Visible = false;
			this.itemsGrid.Columns[9].Visible = true;
			this.formPanel.BringToFront();
			this.modeStatusBox.Text = AppHelpers.ContactCaption;
			this.detailPanel.Visible = false;
			this.subtotalBox.Visible = false;
			this.entryDatePicker.Value = DateTime.Today;
			this.dueDatePicker.Value = DateTime.Today;
			this.printButton.Visible = false;
			this.footerLabel.Visible = false;
			return;
		}
		else if (this.actionState == 5)
		{
			this.itemsGrid.Columns[5].Visible = false;
			this.itemsGrid.Columns[10].DefaultCellStyle.BackColor = Color.Beige;
			this.itemsGrid.Columns[10].ReadOnly = false;
			this.itemsGrid.Columns[10].Visible = false;
			this.itemsGrid.Columns[13].HeaderText = StringDecoder.LookupString(-1692013528);
			this.itemsGrid.Columns[13].ReadOnly = false;
			this.itemsGrid.Columns[12].HeaderText = StringDecoder.LookupString(-1692013510);
			this.itemsGrid.Columns[12].Visible = false;
			this.itemsGrid.Columns[13].DefaultCellStyle.BackColor = Color.Beige;
			this.itemsGrid.Columns[14].ReadOnly = true;
			this.itemsGrid.Columns[15].Visible = false;
			this.itemsGrid.Columns[9].Visible = true;
			this.confirmButton.Visible = true;
			this.formPanel.BringToFront();
			this.modeStatusBox.Text = AppHelpers.ContactCaption;
			this.detailPanel.Visible = false;
			this.subtotalBox.Visible = false;
			this.printButton.Visible = false;
			this.footerLabel.Visible = false;
			this.headerInfoButton.Visible = false;
			this.codeBox.Visible = false;
		}
	}

	/// <summary>
	/// Runs two queries on one connection to fill the amount, label and flag boxes, then calls
	/// AlignRows. If a query returns no row, or reading it throws, the boxes get fixed default
	/// texts and zero amounts.
	/// </summary>
	private void LoadAmountsAndFlags()
	{
		IDbConnection dbConnection = DatabaseHelper.Connect();
		IDbCommand dbCommand = DatabaseHelper.CreateCommand(dbConnection);
		dbCommand.CommandText = StringDecoder.LookupString(-1692013374);
		double num = 0.0;
		string text = StringDecoder.LookupString(-1692013410);
		IDataReader dataReader = dbCommand.ExecuteReader();
		if (dataReader.Read())
		{
			try
			{
				num = AppHelpers.ParseNumber(dataReader[StringDecoder.LookupString(-1692013404)] + string.Empty);
				text = dataReader[StringDecoder.LookupString(-1692013377)] + string.Empty;
			}
			catch
			{
				num = 0.0;
				text = StringDecoder.LookupString(-1692013386);
			}
		}
		// The first reader is closed before the same command is reused for the second query.
		dataReader.Close();
		this.descriptionBox.Text = AppHelpers.FormatNumber(num, StringDecoder.LookupString(-1692013242));
		this.firstRowLabelBox.Text = text;
		text = StringDecoder.LookupString(-1692013221);
		num = 0.0;
		dbCommand.CommandText = StringDecoder.LookupString(-1692013208);
		dataReader = dbCommand.ExecuteReader();
		// The flag starts true. It is cleared only when the row's column equals one specific
		// string or when reading the row throws; if there is no row it stays true.
		bool flag = true;
		if (dataReader.Read())
		{
			try
			{
				text = (dataReader[StringDecoder.LookupString(-1692013404)] + string.Empty);
				num = AppHelpers.ParseNumber(dataReader[StringDecoder.LookupString(-1692013252)] + string.Empty);
				if (dataReader[StringDecoder.LookupString(-1692013257)] + string.Empty == StringDecoder.LookupString(-1692013106))
				{
					flag = false;
				}
			}
			catch
			{
				text = StringDecoder.LookupString(-1692013221);
				num = 0.0;
				flag = false;
			}
		}
		dataReader.Close();
		DatabaseHelper.CloseConnection(dbConnection);
		this.descriptionBox2.Text = text;
		this.amountBox2.Text = AppHelpers.FormatNumber(num, StringDecoder.LookupString(-1692013114));
		this.flagCheckBox.Checked = flag;
		this.AlignRows();
	}

	/// <summary>
	/// Places backdropPanel and formPanel exactly over bottomPanel and sends them back, so each
	/// mode can later raise the panel it needs. The lookup panel is stretched to cover the whole
	/// control until a mode hides it.
	/// </summary>
	private void OnLoadInitialize(object sender, EventArgs e)
	{
		this.backdropPanel.Location = this.bottomPanel.Location;
		this.backdropPanel.SendToBack();
		this.formPanel.Location = this.bottomPanel.Location;
		this.formPanel.SendToBack();
		this.titleBox.Text = AppHelpers.ContactCaption;
		this.userId = AppHelpers.CurrentLocationId;
		if (this.userId < 1)
		{
			this.userId = 1;
		}
		this.lookupPanel.Top = 0;
		this.lookupPanel.Left = 0;
		this.lookupPanel.Width = base.Width;
		this.lookupPanel.Height = base.Height;
		this.lookupPanel.Visible = true;
		this.recordCode = AppHelpers.GetCaption(this);
		this.dueDatePicker2.Value = DateTime.Today;
		this.dateBox.Visible = true;
		this.BackColor = AppHelpers.PanelBackColor;
		this.itemsGrid.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
		DataGridViewExtensions.SetBufferedDrawing(this.itemsGrid, true);
		this.refreshTimer.Enabled = true;
		AppHelpers.ApplyTheme(this);
	}

	/// <summary>
	/// KeyChar '\b' is Backspace. It re-shows dateBox and switches on editing only if editing is
	/// not already on.
	/// </summary>
	private void OnBackspaceKeyPress(object sender, KeyPressEventArgs keyPressEventArgs)
	{
		if (keyPressEventArgs.KeyChar == '\b')
		{
			this.dateBox.Visible = true;
			if (!this.IsEditing())
			{
				this.SetEditing(true);
			}
		}
	}

	/// <summary>
	/// Users with jobs level below 2 get the access-denied notice next to the clicked button and
	/// nothing else happens. Otherwise a new SearchPanel over the production range 0 to userId
	/// replaces any earlier one.
	/// </summary>
	private void OnEditButtonClick(object sender, EventArgs e)
	{
		if (AppHelpers.UserPermissions.JobsLevel < 2)
		{
			AppHelpers.ShowAccessDenied(((Button)sender).Parent, 2, ((Button)sender).Location);
			return;
		}
		this.lookupIcon.Visible = false;
		if (this.editorPanel != null)
		{
			this.editorPanel.Dispose();
		}
		Range range = default(Range);
		range.Source = EditorKind.Production;
		range.Start = 0;
		range.End = this.userId;
		this.editorPanel = new SearchPanel(range);
		this.Controls.Add(this.editorPanel);
	}

	/// <summary>
	/// Main load path. It stops the refresh timer, lays out the buttons, sets how the code box can
	/// be edited for the mode, configures the grid and loads the amounts. It then loads the record
	/// or opens the lookup, and finishes by recalculating totals and applying permission locks.
	/// Tabs stay locked from LockTabs(true) to LockTabs(false) while this runs.
	/// </summary>
	private void OnModeButtonClick(object sender, EventArgs e)
	{
		this.refreshTimer.Enabled = false;
		this.ResizeButtonLayout();
		// Mode 1 always lets the code be typed. Mode 8 lets it be typed only when main series
		// numbers do not come from the records. Every other mode hides the lookup panel and locks
		// the code.
		if (this.GetMode() == 1)
		{
			Profile profile = AppHelpers.GetProfile(0);
			this.minRecordNumber = profile.MainSeriesStart;
			this.codeBox.ReadOnly = false;
		}
		else if (this.GetMode() == 8)
		{
			Profile profile2 = AppHelpers.GetProfile(0);
			this.minRecordNumber = profile2.MainSeriesStart;
			this.codeBox.ReadOnly = AppHelpers.MainSeriesNumberFromRecords;
		}
		else
		{
			this.lookupPanel.Visible = false;
			this.codeBox.ReadOnly = true;
		}
		this.ApplyColumnLayout();
		AppHelpers.LockTabs(true);
		this.ConfigureGridColumns();
		this.LoadAmountsAndFlags();
		// The category combo and its note are shown only when the flag is set and
		// FillReferenceCombo returns true.
		if (AppHelpers.cwa)
		{
			bool visible = AppHelpers.FillReferenceCombo(this.categoryCombo);
			this.categoryCombo.Visible = visible;
			this.categoryNoteBox.Visible = visible;
		}
		else
		{
			this.categoryCombo.Visible = false;
			this.categoryNoteBox.Visible = false;
		}
		// Modes 1 and 8 have no case here. With a nonzero record id they skip straight to the
		// shared steps after the switch.
		if (this.currentId != 0)
		{
			int num = this.actionState;
			switch (num)
			{
			case 2:
				this.LoadDocument();
				this.newButton.Enabled = true;
				this.deleteButton.Enabled = true;
				this.actionButton.Enabled = false;
				this.lookupPanel.Visible = false;
				this.bottomPanel.BringToFront();
				this.modeStatusBox.Text = StringDecoder.LookupString(-1692013093);
				break;
			// Mode 4 lays a new read-only TextBox over categoryBox, copying its text, so the
			// chosen category is shown but cannot be changed. The box is not kept in a field.
			case 4:
			{
				this.LoadItemsGrid();
				this.newButton.Enabled = false;
				this.deleteButton.Enabled = false;
				TextBox textBox = new TextBox();
				this.lookupPanel.Controls.Add(textBox);
				this.comboLabel.BringToFront();
				textBox.Location = this.categoryBox.Location;
				textBox.Size = this.categoryBox.Size;
				textBox.BringToFront();
				textBox.Text = this.categoryBox.Text;
				textBox.ReadOnly = true;
				textBox.BackColor = Color.White;
				this.formPanel.BringToFront();
				this.modeStatusBox.Text = AppHelpers.ContactCaption;
				this.backButton.BringToFront();
				this.extraDateMenu.Checked = true;
				this.extraDateMenu.Visible = false;
				this.itemsGrid.Columns[14].Visible = false;
				break;
			}
			case 5:
				this.LoadItemsGrid();
				this.newButton.Enabled = true;
				this.deleteButton.Enabled = true;
				this.actionButton.Enabled = false;
				this.lookupPanel.Visible = false;
				this.formPanel.BringToFront();
				this.modeStatusBox.Text = AppHelpers.ContactCaption;
				this.extraDateMenu.Checked = true;
				this.extraDateMenu.Visible = false;
				if (this.itemsGrid.ColumnCount >= 14)
				{
					this.itemsGrid.Columns[14].Visible = false;
				}
				// When allowDelete is set, the user is asked a yes/no question. Yes saves the
				// record, releases the items and reports entryId to a ContainerView parent. With
				// either answer, a parent whose name matches gets its caption restored and this
				// panel removed.
				if (this.allowDelete)
				{
					this.actionPanel.Visible = false;
					this.HideWarning(null, null);
					if (MessageBox.Show(StringDecoder.LookupString(-1692013082), string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						this.TrySaveRecord();
						this.ReleaseItems();
						if (base.Parent.Name == StringDecoder.LookupString(-1692015935))
						{
							((ContainerView)base.Parent).ReceiptSaved(this.entryId);
						}
					}
					if (base.Parent.Name == StringDecoder.LookupString(-1692015935))
					{
						AppHelpers.SetCaption(this, this.recordCode);
						((ContainerView)base.Parent).ChildPanelClosed();
						base.Parent.Controls.Remove(this);
					}
					// Returns early, so RecalculateTotals, the unlock of tabs and the read-only
					// rules below never run on this path.
					return;
				}
				break;
			case 9:
				this.LoadDocument();
				this.newButton.Enabled = true;
				this.deleteButton.Enabled = true;
				this.actionButton.Enabled = true;
				this.lookupPanel.Visible = false;
				this.bottomPanel.BringToFront();
				this.modeStatusBox.Text = StringDecoder.LookupString(-1692013474);
				break;
			}
		}
		else
		{
			// No record id: fill the lookup combo, reset the start date to today, and disable the
			// navigation buttons until a record is picked.
			this.LoadLookupItems();
			this.categoryBox.Text = StringDecoder.LookupString(-1692015892);
			this.lookupPanel.BringToFront();
			this.lookupPanel.Visible = true;
			this.categoryBox.Location = this.anchorBox.Location;
			this.anchorLabel.Location = this.comboLabel.Location;
			this.contactBox.BringToFront();
			this.cancelButton.BringToFront();
			this.dateStartPicker.Value = DateTime.Today;
			this.dateBox.Visible = true;
			this.backButton.Enabled = false;
			this.newButton.Enabled = false;
			this.deleteButton.Enabled = false;
			this.actionButton.Enabled = false;
			this.lookupIcon.Left = this.itemsGrid.Right - this.lookupIcon.Width - 2;
			this.lookupIcon.Visible = true;
			// Count 1 means only the placeholder entry from LoadLookupItems exists. In that case a
			// message is shown and the lookup popup opens instead.
			if (this.categoryBox.Items.Count > 1)
			{
				this.categoryBox.DroppedDown = true;
			}
			else
			{
				MessageBox.Show(StringDecoder.LookupString(-1692015878), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.ShowLookupPopup(true);
			}
			this.categoryBox.DroppedDown = true;
			this.extraDateMenu.Checked = true;
			this.itemsGrid.Columns[14].Visible = false;
			this.categoryBox.Focus();
		}
		this.RecalculateTotals();
		AppHelpers.LockTabs(false);
		this.ApplyReadOnlyRules();
		this.categoryNote = this.categoryNoteBox.Text;
		this.editingActive = false;
	}

	/// <summary>
	/// With a font above 11 points, each button in actionPanel is shrunk to 80% of its height, for
	/// example 30 to 24 pixels. The buttons are then stacked from the top with 1-pixel gaps and a
	/// 5-pixel gap above printButton.
	/// </summary>
	private void ResizeButtonLayout()
	{
		if (this.Font.Size > 11f)
		{
			foreach (Control control in this.actionPanel.Controls)
			{
				if (control is Button)
				{
					control.Height = (int)((double)control.Height * 0.8);
				}
			}
		}
		this.approveButton.Top = 0;
		this.searchButton.Top = this.approveButton.Bottom + 1;
		this.newButton.Top = this.searchButton.Bottom + 1;
		this.deleteButton.Top = this.newButton.Bottom + 1;
		this.actionButton.Top = this.deleteButton.Bottom + 1;
		this.printButton.Top = this.actionButton.Bottom + 5;
		this.footerLabel.Top = this.printButton.Bottom + 1;
		// lookupIcon sits in this control's coordinates, so actionPanel's Top is added to the
		// print button's offset inside the panel.
		this.lookupIcon.Top = this.actionPanel.Top + this.printButton.Top - 10;
	}

	/// <summary>
	/// Jobs level below 2 locks the header fields, the remarks, every TextBox in detailPanel and
	/// the category controls. The grid is locked only in mode 2.
	/// </summary>
	private void ApplyReadOnlyRules()
	{
		if (AppHelpers.UserPermissions.JobsLevel < 2)
		{
			this.customerNameBox.ReadOnly = true;
			this.dateStartPicker.Enabled = false;
			this.dateBox.ReadOnly = true;
			this.dueDatePicker2.Enabled = false;
			if (this.GetMode() == 2)
			{
				this.itemsGrid.ReadOnly = true;
			}
			this.remarksBox.ReadOnly = true;
			foreach (Control control in this.detailPanel.Controls)
			{
				if (control is TextBox)
				{
					((TextBox)control).ReadOnly = true;
				}
			}
			this.categoryCombo.Enabled = false;
			this.categoryNoteBox.Enabled = false;
		}
		// Mode 5 uses a separate right (ReceiptsLevel) to lock its dates and grid.
		if (this.GetMode() == 5)
		{
			int receiptsLevel = AppHelpers.UserPermissions.ReceiptsLevel;
			if (receiptsLevel < 2)
			{
				this.entryDatePicker.Enabled = false;
				this.dueDatePicker.Enabled = false;
				this.itemsGrid.ReadOnly = true;
			}
		}
	}

	/// <summary>
	/// Rebuilds the lookup combo and selectedIds together. The placeholder text is added first with
	/// id -1, then one entry per row read, with the name trimmed and the id parsed and truncated to
	/// an int.
	/// </summary>
	private void LoadLookupItems()
	{
		this.categoryBox.Items.Clear();
		this.selectedIds.Clear();
		this.categoryBox.Items.Add(StringDecoder.LookupString(-1692015795));
		this.selectedIds.Add(-1);
		IDbConnection dbConnection = DatabaseHelper.Connect();
		IDbCommand dbCommand = DatabaseHelper.CreateCommand(dbConnection);
		dbCommand.CommandText = StringDecoder.LookupString(-1692015785);
		IDataReader dataReader = dbCommand.ExecuteReader();
		while (dataReader.Read())
		{
			this.categoryBox.Items.Add((dataReader[StringDecoder.LookupString(-1692012311)] + string.Empty).Trim());
			this.selectedIds.Add((int)AppHelpers.ParseNumber(dataReader[StringDecoder.LookupString(-1692014045)] + string.Empty));
		}
		DatabaseHelper.CloseConnection(dbConnection);
	}

	/// <summary>
	/// Appends one grid line built from cells of a row taken from another grid. Source cell 1 goes
	/// to column 4, cell 3 to column 2, cell 7 to column 7 and cell 14 to price column 10. Cell 4
	/// goes to column 6, with cell 5 added inside fixed surrounding strings only when cell 5 is not
	/// empty.
	/// </summary>
	public void AddGridRow(DataGridViewRow dataGridViewRow)
	{
		this.itemsGrid.Rows.Add();
		int rowIndex = this.itemsGrid.RowCount - 1;
		this.itemsGrid[3, rowIndex].Value = string.Empty;
		this.itemsGrid[3, rowIndex].Style.BackColor = Color.Khaki;
		this.itemsGrid[3, rowIndex].ReadOnly = false;
		this.itemsGrid[4, rowIndex].Value = dataGridViewRow.Cells[1].Value;
		this.itemsGrid[1, rowIndex].Value = 0;
		this.itemsGrid[2, rowIndex].Value = dataGridViewRow.Cells[3].Value;
		// Column 5 becomes a button cell. Its label is the exact string OnCellClick compares
		// against to open the row menu.
		this.itemsGrid[5, rowIndex] = new DataGridViewButtonCell();
		this.itemsGrid[5, rowIndex].Value = StringDecoder.LookupString(-1692017393);
		string value = string.Concat(dataGridViewRow.Cells[4].Value);
		if (string.Concat(dataGridViewRow.Cells[5].Value) != string.Empty)
		{
			string text = value;
			value = string.Concat(new object[]
			{
				text,
				StringDecoder.LookupString(-1692015826),
				dataGridViewRow.Cells[5].Value,
				StringDecoder.LookupString(-1692019251)
			});
		}
		this.itemsGrid[6, rowIndex].Value = value;
		this.itemsGrid[7, rowIndex].Value = dataGridViewRow.Cells[7].Value;
		// Setting price and quantity raises CellValueChanged, so OnCellValueChanged fills line
		// total column 15 and the totals for this row.
		this.itemsGrid[10, rowIndex].Value = dataGridViewRow.Cells[14].Value;
		this.itemsGrid[10, rowIndex].Style.BackColor = Color.Khaki;
		this.itemsGrid[11, rowIndex].Value = StringDecoder.LookupString(-1692017371);
		this.itemsGrid[11, rowIndex].Style.BackColor = Color.Khaki;
		// The cursor is moved to the new row, then row numbers and the view mode are refreshed.
		this.itemsGrid.CurrentCell = this.itemsGrid[6, rowIndex];
		this.RenumberRows();
		this.ApplyViewMode(null, null);
	}

	private void OnCellValueChanged(object sender, DataGridViewCellEventArgs dataGridViewCellEventArgs)
	{
		int columnIndex = dataGridViewCellEventArgs.ColumnIndex;
		int rowIndex = dataGridViewCellEventArgs.RowIndex;
		if (rowIndex < 0)
		{
			return;
		}
		// Quantity (11), price (10) and column 13 feed the line total in column 15. Writing the
		// formatted price back to column 10 raises this event again; that second pass recomputes
		// the same values. The price is written only when its text changes, because Mono raises
		// the event even for an unchanged value.
		if (columnIndex == 11 || columnIndex == 10 || columnIndex == 13)
		{
			double num = AppHelpers.ParseNumber(this.itemsGrid[11, rowIndex].Value + string.Empty);
			double num2 = AppHelpers.ParseNumber(this.itemsGrid[10, rowIndex].Value + string.Empty);
			double num3 = AppHelpers.ParseNumber(this.itemsGrid[13, rowIndex].Value + string.Empty);
			double num4 = 0.0;
			string price = AppHelpers.FormatNumber(num2, AppHelpers.NumberFormat);
			if (this.itemsGrid[10, rowIndex].Value + string.Empty != price)
			{
				this.itemsGrid[10, rowIndex].Value = price;
			}
			// Modes 1, 2, 8 and 9 use quantity × price; every other mode uses column 13 × price.
			// For example, quantity 3 at price 2.5 gives 7.5, formatted with the shared number
			// format.
			if (this.actionState == 1 || this.actionState == 2 || this.actionState == 8 || this.actionState == 9)
			{
				num4 = num * num2;
			}
			else
			{
				num4 = num3 * num2;
			}
			this.itemsGrid[15, rowIndex].Value = AppHelpers.FormatNumber(num4, AppHelpers.NumberFormat);
			this.RecalculateTotals();
			return;
		}
		// A change in column 14 does not affect the total; it only reapplies the view mode.
		if (columnIndex == 14)
		{
			this.ApplyViewMode(null, null);
		}
	}

	/// <summary>
	/// Header clicks (row or column index below 0) only reset the selection mode. A click on a
	/// row's button cell selects the whole row and opens the row menu 15 pixels below and right of
	/// the mouse.
	/// </summary>
	private void OnCellClick(object sender, DataGridViewCellEventArgs dataGridViewCellEventArgs)
	{
		this.HideWarning(null, null);
		int rowIndex = dataGridViewCellEventArgs.RowIndex;
		int columnIndex = dataGridViewCellEventArgs.ColumnIndex;
		this.itemsGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
		if (rowIndex < 0 || columnIndex < 0)
		{
			return;
		}
		if (this.itemsGrid[columnIndex, rowIndex].Value + string.Empty == StringDecoder.LookupString(-1692017393))
		{
			this.itemsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.itemsGrid.Rows[rowIndex].Selected = true;
			// The delete item is shown only when hidden column 16 holds one specific marker value.
			if (this.itemsGrid[16, rowIndex].Value + string.Empty == StringDecoder.LookupString(-1692015809))
			{
				this.deleteMenuItem.Visible = true;
			}
			else
			{
				this.deleteMenuItem.Visible = false;
			}
			this.rowContextMenu.Show(Control.MousePosition.X + 15, Control.MousePosition.Y + 15);
			// Stores the menu position in this control's coordinates, 15 pixels lower to match
			// where the menu was shown.
			this.lastMenuPoint = base.PointToClient(Control.MousePosition);
			this.lastMenuPoint.Y += 15;
			if (AppHelpers.UserPermissions.JobsLevel < 2)
			{
				this.editMenuItem.Enabled = false;
			}
			if (AppHelpers.UserPermissions.ProductionOrdersLevel < 1)
			{
				this.deleteMenuItem.Enabled = false;
				return;
			}
		}
		else
		{
			// Price and quantity enter edit mode at once, but only for jobs level above 1.
			if (columnIndex == 11 || columnIndex == 10)
			{
				if (AppHelpers.UserPermissions.JobsLevel > 1)
				{
					this.itemsGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
					this.itemsGrid.BeginEdit(true);
					return;
				}
			}
			else
			{
				// Column 14 is edited through cellDatePicker placed at the mouse. If the cell text
				// cannot be converted to a date, the picker starts at today.
				if (columnIndex == 14)
				{
					if (AppHelpers.UserPermissions.JobsLevel > 1)
					{
						this.cellDatePicker.Location = base.PointToClient(Control.MousePosition);
						this.cellDatePicker.BringToFront();
						this.cellDatePicker.Show();
						try
						{
							this.cellDatePicker.Value = Convert.ToDateTime(this.itemsGrid[14, rowIndex].Value + string.Empty);
						}
						catch
						{
							this.cellDatePicker.Value = DateTime.Today;
						}
						this.cellDatePicker.Focus();
					}
				}
			}
		}
	}

	/// <summary>
	/// Looks up the id at the same index in selectedIds. A positive id loads that record's header.
	/// The placeholder id -1, or any id of 0 or less, clears the contact and opens the lookup
	/// popup.
	/// </summary>
	private void OnComboSelectionChanged(object sender, EventArgs e)
	{
		if (this.categoryBox.SelectedIndex < 0)
		{
			return;
		}
		int num = this.selectedIds[this.categoryBox.SelectedIndex];
		if (num > 0)
		{
			this.LoadHeader(num);
			this.cancelButton.Enabled = true;
		}
		else
		{
			this.contactBox.Text = string.Empty;
			this.ShowLookupPopup(true);
		}
		this.cancelButton.Focus();
	}

	/// <summary>
	/// Reads one scalar and returns it plus one, never less than minRecordNumber. A scalar of 41
	/// with a minimum of 100 returns 100; a scalar of 150 returns 151. A failed query or a negative
	/// value counts as 0, so the result is then 1 or the minimum.
	/// </summary>
	private int GetNextNumber()
	{
		int num = 0;
		IDbConnection dbConnection = DatabaseHelper.Connect();
		IDbCommand dbCommand = DatabaseHelper.CreateCommand(dbConnection);
		dbCommand.CommandText = StringDecoder.LookupString(-1692015817);
		try
		{
			num = AppHelpers.ToInt(dbCommand.ExecuteScalar());
		}
		catch
		{
		}
		DatabaseHelper.CloseConnection(dbConnection);
		if (num < 0)
		{
			num = 0;
		}
		num++;
		if (this.minRecordNumber > num)
		{
			return this.minRecordNumber;
		}
		return num;
	}

	/// <summary>
	/// When numbers come from the records this is GetNextNumber. Otherwise one row is read and its
	/// value minus one is returned. If no row exists, a second command runs and the result is -1.
	/// </summary>
	private int ReserveNextNumber()
	{
		if (AppHelpers.MainSeriesNumberFromRecords)
		{
			return this.GetNextNumber();
		}
		int num = 0;
		bool flag = false;
		IDbConnection dbConnection = DatabaseHelper.Connect();
		IDbCommand dbCommand = DatabaseHelper.CreateCommand(dbConnection);
		dbCommand.CommandText = StringDecoder.LookupString(-1692015643);
		IDataReader dataReader = dbCommand.ExecuteReader();
		if (dataReader.Read())
		{
			num = (int)AppHelpers.ParseNumber(dataReader[StringDecoder.LookupString(-1692015706)] + string.Empty);
			flag = true;
		}
		dataReader.Close();
		if (!flag)
		{
			dbCommand.CommandText = StringDecoder.LookupString(-1692015689);
			dbCommand.ExecuteNonQuery();
		}
		DatabaseHelper.CloseConnection(dbConnection);
		return num - 1;
	}

	/// <summary>
	/// Reads one scalar and returns it plus one. Values below 1 and query errors count as 0, so the
	/// result is at least 1; for example, 7 gives 8.
	/// </summary>
	private int GetNextSequence()
	{
		int num = 0;
		IDbConnection dbConnection = DatabaseHelper.Connect();
		IDbCommand dbCommand = DatabaseHelper.CreateCommand(dbConnection);
		dbCommand.CommandText = StringDecoder.LookupString(-1692016631);
		try
		{
			num = AppHelpers.ToInt(dbCommand.ExecuteScalar());
		}
		catch
		{
		}
		if (num < 1)
		{
			num = 0;
		}
		num++;
		DatabaseHelper.CloseConnection(dbConnection);
		return num;
	}

	/// <summary>
	/// Runs on the caller's command and connection. The caller opens and closes them. It appends
	/// the value to the query text, and the result follows the same rule as GetNextSequence: at
	/// least 1, otherwise the scalar plus one.
	/// </summary>
	private int ReadPrefixedNumber(IDbCommand command, int value)
	{
		int num = 0;
		command.CommandText = StringDecoder.LookupString(-1692016580) + value;
		try
		{
			num = AppHelpers.ToInt(command.ExecuteScalar());
		}
		catch
		{
		}
		if (num < 1)
		{
			num = 0;
		}
		num++;
		return num;
	}
}
