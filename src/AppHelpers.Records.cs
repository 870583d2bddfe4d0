using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// AppHelpers for the purchase order / quote editor (RecordEditor), stock-definition editor
/// (RecordEditor2) and the settings screen (CacheSettingsPanel).
/// </summary>
public static partial class AppHelpers
{
    // ---------------------------------------------------------------------------------------
    // Settings globals written by CacheSettingsPanel after a save and read by the screens.
    // ---------------------------------------------------------------------------------------

    /// <summary>
    /// Several companies (administrations, locations) are in use: the location buttons and filters,
    /// the company button and the series' prefix options are shown.
    /// </summary>
    public static bool MultiCompany { get; set; }

    /// <summary>The company the user works in; new documents are stored under it.</summary>
    public static int CurrentCompanyId { get; set; }

    /// <summary>
    /// Series-2 (purchase order) option: the printed/shown number carries the company prefix.
    /// CacheSettingsPanel stores it as the second series' option.
    /// </summary>
    public static bool UseCompanyPrefix { get; set; }

    /// <summary>
    /// Series-2 (purchase order) extra: date and time are printed on the first page. CacheSettingsPanel
    /// stores it as the second series' extra option.
    /// </summary>
    public static bool PrintTimestamp { get; set; }

    /// <summary>Font family used for printed documents.</summary>
    public static string PrintFontName { get; set; } = SystemFonts.DefaultFont.FontFamily.Name;

    /// <summary>Third series' "option" (location related), as saved on the settings screen.</summary>
    public static bool ThirdSeriesCompanyPrefix { get; set; }

    /// <summary>Fourth series' "option" (location related), as saved on the settings screen.</summary>
    public static bool FourthSeriesCompanyPrefix { get; set; }

    /// <summary>Third series' "extra" option.</summary>
    public static bool ThirdSeriesPrintTimestamp { get; set; }

    /// <summary>Third series' flag. Stored inverted: no row means on, so it starts on.</summary>
    public static bool ThirdSeriesNumberFromRecords { get; set; } = true;

    /// <summary>The "display" setting (free combo text).</summary>
    public static string cxq { get; set; } = string.Empty;

    /// <summary>The interval setting, 500 to 5000; 1000 when not set.</summary>
    public static int cxr { get; set; } = 1000;

    /// <summary>The output mode (off, standard or alternative).</summary>
    public static OutputMode SelectedOutputMode { get; set; }

    /// <summary>
    /// Code page chosen in EncodingDialog for a text export: 0 = cancelled, 1200 = UTF-16.
    /// </summary>
    public static int ExportEncoding { get; set; }

    // ---------------------------------------------------------------------------------------
    // Export, number texts
    // ---------------------------------------------------------------------------------------

    /// <summary>
    /// Makes a value safe between the export's quote characters: a quote inside the value is
    /// doubled, as CSV readers expect.
    /// </summary>
    public static string CsvText(string text)
    {
        if (text == null)
        {
            return string.Empty;
        }

        return text.Replace("\"", "\"\"");
    }

    /// <summary>True when the text is not empty and consists of the digits 0-9 only.</summary>
    public static bool IsInteger(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return false;
        }

        foreach (char character in text)
        {
            if (character < '0' || character > '9')
            {
                return false;
            }
        }

