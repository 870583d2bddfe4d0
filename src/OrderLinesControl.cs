/*
 * A WinForms user control that lists the order lines for one item and order in a grid, adds new
 * lines through an entry panel, edits dates, PO text and quantity in place, and deletes or closes
 * lines from a context menu. Load hides the entry panel and starts a timer. The timer's first tick
 * fills the grid through LoadLines, reads plan mode into the static SessionState, and opens the
 * entry panel when there are no lines. Grid edits mark hidden column 13 with "new" and enable the
 * OK button, which writes every marked row back to om02. Save inserts a line from the entry panel,
 * and Delete picks its action from the purchase type in hidden column 11; both reload the grid and
 * notify AppHelpers.MainForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class OrderLinesControl : UserControl
{
	/// <summary>
	/// These fields are static, so every instance of this control shares them. Each CheckPlanMode
	/// call overwrites them, and Save, AddButton, PlanInfoButton and GetPlanNumber read whatever
	/// the latest call stored.
	/// </summary>
	private static class SessionState
	{
		public static bool IsLocked;

		public static int MaxQuantity;
	}

	private IContainer components;

	private Panel mainPanel;

	private Panel entryPanel;

	private Button cancelButton;

	private Label partNumberLabel;

	private Button saveButton;

	private TextBox quantityBox;

	private TextBox wantedDateBox;

	private TextBox partNumberBox;

	private Label wantedDateLabel;

	private Label quantityLabel;

	private DateTimePicker wantedDatePicker;

	private Label wantedDateCalcLabel;

	private Label titleLabel;

	private DataGridView grid;

	private TextBox partInfoBox;

	private Button closeButton;

	private Timer startupTimer;

	private Label poNumberLabel;

	private Button editButton;

	private Button planInfoButton;

	private Label shortageLabel;

	private Label requestLabel;

	private Button addButton;

	private Label commentLabel;

	private TextBox commentBox;

	private ContextMenuStrip gridMenu;

	private ToolStripMenuItem closeLineMenuItem;

	private ToolStripMenuItem newPoMenuItem;

	private ToolStripSeparator menuSeparator;

	private ToolStripMenuItem deleteMenuItem;

	private DateTimePicker requestDatePicker;

	private Button okButton;

	private Label purchaseDateLabel;

	private Label purchaseDateCalcLabel;

	private TextBox purchaseDateBox;

	private DateTimePicker purchaseDatePicker;

	private DateTimePicker deliveryDatePicker;

	private ContextMenuStrip dateMenu;

	private ToolStripMenuItem setNullMenuItem;

	/// <summary>
	/// itemId and orderId are put straight into the SQL text in LoadLines and in Save's insert.
	/// </summary>
	private int itemId;

	private int orderId;

	/// <summary>
	/// Set when a column-7 (quantity) edit begins. OkButton_Click consumes it so
	/// AppHelpers.RecalculateItem runs after a quantity change.
	/// </summary>
	private bool quantityEdited;

	/// <summary>
	/// These two are true only while Grid_CellClick loads a cell's value into a floating picker.
	/// The ValueChanged handlers check them so that loading a value is not treated as a user edit.
	/// </summary>
	private bool suppressRequestDate;

	private bool suppressDeliveryDate;

	/// <summary>
	/// Both stay -1 with the two-argument constructor. While lineId is below 1, LoadLines selects
	/// by item and order instead of a single line id.
	/// </summary>
	private int requestId = -1;

	private int lineId = -1;

	/// <summary>
	/// Shows every line of the given item and order, with no request or line filter.
	/// </summary>
	public OrderLinesControl(int itemId, int orderId)
	{
		InitializeComponent();
		this.itemId = itemId;
		this.orderId = orderId;
		requestId = -1;
		lineId = -1;
	}

	/// <summary>
	/// Limits the grid to one line when lineId is at least 1. Both ids are also written into the
	/// insert that Save issues.
	/// </summary>
	public OrderLinesControl(int requestId, int lineId, int itemId, int orderId)
	{
		InitializeComponent();
		this.itemId = itemId;
		this.orderId = orderId;
		this.requestId = requestId;
		this.lineId = lineId;
	}

	/// <summary>
	/// The timer and both context menus are created with components as their container, so
	/// disposing components here disposes them too.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// requestDatePicker and deliveryDatePicker start hidden and are later moved over grid cells 5
	/// and 6. wantedDateBox and purchaseDateBox are read-only boxes at the same spots as
	/// wantedDatePicker and purchaseDatePicker. Save reads their Visible state to tell whether a
	/// date was picked.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		mainPanel = new Panel();
		deliveryDatePicker = new DateTimePicker();
		okButton = new Button();
		requestDatePicker = new DateTimePicker();
		requestLabel = new Label();
		addButton = new Button();
		shortageLabel = new Label();
		entryPanel = new Panel();
		purchaseDateLabel = new Label();
		purchaseDateBox = new TextBox();
		purchaseDatePicker = new DateTimePicker();
		poNumberLabel = new Label();
		commentLabel = new Label();
		commentBox = new TextBox();
		planInfoButton = new Button();
		editButton = new Button();
		cancelButton = new Button();
		partNumberLabel = new Label();
		saveButton = new Button();
		quantityBox = new TextBox();
		wantedDateBox = new TextBox();
		partNumberBox = new TextBox();
		wantedDateLabel = new Label();
		quantityLabel = new Label();
		wantedDatePicker = new DateTimePicker();
		wantedDateCalcLabel = new Label();
		purchaseDateCalcLabel = new Label();
		grid = new DataGridView();
		partInfoBox = new TextBox();
		titleLabel = new Label();
		closeButton = new Button();
		startupTimer = new Timer(components);
		gridMenu = new ContextMenuStrip(components);
		closeLineMenuItem = new ToolStripMenuItem();
		newPoMenuItem = new ToolStripMenuItem();
		menuSeparator = new ToolStripSeparator();
		deleteMenuItem = new ToolStripMenuItem();
		dateMenu = new ContextMenuStrip(components);
		setNullMenuItem = new ToolStripMenuItem();
		mainPanel.SuspendLayout();
		entryPanel.SuspendLayout();
		((ISupportInitialize)grid).BeginInit();
		gridMenu.SuspendLayout();
		dateMenu.SuspendLayout();
		SuspendLayout();
		mainPanel.BackColor = SystemColors.Control;
		mainPanel.Controls.Add(deliveryDatePicker);
		mainPanel.Controls.Add(okButton);
		mainPanel.Controls.Add(requestDatePicker);
		mainPanel.Controls.Add(requestLabel);
		mainPanel.Controls.Add(addButton);
		mainPanel.Controls.Add(shortageLabel);
		mainPanel.Controls.Add(entryPanel);
		mainPanel.Controls.Add(grid);
		mainPanel.Controls.Add(partInfoBox);
		mainPanel.Location = new Point(3, 20);
		mainPanel.Name = "Panel2";
		mainPanel.Size = new Size(656, 331);
		mainPanel.TabIndex = 102;
		deliveryDatePicker.Format = DateTimePickerFormat.Short;
		deliveryDatePicker.Location = new Point(159, 263);
		deliveryDatePicker.Name = "dp62";
		deliveryDatePicker.Size = new Size(118, 20);
		deliveryDatePicker.TabIndex = 106;
		deliveryDatePicker.Visible = false;
		deliveryDatePicker.CloseUp += DeliveryDatePicker_CloseUp;
		deliveryDatePicker.ValueChanged += DeliveryDatePicker_ValueChanged;
		okButton.BackColor = Color.White;
		okButton.Enabled = false;
		okButton.Image = ImageResources.GetArrow01();
		okButton.Location = new Point(596, 144);
		okButton.Name = "btnOK";
		okButton.Size = new Size(44, 44);
		okButton.TabIndex = 105;
		okButton.UseVisualStyleBackColor = false;
		okButton.Click += OkButton_Click;
		requestDatePicker.Format = DateTimePickerFormat.Short;
		requestDatePicker.Location = new Point(20, 263);
		requestDatePicker.Name = "dp61";
		requestDatePicker.Size = new Size(118, 20);
		requestDatePicker.TabIndex = 104;
		requestDatePicker.Visible = false;
		requestDatePicker.CloseUp += RequestDatePicker_CloseUp;
		requestDatePicker.ValueChanged += RequestDatePicker_ValueChanged;
		requestLabel.Location = new Point(589, 99);
		requestLabel.Name = "Label3";
		requestLabel.Size = new Size(63, 37);
		requestLabel.TabIndex = 103;
		requestLabel.Text = "Purchase Request";
		addButton.BackColor = Color.White;
		addButton.Image = ImageResources.GetArrow();
		addButton.Location = new Point(596, 53);
		addButton.Name = "btnAdd";
		addButton.Size = new Size(44, 44);
		addButton.TabIndex = 102;
		addButton.UseVisualStyleBackColor = false;
		addButton.Click += AddButton_Click;
		shortageLabel.AutoSize = true;
		shortageLabel.Location = new Point(3, 36);
		shortageLabel.Name = "STKlbl";
		shortageLabel.Size = new Size(182, 13);
		shortageLabel.TabIndex = 101;
		shortageLabel.Text = "Shortage Items:(รายการสั่งไม่ครบ)";
		entryPanel.BackColor = Color.FromArgb(230, 230, 230);
		entryPanel.BorderStyle = BorderStyle.FixedSingle;
		entryPanel.Controls.Add(purchaseDateLabel);
		entryPanel.Controls.Add(purchaseDateBox);
		entryPanel.Controls.Add(purchaseDatePicker);
		entryPanel.Controls.Add(poNumberLabel);
		entryPanel.Controls.Add(commentLabel);
		entryPanel.Controls.Add(commentBox);
		entryPanel.Controls.Add(planInfoButton);
		entryPanel.Controls.Add(editButton);
		entryPanel.Controls.Add(cancelButton);
		entryPanel.Controls.Add(partNumberLabel);
		entryPanel.Controls.Add(saveButton);
		entryPanel.Controls.Add(quantityBox);
		entryPanel.Controls.Add(wantedDateBox);
		entryPanel.Controls.Add(partNumberBox);
		entryPanel.Controls.Add(wantedDateLabel);
		entryPanel.Controls.Add(quantityLabel);
		entryPanel.Controls.Add(wantedDatePicker);
		entryPanel.Controls.Add(wantedDateCalcLabel);
		entryPanel.Controls.Add(purchaseDateCalcLabel);
		entryPanel.Location = new Point(20, 63);
		entryPanel.Name = "Panel1";
		entryPanel.Size = new Size(534, 181);
		entryPanel.TabIndex = 94;
		purchaseDateLabel.AutoSize = true;
		purchaseDateLabel.Location = new Point(382, 30);
		purchaseDateLabel.Name = "Label14";
		purchaseDateLabel.Size = new Size(85, 13);
		purchaseDateLabel.TabIndex = 127;
		purchaseDateLabel.Text = "Purchase date";
		purchaseDateBox.Location = new Point(385, 45);
		purchaseDateBox.Name = "txtReceiveDate";
		purchaseDateBox.ReadOnly = true;
		purchaseDateBox.Size = new Size(74, 20);
		purchaseDateBox.TabIndex = 125;
		purchaseDatePicker.Format = DateTimePickerFormat.Short;
		purchaseDatePicker.Location = new Point(385, 45);
		purchaseDatePicker.Name = StringDecoder.LookupString(-1692050767);
		purchaseDatePicker.Size = new Size(105, 20);
		purchaseDatePicker.TabIndex = 124;
		purchaseDatePicker.DropDown += DatePicker_DropDown;
		poNumberLabel.AutoSize = true;
		poNumberLabel.BackColor = Color.White;
		poNumberLabel.BorderStyle = BorderStyle.FixedSingle;
		poNumberLabel.Location = new Point(9, 5);
		poNumberLabel.Name = "Label6";
		poNumberLabel.Size = new Size(301, 15);
		poNumberLabel.TabIndex = 100;
		poNumberLabel.Text = "PURCHASE ORDER NUMBER (ใบสั่งซื้อ) :";
		commentLabel.AutoSize = true;
		commentLabel.Location = new Point(6, 72);
		commentLabel.Name = "Label8";
		commentLabel.Size = new Size(79, 13);
		commentLabel.TabIndex = 123;
		commentLabel.Text = "Comment (รบกวน)";
		commentBox.Location = new Point(9, 88);
		commentBox.MaxLength = 250;
		commentBox.Multiline = true;
		commentBox.Name = "txtPPcmm";
		commentBox.Size = new Size(499, 50);
		commentBox.TabIndex = 122;
		planInfoButton.Location = new Point(138, 46);
		planInfoButton.Name = "btnPP2SO";
		planInfoButton.Size = new Size(20, 20);
		planInfoButton.TabIndex = 121;
		planInfoButton.TabStop = false;
		planInfoButton.Text = "P";
		planInfoButton.UseVisualStyleBackColor = true;
		planInfoButton.Click += PlanInfoButton_Click;
		editButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		editButton.AutoSize = true;
		editButton.BackColor = Color.White;
		editButton.Image = ImageResources.GetArrow01A();
		editButton.ImageAlign = ContentAlignment.TopLeft;
		editButton.Location = new Point(6, 150);
		editButton.Name = "cmdSOEdit";
		editButton.Size = new Size(55, 33);
		editButton.TabIndex = 120;
		editButton.TextAlign = ContentAlignment.MiddleRight;
		editButton.UseVisualStyleBackColor = false;
		editButton.Visible = false;
		cancelButton.BackColor = SystemColors.Control;
		cancelButton.Location = new Point(354, 144);
		cancelButton.Name = "btnCancel";
		cancelButton.Size = new Size(75, 28);
		cancelButton.TabIndex = 95;
		cancelButton.Text = "Cancel";
		cancelButton.UseVisualStyleBackColor = false;
		cancelButton.Click += CancelButton_Click;
		partNumberLabel.AutoSize = true;
		partNumberLabel.Location = new Point(6, 30);
		partNumberLabel.Name = "Label1";
		partNumberLabel.Size = new Size(69, 13);
		partNumberLabel.TabIndex = 83;
		partNumberLabel.Text = "Part number";
		saveButton.BackColor = SystemColors.Control;
		saveButton.Location = new Point(435, 144);
		saveButton.Name = "btnSave";
		saveButton.Size = new Size(73, 28);
		saveButton.TabIndex = 85;
		saveButton.Text = "Save";
		saveButton.UseVisualStyleBackColor = false;
		saveButton.Click += SaveButton_Click;
		quantityBox.Location = new Point(170, 45);
		quantityBox.Name = "txtNow";
		quantityBox.Size = new Size(72, 20);
		quantityBox.TabIndex = 87;
		quantityBox.TextChanged += QuantityBox_TextChanged;
		quantityBox.KeyPress += QuantityBox_KeyPress;
		wantedDateBox.Location = new Point(253, 45);
		wantedDateBox.Name = "txtAccept";
		wantedDateBox.ReadOnly = true;
		wantedDateBox.Size = new Size(74, 20);
		wantedDateBox.TabIndex = 92;
		partNumberBox.Location = new Point(9, 45);
		partNumberBox.Name = "txtPN";
		partNumberBox.Size = new Size(127, 20);
		partNumberBox.TabIndex = 1;
		wantedDateLabel.AutoSize = true;
		wantedDateLabel.Location = new Point(250, 30);
		wantedDateLabel.Name = "Label5";
		wantedDateLabel.Size = new Size(72, 13);
		wantedDateLabel.TabIndex = 90;
		wantedDateLabel.Text = "Wanted date";
		quantityLabel.AutoSize = true;
		quantityLabel.Location = new Point(167, 30);
		quantityLabel.Name = "Label2";
		quantityLabel.Size = new Size(72, 13);
		quantityLabel.TabIndex = 88;
		quantityLabel.Text = "Unit quantity";
		wantedDatePicker.Format = DateTimePickerFormat.Short;
		wantedDatePicker.Location = new Point(253, 45);
		wantedDatePicker.Name = "dp1";
		wantedDatePicker.Size = new Size(105, 20);
		wantedDatePicker.TabIndex = 89;
		wantedDatePicker.DropDown += DatePicker_DropDown;
		wantedDateCalcLabel.BackColor = Color.White;
		wantedDateCalcLabel.BorderStyle = BorderStyle.FixedSingle;
		wantedDateCalcLabel.FlatStyle = FlatStyle.Popup;
		wantedDateCalcLabel.Location = new Point(342, 45);
		wantedDateCalcLabel.Name = "lbltxtUnFill";
		wantedDateCalcLabel.Size = new Size(34, 20);
		wantedDateCalcLabel.TabIndex = 91;
		wantedDateCalcLabel.Text = StringDecoder.LookupString(-1692058492);
		wantedDateCalcLabel.TextAlign = ContentAlignment.TopRight;
		wantedDateCalcLabel.Click += CalcLabel_Click;
		purchaseDateCalcLabel.BackColor = Color.White;
		purchaseDateCalcLabel.BorderStyle = BorderStyle.FixedSingle;
		purchaseDateCalcLabel.FlatStyle = FlatStyle.Popup;
		purchaseDateCalcLabel.Location = new Point(474, 45);
		purchaseDateCalcLabel.Name = "lbltxtReceive";
		purchaseDateCalcLabel.Size = new Size(34, 20);
		purchaseDateCalcLabel.TabIndex = 126;
		purchaseDateCalcLabel.Text = StringDecoder.LookupString(-1692058492);
		purchaseDateCalcLabel.TextAlign = ContentAlignment.TopRight;
		purchaseDateCalcLabel.Click += CalcLabel_Click;
		grid.AllowUserToAddRows = false;
		grid.AllowUserToDeleteRows = false;
		grid.AllowUserToOrderColumns = true;
		grid.AllowUserToResizeRows = false;
		grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		grid.EnableHeadersVisualStyles = false;
		grid.Location = new Point(3, 53);
		grid.Name = "dataGridView1";
		grid.RowHeadersVisible = false;
		grid.Size = new Size(583, 240);
		grid.TabIndex = 96;
		grid.CellBeginEdit += Grid_CellBeginEdit;
		grid.CellClick += Grid_CellClick;
		grid.CellMouseClick += Grid_CellMouseClick;
		partInfoBox.BackColor = Color.White;
		partInfoBox.Enabled = false;
		partInfoBox.Location = new Point(3, 5);
		partInfoBox.Name = "txtOrderNumber";
		partInfoBox.Size = new Size(583, 20);
		partInfoBox.TabIndex = 98;
		titleLabel.AutoSize = true;
		titleLabel.ForeColor = Color.White;
		titleLabel.Location = new Point(3, 5);
		titleLabel.Name = "Label7";
		titleLabel.Size = new Size(106, 13);
		titleLabel.TabIndex = 100;
		titleLabel.Text = "Part planning -> PO";
		closeButton.BackColor = Color.FromArgb(69, 130, 199);
		closeButton.FlatStyle = FlatStyle.Flat;
		closeButton.ForeColor = Color.White;
		closeButton.Location = new Point(628, -5);
		closeButton.Name = StringDecoder.LookupString(-1692081473);
		closeButton.Size = new Size(31, 23);
		closeButton.TabIndex = 101;
		closeButton.Text = StringDecoder.LookupString(-1692058492);
		closeButton.TextAlign = ContentAlignment.BottomCenter;
		closeButton.UseVisualStyleBackColor = false;
		closeButton.Click += CloseButton_Click;
		startupTimer.Tick += StartupTimer_Tick;
		gridMenu.Items.AddRange(new ToolStripItem[4]
		{
			closeLineMenuItem,
			newPoMenuItem,
			menuSeparator,
			deleteMenuItem
		});
		gridMenu.Name = "CMSgrid";
		gridMenu.Size = new Size(299, 76);
		closeLineMenuItem.Name = "Label11";
		closeLineMenuItem.Size = new Size(298, 22);
		closeLineMenuItem.Text = "We fill complete and close this row (ปิดขาย)";
		closeLineMenuItem.Click += CloseLineMenuItem_Click;
		newPoMenuItem.Name = "Label13";
		newPoMenuItem.Size = new Size(298, 22);
		newPoMenuItem.Text = "Create a new PO from this line (เปิด PO ใหม่)";
		newPoMenuItem.Click += NewPoMenuItem_Click;
		menuSeparator.Name = "ToolStripMenuItem7";
		menuSeparator.Size = new Size(295, 6);
		deleteMenuItem.Name = "account";
		deleteMenuItem.Size = new Size(298, 22);
		deleteMenuItem.Text = "Delete this line (ลบทิ้ง)";
		deleteMenuItem.Click += DeleteMenuItem_Click;
		dateMenu.Items.AddRange(new ToolStripItem[1]
		{
			setNullMenuItem
		});
		dateMenu.Name = "ContextMenuStrip1";
		dateMenu.Size = new Size(153, 48);
		setNullMenuItem.Name = "Label15";
		setNullMenuItem.Size = new Size(152, 22);
		setNullMenuItem.Text = "Set null";
		setNullMenuItem.Click += SetNullMenuItem_Click;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.FromArgb(69, 130, 199);
		Controls.Add(mainPanel);
		Controls.Add(titleLabel);
		Controls.Add(closeButton);
		Name = "PurchPlan";
		Size = new Size(663, 354);
		Load += OrderLinesControl_Load;
		mainPanel.ResumeLayout(false);
		mainPanel.PerformLayout();
		entryPanel.ResumeLayout(false);
		entryPanel.PerformLayout();
		((ISupportInitialize)grid).EndInit();
		gridMenu.ResumeLayout(false);
		dateMenu.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}

	/// <summary>
	/// Filling the grid is left to the first timer tick rather than done inside Load.
	/// </summary>
	private void OrderLinesControl_Load(object sender, EventArgs e)
	{
		entryPanel.Visible = false;
		startupTimer.Enabled = true;
		grid.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
		AppHelpers.ApplyTheme(this);
	}

	/// <summary>
	/// A positive FourthSeriesStart turns on locked plan mode and also becomes the floor for
	/// GetPlanNumber. For example, 5000 locks the part box and sets the floor to 5000, while 0
	/// leaves the box editable.
	/// </summary>
	private bool CheckPlanMode()
	{
		Profile profile = AppHelpers.GetProfile(0);
		SessionState.IsLocked = profile.FourthSeriesStart > 0;
		SessionState.MaxQuantity = profile.FourthSeriesStart;
		if (SessionState.IsLocked)
		{
			partNumberBox.Text = "(แผน)";
			partNumberBox.ReadOnly = true;
			planInfoButton.Visible = true;
		}
		return SessionState.IsLocked;
	}

	/// <summary>
	/// Reads the line id (column 1), PO text (column 2), type (column 11) and outstanding quantity
	/// (column 8) from the current row. Declining a prompt returns before the reload. A type
	/// outside 0 to 3 does nothing but still reloads and calls LineRemoved.
	/// </summary>
	private void DeleteMenuItem_Click(object sender, EventArgs e)
	{
		int rowIndex = 0;
		int currentItemId = itemId;
		// The current row is the clicked one, because a left click makes the cell current and
		// Grid_CellMouseClick sets CurrentCell before a right-click reaches the menu.
		rowIndex = grid.CurrentRow.Index;
		int lineNo = (int)AppHelpers.ParseNumber(string.Concat(grid[1, rowIndex].Value));
		string poNumber = string.Concat(grid[2, rowIndex].Value);
		int purchaseType = (int)AppHelpers.ParseNumber(string.Concat(grid[11, rowIndex].Value));
		double outstanding = AppHelpers.ParseNumber(string.Concat(grid[8, rowIndex].Value));
		switch (purchaseType)
		{
		case 1:
			if (MessageBox.Show("Are you sure to delete?", string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			AppHelpers.DeleteRequest(lineNo);
			break;
		// Type 2 splits on outstanding quantity. A positive value removes the linked orders for
		// that amount; otherwise the purchase order itself is deleted.
		case 2:
			if (outstanding > 0.0)
			{
				if (MessageBox.Show(StringDecoder.LookupString(-1692081226) + outstanding + StringDecoder.LookupString(-1692082074), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					return;
				}
				AppHelpers.DeleteLinkedOrders(lineNo, poNumber, currentItemId, outstanding);
			}
			else
			{
				if (MessageBox.Show(StringDecoder.LookupString(-1692082029), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					return;
				}
				AppHelpers.DeletePurchaseOrder(lineNo);
			}
			break;
		case 3:
			if (MessageBox.Show(StringDecoder.LookupString(-1692081668), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			AppHelpers.DeleteLinkedOrders(lineNo, poNumber, currentItemId, outstanding);
			break;
		case 0:
			if (MessageBox.Show("Are you sure to revert this PO to Part planning (ต้องการเอา PO นี้ กลับไป พาร์ทแพลนนิ่ง) ?", string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			AppHelpers.RevertToPlanning(lineNo, currentItemId);
			break;
		}
		// The grid is rebuilt before the main form is told which line id went away.
		LoadLines();
		AppHelpers.MainForm.LineRemoved(lineNo);
	}

	/// <summary>
	/// Validates part and quantity, works out the request date and lead days from the date inputs
	/// the user opened, and inserts one line. Only after a successful insert is stock updated, the
	/// grid reloaded and the entry panel closed.
	/// </summary>
	private void SaveButton_Click(object sender, EventArgs e)
	{
		int quantity = (int)AppHelpers.ParseNumber(quantityBox.Text);
		int partNumber = 0;
		string partText = string.Empty;
		if (SessionState.IsLocked)
		{
			// In plan mode the typed text is ignored, and the part text becomes the decimal string
			// of the plan number.
			partNumber = GetPlanNumber();
			partText = string.Concat(partNumber);
		}
		else
		{
			partText = partNumberBox.Text.Trim();
			partNumber = (int)AppHelpers.ParseNumber(partText ?? string.Empty);
			// Only the numeric id is zeroed here. partText keeps what was typed, and that text is
			// what the empty check and the insert use.
			if (partNumber < 0 || partNumber > 2000000000)
			{
				partNumber = 0;
			}
		}
		string error = string.Empty;
		if (AppHelpers.EscapeSql(partText.Trim()) == string.Empty)
		{
			MessageBox.Show("Empty part number (ไม่มี Part)");
		}
		else if (quantity <= 0)
		{
			MessageBox.Show("Empty quantity (ไม่มีจำนวน)");
		}
		else
		{
			// The 2099-01-01 placeholder is kept only when no date was picked.
			DateTime requestDate = new DateTime(2099, 1, 1);
			int leadDays = 0;
			// A hidden date box means its picker was dropped down. With both pickers used, a
			// purchase date earlier than the wanted date is rejected, and lead days are the whole
			// days between them; wanted on the 10th and purchase on the 14th gives 4.
			if (!wantedDateBox.Visible && !purchaseDateBox.Visible)
			{
				if (purchaseDatePicker.Value < wantedDatePicker.Value)
				{
					MessageBox.Show("การสั่งซื้อ ต้องมีวันที่ ก่อน หรือ เท่ากับวันสุดท้ายที่ต้องการให้ส่ง\r\nPurchase order date should be before or just same on the last date of part request", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				requestDate = wantedDatePicker.Value;
				TimeSpan span = purchaseDatePicker.Value - wantedDatePicker.Value;
				leadDays = span.Days;
				if (leadDays < 0)
				{
					leadDays = 0;
				}
			}
			else if (!wantedDateBox.Visible && purchaseDateBox.Visible)
			{
				requestDate = wantedDatePicker.Value;
				leadDays = 0;
			}
			else if (wantedDateBox.Visible && !purchaseDateBox.Visible)
			{
				wantedDatePicker.Value = purchaseDatePicker.Value;
				wantedDateBox.Visible = false;
				requestDate = purchaseDatePicker.Value;
				leadDays = 0;
			}
			bool saved = false;
			// The connection is closed after the try block whether or not the insert threw; a
			// failure keeps only the exception message.
			IDbConnection connection = DatabaseHelper.Connect();
			IDbCommand command = DatabaseHelper.CreateCommand(connection);
			try
			{
				// Values go in this order: numeric part, escaped part text, item, request, order,
				// quantity, request date, line, escaped comment, lead days.
				command.CommandText = StringDecoder.LookupString(-1692080334) + partNumber + ",'" + AppHelpers.EscapeSql(partText) + "'," + itemId + "," + requestId + "," + orderId + StringDecoder.LookupString(-1692036814) + quantity + "," + AppHelpers.ToSqlDate(requestDate) + StringDecoder.LookupString(-1692081033) + lineId + ",'" + AppHelpers.EscapeSql(commentBox.Text) + "'," + leadDays + ")";
				command.ExecuteNonQuery();
				saved = true;
			}
			catch (Exception ex)
			{
				saved = false;
				error = ex.Message;
			}
			DatabaseHelper.CloseConnection(connection);
			if (saved)
			{
				// Stock is updated before LoadLines so the reloaded grid and the main form see the
				// new totals.
				AppHelpers.UpdateItemStock(itemId);
				LoadLines();
				AppHelpers.MainForm.ItemChanged(itemId);
				entryPanel.Visible = false;
				addButton.Visible = true;
			}
			else
			{
				MessageBox.Show("Err:" + error);
			}
		}
	}

	/// <summary>
	/// Showing the read-only box again covers the picker, so Save treats that date as not picked.
	/// </summary>
	private void CalcLabel_Click(object sender, EventArgs e)
	{
		if (sender == wantedDateCalcLabel)
		{
			wantedDateBox.Visible = true;
		}
		else if (sender == purchaseDateCalcLabel)
		{
			purchaseDateBox.Visible = true;
		}
	}

	/// <summary>
	/// Opening a picker's drop-down hides its cover box, and that is how Save knows the date was
	/// chosen.
	/// </summary>
	private void DatePicker_DropDown(object sender, EventArgs e)
	{
		if (sender == wantedDatePicker)
		{
			wantedDateBox.Visible = false;
		}
		else if (sender == purchaseDatePicker)
		{
			purchaseDateBox.Visible = false;
		}
	}

	private void QuantityBox_TextChanged(object sender, EventArgs e)
	{
		// Any text that parses below zero is cleared, so the box never holds a negative quantity.
		int quantity = (int)AppHelpers.ParseNumber(quantityBox.Text);
		if (quantity < 0)
		{
			quantityBox.Text = string.Empty;
		}
	}

	/// <summary>
	/// Only backspace and characters that char.IsNumber accepts get through; setting KeyChar to
	/// '\0' swallows the key. char.IsNumber also accepts Unicode digits other than 0 to 9.
	/// </summary>
	private void QuantityBox_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar != '\b' && !char.IsNumber(e.KeyChar))
		{
			e.KeyChar = '\0';
		}
	}

	private void StartupTimer_Tick(object sender, EventArgs e)
	{
		// Disabling first makes this a one-shot tick.
		startupTimer.Enabled = false;
		LoadLines();
		// This must run before the automatic AddButton_Click below, which reads
		// SessionState.IsLocked to fill the part box.
		CheckPlanMode();
		if (AppHelpers.CanEdit)
		{
			AppHelpers.SetupEditButton(editButton, orderId);
			editButton.Visible = true;
		}
		if (grid.Rows.Count < 1)
		{
			AddButton_Click(null, null);
			addButton.Visible = false;
		}
	}

	/// <summary>
	/// Rebuilds 14 columns each call. 0 holds the X button, 1 the hidden line id, 2 the PO, 3
	/// customer, 4 purchaser, 5 request date, 6 purchase date, 7 quantity, 8 accepted quantity, 9
	/// hidden remaining quantity, 10 status, 11 hidden purchase type, 12 hidden, and 13 the hidden
	/// "new" dirty mark.
	/// </summary>
	private void LoadLines()
	{
		grid.Rows.Clear();
		grid.ColumnCount = 14;
		grid.Columns[0].HeaderText = string.Empty;
		grid.Columns[0].Width = 20;
		grid.Columns[1].Visible = false;
		grid.Columns[2].HeaderText = "Purchase order";
		grid.Columns[2].Width = 100;
		grid.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[2].ReadOnly = true;
		grid.Columns[3].HeaderText = "נקצל";
		grid.Columns[3].Width = 70;
		grid.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[3].Visible = false;
		grid.Columns[3].ReadOnly = true;
		grid.Columns[4].HeaderText = "שולם";
		grid.Columns[4].Width = 70;
		grid.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[4].Visible = false;
		grid.Columns[4].ReadOnly = true;
		grid.Columns[5].HeaderText = StringDecoder.LookupString(-1692080902);
		grid.Columns[5].Width = 110;
		grid.Columns[5].DefaultCellStyle.Format = "d";
		grid.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[5].ReadOnly = true;
		grid.Columns[6].HeaderText = "Purchase date";
		grid.Columns[6].Width = 110;
		grid.Columns[6].DefaultCellStyle.Format = "d";
		grid.Columns[6].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[6].ReadOnly = true;
		grid.Columns[7].HeaderText = "Qty";
		grid.Columns[7].Width = 60;
		grid.Columns[7].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[7].ReadOnly = true;
		grid.Columns[8].HeaderText = "Outstanding";
		grid.Columns[8].Width = 80;
		grid.Columns[8].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[8].ReadOnly = true;
		grid.Columns[9].HeaderText = StringDecoder.LookupString(-1692068738);
		grid.Columns[9].Width = 50;
		grid.Columns[9].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[9].Visible = false;
		grid.Columns[9].ReadOnly = true;
		grid.Columns[10].HeaderText = "Status";
		grid.Columns[10].Width = 70;
		grid.Columns[10].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[10].ReadOnly = true;
		grid.Columns[11].HeaderText = string.Empty;
		grid.Columns[11].Visible = false;
		grid.Columns[12].HeaderText = StringDecoder.LookupString(-1692060600);
		grid.Columns[12].Width = 50;
		grid.Columns[12].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns[12].Visible = false;
		grid.Columns[13].Visible = false;
		IDbConnection connection = DatabaseHelper.Connect();
		IDbCommand command = DatabaseHelper.CreateCommand(connection);
		int linkNumber = 0;
		int purchaseType = 0;
		int orderedQty = 0;
		int acceptedQty = 0;
		int unlinkedQty = 0;
		DateTime date;
		int row = 0;
		int lineNo = 0;
		bool hasCustomer = false;
		command.CommandText = "select * from om03b where itemid=" + itemId;
		IDataReader reader = command.ExecuteReader();
		if (reader.Read())
		{
			partInfoBox.Text = string.Concat(reader["PartNo"]);
			string text = string.Concat(reader["Description"]);
			if (text != string.Empty)
			{
				partInfoBox.Text = partInfoBox.Text + " ||| " + text;
			}
			text = string.Concat(reader["ShowPartNo"]);
			if (text != string.Empty)
			{
				partInfoBox.Text = partInfoBox.Text + " (" + text;
			}
		}
		reader.Close();
		string filter = string.Empty;
		// This subquery is appended to the line query. It selects by item and order while lineId
		// is below 1; otherwise it selects that one line id.
		filter = ((lineId < 1) ? ("select intorderid from om02 where om03b_0=" + itemId + " and om03_0=" + orderId) : ("select id from om02 where id=" + lineId));
		command.CommandText = StringDecoder.LookupString(-1692099913) + filter;
		reader = command.ExecuteReader();
		// The loop ends at the end of the reader or at the first row whose intid parses below 1,
		// whichever comes first.
		while (reader.Read() && (lineNo = (int)AppHelpers.ParseNumber(string.Concat(reader["intid"]))) >= 1)
		{
			poNumberLabel.Visible = false;
			if (string.Concat(reader["customer"]) != string.Empty)
			{
				hasCustomer = true;
			}
			grid.Rows.Add();
			grid[0, row] = new DataGridViewButtonCell();
			grid[0, row].Value = "X";
			grid[1, row].Value = (int)AppHelpers.ParseNumber(string.Concat(reader["intid"]));
			linkNumber = (int)AppHelpers.ParseNumber(string.Concat(reader["mrp2oms"]));
			if (linkNumber > 0)
			{
				// A positive link number is shown zero-padded to four digits, so 37 becomes
				// "0037". Otherwise the pcomm text is shown.
				grid[2, row].Value = linkNumber.ToString().PadLeft(4, '0');
			}
			else
			{
				grid[2, row].Value = string.Concat(reader["pcomm"]);
			}
			grid[3, row].Value = string.Concat(reader["customer"]);
			grid[4, row].Value = string.Concat(reader["purchaser"]);
			// pDate is used only for years 2001 to 2098. Column 6 is pDate plus the due days, with
			// due clamped to 0 to 9999; for example, 1 March plus 14 gives 15 March.
			if (DateTime.TryParse(string.Concat(reader["pDate"]), out date) && date.Year > 2000 && date.Year < 2099)
			{
				grid[5, row].Value = date;
				double dueDays = AppHelpers.ParseNumber(string.Concat(reader["due"]));
				if (dueDays < 0.0 || dueDays > 9999.0)
				{
					dueDays = 0.0;
				}
				grid[6, row].Value = date.AddDays(dueDays);
			}
			orderedQty = (int)AppHelpers.ParseNumber(string.Concat(reader["poQty"]));
			grid[7, row].Value = orderedQty;
			purchaseType = (int)AppHelpers.ParseNumber(string.Concat(reader["purchid"]));
			grid[11, row].Value = purchaseType;
			// Type 1 lines are requests, with a fixed quantity and editable PO text. Types 2 and 3
			// lock both cells, and column 9 is ordered minus accepted minus unlinked; 100 - 60 -
			// 10 gives 30. Any other type leaves both cells editable.
			if (purchaseType == 1)
			{
				grid[10, row].Value = "PPAR";
				grid[9, row].Value = 0;
				grid[7, row].ReadOnly = true;
				grid[2, row].ReadOnly = false;
			}
			else if (purchaseType == 2 || purchaseType == 3)
			{
				acceptedQty = (int)AppHelpers.ParseNumber(string.Concat(reader["aq"]));
				grid[8, row].Value = acceptedQty;
				unlinkedQty = (int)AppHelpers.ParseNumber(string.Concat(reader["unlinked"]));
				grid[10, row].Value = (purchaseType == 2) ? StringDecoder.LookupString(-1692068738) : "PReq";
				grid[9, row].Value = orderedQty - acceptedQty - unlinkedQty;
				grid[7, row].ReadOnly = true;
				grid[2, row].ReadOnly = true;
			}
			else
			{
				grid[7, row].ReadOnly = false;
				grid[2, row].ReadOnly = false;
			}
			row++;
		}
		reader.Close();
		DatabaseHelper.CloseConnection(connection);
		grid.Columns[3].Visible = hasCustomer;
		grid.Columns[4].Visible = hasCustomer;
		// purchaseType holds the last row read, or 0 when there are no rows, so this column-wide
		// setting depends on that row alone.
		if (purchaseType < 2)
		{
			grid.Columns[2].ReadOnly = false;
		}
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		entryPanel.Visible = false;
		addButton.Visible = true;
	}

	/// <summary>
	/// A click on column 0 opens the line menu, labelled by purchase type and user level. A click
	/// on column 5 or 6 of a row below type 2 floats a date picker over the cell.
	/// </summary>
	private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
	{
		int rowIndex = e.RowIndex;
		if (rowIndex < 0)
		{
			return;
		}
		int columnIndex = e.ColumnIndex;
		int purchaseType = (int)AppHelpers.ParseNumber(string.Concat(grid[11, rowIndex].Value));
		if (columnIndex == 0)
		{
			Point mouse = Control.MousePosition;
			Point menuLocation = new Point(mouse.X, Control.MousePosition.Y);
			newPoMenuItem.Enabled = false;
			closeLineMenuItem.Text = "Mark as closed and archive (ปิดขาย)";
			switch (purchaseType)
			{
			case 0:
				deleteMenuItem.Text = "Undo this and revert to part planning (กลับไปหน้า PP)";
				break;
			case 1:
				newPoMenuItem.Enabled = true;
				deleteMenuItem.Text = "Delete (ลบ)";
				break;
			case 2:
				deleteMenuItem.Text = "Delete All";
				break;
			case 3:
				closeLineMenuItem.Text = "Mark completed (ปิดขาย)";
				deleteMenuItem.Text = "Delete All";
				break;
			}
			// Users below level 2 cannot delete and always see the "Mark completed" label.
			if (AppHelpers.CurrentUser.Level < 2)
			{
				closeLineMenuItem.Text = "Mark completed (ปิดขาย)";
				deleteMenuItem.Enabled = false;
			}
			else
			{
				deleteMenuItem.Enabled = true;
			}
			gridMenu.Show(menuLocation);
			return;
		}
		if (columnIndex == 5 && purchaseType < 2)
		{
			requestDatePicker.Location = PointToClient(Control.MousePosition);
			// The cell rectangle is relative to the grid. Adding grid.Left and grid.Top moves it
			// into mainPanel coordinates, where the picker lives.
			Rectangle displayRectangle = grid.GetCellDisplayRectangle(columnIndex, rowIndex, false);
			Point location = displayRectangle.Location;
			location.X += grid.Left;
			location.Y += grid.Top;
			requestDatePicker.Location = location;
			requestDatePicker.BringToFront();
			requestDatePicker.Show();
			// The suppress flag keeps the value loaded below from marking the row dirty. SendKeys
			// F4 opens the picker's drop-down.
			suppressRequestDate = true;
			requestDatePicker.Select();
			SendKeys.Send("{F4}");
			try
			{
				requestDatePicker.Value = Convert.ToDateTime(string.Concat(grid[5, rowIndex].Value));
			}
			catch
			{
				// An empty or unparsable cell leaves the picker on today with blank text.
				requestDatePicker.Value = DateTime.Today;
				requestDatePicker.Text = string.Empty;
			}
			suppressRequestDate = false;
		}
		else if (columnIndex == 6 && purchaseType < 2)
		{
			deliveryDatePicker.Location = PointToClient(Control.MousePosition);
			Rectangle displayRectangle = grid.GetCellDisplayRectangle(columnIndex, rowIndex, false);
			Point location = displayRectangle.Location;
			location.X += grid.Left;
			location.Y += grid.Top;
			deliveryDatePicker.Location = location;
			deliveryDatePicker.BringToFront();
			deliveryDatePicker.Show();
			suppressDeliveryDate = true;
			deliveryDatePicker.Select();
			SendKeys.Send("{F4}");
			try
			{
				deliveryDatePicker.Value = Convert.ToDateTime(string.Concat(grid[6, rowIndex].Value));
			}
			catch
			{
				deliveryDatePicker.Value = DateTime.Today;
				deliveryDatePicker.Text = string.Empty;
			}
			suppressDeliveryDate = false;
		}
	}

	/// <summary>
	/// Builds an OrderEntryPanel for this order, passes it the session id, quantity and item, and
	/// docks it over the whole of this control's parent. Callers must run it before this control is
	/// removed from Parent.
	/// </summary>
	private void OpenOrderEntry(int sessionId, int quantity)
	{
		OrderEntryPanel entryPanelControl = new OrderEntryPanel(orderId);
		entryPanelControl.SetSessionId(sessionId);
		entryPanelControl.SetQuantity(quantity);
		entryPanelControl.SetActiveOrderId(itemId);
		Parent.Controls.Add(entryPanelControl);
		entryPanelControl.Top = 0;
		entryPanelControl.Left = 0;
		entryPanelControl.Size = Parent.Size;
		entryPanelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		entryPanelControl.BringToFront();
	}

	/// <summary>
	/// Restores the parent's own view where the parent type or name is recognised, then detaches
	/// this control and disposes it.
	/// </summary>
	private void CloseButton_Click(object sender, EventArgs e)
	{
		if (Parent is newMRP.Items)
		{
			((newMRP.Items)Parent).ComeTofront();
		}
		else if (Parent.Name == "PGMenu2")
		{
			((CustomerHost)Parent).ShowMenu(true);
		}
		if (Parent != null)
		{
			Parent.Controls.Remove(this);
		}
		Dispose();
	}

	private void PlanInfoButton_Click(object sender, EventArgs e)
	{
		if (SessionState.IsLocked)
		{
			MessageBox.Show("These are part used by plan number (สั่ง - แผน)", "No way to edit that.");
		}
		else
		{
			MessageBox.Show("This is normal number (สั่ง -- ปกติ)", "Click ตกลง");
		}
	}

	/// <summary>
	/// Returns the next plan number, raised to the SessionState floor when it is not above it. With
	/// a floor of 5000, 4990 gives 5000 and 5012 gives 5012.
	/// </summary>
	private int GetPlanNumber()
	{
		int planNumber = AppHelpers.GetNextPlanNumber();
		return (planNumber <= SessionState.MaxQuantity) ? SessionState.MaxQuantity : planNumber;
	}

	private void AddButton_Click(object sender, EventArgs e)
	{
		// Both cover boxes are shown, so Save treats the dates as unpicked until a picker is
		// dropped down.
		wantedDateBox.Visible = true;
		purchaseDateBox.Visible = true;
		if (SessionState.IsLocked)
		{
			partNumberBox.Text = "(แผน)";
		}
		else
		{
			partNumberBox.Text = string.Empty;
		}
		quantityBox.Text = string.Empty;
		commentBox.Text = string.Empty;
		entryPanel.Visible = true;
	}

	/// <summary>
	/// The menu item is enabled only for type 1 rows. The entry panel opens only under a
	/// DisplayPanel parent, but the control closes either way.
	/// </summary>
	private void NewPoMenuItem_Click(object sender, EventArgs e)
	{
		if (Parent is DisplayPanel)
		{
			int index = grid.CurrentRow.Index;
			int partId = (int)AppHelpers.ParseNumber(string.Concat(grid[1, index].Value));
			OpenOrderEntry(partId, (int)AppHelpers.ParseNumber(string.Concat(grid[7, index].Value)));
		}
		CloseButton_Click(null, null);
	}

	/// <summary>
	/// For the listed parents, opens the entry panel for the row's line id and quantity, then
	/// removes itself. Unlike CloseButton_Click, it does not call the parent's restore methods.
	/// </summary>
	private void CloseLineMenuItem_Click(object sender, EventArgs e)
	{
		if (Parent is newMRP.Items || Parent.Name == "PGMenu2" || Parent.Name == "FilterSetting1")
		{
			int index = grid.CurrentRow.Index;
			int selectedLineId = (int)AppHelpers.ParseNumber(string.Concat(grid[1, index].Value));
			int quantity = (int)AppHelpers.ParseNumber(string.Concat(grid[7, index].Value));
			OpenOrderEntry(selectedLineId, quantity);
			Parent.Controls.Remove(this);
			Dispose();
		}
	}

	/// <summary>
	/// A right-click makes the cell current first, so later handlers use this row. A filled date
	/// cell opens the Set null menu 15 pixels from the mouse; any other cell opens the line menu,
	/// as a click on column 0 would.
	/// </summary>
	private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
	{
		if (e.Button != MouseButtons.Right)
		{
			return;
		}
		int rowIndex = e.RowIndex;
		int columnIndex = e.ColumnIndex;
		if (rowIndex >= 0 && columnIndex >= 0)
		{
			grid.CurrentCell = grid[columnIndex, rowIndex];
			if (columnIndex == 5 && string.Concat(grid[columnIndex, rowIndex].Value) != string.Empty)
			{
				setNullMenuItem.Text = "Set null, calendar";
				dateMenu.Show(Control.MousePosition.X + 15, Control.MousePosition.Y + 15);
			}
			else if (columnIndex == 6 && string.Concat(grid[columnIndex, rowIndex].Value) != string.Empty)
			{
				setNullMenuItem.Text = StringDecoder.LookupString(-1692098855);
				dateMenu.Show(Control.MousePosition.X + 15, Control.MousePosition.Y + 15);
			}
			else
			{
				DataGridViewCellEventArgs cellArgs = new DataGridViewCellEventArgs(0, e.RowIndex);
				Grid_CellClick(sender, cellArgs);
			}
		}
	}

	private void RequestDatePicker_ValueChanged(object sender, EventArgs e)
	{
		// Writes the picked date into the current row and marks the row dirty for OkButton_Click.
		if (!suppressRequestDate)
		{
			int index = grid.CurrentRow.Index;
			grid[5, index].Value = requestDatePicker.Value;
			grid[13, index].Value = "new";
			okButton.Enabled = true;
		}
	}

	private void DeliveryDatePicker_ValueChanged(object sender, EventArgs e)
	{
		if (!suppressDeliveryDate)
		{
			int index = grid.CurrentRow.Index;
			grid[6, index].Value = deliveryDatePicker.Value;
			grid[13, index].Value = "new";
			okButton.Enabled = true;
		}
	}

	private void RequestDatePicker_CloseUp(object sender, EventArgs e)
	{
		// The value has already been written by ValueChanged, so closing only hides the floating
		// picker.
		requestDatePicker.Hide();
	}

	private void DeliveryDatePicker_CloseUp(object sender, EventArgs e)
	{
		deliveryDatePicker.Hide();
	}

	/// <summary>
	/// Any edit that begins marks the row dirty, even if it is cancelled later. A column-7 edit
	/// also requests the item recalculation.
	/// </summary>
	private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
	{
		grid[13, e.RowIndex].Value = "new";
		okButton.Enabled = true;
		if (e.ColumnIndex == 7)
		{
			quantityEdited = true;
		}
	}

	/// <summary>
	/// Writes every row marked "new" back to om02 and clears its mark. An exception stops the loop:
	/// rows already written stay cleared, later rows keep "new", and OK stays enabled.
	/// </summary>
	private void OkButton_Click(object sender, EventArgs e)
	{
		AppHelpers.SetWaitCursor(true);
		bool saved = false;
		int row = 0;
		int poNumber = 0;
		string poText = string.Empty;
		DateTime parsedDate;
		int quantity = 0;
		int lineNo = 0;
		IDbConnection connection = DatabaseHelper.Connect();
		IDbCommand command = DatabaseHelper.CreateCommand(connection);
		try
		{
			row = 0;
			while (row < grid.RowCount)
			{
				if (string.Concat(grid[13, row].Value) == "new")
				{
					DateTime requestDate = new DateTime(2000, 1, 1);
					int leadDays = 0;
					lineNo = (int)AppHelpers.ParseNumber(string.Concat(grid[1, row].Value));
					poText = string.Concat(grid[2, row].Value);
					if (AppHelpers.IsNumeric(poText))
					{
						poNumber = (int)AppHelpers.ParseNumber(poText);
					}
					else
					{
						poNumber = 0;
					}
					// Only years 2001 to 2048 count as real dates. Anything else, including an
					// empty cell set by "Set null", leaves this row's request date at the
					// 2000-01-01 placeholder.
					if (DateTime.TryParse(string.Concat(grid[5, row].Value), out parsedDate) && parsedDate.Year > 2000 && parsedDate.Year < 2049)
					{
						requestDate = parsedDate;
						// A request date in the past is raised to today and written back to the
						// cell.
						if (requestDate < DateTime.Today)
						{
							requestDate = DateTime.Today;
							grid[5, row].Value = requestDate;
						}
					}
					// A past purchase date is raised to today. With a real request date, lead days
					// are the purchase date minus the request date; the 10th and the 17th give 7,
					// and a negative result becomes 0 with column 6 reset. Without a real request
					// date, the purchase date becomes the request date.
					if (DateTime.TryParse(string.Concat(grid[6, row].Value), out parsedDate) && parsedDate.Year > 2000 && parsedDate.Year < 2049)
					{
						if (parsedDate < DateTime.Today)
						{
							parsedDate = DateTime.Today;
							grid[6, row].Value = parsedDate;
						}
						if (requestDate.Year > 2000 && requestDate.Year < 2049)
						{
							TimeSpan span = parsedDate - requestDate;
							leadDays = span.Days;
							if (leadDays < 0)
							{
								leadDays = 0;
								grid[6, row].Value = requestDate;
							}
						}
						else
						{
							requestDate = parsedDate;
							leadDays = 0;
							grid[5, row].Value = parsedDate;
						}
					}
					quantity = (int)AppHelpers.ParseNumber(string.Concat(grid[7, row].Value));
					// deliverydate receives the lead-day count, not a date.
					command.CommandText = "update om02 set poorderid=" + poNumber + ",om02_1='" + AppHelpers.EscapeSql(poText) + "',requestdate='" + AppHelpers.ToSqlDate(requestDate) + "',qty='" + AppHelpers.ToSqlNumber((double)quantity) + "',deliverydate=" + leadDays + " where id=" + lineNo;
					command.ExecuteNonQuery();
					grid[13, row].Value = string.Empty;
					// quantityEdited is one flag for the whole control, so the recalculation runs
					// once, at the first dirty row written after any quantity edit.
					if (quantityEdited)
					{
						quantityEdited = false;
						AppHelpers.RecalculateItem(command, itemId);
					}
					AppHelpers.MainForm.ItemChanged(itemId);
				}
				row++;
			}
			saved = true;
		}
		catch
		{
			saved = false;
		}
		DatabaseHelper.CloseConnection(connection);
		AppHelpers.SetWaitCursor(false);
		if (saved)
		{
			okButton.Enabled = false;
		}
		else
		{
			MessageBox.Show("Operation terminated, Request date or Qty maybe. (อาจมีปัญหากับ วันที่ ขอส่ง หรือ จำนวน)", string.Empty, MessageBoxButtons.OK);
		}
	}

	private void SetNullMenuItem_Click(object sender, EventArgs e)
	{
		int rowIndex = grid.CurrentCell.RowIndex;
		int columnIndex = grid.CurrentCell.ColumnIndex;
		// The column check ignores a current cell that has moved off the date columns since the
		// menu opened.
		if (columnIndex == 5 || columnIndex == 6)
		{
			grid[columnIndex, rowIndex].Value = null;
			grid[13, rowIndex].Value = "new";
			okButton.Enabled = true;
		}
	}
}
