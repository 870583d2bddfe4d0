/*
 * Tests CsvImportPanel, opened through ItemEditor's import button, against MRPITEM and MRPTRANS
 * rows. xUnit makes a new instance for each test and calls Dispose afterwards, which stops the
 * answer timer and closes the host form. Pick stores a file path and a filter that the timer
 * Answer uses when the file dialog opens. Answer records each message box and answers it, while
 * the test maps columns in the combo boxes and clicks import. Links reads back the transactions
 * under the container row that NewContainer inserts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The transactions CSV import (CsvImportPanel), opened from an item editor as the program does, on
/// MariaDB. Its file and message dialogs are answered by a timer that runs inside their modal loops.
/// </summary>
public class TransactionImportTests : IDisposable
{
    /// <summary>
    /// The texts of every message box Answer closed since the last Pick, which clears it.
    /// </summary>
    private readonly List<string> messages = new List<string>();
    /// <summary>
    /// Used once: Answer sets it back to null after filling the file dialog, so later file dialogs
    /// are left alone.
    /// </summary>
    private string pickPath;
    private int pickFilter;
    private Timer answerer;
    private Form host;

    [Fact]
    public void NewRowsAreInsertedAndLinkedUnderTheContainer()
    {
        int container = NewContainer();
        ItemEditor editor;
        CsvImportPanel panel = Open(container, out editor);
        Pick(panel, Csv("Bolt,1001,ACME,4\nNut,1002,ACME,2.5\n"), 1);
        ImportNameOrderIdManufacturerAndQuantity(panel);

        Assert.Contains("Import done.", messages);
        Assert.Equal("transaction name", Ui.Field<DataGridView>(panel, "importGrid").Columns[0].HeaderText);
        // One Bolt row is created with ITEMTYPE 6 and the manufacturer taken from the file.
        Assert.Equal("1 6 ACME", Db.Scalar("SELECT CONCAT(COUNT(*), ' ', MIN(ITEMTYPE), ' ', MIN(MFR)) FROM MRPITEM WHERE NAME='Bolt' AND ORDERREF='1001'"));
        // Each line becomes a link under the container, with serials 1 and 2 in file order.
        Assert.Equal("Bolt 4 1,Nut 2.5 2", Links(container));
        // The editor takes the recalculated unit price (0 here: the price columns are hidden SQL).
        Assert.NotEqual(string.Empty, Ui.Field<TextBox>(editor, "tbAmount").Text);
    }

    [Fact]
    public void AnExistingRowIsMatchedByNameAndOrderIdAndNotInsertedTwice()
    {
        int container = NewContainer();
        // An existing Washer row with a different manufacturer, which the import must match by
        // name and order reference.
        Db.Execute("INSERT INTO MRPITEM (NAME, MFR, ITEMTYPE, ORDERREF, ORDERITEM) VALUES ('Washer', 'Other', 6, '2001', 2001)");
        ItemEditor editor;
        CsvImportPanel panel = Open(container, out editor);
        Pick(panel, Csv("Washer,2001,ACME,3\n"), 1);
        ImportNameOrderIdManufacturerAndQuantity(panel);

        Assert.DoesNotContain(messages, m => m.StartsWith("Matching transactions were not found"));
        Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM MRPITEM WHERE NAME='Washer'")));
        Assert.Equal("Washer 3 1", Links(container));
    }

    [Fact]
    public void ARowOneLevelDeeperMakesThePreviousRowAPrimaryPurchaseThatHoldsIt()
    {
        int container = NewContainer();
        ItemEditor editor;
        CsvImportPanel panel = Open(container, out editor);
        // A semicolon file read with filter 2 and a header row; quantity is not mapped, so every
        // link gets quantity 0.
        Pick(panel, Csv("Name;Level\nKit;0\nScrew;1\nPin;1\n"), 2);
        Ui.Field<CheckBox>(panel, "headerRowCheckBox").Checked = true;
        Ui.Field<ComboBox>(panel, "nameComboBox").SelectedIndex = 0;
        Ui.Field<ComboBox>(panel, "relatedComboBox").SelectedIndex = 2;
        Ui.Call(panel, "ImportButton_Click", null, EventArgs.Empty);

        Assert.Contains("Import done.", messages);
        Assert.Equal("Kit 0 1", Links(container));
        object kit = Db.Scalar("SELECT ITEMID FROM MRPITEM WHERE NAME='Kit'");
        Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT PURCHORDER FROM MRPITEM WHERE NAME='Kit'")));
        // Kit at level 0 sits under the container with PURCHORDER set to 1, and the level-1 rows
        // Screw and Pin go under Kit as serials 2 and 3.
        Assert.Equal("Screw 0 2,Pin 0 3", Links(Convert.ToInt32(kit)));
    }

    [Fact]
    public void AFileWithABadRowStopsThereAndTheNextCommaFileLoads()
    {
        int container = NewContainer();
        ItemEditor editor;
        CsvImportPanel panel = Open(container, out editor);
        Pick(panel, Csv("A;1\n\"B;2\nC;3\n"), 2);
        Assert.Contains("Error while parsing file. Line 2 cannot be parsed using the current Delimiters.", messages);

        Ui.Call(panel, "ClearButton_Click", null, EventArgs.Empty);
        Pick(panel, Csv("Bolt,1001,ACME,4\n"), 1);
        // After clearing, the comma file loads its 4 data columns plus the 3 extra columns the
        // panel adds.
        Assert.Equal(4 + 3, Ui.Field<DataGridView>(panel, "importGrid").ColumnCount);
        Assert.Equal("Bolt", Ui.Field<DataGridView>(panel, "importGrid")[0, 0].Value);
    }

    public void Dispose()
    {
        answerer?.Stop();
        host?.Dispose();
    }

    private CsvImportPanel Open(int itemId, out ItemEditor editor)
    {
        Db.Use();
        Ui.EnsureMainWindow();
        host = new Form();
        editor = new ItemEditor(itemId, 0);
        host.Controls.Add(editor);
        // The timer is started before the click, because the dialogs the click opens block this
        // thread and only a timer tick inside their loop can answer them.
        answerer = new Timer { Interval = 50 };
        answerer.Tick += Answer;
        answerer.Start();
        host.Show();
        Ui.Call(editor, "btnImport_Click", null, EventArgs.Empty);
        CsvImportPanel panel = null;
        foreach (Control c in editor.Controls)
        {
            // Keeps the first CsvImportPanel found among the editor's direct children.
            panel = panel ?? c as CsvImportPanel;
        }
        Assert.NotNull(panel);
        // The item name box is filled later; this waits up to 20 rounds of message pumping with 20
        // ms sleeps, about 400 ms in all.
        for (int i = 0; i < 20 && Ui.Field<TextBox>(panel, "itemNameTextBox").Text == string.Empty; i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        return panel;
    }

    // Answers whatever modal dialog is open: the file dialog with the file to pick, a message with Yes/OK.
    private void Answer(object sender, EventArgs e)
    {
        // Answers at most one dialog on each tick and returns right away; any other open dialog
        // waits for a later tick.
        foreach (Form form in Application.OpenForms)
        {
            string kind = form.GetType().Name;
            if (kind == "MessageBoxForm")
            {
                messages.Add(Ui.Field<string>(form, "msgbox_text"));
                MessageBoxButtons buttons = Ui.Field<MessageBoxButtons>(form, "msgbox_buttons");
                // Yes/No boxes get Yes and all other boxes get OK.
                form.DialogResult = buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                return;
            }
            if (kind == "DialogForm" && pickPath != null)
            {
                object dialog = Ui.Field<object>(form, "owner");
                // The filter index counts from 1 while the combo counts from 0.
                Ui.Field<ComboBox>(dialog, "fileTypeComboBox").SelectedIndex = pickFilter - 1;
                Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = pickPath;
                // The path is cleared before clicking, so a tick that fires during the open does
                // not fill the dialog again.
                pickPath = null;
                Ui.Field<Button>(dialog, "openSaveButton").PerformClick();
                return;
            }
        }
    }

    private void Pick(CsvImportPanel panel, string path, int filterIndex)
    {
        messages.Clear();
        pickPath = path;
        pickFilter = filterIndex;
        Ui.Call(panel, "StartImportButton_Click", null, EventArgs.Empty);
    }

    // Maps the four columns of the comma files (name, order id, manufacturer, quantity) and imports them.
    private static void ImportNameOrderIdManufacturerAndQuantity(CsvImportPanel panel)
    {
        Ui.Field<ComboBox>(panel, "nameComboBox").SelectedIndex = 0;
        Ui.Field<ComboBox>(panel, "orderIdComboBox").SelectedIndex = 1;
        Ui.Field<ComboBox>(panel, "manufacturerComboBox").SelectedIndex = 2;
        Ui.Field<ComboBox>(panel, "quantityComboBox").SelectedIndex = 3;
        Ui.Call(panel, "ImportButton_Click", null, EventArgs.Empty);
    }

    private static int NewContainer()
    {
        Db.Execute("INSERT INTO MRPITEM (NAME, NOTES) VALUES ('Order', '')");
        // The largest ITEMID right after the insert is taken as the new row's id.
        return Convert.ToInt32(Db.Scalar("SELECT MAX(ITEMID) FROM MRPITEM"));
    }

    // The links under a container: "name quantity serial", in serial order.
    private static string Links(int container)
    {
        // Lists the links under the container in serial order; with no links GROUP_CONCAT returns
        // NULL, which Convert.ToString turns into an empty string.
        return Convert.ToString(Db.Scalar(
            "SELECT GROUP_CONCAT(CONCAT(i.NAME, ' ', t.TRANSQTY, ' ', t.SERIAL) ORDER BY t.SERIAL) FROM MRPTRANS t " +
            "JOIN MRPITEM i ON i.ITEMID = t.SUPPORTITEMID WHERE t.ORDERITEMID = " + container));
    }

    private static string Csv(string text)
    {
        // A .csv extension is added to a new temp file name, and the text is written there.
        string path = Path.GetTempFileName() + ".csv";
        File.WriteAllText(path, text);
        return path;
    }
}
