public partial class CaptionBar
{
	/// <summary>
	/// How a screen behaves when its caption bar is deactivated: only HideWhenInactive hides it;
	/// in the other mode it stays visible behind the active screen.
	/// </summary>
	public enum VisibilityMode { AlwaysVisible, HideWhenInactive }
}
