
// Helpers used by the job/receipt document panel (DisplayPanel).
public static partial class AppHelpers
{
    // Settings key of the "collapse the remaining-quantity column" option (kept in SettingsStore).
    private const string AutoCollapseTotalsKey = "documents.autoCollapseTotals";

    /// <summary>
    /// Setting: a goods receipt that still has open quantities opens with the remaining-quantity
    /// column collapsed and its toggle disabled. Read from the user settings; off unless set.
    /// </summary>
    public static bool AutoCollapseTotals
    {
        get
        {
            return string.Equals(SettingsStore.GetValue(AutoCollapseTotalsKey), bool.TrueString, System.StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Change notices from a document to the list screens that are open in the program, so they
    /// show current data when they come to the front again.
    /// </summary>
    public static readonly ChangeNotices Changes = new ChangeNotices();

    public sealed class ChangeNotices
    {
        /// <summary>
        /// A saved job changed: every open work-order list queues its row for a reload.
        /// </summary>
        public void RecordChanged(int recordId)
        {
            if (MainForm == null)
            {
                return;
            }
            foreach (RecordGridPanel3 list in MainForm.OpenScreens<RecordGridPanel3>())
            {
                list.QueuePendingId(recordId);
            }
        }

        /// <summary>
        /// A job was saved for the first time: the open work-order lists queue it like a change.
        /// A list that already shows a row with this id reloads it; otherwise the new job appears
        /// with the list's next page load.
        /// </summary>
        public void RecordAdded(int recordId)
        {
            this.RecordChanged(recordId);
        }
    }
}
