/*
 * Builds the item list, bill-of-materials, cost-summary, search and CSV import screens directly,
 * fills their grid cells by hand and calls their private handlers and fields through the Ui
 * reflection helpers. Tests that touch the database first call Db.Use, which points DatabaseHelper
 * at the test MariaDB. They then require the screen's load step to throw a DbException before
 * going on with logic that needs only the grid. Message boxes raised by a handler are answered by
 * Ui.AnsweringDialogs, and the list it returns is counted to prove that exactly one message
 * appeared.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Item list, bill of materials, cost calculation, search and item import: the visible rules that run
/// without the hidden SQL, and the hidden SQL's error reaching the caller.
/// </summary>
public class ItemsTests
{
    [Fact]
    public void ItemListFirstLoadStopsAtTheDatabaseError()
    {
        Db.Use();
        var items = new newMRP.Items(false);
        // The first timer tick is the list's load; the database error must escape to the caller
        // rather than be swallowed.
        Assert.ThrowsAny<System.Data.Common.DbException>(() => Ui.Call(items, "timerInit_Tick", null, EventArgs.Empty));

        // A typed price that the database refuses is told and gives the cell its old value back.
        Ui.Call(items, "SetupGrid");
        DataGridView grid = Ui.Field<DataGridView>(items, "grid");
        grid.RowCount = 1;
        grid[16, 0].Value = "2.5";
        // BeginEdit runs while the cell still holds 2.5, so that is the value to restore; the cell
        // is then changed to 3.75 and cellEdited is set so EndEdit goes on to attempt the save.
        Ui.Call(items, "grid_CellBeginEdit", null, new DataGridViewCellCancelEventArgs(16, 0));
        grid[16, 0].Value = "3.75";
        Ui.SetField(items, "cellEdited", true);
        // Exactly one dialog, the error message, must appear, and afterwards the cell must hold
        // 2.5 again, not 3.75.
        Assert.Single(Ui.AnsweringDialogs(() => Ui.Call(items, "grid_CellEndEdit", null, new DataGridViewCellEventArgs(16, 0))));
        Assert.Equal("2.5", grid[16, 0].Value);
    }

    [Fact]
    public void ItemListSortsByTheChosenColumnAsNumbersWithinColumn4()
    {
        var items = new newMRP.Items(false);
        Ui.Call(items, "SetupGrid");
        DataGridView grid = Ui.Field<DataGridView>(items, "grid");
        grid.RowCount = 3;
        // Column 4 holds the group and column 18 the number: rows A/2, B/1, A/10.
        object[,] rows = { { "A", 2d }, { "B", 1d }, { "A", 10d } };
        for (int i = 0; i < 3; i++)
        {
            grid[4, i].Value = rows[i, 0];
            grid[18, i].Value = rows[i, 1];
        }
        // Descending on column 18 must give A/10, A/2, B/1: 10 comes before 2 as a number, where
        // text order would put "2" first, and both A rows stay together ahead of B.
        Ui.Call(items, "SortByColumn", 18, SortOrder.Descending);
        Assert.Equal(new object[] { "A", 10d, "A", 2d, "B", 1d },
            new object[] { grid[4, 0].Value, grid[18, 0].Value, grid[4, 1].Value, grid[18, 1].Value, grid[4, 2].Value, grid[18, 2].Value });
    }

    [Fact]
    public void AccessLevelOneKeepsTheStockColumnsHiddenWhenColumnsAreApplied()
    {
        // UserPermissions is static and shared by every test, so the level is saved here and
        // restored in finally.
        int level = AppHelpers.UserPermissions.ProductionOrdersLevel;
        AppHelpers.UserPermissions.ProductionOrdersLevel = 1;
        try
        {
            var items = new newMRP.Items(false);
            Ui.Call(items, "SetupGrid");
            Ui.Field<CheckBox>(items, "cbCol18").Checked = true;
            Ui.Field<CheckBox>(items, "cbCol6").Checked = true;
            // Both checkboxes are ticked, yet after applying them level 1 must keep stock column
            // 18 hidden while column 6 is shown, so the permission wins over the checkbox.
            Ui.Call(items, "btnFilterApply_Click", null, EventArgs.Empty);
            DataGridView grid = Ui.Field<DataGridView>(items, "grid");
            Assert.False(grid.Columns[18].Visible);
            Assert.True(grid.Columns[6].Visible);
        }
        finally
        {
            AppHelpers.UserPermissions.ProductionOrdersLevel = level;
        }
    }

    [Fact]
    public void CostSummarySumsEachPartAndKeepsTheProductTotal()
    {
        var panel = new OrderEntryPanel(0);
        DataGridView grid = Ui.Field<DataGridView>(panel, "dataGridView1");
        // 35 columns make indexes 0 to 34 exist, which covers the columns 26, 32 and 33 used
        // below.
        grid.ColumnCount = 35;
        // Row 0 is the product (id 50, above its parts' ids), then the part rows: id, quantity, price.
        // (The summed quantity in column 27 takes a hidden format; the cost in column 33 does not.)
        object[,] rows = { { 50, 1d, 0d }, { 7, 4d, 2.5d }, { 3, 1d, 1d }, { 7, 6d, 2.5d } };
        grid.RowCount = 4;
        for (int i = 0; i < 4; i++)
        {
            grid[0, i].Value = rows[i, 0];
            // Column 1 gets each row's position, 0 to 3.
            grid[1, i].Value = i;
            grid[26, i].Value = rows[i, 1];
            grid[32, i].Value = rows[i, 2];
        }
        // The product's own cost is preset as the text "16" and must come through the summary
        // unchanged.
        grid[33, 0].Value = "16";
        Ui.Call(panel, "ShowSummary");
        for (int i = 0; i < 4; i++)
        {
            // Visible rows of part 7 must show 4 × 2.5 + 6 × 2.5 = 25 and part 3 must show 1 × 1 =
            // 1; hidden rows are skipped.
            if ((int)grid[0, i].Value == 50)
                Assert.Equal("16", grid[33, i].Value);
            else if (grid.Rows[i].Visible)
                Assert.Equal((int)grid[0, i].Value == 7 ? 25d : 1d, grid[33, i].Value);
        }
    }

    [Fact]
    public void SearchRowAddsTheComponentByItsIdNotItsQuantity()
    {
        Db.Use();
        var bom = new RecordGridPanel2(5, 0);
        // The tree load throws; the panel is used afterwards with an empty detail grid.
        Assert.ThrowsAny<System.Data.Common.DbException>(() => Ui.Call(bom, "a_setTreeData"));
        Range range = default(Range);
        range.Source = EditorKind.Warehouse;
        var search = new SearchPanel(range);
        // The search panel sits inside the BOM panel so that a click in its grid can add a row to
        // the BOM's dgvDetail.
        bom.Controls.Add(search);
        DataGridView grid = Ui.Field<DataGridView>(search, "grid");
        grid.ColumnCount = 20;
        grid.RowCount = 1;
        grid[2, 0].Value = "詳";
        grid[3, 0].Value = 12;
        grid[4, 0].Value = "D-100";
        // Column 3 holds the quantity 12 and column 19 the id 42; detail column 1 equal to 42
        // proves the id is taken, not the quantity.
        grid[19, 0].Value = 42;
        Ui.Call(search, "grid_CellClick", null, new DataGridViewCellEventArgs(2, 0));
        DataGridView detail = Ui.Field<DataGridView>(bom, "dgvDetail");
        Assert.Equal(1, detail.RowCount);
        Assert.Equal(42, detail[1, 0].Value);
        Assert.Equal("D-100", detail[5, 0].Value);

        // In Sales a filter removes the leading marker row first, and goes on with the grid left empty.
        range.Source = EditorKind.Sales;
        var sales = new SearchPanel(range);
        DataGridView salesGrid = Ui.Field<DataGridView>(sales, "grid");
        salesGrid.ColumnCount = 20;
        salesGrid.RowCount = 1;
        // The single row, with 0 in column 3, is the leading marker row that the filter removes.
        salesGrid[3, 0].Value = 0;
        Ui.Field<TextBox>(sales, "filterTextBox").Text = "D";
        Ui.Call(sales, "filterGoButton_Click", null, EventArgs.Empty);
        Assert.Equal(0, salesGrid.RowCount);
    }

    [Fact]
    public void ImportReadsTheFileAndMapsItsColumns()
    {
        Db.Use();
        var view = new CsvImportView();
        Assert.ThrowsAny<System.Data.Common.DbException>(() => Ui.Call(view, "CsvImportView_Load", null, EventArgs.Empty));
        // Tab-separated text: a header, a row whose code is quoted, and a last row that lacks its
        // price field.
        File.WriteAllText(Path.GetTempPath() + StringDecoder.Lookup(-1692021978), "code\tname\tprice\nA-1\tBolt\t1.5\n\"B-2\"\tNut\t0.25\nC-3\tWasher\n");
        // The delimiter and the temp file are set directly, in place of the file dialog that
        // normally sets them.
        Ui.SetField(view, "delim", "\t");
        Ui.SetField(view, "tempFile", Path.GetTempPath() + StringDecoder.Lookup(-1692021978));
        // Every mapping box gets a blank entry plus field numbers 1 to 3 and starts blank; three
        // boxes are then pointed at fields 1, 2 and 3.
        foreach (ComboBox box in (ComboBox[])Ui.Call(view, "mappingBoxes"))
        {
            box.Items.AddRange(new object[] { string.Empty, "1", "2", "3" });
            box.SelectedIndex = 0;
        }
        Ui.Field<ComboBox>(view, "cboItemID").SelectedIndex = 1;
        Ui.Field<ComboBox>(view, "cboItemName").SelectedIndex = 2;
        Ui.Field<ComboBox>(view, "cboPrice").SelectedIndex = 3;
        // With the header skipped, three data rows remain.
        Ui.Field<CheckBox>(view, "chkHasHeader").Checked = true;
        Ui.Call(view, "importData", null, EventArgs.Empty);
        DataGridView grid = Ui.Field<DataGridView>(view, "dgvTextFile");
        // A row without the last mapped field is read with that field empty.
        Assert.Equal(3, grid.RowCount);
        // The quotes around B-2 are stripped, and the three mapped fields land in grid columns 0,
        // 2 and 7.
        Assert.Equal(new object[] { "B-2", "Nut", "0.25" }, new object[] { grid[0, 1].Value, grid[2, 1].Value, grid[7, 1].Value });
        Assert.Null(grid[7, 2].Value);
        Assert.False(grid.Columns[3].Visible);
        Assert.Equal(StringDecoder.Lookup(-1692044274), Ui.Field<Button>(view, "btnImport").Text);
    }

    [Fact]
    public void ImportFileOpenedWithTheFirstFilterIsSplitOnItsDelimiter()
    {
        Db.Use();
        var view = new CsvImportView();
        Assert.ThrowsAny<System.Data.Common.DbException>(() => Ui.Call(view, "CsvImportView_Load", null, EventArgs.Empty));
        // A tab file was opened before with the third filter.
        Ui.SetField(view, "delim", "\t");
        string path = Path.GetTempPath() + "items-first-filter.csv";
        // The two fields are joined by a string-table separator rather than the tab set above, so
        // two columns show that opening with the first filter replaced delim.
        File.WriteAllText(path, "A-1" + StringDecoder.Lookup(-1692019370) + "Bolt\n");
        // The file dialog is reached through the message's owner field; the path is typed and Open
        // is pressed, leaving the first filter selected.
        Ui.AnsweringDialogs(() => Ui.Call(view, "openTextFile", null, EventArgs.Empty), dialog =>
        {
            object fileDialog = Ui.Field<object>(dialog, "owner");
            Ui.Field<ComboBox>(fileDialog, "fileNameComboBox").Text = path;
            Ui.Field<Button>(fileDialog, "openSaveButton").PerformClick();
        });
        Assert.Equal(2, Ui.Field<DataGridView>(view, "dgvTextFile").ColumnCount);
    }
}
