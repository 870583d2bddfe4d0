/*
 * Shows the links stored in table adjuntas for one history id, lets the user add, change or hide
 * them, and writes them back when a caller passes a command to SaveRows. On Load the control hides
 * itself while LoadRows fills a three-column grid (menu button, link, date), then shows it; with
 * openDirectly and exactly one row it opens that link and removes itself instead. Clicking the
 * link column hands the text to OpenLink, which launches it through ShellExecute. Every edit
 * raises the shared changed flag through NotifyChanged, and deleted rows stay hidden in the grid
 * until SaveRows drops them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
public sealed class RecentPathPanel : UserControl {
    private System.ComponentModel.IContainer components;
    private Panel mainPanel;
    private Button closeButton;
    private DataGridView linksGrid;
    private TextBox pathTextBox;
    private Button addButton;
    private Button acceptButton;
    private Label hintLabel;
    private Button browseButton;
    private ContextMenuStrip rowMenu;
    private ToolStripMenuItem deleteMenuItem;
    private Label addLabel;
    private ToolStripMenuItem changeMenuItem;
    private TextBox movingTextBox;
    private Button cancelButton;
    /// <summary>
    /// Key used as fkhistorial when loading; SaveRows replaces it with the id it saved under.
    /// </summary>
    int historyId;
    /// <summary>
    /// When true the first column and add controls are hidden, the close button shows, and a single
    /// stored link is opened at once.
    /// </summary>
    bool openDirectly;
    bool changed;
    /// <summary>
    /// Tells AcceptButton_Click to overwrite the current row instead of appending; set by
    /// ChangeMenuItem_Click, cleared by ResetEditor.
    /// </summary>
    bool editingExisting;
    [DllImport("Shell32.dll", EntryPoint = "ShellExecute")]
    private static extern int ShellExecute(uint hwnd, string operation, string file, string parameters, string directory, uint showCommand);
    /// <summary>
    /// The height rule leaves the grid's top margin at the bottom as well: 239 - 3 * 2 = 233.
    /// </summary>
    public RecentPathPanel(int historyId, bool openDirectly) {
        InitializeComponent();
        this.historyId = historyId;
        this.openDirectly = openDirectly;
        if (!this.openDirectly) {
            BackColor = mainPanel.BackColor;
            closeButton.Visible = false;
        } else {
            addButton.Visible = false;
            addLabel.Visible = false;
        }
        linksGrid.Height = mainPanel.Height - linksGrid.Top * 2;
    }
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        this.mainPanel = new System.Windows.Forms.Panel();
        this.movingTextBox = new System.Windows.Forms.TextBox();
        this.addButton = new System.Windows.Forms.Button();
        this.addLabel = new System.Windows.Forms.Label();
        this.linksGrid = new System.Windows.Forms.DataGridView();
        this.acceptButton = new System.Windows.Forms.Button();
        this.hintLabel = new System.Windows.Forms.Label();
        this.browseButton = new System.Windows.Forms.Button();
        this.pathTextBox = new System.Windows.Forms.TextBox();
        this.cancelButton = new System.Windows.Forms.Button();
        this.closeButton = new System.Windows.Forms.Button();
        this.rowMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.changeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.linksGrid)).BeginInit();
        this.rowMenu.SuspendLayout();
        this.SuspendLayout();
        //
        // panel1
        //
        this.mainPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.mainPanel.BackColor = System.Drawing.SystemColors.Control;
        this.mainPanel.Controls.Add(this.movingTextBox);
        this.mainPanel.Controls.Add(this.addButton);
        this.mainPanel.Controls.Add(this.addLabel);
        this.mainPanel.Controls.Add(this.linksGrid);
        this.mainPanel.Controls.Add(this.acceptButton);
        this.mainPanel.Controls.Add(this.hintLabel);
        this.mainPanel.Controls.Add(this.browseButton);
        this.mainPanel.Controls.Add(this.pathTextBox);
        this.mainPanel.Controls.Add(this.cancelButton);
        this.mainPanel.Location = new System.Drawing.Point(3, 19);
        this.mainPanel.Name = "panel1";
        this.mainPanel.Size = new System.Drawing.Size(622, 239);
        this.mainPanel.TabIndex = 0;
        //
        // txttabla
        //
        this.movingTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.movingTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.movingTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.movingTextBox.ForeColor = System.Drawing.Color.Blue;
        this.movingTextBox.Location = new System.Drawing.Point(25, 91);
        this.movingTextBox.Name = "txttabla";
        this.movingTextBox.Size = new System.Drawing.Size(384, 13);
        this.movingTextBox.TabIndex = 21;
        this.movingTextBox.Visible = false;
        //
        // cmdadjunta
        //
        this.addButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.addButton.BackColor = System.Drawing.Color.White;
        this.addButton.Image = ImageResources.GetArrow();
        this.addButton.Location = new System.Drawing.Point(577, 109);
        this.addButton.Name = "cmdadjunta";
        this.addButton.Size = new System.Drawing.Size(42, 42);
        this.addButton.TabIndex = 16;
        this.addButton.UseVisualStyleBackColor = false;
        this.addButton.Click += new System.EventHandler(this.AddButton_Click);
        //
        // label1
        //
        this.addLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.addLabel.Location = new System.Drawing.Point(577, 152);
        this.addLabel.Name = "label1";
        this.addLabel.Size = new System.Drawing.Size(42, 29);
        this.addLabel.TabIndex = 20;
        this.addLabel.Text = "O";
        this.addLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        // grdadjuntas
        //
        this.linksGrid.AllowUserToAddRows = false;
        this.linksGrid.AllowUserToDeleteRows = false;
        this.linksGrid.AllowUserToResizeRows = false;
        this.linksGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.linksGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.linksGrid.EnableHeadersVisualStyles = false;
        this.linksGrid.Location = new System.Drawing.Point(3, 3);
        this.linksGrid.Name = "grdadjuntas";
        this.linksGrid.RowHeadersVisible = false;
        this.linksGrid.Size = new System.Drawing.Size(568, 177);
        this.linksGrid.TabIndex = 1;
        this.linksGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.LinksGrid_CellBeginEdit);
        this.linksGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LinksGrid_CellClick);
        this.linksGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.LinksGrid_ColumnWidthChanged);
        //
        // cmdaceptar
        //
        this.acceptButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.acceptButton.Location = new System.Drawing.Point(480, 212);
        this.acceptButton.Name = "cmdaceptar";
        this.acceptButton.Size = new System.Drawing.Size(38, 20);
        this.acceptButton.TabIndex = 19;
        this.acceptButton.Text = "OK";
        this.acceptButton.UseVisualStyleBackColor = true;
        this.acceptButton.Visible = false;
        this.acceptButton.Click += new System.EventHandler(this.AcceptButton_Click);
        //
        // label6
        //
        this.hintLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.hintLabel.AutoSize = true;
        this.hintLabel.Location = new System.Drawing.Point(3, 183);
        this.hintLabel.Name = "label6";
        this.hintLabel.Size = new System.Drawing.Size(339, 26);
        this.hintLabel.TabIndex = 18;
        this.hintLabel.Text = "Dir. o URL. para aadir enlaces a los registros adjuntados";
        //
        // cmdbuscar
        //
        this.browseButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.browseButton.Location = new System.Drawing.Point(520, 189);
        this.browseButton.Name = "cmdbuscar";
        this.browseButton.Size = new System.Drawing.Size(50, 20);
        this.browseButton.TabIndex = 17;
        this.browseButton.Text = "Search";
        this.browseButton.UseVisualStyleBackColor = true;
        this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
        //
        // txtadjunta
        //
        this.pathTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.pathTextBox.Location = new System.Drawing.Point(6, 212);
        this.pathTextBox.Name = "txtadjunta";
        this.pathTextBox.Size = new System.Drawing.Size(468, 20);
        this.pathTextBox.TabIndex = 0;
        this.pathTextBox.TextChanged += new System.EventHandler(this.PathTextBox_TextChanged);
        //
        // cmdcancelar
        //
        this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.cancelButton.Location = new System.Drawing.Point(520, 212);
        this.cancelButton.Name = "cmdcancelar";
        this.cancelButton.Size = new System.Drawing.Size(50, 20);
        this.cancelButton.TabIndex = 22;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
        //
        // cmdcerrar
        //
        this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.closeButton.Location = new System.Drawing.Point(589, -4);
        this.closeButton.Name = "cmdcerrar";
        this.closeButton.Size = new System.Drawing.Size(35, 22);
        this.closeButton.TabIndex = 4;
        this.closeButton.Text = "X";
        this.closeButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.closeButton.UseVisualStyleBackColor = false;
        this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
        //
        // mnuVisitar
        //
        this.rowMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.changeMenuItem,
        this.deleteMenuItem});
        this.rowMenu.Name = "mnuVisitar";
        this.rowMenu.Size = new System.Drawing.Size(118, 48);
        this.changeMenuItem.Name = "mnucambiar";
        this.changeMenuItem.Size = new System.Drawing.Size(117, 22);
        this.changeMenuItem.Text = "Change";
        this.changeMenuItem.Click += new System.EventHandler(this.ChangeMenuItem_Click);
        //
        // mnueliminar
        //
        this.deleteMenuItem.Name = "mnueliminar";
        this.deleteMenuItem.Size = new System.Drawing.Size(117, 22);
        this.deleteMenuItem.Text = "Delete";
        this.deleteMenuItem.Click += new System.EventHandler(this.DeleteMenuItem_Click);
        //
        // Links
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.mainPanel);
        this.Name = "Links";
        this.Size = new System.Drawing.Size(628, 261);
        this.Load += new System.EventHandler(this.RecentPathPanel_Load);
        this.mainPanel.ResumeLayout(false);
        this.mainPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.linksGrid)).EndInit();
        this.rowMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }




	/// <summary>
	/// Propagates only a true value, and only when the parent is named "pnlmontar"; the editor
	/// three levels up is cast to ItemEditor and any failure there is swallowed.
	/// </summary>
	public void NotifyChanged( bool value) {
		changed = value;
        if (changed && Parent.Name == "pnlmontar")
        {
            try
            {
                ((ItemEditor)Parent.Parent.Parent).MarkChanged();
            }
            catch { }
        }
	}

	public bool HasChanges() {
		return changed;
	}

	public int CountRows() {
		return linksGrid.Rows.Count;
	}

	/// <summary>
	/// The grid was added to the panel before the hint label, path box and their buttons, so it
	/// lies above them; at full height it covers them, and in edit mode it stops 5 px above the
	/// hint (183 - 3 - 5 = 175) to reveal them.
	/// </summary>
	private void SetEditMode( bool editing) {
		if (editing) {
			linksGrid.Height = hintLabel.Top - linksGrid.Top - 5;
		} else if (!editing) {
			linksGrid.Height = mainPanel.Height - linksGrid.Top * 2;
		}
	}

	/// <summary>
	/// Columns are rebuilt on every call and rows are indexed by a local counter, so the grid is
	/// cleared first to keep that counter in step with Rows.
	/// </summary>
	private void LoadRows() {
		AppHelpers.SetWaitCursor(true);
		int row = 0;
		linksGrid.Rows.Clear();
		linksGrid.ColumnCount = 3;
		linksGrid.Columns[0].Width = 25;
		if (openDirectly) {
			linksGrid.Columns[0].Visible = false;
		}
		linksGrid.Columns[2].HeaderText = "Date";
		linksGrid.Columns[2].Width = 120;
		linksGrid.Columns[1].HeaderText = "Link";
		linksGrid.Columns[1].Width = 250;
		linksGrid.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
		linksGrid.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		System.Data.IDbConnection connection = DatabaseHelper.Connect();
		System.Data.IDbCommand command = DatabaseHelper.CreateCommand( connection);
		command.CommandText = "select * from adjuntas where fkhistorial=" + historyId;
		System.Data.IDataReader reader = command.ExecuteReader();
		while ( reader.Read()) {
			linksGrid.Rows.Add();
			linksGrid[0, row] = new System.Windows.Forms.DataGridViewButtonCell();
			linksGrid[0, row].Value = "ðŸ“‹";
			linksGrid[1, row] = new System.Windows.Forms.DataGridViewLinkCell();
			linksGrid[1, row].Value = "" + reader["adjunta"];
			linksGrid[2, row].Value = "" + reader["fecha"];
			row++;
		}
		DatabaseHelper.CloseConnection( connection);
		// Auto-opening closes the control through CloseButton_Click, which removes it from its
		// parent and disposes it; otherwise it becomes visible after being hidden by the Load
		// handler.
		if (openDirectly && linksGrid.RowCount == 1) {
			OpenLink( "" + linksGrid[1, 0].Value);
			CloseButton_Click( null, null);
		} else {
			Visible = true;
		}
		AppHelpers.SetWaitCursor(false);
		AppHelpers.LoadColumnWidths( this, linksGrid);
	}

	private void CloseButton_Click( object sender, System.EventArgs e) {
		Parent.Controls.Remove( this);
		Dispose();
	}

	private void RecentPathPanel_Load( object sender, System.EventArgs e) {
		// Hidden first so a control that opens its only link and closes is never shown.
		Visible = false;
		LoadRows();
		AppHelpers.ApplyTheme( this);
	}

	private void LinksGrid_CellClick( object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
		int rowIndex = e.RowIndex;
        if (rowIndex < 0)
        {
            return;
        }
		// The column comes from CurrentCell rather than the event; header clicks (row -1) were
		// already ignored above.
		switch (linksGrid.CurrentCell.ColumnIndex) {
		case 0:
			rowMenu.Show( Control.MousePosition.X + 10, Control.MousePosition.Y + 10);
			break;
		case 1:
			OpenLink( "" + linksGrid.CurrentCell.Value);
			break;
		}
	}

	/// <summary>
	/// Markers are tested in the fixed order SHOWDETAIL, SHOWMODAL, SHOWEDIT, SHOWNEW, ignoring
	/// case, and the first one found splits the text. For "app.exe showedit 5", position is 8, the
	/// file becomes "app.exe" and the parameters become "showedit 5" after trimming.
	/// </summary>
	private void OpenLink( string link) {
         string file = link;
         string parameters = string.Empty;
         int position = file.ToUpper().IndexOf("SHOWDETAIL");
         if (position < 0)
         {
             position = file.ToUpper().IndexOf("SHOWMODAL");
         }
         if (position < 0)
         {
             position = file.ToUpper().IndexOf("SHOWEDIT");
         }
         if (position < 0)
         {
             position = file.ToUpper().IndexOf("SHOWNEW");
         }
         if (position > -1 && file.Length > position + 4)
         {
             parameters = file.Substring(position);
             file = file.Substring(0, position);
         }
         if (file.Trim() != string.Empty)
         {
             // Nothing is launched when only whitespace remains before the marker.
             ShellExecute((uint)(int)Handle, "Open", file.Trim(), parameters.Trim(), string.Empty, 1u);
         }
	}

	private void PathTextBox_TextChanged( object sender, System.EventArgs e) {
		acceptButton.Visible = pathTextBox.Text != string.Empty;
	}

	/// <summary>
	/// The date is stored as text, matching the column filled from the database.
	/// </summary>
	private void AcceptButton_Click( object sender, System.EventArgs e) {
        int row = 0;
        if (editingExisting)
        {
            row = linksGrid.CurrentRow.Index;
        }
        else
        {
            linksGrid.Rows.Add();
            row = linksGrid.RowCount - 1;
        }
        linksGrid[0, row] = new System.Windows.Forms.DataGridViewButtonCell();
        linksGrid[0, row].Value = "ðŸ“‹";
        linksGrid[1, row] = new System.Windows.Forms.DataGridViewLinkCell();
        linksGrid[1, row].Value = pathTextBox.Text;
        linksGrid[2, row].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        NotifyChanged(true);
        ResetEditor();
	}

	private void AddButton_Click( object sender, System.EventArgs e) {
		SetEditMode( true);
		addButton.Enabled = false;
	}

	/// <summary>
	/// Cancelling leaves FileName empty and changes nothing; a chosen file is accepted at once,
	/// overwriting the current row when a change is in progress.
	/// </summary>
	private void BrowseButton_Click( object sender, System.EventArgs e) {
		System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
		dialog.Filter = "Todos los ficheros|*.*";
		dialog.Title = "Fichero a adjuntar a un registro";
		dialog.ShowDialog();
		if (dialog.FileName == string.Empty) {
			return;
		}
		pathTextBox.Text = dialog.FileName;
		AcceptButton_Click( null, null);
	}

	/// <summary>
	/// Replaces all stored links for historyId with the visible grid rows. On an exception it
	/// returns false with the grid, hidden rows and changed flag left as they were.
	/// </summary>
	public bool SaveRows( System.Data.IDbCommand command, int historyId) {
		bool result;
		try {
			command.CommandText = "delete from adjuntas where fkhistorial=" + historyId;
			command.ExecuteNonQuery();
			for (int row = 0; row < linksGrid.RowCount; row++) {
				if (linksGrid.Rows[row].Visible) {
					command.CommandText = "insert into adjuntas (fkhistorial,adjunta,fecha) values('" + historyId + "','" + AppHelpers.EscapeSql("" + linksGrid[1, row].Value) + "','" + AppHelpers.EscapeSql("" + linksGrid[2, row].Value) + "')";
					command.ExecuteNonQuery();
				}
			}
		} catch {
			result = false;
            return result;
		}
		// Hidden rows are removed from the end backwards so earlier indexes stay valid.
		for (int row = linksGrid.RowCount - 1; row >= 0; row--) {
			if (!linksGrid.Rows[row].Visible) {
				linksGrid.Rows.RemoveAt( row);
			}
		}
		NotifyChanged( false);
		this.historyId = historyId;
		return true;
	}

	private void LinksGrid_CellBeginEdit( object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e) {
		NotifyChanged( true);
	}

	/// <summary>
	/// The row is only hidden so SaveRows skips it; it stays in the grid until a successful save.
	/// </summary>
	private void DeleteMenuItem_Click( object sender, System.EventArgs e) {
		int row = linksGrid.CurrentRow.Index;
		linksGrid.Rows[row].Visible = false;
		NotifyChanged( true);
	}

	/// <summary>
	/// Slides a copy of the link down from the mouse position in 10 px steps every 20 ms until it
	/// passes the path box. Starting at Y 50 with the box at 212, it takes 17 steps and ends at
	/// 220.
	/// </summary>
	private void ChangeMenuItem_Click( object sender, System.EventArgs e) {
		movingTextBox.Text = "" + linksGrid[1, linksGrid.CurrentRow.Index].Value;
		movingTextBox.Top = PointToClient(Control.MousePosition).Y;
		movingTextBox.Width = linksGrid.Columns[1].Width;
		movingTextBox.Visible = true;
		linksGrid[1, linksGrid.CurrentRow.Index].Selected = true;
		AddButton_Click( null, null);
		do {
			movingTextBox.Top = movingTextBox.Top + 10;
			System.Windows.Forms.Application.DoEvents();
			AppHelpers.Wait(20);
		} while (movingTextBox.Top <= pathTextBox.Top);
		pathTextBox.Text = movingTextBox.Text;
		movingTextBox.Visible = false;
		editingExisting = true;
	}

	private void CancelButton_Click( object sender, System.EventArgs e) {
		ResetEditor();
	}

	/// <summary>
	/// Clearing the text also hides the OK button through PathTextBox_TextChanged.
	/// </summary>
	private void ResetEditor() {
		SetEditMode( false);
		addButton.Enabled = true;
		pathTextBox.Text = string.Empty;
		editingExisting = false;
		if (linksGrid.CurrentRow != null) {
			linksGrid.CurrentRow.Selected = false;
		}
	}

	/// <summary>
	/// Widths are stored by header text and are not saved while AppHelpers.IsLayoutLoading is true.
	/// </summary>
	private void LinksGrid_ColumnWidthChanged( object sender, System.Windows.Forms.DataGridViewColumnEventArgs e) {
		if (!AppHelpers.IsLayoutLoading()) {
			AppHelpers.SaveColumnWidth( this, linksGrid, e.Column.HeaderText, e.Column.Width);
		}
	}

}
