using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The main window: the sidebar (navigation bar) on the left, a strip of caption bars on top and
/// the workspace where the screens open, one caption bar per open screen.
/// </summary>
public class MainForm : Form
{
    private const int SlotWidth = 152;

    /// <summary>
    /// The module table: module number (as SidebarControl passes it) -> the screen it opens.
    /// Modules marked as new documents open a fresh screen each time; the others are opened once
    /// and activated again when asked for twice.
    /// </summary>
    private static readonly Dictionary<int, ModuleEntry> ModuleTable = new Dictionary<int, ModuleEntry>
    {
        // Items and assemblies (rights group ItemsLevel)
        { 1, new ModuleEntry(f => new newMRP.Items(false)) },
        { 2, new ModuleEntry(f => new newMRP.Items(true)) },
        { 3, new ModuleEntry(f => new CsvImportView()) },
        { 4, new ModuleEntry(f => ItemsScreen(false, 2)) },
        { 63, new ModuleEntry(f => ItemsScreen(false, 3)) },
        { 65, new ModuleEntry(f => new newMRP.Items(false)) },
        // Purchasing and stock (PurchasingLevel)
        { 6, new ModuleEntry(f => new RecordListControl()) },
        { 7, new ModuleEntry(f => new DetailEditor()) },
        { 8, new ModuleEntry(f => new CsvImportView()) },
        { 10, new ModuleEntry(f => new RecordListControl()) },
        // Production orders (ProductionOrdersLevel): 13 is the full mode
        { 11, new ModuleEntry(f => new RecordGridPanel3(f, 11)) },
        { 12, new ModuleEntry(f => new RecordGridPanel3(f, 12)) },
        { 13, new ModuleEntry(f => new RecordGridPanel3(f, 13)) },
        // Jobs (JobsLevel). 23 and 24 open nothing: DisplayPanel's receipts (modes 4/5) load only for a
        // purchase order or receipt id, and no screen in the code hands one on.
        { 21, new ModuleEntry(f => new DisplayPanel(1), true) },
        { 22, new ModuleEntry(f => new RecordGridPanel3(f, 11)) },
        { 26, new ModuleEntry(f => WorksOrderItems()) },
        { 27, new ModuleEntry(f => new RecordGridPanel3(f, 12)) },
        // Orders and slips (OrdersAndSlipsLevel, dll): 36 new order, 37 new quote
        { 31, new ModuleEntry(f => new RecordGridView(2)) },
        { 32, new ModuleEntry(f => new RecordGridView(8)) },
        { 33, new ModuleEntry(f => new RecordGridView(1)) },
        { 35, new ModuleEntry(f => new RecordGridView(3)) },
        { 36, new ModuleEntry(f => new RecordEditor(0, 1), true) },
        { 37, new ModuleEntry(f => new RecordEditor(0, 6), true) },
        // Master lists (MasterListsLevel), one per kind RecordGridPanel lists
        { 40, new ModuleEntry(f => new RecordGridPanel(1)) },
        { 41, new ModuleEntry(f => new RecordGridPanel(2)) },
        { 42, new ModuleEntry(f => new RecordGridPanel(3)) },
        { 44, new ModuleEntry(f => new RecordGridPanel(0)) },
        { 45, new ModuleEntry(f => new RecordGridPanel(1)) },
        { 46, new ModuleEntry(f => new RecordGridPanel(2)) },
        { 47, new ModuleEntry(f => new RecordGridPanel(3)) },
        { 49, new ModuleEntry(f => new RecordGridPanel(0)) },
        { 50, new ModuleEntry(f => new RecordGridPanel(0)) },
        // Sales documents (dln)
        { 51, new ModuleEntry(f => new RecordEditor(0, 1), true) },
        { 52, new ModuleEntry(f => new RecordEditor(0, 6), true) },
        { 53, new ModuleEntry(f => new RecordListControl()) },
        { 54, new ModuleEntry(f => new RecordGridView(1)) },
        { 56, new ModuleEntry(f => new DetailEditor()) },
        // Settings (SettingsLevel); 64 is the database backup, handled in ShowPage
        { 9, new ModuleEntry(f => new CacheSettingsPanel()) },
        { 48, new ModuleEntry(f => new CacheSettingsPanel()) },
        { 60, new ModuleEntry(f => new CacheSettingsPanel()) },
        { 62, new ModuleEntry(f => new CacheSettingsPanel()) },
    };

