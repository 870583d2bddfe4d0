// Stand-in for the program's string decoder, whose table is not part of these sources.
// It decodes nothing: each id gives a placeholder made from the number alone, the same from
// both methods, distinct per id, and free of '{' and '}' so that string.Format accepts it.
public static class StringDecoder
{
    public static string Lookup(int id)
    {
        return LookupString(id);
    }

    public static string LookupString(int id)
    {
        return "s" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
