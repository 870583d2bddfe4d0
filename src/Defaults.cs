/// <summary>
/// Holds one mutable static value, Priority, starting at 1.
/// </summary>
public static class Defaults
{
	public static int Priority = 1;
}
