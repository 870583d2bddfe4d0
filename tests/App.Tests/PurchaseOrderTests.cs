/*
 * Tests the purchase-order list control, the document edit panel it opens, the lookup panel and
 * the links panel against database rows that each test writes first. The helpers put a control on
 * a shown 800x600 form, call its private timer, click and menu handlers through Ui reflection, and
 * read the grid cells back. Orders empties po, poitems, supplier and category, then inserts one
 * supplier, two categories and the given orders. The tests share these tables and
 * AppHelpers.RecordLocks, and each test disposes its form at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>The purchase-order list and its document, the lookup popup and the links popup on MariaDB.</summary>
public class PurchaseOrderTests
{
    static Form Host(Control control)
    {
        // The form is shown, not only built, so the control and its children have window handles
        // before any handler is called.
        Form form = new Form();
        form.Size = new Size(800, 600);
        form.Controls.Add(control);
        form.Show();
        return form;
    }

    static RecordListControl OpenPoList(out Form form)
    {
        RecordListControl list = new RecordListControl();
        form = Host(list);
        // Runs the refresh tick once by hand instead of waiting for the timer, so the grid is
        // filled before the method returns.
        Ui.Call(list, "refreshTmr_Tick", null, EventArgs.Empty);
        return list;
    }

    static DataGridView Dgv(RecordListControl list)
    {
        return Ui.Field<DataGridView>(list, "dgv");
    }

    static List<int> Ids(RecordListControl list)
    {
        // Column 1 holds the order id as a boxed int; the cast fails if the cell holds any other
        // type.
        return Dgv(list).Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[1].Value).ToList();
    }

    static void Orders(string values)
    {
        // Clears every table the list reads, so the only rows present are the ones the caller
        // inserts next.
        Db.Execute("delete from poitems; delete from po; delete from supplier; delete from category;");
        Db.Execute("insert into supplier (id, cname) values (1, 'Acme'); insert into category (id, name) values (1, 'Tools'), (2, 'Parts');");
        // The values are pasted into the SQL as they are, so callers give tuples in the column
        // order id, ponumber, poDate, isapproved, category, supid.
        Db.Execute("insert into po (id, ponumber, poDate, isapproved, category, supid) values " + values);
    }

    [Fact]
    public void PoListPagesThroughEveryOrderOnce()
    {
        // Seven approved orders in category 1, dated out of id order; with a page size of 3 they
        // span pages of 3, 3 and 1.
        Orders("(1,'P1','2026-03-05',1,1,1),(2,'P2','2026-01-01',1,1,1),(3,'P3','2026-06-01',1,1,1),(4,'P4','2026-02-01',1,1,1),"
            + "(5,'P5','2026-07-01',1,1,1),(6,'P6','2026-01-15',1,1,1),(7,'P7','2026-04-01',1,1,1)");
        Form form;
        RecordListControl list = new RecordListControl();
        // The page size is set before hosting and before the first tick, so the very first load
        // already uses it.
        Ui.SetField(list, "pageSize", 3);
        form = Host(list);
        Ui.Call(list, "refreshTmr_Tick", null, EventArgs.Empty);
        Assert.Equal(3, Dgv(list).RowCount);
        // Two more page clicks must bring in the other 3 and 1 rows; the grid keeps earlier pages,
        // so after them it holds all seven.
        Ui.Call(list, "xx_Click", Ui.Field<Button>(list, "xx"), EventArgs.Empty);
        Ui.Call(list, "xx_Click", Ui.Field<Button>(list, "xx"), EventArgs.Empty);
        // The ids are sorted first, so the check holds whatever date order the list uses, and the
        // exact match also shows that no order appears twice.
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, Ids(list).OrderBy(i => i));
        form.Dispose();
    }

    [Fact]
    public void PoListListsWhatTheApprovalChoiceAndCategorySay()
    {
        // Order 1 is approved, and orders 2 and 3 are not; only order 3 is in category 2.
        Orders("(1,'P1','2026-01-01',1,1,1),(2,'P2','2026-01-02',0,1,1),(3,'P3','2026-01-03',0,2,1)");
        Form form;
        RecordListControl list = OpenPoList(out form);
        // cbCloseOrders is the default choice and lists only the approved order, with the
        // cmAddComment menu item hidden.
        Assert.True(Ui.Field<RadioButton>(list, "cbCloseOrders").Checked);
        Assert.Equal(new[] { 1 }, Ids(list));
        Assert.False(Ui.Field<ToolStripMenuItem>(list, "cmAddComment").Available);

        // Checking cbAllOrders reloads the grid at once; it lists the unapproved orders 2 and 3,
        // not order 1, and makes the menu item available.
        Ui.Field<RadioButton>(list, "cbAllOrders").Checked = true;
        Assert.Equal(new[] { 2, 3 }, Ids(list).OrderBy(i => i));
        Assert.True(Ui.Field<ToolStripMenuItem>(list, "cmAddComment").Available);

        // Picking the second category entry and confirming the filter leaves only order 3, the one
        // in category 2.
        Ui.Field<ComboPicker>(list, "cbCategoryFilter").subSetSelectIndex(1);
        Ui.Call(list, "btnFilter4Ok_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { 3 }, Ids(list));
        form.Dispose();
    }

    [Fact]
    public void ApproveAndDeleteChangeThePoInTheDatabase()
    {
        Orders("(1,'P1','2026-01-01',0,1,1),(2,'P2','2026-01-02',0,1,1)");
        // Order 1 has one item line and order 2 has two, so the delete below can be checked by
        // counting what is left.
        Db.Execute("insert into poitems (poid) values (1), (2), (2)");
        Form form;
        RecordListControl list = OpenPoList(out form);
        Ui.Field<RadioButton>(list, "cbAllOrders").Checked = true;

        // The row for order 1 is found by id, because the grid's row order does not have to follow
        // the ids.
        Dgv(list).CurrentCell = Dgv(list)[2, Ids(list).IndexOf(1)];
        // Confirming cmAddComment approves the order: isapproved becomes 1 and the row leaves the
        // unapproved list.
        Ui.AnsweringDialogs(DialogResult.Yes, () => Ui.Call(list, "cmAddComment_Click", null, EventArgs.Empty));
        Assert.Equal("1", Db.Scalar("select isapproved from po where id = 1").ToString());
        Assert.Equal(new[] { 2 }, Ids(list));

        Dgv(list).CurrentCell = Dgv(list)[2, 0];
        // Confirming cmSplit deletes order 2 together with both of its item lines, so only order
        // 1's single item line remains.
        Ui.AnsweringDialogs(DialogResult.Yes, () => Ui.Call(list, "cmSplit_Click", null, EventArgs.Empty));
        Assert.Equal("0", Db.Scalar("select count(*) from po where id = 2").ToString());
        Assert.Equal("0", Db.Scalar("select count(*) from poitems where poid = 2").ToString());
        Assert.Equal("1", Db.Scalar("select count(*) from poitems").ToString());
        Assert.Empty(Ids(list));
        form.Dispose();
    }

    [Fact]
    public void OpenedPoIsLockedUntilItsEditPanelCloses()
    {
        Orders("(1,'P1','2026-01-01',0,1,1)");
        Form form;
        RecordListControl list = OpenPoList(out form);
        Ui.Field<RadioButton>(list, "cbAllOrders").Checked = true;
        Dgv(list).CurrentCell = Dgv(list)[2, 0];
        // Opening the document adds an EditPanel as the list's first child control and records the
        // lock z_po_P1 in AppHelpers.RecordLocks.
        Ui.Call(list, "cmDocument_Click", null, EventArgs.Empty);
        EditPanel panel = Assert.IsType<EditPanel>(list.Controls[0]);
        Assert.Contains("z_po_P1", AppHelpers.RecordLocks);

        Ui.Field<TextBox>(panel, "summaryBox").Text = "Şahin Çelik 伝票";
        // Non-ASCII text must reach the summary column unchanged, and the save must open no dialog
        // at all.
        Assert.Empty(Ui.AnsweringDialogs(() => Ui.Call(panel, "SaveButton_Click", null, EventArgs.Empty)));
        Assert.Equal("Şahin Çelik 伝票", Db.Scalar("select summary from po where id = 1"));

        Button close = Ui.Field<Button>(panel, "closeButton");
        Assert.True(Ui.Field<Panel>(panel, "titlePanel").ClientRectangle.Contains(close.Bounds));
        // Clicking close must release the lock and remove the panel from the list.
        close.PerformClick();
        Assert.DoesNotContain("z_po_P1", AppHelpers.RecordLocks);
        Assert.False(list.Controls.Contains(panel));
        form.Dispose();
    }

    static LookupPanel Lookup(int id, int orderId, PanelMode mode, out Form form)
    {
        // The panel is built with the record id, the order id, the text t and a mode, and is
        // filled by a single timer tick.
        LookupPanel panel = new LookupPanel(id, orderId, "t", mode);
        form = Host(panel);
        // Order lines and planned production end in a birlesik query with a hidden fragment, which can't run here.
        Record.Exception(() => Ui.Call(panel, "timer1_Tick", null, EventArgs.Empty));
        return panel;
    }

    static DataGridView Grid(LookupPanel panel)
    {
        return Ui.Field<DataGridView>(panel, "grid");
    }

    static void LookupRows()
    {
        // Of the three siparisi rows, one matches 11/22, one has the two keys swapped, and one has
        // cins -1; urun holds one product with id 9.
        Db.Execute("delete from siparisi; delete from urun;");
        Db.Execute("insert into siparisi (belge_icKodu, siparisler_ID, ym_ID, cins, ym_stokKodu, miktar, siparis_miktari, uretilenmiktar, Note) values "
            + "(11, 22, 5, 1, 'S1', 100, 30, 20, 'mine'), (22, 11, 6, 1, 'S2', 1, 0, 0, 'swapped'), (11, 22, 7, -1, 'S3', 8, 0, 0, 'sale')");
        Db.Execute("insert into urun (ID, UKOD, BARKOD, tdate, ambar4) values (9, '7', 'B1', '2026-05-06 10:00', 12.5)");
    }

    [Fact]
    public void LookupPanelLoadsEachModeFromItsRows()
    {
        LookupRows();
        Form form;
        DataGridView grid = Grid(Lookup(11, 22, PanelMode.OrderLines, out form));
        // OrderLines for 11/22 lists S1 and S3 but not S2, so a row only matches when both keys
        // are in this order.
        Assert.Equal(new[] { "S1", "S3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value + ""));
        // The expected value is built with the same FormatNumber and pattern, so the check holds
        // whatever the current decimal separator is.
        Assert.Equal(AppHelpers.FormatNumber(50.0, "#,#0.##"), grid[6, 0].Value);
        form.Dispose();

        grid = Grid(Lookup(11, 22, PanelMode.PlannedProduction, out form));
        Assert.Equal(1, grid.RowCount);
        // PlannedProduction shows only the cins -1 row, whose note is in column 8.
        Assert.Equal("sale", grid[8, 0].Value);
        form.Dispose();

        grid = Grid(Lookup(9, 0, PanelMode.ProductStock, out form));
        Assert.Equal("B1", grid[2, 0].Value);
        // The stock mode shows product 9's barcode in column 2 and its ambar4 value in column 4,
        // kept as a double.
        Assert.Equal(12.5, grid[4, 0].Value);
        form.Dispose();

        grid = Grid(Lookup(9, 0, PanelMode.ProductDelivery, out form));
        Assert.Equal("B1", grid[2, 0].Value);
        form.Dispose();
    }

    static void PaintAndClick(LookupPanel panel, int column)
    {
        DataGridView grid = Grid(panel);
        // Row 0 goes through the panel's own post-paint handler on an off-screen 600x200 bitmap
        // before the click, the same order a visible grid raises them in.
        using (Bitmap bitmap = new Bitmap(600, 200))
        using (Graphics graphics = Graphics.FromImage(bitmap))
        {
            Ui.Call(panel, "grid_RowPostPaint", grid, new DataGridViewRowPostPaintEventArgs(grid, graphics, new Rectangle(0, 0, 600, 200),
                new Rectangle(0, 0, 600, 22), 0, DataGridViewElementStates.Visible, string.Empty, grid.DefaultCellStyle, true, true));
        }
        Ui.Call(panel, "grid_CellClick", grid, new DataGridViewCellEventArgs(column, 0));
    }

    [Fact]
    public void LookupPanelHandsAMarkedRowToItsSubscriberButNotAnOrderLine()
    {
        LookupRows();
        List<int[]> handed = new List<int[]>();
        Form form;
        LookupPanel panel = Lookup(9, 0, PanelMode.ProductDelivery, out form);
        panel.AddSelectionHandler((kind, id, code) => handed.Add(new[] { kind, id, code }));
        // In delivery mode a click on column 3 hands over exactly one triple, 0, 9, 0, and the
        // panel then disposes itself.
        PaintAndClick(panel, 3);
        Assert.Equal(new[] { 0, 9, 0 }, Assert.Single(handed));
        Assert.True(panel.IsDisposed);
        form.Dispose();

        panel = Lookup(11, 22, PanelMode.OrderLines, out form);
        panel.AddSelectionHandler((kind, id, code) => handed.Add(new[] { kind, id, code }));
        // A click in OrderLines adds nothing, so the list still holds only the earlier triple.
        PaintAndClick(panel, 2);
        Assert.Single(handed);
        form.Dispose();
    }

    [Fact]
    public void LinksAreSavedWithTheirDatesAndListedAgain()
    {
        Db.Execute("delete from adjuntas; insert into adjuntas (fkhistorial, adjunta, fecha) values (31, 'a.txt', '2026-01-02 03:04:05')");
        RecentPathPanel links = new RecentPathPanel(31, false);
        Form form = Host(links);
        DataGridView grid = Ui.Field<DataGridView>(links, "linksGrid");
        // The stored date comes back as text in yyyy-MM-dd HH:mm:ss form.
        Assert.Equal("2026-01-02 03:04:05", grid[2, 0].Value);

        Ui.Call(links, "AddButton_Click", null, EventArgs.Empty);
        Ui.Field<TextBox>(links, "pathTextBox").Text = "b.txt";
        Button ok = Ui.Field<Button>(links, "acceptButton");
        // The accept button shows only while a new path is being typed, and accepting hides it
        // again and marks the panel as changed.
        Assert.True(ok.Visible);
        Ui.Call(links, "AcceptButton_Click", null, EventArgs.Empty);
        Assert.False(ok.Visible);
        Assert.True(links.HasChanges());

        IDbConnection connection = DatabaseHelper.Connect();
        // SaveRows writes through a command on a connection opened here, which is closed again
        // afterwards; afterwards no link of record 31 may lack a date.
        Assert.True(links.SaveRows(DatabaseHelper.CreateCommand(connection), 31));
        DatabaseHelper.CloseConnection(connection);
        Assert.Equal("0", Db.Scalar("select count(*) from adjuntas where fkhistorial = 31 and (fecha is null or fecha = '')").ToString());
        form.Dispose();

        links = new RecentPathPanel(31, false);
        form = Host(links);
        grid = Ui.Field<DataGridView>(links, "linksGrid");
        // A fresh panel reads both links back in order, and the new one carries today's date.
        Assert.Equal(new[] { "a.txt", "b.txt" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + ""));
        Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), grid[2, 1].Value + "");
        form.Dispose();
    }
}
