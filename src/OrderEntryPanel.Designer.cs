partial class OrderEntryPanel
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region コンポーネント デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderEntryPanel));
        this.dataGridView1 = new System.Windows.Forms.DataGridView();
        this.Timer1 = new System.Windows.Forms.Timer(this.components);
        this.txtQty = new System.Windows.Forms.TextBox();
        this.Label1 = new System.Windows.Forms.Label();
        this.T1 = new System.Windows.Forms.TextBox();
        this.T2 = new System.Windows.Forms.TextBox();
        this.T3 = new System.Windows.Forms.TextBox();
        this.Label2 = new System.Windows.Forms.Label();
        this.SelectOrder = new System.Windows.Forms.Panel();
        this.pnSelectOrder = new System.Windows.Forms.Panel();
        this.btnExecute = new System.Windows.Forms.Button();
        this.pnlQuantity = new System.Windows.Forms.Panel();
        this.pnlInputs = new System.Windows.Forms.Panel();
        this.txtInputQty2 = new System.Windows.Forms.TextBox();
        this.txtInputQty = new System.Windows.Forms.TextBox();
        this.lblInputQty = new System.Windows.Forms.Label();
        this.lblInputQty2 = new System.Windows.Forms.Label();
        this.btnLocation = new System.Windows.Forms.Button();
        this.lblComplete = new System.Windows.Forms.Label();
        this.lblIssue = new System.Windows.Forms.Label();
        this.lblReserve = new System.Windows.Forms.Label();
        this.optReserve = new System.Windows.Forms.RadioButton();
        this.optIssue = new System.Windows.Forms.RadioButton();
        this.optComplete = new System.Windows.Forms.RadioButton();
        this.lb1 = new System.Windows.Forms.Label();
        this.btnCCancel = new System.Windows.Forms.Button();
        this.pnlStatus = new System.Windows.Forms.Panel();
        this.lblOrderQty = new System.Windows.Forms.Label();
        this.lblReservedQty = new System.Windows.Forms.Label();
        this.txtDoneQty = new System.Windows.Forms.TextBox();
        this.txtReservedQty = new System.Windows.Forms.TextBox();
        this.lblDoneQty2 = new System.Windows.Forms.Label();
        this.lblRemainingQty = new System.Windows.Forms.Label();
        this.txtOrderQty = new System.Windows.Forms.TextBox();
        this.lblDoneQty = new System.Windows.Forms.Label();
        this.txtDoneQty2 = new System.Windows.Forms.TextBox();
        this.txtRemainingQty = new System.Windows.Forms.TextBox();
        this.pnlColumnSettings = new System.Windows.Forms.Panel();
        this.pnlColumns = new System.Windows.Forms.Panel();
        this.chkPrintCol30 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol20 = new System.Windows.Forms.CheckBox();
        this.chkShowCol20 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol17 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol16 = new System.Windows.Forms.CheckBox();
        this.chkShowCol17 = new System.Windows.Forms.CheckBox();
        this.chkShowCol16 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol31 = new System.Windows.Forms.CheckBox();
        this.chkShowCol31 = new System.Windows.Forms.CheckBox();
        this.btnColumnsHelp = new System.Windows.Forms.Button();
        this.btnColumnsCancel = new System.Windows.Forms.Button();
        this.chkPrintCol34 = new System.Windows.Forms.CheckBox();
        this.chkShowCol34 = new System.Windows.Forms.CheckBox();
        this.btnColumnsOk = new System.Windows.Forms.Button();
        this.chkShowCol30 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol7 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol12 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol28 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol19 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol32 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol18 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol8 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol15 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol14 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol13 = new System.Windows.Forms.CheckBox();
        this.chkPrintCol29 = new System.Windows.Forms.CheckBox();
        this.lblPrintHeader = new System.Windows.Forms.Label();
        this.lblShowHeader = new System.Windows.Forms.Label();
        this.chkShowCol29 = new System.Windows.Forms.CheckBox();
        this.chkShowCol19 = new System.Windows.Forms.CheckBox();
        this.chkShowCol18 = new System.Windows.Forms.CheckBox();
        this.chkShowCol8 = new System.Windows.Forms.CheckBox();
        this.chkShowCol14 = new System.Windows.Forms.CheckBox();
        this.chkShowCol15 = new System.Windows.Forms.CheckBox();
        this.chkShowCol28 = new System.Windows.Forms.CheckBox();
        this.chkShowCol7 = new System.Windows.Forms.CheckBox();
        this.chkShowCol32 = new System.Windows.Forms.CheckBox();
        this.chkShowCol13 = new System.Windows.Forms.CheckBox();
        this.chkShowCol12 = new System.Windows.Forms.CheckBox();
        this.lb6 = new System.Windows.Forms.Label();
        this.txtSubCode = new System.Windows.Forms.TextBox();
        this.lblItemCode = new System.Windows.Forms.Label();
        this.lblSubCode = new System.Windows.Forms.Label();
        this.lblItemName = new System.Windows.Forms.Label();
        this.lblTitle = new System.Windows.Forms.Label();
        this.PanelMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.CMD1 = new System.Windows.Forms.ToolStripMenuItem();
        this.CMD2 = new System.Windows.Forms.ToolStripMenuItem();
        this.OutputMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.mnuSummary = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuExpandPurchased = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuPrintNotes = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuPrintSetting = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuSingleLevel = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuAllLevels = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuDetail = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuColumns = new System.Windows.Forms.ToolStripMenuItem();
        this.txtOrder = new System.Windows.Forms.TextBox();
        this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.btnRecalc = new System.Windows.Forms.Button();
        this.btnExport = new System.Windows.Forms.Button();
        this.btnPrintNotes = new System.Windows.Forms.Button();
        this.btnAllocate = new System.Windows.Forms.Button();
        this.btnPrint = new System.Windows.Forms.Button();
        this.btnClose = new System.Windows.Forms.Button();
        this.pnlButtons = new System.Windows.Forms.Panel();
        this.btnMenu = new System.Windows.Forms.Button();
        this.ColumnTimer = new System.Windows.Forms.Timer(this.components);
        this.txtNote = new System.Windows.Forms.TextBox();
        this.lblNote = new System.Windows.Forms.Label();
        this.lblStatus = new System.Windows.Forms.Label();
        this.pnlBottom = new System.Windows.Forms.Panel();
        this.gridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.mnuItemInfo = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
        this.lblStartDate = new System.Windows.Forms.Label();
        this.txtStartDate = new System.Windows.Forms.TextBox();
        this.txtDueDate = new System.Windows.Forms.TextBox();
        this.lblDueDate = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
        this.SelectOrder.SuspendLayout();
        this.pnSelectOrder.SuspendLayout();
        this.pnlQuantity.SuspendLayout();
        this.pnlInputs.SuspendLayout();
        this.pnlStatus.SuspendLayout();
        this.pnlColumnSettings.SuspendLayout();
        this.pnlColumns.SuspendLayout();
        this.PanelMenu.SuspendLayout();
        this.OutputMenu.SuspendLayout();
        this.pnlButtons.SuspendLayout();
        this.pnlBottom.SuspendLayout();
        this.gridMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // dataGridView1
        // 
        this.dataGridView1.AllowUserToAddRows = false;
        this.dataGridView1.AllowUserToDeleteRows = false;
        this.dataGridView1.AllowUserToOrderColumns = true;
        this.dataGridView1.AllowUserToResizeRows = false;
        this.dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
        this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView1.EnableHeadersVisualStyles = false;
        this.dataGridView1.Location = new System.Drawing.Point(10, 77);
        this.dataGridView1.Name = StringDecoder.Lookup(-1692045450);
        this.dataGridView1.ReadOnly = true;
        this.dataGridView1.RowHeadersVisible = false;
        this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
        this.dataGridView1.ShowCellToolTips = false;
        this.dataGridView1.Size = new System.Drawing.Size(815, 556);
        this.dataGridView1.TabIndex = 2;
        this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
        this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
        this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
        this.dataGridView1.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView1_ColumnDisplayIndexChanged);
        this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
        this.dataGridView1.ColumnSortModeChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView1_ColumnSortModeChanged);
        this.dataGridView1.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView1_ColumnWidthChanged);
        // 
        // Timer1
        // 
        this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
        // 
        // txtQty
        // 
        this.txtQty.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.txtQty.BackColor = System.Drawing.Color.White;
        this.txtQty.Enabled = false;
        this.txtQty.Location = new System.Drawing.Point(829, 613);
        this.txtQty.Name = StringDecoder.Lookup(-1692045564);
        this.txtQty.ReadOnly = true;
        this.txtQty.Size = new System.Drawing.Size(61, 20);
        this.txtQty.TabIndex = 12;
        this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // Label1
        // 
        this.Label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.Label1.AutoSize = true;
        this.Label1.Location = new System.Drawing.Point(830, 597);
        this.Label1.Name = StringDecoder.Lookup(-1692023371);
        this.Label1.Size = new System.Drawing.Size(55, 13);
        this.Label1.TabIndex = 13;
        this.Label1.Text = StringDecoder.Lookup(-1692045551);
        // 
        // T1
        // 
        this.T1.BackColor = System.Drawing.Color.White;
        this.T1.Enabled = false;
        this.T1.ForeColor = System.Drawing.Color.Black;
        this.T1.Location = new System.Drawing.Point(10, 50);
        this.T1.Name = StringDecoder.Lookup(-1692045536);
        this.T1.ReadOnly = true;
        this.T1.Size = new System.Drawing.Size(209, 20);
        this.T1.TabIndex = 19;
        // 
        // T2
        // 
        this.T2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.T2.BackColor = System.Drawing.Color.White;
        this.T2.Enabled = false;
        this.T2.ForeColor = System.Drawing.Color.Black;
        this.T2.Location = new System.Drawing.Point(321, 50);
        this.T2.Name = StringDecoder.Lookup(-1692045361);
        this.T2.ReadOnly = true;
        this.T2.Size = new System.Drawing.Size(332, 20);
        this.T2.TabIndex = 20;
        // 
        // T3
        // 
        this.T3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.T3.BackColor = System.Drawing.Color.White;
        this.T3.Location = new System.Drawing.Point(831, 50);
        this.T3.Name = StringDecoder.Lookup(-1692045355);
        this.T3.Size = new System.Drawing.Size(52, 20);
        this.T3.TabIndex = 21;
        this.T3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // Label2
        // 
        this.Label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.Label2.AutoSize = true;
        this.Label2.Location = new System.Drawing.Point(828, 34);
        this.Label2.Name = StringDecoder.Lookup(-1692010112);
        this.Label2.Size = new System.Drawing.Size(23, 13);
        this.Label2.TabIndex = 24;
        this.Label2.Text = StringDecoder.Lookup(-1692021029);
        // 
        // SelectOrder
        // 
        this.SelectOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(130)))), ((int)(((byte)(199)))));
        this.SelectOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.SelectOrder.Controls.Add(this.pnSelectOrder);
        this.SelectOrder.Controls.Add(this.lb1);
        this.SelectOrder.Controls.Add(this.btnCCancel);
        this.SelectOrder.Location = new System.Drawing.Point(106, 149);
        this.SelectOrder.Name = StringDecoder.Lookup(-1692045339);
        this.SelectOrder.Size = new System.Drawing.Size(517, 333);
        this.SelectOrder.TabIndex = 27;
        this.SelectOrder.Visible = false;
        // 
        // pnSelectOrder
        // 
        this.pnSelectOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
        this.pnSelectOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnSelectOrder.Controls.Add(this.btnExecute);
        this.pnSelectOrder.Controls.Add(this.pnlQuantity);
        this.pnSelectOrder.Controls.Add(this.btnLocation);
        this.pnSelectOrder.Controls.Add(this.lblComplete);
        this.pnSelectOrder.Controls.Add(this.lblIssue);
        this.pnSelectOrder.Controls.Add(this.lblReserve);
        this.pnSelectOrder.Controls.Add(this.optReserve);
        this.pnSelectOrder.Controls.Add(this.optIssue);
        this.pnSelectOrder.Controls.Add(this.optComplete);
        this.pnSelectOrder.Location = new System.Drawing.Point(3, 17);
        this.pnSelectOrder.Name = StringDecoder.Lookup(-1692022898);
        this.pnSelectOrder.Size = new System.Drawing.Size(508, 310);
        this.pnSelectOrder.TabIndex = 27;
        // 
        // btnExecute
        // 
        this.btnExecute.Enabled = false;
        this.btnExecute.Location = new System.Drawing.Point(395, 273);
        this.btnExecute.Name = StringDecoder.Lookup(-1692045188);
        this.btnExecute.Size = new System.Drawing.Size(76, 26);
        this.btnExecute.TabIndex = 2;
        this.btnExecute.Text = StringDecoder.Lookup(-1692029806);
        this.btnExecute.UseVisualStyleBackColor = true;
        this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
        // 
        // pnlQuantity
        // 
        this.pnlQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlQuantity.Controls.Add(this.pnlInputs);
        this.pnlQuantity.Location = new System.Drawing.Point(54, 79);
        this.pnlQuantity.Name = StringDecoder.Lookup(-1692045327);
        this.pnlQuantity.Size = new System.Drawing.Size(427, 203);
        this.pnlQuantity.TabIndex = 121;
        this.pnlQuantity.Visible = false;
        // 
        // pnlInputs
        // 
        this.pnlInputs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlInputs.Controls.Add(this.txtInputQty2);
        this.pnlInputs.Controls.Add(this.txtInputQty);
        this.pnlInputs.Controls.Add(this.lblInputQty);
        this.pnlInputs.Controls.Add(this.lblInputQty2);
        this.pnlInputs.Location = new System.Drawing.Point(250, 88);
        this.pnlInputs.Name = StringDecoder.Lookup(-1692045412);
        this.pnlInputs.Size = new System.Drawing.Size(154, 71);
        this.pnlInputs.TabIndex = 11;
        // 
        // txtInputQty2
        // 
        this.txtInputQty2.Location = new System.Drawing.Point(78, 8);
        this.txtInputQty2.Name = StringDecoder.Lookup(-1692045395);
        this.txtInputQty2.Size = new System.Drawing.Size(59, 20);
        this.txtInputQty2.TabIndex = 8;
        // 
        // txtInputQty
        // 
        this.txtInputQty.Location = new System.Drawing.Point(78, 33);
        this.txtInputQty.Name = StringDecoder.Lookup(-1692045378);
        this.txtInputQty.Size = new System.Drawing.Size(59, 20);
        this.txtInputQty.TabIndex = 6;
        // 
        // lblInputQty
        // 
        this.lblInputQty.Location = new System.Drawing.Point(0, 30);
        this.lblInputQty.Name = StringDecoder.Lookup(-1692046257);
        this.lblInputQty.Size = new System.Drawing.Size(75, 20);
        this.lblInputQty.TabIndex = 7;
        this.lblInputQty.Text = StringDecoder.Lookup(-1692046244);
        this.lblInputQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblInputQty2
        // 
        this.lblInputQty2.Location = new System.Drawing.Point(19, 7);
        this.lblInputQty2.Name = StringDecoder.Lookup(-1692046231);
        this.lblInputQty2.Size = new System.Drawing.Size(56, 20);
        this.lblInputQty2.TabIndex = 9;
        this.lblInputQty2.Text = StringDecoder.Lookup(-1692046214);
        this.lblInputQty2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // btnLocation
        // 
        this.btnLocation.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.btnLocation.AutoSize = true;
        this.btnLocation.BackColor = System.Drawing.Color.White;
        this.btnLocation.Enabled = false;
        this.btnLocation.ForeColor = System.Drawing.Color.Black;
        this.btnLocation.Image = ImageResources.GetArrow01A();
        this.btnLocation.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
        this.btnLocation.Location = new System.Drawing.Point(3, 278);
        this.btnLocation.Name = StringDecoder.Lookup(-1692010396);
        this.btnLocation.Size = new System.Drawing.Size(88, 31);
        this.btnLocation.TabIndex = 120;
        this.btnLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnLocation.UseVisualStyleBackColor = false;
        this.btnLocation.Visible = false;
        // 
        // lblComplete
        // 
        this.lblComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblComplete.ForeColor = System.Drawing.Color.Black;
        this.lblComplete.Location = new System.Drawing.Point(40, 222);
        this.lblComplete.Name = StringDecoder.Lookup(-1692046327);
        this.lblComplete.Size = new System.Drawing.Size(431, 39);
        this.lblComplete.TabIndex = 11;
        this.lblComplete.Text = StringDecoder.Lookup(-1692046319);
        // 
        // lblIssue
        // 
        this.lblIssue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblIssue.ForeColor = System.Drawing.Color.Black;
        this.lblIssue.Location = new System.Drawing.Point(40, 153);
        this.lblIssue.Name = StringDecoder.Lookup(-1692046191);
        this.lblIssue.Size = new System.Drawing.Size(431, 44);
        this.lblIssue.TabIndex = 9;
        this.lblIssue.Text = StringDecoder.Lookup(-1692046174);
        // 
        // lblReserve
        // 
        this.lblReserve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblReserve.ForeColor = System.Drawing.Color.Black;
        this.lblReserve.Location = new System.Drawing.Point(40, 38);
        this.lblReserve.Name = StringDecoder.Lookup(-1692045860);
        this.lblReserve.Size = new System.Drawing.Size(431, 88);
        this.lblReserve.TabIndex = 8;
        this.lblReserve.Text = resources.GetString(StringDecoder.Lookup(-1692045846));
        // 
        // optReserve
        // 
        this.optReserve.AutoSize = true;
        this.optReserve.ForeColor = System.Drawing.Color.Black;
        this.optReserve.Location = new System.Drawing.Point(19, 20);
        this.optReserve.Name = StringDecoder.Lookup(-1692045937);
        this.optReserve.Size = new System.Drawing.Size(165, 17);
        this.optReserve.TabIndex = 5;
        this.optReserve.TabStop = true;
        this.optReserve.Text = StringDecoder.Lookup(-1692045927);
        this.optReserve.UseVisualStyleBackColor = true;
        this.optReserve.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OptionChange);
        // 
        // optIssue
        // 
        this.optIssue.AutoSize = true;
        this.optIssue.ForeColor = System.Drawing.Color.Black;
        this.optIssue.Location = new System.Drawing.Point(19, 133);
        this.optIssue.Name = StringDecoder.Lookup(-1692045897);
        this.optIssue.Size = new System.Drawing.Size(150, 17);
        this.optIssue.TabIndex = 6;
        this.optIssue.TabStop = true;
        this.optIssue.Text = StringDecoder.Lookup(-1692048828);
        this.optIssue.UseVisualStyleBackColor = true;
        this.optIssue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OptionChange);
        // 
        // optComplete
        // 
        this.optComplete.AutoSize = true;
        this.optComplete.ForeColor = System.Drawing.Color.Black;
        this.optComplete.Location = new System.Drawing.Point(19, 202);
        this.optComplete.Name = StringDecoder.Lookup(-1692048793);
        this.optComplete.Size = new System.Drawing.Size(269, 17);
        this.optComplete.TabIndex = 10;
        this.optComplete.TabStop = true;
        this.optComplete.Text = StringDecoder.Lookup(-1692048781);
        this.optComplete.UseVisualStyleBackColor = true;
        this.optComplete.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OptionChange);
        // 
        // lb1
        // 
        this.lb1.AutoSize = true;
        this.lb1.ForeColor = System.Drawing.Color.White;
        this.lb1.Location = new System.Drawing.Point(3, 1);
        this.lb1.Name = StringDecoder.Lookup(-1692023325);
        this.lb1.Size = new System.Drawing.Size(137, 13);
        this.lb1.TabIndex = 7;
        this.lb1.Text = StringDecoder.Lookup(-1692048843);
        // 
        // btnCCancel
        // 
        this.btnCCancel.ForeColor = System.Drawing.Color.White;
        this.btnCCancel.Location = new System.Drawing.Point(467, -11);
        this.btnCCancel.Name = StringDecoder.Lookup(-1692048688);
        this.btnCCancel.Size = new System.Drawing.Size(44, 29);
        this.btnCCancel.TabIndex = 3;
        this.btnCCancel.Text = StringDecoder.Lookup(-1692020319);
        this.btnCCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.btnCCancel.UseVisualStyleBackColor = false;
        this.btnCCancel.Click += new System.EventHandler(this.btnCCancel_Click);
        // 
        // pnlStatus
        // 
        this.pnlStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.pnlStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlStatus.Controls.Add(this.lblOrderQty);
        this.pnlStatus.Controls.Add(this.lblReservedQty);
        this.pnlStatus.Controls.Add(this.txtDoneQty);
        this.pnlStatus.Controls.Add(this.txtReservedQty);
        this.pnlStatus.Controls.Add(this.lblDoneQty2);
        this.pnlStatus.Controls.Add(this.lblRemainingQty);
        this.pnlStatus.Controls.Add(this.txtOrderQty);
        this.pnlStatus.Controls.Add(this.lblDoneQty);
        this.pnlStatus.Controls.Add(this.txtDoneQty2);
        this.pnlStatus.Controls.Add(this.txtRemainingQty);
        this.pnlStatus.Location = new System.Drawing.Point(453, 17);
        this.pnlStatus.Name = StringDecoder.Lookup(-1692048666);
        this.pnlStatus.Size = new System.Drawing.Size(369, 50);
        this.pnlStatus.TabIndex = 88;
        // 
        // lblOrderQty
        // 
        this.lblOrderQty.AutoSize = true;
        this.lblOrderQty.Location = new System.Drawing.Point(9, 9);
        this.lblOrderQty.Name = StringDecoder.Lookup(-1692009761);
        this.lblOrderQty.Size = new System.Drawing.Size(50, 13);
        this.lblOrderQty.TabIndex = 122;
        this.lblOrderQty.Text = StringDecoder.Lookup(-1692048759);
        // 
        // lblReservedQty
        // 
        this.lblReservedQty.AutoSize = true;
        this.lblReservedQty.Location = new System.Drawing.Point(79, 9);
        this.lblReservedQty.Name = StringDecoder.Lookup(-1692048737);
        this.lblReservedQty.Size = new System.Drawing.Size(51, 13);
        this.lblReservedQty.TabIndex = 9;
        this.lblReservedQty.Text = StringDecoder.Lookup(-1692048727);
        // 
        // txtDoneQty
        // 
        this.txtDoneQty.Enabled = false;
        this.txtDoneQty.Location = new System.Drawing.Point(286, 25);
        this.txtDoneQty.Name = StringDecoder.Lookup(-1692048711);
        this.txtDoneQty.Size = new System.Drawing.Size(59, 20);
        this.txtDoneQty.TabIndex = 4;
        this.txtDoneQty.Text = StringDecoder.Lookup(-1692017347);
        this.txtDoneQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // txtReservedQty
        // 
        this.txtReservedQty.Enabled = false;
        this.txtReservedQty.Location = new System.Drawing.Point(82, 25);
        this.txtReservedQty.Name = StringDecoder.Lookup(-1692048565);
        this.txtReservedQty.Size = new System.Drawing.Size(60, 20);
        this.txtReservedQty.TabIndex = 8;
        this.txtReservedQty.Text = StringDecoder.Lookup(-1692017347);
        this.txtReservedQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // lblDoneQty2
        // 
        this.lblDoneQty2.AutoSize = true;
        this.lblDoneQty2.Location = new System.Drawing.Point(233, 6);
        this.lblDoneQty2.Name = StringDecoder.Lookup(-1692048559);
        this.lblDoneQty2.Size = new System.Drawing.Size(50, 13);
        this.lblDoneQty2.TabIndex = 5;
        this.lblDoneQty2.Text = StringDecoder.Lookup(-1692048541);
        // 
        // lblRemainingQty
        // 
        this.lblRemainingQty.AutoSize = true;
        this.lblRemainingQty.Location = new System.Drawing.Point(154, 9);
        this.lblRemainingQty.Name = StringDecoder.Lookup(-1692048528);
        this.lblRemainingQty.Size = new System.Drawing.Size(64, 13);
        this.lblRemainingQty.TabIndex = 7;
        this.lblRemainingQty.Text = StringDecoder.Lookup(-1692048611);
        // 
        // txtOrderQty
        // 
        this.txtOrderQty.Enabled = false;
        this.txtOrderQty.Location = new System.Drawing.Point(12, 24);
        this.txtOrderQty.Name = StringDecoder.Lookup(-1692048596);
        this.txtOrderQty.Size = new System.Drawing.Size(60, 20);
        this.txtOrderQty.TabIndex = 0;
        this.txtOrderQty.Text = StringDecoder.Lookup(-1692017347);
        this.txtOrderQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // lblDoneQty
        // 
        this.lblDoneQty.AutoSize = true;
        this.lblDoneQty.Location = new System.Drawing.Point(237, 28);
        this.lblDoneQty.Name = StringDecoder.Lookup(-1692009617);
        this.lblDoneQty.Size = new System.Drawing.Size(46, 13);
        this.lblDoneQty.TabIndex = 3;
        this.lblDoneQty.Text = StringDecoder.Lookup(-1692023042);
        // 
        // txtDoneQty2
        // 
        this.txtDoneQty2.Enabled = false;
        this.txtDoneQty2.Location = new System.Drawing.Point(286, 3);
        this.txtDoneQty2.Name = StringDecoder.Lookup(-1692048577);
        this.txtDoneQty2.Size = new System.Drawing.Size(59, 20);
        this.txtDoneQty2.TabIndex = 2;
        this.txtDoneQty2.Text = StringDecoder.Lookup(-1692017347);
        this.txtDoneQty2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // txtRemainingQty
        // 
        this.txtRemainingQty.Enabled = false;
        this.txtRemainingQty.Location = new System.Drawing.Point(157, 24);
        this.txtRemainingQty.Name = StringDecoder.Lookup(-1692048439);
        this.txtRemainingQty.Size = new System.Drawing.Size(60, 20);
        this.txtRemainingQty.TabIndex = 6;
        this.txtRemainingQty.Text = StringDecoder.Lookup(-1692017347);
        this.txtRemainingQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // pnlColumnSettings
        // 
        this.pnlColumnSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(130)))), ((int)(((byte)(199)))));
        this.pnlColumnSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlColumnSettings.Controls.Add(this.pnlColumns);
        this.pnlColumnSettings.Controls.Add(this.lb6);
        this.pnlColumnSettings.Location = new System.Drawing.Point(590, 61);
        this.pnlColumnSettings.Name = StringDecoder.Lookup(-1692048422);
        this.pnlColumnSettings.Size = new System.Drawing.Size(239, 412);
        this.pnlColumnSettings.TabIndex = 31;
        this.pnlColumnSettings.Visible = false;
        // 
        // pnlColumns
        // 
        this.pnlColumns.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
        this.pnlColumns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlColumns.Controls.Add(this.chkPrintCol30);
        this.pnlColumns.Controls.Add(this.chkPrintCol20);
        this.pnlColumns.Controls.Add(this.chkShowCol20);
        this.pnlColumns.Controls.Add(this.chkPrintCol17);
        this.pnlColumns.Controls.Add(this.chkPrintCol16);
        this.pnlColumns.Controls.Add(this.chkShowCol17);
        this.pnlColumns.Controls.Add(this.chkShowCol16);
        this.pnlColumns.Controls.Add(this.chkPrintCol31);
        this.pnlColumns.Controls.Add(this.chkShowCol31);
        this.pnlColumns.Controls.Add(this.btnColumnsHelp);
        this.pnlColumns.Controls.Add(this.btnColumnsCancel);
        this.pnlColumns.Controls.Add(this.chkPrintCol34);
        this.pnlColumns.Controls.Add(this.chkShowCol34);
        this.pnlColumns.Controls.Add(this.btnColumnsOk);
        this.pnlColumns.Controls.Add(this.chkShowCol30);
        this.pnlColumns.Controls.Add(this.chkPrintCol7);
        this.pnlColumns.Controls.Add(this.chkPrintCol12);
        this.pnlColumns.Controls.Add(this.chkPrintCol28);
        this.pnlColumns.Controls.Add(this.chkPrintCol19);
        this.pnlColumns.Controls.Add(this.chkPrintCol32);
        this.pnlColumns.Controls.Add(this.chkPrintCol18);
        this.pnlColumns.Controls.Add(this.chkPrintCol8);
        this.pnlColumns.Controls.Add(this.chkPrintCol15);
        this.pnlColumns.Controls.Add(this.chkPrintCol14);
        this.pnlColumns.Controls.Add(this.chkPrintCol13);
        this.pnlColumns.Controls.Add(this.chkPrintCol29);
        this.pnlColumns.Controls.Add(this.lblPrintHeader);
        this.pnlColumns.Controls.Add(this.lblShowHeader);
        this.pnlColumns.Controls.Add(this.chkShowCol29);
        this.pnlColumns.Controls.Add(this.chkShowCol19);
        this.pnlColumns.Controls.Add(this.chkShowCol18);
        this.pnlColumns.Controls.Add(this.chkShowCol8);
        this.pnlColumns.Controls.Add(this.chkShowCol14);
        this.pnlColumns.Controls.Add(this.chkShowCol15);
        this.pnlColumns.Controls.Add(this.chkShowCol28);
        this.pnlColumns.Controls.Add(this.chkShowCol7);
        this.pnlColumns.Controls.Add(this.chkShowCol32);
        this.pnlColumns.Controls.Add(this.chkShowCol13);
        this.pnlColumns.Controls.Add(this.chkShowCol12);
        this.pnlColumns.Location = new System.Drawing.Point(3, 17);
        this.pnlColumns.Name = StringDecoder.Lookup(-1692031711);
        this.pnlColumns.Size = new System.Drawing.Size(231, 389);
        this.pnlColumns.TabIndex = 27;
        // 
        // chkPrintCol30
        // 
        this.chkPrintCol30.AutoSize = true;
        this.chkPrintCol30.Location = new System.Drawing.Point(173, 352);
        this.chkPrintCol30.Name = StringDecoder.Lookup(-1692048416);
        this.chkPrintCol30.Size = new System.Drawing.Size(15, 14);
        this.chkPrintCol30.TabIndex = 29;
        this.chkPrintCol30.UseVisualStyleBackColor = true;
        this.chkPrintCol30.Visible = false;
        // 
        // chkPrintCol20
        // 
        this.chkPrintCol20.Location = new System.Drawing.Point(188, 294);
        this.chkPrintCol20.Name = StringDecoder.Lookup(-1692048503);
        this.chkPrintCol20.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol20.TabIndex = 42;
        this.chkPrintCol20.UseVisualStyleBackColor = true;
        // 
        // chkShowCol20
        // 
        this.chkShowCol20.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol20.Location = new System.Drawing.Point(4, 292);
        this.chkShowCol20.Name = StringDecoder.Lookup(-1692048492);
        this.chkShowCol20.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol20.TabIndex = 41;
        this.chkShowCol20.Text = StringDecoder.Lookup(-1692048480);
        this.chkShowCol20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol20.UseVisualStyleBackColor = true;
        this.chkShowCol20.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // chkPrintCol17
        // 
        this.chkPrintCol17.Location = new System.Drawing.Point(188, 168);
        this.chkPrintCol17.Name = StringDecoder.Lookup(-1692049330);
        this.chkPrintCol17.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol17.TabIndex = 40;
        this.chkPrintCol17.UseVisualStyleBackColor = true;
        // 
        // chkPrintCol16
        // 
        this.chkPrintCol16.Location = new System.Drawing.Point(188, 150);
        this.chkPrintCol16.Name = StringDecoder.Lookup(-1692049323);
        this.chkPrintCol16.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol16.TabIndex = 39;
        this.chkPrintCol16.UseVisualStyleBackColor = true;
        // 
        // chkShowCol17
        // 
        this.chkShowCol17.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol17.Location = new System.Drawing.Point(4, 166);
        this.chkShowCol17.Name = StringDecoder.Lookup(-1692049305);
        this.chkShowCol17.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol17.TabIndex = 38;
        this.chkShowCol17.Text = StringDecoder.Lookup(-1692049293);
        this.chkShowCol17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol17.UseVisualStyleBackColor = true;
        this.chkShowCol17.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // chkShowCol16
        // 
        this.chkShowCol16.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol16.Location = new System.Drawing.Point(4, 148);
        this.chkShowCol16.Name = StringDecoder.Lookup(-1692049391);
        this.chkShowCol16.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol16.TabIndex = 37;
        this.chkShowCol16.Text = StringDecoder.Lookup(-1692049376);
        this.chkShowCol16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol16.UseVisualStyleBackColor = true;
        this.chkShowCol16.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // chkPrintCol31
        // 
        this.chkPrintCol31.Location = new System.Drawing.Point(188, 204);
        this.chkPrintCol31.Name = StringDecoder.Lookup(-1692049203);
        this.chkPrintCol31.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol31.TabIndex = 34;
        this.chkPrintCol31.UseVisualStyleBackColor = true;
        // 
        // chkShowCol31
        // 
        this.chkShowCol31.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol31.Location = new System.Drawing.Point(4, 202);
        this.chkShowCol31.Name = StringDecoder.Lookup(-1692049196);
        this.chkShowCol31.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol31.TabIndex = 33;
        this.chkShowCol31.Text = StringDecoder.Lookup(-1692049156);
        this.chkShowCol31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol31.UseVisualStyleBackColor = true;
        // 
        // btnColumnsHelp
        // 
        this.btnColumnsHelp.Location = new System.Drawing.Point(58, 329);
        this.btnColumnsHelp.Name = StringDecoder.Lookup(-1692023385);
        this.btnColumnsHelp.Size = new System.Drawing.Size(43, 25);
        this.btnColumnsHelp.TabIndex = 28;
        this.btnColumnsHelp.Text = StringDecoder.Lookup(-1692023601);
        this.btnColumnsHelp.UseVisualStyleBackColor = false;
        this.btnColumnsHelp.Click += new System.EventHandler(this.btnColumnsHelp_Click);
        // 
        // btnColumnsCancel
        // 
        this.btnColumnsCancel.Location = new System.Drawing.Point(107, 329);
        this.btnColumnsCancel.Name = StringDecoder.Lookup(-1692049271);
        this.btnColumnsCancel.Size = new System.Drawing.Size(60, 25);
        this.btnColumnsCancel.TabIndex = 32;
        this.btnColumnsCancel.Text = StringDecoder.Lookup(-1692031490);
        this.btnColumnsCancel.UseVisualStyleBackColor = false;
        this.btnColumnsCancel.Click += new System.EventHandler(this.btnColumnsCancel_Click);
        // 
        // chkPrintCol34
        // 
        this.chkPrintCol34.Checked = true;
        this.chkPrintCol34.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkPrintCol34.Location = new System.Drawing.Point(188, 240);
        this.chkPrintCol34.Name = StringDecoder.Lookup(-1692049263);
        this.chkPrintCol34.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol34.TabIndex = 31;
        this.chkPrintCol34.UseVisualStyleBackColor = true;
        // 
        // chkShowCol34
        // 
        this.chkShowCol34.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol34.Checked = true;
        this.chkShowCol34.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkShowCol34.Location = new System.Drawing.Point(4, 238);
        this.chkShowCol34.Name = StringDecoder.Lookup(-1692049245);
        this.chkShowCol34.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol34.TabIndex = 30;
        this.chkShowCol34.Text = StringDecoder.Lookup(-1692049230);
        this.chkShowCol34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol34.UseVisualStyleBackColor = true;
        this.chkShowCol34.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // btnColumnsOk
        // 
        this.btnColumnsOk.Location = new System.Drawing.Point(173, 329);
        this.btnColumnsOk.Name = StringDecoder.Lookup(-1692049058);
        this.btnColumnsOk.Size = new System.Drawing.Size(35, 25);
        this.btnColumnsOk.TabIndex = 3;
        this.btnColumnsOk.Text = StringDecoder.Lookup(-1692029806);
        this.btnColumnsOk.UseVisualStyleBackColor = false;
        this.btnColumnsOk.Click += new System.EventHandler(this.btnColumnsOk_Click);
        // 
        // chkShowCol30
        // 
        this.chkShowCol30.AutoSize = true;
        this.chkShowCol30.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol30.Location = new System.Drawing.Point(79, 349);
        this.chkShowCol30.Name = StringDecoder.Lookup(-1692049049);
        this.chkShowCol30.Size = new System.Drawing.Size(88, 17);
        this.chkShowCol30.TabIndex = 28;
        this.chkShowCol30.Text = StringDecoder.Lookup(-1692049139);
        this.chkShowCol30.UseVisualStyleBackColor = true;
        this.chkShowCol30.Visible = false;
        this.chkShowCol30.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // chkPrintCol7
        // 
        this.chkPrintCol7.Checked = true;
        this.chkPrintCol7.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkPrintCol7.Location = new System.Drawing.Point(188, 42);
        this.chkPrintCol7.Name = StringDecoder.Lookup(-1692049127);
        this.chkPrintCol7.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol7.TabIndex = 27;
        this.chkPrintCol7.Text = StringDecoder.Lookup(-1692017771);
        this.chkPrintCol7.UseVisualStyleBackColor = true;
        // 
        // chkPrintCol12
        // 
        this.chkPrintCol12.Location = new System.Drawing.Point(188, 60);
        this.chkPrintCol12.Name = StringDecoder.Lookup(-1692049114);
        this.chkPrintCol12.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol12.TabIndex = 26;
        this.chkPrintCol12.UseVisualStyleBackColor = true;
        // 
        // chkPrintCol28
        // 
        this.chkPrintCol28.Checked = true;
        this.chkPrintCol28.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkPrintCol28.Location = new System.Drawing.Point(188, 96);
        this.chkPrintCol28.Name = StringDecoder.Lookup(-1692048945);
        this.chkPrintCol28.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol28.TabIndex = 25;
        this.chkPrintCol28.UseVisualStyleBackColor = true;
        // 
        // chkPrintCol19
        // 
        this.chkPrintCol19.Location = new System.Drawing.Point(188, 276);
        this.chkPrintCol19.Name = StringDecoder.Lookup(-1692048935);
        this.chkPrintCol19.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol19.TabIndex = 24;
        this.chkPrintCol19.UseVisualStyleBackColor = true;
        // 
        // chkPrintCol32
        // 
        this.chkPrintCol32.Checked = true;
        this.chkPrintCol32.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkPrintCol32.Location = new System.Drawing.Point(188, 222);
        this.chkPrintCol32.Name = StringDecoder.Lookup(-1692048924);
        this.chkPrintCol32.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol32.TabIndex = 23;
        this.chkPrintCol32.UseVisualStyleBackColor = true;
        // 
        // chkPrintCol18
        // 
        this.chkPrintCol18.Location = new System.Drawing.Point(188, 258);
        this.chkPrintCol18.Name = StringDecoder.Lookup(-1692048911);
        this.chkPrintCol18.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol18.TabIndex = 22;
        this.chkPrintCol18.UseVisualStyleBackColor = true;
        // 
        // chkPrintCol8
        // 
        this.chkPrintCol8.Location = new System.Drawing.Point(188, 24);
        this.chkPrintCol8.Name = StringDecoder.Lookup(-1692048996);
        this.chkPrintCol8.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol8.TabIndex = 21;
        this.chkPrintCol8.UseVisualStyleBackColor = true;
        // 
        // chkPrintCol15
        // 
        this.chkPrintCol15.Location = new System.Drawing.Point(188, 132);
        this.chkPrintCol15.Name = StringDecoder.Lookup(-1692048981);
        this.chkPrintCol15.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol15.TabIndex = 20;
        this.chkPrintCol15.UseVisualStyleBackColor = true;
        // 
        // chkPrintCol14
        // 
        this.chkPrintCol14.Location = new System.Drawing.Point(188, 114);
        this.chkPrintCol14.Name = StringDecoder.Lookup(-1692048972);
        this.chkPrintCol14.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol14.TabIndex = 19;
        this.chkPrintCol14.UseVisualStyleBackColor = true;
        // 
        // chkPrintCol13
        // 
        this.chkPrintCol13.Checked = true;
        this.chkPrintCol13.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkPrintCol13.Location = new System.Drawing.Point(188, 78);
        this.chkPrintCol13.Name = StringDecoder.Lookup(-1692047805);
        this.chkPrintCol13.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol13.TabIndex = 18;
        this.chkPrintCol13.UseVisualStyleBackColor = true;
        // 
        // chkPrintCol29
        // 
        this.chkPrintCol29.Location = new System.Drawing.Point(188, 186);
        this.chkPrintCol29.Name = StringDecoder.Lookup(-1692047763);
        this.chkPrintCol29.Size = new System.Drawing.Size(15, 15);
        this.chkPrintCol29.TabIndex = 17;
        this.chkPrintCol29.UseVisualStyleBackColor = true;
        // 
        // lblPrintHeader
        // 
        this.lblPrintHeader.AutoSize = true;
        this.lblPrintHeader.Location = new System.Drawing.Point(182, 4);
        this.lblPrintHeader.Name = StringDecoder.Lookup(-1692010276);
        this.lblPrintHeader.Size = new System.Drawing.Size(28, 13);
        this.lblPrintHeader.TabIndex = 16;
        this.lblPrintHeader.Text = StringDecoder.Lookup(-1692030533);
        this.lblPrintHeader.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // lblShowHeader
        // 
        this.lblShowHeader.AutoSize = true;
        this.lblShowHeader.Location = new System.Drawing.Point(124, 4);
        this.lblShowHeader.Name = StringDecoder.Lookup(-1692008847);
        this.lblShowHeader.Size = new System.Drawing.Size(30, 13);
        this.lblShowHeader.TabIndex = 15;
        this.lblShowHeader.Text = StringDecoder.Lookup(-1692013794);
        this.lblShowHeader.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // chkShowCol29
        // 
        this.chkShowCol29.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol29.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol29.Location = new System.Drawing.Point(4, 184);
        this.chkShowCol29.Name = StringDecoder.Lookup(-1692047755);
        this.chkShowCol29.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol29.TabIndex = 14;
        this.chkShowCol29.Text = StringDecoder.Lookup(-1692047870);
        this.chkShowCol29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol29.UseVisualStyleBackColor = true;
        this.chkShowCol29.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // chkShowCol19
        // 
        this.chkShowCol19.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol19.Location = new System.Drawing.Point(4, 274);
        this.chkShowCol19.Name = StringDecoder.Lookup(-1692047828);
        this.chkShowCol19.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol19.TabIndex = 13;
        this.chkShowCol19.Text = StringDecoder.Lookup(-1692047816);
        this.chkShowCol19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol19.UseVisualStyleBackColor = true;
        this.chkShowCol19.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // chkShowCol18
        // 
        this.chkShowCol18.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol18.Location = new System.Drawing.Point(4, 256);
        this.chkShowCol18.Name = StringDecoder.Lookup(-1692047674);
        this.chkShowCol18.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol18.TabIndex = 12;
        this.chkShowCol18.Text = StringDecoder.Lookup(-1692047662);
        this.chkShowCol18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol18.UseVisualStyleBackColor = true;
        this.chkShowCol18.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // chkShowCol8
        // 
        this.chkShowCol8.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol8.Location = new System.Drawing.Point(4, 22);
        this.chkShowCol8.Name = StringDecoder.Lookup(-1692047624);
        this.chkShowCol8.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol8.TabIndex = 11;
        this.chkShowCol8.Text = StringDecoder.Lookup(-1692047740);
        this.chkShowCol8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol8.UseVisualStyleBackColor = true;
        this.chkShowCol8.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // chkShowCol14
        // 
        this.chkShowCol14.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol14.Location = new System.Drawing.Point(4, 112);
        this.chkShowCol14.Name = StringDecoder.Lookup(-1692047717);
        this.chkShowCol14.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol14.TabIndex = 10;
        this.chkShowCol14.Text = StringDecoder.Lookup(-1692012531);
        this.chkShowCol14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol14.UseVisualStyleBackColor = true;
        this.chkShowCol14.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // chkShowCol15
        // 
        this.chkShowCol15.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol15.Location = new System.Drawing.Point(4, 130);
        this.chkShowCol15.Name = StringDecoder.Lookup(-1692047705);
        this.chkShowCol15.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol15.TabIndex = 9;
        this.chkShowCol15.Text = StringDecoder.Lookup(-1692047695);
        this.chkShowCol15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol15.UseVisualStyleBackColor = true;
        this.chkShowCol15.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // chkShowCol28
        // 
        this.chkShowCol28.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol28.Checked = true;
        this.chkShowCol28.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkShowCol28.Location = new System.Drawing.Point(4, 94);
        this.chkShowCol28.Name = StringDecoder.Lookup(-1692047525);
        this.chkShowCol28.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol28.TabIndex = 8;
        this.chkShowCol28.Text = StringDecoder.Lookup(-1692018000);
        this.chkShowCol28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol28.UseVisualStyleBackColor = true;
        this.chkShowCol28.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // chkShowCol7
        // 
        this.chkShowCol7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol7.Checked = true;
        this.chkShowCol7.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkShowCol7.Location = new System.Drawing.Point(4, 40);
        this.chkShowCol7.Name = StringDecoder.Lookup(-1692047510);
        this.chkShowCol7.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol7.TabIndex = 7;
        this.chkShowCol7.Text = StringDecoder.Lookup(-1692017921);
        this.chkShowCol7.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.chkShowCol7.UseVisualStyleBackColor = true;
        this.chkShowCol7.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // chkShowCol32
        // 
        this.chkShowCol32.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol32.Checked = true;
        this.chkShowCol32.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkShowCol32.Location = new System.Drawing.Point(4, 220);
        this.chkShowCol32.Name = StringDecoder.Lookup(-1692047504);
        this.chkShowCol32.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol32.TabIndex = 6;
        this.chkShowCol32.Text = StringDecoder.Lookup(-1692017830);
        this.chkShowCol32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol32.UseVisualStyleBackColor = true;
        this.chkShowCol32.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // chkShowCol13
        // 
        this.chkShowCol13.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol13.Checked = true;
        this.chkShowCol13.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkShowCol13.Location = new System.Drawing.Point(4, 76);
        this.chkShowCol13.Name = StringDecoder.Lookup(-1692047614);
        this.chkShowCol13.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol13.TabIndex = 5;
        this.chkShowCol13.Text = StringDecoder.Lookup(-1692047571);
        this.chkShowCol13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol13.UseVisualStyleBackColor = true;
        this.chkShowCol13.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // chkShowCol12
        // 
        this.chkShowCol12.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkShowCol12.Location = new System.Drawing.Point(4, 58);
        this.chkShowCol12.Name = StringDecoder.Lookup(-1692047560);
        this.chkShowCol12.Size = new System.Drawing.Size(150, 18);
        this.chkShowCol12.TabIndex = 4;
        this.chkShowCol12.Text = StringDecoder.Lookup(-1692018013);
        this.chkShowCol12.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.chkShowCol12.UseVisualStyleBackColor = true;
        this.chkShowCol12.CheckedChanged += new System.EventHandler(this.Opt_CheckedChanged);
        // 
        // lb6
        // 
        this.lb6.AutoSize = true;
        this.lb6.ForeColor = System.Drawing.Color.White;
        this.lb6.Location = new System.Drawing.Point(3, 1);
        this.lb6.Name = StringDecoder.Lookup(-1692008896);
        this.lb6.Size = new System.Drawing.Size(110, 13);
        this.lb6.TabIndex = 7;
        this.lb6.Text = StringDecoder.Lookup(-1692047418);
        // 
        // txtSubCode
        // 
        this.txtSubCode.BackColor = System.Drawing.Color.White;
        this.txtSubCode.Enabled = false;
        this.txtSubCode.ForeColor = System.Drawing.Color.Black;
        this.txtSubCode.Location = new System.Drawing.Point(225, 50);
        this.txtSubCode.Name = StringDecoder.Lookup(-1692047384);
        this.txtSubCode.ReadOnly = true;
        this.txtSubCode.Size = new System.Drawing.Size(90, 20);
        this.txtSubCode.TabIndex = 32;
        // 
        // lblItemCode
        // 
        this.lblItemCode.AutoSize = true;
        this.lblItemCode.Location = new System.Drawing.Point(7, 34);
        this.lblItemCode.Name = StringDecoder.Lookup(-1692023517);
        this.lblItemCode.Size = new System.Drawing.Size(113, 13);
        this.lblItemCode.TabIndex = 33;
        this.lblItemCode.Text = StringDecoder.Lookup(-1692047369);
        // 
        // lblSubCode
        // 
        this.lblSubCode.AutoSize = true;
        this.lblSubCode.Location = new System.Drawing.Point(222, 34);
        this.lblSubCode.Name = StringDecoder.Lookup(-1692008904);
        this.lblSubCode.Size = new System.Drawing.Size(48, 13);
        this.lblSubCode.TabIndex = 34;
        this.lblSubCode.Text = StringDecoder.Lookup(-1692017921);
        // 
        // lblItemName
        // 
        this.lblItemName.AutoSize = true;
        this.lblItemName.Location = new System.Drawing.Point(318, 34);
        this.lblItemName.Name = StringDecoder.Lookup(-1692009578);
        this.lblItemName.Size = new System.Drawing.Size(60, 13);
        this.lblItemName.TabIndex = 35;
        this.lblItemName.Text = StringDecoder.Lookup(-1692018031);
        // 
        // lblTitle
        // 
        this.lblTitle.AutoSize = true;
        this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(138)))), ((int)(((byte)(199)))));
        this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblTitle.ForeColor = System.Drawing.Color.White;
        this.lblTitle.Location = new System.Drawing.Point(94, 3);
        this.lblTitle.Name = StringDecoder.Lookup(-1692009563);
        this.lblTitle.Padding = new System.Windows.Forms.Padding(5);
        this.lblTitle.Size = new System.Drawing.Size(12, 25);
        this.lblTitle.TabIndex = 84;
        this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // PanelMenu
        // 
        this.PanelMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CMD1,
            this.CMD2});
        this.PanelMenu.Name = StringDecoder.Lookup(-1692008566);
        this.PanelMenu.Size = new System.Drawing.Size(224, 48);
        // 
        // CMD1
        // 
        this.CMD1.Name = StringDecoder.Lookup(-1692047464);
        this.CMD1.Size = new System.Drawing.Size(223, 22);
        this.CMD1.Text = StringDecoder.Lookup(-1692047449);
        // 
        // CMD2
        // 
        this.CMD2.Name = StringDecoder.Lookup(-1692048319);
        this.CMD2.Size = new System.Drawing.Size(223, 22);
        this.CMD2.Text = StringDecoder.Lookup(-1692048280);
        // 
        // OutputMenu
        // 
        this.OutputMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSummary,
            this.mnuExpandPurchased,
            this.mnuSeparator1,
            this.mnuPrint,
            this.mnuPrintNotes,
            this.mnuPrintSetting,
            this.mnuSeparator2,
            this.mnuSingleLevel,
            this.mnuAllLevels,
            this.mnuSeparator3,
            this.mnuDetail,
            this.mnuSeparator4,
            this.mnuColumns});
        this.OutputMenu.Name = StringDecoder.Lookup(-1692008566);
        this.OutputMenu.Size = new System.Drawing.Size(274, 226);
        // 
        // mnuSummary
        // 
        this.mnuSummary.Name = StringDecoder.Lookup(-1692048376);
        this.mnuSummary.Size = new System.Drawing.Size(273, 22);
        this.mnuSummary.Text = StringDecoder.Lookup(-1692048342);
        this.mnuSummary.Click += new System.EventHandler(this.mnuSummary_Click);
        // 
        // mnuExpandPurchased
        // 
        this.mnuExpandPurchased.Name = StringDecoder.Lookup(-1692048191);
        this.mnuExpandPurchased.Size = new System.Drawing.Size(273, 22);
        this.mnuExpandPurchased.Text = StringDecoder.Lookup(-1692048148);
        this.mnuExpandPurchased.Click += new System.EventHandler(this.mnuExpandPurchased_Click);
        // 
        // mnuSeparator1
        // 
        this.mnuSeparator1.Name = StringDecoder.Lookup(-1692030586);
        this.mnuSeparator1.Size = new System.Drawing.Size(270, 6);
        // 
        // mnuPrint
        // 
        this.mnuPrint.Name = StringDecoder.Lookup(-1692030550);
        this.mnuPrint.Size = new System.Drawing.Size(273, 22);
        this.mnuPrint.Text = StringDecoder.Lookup(-1692030533);
        this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
        // 
        // mnuPrintNotes
        // 
        this.mnuPrintNotes.Name = StringDecoder.Lookup(-1692029361);
        this.mnuPrintNotes.Size = new System.Drawing.Size(273, 22);
        this.mnuPrintNotes.Text = StringDecoder.Lookup(-1692029355);
        this.mnuPrintNotes.Click += new System.EventHandler(this.mnuPrintNotes_Click);
        // 
        // mnuPrintSetting
        // 
        this.mnuPrintSetting.Name = StringDecoder.Lookup(-1692048255);
        this.mnuPrintSetting.Size = new System.Drawing.Size(273, 22);
        this.mnuPrintSetting.Text = StringDecoder.Lookup(-1692048217);
        this.mnuPrintSetting.Click += new System.EventHandler(this.mnuPrintSetting_Click);
        // 
        // mnuSeparator2
        // 
        this.mnuSeparator2.Name = StringDecoder.Lookup(-1692029384);
        this.mnuSeparator2.Size = new System.Drawing.Size(270, 6);
        // 
        // mnuSingleLevel
        // 
        this.mnuSingleLevel.Name = StringDecoder.Lookup(-1692048054);
        this.mnuSingleLevel.Size = new System.Drawing.Size(273, 22);
        this.mnuSingleLevel.Text = StringDecoder.Lookup(-1692048046);
        this.mnuSingleLevel.Click += new System.EventHandler(this.mnuSingleLevel_Click);
        // 
        // mnuAllLevels
        // 
        this.mnuAllLevels.Checked = true;
        this.mnuAllLevels.CheckState = System.Windows.Forms.CheckState.Checked;
        this.mnuAllLevels.Name = StringDecoder.Lookup(-1692048005);
        this.mnuAllLevels.Size = new System.Drawing.Size(273, 22);
        this.mnuAllLevels.Text = StringDecoder.Lookup(-1692048128);
        this.mnuAllLevels.Click += new System.EventHandler(this.mnuAllLevels_Click);
        // 
        // mnuSeparator3
        // 
        this.mnuSeparator3.Name = StringDecoder.Lookup(-1692048082);
        this.mnuSeparator3.Size = new System.Drawing.Size(270, 6);
        // 
        // mnuDetail
        // 
        this.mnuDetail.Name = StringDecoder.Lookup(-1692048078);
        this.mnuDetail.Size = new System.Drawing.Size(273, 22);
        this.mnuDetail.Text = StringDecoder.Lookup(-1692047909);
        this.mnuDetail.Click += new System.EventHandler(this.mnuDetail_Click);
        // 
        // mnuSeparator4
        // 
        this.mnuSeparator4.Name = StringDecoder.Lookup(-1692047898);
        this.mnuSeparator4.Size = new System.Drawing.Size(270, 6);
        // 
        // mnuColumns
        // 
        this.mnuColumns.Name = StringDecoder.Lookup(-1692047992);
        this.mnuColumns.Size = new System.Drawing.Size(273, 22);
        this.mnuColumns.Text = StringDecoder.Lookup(-1692047974);
        this.mnuColumns.Click += new System.EventHandler(this.mnuColumns_Click);
        // 
        // txtOrder
        // 
        this.txtOrder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.txtOrder.BackColor = System.Drawing.Color.White;
        this.txtOrder.ForeColor = System.Drawing.Color.Black;
        this.txtOrder.Location = new System.Drawing.Point(456, 11);
        this.txtOrder.Name = StringDecoder.Lookup(-1692047966);
        this.txtOrder.ReadOnly = true;
        this.txtOrder.Size = new System.Drawing.Size(369, 20);
        this.txtOrder.TabIndex = 85;
        // 
        // btnRecalc
        // 
        this.btnRecalc.BackColor = System.Drawing.Color.White;
        this.btnRecalc.Image = ImageResources.GetDown();
        this.btnRecalc.Location = new System.Drawing.Point(9, 3);
        this.btnRecalc.Name = StringDecoder.Lookup(-1692020467);
        this.btnRecalc.Size = new System.Drawing.Size(44, 44);
        this.btnRecalc.TabIndex = 11;
        this.ToolTip1.SetToolTip(this.btnRecalc, StringDecoder.Lookup(-1692047952));
        this.btnRecalc.UseVisualStyleBackColor = false;
        this.btnRecalc.Click += new System.EventHandler(this.btnRecalc_Click);
        // 
        // btnExport
        // 
        this.btnExport.BackColor = System.Drawing.Color.White;
        this.btnExport.Image = ImageResources.GetPulldownB();
        this.btnExport.Location = new System.Drawing.Point(9, 48);
        this.btnExport.Name = StringDecoder.Lookup(-1692028930);
        this.btnExport.Size = new System.Drawing.Size(44, 44);
        this.btnExport.TabIndex = 14;
        this.ToolTip1.SetToolTip(this.btnExport, StringDecoder.Lookup(-1692029043));
        this.btnExport.UseVisualStyleBackColor = false;
        this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
        // 
        // btnPrintNotes
        // 
        this.btnPrintNotes.BackColor = System.Drawing.Color.White;
        this.btnPrintNotes.Image = ImageResources.GetCar();
        this.btnPrintNotes.Location = new System.Drawing.Point(9, 138);
        this.btnPrintNotes.Name = StringDecoder.Lookup(-1692029937);
        this.btnPrintNotes.Size = new System.Drawing.Size(44, 44);
        this.btnPrintNotes.TabIndex = 19;
        this.ToolTip1.SetToolTip(this.btnPrintNotes, StringDecoder.Lookup(-1692029355));
        this.btnPrintNotes.UseVisualStyleBackColor = false;
        this.btnPrintNotes.Click += new System.EventHandler(this.btnPrint_Click);
        // 
        // btnAllocate
        // 
        this.btnAllocate.BackColor = System.Drawing.Color.White;
        this.btnAllocate.Image = ImageResources.GetPulldownE();
        this.btnAllocate.Location = new System.Drawing.Point(9, 183);
        this.btnAllocate.Name = StringDecoder.Lookup(-1692067258);
        this.btnAllocate.Size = new System.Drawing.Size(44, 44);
        this.btnAllocate.TabIndex = 26;
        this.ToolTip1.SetToolTip(this.btnAllocate, StringDecoder.Lookup(-1692067244));
        this.btnAllocate.UseVisualStyleBackColor = false;
        this.btnAllocate.Visible = false;
        this.btnAllocate.Click += new System.EventHandler(this.btnAllocate_Click);
        // 
        // btnPrint
        // 
        this.btnPrint.BackColor = System.Drawing.Color.White;
        this.btnPrint.Image = ImageResources.GetHouse();
        this.btnPrint.Location = new System.Drawing.Point(9, 93);
        this.btnPrint.Name = StringDecoder.Lookup(-1692029020);
        this.btnPrint.Size = new System.Drawing.Size(44, 44);
        this.btnPrint.TabIndex = 10;
        this.ToolTip1.SetToolTip(this.btnPrint, StringDecoder.Lookup(-1692030533));
        this.btnPrint.UseVisualStyleBackColor = false;
        this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
        // 
        // btnClose
        // 
        this.btnClose.BackColor = System.Drawing.Color.White;
        this.btnClose.ForeColor = System.Drawing.Color.White;
        this.btnClose.Image = ImageResources.GetDvd();
        this.btnClose.Location = new System.Drawing.Point(10, 2);
        this.btnClose.Name = StringDecoder.Lookup(-1692010409);
        this.btnClose.Size = new System.Drawing.Size(36, 29);
        this.btnClose.TabIndex = 9;
        this.ToolTip1.SetToolTip(this.btnClose, StringDecoder.Lookup(-1692029184));
        this.btnClose.UseVisualStyleBackColor = false;
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // pnlButtons
        // 
        this.pnlButtons.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.pnlButtons.Controls.Add(this.btnRecalc);
        this.pnlButtons.Controls.Add(this.btnExport);
        this.pnlButtons.Controls.Add(this.btnPrintNotes);
        this.pnlButtons.Controls.Add(this.btnAllocate);
        this.pnlButtons.Controls.Add(this.btnPrint);
        this.pnlButtons.Location = new System.Drawing.Point(827, 74);
        this.pnlButtons.Name = StringDecoder.Lookup(-1692031726);
        this.pnlButtons.Size = new System.Drawing.Size(63, 241);
        this.pnlButtons.TabIndex = 86;
        // 
        // btnMenu
        // 
        this.btnMenu.BackColor = System.Drawing.Color.White;
        this.btnMenu.Image = ImageResources.GetChartS();
        this.btnMenu.Location = new System.Drawing.Point(47, 2);
        this.btnMenu.Name = StringDecoder.Lookup(-1692008558);
        this.btnMenu.Size = new System.Drawing.Size(42, 29);
        this.btnMenu.TabIndex = 30;
        this.btnMenu.UseVisualStyleBackColor = false;
        this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
        // 
        // ColumnTimer
        // 
        this.ColumnTimer.Interval = 1000;
        this.ColumnTimer.Tick += new System.EventHandler(this.ColumnTimer_Tick);
        // 
        // txtNote
        // 
        this.txtNote.Enabled = false;
        this.txtNote.Location = new System.Drawing.Point(7, 17);
        this.txtNote.Multiline = true;
        this.txtNote.Name = StringDecoder.Lookup(-1692067203);
        this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtNote.Size = new System.Drawing.Size(408, 50);
        this.txtNote.TabIndex = 89;
        // 
        // lblNote
        // 
        this.lblNote.AutoSize = true;
        this.lblNote.Location = new System.Drawing.Point(7, 3);
        this.lblNote.Name = StringDecoder.Lookup(-1692010235);
        this.lblNote.Size = new System.Drawing.Size(79, 13);
        this.lblNote.TabIndex = 90;
        this.lblNote.Text = StringDecoder.Lookup(-1692067319);
        // 
        // lblStatus
        // 
        this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.lblStatus.AutoSize = true;
        this.lblStatus.Location = new System.Drawing.Point(450, 3);
        this.lblStatus.Name = StringDecoder.Lookup(-1692019072);
        this.lblStatus.Size = new System.Drawing.Size(95, 13);
        this.lblStatus.TabIndex = 91;
        this.lblStatus.Text = StringDecoder.Lookup(-1692067302);
        // 
        // pnlBottom
        // 
        this.pnlBottom.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.pnlBottom.Controls.Add(this.pnlStatus);
        this.pnlBottom.Controls.Add(this.lblStatus);
        this.pnlBottom.Controls.Add(this.txtNote);
        this.pnlBottom.Controls.Add(this.lblNote);
        this.pnlBottom.Location = new System.Drawing.Point(3, 633);
        this.pnlBottom.Name = StringDecoder.Lookup(-1692067294);
        this.pnlBottom.Size = new System.Drawing.Size(826, 72);
        this.pnlBottom.TabIndex = 92;
        // 
        // gridMenu
        // 
        this.gridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemInfo,
            this.mnuItemEdit});
        this.gridMenu.Name = StringDecoder.Lookup(-1692067124);
        this.gridMenu.Size = new System.Drawing.Size(191, 48);
        // 
        // mnuItemInfo
        // 
        this.mnuItemInfo.Name = StringDecoder.Lookup(-1692067134);
        this.mnuItemInfo.Size = new System.Drawing.Size(190, 22);
        this.mnuItemInfo.Text = StringDecoder.Lookup(-1692067096);
        this.mnuItemInfo.Click += new System.EventHandler(this.mnuItemInfo_Click);
        // 
        // mnuItemEdit
        // 
        this.mnuItemEdit.Name = StringDecoder.Lookup(-1692067082);
        this.mnuItemEdit.Size = new System.Drawing.Size(190, 22);
        this.mnuItemEdit.Text = StringDecoder.Lookup(-1692067175);
        this.mnuItemEdit.Click += new System.EventHandler(this.mnuItemEdit_Click);
        // 
        // lblStartDate
        // 
        this.lblStartDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.lblStartDate.AutoSize = true;
        this.lblStartDate.Location = new System.Drawing.Point(656, 34);
        this.lblStartDate.Name = StringDecoder.Lookup(-1692067168);
        this.lblStartDate.Size = new System.Drawing.Size(29, 13);
        this.lblStartDate.TabIndex = 93;
        this.lblStartDate.Text = StringDecoder.Lookup(-1692066995);
        this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lblStartDate.Visible = false;
        // 
        // txtStartDate
        // 
        this.txtStartDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.txtStartDate.Location = new System.Drawing.Point(659, 50);
        this.txtStartDate.Name = StringDecoder.Lookup(-1692067007);
        this.txtStartDate.Size = new System.Drawing.Size(80, 20);
        this.txtStartDate.TabIndex = 94;
        this.txtStartDate.Visible = false;
        // 
        // txtDueDate
        // 
        this.txtDueDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.txtDueDate.Location = new System.Drawing.Point(745, 50);
        this.txtDueDate.Name = StringDecoder.Lookup(-1692066964);
        this.txtDueDate.Size = new System.Drawing.Size(80, 20);
        this.txtDueDate.TabIndex = 95;
        this.txtDueDate.Visible = false;
        // 
        // lblDueDate
        // 
        this.lblDueDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.lblDueDate.AutoSize = true;
        this.lblDueDate.Location = new System.Drawing.Point(742, 34);
        this.lblDueDate.Name = StringDecoder.Lookup(-1692066951);
        this.lblDueDate.Size = new System.Drawing.Size(26, 13);
        this.lblDueDate.TabIndex = 96;
        this.lblDueDate.Text = StringDecoder.Lookup(-1692067064);
        this.lblDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lblDueDate.Visible = false;
        // 
        // OrderEntryPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.pnlColumnSettings);
        this.Controls.Add(this.SelectOrder);
        this.Controls.Add(this.pnlBottom);
        this.Controls.Add(this.btnMenu);
        this.Controls.Add(this.pnlButtons);
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.lblItemCode);
        this.Controls.Add(this.lblItemName);
        this.Controls.Add(this.lblSubCode);
        this.Controls.Add(this.T3);
        this.Controls.Add(this.T2);
        this.Controls.Add(this.txtQty);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.Label1);
        this.Controls.Add(this.txtSubCode);
        this.Controls.Add(this.Label2);
        this.Controls.Add(this.dataGridView1);
        this.Controls.Add(this.T1);
        this.Controls.Add(this.txtOrder);
        this.Controls.Add(this.txtStartDate);
        this.Controls.Add(this.txtDueDate);
        this.Controls.Add(this.lblDueDate);
        this.Controls.Add(this.lblStartDate);
        this.Name = StringDecoder.Lookup(-1692067070);
        this.Size = new System.Drawing.Size(890, 706);
        this.Load += new System.EventHandler(this.OrderEntryPanel_Load);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
        this.SelectOrder.ResumeLayout(false);
        this.SelectOrder.PerformLayout();
        this.pnSelectOrder.ResumeLayout(false);
        this.pnSelectOrder.PerformLayout();
        this.pnlQuantity.ResumeLayout(false);
        this.pnlInputs.ResumeLayout(false);
        this.pnlInputs.PerformLayout();
        this.pnlStatus.ResumeLayout(false);
        this.pnlStatus.PerformLayout();
        this.pnlColumnSettings.ResumeLayout(false);
        this.pnlColumnSettings.PerformLayout();
        this.pnlColumns.ResumeLayout(false);
        this.pnlColumns.PerformLayout();
        this.PanelMenu.ResumeLayout(false);
        this.OutputMenu.ResumeLayout(false);
        this.pnlButtons.ResumeLayout(false);
        this.pnlBottom.ResumeLayout(false);
        this.pnlBottom.PerformLayout();
        this.gridMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.DataGridView dataGridView1;
    private System.Windows.Forms.Timer Timer1;
    private System.Windows.Forms.Button btnPrint;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Button btnRecalc;
    private System.Windows.Forms.TextBox txtQty;
    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.Button btnExport;
    private System.Windows.Forms.TextBox T1;
    private System.Windows.Forms.TextBox T2;
    private System.Windows.Forms.TextBox T3;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.Button btnPrintNotes;
    private System.Windows.Forms.Button btnAllocate;
    private System.Windows.Forms.Panel SelectOrder;
    private System.Windows.Forms.Label lblComplete;
    private System.Windows.Forms.RadioButton optComplete;
    private System.Windows.Forms.Label lblIssue;
    private System.Windows.Forms.Label lblReserve;
    private System.Windows.Forms.Label lb1;
    private System.Windows.Forms.RadioButton optIssue;
    private System.Windows.Forms.RadioButton optReserve;
    private System.Windows.Forms.Button btnCCancel;
    private System.Windows.Forms.Panel pnSelectOrder;
    private System.Windows.Forms.Button btnMenu;
    private System.Windows.Forms.Panel pnlColumnSettings;
    private System.Windows.Forms.Panel pnlColumns;
    private System.Windows.Forms.CheckBox chkShowCol32;
    private System.Windows.Forms.CheckBox chkShowCol13;
    private System.Windows.Forms.CheckBox chkShowCol12;
    private System.Windows.Forms.Label lb6;
    private System.Windows.Forms.Button btnColumnsOk;
    private System.Windows.Forms.CheckBox chkShowCol7;
    private System.Windows.Forms.TextBox txtSubCode;
    private System.Windows.Forms.CheckBox chkShowCol28;
    private System.Windows.Forms.CheckBox chkShowCol14;
    private System.Windows.Forms.CheckBox chkShowCol15;
    private System.Windows.Forms.Label lblItemCode;
    private System.Windows.Forms.Label lblSubCode;
    private System.Windows.Forms.Label lblItemName;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.ContextMenuStrip PanelMenu;
    private System.Windows.Forms.ToolStripMenuItem CMD1;
    private System.Windows.Forms.ToolStripMenuItem CMD2;
    private System.Windows.Forms.ContextMenuStrip OutputMenu;
    private System.Windows.Forms.ToolStripMenuItem mnuSummary;
    private System.Windows.Forms.ToolStripMenuItem mnuPrint;
    private System.Windows.Forms.ToolStripMenuItem mnuPrintNotes;
    private System.Windows.Forms.ToolStripMenuItem mnuSingleLevel;
    private System.Windows.Forms.ToolStripMenuItem mnuAllLevels;
    private System.Windows.Forms.ToolStripMenuItem mnuColumns;
    private System.Windows.Forms.ToolStripSeparator mnuSeparator1;
    private System.Windows.Forms.ToolStripSeparator mnuSeparator2;
    private System.Windows.Forms.ToolStripSeparator mnuSeparator4;
    private System.Windows.Forms.TextBox txtOrder;
    private System.Windows.Forms.ToolTip ToolTip1;
    private System.Windows.Forms.CheckBox chkShowCol19;
    private System.Windows.Forms.CheckBox chkShowCol18;
    private System.Windows.Forms.CheckBox chkShowCol8;
    private System.Windows.Forms.CheckBox chkShowCol29;
    private System.Windows.Forms.Button btnColumnsHelp;
    private System.Windows.Forms.CheckBox chkPrintCol7;
    private System.Windows.Forms.CheckBox chkPrintCol12;
    private System.Windows.Forms.CheckBox chkPrintCol28;
    private System.Windows.Forms.CheckBox chkPrintCol19;
    private System.Windows.Forms.CheckBox chkPrintCol32;
    private System.Windows.Forms.CheckBox chkPrintCol18;
    private System.Windows.Forms.CheckBox chkPrintCol8;
    private System.Windows.Forms.CheckBox chkPrintCol15;
    private System.Windows.Forms.CheckBox chkPrintCol14;
    private System.Windows.Forms.CheckBox chkPrintCol13;
    private System.Windows.Forms.CheckBox chkPrintCol29;
    private System.Windows.Forms.Label lblPrintHeader;
    private System.Windows.Forms.Label lblShowHeader;
    private System.Windows.Forms.CheckBox chkPrintCol30;
    private System.Windows.Forms.CheckBox chkShowCol30;
    private System.Windows.Forms.CheckBox chkPrintCol34;
    private System.Windows.Forms.CheckBox chkShowCol34;
    private System.Windows.Forms.Button btnColumnsCancel;
    private System.Windows.Forms.Button btnLocation;
    private System.Windows.Forms.Panel pnlButtons;
    private System.Windows.Forms.Panel pnlQuantity;
    private System.Windows.Forms.Label lblDoneQty2;
    private System.Windows.Forms.TextBox txtDoneQty;
    private System.Windows.Forms.Label lblDoneQty;
    private System.Windows.Forms.TextBox txtDoneQty2;
    private System.Windows.Forms.TextBox txtOrderQty;
    private System.Windows.Forms.Label lblInputQty2;
    private System.Windows.Forms.TextBox txtInputQty2;
    private System.Windows.Forms.Label lblInputQty;
    private System.Windows.Forms.TextBox txtInputQty;
    private System.Windows.Forms.Panel pnlInputs;
    private System.Windows.Forms.CheckBox chkPrintCol31;
    private System.Windows.Forms.CheckBox chkShowCol31;
    private System.Windows.Forms.ToolStripMenuItem mnuDetail;
    private System.Windows.Forms.ToolStripMenuItem mnuPrintSetting;
    private System.Windows.Forms.CheckBox chkPrintCol17;
    private System.Windows.Forms.CheckBox chkPrintCol16;
    private System.Windows.Forms.CheckBox chkShowCol17;
    private System.Windows.Forms.CheckBox chkShowCol16;
    private System.Windows.Forms.Timer ColumnTimer;
    private System.Windows.Forms.Label lblReservedQty;
    private System.Windows.Forms.TextBox txtReservedQty;
    private System.Windows.Forms.Label lblRemainingQty;
    private System.Windows.Forms.TextBox txtRemainingQty;
    private System.Windows.Forms.Label lblOrderQty;
    private System.Windows.Forms.Panel pnlStatus;
    private System.Windows.Forms.TextBox txtNote;
    private System.Windows.Forms.Label lblNote;
    private System.Windows.Forms.Label lblStatus;
    private System.Windows.Forms.Panel pnlBottom;
    private System.Windows.Forms.CheckBox chkPrintCol20;
    private System.Windows.Forms.CheckBox chkShowCol20;
    private System.Windows.Forms.ContextMenuStrip gridMenu;
    private System.Windows.Forms.ToolStripMenuItem mnuItemInfo;
    private System.Windows.Forms.ToolStripMenuItem mnuItemEdit;
    private System.Windows.Forms.ToolStripMenuItem mnuExpandPurchased;
    private System.Windows.Forms.ToolStripSeparator mnuSeparator3;
    private System.Windows.Forms.Label lblStartDate;
    private System.Windows.Forms.TextBox txtStartDate;
    private System.Windows.Forms.TextBox txtDueDate;
    private System.Windows.Forms.Label lblDueDate;
    private System.Windows.Forms.Button btnExecute;
}
