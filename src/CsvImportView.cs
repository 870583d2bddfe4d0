/*
 * Implements a WinForms control that imports item records from a delimited text file into the
 * database in four visible steps. openTextFile copies the chosen file to a temp path, previews up
 * to 20 rows in dgvTextFile and fills every mapping combo box with one entry per file column. The
 * first Import click (importData, then applyMapping) rereads the whole temp file into a fixed
 * 31-column grid laid out by field. The second click (importData, then runImport) writes each grid
 * row to the database: it creates or updates items, prices and extras, links suppliers and
 * customers through saveItemPartner, and writes a status into column 30. State shared between
 * these steps lives in fields: the temp file path, the delimiter, the encoding index, the supplier
 * and customer flags and the cached partner lists, with CsvImportView_Load doubling as the reset
 * that cancelImport uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

public sealed class CsvImportView : UserControl
{
    private System.ComponentModel.IContainer components;
    private Button btnOpenFile;
    private Button btnImport;
    private TextBox txtInfo;
    /// <summary>
    /// When checked, runImport also writes the mapped fields, extras and partner links for items
    /// that already exist; when unchecked, those updates are skipped for existing items. importData
    /// disables it on the first Import click so it cannot change between mapping and import.
    /// </summary>
    private CheckBox chkUpdateExisting;
    /// <summary>
    /// Checked by default; when checked, applyMapping discards the first record, and
    /// setAttributeCaption takes attribute captions from row 0 of the preview grid as header text.
    /// </summary>
    private CheckBox chkHasHeader;
    private Label labelStockLevel;
    private Label labelItemID;
    private Label labelCurrency;
    /// <summary>
    /// All mapping combos share one convention: index 0 is the blank "not mapped" entry and index k
    /// selects file column k-1. cboItemID must be mapped before applyMapping proceeds, and its item
    /// count minus one gives the preview column count used to pad short rows.
    /// </summary>
    private ComboBox cboItemID;
    private Label labelDescription;
    private ComboBox cboDescription;
    private ComboBox cboStockLevel;
    private ComboBox cboCurrency;
    private Label labelPrice;
    private ComboBox cboPrice;
    private Panel panel1;
    private Label labelHelpTitle;
    private Panel panelHelpBody;
    private Label label2;
    private Button btnHideHelp;
    private Panel panelMapping;
    private DataGridView dgvTextFile;
    private Label labelUnit;
    private ComboBox cboUnit;
    private Label labelStep4;
    private Label labelStep3;
    private Label labelStep2;
    private Label labelStep1;
    private Label labelStepDone;
    private Label labelStepFrame;
    private Button btnShowHelp;
    private Button btnRestart;
    private ComboBox cboItemName;
    private Label labelItemName;
    private Panel panelProgress;
    private Panel panelProgressBody;
    private TextBox txtProgress;
    private ProgressBar progressBar1;
    private Label labelProgress;
    private Label labelProgressUnit;
    private Button btnStop;
    private Panel panelMain;
    /// <summary>
    /// Its items are added in the same order as textEncodings, so its SelectedIndex indexes that
    /// list directly in openTextFile and applyMapping.
    /// </summary>
    private ComboBox cboFileEncoding;
    private Button btnSupplierHelp;
    private Label labelSupplierCode;
    private ComboBox cboSupplierCode;
    private Label labelSupplierPrice;
    private Label labelSupplierItemCode;
    private Label labelSupplierName;
    private ComboBox cboSupplierPrice;
    private ComboBox cboSupplierItemCode;
    private ComboBox cboSupplierName;
    private Panel panelSupplier;
    private CheckBox chkSupplier;
    private Button btnInfo;
    private Label labelItemType;
    private Button btnItemTypeHelp;
    private ComboBox cboItemType;
    private Label labelCategory;
    private ComboBox cboCategory;
    private Button btnSupplierNoteHelp;
    private Label labelSupplierPackQty;
    private Label labelSupplierNote;
    private ComboBox cboSupplierPackQty;
    private ComboBox cboSupplierNote;
    private Panel panelCustomer;
    private ComboBox cboCustomerCode;
    private ComboBox cboCustomerItemCode;
    private Button btnCustomerHelp;
    private ComboBox cboCustomerPrice;
    private Label labelCustomerCode;
    private Label labelCustomerItemCode;
    private ComboBox cboCustomerName;
    private Label labelCustomerName;
    private CheckBox chkCustomer;
    private ComboBox cboAttribute3;
    private ComboBox cboAttribute2;
    private ComboBox cboAttribute1;
    private Label labelCustom;
    private ComboBox cboCustom;
    private Label labelAttribute3;
    private Label labelAttribute2;
    private Label labelAttribute1;
    private Panel panelMappingFields;
    private Label labelExtraName;
    private ComboBox cboExtraName;
    private Label labelExtraValue;
    private ComboBox cboExtraValue;
    private Button btnExtraHelp;
    private Label labelCustomerPrice;
    private Label labelSupplierMinQty;
    private ComboBox cboSupplierMinQty;
    private Label labelCustomerQty;
    private ComboBox cboCustomerQty;
    private Label labelRemark;
    private ComboBox cboRemark;
    private Label labelPrice3;
    private ComboBox cboPrice3;
    private Label labelPrice2;
    private ComboBox cboPrice2;

    /// <summary>
    /// Full width of panelProgress, saved by applyMapping before it shrinks the panel to the
    /// row-count box; runImport restores it only when more than 10000 rows are loaded.
    /// </summary>
    private int savedProgressWidth;
    /// <summary>
    /// These three flags become true when loadAttributeCaptions finds a stored caption for the
    /// attribute. A true flag stops setAttributeCaption from replacing the label with header text,
    /// and stops runImport from saving a caption for that attribute.
    /// </summary>
    private bool attribute1Fixed;
    private bool attribute2Fixed;
    private bool attribute3Fixed;
    /// <summary>
    /// Set in the first phase of importData and read by applyMapping, to hide the partner columns,
    /// and by runImport, to decide which partner values to read and save.
    /// </summary>
    private bool importSupplier;
    private bool importCustomer;
    /// <summary>
    /// Loop flag for runImport: set true before the row loop, checked at the start of each row, and
    /// cleared by stopImport when the user confirms, or by runImport when it finishes.
    /// </summary>
    private bool importRunning;
    /// <summary>
    /// Button captured from AppHelpers.MainButton at construction; ShowInParent clicks it after
    /// bringing this view to the front.
    /// </summary>
    private Button oldWindow;

    /// <summary>
    /// Read once when the control is created. Its order defines the items of cboFileEncoding, so
    /// the two must stay index-aligned.
    /// </summary>
    List<Encoding> textEncodings = AppHelpers.GetAvailableEncodings();

    /// <summary>
    /// These three lists are parallel: one index holds the id, name and code of one partner.
    /// importData fills them from the database before the import, and saveItemPartner looks names
    /// and codes up here and appends each partner it inserts, so a partner created for one row is
    /// reused by later rows.
    /// </summary>
    List<int> connItemIDlist = new List<int>();
    List<string> connWhCodelist = new List<string>();
    List<string> connWhLocationlist = new List<string>();
    /// <summary>
    /// Path of the temp copy of the chosen file; both the preview read and the full read in
    /// applyMapping use this copy, not the original file.
    /// </summary>
    string tempFile = string.Empty;
    /// <summary>
    /// Field delimiter passed to TextFieldParser. openTextFile resets it to this default on each
    /// open, and then overrides it by the dialog's filter index.
    /// </summary>
    string delim = StringDecoder.Lookup(-1692019370);

    /// <summary>
    /// Item ids whose partner price changed during saveItemPartner. runImport clears it at the
    /// start and calls AfterSupplierPriceChange for each entry at the end; an id can appear more
    /// than once if several of its links change.
    /// </summary>
    List<int> rowImported = new List<int>();
    /// <summary>
    /// Builds the control tree, then stores the main button that ShowInParent will later click.
    /// </summary>
    public CsvImportView()
    {
        InitializeComponent();
        oldWindow = AppHelpers.MainButton;
    }

    /// <summary>
    /// Disposes the designer component container on explicit disposal, then lets the base
    /// UserControl release its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and nests every control: panelMain holds the step labels, the grid, the help panel
    /// (panel1) and the progress panel, and panelMapping holds panelMappingFields with the
    /// per-field combos plus the supplier and customer subpanels. panelMapping starts hidden and
    /// disabled until a file is opened, and the open, import, restart, stop, help, checkbox and
    /// combo events are wired to the handlers below. Layout is suspended while the properties are
    /// set and resumed at the end, and the Load event runs CsvImportView_Load.
    /// </summary>
    private void InitializeComponent()
    {
        btnShowHelp = new Button();
        labelStep4 = new Label();
        panel1 = new Panel();
        labelHelpTitle = new Label();
        panelHelpBody = new Panel();
        cboFileEncoding = new ComboBox();
        btnOpenFile = new Button();
        label2 = new Label();
        btnHideHelp = new Button();
        labelStep3 = new Label();
        labelStep2 = new Label();
        labelStep1 = new Label();
        labelStepDone = new Label();
        labelStepFrame = new Label();
        dgvTextFile = new DataGridView();
        panelMapping = new Panel();
        panelMappingFields = new Panel();
        labelRemark = new Label();
        cboRemark = new ComboBox();
        btnExtraHelp = new Button();
        chkCustomer = new CheckBox();
        labelExtraValue = new Label();
        cboExtraValue = new ComboBox();
        labelExtraName = new Label();
        cboExtraName = new ComboBox();
        labelCustom = new Label();
        labelItemID = new Label();
        labelAttribute3 = new Label();
        labelStockLevel = new Label();
        labelAttribute2 = new Label();
        labelCurrency = new Label();
        labelAttribute1 = new Label();
        cboItemID = new ComboBox();
        panelCustomer = new Panel();
        labelCustomerQty = new Label();
        cboCustomerQty = new ComboBox();
        cboCustomerCode = new ComboBox();
        cboCustomerItemCode = new ComboBox();
        btnCustomerHelp = new Button();
        cboCustomerPrice = new ComboBox();
        labelCustomerPrice = new Label();
        labelCustomerCode = new Label();
        labelCustomerItemCode = new Label();
        cboCustomerName = new ComboBox();
        labelCustomerName = new Label();
        labelDescription = new Label();
        cboDescription = new ComboBox();
        cboAttribute3 = new ComboBox();
        cboPrice = new ComboBox();
        cboAttribute2 = new ComboBox();
        cboStockLevel = new ComboBox();
        cboAttribute1 = new ComboBox();
        labelPrice = new Label();
        cboCurrency = new ComboBox();
        labelItemName = new Label();
        cboUnit = new ComboBox();
        cboCustom = new ComboBox();
        labelUnit = new Label();
        cboItemName = new ComboBox();
        labelCategory = new Label();
        chkSupplier = new CheckBox();
        panelSupplier = new Panel();
        labelSupplierMinQty = new Label();
        cboSupplierMinQty = new ComboBox();
        cboSupplierCode = new ComboBox();
        cboSupplierItemCode = new ComboBox();
        btnSupplierHelp = new Button();
        cboSupplierPrice = new ComboBox();
        labelSupplierPrice = new Label();
        labelSupplierCode = new Label();
        labelSupplierItemCode = new Label();
        cboSupplierName = new ComboBox();
        labelSupplierName = new Label();
        cboCategory = new ComboBox();
        cboItemType = new ComboBox();
        btnItemTypeHelp = new Button();
        labelItemType = new Label();
        btnRestart = new Button();
        btnImport = new Button();
        chkUpdateExisting = new CheckBox();
        chkHasHeader = new CheckBox();
        btnSupplierNoteHelp = new Button();
        labelSupplierPackQty = new Label();
        labelSupplierNote = new Label();
        cboSupplierPackQty = new ComboBox();
        cboSupplierNote = new ComboBox();
        txtInfo = new TextBox();
        panelProgress = new Panel();
        panelProgressBody = new Panel();
        btnStop = new Button();
        txtProgress = new TextBox();
        progressBar1 = new ProgressBar();
        labelProgress = new Label();
        labelProgressUnit = new Label();
        panelMain = new Panel();
        btnInfo = new Button();
        cboPrice2 = new ComboBox();
        labelPrice2 = new Label();
        cboPrice3 = new ComboBox();
        labelPrice3 = new Label();
        panel1.SuspendLayout();
        panelHelpBody.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(dgvTextFile)).BeginInit();
        panelMapping.SuspendLayout();
        panelMappingFields.SuspendLayout();
        panelCustomer.SuspendLayout();
        panelSupplier.SuspendLayout();
        panelProgress.SuspendLayout();
        panelProgressBody.SuspendLayout();
        panelMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnShowHelp
        // 
        btnShowHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnShowHelp.BackColor = Color.Green;
        btnShowHelp.ForeColor = Color.White;
        btnShowHelp.Location = new Point(9, 891);
        btnShowHelp.Name = StringDecoder.Lookup(-1692023751);
        btnShowHelp.Size = new Size(59, 35);
        btnShowHelp.TabIndex = 42;
        btnShowHelp.Text = StringDecoder.Lookup(-1692023601);
        btnShowHelp.UseVisualStyleBackColor = false;
        btnShowHelp.Visible = false;
        btnShowHelp.Click += new EventHandler(btnShowHelp_Click);
        // 
        // labelStep4
        // 
        labelStep4.ForeColor = SystemColors.ControlText;
        labelStep4.Location = new Point(561, 11);
        labelStep4.Name = StringDecoder.Lookup(-1692044768);
        labelStep4.Size = new Size(74, 17);
        labelStep4.TabIndex = 41;
        labelStep4.Text = StringDecoder.Lookup(-1692023042);
        // 
        // panel1
        // 
        panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        panel1.BackColor = Color.FromArgb(72, 138, 199);
        panel1.BorderStyle = BorderStyle.FixedSingle;
        panel1.Controls.Add(labelHelpTitle);
        panel1.Controls.Add(panelHelpBody);
        panel1.Controls.Add(btnHideHelp);
        panel1.Location = new Point(70, 542);
        panel1.Name = StringDecoder.Lookup(-1692023616);
        panel1.Size = new Size(496, 224);
        panel1.TabIndex = 32;
        panel1.Visible = false;
        // 
        // labelHelpTitle
        // 
        labelHelpTitle.AutoSize = true;
        labelHelpTitle.ForeColor = SystemColors.ActiveCaptionText;
        labelHelpTitle.Location = new Point(3, 4);
        labelHelpTitle.Name = StringDecoder.Lookup(-1692010112);
        labelHelpTitle.Size = new Size(93, 13);
        labelHelpTitle.TabIndex = 10;
        labelHelpTitle.Text = StringDecoder.Lookup(-1692041948);
        // 
        // panelHelpBody
        // 
        panelHelpBody.BackColor = Color.FromArgb(230, 230, 230);
        panelHelpBody.BorderStyle = BorderStyle.FixedSingle;
        panelHelpBody.Controls.Add(cboFileEncoding);
        panelHelpBody.Controls.Add(btnOpenFile);
        panelHelpBody.Controls.Add(label2);
        panelHelpBody.Location = new Point(3, 20);
        panelHelpBody.Name = StringDecoder.Lookup(-1692031726);
        panelHelpBody.Size = new Size(488, 199);
        panelHelpBody.TabIndex = 9;
        // 
        // cboFileEncoding
        // 
        cboFileEncoding.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        cboFileEncoding.DropDownStyle = ComboBoxStyle.DropDownList;
        cboFileEncoding.FormattingEnabled = true;
        cboFileEncoding.Location = new Point(15, 168);
        cboFileEncoding.Name = StringDecoder.Lookup(-1692023664);
        cboFileEncoding.Size = new Size(318, 21);
        cboFileEncoding.TabIndex = 26;
        // 
        // btnOpenFile
        // 
        btnOpenFile.Location = new Point(347, 160);
        btnOpenFile.Name = StringDecoder.Lookup(-1692041778);
        btnOpenFile.Size = new Size(136, 34);
        btnOpenFile.TabIndex = 25;
        btnOpenFile.Text = StringDecoder.Lookup(-1692041765);
        btnOpenFile.UseVisualStyleBackColor = true;
        btnOpenFile.Click += new EventHandler(openTextFile);
        // 
        // label2
        // 
        label2.Location = new Point(10, 10);
        label2.Name = StringDecoder.Lookup(-1692023458);
        label2.Size = new Size(462, 145);
        label2.TabIndex = 8;
        // 
        // btnHideHelp
        // 
        btnHideHelp.ForeColor = Color.White;
        btnHideHelp.Location = new Point(459, 0);
        btnHideHelp.Name = StringDecoder.Lookup(-1692023452);
        btnHideHelp.Size = new Size(32, 20);
        btnHideHelp.TabIndex = 5;
        btnHideHelp.Text = StringDecoder.Lookup(-1692020319);
        btnHideHelp.TextAlign = ContentAlignment.TopCenter;
        btnHideHelp.UseVisualStyleBackColor = false;
        btnHideHelp.Visible = false;
        btnHideHelp.Click += new EventHandler(btnHideHelp_Click);
        // 
        // labelStep3
        // 
        labelStep3.ForeColor = SystemColors.ControlText;
        labelStep3.Location = new Point(404, 11);
        labelStep3.Name = StringDecoder.Lookup(-1692044599);
        labelStep3.Size = new Size(162, 17);
        labelStep3.TabIndex = 40;
        labelStep3.Text = StringDecoder.Lookup(-1692009719);
        // 
        // labelStep2
        // 
        labelStep2.ForeColor = SystemColors.ControlText;
        labelStep2.Location = new Point(248, 11);
        labelStep2.Name = StringDecoder.Lookup(-1692044588);
        labelStep2.Size = new Size(160, 17);
        labelStep2.TabIndex = 39;
        labelStep2.Text = StringDecoder.Lookup(-1692009667);
        // 
        // labelStep1
        // 
        labelStep1.BackColor = Color.Transparent;
        labelStep1.Font = new Font(StringDecoder.Lookup(-1692018941), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        labelStep1.Location = new Point(121, 11);
        labelStep1.Name = StringDecoder.Lookup(-1692044545);
        labelStep1.Size = new Size(132, 17);
        labelStep1.TabIndex = 38;
        labelStep1.Text = StringDecoder.Lookup(-1692009491);
        // 
        // labelStepDone
        // 
        labelStepDone.BackColor = Color.FromArgb(220, 220, 255);
        labelStepDone.ForeColor = SystemColors.ControlText;
        labelStepDone.Location = new Point(12, 11);
        labelStepDone.Name = StringDecoder.Lookup(-1692044774);
        labelStepDone.Size = new Size(110, 17);
        labelStepDone.TabIndex = 37;
        labelStepDone.Text = StringDecoder.Lookup(-1692009593);
        // 
        // labelStepFrame
        // 
        labelStepFrame.BorderStyle = BorderStyle.FixedSingle;
        labelStepFrame.Location = new Point(11, 10);
        labelStepFrame.Name = StringDecoder.Lookup(-1692009578);
        labelStepFrame.Size = new Size(625, 19);
        labelStepFrame.TabIndex = 35;
        // 
        // dgvTextFile
        // 
        dgvTextFile.AllowUserToAddRows = false;
        dgvTextFile.AllowUserToDeleteRows = false;
        dgvTextFile.AllowUserToResizeRows = false;
        dgvTextFile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        dgvTextFile.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgvTextFile.EnableHeadersVisualStyles = false;
        dgvTextFile.Location = new Point(9, 38);
        dgvTextFile.Name = StringDecoder.Lookup(-1692023430);
        dgvTextFile.Size = new Size(645, 847);
        dgvTextFile.TabIndex = 34;
        // 
        // panelMapping
        // 
        panelMapping.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        panelMapping.BackColor = Color.LightSteelBlue;
        panelMapping.Controls.Add(panelMappingFields);
        panelMapping.Controls.Add(btnRestart);
        panelMapping.Controls.Add(btnImport);
        panelMapping.Controls.Add(chkUpdateExisting);
        panelMapping.Controls.Add(chkHasHeader);
        panelMapping.Enabled = false;
        panelMapping.Location = new Point(371, 32);
        panelMapping.Name = StringDecoder.Lookup(-1692044665);
        panelMapping.Size = new Size(594, 891);
        panelMapping.TabIndex = 33;
        panelMapping.Visible = false;
        // 
        // panelMappingFields
        // 
        panelMappingFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        panelMappingFields.AutoScroll = true;
        panelMappingFields.Controls.Add(labelPrice3);
        panelMappingFields.Controls.Add(cboPrice3);
        panelMappingFields.Controls.Add(labelPrice2);
        panelMappingFields.Controls.Add(cboPrice2);
        panelMappingFields.Controls.Add(labelRemark);
        panelMappingFields.Controls.Add(cboRemark);
        panelMappingFields.Controls.Add(btnExtraHelp);
        panelMappingFields.Controls.Add(chkCustomer);
        panelMappingFields.Controls.Add(labelExtraValue);
        panelMappingFields.Controls.Add(cboExtraValue);
        panelMappingFields.Controls.Add(labelExtraName);
        panelMappingFields.Controls.Add(cboExtraName);
        panelMappingFields.Controls.Add(labelCustom);
        panelMappingFields.Controls.Add(labelItemID);
        panelMappingFields.Controls.Add(labelAttribute3);
        panelMappingFields.Controls.Add(labelStockLevel);
        panelMappingFields.Controls.Add(labelAttribute2);
        panelMappingFields.Controls.Add(labelCurrency);
        panelMappingFields.Controls.Add(labelAttribute1);
        panelMappingFields.Controls.Add(cboItemID);
        panelMappingFields.Controls.Add(panelCustomer);
        panelMappingFields.Controls.Add(labelDescription);
        panelMappingFields.Controls.Add(cboDescription);
        panelMappingFields.Controls.Add(cboAttribute3);
        panelMappingFields.Controls.Add(cboPrice);
        panelMappingFields.Controls.Add(cboAttribute2);
        panelMappingFields.Controls.Add(cboStockLevel);
        panelMappingFields.Controls.Add(cboAttribute1);
        panelMappingFields.Controls.Add(labelPrice);
        panelMappingFields.Controls.Add(cboCurrency);
        panelMappingFields.Controls.Add(labelItemName);
        panelMappingFields.Controls.Add(cboUnit);
        panelMappingFields.Controls.Add(cboCustom);
        panelMappingFields.Controls.Add(labelUnit);
        panelMappingFields.Controls.Add(cboItemName);
        panelMappingFields.Controls.Add(labelCategory);
        panelMappingFields.Controls.Add(chkSupplier);
        panelMappingFields.Controls.Add(panelSupplier);
        panelMappingFields.Controls.Add(cboCategory);
        panelMappingFields.Controls.Add(cboItemType);
        panelMappingFields.Controls.Add(btnItemTypeHelp);
        panelMappingFields.Controls.Add(labelItemType);
        panelMappingFields.Location = new Point(289, 6);
        panelMappingFields.Name = StringDecoder.Lookup(-1691886245);
        panelMappingFields.Size = new Size(296, 847);
        panelMappingFields.TabIndex = 124;
        // 
        // labelRemark
        // 
        labelRemark.AutoEllipsis = true;
        labelRemark.AutoSize = true;
        labelRemark.Location = new Point(35, 341);
        labelRemark.Name = StringDecoder.Lookup(-1691886240);
        labelRemark.Size = new Size(79, 13);
        labelRemark.TabIndex = 130;
        labelRemark.Text = StringDecoder.Lookup(-1691886322);
        labelRemark.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cboRemark
        // 
        cboRemark.DropDownStyle = ComboBoxStyle.DropDownList;
        cboRemark.FormattingEnabled = true;
        cboRemark.Location = new Point(161, 333);
        cboRemark.Name = StringDecoder.Lookup(-1691886310);
        cboRemark.Size = new Size(105, 21);
        cboRemark.TabIndex = 129;
        // 
        // btnExtraHelp
        // 
        btnExtraHelp.Location = new Point(141, 355);
        btnExtraHelp.Name = StringDecoder.Lookup(-1691886275);
        btnExtraHelp.Size = new Size(18, 21);
        btnExtraHelp.TabIndex = 128;
        btnExtraHelp.Text = StringDecoder.Lookup(-1692023509);
        btnExtraHelp.UseVisualStyleBackColor = true;
        btnExtraHelp.Click += new EventHandler(btnExtraHelp_Click);
        // 
        // chkCustomer
        // 
        chkCustomer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        chkCustomer.Location = new Point(31, 564);
        chkCustomer.Name = StringDecoder.Lookup(-1691886129);
        chkCustomer.Size = new Size(164, 24);
        chkCustomer.TabIndex = 60;
        chkCustomer.Text = StringDecoder.Lookup(-1691886117);
        chkCustomer.UseVisualStyleBackColor = true;
        chkCustomer.CheckedChanged += new EventHandler(showCustomerPanel);
        // 
        // labelExtraValue
        // 
        labelExtraValue.AutoSize = true;
        labelExtraValue.Location = new Point(28, 385);
        labelExtraValue.Name = StringDecoder.Lookup(-1691886085);
        labelExtraValue.Size = new Size(101, 13);
        labelExtraValue.TabIndex = 127;
        labelExtraValue.Text = StringDecoder.Lookup(-1691886203);
        labelExtraValue.TextAlign = ContentAlignment.MiddleLeft;
        labelExtraValue.Visible = false;
        // 
        // cboExtraValue
        // 
        cboExtraValue.DropDownStyle = ComboBoxStyle.DropDownList;
        cboExtraValue.FormattingEnabled = true;
        cboExtraValue.Location = new Point(161, 377);
        cboExtraValue.Name = StringDecoder.Lookup(-1691886167);
        cboExtraValue.Size = new Size(105, 21);
        cboExtraValue.TabIndex = 126;
        cboExtraValue.Visible = false;
        // 
        // labelExtraName
        // 
        labelExtraName.AutoSize = true;
        labelExtraName.Location = new Point(35, 363);
        labelExtraName.Name = StringDecoder.Lookup(-1692058981);
        labelExtraName.Size = new Size(55, 13);
        labelExtraName.TabIndex = 125;
        labelExtraName.Text = StringDecoder.Lookup(-1691886156);
        labelExtraName.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cboExtraName
        // 
        cboExtraName.DropDownStyle = ComboBoxStyle.DropDownList;
        cboExtraName.FormattingEnabled = true;
        cboExtraName.Location = new Point(161, 355);
        cboExtraName.Name = StringDecoder.Lookup(-1691889084);
        cboExtraName.Size = new Size(105, 21);
        cboExtraName.TabIndex = 124;
        cboExtraName.SelectionChangeCommitted += new EventHandler(showExtraValue);
        // 
        // labelCustom
        // 
        labelCustom.AutoEllipsis = true;
        labelCustom.AutoSize = true;
        labelCustom.Location = new Point(35, 55);
        labelCustom.Name = StringDecoder.Lookup(-1691889065);
        labelCustom.Size = new Size(34, 13);
        labelCustom.TabIndex = 56;
        labelCustom.Text = StringDecoder.Lookup(-1692047740);
        labelCustom.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // labelItemID
        // 
        labelItemID.Location = new Point(35, 0);
        labelItemID.Name = StringDecoder.Lookup(-1692023371);
        labelItemID.Size = new Size(120, 27);
        labelItemID.TabIndex = 15;
        labelItemID.Text = StringDecoder.Lookup(-1691889052);
        // 
        // labelAttribute3
        // 
        labelAttribute3.AutoEllipsis = true;
        labelAttribute3.AutoSize = true;
        labelAttribute3.Location = new Point(35, 319);
        labelAttribute3.Name = StringDecoder.Lookup(-1691889124);
        labelAttribute3.Size = new Size(58, 13);
        labelAttribute3.TabIndex = 123;
        labelAttribute3.Text = StringDecoder.Lookup(-1691889106);
        labelAttribute3.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // labelStockLevel
        // 
        labelStockLevel.AutoSize = true;
        labelStockLevel.Location = new Point(35, 253);
        labelStockLevel.Name = StringDecoder.Lookup(-1692008904);
        labelStockLevel.Size = new Size(51, 13);
        labelStockLevel.TabIndex = 22;
        labelStockLevel.Text = StringDecoder.Lookup(-1691889090);
        labelStockLevel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // labelAttribute2
        // 
        labelAttribute2.AutoEllipsis = true;
        labelAttribute2.AutoSize = true;
        labelAttribute2.Location = new Point(35, 297);
        labelAttribute2.Name = StringDecoder.Lookup(-1691888951);
        labelAttribute2.Size = new Size(58, 13);
        labelAttribute2.TabIndex = 122;
        labelAttribute2.Text = StringDecoder.Lookup(-1691888933);
        labelAttribute2.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // labelCurrency
        // 
        labelCurrency.AutoSize = true;
        labelCurrency.Location = new Point(35, 165);
        labelCurrency.Name = StringDecoder.Lookup(-1692023517);
        labelCurrency.Size = new Size(75, 13);
        labelCurrency.TabIndex = 21;
        labelCurrency.Text = StringDecoder.Lookup(-1691888917);
        labelCurrency.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // labelAttribute1
        // 
        labelAttribute1.AutoEllipsis = true;
        labelAttribute1.AutoSize = true;
        labelAttribute1.Location = new Point(35, 275);
        labelAttribute1.Name = StringDecoder.Lookup(-1691888906);
        labelAttribute1.Size = new Size(58, 13);
        labelAttribute1.TabIndex = 62;
        labelAttribute1.Text = StringDecoder.Lookup(-1691889024);
        labelAttribute1.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cboItemID
        // 
        cboItemID.DropDownStyle = ComboBoxStyle.DropDownList;
        cboItemID.FormattingEnabled = true;
        cboItemID.Location = new Point(161, 3);
        cboItemID.Name = StringDecoder.Lookup(-1691889008);
        cboItemID.Size = new Size(105, 21);
        cboItemID.TabIndex = 16;
        // 
        // panelCustomer
        // 
        panelCustomer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        panelCustomer.BackColor = Color.LightSteelBlue;
        panelCustomer.Controls.Add(labelCustomerQty);
        panelCustomer.Controls.Add(cboCustomerQty);
        panelCustomer.Controls.Add(cboCustomerCode);
        panelCustomer.Controls.Add(cboCustomerItemCode);
        panelCustomer.Controls.Add(btnCustomerHelp);
        panelCustomer.Controls.Add(cboCustomerPrice);
        panelCustomer.Controls.Add(labelCustomerPrice);
        panelCustomer.Controls.Add(labelCustomerCode);
        panelCustomer.Controls.Add(labelCustomerItemCode);
        panelCustomer.Controls.Add(cboCustomerName);
        panelCustomer.Controls.Add(labelCustomerName);
        panelCustomer.Location = new Point(31, 584);
        panelCustomer.Name = StringDecoder.Lookup(-1691888992);
        panelCustomer.Size = new Size(245, 120);
        panelCustomer.TabIndex = 61;
        panelCustomer.Visible = false;
        // 
        // labelCustomerQty
        // 
        labelCustomerQty.AutoSize = true;
        labelCustomerQty.Location = new Point(4, 77);
        labelCustomerQty.Name = StringDecoder.Lookup(-1692058885);
        labelCustomerQty.Size = new Size(57, 13);
        labelCustomerQty.TabIndex = 51;
        labelCustomerQty.Text = StringDecoder.Lookup(-1691888973);
        // 
        // cboCustomerQty
        // 
        cboCustomerQty.DropDownStyle = ComboBoxStyle.DropDownList;
        cboCustomerQty.FormattingEnabled = true;
        cboCustomerQty.Location = new Point(130, 69);
        cboCustomerQty.Name = StringDecoder.Lookup(-1691888829);
        cboCustomerQty.Size = new Size(105, 21);
        cboCustomerQty.TabIndex = 50;
        // 
        // cboCustomerCode
        // 
        cboCustomerCode.DropDownStyle = ComboBoxStyle.DropDownList;
        cboCustomerCode.FormattingEnabled = true;
        cboCustomerCode.Location = new Point(130, 3);
        cboCustomerCode.Name = StringDecoder.Lookup(-1691888788);
        cboCustomerCode.Size = new Size(105, 21);
        cboCustomerCode.TabIndex = 46;
        // 
        // cboCustomerItemCode
        // 
        cboCustomerItemCode.DropDownStyle = ComboBoxStyle.DropDownList;
        cboCustomerItemCode.FormattingEnabled = true;
        cboCustomerItemCode.Location = new Point(130, 47);
        cboCustomerItemCode.Name = StringDecoder.Lookup(-1691888770);
        cboCustomerItemCode.Size = new Size(105, 21);
        cboCustomerItemCode.TabIndex = 37;
        // 
        // btnCustomerHelp
        // 
        btnCustomerHelp.Location = new Point(110, 2);
        btnCustomerHelp.Name = StringDecoder.Lookup(-1692023385);
        btnCustomerHelp.Size = new Size(18, 21);
        btnCustomerHelp.TabIndex = 48;
        btnCustomerHelp.Text = StringDecoder.Lookup(-1692023509);
        btnCustomerHelp.UseVisualStyleBackColor = true;
        // 
        // cboCustomerPrice
        // 
        cboCustomerPrice.DropDownStyle = ComboBoxStyle.DropDownList;
        cboCustomerPrice.FormattingEnabled = true;
        cboCustomerPrice.Location = new Point(130, 91);
        cboCustomerPrice.Name = StringDecoder.Lookup(-1691888885);
        cboCustomerPrice.Size = new Size(105, 21);
        cboCustomerPrice.TabIndex = 38;
        // 
        // labelCustomerPrice
        // 
        labelCustomerPrice.AutoSize = true;
        labelCustomerPrice.Location = new Point(4, 99);
        labelCustomerPrice.Name = StringDecoder.Lookup(-1692050790);
        labelCustomerPrice.Size = new Size(51, 13);
        labelCustomerPrice.TabIndex = 43;
        labelCustomerPrice.Text = StringDecoder.Lookup(-1692059297);
        // 
        // labelCustomerCode
        // 
        labelCustomerCode.AutoSize = true;
        labelCustomerCode.Location = new Point(4, 11);
        labelCustomerCode.Name = StringDecoder.Lookup(-1692058445);
        labelCustomerCode.Size = new Size(36, 13);
        labelCustomerCode.TabIndex = 47;
        labelCustomerCode.Text = StringDecoder.Lookup(-1691888873);
        // 
        // labelCustomerItemCode
        // 
        labelCustomerItemCode.AutoSize = true;
        labelCustomerItemCode.Location = new Point(4, 55);
        labelCustomerItemCode.Name = StringDecoder.Lookup(-1692058531);
        labelCustomerItemCode.Size = new Size(61, 13);
        labelCustomerItemCode.TabIndex = 42;
        labelCustomerItemCode.Text = StringDecoder.Lookup(-1691888854);
        // 
        // cboCustomerName
        // 
        cboCustomerName.DropDownStyle = ComboBoxStyle.DropDownList;
        cboCustomerName.FormattingEnabled = true;
        cboCustomerName.Location = new Point(130, 25);
        cboCustomerName.Name = StringDecoder.Lookup(-1691888844);
        cboCustomerName.Size = new Size(105, 21);
        cboCustomerName.TabIndex = 36;
        // 
        // labelCustomerName
        // 
        labelCustomerName.AutoSize = true;
        labelCustomerName.Location = new Point(4, 33);
        labelCustomerName.Name = StringDecoder.Lookup(-1692058976);
        labelCustomerName.Size = new Size(53, 13);
        labelCustomerName.TabIndex = 41;
        labelCustomerName.Text = StringDecoder.Lookup(-1691888704);
        // 
        // labelDescription
        // 
        labelDescription.AutoSize = true;
        labelDescription.Location = new Point(35, 77);
        labelDescription.Name = StringDecoder.Lookup(-1692023325);
        labelDescription.Size = new Size(60, 13);
        labelDescription.TabIndex = 20;
        labelDescription.Text = StringDecoder.Lookup(-1692018031);
        labelDescription.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cboDescription
        // 
        cboDescription.DropDownStyle = ComboBoxStyle.DropDownList;
        cboDescription.FormattingEnabled = true;
        cboDescription.Location = new Point(161, 69);
        cboDescription.Name = StringDecoder.Lookup(-1691888687);
        cboDescription.Size = new Size(105, 21);
        cboDescription.TabIndex = 17;
        // 
        // cboAttribute3
        // 
        cboAttribute3.DropDownStyle = ComboBoxStyle.DropDownList;
        cboAttribute3.FormattingEnabled = true;
        cboAttribute3.Location = new Point(161, 311);
        cboAttribute3.Name = StringDecoder.Lookup(-1691888672);
        cboAttribute3.Size = new Size(105, 21);
        cboAttribute3.TabIndex = 59;
        cboAttribute3.SelectionChangeCommitted += new EventHandler(setAttributeCaption);
        // 
        // cboPrice
        // 
        cboPrice.DropDownStyle = ComboBoxStyle.DropDownList;
        cboPrice.FormattingEnabled = true;
        cboPrice.Location = new Point(161, 179);
        cboPrice.Name = StringDecoder.Lookup(-1691888654);
        cboPrice.Size = new Size(105, 21);
        cboPrice.TabIndex = 28;
        // 
        // cboAttribute2
        // 
        cboAttribute2.DropDownStyle = ComboBoxStyle.DropDownList;
        cboAttribute2.FormattingEnabled = true;
        cboAttribute2.Location = new Point(161, 289);
        cboAttribute2.Name = StringDecoder.Lookup(-1691888766);
        cboAttribute2.Size = new Size(105, 21);
        cboAttribute2.TabIndex = 58;
        cboAttribute2.SelectionChangeCommitted += new EventHandler(setAttributeCaption);
        // 
        // cboStockLevel
        // 
        cboStockLevel.DropDownStyle = ComboBoxStyle.DropDownList;
        cboStockLevel.FormattingEnabled = true;
        cboStockLevel.Location = new Point(161, 245);
        cboStockLevel.Name = StringDecoder.Lookup(-1691888724);
        cboStockLevel.Size = new Size(105, 21);
        cboStockLevel.TabIndex = 19;
        // 
        // cboAttribute1
        // 
        cboAttribute1.DropDownStyle = ComboBoxStyle.DropDownList;
        cboAttribute1.FormattingEnabled = true;
        cboAttribute1.Location = new Point(161, 267);
        cboAttribute1.Name = StringDecoder.Lookup(-1691888711);
        cboAttribute1.Size = new Size(105, 21);
        cboAttribute1.TabIndex = 57;
        cboAttribute1.SelectionChangeCommitted += new EventHandler(setAttributeCaption);
        // 
        // labelPrice
        // 
        labelPrice.AutoSize = true;
        labelPrice.Location = new Point(35, 187);
        labelPrice.Name = StringDecoder.Lookup(-1692045309);
        labelPrice.Size = new Size(89, 13);
        labelPrice.TabIndex = 29;
        labelPrice.Text = StringDecoder.Lookup(-1691889589);
        labelPrice.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cboCurrency
        // 
        cboCurrency.DropDownStyle = ComboBoxStyle.DropDownList;
        cboCurrency.FormattingEnabled = true;
        cboCurrency.Location = new Point(161, 157);
        cboCurrency.Name = StringDecoder.Lookup(-1691889583);
        cboCurrency.Size = new Size(105, 21);
        cboCurrency.TabIndex = 18;
        // 
        // labelItemName
        // 
        labelItemName.AutoSize = true;
        labelItemName.Location = new Point(35, 33);
        labelItemName.Name = StringDecoder.Lookup(-1692008896);
        labelItemName.Size = new Size(48, 13);
        labelItemName.TabIndex = 34;
        labelItemName.Text = StringDecoder.Lookup(-1692017921);
        labelItemName.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cboUnit
        // 
        cboUnit.DropDownStyle = ComboBoxStyle.DropDownList;
        cboUnit.FormattingEnabled = true;
        cboUnit.Location = new Point(161, 113);
        cboUnit.Name = StringDecoder.Lookup(-1691889567);
        cboUnit.Size = new Size(105, 21);
        cboUnit.TabIndex = 30;
        // 
        // cboCustom
        // 
        cboCustom.DropDownStyle = ComboBoxStyle.DropDownList;
        cboCustom.FormattingEnabled = true;
        cboCustom.Location = new Point(161, 47);
        cboCustom.Name = StringDecoder.Lookup(-1691889551);
        cboCustom.Size = new Size(105, 21);
        cboCustom.TabIndex = 55;
        // 
        // labelUnit
        // 
        labelUnit.AutoSize = true;
        labelUnit.Location = new Point(35, 121);
        labelUnit.Name = StringDecoder.Lookup(-1692045235);
        labelUnit.Size = new Size(49, 13);
        labelUnit.TabIndex = 32;
        labelUnit.Text = StringDecoder.Lookup(-1692018013);
        labelUnit.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cboItemName
        // 
        cboItemName.DropDownStyle = ComboBoxStyle.DropDownList;
        cboItemName.FormattingEnabled = true;
        cboItemName.Location = new Point(161, 25);
        cboItemName.Name = StringDecoder.Lookup(-1691889661);
        cboItemName.Size = new Size(105, 21);
        cboItemName.TabIndex = 35;
        // 
        // labelCategory
        // 
        labelCategory.AutoSize = true;
        labelCategory.Location = new Point(35, 143);
        labelCategory.Name = StringDecoder.Lookup(-1692010313);
        labelCategory.Size = new Size(32, 13);
        labelCategory.TabIndex = 49;
        labelCategory.Text = StringDecoder.Lookup(-1692018000);
        labelCategory.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // chkSupplier
        // 
        chkSupplier.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        chkSupplier.Location = new Point(31, 416);
        chkSupplier.Name = StringDecoder.Lookup(-1691889645);
        chkSupplier.Size = new Size(163, 24);
        chkSupplier.TabIndex = 49;
        chkSupplier.Text = StringDecoder.Lookup(-1691889606);
        chkSupplier.UseVisualStyleBackColor = true;
        chkSupplier.CheckedChanged += new EventHandler(showSupplierPanel);
        // 
        // panelSupplier
        // 
        panelSupplier.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        panelSupplier.BackColor = Color.LightSteelBlue;
        panelSupplier.Controls.Add(labelSupplierMinQty);
        panelSupplier.Controls.Add(cboSupplierMinQty);
        panelSupplier.Controls.Add(cboSupplierCode);
        panelSupplier.Controls.Add(cboSupplierItemCode);
        panelSupplier.Controls.Add(btnSupplierHelp);
        panelSupplier.Controls.Add(cboSupplierPrice);
        panelSupplier.Controls.Add(labelSupplierPrice);
        panelSupplier.Controls.Add(labelSupplierCode);
        panelSupplier.Controls.Add(labelSupplierItemCode);
        panelSupplier.Controls.Add(cboSupplierName);
        panelSupplier.Controls.Add(labelSupplierName);
        panelSupplier.Location = new Point(31, 436);
        panelSupplier.Name = StringDecoder.Lookup(-1691889442);
        panelSupplier.Size = new Size(245, 120);
        panelSupplier.TabIndex = 50;
        panelSupplier.Visible = false;
        // 
        // labelSupplierMinQty
        // 
        labelSupplierMinQty.AutoSize = true;
        labelSupplierMinQty.Location = new Point(4, 77);
        labelSupplierMinQty.Name = StringDecoder.Lookup(-1692009761);
        labelSupplierMinQty.Size = new Size(80, 13);
        labelSupplierMinQty.TabIndex = 50;
        labelSupplierMinQty.Text = StringDecoder.Lookup(-1691889436);
        // 
        // cboSupplierMinQty
        // 
        cboSupplierMinQty.DropDownStyle = ComboBoxStyle.DropDownList;
        cboSupplierMinQty.FormattingEnabled = true;
        cboSupplierMinQty.Location = new Point(130, 69);
        cboSupplierMinQty.Name = StringDecoder.Lookup(-1691889421);
        cboSupplierMinQty.Size = new Size(105, 21);
        cboSupplierMinQty.TabIndex = 49;
        // 
        // cboSupplierCode
        // 
        cboSupplierCode.DropDownStyle = ComboBoxStyle.DropDownList;
        cboSupplierCode.FormattingEnabled = true;
        cboSupplierCode.Location = new Point(130, 3);
        cboSupplierCode.Name = StringDecoder.Lookup(-1691889508);
        cboSupplierCode.Size = new Size(105, 21);
        cboSupplierCode.TabIndex = 46;
        // 
        // cboSupplierItemCode
        // 
        cboSupplierItemCode.DropDownStyle = ComboBoxStyle.DropDownList;
        cboSupplierItemCode.FormattingEnabled = true;
        cboSupplierItemCode.Location = new Point(130, 47);
        cboSupplierItemCode.Name = StringDecoder.Lookup(-1691889490);
        cboSupplierItemCode.Size = new Size(105, 21);
        cboSupplierItemCode.TabIndex = 37;
        // 
        // btnSupplierHelp
        // 
        btnSupplierHelp.Location = new Point(110, 2);
        btnSupplierHelp.Name = StringDecoder.Lookup(-1691889477);
        btnSupplierHelp.Size = new Size(18, 21);
        btnSupplierHelp.TabIndex = 48;
        btnSupplierHelp.Text = StringDecoder.Lookup(-1692023509);
        btnSupplierHelp.UseVisualStyleBackColor = true;
        btnSupplierHelp.Click += new EventHandler(btnSupplierHelp_Click);
        // 
        // cboSupplierPrice
        // 
        cboSupplierPrice.DropDownStyle = ComboBoxStyle.DropDownList;
        cboSupplierPrice.FormattingEnabled = true;
        cboSupplierPrice.Location = new Point(130, 91);
        cboSupplierPrice.Name = StringDecoder.Lookup(-1691889340);
        cboSupplierPrice.Size = new Size(105, 21);
        cboSupplierPrice.TabIndex = 38;
        // 
        // labelSupplierPrice
        // 
        labelSupplierPrice.AutoSize = true;
        labelSupplierPrice.Location = new Point(4, 99);
        labelSupplierPrice.Name = StringDecoder.Lookup(-1692010235);
        labelSupplierPrice.Size = new Size(51, 13);
        labelSupplierPrice.TabIndex = 43;
        labelSupplierPrice.Text = StringDecoder.Lookup(-1692059297);
        // 
        // labelSupplierCode
        // 
        labelSupplierCode.AutoSize = true;
        labelSupplierCode.Location = new Point(4, 11);
        labelSupplierCode.Name = StringDecoder.Lookup(-1692010436);
        labelSupplierCode.Size = new Size(59, 13);
        labelSupplierCode.TabIndex = 47;
        labelSupplierCode.Text = StringDecoder.Lookup(-1691889328);
        // 
        // labelSupplierItemCode
        // 
        labelSupplierItemCode.AutoSize = true;
        labelSupplierItemCode.Location = new Point(4, 55);
        labelSupplierItemCode.Name = StringDecoder.Lookup(-1692010276);
        labelSupplierItemCode.Size = new Size(84, 13);
        labelSupplierItemCode.TabIndex = 42;
        labelSupplierItemCode.Text = StringDecoder.Lookup(-1692066847);
        // 
        // cboSupplierName
        // 
        cboSupplierName.DropDownStyle = ComboBoxStyle.DropDownList;
        cboSupplierName.FormattingEnabled = true;
        cboSupplierName.Location = new Point(130, 25);
        cboSupplierName.Name = StringDecoder.Lookup(-1691889310);
        cboSupplierName.Size = new Size(105, 21);
        cboSupplierName.TabIndex = 36;
        // 
        // labelSupplierName
        // 
        labelSupplierName.AutoSize = true;
        labelSupplierName.Location = new Point(4, 33);
        labelSupplierName.Name = StringDecoder.Lookup(-1692008847);
        labelSupplierName.Size = new Size(76, 13);
        labelSupplierName.TabIndex = 41;
        labelSupplierName.Text = StringDecoder.Lookup(-1691889394);
        // 
        // cboCategory
        // 
        cboCategory.DropDownStyle = ComboBoxStyle.DropDownList;
        cboCategory.FormattingEnabled = true;
        cboCategory.Location = new Point(161, 135);
        cboCategory.Name = StringDecoder.Lookup(-1691889382);
        cboCategory.Size = new Size(105, 21);
        cboCategory.TabIndex = 54;
        // 
        // cboItemType
        // 
        cboItemType.DropDownStyle = ComboBoxStyle.DropDownList;
        cboItemType.FormattingEnabled = true;
        cboItemType.Location = new Point(161, 91);
        cboItemType.Name = StringDecoder.Lookup(-1691889366);
        cboItemType.Size = new Size(105, 21);
        cboItemType.TabIndex = 51;
        // 
        // btnItemTypeHelp
        // 
        btnItemTypeHelp.Location = new Point(141, 91);
        btnItemTypeHelp.Name = StringDecoder.Lookup(-1691889355);
        btnItemTypeHelp.Size = new Size(18, 21);
        btnItemTypeHelp.TabIndex = 52;
        btnItemTypeHelp.Text = StringDecoder.Lookup(-1692023509);
        btnItemTypeHelp.UseVisualStyleBackColor = true;
        btnItemTypeHelp.Click += new EventHandler(btnItemTypeHelp_Click);
        // 
        // labelItemType
        // 
        labelItemType.AutoSize = true;
        labelItemType.Location = new Point(35, 99);
        labelItemType.Name = StringDecoder.Lookup(-1692019072);
        labelItemType.Size = new Size(31, 13);
        labelItemType.TabIndex = 53;
        labelItemType.Text = StringDecoder.Lookup(-1692017185);
        labelItemType.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // btnRestart
        // 
        btnRestart.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnRestart.Location = new Point(14, 859);
        btnRestart.Name = StringDecoder.Lookup(-1692023332);
        btnRestart.Size = new Size(60, 25);
        btnRestart.TabIndex = 33;
        btnRestart.Text = StringDecoder.Lookup(-1692023342);
        btnRestart.UseVisualStyleBackColor = true;
        btnRestart.Click += new EventHandler(cancelImport);
        // 
        // btnImport
        // 
        btnImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnImport.Location = new Point(450, 859);
        btnImport.Name = StringDecoder.Lookup(-1692045188);
        btnImport.Size = new Size(135, 25);
        btnImport.TabIndex = 26;
        btnImport.Text = StringDecoder.Lookup(-1692009783);
        btnImport.UseVisualStyleBackColor = true;
        btnImport.Click += new EventHandler(importData);
        // 
        // chkUpdateExisting
        // 
        chkUpdateExisting.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        chkUpdateExisting.Location = new Point(245, 855);
        chkUpdateExisting.Name = StringDecoder.Lookup(-1692044619);
        chkUpdateExisting.Size = new Size(193, 34);
        chkUpdateExisting.TabIndex = 24;
        chkUpdateExisting.Text = StringDecoder.Lookup(-1691889209);
        chkUpdateExisting.UseVisualStyleBackColor = true;
        // 
        // chkHasHeader
        // 
        chkHasHeader.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        chkHasHeader.Checked = true;
        chkHasHeader.CheckState = CheckState.Checked;
        chkHasHeader.Location = new Point(88, 855);
        chkHasHeader.Name = StringDecoder.Lookup(-1692009896);
        chkHasHeader.Size = new Size(119, 34);
        chkHasHeader.TabIndex = 23;
        chkHasHeader.Text = StringDecoder.Lookup(-1691889267);
        chkHasHeader.UseVisualStyleBackColor = true;
        // 
        // btnSupplierNoteHelp
        // 
        btnSupplierNoteHelp.Location = new Point(241, 733);
        btnSupplierNoteHelp.Name = StringDecoder.Lookup(-1691889261);
        btnSupplierNoteHelp.Size = new Size(18, 21);
        btnSupplierNoteHelp.TabIndex = 53;
        btnSupplierNoteHelp.Text = StringDecoder.Lookup(-1692023509);
        btnSupplierNoteHelp.UseVisualStyleBackColor = true;
        btnSupplierNoteHelp.Visible = false;
        btnSupplierNoteHelp.Click += new EventHandler(btnSupplierNoteHelp_Click);
        // 
        // labelSupplierPackQty
        // 
        labelSupplierPackQty.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        labelSupplierPackQty.AutoSize = true;
        labelSupplierPackQty.Location = new Point(186, 729);
        labelSupplierPackQty.Name = StringDecoder.Lookup(-1692058452);
        labelSupplierPackQty.Size = new Size(64, 13);
        labelSupplierPackQty.TabIndex = 52;
        labelSupplierPackQty.Text = StringDecoder.Lookup(-1692017846);
        labelSupplierPackQty.Visible = false;
        // 
        // labelSupplierNote
        // 
        labelSupplierNote.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        labelSupplierNote.AutoSize = true;
        labelSupplierNote.Location = new Point(186, 713);
        labelSupplierNote.Name = StringDecoder.Lookup(-1692131450);
        labelSupplierNote.Size = new Size(67, 13);
        labelSupplierNote.TabIndex = 51;
        labelSupplierNote.Text = StringDecoder.Lookup(-1691889224);
        labelSupplierNote.Visible = false;
        // 
        // cboSupplierPackQty
        // 
        cboSupplierPackQty.DropDownStyle = ComboBoxStyle.DropDownList;
        cboSupplierPackQty.FormattingEnabled = true;
        cboSupplierPackQty.Location = new Point(263, 734);
        cboSupplierPackQty.Name = StringDecoder.Lookup(-1691888053);
        cboSupplierPackQty.Size = new Size(105, 21);
        cboSupplierPackQty.TabIndex = 50;
        cboSupplierPackQty.Visible = false;
        // 
        // cboSupplierNote
        // 
        cboSupplierNote.DropDownStyle = ComboBoxStyle.DropDownList;
        cboSupplierNote.FormattingEnabled = true;
        cboSupplierNote.Location = new Point(263, 710);
        cboSupplierNote.Name = StringDecoder.Lookup(-1691888046);
        cboSupplierNote.Size = new Size(105, 21);
        cboSupplierNote.TabIndex = 49;
        cboSupplierNote.Visible = false;
        // 
        // txtInfo
        // 
        txtInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtInfo.Location = new Point(642, 9);
        txtInfo.Name = StringDecoder.Lookup(-1692041963);
        txtInfo.ReadOnly = true;
        txtInfo.Size = new Size(323, 20);
        txtInfo.TabIndex = 27;
        // 
        // panelProgress
        // 
        panelProgress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        panelProgress.BackColor = Color.FromArgb(72, 138, 199);
        panelProgress.BorderStyle = BorderStyle.FixedSingle;
        panelProgress.Controls.Add(panelProgressBody);
        panelProgress.Location = new Point(30, 799);
        panelProgress.Name = StringDecoder.Lookup(-1691888001);
        panelProgress.Size = new Size(532, 80);
        panelProgress.TabIndex = 43;
        panelProgress.Visible = false;
        // 
        // panelProgressBody
        // 
        panelProgressBody.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        panelProgressBody.BackColor = Color.FromArgb(230, 230, 230);
        panelProgressBody.BorderStyle = BorderStyle.FixedSingle;
        panelProgressBody.Controls.Add(btnStop);
        panelProgressBody.Controls.Add(txtProgress);
        panelProgressBody.Controls.Add(progressBar1);
        panelProgressBody.Controls.Add(labelProgress);
        panelProgressBody.Controls.Add(labelProgressUnit);
        panelProgressBody.Location = new Point(3, 3);
        panelProgressBody.Name = StringDecoder.Lookup(-1692023651);
        panelProgressBody.Size = new Size(523, 72);
        panelProgressBody.TabIndex = 9;
        // 
        // btnStop
        // 
        btnStop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnStop.Cursor = Cursors.Arrow;
        btnStop.ForeColor = Color.Black;
        btnStop.Location = new Point(488, -4);
        btnStop.Name = StringDecoder.Lookup(-1691888118);
        btnStop.Size = new Size(32, 20);
        btnStop.TabIndex = 12;
        btnStop.Text = StringDecoder.Lookup(-1692020319);
        btnStop.TextAlign = ContentAlignment.TopCenter;
        btnStop.UseVisualStyleBackColor = false;
        btnStop.Visible = false;
        btnStop.Click += new EventHandler(stopImport);
        // 
        // txtProgress
        // 
        txtProgress.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        txtProgress.Location = new Point(452, 42);
        txtProgress.Name = StringDecoder.Lookup(-1692019037);
        txtProgress.Size = new Size(66, 20);
        txtProgress.TabIndex = 10;
        txtProgress.Text = StringDecoder.Lookup(-1691888084);
        txtProgress.TextAlign = HorizontalAlignment.Right;
        // 
        // progressBar1
        // 
        progressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        progressBar1.Location = new Point(8, 40);
        progressBar1.Name = StringDecoder.Lookup(-1691888093);
        progressBar1.Size = new Size(438, 22);
        progressBar1.Style = ProgressBarStyle.Continuous;
        progressBar1.TabIndex = 9;
        // 
        // labelProgress
        // 
        labelProgress.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        labelProgress.Location = new Point(5, 5);
        labelProgress.Name = StringDecoder.Lookup(-1691888076);
        labelProgress.Size = new Size(441, 46);
        labelProgress.TabIndex = 8;
        labelProgress.Text = StringDecoder.Lookup(-1691887933);
        // 
        // labelProgressUnit
        // 
        labelProgressUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        labelProgressUnit.Location = new Point(464, 28);
        labelProgressUnit.Name = StringDecoder.Lookup(-1692023570);
        labelProgressUnit.Size = new Size(48, 16);
        labelProgressUnit.TabIndex = 11;
        labelProgressUnit.Text = StringDecoder.Lookup(-1691887771);
        labelProgressUnit.TextAlign = ContentAlignment.TopRight;
        // 
        // panelMain
        // 
        panelMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        panelMain.BorderStyle = BorderStyle.FixedSingle;
        panelMain.Controls.Add(btnInfo);
        panelMain.Controls.Add(btnSupplierNoteHelp);
        panelMain.Controls.Add(panel1);
        panelMain.Controls.Add(labelSupplierPackQty);
        panelMain.Controls.Add(labelStepDone);
        panelMain.Controls.Add(labelSupplierNote);
        panelMain.Controls.Add(cboSupplierPackQty);
        panelMain.Controls.Add(panelProgress);
        panelMain.Controls.Add(cboSupplierNote);
        panelMain.Controls.Add(txtInfo);
        panelMain.Controls.Add(btnShowHelp);
        panelMain.Controls.Add(labelStep4);
        panelMain.Controls.Add(dgvTextFile);
        panelMain.Controls.Add(labelStep3);
        panelMain.Controls.Add(labelStep2);
        panelMain.Controls.Add(labelStep1);
        panelMain.Controls.Add(panelMapping);
        panelMain.Controls.Add(labelStepFrame);
        panelMain.Location = new Point(3, 3);
        panelMain.Name = StringDecoder.Lookup(-1692041976);
        panelMain.Size = new Size(972, 933);
        panelMain.TabIndex = 15;
        // 
        // btnInfo
        // 
        btnInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnInfo.AutoSize = true;
        btnInfo.BackColor = Color.White;
        btnInfo.Enabled = false;
        btnInfo.ForeColor = Color.Black;
        btnInfo.Image = ImageResources.GetArrow01A();
        btnInfo.ImageAlign = ContentAlignment.BottomLeft;
        btnInfo.Location = new Point(74, 902);
        btnInfo.Name = StringDecoder.Lookup(-1692010396);
        btnInfo.Size = new Size(88, 31);
        btnInfo.TabIndex = 121;
        btnInfo.TextAlign = ContentAlignment.MiddleRight;
        btnInfo.UseVisualStyleBackColor = false;
        btnInfo.Visible = false;
        // 
        // cboPrice2
        // 
        cboPrice2.DropDownStyle = ComboBoxStyle.DropDownList;
        cboPrice2.FormattingEnabled = true;
        cboPrice2.Location = new Point(161, 201);
        cboPrice2.Name = StringDecoder.Lookup(-1691887746);
        cboPrice2.Size = new Size(105, 21);
        cboPrice2.TabIndex = 131;
        // 
        // labelPrice2
        // 
        labelPrice2.AutoSize = true;
        labelPrice2.Location = new Point(35, 209);
        labelPrice2.Name = StringDecoder.Lookup(-1691887861);
        labelPrice2.Size = new Size(66, 13);
        labelPrice2.TabIndex = 132;
        labelPrice2.Text = StringDecoder.Lookup(-1691887845);
        labelPrice2.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cboPrice3
        // 
        cboPrice3.DropDownStyle = ComboBoxStyle.DropDownList;
        cboPrice3.FormattingEnabled = true;
        cboPrice3.Location = new Point(161, 223);
        cboPrice3.Name = StringDecoder.Lookup(-1691887836);
        cboPrice3.Size = new Size(105, 21);
        cboPrice3.TabIndex = 133;
        // 
        // labelPrice3
        // 
        labelPrice3.AutoSize = true;
        labelPrice3.Location = new Point(35, 231);
        labelPrice3.Name = StringDecoder.Lookup(-1691887823);
        labelPrice3.Size = new Size(86, 13);
        labelPrice3.TabIndex = 134;
        labelPrice3.Text = StringDecoder.Lookup(-1691887679);
        labelPrice3.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // CsvImportView
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(panelMain);
        this.Name = StringDecoder.Lookup(-1691886432);
        this.Size = new Size(978, 935);
        this.Load += new EventHandler(CsvImportView_Load);
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        panelHelpBody.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(dgvTextFile)).EndInit();
        panelMapping.ResumeLayout(false);
        panelMappingFields.ResumeLayout(false);
        panelMappingFields.PerformLayout();
        panelCustomer.ResumeLayout(false);
        panelCustomer.PerformLayout();
        panelSupplier.ResumeLayout(false);
        panelSupplier.PerformLayout();
        panelProgress.ResumeLayout(false);
        panelProgressBody.ResumeLayout(false);
        panelProgressBody.PerformLayout();
        panelMain.ResumeLayout(false);
        panelMain.PerformLayout();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Tells the host whether this view may be closed; it returns false unconditionally.
    /// </summary>
    public bool CanCloseView()
    {
        return false;
    }

    /// <summary>
    /// Returns all 30 mapping combos so openTextFile can clear and refill them in one pass. The
    /// array order has no link to the grid column layout built in applyMapping, which names each
    /// combo explicitly.
    /// </summary>
    private ComboBox[] mappingBoxes()
    {
        return new ComboBox[]
        {
            cboItemID, cboCustom, cboItemName, cboDescription, cboItemType, cboUnit, cboCurrency, cboStockLevel,
            cboPrice, cboPrice2, cboPrice3, cboCategory, cboRemark, cboSupplierCode, cboSupplierName,
            cboSupplierItemCode, cboSupplierNote, cboSupplierPackQty, cboSupplierPrice, cboSupplierMinQty,
            cboCustomerCode, cboCustomerName, cboCustomerItemCode, cboCustomerPrice, cboCustomerQty,
            cboAttribute1, cboAttribute2, cboAttribute3, cboExtraName, cboExtraValue
        };
    }

    /// <summary>
    /// Handles the open-file button: picks an encoding and delimiter, copies the file to tempFile,
    /// previews up to 20 records and prepares the mapping combos. On success it moves the step
    /// indicator from step 1 to step 2 and shows the mapping panel.
    /// </summary>
    private void openTextFile(object sender, EventArgs e)
    {
        // The combo is hidden at the end of a successful open, so applyMapping's repeat of this
        // lookup reads the file with the same encoding.
        Encoding enc = textEncodings[cboFileEncoding.SelectedIndex];
        int iNow = 0;  // index of row
        int jNow = 0;  // index of column
        int j = 0;  // column count
        string fileContent = string.Empty;
        // The temp file name is fixed, so each open overwrites the previous copy.
        tempFile = Path.GetTempPath() + StringDecoder.Lookup(-1692021978);
        OpenFileDialog fd = new OpenFileDialog();
        fd.Filter = StringDecoder.Lookup(-1691887639);
        fd.Title = StringDecoder.Lookup(-1692021858);
        fd.ShowDialog();
        // A cancelled dialog leaves FileName empty, and the method returns with the grid, combos
        // and panels unchanged.
        if (fd.FileName == string.Empty)
        {
            return;
        }
        // Despite its name, fileContent holds the selected path; it is used in the not-found
        // message and as the copy source.
        fileContent = fd.FileName;
        if (!File.Exists(fd.FileName))
        {
            MessageBox.Show(StringDecoder.Lookup(-1692021853) + fileContent);
            return;
        }

        // The delimiter is reset first so that a choice made for an earlier file does not carry
        // over. FilterIndex is 1-based, so filter 1 keeps this default, filter 2 switches to a
        // second delimiter and filter 3 to tab.
        delim = StringDecoder.Lookup(-1692019370);
        if (fd.FilterIndex == 2)
        {
            delim = StringDecoder.Lookup(-1692022719);
        }

        if (fd.FilterIndex == 3)
        {
            delim = "\t";
        }

        panel1.Visible = false;

        // copy the file to the temp folder, then import from there
        File.Copy(fileContent, tempFile, true);

        // Parser errors, for example the MalformedLineException that TextFieldParser raises on a
        // broken quoted field, show the message and reset the view through cancelImport.
        try
        {
            using (TextFieldParser OpenCsvFile = new TextFieldParser(tempFile, enc))
            {
                OpenCsvFile.Delimiters = new string[] { delim };
                // Quoted fields may contain the delimiter or line breaks without being split.
                OpenCsvFile.HasFieldsEnclosedInQuotes = true;
                iNow = 0;
                dgvTextFile.Rows.Clear();
                string[] fields;
                // Reads at most 20 records: iNow starts at 0 and the loop repeats while iNow <=
                // 19, so it stops after rows 0 to 19, or earlier when ReadFields returns null at
                // end of file. Only these rows decide which columns the mapping combos offer.
                do
                {
                    fields = OpenCsvFile.ReadFields();
                    if (fields == null) { break; }
                    dgvTextFile.RowCount++;
                    jNow = 0;
                    // The grid only grows to the widest row seen. For rows of 3, 5 and 4 fields
                    // the grid ends with 5 columns, and the shorter rows leave their trailing
                    // cells empty.
                    if (fields.Length > dgvTextFile.ColumnCount)
                    {
                        dgvTextFile.ColumnCount = fields.Length;
                    }

                    foreach (string field in fields)
                    {
                        dgvTextFile[jNow, iNow].Value = field;
                        jNow++;
                    }

                    iNow++;
                } while (iNow <= 19);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringDecoder.Lookup(-1691887689) + ex.Message);
            cancelImport(null, null);
            return;
        }

        // initial the dropdown menus for mapping
        j = dgvTextFile.ColumnCount;

        // Headers are numbered from 1, matching the numbering of the combo entries added below.
        for (jNow = 0; jNow < j; jNow++)  // column index
        {
            dgvTextFile.Columns[jNow].HeaderText = StringDecoder.Lookup(-1692022748) + (jNow + 1);
        }
        AppHelpers.HideBusy(this, 0);
        ComboBox[] boxes = mappingBoxes();
        // Every combo gets the blank entry at index 0 first, so that entry k corresponds to column
        // k-1; with 5 columns each combo ends with 6 items.
        foreach (ComboBox box in boxes)
        {
            box.Items.Clear();
            box.Items.Add(string.Empty);
        }
        for (jNow = 0; jNow < j; jNow++)
        {
            foreach (ComboBox box in boxes)
            {
                box.Items.Add(StringDecoder.Lookup(-1692022584) + (jNow + 1));
            }
        }
        // Starting with every field unmapped means applyMapping hides each column the user never
        // picks.
        foreach (ComboBox box in boxes)
        {
            box.SelectedIndex = 0;
        }

        panel1.Visible = true;
        // Lets pending window messages, such as painting the help panel, run before the rest of
        // the setup.
        Application.DoEvents();
        label2.Text = StringDecoder.Lookup(-1692043754) + j + StringDecoder.Lookup(-1691888537);
        btnHideHelp.Visible = true;
        panelMapping.Enabled = true;
        cboFileEncoding.Visible = false;
        // Step indicator: step 2 takes step 1's bold font and step 1 takes the done style.
        // applyMapping and runImport shift the same styles along to steps 3 and 4.
        labelStep2.Font = labelStep1.Font;
        labelStep1.Font = labelStepDone.Font;
        labelStep1.BackColor = labelStepDone.BackColor;
        panelMapping.Visible = true;
        // Positions the customer checkbox and panel for the current supplier panel visibility.
        fixPanel();
        btnOpenFile.Visible = false;
        AppHelpers.ApplyGridStyle(dgvTextFile, false);
    }

    /// <summary>
    /// Puts the view into its step-1 state: open button and help shown, mapping panel hidden,
    /// option checkboxes enabled and partner flags cleared. cancelImport calls it again to reset
    /// the view after clearing the grid.
    /// </summary>
    private void CsvImportView_Load(object sender, EventArgs e)
    {
        this.BackColor = AppHelpers.PanelBackColor;
        dgvTextFile.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
        label2.Text = StringDecoder.Lookup(-1691888365);
        int mappingLeft;
        string encodingName, defaultMark;
        int interfaceLevel = AppHelpers.GetInterfaceLevel();
        // At interface level 1 the three price mappings are hidden. Their combos then stay at
        // index 0, so applyMapping hides the price columns and runImport builds no price
        // fragments.
        if (interfaceLevel == 1)
        {
            labelPrice.Visible = false;
            cboPrice.Visible = false;
            labelPrice2.Visible = false;
            cboPrice2.Visible = false;
            labelPrice3.Visible = false;
            cboPrice3.Visible = false;
        }
        btnOpenFile.Visible = true;
        panel1.Visible = true;
        panelMapping.Visible = false;
        chkHasHeader.Enabled = true;
        chkUpdateExisting.Enabled = true;
        chkSupplier.Enabled = true;
        importSupplier = false;
        importCustomer = false;
        // The grid is widened to stop 10 pixels short of the mapping fields. With the designer
        // values, panelMapping.Left 371 plus panelMappingFields.Left 289 gives 660, and with
        // dgvTextFile.Left 9 the width becomes 660 - 9 - 10 = 641.
        mappingLeft = panelMapping.Left + panelMappingFields.Left;
        dgvTextFile.Width = mappingLeft - dgvTextFile.Left - 10;
        btnImport.Text = StringDecoder.Lookup(-1692009783);
        AppHelpers.ApplyGridStyle(dgvTextFile, false);
        labelStep1.Font = new Font(this.Font, FontStyle.Bold);
        labelStep1.BackColor = labelStep4.BackColor;
        labelStep2.BackColor = labelStep4.BackColor;
        labelStep3.BackColor = labelStep4.BackColor;
        labelStep2.Font = labelStep4.Font;
        labelStep3.Font = labelStep4.Font;
        panelProgress.Visible = false;
        DataGridViewExtensions.SetBufferedDrawing(dgvTextFile, true);
        encodingName = string.Empty;
        defaultMark = string.Empty;
        cboFileEncoding.Items.Clear();
        // Builds one display entry per encoding in textEncodings order, made of the code page, a
        // marker for code page 1252, and the encoding name with one substring removed.
        foreach (Encoding enc in textEncodings)
        {
            defaultMark = string.Empty;
            encodingName = enc.EncodingName ?? string.Empty;
            if (enc.CodePage == 1252)
            {
                defaultMark = StringDecoder.Lookup(-1692023153);
            }
            encodingName = StringDecoder.Lookup(-1692023147) + enc.CodePage + StringDecoder.Lookup(-1692023123) + defaultMark + encodingName.Replace(StringDecoder.Lookup(-1692023133), string.Empty);
            cboFileEncoding.Items.Add(encodingName);
        }
        // The first encoding is preselected, whether or not it is the 1252 entry that carries the
        // marker.
        cboFileEncoding.SelectedIndex = 0;
        cboFileEncoding.Visible = true;
        // In multi-company mode the info button shows the current location name.
        if (AppHelpers.MultiCompany)
        {
            AppHelpers.SetStatusButton(btnInfo, StringDecoder.Lookup(-1691891158) + AppHelpers.CurrentLocationName);
            btnInfo.Visible = true;
        }
        // Runs on every load, so stored captions replace any header-derived captions left from a
        // previous file.
        loadAttributeCaptions();
    }

    /// <summary>
    /// Reads the stored captions for the custom field and the three attributes from the first
    /// returned row. A usable caption replaces the label; for the attributes it also sets the
    /// matching Fixed flag, and those flags are never cleared afterwards.
    /// </summary>
    private void loadAttributeCaptions()
    {
        IDbConnection conn = DatabaseHelper.Connect();
        IDbCommand dbcmd = DatabaseHelper.CreateCommand(conn);
        string caption = string.Empty;
        dbcmd.CommandText = StringDecoder.Lookup(-1691891145);
        IDataReader dReader = dbcmd.ExecuteReader();
        if (dReader.Read())
        {
            caption = Convert.ToString(dReader[StringDecoder.Lookup(-1692067585)]).Trim();
            // A caption is used only if it is non-empty after trimming and differs from the
            // placeholder string that runImport also writes for unmapped attributes.
            if (caption != string.Empty && caption != StringDecoder.Lookup(-1692023509))
            {
                labelCustom.Text = caption;
            }
            caption = Convert.ToString(dReader[StringDecoder.Lookup(-1692067598)]).Trim();
            if (caption != string.Empty && caption != StringDecoder.Lookup(-1692023509))
            {
                labelAttribute1.Text = caption;
                attribute1Fixed = true;
            }
            caption = Convert.ToString(dReader[StringDecoder.Lookup(-1692067711)]).Trim();
            if (caption != string.Empty && caption != StringDecoder.Lookup(-1692023509))
            {
                labelAttribute2.Text = caption;
                attribute2Fixed = true;
            }
            caption = Convert.ToString(dReader[StringDecoder.Lookup(-1692067692)]).Trim();
            if (caption != string.Empty && caption != StringDecoder.Lookup(-1692023509))
            {
                labelAttribute3.Text = caption;
                attribute3Fixed = true;
            }
        }
        DatabaseHelper.CloseConnection(conn);
    }

    private void btnHideHelp_Click(object sender, EventArgs e)
    {
        panel1.Visible = false;
        btnShowHelp.Visible = true;
    }

    /// <summary>
    /// Import button handler with two phases, told apart by the button's text. On the first click
    /// it settles the supplier and customer flags, builds the mapped grid through applyMapping and
    /// locks the options. On the second click, once applyMapping has changed the text, it loads the
    /// partner cache and runs the import.
    /// </summary>
    private void importData(object sender, EventArgs e)
    {
        if (btnImport.Text != StringDecoder.Lookup(-1692044274))
        {
            importSupplier = false;
            // Supplier data is imported only when the supplier checkbox is checked and a supplier
            // code or name column is mapped.
            if (chkSupplier.Checked)
            {
                if (cboSupplierCode.SelectedIndex > 0 || cboSupplierName.SelectedIndex > 0)
                {
                    importSupplier = true;
                }
            }
            importCustomer = false;
            // Customer data also needs the customer item code column mapped, in addition to a
            // customer code or name.
            if (chkCustomer.Checked && cboCustomerItemCode.SelectedIndex > 0)
            {
                if (cboCustomerCode.SelectedIndex > 0 || cboCustomerName.SelectedIndex > 0)
                {
                    importCustomer = true;
                }
            }
            applyMapping();
            chkHasHeader.Enabled = false;
            chkUpdateExisting.Enabled = false;
            chkSupplier.Enabled = false;
        }
        else
        {
            // Loads every existing partner into the three parallel lists, so saveItemPartner can
            // resolve names and codes without querying for each row.
            if (importSupplier || importCustomer)
            {
                IDbConnection conn = DatabaseHelper.Connect();
                IDbCommand dbcmd = DatabaseHelper.CreateCommand(conn);
                dbcmd.CommandText = StringDecoder.Lookup(-1691890953);
                IDataReader dReader = dbcmd.ExecuteReader();
                while (dReader.Read())
                {
                    // The id goes through ParseNumber and a cast to int, and the name and code are
                    // trimmed, so later IndexOf lookups match trimmed file values exactly.
                    connItemIDlist.Add((int)AppHelpers.ParseNumber(Convert.ToString(dReader[StringDecoder.Lookup(-1692014045)])));
                    connWhLocationlist.Add(Convert.ToString(dReader[StringDecoder.Lookup(-1692012311)]).Trim());
                    connWhCodelist.Add(Convert.ToString(dReader[StringDecoder.Lookup(-1692012169)]).Trim());
                }
                DatabaseHelper.CloseConnection(conn);
            }
            // After the import the restart and import buttons are hidden, so a finished import
            // cannot be run a second time from this screen.
            runImport();
            btnRestart.Visible = false;
            btnImport.Visible = false;
        }
        // Reopens the help panel, whose label2 text applyMapping or runImport has just replaced.
        btnShowHelp_Click(null, null);
    }

    /// <summary>
    /// Rebuilds dgvTextFile from the whole temp file, with one fixed column per target field,
    /// hiding the fields that are unmapped. runImport reads by these fixed column numbers, so the
    /// layout set here and the reads there must match. At the end it moves the step indicator to
    /// step 3 and relabels the import button for the second phase.
    /// </summary>
    private void applyMapping()
    {
        Encoding enc = textEncodings[cboFileEncoding.SelectedIndex];
        // The progress panel is shrunk to the width of the row-count box while the mapped grid is
        // built.
        savedProgressWidth = panelProgress.Width;
        panelProgress.Width = txtProgress.Width + 10;
        txtProgress.Text = StringDecoder.Lookup(-1692017347);
        panelProgress.Visible = true;
        int itemIdIndex = cboItemID.SelectedIndex;
        int iNow = 0;
        string errorText = string.Empty;
        // The item id column is required: with cboItemID at index 0 the user sees a message and
        // the grid is left as it was.
        if (itemIdIndex < 1)
        {
            errorText = StringDecoder.Lookup(-1691891010);
        }
        if (errorText != string.Empty)
        {
            MessageBox.Show(errorText);
            return;
        }
        dgvTextFile.Rows.Clear();
        // Fixed layout: 0 item id, 1 custom field, 2 to 11 item fields, 12 to 18 supplier fields,
        // 19 to 23 customer fields, 24 to 26 attributes, 27 and 28 the extra name and value, 29
        // the remark, and 30 the per-row import status.
        dgvTextFile.ColumnCount = 31;
        dgvTextFile.Columns[0].HeaderText = StringDecoder.Lookup(-1691890824);
        dgvTextFile.Columns[2].HeaderText = StringDecoder.Lookup(-1692017921);
        if (cboItemName.SelectedIndex < 1)
        {
            dgvTextFile.Columns[2].Visible = false;
        }
        dgvTextFile.Columns[3].HeaderText = StringDecoder.Lookup(-1692018031);
        if (cboDescription.SelectedIndex < 1)
        {
            dgvTextFile.Columns[3].Visible = false;
        }
        dgvTextFile.Columns[4].HeaderText = StringDecoder.Lookup(-1692017185);
        if (cboItemType.SelectedIndex < 1)
        {
            dgvTextFile.Columns[4].Visible = false;
        }
        dgvTextFile.Columns[5].HeaderText = StringDecoder.Lookup(-1692018013);
        if (cboUnit.SelectedIndex < 1)
        {
            dgvTextFile.Columns[5].Visible = false;
        }
        dgvTextFile.Columns[6].HeaderText = StringDecoder.Lookup(-1692012550);
        if (cboCurrency.SelectedIndex < 1)
        {
            dgvTextFile.Columns[6].Visible = false;
        }
        dgvTextFile.Columns[11].HeaderText = StringDecoder.Lookup(-1691889090);
        if (cboStockLevel.SelectedIndex < 1)
        {
            dgvTextFile.Columns[11].Visible = false;
        }
        dgvTextFile.Columns[7].HeaderText = StringDecoder.Lookup(-1692021029);
        if (cboPrice.SelectedIndex < 1)
        {
            dgvTextFile.Columns[7].Visible = false;
        }
        dgvTextFile.Columns[8].HeaderText = StringDecoder.Lookup(-1692063471);
        if (cboPrice2.SelectedIndex < 1)
        {
            dgvTextFile.Columns[8].Visible = false;
        }
        dgvTextFile.Columns[9].HeaderText = StringDecoder.Lookup(-1691890930);
        if (cboPrice3.SelectedIndex < 1)
        {
            dgvTextFile.Columns[9].Visible = false;
        }
        dgvTextFile.Columns[10].HeaderText = StringDecoder.Lookup(-1692018000);
        if (cboCategory.SelectedIndex < 1)
        {
            dgvTextFile.Columns[10].Visible = false;
        }
        dgvTextFile.Columns[12].HeaderText = StringDecoder.Lookup(-1692069079);
        // Supplier columns stay hidden unless importSupplier is set, even when their combos are
        // mapped, so supplier data is neither shown nor filled when the supplier conditions in
        // importData failed.
        if (!importSupplier || cboSupplierCode.SelectedIndex < 1)
        {
            dgvTextFile.Columns[12].Visible = false;
        }
        dgvTextFile.Columns[13].HeaderText = StringDecoder.Lookup(-1692012531);
        if (!importSupplier || cboSupplierName.SelectedIndex < 1)
        {
            dgvTextFile.Columns[13].Visible = false;
        }
        dgvTextFile.Columns[14].HeaderText = StringDecoder.Lookup(-1692107675);
        if (!importSupplier || cboSupplierItemCode.SelectedIndex < 1)
        {
            dgvTextFile.Columns[14].Visible = false;
        }
        dgvTextFile.Columns[15].HeaderText = StringDecoder.Lookup(-1691889224);
        if (cboSupplierNote.SelectedIndex < 1)
        {
            dgvTextFile.Columns[15].Visible = false;
        }
        dgvTextFile.Columns[16].HeaderText = StringDecoder.Lookup(-1691890915);
        if (cboSupplierPackQty.SelectedIndex < 1)
        {
            dgvTextFile.Columns[16].Visible = false;
        }
        dgvTextFile.Columns[18].HeaderText = StringDecoder.Lookup(-1691890897);
        if (!importSupplier || cboSupplierPrice.SelectedIndex < 1)
        {
            dgvTextFile.Columns[18].Visible = false;
        }
        dgvTextFile.Columns[17].HeaderText = StringDecoder.Lookup(-1691890885);
        if (!importSupplier || cboSupplierMinQty.SelectedIndex < 1)
        {
            dgvTextFile.Columns[17].Visible = false;
        }
        dgvTextFile.Columns[19].HeaderText = StringDecoder.Lookup(-1692063269);
        if (!importCustomer || cboCustomerCode.SelectedIndex < 1)
        {
            dgvTextFile.Columns[19].Visible = false;
        }
        dgvTextFile.Columns[20].HeaderText = StringDecoder.Lookup(-1692049376);
        if (!importCustomer || cboCustomerName.SelectedIndex < 1)
        {
            dgvTextFile.Columns[20].Visible = false;
        }
        dgvTextFile.Columns[21].HeaderText = StringDecoder.Lookup(-1691890748);
        if (!importCustomer || cboCustomerItemCode.SelectedIndex < 1)
        {
            dgvTextFile.Columns[21].Visible = false;
        }
        dgvTextFile.Columns[22].HeaderText = StringDecoder.Lookup(-1691890712);
        if (!importCustomer || cboCustomerQty.SelectedIndex < 1)
        {
            dgvTextFile.Columns[22].Visible = false;
        }
        dgvTextFile.Columns[23].HeaderText = StringDecoder.Lookup(-1691890703);
        if (!importCustomer || cboCustomerPrice.SelectedIndex < 1)
        {
            dgvTextFile.Columns[23].Visible = false;
        }
        // The custom and attribute columns take their headers from the labels, which may hold
        // captions loaded from the database or taken from the file header.
        dgvTextFile.Columns[1].HeaderText = labelCustom.Text;
        if (cboCustom.SelectedIndex < 1)
        {
            dgvTextFile.Columns[1].Visible = false;
        }
        dgvTextFile.Columns[24].HeaderText = labelAttribute1.Text;
        if (cboAttribute1.SelectedIndex < 1)
        {
            dgvTextFile.Columns[24].Visible = false;
        }
        dgvTextFile.Columns[25].HeaderText = labelAttribute2.Text;
        if (cboAttribute2.SelectedIndex < 1)
        {
            dgvTextFile.Columns[25].Visible = false;
        }
        dgvTextFile.Columns[26].HeaderText = labelAttribute3.Text;
        if (cboAttribute3.SelectedIndex < 1)
        {
            dgvTextFile.Columns[26].Visible = false;
        }
        dgvTextFile.Columns[27].HeaderText = StringDecoder.Lookup(-1691886156);
        if (cboExtraName.SelectedIndex < 1)
        {
            dgvTextFile.Columns[27].Visible = false;
        }
        dgvTextFile.Columns[28].HeaderText = StringDecoder.Lookup(-1691890791);
        if (cboExtraValue.SelectedIndex < 1)
        {
            dgvTextFile.Columns[28].Visible = false;
        }
        dgvTextFile.Columns[29].HeaderText = StringDecoder.Lookup(-1691886322);
        if (cboRemark.SelectedIndex < 1)
        {
            dgvTextFile.Columns[29].Visible = false;
        }
        // Column 30 receives the status text written by runImport; it stays hidden until the
        // import ends.
        dgvTextFile.Columns[30].HeaderText = StringDecoder.Lookup(-1692044050);
        dgvTextFile.Columns[30].Visible = false;
        AppHelpers.SetWaitCursor(true);
        Application.DoEvents();
        string duration;
        using (TextFieldParser OpenCsvFile = new TextFieldParser(tempFile, enc))
        {
            string[] fields;
            OpenCsvFile.Delimiters = new string[] { delim };
            OpenCsvFile.HasFieldsEnclosedInQuotes = true;
            iNow = 0;
            dgvTextFile.Rows.Clear();
            // The header record is read and discarded so it does not become an item row.
            if (chkHasHeader.Checked)
            {
                fields = OpenCsvFile.ReadFields();
            }
            // Unlike the preview, this loop reads every record to the end of the file.
            while (true)
            {
                fields = OpenCsvFile.ReadFields();
                if (fields == null)
                {
                    break;
                }
                // Pads short records with nulls up to the preview column count, so every mapped
                // index is in range. With a 6-item cboItemID (5 columns), a 3-field record becomes
                // 5 long and a field mapped to column 5 reads fields[4] as null. Longer records
                // keep their extra fields.
                Array.Resize(ref fields, Math.Max(fields.Length, cboItemID.Items.Count - 1));
                dgvTextFile.RowCount++;
                // Only visible (mapped) columns are filled, and each reads the file field at the
                // combo index minus one; hidden columns keep null cells.
                if (dgvTextFile.Columns[0].Visible)
                {
                    dgvTextFile[0, iNow].Value = fields[cboItemID.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[2].Visible)
                {
                    dgvTextFile[2, iNow].Value = fields[cboItemName.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[3].Visible)
                {
                    dgvTextFile[3, iNow].Value = fields[cboDescription.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[4].Visible)
                {
                    dgvTextFile[4, iNow].Value = fields[cboItemType.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[5].Visible)
                {
                    dgvTextFile[5, iNow].Value = fields[cboUnit.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[6].Visible)
                {
                    dgvTextFile[6, iNow].Value = fields[cboCurrency.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[7].Visible)
                {
                    dgvTextFile[7, iNow].Value = fields[cboPrice.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[8].Visible)
                {
                    dgvTextFile[8, iNow].Value = fields[cboPrice2.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[9].Visible)
                {
                    dgvTextFile[9, iNow].Value = fields[cboPrice3.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[10].Visible)
                {
                    dgvTextFile[10, iNow].Value = fields[cboCategory.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[11].Visible)
                {
                    dgvTextFile[11, iNow].Value = fields[cboStockLevel.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[12].Visible)
                {
                    dgvTextFile[12, iNow].Value = fields[cboSupplierCode.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[13].Visible)
                {
                    dgvTextFile[13, iNow].Value = fields[cboSupplierName.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[14].Visible)
                {
                    dgvTextFile[14, iNow].Value = fields[cboSupplierItemCode.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[18].Visible)
                {
                    dgvTextFile[18, iNow].Value = fields[cboSupplierPrice.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[17].Visible)
                {
                    dgvTextFile[17, iNow].Value = fields[cboSupplierMinQty.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[19].Visible)
                {
                    dgvTextFile[19, iNow].Value = fields[cboCustomerCode.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[20].Visible)
                {
                    dgvTextFile[20, iNow].Value = fields[cboCustomerName.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[21].Visible)
                {
                    dgvTextFile[21, iNow].Value = fields[cboCustomerItemCode.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[23].Visible)
                {
                    dgvTextFile[23, iNow].Value = fields[cboCustomerPrice.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[22].Visible)
                {
                    dgvTextFile[22, iNow].Value = fields[cboCustomerQty.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[1].Visible)
                {
                    dgvTextFile[1, iNow].Value = fields[cboCustom.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[24].Visible)
                {
                    dgvTextFile[24, iNow].Value = fields[cboAttribute1.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[25].Visible)
                {
                    dgvTextFile[25, iNow].Value = fields[cboAttribute2.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[26].Visible)
                {
                    dgvTextFile[26, iNow].Value = fields[cboAttribute3.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[27].Visible)
                {
                    dgvTextFile[27, iNow].Value = fields[cboExtraName.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[28].Visible)
                {
                    dgvTextFile[28, iNow].Value = fields[cboExtraValue.SelectedIndex - 1];
                }
                if (dgvTextFile.Columns[29].Visible)
                {
                    dgvTextFile[29, iNow].Value = fields[cboRemark.SelectedIndex - 1];
                }
                iNow++;
            }
        }
        labelStep3.Font = labelStep2.Font;
        labelStep2.Font = labelStepDone.Font;
        labelStep2.BackColor = labelStepDone.BackColor;
        // This text is what importData compares against, so the next click on the button runs the
        // import instead of remapping.
        btnImport.Text = StringDecoder.Lookup(-1692044274);
        label2.Text = StringDecoder.Lookup(-1692044037);
        panel1.Visible = true;
        // The grid now spans the whole main panel, leaving equal margins on both sides.
        dgvTextFile.Width = panelMain.Width - dgvTextFile.Left * 2;
        // A placeholder in the progress label is replaced with the number of rows loaded.
        labelProgress.Text = labelProgress.Text.Replace(StringDecoder.Lookup(-1691890770), dgvTextFile.Rows.Count.ToString());
        txtProgress.Text = dgvTextFile.Rows.Count.ToString();
        // Picks a duration text by row count. Each later test overwrites the earlier one, so
        // 120000 rows pass the 50000 and 100000 tests and end with the text for more than 100000,
        // while 30000 rows keep the first text.
        duration = StringDecoder.Lookup(-1691890755);
        if (dgvTextFile.Rows.Count > 50000)
        {
            duration = StringDecoder.Lookup(-1691891639);
        }
        if (dgvTextFile.Rows.Count > 100000)
        {
            duration = StringDecoder.Lookup(-1691891627);
        }
        if (dgvTextFile.Rows.Count > 200000)
        {
            duration = StringDecoder.Lookup(-1691891613);
        }
        labelProgress.Text = labelProgress.Text.Replace(StringDecoder.Lookup(-1691891699), duration);
        // The stop button is shown here although no import is running; stopImport then only hides
        // the progress panel.
        btnStop.Visible = true;
        AppHelpers.SetWaitCursor(false);
    }

    /// <summary>
    /// Writes each grid row to the database: it finds the item by code (and by name when one is
    /// given), then either updates it or inserts it, with each row's statements inside one
    /// transaction. Rows that fail are rolled back and marked in column 30 while the loop
    /// continues. After the loop it saves attribute captions, runs the price-change follow-up for
    /// collected items and shows the status column.
    /// </summary>
    private void runImport()
    {
        // Cleared here so only links whose price changes in this run get the follow-up after the
        // loop.
        rowImported.Clear();
        txtProgress.Text = StringDecoder.Lookup(-1692017347);
        // The progress panel returns to its full saved width only for imports of more than 10000
        // rows.
        if (dgvTextFile.Rows.Count > 10000)
        {
            panelProgress.Width = savedProgressWidth;
        }
        btnStop.Visible = false;
        panelProgress.Visible = true;
        progressBar1.Minimum = 0;
        // The maximum is one above the row count, so every value i assigned in the loop stays
        // within range.
        progressBar1.Maximum = dgvTextFile.Rows.Count + 1;
        int i = 0;
        labelStep4.Font = labelStep3.Font;
        labelStep3.Font = labelStepDone.Font;
        labelStep3.BackColor = labelStepDone.BackColor;
        Application.DoEvents();
        IDbConnection conn = DatabaseHelper.Connect();
        IDbCommand dbcmd = DatabaseHelper.CreateCommand(conn);
        string itemCode = string.Empty;
        string customField = string.Empty;
        string itemName = string.Empty;
        string description = string.Empty;
        string itemType = string.Empty;
        string unit = string.Empty;
        int typeFlag = 0;
        string currency = string.Empty;
        double stockLevel = 0d;
        double price = 0d;
        double price2 = 0d;
        double price3 = 0d;
        string category = string.Empty;
        string supplierCode = string.Empty;
        string supplierName = string.Empty;
        string supplierItemCode = string.Empty;
        string supplierNote = string.Empty;
        double supplierPackQty = 0d;
        double supplierPrice = 0d;
        double supplierMinQty = 0d;
        string customerCode = string.Empty;
        string customerName = string.Empty;
        string customerItemCode = string.Empty;
        double customerPrice = 0d;
        double customerQty = 0d;
        string attribute1 = string.Empty;
        string attribute2 = string.Empty;
        string attribute3 = string.Empty;
        string extraName = string.Empty;
        string extraValue = string.Empty;
        string remark = string.Empty;
        int hasExtra = 0;
        string priceSql = string.Empty;
        string price2Sql = string.Empty;
        string price3Sql = string.Empty;
        string currencySql = string.Empty;
        string stockSql = string.Empty;
        string customSql = string.Empty;
        string descriptionSql = string.Empty;
        string unitSql = string.Empty;
        string categorySql = string.Empty;
        string attribute1Sql = string.Empty;
        string attribute2Sql = string.Empty;
        string attribute3Sql = string.Empty;
        string extraSql = string.Empty;
        string remarkSql = string.Empty;
        string resultText = string.Empty;
        bool recalcPrice = false;
        int itemId = 0;
        int partnerId = 0;
        bool priceLogged = false;
        int progressStep = 0;
        // Cleared by stopImport through the DoEvents calls below; the loop checks it before each
        // row, so a stop takes effect at the next row boundary.
        importRunning = true;
        btnStop.Visible = true;
        string supplierPriceText = string.Empty;
        AppHelpers.SetWaitCursor(true);
        bool saveCaptions;
        string caption1, caption2, caption3;

        for (i = 0; i < dgvTextFile.RowCount; i++)
        {
            // Reset for each row so a partner id from an earlier row is never reused.
            partnerId = -1;
            if (!importRunning)
            {
                break;
            }
            // The bar is updated on every 11th row: progressStep reaches 11 at i = 10, 21, 32 and
            // so on, and then resets to 0. DoEvents at that point is also what lets a stop click
            // be handled.
            progressStep++;
            if (progressStep > 10)
            {
                progressBar1.Value = i;
                txtProgress.Text = i.ToString();
                Application.DoEvents();
                progressStep = 0;
            }
            // Convert.ToString turns the null cells of hidden columns into empty strings, so Trim
            // and the SQL escaping do not fail on unmapped fields.
            itemCode = Convert.ToString(dgvTextFile[0, i].Value).Trim();
            itemName = Convert.ToString(dgvTextFile[2, i].Value).Trim();
            customField = Convert.ToString(dgvTextFile[1, i].Value);
            description = Convert.ToString(dgvTextFile[3, i].Value).Trim();
            itemType = Convert.ToString(dgvTextFile[4, i].Value);
            unit = Convert.ToString(dgvTextFile[5, i].Value).Trim();
            price = AppHelpers.ParseNumber(Convert.ToString(dgvTextFile[7, i].Value));
            price2 = AppHelpers.ParseNumber(Convert.ToString(dgvTextFile[8, i].Value));
            price3 = AppHelpers.ParseNumber(Convert.ToString(dgvTextFile[9, i].Value));
            category = Convert.ToString(dgvTextFile[10, i].Value);
            currency = Convert.ToString(dgvTextFile[6, i].Value);
            stockLevel = AppHelpers.ParseNumber(Convert.ToString(dgvTextFile[11, i].Value));
            attribute1 = Convert.ToString(dgvTextFile[24, i].Value);
            attribute2 = Convert.ToString(dgvTextFile[25, i].Value);
            attribute3 = Convert.ToString(dgvTextFile[26, i].Value);
            extraName = Convert.ToString(dgvTextFile[27, i].Value);
            extraValue = Convert.ToString(dgvTextFile[28, i].Value);
            remark = Convert.ToString(dgvTextFile[29, i].Value);
            // Partner values are read only when the matching flag is set; otherwise they are reset
            // to empty and zero with a pack quantity of 1, so no value from a previous row leaks
            // into this one.
            if (importSupplier)
            {
                supplierCode = Convert.ToString(dgvTextFile[12, i].Value);
                supplierName = Convert.ToString(dgvTextFile[13, i].Value);
                supplierItemCode = Convert.ToString(dgvTextFile[14, i].Value);
                supplierNote = string.Empty;
                supplierPackQty = 1d;
                supplierPriceText = Convert.ToString(dgvTextFile[18, i].Value).Trim();
                supplierPrice = AppHelpers.ParseNumber(supplierPriceText);
                // If the supplier price text parses to zero but has more than one character, the
                // first character is dropped and the rest is parsed again. For example "x12" is
                // retried as "12", provided ParseNumber yields zero for the full text.
                if (supplierPrice == 0d && supplierPriceText.Length > 1)
                {
                    supplierPrice = AppHelpers.ParseNumber(supplierPriceText.Substring(1));
                }
                supplierMinQty = AppHelpers.ParseNumber(Convert.ToString(dgvTextFile[17, i].Value).Trim());
            }
            else
            {
                supplierCode = string.Empty;
                supplierName = string.Empty;
                supplierItemCode = string.Empty;
                supplierPrice = 0d;
                supplierNote = string.Empty;
                supplierPackQty = 1d;
                supplierMinQty = 0d;
            }
            if (importCustomer)
            {
                customerCode = Convert.ToString(dgvTextFile[19, i].Value);
                customerName = Convert.ToString(dgvTextFile[20, i].Value);
                customerItemCode = Convert.ToString(dgvTextFile[21, i].Value);
                customerPrice = AppHelpers.ParseNumber(Convert.ToString(dgvTextFile[23, i].Value));
                customerQty = AppHelpers.ParseNumber(Convert.ToString(dgvTextFile[22, i].Value));
            }
            else
            {
                customerCode = string.Empty;
                customerName = string.Empty;
                customerItemCode = string.Empty;
                customerPrice = 0d;
                customerQty = 0d;
            }
            // Without a name the lookup matches on item code only; with a name both code and name
            // must match.
            if (AppHelpers.EscapeSql(itemName).Trim() == string.Empty)
            {
                dbcmd.CommandText = StringDecoder.Lookup(-1692096552) + AppHelpers.EscapeSql(itemCode) + StringDecoder.Lookup(-1691891712);
            }
            else
            {
                dbcmd.CommandText = StringDecoder.Lookup(-1692096552) + AppHelpers.EscapeSql(itemCode) + StringDecoder.Lookup(-1692021660) + AppHelpers.EscapeSql(itemName).Trim() + StringDecoder.Lookup(-1692021648);
            }
            itemId = AppHelpers.ToInt(dbcmd.ExecuteScalar());
            // A positive id means the item exists; zero or less sends the row to the insert
            // branch.
            if (itemId > 0)
            {
                // Builds one SQL fragment for each mapped field, to be placed into the update
                // statements below. These strings are not cleared at the start of each row, but
                // because the mappings cannot change during the loop, each row rebuilds the same
                // set.
                if (chkUpdateExisting.Checked)
                {
                    resultText = StringDecoder.Lookup(-1692043991);
                    if (cboPrice.SelectedIndex > 0)
                    {
                        priceSql = StringDecoder.Lookup(-1691891650) + AppHelpers.ToSqlNumber(price) + StringDecoder.Lookup(-1692037669);
                    }
                    else
                    {
                        price = 0d;
                    }
                    if (cboCurrency.SelectedIndex > 0)
                    {
                        currencySql = StringDecoder.Lookup(-1691891515) + AppHelpers.EscapeSql(currency) + StringDecoder.Lookup(-1691891494);
                    }
                    if (cboCustom.SelectedIndex > 0)
                    {
                        customSql = StringDecoder.Lookup(-1691891476) + AppHelpers.EscapeSql(customField) + StringDecoder.Lookup(-1691891494);
                    }
                    if (cboDescription.SelectedIndex > 0)
                    {
                        descriptionSql = StringDecoder.Lookup(-1691891463) + AppHelpers.EscapeSql(description) + StringDecoder.Lookup(-1691891494);
                    }
                    if (cboUnit.SelectedIndex > 0)
                    {
                        unitSql = StringDecoder.Lookup(-1691891583) + AppHelpers.EscapeSql(unit) + StringDecoder.Lookup(-1691891494);
                    }
                    if (cboPrice2.SelectedIndex > 0)
                    {
                        price2Sql = StringDecoder.Lookup(-1691891568) + AppHelpers.ToSqlNumber(price2) + StringDecoder.Lookup(-1692037669);
                    }
                    if (cboPrice3.SelectedIndex > 0)
                    {
                        price3Sql = StringDecoder.Lookup(-1691891552) + AppHelpers.ToSqlNumber(price3) + StringDecoder.Lookup(-1692037669);
                    }
                    if (cboCategory.SelectedIndex > 0)
                    {
                        categorySql = StringDecoder.Lookup(-1691891533) + AppHelpers.EscapeSql(category) + StringDecoder.Lookup(-1691891494);
                    }
                    if (cboStockLevel.SelectedIndex > 0)
                    {
                        stockSql = StringDecoder.Lookup(-1691891386) + AppHelpers.ToSqlNumber(stockLevel) + StringDecoder.Lookup(-1692037669);
                    }
                    if (cboAttribute1.SelectedIndex > 0)
                    {
                        attribute1Sql = StringDecoder.Lookup(-1691891372) + AppHelpers.EscapeSql(attribute1) + StringDecoder.Lookup(-1691891494);
                    }
                    if (cboAttribute2.SelectedIndex > 0)
                    {
                        attribute2Sql = StringDecoder.Lookup(-1691891350) + AppHelpers.EscapeSql(attribute2) + StringDecoder.Lookup(-1691891494);
                    }
                    if (cboAttribute3.SelectedIndex > 0)
                    {
                        attribute3Sql = StringDecoder.Lookup(-1691891336) + AppHelpers.EscapeSql(attribute3) + StringDecoder.Lookup(-1691891494);
                    }
                    extraSql = string.Empty;
                    // The extra is written right away, and extraSql adds a fixed fragment to the
                    // item update, as long as the extra name cell is non-empty.
                    if (cboExtraName.SelectedIndex > 0 && extraName != string.Empty)
                    {
                        saveItemExtra(dbcmd, itemId, extraName, extraValue);
                        extraSql = StringDecoder.Lookup(-1691891442);
                    }
                    if (cboRemark.SelectedIndex > 0)
                    {
                        remarkSql = StringDecoder.Lookup(-1691891432) + AppHelpers.EscapeSql(remark) + StringDecoder.Lookup(-1691891494);
                    }
                }
                else
                {
                    resultText = StringDecoder.Lookup(-1691891417);
                    recalcPrice = false;
                }
                // Every statement for this row runs in one transaction on the shared command, so a
                // failure undoes that row's statements.
                dbcmd.Transaction = conn.BeginTransaction();
                try
                {
                    priceLogged = false;
                    recalcPrice = false;
                    dbcmd.CommandText = StringDecoder.Lookup(-1691891403) + priceSql + currencySql + StringDecoder.Lookup(-1691891241) + AppHelpers.ToSqlDate(AppHelpers.GetServerTime()) + StringDecoder.Lookup(-1692040285) + AppHelpers.CurrentLocationId + StringDecoder.Lookup(-1692073257) + itemId;
                    // If the location price update changes no rows, the item has no price row at
                    // this location yet; one is inserted, stock is recalculated after the update,
                    // and the price is logged.
                    if (dbcmd.ExecuteNonQuery() < 1)
                    {
                        dbcmd.CommandText = StringDecoder.Lookup(-1691891230) + itemId + StringDecoder.Lookup(-1692019370) + AppHelpers.CurrentLocationId + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(currency) + StringDecoder.Lookup(-1692021324) + AppHelpers.ToSqlNumber(price) + StringDecoder.Lookup(-1691890076);
                        dbcmd.ExecuteNonQuery();
                        recalcPrice = true;
                        resultText = StringDecoder.Lookup(-1691890054);
                        priceLogged = true;
                    }
                    if (chkUpdateExisting.Checked)
                    {
                        // The fragments are joined in a fixed order, followed by a modification
                        // timestamp and the item id condition.
                        dbcmd.CommandText = StringDecoder.Lookup(-1691890165) + customSql + descriptionSql + unitSql + categorySql + stockSql + attribute1Sql + attribute2Sql + attribute3Sql + extraSql + remarkSql + price2Sql + price3Sql + StringDecoder.Lookup(-1691890133) + AppHelpers.ToSqlDate(AppHelpers.GetServerTime()) + StringDecoder.Lookup(-1692039005) + itemId;
                        dbcmd.ExecuteNonQuery();
                    }
                    if (recalcPrice)
                    {
                        AppHelpers.UpdateItemStock(dbcmd, itemId);
                    }
                    // Customer links on existing items are written only when updating is enabled.
                    // saveItemPartner may fill customerCode and customerName through ref, and
                    // those resolved values then go into the follow-up statement.
                    if (chkUpdateExisting.Checked && importCustomer)
                    {
                        if (customerCode != string.Empty || customerName != string.Empty)
                        {
                            partnerId = saveItemPartner(dbcmd, itemId, ref customerCode, ref customerName, customerItemCode, string.Empty, 1d, customerPrice, customerQty, true);
                            if (partnerId > 0)
                            {
                                dbcmd.CommandText = StringDecoder.Lookup(-1691890121) + partnerId + StringDecoder.Lookup(-1692065602) + AppHelpers.EscapeSql(customerName) + StringDecoder.Lookup(-1692065462) + AppHelpers.EscapeSql(customerItemCode) + StringDecoder.Lookup(-1692065416) + itemId;
                                dbcmd.ExecuteNonQuery();
                                resultText = StringDecoder.Lookup(-1692043991);
                            }
                        }
                    }
                    if (chkUpdateExisting.Checked && importSupplier)
                    {
                        if (supplierCode != string.Empty || supplierName != string.Empty)
                        {
                            saveItemPartner(dbcmd, itemId, ref supplierCode, ref supplierName, supplierItemCode, supplierNote, supplierPackQty, supplierPrice, supplierMinQty, false);
                            resultText = StringDecoder.Lookup(-1692043991);
                        }
                    }
                    // On commit, column 30 gets resultText, which says whether the row was
                    // updated, skipped or given a new price row.
                    dbcmd.Transaction.Commit();
                    dgvTextFile[30, i].Value = resultText;
                }
                catch
                {
                    dbcmd.Transaction.Rollback();
                    priceLogged = false;
                    priceSql = string.Empty;
                    dgvTextFile[30, i].Value = StringDecoder.Lookup(-1691889937);
                }
            }
            else
            {
                // Insert branch for items not found; hasExtra tells the item insert whether an
                // extra row will follow.
                hasExtra = 0;
                if (cboExtraName.SelectedIndex > 0 && extraName != string.Empty)
                {
                    hasExtra = 1;
                }
                // typeFlag is 1 when the type text equals either of two fixed values, and 0
                // otherwise.
                if (itemType == StringDecoder.Lookup(-1692021451) || itemType == StringDecoder.Lookup(-1692049433))
                {
                    typeFlag = 1;
                }
                else
                {
                    typeFlag = 0;
                }
                dbcmd.Transaction = conn.BeginTransaction();
                try
                {
                    // Inserts the item with all mapped values; unmapped fields go in as empty
                    // strings or whatever ParseNumber returns for empty text.
                    dbcmd.CommandText = StringDecoder.Lookup(-1691889925) + AppHelpers.EscapeSql(itemCode)
                        + StringDecoder.Lookup(-1692024228) + AppHelpers.EscapeSql(itemName)
                        + StringDecoder.Lookup(-1692024228) + AppHelpers.EscapeSql(customField)
                        + StringDecoder.Lookup(-1692024228) + AppHelpers.EscapeSql(description)
                        + StringDecoder.Lookup(-1692024228) + AppHelpers.EscapeSql(unit)
                        + StringDecoder.Lookup(-1692021324) + typeFlag
                        + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(currency)
                        + StringDecoder.Lookup(-1692021324) + AppHelpers.ToSqlNumber(price)
                        + StringDecoder.Lookup(-1692019370) + AppHelpers.ToSqlNumber(stockLevel)
                        + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(category)
                        + StringDecoder.Lookup(-1692024228) + AppHelpers.EscapeSql(itemType)
                        + StringDecoder.Lookup(-1692021324) + AppHelpers.ToSqlNumber(supplierPrice)
                        + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(attribute1)
                        + StringDecoder.Lookup(-1692024228) + AppHelpers.EscapeSql(attribute2)
                        + StringDecoder.Lookup(-1692024228) + AppHelpers.EscapeSql(attribute3)
                        + StringDecoder.Lookup(-1692021324) + hasExtra
                        + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(remark)
                        + StringDecoder.Lookup(-1692021324) + AppHelpers.ToSqlNumber(price2)
                        + StringDecoder.Lookup(-1692019370) + AppHelpers.ToSqlNumber(price3)
                        + StringDecoder.Lookup(-1692023870);
                    dbcmd.ExecuteNonQuery();
                    // The new id is needed for the extra, the price row and the partner links that
                    // follow; the extra is saved only for a positive id.
                    itemId = DatabaseHelper.GetLastInsertId(dbcmd);
                    if (hasExtra == 1 && itemId > 0)
                    {
                        saveItemExtra(dbcmd, itemId, extraName, extraValue);
                    }
                    dbcmd.CommandText = StringDecoder.Lookup(-1691891230) + itemId + StringDecoder.Lookup(-1692019370) + AppHelpers.CurrentLocationId + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(currency) + StringDecoder.Lookup(-1692021324) + AppHelpers.ToSqlNumber(price) + StringDecoder.Lookup(-1691889721);
                    dbcmd.ExecuteNonQuery();
                    priceLogged = true;
                    if (importCustomer)
                    {
                        // For new items the customer quantity is passed as 0 rather than the
                        // mapped customer quantity.
                        partnerId = saveItemPartner(dbcmd, itemId, ref customerCode, ref customerName, customerItemCode, string.Empty, 1d, customerPrice, 0d, true);
                        if (partnerId > 0)
                        {
                            dbcmd.CommandText = StringDecoder.Lookup(-1691890121) + partnerId + StringDecoder.Lookup(-1692065602) + AppHelpers.EscapeSql(customerName) + StringDecoder.Lookup(-1692065462) + AppHelpers.EscapeSql(customerItemCode) + StringDecoder.Lookup(-1692065416) + itemId;
                            dbcmd.ExecuteNonQuery();
                        }
                    }
                    // A supplier link is created when any supplier text is present or the supplier
                    // price is non-zero; these values are all empty or zero unless importSupplier
                    // is set.
                    if (supplierCode + supplierName + supplierItemCode != string.Empty || supplierPrice != 0d)
                    {
                        saveItemPartner(dbcmd, itemId, ref supplierCode, ref supplierName, supplierItemCode, supplierNote, supplierPackQty, supplierPrice, supplierMinQty, false);
                    }
                    dbcmd.Transaction.Commit();
                    dgvTextFile[30, i].Value = StringDecoder.Lookup(-1692046760);
                }
                catch
                {
                    dbcmd.Transaction.Rollback();
                    priceLogged = false;
                    priceSql = string.Empty;
                    dgvTextFile[30, i].Value = StringDecoder.Lookup(-1691889702);
                }
            }
            // The price log entry is written after commit or rollback, outside the row
            // transaction, using the local time, the location and the Windows user name.
            if (priceLogged || priceSql != string.Empty)
            {
                dbcmd.CommandText = StringDecoder.Lookup(-1692042675) + itemId + StringDecoder.Lookup(-1692019370) + AppHelpers.ToSqlDate(DateTime.Now) + StringDecoder.Lookup(-1691889690) + AppHelpers.ToSqlNumber(price) + StringDecoder.Lookup(-1691889678) + AppHelpers.CurrentLocationId + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(Environment.UserName) + StringDecoder.Lookup(-1692024234);
                dbcmd.ExecuteNonQuery();
            }
        }
        // Saves captions for attributes that were mapped and did not come from the database. Once
        // an update changes no rows, saveCaptions is set, the remaining updates are skipped, and a
        // single row with all three captions is inserted below.
        saveCaptions = false;
        if (!attribute1Fixed && cboAttribute1.SelectedIndex > 0 && !saveCaptions)
        {
            dbcmd.CommandText = StringDecoder.Lookup(-1691889774) + AppHelpers.EscapeSql(labelAttribute1.Text) + StringDecoder.Lookup(-1692136910) + AppHelpers.ToSqlDate(AppHelpers.GetServerTime()) + StringDecoder.Lookup(-1691890614);
            if (dbcmd.ExecuteNonQuery() < 1)
            {
                saveCaptions = true;
            }
        }
        if (!attribute2Fixed && cboAttribute2.SelectedIndex > 0 && !saveCaptions)
        {
            dbcmd.CommandText = StringDecoder.Lookup(-1691890592) + AppHelpers.EscapeSql(labelAttribute2.Text) + StringDecoder.Lookup(-1692136910) + AppHelpers.ToSqlDate(AppHelpers.GetServerTime()) + StringDecoder.Lookup(-1691890614);
            if (dbcmd.ExecuteNonQuery() < 1)
            {
                saveCaptions = true;
            }
        }
        if (!attribute3Fixed && cboAttribute3.SelectedIndex > 0 && !saveCaptions)
        {
            dbcmd.CommandText = StringDecoder.Lookup(-1691890664) + AppHelpers.EscapeSql(labelAttribute3.Text) + StringDecoder.Lookup(-1692136910) + AppHelpers.ToSqlDate(AppHelpers.GetServerTime()) + StringDecoder.Lookup(-1691890614);
            if (dbcmd.ExecuteNonQuery() < 1)
            {
                saveCaptions = true;
            }
        }
        if (saveCaptions)
        {
            // An unmapped attribute gets the same placeholder that loadAttributeCaptions treats as
            // "no caption".
            caption1 = StringDecoder.Lookup(-1692023509);
            caption2 = StringDecoder.Lookup(-1692023509);
            caption3 = StringDecoder.Lookup(-1692023509);
            if (cboAttribute1.SelectedIndex > 0)
            {
                caption1 = labelAttribute1.Text;
            }
            if (cboAttribute2.SelectedIndex > 0)
            {
                caption2 = labelAttribute2.Text;
            }
            if (cboAttribute3.SelectedIndex > 0)
            {
                caption3 = labelAttribute3.Text;
            }
            dbcmd.CommandText = StringDecoder.Lookup(-1691890640) + AppHelpers.EscapeSql(caption1) + StringDecoder.Lookup(-1692024228) + AppHelpers.EscapeSql(caption2) + StringDecoder.Lookup(-1692024228) + AppHelpers.EscapeSql(caption3) + StringDecoder.Lookup(-1691890522);
            dbcmd.ExecuteNonQuery();
        }
        // Runs the follow-up for every item collected by saveItemPartner; these calls are not
        // inside a row transaction.
        foreach (int changedItemId in rowImported)
        {
            AppHelpers.AfterSupplierPriceChange(dbcmd, changedItemId);
        }
        DatabaseHelper.CloseConnection(conn);
        // Marks the end of the run, shows the status column and completes the step indicator.
        importRunning = false;
        dgvTextFile.Columns[30].Visible = true;
        labelStep4.Font = labelStepDone.Font;
        labelStep4.BackColor = labelStepDone.BackColor;
        panelProgress.Visible = false;
        AppHelpers.SetWaitCursor(false);
        label2.Text = StringDecoder.Lookup(-1692046727);
    }

    /// <summary>
    /// Upserts one extra for an item: if a row with this item and name exists its value is updated,
    /// otherwise a row is inserted. It runs on the caller's command, so it joins whatever
    /// transaction the command carries.
    /// </summary>
    private int saveItemExtra(IDbCommand dbcmd, int itemId, string extraName, string extraValue)
    {
        int result = 0;
        dbcmd.CommandText = StringDecoder.Lookup(-1691890507) + itemId + StringDecoder.Lookup(-1691890316) + AppHelpers.EscapeSql(extraName) + StringDecoder.Lookup(-1692021648);
        if (dbcmd.ExecuteScalar() != null)
        {
            dbcmd.CommandText = StringDecoder.Lookup(-1691890407) + AppHelpers.EscapeSql(extraValue) + StringDecoder.Lookup(-1691890227) + itemId + StringDecoder.Lookup(-1691890316) + AppHelpers.EscapeSql(extraName) + StringDecoder.Lookup(-1692021648);
        }
        else
        {
            dbcmd.CommandText = StringDecoder.Lookup(-1692087530) + itemId + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(extraName) + StringDecoder.Lookup(-1692024228) + AppHelpers.EscapeSql(extraValue) + StringDecoder.Lookup(-1692024234);
        }
        dbcmd.ExecuteNonQuery();
        return result;
    }

    /// <summary>
    /// Links an item to a supplier or customer and returns the partner id, or -1 if a new partner
    /// could not be created. The code and name are resolved through the cached lists, and any
    /// partner that is missing is inserted. The link is then updated if it exists, or inserted with
    /// a default flag otherwise. isCustomer chooses which mapping combos control the update.
    /// </summary>
    private int saveItemPartner(IDbCommand dbcmd, int itemId, ref string partnerCode, ref string partnerName, string partnerItemCode, string note, double packQty, double partnerPrice, double minQty, bool isCustomer)
    {
        int index = 0;
        int partnerId = -1;
        // Resolution rules: a name alone is looked up in the cache for its code, or gets a new
        // code from NewPartnerCode that avoids the cached codes; neither code nor name gives one
        // fixed default for both; a code without a name uses the code as name. The ref parameters
        // pass the resolved values back to the caller.
        if (partnerCode == string.Empty)
        {
            if (partnerName != string.Empty)
            {
                index = connWhLocationlist.IndexOf(partnerName);
                if (index > -1)
                {
                    partnerCode = connWhCodelist[index];
                }
                else
                {
                    partnerCode = AppHelpers.NewPartnerCode(partnerName, connWhCodelist);
                }
            }
            else
            {
                partnerCode = StringDecoder.Lookup(-1692051899);
                partnerName = StringDecoder.Lookup(-1692051899);
            }
        }
        else if (partnerName == string.Empty)
        {
            partnerName = partnerCode;
        }
        // The partner id is found by code only; a name match alone is not enough.
        index = connWhCodelist.IndexOf(partnerCode);
        if (index > -1)
        {
            partnerId = connItemIDlist[index];
        }
        int linkId;
        bool hasExisting;
        double oldPrice;
        IDataReader dReader;
        string updateSql;
        int isDefault;
        if (partnerId < 0)
        {
            dbcmd.CommandText = StringDecoder.Lookup(-1691890224) + AppHelpers.EscapeSql(partnerName) + StringDecoder.Lookup(-1692024228) + AppHelpers.EscapeSql(partnerCode) + StringDecoder.Lookup(-1692024234);
            dbcmd.ExecuteNonQuery();
            partnerId = DatabaseHelper.GetLastInsertId(dbcmd);
            // A negative id from GetLastInsertId aborts the link with -1 before the cache is
            // touched.
            if (partnerId < 0)
            {
                return -1;
            }
            // Appending keeps the three lists aligned, so later rows with the same partner find it
            // without another insert.
            connItemIDlist.Add(partnerId);
            connWhLocationlist.Add(partnerName);
            connWhCodelist.Add(partnerCode);
        }
        linkId = 0;
        hasExisting = false;
        oldPrice = 0d;
        // Looks up an existing link for the item. linkId is set from the scalar result and then
        // overwritten by the reader's first row, which also supplies oldPrice for the change
        // check.
        dbcmd.CommandText = StringDecoder.Lookup(-1691890284) + itemId + StringDecoder.Lookup(-1692097192);
        linkId = AppHelpers.ToInt(dbcmd.ExecuteScalar());
        dReader = dbcmd.ExecuteReader();
        if (dReader.Read())
        {
            linkId = (int)AppHelpers.ParseNumber(Convert.ToString(dReader[StringDecoder.Lookup(-1692020175)]));
            oldPrice = AppHelpers.ParseNumber(Convert.ToString(dReader[StringDecoder.Lookup(-1692020104)]));
        }
        // The reader is closed before dbcmd runs the next statement on the same connection.
        dReader.Close();
        if (linkId > 0)
        {
            hasExisting = true;
        }
        dbcmd.CommandText = StringDecoder.Lookup(-1692097378) + itemId + StringDecoder.Lookup(-1692018625) + partnerId + StringDecoder.Lookup(-1691893141);
        // linkId now refers to a link between this item and this partner; the earlier value only
        // decided hasExisting.
        linkId = AppHelpers.ToInt(dbcmd.ExecuteScalar());
        // For suppliers an existing link triggers an item-wide statement and hasExisting is set to
        // false, so the supplier path always goes on as if no link existed.
        if (hasExisting && !isCustomer)
        {
            dbcmd.CommandText = StringDecoder.Lookup(-1691893227) + itemId;
            dbcmd.ExecuteNonQuery();
            hasExisting = false;
        }
        // Updates the link with only the mapped fields. Fragments are joined with a separator only
        // when one is already present, so no leading separator is produced.
        if (linkId > 0)
        {
            updateSql = string.Empty;
            if ((isCustomer ? cboCustomerItemCode : cboSupplierItemCode).SelectedIndex > 0)
            {
                updateSql = updateSql + StringDecoder.Lookup(-1691893013) + AppHelpers.EscapeSql(partnerItemCode) + StringDecoder.Lookup(-1692021648);
            }
            if ((isCustomer ? cboCustomerPrice : cboSupplierPrice).SelectedIndex > 0)
            {
                if (updateSql != string.Empty)
                {
                    updateSql += StringDecoder.Lookup(-1692037669);
                }
                updateSql = updateSql + StringDecoder.Lookup(-1691893007) + AppHelpers.ToSqlNumber(partnerPrice);
                // A changed price queues the item for AfterSupplierPriceChange. The comparison
                // uses oldPrice from the first link query, not from this partner's link.
                if (oldPrice != partnerPrice)
                {
                    rowImported.Add(itemId);
                }
            }
            if ((isCustomer ? cboCustomerQty : cboSupplierMinQty).SelectedIndex > 0)
            {
                if (updateSql != string.Empty)
                {
                    updateSql += StringDecoder.Lookup(-1692037669);
                }
                updateSql = updateSql + StringDecoder.Lookup(-1691893091) + AppHelpers.ToSqlNumber(minQty);
            }
            if (!isCustomer && cboSupplierNote.SelectedIndex > 0)
            {
                if (updateSql != string.Empty)
                {
                    updateSql += StringDecoder.Lookup(-1692037669);
                }
                updateSql = updateSql + StringDecoder.Lookup(-1691893074) + AppHelpers.EscapeSql(note) + StringDecoder.Lookup(-1692021648);
            }
            if (!isCustomer && cboSupplierPackQty.SelectedIndex > 0)
            {
                if (updateSql != string.Empty)
                {
                    updateSql += StringDecoder.Lookup(-1692037669);
                }
                updateSql = updateSql + StringDecoder.Lookup(-1691893064) + AppHelpers.ToSqlNumber(packQty);
            }
            // When no other link existed, including every supplier call after the reset above, one
            // more fixed fragment is added to the update.
            if (!hasExisting)
            {
                if (updateSql != string.Empty)
                {
                    updateSql += StringDecoder.Lookup(-1692037669);
                }
                updateSql += StringDecoder.Lookup(-1691892924);
            }
            if (updateSql != string.Empty)
            {
                dbcmd.CommandText = StringDecoder.Lookup(-1691892887) + updateSql + StringDecoder.Lookup(-1692042563) + linkId;
                dbcmd.ExecuteNonQuery();
            }
        }
        else
        {
            // A new link is marked default (1) when the item had no earlier link; for suppliers
            // this is always the case, because of the reset above.
            isDefault = 0;
            if (!hasExisting)
            {
                isDefault = 1;
            }
            dbcmd.CommandText = StringDecoder.Lookup(-1691892981) + itemId
                + StringDecoder.Lookup(-1692019370) + partnerId
                + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(partnerItemCode)
                + StringDecoder.Lookup(-1692021324) + AppHelpers.ToSqlNumber(minQty)
                + StringDecoder.Lookup(-1692019370) + AppHelpers.ToSqlNumber(partnerPrice)
                + StringDecoder.Lookup(-1692019370) + isDefault
                + StringDecoder.Lookup(-1692024010) + AppHelpers.EscapeSql(note)
                + StringDecoder.Lookup(-1692021324) + AppHelpers.ToSqlNumber(packQty)
                + StringDecoder.Lookup(-1692023870);
            dbcmd.ExecuteNonQuery();
        }
        return partnerId;
    }

    /// <summary>
    /// Shows the help panel and hides the button that reopens it; importData calls this after each
    /// phase to show the updated instructions.
    /// </summary>
    private void btnShowHelp_Click(object sender, EventArgs e)
    {
        panel1.Visible = true;
        btnShowHelp.Visible = false;
    }

    /// <summary>
    /// Restart: clears all grid rows and columns and reruns CsvImportView_Load to return to step 1.
    /// The combos keep their entries until the next open refills them.
    /// </summary>
    private void cancelImport(object o, EventArgs e)
    {
        dgvTextFile.Rows.Clear();
        dgvTextFile.Columns.Clear();
        CsvImportView_Load(null, null);
    }

    /// <summary>
    /// Puts this control at index 0 of its parent's controls, the front of the z-order, and then
    /// clicks the button captured at construction.
    /// </summary>
    public void ShowInParent()
    {
        this.Parent.Controls.SetChildIndex(this, 0);
        oldWindow.PerformClick();
    }

    /// <summary>
    /// The progress panel is hidden first; only during a running import does the user get the
    /// confirmation, and a Yes clears importRunning so runImport stops at its next row check.
    /// </summary>
    private void stopImport(object sender, EventArgs e)
    {
        panelProgress.Visible = false;
        if (importRunning && MessageBox.Show(StringDecoder.Lookup(-1691892840), string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            importRunning = false;
        }
    }

    /// <summary>
    /// The supplier, item type, supplier note and extra help buttons each show one fixed message.
    /// </summary>
    private void btnSupplierHelp_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.Lookup(-1691892814));
    }

    /// <summary>
    /// Shows or hides the supplier fields, then moves the customer controls up or down to match.
    /// </summary>
    private void showSupplierPanel(object sender, EventArgs e)
    {
        if (chkSupplier.Checked)
        {
            panelSupplier.Visible = true;
        }
        else
        {
            panelSupplier.Visible = false;
        }
        fixPanel();
    }

    private void btnItemTypeHelp_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.Lookup(-1691893494));
    }

    private void btnSupplierNoteHelp_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.Lookup(-1691891923));
    }

    /// <summary>
    /// Stacks the customer controls under the supplier section. With the supplier panel visible at
    /// Top 436 and height 120 (Bottom 556), chkCustomer.Top becomes 566 and, with height 24,
    /// panelCustomer.Top becomes 590. With the panel hidden, the checkbox sits 10 pixels below
    /// chkSupplier.
    /// </summary>
    private void fixPanel()
    {
        if (panelSupplier.Visible)
        {
            chkCustomer.Top = panelSupplier.Bottom + 10;
        }
        else
        {
            chkCustomer.Top = chkSupplier.Bottom + 10;
        }
        panelCustomer.Top = chkCustomer.Bottom;
    }

    /// <summary>
    /// Only the panel's visibility changes; its position is set by fixPanel.
    /// </summary>
    private void showCustomerPanel(object sender, EventArgs e)
    {
        if (chkCustomer.Checked)
        {
            panelCustomer.Visible = true;
            return;
        }
        panelCustomer.Visible = false;
    }

    /// <summary>
    /// Shared handler for the three attribute combos. When the file has a header row it labels the
    /// attribute after the chosen column's header, or restores the default caption when unmapped. A
    /// label whose caption came from the database is never changed, and without a header row
    /// nothing happens.
    /// </summary>
    private void setAttributeCaption(object s, EventArgs e)
    {
        if (!chkHasHeader.Checked)
        {
            return;
        }
        ComboBox a = (ComboBox)s;
        if (a.SelectedIndex < 1)
        {
            if (a == cboAttribute1 && !attribute1Fixed)
            {
                labelAttribute1.Text = StringDecoder.Lookup(-1691889024);
                return;
            }
            if (a == cboAttribute2 && !attribute2Fixed)
            {
                labelAttribute2.Text = StringDecoder.Lookup(-1691888933);
                return;
            }
            if (a == cboAttribute3 && !attribute3Fixed)
            {
                labelAttribute3.Text = StringDecoder.Lookup(-1691889106);
                return;
            }
        }
        else
        {
            // Row 0 of the preview grid is the file's header record, and SelectedIndex - 1 is the
            // chosen file column.
            string caption = Convert.ToString(dgvTextFile[a.SelectedIndex - 1, 0].Value);
            if (a == cboAttribute1 && !attribute1Fixed)
            {
                labelAttribute1.Text = caption;
                return;
            }
            if (a == cboAttribute2 && !attribute2Fixed)
            {
                labelAttribute2.Text = caption;
                return;
            }
            if (a == cboAttribute3 && !attribute3Fixed)
            {
                labelAttribute3.Text = caption;
            }
        }
    }

    private void btnExtraHelp_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.Lookup(-1691892496));
    }

    /// <summary>
    /// The extra value mapping is shown only while an extra name column is selected.
    /// </summary>
    private void showExtraValue(object sender, EventArgs e)
    {
        cboExtraValue.Visible = cboExtraName.SelectedIndex > 0;
        labelExtraValue.Visible = cboExtraValue.Visible;
    }
}
