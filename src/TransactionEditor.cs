/*
 * Edits the stock of one item, identified by workingId, at warehouse locations: adding, taking
 * out, setting a new quantity, or moving a quantity between two locations. After Load, a one-shot
 * timer tick fills both location pickers and may switch straight into move mode. The mode radios
 * then show the detail panel and, in move mode, the location panel. BtnOKClick reads current stock
 * with getQty, then in one database transaction updates or inserts inv_item_in_stocks rows, writes
 * one inv_item_move record per location touched and recalculates the working average, rolling
 * everything back on any exception. Whether it succeeds or fails, the control then removes itself
 * from its parent and disposes.
 */
using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Adjust transaction
/// </summary>
public sealed class TransactionEditor : UserControl
{
    /// <summary>
    /// Owns t1, which is created with this container, so Dispose also disposes the timer.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private Panel panSource;
    private Label lblTitle;
    private Panel panChoose;
    private RadioButton radAdd;
    private RadioButton radSub;
    private RadioButton radEqual;
    private Label lblValue;
    private TextBox txtValue;
    private TextBox txtDescr;
    private Button btnOK;
    private Label lblCode;
    private Button btnDone;
    private DateTimePicker dtpDate;
    private Panel panDetail;
    private Label lblDate;
    private Label lblQtyUser;
    private TextBox txtQtyUser;
    private Label lblDescr;
    private Button btnSave;
    private Panel panLocate;
    private Button btnFromTo;
    private Button btnTo;
    private Button btnFrom;
    private Label lblLocate;
    private ComboPicker cmbFrom;
    private Timer t1;
    private RadioButton radChecked;
    private ComboPicker cmbTo;
    private Label lblDest;
    /// <summary>
    /// Saved picker selections; BtnToClick and a rejected move restore both pickers to them.
    /// </summary>
    private int toIdx;
    private int fromIdx;
    /// <summary>
    /// Stock at the cmbFrom location as read by BtnOKClick; the first move record stores it in
    /// destQty, and equal mode prefills the value box with it.
    /// </summary>
    private double qty;
    /// <summary>
    /// Stock at the cmbTo location, read only in move mode and stored in the second move record.
    /// </summary>
    private double destQty;
    /// <summary>
    /// Item reference set once by the constructor and used in every inv_item_in_stocks and
    /// inv_item_move statement.
    /// </summary>
    private int workingId;
    /// <summary>
    /// Compared with each location's p_locationto in LoadListing to preselect a location, and
    /// passed to SetupEditButton.
    /// </summary>
    private int uomId;
    /// <summary>
    /// When true, the first timer tick switches the control into move mode.
    /// </summary>
    private bool needChecked;
    
    // Constructor
	public TransactionEditor(int rId, int itemUomId, bool isChecked)
	{
		InitializeComponent();
		workingId = rId;
		uomId = itemUomId;
		needChecked = isChecked;
	}
	
