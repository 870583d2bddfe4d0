using System.Collections.Generic;
using System.Data;
using System.Text;

/// <summary>
/// Import and cost helpers (CsvImportPanel, CsvImportView, OrderEntryPanel).
/// </summary>
public static partial class AppHelpers
{
    /// <summary>
    /// Text set by the cost calculation screen before it builds its tree; kept for whoever shows
    /// what the program is busy with.
    /// </summary>
    public static string cvv = string.Empty;

    /// <summary>
    /// Apply the loss percentage of each part when quantities are rolled up (OrderEntryPanel).
    /// </summary>
    public static bool ApplyLossPercent = true;

    /// <summary>
    /// The text encodings offered when a CSV/TXT file is opened. The system's default (ANSI)
    /// encoding comes first, so index 0 is the preselected choice; every other encoding the
    /// system provides follows once, in the order the system lists them. Never empty.
    /// </summary>
    public static List<Encoding> GetAvailableEncodings()
    {
        List<Encoding> encodings = new List<Encoding>();
        encodings.Add(Encoding.Default);
        foreach (EncodingInfo info in Encoding.GetEncodings())
        {
            if (info.CodePage == Encoding.Default.CodePage)
            {
                continue;
            }
            try
            {
                encodings.Add(info.GetEncoding());
            }
            catch (System.NotSupportedException)
            {
            }
        }
        return encodings;
    }

    /// <summary>
    /// Recalculates the unit price of a container item from the items linked under it in
    /// MRPTRANS (ORDERITEMID = container, SUPPORTITEMID = linked item, TRANSQTY = quantity per
    /// unit), stores it as the container's own price and returns it. A linked assembly counts
    /// with its own price; a bought part with its purchase price per pack, divided by the pack
    /// size and by its currency rate, the same rules the cost screens use.
    /// </summary>
    public static double RecalculateUnitPrice(int containerItemId)
    {
        string ownPriceColumn = StringDecoder.Lookup(-1692020194);
        string kindColumn = StringDecoder.Lookup(-1692017206);
        string purchasePriceColumn = StringDecoder.Lookup(-1692020104);
        string packSizeColumn = StringDecoder.Lookup(-1692017846);
        string currencyColumn = StringDecoder.Lookup(-1692069079);
        double unitPrice = 0d;
        IDbConnection connection = DatabaseHelper.Connect();
        try
        {
            IDbCommand command = DatabaseHelper.CreateCommand(connection);
            command.CommandText = "SELECT MRPTRANS.TRANSQTY, MRPITEM." + kindColumn + ", MRPITEM." + ownPriceColumn + ", MRPITEM." +
                                  purchasePriceColumn + ", MRPITEM." + packSizeColumn + ", MRPITEM." + currencyColumn +
                                  " FROM MRPTRANS INNER JOIN MRPITEM ON MRPITEM.ITEMID = MRPTRANS.SUPPORTITEMID WHERE MRPTRANS.ORDERITEMID = " +
                                  AddImportParameter(command, "container", containerItemId);
            using (IDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    double quantity = ParseNumber(string.Concat(reader[0]));
                    double price;
                    if (string.Concat(reader[1]).Trim() == StringDecoder.Lookup(-1692017371))
                    {
                        price = ParseNumber(string.Concat(reader[2]));
                    }
                    else
                    {
                        double packSize = ParseNumber(string.Concat(reader[4]));
                        if (packSize <= 0d)
                        {
                            packSize = 1d;
                        }
                        price = ParseNumber(string.Concat(reader[3])) / packSize;
                        int currencyId = (int)ParseNumber(string.Concat(reader[5]));
                        if (myConvFactors.ContainsKey(currencyId))
                        {
                            double rate = myConvFactors[currencyId];
                            if (rate > 0d && rate != 1d)
                            {
                                price /= rate;
                            }
                        }
                    }
                    unitPrice += quantity * price;
                }
            }
            command.Parameters.Clear();
            command.CommandText = "UPDATE MRPITEM SET " + ownPriceColumn + " = " + AddImportParameter(command, "price", unitPrice) +
                                  " WHERE ITEMID = " + AddImportParameter(command, "item", containerItemId);
            command.ExecuteNonQuery();
        }
        finally
        {
            DatabaseHelper.CloseConnection(connection);
        }
        return unitPrice;
    }

    /// <summary>
    /// Carries a changed price upwards: every container that has the item linked under it gets
    /// its unit price recalculated, and so on up to the top. A container is recalculated once,
    /// so a circular link cannot loop.
    /// </summary>
    public static void UpdateParentPurchase(int itemId)
    {
        HashSet<int> done = new HashSet<int>();
        Queue<int> changed = new Queue<int>();
        done.Add(itemId);
        changed.Enqueue(itemId);
        while (changed.Count > 0)
        {
            int childId = changed.Dequeue();
            List<int> parents = new List<int>();
            IDbConnection connection = DatabaseHelper.Connect();
            try
            {
                IDbCommand command = DatabaseHelper.CreateCommand(connection);
                command.CommandText = "SELECT DISTINCT ORDERITEMID FROM MRPTRANS WHERE SUPPORTITEMID = " +
                                      AddImportParameter(command, "item", childId);
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        parents.Add((int)ParseNumber(string.Concat(reader[0])));
                    }
                }
            }
            finally
            {
                DatabaseHelper.CloseConnection(connection);
            }
            foreach (int parentId in parents)
            {
                if (parentId > 0 && done.Add(parentId))
                {
                    RecalculateUnitPrice(parentId);
                    changed.Enqueue(parentId);
                }
            }
        }
    }

    /// <summary>
    /// Adds a value parameter to the command and returns the marker to put in the SQL text:
    /// positional '?' for Access (OLE DB), '@name' for SQL Server and MySQL.
    /// </summary>
    private static string AddImportParameter(IDbCommand command, string name, object value)
    {
        AddParameter(command, "@" + name, value);
        return DatabaseHelper.Provider == DatabaseKind.Access ? "?" : "@" + name;
    }
}
