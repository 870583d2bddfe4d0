using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

// AppHelpers members of the smaller panels: RecordListControl, TransactionEditor,
// OrderLinesControl, LookupPanel, SearchPanel, RecentPathPanel.
public static partial class AppHelpers
{
    // ------------------------------------------------------------------------------------------
    // Options and session values
    // ------------------------------------------------------------------------------------------

    /// <summary>Purchase orders go through approval: the PO list offers the approved/unapproved
    /// switch and filters on po.isapproved. Off lists every order.</summary>
    public static bool po_approval = true;

    /// <summary>The PO list offers the category filter (po.category).</summary>
    public static bool po_category_filter = true;

    /// <summary>Category id the PO list starts with; 0 or less lists every category.</summary>
    public static int poLookFor = 0;

    /// <summary>Text of the row-menu button cell in the PO list; a click on a cell with this text
    /// opens the row menu.</summary>
    public static string pubMenuTag = "...";

    /// <summary>Non-breaking space appended to a PO number before its order number.</summary>
    public static string pubNbsp = "\u00A0";

    /// <summary>Limits SearchPanel's rows to the owner of the order (or the working user).</summary>
    public static bool UseOwnerFilter = false;

    /// <summary>Id of the user working with the program (written as modifby, used as owner).</summary>
    public static int WorkingID = 0;

    /// <summary>Stock may be changed from TransactionEditor (move mode and the location button).</summary>
    public static bool AllowUpdate = true;

    /// <summary>The purchase-planning popup shows its location/edit button.</summary>
    public static bool CanEdit = true;

    /// <summary>
    /// Keys of the records and documents open for editing, such as "z_po_0007" or "siparis_ID=12".
    /// A screen refuses to open or hand over a record whose key is in the list.
    /// </summary>
    public static readonly List<string> RecordLocks = new List<string>();

    /// <summary>In-memory copy of the items' stock levels, refreshed after a stock change.</summary>
    public static readonly InventoryItemMemory FormDetail = new InventoryItemMemory();

    // ------------------------------------------------------------------------------------------
    // Screens and controls
    // ------------------------------------------------------------------------------------------

    /// <summary>
    /// Registers key in <see cref="RecordLocks"/> for the document just laid over owner (its
    /// front-most child). The key is released when that document is closed (removed or disposed),
    /// or with owner itself.
    /// </summary>
    public static void subAddConcurrenceControl(Control owner, string key)
    {
        if (owner == null || string.IsNullOrEmpty(key))
        {
            return;
        }
        RecordLocks.Add(key);
        Control document = owner.Controls.Count > 0 ? owner.Controls[0] : owner;
        bool released = false;
        EventHandler release = null;
        ControlEventHandler removed = null;
        release = delegate(object sender, EventArgs e)
        {
            if (released)
            {
                return;
            }
            released = true;
            RecordLocks.Remove(key);
            document.Disposed -= release;
            if (document != owner)
            {
                owner.Disposed -= release;
                owner.ControlRemoved -= removed;
            }
        };
        removed = delegate(object sender, ControlEventArgs e)
        {
            if (e.Control == document)
            {
                release(sender, EventArgs.Empty);
            }
        };
        document.Disposed += release;
        if (document != owner)
        {
            owner.Disposed += release;
            owner.ControlRemoved += removed;
        }
    }

    /// <summary>Name of the screen (outermost user control) that holds control.</summary>
    public static string subGetUserControlName(Control control)
    {
        if (control == null)
        {
            return string.Empty;
        }
        Control screen = control;
        for (Control c = control.Parent; c != null && !(c is Form); c = c.Parent)
        {
            if (c is UserControl)
            {
                screen = c;
            }
        }
        return screen.Name ?? string.Empty;
    }

    /// <summary>Gives every drop-down list (ComboBox, ComboPicker) under root the font of the
    /// window that shows it, so the lists match the program's font.</summary>
    public static void subSetDropdownListFont(Control root)
    {
        if (root == null)
        {
            return;
        }
        Form form = root.FindForm();
        Font font = form != null ? form.Font : root.Font;
        SetDropdownFont(root, font);
    }

