/*
 * Shows one purchase order and saves changes to its summary and expected date. The constructor
 * only stores the approval flag, order id and read-only flag and builds the controls; the database
 * is first read when the Load event runs LoadDocument. LoadDocument reads the header from po
 * joined to supplier, then binds the order's poitems rows to a read-only grid. While it fills the
 * fields, the loading flag stops their change events from enabling Save. After that, any edit to
 * an editable order enables Save, and the close button uses that flag to ask about unsaved
 * changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The purchase-order document (po, supplier, poitems) that RecordListControl lays over itself.
/// It shows the order's header and its item lines; an order that is not approved can have its
/// expected date and summary changed and saved. Closing gives the host back the caption it had
/// and removes the panel from it, which also releases the document lock registered with
/// AppHelpers.subAddConcurrenceControl.
/// </summary>
public class EditPanel : UserControl
{
    /// <summary>
    /// Only the value 1 counts as approved; any other value, with readOnly false, leaves the order
    /// editable.
    /// </summary>
    private readonly int isApproved;
    private readonly int documentId;
    private readonly bool readOnly;

    /// <summary>
    /// Title parts: values set by the caller through the properties are kept, and only the ones
    /// still empty are filled from the database in LoadDocument.
    /// </summary>
    private string orderNumber = string.Empty;
    private string orderSummary = string.Empty;
    private string createdBy = string.Empty;

    private Panel titlePanel;
    private Label titleLabel;
    private Button closeButton;
    private Label poDateLabel;
    private Label poDateValue;
    private Label expDateLabel;
    private DateTimePicker expDatePicker;
    private Label summaryLabel;
    private TextBox summaryBox;
    private Label approvedLabel;
    private Button saveButton;
    private DataGridView itemsGrid;
    /// <summary>
    /// True while LoadDocument fills the fields, so that their change events do not enable Save.
    /// </summary>
    private bool loading;
    // The caption of the screen the panel was laid over, given back when the panel closes.
    private string hostCaption;

    /// <param name="isApproved">1 when the order is approved (it is then shown read-only).</param>
    /// <param name="documentId">po.id of the order.</param>
    /// <param name="readOnly">True shows the order without letting it be changed.</param>
    public EditPanel(int isApproved, int documentId, bool readOnly)
    {
        this.isApproved = isApproved;
        this.documentId = documentId;
        this.readOnly = readOnly;
        InitializeComponent();
    }

    /// <summary>PO number shown in the title.</summary>
    public string orderNum
    {
        get { return orderNumber; }
        // Null becomes an empty string, so UpdateTitle can Trim the value and LoadDocument's
        // emptiness check still works.
        set { orderNumber = value ?? string.Empty; UpdateTitle(); }
    }

    /// <summary>Second title text (the supplier name in the PO list).</summary>
    public string orderSum
    {
        get { return orderSummary; }
        set { orderSummary = value ?? string.Empty; UpdateTitle(); }
    }

    /// <summary>User who created the document, shown in the title.</summary>
    public string TitleNote
    {
        get { return createdBy; }
        set { createdBy = value ?? string.Empty; UpdateTitle(); }
    }

    /// <summary>Brings the document in front of its host and gives it the focus (caption bar).</summary>
    public void ActivatePanel()
    {
        Visible = true;
        BringToFront();
        // The summary box is enabled only for an editable order, so an approved or read-only one
        // gets focus on its close button instead.
        if (summaryBox.Enabled)
        {
            summaryBox.Focus();
        }
        else
        {
            closeButton.Focus();
        }
    }

    /// <summary>
    /// Drives which controls LoadDocument enables, and also guards Field_Changed and
    /// SaveButton_Click.
    /// </summary>
    private bool Editable
    {
        get { return !readOnly && isApproved != 1; }
    }

    private void InitializeComponent()
    {
        titlePanel = new Panel();
        titleLabel = new Label();
        closeButton = new Button();
        poDateLabel = new Label();
        poDateValue = new Label();
        expDateLabel = new Label();
        expDatePicker = new DateTimePicker();
        summaryLabel = new Label();
        summaryBox = new TextBox();
        approvedLabel = new Label();
        saveButton = new Button();
        itemsGrid = new DataGridView();
        ((System.ComponentModel.ISupportInitialize)itemsGrid).BeginInit();
        titlePanel.SuspendLayout();
        SuspendLayout();

        titlePanel.BackColor = Color.FromArgb(72, 138, 199);
        titlePanel.Dock = DockStyle.Top;
        titlePanel.Size = new Size(735, 28);
        titlePanel.Controls.Add(titleLabel);
        titlePanel.Controls.Add(closeButton);

        titleLabel.AutoEllipsis = true;
        titleLabel.ForeColor = Color.White;
        titleLabel.Location = new Point(6, 6);
        titleLabel.Size = new Size(600, 17);
        titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

        closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        closeButton.BackColor = Color.White;
        closeButton.Location = new Point(700, 2);
        closeButton.Size = new Size(28, 24);
        closeButton.Text = "X";
        closeButton.UseVisualStyleBackColor = false;
        closeButton.Click += new EventHandler(CloseButton_Click);

        poDateLabel.AutoSize = true;
        poDateLabel.Location = new Point(6, 40);
        poDateLabel.Text = "PO date";
        poDateValue.AutoSize = true;
        poDateValue.Location = new Point(110, 40);

        expDateLabel.AutoSize = true;
        expDateLabel.Location = new Point(6, 68);
        expDateLabel.Text = "Expected date";
        expDatePicker.Format = DateTimePickerFormat.Custom;
        expDatePicker.CustomFormat = "yyyy-MM-dd";
        expDatePicker.ShowCheckBox = true;
        expDatePicker.Location = new Point(110, 64);
        expDatePicker.Size = new Size(130, 20);
        expDatePicker.ValueChanged += new EventHandler(Field_Changed);

        approvedLabel.AutoSize = true;
        approvedLabel.Location = new Point(260, 40);

        summaryLabel.AutoSize = true;
        summaryLabel.Location = new Point(6, 96);
        summaryLabel.Text = "Summary";
        summaryBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        summaryBox.Location = new Point(110, 93);
        summaryBox.Size = new Size(520, 20);
        summaryBox.MaxLength = 250;
        summaryBox.TextChanged += new EventHandler(Field_Changed);

        saveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        saveButton.Location = new Point(648, 90);
        saveButton.Size = new Size(80, 26);
        saveButton.Text = "Save";
        saveButton.Enabled = false;
        saveButton.Click += new EventHandler(SaveButton_Click);

        itemsGrid.AllowUserToAddRows = false;
        itemsGrid.AllowUserToDeleteRows = false;
        itemsGrid.ReadOnly = true;
        itemsGrid.RowHeadersVisible = false;
        itemsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        itemsGrid.Location = new Point(6, 124);
        itemsGrid.Size = new Size(722, 312);

        BackColor = SystemColors.Control;
        BorderStyle = BorderStyle.FixedSingle;
        Controls.Add(itemsGrid);
        Controls.Add(saveButton);
        Controls.Add(summaryBox);
        Controls.Add(summaryLabel);
        Controls.Add(approvedLabel);
        Controls.Add(expDatePicker);
        Controls.Add(expDateLabel);
        Controls.Add(poDateValue);
        Controls.Add(poDateLabel);
        Controls.Add(titlePanel);
        // The caption bar recognises this screen by the same name key it keeps for EditPanel.
        Name = StringDecoder.LookupString(-1692055224);
        Size = new Size(735, 442);
        Load += new EventHandler(EditPanel_Load);
        ParentChanged += new EventHandler(EditPanel_ParentChanged);

        ((System.ComponentModel.ISupportInitialize)itemsGrid).EndInit();
        titlePanel.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    private void UpdateTitle()
    {
        // Empty parts are dropped together with their separators; for example "PO-17", "Acme" and
        // "user1" give "PO-17  Acme  (user1)", while "PO-17" with two empty parts gives just
        // "PO-17".
        string title = orderNumber.Trim();
        if (orderSummary.Trim() != string.Empty)
        {
            title += "  " + orderSummary.Trim();
        }
        if (createdBy.Trim() != string.Empty)
        {
            title += "  (" + createdBy.Trim() + ")";
        }
        titleLabel.Text = title;
    }

    private void EditPanel_Load(object sender, EventArgs e)
    {
        // The header style is applied before the grid gets its data source.
        itemsGrid.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
        LoadDocument();
    }

    private void EditPanel_ParentChanged(object sender, EventArgs e)
    {
        // Only the first parent's caption is captured, so later reparenting does not overwrite it;
        // removal (a null Parent) is ignored.
        if (Parent != null && hostCaption == null)
        {
            hostCaption = AppHelpers.GetCaption(Parent);
        }
    }

    private void LoadDocument()
    {
        loading = true;
        // Enabling is decided before the query, so the controls match Editable even if loading
        // fails.
        approvedLabel.Text = isApproved == 1 ? "Approved" : string.Empty;
        summaryBox.Enabled = Editable;
        expDatePicker.Enabled = Editable;
        saveButton.Visible = Editable;
        // The connection is closed in finally; a query error is shown in a message box, and the
        // panel stays open with whatever was already filled.
        IDbConnection connection = DatabaseHelper.Connect();
        try
        {
            IDbCommand command = DatabaseHelper.CreateCommand(connection);
            command.CommandText = "select a.ponumber, a.poDate, a.expDate, a.summary, b.cname from po a left join supplier b on a.supid = b.id where a.id = @id";
            AppHelpers.AddParameter(command, "@id", documentId);
            IDataReader reader = command.ExecuteReader();
            // Only the first row is read; if the id has no row, the header fields keep their
            // earlier values.
            if (reader.Read())
            {
                if (orderNumber == string.Empty)
                {
                    // Concatenating with an empty string turns a DBNull column into an empty
                    // string rather than throwing.
                    orderNumber = reader["ponumber"] + string.Empty;
                }
                if (orderSummary == string.Empty)
                {
                    orderSummary = reader["cname"] + string.Empty;
                }
                DateTime date;
                // A null or unparseable PO date shows as an empty label.
                poDateValue.Text = DateTime.TryParse(reader["poDate"] + string.Empty, out date) ? date.ToString("yyyy-MM-dd") : string.Empty;
                // A date is accepted only if its year is 2001 to 2098; anything else (for example
                // 1900-01-01) leaves the picker unchecked, meaning no expected date.
                if (DateTime.TryParse(reader["expDate"] + string.Empty, out date) && date.Year > 2000 && date.Year < 2099)
                {
                    expDatePicker.Value = date;
                    expDatePicker.Checked = true;
                }
                else
                {
                    expDatePicker.Checked = false;
                }
                summaryBox.Text = reader["summary"] + string.Empty;
            }
            reader.Close();

            // The @id parameter is cleared before it is added again, because the same command
            // object is reused for the item query.
            command.Parameters.Clear();
            command.CommandText = "select * from poitems where poid = @id";
            AppHelpers.AddParameter(command, "@id", documentId);
            DataTable lines = new DataTable();
            lines.Load(command.ExecuteReader());
            itemsGrid.DataSource = lines;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
        finally
        {
            DatabaseHelper.CloseConnection(connection);
        }
        // The title is rebuilt here so it shows values filled from the query.
        UpdateTitle();
        // Save starts disabled even after a failed load; only later edits enable it.
        saveButton.Enabled = false;
        // Cleared last, so only user edits from this point on enable Save.
        loading = false;
    }

    private void Field_Changed(object sender, EventArgs e)
    {
        if (!loading && Editable)
        {
            saveButton.Enabled = true;
        }
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        if (!Editable)
        {
            return;
        }
        IDbConnection connection = DatabaseHelper.Connect();
        try
        {
            IDbCommand command = DatabaseHelper.CreateCommand(connection);
            command.CommandText = "update po set summary = @summary, expDate = @expDate where id = @id";
            AppHelpers.AddParameter(command, "@summary", summaryBox.Text);
            // An unchecked picker writes NULL to expDate; a checked one writes the date without
            // its time part.
            AppHelpers.AddParameter(command, "@expDate", expDatePicker.Checked ? (object)expDatePicker.Value.Date : DBNull.Value);
            AppHelpers.AddParameter(command, "@id", documentId);
            command.ExecuteNonQuery();
            // Save is disabled only after the update succeeds; if it fails, Save stays enabled and
            // closing will still ask for confirmation.
            saveButton.Enabled = false;
        }
        catch (Exception ex)
        {
            MessageBox.Show("Save failed: " + ex.Message);
        }
        finally
        {
            DatabaseHelper.CloseConnection(connection);
        }
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        // Confirmation is asked only when there are unsaved edits (Save enabled); answering No
        // keeps the panel open.
        if (saveButton.Enabled && MessageBox.Show("Close without saving?", string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
        {
            return;
        }
        if (Parent != null)
        {
            // The host's caption is written back only when the captured one is not empty.
            if (hostCaption != string.Empty)
            {
                AppHelpers.SetCaption(Parent, hostCaption);
            }
            Parent.Controls.Remove(this);
        }
        // The panel is disposed after it is removed, so it cannot be shown again.
        Dispose();
    }
}