        return true;
    }

    // ---------------------------------------------------------------------------------------
    // Companies and references
    // ---------------------------------------------------------------------------------------

    /// <summary>
    /// Shows the company's name (the Label of its profile) on the button and keeps the id in Tag.
    /// The text also serves as the document number prefix.
    /// </summary>
    public static void ShowCompany(Button button, int companyId)
    {
        Profile profile = GetProfile(companyId);
        button.Text = (profile.Label ?? string.Empty).Trim();
        button.Tag = companyId;
    }

    /// <summary>
    /// Fills a reference combo: index 0 is the prompt, index 1 the "clear" entry, then each
    /// distinct reference held on the supplier records (the same query and reference column
    /// RecordEditor reads). Returns whether any reference was found.
    /// </summary>
    public static bool FillReferenceCombo(ComboBox combo)
    {
        combo.Items.Clear();
        combo.Items.Add(string.Empty);
        combo.Items.Add(string.Empty);
        List<string> references = new List<string>();
        IDbConnection connection = DatabaseHelper.Connect();
        try
        {
            IDbCommand command = DatabaseHelper.CreateCommand(connection);
            command.CommandText = StringDecoder.LookupString(-1692095981);
            IDataReader reader = command.ExecuteReader();
            string column = StringDecoder.LookupString(-1692012262);
            while (reader.Read())
            {
                string reference = string.Concat(reader[column]).Trim();
                if (reference != string.Empty && !references.Contains(reference))
                {
                    references.Add(reference);
                }
            }

            reader.Close();
        }
        catch
        {
            // Without readable references the combo stays hidden.
        }

        DatabaseHelper.CloseConnection(connection);
        references.Sort(StringComparer.CurrentCultureIgnoreCase);
        foreach (string reference in references)
        {
            combo.Items.Add(reference);
        }

        combo.SelectedIndex = 0;
        return references.Count > 0;
    }

    // ---------------------------------------------------------------------------------------
    // Print
    // ---------------------------------------------------------------------------------------

    /// <summary>
    /// The stored logo file (the settings row the settings screen saves the logo path in), and
    /// whether the image must be set to 96 dpi before drawing (its resolution differs).
    /// </summary>
    public static Tuple<string, bool> GetLogo()
    {
        string path = string.Empty;
        IDbConnection connection = DatabaseHelper.Connect();
        try
        {
            IDbCommand command = DatabaseHelper.CreateCommand(connection);
            command.CommandText = StringDecoder.Lookup(-1692124616);
            IDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                if (string.Concat(reader[StringDecoder.Lookup(-1692124454)]) == StringDecoder.Lookup(-1692124527))
                {
                    path = string.Concat(reader[StringDecoder.Lookup(-1692013404)]).Trim();
                }
            }

            reader.Close();
        }
        catch
        {
        }

        DatabaseHelper.CloseConnection(connection);
        bool rescale = false;
        try
        {
            if (path != string.Empty && System.IO.File.Exists(path))
            {
                using (Image image = Image.FromFile(path))
                {
                    rescale = image.HorizontalResolution != 96f || image.VerticalResolution != 96f;
                }
            }
        }
        catch
        {
        }

        return Tuple.Create(path, rescale);
    }

    // ---------------------------------------------------------------------------------------
    // Document numbers (one past the highest stored number; callers raise it to the profile
    // minimum themselves)
    // ---------------------------------------------------------------------------------------

    /// <summary>Next number of the main series (the stored maximum plus one).</summary>
    public static int NextMainSeriesNumber()
    {
        return NextFromMaximum(StringDecoder.LookupString(-1692015817));
    }

    /// <summary>Next number of the third series (the stored maximum plus one).</summary>
    public static int NextThirdSeriesNumber()
    {
        return NextFromMaximum(StringDecoder.LookupString(-1692016631));
    }

    private static int NextFromMaximum(string sql)
    {
        int number = 0;
        IDbConnection connection = DatabaseHelper.Connect();
        try
        {
            IDbCommand command = DatabaseHelper.CreateCommand(connection);
            command.CommandText = sql;
            number = ToInt(command.ExecuteScalar());
        }
        catch
        {
        }

        DatabaseHelper.CloseConnection(connection);
        if (number < 0)
        {
            number = 0;
        }

        return number + 1;
    }

    /// <summary>
    /// Next purchase order number (second series): the number after the highest one in use. It is
    /// found with the editor's own "is this number used" query: doubling until a free number, then
    /// halving the gap between the last used and the first free one.
    /// </summary>
    public static int NextOrderNumber()
    {
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        int used = 0;
        int free = 1;
        try
        {
            while (OrderNumberUsed(command, free))
            {
                used = free;
                if (free > int.MaxValue / 2)
                {
                    break;
                }

                free *= 2;
            }

            while (free - used > 1)
            {
                int middle = used + (free - used) / 2;
                if (OrderNumberUsed(command, middle))
                {
                    used = middle;
                }
                else
                {
                    free = middle;
                }
            }
        }
        catch
        {
        }

        DatabaseHelper.CloseConnection(connection);
        return Math.Max(used + 1, 1);
    }

    private static bool OrderNumberUsed(IDbCommand command, int number)
    {
        command.CommandText = StringDecoder.LookupString(-1692096469) + number;
        object result = command.ExecuteScalar();
        return result != null && !(result is DBNull);
    }

    // ---------------------------------------------------------------------------------------
    // Caches rebuilt after saves
    // ---------------------------------------------------------------------------------------

    private static DataTable stockDefinitionCache = new DataTable();

    /// <summary>
    /// Reloads the currency rates (myConvFactors: currency id -> rate) from the currency table,
    /// with the query and columns the settings screen lists the currencies with.
    /// </summary>
    public static void ReloadCurrencyRates()
    {
        Dictionary<int, double> rates = new Dictionary<int, double>();
        IDbConnection connection = DatabaseHelper.Connect();
        try
        {
            IDbCommand command = DatabaseHelper.CreateCommand(connection);
            command.CommandText = StringDecoder.Lookup(-1692126604);
            IDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                rates[(int)ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692126498)]))] = ParseNumber(string.Concat(reader[StringDecoder.Lookup(-1692126468)]));
            }

            reader.Close();
        }
        catch
        {
            DatabaseHelper.CloseConnection(connection);
            return;
        }

        DatabaseHelper.CloseConnection(connection);
        myConvFactors = rates;
    }

    /// <summary>
    /// Rebuilds the cached stock definitions (prices and price lists in stok_tanimlari) after
    /// they or the currency rates change.
    /// </summary>
    public static void ReloadStockDefinitions()
    {
        DataTable table = new DataTable();
        IDbConnection connection = DatabaseHelper.Connect();
        try
        {
            IDbCommand command = DatabaseHelper.CreateCommand(connection);
            command.CommandText = "SELECT * FROM stok_tanimlari";
            using (IDataReader reader = command.ExecuteReader())
            {
                table.Load(reader);
            }
        }
        catch
        {
            DatabaseHelper.CloseConnection(connection);
            return;
        }

        DatabaseHelper.CloseConnection(connection);
        stockDefinitionCache = table;
    }
}
