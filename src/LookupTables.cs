using System.Collections.Generic;

/// <summary>
/// Shared name-to-index tables, each built once on first use by its caller and kept here:
/// CaptionTargetIndexes (caption bar target names), MenuButtonIndexes and ScrollPanelIndexes
/// (sidebar menu button names).
/// </summary>
public static class LookupTables
{
	public static Dictionary<string, int> CaptionTargetIndexes;
	public static Dictionary<string, int> MenuButtonIndexes;
	public static Dictionary<string, int> ScrollPanelIndexes;
}
