/*
 * Shows a modal message dialog with its top-left corner at the mouse pointer, then returns the
 * chosen result.
 */
using System.Windows.Forms;

public static class DialogHelper
{
public static DialogResult ShowMessageAtCursor(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
{
    MessageDialog dialog = new MessageDialog(text, caption, buttons, icon);
    // Without Manual start position, Windows Forms ignores the Location set next.
    dialog.StartPosition = FormStartPosition.Manual;
    dialog.Location = Cursor.Position;
    dialog.ShowDialog();
    return dialog.DialogResult;
}
}
