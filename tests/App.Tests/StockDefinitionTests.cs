/*
 * Drives RecordEditor2 through RecordGridPanel as a user would: it opens a new or existing record,
 * fills every field named in Fields, saves, and reopens the record to compare each field's text.
 * Handlers are called by reflection through Ui, and any message box a save shows is closed and
 * counted as a failure. Values carry a per-test tag so rows from other runs do not match.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

/// <summary>Stock definitions: RecordEditor2 opened from RecordGridPanel, saving and loading stok_tanimlari on MariaDB.</summary>
public class StockDefinitionTests
{
    /// <summary>
    /// Private control names read and written through Ui.Field; each test sets and checks exactly
    /// these.
    /// </summary>
    private static readonly string[] Fields =
    {
        "stockDescriptionTextBox", "detailLine1TextBox", "detailLine2TextBox", "detailLine3TextBox", "detailLine4TextBox",
        "detailLine5TextBox", "activationTextBox", "incomingDistanceTextBox", "kmTextBox", "productTextBox", "codeTextBox",
        "yknTextBox", "dhlTextBox", "stockCodeTextBox", "marginTextBox", "manufacturerCodeComboBox", "detailedDescriptionTextBox",
    };

    /// <summary>The editor as RecordGridPanel opens it (id -1: its New button), loaded as its first timer tick loads it.</summary>
    private static RecordEditor2 Open(int kind, int id)
    {
        Db.Use();
        RecordGridPanel panel = new RecordGridPanel(kind);
        if (id < 0) Ui.Call(panel, "NewButton_Click", null, EventArgs.Empty);
        else Ui.Call(panel, "OpenEditor", id);
        // Last() takes the editor most recently added to the panel, the one the call above opened.
        RecordEditor2 editor = panel.Controls.OfType<RecordEditor2>().Last();
        // The load tick is called directly instead of waiting for the timer.
        Ui.Call(editor, "LoadTimer_Tick", null, EventArgs.Empty);
        return editor;
    }

    /// <summary>Clicks save; a failed save shows a message box, which is answered, and the test fails on it.</summary>
    private static void Save(RecordEditor2 editor)
    {
        List<string> messages = Ui.AnsweringDialogs(() => Ui.Call(editor, "SaveButton_Click", null, EventArgs.Empty));
        Assert.False(messages.Count > 0, "the save showed an error message");
    }

    private static string Value(string field, string tag)
    {
        // Margin and manufacturer code get fixed values; every other field gets its name plus the
        // tag, so kmTextBox with tag 1a2b3c4d gives kmTextBox1a2b3c4d.
        return field == "marginTextBox" ? "15" : field == "manufacturerCodeComboBox" ? "ABC" : field + tag;
    }

    [Theory]
    [InlineData(0, 0)] // product
    [InlineData(2, 2)] // foreign price list
    [InlineData(3, 1)] // kind 3 is listed with the domestic price list
    public void NewRecordIsSavedAndLoadsBackWithEveryFieldInTheListedKind(int kind, int listedAs)
    {
        // Eight hex characters of a new GUID keep this run's values apart from rows left by other
        // runs.
        string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        RecordEditor2 editor = Open(kind, -1);
        foreach (string field in Fields) Ui.Field<Control>(editor, field).Text = Value(field, tag);
        Save(editor);
        Assert.True(editor.recordId > 0);

        // Reopened under listedAs, so a kind 3 record is loaded from the kind 1 list.
        RecordEditor2 loaded = Open(listedAs, editor.recordId);
        foreach (string field in Fields) Assert.Equal(Value(field, tag), Ui.Field<Control>(loaded, field).Text);
    }

    [Fact]
    public void EditedRecordKeepsItsOtherFieldsAndWritesTheManufacturerCode()
    {
        string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        RecordEditor2 editor = Open(2, -1);
        foreach (string field in Fields) Ui.Field<Control>(editor, field).Text = Value(field, tag);
        Save(editor);

        RecordEditor2 edited = Open(2, editor.recordId);
        ComboBox manufacturer = Ui.Field<ComboBox>(edited, "manufacturerCodeComboBox");
        // The manufacturer combo must follow SetReadOnly both ways before the edit is made.
        edited.SetReadOnly(true);
        Assert.False(manufacturer.Enabled);
        edited.SetReadOnly(false);
        Assert.True(manufacturer.Enabled);
        Ui.Field<Control>(edited, "kmTextBox").Text = "km2" + tag;
        Ui.Field<Control>(edited, "marginTextBox").Text = "20";
        Ui.Field<Control>(edited, "manufacturerCodeComboBox").Text = "XYZ";
        Save(edited);

        RecordEditor2 loaded = Open(2, editor.recordId);
        foreach (string field in Fields)
        {
            string expected = field == "kmTextBox" ? "km2" + tag : field == "marginTextBox" ? "20" : field == "manufacturerCodeComboBox" ? "XYZ" : Value(field, tag);
            Assert.Equal(expected, Ui.Field<Control>(loaded, field).Text);
        }
        // Exactly one active cari_list row must carry the new manufacturer code XYZ after the
        // save.
        Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM cari_list WHERE aktif = 1 AND uretici_kodu = 'XYZ'")));
    }
}
