/*
 * Saves a sales document held in the panel's header boxes and item grid, and handles the buttons
 * that act on it. ProcessAction checks permissions and then either calls SaveEntry (states 4 and
 * 5) or SaveSale. SaveSale checks the grid, picks the document number from actionState, and writes
 * the header and every row in one transaction; ProcessAction then updates actionState, currentId,
 * the caption and the item stock, and reloads. Removing a stored row only hides it, and the next
 * SaveSale acts on hidden rows. RecalculateTotals uses the isBusy flag so that text changes it
 * makes itself do not start it again through OnTotalsChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class DisplayPanel : UserControl
{
    /// <summary>
    /// Returns string.Empty on success and a message otherwise. Checks that fail return before any
    /// connection is opened, and a database exception becomes a returned message instead of
    /// escaping. The grid is read by column index throughout: 0 position, 1 detail number, 2 item
    /// number, 3 item code, 10 open, 11 needed and 12 done quantity, 14 required date.
    /// </summary>
    private string SaveSale()
    {
        int number = 0;
        int recordFlag = 0;
        string itemCode = string.Empty;

        // 1 Jan 2049 starts as an upper bound, so any accepted row date in the search below is
        // earlier; 2000-01-01 is written wherever no usable date exists.
        DateTime requiredDate = new DateTime(2049, 1, 1);
        DateTime rowDate = new DateTime(2000, 1, 1);

        int row = 0;

        // With extraDateMenu checked, one date is used for all rows. dueDatePicker2 counts only
        // while dateBox is hidden and its year is strictly between 2000 and 2049; otherwise
        // 2000-01-01 is used. The chosen date is written into column 14 of every row, hidden rows
        // included.
        if (extraDateMenu.Checked)
        {
            if (!dateBox.Visible && dueDatePicker2.Value.Year > 2000 && dueDatePicker2.Value.Year < 2049)
            {
                requiredDate = dueDatePicker2.Value;
            }
            else
            {
                requiredDate = new DateTime(2000, 1, 1);
            }

            for (row = 0; row < itemsGrid.RowCount; row++)
            {
                itemsGrid[14, row].Value = requiredDate;
            }
        }
        else
        {
            // Otherwise the earliest column-14 date is taken, but only from rows whose needed
            // quantity exceeds the done quantity and whose year lies strictly inside 2000–2049.
            // Example: row A needs 5 with 2 done, dated 2024-05-10; row B needs 3 with 3 done,
            // dated 2024-03-01. B is finished, so it is skipped and the result is 2024-05-10.
            for (row = 0; row < itemsGrid.RowCount; row++)
            {
                if (AppHelpers.ParseNumber($"{itemsGrid[11, row].Value}") > AppHelpers.ParseNumber($"{itemsGrid[12, row].Value}") &&
                    DateTime.TryParse($"{itemsGrid[14, row].Value}", out rowDate) && rowDate.Year > 2000 && rowDate.Year < 2049 &&
                    rowDate < requiredDate)
                {
                    requiredDate = rowDate;
                }
            }
        }

        // The year is still 2049 only when no row qualified, so the bound is replaced by
        // 2000-01-01.
        if (requiredDate.Year == 2049)
        {
            requiredDate = new DateTime(2000, 1, 1);
        }

        // This check runs after the loop above, so in the extraDateMenu case column 14 has already
        // been overwritten even when the save is refused.
        if (clientId == 0)
        {
            return StringDecoder.LookupString(-1692033589);
        }

        List<int> removedItems = new List<int>();
        double quantityNeed = 0;
        double quantityDone = 0;
        int allRowsDone = 1;

        // Every row is checked, hidden rows included. Rounding the difference to 5 decimals
        // absorbs floating-point noise: done 1.0000000001 against needed 1 rounds to 0 and passes.
        // A real excess returns a message with the 1-based row number. allRowsDone stays 1 only if
        // every difference rounds to 0.
        for (row = 0; row < itemsGrid.RowCount; row++)
        {
            quantityNeed = AppHelpers.ParseNumber($"{itemsGrid[11, row].Value}");
            quantityDone = AppHelpers.ParseNumber($"{itemsGrid[12, row].Value}");
            if (Math.Round(quantityNeed - quantityDone, 5) < 0)
            {
                return StringDecoder.LookupString(-1692033656) + (row + 1) + StringDecoder.LookupString(-1692036530);
            }
            else if (Math.Round(quantityNeed - quantityDone, 5) > 0)
            {
                allRowsDone = 0;
            }
        }

        int detailNumber = 0;
        int itemNumber = 0;
        double quantityOpen = 0;
        double amount = AppHelpers.ParseNumber(amountBox3.Text);
        double balance = AppHelpers.ParseNumber(balanceBox.Text);

        // flag carries flagCheckBox as 1 or 0 into both header statements.
        int flag = 1;

        if (!flagCheckBox.Checked)
        {
            flag = 0;
        }

        bool rowVisible = true;

        string conflict = String.Empty;

        // In state 8 the number comes from ReserveNextNumber when codeBox is empty or holds a
        // looked-up placeholder text. Otherwise the typed code is checked by FindConflictName, and
        // a non-empty result is returned as the message. The typed code is then stored negated,
        // e.g. "0012" becomes -12. States 8 and 9 both set recordFlag to 1.
        if (actionState == 8)
        {
            if (codeBox.Text == StringDecoder.LookupString(-1692013545) || codeBox.Text == string.Empty)
            {
                number = ReserveNextNumber();
            }
            else
            {
                conflict = FindConflictName(codeBox.Text);
                if (conflict != string.Empty)
                {
                    return conflict;
                }
                number = (int) AppHelpers.ParseNumber(codeBox.Text);
                number = -number;
            }
            recordFlag = 1;
        }
        else if (actionState == 9)
        {
            // State 9 saves again under the number already held in currentId.
            number = currentId;
            recordFlag = 1;
        }
        else if (actionState == 1)
        {
            if (codeBox.Text == StringDecoder.LookupString(-1692013545) || codeBox.Text == string.Empty)
            {
                number = GetNextNumber();
            }
            else
            {
                conflict = FindConflictCode(codeBox.Text);
                if (conflict != string.Empty)
                {
                    return conflict;
                }
                number = (int) AppHelpers.ParseNumber(codeBox.Text);
            }
        }
        else
        {
            // Any other state updates the document already identified by currentId.
            number = currentId;
        }

        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        // All writes below share this transaction. Any exception rolls it back, closes the
        // connection and returns a prefix plus the exception text, so currentId is changed only
        // after a commit.
        command.Transaction = connection.BeginTransaction();
        try
        {
            // States 1 and 8 run a single statement built from the number, clientId, the header
            // boxes, requiredDate, flag, userId and recordFlag; allRowsDone is not part of it.
            if (actionState == 1 || actionState == 8)
            {
                command.CommandText = StringDecoder.LookupString(-1692036606) + number +
                                      StringDecoder.LookupString(-1692019370) + clientId +
                                      StringDecoder.LookupString(-1692024010) + AppHelpers.EscapeSql(customerNameBox.Text) +
                                      StringDecoder.LookupString(-1692023863) + AppHelpers.ToSqlDate(dateStartPicker) +
                                      StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlNumber(amount) +
                                      StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlNumber(balance) +
                                      StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlDate(requiredDate) +
                                      StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlNumber(amountBox2.Text) +
                                      StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlNumber(descriptionBox.Text) +
                                      StringDecoder.LookupString(-1692019370) + flag +
                                      StringDecoder.LookupString(-1692019370) + userId +
                                      StringDecoder.LookupString(-1692024010) + AppHelpers.EscapeSql(categoryNoteBox.Text) +
                                      StringDecoder.LookupString(-1692024228) + AppHelpers.EscapeSql(remarksBox.Text) +
                                      StringDecoder.LookupString(-1692021324) + recordFlag +
                                      StringDecoder.LookupString(-1692023870);
                command.ExecuteNonQuery();
                // The extra statement runs only for a negative number in state 8, that is, when
                // the code was typed by the user; the number appears twice in it.
                if (number < 0 && actionState == 8)
                {
                    command.CommandText =
                        StringDecoder.LookupString(-1692036248) + number +
                        StringDecoder.LookupString(-1692036349) + number;
                    command.ExecuteNonQuery();
                }
            }
            else
            {
                // Every other state runs a statement keyed by number that also carries
                // allRowsDone. A second statement keyed by the same number follows it.
                command.CommandText = StringDecoder.LookupString(-1692036148) + AppHelpers.EscapeSql(customerNameBox.Text) +
                                      StringDecoder.LookupString(-1692036126) + AppHelpers.ToSqlDate(dateStartPicker) +
                                      StringDecoder.LookupString(-1692036213) + allRowsDone +
                                      StringDecoder.LookupString(-1692036207) + AppHelpers.ToSqlNumber(amount) +
                                      StringDecoder.LookupString(-1692036165) + AppHelpers.ToSqlNumber(balance) +
                                      StringDecoder.LookupString(-1692037025) + AppHelpers.ToSqlDate(requiredDate) +
                                      StringDecoder.LookupString(-1692037013) + AppHelpers.ToSqlNumber(amountBox2.Text) +
                                      StringDecoder.LookupString(-1692037002) + AppHelpers.ToSqlNumber(descriptionBox.Text) +
                                      StringDecoder.LookupString(-1692037091) + flag +
                                      StringDecoder.LookupString(-1692037079) + userId +
                                      StringDecoder.LookupString(-1692037062) + AppHelpers.EscapeSql(categoryNoteBox.Text) +
                                      StringDecoder.LookupString(-1692036925) + AppHelpers.EscapeSql(remarksBox.Text) +
                                      StringDecoder.LookupString(-1692036888) + number;
                command.ExecuteNonQuery();

                command.CommandText = StringDecoder.LookupString(-1692036878) + number;
                command.ExecuteNonQuery();
            }

            DateTime rowRequiredDate = DateTime.Now;

            int position = 0;
            for (row = 0; row < itemsGrid.RowCount; row++)
            {
                position = (int) AppHelpers.ParseNumber($"{itemsGrid[0, row].Value}");
                detailNumber = (int) AppHelpers.ParseNumber($"{itemsGrid[1, row].Value}");
                itemNumber = (int) AppHelpers.ParseNumber($"{itemsGrid[2, row].Value}");
                itemCode = $"{itemsGrid[3, row].Value}";
                quantityNeed = AppHelpers.ParseNumber($"{itemsGrid[11, row].Value}");
                quantityOpen = AppHelpers.ParseNumber($"{itemsGrid[10, row].Value}");
                quantityDone = AppHelpers.ParseNumber($"{itemsGrid[12, row].Value}");

                // Each row's own column-14 date goes through the same 2000–2049 rule. It is not
                // requiredDate, so rows can keep different dates.
                if (DateTime.TryParse($"{itemsGrid[14, row].Value}", out rowDate) && rowDate.Year > 2000 && rowDate.Year < 2049)
                {
                    rowRequiredDate = rowDate;
                }
                else
                {
                    rowRequiredDate = new DateTime(2000, 1, 1);
                }

                rowVisible = itemsGrid.Rows[row].Visible;

                // A detail number of 0 marks a row that is not yet stored. A visible one is
                // written, and its new detail number is read back with
                // DatabaseHelper.GetLastInsertId. A value below 1 throws, which rolls back the
                // header and all earlier rows. A hidden unsaved row gets no statement, and its 0
                // detail number skips the step at the end of the loop.
                if (detailNumber == 0)
                {
                    if (rowVisible)
                    {
                        command.CommandText =
                            StringDecoder.LookupString(-1692036929) + number +
                            StringDecoder.LookupString(-1692019370) + itemNumber +
                            StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlNumber(quantityNeed) +
                            StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlNumber(quantityOpen) +
                            StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlNumber(quantityOpen) +
                            StringDecoder.LookupString(-1692036814) + position +
                            StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlDate(rowRequiredDate) +
                            StringDecoder.LookupString(-1692024010) + AppHelpers.EscapeSql(itemCode) +
                            StringDecoder.LookupString(-1692024234);
                        command.ExecuteNonQuery();

                        detailNumber = DatabaseHelper.GetLastInsertId(command);
                        if (detailNumber < 1)
                        {
                            throw new InvalidOperationException(StringDecoder.LookupString(-1692036668));
                        }
                    }
                }
                else if (rowVisible)
                {
                    command.CommandText =
                        StringDecoder.LookupString(-1692036688) + AppHelpers.ToSqlNumber(quantityNeed) +
                        StringDecoder.LookupString(-1692035459) + AppHelpers.ToSqlNumber(quantityOpen) +
                        StringDecoder.LookupString(-1692035573) + AppHelpers.ToSqlNumber(quantityOpen) +
                        StringDecoder.LookupString(-1692035567) + AppHelpers.ToSqlNumber(quantityDone) +
                        StringDecoder.LookupString(-1692035521) + position +
                        StringDecoder.LookupString(-1692035384) + AppHelpers.ToSqlDate(rowRequiredDate) +
                        StringDecoder.LookupString(-1692035372) + AppHelpers.EscapeSql(itemCode) +
                        StringDecoder.LookupString(-1692035357) + detailNumber;
                    command.ExecuteNonQuery();
                }
                else
                {
                    // A stored but hidden row, as left by OnRowRemoveClick, gets a statement keyed
                    // by its detail number. detailNumber is then reset to 0 so the step below
                    // skips it, and the item is queued for a stock update after the commit.
                    command.CommandText = StringDecoder.LookupString(-1692035448) + detailNumber;
                    command.ExecuteNonQuery();
                    detailNumber = 0;
                    removedItems.Add(itemNumber);
                }

                // Only outside modes 8 and 9, and only for a row that still has a detail number
                // and is unfinished, a statement is run with the outstanding quantity. Example: 10
                // needed and 4 done writes 6, along with the item, document and detail numbers.
                if (GetMode() != 8 && GetMode() != 9 && detailNumber > 0 && quantityNeed > quantityDone)
                {
                    command.CommandText =
                        StringDecoder.LookupString(-1692035401) + itemNumber +
                        StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlNumber(quantityNeed - quantityDone) +
                        StringDecoder.LookupString(-1692019370) + number +
                        StringDecoder.LookupString(-1692019370) + detailNumber +
                        StringDecoder.LookupString(-1692023870);
                    command.ExecuteNonQuery();
                }
            }

            command.Transaction.Commit();
            // currentId takes the saved number, which is negative for a typed code in state 8;
            // ProcessAction reads it.
            currentId = number;
        }
        catch (Exception ex)
        {
            command.Transaction.Rollback();
            DatabaseHelper.CloseConnection(connection);

            return StringDecoder.LookupString(-1692035311) + ex.Message;
        }

        // Stock updates for removed items run after the commit on the same connection, outside the
        // transaction.
        if (removedItems.Count > 0)
        {
            foreach (int removedItem in removedItems)
            {
                AppHelpers.UpdateItemStock(connection, removedItem);
            }
        }

        DatabaseHelper.CloseConnection(connection);

        codeBox.ReadOnly = true;
        return string.Empty;
    }

    /// <summary>
    /// Calls UpdateItemStock and MainForm.ItemChanged for the item number of every grid row, hidden
    /// rows included, on one connection of its own. ProcessAction calls it after a save outside
    /// states 8 and 9.
    /// </summary>
    private void ReleaseItems()
    {
        int row = 0;
        int itemNumber = 0;
        IDbConnection connection = DatabaseHelper.Connect();

        for (row = 0; row < itemsGrid.RowCount; row++)
        {
            itemNumber = (int) AppHelpers.ParseNumber($"{itemsGrid[2, row].Value}");

            AppHelpers.UpdateItemStock(connection, itemNumber);
            AppHelpers.MainForm.ItemChanged(itemNumber);
        }

        DatabaseHelper.CloseConnection(connection);
    }

    /// <summary>
    /// Calls RecalculateItem for each row's item number, sharing one command. ProcessAction calls
    /// it after SaveEntry when backdropPanel is hidden.
    /// </summary>
    private void ReserveItems()
    {
        int row;
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);

        for (row = 0; row < itemsGrid.RowCount; row++)
        {
            AppHelpers.RecalculateItem(command, (int) AppHelpers.ParseNumber($"{itemsGrid[2, row].Value}"));
        }

        DatabaseHelper.CloseConnection(connection);
    }

    /// <summary>
    /// In state 9 the button opens actionMenu 250 pixels left of and 15 below the cursor instead of
    /// saving directly.
    /// </summary>
    private void OnActionClick(object sender, EventArgs e)
    {
        if (actionState == 9)
        {
            actionMenu.Show(Control.MousePosition.X - 250, Control.MousePosition.Y + 15);
        }
        else
        {
            ProcessAction();
        }
    }

    private void ProcessAction()
    {
        HideWarning(null, null);
        // The busy indicator is placed at the button's position inside actionPanel, shifted by 2
        // pixels on each axis.
        Point location = actionPanel.Location;
        location.X += actionButton.Left + 2;
        location.Y += actionButton.Top + 2;

        // States 4 and 5 need ApproveLevel of at least 2 and save through SaveEntry. Before that,
        // remarksBox is copied into editViewRemarks or customerViewRemarks depending on editMode.
        // If SaveEntry fails, the method returns without leaving editing.
        if (actionState == 5 || actionState == 4)
        {
            if (AppHelpers.UserPermissions.ApproveLevel < 2)
            {
                AppHelpers.ShowAccessDenied(actionButton.Parent, 2, actionButton.Location);
                return;
            }

            AppHelpers.ShowBusyIndicator(this, 1, location);

            if (editMode)
            {
                editViewRemarks = remarksBox.Text;
            }
            else
            {
                customerViewRemarks = remarksBox.Text;
            }

            if (!SaveEntry())
            {
                return;
            }

            if (!backdropPanel.Visible)
            {
                ReserveItems();
            }
        }
        else
        {
            // All other states need EditLevel of at least 2. A message from SaveSale is shown and
            // the method returns, so the panel stays in editing.
            if (AppHelpers.UserPermissions.EditLevel < 2)
            {
                AppHelpers.ShowAccessDenied(actionButton.Parent, 2, actionButton.Location);
                return;
            }

            AppHelpers.ShowBusyIndicator(this, 1, location);
            string message = SaveSale();
            if (message != string.Empty)
            {
                MessageBox.Show(message);
                return;
            }

            // A positive currentId outside states 8 and 9 is logged as added in state 1 and as
            // changed otherwise. The state becomes 2 and the caption shows the number padded to
            // four digits, e.g. 37 becomes "0037".
            if (currentId > 0 && actionState != 8 && actionState != 9)
            {
                if (actionState == 1)
                {
                    AppHelpers.Changes.RecordAdded(currentId);
                }
                else
                {
                    AppHelpers.Changes.RecordChanged(currentId);
                }

                actionState = 2;

                AppHelpers.SetCaption(this, StringDecoder.LookupString(-1692035131) + Math.Abs(currentId).ToString().PadLeft(4, '0'));

                LoadDocument();
            }
            else if (actionState == 8)
            {
                AppHelpers.SetCaption(this, StringDecoder.LookupString(-1692035116) + $"{Math.Abs(currentId)}".PadLeft(4, '0'));

                actionState = 9;
                codeBox.Text = $"{Math.Abs(currentId)}".PadLeft(4, '0');
                codeBox.ReadOnly = true;

                AppHelpers.Changes.RecordAdded(currentId);

                LoadDocument();
            }
            else if (actionState == 9)
            {
                LoadDocument();
            }
            else
            {
                return;
            }
        }

        // This test reads actionState after it was changed above. State 1 has become 2, so stock
        // is released; state 8 has become 9, so it is not.
        if (actionState != 8 && actionState != 9)
        {
            ReleaseItems();
        }
        SetEditing(false);
    }

    /// <summary>
    /// isBusy stays true while the text boxes are set, so OnTotalsChanged ignores the change events
    /// this method raises itself.
    /// </summary>
    private void RecalculateTotals()
    {
        isBusy = true;

        double total = 0;
        double surcharge = 0;
        double percent = AppHelpers.ParseNumber(descriptionBox.Text);
        double extra = AppHelpers.ParseNumber(amountBox2.Text);

        int row = 0;

        for (row = 0; row < itemsGrid.RowCount; row++)
        {
            // The subtotal is the sum of column 15 over every row, hidden rows included.
            total += AppHelpers.ParseNumber($"{itemsGrid[15, row].Value}");
        }

        subtotalBox.Text = string.Format(StringDecoder.LookupString(-1692035100), total);

        // UpdateDiscountText runs before balanceBox is read, and only when amountBox3 has text.
        if (amountBox3.Text != string.Empty)
        {
            UpdateDiscountText(null, null);
        }

        // A looked-up fragment is removed from balanceBox before parsing, and the result is
        // subtracted from the total.
        string deduction = balanceBox.Text.Replace(StringDecoder.LookupString(-1692015395), string.Empty);
        total -= AppHelpers.ParseNumber(deduction);

        // The percentage comes from descriptionBox and the extra amount from amountBox2. Example:
        // total 200, extra 50, percent 10. Checked: surcharge (250)/100*10 = 25 and grand total
        // 275. Unchecked: 200/100*10 = 20 and grand total 270.
        if (detailPanel.Visible)
        {
            if (flagCheckBox.Checked)
            {
                surcharge = (total + extra) / 100 * percent;
            }
            else
            {
                surcharge = total / 100 * percent;
            }

            firstRowBox.Text = string.Format(StringDecoder.LookupString(-1692035100), surcharge);
            footerNoteBox.Text = string.Format(StringDecoder.LookupString(-1692035100), (total + extra + surcharge));
        }

        isBusy = false;
    }

    private void OnTotalsChanged(object sender, EventArgs e)
    {
        if (!isBusy)
        {
            RecalculateTotals();
        }
    }

    /// <summary>
    /// An unsaved row (detail number below 1) is deleted from the grid. A stored row is first
    /// looked up by its detail number, and any non-null result blocks removal with a message; if
    /// the lookup throws, removal goes ahead. When the done quantity is non-zero the user must
    /// confirm with Yes. The row is then only hidden, and the next SaveSale removes it.
    /// </summary>
    private void OnRowRemoveClick(object sender, EventArgs e)
    {
        if (itemsGrid.RowCount == 0)
        {
            return;
        }

        int row = itemsGrid.CurrentRow.Index;
        int detailNumber = (int) AppHelpers.ParseNumber($"{itemsGrid[1, row].Value}");

        if (detailNumber < 1)
        {
            itemsGrid.Rows.RemoveAt(row);
        }
        else
        {
            IDbConnection connection = DatabaseHelper.Connect();
            IDbCommand command = DatabaseHelper.CreateCommand(connection);
            command.CommandText = StringDecoder.LookupString(-1692035077) + detailNumber;
            try
            {
                if (command.ExecuteScalar() != null)
                {
                    DatabaseHelper.CloseConnection(connection);
                    MessageBox.Show(StringDecoder.LookupString(-1692035149));
                    return;
                }
            }
            catch
            {
            }

            DatabaseHelper.CloseConnection(connection);

            if (AppHelpers.ParseNumber($"{itemsGrid[12, row].Value}") != 0 &&
                MessageBox.Show(StringDecoder.LookupString(-1692035941), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            itemsGrid.Rows[row].Visible = false;
        }

        RenumberRows();

        SetEditing(true);
    }

    /// <summary>
    /// Numbers visible rows 1, 2, 3… in column 0, which SaveSale stores as the position. Hidden
    /// rows keep their old value: rows A, B (hidden), C become 1, unchanged, 2.
    /// </summary>
    private void RenumberRows()
    {
        int row = 0;
        int position = 0;

        for (row = 0; row < itemsGrid.RowCount; row++)
        {
            if (itemsGrid.Rows[row].Visible)
            {
                position += 1;
                itemsGrid[0, row].Value = position;
            }
        }
    }

    private void OnPanelClosing(object sender, CancelEventArgs e)
    {
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
        // Hiding dateBox lets SaveSale use dueDatePicker2 when extraDateMenu is checked.
        dateBox.Visible = false;
        if (!IsEditing())
        {
            SetEditing(true);
        }
    }

    /// <summary>
    /// A stored row opens ShowEditor for its detail and item numbers and disables the grid. An
    /// unsaved row asks Yes/No and then goes through OnActionClick, which saves, or shows the menu
    /// in state 9.
    /// </summary>
    private void OnDeleteClick(object sender, EventArgs e)
    {
        if (itemsGrid.RowCount == 0)
        {
            return;
        }

        int row = itemsGrid.CurrentRow.Index;
        int detailNumber = (int) AppHelpers.ParseNumber($"{itemsGrid[1, row].Value}");
        int itemNumber = (int) AppHelpers.ParseNumber($"{itemsGrid[2, row].Value}");

        if (detailNumber > 0)
        {
            itemsGrid.Enabled = false;
            ShowEditor(detailNumber, itemNumber);
            return;
        }

        if (MessageBox.Show(StringDecoder.LookupString(-1692035836), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes) return;

        OnActionClick(null, null);
    }

    /// <summary>
    /// amountBox must contain '-' at index 1 or later, and the text before it is the new part
    /// number: "15-3" gives 15, while "-3" or "15" returns false before any connection is opened.
    /// The job's rows are read into a list and the reader is closed before the transaction starts,
    /// so the same command can run the statements that follow.
    /// </summary>
    private bool ApplyAllocation(int jobNumber, string allocation)
    {
        int separator = amountBox.Text.IndexOf('-');
        if (separator < 1)
        {
            return false;
        }

        int newPartNumber = (int) AppHelpers.ParseNumber(amountBox.Text.Substring(0, separator));

        int detailNumber = 0;
        double quantity = 0;
        int itemNumber = 0;
        double previousQuantity = 0;

        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        command.CommandText = StringDecoder.LookupString(-1692035617) + jobNumber;

        IDataReader reader = command.ExecuteReader();
        List<Tuple<int, int, double>> rows = new List<Tuple<int, int, double>>();

        while (reader.Read())
        {
            itemNumber = (int) AppHelpers.ParseNumber($"{reader[StringDecoder.LookupString(-1692035678)]}");
            detailNumber = (int) AppHelpers.ParseNumber($"{reader[StringDecoder.LookupString(-1692038580)]}");
            quantity = AppHelpers.ParseNumber($"{reader[StringDecoder.LookupString(-1692034325)]}");
            Tuple<int, int, double> entry = new Tuple<int, int, double>(itemNumber, detailNumber, quantity);
            rows.Add(entry);
        }

        reader.Close();

        command.Transaction = connection.BeginTransaction();
        try
        {
            // The first statement in the transaction uses only the new part number.
            command.CommandText = StringDecoder.LookupString(-1692038571) + newPartNumber;
            command.ExecuteNonQuery();

            foreach (Tuple<int, int, double> entry in rows)
            {
                itemNumber = entry.Item1;
                detailNumber = entry.Item2;
                quantity = entry.Item3;

                // Rows with zero quantity get no statements, but ItemChanged is still called for
                // them.
                if (quantity != 0)
                {
                    command.CommandText =
                        StringDecoder.LookupString(-1692038635) + AppHelpers.ToSqlNumber(quantity) +
                        StringDecoder.LookupString(-1692038438) + detailNumber;
                    command.ExecuteNonQuery();

                    command.CommandText =
                        StringDecoder.LookupString(-1692038432) + AppHelpers.ToSqlNumber(quantity) +
                        StringDecoder.LookupString(-1692038487) + AppHelpers.ToSqlDate(AppHelpers.GetServerTime()) +
                        StringDecoder.LookupString(-1692038473) + detailNumber;
                    // When the update affects no rows, a fallback statement writes the item,
                    // quantity, part number and detail number instead.
                    if (command.ExecuteNonQuery() < 1)
                    {
                        command.CommandText =
                            StringDecoder.LookupString(-1692038294) + itemNumber +
                            StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlNumber(quantity) +
                            StringDecoder.LookupString(-1692019370) + newPartNumber +
                            StringDecoder.LookupString(-1692019370) + detailNumber +
                            StringDecoder.LookupString(-1692023870);

                        command.ExecuteNonQuery();
                    }

                    command.CommandText =
                        StringDecoder.LookupString(-1692038201) + itemNumber +
                        StringDecoder.LookupString(-1692017681) + userId;

                    // The rest of this row's work runs only if the query keyed by item and userId
                    // returns a row. previousQuantity is not reset between rows, so when the inner
                    // test fails it keeps the value from an earlier row.
                    reader = command.ExecuteReader();
                    if (reader.Read())
                    {
                        if ($"{reader[StringDecoder.LookupString(-1692017185)]}" != StringDecoder.LookupString(-1692039137))
                        {
                            previousQuantity = AppHelpers.ParseNumber($"{reader[StringDecoder.LookupString(-1692017234)]}");

                            // The reader is closed before running other statements on the command;
                            // the later Close calls are wrapped or repeated because it may already
                            // be closed.
                            reader.Close();

                            command.CommandText =
                                StringDecoder.LookupString(-1692039152) + AppHelpers.ToSqlNumber(quantity) +
                                StringDecoder.LookupString(-1692038960) + itemNumber +
                                StringDecoder.LookupString(-1692017681) + userId;
                            command.ExecuteNonQuery();

                            command.CommandText =
                                StringDecoder.LookupString(-1692038923) + AppHelpers.ToSqlNumber(quantity) +
                                StringDecoder.LookupString(-1692039005) + itemNumber;

                            command.ExecuteNonQuery();
                        }

                        try
                        {
                            reader.Close();
                        }
                        catch
                        {
                        }

                        command.CommandText =
                            StringDecoder.LookupString(-1692038840) + AppHelpers.EscapeSql(allocation) +
                            StringDecoder.LookupString(-1692038788) + itemNumber +
                            StringDecoder.LookupString(-1692038882) + AppHelpers.EscapeSql(allocation) +
                            StringDecoder.LookupString(-1692038862) + AppHelpers.ToSqlNumber(quantity);

                        command.ExecuteNonQuery();

                        // The last statement for the row records the item, the current local time,
                        // the allocation text, quantity, previousQuantity, userId and the Windows
                        // user name.
                        command.CommandText =
                            StringDecoder.LookupString(-1692038693) + itemNumber +
                            StringDecoder.LookupString(-1692019370) + AppHelpers.ToSqlDate(DateTime.Now) +
                            StringDecoder.LookupString(-1692037541) + AppHelpers.EscapeSql(allocation) +
                            StringDecoder.LookupString(-1692021324) + AppHelpers.ToSqlNumber(quantity) +
                            StringDecoder.LookupString(-1692037530) + AppHelpers.ToSqlNumber(previousQuantity) +
                            StringDecoder.LookupString(-1692019370) + userId +
                            StringDecoder.LookupString(-1692024010) + AppHelpers.EscapeSql(Environment.UserName) +
                            StringDecoder.LookupString(-1692024234);
                        command.ExecuteNonQuery();
                    }

                    reader.Close();
                }

                AppHelpers.MainForm.ItemChanged(itemNumber);
            }

            // After all rows, one statement keyed by jobNumber runs; then the transaction commits
            // and the connection closes.
            command.CommandText = StringDecoder.LookupString(-1692037626) + jobNumber;
            command.ExecuteNonQuery();

            command.Transaction.Commit();

            DatabaseHelper.CloseConnection(connection);

            return true;
        }
        catch
        {
            try
            {
                command.Transaction.Rollback();
                DatabaseHelper.CloseConnection(connection);
            }
            catch
            {
            }

            return false;
        }
    }
}
