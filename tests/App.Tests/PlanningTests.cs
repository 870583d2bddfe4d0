using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>Purchase planning (OrderLinesControl) and stock commitments (DetailEditor) on MariaDB.</summary>
public class PlanningTests
{
    /// <summary>
    /// Runs once before any test of the class, so all tests share one database and one main window.
    /// </summary>
    static PlanningTests()
    {
        Db.Use();
        Ui.EnsureMainWindow();
    }

    /// <summary>An OrderLinesControl of the item with the given om02 lines in its grid, as LoadLines lays them out.</summary>
    static OrderLinesControl Lines(int itemId, params object[][] lines)
    {
        OrderLinesControl control = new OrderLinesControl(itemId, 1);
        DataGridView grid = Ui.Field<DataGridView>(control, "grid");
        // Fourteen columns so that index 13, the edit marker, exists. Each line's six values go to
        // columns 1, 2, 5, 6, 7 and 11 in that order.
        grid.ColumnCount = 14;
        foreach (object[] line in lines)
        {
            int row = grid.Rows.Add();
            grid[1, row].Value = line[0];
            grid[2, row].Value = line[1];
            grid[5, row].Value = line[2];
            grid[6, row].Value = line[3];
            grid[7, row].Value = line[4];
            grid[11, row].Value = line[5];
        }
        return control;
    }

    static void Select(OrderLinesControl control, int row)
    {
        DataGridView grid = Ui.Field<DataGridView>(control, "grid");
        // Making a cell of the row current makes it the row the menu actions work on.
        grid.CurrentCell = grid[1, row];
    }

    [Fact]
    public void OkSavesEachEditedRowWithItsOwnDates()
    {
        // Old lines of item 80 are removed so the test can run again.
        Db.Execute("delete from om02 where om03b_0 = 80");
        Db.Execute("insert into om02 (id, om03b_0, om03_0, qty) values (801, 80, 1, 1), (802, 80, 1, 1)");
        DateTime request = DateTime.Today.AddDays(10);
        OrderLinesControl control = Lines(80,
            new object[] { 801, "4711", request, request.AddDays(4), 3, 1 },
            new object[] { 802, "PO-B", null, null, 7, 0 });
        DataGridView grid = Ui.Field<DataGridView>(control, "grid");
        // Column 13 marks a row as edited. Both rows are marked, so both are saved.
        grid[13, 0].Value = "new";
        grid[13, 1].Value = "new";

        List<string> dialogs = Ui.AnsweringDialogs(DialogResult.OK, () => Ui.Call(control, "OkButton_Click", null, EventArgs.Empty));

        Assert.Empty(dialogs);
        Assert.Equal(request, Convert.ToDateTime(Db.Scalar("select requestdate from om02 where id = 801")));
        // The delivery four days after the request is stored as deliverydate 4. For a type 1 row,
        // the number 4711 goes into poorderid as well as om02_1.
        Assert.Equal("4 4711 4711 3", Db.Scalar("select concat(deliverydate, ' ', poorderid, ' ', om02_1, ' ', qty) from om02 where id = 801"));
        // The second row has no dates: it keeps the no-date placeholder, not the first row's date and offset.
        Assert.Equal(new DateTime(2000, 1, 1), Convert.ToDateTime(Db.Scalar("select requestdate from om02 where id = 802")));
        Assert.Equal("0 0 PO-B 7", Db.Scalar("select concat(deliverydate, ' ', poorderid, ' ', om02_1, ' ', qty) from om02 where id = 802"));
    }

    [Fact]
    public void AddedRequestTakesThePurchaseDatePickedAloneUpToItsHiddenInsert()
    {
        Db.Execute("delete from om02 where om03b_0 = 81");
        OrderLinesControl control = Lines(81);
        Form form = new Form();
        form.Controls.Add(control);
        form.Show();
        // Disabled so its tick cannot reload the control during the test.
        Ui.Field<Timer>(control, "startupTimer").Enabled = false;
        Ui.Call(control, "AddButton_Click", null, EventArgs.Empty);
        Ui.Field<TextBox>(control, "partNumberBox").Text = "P-81";
        Ui.Field<TextBox>(control, "quantityBox").Text = "5";
        DateTimePicker purchase = Ui.Field<DateTimePicker>(control, "purchaseDatePicker");
        purchase.Value = DateTime.Today.AddDays(12);
        // Only the purchase picker is dropped down, so only its date is taken.
        Ui.Call(control, "DatePicker_DropDown", purchase, EventArgs.Empty);

        List<string> dialogs = Ui.AnsweringDialogs(DialogResult.OK, () => Ui.Call(control, "SaveButton_Click", null, EventArgs.Empty));
        form.Dispose();

        // The insert's table and columns are hidden, so it fails here; its error shows the values it was given.
        Assert.Single(dialogs);
        Assert.StartsWith("Err:", dialogs[0]);
        // The error text carries the SQL date of the picked purchase date, which shows that the
        // date reached the insert.
        Assert.Contains(AppHelpers.ToSqlDate(DateTime.Today.AddDays(12)), dialogs[0]);
        // The failed insert leaves no line behind.
        Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from om02 where om03b_0 = 81")));
    }