    private static void SetDropdownFont(Control parent, Font font)
    {
        foreach (Control child in parent.Controls)
        {
            if (child is ComboPicker || child is ComboBox)
            {
                child.Font = font;
            }
            if (!(child is ComboPicker))
            {
                SetDropdownFont(child, font);
            }
        }
    }

    /// <summary>
    /// Shows the location with id locationId (pr_locations.p_locationto) on a location/status
    /// button, keeps the id in its Tag and makes the button usable.
    /// </summary>
    public static void SetupEditButton(Button button, int locationId)
    {
        if (button == null)
        {
            return;
        }
        string name = string.Empty;
        IDbConnection connection = DatabaseHelper.Connect();
        try
        {
            IDbCommand command = DatabaseHelper.CreateCommand(connection);
            command.CommandText = "select name, p_description from pr_locations where p_locationto = @id";
            AddParameter(command, "@id", locationId);
            IDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                name = (reader["p_description"] + string.Empty).Trim();
                if (name == string.Empty)
                {
                    name = (reader["name"] + string.Empty).Trim();
                }
            }
            reader.Close();
        }
        finally
        {
            DatabaseHelper.CloseConnection(connection);
        }
        button.Tag = locationId;
        if (name != string.Empty)
        {
            button.Text = name;
        }
        button.Enabled = true;
    }

    /// <summary>Selects the whole text of box (used on double-click).</summary>
    public static void SelectAllText(TextBox box)
    {
        if (box == null)
        {
            return;
        }
        box.Focus();
        box.SelectAll();
    }

    /// <summary>Pauses for about ms milliseconds while the screen keeps painting (for small
    /// animations).</summary>
    public static void Wait(int ms)
    {
        DateTime until = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < until)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(Math.Max(1, Math.Min(10, (int)(until - DateTime.Now).TotalMilliseconds)));
        }
    }

    // ------------------------------------------------------------------------------------------
    // Numbers
    // ------------------------------------------------------------------------------------------

    /// <summary>True when text is a number (either decimal mark, optional sign and group marks);
    /// false for empty or other text. The same reading as ParseNumber's strict part.</summary>
    public static bool IsNumeric(string text)
    {
        double value;
        return TryParseNumber(text, out value);
    }

    /// <summary>
    /// Normalises typed numeric text to plain digits with decimalSeparator as decimal separator,
    /// e.g. ("1,5", ".") gives "1.5". Empty text stays empty.
    /// </summary>
    public static string NumberAsStr(string text, string decimalSeparator)
    {
        if (text == null || text.Trim() == string.Empty)
        {
            return string.Empty;
        }
        double value = ParseNumber(text.Trim());
        string result = value.ToString("0.############", CultureInfo.InvariantCulture);
        if (!string.IsNullOrEmpty(decimalSeparator) && decimalSeparator != ".")
        {
            result = result.Replace(".", decimalSeparator);
        }
        return result;
    }

    // ------------------------------------------------------------------------------------------
    // Stock (inv_item_in_stocks)
    // ------------------------------------------------------------------------------------------

    /// <summary>
    /// Recomputes, on command (inside the caller's transaction), the item's working stock over its
    /// locations in inv_item_in_stocks. False when the item has no stock row to work from.
    /// </summary>
    public static bool UpdateWorkingAverage(IDbCommand command, int itemId)
    {
        command.Parameters.Clear();
        command.CommandText = "select count(*), sum(qty) from inv_item_in_stocks where Reference = @item";
        AddParameter(command, "@item", itemId);
        int rows = 0;
        double total = 0;
        IDataReader reader = command.ExecuteReader();
        try
        {
            if (reader.Read())
            {
                rows = (int)ParseNumber(reader[0] + string.Empty);
                total = ParseNumber(reader[1] + string.Empty);
            }
        }
        finally
        {
            reader.Close();
            command.Parameters.Clear();
        }
        if (rows < 1)
        {
            return false;
        }
        FormDetail.SetTotal(itemId, total);
        return true;
    }

    /// <summary>The program's in-memory copy of item stock levels per location.</summary>
    public sealed class InventoryItemMemory
    {
        private readonly Dictionary<int, Dictionary<int, double>> levels = new Dictionary<int, Dictionary<int, double>>();
        private readonly Dictionary<int, double> totals = new Dictionary<int, double>();

        /// <summary>Re-reads the item's stock rows (inv_item_in_stocks) into memory and tells the
        /// open screens that the item changed.</summary>
        public void ToInvItemOnMemory(int itemId)
        {
            Dictionary<int, double> byLocation = new Dictionary<int, double>();
            double total = 0;
            IDbConnection connection = DatabaseHelper.Connect();
            try
            {
                IDbCommand command = DatabaseHelper.CreateCommand(connection);
                command.CommandText = "select itemindex, qty from inv_item_in_stocks where Reference = @item";
                AddParameter(command, "@item", itemId);
                IDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    int location = (int)ParseNumber(reader["itemindex"] + string.Empty);
                    double qty = ParseNumber(reader["qty"] + string.Empty);
                    double old;
                    byLocation.TryGetValue(location, out old);
                    byLocation[location] = old + qty;
                    total += qty;
                }
                reader.Close();
            }
            finally
            {
                DatabaseHelper.CloseConnection(connection);
            }
            levels[itemId] = byLocation;
            totals[itemId] = total;
            MainForm.ItemChanged(itemId);
        }

        internal void SetTotal(int itemId, double total)
        {
            totals[itemId] = total;
        }
    }

    // ------------------------------------------------------------------------------------------
    // Purchase planning (om02: id, intorderid, om03b_0 item, om03_0, poorderid, om02_1, qty ...)
    // ------------------------------------------------------------------------------------------

    /// <summary>Deletes the purchase request line lineNo and updates its item's stock figures.</summary>
    public static void DeleteRequest(int lineNo)
    {
        int itemId = PanelsSql.LineItem(lineNo);
        PanelsSql.Execute("delete from om02 where id = @id", "@id", lineNo);
        if (itemId > 0)
        {
            UpdateItemStock(itemId);
        }
    }

    /// <summary>Deletes the purchase-order line lineNo together with the lines booked against
    /// it (intorderid), then updates the item's stock figures.</summary>
    public static void DeletePurchaseOrder(int lineNo)
    {
        int itemId = PanelsSql.LineItem(lineNo);
        PanelsSql.InTransaction(delegate(IDbCommand command)
        {
            command.CommandText = "delete from om02 where intorderid = @id and id <> @id";
            AddParameter(command, "@id", lineNo);
            command.ExecuteNonQuery();
            command.CommandText = "delete from om02 where id = @id";
            command.ExecuteNonQuery();
        });
        if (itemId > 0)
        {
            UpdateItemStock(itemId);
        }
    }

    /// <summary>
    /// Takes the outstanding quantity of PO line lineNo (PO poNumber) off the orders linked to it:
    /// the lines of the item booked on that PO lose the outstanding quantity, and lines left with
    /// nothing are deleted. Then the item's stock figures are updated.
    /// </summary>
    public static void DeleteLinkedOrders(int lineNo, string poNumber, int itemId, double outstanding)
    {
        PanelsSql.InTransaction(delegate(IDbCommand command)
        {
            List<int> ids = new List<int>();
            List<double> quantities = new List<double>();
            command.CommandText = "select id, qty from om02 where om03b_0 = @item and (id = @id or intorderid = @id or om02_1 = @po) order by id desc";
            AddParameter(command, "@item", itemId);
            AddParameter(command, "@id", lineNo);
            AddParameter(command, "@po", (poNumber ?? string.Empty).Trim());
            IDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                ids.Add((int)ParseNumber(reader["id"] + string.Empty));
                quantities.Add(ParseNumber(reader["qty"] + string.Empty));
            }
            reader.Close();
            double left = outstanding;
            for (int i = 0; i < ids.Count && left > 0; i++)
            {
                command.Parameters.Clear();
                double take = Math.Min(left, quantities[i]);
                if (quantities[i] - take <= 0)
                {
                    command.CommandText = "delete from om02 where id = @id";
                    AddParameter(command, "@id", ids[i]);
                }
                else
                {
                    command.CommandText = "update om02 set qty = @qty where id = @id";
                    AddParameter(command, "@qty", quantities[i] - take);
                    AddParameter(command, "@id", ids[i]);
                }
                command.ExecuteNonQuery();
                left -= take;
            }
        });
        UpdateItemStock(itemId);
    }

    /// <summary>Returns line lineNo to part planning: its PO number and text are cleared, and the
    /// item's stock figures updated.</summary>
    public static void RevertToPlanning(int lineNo, int itemId)
    {
        IDbConnection connection = DatabaseHelper.Connect();
        try
        {
            IDbCommand command = DatabaseHelper.CreateCommand(connection);
            command.CommandText = "update om02 set poorderid = 0, om02_1 = @empty where id = @id";
            AddParameter(command, "@empty", string.Empty);
            AddParameter(command, "@id", lineNo);
            command.ExecuteNonQuery();
        }
        finally
        {
            DatabaseHelper.CloseConnection(connection);
        }
        UpdateItemStock(itemId);
    }

    /// <summary>Recalculates the item's totals after a quantity change made through command.
    /// The command is left free of parameters for its next statement.</summary>
    public static void RecalculateItem(IDbCommand command, int itemId)
    {
        if (command != null)
        {
            command.Parameters.Clear();
        }
        UpdateItemStock(itemId);
    }

    /// <summary>The next free plan number: one above the highest numeric PO/plan number in om02.</summary>
    public static int GetNextPlanNumber()
    {
        IDbConnection connection = DatabaseHelper.Connect();
        try
        {
            IDbCommand command = DatabaseHelper.CreateCommand(connection);
            command.CommandText = "select max(poorderid) from om02";
            return (int)ParseNumber(command.ExecuteScalar() + string.Empty) + 1;
        }
        finally
        {
            DatabaseHelper.CloseConnection(connection);
        }
    }

    private static class PanelsSql
    {
        public static void Execute(string sql, string name, object value)
        {
            IDbConnection connection = DatabaseHelper.Connect();
            try
            {
                IDbCommand command = DatabaseHelper.CreateCommand(connection);
                command.CommandText = sql;
                AddParameter(command, name, value);
                command.ExecuteNonQuery();
            }
            finally
            {
                DatabaseHelper.CloseConnection(connection);
            }
        }

        /// <summary>Runs work with a command in one transaction: committed when it ends, rolled back when it throws.</summary>
        public static void InTransaction(Action<IDbCommand> work)
        {
            IDbConnection connection = DatabaseHelper.Connect();
            try
            {
                IDbCommand command = DatabaseHelper.CreateCommand(connection);
                command.Transaction = connection.BeginTransaction();
                try
                {
                    work(command);
                    command.Transaction.Commit();
                }
                catch
                {
                    command.Transaction.Rollback();
                    throw;
                }
            }
            finally
            {
                DatabaseHelper.CloseConnection(connection);
            }
        }

        /// <summary>Item (om03b_0) of om02 line lineNo, 0 when the line is not there.</summary>
        public static int LineItem(int lineNo)
        {
            IDbConnection connection = DatabaseHelper.Connect();
            try
            {
                IDbCommand command = DatabaseHelper.CreateCommand(connection);
                command.CommandText = "select om03b_0 from om02 where id = @id";
                AddParameter(command, "@id", lineNo);
                return (int)ParseNumber(command.ExecuteScalar() + string.Empty);
            }
            finally
            {
                DatabaseHelper.CloseConnection(connection);
            }
        }
    }
}
