using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// The current user's rights: one level per module group of the sidebar (SettingsLevel to dln),
/// plus the levels the item and record screens check. 0 = none, 1 = view, 2 = edit.
/// </summary>
public sealed class UserRights
{
	public int SettingsLevel;
	public int ItemsLevel;
	public int PurchasingLevel;
	public int ProductionOrdersLevel;
	public int JobsLevel;
	public int ReceiptsLevel;
	public int OrdersAndSlipsLevel;
	public int dll;
	public int MasterListsLevel;
	public int dln;
	public int ManageItem;
	public int ManageBom;
	public int CreatePo;
	public int EditLevel;
	public int ApproveLevel;

	/// <summary>
	/// The single user of the unregistered edition: the top level every check asks for.
	/// </summary>
	public static UserRights TopLevel()
	{
		const int top = 2;
		return new UserRights
		{
			SettingsLevel = top, ItemsLevel = top, PurchasingLevel = top, ProductionOrdersLevel = top, JobsLevel = top, ReceiptsLevel = top, OrdersAndSlipsLevel = top, dll = top, MasterListsLevel = top, dln = top,
			ManageItem = top, ManageBom = top, CreatePo = top, EditLevel = top, ApproveLevel = top,
		};
	}
}

/// <summary>
/// Start-up, main window, database version and licence state.
/// </summary>
public static partial class AppHelpers
{
	// ---- start-up -------------------------------------------------------------------------

	/// <summary>The program's version, set first thing by Program.Main.</summary>
	public static Version ProgramVersion = new Version(0, 0);

	/// <summary>0 while starting, 1 once the main window runs.</summary>
	public static int RunMode;

	/// <summary>True when reading the database failed; the reason is in DatabaseHelper.LastError.</summary>
	public static bool DatabaseError;

	/// <summary>True while a long operation runs.</summary>
	public static bool IsBusy;

	/// <summary>The main window; every screen reaches the workspace through it.</summary>
	public static MainForm MainForm;

	/// <summary>The sidebar category button clicked last; screens click it to show their category again.</summary>
	public static Button MainButton;

	/// <summary>The current user's rights.</summary>
	public static UserRights UserPermissions = UserRights.TopLevel();

	/// <summary>The program font (forms, dialogs, screens under a caption bar).</summary>
	public static Font AppFont = SystemFonts.DefaultFont;

	/// <summary>Background of the program's own dialogs.</summary>
	public static Color FormBackColor = SystemColors.Control;

	/// <summary>Background of the active caption bar.</summary>
	public static Color ActiveCaptionColor = Color.White;

	/// <summary>The table and column that hold the version the database records (db/schema/00-core.sql).</summary>
	public const string VersionQuery = "SELECT Version FROM DbVersion";

	private const string ConfigFileName = "settings.cfg";
	private const string DatabaseFileSetting = "DatabaseFile";

	public static void SetVersion(Version version)
	{
		ProgramVersion = version;
	}

	/// <summary>
	/// True when every assembly the program references can be loaded from the program folder or
	/// the framework.
	/// </summary>
	public static bool ProgramFilesExist()
	{
		foreach (AssemblyName reference in Assembly.GetExecutingAssembly().GetReferencedAssemblies())
		{
			try
			{
				Assembly.Load(reference);
			}
			catch
			{
				return false;
			}
		}
		return true;
	}

	public static string GetStartupPath()
	{
		return Application.StartupPath;
	}

	/// <summary>Makes the program folder the current folder, so relative files resolve there.</summary>
	public static void ApplyStartupPath(string path)
	{
		if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
		{
			Directory.SetCurrentDirectory(path);
		}
	}

