using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The editor of one item, opened by newMRP.Items over its list for an item of one database.
/// It shows the item's cost and its links (a RecentPathPanel in the "pnlmontar" panel), and opens
/// the item's sub-screens over itself: the bill of materials (RecordGridPanel2), the cost
/// calculation (OrderEntryPanel) and the CSV import (CsvImportPanel). Those report back through
/// SetAmount (the recalculated cost), MarkChanged (links edited) and ActivateAndOpen (closed).
/// </summary>
public class ItemEditor : UserControl
{
    private readonly int itemId;
    private readonly int databaseIndex;
    private double amount;
    private bool amountSet;
    private bool changed;
    private string savedCaption = string.Empty;
    private Button sidebarButton;

    private Panel topPanel;
    private Button btnClose;
    private Button btnSave;
    private Button btnRecords;
    private Button btnCost;
    private Button btnImport;
    private TextBox tbAmount;
    private Panel bodyPanel;
    private Panel pnlmontar;
    private RecentPathPanel links;

    public ItemEditor(int itemId, int databaseIndex)
    {
        this.itemId = itemId;
        this.databaseIndex = databaseIndex;
        InitializeComponent();
        // Children and the caption bar recognise the editor by this name (LookupTables index 8).
        this.Name = StringDecoder.LookupString(-1692024643);
        sidebarButton = AppHelpers.MainButton;
    }

    private void InitializeComponent()
    {
        topPanel = new Panel();
        btnClose = new Button();
        btnSave = new Button();
        btnRecords = new Button();
        btnCost = new Button();
        btnImport = new Button();
        tbAmount = new TextBox();
        bodyPanel = new Panel();
        pnlmontar = new Panel();
        topPanel.SuspendLayout();
        bodyPanel.SuspendLayout();
        SuspendLayout();

        btnClose.Image = ImageResources.GetDvd();
        btnClose.BackColor = Color.White;
        btnClose.Location = new Point(10, 4);
        btnClose.Size = new Size(36, 29);
        btnClose.UseVisualStyleBackColor = false;
        btnClose.Click += new EventHandler(btnClose_Click);

        btnSave.Image = ImageResources.GetArrow01();
        btnSave.BackColor = Color.White;
        btnSave.Location = new Point(52, 4);
        btnSave.Size = new Size(36, 29);
        btnSave.Enabled = false;
        btnSave.UseVisualStyleBackColor = false;
        btnSave.Click += new EventHandler(btnSave_Click);

        // The same texts as the item list's menu entries that open these screens.
        btnRecords.Text = StringDecoder.LookupString(-1692057867);
        btnRecords.Location = new Point(100, 4);
        btnRecords.Size = new Size(130, 29);
        btnRecords.Click += new EventHandler(btnRecords_Click);

        btnCost.Text = StringDecoder.LookupString(-1691925657);
        btnCost.Location = new Point(236, 4);
        btnCost.Size = new Size(130, 29);
        btnCost.Click += new EventHandler(btnCost_Click);

        btnImport.Text = StringDecoder.LookupString(-1691925759);
        btnImport.Location = new Point(372, 4);
        btnImport.Size = new Size(130, 29);
        btnImport.Click += new EventHandler(btnImport_Click);

        tbAmount.Location = new Point(514, 8);
        tbAmount.Size = new Size(110, 20);
        tbAmount.ReadOnly = true;
        tbAmount.TextAlign = HorizontalAlignment.Right;

        topPanel.Dock = DockStyle.Top;
        topPanel.Height = 38;
        topPanel.Controls.Add(btnClose);
        topPanel.Controls.Add(btnSave);
        topPanel.Controls.Add(btnRecords);
        topPanel.Controls.Add(btnCost);
        topPanel.Controls.Add(btnImport);
        topPanel.Controls.Add(tbAmount);

        // RecentPathPanel reports edits to Parent.Parent.Parent when its parent is "pnlmontar":
        // links -> pnlmontar -> bodyPanel -> this editor.
        pnlmontar.Name = "pnlmontar";
        pnlmontar.Dock = DockStyle.Fill;
        bodyPanel.Dock = DockStyle.Fill;
        bodyPanel.Controls.Add(pnlmontar);

        Controls.Add(bodyPanel);
        Controls.Add(topPanel);
        Size = new Size(800, 500);
        Load += new EventHandler(ItemEditor_Load);
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        bodyPanel.ResumeLayout(false);
        ResumeLayout(false);
    }