    private SidebarControl sidebar;
    private Panel captionStrip;
    private Panel workspace;
    private readonly List<CaptionBar> captionBars = new List<CaptionBar>();
    private readonly Dictionary<CaptionBar, int> moduleOfBar = new Dictionary<CaptionBar, int>();
    private CaptionBar itemBar;
    private WebBrowserPanel licenceCheck;
    private bool closingScreen;

    public MainForm()
    {
        AppHelpers.MainForm = this;
        AppHelpers.LoadLicenseState();
        // The currency rates the cost calculations convert with.
        AppHelpers.ReloadCurrencyRates();
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.sidebar = new SidebarControl();
        this.captionStrip = new Panel();
        this.workspace = new Panel();
        this.SuspendLayout();
        this.workspace.Dock = DockStyle.Fill;
        // Screens recognise the workspace by this name.
        this.workspace.Name = StringDecoder.LookupString(-1692022790);
        this.workspace.ControlRemoved += new ControlEventHandler(this.Workspace_ControlRemoved);
        this.captionStrip.Dock = DockStyle.Top;
        this.captionStrip.Height = 28;
        this.captionStrip.Name = "captionStrip";
        this.captionStrip.Resize += delegate { LayoutBars(); };
        this.sidebar.Dock = DockStyle.Left;
        this.Controls.Add(this.workspace);
        this.Controls.Add(this.captionStrip);
        this.Controls.Add(this.sidebar);
        this.ClientSize = new Size(1200, 720);
        this.Font = AppHelpers.AppFont;
        this.Name = StringDecoder.LookupString(-1692104456);
        this.Text = Application.ProductName + " " + AppHelpers.ProgramVersion;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.WindowState = FormWindowState.Maximized;
        this.Shown += new EventHandler(this.MainForm_Shown);
        this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
        this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
        this.ResumeLayout(false);
    }

    /// <summary>The caption bars of the open screens, in their order on the strip.</summary>
    public List<CaptionBar> CaptionBars
    {
        get { return captionBars; }
    }

    // ---- modules ---------------------------------------------------------------------------

    /// <summary>
    /// Opens module N (see the module table); a module that is already open is activated.
    /// </summary>
    public void ShowPage(int module)
    {
        if (module == 64)
        {
            string text = AppHelpers.BackupDatabase();
            if (text != string.Empty)
            {
                MessageBox.Show(this, text);
            }
            return;
        }
        ModuleEntry entry;
        if (!ModuleTable.TryGetValue(module, out entry))
        {
            return;
        }
        if (!entry.NewDocument)
        {
            foreach (KeyValuePair<CaptionBar, int> open in moduleOfBar)
            {
                if (open.Value == module)
                {
                    ActivateCaption(open.Key);
                    return;
                }
            }
        }
        Control screen = entry.Create(this);
        CaptionBar bar = OpenScreen(screen, ModuleCaption(screen));
        moduleOfBar[bar] = module;
    }

    private static newMRP.Items ItemsScreen(bool assemblies, int gridMode)
    {
        newMRP.Items items = new newMRP.Items(assemblies);
        items.GridMode = gridMode;
        return items;
    }

    /// <summary>Assemblies list in which clicking an item starts a new works order.</summary>
    private static newMRP.Items WorksOrderItems()
    {
        newMRP.Items items = new newMRP.Items(true);
        items.modeAsNewWorksOrder = true;
        return items;
    }

    /// <summary>The text of the sidebar button that asked for the module, else the screen's name.</summary>
    private string ModuleCaption(Control screen)
    {
        Control active = this.sidebar.ActiveControl;
        if (active is ButtonBase && active.Text.Trim() != string.Empty)
        {
            return active.Text.Trim();
        }
        return screen.Name;
    }

    // ---- workspace and caption bars ----------------------------------------------------------

