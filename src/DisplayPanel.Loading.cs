using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Visual representation of an MRP. MRP data is entered and maintained.
/// </summary>
public sealed partial class DisplayPanel : UserControl
{
	/// <summary>
	/// Fills the anchor and contact fields from one row for the given id. With no row, every field
	/// keeps its previous text.
	/// </summary>
	private void LoadHeader(int estId)
	{
		clientId = estId;
		string ssql = string.Empty;
		IDbConnection conn = DatabaseHelper.Connect();
		IDbCommand command = DatabaseHelper.CreateCommand(conn);
		command.CommandText = StringDecoder.LookupString(-1692016388) + clientId;
		IDataReader reader = command.ExecuteReader();
		if (reader.Read())
		{
			// Each non-empty part except the last is followed by the separator, so the text ends
			// with one when the last part is empty.
			contactBox.Text = String.Empty;
			anchorBox.Text = Convert.ToString(reader[StringDecoder.LookupString(-1692012311)]);
			ssql = Convert.ToString(reader[StringDecoder.LookupString(-1692012292)]);
			if (ssql != String.Empty)
			{
				contactBox.Text = ssql + StringDecoder.LookupString(-1692016471);
			}
			ssql = Convert.ToString(reader[StringDecoder.LookupString(-1692012303)]);
			if (ssql != String.Empty)
			{
				contactBox.Text += ssql + StringDecoder.LookupString(-1692016471);
			}
			ssql = Convert.ToString(reader[StringDecoder.LookupString(-1692012406)]);
			if (ssql != String.Empty)
			{
				contactBox.Text += ssql + StringDecoder.LookupString(-1692016471);
			}
			ssql = Convert.ToString(reader[StringDecoder.LookupString(-1692012385)]);
			if (ssql != String.Empty)
			{
				contactBox.Text += ssql + StringDecoder.LookupString(-1692016471);
			}
			ssql = Convert.ToString(reader[StringDecoder.LookupString(-1692012400)]);
			if (ssql != String.Empty)
			{
				contactBox.Text += ssql + StringDecoder.LookupString(-1692016471);
			}
			ssql = Convert.ToString(reader[StringDecoder.LookupString(-1692012379)]);
			if (ssql != String.Empty)
			{
				contactBox.Text += ssql;
			}
			// Amount and note are reloaded only in states 1 and 8.
			if (actionState == 1 || actionState == 8)
			{
				amountBox3.Text = AppHelpers.FormatNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692012283)]), StringDecoder.LookupString(-1692020206));
				categoryNoteBox.Text = Convert.ToString(reader[StringDecoder.LookupString(-1692012262)]).Trim();
			}
		}
		DatabaseHelper.CloseConnection(conn);
	}
	
	private void OnPopupDisposed(object sender, System.EventArgs e)
	{
		itemsGrid.Enabled = true;

		// Only an exact OrderLinesControl sender is unsubscribed; a subclass would not match. The
		// grid is re-enabled for any sender.
		if (sender.GetType() == typeof (OrderLinesControl))
		{
			((OrderLinesControl) sender).Disposed -= OnPopupDisposed;
		}
	}
	
	/// <summary>
	/// Keeps a single editor open by disposing any control with the editor name before adding a new
	/// one. Always returns true.
	/// </summary>
	private bool ShowEditor(int rowIndex, int columnIndex)
	{
		//search for an existing open dialog and close it
		foreach (System.Windows.Forms.Control ctrl in this.Controls) 
		{
			if (ctrl.Name == StringDecoder.LookupString(-1692016480))
			{
				ctrl.Dispose();
			}
		}
		
		OrderLinesControl itemMenu = new OrderLinesControl(GetRecordId(), rowIndex, columnIndex, userId);

		this.Controls.Add(itemMenu);
		
		itemMenu.Location = lastMenuPoint;
		
		// A popup extending below the panel is shifted up by the overflow, e.g. bottom 480 in a
		// 400-high panel moves it up 80.
		if (itemMenu.Bottom > this.Height)
		{
			//move it up
			itemMenu.Top -= itemMenu.Bottom - this.Height; 
		}
		
		itemMenu.BringToFront();
		itemMenu.Focus();

		// OnPopupDisposed removes this handler again, so reopening does not stack subscriptions.
		itemMenu.Disposed += OnPopupDisposed;
		
		return true;
	}
	
	
	/// <summary>
	/// True enables the action button and clear item and disables copy, delete and new; false
	/// reverses them. On true, confirm is disabled only outside edit mode; on false it is enabled
	/// only when GetMode returns 5.
	/// </summary>
	private void SetEditing(bool isItReadOnly)
	{
		editingActive = isItReadOnly;
		if (isItReadOnly)
		{
			actionButton.Enabled = true;

			gridClearItem.Enabled = true;
			gridCopyItem.Enabled = false;
			deleteMenuItem2.Enabled = false;
			newButton.Enabled = false;
			deleteButton.Enabled = false;

			if (!editMode)
			{
				confirmButton.Enabled = false;
			}
		}
		else
		{
			actionButton.Enabled = false;

			gridClearItem.Enabled = false;
			gridCopyItem.Enabled = true;
			deleteMenuItem2.Enabled = true;
			newButton.Enabled = true;
			deleteButton.Enabled = true;

			if (GetMode() == 5)
			{
				confirmButton.Enabled = true;
			}
		}
	}
	
	private bool IsEditing()
	{
		return editingActive;
	}
	
	/// <summary>
	/// Rebuilds the grid from one query keyed by entryId, currentId and userId. Header fields come
	/// from the first row only.
	/// </summary>
	private void LoadItemsGrid()
	{
		extraDateMenu.Checked = true;

		DateTime projDate;
		int itemCount = 0;
		double itemCost = 0.0;
		double itemQty = 0.0;
		double itemIssued = 0.0;
		int custId = 0;
		string EquipText = string.Empty;
		bool mrpChg = false;
		double matlLateFee = 0.0;
		int mrpNum = 0;

		itemsGrid.Rows.Clear();
		
		IDbConnection conn = DatabaseHelper.Connect();
		
		IDbCommand command = DatabaseHelper.CreateCommand(conn);
		
		// A new entry reads its number before the query; an existing entry takes it from the first
		// row.
		if (entryId < 1)
		{
			mrpNum = ReadPrefixedNumber(command, currentId);
		}
		
		command.CommandText = StringDecoder.LookupString(-1692016463) + entryId + StringDecoder.LookupString(-1692014627) + currentId + StringDecoder.LookupString(-1692017681) + userId;
		// State 5 appends an extra clause to the query.
		if (actionState == 5)
		{
			command.CommandText += StringDecoder.LookupString(-1692014661);
		}
		
		IDataReader reader = command.ExecuteReader();
		
		while(reader.Read())
		{
			if (itemCount == 0)
			{
				if (entryId > 0)
				{
					mrpNum = (Int32)AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015517)]));
				}
				// With no number and no title there is nothing to show. The connection is closed
				// and the editor closed before returning.
				if (mrpNum == 0 && currentTitle == String.Empty)
				{
					DatabaseHelper.CloseConnection(conn);
					MessageBox.Show(StringDecoder.LookupString(-1692015501));
					CloseEditor(null, null);
					return;
				}
				
				// The title joins the id padded to four digits and the number padded to three,
				// e.g. 12 and 3 give 0012 and 003.
				currentTitle = Convert.ToString(currentId).PadLeft(4,'0') + StringDecoder.LookupString(-1692015395) + Convert.ToString(mrpNum).PadLeft(3, '0');
				amountBox.Text = currentTitle;
				itemCodeEchoBox.Text = amountBox.Text;
				customerNameBox.Text = Convert.ToString(reader[StringDecoder.LookupString(-1692015403)]);
				codeBox.Text = Convert.ToString(currentId).PadLeft(4,'0');

				EquipText = Convert.ToString(reader[StringDecoder.LookupString(-1692015382)]);
				if (EquipText != String.Empty)
				{
					dateStartPicker.Text = EquipText;
				}
				// An unreadable date falls back to now instead of aborting the load.
				try
				{
					entryDatePicker.Value = Convert.ToDateTime(Convert.ToString(reader[StringDecoder.LookupString(-1692015371)]));
				}
				catch
				{
					entryDatePicker.Value = System.DateTime.Now;
				}
				if (Convert.ToString(reader[StringDecoder.LookupString(-1692015478)]) != StringDecoder.LookupString(-1692017347) && Convert.ToString(reader[StringDecoder.LookupString(-1692015478)]).ToUpper() != StringDecoder.LookupString(-1692015461))
				{
					flagCheckBox.Checked = true;
				}
				
				categoryNoteBox.Text = Convert.ToString(reader[StringDecoder.LookupString(-1692015441)]);
				
				customerViewRemarks = Convert.ToString(reader[StringDecoder.LookupString(-1692015426)]);
				// A positive stored number fills nameBox and the amounts from one set of columns.
				// Otherwise nameBox is cleared and a different set is used.
				if ((Int32)AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015288)])) > 0)
				{
					nameBox.Text = Convert.ToString((Int32)AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015288)]))).PadLeft(4,'0');
					try
					{
						dueDatePicker.Value = Convert.ToDateTime(Convert.ToString(reader[StringDecoder.LookupString(-1692015272)]));
					}
					catch
					{
						dueDatePicker.Value = System.DateTime.Now;
					}
					balanceBox.Text = AppHelpers.FormatNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015255)]), StringDecoder.LookupString(-1692013114));
					matlLateFee = AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015241)]));
					if (matlLateFee > 0)
					{
						amountBox3.Text = AppHelpers.FormatNumber(matlLateFee, StringDecoder.LookupString(-1692013242));
					}
					else
					{
						amountBox3.Text = String.Empty;
					}
					descriptionBox.Text = AppHelpers.FormatNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015331)]), StringDecoder.LookupString(-1692013242));
					amountBox2.Text = AppHelpers.FormatNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692013221)]), StringDecoder.LookupString(-1692013114));
					editViewRemarks = Convert.ToString(reader[StringDecoder.LookupString(-1692015341)]);
				}
				else
				{
					nameBox.Text = String.Empty;
					dueDatePicker.Value = System.DateTime.Now;
					balanceBox.Text = AppHelpers.FormatNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015322)]), StringDecoder.LookupString(-1692013114));
					matlLateFee = AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015153)]));
					if (matlLateFee > 0)
					{
						amountBox3.Text = AppHelpers.FormatNumber(matlLateFee, StringDecoder.LookupString(-1692013242));
					}
					else
					{
						amountBox3.Text = String.Empty;
					}
					descriptionBox.Text = AppHelpers.FormatNumber(reader[StringDecoder.LookupString(-1692015142)], StringDecoder.LookupString(-1692013242));
					// Only number 1 takes the stored amount; later ones start from a fixed value.
					if (mrpNum == 1)
					{
						amountBox2.Text = AppHelpers.FormatNumber(reader[StringDecoder.LookupString(-1692015126)], StringDecoder.LookupString(-1692013114));
					}
					else
					{
						amountBox2.Text = AppHelpers.FormatNumber(StringDecoder.LookupString(-1692017347), StringDecoder.LookupString(-1692013114));
					}
					editViewRemarks = customerViewRemarks;
				}
				
				// Must run after flagCheckBox is set, since the row order depends on it.
				AlignRows();
				
				custId = (Int32)AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015110)]));
				userId = (Int32)AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015223)]));
				// A missing owner falls back to 1, matching SaveEntry.
				if (userId < 1)
				{
					userId = 1;
				}
				
				// Only years 2001–2048 are accepted; 2049 is SaveEntry's "no date" marker. Other
				// dates leave the picker unchanged.
				if (DateTime.TryParse(Convert.ToString(reader[StringDecoder.LookupString(-1692015201)]), out projDate) && projDate.Year > 2000 && projDate.Year < 2049) 
				{
					dueDatePicker2.Value = projDate;
				}
				
				if (entryId < 1)
				{
					remarksBox.Text = Convert.ToString(reader[StringDecoder.LookupString(-1692015188)]);
				}
				else
				{
					remarksBox.Text = customerViewRemarks;
				}
			}
			
			// Rows are appended in reader order, so itemCount indexes the new row until the grid
			// is sorted at the end.
			itemsGrid.Rows.Add();
			itemsGrid[1,itemCount].Value = (Int32)AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015172)]));
			if (entryId > 0)
			{
				itemsGrid[3,itemCount].Value = Convert.ToString(reader[StringDecoder.LookupString(-1692015184)]);
			}
			else
			{
				itemsGrid[3,itemCount].Value = Convert.ToString(reader[StringDecoder.LookupString(-1692034490)]);
			}
			// Column 3 is the only per-row editable cell and is highlighted to show it.
			itemsGrid[3,itemCount].ReadOnly = false;
			itemsGrid[3,itemCount].Style.BackColor = System.Drawing.Color.Khaki;
				
			EquipText = Convert.ToString(reader[StringDecoder.LookupString(-1692017979)]).Trim();
			if (EquipText == String.Empty)
			{
				if (Convert.ToString(reader[StringDecoder.LookupString(-1692017206)]) == StringDecoder.LookupString(-1692017371))
				{
					EquipText = StringDecoder.LookupString(-1692021451);
				}
				else
				{
					EquipText = StringDecoder.LookupString(-1692017200);
				}
			}
			itemsGrid[4,itemCount].Value = EquipText;
			
			itemsGrid[5,itemCount] = new DataGridViewButtonCell();
			itemsGrid[5,itemCount].Value = StringDecoder.LookupString(-1692017393);
			
			itemsGrid[2,itemCount].Value = (Int32)AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692034473)]));
			if ((Int32)AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692017954)])) == 0)
			{
				itemsGrid[6,itemCount].Value = StringDecoder.LookupString(-1692023509);
				itemsGrid[7,itemCount].Value = StringDecoder.LookupString(-1692034459);
			}
			else
			{
				itemsGrid[6,itemCount].Value = Convert.ToString(reader[StringDecoder.LookupString(-1692017179)]);
				EquipText = Convert.ToString(reader[StringDecoder.LookupString(-1692017163)]).Trim();
				if (EquipText != String.Empty)
				{
					itemsGrid[6,itemCount].Value = Convert.ToString(itemsGrid[6,itemCount].Value) + StringDecoder.LookupString(-1692034558) + EquipText + StringDecoder.LookupString(-1692019251);
				}
				itemsGrid[7,itemCount].Value = Convert.ToString(reader[StringDecoder.LookupString(-1692017265)]);
			}
			itemsGrid[9,itemCount].Value = AppHelpers.FormatNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692017234)]), StringDecoder.LookupString(-1692020206));
			if (nameBox.Text != String.Empty)
			{
				itemsGrid[10,itemCount].Value = AppHelpers.FormatNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692034542)]), AppHelpers.NumberFormat);
			}
			else
			{
				itemsGrid[10,itemCount].Value = AppHelpers.FormatNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692034498)]), AppHelpers.NumberFormat);
			}
			
			itemCost = AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692034359)]));
			itemQty = AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692034344)]));
			itemIssued = AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692034325)]));
			// Column 12 holds quantity minus issued. Any positive remainder shows column 12 and
			// the differences text.
			itemQty -= itemIssued;
			if (itemQty > 0)
			{
				hasDifferences = true;
			}
			itemsGrid[11,itemCount].Value = AppHelpers.FormatNumber(itemCost, StringDecoder.LookupString(-1692020206));
			itemsGrid[12,itemCount].Value = AppHelpers.FormatNumber(itemQty, StringDecoder.LookupString(-1692020206));
			// In state 4, column 13 is set so columns 12 and 13 add up to column 11, giving
			// SaveEntry zero pending. E.g. 10 and 6 give 4.
			if (actionState == 4)
			{
				itemIssued = System.Math.Round(itemCost - itemQty, 5);
			}
			itemsGrid[13,itemCount].Value = AppHelpers.FormatNumber(itemIssued, StringDecoder.LookupString(-1692020206));
			// Any nonzero column 13 marks a change; only in state 4 does that enable editing.
			if (itemIssued != 0)
			{
				mrpChg = true;
			}
			if (DateTime.TryParse(Convert.ToString(reader[StringDecoder.LookupString(-1692034311)]), out projDate) && projDate.Year > 2000 && projDate.Year < 2049)
			{
				itemsGrid[14,itemCount].Value = projDate;
			}
			itemCount += 1;
		}
		reader.Close();
		
		DatabaseHelper.CloseConnection(conn);

		statusLabel.Text = String.Empty;
		
		// hasDifferences is a field not reset here, so it can carry over from an earlier load.
		if (hasDifferences)
		{
			itemsGrid.Columns[12].Visible = true;
			if (actionState == 4)
			{
				statusLabel.Text = StringDecoder.LookupString(-1692034418);
			}
			else
			{
				statusLabel.Text = StringDecoder.LookupString(-1692034399);
			}
		}
			
		if (actionState == 4)
		{
			statusLabel.Text += StringDecoder.LookupString(-1692034179);
			if (mrpChg)
			{
				statusLabel.Text += StringDecoder.LookupString(-1692034242);
				if (AppHelpers.AutoCollapseTotals)
				{
					ToggleTotals(null, null);
					approveButton.Enabled = false;
				}
				else
				{
					approveButton.Enabled = true;
				}
			}
			else
			{
				if (itemsGrid.Rows.Count < 1)
				{
					statusLabel.Text = StringDecoder.LookupString(-1692034148);
				}
				else
				{
					statusLabel.Text = StringDecoder.LookupString(-1692034998);
				}
				statusLabel.Top = itemsGrid.Top + 50;
				closeButton.Top = statusLabel.Bottom - 30;
			}
		}
		else
		{
			statusLabel.Text += StringDecoder.LookupString(-1692035055);
			// Outside state 4 changes are ignored, so editing stays off.
			mrpChg = false;
		}
		
		statusLabel.Visible = true;
		closeButton.Visible = true;
		closeButton.BringToFront();
		closeButton.Focus();
		
		if (mrpChg && actionState == 4)
		{
			SetEditing(true);
		}
		else
		{
			SetEditing(false);
		}
		
		// Opens its own connection, so it runs after this one is closed. In states 1 and 8 it
		// overwrites amountBox3 and categoryNoteBox.
		LoadHeader(custId);
		
		customerNameBox.Enabled = false;
		dateStartPicker.Enabled = false;
		dueDatePicker2.Enabled = false;

		AppHelpers.LoadColumnWidths(this, itemsGrid);
		// Sorting reorders rows, so the numbers in column 0 are assigned afterwards.
		itemsGrid.Sort(itemsGrid.Columns[1],ListSortDirection.Ascending);

		for (int i = 0; i < itemsGrid.RowCount; i++)
		{
			itemsGrid[0,i].Value = i + 1;
		}
	}
	
	/// <summary>
	/// Loads the order for currentId into the header fields and grid. currentId 0 only shows a
	/// message.
	/// </summary>
	private void LoadDocument()
	{
		string sMessage = string.Empty;
		int itemCount = 0;
		double itemCost = 0.0;
		double itemQty = 0.0;
		double matlLateFee = 0.0;
		int ownerId = 0;
		bool mrpChg = false;
		string noteText = string.Empty;
		
		if (currentId == 0)
		{
			sMessage = StringDecoder.LookupString(-1692034832);
		}
		else
		{
			itemsGrid.Rows.Clear();
			
			IDbConnection conn = DatabaseHelper.Connect();
			IDbCommand command = DatabaseHelper.CreateCommand(conn);
			
			command.CommandText = StringDecoder.LookupString(-1692034739) + currentId;

			IDataReader reader = command.ExecuteReader();
			DateTime projDate;
			bool datesDiffer = false;
			string strData;

			if (reader.Read())
			{
				clientId = (Int32)AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015110)]));
				customerNameBox.Text = Convert.ToString(reader[StringDecoder.LookupString(-1692015403)]);
				extraDateMenu.Checked = true;
				itemsGrid.Columns[14].Visible = false;
				
				if (DateTime.TryParse(Convert.ToString(reader[StringDecoder.LookupString(-1692015201)]), out projDate) && projDate.Year > 2000 && projDate.Year < 2049)
				{
					dueDatePicker2.Value = projDate;
					dateBox.Visible = false;
				}
				else
				{
					dueDatePicker2.Value = System.DateTime.Today;
					dateBox.Visible = true;
				}
				if (DateTime.TryParse(Convert.ToString(reader[StringDecoder.LookupString(-1692015382)]), out projDate) && projDate.Year > 2000 && projDate.Year < 2049)
				{
					dateStartPicker.Value = projDate;
				}
				else
				{
					dateStartPicker.Value = System.DateTime.Today;
				}
				
				balanceBox.Text = AppHelpers.FormatNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015322)]), StringDecoder.LookupString(-1692020216));
				matlLateFee = AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015153)]));
				if (matlLateFee > 0)
				{
					amountBox3.Text = AppHelpers.FormatNumber(matlLateFee, StringDecoder.LookupString(-1692020206));
				}
				else
				{
					amountBox3.Text = String.Empty;
				}
				amountBox2.Text = AppHelpers.FormatNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015126)]), StringDecoder.LookupString(-1692013114));
				descriptionBox.Text = AppHelpers.FormatNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015142)]), StringDecoder.LookupString(-1692013242));
				
				if (Convert.ToString(reader[StringDecoder.LookupString(-1692015478)]) != StringDecoder.LookupString(-1692017347) && Convert.ToString(reader[StringDecoder.LookupString(-1692015478)]).ToUpper() != StringDecoder.LookupString(-1692015461))
				{
					flagCheckBox.Checked = true;
				}
				else
				{
					flagCheckBox.Checked = false;
				}
				
				AlignRows();
				
				noteText = Convert.ToString(reader[StringDecoder.LookupString(-1692015441)]).Trim();
				remarksBox.Text = Convert.ToString(reader[StringDecoder.LookupString(-1692015188)]);
				ownerId = (Int32)AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015223)]));
				lastCode = Convert.ToString(reader[StringDecoder.LookupString(-1692033532)]);
				
				categoryBox.Items.Clear();
				selectedIds.Clear();
				categoryBox.Items.Add(Convert.ToString(reader[StringDecoder.LookupString(-1692012311)]));
				categoryBox.SelectedIndex = 0;
				selectedIds.Add(clientId);
				anchorBox.Text = categoryBox.Text;
				
				strData = Convert.ToString(reader[StringDecoder.LookupString(-1692012292)]);
				if (strData != String.Empty)
				{
					contactBox.Text = strData + StringDecoder.LookupString(-1692016471);
				}
				strData = Convert.ToString(reader[StringDecoder.LookupString(-1692012303)]);
				if (strData != String.Empty)
				{
					contactBox.Text += strData + StringDecoder.LookupString(-1692016471);
				}
				strData = Convert.ToString(reader[StringDecoder.LookupString(-1692012406)]);
				if (strData != String.Empty)
				{
					contactBox.Text += strData + StringDecoder.LookupString(-1692016471);
				}
				strData = Convert.ToString(reader[StringDecoder.LookupString(-1692012385)]);
				if (strData != String.Empty)
				{
					contactBox.Text += strData + StringDecoder.LookupString(-1692016471);
				}
				strData = Convert.ToString(reader[StringDecoder.LookupString(-1692012400)]);
				if (strData != String.Empty)
				{
					contactBox.Text += strData + StringDecoder.LookupString(-1692016471);
				}
				strData = Convert.ToString(reader[StringDecoder.LookupString(-1692012379)]);
				if (strData != String.Empty)
				{
					contactBox.Text += strData + StringDecoder.LookupString(-1692016471);
				}
			}
			
			reader.Close();
			
			// The first reader is closed above, because the same command and connection run this
			// line query.
			command.CommandText = StringDecoder.LookupString(-1692033513) + currentId + StringDecoder.LookupString(-1692033259);

			reader = command.ExecuteReader();
			string EquipText = string.Empty;
			
			while(reader.Read())
			{
				itemsGrid.Rows.Add();
				itemsGrid[0,itemCount].Value = itemCount + 1;
				itemsGrid[1,itemCount].Value = (Int32)AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692015172)]));
				itemsGrid[3,itemCount].Value = Convert.ToString(reader[StringDecoder.LookupString(-1692034490)]);
				itemsGrid[3,itemCount].ReadOnly = false;
				itemsGrid[3,itemCount].Style.BackColor = System.Drawing.Color.Khaki;
				
				// Reset per row. It marks only rows of the matching type, which also get a column
				// 16 value.
				mrpChg = false;
				if (Convert.ToString(reader[StringDecoder.LookupString(-1692017206)]) == StringDecoder.LookupString(-1692017371))
				{
					mrpChg = true;
					itemsGrid[16,itemCount].Value = StringDecoder.LookupString(-1692015809);
				}
				
				EquipText = Convert.ToString(reader[StringDecoder.LookupString(-1692017979)]).Trim();
				if (EquipText == String.Empty)
				{
					if (mrpChg)
					{
						EquipText = StringDecoder.LookupString(-1692021451);
					}
					else
					{
						EquipText = StringDecoder.LookupString(-1692017200);
					}
				}
				itemsGrid[4,itemCount].Value = EquipText;
				
				itemsGrid[5,itemCount] = new DataGridViewButtonCell();
				itemsGrid[5,itemCount].Value = StringDecoder.LookupString(-1692017393);
				
				itemsGrid[2,itemCount].Value = (Int32)AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692034473)]));
				if ((Int32)AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692017954)])) == 0)
				{
					itemsGrid[6,itemCount].Value = StringDecoder.LookupString(-1692023509);
					itemsGrid[7,itemCount].Value = StringDecoder.LookupString(-1692034459);
				}
				else
				{
					itemsGrid[6,itemCount].Value = Convert.ToString(reader[StringDecoder.LookupString(-1692017179)]);
					EquipText = Convert.ToString(reader[StringDecoder.LookupString(-1692017163)]).Trim();
					if (EquipText != String.Empty)
					{
						itemsGrid[6,itemCount].Value = Convert.ToString(itemsGrid[6,itemCount].Value) + StringDecoder.LookupString(-1692034558) + EquipText + StringDecoder.LookupString(-1692019251);
					}
					itemsGrid[7,itemCount].Value = Convert.ToString(reader[StringDecoder.LookupString(-1692017265)]);
				}
				itemsGrid[10,itemCount].Value = AppHelpers.FormatNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692034498)]), AppHelpers.NumberFormat);
				
				itemCost = AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692034359)]));
				itemQty = AppHelpers.ParseNumber(Convert.ToString(reader[StringDecoder.LookupString(-1692034344)]));
				// Any nonzero quantity counts as a difference. When no row has one, columns 12 and
				// 13 are hidden.
				if (itemQty != 0)
				{
					hasDifferences = true;
				}
				itemsGrid[11,itemCount].Value = AppHelpers.FormatNumber(itemCost, StringDecoder.LookupString(-1692020206));
				itemsGrid[12,itemCount].Value = AppHelpers.FormatNumber(itemQty, StringDecoder.LookupString(-1692020206));
				// Column 13 is cost minus quantity, e.g. 10 and 4 give 6, so columns 12 and 13 sum
				// to column 11.
				itemsGrid[13,itemCount].Value = AppHelpers.FormatNumber(itemCost - itemQty, StringDecoder.LookupString(-1692020206)) ?? String.Empty;
				
				if (DateTime.TryParse(Convert.ToString(reader[StringDecoder.LookupString(-1692034311)]), out projDate) && projDate.Year > 2000 && projDate.Year < 2049)
				{
					itemsGrid[14,itemCount].Value = projDate.ToShortDateString();
					// Each valid date is compared as a short-date string with the previous row
					// only. Any change shows the per-row date column and hides the summary panel.
					if (itemCount > 0 && Convert.ToString(itemsGrid[14,itemCount].Value) != Convert.ToString(itemsGrid[14,itemCount - 1].Value))
					{
						datesDiffer = true;
					}
				}
				itemCount += 1;
			}
			
			DatabaseHelper.CloseConnection(conn);
			
			// Casting to long lets Math.Abs handle int.MinValue. A negative id shows without its
			// sign, e.g. -12 gives 0012.
			codeBox.Text = Convert.ToString(System.Math.Abs((long)currentId)).PadLeft(4,'0');
			
			if (!hasDifferences)
			{
				itemsGrid.Columns[12].Visible = false;
				itemsGrid.Columns[13].Visible = false;
			}
			
			if (datesDiffer)
			{
				extraDateMenu.Checked = false;
				itemsGrid.Columns[14].Visible = true;
				summaryPanel.Visible = false;
			}
			else
			{
				extraDateMenu.Checked = true;
				itemsGrid.Columns[14].Visible = false;
				summaryPanel.Visible = true;
			}
			
			AppHelpers.LoadColumnWidths(this, itemsGrid);
			
			// Only ids above 1 are kept; 0, 1 or a missing value all give 1.
			if (ownerId > 1)
			{
				userId = ownerId;
			}
			else
			{
				userId = 1;
			}
			
			categoryNoteBox.Text = noteText;
			editMenuItem2.Visible = true;
			return;
		}
		
		// Reached only when currentId is 0.
		MessageBox.Show(sMessage);
	}
	
	/// <summary>
	/// Swaps the vertical order of the two amount rows depending on the flag check box.
	/// </summary>
	private void AlignRows()
	{
		int upCtrlTop = 0;
		int downCtrlTop = 0;

		// With the flag set, firstRowBox must sit below amountBox2; without it, above. If that
		// already holds, nothing moves.
		if (flagCheckBox.Checked)
		{
			if (firstRowBox.Top > amountBox2.Top)
			{
				return;
			}
			else
			{
				upCtrlTop = amountBox2.Top;
				downCtrlTop = firstRowBox.Top;
			}
		}
		else
		{
			if (amountBox2.Top > firstRowBox.Top)
			{
				return;
			}
			else
			{
				upCtrlTop = amountBox2.Top;
				downCtrlTop = firstRowBox.Top;
			}
		}
		
		// Swaps the two positions. quantityLabel then follows descriptionBox 5 pixels lower.
		descriptionBox.Top = upCtrlTop;
		firstRowLabelBox.Top = upCtrlTop;
		firstRowBox.Top = upCtrlTop;

		descriptionBox2.Top = downCtrlTop;
		amountBox2.Top = downCtrlTop;
		
		quantityLabel.Top = descriptionBox.Top + 5;
	}
	
	/// <summary>
	/// Returns an empty string when no record uses the code. Returns a message for non-integer
	/// input or when a match is found.
	/// </summary>
	private string FindConflictCode(string strEstNo)
	{
		string result = string.Empty;
		
		if (!AppHelpers.IsInteger(strEstNo))
		{
			return StringDecoder.LookupString(-1692033219);
		}
		
		IDbConnection conn = DatabaseHelper.Connect();
		IDbCommand command = DatabaseHelper.CreateCommand(conn);
		IDbDataParameter codeParam = command.CreateParameter();
		codeParam.ParameterName = "code";
		codeParam.Value = strEstNo;
		command.Parameters.Add(codeParam);
		command.CommandText = StringDecoder.LookupString(-1692033113) + ":code";
		if (AppHelpers.ParseNumber(Convert.ToString(command.ExecuteScalar())) > 0)
		{
			result = StringDecoder.LookupString(-1692033944) + strEstNo + StringDecoder.LookupString(-1692034010);
		}
		DatabaseHelper.CloseConnection(conn);
		
		return result;
	}
	
	/// <summary>
	/// Returns an empty string when no record uses the number. Returns a message for non-integer
	/// input or when a match is found.
	/// </summary>
	private string FindConflictName(string mrpNum)
	{
		string result = string.Empty;
		
		if (!AppHelpers.IsInteger(mrpNum))
		{
			return StringDecoder.LookupString(-1692033849);
		}
		
		IDbConnection conn = DatabaseHelper.Connect();
		IDbCommand command = DatabaseHelper.CreateCommand(conn);
		IDbDataParameter numParam = command.CreateParameter();
		numParam.ParameterName = "num";
		numParam.Value = mrpNum;
		command.Parameters.Add(numParam);
		command.CommandText = StringDecoder.LookupString(-1692033719) + ":num";
		if (AppHelpers.ParseNumber(Convert.ToString(command.ExecuteScalar())) > 0)
		{
			result = StringDecoder.LookupString(-1692033779) + mrpNum + StringDecoder.LookupString(-1692034010);
		}
		DatabaseHelper.CloseConnection(conn);
		
		return result;
	}
}
