/*
 * Tests RecordEditor opened as a new order (first argument 0, second 1), and also the
 * CacheSettingsPanel. NewOrder puts the editor on a form that is never shown and runs its first
 * timer tick, which must throw; the grid must already be set up by then. AddLine passes a row of a
 * 20-column grid to AddRowFromTemplate and returns the index of the new line. Later tests type
 * into cells and boxes, call private handlers, and answer the export, save and settings dialogs
 * through Ui.AnsweringDialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The purchase order / quote editor as the sidebar opens it (module 36: new order), driven through
/// its grid and handlers up to where the hidden SQL begins; and the settings screen.
/// </summary>
public class RecordEditorTests
{
    /// <summary>A new order; its first tick sets up the grid and then stops at the hidden supplier query.</summary>
    private static RecordEditor NewOrder(out DataGridView grid)
    {
        Db.Use();
        RecordEditor editor = new RecordEditor(0, 1);
        Form host = new Form();
        host.Controls.Add(editor);
        // The tick is required to throw; everything the tests use next has to be in place before
        // that point.
        Assert.ThrowsAny<Exception>(() => Ui.Call(editor, "timer_Tick", null, null));
        grid = Ui.Field<DataGridView>(editor, "grid");
        return editor;
    }

    /// <summary>Adds a line as the item search panel hands it over (3 item id, 4 name, 12 price, 13 quantity).</summary>
    private static int AddLine(RecordEditor editor, string name, string price, string quantity)
    {
        // The grid has 20 columns so that index 19 exists; only columns 3, 4, 11, 12, 13 and 19
        // are filled.
        DataGridView search = new DataGridView { ColumnCount = 20 };
        search.Rows.Add();
        search[3, 0].Value = 5;
        search[4, 0].Value = name;
        search[11, 0].Value = "1";
        search[12, 0].Value = price;
        search[13, 0].Value = quantity;
        search[19, 0].Value = 7;
        editor.AddRowFromTemplate(search.Rows[0]);
        DataGridView grid = Ui.Field<DataGridView>(editor, "grid");
        // Mono inserts a replaced cell (the row button, column 3) instead of replacing it, which
        // shifts the cells written before it; the name is written again where the grid shows it.
        grid[5, grid.RowCount - 1].Value = name;
        // The new line is always appended, so its index is the last row.
        return grid.RowCount - 1;
    }

    private static IEnumerable<Control> All(Control parent)
    {
        // Flattens the whole control tree depth-first, each parent before its children, so dialogs
        // can be searched for any nested control.
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }

    [Fact]
    public void TypedQuantityAndPriceGiveTheLineAmount()
    {
        DataGridView grid;
        RecordEditor editor = NewOrder(out grid);
        // A price of 2.5 and a quantity of 3 give 7.5 in column 15. string.Concat turns a null
        // cell into an empty string, which parses as 0.
        int row = AddLine(editor, "Bolt", "2.5", "3");
        Assert.Equal(7.5, AppHelpers.ParseNumber(string.Concat(grid[15, row].Value)));
        // In the editor grid, column 11 is the quantity and column 14 the price: 4 × 1.25
        // recalculates the amount to 5.0.
        grid[11, row].Value = "4";
        grid[14, row].Value = "1.25";
        Assert.Equal(5.0, AppHelpers.ParseNumber(string.Concat(grid[15, row].Value)));
    }

    [Fact]
    public void ChargeBoxesTakeOneLeadingMinusAndOneSeparator()
    {
        DataGridView grid;
        RecordEditor editor = NewOrder(out grid);
        TextBox charge = Ui.Field<TextBox>(editor, "txtCharge1");
        // Sets the box text, then sends one key through the handler; a KeyChar of \0 afterwards
        // means the key was rejected.
        Func<string, char, char> press = (text, key) =>
        {
            charge.Text = text;
            KeyPressEventArgs args = new KeyPressEventArgs(key);
            Ui.Call(editor, "amount_KeyPress", charge, args);
            return args.KeyChar;
        };
        char separator = AppHelpers.DecimalSeparator;
        // A minus sign is taken only in an empty box, the separator only once, letters never, and
        // digits always.
        Assert.Equal('-', press(string.Empty, '-'));
        Assert.Equal('\0', press("-5", '-'));
        Assert.Equal(separator, press("5", separator));
        Assert.Equal('\0', press("5" + separator + "1", separator));
        Assert.Equal('\0', press("5", 'x'));
        Assert.Equal('7', press("5", '7'));
    }

    [Fact]
    public void ExportWritesTheVisibleLinesInTheChosenEncoding()
    {
        DataGridView grid;
        RecordEditor editor = NewOrder(out grid);
        // Only the first line has non-ASCII letters; the third line is hidden, as a deleted line
        // is.
        AddLine(editor, "Größe M", "2", "3");
        AddLine(editor, "Nut", "1", "10");
        int deleted = AddLine(editor, "Washer", "1", "1");
        grid.Rows[deleted].Visible = false;
        editor.SetMode(3);
        // With ExportEncoding at 0 the export asks for an encoding, and the answer below picks
        // list entry 1.
        AppHelpers.ExportEncoding = 0;
        string path = Path.Combine(Path.GetTempPath(), "order-export-" + Guid.NewGuid().ToString("N") + ".csv");
        List<string> shown = new List<string>();
        // The encoding dialog gets entry 1 and OK; the save dialog is found by its editable combo
        // and its Save button and given the path; any other dialog is cancelled.
        Ui.AnsweringDialogs(() => Ui.Call(editor, "btnExport_Click", null, EventArgs.Empty), form =>
        {
            shown.Add(form.GetType().Name);
            if (form is EncodingDialog)
            {
                All(form).OfType<ListBox>().Single().SelectedIndex = 1;
                form.DialogResult = DialogResult.OK;
                return;
            }
            ComboBox fileName = All(form).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            Button save = All(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", string.Empty) == "Save");
            if (fileName == null || save == null)
            {
                form.DialogResult = DialogResult.Cancel;
                return;
            }
            fileName.Text = path;
            save.PerformClick();
        });
        // The only non-ASCII text is in row 0, so the encoding is asked for only if the scan reads it.
        Assert.Equal("EncodingDialog", shown.First());
        byte[] bytes = File.ReadAllBytes(path);
        // FF FE is the little-endian UTF-16 byte order mark, which is why the file is read back
        // with Encoding.Unicode.
        Assert.Equal(new byte[] { 0xFF, 0xFE }, bytes.Take(2).ToArray());
        string[] lines = File.ReadAllLines(path, Encoding.Unicode);
        // Three lines: a header and the two visible lines; the hidden line is left out.
        Assert.Equal(3, lines.Length);
        Assert.Contains("Größe M", lines[1]);
        Assert.Contains("Nut", lines[2]);
        Assert.DoesNotContain("Washer", string.Join("\n", lines));
        File.Delete(path);
    }

    [Fact]
    public void SaveCountsOnlyTheQuantityOfLinesNotDeleted()
    {
        DataGridView grid;
        RecordEditor editor = NewOrder(out grid);
        Ui.Field<TextBox>(editor, "txtNumber").Text = "0042";
        int kept = AddLine(editor, "Bolt", "2", "1");
        // The kept line's quantity is set to 0 and the other line is hidden, so no visible line
        // has any quantity; saving returns false after exactly one message.
        grid[11, kept].Value = "0";
        int deleted = AddLine(editor, "Nut", "1", "5");
        grid.Rows[deleted].Visible = false;
        List<string> messages = Ui.AnsweringDialogs(DialogResult.Yes, () => Assert.False((bool)Ui.Call(editor, "Save")));
        Assert.StartsWith("s-1692097024", messages.Single());
    }

    [Fact]
    public void ManualNumberIsCheckedTrimmedAndNotEscapedInTheBox()
    {
        DataGridView grid;
        RecordEditor editor = NewOrder(out grid);
        TextBox number = Ui.Field<TextBox>(editor, "txtNumber");
        number.Text = " O'Brien 7 ";
        // The uniqueness check throws here, but the box must already show the trimmed text with
        // its apostrophe unescaped.
        Assert.ThrowsAny<Exception>(() => Ui.Call(editor, "ConfirmNumberUnique"));
        Assert.Equal("O'Brien 7", number.Text);
    }

    [Fact]
    public void SettingsTabsFollowTheEditionAndEditsArePending()
    {
        Db.Use();
        CacheSettingsPanel settings = new CacheSettingsPanel();
        Assert.False(AppHelpers.cwa);
        TabControl tabs = Ui.Field<TabControl>(settings, "tabControl");
        // After the load tick, which throws, the currencies and permissions tabs are not in the
        // tab control while cwa is false.
        Assert.ThrowsAny<Exception>(() => Ui.Call(settings, "LoadTimer_Tick", null, EventArgs.Empty));
        Assert.DoesNotContain(Ui.Field<TabPage>(settings, "currenciesTab"), tabs.TabPages.Cast<TabPage>());
        Assert.DoesNotContain(Ui.Field<TabPage>(settings, "permissionsTab"), tabs.TabPages.Cast<TabPage>());
        // Clearing the flags and then editing one box shows that a single text change counts as a
        // pending change.
        Ui.Call(settings, "ResetChangeFlags");
        Assert.False(settings.HasPendingChanges());
        Ui.Field<TextBox>(settings, "companyNameTextBox").Text = "Acme";
        Assert.True(settings.HasPendingChanges());
    }
}