    /// <summary>Puts a screen into the workspace under a new caption bar and activates it.</summary>
    private CaptionBar OpenScreen(Control screen, string caption)
    {
        CaptionBar bar = new CaptionBar();
        bar.TargetControl = screen;
        bar.HostForm = this;
        bar.TargetVisibility = CaptionBar.VisibilityMode.HideWhenInactive;
        screen.Dock = DockStyle.Fill;
        this.workspace.Controls.Add(screen);
        bar.Size = new Size(SlotWidth - 2, this.captionStrip.Height - 2);
        this.captionStrip.Controls.Add(bar);
        this.captionBars.Add(bar);
        bar.Text = caption;
        LayoutBars();
        ActivateCaption(bar);
        return bar;
    }

    /// <summary>Activates one bar (and its screen) and deactivates the others.</summary>
    public void ActivateCaption(CaptionBar bar)
    {
        foreach (CaptionBar other in this.captionBars.ToArray())
        {
            if (other != bar)
            {
                other.SetActive(false);
            }
        }
        if (this.captionBars.Contains(bar))
        {
            bar.SetActive(true);
        }
    }

    /// <summary>Closes the bar's screen and the bar; the neighbouring screen becomes active.</summary>
    public void CloseCaption(CaptionBar bar)
    {
        int index = this.captionBars.IndexOf(bar);
        if (index < 0)
        {
            return;
        }
        bool wasActive = bar.GetActive();
        this.captionBars.RemoveAt(index);
        this.moduleOfBar.Remove(bar);
        if (bar == this.itemBar)
        {
            this.itemBar = null;
        }
        this.captionStrip.Controls.Remove(bar);
        Control target = bar.TargetControl;
        if (target != null && target.Parent == this.workspace)
        {
            this.closingScreen = true;
            this.workspace.Controls.Remove(target);
            this.closingScreen = false;
        }
        // Disposed after the current event: the close may come from a button on the bar or the screen.
        DisposeLater(bar);
        DisposeLater(target);
        LayoutBars();
        if (wasActive && this.captionBars.Count > 0)
        {
            ActivateCaption(this.captionBars[Math.Min(index, this.captionBars.Count - 1)]);
        }
    }

