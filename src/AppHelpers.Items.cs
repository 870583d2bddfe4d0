using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Helpers of the item list (newMRP.Items): the databases an item list can show and switch
/// between, today's date for the "last changed" stamps, the once-per-run start notice and the
/// on-screen keyboard for the search boxes.
/// </summary>
public static partial class AppHelpers
{
	#region Databases

	/// <summary>
	/// The database an item list opens with. Each item row, and the SQL that writes it, carries
	/// the index of the database it belongs to.
	/// </summary>
	public static int DatabaseIndex = 0;

	/// <summary>Display names of the databases the user can switch between, in the same order as DatabaseIds.</summary>
	public static List<string> DatabaseNames = new List<string>();

	/// <summary>Database indexes, in the same order as the names in DatabaseNames.</summary>
	public static List<int> DatabaseIds = new List<int>();

	/// <summary>
	/// Whether deleting an item first checks if the same item is used in another database, so the
	/// user can choose to delete it in this database only or in all of them.
	/// </summary>
	public static bool CheckSharedItems = true;

	/// <summary>True when there is more than one database to choose from.</summary>
	public static bool MultiDatabase
	{
		get { return DatabaseIds.Count > 1; }
	}

	/// <summary>Display name of the database DatabaseIndex names; empty when it is not in the list.</summary>
	public static string DatabaseName
	{
		get
		{
			int position = DatabaseIds.IndexOf(DatabaseIndex);
			if (position < 0 || position >= DatabaseNames.Count)
			{
				return string.Empty;
			}
			return DatabaseNames[position] ?? string.Empty;
		}
	}

	#endregion

	#region Dates, notices, keyboard

	/// <summary>Today's date (the database server's clock, without the time), for "last changed" fields.</summary>
	public static DateTime Today()
	{
		return GetServerTime().Date;
	}

	/// <summary>Set once the item list's start notice has been shown, so it plays once per program run.</summary>
	public static bool WarningShown;

	/// <summary>
	/// Puts the text box in focus with its text selected and opens the Windows on-screen keyboard
	/// for typing into it (touch screens). Where the system has no on-screen keyboard, only the
	/// focus and selection are done.
	/// </summary>
	public static void ShowTouchKeyboard(TextBox box)
	{
		if (box == null)
		{
			return;
		}
		box.Focus();
		box.SelectAll();
		try
		{
			// One keyboard is enough: a second double-click does not start another one.
			if (Process.GetProcessesByName("osk").Length > 0)
			{
				return;
			}
			string path = Path.Combine(Environment.SystemDirectory, "osk.exe");
			if (!File.Exists(path))
			{
				// A 32-bit process on 64-bit Windows sees SysWOW64 as its system folder, which
				// has no osk.exe; Sysnative reaches the 64-bit System32.
				path = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "Sysnative"), "osk.exe");
			}
			if (File.Exists(path))
			{
				ProcessStartInfo start = new ProcessStartInfo(path);
				start.UseShellExecute = true;
				Process.Start(start);
			}
		}
		catch (Exception)
		{
			// No on-screen keyboard can be started here; the box stays focused for normal typing.
		}
	}

	#endregion
}
