/// <summary>
/// The two stages of a drag: still moving, or dropped.
/// </summary>
public enum DragPhase { Moving, Dropped }
