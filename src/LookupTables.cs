using System.Collections.Generic;

/// <summary>
/// Shared name-to-index tables, each built once on first use by its caller and kept here:
/// Ids (caption bar target names), Sizes and Weights (sidebar menu button names).
/// </summary>
public static class LookupTables
{
	public static Dictionary<string, int> Ids;
	public static Dictionary<string, int> Sizes;
	public static Dictionary<string, int> Weights;
}
