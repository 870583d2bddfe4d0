/*
 * A paged list of purchase orders (`po` rows joined to their supplier) with a category filter, an
 * approval toggle and a per-row context menu for opening, approving or deleting an order. Loading
 * is deferred: `UserControl_Load` only starts `refreshTmr`, and its first tick builds the category
 * filter and then calls `subRefreshGrid` for the first page. `idCeiling` is the state shared
 * between loads: the sentinel 999999999 starts a fresh grid, and any other value makes the "Go"
 * button (`xx`) append older orders. The filter panel, radio buttons and refresh button all reset
 * `idCeiling` before reloading, so each of them starts again from the first page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

public sealed partial class RecordListControl : System.Windows.Forms.UserControl
{
    private string refStartupUserCode = string.Empty;
    /// <summary>
    /// Category id passed to `subRefreshGrid` as the filter. It is taken from
    /// `AppHelpers.poLookFor` at construction and replaced when the filter panel's Ok button is
    /// pressed; 0 or less means no category clause.
    /// </summary>
    private int refStartupLookFor = 1;

    /// <summary>
    /// Exclusive upper bound on `po.id` for the next page query; see the comments in
    /// `refreshTmr_Tick` and `subRefreshGrid` for how it moves.
    /// </summary>
    private int idCeiling = 999999999;
    private int pageSize = 500;
    /// <summary>
    /// Picker value saved when the filter panel opens, so Cancel can restore the previous
    /// selection.
    /// </summary>
    private int lastFilterIndex;

    private bool isApprove;

    private Button btnPOwithFilter;

    public RecordListControl()
    {
        InitializeComponent();
        // The button is captured at construction; `GoBack` clicks it later.
        btnPOwithFilter = AppHelpers.MainButton;
        refStartupLookFor = AppHelpers.poLookFor;
    }

    private void UserControl_Load(object sender, EventArgs e)
    {
        refStartupUserCode = AppHelpers.subGetUserControlName(this);
        // The first load runs from the timer tick rather than here; the tick turns the timer off
        // again, so it fires once.
        refreshTmr.Enabled = true;

        if (AppHelpers.po_category_filter)
        {
            btnFilterShow.Visible = true;
        }
        else
        {
            btnFilterShow.Visible = false;
        }
        DataGridViewExtensions.SetBufferedDrawing(dgv, true);

        dgv.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
        AppHelpers.subSetDropdownListFont(this);
    }

    private void refreshTmr_Tick(object sender, EventArgs e)
    {
        // Disabling first keeps this a one-shot load; `cmdRefresh_Click` reuses the method to do a
        // full reload.
        refreshTmr.Enabled = false;
        loadFilter();
        subLoadCurrentFilter();

        isApprove = cbCloseOrders.Checked;

        // With approval turned off, the radios are hidden and `isApprove` is forced true;
        // `subRefreshGrid` then drops the `isapproved` clause entirely.
        if (!AppHelpers.po_approval)
        {
            cbAllOrders.Visible = false;
            cbCloseOrders.Visible = false;

            isApprove = true;
        }

        // Resetting idCeiling to the sentinel makes subRefreshGrid clear the grid and rebuild its
        // columns instead of appending another page.
        idCeiling = 999999999;
        dgv.ClearSelection();
        subRefreshGrid(isApprove, refStartupLookFor);

        if (isApprove)
        {
            cmAddComment.Visible = false;
        }
    }

    //Load thw footer Category List
    private void loadFilter()
    {
        string cName = string.Empty;
        cbCategoryFilter.subClearItems();
        // "(Show All)" always sits at index 0 with id 0, which `subRefreshGrid` treats as no
        // category filter.
        cbCategoryFilter.subAddItem("(Show All)", 0);

        IDbConnection conn = DatabaseHelper.Connect();
        IDbCommand dbc = DatabaseHelper.CreateCommand(conn);
        dbc.CommandText = "select * from category order by name;";
        int cID = -1;
        int showItemIndex = -1;
        IDataReader rd = dbc.ExecuteReader();
        while (rd.Read())
        {
            cID = (int)AppHelpers.ParseNumber(rd["id"] + string.Empty);
            cName = (rd["name"] + string.Empty).Trim();
            if (cName == string.Empty)
            {
                cName = (rd["code"] + string.Empty).Trim();
            }
            cbCategoryFilter.subAddItem(cName, cID);
            // Every match overwrites `showItemIndex`, so the last category in name order whose id
            // is 1 or `refStartupLookFor` ends up selected.
            if (cID == 1 ||
                cID == refStartupLookFor)
            {
                showItemIndex = cbCategoryFilter.itemCount() - 1;
            }
        }
        DatabaseHelper.CloseConnection(conn);
        if (showItemIndex > -1)
        {
            cbCategoryFilter.subSetSelectIndex(showItemIndex);
        }
        else
        {
            // No category matched: fall back to "(Show All)" and hide the picker.
            if (cbCategoryFilter.itemCount() > 0)
            {
                cbCategoryFilter.subSetSelectIndex(0);
            }

            cbCategoryFilter.Visible = false;
        }
    }

    //Load Current filter
    private void subLoadCurrentFilter()
    {
        AppHelpers.SetStatusButton(btnFilterShow, cbCategoryFilter.Text);
    }

    /// <summary>
    /// Loads one page of at most pageSize orders with ids below idCeiling. The sentinel 999999999
    /// means the first page: the grid is cleared and its 12 columns are set up again.
    /// </summary>
    private void subRefreshGrid(bool isApproved, int filterCategoryId)
    {
        AppHelpers.SetWaitCursor(true);

        int idTmp;
        int tmpInt = 0;
        string tmpStr = string.Empty;

        if (idCeiling >= 999999999)
        {
            this.dgv.Rows.Clear();
            this.dgv.ColumnCount = 12;
            this.dgv.ReadOnly = true;
            
            this.dgv.Columns[0].HeaderText = string.Empty;
            this.dgv.Columns[0].Width = 25;
            this.dgv.Columns[1].Visible = false;
            this.dgv.Columns[1].Width = 30;
            this.dgv.Columns[2].HeaderText = @"採購編號";
            this.dgv.Columns[2].Width = 120;
            this.dgv.Columns[3].HeaderText = @"訂單號碼";
            this.dgv.Columns[3].Width = 120;
            this.dgv.Columns[4].HeaderText = @"採購日期";
            this.dgv.Columns[4].Width = 100;
            this.dgv.Columns[4].DefaultCellStyle.Format = "yyyy-MM-dd";
            this.dgv.Columns[5].HeaderText = @"預計日期";
            this.dgv.Columns[5].Width = 100;
            this.dgv.Columns[5].DefaultCellStyle.Format = "yyyy-MM-dd";
            this.dgv.Columns[6].Visible = false;
            this.dgv.Columns[6].Width = 40;
            this.dgv.Columns[7].HeaderText = @"廠商名稱";
            this.dgv.Columns[7].Width = 180;
            this.dgv.Columns[8].HeaderText = @"備註";
            this.dgv.Columns[8].Width = 120;
            this.dgv.Columns[9].Visible = false;
            this.dgv.Columns[9].Width = 30;
            this.dgv.Columns[9].HeaderText = @"需要的";
            this.dgv.Columns[10].Visible = false;
            this.dgv.Columns[10].Width = 30;
            this.dgv.Columns[10].HeaderText = @"orderID";
            this.dgv.Columns[11].Visible = false;
            this.dgv.Columns[11].Width = 60;
        }

        IDbConnection conn = DatabaseHelper.Connect();
        IDbCommand dbc = DatabaseHelper.CreateCommand(conn);

        string userWantType = string.Empty;
        // The category clause is used only for a positive id and only while `po_category_filter`
        // is on.
        if (filterCategoryId > 0)
        {
            userWantType = " and category = " + filterCategoryId;
        }

        if (!AppHelpers.po_category_filter)
        {
            userWantType = string.Empty;
        }

        // Unapproved orders (`isapproved = 0`) are listed unless `isApproved` is true; with
        // `po_approval` off, both states are listed.
        string userApproved = @" and isapproved = 0 ";
        if (isApproved)
        {
            userApproved = @" and isapproved = 1 ";
        }

        if (!AppHelpers.po_approval)
        {
            userApproved = string.Empty;
        }

        //*** limit 
        string limitClause = string.Empty;
        string topClause = string.Empty;

        // Row cap per dialect: MySQL gets a trailing "limit 500", and other providers get "select
        // top 500".
        if (DatabaseHelper.Provider == DatabaseKind.MySql)
        {
            limitClause = " limit " + pageSize;
        }
        else
        {
            topClause = " top " + pageSize;
        }
        // Descending id order together with `a.id < idCeiling` makes each page continue below the
        // lowest id of the previous one.
        dbc.CommandText = 
            "select"+ topClause +" a.id, a.ponumber, a.poDate, a.expDate, a.isapproved, a.summary, a.supid, b.cname, b.cid, a.category, a.orderid "
                     +" from po a, supplier b "
                     +" where a.supid = b.id and a.id < " + idCeiling
                     + userApproved
                     + userWantType
                     + " order by a.id desc "
                     + limitClause;

        IDataReader rd = dbc.ExecuteReader();
        int cRecords = 0;
        int cIndex = 0;

        while (rd.Read())
        {
            // Rows are added at the top in blocks of 20 and filled from index 19 down to 0. For
            // example, with 3 records the indices 19, 18 and 17 are filled, `cIndex` ends at 17,
            // and the loop after reading removes the 17 empty rows above them. The first record
            // read (highest id) therefore ends up lowest on screen.
            cIndex--;
            if (cIndex < 0)
            {
                // Inserting at index 0 pushes the rows already filled, and any earlier page,
                // downward.
                dgv.Rows.Insert(0, 20);
                cIndex = 19;
            }
            cRecords++;

            idTmp = (int)(AppHelpers.ParseNumber(rd["id"] + string.Empty));

            // After the loop, idCeiling holds the id of the last row read; the next page ("Go") asks
            // for ids below it.
            idCeiling = idTmp;
            // The button cell goes in before any value: Mono inserts a replaced cell, shifting the cells after it.
            this.dgv.Rows[cIndex].Cells[0] = new System.Windows.Forms.DataGridViewButtonCell();
            dgv[1, cIndex].Value = idTmp;
            dgv[0, cIndex].Value = AppHelpers.pubMenuTag;

            // Column 2 is `ponumber`, then `AppHelpers.pubNbsp`, then a positive orderid padded to
            // 4 digits; orderid 7 gives "0007".
            dgv[2, cIndex].Value = rd["ponumber"] + string.Empty + AppHelpers.pubNbsp;

            tmpInt = (int)(AppHelpers.ParseNumber(rd["orderid"] + string.Empty));
            if (tmpInt > 0) dgv[2, cIndex].Value += tmpInt.ToString().PadLeft(4, '0');

            tmpInt = (int)(AppHelpers.ParseNumber(rd["orderid"] + string.Empty));
            tmpStr = rd["ponumber"] + string.Empty;
            // Column 3 is the padded orderid when it is positive, otherwise `ponumber`.
            // `cmDocument_Click` builds its lock key from this column.
            if (tmpInt > 0) dgv[3, cIndex].Value = tmpInt.ToString().PadLeft(4, '0');
            else dgv[3, cIndex].Value = tmpStr;

            DateTime tmpDt;
            if ((DateTime.TryParse(rd["poDate"] + string.Empty, out tmpDt)))
            {
                // Dates with a year outside 2001 to 2098 leave the cell empty.
                if (tmpDt.Year > 2000 &&
                    tmpDt.Year < 2099)
                {
                    dgv[4, cIndex].Value = tmpDt;
                }
            }

            if ((DateTime.TryParse(rd["expDate"] + string.Empty, out tmpDt)))
            {
                if (tmpDt.Year > 2000 &&
                    tmpDt.Year < 2099)
                {
                    dgv[5, cIndex].Value = tmpDt;
                }
            }
            dgv[6, cIndex].Value = (int)AppHelpers.ParseNumber(rd["isapproved"] + string.Empty);
            dgv[7, cIndex].Value = rd["cname"] + string.Empty;
            dgv[8, cIndex].Value = rd["summary"] + string.Empty;
            dgv[10, cIndex].Value = (int)AppHelpers.ParseNumber(rd["category"] + string.Empty);

            dgv[11, cIndex].Value = "PO";

            dgv[9, cIndex].Value = (int)AppHelpers.ParseNumber(rd["id"] + string.Empty);
        }
        DatabaseHelper.CloseConnection(conn);

        // A page shorter than pageSize (500) means no more rows remain, so the "Go" button for
        // the next page is hidden.
        if (cRecords < pageSize)
        {
            xx.Visible = false;
        }
        else
        {
            xx.Visible = true;
        }
        // Removes the unused blank rows left in the top block; with zero records, `cIndex` stays 0
        // and nothing is inserted or removed.
        while (cIndex > 0)
        {
            cIndex--;
            dgv.Rows.RemoveAt(0);
        }

        if (dgv.RowCount > 0)
        {
            // Puts the current cell on the bottom row, which holds the highest id loaded.
            dgv.CurrentCell = dgv[2, dgv.RowCount - 1];
        }

        AppHelpers.SetWaitCursor(false);
        // `cmAddComment` is shown only for the unapproved list, and hidden for the approved list.
        if (cbAllOrders.Checked)
        {
            cmAddComment.Visible = true;
        }
        else
        {
            if (cbCloseOrders.Checked)
            {
                cmAddComment.Visible = false;
            }
        }
    }

    private void cmDocument_Click(object sender, EventArgs e)
    {
        // Every value is read from the current row: approval state from column 6, lock key from
        // column 3, `po` id from column 1, and `orderSum` from column 7.
        int tmpIsApproved = (int)(AppHelpers.ParseNumber(this.dgv[6, dgv.CurrentRow.Index].Value + string.Empty));
        string tmpPOnumber = this.dgv[3, dgv.CurrentRow.Index].Value + string.Empty;
        string uCode = "z_po_" + tmpPOnumber;
        int tmpId = (int)AppHelpers.ParseNumber(this.dgv[1, dgv.CurrentRow.Index].Value + string.Empty);
        string tmpOrderNumber = this.dgv[7, dgv.CurrentRow.Index].Value + string.Empty;
        // If the key is already in `RecordLocks`, a message is shown and no panel is opened.
        if (AppHelpers.RecordLocks.IndexOf(uCode) > -1)
        {
            MessageBox.Show("Document " + uCode + " is in used.");
            return;
        }
        // The edit panel is hosted inside this control, covering it fully and anchored to all
        // edges so it resizes with the control.
        EditPanel furObj = new EditPanel(tmpIsApproved, tmpId, false);
        furObj.orderNum = tmpPOnumber;
        furObj.orderSum = tmpOrderNumber;
        this.Controls.Add(furObj);

        furObj.Top = 0;
        furObj.Left = 0;
        furObj.Size = this.Size;
        furObj.Anchor = (((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        furObj.BringToFront();

        // The lock is registered only after the panel has been added.
        AppHelpers.subAddConcurrenceControl(this, uCode);
    }

    public void GoBack()
    {
        // Moves this control to the front of its parent's z-order, then clicks the button captured
        // in the constructor.
        this.Parent.Controls.SetChildIndex(this, 0);

        btnPOwithFilter.PerformClick();
    }

    // DOUBLE CLICK ROW
    private void cmDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        int tmpRow = e.RowIndex;
        int tmpHeader = e.ColumnIndex;

        //*** IGNORE
        if (tmpRow == -1)
        {
            return;
        }

        // Makes the double-clicked cell current before `cmDocument_Click`, which reads
        // `dgv.CurrentRow`.
        dgv.CurrentCell = dgv[tmpHeader, tmpRow];

        // Only rows whose column 0 holds `AppHelpers.pubMenuTag` open a document; passing null
        // arguments is fine because the handler ignores them.
        if (this.dgv[0, tmpRow].Value + string.Empty == AppHelpers.pubMenuTag)
        {
            cmDocument_Click((System.Object)(null), (System.EventArgs)(null));
        }
    }

    private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        int tmpRow = e.RowIndex;
        int tmpHeader = e.ColumnIndex;

        //*** IGNORE
        if (tmpHeader < 0 ||
            tmpRow < 0)
        {
            return;
        }

        // The menu opens only when the clicked cell holds `pubMenuTag`, which in practice means
        // the button cell in column 0. It appears 15 pixels below and right of the mouse.
        if (this.dgv[tmpHeader, tmpRow].Value + string.Empty == AppHelpers.pubMenuTag)
        {
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Rows[tmpRow].Selected = true;
            cellMenu.Show(Control.MousePosition.X + 15, Control.MousePosition.Y + 15);
            // Users below level 2 get a view-only label, and both row actions are disabled.
            if (AppHelpers.CurrentUser.Level < 2)
            {
                cmDocument.Text = "View Document";
                cmAddComment.Enabled = false;
                cmSplit.Enabled = false;
            }
        }
    }

    private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (e.RowIndex < 0) { return; }
        if (e.Button != MouseButtons.Right) { return; }

        // A right click anywhere on a row is redirected to column 0, so the `pubMenuTag` check in
        // `dgv_CellClick` passes and the menu opens.
        dgv.CurrentCell = dgv[e.ColumnIndex, e.RowIndex];
        DataGridViewCellEventArgs dbc = new DataGridViewCellEventArgs(0, e.RowIndex);
        dgv_CellClick(sender, dbc);
    }

    private void dgv_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
        // Width changes made while a layout is loading are not saved back.
        if (AppHelpers.IsLayoutLoading())
        {
            //ignore
        }
        else
        {
            AppHelpers.SaveColumnWidth(this, dgv, e.Column.HeaderText, e.Column.Width);
        }
    }

    private void cbAllOrders_CheckedChanged(object sender, EventArgs e)
    {
        idCeiling = 999999999;

        // `cbCloseOrders.Checked` decides which approval state is listed; the grid restarts from
        // the first page.
        isApprove = cbCloseOrders.Checked;
        subRefreshGrid(isApprove, refStartupLookFor);
    }

    private void btnFilter4Ok_Click(object sender, EventArgs e)
    {
        pnlCategoryFilter.Visible = false;
        // Saves the picker's value for Cancel and takes its id as the new category filter, then
        // reloads from the first page.
        lastFilterIndex = cbCategoryFilter.dwnListGetValue();
        refStartupLookFor = cbCategoryFilter.dwnListGetId();

        subLoadCurrentFilter();

        idCeiling = 999999999;
        
        subRefreshGrid(isApprove, refStartupLookFor);
    }

    /// <summary>
    /// Appends the next page below the current idCeiling without clearing the grid.
    /// </summary>
    private void xx_Click(object sender, EventArgs e)
    {
        subRefreshGrid(isApprove, refStartupLookFor);
    }

    private void btnFilter4Cancel_Click(object sender, EventArgs e)
    {
        // Restores the selection saved when the panel was opened.
        cbCategoryFilter.subSetSelectIndex(lastFilterIndex);
        pnlCategoryFilter.Visible = false;
    }

    private void btnFilterShow_Click(object sender, EventArgs e)
    {
        pnlCategoryFilter.Left = btnFilterShow.Left;
        pnlCategoryFilter.Visible = true;
        pnlCategoryFilter.BringToFront();
        lastFilterIndex = cbCategoryFilter.dwnListGetValue();
    }

    private void cmSplit_Click(object sender, EventArgs e)
    {
        // Deletes the order's `poitems` rows and then the `po` row in one transaction. The grid
        // row is removed only after the commit, and any failure rolls back and shows a message.
        if (MessageBox.Show("Remove this document?", string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
        {
            return;
        }
        int tmpId = (int)AppHelpers.ParseNumber(this.dgv[1, dgv.CurrentRow.Index].Value + string.Empty);
        string errMsg = string.Empty;
        IDbConnection conn = DatabaseHelper.Connect();
        IDbCommand dbc = DatabaseHelper.CreateCommand(conn);
        dbc.Transaction = conn.BeginTransaction();
        try
        {
            dbc.CommandText = "delete from poitems where poid = " + tmpId;
            dbc.ExecuteNonQuery();
            dbc.CommandText = "delete from po where id = " + tmpId;
            dbc.ExecuteNonQuery();
            dbc.Transaction.Commit();
            dgv.Rows.RemoveAt(dgv.CurrentRow.Index);
        }
        catch (Exception ex)
        {
            dbc.Transaction.Rollback();
            errMsg = "Remove failed: " + ex.Message;
        }
        DatabaseHelper.CloseConnection(conn);
        if (errMsg != string.Empty)
        {
            MessageBox.Show(errMsg);
        }
    }

    private void cmAddComment_Click(object sender, EventArgs e)
    {
        // Sets `isapproved = 1` with no transaction and removes the row from the grid, since it no
        // longer matches the unapproved list.
        if (MessageBox.Show("Approve this document?", string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
        {
            return;
        }
        int tmpId = (int)AppHelpers.ParseNumber(this.dgv[1, dgv.CurrentRow.Index].Value + string.Empty);
        string errMsg = string.Empty;
        IDbConnection conn = DatabaseHelper.Connect();
        IDbCommand dbc = DatabaseHelper.CreateCommand(conn);
        try
        {
            dbc.CommandText = "update po set isapproved = 1 where id = " + tmpId;
            dbc.ExecuteNonQuery();
            dgv.Rows.RemoveAt(dgv.CurrentRow.Index);
        }
        catch (Exception ex)
        {
            errMsg = "Approve failed: " + ex.Message;
        }
        DatabaseHelper.CloseConnection(conn);
        if (errMsg != string.Empty)
        {
            MessageBox.Show(errMsg);
        }
    }

    private void cmdRefresh_Click(object sender, EventArgs e)
    {
        // A manual refresh repeats the whole timer-driven load, including rebuilding the category
        // filter.
        refreshTmr_Tick(null, null);
    }
}
