/*
 * Tests goods receipts, job line totals, kanban lists and work-order filters against the test
 * MariaDB. Tables are seeded with Db.Execute and results are read back as text through Db.Scalar.
 * Receipt builds a mode-4 DisplayPanel whose grid is filled cell by cell; SaveEntry then runs, and
 * the receipt (_hr, _dr), stock (_sd), purchase-order (_oc, _oca) and history (_hst) rows are
 * checked. Kanban tests put a RecordGridView on a form and let its first page fail. Slips are then
 * fed in through QueueAdd and QueueToggle, and either an activated caption bar or FinishHost makes
 * the list pull them.
 */
using System;
using System.Windows.Forms;
using Xunit;

public class JobsTests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so this runs before each one.
    /// </summary>
    public JobsTests()
    {
        // The saves tell the main window of the records they make.
        Ui.EnsureMainWindow();
    }

    private static string Text(string sql)
    {
        // Convert.ToString turns a null or DBNull result into an empty string, and numbers take
        // the current culture's format, as in the "2.5" compared below.
        return Convert.ToString(Db.Scalar(sql));
    }

    // A receipt panel for purchase order po, its grid laid out as the mode-4 load does, one row per line:
    // PO line id, item, ordered, received before, delivered now, price.
    private static DisplayPanel Receipt(int po, params double[][] lines)
    {
        DisplayPanel panel = new DisplayPanel(4);
        panel.SetRecordId(po);
        Ui.Call(panel, "ConfigureGridColumns");
        DataGridView grid = Ui.Field<DataGridView>(panel, "itemsGrid");
        // Each line is {PO line id, item, ordered, received before, delivered now, price}, spread
        // into grid columns 1, 2, 11, 12, 13 and 10.
        foreach (double[] line in lines)
        {
            int row = grid.Rows.Add();
            grid[1, row].Value = line[0].ToString();
            grid[2, row].Value = line[1].ToString();
            grid[3, row].Value = "R1";
            grid[4, row].Value = "MP";
            grid[10, row].Value = line[5].ToString();
            grid[11, row].Value = line[2].ToString();
            grid[12, row].Value = line[3].ToString();
            grid[13, row].Value = line[4].ToString();
            // This date must reappear as the purchase order's oca_fechaVencimiento after the save.
            grid[14, row].Value = "2031-05-20";
        }
        // For po 901 this gives "0901-003", the h_movId looked up in _hst.
        Ui.Field<TextBox>(panel, "amountBox").Text = po.ToString().PadLeft(4, '0') + "-003";
        return panel;
    }

    [Fact]
    public void GoodsReceiptSavesHeaderAndLinesAndUpdatesStockAndPurchaseOrder()
    {
        Db.Execute("INSERT INTO _oca (oca_id, oca_observaciones) VALUES (901, '')");
        Db.Execute("INSERT INTO _oc (oc_id, oc_EntPendiente) VALUES (9011, 10), (9012, 8)");
        // Only item 501 starts with stock, 50 in depot 1; item 502 has no row yet.
        Db.Execute("INSERT INTO _sd (sd_insumo, sd_deposito, sd_cantidad) VALUES (501, 1, 50)");
        // Line 9011 is delivered in full (10 of 10), line 9012 in part (3 of 8, 1 received before).
        DisplayPanel panel = Receipt(901, new double[] { 9011, 501, 10, 0, 10, 2.5 }, new double[] { 9012, 502, 8, 1, 3, 4 });

        // A failed save shows a message box; it is closed so the test goes on to fail on the data.
        Ui.AnsweringDialogs(() => Assert.True((bool)Ui.Call(panel, "SaveEntry")));

        int receipt = panel.GetSourceId();
        Assert.True(receipt > 0);
        // A successful save gives the panel a new receipt id and switches it from mode 4 to mode
        // 5.
        Assert.Equal(5, panel.GetMode());
        Assert.Equal("901|3|1", Text("SELECT CONCAT(hr_ocodigo, '|', hr_orden, '|', hr_depositoO) FROM _hr WHERE hr_id = " + receipt));
        // d_pendiente is ordered minus received before minus delivered now: 10 − 0 − 10 = 0 and 8
        // − 1 − 3 = 4; d_monto is the price.
        Assert.Equal("501 10 0 2.5,502 3 4 4", Text("SELECT GROUP_CONCAT(CONCAT_WS(' ', d_insumo, d_cantidad, d_pendiente, d_monto) ORDER BY d_insumo) FROM _dr WHERE d_unidad = " + receipt));
        // The delivered quantity is taken out of stock: 50 − 10 = 40 for 501, and 0 − 3 = −3 for
        // 502, whose row is created.
        Assert.Equal("40", Text("SELECT sd_cantidad FROM _sd WHERE sd_insumo = 501 AND sd_deposito = 1"));
        Assert.Equal("-3", Text("SELECT sd_cantidad FROM _sd WHERE sd_insumo = 502 AND sd_deposito = 1"));
        Assert.Equal("0 SI", Text("SELECT CONCAT_WS(' ', oc_EntPendiente, oc_entregada) FROM _oc WHERE oc_id = 9011"));
        Assert.Equal("5 4", Text("SELECT CONCAT_WS(' ', oc_EntPendiente, oc_cantidadPendiente) FROM _oc WHERE oc_id = 9012"));
        // One ET history movement is written per line, both under the receipt number 0901-003.
        Assert.Equal("2", Text("SELECT COUNT(*) FROM _hst WHERE h_movAcCod = 'ET' AND h_movId = '0901-003'"));
        Assert.Equal("2031-05-20", Text("SELECT DATE_FORMAT(oca_fechaVencimiento, '%Y-%m-%d') FROM _oca WHERE oca_id = 901"));
    }

    [Fact]
    public void FractionalDeliveriesThatCoverTheOrderMarkItDelivered()
    {
        Db.Execute("INSERT INTO _oca (oca_id, oca_observaciones) VALUES (904, '')");
        Db.Execute("INSERT INTO _oc (oc_id, oc_EntPendiente) VALUES (9041, 0.8)");
        // 0.1 received before and 0.7 now make the 0.8 ordered.
        DisplayPanel panel = Receipt(904, new double[] { 9041, 801, 0.8, 0.1, 0.7, 1 });

        Ui.AnsweringDialogs(() => Assert.True((bool)Ui.Call(panel, "SaveEntry")));

        Assert.Equal("SI", Text("SELECT oc_entregada FROM _oc WHERE oc_id = 9041"));
    }

    [Fact]
    public void EditedReceiptRewritesItsOwnHeaderAndLinesOnly()
    {
        // Receipt 9203 is for purchase order 902; a receipt row whose id equals the PO id must stay as it is.
        Db.Execute("INSERT INTO _hr (hr_id, hr_orden) VALUES (902, 'other'), (9203, '7')");
        Db.Execute("INSERT INTO _dr (d_unidad, d_insumo, d_cantidad) VALUES (9203, 601, 1), (9203, 602, 1)");
        DisplayPanel panel = Receipt(902, new double[] { 9021, 601, 5, 0, 2, 1 });
        // The panel edits existing receipt 9203, while its record id, 902, equals another
        // receipt's id.
        panel.SetSourceId(9203);
        Ui.SetField(panel, "editMode", true);
        Ui.Field<TextBox>(panel, "nameBox").Text = "7";
        // nameBox holds the receipt's current hr_orden, "7", and categoryNoteBox holds the new
        // one.
        Ui.Field<TextBox>(panel, "categoryNoteBox").Text = "N-5";

        Ui.AnsweringDialogs(() => Assert.True((bool)Ui.Call(panel, "SaveEntry")));

        Assert.Equal("N-5", Text("SELECT hr_orden FROM _hr WHERE hr_id = 9203"));
        Assert.Equal("other", Text("SELECT hr_orden FROM _hr WHERE hr_id = 902"));
        // Both old lines of 9203 are replaced by the single grid line, whose pending is 5 − 0 − 2
        // = 3.
        Assert.Equal("601 2 3", Text("SELECT GROUP_CONCAT(CONCAT_WS(' ', d_insumo, d_cantidad, d_pendiente)) FROM _dr WHERE d_unidad = 9203"));
    }

    [Fact]
    public void LineTotalsFollowQuantityInJobsAndDeliveryInReceipts()
    {
        DisplayPanel job = new DisplayPanel(2);
        Ui.Call(job, "ConfigureGridColumns");
        DataGridView grid = Ui.Field<DataGridView>(job, "itemsGrid");
        grid.Rows.Add();
        grid[10, 0].Value = "2.5";
        grid[11, 0].Value = "3";
        // In mode 2 the total is price × quantity: 2.5 × 3 = 7.5.
        Assert.Equal(AppHelpers.FormatNumber(7.5, AppHelpers.NumberFormat), grid[15, 0].Value);
        Ui.Field<TextBox>(job, "amountBox3").Text = "10";
        // Changing amountBox3 recalculates the subtotal box.
        Assert.NotEqual(string.Empty, Ui.Field<TextBox>(job, "subtotalBox").Text);

        DisplayPanel receipt = Receipt(903, new double[] { 9031, 701, 8, 0, 0, 2.5 });
        grid = Ui.Field<DataGridView>(receipt, "itemsGrid");
        grid[13, 0].Value = "4";
        // In a receipt the total uses the delivered quantity, 4 × 2.5 = 10, not the ordered 8,
        // which would give 20.
        Assert.Equal(AppHelpers.FormatNumber(10.0, AppHelpers.NumberFormat), grid[15, 0].Value);
    }

    // A kanban list of the given kind on a form, with the main button its host clicks.
    private static RecordGridView KanbanList(int kind)
    {
        // The list's host clicks AppHelpers.MainButton, so a fresh button is set before the view
        // is made.
        AppHelpers.MainButton = new Button();
        RecordGridView view = new RecordGridView(kind);
        Form host = new Form();
        host.Controls.Add(view);
        // The first page's SQL is hidden and fails here; its columns are laid out before the query.
        Assert.ThrowsAny<Exception>(() => Ui.Call(view, "startTimer_Tick", null, EventArgs.Empty));
        return view;
    }

    [Fact]
    public void KanbanListTakesNewSlipsWhenItsCaptionBarIsActivated()
    {
        Db.Execute("INSERT INTO piq.kanban (kanbanQty, prtqty, labelQty, prt_dt, inusr) VALUES (8801, 42, 'L-1', '2030-01-02', 'ann'), (8802, 0, 'L-2', '2030-01-03', 'bob')");
        RecordGridView view = KanbanList(2);
        view.QueueAdd(8801);
        view.QueueAdd(8802);
        CaptionBar bar = new CaptionBar();
        bar.TargetControl = view;
        // Activating the bar makes the list take in the queued slips.
        bar.SetActive(true);

        DataGridView grid = Ui.Field<DataGridView>(view, "dataGrid");
        Assert.Equal(2, grid.RowCount);
        // A nonzero prtqty is shown zero-padded to four digits (42 → 0042); a zero prtqty shows
        // the labelQty instead, as for 8802.
        Assert.Equal("8801 0042 ann", grid[2, 0].Value + " " + grid[3, 0].Value + " " + grid[11, 0].Value);
        Assert.Equal("8802 L-2 bob", grid[2, 1].Value + " " + grid[3, 1].Value + " " + grid[11, 1].Value);
    }

    [Fact]
    public void TransferListRefreshesQueuedSlipsStillFlaggedAndTakesOffTheOthers()
    {
        // Slips 8821 and 8824 carry ikeiflg 1; 8822 and 8823 carry 0.
        Db.Execute("INSERT INTO piq.kanban (kanbanQty, prtqty, labelQty, inusr, ikeiflg) VALUES (8821, 0, 'L-21', 'cy', 1), (8822, 0, 'L-22', 'cy', 0), (8823, 0, 'L-23', 'cy', 0), (8824, 0, 'L-24', 'cy', 1)");
        RecordGridView view = KanbanList(8);
        DataGridView grid = Ui.Field<DataGridView>(view, "dataGrid");
        grid.Rows.Add(3);
        for (int row = 0; row < 3; row++)
        {
            grid[2, row].Value = 8822 + row;
            // Rows 8822, 8823 and 8824 are listed and toggled into the queue; 8821 is queued
            // without being listed.
            view.QueueToggle(8822 + row);
        }
        view.QueueAdd(8821);

        view.FinishHost();

        // 8822 and 8823, no longer flagged, are taken off; 8824 stays and is refreshed, and 8821
        // is appended after it.
        Assert.Equal(2, grid.RowCount);
        Assert.Equal("8824 L-24,8821 L-21", grid[2, 0].Value + " " + grid[3, 0].Value + "," + grid[2, 1].Value + " " + grid[3, 1].Value);
    }

    [Fact]
    public void AKanbanSlipWhoseDeleteFailsIsToldAndStaysListed()
    {
        RecordGridView view = KanbanList(2);
        DataGridView grid = Ui.Field<DataGridView>(view, "dataGrid");
        grid.Rows.Add();
        grid[2, 0].Value = 8831;
        // The slip's row is made current before RemoveRecord runs.
        grid.CurrentCell = grid[3, 0];

        // The delete's SQL is hidden, so the server refuses it here.
        Assert.Single(Ui.AnsweringDialogs(() => Ui.Call(view, "RemoveRecord", 8831, string.Empty, false)));
        // After the failed delete the row is still there.
        Assert.Equal(1, grid.RowCount);
    }

    [Fact]
    public void WorkOrderRefreshGoesBackToTheDefaultLocation()
    {
        RecordGridPanel3 panel = new RecordGridPanel3(null, 13);
        // The filter is moved away from the default location before the refresh.
        Ui.SetField(panel, "filterId", AppHelpers.CurrentLocationId + 5);
        // The list's SQL is hidden and fails here, after the filter has been reset.
        Assert.ThrowsAny<Exception>(() => Ui.Call(panel, "RefreshButton_Click", null, EventArgs.Empty));
        // The reset must happen before the list query runs, so it holds even though the query then
        // throws.
        Assert.Equal(AppHelpers.CurrentLocationId, Ui.Field<int>(panel, "filterId"));
    }

    [Fact]
    public void WorkOrderFilterButtonShowsTheLocationsToChooseFrom()
    {
        var names = AppHelpers.LocationNames;
        AppHelpers.LocationNames = new System.Collections.Generic.List<string> { "A", "B" };
        try
        {
            using (var host = new Form())
            {
                RecordGridPanel3 panel = new RecordGridPanel3(null, 13);
                host.Controls.Add(panel);
                // The host form is shown so that the combo's Visible can report true; a control on
                // a form never shown reports false.
                Ui.AnsweringDialogs(() => host.Show());
                Ui.Call(panel, "FilterButton_Click", null, EventArgs.Empty);
                ComboBox filter = Ui.Field<ComboBox>(panel, "filterCombo");
                // One entry for each of the two location names set above.
                Assert.Equal(2, filter.Items.Count);
                Assert.True(filter.Visible);
            }
        }
        finally
        {
            AppHelpers.LocationNames = names;
        }
    }
}
