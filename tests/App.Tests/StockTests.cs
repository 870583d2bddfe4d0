using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>TransactionEditor on MariaDB: stock per location (inv_item_in_stocks) and movement rows (inv_item_move).</summary>
public class StockTests
{
    const int Hall = 901, Yard = 902;

    public StockTests()
    {
        Db.Use();
        AppHelpers.WorkingID = 7;
        Db.Execute("insert into pr_locations (code, name, p_locationto, p_description, p_master, p_do) select 'H', 'Hall', 901, '', 0, 1"
                   + " from dual where not exists (select 1 from pr_locations where p_locationto = 901)");
        Db.Execute("insert into pr_locations (code, name, p_locationto, p_description, p_master, p_do) select 'Y', 'Yard', 902, '', 0, 1"
                   + " from dual where not exists (select 1 from pr_locations where p_locationto = 902)");
    }

    // Opened as Items opens it, then its first timer tick loads the locations.
    static TransactionEditor Open(int item, bool move)
    {
        var editor = new TransactionEditor(item, Hall, move);
        new Panel().Controls.Add(editor);
        Call(editor, "T1Tick");
        return editor;
    }

    static T Get<T>(TransactionEditor editor, string name)
    {
        return (T)typeof(TransactionEditor).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
    }

    static void Call(TransactionEditor editor, string name, params object[] args)
    {
        if (args.Length == 0) args = new object[] { null, EventArgs.Empty };
        typeof(TransactionEditor).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, args);
    }

    // A failed save shows its message box; it is closed after a while, so the test fails instead of waiting.
    static void Save(TransactionEditor editor)
    {
        bool failed = false;
        using (new System.Threading.Timer(_ => { foreach (Form f in Application.OpenForms) { failed = true; f.BeginInvoke(new Action(f.Close)); } }, null, 3000, -1))
            Call(editor, "BtnOKClick");
        Assert.False(failed, "the save showed its failure message");
    }

    static void Pick(ComboPicker picker, int locationId)
    {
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
        if (before != null) Db.Execute("insert into inv_item_in_stocks (Reference, itemindex, qty) values (" + item + ", " + Yard + ", " + before + ")");
        var editor = Open(item, false);
        // The location button opens the location choice, and its OK takes the picked one.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Button>(editor, "btnSave"), new object[] { EventArgs.Empty });
        Assert.True(Get<Panel>(editor, "panLocate").Visible);
        Pick(Get<ComboPicker>(editor, "cmbFrom"), Yard);
        Call(editor, "BtnFromClick");
        Get<RadioButton>(editor, mode).Checked = true;
        Get<TextBox>(editor, "txtValue").Text = input;
        Get<TextBox>(editor, "txtDescr").Text = "count";
        Get<TextBox>(editor, "txtQtyUser").Text = "box 3";
        Save(editor);
        Assert.Equal(after, Convert.ToDouble(Level(item, Yard)));
        Assert.Equal(move + "|count|box 3|7", Moves(item));
        Assert.True(editor.IsDisposed);
    }

    [Fact]
    public void MoveTakesFromTheStartingLocationAndBooksTheOtherOne()
    {
        const int item = 4201;
        Db.Execute("insert into inv_item_in_stocks (Reference, itemindex, qty) values (" + item + ", " + Hall + ", 10)");
        var editor = Open(item, true);
        Pick(Get<ComboPicker>(editor, "cmbTo"), Hall);
        Pick(Get<ComboPicker>(editor, "cmbFrom"), Yard);
        Call(editor, "BtnFromClick");
        Assert.True(Get<Panel>(editor, "panDetail").Enabled);
        Get<TextBox>(editor, "txtValue").Text = "6";
        Save(editor);
        Assert.Equal(4d, Convert.ToDouble(Level(item, Hall)));
        Assert.Equal(6d, Convert.ToDouble(Level(item, Yard)));
        string descr = "On-Stock-Checked: From Hall To Yard";
        Assert.Equal("SC|6|0|" + descr + "||7;SC|6|10|" + descr + "||7", Moves(item));
    }

    [Fact]
    public void QuantityBoxTakesDigitsAndOneDecimalSeparatorOnly()
    {
        var editor = Open(4301, false);
        var box = Get<TextBox>(editor, "txtValue");
        Func<char, char> press = c => { var e = new KeyPressEventArgs(c); Call(editor, "TxtValueKeyPress", box, e); return e.KeyChar; };
        Assert.Equal('\0', press('a'));
        Assert.Equal('\0', press('-'));
        Assert.Equal('4', press('4'));
        box.Text = "4" + AppHelpers.DecimalSeparator;
        Assert.Equal('\0', press(AppHelpers.DecimalSeparator));
        box.Text = "4" + AppHelpers.DecimalSeparator + "5";
        Call(editor, "TxtValueLeave");
        Assert.Equal("4.5", box.Text);
    }
}
