using System;
using System.Windows.Forms;
using Xunit;

public class LicenceTests
{
    /// <summary>
    /// Fills keyPart1TextBox to keyPart4TextBox in order, so every call must pass at least four
    /// parts.
    /// </summary>
    private static void Type(ActivationForm form, params string[] parts)
    {
        for (int i = 0; i < 4; i++)
        {
            Ui.Field<TextBox>(form, "keyPart" + (i + 1) + "TextBox").Text = parts[i];
        }
    }

    [Fact]
    public void KeyWithAWrongCheckCodeIsRefusedWithItsMessage()
    {
        // Captured first to show that a refused key leaves the status code as it was.
        int status = AppSettings.StatusCode;
        using (var form = new ActivationForm())
        {
            form.Show();
            // Box 1 holds fewer than three characters while the four add up to 16.
            Type(form, "AB", "CDEF12", "3456", "7890");
            var messages = Ui.AnsweringDialogs(() => Ui.Call(form, "OkButton_Click", null, EventArgs.Empty));
            Assert.Single(messages);
            Assert.Contains(StringDecoder.Lookup(-1691904921), messages[0]);
            Assert.False(form.IsDisposed);
        }
        Assert.Equal(status, AppSettings.StatusCode);
        Assert.False(AppHelpers.cwa);
    }

    [Fact]
    public void EmptyEntryClosesTheDialogWithoutAMessage()
    {
        // Not in a using block, because the click itself is expected to close or hide the dialog.
        var form = new ActivationForm();
        form.Show();
        // A single space in the first box still counts as an empty entry: no message is shown.
        Type(form, " ", "", "", "");
        var messages = Ui.AnsweringDialogs(() => Ui.Call(form, "OkButton_Click", null, EventArgs.Empty));
        Assert.Empty(messages);
        Assert.True(form.IsDisposed || !form.Visible);
    }
}
