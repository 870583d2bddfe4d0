using System.Windows.Forms;

/// <summary>
/// Host screen that opens DisplayPanel receipts over itself. A receipt panel closing on it
/// reports the finished receipt (ReceiptSaved) and hands the screen back (ChildPanelClosed); its caption bar brings
/// it forward again (ActivateView).
/// </summary>
public class ContainerView : UserControl
{
    // The sidebar button that was active when the view opened; reactivation clicks it again,
    // the same way the other workspace screens do.
    private readonly Button defaultButton;

    // Id of the receipt last finished by a panel opened over this view (0 = none yet).
    private int finishedEntryId;

    public ContainerView()
    {
        // CaptionBar and DisplayPanel recognise this view by this name.
        this.Name = StringDecoder.LookupString(-1692015935);
        this.defaultButton = AppHelpers.MainButton;
    }

    /// <summary>
    /// Called by CaptionBar when this screen's bar is activated: puts the view on top of its
    /// siblings and clicks the sidebar button it was opened from.
    /// </summary>
    public void ActivateView()
    {
        if (this.Parent != null)
        {
            this.Parent.Controls.SetChildIndex(this, 0);
        }
        if (this.defaultButton != null)
        {
            this.defaultButton.PerformClick();
        }
    }

    /// <summary>
    /// A receipt panel opened over this view reports the receipt it has just saved.
    /// </summary>
    public void ReceiptSaved(int entryId)
    {
        this.finishedEntryId = entryId;
    }

    /// <summary>
    /// A panel opened over this view is closing: the view takes the front again.
    /// </summary>
    public void ChildPanelClosed()
    {
        this.ActivateView();
    }
}
