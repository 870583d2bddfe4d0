/*
 * Edits one row of the stok_tanimlari table in a WinForms control. LoadRecord fills the fields,
 * any edit enables saving through UpdateSaveButton, and SaveButton_Click writes every field back
 * in one transaction. Loading is deferred: the Load event only starts loadTimer, and its first
 * tick sets panel visibility, reads the record when recordId is positive, then disables saving and
 * applies permission locks. editMode selects the tip value used by both load and save, so editMode
 * and recordId must be set before the control loads. A grid panel given to the constructor is
 * refreshed after each successful save.
 */
#pragma warning disable 108

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using System.Drawing;
using System.Collections.Generic;

public  sealed class RecordEditor2 : UserControl
//variable declaration area
{
    private IContainer components;
    private GroupBox mainGroupBox;
    private Label activationLabel;
    private Button stockCodeInfoButton;
    private TextBox activationTextBox;
    private Label manufacturerLabel;
    private TextBox stockCodeTextBox;
    private Label stockDescriptionLabel;
    private Label stockCodeLabel;
    private GroupBox countryPackageGroupBox;
    private TextBox yknTextBox;
    private Label yknLabel;
    private TextBox productTextBox;
    private Label codeLabel;
    private TextBox codeTextBox;
    private Label incomingDistanceLabel;
    private Label kmLabel;
    private TextBox incomingDistanceTextBox;
    private TextBox detailLine5TextBox;
    private TextBox stockDescriptionTextBox;
    private TextBox detailLine4TextBox;
    private TextBox detailLine1TextBox;
    private TextBox detailLine3TextBox;
    private TextBox detailLine2TextBox;
    private TextBox detailedDescriptionTextBox;
    private Button saveButton;
    private Timer loadTimer;
    private Label detailedDescriptionLabel;
    private Button closeButton;
    private Button cargoTrackButton;
    private ToolTip toolTip;
    private Label dhlLabel;
    private TextBox dhlTextBox;
    private Button dhlTrackButton;
    private Button menuButton;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem saveMenuItem;
    private Panel descriptionPanel;
    private Label manufacturerCodeLabel;
    private Label productLabel;
    private Button manufacturerCodeInfoButton;
    private Panel manufacturerCodePanel;
    private ComboBox manufacturerCodeComboBox;
    private TextBox kmTextBox;
    private GroupBox linkedStockGroupBox;
    private Label linkedStockLabel;
    private Panel marginPanel;
    private Label percentLabel;
    private TextBox marginTextBox;
    private Label marginLabel;
    private Button marginInfoButton;
    private Label titleLabel;
    /// <summary>
    /// Set once LoadManufacturerCodes has run, even when no connection came back, so the combo box
    /// list is read at most once for each control.
    /// </summary>
    private bool manufacturerCodesLoaded = false;
    /// <summary>
    /// Manufacturer code as LoadRecord read it; an update touches cari_list only when the combo box
    /// text differs from this value.
    /// </summary>
    private string loadedManufacturerCode = string.Empty;
    /// <summary>
    /// Caption captured at Load and restored by CloseButton_Click when the control removes itself
    /// from a parent.
    /// </summary>
    private string savedState = string.Empty;
    private RecordGridPanel gridPanel;
    /// <summary>
    /// 2 and 1 select the two price-list tip values and any other value selects the product type;
    /// LoadTimer_Tick also uses it for the title and the margin panel.
    /// </summary>
    public int editMode = 0;
    /// <summary>
    /// Row id; a value below 1 means a new record, so the save inserts and stores the generated id
    /// here, which makes later saves updates.
    /// </summary>
    public int recordId = 0;
    /// <summary>
    /// Stock description text as of the last successful save.
    /// </summary>
    public string savedTitle = string.Empty;
    private bool readOnlyMode = false;
    /// <summary>
    /// Taken from AppHelpers.MainButton at construction and clicked by FocusAndClickDefault.
    /// </summary>
    private Button defaultButton;

    // constructor
    public RecordEditor2(RecordGridPanel gridPanel)
    {
        // InitializeComponent must run first because the width below reads
        // stockDescriptionTextBox.
        InitializeComponent();
        this.gridPanel = gridPanel;
        defaultButton = AppHelpers.MainButton;
        // Without a grid panel the control shrinks to the left column plus 15 pixels; at designer
        // size Right is 6 + 280 = 286 inside mainGroupBox, so Width becomes 301.
        if (gridPanel==null)
        {
            this.Width = stockDescriptionTextBox.Right + 15; 
        }
    }

    /// <summary>
    /// The designer container owns loadTimer, toolTip and contextMenu, so disposing it releases
    /// them before the base disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null) { components.Dispose(); }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree and wires the handlers: most inputs share Field_TextChanged, while
    /// dhlTextBox, the combo box and the margin box have their own. Layout is suspended on each
    /// container until all children are added. The margin panel and the linked-stock box start
    /// hidden, and the save button starts disabled.
    /// </summary>
    private void InitializeComponent()
    {

        this.components = new System.ComponentModel.Container();
        this.mainGroupBox = new System.Windows.Forms.GroupBox();
        this.marginPanel = new System.Windows.Forms.Panel();
        this.percentLabel = new System.Windows.Forms.Label();
        this.marginTextBox = new System.Windows.Forms.TextBox();
        this.marginLabel = new System.Windows.Forms.Label();
        this.marginInfoButton = new System.Windows.Forms.Button();
        this.manufacturerCodePanel = new System.Windows.Forms.Panel();
        this.manufacturerCodeComboBox = new System.Windows.Forms.ComboBox();
        this.manufacturerCodeLabel = new System.Windows.Forms.Label();
        this.manufacturerCodeInfoButton = new System.Windows.Forms.Button();
        this.countryPackageGroupBox = new System.Windows.Forms.GroupBox();
        this.productLabel = new System.Windows.Forms.Label();
        this.dhlTrackButton = new System.Windows.Forms.Button();
        this.dhlLabel = new System.Windows.Forms.Label();
        this.dhlTextBox = new System.Windows.Forms.TextBox();
        this.cargoTrackButton = new System.Windows.Forms.Button();
        this.yknTextBox = new System.Windows.Forms.TextBox();
        this.yknLabel = new System.Windows.Forms.Label();
        this.productTextBox = new System.Windows.Forms.TextBox();
        this.codeLabel = new System.Windows.Forms.Label();
        this.codeTextBox = new System.Windows.Forms.TextBox();
        this.incomingDistanceLabel = new System.Windows.Forms.Label();
        this.kmTextBox = new System.Windows.Forms.TextBox();
        this.kmLabel = new System.Windows.Forms.Label();
        this.incomingDistanceTextBox = new System.Windows.Forms.TextBox();
        this.descriptionPanel = new System.Windows.Forms.Panel();
        this.detailedDescriptionTextBox = new System.Windows.Forms.TextBox();
        this.detailedDescriptionLabel = new System.Windows.Forms.Label();
        this.saveButton = new System.Windows.Forms.Button();
        this.activationTextBox = new System.Windows.Forms.TextBox();
        this.activationLabel = new System.Windows.Forms.Label();
        this.stockCodeTextBox = new System.Windows.Forms.TextBox();
        this.stockCodeLabel = new System.Windows.Forms.Label();
        this.stockDescriptionTextBox = new System.Windows.Forms.TextBox();
        this.stockCodeInfoButton = new System.Windows.Forms.Button();
        this.stockDescriptionLabel = new System.Windows.Forms.Label();
        this.manufacturerLabel = new System.Windows.Forms.Label();
        this.detailLine1TextBox = new System.Windows.Forms.TextBox();
        this.detailLine3TextBox = new System.Windows.Forms.TextBox();
        this.detailLine2TextBox = new System.Windows.Forms.TextBox();
        this.detailLine4TextBox = new System.Windows.Forms.TextBox();
        this.detailLine5TextBox = new System.Windows.Forms.TextBox();
        this.linkedStockGroupBox = new System.Windows.Forms.GroupBox();
        this.linkedStockLabel = new System.Windows.Forms.Label();
        this.loadTimer = new System.Windows.Forms.Timer(this.components);
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.closeButton = new System.Windows.Forms.Button();
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.titleLabel = new System.Windows.Forms.Label();
        this.menuButton = new System.Windows.Forms.Button();
        this.mainGroupBox.SuspendLayout();
        this.marginPanel.SuspendLayout();
        this.manufacturerCodePanel.SuspendLayout();
        this.countryPackageGroupBox.SuspendLayout();
        this.descriptionPanel.SuspendLayout();
        this.linkedStockGroupBox.SuspendLayout();
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // mainGroupBox
        // 
        this.mainGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                    | System.Windows.Forms.AnchorStyles.Left
                    | System.Windows.Forms.AnchorStyles.Right;
        this.mainGroupBox.Controls.Add(this.marginPanel);
        this.mainGroupBox.Controls.Add(this.manufacturerCodePanel);
        this.mainGroupBox.Controls.Add(this.countryPackageGroupBox);
        this.mainGroupBox.Controls.Add(this.descriptionPanel);
        this.mainGroupBox.Controls.Add(this.activationTextBox);
        this.mainGroupBox.Controls.Add(this.activationLabel);
        this.mainGroupBox.Controls.Add(this.stockCodeTextBox);
        this.mainGroupBox.Controls.Add(this.stockCodeLabel);
        this.mainGroupBox.Controls.Add(this.stockDescriptionTextBox);
        this.mainGroupBox.Controls.Add(this.stockCodeInfoButton);
        this.mainGroupBox.Controls.Add(this.stockDescriptionLabel);
        this.mainGroupBox.Controls.Add(this.manufacturerLabel);
        this.mainGroupBox.Controls.Add(this.detailLine1TextBox);
        this.mainGroupBox.Controls.Add(this.detailLine3TextBox);
        this.mainGroupBox.Controls.Add(this.detailLine2TextBox);
        this.mainGroupBox.Controls.Add(this.detailLine4TextBox);
        this.mainGroupBox.Controls.Add(this.detailLine5TextBox);
        this.mainGroupBox.Location = new System.Drawing.Point(3, 30);
        this.mainGroupBox.Name = "agb";
        this.mainGroupBox.Size = new System.Drawing.Size(789, 413);
        this.mainGroupBox.TabIndex = 36;
        this.mainGroupBox.TabStop = false;
        // 
        // marginPanel
        // 
        this.marginPanel.Controls.Add(this.percentLabel);
        this.marginPanel.Controls.Add(this.marginTextBox);
        this.marginPanel.Controls.Add(this.marginLabel);
        this.marginPanel.Controls.Add(this.marginInfoButton);
        this.marginPanel.Location = new System.Drawing.Point(28, 205);
        this.marginPanel.Name = "ahu";
        this.marginPanel.Size = new System.Drawing.Size(258, 28);
        this.marginPanel.TabIndex = 111;
        this.marginPanel.Visible = false;
        // 
        // percentLabel
        // 
        this.percentLabel.AutoSize = true;
        this.percentLabel.BackColor = System.Drawing.Color.White;
        this.percentLabel.Location = new System.Drawing.Point(203, 7);
        this.percentLabel.Name = "ahv";
        this.percentLabel.Size = new System.Drawing.Size(15, 13);
        this.percentLabel.TabIndex = 107;
        this.percentLabel.Text = "%";
        // 
        // marginTextBox
        // 
        this.marginTextBox.Location = new System.Drawing.Point(142, 4);
        this.marginTextBox.Name = "ahw";
        this.marginTextBox.Size = new System.Drawing.Size(80, 20);
        this.marginTextBox.TabIndex = 106;
        this.marginTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        this.marginTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MarginTextBox_KeyPress);
        this.marginTextBox.Leave += new System.EventHandler(this.MarginTextBox_Leave);
        // 
        // marginLabel
        // 
        this.marginLabel.Location = new System.Drawing.Point(4, 7);
        this.marginLabel.Name = "ahx";
        this.marginLabel.Size = new System.Drawing.Size(134, 18);
        this.marginLabel.TabIndex = 104;
        this.marginLabel.Text = "Marj Yüzdesi";
        this.marginLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // marginInfoButton
        // 
        this.marginInfoButton.Location = new System.Drawing.Point(228, 4);
        this.marginInfoButton.Name = "ahy";
        this.marginInfoButton.Size = new System.Drawing.Size(21, 20);
        this.marginInfoButton.TabIndex = 105;
        this.marginInfoButton.TabStop = false;
        this.marginInfoButton.Text = "...";
        this.marginInfoButton.UseVisualStyleBackColor = true;
        this.marginInfoButton.Click += new System.EventHandler(this.MarginInfoButton_Click);
        // 
        // manufacturerCodePanel
        // 
        this.manufacturerCodePanel.Controls.Add(this.manufacturerCodeComboBox);
        this.manufacturerCodePanel.Controls.Add(this.manufacturerCodeLabel);
        this.manufacturerCodePanel.Controls.Add(this.manufacturerCodeInfoButton);
        this.manufacturerCodePanel.Location = new System.Drawing.Point(28, 232);
        this.manufacturerCodePanel.Name = "ahp";
        this.manufacturerCodePanel.Size = new System.Drawing.Size(258, 28);
        this.manufacturerCodePanel.TabIndex = 110;
        // 
        // manufacturerCodeComboBox
        // 
        this.manufacturerCodeComboBox.FormattingEnabled = true;
        this.manufacturerCodeComboBox.Location = new System.Drawing.Point(142, 4);
        this.manufacturerCodeComboBox.Name = "ahq";
        this.manufacturerCodeComboBox.Size = new System.Drawing.Size(79, 21);
        this.manufacturerCodeComboBox.TabIndex = 102;
        this.manufacturerCodeComboBox.DropDown += new System.EventHandler(this.ManufacturerCodeComboBox_DropDown);
        this.manufacturerCodeComboBox.TextChanged += new System.EventHandler(this.ManufacturerCodeComboBox_TextChanged);
        this.manufacturerCodeComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ManufacturerCodeComboBox_KeyPress);
        // 
        // manufacturerCodeLabel
        // 
        this.manufacturerCodeLabel.Location = new System.Drawing.Point(4, 7);
        this.manufacturerCodeLabel.Name = "ahm";
        this.manufacturerCodeLabel.Size = new System.Drawing.Size(134, 18);
        this.manufacturerCodeLabel.TabIndex = 104;
        this.manufacturerCodeLabel.Text = "Üretici Kodu";
        this.manufacturerCodeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // manufacturerCodeInfoButton
        // 
        this.manufacturerCodeInfoButton.Location = new System.Drawing.Point(228, 4);
        this.manufacturerCodeInfoButton.Name = "aho";
        this.manufacturerCodeInfoButton.Size = new System.Drawing.Size(21, 20);
        this.manufacturerCodeInfoButton.TabIndex = 105;
        this.manufacturerCodeInfoButton.TabStop = false;
        this.manufacturerCodeInfoButton.Text = "...";
        this.manufacturerCodeInfoButton.UseVisualStyleBackColor = true;
        this.manufacturerCodeInfoButton.Click += new System.EventHandler(this.ManufacturerCodeInfoButton_Click);
        // 
        // countryPackageGroupBox
        // 
        this.countryPackageGroupBox.Controls.Add(this.productLabel);
        this.countryPackageGroupBox.Controls.Add(this.dhlTrackButton);
        this.countryPackageGroupBox.Controls.Add(this.dhlLabel);
        this.countryPackageGroupBox.Controls.Add(this.dhlTextBox);
        this.countryPackageGroupBox.Controls.Add(this.cargoTrackButton);
        this.countryPackageGroupBox.Controls.Add(this.yknTextBox);
        this.countryPackageGroupBox.Controls.Add(this.yknLabel);
        this.countryPackageGroupBox.Controls.Add(this.productTextBox);
        this.countryPackageGroupBox.Controls.Add(this.codeLabel);
        this.countryPackageGroupBox.Controls.Add(this.codeTextBox);
        this.countryPackageGroupBox.Controls.Add(this.incomingDistanceLabel);
        this.countryPackageGroupBox.Controls.Add(this.kmTextBox);
        this.countryPackageGroupBox.Controls.Add(this.kmLabel);
        this.countryPackageGroupBox.Controls.Add(this.incomingDistanceTextBox);
        this.countryPackageGroupBox.Location = new System.Drawing.Point(5, 260);
        this.countryPackageGroupBox.Name = "agj";
        this.countryPackageGroupBox.Size = new System.Drawing.Size(281, 150);
        this.countryPackageGroupBox.TabIndex = 32;
        this.countryPackageGroupBox.TabStop = false;
        // 
        // productLabel
        // 
        this.productLabel.AutoSize = true;
        this.productLabel.Location = new System.Drawing.Point(64, 57);
        this.productLabel.Name = "ahn";
        this.productLabel.Size = new System.Drawing.Size(31, 13);
        this.productLabel.TabIndex = 101;
        this.productLabel.Text = "Urun:";
        // 
        // dhlTrackButton
        // 
        this.dhlTrackButton.BackColor = System.Drawing.Color.White;
        this.dhlTrackButton.Image = ImageResources.GetAddA();
        this.dhlTrackButton.Location = new System.Drawing.Point(252, 116);
        this.dhlTrackButton.Name = "ahh";
        this.dhlTrackButton.Size = new System.Drawing.Size(24, 25);
        this.dhlTrackButton.TabIndex = 100;
        this.dhlTrackButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.toolTip.SetToolTip(this.dhlTrackButton, "Sorgular");
        this.dhlTrackButton.UseVisualStyleBackColor = false;
        this.dhlTrackButton.Visible = false;
        this.dhlTrackButton.Click += new System.EventHandler(this.DhlTrackButton_Click);
        // 
        // dhlLabel
        // 
        this.dhlLabel.AutoSize = true;
        this.dhlLabel.Location = new System.Drawing.Point(15, 120);
        this.dhlLabel.Name = "ahf";
        this.dhlLabel.Size = new System.Drawing.Size(31, 13);
        this.dhlLabel.TabIndex = 99;
        this.dhlLabel.Text = "DHL:";
        // 
        // dhlTextBox
        // 
        this.dhlTextBox.Location = new System.Drawing.Point(52, 117);
        this.dhlTextBox.Name = "ahg";
        this.dhlTextBox.Size = new System.Drawing.Size(194, 20);
        this.dhlTextBox.TabIndex = 13;
        this.dhlTextBox.TextChanged += new System.EventHandler(this.DhlTextBox_TextChanged);
        // 
        // cargoTrackButton
        // 
        this.cargoTrackButton.BackColor = System.Drawing.Color.White;
        this.cargoTrackButton.Image = ImageResources.GetPulldown();
        this.cargoTrackButton.Location = new System.Drawing.Point(252, 91);
        this.cargoTrackButton.Name = "ahd";
        this.cargoTrackButton.Size = new System.Drawing.Size(24, 25);
        this.cargoTrackButton.TabIndex = 97;
        this.toolTip.SetToolTip(this.cargoTrackButton, "Yurtiçi Kargo Sorgu");
        this.cargoTrackButton.UseVisualStyleBackColor = false;
        this.cargoTrackButton.Click += new System.EventHandler(this.CargoTrackButton_Click);
        // 
        // yknTextBox
        // 
        this.yknTextBox.Location = new System.Drawing.Point(52, 96);
        this.yknTextBox.Name = "agk";
        this.yknTextBox.Size = new System.Drawing.Size(194, 20);
        this.yknTextBox.TabIndex = 12;
        this.yknTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        // 
        // yknLabel
        // 
        this.yknLabel.AutoSize = true;
        this.yknLabel.Location = new System.Drawing.Point(14, 97);
        this.yknLabel.Name = "agl";
        this.yknLabel.Size = new System.Drawing.Size(32, 13);
        this.yknLabel.TabIndex = 17;
        this.yknLabel.Text = "YKn:";
        // 
        // productTextBox
        // 
        this.productTextBox.Location = new System.Drawing.Point(101, 54);
        this.productTextBox.Name = "agm";
        this.productTextBox.Size = new System.Drawing.Size(145, 20);
        this.productTextBox.TabIndex = 10;
        this.productTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        // 
        // codeLabel
        // 
        this.codeLabel.AutoSize = true;
        this.codeLabel.Location = new System.Drawing.Point(68, 78);
        this.codeLabel.Name = "agn";
        this.codeLabel.Size = new System.Drawing.Size(27, 13);
        this.codeLabel.TabIndex = 27;
        this.codeLabel.Text = "Kod:";
        // 
        // codeTextBox
        // 
        this.codeTextBox.Location = new System.Drawing.Point(101, 75);
        this.codeTextBox.Name = "ago";
        this.codeTextBox.Size = new System.Drawing.Size(145, 20);
        this.codeTextBox.TabIndex = 11;
        this.codeTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        // 
        // incomingDistanceLabel
        // 
        this.incomingDistanceLabel.AutoSize = true;
        this.incomingDistanceLabel.Location = new System.Drawing.Point(20, 15);
        this.incomingDistanceLabel.Name = "agp";
        this.incomingDistanceLabel.Size = new System.Drawing.Size(78, 13);
        this.incomingDistanceLabel.TabIndex = 19;
        this.incomingDistanceLabel.Text = "Gelen Mesafe:";
        // 
        // kmTextBox
        // 
        this.kmTextBox.Location = new System.Drawing.Point(101, 33);
        this.kmTextBox.Name = "ahr";
        this.kmTextBox.Size = new System.Drawing.Size(145, 20);
        this.kmTextBox.TabIndex = 9;
        this.kmTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        // 
        // kmLabel
        // 
        this.kmLabel.AutoSize = true;
        this.kmLabel.Location = new System.Drawing.Point(70, 36);
        this.kmLabel.Name = "agq";
        this.kmLabel.Size = new System.Drawing.Size(25, 13);
        this.kmLabel.TabIndex = 18;
        this.kmLabel.Text = "Km:";
        // 
        // incomingDistanceTextBox
        // 
        this.incomingDistanceTextBox.Location = new System.Drawing.Point(101, 12);
        this.incomingDistanceTextBox.Name = "agr";
        this.incomingDistanceTextBox.Size = new System.Drawing.Size(171, 20);
        this.incomingDistanceTextBox.TabIndex = 8;
        this.incomingDistanceTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        // 
        // descriptionPanel
        // 
        this.descriptionPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                    | System.Windows.Forms.AnchorStyles.Left
                    | System.Windows.Forms.AnchorStyles.Right;
        this.descriptionPanel.Controls.Add(this.detailedDescriptionTextBox);
        this.descriptionPanel.Controls.Add(this.detailedDescriptionLabel);
        this.descriptionPanel.Controls.Add(this.saveButton);
        this.descriptionPanel.Location = new System.Drawing.Point(304, 9);
        this.descriptionPanel.Name = "ahl";
        this.descriptionPanel.Size = new System.Drawing.Size(479, 398);
        this.descriptionPanel.TabIndex = 102;
        // 
        // detailedDescriptionTextBox
        // 
        this.detailedDescriptionTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                    | System.Windows.Forms.AnchorStyles.Left
                    | System.Windows.Forms.AnchorStyles.Right;
        this.detailedDescriptionTextBox.Location = new System.Drawing.Point(3, 23);
        this.detailedDescriptionTextBox.Multiline = true;
        this.detailedDescriptionTextBox.Name = "agy";
        this.detailedDescriptionTextBox.Size = new System.Drawing.Size(473, 317);
        this.detailedDescriptionTextBox.TabIndex = 14;
        this.detailedDescriptionTextBox.TabStop = false;
        this.detailedDescriptionTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        // 
        // detailedDescriptionLabel
        // 
        this.detailedDescriptionLabel.AutoSize = true;
        this.detailedDescriptionLabel.Location = new System.Drawing.Point(3, 4);
        this.detailedDescriptionLabel.Name = "ahb";
        this.detailedDescriptionLabel.Size = new System.Drawing.Size(89, 13);
        this.detailedDescriptionLabel.TabIndex = 100;
        this.detailedDescriptionLabel.Text = "Detaylı Açıklama";
        // 
        // saveButton
        // 
        this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.saveButton.BackColor = System.Drawing.Color.White;
        this.saveButton.Enabled = false;
        this.saveButton.Image = ImageResources.GetArrow01();
        this.saveButton.Location = new System.Drawing.Point(432, 346);
        this.saveButton.Name = "agz";
        this.saveButton.Size = new System.Drawing.Size(44, 44);
        this.saveButton.TabIndex = 15;
        this.toolTip.SetToolTip(this.saveButton, "Kaydet");
        this.saveButton.UseVisualStyleBackColor = false;
        this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
        // 
        // activationTextBox
        // 
        this.activationTextBox.Location = new System.Drawing.Point(141, 182);
        this.activationTextBox.Name = "age";
        this.activationTextBox.Size = new System.Drawing.Size(145, 20);
        this.activationTextBox.TabIndex = 7;
        this.activationTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        // 
        // activationLabel
        // 
        this.activationLabel.AutoSize = true;
        this.activationLabel.Location = new System.Drawing.Point(56, 185);
        this.activationLabel.Name = "agc";
        this.activationLabel.Size = new System.Drawing.Size(79, 13);
        this.activationLabel.TabIndex = 34;
        this.activationLabel.Text = "Aktivasyon Oranı";
        // 
        // stockCodeTextBox
        // 
        this.stockCodeTextBox.Location = new System.Drawing.Point(176, 54);
        this.stockCodeTextBox.Name = "agg";
        this.stockCodeTextBox.Size = new System.Drawing.Size(83, 20);
        this.stockCodeTextBox.TabIndex = 1;
        this.stockCodeTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        // 
        // stockCodeLabel
        // 
        this.stockCodeLabel.AutoSize = true;
        this.stockCodeLabel.Location = new System.Drawing.Point(116, 57);
        this.stockCodeLabel.Name = "agi";
        this.stockCodeLabel.Size = new System.Drawing.Size(54, 13);
        this.stockCodeLabel.TabIndex = 14;
        this.stockCodeLabel.Text = "Stok Kodu:";
        // 
        // stockDescriptionTextBox
        // 
        this.stockDescriptionTextBox.Location = new System.Drawing.Point(6, 32);
        this.stockDescriptionTextBox.Name = "agt";
        this.stockDescriptionTextBox.Size = new System.Drawing.Size(280, 20);
        this.stockDescriptionTextBox.TabIndex = 0;
        this.stockDescriptionTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        // 
        // stockCodeInfoButton
        // 
        this.stockCodeInfoButton.Location = new System.Drawing.Point(265, 54);
        this.stockCodeInfoButton.Name = "agd";
        this.stockCodeInfoButton.Size = new System.Drawing.Size(21, 20);
        this.stockCodeInfoButton.TabIndex = 99;
        this.stockCodeInfoButton.TabStop = false;
        this.stockCodeInfoButton.Text = "...";
        this.stockCodeInfoButton.UseVisualStyleBackColor = true;
        this.stockCodeInfoButton.Click += new System.EventHandler(this.StockCodeInfoButton_Click);
        // 
        // stockDescriptionLabel
        // 
        this.stockDescriptionLabel.AutoSize = true;
        this.stockDescriptionLabel.Location = new System.Drawing.Point(3, 16);
        this.stockDescriptionLabel.Name = "agh";
        this.stockDescriptionLabel.Size = new System.Drawing.Size(88, 13);
        this.stockDescriptionLabel.TabIndex = 12;
        this.stockDescriptionLabel.Text = "Stok Açıklaması";
        // 
        // manufacturerLabel
        // 
        this.manufacturerLabel.AutoSize = true;
        this.manufacturerLabel.Location = new System.Drawing.Point(6, 61);
        this.manufacturerLabel.Name = "agf";
        this.manufacturerLabel.Size = new System.Drawing.Size(45, 13);
        this.manufacturerLabel.TabIndex = 20;
        this.manufacturerLabel.Text = "Üretici:";
        // 
        // detailLine1TextBox
        // 
        this.detailLine1TextBox.Location = new System.Drawing.Point(6, 77);
        this.detailLine1TextBox.Name = "agv";
        this.detailLine1TextBox.Size = new System.Drawing.Size(280, 20);
        this.detailLine1TextBox.TabIndex = 2;
        this.detailLine1TextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        // 
        // detailLine3TextBox
        // 
        this.detailLine3TextBox.Location = new System.Drawing.Point(6, 119);
        this.detailLine3TextBox.Name = "agw";
        this.detailLine3TextBox.Size = new System.Drawing.Size(280, 20);
        this.detailLine3TextBox.TabIndex = 4;
        this.detailLine3TextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        // 
        // detailLine2TextBox
        // 
        this.detailLine2TextBox.Location = new System.Drawing.Point(6, 98);
        this.detailLine2TextBox.Name = "agx";
        this.detailLine2TextBox.Size = new System.Drawing.Size(280, 20);
        this.detailLine2TextBox.TabIndex = 3;
        this.detailLine2TextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        // 
        // detailLine4TextBox
        // 
        this.detailLine4TextBox.Location = new System.Drawing.Point(6, 140);
        this.detailLine4TextBox.Name = "agu";
        this.detailLine4TextBox.Size = new System.Drawing.Size(280, 20);
        this.detailLine4TextBox.TabIndex = 5;
        this.detailLine4TextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        // 
        // detailLine5TextBox
        // 
        this.detailLine5TextBox.Location = new System.Drawing.Point(6, 161);
        this.detailLine5TextBox.Name = "ags";
        this.detailLine5TextBox.Size = new System.Drawing.Size(280, 20);
        this.detailLine5TextBox.TabIndex = 6;
        this.detailLine5TextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
        // 
        // linkedStockGroupBox
        // 
        this.linkedStockGroupBox.Controls.Add(this.linkedStockLabel);
        this.linkedStockGroupBox.Location = new System.Drawing.Point(324, 0);
        this.linkedStockGroupBox.Name = "ahs";
        this.linkedStockGroupBox.Size = new System.Drawing.Size(281, 42);
        this.linkedStockGroupBox.TabIndex = 110;
        this.linkedStockGroupBox.TabStop = false;
        this.linkedStockGroupBox.Text = "Ekli Stok Bilgileri";
        this.linkedStockGroupBox.Visible = false;
        // 
        // linkedStockLabel
        // 
        this.linkedStockLabel.AutoSize = true;
        this.linkedStockLabel.Location = new System.Drawing.Point(36, 16);
        this.linkedStockLabel.Name = "aht";
        this.linkedStockLabel.Size = new System.Drawing.Size(60, 13);
        this.linkedStockLabel.TabIndex = 111;
        this.linkedStockLabel.Text = "Stok Tanımı";
        // 
        // loadTimer
        // 
        this.loadTimer.Tick += new System.EventHandler(this.LoadTimer_Tick);
        // 
        // closeButton
        // 
        this.closeButton.BackColor = System.Drawing.Color.White;
        this.closeButton.ForeColor = System.Drawing.Color.White;
        this.closeButton.Image = ImageResources.GetDvd();
        this.closeButton.Location = new System.Drawing.Point(3, 3);
        this.closeButton.Name = "ahc";
        this.closeButton.Size = new System.Drawing.Size(42, 29);
        this.closeButton.TabIndex = 102;
        this.toolTip.SetToolTip(this.closeButton, "Kapat");
        this.closeButton.UseVisualStyleBackColor = false;
        this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // contextMenu
        // 
        this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveMenuItem});
        this.contextMenu.Name = "ahg";
        this.contextMenu.Size = new System.Drawing.Size(99, 26);
        this.contextMenu.Opened += new System.EventHandler(this.ContextMenu_Opened);
        // 
        // saveMenuItem
        // 
        this.saveMenuItem.Name = "ahh";
        this.saveMenuItem.Size = new System.Drawing.Size(98, 22);
        this.saveMenuItem.Text = "Kaydet";
        this.saveMenuItem.Click += new System.EventHandler(this.SaveMenuItem_Click);
        // 
        // titleLabel
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.BackColor = System.Drawing.Color.FromArgb(72, 138, 199);
        this.titleLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.titleLabel.ForeColor = System.Drawing.Color.White;
        this.titleLabel.Location = new System.Drawing.Point(96, 4);
        this.titleLabel.Name = "ahz";
        this.titleLabel.Padding = new System.Windows.Forms.Padding(5);
        this.titleLabel.Size = new System.Drawing.Size(72, 25);
        this.titleLabel.TabIndex = 110;
        this.titleLabel.Text = "Stok Tanımı";
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // menuButton
        // 
        this.menuButton.BackColor = System.Drawing.Color.White;
        this.menuButton.Image = ImageResources.GetChartS();
        this.menuButton.Location = new System.Drawing.Point(48, 3);
        this.menuButton.Name = "ahi";
        this.menuButton.Size = new System.Drawing.Size(42, 29);
        this.menuButton.TabIndex = 109;
        this.menuButton.UseVisualStyleBackColor = false;
        this.menuButton.Click += new System.EventHandler(this.MenuButton_Click);
        // 
        // RecordEditor2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.menuButton);
        this.Controls.Add(this.linkedStockGroupBox);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.mainGroupBox);
        this.Name = StringDecoder.LookupString(-1692008516);
        this.Size = new System.Drawing.Size(795, 446);
        this.Load += new System.EventHandler(this.RecordEditor2_Load);
        this.mainGroupBox.ResumeLayout(false);
        this.mainGroupBox.PerformLayout();
        this.marginPanel.ResumeLayout(false);
        this.marginPanel.PerformLayout();
        this.manufacturerCodePanel.ResumeLayout(false);
        this.countryPackageGroupBox.ResumeLayout(false);
        this.countryPackageGroupBox.PerformLayout();
        this.descriptionPanel.ResumeLayout(false);
        this.descriptionPanel.PerformLayout();
        this.linkedStockGroupBox.ResumeLayout(false);
        this.linkedStockGroupBox.PerformLayout();
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    // procedure which will make the fields read-only depending on its boolean's value
    public void SetReadOnly(bool value)
    {
        // Stored so IsReadOnly can report it; detailedDescriptionTextBox is not changed by this
        // method.
        this.readOnlyMode = value;
        stockDescriptionTextBox.ReadOnly = value;
        detailLine1TextBox.ReadOnly = value;
        detailLine2TextBox.ReadOnly = value;
        detailLine3TextBox.ReadOnly = value;
        detailLine4TextBox.ReadOnly = value;
        detailLine5TextBox.ReadOnly = value;
        activationTextBox.ReadOnly = value;
        stockCodeTextBox.ReadOnly = value;
        marginTextBox.ReadOnly = value;
        // A ComboBox has no ReadOnly property, so it is disabled instead, which also blocks its
        // drop-down.
        manufacturerCodeComboBox.Enabled = !value;
        incomingDistanceTextBox.ReadOnly = value;
        yknTextBox.ReadOnly = value;
        kmTextBox.ReadOnly = value;
        productTextBox.ReadOnly = value;
        codeTextBox.ReadOnly = value;
        dhlTextBox.ReadOnly = value;
    }

    public bool IsReadOnly()
    {
        return readOnlyMode;
    }

    // procedure which will bring this page to the front and click the default button
    public void FocusAndClickDefault() 
    {
        // Index 0 in the parent's collection is the top of the z-order, so this control is drawn
        // above its siblings; Parent must not be null here.
        this.Parent.Controls.SetChildIndex(this, 0);
        defaultButton.PerformClick();
    }

    /// <summary>
    /// Works as an unsaved-changes flag: edits enable the button, while loading and a successful
    /// save disable it.
    /// </summary>
    public bool CanSave()
    {
        return saveButton.Enabled;
    }

    private void UpdateSaveButton()
    {
        // Permission level below 2 keeps saving off; at 2 or higher any edit turns it on.
        if (AppHelpers.UserPermissions.MasterListsLevel < 2) {
            saveButton.Enabled = false;
            return; }
        saveButton.Enabled = true;
    }

    // procedure which will save when the save button is active
    public void SaveIfEnabled()
    {
        if (saveButton.Enabled)
        {
            this.SaveButton_Click(null, null);
        }
    }

    // procedure which will set add or update record
    private void SaveButton_Click(object sender, EventArgs e)
    {
        // The permission is checked again because SaveIfEnabled and the menu item reach this
        // handler without a button click.
        if (AppHelpers.UserPermissions.MasterListsLevel < 2) { AppHelpers.ShowAccessDenied(saveButton.Parent, 2, saveButton.Location);
            return; }
        // Both fields must be non-empty; text made only of spaces still passes.
        if (stockDescriptionTextBox.Text == string.Empty || stockCodeTextBox.Text == string.Empty)
        {
            MessageBox.Show("Eksik Olanlar Var.");
            return;
        }
        Double margin = AppHelpers.ParseNumber(marginTextBox.Text);
        string type = string.Empty;
        switch (editMode)
        {
            case 2:
                type = "Yurt Dışı";
                break;
            case 1:
                type = "Yurt İçi";
                break;
            default:
                type = "Urun";
                break;
        }
        // A new record is not yet a row of the list, so the list is read again after its insert.
        bool isNew = recordId < 1;
        // One transaction covers both statements of an update, so the cari_list change is undone
        // if anything later fails.
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        command.Transaction = connection.BeginTransaction();
        try
        {
            AddParameter(command, "@type", type);
            AddParameter(command, "@stockDescription", stockDescriptionTextBox.Text);
            AddParameter(command, "@detailLine1", detailLine1TextBox.Text);
            AddParameter(command, "@detailLine2", detailLine2TextBox.Text);
            AddParameter(command, "@detailLine3", detailLine3TextBox.Text);
            AddParameter(command, "@detailLine4", detailLine4TextBox.Text);
            AddParameter(command, "@detailLine5", detailLine5TextBox.Text);
            AddParameter(command, "@activation", activationTextBox.Text);
            AddParameter(command, "@incomingDistance", incomingDistanceTextBox.Text);
            AddParameter(command, "@km", kmTextBox.Text);
            AddParameter(command, "@product", productTextBox.Text);
            AddParameter(command, "@code", codeTextBox.Text);
            AddParameter(command, "@ykn", yknTextBox.Text);
            AddParameter(command, "@margin", AppHelpers.ToSqlNumber(margin));
            AddParameter(command, "@dhl", dhlTextBox.Text);
            AddParameter(command, "@stockCode", stockCodeTextBox.Text);
            AddParameter(command, "@manufacturerCode", manufacturerCodeComboBox.Text);
            AddParameter(command, "@detailedDescription", detailedDescriptionTextBox.Text);
            if (recordId < 1)
            {
                command.CommandText = "INSERT INTO stok_tanimlari (tip,stok_kodu,kisa_acik,detayli_acik,uretici,ykn,kod,aktivasyon,tam_kart,tedarikci,urun_kodu,fiyat,para_birimi,marj_yuzdesi,dhl_kod,giden_mesafe,kategori,aciklama) VALUES (@type,@stockDescription,@detailLine1,@detailLine2,@detailLine3,@detailLine4,@detailLine5,@activation,@incomingDistance,@km,@product,@code,@ykn,@margin,@dhl,@stockCode,@manufacturerCode,@detailedDescription)";
                command.ExecuteNonQuery();
                // The generated id is read through the same command inside the open transaction.
                recordId = DatabaseHelper.GetLastInsertId(command);
                // An id below 1 throws, which reaches the catch and rolls the insert back.
                if (recordId < 1) { throw new InvalidOperationException("Kayit Yapılamadı: Error: " + recordId + " Satır"); }
            }
            else
            {
                // The id is concatenated into the text, while all other values come from the
                // parameters added above.
                command.CommandText = "UPDATE  stok_tanimlari SET tip = @type,stok_kodu = @stockDescription,kisa_acik = @detailLine1,detayli_acik = @detailLine2,uretici = @detailLine3,ykn = @detailLine4,kod = @detailLine5,aktivasyon = @activation,tam_kart = @incomingDistance,tedarikci = @km,urun_kodu = @product,fiyat = @code,para_birimi = @ykn,marj_yuzdesi = @margin,dhl_kod = @dhl,giden_mesafe = @stockCode,kategori = @manufacturerCode,aciklama= @detailedDescription WHERE id = " + recordId + "";
                command.ExecuteNonQuery();
                // Parameters are cleared because the same command is reused with only one value.
                if (manufacturerCodeComboBox.Text != loadedManufacturerCode)
                {
                    command.Parameters.Clear();
                    AddParameter(command, "@manufacturerCode", manufacturerCodeComboBox.Text);
                    // Updates the rows flagged aktif = 1 with the server time. If no row matched,
                    // one active row is inserted instead, so an active row exists afterwards.
                    command.CommandText = "UPDATE  cari_list SET tarih = '" + AppHelpers.ToSqlDate(AppHelpers.GetServerTime()) + "',uretici_kodu = @manufacturerCode WHERE aktif = 1";
                    if (command.ExecuteNonQuery() < 1)
                    {
                        command.CommandText = "INSERT INTO cari_list (aktif,tarih,uretici_kodu) VALUES (1,current_date(),@manufacturerCode)";
                        command.ExecuteNonQuery();
                    }
                }
            }
            command.Transaction.Commit();
            DatabaseHelper.CloseConnection(connection);
            savedTitle = stockDescriptionTextBox.Text;
        }
        catch (Exception ex)
        {
            // Any failure, including the missing-id case, rolls back, closes the connection, shows
            // the message and returns before the refresh steps. The save button stays enabled, so
            // the user can retry.
            command.Transaction.Rollback();
            DatabaseHelper.CloseConnection(connection);
            MessageBox.Show("Hatalı İşlem!\r" + ex.Message);
            return;
        }
        // Runs only after a commit; the shared stock definitions are reloaded before the button is
        // reset.
        AppHelpers.ReloadStockDefinitions();
        saveButton.Enabled = false;
        if (gridPanel != null)
        {
            try
            {
                // A new row is not in the grid yet, so the grid reloads fully; an existing row
                // only refreshes. Grid errors are swallowed, so they don't look like a failed save
                // after the commit.
                if (isNew) { gridPanel.LoadRecords(); } else { gridPanel.RefreshRow(); }
            }
            catch { }
        }
        if (manufacturerCodeComboBox.Text != string.Empty)
        {
            // A newly typed code is added to the drop-down without a reload; IndexOf keeps
            // duplicates out.
            if (manufacturerCodeComboBox.Items.IndexOf(manufacturerCodeComboBox.Text) < 0)
            {
                manufacturerCodeComboBox.Items.Add(manufacturerCodeComboBox.Text);
            }
        }
    }

    /// <summary>
    /// Builds the parameter through IDbCommand, so it works with whatever connection type
    /// DatabaseHelper returns.
    /// </summary>
    private static void AddParameter(IDbCommand command, string name, object value)
    {
        IDbDataParameter parameter = command.CreateParameter();
        parameter.ParameterName = name;
        parameter.Value = value;
        command.Parameters.Add(parameter);
    }

    // procedure which will run when the page is loaded
    private void RecordEditor2_Load(object sender, EventArgs e)
    {
        // The caption is captured first for CloseButton_Click. The timer moves the database read
        // and mode setup to its first tick, so callers can set recordId and editMode after
        // construction.
        this.savedState = AppHelpers.GetCaption(this);
        this.BackColor = AppHelpers.PanelBackColor;
        loadTimer.Enabled = true;
        AppHelpers.ApplyTheme(this);
    }

    // procedure which will check a record whether selected or not
    private void LoadTimer_Tick(object sender, EventArgs e)
    {
        // Disabled at once so the tick body runs a single time.
        loadTimer.Enabled = false;
        // The manufacturer code panel is shown only when AppHelpers.cwa is true.
        if (AppHelpers.cwa) { manufacturerCodePanel.Visible = true; }
        else { manufacturerCodePanel.Visible = false; }
        // Only a positive id is loaded; a new record keeps blank fields.
        if (recordId > 0) { LoadRecord(); }
        // Any other editMode leaves the designer title and the hidden margin panel unchanged.
        switch (editMode)
        {
            case 2:
                titleLabel.Text = "Yurt Disi Fiyat Listesi";
                marginPanel.Visible = true;
                break;
            case 1:
                titleLabel.Text = "Yurt Ici Fiyat Listesi";
                marginPanel.Visible = false;
                break;
        }
        // Filling the fields fires TextChanged and enables saving, so it is turned off again; a
        // freshly loaded record counts as unchanged.
        saveButton.Enabled = false;
        ApplyPermissions();
    }

    /// <summary>
    /// Below level 2 the inputs are locked. Both loops see only direct children, which is why the
    /// box nested in descriptionPanel is set on its own.
    /// </summary>
    private void ApplyPermissions()
    {
        if (AppHelpers.UserPermissions.MasterListsLevel < 2)
        {
            foreach (Object i in mainGroupBox.Controls) { if (i is TextBox) { ((TextBox)i).ReadOnly = true; } }
            foreach (object j in countryPackageGroupBox.Controls)
            {
                // The exact type comparison matches TextBox only, while the loop above with "is"
                // would also match subclasses.
                if (j.GetType() == typeof(TextBox)) { ((TextBox)j).ReadOnly = true; }
            }
            manufacturerCodeComboBox.Enabled = false;
            detailedDescriptionTextBox.ReadOnly = true;
        }
    }

    // procedure which will load the selected record into the fields
    public void LoadRecord()
    {
        // Uses the same mode-to-tip mapping as the save. If the row's tip differs from the current
        // mode, Read returns false and the fields stay as they were.
        string type = "Urun";
        switch (editMode)
        {
            case 2:
                type = "Yurt Dışı";
                break;
            case 1:
                type = "Yurt İçi";
                break;
        }
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        IDataReader reader;
        command.CommandText = "SELECT stok_kodu,kisa_acik,detayli_acik,uretici,ykn,kod,aktivasyon,tam_kart,tedarikci,urun_kodu,fiyat,para_birimi,giden_mesafe,gelen_kg,dhl_kod,kdv,aciklama,iskonto_1,iskonto_2,iskonto_3,iskonto_4,iskonto_5,iskonto_6,kategori,marj_yuzdesi FROM stok_tanimlari WHERE tip = '" + type + "' AND id = " + recordId + "";
        reader = command.ExecuteReader();
        if (reader.Read())
        {
            // Prefixing an empty string turns database nulls (DBNull) into empty text instead of
            // throwing.
            stockDescriptionTextBox.Text = "" + reader["stok_kodu"];
            detailLine1TextBox.Text = "" + reader["kisa_acik"];
            detailLine2TextBox.Text = "" + reader["detayli_acik"];
            detailLine3TextBox.Text = "" + reader["uretici"];
            detailLine4TextBox.Text = "" + reader["ykn"];
            detailLine5TextBox.Text = "" + reader["kod"];
            activationTextBox.Text = "" + reader["aktivasyon"];
            incomingDistanceTextBox.Text = "" + reader["tam_kart"];
            kmTextBox.Text = "" + reader["tedarikci"];
            productTextBox.Text = "" + reader["urun_kodu"];
            codeTextBox.Text = "" + reader["fiyat"];
            yknTextBox.Text = "" + reader["para_birimi"];
            dhlTextBox.Text = "" + reader["dhl_kod"];
            stockCodeTextBox.Text = "" + reader["giden_mesafe"];
            // The margin is reformatted with the "#.##" pattern through AppHelpers.FormatNumber.
            marginTextBox.Text = AppHelpers.FormatNumber("" + reader["marj_yuzdesi"], "#.##");
            manufacturerCodeComboBox.Text = "" + reader["kategori"];
            detailedDescriptionTextBox.Text = "" + reader["aciklama"];
            // Read back from the combo box after assignment, so it matches what the save later
            // compares against.
            loadedManufacturerCode = manufacturerCodeComboBox.Text;
        }
        reader.Close();
        DatabaseHelper.CloseConnection(connection);
    }

    // event handler which will active save button when any text change in the form
    private void Field_TextChanged(object sender, EventArgs e)
    {
        // Each field change repeats the permission check, so users below level 2 never get an
        // enabled save button.
        UpdateSaveButton();
    }

    // event handler which will change status of dhl tracking button
    private void DhlTextBox_TextChanged(object sender, EventArgs e)
    {
        // The tracking button is visible only while the box holds text.
        if (dhlTextBox.Text != string.Empty) { dhlTrackButton.Visible = true; }
        else { dhlTrackButton.Visible = false; }
        // After that, the change counts as an ordinary field edit.
        this.Field_TextChanged(null, null);
    }

    // event handler which will show information about the stock code button
    private void StockCodeInfoButton_Click(object sender, EventArgs e)
    {
        MessageBox.Show("Bu kısım UPS default dhl kodu özelliğindedir. Yollanan koli'deki önceki dhl kodu gelmesidir.");
    }

    // event handler which will dispose the form page
    private void CloseButton_Click(object sender, EventArgs e)
    {
        // Closing with an enabled save button asks for confirmation, and any answer other than Yes
        // cancels the close.
        if (saveButton.Enabled && MessageBox.Show("Değişiklikler kaydedilmemiş, kapatmak istediğinize eminmisiniz?", string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes) { return; }
        // Parents with either of these two names are closed through MainForm.CloseChild. Any other
        // parent gets the saved caption back and loses this control, and the control disposes
        // itself.
        if (this.Parent.Name == "ahk" || this.Parent.Name == "ahl")
        {
            AppHelpers.MainForm.CloseChild(this);
        }
        else
        {
            AppHelpers.SetCaption(this, this.savedState);
            this.Parent.Controls.Remove(this);
            this.Dispose();
        }
    }

    // event handler which will open a web page for YKN code
    private void CargoTrackButton_Click(object sender, EventArgs e)
    {
        // The yknTextBox text is appended as the query value of a fixed tracking address.
        AppHelpers.OpenWebPage("http://webtrfservices.yurticikargo.com/KOP_FrameWork/commonUI/VoyagerTakip.aspx?kno=" + yknTextBox.Text);
    }

    // event handler which will open a web page for dhl code
    private void DhlTrackButton_Click(object sender, EventArgs e)
    {
        // The box text itself is passed as the address to open.
        AppHelpers.OpenWebPage(dhlTextBox.Text);
    }

    // event handler which will add or edit a record
    private void SaveMenuItem_Click(object sender, EventArgs e)
    {
        // Same guard as SaveIfEnabled, so the menu cannot save while the button is off.
        if (saveButton.Enabled) { this.SaveButton_Click(null, null); }
    }

    // event handler which will active save button on the contextmenu
    private void ContextMenu_Opened(object sender, EventArgs e)
    {
        // Mirrors the save button, so the menu item is active only when there is something to
        // save.
        saveMenuItem.Enabled = saveButton.Enabled;
    }

    // event handler which will show context menu on the form
    private void MenuButton_Click(object sender, EventArgs e)
    {
        // MousePosition is in screen coordinates, so the menu appears 15 pixels right of and below
        // the cursor.
        contextMenu.Show(MousePosition.X + 15, MousePosition.Y + 15);
    }

    // event handler which will show information about the manufacturer code button
    private void ManufacturerCodeInfoButton_Click(object sender, EventArgs e)
    {
        MessageBox.Show("Urun Dosyasi'nda girilmis olan barkod numaraları üretici kodu ile sorgulanır...");
    }

    // event handler which will control users typing on the vendor code box
    private void ManufacturerCodeComboBox_TextChanged(object sender, EventArgs e)
    {
        // Only ASCII A–Z (65–90) is accepted; any other character, digits and spaces included,
        // clears the whole text after a message. Clearing re-enters this handler, which passes
        // because an empty string has no characters.
        bool valid = true;
        foreach (char j in manufacturerCodeComboBox.Text)
        {
            if (j < 65 || j > 90) { valid = false; }
        }
        if (!valid)
        {
            MessageBox.Show("Sadece Büyük Harf Kullanabilirsiniz.");
            manufacturerCodeComboBox.Text = string.Empty;
        }
        UpdateSaveButton();
    }

    // event handler which will control keyboard inputs of users on the vendor code box
    private void ManufacturerCodeComboBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Backspace (8) passes unchanged. Other keys are uppercased, so 'b' becomes 'B', and
        // anything outside A–Z is dropped. Pasted text skips this handler and is caught by the
        // TextChanged check.
        if (e.KeyChar == 8) { return; };
        char upper = char.ToUpper(e.KeyChar);
        if (upper < 65 || upper > 90) { e.KeyChar = '\0'; return; }
        e.KeyChar = upper;
    }

    // procedure which will get all records on Cari_list to fill vendor code box
    private void LoadManufacturerCodes()
    {
        // After the first load this returns at once, so codes added to cari_list later appear only
        // through the save path.
        if (manufacturerCodesLoaded) { return; }
        IDbConnection connection = DatabaseHelper.Connect();
        // A null connection skips the read but still marks the list as loaded.
        if (connection != null)
        {
            IDbCommand command = DatabaseHelper.CreateCommand(connection);
            command.CommandText = "SELECT uretici_kodu FROM cari_list";
            IDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                manufacturerCodeComboBox.Items.Add("" + reader["uretici_kodu"]);
            }
            DatabaseHelper.CloseConnection(connection);
        }
        manufacturerCodesLoaded = true;
    }

    // event handler which will active procedure on dropdown of vendor code box
    private void ManufacturerCodeComboBox_DropDown(object sender, EventArgs e)
    {
        // The list is filled lazily on the first drop-down instead of at load.
        this.LoadManufacturerCodes();
    }

    // event handler which will show information about the margin percentage
    private void MarginInfoButton_Click(object sender, EventArgs e)
    {
        MessageBox.Show("Bu kısım YKN'deki code bilgisidir. YKN default code dur üstüne bir şey yazıyor.", "marj_yuzdesi");
    }

    // event handler which will restrict user's keyboard inputs on the margin box
    private void MarginTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Only digits, the separator character from AppHelpers.DecimalSeparator and backspace are accepted.
        // Pasted text bypasses this filter.
        if (!char.IsNumber(e.KeyChar) && e.KeyChar != AppHelpers.DecimalSeparator && e.KeyChar != 8) { e.KeyChar = '\0'; }
    }

    // event handler which will restrict to enter value bigger than one hundred on the margin box
    private void MarginTextBox_Leave(object sender, EventArgs e)
    {
        // Values above 100 are replaced after a message, while exactly 100 passes. Because the
        // check runs on leaving the box, it also catches pasted text that KeyPress never saw.
        if (AppHelpers.ParseNumber(marginTextBox.Text) > 100)
        {
            MessageBox.Show("Oranlar 99'u geçememektedir.");
            marginTextBox.Text = ".0"; }
    }  
}
