using System.Windows.Forms;

/// <summary>
/// Host screen whose own menu is covered by the panels opened over it (OrderLinesControl,
/// OrderEntryPanel, DetailEditor). Those panels call back into it when they close, and its
/// caption bar brings it forward again.
/// </summary>
public class CustomerHost : UserControl
{
    // The sidebar button that was active when the host opened; reactivation clicks it again,
    // the same way the other workspace screens do.
    private readonly Button defaultButton;

    private readonly Panel menuPanel;

    public CustomerHost()
    {
        // CaptionBar and OrderEntryPanel recognise this host by this name.
        this.Name = StringDecoder.Lookup(-1692068828);
        this.defaultButton = AppHelpers.MainButton;
        this.menuPanel = new Panel();
        this.menuPanel.Dock = DockStyle.Fill;
        this.Controls.Add(this.menuPanel);
    }

    /// <summary>
    /// Called by CaptionBar when this screen's bar is activated: puts the host on top of its
    /// siblings and clicks the sidebar button it was opened from.
    /// </summary>
    public void BringHostToFront()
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
    /// Shows (or hides) the host's own menu; a panel opened over the host calls this with true
    /// when it closes.
    /// </summary>
    public void ShowMenu(bool visible)
    {
        this.menuPanel.Visible = visible;
        if (visible)
        {
            this.menuPanel.BringToFront();
        }
    }

    /// <summary>
    /// A detail editor opened over the host has closed: the host's menu is shown again.
    /// </summary>
    public void ChildPanelClosed()
    {
        this.ShowMenu(true);
    }
}
