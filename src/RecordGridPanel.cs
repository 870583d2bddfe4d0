/*
 * Shows one of several record lists in a grid, chosen by the kind number passed in, and lets the
 * user open, create, delete and print records. LoadRecords builds 18 columns, picks the table from
 * listKind and fills one row per reader row. RefreshRow rereads only the current row from the same
 * table, using the id held in column 0. Clicking a cell whose text matches the looked-up button
 * label pops up rowMenu, whose edit and delete items act on grid.CurrentRow. Editors are
 * RecordEditor2 controls laid over this panel, and IsEditorOpen finds one among the child controls
 * by name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

public sealed class RecordGridPanel : UserControl {
    /// <summary>
    /// Kinds 1, 2 and 3 each select a table and delete rules, and any other value falls to the
    /// default branches; kinds 1 and 3 read the same table.
    /// </summary>
    private int listKind;
    /// <summary>
    /// Set from AppHelpers.MainButton in the constructor and clicked by ActivateDefault.
    /// </summary>
    private Button defaultButton;
    private System.ComponentModel.IContainer components;
    private DataGridView grid;
    private ContextMenuStrip rowMenu;
    private ToolStripMenuItem editMenuItem;
    private ToolStripSeparator menuSeparator;
    private ToolStripMenuItem deleteMenuItem;
    private Button printButton;
    private Label titleLabel;
    private Button reloadButton;
    private Button newButton;

    /// <summary>
    /// kind is stored as listKind and later handed to each editor as its editMode (kind 3, which lists
    /// the kind-1 records, as 1).
    /// </summary>
    public RecordGridPanel(int kind) {
        InitializeComponent();
        listKind = kind;
        defaultButton = AppHelpers.MainButton;
    }

    /// <summary>
    /// Moving this panel to index 0 among its parent's children puts it on top of the z-order
    /// before the stored button is clicked; a panel with no parent throws here.
    /// </summary>
    public void ActivateDefault() {
        this.Parent.Controls.SetChildIndex(this, 0);
        defaultButton.PerformClick();
    }

    /// <summary>
    /// Only direct children are scanned. The first child with the looked-up editor name is cast to
    /// RecordEditor2 and its CanSave result is returned; with no such child the result is false.
    /// </summary>
    public bool IsEditorOpen() {
        foreach (Control control in this.Controls) {
            if (control.Name == StringDecoder.LookupString(-1692008516)) return ((RecordEditor2)control).CanSave();
        }
        return false;
    }
    
    public void LoadRecords() {
        // Tabs stay locked from here until all rows have been read.
        AppHelpers.LockTabs(true);
        
        grid.Rows.Clear();
        // Clearing the rows and then setting ColumnCount to 18 gives a fixed layout. Columns 0, 2
        // and 4 are hidden, and column 0 holds the record id that the edit, delete and refresh
        // handlers read. Columns 2 and 4 are not filled by this class.
        grid.ColumnCount = 18;
        
        grid.Columns[0].HeaderText = StringDecoder.LookupString(-1692014045);
        grid.Columns[0].Width = 30;
        grid.Columns[0].Visible = false;
        
        grid.Columns[2].HeaderText = string.Empty;
        grid.Columns[2].Width = 50;
        grid.Columns[2].Visible = false;
        
        grid.Columns[1].HeaderText = string.Empty;
        grid.Columns[1].Width = 25;
        
        grid.Columns[3].HeaderText = StringDecoder.LookupString(-1692014025);
        grid.Columns[3].Width = 100;
        
        grid.Columns[4].HeaderText = string.Empty;
        grid.Columns[4].Width = 30;
        grid.Columns[4].Visible = false;
        
        grid.Columns[5].HeaderText = StringDecoder.LookupString(-1692008601);
        grid.Columns[5].Width = 100;
        
        grid.Columns[6].HeaderText = string.Empty;
        grid.Columns[6].Width = 100;
        
        grid.Columns[7].HeaderText = string.Empty;
        grid.Columns[7].Width = 100;
        
        grid.Columns[8].HeaderText = string.Empty;
        grid.Columns[8].Width = 100;
        
        grid.Columns[9].HeaderText = string.Empty;
        grid.Columns[9].Width = 100;
        
        grid.Columns[10].HeaderText = StringDecoder.LookupString(-1692013883);
        grid.Columns[10].Width = 50;
        
        grid.Columns[11].HeaderText = StringDecoder.LookupString(-1692013862);
        grid.Columns[11].Width = 100;
        
        grid.Columns[12].HeaderText = StringDecoder.LookupString(-1692012210);
        grid.Columns[12].Width = 80;
        
        grid.Columns[13].HeaderText = StringDecoder.LookupString(-1692012221);
        grid.Columns[13].Width = 80;
        
        grid.Columns[14].HeaderText = StringDecoder.LookupString(-1692013841);
        grid.Columns[14].Width = 80;
        
        grid.Columns[15].HeaderText = StringDecoder.LookupString(-1692012183);
        grid.Columns[15].Width = 50;
        
        grid.Columns[16].HeaderText = StringDecoder.LookupString(-1692010038);
        grid.Columns[16].Width = 50;
        
        grid.Columns[17].HeaderText = StringDecoder.LookupString(-1692013855);
        grid.Columns[17].Width = 50;
        
        string tableName = string.Empty;

        // The connection opens before the table is chosen and closes after the reader loop.
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection); //コマンドオブジェクト
        
        // RefreshRow repeats this same kind-to-table mapping, so the two switches must stay in
        // step.
        switch (listKind) {
            case 2:
                tableName = StringDecoder.LookupString(-1692009463);
                break;
            case 1:
                tableName = StringDecoder.LookupString(-1692009449);
                break;
            case 3:
                tableName = StringDecoder.LookupString(-1692009449);
                break;
            default:
                tableName = StringDecoder.LookupString(-1692009411);
                break;
        }
        // The query is built by concatenating a looked-up prefix, the table name and a looked-up
        // suffix.
        command.CommandText = StringDecoder.LookupString(-1692013830) + tableName + StringDecoder.LookupString(-1692013699);
        
        IDataReader reader = command.ExecuteReader();
        // row is the index of the row just added, because Rows.Add on this unbound grid appends at
        // the end; for example, the third record read goes to row 2.
        int row = 0;
        while (reader.Read()) {
            grid.Rows.Add();
            // The id passes through AppHelpers.ParseNumber and is cast to int, so the cell holds
            // an int rather than the reader's raw value.
            grid[0, row].Value = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692014045)]));

            // Each row's column 1 cell is replaced by a button cell. Its text is the same
            // looked-up label that Grid_CellClick compares against before opening the row menu.
            grid[1, row] = new DataGridViewButtonCell();
            grid[1, row].Value = StringDecoder.LookupString(-1692017393);
            
            // string.Concat turns a DBNull or null field into an empty string rather than
            // throwing.
            grid[3, row].Value = string.Concat(reader[StringDecoder.LookupString(-1692012311)]);
            grid[5, row].Value = string.Concat(reader[StringDecoder.LookupString(-1692012292)]);
            grid[6, row].Value = string.Concat(reader[StringDecoder.LookupString(-1692012303)]);
            grid[7, row].Value = string.Concat(reader[StringDecoder.LookupString(-1692012406)]);
            grid[8, row].Value = string.Concat(reader[StringDecoder.LookupString(-1692012385)]);
            grid[9, row].Value = string.Concat(reader[StringDecoder.LookupString(-1692012400)]);
            grid[10, row].Value = string.Concat(reader[StringDecoder.LookupString(-1692013814)]);
            grid[11, row].Value = string.Concat(reader[StringDecoder.LookupString(-1692012359)]);
            grid[12, row].Value = string.Concat(reader[StringDecoder.LookupString(-1692012210)]);
            grid[13, row].Value = string.Concat(reader[StringDecoder.LookupString(-1692012221)]);
            grid[14, row].Value = string.Concat(reader[StringDecoder.LookupString(-1692012204)]);
            grid[15, row].Value = string.Concat(reader[StringDecoder.LookupString(-1692012183)]);
            grid[16, row].Value = string.Concat(reader[StringDecoder.LookupString(-1692012163)]);
            grid[17, row].Value = string.Concat(reader[StringDecoder.LookupString(-1692012169)]);
            ++row;
        }

        DatabaseHelper.CloseConnection(connection); //セッションを閉じる
        
        grid.Visible = true;
        AppHelpers.LockTabs(false);

        // Saved column widths are applied last, after every column has been created and filled.
        AppHelpers.LoadColumnWidths(this, grid);
    }

    private void RecordGridPanel_Load(object sender, EventArgs e) {
        BackColor = AppHelpers.PanelBackColor;
        grid.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
        DataGridViewExtensions.SetBufferedDrawing(grid, true);
        // When AppHelpers.UserPermissions.MasterListsLevel is below 2, the edit item is relabelled and delete is switched
        // off, so such users cannot remove records from this menu.
        if (AppHelpers.UserPermissions.MasterListsLevel < 2) {
            editMenuItem.Text = StringDecoder.LookupString(-1692013794);
            deleteMenuItem.Enabled = false;
        }
        // LoadRecords runs after the menu has been adjusted and before ApplyTheme, so the theme is
        // applied to the filled grid.
        LoadRecords();
        AppHelpers.ApplyTheme(this);
    }

    private void Grid_CellClick(object sender, DataGridViewCellEventArgs e) {
        int rowIndex = e.RowIndex;
        int columnIndex = e.ColumnIndex;
        // Clicks on a header give a row or column index of -1 and are ignored.
        if (rowIndex < 0 || columnIndex < 0) return;
        // Any cell whose text equals the button label opens the menu, not only cells in column 1.
        if (string.Concat(grid[e.ColumnIndex, rowIndex].Value) == StringDecoder.LookupString(-1692017393)) {
            // Before the menu opens, full-row selection is switched on and the clicked row is
            // highlighted.
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Rows[rowIndex].Selected = true;
            // The menu appears 15 pixels right of and below the cursor, in screen coordinates.
            rowMenu.Show(MousePosition.X + 15, MousePosition.Y + 15);
        }
    }

    private void EditMenuItem_Click(object sender, EventArgs e) {
        // The id comes from hidden column 0 and the caption from column 17 with a looked-up
        // prefix. That caption is also what marks an editor for this record as already open.
        int recordId = (int)AppHelpers.ParseNumber(string.Concat(grid[0, grid.CurrentRow.Index].Value));
        string title = StringDecoder.LookupString(-1692013805) + grid[17, grid.CurrentRow.Index].Value;
        //すでに同じ計算が存在するかチェック
        int index = 0;
        // If an open entry in AppHelpers.MainForm.CaptionBars already carries this title, a message is shown
        // and no second editor is opened for the same record.
        for (index = 0; index < AppHelpers.MainForm.CaptionBars.Count; ++index) {
            if (AppHelpers.MainForm.CaptionBars[index].Text == title) {
                MessageBox.Show(StringDecoder.LookupString(-1692013786) + title + StringDecoder.LookupString(-1692013627));
                return;
            }
        }
        
        // OpenEditor runs before SetCaption, so the caption set here is the one the duplicate
        // check above finds on the next attempt.
        OpenEditor(recordId);
        AppHelpers.SetCaption(this, title);
    }

    private void OpenEditor(int recordId) {
        // The editor receives this panel and covers the panel's whole area. It is anchored on all
        // sides so it resizes with the panel, and BringToFront places it over the grid and the
        // buttons.
        RecordEditor2 editor = new RecordEditor2(this);
        editor.recordId = recordId;
        editor.editMode = listKind == 3 ? 1 : listKind;
        this.Controls.Add(editor);
        editor.Top = 0;
        editor.Left = 0;
        editor.Size = this.Size;
        editor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        editor.BringToFront();
    }

    private void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
        // Width changes are passed on only when AppHelpers.IsLayoutLoading() returns false.
        if (!AppHelpers.IsLayoutLoading()) {
            // The column's header text, not its index, is passed as the key for the saved width.
            AppHelpers.SaveColumnWidth(this, grid, e.Column.HeaderText, e.Column.Width);
        }
    }

    private void DeleteMenuItem_Click(object sender, EventArgs e) {
        string itemLabel = string.Empty;
        string tableName = string.Empty;
        // usedByMaster is set when the usage lookup returns the one looked-up value that still
        // allows deletion but adds a notice. Any other non-empty result clears canDelete.
        bool usedByMaster = false;
        int recordId = (int)AppHelpers.ParseNumber(string.Concat(grid[0, grid.CurrentRow.Index].Value));
        bool canDelete = true;

        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        
        // Kind 2 blocks deletion when its usage query returns anything. Kinds 1 and 3 do the same,
        // except for the one allowed value. Other kinds run no check.
        switch (listKind) {
            case 2:
                itemLabel = StringDecoder.LookupString(-1692012420);
                tableName = StringDecoder.LookupString(-1692012524);
                command.CommandText = StringDecoder.LookupString(-1692013584) + recordId;
                // ExecuteScalar gives null when no row matches, which string.Concat turns into an
                // empty string, so a record with no match may be deleted.
                if (string.Concat(command.ExecuteScalar()) != string.Empty) canDelete = false;
                break;
            case 1:
            case 3:
                itemLabel = StringDecoder.LookupString(-1692012531);
                tableName = StringDecoder.LookupString(-1692012498);
                command.CommandText = StringDecoder.LookupString(-1692013640) + recordId + StringDecoder.LookupString(-1692014494);
                string usage = string.Concat(command.ExecuteScalar());
                if (usage != string.Empty) {
                    if (usage == StringDecoder.LookupString(-1692017371)) usedByMaster = true;
                    else canDelete = false;
                }
                break;
            default:
                tableName = StringDecoder.LookupString(-1692012542);
                itemLabel = StringDecoder.LookupString(-1692014585);
                break;
        }

        DatabaseHelper.CloseConnection(connection);

        if (canDelete) {
            string notice = string.Empty;
            if (usedByMaster) notice = StringDecoder.LookupString(-1692014566) + itemLabel + StringDecoder.LookupString(-1692014354);
            
            // Any answer other than Yes leaves the record untouched. notice is empty unless
            // usedByMaster was set.
            if (MessageBox.Show(notice + StringDecoder.LookupString(-1692014366) + itemLabel + StringDecoder.LookupString(-1692023509), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            
            // A fresh connection is opened because the first one was closed before the dialog.
            connection = DatabaseHelper.Connect();
            command = DatabaseHelper.CreateCommand(connection);
            
            AppHelpers.SetWaitCursor(true);
            // This main delete runs before the transaction below begins, so a rollback does not
            // include it.
            command.CommandText = StringDecoder.LookupString(-1692014431) + tableName + StringDecoder.LookupString(-1692012344) + recordId;
            command.ExecuteNonQuery();

            // For kinds 1 and 3, the dependent rows are deleted and the affected group ids are read back
            // inside one transaction; if any step fails, all of them are rolled back together.
            if (listKind == 1 || listKind == 3) {
                List<int> groupIds = new List<int>();

                //トランザクション開始
                command.Transaction = connection.BeginTransaction();
                try {
                    command.CommandText = StringDecoder.LookupString(-1692014257) + recordId;
                    command.ExecuteNonQuery();
                    command.CommandText = StringDecoder.LookupString(-1692014211) + recordId;
                    command.ExecuteNonQuery();
                    //削除後に計算項目を再取得、再計算
                    command.CommandText = StringDecoder.LookupString(-1692014292) + recordId;
                    IDataReader reader = command.ExecuteReader();
                    while (reader.Read()) {
                        groupIds.Add((int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692014083)])));
                    }
                    // The reader is closed before the next command runs on the same connection.
                    reader.Close();
                    command.CommandText = StringDecoder.LookupString(-1692014197) + recordId;
                    command.ExecuteNonQuery();
                    //コミット
                    command.Transaction.Commit();
                }
                catch (Exception ex) {
                    //エラーのときはロールバック
                    command.Transaction.Rollback();
                    // After a rollback and the message, execution continues to the recalculation
                    // loop and the grid row removal below.
                    MessageBox.Show(ex.Message);
                }
                
                DatabaseHelper.CloseConnection(connection);

                // Groups are recalculated after the connection is closed, once per collected id,
                // duplicates included.
                foreach (int groupId in groupIds) {
                    AppHelpers.RecalculateCalculationGroup(groupId);
                }
            } else {
                DatabaseHelper.CloseConnection(connection);
            }

            // The row is removed from the grid directly instead of reloading the whole list.
            grid.Rows.Remove(grid.CurrentRow);
            AppHelpers.SetWaitCursor(false);
        } else {
            // Reached when a usage check cleared canDelete; nothing is deleted.
            MessageBox.Show(StringDecoder.LookupString(-1692014159));
        }
    }

    /// <summary>
    /// Rereads the current row by the id in column 0 and overwrites columns 3 to 17. When no record
    /// matches, the row is left as it was.
    /// </summary>
    public void RefreshRow() {
        int rowIndex = grid.CurrentRow.Index;
        int recordId = (int)AppHelpers.ParseNumber(string.Concat(grid[0, rowIndex].Value));
        
        string tableName = string.Empty;
        switch (listKind) {
            case 2:
                tableName = StringDecoder.LookupString(-1692009463);
                break;
            case 1:
                tableName = StringDecoder.LookupString(-1692009449);
                break;
            case 3:
                tableName = StringDecoder.LookupString(-1692009449);
                break;
            default:
                tableName = StringDecoder.LookupString(-1692009411);
                break;
        }
        
        //コネクション接続
        IDbConnection connection = DatabaseHelper.Connect();
        // When Connect returns null, nothing is refreshed.
        if (connection != null) {
            IDbCommand command = DatabaseHelper.CreateCommand(connection);

            command.CommandText = StringDecoder.LookupString(-1692013030) + tableName + StringDecoder.LookupString(-1692013024) + recordId;

            IDataReader reader = command.ExecuteReader();
            if (reader.Read()) {
                grid[3, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692012311)]);
                grid[5, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692012292)]);
                grid[6, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692012303)]);
                grid[7, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692012406)]);
                grid[8, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692012385)]);
                grid[9, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692012400)]);
                grid[10, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692013814)]);
                grid[11, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692012359)]);
                grid[12, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692012210)]);
                grid[13, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692012221)]);
                grid[14, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692012204)]);
                grid[15, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692012183)]);
                grid[16, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692012163)]);
                grid[17, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692012169)]);
            }

            DatabaseHelper.CloseConnection(connection);
        }
    }

    private void PrintButton_Click(object sender, EventArgs e) {
        // With an empty grid a message is shown and nothing is printed.
        if (grid.RowCount < 1) {
            MessageBox.Show(StringDecoder.LookupString(-1692012850));
            return;
        }
        // ShowBusyIndicator is called with the same arguments before and after PrintGrid.
        AppHelpers.ShowBusyIndicator(this, 1, printButton.Location);
        AppHelpers.PrintGrid(grid, string.Empty, string.Empty);
        AppHelpers.ShowBusyIndicator(this, 1, printButton.Location);
    }

    private void ReloadButton_Click(object sender, EventArgs e) {
        LoadRecords();
    }

    private void NewButton_Click(object sender, EventArgs e) {
        // -1 is the id passed for a new record. Unlike the edit path, no caption is set here.
        OpenEditor(-1);
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordGridPanel));
        this.grid = new DataGridView();
        this.rowMenu = new ContextMenuStrip(this.components);
        this.editMenuItem = new ToolStripMenuItem();
        this.menuSeparator = new ToolStripSeparator();
        this.deleteMenuItem = new ToolStripMenuItem();
        this.titleLabel = new Label();
        this.newButton = new Button();
        this.reloadButton = new Button();
        this.printButton = new Button();
        ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
        this.rowMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // grid
        // 
        this.grid.AllowUserToAddRows = false;
        this.grid.AllowUserToDeleteRows = false;
        this.grid.AllowUserToResizeRows = false;
        this.grid.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)) ;
        this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.grid.EditMode = DataGridViewEditMode.EditProgrammatically;
        this.grid.EnableHeadersVisualStyles = false;
        this.grid.Location = new System.Drawing.Point(10, 10);
        this.grid.Name = StringDecoder.LookupString(-1692012828);
        this.grid.RowHeadersVisible = false;
        this.grid.Size = new System.Drawing.Size(825, 420);
        this.grid.TabIndex = 0;
        this.grid.CellClick += new DataGridViewCellEventHandler(this.Grid_CellClick);
        this.grid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.Grid_ColumnWidthChanged);
        // 
        // rowMenu
        // 
        System.Windows.Forms.ToolStripItemCollection menuItems = this.rowMenu.Items;
        System.Windows.Forms.ToolStripItem[] items = new System.Windows.Forms.ToolStripItem[] {this.editMenuItem, 
        this.menuSeparator, this.deleteMenuItem};
        menuItems.AddRange(items);
        this.rowMenu.Name = StringDecoder.LookupString(-1692008566);
        this.rowMenu.Size = new System.Drawing.Size(131, 54);
        // 
        // editMenuItem
        // 
        this.editMenuItem.Name = StringDecoder.LookupString(-1692012802);
        this.editMenuItem.Size = new System.Drawing.Size(130, 22);
        this.editMenuItem.Text = StringDecoder.LookupString(-1692012898);
        this.editMenuItem.Click += new EventHandler(this.EditMenuItem_Click);
        // 
        // menuSeparator
        // 
        this.menuSeparator.Name = StringDecoder.LookupString(-1692012888);
        this.menuSeparator.Size = new System.Drawing.Size(127, 6);
        // 
        // deleteMenuItem
        // 
        this.deleteMenuItem.Name = StringDecoder.LookupString(-1692012878);
        this.deleteMenuItem.Size = new System.Drawing.Size(130, 22);
        this.deleteMenuItem.Text = StringDecoder.LookupString(-1692012720);
        this.deleteMenuItem.Click += new EventHandler(this.DeleteMenuItem_Click);
        // 
        // titleLabel
        // 
        this.titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.titleLabel.Location = new System.Drawing.Point(839, 114);
        this.titleLabel.Name = StringDecoder.LookupString(-1692023371);
        this.titleLabel.Size = new System.Drawing.Size(44, 32);
        this.titleLabel.TabIndex = 49;
        this.titleLabel.Text = StringDecoder.LookupString(-1692012697);
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // newButton
        // 
        this.newButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.newButton.BackColor = System.Drawing.Color.White;
        this.newButton.Image = ImageResources.GetContt();
        this.newButton.Location = new System.Drawing.Point(839, 373);
        this.newButton.Name = StringDecoder.LookupString(-1692012687);
        this.newButton.Size = new System.Drawing.Size(44, 44);
        this.newButton.TabIndex = 51;
        this.newButton.UseVisualStyleBackColor = false;
        this.newButton.Click += new EventHandler(this.NewButton_Click);
        // 
        // reloadButton
        // 
        this.reloadButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.reloadButton.BackColor = System.Drawing.Color.White;
        this.reloadButton.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.LookupString(-1692012799))));
        this.reloadButton.Location = new System.Drawing.Point(839, 10);
        this.reloadButton.Name = StringDecoder.LookupString(-1692020467);
        this.reloadButton.Size = new System.Drawing.Size(44, 44);
        this.reloadButton.TabIndex = 50;
        this.reloadButton.UseVisualStyleBackColor = false;
        this.reloadButton.Click += new EventHandler(this.ReloadButton_Click);
        // 
        // printButton
        // 
        this.printButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.printButton.BackColor = System.Drawing.Color.White;
        this.printButton.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.LookupString(-1692012754))));
        this.printButton.Location = new System.Drawing.Point(839, 67);
        this.printButton.Name = StringDecoder.LookupString(-1692012751);
        this.printButton.Size = new System.Drawing.Size(44, 44);
        this.printButton.TabIndex = 48;
        this.printButton.UseVisualStyleBackColor = false;
        this.printButton.Click += new EventHandler(this.PrintButton_Click);
        // 
        // RecordGridPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.newButton);
        this.Controls.Add(this.reloadButton);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.printButton);
        this.Controls.Add(this.grid);
        this.Name = StringDecoder.LookupString(-1692012606);
        this.Size = new System.Drawing.Size(884, 440);
        this.Load += new System.EventHandler(this.RecordGridPanel_Load);
        ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
        this.rowMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
