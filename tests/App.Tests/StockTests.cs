/*
 * Exercises TransactionEditor against the database: each test puts stock rows in place, opens the
 * editor for an item starting at Hall, picks locations and a mode, types a quantity and saves.
 * Results are read back as the level per item and location and as one joined string of movement
 * rows.
 */
using System;
using System.Windows.Forms;
using Xunit;

/// <summary>TransactionEditor on MariaDB: stock per location (inv_item_in_stocks) and movement rows (inv_item_move).</summary>
public class StockTests
{
    /// <summary>
    /// Location ids stored as p_locationto in pr_locations and used as itemindex in
    /// inv_item_in_stocks.
    /// </summary>
    const int Hall = 901, Yard = 902;

    public StockTests()
    {
        Db.Use();
        Ui.EnsureMainWindow();
        // WorkingID 7 is the value expected in the createby column of every movement row.
        AppHelpers.WorkingID = 7;
        // The not-exists guard stops a second insert, since xUnit builds a new instance for each
        // test.
        Db.Execute("insert into pr_locations (code, name, p_locationto, p_description, p_master, p_do) select 'H', 'Hall', 901, '', 0, 1"
                   + " from dual where not exists (select 1 from pr_locations where p_locationto = 901)");
        Db.Execute("insert into pr_locations (code, name, p_locationto, p_description, p_master, p_do) select 'Y', 'Yard', 902, '', 0, 1"
                   + " from dual where not exists (select 1 from pr_locations where p_locationto = 902)");
    }

    // Opened as Items opens it, then its first timer tick loads the locations.
    static TransactionEditor Open(int item, bool move)
    {
        var editor = new TransactionEditor(item, Hall, move);
        // The editor gets a parent panel before its tick loads the locations.
        new Panel().Controls.Add(editor);
        Ui.Call(editor, "T1Tick", null, EventArgs.Empty);
        return editor;
    }

    // A failed save shows its message box; it is closed, so the test fails instead of waiting.
    static void Save(TransactionEditor editor)
    {
        var messages = Ui.AnsweringDialogs(() => Ui.Call(editor, "BtnOKClick", null, EventArgs.Empty));
        Assert.False(messages.Count > 0, "the save showed its failure message");
    }

    static void Pick(ComboPicker picker, int locationId)
    {
        // Selects each entry in turn and stops on the one whose id matches, leaving it selected;
        // an id not listed throws.
        for (int i = 0; i < picker.itemCount(); i++)
        {
            picker.subSetSelectIndex(i);
            if (picker.dwnListGetId() == locationId) return;
        }
        throw new InvalidOperationException("location not listed: " + locationId);
    }

    static object Level(int item, int location)
    {
        return Db.Scalar("select qty from inv_item_in_stocks where Reference = " + item + " and itemindex = " + location);
    }

    static string Moves(int item)
    {
        // Each row becomes moveType|qty|destQty|moveDescr|qtyUser|createby, rows joined by ';' in
        // id order; appending an empty string turns the result into a string.
        return Db.Scalar("select group_concat(concat_ws('|', moveType, qty, destQty, moveDescr, qtyUser, createby) order by id separator ';')"
                         + " from inv_item_move where Reference = " + item) + "";
    }

