/*
 * Shows database records in a 23-column DataGridView, loaded in pages of up to 500 rows, and lets
 * the user edit dates, a note and a quantity in place. Panel_Load starts loadTimer, whose tick
 * resets the paging cursor lastId and filterId and calls LoadRecords; the show-all button, the
 * filter combo and the refresh button reload through the same method. Column 22 serves as a
 * per-row dirty mark: each editing handler sets it and enables saveButton, and SaveButton_Click
 * writes only marked rows and then clears the mark. Column 19 holds a numeric state that drives
 * read-only flags, menu labels and the action that ActionMenuItem_Click runs. After an action, the
 * row's id goes through pendingIds to RefreshPendingRows, which re-reads just that row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;


/// <summary>
/// Every handler addresses columns by index. Column 0 holds the record id, 2 the item id, 3 the
/// button cell, 4 the number text, 5 and 6 the start and end dates, 7 the note, 13 the quantity, 14
/// to 17 derived figures, 18 the state text, 19 the state number and 22 the dirty mark.
/// </summary>
public sealed class RecordGridPanel3 : System.Windows.Forms.UserControl
{
	/// <summary>
	/// Set while code itself writes noteBox.Text, so that NoteBox_TextChanged does not copy the
	/// text back into the grid or mark the row dirty.
	/// </summary>
	private bool suppressNoteChange;
	
			/// <summary>
			/// Queued rows are re-read first. The control is then moved to index 0 in its parent's
			/// child order, and returnButton is clicked. Parent must not be null.
			/// </summary>
			public void CommitAndRefresh()
		{
			if (this.pendingIds.Count > 0){
				RefreshPendingRows();
			}
			this.Parent.Controls.SetChildIndex(this, 0);
			this.returnButton.PerformClick();
		}
		
			/// <summary>
			/// Duplicates are kept, so a repeated id is simply looked up and re-read more than once
			/// on the next refresh.
			/// </summary>
			public void QueuePendingId(int id)
		{
			this.pendingIds.Add(id);
		}
		
			/// <summary>
			/// For each queued id, scans column 0 top to bottom and re-reads only the first
			/// matching row. An id with no row is skipped silently. The work grows with the number
			/// of ids times the number of rows, and the queue is emptied at the end.
			/// </summary>
			private void RefreshPendingRows()
		{
			int i = 0;
			int j = 0;
			int eid = 0;
			for (i = 0; i < this.pendingIds.Count; i++) {
				eid = this.pendingIds[i];
				
				for (j = 0; j < grid.RowCount; j++) {
					if (AppHelpers.ParseNumber(Convert.ToString(grid[0, j].Value)) == eid) {
						RefreshRow(j, eid);
						break;
						
					}
				}
			}
			
			this.pendingIds.Clear();
		}
		
			/// <summary>
			/// Re-reads one record by id and rewrites the state-dependent cells of the given row.
			/// For example, state 2 with count 10, minus 3 and plus 2 gives column 15 = 5, column
			/// 16 = 2 and column 17 = 3. When no record comes back, the row is hidden rather than
			/// removed, so the indexes of the other rows stay valid.
			/// </summary>
			private void RefreshRow(int row, int id)
		{
			System.Data.IDbConnection conn = DatabaseHelper.Connect();
			System.Data.IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
			
			cmd.CommandText = StringDecoder.LookupString(-1691878893) + id;
			
			System.Data.IDataReader reader = cmd.ExecuteReader();
			if (reader.Read()) {
				int count = (int)AppHelpers.ParseNumber(reader[StringDecoder.LookupString(-1692049553)].ToString());
				int minus = (int)AppHelpers.ParseNumber(reader[StringDecoder.LookupString(-1692053023)].ToString());
				int plus = (int)AppHelpers.ParseNumber(reader[StringDecoder.LookupString(-1692053008)].ToString());
				int state = (int)AppHelpers.ParseNumber(reader[StringDecoder.LookupString(-1692067928)].ToString());
				string stateText = string.Empty;
				
				// Any state outside 1 to 3 falls to default and is normalised to 0. Column 19
				// therefore always ends up holding "0" to "3", which the menu and action code
				// switch on.
				switch (state) {
					case 1:
						stateText = StringDecoder.LookupString(-1692048727);
						
						// Unlike LoadRecords, this case leaves column 13 untouched and writes the
						// count into column 14 directly.
						grid[13, row].ReadOnly = true;
						grid[14, row].Value = count;
						
						grid[15, row].Value = 0;
						grid[16, row].Value = 0;
						grid[17, row].Value = 0;
						break;
						
					case 2:
						stateText = StringDecoder.LookupString(-1692068738);
						
						grid[13, row].ReadOnly = true;
						grid[13, row].Value = count;
						
						grid[14, row].Value = 0;
						grid[15, row].Value = count - minus - plus;
						grid[16, row].Value = plus;
						grid[17, row].Value = minus;
						break;
						
					case 3:
						stateText = StringDecoder.LookupString(-1692023042);
						
						grid[13, row].ReadOnly = true;
						grid[13, row].Value = count;
						
						grid[14, row].Value = 0;
						grid[15, row].Value = 0;
						grid[16, row].Value = plus;
						grid[17, row].Value = minus;
						break;
						
					default:
						stateText = string.Empty;
						state = 0;
						
						grid[13, row].ReadOnly = false;
						grid[13, row].Value = count;
						
						grid[14, row].Value = 0;
						grid[15, row].Value = 0;
						grid[16, row].Value = 0;
						grid[17, row].Value = 0;
						
						// Only this branch reopens column 4 for editing; the other states leave
						// that cell's read-only flag as it was.
						grid[4, row].ReadOnly = false;
						break;
				}
				
				grid[18, row].Value = stateText;
				grid[19, row].Value = state.ToString();
				grid[7, row].Value = reader[StringDecoder.LookupString(-1692068791)].ToString();
			} else {
				// A hidden row still counts in RowCount and can still be matched by
				// RefreshPendingRows or walked by SaveButton_Click.
				grid.Rows[row].Visible = false;
			}
			
			DatabaseHelper.CloseConnection(conn);
		}
		
			/// <summary>
			/// Writes every row whose column 22 holds the dirty mark, one update per row, then
			/// updates that item's stock and notifies the main form. Any exception ends the loop:
			/// rows already written keep their cleared mark, later rows stay marked, saveButton
			/// stays enabled and a message is shown.
			/// </summary>
			private void SaveButton_Click(object sender, System.EventArgs e)
		{
			bool newStatus = false;
			int i = 0;
			int orderNumber = 0;
			string orderNumberText;
			DateTime dt;
			int orderId = 0;
			int itemId = 0;
			int quantity = 0;
			string note = string.Empty;
			
			System.Data.IDbConnection conn = DatabaseHelper.Connect();
			System.Data.IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
			
			try {
				for (i = 0; i < grid.RowCount; i++) {
					
					if (Convert.ToString(grid[22, i].Value) != StringDecoder.LookupString(-1692015809)) {
						continue;
					}
					
					// This default lies outside the accepted window (the year must be above 2000),
					// so the check further down also reads it as "no valid start date".
					DateTime startDate = new DateTime(2000, 1, 1);
					int dayNum = 0;
					orderId = (int)AppHelpers.ParseNumber(Convert.ToString(grid[0, i].Value));
					
					orderNumberText = Convert.ToString(grid[4, i].Value);
					// Non-numeric number text is stored as 0 in the numeric field, while the raw
					// text is still written in escaped form.
					if (AppHelpers.IsNumeric(orderNumberText)) {
						orderNumber = (int)AppHelpers.ParseNumber(orderNumberText);
					} else {
						orderNumber = 0;
					}
					
					itemId = (int)AppHelpers.ParseNumber(Convert.ToString(grid[2, i].Value));
					
					
					if (DateTime.TryParse(Convert.ToString(grid[5, i].Value), out dt)) {
						// Only years 2001 to 2048 are accepted. A date outside that range is
						// ignored and treated like an empty cell.
						if (dt.Year > 2000 & dt.Year < 2049) {
							startDate = dt;
						}
					}
					
					// With a start on the 1st and an end on the 11th of the same month, dayNum is
					// 10. An end before the start gives dayNum 0 and copies the start into the end
					// cell. A valid end with no valid start becomes the start as well, with dayNum
					// 0.
					if (DateTime.TryParse(Convert.ToString(grid[6, i].Value), out dt)) {
						if (dt.Year > 2000 & dt.Year < 2049) {
							if (startDate.Year > 2000 & startDate.Year < 2049) {
								TimeSpan span = new TimeSpan();
								span = dt - startDate;
								// TimeSpan.Days counts only whole days, so an end less than a day
								// after the start gives 0.
								if (span.Days >= 0) {
									dayNum = span.Days;
								} else {
									dayNum = 0;
									grid[6, i].Value = grid[5, i].Value;
								}
							} else {
								startDate = dt;
								dayNum = 0;
								grid[5, i].Value = grid[6, i].Value;
							}
						}
					}
					
					quantity = (int)AppHelpers.ParseNumber(Convert.ToString(grid[13, i].Value));
					
					note = Convert.ToString(grid[7, i].Value);
					
					cmd.CommandText = StringDecoder.LookupString(-1692098821) + orderNumber + StringDecoder.LookupString(-1692098927) + AppHelpers.EscapeSql(orderNumberText) + StringDecoder.LookupString(-1692098909) + AppHelpers.ToSqlDate(startDate) + StringDecoder.LookupString(-1692098728) + dayNum + StringDecoder.LookupString(-1691878772) + AppHelpers.EscapeSql(note) + StringDecoder.LookupString(-1691878758) + AppHelpers.ToSqlNumber(quantity) + StringDecoder.LookupString(-1692070152) + orderId;
					cmd.ExecuteNonQuery();
					
					// The mark is cleared right after this row's update succeeds, so a failure
					// later in the same loop does not resend it on the next save.
					grid[22, i].Value = string.Empty;
					
					// The stock update reuses the same command object after its update text has
					// run.
					AppHelpers.UpdateItemStock(cmd, itemId);
					AppHelpers.MainForm.ItemChanged(itemId);
				}
				
				// Reached only when every marked row was written without an exception.
				newStatus = true;
			} catch {
				newStatus = false;
			}
			
			DatabaseHelper.CloseConnection(conn);
			
			if (newStatus) {
				saveButton.Enabled = false;
			} else {
				MessageBox.Show(StringDecoder.LookupString(-1692098715));
			}
		}
		
			/// <summary>
			/// Loads the next page of up to limit records after the paging cursor lastId and builds
			/// the columns on first use. It keeps lastId at the id of the last record read, so the
			/// next call continues from there.
			/// </summary>
			private void LoadRecords()
		{

			AppHelpers.ShowBusyIndicator(toolPanel, 60, new System.Drawing.Point(refreshButton.Left + 2, refreshButton.Top + 2));
			
			int i = 0;
			int limit = 500;
			
			AppHelpers.LockTabs(true);
			
			
			string s = StringDecoder.LookupString(-1691878748);
			// In showAll mode the fragment in s is left out of the query text.
			if (showAll) {
				s = string.Empty;
			}
			
			string idop;
			
			string mc = string.Empty;
			
			int lo;
			DateTime dt;
			string strC = string.Empty;
			int countM = 0;
			
			int minus = 0;
			int plus = 0;
			bool isLate = false;
			
			// Only int.MaxValue clears the grid here. Callers that use 999999999 as the cursor
			// clear the rows themselves before calling.
			if (lastId == int.MaxValue) {
				grid.Rows.Clear();
			}
			
			// The layout is built once, when the grid has no columns. Columns 18 and 19 share a
			// header text, and column 19 stays hidden.
			if (grid.ColumnCount < 1) {
				
				this.grid.ColumnCount = 23;
				this.grid.Columns[0].HeaderText = StringDecoder.LookupString(-1691878571);
				this.grid.Columns[0].ValueType = typeof(int);
				this.grid.Columns[0].Visible = false;
				
				this.grid.Columns[1].Visible = false;
				
				this.grid.Columns[2].HeaderText = StringDecoder.LookupString(-1692017954);
				this.grid.Columns[2].Visible = false;
				
				this.grid.Columns[3].HeaderText = string.Empty;
				this.grid.Columns[3].Width = 25;
				
				this.grid.Columns[4].HeaderText = StringDecoder.LookupString(-1691878549);
				this.grid.Columns[4].Width = 75;
				
				this.grid.Columns[8].HeaderText = StringDecoder.LookupString(-1691878534);
				this.grid.Columns[8].Visible = false;
				this.grid.Columns[8].ReadOnly = true;
				
				this.grid.Columns[9].HeaderText = StringDecoder.LookupString(-1692017939);
				this.grid.Columns[9].ReadOnly = true;
				
				this.grid.Columns[10].HeaderText = StringDecoder.LookupString(-1692017921);
				this.grid.Columns[10].ReadOnly = true;
				this.grid.Columns[10].Width = 70;
				
				this.grid.Columns[11].HeaderText = StringDecoder.LookupString(-1692018031);
				this.grid.Columns[11].ReadOnly = true;
				
				this.grid.Columns[12].HeaderText = StringDecoder.LookupString(-1692018013);
				this.grid.Columns[12].ReadOnly = true;
				
				this.grid.Columns[5].HeaderText = StringDecoder.LookupString(-1692080902);
				this.grid.Columns[5].Width = 90;
				this.grid.Columns[5].DefaultCellStyle.Format = StringDecoder.LookupString(-1692012622);
				this.grid.Columns[5].ReadOnly = true;
				
				this.grid.Columns[6].HeaderText = StringDecoder.LookupString(-1692078736);
				this.grid.Columns[6].Width = 90;
				this.grid.Columns[6].DefaultCellStyle.Format = StringDecoder.LookupString(-1692012622);
				this.grid.Columns[6].ReadOnly = true;
				
				this.grid.Columns[7].HeaderText = StringDecoder.LookupString(-1692067319);
				this.grid.Columns[7].Width = 65;
				this.grid.Columns[7].ReadOnly = true;
				
				this.grid.Columns[13].HeaderText = StringDecoder.LookupString(-1692081021);
				this.grid.Columns[13].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.grid.Columns[13].Width = 65;
				this.grid.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				
				this.grid.Columns[14].HeaderText = StringDecoder.LookupString(-1692048727);
				this.grid.Columns[14].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.grid.Columns[14].Width = 65;
				this.grid.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.grid.Columns[14].ReadOnly = true;
				
				this.grid.Columns[15].HeaderText = StringDecoder.LookupString(-1692068738);
				this.grid.Columns[15].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.grid.Columns[15].Width = 65;
				this.grid.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.grid.Columns[15].ReadOnly = true;
				
				this.grid.Columns[17].HeaderText = StringDecoder.LookupString(-1691878655);
				this.grid.Columns[17].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.grid.Columns[17].Width = 65;
				this.grid.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.grid.Columns[17].ReadOnly = true;
				
				this.grid.Columns[16].HeaderText = StringDecoder.LookupString(-1691878634);
				this.grid.Columns[16].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.grid.Columns[16].Width = 60;
				this.grid.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.grid.Columns[16].ReadOnly = true;
				
				this.grid.Columns[18].HeaderText = StringDecoder.LookupString(-1692022731);
				this.grid.Columns[18].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.grid.Columns[18].Width = 100;
				this.grid.Columns[18].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.grid.Columns[18].ReadOnly = true;
				
				this.grid.Columns[19].HeaderText = StringDecoder.LookupString(-1692022731);
				this.grid.Columns[19].Visible = false;
				
				this.grid.Columns[20].HeaderText = StringDecoder.LookupString(-1692060600);
				this.grid.Columns[20].Visible = false;
				
				this.grid.Columns[22].Visible = false;
				
				this.grid.Columns[21].Visible = false;
				
			}
			
			
			System.Data.IDbConnection conn = DatabaseHelper.Connect();
			System.Data.IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
			
			string strF = string.Empty;
			string strP = string.Empty;
			
			// Exactly one of strP and strF carries the limit: strP goes at the end of the query
			// for MySql, and strF follows the opening fragment for any other provider.
			if (DatabaseHelper.Provider == DatabaseKind.MySql) {
				strP = StringDecoder.LookupString(-1692086445) + limit;
			} else {
				strF = StringDecoder.LookupString(-1692061529) + limit;
			}
			
			// simpleMode comes from the constructor. It picks the query variant and hides column 8
			// and the detail menu item.
			if (simpleMode) {
				cmd.CommandText = StringDecoder.LookupString(-1691878617) + strF + StringDecoder.LookupString(-1691878604) + s + StringDecoder.LookupString(-1691879265) + filterId + StringDecoder.LookupString(-1691879237) + lastId + StringDecoder.LookupString(-1691879104) + strP;
				grid.Columns[8].Visible = false;
				detailMenuItem.Visible = false;
			} else {
				cmd.CommandText = StringDecoder.LookupString(-1691878617) + strF + StringDecoder.LookupString(-1691879066) + s + StringDecoder.LookupString(-1691877687) + filterId + StringDecoder.LookupString(-1691879237) + lastId + StringDecoder.LookupString(-1691879104) + strP;
				grid.Columns[8].Visible = true;
				detailMenuItem.Visible = true;
			}
			
			System.Data.IDataReader reader = cmd.ExecuteReader();
			
			// i2 counts down inside a block of 10 rows inserted at the top. The first record
			// inserts 10 rows and fills row 9, the next ones fill rows 8 to 0, and the 11th record
			// inserts another block above. Later-read records therefore sit above earlier ones.
			int i2 = 0;
			while (reader.Read()) {
				i2--;
				if (i2 < 0) {
					grid.Rows.Insert(0, 10);
					i2 = 9;
				}
				
				i++;
				
				// Each row gets its own button cell. Grid_CellClick compares against this exact
				// text to decide whether to open the row menu.
				DataGridViewButtonCell dgvBC = new DataGridViewButtonCell();
				grid[3, i2] = dgvBC;
				grid[3, i2].Value = StringDecoder.LookupString(-1692017393);
				
				// Updating lastId on every record leaves it at the last record read, which becomes
				// the starting point of the next page.
				lastId = (int)AppHelpers.ParseNumber(reader[StringDecoder.LookupString(-1692049565)].ToString());
				grid[0, i2].Value = lastId;
				grid[1, i2].Value = reader[StringDecoder.LookupString(-1692052897)].ToString();
				
				mc = reader[StringDecoder.LookupString(-1692049659)].ToString();
				// Numeric text is padded with zeros to four characters, so "7" becomes "0007".
				// Longer values stay unchanged.
				if (AppHelpers.IsNumeric(mc)) {
					mc = mc.PadLeft(4, '0');
				}
				
				grid[4, i2].Value = mc;
				
				grid[2, i2].Value = (int)AppHelpers.ParseNumber(reader[StringDecoder.LookupString(-1692053040)].ToString());
				
				if (simpleMode == false) {
					grid[8, i2].Value = reader[StringDecoder.LookupString(-1692015403)].ToString();
				}
				
				grid[9, i2].Value = reader[StringDecoder.LookupString(-1692017179)].ToString();
				grid[10, i2].Value = reader[StringDecoder.LookupString(-1692017163)].ToString();
				grid[11, i2].Value = reader[StringDecoder.LookupString(-1692017265)].ToString();
				grid[12, i2].Value = reader[StringDecoder.LookupString(-1692018013)].ToString();
				
				isLate = false;
				// The end date is the start plus the record's day count. If that end is today or
				// earlier, isLate colours the state cell Tomato; otherwise it is MediumAquamarine.
				// Outside the 2001 to 2048 window both date cells stay empty.
				if (DateTime.TryParse(reader[StringDecoder.LookupString(-1692049449)].ToString(), out dt)) {
					if (dt.Year > 2000 & dt.Year < 2049) {
						grid[5, i2].Value = dt;
						dt = dt.AddDays((int)AppHelpers.ParseNumber(reader[StringDecoder.LookupString(-1692053065)].ToString()));
						grid[6, i2].Value = dt;
						
						if (dt <= DateTime.Today) {
							isLate = true;
						}
					}
				}
				grid[7, i2].Value = reader[StringDecoder.LookupString(-1692068791)].ToString();
				

				countM = (int)AppHelpers.ParseNumber(reader[StringDecoder.LookupString(-1692049553)].ToString());
				grid[13, i2].Value = countM;
				
				strC = reader[StringDecoder.LookupString(-1692053023)].ToString();
				minus = (int)AppHelpers.ParseNumber(strC);
				plus = (int)AppHelpers.ParseNumber(reader[StringDecoder.LookupString(-1692053008)].ToString());
				
				lo = (int)AppHelpers.ParseNumber(reader[StringDecoder.LookupString(-1692067928)].ToString());
				
				// Column 16 is written only when plus is positive; otherwise it stays empty.
				grid[14, i2].Value = 0;
				if (plus > 0) {
					grid[16, i2].Value = plus;
				}
				
				switch (lo) {
					case 1:
						grid[18, i2].Value = StringDecoder.LookupString(-1692048727);
						
						grid[13, i2].ReadOnly = true;
						grid[4, i2].ReadOnly = false;
						if (isLate) {
							grid[18, i2].Style.BackColor = System.Drawing.Color.Tomato;
						} else {
							grid[18, i2].Style.BackColor = System.Drawing.Color.MediumAquamarine;	
						}
						
						grid[14, i2].Value = grid[13, i2].Value;
						break;
						
						
					case 2:
						grid[15, i2].Value = countM - minus - plus;
						grid[17, i2].Value = minus;
						
						grid[18, i2].Value = StringDecoder.LookupString(-1692068738);
						
						grid[13, i2].ReadOnly = true;
						grid[4, i2].ReadOnly = true;
						if (isLate) {
							grid[18, i2].Style.BackColor = System.Drawing.Color.Tomato;
						} else {
							grid[18, i2].Style.BackColor = System.Drawing.Color.MediumAquamarine;	
						}
						break;
						
					// With count 8 and an empty minus field, column 17 shows 8. With a minus of
					// "2" it shows 2. A state-3 row becomes read-only as a whole and gets no
					// background colour.
					case 3:
						grid[15, i2].Value = 0;
						
						if (strC == string.Empty) {
							grid[17, i2].Value = countM;
						} else {
							grid[17, i2].Value = minus;
						}
						
						grid[18, i2].Value = StringDecoder.LookupString(-1692023042);
						
						grid.Rows[i2].ReadOnly = true;
						
						break;
						
					default:
						grid[18, i2].Value = string.Empty;
						
						grid[13, i2].ReadOnly = false;
						grid[4, i2].ReadOnly = false;
						if (isLate) {
							grid[18, i2].Style.BackColor = System.Drawing.Color.Tomato;
						} else {
							grid[18, i2].Style.BackColor = System.Drawing.Color.MediumAquamarine;	
						}
						break;
				}
				
				// The second field is used only when the first one comes back as empty text.
				idop = reader[StringDecoder.LookupString(-1692033532)].ToString();
				if (idop == string.Empty) {
					idop = reader[StringDecoder.LookupString(-1692060230)].ToString();
				}
				grid[20, i2].Value = idop;
				
				
				grid[19, i2].Value = lo.ToString();
				// Fresh rows start unmarked, so a save touches only rows edited after they were
				// loaded.
				grid[22, i2].Value = string.Empty;
			}
			
			DatabaseHelper.CloseConnection(conn);
			
			// i counts the records of this call only. The button is hidden only in showAll mode
			// when the page came back short of limit; otherwise it stays visible to fetch the next
			// page.
			if (this.showAll & i < limit) {
				showAllButton.Visible = false;
			} else {
				showAllButton.Visible = true;
			}
			
			// This removes the unused rows left at the top of the last block. For example, 13
			// records create 20 rows, and the second block fills rows 9 to 7, leaving i2 = 7, so 7
			// rows are removed and 13 remain.
			while (i2 > 0) {
				i2--;
				grid.Rows.RemoveAt(0);
			}
			
			if (grid.Rows.Count > 0) {
				grid.CurrentCell = grid[4, grid.RowCount - 1];
			}
			
			AppHelpers.LockTabs(false);
			
			AppHelpers.HideBusy(toolPanel, 1);
			
			// The count covers rows from earlier pages and hidden rows as well as this page.
			countBox.Text = grid.RowCount.ToString();
		}
		
			/// <summary>
			/// Only the quantity column (13) of the current cell is checked. Input that is not a
			/// whole number of at least 1 sets e.Cancel, which keeps the user in the cell. The
			/// check is skipped while a layout is loading and for rows whose column 3 holds a
			/// particular text.
			/// </summary>
			private void Grid_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
		{
			if (AppHelpers.IsLayoutLoading()) {
				return;
			}
			
			if (Convert.ToString(grid[3, grid.CurrentRow.Index].Value) == StringDecoder.LookupString(-1692067575)) {
				return;
			}
			
			
			if (grid.CurrentCellAddress.X != 13) {
				return;
			}
			
			int countV = 0;
			
			
			if (int.TryParse(e.FormattedValue.ToString(), out countV) == false || countV < 1) {
				e.Cancel = true;
				
				MessageBox.Show(StringDecoder.LookupString(-1691877634));
			}
		}
				

			/// <summary>
			/// A click on column 3's button text opens the row menu, and clicks on columns 5, 6 and
			/// 7 open the date pickers or the note box over that cell. The permission check at the
			/// end runs for every click with valid indexes.
			/// </summary>
			private void Grid_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			int aRow = e.RowIndex;
			int aCol = e.ColumnIndex;
			
			Rectangle cR;
			Point cP;

			
			if (aRow < 0 | aCol < 0) {
				return;
			}
			
			// The rectangle is relative to the grid. Adding grid.Left and grid.Top moves it into
			// this control's coordinates, where the pickers and noteBox live.
			cR = grid.GetCellDisplayRectangle(aCol, aRow, false);
			cP = cR.Location;
			cP.X += grid.Left;
			cP.Y += grid.Top;
			
			if (Convert.ToString(grid[aCol, aRow].Value) == StringDecoder.LookupString(-1692017393)) {
				
				// A quantity below 1 blocks the menu before any pending save is attempted.
				if (AppHelpers.ParseNumber(Convert.ToString(grid[13, aRow].Value)) < 1) {
					
					MessageBox.Show(StringDecoder.LookupString(-1691877701), StringDecoder.LookupString(-1691877528));
					
					return;
				}
				
				// Pending edits are saved first. If saveButton is still enabled afterwards, the
				// save failed and the menu is not shown.
				if (saveButton.Enabled) {
					SaveButton_Click(null, null);
				}
				if (saveButton.Enabled) {
					return;
				}
				
				// Full-row selection is switched on here and is not switched back in this method.
				grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				grid.Rows[aRow].Selected = true;
				
				rowMenu.Show(System.Windows.Forms.Control.MousePosition.X + 15, System.Windows.Forms.Control.MousePosition.Y + 15);
				
				if (Convert.ToString(grid[4, aRow].Value).Trim() == string.Empty) {
					MessageBox.Show(StringDecoder.LookupString(-1691877519), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					openMenuItem.Enabled = false;
				} else {
					openMenuItem.Enabled = true;
				}
				
				aRow = grid.CurrentRow.Index;
				
				editMenuItem.Enabled = false;
				
				int lo = (int)AppHelpers.ParseNumber(Convert.ToString(grid[19, aRow].Value));
				
				// Menu texts follow the state in column 19. The edit item is enabled only in state
				// 1, and any other value leaves the texts unchanged.
				switch (lo) {
					case 0:
						openMenuItem.Text = StringDecoder.LookupString(-1691877582);
						
						actionMenuItem.Text = StringDecoder.LookupString(-1691877402);
						break;
					case 1:
						openMenuItem.Text = StringDecoder.LookupString(-1691877582);
						editMenuItem.Enabled = true;
						
						actionMenuItem.Text = StringDecoder.LookupString(-1692100502);
						break;
						
					case 2:
						openMenuItem.Text = StringDecoder.LookupString(-1692100587);
						
						actionMenuItem.Text = StringDecoder.LookupString(-1692100596);
						break;
						
					case 3:
						openMenuItem.Text = StringDecoder.LookupString(-1692100587);
						
						actionMenuItem.Text = StringDecoder.LookupString(-1692100596);
						break;
						
					default:
						break;
				}
				
			} else if (aCol == 5) {
				startPicker.Location = cP;
				startPicker.BringToFront();
				startPicker.Show();
				
				// The flag stops StartPicker_ValueChanged from marking the row dirty while the
				// picker is filled from the cell. An empty or unparseable cell makes the
				// conversion throw, and the catch shows today's date with blank text.
				suppressStartChange = true;
				startPicker.Select();
				SendKeys.Send(StringDecoder.LookupString(-1692100552));
				
				try {
					startPicker.Value = Convert.ToDateTime(grid[5, aRow].Value.ToString());
				} catch {
					startPicker.Value = DateTime.Today;
					startPicker.Text = string.Empty;
				}
				suppressStartChange = false;
				
			} else if (aCol == 6) {
				endPicker.Location = cP;
				endPicker.BringToFront();
				endPicker.Show();
				
				// Same guard as the start picker, using suppressEndChange and column 6.
				suppressEndChange = true;
				endPicker.Select();
				SendKeys.Send(StringDecoder.LookupString(-1692100552));
				
				try {
					endPicker.Value = Convert.ToDateTime(grid[6, aRow].Value.ToString());
				} catch {
					endPicker.Value = DateTime.Today;
					endPicker.Text = string.Empty;
				}
				suppressEndChange = false;
				
			} else if (aCol == 7) {
				// The guard stops NoteBox_TextChanged from writing the loaded text back into the
				// cell and setting the dirty mark.
				suppressNoteChange = true;
				noteBox.Text = Convert.ToString(grid[7, aRow].Value);
				
				
				noteBox.Location = this.PointToClient(System.Windows.Forms.Control.MousePosition);
				
				noteBox.Location = cP;
				
				noteBox.Visible = true;
				noteBox.BringToFront();
				
				noteBox.Focus();
				noteBox.SelectionStart = noteBox.TextLength;
				suppressNoteChange = false;
			}
			
			// This runs after the state switch, so for low permission levels it overrides the open
			// text and disables the action item.
			if (AppHelpers.UserPermissions.ProductionOrdersLevel < 2) {
				openMenuItem.Text = StringDecoder.LookupString(-1692100587);
				actionMenuItem.Enabled = false;
			}

		}
		

			/// <summary>
			/// The first load is left to loadTimer, so it runs on a later tick after Load has
			/// returned. The filter button is shown only in multi-company setups.
			/// </summary>
			private void Panel_Load(object sender, System.EventArgs e)
		{
			this.BackColor = AppHelpers.PanelBackColor;
			
			grid.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
			
			DataGridViewExtensions.SetBufferedDrawing(grid, true);
			
			loadTimer.Enabled = true;
			
			filterCombo.Location = filterButton.Location;
			filterCombo.SendToBack();
			filterCombo.Visible = false;
			
			if (AppHelpers.MultiCompany) {
				filterButton.Visible = true;
			} else {
				filterButton.Visible = false;
			}
			
			AppHelpers.ApplyTheme(this);
		}
		
		
			/// <summary>
			/// The timer is one-shot and switches itself off. Setting lastId to int.MaxValue makes
			/// LoadRecords clear the grid, and saved column widths are applied after the rows are
			/// in.
			/// </summary>
			private void LoadTimer_Tick(object sender, System.EventArgs e)
		{
			loadTimer.Enabled = false;
			
			AppHelpers.SetStatusButton(filterButton, AppHelpers.CurrentLocationName);
			filterId = AppHelpers.CurrentLocationId;
			lastId = int.MaxValue;
			LoadRecords();
			
			AppHelpers.LoadColumnWidths(this, grid);
		}
		
			/// <summary>
			/// Runs as soon as the current cell becomes dirty. NoteBox_TextChanged also calls it
			/// with null arguments, which is why it reads CurrentRow rather than the event data.
			/// </summary>
			private void Grid_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
		{
			int r = grid.CurrentRow.Index;
			
			grid[22, r].Value = StringDecoder.LookupString(-1692015809);
			
			saveButton.Enabled = true;
		}
		
			/// <summary>
			/// Returns early when the main form already has an item open under this caption.
			/// Otherwise it passes column 2 to SetActiveOrderId, column 0 to SetSessionId and
			/// column 13 to SetQuantity, and lays the panel over the whole control.
			/// </summary>
			private void OpenMenuItem_Click(object sender, System.EventArgs e)
		{
			int i = grid.CurrentRow.Index;
			
			int itemId = (int)AppHelpers.ParseNumber(Convert.ToString(grid[2, i].Value));
			int orderId = (int)AppHelpers.ParseNumber(Convert.ToString(grid[0, i].Value));
			int quantity = (int)AppHelpers.ParseNumber(Convert.ToString(grid[13, i].Value));
			
			
			string caption = StringDecoder.LookupString(-1692067937) + grid[4, i].Value;
			if (AppHelpers.MainForm.FindOpenItem(caption) > -1) {
			
				MessageBox.Show(StringDecoder.LookupString(-1691877495) + caption + StringDecoder.LookupString(-1691877483));
				return;
			}
			

			OrderEntryPanel panel = new OrderEntryPanel();
			panel.SetActiveOrderId(itemId);
			panel.SetSessionId(orderId);
			panel.SetQuantity(quantity);

			this.Controls.Add(panel);
			panel.Top = 0;
			panel.Left = 0;
			panel.Size = this.Size;
			panel.Anchor = (AnchorStyles.Top | (AnchorStyles.Bottom | (AnchorStyles.Left | AnchorStyles.Right)));
			panel.BringToFront();
		}
		
			/// <summary>
			/// States outside 0 to 3 return without changes. The two cells of the current row are
			/// written without setting the dirty mark or changing colours.
			/// </summary>
			public void SetActionState(int state)
		{
			string liv = string.Empty;
			
			switch (state) {
					
				default:
				return;
				
				case 0:
					liv = string.Empty;
					break;
				case 1:
					liv = StringDecoder.LookupString(-1692048727);
					break;
				case 2:
					liv = StringDecoder.LookupString(-1692068738);
					break;
				case 3:
					liv = StringDecoder.LookupString(-1692023042);
					break;
			}
			
			grid[19, grid.CurrentRow.Index].Value = state.ToString();
			grid[18, grid.CurrentRow.Index].Value = liv;
		}
		
			/// <summary>
			/// Asks for confirmation according to the row's state, runs the matching helper, then
			/// reloads this one row from the database. In state 2, a positive column 17 value takes
			/// a different path and is passed on as `quantity`.
			/// </summary>
			private void ActionMenuItem_Click(object sender, System.EventArgs e)
		{
			bool refreshItemStock = true;
			
			int rowIndex = grid.CurrentRow.Index;
			
			int itemId = (int)AppHelpers.ParseNumber(Convert.ToString(grid[2, rowIndex].Value));
			string itemCode = Convert.ToString(grid[9, rowIndex].Value);
			
			// Returns early when the main form already has an item open under this row's column 9
			// text.
			if (AppHelpers.MainForm.FindOpenItem(itemCode) > -1) {
				MessageBox.Show(StringDecoder.LookupString(-1692074375) + itemCode + StringDecoder.LookupString(-1692089423));
				return;
			}
			
			int orderId = (int)AppHelpers.ParseNumber(Convert.ToString(grid[0, rowIndex].Value));
			string orderNumber = Convert.ToString(grid[4, rowIndex].Value);
			int state = (int)AppHelpers.ParseNumber(Convert.ToString(grid[19, rowIndex].Value));
			double quantity =  AppHelpers.ParseNumber(Convert.ToString(grid[17, rowIndex].Value));
			
			
			// A state outside 0 to 3 matches no case, so it skips the prompt and goes straight to
			// the refresh and stock update below.
			switch (state) {
				case 1:
				
					if (MessageBox.Show(StringDecoder.LookupString(-1692081278), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes) {
						return;
					} else {
						AppHelpers.ReleaseOrderReservation(orderId);
					}
					break;
				
				case 2:
				
					if (quantity > 0) {
						if (MessageBox.Show(StringDecoder.LookupString(-1692081226) + quantity + StringDecoder.LookupString(-1691878308), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes) {
							return;
						} else {
							AppHelpers.ApplyPlanRowAction(orderId, orderNumber, itemId, quantity);
						}
					} else {
						if (MessageBox.Show(StringDecoder.LookupString(-1691878157), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes) {
							return;
						} else {
							AppHelpers.eca(orderId);
						}
					}
					
					break;
					
				case 3:
				
					if (MessageBox.Show(StringDecoder.LookupString(-1691877921), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes) {
						return;
					} else {
						AppHelpers.ApplyPlanRowAction(orderId, orderNumber, itemId, quantity);
					}
					break;
					
				case 0:
				
					if (MessageBox.Show(StringDecoder.LookupString(-1691880932), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes) {
						return;
					} else {
						AppHelpers.ebl(orderId, itemId);
					}
					
					break;
			}
			
			
			// Queueing and refreshing at once re-reads just this row. If the record no longer
			// comes back, the row is hidden.
			QueuePendingId(orderId);
			RefreshPendingRows();
			
			if (refreshItemStock) {
				// The stock update opens its own connection, because the helpers above manage
				// theirs separately.
				System.Data.IDbConnection conn = DatabaseHelper.Connect();
				System.Data.IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
				AppHelpers.UpdateItemStock(cmd, itemId);
				DatabaseHelper.CloseConnection(conn);
			}
		}
		
			/// <summary>
			/// The pickers hide themselves when their calendar closes or when they lose focus.
			/// </summary>
			private void StartPicker_CloseUp(object sender, System.EventArgs e)
		{
			startPicker.Hide();
		}
		
			private void EndPicker_CloseUp(object sender, System.EventArgs e)
		{
			endPicker.Hide();
		}


			private void StartPicker_Leave(object sender, System.EventArgs e)
		{
			startPicker.Visible = false;
		}
		
			private void EndPicker_Leave(object sender, System.EventArgs e)
		{
			endPicker.Visible = false;
		}
		

			/// <summary>
			/// Widths are stored under the header text and skipped while a layout is loading, so
			/// restoring widths does not write them back again.
			/// </summary>
			private void Grid_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
		{
			if (AppHelpers.IsLayoutLoading() == false) {
				AppHelpers.SaveColumnWidth(this, grid, e.Column.HeaderText, e.Column.Width);
			}
		}
		
		
			/// <summary>
			/// Copies the picker value into column 5 of the current row, which is assumed to be the
			/// clicked row, then marks the row and enables saving.
			/// </summary>
			private void StartPicker_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.suppressStartChange) {
				return;
			}
			
			int aRow = this.grid.CurrentRow.Index;
			
			this.grid[5, aRow].Value = this.startPicker.Value;
			
			this.grid[22, aRow].Value = StringDecoder.LookupString(-1692015809);
			
			saveButton.Enabled = true;
		}
		
			/// <summary>
			/// Mirrors StartPicker_ValueChanged for column 6.
			/// </summary>
			private void EndPicker_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.suppressEndChange) {
				return;
			}
			
			int aRow = this.grid.CurrentRow.Index;
			
			this.grid[6, aRow].Value = this.endPicker.Value;
			
			this.grid[22, aRow].Value = StringDecoder.LookupString(-1692015809);
			
			saveButton.Enabled = true;
		}
		
			/// <summary>
			/// The first click clears the grid, resets the cursor and turns showAll on. Later
			/// clicks keep the rows and append the next page after lastId.
			/// </summary>
			private void ShowAllButton_Click(object sender, System.EventArgs e)
		{
			if (this.showAll == false) {
				lastId = 999999999;
				grid.Rows.Clear();
			}
			this.showAll = true;
			LoadRecords();
			
		}
		
			/// <summary>
			/// The caption is built from column 8 when it is not blank, and otherwise from column 1
			/// padded to four digits (12 becomes "0012"). Returns early when an item with that
			/// caption is already open.
			/// </summary>
			private void DetailMenuItem_Click(object sender, System.EventArgs e)
		{
			int sR = this.grid.CurrentRow.Index;
			
			int rm = (int)AppHelpers.ParseNumber(Convert.ToString(this.grid[1, sR].Value));
			
			string img = Convert.ToString(this.grid[8, sR].Value).Trim();
			
			if (img != string.Empty) {
				img = StringDecoder.LookupString(-1692089446) + img;
			} else {
				img = StringDecoder.LookupString(-1692035131) + rm.ToString().PadLeft(4, '0');
			}
			
			if (AppHelpers.MainForm.FindOpenItem(img) > -1) {
			
				MessageBox.Show(StringDecoder.LookupString(-1692089627) + AppHelpers.FormatNumber(rm, StringDecoder.LookupString(-1692086993)) + StringDecoder.LookupString(-1692089721));
				return;
			}
			

			
			DisplayPanel panel = new DisplayPanel(2);

			panel.SetRecordId(rm);
			panel.SetSourceId(0);
			
			this.Controls.Add(panel);
			panel.Top = 0;
			panel.Left = 0;
			panel.Size = this.Size;
			panel.Anchor = (AnchorStyles.Top | (AnchorStyles.Bottom | (AnchorStyles.Left | AnchorStyles.Right)));
			panel.BringToFront();
			
			AppHelpers.SetCaption(this, img);
			
		}
		

			/// <summary>
			/// Both print buttons share this handler and are told apart by comparing the sender's
			/// Name with the one assigned to printPreviewButton. Column 3 is hidden during output
			/// and shown again afterwards.
			/// </summary>
			private void PrintButton_Click(object sender, System.EventArgs e)
		{
			ImageResources.GetDvdA();
			
			grid.Columns[3].Visible = false;
			
			PrintPreviewForm preview = new PrintPreviewForm();
			
			this.Controls.Add(preview);
			preview.Top = 0;
			preview.Left = 0;
			
			preview.Visible = false;
			
			if (((Button)sender).Name == StringDecoder.LookupString(-1692029937)) {
				preview.PrintGrid(grid, StringDecoder.LookupString(-1691880764), string.Empty, true, true);
			} else {
				preview.PrintGrid(grid, StringDecoder.LookupString(-1691880764), string.Empty, true, false);
			}
			
			grid.Columns[3].Visible = true;
			
		}
		
			private void FilterButton_Click(object sender, System.EventArgs e)
		{
			FillFilterList();
		}
		
			/// <summary>
			/// The combo's entries follow the order of AppHelpers.LocationNames, so a selected
			/// index also indexes AppHelpers.LocationIds. With one location or none, the list is
			/// filled but not shown.
			/// </summary>
			private void FillFilterList()
		{
			filterCombo.Items.Clear();
			
			int i = 0;
			for (i = 0; i < AppHelpers.LocationNames.Count; i++) {
				filterCombo.Items.Add(AppHelpers.LocationNames[i]);
			}
			
			if (filterCombo.Items.Count > 1) {
				filterCombo.Visible = true;
				filterCombo.DroppedDown = true;
			}
		}
		
		
			/// <summary>
			/// Selecting a location sets the filter, clears the rows and reloads from the start of
			/// the paging.
			/// </summary>
			private void FilterCombo_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			filterCombo.Visible = false;
			
			AppHelpers.SetStatusButton(filterButton, filterCombo.Text);
			filterId = AppHelpers.LocationIds[filterCombo.SelectedIndex];
			grid.Rows.Clear();
			lastId = 999999999;
			
			LoadRecords();
		}
		
		
		
			private void FilterCombo_Leave(object sender, System.EventArgs e)
		{
			filterCombo.Visible = false;
		}


			/// <summary>
			/// Column 3 is hidden during the export and shown again afterwards.
			/// </summary>
			private void ExportButton_Click(object sender, System.EventArgs e)
		{
			this.grid.Columns[3].Visible = false;
			
			AppHelpers.PrintGrid(grid, string.Empty, string.Empty);
			
			this.grid.Columns[3].Visible = true;
		}


			/// <summary>
			/// CellClick enables this item only in state 1. The editor gets the row id and the
			/// current filterId.
			/// </summary>
			private void EditMenuItem_Click(object sender, System.EventArgs e)
		{
			int i = this.grid.CurrentRow.Index;
			
			int aIdo = (int)AppHelpers.ParseNumber(Convert.ToString(this.grid[0, i].Value));
			
			DetailEditor panel = new DetailEditor(aIdo, filterId);

			this.Controls.Add(panel);
			panel.Top = 0;
			panel.Left = 0;
			panel.Size = this.Size;
			panel.Anchor = (AnchorStyles.Top | (AnchorStyles.Bottom | (AnchorStyles.Left | AnchorStyles.Right)));
			panel.BringToFront();
			
		}


			private void RefreshButton_Click(object sender, System.EventArgs e)
		{
			LoadTimer_Tick(null, null);
		}
		

			/// <summary>
			/// Ignores header rows and the quantity column, so that editing the quantity does not
			/// also open the panel.
			/// </summary>
			private void Grid_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			int aRow = e.RowIndex;
			int aCol = e.ColumnIndex;
			if (aRow < 0 || aCol == 13) {
				return;
			}
			
			grid.CurrentCell = grid[aCol, aRow];
			
			OpenMenuItem_Click(null, null);
		}
		
		
			/// <summary>
			/// Right clicks on a date column show the clear-date menu with a matching label. Any
			/// other right click is passed to Grid_CellClick as a click on column 3 of that row, so
			/// it opens the row menu under the same checks.
			/// </summary>
			private void Grid_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			int aRow = e.RowIndex;
			int aCol = e.ColumnIndex;
			
			if (e.RowIndex < 0) {
				return;
			}
			
			if (e.Button != MouseButtons.Right) {
				return;
			}
			
			grid.CurrentCell = grid[aCol, aRow];
			
			if (aCol == 5) {
				clearDateMenuItem.Text = StringDecoder.LookupString(-1692099014);
				dateMenu.Show(System.Windows.Forms.Control.MousePosition.X + 15, System.Windows.Forms.Control.MousePosition.Y + 15);
				
				return;
			}
			
			if (aCol == 6) {
				clearDateMenuItem.Text = StringDecoder.LookupString(-1692098855);
				dateMenu.Show(System.Windows.Forms.Control.MousePosition.X + 15, System.Windows.Forms.Control.MousePosition.Y + 15);
				
				return;
			}
			
			
			
			DataGridViewCellEventArgs dgvc = new DataGridViewCellEventArgs(3, aRow);
			
			Grid_CellClick(sender, dgvc);
		}
		
		
			/// <summary>
			/// Every keystroke is copied into column 7 of the current row and marks the row dirty.
			/// </summary>
			private void NoteBox_TextChanged(object sender, System.EventArgs e)
		{
			if (suppressNoteChange) {
				return;
			}
			
			int aRow = grid.CurrentRow.Index;
			
			grid[7, aRow].Value = noteBox.Text;
			
			Grid_CurrentCellDirtyStateChanged(null, null);
		}


			/// <summary>
			/// The guard keeps the clearing of the box from erasing the note that was just copied
			/// into the grid.
			/// </summary>
			private void NoteBox_Leave(object sender, System.EventArgs e)
		{
			suppressNoteChange = true;
			noteBox.Text = string.Empty;
			noteBox.Visible = false;
			suppressNoteChange = false;
		}
		
		
			private void Grid_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
		}
		


			/// <summary>
			/// A cleared cell fails DateTime.TryParse at save time. A cleared start with a valid
			/// end therefore gets the end copied into the start, with dayNum 0.
			/// </summary>
			private void ClearDateMenuItem_Click(object sender, System.EventArgs e)
		{
			int aRow = grid.CurrentCell.RowIndex;
			int aCol = grid.CurrentCell.ColumnIndex;
			
			if (aCol == 5 || aCol == 6) {
				
				grid[aCol, aRow].Value = null;
			
				grid[22, aRow].Value = StringDecoder.LookupString(-1692015809);
			
				saveButton.Enabled = true;
			}
		}


			private void EndPicker_DropDown(object sender, System.EventArgs e)
		{
			suppressEndChange = true;
			suppressEndChange = false;
		}

		
		
		
	/// <summary>
	/// n == 13 selects the full query variant with column 8 and the detail item shown, and any
	/// other value selects simple mode. returnButton is the button that CommitAndRefresh clicks.
	/// </summary>
	public RecordGridPanel3(MainForm init, int n)
	
	{
		this.InitializeComponent();
		mainForm = init;
		returnButton = AppHelpers.MainButton;
		if (n == 13) {
			this.simpleMode = false;
		} else {
			this.simpleMode = true;
		}
		
	}
	
	
	
	/// <summary>
	/// Holds record ids waiting for RefreshPendingRows, which empties it after each pass.
	/// </summary>
	private System.Collections.Generic.List<int> pendingIds = new System.Collections.Generic.List<int>();
	

	
	/// <summary>
	/// Paging cursor that is concatenated into the query. int.MaxValue tells LoadRecords to clear
	/// the grid, while 999999999 is used by callers that clear it themselves.
	/// </summary>
	private int lastId = 999999999;
	/// <summary>
	/// Location id concatenated into the query text. It is reset from AppHelpers on every timer
	/// tick and refresh.
	/// </summary>
	private int filterId = AppHelpers.CurrentLocationId;
	private bool simpleMode = true;

	/// <summary>
	/// Once set by ShowAllButton_Click, it stays on until the control is recreated.
	/// </summary>
	private bool showAll;
	
	/// <summary>
	/// Guards that keep picker value changes made by code from marking rows dirty.
	/// </summary>
	private bool suppressStartChange;
	private bool suppressEndChange;
	
	private MainForm mainForm;
	private Button returnButton;
	
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	
	private DataGridView grid;
	private System.ComponentModel.IContainer components;
	private ContextMenuStrip rowMenu;
	private ToolStripMenuItem openMenuItem;
	private ToolStripSeparator menuSeparator1;
	private ToolStripMenuItem actionMenuItem;
	private Button saveButton;
	private Timer loadTimer;
	private DateTimePicker startPicker;
	private Button showAllButton;
	private ToolStripMenuItem detailMenuItem;
	private ToolStripSeparator menuSeparator2;
	private Button printButton;
	private Button printPreviewButton;
	private Button filterButton;
	private System.Windows.Forms.ComboBox filterCombo;
	private System.Windows.Forms.TextBox countBox;
	private System.Windows.Forms.Panel toolPanel;
	private System.Windows.Forms.Button exportButton;
	private ToolStripMenuItem editMenuItem;
	private System.Windows.Forms.Button refreshButton;
	private System.Windows.Forms.TextBox noteBox;
	private System.Windows.Forms.DateTimePicker endPicker;
	private System.Windows.Forms.ContextMenuStrip dateMenu;
	
	private System.Windows.Forms.ToolStripMenuItem clearDateMenuItem;
	
	/// <summary>
	/// Builds the controls and wires every event handler used above. The Name values set here are
	/// what PrintButton_Click compares against.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough()]
	
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordGridPanel3));
		this.grid = new DataGridView();
		this.rowMenu = new ContextMenuStrip(this.components);
		this.openMenuItem = new ToolStripMenuItem();
		this.editMenuItem = new ToolStripMenuItem();
		this.menuSeparator1 = new ToolStripSeparator();
		this.actionMenuItem = new ToolStripMenuItem();
		this.menuSeparator2 = new ToolStripSeparator();
		this.detailMenuItem = new ToolStripMenuItem();
		this.loadTimer = new Timer(this.components);
		this.startPicker = new DateTimePicker();
		this.showAllButton = new Button();
		
		this.filterCombo = new System.Windows.Forms.ComboBox();
		
		this.countBox = new System.Windows.Forms.TextBox();
		this.toolPanel = new System.Windows.Forms.Panel();
		
		
		this.refreshButton = new System.Windows.Forms.Button();
		
		this.exportButton = new System.Windows.Forms.Button();
		this.saveButton = new System.Windows.Forms.Button();
		
		
		this.printPreviewButton = new System.Windows.Forms.Button();
		
		this.printButton = new System.Windows.Forms.Button();
		this.filterButton = new System.Windows.Forms.Button();
		this.noteBox = new System.Windows.Forms.TextBox();
		this.endPicker = new System.Windows.Forms.DateTimePicker();
		
		this.dateMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.clearDateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
		this.rowMenu.SuspendLayout();
		this.toolPanel.SuspendLayout();
		this.dateMenu.SuspendLayout();
		this.SuspendLayout();
		//
		//grid
		//
		this.grid.AllowUserToAddRows = false;
		this.grid.AllowUserToDeleteRows = false;
		this.grid.AllowUserToResizeRows = false;
		this.grid.Anchor = (AnchorStyles.Top | (AnchorStyles.Bottom | (AnchorStyles.Left | AnchorStyles.Right)));
		this.grid.EnableHeadersVisualStyles = false;
		this.grid.Location = new System.Drawing.Point(10, 10);
		this.grid.Name = StringDecoder.LookupString(-1691880745);
		this.grid.RowHeadersVisible = false;
		this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
		this.grid.Size = new System.Drawing.Size(631, 403);
		this.grid.TabIndex = 6;
		this.grid.CellClick += new DataGridViewCellEventHandler(this.Grid_CellClick);
		this.grid.CellDoubleClick += new DataGridViewCellEventHandler(this.Grid_CellDoubleClick);
		this.grid.CellLeave += new DataGridViewCellEventHandler(this.Grid_CellLeave);
		this.grid.CellMouseClick += new DataGridViewCellMouseEventHandler(this.Grid_CellMouseClick);
		this.grid.CellValidating += new DataGridViewCellValidatingEventHandler(this.Grid_CellValidating);
		this.grid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.Grid_ColumnWidthChanged);
		this.grid.CurrentCellDirtyStateChanged += new System.EventHandler(this.Grid_CurrentCellDirtyStateChanged);
		//
		//rowMenu
		//
		this.rowMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.openMenuItem,
		this.editMenuItem,
		this.menuSeparator1,
		this.actionMenuItem,
		this.menuSeparator2,
		this.detailMenuItem});
		this.rowMenu.Name = StringDecoder.LookupString(-1692008566);
		this.rowMenu.Size = new System.Drawing.Size(304, 104);
		//
		//openMenuItem
		//
		this.openMenuItem.Name = StringDecoder.LookupString(-1692081331);
		this.openMenuItem.Size = new System.Drawing.Size(303, 22);
		this.openMenuItem.Text = StringDecoder.LookupString(-1691880733);
		this.openMenuItem.Click += new System.EventHandler(this.OpenMenuItem_Click);
		//
		//editMenuItem
		//
		this.editMenuItem.Name = StringDecoder.LookupString(-1692048078);
		this.editMenuItem.Size = new System.Drawing.Size(303, 22);
		this.editMenuItem.Text = StringDecoder.LookupString(-1692047909);
		this.editMenuItem.Click += new System.EventHandler(this.EditMenuItem_Click);
		//
		//menuSeparator1
		//
		this.menuSeparator1.Name = StringDecoder.LookupString(-1692012888);
		this.menuSeparator1.Size = new System.Drawing.Size(300, 6);
		//
		//actionMenuItem
		//
		this.actionMenuItem.Name = StringDecoder.LookupString(-1692081363);
		this.actionMenuItem.Size = new System.Drawing.Size(303, 22);
		this.actionMenuItem.Text = StringDecoder.LookupString(-1691880814);
		this.actionMenuItem.Click += new System.EventHandler(this.ActionMenuItem_Click);
		//
		//menuSeparator2
		//
		this.menuSeparator2.Name = StringDecoder.LookupString(-1692029343);
		this.menuSeparator2.Size = new System.Drawing.Size(300, 6);
		//
		//detailMenuItem
		//
		this.detailMenuItem.Name = StringDecoder.LookupString(-1691880784);
		this.detailMenuItem.Size = new System.Drawing.Size(303, 22);
		this.detailMenuItem.Text = StringDecoder.LookupString(-1691880615);
		this.detailMenuItem.Click += new System.EventHandler(this.DetailMenuItem_Click);
		//
		//loadTimer
		//
		this.loadTimer.Tick += new System.EventHandler(this.LoadTimer_Tick);
		//
		//startPicker
		//
		this.startPicker.Format = DateTimePickerFormat.Short;
		this.startPicker.Location = new System.Drawing.Point(16, 154);
		this.startPicker.Name = StringDecoder.LookupString(-1691880577);
		this.startPicker.Size = new System.Drawing.Size(118, 20);
		this.startPicker.TabIndex = 21;
		this.startPicker.Visible = false;
		this.startPicker.CloseUp += new System.EventHandler(this.StartPicker_CloseUp);
		this.startPicker.ValueChanged += new System.EventHandler(this.StartPicker_ValueChanged);
		this.startPicker.Leave += new System.EventHandler(this.StartPicker_Leave);
		//
		//showAllButton
		//
		this.showAllButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.showAllButton.Location = new System.Drawing.Point(645, 375);
		this.showAllButton.Name = StringDecoder.LookupString(-1691880694);
		this.showAllButton.Size = new System.Drawing.Size(42, 38);
		this.showAllButton.TabIndex = 28;
		this.showAllButton.Text = StringDecoder.LookupString(-1692072709);
		this.showAllButton.UseVisualStyleBackColor = true;
		this.showAllButton.Click += new System.EventHandler(this.ShowAllButton_Click);
		//
		//filterCombo
		//
		this.filterCombo.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.filterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.filterCombo.Font = new System.Drawing.Font(StringDecoder.LookupString(-1692018941), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.filterCombo.FormattingEnabled = true;
		this.filterCombo.Location = new System.Drawing.Point(110, 414);
		this.filterCombo.Name = StringDecoder.LookupString(-1692075270);
		this.filterCombo.Size = new System.Drawing.Size(125, 24);
		this.filterCombo.TabIndex = 122;
		this.filterCombo.Visible = false;
		this.filterCombo.SelectionChangeCommitted += new System.EventHandler(this.FilterCombo_SelectionChangeCommitted);
		this.filterCombo.Leave += new System.EventHandler(this.FilterCombo_Leave);
		//
		//countBox
		//
		this.countBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.countBox.BackColor = System.Drawing.Color.White;
		this.countBox.Enabled = false;
		this.countBox.Location = new System.Drawing.Point(645, 416);
		this.countBox.Name = StringDecoder.LookupString(-1692019037);
		this.countBox.Size = new System.Drawing.Size(42, 20);
		this.countBox.TabIndex = 125;
		this.countBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		//
		//toolPanel
		//
		this.toolPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.toolPanel.Controls.Add(this.refreshButton);
		this.toolPanel.Controls.Add(this.exportButton);
		this.toolPanel.Controls.Add(this.saveButton);
		this.toolPanel.Controls.Add(this.printPreviewButton);
		this.toolPanel.Controls.Add(this.printButton);
		this.toolPanel.Location = new System.Drawing.Point(643, 10);
		this.toolPanel.Name = StringDecoder.LookupString(-1692022898);
		this.toolPanel.Size = new System.Drawing.Size(46, 241);
		this.toolPanel.TabIndex = 126;
		//
		//refreshButton
		//
		this.refreshButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.refreshButton.BackColor = System.Drawing.Color.White;
		this.refreshButton.Image = (Image)resources.GetObject(StringDecoder.LookupString(-1692012799));
		this.refreshButton.Location = new System.Drawing.Point(2, 3);
		this.refreshButton.Name = StringDecoder.LookupString(-1692020467);
		this.refreshButton.Size = new System.Drawing.Size(44, 44);
		this.refreshButton.TabIndex = 128;
		this.refreshButton.UseVisualStyleBackColor = false;
		this.refreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
		//
		//exportButton
		//
		this.exportButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.exportButton.BackColor = System.Drawing.Color.White;
		this.exportButton.Image = (Image)resources.GetObject(StringDecoder.LookupString(-1692012754));
		this.exportButton.Location = new System.Drawing.Point(2, 50);
		this.exportButton.Name = StringDecoder.LookupString(-1692012751);
		this.exportButton.Size = new System.Drawing.Size(44, 44);
		this.exportButton.TabIndex = 65;
		this.exportButton.UseVisualStyleBackColor = false;
		this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
		//
		//saveButton
		//
		this.saveButton.BackColor = System.Drawing.Color.White;
		this.saveButton.Enabled = false;
		this.saveButton.Image = ImageResources.GetArrow01();
		this.saveButton.Location = new System.Drawing.Point(2, 97);
		this.saveButton.Name = StringDecoder.LookupString(-1692008742);
		this.saveButton.Size = new System.Drawing.Size(44, 44);
		this.saveButton.TabIndex = 20;
		this.saveButton.UseVisualStyleBackColor = false;
		this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
		//
		//printPreviewButton
		//
		this.printPreviewButton.BackColor = System.Drawing.Color.White;
		this.printPreviewButton.Image = ImageResources.GetCar();
		this.printPreviewButton.Location = new System.Drawing.Point(2, 192);
		this.printPreviewButton.Name = StringDecoder.LookupString(-1692029937);
		this.printPreviewButton.Size = new System.Drawing.Size(44, 44);
		this.printPreviewButton.TabIndex = 64;
		this.printPreviewButton.UseVisualStyleBackColor = false;
		this.printPreviewButton.Click += new System.EventHandler(this.PrintButton_Click);
		//
		//printButton
		//
		this.printButton.BackColor = System.Drawing.Color.White;
		this.printButton.Image = ImageResources.GetHouse();
		this.printButton.Location = new System.Drawing.Point(2, 145);
		this.printButton.Name = StringDecoder.LookupString(-1692029020);
		this.printButton.Size = new System.Drawing.Size(44, 44);
		this.printButton.TabIndex = 63;
		this.printButton.UseVisualStyleBackColor = false;
		this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
		//
		//filterButton
		//
		this.filterButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.filterButton.AutoSize = true;
		this.filterButton.BackColor = System.Drawing.Color.White;
		this.filterButton.Image = ImageResources.GetArrow01A();
		this.filterButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.filterButton.Location = new System.Drawing.Point(16, 411);
		this.filterButton.Name = StringDecoder.LookupString(-1692010396);
		this.filterButton.Size = new System.Drawing.Size(88, 31);
		this.filterButton.TabIndex = 119;
		this.filterButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.filterButton.UseVisualStyleBackColor = false;
		this.filterButton.Click += new System.EventHandler(this.FilterButton_Click);
		//
		//noteBox
		//
		this.noteBox.Location = new System.Drawing.Point(122, 249);
		this.noteBox.MaxLength = 250;
		this.noteBox.Multiline = true;
		this.noteBox.Name = StringDecoder.LookupString(-1692078705);
		this.noteBox.Size = new System.Drawing.Size(408, 50);
		this.noteBox.TabIndex = 127;
		this.noteBox.Visible = false;
		this.noteBox.TextChanged += new System.EventHandler(this.NoteBox_TextChanged);
		this.noteBox.Leave += new System.EventHandler(this.NoteBox_Leave);
		//
		//endPicker
		//
		this.endPicker.CustomFormat = string.Empty;
		this.endPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.endPicker.Location = new System.Drawing.Point(140, 155);
		this.endPicker.Name = StringDecoder.LookupString(-1691880684);
		this.endPicker.Size = new System.Drawing.Size(118, 20);
		this.endPicker.TabIndex = 128;
		this.endPicker.Visible = false;
		this.endPicker.CloseUp += new System.EventHandler(this.EndPicker_CloseUp);
		this.endPicker.ValueChanged += new System.EventHandler(this.EndPicker_ValueChanged);
		this.endPicker.DropDown += new System.EventHandler(this.EndPicker_DropDown);
		this.endPicker.Leave += new System.EventHandler(this.EndPicker_Leave);
		//
		//dateMenu
		//
		this.dateMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.clearDateMenuItem});
		this.dateMenu.Name = StringDecoder.LookupString(-1692081186);
		this.dateMenu.Size = new System.Drawing.Size(153, 26);
		//
		//clearDateMenuItem
		//
		this.clearDateMenuItem.Name = StringDecoder.LookupString(-1692081173);
		this.clearDateMenuItem.Size = new System.Drawing.Size(152, 22);
		this.clearDateMenuItem.Text = StringDecoder.LookupString(-1692081164);
		this.clearDateMenuItem.Click += new System.EventHandler(this.ClearDateMenuItem_Click);
		//
		//RecordGridPanel3
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.SystemColors.Control;
		this.Controls.Add(this.endPicker);
		this.Controls.Add(this.noteBox);
		this.Controls.Add(this.toolPanel);
		this.Controls.Add(this.filterButton);
		this.Controls.Add(this.startPicker);
		this.Controls.Add(this.grid);
		this.Controls.Add(this.filterCombo);
		this.Controls.Add(this.showAllButton);
		this.Controls.Add(this.countBox);
		this.Name = StringDecoder.LookupString(-1692068857);
		this.Size = new System.Drawing.Size(689, 439);
		this.Load += new System.EventHandler(this.Panel_Load);
		((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
		this.rowMenu.ResumeLayout(false);
		this.toolPanel.ResumeLayout(false);
		this.dateMenu.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

	}
}