    [Fact]
    public void DeleteAndRevertFollowTheLinePurchaseType()
    {
        Db.Execute("delete from om02 where om03b_0 = 82");
        Db.Execute("insert into om02 (id, om03b_0, om03_0, poorderid, om02_1, qty, intorderid) values " +
            "(821, 82, 1, 0, '', 4, 0), (822, 82, 1, 77, '77', 6, 0), (823, 82, 1, 0, '', 6, 822), (824, 82, 1, 78, '78', 2, 0)");
        // Returns how many dialogs one delete showed. Errors from the reload are swallowed.
        Func<object[], DialogResult, int> delete = (line, answer) =>
        {
            OrderLinesControl control = Lines(82, line);
            Select(control, 0);
            // After the change LoadLines clears and reloads the grid; its select is hidden, so it ends in an error here.
            return Ui.AnsweringDialogs(answer, () => { try { Ui.Call(control, "DeleteMenuItem_Click", null, EventArgs.Empty); } catch (Exception) { } }).Count;
        };

        Assert.Equal(1, delete(new object[] { 821, "", null, null, 4, 1 }, DialogResult.No));
        Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from om02 where id = 821")));
        Assert.Equal(1, delete(new object[] { 821, "", null, null, 4, 1 }, DialogResult.Yes));
        // Column 11 holds the purchase type: 822 is type 2, 824 is type 0.
        Assert.Equal(1, delete(new object[] { 822, "77", null, null, 6, 2 }, DialogResult.Yes));
        Assert.Equal(1, delete(new object[] { 824, "78", null, null, 2, 0 }, DialogResult.Yes));
        // The request is gone, the PO went with the line booked on it, the type 0 line is back in planning.
        Assert.Equal("824 0 ", Db.Scalar("select group_concat(id, ' ', poorderid, ' ', om02_1) from om02 where om03b_0 = 82"));
    }

    [Fact]
    public void NewPoFromALineOpensTheOrderEntryOfThatLine()
    {
        DisplayPanel host = new DisplayPanel(1);
        OrderLinesControl control = Lines(83, new object[] { 831, "", null, null, 9, 1 });
        host.Controls.Add(control);
        Select(control, 0);

        // The lines control in the host is replaced by an order entry holding the line's quantity
        // 9 and item 83.
        Ui.Call(control, "NewPoMenuItem_Click", null, EventArgs.Empty);

        OrderEntryPanel entry = host.Controls.OfType<OrderEntryPanel>().Single();
        Assert.Equal(9, entry.GetQuantity());
        Assert.Equal(83, entry.GetActiveOrderId());
        Assert.Empty(host.Controls.OfType<DetailEditor>());
        Assert.Empty(host.Controls.OfType<OrderLinesControl>());
    }

    /// <summary>A DetailEditor for administration 7 whose grid holds the rows of two items, as NextButton_Click fills it.</summary>
    static DetailEditor Commitments(bool showNewOrders)
    {
        DetailEditor editor = new DetailEditor(0, 7);
        DataGridView grid = Ui.Field<DataGridView>(editor, "grid");
        // Twenty-two columns so that index 21 exists.
        grid.ColumnCount = 22;
        Ui.Field<ToolStripMenuItem>(editor, "showNewOrdersMenuItem").Checked = showNewOrders;
        // itemIds and itemBalances are parallel lists: item 5 starts at 10 and item 6 at 1.
        Ui.Field<List<int>>(editor, "itemIds").AddRange(new[] { 5, 6 });
        Ui.Field<List<double>>(editor, "itemBalances").AddRange(new[] { 10.0, 1.0 });
        // item, customer, out (11), in (12), delivery, red days
        object[][] rows =
        {
            new object[] { 5, "K5", 4, null, DateTime.Today.AddDays(5), 2 },
            new object[] { 5, "K5", 8, null, DateTime.Today.AddDays(20), 2 },
            new object[] { 5, "K5", null, 5, DateTime.Today.AddDays(25), 0 },
            new object[] { 6, "K6", 1, null, DateTime.Today.AddDays(3), 0 },
        };
        foreach (object[] values in rows)
        {
            int row = grid.Rows.Add();
            grid[1, row].Value = values[0];
            grid[2, row].Value = values[1];
            grid[11, row].Value = values[2];
            grid[12, row].Value = values[3];
            grid[8, row].Value = ((DateTime)values[4]).ToShortDateString();
            grid[19, row].Value = values[5];
            grid[21, row].Value = "True";
        }
        return editor;
    }

