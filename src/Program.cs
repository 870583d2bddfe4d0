/*
 * Starts the Windows Forms program. It checks the program files, prepares configuration and
 * settings, and picks a database provider from the launch argument. It then checks the database
 * version. Only version "000" runs MainForm. Any other outcome offers file selection, backup and
 * upgrade, or the update dialog, or ends in a final message box built from the text variable.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

internal static partial class Program
{
	[STAThread]
	internal static void Main()
	{
		Application.EnableVisualStyles();
		Assembly executingAssembly = Assembly.GetExecutingAssembly();
		AssemblyName name = executingAssembly.GetName();
		AppHelpers.SetVersion(name.Version);
		Application.SetCompatibleTextRenderingDefault(false);
		// CatchException sends window-thread exceptions to Application.ThreadException; the
		// handler is attached only when MainForm is about to run.
		Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException);
		// Stops before any configuration or database work when the program files are missing.
		if (!AppHelpers.ProgramFilesExist())
		{
			MessageBox.Show("\u30d7\u30ed\u30b0\u30e9\u30e0\u30d5\u30a1\u30a4\u30eb\u304c\u898b\u3064\u304b\u308a\u307e\u305b\u3093\u3002\nプログラムフォルダを確認してください o(_ _)o", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		AppHelpers.RunMode = AppSettings.StartupMode;
		AppHelpers.ApplyStartupPath(AppHelpers.GetStartupPath());
		// A negative status creates the configuration before InitializeEnvironment and
		// SettingsStore.Load read it.
		if (AppHelpers.GetConfigStatus() < 0)
		{
			AppHelpers.CreateConfig();
		}
		AppHelpers.InitializeEnvironment();
		SettingsStore.Load();
		// DatabaseError is cleared here because the version branches below read it after
		// GetDatabaseVersion.
		AppHelpers.DatabaseError = false;
		AppHelpers.IsBusy = false;
		DatabaseHelper.ConnectionString = AppSettings.LaunchArgument;
		// An empty argument gives Access, optionally with FallbackPath as the data file. "DEVART"
		// at an index above 0 gives MySql, so a string starting with it still gives SqlServer.
		if (DatabaseHelper.ConnectionString == string.Empty)
		{
			DatabaseHelper.Provider = DatabaseKind.Access;
			if (AppSettings.FallbackPath != string.Empty)
			{
				DatabaseHelper.DataFilePath = AppSettings.FallbackPath;
			}
		}
		else if (DatabaseHelper.ConnectionString.ToUpper().IndexOf("DEVART") > 0)
		{
			DatabaseHelper.Provider = DatabaseKind.MySql;
		}
		else
		{
			DatabaseHelper.Provider = DatabaseKind.SqlServer;
		}
		string text = string.Empty;
		string text2;
		// Stays false unless the version is exactly "000", so every other path ends in a return or
		// the final message box.
		bool startMainForm = false;
		try
		{
			AppHelpers.SetWaitCursor(true);
			text2 = AppHelpers.GetDatabaseVersion();
			AppHelpers.SetWaitCursor(false);
			if (text2 == "000")
			{
				startMainForm = true;
			}
			else if (AppHelpers.ParseNumber(text2) < 30.0)
			{
				// Below version 30, the branch depends on the provider and the error flag. Access
				// with an error offers file selection or the update dialog. Other providers with
				// an error offer only the update dialog. With no error, file selection is offered.
				if (DatabaseHelper.Provider == DatabaseKind.Access && AppHelpers.DatabaseError)
				{
					if (File.Exists(DatabaseHelper.DataFilePath))
					{
						text = "Database file " + DatabaseHelper.LastError + ".\n";
					}
					else
					{
						text = "Cannot load Database file " + DatabaseHelper.LastError + ".\n";
					}
					MessageBox.Show(text + "To use this program, please select Database file.");
					if (AppHelpers.ShowMessageBox(null, "Want to change UpdateScript.sql ?", "Confirm", "Yes", "No", MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// After a new file is chosen, text is cleared and control reaches the
						// final message box, not MainForm.
						AppHelpers.SelectDatabaseFile();
						text = string.Empty;
					}
					else
					{
						new UpdateDialog().ShowDialog();
						return;
					}
				}
				else if (AppHelpers.DatabaseError)
				{
					text = "Old Databse file " + DatabaseHelper.LastError + ".\n";
					if (MessageBox.Show(text + "Can you Update Data ?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						new UpdateDialog().ShowDialog();
					}
					// Returns whether or not the update dialog was shown.
					return;
				}
				else
				{
					if (File.Exists(DatabaseHelper.DataFilePath))
					{
						text = "Database file " + DatabaseHelper.LastError + ".\n";
					}
					else
					{
						text = "Cannot load Database file " + DatabaseHelper.LastError + ".\n";
					}
					if (MessageBox.Show(text + "To use this program, please select Database file.", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						return;
					}
					AppHelpers.SelectDatabaseFile();
					text = string.Empty;
				}
			}
			else if (AppHelpers.ParseNumber(text2) < AppHelpers.ParseNumber("000"))
			{
				text = "Database file " + text2 + " detected.\n";
				// Access is backed up and upgraded in place and then reaches the final message.
				// Other providers can only open the update dialog.
				if (DatabaseHelper.Provider == DatabaseKind.Access)
				{
					text += "Backup and Upgrade Database ?";
					if (MessageBox.Show(text, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
					{
						return;
					}
					AppHelpers.BackupAndUpgradeDatabase(DatabaseHelper.DataFilePath);
					text = string.Empty;
				}
				else
				{
					if (MessageBox.Show(text + "Run Database Upgrade tool ?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
					{
						return;
					}
					new UpdateDialog().ShowDialog();
					return;
				}
			}
			else
			{
				text = "Can't read the " + text2 + " DB file.";
			}
		}
		catch (Exception ex)
		{
			AppHelpers.SetWaitCursor(false);
			// Any exception from the checks becomes the final message, and startMainForm is still
			// false.
			text = ex.Message + ".\n";
		}
		if (startMainForm)
		{
			AppHelpers.IsBusy = false;
			AppHelpers.RunMode = 1;
			UnhandledExceptionHandler handler = new UnhandledExceptionHandler();
			Application.ThreadException += handler.HandleThreadException;
			MainForm mainForm = new MainForm();
			// Mono raises a timer's Tick outside the window procedure, so an exception there leaves
			// Application.Run instead of reaching ThreadException: hand it to the same handler and go on.
			while (true)
			{
				try
				{
					Application.Run(mainForm);
					return;
				}
				catch (Exception ex) when (!mainForm.IsDisposed)
				{
					// Run restarts with the same form. Once the form is disposed, the filter fails
					// and the exception leaves Main.
					handler.HandleThreadException(mainForm, new System.Threading.ThreadExceptionEventArgs(ex));
				}
			}
		}
		if (text == string.Empty)
		{
			// Text is empty after a file selection or upgrade, so a blank-bodied box is shown.
			text = "\n";
		}
		AppHelpers.ShowMessageBox(null, text, "(Won't Use it again)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	public static void Reserved()
	{
	}

	internal sealed partial class UnhandledExceptionHandler
	{
		/// <summary>
		/// An exception on the window thread: the error is shown and the program goes on.
		/// </summary>
		public void HandleThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			// The wait cursor is cleared first so it is not left on behind the message box.
			AppHelpers.SetWaitCursor(false);
			AppHelpers.ShowMessageBox(null, e.Exception.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}
}
