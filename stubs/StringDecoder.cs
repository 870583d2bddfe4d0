// Stand-in for the program's string decoder, whose table is not part of these sources.
// It decodes nothing: each id gives a placeholder made from the number alone, the same from
// both methods, distinct per id, and free of '{' and '}' so that string.Format accepts it.
// Ids that the program sets as a file dialog's Filter get the placeholder in the "name|pattern"
// form that FileDialog requires (an id appended to such a filter starts with its own '|').
public static class StringDecoder
{
    public static string Lookup(int id)
    {
        return LookupString(id);
    }

    private static readonly int[] FilterIds = { -1692044895, -1692124917, -1691887639 };
    private static readonly int[] AppendedFilterIds = { -1692115348 };

    public static string LookupString(int id)
    {
        string text = "s" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        if (System.Array.IndexOf(FilterIds, id) >= 0)
        {
            return text + "|*.*";
        }
        if (System.Array.IndexOf(AppendedFilterIds, id) >= 0)
        {
            return "|" + text + "|*.*";
        }
        return text;
    }
}
