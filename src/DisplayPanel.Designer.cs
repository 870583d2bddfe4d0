public sealed partial class DisplayPanel : System.Windows.Forms.UserControl
{
	/// <summary>
	/// Builds the controls, layout and event wiring; Begin/Suspend calls pair with
	/// EndInit/ResumeLayout at the end.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayPanel));
		this.itemsGrid = new System.Windows.Forms.DataGridView();
		this.contactBox = new System.Windows.Forms.TextBox();
		this.searchBox = new System.Windows.Forms.TextBox();
		this.comboLabel = new System.Windows.Forms.Label();
		this.customerNameBox = new System.Windows.Forms.TextBox();
		this.codeBox = new System.Windows.Forms.TextBox();
		this.dateStartPicker = new System.Windows.Forms.DateTimePicker();
		this.refreshTimer = new System.Windows.Forms.Timer(this.components);
		this.categoryBox = new System.Windows.Forms.ComboBox();
		this.lookupPanel = new System.Windows.Forms.Panel();
		this.anchorLabel = new System.Windows.Forms.Label();
		this.rowContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.exportSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.printDialog = new System.Windows.Forms.PrintDialog();
		this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
		this.printDocument = new System.Drawing.Printing.PrintDocument();
		this.headerInfoButton = new System.Windows.Forms.Button();
		this.amountBox = new System.Windows.Forms.TextBox();
		this.entryDatePicker = new System.Windows.Forms.DateTimePicker();
		this.nameBox = new System.Windows.Forms.TextBox();
		this.dueDatePicker = new System.Windows.Forms.DateTimePicker();
		this.personNameBox = new System.Windows.Forms.TextBox();
		this.detailPanel = new System.Windows.Forms.Panel();
		this.flagCheckBox = new System.Windows.Forms.CheckBox();
		this.footerNoteBox = new System.Windows.Forms.TextBox();
		this.noteBox = new System.Windows.Forms.TextBox();
		this.descriptionBox = new System.Windows.Forms.TextBox();
		this.firstRowBox = new System.Windows.Forms.TextBox();
		this.firstRowLabelBox = new System.Windows.Forms.TextBox();
		this.quantityLabel = new System.Windows.Forms.Label();
		this.amountBox2 = new System.Windows.Forms.TextBox();
		this.descriptionBox2 = new System.Windows.Forms.TextBox();
		this.currencyBox = new System.Windows.Forms.TextBox();
		this.amountBox3 = new System.Windows.Forms.TextBox();
		this.balanceBox = new System.Windows.Forms.TextBox();
		this.quantityLabel2 = new System.Windows.Forms.Label();
		this.categoryCombo = new System.Windows.Forms.ComboBox();
		this.categoryNoteBox = new System.Windows.Forms.TextBox();
		this.subtotalBox = new System.Windows.Forms.TextBox();
		this.dueDatePicker2 = new System.Windows.Forms.DateTimePicker();
		this.dateBox = new System.Windows.Forms.TextBox();
		this.altNameBox = new System.Windows.Forms.TextBox();
		this.gridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.extraDateMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.gridMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.gridCopyItem = new System.Windows.Forms.ToolStripMenuItem();
		this.deleteMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolbarSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.removeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.gridMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.gridClearItem = new System.Windows.Forms.ToolStripMenuItem();
		this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.editMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
		this.hintTip = new System.Windows.Forms.ToolTip(this.components);
		this.confirmButton = new System.Windows.Forms.Button();
		this.backButton = new System.Windows.Forms.Button();
		this.approveButton = new System.Windows.Forms.Button();
		this.searchButton = new System.Windows.Forms.Button();
		this.newButton = new System.Windows.Forms.Button();
		this.actionButton = new System.Windows.Forms.Button();
		this.deleteButton = new System.Windows.Forms.Button();
		this.printButton = new System.Windows.Forms.Button();
		this.popupPanel = new System.Windows.Forms.Panel();
		this.exportButton = new System.Windows.Forms.Button();
		this.importButton = new System.Windows.Forms.Button();
		this.footerLabel = new System.Windows.Forms.Label();
		this.actionPanel = new System.Windows.Forms.Panel();
		this.captionLabel = new System.Windows.Forms.Label();
		this.remarksBox = new System.Windows.Forms.TextBox();
		this.cellDatePicker = new System.Windows.Forms.DateTimePicker();
		this.modeStatusBox = new System.Windows.Forms.TextBox();
		this.dateInfoBox = new System.Windows.Forms.TextBox();
		this.customerBox = new System.Windows.Forms.TextBox();
		this.vendorBox = new System.Windows.Forms.TextBox();
		this.reasonBox = new System.Windows.Forms.TextBox();
		this.bottomPanel = new System.Windows.Forms.Panel();
		this.summaryPanel = new System.Windows.Forms.Panel();
		this.formPanel = new System.Windows.Forms.Panel();
		this.qtyBox = new System.Windows.Forms.TextBox();
		this.thirdRowLabelBox = new System.Windows.Forms.TextBox();
		this.discountBox = new System.Windows.Forms.TextBox();
		this.taxBox = new System.Windows.Forms.TextBox();
		this.backdropPanel = new System.Windows.Forms.Panel();
		this.summaryBox = new System.Windows.Forms.TextBox();
		this.itemCodeEchoBox = new System.Windows.Forms.TextBox();
		this.titleBox = new System.Windows.Forms.TextBox();
		this.subtitleBox = new System.Windows.Forms.TextBox();
		this.ownerBox = new System.Windows.Forms.TextBox();
		this.statusLabel = new System.Windows.Forms.Label();
		this.exitButton = new System.Windows.Forms.Button();
		this.closeButton = new System.Windows.Forms.Button();
		this.anchorBox = new System.Windows.Forms.TextBox();
		this.cancelButton = new System.Windows.Forms.Button();
		this.helpButton = new System.Windows.Forms.Button();
		this.lookupIcon = new System.Windows.Forms.PictureBox();
		this.applyButton = new System.Windows.Forms.Button();
		this.refreshButton = new System.Windows.Forms.Button();
		this.actionMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.previewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		((System.ComponentModel.ISupportInitialize)this.itemsGrid).BeginInit();
		this.lookupPanel.SuspendLayout();
		this.rowContextMenu.SuspendLayout();
		this.detailPanel.SuspendLayout();
		this.gridMenu.SuspendLayout();
		this.popupPanel.SuspendLayout();
		this.actionPanel.SuspendLayout();
		this.bottomPanel.SuspendLayout();
		this.summaryPanel.SuspendLayout();
		this.formPanel.SuspendLayout();
		this.backdropPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.lookupIcon).BeginInit();
		this.actionMenu.SuspendLayout();
		this.SuspendLayout();
		//
		//itemsGrid
		//
		this.itemsGrid.AllowUserToAddRows = false;
		this.itemsGrid.AllowUserToDeleteRows = false;
		this.itemsGrid.AllowUserToResizeRows = false;
		this.itemsGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.itemsGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
		this.itemsGrid.BackgroundColor = System.Drawing.Color.White;
		this.itemsGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.itemsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.itemsGrid.EnableHeadersVisualStyles = false;
		this.itemsGrid.Location = new System.Drawing.Point(10, 174);
		this.itemsGrid.Name = StringDecoder.LookupString(-1692027461);
		dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle.Font = new System.Drawing.Font(StringDecoder.LookupString(-1692018941), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.itemsGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle;
		this.itemsGrid.RowHeadersVisible = false;
		this.itemsGrid.Size = new System.Drawing.Size(970, 368);
		this.itemsGrid.TabIndex = 0;
		this.itemsGrid.CellBeginEdit += this.OnCellValidating;
		this.itemsGrid.CellClick += this.OnCellClick;
		this.itemsGrid.CellDoubleClick += this.OnCellClickRow;
		this.itemsGrid.CellMouseClick += this.OnCellRightClick;
		this.itemsGrid.CellValueChanged += this.OnCellValueChanged;
		this.itemsGrid.ColumnWidthChanged += this.OnColumnResized;
		this.itemsGrid.EditingControlShowing += this.HookKeyPress;
		//
		//contactBox
		//
		this.contactBox.Location = new System.Drawing.Point(10, 73);
		this.contactBox.Multiline = true;
		this.contactBox.Name = StringDecoder.LookupString(-1692030388);
		this.contactBox.ReadOnly = true;
		this.contactBox.Size = new System.Drawing.Size(254, 97);
		this.contactBox.TabIndex = 10;
		this.contactBox.Text = StringDecoder.LookupString(-1692016471);
		//
		//searchBox
		//
		this.searchBox.Location = new System.Drawing.Point(659, 10);
		this.searchBox.Multiline = true;
		this.searchBox.Name = StringDecoder.LookupString(-1692030372);
		this.searchBox.Size = new System.Drawing.Size(59, 47);
		this.searchBox.TabIndex = 11;
		this.searchBox.Visible = false;
		//
		//comboLabel
		//
		this.comboLabel.AutoSize = true;
		this.comboLabel.ForeColor = System.Drawing.Color.Black;
		this.comboLabel.Location = new System.Drawing.Point(8, 35);
		this.comboLabel.Name = StringDecoder.LookupString(-1692023371);
		this.comboLabel.Size = new System.Drawing.Size(51, 13);
		this.comboLabel.TabIndex = 12;
		this.comboLabel.Text = StringDecoder.LookupString(-1692012420);
		//
		//customerNameBox
		//
		this.customerNameBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.customerNameBox.BackColor = System.Drawing.Color.White;
		this.customerNameBox.Location = new System.Drawing.Point(854, 146);
		this.customerNameBox.Name = StringDecoder.LookupString(-1692030356);
		this.customerNameBox.Size = new System.Drawing.Size(126, 20);
		this.customerNameBox.TabIndex = 31;
		this.customerNameBox.TextChanged += this.ApplyViewMode;
		//
		//codeBox
		//
		this.codeBox.Location = new System.Drawing.Point(173, 4);
		this.codeBox.Name = StringDecoder.LookupString(-1692030338);
		this.codeBox.Size = new System.Drawing.Size(84, 20);
		this.codeBox.TabIndex = 30;
		this.codeBox.Text = StringDecoder.LookupString(-1692017347);
		this.codeBox.TextChanged += this.ApplyViewMode;
		//
		//dateStartPicker
		//
		this.dateStartPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dateStartPicker.Location = new System.Drawing.Point(131, 26);
		this.dateStartPicker.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
		this.dateStartPicker.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
		this.dateStartPicker.Name = StringDecoder.LookupString(-1692030452);
		this.dateStartPicker.Size = new System.Drawing.Size(126, 20);
		this.dateStartPicker.TabIndex = 44;
		this.dateStartPicker.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
		this.dateStartPicker.ValueChanged += this.ApplyViewMode;
		//
		//refreshTimer
		//
		this.refreshTimer.Tick += this.OnModeButtonClick;
		//
		//categoryBox
		//
		this.categoryBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.categoryBox.FormattingEnabled = true;
		this.categoryBox.Location = new System.Drawing.Point(10, 24);
		this.categoryBox.Name = StringDecoder.LookupString(-1692030436);
		this.categoryBox.Size = new System.Drawing.Size(254, 21);
		this.categoryBox.TabIndex = 50;
		this.categoryBox.DropDown += this.ClearTypedPrefix;
		this.categoryBox.SelectionChangeCommitted += this.OnComboSelectionChanged;
		this.categoryBox.KeyPress += this.OnSearchKeyPress;
		//
		//lookupPanel
		//
		this.lookupPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.lookupPanel.Controls.Add(this.anchorLabel);
		this.lookupPanel.Controls.Add(this.categoryBox);
		this.lookupPanel.Location = new System.Drawing.Point(65, 25);
		this.lookupPanel.Name = StringDecoder.LookupString(-1692030428);
		this.lookupPanel.Size = new System.Drawing.Size(86, 277);
		this.lookupPanel.TabIndex = 51;
		this.lookupPanel.VisibleChanged += this.SyncCancelButton;
		//
		//anchorLabel
		//
		this.anchorLabel.AutoSize = true;
		this.anchorLabel.ForeColor = System.Drawing.Color.Black;
		this.anchorLabel.Location = new System.Drawing.Point(7, 9);
		this.anchorLabel.Name = StringDecoder.LookupString(-1692030259);
		this.anchorLabel.Size = new System.Drawing.Size(130, 13);
		this.anchorLabel.TabIndex = 13;
		this.anchorLabel.Text = StringDecoder.LookupString(-1692030251);
		//
		//rowContextMenu
		//
		this.rowContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.printMenuItem,
			this.exportMenuItem,
			this.exportSeparator,
			this.deleteMenuItem,
			this.menuSeparator,
			this.editMenuItem
		});
		this.rowContextMenu.Name = StringDecoder.LookupString(-1692008566);
		this.rowContextMenu.Size = new System.Drawing.Size(247, 104);
		//
		//printMenuItem
		//
		this.printMenuItem.Name = StringDecoder.LookupString(-1692030219);
		this.printMenuItem.Size = new System.Drawing.Size(246, 22);
		this.printMenuItem.Text = StringDecoder.LookupString(-1692030315);
		this.printMenuItem.Click += this.OnWarningDismiss;
		//
		//exportMenuItem
		//
		this.exportMenuItem.Name = StringDecoder.LookupString(-1692030281);
		this.exportMenuItem.Size = new System.Drawing.Size(246, 22);
		this.exportMenuItem.Text = StringDecoder.LookupString(-1692030128);
		this.exportMenuItem.Click += this.OnPopupConfirm;
		//
		//exportSeparator
		//
		this.exportSeparator.Name = StringDecoder.LookupString(-1692012888);
		this.exportSeparator.Size = new System.Drawing.Size(243, 6);
		//
		//deleteMenuItem
		//
		this.deleteMenuItem.Name = StringDecoder.LookupString(-1692030193);
		this.deleteMenuItem.Size = new System.Drawing.Size(246, 22);
		this.deleteMenuItem.Text = StringDecoder.LookupString(-1692030206);
		this.deleteMenuItem.Click += this.OnDeleteClick;
		//
		//menuSeparator
		//
		this.menuSeparator.Name = StringDecoder.LookupString(-1692030164);
		this.menuSeparator.Size = new System.Drawing.Size(243, 6);
		//
		//editMenuItem
		//
		this.editMenuItem.Name = StringDecoder.LookupString(-1692030154);
		this.editMenuItem.Size = new System.Drawing.Size(246, 22);
		this.editMenuItem.Text = StringDecoder.LookupString(-1692030014);
		this.editMenuItem.Click += this.OnRowRemoveClick;
		//
		//printDialog
		//
		this.printDialog.AllowPrintToFile = false;
		this.printDialog.UseEXDialog = true;
		//
		//printPreviewDialog
		//
		this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
		this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
		this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
		this.printPreviewDialog.Enabled = true;
		this.printPreviewDialog.Icon = (System.Drawing.Icon)resources.GetObject(StringDecoder.LookupString(-1692029999));
		this.printPreviewDialog.Name = StringDecoder.LookupString(-1692029978);
		this.printPreviewDialog.Visible = false;
		//
		//printDocument
		//
		this.printDocument.PrintPage += this.PrintReportPage;
		//
		//headerInfoButton
		//
		this.headerInfoButton.Location = new System.Drawing.Point(258, 3);
		this.headerInfoButton.Name = StringDecoder.LookupString(-1692029960);
		this.headerInfoButton.Size = new System.Drawing.Size(21, 22);
		this.headerInfoButton.TabIndex = 64;
		this.headerInfoButton.Text = StringDecoder.LookupString(-1692023509);
		this.headerInfoButton.UseVisualStyleBackColor = true;
		this.headerInfoButton.Click += this.ShowHelpMessage;
		//
		//amountBox
		//
		this.amountBox.BackColor = System.Drawing.Color.White;
		this.amountBox.Location = new System.Drawing.Point(176, 4);
		this.amountBox.Name = StringDecoder.LookupString(-1692030066);
		this.amountBox.ReadOnly = true;
		this.amountBox.Size = new System.Drawing.Size(81, 20);
		this.amountBox.TabIndex = 65;
		this.amountBox.TextChanged += this.ApplyViewMode;
		//
		//entryDatePicker
		//
		this.entryDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.entryDatePicker.Location = new System.Drawing.Point(131, 26);
		this.entryDatePicker.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
		this.entryDatePicker.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
		this.entryDatePicker.Name = StringDecoder.LookupString(-1692030054);
		this.entryDatePicker.Size = new System.Drawing.Size(126, 20);
		this.entryDatePicker.TabIndex = 67;
		this.entryDatePicker.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
		this.entryDatePicker.ValueChanged += this.ApplyViewMode;
		//
		//nameBox
		//
		this.nameBox.Location = new System.Drawing.Point(131, 4);
		this.nameBox.Name = StringDecoder.LookupString(-1692030044);
		this.nameBox.Size = new System.Drawing.Size(126, 20);
		this.nameBox.TabIndex = 99999;
		this.nameBox.TextChanged += this.ApplyViewMode;
		this.nameBox.KeyPress += this.FilterDigitsOnly;
		this.nameBox.Leave += this.ValidateNameOnLeave;
		//
		//dueDatePicker
		//
		this.dueDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dueDatePicker.Location = new System.Drawing.Point(131, 26);
		this.dueDatePicker.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
		this.dueDatePicker.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
		this.dueDatePicker.Name = StringDecoder.LookupString(-1692030031);
		this.dueDatePicker.Size = new System.Drawing.Size(126, 20);
		this.dueDatePicker.TabIndex = 72;
		this.dueDatePicker.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
		this.dueDatePicker.ValueChanged += this.ApplyViewMode;
		//
		//personNameBox
		//
		this.personNameBox.BackColor = System.Drawing.Color.White;
		this.personNameBox.Location = new System.Drawing.Point(131, 4);
		this.personNameBox.Name = StringDecoder.LookupString(-1692030912);
		this.personNameBox.ReadOnly = true;
		this.personNameBox.Size = new System.Drawing.Size(42, 20);
		this.personNameBox.TabIndex = 85;
		this.personNameBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		//detailPanel
		//
		this.detailPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.detailPanel.Controls.Add(this.flagCheckBox);
		this.detailPanel.Controls.Add(this.footerNoteBox);
		this.detailPanel.Controls.Add(this.noteBox);
		this.detailPanel.Controls.Add(this.descriptionBox);
		this.detailPanel.Controls.Add(this.firstRowBox);
		this.detailPanel.Controls.Add(this.firstRowLabelBox);
		this.detailPanel.Controls.Add(this.quantityLabel);
		this.detailPanel.Controls.Add(this.amountBox2);
		this.detailPanel.Controls.Add(this.descriptionBox2);
		this.detailPanel.Controls.Add(this.currencyBox);
		this.detailPanel.Controls.Add(this.amountBox3);
		this.detailPanel.Controls.Add(this.balanceBox);
		this.detailPanel.Controls.Add(this.quantityLabel2);
		this.detailPanel.Controls.Add(this.categoryCombo);
		this.detailPanel.Controls.Add(this.categoryNoteBox);
		this.detailPanel.Controls.Add(this.subtotalBox);
		this.detailPanel.Location = new System.Drawing.Point(658, 545);
		this.detailPanel.Name = StringDecoder.LookupString(-1692030866);
		this.detailPanel.Size = new System.Drawing.Size(331, 131);
		this.detailPanel.TabIndex = 75;
		//
		//flagCheckBox
		//
		this.flagCheckBox.AutoSize = true;
		this.flagCheckBox.Location = new System.Drawing.Point(3, 5);
		this.flagCheckBox.Name = StringDecoder.LookupString(-1692030859);
		this.flagCheckBox.Size = new System.Drawing.Size(107, 17);
		this.flagCheckBox.TabIndex = 62;
		this.flagCheckBox.Text = StringDecoder.LookupString(-1692030975);
		this.flagCheckBox.UseVisualStyleBackColor = true;
		this.flagCheckBox.Visible = false;
		//
		//footerNoteBox
		//
		this.footerNoteBox.BackColor = System.Drawing.Color.White;
		this.footerNoteBox.Location = new System.Drawing.Point(240, 92);
		this.footerNoteBox.Name = StringDecoder.LookupString(-1692030935);
		this.footerNoteBox.ReadOnly = true;
		this.footerNoteBox.Size = new System.Drawing.Size(81, 20);
		this.footerNoteBox.TabIndex = 10;
		this.footerNoteBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.footerNoteBox.TextChanged += this.ApplyViewMode;
		//
		//noteBox
		//
		this.noteBox.Location = new System.Drawing.Point(43, 92);
		this.noteBox.Name = StringDecoder.LookupString(-1692030914);
		this.noteBox.Size = new System.Drawing.Size(191, 20);
		this.noteBox.TabIndex = 9;
		this.noteBox.Text = StringDecoder.LookupString(-1692013494);
		this.noteBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		//descriptionBox
		//
		this.descriptionBox.Location = new System.Drawing.Point(43, 70);
		this.descriptionBox.Name = StringDecoder.LookupString(-1692030769);
		this.descriptionBox.Size = new System.Drawing.Size(42, 20);
		this.descriptionBox.TabIndex = 6;
		this.descriptionBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.descriptionBox.TextChanged += this.OnTotalsChanged;
		//
		//firstRowBox
		//
		this.firstRowBox.Location = new System.Drawing.Point(240, 70);
		this.firstRowBox.Name = StringDecoder.LookupString(-1692030757);
		this.firstRowBox.Size = new System.Drawing.Size(81, 20);
		this.firstRowBox.TabIndex = 8;
		this.firstRowBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.firstRowBox.TextChanged += this.OnTotalsChanged;
		//
		//firstRowLabelBox
		//
		this.firstRowLabelBox.Location = new System.Drawing.Point(101, 70);
		this.firstRowLabelBox.Name = StringDecoder.LookupString(-1692030738);
		this.firstRowLabelBox.Size = new System.Drawing.Size(133, 20);
		this.firstRowLabelBox.TabIndex = 7;
		this.firstRowLabelBox.Text = StringDecoder.LookupString(-1692013410);
		this.firstRowLabelBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		//quantityLabel
		//
		this.quantityLabel.AutoSize = true;
		this.quantityLabel.Location = new System.Drawing.Point(84, 72);
		this.quantityLabel.Name = StringDecoder.LookupString(-1692030727);
		this.quantityLabel.Size = new System.Drawing.Size(15, 13);
		this.quantityLabel.TabIndex = 61;
		this.quantityLabel.Text = StringDecoder.LookupString(-1692017763);
		//
		//amountBox2
		//
		this.amountBox2.Location = new System.Drawing.Point(240, 48);
		this.amountBox2.Name = StringDecoder.LookupString(-1692030843);
		this.amountBox2.Size = new System.Drawing.Size(81, 20);
		this.amountBox2.TabIndex = 5;
		this.amountBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.amountBox2.TextChanged += this.OnTotalsChanged;
		this.amountBox2.Leave += this.FormatQuantity;
		//
		//descriptionBox2
		//
		this.descriptionBox2.Location = new System.Drawing.Point(43, 48);
		this.descriptionBox2.Name = StringDecoder.LookupString(-1692030825);
		this.descriptionBox2.Size = new System.Drawing.Size(191, 20);
		this.descriptionBox2.TabIndex = 4;
		this.descriptionBox2.Text = StringDecoder.LookupString(-1692013221);
		this.descriptionBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		//currencyBox
		//
		this.currencyBox.Location = new System.Drawing.Point(101, 26);
		this.currencyBox.Name = StringDecoder.LookupString(-1692030787);
		this.currencyBox.Size = new System.Drawing.Size(133, 20);
		this.currencyBox.TabIndex = 2;
		this.currencyBox.Text = StringDecoder.LookupString(-1692012283);
		this.currencyBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		//amountBox3
		//
		this.amountBox3.Location = new System.Drawing.Point(43, 26);
		this.amountBox3.Name = StringDecoder.LookupString(-1692030645);
		this.amountBox3.Size = new System.Drawing.Size(43, 20);
		this.amountBox3.TabIndex = 1;
		this.amountBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.amountBox3.TextChanged += this.UpdateDiscountText;
		//
		//balanceBox
		//
		this.balanceBox.BackColor = System.Drawing.Color.White;
		this.balanceBox.Location = new System.Drawing.Point(240, 26);
		this.balanceBox.Name = StringDecoder.LookupString(-1692010446);
		this.balanceBox.ReadOnly = true;
		this.balanceBox.Size = new System.Drawing.Size(81, 20);
		this.balanceBox.TabIndex = 3;
		this.balanceBox.Text = StringDecoder.LookupString(-1692030638);
		this.balanceBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.balanceBox.TextChanged += this.OnTotalsChanged;
		//
		//quantityLabel2
		//
		this.quantityLabel2.AutoSize = true;
		this.quantityLabel2.Location = new System.Drawing.Point(84, 28);
		this.quantityLabel2.Name = StringDecoder.LookupString(-1692008896);
		this.quantityLabel2.Size = new System.Drawing.Size(15, 13);
		this.quantityLabel2.TabIndex = 66;
		this.quantityLabel2.Text = StringDecoder.LookupString(-1692017763);
		//
		//categoryCombo
		//
		this.categoryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.categoryCombo.FormattingEnabled = true;
		this.categoryCombo.Location = new System.Drawing.Point(43, 4);
		this.categoryCombo.Name = StringDecoder.LookupString(-1692010331);
		this.categoryCombo.Size = new System.Drawing.Size(129, 21);
		this.categoryCombo.TabIndex = 132;
		this.categoryCombo.Visible = false;
		this.categoryCombo.SelectionChangeCommitted += this.ApplySelectorChoice;
		//
		//categoryNoteBox
		//
		this.categoryNoteBox.Location = new System.Drawing.Point(178, 4);
		this.categoryNoteBox.Name = StringDecoder.LookupString(-1692030618);
		this.categoryNoteBox.Size = new System.Drawing.Size(56, 20);
		this.categoryNoteBox.TabIndex = 133;
		this.categoryNoteBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.categoryNoteBox.Visible = false;
		this.categoryNoteBox.TextChanged += this.ApplyViewMode;
		//
		//subtotalBox
		//
		this.subtotalBox.BackColor = System.Drawing.Color.White;
		this.subtotalBox.Location = new System.Drawing.Point(240, 4);
		this.subtotalBox.Name = StringDecoder.LookupString(-1692030608);
		this.subtotalBox.ReadOnly = true;
		this.subtotalBox.Size = new System.Drawing.Size(81, 20);
		this.subtotalBox.TabIndex = 0;
		this.subtotalBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.subtotalBox.TextChanged += this.OnTotalsChanged;
		//
		//dueDatePicker2
		//
		this.dueDatePicker2.CustomFormat = StringDecoder.LookupString(-1692017771);
		this.dueDatePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dueDatePicker2.Location = new System.Drawing.Point(131, 0);
		this.dueDatePicker2.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
		this.dueDatePicker2.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
		this.dueDatePicker2.Name = StringDecoder.LookupString(-1692030718);
		this.dueDatePicker2.Size = new System.Drawing.Size(126, 20);
		this.dueDatePicker2.TabIndex = 81;
		this.dueDatePicker2.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
		this.dueDatePicker2.ValueChanged += this.ResetDateFields;
		this.dueDatePicker2.DropDown += this.OnCancelClick;
		this.dueDatePicker2.KeyPress += this.OnBackspaceKeyPress;
		//
		//dateBox
		//
		this.dateBox.BackColor = System.Drawing.Color.White;
		this.dateBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.dateBox.Enabled = false;
		this.dateBox.Location = new System.Drawing.Point(131, 0);
		this.dateBox.Name = StringDecoder.LookupString(-1692030674);
		this.dateBox.Size = new System.Drawing.Size(93, 20);
		this.dateBox.TabIndex = 83;
		//
		//altNameBox
		//
		this.altNameBox.BackColor = System.Drawing.Color.White;
		this.altNameBox.Location = new System.Drawing.Point(131, 4);
		this.altNameBox.Name = StringDecoder.LookupString(-1692030671);
		this.altNameBox.ReadOnly = true;
		this.altNameBox.Size = new System.Drawing.Size(38, 20);
		this.altNameBox.TabIndex = 84;
		this.altNameBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		//gridMenu
		//
		this.gridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.extraDateMenu,
			this.gridMenuSeparator1,
			this.gridCopyItem,
			this.deleteMenuItem2,
			this.toolbarSeparator,
			this.removeMenuItem,
			this.gridMenuSeparator2,
			this.gridClearItem,
			this.closeMenuItem,
			this.editMenuItem2
		});
		this.gridMenu.Name = StringDecoder.LookupString(-1692008566);
		this.gridMenu.Size = new System.Drawing.Size(288, 198);
		this.gridMenu.Opening += this.OnContextMenuOpening;
		//
		//extraDateMenu
		//
		this.extraDateMenu.Checked = true;
		this.extraDateMenu.CheckState = System.Windows.Forms.CheckState.Checked;
		this.extraDateMenu.Name = StringDecoder.LookupString(-1692030525);
		this.extraDateMenu.Size = new System.Drawing.Size(287, 22);
		this.extraDateMenu.Text = StringDecoder.LookupString(-1692030491);
		this.extraDateMenu.Click += this.ToggleColumnVisibility;
		//
		//gridMenuSeparator1
		//
		this.gridMenuSeparator1.Name = StringDecoder.LookupString(-1692030586);
		this.gridMenuSeparator1.Size = new System.Drawing.Size(284, 6);
		//
		//gridCopyItem
		//
		this.gridCopyItem.Name = StringDecoder.LookupString(-1692030550);
		this.gridCopyItem.Size = new System.Drawing.Size(287, 22);
		this.gridCopyItem.Text = StringDecoder.LookupString(-1692030533);
		this.gridCopyItem.Click += this.PrintButtonClick;
		//
		//deleteMenuItem2
		//
		this.deleteMenuItem2.Name = StringDecoder.LookupString(-1692029361);
		this.deleteMenuItem2.Size = new System.Drawing.Size(287, 22);
		this.deleteMenuItem2.Text = StringDecoder.LookupString(-1692029355);
		this.deleteMenuItem2.Click += this.PrintPreviewClick;
		//
		//toolbarSeparator
		//
		this.toolbarSeparator.Name = StringDecoder.LookupString(-1692029343);
		this.toolbarSeparator.Size = new System.Drawing.Size(284, 6);
		//
		//removeMenuItem
		//
		this.removeMenuItem.Name = StringDecoder.LookupString(-1692029429);
		this.removeMenuItem.Size = new System.Drawing.Size(287, 22);
		this.removeMenuItem.Text = StringDecoder.LookupString(-1692029423);
		this.removeMenuItem.Click += this.OnLookupOpen;
		//
		//gridMenuSeparator2
		//
		this.gridMenuSeparator2.Name = StringDecoder.LookupString(-1692029384);
		this.gridMenuSeparator2.Size = new System.Drawing.Size(284, 6);
		//
		//gridClearItem
		//
		this.gridClearItem.Enabled = false;
		this.gridClearItem.Name = StringDecoder.LookupString(-1692029242);
		this.gridClearItem.Size = new System.Drawing.Size(287, 22);
		this.gridClearItem.Text = StringDecoder.LookupString(-1692008728);
		this.gridClearItem.Click += this.OnReloadClick;
		//
		//closeMenuItem
		//
		this.closeMenuItem.Name = StringDecoder.LookupString(-1692029228);
		this.closeMenuItem.Size = new System.Drawing.Size(287, 22);
		this.closeMenuItem.Text = StringDecoder.LookupString(-1692029210);
		this.closeMenuItem.Click += this.OnCommitClick;
		//
		//editMenuItem2
		//
		this.editMenuItem2.Name = StringDecoder.LookupString(-1692029291);
		this.editMenuItem2.Size = new System.Drawing.Size(287, 22);
		this.editMenuItem2.Text = StringDecoder.LookupString(-1692029270);
		this.editMenuItem2.Visible = false;
		this.editMenuItem2.Click += this.ResetRecord;
		//
		//confirmButton
		//
		this.confirmButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.confirmButton.BackColor = System.Drawing.Color.White;
		this.confirmButton.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.LookupString(-1692029259));
		this.confirmButton.Location = new System.Drawing.Point(996, 548);
		this.confirmButton.Name = StringDecoder.LookupString(-1692029118);
		this.confirmButton.Size = new System.Drawing.Size(40, 40);
		this.confirmButton.TabIndex = 115;
		this.confirmButton.TabStop = false;
		this.hintTip.SetToolTip(this.confirmButton, StringDecoder.LookupString(-1692029075));
		this.confirmButton.UseVisualStyleBackColor = false;
		this.confirmButton.Visible = false;
		this.confirmButton.VisibleChanged += this.SyncStatusVisibility;
		this.confirmButton.Click += this.ToggleEditMode;
		//
		//backButton
		//
		this.backButton.BackColor = System.Drawing.Color.White;
		this.backButton.ForeColor = System.Drawing.Color.White;
		this.backButton.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.LookupString(-1692029067));
		this.backButton.Location = new System.Drawing.Point(10, 4);
		this.backButton.Name = StringDecoder.LookupString(-1692010409);
		this.backButton.Size = new System.Drawing.Size(36, 30);
		this.backButton.TabIndex = 79;
		this.hintTip.SetToolTip(this.backButton, StringDecoder.LookupString(-1692029184));
		this.backButton.UseVisualStyleBackColor = false;
		this.backButton.Click += this.CloseEditor;
		//
		//approveButton
		//
		this.approveButton.BackColor = System.Drawing.Color.White;
		this.approveButton.Enabled = false;
		this.approveButton.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.LookupString(-1692029162));
		this.approveButton.Location = new System.Drawing.Point(9, 0);
		this.approveButton.Name = StringDecoder.LookupString(-1692029122);
		this.approveButton.Size = new System.Drawing.Size(40, 40);
		this.approveButton.TabIndex = 128;
		this.approveButton.TabStop = false;
		this.hintTip.SetToolTip(this.approveButton, StringDecoder.LookupString(-1692028984));
		this.approveButton.UseVisualStyleBackColor = false;
		this.approveButton.Click += this.ToggleTotals;
		//
		//searchButton
		//
		this.searchButton.BackColor = System.Drawing.Color.White;
		this.searchButton.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.LookupString(-1692028947));
		this.searchButton.Location = new System.Drawing.Point(9, 41);
		this.searchButton.Name = StringDecoder.LookupString(-1692028930);
		this.searchButton.Size = new System.Drawing.Size(40, 40);
		this.searchButton.TabIndex = 114;
		this.searchButton.TabStop = false;
		this.hintTip.SetToolTip(this.searchButton, StringDecoder.LookupString(-1692029043));
		this.searchButton.UseVisualStyleBackColor = false;
		this.searchButton.Click += this.RefreshColumnBinding;
		//
		//newButton
		//
		this.newButton.BackColor = System.Drawing.Color.White;
		this.newButton.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.LookupString(-1692029031));
		this.newButton.Location = new System.Drawing.Point(9, 82);
		this.newButton.Name = StringDecoder.LookupString(-1692029020);
		this.newButton.Size = new System.Drawing.Size(40, 40);
		this.newButton.TabIndex = 61;
		this.newButton.TabStop = false;
		this.hintTip.SetToolTip(this.newButton, StringDecoder.LookupString(-1692030533));
		this.newButton.UseVisualStyleBackColor = false;
		this.newButton.Click += this.PrintButtonClick;
		//
		//actionButton
		//
		this.actionButton.BackColor = System.Drawing.Color.White;
		this.actionButton.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.LookupString(-1692029003));
		this.actionButton.Location = new System.Drawing.Point(9, 164);
		this.actionButton.Name = StringDecoder.LookupString(-1692029857);
		this.actionButton.Size = new System.Drawing.Size(40, 40);
		this.actionButton.TabIndex = 78;
		this.actionButton.TabStop = false;
		this.hintTip.SetToolTip(this.actionButton, StringDecoder.LookupString(-1692008728));
		this.actionButton.UseVisualStyleBackColor = false;
		this.actionButton.Click += this.OnActionClick;
		//
		//deleteButton
		//
		this.deleteButton.BackColor = System.Drawing.Color.White;
		this.deleteButton.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.LookupString(-1692029845));
		this.deleteButton.Location = new System.Drawing.Point(9, 123);
		this.deleteButton.Name = StringDecoder.LookupString(-1692029937);
		this.deleteButton.Size = new System.Drawing.Size(40, 40);
		this.deleteButton.TabIndex = 62;
		this.deleteButton.TabStop = false;
		this.hintTip.SetToolTip(this.deleteButton, StringDecoder.LookupString(-1692029355));
		this.deleteButton.UseVisualStyleBackColor = false;
		this.deleteButton.Click += this.PrintPreviewClick;
		//
		//printButton
		//
		this.printButton.BackColor = System.Drawing.Color.White;
		this.printButton.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.LookupString(-1692029931));
		this.printButton.Location = new System.Drawing.Point(9, 210);
		this.printButton.Name = StringDecoder.LookupString(-1692029891);
		this.printButton.Size = new System.Drawing.Size(40, 40);
		this.printButton.TabIndex = 77;
		this.printButton.TabStop = false;
		this.hintTip.SetToolTip(this.printButton, StringDecoder.LookupString(-1692029745));
		this.printButton.UseVisualStyleBackColor = false;
		this.printButton.Click += this.OnEditButtonClick;
		//
		//popupPanel
		//
		this.popupPanel.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
		this.popupPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.popupPanel.Controls.Add(this.exportButton);
		this.popupPanel.Controls.Add(this.importButton);
		this.popupPanel.Location = new System.Drawing.Point(28, 342);
		this.popupPanel.Name = StringDecoder.LookupString(-1692029724);
		this.popupPanel.Size = new System.Drawing.Size(160, 123);
		this.popupPanel.TabIndex = 85;
		this.popupPanel.Visible = false;
		//
		//exportButton
		//
		this.exportButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.exportButton.ForeColor = System.Drawing.Color.Black;
		this.exportButton.Location = new System.Drawing.Point(78, 91);
		this.exportButton.Name = StringDecoder.LookupString(-1692029809);
		this.exportButton.Size = new System.Drawing.Size(76, 26);
		this.exportButton.TabIndex = 2;
		this.exportButton.Text = StringDecoder.LookupString(-1692029806);
		this.exportButton.UseVisualStyleBackColor = true;
		this.exportButton.Click += this.ConfirmLookupSelection;
		//
		//importButton
		//
		this.importButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.importButton.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
		this.importButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 64, 64);
		this.importButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.importButton.ForeColor = System.Drawing.Color.Black;
		this.importButton.Location = new System.Drawing.Point(122, -5);
		this.importButton.Name = StringDecoder.LookupString(-1692029787);
		this.importButton.Size = new System.Drawing.Size(34, 24);
		this.importButton.TabIndex = 3;
		this.importButton.Text = StringDecoder.LookupString(-1692020319);
		this.importButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		this.importButton.UseVisualStyleBackColor = false;
		this.importButton.Click += this.OnLookupCancel;
		//
		//footerLabel
		//
		this.footerLabel.Location = new System.Drawing.Point(3, 250);
		this.footerLabel.Name = StringDecoder.LookupString(-1692009578);
		this.footerLabel.Size = new System.Drawing.Size(56, 47);
		this.footerLabel.TabIndex = 104;
		this.footerLabel.Text = StringDecoder.LookupString(-1692029621);
		this.footerLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		//
		//actionPanel
		//
		this.actionPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.actionPanel.Controls.Add(this.approveButton);
		this.actionPanel.Controls.Add(this.searchButton);
		this.actionPanel.Controls.Add(this.newButton);
		this.actionPanel.Controls.Add(this.actionButton);
		this.actionPanel.Controls.Add(this.deleteButton);
		this.actionPanel.Controls.Add(this.printButton);
		this.actionPanel.Controls.Add(this.footerLabel);
		this.actionPanel.Location = new System.Drawing.Point(987, 174);
		this.actionPanel.Name = StringDecoder.LookupString(-1692029606);
		this.actionPanel.Size = new System.Drawing.Size(62, 368);
		this.actionPanel.TabIndex = 105;
		//
		//captionLabel
		//
		this.captionLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.captionLabel.Location = new System.Drawing.Point(984, 587);
		this.captionLabel.Name = StringDecoder.LookupString(-1692029595);
		this.captionLabel.Size = new System.Drawing.Size(66, 48);
		this.captionLabel.TabIndex = 116;
		this.captionLabel.Text = StringDecoder.LookupString(-1692029580);
		this.captionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.captionLabel.Visible = false;
		//
		//remarksBox
		//
		this.remarksBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.remarksBox.Location = new System.Drawing.Point(10, 561);
		this.remarksBox.Multiline = true;
		this.remarksBox.Name = StringDecoder.LookupString(-1692029696);
		this.remarksBox.Size = new System.Drawing.Size(374, 113);
		this.remarksBox.TabIndex = 108;
		this.remarksBox.WordWrap = false;
		this.remarksBox.TextChanged += this.ApplyViewMode;
		//
		//cellDatePicker
		//
		this.cellDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.cellDatePicker.Location = new System.Drawing.Point(219, 6);
		this.cellDatePicker.Name = StringDecoder.LookupString(-1692029678);
		this.cellDatePicker.Size = new System.Drawing.Size(118, 20);
		this.cellDatePicker.TabIndex = 127;
		this.cellDatePicker.Visible = false;
		this.cellDatePicker.CloseUp += this.ApplyDateEditor;
		this.cellDatePicker.Leave += this.HideStartDatePicker;
		//
		//modeStatusBox
		//
		this.modeStatusBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.modeStatusBox.BackColor = System.Drawing.SystemColors.Control;
		this.modeStatusBox.Location = new System.Drawing.Point(727, 35);
		this.modeStatusBox.Name = StringDecoder.LookupString(-1692029639);
		this.modeStatusBox.ReadOnly = true;
		this.modeStatusBox.Size = new System.Drawing.Size(253, 20);
		this.modeStatusBox.TabIndex = 137;
		this.modeStatusBox.Text = StringDecoder.LookupString(-1692013093);
		this.modeStatusBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		//
		//dateInfoBox
		//
		this.dateInfoBox.BackColor = System.Drawing.Color.White;
		this.dateInfoBox.Location = new System.Drawing.Point(3, 4);
		this.dateInfoBox.Name = StringDecoder.LookupString(-1692029499);
		this.dateInfoBox.ReadOnly = true;
		this.dateInfoBox.Size = new System.Drawing.Size(122, 20);
		this.dateInfoBox.TabIndex = 100000;
		this.dateInfoBox.Text = StringDecoder.LookupString(-1692029487);
		//
		//customerBox
		//
		this.customerBox.BackColor = System.Drawing.Color.White;
		this.customerBox.Location = new System.Drawing.Point(3, 26);
		this.customerBox.Name = StringDecoder.LookupString(-1692029470);
		this.customerBox.ReadOnly = true;
		this.customerBox.Size = new System.Drawing.Size(122, 20);
		this.customerBox.TabIndex = 100001;
		this.customerBox.Text = StringDecoder.LookupString(-1692029454);
		//
		//vendorBox
		//
		this.vendorBox.BackColor = System.Drawing.Color.White;
		this.vendorBox.Location = new System.Drawing.Point(3, 0);
		this.vendorBox.Name = StringDecoder.LookupString(-1692029566);
		this.vendorBox.ReadOnly = true;
		this.vendorBox.Size = new System.Drawing.Size(122, 20);
		this.vendorBox.TabIndex = 100002;
		this.vendorBox.Text = StringDecoder.LookupString(-1692012634);
		//
		//reasonBox
		//
		this.reasonBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.reasonBox.BackColor = System.Drawing.Color.White;
		this.reasonBox.Location = new System.Drawing.Point(726, 146);
		this.reasonBox.Name = StringDecoder.LookupString(-1692029522);
		this.reasonBox.ReadOnly = true;
		this.reasonBox.Size = new System.Drawing.Size(122, 20);
		this.reasonBox.TabIndex = 100003;
		this.reasonBox.Text = StringDecoder.LookupString(-1692027419);
		//
		//bottomPanel
		//
		this.bottomPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.bottomPanel.Controls.Add(this.summaryPanel);
		this.bottomPanel.Controls.Add(this.dateInfoBox);
		this.bottomPanel.Controls.Add(this.dateStartPicker);
		this.bottomPanel.Controls.Add(this.customerBox);
		this.bottomPanel.Controls.Add(this.headerInfoButton);
		this.bottomPanel.Controls.Add(this.codeBox);
		this.bottomPanel.Controls.Add(this.altNameBox);
		this.bottomPanel.Location = new System.Drawing.Point(723, 73);
		this.bottomPanel.Name = StringDecoder.LookupString(-1692029513);
		this.bottomPanel.Size = new System.Drawing.Size(288, 69);
		this.bottomPanel.TabIndex = 100004;
		//
		//summaryPanel
		//
		this.summaryPanel.Controls.Add(this.dateBox);
		this.summaryPanel.Controls.Add(this.vendorBox);
		this.summaryPanel.Controls.Add(this.dueDatePicker2);
		this.summaryPanel.Location = new System.Drawing.Point(0, 49);
		this.summaryPanel.Name = StringDecoder.LookupString(-1692032445);
		this.summaryPanel.Size = new System.Drawing.Size(266, 24);
		this.summaryPanel.TabIndex = 100007;
		//
		//formPanel
		//
		this.formPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.formPanel.Controls.Add(this.qtyBox);
		this.formPanel.Controls.Add(this.thirdRowLabelBox);
		this.formPanel.Controls.Add(this.discountBox);
		this.formPanel.Controls.Add(this.taxBox);
		this.formPanel.Controls.Add(this.personNameBox);
		this.formPanel.Controls.Add(this.amountBox);
		this.formPanel.Controls.Add(this.entryDatePicker);
		this.formPanel.Location = new System.Drawing.Point(350, 4);
		this.formPanel.Name = StringDecoder.LookupString(-1692032401);
		this.formPanel.Size = new System.Drawing.Size(286, 72);
		this.formPanel.TabIndex = 100005;
		//
		//qtyBox
		//
		this.qtyBox.Enabled = false;
		this.qtyBox.Location = new System.Drawing.Point(131, 48);
		this.qtyBox.Name = StringDecoder.LookupString(-1692032391);
		this.qtyBox.ReadOnly = true;
		this.qtyBox.Size = new System.Drawing.Size(126, 20);
		this.qtyBox.TabIndex = 100006;
		//
		//thirdRowLabelBox
		//
		this.thirdRowLabelBox.Location = new System.Drawing.Point(3, 48);
		this.thirdRowLabelBox.Name = StringDecoder.LookupString(-1692032498);
		this.thirdRowLabelBox.ReadOnly = true;
		this.thirdRowLabelBox.Size = new System.Drawing.Size(122, 20);
		this.thirdRowLabelBox.TabIndex = 100003;
		//
		//discountBox
		//
		this.discountBox.BackColor = System.Drawing.Color.White;
		this.discountBox.Location = new System.Drawing.Point(3, 26);
		this.discountBox.Name = StringDecoder.LookupString(-1692032481);
		this.discountBox.ReadOnly = true;
		this.discountBox.Size = new System.Drawing.Size(122, 20);
		this.discountBox.TabIndex = 100002;
		this.discountBox.Text = StringDecoder.LookupString(-1692013450);
		//
		//taxBox
		//
		this.taxBox.BackColor = System.Drawing.Color.White;
		this.taxBox.Location = new System.Drawing.Point(3, 4);
		this.taxBox.Name = StringDecoder.LookupString(-1692032468);
		this.taxBox.ReadOnly = true;
		this.taxBox.Size = new System.Drawing.Size(122, 20);
		this.taxBox.TabIndex = 100001;
		this.taxBox.Text = StringDecoder.LookupString(-1692032451);
		//
		//backdropPanel
		//
		this.backdropPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.backdropPanel.Controls.Add(this.summaryBox);
		this.backdropPanel.Controls.Add(this.itemCodeEchoBox);
		this.backdropPanel.Controls.Add(this.titleBox);
		this.backdropPanel.Controls.Add(this.subtitleBox);
		this.backdropPanel.Controls.Add(this.ownerBox);
		this.backdropPanel.Controls.Add(this.nameBox);
		this.backdropPanel.Controls.Add(this.dueDatePicker);
		this.backdropPanel.Location = new System.Drawing.Point(350, 90);
		this.backdropPanel.Name = StringDecoder.LookupString(-1692032464);
		this.backdropPanel.Size = new System.Drawing.Size(286, 72);
		this.backdropPanel.TabIndex = 100006;
		//
		//summaryBox
		//
		this.summaryBox.BackColor = System.Drawing.Color.White;
		this.summaryBox.Location = new System.Drawing.Point(131, 48);
		this.summaryBox.Name = StringDecoder.LookupString(-1692032289);
		this.summaryBox.ReadOnly = true;
		this.summaryBox.Size = new System.Drawing.Size(42, 20);
		this.summaryBox.TabIndex = 100006;
		this.summaryBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		//itemCodeEchoBox
		//
		this.itemCodeEchoBox.Location = new System.Drawing.Point(176, 48);
		this.itemCodeEchoBox.Name = StringDecoder.LookupString(-1692032282);
		this.itemCodeEchoBox.Size = new System.Drawing.Size(81, 20);
		this.itemCodeEchoBox.TabIndex = 100005;
		//
		//titleBox
		//
		this.titleBox.BackColor = System.Drawing.Color.White;
		this.titleBox.Location = new System.Drawing.Point(3, 48);
		this.titleBox.Name = StringDecoder.LookupString(-1692032372);
		this.titleBox.ReadOnly = true;
		this.titleBox.Size = new System.Drawing.Size(122, 20);
		this.titleBox.TabIndex = 100004;
		this.titleBox.Text = StringDecoder.LookupString(-1692032355);
		//
		//subtitleBox
		//
		this.subtitleBox.BackColor = System.Drawing.Color.White;
		this.subtitleBox.Location = new System.Drawing.Point(3, 26);
		this.subtitleBox.Name = StringDecoder.LookupString(-1692032346);
		this.subtitleBox.ReadOnly = true;
		this.subtitleBox.Size = new System.Drawing.Size(122, 20);
		this.subtitleBox.TabIndex = 100003;
		this.subtitleBox.Text = StringDecoder.LookupString(-1692032329);
		//
		//ownerBox
		//
		this.ownerBox.BackColor = System.Drawing.Color.White;
		this.ownerBox.Location = new System.Drawing.Point(3, 4);
		this.ownerBox.Name = StringDecoder.LookupString(-1692032192);
		this.ownerBox.ReadOnly = true;
		this.ownerBox.Size = new System.Drawing.Size(122, 20);
		this.ownerBox.TabIndex = 100002;
		this.ownerBox.Text = StringDecoder.LookupString(-1692040107);
		//
		//statusLabel
		//
		this.statusLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.statusLabel.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
		this.statusLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.statusLabel.Location = new System.Drawing.Point(42, 542);
		this.statusLabel.Name = StringDecoder.LookupString(-1692032175);
		this.statusLabel.Padding = new System.Windows.Forms.Padding(5);
		this.statusLabel.Size = new System.Drawing.Size(475, 115);
		this.statusLabel.TabIndex = 100007;
		this.statusLabel.Text = StringDecoder.LookupString(-1692023601);
		this.statusLabel.Visible = false;
		//
		//exitButton
		//
		this.exitButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.exitButton.Location = new System.Drawing.Point(384, 581);
		this.exitButton.Name = StringDecoder.LookupString(-1692032153);
		this.exitButton.Size = new System.Drawing.Size(20, 22);
		this.exitButton.TabIndex = 100008;
		this.exitButton.Text = StringDecoder.LookupString(-1692023509);
		this.exitButton.UseVisualStyleBackColor = true;
		this.exitButton.Click += this.ShowExportPrompt;
		//
		//closeButton
		//
		this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.closeButton.BackColor = System.Drawing.Color.FromArgb(192, 192, 0);
		this.closeButton.Location = new System.Drawing.Point(463, 617);
		this.closeButton.Name = StringDecoder.LookupString(-1692032243);
		this.closeButton.Size = new System.Drawing.Size(48, 30);
		this.closeButton.TabIndex = 100009;
		this.closeButton.Text = StringDecoder.LookupString(-1692029806);
		this.closeButton.UseVisualStyleBackColor = false;
		this.closeButton.Visible = false;
		this.closeButton.Click += this.HideWarning;
		//
		//anchorBox
		//
		this.anchorBox.Location = new System.Drawing.Point(10, 50);
		this.anchorBox.Name = StringDecoder.LookupString(-1692032226);
		this.anchorBox.Size = new System.Drawing.Size(254, 20);
		this.anchorBox.TabIndex = 100010;
		//
		//cancelButton
		//
		this.cancelButton.Enabled = false;
		this.cancelButton.Location = new System.Drawing.Point(202, 189);
		this.cancelButton.Name = StringDecoder.LookupString(-1692032220);
		this.cancelButton.Size = new System.Drawing.Size(49, 29);
		this.cancelButton.TabIndex = 100011;
		this.cancelButton.Text = StringDecoder.LookupString(-1692029806);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += this.HideSelectorPanel;
		//
		//helpButton
		//
		this.helpButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.helpButton.Location = new System.Drawing.Point(384, 561);
		this.helpButton.Name = StringDecoder.LookupString(-1692032208);
		this.helpButton.Size = new System.Drawing.Size(20, 22);
		this.helpButton.TabIndex = 100013;
		this.helpButton.Text = StringDecoder.LookupString(-1692020319);
		this.helpButton.UseVisualStyleBackColor = true;
		this.helpButton.Click += this.ClearRemarks;
		//
		//lookupIcon
		//
		this.lookupIcon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.lookupIcon.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.LookupString(-1692032035));
		this.lookupIcon.Location = new System.Drawing.Point(756, 345);
		this.lookupIcon.Name = StringDecoder.LookupString(-1692032026);
		this.lookupIcon.Size = new System.Drawing.Size(223, 47);
		this.lookupIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.lookupIcon.TabIndex = 109;
		this.lookupIcon.TabStop = false;
		this.lookupIcon.Visible = false;
		this.lookupIcon.Click += this.HidePhotoBox;
		//
		//applyButton
		//
		this.applyButton.BackColor = System.Drawing.Color.White;
		this.applyButton.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.LookupString(-1692032115));
		this.applyButton.Location = new System.Drawing.Point(50, 4);
		this.applyButton.Name = StringDecoder.LookupString(-1692008558);
		this.applyButton.Size = new System.Drawing.Size(42, 30);
		this.applyButton.TabIndex = 84;
		this.applyButton.UseVisualStyleBackColor = false;
		this.applyButton.Click += this.ShowRowContextMenu;
		//
		//refreshButton
		//
		this.refreshButton.BackColor = System.Drawing.Color.White;
		this.refreshButton.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.LookupString(-1692032107));
		this.refreshButton.Location = new System.Drawing.Point(266, 73);
		this.refreshButton.Name = StringDecoder.LookupString(-1692032076);
		this.refreshButton.Size = new System.Drawing.Size(26, 22);
		this.refreshButton.TabIndex = 100012;
		this.refreshButton.UseVisualStyleBackColor = false;
		this.refreshButton.Click += this.OnLookupDismiss;
		//
		//actionMenu
		//
		this.actionMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.previewMenuItem,
			this.saveMenuItem
		});
		this.actionMenu.Name = StringDecoder.LookupString(-1692008548);
		this.actionMenu.Size = new System.Drawing.Size(290, 48);
		//
		//previewMenuItem
		//
		this.previewMenuItem.Name = StringDecoder.LookupString(-1692032935);
		this.previewMenuItem.Size = new System.Drawing.Size(289, 22);
		this.previewMenuItem.Text = StringDecoder.LookupString(-1692032924);
		this.previewMenuItem.Click += this.OnDiscardClick;
		//
		//saveMenuItem
		//
		this.saveMenuItem.Name = StringDecoder.LookupString(-1692032905);
		this.saveMenuItem.Size = new System.Drawing.Size(289, 22);
		this.saveMenuItem.Text = StringDecoder.LookupString(-1692032994);
		this.saveMenuItem.Click += this.SaveRecordInTransaction;
		//
		//DisplayPanel
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.contactBox);
		this.Controls.Add(this.lookupPanel);
		this.Controls.Add(this.closeButton);
		this.Controls.Add(this.statusLabel);
		this.Controls.Add(this.helpButton);
		this.Controls.Add(this.cancelButton);
		this.Controls.Add(this.confirmButton);
		this.Controls.Add(this.captionLabel);
		this.Controls.Add(this.reasonBox);
		this.Controls.Add(this.modeStatusBox);
		this.Controls.Add(this.popupPanel);
		this.Controls.Add(this.customerNameBox);
		this.Controls.Add(this.cellDatePicker);
		this.Controls.Add(this.detailPanel);
		this.Controls.Add(this.backButton);
		this.Controls.Add(this.lookupIcon);
		this.Controls.Add(this.applyButton);
		this.Controls.Add(this.searchBox);
		this.Controls.Add(this.actionPanel);
		this.Controls.Add(this.itemsGrid);
		this.Controls.Add(this.exitButton);
		this.Controls.Add(this.remarksBox);
		this.Controls.Add(this.anchorBox);
		this.Controls.Add(this.comboLabel);
		this.Controls.Add(this.refreshButton);
		this.Controls.Add(this.formPanel);
		this.Controls.Add(this.backdropPanel);
		this.Controls.Add(this.bottomPanel);
		this.Name = StringDecoder.LookupString(-1692032819);
		this.Size = new System.Drawing.Size(1049, 680);
		this.Load += this.OnLoadInitialize;
		((System.ComponentModel.ISupportInitialize)this.itemsGrid).EndInit();
		this.lookupPanel.ResumeLayout(false);
		this.lookupPanel.PerformLayout();
		this.rowContextMenu.ResumeLayout(false);
		this.detailPanel.ResumeLayout(false);
		this.detailPanel.PerformLayout();
		this.gridMenu.ResumeLayout(false);
		this.popupPanel.ResumeLayout(false);
		this.actionPanel.ResumeLayout(false);
		this.bottomPanel.ResumeLayout(false);
		this.bottomPanel.PerformLayout();
		this.summaryPanel.ResumeLayout(false);
		this.summaryPanel.PerformLayout();
		this.formPanel.ResumeLayout(false);
		this.formPanel.PerformLayout();
		this.backdropPanel.ResumeLayout(false);
		this.backdropPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.lookupIcon).EndInit();
		this.actionMenu.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
