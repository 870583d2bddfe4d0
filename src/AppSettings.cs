/// <summary>
/// Process-wide mutable static values with starting defaults; Program.Main reads StartupMode,
/// LaunchArgument and FallbackPath to choose run mode and database source.
/// </summary>
public static class AppSettings
{
	public static string MessageText = string.Empty;

	public static int MessageCode = 0;

	public static string StatusText = string.Empty;

	public static int StatusCode = 0;

	public static int StartupMode = 0;

	public static DatabaseKind InstallMode = DatabaseKind.Access;

	public static string LaunchArgument = string.Empty;

	public static string FallbackPath = string.Empty;

	public static bool IsEnabled = false;
}
