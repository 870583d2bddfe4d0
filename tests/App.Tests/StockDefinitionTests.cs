using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>Stock definitions: RecordEditor2 opened from RecordGridPanel, saving and loading stok_tanimlari on MariaDB.</summary>
public class StockDefinitionTests
{
    private static readonly string[] Fields =
    {
        "stockDescriptionTextBox", "detailLine1TextBox", "detailLine2TextBox", "detailLine3TextBox", "detailLine4TextBox",
        "detailLine5TextBox", "activationTextBox", "incomingDistanceTextBox", "kmTextBox", "productTextBox", "codeTextBox",
        "yknTextBox", "dhlTextBox", "stockCodeTextBox", "marginTextBox", "manufacturerCodeComboBox", "detailedDescriptionTextBox",
    };

    private static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    private static Control Field(RecordEditor2 editor, string name)
    {
        return (Control)typeof(RecordEditor2).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
    }

    /// <summary>The editor as RecordGridPanel opens it (id -1: its New button), loaded as its first timer tick loads it.</summary>
    private static RecordEditor2 Open(int kind, int id)
    {
        Db.Use();
        RecordGridPanel panel = new RecordGridPanel(kind);
        if (id < 0) Call(panel, "NewButton_Click", null, EventArgs.Empty);
        else Call(panel, "OpenEditor", id);
        RecordEditor2 editor = panel.Controls.OfType<RecordEditor2>().Last();
        Call(editor, "LoadTimer_Tick", null, EventArgs.Empty);
        return editor;
    }

    /// <summary>Clicks save; a failed save shows a message box, which would block, so it runs aside and must end.</summary>
    private static void Save(RecordEditor2 editor)
    {
        Thread thread = new Thread(() => Call(editor, "SaveButton_Click", null, EventArgs.Empty)) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        Assert.True(thread.Join(30000), "the save showed an error message");
    }

    private static string Value(string field, string tag)
    {
        return field == "marginTextBox" ? "15" : field == "manufacturerCodeComboBox" ? "ABC" : field + tag;
    }

    [Theory]
    [InlineData(0, 0)] // product
    [InlineData(2, 2)] // foreign price list
    [InlineData(3, 1)] // kind 3 is listed with the domestic price list
    public void NewRecordIsSavedAndLoadsBackWithEveryFieldInTheListedKind(int kind, int listedAs)
    {
        string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        RecordEditor2 editor = Open(kind, -1);
        foreach (string field in Fields) Field(editor, field).Text = Value(field, tag);
        Save(editor);
        Assert.True(editor.recordId > 0);

        RecordEditor2 loaded = Open(listedAs, editor.recordId);
        foreach (string field in Fields) Assert.Equal(Value(field, tag), Field(loaded, field).Text);
    }

    [Fact]
    public void EditedRecordKeepsItsOtherFieldsAndWritesTheManufacturerCode()
    {
        string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        RecordEditor2 editor = Open(2, -1);
        foreach (string field in Fields) Field(editor, field).Text = Value(field, tag);
        Save(editor);

        RecordEditor2 edited = Open(2, editor.recordId);
        Field(edited, "kmTextBox").Text = "km2" + tag;
        Field(edited, "marginTextBox").Text = "20";
        Field(edited, "manufacturerCodeComboBox").Text = "XYZ";
        Save(edited);

        RecordEditor2 loaded = Open(2, editor.recordId);
        foreach (string field in Fields)
        {
            string expected = field == "kmTextBox" ? "km2" + tag : field == "marginTextBox" ? "20" : field == "manufacturerCodeComboBox" ? "XYZ" : Value(field, tag);
            Assert.Equal(expected, Field(loaded, field).Text);
        }
        Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM cari_list WHERE aktif = 1 AND uretici_kodu = 'XYZ'")));
    }
}