	// Clean up any resources being used
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {components.Dispose();}
		base.Dispose(disposing);
	}
	
	#region Generated Code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.panSource = new System.Windows.Forms.Panel();
		this.lblTitle = new System.Windows.Forms.Label();
		this.panChoose = new System.Windows.Forms.Panel();
		this.radChecked = new System.Windows.Forms.RadioButton();
		this.lblDest = new System.Windows.Forms.Label();
		this.radEqual = new System.Windows.Forms.RadioButton();
		this.radSub = new System.Windows.Forms.RadioButton();
		this.radAdd = new System.Windows.Forms.RadioButton();
		this.btnDone = new System.Windows.Forms.Button();
		this.panDetail = new System.Windows.Forms.Panel();
		this.btnSave = new System.Windows.Forms.Button();
		this.txtQtyUser = new System.Windows.Forms.TextBox();
		this.lblQtyUser = new System.Windows.Forms.Label();
		this.lblDescr = new System.Windows.Forms.Label();
		this.dtpDate = new System.Windows.Forms.DateTimePicker();
		this.txtValue = new System.Windows.Forms.TextBox();
		this.lblDate = new System.Windows.Forms.Label();
		this.txtDescr = new System.Windows.Forms.TextBox();
		this.lblValue = new System.Windows.Forms.Label();
		this.btnOK = new System.Windows.Forms.Button();
		this.panLocate = new System.Windows.Forms.Panel();
		this.cmbTo = new ComboPicker();
		this.lblLocate = new System.Windows.Forms.Label();
		this.btnFromTo = new System.Windows.Forms.Button();
		this.btnTo = new System.Windows.Forms.Button();
		this.btnFrom = new System.Windows.Forms.Button();
		this.cmbFrom = new ComboPicker();
		this.lblCode = new System.Windows.Forms.Label();
		this.t1 = new System.Windows.Forms.Timer(this.components);
		this.panSource.SuspendLayout();
		this.panChoose.SuspendLayout();
		this.panDetail.SuspendLayout();
		this.panLocate.SuspendLayout();
		this.SuspendLayout();
		// 
		// panSource
		// 
		this.panSource.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(138)))), ((int)(((byte)(199)))));
		this.panSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panSource.Controls.Add(this.lblTitle);
		this.panSource.Controls.Add(this.panChoose);
		this.panSource.Controls.Add(this.btnDone);
		this.panSource.Location = new System.Drawing.Point(0, 0);
		this.panSource.Name = "panSource";
		this.panSource.Size = new System.Drawing.Size(448, 288);
		this.panSource.TabIndex = 10;
		// 
		// lblTitle
		// 
		this.lblTitle.AutoSize = true;
		this.lblTitle.ForeColor = System.Drawing.Color.White;
		this.lblTitle.Location = new System.Drawing.Point(3, 1);
		this.lblTitle.Name = "lblTitle";
		this.lblTitle.Size = new System.Drawing.Size(64, 13);
		this.lblTitle.TabIndex = 10;
		this.lblTitle.Text = "Adjustment";
		// 
		// panChoose
		// 
		this.panChoose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(215)))));
		this.panChoose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panChoose.Controls.Add(this.radChecked);
		this.panChoose.Controls.Add(this.lblDest);
		this.panChoose.Controls.Add(this.radEqual);
		this.panChoose.Controls.Add(this.radSub);
		this.panChoose.Controls.Add(this.radAdd);
		this.panChoose.Location = new System.Drawing.Point(3, 16);
		this.panChoose.Name = "panChoose";
		this.panChoose.Size = new System.Drawing.Size(439, 267);
		this.panChoose.TabIndex = 9;
		// 
		// radChecked
		// 
		this.radChecked.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
		this.radChecked.Location = new System.Drawing.Point(57, 91);
		this.radChecked.Name = "radChecked";
		this.radChecked.Size = new System.Drawing.Size(352, 31);
		this.radChecked.TabIndex = 15;
		this.radChecked.TabStop = true;
		this.radChecked.Text = "On-Stock-Checked";
		this.radChecked.TextAlign = System.Drawing.ContentAlignment.TopLeft;
		this.radChecked.UseVisualStyleBackColor = true;
		this.radChecked.CheckedChanged += new System.EventHandler(this.RadCheckedCheckedChanged);
		// 
		// lblDest
		// 
		this.lblDest.Location = new System.Drawing.Point(54, 159);
		this.lblDest.Name = "lblDest";
		this.lblDest.Size = new System.Drawing.Size(337, 67);
		this.lblDest.TabIndex = 14;
		this.lblDest.Text = "Location:\r\nItem is going to moved on your input, qty in warehouse and its value/c" +
