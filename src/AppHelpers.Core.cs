using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Shared core helpers: number parsing and formatting, SQL literals and escaping, busy cursor and
/// notices, theme colours, grid header style, grid layout storage, company profile and print texts.
/// </summary>
public static partial class AppHelpers
{
	#region Numbers

	/// <summary>
	/// The decimal separator the program uses in its number boxes and formatted numbers.
	/// Taken from the current culture at start; only '.' or ',' are used.
	/// </summary>
	public static char DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == "," ? ',' : '.';

	/// <summary>
	/// Display format for amounts, prices and costs. The settings screen rebuilds it from the
	/// chosen number of decimals.
	/// </summary>
	public static string NumberFormat = "0.00";

	/// <summary>Number format that uses the program's decimal separator.</summary>
	private static NumberFormatInfo ProgramNumberFormat()
	{
		NumberFormatInfo info = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
		info.NumberDecimalSeparator = DecimalSeparator.ToString();
		info.NumberGroupSeparator = DecimalSeparator == ',' ? "." : ",";
		info.CurrencyDecimalSeparator = info.NumberDecimalSeparator;
		info.CurrencyGroupSeparator = info.NumberGroupSeparator;
		info.PercentDecimalSeparator = info.NumberDecimalSeparator;
		info.PercentGroupSeparator = info.NumberGroupSeparator;
		return info;
	}

	/// <summary>
	/// Brings a number text to invariant form ('.' decimal point, no group marks or spaces).
	/// Either '.' or ',' is taken as the decimal mark: when both occur, the last one is the
	/// decimal mark and the other groups digits; when one of them occurs more than once it groups
	/// digits; a single one is the decimal mark.
	/// </summary>
	private static string NormalizeNumberText(string text)
	{
		if (text == null)
		{
			return string.Empty;
		}
		StringBuilder builder = new StringBuilder(text.Length);
		foreach (char c in text.Trim())
		{
			if (c == ' ' || c == '\u00a0' || c == '\'' || c == '\u2009' || c == '\u202f')
			{
				continue;
			}
			builder.Append(c);
		}
		string s = builder.ToString();
		int lastDot = s.LastIndexOf('.');
		int lastComma = s.LastIndexOf(',');
		if (lastDot > -1 && lastComma > -1)
		{
			char group = lastDot > lastComma ? ',' : '.';
			s = s.Replace(group.ToString(), string.Empty).Replace(',', '.');
		}
		else if (lastComma > -1)
		{
			s = s.IndexOf(',') == lastComma ? s.Replace(',', '.') : s.Replace(",", string.Empty);
		}
		else if (lastDot > -1 && s.IndexOf('.') != lastDot)
		{
			s = s.Replace(".", string.Empty);
		}
		return s;
	}