    private void ItemEditor_Load(object sender, EventArgs e)
    {
        // The caption as it was before the item list named this editor, restored on close.
        savedCaption = AppHelpers.GetCaption(this);
        BackColor = AppHelpers.PanelBackColor;
        try
        {
            links = new RecentPathPanel(itemId, false);
            links.Dock = DockStyle.Fill;
            pnlmontar.Controls.Add(links);
        }
        catch
        {
            // As in the item list: links that cannot be read leave the editor usable without them.
            AppHelpers.SetWaitCursor(false);
        }
        AppHelpers.ApplyTheme(this);
        BringToFront();
    }

    /// <summary>
    /// Brings the editor back to the front of its host, with its current figures, when its caption
    /// bar is activated or a screen opened over it closes; then shows its sidebar category again.
    /// </summary>
    public void ActivateAndOpen()
    {
        Visible = true;
        if (Parent != null && Parent.Controls.GetChildIndex(this) > -1)
            Parent.Controls.SetChildIndex(this, 0);
        ShowAmount();
        if (sidebarButton != null)
            sidebarButton.PerformClick();
    }

    /// <summary>The item's cost as recalculated by a screen opened over the editor.</summary>
    public void SetAmount(double value)
    {
        amount = value;
        amountSet = true;
        ShowAmount();
    }

    /// <summary>The links were edited: they are saved with the Save button, or asked about on close.</summary>
    public void MarkChanged()
    {
        changed = true;
        btnSave.Enabled = true;
    }

    private void ShowAmount()
    {
        tbAmount.Text = amountSet ? AppHelpers.FormatNumber(amount, AppHelpers.NumberFormat) : string.Empty;
    }

    private void OpenOver(Control panel)
    {
        Controls.Add(panel);
        panel.Top = 0;
        panel.Left = 0;
        panel.Size = Size;
        panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        panel.BringToFront();
    }

    private void btnRecords_Click(object sender, EventArgs e)
    {
        OpenOver(new RecordGridPanel2(itemId, databaseIndex));
    }

    private void btnCost_Click(object sender, EventArgs e)
    {
        OrderEntryPanel panel = new OrderEntryPanel(databaseIndex);
        panel.SetActiveOrderId(itemId);
        OpenOver(panel);
    }

    private void btnImport_Click(object sender, EventArgs e)
    {
        OpenOver(new CsvImportPanel(itemId));
    }

    /// <summary>Saves the edited links of the item in one transaction. Returns false when nothing was saved.</summary>
    private bool SaveLinks()
    {
        if (links == null || !links.HasChanges())
        {
            changed = false;
            btnSave.Enabled = false;
            return true;
        }
        IDbConnection connection = DatabaseHelper.Connect();
        if (connection == null)
        {
            MessageBox.Show(DatabaseHelper.LastError);
            return false;
        }
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        bool saved = false;
        try
        {
            command.Transaction = connection.BeginTransaction();
            saved = links.SaveRows(command, itemId);
            if (saved)
                command.Transaction.Commit();
            else
                command.Transaction.Rollback();
        }
        catch (Exception ex)
        {
            try
            {
                if (command.Transaction != null)
                    command.Transaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(ex.Message);
            saved = false;
        }
        DatabaseHelper.CloseConnection(connection);
        if (saved)
        {
            changed = false;
            btnSave.Enabled = false;
        }
        return saved;
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        SaveLinks();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        // Unsaved link edits: the same question the bill of materials asks before closing unsaved edits.
        if (changed && MessageBox.Show(StringDecoder.LookupString(-1692092071), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
            return;
        if (!(Parent is newMRP.Items))
        {
            // Opened straight in the workspace: the main window closes it with its caption bar.
            AppHelpers.MainForm.CloseChild(this);
            return;
        }
        ((newMRP.Items)Parent).ComeTofront();
        AppHelpers.SetCaption(this, savedCaption);
        Parent.Controls.Remove(this);
        Dispose();
    }
}
