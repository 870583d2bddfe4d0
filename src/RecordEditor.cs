/*
 * Edits one order or quote for a supplier, loading it from the database and saving it back. A
 * record has a header (supplier, number, dates, charges, reference, notes) and an 18-column grid
 * of lines that every method addresses by column index. The constructor only stores the record id
 * and a mode. The Load handler starts a timer, and its tick builds the columns and then either
 * prepares a blank record with a supplier choice (modes 1 and 6) or loads an existing one (modes 3
 * and 7). Save validates the grid, creates missing items and supplier links in SaveNewItems,
 * writes the header and lines in one transaction in SaveOrder, and then reruns the tick so the
 * editor shows what was stored. Saved lines that the user deletes stay as hidden rows until
 * SaveOrder deletes them, so numbering, totals and export skip hidden rows; printing keeps its
 * position across PrintPage calls in printRowIndex and printPage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

public sealed class RecordEditor : UserControl
{
    /// <summary>
    /// Set by LoadProfile when the profile's SecondSeriesStart is positive. While it is true, a new
    /// record gets its number from NextNumber at save time rather than from the user, and the
    /// number box is made read-only.
    /// </summary>
    private bool autoNumber;
    /// <summary>
    /// Lower bound for NextNumber, also taken from SecondSeriesStart. For example, with 1000 here
    /// and an application next number of 17, the record is numbered 1000.
    /// </summary>
    private int minimumNumber;
    /// <summary>
    /// Id of the chosen supplier, written into every header insert and update.
    /// cboSupplier_SelectionChangeCommitted first stores the looked-up id here, including the
    /// negative sentinel entries of supplierIds, and then branches on it. LoadSupplier also sets
    /// it, but only when the supplier row is found.
    /// </summary>
    private int supplierId;
    /// <summary>
    /// Embedded supplier editor. Each OpenSupplierEditor call creates a new one, and
    /// CloseSupplierEditor removes and disposes it; btnSupplierOk reads its recordId to learn what
    /// was saved.
    /// </summary>
    private RecordEditor2 supplierEditor;
    /// <summary>
    /// Index of the next grid row to print. PrintPage advances it row by row, so each call resumes
    /// where the previous page stopped. It is reset to 0 before printing and after the last page.
    /// </summary>
    private int printRowIndex;
    /// <summary>
    /// Page counter for the current print job, incremented at the start of each PrintPage call.
    /// Page 1 gets the full company and supplier header; later pages get a compact one.
    /// </summary>
    private int printPage;
    /// <summary>
    /// Whether the header delivery date holds a real date rather than the blank overlay. PrintPage
    /// prints the delivery box only while this is true.
    /// </summary>
    private bool hasDeliveryDate;
    /// <summary>
    /// Company the record belongs to. It is seeded from the current company on load and replaced by
    /// the stored value in LoadOrder, where values below 1 become 1. It feeds the suggestion,
    /// item-link and header queries and the company button.
    /// </summary>
    private int companyId;
    /// <summary>
    /// Set by unit_KeyDown for any key other than Up or Down, and cleared by unit_Leave once that
    /// method has copied the unit panel into the grid. Without a key press, leaving the panel
    /// writes nothing back.
    /// </summary>
    private bool unitEdited;
    /// <summary>
    /// Decides layout and save behaviour. Modes 1 and 6 start blank and insert a new header; modes
    /// 3 and 7 load orderId and update it. Modes 6 and 7 store the isQuote flag as 1 and hide the
    /// price and amount columns, and any other value makes timer_Tick remove the control.
    /// </summary>
    private int mode;
    /// <summary>
    /// Database id of the header record. A value below 1 in mode 3 or 7 makes timer_Tick remove the
    /// control, and SaveOrder replaces it with the generated id after a successful insert.
    /// </summary>
    private int orderId;
    /// <summary>
    /// Application-wide button that ActivateTab clicks after bringing this control to the front.
    /// </summary>
    private Button mainButton;
    /// <summary>
    /// Search panel opened by btnSearch. Opening a new one disposes the previous one, and choosing
    /// a real supplier disposes it too.
    /// </summary>
    private SearchPanel searchPanel;
    /// <summary>
    /// Popup listing the receipts of a line. It is disposed at the start of every grid cell click.
    /// </summary>
    private LookupPanel lookupPanel;
    /// <summary>
    /// Unsaved-change flag. Only SetDirty writes it, so the save, print and preview buttons always
    /// follow it.
    /// </summary>
    private bool dirty;
    /// <summary>
    /// Makes grid_EditingControlShowing attach gridEditor_KeyPress only once, so each key is not
    /// filtered several times.
    /// </summary>
    private bool keyPressHooked;
    private IContainer components;
    private Label lblCaption;
    /// <summary>
    /// Transparent panel stretched over the whole control on load. Controls added to Controls
    /// before it (supplier editor panel, supplier combo, suggestions button, address) lie in front
    /// of it, while the grid behind it cannot be reached until it is hidden.
    /// </summary>
    private Panel pnlCover;
    private DateTimePicker dtpDelivery;
    private TextBox txtNumber;
    private TextBox txtSupplierAddress;
    private DateTimePicker dtpDate;
    private DataGridView grid;
    private TextBox txtSubtotal;
    private TextBox txtTotal;
    private TextBox txtCharge2;
    private TextBox txtCharge1;
    private TextBox txtTotalLabel;
    private TextBox txtCharge2Label;
    private Button btnSave;
    private Button btnSearch;
    private Timer timer;
    private Button btnPreview;
    private Button btnPrint;
    private PrintDialog printDialog;
    private PrintPreviewDialog printPreviewDialog;
    private PrintDocument printDocument;
    private ContextMenuStrip rowMenu;
    private ToolStripMenuItem mnuDeleteRow;
    private Button btnEditSupplier;
    private Button btnClose;
    private TextBox txtNotes;
    private Button btnNotesHelp;
    private TextBox txtCharge1Label;
    private Button btnNumberHelp;
    /// <summary>
    /// Plain box laid over the delivery picker at the same spot. While it is visible it means "no
    /// delivery date", and SaveOrder then stores 2000-01-01 instead of the picker value.
    /// </summary>
    private TextBox txtDeliveryBlank;
    private Label lblHeading;
    private Button btnMenu;
    private ContextMenuStrip mainMenu;
    private ToolStripSeparator mainMenuSeparator1;
    private ToolStripMenuItem mnuPrint;
    private ToolStripMenuItem mnuPreview;
    private ToolStripSeparator mainMenuSeparator2;
    private ToolStripMenuItem mnuSave;
    private ToolTip toolTip;
    private Label lblSearch;
    private Panel pnlSupplierEditor;
    private Button btnSupplierOk;
    private Button btnSupplierCancel;
    private PictureBox picHint;
    private Button btnExport;
    private Button btnLoadSuggested;
    private Panel pnlButtons;
    private ComboBox cboReference;
    private TextBox txtReference;
    private TextBox txtPrefix;
    private ToolStripMenuItem mnuSingleDelivery;
    private DateTimePicker dtpRowDelivery;
    /// <summary>
    /// Small floating editor for a row's unit and factor. grid_CellEnter shows it over column 10,
    /// and unit_Leave writes it back.
    /// </summary>
    private Panel pnlUnit;
    private Label lblFactor;
    private Label lblUnit;
    private TextBox txtFactor;
    private TextBox txtUnit;
    private Label lblUnitHelp;
    private ToolStripMenuItem mnuSpare1;
    private ToolStripMenuItem mnuSpare2;
    private ContextMenuStrip saveMenu;
    private ToolStripMenuItem mnuSaveQuoteAlt;
    private ToolStripMenuItem mnuConvertToOrderAlt;
    private ToolStripMenuItem mnuSaveQuote;
    private ToolStripMenuItem mnuConvertToOrder;
    private ContextMenuStrip spareMenu;
    private ToolStripMenuItem mnuSpare3;
    private ToolStripMenuItem mnuSpare4;
    private ToolStripSeparator spareMenuSeparator;
    private ToolStripMenuItem mnuSpare5;
    private TextBox txtSupplierName;
    private TextBox txtDocumentTitle;
    private TextBox txtNumberLabel;
    private TextBox txtDateLabel;
    private TextBox txtDeliveryLabel;
    private Panel pnlHeader;
    private Button btnExpandNotes;
    private Button btnCollapseNotes;
    private Panel pnlNotes;
    private ComboBox cboSupplier;
    private Button btnCompany;
    private ToolStripMenuItem mnuItemInfo;
    private ToolStripMenuItem mnuItemInfoAll;
    private ToolStripSeparator rowMenuSeparator;
    private TextBox txtExternalRef;
    private TextBox txtExternalRefLabel;
    private Button btnExternalRefHelp;
    private Button btnDeliveryHelp;
    private ToolStripMenuItem mnuCopyAsNew;
    /// <summary>
    /// Supplier ids kept index-aligned with cboSupplier's items, so SelectedIndex maps straight to
    /// an id. LoadSuppliers puts -2 first for the fixed leading entry.
    /// </summary>
    private List<int> supplierIds = new List<int>();
    /// <summary>
    /// Caption the host showed before this editor changed it; btnClose_Click puts it back.
    /// </summary>
    private string originalCaption = string.Empty;
    /// <summary>
    /// Word inserted into Save's validation messages, chosen by mode in the constructor.
    /// </summary>
    private string itemWord = string.Empty;
    /// <summary>
    /// Characters typed into the supplier combo since it last dropped down. cboSupplier_KeyPress
    /// searches by this prefix.
    /// </summary>
    private string supplierSearch = string.Empty;

    /// <summary>
    /// Stores the id and mode and picks the message wording. No database work happens here; it
    /// waits until the Load handler starts the timer.
    /// </summary>
    public RecordEditor(int orderId, int mode)
    {
        this.InitializeComponent();
        this.mainButton = AppHelpers.MainButton;
        this.orderId = orderId;
        this.mode = mode;
        if (this.mode == 6 || this.mode == 7)
        {
            this.itemWord = StringDecoder.LookupString(-1692018089);
        }
        else
        {
            this.itemWord = StringDecoder.LookupString(-1692018071);
        }
    }

    public int GetMode()
    {
        return this.mode;
    }

    /// <summary>
    /// Changes only the field. Layout, menus and columns are rebuilt only when timer_Tick runs
    /// again.
    /// </summary>
    public void SetMode(int mode)
    {
        this.mode = mode;
    }

    /// <summary>
    /// Moves this control to index 0 of the parent's Controls, which is the front of the WinForms
    /// z-order, and then clicks the shared main button.
    /// </summary>
    public void ActivateTab()
    {
        this.Parent.Controls.SetChildIndex(this, 0);
        this.mainButton.PerformClick();
    }

    /// <summary>
    /// Lets callers outside the class ask whether there are unsaved changes; btnClose_Click uses it
    /// to decide whether to ask before closing.
    /// </summary>
    public bool IsEditing()
    {
        return this.dirty;
    }

    /// <summary>
    /// Builds the whole editor for the current mode. It runs once after Load and again when Save
    /// calls it directly with null arguments to redisplay the record just written; in modes 3 and 7
    /// that reloads the grid from the database. The timer is switched off first so the tick does
    /// not repeat.
    /// </summary>
    private void timer_Tick(object sender, EventArgs e)
    {
        this.timer.Enabled = false;
        this.SetupColumns();
        // Mode 3 does not reload the profile here. autoNumber therefore keeps the value an earlier
        // call set, or false on a freshly built control, and LoadOrder leaves the number box
        // editable in that case.
        if (this.mode == 1 || this.mode == 6 || this.mode == 7)
        {
            this.LoadProfile();
        }
        this.btnNumberHelp.Visible = false;
        switch (this.mode)
        {
            // New record: both dates start at today, the delivery date shows as blank, and the
            // user must pick a supplier first. LoadSuppliers always adds one fixed entry, so a
            // count of 1 means no supplier exists yet, and the new-supplier editor opens straight
            // away.
            case 1:
                this.picHint.Visible = true;
                this.btnClose.Enabled = false;
                this.LoadSuppliers();
                this.dtpDate.Value = DateTime.Today;
                this.dtpDelivery.Value = DateTime.Today;
                this.txtDeliveryBlank.Visible = true;
                if (this.autoNumber)
                {
                    this.btnNumberHelp.Visible = true;
                }
                this.txtNumberLabel.Text = StringDecoder.LookupString(-1692092841);
                this.lblHeading.Text = StringDecoder.LookupString(-1692092802);
                if (this.cboSupplier.Items.Count > 1)
                {
                    this.cboSupplier.DroppedDown = true;
                }
                else
                {
                    MessageBox.Show(StringDecoder.LookupString(-1692092927), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.OpenSupplierEditor(true);
                }
                // With several companies, a new record falls back to company 1 when no positive
                // company id was set on load.
                if (AppHelpers.MultiCompany && this.companyId < 1)
                {
                    this.companyId = 1;
                }
                this.picHint.Visible = true;
                this.mnuSave.Visible = true;
                this.mnuSaveQuote.Visible = false;
                this.mnuConvertToOrder.Visible = false;
                this.txtSubtotal.Visible = true;
                this.btnExpandNotes.Visible = false;
                this.btnCollapseNotes.Visible = false;
                this.cboSupplier.Focus();
                break;
            // An existing record needs a valid id. Without one there is nothing to show, so the
            // control detaches itself from its parent.
            case 3:
                if (this.orderId < 1)
                {
                    this.Parent.Controls.Remove(this);
                    return;
                }
                this.txtNumberLabel.Text = StringDecoder.LookupString(-1692092841);
                this.LoadOrder();
                this.pnlCover.Visible = false;
                // A loaded record cannot change supplier. The read-only name box takes the combo's
                // place, and the combo and the suggestions button are hidden.
                this.txtSupplierName.Location = this.cboSupplier.Location;
                this.cboSupplier.Visible = false;
                this.btnLoadSuggested.Visible = false;
                this.mnuSave.Visible = true;
                this.mnuSaveQuote.Visible = false;
                this.mnuConvertToOrder.Visible = false;
                this.txtSubtotal.Visible = true;
                this.btnExpandNotes.Visible = false;
                this.btnCollapseNotes.Visible = false;
                break;
            case 6:
                this.picHint.Visible = true;
                this.btnNumberHelp.Visible = true;
                this.btnClose.Enabled = false;
                this.LoadSuppliers();
                this.dtpDate.Value = DateTime.Today;
                this.dtpDelivery.Value = DateTime.Today;
                this.txtDeliveryBlank.Visible = true;
                if (this.cboSupplier.Items.Count > 1)
                {
                    this.cboSupplier.DroppedDown = true;
                }
                else
                {
                    MessageBox.Show(StringDecoder.LookupString(-1692092927), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.OpenSupplierEditor(true);
                }
                if (AppHelpers.MultiCompany && this.companyId < 1)
                {
                    this.companyId = 1;
                }
                this.lblHeading.Text = StringDecoder.LookupString(-1692092712);
                this.txtNumberLabel.Text = StringDecoder.LookupString(-1692092690);
                this.mnuSave.Visible = false;
                this.mnuSaveQuote.Visible = true;
                this.mnuConvertToOrder.Visible = true;
                this.txtSubtotal.Visible = false;
                break;
            case 7:
                if (this.orderId < 1)
                {
                    this.Parent.Controls.Remove(this);
                    return;
                }
                this.LoadOrder();
                this.pnlCover.Visible = false;
                this.txtSupplierName.Location = this.cboSupplier.Location;
                this.cboSupplier.Visible = false;
                this.btnLoadSuggested.Visible = false;
                this.lblHeading.Text = StringDecoder.LookupString(-1692018089);
                this.txtNumberLabel.Text = StringDecoder.LookupString(-1692092690);
                this.mnuSave.Visible = false;
                this.mnuSaveQuote.Visible = true;
                this.mnuConvertToOrder.Visible = true;
                this.txtSubtotal.Visible = false;
                break;
            // Any mode other than 1, 3, 6 or 7 removes the control without building it.
            default:
                this.Parent.Controls.Remove(this);
                return;
        }
        // Modes 6 and 7 have no subtotal. The grid is stretched down to the total label's top, the
        // notes panel is collapsed against the grid, the document title is replaced, and the
        // external reference row is hidden.
        if (this.GetMode() == 6 || this.GetMode() == 7)
        {
            this.grid.Height = this.txtTotalLabel.Top - this.grid.Top - 2;
            this.btnCollapseNotes_Click(null, null);
            this.txtDocumentTitle.Text = StringDecoder.LookupString(-1692092682);
            this.txtExternalRefLabel.Visible = false;
            this.txtExternalRef.Visible = false;
            this.btnExternalRefHelp.Visible = false;
        }
        // The reference combo and company button appear only when AppHelpers.cwa is set.
        // FillReferenceCombo's return value decides whether the combo and its text box are shown,
        // and the notes panel moves right of the company button when that button is visible.
        if (AppHelpers.cwa)
        {
            this.cboReference.Visible = AppHelpers.FillReferenceCombo(this.cboReference);
            this.txtReference.Visible = this.cboReference.Visible;
            if (AppHelpers.MultiCompany)
            {
                AppHelpers.ShowCompany(this.btnCompany, this.companyId);
                this.btnCompany.Visible = true;
                this.pnlNotes.Left = this.btnCompany.Right + 2;
            }
            else
            {
                this.btnCompany.Visible = false;
                this.pnlNotes.Left = this.grid.Left;
            }
        }
        else
        {
            this.cboReference.Visible = false;
            this.txtReference.Visible = false;
            this.btnCompany.Visible = false;
            this.pnlNotes.Left = this.grid.Left;
        }
        // Must come after ShowCompany, because UpdatePrefix copies the company button's text into
        // the prefix box.
        this.UpdatePrefix();
        // Runs last, so the read-only and disabled states for low access levels override any
        // enabling done above.
        this.ApplyAccessLevel();
    }

    /// <summary>
    /// Reads profile 0. Automatic numbering is on when its SecondSeriesStart is positive, and that
    /// value also becomes the minimum number. The return value tells mnuConvertToOrder_Click
    /// whether a number was assigned.
    /// </summary>
    private bool LoadProfile()
    {
        Profile profile = AppHelpers.GetProfile(0);
        this.autoNumber = profile.SecondSeriesStart > 0;
        this.minimumNumber = profile.SecondSeriesStart;
        return this.autoNumber;
    }

    /// <summary>
    /// With company prefixes, the prefix box shows the company button's text. Otherwise the prefix
    /// box is hidden and emptied, and the number box takes its left position and the date picker's
    /// width, so the header fields still line up.
    /// </summary>
    private void UpdatePrefix()
    {
        if (AppHelpers.MultiCompany && AppHelpers.UseCompanyPrefix)
        {
            this.txtPrefix.Text = this.btnCompany.Text;
            return;
        }
        this.txtPrefix.Visible = false;
        this.txtPrefix.Text = string.Empty;
        this.txtNumber.Left = this.txtPrefix.Left;
        this.txtNumber.Width = this.dtpDate.Width;
    }

    /// <summary>
    /// Sets up the state that the deferred timer_Tick relies on: the company id, and a cover panel
    /// sized to the whole control that keeps the grid out of reach until the tick has run. Modes 3
    /// and 7 hide the cover after loading; modes 1 and 6 keep it until suggested lines are loaded.
    /// </summary>
    private void RecordEditor_Load(object sender, EventArgs e)
    {
        this.companyId = AppHelpers.CurrentCompanyId;
        this.pnlCover.Top = 0;
        this.pnlCover.Left = 0;
        this.pnlCover.Width = this.Width;
        this.pnlCover.Height = this.Height;
        this.pnlCover.Visible = true;
        this.timer.Enabled = true;
        this.BackColor = AppHelpers.PanelBackColor;
        this.grid.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
        DataGridViewExtensions.SetBufferedDrawing(this.grid, true);
        // Captured before any later SetCaption call, so closing can restore it.
        this.originalCaption = AppHelpers.GetCaption(this);
        AppHelpers.ApplyTheme(this);
    }

    /// <summary>
    /// Reads the header row for orderId into the header controls, then its lines into the grid,
    /// then the supplier's details. Many controls changed here raise change events that mark the
    /// editor dirty, which is why the method ends with SetDirty(false).
    /// </summary>
    private void LoadOrder()
    {
        this.lblHeading.Text = StringDecoder.LookupString(-1692018071);
        int rowIndex = 0;
        int itemId = 0;
        int supplier = 0;
        int company = 0;
        string unit = string.Empty;
        double factor = 1d;
        this.grid.Rows.Clear();
        string detail = string.Empty;
        bool datesDiffer = false;
        string reference = string.Empty;
        if (this.mode == 3)
        {
            // In mode 3, an automatically numbered record keeps its number read-only.
            this.txtNumber.ReadOnly = this.autoNumber;
        }
        this.btnNumberHelp.Visible = false;
        double received = 0d;
        bool hasReceived = false;
        DateTime date;
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        int prefixNumber = 0;
        command.CommandText = StringDecoder.LookupString(-1692092774) + this.orderId;
        IDataReader reader = command.ExecuteReader();
        if (reader.Read())
        {
            // A positive numeric number is shown padded to four digits, so 42 becomes 0042 and
            // 12345 stays 12345. Otherwise the stored text number is shown as it is.
            prefixNumber = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692053432)]));
            if (prefixNumber > 0)
            {
                this.txtNumber.Text = prefixNumber.ToString().PadLeft(4, '0');
            }
            else
            {
                this.txtNumber.Text = string.Concat(reader[StringDecoder.LookupString(-1692053423)]);
            }
            this.dtpDate.Text = string.Concat(reader[StringDecoder.LookupString(-1692053565)]);
            // Only years 2001 to 2048 count as a real date. SaveOrder writes 2000-01-01 for "no
            // date", so that value reads back here as a blank delivery date with the overlay
            // shown.
            if (DateTime.TryParse(string.Concat(reader[StringDecoder.LookupString(-1692015201)]), out date) && date.Year > 2000 && date.Year < 2049)
            {
                this.dtpDelivery.Value = date;
                this.txtDeliveryBlank.Visible = false;
                this.hasDeliveryDate = true;
            }
            else
            {
                this.dtpDelivery.Value = DateTime.Today;
                this.txtDeliveryBlank.Visible = true;
            }
            this.txtExternalRef.Text = string.Concat(reader[StringDecoder.LookupString(-1692053546)]);
            supplier = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692053555)]));
            company = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692053532)]));
            this.txtNotes.Text = string.Concat(reader[StringDecoder.LookupString(-1692012252)]);
            this.txtCharge1Label.Text = string.Concat(reader[StringDecoder.LookupString(-1692092535)]);
            this.txtCharge1.Text = AppHelpers.FormatNumber(string.Concat(reader[StringDecoder.LookupString(-1692092513)]), AppHelpers.NumberFormat);
            this.txtCharge2Label.Text = string.Concat(reader[StringDecoder.LookupString(-1692092499)]);
            this.txtCharge2.Text = AppHelpers.FormatNumber(string.Concat(reader[StringDecoder.LookupString(-1692092509)]), AppHelpers.NumberFormat);
            reference = string.Concat(reader[StringDecoder.LookupString(-1692060123)]).Trim();
            this.txtPrefix.Text = string.Concat(reader[StringDecoder.LookupString(-1692033532)]);
        }
        else
        {
            reader.Close();
            string kind = StringDecoder.LookupString(-1692018071);
            if (this.GetMode() == 6 || this.GetMode() == 7)
            {
                kind = StringDecoder.LookupString(-1692018089);
            }
            string message = StringDecoder.LookupString(-1692088693) + kind + StringDecoder.LookupString(-1692092495);
            command.CommandText = StringDecoder.LookupString(-1692093329) + this.orderId;
            reader = command.ExecuteReader();
            if (reader.Read())
            {
                string action = string.Concat(reader[StringDecoder.LookupString(-1692060515)]);
                if ((action == StringDecoder.LookupString(-1692076135) || action == StringDecoder.LookupString(-1692018089))
                    && string.Concat(reader[StringDecoder.LookupString(-1692060169)]) == StringDecoder.LookupString(-1692079290))
                {
                    message = string.Concat(new object[]
                    {
                        StringDecoder.LookupString(-1692088693),
                        kind,
                        StringDecoder.LookupString(-1692093247),
                        reader[StringDecoder.LookupString(-1692060325)],
                        StringDecoder.LookupString(-1692093193),
                        reader[StringDecoder.LookupString(-1692060342)]
                    });
                }
            }
            DatabaseHelper.CloseConnection(connection);
            MessageBox.Show(message);
            return;
        }
        reader.Close();
        // Each line becomes one grid row. rowIndex tracks the row just added, and column 1 shows a
        // running 1-based number.
        command.CommandText = StringDecoder.LookupString(-1692093312) + this.orderId + StringDecoder.LookupString(-1692033259);
        reader = command.ExecuteReader();
        while (reader.Read())
        {
            this.grid.Rows.Add();
            this.grid[1, rowIndex].Value = rowIndex + 1;
            this.grid[0, rowIndex].Value = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692015172)]));
            this.grid[2, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692053626)]);
            this.grid[2, rowIndex].ReadOnly = false;
            this.grid[2, rowIndex].Style.BackColor = Color.Khaki;
            // Column 3 becomes a button cell. grid_CellClick recognises it by this text and opens
            // the row menu.
            this.grid[3, rowIndex] = new DataGridViewButtonCell();
            this.grid[3, rowIndex].Value = StringDecoder.LookupString(-1692017393);
            itemId = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692052489)]));
            this.grid[4, rowIndex].Value = itemId;
            // The item id in column 4 decides the row kind. 0 gets an empty name and a fixed
            // detail text. -1 is a free line whose name, code, detail and unit cells are editable.
            // A positive id shows the item's name with its stored detail appended between two
            // fixed strings.
            if (itemId == 0)
            {
                this.grid[5, rowIndex].Value = string.Empty;
                this.grid[7, rowIndex].Value = StringDecoder.LookupString(-1692054459);
            }
            else if (itemId == -1)
            {
                this.grid[5, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692053616)]);
                this.grid[7, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692053593)]);
                // Khaki marks an editable cell. grid_CellEnter also takes a khaki unit cell as the
                // signal to open the unit panel.
                this.grid[5, rowIndex].ReadOnly = false;
                this.grid[5, rowIndex].Style.BackColor = Color.Khaki;
                this.grid[6, rowIndex].ReadOnly = false;
                this.grid[6, rowIndex].Style.BackColor = Color.Khaki;
                this.grid[7, rowIndex].ReadOnly = false;
                this.grid[7, rowIndex].Style.BackColor = Color.Khaki;
                this.grid[10, rowIndex].ReadOnly = false;
                this.grid[10, rowIndex].Style.BackColor = Color.Khaki;
            }
            else
            {
                this.grid[5, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692017179)]);
                detail = string.Concat(reader[StringDecoder.LookupString(-1692017163)]).Trim();
                if (detail != string.Empty)
                {
                    DataGridViewCell nameCell = this.grid[5, rowIndex];
                    nameCell.Value = nameCell.Value + StringDecoder.LookupString(-1692034558) + detail + StringDecoder.LookupString(-1692019251);
                }
                this.grid[7, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692017265)]);
            }
            this.grid[6, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692052549)]);
            unit = string.Concat(reader[StringDecoder.LookupString(-1692018000)]);
            factor = AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692017846)]));
            this.grid[8, rowIndex].Value = unit;
            this.grid[9, rowIndex].Value = AppHelpers.FormatNumber(factor, StringDecoder.LookupString(-1692013242));
            // The unit text shows the factor only when the factor is above 1. A unit with factor
            // 12 shows the unit, a fixed separator, 12 and a fixed suffix, while factor 1 shows
            // the bare unit. Columns 8 and 9 keep the raw unit and factor for saving.
            if (factor > 1d)
            {
                this.grid[10, rowIndex].Value = unit + StringDecoder.LookupString(-1692054498) + AppHelpers.FormatNumber(factor, StringDecoder.LookupString(-1692013242)) + StringDecoder.LookupString(-1692023870);
            }
            else
            {
                this.grid[10, rowIndex].Value = unit;
            }
            this.grid[11, rowIndex].Value = AppHelpers.FormatNumber(string.Concat(reader[StringDecoder.LookupString(-1692052601)]), StringDecoder.LookupString(-1692013242));
            received = AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692052581)]));
            // Any non-zero received quantity later relabels the quantity column and shows column
            // 12.
            if (received != 0d)
            {
                hasReceived = true;
            }
            this.grid[12, rowIndex].Value = AppHelpers.FormatNumber(received.ToString(), StringDecoder.LookupString(-1692013242));
            this.grid[14, rowIndex].Value = AppHelpers.FormatNumber(string.Concat(reader[StringDecoder.LookupString(-1692054511)]), AppHelpers.NumberFormat);
            // A valid line date that differs from the header delivery picker marks the lines as
            // having mixed dates. When the header had no date the picker holds today, so any real
            // line date other than today also counts as different.
            if (DateTime.TryParse(string.Concat(reader[StringDecoder.LookupString(-1692053403)]), out date) && date.Year > 2000 && date.Year < 2049)
            {
                if (date != this.dtpDelivery.Value)
                {
                    datesDiffer = true;
                }
                this.grid[13, rowIndex].Value = date;
            }
            // In mode 7, a line whose field equals a fixed value gets the marker in hidden column
            // 16. Save and SaveNewItems read that marker as a supplier link still to be created.
            if (this.mode == 7 && string.Concat(reader[StringDecoder.LookupString(-1692095922)]) == StringDecoder.LookupString(-1692017371))
            {
                this.grid[16, rowIndex].Value = StringDecoder.LookupString(-1692015809);
            }
            this.grid[17, rowIndex].Value = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692054489)]));
            rowIndex++;
        }
        DatabaseHelper.CloseConnection(connection);
        // Runs after this connection is closed, because LoadSupplier opens its own. It also
        // overwrites txtReference, which is why the header's own reference is applied further
        // down.
        this.LoadSupplier(supplier);
        if (this.mode == 7)
        {
            AppHelpers.SetCaption(this, StringDecoder.LookupString(-1692095910) + this.txtNumber.Text);
        }
        else
        {
            AppHelpers.SetCaption(this, StringDecoder.LookupString(-1692053412) + this.txtNumber.Text);
        }
        // The quantity header is renamed and the received column shown only when some line has a
        // receipt.
        if (hasReceived)
        {
            this.grid.Columns[11].HeaderText = StringDecoder.LookupString(-1692055172);
            this.grid.Columns[12].Visible = true;
        }
        // Mixed dates switch the editor to per-line delivery: the header date is hidden, column 13
        // is shown, and the single-delivery menu item is unchecked, the same state
        // mnuSingleDelivery_Click produces.
        if (datesDiffer)
        {
            this.txtDeliveryLabel.Visible = false;
            this.btnDeliveryHelp.Visible = false;
            this.dtpDelivery.Visible = false;
            this.mnuSingleDelivery.Checked = false;
            this.grid.Columns[13].Visible = true;
            this.hasDeliveryDate = false;
        }
        else
        {
            this.txtDeliveryLabel.Visible = true;
            this.btnDeliveryHelp.Visible = true;
            this.dtpDelivery.Visible = true;
            this.mnuSingleDelivery.Checked = true;
            this.grid.Columns[13].Visible = false;
        }
        if (company < 1)
        {
            company = 1;
        }
        this.companyId = company;
        // Set after LoadSupplier, so the record's own reference replaces the supplier's.
        this.txtReference.Text = reference;
        if (this.mode == 3)
        {
            this.mnuCopyAsNew.Visible = true;
        }
        // Clears the dirty flag that the control updates above set through their change handlers.
        this.SetDirty(false);
    }

    /// <summary>
    /// Defines the grid's columns by index while tab switching is locked, then applies the column
    /// widths stored for the mode.
    /// </summary>
    private void SetupColumns()
    {
        AppHelpers.LockTabs(true);
        // Column roles as the rest of the class uses them: 0 line id, 1 row number, 2 note, 3 menu
        // button, 4 item id, 5 name, 6 code, 7 detail, 8 unit, 9 factor, 10 unit shown with its
        // factor, 11 quantity, 12 received, 13 line delivery date, 14 price, 15 amount, 16 link
        // marker, 17 link id.
        this.grid.ColumnCount = 18;
        this.grid.Columns[0].HeaderText = StringDecoder.LookupString(-1692015172);
        this.grid.Columns[0].Width = 50;
        this.grid.Columns[0].ReadOnly = true;
        this.grid.Columns[0].Visible = false;
        this.grid.Columns[1].HeaderText = StringDecoder.LookupString(-1692012564);
        this.grid.Columns[1].Width = 50;
        this.grid.Columns[1].ReadOnly = true;
        this.grid.Columns[2].HeaderText = StringDecoder.LookupString(-1692012575);
        this.grid.Columns[2].Width = 50;
        this.grid.Columns[4].HeaderText = StringDecoder.LookupString(-1692017954);
        this.grid.Columns[4].Width = 50;
        this.grid.Columns[4].ReadOnly = true;
        this.grid.Columns[4].Visible = false;
        this.grid.Columns[3].HeaderText = string.Empty;
        this.grid.Columns[3].Width = 25;
        this.grid.Columns[5].HeaderText = StringDecoder.LookupString(-1692017939);
        this.grid.Columns[5].Width = 150;
        this.grid.Columns[5].ReadOnly = true;
        this.grid.Columns[6].HeaderText = StringDecoder.LookupString(-1692018036);
        this.grid.Columns[6].Width = 150;
        this.grid.Columns[6].ReadOnly = true;
        this.grid.Columns[7].HeaderText = StringDecoder.LookupString(-1692018031);
        this.grid.Columns[7].Width = 300;
        this.grid.Columns[7].ReadOnly = true;
        this.grid.Columns[8].HeaderText = string.Empty;
        this.grid.Columns[8].Width = 25;
        this.grid.Columns[8].Visible = false;
        this.grid.Columns[9].HeaderText = string.Empty;
        this.grid.Columns[9].Width = 25;
        this.grid.Columns[9].Visible = false;
        this.grid.Columns[10].HeaderText = StringDecoder.LookupString(-1692018000);
        this.grid.Columns[10].Width = 80;
        this.grid.Columns[10].ReadOnly = true;
        this.grid.Columns[11].HeaderText = StringDecoder.LookupString(-1692059499);
        this.grid.Columns[11].Width = 80;
        this.grid.Columns[11].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
        this.grid.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.grid.Columns[12].HeaderText = StringDecoder.LookupString(-1692054476);
        this.grid.Columns[12].Width = 80;
        this.grid.Columns[12].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
        this.grid.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.grid.Columns[12].Visible = false;
        this.grid.Columns[12].ReadOnly = true;
        this.grid.Columns[13].HeaderText = StringDecoder.LookupString(-1692012634);
        this.grid.Columns[13].Width = 100;
        this.grid.Columns[13].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.grid.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.grid.Columns[13].DefaultCellStyle.Format = StringDecoder.LookupString(-1692012622);
        // New records hide per-line dates until the user switches single delivery off.
        if (this.mode == 1 || this.mode == 6)
        {
            this.grid.Columns[13].Visible = false;
        }
        this.grid.Columns[14].HeaderText = StringDecoder.LookupString(-1692012644);
        this.grid.Columns[14].Width = 80;
        this.grid.Columns[14].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
        this.grid.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.grid.Columns[15].HeaderText = StringDecoder.LookupString(-1692095890);
        this.grid.Columns[15].Width = 100;
        this.grid.Columns[15].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
        this.grid.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.grid.Columns[15].ReadOnly = true;
        // Modes 6 and 7 hide price and amount, so Save's money checks and the totals play no part
        // there.
        if (this.GetMode() == 6 || this.GetMode() == 7)
        {
            this.grid.Columns[14].Visible = false;
            this.grid.Columns[15].Visible = false;
        }
        this.grid.Columns[16].Visible = false;
        this.grid.Columns[17].Visible = false;
        // The grid's Name is borrowed as the key under which column widths are stored, so modes 6
        // and 7 keep widths of their own. After loading, the name returns to the default key;
        // grid_ColumnWidthChanged uses the same switch when it stores widths.
        if (this.GetMode() == 6 || this.GetMode() == 7)
        {
            this.grid.Name = StringDecoder.LookupString(-1692095902);
        }
        else
        {
            this.grid.Name = StringDecoder.LookupString(-1692095882);
        }
        AppHelpers.LoadColumnWidths(this, this.grid);
        this.grid.Name = StringDecoder.LookupString(-1692095882);
        AppHelpers.LockTabs(false);
    }

    /// <summary>
    /// The fixed first entry maps to id -2, which cboSupplier_SelectionChangeCommitted answers by
    /// opening the new-supplier editor. Every later entry is a trimmed supplier name whose id sits
    /// at the same index in supplierIds.
    /// </summary>
    private void LoadSuppliers()
    {
        this.cboSupplier.Items.Clear();
        this.supplierIds.Clear();
        this.cboSupplier.Items.Add(StringDecoder.LookupString(-1692095989));
        this.supplierIds.Add(-2);
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        command.CommandText = StringDecoder.LookupString(-1692095981);
        IDataReader reader = command.ExecuteReader();
        while (reader.Read())
        {
            this.cboSupplier.Items.Add(string.Concat(reader[StringDecoder.LookupString(-1692012311)]).Trim());
            this.supplierIds.Add((int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692014045)])));
        }
        DatabaseHelper.CloseConnection(connection);
    }

    /// <summary>
    /// Fills the supplier name and address for id. Each of the six address fields that is not empty
    /// is appended followed by a fixed separator, so empty fields leave no blank lines. supplierId
    /// and the suggestions button change only when the row exists; otherwise a message is shown and
    /// the button hidden.
    /// </summary>
    private void LoadSupplier(int id)
    {
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        command.CommandText = StringDecoder.LookupString(-1692095790) + id;
        IDataReader reader = command.ExecuteReader();
        if (reader.Read())
        {
            this.txtSupplierName.Text = string.Concat(reader[StringDecoder.LookupString(-1692012311)]);
            this.txtSupplierAddress.Text = string.Empty;
            int[] addressFields = new int[] { -1692012292, -1692012303, -1692012406, -1692012385, -1692012400, -1692012379 };
            foreach (int field in addressFields)
            {
                string line = string.Concat(reader[StringDecoder.LookupString(field)]);
                if (line != string.Empty)
                {
                    this.txtSupplierAddress.Text = this.txtSupplierAddress.Text + line + StringDecoder.LookupString(-1692016471);
                }
            }
            this.txtReference.Text = string.Concat(reader[StringDecoder.LookupString(-1692012262)]).Trim();
            DatabaseHelper.CloseConnection(connection);
            this.supplierId = id;
            this.btnLoadSuggested.Visible = true;
            return;
        }
        DatabaseHelper.CloseConnection(connection);
        MessageBox.Show(StringDecoder.LookupString(-1692095673));
        this.btnLoadSuggested.Visible = false;
    }

    /// <summary>
    /// Shows a RecordEditor2 inside pnlSupplierEditor, either for a new supplier (record id -1) or
    /// for the current one. Placing it 50 pixels up hides its top strip, and sizing the panel 20
    /// pixels shorter than the editor leaves about 30 pixels at the panel's bottom below the
    /// editor, where the bottom-anchored OK button sits.
    /// </summary>
    private void OpenSupplierEditor(bool isNew)
    {
        this.pnlSupplierEditor.Top = 5;
        this.supplierEditor = new RecordEditor2(null);
        this.supplierEditor.editMode = 1;
        if (isNew)
        {
            this.supplierEditor.recordId = -1;
        }
        else
        {
            this.supplierEditor.recordId = this.supplierId;
        }
        this.pnlSupplierEditor.Controls.Add(this.supplierEditor);
        this.supplierEditor.Top = -50;
        this.supplierEditor.Left = 0;
        this.pnlSupplierEditor.Width = this.supplierEditor.Width;
        this.pnlSupplierEditor.Height = this.supplierEditor.Height - 20;
        this.pnlSupplierEditor.Visible = true;
        this.pnlSupplierEditor.BringToFront();
        if (!isNew)
        {
            MessageBox.Show(StringDecoder.LookupString(-1692095697), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Removes and disposes the embedded editor, hides its panel and unlocks the supplier combo;
    /// OpenSupplierEditor builds a fresh editor next time.
    /// </summary>
    private void CloseSupplierEditor()
    {
        this.pnlSupplierEditor.Controls.Remove(this.supplierEditor);
        this.supplierEditor.Dispose();
        this.pnlSupplierEditor.Visible = false;
        this.cboSupplier.Enabled = true;
    }

    /// <summary>
    /// Returns the larger of the application's next order number and minimumNumber. Next 17 with
    /// minimum 1000 gives 1000; next 1200 gives 1200.
    /// </summary>
    private int NextNumber()
    {
        int next = AppHelpers.NextOrderNumber();
        if (next > this.minimumNumber)
        {
            return next;
        }
        return this.minimumNumber;
    }

    /// <summary>
    /// Save calls this for new records numbered by hand. A positive number is looked up numerically
    /// and anything else as escaped text. A non-null scalar means the number is already in use, and
    /// the user's Yes lets the save go on anyway. Returns true when nothing matches.
    /// </summary>
    private bool ConfirmNumberUnique()
    {
        // The trimmed text is written back to the box, so the value that is saved is the one that
        // was checked.
        this.txtNumber.Text = this.txtNumber.Text.Trim();
        int number = (int)AppHelpers.ParseNumber(this.txtNumber.Text);
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        if (number > 0)
        {
            command.CommandText = StringDecoder.LookupString(-1692096469) + number;
        }
        else
        {
            command.CommandText = StringDecoder.LookupString(-1692096303) + AppHelpers.EscapeSql(this.txtNumber.Text) + StringDecoder.LookupString(-1692021648);
        }
        if (command.ExecuteScalar() != null)
        {
            DatabaseHelper.CloseConnection(connection);
            return MessageBox.Show(StringDecoder.LookupString(-1692096354) + this.txtNumber.Text + StringDecoder.LookupString(-1692096321), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
        }
        DatabaseHelper.CloseConnection(connection);
        return true;
    }

    /// <summary>
    /// Replaces the grid with suggested lines for the supplier in the current company, each with a
    /// quantity counted in packs. Rows whose quantity text equals a fixed value are then removed,
    /// and a statement runs for each removed item and the company. The editor is marked dirty only
    /// when lines remain.
    /// </summary>
    private void LoadSuggestions(int supplier)
    {
        int itemId = 0;
        int rowIndex = 0;
        this.grid.Rows.Clear();
        int packSize = 0;
        string unit = string.Empty;
        double quantity = 0d;
        double target = 0d;
        double minimumOrder = 0d;
        double stock = 0d;
        double pending = 0d;
        double minimumNeed = 0d;
        double need = 0d;
        double onOrder = 0d;
        string detail = string.Empty;
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        command.CommandText = string.Concat(new object[]
        {
            StringDecoder.LookupString(-1692096253),
            this.companyId,
            StringDecoder.LookupString(-1692094775),
            supplier,
            StringDecoder.LookupString(-1692094846)
        });
        IDataReader reader = command.ExecuteReader();
        while (reader.Read())
        {
            this.grid.Rows.Add();
            this.grid[1, rowIndex].Value = rowIndex + 1;
            this.grid[0, rowIndex].Value = string.Empty;
            this.grid[3, rowIndex] = new DataGridViewButtonCell();
            this.grid[3, rowIndex].Value = StringDecoder.LookupString(-1692017393);
            this.grid[4, rowIndex].Value = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692017954)]));
            this.grid[5, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692017179)]);
            detail = string.Concat(reader[StringDecoder.LookupString(-1692017163)]).Trim();
            if (detail != string.Empty)
            {
                DataGridViewCell nameCell = this.grid[5, rowIndex];
                nameCell.Value = nameCell.Value + StringDecoder.LookupString(-1692034558) + detail + StringDecoder.LookupString(-1692019251);
            }
            this.grid[6, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692020133)]);
            this.grid[7, rowIndex].Value = string.Concat(reader[StringDecoder.LookupString(-1692017265)]);
            // Stock, target, on-order and both minimums are cut to whole numbers by the int cast;
            // only pending keeps its fraction.
            stock = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692094640)]));
            target = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692063471)]));
            pending = AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692054516)]));
            onOrder = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692094623)]));
            packSize = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692017846)]));
            // A pack size below 1 is treated as 1, which also keeps the division below from
            // dividing by zero.
            if (packSize < 1)
            {
                packSize = 1;
            }
            minimumOrder = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692094705)]));
            minimumNeed = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.LookupString(-1692063452)]));
            // Need is target minus stock plus pending minus on order. It is raised to the minimum
            // need, converted to whole packs (rounded up), and raised to the minimum order. For
            // example, target 100, stock 30, pending 10 and on order 20 give 60; a minimum need of
            // 80 makes it 80; packs of 12 give ceiling(6.67) = 7; a minimum order of 10 makes the
            // quantity 10. A need of zero or less leaves 0.
            need = target - stock + pending - onOrder;
            quantity = 0d;
            if (need > 0d)
            {
                if (minimumNeed > need)
                {
                    need = minimumNeed;
                }
                quantity = (int)Math.Ceiling(need / packSize);
                if (minimumOrder > quantity)
                {
                    quantity = minimumOrder;
                }
            }
            this.grid[11, rowIndex].Value = quantity.ToString();
            unit = string.Concat(reader[StringDecoder.LookupString(-1692020123)]);
            this.grid[8, rowIndex].Value = unit;
            this.grid[9, rowIndex].Value = packSize.ToString();
            if (packSize > 1)
            {
                this.grid[10, rowIndex].Value = string.Concat(new object[]
                {
                    unit,
                    StringDecoder.LookupString(-1692054498),
                    packSize,
                    StringDecoder.LookupString(-1692023870)
                });
            }
            else
            {
                this.grid[10, rowIndex].Value = unit;
            }
            this.grid[14, rowIndex].Value = AppHelpers.FormatNumber(string.Concat(reader[StringDecoder.LookupString(-1692020104)]), AppHelpers.NumberFormat);
            rowIndex++;
        }
        reader.Close();
        // Walks backwards, so RemoveAt does not shift rows still to be visited.
        for (rowIndex = this.grid.RowCount - 1; rowIndex > -1; rowIndex--)
        {
            itemId = (int)AppHelpers.ParseNumber(string.Concat(this.grid[4, rowIndex].Value));
            if (string.Concat(this.grid[11, rowIndex].Value) == StringDecoder.LookupString(-1692017347))
            {
                command.CommandText = string.Concat(new object[]
                {
                    StringDecoder.LookupString(-1692094692),
                    this.companyId,
                    StringDecoder.LookupString(-1692094486),
                    itemId
                });
                command.ExecuteNonQuery();
                this.grid.Rows.RemoveAt(rowIndex);
            }
        }
        DatabaseHelper.CloseConnection(connection);
        this.SetDirty(this.grid.RowCount > 0);
    }

    /// <summary>
    /// Opening the picker counts as choosing a delivery date, so the blank overlay is hidden.
    /// </summary>
    private void dtpDelivery_DropDown(object sender, EventArgs e)
    {
        this.txtDeliveryBlank.Visible = false;
        this.hasDeliveryDate = true;
    }

    /// <summary>
    /// Backspace returns to "no delivery date" by showing the overlay. The picker's value is left
    /// unchanged, and SaveOrder ignores it while the overlay is visible.
    /// </summary>
    private void dtpDelivery_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\b')
        {
            this.txtDeliveryBlank.Visible = true;
            this.hasDeliveryDate = false;
            this.SetDirty(true);
        }
    }

    /// <summary>
    /// Only the first change writes the flag; later changes find it already set.
    /// </summary>
    private void dtpDelivery_ValueChanged(object sender, EventArgs e)
    {
        if (!this.IsDirty())
        {
            this.SetDirty(true);
        }
    }

    /// <summary>
    /// Needs access level 2. Any earlier search panel is disposed, and the new one gets a Range
    /// with EditorKind.Sales as its source, the supplier id as Start and the company id as End.
    /// </summary>
    private void btnSearch_Click(object sender, EventArgs e)
    {
        if (AppHelpers.CurrentUser.AccessLevel < 2)
        {
            AppHelpers.ShowAccessDenied(this.btnSearch.Parent, 2, this.btnSearch.Location);
            return;
        }
        this.picHint.Visible = false;
        if (this.searchPanel != null)
        {
            this.searchPanel.Dispose();
        }
        Range range = default(Range);
        range.Source = EditorKind.Sales;
        range.Start = this.supplierId;
        range.End = this.companyId;
        this.searchPanel = new SearchPanel(range);
        this.Controls.Add(this.searchPanel);
    }

    /// <summary>
    /// Below access level 2 the editor becomes view-only. The loop reaches only text boxes placed
    /// directly on this control; those inside the header and notes panels are not in this.Controls,
    /// which is why the number, prefix and notes boxes are disabled one by one.
    /// </summary>
    private void ApplyAccessLevel()
    {
        if (AppHelpers.CurrentUser.AccessLevel < 2)
        {
            foreach (Control control in this.Controls)
            {
                TextBox textBox = control as TextBox;
                if (textBox != null)
                {
                    textBox.ReadOnly = true;
                }
            }
            this.cboReference.Enabled = false;
            this.dtpDate.Enabled = false;
            this.dtpDelivery.Enabled = false;
            this.txtDeliveryBlank.Enabled = false;
            this.txtPrefix.Enabled = false;
            this.txtNumber.Enabled = false;
            this.txtNotes.Enabled = false;
            this.grid.ReadOnly = true;
            this.mnuSingleDelivery.Enabled = false;
            this.mnuCopyAsNew.Enabled = false;
        }
    }

    /// <summary>
    /// Appends a row built from a row of another grid whose columns differ. Template column 3 is
    /// the item id, 4 the name, 5 extra name text, 6 the code, 7 the detail, 10 the unit, 11 the
    /// factor, 12 the price, 13 the quantity and 19 the link id.
    /// </summary>
    public void AddRowFromTemplate(DataGridViewRow template)
    {
        this.grid.Rows.Add();
        int row = this.grid.RowCount - 1;
        this.grid[0, row].Value = StringDecoder.LookupString(-1692017347);
        this.grid[2, row].Style.BackColor = Color.Khaki;
        int itemId = (int)AppHelpers.ParseNumber(string.Concat(template.Cells[3].Value));
        this.grid[4, row].Value = itemId;
        // Item id -1 or 0 gets a fixed placeholder name and editable khaki name, code and detail
        // cells. Save rejects an item-0 row whose name still equals that placeholder. Id 0 is also
        // marked in column 16, so after the item is created SaveNewItems adds a supplier link for
        // it.
        if (itemId == -1 || itemId == 0)
        {
            this.grid[5, row].Value = itemId == -1 ? StringDecoder.LookupString(-1692017378) : StringDecoder.LookupString(-1692017355);
            this.grid[5, row].ReadOnly = false;
            this.grid[5, row].Style.BackColor = Color.Khaki;
            this.grid[6, row].ReadOnly = false;
            this.grid[6, row].Style.BackColor = Color.Khaki;
            this.grid[7, row].ReadOnly = false;
            this.grid[7, row].Style.BackColor = Color.Khaki;
            this.grid[10, row].Style.BackColor = Color.Khaki;
            if (itemId == 0)
            {
                this.grid[16, row].Value = StringDecoder.LookupString(-1692015809);
            }
        }
        else
        {
            this.grid[5, row].ReadOnly = true;
            this.grid[6, row].ReadOnly = true;
            this.grid[7, row].ReadOnly = true;
            this.grid[5, row].Value = template.Cells[4].Value;
            if (string.Concat(template.Cells[5].Value) != string.Empty)
            {
                DataGridViewCell nameCell = this.grid[5, row];
                nameCell.Value = nameCell.Value + StringDecoder.LookupString(-1692015826) + template.Cells[5].Value + StringDecoder.LookupString(-1692019251);
            }
            this.grid[16, row].Value = string.Empty;
        }
        this.grid[3, row] = new DataGridViewButtonCell();
        this.grid[3, row].Value = StringDecoder.LookupString(-1692017393);
        this.grid[6, row].Value = template.Cells[6].Value;
        this.grid[7, row].Value = template.Cells[7].Value;
        double factor = AppHelpers.ParseNumber(string.Concat(template.Cells[11].Value));
        string unit = string.Concat(template.Cells[10].Value);
        // Any factor other than 1 is shown with the unit: factor 6 gives the unit, a separator, 6
        // and the suffix.
        if (factor != 1d)
        {
            this.grid[10, row].Value = unit + StringDecoder.LookupString(-1692054498) + AppHelpers.FormatNumber(factor, StringDecoder.LookupString(-1692020206)) + StringDecoder.LookupString(-1692023870);
        }
        else
        {
            this.grid[10, row].Value = unit;
        }
        this.grid[8, row].Value = unit;
        this.grid[9, row].Value = AppHelpers.FormatNumber(factor, StringDecoder.LookupString(-1692020206)) ?? string.Empty;
        // A missing or non-positive quantity becomes 1.
        double quantity = AppHelpers.ParseNumber(string.Concat(template.Cells[13].Value));
        if (quantity <= 0d)
        {
            quantity = 1d;
        }
        this.grid[11, row].Value = quantity;
        this.grid[11, row].Style.BackColor = Color.Khaki;
        this.grid[14, row].Value = template.Cells[12].Value;
        this.grid[14, row].Style.BackColor = Color.Khaki;
        this.grid[17, row].Value = template.Cells[19].Value;
        this.grid.CurrentCell = this.grid[5, row];
        // Column 1 is not filled above. Renumbering sets this row's number together with the
        // numbers of all other visible rows.
        this.RenumberRows();
        // An existing item without a supplier link (template link id 0) is marked in column 16 so
        // SaveNewItems creates the link. Its code becomes editable, and its khaki unit cell opens
        // the unit panel.
        if (itemId > 0 && (int)AppHelpers.ParseNumber(string.Concat(template.Cells[19].Value)) == 0)
        {
            this.grid[16, row].Value = StringDecoder.LookupString(-1692015809);
            this.grid[6, row].Style.BackColor = Color.Khaki;
            this.grid[6, row].ReadOnly = false;
            this.grid[10, row].Style.BackColor = Color.Khaki;
        }
    }

    /// <summary>
    /// Numbers visible rows 1, 2, 3 in grid order. Hidden rows, which are saved lines deleted in
    /// this session, are skipped and keep their old number; visible, hidden, visible gets 1,
    /// unchanged, 2.
    /// </summary>
    private void RenumberRows()
    {
        int number = 0;
        for (int row = 0; row < this.grid.RowCount; row++)
        {
            if (this.grid.Rows[row].Visible)
            {
                number++;
                this.grid[1, row].Value = number;
            }
        }
    }

    /// <summary>
    /// The subtotal adds column 15 of visible rows only, so deleted lines drop out at once. The
    /// total parses the formatted subtotal back and adds both charge boxes; a subtotal of 120 with
    /// charges of 15 and 5 gives 140. Every call marks the editor dirty.
    /// </summary>
    private void UpdateTotals()
    {
        double subtotal = 0d;
        for (int row = 0; row < this.grid.RowCount; row++)
        {
            if (this.grid.Rows[row].Visible)
            {
                subtotal += AppHelpers.ParseNumber(string.Concat(this.grid[15, row].Value));
            }
        }
        this.txtSubtotal.Text = string.Format(StringDecoder.LookupString(-1692035100), subtotal);
        this.txtTotal.Text = string.Format(StringDecoder.LookupString(-1692035100), AppHelpers.ParseNumber(this.txtSubtotal.Text) + AppHelpers.ParseNumber(this.txtCharge1.Text) + AppHelpers.ParseNumber(this.txtCharge2.Text));
        this.SetDirty(true);
    }

    /// <summary>
    /// A change to quantity or price recomputes that row's amount (3 × 2.5 = 7.5) and then the
    /// totals. Writing column 15 raises this event again, but for a column other than 11 or 14, so
    /// it stops there.
    /// </summary>
    private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
        int column = e.ColumnIndex;
        int row = e.RowIndex;
        if (row < 0)
        {
            return;
        }
        if (column == 11 || column == 14)
        {
            double quantity = AppHelpers.ParseNumber(string.Concat(this.grid[11, row].Value));
            double price = AppHelpers.ParseNumber(string.Concat(this.grid[14, row].Value));
            this.grid[15, row].Value = AppHelpers.FormatNumber(quantity * price, AppHelpers.NumberFormat);
            this.UpdateTotals();
        }
    }

    /// <summary>
    /// Writes the header and every line in one transaction. Returns an empty string on success or
    /// an error text. The header's delivery date and all-received flag are derived from the grid
    /// before connecting, and orderId changes only after a successful commit.
    /// </summary>
    private string SaveOrder()
    {
        int savedId = this.orderId;
        double quantity = 0d;
        double received = 0d;
        int allReceived = 1;
        // 2049-01-01 is a sentinel above every accepted date, used for the earliest-date search
        // below. 2000-01-01 is what the database receives for "no date".
        DateTime deliveryDate = new DateTime(2049, 1, 1);
        DateTime rowDate = new DateTime(2000, 1, 1);
        int row;
        // Single delivery copies the header date, or 2000-01-01 when the date is blank or out of
        // range, into column 13 of every row, hidden ones included.
        if (this.mnuSingleDelivery.Checked)
        {
            if (!this.txtDeliveryBlank.Visible && this.dtpDelivery.Value.Year > 2000 && this.dtpDelivery.Value.Year < 2049)
            {
                deliveryDate = this.dtpDelivery.Value;
            }
            else
            {
                deliveryDate = new DateTime(2000, 1, 1);
            }
            for (row = 0; row < this.grid.RowCount; row++)
            {
                this.grid[13, row].Value = deliveryDate;
                // allReceived stays 1 only while each row's quantity and received quantity are
                // equal once both are formatted with the same pattern. The first mismatch sets 0
                // and stops further comparison.
                if (allReceived == 1)
                {
                    quantity = AppHelpers.ParseNumber(AppHelpers.FormatNumber(this.grid[11, row].Value, StringDecoder.LookupString(-1692013242)));
                    received = AppHelpers.ParseNumber(AppHelpers.FormatNumber(this.grid[12, row].Value, StringDecoder.LookupString(-1692013242)));
                    if (AppHelpers.FormatNumber(quantity, StringDecoder.LookupString(-1692017221)) != AppHelpers.FormatNumber(received, StringDecoder.LookupString(-1692017221)))
                    {
                        allReceived = 0;
                    }
                }
            }
        }
        else
        {
            for (row = 0; row < this.grid.RowCount; row++)
            {
                // With per-line dates, the header takes the earliest valid date among rows still
                // outstanding (quantity above received). Open rows dated 5 March and 2 April, plus
                // a fully received row dated 1 February, give 5 March.
                if (AppHelpers.ParseNumber(string.Concat(this.grid[11, row].Value)) > AppHelpers.ParseNumber(string.Concat(this.grid[12, row].Value))
                    && DateTime.TryParse(string.Concat(this.grid[13, row].Value), out rowDate)
                    && rowDate.Year > 2000 && rowDate.Year < 2049 && rowDate < deliveryDate)
                {
                    deliveryDate = rowDate;
                }
                if (allReceived == 1)
                {
                    quantity = AppHelpers.ParseNumber(AppHelpers.FormatNumber(this.grid[11, row].Value, StringDecoder.LookupString(-1692013242)));
                    received = AppHelpers.ParseNumber(AppHelpers.FormatNumber(this.grid[12, row].Value, StringDecoder.LookupString(-1692013242)));
                    if (AppHelpers.FormatNumber(quantity, StringDecoder.LookupString(-1692017221)) != AppHelpers.FormatNumber(received, StringDecoder.LookupString(-1692017221)))
                    {
                        allReceived = 0;
                    }
                }
            }
        }
        // When no outstanding dated row exists the sentinel is still in place, and it is stored as
        // 2000-01-01.
        if (deliveryDate.Year == 2049)
        {
            deliveryDate = new DateTime(2000, 1, 1);
        }
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        command.Transaction = connection.BeginTransaction();
        try
        {
            int isQuote;
            int number;
            string numberText;
            // Modes 6 and 7 set isQuote and store the number only as text. Other modes store a
            // whole-number entry in the numeric field with empty text, and anything else as text
            // with number 0, matching how LoadOrder reads the two fields back.
            if (this.mode == 6 || this.mode == 7)
            {
                isQuote = 1;
                number = 0;
                numberText = this.txtNumber.Text;
            }
            else
            {
                isQuote = 0;
                if (AppHelpers.IsInteger(this.txtNumber.Text))
                {
                    number = (int)AppHelpers.ParseNumber(this.txtNumber.Text);
                    numberText = string.Empty;
                }
                else
                {
                    number = 0;
                    numberText = this.txtNumber.Text;
                }
            }
            // New records insert a header and take its generated id. An id below 1 throws, which
            // rolls the transaction back through the catch below.
            if (this.mode == 1 || this.mode == 6)
            {
                command.CommandText = string.Concat(new object[]
                {
                    StringDecoder.LookupString(-1692094563), isQuote,
                    StringDecoder.LookupString(-1692019370), this.supplierId,
                    StringDecoder.LookupString(-1692019370), number,
                    StringDecoder.LookupString(-1692024010), AppHelpers.EscapeSql(numberText),
                    StringDecoder.LookupString(-1692021324), AppHelpers.ToSqlDate(this.dtpDate),
                    StringDecoder.LookupString(-1692019370), allReceived,
                    StringDecoder.LookupString(-1692019370), AppHelpers.ToSqlDate(deliveryDate),
                    StringDecoder.LookupString(-1692019370), this.companyId,
                    StringDecoder.LookupString(-1692024010), AppHelpers.EscapeSql(this.txtNotes.Text.Trim()),
                    StringDecoder.LookupString(-1692024228), AppHelpers.EscapeSql(this.txtCharge1Label.Text),
                    StringDecoder.LookupString(-1692021324), AppHelpers.ToSqlNumber(this.txtCharge1.Text),
                    StringDecoder.LookupString(-1692024010), AppHelpers.EscapeSql(this.txtCharge2Label.Text),
                    StringDecoder.LookupString(-1692021324), AppHelpers.ToSqlNumber(this.txtCharge2.Text),
                    StringDecoder.LookupString(-1692024010), AppHelpers.EscapeSql(this.txtReference.Text),
                    StringDecoder.LookupString(-1692024228), AppHelpers.EscapeSql(this.txtExternalRef.Text),
                    StringDecoder.LookupString(-1692024234)
                });
                command.ExecuteNonQuery();
                int newId = DatabaseHelper.GetLastInsertId(command);
                if (newId < 1)
                {
                    throw new InvalidOperationException(StringDecoder.LookupString(-1692095438) + newId);
                }
                savedId = newId;
            }
            else
            {
                command.CommandText = string.Concat(new object[]
                {
                    StringDecoder.LookupString(-1692095331), isQuote,
                    StringDecoder.LookupString(-1692095304), number,
                    StringDecoder.LookupString(-1692095157), AppHelpers.EscapeSql(numberText),
                    StringDecoder.LookupString(-1692095147), this.supplierId,
                    StringDecoder.LookupString(-1692095135), this.companyId,
                    StringDecoder.LookupString(-1692095118), AppHelpers.ToSqlDate(this.dtpDate),
                    StringDecoder.LookupString(-1692037025), AppHelpers.ToSqlDate(deliveryDate),
                    StringDecoder.LookupString(-1692095204), allReceived,
                    StringDecoder.LookupString(-1692095190), AppHelpers.EscapeSql(this.txtNotes.Text),
                    StringDecoder.LookupString(-1692095178), AppHelpers.EscapeSql(this.txtCharge1Label.Text),
                    StringDecoder.LookupString(-1692095011), AppHelpers.ToSqlNumber(this.txtCharge1.Text),
                    StringDecoder.LookupString(-1692094999), AppHelpers.EscapeSql(this.txtCharge2Label.Text),
                    StringDecoder.LookupString(-1692094987), AppHelpers.ToSqlNumber(this.txtCharge2.Text),
                    StringDecoder.LookupString(-1692095103), AppHelpers.EscapeSql(this.txtReference.Text),
                    StringDecoder.LookupString(-1692095058), AppHelpers.EscapeSql(this.txtExternalRef.Text),
                    StringDecoder.LookupString(-1692095051), savedId
                });
                command.ExecuteNonQuery();
            }
            // Every row is visited, hidden ones included, because hidden rows carry deletions.
            for (row = 0; row < this.grid.RowCount; row++)
            {
                int lineNumber = (int)AppHelpers.ParseNumber(string.Concat(this.grid[1, row].Value));
                string note = string.Concat(this.grid[2, row].Value);
                int lineId = (int)AppHelpers.ParseNumber(string.Concat(this.grid[0, row].Value));
                int itemId = (int)AppHelpers.ParseNumber(string.Concat(this.grid[4, row].Value));
                // The quantity is formatted with the fixed pattern and parsed back, so the stored
                // value is rounded the same way the grid shows it.
                quantity = AppHelpers.ParseNumber(AppHelpers.FormatNumber(this.grid[11, row].Value, StringDecoder.LookupString(-1692013242)));
                int isNew = 0;
                if (string.Concat(this.grid[16, row].Value) == StringDecoder.LookupString(-1692015809))
                {
                    isNew = 1;
                }
                string freeName;
                string freeDetail;
                // Free lines (negative item id) store their own name and detail, and their line
                // number is offset by 9,000,000, so row 3 is stored as 9000003.
                if (itemId < 0)
                {
                    freeName = string.Concat(this.grid[5, row].Value);
                    freeDetail = string.Concat(this.grid[7, row].Value);
                    lineNumber += 9000000;
                }
                else
                {
                    freeName = string.Empty;
                    freeDetail = string.Empty;
                }
                double factor = AppHelpers.ParseNumber(string.Concat(this.grid[9, row].Value));
                string unit = AppHelpers.EscapeSql(string.Concat(this.grid[8, row].Value));
                double price = AppHelpers.ParseNumber(string.Concat(this.grid[14, row].Value));
                string code = AppHelpers.EscapeSql(string.Concat(this.grid[6, row].Value));
                DateTime lineDate;
                // Line dates outside 2001 to 2048 are stored as the 2000-01-01 "no date" value.
                if (DateTime.TryParse(string.Concat(this.grid[13, row].Value), out rowDate) && rowDate.Year > 2000 && rowDate.Year < 2049)
                {
                    lineDate = rowDate;
                }
                else
                {
                    lineDate = new DateTime(2000, 1, 1);
                }
                int linkId = (int)AppHelpers.ParseNumber(string.Concat(this.grid[17, row].Value));
                bool visible = this.grid.Rows[row].Visible;
                // Rows never saved (line id 0) are inserted only when visible. Saved rows are
                // updated when visible and deleted when hidden, which is how mnuDeleteRow's hiding
                // reaches the database.
                if (lineId == 0)
                {
                    if (visible)
                    {
                        command.CommandText = string.Concat(new object[]
                        {
                            StringDecoder.LookupString(-1692097953), savedId,
                            StringDecoder.LookupString(-1692024010), AppHelpers.EscapeSql(numberText),
                            StringDecoder.LookupString(-1692021324), itemId,
                            StringDecoder.LookupString(-1692024010), code,
                            StringDecoder.LookupString(-1692024228), unit,
                            StringDecoder.LookupString(-1692021324), AppHelpers.ToSqlNumber(factor),
                            StringDecoder.LookupString(-1692019370), AppHelpers.ToSqlNumber(quantity),
                            StringDecoder.LookupString(-1692097893), AppHelpers.EscapeSql(note),
                            StringDecoder.LookupString(-1692021324), AppHelpers.ToSqlNumber(price),
                            StringDecoder.LookupString(-1692019370), AppHelpers.ToSqlDate(lineDate),
                            StringDecoder.LookupString(-1692024010), AppHelpers.EscapeSql(freeName),
                            StringDecoder.LookupString(-1692024228), AppHelpers.EscapeSql(freeDetail),
                            StringDecoder.LookupString(-1692021324), lineNumber,
                            StringDecoder.LookupString(-1692019370), isNew,
                            StringDecoder.LookupString(-1692019370), linkId,
                            StringDecoder.LookupString(-1692023870)
                        });
                        command.ExecuteNonQuery();
                    }
                }
                else
                {
                    if (visible)
                    {
                        command.CommandText = string.Concat(new object[]
                        {
                            StringDecoder.LookupString(-1692097876), AppHelpers.EscapeSql(numberText),
                            StringDecoder.LookupString(-1692097723), code,
                            StringDecoder.LookupString(-1692097709), AppHelpers.ToSqlNumber(quantity),
                            StringDecoder.LookupString(-1692097667), AppHelpers.EscapeSql(note),
                            StringDecoder.LookupString(-1692097787), AppHelpers.ToSqlNumber(price),
                            StringDecoder.LookupString(-1692097775), AppHelpers.ToSqlDate(lineDate),
                            StringDecoder.LookupString(-1692097730), AppHelpers.EscapeSql(freeName),
                            StringDecoder.LookupString(-1692097589), AppHelpers.EscapeSql(freeDetail),
                            StringDecoder.LookupString(-1692097578), lineNumber,
                            StringDecoder.LookupString(-1692097566), isNew,
                            StringDecoder.LookupString(-1692097659), linkId,
                            StringDecoder.LookupString(-1692038438), lineId
                        });
                    }
                    else
                    {
                        command.CommandText = StringDecoder.LookupString(-1692097647) + lineId;
                    }
                    command.ExecuteNonQuery();
                }
                // When isQuote is 0, one more statement runs for each row's item id and company,
                // hidden rows included.
                if (isQuote == 0)
                {
                    command.CommandText = string.Concat(new object[]
                    {
                        StringDecoder.LookupString(-1692098489),
                        itemId,
                        StringDecoder.LookupString(-1692017681),
                        this.companyId
                    });
                    command.ExecuteNonQuery();
                }
            }
            // Commits only after the header and every line succeeded.
            command.Transaction.Commit();
            DatabaseHelper.CloseConnection(connection);
        }
        catch (Exception ex)
        {
            // Any failure rolls back everything written in this call and returns a fixed prefix
            // with the exception message, leaving orderId unchanged.
            command.Transaction.Rollback();
            DatabaseHelper.CloseConnection(connection);
            return StringDecoder.LookupString(-1692098557) + ex.Message;
        }
        if (savedId > 0)
        {
            this.orderId = savedId;
        }
        return string.Empty;
    }

    /// <summary>
    /// In mode 7 the save button opens a menu of the two save choices near the pointer instead of
    /// saving directly.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
        if (this.mode == 7)
        {
            this.saveMenu.Show(Control.MousePosition.X - 250, Control.MousePosition.Y + 15);
            return;
        }
        this.Save();
    }

    /// <summary>
    /// Validates, numbers, creates missing items, writes the record and redisplays it. Returns
    /// false with a message at the first failed step. The busy indicator, once shown, is hidden on
    /// every path out.
    /// </summary>
    private bool Save()
    {
        if (AppHelpers.CurrentUser.AccessLevel < 2)
        {
            AppHelpers.ShowAccessDenied(this.btnSave.Parent, 2, this.btnSave.Location);
            return false;
        }
        if (this.txtNumber.Text == string.Empty)
        {
            string message;
            if (this.GetMode() == 6 || this.GetMode() == 7)
            {
                message = StringDecoder.LookupString(-1692098340);
            }
            else
            {
                message = StringDecoder.LookupString(-1692098431);
            }
            MessageBox.Show(message);
            return false;
        }
        double totalQuantity = 0d;
        int row;
        for (row = 0; row < this.grid.RowCount; row++)
        {
            // Row checks and the quantity sum run only while the quantity column is shown, and
            // hidden rows are skipped.
            if (!this.grid.Columns[11].Visible)
            {
                continue;
            }
            if (!this.grid.Rows[row].Visible)
            {
                continue;
            }
            totalQuantity += AppHelpers.ParseNumber(string.Concat(this.grid[11, row].Value));
            int itemId = (int)AppHelpers.ParseNumber(string.Concat(this.grid[4, row].Value));
            // A new-item row needs a name that is not empty and is not the placeholder
            // AddRowFromTemplate writes (compared in upper case). A free line needs at least a
            // name or a code.
            if (itemId == 0)
            {
                string name = string.Concat(this.grid[5, row].Value).Trim();
                if (name == string.Empty || name.ToUpper() == StringDecoder.LookupString(-1692017355))
                {
                    MessageBox.Show(StringDecoder.LookupString(-1692098097) + this.itemWord + StringDecoder.LookupString(-1692098096), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            else if (itemId == -1 && string.Concat(this.grid[5, row].Value).Trim() == string.Empty && string.Concat(this.grid[6, row].Value).Trim() == string.Empty)
            {
                MessageBox.Show(StringDecoder.LookupString(-1692098097) + this.itemWord + StringDecoder.LookupString(-1692098148), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }
        // The visible quantities must add up to more than a tiny threshold, so a record without
        // any quantity is refused.
        if (totalQuantity < 0.0001)
        {
            MessageBox.Show(StringDecoder.LookupString(-1692097024) + this.itemWord + StringDecoder.LookupString(-1692096992));
            return false;
        }
        // With prices shown in modes 1 and 3, a zero total and a negative total each need the
        // user's Yes before saving.
        if (this.grid.Columns[14].Visible && (this.mode == 1 || this.mode == 3))
        {
            double total = AppHelpers.ParseNumber(this.txtTotal.Text);
            if (total == 0d)
            {
                if (MessageBox.Show(StringDecoder.LookupString(-1692096801), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                {
                    return false;
                }
            }
            else if (total < 0d && MessageBox.Show(StringDecoder.LookupString(-1692096853), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return false;
            }
        }
        // The button panel's location plus the save button's offset gives the button's position on
        // this control, where the busy indicator is shown.
        Point busyLocation = this.pnlButtons.Location;
        busyLocation.X += this.btnSave.Left;
        busyLocation.Y += this.btnSave.Top;
        AppHelpers.ShowBusyIndicator(this, 1, busyLocation);
        // For a new record, an automatic number is drawn only now, just before writing. A manual
        // number must be unique or confirmed.
        if (this.mode == 1)
        {
            if (this.autoNumber)
            {
                this.txtNumber.Text = this.NextNumber().ToString().PadLeft(4, '0');
            }
            else if (!this.ConfirmNumberUnique())
            {
                AppHelpers.HideBusy(this, 1);
                return false;
            }
        }
        // If any row names a new item or carries the link marker, SaveNewItems runs once for the
        // whole grid. If it fails, the save stops before SaveOrder writes anything.
        for (row = 0; row < this.grid.RowCount; row++)
        {
            if ((int)AppHelpers.ParseNumber(string.Concat(this.grid[4, row].Value)) == 0 || string.Concat(this.grid[16, row].Value) == StringDecoder.LookupString(-1692015809))
            {
                if (this.SaveNewItems())
                {
                    break;
                }
                AppHelpers.HideBusy(this, 1);
                MessageBox.Show(StringDecoder.LookupString(-1692096740));
                return false;
            }
        }
        string error = this.SaveOrder();
        if (error != string.Empty)
        {
            // After a failed save, an automatically numbered new record's number box gets its
            // fixed placeholder text back, since the drawn number was not used.
            if (this.autoNumber && this.mode == 1)
            {
                this.txtNumber.Text = StringDecoder.LookupString(-1692013545);
            }
            AppHelpers.HideBusy(this, 1);
            MessageBox.Show(error);
            return false;
        }
        // After saving, modes 1 and 3 refresh stock for every row's item and notify the main form.
        // Mode 1 becomes 3 so the next save updates the inserted header, and modes 6 and 7 become
        // 7.
        if (this.mode == 1 || this.mode == 3)
        {
            this.RefreshItems();
            if (this.mode == 1)
            {
                AppHelpers.MainForm.OrderCreated(this.orderId);
                this.mode = 3;
            }
            else
            {
                AppHelpers.MainForm.OrderUpdated(this.orderId);
            }
        }
        else
        {
            this.mode = 7;
        }
        // Rebuilds the editor from the stored record. This loads the new line ids, so the next
        // save updates these lines instead of inserting them again.
        this.timer_Tick(null, null);
        this.SetDirty(false);
        AppHelpers.HideBusy(this, 1);
        return true;
    }

    /// <summary>
    /// Inside one transaction, gives each row with item id 0 a real item (found by name or
    /// inserted, plus a company link when missing) and, in modes 1 and 3, creates supplier links
    /// for rows marked in column 16. Item ids and new link ids are collected in arrays and copied
    /// into columns 4 and 17 only after the commit.
    /// </summary>
    private bool SaveNewItems()
    {
        bool ok = false;
        int[] linkIds = new int[this.grid.RowCount];
        int[] itemIds = new int[this.grid.RowCount];
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        command.Transaction = connection.BeginTransaction();
        int row;
        try
        {
            for (row = 0; row < this.grid.RowCount; row++)
            {
                int itemId = (int)AppHelpers.ParseNumber(string.Concat(this.grid[4, row].Value));
                string code = string.Concat(this.grid[6, row].Value).Trim();
                string unit = string.Concat(this.grid[8, row].Value).Trim();
                double factor = AppHelpers.ParseNumber(string.Concat(this.grid[9, row].Value));
                double price = AppHelpers.ParseNumber(string.Concat(this.grid[14, row].Value));
                string name = string.Concat(this.grid[5, row].Value).Trim();
                string detail = string.Concat(this.grid[7, row].Value).Trim();
                if (itemId == 0)
                {
                    bool needsCompanyLink = false;
                    // A positive id from the query by name reuses that item. Otherwise a new item
                    // is inserted, and its generated id must be positive or the whole transaction
                    // fails.
                    command.CommandText = StringDecoder.LookupString(-1692096552) + AppHelpers.EscapeSql(name) + StringDecoder.LookupString(-1692021648);
                    itemId = AppHelpers.ToInt(command.ExecuteScalar());
                    if (itemId < 1)
                    {
                        command.CommandText = StringDecoder.LookupString(-1692096611) + AppHelpers.EscapeSql(name) + StringDecoder.LookupString(-1692021343) + AppHelpers.EscapeSql(detail) + StringDecoder.LookupString(-1692097413);
                        command.ExecuteNonQuery();
                        int newId = DatabaseHelper.GetLastInsertId(command);
                        if (newId < 1)
                        {
                            throw new InvalidOperationException(string.Concat(new object[]
                            {
                                StringDecoder.LookupString(-1692009172),
                                newId,
                                StringDecoder.LookupString(-1692097535),
                                name,
                                StringDecoder.LookupString(-1692097492)
                            }));
                        }
                        itemId = newId;
                        needsCompanyLink = true;
                    }
                    else
                    {
                        // For a reused item, a result below 1 from the query on item and company
                        // means the company row still has to be added.
                        command.CommandText = string.Concat(new object[]
                        {
                            StringDecoder.LookupString(-1692097313),
                            itemId,
                            StringDecoder.LookupString(-1692017681),
                            this.companyId
                        });
                        if (AppHelpers.ToInt(command.ExecuteScalar()) < 1)
                        {
                            needsCompanyLink = true;
                        }
                    }
                    if (needsCompanyLink)
                    {
                        command.CommandText = string.Concat(new object[]
                        {
                            StringDecoder.LookupString(-1692065144),
                            itemId,
                            StringDecoder.LookupString(-1692019370),
                            this.companyId,
                            StringDecoder.LookupString(-1692024112)
                        });
                        command.ExecuteNonQuery();
                    }
                }
                itemIds[row] = itemId;
                // In modes 1 and 3, a positive result from the query on item, supplier, unit and
                // factor clears the row's marker, so no second link is inserted below.
                if (this.mode == 1 || this.mode == 3)
                {
                    command.CommandText = string.Concat(new object[]
                    {
                        StringDecoder.LookupString(-1692097378), itemId,
                        StringDecoder.LookupString(-1692018625), this.supplierId,
                        StringDecoder.LookupString(-1692042382), AppHelpers.EscapeSql(unit),
                        StringDecoder.LookupString(-1692042472), AppHelpers.ToSqlNumber(factor)
                    });
                    if (AppHelpers.ToInt(command.ExecuteScalar()) > 0)
                    {
                        this.grid[16, row].Value = string.Empty;
                    }
                }
                // A new link is flagged as default when the query on this item returns less than
                // 1. Its generated id is kept for column 17.
                if (string.Concat(this.grid[16, row].Value) == StringDecoder.LookupString(-1692015809) && (this.mode == 1 || this.mode == 3))
                {
                    int isDefault = 0;
                    command.CommandText = string.Concat(StringDecoder.LookupString(-1692097378), itemId, StringDecoder.LookupString(-1692097192));
                    if (AppHelpers.ParseNumber(string.Concat(command.ExecuteScalar())) < 1d)
                    {
                        isDefault = 1;
                    }
                    command.CommandText = string.Concat(new object[]
                    {
                        StringDecoder.LookupString(-1692097159), itemId,
                        StringDecoder.LookupString(-1692019370), this.supplierId,
                        StringDecoder.LookupString(-1692024010), AppHelpers.EscapeSql(code),
                        StringDecoder.LookupString(-1692021324), AppHelpers.ToSqlNumber(price),
                        StringDecoder.LookupString(-1692019370), isDefault,
                        StringDecoder.LookupString(-1692024010), AppHelpers.EscapeSql(unit),
                        StringDecoder.LookupString(-1692021324), AppHelpers.ToSqlNumber(factor),
                        StringDecoder.LookupString(-1692023870)
                    });
                    command.ExecuteNonQuery();
                    linkIds[row] = DatabaseHelper.GetLastInsertId(command);
                    this.grid[16, row].Value = string.Empty;
                }
            }
            command.Transaction.Commit();
            for (row = 0; row < linkIds.Length; row++)
            {
                if (linkIds[row] != 0)
                {
                    this.grid[17, row].Value = linkIds[row];
                }
            }
            ok = true;
        }
        catch
        {
            ok = false;
            command.Transaction.Rollback();
        }
        DatabaseHelper.CloseConnection(connection);
        if (ok)
        {
            for (row = 0; row < itemIds.Length; row++)
            {
                this.grid[4, row].Value = itemIds[row];
            }
        }
        return ok;
    }

    /// <summary>
    /// Updates stock and notifies the main form for every row's item, hidden rows included.
    /// </summary>
    private void RefreshItems()
    {
        IDbConnection connection = DatabaseHelper.Connect();
        DatabaseHelper.CreateCommand(connection);
        for (int row = 0; row < this.grid.RowCount; row++)
        {
            int itemId = (int)AppHelpers.ParseNumber(string.Concat(this.grid[4, row].Value));
            AppHelpers.UpdateItemStock(itemId);
            AppHelpers.MainForm.ItemChanged(itemId);
        }
        DatabaseHelper.CloseConnection(connection);
    }

    /// <summary>
    /// Draws one page and is called again by PrintDocument while HasMorePages is true. Page 1
    /// carries the company block, logo, title and number boxes and the supplier; later pages get a
    /// short header with number and date. Rows are drawn from printRowIndex until the next one
    /// would reach the totals area. The last page adds totals, notes and footer and resets the
    /// counters. Column visibility is changed for printing and restored at the end.
    /// </summary>
    private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
    {
        string title = StringDecoder.LookupString(-1692018071);
        string numberCaption = StringDecoder.LookupString(-1692097036);
        if (this.GetMode() == 7)
        {
            title = StringDecoder.LookupString(-1692097137);
            numberCaption = StringDecoder.LookupString(-1692018089);
        }
        string referenceText = string.Empty;
        if (this.txtReference.Text != string.Empty)
        {
            referenceText = StringDecoder.LookupString(-1692017677) + this.txtReference.Text + StringDecoder.LookupString(-1692019251);
        }
        string prefix = this.txtPrefix.Text.Trim();
        if (prefix != string.Empty)
        {
            prefix = StringDecoder.LookupString(-1692017771) + prefix;
        }
        // Without company prefixes, the prefix becomes a fixed string whatever the prefix box
        // holds.
        if (!AppHelpers.UseCompanyPrefix)
        {
            prefix = StringDecoder.LookupString(-1692017771);
        }
        Font titleFont = new Font(AppHelpers.PrintFontName, 14f);
        Font headerFont = new Font(AppHelpers.PrintFontName, 12f);
        Font bodyFont = new Font(AppHelpers.PrintFontName, 10f);
        Font smallFont = new Font(AppHelpers.PrintFontName, 8f);
        Tagged footer;
        AppHelpers.GetFooter(out footer);
        string footerText = footer.Key;
        bool hasCodes = false;
        // Whether codes are printed in the name text is decided for each page, from the rows not
        // yet printed.
        for (int row = this.printRowIndex; row < this.grid.RowCount; row++)
        {
            if (string.Concat(this.grid[6, row].Value).Trim() != string.Empty)
            {
                hasCodes = true;
                break;
            }
        }
        // The received column is hidden while the page is laid out and the quantity header reset.
        // Both are restored at the end when the column had been visible.
        bool receivedVisible = this.grid.Columns[12].Visible;
        this.grid.Columns[12].Visible = false;
        this.grid.Columns[11].HeaderText = StringDecoder.LookupString(-1692059499);
        Profile profile = AppHelpers.GetProfile(this.companyId);
        string cellText = string.Empty;
        int top = 45;
        int bottomMargin = 50;
        int left = 50;
        int rightMargin = 50;
        // Page bounds less the fixed margins. A page of 850 by 1100 gives width 750 and height
        // 1005, so right is 800, bottom 1050, and the footer line sits at 1035.
        int width = e.PageBounds.Width - left - rightMargin;
        int height = e.PageBounds.Height - top - bottomMargin;
        int right = left + width;
        int bottom = top + height;
        int footerTop = bottom - 15;
        // The menu button column is never printed; it is made visible again at the end.
        this.grid.Columns[3].Visible = false;
        int lineHeight = 0;
        int y = 0;
        Pen pen = new Pen(Color.Black, 1f);
        Point lineStart = new Point(0, 0);
        Point lineEnd = new Point(0, 0);
        int column;
        int x;
        this.printPage++;
        StringFormat format = new StringFormat(StringFormat.GenericTypographic);
        StringFormat labelFormat = new StringFormat(StringFormat.GenericTypographic);
        StringFormat farFormat = new StringFormat(StringFormat.GenericTypographic);
        StringFormat centerFormat = new StringFormat(StringFormat.GenericTypographic);
        Rectangle nameBox = new Rectangle(right - 500, top, 500, 30);
        Rectangle addressBox = new Rectangle(right - 500, top + 25, 500, 170);
        string separator = StringDecoder.LookupString(-1692016471);
        if (this.printPage == 1)
        {
            farFormat.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(profile.Label, titleFont, Brushes.Black, nameBox, farFormat);
            string address = profile.Description + separator
                + profile.Street + separator
                + profile.City + separator
                + profile.Region + separator
                + profile.PostalCode + separator
                + profile.Country + separator
                + profile.Phone + separator
                + profile.Email;
            e.Graphics.DrawString(address, headerFont, Brushes.Black, addressBox, farFormat);
        }
        Rectangle logoBox = new Rectangle(left, top, 380, 140);
        // On page 1, the boxes below the company block move down 35 units when a phone number is
        // printed, or 17 when only a country is, to clear the longer address.
        if (this.printPage == 1)
        {
            if (profile.Phone != string.Empty)
            {
                top += 35;
            }
            else if (profile.Country != string.Empty)
            {
                top += 17;
            }
        }
        Rectangle titleBox = new Rectangle(right - 320, top + 160, 320, 36);
        Rectangle numberLabelBox = new Rectangle(right - 320, top + 207, 150, 33);
        Rectangle numberBox = new Rectangle(right - 170, top + 207, 170, 33);
        Rectangle dateLabelBox = new Rectangle(right - 320, top + 240, 150, 33);
        Rectangle dateBox = new Rectangle(right - 170, top + 240, 170, 33);
        Rectangle deliveryLabelBox = new Rectangle(right - 320, top + 273, 150, 33);
        Rectangle deliveryBox = new Rectangle(right - 170, top + 273, 170, 33);
        Rectangle externalRefLabelBox = new Rectangle(right - 320, top + 306, 150, 33);
        Rectangle externalRefBox = new Rectangle(right - 170, top + 306, 170, 33);
        Rectangle supplierBox = new Rectangle(left, top + 160, 380, 180);
        // A footer takes 25 units from the bottom before the totals boxes are placed.
        if (footerText != string.Empty)
        {
            bottom -= 25;
        }
        // Totals stack upward from the bottom in 28-unit rows: total, second charge, first charge,
        // then subtotal with the reference beside it. The notes box fills the same 112-unit band
        // on the left.
        Rectangle totalLabelBox = new Rectangle(right - 250, bottom - 28, 150, 28);
        Rectangle totalBox = new Rectangle(right - 100, bottom - 28, 100, 28);
        Rectangle charge2LabelBox = new Rectangle(right - 250, bottom - 56, 150, 28);
        Rectangle charge2Box = new Rectangle(right - 100, bottom - 56, 100, 28);
        Rectangle charge1LabelBox = new Rectangle(right - 250, bottom - 84, 150, 28);
        Rectangle charge1Box = new Rectangle(right - 100, bottom - 84, 100, 28);
        Rectangle referenceBox = new Rectangle(right - 250, bottom - 112, 150, 28);
        Rectangle subtotalBox = new Rectangle(right - 100, bottom - 112, 100, 28);
        Rectangle notesBox = new Rectangle(left, bottom - 112, 450, 112);
        Rectangle[] columns = new Rectangle[this.grid.ColumnCount];
        if (this.printPage == 1 && AppHelpers.PrintTimestamp)
        {
            e.Graphics.DrawString(StringDecoder.LookupString(-1692039263) + DateTime.Now.ToShortDateString() + StringDecoder.LookupString(-1692017771) + DateTime.Now.ToShortTimeString(), headerFont, Brushes.Black, left, 5f, format);
        }
        if (this.printPage > 1)
        {
            e.Graphics.DrawString(StringDecoder.LookupString(-1692097129) + this.printPage, headerFont, Brushes.Black, left, top, format);
            e.Graphics.DrawString(profile.Label, headerFont, Brushes.Black, right - nameBox.Width, top, farFormat);
            labelFormat.Alignment = StringAlignment.Near;
            labelFormat.LineAlignment = StringAlignment.Center;
            centerFormat.Alignment = StringAlignment.Center;
            centerFormat.LineAlignment = StringAlignment.Center;
            numberLabelBox.Y = top + 33;
            numberBox.Y = top + 33;
            dateLabelBox.Y = top + 66;
            dateBox.Y = top + 66;
            e.Graphics.DrawRectangle(pen, numberLabelBox);
            e.Graphics.DrawRectangle(pen, numberBox);
            e.Graphics.DrawString(StringDecoder.LookupString(-1692017771) + numberCaption + StringDecoder.LookupString(-1692040096), headerFont, Brushes.Black, numberLabelBox, labelFormat);
            if (this.GetMode() == 7)
            {
                e.Graphics.DrawString(StringDecoder.LookupString(-1692040135), headerFont, Brushes.Black, dateLabelBox, labelFormat);
            }
            else
            {
                e.Graphics.DrawString(StringDecoder.LookupString(-1692097098), headerFont, Brushes.Black, dateLabelBox, labelFormat);
            }
            e.Graphics.DrawRectangle(pen, dateLabelBox);
            e.Graphics.DrawRectangle(pen, dateBox);
            e.Graphics.DrawString(prefix + StringDecoder.LookupString(-1692017771) + this.txtNumber.Text, headerFont, Brushes.Black, numberBox, centerFormat);
            e.Graphics.DrawString(StringDecoder.LookupString(-1692017771) + this.dtpDate.Text, headerFont, Brushes.Black, dateBox, centerFormat);
            y = dateBox.Y + 50;
        }
        else
        {
            Tuple<string, bool> logo = AppHelpers.GetLogo();
            string logoPath = logo.Item1;
            bool rescale = logo.Item2;
            try
            {
                if (rescale)
                {
                    Bitmap bitmap = new Bitmap(Image.FromFile(logoPath));
                    bitmap.SetResolution(96f, 96f);
                    e.Graphics.DrawImage(bitmap, logoBox.X, logoBox.Y);
                }
                else
                {
                    e.Graphics.DrawImage(Image.FromFile(logoPath), logoBox.X, logoBox.Y);
                }
            }
            catch
            {
            }
            farFormat.Alignment = StringAlignment.Far;
            e.Graphics.DrawRectangle(pen, titleBox);
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(title, titleFont, Brushes.Black, titleBox, format);
            format.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(StringDecoder.LookupString(-1692017771) + numberCaption + StringDecoder.LookupString(-1692040096), headerFont, Brushes.Black, numberLabelBox, format);
            e.Graphics.DrawString(prefix + StringDecoder.LookupString(-1692017771) + this.txtNumber.Text, headerFont, Brushes.Black, numberBox, format);
            e.Graphics.DrawRectangle(pen, numberLabelBox);
            e.Graphics.DrawRectangle(pen, numberBox);
            e.Graphics.DrawRectangle(pen, dateLabelBox);
            e.Graphics.DrawRectangle(pen, dateBox);
            e.Graphics.DrawRectangle(pen, deliveryLabelBox);
            e.Graphics.DrawRectangle(pen, deliveryBox);
            e.Graphics.DrawRectangle(pen, externalRefLabelBox);
            e.Graphics.DrawRectangle(pen, externalRefBox);
            if (this.GetMode() == 7)
            {
                e.Graphics.DrawString(StringDecoder.LookupString(-1692040135), headerFont, Brushes.Black, dateLabelBox, format);
            }
            else
            {
                e.Graphics.DrawString(StringDecoder.LookupString(-1692097098), headerFont, Brushes.Black, dateLabelBox, format);
            }
            e.Graphics.DrawString(StringDecoder.LookupString(-1692017771) + this.dtpDate.Text, headerFont, Brushes.Black, dateBox, format);
            if (this.hasDeliveryDate && this.dtpDelivery.Text.Length > 5)
            {
                e.Graphics.DrawString(StringDecoder.LookupString(-1692040012), headerFont, Brushes.Black, deliveryLabelBox, format);
                e.Graphics.DrawString(StringDecoder.LookupString(-1692017771) + this.dtpDelivery.Text, headerFont, Brushes.Black, deliveryBox, format);
            }
            if (this.txtExternalRef.Text.Trim() != string.Empty)
            {
                e.Graphics.DrawString(StringDecoder.LookupString(-1692116416), headerFont, Brushes.Black, externalRefLabelBox, format);
                e.Graphics.DrawString(StringDecoder.LookupString(-1692017771) + this.txtExternalRef.Text, headerFont, Brushes.Black, externalRefBox, format);
            }
            format.LineAlignment = StringAlignment.Near;
            e.Graphics.DrawRectangle(pen, supplierBox);
            supplierBox.Inflate(-6, -3);
            e.Graphics.DrawString(StringDecoder.LookupString(-1692043090) + this.txtSupplierName.Text + separator + this.txtSupplierAddress.Text, headerFont, Brushes.Black, supplierBox, format);
            y = supplierBox.Y + supplierBox.Height + this.Font.Height;
            y += this.Font.Height;
        }
        lineStart.X = left;
        lineEnd.X = right;
        lineStart.Y = y;
        lineEnd.Y = y;
        e.Graphics.DrawLine(pen, lineStart, lineEnd);
        y += this.Font.Height / 2;
        x = right - 10;
        // Columns are laid out from the right edge leftward, each placed by subtracting its width;
        // hidden columns get width 0 and share the next position. Visible columns 15, 14, 11 and
        // 10 start at right-110, right-190, right-270 and right-360. Column 0 is not laid out.
        for (column = this.grid.ColumnCount - 1; column > 0; column--)
        {
            if (!this.grid.Columns[column].Visible)
            {
                columns[column].Width = 0;
            }
            else
            {
                switch (column)
                {
                    case 1:
                        columns[column].Width = 50;
                        break;
                    case 8:
                    case 10:
                        columns[column].Width = 90;
                        break;
                    case 11:
                    case 12:
                    case 14:
                        columns[column].Width = 80;
                        break;
                    case 15:
                        columns[column].Width = 100;
                        break;
                    default:
                        columns[column].Width = this.grid.Columns[column].Width;
                        break;
                }
            }
            columns[column].Height = 400;
            x -= columns[column].Width;
            columns[column].Location = new Point(x, y);
        }
        // The row number is pinned to the left margin, and the name column is widened from there
        // to the right edge of column 7, so name, code and detail share one wide cell. Column 6
        // gets the right half of that span but prints nothing.
        columns[1].Location = new Point(left + 5, y);
        columns[5].Location = new Point(columns[1].Right, y);
        columns[5].Width = columns[7].Right - columns[5].Left;
        columns[6].Width = columns[5].Width / 2;
        columns[6].Location = new Point(columns[5].Right - columns[6].Width, y);
        columns[5].Height = 400;
        for (column = 0; column < this.grid.ColumnCount; column++)
        {
            format.Alignment = StringAlignment.Far;
            if (!this.grid.Columns[column].Visible)
            {
                continue;
            }
            switch (column)
            {
                case 1:
                    cellText = StringDecoder.LookupString(-1692116376);
                    format.Alignment = StringAlignment.Near;
                    break;
                case 2:
                case 6:
                case 7:
                    cellText = string.Empty;
                    break;
                case 5:
                    cellText = StringDecoder.LookupString(-1692116354);
                    format.Alignment = StringAlignment.Near;
                    break;
                case 11:
                    cellText = StringDecoder.LookupString(-1692021029);
                    break;
                case 14:
                    cellText = StringDecoder.LookupString(-1692039885);
                    break;
                case 15:
                    cellText = StringDecoder.LookupString(-1692039715);
                    break;
                default:
                    cellText = this.grid.Columns[column].HeaderText ?? string.Empty;
                    break;
            }
            e.Graphics.DrawString(cellText, headerFont, Brushes.Black, columns[column], format);
        }
        // Frames the line area from below the headings down to 10 units above the subtotal box.
        y += this.Font.Height * 3;
        e.Graphics.DrawRectangle(pen, left, y, width, subtotalBox.Top - y - 10);
        y = columns[5].Y;
        y += this.Font.Height * 3;
        string note = string.Empty;
        bool morePages = false;
        // Each row is measured at the name column's width before it is drawn. A row that no longer
        // fits above the totals area is left for the next page, with printRowIndex still pointing
        // at it.
        while (this.printRowIndex < this.grid.RowCount)
        {
            int current = this.printRowIndex;
            // y moves down by the previous row's measured height plus one small-font line.
            y += lineHeight;
            y += smallFont.Height;
            note = string.Concat(this.grid[2, current].Value).Trim();
            if (note != string.Empty)
            {
                note = StringDecoder.LookupString(-1692039682) + note;
            }
            if (hasCodes)
            {
                lineHeight = (int)e.Graphics.MeasureString(string.Concat(new object[]
                {
                    this.grid[6, current].Value,
                    separator,
                    this.grid[5, current].Value,
                    separator,
                    this.grid[7, current].Value,
                    note
                }), bodyFont, columns[5].Width).Height;
            }
            else
            {
                lineHeight = (int)e.Graphics.MeasureString(string.Concat(new object[]
                {
                    this.grid[5, current].Value,
                    separator,
                    this.grid[7, current].Value,
                    note
                }), bodyFont, columns[5].Width).Height;
            }
            if (lineHeight > subtotalBox.Top - y - 10)
            {
                morePages = true;
                break;
            }
            for (column = 0; column < this.grid.ColumnCount; column++)
            {
                if (!this.grid.Columns[column].Visible)
                {
                    continue;
                }
                columns[column].Location = new Point(columns[column].Left, y);
                if (column == 1)
                {
                    cellText = string.Concat(this.grid[column, current].Value, StringDecoder.LookupString(-1692017660));
                    format.Alignment = StringAlignment.Near;
                }
                else if (column == 6)
                {
                    cellText = string.Empty;
                }
                else if (column == 5)
                {
                    if (hasCodes)
                    {
                        cellText = string.Concat(new object[]
                        {
                            this.grid[6, current].Value,
                            StringDecoder.LookupString(-1692054498),
                            this.grid[5, current].Value,
                            StringDecoder.LookupString(-1692116480),
                            this.grid[7, current].Value,
                            note
                        });
                    }
                    else
                    {
                        cellText = string.Concat(new object[]
                        {
                            this.grid[5, current].Value,
                            separator,
                            this.grid[7, current].Value,
                            note
                        });
                    }
                    format.Alignment = StringAlignment.Near;
                }
                else if (column == 8)
                {
                    cellText = string.Concat(this.grid[column, current].Value);
                    format.Alignment = StringAlignment.Near;
                }
                else if (column == 13)
                {
                    cellText = string.Empty;
                    DateTime lineDate;
                    if (DateTime.TryParse(string.Concat(this.grid[column, current].Value), out lineDate))
                    {
                        cellText = lineDate.ToShortDateString();
                    }
                    format.Alignment = StringAlignment.Far;
                }
                else
                {
                    cellText = string.Concat(this.grid[column, current].Value);
                    format.Alignment = StringAlignment.Far;
                }
                // Note and detail are not printed in their own columns, because both are already
                // part of the name text.
                if (column != 7 && column != 2)
                {
                    e.Graphics.DrawString(cellText, bodyFont, Brushes.Black, columns[column], format);
                }
            }
            this.printRowIndex++;
        }
        // More rows remain: the next page number is printed at the bottom, and PrintDocument calls
        // again for that page.
        if (morePages)
        {
            columns[0].X = left;
            columns[0].Y = bottom;
            columns[0].Width = 500;
            e.Graphics.DrawString(StringDecoder.LookupString(-1692039783) + (this.printPage + 1), bodyFont, Brushes.Black, columns[0], StringFormat.GenericTypographic);
            e.HasMorePages = true;
        }
        else
        {
            format.LineAlignment = StringAlignment.Center;
            // Mode 7 prints no money boxes. Other modes print subtotal, both charges and total,
            // with the reference beside the subtotal when there is one.
            if (this.GetMode() != 7)
            {
                e.Graphics.DrawRectangle(pen, subtotalBox);
                e.Graphics.DrawRectangle(pen, charge1LabelBox);
                e.Graphics.DrawRectangle(pen, charge1Box);
                e.Graphics.DrawRectangle(pen, charge2LabelBox);
                e.Graphics.DrawRectangle(pen, charge2Box);
                e.Graphics.DrawRectangle(pen, totalLabelBox);
                e.Graphics.DrawRectangle(pen, totalBox);
                format.Alignment = StringAlignment.Far;
                if (this.txtReference.Text != string.Empty)
                {
                    e.Graphics.DrawRectangle(pen, referenceBox);
                    referenceBox.Inflate(-5, 0);
                    e.Graphics.DrawString(StringDecoder.LookupString(-1692039793) + this.txtReference.Text + StringDecoder.LookupString(-1692019251), bodyFont, Brushes.Black, referenceBox, format);
                }
                charge1LabelBox.Inflate(-5, 0);
                e.Graphics.DrawString(StringDecoder.LookupString(-1692017771) + this.txtCharge1Label.Text, bodyFont, Brushes.Black, charge1LabelBox, format);
                charge2LabelBox.Inflate(-5, 0);
                e.Graphics.DrawString(StringDecoder.LookupString(-1692017771) + this.txtCharge2Label.Text, bodyFont, Brushes.Black, charge2LabelBox, format);
                totalLabelBox.Inflate(-5, 0);
                e.Graphics.DrawString(referenceText + StringDecoder.LookupString(-1692116454), bodyFont, Brushes.Black, totalLabelBox, format);
                subtotalBox.Inflate(-5, 0);
                e.Graphics.DrawString(this.txtSubtotal.Text, bodyFont, Brushes.Black, subtotalBox, format);
                charge1Box.Inflate(-5, 0);
                e.Graphics.DrawString(this.txtCharge1.Text, bodyFont, Brushes.Black, charge1Box, format);
                charge2Box.Inflate(-5, 0);
                e.Graphics.DrawString(this.txtCharge2.Text, bodyFont, Brushes.Black, charge2Box, format);
                totalBox.Inflate(-5, 0);
                e.Graphics.DrawString(this.txtTotal.Text, bodyFont, Brushes.Black, totalBox, format);
            }
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Near;
            e.Graphics.DrawRectangle(pen, notesBox);
            notesBox.Inflate(-6, -3);
            e.Graphics.DrawString(this.txtNotes.Text, bodyFont, Brushes.Black, notesBox, format);
            if (footerText != string.Empty)
            {
                e.Graphics.DrawString(footerText, headerFont, Brushes.Black, left, footerTop, StringFormat.GenericTypographic);
            }
            // Resets pagination, so the next print or preview starts again from row 0 on page 1.
            this.printRowIndex = 0;
            this.printPage = 0;
            e.HasMorePages = false;
        }
        // Column 1 is made visible here even if it was hidden before printing.
        this.grid.Columns[1].Visible = true;
        this.grid.Columns[3].Visible = true;
        if (receivedVisible)
        {
            this.grid.Columns[12].Visible = true;
            this.grid.Columns[11].HeaderText = StringDecoder.LookupString(-1692055172);
        }
    }

    /// <summary>
    /// Pagination is reset before the dialog, since an earlier job may have stopped midway. Print
    /// then calls PrintPage once per page.
    /// </summary>
    private void btnPrint_Click(object sender, EventArgs e)
    {
        this.printRowIndex = 0;
        this.printPage = 0;
        this.printDialog.Document = this.printDocument;
        if (this.printDialog.ShowDialog() == DialogResult.OK)
        {
            this.printDocument.Print();
        }
    }

    /// <summary>
    /// Preview resets pagination and forces portrait before showing; PrintPage runs for each
    /// previewed page.
    /// </summary>
    private void btnPreview_Click(object sender, EventArgs e)
    {
        this.printRowIndex = 0;
        this.printPage = 0;
        this.printDocument.DefaultPageSettings.Landscape = false;
        this.printPreviewDialog.Document = this.printDocument;
        this.printPreviewDialog.ShowDialog();
    }

    /// <summary>
    /// Stores a column's new width under the same mode-specific key that SetupColumns reads,
    /// skipping changes made while layouts load. The unit panel is closed because its position came
    /// from the old cell bounds.
    /// </summary>
    private void grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
        if (!AppHelpers.IsLayoutLoading())
        {
            if (this.GetMode() == 7 || this.GetMode() == 6)
            {
                this.grid.Name = StringDecoder.LookupString(-1692095902);
            }
            else
            {
                this.grid.Name = StringDecoder.LookupString(-1692095882);
            }
            AppHelpers.SaveColumnWidth(this, this.grid, e.Column.HeaderText, e.Column.Width);
        }
        this.grid.Name = StringDecoder.LookupString(-1692095882);
        if (this.pnlUnit.Visible)
        {
            this.unit_Leave(null, null);
        }
    }

    /// <summary>
    /// A row that was never saved is removed at once. A saved row is hidden instead, so SaveOrder
    /// deletes it on the next save; until then it is left out of numbering and totals.
    /// </summary>
    private void mnuDeleteRow_Click(object sender, EventArgs e)
    {
        if (this.grid.RowCount == 0)
        {
            return;
        }
        int row = this.grid.CurrentRow.Index;
        int lineId = (int)AppHelpers.ParseNumber(string.Concat(this.grid[0, row].Value));
        if (lineId == 0)
        {
            this.grid.Rows.RemoveAt(row);
        }
        else
        {
            this.grid.Rows[row].Visible = false;
        }
        this.RenumberRows();
        this.UpdateTotals();
        this.SetDirty(true);
    }

    /// <summary>
    /// Any open lookup popup is disposed first. A click on the button cell opens the row menu for
    /// that row, a click in column 13 opens a floating date picker at the pointer for that row's
    /// date, and a click on a non-zero received quantity opens a lookup for that line. Below access
    /// level 2 there is no menu and no date picker.
    /// </summary>
    private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        if (this.lookupPanel != null)
        {
            this.lookupPanel.Dispose();
        }
        int row = e.RowIndex;
        int column = e.ColumnIndex;
        if (row < 0 || column < 0)
        {
            return;
        }
        this.grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
        if (string.Concat(this.grid[column, row].Value) == StringDecoder.LookupString(-1692017393))
        {
            if (AppHelpers.CurrentUser.AccessLevel < 2)
            {
                return;
            }
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Rows[row].Selected = true;
            this.rowMenu.Show(Control.MousePosition.X + 15, Control.MousePosition.Y + 15);
            return;
        }
        if (column == 13)
        {
            if (AppHelpers.CurrentUser.AccessLevel < 2)
            {
                return;
            }
            this.dtpRowDelivery.Location = this.PointToClient(Control.MousePosition);
            this.dtpRowDelivery.BringToFront();
            this.dtpRowDelivery.Show();
            try
            {
                // A cell that does not convert to a date starts the picker at today.
                this.dtpRowDelivery.Value = Convert.ToDateTime(string.Concat(this.grid[13, row].Value));
            }
            catch
            {
                this.dtpRowDelivery.Value = DateTime.Today;
            }
            this.dtpRowDelivery.Focus();
            return;
        }
        if (column == 12 && AppHelpers.ParseNumber(string.Concat(this.grid[12, row].Value)) != 0d)
        {
            // The popup is built for this row's line id, added hidden, and placed left of the
            // pointer by its own width plus 30 units and 15 units lower.
            this.lookupPanel = new LookupPanel((int)AppHelpers.ParseNumber(string.Concat(this.grid[0, row].Value)), 0, string.Empty, PanelMode.OrderLines);
            this.Controls.Add(this.lookupPanel);
            this.lookupPanel.Visible = false;
            this.lookupPanel.Location = this.PointToClient(Control.MousePosition);
            this.lookupPanel.Left -= this.lookupPanel.Width + 30;
            this.lookupPanel.Top += 15;
            this.lookupPanel.BringToFront();
            this.lookupPanel.AddSelectionHandler(new LookupPanel.SelectionCallback(this.OnLookupSelected));
        }
    }

    /// <summary>
    /// Opens the chosen item in the main form, together with this record's id, number and supplier
    /// name.
    /// </summary>
    private void OnLookupSelected(int lineId, int itemId, int extra)
    {
        int order = this.orderId;
        AppHelpers.MainForm.ShowItem(itemId, order, this.txtNumber.Text, this.txtSupplierName.Text, true);
    }

    private void btnEditSupplier_Click(object sender, EventArgs e)
    {
        this.OpenSupplierEditor(false);
    }

    /// <summary>
    /// Closing with unsaved changes asks first. The caption is restored and the parent is told,
    /// according to its type, before this control removes itself and is disposed.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e)
    {
        if (this.IsEditing() && MessageBox.Show(StringDecoder.LookupString(-1692116440), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
        {
            return;
        }
        AppHelpers.SetCaption(this, this.originalCaption);
        object parent = this.Parent;
        if (parent is newMRP.Items)
        {
            ((newMRP.Items)parent).ComeTofront();
        }
        else if (parent is RecordGridView)
        {
            ((RecordGridView)parent).FinishHost();
        }
        this.Parent.Controls.Remove(this);
        this.Dispose();
    }

    private void btnNotesHelp_Click(object sender, EventArgs e)
    {
        string kind = StringDecoder.LookupString(-1692116282);
        if (this.GetMode() == 6 || this.GetMode() == 7)
        {
            kind = StringDecoder.LookupString(-1692116244);
        }
        MessageBox.Show(StringDecoder.LookupString(-1692116226) + kind + StringDecoder.LookupString(-1692116304));
    }

    /// <summary>
    /// Also wired to both charge label boxes, so editing a label recomputes the totals too. When a
    /// minus sign appears after the first character, a fixed string is removed from the text; that
    /// raises this event again before the totals are recomputed.
    /// </summary>
    private void charge_TextChanged(object sender, EventArgs e)
    {
        if (sender.GetType() == typeof(TextBox) && ((TextBox)sender).Text.IndexOf('-') > 0)
        {
            ((TextBox)sender).Text = ((TextBox)sender).Text.Replace(StringDecoder.LookupString(-1692015395), string.Empty);
        }
        this.UpdateTotals();
    }

    /// <summary>
    /// The only writer of dirty. Unsaved changes disable print and preview and enable save. A clean
    /// state re-enables printing and disables save, except in mode 7, where save opens the save
    /// menu and stays enabled. The EnabledChanged handlers copy these states to the menu items.
    /// </summary>
    private void SetDirty(bool value)
    {
        if (value)
        {
            this.btnPrint.Enabled = false;
            this.btnPreview.Enabled = false;
            this.btnSave.Enabled = true;
        }
        else
        {
            this.btnPrint.Enabled = true;
            this.btnPreview.Enabled = true;
            if (this.mode != 7)
            {
                this.btnSave.Enabled = false;
            }
        }
        this.dirty = value;
    }

    private bool IsDirty()
    {
        return this.dirty;
    }

    private void txtNotes_TextChanged(object sender, EventArgs e)
    {
        this.SetDirty(true);
    }

    private void btnNumberHelp_Click(object sender, EventArgs e)
    {
        if (this.mode == 6)
        {
            MessageBox.Show(StringDecoder.LookupString(-1692116064), StringDecoder.LookupString(-1692116767), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        MessageBox.Show(StringDecoder.LookupString(-1692116863));
    }

    private void grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        this.SetDirty(true);
    }

    /// <summary>
    /// The flag keeps the handler from being attached again each time an edit starts, which would
    /// run it several times per key.
    /// </summary>
    private void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        if (!this.keyPressHooked)
        {
            e.Control.KeyPress += new KeyPressEventHandler(this.gridEditor_KeyPress);
        }
        this.keyPressHooked = true;
    }

    /// <summary>
    /// In quantity and price cells, any character other than a digit, the decimal separator or
    /// backspace becomes '\0', which the text box ignores. Editing the name of a row whose item id
    /// text equals a fixed value unlocks its code, detail and unit cells.
    /// </summary>
    private void gridEditor_KeyPress(object sender, KeyPressEventArgs e)
    {
        DataGridViewTextBoxEditingControl editor = (DataGridViewTextBoxEditingControl)sender;
        int column = editor.EditingControlDataGridView.CurrentCell.ColumnIndex;
        int row = editor.EditingControlDataGridView.CurrentCell.RowIndex;
        if ((column == 14 || column == 11) && !char.IsNumber(e.KeyChar) && e.KeyChar != AppHelpers.DecimalSeparator && e.KeyChar != '\b')
        {
            e.KeyChar = '\0';
            return;
        }
        if (column == 5 && string.Concat(this.grid[4, row].Value).Trim() == StringDecoder.LookupString(-1692017401))
        {
            this.grid[6, row].ReadOnly = false;
            this.grid[7, row].ReadOnly = false;
            this.grid[10, row].ReadOnly = false;
        }
    }

    /// <summary>
    /// After editing, quantity is reformatted with a fixed pattern and price with the application's
    /// number format. The reassignment raises CellValueChanged again, which recomputes the amount
    /// from the formatted text.
    /// </summary>
    private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex < 0)
        {
            return;
        }
        if (e.ColumnIndex == 11)
        {
            this.grid[11, e.RowIndex].Value = AppHelpers.FormatNumber(this.grid[11, e.RowIndex].Value, StringDecoder.LookupString(-1692013242));
        }
        else if (e.ColumnIndex == 14)
        {
            this.grid[14, e.RowIndex].Value = AppHelpers.FormatNumber(this.grid[14, e.RowIndex].Value, AppHelpers.NumberFormat);
        }
    }

    /// <summary>
    /// Keeps charge boxes numeric. One minus sign is accepted at any position, and
    /// charge_TextChanged strips it unless it ends up first. A second decimal separator is dropped,
    /// backspace passes, and any other non-digit is dropped; in "12.5", another separator is
    /// suppressed.
    /// </summary>
    private void amount_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (sender.GetType() != typeof(TextBox))
        {
            return;
        }
        TextBox box = (TextBox)sender;
        if (e.KeyChar == '-' && box.Text.IndexOf('-') < 0)
        {
            return;
        }
        if (e.KeyChar == AppHelpers.DecimalSeparator && box.Text.IndexOf(AppHelpers.DecimalSeparator) > -1)
        {
            e.KeyChar = '\0';
        }
        if (e.KeyChar == '\b' || e.KeyChar == AppHelpers.DecimalSeparator)
        {
            return;
        }
        if (e.KeyChar < '0' || e.KeyChar > '9')
        {
            e.KeyChar = '\0';
        }
    }

    private void dtpDate_ValueChanged(object sender, EventArgs e)
    {
        if (!this.IsDirty())
        {
            this.SetDirty(true);
        }
    }

    /// <summary>
    /// Opens the main menu at the pointer and copies the save button's state to its save item.
    /// </summary>
    private void btnMenu_Click(object sender, EventArgs e)
    {
        this.mainMenu.Show(Control.MousePosition.X + 15, Control.MousePosition.Y + 15);
        this.mnuSave.Enabled = this.btnSave.Enabled;
    }

    private void btnPrint_EnabledChanged(object sender, EventArgs e)
    {
        this.mnuPrint.Enabled = this.btnPrint.Enabled;
    }

    private void btnPreview_EnabledChanged(object sender, EventArgs e)
    {
        this.mnuPreview.Enabled = this.btnPreview.Enabled;
    }

    private void btnSave_EnabledChanged(object sender, EventArgs e)
    {
        this.mnuSave.Enabled = this.btnSave.Enabled;
    }

    private void mnuSave_Click(object sender, EventArgs e)
    {
        this.btnSave_Click(null, null);
    }

    private void btnSupplierCancel_Click(object sender, EventArgs e)
    {
        this.CloseSupplierEditor();
    }

    /// <summary>
    /// For a new supplier, a failed save (record id still below 1) keeps the editor open with a
    /// message. A successful one reloads the supplier list, selects the new entry and runs the
    /// selection handler as if the user had chosen it. An existing supplier's details are reloaded.
    /// Both successful paths close the editor.
    /// </summary>
    private void btnSupplierOk_Click(object sender, EventArgs e)
    {
        bool isNew = this.supplierEditor.recordId < 1;
        this.supplierEditor.SaveIfEnabled();
        if (isNew)
        {
            if (this.supplierEditor.recordId < 1)
            {
                MessageBox.Show(StringDecoder.LookupString(-1692116557));
                return;
            }
            this.LoadSuppliers();
            int index = this.supplierIds.IndexOf(this.supplierEditor.recordId);
            if (index > -1)
            {
                this.cboSupplier.SelectedIndex = index;
                this.cboSupplier_SelectionChangeCommitted(null, null);
            }
        }
        else
        {
            this.LoadSupplier(this.supplierEditor.recordId);
            this.btnLoadSuggested.Visible = false;
        }
        this.CloseSupplierEditor();
    }

    /// <summary>
    /// Export is offered only for loaded records (modes 3 and 7). The menu button column is hidden
    /// during export and shown again afterward.
    /// </summary>
    private void btnExport_Click(object sender, EventArgs e)
    {
        if (this.mode == 3 || this.mode == 7)
        {
            this.grid.Columns[3].Visible = false;
            this.ExportToText();
            this.grid.Columns[3].Visible = true;
        }
    }

    /// <summary>
    /// Writes the visible rows to a delimited text file. Any character above 127 in any cell makes
    /// the user pick an encoding first, and an encoding of 0 cancels. Code page 1200 adds one more
    /// file filter. The chosen filter sets the separator: the second gives ';', the third a tab,
    /// and any other ','.
    /// </summary>
    private void ExportToText()
    {
        bool needsEncoding = false;
        for (int row = 0; row < this.grid.RowCount && !needsEncoding; row++)
        {
            for (int column = 0; column < this.grid.ColumnCount && !needsEncoding; column++)
            {
                foreach (char character in string.Concat(this.grid[column, row].Value))
                {
                    if (character > 127)
                    {
                        needsEncoding = true;
                        break;
                    }
                }
            }
        }
        if (needsEncoding)
        {
            EncodingDialog encodingDialog = new EncodingDialog();
            encodingDialog.ShowDialog();
            if (AppHelpers.ExportEncoding == 0)
            {
                return;
            }
        }
        SaveFileDialog saveDialog = new SaveFileDialog();
        saveDialog.OverwritePrompt = true;
        saveDialog.Filter = StringDecoder.LookupString(-1692044895);
        if (AppHelpers.ExportEncoding == 1200)
        {
            saveDialog.Filter += StringDecoder.LookupString(-1692115348);
        }
        saveDialog.Title = StringDecoder.LookupString(-1692115443);
        saveDialog.ShowDialog();
        if (saveDialog.FileName == string.Empty)
        {
            return;
        }
        char separator = ',';
        if (saveDialog.FilterIndex == 2)
        {
            separator = ';';
        }
        if (saveDialog.FilterIndex == 3)
        {
            separator = '\t';
        }
        string line = string.Empty;
        StreamWriter writer;
        try
        {
            // If the file cannot be opened, a message is shown and nothing is written.
            writer = new StreamWriter(saveDialog.FileName ?? string.Empty, false, Encoding.GetEncoding(AppHelpers.ExportEncoding));
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringDecoder.LookupString(-1692115399) + ex.Message);
            return;
        }
        if (this.mode == 7)
        {
            line += StringDecoder.LookupString(-1692115232);
        }
        else
        {
            line += StringDecoder.LookupString(-1692115098);
        }
        writer.WriteLine(line);
        DateTime delivery = DateTime.Now;
        string quote = StringDecoder.LookupString(-1692115072);
        for (int row = 0; row < this.grid.RowCount; row++)
        {
            if (!this.grid.Rows[row].Visible)
            {
                continue;
            }
            line = this.txtNumber.Text + separator;
            line = line + this.grid[1, row].Value + separator;
            line = line + this.dtpDate.Text + separator;
            line = line + quote + AppHelpers.CsvText(this.txtSupplierName.Text) + quote + separator;
            line = line + quote + AppHelpers.CsvText(string.Concat(this.grid[5, row].Value)) + quote + separator;
            line = line + quote + AppHelpers.CsvText(string.Concat(this.grid[6, row].Value)) + quote + separator;
            line = line + quote + AppHelpers.CsvText(string.Concat(this.grid[7, row].Value)) + quote + separator;
            line = line + quote + AppHelpers.CsvText(string.Concat(this.grid[10, row].Value)) + quote + separator;
            line = line + quote + this.grid[11, row].Value + quote + separator;
            // The date field is the row's own date when per-line dates are shown, the header date
            // when one is set, and nothing otherwise. Mode 7 lines end there; other modes add
            // price, amount, note and the external reference.
            if (this.grid.Columns[13].Visible)
            {
                if (DateTime.TryParse(string.Concat(this.grid[13, row].Value), out delivery))
                {
                    line = line + quote + delivery.ToShortDateString() + quote;
                }
            }
            else if (!this.txtDeliveryBlank.Visible)
            {
                line = line + quote + this.dtpDelivery.Text + quote;
            }
            if (this.mode != 7)
            {
                line = line + separator;
                line = line + quote + this.grid[14, row].Value + quote + separator;
                line = line + quote + this.grid[15, row].Value + quote + separator;
                line = line + quote + AppHelpers.CsvText(string.Concat(this.grid[2, row].Value)) + quote + separator;
                line = line + quote + AppHelpers.CsvText(this.txtExternalRef.Text) + quote;
            }
            writer.WriteLine(line);
        }
        writer.Close();
    }

    /// <summary>
    /// Without a chosen supplier, the supplier list is opened again. Otherwise the combo gives way
    /// to the read-only name box, the cover is removed, and the grid is filled with suggestions for
    /// the current supplier.
    /// </summary>
    private void btnLoadSuggested_Click(object sender, EventArgs e)
    {
        if (this.cboSupplier.SelectedIndex < 0)
        {
            MessageBox.Show(StringDecoder.LookupString(-1692115048));
            if (this.cboSupplier.Items.Count > 1)
            {
                this.cboSupplier.DroppedDown = true;
            }
            return;
        }
        this.pnlCover.Visible = false;
        this.txtSupplierName.Location = this.cboSupplier.Location;
        this.cboSupplier.Visible = false;
        this.btnLoadSuggested.Visible = false;
        this.LoadSuggestions(this.supplierId);
    }

    private void picHint_Click(object sender, EventArgs e)
    {
        this.picHint.Visible = false;
    }

    /// <summary>
    /// Index 0 is ignored. Index 1 clears the reference and stays selected. Any other index copies
    /// its text into the reference box and returns the combo to index 0.
    /// </summary>
    private void cboReference_SelectionChangeCommitted(object sender, EventArgs e)
    {
        int index = this.cboReference.SelectedIndex;
        if (index < 1)
        {
            return;
        }
        if (index == 1)
        {
            this.txtReference.Text = string.Empty;
            this.cboReference.SelectedIndex = 1;
            return;
        }
        this.txtReference.Text = this.cboReference.Items[index].ToString();
        this.cboReference.SelectedIndex = 0;
    }

    private void mainMenu_Opening(object sender, CancelEventArgs e)
    {
    }

    /// <summary>
    /// Toggles between one header delivery date and per-line dates in column 13. Turning single
    /// delivery back on shows the blank overlay first, so hasDeliveryDate comes out false and the
    /// user has to pick the date again.
    /// </summary>
    private void mnuSingleDelivery_Click(object sender, EventArgs e)
    {
        if (this.mnuSingleDelivery.Checked)
        {
            this.mnuSingleDelivery.Checked = false;
            this.grid.Columns[13].Visible = true;
            this.txtDeliveryLabel.Visible = false;
            this.txtDeliveryBlank.Visible = false;
            this.dtpDelivery.Visible = false;
            this.btnDeliveryHelp.Visible = false;
            this.hasDeliveryDate = false;
        }
        else
        {
            this.mnuSingleDelivery.Checked = true;
            this.grid.Columns[13].Visible = false;
            this.txtDeliveryLabel.Visible = true;
            this.txtDeliveryBlank.Visible = true;
            this.dtpDelivery.Visible = true;
            this.btnDeliveryHelp.Visible = true;
            this.hasDeliveryDate = !this.txtDeliveryBlank.Visible;
        }
        this.SetDirty(true);
    }

    private void dtpRowDelivery_Leave(object sender, EventArgs e)
    {
        this.dtpRowDelivery.Visible = false;
    }

    /// <summary>
    /// Only a date with a year from 2001 to 2048 is written to the current row, the same range
    /// SaveOrder accepts. Any other date is ignored.
    /// </summary>
    private void dtpRowDelivery_CloseUp(object sender, EventArgs e)
    {
        DateTime picked = DateTime.Now;
        if (DateTime.TryParse(this.dtpRowDelivery.Value.ToString(), out picked) && picked.Year > 2000 && picked.Year < 2049)
        {
            this.grid[13, this.grid.CurrentRow.Index].Value = picked;
        }
        this.dtpRowDelivery.Visible = false;
        if (!this.dirty)
        {
            this.SetDirty(true);
        }
    }

    /// <summary>
    /// Draws an image in the received cell of rows with a non-zero received quantity. A cell
    /// rectangle at Y 0, as returned for a cell that is not on screen, is skipped.
    /// </summary>
    private void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
        int row = e.RowIndex;
        if (row < 0)
        {
            return;
        }
        if (AppHelpers.ParseNumber(string.Concat(this.grid[12, row].Value)) != 0d)
        {
            RectangleF bounds = this.grid.GetCellDisplayRectangle(12, row, true);
            if (bounds.Y > 0f)
            {
                bounds.Y += 3f;
                bounds.X += 5f;
                e.Graphics.DrawImage(ImageResources.GetRegistrationC(), bounds.Location);
            }
        }
    }

    /// <summary>
    /// Sorting reorders rows, so the visible numbering is redone.
    /// </summary>
    private void grid_Sorted(object sender, EventArgs e)
    {
        this.RenumberRows();
    }

    /// <summary>
    /// Entering an editable (khaki) unit cell opens the unit panel 2 units inside the cell's right
    /// edge and 8 units above it, loaded from the raw unit and factor columns. Entering any other
    /// cell clears and hides the panel and returns focus to the grid.
    /// </summary>
    private void grid_CellEnter(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex < 0)
        {
            return;
        }
        if (e.ColumnIndex == 10 && this.grid.CurrentCell.Style.BackColor == Color.Khaki)
        {
            this.txtUnit.Text = string.Concat(this.grid[8, e.RowIndex].Value);
            this.txtFactor.Text = string.Concat(this.grid[9, e.RowIndex].Value);
            Rectangle cell = this.grid.GetCellDisplayRectangle(10, e.RowIndex, false);
            this.pnlUnit.Left = this.grid.Left + cell.Right - this.pnlUnit.Width - 2;
            this.pnlUnit.Top = this.grid.Top + cell.Top - 8;
            this.pnlUnit.BackColor = Color.AliceBlue;
            this.pnlUnit.Visible = true;
            this.pnlUnit.BringToFront();
            this.txtUnit.Focus();
            this.pnlUnit.Visible = true;
            this.pnlUnit.BringToFront();
            return;
        }
        this.txtUnit.Text = string.Empty;
        this.txtFactor.Text = string.Empty;
        this.pnlUnit.Visible = false;
        this.grid.Focus();
    }

    /// <summary>
    /// Sends the panel behind other controls rather than hiding it, then copies its values to the
    /// current row only if a key was typed. A factor below 0.00001 becomes 1, and a factor above 1
    /// with no unit gets a fixed default unit. An empty unit with factor 6 stores that default unit
    /// and 6, and column 10 shows unit, separator, 6 and suffix.
    /// </summary>
    private void unit_Leave(object sender, EventArgs e)
    {
        this.pnlUnit.SendToBack();
        if (!this.unitEdited)
        {
            return;
        }
        int row = this.grid.CurrentRow.Index;
        string unit = this.txtUnit.Text;
        double factor = AppHelpers.ParseNumber(this.txtFactor.Text);
        if (factor < 1e-05)
        {
            factor = 1d;
        }
        if (factor > 1d && unit == string.Empty)
        {
            unit = StringDecoder.LookupString(-1692115893);
        }
        this.grid[8, row].Value = unit;
        this.grid[9, row].Value = factor;
        if (factor > 1d)
        {
            this.grid[10, row].Value = unit + StringDecoder.LookupString(-1692054498) + AppHelpers.FormatNumber(factor, StringDecoder.LookupString(-1692013242)) + StringDecoder.LookupString(-1692023870);
        }
        else
        {
            this.grid[10, row].Value = unit;
        }
        this.unitEdited = false;
    }

    /// <summary>
    /// Up and Down save the panel and move to the neighbouring unit cell, skipping rows hidden by
    /// deletion.
    /// </summary>
    private void unit_KeyDown(object sender, KeyEventArgs e)
    {
        int row = this.grid.CurrentRow.Index;
        int previous = row;
        // Writing back happens before the move, so the row being left gets its values. Setting
        // CurrentCell raises CellEnter, which reopens the panel on the new row. At the first or
        // last row the current cell stays where it is.
        if (e.KeyCode == Keys.Down)
        {
            this.unit_Leave(null, null);
            while (row < this.grid.RowCount - 1)
            {
                row++;
                if (this.grid[10, row].Visible)
                {
                    this.grid.CurrentCell = this.grid[10, row];
                    return;
                }
            }
        }
        else if (e.KeyCode == Keys.Up)
        {
            this.unit_Leave(null, null);
            while (previous > 0)
            {
                previous--;
                if (this.grid[10, previous].Visible)
                {
                    this.grid.CurrentCell = this.grid[10, previous];
                    return;
                }
            }
        }
        else
        {
            // Any other key counts as an edit, so unit_Leave will copy the panel into the grid.
            this.unitEdited = true;
        }
    }

    private void unit_Enter(object sender, EventArgs e)
    {
        this.pnlUnit.Visible = true;
        this.pnlUnit.BringToFront();
    }

    /// <summary>
    /// The panel is placed from cell bounds, so scrolling writes it back and closes it.
    /// </summary>
    private void grid_Scroll(object sender, ScrollEventArgs e)
    {
        if (this.pnlUnit.Visible)
        {
            this.unit_Leave(null, null);
        }
    }

    private void grid_Leave(object sender, EventArgs e)
    {
    }

    private void lblUnitHelp_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.LookupString(-1692115875), StringDecoder.LookupString(-1692115558), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    private void mnuSaveQuote_Click(object sender, EventArgs e)
    {
        this.Save();
    }

    /// <summary>
    /// Tries to turn the record into mode 3. Save numbers only mode 1, so an automatic number is
    /// drawn here; otherwise a non-empty number is required. Save in mode 3 updates the same header
    /// with isQuote 0. On success the order-only controls are shown; on any failure, mode 7 and the
    /// previous number and label come back.
    /// </summary>
    private void mnuConvertToOrder_Click(object sender, EventArgs e)
    {
        string numberLabel = this.txtNumberLabel.Text;
        string number = this.txtNumber.Text;
        this.txtNumberLabel.Text = StringDecoder.LookupString(-1692115549);
        bool canConvert = true;
        if (this.autoNumber)
        {
            this.txtNumber.Text = this.NextNumber().ToString().PadLeft(4, '0');
        }
        else if (this.txtNumber.Text == string.Empty)
        {
            MessageBox.Show(StringDecoder.LookupString(-1692118457));
            canConvert = false;
        }
        if (canConvert)
        {
            this.mode = 3;
            if (this.Save())
            {
                this.txtExternalRefLabel.Visible = true;
                this.txtExternalRef.Visible = true;
                this.btnExternalRefHelp.Visible = true;
                this.grid.Columns[14].Visible = true;
                this.grid.Columns[15].Visible = true;
                this.txtSubtotal.Visible = true;
                this.txtDocumentTitle.Text = StringDecoder.LookupString(-1692018071);
                this.grid.Height = this.txtSubtotal.Top - this.grid.Top - 2;
                this.pnlNotes.Top = this.txtSubtotal.Top;
                // LoadProfile says whether numbering is automatic. If so, the new number is
                // reported; otherwise a message is shown and the number box unlocked.
                if (this.LoadProfile())
                {
                    MessageBox.Show(StringDecoder.LookupString(-1692118491) + this.txtNumber.Text + StringDecoder.LookupString(-1692021648));
                    return;
                }
                MessageBox.Show(StringDecoder.LookupString(-1692118318));
                this.txtNumber.ReadOnly = false;
                return;
            }
        }
        this.mode = 7;
        this.txtNumber.Text = number;
        this.txtNumberLabel.Text = numberLabel;
    }

    private void txtSubtotal_VisibleChanged(object sender, EventArgs e)
    {
        this.txtTotal.Visible = this.txtSubtotal.Visible;
        this.txtTotalLabel.Visible = this.txtSubtotal.Visible;
    }

    private void btnExpandNotes_Click(object sender, EventArgs e)
    {
        // Moves the notes panel down to the control's bottom edge and swaps which of the two
        // buttons is shown.
        this.pnlNotes.Top = this.Height - (this.pnlNotes.Height + 1);
        this.btnCollapseNotes.Visible = true;
        this.btnExpandNotes.Visible = false;
    }

    private void btnCollapseNotes_Click(object sender, EventArgs e)
    {
        // Puts the notes panel just below the grid.
        this.pnlNotes.Top = this.grid.Bottom + 1;
        this.btnCollapseNotes.Visible = false;
        this.btnExpandNotes.Visible = true;
    }

    private void txtReference_TextChanged(object sender, EventArgs e)
    {
        this.SetDirty(true);
    }

    /// <summary>
    /// Sentinel ids from supplierIds choose the action: -1 reloads the list, shows the cover again
    /// and resets supplierId to 0; -2 opens the editor for a new supplier; -3 does nothing. With -2
    /// and -3 the sentinel stays in supplierId. Any other id loads that supplier. With automatic
    /// numbering outside modes 6 and 7, the number box then shows a fixed placeholder and is
    /// locked; otherwise it is cleared and editable.
    /// </summary>
    private void cboSupplier_SelectionChangeCommitted(object sender, EventArgs e)
    {
        if (this.cboSupplier.SelectedIndex < 0)
        {
            return;
        }
        this.supplierId = this.supplierIds[this.cboSupplier.SelectedIndex];
        switch (this.supplierId)
        {
            case -1:
                this.LoadSuppliers();
                this.pnlCover.Visible = true;
                this.supplierId = 0;
                break;
            case -2:
                this.OpenSupplierEditor(true);
                break;
            case -3:
                break;
            default:
                this.LoadSupplier(this.supplierId);
                if (this.searchPanel != null)
                {
                    this.searchPanel.Dispose();
                }
                if (this.GetMode() != 6 && this.GetMode() != 7 && this.autoNumber)
                {
                    this.txtNumber.Text = StringDecoder.LookupString(-1692013545);
                    this.txtNumber.ReadOnly = true;
                }
                else
                {
                    this.txtNumber.Text = string.Empty;
                    this.txtNumber.ReadOnly = false;
                }
                this.btnSearch.Focus();
                break;
        }
        // Focus ends on the suggestions button whichever branch ran.
        this.btnLoadSuggested.Focus();
    }

    /// <summary>
    /// Any key in the number box marks the record changed.
    /// </summary>
    private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
    {
        this.SetDirty(true);
    }

    /// <summary>
    /// Keeps the hint image aligned with the grid's right edge whenever the image appears.
    /// </summary>
    private void picHint_VisibleChanged(object sender, EventArgs e)
    {
        if (this.picHint.Visible)
        {
            this.picHint.Left = this.grid.Right - this.picHint.Width - 2;
        }
    }

    private void mnuItemInfo_Click(object sender, EventArgs e)
    {
        this.ShowItemInfo(false);
    }

    private void mnuItemInfoAll_Click(object sender, EventArgs e)
    {
        this.ShowItemInfo(true);
    }

    /// <summary>
    /// Opens the current row's item in the main form, together with the company id and the all
    /// flag. Rows without a real item (id 0 or below) are ignored.
    /// </summary>
    private void ShowItemInfo(bool all)
    {
        int row = this.grid.CurrentRow.Index;
        int itemId = (int)AppHelpers.ParseNumber(string.Concat(this.grid[4, row].Value));
        if (itemId > 0)
        {
            string caption = string.Concat(StringDecoder.LookupString(-1692027736), this.grid[5, row].Value);
            AppHelpers.MainForm.OpenItem(itemId, caption, this.companyId, all);
        }
    }

    /// <summary>
    /// A right-click on the name, code or detail of a row, when no more than one row is selected,
    /// makes that cell current and is handled as a click on the row's button cell, which opens the
    /// row menu.
    /// </summary>
    private void grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (e.Button != MouseButtons.Right)
        {
            return;
        }
        int row = e.RowIndex;
        int column = e.ColumnIndex;
        if (row < 0 || column < 5 || column > 7 || this.grid.SelectedRows.Count > 1)
        {
            return;
        }
        this.grid.CurrentCell = this.grid[column, row];
        this.grid_CellClick(sender, new DataGridViewCellEventArgs(3, e.RowIndex));
    }

    /// <summary>
    /// A double-click on name, code or detail opens the item info with all set.
    /// </summary>
    private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        int row = e.RowIndex;
        int column = e.ColumnIndex;
        if (row < 0 || column < 5 || column > 7)
        {
            return;
        }
        this.ShowItemInfo(true);
    }

    private void txtExternalRef_KeyPress(object sender, KeyPressEventArgs e)
    {
        this.SetDirty(true);
    }

    private void btnDeliveryHelp_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.LookupString(-1692118272));
    }

    private void btnExternalRefHelp_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.LookupString(-1692118829));
    }

    /// <summary>
    /// After confirmation, turns the loaded record into an unsaved new one: mode 1, id 0, today's
    /// dates, no delivery date and a new number, keeping the lines. Line ids and received
    /// quantities are zeroed, so the next save inserts every visible line as new, and rows hidden
    /// by deletion are then not written at all. The layout is not rebuilt.
    /// </summary>
    private void mnuCopyAsNew_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show(StringDecoder.LookupString(-1692117455), StringDecoder.LookupString(-1692117226), MessageBoxButtons.YesNo) != DialogResult.Yes)
        {
            return;
        }
        this.orderId = 0;
        this.SetMode(1);
        this.dtpDate.Value = DateTime.Today;
        this.dtpDelivery.Value = DateTime.Today;
        this.txtDeliveryBlank.Text = string.Empty;
        this.txtDeliveryBlank.Visible = true;
        this.LoadProfile();
        if (this.autoNumber)
        {
            this.txtNumber.Text = StringDecoder.LookupString(-1692013545);
            this.txtNumber.ReadOnly = true;
        }
        else
        {
            this.txtNumber.Text = string.Empty;
            this.txtNumber.ReadOnly = false;
        }
        this.txtExternalRef.Text = string.Empty;
        for (int row = 0; row < this.grid.RowCount; row++)
        {
            this.grid[0, row].Value = 0;
            this.grid[12, row].Value = 0;
        }
        this.grid.Columns[12].Visible = false;
        this.SetDirty(true);
    }

    /// <summary>
    /// Typed characters build a prefix, and the first item starting with it is selected. A prefix
    /// that matches nothing gives index -1, which clears the selection. Enter is left to the combo.
    /// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the supplier loads
    /// only when the user commits the choice.
    /// </summary>
    private void cboSupplier_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r')
        {
            return;
        }
        this.supplierSearch = this.supplierSearch + e.KeyChar;
        this.cboSupplier.SelectedIndex = this.cboSupplier.FindString(this.supplierSearch);
        e.Handled = true;
    }

    /// <summary>
    /// Each drop-down starts a new prefix search.
    /// </summary>
    private void cboSupplier_DropDown(object sender, EventArgs e)
    {
        this.supplierSearch = string.Empty;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the child controls and wires their events. Both charge label boxes share
    /// charge_TextChanged with the charge amounts, the print and preview menu items reuse the
    /// button handlers, and the save-menu items reuse the quote and convert handlers. The order of
    /// the Controls.Add calls sets the z-order: controls added first lie in front.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordEditor));
        this.lblCaption = new Label();
        this.pnlCover = new Panel();
        this.dtpDelivery = new DateTimePicker();
        this.txtNumber = new TextBox();
        this.txtSupplierAddress = new TextBox();
        this.dtpDate = new DateTimePicker();
        this.grid = new DataGridView();
        this.txtSubtotal = new TextBox();
        this.txtTotal = new TextBox();
        this.txtCharge2 = new TextBox();
        this.txtCharge1 = new TextBox();
        this.txtTotalLabel = new TextBox();
        this.txtCharge2Label = new TextBox();
        this.timer = new Timer(this.components);
        this.printDialog = new PrintDialog();
        this.printPreviewDialog = new PrintPreviewDialog();
        this.printDocument = new PrintDocument();
        this.rowMenu = new ContextMenuStrip(this.components);
        this.mnuItemInfo = new ToolStripMenuItem();
        this.mnuItemInfoAll = new ToolStripMenuItem();
        this.rowMenuSeparator = new ToolStripSeparator();
        this.mnuDeleteRow = new ToolStripMenuItem();
        this.txtNotes = new TextBox();
        this.btnNotesHelp = new Button();
        this.txtCharge1Label = new TextBox();
        this.btnNumberHelp = new Button();
        this.txtDeliveryBlank = new TextBox();
        this.txtPrefix = new TextBox();
        this.lblHeading = new Label();
        this.mainMenu = new ContextMenuStrip(this.components);
        this.mnuSingleDelivery = new ToolStripMenuItem();
        this.mainMenuSeparator1 = new ToolStripSeparator();
        this.mnuPrint = new ToolStripMenuItem();
        this.mnuPreview = new ToolStripMenuItem();
        this.mainMenuSeparator2 = new ToolStripSeparator();
        this.mnuSave = new ToolStripMenuItem();
        this.mnuSaveQuote = new ToolStripMenuItem();
        this.mnuConvertToOrder = new ToolStripMenuItem();
        this.mnuCopyAsNew = new ToolStripMenuItem();
        this.toolTip = new ToolTip(this.components);
        this.btnClose = new Button();
        this.btnExport = new Button();
        this.btnPrint = new Button();
        this.btnPreview = new Button();
        this.btnSave = new Button();
        this.btnSearch = new Button();
        this.lblSearch = new Label();
        this.pnlSupplierEditor = new Panel();
        this.btnSupplierOk = new Button();
        this.btnSupplierCancel = new Button();
        this.btnLoadSuggested = new Button();
        this.pnlButtons = new Panel();
        this.cboReference = new ComboBox();
        this.txtReference = new TextBox();
        this.dtpRowDelivery = new DateTimePicker();
        this.pnlUnit = new Panel();
        this.lblUnitHelp = new Label();
        this.lblFactor = new Label();
        this.lblUnit = new Label();
        this.txtFactor = new TextBox();
        this.txtUnit = new TextBox();
        this.mnuSpare1 = new ToolStripMenuItem();
        this.mnuSpare2 = new ToolStripMenuItem();
        this.saveMenu = new ContextMenuStrip(this.components);
        this.mnuSaveQuoteAlt = new ToolStripMenuItem();
        this.mnuConvertToOrderAlt = new ToolStripMenuItem();
        this.spareMenu = new ContextMenuStrip(this.components);
        this.mnuSpare3 = new ToolStripMenuItem();
        this.mnuSpare4 = new ToolStripMenuItem();
        this.spareMenuSeparator = new ToolStripSeparator();
        this.mnuSpare5 = new ToolStripMenuItem();
        this.txtSupplierName = new TextBox();
        this.txtDocumentTitle = new TextBox();
        this.txtNumberLabel = new TextBox();
        this.txtDateLabel = new TextBox();
        this.txtDeliveryLabel = new TextBox();
        this.pnlHeader = new Panel();
        this.btnExternalRefHelp = new Button();
        this.btnDeliveryHelp = new Button();
        this.txtExternalRef = new TextBox();
        this.txtExternalRefLabel = new TextBox();
        this.pnlNotes = new Panel();
        this.btnCollapseNotes = new Button();
        this.btnExpandNotes = new Button();
        this.cboSupplier = new ComboBox();
        this.btnCompany = new Button();
        this.picHint = new PictureBox();
        this.btnMenu = new Button();
        this.btnEditSupplier = new Button();
        ((ISupportInitialize)this.grid).BeginInit();
        this.rowMenu.SuspendLayout();
        this.mainMenu.SuspendLayout();
        this.pnlSupplierEditor.SuspendLayout();
        this.pnlButtons.SuspendLayout();
        this.pnlUnit.SuspendLayout();
        this.saveMenu.SuspendLayout();
        this.spareMenu.SuspendLayout();
        this.pnlHeader.SuspendLayout();
        this.pnlNotes.SuspendLayout();
        ((ISupportInitialize)this.picHint).BeginInit();
        this.SuspendLayout();
        // 
        // lblCaption
        // 
        this.lblCaption.AutoSize = true;
        this.lblCaption.ForeColor = Color.Black;
        this.lblCaption.Location = new Point(0, 35);
        this.lblCaption.Name = StringDecoder.LookupString(-1692023371);
        this.lblCaption.Size = new Size(45, 13);
        this.lblCaption.TabIndex = 54;
        this.lblCaption.Text = StringDecoder.LookupString(-1692012531);
        // 
        // pnlCover
        // 
        this.pnlCover.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.pnlCover.BackColor = Color.Transparent;
        this.pnlCover.Location = new Point(76, 35);
        this.pnlCover.Name = StringDecoder.LookupString(-1692117195);
        this.pnlCover.Size = new Size(69, 259);
        this.pnlCover.TabIndex = 66;
        this.pnlCover.Visible = false;
        // 
        // dtpDelivery
        // 
        this.dtpDelivery.CustomFormat = StringDecoder.LookupString(-1692017771);
        this.dtpDelivery.Format = DateTimePickerFormat.Short;
        this.dtpDelivery.Location = new Point(197, 90);
        this.dtpDelivery.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
        this.dtpDelivery.MinDate = new DateTime(2000, 1, 1, 0, 0, 0, 0);
        this.dtpDelivery.Name = StringDecoder.LookupString(-1692030718);
        this.dtpDelivery.Size = new Size(141, 20);
        this.dtpDelivery.TabIndex = 64;
        this.dtpDelivery.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
        this.dtpDelivery.ValueChanged += new EventHandler(this.dtpDelivery_ValueChanged);
        this.dtpDelivery.DropDown += new EventHandler(this.dtpDelivery_DropDown);
        this.dtpDelivery.KeyPress += new KeyPressEventHandler(this.dtpDelivery_KeyPress);
        // 
        // txtNumber
        // 
        this.txtNumber.Location = new Point(245, 43);
        this.txtNumber.Name = StringDecoder.LookupString(-1692054796);
        this.txtNumber.Size = new Size(93, 20);
        this.txtNumber.TabIndex = 60;
        this.txtNumber.KeyPress += new KeyPressEventHandler(this.txtNumber_KeyPress);
        // 
        // txtSupplierAddress
        // 
        this.txtSupplierAddress.BorderStyle = BorderStyle.FixedSingle;
        this.txtSupplierAddress.Font = new Font(StringDecoder.LookupString(-1692018941), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.txtSupplierAddress.Location = new Point(3, 80);
        this.txtSupplierAddress.Multiline = true;
        this.txtSupplierAddress.Name = StringDecoder.LookupString(-1692117056);
        this.txtSupplierAddress.ReadOnly = true;
        this.txtSupplierAddress.Size = new Size(275, 90);
        this.txtSupplierAddress.TabIndex = 52;
        // 
        // dtpDate
        // 
        this.dtpDate.Format = DateTimePickerFormat.Short;
        this.dtpDate.Location = new Point(197, 67);
        this.dtpDate.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
        this.dtpDate.MinDate = new DateTime(2000, 1, 1, 0, 0, 0, 0);
        this.dtpDate.Name = StringDecoder.LookupString(-1692117011);
        this.dtpDate.Size = new Size(141, 20);
        this.dtpDate.TabIndex = 63;
        this.dtpDate.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
        this.dtpDate.ValueChanged += new EventHandler(this.dtpDate_ValueChanged);
        // 
        // grid
        // 
        this.grid.AllowUserToAddRows = false;
        this.grid.AllowUserToDeleteRows = false;
        this.grid.AllowUserToResizeRows = false;
        this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.grid.BackgroundColor = Color.White;
        this.grid.BorderStyle = BorderStyle.Fixed3D;
        this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        defaultCellStyle.BackColor = SystemColors.Window;
        defaultCellStyle.Font = new Font(StringDecoder.LookupString(-1692018941), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        defaultCellStyle.ForeColor = SystemColors.ControlText;
        defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
        defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
        defaultCellStyle.WrapMode = DataGridViewTriState.False;
        this.grid.DefaultCellStyle = defaultCellStyle;
        this.grid.EnableHeadersVisualStyles = false;
        this.grid.Location = new Point(3, 176);
        this.grid.Name = StringDecoder.LookupString(-1692095882);
        rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        rowHeaderStyle.BackColor = SystemColors.Control;
        rowHeaderStyle.Font = new Font(StringDecoder.LookupString(-1692018941), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        rowHeaderStyle.ForeColor = SystemColors.WindowText;
        rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
        rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        rowHeaderStyle.WrapMode = DataGridViewTriState.True;
        this.grid.RowHeadersDefaultCellStyle = rowHeaderStyle;
        this.grid.RowHeadersVisible = false;
        this.grid.RowTemplate.Height = 24;
        this.grid.Size = new Size(880, 337);
        this.grid.TabIndex = 68;
        this.grid.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.grid_CellBeginEdit);
        this.grid.CellClick += new DataGridViewCellEventHandler(this.grid_CellClick);
        this.grid.CellDoubleClick += new DataGridViewCellEventHandler(this.grid_CellDoubleClick);
        this.grid.CellEndEdit += new DataGridViewCellEventHandler(this.grid_CellEndEdit);
        this.grid.CellEnter += new DataGridViewCellEventHandler(this.grid_CellEnter);
        this.grid.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grid_CellMouseClick);
        this.grid.CellValueChanged += new DataGridViewCellEventHandler(this.grid_CellValueChanged);
        this.grid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.grid_ColumnWidthChanged);
        this.grid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.grid_EditingControlShowing);
        this.grid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.grid_RowPostPaint);
        this.grid.Scroll += new ScrollEventHandler(this.grid_Scroll);
        this.grid.Sorted += new EventHandler(this.grid_Sorted);
        this.grid.Leave += new EventHandler(this.grid_Leave);
        // 
        // txtSubtotal
        // 
        this.txtSubtotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.txtSubtotal.Location = new Point(797, 519);
        this.txtSubtotal.Name = StringDecoder.LookupString(-1692030608);
        this.txtSubtotal.Size = new Size(86, 20);
        this.txtSubtotal.TabIndex = 75;
        this.txtSubtotal.TabStop = false;
        this.txtSubtotal.TextAlign = HorizontalAlignment.Right;
        this.txtSubtotal.VisibleChanged += new EventHandler(this.txtSubtotal_VisibleChanged);
        // 
        // txtTotal
        // 
        this.txtTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.txtTotal.Location = new Point(797, 596);
        this.txtTotal.Name = StringDecoder.LookupString(-1692030935);
        this.txtTotal.Size = new Size(86, 20);
        this.txtTotal.TabIndex = 74;
        this.txtTotal.TabStop = false;
        this.txtTotal.TextAlign = HorizontalAlignment.Right;
        // 
        // txtCharge2
        // 
        this.txtCharge2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.txtCharge2.Location = new Point(797, 571);
        this.txtCharge2.Name = StringDecoder.LookupString(-1692030757);
        this.txtCharge2.Size = new Size(86, 20);
        this.txtCharge2.TabIndex = 72;
        this.txtCharge2.TextAlign = HorizontalAlignment.Right;
        this.txtCharge2.TextChanged += new EventHandler(this.charge_TextChanged);
        this.txtCharge2.KeyPress += new KeyPressEventHandler(this.amount_KeyPress);
        // 
        // txtCharge1
        // 
        this.txtCharge1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.txtCharge1.Location = new Point(797, 545);
        this.txtCharge1.Name = StringDecoder.LookupString(-1692030843);
        this.txtCharge1.Size = new Size(86, 20);
        this.txtCharge1.TabIndex = 70;
        this.txtCharge1.TextAlign = HorizontalAlignment.Right;
        this.txtCharge1.TextChanged += new EventHandler(this.charge_TextChanged);
        this.txtCharge1.KeyPress += new KeyPressEventHandler(this.amount_KeyPress);
        // 
        // txtTotalLabel
        // 
        this.txtTotalLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.txtTotalLabel.Location = new Point(608, 596);
        this.txtTotalLabel.Name = StringDecoder.LookupString(-1692116995);
        this.txtTotalLabel.Size = new Size(184, 20);
        this.txtTotalLabel.TabIndex = 73;
        this.txtTotalLabel.Text = StringDecoder.LookupString(-1692013494);
        this.txtTotalLabel.TextAlign = HorizontalAlignment.Right;
        // 
        // txtCharge2Label
        // 
        this.txtCharge2Label.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.txtCharge2Label.Location = new Point(608, 570);
        this.txtCharge2Label.Name = StringDecoder.LookupString(-1692032481);
        this.txtCharge2Label.Size = new Size(184, 20);
        this.txtCharge2Label.TabIndex = 71;
        this.txtCharge2Label.TextAlign = HorizontalAlignment.Right;
        this.txtCharge2Label.TextChanged += new EventHandler(this.charge_TextChanged);
        // 
        // timer
        // 
        this.timer.Tick += new EventHandler(this.timer_Tick);
        // 
        // printDialog
        // 
        this.printDialog.AllowPrintToFile = false;
        this.printDialog.UseEXDialog = true;
        // 
        // printPreviewDialog
        // 
        this.printPreviewDialog.AutoScrollMargin = new Size(0, 0);
        this.printPreviewDialog.AutoScrollMinSize = new Size(0, 0);
        this.printPreviewDialog.ClientSize = new Size(400, 300);
        this.printPreviewDialog.Enabled = true;
        this.printPreviewDialog.Icon = (Icon)resources.GetObject(StringDecoder.LookupString(-1692029999));
        this.printPreviewDialog.Name = StringDecoder.LookupString(-1692029978);
        this.printPreviewDialog.Visible = false;
        // 
        // printDocument
        // 
        this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
        // 
        // rowMenu
        // 
        this.rowMenu.Items.AddRange(new ToolStripItem[]
        {
            this.mnuItemInfo,
            this.mnuItemInfoAll,
            this.rowMenuSeparator,
            this.mnuDeleteRow
        });
        this.rowMenu.Name = StringDecoder.LookupString(-1692008566);
        this.rowMenu.Size = new Size(214, 76);
        // 
        // mnuItemInfo
        // 
        this.mnuItemInfo.Name = StringDecoder.LookupString(-1692091016);
        this.mnuItemInfo.Size = new Size(213, 22);
        this.mnuItemInfo.Text = StringDecoder.LookupString(-1692091130);
        this.mnuItemInfo.Click += new EventHandler(this.mnuItemInfo_Click);
        // 
        // mnuItemInfoAll
        // 
        this.mnuItemInfoAll.Name = StringDecoder.LookupString(-1692091093);
        this.mnuItemInfoAll.Size = new Size(213, 22);
        this.mnuItemInfoAll.Text = StringDecoder.LookupString(-1692091086);
        this.mnuItemInfoAll.Click += new EventHandler(this.mnuItemInfoAll_Click);
        // 
        // rowMenuSeparator
        // 
        this.rowMenuSeparator.Name = StringDecoder.LookupString(-1692012888);
        this.rowMenuSeparator.Size = new Size(210, 6);
        // 
        // mnuDeleteRow
        // 
        this.mnuDeleteRow.Name = StringDecoder.LookupString(-1692030154);
        this.mnuDeleteRow.Size = new Size(213, 22);
        this.mnuDeleteRow.Text = StringDecoder.LookupString(-1692117111);
        this.mnuDeleteRow.Click += new EventHandler(this.mnuDeleteRow_Click);
        // 
        // txtNotes
        // 
        this.txtNotes.Location = new Point(3, 4);
        this.txtNotes.Multiline = true;
        this.txtNotes.Name = StringDecoder.LookupString(-1692029696);
        this.txtNotes.Size = new Size(353, 97);
        this.txtNotes.TabIndex = 91;
        this.txtNotes.TextChanged += new EventHandler(this.txtNotes_TextChanged);
        // 
        // btnNotesHelp
        // 
        this.btnNotesHelp.Location = new Point(356, 30);
        this.btnNotesHelp.Name = StringDecoder.LookupString(-1692023385);
        this.btnNotesHelp.Size = new Size(26, 26);
        this.btnNotesHelp.TabIndex = 96;
        this.btnNotesHelp.Text = StringDecoder.LookupString(-1692023509);
        this.btnNotesHelp.UseVisualStyleBackColor = true;
        this.btnNotesHelp.Click += new EventHandler(this.btnNotesHelp_Click);
        // 
        // txtCharge1Label
        // 
        this.txtCharge1Label.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.txtCharge1Label.Location = new Point(608, 545);
        this.txtCharge1Label.Name = StringDecoder.LookupString(-1692032468);
        this.txtCharge1Label.Size = new Size(184, 20);
        this.txtCharge1Label.TabIndex = 69;
        this.txtCharge1Label.TextAlign = HorizontalAlignment.Right;
        this.txtCharge1Label.TextChanged += new EventHandler(this.charge_TextChanged);
        // 
        // btnNumberHelp
        // 
        this.btnNumberHelp.Location = new Point(338, 43);
        this.btnNumberHelp.Name = StringDecoder.LookupString(-1692117099);
        this.btnNumberHelp.Size = new Size(20, 20);
        this.btnNumberHelp.TabIndex = 99;
        this.btnNumberHelp.Text = StringDecoder.LookupString(-1692023509);
        this.btnNumberHelp.UseVisualStyleBackColor = true;
        this.btnNumberHelp.Visible = false;
        this.btnNumberHelp.Click += new EventHandler(this.btnNumberHelp_Click);
        // 
        // txtDeliveryBlank
        // 
        this.txtDeliveryBlank.BackColor = Color.White;
        this.txtDeliveryBlank.BorderStyle = BorderStyle.FixedSingle;
        this.txtDeliveryBlank.Enabled = false;
        this.txtDeliveryBlank.Location = new Point(197, 90);
        this.txtDeliveryBlank.Name = StringDecoder.LookupString(-1692117081);
        this.txtDeliveryBlank.Size = new Size(111, 20);
        this.txtDeliveryBlank.TabIndex = 100;
        // 
        // txtPrefix
        // 
        this.txtPrefix.BackColor = Color.White;
        this.txtPrefix.Location = new Point(197, 43);
        this.txtPrefix.Name = StringDecoder.LookupString(-1692054777);
        this.txtPrefix.ReadOnly = true;
        this.txtPrefix.Size = new Size(47, 20);
        this.txtPrefix.TabIndex = 101;
        this.txtPrefix.TextAlign = HorizontalAlignment.Right;
        // 
        // lblHeading
        // 
        this.lblHeading.AutoSize = true;
        this.lblHeading.BackColor = Color.FromArgb(72, 138, 199);
        this.lblHeading.BorderStyle = BorderStyle.FixedSingle;
        this.lblHeading.Font = new Font(StringDecoder.LookupString(-1692018941), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblHeading.ForeColor = Color.White;
        this.lblHeading.Location = new Point(89, 3);
        this.lblHeading.Name = StringDecoder.LookupString(-1692009563);
        this.lblHeading.Padding = new Padding(6, 5, 6, 5);
        this.lblHeading.Size = new Size(14, 27);
        this.lblHeading.TabIndex = 101;
        this.lblHeading.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // mainMenu
        // 
        this.mainMenu.Items.AddRange(new ToolStripItem[]
        {
            this.mnuSingleDelivery,
            this.mainMenuSeparator1,
            this.mnuPrint,
            this.mnuPreview,
            this.mainMenuSeparator2,
            this.mnuSave,
            this.mnuSaveQuote,
            this.mnuConvertToOrder,
            this.mnuCopyAsNew
        });
        this.mainMenu.Name = StringDecoder.LookupString(-1692008566);
        this.mainMenu.Size = new Size(285, 170);
        this.mainMenu.Opening += new CancelEventHandler(this.mainMenu_Opening);
        // 
        // mnuSingleDelivery
        // 
        this.mnuSingleDelivery.Checked = true;
        this.mnuSingleDelivery.CheckState = CheckState.Checked;
        this.mnuSingleDelivery.Name = StringDecoder.LookupString(-1692030525);
        this.mnuSingleDelivery.Size = new Size(284, 22);
        this.mnuSingleDelivery.Text = StringDecoder.LookupString(-1692117069);
        this.mnuSingleDelivery.Click += new EventHandler(this.mnuSingleDelivery_Click);
        // 
        // mainMenuSeparator1
        // 
        this.mainMenuSeparator1.Name = StringDecoder.LookupString(-1692030586);
        this.mainMenuSeparator1.Size = new Size(281, 6);
        // 
        // mnuPrint
        // 
        this.mnuPrint.Name = StringDecoder.LookupString(-1692030550);
        this.mnuPrint.Size = new Size(284, 22);
        this.mnuPrint.Text = StringDecoder.LookupString(-1692030533);
        this.mnuPrint.Click += new EventHandler(this.btnPrint_Click);
        // 
        // mnuPreview
        // 
        this.mnuPreview.Name = StringDecoder.LookupString(-1692029361);
        this.mnuPreview.Size = new Size(284, 22);
        this.mnuPreview.Text = StringDecoder.LookupString(-1692029355);
        this.mnuPreview.Click += new EventHandler(this.btnPreview_Click);
        // 
        // mainMenuSeparator2
        // 
        this.mainMenuSeparator2.Name = StringDecoder.LookupString(-1692029384);
        this.mainMenuSeparator2.Size = new Size(281, 6);
        // 
        // mnuSave
        // 
        this.mnuSave.Name = StringDecoder.LookupString(-1692029242);
        this.mnuSave.Size = new Size(284, 22);
        this.mnuSave.Text = StringDecoder.LookupString(-1692008728);
        this.mnuSave.Click += new EventHandler(this.mnuSave_Click);
        // 
        // mnuSaveQuote
        // 
        this.mnuSaveQuote.Name = StringDecoder.LookupString(-1692117905);
        this.mnuSaveQuote.Size = new Size(284, 22);
        this.mnuSaveQuote.Text = StringDecoder.LookupString(-1692117890);
        this.mnuSaveQuote.Click += new EventHandler(this.mnuSaveQuote_Click);
        // 
        // mnuConvertToOrder
        // 
        this.mnuConvertToOrder.Name = StringDecoder.LookupString(-1692118001);
        this.mnuConvertToOrder.Size = new Size(284, 22);
        this.mnuConvertToOrder.Text = StringDecoder.LookupString(-1692117991);
        this.mnuConvertToOrder.Click += new EventHandler(this.mnuConvertToOrder_Click);
        // 
        // mnuCopyAsNew
        // 
        this.mnuCopyAsNew.Name = StringDecoder.LookupString(-1692117812);
        this.mnuCopyAsNew.Size = new Size(284, 22);
        this.mnuCopyAsNew.Text = StringDecoder.LookupString(-1692117799);
        this.mnuCopyAsNew.Visible = false;
        this.mnuCopyAsNew.Click += new EventHandler(this.mnuCopyAsNew_Click);
        // 
        // btnClose
        // 
        this.btnClose.BackColor = Color.White;
        this.btnClose.ForeColor = Color.White;
        this.btnClose.Image = ImageResources.GetDvd();
        this.btnClose.Location = new Point(3, 2);
        this.btnClose.Name = StringDecoder.LookupString(-1692023332);
        this.btnClose.Size = new Size(36, 29);
        this.btnClose.TabIndex = 89;
        this.toolTip.SetToolTip(this.btnClose, StringDecoder.LookupString(-1692029184));
        this.btnClose.UseVisualStyleBackColor = false;
        this.btnClose.Click += new EventHandler(this.btnClose_Click);
        // 
        // btnExport
        // 
        this.btnExport.BackColor = Color.White;
        this.btnExport.BackgroundImageLayout = ImageLayout.None;
        this.btnExport.Image = (Image)resources.GetObject(StringDecoder.LookupString(-1692028947));
        this.btnExport.Location = new Point(0, 4);
        this.btnExport.Name = StringDecoder.LookupString(-1692028930);
        this.btnExport.Size = new Size(44, 44);
        this.btnExport.TabIndex = 113;
        this.toolTip.SetToolTip(this.btnExport, StringDecoder.LookupString(-1692029043));
        this.btnExport.UseVisualStyleBackColor = false;
        this.btnExport.Click += new EventHandler(this.btnExport_Click);
        // 
        // btnPrint
        // 
        this.btnPrint.BackColor = Color.White;
        this.btnPrint.Image = ImageResources.GetHouse();
        this.btnPrint.Location = new Point(0, 49);
        this.btnPrint.Name = StringDecoder.LookupString(-1692029020);
        this.btnPrint.Size = new Size(44, 44);
        this.btnPrint.TabIndex = 85;
        this.toolTip.SetToolTip(this.btnPrint, StringDecoder.LookupString(-1692030533));
        this.btnPrint.UseVisualStyleBackColor = false;
        this.btnPrint.EnabledChanged += new EventHandler(this.btnPrint_EnabledChanged);
        this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
        // 
        // btnPreview
        // 
        this.btnPreview.BackColor = Color.White;
        this.btnPreview.Image = ImageResources.GetCar();
        this.btnPreview.Location = new Point(0, 94);
        this.btnPreview.Name = StringDecoder.LookupString(-1692029937);
        this.btnPreview.Size = new Size(44, 44);
        this.btnPreview.TabIndex = 86;
        this.toolTip.SetToolTip(this.btnPreview, StringDecoder.LookupString(-1692029355));
        this.btnPreview.UseVisualStyleBackColor = false;
        this.btnPreview.EnabledChanged += new EventHandler(this.btnPreview_EnabledChanged);
        this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
        // 
        // btnSave
        // 
        this.btnSave.BackColor = Color.White;
        this.btnSave.Image = ImageResources.GetArrow01();
        this.btnSave.Location = new Point(0, 139);
        this.btnSave.Name = StringDecoder.LookupString(-1692117792);
        this.btnSave.Size = new Size(44, 44);
        this.btnSave.TabIndex = 77;
        this.btnSave.TextAlign = ContentAlignment.BottomCenter;
        this.toolTip.SetToolTip(this.btnSave, StringDecoder.LookupString(-1692008728));
        this.btnSave.UseVisualStyleBackColor = false;
        this.btnSave.EnabledChanged += new EventHandler(this.btnSave_EnabledChanged);
        this.btnSave.Click += new EventHandler(this.btnSave_Click);
        // 
        // btnSearch
        // 
        this.btnSearch.BackColor = Color.White;
        this.btnSearch.Image = ImageResources.GetArrow();
        this.btnSearch.Location = new Point(0, 189);
        this.btnSearch.Name = StringDecoder.LookupString(-1692029891);
        this.btnSearch.Size = new Size(44, 44);
        this.btnSearch.TabIndex = 78;
        this.toolTip.SetToolTip(this.btnSearch, StringDecoder.LookupString(-1692117876));
        this.btnSearch.UseVisualStyleBackColor = false;
        this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
        // 
        // lblSearch
        // 
        this.lblSearch.Location = new Point(0, 230);
        this.lblSearch.Name = StringDecoder.LookupString(-1692009578);
        this.lblSearch.Size = new Size(44, 28);
        this.lblSearch.TabIndex = 103;
        this.lblSearch.Text = StringDecoder.LookupString(-1692117843);
        this.lblSearch.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // pnlSupplierEditor
        // 
        this.pnlSupplierEditor.BackColor = Color.FromArgb(230, 230, 230);
        this.pnlSupplierEditor.BorderStyle = BorderStyle.FixedSingle;
        this.pnlSupplierEditor.Controls.Add(this.btnSupplierOk);
        this.pnlSupplierEditor.Controls.Add(this.btnSupplierCancel);
        this.pnlSupplierEditor.Location = new Point(20, 265);
        this.pnlSupplierEditor.Name = StringDecoder.LookupString(-1692057676);
        this.pnlSupplierEditor.Size = new Size(168, 110);
        this.pnlSupplierEditor.TabIndex = 27;
        this.pnlSupplierEditor.Visible = false;
        // 
        // btnSupplierOk
        // 
        this.btnSupplierOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnSupplierOk.ForeColor = Color.Black;
        this.btnSupplierOk.Location = new Point(87, 79);
        this.btnSupplierOk.Name = StringDecoder.LookupString(-1692058401);
        this.btnSupplierOk.Size = new Size(76, 26);
        this.btnSupplierOk.TabIndex = 2;
        this.btnSupplierOk.Text = StringDecoder.LookupString(-1692029806);
        this.btnSupplierOk.UseVisualStyleBackColor = true;
        this.btnSupplierOk.Click += new EventHandler(this.btnSupplierOk_Click);
        // 
        // btnSupplierCancel
        // 
        this.btnSupplierCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.btnSupplierCancel.BackColor = Color.FromArgb(255, 128, 128);
        this.btnSupplierCancel.FlatAppearance.BorderColor = Color.FromArgb(128, 64, 64);
        this.btnSupplierCancel.FlatStyle = FlatStyle.Flat;
        this.btnSupplierCancel.Font = new Font(StringDecoder.LookupString(-1692018941), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.btnSupplierCancel.ForeColor = Color.Black;
        this.btnSupplierCancel.Location = new Point(130, -5);
        this.btnSupplierCancel.Name = StringDecoder.LookupString(-1692058400);
        this.btnSupplierCancel.Size = new Size(35, 24);
        this.btnSupplierCancel.TabIndex = 3;
        this.btnSupplierCancel.Text = StringDecoder.LookupString(-1692058492);
        this.btnSupplierCancel.TextAlign = ContentAlignment.BottomCenter;
        this.btnSupplierCancel.UseVisualStyleBackColor = false;
        this.btnSupplierCancel.Click += new EventHandler(this.btnSupplierCancel_Click);
        // 
        // btnLoadSuggested
        // 
        this.btnLoadSuggested.Location = new Point(241, 195);
        this.btnLoadSuggested.Name = StringDecoder.LookupString(-1692117831);
        this.btnLoadSuggested.Size = new Size(37, 24);
        this.btnLoadSuggested.TabIndex = 121;
        this.btnLoadSuggested.Text = StringDecoder.LookupString(-1692029806);
        this.btnLoadSuggested.UseVisualStyleBackColor = true;
        this.btnLoadSuggested.Visible = false;
        this.btnLoadSuggested.Click += new EventHandler(this.btnLoadSuggested_Click);
        // 
        // pnlButtons
        // 
        this.pnlButtons.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.pnlButtons.Controls.Add(this.btnExport);
        this.pnlButtons.Controls.Add(this.btnPrint);
        this.pnlButtons.Controls.Add(this.btnPreview);
        this.pnlButtons.Controls.Add(this.btnSave);
        this.pnlButtons.Controls.Add(this.btnSearch);
        this.pnlButtons.Controls.Add(this.lblSearch);
        this.pnlButtons.Location = new Point(885, 176);
        this.pnlButtons.Name = StringDecoder.LookupString(-1692031726);
        this.pnlButtons.Size = new Size(45, 303);
        this.pnlButtons.TabIndex = 127;
        // 
        // cboReference
        // 
        this.cboReference.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.cboReference.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboReference.FormattingEnabled = true;
        this.cboReference.Location = new Point(608, 518);
        this.cboReference.Name = StringDecoder.LookupString(-1692010331);
        this.cboReference.Size = new Size(122, 21);
        this.cboReference.TabIndex = 128;
        this.cboReference.Visible = false;
        this.cboReference.SelectionChangeCommitted += new EventHandler(this.cboReference_SelectionChangeCommitted);
        // 
        // txtReference
        // 
        this.txtReference.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.txtReference.Location = new Point(736, 519);
        this.txtReference.Name = StringDecoder.LookupString(-1692030618);
        this.txtReference.Size = new Size(56, 20);
        this.txtReference.TabIndex = 131;
        this.txtReference.TextAlign = HorizontalAlignment.Right;
        this.txtReference.Visible = false;
        this.txtReference.TextChanged += new EventHandler(this.txtReference_TextChanged);
        // 
        // dtpRowDelivery
        // 
        this.dtpRowDelivery.Format = DateTimePickerFormat.Short;
        this.dtpRowDelivery.Location = new Point(235, 11);
        this.dtpRowDelivery.Name = StringDecoder.LookupString(-1692029678);
        this.dtpRowDelivery.Size = new Size(118, 20);
        this.dtpRowDelivery.TabIndex = 132;
        this.dtpRowDelivery.Visible = false;
        this.dtpRowDelivery.CloseUp += new EventHandler(this.dtpRowDelivery_CloseUp);
        this.dtpRowDelivery.Leave += new EventHandler(this.dtpRowDelivery_Leave);
        // 
        // pnlUnit
        // 
        this.pnlUnit.BorderStyle = BorderStyle.FixedSingle;
        this.pnlUnit.Controls.Add(this.lblUnitHelp);
        this.pnlUnit.Controls.Add(this.lblFactor);
        this.pnlUnit.Controls.Add(this.lblUnit);
        this.pnlUnit.Controls.Add(this.txtFactor);
        this.pnlUnit.Controls.Add(this.txtUnit);
        this.pnlUnit.Location = new Point(394, 3);
        this.pnlUnit.Name = StringDecoder.LookupString(-1692117685);
        this.pnlUnit.Size = new Size(121, 39);
        this.pnlUnit.TabIndex = 134;
        this.pnlUnit.Visible = false;
        // 
        // lblUnitHelp
        // 
        this.lblUnitHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.lblUnitHelp.BackColor = Color.FromArgb(224, 224, 224);
        this.lblUnitHelp.BorderStyle = BorderStyle.FixedSingle;
        this.lblUnitHelp.Cursor = Cursors.Hand;
        this.lblUnitHelp.Font = new Font(StringDecoder.LookupString(-1692018941), 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
        this.lblUnitHelp.ForeColor = Color.Blue;
        this.lblUnitHelp.Location = new Point(101, 2);
        this.lblUnitHelp.Name = StringDecoder.LookupString(-1692057822);
        this.lblUnitHelp.Size = new Size(16, 16);
        this.lblUnitHelp.TabIndex = 98;
        this.lblUnitHelp.Text = StringDecoder.LookupString(-1692023509);
        this.lblUnitHelp.Click += new EventHandler(this.lblUnitHelp_Click);
        // 
        // lblFactor
        // 
        this.lblFactor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.lblFactor.AutoSize = true;
        this.lblFactor.Location = new Point(56, 0);
        this.lblFactor.Name = StringDecoder.LookupString(-1692008896);
        this.lblFactor.Size = new Size(42, 13);
        this.lblFactor.TabIndex = 7;
        this.lblFactor.Text = StringDecoder.LookupString(-1692066925);
        // 
        // lblUnit
        // 
        this.lblUnit.AutoSize = true;
        this.lblUnit.Location = new Point(0, 0);
        this.lblUnit.Name = StringDecoder.LookupString(-1692008847);
        this.lblUnit.Size = new Size(32, 13);
        this.lblUnit.TabIndex = 6;
        this.lblUnit.Text = StringDecoder.LookupString(-1692018000);
        // 
        // txtFactor
        // 
        this.txtFactor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.txtFactor.Location = new Point(62, 14);
        this.txtFactor.Name = StringDecoder.LookupString(-1692117666);
        this.txtFactor.Size = new Size(36, 20);
        this.txtFactor.TabIndex = 1;
        this.txtFactor.Enter += new EventHandler(this.unit_Enter);
        this.txtFactor.KeyDown += new KeyEventHandler(this.unit_KeyDown);
        this.txtFactor.Leave += new EventHandler(this.unit_Leave);
        // 
        // txtUnit
        // 
        this.txtUnit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.txtUnit.Location = new Point(3, 14);
        this.txtUnit.Name = StringDecoder.LookupString(-1692059478);
        this.txtUnit.Size = new Size(56, 20);
        this.txtUnit.TabIndex = 0;
        this.txtUnit.Enter += new EventHandler(this.unit_Enter);
        this.txtUnit.KeyDown += new KeyEventHandler(this.unit_KeyDown);
        this.txtUnit.Leave += new EventHandler(this.unit_Leave);
        // 
        // mnuSpare1
        // 
        this.mnuSpare1.Name = StringDecoder.LookupString(-1692117650);
        this.mnuSpare1.Size = new Size(32, 19);
        // 
        // mnuSpare2
        // 
        this.mnuSpare2.Name = StringDecoder.LookupString(-1692117637);
        this.mnuSpare2.Size = new Size(32, 19);
        // 
        // saveMenu
        // 
        this.saveMenu.Items.AddRange(new ToolStripItem[]
        {
            this.mnuSaveQuoteAlt,
            this.mnuConvertToOrderAlt
        });
        this.saveMenu.Name = StringDecoder.LookupString(-1692008548);
        this.saveMenu.Size = new Size(285, 48);
        // 
        // mnuSaveQuoteAlt
        // 
        this.mnuSaveQuoteAlt.Name = StringDecoder.LookupString(-1692117728);
        this.mnuSaveQuoteAlt.Size = new Size(284, 22);
        this.mnuSaveQuoteAlt.Text = StringDecoder.LookupString(-1692117890);
        this.mnuSaveQuoteAlt.Click += new EventHandler(this.mnuSaveQuote_Click);
        // 
        // mnuConvertToOrderAlt
        // 
        this.mnuConvertToOrderAlt.Name = StringDecoder.LookupString(-1692117567);
        this.mnuConvertToOrderAlt.Size = new Size(284, 22);
        this.mnuConvertToOrderAlt.Text = StringDecoder.LookupString(-1692117991);
        this.mnuConvertToOrderAlt.Click += new EventHandler(this.mnuConvertToOrder_Click);
        // 
        // spareMenu
        // 
        this.spareMenu.Items.AddRange(new ToolStripItem[]
        {
            this.mnuSpare3,
            this.mnuSpare4,
            this.spareMenuSeparator,
            this.mnuSpare5
        });
        this.spareMenu.Name = StringDecoder.LookupString(-1692019607);
        this.spareMenu.Size = new Size(185, 76);
        // 
        // mnuSpare3
        // 
        this.mnuSpare3.Name = StringDecoder.LookupString(-1692019597);
        this.mnuSpare3.Size = new Size(184, 22);
        this.mnuSpare3.Text = StringDecoder.LookupString(-1692019666);
        // 
        // mnuSpare4
        // 
        this.mnuSpare4.Name = StringDecoder.LookupString(-1692019664);
        this.mnuSpare4.Size = new Size(184, 22);
        this.mnuSpare4.Text = StringDecoder.LookupString(-1692019474);
        // 
        // spareMenuSeparator
        // 
        this.spareMenuSeparator.Name = StringDecoder.LookupString(-1692019469);
        this.spareMenuSeparator.Size = new Size(181, 6);
        // 
        // mnuSpare5
        // 
        this.mnuSpare5.Name = StringDecoder.LookupString(-1692019563);
        this.mnuSpare5.Size = new Size(184, 22);
        this.mnuSpare5.Text = StringDecoder.LookupString(-1692019525);
        // 
        // txtSupplierName
        // 
        this.txtSupplierName.BackColor = Color.White;
        this.txtSupplierName.Location = new Point(284, 53);
        this.txtSupplierName.Name = StringDecoder.LookupString(-1692117619);
        this.txtSupplierName.ReadOnly = true;
        this.txtSupplierName.Size = new Size(274, 20);
        this.txtSupplierName.TabIndex = 135;
        // 
        // txtDocumentTitle
        // 
        this.txtDocumentTitle.BackColor = SystemColors.Control;
        this.txtDocumentTitle.Location = new Point(50, 3);
        this.txtDocumentTitle.Name = StringDecoder.LookupString(-1692029639);
        this.txtDocumentTitle.ReadOnly = true;
        this.txtDocumentTitle.Size = new Size(288, 20);
        this.txtDocumentTitle.TabIndex = 136;
        this.txtDocumentTitle.Text = StringDecoder.LookupString(-1692018071);
        this.txtDocumentTitle.TextAlign = HorizontalAlignment.Center;
        // 
        // txtNumberLabel
        // 
        this.txtNumberLabel.BackColor = Color.White;
        this.txtNumberLabel.Location = new Point(50, 44);
        this.txtNumberLabel.Name = StringDecoder.LookupString(-1692117607);
        this.txtNumberLabel.ReadOnly = true;
        this.txtNumberLabel.Size = new Size(141, 20);
        this.txtNumberLabel.TabIndex = 137;
        this.txtNumberLabel.Text = StringDecoder.LookupString(-1692115549);
        // 
        // txtDateLabel
        // 
        this.txtDateLabel.BackColor = Color.White;
        this.txtDateLabel.Location = new Point(50, 67);
        this.txtDateLabel.Name = StringDecoder.LookupString(-1692032391);
        this.txtDateLabel.ReadOnly = true;
        this.txtDateLabel.Size = new Size(141, 20);
        this.txtDateLabel.TabIndex = 138;
        this.txtDateLabel.Text = StringDecoder.LookupString(-1692027430);
        // 
        // txtDeliveryLabel
        // 
        this.txtDeliveryLabel.BackColor = Color.White;
        this.txtDeliveryLabel.Location = new Point(50, 90);
        this.txtDeliveryLabel.Name = StringDecoder.LookupString(-1692117586);
        this.txtDeliveryLabel.ReadOnly = true;
        this.txtDeliveryLabel.Size = new Size(141, 20);
        this.txtDeliveryLabel.TabIndex = 139;
        this.txtDeliveryLabel.Text = StringDecoder.LookupString(-1692012634);
        // 
        // pnlHeader
        // 
        this.pnlHeader.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.pnlHeader.Controls.Add(this.btnExternalRefHelp);
        this.pnlHeader.Controls.Add(this.btnDeliveryHelp);
        this.pnlHeader.Controls.Add(this.txtExternalRef);
        this.pnlHeader.Controls.Add(this.txtExternalRefLabel);
        this.pnlHeader.Controls.Add(this.txtDeliveryBlank);
        this.pnlHeader.Controls.Add(this.txtDocumentTitle);
        this.pnlHeader.Controls.Add(this.btnNumberHelp);
        this.pnlHeader.Controls.Add(this.txtNumber);
        this.pnlHeader.Controls.Add(this.txtPrefix);
        this.pnlHeader.Controls.Add(this.dtpDate);
        this.pnlHeader.Controls.Add(this.dtpDelivery);
        this.pnlHeader.Controls.Add(this.txtNumberLabel);
        this.pnlHeader.Controls.Add(this.txtDateLabel);
        this.pnlHeader.Controls.Add(this.txtDeliveryLabel);
        this.pnlHeader.Location = new Point(545, 35);
        this.pnlHeader.Name = StringDecoder.LookupString(-1692022898);
        this.pnlHeader.Size = new Size(362, 135);
        this.pnlHeader.TabIndex = 140;
        // 
        // btnExternalRefHelp
        // 
        this.btnExternalRefHelp.Location = new Point(338, 113);
        this.btnExternalRefHelp.Name = StringDecoder.LookupString(-1692117583);
        this.btnExternalRefHelp.Size = new Size(20, 20);
        this.btnExternalRefHelp.TabIndex = 143;
        this.btnExternalRefHelp.Text = StringDecoder.LookupString(-1692023509);
        this.btnExternalRefHelp.UseVisualStyleBackColor = true;
        this.btnExternalRefHelp.Click += new EventHandler(this.btnExternalRefHelp_Click);
        // 
        // btnDeliveryHelp
        // 
        this.btnDeliveryHelp.Location = new Point(338, 90);
        this.btnDeliveryHelp.Name = StringDecoder.LookupString(-1692120483);
        this.btnDeliveryHelp.Size = new Size(20, 20);
        this.btnDeliveryHelp.TabIndex = 142;
        this.btnDeliveryHelp.Text = StringDecoder.LookupString(-1692023509);
        this.btnDeliveryHelp.UseVisualStyleBackColor = true;
        this.btnDeliveryHelp.Click += new EventHandler(this.btnDeliveryHelp_Click);
        // 
        // txtExternalRef
        // 
        this.txtExternalRef.Location = new Point(197, 113);
        this.txtExternalRef.Name = StringDecoder.LookupString(-1692054665);
        this.txtExternalRef.Size = new Size(141, 20);
        this.txtExternalRef.TabIndex = 141;
        this.txtExternalRef.KeyPress += new KeyPressEventHandler(this.txtExternalRef_KeyPress);
        // 
        // txtExternalRefLabel
        // 
        this.txtExternalRefLabel.BackColor = Color.White;
        this.txtExternalRefLabel.Location = new Point(50, 113);
        this.txtExternalRefLabel.Name = StringDecoder.LookupString(-1692120475);
        this.txtExternalRefLabel.ReadOnly = true;
        this.txtExternalRefLabel.Size = new Size(141, 20);
        this.txtExternalRefLabel.TabIndex = 140;
        this.txtExternalRefLabel.Text = StringDecoder.LookupString(-1692120464);
        // 
        // pnlNotes
        // 
        this.pnlNotes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.pnlNotes.BorderStyle = BorderStyle.FixedSingle;
        this.pnlNotes.Controls.Add(this.btnCollapseNotes);
        this.pnlNotes.Controls.Add(this.btnExpandNotes);
        this.pnlNotes.Controls.Add(this.txtNotes);
        this.pnlNotes.Controls.Add(this.btnNotesHelp);
        this.pnlNotes.Location = new Point(76, 514);
        this.pnlNotes.Name = StringDecoder.LookupString(-1692120551);
        this.pnlNotes.Size = new Size(386, 106);
        this.pnlNotes.TabIndex = 95;
        // 
        // btnCollapseNotes
        // 
        this.btnCollapseNotes.BackColor = Color.White;
        this.btnCollapseNotes.Image = ImageResources.GetPulldownOff();
        this.btnCollapseNotes.Location = new Point(356, 76);
        this.btnCollapseNotes.Name = StringDecoder.LookupString(-1692120533);
        this.btnCollapseNotes.Size = new Size(26, 26);
        this.btnCollapseNotes.TabIndex = 95;
        this.btnCollapseNotes.UseVisualStyleBackColor = false;
        this.btnCollapseNotes.Click += new EventHandler(this.btnCollapseNotes_Click);
        // 
        // btnExpandNotes
        // 
        this.btnExpandNotes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btnExpandNotes.BackColor = Color.White;
        this.btnExpandNotes.Image = ImageResources.GetMsWord();
        this.btnExpandNotes.Location = new Point(356, 4);
        this.btnExpandNotes.Name = StringDecoder.LookupString(-1692120372);
        this.btnExpandNotes.Size = new Size(26, 26);
        this.btnExpandNotes.TabIndex = 96;
        this.btnExpandNotes.UseVisualStyleBackColor = false;
        this.btnExpandNotes.Click += new EventHandler(this.btnExpandNotes_Click);
        // 
        // cboSupplier
        // 
        this.cboSupplier.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboSupplier.FormattingEnabled = true;
        this.cboSupplier.Location = new Point(3, 53);
        this.cboSupplier.Name = StringDecoder.LookupString(-1692120367);
        this.cboSupplier.Size = new Size(275, 21);
        this.cboSupplier.TabIndex = 141;
        this.cboSupplier.DropDown += new EventHandler(this.cboSupplier_DropDown);
        this.cboSupplier.SelectionChangeCommitted += new EventHandler(this.cboSupplier_SelectionChangeCommitted);
        this.cboSupplier.KeyPress += new KeyPressEventHandler(this.cboSupplier_KeyPress);
        // 
        // btnCompany
        // 
        this.btnCompany.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btnCompany.AutoSize = true;
        this.btnCompany.BackColor = Color.White;
        this.btnCompany.Enabled = false;
        this.btnCompany.Image = (Image)resources.GetObject(StringDecoder.LookupString(-1692120352));
        this.btnCompany.ImageAlign = ContentAlignment.TopLeft;
        this.btnCompany.Location = new Point(3, 591);
        this.btnCompany.Name = StringDecoder.LookupString(-1692010396);
        this.btnCompany.Size = new Size(67, 33);
        this.btnCompany.TabIndex = 142;
        this.btnCompany.TextAlign = ContentAlignment.MiddleRight;
        this.btnCompany.UseVisualStyleBackColor = false;
        this.btnCompany.Visible = false;
        // 
        // picHint
        // 
        this.picHint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.picHint.Image = ImageResources.GetChartIndicatorBeige();
        this.picHint.Location = new Point(656, 345);
        this.picHint.Name = StringDecoder.LookupString(-1692032026);
        this.picHint.Size = new Size(223, 47);
        this.picHint.SizeMode = PictureBoxSizeMode.AutoSize;
        this.picHint.TabIndex = 110;
        this.picHint.TabStop = false;
        this.picHint.Visible = false;
        this.picHint.VisibleChanged += new EventHandler(this.picHint_VisibleChanged);
        this.picHint.Click += new EventHandler(this.picHint_Click);
        // 
        // btnMenu
        // 
        this.btnMenu.BackColor = Color.White;
        this.btnMenu.Image = ImageResources.GetChartS();
        this.btnMenu.Location = new Point(40, 2);
        this.btnMenu.Name = StringDecoder.LookupString(-1692008558);
        this.btnMenu.Size = new Size(45, 29);
        this.btnMenu.TabIndex = 102;
        this.btnMenu.UseVisualStyleBackColor = false;
        this.btnMenu.Click += new EventHandler(this.btnMenu_Click);
        // 
        // btnEditSupplier
        // 
        this.btnEditSupplier.BackColor = Color.White;
        this.btnEditSupplier.Image = ImageResources.GetPulldown();
        this.btnEditSupplier.Location = new Point(276, 79);
        this.btnEditSupplier.Name = StringDecoder.LookupString(-1692032076);
        this.btnEditSupplier.Size = new Size(25, 22);
        this.btnEditSupplier.TabIndex = 88;
        this.btnEditSupplier.UseVisualStyleBackColor = false;
        this.btnEditSupplier.Click += new EventHandler(this.btnEditSupplier_Click);
        // 
        // RecordEditor
        // 
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.pnlSupplierEditor);
        this.Controls.Add(this.btnCompany);
        this.Controls.Add(this.cboSupplier);
        this.Controls.Add(this.btnLoadSuggested);
        this.Controls.Add(this.txtSupplierAddress);
        this.Controls.Add(this.pnlCover);
        this.Controls.Add(this.lblCaption);
        this.Controls.Add(this.pnlUnit);
        this.Controls.Add(this.dtpRowDelivery);
        this.Controls.Add(this.pnlNotes);
        this.Controls.Add(this.picHint);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.grid);
        this.Controls.Add(this.btnMenu);
        this.Controls.Add(this.txtCharge2);
        this.Controls.Add(this.txtCharge2Label);
        this.Controls.Add(this.txtCharge1);
        this.Controls.Add(this.txtCharge1Label);
        this.Controls.Add(this.txtSubtotal);
        this.Controls.Add(this.pnlButtons);
        this.Controls.Add(this.lblHeading);
        this.Controls.Add(this.cboReference);
        this.Controls.Add(this.txtReference);
        this.Controls.Add(this.txtSupplierName);
        this.Controls.Add(this.pnlHeader);
        this.Controls.Add(this.btnEditSupplier);
        this.Controls.Add(this.txtTotalLabel);
        this.Controls.Add(this.txtTotal);
        this.Name = StringDecoder.LookupString(-1692120436);
        this.Size = new Size(931, 620);
        this.Load += new EventHandler(this.RecordEditor_Load);
        ((ISupportInitialize)this.grid).EndInit();
        this.rowMenu.ResumeLayout(false);
        this.mainMenu.ResumeLayout(false);
        this.pnlSupplierEditor.ResumeLayout(false);
        this.pnlButtons.ResumeLayout(false);
        this.pnlUnit.ResumeLayout(false);
        this.pnlUnit.PerformLayout();
        this.saveMenu.ResumeLayout(false);
        this.spareMenu.ResumeLayout(false);
        this.pnlHeader.ResumeLayout(false);
        this.pnlHeader.PerformLayout();
        this.pnlNotes.ResumeLayout(false);
        this.pnlNotes.PerformLayout();
        ((ISupportInitialize)this.picHint).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
