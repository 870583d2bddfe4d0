/// <summary>
/// Value type, so assigning a Range copies it; nothing here keeps Start at or below End.
/// </summary>
public struct Range
{
    public EditorKind Source;
    public int Start;
    public int End;
}

/// <summary>
/// In a default Profile every string is null and every series start is zero, so readers
/// must handle unset fields.
/// </summary>
public struct Profile
{
    public string Label;
    public string Description;
    public string Street;
    public string City;
    public string Region;
    public string PostalCode;
    public string Country;
    public string Phone;
    public string Email;
    public int SecondSeriesStart;
    public int ThirdSeriesStart;
    public int FourthSeriesStart;
    public int MainSeriesStart;
    public string Notes;
    public string Reference;
}

public struct Quote
{
    public string Code;
    public string Symbol;
    public double Amount;
}

public struct Tagged
{
    public string Key;
    public string Value;
    public string Note;
}

/// <summary>
/// No field is validated; Minimum may exceed Maximum.
/// </summary>
public struct Limits
{
    public int Minimum;
    public int Maximum;
    public int Offset;
    public int Stride;
    public int Capacity;
    public int Limit;
    public int Threshold;
    public int Timeout;
    public int Retries;
    public int Version;
}