    [Theory]
    [InlineData("radAdd", 4101, 10, "5", 15, "IN|5|10")]
    [InlineData("radSub", 4102, 10, "3", 7, "OU|-3|10")]
    [InlineData("radEqual", 4103, 10, "4", 4, "UP|4|10")]
    [InlineData("radAdd", 4104, null, "5", 5, "IN|5|0")]   // no stock row at this location yet
    public void AdjustingOneLocationBooksTheLevelAndOneMovement(string mode, int item, object before, string input, double after, string move)
    {
        // With before null no row is inserted and the movement shows destQty 0; for radSub from 10
        // with input 3 the level becomes 7 and the row reads OU|-3|10|count|box 3|7.
        if (before != null) Db.Execute("insert into inv_item_in_stocks (Reference, itemindex, qty) values (" + item + ", " + Yard + ", " + before + ")");
        var editor = Open(item, false);
        // The location button opens the location choice, and its OK takes the picked one.
        Ui.Call(Ui.Field<Button>(editor, "btnSave"), "OnClick", EventArgs.Empty);
        // The location panel must be showing before a location is picked in cmbFrom.
        Assert.True(Ui.Field<Panel>(editor, "panLocate").Visible);
        Pick(Ui.Field<ComboPicker>(editor, "cmbFrom"), Yard);
        Ui.Call(editor, "BtnFromClick", null, EventArgs.Empty);
        Ui.Field<RadioButton>(editor, mode).Checked = true;
        Ui.Field<TextBox>(editor, "txtValue").Text = input;
        Ui.Field<TextBox>(editor, "txtDescr").Text = "count";
        Ui.Field<TextBox>(editor, "txtQtyUser").Text = "box 3";
        Save(editor);
        Assert.Equal(after, Convert.ToDouble(Level(item, Yard)));
        Assert.Equal(move + "|count|box 3|7", Moves(item));
        // The editor must be disposed after a successful save.
        Assert.True(editor.IsDisposed);
    }

    [Fact]
    public void MoveTakesFromTheStartingLocationAndBooksTheOtherOne()
    {
        const int item = 4201;
        Db.Execute("insert into inv_item_in_stocks (Reference, itemindex, qty) values (" + item + ", " + Hall + ", 10)");
        var editor = Open(item, true);
        // Hall is picked in cmbTo and Yard in cmbFrom; the save takes 6 of Hall's 10, leaving 4
        // there and 6 at Yard.
        Pick(Ui.Field<ComboPicker>(editor, "cmbTo"), Hall);
        Pick(Ui.Field<ComboPicker>(editor, "cmbFrom"), Yard);
        Ui.Call(editor, "BtnFromClick", null, EventArgs.Empty);
        Assert.True(Ui.Field<Panel>(editor, "panDetail").Enabled);
        Ui.Field<TextBox>(editor, "txtValue").Text = "6";
        Save(editor);
        Assert.Equal(4d, Convert.ToDouble(Level(item, Hall)));
        Assert.Equal(6d, Convert.ToDouble(Level(item, Yard)));
        string descr = "On-Stock-Checked: From Hall To Yard";
        // Two SC rows in id order, the first with destQty 0 and the second with 10, both with
        // empty qtyUser and createby 7.
        Assert.Equal("SC|6|0|" + descr + "||7;SC|6|10|" + descr + "||7", Moves(item));
    }

    [Fact]
    public void LeavingMoveModeForAnotherModeLetsTheQuantityBeEntered()
    {
        var editor = Open(4202, true);
        // Move mode starts with the quantity panel disabled; picking radAdd clears radChecked and
        // enables it.
        Assert.False(Ui.Field<Panel>(editor, "panDetail").Enabled);
        Ui.Field<RadioButton>(editor, "radAdd").Checked = true;
        Assert.False(Ui.Field<RadioButton>(editor, "radChecked").Checked);
        Assert.True(Ui.Field<Panel>(editor, "panDetail").Enabled);
    }

    [Fact]
    public void QuantityBoxTakesDigitsAndOneDecimalSeparatorOnly()
    {
        var editor = Open(4301, false);
        var box = Ui.Field<TextBox>(editor, "txtValue");
        // Runs the key-press handler and gives back the KeyChar it leaves, where '\0' means the
        // key was refused.
        Func<char, char> press = c => { var e = new KeyPressEventArgs(c); Ui.Call(editor, "TxtValueKeyPress", box, e); return e.KeyChar; };
        Assert.Equal('\0', press('a'));
        Assert.Equal('\0', press('-'));
        Assert.Equal('4', press('4'));
        box.Text = "4" + AppHelpers.DecimalSeparator;
        // A second decimal separator is refused once the text already holds one.
        Assert.Equal('\0', press(AppHelpers.DecimalSeparator));
        box.Text = "4" + AppHelpers.DecimalSeparator + "5";
        Ui.Call(editor, "TxtValueLeave", null, EventArgs.Empty);
        // Leaving the box must give the text 4.5 with a dot as separator.
        Assert.Equal("4.5", box.Text);
    }
}
