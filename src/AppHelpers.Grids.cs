using System;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// Helpers of the record grid screens (RecordGridPanel, RecordGridPanel2, RecordGridPanel3,
/// RecordGridView): the bill-of-materials line formula, the location lists of the order filter,
/// and the status steps of the order list.
/// </summary>
public static partial class AppHelpers
{
	/// <summary>
	/// The most rows the bill-of-materials structure list expands to; past it the list stops and
	/// the user is told the limit.
	/// </summary>
	public static int exclNumber = 2000;

	/// <summary>
	/// Conversion factor (rate) per id of the column the cost screens key it by; a cost read for
	/// that id is divided by it when it is above 0 and not 1. Filled where the rates are loaded.
	/// </summary>
	public static Dictionary<int, double> myConvFactors = new Dictionary<int, double>();

	/// <summary>Location names for the location filter, in the same order as LocationIds.</summary>
	public static List<string> LocationNames = new List<string>();

	/// <summary>Location ids, in the same order as the names in LocationNames.</summary>
	public static List<int> LocationIds = new List<int>();

	/// <summary>
	/// The current date and time (database server clock) as SQL literal text, for the
	/// "last changed" and history stamps.
	/// </summary>
	public static string SqlNow()
	{
		return ToSqlDate(GetServerTime());
	}

	/// <summary>
	/// Reads back a bill-of-materials line formula as RecordGridPanel2 writes it on save:
	/// quantity prefix + quantity, then optionally volume prefix + volume and weight prefix +
	/// weight, the numbers in the program's number text. Returns (quantity, volume, weight);
	/// a part that is missing is 0, and without the quantity prefix all three are 0.
	/// </summary>
	public static Tuple<double, double, double> SplitCostVolWei(string formula)
	{
		double quantity = 0;
		double volume = 0;
		double weight = 0;
		if (string.IsNullOrEmpty(formula))
		{
			return new Tuple<double, double, double>(quantity, volume, weight);
		}
		string quantityPrefix = StringDecoder.LookupString(-1692106349);
		string volumePrefix = StringDecoder.LookupString(-1692106325);
		string weightPrefix = StringDecoder.LookupString(-1692106334);

		int quantityAt = formula.IndexOf(quantityPrefix, StringComparison.Ordinal);
		if (quantityAt < 0)
		{
			return new Tuple<double, double, double>(quantity, volume, weight);
		}
		int quantityStart = quantityAt + quantityPrefix.Length;
		int volumeAt = formula.IndexOf(volumePrefix, quantityStart, StringComparison.Ordinal);
		int weightFrom = volumeAt < 0 ? quantityStart : volumeAt + volumePrefix.Length;
		int weightAt = formula.IndexOf(weightPrefix, weightFrom, StringComparison.Ordinal);

		int quantityEnd = volumeAt >= 0 ? volumeAt : (weightAt >= 0 ? weightAt : formula.Length);
		quantity = ParseNumber(formula.Substring(quantityStart, quantityEnd - quantityStart));
		if (volumeAt >= 0)
		{
			int volumeStart = volumeAt + volumePrefix.Length;
			int volumeEnd = weightAt >= 0 ? weightAt : formula.Length;
			volume = ParseNumber(formula.Substring(volumeStart, volumeEnd - volumeStart));
		}
		if (weightAt >= 0)
		{
			int weightStart = weightAt + weightPrefix.Length;
			weight = ParseNumber(formula.Substring(weightStart));
		}
		return new Tuple<double, double, double>(quantity, volume, weight);
	}