"ost of moving from source to destination location must be same.";
		// 
		// radEqual
		// 
		this.radEqual.AutoSize = true;
		this.radEqual.Location = new System.Drawing.Point(57, 68);
		this.radEqual.Name = "radEqual";
		this.radEqual.Size = new System.Drawing.Size(257, 17);
		this.radEqual.TabIndex = 13;
		this.radEqual.TabStop = true;
		this.radEqual.Text = "Equal / Change Qty (circle just in this warehouse)";
		this.radEqual.UseVisualStyleBackColor = true;
		this.radEqual.CheckedChanged += new System.EventHandler(this.RadEqualCheckedChanged);
		// 
		// radSub
		// 
		this.radSub.AutoSize = true;
		this.radSub.Location = new System.Drawing.Point(57, 45);
		this.radSub.Name = "radSub";
		this.radSub.Size = new System.Drawing.Size(221, 17);
		this.radSub.TabIndex = 12;
		this.radSub.TabStop = true;
		this.radSub.Text = "Subtract / Out (from this warehouse)";
		this.radSub.UseVisualStyleBackColor = true;
		this.radSub.CheckedChanged += new System.EventHandler(this.RadSubCheckedChanged);
		// 
		// radAdd
		// 
		this.radAdd.AutoSize = true;
		this.radAdd.Location = new System.Drawing.Point(57, 22);
		this.radAdd.Name = "radAdd";
		this.radAdd.Size = new System.Drawing.Size(200, 17);
		this.radAdd.TabIndex = 11;
		this.radAdd.TabStop = true;
		this.radAdd.Text = "Add / In (to selected warehouse)";
		this.radAdd.UseVisualStyleBackColor = true;
		this.radAdd.CheckedChanged += new System.EventHandler(this.RadAddCheckedChanged);
		// 
		// btnDone
		// 
		this.btnDone.ForeColor = System.Drawing.Color.White;
		this.btnDone.Location = new System.Drawing.Point(404, -5);
		this.btnDone.Name = "btnDone";
		this.btnDone.Size = new System.Drawing.Size(39, 22);
		this.btnDone.TabIndex = 5;
		this.btnDone.Text = "X";
		this.btnDone.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		this.btnDone.UseVisualStyleBackColor = false;
		this.btnDone.Click += new System.EventHandler(this.BtnDoneClick);
		// 
		// panDetail
		// 
		this.panDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(215)))));
		this.panDetail.Controls.Add(this.btnSave);
		this.panDetail.Controls.Add(this.lblQtyUser);
		this.panDetail.Controls.Add(this.txtQtyUser);
		this.panDetail.Controls.Add(this.lblDescr);
		this.panDetail.Controls.Add(this.lblValue);
		this.panDetail.Controls.Add(this.dtpDate);
		this.panDetail.Controls.Add(this.txtValue);
		this.panDetail.Controls.Add(this.lblDate);
		this.panDetail.Controls.Add(this.txtDescr);
		this.panDetail.Controls.Add(this.btnOK);
		this.panDetail.Location = new System.Drawing.Point(468, 166);
		this.panDetail.Name = "panDetail";
		this.panDetail.Size = new System.Drawing.Size(431, 118);
		this.panDetail.TabIndex = 16;
		// 
		// btnSave
		// 
		this.btnSave.BackColor = System.Drawing.Color.White;
		this.btnSave.Enabled = false;
		this.btnSave.Image = ImageResources.GetArrow01A();
		this.btnSave.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.btnSave.Location = new System.Drawing.Point(6, 87);
		this.btnSave.Name = "btnSave";
		this.btnSave.Size = new System.Drawing.Size(103, 33);
		this.btnSave.TabIndex = 119;
		this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnSave.UseVisualStyleBackColor = false;
		this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
		// 
		// txtQtyUser
		// 
		this.txtQtyUser.Location = new System.Drawing.Point(6, 61);
		this.txtQtyUser.MaxLength = 50;
		this.txtQtyUser.Name = "txtQtyUser";
		this.txtQtyUser.Size = new System.Drawing.Size(125, 20);
		this.txtQtyUser.TabIndex = 17;
		// 
		// lblQtyUser
		// 
		this.lblQtyUser.AutoSize = true;
		this.lblQtyUser.Location = new System.Drawing.Point(134, 45);
		this.lblQtyUser.Name = "lblQtyUser";
		this.lblQtyUser.Size = new System.Drawing.Size(220, 13);
		this.lblQtyUser.TabIndex = 18;
		this.lblQtyUser.Text = "Is it not showed, change last printed witout this";
		// 
		// lblDescr
		// 
		this.lblDescr.AutoSize = true;
		this.lblDescr.Location = new System.Drawing.Point(3, 0);
		this.lblDescr.Name = "lblDescr";
		this.lblDescr.Size = new System.Drawing.Size(72, 13);
		this.lblDescr.TabIndex = 16;
		this.lblDescr.Text = "Adjust Reason";
		// 
		// dtpDate
		// 
		this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dtpDate.Location = new System.Drawing.Point(6, 13);
		this.dtpDate.Name = "dtpDate";
		this.dtpDate.Size = new System.Drawing.Size(125, 20);
		this.dtpDate.TabIndex = 15;
		// 
		// txtValue
		// 
		this.txtValue.Location = new System.Drawing.Point(303, 13);
		this.txtValue.Name = "txtValue";
		this.txtValue.Size = new System.Drawing.Size(114, 20);
		this.txtValue.TabIndex = 2;
		this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValueKeyPress);
		this.txtValue.Leave += new System.EventHandler(this.TxtValueLeave);
		// 
		// lblValue
		// 
		this.lblValue.AutoSize = true;
		this.lblValue.Location = new System.Drawing.Point(300, 0);
		this.lblValue.Name = "lblValue";
		this.lblValue.Size = new System.Drawing.Size(23, 13);
		this.lblValue.TabIndex = 10;
		this.lblValue.Text = "Quantity";
		// 
		// txtDescr
		// 
		this.txtDescr.Location = new System.Drawing.Point(137, 61);
		this.txtDescr.MaxLength = 50;
		this.txtDescr.Name = "txtDescr";
		this.txtDescr.Size = new System.Drawing.Size(280, 20);
		this.txtDescr.TabIndex = 3;
		// 
		// lblDate
		// 
		this.lblDate.AutoSize = true;
		this.lblDate.Location = new System.Drawing.Point(3, 45);
		this.lblDate.Name = "lblDate";
		this.lblDate.Size = new System.Drawing.Size(95, 13);
		this.lblDate.TabIndex = 7;
		this.lblDate.Text = "Quantity / Average";
		// 
		// btnOK
		// 
		this.btnOK.Location = new System.Drawing.Point(349, 87);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(68, 29);
		this.btnOK.TabIndex = 4;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
		// 
		// panLocate
		// 
		this.panLocate.BackColor = System.Drawing.SystemColors.Control;
		this.panLocate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panLocate.Controls.Add(this.cmbTo);
		this.panLocate.Controls.Add(this.lblLocate);
		this.panLocate.Controls.Add(this.btnFromTo);
		this.panLocate.Controls.Add(this.btnTo);
		this.panLocate.Controls.Add(this.btnFrom);
		this.panLocate.Controls.Add(this.lblCode);
		this.panLocate.Controls.Add(this.cmbFrom);
		this.panLocate.Location = new System.Drawing.Point(554, 19);
		this.panLocate.Name = "panLocate";
		this.panLocate.Size = new System.Drawing.Size(293, 144);
		this.panLocate.TabIndex = 118;
		this.panLocate.Visible = false;
		// 
		// cmbTo
		// 
		this.cmbTo.AllowFreeText = false;
		this.cmbTo.AllowSelect = true;
		this.cmbTo.subSetSelectIndex(-1);
		this.cmbTo.Location = new System.Drawing.Point(4, 26);
		this.cmbTo.MaximumSize = new System.Drawing.Size(534, 22);
		this.cmbTo.MinimumSize = new System.Drawing.Size(54, 22);
		this.cmbTo.Name = "cmbTo";
		this.cmbTo.Size = new System.Drawing.Size(228, 22);
		this.cmbTo.TabIndex = 125;
		// 
		// lblLocate
		// 
		this.lblLocate.AutoSize = true;
		this.lblLocate.Location = new System.Drawing.Point(1, 9);
		this.lblLocate.Name = "lblLocate";
		this.lblLocate.Size = new System.Drawing.Size(77, 13);
		this.lblLocate.TabIndex = 124;
		this.lblLocate.Text = "Starting Locate";
		// 
		// btnFromTo
		// 
		this.btnFromTo.Location = new System.Drawing.Point(46, 103);
		this.btnFromTo.Name = "btnFromTo";
		this.btnFromTo.Size = new System.Drawing.Size(55, 24);
		this.btnFromTo.TabIndex = 123;
		this.btnFromTo.Text = "OK";
		this.btnFromTo.UseVisualStyleBackColor = true;
		this.btnFromTo.Visible = false;
		// 
		// btnTo
		// 
		this.btnTo.Location = new System.Drawing.Point(134, 103);
		this.btnTo.Name = "btnTo";
		this.btnTo.Size = new System.Drawing.Size(55, 24);
		this.btnTo.TabIndex = 122;
		this.btnTo.Text = "Cancel";
		this.btnTo.UseVisualStyleBackColor = true;
		this.btnTo.Click += new System.EventHandler(this.BtnToClick);
		// 
		// btnFrom
		// 
		this.btnFrom.Location = new System.Drawing.Point(195, 103);
		this.btnFrom.Name = "btnFrom";
		this.btnFrom.Size = new System.Drawing.Size(36, 24);
		this.btnFrom.TabIndex = 121;
		this.btnFrom.Text = "OK";
		this.btnFrom.UseVisualStyleBackColor = true;
		this.btnFrom.Click += new System.EventHandler(this.BtnFromClick);
		// 
		// cmbFrom
		// 
		this.cmbFrom.AllowFreeText = false;
		this.cmbFrom.AllowSelect = true;
		this.cmbFrom.subSetSelectIndex(-1);
		this.cmbFrom.Location = new System.Drawing.Point(4, 74);
		this.cmbFrom.MaximumSize = new System.Drawing.Size(534, 22);
		this.cmbFrom.MinimumSize = new System.Drawing.Size(54, 22);
		this.cmbFrom.Name = "cmbFrom";
		this.cmbFrom.Size = new System.Drawing.Size(228, 22);
		this.cmbFrom.TabIndex = 119;
		// 
		// lblCode
		// 
		this.lblCode.AutoSize = true;
		this.lblCode.Location = new System.Drawing.Point(3, 57);
		this.lblCode.Name = "lblCode";
		this.lblCode.Size = new System.Drawing.Size(51, 13);
		this.lblCode.TabIndex = 120;
		this.lblCode.Text = "Locations";
		// 
		// t1
		// 
		this.t1.Tick += new System.EventHandler(this.T1Tick);
		// 
		// TransactionEditor
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.panLocate);
		this.Controls.Add(this.panDetail);
		this.Controls.Add(this.panSource);
		this.Name = "TransactionEditor";
		this.Size = new System.Drawing.Size(899, 288);
		this.Load += new System.EventHandler(this.PanSaveBackLoad);
		this.panSource.ResumeLayout(false);
		this.panSource.PerformLayout();
		this.panChoose.ResumeLayout(false);
		this.panChoose.PerformLayout();
		this.panDetail.ResumeLayout(false);
		this.panDetail.PerformLayout();
		this.panLocate.ResumeLayout(false);
		this.panLocate.PerformLayout();
		this.ResumeLayout(false);
	}
	#endregion
	
	// Close panel
	void BtnDoneClick(object sender, EventArgs e)
	{
		// Close panel
		this.Parent.Controls.Remove(this);
		// Parent must be set, since the control removes itself from it before disposing;
		// BtnOKClick also ends through here.
		this.Dispose();
	}
	
	void BtnOKClick(object sender, EventArgs e)
	{
		bool isValid = true;
		string errMsg = "Adjusting failed." + Environment.NewLine;
		double increaseQty = 0, decreaseQty = 0;
		string moveType = "AD";
		double value = 0;
		int newNo = 0;
		// The cmbFrom location is the one whose stock row receives increaseQty; in move mode it is
		// the receiving side.
		int toId = cmbFrom.dwnListGetId();
		// The checked mode radio decides the new stock; if none is checked the handler returns
		// before any database work and the control stays open. Add example: stock 10 plus input 3
		// gives 13.
		if (radAdd.Checked)
		{
			qty = getQty(toId);
			value = AppHelpers.ParseNumber(txtValue.Text);
			increaseQty = qty + value;
			moveType = "IN";
		}
		else if (radSub.Checked)
		{
			qty = getQty(toId);
			value = AppHelpers.ParseNumber(txtValue.Text);
	    	// Example: stock 10 and input 3 give 7; value becomes -3, so the move record stores a
	    	// signed change.
	    	increaseQty = qty - value;
	    	value = 0-value;
	    	moveType = "OU";
		}
		else if (radEqual.Checked)
		{
			qty = getQty(toId);
			// The input is the new stock itself, and value stores that same total rather than the
			// difference: stock 10 and input 4 store 4 in both.
			increaseQty = AppHelpers.ParseNumber(txtValue.Text);
	    	value = increaseQty;
	    	moveType = "UP";
		}
		else if (radChecked.Checked)
		{
			// cmbTo gives stock and cmbFrom receives it. Example: cmbTo holds 8, cmbFrom holds 2,
			// input 5 leaves cmbFrom at 7 and cmbTo at 3.
			newNo = cmbTo.dwnListGetId();
			toId = cmbFrom.dwnListGetId();
			destQty = getQty(newNo);
			qty = getQty(toId);
			value = AppHelpers.ParseNumber(txtValue.Text);
			increaseQty = qty + value;
			decreaseQty = destQty - value;
			moveType = "SC";
		}
		else {return;}
		
		string qtyUser = txtQtyUser.Text;
		// MaxLength only limits typing; BtnFromClick can fill txtDescr in code with a longer
		// caption, so both texts are capped here.
		if (qtyUser.Length > 99)	{qtyUser = qtyUser.Substring(0, 99);}
    	string descr = txtDescr.Text;
		if (descr.Length > 250)	{descr = descr.Substring(0, 250);}
		
		
		IDbConnection dbConn = DatabaseHelper.Connect();
    	IDbCommand dbCmd = DatabaseHelper.CreateCommand(dbConn);
    	// The getQty reads above ran on their own connections before this transaction began;
    	// everything below commits or rolls back together.
    	dbCmd.Transaction = dbConn.BeginTransaction();
    	try
    	{
	    	// The stock row is keyed by item reference and location; when the update touches no
	    	// row, one is inserted instead.
	    	dbCmd.CommandText = "update inv_item_in_stocks set qty = " + AppHelpers.ToSqlNumber(increaseQty)
	        				+ ", modifby = " + AppHelpers.ToSqlNumber(AppHelpers.WorkingID) + ", modifdate = now()"
	        				+ " where Reference = " + workingId + " and itemindex = " + cmbFrom.dwnListGetId();
	        if (dbCmd.ExecuteNonQuery() < 1)
	        {
	        	dbCmd.CommandText = "insert into inv_item_in_stocks (Reference, itemindex, qty, createby, modifby) values ("
	            					+ workingId + "," + toId + ",@qty," + AppHelpers.ToSqlNumber(AppHelpers.WorkingID) + ",0)";
	        	// Clearing before and after keeps @qty from staying attached to the statements
	        	// that follow.
	        	dbCmd.Parameters.Clear();
	        	AddParam(dbCmd, "@qty", increaseQty);
	        	dbCmd.ExecuteNonQuery();
	        	dbCmd.Parameters.Clear();
	        }
			// In move mode the giving location's row is updated or inserted the same way with
			// decreaseQty.
			if (radChecked.Checked)
			{
		    	dbCmd.CommandText = "update inv_item_in_stocks set qty = " + AppHelpers.ToSqlNumber(decreaseQty)
		        					+ ", modifby = " + AppHelpers.ToSqlNumber(AppHelpers.WorkingID) + ", modifdate = now()"
		        					+ " where Reference = " + workingId + " and itemindex = " + newNo;
		        if (dbCmd.ExecuteNonQuery() < 1)
		        {
		        	dbCmd.CommandText = "insert into inv_item_in_stocks (Reference, itemindex, qty, createby, modifby) values ("
		            					+ workingId + "," + newNo + "," + AppHelpers.ToSqlNumber(decreaseQty) + "," + AppHelpers.ToSqlNumber(AppHelpers.WorkingID) + ",0)";
		        	dbCmd.ExecuteNonQuery();
		        }
			}
	        // The qty column gets value (signed for OU, the new total for UP) and destQty gets the
	        // stock read before the change.
	        dbCmd.CommandText = "insert into inv_item_move (Reference, moveDate, moveType, moveDescr"
	            				+ ", qty, qtyUser, destQty"
	            				+ ", createby, modifby) values ("
	            				+ workingId + ",'" + AppHelpers.ToSqlDate(dtpDate) + "','" + moveType + "',@descr"
	            				+ "," + AppHelpers.ToSqlNumber(value) + ",@qtyUser," + AppHelpers.ToSqlNumber(qty)
	            				+ "," + AppHelpers.ToSqlNumber(AppHelpers.WorkingID) + ",0)";
	        dbCmd.Parameters.Clear();
	        AddParam(dbCmd, "@qtyUser", qtyUser);
	        AddParam(dbCmd, "@descr", descr);
	        dbCmd.ExecuteNonQuery();
	        // Move mode writes a second record with the same value and type but the cmbTo stock in
	        // destQty.
	        if (radChecked.Checked)
	        {
		        dbCmd.CommandText = "insert into inv_item_move (Reference, moveDate, moveType, moveDescr"
		            				+ ", qty, qtyUser, destQty"
		            				+ ", createby, modifby) values ("
		            				+ workingId + ",'" + AppHelpers.ToSqlDate(dtpDate) + "','" + moveType + "',@descr"
		            				+ "," + AppHelpers.ToSqlNumber(value) + ",@qtyUser," + AppHelpers.ToSqlNumber(destQty)
		            				+ "," + AppHelpers.ToSqlNumber(AppHelpers.WorkingID) + ",0)";
		        dbCmd.Parameters.Clear();
		        AddParam(dbCmd, "@qtyUser", qtyUser);
		        AddParam(dbCmd, "@descr", descr);
		        dbCmd.ExecuteNonQuery();
	        }
	        dbCmd.Parameters.Clear();
	        // A false result is turned into an exception so the catch also rolls back the stock
	        // and move rows written above.
	        if (AppHelpers.UpdateWorkingAverage(dbCmd, workingId) == false)
	        {
	        	throw new InvalidOperationException("Setup average for this item code, no UOM/unit equal setup 1:1");
	        }
			dbCmd.Transaction.Commit();
    	}
    	catch(Exception ex)
    	{
    		// Any failure above is rolled back and its message appended to errMsg for the box
    		// shown below.
    		dbCmd.Transaction.Rollback();
    		isValid = false;
    		errMsg += " - " + ex.Message;
		}
		DatabaseHelper.CloseConnection(dbConn);
		if (isValid == false)
		{
			MessageBox.Show(errMsg);
		}
		else
		{
			// Only after a commit is the item reloaded into memory and an Items parent brought to
			// the front.
			AppHelpers.FormDetail.ToInvItemOnMemory(workingId);
			if (Parent is newMRP.Items)
			{
				((newMRP.Items)Parent).ComeTofront();
			}
		}
		// Success and failure both close and dispose the control, so a failed adjustment must be
		// started again.
		BtnDoneClick(null, null);
	}
	
	// ADD
	void RadAddCheckedChanged(object sender, EventArgs e)
	{
		// CheckedChanged also fires for the radio being unchecked; only the newly checked one
		// updates the label and input.
		if (radAdd.Checked == false) {return;}
		lblValue.Text = "Added New Quantity";
		txtValue.Text = string.Empty;
		panDetail.Visible = true;
	}
	
	// OUT
	void RadSubCheckedChanged(object sender, EventArgs e)
	{
		if (radSub.Checked == false) {return;}
		lblValue.Text = "Quantity Going Out";
		txtValue.Text = string.Empty;
		panDetail.Visible = !radChecked.Checked;
	}
	
	// CHANGE
	void RadEqualCheckedChanged(object sender, EventArgs e)
	{
		if (radEqual.Checked == false) {return;}
		lblValue.Text = "New Quantity";
		// Equal mode starts from the value held in qty instead of an empty box.
		txtValue.Text = qty + "";
		panDetail.Visible = !radChecked.Checked;
	}
	
	// Choose On-Stock-Checked
	void RadCheckedCheckedChanged(object sender, EventArgs e)
	{
		// In move mode the details stay disabled until BtnFromClick accepts two different
		// locations; leaving move mode enables them again.
		panDetail.Visible = true;
		panDetail.Enabled = !radChecked.Checked;
		// Entering move mode shows the location panel at radAdd's left and hides btnSave; leaving
		// it resets the caption BtnFromClick extended and clears the description it may have
		// filled.
		if (radChecked.Checked == true)
		{
			panLocate.Left = radAdd.Left;
			panLocate.Visible = true;
			lblValue.Text = "Quantity Moving";
			txtValue.Text = string.Empty;
			btnSave.Visible = false;
		}
		else
		{
			panLocate.Visible = false;
			panLocate.BringToFront();
			lblValue.Text = "Quantity";
			txtValue.Text = string.Empty;
			btnSave.Visible = AppHelpers.AllowUpdate;
			txtDescr.Text = string.Empty;
			radChecked.Text = "On-Stock-Checked";
		}
	}
	
	void PanSaveBackLoad(object sender, EventArgs e)
	{
		// The designer places panDetail and panLocate right of panSource; here the control shrinks
		// to panSource's width and the panels move over it, so they show only when made visible.
		Width = panSource.Width;
		
		panDetail.Left = panChoose.Left;
		panDetail.Width = panChoose.Width;
		panDetail.Visible = false;
		panLocate.Left = radAdd.Left;
		panLocate.Visible = false;
		// Move mode is offered only when AllowUpdate is set.
		radChecked.Visible = AppHelpers.AllowUpdate;
		// Loading the locations is left to the first timer tick.
		t1.Enabled = true;
	}
	
	// value of textbox is numeric
	void TxtValueKeyPress(object sender, KeyPressEventArgs e)
	{
		// Backspace (8), digits and a single decimal separator pass; any other key, or a second
		// separator, is cancelled by setting KeyChar to '\0'.
		if (e.KeyChar == 8 || Char.IsNumber(e.KeyChar) == true || e.KeyChar == AppHelpers.DecimalSeparator)
		{
			if (e.KeyChar == AppHelpers.DecimalSeparator && ((TextBox)sender).Text.IndexOf(AppHelpers.DecimalSeparator) > -1) {e.KeyChar = '\0';}
		}
		else {e.KeyChar = '\0';}
	}
	// justify number
	void TxtValueLeave(object sender, EventArgs e)
	{
		txtValue.Text = AppHelpers.NumberAsStr(txtValue.Text ?? string.Empty, ".");
	}
	void BtnToClick(object sender, EventArgs e)
	{
		panLocate.Visible = false;
		cmbTo.subSetSelectIndex(toIdx);
		cmbFrom.subSetSelectIndex(fromIdx);
		radAdd.Checked = false;
		radSub.Checked = false;
		radEqual.Checked = false;
		// Unchecking radChecked runs RadCheckedCheckedChanged, which shows panDetail, so panDetail
		// must be hidden again afterwards.
		radChecked.Checked = false;
		panDetail.Visible = false;
		panLocate.Visible = false;
		btnOK.Enabled = true;
	}
	void LoadListing()
	{
		string varCmpName = string.Empty;
		cmbFrom.subClearItems();
		IDbConnection dbConn = DatabaseHelper.Connect();
		IDbCommand dbCmd = DatabaseHelper.CreateCommand(dbConn);
		// Only locations with p_master 0 and p_do 1 are listed, ordered by name.
		dbCmd.CommandText = "select code,name,p_locationfrom,p_locationto,p_description from pr_locations where p_master = 0 and p_do = 1 order by name";
		int varIValue = -1;
		Int32 candidAndEvent = -1;
		IDataReader idr = dbCmd.ExecuteReader();
        while (idr.Read())
        {
            // Each entry's value is p_locationto as an integer; its text is p_description, or name
            // when the description is blank.
            varIValue = (int)AppHelpers.ParseNumber(idr["p_locationto"] + "");
        	varCmpName = (idr["p_description"] + "").Trim();
        	if (varCmpName == string.Empty)
        	{
        		varCmpName = (idr["name"] + "").Trim();
        	}
        	cmbFrom.subAddItem(varCmpName, varIValue);
        	cmbTo.subAddItem(varCmpName, varIValue);
        	// A later match overwrites an earlier one, so the last location whose value is 1 or
        	// uomId is preselected in both pickers.
        	if (varIValue == 1 || varIValue == uomId)
        	{
        		candidAndEvent = cmbFrom.itemCount() - 1;
        	}
        }
        DatabaseHelper.CloseConnection(dbConn);
        if (candidAndEvent > -1)
        {
			cmbFrom.subSetSelectIndex(candidAndEvent);
			cmbTo.subSetSelectIndex(candidAndEvent);
			btnSave.Visible = AppHelpers.AllowUpdate;
        }
        else if (cmbFrom.itemCount() > 0)
        {
			cmbFrom.subSetSelectIndex(0);
			cmbTo.subSetSelectIndex(0);
        }
		toIdx = cmbTo.dwnListGetValue();
		fromIdx = cmbFrom.dwnListGetValue();
	}
	private void T1Tick(object sender, EventArgs e)
	{
		// Disabling first makes the listing load only once.
		t1.Enabled = false;
		LoadListing();
		AppHelpers.SetupEditButton(btnSave, uomId);
		if (needChecked == true)
		{
			// Checking radChecked here runs RadCheckedCheckedChanged, opening the location panel
			// in move mode.
			radChecked.Checked = true;
		}
	}
	// The location button opens the location choice outside move mode; BtnFromClick or BtnToClick
	// closes it again.
	void BtnSaveClick(object sender, EventArgs e)
	{
		panLocate.Left = radAdd.Left;
		panLocate.Visible = true;
		panLocate.BringToFront();
		// OK stays disabled until BtnFromClick or BtnToClick closes the panel.
		btnOK.Enabled = false;
	}
	void BtnFromClick(object sender, EventArgs e)
	{
		if (radChecked.Checked == true)
		{
			// Locations are compared by displayed text, so two entries with the same text are also
			// refused.
			if (cmbTo.Text == cmbFrom.Text)
			{
				// Unchecking leaves move mode through RadCheckedCheckedChanged, which hides the
				// location panel and clears the description.
				radChecked.Checked = false;
				MessageBox.Show("You should locate to in between different warehouse locate");
				cmbTo.subSetSelectIndex(toIdx);
				cmbFrom.subSetSelectIndex(fromIdx);
				return;
			}
			toIdx = cmbTo.dwnListGetValue();
			fromIdx = cmbFrom.dwnListGetValue();
			panLocate.Visible = false;
			// The caption names cmbTo as source and cmbFrom as destination, matching how
			// BtnOKClick subtracts from cmbTo and adds to cmbFrom.
			radChecked.Text = "On-Stock-Checked: From " + cmbTo.Text + " To " + cmbFrom.Text;
			if (txtDescr.Text == string.Empty)
			{
				txtDescr.Text = radChecked.Text;
			}
			panDetail.Enabled = true;
		}
		else
		{
			panLocate.Visible = false;
			btnOK.Enabled = true;
			toIdx = cmbTo.dwnListGetValue();
			fromIdx = cmbFrom.dwnListGetValue();
		}
	}
	private static void AddParam(IDbCommand cmd, string name, object value)
	{
		// The command creates the parameter, so it matches whatever provider DatabaseHelper
		// connected with.
		IDbDataParameter p = cmd.CreateParameter();
		p.ParameterName = name;
		p.Value = value;
		cmd.Parameters.Add(p);
	}
	double getQty(int locationId)
	{
		IDbConnection dbConn = DatabaseHelper.Connect();
		IDbCommand dbCmd = DatabaseHelper.CreateCommand(dbConn);
		dbCmd.CommandText = "select qty from inv_item_in_stocks where Reference = " + workingId + " and itemindex = " + locationId;
		// With no stock row ExecuteScalar yields null, which becomes an empty string before
		// ParseNumber.
		double varValue = AppHelpers.ParseNumber(dbCmd.ExecuteScalar() + "");
		DatabaseHelper.CloseConnection(dbConn);
		return varValue;
	}
}
