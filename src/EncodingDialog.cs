/*
 * Lists three encodings by display name and keeps their code pages in a parallel array with the
 * same indexes. ExportEncoding is reset to 0 at construction. On close it is set to the selected
 * code page only if the dialog ended with OK.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Asks for the text encoding of an export file. After ShowDialog, AppHelpers.ExportEncoding holds
/// the chosen code page, or 0 when the dialog was cancelled or closed.
/// </summary>
public class EncodingDialog : Form
{
    private readonly ListBox encodingList = new ListBox();
    private readonly Button okButton = new Button();
    private readonly Button cancelButton = new Button();
    /// <summary>
    /// Each index matches the list item at the same position; FormClosed maps the selected index
    /// through this array.
    /// </summary>
    private readonly int[] codePages;

    public EncodingDialog()
    {
        // UTF-8, UTF-16 (1200) and the system's ANSI code page.
        codePages = new int[] { 65001, 1200, Encoding.Default.CodePage };
        foreach (int codePage in codePages)
        {
            encodingList.Items.Add(Encoding.GetEncoding(codePage).EncodingName);
        }

        // The first entry is preselected, so pressing OK without a choice gives 65001.
        encodingList.SelectedIndex = 0;
        encodingList.SetBounds(12, 12, 260, 60);
        // Double-clicking presses OK, whose DialogResult closes the modal dialog.
        encodingList.DoubleClick += delegate { okButton.PerformClick(); };
        okButton.Text = "OK";
        okButton.SetBounds(116, 82, 75, 23);
        okButton.DialogResult = DialogResult.OK;
        cancelButton.Text = "Cancel";
        cancelButton.SetBounds(197, 82, 75, 23);
        cancelButton.DialogResult = DialogResult.Cancel;
        Text = "Encoding";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MinimizeBox = false;
        MaximizeBox = false;
        ShowInTaskbar = false;
        ClientSize = new Size(284, 117);
        AcceptButton = okButton;
        CancelButton = cancelButton;
        Controls.Add(encodingList);
        Controls.Add(okButton);
        Controls.Add(cancelButton);
        AppHelpers.ExportEncoding = 0;
        FormClosed += delegate
        {
            // Cancel, Esc or the close box give a result other than OK, so ExportEncoding is left
            // at 0.
            if (DialogResult == DialogResult.OK && encodingList.SelectedIndex >= 0)
            {
                AppHelpers.ExportEncoding = codePages[encodingList.SelectedIndex];
            }
            else
            {
                AppHelpers.ExportEncoding = 0;
            }
        };
    }
}
