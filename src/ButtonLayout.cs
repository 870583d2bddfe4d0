/// <summary>
/// The two layout directions, horizontal and vertical, as enum values.
/// </summary>
public enum ButtonLayout { Horizontal, Vertical }