	/// <summary>
	/// Order list, state 1 (parts reserved): takes the reservation back. Each reserved part is
	/// released at the order's location and on the item, the order's reservation rows are
	/// removed and the order returns to state 0, keeping its quantities. The statements are the
	/// ones the production screen (OrderEntryPanel) uses to reserve and release parts; all of
	/// them run in one transaction. Returns whether it was done; a failure is shown.
	/// </summary>
	public static bool ReleaseOrderReservation(int orderId)
	{
		IDbConnection conn = DatabaseHelper.Connect();
		IDbCommand cmd = DatabaseHelper.CreateCommand(conn);
		int state = 0;
		int locationId = 1;
		int stored = 0;
		int doneQty = 0;
		int doneQty2 = 0;
		bool found = false;
		cmd.CommandText = StringDecoder.Lookup(-1692067991) + orderId;
		IDataReader reader = cmd.ExecuteReader();
		if (reader.Read())
		{
			found = true;
			state = (int)ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692067928)]));
			locationId = (int)ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692068775)]));
			if (locationId < 1)
			{
				locationId = 1;
			}
			stored = (int)ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692068752)]));
			doneQty = (int)ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692053023)]));
			doneQty2 = (int)ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692053008)]));
		}
		reader.Close();
		// Only a reserved order is taken back; an order changed meanwhile is left as it is.
		if (!found || state != 1)
		{
			DatabaseHelper.CloseConnection(conn);
			return false;
		}
		List<Tuple<double, int>> reserved = new List<Tuple<double, int>>();
		cmd.CommandText = StringDecoder.Lookup(-1692069924) + orderId;
		reader = cmd.ExecuteReader();
		while (reader.Read())
		{
			double partQty = ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692049570)]));
			int itemId = (int)ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692034473)]));
			reserved.Add(new Tuple<double, int>(partQty, itemId));
		}
		reader.Close();
		bool success = false;
		string error = string.Empty;
		cmd.Transaction = conn.BeginTransaction();
		try
		{
			foreach (Tuple<double, int> entry in reserved)
			{
				cmd.CommandText = StringDecoder.Lookup(-1692069992) + ToSqlNumber(entry.Item1) + StringDecoder.Lookup(-1692038960) + entry.Item2 + StringDecoder.Lookup(-1692017681) + locationId;
				cmd.ExecuteNonQuery();
				cmd.CommandText = StringDecoder.Lookup(-1692070818) + ToSqlNumber(entry.Item1) + StringDecoder.Lookup(-1692039005) + entry.Item2;
				cmd.ExecuteNonQuery();
			}
			cmd.CommandText = StringDecoder.Lookup(-1692070882) + orderId;
			cmd.ExecuteNonQuery();
			cmd.CommandText = StringDecoder.Lookup(-1692072982) + 0 + StringDecoder.Lookup(-1692073379) + stored + StringDecoder.Lookup(-1692073086) + doneQty + StringDecoder.Lookup(-1692073048) + doneQty2 + StringDecoder.Lookup(-1692070152) + orderId;
			cmd.ExecuteNonQuery();
			cmd.Transaction.Commit();
			success = true;
		}
		catch (Exception ex)
		{
			try
			{
				cmd.Transaction.Rollback();
			}
			catch
			{
			}
			error = StringDecoder.Lookup(-1692070269) + ex.Message;
		}
		DatabaseHelper.CloseConnection(conn);
		if (!success)
		{
			System.Windows.Forms.MessageBox.Show(error);
		}
		return success;
	}
	/// <summary>
	/// Order list, state 0 (nothing reserved or issued yet): the step the list offers for such an
	/// order (RecordGridPanel3's action menu; the row is re-read afterwards and hidden when the
	/// order is gone, and the item's follow-up runs). The statement of this step is not in the
	/// sources (its prompt and SQL are hidden and no other screen runs it), so nothing is changed
	/// here.
	/// </summary>
	public static void ebl(int orderId, int itemId)
	{
		// Left open on purpose: no statement id of the sources removes or changes an order in
		// state 0, and a guessed one would write to a table or column nobody names.
	}

	/// <summary>
	/// Order list, state 2 with nothing completed yet: the step the list offers for such an order
	/// (RecordGridPanel3's action menu). Taking back an issue needs the issued parts, which only
	/// the stock log holds; no statement of the sources reads that log, so nothing is changed
	/// here.
	/// </summary>
	public static void eca(int orderId)
	{
		// Left open on purpose (see ebl).
	}

	/// <summary>
	/// Recalculation of one calculation group after a domestic price-list record it used was
	/// deleted (RecordGridPanel's delete: the group ids are read before the group rows that
	/// pointed at the record are removed). The group's statements are not in the sources, so
	/// nothing is changed here.
	/// </summary>
	public static void RecalculateCalculationGroup(int groupId)
	{
		// Left open on purpose (see ebl).
	}
}
