using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

public sealed partial class RecordListControl : System.Windows.Forms.UserControl
{
    //UserControl overrides dispose to clean up the component list.
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;

    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordListControl));
        this.dgv = new System.Windows.Forms.DataGridView();
        this.btnFilterShow = new System.Windows.Forms.Button();
        this.pnlCategoryFilter = new System.Windows.Forms.Panel();
        this.btnFilter4Cancel = new System.Windows.Forms.Button();
        this.btnFilter4Ok = new System.Windows.Forms.Button();
        this.lblXXX = new System.Windows.Forms.Label();
        this.cbCategoryFilter = new ComboPicker();
        this.refreshTmr = new System.Windows.Forms.Timer(this.components);
        this.xx = new System.Windows.Forms.Button();
        this.cellMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.cmDocument = new System.Windows.Forms.ToolStripMenuItem();
        this.cmM02 = new System.Windows.Forms.ToolStripSeparator();
        this.cmAddComment = new System.Windows.Forms.ToolStripMenuItem();
        this.cmSplit = new System.Windows.Forms.ToolStripMenuItem();
        this.cmM01 = new System.Windows.Forms.ToolStripSeparator();
        this.cbCloseOrders = new System.Windows.Forms.RadioButton();
        this.cbAllOrders = new System.Windows.Forms.RadioButton();
        this.cmdRefresh = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
        this.pnlCategoryFilter.SuspendLayout();
        this.cellMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // dgv
        // 
        this.dgv.AllowUserToAddRows = false;
        this.dgv.AllowUserToDeleteRows = false;
        this.dgv.AllowUserToResizeRows = false;
        this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgv.EnableHeadersVisualStyles = false;
        this.dgv.Location = new System.Drawing.Point(3, 28);
        this.dgv.Name = "dgv";
        this.dgv.ReadOnly = true;
        this.dgv.RowHeadersVisible = false;
        this.dgv.Size = new System.Drawing.Size(681, 380);
        this.dgv.TabIndex = 0;
        this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
        this.dgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.cmDoubleClick);
        this.dgv.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseClick);
        this.dgv.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgv_ColumnWidthChanged);
        // 
        // btnFilterShow
        // 
        this.btnFilterShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnFilterShow.AutoSize = true;
        this.btnFilterShow.BackColor = System.Drawing.Color.White;
        this.btnFilterShow.Image = ImageResources.GetArrow01A();
        this.btnFilterShow.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
        this.btnFilterShow.Location = new System.Drawing.Point(3, 414);
        this.btnFilterShow.Name = "btnFilterShow";
        this.btnFilterShow.Size = new System.Drawing.Size(88, 31);
        this.btnFilterShow.TabIndex = 120;
        this.btnFilterShow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnFilterShow.UseVisualStyleBackColor = false;
        this.btnFilterShow.Click += new System.EventHandler(this.btnFilterShow_Click);
        // 
        // pnlCategoryFilter
        // 
        this.pnlCategoryFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.pnlCategoryFilter.BackColor = System.Drawing.SystemColors.Control;
        this.pnlCategoryFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlCategoryFilter.Controls.Add(this.btnFilter4Cancel);
        this.pnlCategoryFilter.Controls.Add(this.btnFilter4Ok);
        this.pnlCategoryFilter.Controls.Add(this.lblXXX);
        this.pnlCategoryFilter.Controls.Add(this.cbCategoryFilter);
        this.pnlCategoryFilter.Location = new System.Drawing.Point(97, 360);
        this.pnlCategoryFilter.Name = "pnlCategoryFilter";
        this.pnlCategoryFilter.Size = new System.Drawing.Size(237, 85);
        this.pnlCategoryFilter.TabIndex = 119;
        this.pnlCategoryFilter.Visible = false;
        // 
        // btnFilter4Cancel
        // 
        this.btnFilter4Cancel.Location = new System.Drawing.Point(137, 50);
        this.btnFilter4Cancel.Name = "btnFilter4Cancel";
        this.btnFilter4Cancel.Size = new System.Drawing.Size(55, 24);
        this.btnFilter4Cancel.TabIndex = 122;
        this.btnFilter4Cancel.Text = "Cancel";
        this.btnFilter4Cancel.UseVisualStyleBackColor = true;
        this.btnFilter4Cancel.Click += new System.EventHandler(this.btnFilter4Cancel_Click);
        // 
        // btnFilter4Ok
        // 
        this.btnFilter4Ok.Location = new System.Drawing.Point(196, 50);
        this.btnFilter4Ok.Name = "btnFilter4Ok";
        this.btnFilter4Ok.Size = new System.Drawing.Size(36, 24);
        this.btnFilter4Ok.TabIndex = 121;
        this.btnFilter4Ok.Text = "Ok";
        this.btnFilter4Ok.UseVisualStyleBackColor = true;
        this.btnFilter4Ok.Click += new System.EventHandler(this.btnFilter4Ok_Click);
        // 
        // lblXXX
        // 
        this.lblXXX.AutoSize = true;
        this.lblXXX.Location = new System.Drawing.Point(2, 5);
        this.lblXXX.Name = "lblXXX";
        this.lblXXX.Size = new System.Drawing.Size(86, 13);
        this.lblXXX.TabIndex = 120;
        this.lblXXX.Text = "Category Filter :";
        // 
        // cbCategoryFilter
        // 
        this.cbCategoryFilter.AllowFreeText = false;
        this.cbCategoryFilter.AllowSelect = true;
        this.cbCategoryFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cbCategoryFilter.subSetSelectIndex(-1);
        this.cbCategoryFilter.Location = new System.Drawing.Point(4, 21);
        this.cbCategoryFilter.MaximumSize = new System.Drawing.Size(534, 22);
        this.cbCategoryFilter.MinimumSize = new System.Drawing.Size(54, 22);
        this.cbCategoryFilter.Name = "cbCategoryFilter";
        this.cbCategoryFilter.Size = new System.Drawing.Size(228, 22);
        this.cbCategoryFilter.TabIndex = 119;
        // 
        // refreshTmr
        // 
        this.refreshTmr.Tick += new System.EventHandler(this.refreshTmr_Tick);
        // 
        // xx
        // 
        this.xx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.xx.Location = new System.Drawing.Point(690, 369);
        this.xx.Name = "xx";
        this.xx.Size = new System.Drawing.Size(42, 39);
        this.xx.TabIndex = 121;
        this.xx.Text = "Go";
        this.xx.UseVisualStyleBackColor = true;
        this.xx.Visible = false;
        this.xx.Click += new System.EventHandler(this.xx_Click);
        // 
        // cellMenu
        // 
        this.cellMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.cmDocument,
        this.cmM02,
        this.cmAddComment,
        this.cmSplit,
        this.cmM01});
        this.cellMenu.Name = "cellMenu";
        this.cellMenu.Size = new System.Drawing.Size(131, 82);
        // 
        // cmDocument
        // 
        this.cmDocument.Name = "cmDocument";
        this.cmDocument.Size = new System.Drawing.Size(130, 22);
        this.cmDocument.Text = "Show Document";
        this.cmDocument.Click += new System.EventHandler(this.cmDocument_Click);
        // 
        // cmM02
        // 
        this.cmM02.Name = "cmM02";
        this.cmM02.Size = new System.Drawing.Size(127, 6);
        // 
        // cmAddComment
        // 
        this.cmAddComment.Name = "cmAddComment";
        this.cmAddComment.Size = new System.Drawing.Size(130, 22);
        this.cmAddComment.Text = "置入單據備註";
        this.cmAddComment.Click += new System.EventHandler(this.cmAddComment_Click);
        // 
        // cmSplit
        // 
        this.cmSplit.Name = "cmSplit";
        this.cmSplit.Size = new System.Drawing.Size(130, 22);
        this.cmSplit.Text = "Split Approve";
        this.cmSplit.Click += new System.EventHandler(this.cmSplit_Click);
        // 
        // cmM01
        // 
        this.cmM01.Name = "cmM01";
        this.cmM01.Size = new System.Drawing.Size(127, 6);
        // 
        // cbCloseOrders
        // 
        this.cbCloseOrders.AutoSize = true;
        this.cbCloseOrders.Checked = true;
        this.cbCloseOrders.Location = new System.Drawing.Point(3, 5);
        this.cbCloseOrders.Name = "cbCloseOrders";
        this.cbCloseOrders.Size = new System.Drawing.Size(202, 17);
        this.cbCloseOrders.TabIndex = 122;
        this.cbCloseOrders.TabStop = true;
        this.cbCloseOrders.Text = "Approved and closed order detail";
        this.cbCloseOrders.UseVisualStyleBackColor = true;
        // 
        // cbAllOrders
        // 
        this.cbAllOrders.AutoSize = true;
        this.cbAllOrders.Location = new System.Drawing.Point(235, 5);
        this.cbAllOrders.Name = "cbAllOrders";
        this.cbAllOrders.Size = new System.Drawing.Size(186, 17);
        this.cbAllOrders.TabIndex = 123;
        this.cbAllOrders.Text = "Include unapproved order detail";
        this.cbAllOrders.UseVisualStyleBackColor = true;
        this.cbAllOrders.CheckedChanged += new System.EventHandler(this.cbAllOrders_CheckedChanged);
        // 
        // cmdRefresh
        // 
        this.cmdRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.cmdRefresh.BackColor = System.Drawing.Color.White;
        this.cmdRefresh.Image = ((System.Drawing.Image)(resources.GetObject("cmdRefresh.Image")));
        this.cmdRefresh.Location = new System.Drawing.Point(688, 28);
        this.cmdRefresh.Name = "cmdRefresh";
        this.cmdRefresh.Size = new System.Drawing.Size(44, 44);
        this.cmdRefresh.TabIndex = 129;
        this.cmdRefresh.UseVisualStyleBackColor = false;
        this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
        // 
        // RecordListControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.cmdRefresh);
        this.Controls.Add(this.cbAllOrders);
        this.Controls.Add(this.cbCloseOrders);
        this.Controls.Add(this.xx);
        this.Controls.Add(this.btnFilterShow);
        this.Controls.Add(this.pnlCategoryFilter);
        this.Controls.Add(this.dgv);
        this.Name = "q";
        this.Size = new System.Drawing.Size(735, 442);
        this.Load += new System.EventHandler(this.UserControl_Load);
        ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
        this.pnlCategoryFilter.ResumeLayout(false);
        this.pnlCategoryFilter.PerformLayout();
        this.cellMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    internal DataGridView dgv;
    internal Button btnFilterShow;
    internal Panel pnlCategoryFilter;
    internal Label lblXXX;
    internal ComboPicker cbCategoryFilter;
    internal System.Windows.Forms.Button btnFilter4Ok;
    internal System.Windows.Forms.Button btnFilter4Cancel;
    internal System.Windows.Forms.Timer refreshTmr;
    internal System.Windows.Forms.Button xx;
    internal System.Windows.Forms.ContextMenuStrip cellMenu;
    internal System.Windows.Forms.ToolStripMenuItem cmDocument;
    internal System.Windows.Forms.ToolStripSeparator cmM02;
    internal System.Windows.Forms.ToolStripMenuItem cmAddComment;
    internal System.Windows.Forms.ToolStripMenuItem cmSplit;
    internal System.Windows.Forms.ToolStripSeparator cmM01;
    internal System.Windows.Forms.RadioButton cbCloseOrders;
    internal System.Windows.Forms.RadioButton cbAllOrders;
    private System.Windows.Forms.Button cmdRefresh;
}
