/*
 * Builds a product's parts tree from the database into dataGridView1, one depth level per pass.
 * Quantities multiply down from each parent, with optional size and loss factors, and each row and
 * the product row carry costs. Load starts Timer1, whose tick runs LoadSession when a sessionId
 * was set and then LoadTree; menu actions later reload or reshape the same grid (one level or all,
 * a per-item summary, show and print column choices kept in SettingsStore). With a session, the
 * SelectOrder panel offers three options whose handlers run database transactions over the grid
 * rows and move allocationState from 0 towards 3, after IsSessionUnchanged confirms the record
 * still matches. Fixed column indexes are the shared contract: LoadTree, FillGrid, the transaction
 * methods and the summary all read the same positions, such as 0 for the item id, 26 for the total
 * quantity and 33 for the cost.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

public sealed partial class OrderEntryPanel : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Records whether the last sort on lastSortColumn was ascending, so the next click on that
    /// header sorts the other way.
    /// </summary>
    private bool sortAscending;
    /// <summary>
    /// Gates header sorting. Each load sets it to !isTree, because in a tree view the row order
    /// itself carries the nesting; the summary view turns it on.
    /// </summary>
    private bool sortEnabled;
    /// <summary>
    /// True when LoadTree expands every assembly down to the pass limit; false limits the grid to
    /// direct children. It comes from the session record, Timer1_Tick or the level menu items, and
    /// FillGrid and ReserveParts also read it.
    /// </summary>
    private bool allLevels;
    /// <summary>
    /// Set once any child qualifies as an expandable assembly and never cleared in this class, so
    /// it keeps its value across reloads. It chooses the title wording and whether the level and
    /// summary menu items stay visible.
    /// </summary>
    private bool hasAssemblies;
    /// <summary>
    /// Designer size of SelectOrder, captured at Load. btnCCancel_Click shrinks the panel to the
    /// button's size, so ShowSelectPanel restores the size from here each time.
    /// </summary>
    private Size selectPanelSize;
    /// <summary>
    /// True only outside session mode when the last load met a purchased row; it decides whether
    /// mnuExpandPurchased is shown and re-enabled after the summary.
    /// </summary>
    private bool canExpandPurchased;
    /// <summary>
    /// Id used in the root-row query of LoadTree, in the finished-output statements of
    /// CompleteProduction and for the stock refresh after completion.
    /// </summary>
    private int activeOrderId;
    /// <summary>
    /// Quantity figure from the session record. IsSessionUnchanged compares it again before any
    /// action runs, and IssueParts replaces it with the issued quantity.
    /// </summary>
    private int storedQuantity;
    /// <summary>
    /// Zero or less gives a plain parts-list view. A positive value turns on session mode in
    /// Timer1_Tick, which reads the record and offers the action panel.
    /// </summary>
    private int sessionId;
    /// <summary>
    /// Session progress as used here: 0 before any action has succeeded, 1 after ReserveParts, 2
    /// after IssueParts or a partial completion, 3 after a full completion. ShowSelectPanel enables
    /// options from it, and the transaction methods branch on it.
    /// </summary>
    private int allocationState;
    /// <summary>
    /// Button pressed by ActivateAndClickDefault; both constructors take it from
    /// AppHelpers.MainButton.
    /// </summary>
    private Button defaultButton;
    /// <summary>
    /// Re-entry guard for btnExecute_Click, set under executeLock. Only OptionChange clears it, so
    /// after one run the user must pick an option again before Execute does anything.
    /// </summary>
    private bool executing;
    /// <summary>
    /// Popup opened from the picture column. It is kept so the next click can dispose the old popup
    /// before creating a new one.
    /// </summary>
    private RecentPathPanel pathPanel;
    /// <summary>
    /// -1 until the first header sort, so the first click on any column compares unequal and sorts
    /// ascending.
    /// </summary>
    private int lastSortColumn = -1;
    /// <summary>
    /// True when the last load queued at least one child for further expansion; the grid then holds
    /// a real tree and header sorting is turned off.
    /// </summary>
    private bool isTree = true;
    /// <summary>
    /// Stock location used in the child query and in every stock statement. It defaults to 1, and
    /// LoadSession replaces any value below 1 with 1.
    /// </summary>
    private int locationId = 1;
    /// <summary>
    /// Caption read at Load and written back by btnClose_Click, replacing the session caption set
    /// by LoadSession.
    /// </summary>
    private string savedCaption = string.Empty;
    /// <summary>
    /// Empty outside session mode. When set, it changes the titles, the print header and the values
    /// written by the transaction methods.
    /// </summary>
    private string orderNumber = string.Empty;
    /// <summary>
    /// Build quantity for the top product. It becomes the root row's total, so every child total is
    /// multiplied by it.
    /// </summary>
    private int quantity = 1;
    public int defaultSelection = -1;
    /// <summary>
    /// Lock object that only btnExecute_Click uses, so the check-and-set of executing happens as
    /// one step.
    /// </summary>
    private object executeLock = new object();

    /// <summary>
    /// Leaves locationId at its default of 1. The main button is stored so ActivateAndClickDefault
    /// can press it later.
    /// </summary>
    public OrderEntryPanel()
    {
        InitializeComponent();
        defaultButton = AppHelpers.MainButton;
    }

    /// <summary>
    /// locationId is set before InitializeComponent. In session mode LoadSession may still replace
    /// it with the record's value.
    /// </summary>
    public OrderEntryPanel(int locationId)
    {
        this.locationId = locationId;
        InitializeComponent();
        defaultButton = AppHelpers.MainButton;
    }

    public int GetActiveOrderId()
    {
        return activeOrderId;
    }

    public void SetActiveOrderId(int value)
    {
        activeOrderId = value;
    }

    public int GetQuantity()
    {
        return quantity;
    }

    /// <summary>
    /// Takes effect at the next load, because Timer1_Tick copies it into T3 before LoadTree; after
    /// that, btnRecalc_Click reads the quantity back from T3.
    /// </summary>
    public void SetQuantity(int value)
    {
        quantity = value;
    }

    /// <summary>
    /// Must be called before Timer1 ticks (Load starts it) for session mode to apply to the first
    /// load.
    /// </summary>
    public void SetSessionId(int value)
    {
        sessionId = value;
    }

    /// <summary>
    /// Child index 0 is the top of the parent's z-order, so this control is brought to the front
    /// before the stored main button is clicked.
    /// </summary>
    public void ActivateAndClickDefault()
    {
        if (this.Parent != null && this.Parent.Controls.GetChildIndex(this) > -1)
        {
            this.Parent.Controls.SetChildIndex(this, 0);
        }
        defaultButton.PerformClick();
    }

    /// <summary>
    /// Always answers false; nothing in this class changes that answer.
    /// </summary>
    public bool CanClose()
    {
        return false;
    }

    /// <summary>
    /// Rebuilds the whole grid. It configures 35 columns, applies saved column settings and
    /// database labels, reads the root product, expands assemblies pass by pass in a DataTable,
    /// then copies the table into the grid with FillGrid and computes totals. Tabs stay locked
    /// during the database work and are unlocked on both exits.
    /// </summary>
    private void LoadTree(bool allLevels)
    {
        AppHelpers.LockTabs(true);
        string sizeText = string.Empty;
        bool hasWidth = false;
        bool hasHeight = false;
        int lossPercent = 0;
        int lossQty = 0;
        bool hasLoss = false;
        bool hasImage = false;
        bool hasDifference = false;
        int row = 0;
        int level = 0;
        string levelPrefix = string.Empty;
        bool expanded = false;
        int parentId = 0;
        string parentCode = string.Empty;
        double parentQty = 1d;
        double stock = 0d;
        double unitQty = 0d;
        double totalQty = 0d;
        int lastChildId = 0;
        int childId = 0;
        double packSize = 1d;
        double unitPrice = 0d;
        string kindText = string.Empty;
        // Appended to every child query text after the parent id.
        string sortSuffix = StringDecoder.Lookup(-1692067031);
        bool isAssembly = false;
        int currencyId = 0;
        double rate = 0d;
        // Read once per load. When checked, purchased assemblies are expanded as well, and
        // MarkPurchasedChildren later tints their parts and empties their cost.
        bool expandPurchased = mnuExpandPurchased.Checked;
        bool isPurchased = false;
        bool hasPurchasedItem = false;

        // Clearing the rows and setting ColumnCount to 35 gives a fixed layout; every column index
        // used elsewhere in this class refers to these positions.
        dataGridView1.Rows.Clear();
        dataGridView1.ColumnCount = 35;
        dataGridView1.Columns[0].HeaderText = StringDecoder.Lookup(-1692017954);
        // Column 0 holds the item id. It is hidden, but the summary, the transaction methods,
        // OpenItem and the picture popup all read it.
        dataGridView1.Columns[0].Visible = false;
        dataGridView1.Columns[1].HeaderText = StringDecoder.Lookup(-1692039889);
        dataGridView1.Columns[1].Width = 30;
        dataGridView1.Columns[2].HeaderText = StringDecoder.Lookup(-1692021049);
        dataGridView1.Columns[2].Width = 60;
        // Columns 3 and 5 stay hidden. Column 3 carries the marker the expansion loop looks for,
        // and column 5 the marker the transaction methods use to skip rows.
        dataGridView1.Columns[3].Visible = false;
        dataGridView1.Columns[4].HeaderText = StringDecoder.Lookup(-1692066873);
        dataGridView1.Columns[4].Visible = false;
        dataGridView1.Columns[5].Visible = false;
        dataGridView1.Columns[6].HeaderText = StringDecoder.Lookup(-1692017939);
        dataGridView1.Columns[6].Width = 150;
        dataGridView1.Columns[7].HeaderText = StringDecoder.Lookup(-1692017921);
        dataGridView1.Columns[7].Width = 60;
        dataGridView1.Columns[8].HeaderText = StringDecoder.Lookup(-1692047740);
        dataGridView1.Columns[8].Width = 50;
        dataGridView1.Columns[8].Visible = false;
        dataGridView1.Columns[9].HeaderText = StringDecoder.Lookup(-1692018031);
        dataGridView1.Columns[9].Width = 250;
        dataGridView1.Columns[10].HeaderText = StringDecoder.Lookup(-1692066854);
        dataGridView1.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridView1.Columns[10].Width = 30;
        dataGridView1.Columns[10].Visible = false;
        dataGridView1.Columns[11].HeaderText = StringDecoder.Lookup(-1692017185);
        dataGridView1.Columns[11].Width = 50;
        dataGridView1.Columns[12].HeaderText = StringDecoder.Lookup(-1692018013);
        dataGridView1.Columns[12].Width = 50;
        dataGridView1.Columns[28].HeaderText = StringDecoder.Lookup(-1692018000);
        dataGridView1.Columns[28].Width = 50;
        dataGridView1.Columns[13].HeaderText = StringDecoder.Lookup(-1692066833);
        dataGridView1.Columns[13].Width = 50;
        dataGridView1.Columns[14].HeaderText = StringDecoder.Lookup(-1692012531);
        dataGridView1.Columns[14].Width = 70;
        dataGridView1.Columns[15].HeaderText = StringDecoder.Lookup(-1692066847);
        dataGridView1.Columns[15].Width = 70;
        dataGridView1.Columns[16].HeaderText = StringDecoder.Lookup(-1692049376);
        dataGridView1.Columns[16].Width = 70;
        dataGridView1.Columns[17].HeaderText = StringDecoder.Lookup(-1692066930);
        dataGridView1.Columns[17].Width = 70;
        dataGridView1.Columns[18].HeaderText = StringDecoder.Lookup(-1692047662);
        dataGridView1.Columns[18].Width = 70;
        dataGridView1.Columns[18].Visible = false;
        dataGridView1.Columns[19].HeaderText = StringDecoder.Lookup(-1692047816);
        dataGridView1.Columns[19].Width = 70;
        dataGridView1.Columns[19].Visible = false;
        dataGridView1.Columns[20].HeaderText = StringDecoder.Lookup(-1692048480);
        dataGridView1.Columns[20].Width = 70;
        dataGridView1.Columns[20].Visible = false;
        dataGridView1.Columns[21].HeaderText = StringDecoder.Lookup(-1692066925);
        dataGridView1.Columns[21].Width = 50;
        dataGridView1.Columns[21].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[21].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[22].HeaderText = StringDecoder.Lookup(-1692066911);
        dataGridView1.Columns[22].Width = 50;
        dataGridView1.Columns[22].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[22].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[23].HeaderText = StringDecoder.Lookup(-1692066892);
        dataGridView1.Columns[23].Width = 50;
        dataGridView1.Columns[23].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[23].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[26].HeaderText = StringDecoder.Lookup(-1692067768);
        dataGridView1.Columns[26].Width = 50;
        dataGridView1.Columns[26].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[26].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[26].Visible = true;
        dataGridView1.Columns[34].HeaderText = StringDecoder.Lookup(-1692049230);
        dataGridView1.Columns[34].Width = 200;
        dataGridView1.Columns[27].HeaderText = StringDecoder.Lookup(-1692067752);
        dataGridView1.Columns[27].Width = 60;
        dataGridView1.Columns[27].Visible = false;
        dataGridView1.Columns[27].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[27].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[24].HeaderText = StringDecoder.Lookup(-1692067739);
        dataGridView1.Columns[24].Width = 60;
        dataGridView1.Columns[24].Visible = false;
        dataGridView1.Columns[24].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[24].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[25].Visible = false;
        dataGridView1.Columns[29].HeaderText = StringDecoder.Lookup(-1692067723);
        dataGridView1.Columns[29].Width = 50;
        dataGridView1.Columns[29].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[29].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[30].HeaderText = StringDecoder.Lookup(-1692017884);
        dataGridView1.Columns[30].Width = 50;
        dataGridView1.Columns[30].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[30].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[30].Visible = true;
        dataGridView1.Columns[31].HeaderText = StringDecoder.Lookup(-1692051342);
        dataGridView1.Columns[31].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[31].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[31].Visible = false;
        dataGridView1.Columns[32].HeaderText = StringDecoder.Lookup(-1692017809);
        dataGridView1.Columns[32].Width = 50;
        // Columns 32 and 33 receive the unit price and the quantity-times-price cost computed
        // below; both use the application's number format.
        dataGridView1.Columns[32].DefaultCellStyle.Format = AppHelpers.NumberFormat;
        dataGridView1.Columns[32].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[32].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[33].HeaderText = StringDecoder.Lookup(-1692067832);
        dataGridView1.Columns[33].Width = 60;
        dataGridView1.Columns[33].DefaultCellStyle.Format = AppHelpers.NumberFormat;
        dataGridView1.Columns[33].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[33].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        // Applies the saved show and print flags after the headers are set. Its visibility call is
        // partly overridden by the visibility set near the end of this method.
        LoadColumnSettings();

        // One command object is reused for every query in this method, and each reader is closed
        // before the next ExecuteReader.
        IDbConnection conn = DatabaseHelper.Connect();
        IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
        cmd.CommandText = StringDecoder.Lookup(-1692067813);
        IDataReader reader = cmd.ExecuteReader();
        string text;
        // Only the first row of this query is used. If it returns none, columns 8 and 18 to 20
        // keep the labels set above.
        if (reader.Read())
        {
            text = string.Concat(reader[StringDecoder.Lookup(-1692067585)]);
            // A blank value, or one equal to the compared lookup, falls back to the default header
            // for column 8 and its checkbox.
            if (text.Trim() == StringDecoder.Lookup(-1692023509) || text.Trim() == string.Empty)
            {
                text = StringDecoder.Lookup(-1692047740);
            }
            chkShowCol8.Text = text;
            dataGridView1.Columns[8].HeaderText = text;
            text = string.Concat(reader[StringDecoder.Lookup(-1692067598)]);
            // The same comparison turns off each of the optional columns 18, 19 and 20 together
            // with its show and print boxes. Otherwise the value becomes that column's header and
            // show-box text, and the box is enabled.
            if (text == StringDecoder.Lookup(-1692023509))
            {
                chkShowCol18.Checked = false;
                chkShowCol18.Enabled = false;
                chkPrintCol18.Checked = false;
                chkPrintCol18.Enabled = false;
                dataGridView1.Columns[18].Visible = false;
            }
            else
            {
                dataGridView1.Columns[18].HeaderText = text;
                chkShowCol18.Text = text;
                chkShowCol18.Enabled = true;
            }
            text = string.Concat(reader[StringDecoder.Lookup(-1692067711)]);
            if (text == StringDecoder.Lookup(-1692023509))
            {
                chkShowCol19.Checked = false;
                chkShowCol19.Enabled = false;
                chkPrintCol19.Checked = false;
                chkPrintCol19.Enabled = false;
                dataGridView1.Columns[19].Visible = false;
            }
            else
            {
                dataGridView1.Columns[19].HeaderText = text;
                chkShowCol19.Text = text;
                chkShowCol19.Enabled = true;
            }
            text = string.Concat(reader[StringDecoder.Lookup(-1692067692)]);
            if (text == StringDecoder.Lookup(-1692023509))
            {
                chkShowCol20.Checked = false;
                chkShowCol20.Enabled = false;
                chkPrintCol20.Checked = false;
                chkPrintCol20.Enabled = false;
                dataGridView1.Columns[20].Visible = false;
            }
            else
            {
                dataGridView1.Columns[20].HeaderText = text;
                chkShowCol20.Text = text;
                chkShowCol20.Enabled = true;
            }
        }
        reader.Close();

        // The DataTable mirrors the grid's 35 columns, so children can be inserted directly under
        // their parent while the tree grows; the grid is filled only once, at the end.
        DataTable table = new DataTable();
        for (int i = 0; i < dataGridView1.ColumnCount; i++)
        {
            table.Columns.Add();
        }
        // Root-row query with activeOrderId appended. If nothing is read, the else branch below
        // returns early.
        cmd.CommandText = StringDecoder.Lookup(-1692067669) + activeOrderId;
        reader = cmd.ExecuteReader();
        if (reader.Read())
        {
            table.Rows.Add();
            // Row 0 is the product itself. Column 3 gets the marker that queues it for expansion,
            // column 5 the marker the transaction methods skip, and column 26 the build quantity
            // that children multiply by.
            table.Rows[0][0] = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692017954)]));
            table.Rows[0][3] = StringDecoder.Lookup(-1692067575);
            table.Rows[0][2] = string.Empty;
            table.Rows[0][5] = StringDecoder.Lookup(-1692067583);
            T1.Text = string.Concat(reader[StringDecoder.Lookup(-1692017179)]);
            table.Rows[0][6] = T1.Text;
            txtSubCode.Text = string.Concat(reader[StringDecoder.Lookup(-1692017163)]);
            table.Rows[0][7] = txtSubCode.Text;
            T2.Text = string.Concat(reader[StringDecoder.Lookup(-1692017265)]);
            table.Rows[0][9] = T2.Text;
            if (string.Concat(reader[StringDecoder.Lookup(-1692017979)]) == StringDecoder.Lookup(-1692049433))
            {
                table.Rows[0][11] = StringDecoder.Lookup(-1692049433);
            }
            else
            {
                table.Rows[0][11] = StringDecoder.Lookup(-1692021451);
            }
            // The root's per-parent figure is 1 and its total is quantity, e.g. 5 when building
            // five.
            table.Rows[0][21] = 1d;
            table.Rows[0][26] = (double)quantity;
            row++;
        }
        else
        {
            // If the product is not found the grid stays empty and nothing else is set up,
            // including the title and totals; the tabs and the layout flag are released.
            DatabaseHelper.CloseConnection(conn);
            AppHelpers.LockTabs(false);
            return;
        }
        reader.Close();
        // Reset on each load; it becomes true only when some child is queued for a further pass.
        isTree = false;

        // Each pass expands one depth level. Rows that carry the column 3 marker are re-marked,
        // and their children are inserted right after them. The for loop's index then moves past
        // those children, so assemblies found in this pass wait for the next one.
        do
        {
            // level counts passes. One-level mode makes exactly one pass; all-levels mode stops
            // after a pass that expanded nothing or once 20 passes are reached.
            level++;
            expanded = false;
            for (row = 0; row < table.Rows.Count; row++)
            {
                if (string.Concat(table.Rows[row][3]) != StringDecoder.Lookup(-1692067575))
                {
                    continue;
                }
                lastChildId = 0;
                expanded = true;
                parentCode = string.Concat(table.Rows[row][6]);
                // The parent's total quantity, which already includes its own factors and loss, so
                // quantities compound down the tree.
                parentQty = AppHelpers.ParseNumber(string.Concat(table.Rows[row][26]));
                // Re-marking the row keeps later passes from expanding it again.
                table.Rows[row][3] = StringDecoder.Lookup(-1692015395);
                parentId = (int)AppHelpers.ParseNumber(string.Concat(table.Rows[row][0]));
                // The child query text differs by database provider; both variants embed
                // locationId and parentId.
                if (DatabaseHelper.Provider != DatabaseKind.MySql)
                {
                    cmd.CommandText = StringDecoder.Lookup(-1692067561) + locationId + StringDecoder.Lookup(-1692065950) + parentId + sortSuffix;
                }
                else
                {
                    cmd.CommandText = StringDecoder.Lookup(-1692066755) + locationId + StringDecoder.Lookup(-1692069371) + parentId + sortSuffix;
                }
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    childId = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692020175)]));
                    sizeText = string.Empty;
                    // Consecutive rows with the same child id are skipped, so the first row
                    // returned for a child is the one that fills its grid row.
                    if (childId == lastChildId)
                    {
                        continue;
                    }
                    lastChildId = childId;
                    // row is advanced before the child is placed, so each child lands at index
                    // row, directly below its parent or the previous sibling. Rows.Add is used at
                    // the end of the table and InsertAt otherwise.
                    row++;
                    if (table.Rows.Count == row)
                    {
                        table.Rows.Add();
                    }
                    else
                    {
                        table.Rows.InsertAt(table.NewRow(), row);
                    }
                    table.Rows[row][0] = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692069046)]));
                    isAssembly = string.Concat(reader[StringDecoder.Lookup(-1692017206)]) == StringDecoder.Lookup(-1692017371);
                    isPurchased = string.Concat(reader[StringDecoder.Lookup(-1692017979)]) == StringDecoder.Lookup(-1692049433);
                    // An assembly qualifies unless it is purchased; purchased ones qualify only
                    // while expandPurchased is on. Only in all-levels mode does a qualifying row
                    // get queued through column 3 and flagged in column 5, with a different column
                    // 5 value for purchased ones.
                    if (isAssembly && (!isPurchased || expandPurchased))
                    {
                        hasAssemblies = true;
                        if (allLevels)
                        {
                            table.Rows[row][3] = StringDecoder.Lookup(-1692067575);
                            if (!isPurchased)
                            {
                                table.Rows[row][5] = StringDecoder.Lookup(-1692067583);
                            }
                            else
                            {
                                table.Rows[row][5] = StringDecoder.Lookup(-1692069032);
                            }
                            isTree = true;
                        }
                    }
                    else
                    {
                        // Column 5 is cleared for parts and non-qualifying assemblies, so the
                        // column 5 checks in the transaction methods do not skip them.
                        table.Rows[row][5] = string.Empty;
                    }
                    if (isPurchased)
                    {
                        hasPurchasedItem = true;
                    }
                    // Level text is levelPrefix followed by the pass number. MarkPurchasedChildren
                    // compares its length to find deeper rows.
                    table.Rows[row][2] = levelPrefix + level;
                    // Column 4 keeps the parent's code, taken from the parent's column 6.
                    table.Rows[row][4] = parentCode;
                    table.Rows[row][6] = string.Concat(reader[StringDecoder.Lookup(-1692017179)]);
                    table.Rows[row][7] = string.Concat(reader[StringDecoder.Lookup(-1692017163)]);
                    table.Rows[row][9] = string.Concat(reader[StringDecoder.Lookup(-1692017265)]);
                    // A flagged row gets a value in column 10. FillGrid turns that value into an
                    // image cell, and CellClick opens the picture popup from it.
                    if (string.Concat(reader[StringDecoder.Lookup(-1692069012)]) == StringDecoder.Lookup(-1692017371))
                    {
                        table.Rows[row][10] = StringDecoder.Lookup(-1692068995);
                        hasImage = true;
                    }
                    table.Rows[row][12] = string.Concat(reader[StringDecoder.Lookup(-1692018013)]);
                    // Kind text: a blank value becomes one fixed value for assemblies and stays
                    // blank for others, and one other specific value is also blanked. Column 11 is
                    // later compared by FillGrid, MarkPurchasedChildren, ShowSummary and the
                    // transaction methods.
                    kindText = string.Concat(reader[StringDecoder.Lookup(-1692017979)]).Trim();
                    if (kindText == string.Empty)
                    {
                        if (string.Concat(reader[StringDecoder.Lookup(-1692017206)]) == StringDecoder.Lookup(-1692017371))
                        {
                            kindText = StringDecoder.Lookup(-1692021451);
                        }
                        else
                        {
                            kindText = string.Empty;
                        }
                    }
                    else if (kindText == StringDecoder.Lookup(-1692017200))
                    {
                        kindText = string.Empty;
                    }
                    table.Rows[row][11] = kindText;
                    table.Rows[row][28] = string.Concat(reader[StringDecoder.Lookup(-1692017259)]);
                    table.Rows[row][13] = string.Concat(reader[StringDecoder.Lookup(-1692054407)]);
                    // Column 29 gets the stock figure, and column 30 that figure minus a second
                    // field from the same row.
                    stock = AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692017234)]));
                    table.Rows[row][29] = stock;
                    stock -= AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692054516)]));
                    table.Rows[row][30] = stock;
                    // Per-parent quantity. When the size text parses with a positive first part,
                    // that part replaces it, and positive second and third parts multiply in and
                    // are shown in columns 22 and 23. Example: parts 2, 3 and 0 give 2 × 3 = 6 per
                    // parent.
                    unitQty = AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692069002)]));
                    totalQty = unitQty;
                    sizeText = string.Concat(reader[StringDecoder.Lookup(-1692069115)]);
                    if (sizeText.Trim() != string.Empty)
                    {
                        Tuple<double, double, double> sizeParts = AppHelpers.SplitCostVolWei(sizeText);
                        if (sizeParts.Item1 > 0d)
                        {
                            unitQty = sizeParts.Item1;
                            totalQty = unitQty;
                            if (sizeParts.Item2 > 0d)
                            {
                                table.Rows[row][22] = sizeParts.Item2;
                                totalQty *= sizeParts.Item2;
                                hasWidth = true;
                            }
                            if (sizeParts.Item3 > 0d)
                            {
                                table.Rows[row][23] = sizeParts.Item3;
                                totalQty *= sizeParts.Item3;
                                hasHeight = true;
                            }
                        }
                    }
                    // Scales the child by its parent's total. Continuing the example, a parent
                    // total of 5 makes the child total 6 × 5 = 30.
                    totalQty *= parentQty;
                    // Column 21 keeps the per-parent figure, rounded by a format-and-parse round
                    // trip.
                    table.Rows[row][21] = AppHelpers.ParseNumber(AppHelpers.FormatNumber((object)unitQty.ToString(), StringDecoder.Lookup(-1692020206)));
                    // Loss is added in whole units: round(total / 100 × percent), at least 1 when
                    // a percentage is set. Example: total 30 at 5 % gives 1.5, which Math.Round
                    // takes to 2 (to even), so the total becomes 32. Total 10 at 3 % gives 0.3,
                    // rounded to 0 and raised to 1, so the total is 11.
                    if (AppHelpers.ApplyLossPercent)
                    {
                        lossQty = 0;
                        lossPercent = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692069093)]));
                        if (lossPercent > 0)
                        {
                            hasLoss = true;
                            table.Rows[row][24] = lossPercent.ToString();
                            lossQty = (int)Math.Round(totalQty / 100d * lossPercent);
                            if (lossQty < 1)
                            {
                                lossQty = 1;
                            }
                            totalQty += lossQty;
                            table.Rows[row][25] = lossQty.ToString();
                        }
                        else
                        {
                            table.Rows[row][25] = StringDecoder.Lookup(-1692017347);
                        }
                    }
                    table.Rows[row][26] = AppHelpers.ParseNumber(AppHelpers.FormatNumber((object)totalQty.ToString(), StringDecoder.Lookup(-1692020206)));
                    // Boxed doubles are compared with object.Equals. Any row whose total differs
                    // from its per-parent figure makes column 26 visible at the end.
                    if (!object.Equals(table.Rows[row][21], table.Rows[row][26]))
                    {
                        hasDifference = true;
                    }
                    unitPrice = 0d;
                    // Assemblies take their own price field. For the kind value that LoadTree
                    // assigns to non-purchased assemblies, cost is 0 in all-levels mode (FillGrid
                    // also leaves it null), so in that mode cost is carried by the rows below
                    // them.
                    if (isAssembly)
                    {
                        unitPrice = AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692020194)]));
                        table.Rows[row][32] = unitPrice;
                        if (kindText == StringDecoder.Lookup(-1692021451) && allLevels)
                        {
                            table.Rows[row][33] = 0;
                        }
                        else
                        {
                            table.Rows[row][33] = totalQty * unitPrice;
                        }
                    }
                    else
                    {
                        // Other rows divide the price by the pack size, counting 0 or less as 1,
                        // then by a conversion factor when one other than 0 or 1 exists for the
                        // currency id. Example: price 12, pack 4 and factor 2 give 1.5 per unit. A
                        // currency id of 0 or less prices the row at 0.
                        currencyId = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692069079)]));
                        if (currencyId > 0)
                        {
                            packSize = AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692017846)]));
                            if (packSize <= 0d)
                            {
                                packSize = 1d;
                            }
                            unitPrice = AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692020104)])) / packSize;
                            if (AppHelpers.myConvFactors.ContainsKey(currencyId))
                            {
                                rate = AppHelpers.myConvFactors[currencyId];
                                if (rate > 0d && rate != 1d)
                                {
                                    unitPrice /= rate;
                                }
                            }
                        }
                        else
                        {
                            unitPrice = 0d;
                        }
                        table.Rows[row][32] = unitPrice;
                        table.Rows[row][33] = totalQty * unitPrice;
                    }
                    // Columns 14 and 15 are filled only for non-assemblies and purchased
                    // assemblies.
                    if (!isAssembly || isPurchased)
                    {
                        table.Rows[row][14] = string.Concat(reader[StringDecoder.Lookup(-1692012311)]);
                        table.Rows[row][15] = string.Concat(reader[StringDecoder.Lookup(-1692020133)]);
                    }
                    table.Rows[row][16] = string.Concat(reader[StringDecoder.Lookup(-1692069064)]);
                    table.Rows[row][17] = string.Concat(reader[StringDecoder.Lookup(-1692068914)]);
                    table.Rows[row][8] = string.Concat(reader[StringDecoder.Lookup(-1692068899)]);
                    table.Rows[row][18] = string.Concat(reader[StringDecoder.Lookup(-1692068910)]);
                    table.Rows[row][19] = string.Concat(reader[StringDecoder.Lookup(-1692068890)]);
                    table.Rows[row][20] = string.Concat(reader[StringDecoder.Lookup(-1692068870)]);
                    table.Rows[row][34] = string.Concat(reader[StringDecoder.Lookup(-1692068978)]);
                    // Column 31 is the formatted sum of two fields of the child row.
                    table.Rows[row][31] = AppHelpers.FormatNumber((object)(AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692020145)])) + AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692049608)]))), StringDecoder.Lookup(-1692020206));
                }
                reader.Close();
            }
            // levelPrefix is extended after every pass, so rows from later passes get longer level
            // text.
            levelPrefix += StringDecoder.Lookup(-1692068964);
        } while (expanded && level < 20 && allLevels);

        // The connection is closed before the grid is filled, and the DataTable is disposed once
        // its rows are copied.
        DatabaseHelper.CloseConnection(conn);
        FillGrid(table, dataGridView1);
        table.Dispose();
        dataGridView1.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
        // Column 1 receives each row's position in tree order, with row 0 left empty.
        // mnuSummary_Click sorts by this column to restore the tree after the summary's sort by
        // item id.
        dataGridView1[1, 0].Value = null;
        for (row = 1; row < dataGridView1.RowCount; row++)
        {
            dataGridView1[1, row].Value = row;
        }
        // Interim title; UpdateTitle further down replaces it.
        if (orderNumber != string.Empty)
        {
            lblTitle.Text = StringDecoder.Lookup(-1692068975) + orderNumber;
        }
        else
        {
            lblTitle.Text = StringDecoder.Lookup(-1692068936) + T1.Text;
        }
        AppHelpers.LockTabs(false);
        // Reaching 20 passes means expansion was cut off, so the allocate button and the action
        // panel are hidden before the message is shown.
        if (level >= 20)
        {
            btnAllocate.Visible = false;
            SelectOrder.Visible = false;
            MessageBox.Show(StringDecoder.Lookup(-1692069813));
        }
        // The level column is shown only for deeper trees. A root whose children hold no
        // assemblies stops after pass 2 (level 2); one with grandchildren reaches at least 3.
        // One-level mode ends at 1.
        if (level > 2)
        {
            dataGridView1.Columns[2].Visible = true;
        }
        else
        {
            dataGridView1.Columns[2].Visible = false;
            if (AppHelpers.ParseNumber(T3.Text) > 1d)
            {
                dataGridView1.Columns[26].Visible = true;
            }
        }
        // Row 0 shows only totals: its per-row figures are cleared and the row is tinted.
        if (dataGridView1.Rows.Count > 0)
        {
            dataGridView1[32, 0].Value = null;
            dataGridView1[21, 0].Value = null;
            dataGridView1[26, 0].Value = null;
            dataGridView1[29, 0].Value = null;
            dataGridView1[33, 0].Value = null;
            dataGridView1.Rows[0].DefaultCellStyle.BackColor = Color.Beige;
        }
        dataGridView1.Columns[10].Visible = hasImage;
        if (hasLoss)
        {
            dataGridView1.Columns[24].Visible = true;
            dataGridView1.Columns[26].Visible = true;
        }
        dataGridView1.Columns[22].Visible = hasWidth;
        dataGridView1.Columns[23].Visible = hasHeight;
        // This assignment comes after the earlier column 26 settings, so hasDifference decides
        // that column's visibility for this load.
        dataGridView1.Columns[26].Visible = hasDifference;
        UpdateTitle();
        // Saved widths and grid styling are applied after column visibility has been settled.
        AppHelpers.LoadColumnWidths((UserControl)this, dataGridView1);
        AppHelpers.ApplyGridStyle(dataGridView1, false);
        sortEnabled = !isTree;
        // Expanding purchased assemblies is offered only outside session mode, and only when the
        // load met a purchased row.
        canExpandPurchased = sessionId < 1 && hasPurchasedItem;
        mnuExpandPurchased.Visible = canExpandPurchased;
        if (expandPurchased)
        {
            MarkPurchasedChildren();
        }
        // The total cost sums column 33 from row 1 on. This runs after MarkPurchasedChildren has
        // emptied the cells under purchased assemblies; the result goes into txtQty and row 0.
        double totalCost = 0d;
        for (row = 1; row < dataGridView1.RowCount; row++)
        {
            totalCost += AppHelpers.ParseNumber(string.Concat(dataGridView1[33, row].Value));
        }
        // Cost per unit is the total divided by the quantity in T3, e.g. 450 for 3 units gives
        // 150. It is written to row 0 only when that quantity exceeds 1.
        double unitCost = totalCost / AppHelpers.ParseNumber(T3.Text);
        // Totals below 1000 use AppHelpers.NumberFormat, and larger totals use a second format.
        if (totalCost < 1000d)
        {
            txtQty.Text = AppHelpers.FormatNumber((object)totalCost, AppHelpers.NumberFormat);
            dataGridView1[33, 0].Value = AppHelpers.FormatNumber((object)totalCost, AppHelpers.NumberFormat);
        }
        else
        {
            txtQty.Text = AppHelpers.FormatNumber((object)totalCost, StringDecoder.Lookup(-1692013114));
            dataGridView1[33, 0].Value = AppHelpers.FormatNumber((object)totalCost, StringDecoder.Lookup(-1692013114));
        }
        if (AppHelpers.ParseNumber(T3.Text) > 1d)
        {
            if (unitCost < 1000d)
            {
                dataGridView1[32, 0].Value = AppHelpers.FormatNumber((object)unitCost, AppHelpers.NumberFormat);
            }
            else
            {
                dataGridView1[32, 0].Value = AppHelpers.FormatNumber((object)unitCost, StringDecoder.Lookup(-1692013114));
            }
        }
        // The summary and the purchased-expansion items work only on an all-levels load.
        mnuSummary.Enabled = allLevels;
        mnuExpandPurchased.Enabled = allLevels;
    }

    /// <summary>
    /// Tints the rows below each purchased assembly and empties their cost, using the length of the
    /// column 2 level text to recognise descendants. Example: after a purchased row with level text
    /// of length 2, rows of length 3 or more are tinted until a row of length 2 or less ends the
    /// run. That row can start a new run itself; purchased rows inside a run do not restart it.
    /// </summary>
    private void MarkPurchasedChildren()
    {
        string purchasedLevel = string.Empty;
        bool insidePurchased = false;
        for (int row = 1; row < dataGridView1.RowCount; row++)
        {
            if (insidePurchased && string.Concat(dataGridView1[2, row].Value).Length > purchasedLevel.Length)
            {
                dataGridView1.Rows[row].DefaultCellStyle.BackColor = Color.OldLace;
                dataGridView1[33, row].Value = string.Empty;
            }
            else
            {
                insidePurchased = false;
            }
            if (!insidePurchased && string.Concat(dataGridView1[11, row].Value) == StringDecoder.Lookup(-1692049433))
            {
                purchasedLevel = string.Concat(dataGridView1[2, row].Value);
                insidePurchased = true;
            }
        }
    }

    /// <summary>
    /// Copies the DataTable into the grid cell by cell, choosing each cell's type and value from
    /// its column index, so sorting and formatting see numbers where they are needed.
    /// </summary>
    private void FillGrid(DataTable table, DataGridView grid)
    {
        grid.Rows.Clear();
        grid.RowCount = table.Rows.Count;
        for (int row = 0; row < table.Rows.Count; row++)
        {
            for (int column = 0; column < grid.ColumnCount; column++)
            {
                string text = string.Concat(table.Rows[row][column]);
                // Column 3 becomes a button cell only when it holds a marker; otherwise the cell
                // keeps no value.
                if (column == 3)
                {
                    if (text != string.Empty)
                    {
                        grid.Rows[row].Cells[column] = new DataGridViewButtonCell();
                        grid[column, row].Value = table.Rows[row][column];
                    }
                }
                else if (column == 0 || column == 1)
                {
                    // Ids and tree positions become ints, so header sorting and the summary's sort
                    // by id are numeric.
                    grid[column, row].Value = (int)AppHelpers.ParseNumber(text);
                }
                else if (column == 10 && text != string.Empty)
                {
                    grid.Rows[row].Cells[column] = new DataGridViewImageCell();
                    grid.Rows[row].Cells[column].Value = ImageResources.GetCameno();
                }
                else if (column == 21 || column == 24 || column == 25 || column == 26 || column == 29 || column == 30)
                {
                    grid[column, row].Value = AppHelpers.ParseNumber(text);
                }
                else if (column == 31 || column == 22 || column == 23)
                {
                    // Columns 22, 23 and 31 stay empty when zero, so unused size factors show
                    // blank.
                    double value = AppHelpers.ParseNumber(text);
                    if (value != 0d)
                    {
                        grid[column, row].Value = value;
                    }
                }
                else if (column == 27)
                {
                    if (text != string.Empty)
                    {
                        grid[column, row].Value = AppHelpers.ParseNumber(text);
                    }
                }
                else if (column == 11)
                {
                    // Column 11 also writes columns 32 and 33 for the row, which is why the last
                    // branch skips them. Cost stays null for the kind value that LoadTree priced
                    // at 0 in all-levels mode.
                    grid[column, row].Value = text;
                    grid[32, row].Value = AppHelpers.ParseNumber(string.Concat(table.Rows[row][32]));
                    if (text == StringDecoder.Lookup(-1692021451) && allLevels)
                    {
                        grid[33, row].Value = null;
                    }
                    else
                    {
                        grid[33, row].Value = AppHelpers.ParseNumber(string.Concat(table.Rows[row][33]));
                    }
                }
                else if (column != 32 && column != 33)
                {
                    grid[column, row].Value = text;
                }
            }
        }
    }

    /// <summary>
    /// Chooses the title text from hasAssemblies and allLevels, and shows txtOrder only when an
    /// order number is loaded.
    /// </summary>
    private void UpdateTitle()
    {
        if (hasAssemblies)
        {
            if (allLevels)
            {
                lblTitle.Text = StringDecoder.Lookup(-1692069604) + T1.Text;
            }
            else
            {
                lblTitle.Text = StringDecoder.Lookup(-1692069570) + T1.Text;
            }
        }
        else
        {
            lblTitle.Text = StringDecoder.Lookup(-1692069414) + T1.Text;
        }
        txtOrder.Text = StringDecoder.Lookup(-1692069405) + orderNumber;
        txtOrder.Visible = orderNumber != string.Empty;
    }

    /// <summary>
    /// Runs the first load once, after Load has enabled the timer; disabling it first keeps the
    /// tick from repeating. In session mode the record is read before LoadTree, so quantity,
    /// allLevels and locationId come from it; otherwise all levels are shown and the session-only
    /// parts are hidden.
    /// </summary>
    private void Timer1_Tick(object sender, EventArgs e)
    {
        Timer1.Enabled = false;
        if (sessionId > 0)
        {
            LoadSession();
            T3.Enabled = false;
            // The action panel opens at once only for users whose production-order level is above
            // 1.
            if (AppHelpers.UserPermissions.ProductionOrdersLevel > 1)
            {
                ShowSelectPanel();
            }
            if (AppHelpers.MultiCompany)
            {
                AppHelpers.ShowCompany(btnLocation, locationId);
                btnLocation.Visible = true;
            }
            else
            {
                btnLocation.Visible = false;
            }
            pnlBottom.Visible = true;
            mnuDetail.Visible = true;
            mnuExpandPurchased.Visible = false;
        }
        else
        {
            SelectOrder.Visible = false;
            allLevels = true;
            btnLocation.Visible = false;
            pnlBottom.Visible = false;
            mnuDetail.Visible = false;
        }
        mnuSeparator3.Visible = mnuDetail.Visible;
        // The build quantity, from SetQuantity or the session record, is copied into T3 and the
        // order quantity box before the tree is loaded.
        T3.Text = quantity.ToString();
        txtOrderQty.Text = T3.Text;
        AppHelpers.ShowBusyIndicator(this, 10, btnAllocate.Location);
        AppHelpers.SetWaitCursor(true);
        AppHelpers.cvv = StringDecoder.Lookup(-1692069499);
        LoadTree(allLevels);
        AppHelpers.SetWaitCursor(false);
        // Without assemblies, level switching and the summary have nothing to act on, so they and
        // their separators are hidden.
        if (!hasAssemblies)
        {
            mnuSingleLevel.Visible = false;
            mnuAllLevels.Visible = false;
            mnuSeparator2.Visible = false;
            mnuSummary.Visible = false;
            mnuSeparator1.Visible = false;
        }
        if (allLevels)
        {
            mnuSingleLevel.Checked = false;
            mnuAllLevels.Checked = true;
        }
        else
        {
            mnuSingleLevel.Checked = true;
            mnuAllLevels.Checked = false;
        }
        // The print option comes from SettingsStore; mnuPrintSetting_Click writes the same key.
        string setting = SettingsStore.GetValue(StringDecoder.Lookup(-1692069458));
        mnuPrintSetting.Checked = setting == StringDecoder.Lookup(-1692015809);
        AppHelpers.HideBusy(this, 0);
    }

    /// <summary>
    /// Restores the saved size and centres the panel. Example: in an 890-wide control a 517-wide
    /// panel gets Left 445 − 258 = 187.
    /// </summary>
    private void ShowSelectPanel()
    {
        SelectOrder.Size = selectPanelSize;
        SelectOrder.Left = this.Width / 2 - SelectOrder.Width / 2;
        SelectOrder.Top = this.Height / 2 - SelectOrder.Height / 2;
        btnAllocate.Visible = false;
        btnExecute.Enabled = false;
        pnlQuantity.Visible = false;
        optReserve.Enabled = true;
        optIssue.Enabled = true;
        optComplete.Enabled = true;
        optReserve.Checked = false;
        optIssue.Checked = false;
        optComplete.Checked = false;
        // allocationState decides which options are offered. State 1 disables the first option,
        // state 2 the first two (and replaces the label texts), and state 3 keeps the panel
        // hidden.
        switch (allocationState)
        {
            case 0:
                SelectOrder.Visible = true;
                break;
            case 1:
                SelectOrder.Visible = true;
                optReserve.Enabled = false;
                lblReserve.Text = StringDecoder.Lookup(-1692069445);
                break;
            case 2:
                SelectOrder.Visible = true;
                optReserve.Enabled = false;
                optIssue.Enabled = false;
                lblReserve.Text = StringDecoder.Lookup(-1692068102);
                lblIssue.Text = StringDecoder.Lookup(-1692068102);
                lblComplete.Text = StringDecoder.Lookup(-1692068209);
                break;
            case 3:
                SelectOrder.Visible = false;
                break;
        }
    }

    /// <summary>
    /// Reads the session record once and spreads it over fields and boxes: order number, state,
    /// quantity, level mode, location, done and reserved figures, note and dates. If no row comes
    /// back, every field keeps its current value.
    /// </summary>
    private void LoadSession()
    {
        IDbConnection conn = DatabaseHelper.Connect();
        IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
        cmd.CommandText = StringDecoder.Lookup(-1692067991) + sessionId;
        IDataReader reader = cmd.ExecuteReader();
        if (reader.Read())
        {
            int number = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692053104)]));
            if (number > 0)
            {
                // A positive number is padded to four digits, e.g. 7 becomes 0007; otherwise a
                // text field is used as it is.
                orderNumber = number.ToString().PadLeft(4, '0');
            }
            else
            {
                orderNumber = string.Concat(reader[StringDecoder.Lookup(-1692049659)]);
            }
            AppHelpers.SetCaption(this, StringDecoder.Lookup(-1692067937) + orderNumber);
            allocationState = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692067928)]));
            // Level switching is locked once the state is above 0, which keeps the grid in the
            // level mode read from the record.
            if (allocationState > 0)
            {
                mnuAllLevels.Enabled = false;
                mnuSingleLevel.Enabled = false;
            }
            quantity = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692049553)]));
            allLevels = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692067911)])) == 1;
            txtNote.Text = string.Concat(reader[StringDecoder.Lookup(-1692068791)]);
            locationId = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692068775)]));
            if (locationId < 1)
            {
                locationId = 1;
            }
            int doneQty = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692053023)]));
            int doneQty2 = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692053008)]));
            txtDoneQty.Text = doneQty.ToString();
            txtDoneQty2.Text = doneQty2.ToString();
            txtReservedQty.Text = ((int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692068753)]))).ToString();
            // Any finished quantity switches the remaining label to a second text.
            if (doneQty + doneQty2 > 0)
            {
                lblRemainingQty.Text = StringDecoder.Lookup(-1692068738);
            }
            storedQuantity = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692068752)]));
            txtInputQty.Text = string.Empty;
            txtInputQty2.Text = string.Empty;
            // Input defaults depend on the state. State 3 shows a fixed remaining text and locks
            // both inputs, with the done box showing the full quantity if none was recorded.
            // Otherwise the first input defaults to quantity minus both done figures, e.g. 10 − 4
            // − 1 = 5.
            if (allocationState == 3)
            {
                if (doneQty == 0)
                {
                    txtDoneQty.Text = quantity.ToString();
                }
                txtRemainingQty.Text = StringDecoder.Lookup(-1692017347);
                txtInputQty.Enabled = false;
                txtInputQty2.Enabled = false;
            }
            else if (allocationState == 2)
            {
                txtRemainingQty.Text = (quantity - doneQty - doneQty2).ToString();
                txtInputQty.Text = txtRemainingQty.Text;
                txtInputQty2.Text = StringDecoder.Lookup(-1692017347);
            }
            else
            {
                txtInputQty.Text = (quantity - doneQty - doneQty2).ToString();
                txtInputQty2.Text = StringDecoder.Lookup(-1692017347);
            }
            DateTime startDate = DateTime.Now;
            lblStartDate.Visible = false;
            txtStartDate.Visible = false;
            lblDueDate.Visible = false;
            txtDueDate.Visible = false;
            // Dates appear only if the start parses and its year lies strictly inside the bounds
            // checked. The due date is the start plus a day count from the record and must pass
            // the same year check.
            if (DateTime.TryParse(string.Concat(reader[StringDecoder.Lookup(-1692049449)]), out startDate) && startDate.Year > 2000 && startDate.Year < 2049)
            {
                txtStartDate.Text = startDate.ToShortDateString();
                lblStartDate.Visible = true;
                txtStartDate.Visible = true;
                startDate = startDate.AddDays((int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692053065)])));
                if (startDate.Year > 2000 && startDate.Year < 2049)
                {
                    txtDueDate.Text = startDate.ToShortDateString();
                    lblDueDate.Visible = true;
                    txtDueDate.Visible = true;
                }
            }
        }
        DatabaseHelper.CloseConnection(conn);
    }

    /// <summary>
    /// Keeps the caption for btnClose_Click and the panel size for ShowSelectPanel, then starts
    /// Timer1; the data itself is loaded in the tick.
    /// </summary>
    private void OrderEntryPanel_Load(object sender, EventArgs e)
    {
        savedCaption = AppHelpers.GetCaption(this);
        selectPanelSize = SelectOrder.Size;
        this.BackColor = AppHelpers.PanelBackColor;
        dataGridView1.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
        Timer1.Enabled = true;
        DataGridViewExtensions.SetBufferedDrawing(dataGridView1, true);
        AppHelpers.ApplyTheme((ContainerControl)this);
    }

    /// <summary>
    /// In summary view the first press only leaves the summary. Otherwise the parent is recognised
    /// by its Name and asked to take over through its own method; then the caption is restored and
    /// this control is removed and disposed. For any other parent the main form closes it instead,
    /// without the caption step.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e)
    {
        if (mnuSummary.Checked)
        {
            mnuSummary_Click(null, null);
            return;
        }
        if (this.Parent.Name == StringDecoder.Lookup(-1692068857))
        {
            ((RecordGridPanel3)this.Parent).CommitAndRefresh();
        }
        else if (this.Parent.Name == StringDecoder.Lookup(-1692022883))
        {
            ((newMRP.Items)this.Parent).ComeTofront();
        }
        else if (this.Parent.Name == StringDecoder.Lookup(-1692068841))
        {
            ((RecordGridPanel2)this.Parent).ActivateAndPressDefault();
        }
        else if (this.Parent.Name == StringDecoder.Lookup(-1692032819))
        {
            ((DisplayPanel)this.Parent).BringToFrontAndClick();
        }
        else if (this.Parent.Name == StringDecoder.Lookup(-1692024643))
        {
            ((ItemEditor)this.Parent).ActivateAndOpen();
        }
        else if (this.Parent.Name == StringDecoder.Lookup(-1692068828))
        {
            ((CustomerHost)this.Parent).ShowMenu(true);
        }
        else
        {
            AppHelpers.MainForm.CloseChild(this);
            return;
        }
        AppHelpers.SetCaption(this, savedCaption);
        this.Parent.Controls.Remove(this);
        base.Dispose();
    }

    /// <summary>
    /// Rebuilds the grid for the quantity typed in T3. A value under 1 sets quantity to 1 and
    /// writes a fixed text into T3. If the summary was showing, it is reapplied after the reload.
    /// </summary>
    private void btnRecalc_Click(object sender, EventArgs e)
    {
        UpdateTitle();
        quantity = (int)AppHelpers.ParseNumber(T3.Text ?? string.Empty);
        if (quantity < 1)
        {
            quantity = 1;
            T3.Text = StringDecoder.Lookup(-1692017371);
        }
        LoadTree(mnuAllLevels.Checked);
        if (mnuSummary.Checked)
        {
            mnuSummary_Click(null, null);
        }
    }

    /// <summary>
    /// Hands the grid to AppHelpers.PrintGrid with an empty title and note, between two identical
    /// busy-indicator calls.
    /// </summary>
    private void btnExport_Click(object sender, EventArgs e)
    {
        AppHelpers.ShowBusyIndicator(this, 1, btnExport.Location);
        AppHelpers.PrintGrid(dataGridView1, string.Empty, string.Empty);
        AppHelpers.ShowBusyIndicator(this, 1, btnExport.Location);
    }

    /// <summary>
    /// Alternates the direction per column. The first click on a new column sorts ascending, the
    /// next click on the same column descending, and so on. Headers with empty text, and tree views
    /// (sortEnabled false), are not sorted.
    /// </summary>
    private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (!sortEnabled || dataGridView1.Columns[e.ColumnIndex].HeaderText == string.Empty)
        {
            return;
        }
        if (e.ColumnIndex != lastSortColumn)
        {
            sortAscending = false;
        }
        if (!sortAscending)
        {
            SortGrid(e.ColumnIndex, SortOrder.Ascending);
            sortAscending = true;
        }
        else
        {
            SortGrid(e.ColumnIndex, SortOrder.Descending);
            sortAscending = false;
        }
        lastSortColumn = e.ColumnIndex;
    }

    /// <summary>
    /// Both print buttons and both print menu items end here. The sender's Name, compared with the
    /// lookup that names btnPrintNotes, decides whether the note is printed. The picture column is
    /// hidden and print-only visibility applied during printing, then screen visibility and the
    /// picture column are restored.
    /// </summary>
    private void btnPrint_Click(object sender, EventArgs e)
    {
        PrintPreviewForm preview = new PrintPreviewForm();
        // The sub-code part of the title is used only when txtSubCode has text; otherwise it is
        // left empty.
        string subCode = StringDecoder.Lookup(-1692068812);
        if (txtSubCode.Text.Trim() != string.Empty)
        {
            subCode += txtSubCode.Text.Trim();
        }
        else
        {
            subCode = string.Empty;
        }
        // The preview control is added to this control but kept hidden; only its PrintGrid call is
        // used.
        this.Controls.Add(preview);
        preview.Top = 0;
        preview.Left = 0;
        string header = string.Empty;
        if (orderNumber != string.Empty)
        {
            header = StringDecoder.Lookup(-1692068665) + orderNumber + StringDecoder.Lookup(-1692068655) + DateTime.Now.ToShortDateString() + StringDecoder.Lookup(-1692017771) + DateTime.Now.ToShortTimeString() + StringDecoder.Lookup(-1692016471);
        }
        preview.Visible = false;
        bool imageColumnVisible = dataGridView1.Columns[10].Visible;
        dataGridView1.Columns[10].Visible = false;
        ApplyColumnVisibility(true);
        string dates = string.Empty;
        if (txtStartDate.Visible)
        {
            dates = dates + StringDecoder.Lookup(-1692068622) + txtStartDate.Text;
            if (txtDueDate.Visible)
            {
                dates = dates + StringDecoder.Lookup(-1692068734) + txtDueDate.Text;
            }
        }
        // The title joins the header, product fields, sub-code, quantity and any dates.
        string title = header + T1.Text + StringDecoder.Lookup(-1692068720) + T2.Text + StringDecoder.Lookup(-1692068697) + subCode + StringDecoder.Lookup(-1692068677) + quantity + dates;
        if (((Button)sender).Name == StringDecoder.Lookup(-1692029937))
        {
            preview.PrintGrid(dataGridView1, title, txtNote.Text, true, true, mnuPrintSetting.Checked);
        }
        else
        {
            preview.PrintGrid(dataGridView1, title, string.Empty, true, false, mnuPrintSetting.Checked);
        }
        ApplyColumnVisibility(false);
        dataGridView1.Columns[10].Visible = imageColumnVisible;
    }

    /// <summary>
    /// Animates the panel shrinking towards btnAllocate, then shows btnAllocate. The width drops 40
    /// per step until it is at most 40, e.g. 517 takes 12 steps to reach 37; the height drops 40
    /// per step while above the button's height. The panel then takes the button's size and slides
    /// right 10 per step until it reaches the button's Left.
    /// </summary>
    private void btnCCancel_Click(object sender, EventArgs e)
    {
        SelectOrder.Top = btnAllocate.Top;
        while (SelectOrder.Width > 40)
        {
            SelectOrder.Width -= 40;
            SelectOrder.Left += 40;
            if (SelectOrder.Height > btnAllocate.Height)
            {
                SelectOrder.Height -= 40;
                SelectOrder.Top += 5;
            }
            AppHelpers.Wait(1);
        }
        SelectOrder.Width = btnAllocate.Width;
        SelectOrder.Height = btnAllocate.Height;
        SelectOrder.Top = btnAllocate.Top;
        while (SelectOrder.Left < btnAllocate.Left)
        {
            SelectOrder.Left += 10;
            AppHelpers.Wait(1);
        }
        btnAllocate.Visible = true;
        SelectOrder.Visible = false;
    }

    private void btnAllocate_Click(object sender, EventArgs e)
    {
        // Below the required user level the action panel is not offered; ShowAccessDenied is called
        // instead.
        if (AppHelpers.UserPermissions.ProductionOrdersLevel < 2)
        {
            AppHelpers.ShowAccessDenied(btnAllocate.Parent, 2, btnAllocate.Location);
            return;
        }
        if (mnuSummary.Checked)
        {
            btnRecalc_Click(null, null);
        }
        ShowSelectPanel();
    }

    /// <summary>
    /// Re-reads the state, quantity and stored quantity for the session and returns false if any
    /// differs from what this control holds. A missing row counts as unchanged.
    /// </summary>
    private bool IsSessionUnchanged()
    {
        bool unchanged = true;
        IDbConnection conn = DatabaseHelper.Connect();
        IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
        cmd.CommandText = StringDecoder.Lookup(-1692068513) + sessionId;
        IDataReader reader = cmd.ExecuteReader();
        if (reader.Read())
        {
            int state = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692067928)]));
            int orderQty = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692049553)]));
            int stored = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692068752)]));
            if (state != allocationState)
            {
                unchanged = false;
            }
            if (orderQty != GetQuantity())
            {
                unchanged = false;
            }
            if (stored != storedQuantity)
            {
                unchanged = false;
            }
        }
        DatabaseHelper.CloseConnection(conn);
        return unchanged;
    }

    /// <summary>
    /// Runs the chosen option once per option pick. Every early return leaves executing true and
    /// Execute disabled until OptionChange runs again.
    /// </summary>
    private void btnExecute_Click(object sender, EventArgs e)
    {
        lock (executeLock)
        {
            if (executing)
            {
                return;
            }
            executing = true;
        }
        btnExecute.Enabled = false;
        // A changed record disables btnAllocate; nothing in this class enables it again.
        if (!IsSessionUnchanged())
        {
            SelectOrder.Visible = false;
            btnAllocate.Enabled = false;
            MessageBox.Show(StringDecoder.Lookup(-1692068588), StringDecoder.Lookup(-1692071350), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        bool completed = false;
        string message = string.Empty;
        // The busy indicator is placed at btnAllocate in this control's coordinates: pnlButtons'
        // location plus the button's offset inside it.
        Point location = pnlButtons.Location;
        location.X += btnAllocate.Left;
        location.Y += btnAllocate.Top;
        AppHelpers.ShowBusyIndicator(this, 5, location);
        if (optReserve.Checked)
        {
            AppHelpers.SetWaitCursor(true);
            if (ReserveParts())
            {
                allocationState = 1;
                txtReservedQty.Text = GetQuantity().ToString();
            }
            AppHelpers.SetWaitCursor(false);
        }
        else if (optIssue.Checked)
        {
            bool issued = false;
            // When the input differs from T3, after confirmation T3 is set to the input and the
            // tree is rebuilt, so column 26 holds totals for that quantity. If IssueParts then
            // fails, T3 is restored and the tree is rebuilt again.
            if ((int)AppHelpers.ParseNumber(txtInputQty.Text) != (int)AppHelpers.ParseNumber(T3.Text))
            {
                if (MessageBox.Show(StringDecoder.Lookup(-1692071329), StringDecoder.Lookup(-1692071224), MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                string previousQuantity = T3.Text;
                T3.Text = txtInputQty.Text;
                btnRecalc_Click(null, null);
                AppHelpers.SetWaitCursor(true);
                issued = IssueParts();
                AppHelpers.SetWaitCursor(false);
                if (issued)
                {
                    allocationState = 2;
                    txtReservedQty.Visible = false;
                    lblReservedQty.Visible = false;
                    txtReservedQty.Text = StringDecoder.Lookup(-1692017347);
                    // After a successful issue the remaining figure is increased by the issued
                    // quantity, and the reserved boxes are hidden.
                    txtRemainingQty.Text = ((int)AppHelpers.ParseNumber(txtRemainingQty.Text) + (int)AppHelpers.ParseNumber(txtInputQty.Text)).ToString();
                }
                else
                {
                    T3.Text = previousQuantity;
                    btnRecalc_Click(null, null);
                    MessageBox.Show(StringDecoder.Lookup(-1692071190));
                    return;
                }
            }
            else
            {
                AppHelpers.SetWaitCursor(true);
                issued = IssueParts();
                AppHelpers.SetWaitCursor(false);
                if (issued)
                {
                    allocationState = 2;
                    txtReservedQty.Visible = false;
                    lblReservedQty.Visible = false;
                    txtReservedQty.Text = StringDecoder.Lookup(-1692017347);
                    txtRemainingQty.Text = ((int)AppHelpers.ParseNumber(txtRemainingQty.Text) + (int)AppHelpers.ParseNumber(txtInputQty.Text)).ToString();
                }
            }
            // The order quantity box follows T3, which may now hold the confirmed issue quantity.
            txtOrderQty.Text = T3.Text;
        }
        else if (optComplete.Checked)
        {
            // In state 0 or 1, completing a quantity different from the order quantity needs
            // confirmation, with a message chosen by the state.
            if (allocationState < 2 && AppHelpers.ParseNumber(txtOrderQty.Text) != AppHelpers.ParseNumber(txtInputQty.Text))
            {
                if (allocationState == 0)
                {
                    message = StringDecoder.Lookup(-1692071240) + AppHelpers.ParseNumber(txtInputQty.Text) + StringDecoder.Lookup(-1692071161);
                }
                if (allocationState == 1)
                {
                    message = StringDecoder.Lookup(-1692071040) + AppHelpers.ParseNumber(txtInputQty.Text) + StringDecoder.Lookup(-1692071922);
                }
                if (MessageBox.Show(message, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                {
                    return;
                }
            }
            // Validation: neither input may be negative, they may not both be zero, and done plus
            // inputs may not exceed the order quantity. Example: order 10, done 4 and 1, inputs 3
            // and 3 add up to 11 and are refused.
            if (AppHelpers.ParseNumber(txtInputQty2.Text) < 0d || AppHelpers.ParseNumber(txtInputQty.Text) < 0d)
            {
                MessageBox.Show(StringDecoder.Lookup(-1692071788));
                return;
            }
            if (AppHelpers.ParseNumber(txtInputQty2.Text) == 0d && AppHelpers.ParseNumber(txtInputQty.Text) == 0d)
            {
                MessageBox.Show(StringDecoder.Lookup(-1692071608));
                return;
            }
            if (AppHelpers.ParseNumber(txtDoneQty2.Text) + AppHelpers.ParseNumber(txtDoneQty.Text) + AppHelpers.ParseNumber(txtInputQty2.Text) + AppHelpers.ParseNumber(txtInputQty.Text) > AppHelpers.ParseNumber(txtOrderQty.Text))
            {
                MessageBox.Show(StringDecoder.Lookup(-1692071581));
                return;
            }
            AppHelpers.SetWaitCursor(true);
            // CompleteProduction returns 2 or 3 on success and -1 on failure; only a success
            // updates the done boxes and allocationState.
            int newState = CompleteProduction();
            AppHelpers.SetWaitCursor(false);
            if (newState > 1)
            {
                allocationState = newState;
                txtDoneQty2.Text = ((int)AppHelpers.ParseNumber(txtDoneQty2.Text) + (int)AppHelpers.ParseNumber(txtInputQty2.Text)).ToString();
                txtDoneQty.Text = ((int)AppHelpers.ParseNumber(txtDoneQty.Text) + (int)AppHelpers.ParseNumber(txtInputQty.Text)).ToString();
                lblRemainingQty.Text = StringDecoder.Lookup(-1692068738);
                if (allocationState == 3)
                {
                    txtRemainingQty.Visible = false;
                    lblRemainingQty.Visible = false;
                }
                else
                {
                    // Remaining is the quantity minus both updated done figures.
                    txtRemainingQty.Text = (GetQuantity() - ((int)AppHelpers.ParseNumber(txtDoneQty2.Text ?? string.Empty) + (int)AppHelpers.ParseNumber(txtDoneQty.Text ?? string.Empty))).ToString();
                }
                completed = true;
            }
        }
        // The panel closes the same way Cancel closes it, which shows btnAllocate again; the
        // button is hidden once the order reaches state 3 or a completion succeeded.
        btnCCancel_Click(null, null);
        if (allocationState == 3 || completed)
        {
            btnAllocate.Visible = false;
        }
        AppHelpers.MainForm.SessionChanged(sessionId);
        AppHelpers.SetWaitCursor(true);
        // Only completion changes the product's own stock, so only then are its stock and item
        // views refreshed.
        if (optComplete.Checked)
        {
            AppHelpers.UpdateItemStock(activeOrderId);
            AppHelpers.MainForm.ItemChanged(activeOrderId);
        }
        AppHelpers.SetWaitCursor(false);
        AppHelpers.HideBusy(this, 1);
    }

    /// <summary>
    /// Runs statements for the grid rows inside one transaction, then a session statement with the
    /// quantity and level flag. Any exception rolls everything back and the message is shown.
    /// Returns whether the transaction committed.
    /// </summary>
    private bool ReserveParts()
    {
        double partQty = 0d;
        double lossQty = 0d;
        bool success = false;
        string error = string.Empty;
        IDbConnection conn = DatabaseHelper.Connect();
        IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
        cmd.Transaction = conn.BeginTransaction();
        try
        {
            // Starts at row 1, so the product row is never included. In all-levels mode, rows
            // flagged in column 5 are skipped; in one-level mode every child row is included.
            for (int row = 1; row < dataGridView1.RowCount; row++)
            {
                if (string.Concat(dataGridView1[5, row].Value) != StringDecoder.Lookup(-1692067583) || !allLevels)
                {
                    int itemId = (int)AppHelpers.ParseNumber(string.Concat(dataGridView1[0, row].Value));
                    // The column 26 total and the column 25 loss amount are passed into the
                    // statements.
                    partQty = AppHelpers.ParseNumber(string.Concat(dataGridView1[26, row].Value));
                    lossQty = AppHelpers.ParseNumber(string.Concat(dataGridView1[25, row].Value));
                    cmd.CommandText = StringDecoder.Lookup(-1692071631) + sessionId + StringDecoder.Lookup(-1692019370) + itemId + StringDecoder.Lookup(-1692019370) + AppHelpers.ToSqlNumber(partQty) + StringDecoder.Lookup(-1692019370) + AppHelpers.ToSqlNumber(lossQty) + StringDecoder.Lookup(-1692023870);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = StringDecoder.Lookup(-1692071524) + AppHelpers.ToSqlNumber(partQty) + StringDecoder.Lookup(-1692038487) + AppHelpers.ToSqlDate(AppHelpers.GetServerTime()) + StringDecoder.Lookup(-1692038960) + itemId + StringDecoder.Lookup(-1692017681) + locationId;
                    // If the location statement affects no rows, a second statement keyed by item
                    // and location runs with the same quantity.
                    if (cmd.ExecuteNonQuery() < 1)
                    {
                        cmd.CommandText = StringDecoder.Lookup(-1692041151) + itemId + StringDecoder.Lookup(-1692019370) + locationId + StringDecoder.Lookup(-1692070307) + AppHelpers.ToSqlNumber(partQty) + StringDecoder.Lookup(-1692070320);
                        cmd.ExecuteNonQuery();
                    }
                    cmd.CommandText = StringDecoder.Lookup(-1692070294) + AppHelpers.ToSqlNumber(partQty) + StringDecoder.Lookup(-1692039005) + itemId;
                    cmd.ExecuteNonQuery();
                }
            }
            // Passed to the session statement as 1 for all levels and 0 otherwise.
            int levelFlag = 0;
            if (allLevels)
            {
                levelFlag = 1;
            }
            cmd.CommandText = StringDecoder.Lookup(-1692070363) + GetQuantity() + StringDecoder.Lookup(-1692070163) + levelFlag + StringDecoder.Lookup(-1692070152) + sessionId;
            cmd.ExecuteNonQuery();
            cmd.Transaction.Commit();
            success = true;
        }
        catch (Exception ex)
        {
            cmd.Transaction.Rollback();
            error = StringDecoder.Lookup(-1692070269) + ex.Message;
            success = false;
        }
        DatabaseHelper.CloseConnection(conn);
        if (!success)
        {
            MessageBox.Show(error);
        }
        return success;
    }

    /// <summary>
    /// Inside one transaction it first runs two statements per entry read for a state-1 session,
    /// plus a session statement. Then, for every grid row not flagged in column 5, it reads the
    /// location stock, runs the stock statements unless column 11 holds the compared value, and
    /// always runs a log statement. Finally it records T3's quantity on the session. Returns
    /// whether the transaction committed.
    /// </summary>
    private bool IssueParts()
    {
        bool success = false;
        double stock = 0d;
        int itemId = 0;
        double partQty = 0d;
        string error = string.Empty;
        // The note is cut to 50 characters, e.g. a 70-character result keeps its first 50.
        string note = StringDecoder.Lookup(-1692070026) + T1.Text;
        if (note.Length > 50)
        {
            note = note.Substring(0, 50);
        }
        IDbConnection conn = DatabaseHelper.Connect();
        IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
        // State and order number are read from the database again, replacing the values loaded
        // earlier.
        cmd.CommandText = StringDecoder.Lookup(-1692070113) + sessionId;
        IDataReader reader = cmd.ExecuteReader();
        if (reader.Read())
        {
            allocationState = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692067928)]));
            orderNumber = string.Concat(reader[StringDecoder.Lookup(-1692049659)]);
        }
        reader.Close();
        // Entries are collected into a list and the reader is closed before the transaction
        // starts, so no reader is open while the statements run on the same command.
        List<Tuple<double, int>> reserved = new List<Tuple<double, int>>();
        if (allocationState == 1)
        {
            cmd.CommandText = StringDecoder.Lookup(-1692069924) + sessionId;
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                partQty = AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692049570)]));
                itemId = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692034473)]));
                reserved.Add(new Tuple<double, int>(partQty, itemId));
            }
            reader.Close();
        }
        cmd.Transaction = conn.BeginTransaction();
        try
        {
            if (reserved.Count > 0)
            {
                foreach (Tuple<double, int> entry in reserved)
                {
                    partQty = entry.Item1;
                    itemId = entry.Item2;
                    cmd.CommandText = StringDecoder.Lookup(-1692069992) + AppHelpers.ToSqlNumber(partQty) + StringDecoder.Lookup(-1692038960) + itemId + StringDecoder.Lookup(-1692017681) + locationId;
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = StringDecoder.Lookup(-1692070818) + AppHelpers.ToSqlNumber(partQty) + StringDecoder.Lookup(-1692039005) + itemId;
                    cmd.ExecuteNonQuery();
                }
                cmd.CommandText = StringDecoder.Lookup(-1692070882) + sessionId;
                cmd.ExecuteNonQuery();
            }
            // Starts at row 0, but the product row carries the column 5 flag set in LoadTree, so
            // it is skipped like every other flagged assembly.
            for (int row = 0; row < dataGridView1.RowCount; row++)
            {
                itemId = (int)AppHelpers.ParseNumber(string.Concat(dataGridView1[0, row].Value));
                if (string.Concat(dataGridView1[5, row].Value) == StringDecoder.Lookup(-1692067583))
                {
                    continue;
                }
                partQty = AppHelpers.ParseNumber(string.Concat(dataGridView1[26, row].Value));
                cmd.CommandText = StringDecoder.Lookup(-1692070706) + itemId + StringDecoder.Lookup(-1692017681) + locationId;
                // Stock is read before the change and written into the log statement.
                stock = AppHelpers.ParseNumber(string.Concat(cmd.ExecuteScalar()));
                if (string.Concat(dataGridView1[11, row].Value) != StringDecoder.Lookup(-1692039137))
                {
                    cmd.CommandText = StringDecoder.Lookup(-1692070773) + AppHelpers.ToSqlNumber(partQty) + StringDecoder.Lookup(-1692038487) + AppHelpers.ToSqlDate(AppHelpers.GetServerTime()) + StringDecoder.Lookup(-1692038960) + itemId + StringDecoder.Lookup(-1692017681) + locationId;
                    if (cmd.ExecuteNonQuery() < 1)
                    {
                        // Fallback when no row matched: the same item and location with the
                        // negated quantity.
                        cmd.CommandText = StringDecoder.Lookup(-1692041151) + itemId + StringDecoder.Lookup(-1692019370) + locationId + StringDecoder.Lookup(-1692041015) + AppHelpers.ToSqlNumber(0d - partQty) + StringDecoder.Lookup(-1692056135);
                        cmd.ExecuteNonQuery();
                    }
                    cmd.CommandText = StringDecoder.Lookup(-1692070582) + AppHelpers.ToSqlNumber(partQty) + StringDecoder.Lookup(-1692039005) + itemId;
                    cmd.ExecuteNonQuery();
                    AppHelpers.MainForm.ItemChanged(itemId);
                }
                cmd.CommandText = StringDecoder.Lookup(-1692070541) + itemId + StringDecoder.Lookup(-1692019370) + AppHelpers.ToSqlDate(DateTime.Today) + StringDecoder.Lookup(-1692070521) + AppHelpers.EscapeSql(orderNumber) + StringDecoder.Lookup(-1692021324) + AppHelpers.ToSqlNumber(partQty) + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(note) + StringDecoder.Lookup(-1692021324) + sessionId + StringDecoder.Lookup(-1692019370) + AppHelpers.ToSqlNumber(stock) + StringDecoder.Lookup(-1692019370) + locationId + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(Environment.UserName) + StringDecoder.Lookup(-1692024234);
                cmd.ExecuteNonQuery();
            }
            // storedQuantity takes T3's value so that a later IsSessionUnchanged check matches the
            // record written here.
            storedQuantity = (int)AppHelpers.ParseNumber(T3.Text);
            cmd.CommandText = StringDecoder.Lookup(-1692070506) + (int)AppHelpers.ParseNumber(T3.Text) + StringDecoder.Lookup(-1692073379) + storedQuantity + StringDecoder.Lookup(-1692070152) + sessionId;
            cmd.ExecuteNonQuery();
            cmd.Transaction.Commit();
            success = true;
        }
        catch (Exception ex)
        {
            cmd.Transaction.Rollback();
            error = StringDecoder.Lookup(-1692073345) + ex.Message;
            success = false;
        }
        DatabaseHelper.CloseConnection(conn);
        if (!success)
        {
            MessageBox.Show(error);
        }
        return success;
    }

    /// <summary>
    /// Decides the new state first: 3 if done plus inputs cover the quantity, otherwise 2. Example:
    /// quantity 10, done 4 and inputs 3 and 0 make 7, so state 2 with 3 remaining. Everything else
    /// runs in one transaction; the new state is returned on commit and -1 after a rollback.
    /// </summary>
    private int CompleteProduction()
    {
        int remaining = 0;
        int doneQty = (int)AppHelpers.ParseNumber(txtDoneQty.Text);
        int doneQty2 = (int)AppHelpers.ParseNumber(txtDoneQty2.Text);
        int inputQty = (int)AppHelpers.ParseNumber(txtInputQty.Text);
        int inputQty2 = (int)AppHelpers.ParseNumber(txtInputQty2.Text);
        int newState = 3;
        if (inputQty + inputQty2 + doneQty + doneQty2 < quantity)
        {
            newState = 2;
        }
        int result = -1;
        double stock = 0d;
        int itemId = 0;
        double partQty = 0d;
        string error = string.Empty;
        string note = StringDecoder.Lookup(-1692070026) + T1.Text;
        if (note.Length > 50)
        {
            note = note.Substring(0, 50);
        }
        IDbConnection conn = DatabaseHelper.Connect();
        IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
        List<Tuple<double, int>> reserved = new List<Tuple<double, int>>();
        // As in IssueParts, state-1 entries are read and the reader closed before the transaction
        // begins.
        if (allocationState == 1)
        {
            cmd.CommandText = StringDecoder.Lookup(-1692069924) + sessionId;
            IDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                partQty = AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692049570)]));
                itemId = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692034473)]));
                reserved.Add(new Tuple<double, int>(partQty, itemId));
            }
            reader.Close();
        }
        cmd.Transaction = conn.BeginTransaction();
        try
        {
            if (allocationState == 1)
            {
                foreach (Tuple<double, int> entry in reserved)
                {
                    partQty = entry.Item1;
                    itemId = entry.Item2;
                    cmd.CommandText = StringDecoder.Lookup(-1692070818) + AppHelpers.ToSqlNumber(partQty) + StringDecoder.Lookup(-1692039005) + itemId;
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = StringDecoder.Lookup(-1692069992) + AppHelpers.ToSqlNumber(partQty) + StringDecoder.Lookup(-1692040285) + locationId + StringDecoder.Lookup(-1692073257) + itemId;
                    cmd.ExecuteNonQuery();
                }
                cmd.CommandText = StringDecoder.Lookup(-1692070882) + sessionId;
                cmd.ExecuteNonQuery();
            }
            // Grid rows are processed here only below state 2. Rows flagged in column 5, or
            // holding the compared kind in column 11, are skipped.
            if (allocationState < 2)
            {
                for (int row = 0; row < dataGridView1.RowCount; row++)
                {
                    if (string.Concat(dataGridView1[5, row].Value) == StringDecoder.Lookup(-1692067583) || string.Concat(dataGridView1[11, row].Value) == StringDecoder.Lookup(-1692039137))
                    {
                        continue;
                    }
                    itemId = (int)AppHelpers.ParseNumber(string.Concat(dataGridView1[0, row].Value));
                    partQty = AppHelpers.ParseNumber(string.Concat(dataGridView1[26, row].Value));
                    cmd.CommandText = StringDecoder.Lookup(-1692040432) + locationId + StringDecoder.Lookup(-1692073257) + itemId;
                    stock = AppHelpers.ParseNumber(string.Concat(cmd.ExecuteScalar()));
                    // This statement is given the new absolute figure, stock minus the part total;
                    // its fallback is given the negated part total.
                    cmd.CommandText = StringDecoder.Lookup(-1692073218) + AppHelpers.ToSqlNumber(stock - partQty) + StringDecoder.Lookup(-1692038487) + AppHelpers.ToSqlDate(AppHelpers.GetServerTime()) + StringDecoder.Lookup(-1692040285) + locationId + StringDecoder.Lookup(-1692040210) + itemId;
                    if (cmd.ExecuteNonQuery() < 1)
                    {
                        cmd.CommandText = StringDecoder.Lookup(-1692041151) + itemId + StringDecoder.Lookup(-1692019370) + locationId + StringDecoder.Lookup(-1692041015) + AppHelpers.ToSqlNumber(0d - partQty) + StringDecoder.Lookup(-1692056135);
                        cmd.ExecuteNonQuery();
                    }
                    cmd.CommandText = StringDecoder.Lookup(-1692070582) + AppHelpers.ToSqlNumber(partQty) + StringDecoder.Lookup(-1692039005) + itemId;
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = StringDecoder.Lookup(-1692073304) + itemId + StringDecoder.Lookup(-1692019370) + AppHelpers.ToSqlDate(DateTime.Today) + StringDecoder.Lookup(-1692070521) + AppHelpers.EscapeSql(orderNumber) + StringDecoder.Lookup(-1692021324) + AppHelpers.ToSqlNumber(partQty) + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(note) + StringDecoder.Lookup(-1692021324) + sessionId + StringDecoder.Lookup(-1692019370) + AppHelpers.ToSqlNumber(stock) + StringDecoder.Lookup(-1692019370) + locationId + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(Environment.UserName) + StringDecoder.Lookup(-1692024234);
                    cmd.ExecuteNonQuery();
                    AppHelpers.MainForm.ItemChanged(itemId);
                }
            }
            // Product stock: only txtInputQty's amount goes into these statements, while
            // txtInputQty2 counts only in the session totals below.
            cmd.CommandText = StringDecoder.Lookup(-1692070706) + activeOrderId + StringDecoder.Lookup(-1692017681) + locationId;
            stock = AppHelpers.ParseNumber(string.Concat(cmd.ExecuteScalar()));
            cmd.CommandText = StringDecoder.Lookup(-1692073155) + AppHelpers.ToSqlNumber((double)inputQty) + StringDecoder.Lookup(-1692039005) + activeOrderId;
            cmd.ExecuteNonQuery();
            cmd.CommandText = StringDecoder.Lookup(-1692073218) + AppHelpers.ToSqlNumber(stock + inputQty) + StringDecoder.Lookup(-1692038487) + AppHelpers.ToSqlDate(AppHelpers.GetServerTime()) + StringDecoder.Lookup(-1692038960) + activeOrderId + StringDecoder.Lookup(-1692017681) + locationId;
            if (cmd.ExecuteNonQuery() < 1)
            {
                cmd.CommandText = StringDecoder.Lookup(-1692041151) + activeOrderId + StringDecoder.Lookup(-1692019370) + locationId + StringDecoder.Lookup(-1692041015) + AppHelpers.ToSqlNumber((double)inputQty) + StringDecoder.Lookup(-1692056135);
                cmd.ExecuteNonQuery();
            }
            // remaining = quantity − (done + inputs), e.g. 10 − (4 + 3 + 0 + 0) = 3; it is 0 when
            // the state is 3.
            if (newState == 2)
            {
                remaining = quantity - (doneQty + inputQty + doneQty2 + inputQty2);
            }
            else
            {
                remaining = 0;
            }
            cmd.CommandText = StringDecoder.Lookup(-1692072982) + newState + StringDecoder.Lookup(-1692073379) + remaining + StringDecoder.Lookup(-1692073086) + (doneQty + inputQty) + StringDecoder.Lookup(-1692073048) + (doneQty2 + inputQty2) + StringDecoder.Lookup(-1692070152) + sessionId;
            cmd.ExecuteNonQuery();
            note = StringDecoder.Lookup(-1692068936) + T1.Text;
            if (note.Length > 50)
            {
                note = note.Substring(0, 50);
            }
            cmd.CommandText = StringDecoder.Lookup(-1692073304) + activeOrderId + StringDecoder.Lookup(-1692019370) + AppHelpers.ToSqlDate(DateTime.Today) + StringDecoder.Lookup(-1692073039) + AppHelpers.EscapeSql(orderNumber) + StringDecoder.Lookup(-1692021324) + AppHelpers.ToSqlNumber((double)inputQty) + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(note) + StringDecoder.Lookup(-1692021324) + sessionId + StringDecoder.Lookup(-1692019370) + AppHelpers.ToSqlNumber(stock) + StringDecoder.Lookup(-1692019370) + locationId + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(Environment.UserName) + StringDecoder.Lookup(-1692024234);
            cmd.ExecuteNonQuery();
            cmd.Transaction.Commit();
            AppHelpers.MainForm.ItemChanged(itemId);
            result = newState;
        }
        catch (Exception ex)
        {
            cmd.Transaction.Rollback();
            error = StringDecoder.Lookup(-1692073889) + ex.Message;
            result = -1;
        }
        DatabaseHelper.CloseConnection(conn);
        // Any result below 2 means the rollback path ran, so its error text is shown.
        if (result < 2)
        {
            MessageBox.Show(error);
        }
        return result;
    }

    /// <summary>
    /// Saves each width change keyed by header text, except while AppHelpers reports that the
    /// layout is loading, so restored widths are not written back.
    /// </summary>
    private void dataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
        if (!AppHelpers.IsLayoutLoading())
        {
            AppHelpers.SaveColumnWidth((UserControl)this, dataGridView1, e.Column.HeaderText, e.Column.Width);
        }
    }

    /// <summary>
    /// Opens the output menu 15 pixels right of and below the mouse.
    /// </summary>
    private void btnMenu_Click(object sender, EventArgs e)
    {
        OutputMenu.Show(Control.MousePosition.X + 15, Control.MousePosition.Y + 15);
    }

    /// <summary>
    /// Saves the boxes first, then applies their screen visibility.
    /// </summary>
    private void btnColumnsOk_Click(object sender, EventArgs e)
    {
        SaveColumnSettings();
        pnlColumnSettings.Visible = false;
        ApplyColumnVisibility(false);
    }

    /// <summary>
    /// Fixed order of 18 slots. Slot i matches character i of the stored flag strings and the same
    /// slot in GetPrintColumnBoxes; slot 14 is a null placeholder. Reordering the slots would shift
    /// every saved setting.
    /// </summary>
    private CheckBox[] GetShowColumnBoxes()
    {
        return new CheckBox[] { chkShowCol12, chkShowCol32, chkShowCol13, chkShowCol7, chkShowCol28, chkShowCol14, chkShowCol15, chkShowCol8, chkShowCol18, chkShowCol19, chkShowCol29, chkShowCol30, chkShowCol34, chkShowCol31, null, chkShowCol16, chkShowCol17, chkShowCol20 };
    }

    /// <summary>
    /// Must stay parallel to GetShowColumnBoxes, because the save and load methods index both
    /// arrays with the same i.
    /// </summary>
    private CheckBox[] GetPrintColumnBoxes()
    {
        return new CheckBox[] { chkPrintCol12, chkPrintCol32, chkPrintCol13, chkPrintCol7, chkPrintCol28, chkPrintCol14, chkPrintCol15, chkPrintCol8, chkPrintCol18, chkPrintCol19, chkPrintCol29, chkPrintCol30, chkPrintCol34, chkPrintCol31, null, chkPrintCol16, chkPrintCol17, chkPrintCol20 };
    }

    /// <summary>
    /// Writes one Y or N per slot for showing and one for printing; a column prints only if it is
    /// also shown. Example: a shown column with printing unchecked gives Y and N. The null slot
    /// always writes Y and N.
    /// </summary>
    private void SaveColumnSettings()
    {
        CheckBox[] showBoxes = GetShowColumnBoxes();
        CheckBox[] printBoxes = GetPrintColumnBoxes();
        StringBuilder showFlags = new StringBuilder();
        StringBuilder printFlags = new StringBuilder();
        for (int i = 0; i < showBoxes.Length; i++)
        {
            if (showBoxes[i] == null)
            {
                showFlags.Append('Y');
                printFlags.Append('N');
                continue;
            }
            showFlags.Append(showBoxes[i].Checked ? 'Y' : 'N');
            printFlags.Append(showBoxes[i].Checked && printBoxes[i].Checked ? 'Y' : 'N');
        }
        SettingsStore.SetValue(StringDecoder.Lookup(-1692073785), showFlags.ToString() + StringDecoder.Lookup(-1692073774) + printFlags.ToString());
    }

    /// <summary>
    /// Reads the stored setting, splits it on '|' into show and print flags, and checks the boxes
    /// from them; a print box is visible only while its show box is checked. Runs on every LoadTree
    /// and on Cancel, where it drops unsaved edits.
    /// </summary>
    private void LoadColumnSettings()
    {
        string showFlags = string.Empty;
        string printFlags = string.Empty;
        string stored = SettingsStore.GetValue(StringDecoder.Lookup(-1692073785));
        string[] parts = stored.Split('|');
        if (parts.Length > 0)
        {
            showFlags = parts[0];
        }
        if (parts.Length > 1)
        {
            printFlags = parts[1];
        }
        // A fixed string is appended to each flag string. Substring(i, 1) throws
        // ArgumentOutOfRangeException if the result has fewer than i + 1 characters.
        showFlags += StringDecoder.Lookup(-1692073750);
        printFlags += StringDecoder.Lookup(-1692073750);
        string yes = StringDecoder.Lookup(-1692015809);
        CheckBox[] showBoxes = GetShowColumnBoxes();
        CheckBox[] printBoxes = GetPrintColumnBoxes();
        for (int i = 0; i < showBoxes.Length; i++)
        {
            if (showBoxes[i] == null)
            {
                continue;
            }
            showBoxes[i].Checked = showFlags.Substring(i, 1) == yes;
            printBoxes[i].Checked = printFlags.Substring(i, 1) == yes;
            printBoxes[i].Visible = showBoxes[i].Checked;
        }
        ApplyColumnVisibility(false);
    }

    /// <summary>
    /// The summary view swaps columns: the position, per-parent quantity, total quantity and column
    /// 34 are hidden, and the summed quantity in column 27 is shown. With forPrint false, each
    /// optional column follows its show box (18 to 20 also need the box enabled); with forPrint
    /// true it needs both the show and the print box. Column 33 always follows column 32.
    /// </summary>
    private void ApplyColumnVisibility(bool forPrint)
    {
        dataGridView1.Columns[1].Visible = !mnuSummary.Checked;
        dataGridView1.Columns[21].Visible = !mnuSummary.Checked;
        dataGridView1.Columns[34].Visible = !mnuSummary.Checked;
        dataGridView1.Columns[27].Visible = mnuSummary.Checked;
        dataGridView1.Columns[26].Visible = !mnuSummary.Checked;
        dataGridView1.Columns[2].Visible = hasAssemblies && !mnuSummary.Checked;
        if (!forPrint)
        {
            dataGridView1.Columns[12].Visible = chkShowCol12.Checked;
            dataGridView1.Columns[32].Visible = chkShowCol32.Checked;
            dataGridView1.Columns[33].Visible = chkShowCol32.Checked;
            dataGridView1.Columns[13].Visible = chkShowCol13.Checked;
            dataGridView1.Columns[7].Visible = chkShowCol7.Checked;
            dataGridView1.Columns[28].Visible = chkShowCol28.Checked;
            dataGridView1.Columns[29].Visible = chkShowCol29.Checked;
            dataGridView1.Columns[30].Visible = chkShowCol30.Checked;
            dataGridView1.Columns[14].Visible = chkShowCol14.Checked;
            dataGridView1.Columns[15].Visible = chkShowCol15.Checked;
            dataGridView1.Columns[8].Visible = chkShowCol8.Checked;
            dataGridView1.Columns[18].Visible = chkShowCol18.Checked && chkShowCol18.Enabled;
            dataGridView1.Columns[19].Visible = chkShowCol19.Checked && chkShowCol19.Enabled;
            dataGridView1.Columns[20].Visible = chkShowCol20.Checked && chkShowCol20.Enabled;
            dataGridView1.Columns[34].Visible = chkShowCol34.Checked;
            dataGridView1.Columns[31].Visible = chkShowCol31.Checked;
            dataGridView1.Columns[16].Visible = chkShowCol16.Checked;
            dataGridView1.Columns[17].Visible = chkShowCol17.Checked;
            return;
        }
        dataGridView1.Columns[12].Visible = chkShowCol12.Checked && chkPrintCol12.Checked;
        dataGridView1.Columns[32].Visible = chkShowCol32.Checked && chkPrintCol32.Checked;
        dataGridView1.Columns[33].Visible = dataGridView1.Columns[32].Visible;
        dataGridView1.Columns[13].Visible = chkShowCol13.Checked && chkPrintCol13.Checked;
        dataGridView1.Columns[7].Visible = chkShowCol7.Checked && chkPrintCol7.Checked;
        dataGridView1.Columns[28].Visible = chkShowCol28.Checked && chkPrintCol28.Checked;
        dataGridView1.Columns[29].Visible = chkShowCol29.Checked && chkPrintCol29.Checked;
        dataGridView1.Columns[30].Visible = chkShowCol30.Checked && chkPrintCol30.Checked;
        dataGridView1.Columns[14].Visible = chkShowCol14.Checked && chkPrintCol14.Checked;
        dataGridView1.Columns[15].Visible = chkShowCol15.Checked && chkPrintCol15.Checked;
        dataGridView1.Columns[8].Visible = chkShowCol8.Checked && chkPrintCol8.Checked;
        dataGridView1.Columns[18].Visible = chkShowCol18.Checked && chkPrintCol18.Checked;
        dataGridView1.Columns[19].Visible = chkShowCol19.Checked && chkPrintCol19.Checked;
        dataGridView1.Columns[20].Visible = chkShowCol20.Checked && chkPrintCol20.Checked;
        dataGridView1.Columns[34].Visible = chkShowCol34.Checked && chkPrintCol34.Checked;
        dataGridView1.Columns[31].Visible = chkShowCol31.Checked && chkPrintCol31.Checked;
        dataGridView1.Columns[16].Visible = chkShowCol16.Checked && chkPrintCol16.Checked;
        dataGridView1.Columns[17].Visible = chkShowCol17.Checked && chkPrintCol17.Checked;
    }

    /// <summary>
    /// Turns the tree into one line per item. Sorting by item id makes equal ids adjacent; each run
    /// sums column 26 and price times quantity, and the sums go to the run's last row in columns 27
    /// and 33. Rows without a sum, and rows with the column 11 kind that LoadTree prices at 0, are
    /// then hidden. Example: item 5 with 2 and 4 units at price 3 ends as one row showing 6 and 18.
    /// </summary>
    private void ShowSummary()
    {
        dataGridView1.Rows[0].Visible = false;
        // Sorting on column 0 groups rows by item id; the caller had sorted by tree position
        // first.
        dataGridView1.Sort(dataGridView1.Columns[0], ListSortDirection.Ascending);
        dataGridView1.Columns[26].Visible = false;
        dataGridView1.Columns[27].Visible = true;
        dataGridView1.Columns[33].Visible = true;
        int row = 0;
        // Row 0 was hidden above. After the sort the hidden product row has a run of its own
        // wherever it landed, and no run total is written on it.
        if (!dataGridView1.Rows[0].Visible)
        {
            row = 1;
        }
        int previousId = (int)AppHelpers.ParseNumber(string.Concat(dataGridView1[0, row].Value));
        double partQty = AppHelpers.ParseNumber(string.Concat(dataGridView1[26, row].Value));
        double sumQty = partQty;
        double sumCost = AppHelpers.ParseNumber(string.Concat(dataGridView1[32, row].Value)) * partQty;
        row++;
        for (; row < dataGridView1.RowCount; row++)
        {
            int itemId = (int)AppHelpers.ParseNumber(string.Concat(dataGridView1[0, row].Value));
            if (itemId == previousId)
            {
                partQty = AppHelpers.ParseNumber(string.Concat(dataGridView1[26, row].Value));
                sumQty += partQty;
                sumCost += AppHelpers.ParseNumber(string.Concat(dataGridView1[32, row].Value)) * partQty;
            }
            else
            {
                // Sums are written on the row that closed the run, but only if that row is
                // visible.
                if (dataGridView1.Rows[row - 1].Visible)
                {
                    dataGridView1[27, row - 1].Value = AppHelpers.ParseNumber(AppHelpers.FormatNumber((object)sumQty, StringDecoder.Lookup(-1692013242)));
                    dataGridView1[33, row - 1].Value = AppHelpers.ParseNumber(AppHelpers.FormatNumber((object)sumCost, AppHelpers.NumberFormat));
                }
                partQty = AppHelpers.ParseNumber(string.Concat(dataGridView1[26, row].Value));
                sumCost = AppHelpers.ParseNumber(string.Concat(dataGridView1[32, row].Value)) * partQty;
                sumQty = partQty;
            }
            previousId = itemId;
        }
        // The final run has no following row to close it, so it is written after the loop.
        if (dataGridView1.Rows[row - 1].Visible)
        {
            dataGridView1[27, row - 1].Value = AppHelpers.ParseNumber(AppHelpers.FormatNumber((object)sumQty, StringDecoder.Lookup(-1692013242)));
            dataGridView1[33, row - 1].Value = AppHelpers.ParseNumber(AppHelpers.FormatNumber((object)sumCost, AppHelpers.NumberFormat));
        }
        // Every row left without a sum in column 27 is hidden, which keeps only the last row of
        // each run.
        for (row = 0; row < dataGridView1.RowCount; row++)
        {
            if (dataGridView1[27, row].Value == null)
            {
                dataGridView1.Rows[row].Visible = false;
            }
            if (string.Concat(dataGridView1[11, row].Value) == StringDecoder.Lookup(-1692021451))
            {
                dataGridView1.Rows[row].Visible = false;
            }
        }
        lblTitle.Text = StringDecoder.Lookup(-1692073844) + T1.Text;
    }

    /// <summary>
    /// Shows the column settings panel at a fixed spot near the top left.
    /// </summary>
    private void mnuColumns_Click(object sender, EventArgs e)
    {
        pnlColumnSettings.Left = 58;
        pnlColumnSettings.Top = 3;
        pnlColumnSettings.Visible = true;
    }

    /// <summary>
    /// Passes btnPrint as sender, so btnPrint_Click prints without the note.
    /// </summary>
    private void mnuPrint_Click(object sender, EventArgs e)
    {
        btnPrint_Click(btnPrint, null);
    }

    /// <summary>
    /// Passes btnPrintNotes as sender, so btnPrint_Click includes the note text.
    /// </summary>
    private void mnuPrintNotes_Click(object sender, EventArgs e)
    {
        btnPrint_Click(btnPrintNotes, null);
    }

    /// <summary>
    /// Reloads with one level, then replaces the title set during the load.
    /// </summary>
    private void mnuSingleLevel_Click(object sender, EventArgs e)
    {
        mnuSingleLevel.Checked = true;
        mnuAllLevels.Checked = false;
        allLevels = false;
        LoadTree(false);
        lblTitle.Text = StringDecoder.Lookup(-1692073811);
    }

    /// <summary>
    /// Reloads with all levels, then replaces the title set during the load.
    /// </summary>
    private void mnuAllLevels_Click(object sender, EventArgs e)
    {
        mnuSingleLevel.Checked = false;
        mnuAllLevels.Checked = true;
        allLevels = true;
        LoadTree(true);
        lblTitle.Text = StringDecoder.Lookup(-1692073656);
    }

    /// <summary>
    /// Toggles the summary. Leaving it shows every row and sorts by column 1, the tree position
    /// LoadTree stored, which restores the tree order. Entering it also sorts by column 1 first, so
    /// the summary starts from tree order. Level switching, column settings and purchased expansion
    /// are locked while it is on.
    /// </summary>
    private void mnuSummary_Click(object sender, EventArgs e)
    {
        if (mnuSummary.Checked)
        {
            mnuSummary.Checked = false;
            mnuExpandPurchased.Enabled = canExpandPurchased;
            for (int row = 0; row < dataGridView1.RowCount; row++)
            {
                dataGridView1.Rows[row].Visible = true;
            }
            // The current cell moves to the product row while all rows are visible, before the
            // sort.
            dataGridView1.CurrentCell = dataGridView1[6, 0];
            dataGridView1.Sort(dataGridView1.Columns[1], ListSortDirection.Ascending);
            UpdateTitle();
            dataGridView1.Rows[0].Visible = true;
            mnuSingleLevel.Enabled = true;
            mnuAllLevels.Enabled = true;
            mnuColumns.Enabled = true;
            sortEnabled = !isTree;
        }
        else
        {
            mnuSummary.Checked = true;
            mnuExpandPurchased.Enabled = false;
            dataGridView1.Sort(dataGridView1.Columns[1], ListSortDirection.Ascending);
            ShowSummary();
            mnuSingleLevel.Enabled = false;
            mnuAllLevels.Enabled = false;
            mnuColumns.Enabled = false;
            sortEnabled = true;
        }
        ApplyColumnVisibility(false);
    }

    private void btnColumnsHelp_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.Lookup(-1692073624), StringDecoder.Lookup(-1692047974));
    }

    /// <summary>
    /// Pairs each show box with its print box by name: one substring of the sender's name is
    /// replaced and the result is looked up in pnlColumns. That control is shown only while the
    /// sender is checked. The string indexer of ControlCollection returns null for an unknown name,
    /// and the resulting exception is swallowed.
    /// </summary>
    private void Opt_CheckedChanged(object sender, EventArgs e)
    {
        if (sender is CheckBox)
        {
            string name = ((CheckBox)sender).Name;
            name = name.Replace(StringDecoder.Lookup(-1692071996), StringDecoder.Lookup(-1692030533));
            try
            {
                pnlColumns.Controls[name].Visible = ((CheckBox)sender).Checked;
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Reloading the stored setting drops any unsaved box changes before the panel closes.
    /// </summary>
    private void btnColumnsCancel_Click(object sender, EventArgs e)
    {
        LoadColumnSettings();
        pnlColumnSettings.Visible = false;
    }

    /// <summary>
    /// Opens a DetailEditor for this session and location over the whole control, anchored on all
    /// sides so it resizes with it.
    /// </summary>
    private void mnuDetail_Click(object sender, EventArgs e)
    {
        DetailEditor editor = new DetailEditor(sessionId, locationId);
        this.Controls.Add(editor);
        editor.Top = 0;
        editor.Left = 0;
        editor.Size = this.Size;
        editor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        editor.BringToFront();
    }

    /// <summary>
    /// Flips the check and saves one of two fixed values; Timer1_Tick checks the menu item when the
    /// stored value equals the second.
    /// </summary>
    private void mnuPrintSetting_Click(object sender, EventArgs e)
    {
        string value;
        if (mnuPrintSetting.Checked)
        {
            mnuPrintSetting.Checked = false;
            value = StringDecoder.Lookup(-1692013106);
        }
        else
        {
            mnuPrintSetting.Checked = true;
            value = StringDecoder.Lookup(-1692015809);
        }
        SettingsStore.SetValue(StringDecoder.Lookup(-1692069458), value);
    }

    /// <summary>
    /// Clicking a picture cell opens a RecentPathPanel for the row's item to the left of the mouse,
    /// replacing any popup already open, and keeps it inside the control. Example: with the mouse
    /// at x 100 and a 300-wide popup, Left becomes −230, which is clamped to 5. A popup running
    /// past the bottom is moved up, but its Top never goes below 5.
    /// </summary>
    private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        int rowIndex = e.RowIndex;
        int columnIndex = e.ColumnIndex;
        if (rowIndex < 0)
        {
            return;
        }
        if (columnIndex == 10 && string.Concat(dataGridView1.Rows[rowIndex].Cells[10].Value) != string.Empty)
        {
            if (pathPanel != null)
            {
                pathPanel.Dispose();
            }
            int itemId = (int)AppHelpers.ParseNumber(string.Concat(dataGridView1[0, rowIndex].Value));
            pathPanel = new RecentPathPanel(itemId, true);
            this.Controls.Add(pathPanel);
            pathPanel.Location = this.PointToClient(Control.MousePosition);
            pathPanel.Left -= pathPanel.Width + 30;
            pathPanel.Top += 15;
            if (pathPanel.Left < 10)
            {
                pathPanel.Left = 5;
            }
            if (pathPanel.Bottom > this.Height)
            {
                pathPanel.Top = this.Height - (pathPanel.Height + 10);
                if (pathPanel.Top < 5)
                {
                    pathPanel.Top = 5;
                }
            }
            pathPanel.BringToFront();
        }
    }

    /// <summary>
    /// Saves the column order about a second after the first display-index change, pinning column 1
    /// to the first position before saving.
    /// </summary>
    private void ColumnTimer_Tick(object sender, EventArgs e)
    {
        ColumnTimer.Enabled = false;
        dataGridView1.Columns[1].DisplayIndex = 0;
        AppHelpers.SaveColumnOrder(this.Name, dataGridView1);
    }

    /// <summary>
    /// Enabling a timer that is already running does not restart its interval, so a burst of moves
    /// is saved by a single tick.
    /// </summary>
    private void dataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
    {
        ColumnTimer.Enabled = true;
    }

    private void dataGridView1_ColumnSortModeChanged(object sender, DataGridViewColumnEventArgs e)
    {
    }

    /// <summary>
    /// A right-click on columns 6 to 9 makes that cell current, so OpenItem reads its row, and then
    /// opens the item menu near the mouse.
    /// </summary>
    private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (e.Button != MouseButtons.Right)
        {
            return;
        }
        int columnIndex = e.ColumnIndex;
        int rowIndex = e.RowIndex;
        if (rowIndex < 0 || columnIndex < 6 || columnIndex > 9 || dataGridView1.SelectedRows.Count > 1)
        {
            return;
        }
        dataGridView1.CurrentCell = dataGridView1[columnIndex, rowIndex];
        gridMenu.Show(Control.MousePosition.X + 15, Control.MousePosition.Y + 15);
    }

    /// <summary>
    /// Opens the current row's item through the main form with this control's location. The label
    /// is a prefix plus the row's column 6 text, and edit is passed through unchanged.
    /// </summary>
    private void OpenItem(bool edit)
    {
        int rowIndex = dataGridView1.CurrentRow.Index;
        int itemId = (int)AppHelpers.ParseNumber(string.Concat(dataGridView1[0, rowIndex].Value));
        string label = StringDecoder.Lookup(-1692027736) + dataGridView1[6, rowIndex].Value;
        AppHelpers.MainForm.OpenItem(itemId, label, locationId, edit);
    }

    private void mnuItemInfo_Click(object sender, EventArgs e)
    {
        OpenItem(false);
    }

    private void mnuItemEdit_Click(object sender, EventArgs e)
    {
        OpenItem(true);
    }

    /// <summary>
    /// Double-clicking columns 6 to 9 of a data row opens the item with edit set to true.
    /// </summary>
    private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        int rowIndex = e.RowIndex;
        int columnIndex = e.ColumnIndex;
        if (rowIndex < 0 || columnIndex < 6 || columnIndex > 9)
        {
            return;
        }
        OpenItem(true);
    }

    /// <summary>
    /// Toggles purchased expansion and rebuilds the grid; the summary is disabled while expansion
    /// is on.
    /// </summary>
    private void mnuExpandPurchased_Click(object sender, EventArgs e)
    {
        mnuExpandPurchased.Checked = !mnuExpandPurchased.Checked;
        btnRecalc_Click(null, null);
        mnuSummary.Enabled = !mnuExpandPurchased.Checked;
    }

    /// <summary>
    /// Uses SortComparer rather than the grid's built-in comparison, so numeric cells compare by
    /// value and ties fall back to column 6.
    /// </summary>
    private void SortGrid(int columnIndex, SortOrder order)
    {
        AppHelpers.SetWaitCursor(true);
        dataGridView1.Sort(new SortComparer(order, columnIndex));
        AppHelpers.SetWaitCursor(false);
    }

    /// <summary>
    /// Any option click enables Execute and clears the executing guard. Options are told apart by
    /// Name, compared with the lookups that name optComplete and optIssue in the designer. The
    /// first shows both inputs, the second shows only txtInputQty with its own label, and any other
    /// option hides the quantity panel.
    /// </summary>
    private void OptionChange(object sender, MouseEventArgs e)
    {
        btnExecute.Enabled = true;
        executing = false;
        if (((RadioButton)sender).Name == StringDecoder.Lookup(-1692048793))
        {
            lblInputQty2.Visible = true;
            txtInputQty2.Visible = true;
            lblInputQty.Text = StringDecoder.Lookup(-1692046244);
            pnlQuantity.Visible = true;
        }
        else if (((RadioButton)sender).Name == StringDecoder.Lookup(-1692045897))
        {
            lblInputQty2.Visible = false;
            txtInputQty2.Visible = false;
            lblInputQty.Text = StringDecoder.Lookup(-1692073929);
            pnlQuantity.Visible = true;
        }
        else
        {
            pnlQuantity.Visible = false;
        }
    }

    /// <summary>
    /// Row comparer handed to DataGridView.Sort(IComparer) by SortGrid.
    /// </summary>
    private sealed class SortComparer : IComparer
    {
        /// <summary>
        /// Sign applied to results that are not ties: -1 after a Descending construction and 1
        /// after an Ascending one. Other SortOrder values leave it unchanged.
        /// </summary>
        private static int direction = 1;
        private int column;

        public SortComparer(SortOrder order, int column)
        {
            this.column = column;
            if (order == SortOrder.Descending)
            {
                direction = -1;
            }
            else if (order == SortOrder.Ascending)
            {
                direction = 1;
            }
        }

        /// <summary>
        /// Compares as text when the first cell is null or a string, otherwise as numbers parsed
        /// from both cells' text. Example: 2 and 10 compare numerically as 2 &lt; 10, where text
        /// comparison would put 10 first. Ties fall back to column 6 text without applying
        /// direction, so equal rows stay ascending by column 6 either way.
        /// </summary>
        public int Compare(object x, object y)
        {
            DataGridViewRow first = (DataGridViewRow)x;
            DataGridViewRow second = (DataGridViewRow)y;
            int result = 0;
            if (first.Cells[column].Value == null || first.Cells[column].Value.GetType() == typeof(string))
            {
                result = string.Compare(string.Concat(first.Cells[column].Value), string.Concat(second.Cells[column].Value));
            }
            else
            {
                double firstValue = AppHelpers.ParseNumber(string.Concat(first.Cells[column].Value));
                double secondValue = AppHelpers.ParseNumber(string.Concat(second.Cells[column].Value));
                if (firstValue < secondValue)
                {
                    result = -1;
                }
                if (firstValue > secondValue)
                {
                    result = 1;
                }
            }
            if (result == 0)
            {
                return string.Compare(string.Concat(first.Cells[6].Value), string.Concat(second.Cells[6].Value));
            }
            return result * direction;
        }
    }
}
