/*
 * Shows a movable, resizable panel that queries material rows from the database into a grid and
 * lets the user hand chosen rows to the parent control. context.Source picks the mode (Sales,
 * Production or Warehouse). The mode sets the title, which mode radios show, which query LoadData
 * builds and which columns stay visible. Load sets a radio's Checked state, and that radio's
 * CheckedChanged handler runs the first LoadData; the search box, options Go button and refresh
 * button also end in LoadData. Header clicks store the column index in a hidden text box, which
 * the sort and column-filter commands read back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class SearchPanel : UserControl
{
  /// <summary>
  /// Set by a title mouse-down and cleared on mouse-up; while it is set, title mouse moves shift
  /// the panel.
  /// </summary>
  private bool dragging = false;
  /// <summary>
  /// SearchPanel_MouseDown sets at most one of the four resizing flags, SearchPanel_MouseMove moves
  /// the matching edge, and SearchPanel_MouseUp clears them all.
  /// </summary>
  private bool resizingLeft = false;
  private bool resizingRight = false;
  private bool resizingTop = false;
  private bool resizingBottom = false;
  /// <summary>
  /// Source picks the mode. A positive End replaces WorkingID in the owner filter, and Start is
  /// spliced after 'h1.nt in' in Sales queries.
  /// </summary>
  private Range context;
  private IContainer components;
  private Button refreshButton;
  private Panel optionsPanel;
  private RadioButton startsWithRadio;
  private RadioButton containsRadio;
  private Button optionsGoButton;
  private Label optionsCloseLabel;
  private CheckBox specCheck;
  private CheckBox drawingNoCheck;
  private Panel columnFilterPanel;
  private Label filterColumnLabel;
  private TextBox filterColumnIndexBox;
  private RadioButton partialMatchRadio;
  private RadioButton exactMatchRadio;
  private Button filterGoButton;
  private TextBox filterTextBox;
  private Label filterCloseLabel;
  private Label filterTitleLabel;
  private TextBox rowCountBox;
  private Panel searchBarPanel;
  private Label searchLabel;
  private TextBox searchTextBox;
  private Label optionsLabel;
  private DataGridView grid;
  private Button closeButton;
  private RadioButton outsourcedRadio;
  private RadioButton blankRadio;
  private Label titleLabel;
  private ContextMenuStrip headerMenu;
  private ToolStripMenuItem sortAscendingItem;
  private ToolStripMenuItem sortDescendingItem;
  private ToolStripSeparator menuSeparator;
  private ToolStripMenuItem filterItem;
  /// <summary>
  /// Chosen in Load from the mode, then appended to the title and to the messages that
  /// grid_CellClick shows.
  /// </summary>
  private string actionWord = string.Empty;
  /// <summary>
  /// Screen position of the cursor at the last applied drag step.
  /// </summary>
  private Point dragStart = new Point(0, 0);

  /// <summary>
  /// Only stores the range; nothing loads until Load sets a mode radio.
  /// </summary>
  public SearchPanel(Range range)
  {
    InitializeComponent();

    this.context = range;
  }

  private void SearchPanel_Load(object sender, EventArgs e)
  {
    // Places the panel near the parent's lower right, 60 pixels in from the right edge, with its
    // bottom 2 pixels past the parent's height.
    this.Left = this.Parent.Width - this.Width - 60;
    this.Top = this.Parent.Height - this.Height + 2;
    this.Visible = true;
    this.BringToFront();


    grid.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
    DataGridViewExtensions.SetBufferedDrawing(grid, true);

    if (context.Source == EditorKind.Sales)
    {//跟單出貨方式顯示
      // With a RecordEditor parent, mode 6 or 7 picks the first word. Any other value picks the
      // second, including 0 when the parent is some other type.
      int mode = 0;
      if (this.Parent is RecordEditor)
      {
        mode = ((RecordEditor)this.Parent).GetMode();
      }

      if (mode == 6 || mode == 7)
      {
        actionWord = "出货";
      }
      else
      {
        actionWord = "领料";
      }

      titleLabel.Text += ": 跟单需求分析含已有" + actionWord;

      blankRadio.Visible = true;
      outsourcedRadio.Visible = true;
      // Setting Checked raises outsourcedRadio_CheckedChanged, which performs the first LoadData
      // after the title and actionWord are set.
      outsourcedRadio.Checked = true;
    }
    else
    {
      blankRadio.Visible = false;
      outsourcedRadio.Visible = false;
      // Checking the hidden blankRadio raises blankRadio_CheckedChanged and loads the grid before
      // the title text below is appended.
      blankRadio.Checked = true;
      if (context.Source == EditorKind.Production)
      {
        int mode = 0;
        if (this.Parent is DisplayPanel)
        {
          mode = ((DisplayPanel)this.Parent).GetMode();
        }

        // Here, modes 8 and 9 from a DisplayPanel parent pick the first word.
        if (mode == 8 || mode == 9)
        {
          actionWord = "出货";
        }
        else
        {
          actionWord = "领料";
        }

        titleLabel.Text += ": 跟单需求分析含已有" + actionWord;
      }
      else if (context.Source == EditorKind.Warehouse)
      {
        titleLabel.Text += ": 跟单需求分析含已有共用的数";
        actionWord = "记隔层材料";
      }
    }
  }

  /// <summary>
  /// A switch raises CheckedChanged on both buttons; returning for the one just unchecked limits
  /// each switch to one reload.
  /// </summary>
  private void outsourcedRadio_CheckedChanged(object sender, EventArgs e)
  {
    if (!outsourcedRadio.Checked)
    {//外測加工
      return;
    }

    LoadData();
  }

  private void blankRadio_CheckedChanged(object sender, EventArgs e)
  {
    if (!blankRadio.Checked)
    {//自做
      return;
    }

    LoadData();
  }

  /// <summary>
  /// Rebuilds the grid from one query. The first call lays out 20 columns, and later calls only
  /// clear the rows. It builds a WHERE clause from the owner, the keyword and the options, runs the
  /// query for the current mode and fills the rows. Then it hides columns for the mode, trims spare
  /// rows and sorts on column 4. Column 0 holds a row kind (0 and 1 for the two preset rows, 2 for
  /// data), which ColumnSorter sorts on first.
  /// </summary>
  private void LoadData()
  {
    double Qty = 0, Heap = 0;
    bool isAvgCost = false;
    string IQCDate = string.Empty;
    bool isPP = false;
    // The tabs stay locked until the finally block releases them.
    AppHelpers.LockTabs(true);
    int k = 0;

    if (grid.ColumnCount == 0)
    {
      // Columns 0, 18 and 19 are hidden; column 19 receives MAT_NT for self-made rows.
      grid.ColumnCount = 20;
      grid.ReadOnly = true;

      grid.Columns[0].Visible = false;
      grid.Columns[1].HeaderText = "工令";
      grid.Columns[1].Width = 50;
      grid.Columns[2].HeaderText = "";
      grid.Columns[2].Width = 25;
      grid.Columns[3].HeaderText = "数量";
      grid.Columns[3].Width = 50;
      grid.Columns[3].Visible = false;
      grid.Columns[4].HeaderText = "图号";
      grid.Columns[4].Width = 120;
      grid.Columns[5].HeaderText = "材料主代码";
      grid.Columns[5].Width = 100;
      grid.Columns[6].HeaderText = "品号";
      grid.Columns[6].Width = 120;
      grid.Columns[7].HeaderText = "规格";
      grid.Columns[7].Width = 120;
      grid.Columns[8].HeaderText = "品目名稱";
      grid.Columns[8].Width = 100;
      grid.Columns[9].HeaderText = "单位";
      grid.Columns[9].Width = 60;
      grid.Columns[10].HeaderText = "单位";
      grid.Columns[10].Width = 60;
      grid.Columns[11].HeaderText = "轉換係數";
      grid.Columns[11].Width = 60;
      if (context.Source == EditorKind.Sales)
      {
        grid.Columns[12].HeaderText = "出貨數量";
      }
      else
      {
        grid.Columns[12].HeaderText = "應有數量";
      }
      grid.Columns[12].Width = 50;
      grid.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns[13].HeaderText = "生産數量";
      grid.Columns[13].Width = 50;
      grid.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns[14].HeaderText = "庫存量";
      grid.Columns[14].Width = 50;
      grid.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      // The stock column starts visible only in Production, and the visibility block after filling
      // hides it again in the other modes.
      grid.Columns[14].Visible = (context.Source == EditorKind.Production);
      grid.Columns[15].HeaderText = "報檢量";
      grid.Columns[15].Width = 70;
      grid.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns[16].HeaderText = "單價";
      grid.Columns[16].Width = 50;
      grid.Columns[17].HeaderText = "金額";
      grid.Columns[17].Width = 50;
      grid.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns[18].Visible = false;
      grid.Columns[19].Visible = false;

      AppHelpers.ApplyGridStyle(grid, false);
    }
    else
    {
      grid.Rows.Clear();
    }

    IDbConnection connection = DatabaseHelper.Connect();
    IDataReader reader = null;
    try
    {
    IDbCommand command = DatabaseHelper.CreateCommand(connection);
    string matchPrefix = string.Empty;
    // The base condition keeps names starting with MR, MP, BR or BP plus at least one more
    // character, because _ in LIKE matches any single character. Later conditions are appended
    // with 'and'.
    string where = " where (b.Name like 'MR_%' or b.Name like 'MP_%' or b.Name like 'BR_%' or b.Name like 'BP_%') ";
    string heapExpr = string.Empty;
    string keyword = searchTextBox.Text.Trim();

    if (AppHelpers.UseOwnerFilter)
    {
      // A positive End selects that owner; otherwise the signed-in WorkingID is used.
      if (context.End > 0)
      {//跟單模式
        where += " and h1.tnby = " + context.End;
      }
      else
      {//正常模式
        where += " and h1.tnby = " + AppHelpers.WorkingID;
      }
    }

    if (keyword != string.Empty)
    {
      // The full-width asterisk is normalised first, so both forms become the % wildcard; for
      // example, 'AB＊12' becomes 'AB%12'.
      keyword = keyword.Replace("＊", "*");
      keyword = keyword.Replace('*', '%');

      // The keyword has at least one character here, so taking its first character cannot throw. A
      // leading caret is dropped from the text and recorded in matchPrefix; startsWithRadio sets
      // the same prefix without editing the text.
      if (keyword.Substring(0, 1) == "^")
      {
        keyword = (keyword + "`").Substring(1).Trim();
        matchPrefix = "^";
      }
      if (startsWithRadio.Checked)
      {
        matchPrefix = "^";
      }
      // drawingNoCheck alone matches b.Name, and specCheck alone matches p1.Nt. With both checked,
      // p2.Nt and b.Name must both match. The click handlers re-check the other box whenever a
      // click would leave both unchecked.
      if (drawingNoCheck.Checked && !specCheck.Checked)
      {
        where += " and (b.Name like '" + matchPrefix + AppHelpers.EscapeSql(keyword) + "')";
      }
      else if (!drawingNoCheck.Checked && specCheck.Checked)
      {
        where += " and (p1.Nt like '" + matchPrefix + AppHelpers.EscapeSql(keyword) + "')";
      }
      else if (drawingNoCheck.Checked && specCheck.Checked)
      {//都要比對
        where += " and (p2.Nt like '" + matchPrefix + AppHelpers.EscapeSql(keyword) + "' and (b.Name like '" + matchPrefix + AppHelpers.EscapeSql(keyword) + "'))";
      }
    }

    // isPP is false only for Sales with blankRadio checked. Every other mode, and outsourced
    // Sales, takes the self-made query.
    if (!outsourcedRadio.Checked && context.Source == EditorKind.Sales)
    {//外測
      isPP = false;
    }
    else
    {//自做
      isPP = true;
    }

    if (isPP)
    {//自做
      grid.Columns[6].Visible = true;
      grid.Columns[10].Visible = true;
      grid.Columns[11].Visible = true;
      grid.Columns[12].Visible = true;
      if (context.Source == EditorKind.Sales)
      {
        where += " and h1.nt in " + context.Start;
        // The quantity expression differs by provider; in MySQL Sales it is demand minus stock.
        if (DatabaseHelper.Provider == DatabaseKind.MySql)
        {
          heapExpr = " a.DemandQty - a.StoreQty";
        }
        else
        {
          heapExpr = StringDecoder.Lookup(-1692018542);
        }
      }
      else
      {
        if (DatabaseHelper.Provider == DatabaseKind.MySql)
        {
          heapExpr = "b.defQty - (a.DemandQty + a.StoreQty)";
        }
        else
        {
          heapExpr = "b.defQty - (a.DemandQty)";
        }
      }
      // The self-made query cross-joins MAT with z1 and with the single-key rows from z2 that
      // supply XRate and UomCode.
      command.CommandText = "select a.Nt, b.Uid, b.Name Unm, a.MAT_NT, a.DemandQty Qty, a.StoreQty Store, " +
        heapExpr + " Heap, b.Wh, b.Price, b.Money, b.Spec, e.Name WhNm, x.Value XRate, y.Value UomCode " +
        "from z1, MAT b " +
        "left join MATROUTE c on (c.MAT_NT = b.Nt) " +
        "left join ROUTE d on (d.Nt = c.ROUTE_NT) " +
        "left join WH e on (e.Uid = b.Wh), (select * from z2 where _key = 'B1') x, (select * from z2 where _key = 'B2') y " +
        where;
    }
    else
    {
      // The other branch reads from OT and z1 with the same WHERE clause.
      command.CommandText = "select b.Uid, b.Name Unm, a.MAT_NT, a.OtNo, b.WH, b.Price, b.Material Money, b.Spec, e.Name WhNm " +
        "from OT a, z1 b " +
        "left join WH e on (e.Uid = b.Wh) " + where;
    }

    reader = command.ExecuteReader();
    // The scroll bars and the panel are disabled while rows are read, and the finally block
    // restores both.
    grid.ScrollBars = ScrollBars.None;
    this.Enabled = false;
    AppHelpers.SetWaitCursor(true);

    // k is 0 here, so in outsourced mode two preset rows of kinds 0 and 1 lead the grid. Their
    // column 4 cells are highlighted after filling.
    if (k == 0 && outsourcedRadio.Checked)
    {//外測,把下面的送外加工
      grid.Rows.Add();
      grid[0, k].Value = 0;
      grid.Rows[k].Cells[2] = new DataGridViewButtonCell();
      grid[2, k].Value = "詳";
      grid[3, k].Value = "------";
      grid[4, k].Value = "------------基準";
      grid[11, k].Value = "物料清單";

      k++;

      grid.Rows.Add();
      grid[0, k].Value = 1;
      grid.Rows[k].Cells[2] = new DataGridViewButtonCell();
      grid[2, k].Value = "詳";
      grid[3, k].Value = "送外加工";
      grid[4, k].Value = "------------明細";
      grid[11, k].Value = "物料清單";

      k++;
    }

    while (reader.Read())
    {
      // Rows are added 200 at a time whenever k reaches the end. Example: 2 preset rows plus 203
      // data rows grow the grid to 402 rows and leave k at 205, so the loop after filling removes
      // 197.
      if (k == grid.RowCount)
      {
        grid.Rows.Add(200);
      }

      grid[0, k].Value = 2;

      // Any non-zero IsAvgCost marks the row, so that a zero Qty is shown as pQty below.
      if ((int)AppHelpers.ParseNumber(reader["IsAvgCost"] + "") != 0)
      {
        isAvgCost = true;
      }
      else
      {
        isAvgCost = false;
      }

      IQCDate = reader["IqcDate"] + "";
      // An empty IqcDate shows a set label in column 1 instead.
      if (IQCDate == string.Empty)
      {
        grid[1, k].Value = "應有數";
      }
      else
      {
        grid[1, k].Value = IQCDate;
      }
      grid.Rows[k].Cells[2] = new DataGridViewButtonCell();
      grid[2, k].Value = "詳";
      grid[3, k].Value = (int)AppHelpers.ParseNumber(reader["数量"] + "");
      grid[4, k].Value = reader["Nt"] + "";
      grid[5, k].Value = reader["Uid"] + "";
      grid[7, k].Value = reader["Spec"] + "";
      grid[8, k].Value = reader["品目名稱"] + "";
      grid[9, k].Value = reader["UomCode"] + "";
      grid[15, k].Value = AppHelpers.FormatNumber(reader["IqcHeap"] + "", "######0.########");
      grid[17, k].Value = AppHelpers.FormatNumber(reader["Money"] + "", "######0.########");

      if (isPP)
      {
        grid[6, k].Value = reader["Wh"] + "";
        grid[10, k].Value = reader["WhNm"] + "";
        Heap = AppHelpers.ParseNumber(reader["轉換係數"] + "");
        // Factors below 0.00001, zero included, become 1, so the division below never divides by
        // zero. For example, Qty 120 with factor 12 shows 10, and with factor 0 it shows 120.
        if (Heap < 0.00001)
        {
          Heap = 1;
        }
        Qty = AppHelpers.ParseNumber(reader["Qty"] + "");
        // Sales shows Qty unchanged, with the factor and Heap beside it. Other modes show Qty
        // divided by the factor and set columns 11 and 13 to 1.
        if (context.Source == EditorKind.Sales)
        {
          grid[12, k].Value = AppHelpers.FormatNumber(Qty, "######0.########");
          if (isAvgCost && Qty == 0)
          {
            grid[12, k].Value = AppHelpers.FormatNumber(reader["pQty"] + "", "######0.########");
          }
          grid[11, k].Value = AppHelpers.FormatNumber(Heap + "", "######0.########");
          grid[13, k].Value = AppHelpers.FormatNumber(reader["Heap"] + "", "######0.########");
        }
        else
        {
          Qty = AppHelpers.ParseNumber(reader["Qty"] + "");
          grid[12, k].Value = AppHelpers.FormatNumber(Qty / Heap, "######0.########");
          if (isAvgCost && Qty == 0)
          {
            grid[12, k].Value = AppHelpers.FormatNumber(reader["pQty"] + "", "######0.########");
          }
          grid[11, k].Value = 1;
          grid[13, k].Value = 1;
        }

        grid[19, k].Value = (int)AppHelpers.ParseNumber(reader["MAT_NT"] + "");
      }
      else
      {
        grid[11, k].Value = 1;//轉換係數
        grid[12, k].Value = AppHelpers.FormatNumber("送外加工", AppHelpers.NumberFormat);//出貨數量
        grid[13, k].Value = 1;
      }
      grid[14, k].Value = AppHelpers.FormatNumber(reader["Store"] + "", AppHelpers.NumberFormat);

      k++;
    }
    }
    finally
    {
      // Runs whether or not the query or a read throws, so the reader, tab lock, connection,
      // Enabled state and scroll bars are restored on both paths.
      if (reader != null)
      {
        reader.Close();
      }
      AppHelpers.LockTabs(false);
      DatabaseHelper.CloseConnection(connection);
      this.Enabled = true;
      grid.ScrollBars = ScrollBars.Both;
    }

    // Visibility is set per mode after filling. Outsourced mode hides stock, inspection, price and
    // amount. Blank Sales keeps only the identifier columns. Production and Warehouse each hide
    // their own set.
    if (outsourcedRadio.Checked)
    {
      grid.Columns[14].Visible = false;
      grid.Columns[15].Visible = false;
      grid.Columns[16].Visible = false;
      grid.Columns[17].Visible = false;
      grid.Columns[9].Visible = false;
    }
    else if (context.Source == EditorKind.Sales)
    {
      grid.Columns[6].Visible = false;
      grid.Columns[12].Visible = false;
      grid.Columns[10].Visible = false;
      grid.Columns[9].Visible = false;
      grid.Columns[11].Visible = false;
      grid.Columns[13].Visible = false;
      grid.Columns[14].Visible = false;
      grid.Columns[15].Visible = false;
      grid.Columns[16].Visible = false;
      grid.Columns[17].Visible = false;
    }
    else if (context.Source == EditorKind.Production)
    {
      grid.Columns[6].Visible = false;
      grid.Columns[10].Visible = false;
      grid.Columns[9].Visible = false;
      grid.Columns[11].Visible = false;
      grid.Columns[13].Visible = false;
      grid.Columns[16].Visible = false;
      grid.Columns[17].Visible = false;
    }
    else if (context.Source == EditorKind.Warehouse)
    {
      grid.Columns[10].Visible = false;
      grid.Columns[9].Visible = true;
      grid.Columns[11].Visible = false;
      grid.Columns[13].Visible = false;
      grid.Columns[14].Visible = false;
      grid.Columns[15].Visible = false;
      grid.Columns[16].Visible = false;
      grid.Columns[17].Visible = false;
    }

    // Rows 0 and 1 are the two preset rows added above in outsourced mode.
    if (outsourcedRadio.Checked && grid.RowCount > 0)
    {
      grid[4, 0].Style.BackColor = Color.LightYellow;
      grid[4, 1].Style.BackColor = Color.LightYellow;
    }

    // Drops the spares left from the last 200-row batch, so RowCount ends equal to k.
    while (k < grid.RowCount)
    {
      grid.Rows.RemoveAt(grid.RowCount - 1);
    }

    rowCountBox.Text = grid.RowCount + "";
    // Sorting on column 4 keeps the row kinds in order, because ColumnSorter compares column 0
    // first.
    SortGrid(grid, 4, SortOrder.Ascending);
    AppHelpers.SetWaitCursor(false);
  }

  /// <summary>
  /// Hides the panel rather than disposing it; a Warehouse RecordGridPanel2 parent is also called
  /// with null.
  /// </summary>
  private void closeButton_Click(object sender, EventArgs e)
  {
    this.Visible = false;

    if (this.Parent is RecordGridPanel2 && context.Source == EditorKind.Warehouse)
    {
      ((RecordGridPanel2)this.Parent).AddLineFromRow(null);
    }
  }

  /// <summary>
  /// Clears the keyword and the stored column index, then runs the same path as the search icon.
  /// </summary>
  private void refreshButton_Click(object sender, EventArgs e)
  {
    searchTextBox.Text = string.Empty;
    filterColumnIndexBox.Text = string.Empty;
    searchLabel_Click(null, null);
  }

  /// <summary>
  /// Only a cell whose text is 詳 hands its row to the parent. The parent method that runs depends
  /// on both the parent type and Source, and any other pairing does nothing.
  /// </summary>
  private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
  {
    int i = e.ColumnIndex;
    int j = e.RowIndex;
    // Header cells report RowIndex -1.
    if (j < 0)
    {//header,return
      return;
    }

    if (grid[i, j].Value + "" == "詳")
    {
      if (this.Parent is RecordEditor && context.Source == EditorKind.Sales)
      {
        ((RecordEditor)this.Parent).AddRowFromTemplate(grid.Rows[j]);
      }
      else if (this.Parent is DisplayPanel && context.Source == EditorKind.Production)
      {
        ((DisplayPanel)this.Parent).AddGridRow(grid.Rows[j]);
      }
      else if (this.Parent is RecordGridPanel2 && context.Source == EditorKind.Warehouse)
      {
        ((RecordGridPanel2)this.Parent).AddLineFromRow(grid.Rows[j]);
      }
    }
    else
    {
      // Any other cell shows a message. In Sales, the first three rows get the message with a
      // caption, and all other cells get the single-text form.
      if (context.Source == EditorKind.Sales && j < 3)
      {
        MessageBox.Show(StringDecoder.Lookup(-1692020005) + actionWord + StringDecoder.Lookup(-1692019998) + actionWord + StringDecoder.Lookup(-1692020735) + actionWord + "量不符合邏輯！，不允許查看", "毛坯集合分析 - 注意" + actionWord + "量不符合邏輯！，不允許查看", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else
      {
        MessageBox.Show(StringDecoder.Lookup(-1692020005) + actionWord + StringDecoder.Lookup(-1692020583));
        return;
      }
    }
  }

  /// <summary>
  /// The clicked column's index is parked in the hidden filterColumnIndexBox, and the sort and
  /// filter menu items read it back.
  /// </summary>
  private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
  {
    headerMenu.Show(Cursor.Position.X, Cursor.Position.Y);
    filterColumnIndexBox.Text = e.ColumnIndex + "";
    filterColumnLabel.Text = grid.Columns[e.ColumnIndex].HeaderText;
  }

  private void grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
  {
  }

  private void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
  {
    int i = e.RowIndex;
    if (i < 0)
    {//header,return
      return;
    }

    // A row whose column 3 parses below 1 gets an image drawn over its column 5 cell.
    // GetCellDisplayRectangle returns an empty rectangle for a cell that is not displayed, so the
    // Y > 0 test skips rows scrolled out of view.
    if (AppHelpers.ParseNumber(grid[3, i].Value + "") < 1)
    {//像: 0至1之間的，視爲特殊尺寸材料
      RectangleF cellRect = grid.GetCellDisplayRectangle(5, i, true);
      if (cellRect.Y > 0)
      {
        cellRect.Y += 3;
        cellRect.X += 5;
        e.Graphics.DrawImage(ImageResources.GetRegistrationC(), cellRect.Location);
      }
    }
  }

  private void optionsCloseLabel_Click(object sender, EventArgs e)
  {
    optionsPanel.Visible = false;
  }

  private void drawingNoCheck_Click(object sender, EventArgs e)
  {
    if (!drawingNoCheck.Checked && !specCheck.Checked)
    {//二個Go旁邊的檢查方式至少勾選一個
      specCheck.Checked = true;
    }

    // Focus moves to the Go button, so pressing Enter next runs the search.
    optionsGoButton.Focus();
  }

  private void specCheck_Click(object sender, EventArgs e)
  {
    if (!drawingNoCheck.Checked && !specCheck.Checked)
    {//二個Go旁邊的檢查方式至少勾選一個
      drawingNoCheck.Checked = true;
    }

    optionsGoButton.Focus();
  }

  private void matchRadio_Click(object sender, EventArgs e)
  {
    optionsGoButton.Focus();
  }

  /// <summary>
  /// Runs the same path as the search icon.
  /// </summary>
  private void optionsGoButton_Click(object sender, EventArgs e)
  {
    searchLabel_Click(null, null);
  }

  /// <summary>
  /// Clearing the index box also discards the column chosen from the header menu.
  /// </summary>
  private void filterCloseLabel_Click(object sender, EventArgs e)
  {
    columnFilterPanel.Visible = false;
    filterTextBox.Text = string.Empty;
    filterColumnIndexBox.Text = string.Empty;
  }

  private void filterTextBox_DoubleClick(object sender, EventArgs e)
  {
    AppHelpers.SelectAllText(filterTextBox);
  }

  private void filterTextBox_KeyPress(object sender, KeyPressEventArgs e)
  {
    // Enter (character 13) runs the filter directly.
    if (e.KeyChar == 13)
    {
      e.Handled = true;//remove enter sound
      filterGoButton_Click(null, null);
    }
  }

  /// <summary>
  /// Filters the rows already in the grid rather than the database. Every cell is copied as text
  /// into a DataTable, with columns named by a looked-up prefix plus the column index. A DataView
  /// applies LIKE on the chosen column, and the grid is rebuilt from the view. Column 2 gets a
  /// button cell only where it had text, and columns 11 to 14, 16 and 17 are parsed back to
  /// numbers.
  /// </summary>
  private void filterGoButton_Click(object sender, EventArgs e)
  {
    if (filterTextBox.Text.Trim().Length == 0)
    {//輸入條件不能爲空
      return;
    }

    AppHelpers.SetWaitCursor(true);
    // Clearing the keyword means the next LoadData ignores the search box.
    searchTextBox.Text = string.Empty;

    if (context.Source == EditorKind.Sales)
    {
      // In Sales, up to two leading rows whose column 3 reads below 1 are removed before
      // filtering. Each check reads grid[3, 0] only while a row remains.
      if (grid.RowCount > 0 && (int)AppHelpers.ParseNumber(grid[3, 0].Value + "") < 1)
      {
        grid.Rows.RemoveAt(0);
      }

      if (grid.RowCount > 0 && (int)AppHelpers.ParseNumber(grid[3, 0].Value + "") < 1)
      {
        grid.Rows.RemoveAt(0);
      }
    }

    int i = 0, j = 0;
    string columnName = string.Empty;

    System.Data.DataTable dt = new System.Data.DataTable();

    for (j = 0; j < grid.ColumnCount; j++)
    {
      dt.Columns.Add(StringDecoder.Lookup(-1692020392) + j);
    }

    for (i = 0; i < grid.RowCount; i++)
    {
      dt.Rows.Add();
    }

    columnName = StringDecoder.Lookup(-1692020392) + filterColumnIndexBox.Text;
    // An index that names none of the grid's columns, such as an empty box, ends the filter here.
    // The grid is then left as it is, apart from any Sales rows removed above.
    if (dt.Columns.IndexOf(columnName) < 0)
    {
      return;
    }

    for (i = 0; i < grid.RowCount; i++)
    {
      for (j = 0; j < grid.ColumnCount; j++)
      {
        dt.Rows[i][j] = grid[j, i].Value + "";
      }
    }

    // Partial matching puts the looked-up wildcard before the text, and exactMatchRadio empties
    // it. The text is escaped before it enters the LIKE expression.
    string wildcard = StringDecoder.Lookup(-1692020371);
    if (exactMatchRadio.Checked)
    {
      wildcard = string.Empty;
    }

    string filterValue = AppHelpers.EscapeFilter(filterTextBox.Text);

    DataView view = new DataView(dt, columnName + " Like '" + wildcard + filterValue + "'", "", DataViewRowState.CurrentRows);

    // Setting RowCount creates exactly view.Count rows, which are then filled cell by cell.
    grid.Rows.Clear();
    grid.RowCount = view.Count;

    for (i = 0; i < view.Count; i++)
    {
      for (j = 0; j < grid.ColumnCount; j++)
      {
        if (j == 2)
        {
          if (view[i][j] + "" != string.Empty)
          {
            grid.Rows[i].Cells[j] = new DataGridViewButtonCell();
            grid[j, i].Value = view[i][j];
          }
        }
        else if (j == 11 || j == 12 || j == 13)
        {
          grid[j, i].Value = AppHelpers.ParseNumber(view[i][j] + "");
        }
        else if (j == 16 || j == 14 || j == 17)
        {
          grid[j, i].Value = AppHelpers.ParseNumber(view[i][j] + "");
        }
        else
        {
          grid[j, i].Value = view[i][j] + "";
        }
      }
    }

    // Closing the filter panel also clears its text and index boxes.
    filterCloseLabel_Click(null, null);
    rowCountBox.Text = grid.RowCount + "";
    AppHelpers.SetWaitCursor(false);
  }

  private void optionsLabel_Click(object sender, EventArgs e)
  {
    optionsPanel.Visible = !optionsPanel.Visible;
  }

  private void searchTextBox_DoubleClick(object sender, EventArgs e)
  {
    AppHelpers.SelectAllText(searchTextBox);
  }

  private void searchTextBox_KeyPress(object sender, KeyPressEventArgs e)
  {
    if (e.KeyChar == 13)
    {
      e.Handled = true;//remove enter sound
      searchLabel_Click(null, null);
    }
  }

  /// <summary>
  /// Closes both popup panels and reloads with the current keyword and options. It then returns
  /// focus to the search box with the caret at the end.
  /// </summary>
  private void searchLabel_Click(object sender, EventArgs e)
  {
    filterCloseLabel_Click(null, null);
    optionsCloseLabel_Click(null, null);
    LoadData();

    searchTextBox.Focus();
    searchTextBox.SelectionStart = searchTextBox.Text.Length;
  }

  private void titleLabel_MouseDown(object sender, MouseEventArgs e)
  {
    // Screen coordinates keep the delta correct while the panel moves under the cursor.
    dragStart = Cursor.Position;

    dragging = true;
  }

  private void titleLabel_MouseUp(object sender, MouseEventArgs e)
  {
    dragging = false;

    // On release, the panel is shifted back inside its parent. A negative Left or Top goes to 0,
    // and an edge past the parent's right or bottom pulls the panel back by the overshoot.
    if (this.Left < 0)
    {
      this.Left = 0;
    }
    if (this.Right > this.Parent.Right)
    {
      this.Left -= (this.Right - this.Parent.Right);
    }

    if (this.Top < 0)
    {
      this.Top = 0;
    }
    if (this.Bottom > this.Parent.Bottom)
    {
      this.Top -= (this.Bottom - this.Parent.Bottom);
    }
  }

  private void titleLabel_MouseMove(object sender, MouseEventArgs e)
  {
    if (dragging)
    {
      Point current = Cursor.Position;

      int QcX = dragStart.X - current.X;
      int QcY = dragStart.Y - current.Y;
      // Example: from (100, 100) to a cursor at (107, 102), QcX is -7 and QcY is -2, so the panel
      // moves 7 right and 2 down. dragStart then resets, so steps accumulate.
      if (Math.Abs(QcX) > 5 || Math.Abs(QcY) > 5)
      {//移動距離超過5個點
        this.Left -= QcX;
        this.Top -= QcY;

        dragStart = Cursor.Position;
      }
    }
  }

  private void SearchPanel_MouseMove(object sender, MouseEventArgs e)
  {
    int i = 0, j = 0;
    // e.Location is in panel coordinates; it is mapped through the screen into the parent's
    // coordinates so it can be compared with Left, Top, Right and Bottom.
    Point location = this.Parent.PointToClient(this.PointToScreen(e.Location));
    if (resizingLeft)
    {
      // The left edge follows the cursor and the width grows by the distance Left moved. For
      // example, Left moving from 100 to a cursor at 90 adds 10 to Width and leaves Right
      // unchanged.
      i = this.Left;
      this.Left = location.X;
      this.Width += (i - this.Left);
    }
    else if (resizingRight)
    {//右移動
      i = this.Right;
      this.Width += (location.X - i);
    }
    else if (resizingTop)
    {
      j = this.Top;
      this.Top = location.Y;
      this.Height += (j - this.Top);
    }
    else if (resizingBottom)
    {
      j = this.Bottom;
      this.Height += (location.Y - j);
    }
    else if (location.X < (this.Left + 8) || location.X > (this.Right - 8))
    {
      this.Cursor = Cursors.VSplit;
    }
    else if (location.Y < (this.Top + 8) || location.Y > (this.Bottom - 8))
    {
      this.Cursor = Cursors.HSplit;
    }
    else
    {
      this.Cursor = Cursors.Default;
    }
  }

  private void SearchPanel_MouseLeave(object sender, EventArgs e)
  {
    this.Cursor = Cursors.Default;
  }

  private void SearchPanel_MouseUp(object sender, MouseEventArgs e)
  {
    resizingLeft = false;
    resizingRight = false;
    resizingTop = false;
    resizingBottom = false;

    // Enforces a minimum size: at least as wide as the search box, and tall enough to reach the
    // refresh button's bottom.
    if (this.Width < searchTextBox.Width)
    {
      this.Width = searchTextBox.Width;
    }

    if (this.Height < refreshButton.Bottom)
    {
      this.Height = refreshButton.Bottom;
    }
  }

  private void SearchPanel_MouseDown(object sender, MouseEventArgs e)
  {
    Point location = this.Parent.PointToClient(this.PointToScreen(e.Location));
    // Top is tested before left, right and bottom, so only one flag is set. In a top corner the
    // top edge wins; in a bottom corner the side edge wins.
    if (location.Y < (this.Top + 8))
    {//top
      resizingTop = true;
    }
    else if (location.X < (this.Left + 8))
    {//left
      resizingLeft = true;
    }
    else if (location.X > (this.Right - 8))
    {//right
      resizingRight = true;
    }
    else if (location.Y > (this.Bottom - 8))
    {//bottom
      resizingBottom = true;
    }
    else
    {
      Cursor = Cursors.Default;
    }
  }

  private void sortAscendingItem_Click(object sender, EventArgs e)
  {//Ascending
    // The index comes from the column last clicked in the header.
    SortGrid(grid, (int)AppHelpers.ParseNumber(filterColumnIndexBox.Text), SortOrder.Ascending);
  }

  private void sortDescendingItem_Click(object sender, EventArgs e)
  {//Descending
    SortGrid(grid, (int)AppHelpers.ParseNumber(filterColumnIndexBox.Text), SortOrder.Descending);
  }

  /// <summary>
  /// Builds a new ColumnSorter for each call, with the requested order and column.
  /// </summary>
  private void SortGrid(DataGridView target, int column, SortOrder order)
  {
    AppHelpers.SetWaitCursor(true);
    target.Sort(new ColumnSorter(order, column));
    AppHelpers.SetWaitCursor(false);
  }

  private void filterItem_Click(object sender, EventArgs e)
  {
    // Places the filter panel just below the chosen header cell (row -1) and pulls it left if it
    // would pass the grid's right edge.
    Rectangle qc = grid.GetCellDisplayRectangle((int)AppHelpers.ParseNumber(filterColumnIndexBox.Text), -1, true);
    qc.Y = grid.Top + qc.Height;
    columnFilterPanel.Location = this.PointToClient(Cursor.Position);
    columnFilterPanel.Location = qc.Location;

    if (columnFilterPanel.Right > grid.Width)
    {
      columnFilterPanel.Left = grid.Width - columnFilterPanel.Width;
    }

    columnFilterPanel.Visible = true;
    filterTextBox.Focus();
  }

  /// <summary>
  /// Disposes the container that holds headerMenu, then the base control.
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
  /// Creates the child controls and sets their layout and starting states: startsWithRadio,
  /// partialMatchRadio and both field checkboxes checked, the options and filter panels hidden. It
  /// also wires the event handlers. Neither mode radio is checked here, so the first CheckedChanged
  /// comes from Load.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
    this.refreshButton = new System.Windows.Forms.Button();
    this.optionsPanel = new System.Windows.Forms.Panel();
    this.startsWithRadio = new System.Windows.Forms.RadioButton();
    this.containsRadio = new System.Windows.Forms.RadioButton();
    this.optionsGoButton = new System.Windows.Forms.Button();
    this.optionsCloseLabel = new System.Windows.Forms.Label();
    this.specCheck = new System.Windows.Forms.CheckBox();
    this.drawingNoCheck = new System.Windows.Forms.CheckBox();
    this.columnFilterPanel = new System.Windows.Forms.Panel();
    this.filterColumnLabel = new System.Windows.Forms.Label();
    this.filterColumnIndexBox = new System.Windows.Forms.TextBox();
    this.partialMatchRadio = new System.Windows.Forms.RadioButton();
    this.exactMatchRadio = new System.Windows.Forms.RadioButton();
    this.filterGoButton = new System.Windows.Forms.Button();
    this.filterTextBox = new System.Windows.Forms.TextBox();
    this.filterCloseLabel = new System.Windows.Forms.Label();
    this.filterTitleLabel = new System.Windows.Forms.Label();
    this.rowCountBox = new System.Windows.Forms.TextBox();
    this.searchBarPanel = new System.Windows.Forms.Panel();
    this.searchLabel = new System.Windows.Forms.Label();
    this.searchTextBox = new System.Windows.Forms.TextBox();
    this.optionsLabel = new System.Windows.Forms.Label();
    this.grid = new System.Windows.Forms.DataGridView();
    this.closeButton = new System.Windows.Forms.Button();
    this.outsourcedRadio = new System.Windows.Forms.RadioButton();
    this.blankRadio = new System.Windows.Forms.RadioButton();
    this.titleLabel = new System.Windows.Forms.Label();
    this.headerMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.sortAscendingItem = new System.Windows.Forms.ToolStripMenuItem();
    this.sortDescendingItem = new System.Windows.Forms.ToolStripMenuItem();
    this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
    this.filterItem = new System.Windows.Forms.ToolStripMenuItem();
    this.optionsPanel.SuspendLayout();
    this.columnFilterPanel.SuspendLayout();
    this.searchBarPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
    this.headerMenu.SuspendLayout();
    this.SuspendLayout();
    // 
    // refreshButton
    // 
    this.refreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    this.refreshButton.BackColor = System.Drawing.Color.White;
    this.refreshButton.BackgroundImage = ImageResources.GetDown();
    this.refreshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.refreshButton.Location = new System.Drawing.Point(636, 45);
    this.refreshButton.Name = "bo";
    this.refreshButton.Size = new System.Drawing.Size(40, 40);
    this.refreshButton.TabIndex = 150;
    this.refreshButton.UseVisualStyleBackColor = false;
    this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
    // 
    // optionsPanel
    // 
    this.optionsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this.optionsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.optionsPanel.Controls.Add(this.startsWithRadio);
    this.optionsPanel.Controls.Add(this.containsRadio);
    this.optionsPanel.Controls.Add(this.optionsGoButton);
    this.optionsPanel.Controls.Add(this.optionsCloseLabel);
    this.optionsPanel.Controls.Add(this.specCheck);
    this.optionsPanel.Controls.Add(this.drawingNoCheck);
    this.optionsPanel.Location = new System.Drawing.Point(298, 125);
    this.optionsPanel.Name = "cj";
    this.optionsPanel.Size = new System.Drawing.Size(144, 131);
    this.optionsPanel.TabIndex = 149;
    this.optionsPanel.Visible = false;
    // 
    // startsWithRadio
    // 
    this.startsWithRadio.AutoSize = true;
    this.startsWithRadio.Checked = true;
    this.startsWithRadio.Location = new System.Drawing.Point(19, 101);
    this.startsWithRadio.Name = "cj";
    this.startsWithRadio.Size = new System.Drawing.Size(66, 17);
    this.startsWithRadio.TabIndex = 140;
    this.startsWithRadio.TabStop = true;
    this.startsWithRadio.Text = "切斷";
    this.startsWithRadio.UseVisualStyleBackColor = true;
    this.startsWithRadio.Click += new System.EventHandler(this.matchRadio_Click);
    // 
    // containsRadio
    // 
    this.containsRadio.AutoSize = true;
    this.containsRadio.Location = new System.Drawing.Point(19, 81);
    this.containsRadio.Name = "ck";
    this.containsRadio.Size = new System.Drawing.Size(77, 17);
    this.containsRadio.TabIndex = 139;
    this.containsRadio.Text = "識別精確";
    this.containsRadio.UseVisualStyleBackColor = true;
    this.containsRadio.Click += new System.EventHandler(this.matchRadio_Click);
    // 
    // optionsGoButton
    // 
    this.optionsGoButton.BackgroundImage = ImageResources.GetServerA();
    this.optionsGoButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.optionsGoButton.Location = new System.Drawing.Point(111, 95);
    this.optionsGoButton.Name = "cl";
    this.optionsGoButton.Size = new System.Drawing.Size(28, 28);
    this.optionsGoButton.TabIndex = 136;
    this.optionsGoButton.UseVisualStyleBackColor = true;
    this.optionsGoButton.Click += new System.EventHandler(this.optionsGoButton_Click);
    // 
    // optionsCloseLabel
    // 
    this.optionsCloseLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.optionsCloseLabel.Location = new System.Drawing.Point(111, -1);
    this.optionsCloseLabel.Name = "cm";
    this.optionsCloseLabel.Size = new System.Drawing.Size(28, 20);
    this.optionsCloseLabel.TabIndex = 6;
    this.optionsCloseLabel.Text = "x";
    this.optionsCloseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this.optionsCloseLabel.Click += new System.EventHandler(this.optionsCloseLabel_Click);
    // 
    // specCheck
    // 
    this.specCheck.AutoSize = true;
    this.specCheck.Checked = true;
    this.specCheck.CheckState = System.Windows.Forms.CheckState.Checked;
    this.specCheck.Location = new System.Drawing.Point(19, 52);
    this.specCheck.Name = "cn";
    this.specCheck.Size = new System.Drawing.Size(79, 17);
    this.specCheck.TabIndex = 3;
    this.specCheck.Text = "规格";
    this.specCheck.UseVisualStyleBackColor = true;
    this.specCheck.Click += new System.EventHandler(this.specCheck_Click);
    // 
    // drawingNoCheck
    // 
    this.drawingNoCheck.AutoSize = true;
    this.drawingNoCheck.Checked = true;
    this.drawingNoCheck.CheckState = System.Windows.Forms.CheckState.Checked;
    this.drawingNoCheck.Location = new System.Drawing.Point(19, 32);
    this.drawingNoCheck.Name = "co";
    this.drawingNoCheck.Size = new System.Drawing.Size(85, 17);
    this.drawingNoCheck.TabIndex = 2;
    this.drawingNoCheck.Text = "图号";
    this.drawingNoCheck.UseVisualStyleBackColor = true;
    this.drawingNoCheck.Click += new System.EventHandler(this.drawingNoCheck_Click);
    // 
    // columnFilterPanel
    // 
    this.columnFilterPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.columnFilterPanel.Controls.Add(this.filterColumnLabel);
    this.columnFilterPanel.Controls.Add(this.filterColumnIndexBox);
    this.columnFilterPanel.Controls.Add(this.partialMatchRadio);
    this.columnFilterPanel.Controls.Add(this.exactMatchRadio);
    this.columnFilterPanel.Controls.Add(this.filterGoButton);
    this.columnFilterPanel.Controls.Add(this.filterTextBox);
    this.columnFilterPanel.Controls.Add(this.filterCloseLabel);
    this.columnFilterPanel.Controls.Add(this.filterTitleLabel);
    this.columnFilterPanel.Location = new System.Drawing.Point(352, 53);
    this.columnFilterPanel.Name = "cp";
    this.columnFilterPanel.Size = new System.Drawing.Size(175, 125);
    this.columnFilterPanel.TabIndex = 148;
    this.columnFilterPanel.Visible = false;
    // 
    // filterColumnLabel
    // 
    this.filterColumnLabel.AutoSize = true;
    this.filterColumnLabel.Location = new System.Drawing.Point(32, 28);
    this.filterColumnLabel.Name = "cq";
    this.filterColumnLabel.Size = new System.Drawing.Size(60, 13);
    this.filterColumnLabel.TabIndex = 12;
    this.filterColumnLabel.Text = "规格";
    // 
    // filterColumnIndexBox
    // 
    this.filterColumnIndexBox.Location = new System.Drawing.Point(124, 46);
    this.filterColumnIndexBox.Name = "cr";
    this.filterColumnIndexBox.Size = new System.Drawing.Size(46, 20);
    this.filterColumnIndexBox.TabIndex = 11;
    this.filterColumnIndexBox.Visible = false;
    // 
    // partialMatchRadio
    // 
    this.partialMatchRadio.AutoSize = true;
    this.partialMatchRadio.Checked = true;
    this.partialMatchRadio.Location = new System.Drawing.Point(18, 72);
    this.partialMatchRadio.Name = "cs";
    this.partialMatchRadio.Size = new System.Drawing.Size(66, 17);
    this.partialMatchRadio.TabIndex = 10;
    this.partialMatchRadio.TabStop = true;
    this.partialMatchRadio.Text = "切斷";
    this.partialMatchRadio.UseVisualStyleBackColor = true;
    // 
    // exactMatchRadio
    // 
    this.exactMatchRadio.AutoSize = true;
    this.exactMatchRadio.Location = new System.Drawing.Point(18, 49);
    this.exactMatchRadio.Name = "ct";
    this.exactMatchRadio.Size = new System.Drawing.Size(77, 17);
    this.exactMatchRadio.TabIndex = 9;
    this.exactMatchRadio.Text = "識別精確";
    this.exactMatchRadio.UseVisualStyleBackColor = true;
    // 
    // filterGoButton
    // 
    this.filterGoButton.BackgroundImage = ImageResources.GetServerA();
    this.filterGoButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.filterGoButton.Location = new System.Drawing.Point(142, 93);
    this.filterGoButton.Name = "cu";
    this.filterGoButton.Size = new System.Drawing.Size(28, 28);
    this.filterGoButton.TabIndex = 8;
    this.filterGoButton.UseVisualStyleBackColor = true;
    this.filterGoButton.Click += new System.EventHandler(this.filterGoButton_Click);
    // 
    // filterTextBox
    // 
    this.filterTextBox.Location = new System.Drawing.Point(14, 98);
    this.filterTextBox.Name = "cv";
    this.filterTextBox.Size = new System.Drawing.Size(125, 20);
    this.filterTextBox.TabIndex = 7;
    this.filterTextBox.DoubleClick += new System.EventHandler(this.filterTextBox_DoubleClick);
    this.filterTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.filterTextBox_KeyPress);
    // 
    // filterCloseLabel
    // 
    this.filterCloseLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.filterCloseLabel.Location = new System.Drawing.Point(141, -1);
    this.filterCloseLabel.Name = "cw";
    this.filterCloseLabel.Size = new System.Drawing.Size(29, 20);
    this.filterCloseLabel.TabIndex = 6;
    this.filterCloseLabel.Text = "x";
    this.filterCloseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this.filterCloseLabel.Click += new System.EventHandler(this.filterCloseLabel_Click);
    // 
    // filterTitleLabel
    // 
    this.filterTitleLabel.AutoSize = true;
    this.filterTitleLabel.Location = new System.Drawing.Point(15, 6);
    this.filterTitleLabel.Name = "cx";
    this.filterTitleLabel.Size = new System.Drawing.Size(64, 13);
    this.filterTitleLabel.TabIndex = 5;
    this.filterTitleLabel.Text = "毛坯集合分析包含";
    // 
    // rowCountBox
    // 
    this.rowCountBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this.rowCountBox.Enabled = false;
    this.rowCountBox.Location = new System.Drawing.Point(626, 255);
    this.rowCountBox.Name = "cy";
    this.rowCountBox.Size = new System.Drawing.Size(50, 20);
    this.rowCountBox.TabIndex = 147;
    // 
    // searchBarPanel
    // 
    this.searchBarPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this.searchBarPanel.BackColor = System.Drawing.Color.White;
    this.searchBarPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.searchBarPanel.Controls.Add(this.searchLabel);
    this.searchBarPanel.Controls.Add(this.searchTextBox);
    this.searchBarPanel.Controls.Add(this.optionsLabel);
    this.searchBarPanel.Location = new System.Drawing.Point(301, 253);
    this.searchBarPanel.Name = "cz";
    this.searchBarPanel.Size = new System.Drawing.Size(322, 25);
    this.searchBarPanel.TabIndex = 146;
    // 
    // searchLabel
    // 
    this.searchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    this.searchLabel.Image = ImageResources.GetStarOn();
    this.searchLabel.Location = new System.Drawing.Point(297, 1);
    this.searchLabel.Name = "da";
    this.searchLabel.Size = new System.Drawing.Size(20, 21);
    this.searchLabel.TabIndex = 130;
    this.searchLabel.Click += new System.EventHandler(this.searchLabel_Click);
    // 
    // searchTextBox
    // 
    this.searchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.searchTextBox.Location = new System.Drawing.Point(29, 4);
    this.searchTextBox.Name = "db";
    this.searchTextBox.Size = new System.Drawing.Size(262, 13);
    this.searchTextBox.TabIndex = 128;
    this.searchTextBox.DoubleClick += new System.EventHandler(this.searchTextBox_DoubleClick);
    this.searchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.searchTextBox_KeyPress);
    // 
    // optionsLabel
    // 
    this.optionsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    this.optionsLabel.Image = ImageResources.GetConnection();
    this.optionsLabel.Location = new System.Drawing.Point(3, 2);
    this.optionsLabel.Name = "dc";
    this.optionsLabel.Size = new System.Drawing.Size(20, 21);
    this.optionsLabel.TabIndex = 131;
    this.optionsLabel.Click += new System.EventHandler(this.optionsLabel_Click);
    // 
    // grid
    // 
    this.grid.AllowUserToAddRows = false;
    this.grid.AllowUserToDeleteRows = false;
    this.grid.AllowUserToResizeRows = false;
    this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
          | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.grid.BackgroundColor = System.Drawing.Color.White;
    this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
    dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
    dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
    this.grid.DefaultCellStyle = dataGridViewCellStyle1;
    this.grid.EnableHeadersVisualStyles = false;
    this.grid.Location = new System.Drawing.Point(7, 47);
    this.grid.Name = "dd";
    dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
    dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
    dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
    this.grid.RowHeadersVisible = false;
    this.grid.RowTemplate.Height = 24;
    this.grid.Size = new System.Drawing.Size(616, 202);
    this.grid.TabIndex = 142;
    this.grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
    this.grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_ColumnHeaderMouseClick);
    this.grid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grid_ColumnWidthChanged);
    this.grid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grid_RowPostPaint);
    // 
    // closeButton
    // 
    this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    this.closeButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
    this.closeButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
    this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.closeButton.Location = new System.Drawing.Point(636, 4);
    this.closeButton.Name = "de";
    this.closeButton.Size = new System.Drawing.Size(40, 21);
    this.closeButton.TabIndex = 141;
    this.closeButton.Text = "x";
    this.closeButton.UseVisualStyleBackColor = false;
    this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
    // 
    // outsourcedRadio
    // 
    this.outsourcedRadio.Appearance = System.Windows.Forms.Appearance.Button;
    this.outsourcedRadio.Location = new System.Drawing.Point(7, 21);
    this.outsourcedRadio.Name = "df";
    this.outsourcedRadio.Size = new System.Drawing.Size(153, 32);
    this.outsourcedRadio.TabIndex = 144;
    this.outsourcedRadio.Text = "按\'外測加工\'部件計";
    this.outsourcedRadio.UseVisualStyleBackColor = true;
    this.outsourcedRadio.CheckedChanged += new System.EventHandler(this.outsourcedRadio_CheckedChanged);
    // 
    // blankRadio
    // 
    this.blankRadio.Appearance = System.Windows.Forms.Appearance.Button;
    this.blankRadio.Location = new System.Drawing.Point(163, 21);
    this.blankRadio.Name = "dg";
    this.blankRadio.Size = new System.Drawing.Size(153, 32);
    this.blankRadio.TabIndex = 145;
    this.blankRadio.Text = "按\'毛坯件\'建模計)";
    this.blankRadio.UseVisualStyleBackColor = true;
    this.blankRadio.CheckedChanged += new System.EventHandler(this.blankRadio_CheckedChanged);
    // 
    // titleLabel
    // 
    this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.titleLabel.Cursor = System.Windows.Forms.Cursors.SizeAll;
    this.titleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
    this.titleLabel.Location = new System.Drawing.Point(7, 5);
    this.titleLabel.Name = "dh";
    this.titleLabel.Size = new System.Drawing.Size(621, 20);
    this.titleLabel.TabIndex = 143;
    this.titleLabel.Text = "毛坯集合分析包含";
    this.titleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.titleLabel_MouseDown);
    this.titleLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.titleLabel_MouseMove);
    this.titleLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.titleLabel_MouseUp);
    // 
    // headerMenu
    // 
    this.headerMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.sortAscendingItem,
          this.sortDescendingItem,
          this.menuSeparator,
          this.filterItem});
    this.headerMenu.Name = "cq";
    this.headerMenu.Size = new System.Drawing.Size(185, 76);
    // 
    // sortAscendingItem
    // 
    this.sortAscendingItem.Name = "cr";
    this.sortAscendingItem.Size = new System.Drawing.Size(184, 22);
    this.sortAscendingItem.Text = "升順(&A)";
    this.sortAscendingItem.Click += new System.EventHandler(this.sortAscendingItem_Click);
    // 
    // sortDescendingItem
    // 
    this.sortDescendingItem.Name = "cs";
    this.sortDescendingItem.Size = new System.Drawing.Size(184, 22);
    this.sortDescendingItem.Text = "降順(&D)";
    this.sortDescendingItem.Click += new System.EventHandler(this.sortDescendingItem_Click);
    // 
    // menuSeparator
    // 
    this.menuSeparator.Name = "ct";
    this.menuSeparator.Size = new System.Drawing.Size(181, 6);
    // 
    // filterItem
    // 
    this.filterItem.Name = "cu";
    this.filterItem.Size = new System.Drawing.Size(184, 22);
    this.filterItem.Text = "查詢(&S)";
    this.filterItem.Click += new System.EventHandler(this.filterItem_Click);
    // 
    // SearchPanel
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.Controls.Add(this.refreshButton);
    this.Controls.Add(this.optionsPanel);
    this.Controls.Add(this.columnFilterPanel);
    this.Controls.Add(this.rowCountBox);
    this.Controls.Add(this.searchBarPanel);
    this.Controls.Add(this.grid);
    this.Controls.Add(this.closeButton);
    this.Controls.Add(this.outsourcedRadio);
    this.Controls.Add(this.blankRadio);
    this.Controls.Add(this.titleLabel);
    this.Name = "SearchPanel";
    this.Size = new System.Drawing.Size(680, 285);
    this.Load += new System.EventHandler(this.SearchPanel_Load);
    this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SearchPanel_MouseDown);
    this.MouseLeave += new System.EventHandler(this.SearchPanel_MouseLeave);
    this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SearchPanel_MouseMove);
    this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SearchPanel_MouseUp);
    this.optionsPanel.ResumeLayout(false);
    this.optionsPanel.PerformLayout();
    this.columnFilterPanel.ResumeLayout(false);
    this.columnFilterPanel.PerformLayout();
    this.searchBarPanel.ResumeLayout(false);
    this.searchBarPanel.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
    this.headerMenu.ResumeLayout(false);
    this.ResumeLayout(false);
    this.PerformLayout();

  }

  /// <summary>
  /// Orders grid rows by column 0 as text first, which keeps the preset rows (kinds 0 and 1) ahead
  /// of the data rows (kind 2). Only rows with equal column 0 are compared on the chosen column,
  /// and only that tie-break result is flipped for descending order. The first row's cell type
  /// picks int, double or text comparison.
  /// </summary>
  private sealed class ColumnSorter : IComparer
  {
    private int column;
    /// <summary>
    /// Static, so it holds the order set by the most recently constructed sorter; SortGrid
    /// constructs one just before each sort.
    /// </summary>
    private static int direction = 1;

    public ColumnSorter(SortOrder order, int columnIndex)
    {
      column = columnIndex;
      // Any other SortOrder, such as None, leaves direction as the previous sort set it.
      if (order == SortOrder.Descending)
      {
        direction = -1;
      }
      else if (order == SortOrder.Ascending)
      {
        direction = 1;
      }
    }

    public int Compare(object x, object y)
    {
      DataGridViewRow first = (DataGridViewRow)x;
      DataGridViewRow second = (DataGridViewRow)y;
      int result = string.Compare(first.Cells[0].Value + "", second.Cells[0].Value + "");
      if (result == 0)
      {
        // The type test checks the first row's cell only; the second row's value is parsed the
        // same way whatever its type. LoadData stores ints in columns 3 and 19, among others.
        if (first.Cells[column].Value != null && first.Cells[column].Value.GetType() == typeof(int))
        {
          int left = (int)AppHelpers.ParseNumber(first.Cells[column].Value + "");
          int right = (int)AppHelpers.ParseNumber(second.Cells[column].Value + "");
          if (left < right)
          {
            result = -1;
          }
          if (left > right)
          {
            result = 1;
          }
        }
        else if (first.Cells[column].Value != null && first.Cells[column].Value.GetType() == typeof(double))
        {
          double left = AppHelpers.ParseNumber(first.Cells[column].Value + "");
          double right = AppHelpers.ParseNumber(second.Cells[column].Value + "");
          if (left < right)
          {
            result = -1;
          }
          if (left > right)
          {
            result = 1;
          }
        }
        else
        {
          // Text comparison, so for example '10' sorts before '9'.
          result = string.Compare(first.Cells[column].Value + "", second.Cells[column].Value + "");
        }
        // Example: descending turns a tie-break of -1 into 1, while rows of kinds 0 and 2 return
        // -1 in either order.
        return result * direction;
      }
      return result;
    }
  }
}
