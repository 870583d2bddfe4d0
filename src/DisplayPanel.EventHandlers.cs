/*
 * Event handlers for a WinForms user control that shows one record with a line-item grid, a lookup
 * popup, context menus and a database save. Most handlers switch the visibility or enabled state
 * of panels, buttons and grid columns. They share state through fields such as editMode,
 * currentId, lookupPopup, isAutoNumbered and currentNote. Database work goes through
 * DatabaseHelper, and app-wide actions go through AppHelpers.MainForm. GetMode and SetMode values
 * decide which prompts appear and which mode follows a reset or save. ShowLookupPopup must run
 * before ConfirmLookupSelection or HideLookupPopup, because both use the lookupPopup it creates.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

public sealed partial class DisplayPanel : UserControl
{
	/// <summary>
	/// In edit mode, closing only leaves edit mode and keeps the panel open. Otherwise, when
	/// IsDataAvailable is true, the user must answer Yes before anything closes.
	/// </summary>
	private void CloseEditor(object a, EventArgs e)
	{
		if (this.editMode)
		{
			this.ToggleEditMode(null, null);
			return;
		}
		if (this.IsDataAvailable() && MessageBox.Show(StringDecoder.LookupString(-1692022826), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
		{
			return;
		}
		AppHelpers.SetCaption(this, this.recordCode);
		// The parent is tested against three host types in turn; each is notified, then this
		// control is removed and disposed. Any other parent is closed as a whole child of the main
		// form.
		if (this.Parent is ContainerView)
		{
			((ContainerView)this.Parent).ChildPanelClosed();
			this.Parent.Controls.Remove(this);
			base.Dispose();
			return;
		}
		if (this.Parent is RecordGridPanel3)
		{
			((RecordGridPanel3)this.Parent).CommitAndRefresh();
			this.Parent.Controls.Remove(this);
			base.Dispose();
			return;
		}
		if (this.Parent is newMRP.Items)
		{
			((newMRP.Items)this.Parent).ComeTofront();
			this.Parent.Controls.Remove(this);
			base.Dispose();
			return;
		}
		AppHelpers.MainForm.CloseChild(this.Parent);
	}

	/// <summary>
	/// Every cell validation reapplies the view mode, and the cell and cancel arguments are
	/// ignored.
	/// </summary>
	private void OnCellValidating(object a, DataGridViewCellCancelEventArgs e)
	{
		this.ApplyViewMode(null, null);
	}

	private void OnIdleTick(object a, EventArgs e)
	{
	}

	private void ShowSummary(object a, EventArgs e)
	{
		// The seven parts alternate looked-up text with the contact caption and codeBox text,
		// which is inserted twice.
		string[] array = new string[7];
		array[0] = StringDecoder.LookupString(-1692025217);
		array[1] = AppHelpers.ContactCaption;
		array[2] = StringDecoder.LookupString(-1692025336);
		array[3] = this.codeBox.Text;
		array[4] = StringDecoder.LookupString(-1692024974);
		array[5] = this.codeBox.Text;
		array[6] = StringDecoder.LookupString(-1692025086);
		MessageBox.Show(string.Concat(array));
	}

	private void FormatQuantity(object a, EventArgs e)
	{
		// Rewrites the text in place using the app-wide number format.
		this.amountBox2.Text = AppHelpers.FormatNumber(this.amountBox2.Text, AppHelpers.NumberFormat);
	}

	private void ResetDateFields(object a, EventArgs e)
	{
		this.dateBox.Visible = false;
		this.ApplyViewMode(null, null);
	}

	private void HookKeyPress(object a, DataGridViewEditingControlShowingEventArgs e)
	{
		// The flag makes the filter attach only on the first call, so repeated editing sessions do
		// not add the same handler again, which would run the filter several times per key.
		if (!this.isPrinting)
		{
			e.Control.KeyPress += new KeyPressEventHandler(this.FilterNumericKeyPress);
		}
		this.isPrinting = true;
	}

	private void FilterNumericKeyPress(object a, KeyPressEventArgs e)
	{
		// Columns 10, 11 and 13 take only digits, the separator character held in AppHelpers.DecimalSeparator,
		// and backspace; any other key is replaced with the null character so the editing control
		// drops it. Other columns are not filtered.
		int columnIndex = ((DataGridViewTextBoxEditingControl)a).EditingControlDataGridView.CurrentCell.ColumnIndex;
		if (columnIndex == 10 || columnIndex == 11 || columnIndex == 13)
		{
			if (!char.IsNumber(e.KeyChar) && e.KeyChar != AppHelpers.DecimalSeparator && e.KeyChar != '\b')
			{
				e.KeyChar = '\0';
			}
		}
	}

	private void ShowRowContextMenu(object a, EventArgs e)
	{
		// The menu opens 15 pixels right of and below the cursor's screen position. This method
		// disables items but never re-enables them.
		this.gridMenu.Show(MousePosition.X + 15, MousePosition.Y + 15);
		// The permission levels are checked after the menu is shown: a level below 2 in JobsLevel
		// disables three items, and a level below 2 in MasterListsLevel disables removal only.
		if (AppHelpers.UserPermissions.JobsLevel < 2)
		{
			this.removeMenuItem.Enabled = false;
			this.extraDateMenu.Enabled = false;
			this.editMenuItem2.Enabled = false;
		}
		if (AppHelpers.UserPermissions.MasterListsLevel < 2)
		{
			this.removeMenuItem.Enabled = false;
		}
	}

	private void OnReloadClick(object a, EventArgs e)
	{
		this.OnActionClick(null, null);
	}

	private void OnFirstButtonClick(object a, EventArgs e)
	{
		// Both buttons route to PrintButtonClick, passing a different sender so that handler can
		// tell which one was used.
		this.PrintButtonClick(this.newButton, null);
	}

	private void OnSecondButtonClick(object a, EventArgs e)
	{
		this.PrintButtonClick(this.deleteButton, null);
	}

	private void FilterDigitsOnly(object a, KeyPressEventArgs e)
	{
		// Allows only digits and backspace in any field it is attached to. Unlike
		// FilterNumericKeyPress, it does not allow the decimal separator.
		if (e.KeyChar != '\b' && !char.IsNumber(e.KeyChar))
		{
			e.KeyChar = '\0';
		}
	}

	/// <summary>
	/// True opens a blank record (recordId -1), and false opens clientId. Each call creates a new
	/// editor in mode 2.
	/// </summary>
	private void ShowLookupPopup(bool a)
	{
		this.popupPanel.Top = 5;
		this.lookupPopup = new RecordEditor2(null);
		this.lookupPopup.editMode = 2;
		if (a)
		{
			this.lookupPopup.recordId = -1;
		}
		else
		{
			this.lookupPopup.recordId = this.clientId;
		}
		this.popupPanel.Controls.Add(this.lookupPopup);
		// With an editor height of 400, the editor spans -50 to 350 inside a 380-high panel. Its
		// top 50 pixels are clipped and 30 empty pixels remain below it.
		this.lookupPopup.Top = -50;
		this.lookupPopup.Left = 0;
		this.popupPanel.Width = this.lookupPopup.Width;
		this.popupPanel.Height = this.lookupPopup.Height - 20;
		this.popupPanel.Visible = true;
		this.popupPanel.BringToFront();
		if (!a)
		{
			MessageBox.Show(StringDecoder.LookupString(-1692025065), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		// The combo stays disabled while the popup is open; HideLookupPopup re-enables it.
		this.categoryBox.Enabled = false;
	}

	private void ConfirmLookupSelection(object a, EventArgs e)
	{
		// The flag records whether the popup started without a saved record. If the id is still
		// below 1 after SaveIfEnabled, nothing was saved, so a message appears and the popup stays
		// open.
		bool flag = false;
		if (this.lookupPopup.recordId < 1)
		{
			flag = true;
		}
		this.lookupPopup.SaveIfEnabled();
		if (flag && this.lookupPopup.recordId < 1)
		{
			MessageBox.Show(StringDecoder.LookupString(-1692025839));
			return;
		}
		// The combo and selectedIds are both reduced to one entry, so combo index 0 pairs with
		// selectedIds index 0.
		this.categoryBox.Items.Clear();
		this.categoryBox.Items.Add(this.lookupPopup.savedTitle);
		this.selectedIds.Clear();
		this.selectedIds.Add(this.lookupPopup.recordId);
		this.categoryBox.SelectedIndex = 0;
		// The selection-change handler runs before the selector panel and popup are hidden.
		this.OnComboSelectionChanged(null, null);
		this.HideSelectorPanel(null, null);
		this.HideLookupPopup();
	}

	private void HideLookupPopup()
	{
		// lookupPopup keeps referring to the disposed editor until the next ShowLookupPopup
		// replaces it.
		this.popupPanel.Controls.Remove(this.lookupPopup);
		this.lookupPopup.Dispose();
		this.popupPanel.Visible = false;
		this.categoryBox.Enabled = true;
	}

	private void OnLookupCancel(object a, EventArgs e)
	{
		this.HideLookupPopup();
	}

	private void OnLookupOpen(object a, EventArgs e)
	{
		this.ShowLookupPopup(false);
	}

	private void ShowInfoClick(object a, EventArgs e)
	{
		MessageBox.Show(StringDecoder.LookupString(-1692025601));
	}

	private void ApplyColumnLayout()
	{
		// When MainSeriesCompanyPrefix is off, the three alternate boxes are hidden and their neighbours take over
		// their position and the width of customerNameBox.
		if (!AppHelpers.MainSeriesCompanyPrefix)
		{
			this.altNameBox.Visible = false;
			this.codeBox.Left = this.altNameBox.Left;
			this.codeBox.Width = this.customerNameBox.Width;
			this.personNameBox.Visible = false;
			this.amountBox.Left = this.personNameBox.Left;
			this.amountBox.Width = this.customerNameBox.Width;
			this.summaryBox.Visible = false;
			this.itemCodeEchoBox.Left = this.summaryBox.Left;
			this.itemCodeEchoBox.Width = this.customerNameBox.Width;
		}
		// All three boxes get the location name for userId, even when they are hidden.
		this.altNameBox.Text = AppHelpers.GetLocationName(this.userId);
		this.personNameBox.Text = this.altNameBox.Text;
		this.summaryBox.Text = this.altNameBox.Text;
	}

	private void RefreshColumnBinding(object a, EventArgs e)
	{
		// Column 5 is hidden only while PrintGrid runs, then set visible again whatever its
		// earlier state.
		this.itemsGrid.Columns[5].Visible = false;
		AppHelpers.PrintGrid(this.itemsGrid, string.Empty, string.Empty);
		this.itemsGrid.Columns[5].Visible = true;
	}

	private void HidePhotoBox(object a, EventArgs e)
	{
		this.lookupIcon.Visible = false;
	}

	private bool TrySaveRecord()
	{
		// Returns true only when ApplyAllocation succeeds and the follow-up command with entryId
		// runs without throwing. Each failure shows its own message.
		bool flag = false;
		if (this.ApplyAllocation(this.entryId, this.amountBox.Text))
		{
			IDbConnection dbConnection = DatabaseHelper.Connect();
			IDbCommand dbCommand = DatabaseHelper.CreateCommand(dbConnection);
			try
			{
				dbCommand.CommandText = StringDecoder.LookupString(-1692028284) + this.entryId;
				dbCommand.ExecuteNonQuery();
				flag = true;
			}
			catch
			{
				flag = false;
			}
			// The catch covers only command execution, so the connection is closed after a failed
			// command too.
			DatabaseHelper.CloseConnection(dbConnection);
			if (flag)
			{
				return true;
			}
			MessageBox.Show(StringDecoder.LookupString(-1692028230));
		}
		else
		{
			MessageBox.Show(StringDecoder.LookupString(-1692027954));
		}
		return false;
	}

	private void ResetRecord(object a, EventArgs e)
	{
		// Mode 9 switches the wording; the chosen text appears four times in the prompt and once
		// in the title.
		string text = StringDecoder.LookupString(-1692039247);
		if (this.GetMode() == 9)
		{
			text = StringDecoder.LookupString(-1692018167);
		}
		if (MessageBox.Show(string.Concat(new string[]
		{
			StringDecoder.LookupString(-1692027918),
			text,
			StringDecoder.LookupString(-1692028031),
			text,
			StringDecoder.LookupString(-1692028833),
			text,
			StringDecoder.LookupString(-1692028896),
			text,
			StringDecoder.LookupString(-1692028789)
		}), StringDecoder.LookupString(-1692028762) + text + StringDecoder.LookupString(-1692023509), MessageBoxButtons.YesNo) != DialogResult.Yes)
		{
			return;
		}
		// After Yes, mode 9 becomes 8, and every other mode, including 2, becomes 1.
		if (this.GetMode() == 9)
		{
			this.SetMode(8);
		}
		else if (this.GetMode() == 2)
		{
			this.SetMode(1);
		}
		else
		{
			this.SetMode(1);
		}
		this.dateStartPicker.Value = DateTime.Today;
		this.dueDatePicker2.Value = DateTime.Today;
		this.dateBox.Text = string.Empty;
		this.dateBox.Visible = true;
		this.codeBox.Text = StringDecoder.LookupString(-1692013545);
		// The category text is saved before LoadLookupItems refills the list, then reselected by
		// text. If it is missing, IndexOf gives -1 and the selection is left as LoadLookupItems
		// set it.
		string text2 = this.categoryBox.Text;
		this.LoadLookupItems();
		int num = this.categoryBox.Items.IndexOf(text2);
		if (num > -1)
		{
			this.categoryBox.SelectedIndex = num;
		}
		this.lookupPanel.Visible = true;
		this.cancelButton.Visible = true;
		this.cancelButton.Enabled = true;
		this.cancelButton.BringToFront();
		this.bottomPanel.SendToBack();
		this.anchorLabel.Text = StringDecoder.LookupString(-1692028593);
		this.customerNameBox.Text = string.Empty;
		num = 0;
		// Columns 1, 12 and 13 of every row are zeroed, then columns 12 and 13 are hidden.
		while (num < this.itemsGrid.RowCount)
		{
			this.itemsGrid[1, num].Value = 0;
			this.itemsGrid[12, num].Value = 0;
			this.itemsGrid[13, num].Value = 0;
			num++;
		}
		this.itemsGrid.Columns[12].Visible = false;
		this.itemsGrid.Columns[13].Visible = false;
	}

	private void HideStartDatePicker(object a, EventArgs e)
	{
		this.cellDatePicker.Visible = false;
	}

	private void ApplyDateEditor(object a, EventArgs e)
	{
		DateTime dateTime = DateTime.Now;
		// The picker value is turned into text and parsed back. Only years 2001 to 2048 pass, so
		// 2049-01-01 leaves column 14 unchanged, and the picker is hidden either way.
		if (DateTime.TryParse(string.Concat(new object[]
		{
			this.cellDatePicker.Value
		}), out dateTime) && dateTime.Year > 2000 && dateTime.Year < 2049)
		{
			this.itemsGrid[14, this.itemsGrid.CurrentRow.Index].Value = dateTime;
		}
		this.cellDatePicker.Visible = false;
	}

	private void ToggleColumnVisibility(object a, EventArgs e)
	{
		// The menu check and column 14 are always opposite: checked hides the column and shows
		// summaryPanel. Each call flips both, then marks the record as edited.
		if (this.extraDateMenu.Checked)
		{
			this.extraDateMenu.Checked = false;
			this.itemsGrid.Columns[14].Visible = true;
			this.summaryPanel.Visible = false;
		}
		else
		{
			this.extraDateMenu.Checked = true;
			this.itemsGrid.Columns[14].Visible = false;
			this.summaryPanel.Visible = true;
		}
		this.SetEditing(true);
	}

	private void ToggleEditMode(object a, EventArgs e)
	{
		// The editing flag is captured before entering or leaving edit mode and written back
		// afterwards, so the switch does not change it.
		bool flag = this.IsEditing();
		if (!this.editMode)
		{
			this.EnterEditMode();
			this.SetEditing(flag);
			if (this.nameBox.Text == StringDecoder.LookupString(-1692026442))
			{
				this.actionButton.Enabled = true;
			}
			this.captionLabel.Text = StringDecoder.LookupString(-1692028575);
			return;
		}
		this.ExitEditMode();
		this.SetEditing(flag);
		this.captionLabel.Text = StringDecoder.LookupString(-1692028659);
	}

	private void SyncStatusVisibility(object a, EventArgs e)
	{
		this.captionLabel.Visible = this.confirmButton.Visible;
	}

	/// <summary>
	/// Flips isAutoNumbered, then updates every row. When on, column 13 becomes column 11 minus
	/// column 12, so 10 and 4 give 6. When off, column 13 is cleared and the warning is hidden.
	/// With no rows, only the flag changes.
	/// </summary>
	private void ToggleTotals(object a, EventArgs e)
	{
		int i = 0;
		this.isAutoNumbered = !this.isAutoNumbered;
		while (i < this.itemsGrid.RowCount)
		{
			if (!this.isAutoNumbered)
			{
				this.itemsGrid[13, i].Value = string.Empty;
				this.HideWarning(null, null);
			}
			else
			{
				this.itemsGrid[13, i].Value = AppHelpers.ParseNumber(Convert.ToString(this.itemsGrid[11, i].Value)) - AppHelpers.ParseNumber(Convert.ToString(this.itemsGrid[12, i].Value));
				this.statusLabel.Visible = true;
				this.closeButton.Visible = true;
				this.closeButton.BringToFront();
			}
			i++;
		}
	}

	private void UpdateDiscountText(object a, EventArgs e)
	{
		// The discount is a percentage of the subtotal: a subtotal of 200 and 15 in amountBox3
		// give 200 × 0.15 = 30.
		double num = AppHelpers.ParseNumber(this.subtotalBox.Text) * (AppHelpers.ParseNumber(this.amountBox3.Text) / 100.0);
		this.balanceBox.Text = StringDecoder.LookupString(-1692015395) + string.Format(StringDecoder.LookupString(-1692035100), num);
	}

	private void ShowExportPrompt(object a, EventArgs e)
	{
		string text = StringDecoder.LookupString(-1692028647);
		string text2 = string.Empty;
		string text3 = string.Empty;
		// Modes 4 and 5 pick alternate texts, and mode 4 adds one more part. In edit mode a
		// different single message is shown instead.
		if (this.GetMode() == 4 || this.GetMode() == 5)
		{
			text = StringDecoder.LookupString(-1692017771);
			text2 = StringDecoder.LookupString(-1692028638);
			if (this.GetMode() == 4)
			{
				text3 = StringDecoder.LookupString(-1692028502);
			}
		}
		if (!this.editMode)
		{
			MessageBox.Show(string.Concat(new string[]
			{
				StringDecoder.LookupString(-1692027261),
				text,
				StringDecoder.LookupString(-1692027065),
				text3,
				text2,
				StringDecoder.LookupString(-1692027074)
			}));
			return;
		}
		MessageBox.Show(StringDecoder.LookupString(-1692026966));
	}

	private void HideWarning(object a, EventArgs e)
	{
		this.closeButton.Visible = false;
		this.statusLabel.Visible = false;
	}

	private void HideSelectorPanel(object a, EventArgs e)
	{
		this.lookupPanel.Visible = false;
		this.cancelButton.Visible = false;
		this.bottomPanel.BringToFront();
	}

	private void OnLookupDismiss(object a, EventArgs e)
	{
		this.ShowLookupPopup(false);
	}

	private void SyncCancelButton(object a, EventArgs e)
	{
		this.cancelButton.Visible = this.lookupPanel.Visible;
	}

	private void ShowOptionsPanel(object a, EventArgs e)
	{
		this.detailPanel.Visible = true;
	}

	private void ApplySelectorChoice(object a, EventArgs e)
	{
		// Index 0 or no selection (-1) is ignored. Index 1 clears the note and stays selected. Any
		// later index copies its item text into the note and resets the combo to 0, so picking
		// index 3 copies item 3's text.
		int selectedIndex = this.categoryCombo.SelectedIndex;
		if (selectedIndex < 1)
		{
			return;
		}
		if (selectedIndex == 1)
		{
			this.categoryNoteBox.Text = string.Empty;
			this.categoryCombo.SelectedIndex = 1;
			return;
		}
		this.categoryNoteBox.Text = this.categoryCombo.Items[selectedIndex].ToString();
		this.categoryCombo.SelectedIndex = 0;
	}

	private void ClearRemarks(object a, EventArgs e)
	{
		this.remarksBox.Text = string.Empty;
	}

	private void OnCellClickRow(object a, DataGridViewCellEventArgs e)
	{
		int rowIndex = e.RowIndex;
		int columnIndex = e.ColumnIndex;
		// Only clicks on columns 6 and 7 of a data row open the detail; the header row has index
		// -1.
		if (rowIndex < 0 || columnIndex < 6 || columnIndex > 7)
		{
			return;
		}
		this.OpenRowDetail(true);
	}

	private void OnWarningDismiss(object a, EventArgs e)
	{
		this.OpenRowDetail(false);
	}

	private void OnPopupConfirm(object a, EventArgs e)
	{
		this.OpenRowDetail(true);
	}

	private void OpenRowDetail(bool a)
	{
		// The id comes from column 2, and the cast drops any fraction. The title is a looked-up
		// prefix plus column 6. The grid must have a current row.
		int rowIndex = this.itemsGrid.CurrentRow.Index;
		int num = (int)AppHelpers.ParseNumber(Convert.ToString(this.itemsGrid[2, rowIndex].Value));
		string text = StringDecoder.LookupString(-1692027736) + this.itemsGrid[6, rowIndex].Value;
		AppHelpers.MainForm.OpenItem(num, text, this.userId, a);
	}

	private void OnCellRightClick(object a, DataGridViewCellMouseEventArgs e)
	{
		if (e.Button != MouseButtons.Right)
		{
			return;
		}
		int rowIndex = e.RowIndex;
		int columnIndex = e.ColumnIndex;
		// A right-click on column 6 or 7 is ignored when several rows are selected. Otherwise it
		// makes the clicked cell current and forwards a column-5 click for that row.
		if (rowIndex < 0 || columnIndex < 6 || columnIndex > 7 || this.itemsGrid.SelectedRows.Count > 1)
		{
			return;
		}
		this.itemsGrid.CurrentCell = this.itemsGrid[columnIndex, rowIndex];
		DataGridViewCellEventArgs e2 = new DataGridViewCellEventArgs(5, e.RowIndex);
		this.OnCellClick(a, e2);
	}

	private void OnDiscardClick(object a, EventArgs e)
	{
		this.ProcessAction();
	}

	private void SaveRecordInTransaction(object a, EventArgs e)
	{
		string text = string.Empty;
		// Pending edits are processed first. A negative currentId gets a new number from
		// GetNextNumber; otherwise the new and old ids are the same value.
		if (this.IsEditing())
		{
			this.ProcessAction();
		}
		IDbConnection dbConnection = DatabaseHelper.Connect();
		IDbCommand dbCommand = DatabaseHelper.CreateCommand(dbConnection);
		int num = this.currentId;
		if (this.currentId < 0)
		{
			num = this.GetNextNumber();
		}
		// Both commands share one transaction, so they commit together or both roll back.
		dbCommand.Transaction = dbConnection.BeginTransaction();
		try
		{
			dbCommand.CommandText = StringDecoder.LookupString(-1692027713) + num + StringDecoder.LookupString(-1692027568) + this.currentId;
			dbCommand.ExecuteNonQuery();
			dbCommand.CommandText = StringDecoder.LookupString(-1692027634) + num + StringDecoder.LookupString(-1692027614) + this.currentId;
			dbCommand.ExecuteNonQuery();
			dbCommand.Transaction.Commit();
			// The old id is handed to RecordIdChanged before currentId is replaced, because afterwards the old
			// value is no longer available.
			AppHelpers.MainForm.RecordIdChanged(this.currentId);
			this.currentId = num;
			this.SetMode(2);
			this.modeStatusBox.Text = StringDecoder.LookupString(-1692013093);
			this.dateInfoBox.Text = StringDecoder.LookupString(-1692027447);
			this.customerBox.Text = StringDecoder.LookupString(-1692027430);
			this.reasonBox.Text = StringDecoder.LookupString(-1692027419);
		}
		catch (Exception ex)
		{
			dbCommand.Transaction.Rollback();
			text = ex.Message;
		}
		// The connection closes after both outcomes. On error the message is shown and
		// ProcessAction is skipped.
		DatabaseHelper.CloseConnection(dbConnection);
		if (text != string.Empty)
		{
			MessageBox.Show(StringDecoder.LookupString(-1692027506) + text);
			return;
		}
		this.ProcessAction();
	}

	private void OnCommitClick(object a, EventArgs e)
	{
		this.SaveRecordInTransaction(null, null);
	}

	private void OnContextMenuOpening(object a, CancelEventArgs e)
	{
		// The close item is visible only in mode 9.
		this.closeMenuItem.Visible = (this.GetMode() == 9);
	}

	private void OnSearchKeyPress(object a, KeyPressEventArgs e)
	{
		// Type-ahead search: each key except Enter extends currentNote, so typing "a" then "b"
		// searches for "ab". FindString returns -1 when nothing matches, which clears the
		// selection. Handled stops the default key handling.
		if (e.KeyChar == '\r')
		{
			return;
		}
		this.currentNote += e.KeyChar;
		this.categoryBox.SelectedIndex = this.categoryBox.FindString(this.currentNote);
		e.Handled = true;
	}

	private void ClearTypedPrefix(object a, EventArgs e)
	{
		// Resets the type-ahead prefix so the next search starts fresh.
		this.currentNote = string.Empty;
	}

	protected override void Dispose(bool a)
	{
		// components is disposed only on an explicit dispose, before the base class releases the
		// control.
		if (a && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(a);
	}
}