    /// <summary>
    /// Whether the bar's screen may be closed: a screen that says closing it would lose changes
    /// asks first.
    /// </summary>
    public bool MayClose(CaptionBar bar)
    {
        Control screen = bar.TargetControl;
        bool unsaved = (screen is CacheSettingsPanel && ((CacheSettingsPanel)screen).HasPendingChanges())
            || (screen is RecordGridPanel2 && ((RecordGridPanel2)screen).HasPendingChanges())
            || (screen is RecordGridPanel && ((RecordGridPanel)screen).IsEditorOpen());
        return !unsaved || MessageBox.Show(this, "\"" + bar.Text + "\" has unsaved changes. Close it without saving?", string.Empty,
            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
    }

    /// <summary>Drag of a caption bar: the bar follows the pointer and is dropped into a new place.</summary>
    public void HandleCaptionDrag(CaptionBar bar, DragPhase phase)
    {
        int index = this.captionBars.IndexOf(bar);
        if (index < 0)
        {
            return;
        }
        Point point = this.captionStrip.PointToClient(Control.MousePosition);
        if (phase == DragPhase.Moving)
        {
            bar.BringToFront();
            bar.Left = Math.Max(0, Math.Min(point.X - bar.Width / 2, this.captionStrip.Width - bar.Width));
            return;
        }
        int slot = Math.Max(0, Math.Min(point.X / BarSlotWidth(), this.captionBars.Count - 1));
        this.captionBars.RemoveAt(index);
        this.captionBars.Insert(slot, bar);
        LayoutBars();
    }

    /// <summary>The width of a bar's slot: SlotWidth, or a share of the strip when the bars don't fit.</summary>
    private int BarSlotWidth()
    {
        return Math.Max(1, Math.Min(SlotWidth, this.captionStrip.ClientSize.Width / Math.Max(1, this.captionBars.Count)));
    }

    private void LayoutBars()
    {
        int slotWidth = BarSlotWidth();
        for (int i = 0; i < this.captionBars.Count; i++)
        {
            CaptionBar bar = this.captionBars[i];
            bar.SlotIndex = i;
            bar.Location = new Point(i * slotWidth, 1);
            if (bar.Width != slotWidth - 2)
            {
                bar.Width = slotWidth - 2;
                // The label is shortened again to the new width.
                bar.SetCaption(bar.GetCaption());
            }
        }
    }

    /// <summary>The bar of the open screen that is, or holds, the control (null when none).</summary>
    public CaptionBar FindCaptionBar(Control control)
    {
        for (Control c = control; c != null; c = c.Parent)
        {
            foreach (CaptionBar bar in this.captionBars)
            {
                if (bar.TargetControl == c)
                {
                    return bar;
                }
            }
        }
        return null;
    }

    /// <summary>Index of the open screen with this caption, -1 when none.</summary>
    public int FindOpenItem(string caption)
    {
        for (int i = 0; i < this.captionBars.Count; i++)
        {
            if (this.captionBars[i].Text == caption)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Closes the screen that is or holds the control (the workspace itself stands for the active
    /// screen); a control outside every screen is just removed.
    /// </summary>
    public void CloseChild(Control control)
    {
        if (control == null)
        {
            return;
        }
        CaptionBar bar = control == this.workspace || control == this ? ActiveCaption() : FindCaptionBar(control);
        if (bar != null)
        {
            CloseCaption(bar);
            return;
        }
        if (control.Parent != null)
        {
            control.Parent.Controls.Remove(control);
        }
        DisposeLater(control);
    }

    private CaptionBar ActiveCaption()
    {
        foreach (CaptionBar bar in this.captionBars)
        {
            if (bar.GetActive())
            {
                return bar;
            }
        }
        return null;
    }

    /// <summary>A screen that took itself out of the workspace takes its bar with it.</summary>
    private void Workspace_ControlRemoved(object sender, ControlEventArgs e)
    {
        if (this.closingScreen)
        {
            return;
        }
        foreach (CaptionBar bar in this.captionBars.ToArray())
        {
            if (bar.TargetControl == e.Control)
            {
                CloseCaption(bar);
            }
        }
    }

    private void DisposeLater(Control control)
    {
        if (control == null || control.IsDisposed)
        {
            return;
        }
        if (this.IsHandleCreated)
        {
            this.BeginInvoke((MethodInvoker)delegate { control.Dispose(); });
        }
        else
        {
            control.Dispose();
        }
    }

    /// <summary>The open workspace screens of type T.</summary>
    public IEnumerable<T> OpenScreens<T>() where T : Control
    {
        foreach (CaptionBar bar in this.captionBars.ToArray())
        {
            T screen = bar.TargetControl as T;
            if (screen != null && !screen.IsDisposed)
            {
                yield return screen;
            }
        }
    }

    // ---- screens opened on request -----------------------------------------------------------

    /// <summary>
    /// Opens an item's bill of materials. An item already open is activated. With newWindow false
    /// the item window opened this way before is reused.
    /// </summary>
    public void OpenItem(int itemId, string caption, int userLevel, bool newWindow)
    {
        int index = FindOpenItem(caption);
        if (index > -1)
        {
            ActivateCaption(this.captionBars[index]);
            return;
        }
        RecordGridPanel2 panel = new RecordGridPanel2(itemId, userLevel);
        if (!newWindow && this.itemBar != null && this.captionBars.Contains(this.itemBar))
        {
            Control old = this.itemBar.TargetControl;
            this.closingScreen = true;
            this.workspace.Controls.Remove(old);
            this.closingScreen = false;
            DisposeLater(old);
            panel.Dock = DockStyle.Fill;
            this.itemBar.TargetControl = panel;
            this.workspace.Controls.Add(panel);
            this.itemBar.Text = caption;
            ActivateCaption(this.itemBar);
            return;
        }
        CaptionBar bar = OpenScreen(panel, caption);
        if (!newWindow)
        {
            this.itemBar = bar;
        }
    }

    /// <summary>
    /// Opens a document of the chosen type for an order (slip) in its own screen; while it is
    /// open the slip cannot be edited (its caption is the slip label the lists check).
    /// </summary>
    public void ShowItem(int documentType, int orderId, string orderNumber, string note, bool print)
    {
        string caption = "伝票No：" + orderNumber;
        int index = FindOpenItem(caption);
        if (index > -1)
        {
            ActivateCaption(this.captionBars[index]);
            return;
        }
        EditPanel panel = new EditPanel(orderId, documentType, print);
        panel.TitleNote = note;
        OpenScreen(panel, caption);
    }

    // ---- changes reported by the screens -----------------------------------------------------

    /// <summary>An item's data changed: open item lists refresh its row when shown again.</summary>
    public void ItemChanged(int itemId)
    {
        foreach (newMRP.Items items in OpenScreens<newMRP.Items>())
        {
            items.ItemChanged = itemId;
        }
    }

    /// <summary>A new item was made: open item lists add it when shown again.</summary>
    public void ItemCreated(int itemId)
    {
        foreach (newMRP.Items items in OpenScreens<newMRP.Items>())
        {
            items.ItemAdded = itemId;
        }
    }

    /// <summary>A line was taken back or deleted: lists showing it reload its row.</summary>
    public void LineRemoved(int lineId)
    {
        QueueRowRefresh(lineId);
    }

    /// <summary>A record got a new id: lists showing the old one reload that row.</summary>
    public void RecordIdChanged(int oldId)
    {
        QueueRowRefresh(oldId);
    }

    /// <summary>A new order (document) was saved: slip lists add it when shown again.</summary>
    public void OrderCreated(int orderId)
    {
        foreach (RecordGridView view in OpenScreens<RecordGridView>())
        {
            view.QueueAdd(orderId);
        }
    }

    /// <summary>An order (document) was saved again: lists showing it reload its row.</summary>
    public void OrderUpdated(int orderId)
    {
        QueueRowRefresh(orderId);
    }

    /// <summary>An order session changed (allocation, completion): lists showing it reload its row.</summary>
    public void SessionChanged(int sessionId)
    {
        QueueRowRefresh(sessionId);
    }

    private void QueueRowRefresh(int id)
    {
        foreach (RecordGridPanel3 panel in OpenScreens<RecordGridPanel3>())
        {
            panel.QueuePendingId(id);
        }
        foreach (RecordGridView view in OpenScreens<RecordGridView>())
        {
            view.QueueToggle(id);
        }
    }

    // ---- licence ------------------------------------------------------------------------------

    private void MainForm_Shown(object sender, EventArgs e)
    {
        if (AppHelpers.cwa)
        {
            // A registration is checked on line at each start; the check reports back to cnq.
            this.licenceCheck = new WebBrowserPanel(this);
            this.licenceCheck.Visible = false;
            this.Controls.Add(this.licenceCheck);
            return;
        }
        ShowLicenseDialog();
    }

    /// <summary>The on-line licence check has finished: without a registration the dialog opens.</summary>
    public void cnq(object sender, EventArgs e)
    {
        if (this.licenceCheck != null)
        {
            this.Controls.Remove(this.licenceCheck);
            this.licenceCheck = null;
        }
        if (!AppHelpers.cwa)
        {
            ShowLicenseDialog();
        }
    }

    /// <summary>
    /// The registration dialog: the trial's state on top, the key boxes below. When the stored
    /// status blocks key entry, the dialog only informs.
    /// </summary>
    private void ShowLicenseDialog()
    {
        using (ActivationForm form = new ActivationForm())
        {
            int days = AppHelpers.GetDaysRemaining();
            string text = days > 0
                ? "Unregistered edition. Trial: " + days + " day(s) remaining." + Environment.NewLine + "Enter the licence key to register."
                : "Unregistered edition. The trial period has ended." + Environment.NewLine + "Enter the licence key to register.";
            form.SetKeyText(text);
            if (AppSettings.StatusText.Length > 10)
            {
                form.SetCancelTextAndHide(form.GetCancelText());
            }
            else
            {
                form.ResizeKeyDisplay(true);
            }
            form.ShowDialog(this);
        }
    }

    /// <summary>Each open screen with unsaved changes asks; one No keeps the window open.</summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        foreach (CaptionBar bar in this.captionBars.ToArray())
        {
            if (!MayClose(bar))
            {
                ActivateCaption(bar);
                e.Cancel = true;
                return;
            }
        }
    }

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        SettingsStore.Save();
    }

    private sealed class ModuleEntry
    {
        public readonly Func<MainForm, Control> Create;
        public readonly bool NewDocument;

        public ModuleEntry(Func<MainForm, Control> create, bool newDocument = false)
        {
            this.Create = create;
            this.NewDocument = newDocument;
        }
    }
}