	/// <summary>Strict parse: the whole text must be a number (either decimal mark).</summary>
	private static bool TryParseNumber(string text, out double value)
	{
		value = 0d;
		string s = NormalizeNumberText(text);
		if (s.Length == 0)
		{
			return false;
		}
		if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
		{
			return false;
		}
		if (double.IsNaN(value) || double.IsInfinity(value))
		{
			value = 0d;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Lenient number parse used all over the program: empty text, DBNull turned to text or text
	/// that is no number gives 0; a number followed by other text (e.g. "12 pcs") gives the
	/// leading number. Both '.' and ',' are accepted as decimal mark.
	/// </summary>
	public static double ParseNumber(string text)
	{
		double value;
		if (TryParseNumber(text, out value))
		{
			return value;
		}
		string s = NormalizeNumberText(text);
		// Longest leading part that still reads as a number.
		int end = 0;
		while (end < s.Length && (char.IsDigit(s[end]) || s[end] == '.' || ((s[end] == '-' || s[end] == '+') && end == 0)))
		{
			end++;
		}
		for (; end > 0; end--)
		{
			if (double.TryParse(s.Substring(0, end), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				return value;
			}
		}
		return 0d;
	}

	/// <summary>Formats a number with a .NET format string and the program's decimal separator.</summary>
	public static string FormatNumber(double value, string format)
	{
		if (double.IsNaN(value) || double.IsInfinity(value))
		{
			value = 0d;
		}
		return value.ToString(string.IsNullOrEmpty(format) ? "G" : format, ProgramNumberFormat());
	}

	/// <summary>
	/// Formats a number text. Empty text stays empty, and text that is not a number (a label
	/// placed in a number column) is returned unchanged.
	/// </summary>
	public static string FormatNumber(string value, string format)
	{
		if (value == null || value.Trim().Length == 0)
		{
			return string.Empty;
		}
		double number;
		if (!TryParseNumber(value, out number))
		{
			return value;
		}
		return FormatNumber(number, format);
	}

	/// <summary>Formats a cell or reader value: null/DBNull give "", numbers are formatted.</summary>
	public static string FormatNumber(object value, string format)
	{
		if (value == null || value is DBNull)
		{
			return string.Empty;
		}
		if (value is string)
		{
			return FormatNumber((string)value, format);
		}
		if (value is IConvertible && !(value is DateTime) && !(value is bool) && !(value is char))
		{
			try
			{
				return FormatNumber(Convert.ToDouble(value, CultureInfo.InvariantCulture), format);
			}
			catch (Exception)
			{
			}
		}
		return FormatNumber(Convert.ToString(value, CultureInfo.InvariantCulture), format);
	}

	/// <summary>A scalar result as a whole number; null, DBNull and non-numbers give 0.</summary>
	public static int ToInt(object value)
	{
		if (value == null || value is DBNull)
		{
			return 0;
		}
		double number;
		if (value is string)
		{
			number = ParseNumber((string)value);
		}
		else
		{
			try
			{
				number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				number = ParseNumber(Convert.ToString(value, CultureInfo.InvariantCulture));
			}
		}
		if (number > int.MaxValue || number < int.MinValue)
		{
			return 0;
		}
		return (int)number;
	}

	#endregion

	#region SQL text

	/// <summary>
	/// Escapes text for use inside a quoted SQL string literal (the quotes are in the given SQL):
	/// a quote is doubled; on MySQL, where the backslash escapes, it is doubled too.
	/// </summary>
	public static string EscapeSql(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return string.Empty;
		}
		string escaped = text.Replace("'", "''");
		if (DatabaseHelper.Provider == DatabaseKind.MySql)
		{
			escaped = escaped.Replace("\\", "\\\\");
		}
		return escaped;
	}

	/// <summary>Adds a value parameter to the command; null is sent as DBNull.</summary>
	public static void AddParameter(IDbCommand command, string name, object value)
	{
		IDbDataParameter parameter = command.CreateParameter();
		parameter.ParameterName = name;
		parameter.Value = value ?? DBNull.Value;
		command.Parameters.Add(parameter);
	}

	/// <summary>
	/// Escapes a value for a DataView.RowFilter LIKE pattern: quotes are doubled and the
	/// wildcard and bracket characters are taken literally.
	/// </summary>
	public static string EscapeFilter(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return string.Empty;
		}
		StringBuilder builder = new StringBuilder(text.Length + 8);
		foreach (char c in text)
		{
			switch (c)
			{
				case '\'':
					builder.Append("''");
					break;
				case '*':
				case '%':
				case '[':
				case ']':
					builder.Append('[').Append(c).Append(']');
					break;
				default:
					builder.Append(c);
					break;
			}
		}
		return builder.ToString();
	}

	/// <summary>
	/// A date and time as SQL literal text, "yyyy-MM-dd HH:mm:ss", without quotes: the given SQL
	/// puts the quotes around it.
	/// </summary>
	public static string ToSqlDate(DateTime value)
	{
		return value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
	}

	/// <summary>The picker's date as SQL literal text (see ToSqlDate(DateTime)).</summary>
	public static string ToSqlDate(DateTimePicker picker)
	{
		if (picker == null)
		{
			return ToSqlDate(DateTime.Today);
		}
		return ToSqlDate(picker.Value);
	}

	/// <summary>A number as SQL literal text: invariant, '.' as decimal point, no grouping.</summary>
	public static string ToSqlNumber(double value)
	{
		if (double.IsNaN(value) || double.IsInfinity(value))
		{
			return "0";
		}
		return value.ToString("R", CultureInfo.InvariantCulture);
	}

	/// <summary>A number typed in a box (either decimal mark) as SQL literal text.</summary>
	public static string ToSqlNumber(string text)
	{
		return ToSqlNumber(ParseNumber(text));
	}

	// Difference between the database server's clock and this machine's, read once.
	private static TimeSpan serverTimeOffset;
	private static bool serverTimeRead;

	/// <summary>
	/// The current date and time on the database server. The server clock is read once per run;
	/// later calls add the same offset to the local clock. When the server can't be asked the
	/// local time is used.
	/// </summary>
	public static DateTime GetServerTime()
	{
		if (!serverTimeRead)
		{
			serverTimeRead = true;
			IDbConnection connection = null;
			try
			{
				connection = DatabaseHelper.Connect();
				if (connection != null)
				{
					IDbCommand command = DatabaseHelper.CreateCommand(connection);
					if (command != null)
					{
						command.CommandText = DatabaseHelper.Provider == DatabaseKind.SqlServer ? "SELECT GETDATE()" : "SELECT NOW()";
						object result = command.ExecuteScalar();
						if (result is DateTime)
						{
							serverTimeOffset = (DateTime)result - DateTime.Now;
						}
					}
				}
			}
			catch (Exception)
			{
				serverTimeOffset = TimeSpan.Zero;
			}
			finally
			{
				if (connection != null)
				{
					DatabaseHelper.CloseConnection(connection);
				}
			}
		}
		return DateTime.Now + serverTimeOffset;
	}

	#endregion

	#region Busy cursor, loading flag

	/// <summary>Shows or clears the wait cursor for the whole program.</summary>
	public static void SetWaitCursor(bool on)
	{
		Application.UseWaitCursor = on;
		Cursor.Current = on ? Cursors.WaitCursor : Cursors.Default;
	}

	private static bool tabsLocked;
	private static bool applyingLayout;

	/// <summary>
	/// Brackets the loading of a screen: while on, the caption bars of the open screens can't be
	/// clicked and IsLayoutLoading() is true, so column width changes made by the load are not
	/// saved as the user's layout.
	/// </summary>
	public static void LockTabs(bool on)
	{
		tabsLocked = on;
		foreach (Form form in Application.OpenForms)
		{
			SetCaptionBarsEnabled(form, !on);
		}
		// A load that leaves early without unlocking must not keep the tabs locked and the
		// layout flag set for the rest of the run: once the program is idle again the load is
		// over, and the lock is released.
		Application.Idle -= ReleaseTabsWhenIdle;
		if (on)
		{
			Application.Idle += ReleaseTabsWhenIdle;
		}
	}

	private static void ReleaseTabsWhenIdle(object sender, EventArgs e)
	{
		Application.Idle -= ReleaseTabsWhenIdle;
		if (tabsLocked)
		{
			LockTabs(false);
		}
	}

	private static void SetCaptionBarsEnabled(Control parent, bool enabled)
	{
		foreach (Control child in parent.Controls)
		{
			if (child is CaptionBar)
			{
				child.Enabled = enabled;
			}
			else if (child.HasChildren)
			{
				SetCaptionBarsEnabled(child, enabled);
			}
		}
	}

	/// <summary>True while a screen loads or a saved grid layout is being applied.</summary>
	public static bool IsLayoutLoading()
	{
		return tabsLocked || applyingLayout;
	}

	#endregion

	#region Theme

	/// <summary>Background colour of the working screens.</summary>
	public static Color PanelBackColor = Color.FromArgb(236, 240, 245);

	/// <summary>Colours of the column headers of the program's grids.</summary>
	private static readonly Color HeaderBackColor = Color.FromArgb(214, 222, 234);
	private static readonly Color HeaderForeColor = Color.FromArgb(30, 40, 60);

	/// <summary>
	/// A column-header cell whose Style is the program's standard header style; a new style each
	/// call, so a screen may change its copy.
	/// </summary>
	public static DataGridViewColumnHeaderCell GetHeaderStyle()
	{
		DataGridViewColumnHeaderCell cell = new DataGridViewColumnHeaderCell();
		DataGridViewCellStyle style = new DataGridViewCellStyle();
		style.Alignment = DataGridViewContentAlignment.MiddleCenter;
		style.BackColor = HeaderBackColor;
		style.ForeColor = HeaderForeColor;
		style.SelectionBackColor = HeaderBackColor;
		style.SelectionForeColor = HeaderForeColor;
		style.Font = new Font(ThemeFontFamily(), 9f, FontStyle.Bold);
		style.WrapMode = DataGridViewTriState.False;
		cell.Style = style;
		return cell;
	}

	private static FontFamily ThemeFontFamily()
	{
		Font font = AppFont;
		return font != null ? font.FontFamily : Control.DefaultFont.FontFamily;
	}

	/// <summary>
	/// Applies the program's look to a screen: the program font family on every control that
	/// still uses the default family (sizes and styles stay), and the header colours on grids.
	/// Container controls keep their own font so their autoscaling does not change the layout.
	/// </summary>
	public static void ApplyTheme(Control control)
	{
		if (control == null)
		{
			return;
		}
		FontFamily family = ThemeFontFamily();
		control.SuspendLayout();
		try
		{
			ApplyThemeTo(control, family);
		}
		finally
		{
			control.ResumeLayout(true);
		}
	}

	private static void ApplyThemeTo(Control parent, FontFamily family)
	{
		foreach (Control child in parent.Controls)
		{
			if (!(child is ContainerControl) && !(child is Panel) && child.Font != null
				&& child.Font.FontFamily.Name == Control.DefaultFont.FontFamily.Name
				&& family.Name != child.Font.FontFamily.Name)
			{
				child.Font = new Font(family, child.Font.Size, child.Font.Style, child.Font.Unit);
			}
			DataGridView grid = child as DataGridView;
			if (grid != null)
			{
				grid.EnableHeadersVisualStyles = false;
			}
			if (child.HasChildren && !(child is DataGridView))
			{
				ApplyThemeTo(child, family);
			}
		}
	}

	/// <summary>Turns column sorting of a grid on or off (off for grids whose row order carries meaning).</summary>
	public static void ApplyGridStyle(DataGridView grid, bool sortable)
	{
		if (grid == null)
		{
			return;
		}
		foreach (DataGridViewColumn column in grid.Columns)
		{
			column.SortMode = sortable ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
		}
	}

	/// <summary>Sets the text of a status or location button and widens it to fit.</summary>
	public static void SetStatusButton(Button button, string text)
	{
		if (button == null)
		{
			return;
		}
		button.Text = text ?? string.Empty;
		int needed = TextRenderer.MeasureText(button.Text, button.Font).Width + button.Padding.Horizontal + 16;
		if (button.Image != null)
		{
			needed += button.Image.Width;
		}
		if (button.Width < needed)
		{
			button.Width = needed;
		}
	}

	#endregion

	#region Notices

	/// <summary>A small marker drawn on a screen: a "not allowed" sign or a turning busy wheel.</summary>
	private sealed class NoticeMarker : Control
	{
		public readonly bool Busy;
		private readonly Timer animation = new Timer();
		private readonly Timer lifetime = new Timer();
		private int angle;

		public NoticeMarker(bool busy, int level, int seconds)
		{
			Busy = busy;
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			BackColor = Color.Transparent;
			Size = new Size(24, 24);
			Tag = level;
			animation.Interval = 80;
			animation.Tick += delegate { angle = (angle + 30) % 360; Invalidate(); };
			lifetime.Tick += delegate { Close(); };
			Restart(seconds);
			if (busy)
			{
				animation.Start();
			}
		}

		/// <summary>Closes the marker after the given seconds (0 or less: now).</summary>
		public void Restart(int seconds)
		{
			lifetime.Stop();
			if (seconds <= 0)
			{
				Close();
				return;
			}
			lifetime.Interval = seconds * 1000;
			lifetime.Start();
		}

		public void Close()
		{
			animation.Stop();
			lifetime.Stop();
			if (Parent != null)
			{
				Parent.Controls.Remove(this);
			}
			Dispose();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			Rectangle box = new Rectangle(2, 2, Width - 5, Height - 5);
			if (Busy)
			{
				using (Pen track = new Pen(Color.FromArgb(200, 200, 200), 3f))
				using (Pen arc = new Pen(Color.FromArgb(40, 110, 200), 3f))
				{
					e.Graphics.DrawEllipse(track, box);
					e.Graphics.DrawArc(arc, box, angle, 100);
				}
			}
			else
			{
				using (Brush red = new SolidBrush(Color.FromArgb(200, 30, 30)))
				using (Pen white = new Pen(Color.White, 3f))
				{
					e.Graphics.FillEllipse(red, box);
					int middle = Height / 2;
					e.Graphics.DrawLine(white, 7, middle, Width - 8, middle);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				animation.Dispose();
				lifetime.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	private static NoticeMarker ShowMarker(Control host, bool busy, int level, int seconds, Point at)
	{
		if (host == null || host.IsDisposed)
		{
			return null;
		}
		NoticeMarker marker = new NoticeMarker(busy, level, seconds);
		marker.Location = new Point(Math.Max(0, at.X + 2), Math.Max(0, at.Y + 2));
		host.Controls.Add(marker);
		marker.BringToFront();
		// Painted now, because a busy marker is usually followed by work on this thread.
		marker.Refresh();
		return marker;
	}

	/// <summary>
	/// Shows the "not allowed" sign at a point of the parent (next to the button the user
	/// pressed) for two seconds, with the system beep. The marker keeps the required level in Tag.
	/// </summary>
	public static void ShowAccessDenied(Control parent, int requiredLevel, Point at)
	{
		NoticeMarker marker = ShowMarker(parent, false, requiredLevel, 2, at);
		if (marker != null)
		{
			System.Media.SystemSounds.Beep.Play();
		}
	}

	/// <summary>
	/// Shows a turning busy wheel at a point of the host for at most the given seconds; HideBusy
	/// takes it away earlier.
	/// </summary>
	public static void ShowBusyIndicator(Control host, int seconds, Point at)
	{
		ShowMarker(host, true, 0, Math.Max(1, seconds), at);
	}

	/// <summary>Takes the busy wheels of the host away after the given seconds (0: now).</summary>
	public static void HideBusy(Control host, int delaySeconds)
	{
		if (host == null)
		{
			return;
		}
		List<NoticeMarker> markers = new List<NoticeMarker>();
		foreach (Control child in host.Controls)
		{
			NoticeMarker marker = child as NoticeMarker;
			if (marker != null && marker.Busy)
			{
				markers.Add(marker);
			}
		}
		foreach (NoticeMarker marker in markers)
		{
			marker.Restart(delaySeconds);
		}
	}

	#endregion

	#region Grid layout (kept in SettingsStore)

	private static string SettingKey(params string[] parts)
	{
		StringBuilder builder = new StringBuilder();
		foreach (string part in parts)
		{
			if (builder.Length > 0)
			{
				builder.Append('.');
			}
			builder.Append(SettingText(part));
		}
		return builder.ToString();
	}

	/// <summary>Text that the settings file can hold: no '=' and no line breaks, trimmed.</summary>
	private static string SettingText(string text)
	{
		return (text ?? string.Empty).Replace('=', '_').Replace('\r', ' ').Replace('\n', ' ').Replace('|', '_').Trim();
	}

	private static string ColumnKey(DataGridViewColumn column)
	{
		return column.Name != null && column.Name.Length > 0 ? column.Name : "#" + column.Index.ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>Stores the width of one column of a screen's grid, under the column's header text.</summary>
	public static void SaveColumnWidth(Control screen, DataGridView grid, string headerText, int width)
	{
		if (screen == null || grid == null || width < 1)
		{
			return;
		}
		SettingsStore.SetValue(SettingKey("ColumnWidth", screen.Name, grid.Name, headerText), width.ToString(CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// Gives each column of a screen's grid the width the user last left it at. While the widths
	/// are applied IsLayoutLoading() is true, so the width events do not store them again.
	/// </summary>
	public static void LoadColumnWidths(Control screen, DataGridView grid)
	{
		if (screen == null || grid == null)
		{
			return;
		}
		bool before = applyingLayout;
		applyingLayout = true;
		try
		{
			foreach (DataGridViewColumn column in grid.Columns)
			{
				string stored = SettingsStore.GetValue(SettingKey("ColumnWidth", screen.Name, grid.Name, column.HeaderText));
				int width;
				if (int.TryParse(stored, NumberStyles.Integer, CultureInfo.InvariantCulture, out width) && width > 0)
				{
					column.Width = Math.Max(width, column.MinimumWidth);
				}
			}
		}
		finally
		{
			applyingLayout = before;
		}
	}

	/// <summary>Stores the order in which the user arranged the columns of a grid.</summary>
	public static void SaveColumnOrder(string screenName, DataGridView grid)
	{
		if (grid == null)
		{
			return;
		}
		List<DataGridViewColumn> columns = grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
		string order = string.Join("|", columns.Select(c => SettingText(ColumnKey(c))).ToArray());
		SettingsStore.SetValue(SettingKey("ColumnOrder", screenName, grid.Name), order);
	}

	/// <summary>Puts the columns of a grid back in the order stored by SaveColumnOrder.</summary>
	public static void LoadColumnOrder(string screenName, DataGridView grid)
	{
		if (grid == null)
		{
			return;
		}
		string stored = SettingsStore.GetValue(SettingKey("ColumnOrder", screenName, grid.Name));
		if (stored.Length == 0)
		{
			return;
		}
		bool before = applyingLayout;
		applyingLayout = true;
		try
		{
			int position = 0;
			foreach (string key in stored.Split('|'))
			{
				foreach (DataGridViewColumn column in grid.Columns)
				{
					if (SettingText(ColumnKey(column)) == key)
					{
						if (position < grid.Columns.Count)
						{
							column.DisplayIndex = position;
						}
						position++;
						break;
					}
				}
			}
		}
		finally
		{
			applyingLayout = before;
		}
	}

	#endregion

	#region Printing a grid

	/// <summary>
	/// Shows the print preview of the visible rows and columns of a grid as a plain list (see
	/// PrintPreviewForm), title and subtitle on top, columns scaled to the page width; the list is
	/// printed from the preview.
	/// </summary>
	public static void PrintGrid(DataGridView grid, string title, string subtitle)
	{
		if (grid == null)
		{
			return;
		}
		PrintPreviewForm preview = new PrintPreviewForm();
		preview.Visible = false;
		if (grid.Parent != null)
		{
			grid.Parent.Controls.Add(preview);
		}
		preview.PrintGrid(grid, title, subtitle, true, true);
	}

	#endregion

	#region Current user, company and print texts

	/// <summary>The current user's access level: 0 none, 1 view, 2 edit.</summary>
	public sealed class UserAccess
	{
		/// <summary>Level used by the order and grid screens (below 2 means view only).</summary>
		public int AccessLevel;

		/// <summary>The same level under the name the order lines read.</summary>
		public int Level;
	}

	/// <summary>
	/// The current user's level, read from the rights of the logged-in user (UserPermissions), so a change of
	/// rights is seen at once.
	/// </summary>
	public static UserAccess CurrentUser
	{
		get
		{
			int level = UserPermissions.ProductionOrdersLevel;
			return new UserAccess { AccessLevel = level, Level = level };
		}
	}

	/// <summary>
	/// The company profile with the given id (0: the numbering profile, 1: the company's own
	/// letterhead, others: an administration). Profiles that were read are kept for the run;
	/// unknown fields are empty strings and zero numbers.
	/// </summary>
	public static Profile GetProfile(int id)
	{
		Profile profile;
		if (profiles.TryGetValue(id, out profile))
		{
			return profile;
		}
		profile = new Profile();
		profile.Label = string.Empty;
		profile.Description = string.Empty;
		profile.Street = string.Empty;
		profile.City = string.Empty;
		profile.Region = string.Empty;
		profile.PostalCode = string.Empty;
		profile.Country = string.Empty;
		profile.Phone = string.Empty;
		profile.Email = string.Empty;
		profile.Notes = string.Empty;
		profile.Reference = string.Empty;
		profiles[id] = profile;
		return profile;
	}

	private static readonly Dictionary<int, Profile> profiles = new Dictionary<int, Profile>();

	/// <summary>
	/// The texts printed on documents: Key the header, Value the footer for the customer, Note
	/// the footer of the internal copy. Empty texts when none were stored.
	/// </summary>
	public static void GetFooter(out Tagged texts)
	{
		texts = printTexts;
		texts.Key = texts.Key ?? string.Empty;
		texts.Value = texts.Value ?? string.Empty;
		texts.Note = texts.Note ?? string.Empty;
	}

	private static Tagged printTexts;

	#endregion

	#region Settings of the document series (set by the settings screen)

	/// <summary>Caption of the extra document field; used as title and print heading.</summary>
	public static string ContactCaption = string.Empty;

	/// <summary>Whether the extra document field (items grid column 12) is shown and printed.</summary>
	public static bool ContactColumnVisible;

	/// <summary>Second text of the extra document field: the header of items grid column 12.</summary>
	public static string ContactColumnHeader = string.Empty;

	/// <summary>Main series option: show and print the administration prefix of document numbers.</summary>
	public static bool MainSeriesCompanyPrefix;

	/// <summary>Main series extra: print the date and time on the first page.</summary>
	public static bool MainSeriesPrintTimestamp;

	/// <summary>Main series flag: document numbers are taken from the existing records (code box read only).</summary>
	public static bool MainSeriesNumberFromRecords;

	/// <summary>Id of the current administration/location.</summary>
	public static int CurrentLocationId = 1;

	/// <summary>Display text of the current administration/location.</summary>
	public static string CurrentLocationName
	{
		get { return GetLocationName(CurrentLocationId); }
	}

	/// <summary>
	/// Display text of an administration/location id, from the location lists (LocationIds and
	/// LocationNames); an unknown id gives an empty text.
	/// </summary>
	public static string GetLocationName(int locationId)
	{
		if (LocationIds == null || LocationNames == null)
		{
			return string.Empty;
		}
		int index = 0;
		foreach (int id in LocationIds)
		{
			if (id == locationId)
			{
				string name = LocationNames.ElementAtOrDefault(index);
				return name ?? string.Empty;
			}
			index++;
		}
		return string.Empty;
	}

	/// <summary>Fills a picker with the administrations/locations (text and id) and selects the current one.</summary>
	public static void FillLocationPicker(ComboPicker picker)
	{
		if (picker == null || LocationIds == null || LocationNames == null)
		{
			return;
		}
		picker.subClearItems();
		int index = 0;
		int selected = -1;
		foreach (int id in LocationIds)
		{
			picker.subAddItem(LocationNames.ElementAtOrDefault(index) ?? string.Empty, id);
			if (id == CurrentLocationId)
			{
				selected = index;
			}
			index++;
		}
		if (selected > -1)
		{
			picker.subSetSelectIndex(selected);
		}
	}

	/// <summary>
	/// A new partner code for a partner name that has none yet: the name's first letters and digits
	/// in capitals (at most eight), with a running number added when that code is taken already.
	/// </summary>
	public static string NewPartnerCode(string partnerName, List<string> existingCodes)
	{
		StringBuilder builder = new StringBuilder();
		foreach (char c in (partnerName ?? string.Empty).ToUpperInvariant())
		{
			if (char.IsLetterOrDigit(c))
			{
				builder.Append(c);
				if (builder.Length == 8)
				{
					break;
				}
			}
		}
		string stem = builder.Length > 0 ? builder.ToString() : "P";
		string code = stem;
		int number = 1;
		while (existingCodes != null && existingCodes.Contains(code))
		{
			string suffix = number.ToString(CultureInfo.InvariantCulture);
			code = (stem.Length + suffix.Length > 8 ? stem.Substring(0, Math.Max(1, 8 - suffix.Length)) : stem) + suffix;
			number++;
		}
		return code;
	}

	#endregion

	#region Item and order follow-ups

	// The statements that recompute an item's stock and order figures, apply a plan row's state
	// action, finish a deleted order or refresh the values of a currency are in no caller; their
	// tables and columns are named only inside hidden fragments of other statements, so these
	// members run no SQL of their own.

	/// <summary>Recomputes the stock and order figures of one item (own connection).</summary>
	public static void UpdateItemStock(int itemId)
	{
		IDbConnection connection = DatabaseHelper.Connect();
		if (connection == null)
		{
			return;
		}
		try
		{
			UpdateItemStock(connection, itemId);
		}
		finally
		{
			DatabaseHelper.CloseConnection(connection);
		}
	}

	/// <summary>Recomputes the stock and order figures of one item on an open connection.</summary>
	public static void UpdateItemStock(IDbConnection connection, int itemId)
	{
		if (connection == null || itemId < 1)
		{
			return;
		}
		IDbCommand command = DatabaseHelper.CreateCommand(connection);
		if (command != null)
		{
			UpdateItemStock(command, itemId);
		}
	}

	/// <summary>
	/// Recomputes the stock and order figures of one item with an open command (inside the
	/// caller's transaction when it has one). The command is left without parameters.
	/// </summary>
	public static void UpdateItemStock(IDbCommand command, int itemId)
	{
		if (command == null || itemId < 1)
		{
			return;
		}
		command.Parameters.Clear();
	}

	/// <summary>Follow-up for an item whose supplier price changed in an import: its cost is recalculated.</summary>
	public static void AfterSupplierPriceChange(IDbCommand command, int itemId)
	{
		UpdateItemStock(command, itemId);
	}

	/// <summary>State action of a plan row (order id, order number text, item id, quantity); see the note above.</summary>
	public static void ApplyPlanRowAction(int orderId, string orderNumber, int itemId, double quantity)
	{
		UpdateItemStock(itemId);
	}

	/// <summary>Follow-up after an order was deleted with the given command; see the note above.</summary>
	public static void AfterOrderDelete(IDbCommand command, int orderId)
	{
		if (command != null)
		{
			command.Parameters.Clear();
		}
	}

	/// <summary>Follow-up after the rate of a currency was changed in the settings; see the note above.</summary>
	public static void AfterCurrencyRateChange(string currencyCode)
	{
	}

	#endregion

	#region Article codes, interface level

	/// <summary>
	/// True when an article (bar) code has the program's form "NN-NNNNN/NNN" (digits), the form of
	/// the placeholder the entry box accepts without a check.
	/// </summary>
	public static bool IsArticleCode(string code)
	{
		if (code == null)
		{
			return false;
		}
		string s = code.Trim();
		if (s.Length != 12 || s[2] != '-' || s[8] != '/')
		{
			return false;
		}
		for (int i = 0; i < s.Length; i++)
		{
			if (i != 2 && i != 8 && (s[i] < '0' || s[i] > '9'))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The user's interface level from the settings file: 1 is the compact level (only the quick
	/// buttons in the sidebar, no price columns in the item import); 0 (default) the full one.
	/// </summary>
	public static int GetInterfaceLevel()
	{
		int level;
		int.TryParse(SettingsStore.GetValue("InterfaceLevel"), NumberStyles.Integer, CultureInfo.InvariantCulture, out level);
		return level;
	}

	#endregion
}