	/// <summary>The per-user settings file (written by SettingsStore.Save).</summary>
	public static string UserConfigPath
	{
		get
		{
			return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName), ConfigFileName);
		}
	}

	/// <summary>The default settings shipped in the program folder, read while the user has none.</summary>
	public static string DefaultConfigPath
	{
		get { return Path.Combine(Application.StartupPath, ConfigFileName); }
	}

	/// <summary>0 when the user's settings file exists, -1 when it has still to be created.</summary>
	public static int GetConfigStatus()
	{
		return File.Exists(UserConfigPath) ? 0 : -1;
	}

	/// <summary>
	/// Creates the user's settings file from the shipped defaults (empty when there are none).
	/// A failure leaves the program running on the defaults; SettingsStore.Save retries later.
	/// </summary>
	public static void CreateConfig()
	{
		try
		{
			string path = UserConfigPath;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			if (File.Exists(DefaultConfigPath))
			{
				File.Copy(DefaultConfigPath, path, false);
			}
			else
			{
				File.WriteAllText(path, string.Empty);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Takes the launch argument (the database connection string) from the first command-line
	/// argument, and the database file the user last selected.
	/// </summary>
	public static void InitializeEnvironment()
	{
		string[] args = Environment.GetCommandLineArgs();
		if (args.Length > 1)
		{
			AppSettings.LaunchArgument = args[1];
		}
		AppSettings.FallbackPath = SettingsStore.GetValue(DatabaseFileSetting);
	}

	/// <summary>
	/// Reads the version the database records. On failure sets DatabaseError and returns an
	/// empty text; the reason is left in DatabaseHelper.LastError.
	/// </summary>
	public static string GetDatabaseVersion()
	{
		IDbConnection connection;
		try
		{
			connection = DatabaseHelper.Connect();
		}
		catch (Exception ex)
		{
			// A provider that can't even be created (Jet under Mono) fails like a closed database.
			DatabaseHelper.LastError = ex.Message;
			connection = null;
		}
		if (connection == null)
		{
			DatabaseError = true;
			return string.Empty;
		}
		try
		{
			using (IDbCommand command = DatabaseHelper.CreateCommand(connection))
			{
				command.CommandText = VersionQuery;
				object value = command.ExecuteScalar();
				if (value == null || value == DBNull.Value)
				{
					DatabaseError = true;
					DatabaseHelper.LastError = "no version record";
					return string.Empty;
				}
				return Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
			}
		}
		catch (Exception ex)
		{
			DatabaseError = true;
			DatabaseHelper.LastError = ex.Message;
			return string.Empty;
		}
		finally
		{
			DatabaseHelper.CloseConnection(connection);
		}
	}

	/// <summary>A Yes/No question with custom button texts.</summary>
	public static DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, string yesText, string noText, MessageBoxIcon icon)
	{
		using (MessageDialog dialog = new MessageDialog(text, caption, yesText, noText, icon))
		{
			return dialog.ShowDialog(owner);
		}
	}

	/// <summary>A message with standard buttons.</summary>
	public static DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
	{
		using (MessageDialog dialog = new MessageDialog(text, caption, buttons, icon))
		{
			return dialog.ShowDialog(owner);
		}
	}

	/// <summary>
	/// Lets the user pick the Access database file; the choice is kept in the settings and used
	/// from the next start on.
	/// </summary>
	public static void SelectDatabaseFile()
	{
		using (OpenFileDialog dialog = new OpenFileDialog())
		{
			dialog.Filter = "Access database (*.mdb;*.accdb)|*.mdb;*.accdb|All files (*.*)|*.*";
			dialog.CheckFileExists = true;
			if (File.Exists(DatabaseHelper.DataFilePath))
			{
				dialog.FileName = DatabaseHelper.DataFilePath;
			}
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			DatabaseHelper.DataFilePath = dialog.FileName;
			SettingsStore.SetValue(DatabaseFileSetting, dialog.FileName);
			SettingsStore.Save();
		}
	}

	/// <summary>
	/// Copies the database file aside, then runs the program's update script on the database
	/// and shows what happened.
	/// </summary>
	public static void BackupAndUpgradeDatabase(string path)
	{
		string text;
		try
		{
			text = "Backup: " + BackupDatabaseFile(path) + Environment.NewLine;
		}
		catch (Exception ex)
		{
			ShowMessageBox(null, ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		string log;
		bool ok = UpdateDialog.RunUpdateScript(UpdateDialog.ScriptPath, out log);
		ShowMessageBox(null, text + log, string.Empty, MessageBoxButtons.OK, ok ? MessageBoxIcon.Asterisk : MessageBoxIcon.Exclamation);
	}

	/// <summary>Copies the database file next to itself with the date and time in its name.</summary>
	private static string BackupDatabaseFile(string path)
	{
		string backup = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)),
			Path.GetFileNameWithoutExtension(path) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + Path.GetExtension(path));
		File.Copy(path, backup, false);
		return backup;
	}

	/// <summary>
	/// Backs up the current database: the Access file is copied; a SQL Server database is backed
	/// up by the server; a MySQL database is written as an SQL script into the user's folder.
	/// Returns what happened (shown to the user).
	/// </summary>
	public static string BackupDatabase()
	{
		try
		{
			if (DatabaseHelper.Provider == DatabaseKind.Access)
			{
				return "Backup: " + BackupDatabaseFile(DatabaseHelper.DataFilePath);
			}
			IDbConnection connection = DatabaseHelper.Connect();
			if (connection == null)
			{
				return DatabaseHelper.LastError;
			}
			try
			{
				string stamp = DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);
				IDbCommand command = DatabaseHelper.CreateCommand(connection);
				if (DatabaseHelper.Provider == DatabaseKind.SqlServer)
				{
					// The file is written by the server, in its own default backup folder.
					string file = connection.Database + "_" + stamp + ".bak";
					command.CommandText = "BACKUP DATABASE [" + connection.Database.Replace("]", "]]") + "] TO DISK = @path";
					AddParameter(command, "@path", file);
					command.CommandTimeout = 0;
					command.ExecuteNonQuery();
					return "Backup: " + file;
				}
				string folder = Path.Combine(Path.GetDirectoryName(UserConfigPath), "Backup");
				Directory.CreateDirectory(folder);
				string path = Path.Combine(folder, connection.Database + "_" + stamp + ".sql");
				File.WriteAllText(path, DumpMySqlDatabase(command), Encoding.UTF8);
				return "Backup: " + path;
			}
			finally
			{
				DatabaseHelper.CloseConnection(connection);
			}
		}
		catch (Exception ex)
		{
			return ex.Message;
		}
	}

	/// <summary>Every base table of the MySQL database as CREATE TABLE and INSERT statements.</summary>
	private static string DumpMySqlDatabase(IDbCommand command)
	{
		System.Collections.Generic.List<string> tables = new System.Collections.Generic.List<string>();
		command.CommandText = "SHOW FULL TABLES WHERE Table_type = 'BASE TABLE'";
		using (IDataReader reader = command.ExecuteReader())
		{
			while (reader.Read())
			{
				tables.Add(reader.GetString(0));
			}
		}
		StringBuilder script = new StringBuilder();
		script.AppendLine("SET FOREIGN_KEY_CHECKS = 0;");
		foreach (string table in tables)
		{
			string quoted = "`" + table.Replace("`", "``") + "`";
			command.CommandText = "SHOW CREATE TABLE " + quoted;
			using (IDataReader reader = command.ExecuteReader())
			{
				if (reader.Read())
				{
					script.AppendLine("DROP TABLE IF EXISTS " + quoted + ";");
					script.AppendLine(reader.GetString(1) + ";");
				}
			}
			command.CommandText = "SELECT * FROM " + quoted;
			using (IDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					string[] values = new string[reader.FieldCount];
					for (int i = 0; i < reader.FieldCount; i++)
					{
						values[i] = SqlLiteral(reader.GetValue(i));
					}
					script.AppendLine("INSERT INTO " + quoted + " VALUES (" + string.Join(", ", values) + ");");
				}
			}
		}
		script.AppendLine("SET FOREIGN_KEY_CHECKS = 1;");
		return script.ToString();
	}

	private static string SqlLiteral(object value)
	{
		if (value == null || value == DBNull.Value)
		{
			return "NULL";
		}
		if (value is bool)
		{
			return (bool)value ? "1" : "0";
		}
		if (value is DateTime)
		{
			return "'" + ToSqlDate((DateTime)value) + "'";
		}
		if (value is byte[])
		{
			byte[] bytes = (byte[])value;
			return bytes.Length == 0 ? "''" : "0x" + BitConverter.ToString(bytes).Replace("-", string.Empty);
		}
		if (value is IFormattable && !(value is string) && !(value is TimeSpan) && !(value is Guid))
		{
			return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
		}
		return "'" + EscapeSql(Convert.ToString(value, CultureInfo.InvariantCulture)) + "'";
	}

	// ---- caption bars ---------------------------------------------------------------------

	/// <summary>The caption of the workspace screen that holds the control ("" when none).</summary>
	public static string GetCaption(Control control)
	{
		CaptionBar bar = MainForm == null ? null : MainForm.FindCaptionBar(control);
		return bar == null ? string.Empty : bar.Text;
	}

	/// <summary>Sets the caption of the workspace screen that holds the control.</summary>
	public static void SetCaption(Control control, string caption)
	{
		CaptionBar bar = MainForm == null ? null : MainForm.FindCaptionBar(control);
		if (bar != null)
		{
			bar.Text = caption;
		}
	}

	// ---- licence --------------------------------------------------------------------------

	/// <summary>Length of the trial in days.</summary>
	public const int TrialDays = 30;

	private const string LicenseKeySetting = "LicenseKey";
	private const string RegistrationStatusSetting = "RegistrationStatus";
	private const string LicenseVerdictSetting = "LicenseVerdict";
	private const string TrialStartSetting = "TrialStart";
	private const string TrialExtendedSetting = "TrialExtended";
	private const string DateFormat = "yyyy-MM-dd";

	private static bool registered;

	/// <summary>
	/// The registered edition: true only while a saved key carries the vendor's check code and
	/// the registration status says registered.
	/// </summary>
	public static bool cwa
	{
		get { return registered; }
	}

	/// <summary>With the new key format only the new-mode check code counts.</summary>
	public static bool UseNewKeyFormat = true;

	/// <summary>The vendor's check code (stubs/LicenceVendor.cs: a stand-in that refuses every key).</summary>
	public static string ComputeCheckCode(bool newFormat, string text)
	{
		return LicenceVendor.ComputeCheckCode(newFormat, text);
	}

	/// <summary>A key group: four capital letters or digits.</summary>
	public static bool IsValidKeyPart(string part)
	{
		if (part == null || part.Length != 4)
		{
			return false;
		}
		foreach (char c in part)
		{
			if (!((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z')))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Reads the licence state kept in the settings: the registration (re-checked with the
	/// vendor's check code), the machine's request text, the trial start and extension.
	/// </summary>
	public static void LoadLicenseState()
	{
		AppSettings.MessageText = MachineCode();
		AppSettings.StatusCode = ParseStatus(SettingsStore.GetValue(RegistrationStatusSetting));
		AppSettings.MessageCode = SettingsStore.GetValue(TrialExtendedSetting) == "1" ? 1 : 0;
		if (SettingsStore.GetValue(TrialStartSetting) == string.Empty)
		{
			SettingsStore.SetValue(TrialStartSetting, DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture));
			SettingsStore.Save();
		}
		UpdateRegistration();
	}

	/// <summary>Stores the licence key (an empty key removes the registration).</summary>
	public static void SaveLicenseKey(string key)
	{
		SettingsStore.SetValue(LicenseKeySetting, key ?? string.Empty);
		SettingsStore.Save();
		UpdateRegistration();
	}

	/// <summary>True when a saved licence key carries the vendor's check code.</summary>
	public static bool HasExistingLicense()
	{
		return KeyCarriesCheckCode(SettingsStore.GetValue(LicenseKeySetting));
	}

	/// <summary>
	/// Records the registration status (300 already registered, 341 accepted and checked on line,
	/// 428 accepted for this machine, 1 unlock code declined, 0 refused).
	/// </summary>
	public static void SetRegistrationStatus(int status)
	{
		AppSettings.StatusCode = status;
		SettingsStore.SetValue(RegistrationStatusSetting, status.ToString(CultureInfo.InvariantCulture));
		SettingsStore.Save();
		UpdateRegistration();
	}

	/// <summary>
	/// The licence server refused the registration: its verdict is kept and the registration is
	/// withdrawn.
	/// </summary>
	public static void cyl(string verdict)
	{
		SettingsStore.SetValue(LicenseVerdictSetting, verdict ?? string.Empty);
		SetRegistrationStatus(0);
	}

	/// <summary>Days left of the trial; 0 when it is over or the clock is before its start.</summary>
	public static int GetDaysRemaining()
	{
		DateTime start;
		if (!DateTime.TryParseExact(SettingsStore.GetValue(TrialStartSetting), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out start))
		{
			return 0;
		}
		if (DateTime.Today < start)
		{
			return 0;
		}
		int left = TrialDays - (int)(DateTime.Today - start).TotalDays;
		return left < 0 ? 0 : left;
	}

	/// <summary>
	/// Extends the trial once, when the vendor accepts the extension code typed for this
	/// machine's request text (stubs/LicenceVendor.cs: the stand-in accepts none).
	/// </summary>
	public static bool TryExtendTrial(string extensionCode)
	{
		if (AppSettings.MessageCode > 0)
		{
			return false;
		}
		if (!LicenceVendor.AcceptsTrialExtension(AppSettings.MessageText, extensionCode ?? string.Empty))
		{
			return false;
		}
		AppSettings.MessageCode = 1;
		SettingsStore.SetValue(TrialExtendedSetting, "1");
		SettingsStore.SetValue(TrialStartSetting, DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture));
		SettingsStore.Save();
		return true;
	}

	/// <summary>Opens a web page in the user's browser.</summary>
	public static void OpenWebPage(string url)
	{
		try
		{
			Process.Start(url);
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	private static void UpdateRegistration()
	{
		string key = SettingsStore.GetValue(LicenseKeySetting);
		int status = AppSettings.StatusCode;
		registered = (status == 300 || status == 341 || status == 428) && KeyCarriesCheckCode(key);
		AppSettings.StatusText = registered ? key : string.Empty;
		if (!registered)
		{
			// The unregistered edition has one user with every right.
			UserPermissions = UserRights.TopLevel();
		}
	}

	private static bool KeyCarriesCheckCode(string key)
	{
		if (key == null || key.Length != 16)
		{
			return false;
		}
		string body = key.Substring(0, 14);
		string code = key.Substring(14);
		return code == ComputeCheckCode(true, body) || code == ComputeCheckCode(false, body);
	}

	private static int ParseStatus(string text)
	{
		int status;
		return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out status) ? status : 0;
	}

	/// <summary>This machine's request text: 8 hex digits from the machine and user name.</summary>
	private static string MachineCode()
	{
		uint hash = 2166136261;
		foreach (char c in (Environment.MachineName + "|" + Environment.UserName).ToUpperInvariant())
		{
			hash = (hash ^ c) * 16777619;
		}
		return hash.ToString("X8", CultureInfo.InvariantCulture);
	}
}
