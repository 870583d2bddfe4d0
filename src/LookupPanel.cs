/*
 * Shows a small movable, resizable panel with a read-only grid that is filled once from the
 * database, on the first timer tick after construction, in the way chosen by a PanelMode. The
 * constructor stores the ids, the tick runs one of three loaders, and each loader writes a row
 * type code into column 1 beside the visible values. RowPostPaint then marks selectable rows in
 * hidden column 9 and draws a star on them. A click on a starred cell checks
 * AppHelpers.RecordLocks, passes the row to the registered SelectionCallback handlers and disposes
 * the panel. The title label drags the panel and the black corner label resizes it; both are kept
 * inside the parent on mouse up.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

#endregion

/// <summary>
/// A parent must be set before the first timer tick and before any mouse-up, because those handlers
/// read Parent.Width and Parent.Height.
/// </summary>
public sealed class LookupPanel : UserControl {
	
	/// <summary>
	/// Called from grid_CellClick with the row's type code from column 1, the row id from column 0,
	/// and the panel's documentCode, in that order.
	/// </summary>
	public delegate void SelectionCallback(int harekettipi,int evraktip,int cariId);
	
	private System.ComponentModel.IContainer components;
	private DataGridView grid;
	private Button button1;
	private Label label2;
	private Timer timer1;
	private Label titleLabel;
	private string title = string.Empty;
	/// <summary>
	/// documentCode, orderId and title are set only in the order-line and planned-production modes;
	/// productId is set only in the two product modes.
	/// </summary>
	private int documentCode;
	private int orderId;
	private int productId;
	private PanelMode mode;
	private bool hasPlanned;
	/// <summary>
	/// Drag state: the cursor position in panel coordinates at mouse-down on the title label, and
	/// whether a drag is in progress.
	/// </summary>
	private int dragStartX;
	private int dragStartY;
	private bool dragging;
	/// <summary>
	/// Resize state: the cursor position and the panel size captured at mouse-down on the corner
	/// grip.
	/// </summary>
	private int resizeStartX;
	private int resizeStartY;
	private int resizeStartWidth;
	private int resizeStartHeight;
	private bool resizing;
	private SelectionCallback selectionCallback;
	/// <summary>
	/// The meaning of id depends on mode. In the product modes it is the product row id and orderId
	/// and title are ignored; otherwise it is the document code used in the queries. Loading is
	/// deferred to timer1, so the grid is filled after the control is created rather than inside
	/// the constructor.
	/// </summary>
	public LookupPanel (int id,int orderId,string title,PanelMode mode) {
		InitializeComponent();
		this.mode = mode;
		if (this.mode == PanelMode.ProductStock) {
			this.productId = id;			
		}else if (this.mode == PanelMode.ProductDelivery) {
			this.productId = id;			
		} else {			
			this.documentCode = id;
			this.orderId = orderId;
			this.title = title;}
			
		this.timer1.Enabled = true;
	}
	protected override void Dispose(bool disposing) {
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		this.grid = new DataGridView();
		this.button1 = new Button();
		this.label2 = new Label();
		this.timer1 = new Timer(this.components);
		this.titleLabel = new Label();
		((System.ComponentModel.ISupportInitialize)this.grid).BeginInit();
		this.SuspendLayout();
		this.grid.AllowUserToAddRows = false;
		this.grid.AllowUserToDeleteRows = false;
		this.grid.AllowUserToOrderColumns = true;
		this.grid.AllowUserToResizeRows = false;
		this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.grid.EnableHeadersVisualStyles = false;
		this.grid.Location = new Point(3, 21);
		this.grid.Name = "grd";
		this.grid.ReadOnly = true;
		this.grid.RowHeadersVisible = false;
		this.grid.Size = new Size(526, 125);
		this.grid.TabIndex = 0;
		this.grid.CellClick += new DataGridViewCellEventHandler(this.grid_CellClick);
		this.grid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.grid_RowPostPaint);
		this.button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.button1.Location = new Point(485, -2);
		this.button1.Name = "btnClose";
		this.button1.Size = new Size(35, 19);
		this.button1.TabIndex = 1;
		this.button1.Text = "X";
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += new EventHandler(this.button1_Click);
		this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.label2.BackColor = Color.Black;
		this.label2.Cursor = Cursors.SizeNWSE;
		this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
		this.label2.Location = new Point(485, 110);
		this.label2.Name = "label2";
		this.label2.Size = new Size(50, 40);
		this.label2.TabIndex = 9;
		this.label2.TextAlign = ContentAlignment.MiddleRight;
		this.label2.MouseDown += new MouseEventHandler(this.label2_MouseDown);
		this.label2.MouseMove += new MouseEventHandler(this.label2_MouseMove);
		this.label2.MouseUp += new MouseEventHandler(this.label2_MouseUp);
		this.timer1.Tick += new EventHandler(this.timer1_Tick);
		this.titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.titleLabel.Location = new Point(3, 0);
		this.titleLabel.Name = "lmodul";
		this.titleLabel.Size = new Size(476, 18);
		this.titleLabel.TabIndex = 10;
		this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.titleLabel.MouseDown += new MouseEventHandler(this.titleLabel_MouseDown);
		this.titleLabel.MouseMove += new MouseEventHandler(this.titleLabel_MouseMove);
		this.titleLabel.MouseUp += new MouseEventHandler(this.titleLabel_MouseUp);
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BorderStyle = BorderStyle.FixedSingle;
		this.Controls.Add(this.titleLabel);
		this.Controls.Add(this.grid);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.button1);
		this.Name = "MiniModul";
		this.Size = new Size(534, 150);
		this.Load += new EventHandler(this.LookupPanel_Load);
		((System.ComponentModel.ISupportInitialize)this.grid).EndInit();
		this.ResumeLayout(false);
	}
	private void timer1_Tick(object sender, EventArgs e) {
		// The timer is switched off first so the data is loaded only once, on the first tick.
		this.timer1.Enabled = false;
		switch (this.mode) {
			case PanelMode.OrderLines: {
				this.LoadOrderLines();
				break;
			}
			case PanelMode.PlannedProduction: {
				this.LoadPlannedProduction();
				break;
			}
			case PanelMode.ProductStock: {
				this.LoadProducts();
				break;
			}
			case PanelMode.ProductDelivery: {
				this.LoadProducts();
				break;
			}
		}
		// Keeps the panel at least 10 px from the parent's left and bottom edges. Example: parent
		// height 400 and panel height 150 at Top 300 give Bottom 450, so Top becomes 400 - 160 =
		// 240.
		this.Visible = true;
		if (this.Left < 10) {
			this.Left = 10;
		}
		if (this.Bottom > this.Parent.Height) {
			this.Top = this.Parent.Height - (this.Height + 10);
			if (this.Top < 10) {
				this.Top = 10;
			}
		}
	}
	private void LoadProducts() {
		this.titleLabel.Text = "Arama";
		int num = 0;
		// Eleven columns are created and all are hidden, then columns 0 to 4 are shown. Column 0
		// holds the id, and column 4 appears only in ProductStock mode.
		this.grid.ColumnCount = 11;
		num = 0;
		while (num < this.grid.ColumnCount) {
			this.grid.Columns[num].Visible = false;
			num++;
		}
		this.grid.Columns[0].Visible = true;
		this.grid.Columns[1].HeaderText = "Stok Kodu";
		this.grid.Columns[1].Width = 100;
		this.grid.Columns[1].Visible = true;
		this.grid.Columns[2].HeaderText = "Barkod";
		this.grid.Columns[2].Width = 120;
		this.grid.Columns[2].Visible = true;
		this.grid.Columns[3].HeaderText = "Teslim Tarihi";
		this.grid.Columns[3].DefaultCellStyle.Format = "dd.MM.yyyy HH:mm";
		this.grid.Columns[3].Width = 100;
		this.grid.Columns[3].Visible = true;
		this.grid.Columns[4].HeaderText = "Ambar";
		this.grid.Columns[4].Width = 100;
		this.grid.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[4].Visible = this.mode == PanelMode.ProductStock;
		AppHelpers.ApplyGridStyle(this.grid, false);
		IDbConnection connection = DatabaseHelper.Connect();
		IDbCommand dbCommand = DatabaseHelper.CreateCommand(connection);
		if (this.mode == PanelMode.ProductStock) {
			dbCommand.CommandText = "SELECT *,date_format(tdate,'%d.%m.%Y %H:%i') AS td FROM urun WHERE ID=" + this.productId + " ORDER BY UKOD";
		} else {
			dbCommand.CommandText = "SELECT *,date_format(tdate,'%d.%m.%Y %H:%i') AS td FROM urun WHERE ID=" + this.productId + " ORDER BY UKOD";
		}
		IDataReader dataReader = dbCommand.ExecuteReader();
		int num2 = 0;
		while (dataReader.Read()) {
			this.grid.Rows.Add();
			// Each reader row becomes one grid row, and num2 tracks its index.
			this.grid[0, num2].Value = (int)AppHelpers.ParseNumber(string.Concat(dataReader["ID"]));
			int num3 = (int)AppHelpers.ParseNumber(string.Concat(dataReader["UKOD"]));
			// The code cell is UKOD followed by a space. When UKOD parses to a positive number,
			// that number is appended padded to four digits. Example: UKOD "7" gives "7 0007".
			this.grid[1, num2].Value = string.Concat(dataReader["UKOD"], " ");
			if (num3 > 0) {
				DataGridViewCell codeCell = this.grid[1, num2];
				codeCell.Value = string.Concat(codeCell.Value, string.Concat(num3).PadLeft(4, '0'));
			}
			this.grid[2, num2].Value = string.Concat(dataReader["BARKOD"]);
			DateTime value;
			// Only dates with a year from 2001 to 2048 are shown; any other date, or a value that
			// cannot be parsed, leaves the cell empty.
			if (DateTime.TryParse(string.Concat(dataReader["td"]), out value) && value.Year > 2000 && value.Year < 2049) {
				this.grid[3, num2].Value = value;
			}
			if (this.mode == PanelMode.ProductStock) {
				this.grid[4, num2].Value = AppHelpers.ParseNumber(string.Concat(dataReader["ambar4"]));
			}
			num2++;
		}
		DatabaseHelper.CloseConnection(connection);
	}
	/// <summary>
	/// Fills the grid from two queries. The first adds order rows with type 2 or 3, depending on
	/// the sign of cins. The second adds combined rows with type 1. Column 4 is shown only if the
	/// second query returned rows, and column 8 only if the first did.
	/// </summary>
	private void LoadOrderLines() {
		bool flag = false;
		bool flag2 = false;
		this.titleLabel.Text = "BOLUM:" + this.title;
		this.grid.ColumnCount = 11;
		this.grid.Columns[0].HeaderText = "id";
		this.grid.Columns[0].Width = 50;
		this.grid.Columns[0].Visible = false;
		this.grid.Columns[1].HeaderText = "";
		this.grid.Columns[1].Width = 50;
		this.grid.Columns[1].Visible = false;
		this.grid.Columns[2].HeaderText = string.Empty;
		this.grid.Columns[2].Width = 180;
		this.grid.Columns[3].HeaderText = "Barkod";
		this.grid.Columns[3].Width = 100;
		this.grid.Columns[4].HeaderText = string.Empty;
		this.grid.Columns[4].Width = 100;
		this.grid.Columns[5].HeaderText = "Giren";
		this.grid.Columns[5].DefaultCellStyle.Format = "#,#0.##";
		this.grid.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[5].Width = 50;
		this.grid.Columns[5].Visible = false;
		this.grid.Columns[6].HeaderText = "Kalan";
		this.grid.Columns[6].DefaultCellStyle.Format = "#,#0.##";
		this.grid.Columns[6].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[6].Width = 80;
		this.grid.Columns[7].HeaderText = "İhtiyaç";
		this.grid.Columns[7].DefaultCellStyle.Format = "dd.MM.yyyy HH:mm";
		this.grid.Columns[7].Width = 90;
		this.grid.Columns[8].HeaderText = string.Empty;
		this.grid.Columns[8].Width = 100;
		this.grid.Columns[9].Visible = false;
		this.grid.Columns[10].Visible = false;
		this.grid.ReadOnly = true;
		int num = 0;
		double num2 = 0.0;
		double num3 = 1.0;
		DateTime dateTime = DateTime.Now;
		IDbConnection dbConnection = DatabaseHelper.Connect();
		IDbCommand dbCommand = DatabaseHelper.CreateCommand(dbConnection);
		// This query filters on documentCode first and then orderId, as the planned-production loader does.
		dbCommand.CommandText = "SELECT * FROM siparisi WHERE belge_icKodu=" + this.documentCode + " AND siparisler_ID=" + this.orderId;
		IDataReader dataReader = dbCommand.ExecuteReader();
		while (dataReader.Read()) {
			this.grid.Rows.Add();
			this.grid[0, num].Value = (int)AppHelpers.ParseNumber(string.Concat(dataReader["ym_ID"]));
			if ((int)AppHelpers.ParseNumber(string.Concat(dataReader["cins"])) < 0) {
				this.grid[1, num].Value = 2;
				this.grid[2, num].Value = "SATIŞ";
			} else {
				this.grid[1, num].Value = 3;
				this.grid[2, num].Value = "ALIŞ";
			}
			this.grid[3, num].Value = string.Concat(dataReader["ym_stokKodu"]);
			// Remaining = miktar minus siparis_miktari minus uretilenmiktar. Example: 100 - 30 -
			// 20 = 50, shown in column 6, while column 5 keeps the 100.
			num2 = AppHelpers.ParseNumber(string.Concat(dataReader["miktar"]));
			this.grid[5, num].Value = AppHelpers.FormatNumber(num2, "#,#0.##");
			num2 -= AppHelpers.ParseNumber(string.Concat(dataReader["siparis_miktari"]));
			num2 -= AppHelpers.ParseNumber(string.Concat(dataReader["uretilenmiktar"]));
			this.grid[6, num].Value = AppHelpers.FormatNumber(num2, "#,#0.##");
			if (DateTime.TryParse(string.Concat(dataReader["istenilenTeslim_tarihi"]), out dateTime) && dateTime.Year > 2000 && dateTime.Year < 2049) {
				this.grid[7, num].Value = dateTime;
			}
			int num4 = (int)AppHelpers.ParseNumber(string.Concat(dataReader["cins"]));
			if (num4 == 1) {
				this.grid[8, num].Value = "ÜRETİM";
			} else if (num4 == 2) {
				this.grid[8, num].Value = "SATIŞ";
			}
			flag2 = true;
			// This empty-string marker in column 10 is what grid_RowPostPaint reads to make the
			// row not selectable.
			this.grid[10, num].Value = "";
			num++;
		}
		dataReader.Close();
		dbCommand.CommandText = "SELECT * FROM birlesik WHERE sid=" + this.orderId + StringDecoder.LookupString(-1692102581) + this.documentCode + " AND durum>-10 AND son>0 AND not(durum=25 AND pl_batched=0)";
		dataReader = dbCommand.ExecuteReader();
		string documentNo = string.Empty;
		int documentId = 0;
		while (dataReader.Read()) {
			this.grid.Rows.Add();
			this.grid[0, num].Value = (int)AppHelpers.ParseNumber(string.Concat(dataReader["ym_ID"]));
			this.grid[1, num].Value = 1;
			this.grid[2, num].Value = "BİRLEŞİK";
			// A positive belge_id becomes the document number, padded to four digits (42 gives
			// "0042"); otherwise the raw belge_no text is used.
			documentId = (int)AppHelpers.ParseNumber(string.Concat(dataReader["belge_id"]));
			if (documentId > 0) {
				documentNo = string.Concat(documentId).PadLeft(4, '0');
			} else {
				documentNo = string.Concat(dataReader["belge_no"]);
			}
			if (AppHelpers.IsNumeric(documentNo)) {
				this.grid[3, num].Value = documentNo.PadLeft(4, '0') ?? string.Empty;
			} else {
				this.grid[3, num].Value = documentNo;
			}
			this.grid[4, num].Value = string.Concat(dataReader["ym_stokKodu"]);
			// Both the entered and the remaining quantities are scaled by ym_stoktoplamcarpan.
			// Example: miktar 10, son 4 and multiplier 2.5 give 25 in column 5 and 15 in column 6.
			num3 = AppHelpers.ParseNumber(string.Concat(dataReader["ym_stoktoplamcarpan"]));
			num2 = AppHelpers.ParseNumber(string.Concat(dataReader["miktar"]));
			this.grid[5, num].Value = AppHelpers.FormatNumber(num2 * num3, "#,#0.##");
			num2 -= AppHelpers.ParseNumber(string.Concat(dataReader["son"]));
			this.grid[6, num].Value = AppHelpers.FormatNumber(num2 * num3, "#,#0.##");
			if (DateTime.TryParse(string.Concat(dataReader["tarih"]), out dateTime) && dateTime.Year > 2000 && dateTime.Year < 2049) {
				this.grid[7, num].Value = dateTime;
			}
			num++;
			flag = true;
		}
		DatabaseHelper.CloseConnection(dbConnection);
		this.grid.Columns[8].Visible = flag2;
		this.grid.Columns[4].Visible = flag;
	}
	/// <summary>
	/// Fills the grid from order rows (type 2 or 3) and from planned combined rows (type 0). Only
	/// the type 0 rows become selectable in grid_RowPostPaint. Column 5 and column 4 are shown only
	/// when the second query returned rows.
	/// </summary>
	private void LoadPlannedProduction() {
		bool flag = false;
		this.titleLabel.Text = "Planlı Üretim Gelen Satınalma/Üretim:" + this.title;
		this.grid.ColumnCount = 11;
		this.grid.Columns[0].HeaderText = "id";
		this.grid.Columns[0].Width = 50;
		this.grid.Columns[0].Visible = false;
		this.grid.Columns[1].HeaderText = "";
		this.grid.Columns[1].Width = 50;
		this.grid.Columns[1].Visible = false;
		this.grid.Columns[2].HeaderText = string.Empty;
		this.grid.Columns[2].Width = 150;
		this.grid.Columns[3].HeaderText = "Barkod";
		this.grid.Columns[3].Width = 100;
		this.grid.Columns[4].HeaderText = string.Empty;
		this.grid.Columns[4].Width = 100;
		this.grid.Columns[5].HeaderText = "Giren";
		this.grid.Columns[5].DefaultCellStyle.Format = "#,#0.##";
		this.grid.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[5].Width = 80;
		this.grid.Columns[5].Visible = false;
		this.grid.Columns[6].HeaderText = "Gelen";
		this.grid.Columns[6].DefaultCellStyle.Format = "#,#0.##";
		this.grid.Columns[6].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		this.grid.Columns[6].Width = 80;
		this.grid.Columns[7].HeaderText = "İhtiyaç";
		this.grid.Columns[7].DefaultCellStyle.Format = "dd.MM.yyyy HH:mm";
		this.grid.Columns[7].Width = 90;
		this.grid.Columns[8].HeaderText = "Durumu";
		this.grid.Columns[8].Width = 150;
		this.grid.Columns[9].Visible = false;
		this.grid.ReadOnly = true;
		int num = 0;
		double num2 = 0.0;
		DateTime dateTime = DateTime.Now;
		IDbConnection dbConnection = DatabaseHelper.Connect();
		IDbCommand dbCommand = DatabaseHelper.CreateCommand(dbConnection);
		dbCommand.CommandText = "SELECT * FROM siparisi WHERE belge_icKodu=" + this.documentCode + " AND siparisler_ID=" + this.orderId + " AND durum>-10 AND cins<0 ";
		IDataReader dataReader = dbCommand.ExecuteReader();
		while (dataReader.Read()) {
			this.grid.Rows.Add();
			this.grid[0, num].Value = (int)AppHelpers.ParseNumber(string.Concat(dataReader["ym_ID"]));
			if ((int)AppHelpers.ParseNumber(string.Concat(dataReader["cins"])) > -1) {
				this.grid[1, num].Value = 3;
				this.grid[2, num].Value = "GELECEK ÜRETİM";
			} else {
				this.grid[1, num].Value = 2;
				this.grid[2, num].Value = "SATIŞ";
			}
			this.grid[3, num].Value = string.Concat(dataReader["ym_stokKodu"]);
			num2 = AppHelpers.ParseNumber(string.Concat(dataReader["miktar"]));
			this.grid[6, num].Value = AppHelpers.FormatNumber(num2, "#,#0.##");
			if (DateTime.TryParse(string.Concat(dataReader["istenilenTeslim_tarihi"]), out dateTime) && dateTime.Year > 2000 && dateTime.Year < 2049) {
				this.grid[7, num].Value = dateTime;
			}
			this.grid[8, num].Value = string.Concat(dataReader["Note"]);
			num++;
		}
		dataReader.Close();
		dbCommand.CommandText = "SELECT * FROM birlesik WHERE ym_ID=" + this.documentCode + StringDecoder.LookupString(-1692059841) + this.orderId + " AND durum>-10 AND son>0 AND not(durum=25 AND pl_batched=0) AND fantom=0";
		dataReader = dbCommand.ExecuteReader();
		string code = string.Empty;
		// Each row here sets hasPlanned, which later makes column 5 visible.
		while (dataReader.Read()) {
			this.hasPlanned = true;
			this.grid.Rows.Add();
			// For these rows column 0 holds sid, not ym_ID. grid_CellClick uses it as the plan id.
			this.grid[0, num].Value = (int)AppHelpers.ParseNumber(string.Concat(dataReader["sid"]));
			this.grid[1, num].Value = 0;
			this.grid[2, num].Value = "PLANLANMIŞ ÜRETİM";
			code = string.Concat(dataReader["Code"]).Trim();
			// When Code is blank, a label is built from the id padded to four digits, for example
			// sid 42 gives "PLANLANMIŞ ÜRETİM 0042".
			if (code == string.Empty) {
				this.grid[3, num].Value = "PLANLANMIŞ ÜRETİM " + string.Concat(this.grid[0, num].Value).PadLeft(4, '0');
			} else {
				this.grid[3, num].Value = code;
			}
			this.grid[4, num].Value = string.Concat(dataReader["ym_stokKodu"]);
			num2 = AppHelpers.ParseNumber(string.Concat(dataReader["ychgir"]));
			this.grid[5, num].Value = AppHelpers.FormatNumber(num2, "#,#0.##");
			// Incoming = ychgir minus fantom_son, floored at zero. Example: 50 - 70 gives 0, not
			// -20.
			num2 -= AppHelpers.ParseNumber(string.Concat(dataReader["fantom_son"]));
			if (num2 < 0.0) {
				num2 = 0.0;
			}
			this.grid[6, num].Value = AppHelpers.FormatNumber(num2, "#,#0.##");
			if (DateTime.TryParse(string.Concat(dataReader["tarih"]), out dateTime) && dateTime.Year > 2000 && dateTime.Year < 2049) {
				this.grid[7, num].Value = dateTime;
			}
			num++;
			flag = true;
		}
		DatabaseHelper.CloseConnection(dbConnection);
		if (this.hasPlanned) {
			this.grid.Columns[5].Visible = true;
		}
		this.grid.Columns[4].Visible = flag;
	}
	private void button1_Click(object sender, EventArgs e) {
		// Closing the panel disposes it. grid_CellClick also calls this after handing off a
		// selection.
		base.Dispose();
	}
	private void titleLabel_MouseDown(object sender, MouseEventArgs e) {
		// The grab point is stored in panel coordinates. Because the panel moves under the cursor,
		// the grab point returns to this same spot after each move, so every MouseMove delta is
		// measured from it.
		this.dragStartX = this.PointToClient(Control.MousePosition).X;
		this.dragStartY = this.PointToClient(Control.MousePosition).Y;
		this.dragging = true;
	}
	private void titleLabel_MouseUp(object sender, MouseEventArgs e) {
		this.dragging = false;
		// On release, the panel is pulled back 10 px inside any parent edge it crossed. Example:
		// parent width 800, panel width 534 and Right 850 give Left = 800 - 534 - 10 = 256.
		if (this.Top < 0) {
			this.Top = 10;
		}
		if (this.Left < 0) {
			this.Left = 10;
		}
		if (this.Right > this.Parent.Width) {
			this.Left = this.Parent.Width - this.Width - 10;
		}
		if (this.Bottom > this.Parent.Height) {
			this.Top = this.Parent.Height - this.Height - 10;
		}
	}
	private void titleLabel_MouseMove(object sender, MouseEventArgs e) {
		if (!this.dragging) {
			return;
		}
		Point mousePoint = this.PointToClient(Control.MousePosition);
		int num = mousePoint.X - this.dragStartX;
		int num2 = this.PointToClient(Control.MousePosition).Y - this.dragStartY;
		this.Left = this.Left + num;
		this.Top = this.Top + num2;
		// DoEvents lets the parent repaint while the drag continues.
		Application.DoEvents();
	}
	private void label2_MouseDown(object sender, MouseEventArgs e) {
		// The panel does not move during a resize, so later cursor positions in panel coordinates
		// can be compared directly with this start point.
		this.resizeStartX = this.PointToClient(Control.MousePosition).X;
		this.resizeStartWidth = this.Width;
		this.resizeStartY = this.PointToClient(Control.MousePosition).Y;
		this.resizeStartHeight = this.Height;
		this.resizing = true;
	}
	private void label2_MouseUp(object sender, MouseEventArgs e) {
		this.resizing = false;
		// After a resize, the panel is shrunk so it ends 10 px inside the parent's right and
		// bottom edges.
		if (this.Width + this.Left > this.Parent.Width) {
			this.Width = this.Parent.Width - this.Left - 10;
		}
		if (this.Height + this.Top > this.Parent.Height) {
			this.Height = this.Parent.Height - this.Top - 10;
		}
	}
	private void label2_MouseMove(object sender, MouseEventArgs e) {
		if (!this.resizing) {
			return;
		}
		Point mousePoint = this.PointToClient(Control.MousePosition);
		int num = mousePoint.X - this.resizeStartX;
		int num2 = this.PointToClient(Control.MousePosition).Y - this.resizeStartY;
		int num3 = this.resizeStartWidth + num;
		int num4 = this.resizeStartHeight + num2;
		// The new size must be at least 400 wide and 60 high; otherwise the whole move is ignored.
		// Example: a width of 390 also discards a valid height change.
		if (num3 < 400) {
			return;
		}
		if (num4 < 60) {
			return;
		}
		this.Width = num3;
		this.Height = num4;
		Application.DoEvents();
	}
	/// <summary>
	/// Decides on each row paint whether the row is selectable. It stores 1 or 0 in hidden column
	/// 9, which grid_CellClick requires to be "1", and draws a star on selectable rows.
	/// </summary>
	private void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
		int rowIndex;
		if ((rowIndex = e.RowIndex) < 0) {
			return;
		}
		// Column 10 is only ever set to "" by the order-line loader, so those rows get mark 0 and
		// cannot be clicked. Product and combined-plan rows leave column 10 null and go on.
		if ((this.grid[10, rowIndex].Value as string) == "") {
			this.grid[9, rowIndex].Value = 0;
			return;
		}
		int num = (int)AppHelpers.ParseNumber(string.Concat(this.grid[1, rowIndex].Value));
		// In planned-production mode only the type 0 rows are selectable.
		if (this.mode == PanelMode.PlannedProduction && num != 0) {
			this.grid[9, rowIndex].Value = 0;
			return;
		}
		this.grid[9, rowIndex].Value = 1;
		// The star goes in column 2, or in column 3 in the product modes. These are the only
		// columns grid_CellClick accepts.
		int num2 = 2;
		if (this.mode == PanelMode.ProductStock || this.mode == PanelMode.ProductDelivery) {
			num2 = 3;
		}
		RectangleF cellDisplayRectangle = this.grid.GetCellDisplayRectangle(num2, rowIndex, true);
		// The star is drawn 25 px in from the cell's right edge and 3 px down from its top.
		cellDisplayRectangle.X += cellDisplayRectangle.Width - 25f;
		cellDisplayRectangle.Y += 3f;
		e.Graphics.DrawImage(ImageResources.GetStarOn(), cellDisplayRectangle.Location);
	}
	public void AddSelectionHandler(SelectionCallback handler) {
		SelectionCallback current;
		// Compare-and-swap loop: the combined delegate is stored only if the field still holds the
		// value it was built from; otherwise the loop retries with the newer value.
		// RemoveSelectionHandler works the same way.
		SelectionCallback previous = this.selectionCallback;
		do {
			current = previous;
			SelectionCallback combined = (SelectionCallback)Delegate.Combine(current, handler);
			previous = System.Threading.Interlocked.CompareExchange(ref this.selectionCallback, combined, current);
		}while (previous != current);
	}
	public void RemoveSelectionHandler(SelectionCallback handler) {
		SelectionCallback current;
		SelectionCallback previous = this.selectionCallback;
		do {
			current = previous;
			SelectionCallback remaining = (SelectionCallback)Delegate.Remove(current, handler);
			previous = System.Threading.Interlocked.CompareExchange(ref this.selectionCallback, remaining, current);
		}while (previous != current);
	}
	private void grid_CellClick(object sender, DataGridViewCellEventArgs e) {
		int rowIndex = e.RowIndex;
		int columnIndex = e.ColumnIndex;
		if (rowIndex < 0 || columnIndex < 0) {
			return;
		}
		// Only rows that grid_RowPostPaint marked with 1 in column 9 react, and only when the
		// click is on the starred column.
		if (string.Concat(this.grid[9, rowIndex].Value) != "1") {
			return;
		}
		if (this.mode == PanelMode.ProductStock || this.mode == PanelMode.ProductDelivery) {
			if (columnIndex != 3) {
				return;
			}
		} else if (columnIndex != 2) {
			return;
		}
		int num = 0;
		int num2 = 0;
		string text = "";
		// Builds the text checked against AppHelpers.RecordLocks. In the product modes num stays
		// 0, so handlers receive type 0 with the product id. Otherwise the text is chosen by the
		// type code; for example, type 0 with id 42 gives "plan ID=0042".
		if (this.mode == PanelMode.ProductDelivery || this.mode == PanelMode.ProductStock) {
			num2 = (int)AppHelpers.ParseNumber(string.Concat(this.grid[0, rowIndex].Value));
			text = string.Concat("sto_UrunKartiID=", this.grid[1, rowIndex].Value).Trim();
		} else {
			num = (int)AppHelpers.ParseNumber(string.Concat(this.grid[1, rowIndex].Value));
			num2 = (int)AppHelpers.ParseNumber(string.Concat(this.grid[0, rowIndex].Value));
			if (num == 1) {
				text = "Plan ID=" + this.grid[3, rowIndex].Value;
			} else if (num == 2 || num == 3) {
				text = "siparis_ID=" + this.grid[3, rowIndex].Value;
			} else if (num == 0) {
				text = "plan ID=" + string.Concat(num2).PadLeft(4, '0');
			}
		}
		if (AppHelpers.RecordLocks.IndexOf(text) > -1) {
			MessageBox.Show("Bu Kayıt kullanımda " + text + ". Bu sebeple bu haliyle aktarım yapılamaz");
			return;
		}
		// The panel closes only when at least one handler is registered; with none, the click has
		// no effect.
		if (this.selectionCallback != null) {
			this.selectionCallback(num, num2, this.documentCode);
			this.button1_Click(null, null);
		}
	}
	private void LookupPanel_Load(object sender, EventArgs e) {
		// The header style is applied when the control loads, after InitializeComponent has set
		// EnableHeadersVisualStyles to false.
		this.grid.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
	}
}
