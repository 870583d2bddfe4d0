/*
 * Shows stock items in a 39-column DataGridView that is filled by hand from SQL queries run
 * through DatabaseHelper, and lets the user open, edit, delete, re-status, search, filter, sort
 * and print them. Loading is deferred: Items_Load arms timerInit, and its tick reads the custom
 * field names. It then either lists group rows (GridMode 2 and 3, through LoadAssemblyList) or
 * loads the filtered item list (LoadItems, through ReloadItems). Group rows and item rows expand
 * by inserting child rows beneath them and collapse by removing those rows. The grid itself is the
 * shared state: handlers find an item by its id in column 2 and its database in column 37, and
 * they tell row kinds apart by the button text in columns 0, 1 and 13. Other screens report
 * changes through ItemChanged and ItemAdded, which ComeTofront applies; column choices and column
 * order persist through SettingsStore and AppHelpers, and RowSortComparer keeps child rows under
 * their group when sorting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace newMRP
{
    public partial class Items : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Handlers address its cells by fixed index: the item id is in column 2, the database
        /// index in column 37, and marker texts in columns 0, 1 and 13 tell group, item and child
        /// rows apart. The columns are created at run time by SetupGrid, not by the designer.
        /// </summary>
        private DataGridView grid;
        /// <summary>
        /// Armed by Items_Load; its tick performs the first data load. The reload button, the
        /// database list and the retry timer call the tick handler directly to load again.
        /// </summary>
        private Timer timerInit;
        private ContextMenuStrip cMenuGrid;
        private ToolStripMenuItem miTask;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem miPO;
        private ToolStripMenuItem miOrderLines;
        private Button btnReload;
        private Button btnEditMode;
        private Button btnPrint;
        private ToolStripMenuItem miMO;
        private ToolStripMenuItem miRecords;
        private ToolStripMenuItem miDelete;
        private ToolStripMenuItem miImport;
        private ToolTip ttDefault;
        private ToolStripMenuItem miTransactions;
        private ToolStripSeparator toolStripMenuItem2;
        private Button btnDatabase;
        private ContextMenuStrip cMenuAux;
        private ToolStripMenuItem miAux;
        private ComboBox cbDatabase;
        /// <summary>
        /// Disabled text box used only as a row counter; LoadItems, UpdateCount, AddNewItems and
        /// the column filter write their count into it.
        /// </summary>
        private TextBox dgTotal;
        private ToolStripSeparator toolStripMenuItem3;
        /// <summary>
        /// Shown by miDelete_Click when a selected item is in use in other databases, so that the
        /// user chooses between deleting in this database only or in all of them.
        /// </summary>
        private Panel panelDelete;
        private Label lblDelete;
        private Button btnDeleteCancel;
        private Button btnDeleteConfirm;
        private RadioButton rbDeleteAll;
        private RadioButton rbDeleteCurrent;
        private Panel panelFilter;
        private Panel panelFilter2;
        /// <summary>
        /// The number in each cbCol checkbox name is the grid column it shows or hides in
        /// ApplyColumnVisibility; cbCol25 also drives column 26. Their states are saved as one Y/N
        /// string by btnFilterApply_Click.
        /// </summary>
        private CheckBox cbCol25;
        private CheckBox cbCol20;
        private CheckBox cbCol19;
        private CheckBox cbCol21;
        private Button btnFilterHelp;
        private Button btnFilterClose;
        private CheckBox cbCol33;
        private Button btnFilterApply;
        private CheckBox cbCol32;
        private CheckBox cbCol18;
        private CheckBox cbCol7;
        private CheckBox cbCol23;
        private CheckBox cbCol12;
        private CheckBox cbCol6;
        private CheckBox cbCol24;
        private CheckBox cbCol15;
        private CheckBox cbCol11;
        private Label lblFilter;
        private Button btnMenu;
        private ContextMenuStrip cMenuOptions;
        private ToolStripMenuItem miColumns;
        private CheckBox cbCol35;
        private CheckBox cbCol34;
        private CheckBox cbCol30;
        private CheckBox cbCol29;
        private ToolStripMenuItem miSetInactive;
        private ToolStripMenuItem miShowInactive;
        private ToolStripMenuItem miSetArchived;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem miShowArchived;
        private CheckBox cbCol36;
        /// <summary>
        /// Arms on every column reorder; its tick saves the column order and disables the timer, so
        /// each arming produces one save.
        /// </summary>
        private Timer timerSaveLayout;
        /// <summary>
        /// Bottom search bar; LoadItems reads tbSearch each time it builds its query, so the search
        /// applies to full reloads and to group expansions alike.
        /// </summary>
        private Panel tblSearch;
        private TextBox tbSearch;
        private Label lblSearchOptions;
        private Panel panelSearchOptions;
        private Label lblSearchGo;
        private Label lblSearchOptionsClose;
        private CheckBox cbSearchDescription;
        private CheckBox cbSearchCode;
        private ToolStripMenuItem miLayout;
        private ToolStripMenuItem miLayoutHorizontal;
        private ToolStripMenuItem miLayoutVertical;
        private ToolStripSeparator toolStripMenuItem4;
        private ContextMenuStrip cMenuColumn;
        private ToolStripMenuItem toolStripMenu_SortASC;
        private ToolStripMenuItem toolStripMenu_SortDESC;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem miColumnFilter;
        private Panel panelColumnFilter;
        private RadioButton rbFilterContains;
        private RadioButton rbFilterStartsWith;
        private Button btnFilterValueApply;
        private TextBox tbFilterValue;
        private Label lblFilterValueClose;
        private Label lblFilterValueCaption;
        /// <summary>
        /// Hidden text box that carries the index of the column whose header was clicked to the
        /// sort and filter handlers; lblFilterValueClose_Click empties it.
        /// </summary>
        private TextBox tbFilterColumnIndex;
        private Label lblFilterColumn;
        private Button btnSearchGo;
        private RadioButton rbSearchContains;
        private RadioButton rbSearchStartsWith;
        private Button btnHelp;
        private ToolStripMenuItem miTransactionsAll;
        private TextBox tbHrM;
        private TextBox tbMin;
        private PictureBox progressAnim;
        private CheckBox cbCol27;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem ShowRowsnumbers;
        private CheckBox cbCol17;
        private CheckBox cbCol16;
        /// <summary>
        /// One-shot timer armed after a failed load; its tick runs the reload path again.
        /// </summary>
        private Timer timerRetry;
        /// <summary>
        /// Set once the slide-in notice has run or a load has failed, so that timerInit_Tick does
        /// not call ShowWarning again.
        /// </summary>
        private bool initWarningDone;
        /// <summary>
        /// 0 shows the normal list; 1 or 2 is appended to the item query as the required status
        /// value, set from the options menu.
        /// </summary>
        private int statusFilter;
        /// <summary>
        /// Number of item rows whose children are currently inserted by ExpandItemChildren;
        /// CollapseAllItems loops until it reaches zero.
        /// </summary>
        private int expandedCount;
        /// <summary>
        /// Set by EditingControl_KeyPress when a key is accepted and cleared by grid_CellEndEdit,
        /// which saves nothing while it is false.
        /// </summary>
        private bool cellEdited;
        /// <summary>
        /// Ensures the KeyPress handler is attached to an editing control only once.
        /// </summary>
        private bool keyHandlerAttached;
        /// <summary>
        /// Fixed at construction; it selects between the two item queries, the ordered-quantity
        /// fields, column 28, the extra context-menu items and the settings key for column choices.
        /// </summary>
        private bool _showAssemblies;
        /// <summary>
        /// Taken from AppHelpers at construction and clicked by ComeTofront each time this list is
        /// brought to the front.
        /// </summary>
        private Button mainReloadButton;
        /// <summary>
        /// View mode behind GridMode; see that property for what each value changes.
        /// </summary>
        private int _mode;
        /// <summary>
        /// When true, clicking or double-clicking an item opens its order lines at the cursor
        /// instead of the item menu or the editor.
        /// </summary>
        public bool modeAsNewWorksOrder;
        /// <summary>
        /// Popup for columns 19 and 21; the next cell click, ComeTofront or a database change
        /// disposes it.
        /// </summary>
        private LookupPanel lookupPanel;
        /// <summary>
        /// Popup for column 9; the next cell click removes it from Controls and disposes it.
        /// </summary>
        private RecentPathPanel recentPathPanel;
        private ThreadExceptionRelay threadRelay;
        /// <summary>
        /// Database index used by every query here and stored in column 37 of loaded rows; it
        /// starts at AppHelpers.DatabaseIndex and changes with the database list.
        /// </summary>
        private int iDataBaseIndex = AppHelpers.DatabaseIndex;
        /// <summary>
        /// Cell text captured in grid_CellBeginEdit; it is restored into the cell when a save fails
        /// or a group rename is refused.
        /// </summary>
        private string cellOldValue = string.Empty;
        /// <summary>
        /// Text of the cell when editing ends; the mode 2 rename reads it as the new group name.
        /// </summary>
        private string cellNewValue = string.Empty;
        /// <summary>
        /// Header for column 7 and caption for cbCol7. It starts at a marker string that
        /// LoadFieldNames replaces and that the column panel treats as unset.
        /// </summary>
        private string sDescriptionField = StringDecoder.LookupString(-1692023509);
        /// <summary>
        /// Headers for columns 32 to 35, starting at the same marker. LoadColumnSettings and
        /// miColumns_Click treat a value equal to the marker, or a blank value, as unset, which
        /// unchecks and disables its checkbox.
        /// </summary>
        private string sField1 = StringDecoder.LookupString(-1692023509);
        private string sField2 = StringDecoder.LookupString(-1692023509);
        private string sField3 = StringDecoder.LookupString(-1692023509);
        private string sField4 = StringDecoder.LookupString(-1692023509);
        /// <summary>
        /// Mirrors whether edit mode is off. btnEditMode_Click toggles it, and every LoadItems call
        /// sets it back to true.
        /// </summary>
        private bool gridReadOnly = true;
        /// <summary>
        /// Filter for the group being expanded: the column 3 name in mode 2, the column 22 revision
        /// in mode 3. ExpandAssembly sets it just before LoadItems reads it.
        /// </summary>
        private string lastAssemblyName = string.Empty;
        /// <summary>
        /// Plain values exposed through Filter_Sup and Filter_Loc.
        /// </summary>
        private string sFilter_Sup = string.Empty;
        private string sFilter_Loc = string.Empty;
        /// <summary>
        /// Ids queued by ItemChanged and consumed by RefreshModifiedItems.
        /// </summary>
        private List<int> ItemModifyList = new List<int>();
        /// <summary>
        /// Ids queued by ItemAdded and consumed by ComeTofront through AddNewItems or a full
        /// reload.
        /// </summary>
        private List<int> ItemNewOnesList = new List<int>();
        /// <summary>
        /// Context-menu items hidden for a multi-row selection, kept so that the next single-row
        /// opening can show them again.
        /// </summary>
        private List<ToolStripItem> hiddenMenuItems = new List<ToolStripItem>();
        /// <summary>
        /// Designer size of the tool buttons, captured in Items_Load so that the vertical layout
        /// can restore it after the horizontal layout shrinks the buttons.
        /// </summary>
        private Size oldButtonSize = new Size();

        /// <summary>
        /// showAssemblies cannot change later. GridMode and modeAsNewWorksOrder must be set by the
        /// caller before the first timerInit tick, since the first load reads them.
        /// </summary>
        public Items(bool showAssemblies)
        {
            InitializeComponent();

            _showAssemblies = showAssemblies;

            mainReloadButton = AppHelpers.MainButton;

            // Application.ThreadException is static, so the relay's handler is removed again in
            // Dispose.
            threadRelay = new ThreadExceptionRelay(this);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(threadRelay.OnThreadException);
        }

        /// <summary>
        /// Unhooks the relay from the static Application.ThreadException event before disposing the
        /// designer components; otherwise the static event would keep the relay, and through it
        /// this control, reachable after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Application.ThreadException -= new System.Threading.ThreadExceptionEventHandler(threadRelay.OnThreadException);
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Live Cycle Methods
        /// <summary>
        /// Designer-style construction that creates the controls, sets their layout and wires every
        /// event handler used below. The delete, column-choice, search-option and column-filter
        /// panels, the database list and the slide-in image all start hidden, and several menu
        /// items stay hidden until timerInit_Tick shows them for the assembly view.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Items));
            this.grid = new System.Windows.Forms.DataGridView();
            this.timerInit = new System.Windows.Forms.Timer(this.components);
            this.cMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miTask = new System.Windows.Forms.ToolStripMenuItem();
            this.miRecords = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.miTransactions = new System.Windows.Forms.ToolStripMenuItem();
            this.miTransactionsAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miOrderLines = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miPO = new System.Windows.Forms.ToolStripMenuItem();
            this.miMO = new System.Windows.Forms.ToolStripMenuItem();
            this.miImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.miSetInactive = new System.Windows.Forms.ToolStripMenuItem();
            this.miSetArchived = new System.Windows.Forms.ToolStripMenuItem();
            this.miDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ttDefault = new System.Windows.Forms.ToolTip(this.components);
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnEditMode = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.cMenuAux = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miAux = new System.Windows.Forms.ToolStripMenuItem();
            this.cbDatabase = new System.Windows.Forms.ComboBox();
            this.dgTotal = new System.Windows.Forms.TextBox();
            this.panelDelete = new System.Windows.Forms.Panel();
            this.rbDeleteAll = new System.Windows.Forms.RadioButton();
            this.rbDeleteCurrent = new System.Windows.Forms.RadioButton();
            this.lblDelete = new System.Windows.Forms.Label();
            this.btnDeleteCancel = new System.Windows.Forms.Button();
            this.btnDeleteConfirm = new System.Windows.Forms.Button();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.panelFilter2 = new System.Windows.Forms.Panel();
            this.cbCol17 = new System.Windows.Forms.CheckBox();
            this.cbCol16 = new System.Windows.Forms.CheckBox();
            this.cbCol27 = new System.Windows.Forms.CheckBox();
            this.cbCol36 = new System.Windows.Forms.CheckBox();
            this.cbCol30 = new System.Windows.Forms.CheckBox();
            this.cbCol29 = new System.Windows.Forms.CheckBox();
            this.cbCol35 = new System.Windows.Forms.CheckBox();
            this.cbCol34 = new System.Windows.Forms.CheckBox();
            this.cbCol25 = new System.Windows.Forms.CheckBox();
            this.cbCol20 = new System.Windows.Forms.CheckBox();
            this.cbCol19 = new System.Windows.Forms.CheckBox();
            this.cbCol21 = new System.Windows.Forms.CheckBox();
            this.btnFilterHelp = new System.Windows.Forms.Button();
            this.btnFilterClose = new System.Windows.Forms.Button();
            this.cbCol33 = new System.Windows.Forms.CheckBox();
            this.btnFilterApply = new System.Windows.Forms.Button();
            this.cbCol32 = new System.Windows.Forms.CheckBox();
            this.cbCol18 = new System.Windows.Forms.CheckBox();
            this.cbCol7 = new System.Windows.Forms.CheckBox();
            this.cbCol23 = new System.Windows.Forms.CheckBox();
            this.cbCol12 = new System.Windows.Forms.CheckBox();
            this.cbCol6 = new System.Windows.Forms.CheckBox();
            this.cbCol24 = new System.Windows.Forms.CheckBox();
            this.cbCol15 = new System.Windows.Forms.CheckBox();
            this.cbCol11 = new System.Windows.Forms.CheckBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.cMenuOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.miLayoutHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.miLayoutVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.miColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.miShowInactive = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowArchived = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.ShowRowsnumbers = new System.Windows.Forms.ToolStripMenuItem();
            this.timerSaveLayout = new System.Windows.Forms.Timer(this.components);
            this.tblSearch = new System.Windows.Forms.Panel();
            this.lblSearchGo = new System.Windows.Forms.Label();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.lblSearchOptions = new System.Windows.Forms.Label();
            this.panelSearchOptions = new System.Windows.Forms.Panel();
            this.rbSearchContains = new System.Windows.Forms.RadioButton();
            this.rbSearchStartsWith = new System.Windows.Forms.RadioButton();
            this.btnSearchGo = new System.Windows.Forms.Button();
            this.lblSearchOptionsClose = new System.Windows.Forms.Label();
            this.cbSearchDescription = new System.Windows.Forms.CheckBox();
            this.cbSearchCode = new System.Windows.Forms.CheckBox();
            this.cMenuColumn = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenu_SortASC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu_SortDESC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.miColumnFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.panelColumnFilter = new System.Windows.Forms.Panel();
            this.lblFilterColumn = new System.Windows.Forms.Label();
            this.tbFilterColumnIndex = new System.Windows.Forms.TextBox();
            this.rbFilterContains = new System.Windows.Forms.RadioButton();
            this.rbFilterStartsWith = new System.Windows.Forms.RadioButton();
            this.btnFilterValueApply = new System.Windows.Forms.Button();
            this.tbFilterValue = new System.Windows.Forms.TextBox();
            this.lblFilterValueClose = new System.Windows.Forms.Label();
            this.lblFilterValueCaption = new System.Windows.Forms.Label();
            this.tbHrM = new System.Windows.Forms.TextBox();
            this.tbMin = new System.Windows.Forms.TextBox();
            this.progressAnim = new System.Windows.Forms.PictureBox();
            this.btnMenu = new System.Windows.Forms.Button();
            this.btnDatabase = new System.Windows.Forms.Button();
            this.timerRetry = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.cMenuGrid.SuspendLayout();
            this.cMenuAux.SuspendLayout();
            this.panelDelete.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.panelFilter2.SuspendLayout();
            this.cMenuOptions.SuspendLayout();
            this.tblSearch.SuspendLayout();
            this.panelSearchOptions.SuspendLayout();
            this.cMenuColumn.SuspendLayout();
            this.panelColumnFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressAnim)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToOrderColumns = true;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.ColumnHeadersHeight = 30;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.EnableHeadersVisualStyles = false;
            this.grid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grid.Location = new System.Drawing.Point(5, 5);
            this.grid.MultiSelect = false;
            this.grid.Name = StringDecoder.LookupString(-1692012828);
            this.grid.RowHeadersVisible = false;
            this.grid.RowHeadersWidth = 20;
            this.grid.Size = new System.Drawing.Size(1012, 598);
            this.grid.TabIndex = 10;
            this.grid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grid_CellBeginEdit);
            this.grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellEndEdit);
            this.grid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_CellMouseClick);
            this.grid.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grid_ColumnDisplayIndexChanged);
            this.grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_ColumnHeaderMouseClick);
            this.grid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grid_ColumnWidthChanged);
            this.grid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grid_EditingControlShowing);
            this.grid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grid_RowPostPaint);
            // 
            // timerInit
            // 
            this.timerInit.Tick += new System.EventHandler(this.timerInit_Tick);
            // 
            // cMenuGrid
            // 
            this.cMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miTask,
            this.miRecords,
            this.toolStripMenuItem2,
            this.miTransactions,
            this.miTransactionsAll,
            this.miOrderLines,
            this.toolStripMenuItem1,
            this.miPO,
            this.miMO,
            this.miImport,
            this.toolStripMenuItem3,
            this.miSetInactive,
            this.miSetArchived,
            this.miDelete});
            this.cMenuGrid.Name = StringDecoder.LookupString(-1692008566);
            this.cMenuGrid.Size = new System.Drawing.Size(230, 264);
            this.cMenuGrid.Opening += new System.ComponentModel.CancelEventHandler(this.cMenuGrid_Opening);
            this.cMenuGrid.Opened += new System.EventHandler(this.cMenuGrid_Opened);
            // 
            // miTask
            // 
            this.miTask.Name = StringDecoder.LookupString(-1692012802);
            this.miTask.Size = new System.Drawing.Size(229, 22);
            this.miTask.Text = StringDecoder.LookupString(-1692012898);
            this.miTask.Click += new System.EventHandler(this.miTask_Click);
            // 
            // miRecords
            // 
            this.miRecords.Name = StringDecoder.LookupString(-1692057901);
            this.miRecords.Size = new System.Drawing.Size(229, 22);
            this.miRecords.Text = StringDecoder.LookupString(-1692057867);
            this.miRecords.Visible = false;
            this.miRecords.Click += new System.EventHandler(this.miRecords_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = StringDecoder.LookupString(-1692029343);
            this.toolStripMenuItem2.Size = new System.Drawing.Size(226, 6);
            // 
            // miTransactions
            // 
            this.miTransactions.Name = StringDecoder.LookupString(-1691925965);
            this.miTransactions.Size = new System.Drawing.Size(229, 22);
            this.miTransactions.Text = StringDecoder.LookupString(-1691925807);
            this.miTransactions.Click += new System.EventHandler(this.miTransactions_Click);
            // 
            // miTransactionsAll
            // 
            this.miTransactionsAll.Name = StringDecoder.LookupString(-1691925761);
            this.miTransactionsAll.Size = new System.Drawing.Size(229, 22);
            this.miTransactionsAll.Text = StringDecoder.LookupString(-1691925885);
            this.miTransactionsAll.Click += new System.EventHandler(this.miTransactions_Click);
            // 
            // miOrderLines
            // 
            this.miOrderLines.Name = StringDecoder.LookupString(-1691925852);
            this.miOrderLines.Size = new System.Drawing.Size(229, 22);
            this.miOrderLines.Text = StringDecoder.LookupString(-1691925667);
            this.miOrderLines.Visible = false;
            this.miOrderLines.Click += new System.EventHandler(this.miOrderLines_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = StringDecoder.LookupString(-1692012888);
            this.toolStripMenuItem1.Size = new System.Drawing.Size(226, 6);
            // 
            // miPO
            // 
            this.miPO.Name = StringDecoder.LookupString(-1692058010);
            this.miPO.Size = new System.Drawing.Size(229, 22);
            this.miPO.Text = StringDecoder.LookupString(-1692058084);
            this.miPO.Visible = false;
            // 
            // miMO
            // 
            this.miMO.Name = StringDecoder.LookupString(-1692058074);
            this.miMO.Size = new System.Drawing.Size(229, 22);
            this.miMO.Text = StringDecoder.LookupString(-1691925657);
            this.miMO.Visible = false;
            this.miMO.Click += new System.EventHandler(this.miMO_Click);
            // 
            // miImport
            // 
            this.miImport.Name = StringDecoder.LookupString(-1692057981);
            this.miImport.Size = new System.Drawing.Size(229, 22);
            this.miImport.Text = StringDecoder.LookupString(-1691925759);
            this.miImport.Visible = false;
            this.miImport.Click += new System.EventHandler(this.miImport_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = StringDecoder.LookupString(-1692047898);
            this.toolStripMenuItem3.Size = new System.Drawing.Size(226, 6);
            // 
            // miSetInactive
            // 
            this.miSetInactive.Name = StringDecoder.LookupString(-1691925725);
            this.miSetInactive.Size = new System.Drawing.Size(229, 22);
            this.miSetInactive.Text = StringDecoder.LookupString(-1691925711);
            this.miSetInactive.Click += new System.EventHandler(this.miSetInactive_Click);
            // 
            // miSetArchived
            // 
            this.miSetArchived.Name = StringDecoder.LookupString(-1691925558);
            this.miSetArchived.Size = new System.Drawing.Size(229, 22);
            this.miSetArchived.Text = StringDecoder.LookupString(-1692057748);
            this.miSetArchived.Click += new System.EventHandler(this.miSetArchived_Click);
            // 
            // miDelete
            // 
            this.miDelete.Name = StringDecoder.LookupString(-1692012878);
            this.miDelete.Size = new System.Drawing.Size(229, 22);
            this.miDelete.Text = StringDecoder.LookupString(-1692012720);
            this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.BackColor = System.Drawing.Color.White;
            this.btnHelp.BackgroundImage = ImageResources.GetChartsIndicatorBlue();
            this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnHelp.Location = new System.Drawing.Point(1020, 238);
            this.btnHelp.Name = StringDecoder.LookupString(-1692023751);
            this.btnHelp.Size = new System.Drawing.Size(44, 44);
            this.btnHelp.TabIndex = 137;
            this.ttDefault.SetToolTip(this.btnHelp, StringDecoder.LookupString(-1692023601));
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnEditMode
            // 
            this.btnEditMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditMode.BackColor = System.Drawing.Color.White;
            this.btnEditMode.BackgroundImage = ImageResources.GetShoppingCart();
            this.btnEditMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnEditMode.Location = new System.Drawing.Point(1020, 90);
            this.btnEditMode.Name = StringDecoder.LookupString(-1692054656);
            this.btnEditMode.Size = new System.Drawing.Size(44, 43);
            this.btnEditMode.TabIndex = 46;
            this.ttDefault.SetToolTip(this.btnEditMode, StringDecoder.LookupString(-1692054634));
            this.btnEditMode.UseVisualStyleBackColor = false;
            this.btnEditMode.Click += new System.EventHandler(this.btnEditMode_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.BackgroundImage = ImageResources.GetPulldownB();
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrint.Location = new System.Drawing.Point(1020, 138);
            this.btnPrint.Name = StringDecoder.LookupString(-1692012751);
            this.btnPrint.Size = new System.Drawing.Size(44, 44);
            this.btnPrint.TabIndex = 47;
            this.ttDefault.SetToolTip(this.btnPrint, StringDecoder.LookupString(-1692072515));
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnReload
            // 
            this.btnReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReload.BackColor = System.Drawing.Color.White;
            this.btnReload.BackgroundImage = ImageResources.GetDown();
            this.btnReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReload.Location = new System.Drawing.Point(1020, 40);
            this.btnReload.Name = StringDecoder.LookupString(-1692020467);
            this.btnReload.Size = new System.Drawing.Size(44, 44);
            this.btnReload.TabIndex = 44;
            this.ttDefault.SetToolTip(this.btnReload, StringDecoder.LookupString(-1691925552));
            this.btnReload.UseVisualStyleBackColor = false;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // cMenuAux
            // 
            this.cMenuAux.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAux});
            this.cMenuAux.Name = StringDecoder.LookupString(-1692008566);
            this.cMenuAux.Size = new System.Drawing.Size(169, 26);
            // 
            // miAux
            // 
            this.miAux.Name = StringDecoder.LookupString(-1691925505);
            this.miAux.Size = new System.Drawing.Size(168, 22);
            this.miAux.Text = StringDecoder.LookupString(-1691925611);
            // 
            // cbDatabase
            // 
            this.cbDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDatabase.Font = new System.Drawing.Font(StringDecoder.LookupString(-1692018941), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDatabase.FormattingEnabled = true;
            this.cbDatabase.Location = new System.Drawing.Point(69, 611);
            this.cbDatabase.Name = StringDecoder.LookupString(-1692075270);
            this.cbDatabase.Size = new System.Drawing.Size(125, 24);
            this.cbDatabase.TabIndex = 123;
            this.cbDatabase.Visible = false;
            this.cbDatabase.SelectionChangeCommitted += new System.EventHandler(this.cbDatabase_SelectionChangeCommitted);
            // 
            // dgTotal
            // 
            this.dgTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dgTotal.BackColor = System.Drawing.Color.White;
            this.dgTotal.Enabled = false;
            this.dgTotal.Location = new System.Drawing.Point(1020, 609);
            this.dgTotal.Name = StringDecoder.LookupString(-1692019037);
            this.dgTotal.Size = new System.Drawing.Size(44, 20);
            this.dgTotal.TabIndex = 124;
            this.dgTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelDelete
            // 
            this.panelDelete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDelete.Controls.Add(this.rbDeleteAll);
            this.panelDelete.Controls.Add(this.rbDeleteCurrent);
            this.panelDelete.Controls.Add(this.lblDelete);
            this.panelDelete.Controls.Add(this.btnDeleteCancel);
            this.panelDelete.Controls.Add(this.btnDeleteConfirm);
            this.panelDelete.Location = new System.Drawing.Point(23, 29);
            this.panelDelete.Name = StringDecoder.LookupString(-1691925597);
            this.panelDelete.Size = new System.Drawing.Size(239, 169);
            this.panelDelete.TabIndex = 125;
            this.panelDelete.Visible = false;
            // 
            // rbDeleteAll
            // 
            this.rbDeleteAll.AutoSize = true;
            this.rbDeleteAll.Location = new System.Drawing.Point(35, 93);
            this.rbDeleteAll.Name = StringDecoder.LookupString(-1691926449);
            this.rbDeleteAll.Size = new System.Drawing.Size(149, 17);
            this.rbDeleteAll.TabIndex = 7;
            this.rbDeleteAll.Text = StringDecoder.LookupString(-1691926417);
            this.rbDeleteAll.UseVisualStyleBackColor = true;
            // 
            // rbDeleteCurrent
            // 
            this.rbDeleteCurrent.AutoSize = true;
            this.rbDeleteCurrent.Checked = true;
            this.rbDeleteCurrent.Location = new System.Drawing.Point(35, 66);
            this.rbDeleteCurrent.Name = StringDecoder.LookupString(-1691926514);
            this.rbDeleteCurrent.Size = new System.Drawing.Size(172, 17);
            this.rbDeleteCurrent.TabIndex = 6;
            this.rbDeleteCurrent.TabStop = true;
            this.rbDeleteCurrent.Text = StringDecoder.LookupString(-1691926482);
            this.rbDeleteCurrent.UseVisualStyleBackColor = true;
            // 
            // lblDelete
            // 
            this.lblDelete.AutoSize = true;
            this.lblDelete.Location = new System.Drawing.Point(15, 17);
            this.lblDelete.Name = StringDecoder.LookupString(-1692023517);
            this.lblDelete.Size = new System.Drawing.Size(159, 39);
            this.lblDelete.TabIndex = 3;
            this.lblDelete.Text = StringDecoder.LookupString(-1691926332);
            // 
            // btnDeleteCancel
            // 
            this.btnDeleteCancel.Location = new System.Drawing.Point(57, 125);
            this.btnDeleteCancel.Name = StringDecoder.LookupString(-1691926392);
            this.btnDeleteCancel.Size = new System.Drawing.Size(73, 29);
            this.btnDeleteCancel.TabIndex = 2;
            this.btnDeleteCancel.Text = StringDecoder.LookupString(-1692031490);
            this.btnDeleteCancel.UseVisualStyleBackColor = true;
            this.btnDeleteCancel.Click += new System.EventHandler(this.btnDeleteCancel_Click);
            // 
            // btnDeleteConfirm
            // 
            this.btnDeleteConfirm.Location = new System.Drawing.Point(139, 125);
            this.btnDeleteConfirm.Name = StringDecoder.LookupString(-1691926378);
            this.btnDeleteConfirm.Size = new System.Drawing.Size(78, 29);
            this.btnDeleteConfirm.TabIndex = 0;
            this.btnDeleteConfirm.Text = StringDecoder.LookupString(-1692012720);
            this.btnDeleteConfirm.UseVisualStyleBackColor = true;
            this.btnDeleteConfirm.Click += new System.EventHandler(this.btnDeleteConfirm_Click);
            // 
            // panelFilter
            // 
            this.panelFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(130)))), ((int)(((byte)(199)))));
            this.panelFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFilter.Controls.Add(this.panelFilter2);
            this.panelFilter.Controls.Add(this.lblFilter);
            this.panelFilter.Font = new System.Drawing.Font(StringDecoder.LookupString(-1692018941), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelFilter.Location = new System.Drawing.Point(789, 9);
            this.panelFilter.Name = StringDecoder.LookupString(-1692048422);
            this.panelFilter.Size = new System.Drawing.Size(225, 478);
            this.panelFilter.TabIndex = 126;
            this.panelFilter.Visible = false;
            // 
            // panelFilter2
            // 
            this.panelFilter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelFilter2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFilter2.Controls.Add(this.cbCol17);
            this.panelFilter2.Controls.Add(this.cbCol16);
            this.panelFilter2.Controls.Add(this.cbCol27);
            this.panelFilter2.Controls.Add(this.cbCol36);
            this.panelFilter2.Controls.Add(this.cbCol30);
            this.panelFilter2.Controls.Add(this.cbCol29);
            this.panelFilter2.Controls.Add(this.cbCol35);
            this.panelFilter2.Controls.Add(this.cbCol34);
            this.panelFilter2.Controls.Add(this.cbCol25);
            this.panelFilter2.Controls.Add(this.cbCol20);
            this.panelFilter2.Controls.Add(this.cbCol19);
            this.panelFilter2.Controls.Add(this.cbCol21);
            this.panelFilter2.Controls.Add(this.btnFilterHelp);
            this.panelFilter2.Controls.Add(this.btnFilterClose);
            this.panelFilter2.Controls.Add(this.cbCol33);
            this.panelFilter2.Controls.Add(this.btnFilterApply);
            this.panelFilter2.Controls.Add(this.cbCol32);
            this.panelFilter2.Controls.Add(this.cbCol18);
            this.panelFilter2.Controls.Add(this.cbCol7);
            this.panelFilter2.Controls.Add(this.cbCol23);
            this.panelFilter2.Controls.Add(this.cbCol12);
            this.panelFilter2.Controls.Add(this.cbCol6);
            this.panelFilter2.Controls.Add(this.cbCol24);
            this.panelFilter2.Controls.Add(this.cbCol15);
            this.panelFilter2.Controls.Add(this.cbCol11);
            this.panelFilter2.Location = new System.Drawing.Point(3, 17);
            this.panelFilter2.Name = StringDecoder.LookupString(-1692031711);
            this.panelFilter2.Size = new System.Drawing.Size(217, 456);
            this.panelFilter2.TabIndex = 27;
            // 
            // cbCol17
            // 
            this.cbCol17.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol17.Location = new System.Drawing.Point(24, 118);
            this.cbCol17.Name = StringDecoder.LookupString(-1691926362);
            this.cbCol17.Size = new System.Drawing.Size(121, 17);
            this.cbCol17.TabIndex = 44;
            this.cbCol17.Text = StringDecoder.LookupString(-1691926198);
            this.cbCol17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol17.UseVisualStyleBackColor = true;
            // 
            // cbCol16
            // 
            this.cbCol16.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol16.Location = new System.Drawing.Point(24, 100);
            this.cbCol16.Name = StringDecoder.LookupString(-1691926189);
            this.cbCol16.Size = new System.Drawing.Size(121, 17);
            this.cbCol16.TabIndex = 43;
            this.cbCol16.Text = StringDecoder.LookupString(-1691926156);
            this.cbCol16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol16.UseVisualStyleBackColor = true;
            // 
            // cbCol27
            // 
            this.cbCol27.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol27.Checked = true;
            this.cbCol27.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCol27.Location = new System.Drawing.Point(24, 262);
            this.cbCol27.Name = StringDecoder.LookupString(-1691926270);
            this.cbCol27.Size = new System.Drawing.Size(121, 17);
            this.cbCol27.TabIndex = 42;
            this.cbCol27.Text = StringDecoder.LookupString(-1692017793);
            this.cbCol27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol27.UseVisualStyleBackColor = true;
            // 
            // cbCol36
            // 
            this.cbCol36.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol36.Location = new System.Drawing.Point(24, 316);
            this.cbCol36.Name = StringDecoder.LookupString(-1691926226);
            this.cbCol36.Size = new System.Drawing.Size(121, 17);
            this.cbCol36.TabIndex = 41;
            this.cbCol36.Text = StringDecoder.LookupString(-1691926214);
            this.cbCol36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol36.UseVisualStyleBackColor = true;
            // 
            // cbCol30
            // 
            this.cbCol30.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol30.Location = new System.Drawing.Point(-5, 298);
            this.cbCol30.Name = StringDecoder.LookupString(-1692049305);
            this.cbCol30.Size = new System.Drawing.Size(150, 17);
            this.cbCol30.TabIndex = 40;
            this.cbCol30.Text = StringDecoder.LookupString(-1692049293);
            this.cbCol30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol30.UseVisualStyleBackColor = true;
            // 
            // cbCol29
            // 
            this.cbCol29.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol29.Location = new System.Drawing.Point(24, 280);
            this.cbCol29.Name = StringDecoder.LookupString(-1692049391);
            this.cbCol29.Size = new System.Drawing.Size(121, 17);
            this.cbCol29.TabIndex = 39;
            this.cbCol29.Text = StringDecoder.LookupString(-1692049376);
            this.cbCol29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol29.UseVisualStyleBackColor = true;
            // 
            // cbCol35
            // 
            this.cbCol35.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol35.Location = new System.Drawing.Point(24, 388);
            this.cbCol35.Name = StringDecoder.LookupString(-1691926074);
            this.cbCol35.Size = new System.Drawing.Size(121, 17);
            this.cbCol35.TabIndex = 38;
            this.cbCol35.Text = StringDecoder.LookupString(-1691926062);
            this.cbCol35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol35.UseVisualStyleBackColor = true;
            // 
            // cbCol34
            // 
            this.cbCol34.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol34.Location = new System.Drawing.Point(24, 370);
            this.cbCol34.Name = StringDecoder.LookupString(-1692048492);
            this.cbCol34.Size = new System.Drawing.Size(121, 17);
            this.cbCol34.TabIndex = 37;
            this.cbCol34.Text = StringDecoder.LookupString(-1692048480);
            this.cbCol34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol34.UseVisualStyleBackColor = true;
            // 
            // cbCol25
            // 
            this.cbCol25.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol25.Checked = true;
            this.cbCol25.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCol25.Location = new System.Drawing.Point(24, 244);
            this.cbCol25.Name = StringDecoder.LookupString(-1692047504);
            this.cbCol25.Size = new System.Drawing.Size(121, 17);
            this.cbCol25.TabIndex = 36;
            this.cbCol25.Text = StringDecoder.LookupString(-1691926024);
            this.cbCol25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol25.UseVisualStyleBackColor = true;
            // 
            // cbCol20
            // 
            this.cbCol20.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol20.Checked = true;
            this.cbCol20.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCol20.Location = new System.Drawing.Point(24, 172);
            this.cbCol20.Name = StringDecoder.LookupString(-1692049049);
            this.cbCol20.Size = new System.Drawing.Size(121, 17);
            this.cbCol20.TabIndex = 35;
            this.cbCol20.Text = StringDecoder.LookupString(-1692049139);
            this.cbCol20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol20.UseVisualStyleBackColor = true;
            // 
            // cbCol19
            // 
            this.cbCol19.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol19.Checked = true;
            this.cbCol19.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCol19.Location = new System.Drawing.Point(24, 154);
            this.cbCol19.Name = StringDecoder.LookupString(-1691926143);
            this.cbCol19.Size = new System.Drawing.Size(121, 17);
            this.cbCol19.TabIndex = 34;
            this.cbCol19.Text = StringDecoder.LookupString(-1692067752);
            this.cbCol19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol19.UseVisualStyleBackColor = true;
            // 
            // cbCol21
            // 
            this.cbCol21.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol21.Checked = true;
            this.cbCol21.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCol21.Location = new System.Drawing.Point(24, 190);
            this.cbCol21.Name = StringDecoder.LookupString(-1692049196);
            this.cbCol21.Size = new System.Drawing.Size(121, 17);
            this.cbCol21.TabIndex = 33;
            this.cbCol21.Text = StringDecoder.LookupString(-1692049156);
            this.cbCol21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol21.UseVisualStyleBackColor = true;
            // 
            // btnFilterHelp
            // 
            this.btnFilterHelp.Location = new System.Drawing.Point(24, 413);
            this.btnFilterHelp.Name = StringDecoder.LookupString(-1692023385);
            this.btnFilterHelp.Size = new System.Drawing.Size(43, 25);
            this.btnFilterHelp.TabIndex = 28;
            this.btnFilterHelp.Text = StringDecoder.LookupString(-1692023601);
            this.btnFilterHelp.UseVisualStyleBackColor = false;
            this.btnFilterHelp.Click += new System.EventHandler(this.btnFilterHelp_Click);
            // 
            // btnFilterClose
            // 
            this.btnFilterClose.Location = new System.Drawing.Point(78, 413);
            this.btnFilterClose.Name = StringDecoder.LookupString(-1692049271);
            this.btnFilterClose.Size = new System.Drawing.Size(60, 25);
            this.btnFilterClose.TabIndex = 32;
            this.btnFilterClose.Text = StringDecoder.LookupString(-1692031490);
            this.btnFilterClose.UseVisualStyleBackColor = false;
            this.btnFilterClose.Click += new System.EventHandler(this.btnFilterClose_Click);
            // 
            // cbCol33
            // 
            this.cbCol33.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol33.Location = new System.Drawing.Point(24, 352);
            this.cbCol33.Name = StringDecoder.LookupString(-1692047828);
            this.cbCol33.Size = new System.Drawing.Size(121, 17);
            this.cbCol33.TabIndex = 13;
            this.cbCol33.Text = StringDecoder.LookupString(-1692047816);
            this.cbCol33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol33.UseVisualStyleBackColor = true;
            // 
            // btnFilterApply
            // 
            this.btnFilterApply.Location = new System.Drawing.Point(144, 413);
            this.btnFilterApply.Name = StringDecoder.LookupString(-1691926104);
            this.btnFilterApply.Size = new System.Drawing.Size(35, 25);
            this.btnFilterApply.TabIndex = 3;
            this.btnFilterApply.Text = StringDecoder.LookupString(-1692029806);
            this.btnFilterApply.UseVisualStyleBackColor = false;
            this.btnFilterApply.Click += new System.EventHandler(this.btnFilterApply_Click);
            // 
            // cbCol32
            // 
            this.cbCol32.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol32.Location = new System.Drawing.Point(24, 334);
            this.cbCol32.Name = StringDecoder.LookupString(-1692047674);
            this.cbCol32.Size = new System.Drawing.Size(121, 17);
            this.cbCol32.TabIndex = 12;
            this.cbCol32.Text = StringDecoder.LookupString(-1692047662);
            this.cbCol32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol32.UseVisualStyleBackColor = true;
            // 
            // cbCol18
            // 
            this.cbCol18.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol18.Checked = true;
            this.cbCol18.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCol18.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol18.Location = new System.Drawing.Point(24, 136);
            this.cbCol18.Name = StringDecoder.LookupString(-1692047755);
            this.cbCol18.Size = new System.Drawing.Size(121, 17);
            this.cbCol18.TabIndex = 14;
            this.cbCol18.Text = StringDecoder.LookupString(-1692047870);
            this.cbCol18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol18.UseVisualStyleBackColor = true;
            // 
            // cbCol7
            // 
            this.cbCol7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol7.Location = new System.Drawing.Point(24, 10);
            this.cbCol7.Name = StringDecoder.LookupString(-1692047624);
            this.cbCol7.Size = new System.Drawing.Size(121, 17);
            this.cbCol7.TabIndex = 11;
            this.cbCol7.Text = StringDecoder.LookupString(-1692047740);
            this.cbCol7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol7.UseVisualStyleBackColor = true;
            // 
            // cbCol23
            // 
            this.cbCol23.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol23.Checked = true;
            this.cbCol23.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCol23.Location = new System.Drawing.Point(24, 208);
            this.cbCol23.Name = StringDecoder.LookupString(-1691924914);
            this.cbCol23.Size = new System.Drawing.Size(121, 17);
            this.cbCol23.TabIndex = 10;
            this.cbCol23.Text = StringDecoder.LookupString(-1692012531);
            this.cbCol23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol23.UseVisualStyleBackColor = true;
            // 
            // cbCol12
            // 
            this.cbCol12.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol12.Checked = true;
            this.cbCol12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCol12.Location = new System.Drawing.Point(24, 64);
            this.cbCol12.Name = StringDecoder.LookupString(-1692047525);
            this.cbCol12.Size = new System.Drawing.Size(121, 17);
            this.cbCol12.TabIndex = 8;
            this.cbCol12.Text = StringDecoder.LookupString(-1692018000);
            this.cbCol12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol12.UseVisualStyleBackColor = true;
            // 
            // cbCol6
            // 
            this.cbCol6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol6.Location = new System.Drawing.Point(24, 28);
            this.cbCol6.Name = StringDecoder.LookupString(-1692047510);
            this.cbCol6.Size = new System.Drawing.Size(121, 17);
            this.cbCol6.TabIndex = 7;
            this.cbCol6.Text = StringDecoder.LookupString(-1692017921);
            this.cbCol6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol6.UseVisualStyleBackColor = true;
            // 
            // cbCol24
            // 
            this.cbCol24.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol24.Checked = true;
            this.cbCol24.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCol24.Location = new System.Drawing.Point(24, 226);
            this.cbCol24.Name = StringDecoder.LookupString(-1691924908);
            this.cbCol24.Size = new System.Drawing.Size(121, 17);
            this.cbCol24.TabIndex = 9;
            this.cbCol24.Text = StringDecoder.LookupString(-1692047695);
            this.cbCol24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol24.UseVisualStyleBackColor = true;
            // 
            // cbCol15
            // 
            this.cbCol15.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol15.Checked = true;
            this.cbCol15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCol15.Location = new System.Drawing.Point(24, 82);
            this.cbCol15.Name = StringDecoder.LookupString(-1692047614);
            this.cbCol15.Size = new System.Drawing.Size(121, 17);
            this.cbCol15.TabIndex = 5;
            this.cbCol15.Text = StringDecoder.LookupString(-1692047571);
            this.cbCol15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol15.UseVisualStyleBackColor = true;
            // 
            // cbCol11
            // 
            this.cbCol11.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol11.Checked = true;
            this.cbCol11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCol11.Location = new System.Drawing.Point(24, 46);
            this.cbCol11.Name = StringDecoder.LookupString(-1692047560);
            this.cbCol11.Size = new System.Drawing.Size(121, 17);
            this.cbCol11.TabIndex = 4;
            this.cbCol11.Text = StringDecoder.LookupString(-1692018013);
            this.cbCol11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCol11.UseVisualStyleBackColor = true;
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Font = new System.Drawing.Font(StringDecoder.LookupString(-1692018941), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilter.ForeColor = System.Drawing.Color.White;
            this.lblFilter.Location = new System.Drawing.Point(3, 1);
            this.lblFilter.Name = StringDecoder.LookupString(-1692008896);
            this.lblFilter.Size = new System.Drawing.Size(110, 13);
            this.lblFilter.TabIndex = 7;
            this.lblFilter.Text = StringDecoder.LookupString(-1692047418);
            // 
            // cMenuOptions
            // 
            this.cMenuOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLayout,
            this.toolStripMenuItem4,
            this.miColumns,
            this.toolStripMenuItem5,
            this.miShowInactive,
            this.miShowArchived,
            this.toolStripMenuItem6,
            this.ShowRowsnumbers});
            this.cMenuOptions.Name = StringDecoder.LookupString(-1691924896);
            this.cMenuOptions.Size = new System.Drawing.Size(198, 132);
            this.cMenuOptions.Opened += new System.EventHandler(this.cMenuOptions_Opened);
            // 
            // miLayout
            // 
            this.miLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLayoutHorizontal,
            this.miLayoutVertical});
            this.miLayout.Name = StringDecoder.LookupString(-1691924880);
            this.miLayout.Size = new System.Drawing.Size(197, 22);
            this.miLayout.Text = StringDecoder.LookupString(-1691924968);
            // 
            // miLayoutHorizontal
            // 
            this.miLayoutHorizontal.Name = StringDecoder.LookupString(-1691924932);
            this.miLayoutHorizontal.Size = new System.Drawing.Size(136, 22);
            this.miLayoutHorizontal.Text = StringDecoder.LookupString(-1691924794);
            this.miLayoutHorizontal.Click += new System.EventHandler(this.miLayoutHorizontal_Click);
            // 
            // miLayoutVertical
            // 
            this.miLayoutVertical.Name = StringDecoder.LookupString(-1691924778);
            this.miLayoutVertical.Size = new System.Drawing.Size(136, 22);
            this.miLayoutVertical.Text = StringDecoder.LookupString(-1691924744);
            this.miLayoutVertical.Click += new System.EventHandler(this.miLayoutVertical_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = StringDecoder.LookupString(-1691924854);
            this.toolStripMenuItem4.Size = new System.Drawing.Size(194, 6);
            this.toolStripMenuItem4.Visible = false;
            // 
            // miColumns
            // 
            this.miColumns.Name = StringDecoder.LookupString(-1691924820);
            this.miColumns.Size = new System.Drawing.Size(197, 22);
            this.miColumns.Text = StringDecoder.LookupString(-1692047974);
            this.miColumns.Click += new System.EventHandler(this.miColumns_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = StringDecoder.LookupString(-1692030164);
            this.toolStripMenuItem5.Size = new System.Drawing.Size(194, 6);
            // 
            // miShowInactive
            // 
            this.miShowInactive.Name = StringDecoder.LookupString(-1691924667);
            this.miShowInactive.Size = new System.Drawing.Size(197, 22);
            this.miShowInactive.Text = StringDecoder.LookupString(-1691924627);
            this.miShowInactive.Click += new System.EventHandler(this.miShowInactive_Click);
            // 
            // miShowArchived
            // 
            this.miShowArchived.Name = StringDecoder.LookupString(-1691924614);
            this.miShowArchived.Size = new System.Drawing.Size(197, 22);
            this.miShowArchived.Text = StringDecoder.LookupString(-1691924708);
            this.miShowArchived.Click += new System.EventHandler(this.miShowArchived_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = StringDecoder.LookupString(-1691924697);
            this.toolStripMenuItem6.Size = new System.Drawing.Size(194, 6);
            // 
            // ShowRowsnumbers
            // 
            this.ShowRowsnumbers.Name = StringDecoder.LookupString(-1691924535);
            this.ShowRowsnumbers.Size = new System.Drawing.Size(197, 22);
            this.ShowRowsnumbers.Text = StringDecoder.LookupString(-1691924511);
            this.ShowRowsnumbers.Click += new System.EventHandler(this.ShowRowsnumbers_Click);
            // 
            // timerSaveLayout
            // 
            this.timerSaveLayout.Interval = 1000;
            this.timerSaveLayout.Tick += new System.EventHandler(this.timerSaveLayout_Tick);
            // 
            // tblSearch
            // 
            this.tblSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tblSearch.BackColor = System.Drawing.Color.White;
            this.tblSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tblSearch.Controls.Add(this.lblSearchGo);
            this.tblSearch.Controls.Add(this.tbSearch);
            this.tblSearch.Controls.Add(this.lblSearchOptions);
            this.tblSearch.Location = new System.Drawing.Point(759, 607);
            this.tblSearch.Name = StringDecoder.LookupString(-1692019022);
            this.tblSearch.Size = new System.Drawing.Size(258, 25);
            this.tblSearch.TabIndex = 131;
            // 
            // lblSearchGo
            // 
            this.lblSearchGo.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.LookupString(-1692074873))));
            this.lblSearchGo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSearchGo.Location = new System.Drawing.Point(233, 1);
            this.lblSearchGo.Name = StringDecoder.LookupString(-1692074833);
            this.lblSearchGo.Size = new System.Drawing.Size(24, 21);
            this.lblSearchGo.TabIndex = 131;
            this.lblSearchGo.Click += new System.EventHandler(this.lblSearchGo_Click);
            // 
            // tbSearch
            // 
            this.tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSearch.Location = new System.Drawing.Point(24, 5);
            this.tbSearch.Name = StringDecoder.LookupString(-1692018843);
            this.tbSearch.Size = new System.Drawing.Size(212, 13);
            this.tbSearch.TabIndex = 128;
            this.tbSearch.DoubleClick += new System.EventHandler(this.tbSearch_DoubleClick);
            this.tbSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSearch_KeyPress);
            // 
            // lblSearchOptions
            // 
            this.lblSearchOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.LookupString(-1691924496))));
            this.lblSearchOptions.Location = new System.Drawing.Point(3, 2);
            this.lblSearchOptions.Name = StringDecoder.LookupString(-1692018827);
            this.lblSearchOptions.Size = new System.Drawing.Size(20, 21);
            this.lblSearchOptions.TabIndex = 131;
            this.lblSearchOptions.Click += new System.EventHandler(this.lblSearchOptions_Click);
            // 
            // panelSearchOptions
            // 
            this.panelSearchOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSearchOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSearchOptions.Controls.Add(this.rbSearchContains);
            this.panelSearchOptions.Controls.Add(this.rbSearchStartsWith);
            this.panelSearchOptions.Controls.Add(this.btnSearchGo);
            this.panelSearchOptions.Controls.Add(this.lblSearchOptionsClose);
            this.panelSearchOptions.Controls.Add(this.cbSearchDescription);
            this.panelSearchOptions.Controls.Add(this.cbSearchCode);
            this.panelSearchOptions.Location = new System.Drawing.Point(759, 477);
            this.panelSearchOptions.Name = StringDecoder.LookupString(-1692020452);
            this.panelSearchOptions.Size = new System.Drawing.Size(144, 135);
            this.panelSearchOptions.TabIndex = 132;
            this.panelSearchOptions.Visible = false;
            // 
            // rbSearchContains
            // 
            this.rbSearchContains.AutoSize = true;
            this.rbSearchContains.Checked = true;
            this.rbSearchContains.Location = new System.Drawing.Point(18, 102);
            this.rbSearchContains.Name = StringDecoder.LookupString(-1692020443);
            this.rbSearchContains.Size = new System.Drawing.Size(66, 17);
            this.rbSearchContains.TabIndex = 138;
            this.rbSearchContains.TabStop = true;
            this.rbSearchContains.Text = StringDecoder.LookupString(-1692020275);
            this.rbSearchContains.UseVisualStyleBackColor = true;
            this.rbSearchContains.Click += new System.EventHandler(this.rbSearchContains_Click);
            // 
            // rbSearchStartsWith
            // 
            this.rbSearchStartsWith.AutoSize = true;
            this.rbSearchStartsWith.Location = new System.Drawing.Point(18, 82);
            this.rbSearchStartsWith.Name = StringDecoder.LookupString(-1692020286);
            this.rbSearchStartsWith.Size = new System.Drawing.Size(77, 17);
            this.rbSearchStartsWith.TabIndex = 137;
            this.rbSearchStartsWith.Text = StringDecoder.LookupString(-1692020252);
            this.rbSearchStartsWith.UseVisualStyleBackColor = true;
            this.rbSearchStartsWith.Click += new System.EventHandler(this.rbSearchStartsWith_Click);
            // 
            // btnSearchGo
            // 
            this.btnSearchGo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringDecoder.LookupString(-1691924588))));
            this.btnSearchGo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearchGo.Location = new System.Drawing.Point(112, 96);
            this.btnSearchGo.Name = StringDecoder.LookupString(-1692020234);
            this.btnSearchGo.Size = new System.Drawing.Size(28, 28);
            this.btnSearchGo.TabIndex = 136;
            this.btnSearchGo.UseVisualStyleBackColor = true;
            this.btnSearchGo.Click += new System.EventHandler(this.btnSearchGo_Click);
            // 
            // lblSearchOptionsClose
            // 
            this.lblSearchOptionsClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSearchOptionsClose.Location = new System.Drawing.Point(111, -1);
            this.lblSearchOptionsClose.Name = StringDecoder.LookupString(-1692020327);
            this.lblSearchOptionsClose.Size = new System.Drawing.Size(28, 20);
            this.lblSearchOptionsClose.TabIndex = 6;
            this.lblSearchOptionsClose.Text = StringDecoder.LookupString(-1692020319);
            this.lblSearchOptionsClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSearchOptionsClose.Click += new System.EventHandler(this.lblSearchOptionsClose_Click);
            this.lblSearchOptionsClose.MouseEnter += new System.EventHandler(this.lblSearchOptionsClose_MouseEnter);
            this.lblSearchOptionsClose.MouseLeave += new System.EventHandler(this.lblSearchOptionsClose_MouseLeave);
            // 
            // cbSearchDescription
            // 
            this.cbSearchDescription.AutoSize = true;
            this.cbSearchDescription.Checked = true;
            this.cbSearchDescription.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSearchDescription.Location = new System.Drawing.Point(18, 52);
            this.cbSearchDescription.Name = StringDecoder.LookupString(-1692020295);
            this.cbSearchDescription.Size = new System.Drawing.Size(79, 17);
            this.cbSearchDescription.TabIndex = 3;
            this.cbSearchDescription.Text = StringDecoder.LookupString(-1692018031);
            this.cbSearchDescription.UseVisualStyleBackColor = true;
            this.cbSearchDescription.Click += new System.EventHandler(this.cbSearchDescription_Click);
            // 
            // cbSearchCode
            // 
            this.cbSearchCode.AutoSize = true;
            this.cbSearchCode.Checked = true;
            this.cbSearchCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSearchCode.Location = new System.Drawing.Point(18, 32);
            this.cbSearchCode.Name = StringDecoder.LookupString(-1692019131);
            this.cbSearchCode.Size = new System.Drawing.Size(85, 17);
            this.cbSearchCode.TabIndex = 2;
            this.cbSearchCode.Text = StringDecoder.LookupString(-1692017939);
            this.cbSearchCode.UseVisualStyleBackColor = true;
            this.cbSearchCode.Click += new System.EventHandler(this.cbSearchCode_Click);
            // 
            // cMenuColumn
            // 
            this.cMenuColumn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenu_SortASC,
            this.toolStripMenu_SortDESC,
            this.toolStripMenuItem7,
            this.miColumnFilter});
            this.cMenuColumn.Name = StringDecoder.LookupString(-1692019607);
            this.cMenuColumn.Size = new System.Drawing.Size(185, 76);
            // 
            // toolStripMenu_SortASC
            // 
            this.toolStripMenu_SortASC.Name = StringDecoder.LookupString(-1692019597);
            this.toolStripMenu_SortASC.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenu_SortASC.Text = StringDecoder.LookupString(-1692019666);
            this.toolStripMenu_SortASC.Click += new System.EventHandler(this.toolStripMenu_SortASC_Click);
            // 
            // toolStripMenu_SortDESC
            // 
            this.toolStripMenu_SortDESC.Name = StringDecoder.LookupString(-1692019664);
            this.toolStripMenu_SortDESC.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenu_SortDESC.Text = StringDecoder.LookupString(-1692019474);
            this.toolStripMenu_SortDESC.Click += new System.EventHandler(this.toolStripMenu_SortDESC_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = StringDecoder.LookupString(-1692019469);
            this.toolStripMenuItem7.Size = new System.Drawing.Size(181, 6);
            // 
            // miColumnFilter
            // 
            this.miColumnFilter.Name = StringDecoder.LookupString(-1692019563);
            this.miColumnFilter.Size = new System.Drawing.Size(184, 22);
            this.miColumnFilter.Text = StringDecoder.LookupString(-1692019525);
            this.miColumnFilter.Click += new System.EventHandler(this.miColumnFilter_Click);
            // 
            // panelColumnFilter
            // 
            this.panelColumnFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelColumnFilter.Controls.Add(this.lblFilterColumn);
            this.panelColumnFilter.Controls.Add(this.tbFilterColumnIndex);
            this.panelColumnFilter.Controls.Add(this.rbFilterContains);
            this.panelColumnFilter.Controls.Add(this.rbFilterStartsWith);
            this.panelColumnFilter.Controls.Add(this.btnFilterValueApply);
            this.panelColumnFilter.Controls.Add(this.tbFilterValue);
            this.panelColumnFilter.Controls.Add(this.lblFilterValueClose);
            this.panelColumnFilter.Controls.Add(this.lblFilterValueCaption);
            this.panelColumnFilter.Location = new System.Drawing.Point(54, 220);
            this.panelColumnFilter.Name = StringDecoder.LookupString(-1691925425);
            this.panelColumnFilter.Size = new System.Drawing.Size(175, 125);
            this.panelColumnFilter.TabIndex = 135;
            this.panelColumnFilter.Visible = false;
            this.panelColumnFilter.Leave += new System.EventHandler(this.panelColumnFilter_Leave);
            // 
            // lblFilterColumn
            // 
            this.lblFilterColumn.AutoSize = true;
            this.lblFilterColumn.Location = new System.Drawing.Point(32, 28);
            this.lblFilterColumn.Name = StringDecoder.LookupString(-1692019073);
            this.lblFilterColumn.Size = new System.Drawing.Size(60, 13);
            this.lblFilterColumn.TabIndex = 12;
            this.lblFilterColumn.Text = StringDecoder.LookupString(-1692018031);
            // 
            // tbFilterColumnIndex
            // 
            this.tbFilterColumnIndex.Location = new System.Drawing.Point(124, 46);
            this.tbFilterColumnIndex.Name = StringDecoder.LookupString(-1692019197);
            this.tbFilterColumnIndex.Size = new System.Drawing.Size(46, 20);
            this.tbFilterColumnIndex.TabIndex = 11;
            this.tbFilterColumnIndex.Visible = false;
            // 
            // rbFilterContains
            // 
            this.rbFilterContains.AutoSize = true;
            this.rbFilterContains.Checked = true;
            this.rbFilterContains.Location = new System.Drawing.Point(18, 70);
            this.rbFilterContains.Name = StringDecoder.LookupString(-1691925409);
            this.rbFilterContains.Size = new System.Drawing.Size(66, 17);
            this.rbFilterContains.TabIndex = 10;
            this.rbFilterContains.TabStop = true;
            this.rbFilterContains.Text = StringDecoder.LookupString(-1692020275);
            this.rbFilterContains.UseVisualStyleBackColor = true;
            this.rbFilterContains.Click += new System.EventHandler(this.rbFilterContains_Click);
            // 
            // rbFilterStartsWith
            // 
            this.rbFilterStartsWith.AutoSize = true;
            this.rbFilterStartsWith.Location = new System.Drawing.Point(18, 50);
            this.rbFilterStartsWith.Name = StringDecoder.LookupString(-1692019148);
            this.rbFilterStartsWith.Size = new System.Drawing.Size(77, 17);
            this.rbFilterStartsWith.TabIndex = 9;
            this.rbFilterStartsWith.Text = StringDecoder.LookupString(-1692020252);
            this.rbFilterStartsWith.UseVisualStyleBackColor = true;
            this.rbFilterStartsWith.Click += new System.EventHandler(this.rbFilterStartsWith_Click);
            // 
            // btnFilterValueApply
            // 
            this.btnFilterValueApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringDecoder.LookupString(-1691925401))));
            this.btnFilterValueApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFilterValueApply.Location = new System.Drawing.Point(142, 93);
            this.btnFilterValueApply.Name = StringDecoder.LookupString(-1692018978);
            this.btnFilterValueApply.Size = new System.Drawing.Size(28, 28);
            this.btnFilterValueApply.TabIndex = 8;
            this.btnFilterValueApply.UseVisualStyleBackColor = true;
            this.btnFilterValueApply.Click += new System.EventHandler(this.btnFilterValueApply_Click);
            // 
            // tbFilterValue
            // 
            this.tbFilterValue.Location = new System.Drawing.Point(14, 98);
            this.tbFilterValue.Name = StringDecoder.LookupString(-1692018971);
            this.tbFilterValue.Size = new System.Drawing.Size(125, 20);
            this.tbFilterValue.TabIndex = 7;
            this.tbFilterValue.DoubleClick += new System.EventHandler(this.tbFilterValue_DoubleClick);
            this.tbFilterValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFilterValue_KeyPress);
            // 
            // lblFilterValueClose
            // 
            this.lblFilterValueClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFilterValueClose.Location = new System.Drawing.Point(141, -1);
            this.lblFilterValueClose.Name = StringDecoder.LookupString(-1692018959);
            this.lblFilterValueClose.Size = new System.Drawing.Size(29, 20);
            this.lblFilterValueClose.TabIndex = 6;
            this.lblFilterValueClose.Text = StringDecoder.LookupString(-1692020319);
            this.lblFilterValueClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFilterValueClose.Click += new System.EventHandler(this.lblFilterValueClose_Click);
            // 
            // lblFilterValueCaption
            // 
            this.lblFilterValueCaption.AutoSize = true;
            this.lblFilterValueCaption.Location = new System.Drawing.Point(15, 6);
            this.lblFilterValueCaption.Name = StringDecoder.LookupString(-1692009578);
            this.lblFilterValueCaption.Size = new System.Drawing.Size(64, 13);
            this.lblFilterValueCaption.TabIndex = 5;
            this.lblFilterValueCaption.Text = StringDecoder.LookupString(-1692019050);
            // 
            // tbHrM
            // 
            this.tbHrM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbHrM.Location = new System.Drawing.Point(205, 610);
            this.tbHrM.Name = StringDecoder.LookupString(-1691925502);
            this.tbHrM.Size = new System.Drawing.Size(67, 20);
            this.tbHrM.TabIndex = 138;
            this.tbHrM.Visible = false;
            // 
            // tbMin
            // 
            this.tbMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbMin.Location = new System.Drawing.Point(278, 610);
            this.tbMin.Name = StringDecoder.LookupString(-1691925484);
            this.tbMin.Size = new System.Drawing.Size(67, 20);
            this.tbMin.TabIndex = 139;
            this.tbMin.Visible = false;
            // 
            // progressAnim
            // 
            this.progressAnim.Image = ImageResources.GetExcelReportBeige();
            this.progressAnim.Location = new System.Drawing.Point(268, 40);
            this.progressAnim.Name = StringDecoder.LookupString(-1691925458);
            this.progressAnim.Size = new System.Drawing.Size(235, 77);
            this.progressAnim.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.progressAnim.TabIndex = 140;
            this.progressAnim.TabStop = false;
            this.progressAnim.Visible = false;
            // 
            // btnMenu
            // 
            this.btnMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMenu.BackColor = System.Drawing.Color.White;
            this.btnMenu.Image = ImageResources.GetChartS();
            this.btnMenu.Location = new System.Drawing.Point(1020, 5);
            this.btnMenu.Name = StringDecoder.LookupString(-1691925451);
            this.btnMenu.Size = new System.Drawing.Size(44, 33);
            this.btnMenu.TabIndex = 127;
            this.btnMenu.UseVisualStyleBackColor = false;
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnDatabase
            // 
            this.btnDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDatabase.AutoSize = true;
            this.btnDatabase.BackColor = System.Drawing.Color.White;
            this.btnDatabase.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.LookupString(-1691925307))));
            this.btnDatabase.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnDatabase.Location = new System.Drawing.Point(5, 607);
            this.btnDatabase.Name = StringDecoder.LookupString(-1691925267);
            this.btnDatabase.Size = new System.Drawing.Size(60, 33);
            this.btnDatabase.TabIndex = 119;
            this.btnDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDatabase.UseVisualStyleBackColor = false;
            this.btnDatabase.Visible = false;
            this.btnDatabase.Click += new System.EventHandler(this.btnDatabase_Click);
            // 
            // timerRetry
            // 
            this.timerRetry.Interval = 500;
            this.timerRetry.Tick += new System.EventHandler(this.timerRetry_Tick);
            // 
            // Items
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressAnim);
            this.Controls.Add(this.tbMin);
            this.Controls.Add(this.tbHrM);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.panelColumnFilter);
            this.Controls.Add(this.panelSearchOptions);
            this.Controls.Add(this.tblSearch);
            this.Controls.Add(this.btnMenu);
            this.Controls.Add(this.panelFilter);
            this.Controls.Add(this.panelDelete);
            this.Controls.Add(this.dgTotal);
            this.Controls.Add(this.cbDatabase);
            this.Controls.Add(this.btnDatabase);
            this.Controls.Add(this.btnEditMode);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.grid);
            this.Name = StringDecoder.LookupString(-1692022883);
            this.Size = new System.Drawing.Size(1067, 638);
            this.Load += new System.EventHandler(this.Items_Load);
            this.Enter += new System.EventHandler(this.Items_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.cMenuGrid.ResumeLayout(false);
            this.cMenuAux.ResumeLayout(false);
            this.panelDelete.ResumeLayout(false);
            this.panelDelete.PerformLayout();
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            this.panelFilter2.ResumeLayout(false);
            this.cMenuOptions.ResumeLayout(false);
            this.tblSearch.ResumeLayout(false);
            this.tblSearch.PerformLayout();
            this.panelSearchOptions.ResumeLayout(false);
            this.panelSearchOptions.PerformLayout();
            this.cMenuColumn.ResumeLayout(false);
            this.panelColumnFilter.ResumeLayout(false);
            this.panelColumnFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressAnim)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Counts every grid row, including rows hidden by a status change or a failed refresh,
        /// group header rows and inserted child rows, so it can differ from the number shown in
        /// dgTotal.
        /// </summary>
        public int NumRows
        {
            get { return grid.Rows.Count; }
        }

        /// <summary>
        /// Plain stored value; setting it has no effect on the grid by itself.
        /// </summary>
        public string Filter_Sup
        {
            get { return sFilter_Sup; }
            set { sFilter_Sup = value; }
        }

        public string Filter_Loc
        {
            get { return sFilter_Loc; }
            set { sFilter_Loc = value; }
        }

        /// <summary>
        /// Mode 1 hides column 3 and lets RefreshDataRow show the column 13 button. Modes 2 and 3
        /// start as a list of group rows that expand into items, grouped by the data shown in
        /// column 11 and column 23 respectively. Other values load the plain item list. Setting the
        /// mode does not reload anything; it takes effect on the next timerInit tick.
        /// </summary>
        public int GridMode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>
        /// Write-only: queues an item id for refresh. An id already queued is not added twice, so
        /// an item changed several times is refreshed once.
        /// </summary>
        public int ItemChanged
        {
            set
            {
                if (ItemModifyList.IndexOf(value) < 0)
                    ItemModifyList.Add(value);
            }
        }

        /// <summary>
        /// Write-only, without the duplicate check that ItemChanged has; ComeTofront either appends
        /// one row per queued id or reloads the whole list.
        /// </summary>
        public int ItemAdded
        {
            set { ItemNewOnesList.Add(value); }
        }

        #region Service Methods
        /// <summary>
        /// Reads only the first row of the settings query to get the description header and the
        /// four custom field headers; any further rows are ignored.
        /// </summary>
        private void LoadFieldNames()
        {
            IDbConnection conn = DatabaseHelper.Connect();
            IDbCommand sqlcmd = DatabaseHelper.CreateCommand(conn);
            sqlcmd.CommandText = StringDecoder.LookupString(-1691891145);
            IDataReader data = sqlcmd.ExecuteReader();
            if (data.Read())
            {
                sDescriptionField = string.Concat(data[StringDecoder.LookupString(-1692067585)]);
                if (sDescriptionField.Trim() == StringDecoder.LookupString(-1692023509))
                    sDescriptionField = StringDecoder.LookupString(-1692047740);
                sField1 = string.Concat(data[StringDecoder.LookupString(-1692067598)]);
                sField2 = string.Concat(data[StringDecoder.LookupString(-1692067711)]);
                sField3 = string.Concat(data[StringDecoder.LookupString(-1692067692)]);
                sField4 = string.Concat(data[StringDecoder.LookupString(-1692062194)]);
            }
            DatabaseHelper.CloseConnection(conn);
            // If the query returns no row, the fields keep their initial marker, so the fallback
            // is applied again here. A description left at the marker is replaced by the text that
            // cbCol7 has as its designer caption.
            if (sDescriptionField.Trim() == StringDecoder.LookupString(-1692023509))
                sDescriptionField = StringDecoder.LookupString(-1692047740);
        }

        /// <summary>
        /// For each queued id, scans column 2 from the top and refreshes the first row whose parsed
        /// id matches. Ids with no row in the grid, such as items outside the current search, are
        /// skipped. The work is ids times rows, and the queue is cleared at the end whatever was
        /// found.
        /// </summary>
        private void RefreshModifiedItems()
        {
            int i = 0;
            int j = 0;
            int id = 0;

            for (i = 0; i < ItemModifyList.Count; i++)
            {
                id = ItemModifyList[i];
                for (j = 0; j < grid.RowCount; j++)
                    if ((int)AppHelpers.ParseNumber(string.Concat(grid[2, j].Value)) == id)
                    {
                        RefreshDataRow(j, id);
                        break;
                    }
            }
            ItemModifyList.Clear();
        }
        #endregion

        #region Refresh Data
        /// <summary>
        /// Re-reads one item and rewrites its cells in place, using the column layout of LoadItems.
        /// If the item query returns no row, the grid row is hidden rather than removed, so row
        /// indices held by callers such as AddNewItems stay valid.
        /// </summary>
        private void RefreshDataRow(int row, int id)
        {
            bool flagRes = false;
            IDbConnection conn = DatabaseHelper.Connect();
            IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
            IDataReader data;
            double stock;
            double usage;
            double ordered;
            double price;
            string status;
            bool pricePeriodic;

            cmd.CommandText = StringDecoder.LookupString(-1691925249) + id + StringDecoder.LookupString(-1691911599) + iDataBaseIndex;
            data = cmd.ExecuteReader();

            if (data.Read())
            {
                price = 0;
                status = string.Empty;
                pricePeriodic = false;

                // The id in column 2 is rewritten as an int from the query, which keeps later id
                // lookups by parsing working.
                grid[2, row].Value = (int)AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692017954)]));
                grid[5, row].Value = string.Concat(data[StringDecoder.LookupString(-1692017179)]);
                grid[6, row].Value = string.Concat(data[StringDecoder.LookupString(-1692017163)]);
                grid[8, row].Value = string.Concat(data[StringDecoder.LookupString(-1692017265)]);
                grid[7, row].Value = string.Concat(data[StringDecoder.LookupString(-1692068899)]);

                if (string.Concat(data[StringDecoder.LookupString(-1692017206)]) == StringDecoder.LookupString(-1692017371))
                    pricePeriodic = true;
                else
                    pricePeriodic = false;

                status = string.Concat(data[StringDecoder.LookupString(-1692017979)]);
                // An empty status is replaced by one of two fixed texts chosen by the price flag,
                // the same rule that LoadItems applies.
                if (status == string.Empty)
                {
                    if (pricePeriodic)
                        status = StringDecoder.LookupString(-1692021451);
                    else
                        status = StringDecoder.LookupString(-1692017200);
                }
                grid[10, row].Value = status;
                grid[11, row].Value = string.Concat(data[StringDecoder.LookupString(-1692018013)]);
                grid[15, row].Value = string.Concat(data[StringDecoder.LookupString(-1692054407)]);

                stock = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692017234)]));
                grid[18, row].Value = stock;
                // flagRes records that a stored quantity differs from its companion field in the
                // same record. Stock, usage and ordered are each compared, and only mode 1 turns a
                // mismatch into a button in column 13.
                if (AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692094640)])) != stock) flagRes = true;

                price = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692063471)]));
                // Prices are written only when positive, so a zero or negative price leaves the
                // cell's previous content in place.
                if (price > 0) grid[16, row].Value = price;

                price = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692063452)]));
                if (price > 0) grid[17, row].Value = price;

                grid[12, row].Value = string.Concat(data[StringDecoder.LookupString(-1692017259)]);

                usage = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692054516)]));
                // Zero usage becomes an empty cell rather than 0; grid_RowPostPaint draws its icon
                // only for nonzero values.
                if (usage != 0)
                    grid[19, row].Value = usage;
                else
                    grid[19, row].Value = null;
                if (AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1691911675)])) != usage) flagRes = true;

                // Here column 20 is always stock minus usage, for example 10 - 4 = 6; LoadItems
                // shows plain stock instead for one particular status.
                grid[20, row].Value = stock - usage;

                // With assemblies, ordered comes from a different field and column 28 is refilled;
                // without them, column 28 is left untouched.
                if (_showAssemblies)
                {
                    ordered = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692049608)]));
                    if (ordered != 0)
                        grid[21, row].Value = ordered;
                    else
                        grid[21, row].Value = null;
                    if (AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1691911663)])) != ordered) flagRes = true;
                    grid[28, row].Value = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692020194)]));
                }
                else
                {
                    ordered = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692020145)]));
                    if (ordered != 0)
                        grid[21, row].Value = ordered;
                    else
                        grid[21, row].Value = null;
                    if (AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692094623)])) != ordered) flagRes = true;
                }

                grid[29, row].Value = string.Concat(data[StringDecoder.LookupString(-1692069064)]);
                grid[30, row].Value = string.Concat(data[StringDecoder.LookupString(-1692068914)]);
                grid[31, row].Value = string.Concat(data[StringDecoder.LookupString(-1692063430)]);
                grid[32, row].Value = string.Concat(data[StringDecoder.LookupString(-1692068910)]);
                grid[33, row].Value = string.Concat(data[StringDecoder.LookupString(-1692068890)]);
                grid[34, row].Value = string.Concat(data[StringDecoder.LookupString(-1692068870)]);
                grid[35, row].Value = string.Concat(data[StringDecoder.LookupString(-1692063289)]);
                // Column 37 records the database the row was read from; grid_CellClick passes it
                // to the lookup panel.
                grid[37, row].Value = iDataBaseIndex;
                grid[36, row].Value = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692020028)]));

                // Only in mode 1 does a mismatch replace the column 13 cell with a button showing
                // the expand marker and reveal the column; in other modes a refresh leaves column
                // 13 as it was.
                if (_mode == 1)
                {
                    if (flagRes)
                    {
                        grid.Rows[row].Cells[13] = new DataGridViewButtonCell();
                        grid[13, row].Value = StringDecoder.LookupString(-1692067575);
                        grid.Columns[13].Visible = true;
                    }
                }

                // A positive count turns column 9 into an image cell holding the picture from
                // ImageResources. Otherwise the cell goes back to an empty text cell, which
                // grid_CellClick's column 9 test then ignores.
                if ((int)AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692069012)])) > 0)
                {
                    grid.Rows[row].Cells[9] = new DataGridViewImageCell();
                    grid.Rows[row].Cells[9].Value = ImageResources.GetCameno();
                    grid.Columns[9].Visible = true;
                }
                else
                {
                    grid.Rows[row].Cells[9] = new DataGridViewTextBoxCell();
                    grid.Rows[row].Cells[9].Value = string.Empty;
                }

                // The first reader must be closed before the same command can run the second
                // query.
                data.Close();

                #region Service Table
                cmd.CommandText = StringDecoder.LookupString(-1691911618) + id + StringDecoder.LookupString(-1691911378);
                data = cmd.ExecuteReader();

                if (data.Read())
                {
                    grid[23, row].Value = string.Concat(data[StringDecoder.LookupString(-1692012311)]);
                    stock = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692017846)]));
                    // A divisor below 1e-05, including zero or a negative value, is replaced by 1
                    // and the value is shown undivided: 12 over 4 gives 3, and 12 over 0 gives 12.
                    if (stock < 1e-05) stock = 1;
                    stock = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692020104)])) / stock;
                    grid[25, row].Value = stock;
                    grid[24, row].Value = string.Concat(data[StringDecoder.LookupString(-1692020133)]);
                    grid[27, row].Value = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692020192)]));
                }
                #endregion
            }
            else
            {
                // The row is hidden rather than removed, so callers that keep its index can still
                // use it.
                grid.Rows[row].Visible = false;
            }

            DatabaseHelper.CloseConnection(conn);
        }

        /// <summary>
        /// Appends one row per queued id, gives it the item button and the id, and lets
        /// RefreshDataRow fill it. An id the query cannot find leaves a hidden row behind.
        /// </summary>
        private void AddNewItems()
        {
            if (ItemNewOnesList.Count < 1)
                return;

            int i = 0;
            int id = 0;
            int line = 0;

            for (i = 0; i < ItemNewOnesList.Count; i++)
            {
                id = ItemNewOnesList[i];
                grid.Rows.Add();
                line = grid.Rows.Count - 1;
                grid.Rows[line].Cells[1] = new DataGridViewButtonCell();
                grid[1, line].Value = StringDecoder.LookupString(-1692017393);
                grid[2, line].Value = id;
                RefreshDataRow(line, id);
            }

            ItemNewOnesList.Clear();

            if (grid.RowCount < 1)
                return;

            grid.ClearSelection();
            // Only the last added row is checked. If it is visible it becomes current and
            // selected, and dgTotal goes up by one however many ids were added.
            if (grid.Rows[line].Visible)
            {
                grid.CurrentCell = grid[5, grid.RowCount - 1];
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grid.Rows[grid.RowCount - 1].Selected = true;

                dgTotal.Text = ((int)AppHelpers.ParseNumber(dgTotal.Text) + 1).ToString();
            }
        }
        #endregion

        #region Grid Management
        /// <summary>
        /// Clears rows and columns and rebuilds the 39 unbound columns with their headers, widths,
        /// formats and default visibility. Column 2 holds the item id, column 4 a sort key used by
        /// RowSortComparer, column 22 the revision, column 37 the database index and column 38 a
        /// flag tested by grid_CellClick; all of these stay hidden. LoadColumnSettings runs later
        /// and overrides much of the visibility set here.
        /// </summary>
        private void SetupGrid()
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            // Handlers throughout the control address cells by fixed indices from 0 to 38, so this
            // count and the meaning of each index must stay in step with every handler.
            grid.ColumnCount = 39;
            grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            int i = 0;
            for (i = 0; i < 39; i++)
                grid.Columns[i].Width = 50;

            grid.Columns[0].HeaderText = string.Empty;
            grid.Columns[0].Width = 25;
            grid.Columns[0].Visible = false;

            grid.Columns[1].HeaderText = string.Empty;
            grid.Columns[1].Width = 25;

            grid.Columns[2].HeaderText = StringDecoder.LookupString(-1692017954);
            grid.Columns[2].Visible = false;

            grid.Columns[3].HeaderText = StringDecoder.LookupString(-1691911218);
            // Column 3 shows the group name on group rows. Its header reuses the header of column
            // 23 in mode 3 or of column 11 in mode 2, the columns that hold the same data on item
            // rows.
            if (_mode == 3)
                grid.Columns[3].HeaderText = StringDecoder.LookupString(-1692012531);
            if (_mode == 2)
                grid.Columns[3].HeaderText = StringDecoder.LookupString(-1692018013);

            grid.Columns[4].Visible = false;
            // Mode 1 has no group rows, so the group column is hidden.
            if (_mode == 1)
                grid.Columns[3].Visible = false;

            grid.Columns[5].HeaderText = StringDecoder.LookupString(-1692017939);
            grid.Columns[6].HeaderText = StringDecoder.LookupString(-1692017921);
            grid.Columns[6].Width = 30;
            // The headers for columns 7 and 32 to 35 come from LoadFieldNames, so that method must
            // run before SetupGrid.
            grid.Columns[7].HeaderText = sDescriptionField;
            grid.Columns[8].HeaderText = StringDecoder.LookupString(-1692018031);
            grid.Columns[8].Width = 200;

            grid.Columns[9].HeaderText = StringDecoder.LookupString(-1692059569);
            grid.Columns[9].Width = 30;
            grid.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns[9].Visible = false;

            grid.Columns[10].HeaderText = StringDecoder.LookupString(-1692017185);
            grid.Columns[11].HeaderText = StringDecoder.LookupString(-1692018013);

            grid.Columns[13].HeaderText = string.Empty;
            grid.Columns[13].Width = 25;
            grid.Columns[13].Visible = false;

            grid.Columns[14].HeaderText = StringDecoder.LookupString(-1692060600);
            grid.Columns[14].Visible = false;

            grid.Columns[15].HeaderText = StringDecoder.LookupString(-1692012550);

            grid.Columns[16].HeaderText = StringDecoder.LookupString(-1691911230);
            grid.Columns[16].Visible = false;
            grid.Columns[17].HeaderText = StringDecoder.LookupString(-1691911214);
            grid.Columns[17].Visible = false;

            grid.Columns[18].HeaderText = StringDecoder.LookupString(-1692021029);
            grid.Columns[18].DefaultCellStyle.Format = StringDecoder.LookupString(-1692102072);
            grid.Columns[18].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns[18].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid.Columns[22].Visible = false;
            grid.Columns[12].HeaderText = StringDecoder.LookupString(-1692018000);

            grid.Columns[20].HeaderText = StringDecoder.LookupString(-1692017884);
            grid.Columns[20].DefaultCellStyle.Format = StringDecoder.LookupString(-1692102072);
            grid.Columns[20].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns[20].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid.Columns[23].HeaderText = StringDecoder.LookupString(-1692012531);
            grid.Columns[24].HeaderText = StringDecoder.LookupString(-1692050515);

            grid.Columns[25].HeaderText = StringDecoder.LookupString(-1691911171);
            grid.Columns[25].DefaultCellStyle.Format = AppHelpers.NumberFormat;
            grid.Columns[25].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns[25].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns[25].Width = 50;

            grid.Columns[26].HeaderText = StringDecoder.LookupString(-1692064500);
            grid.Columns[26].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns[26].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns[26].Width = 50;
            grid.Columns[26].Visible = false;

            grid.Columns[27].HeaderText = StringDecoder.LookupString(-1691911288);
            grid.Columns[27].DefaultCellStyle.Format = StringDecoder.LookupString(-1692102072);
            grid.Columns[27].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns[27].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns[27].Width = 50;

            grid.Columns[29].HeaderText = StringDecoder.LookupString(-1692049376);
            grid.Columns[30].HeaderText = StringDecoder.LookupString(-1691911294);

            if (_showAssemblies)
            {
                grid.Columns[28].Visible = true;
                grid.Columns[28].HeaderText = StringDecoder.LookupString(-1692063348);
                grid.Columns[28].DefaultCellStyle.Format = AppHelpers.NumberFormat;
                grid.Columns[28].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid.Columns[28].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else
                grid.Columns[28].Visible = false;

            grid.Columns[19].HeaderText = StringDecoder.LookupString(-1692055205);
            grid.Columns[19].DefaultCellStyle.Format = StringDecoder.LookupString(-1692102072);
            grid.Columns[19].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns[19].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns[19].ValueType = typeof(double);

            grid.Columns[21].HeaderText = StringDecoder.LookupString(-1692017868);
            grid.Columns[21].DefaultCellStyle.Format = StringDecoder.LookupString(-1692102072);
            grid.Columns[21].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns[21].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid.Columns[31].HeaderText = StringDecoder.LookupString(-1692059539);
            grid.Columns[32].HeaderText = sField1;
            grid.Columns[33].HeaderText = sField2;
            grid.Columns[33].Width = 80;
            grid.Columns[34].HeaderText = sField3;
            grid.Columns[34].Width = 80;
            grid.Columns[35].HeaderText = sField4;
            grid.Columns[35].Width = 80;

            grid.Columns[36].HeaderText = StringDecoder.LookupString(-1691926214);
            grid.Columns[36].DefaultCellStyle.Format = AppHelpers.NumberFormat;
            grid.Columns[36].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns[36].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns[36].Width = 50;
            grid.Columns[36].Visible = false;

            // Access level 1 hides columns 12, 18 to 21, 23, 24 and 31. ApplyColumnVisibility
            // keeps the ones it manages hidden, and it never touches 31, so all of them stay
            // hidden.
            if (AppHelpers.CurrentUser.AccessLevel == 1)
            {
                grid.Columns[18].Visible = false;
                grid.Columns[12].Visible = false;
                grid.Columns[19].Visible = false;
                grid.Columns[20].Visible = false;
                grid.Columns[21].Visible = false;
                grid.Columns[23].Visible = false;
                grid.Columns[24].Visible = false;
                grid.Columns[31].Visible = false;
            }

            grid.Columns[37].Visible = false;
            grid.Columns[38].Visible = false;

            // Saved widths and order are applied only after the headers are final, because widths
            // are saved by header text in grid_ColumnWidthChanged.
            AppHelpers.LoadColumnWidths(this, grid);
            AppHelpers.LoadColumnOrder(this.Name, grid);

            // grid.ReadOnly is only ever set to true here; btnEditMode_Click is what makes the
            // grid writable.
            if (gridReadOnly)
                grid.ReadOnly = true;

            AppHelpers.ApplyGridStyle(grid, false);
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>
        /// Builds the group list for modes 2 and 3: one lavender row per group, with an expand
        /// button in column 0. Any other mode returns before the grid is touched. The edit button
        /// is enabled only in mode 2, the one mode where group names can be renamed.
        /// </summary>
        private void LoadAssemblyList()
        {
            btnEditMode.Enabled = false;
            IDbConnection conn = DatabaseHelper.Connect();
            IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
            string revision = string.Empty;
            string nameField = string.Empty;
            string filter;

            switch (_mode)
            {
                // Mode 2 chooses between two filters according to _showAssemblies; both are
                // limited to the current database.
                case 2:
                    filter = string.Empty;
                    if (_showAssemblies)
                        filter = StringDecoder.LookupString(-1691911277) + iDataBaseIndex + StringDecoder.LookupString(-1691912121);
                    else
                        filter = StringDecoder.LookupString(-1691912087) + iDataBaseIndex + StringDecoder.LookupString(-1691912121);
                    btnEditMode.Enabled = true;
                    cmd.CommandText = StringDecoder.LookupString(-1691912190) + filter + StringDecoder.LookupString(-1691912046);
                    nameField = StringDecoder.LookupString(-1692018013);
                    break;
                case 3:
                    cmd.CommandText = StringDecoder.LookupString(-1691912011) + iDataBaseIndex + StringDecoder.LookupString(-1691911787);
                    nameField = StringDecoder.LookupString(-1692012311);
                    break;
                default:
                    return;
            }

            // SetupGrid empties the grid, so the row index i below always equals the number of
            // records read so far.
            SetupGrid();

            IDataReader data = cmd.ExecuteReader();

            int i = 0;
            while (data.Read())
            {
                grid.Rows.Add();
                grid.Rows[i].Cells[0] = new DataGridViewButtonCell();
                grid.Rows[i].Cells[1] = new DataGridViewTextBoxCell();
                // On group rows column 1 becomes a plain text cell without the item button, which
                // is how grid_CellClick and grid_RowPostPaint recognise them. The column stays
                // hidden until items are loaded.
                grid.Columns[1].Visible = false;

                grid[0, i].Value = StringDecoder.LookupString(-1692067575);
                grid[0, i].ToolTipText = StringDecoder.LookupString(-1691910589);

                grid[3, i].Value = string.Concat(data[nameField]);
                if (_mode == 3)
                    revision = string.Concat(data[StringDecoder.LookupString(-1692069079)]);

                // Column 4 is the group sort key: name plus revision plus a fixed suffix.
                // LoadItems gives the group's child rows the same name and revision with a
                // different suffix, so sorting on column 4 keeps each group's children together
                // under it.
                grid[4, i].Value = string.Concat(grid[3, i].Value, revision, StringDecoder.LookupString(-1691910548));
                // The revision is kept in hidden column 22, where ExpandAssembly reads it as the
                // mode 3 filter.
                grid[22, i].Value = revision;
                grid[8, i].Value = StringDecoder.LookupString(-1691910556) + data[StringDecoder.LookupString(-1691910529)] + StringDecoder.LookupString(-1691910543);
                grid.Rows[i].DefaultCellStyle.BackColor = Color.Lavender;
                i++;
            }
            data.Close();
            DatabaseHelper.CloseConnection(conn);

            grid.Columns[0].Visible = true;
            // Only mode 2 opens column 3 for editing, which leads to the rename path in
            // grid_CellEndEdit.
            if (_mode == 2)
                grid.Columns[3].ReadOnly = false;

            LoadColumnSettings();
            // Orders the group rows by their column 4 key.
            SortByColumn(4, SortOrder.Ascending);
        }

        /// <summary>
        /// LoadItems(0) rebuilds the columns through SetupGrid, which resets their visibility, so
        /// the saved checkbox choices have to be applied again afterwards.
        /// </summary>
        private void ReloadItems()
        {
            LoadItems(0);
            LoadColumnSettings();
        }

        /// <summary>
        /// With index 0 it rebuilds the whole grid. With a positive index it inserts the query's
        /// rows starting at that index, below the group row at index - 1, which is how
        /// ExpandAssembly loads a group's items. The WHERE clause is built from the assembly
        /// setting, the group being expanded, the database, the status filter and the search box,
        /// in that order.
        /// </summary>
        private void LoadItems(int index)
        {
            string status = string.Empty;
            double ratio;
            double stock = 0;
            double usage = 0;
            double ordered = 0;
            double assemblyOrdered = 0;
            double price = 0;
            bool flagRes = false;
            bool flagExpandable = false;
            bool flagAttach = false;
            bool flagServ = false;
            string where = string.Empty;
            string tableName = StringDecoder.LookupString(-1691910650);

            // The source table or view name depends on the database provider.
            if (DatabaseHelper.Provider == DatabaseKind.MySql)
                tableName = StringDecoder.LookupString(-1691910470);

            int currentRow = 0;
            string groupName = string.Empty;
            string servText = string.Empty;
            string value = string.Empty;
            bool pricePeriodic = false;

            IDbConnection conn = DatabaseHelper.Connect();
            IDbCommand cmd = DatabaseHelper.CreateCommand(conn);

            if (_showAssemblies)
                where = StringDecoder.LookupString(-1691910211);
            else
                where = StringDecoder.LookupString(-1691911094);

            // Mode 2 narrows the list to the group in lastAssemblyName. Mode 3 replaces the whole
            // clause and the source table, so the choice made from _showAssemblies just above does
            // not apply there.
            if (_mode == 2)
                where = where + StringDecoder.LookupString(-1691911088) + AppHelpers.EscapeSql(lastAssemblyName) + StringDecoder.LookupString(-1692021648);
            else if (_mode == 3)
            {
                where = StringDecoder.LookupString(-1691911048) + AppHelpers.EscapeSql(lastAssemblyName);
                tableName = StringDecoder.LookupString(-1691911139);
            }

            // With several databases, rows are limited to the current database index.
            if (AppHelpers.MultiDatabase)
                where = where + StringDecoder.LookupString(-1692049967) + iDataBaseIndex;

            // A statusFilter below 1 appends a fixed clause; otherwise rows must carry exactly
            // that status value.
            if (statusFilter < 1)
                where += StringDecoder.LookupString(-1691911004);
            else
                where = where + StringDecoder.LookupString(-1691910833) + statusFilter;

            string likePrefix = string.Empty;
            string clause = tbSearch.Text.Trim();
            IDataReader data;
            if (clause != string.Empty)
            {
                // The search text is cleaned first: one substring is replaced and '*' becomes the
                // SQL wildcard '%', so 'ab*c' is searched as 'ab%c'.
                clause = clause.Replace(StringDecoder.LookupString(-1692017677), StringDecoder.LookupString(-1692017781));
                clause = clause.Replace('*', '%');

                // Text that starts with the marker character loses that character (the text is
                // extended by a fixed string, cut at position 1 and trimmed) and switches to
                // contains matching. The Contains option sets the same prefix. Substring(0, 1) is
                // safe here because the text is not empty.
                if (clause.Substring(0, 1) == StringDecoder.LookupString(-1692017763))
                {
                    clause = (clause + StringDecoder.LookupString(-1692017771)).Substring(1).Trim();
                    likePrefix = StringDecoder.LookupString(-1692017763);
                }

                if (rbSearchContains.Checked)
                    likePrefix = StringDecoder.LookupString(-1692017763);

                // Searches the code only, the description only, or both joined by OR. With neither
                // box checked no search clause is added, but the two checkbox handlers always keep
                // at least one checked.
                if (cbSearchCode.Checked && !cbSearchDescription.Checked)
                {
                    where = where + StringDecoder.LookupString(-1692017747) + likePrefix + AppHelpers.EscapeSql(clause) + StringDecoder.LookupString(-1692017743);
                }
                else if (!cbSearchCode.Checked && cbSearchDescription.Checked)
                {
                    where = where + StringDecoder.LookupString(-1692018616) + likePrefix + AppHelpers.EscapeSql(clause) + StringDecoder.LookupString(-1692017743);
                }
                else if (cbSearchCode.Checked && cbSearchDescription.Checked)
                {
                    where = where + StringDecoder.LookupString(-1692018582) + likePrefix + AppHelpers.EscapeSql(clause) + StringDecoder.LookupString(-1692018679) + likePrefix + AppHelpers.EscapeSql(clause) + StringDecoder.LookupString(-1692018651);
                }
            }

            AppHelpers.SetWaitCursor(true);

            cmd.CommandText = StringDecoder.LookupString(-1691910825) + tableName + StringDecoder.LookupString(-1692016471) + where;

            data = null;
            // A failing query is caught here so that the user can retry or close the list rather
            // than being left with a half-built grid.
            try
            {
                data = cmd.ExecuteReader();
            }
            catch (Exception exc)
            {
                DatabaseHelper.CloseConnection(conn);
                AppHelpers.SetWaitCursor(false);
                initWarningDone = true;
                // OK arms timerRetry, which reloads after 500 ms; Cancel closes this child window.
                // Setting initWarningDone keeps the slide-in notice from running after a failed
                // load.
                if (MessageBox.Show(StringDecoder.LookupString(-1691913558) + exc.Message, string.Empty, MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    AppHelpers.MainForm.CloseChild(this);
                    return;
                }
                timerRetry.Enabled = true;
                return;
            }

            currentRow = 0;
            // A full load rebuilds the columns; an expansion keeps the grid and starts writing at
            // index.
            if (index == 0)
                SetupGrid();
            else
                currentRow = index;

            while (data.Read())
            {
                flagRes = false;
                if (index == 0)
                {
                    // On a full load, rows are added in blocks of 100 whenever the write position
                    // reaches the end, and the surplus is removed after the loop: 250 results add
                    // 300 rows, then 50 are removed.
                    if (currentRow == grid.RowCount)
                        grid.Rows.Add(100);
                }
                else
                    grid.Rows.Insert(currentRow, 1);

                // Column 3 stays read-only on item rows even in mode 2 edit mode; only group rows
                // are renamed.
                grid[3, currentRow].ReadOnly = true;
                // The item button in column 1 marks an item row. grid_CellClick,
                // grid_CellDoubleClick, grid_RowPostPaint and CollapseItemChildren all test for
                // this text.
                grid.Rows[currentRow].Cells[1] = new DataGridViewButtonCell();
                grid[1, currentRow].Value = StringDecoder.LookupString(-1692017393);
                grid[1, currentRow].ToolTipText = StringDecoder.LookupString(-1691913427);

                grid[2, currentRow].Value = (int)AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692017954)]));
                grid[5, currentRow].Value = string.Concat(data[StringDecoder.LookupString(-1692017179)]);
                grid[6, currentRow].Value = string.Concat(data[StringDecoder.LookupString(-1692017163)]);
                grid[7, currentRow].Value = string.Concat(data[StringDecoder.LookupString(-1692068899)]);
                grid[8, currentRow].Value = string.Concat(data[StringDecoder.LookupString(-1692017265)]);

                // The picture cell is created only when the field equals one fixed string; any
                // other value leaves column 9 as an empty text cell.
                if (string.Concat(data[StringDecoder.LookupString(-1692069012)]) == StringDecoder.LookupString(-1692017371))
                {
                    grid.Rows[currentRow].Cells[9] = new DataGridViewImageCell();
                    grid.Rows[currentRow].Cells[9].Value = ImageResources.GetCameno();
                    flagAttach = true;
                }

                groupName = string.Concat(data[StringDecoder.LookupString(-1692018013)]);
                grid[11, currentRow].Value = groupName;

                if (string.Concat(data[StringDecoder.LookupString(-1692017206)]) == StringDecoder.LookupString(-1692017371))
                    pricePeriodic = true;
                else
                    pricePeriodic = false;

                status = string.Concat(data[StringDecoder.LookupString(-1692017979)]);
                if (status == string.Empty)
                {
                    if (pricePeriodic)
                        status = StringDecoder.LookupString(-1692021451);
                    else
                        status = StringDecoder.LookupString(-1692017200);
                }
                grid[10, currentRow].Value = status;
                grid[15, currentRow].Value = string.Concat(data[StringDecoder.LookupString(-1692054407)]);

                stock = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692017234)]));
                grid[18, currentRow].Value = stock;
                if (stock != AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692094640)]))) flagRes = true;

                price = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692063471)]));
                if (price > 0) grid[16, currentRow].Value = price;

                price = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692063452)]));
                if (price > 0) grid[17, currentRow].Value = price;

                grid[12, currentRow].Value = string.Concat(data[StringDecoder.LookupString(-1692017259)]);

                usage = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692054516)]));
                if (usage != 0) grid[19, currentRow].Value = usage;
                if (usage != AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1691911675)]))) flagRes = true;

                // For one particular status the balance column shows plain stock, so 10 in stock
                // with 4 used shows 10 instead of 6.
                if (status == StringDecoder.LookupString(-1692039137))
                    grid[20, currentRow].Value = stock;
                else
                    grid[20, currentRow].Value = stock - usage;

                if (_showAssemblies)
                {
                    ordered = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692020145)]));
                    assemblyOrdered = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692049608)]));
                    // With assemblies, column 21 is the sum of two ordered fields, for example 3 +
                    // 2 = 5. flagRes is set if either field differs from its companion field. A
                    // zero sum leaves the cell empty.
                    if (assemblyOrdered + ordered != 0) grid[21, currentRow].Value = assemblyOrdered + ordered;
                    if (assemblyOrdered != AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1691911663)])) ||
                        ordered != AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692094623)]))) flagRes = true;
                    grid[28, currentRow].Value = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692020194)]));
                }
                else
                {
                    ordered = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692020145)]));
                    if (ordered != 0) grid[21, currentRow].Value = ordered;
                    if (ordered != AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692094623)]))) flagRes = true;
                }

                grid[23, currentRow].Value = string.Concat(data[StringDecoder.LookupString(-1692012311)]);
                grid[24, currentRow].Value = string.Concat(data[StringDecoder.LookupString(-1692020133)]);
                servText = string.Concat(data[StringDecoder.LookupString(-1692012262)]).Trim();
                // Only non-blank text marks a row; flagServ then decides after the loop whether
                // column 26 is shown at all.
                if (servText != string.Empty)
                {
                    flagServ = true;
                    grid[26, currentRow].Value = servText;
                }

                ratio = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692017846)]));
                // A zero divisor is replaced by 1, so the value is shown undivided: 12 over 0
                // shows 12, and 12 over 4 shows 3.
                if (ratio == 0) ratio = 1;

                ratio = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692020104)])) / ratio;
                grid[25, currentRow].Value = ratio;

                ratio = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692020192)]));
                // Negative values are shown as 0.
                if (ratio <= 0) ratio = 0;
                grid[27, currentRow].Value = ratio;

                value = string.Concat(data[StringDecoder.LookupString(-1692069064)]);
                grid[29, currentRow].Value = value;

                value = string.Concat(data[StringDecoder.LookupString(-1692068914)]);
                grid[30, currentRow].Value = value;

                grid[31, currentRow].Value = string.Concat(data[StringDecoder.LookupString(-1692063430)]);

                // Child rows get their sort key from their own group value plus the child suffix,
                // matching the group row's key prefix in mode 2.
                if (_mode == 2)
                    grid[4, currentRow].Value = string.Concat(grid[11, currentRow].Value, StringDecoder.LookupString(-1691913423));
                // In mode 3 the key is built from the group row just above the inserted block
                // (index - 1) and its revision, so it relies on index being positive.
                if (_mode == 3)
                    grid[4, currentRow].Value = string.Concat(grid[3, index - 1].Value, lastAssemblyName, StringDecoder.LookupString(-1691913423));

                value = string.Concat(data[StringDecoder.LookupString(-1692068910)]);
                // A custom field equal to the marker string is shown empty, the same rule that
                // hides unset field headers.
                if (value.Trim() == StringDecoder.LookupString(-1692023509)) value = string.Empty;
                grid[32, currentRow].Value = value;

                value = string.Concat(data[StringDecoder.LookupString(-1692068890)]);
                if (value.Trim() == StringDecoder.LookupString(-1692023509)) value = string.Empty;
                grid[33, currentRow].Value = value;

                value = string.Concat(data[StringDecoder.LookupString(-1692068870)]);
                if (value.Trim() == StringDecoder.LookupString(-1692023509)) value = string.Empty;
                grid[34, currentRow].Value = value;

                value = string.Concat(data[StringDecoder.LookupString(-1692063289)]);
                if (value.Trim() == StringDecoder.LookupString(-1692023509)) value = string.Empty;
                grid[35, currentRow].Value = value;

                grid[36, currentRow].Value = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692020028)]));

                // A quantity mismatch puts the expand button in column 13. The column is shown
                // only with several databases, where ExpandItemChildren can list the item's
                // per-database rows.
                if (flagRes)
                {
                    grid.Rows[currentRow].Cells[13] = new DataGridViewButtonCell();
                    grid[13, currentRow].Value = StringDecoder.LookupString(-1692067575);
                    flagExpandable = true;
                }

                grid[37, currentRow].Value = iDataBaseIndex;
                currentRow++;
            }

            DatabaseHelper.CloseConnection(conn);

            // Column 1, with the item buttons, becomes visible once at least one item row exists.
            if (currentRow > 0) grid.Columns[1].Visible = true;
            if (flagExpandable && AppHelpers.MultiDatabase) grid.Columns[13].Visible = true;
            if (flagAttach) grid.Columns[9].Visible = true;

            grid.Columns[26].Visible = flagServ;

            // Any load leaves edit mode: the flag, the button image and grid.ReadOnly are reset
            // together, so btnEditMode_Click starts from read-only next time.
            gridReadOnly = true;
            btnEditMode.BackgroundImage = ImageResources.GetShoppingCart();
            grid.ReadOnly = true;
            grid.VirtualMode = true;

            // Removes the unused rows left over from the last block of 100; an expansion never
            // adds spare rows.
            while (index == 0 && currentRow < grid.RowCount)
                grid.Rows.RemoveAt(grid.RowCount - 1);

            grid.VirtualMode = false;
            // dgTotal shows all rows, including group rows and any rows already present before an
            // expansion.
            dgTotal.Text = grid.Rows.Count.ToString();

            AppHelpers.SetWaitCursor(false);

            // Only a full load sorts, by column 5 among rows with equal column 4 keys; an
            // expansion keeps the order the query returned.
            if (index < 1) SortByColumn(5, SortOrder.Ascending);
        }

        /// <summary>
        /// Counts rows with an empty column 3. This leaves out group rows, but it does count child
        /// rows inserted by ExpandItemChildren, since they also have an empty column 3.
        /// </summary>
        private void UpdateCount()
        {
            int i = 0;
            int count = 0;

            for (i = 0; i < grid.RowCount; i++)
                if (string.Concat(grid[3, i].Value) == string.Empty)
                    count++;

            dgTotal.Text = count.ToString();
        }

        /// <summary>
        /// Sets up appearance and arms timerInit; the data load runs on the timer's first tick,
        /// after Load has returned.
        /// </summary>
        private void Items_Load(object sender, EventArgs e)
        {
            AppHelpers.ApplyTheme(this);
            this.BringToFront();
            DataGridViewExtensions.SetBufferedDrawing(grid, true);
            this.BackColor = AppHelpers.PanelBackColor;
            grid.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
            timerInit.Enabled = true;

            // The database list sits exactly over its button and stays hidden until
            // ShowDatabaseList opens it.
            cbDatabase.Location = btnDatabase.Location;
            cbDatabase.SendToBack();
            cbDatabase.Visible = false;

            if (AppHelpers.MultiDatabase)
                btnDatabase.Visible = true;
            else
                btnDatabase.Visible = false;

            // The designer button size is kept before any layout change, because the horizontal
            // layout shrinks the buttons to 33 by 33 and the vertical layout restores this size.
            oldButtonSize = btnReload.Size;

            // A saved layout value equal to the one miLayoutHorizontal_Click stores switches to
            // the horizontal arrangement at startup.
            if (SettingsStore.GetValue(StringDecoder.LookupString(-1691913271)) == StringDecoder.LookupString(-1691913259))
                ArrangeButtons(ButtonLayout.Horizontal);
        }

        /// <summary>
        /// Performs the full load or reload. Disabling the timer first makes each arming run once,
        /// and direct calls from reload, database change and retry leave it disabled.
        /// </summary>
        private void timerInit_Tick(object sender, EventArgs e)
        {
            timerInit.Enabled = false;
            AppHelpers.SetWaitCursor(true);
            LoadFieldNames();

            // The database button gets its text only while it is still empty; later changes come
            // from cbDatabase_SelectionChangeCommitted.
            if (btnDatabase.Text == string.Empty)
                AppHelpers.SetStatusButton(btnDatabase, AppHelpers.DatabaseName);
            btnDatabase.Visible = AppHelpers.MultiDatabase;

            // Menu entries hidden by the designer are shown only in the assembly view.
            if (_showAssemblies)
            {
                miOrderLines.Visible = true;
                miMO.Visible = true;
                miRecords.Visible = true;
                miImport.Visible = true;
            }

            // Modes 2 and 3 show the group list instead of items. The status menus are hidden
            // there, and the search box is emptied so that the first expansions are unfiltered.
            if (_mode == 2 || _mode == 3)
            {
                miShowInactive.Visible = false;
                miShowArchived.Visible = false;
                tbSearch.Text = string.Empty;
                LoadAssemblyList();
                AppHelpers.ApplyGridStyle(grid, false);
                AppHelpers.SetWaitCursor(false);
                return;
            }

            ReloadItems();
            // Changes queued before this point are discarded because the fresh load already shows
            // them.
            ItemModifyList.Clear();
            ItemNewOnesList.Clear();
            AppHelpers.SetWaitCursor(false);

            // A failed load has already set initWarningDone, so the notice runs only after a
            // successful load.
            if (!initWarningDone)
                ShowWarning();
        }

        /// <summary>
        /// Runs at most once per application run, guarded by AppHelpers.WarningShown. It slides
        /// progressAnim down from above the control to just under the column headers in 20 steps,
        /// holds it for about three seconds (300 sleeps of 10 ms) and slides it back. Sleep blocks
        /// the UI thread, and Application.DoEvents lets painting happen between steps.
        /// </summary>
        private void ShowWarning()
        {
            if (AppHelpers.WarningShown)
                return;
            AppHelpers.WarningShown = true;

            int n = 0;
            int stop = grid.ColumnHeadersHeight + grid.Top + 2;
            progressAnim.Top = this.Top - progressAnim.Height;

            // Integer division can drop a remainder, which is why Top is snapped to stop
            // afterwards. With header height 30, grid top 5, control top 0 and image height 77:
            // stop is 37, the start is -77, inc is 114 / 20 = 5, and 20 steps reach 23 before the
            // snap.
            int inc = (stop - progressAnim.Top) / 20;

            progressAnim.Visible = true;

            for (n = 0; n < 20; n++)
            {
                progressAnim.Top += inc;
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
            progressAnim.Top = stop;

            for (n = 0; n < 300; n++)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }

            for (n = 0; n < 20; n++)
            {
                progressAnim.Top -= inc;
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }

            progressAnim.Visible = false;
            // Top is left at the stop position.
            progressAnim.Top = stop;

            initWarningDone = true;
        }

        /// <summary>
        /// Loads a group's items into the rows below it. In mode 2 the filter is the group name in
        /// column 3, in mode 3 the revision in column 22; it is passed through lastAssemblyName to
        /// LoadItems(row + 1).
        /// </summary>
        private void ExpandAssembly(int row)
        {
            grid[0, row].ToolTipText = StringDecoder.LookupString(-1691913233);
            lastAssemblyName = string.Concat(grid[3, row].Value);
            if (_mode == 3)
                lastAssemblyName = string.Concat(grid[22, row].Value);

            LoadItems(row + 1);

            // The marker switches to the collapse text only after the rows are inserted;
            // grid_CellClick and grid_CellDoubleClick choose the next action from this text.
            grid[0, row].Value = StringDecoder.LookupString(-1692015395);
            UpdateCount();
        }

        /// <summary>
        /// Removes the rows under group row i up to the next row that has a name in column 3. For a
        /// group at row 4, rows 5 to 7 with an empty column 3 and a group at row 8, n is 3 and rows
        /// 7, 6 and 5 are removed in that order, bottom first, so the indices still to be removed
        /// do not shift.
        /// </summary>
        private void CollapseAssembly(int i)
        {
            int line = 0;
            int n = 0;

            line = i + 1;
            for (; line < grid.RowCount; line++)
                if (string.Concat(grid[3, line].Value) == string.Empty)
                    n++;
                else
                    break;
            line = i + n;
            for (; line > i; line--)
                grid.Rows.RemoveAt(line);

            grid[0, i].Value = StringDecoder.LookupString(-1692067575);
            grid[0, i].ToolTipText = StringDecoder.LookupString(-1691910589);
            UpdateCount();
        }

        /// <summary>
        /// Callback given to LookupPanel. It opens a full-size child panel over the list chosen by
        /// depth: 2 or 3 opens an OrderEntryPanel for orderId with id as the session, 1 opens a
        /// RecordEditor, and 0 opens a DisplayPanel. Any other depth does nothing.
        /// </summary>
        private void ShowDetails(int depth, int id, int orderId)
        {
            if (depth == 2 || depth == 3)
            {
                OrderEntryPanel z = new OrderEntryPanel(iDataBaseIndex);
                z.SetActiveOrderId(orderId);
                z.SetSessionId(id);
                this.Controls.Add(z);
                z.Top = 0;
                z.Left = 0;
                z.Size = this.Size;
                z.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                z.BringToFront();
                return;
            }
            if (depth == 1)
            {
                RecordEditor y = new RecordEditor(id, 3);
                this.Controls.Add(y);
                y.Top = 0;
                y.Left = 0;
                y.Size = this.Size;
                y.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                y.BringToFront();
                return;
            }
            if (depth == 0)
            {
                DisplayPanel x = new DisplayPanel(2);
                x.SetRecordId(id);
                this.Controls.Add(x);
                x.Top = 0;
                x.Left = 0;
                x.Size = this.Size;
                x.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                x.BringToFront();
            }
        }

        /// <summary>
        /// Central click dispatcher; right clicks arrive here as column 1 clicks through
        /// grid_CellMouseClick. Every click first closes the column filter and the previous popups.
        /// On group rows and item rows only, it then opens the lookup popup for columns 19 and 21,
        /// the picture popup for column 9, or acts on a button in the clicked column. Any other
        /// cell on those rows tries to start editing.
        /// </summary>
        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            panelColumnFilter.Visible = false;

            // Popups from the previous click are discarded so that at most one of each is open.
            if (lookupPanel != null) lookupPanel.Dispose();
            if (recentPathPanel != null)
            {
                this.Controls.Remove(recentPathPanel);
                recentPathPanel.Dispose();
            }

            int i = e.RowIndex;
            int j = e.ColumnIndex;

            if (i < 0) return;

            // A row header click only switches to full-row selection.
            if (j < 0)
            {
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                return;
            }
            // Rows with no group marker in column 0 and no item button in column 1, which are the
            // child rows inserted by ExpandItemChildren, ignore clicks.
            if (string.Concat(grid[0, i].Value) != StringDecoder.LookupString(-1692067575) && string.Concat(grid[0, i].Value) != StringDecoder.LookupString(-1692015395) && string.Concat(grid[1, i].Value) != StringDecoder.LookupString(-1692017393)) return;

            int databaseId = (int)AppHelpers.ParseNumber(string.Concat(grid[37, i].Value));
            int itemNumber = (int)AppHelpers.ParseNumber(string.Concat(grid[2, i].Value));
            string itemRef = string.Concat(grid[5, i].Value);
            Point pt;
            bool flagIsAssembly;
            bool flagIsOnList;

            // itemRef is the column 5 text, with column 6 added between two fixed strings when it
            // is present; it only labels the lookup panel.
            if (string.Concat(grid[6, i].Value) != string.Empty)
                itemRef = itemRef + StringDecoder.LookupString(-1692019393) + grid[6, i].Value + StringDecoder.LookupString(-1692019251);

            if (j == 19 || j == 21)
            {
                // Only a positive quantity opens the lookup: column 19 opens it in
                // planned-production mode and column 21 in order-lines mode.
                if (AppHelpers.ParseNumber(string.Concat(grid[j, i].Value)) <= 0) return;

                if (j == 19)
                    lookupPanel = new LookupPanel(itemNumber, databaseId, itemRef, PanelMode.PlannedProduction);
                else if (j == 21)
                    lookupPanel = new LookupPanel(itemNumber, databaseId, itemRef, PanelMode.OrderLines);

                this.Controls.Add(lookupPanel);
                lookupPanel.Visible = false;
                // The panel opens to the left of the cursor (its width plus 30 px) and 15 px
                // lower.
                lookupPanel.Location = this.PointToClient(MousePosition);
                lookupPanel.Left -= lookupPanel.Width + 30;
                lookupPanel.Top += 15;
                lookupPanel.BringToFront();

                // The lookup panel reports a chosen entry back through ShowDetails.
                lookupPanel.AddSelectionHandler(new LookupPanel.SelectionCallback(ShowDetails));
                return;
            }

            if (j == 9 && string.Concat(grid.Rows[i].Cells[9].Value) != string.Empty)
            {
                try
                {
                    recentPathPanel = new RecentPathPanel(itemNumber, true);
                    this.Controls.Add(recentPathPanel);

                    recentPathPanel.Location = this.PointToClient(MousePosition);
                    recentPathPanel.Left -= recentPathPanel.Width + 30;
                    recentPathPanel.Top += 15;
                    // The popup is kept inside the control: no further left than x 5, and moved up
                    // if its bottom passes the control's height, but never above y 5. Any error
                    // while building it is swallowed and no popup appears.
                    if (recentPathPanel.Left < 10)
                        recentPathPanel.Left = 5;
                    if (recentPathPanel.Bottom > this.Height)
                    {
                        recentPathPanel.Top = this.Height - (recentPathPanel.Height + 10);
                        if (recentPathPanel.Top < 5) recentPathPanel.Top = 5;
                    }
                    recentPathPanel.BringToFront();
                }
                catch { }
                return;
            }

            // Only button cells get here with an action; the button text decides what happens.
            if (grid.Rows[i].Cells[e.ColumnIndex].GetType() == typeof(DataGridViewButtonCell))
            {
                string cellText = string.Concat(grid[e.ColumnIndex, i].Value);

                if (cellText == StringDecoder.LookupString(-1692017393))
                {
                    // An item whose children are expanded is collapsed first, so the menu acts on
                    // a plain row.
                    if (string.Concat(grid[13, i].Value) == StringDecoder.LookupString(-1692015395))
                        CollapseItemChildren(i);

                    // An existing multi-row selection is kept so that delete and the status
                    // changes apply to every selected row.
                    if (grid.SelectedRows.Count < 2)
                    {
                        grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        grid.Rows[i].Selected = true;
                    }

                    // In this mode the order lines open at the cursor instead of the menu.
                    if (modeAsNewWorksOrder)
                    {
                        Point pos = MousePosition;
                        pt = new Point(pos.X + 15, MousePosition.Y + 15);
                        ShowOrderLines(this.PointToClient(pt));
                        return;
                    }

                    // Column 38 equal to the yes string marks the row as an assembly, which is
                    // checked against the ManageBom permission instead of ManageItem. Below level
                    // 2, miTask gets a different text and the other row actions are disabled.
                    flagIsAssembly = string.Concat(grid[38, grid.CurrentRow.Index].Value) == StringDecoder.LookupString(-1692015809);
                    flagIsOnList = true;
                    miTask.Text = StringDecoder.LookupString(-1692060893);

                    if ((flagIsAssembly && AppHelpers.UserPermissions.ManageBom < 2) || (!flagIsAssembly && AppHelpers.UserPermissions.ManageItem < 2))
                    {
                        flagIsOnList = false;
                        miTask.Text = StringDecoder.LookupString(-1692013794);
                    }

                    // The all-databases transactions entry appears only while column 13 is
                    // visible.
                    if (grid.Columns[13].Visible)
                        miTransactionsAll.Visible = true;
                    else
                        miTransactionsAll.Visible = false;

                    miTransactions.Enabled = flagIsOnList;
                    miRecords.Enabled = flagIsOnList;
                    miImport.Enabled = flagIsOnList;
                    miDelete.Enabled = flagIsOnList;
                    miSetArchived.Enabled = flagIsOnList;
                    miSetInactive.Enabled = flagIsOnList;

                    if (AppHelpers.UserPermissions.CreatePo < 2)
                        miOrderLines.Enabled = false;

                    cMenuGrid.Show(MousePosition.X + 15, MousePosition.Y + 15);
                    return;
                }

                // With the expand marker, a button in column 13 expands the item's children; the
                // same marker in column 0 expands the group.
                if (cellText == StringDecoder.LookupString(-1692067575))
                {
                    if (e.ColumnIndex == 13)
                    {
                        ExpandItemChildren((int)AppHelpers.ParseNumber(string.Concat(grid[2, i].Value)), i);
                        return;
                    }
                    ExpandAssembly(i);
                    return;
                }

                // With the collapse marker, column 13 collapses the item's children and column 0
                // collapses the group under a wait cursor.
                if (cellText == StringDecoder.LookupString(-1692015395))
                {
                    if (e.ColumnIndex == 13)
                    {
                        CollapseItemChildren(i);
                        return;
                    }
                    AppHelpers.SetWaitCursor(true);
                    CollapseAssembly(i);
                    AppHelpers.SetWaitCursor(false);
                }
                return;
            }
            else
            {
                // Any other cell switches to cell selection and asks to edit; BeginEdit has no
                // effect while the grid, the column or the cell is read-only.
                grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
                grid.BeginEdit(true);
            }
        }

        /// <summary>
        /// Removes the rows under item i while both column 0 and column 1 are empty, which marks
        /// rows inserted by ExpandItemChildren, and stops at the next item or group row.
        /// expandedCount is decremented even if nothing was removed, so every caller first checks
        /// that column 13 shows the collapse marker.
        /// </summary>
        private void CollapseItemChildren(int i)
        {
            while (grid.RowCount > i + 1)
                if (string.Concat(grid[1, i + 1].Value) == string.Empty && string.Concat(grid[0, i + 1].Value) == string.Empty)
                    grid.Rows.RemoveAt(i + 1);
                else
                    break;

            grid[13, i].Value = StringDecoder.LookupString(-1692067575);
            expandedCount--;
        }

        /// <summary>
        /// Inserts one beige row under the item for each record the query returns for this id, with
        /// a label in column 15 and quantities in columns 18 to 21. Each row takes its database
        /// index in column 37 from the record itself. The child rows have no button in columns 0 or
        /// 1, which is how CollapseItemChildren finds them again.
        /// </summary>
        private void ExpandItemChildren(int id, int index)
        {
            int i = index;
            double qtyin = 0;
            double qtyout = 0;
            double qty = 0;
            string itemRef = string.Empty;
            IDbConnection conn = DatabaseHelper.Connect();
            IDbCommand cmd = DatabaseHelper.CreateCommand(conn);

            cmd.CommandText = StringDecoder.LookupString(-1691913222) + id + StringDecoder.LookupString(-1691914114) + iDataBaseIndex;

            IDataReader data = cmd.ExecuteReader();

            while (data.Read())
            {
                i++;
                grid.Rows.Insert(i, 1);

                itemRef = string.Concat(data[StringDecoder.LookupString(-1692033532)]);
                // When the reference text is blank, the label falls back to a fixed prefix plus
                // another field of the record.
                if (itemRef.Trim() == string.Empty) itemRef = StringDecoder.LookupString(-1691895116) + data[StringDecoder.LookupString(-1692075988)];
                grid[15, i].Value = data[StringDecoder.LookupString(-1691914211)] + StringDecoder.LookupString(-1691914224) + itemRef + StringDecoder.LookupString(-1692019251);
                grid[15, i].Style.BackColor = Color.Beige;

                qtyin = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692017234)]));
                grid[18, i].Value = qtyin;
                grid[18, i].Style.BackColor = Color.Beige;

                qtyout = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692054516)]));
                if (qtyout != 0)
                    grid[19, i].Value = qtyout;
                grid[19, i].Style.BackColor = Color.Beige;

                // Balance is in minus out, for example 10 - 4 = 6; a zero out quantity leaves
                // column 19 empty.
                grid[20, i].Value = qtyin - qtyout;
                grid[20, i].Style.BackColor = Color.Beige;

                if (_showAssemblies)
                    qty = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692049608)]));
                else
                    qty = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692020145)]));
                if (qty != 0) grid[21, i].Value = qty;
                grid[21, i].Style.BackColor = Color.Beige;
                grid[37, i].Value = (int)AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692053510)]));
            }

            DatabaseHelper.CloseConnection(conn);

            // Marks the item as expanded and counts it for CollapseAllItems.
            grid[13, index].Value = StringDecoder.LookupString(-1692015395);
            expandedCount++;
        }

        /// <summary>
        /// Opens the item editor for the current row as a full-size child. It first refuses if any
        /// caption bar already shows the same title, built from a fixed prefix and column 5, which
        /// prevents a second editor for the same item.
        /// </summary>
        private void miTask_Click(object sender, EventArgs e)
        {
            int rowID = grid.CurrentRow.Index;
            int id = (int)AppHelpers.ParseNumber(string.Concat(grid[2, rowID].Value));
            string assemName = StringDecoder.LookupString(-1692013805) + grid[5, rowID].Value;
            foreach (CaptionBar bar in AppHelpers.MainForm.CaptionBars)
                if (bar.Text == assemName)
                {
                    MessageBox.Show(StringDecoder.LookupString(-1691914198) + assemName + StringDecoder.LookupString(-1691914181));
                    return;
                }

            ItemEditor editor = new ItemEditor(id, iDataBaseIndex);
            this.Controls.Add(editor);
            editor.Top = 0;
            editor.Left = 0;
            editor.Size = this.Size;
            editor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            editor.BringToFront();
            AppHelpers.SetCaption(this, assemName);
        }

        /// <summary>
        /// Skipped while AppHelpers is loading a layout, so applying saved widths in SetupGrid does
        /// not save each one back.
        /// </summary>
        private void grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!AppHelpers.IsLayoutLoading())
                AppHelpers.SaveColumnWidth(this, grid, e.Column.HeaderText, e.Column.Width);
        }

        /// <summary>
        /// Clearing the search first makes the reload return the unfiltered list.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            tbSearch.Text = string.Empty;
            timerInit_Tick(null, null);
        }

        /// <summary>
        /// Without ManageItem level 2 it only shows an access-denied notice. Entering edit mode
        /// makes the grid writable and then locks every column that grid_CellEndEdit does not save,
        /// leaving columns 7, 15 to 18 and 32 to 36 editable among the data columns. In mode 2
        /// column 3 opens only on collapsed group rows, the ones showing the expand marker. A
        /// second click returns to read-only.
        /// </summary>
        private void btnEditMode_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            if (AppHelpers.UserPermissions.ManageItem < 2)
            {
                AppHelpers.ShowAccessDenied(button.Parent, 2, button.Location);
                return;
            }
            if (gridReadOnly)
            {
                btnEditMode.BackgroundImage = ImageResources.GetMsExcel();
                grid.ReadOnly = false;
                grid.Columns[3].ReadOnly = true;
                grid.Columns[5].ReadOnly = true;
                grid.Columns[6].ReadOnly = true;
                grid.Columns[8].ReadOnly = true;
                grid.Columns[9].ReadOnly = true;
                grid.Columns[10].ReadOnly = true;
                grid.Columns[11].ReadOnly = true;
                grid.Columns[12].ReadOnly = true;
                grid.Columns[19].ReadOnly = true;
                grid.Columns[20].ReadOnly = true;
                grid.Columns[21].ReadOnly = true;
                grid.Columns[23].ReadOnly = true;
                grid.Columns[25].ReadOnly = true;
                grid.Columns[27].ReadOnly = true;
                grid.Columns[28].ReadOnly = true;
                grid.Columns[24].ReadOnly = true;
                grid.Columns[29].ReadOnly = true;
                grid.Columns[30].ReadOnly = true;
                grid.Columns[31].ReadOnly = true;
                grid.Columns[28].ReadOnly = true;
                if (_mode == 2)
                {
                    grid.Columns[3].ReadOnly = false;
                    for (int j = 0; j < grid.RowCount; j++)
                        if (string.Concat(grid[0, j].Value) == StringDecoder.LookupString(-1692067575))
                            grid[3, j].ReadOnly = false;
                        else
                            grid[3, j].ReadOnly = true;
                }
                gridReadOnly = false;
                return;
            }
            btnEditMode.BackgroundImage = ImageResources.GetShoppingCart();
            grid.ReadOnly = true;
            gridReadOnly = true;
        }

        /// <summary>
        /// Prints the grid without item child rows, the picture column, the group column 3 and the
        /// button column 1, then restores the visibility of those columns. ShowBusyIndicator is
        /// called before and after printing with the same arguments.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (grid.RowCount < 1)
            {
                MessageBox.Show(StringDecoder.LookupString(-1692012850));
                return;
            }

            // Child rows are removed, not hidden, so they have to be expanded again after
            // printing.
            CollapseAllItems();
            bool flagAttach = grid.Columns[9].Visible;
            grid.Columns[9].Visible = false;

            AppHelpers.ShowBusyIndicator(this, 1, btnPrint.Location);

            bool col3 = grid.Columns[3].Visible;
            bool col1 = grid.Columns[1].Visible;

            grid.Columns[3].Visible = false;
            grid.Columns[1].Visible = false;

            AppHelpers.PrintGrid(grid, string.Empty, string.Empty);

            grid.Columns[3].Visible = col3;
            grid.Columns[1].Visible = col1;

            AppHelpers.ShowBusyIndicator(this, 1, btnPrint.Location);

            grid.Columns[9].Visible = flagAttach;
        }

        /// <summary>
        /// Same duplicate-title check as miTask_Click, then opens an OrderEntryPanel with the row's
        /// item id as its active order.
        /// </summary>
        private void miMO_Click(object sender, EventArgs e)
        {
            int rowID = grid.CurrentRow.Index;
            int id = (int)AppHelpers.ParseNumber(string.Concat(grid[2, rowID].Value));
            string assemName = StringDecoder.LookupString(-1692027736) + grid[5, rowID].Value;
            foreach (CaptionBar bar in AppHelpers.MainForm.CaptionBars)
                if (bar.Text == assemName)
                {
                    MessageBox.Show(StringDecoder.LookupString(-1691914198) + assemName + StringDecoder.LookupString(-1691914016));
                    return;
                }

            OrderEntryPanel panel = new OrderEntryPanel(iDataBaseIndex);
            panel.SetActiveOrderId(id);
            this.Controls.Add(panel);
            panel.Top = 0;
            panel.Left = 0;
            panel.Size = this.Size;
            panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel.BringToFront();
            AppHelpers.SetCaption(this, assemName);
        }

        /// <summary>
        /// Same duplicate-title check as miTask_Click, then opens a RecordGridPanel2 for the item.
        /// </summary>
        private void miRecords_Click(object sender, EventArgs e)
        {
            int rowID = grid.CurrentRow.Index;
            int id = (int)AppHelpers.ParseNumber(string.Concat(grid[2, rowID].Value));
            string assemName = StringDecoder.LookupString(-1692013805) + grid[5, rowID].Value;
            foreach (CaptionBar bar in AppHelpers.MainForm.CaptionBars)
                if (bar.Text == assemName)
                {
                    MessageBox.Show(StringDecoder.LookupString(-1691914198) + assemName + StringDecoder.LookupString(-1691914075));
                    return;
                }

            RecordGridPanel2 panel = new RecordGridPanel2(id, iDataBaseIndex);
            this.Controls.Add(panel);
            panel.Top = 0;
            panel.Left = 0;
            panel.Size = this.Size;
            panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel.BringToFront();
            AppHelpers.SetCaption(this, assemName);
        }

        /// <summary>
        /// Writes an edit back to the database. cellNewValue is always recorded, but nothing is
        /// saved unless EditingControl_KeyPress accepted a key, so entering and leaving a cell
        /// without typing runs no query. The flag is cleared before saving, so each typed edit is
        /// written once.
        /// </summary>
        private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int rowindex = e.RowIndex;

            if (rowindex < 0) return;

            cellNewValue = string.Concat(grid[e.ColumnIndex, rowindex].Value);

            if (!cellEdited) return;

            cellEdited = false;

            IDbConnection conn = DatabaseHelper.CreateConnection();
            IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
            IDataReader data;

            // In mode 2, editing column 3 renames a group rather than changing an item.
            if (e.ColumnIndex == 3 && _mode == 2)
            {
                #region Assembly Name Change
                string oldAssemblyName = cellOldValue.Trim();
                string newAssemblyName = cellNewValue.Trim();
                // An empty name is refused and the old name is put back.
                if (newAssemblyName == string.Empty)
                {
                    MessageBox.Show(StringDecoder.LookupString(-1691913874));
                    grid[3, rowindex].Value = oldAssemblyName;
                    return;
                }

                string question = StringDecoder.LookupString(-1691913955) + oldAssemblyName + StringDecoder.LookupString(-1691913951) + newAssemblyName +
                                  StringDecoder.LookupString(-1691913932) + oldAssemblyName + StringDecoder.LookupString(-1691913760) + newAssemblyName +
                                  StringDecoder.LookupString(-1691913854);
                // Declining the confirmation puts the old name back and saves nothing.
                if (MessageBox.Show(question, string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    grid[3, rowindex].Value = oldAssemblyName;
                    return;
                }

                conn = DatabaseHelper.Connect();
                cmd = DatabaseHelper.CreateCommand(conn);
                // One UPDATE renames the group on every matching record and stamps today's date;
                // the number of affected records is reported afterwards.
                cmd.CommandText = StringDecoder.LookupString(-1691913794) + AppHelpers.EscapeSql(newAssemblyName) + StringDecoder.LookupString(-1692136910) +
                                  AppHelpers.ToSqlDate(AppHelpers.Today()) + StringDecoder.LookupString(-1691912622) + AppHelpers.EscapeSql(oldAssemblyName) + StringDecoder.LookupString(-1692021648);
                int count = cmd.ExecuteNonQuery();
                DatabaseHelper.CloseConnection(conn);

                // The group row's sort key is rebuilt from the new name and the group suffix.
                grid[4, rowindex].Value = newAssemblyName + StringDecoder.LookupString(-1691910548);

                if (count > 0)
                    MessageBox.Show(StringDecoder.LookupString(-1691912588) + count + StringDecoder.LookupString(-1691912688) + newAssemblyName);
                #endregion
                return;
            }

            #region Grid Cells Changes
            // These are read before any reformatting, so stock is the typed text, parsed.
            int id = (int)AppHelpers.ParseNumber(string.Concat(grid[2, rowindex].Value));
            double stock = AppHelpers.ParseNumber(string.Concat(grid[18, rowindex].Value));
            double usage = 0;
            string comment = string.Concat(grid[15, rowindex].Value);

            conn = DatabaseHelper.Connect();
            cmd = DatabaseHelper.CreateCommand(conn);

            try
            {
                if (e.ColumnIndex == 18)
                {
                    // The stock cell is passed through FormatNumber and parsed back so that the
                    // grid holds a number.
                    grid[18, rowindex].Value = AppHelpers.ParseNumber(AppHelpers.FormatNumber(grid[18, rowindex].Value, StringDecoder.LookupString(-1692020206)));
                    cmd.CommandText = StringDecoder.LookupString(-1692070706) + id + StringDecoder.LookupString(-1692017681) + iDataBaseIndex;

                    // The field that LoadItems shows as stock is read into usage before the
                    // update, so the history record below holds both the new value and the
                    // previous stored value.
                    data = cmd.ExecuteReader();
                    if (data.Read())
                        usage = AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692017234)]));
                    data.Close();

                    cmd.CommandText = StringDecoder.LookupString(-1691912650) + AppHelpers.ToSqlNumber(stock) + StringDecoder.LookupString(-1692038487) + AppHelpers.ToSqlDate(AppHelpers.Today()) +
                                      StringDecoder.LookupString(-1692038960) + id + StringDecoder.LookupString(-1692017681) + iDataBaseIndex;

                    // If the UPDATE touches no record for this item and database, a record is
                    // inserted instead.
                    if (cmd.ExecuteNonQuery() < 1)
                    {
                        cmd.CommandText = StringDecoder.LookupString(-1691885619) + id + StringDecoder.LookupString(-1692019370) + iDataBaseIndex + StringDecoder.LookupString(-1692041015) + AppHelpers.ToSqlNumber(stock) + StringDecoder.LookupString(-1692056135);
                        cmd.ExecuteNonQuery();
                    }

                    // The history record holds the item, the current timestamp, the new and
                    // previous values, the database index and the Windows user name.
                    cmd.CommandText = StringDecoder.LookupString(-1692042675) + id + StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlDate(DateTime.Now) +
                                      StringDecoder.LookupString(-1692064623) + AppHelpers.ToSqlNumber(stock) + StringDecoder.LookupString(-1691912480) + AppHelpers.ToSqlNumber(usage) +
                                      StringDecoder.LookupString(-1692019370) + iDataBaseIndex + StringDecoder.LookupString(-1692024010) + AppHelpers.EscapeSql(Environment.UserName) +
                                      StringDecoder.LookupString(-1692024234);
                    cmd.ExecuteNonQuery();
                    AppHelpers.UpdateItemStock(cmd, id);
                }
                else if (e.ColumnIndex == 15)
                {
                    cmd.CommandText = StringDecoder.LookupString(-1692065536) + AppHelpers.EscapeSql(comment) + StringDecoder.LookupString(-1692136910) +
                                      AppHelpers.ToSqlDate(AppHelpers.Today()) + StringDecoder.LookupString(-1692038960) + id + StringDecoder.LookupString(-1692017681) + iDataBaseIndex;
                    // Same insert-if-missing rule as for stock, carrying the current stock value
                    // along with the comment.
                    if (cmd.ExecuteNonQuery() < 1)
                    {
                        cmd.CommandText = StringDecoder.LookupString(-1691885619) + id + StringDecoder.LookupString(-1692019370) + iDataBaseIndex + StringDecoder.LookupString(-1692024010) + AppHelpers.EscapeSql(comment) + StringDecoder.LookupString(-1692021324) + AppHelpers.ToSqlNumber(stock) +
                                          StringDecoder.LookupString(-1692056135);
                        cmd.ExecuteNonQuery();
                    }
                }
                else if (e.ColumnIndex == 16 || e.ColumnIndex == 17)
                {
                    // Both price columns are written together whichever one was edited; this
                    // statement has no database filter.
                    cmd.CommandText = StringDecoder.LookupString(-1691912575) + AppHelpers.ToSqlNumber(AppHelpers.ParseNumber(string.Concat(grid[16, rowindex].Value))) + StringDecoder.LookupString(-1691912520) + AppHelpers.ToSqlNumber(AppHelpers.ParseNumber(string.Concat(grid[17, rowindex].Value))) +
                                      StringDecoder.LookupString(-1692039005) + id;
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    // Any other editable column saves columns 7 and 32 to 36 together in one
                    // UPDATE, so editing one of them writes the current text of all six.
                    cmd.CommandText = StringDecoder.LookupString(-1691912380) + AppHelpers.EscapeSql(string.Concat(grid[7, rowindex].Value)) + StringDecoder.LookupString(-1692065773) + AppHelpers.EscapeSql(string.Concat(grid[32, rowindex].Value)) +
                                      StringDecoder.LookupString(-1692065732) + AppHelpers.EscapeSql(string.Concat(grid[33, rowindex].Value)) + StringDecoder.LookupString(-1692065591) + AppHelpers.EscapeSql(string.Concat(grid[34, rowindex].Value)) +
                                      StringDecoder.LookupString(-1692065574) + AppHelpers.EscapeSql(string.Concat(grid[35, rowindex].Value)) + StringDecoder.LookupString(-1692065561) + AppHelpers.ToSqlNumber(string.Concat(grid[36, rowindex].Value)) +
                                      StringDecoder.LookupString(-1692039005) + id;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception exc)
            {
                // On any database error the cell goes back to the text it had when editing began.
                grid[e.ColumnIndex, rowindex].Value = cellOldValue;
                MessageBox.Show(exc.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            DatabaseHelper.CloseConnection(conn);
            #endregion
        }

        /// <summary>
        /// Opens the order lines where the context menu was, converted from screen to client
        /// coordinates.
        /// </summary>
        private void miOrderLines_Click(object sender, EventArgs e)
        {
            Point p;
            p = new Point();
            p.Y = cMenuGrid.Top;
            p.X = cMenuGrid.Left;
            ShowOrderLines(this.PointToClient(p));
        }

        /// <summary>
        /// Any child control whose Name equals the looked-up name is disposed before the new
        /// OrderLinesControl is added. The new control is then pulled back inside the control's
        /// height and width if it overflows.
        /// </summary>
        private void ShowOrderLines(Point p)
        {
            int id = (int)AppHelpers.ParseNumber(string.Concat(grid[2, grid.CurrentRow.Index].Value));
            foreach (Control ctl in Controls)
                if (ctl.Name == StringDecoder.LookupString(-1692016480))
                    ctl.Dispose();

            OrderLinesControl lines = new OrderLinesControl(id, iDataBaseIndex);
            this.Controls.Add(lines);
            lines.Location = p;
            if (lines.Bottom > this.Height)
                lines.Top = this.Height - lines.Height;
            if (lines.Right > this.Right)
                lines.Left = this.Width - lines.Width;
            lines.BringToFront();
        }

        /// <summary>
        /// keyHandlerAttached makes this attach the handler only once, so a reused editing control
        /// never gets it twice.
        /// </summary>
        private void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!keyHandlerAttached)
            {
                e.Control.KeyPress += new KeyPressEventHandler(EditingControl_KeyPress);
            }
            keyHandlerAttached = true;
        }

        /// <summary>
        /// Runs for each key typed while a cell is being edited, and assumes a text-box editing
        /// control. In column 18 only digits, the application's decimal separator and backspace
        /// (char 8) pass; any other key is swallowed by setting KeyChar to '\0' and does not count
        /// as an edit. Every accepted key sets cellEdited, which grid_CellEndEdit needs before it
        /// saves.
        /// </summary>
        private void EditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            int j = ((DataGridViewTextBoxEditingControl)sender).EditingControlDataGridView.CurrentCell.ColumnIndex;
            if (j == 18 && !Char.IsNumber(e.KeyChar) && e.KeyChar != AppHelpers.DecimalSeparator && e.KeyChar != (char)8)
            {
                e.KeyChar = '\0';
                return;
            }

            cellEdited = true;
        }

        /// <summary>
        /// Deletes the selected items, refusing first if the current item is open elsewhere. When
        /// shared-item checking is on with several databases, each selected id is counted by a
        /// query; if any count is positive, the delete panel asks for the scope and
        /// btnDeleteConfirm_Click finishes the job. Otherwise deletion starts at once with
        /// allDatabases true.
        /// </summary>
        private void miDelete_Click(object sender, EventArgs e)
        {
            int rowID = grid.CurrentRow.Index;
            int id = (int)AppHelpers.ParseNumber(string.Concat(grid[2, rowID].Value));
            string itemName = string.Concat(grid[5, rowID].Value);

            if (AppHelpers.MainForm.FindOpenItem(itemName) > -1)
            {
                MessageBox.Show(StringDecoder.LookupString(-1692089429) + itemName + StringDecoder.LookupString(-1692089423));
                return;
            }

            bool flagUsedElsewhere = false;
            IDbConnection conn = DatabaseHelper.Connect();
            IDbCommand cmd = DatabaseHelper.CreateCommand(conn);

            if (AppHelpers.CheckSharedItems && AppHelpers.MultiDatabase)
            {
                foreach (DataGridViewRow row in grid.SelectedRows)
                {
                    id = (int)AppHelpers.ParseNumber(string.Concat(row.Cells[2].Value));
                    cmd.CommandText = StringDecoder.LookupString(-1691912328) + id + StringDecoder.LookupString(-1691914114) + iDataBaseIndex;
                    if ((int)AppHelpers.ParseNumber(string.Concat(cmd.ExecuteScalar())) > 0)
                    {
                        flagUsedElsewhere = true;
                        break;
                    }
                }
            }

            if (flagUsedElsewhere)
            {
                if (conn.State == ConnectionState.Open)
                    DatabaseHelper.CloseConnection(conn);
                panelDelete.Visible = true;
            }
            else
                DeleteSelectedItems(cmd, true);

            if (conn.State == ConnectionState.Open)
                DatabaseHelper.CloseConnection(conn);
        }

        /// <summary>
        /// Runs DeleteItem for each selected row on one shared command. Only a single selection
        /// gets confirmation dialogs and per-item messages; with several rows a failing row is
        /// skipped silently and one summary message follows at the end. The command's connection is
        /// closed before returning.
        /// </summary>
        private void DeleteSelectedItems(IDbCommand cmd, bool allDatabases)
        {
            bool flagError = false;
            bool multiple = grid.SelectedRows.Count > 1;
            bool confirm = grid.SelectedRows.Count < 2;

            foreach (DataGridViewRow row in grid.SelectedRows)
                if (!DeleteItem(cmd, row, allDatabases, confirm))
                    flagError = true;

            cmd.Connection.Close();

            if (flagError)
                if (multiple)
                    MessageBox.Show(StringDecoder.LookupString(-1691912396));
        }

        /// <summary>
        /// Returns true only when the row was deleted. Five counting queries look for uses of the
        /// item, each limited to the current database when allDatabases is false; any use builds a
        /// message listing them, and nothing is deleted. Otherwise a sixth count may ask for
        /// confirmation, and then the deletes run inside one transaction that is rolled back on any
        /// error.
        /// </summary>
        private bool DeleteItem(IDbCommand cmd, DataGridViewRow row, bool allDatabases, bool confirm)
        {
            int id = (int)AppHelpers.ParseNumber(string.Concat(row.Cells[2].Value));
            string itemName = string.Concat(row.Cells[5].Value);

            if (AppHelpers.MainForm.FindOpenItem(itemName) > -1)
            {
                MessageBox.Show(StringDecoder.LookupString(-1692089429) + itemName + StringDecoder.LookupString(-1692089423));
                return false;
            }

            AppHelpers.ShowBusyIndicator(this, 5, btnReload.Location);

            string usedIn = string.Empty;
            string message = string.Empty;

            // A dialog step for the previous row may have closed the connection, so it is reopened
            // here.
            if (cmd.Connection.State != ConnectionState.Open)
                cmd.Connection.Open();

            string filter = string.Empty;
            List<int> ids;
            IDataReader data;

            if (!allDatabases)
                filter = StringDecoder.LookupString(-1692059841) + iDataBaseIndex;
            cmd.CommandText = StringDecoder.LookupString(-1691913172) + id + StringDecoder.LookupString(-1692059694) + filter;
            if ((int)AppHelpers.ParseNumber(string.Concat(cmd.ExecuteScalar())) > 0)
                usedIn += StringDecoder.LookupString(-1691913055);

            filter = string.Empty;
            if (!allDatabases)
                filter = StringDecoder.LookupString(-1692060082) + iDataBaseIndex;
            cmd.CommandText = StringDecoder.LookupString(-1691912870) + id + StringDecoder.LookupString(-1692060035) + filter;
            if ((int)AppHelpers.ParseNumber(string.Concat(cmd.ExecuteScalar())) > 0)
                usedIn += StringDecoder.LookupString(-1691912737);

            filter = string.Empty;
            if (!allDatabases)
                filter = StringDecoder.LookupString(-1692101896) + iDataBaseIndex;
            cmd.CommandText = StringDecoder.LookupString(-1691912720) + id + filter;
            if ((int)AppHelpers.ParseNumber(string.Concat(cmd.ExecuteScalar())) > 0)
                usedIn += StringDecoder.LookupString(-1691915740);

            filter = string.Empty;
            if (!allDatabases)
                filter = StringDecoder.LookupString(-1692080683) + iDataBaseIndex;
            cmd.CommandText = StringDecoder.LookupString(-1691915562) + id + filter;
            if ((int)AppHelpers.ParseNumber(string.Concat(cmd.ExecuteScalar())) > 0)
                usedIn += StringDecoder.LookupString(-1691915590);

            filter = string.Empty;
            if (!allDatabases)
                filter = StringDecoder.LookupString(-1692101896) + iDataBaseIndex;
            cmd.CommandText = StringDecoder.LookupString(-1691915422) + id + filter;
            if ((int)AppHelpers.ParseNumber(string.Concat(cmd.ExecuteScalar())) > 0)
                usedIn += StringDecoder.LookupString(-1691915321);

            if (usedIn != string.Empty)
            {
                message = StringDecoder.LookupString(-1691915276) + usedIn;
            }
            else
            {
                // If this count is positive, a batch delete (confirm false) skips the item without
                // asking, and a single delete asks and stops on No. The connection is closed while
                // the dialog is open.
                cmd.CommandText = StringDecoder.LookupString(-1691915357) + id;
                if ((int)AppHelpers.ParseNumber(string.Concat(cmd.ExecuteScalar())) > 0)
                {
                    cmd.Connection.Close();
                    if (!confirm || MessageBox.Show(StringDecoder.LookupString(-1691916183), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return false;
                }

                // Single deletes ask a final question, which names the database button's text when
                // only this database is affected.
                if (confirm)
                {
                    cmd.Connection.Close();
                    message = StringDecoder.LookupString(-1692023509);
                    if (!allDatabases)
                        message = StringDecoder.LookupString(-1691916068) + btnDatabase.Text + StringDecoder.LookupString(-1691916040);
                    if (MessageBox.Show(StringDecoder.LookupString(-1691916045) + message, string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
                        return false;
                    // The message is cleared because the return value and the final dialog treat
                    // any remaining text as an error.
                    message = string.Empty;
                }

                ids = new List<int>();

                if (cmd.Connection.State != ConnectionState.Open)
                    cmd.Connection.Open();

                // Every delete below shares this transaction, so a failure part way through leaves
                // nothing deleted.
                cmd.Transaction = cmd.Connection.BeginTransaction();
                try
                {
                    // The two scopes delete differently. Across all databases, records are removed
                    // directly by item id. For one database, the ids of the dependent records are
                    // collected first and each is deleted separately.
                    if (allDatabases)
                    {
                        cmd.CommandText = StringDecoder.LookupString(-1691916098) + id;
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        cmd.CommandText = StringDecoder.LookupString(-1691915932) + id + StringDecoder.LookupString(-1691915896) + iDataBaseIndex;
                        data = cmd.ExecuteReader();
                        ids.Clear();
                        while (data.Read())
                            ids.Add((int)AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692015172)])));
                        data.Close();

                        foreach (int childId in ids)
                        {
                            cmd.CommandText = StringDecoder.LookupString(-1691915868) + childId;
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = StringDecoder.LookupString(-1691914672) + childId;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    if (allDatabases)
                    {
                        cmd.CommandText = StringDecoder.LookupString(-1691914722) + id;
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        cmd.CommandText = StringDecoder.LookupString(-1691914551) + id + StringDecoder.LookupString(-1691914422) + iDataBaseIndex;
                        data = cmd.ExecuteReader();
                        ids.Clear();
                        while (data.Read())
                            ids.Add((int)AppHelpers.ParseNumber(string.Concat(data[StringDecoder.LookupString(-1692015172)])));
                        data.Close();

                        foreach (int childId in ids)
                        {
                            cmd.CommandText = StringDecoder.LookupString(-1691914395) + childId;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    if (allDatabases)
                    {
                        cmd.CommandText = StringDecoder.LookupString(-1691914472) + id;
                        cmd.ExecuteNonQuery();
                    }

                    if (allDatabases)
                    {
                        cmd.CommandText = StringDecoder.LookupString(-1691914290) + id;
                        cmd.ExecuteNonQuery();
                    }

                    filter = string.Empty;
                    if (!allDatabases)
                        filter = StringDecoder.LookupString(-1692101896) + iDataBaseIndex;
                    cmd.CommandText = StringDecoder.LookupString(-1691914243) + id + filter;
                    cmd.ExecuteNonQuery();

                    filter = string.Empty;
                    if (!allDatabases)
                        filter = StringDecoder.LookupString(-1692060460) + iDataBaseIndex;
                    cmd.CommandText = StringDecoder.LookupString(-1691914308) + id + filter;
                    cmd.ExecuteNonQuery();

                    if (allDatabases)
                    {
                        cmd.CommandText = StringDecoder.LookupString(-1692087445) + id;
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = StringDecoder.LookupString(-1691915154) + id;
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = StringDecoder.LookupString(-1692062570) + id;
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = StringDecoder.LookupString(-1692091515) + id;
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        cmd.CommandText = StringDecoder.LookupString(-1692091515) + id + StringDecoder.LookupString(-1692017681) + iDataBaseIndex;
                        cmd.ExecuteNonQuery();
                    }

                    // The grid row is removed only after the commit succeeds.
                    cmd.Transaction.Commit();

                    if (grid.SelectedRows.Count < 2)
                        AppHelpers.Wait(500);

                    grid.Rows.Remove(row);
                    message = string.Empty;
                }
                catch (Exception exc)
                {
                    // After a rollback the message is set, so the method returns false and the row
                    // stays in the grid.
                    cmd.Transaction.Rollback();
                    message = StringDecoder.LookupString(-1691915245) + exc.Message;
                }
            }

            // Stock is recalculated whenever only this database was targeted, including when the
            // delete was refused or failed.
            if (!allDatabases)
                AppHelpers.UpdateItemStock(cmd, id);

            if (grid.SelectedRows.Count < 2)
                AppHelpers.Wait(500);

            // Messages are shown only for single deletes; in a batch the caller shows one summary
            // instead.
            if (message != string.Empty)
                if (confirm)
                    MessageBox.Show(message, StringDecoder.LookupString(-1691915039), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            return message == string.Empty;
        }

        /// <summary>
        /// Same duplicate-title check as miRecords_Click, then opens a CsvImportPanel for the item.
        /// </summary>
        private void miImport_Click(object sender, EventArgs e)
        {
            int rowID = grid.CurrentRow.Index;
            int id = (int)AppHelpers.ParseNumber(string.Concat(grid[2, rowID].Value));
            string assemName = StringDecoder.LookupString(-1692013805) + grid[5, rowID].Value;
            foreach (CaptionBar bar in AppHelpers.MainForm.CaptionBars)
                if (bar.Text == assemName)
                {
                    MessageBox.Show(StringDecoder.LookupString(-1691914198) + assemName + StringDecoder.LookupString(-1691914075));
                    return;
                }

            CsvImportPanel import = new CsvImportPanel(id);
            this.Controls.Add(import);
            import.Top = 0;
            import.Left = 0;
            import.Size = this.Size;
            import.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            import.BringToFront();
            AppHelpers.SetCaption(this, assemName);
        }
        #endregion

        /// <summary>
        /// Called when this list becomes the active screen again. Queued changes are refreshed in
        /// place. Queued new items are appended when column 3 is hidden (mode 1) and cause a full
        /// reload when it is visible. The control then moves to the front and the main reload
        /// button is clicked.
        /// </summary>
        public void ComeTofront()
        {
            if (lookupPanel != null) lookupPanel.Dispose();

            if (ItemModifyList.Count > 0)
                RefreshModifiedItems();

            if (ItemNewOnesList.Count > 0)
            {
                if (grid.Columns[3].Visible)
                    btnReload_Click(null, null);
                else
                    AddNewItems();
                ItemNewOnesList.Clear();
            }

            // Index 0 in the parent's control collection puts this control on top of its siblings.
            Parent.Controls.SetChildIndex(this, 0);
            mainReloadButton.PerformClick();
        }

        /// <summary>
        /// Headers with no text (the button and spacer columns) open no menu. Otherwise the column
        /// index is stored in the hidden text box for the sort and filter entries.
        /// </summary>
        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (grid.Columns[e.ColumnIndex].HeaderText == string.Empty)
                return;

            cMenuColumn.Show(MousePosition.X, MousePosition.Y);

            tbFilterColumnIndex.Text = e.ColumnIndex.ToString();
            lblFilterColumn.Text = grid.Columns[e.ColumnIndex].HeaderText;
        }

        /// <summary>
        /// Expanded item children are removed first: they have no sort key tying them to their item
        /// and would otherwise be scattered by the sort.
        /// </summary>
        private void SortByColumn(int columnIndex, SortOrder mode)
        {
            AppHelpers.SetWaitCursor(true);
            CollapseAllItems();
            this.grid.Sort(new RowSortComparer(mode, columnIndex));
            AppHelpers.SetWaitCursor(false);
        }

        /// <summary>
        /// One handler serves both menu entries; the sender decides whether the transaction editor
        /// covers all databases. The editor opens at a fixed position, not full size.
        /// </summary>
        private void miTransactions_Click(object sender, EventArgs e)
        {
            int rowID = grid.CurrentRow.Index;
            int id = (int)AppHelpers.ParseNumber(string.Concat(grid[2, rowID].Value));
            TransactionEditor editor;

            if (sender == miTransactionsAll)
                editor = new TransactionEditor(id, iDataBaseIndex, true);
            else
                editor = new TransactionEditor(id, iDataBaseIndex, false);

            this.Controls.Add(editor);
            editor.Left = 50;
            editor.Top = 100;
            editor.BringToFront();
        }

        /// <summary>
        /// Scans from the bottom so that removing a block of children never shifts the rows still
        /// to be visited. It stops when expandedCount reaches zero or the top is passed.
        /// </summary>
        private void CollapseAllItems()
        {
            int i = grid.RowCount;

            while (expandedCount > 0)
            {
                i--;
                if (i < 0)
                    return;
                if (string.Concat(grid[13, i].Value) == StringDecoder.LookupString(-1692015395))
                    CollapseItemChildren(i);
            }
        }

        /// <summary>
        /// Keeps the text from before editing for grid_CellEndEdit to restore or to use as the old
        /// group name.
        /// </summary>
        private void grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            cellOldValue = string.Concat(grid[e.ColumnIndex, e.RowIndex].Value);
        }

        /// <summary>
        /// Runs after each row is painted. Rows without the item button become read-only, which
        /// locks group rows and item children even in edit mode; mode 2 group rows that still show
        /// the expand marker are left editable so they can be renamed. Item rows get a small icon
        /// over columns 19 and 21 when the value is nonzero.
        /// </summary>
        private void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            RectangleF rect;
            int j = e.RowIndex;

            if (j < 0)
                return;

            if (string.Concat(grid[1, j].Value) == string.Empty)
            {
                if (_mode == 2 && string.Concat(grid[0, j].Value) == StringDecoder.LookupString(-1692067575))
                    return;

                grid.Rows[j].ReadOnly = true;
                return;
            }

            if (AppHelpers.ParseNumber(string.Concat(grid[19, j].Value)) != 0)
            {
                rect = grid.GetCellDisplayRectangle(19, j, true);
                // GetCellDisplayRectangle returns an empty rectangle for cells that are not
                // displayed, so a Y above 0 means the cell is on screen. The icon is drawn 5 px
                // right of and 3 px below the cell's corner.
                if (rect.Y > 0)
                {
                    rect.Y += 3;
                    rect.X += 5;
                    e.Graphics.DrawImage(ImageResources.GetRegistrationC(), rect.Location);
                }
            }

            if (AppHelpers.ParseNumber(string.Concat(grid[21, j].Value)) != 0)
            {
                rect = grid.GetCellDisplayRectangle(21, j, false);
                if (rect.Y > 0)
                {
                    rect.Y += 3;
                    rect.X += 5;
                    e.Graphics.DrawImage(ImageResources.GetRegistrationC(), rect.Location);
                }
            }
        }

        #region Database Selection
        private void btnDatabase_Click(object sender, EventArgs e)
        {
            if (lookupPanel != null) lookupPanel.Dispose();
            ShowDatabaseList();
        }

        /// <summary>
        /// Refills the list from AppHelpers.DatabaseNames each time, and opens it only when there
        /// are at least two databases to choose from.
        /// </summary>
        private void ShowDatabaseList()
        {
            cbDatabase.Items.Clear();

            int i = 0;
            for (i = 0; i < AppHelpers.DatabaseNames.Count; i++)
                cbDatabase.Items.Add(AppHelpers.DatabaseNames[i]);

            if (cbDatabase.Items.Count > 1)
            {
                cbDatabase.Visible = true;
                cbDatabase.BringToFront();
                cbDatabase.DroppedDown = true;
            }
        }

        /// <summary>
        /// DatabaseIds is indexed in parallel with DatabaseNames, so the selected position gives
        /// the database id; the whole list then reloads from that database.
        /// </summary>
        private void cbDatabase_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cbDatabase.Visible = false;
            AppHelpers.SetStatusButton(btnDatabase, cbDatabase.Text);
            iDataBaseIndex = AppHelpers.DatabaseIds[cbDatabase.SelectedIndex];
            timerInit_Tick(null, null);
        }
        #endregion

        #region Delete Options
        /// <summary>
        /// Hides the panel and resets the choice to the current database, so every opening starts
        /// from the narrower scope.
        /// </summary>
        private void btnDeleteCancel_Click(object sender, EventArgs e)
        {
            panelDelete.Visible = false;
            rbDeleteCurrent.Checked = true;
            rbDeleteAll.Checked = false;
        }

        /// <summary>
        /// rbDeleteAll decides the scope. DeleteSelectedItems closes the command's connection
        /// itself, and CloseConnection is still called afterwards.
        /// </summary>
        private void btnDeleteConfirm_Click(object sender, EventArgs e)
        {
            IDbConnection conn = DatabaseHelper.Connect();
            IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
            DeleteSelectedItems(cmd, rbDeleteAll.Checked);
            DatabaseHelper.CloseConnection(conn);
            btnDeleteCancel_Click(null, null);
        }
        #endregion

        #region Column Visibility
        private void btnFilterApply_Click(object sender, EventArgs e)
        {
            // Twenty-two flags, one per checkbox, in the order read back by LoadColumnSettings: 0
            // col6, 1 col7, 2 col11, 3 col12, 4 col15, 5 col18, 6 to 8 col19 to col21, 9 to 11
            // col23 to col25, 12 to 15 col32 to col35, 16 col29, 17 col30, 18 col36, 19 col27, 20
            // col16, 21 col17. With only cbCol7 unchecked, the saved string is
            // "YNYYYYYYYYYYYYYYYYYYYY".
            char[] flags = new char[] { 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y', 'Y' };

            if (!cbCol6.Checked) flags[0] = 'N';
            if (!cbCol7.Checked) flags[1] = 'N';
            if (!cbCol11.Checked) flags[2] = 'N';
            if (!cbCol12.Checked) flags[3] = 'N';
            if (!cbCol15.Checked) flags[4] = 'N';
            if (!cbCol18.Checked) flags[5] = 'N';
            if (!cbCol19.Checked) flags[6] = 'N';
            if (!cbCol20.Checked) flags[7] = 'N';
            if (!cbCol21.Checked) flags[8] = 'N';
            if (!cbCol23.Checked) flags[9] = 'N';
            if (!cbCol24.Checked) flags[10] = 'N';
            if (!cbCol25.Checked) flags[11] = 'N';
            if (!cbCol32.Checked) flags[12] = 'N';
            if (!cbCol33.Checked) flags[13] = 'N';
            if (!cbCol34.Checked) flags[14] = 'N';
            if (!cbCol35.Checked) flags[15] = 'N';
            if (!cbCol29.Checked) flags[16] = 'N';
            if (!cbCol30.Checked) flags[17] = 'N';
            if (!cbCol36.Checked) flags[18] = 'N';
            if (!cbCol27.Checked) flags[19] = 'N';
            if (!cbCol16.Checked) flags[20] = 'N';
            if (!cbCol17.Checked) flags[21] = 'N';

            // The assembly view and the item view keep separate settings keys, so each view
            // remembers its own columns.
            if (_showAssemblies)
                SettingsStore.SetValue(StringDecoder.LookupString(-1691915128), new string(flags));
            else
                SettingsStore.SetValue(StringDecoder.LookupString(-1691915119), new string(flags));

            ApplyColumnVisibility();
            panelFilter.Visible = false;
        }

        /// <summary>
        /// Reads the saved Y/N string and sets each checkbox from one character by comparing it
        /// with the string held in yes, then applies visibility. Custom field checkboxes are forced
        /// off while their header is unset, and the assembly view without saved settings starts
        /// with a fixed group of columns off.
        /// </summary>
        private void LoadColumnSettings()
        {
            string settings = string.Empty;
            bool flagSaved = false;
            string yes = StringDecoder.LookupString(-1692015809);

            if (_showAssemblies)
                settings = SettingsStore.GetValue(StringDecoder.LookupString(-1691915128));
            else
                settings = SettingsStore.GetValue(StringDecoder.LookupString(-1691915119));

            if (settings.Trim() != string.Empty)
                flagSaved = true;

            // Missing positions are padded, first to 20 with 'Y' and then to 30 with 'N'. An empty
            // setting becomes twenty 'Y' and ten 'N'; a saved 18-character value gains 'Y' at
            // positions 18 and 19 and 'N' from 20 to 29.
            settings = settings.PadRight(20, 'Y');
            settings = settings.PadRight(30, 'N');

            cbCol6.Checked = settings.Substring(0, 1) == yes;
            cbCol7.Checked = settings.Substring(1, 1) == yes;
            cbCol11.Checked = settings.Substring(2, 1) == yes;
            cbCol15.Checked = settings.Substring(4, 1) == yes;
            cbCol18.Checked = settings.Substring(5, 1) == yes;
            cbCol19.Checked = settings.Substring(6, 1) == yes;
            cbCol20.Checked = settings.Substring(7, 1) == yes;
            cbCol21.Checked = settings.Substring(8, 1) == yes;

            if (sField1.Trim() == StringDecoder.LookupString(-1692023509) || sField1.Trim() == string.Empty)
                cbCol32.Checked = false;
            else
                cbCol32.Checked = settings.Substring(12, 1) == yes;

            if (sField2.Trim() == StringDecoder.LookupString(-1692023509) || sField2.Trim() == string.Empty)
                cbCol33.Checked = false;
            else
                cbCol33.Checked = settings.Substring(13, 1) == yes;

            if (sField3.Trim() == StringDecoder.LookupString(-1692023509) || sField3.Trim() == string.Empty)
                cbCol34.Checked = false;
            else
                cbCol34.Checked = settings.Substring(14, 1) == yes;

            if (sField4.Trim() == StringDecoder.LookupString(-1692023509) || sField4.Trim() == string.Empty)
                cbCol35.Checked = false;
            else
                cbCol35.Checked = settings.Substring(15, 1) == yes;

            if (_showAssemblies && !flagSaved)
            {
                cbCol12.Checked = false;
                cbCol23.Checked = false;
                cbCol24.Checked = false;
                cbCol25.Checked = false;
                cbCol29.Checked = false;
                cbCol30.Checked = false;
                cbCol27.Checked = false;
            }
            else
            {
                cbCol12.Checked = settings.Substring(3, 1) == yes;
                cbCol23.Checked = settings.Substring(9, 1) == yes;
                cbCol24.Checked = settings.Substring(10, 1) == yes;
                cbCol25.Checked = settings.Substring(11, 1) == yes;
                cbCol29.Checked = settings.Substring(16, 1) == yes;
                cbCol30.Checked = settings.Substring(17, 1) == yes;
                cbCol27.Checked = settings.Substring(19, 1) == yes;
            }

            cbCol36.Checked = settings.Substring(18, 1) == yes;
            cbCol16.Checked = settings.Substring(20, 1) == yes;
            cbCol17.Checked = settings.Substring(21, 1) == yes;

            ApplyColumnVisibility();
        }

        private void ApplyColumnVisibility()
        {
            // The columns SetupGrid hides for access level 1 stay hidden whatever the checkboxes say.
            bool restricted = AppHelpers.CurrentUser.AccessLevel == 1;
            grid.Columns[6].Visible = cbCol6.Checked;
            grid.Columns[7].Visible = cbCol7.Checked;
            grid.Columns[11].Visible = cbCol11.Checked;
            grid.Columns[12].Visible = cbCol12.Checked && !restricted;
            grid.Columns[15].Visible = cbCol15.Checked;
            grid.Columns[16].Visible = cbCol16.Checked;
            grid.Columns[17].Visible = cbCol17.Checked;
            grid.Columns[18].Visible = cbCol18.Checked && !restricted;
            // Hiding column 18 also hides column 13; showing 18 does not show 13 again.
            if (!grid.Columns[18].Visible)
                grid.Columns[13].Visible = false;
            grid.Columns[19].Visible = cbCol19.Checked && !restricted;
            grid.Columns[20].Visible = cbCol20.Checked && !restricted;
            grid.Columns[21].Visible = cbCol21.Checked && !restricted;
            grid.Columns[23].Visible = cbCol23.Checked && !restricted;
            grid.Columns[24].Visible = cbCol24.Checked && !restricted;
            grid.Columns[25].Visible = cbCol25.Checked;
            // Column 26 has no checkbox of its own and follows cbCol25.
            grid.Columns[26].Visible = cbCol25.Checked;
            grid.Columns[27].Visible = cbCol27.Checked;
            grid.Columns[29].Visible = cbCol29.Checked;
            grid.Columns[30].Visible = cbCol30.Checked;
            grid.Columns[32].Visible = cbCol32.Checked;
            grid.Columns[33].Visible = cbCol33.Checked;
            grid.Columns[34].Visible = cbCol34.Checked;
            grid.Columns[35].Visible = cbCol35.Checked;
            grid.Columns[36].Visible = cbCol36.Checked;
        }

        private void btnFilterClose_Click(object sender, EventArgs e)
        {
            panelFilter.Visible = false;
        }

        /// <summary>
        /// The options menu opens 200 px left of the cursor, so it stays inside the right-hand
        /// button strip.
        /// </summary>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            cMenuOptions.Show(MousePosition.X - 200, MousePosition.Y + 15);
        }

        /// <summary>
        /// Captions the description and custom-field checkboxes with the names from LoadFieldNames,
        /// and disables the checkbox of any custom field that is unset. The panel is then placed
        /// 100 px in from the right edge.
        /// </summary>
        private void miColumns_Click(object sender, EventArgs e)
        {
            if (sDescriptionField.Trim() != StringDecoder.LookupString(-1692023509))
                cbCol7.Text = sDescriptionField;

            if (sField1.Trim() != StringDecoder.LookupString(-1692023509) && sField1.Trim() != string.Empty)
                cbCol32.Text = sField1;
            else
                cbCol32.Enabled = false;

            if (sField2.Trim() != StringDecoder.LookupString(-1692023509) && sField2.Trim() != string.Empty)
                cbCol33.Text = sField2;
            else
                cbCol33.Enabled = false;

            if (sField3.Trim() != StringDecoder.LookupString(-1692023509) && sField3.Trim() != string.Empty)
                cbCol34.Text = sField3;
            else
                cbCol34.Enabled = false;

            if (sField4.Trim() != StringDecoder.LookupString(-1692023509) && sField4.Trim() != string.Empty)
                cbCol35.Text = sField4;
            else
                cbCol35.Enabled = false;

            panelFilter.Left = this.Width - panelFilter.Width - 100;
            panelFilter.Visible = true;
        }

        private void btnFilterHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show(StringDecoder.LookupString(-1691915074), StringDecoder.LookupString(-1692047974));
        }
        #endregion

        #region Item Status
        /// <summary>
        /// view repeats the current status filter (via the menu's checked state set in
        /// cMenuGrid_Opened). While inactive items are shown, the entry sets status 0; otherwise it
        /// sets status 1. Either way the rows leave the current view, so they are hidden at once
        /// rather than reloaded.
        /// </summary>
        private void miSetInactive_Click(object sender, EventArgs e)
        {
            int id = 0;
            int view = 0;

            if (miSetArchived.Checked)
                view = 2;
            else if (miSetInactive.Checked)
                view = 1;

            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                id = (int)AppHelpers.ParseNumber(string.Concat(grid[2, row.Index].Value));
                if (miSetInactive.Checked)
                    SetItemStatus(id, view, 0);
                else
                    SetItemStatus(id, view, 1);
                grid.Rows[row.Index].Visible = false;
            }
        }

        /// <summary>
        /// Same as miSetInactive_Click with status 2: while archived items are shown it restores
        /// status 0, otherwise it archives.
        /// </summary>
        private void miSetArchived_Click(object sender, EventArgs e)
        {
            int id = 0;
            int view = 0;

            if (miSetArchived.Checked)
                view = 2;
            else if (miSetInactive.Checked)
                view = 1;

            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                id = (int)AppHelpers.ParseNumber(string.Concat(grid[2, row.Index].Value));
                if (miSetArchived.Checked)
                    SetItemStatus(id, view, 0);
                else
                    SetItemStatus(id, view, 2);
                row.Visible = false;
            }
        }

        /// <summary>
        /// Archiving, or any change made while archived items are shown, drops the database filter
        /// so that the status changes in every database. Returns false if the update throws.
        /// </summary>
        private bool SetItemStatus(int id, int view, int status)
        {
            string filter = StringDecoder.LookupString(-1692017681) + iDataBaseIndex;
            if (status == 2 || view == 2)
                filter = string.Empty;

            bool result;
            try
            {
                IDbConnection conn = DatabaseHelper.Connect();
                IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
                cmd.CommandText = StringDecoder.LookupString(-1692084706) + status + StringDecoder.LookupString(-1692038960) + id + filter;
                cmd.ExecuteNonQuery();
                DatabaseHelper.CloseConnection(conn);
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Checked still shows the state before the click, so clicking while archived items are
        /// shown returns to the normal list.
        /// </summary>
        private void miShowArchived_Click(object sender, EventArgs e)
        {
            if (miShowArchived.Checked)
                statusFilter = 0;
            else
                statusFilter = 2;
            ReloadItems();
        }

        /// <summary>
        /// Same toggle as miShowArchived_Click, between the normal list and inactive items.
        /// </summary>
        private void miShowInactive_Click(object sender, EventArgs e)
        {
            if (miShowInactive.Checked)
                statusFilter = 0;
            else
                statusFilter = 1;
            ReloadItems();
        }

        /// <summary>
        /// Rebuilds the checked marks from statusFilter at each opening, since the click handlers
        /// read them as the state before the click.
        /// </summary>
        private void cMenuOptions_Opened(object sender, EventArgs e)
        {
            miShowInactive.Checked = statusFilter == 1;
            miShowArchived.Checked = statusFilter == 2;
        }
        #endregion

        #region Right Click Menu
        /// <summary>
        /// Adjusts the row menu to the current view and selection. A multi-row selection hides
        /// every visible entry except delete, inactive and archive, remembering them; the next
        /// opening with a single row shows them again and returns early.
        /// </summary>
        private void cMenuGrid_Opened(object sender, EventArgs e)
        {
            miSetInactive.Text = StringDecoder.LookupString(-1691925711);
            if (statusFilter == 1)
                miSetInactive.Text = StringDecoder.LookupString(-1692057843);
            else
                miSetInactive.Text = StringDecoder.LookupString(-1691925711);

            miSetInactive.Checked = statusFilter == 1;
            miSetArchived.Checked = statusFilter == 2;

            if (hiddenMenuItems.Count > 0 && grid.SelectedRows.Count < 2)
            {
                foreach (ToolStripItem item in hiddenMenuItems)
                    item.Visible = true;
                hiddenMenuItems.Clear();
                return;
            }

            if (grid.SelectedRows.Count > 1)
            {
                foreach (ToolStripItem item in cMenuGrid.Items)
                    if (item.Visible && item.Name != miDelete.Name && item.Name != miSetArchived.Name && item.Name != miSetInactive.Name)
                    {
                        hiddenMenuItems.Add(item);
                        item.Visible = false;
                    }
            }
        }

        private void cMenuGrid_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion

        #region Column Layout
        private void grid_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Defers saving the column order to the timer's tick, one second later.
            timerSaveLayout.Enabled = true;
        }

        private void timerSaveLayout_Tick(object sender, EventArgs e)
        {
            timerSaveLayout.Enabled = false;
            AppHelpers.SaveColumnOrder(this.Name, grid);
        }
        #endregion

        #region Search
        /// <summary>
        /// In modes 2 and 3 every expanded group is collapsed and expanded again so that its items
        /// reload under the current search; in the other modes the whole list reloads. The options
        /// panel closes either way.
        /// </summary>
        private void lblSearchGo_Click(object sender, EventArgs e)
        {
            int i = 0;

            if (_mode == 2 || _mode == 3)
            {
                for (i = 0; i < grid.RowCount; i++)
                    if (string.Concat(grid[0, i].Value) == StringDecoder.LookupString(-1692015395))
                    {
                        CollapseAssembly(i);
                        ExpandAssembly(i);
                    }
            }
            else
                ReloadItems();

            lblSearchOptionsClose_Click(null, null);
        }

        private void lblSearchOptionsClose_MouseEnter(object sender, EventArgs e)
        {
            lblSearchOptionsClose.BackColor = Color.Red;
            lblSearchOptionsClose.ForeColor = Color.White;
        }

        private void lblSearchOptionsClose_MouseLeave(object sender, EventArgs e)
        {
            // Restores the parent's back colour, so it needs the control to have a parent.
            lblSearchOptionsClose.BackColor = this.Parent.BackColor;
            lblSearchOptionsClose.ForeColor = Color.Black;
        }

        /// <summary>
        /// If both search boxes end up unchecked, the other one is checked again, so at least one
        /// field is always searched.
        /// </summary>
        private void cbSearchCode_Click(object sender, EventArgs e)
        {
            if (!cbSearchCode.Checked && !cbSearchDescription.Checked)
                cbSearchDescription.Checked = true;
            btnSearchGo.Focus();
        }

        private void cbSearchDescription_Click(object sender, EventArgs e)
        {
            if (!cbSearchCode.Checked && !cbSearchDescription.Checked)
                cbSearchCode.Checked = true;
            btnSearchGo.Focus();
        }

        private void lblSearchOptions_Click(object sender, EventArgs e)
        {
            panelSearchOptions.Visible = true;
        }

        private void lblSearchOptionsClose_Click(object sender, EventArgs e)
        {
            panelSearchOptions.Visible = false;
        }

        /// <summary>
        /// Enter runs the search; marking the key handled keeps the text box from processing the
        /// Enter key itself.
        /// </summary>
        private void tbSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                lblSearchGo_Click(null, null);
            }
        }

        private void btnSearchGo_Click(object sender, EventArgs e)
        {
            lblSearchGo_Click(null, null);
        }

        private void rbSearchContains_Click(object sender, EventArgs e)
        {
            btnSearchGo.Focus();
        }

        private void rbSearchStartsWith_Click(object sender, EventArgs e)
        {
            btnSearchGo.Focus();
        }

        private void tbSearch_DoubleClick(object sender, EventArgs e)
        {
            AppHelpers.ShowTouchKeyboard(tbSearch);
        }
        #endregion

        #region Layout
        /// <summary>
        /// Stores the value that Items_Load compares against at the next start.
        /// </summary>
        private void miLayoutHorizontal_Click(object sender, EventArgs e)
        {
            ArrangeButtons(ButtonLayout.Horizontal);
            SettingsStore.SetValue(StringDecoder.LookupString(-1691913271), StringDecoder.LookupString(-1691913259));
        }

        private void miLayoutVertical_Click(object sender, EventArgs e)
        {
            ArrangeButtons(ButtonLayout.Vertical);
            SettingsStore.SetValue(StringDecoder.LookupString(-1691913271), StringDecoder.LookupString(-1691917606));
        }

        /// <summary>
        /// Vertical layout stacks the buttons down the right side at the saved size, 3 px apart.
        /// With 44 by 44 buttons, grid top 5 and menu height 33, reload goes to y 41, edit to 88,
        /// print to 135 and help to 229, one slot being left empty before help. Horizontal layout
        /// moves the grid down 33 px and puts 33 by 33 buttons in a row above it with the same
        /// empty slot before help. The grid's bottom ends 5 px above the search bar.
        /// </summary>
        private void ArrangeButtons(ButtonLayout layout)
        {
            AnchorStyles anchor;
            Size size;
            Point location;

            if (layout == ButtonLayout.Vertical)
            {
                grid.Top = 5;
                grid.Height = tblSearch.Top - grid.Top;
                anchor = AnchorStyles.Top | AnchorStyles.Right;
                size = oldButtonSize;
                location = new Point(this.Width - size.Width - 3, grid.Top);
                btnMenu.Location = location;
                location.Y = btnMenu.Bottom + 3;
                btnReload.Location = location;
                btnReload.BackgroundImageLayout = ImageLayout.Center;
                location.Y += oldButtonSize.Height + 3;
                btnEditMode.Location = location;
                btnEditMode.BackgroundImageLayout = ImageLayout.Center;
                location.Y += oldButtonSize.Height + 3;
                btnPrint.Location = location;
                btnPrint.BackgroundImageLayout = ImageLayout.Center;
                location.Y += oldButtonSize.Height + 3;
                location.Y += oldButtonSize.Height + 3;
                btnHelp.Location = location;
                btnHelp.BackgroundImageLayout = ImageLayout.Center;
                grid.Width = tblSearch.Right - grid.Left;
            }
            else
            {
                grid.Top += 33;
                anchor = AnchorStyles.Top | AnchorStyles.Left;
                size = new Size(33, 33);
                location = new Point(grid.Left, grid.Top - (size.Height + 3));
                btnMenu.Location = location;
                btnMenu.Height = size.Height;
                location.X += btnMenu.Width + 3;
                btnReload.Location = location;
                btnReload.BackgroundImageLayout = ImageLayout.Stretch;
                location.X += size.Width + 3;
                btnEditMode.Location = location;
                btnEditMode.BackgroundImageLayout = ImageLayout.Stretch;
                location.X += size.Width + 3;
                btnPrint.Location = location;
                btnPrint.BackgroundImageLayout = ImageLayout.Stretch;
                location.X += size.Width + 3;
                location.X += size.Width + 3;
                btnHelp.Location = location;
                btnHelp.BackgroundImageLayout = ImageLayout.Stretch;
                grid.Width = this.Width - grid.Left * 2;
            }

            btnReload.Size = size;
            btnEditMode.Size = size;
            btnPrint.Size = size;
            btnHelp.Size = size;
            btnMenu.Anchor = anchor;
            btnReload.Anchor = anchor;
            btnEditMode.Anchor = anchor;
            btnPrint.Anchor = anchor;
            btnHelp.Anchor = anchor;
            grid.Height = tblSearch.Top - grid.Top - 5;
        }
        #endregion

        private void Items_Enter(object sender, EventArgs e)
        {
        }

        #region Column Filter
        /// <summary>
        /// Filters on the column chosen by the last header click. Every cell is copied as text into
        /// a DataTable whose columns are named with a prefix plus their index, then filtered
        /// through a DataView and written back by FillGrid. An empty value does nothing, and an
        /// unknown column index returns before the copy. Reload brings back the unfiltered list.
        /// </summary>
        private void btnFilterValueApply_Click(object sender, EventArgs e)
        {
            if (tbFilterValue.Text.Trim().Length == 0)
                return;

            AppHelpers.SetWaitCursor(true);

            int row = 0;
            int col = 0;
            string columnName = string.Empty;
            DataTable table = new DataTable();

            for (col = 0; col < grid.ColumnCount; col++)
                table.Columns.Add(StringDecoder.LookupString(-1692020392) + col);

            for (row = 0; row < grid.RowCount; row++)
                table.Rows.Add(new object[0]);

            columnName = StringDecoder.LookupString(-1692020392) + tbFilterColumnIndex.Text;
            if (table.Columns.IndexOf(columnName) < 0)
                return;

            for (row = 0; row < grid.RowCount; row++)
                for (col = 0; col < grid.ColumnCount; col++)
                    table.Rows[row][col] = string.Concat(grid[col, row].Value);

            string value = AppHelpers.EscapeFilter(tbFilterValue.Text);
            string likePrefix = StringDecoder.LookupString(-1692020371);
            // Contains matching puts the wildcard prefix before the value; starts-with matching
            // leaves it off.
            if (rbFilterStartsWith.Checked)
                likePrefix = string.Empty;

            DataView view;
            if (GridMode == 2 || GridMode == 3)
            {
                // In modes 2 and 3 the filter also tests column 0, the group button column,
                // alongside the chosen column.
                string rowFilter = StringDecoder.LookupString(-1692020392) + 0 + StringDecoder.LookupString(-1691917586) + 0 + StringDecoder.LookupString(-1691917579) +
                                   columnName + StringDecoder.LookupString(-1692020379) + likePrefix + value + StringDecoder.LookupString(-1692020357);
                view = new DataView(table, rowFilter, string.Empty, DataViewRowState.CurrentRows);
            }
            else
            {
                string rowFilter = columnName + StringDecoder.LookupString(-1692020379) + likePrefix + value + StringDecoder.LookupString(-1692020357);
                view = new DataView(table, rowFilter, string.Empty, DataViewRowState.CurrentRows);
            }

            FillGrid(view, grid);
            lblFilterValueClose_Click(null, null);
            dgTotal.Text = grid.RowCount.ToString();
            AppHelpers.SetWaitCursor(false);
        }

        /// <summary>
        /// Replaces all rows with the view's rows. Buttons in columns 0, 1 and 13 and the picture
        /// in column 9 are rebuilt when their text is not empty; columns 18, 20 and 25 become
        /// numbers except on group rows, and 19 and 21 only when nonzero. Every other column comes
        /// back as a string, including the id in column 2, so later sorts on those columns compare
        /// text ("10" before "9"). Rows hidden earlier are copied too and can reappear.
        /// </summary>
        private void FillGrid(DataView view, DataGridView target)
        {
            int row = 0;
            int col = 0;
            target.Rows.Clear();
            target.RowCount = view.Count;
            bool isHeaderRow = false;

            for (row = 0; row < view.Count; row++)
            {
                isHeaderRow = false;
                if (GridMode == 2 || GridMode == 3)
                {
                    // In modes 2 and 3 a non-empty column 0 marks a group row, which gets the
                    // lavender background again.
                    if (string.Concat(view[row][0]) != string.Empty)
                    {
                        target.Rows[row].DefaultCellStyle.BackColor = Color.Lavender;
                        isHeaderRow = true;
                    }
                }

                for (col = 0; col < target.ColumnCount; col++)
                {
                    if (col == 1 || col == 0 || col == 13)
                    {
                        if (string.Concat(view[row][col]) != string.Empty)
                        {
                            target.Rows[row].Cells[col] = new DataGridViewButtonCell();
                            target[col, row].Value = view[row][col];
                        }
                    }
                    else if (col == 9 && string.Concat(view[row][col]) != string.Empty)
                    {
                        target.Rows[row].Cells[col] = new DataGridViewImageCell();
                        target.Rows[row].Cells[col].Value = ImageResources.GetCameno();
                    }
                    else if (col == 18 || col == 20 || col == 25)
                    {
                        if (isHeaderRow)
                            continue;
                        target[col, row].Value = AppHelpers.ParseNumber(string.Concat(view[row][col]));
                    }
                    else if (col == 19 || col == 21)
                    {
                        double number = AppHelpers.ParseNumber(string.Concat(view[row][col]));
                        if (number != 0)
                            target[col, row].Value = number;
                    }
                    else
                        target[col, row].Value = string.Concat(view[row][col]);
                }
            }
        }

        /// <summary>
        /// Places the filter panel just below the chosen column's header, pulled left if it would
        /// pass the grid's right edge, and focuses the value box.
        /// </summary>
        private void miColumnFilter_Click(object sender, EventArgs e)
        {
            Rectangle rect = grid.GetCellDisplayRectangle((int)AppHelpers.ParseNumber(tbFilterColumnIndex.Text), -1, true);
            rect.Y += rect.Height;
            panelColumnFilter.Location = this.PointToClient(MousePosition);
            panelColumnFilter.Location = rect.Location;
            if (panelColumnFilter.Right > grid.Width)
                panelColumnFilter.Left = grid.Width - panelColumnFilter.Width;
            panelColumnFilter.Visible = true;
            tbFilterValue.Focus();
        }

        /// <summary>
        /// Clearing the stored column index means the sort and filter entries need a fresh header
        /// click.
        /// </summary>
        private void lblFilterValueClose_Click(object sender, EventArgs e)
        {
            panelColumnFilter.Visible = false;
            tbFilterValue.Text = string.Empty;
            tbFilterColumnIndex.Text = string.Empty;
        }

        private void tbFilterValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                btnFilterValueApply_Click(null, null);
            }
        }

        private void toolStripMenu_SortASC_Click(object sender, EventArgs e)
        {
            SortByColumn((int)AppHelpers.ParseNumber(tbFilterColumnIndex.Text), SortOrder.Ascending);
        }

        private void toolStripMenu_SortDESC_Click(object sender, EventArgs e)
        {
            SortByColumn((int)AppHelpers.ParseNumber(tbFilterColumnIndex.Text), SortOrder.Descending);
        }

        private void rbFilterStartsWith_Click(object sender, EventArgs e)
        {
            btnFilterValueApply.Focus();
        }

        private void rbFilterContains_Click(object sender, EventArgs e)
        {
            btnFilterValueApply.Focus();
        }

        /// <summary>
        /// The panel hides as soon as focus leaves it.
        /// </summary>
        private void panelColumnFilter_Leave(object sender, EventArgs e)
        {
            panelColumnFilter.Visible = false;
        }

        private void tbFilterValue_DoubleClick(object sender, EventArgs e)
        {
            AppHelpers.ShowTouchKeyboard(tbFilterValue);
        }
        #endregion

        /// <summary>
        /// A double click on a group row expands or collapses it. On an item row, expanded children
        /// are collapsed, then either the order lines open (modeAsNewWorksOrder) or miTask_Click
        /// opens the editor for the row made current here.
        /// </summary>
        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int i = e.RowIndex;
            int j = e.ColumnIndex;

            if (i < 0) return;
            if (j < 0) return;

            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.CurrentCell = grid[j, i];

            if (string.Concat(grid[0, i].Value) == StringDecoder.LookupString(-1692067575))
            {
                AppHelpers.SetWaitCursor(true);
                ExpandAssembly(i);
                AppHelpers.SetWaitCursor(false);
                return;
            }

            if (string.Concat(grid[0, i].Value) == StringDecoder.LookupString(-1692015395))
            {
                AppHelpers.SetWaitCursor(true);
                CollapseAssembly(i);
                AppHelpers.SetWaitCursor(false);
                return;
            }

            if (string.Concat(grid[13, i].Value) == StringDecoder.LookupString(-1692015395))
                CollapseItemChildren(i);

            if (string.Concat(grid[1, i].Value) == StringDecoder.LookupString(-1692017393))
            {
                if (modeAsNewWorksOrder)
                {
                    Point pos = MousePosition;
                    Point pt = new Point(pos.X + 15, MousePosition.Y + 15);
                    ShowOrderLines(this.PointToClient(pt));
                    grid.CurrentCell = grid[j, i];
                    return;
                }
                miTask_Click(null, null);
            }
        }

        /// <summary>
        /// A right click makes the clicked cell current unless several rows are selected, then
        /// replays the click on column 1 so that item rows open their context menu through
        /// grid_CellClick.
        /// </summary>
        private void grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            int i = e.RowIndex;
            int j = e.ColumnIndex;
            if (i < 0 || j < 0) return;

            if (grid.SelectedRows.Count < 2)
                grid.CurrentCell = grid[j, i];

            DataGridViewCellEventArgs x = new DataGridViewCellEventArgs(1, e.RowIndex);
            grid_CellClick(sender, x);
        }

        /// <summary>
        /// Shows help text chosen by view: modeAsNewWorksOrder has its own text, mode 1 one text,
        /// and modes 2 and 3 a text naming their grouping; any other mode shows nothing. The
        /// wording also switches between the item and assembly texts.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string items = StringDecoder.LookupString(-1691917692);
            string title = StringDecoder.LookupString(-1692132202);
            if (_showAssemblies)
            {
                items = StringDecoder.LookupString(-1692018124);
                title = StringDecoder.LookupString(-1692132217);
            }

            if (modeAsNewWorksOrder)
            {
                MessageBox.Show(StringDecoder.LookupString(-1691917676), StringDecoder.LookupString(-1691881153));
                return;
            }

            string groupName;
            if (GridMode == 1)
            {
                MessageBox.Show(StringDecoder.LookupString(-1691917417) + title + StringDecoder.LookupString(-1691917387) + items + StringDecoder.LookupString(-1691918213),
                                StringDecoder.LookupString(-1691918108) + title);
                return;
            }

            if (GridMode == 2 || GridMode == 3)
            {
                groupName = StringDecoder.LookupString(-1692018013);
                if (GridMode == 3)
                    groupName = StringDecoder.LookupString(-1692012531);
                MessageBox.Show(StringDecoder.LookupString(-1691917417) + title + StringDecoder.LookupString(-1691918087) + groupName +
                                StringDecoder.LookupString(-1691918198) + items + StringDecoder.LookupString(-1691918005),
                                StringDecoder.LookupString(-1691918108) + title);
            }
        }

        /// <summary>
        /// Row headers and multi-selection are switched on and off together, since selecting
        /// several rows needs the row headers; the menu check mark mirrors the state.
        /// </summary>
        private void ShowRowsnumbers_Click(object sender, EventArgs e)
        {
            bool rowHeadersVisible = !grid.RowHeadersVisible;
            grid.RowHeadersVisible = rowHeadersVisible;
            grid.MultiSelect = rowHeadersVisible;
            grid.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            ShowRowsnumbers.Checked = rowHeadersVisible;
        }

        /// <summary>
        /// One retry after a failed load; a further failure asks the user again.
        /// </summary>
        private void timerRetry_Tick(object sender, EventArgs e)
        {
            timerRetry.Enabled = false;
            btnReload_Click(null, null);
        }

        internal sealed partial class ThreadExceptionRelay
        {
            private UserControl owner;

            /// <summary>
            /// Holds the control it serves so that the handler can check whether it has been
            /// disposed.
            /// </summary>
            public ThreadExceptionRelay(UserControl owner)
            {
                this.owner = owner;
            }

            // An unhandled error on the UI thread leaves a load or save half done: the wait cursor
            // it set stays on. The program-wide handler reports the error; the relay only makes the
            // item list usable again, and ignores the error once the list has been closed.
            public void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                if (owner == null || owner.IsDisposed)
                    return;
                AppHelpers.SetWaitCursor(false);
                owner.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Orders grid rows by the group sort key in column 4, and within equal keys by the chosen
        /// column. The chosen order is applied only to that second comparison, so groups stay
        /// ascending while the rows inside them follow the chosen order.
        /// </summary>
        private sealed class RowSortComparer : System.Collections.IComparer
        {
            private int columnIndex;
            /// <summary>
            /// Static, so every comparer shares it; each constructor sets it just before its sort
            /// runs.
            /// </summary>
            private static int multMod = 1;

            public RowSortComparer(SortOrder mode, int columnIndex)
            {
                this.columnIndex = columnIndex;
                switch (mode)
                {
                    case SortOrder.Descending: multMod = -1; break;
                    case SortOrder.Ascending: multMod = 1; break;
                }
            }

            public int Compare(object x, object y)
            {
                DataGridViewRow row1 = (DataGridViewRow)x;
                DataGridViewRow row2 = (DataGridViewRow)y;

                // Rows with different column 4 keys are ordered by that key alone: keys "A..."
                // always come before "B...", whatever the chosen order.
                int CompareResult = string.Compare(string.Concat(row1.Cells[4].Value), string.Concat(row2.Cells[4].Value));

                if (CompareResult == 0)
                {
                    // The comparison kind is taken from row1's value only: an int or double
                    // compares numerically after parsing both rows, and anything else, including
                    // null or text left by FillGrid, compares as text.
                    if (row1.Cells[this.columnIndex].Value != null && row1.Cells[this.columnIndex].Value.GetType() == typeof(int))
                    {
                        int row1val = (int)AppHelpers.ParseNumber(string.Concat(row1.Cells[this.columnIndex].Value));
                        int row2val = (int)AppHelpers.ParseNumber(string.Concat(row2.Cells[this.columnIndex].Value));
                        if (row1val < row2val) CompareResult = -1;
                        if (row1val > row2val) CompareResult = 1;
                    }
                    else if (row1.Cells[this.columnIndex].Value != null && row1.Cells[this.columnIndex].Value.GetType() == typeof(double))
                    {
                        double row1val = AppHelpers.ParseNumber(string.Concat(row1.Cells[this.columnIndex].Value));
                        double row2val = AppHelpers.ParseNumber(string.Concat(row2.Cells[this.columnIndex].Value));
                        if (row1val < row2val) CompareResult = -1;
                        if (row1val > row2val) CompareResult = 1;
                    }
                    else
                        CompareResult = string.Compare(string.Concat(row1.Cells[this.columnIndex].Value), string.Concat(row2.Cells[this.columnIndex].Value));

                    // The multiplier flips only this tie-break: descending turns 3 before 5 into 5
                    // before 3 inside a group.
                    return CompareResult * multMod;
                }

                return CompareResult;
            }
        }
    }
}
