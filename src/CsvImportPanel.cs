/*
 * Imports purchase transaction rows from a delimited text file into the MRPITEM and MRPTRANS
 * tables, guiding the user through a panel of steps. Load fills the encoding list and starts a
 * one-shot timer that shows the current item's details and instructions. The start button then
 * parses a temporary copy of the chosen file into the grid and offers its columns for mapping. The
 * import button hides unmapped columns, drops rows with a blank name and resolves each row to an
 * existing item or marks it not found; then, inside one database transaction, it creates missing
 * items and links rows to their containers by level. Three hidden grid columns, appended after
 * parsing, carry row state, item id and status from one pass to the next, and on success a
 * RecordGridPanel2 is laid over the panel.
 */
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Each instance imports into the parent item given to its constructor. When that id is zero,
/// parentItemId takes the first container used during an import, and later steps use that
/// container.
/// </summary>
public sealed class CsvImportPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Item that new MRPTRANS link rows are attached under. It starts equal to parentItemId and
        /// is reset to it at the start of each import. Each row then rewrites it to the top of the
        /// level stack, or to the row's own item when the stack is empty.
        /// </summary>
        private int containerId;

        /// <summary>
        /// Written as SUPPORTITEMID into the MRPTRANS row added for each newly created item, and
        /// passed to the RecordGridPanel2 shown after a successful import.
        /// </summary>
        private int supportItemId;

        /// <summary>
        /// Shared main button taken from AppHelpers at construction; BringToFrontAndRun clicks it.
        /// </summary>
        private System.Windows.Forms.Button runButton;

        /// <summary>
        /// True from the moment a file has been parsed into the grid until an import finishes
        /// without the failure flag. Read by IsImported and by the back button's confirmation.
        /// </summary>
        private bool importInProgress;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TextBox itemNameTextBox;

        private System.Windows.Forms.TextBox itemNotesTextBox;

        private System.Windows.Forms.Button detailsButton;

        private System.Windows.Forms.Panel infoPanel;

        private System.Windows.Forms.Label infoTitleLabel;

        private System.Windows.Forms.Panel infoInnerPanel;

        private System.Windows.Forms.Button startImportButton;

        private System.Windows.Forms.Label infoTextLabel;

        private System.Windows.Forms.Button hideButton;

        private System.Windows.Forms.DataGridView importGrid;

        private System.Windows.Forms.Panel columnsPanel;

        private System.Windows.Forms.ComboBox dateComboBox;

        private System.Windows.Forms.Label dateLabel;

        private System.Windows.Forms.Button importButton;

        private System.Windows.Forms.Label quantityLabel;

        private System.Windows.Forms.ComboBox quantityComboBox;

        private System.Windows.Forms.ComboBox nameComboBox;

        private System.Windows.Forms.Label nameLabel;

        private System.Windows.Forms.TextBox fileNameTextBox;

        private System.Windows.Forms.Label stepFinishLabel;

        private System.Windows.Forms.Label stepExtraLabel;

        private System.Windows.Forms.Label stepDetailsLabel;

        private System.Windows.Forms.Label stepPrimaryLabel;

        private System.Windows.Forms.Label stepsTitleLabel;

        private System.Windows.Forms.Label stepsFrameLabel;

        private System.Windows.Forms.CheckBox headerRowCheckBox;

        private System.Windows.Forms.Timer startTimer;

        private System.Windows.Forms.Button relatedHelpButton;

        private System.Windows.Forms.Label relatedLabel;

        private System.Windows.Forms.ComboBox relatedComboBox;

        private System.Windows.Forms.Label titleLabel;

        private System.Windows.Forms.Label orderIdLabel;

        private System.Windows.Forms.ComboBox orderIdComboBox;

        private System.Windows.Forms.ComboBox encodingComboBox;

        private System.Windows.Forms.Button clearButton;

        private System.Windows.Forms.Button headerRowHelpButton;

        private System.Windows.Forms.Label manufacturerLabel;

        private System.Windows.Forms.ComboBox manufacturerComboBox;

        private System.Windows.Forms.Button backButton;

        private System.Windows.Forms.Button statusButton;

        /// <summary>
        /// Caption captured when the panel loads. It is restored when leaving through the back
        /// button, and set briefly while the result grid is created.
        /// </summary>
        private string savedState = string.Empty;

        /// <summary>
        /// Fixed-name file in the user's temp folder. The chosen file is copied here, overwriting
        /// any earlier copy, and only the copy is parsed.
        /// </summary>
        private string tempFilePath = string.Empty;

        /// <summary>
        /// Set from the open dialog's filter choice on every parse, and handed to the parser as its
        /// only delimiter.
        /// </summary>
        private string delimiter = ","; 

        /// <summary>
        /// Order must match encodingComboBox. Load adds one entry per element in this order, and
        /// the start button indexes this list with the combo's SelectedIndex.
        /// </summary>
        private System.Collections.Generic.List<System.Text.Encoding> encodings = AppHelpers.GetAvailableEncodings();

        /// <summary>
        /// Item whose details are shown and whose unit price is recalculated after import. A value
        /// of zero or less skips the details lookup, and zero is replaced by the first container
        /// used during an import.
        /// </summary>
        private int parentItemId = -1;

        /// <summary>
        /// Uses AppHelpers.DatabaseIndex as the support item id; otherwise it works the same as the
        /// two-argument overload.
        /// </summary>
        public CsvImportPanel(int itemId)
        {
            this.supportItemId = AppHelpers.DatabaseIndex;
            this.InitializeComponent();
            this.containerId = itemId;
            this.parentItemId = itemId;
            this.runButton = AppHelpers.MainButton;
        }

        /// <summary>
        /// Takes the support item id explicitly. The item id seeds both containerId and
        /// parentItemId.
        /// </summary>
        public CsvImportPanel(int itemId, int supportId)
        {
            this.supportItemId = supportId;
            this.InitializeComponent();
            this.containerId = itemId;
            this.parentItemId = itemId;
            this.runButton = AppHelpers.MainButton;
        }

        /// <summary>
        /// Raises the panel to the top of its parent's z-order when it has a parent, then clicks
        /// the shared main button.
        /// </summary>
        public void BringToFrontAndRun()
        {
            if (this.Parent != null)
            {
                this.Parent.Controls.SetChildIndex(this, 0);
            }

            this.runButton.PerformClick();
        }

        /// <summary>
        /// Reports importInProgress: true after a file is parsed and before a successful import,
        /// and false again once that import has completed.
        /// </summary>
        public bool IsImported()
        {
            return this.importInProgress;
        }

        /// <summary>
        /// Runs on the first timer tick. For a positive parentItemId it reads that item's row and
        /// fills the read-only name and notes boxes; for zero or below it skips the query and only
        /// shows the instructions. When the item row is missing it reports an error and returns
        /// without showing the info panel, so the start button inside that panel stays hidden.
        /// </summary>
        private void LoadItemDetails()
        {
            if (this.parentItemId > 0)
            {
                string manufacturer = string.Empty;
                System.Data.IDbConnection connection = DatabaseHelper.Connect();
                System.Data.IDbCommand selectCommand = DatabaseHelper.CreateCommand(connection);
                // Selects the whole item row by id, though only NAME, MFR and NOTES are read from
                // it.
                selectCommand.CommandText = $"SELECT * FROM MRPITEM WHERE ITEMID={this.parentItemId}";
                System.Data.IDataReader dataReader = selectCommand.ExecuteReader();
                if (dataReader.Read())
                {
                    this.itemNameTextBox.Text = string.Concat(dataReader["NAME"]);
                    // The trimmed manufacturer is appended to the name. For example, NAME "Bolt"
                    // and MFR " X " give "Bolt, X -", while a blank MFR leaves the name alone.
                    manufacturer = string.Concat(dataReader["MFR"]).Trim();
                    if (manufacturer != string.Empty)
                    {
                        System.Windows.Forms.TextBox nameBox = this.itemNameTextBox;
                        nameBox.Text += ", " + manufacturer + " -";
                    }

                    this.itemNotesTextBox.Text = string.Concat(dataReader["NOTES"]);
                }
                else
                {
                    // The connection is closed on this path before returning, because the close
                    // after the if block is skipped.
                    DatabaseHelper.CloseConnection(connection);
                    System.Windows.Forms.MessageBox.Show("An unexpected database error occured. Please inform support.");
                    return;
                }

                DatabaseHelper.CloseConnection(connection);
            }

            this.infoPanel.Visible = true;
            this.infoTextLabel.Text =
                "Please specify primary and related purchase transactions found in your CSV file. Purchases will be identified by name, manufacturer and order ID. I case of item details repetition in a purchase, please update your CSV file so that names, manufacturer and order IDs are unique for each order and possibly repeats.";
            // Hide stays unavailable until a file has been parsed, so the instructions and start
            // button cannot be hidden before then.
            this.hideButton.Visible = false;
        }

        /// <summary>
        /// Parses the chosen file into the grid, one grid row per record, and prepares the
        /// column-mapping step. Cancelling the dialog or picking a missing file returns with the
        /// grid untouched. A parse error shows its message and returns, possibly leaving the rows
        /// already read.
        /// </summary>
        private void StartImportButton_Click(object sender, System.EventArgs e)
        {
            // The combo's entries were added in the order of encodings, so its SelectedIndex
            // addresses the matching Encoding.
            System.Text.Encoding encoding = this.encodings[this.encodingComboBox.SelectedIndex];
            int rowIndex = 0;
            int columnIndex = 0;
            int columnCount = 0;
            string fileName = string.Empty;
            this.tempFilePath = System.IO.Path.GetTempPath() + "miniMRPTemp.csv";
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = "Comma (,) delimited file (*.csv) |*.csv|Semicolon (;) delimited file (*.csv) |*.csv|TAB delimited file (*.txt) |*.txt";
            openFileDialog.Title = "Select Import File";
            openFileDialog.ShowDialog();
            // A cancelled dialog leaves FileName empty, which ends the handler before anything is
            // changed.
            if (openFileDialog.FileName == string.Empty)
            {
                return;
            }

            fileName = openFileDialog.FileName;
            this.fileNameTextBox.Text = fileName;
            if (!System.IO.File.Exists(fileName))
            {
                System.Windows.Forms.MessageBox.Show("File " + fileName + " not found.");
                return;
            }

            // FilterIndex is 1-based. Index 1 is a comma.
            this.delimiter = ",";
            // Filters 2 and 3 select semicolon and tab; any other index keeps the comma set just
            // above.
            if (openFileDialog.FilterIndex == 2)
            {
                this.delimiter = ";";
            }
            else if (openFileDialog.FilterIndex == 3)
            {
                this.delimiter = "\t";
            }

            // Parsing reads the temp copy rather than the original path.
            System.IO.File.Copy(fileName, this.tempFilePath, true);
            Microsoft.VisualBasic.FileIO.TextFieldParser textFieldParser = null;
            try
            {
                textFieldParser = new Microsoft.VisualBasic.FileIO.TextFieldParser(this.tempFilePath, encoding);
                textFieldParser.Delimiters = new string[]
                {
                    this.delimiter
                };
                // Quoted fields may contain the delimiter, so a value like "a,b" stays in one
                // cell.
                textFieldParser.HasFieldsEnclosedInQuotes = true;
                rowIndex = 0;
                this.importGrid.Rows.Clear();
                this.importGrid.Columns.Clear();
                // ReadFields returns null at end of file, which is the only normal exit from this
                // loop.
                for (;;)
                {
                    string[] fields = textFieldParser.ReadFields();
                    if (fields == null)
                    {
                        break;
                    }

                    this.importGrid.RowCount++;
                    columnIndex = 0;
                    // The grid widens to the longest record seen so far, and earlier shorter rows
                    // keep empty cells in the added columns. For example, records of 2 and then 4
                    // fields end with 4 columns, and row 0 has columns 2 and 3 blank.
                    if (fields.Length > this.importGrid.ColumnCount)
                    {
                        this.importGrid.ColumnCount = fields.Length;
                    }

                    foreach (string value in fields)
                    {
                        this.importGrid[columnIndex, rowIndex].Value = value;
                        columnIndex++;
                    }

                    rowIndex++;
                }

                textFieldParser.Close();
            }
            catch (System.Exception ex)
            {
                // The parser is still null if its constructor threw, hence the null-conditional
                // close.
                textFieldParser?.Close();
                System.Windows.Forms.MessageBox.Show("Error while parsing file. " + ex.Message);
                return;
            }

            // Captured before the three helper columns are added, so it counts only file columns.
            columnCount = this.importGrid.ColumnCount;
            for (int i = 0; i < columnCount; i++)
            {
                this.importGrid.Columns[i].HeaderText = "Column " + (i + 1);
            }

            // Appends three hidden helper columns that ImportButton_Click finds by position from
            // the end. The last holds the status text, the second to last the matched or created
            // item id, and the third to last the row state ("Not imported" or "Secondary record").
            // With 4 file columns they are indices 6, 5 and 4.
            this.importGrid.ColumnCount += 3;
            this.importGrid.Columns[this.importGrid.ColumnCount - 1].HeaderText = "import status";
            this.importGrid.Columns[this.importGrid.ColumnCount - 1].Visible = false;
            this.importGrid.Columns[this.importGrid.ColumnCount - 2].Visible = false;
            this.importGrid.Columns[this.importGrid.ColumnCount - 3].Visible = false;
            this.relatedComboBox.Items.Clear();
            // The related combo gets a leading blank entry meaning no related column, so its
            // SelectedIndex is one more than the column it names. The other combos map index to
            // column directly.
            this.relatedComboBox.Items.Add(string.Empty);
            this.nameComboBox.Items.Clear();
            this.orderIdComboBox.Items.Clear();
            this.manufacturerComboBox.Items.Clear();
            this.quantityComboBox.Items.Clear();
            this.dateComboBox.Items.Clear();
            for (columnIndex = 0; columnIndex < columnCount; columnIndex++)
            {
                this.relatedComboBox.Items.Add("Column " + (columnIndex + 1));
                this.nameComboBox.Items.Add("Column " + (columnIndex + 1));
                this.orderIdComboBox.Items.Add("Column " + (columnIndex + 1));
                this.manufacturerComboBox.Items.Add("Column " + (columnIndex + 1));
                this.quantityComboBox.Items.Add("Column " + (columnIndex + 1));
                this.dateComboBox.Items.Add("Column " + (columnIndex + 1));
            }

            this.infoTextLabel.Text = "Please select columns that corresponds to appropriate order transaction fields and press Import button when finished. Number of columns: " +
                            columnCount + ".";
            this.hideButton.Visible = true;
            this.encodingComboBox.Visible = false;
            // Advances the step indicator. The details step takes the bold font that Load gave the
            // primary step, and the primary step takes the title label's font and colour.
            this.stepDetailsLabel.Font = this.stepPrimaryLabel.Font;
            this.stepPrimaryLabel.Font = this.stepsTitleLabel.Font;
            this.stepPrimaryLabel.BackColor = this.stepsTitleLabel.BackColor;
            this.columnsPanel.Enabled = true;
            this.columnsPanel.Visible = true;
            this.startImportButton.Visible = false;
            // From here on, the back button asks before discarding the parsed data.
            this.importInProgress = true;
        }

        /// <summary>
        /// Hide and Details toggle each other, so only one of the info panel and the Details button
        /// is visible at a time.
        /// </summary>
        private void HideButton_Click(object sender, System.EventArgs e)
        {
            this.infoPanel.Visible = false;
            this.detailsButton.Visible = true;
        }

        private void DetailsButton_Click(object sender, System.EventArgs e)
        {
            this.infoPanel.Visible = true;
            this.detailsButton.Visible = false;
        }

        /// <summary>
        /// Returns the span from the first digit to the last digit inclusive, keeping any non-digit
        /// characters in between, or an empty string when there is no digit. For example, "L2-3x"
        /// gives "2-3", "Level 1" gives "1" and "abc" gives "".
        /// </summary>
        private string ExtractDigits(string text)
        {
            string result = string.Empty;
            int first = -1;
            int last = -1;
            for (int i = 0; i < text.Length; i++)
            {
                // Upper-casing does not change digits, so this is a plain '0' to '9' test. first
                // is set once, and last is updated on every digit.
                if (first == -1 && text.ToUpper()[i] >= '0' && text.ToUpper()[i] <= '9')
                {
                    first = i;
                }

                if (text.ToUpper()[i] >= '0' && text.ToUpper()[i] <= '9')
                {
                    last = i;
                }
            }

            if (first > -1 && last >= first)
            {
                result = text.Substring(first, last - first + 1);
            }

            return result;
        }

        /// <summary>
        /// Runs the import in two passes over the remaining rows. The first pass checks level
        /// steps, marks which rows act as containers and looks up each row's existing item id,
        /// without writing to the database. The second pass runs inside one database transaction:
        /// it creates items for unmatched rows, links each row to its current container and keeps a
        /// stack of containers by level. Afterwards it recalculates the parent's unit price and, on
        /// success, shows the result grid.
        /// </summary>
        private void ImportButton_Click(object sender, System.EventArgs e)
        {
            bool problemFound = false;
            string errorMessage = string.Empty;
            bool importFailed = false;
            int i = 0;
            // These positions match the three helper columns appended by StartImportButton_Click.
            int statusColumn = this.importGrid.ColumnCount - 1;
            int idColumn = this.importGrid.ColumnCount - 2;
            int rowStateColumn = this.importGrid.ColumnCount - 3;
            int nameColumn = this.nameComboBox.SelectedIndex;
            int orderIdColumn = this.orderIdComboBox.SelectedIndex;
            // Only the name column is required; every other mapping may be left unselected at -1.
            if (nameColumn < 0)
            {
                System.Windows.Forms.MessageBox.Show("Please select at least transaction name column.");
                return;
            }

            // Hides file columns that no combo maps. The related combo's index is shifted back by
            // one so it can be compared with a column index.
            for (i = 0; i < this.importGrid.ColumnCount - 3; i++)
            {
                if (this.relatedComboBox.SelectedIndex - 1 != i && this.nameComboBox.SelectedIndex != i && this.orderIdComboBox.SelectedIndex != i &&
                    this.manufacturerComboBox.SelectedIndex != i && this.quantityComboBox.SelectedIndex != i && this.dateComboBox.SelectedIndex != i)
                {
                    this.importGrid.Columns[i].Visible = false;
                }
            }

            if (this.relatedComboBox.SelectedIndex > 0)
            {
                this.importGrid.Columns[this.relatedComboBox.SelectedIndex - 1].HeaderText = "related to";
            }

            if (this.nameComboBox.SelectedIndex > -1)
            {
                this.importGrid.Columns[this.nameComboBox.SelectedIndex].HeaderText = "transaction name";
            }

            if (this.orderIdComboBox.SelectedIndex > -1)
            {
                this.importGrid.Columns[this.orderIdComboBox.SelectedIndex].HeaderText = "transaction ID";
            }

            if (this.manufacturerComboBox.SelectedIndex > -1)
            {
                this.importGrid.Columns[this.manufacturerComboBox.SelectedIndex].HeaderText = "Manufacturer";
            }

            if (this.quantityComboBox.SelectedIndex > -1)
            {
                this.importGrid.Columns[this.quantityComboBox.SelectedIndex].HeaderText = "transaction quantity";
            }

            if (this.dateComboBox.SelectedIndex > -1)
            {
                this.importGrid.Columns[this.dateComboBox.SelectedIndex].HeaderText = "Order date";
            }

            // A header row stays in the grid but is hidden, and both passes start at row 1 to skip
            // it.
            if (this.headerRowCheckBox.Checked)
            {
                this.importGrid.Rows[0].Visible = false;
            }

            int firstRow = 0;
            if (this.headerRowCheckBox.Checked)
            {
                firstRow = 1;
            }

            AppHelpers.SetWaitCursor(true);
            for (i = firstRow; i < this.importGrid.RowCount; i++)
            {
                // Rows with a blank name are removed, and i is stepped back because RemoveAt
                // shifts the next row into position i. For example, if rows 1 and 2 are both
                // blank, row 2 moves to index 1 and is checked again.
                if (string.Concat(this.importGrid[this.nameComboBox.SelectedIndex, i].Value).Trim() == string.Empty)
                {
                    this.importGrid.Rows.RemoveAt(i);
                    i--;
                }
            }

            AppHelpers.SetWaitCursor(false);
            // The container is reset so that each click starts again from parentItemId.
            this.containerId = this.parentItemId;
            string itemName = string.Empty;
            string orderId = string.Empty;
            int itemId = 0;
            problemFound = false;
            int previousLevel = 0;
            int level = 0;
            // Levels are used only when a related column is mapped.
            bool hasLevels = this.relatedComboBox.SelectedIndex > 0;
            // With no parent item and no level column, every row is imported standalone, so the
            // user is asked to confirm this first.
            if (this.containerId == 0 && !hasLevels)
            {
                if (System.Windows.Forms.MessageBox.Show(
                        "You are importing a list of transactions independent to each other. Is it correct?", string.Empty,
                        System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) !=
                    System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }

            // Without a parent item, the first data row is forced to "Not imported", which makes
            // the second pass push it as the first container.
            if (this.containerId == 0)
            {
                this.importGrid[rowStateColumn, firstRow].Value = "Not imported";
            }

            int serial = 0;
            int matchRow = 0;
            string previousName = string.Empty;
            string previousOrderId = string.Empty;
            System.Data.IDbConnection connection = DatabaseHelper.Connect();
            System.Data.IDbCommand selectCommand = DatabaseHelper.CreateCommand(connection);
            AppHelpers.SetWaitCursor(true);
            // First pass: it writes only grid cells (row state, item id and status) and only
            // queries the database.
            for (i = firstRow; i < this.importGrid.RowCount; i++)
            {
                if (hasLevels)
                {
                    if (this.relatedComboBox.SelectedIndex > 0)
                    {
                        // The level is the number found in the related column; for example, "L2"
                        // gives 2. Text without digits passes an empty string to
                        // AppHelpers.ParseNumber.
                        level = (int)AppHelpers.ParseNumber(this.ExtractDigits(string.Concat(this.importGrid[this.relatedComboBox.SelectedIndex - 1, i].Value)));
                    }
                    else
                    {
                        level = 0;
                    }

                    if (level != previousLevel)
                    {
                        // A rise of exactly one level makes the previous row a container. That row
                        // is marked "Not imported", and every row with the same name (and the same
                        // order id, when that column is mapped) that is not already a container
                        // becomes "Secondary record".
                        if (level == previousLevel + 1)
                        {
                            // Row 0 has no previous row to promote.
                            if (i > 0)
                            {
                                this.importGrid[rowStateColumn, i - 1].Value = "Not imported";
                                previousName = string.Concat(this.importGrid[nameColumn, i - 1].Value);
                                if (orderIdColumn > -1)
                                {
                                    previousOrderId = string.Concat(this.importGrid[orderIdColumn, i - 1].Value);
                                }
                                else
                                {
                                    previousOrderId = string.Empty;
                                }

                                // Scans the whole grid, including earlier rows and a hidden header
                                // row, so repeats of the container anywhere in the file are
                                // marked.
                                for (matchRow = 0; matchRow < this.importGrid.RowCount; matchRow++)
                                {
                                    if (string.Concat(this.importGrid[nameColumn, matchRow].Value) == previousName)
                                    {
                                        if (orderIdColumn < 0 || string.Concat(this.importGrid[orderIdColumn, matchRow].Value).Trim() == previousOrderId)
                                        {
                                            if (string.Concat(this.importGrid[rowStateColumn, matchRow].Value) != "Not imported")
                                            {
                                                this.importGrid[rowStateColumn, matchRow].Value = "Secondary record";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (level >= previousLevel)
                        {
                            // Any other upward change skips a level, such as 0 followed by 2, and
                            // aborts before the second pass. Drops of any size are accepted here
                            // and resolved later by the level stack. The reported line is the grid
                            // row index.
                            DatabaseHelper.CloseConnection(connection);
                            AppHelpers.SetWaitCursor(false);
                            System.Windows.Forms.MessageBox.Show("Line " + i + " jumps more than one level inside primary-related transactions.");
                            return;
                        }
                    }

                    previousLevel = level;
                }

                // Name and order id are trimmed and cut to 254 and 9 characters. The second pass
                // uses the same limits when creating items, so lookups and inserts use identical
                // values.
                itemName = string.Concat(this.importGrid[nameColumn, i].Value).Trim();
                if (itemName.Length > 254)
                {
                    itemName = itemName.Substring(0, 254);
                }

                if (orderIdColumn > -1)
                {
                    orderId = string.Concat(this.importGrid[orderIdColumn, i].Value).Trim();
                    if (orderId.Length > 9)
                    {
                        orderId = orderId.Substring(0, 9);
                    }
                }
                else
                {
                    orderId = string.Empty;
                }

                // With an order id, the match needs both NAME and ORDERREF. Without one, any item
                // of that name with ITEMTYPE 6 and ORDERREF equal to ORDERITEM matches, and
                // ExecuteScalar returns the first row's value.
                if (orderId != string.Empty)
                {
                    selectCommand.CommandText =
                        "SELECT ITEMID FROM MRPITEM WHERE " + "NAME='" + AppHelpers.EscapeSql(itemName) + "' AND " + "ORDERREF='" +
                        AppHelpers.EscapeSql(orderId) + "' AND " + "ITEMTYPE = 6 AND ORDERREF = ORDERITEM";
                }
                else
                {
                    orderId = string.Empty;
                    selectCommand.CommandText =
                        "SELECT ITEMID FROM MRPITEM WHERE " + "NAME='" + AppHelpers.EscapeSql(itemName) + "' AND " + "ITEMTYPE=6 " +
                        "AND ORDERREF=ORDERITEM";
                }

                try
                {
                    // A failed query and a negative result both count as not found, stored as 0.
                    itemId = AppHelpers.ToInt(selectCommand.ExecuteScalar());
                    if (itemId < 0)
                    {
                        itemId = 0;
                    }
                }
                catch
                {
                    itemId = 0;
                }

                // The id is kept in the hidden id column, where 0 means the second pass must
                // create the item.
                this.importGrid[idColumn, i].Value = string.Concat(itemId);
                if (itemId < 1)
                {
                    this.importGrid[statusColumn, i].Value = "Not found";
                    problemFound = true;
                }

                // Lets the window repaint between row lookups, since this loop runs on the UI
                // thread.
                System.Windows.Forms.Application.DoEvents();
            }

            DatabaseHelper.CloseConnection(connection);
            AppHelpers.SetWaitCursor(false);
            // Showing the status column lets the user see the "Not found" rows. Declining ends the
            // import here with nothing written to the database.
            if (problemFound)
            {
                this.importGrid.Columns[statusColumn].Visible = true;
                if (System.Windows.Forms.MessageBox.Show(
                        "Matching transactions were not found in database for some rows. Do you want to continue with new records not found?",
                        string.Empty, System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }

            double quantity = 0.0;
            string dateText = string.Empty;
            string name = string.Empty;
            string manufacturer = string.Empty;
            string orderRef = string.Empty;
            int rowState = 0;
            int sameRow = 0;
            previousLevel = 0;
            level = 0;
            // Stack of container item ids, deepest last, whose size tracks the current level. It
            // is seeded with the parent item when there is one, so level 0 rows attach to that
            // item.
            List<int> levelStack = new List<int>();
            if (this.containerId > 0)
            {
                levelStack.Add(this.containerId);
            }

            connection = DatabaseHelper.Connect();
            selectCommand = DatabaseHelper.CreateCommand(connection);
            AppHelpers.SetWaitCursor(true);
            // Every insert and update below runs in this one transaction, so any exception rolls
            // back all rows.
            selectCommand.Transaction = connection.BeginTransaction();
            try
            {
                // Clears IMPORTDATA on items belonging to the current container before rows are
                // added; the same is done for each new container pushed below.
                selectCommand.CommandText =
                    $"UPDATE MRPITEM SET IMPORTDATA = '' WHERE SUPPORTITEMID = ITEMID AND IMPORTSOURCE = {this.containerId}";
                selectCommand.ExecuteNonQuery();
                for (i = firstRow; i < this.importGrid.RowCount; i++)
                {
                    rowState = 0;
                    if (this.relatedComboBox.SelectedIndex > 0)
                    {
                        level = (int)AppHelpers.ParseNumber(this.ExtractDigits(string.Concat(this.importGrid[this.relatedComboBox.SelectedIndex - 1, i].Value)));
                    }

                    // A drop of n levels pops n containers. For example, stack [P, A, B] at level
                    // 2 followed by a row at level 0 leaves [P]. Without a parent item the stack
                    // can become empty, which only sets importFailed; the loop continues.
                    if (level < previousLevel)
                    {
                        levelStack.RemoveRange(levelStack.Count - (previousLevel - level), previousLevel - level);
                        if (levelStack.Count == 0)
                        {
                            importFailed = true;
                        }
                    }

                    previousLevel = level;
                    itemId = (int)AppHelpers.ParseNumber(string.Concat(this.importGrid[idColumn, i].Value));
                    dateText = string.Empty;
                    // Only "Not imported" rows count as containers for creation and updates;
                    // "Secondary record" rows are handled like plain rows here.
                    rowState = string.Concat(this.importGrid[rowStateColumn, i].Value) == "Not imported" ? 1 : 0;
                    name = string.Concat(this.importGrid[nameColumn, i].Value).Trim();
                    if (name.Length > 254)
                    {
                        name = name.Substring(0, 254);
                    }

                    // For an unmatched row, this creates the item and gives it an MRPTRANS row for
                    // the support item with zero quantity. It then copies the new id to every
                    // other unmatched row with the same name and order id, so repeats later in the
                    // file reuse that item instead of creating another.
                    if (itemId == 0)
                    {
                        if (orderIdColumn > -1)
                        {
                            orderRef = string.Concat(this.importGrid[orderIdColumn, i].Value).Trim();
                            if (orderRef.Length > 9)
                            {
                                orderRef = orderRef.Substring(0, 9);
                            }
                        }
                        else
                        {
                            orderRef = string.Empty;
                        }

                        if (this.manufacturerComboBox.SelectedIndex > -1)
                        {
                            manufacturer = string.Concat(this.importGrid[this.manufacturerComboBox.SelectedIndex, i].Value).Trim();
                            if (manufacturer.Length > 254)
                            {
                                manufacturer = manufacturer.Substring(0, 254);
                            }
                        }
                        else
                        {
                            manufacturer = string.Empty;
                        }

                        string orderColumn;
                        if (rowState == 1)
                        {
                            orderColumn = "PURCHORDER, ";
                        }
                        else
                        {
                            orderColumn = string.Empty;
                        }

                        // PURCHORDER is listed, with value 1, only for container rows, and the row
                        // state digit is written into NOTES. The remaining values are fixed.
                        selectCommand.CommandText = "INSERT INTO MRPITEM (NAME, MFR, " + orderColumn +
                                                    "NOTES, ITEMTYPE, ORDERREF, STATUS, ORDERITEM, USERUID, MULTIPLE, DIRTY) VALUES(" +
                                                    "'" + AppHelpers.EscapeSql(name) + "', " + "'" + AppHelpers.EscapeSql(manufacturer) + "', " + (rowState == 1 ? "1, " : string.Empty) + "'" +
                                                    rowState + "', " + "6, '" + AppHelpers.EscapeSql(orderRef) + "', " + "0, 3, 1, " + "1000, 1)";
                        selectCommand.ExecuteNonQuery();
                        // Reads back the id of the row just inserted, using the same command and
                        // transaction.
                        itemId = DatabaseHelper.GetLastInsertId(selectCommand);
                        selectCommand.CommandText =
                            "INSERT INTO MRPTRANS (ORDERITEMID, SUPPORTITEMID, " +
                            $"TRANSQTY, DIRTY) VALUES({itemId}, {this.supportItemId}, " + "0, 1)";
                        selectCommand.ExecuteNonQuery();
                        // The comparison uses the raw cell text against the trimmed, truncated
                        // name; for example, a cell "Bolt " does not match "Bolt".
                        for (sameRow = 0; sameRow < this.importGrid.RowCount; sameRow++)
                        {
                            if ((int)AppHelpers.ParseNumber(string.Concat(this.importGrid[idColumn, sameRow].Value)) == 0)
                            {
                                if (string.Concat(this.importGrid[nameColumn, sameRow].Value) == name)
                                {
                                    if (orderIdColumn < 0 || string.Concat(this.importGrid[orderIdColumn, sameRow].Value).Trim() == orderRef)
                                    {
                                        this.importGrid[idColumn, sameRow].Value = itemId;
                                    }
                                }
                            }
                        }

                        this.importGrid[statusColumn, i].Value = "Created new";
                    }
                    else if (rowState == 1)
                    {
                        // An existing item used as a container gets ORDERITEM set to 0.
                        selectCommand.CommandText =
                            "UPDATE MRPITEM SET " + "ORDERITEM=0 WHERE " + "ITEMID=" + itemId +
                            ";";
                        selectCommand.ExecuteNonQuery();
                    }

                    // Without a quantity column the quantity stays 0, and negative values are
                    // clamped to 0.
                    if (this.quantityComboBox.SelectedIndex > -1)
                    {
                        quantity = AppHelpers.ParseNumber(string.Concat(this.importGrid[this.quantityComboBox.SelectedIndex, i].Value));
                    }

                    if (quantity < 0.0)
                    {
                        quantity = 0.0;
                    }

                    if (this.dateComboBox.SelectedIndex > -1)
                    {
                        dateText = string.Concat(this.importGrid[this.dateComboBox.SelectedIndex, i].Value);
                    }

                    // The row attaches to the deepest open container. With an empty stack it
                    // becomes its own container, and no link is written.
                    if (levelStack.Count > 0)
                    {
                        this.containerId = levelStack[levelStack.Count - 1];
                    }
                    else
                    {
                        this.containerId = itemId;
                    }

                    // Each link row gets a serial that counts up across the whole import, starting
                    // at 1.
                    if (this.containerId > 0 && this.containerId != itemId)
                    {
                        serial++;
                        string insertPrefix = "INSERT INTO " + "MRPTRANS (ORDERITEMID, SUPPORTITEMID, TRANSQTY, " +
                                              "DATERECEIVED, SERIAL, DIRTY) VALUES(";
                        System.Data.IDbCommand command = selectCommand;
                        command.CommandText = insertPrefix + this.containerId + ", " + itemId + ", " + AppHelpers.ToSqlNumber(quantity) + ", '" +
                                              AppHelpers.EscapeSql(dateText) + "', " + serial + ", 1)";
                        selectCommand.ExecuteNonQuery();
                        // When the panel was opened without a parent item, the first container
                        // used becomes the parent for the price recalculation and the result grid.
                        if (this.parentItemId == 0)
                        {
                            this.parentItemId = this.containerId;
                        }
                    }

                    // Container and secondary rows are checked against the stack. The check is
                    // skipped when the stack holds exactly this item alone.
                    if (string.Concat(this.importGrid[rowStateColumn, i].Value) == "Not imported" || string.Concat(this.importGrid[rowStateColumn, i].Value) == "Secondary record")
                    {
                        if (levelStack.Count != 1 || levelStack[0] != itemId)
                        {
                            // An item already on the stack would be linked under itself or an
                            // ancestor. So the row is selected in the grid, and the exception
                            // rolls back the whole transaction.
                            if (levelStack.IndexOf(itemId) > -1)
                            {
                                this.importGrid.CurrentCell = this.importGrid[nameColumn, i];
                                this.importGrid.Rows[i].Selected = true;
                                throw new System.ApplicationException("Record for " + name + " already imported in primary, line " + level);
                            }

                            // Only real containers are pushed, so rows one level deeper attach to
                            // this item next.
                            if (string.Concat(this.importGrid[rowStateColumn, i].Value) == "Not imported")
                            {
                                levelStack.Add(itemId);
                                selectCommand.CommandText =
                                    "UPDATE MRPITEM SET IMPORTDATA = '' WHERE SUPPORTITEMID = ITEMID AND IMPORTSOURCE = " + itemId;
                                selectCommand.ExecuteNonQuery();
                            }
                        }
                    }
                }

                selectCommand.Transaction.Commit();
                problemFound = false;
            }
            catch (System.Exception ex)
            {
                // Nothing from the second pass is kept; the status column is made visible below.
                selectCommand.Transaction.Rollback();
                problemFound = true;
                errorMessage = ex.Message;
            }

            DatabaseHelper.CloseConnection(connection);
            AppHelpers.SetWaitCursor(false);
            if (problemFound)
            {
                System.Windows.Forms.MessageBox.Show("An error has occured, an attempt to restore previous container value was made. Error message: " + errorMessage);
                this.importGrid.Columns[statusColumn].Visible = true;
                return;
            }

            double unitPrice = 0.0;
            try
            {
                // Price recalculation and the parent purchase update run after the commit, outside
                // the transaction. Their failures only show a warning and do not undo the import.
                unitPrice = AppHelpers.RecalculateUnitPrice(this.parentItemId);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Warning: An attempt to recalculate container unit price has been made, it failed.");
            }

            try
            {
                // Passes the new price to a hosting ItemEditor; any error there is ignored.
                if (this.Parent is ItemEditor)
                {
                    ((ItemEditor)this.Parent).SetAmount(unitPrice);
                }
            }
            catch
            {
            }

            // The parent purchase is updated only when the recalculated price is positive.
            if (unitPrice > 0.0)
            {
                try
                {
                    AppHelpers.UpdateParentPurchase(this.parentItemId);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Warning: An attempt to update parent purchase has been made, it failed.");
                }
            }

            // The main form is notified even when importFailed is set.
            AppHelpers.MainForm.ItemChanged(this.parentItemId);
            string message = string.Empty;
            if (importFailed)
            {
                message = "Import done. No purchase records has been imported, this import is considered a failed attempt.";
            }
            else
            {
                message = "Import done.";
            }

            System.Windows.Forms.MessageBox.Show(message, "Finish!");
            // On success, the result grid is laid over the whole panel and anchored on all sides
            // so it resizes with it. The caption is set to the saved one while the grid is
            // created, then set back.
            if (!importFailed)
            {
                this.importInProgress = false;
                string currentState = AppHelpers.GetCaption(this);
                AppHelpers.SetCaption(this, this.savedState);
                RecordGridPanel2 gridPanel = new RecordGridPanel2(this.parentItemId, this.supportItemId);
                this.Controls.Add(gridPanel);
                gridPanel.Top = 0;
                gridPanel.Left = 0;
                gridPanel.Size = this.Size;
                gridPanel.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
                gridPanel.BringToFront();
                AppHelpers.SetCaption(this, currentState);
                return;
            }

            // After a failed import, the panel closes itself and the main form shows page 7.
            AppHelpers.MainForm.CloseChild(this);
            AppHelpers.MainForm.ShowPage(7);
        }

        /// <summary>
        /// Prepares the first step: theme, saved caption, a double-buffered grid, the encoding list
        /// and the start button. The clear button also calls it to start over.
        /// </summary>
        private void CsvImportPanel_Load(object sender, System.EventArgs e)
        {
            AppHelpers.ApplyTheme(this);
            this.savedState = AppHelpers.GetCaption(this);
            this.BackColor = AppHelpers.PanelBackColor;
            DataGridViewExtensions.SetBufferedDrawing(this.importGrid, true);
            this.importGrid.ColumnHeadersDefaultCellStyle = AppHelpers.GetHeaderStyle().Style;
            string name = string.Empty;
            string suffix = string.Empty;
            this.encodingComboBox.Items.Clear();
            foreach (System.Text.Encoding encoding in this.encodings)
            {
                suffix = string.Empty;
                name = encoding.EncodingName ?? string.Empty;
                // Code page 1252 is labelled as the recommended default, and any "(Default)" text
                // in the encoding's own name is dropped. For example, code page 1252 produces "CP:
                // 1252  (Default, recommended)" followed directly by the encoding name.
                if (encoding.CodePage == 1252)
                {
                    suffix = " (Default, recommended)";
                }

                name = "CP: " + encoding.CodePage + " " + suffix + name.Replace("(Default)", string.Empty);
                this.encodingComboBox.Items.Add(name);
            }

            // Selects the first encoding, which requires the encodings list to be non-empty.
            this.encodingComboBox.SelectedIndex = 0;
            this.encodingComboBox.Visible = true;
            this.startImportButton.Visible = true;
            this.stepPrimaryLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            // Item details load on the first timer tick, after the Load event has finished.
            this.startTimer.Enabled = true;
        }

        private void StartTimer_Tick(object sender, System.EventArgs e)
        {
            // Disabled first so the details load only once each time the timer is enabled.
            this.startTimer.Enabled = false;
            this.LoadItemDetails();
            // In multi-company mode, the status button shows the current location name.
            if (AppHelpers.MultiCompany)
            {
                AppHelpers.SetStatusButton(this.statusButton, AppHelpers.CurrentLocationName);
                this.statusButton.Visible = true;
            }
        }

        /// <summary>
        /// Empties the grid and reruns the Load handler. That restores the encoding list and start
        /// button and re-enables the timer, so the item details and instructions reload too.
        /// </summary>
        private void ClearButton_Click(object sender, System.EventArgs e)
        {
            this.importGrid.Rows.Clear();
            this.importGrid.Columns.Clear();
            this.CsvImportPanel_Load(null, null);
        }

        private void HeaderRowHelpButton_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(
                "Check this option if the first row of the import file contains column titles.");
        }

        private void BackButton_Click(object sender, System.EventArgs e)
        {
            // Leaving with parsed but unimported data needs confirmation, and any answer other
            // than Yes keeps the panel.
            if (this.importInProgress && System.Windows.Forms.MessageBox.Show(
                    "There is an import transaction in progress. If you do not import some lines yet, review datagrid values and later press Import button. Import transaction in progress will be lost. Are you sure?",
                    string.Empty, System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            // When the parent's parent is the main form, the main form closes this panel, and the
            // caption restore and removal below are skipped.
            if (this.Parent.Parent is MainForm)
            {
                AppHelpers.MainForm.CloseChild(this);
                return;
            }

            // An Items parent is brought forward before this panel removes itself from it.
            if (this.Parent is newMRP.Items)
            {
                ((newMRP.Items)this.Parent).ComeTofront();
            }

            AppHelpers.SetCaption(this, this.savedState);
            this.Parent.Controls.Remove(this);
        }

        private void RelatedHelpButton_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(
                "To improve performance and user experience, async transaction subscription and matching is required - check this option, if unsure.");
        }

        /// <summary>
        /// Disposes the components container, which owns the start timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all child controls and wires their events. The info panel, columns
        /// panel, Hide and Details buttons and the status button start hidden, so Load and the
        /// timer decide what appears first. The Import button is labelled "Show warnings".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.itemNameTextBox = new System.Windows.Forms.TextBox();
            this.itemNotesTextBox = new System.Windows.Forms.TextBox();
            this.detailsButton = new System.Windows.Forms.Button();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.infoTitleLabel = new System.Windows.Forms.Label();
            this.infoInnerPanel = new System.Windows.Forms.Panel();
            this.encodingComboBox = new System.Windows.Forms.ComboBox();
            this.startImportButton = new System.Windows.Forms.Button();
            this.infoTextLabel = new System.Windows.Forms.Label();
            this.hideButton = new System.Windows.Forms.Button();
            this.importGrid = new System.Windows.Forms.DataGridView();
            this.columnsPanel = new System.Windows.Forms.Panel();
            this.headerRowHelpButton = new System.Windows.Forms.Button();
            this.manufacturerLabel = new System.Windows.Forms.Label();
            this.manufacturerComboBox = new System.Windows.Forms.ComboBox();
            this.clearButton = new System.Windows.Forms.Button();
            this.orderIdLabel = new System.Windows.Forms.Label();
            this.orderIdComboBox = new System.Windows.Forms.ComboBox();
            this.relatedHelpButton = new System.Windows.Forms.Button();
            this.relatedLabel = new System.Windows.Forms.Label();
            this.relatedComboBox = new System.Windows.Forms.ComboBox();
            this.headerRowCheckBox = new System.Windows.Forms.CheckBox();
            this.dateComboBox = new System.Windows.Forms.ComboBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.importButton = new System.Windows.Forms.Button();
            this.quantityLabel = new System.Windows.Forms.Label();
            this.quantityComboBox = new System.Windows.Forms.ComboBox();
            this.nameComboBox = new System.Windows.Forms.ComboBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.stepFinishLabel = new System.Windows.Forms.Label();
            this.stepExtraLabel = new System.Windows.Forms.Label();
            this.stepDetailsLabel = new System.Windows.Forms.Label();
            this.stepPrimaryLabel = new System.Windows.Forms.Label();
            this.stepsTitleLabel = new System.Windows.Forms.Label();
            this.stepsFrameLabel = new System.Windows.Forms.Label();
            this.startTimer = new System.Windows.Forms.Timer(this.components);
            this.titleLabel = new System.Windows.Forms.Label();
            this.backButton = new System.Windows.Forms.Button();
            this.statusButton = new System.Windows.Forms.Button();
            this.infoPanel.SuspendLayout();
            this.infoInnerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.importGrid).BeginInit();
            this.columnsPanel.SuspendLayout();
            base.SuspendLayout();
            this.itemNameTextBox.BackColor = System.Drawing.Color.White;
            this.itemNameTextBox.Location = new System.Drawing.Point(10, 59);
            this.itemNameTextBox.Name = "itemNameTextBox";
            this.itemNameTextBox.ReadOnly = true;
            this.itemNameTextBox.Size = new System.Drawing.Size(248, 20);
            this.itemNameTextBox.TabIndex = 68;
            this.itemNotesTextBox.BackColor = System.Drawing.Color.White;
            this.itemNotesTextBox.Location = new System.Drawing.Point(264, 59);
            this.itemNotesTextBox.Name = "itemNotesTextBox";
            this.itemNotesTextBox.ReadOnly = true;
            this.itemNotesTextBox.Size = new System.Drawing.Size(370, 20);
            this.itemNotesTextBox.TabIndex = 67;
            this.detailsButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.detailsButton.Location = new System.Drawing.Point(10, 443);
            this.detailsButton.Name = "detailsButton";
            this.detailsButton.Size = new System.Drawing.Size(51, 24);
            this.detailsButton.TabIndex = 65;
            this.detailsButton.Text = "Details";
            this.detailsButton.UseVisualStyleBackColor = true;
            this.detailsButton.Visible = false;
            this.detailsButton.Click += new System.EventHandler(DetailsButton_Click);
            this.infoPanel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.infoPanel.BackColor = System.Drawing.Color.FromArgb(72, 138, 199);
            this.infoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.infoPanel.Controls.Add(this.infoTitleLabel);
            this.infoPanel.Controls.Add(this.infoInnerPanel);
            this.infoPanel.Controls.Add(this.hideButton);
            this.infoPanel.Location = new System.Drawing.Point(127, 181);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(496, 224);
            this.infoPanel.TabIndex = 55;
            this.infoPanel.Visible = false;
            this.infoTitleLabel.AutoSize = true;
            this.infoTitleLabel.ForeColor = System.Drawing.Color.White;
            this.infoTitleLabel.Location = new System.Drawing.Point(3, 4);
            this.infoTitleLabel.Name = "infoTitleLabel";
            this.infoTitleLabel.Size = new System.Drawing.Size(120, 13);
            this.infoTitleLabel.TabIndex = 10;
            this.infoTitleLabel.Text = "Import purchase order";
            this.infoInnerPanel.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.infoInnerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.infoInnerPanel.Controls.Add(this.encodingComboBox);
            this.infoInnerPanel.Controls.Add(this.startImportButton);
            this.infoInnerPanel.Controls.Add(this.infoTextLabel);
            this.infoInnerPanel.Location = new System.Drawing.Point(3, 20);
            this.infoInnerPanel.Name = "infoInnerPanel";
            this.infoInnerPanel.Size = new System.Drawing.Size(488, 199);
            this.infoInnerPanel.TabIndex = 9;
            this.encodingComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.encodingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.encodingComboBox.FormattingEnabled = true;
            this.encodingComboBox.Location = new System.Drawing.Point(9, 170);
            this.encodingComboBox.Name = "encodingComboBox";
            this.encodingComboBox.Size = new System.Drawing.Size(318, 21);
            this.encodingComboBox.TabIndex = 27;
            this.startImportButton.Location = new System.Drawing.Point(335, 165);
            this.startImportButton.Name = "startImportButton";
            this.startImportButton.Size = new System.Drawing.Size(148, 29);
            this.startImportButton.TabIndex = 25;
            this.startImportButton.Text = "&Start importing now";
            this.startImportButton.UseVisualStyleBackColor = true;
            this.startImportButton.Click += new System.EventHandler(StartImportButton_Click);
            this.infoTextLabel.Location = new System.Drawing.Point(12, 10);
            this.infoTextLabel.Name = "infoTextLabel";
            this.infoTextLabel.Size = new System.Drawing.Size(462, 152);
            this.infoTextLabel.TabIndex = 8;
            this.hideButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hideButton.ForeColor = System.Drawing.Color.White;
            this.hideButton.Location = new System.Drawing.Point(448, -3);
            this.hideButton.Name = "hideButton";
            this.hideButton.Size = new System.Drawing.Size(42, 20);
            this.hideButton.TabIndex = 5;
            this.hideButton.Text = "Hide";
            this.hideButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.hideButton.UseVisualStyleBackColor = false;
            this.hideButton.Visible = false;
            this.hideButton.Click += new System.EventHandler(HideButton_Click);
            this.importGrid.AllowUserToAddRows = false;
            this.importGrid.AllowUserToResizeRows = false;
            this.importGrid.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.importGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.importGrid.EnableHeadersVisualStyles = false;
            this.importGrid.Location = new System.Drawing.Point(10, 110);
            this.importGrid.Name = "importGrid";
            this.importGrid.Size = new System.Drawing.Size(584, 319);
            this.importGrid.TabIndex = 58;
            this.columnsPanel.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right));
            this.columnsPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.columnsPanel.Controls.Add(this.headerRowHelpButton);
            this.columnsPanel.Controls.Add(this.manufacturerLabel);
            this.columnsPanel.Controls.Add(this.manufacturerComboBox);
            this.columnsPanel.Controls.Add(this.clearButton);
            this.columnsPanel.Controls.Add(this.orderIdLabel);
            this.columnsPanel.Controls.Add(this.orderIdComboBox);
            this.columnsPanel.Controls.Add(this.relatedHelpButton);
            this.columnsPanel.Controls.Add(this.relatedLabel);
            this.columnsPanel.Controls.Add(this.relatedComboBox);
            this.columnsPanel.Controls.Add(this.headerRowCheckBox);
            this.columnsPanel.Controls.Add(this.dateComboBox);
            this.columnsPanel.Controls.Add(this.dateLabel);
            this.columnsPanel.Controls.Add(this.importButton);
            this.columnsPanel.Controls.Add(this.quantityLabel);
            this.columnsPanel.Controls.Add(this.quantityComboBox);
            this.columnsPanel.Controls.Add(this.nameComboBox);
            this.columnsPanel.Controls.Add(this.nameLabel);
            this.columnsPanel.Enabled = false;
            this.columnsPanel.Location = new System.Drawing.Point(574, 90);
            this.columnsPanel.Name = "columnsPanel";
            this.columnsPanel.Size = new System.Drawing.Size(239, 378);
            this.columnsPanel.TabIndex = 57;
            this.columnsPanel.Visible = false;
            this.headerRowHelpButton.Location = new System.Drawing.Point(192, 175);
            this.headerRowHelpButton.Name = "headerRowHelpButton";
            this.headerRowHelpButton.Size = new System.Drawing.Size(22, 23);
            this.headerRowHelpButton.TabIndex = 41;
            this.headerRowHelpButton.Text = "?";
            this.headerRowHelpButton.UseVisualStyleBackColor = true;
            this.headerRowHelpButton.Click += new System.EventHandler(HeaderRowHelpButton_Click);
            this.manufacturerLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.manufacturerLabel.AutoSize = true;
            this.manufacturerLabel.Location = new System.Drawing.Point(82, 161);
            this.manufacturerLabel.Name = "manufacturerLabel";
            this.manufacturerLabel.Size = new System.Drawing.Size(60, 13);
            this.manufacturerLabel.TabIndex = 40;
            this.manufacturerLabel.Text = "Manufacturer";
            this.manufacturerComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.manufacturerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.manufacturerComboBox.FormattingEnabled = true;
            this.manufacturerComboBox.Location = new System.Drawing.Point(85, 176);
            this.manufacturerComboBox.Name = "manufacturerComboBox";
            this.manufacturerComboBox.Size = new System.Drawing.Size(105, 21);
            this.manufacturerComboBox.TabIndex = 39;
            this.clearButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.clearButton.Location = new System.Drawing.Point(13, 343);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(66, 25);
            this.clearButton.TabIndex = 38;
            this.clearButton.Text = "Clear data";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(ClearButton_Click);
            this.orderIdLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.orderIdLabel.AutoSize = true;
            this.orderIdLabel.Location = new System.Drawing.Point(82, 116);
            this.orderIdLabel.Name = "orderIdLabel";
            this.orderIdLabel.Size = new System.Drawing.Size(103, 13);
            this.orderIdLabel.TabIndex = 37;
            this.orderIdLabel.Text = "Transaction record ID";
            this.orderIdComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.orderIdComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.orderIdComboBox.FormattingEnabled = true;
            this.orderIdComboBox.Location = new System.Drawing.Point(85, 131);
            this.orderIdComboBox.Name = "orderIdComboBox";
            this.orderIdComboBox.Size = new System.Drawing.Size(129, 21);
            this.orderIdComboBox.TabIndex = 36;
            this.relatedHelpButton.Location = new System.Drawing.Point(192, 40);
            this.relatedHelpButton.Name = "relatedHelpButton";
            this.relatedHelpButton.Size = new System.Drawing.Size(22, 23);
            this.relatedHelpButton.TabIndex = 35;
            this.relatedHelpButton.Text = "?";
            this.relatedHelpButton.UseVisualStyleBackColor = true;
            this.relatedHelpButton.Click += new System.EventHandler(RelatedHelpButton_Click);
            this.relatedLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.relatedLabel.AutoSize = true;
            this.relatedLabel.Location = new System.Drawing.Point(82, 25);
            this.relatedLabel.Name = "relatedLabel";
            this.relatedLabel.Size = new System.Drawing.Size(33, 13);
            this.relatedLabel.TabIndex = 34;
            this.relatedLabel.Text = "related to";
            this.relatedComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.relatedComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.relatedComboBox.FormattingEnabled = true;
            this.relatedComboBox.Location = new System.Drawing.Point(85, 41);
            this.relatedComboBox.Name = "relatedComboBox";
            this.relatedComboBox.Size = new System.Drawing.Size(105, 21);
            this.relatedComboBox.TabIndex = 33;
            this.headerRowCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.headerRowCheckBox.Location = new System.Drawing.Point(85, 296);
            this.headerRowCheckBox.Name = "headerRowCheckBox";
            this.headerRowCheckBox.Size = new System.Drawing.Size(129, 34);
            this.headerRowCheckBox.TabIndex = 32;
            this.headerRowCheckBox.Text = "Transactions contain columns";
            this.headerRowCheckBox.UseVisualStyleBackColor = true;
            this.dateComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.dateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dateComboBox.FormattingEnabled = true;
            this.dateComboBox.Location = new System.Drawing.Point(85, 266);
            this.dateComboBox.Name = "dateComboBox";
            this.dateComboBox.Size = new System.Drawing.Size(129, 21);
            this.dateComboBox.TabIndex = 31;
            this.dateLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new System.Drawing.Point(82, 251);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(57, 13);
            this.dateLabel.TabIndex = 30;
            this.dateLabel.Text = "Order date";
            this.importButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.importButton.Location = new System.Drawing.Point(85, 343);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(129, 25);
            this.importButton.TabIndex = 26;
            this.importButton.Text = "Show warnings";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(ImportButton_Click);
            this.quantityLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.quantityLabel.AutoSize = true;
            this.quantityLabel.Location = new System.Drawing.Point(82, 206);
            this.quantityLabel.Name = "quantityLabel";
            this.quantityLabel.Size = new System.Drawing.Size(101, 13);
            this.quantityLabel.TabIndex = 29;
            this.quantityLabel.Text = "Remaining quantity";
            this.quantityComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.quantityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.quantityComboBox.FormattingEnabled = true;
            this.quantityComboBox.Location = new System.Drawing.Point(85, 221);
            this.quantityComboBox.Name = "quantityComboBox";
            this.quantityComboBox.Size = new System.Drawing.Size(129, 21);
            this.quantityComboBox.TabIndex = 28;
            this.nameComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.nameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nameComboBox.FormattingEnabled = true;
            this.nameComboBox.Location = new System.Drawing.Point(85, 86);
            this.nameComboBox.Name = "nameComboBox";
            this.nameComboBox.Size = new System.Drawing.Size(129, 21);
            this.nameComboBox.TabIndex = 16;
            this.nameLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(82, 71);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(149, 13);
            this.nameLabel.TabIndex = 15;
            this.nameLabel.Text = "Transaction name representation";
            this.fileNameTextBox.BackColor = System.Drawing.Color.White;
            this.fileNameTextBox.Location = new System.Drawing.Point(10, 84);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.ReadOnly = true;
            this.fileNameTextBox.Size = new System.Drawing.Size(624, 20);
            this.fileNameTextBox.TabIndex = 56;
            this.stepFinishLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stepFinishLabel.Location = new System.Drawing.Point(560, 37);
            this.stepFinishLabel.Name = "stepFinishLabel";
            this.stepFinishLabel.Size = new System.Drawing.Size(74, 17);
            this.stepFinishLabel.TabIndex = 74;
            this.stepFinishLabel.Text = "Finish!";
            this.stepExtraLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stepExtraLabel.Location = new System.Drawing.Point(403, 37);
            this.stepExtraLabel.Name = "stepExtraLabel";
            this.stepExtraLabel.Size = new System.Drawing.Size(162, 17);
            this.stepExtraLabel.TabIndex = 73;
            this.stepExtraLabel.Text = "Extra information";
            this.stepDetailsLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stepDetailsLabel.Location = new System.Drawing.Point(247, 37);
            this.stepDetailsLabel.Name = "stepDetailsLabel";
            this.stepDetailsLabel.Size = new System.Drawing.Size(160, 17);
            this.stepDetailsLabel.TabIndex = 72;
            this.stepDetailsLabel.Text = "Transaction details";
            this.stepPrimaryLabel.BackColor = System.Drawing.Color.Transparent;
            this.stepPrimaryLabel.Location = new System.Drawing.Point(120, 37);
            this.stepPrimaryLabel.Name = "stepPrimaryLabel";
            this.stepPrimaryLabel.Size = new System.Drawing.Size(132, 17);
            this.stepPrimaryLabel.TabIndex = 71;
            this.stepPrimaryLabel.Text = "Primary transaction";
            this.stepsTitleLabel.BackColor = System.Drawing.Color.FromArgb(220, 220, 255);
            this.stepsTitleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stepsTitleLabel.Location = new System.Drawing.Point(12, 37);
            this.stepsTitleLabel.Name = "stepsTitleLabel";
            this.stepsTitleLabel.Size = new System.Drawing.Size(110, 17);
            this.stepsTitleLabel.TabIndex = 70;
            this.stepsTitleLabel.Text = "Import steps:";
            this.stepsFrameLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stepsFrameLabel.Location = new System.Drawing.Point(10, 36);
            this.stepsFrameLabel.Name = "stepsFrameLabel";
            this.stepsFrameLabel.Size = new System.Drawing.Size(625, 19);
            this.stepsFrameLabel.TabIndex = 69;
            this.startTimer.Tick += new System.EventHandler(StartTimer_Tick);
            this.titleLabel.AutoSize = true;
            this.titleLabel.BackColor = System.Drawing.Color.FromArgb(72, 138, 199);
            this.titleLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Location = new System.Drawing.Point(50, 3);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new System.Windows.Forms.Padding(5);
            this.titleLabel.Size = new System.Drawing.Size(135, 25);
            this.titleLabel.TabIndex = 84;
            this.titleLabel.Text = "Import transactions";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.backButton.BackColor = System.Drawing.Color.White;
            this.backButton.ForeColor = System.Drawing.Color.White;
            this.backButton.Image = ImageResources.GetDvd();
            this.backButton.Location = new System.Drawing.Point(10, 2);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(36, 29);
            this.backButton.TabIndex = 85;
            this.backButton.UseVisualStyleBackColor = false;
            this.backButton.Click += new System.EventHandler(BackButton_Click);
            this.statusButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.statusButton.AutoSize = true;
            this.statusButton.BackColor = System.Drawing.Color.White;
            this.statusButton.Enabled = false;
            this.statusButton.ForeColor = System.Drawing.Color.Black;
            this.statusButton.Image = ImageResources.GetArrow01A();
            this.statusButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.statusButton.Location = new System.Drawing.Point(67, 443);
            this.statusButton.Name = "statusButton";
            this.statusButton.Size = new System.Drawing.Size(88, 31);
            this.statusButton.TabIndex = 122;
            this.statusButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.statusButton.UseVisualStyleBackColor = false;
            this.statusButton.Visible = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.statusButton);
            base.Controls.Add(this.backButton);
            base.Controls.Add(this.titleLabel);
            base.Controls.Add(this.stepFinishLabel);
            base.Controls.Add(this.stepExtraLabel);
            base.Controls.Add(this.stepDetailsLabel);
            base.Controls.Add(this.stepPrimaryLabel);
            base.Controls.Add(this.stepsTitleLabel);
            base.Controls.Add(this.stepsFrameLabel);
            base.Controls.Add(this.itemNameTextBox);
            base.Controls.Add(this.itemNotesTextBox);
            base.Controls.Add(this.detailsButton);
            base.Controls.Add(this.infoPanel);
            base.Controls.Add(this.importGrid);
            base.Controls.Add(this.fileNameTextBox);
            base.Controls.Add(this.columnsPanel);
            base.Name = "PaidTransactionImport";
            base.Size = new System.Drawing.Size(826, 471);
            base.Load += new System.EventHandler(CsvImportPanel_Load);
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            this.infoInnerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.importGrid).EndInit();
            this.columnsPanel.ResumeLayout(false);
            this.columnsPanel.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