    static string Column(DataGridView grid, int column)
    {
        return string.Join("|", grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)));
    }

    [Fact]
    public void BalancesRunPerItemAndTheFirstShortageIsFlagged()
    {
        DetailEditor editor = Commitments(true);
        DataGridView grid = Ui.Field<DataGridView>(editor, "grid");

        Ui.Call(editor, "ComputeBalances");

        // Spacer and header (starting stock) above each item, then the running balance per row.
        Assert.Equal("|10|6|-2|3||1|0", Column(grid, 13));
        Assert.Equal("|||Zet vast||||", Column(grid, 18));
        Assert.Equal("|||2||||", Column(grid, 19));
        // The shortage row's delivery is today plus 20; column 20 holds a date three days earlier.
        Assert.Equal(DateTime.Today.AddDays(17).ToShortDateString(), grid[20, 3].Value);
    }

    [Fact]
    public void WithoutNewOrdersOnlyItemsWithAShortageStay()
    {
        DetailEditor editor = Commitments(false);
        DataGridView grid = Ui.Field<DataGridView>(editor, "grid");

        Ui.Call(editor, "ComputeBalances");

        // Item 6 falls to 0 but never below it, so without new orders its spacer, header and row
        // are all dropped.
        Assert.Equal("|10|6|-2|3", Column(grid, 13));
    }

    [Fact]
    public void PrintSendsTheOverviewToThePrinter()
    {
        DetailEditor editor = Commitments(true);
        Ui.Call(editor, "ComputeBalances");
        int before = PrintedJobs();

        // Exactly one dialog is expected, answered OK.
        List<string> dialogs = Ui.AnsweringDialogs(DialogResult.OK, () => Ui.Call(editor, "PreviewButton_Click", Ui.Field<Button>(editor, "previewButton"), EventArgs.Empty));

        Assert.Single(dialogs);
        Assert.Equal(before + 1, PrintedJobs());
    }

    static int PrintedJobs()
    {
        // Lists the jobs of the print queue named PDF. "-W all" includes completed jobs, so a job
        // that already finished still counts.
        System.Diagnostics.Process lpstat = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("lpstat", "-W all -o PDF") { RedirectStandardOutput = true, UseShellExecute = false });
        string output = lpstat.StandardOutput.ReadToEnd();
        lpstat.WaitForExit();
        // One line per job. Empty output counts as 0.
        return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
    }

    [Fact]
    public void SaveWritesTheLocksForTheAdministrationShown()
    {
        Db.Execute("delete from OrderRegels where OrderID = 5");
        Db.Execute("delete from Werken where ProductieorderID in (9051, 9052)");
        // Order 5 has one line in administration 7 and one in administration 1, while the current
        // location is 1.
        Db.Execute("insert into OrderRegels (OrderRegelID, OrderID, AdministratieID) values (9051, 5, 7), (9052, 5, 1)");
        Db.Execute("insert into Werken (ProductieorderID, AdministratieID, Hoeveelheid) values (9051, 7, 5), (9052, 1, 5)");
        AppHelpers.CurrentLocationId = 1;
        DetailEditor editor = Commitments(true);
        Ui.Call(editor, "ComputeBalances");
        Ui.Field<DataGridView>(editor, "grid")[18, 3].Value = "Vastgezet";

        Ui.Call(editor, "SaveButton_Click", null, EventArgs.Empty);

        // Only the line of administration 7, the one shown, is locked, and its Werken quantity
        // moves from 5 to 0. The line of administration 1 keeps 0 and 5.
        Assert.Equal("9051 1|9052 0", Db.Scalar("select group_concat(OrderRegelID, ' ', Vastgezet order by OrderRegelID separator '|') from OrderRegels where OrderID = 5"));
        Assert.Equal("7 0|1 5", Db.Scalar("select group_concat(AdministratieID, ' ', Hoeveelheid order by ProductieorderID separator '|') from Werken where ProductieorderID in (9051, 9052)"));
    }
}
