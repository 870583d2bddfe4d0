/*
 * Loads company, numbering, text, currency and permission settings from the database into tabbed
 * controls, and writes the edited ones back in one transaction. A one-shot timer started on Load
 * runs LoadSettings, LoadProfile and LoadTexts, then clears every change flag, so events raised
 * while the form is being filled do not count as edits. Each user edit sets one boolean flag for
 * its setting and shows the save button. SaveButton_Click validates the input, runs statements
 * only for flagged settings and copies several values into static AppHelpers properties. The
 * currency and permission grids are rebuilt from the database each time their tabs are selected;
 * the permissions grid is backed by a list of string arrays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Holds one Changed flag per saved setting, declared above the control fields. The change handlers
/// set these flags, ResetChangeFlags clears them and HasPendingChanges reports whether any is set.
/// </summary>
public sealed class CacheSettingsPanel : UserControl
{
    //Flags de guardado
    private bool mainNumberChanged;
    private bool secondNumberChanged;
    private bool thirdNumberChanged;
    private bool fourthNumberChanged;
    private bool mainOptionChanged;
    private bool secondOptionChanged;
    private bool thirdOptionChanged;
    private bool fourthOptionChanged;
    private bool companyChanged;
    private bool footerChanged;
    private bool noteChanged;
    private bool headerChanged;
    private bool contactChanged;
    private bool firstRateChanged;
    private bool logoChanged;
    private bool secondRateChanged;
    private bool currenciesChanged;
    private bool permissionsChanged;
    private bool mainFlagChanged;
    private bool mainExtraChanged;
    private bool secondExtraChanged;
    private bool thirdExtraChanged;
    private bool thirdFlagChanged;
    private bool outputModeChanged;
    private bool decimalsChanged;
    private bool displayChanged;
    private bool intervalChanged;
    private Button sharedButton;
    /// <summary>
    /// Company profile read by LoadProfile. The series check box handlers compare its start values
    /// with the sequence's next number, so it must be assigned before any series box is checked,
    /// whether by code or by the user.
    /// </summary>
    private Profile profile;
    /// <summary>
    /// Set after the first EditingControlShowing so that CurrencyEditor_KeyPress is subscribed to
    /// an editing control only once.
    /// </summary>
    private bool editorHooked;
    private IContainer components;
    private Button rateHelpButton;
    private TextBox rateValueTextBox;
    private TextBox rateNameTextBox;
    private Label rateNameLabel;
    private Label rateValueLabel;
    private TextBox companyNameTextBox;
    private Timer loadTimer;
    private PictureBox logoPictureBox;
    private Label logoInfoLabel;
    private Button browseLogoButton;
    private TextBox logoPathTextBox;
    private TextBox secondRateNameTextBox;
    private TextBox secondRateValueTextBox;
    private Button secondRateHelpButton;
    private CheckBox secondRateActiveCheckBox;
    private Label secondRateNameLabel;
    private Label secondRateValueLabel;
    private GroupBox logoGroupBox;
    private Button secondSeriesHelpButton;
    private CheckBox secondSeriesCheckBox;
    private Label logoStatusLabel;
    private Button removeLogoButton;
    private Label decimalsLabel;
    private Button decimalsHelpButton;
    private ComboBox decimalsComboBox;
    private GroupBox companyGroupBox;
    private TextBox companyAddressTextBox;
    private Label footerLabel;
    private TextBox footerTextBox;
    private Label companyInfoLabel;
    private Label headerLabel;
    private TextBox headerTextBox;
    private Button saveButton;
    private Panel savePanel;
    private Label noteLabel;
    private TextBox noteTextBox;
    private Panel mainPanel;
    private Label restrictedLabel;
    private TabControl tabControl;
    private TabPage generalTab;
    private TabPage documentsTab;
    private TabPage numberingTab;
    private Label documentsTitleLabel;
    private GroupBox secondSeriesGroupBox;
    private Label secondNumberLabel;
    private TextBox secondNumberTextBox;
    private Label numberingTitleLabel;
    private TabPage currenciesTab;
    private Label currencyNoticeLabel;
    private Button addCurrencyButton;
    private DataGridView currencyGrid;
    private GroupBox currencyGroupBox;
    private ContextMenuStrip currencyMenu;
    private ToolStripMenuItem deleteCurrencyMenuItem;
    private Label defaultRateLabel;
    private Button currencyExtraButton;
    private GroupBox contactGroupBox;
    private GroupBox outputGroupBox;
    private GroupBox spareGroupBox;
    private GroupBox currencyHelpGroupBox;
    private GroupBox mainSeriesGroupBox;
    private Button mainSeriesHelpButton;
    private CheckBox mainOptionCheckBox;
    private CheckBox mainSeriesCheckBox;
    private CheckBox secondOptionCheckBox;
    private TabPage permissionsTab;
    private DataGridView permissionsGrid;
    private ListBox permissionPicker;
    private CheckBox mainExtraCheckBox;
    private GroupBox thirdSeriesGroupBox;
    private CheckBox thirdExtraCheckBox;
    private CheckBox thirdOptionCheckBox;
    private Label thirdNumberLabel;
    private TextBox thirdNumberTextBox;
    private CheckBox thirdSeriesCheckBox;
    private Button thirdSeriesHelpButton;
    private CheckBox secondExtraCheckBox;
    private Button thirdFlagHelpButton;
    private CheckBox thirdFlagCheckBox;
    private Label mainNumberLabel;
    private TextBox mainNumberTextBox;
    private Label displayLabel;
    private Button displayHelpButton;
    private ComboBox displayComboBox;
    private GroupBox fourthSeriesGroupBox;
    private Label fourthNumberLabel;
    private TextBox fourthNumberTextBox;
    private CheckBox fourthExtraCheckBox;
    private Button fourthSeriesHelpButton;
    private CheckBox fourthOptionCheckBox;
    private CheckBox fourthSeriesCheckBox;
    private Button numberingExtraButton;
    private CheckBox numberingExtraCheckBox;
    private Label companyTitleLabel;
    private TextBox companyReferenceTextBox;
    private Button showCurrencyNoticeButton;
    private Label currencyHelpLabel;
    private Button contactSecondHelpButton;
    private Button contactHelpButton;
    private CheckBox contactEnabledCheckBox;
    private Label contactSecondLabel;
    private TextBox contactSecondTextBox;
    private Label contactLabel;
    private TextBox contactTextBox;
    private CheckBox mainFlagCheckBox;
    private Button outputHelpButton;
    private CheckBox outputEnabledCheckBox;
    private Label outputOptionsLabel;
    private RadioButton outputAlternativeRadioButton;
    private RadioButton outputStandardRadioButton;
    private Panel outputOptionsPanel;
    private Button intervalHelpButton;
    private Label intervalLabel;
    private ComboBox intervalComboBox;
    /// <summary>
    /// Codes of currency rows whose edit ended without a duplicate. After a currency save attempt,
    /// each code is passed to AppHelpers.AfterCurrencyRateChange.
    /// </summary>
    private List<string> changedCurrencies = new List<string>();
    /// <summary>
    /// Code of the default currency, taken from profile.Notes. LoadCurrencies puts the row with
    /// this code at index 0.
    /// </summary>
    private string defaultCurrency = string.Empty;
    /// <summary>
    /// One array of eleven strings per user. Index 0 is the user name and indexes 1 to 10 match
    /// permissionsGrid columns 1 to 10. The list index equals the grid row, so the list and the
    /// grid must keep the same order.
    /// </summary>
    private List<string[]> permissions = new List<string[]>();

    /// <summary>
    /// Builds the controls. When AppHelpers.cwa is false it replaces the company title and blanks
    /// the restricted label; LoadTimer_Tick removes two tabs under the same condition.
    /// </summary>
    public CacheSettingsPanel()
    {
        InitializeComponent();
        sharedButton = AppHelpers.MainButton;
        if (!AppHelpers.cwa)
        {
            companyTitleLabel.Text = StringDecoder.Lookup(-1692134673);
            restrictedLabel.Text = string.Empty;
        }
    }

    /// <summary>
    /// True while any of the 27 change flags is set. ResetChangeFlags clears the same 27, so
    /// callers can use this to tell whether unsaved edits exist.
    /// </summary>
    public bool HasPendingChanges()
    {
        return mainNumberChanged || secondNumberChanged || thirdNumberChanged || fourthNumberChanged || mainOptionChanged ||
            secondOptionChanged || thirdOptionChanged || fourthOptionChanged || companyChanged || footerChanged || noteChanged ||
            headerChanged || contactChanged || firstRateChanged || logoChanged || secondRateChanged || currenciesChanged ||
            permissionsChanged || mainFlagChanged || mainExtraChanged || secondExtraChanged || thirdExtraChanged ||
            thirdFlagChanged || outputModeChanged || decimalsChanged || displayChanged || intervalChanged;
    }

    /// <summary>
    /// Validates the input, then writes every flagged setting inside one transaction on a new
    /// connection. On commit the flags are cleared and the save button is hidden. On an exception
    /// the transaction is rolled back, all flags except currenciesChanged keep their state, and the
    /// save button stays visible so the user can try again.
    /// </summary>
    private void SaveButton_Click(object sender, EventArgs e)
    {
        // Written into the contact statement as 'Y' or 'N', following the enabled check box.
        char contactFlag = 'N';
        // Set as soon as the currency block starts, so the reload after the try block also runs
        // when a later statement fails.
        bool reloadCurrencies = false;
        // A blank or all-space company name stops the save before anything is written and brings
        // the first tab to the front.
        if (companyNameTextBox.Text.Trim() == string.Empty)
        {
            tabControl.SelectedIndex = 0;
            MessageBox.Show(StringDecoder.Lookup(-1692134664), StringDecoder.Lookup(-1692134766));
            return;
        }

        // Codes are checked only when the currency grid was edited. CurrencyCodesValid requires
        // exactly three letters A to Z in every row.
        if (currenciesChanged && !CurrencyCodesValid())
        {
            MessageBox.Show(StringDecoder.Lookup(-1692134746), StringDecoder.Lookup(-1692134766));
            return;
        }

        // Places the busy indicator over the save button. The panel at (750, 0) plus the button
        // offset (3, 363) gives (753, 363) in this control's coordinates.
        Point progressLocation = savePanel.Location;
        progressLocation.Y += saveButton.Top;
        progressLocation.X += saveButton.Left;
        AppHelpers.ShowBusyIndicator(this, 5, progressLocation);
        // Lets the indicator paint before the database work blocks the UI thread.
        Application.DoEvents();
        int parsed = -1;
        int mainNumber = 0;
        int secondNumber = 0;
        int thirdNumber = 0;
        int fourthNumber = 0;
        // The series' next free number acts as a floor. TryParse leaves 0 for text it cannot
        // parse, so an empty box shows the second message. For example, with a next number of 120,
        // a box holding 0100 shows the first message and is reset to 0120. For this series the
        // save then goes on.
        if (mainNumberChanged)
        {
            mainNumber = AppHelpers.NextMainSeriesNumber();
            parsed = -1;
            int.TryParse(mainNumberTextBox.Text, out parsed);
            if (parsed < mainNumber)
            {
                if (parsed > 0)
                {
                    MessageBox.Show(StringDecoder.Lookup(-1692134433), StringDecoder.Lookup(-1692134766));
                }
                else
                {
                    MessageBox.Show(StringDecoder.Lookup(-1692135394), StringDecoder.Lookup(-1692134766));
                }

                mainNumberTextBox.Text = mainNumber.ToString().PadLeft(4, '0');
            }
            else
            {
                mainNumber = parsed;
            }
        }

        // Applies the same floor check to the second series, but a number below the floor ends the
        // save after the busy indicator is hidden. With the series unchecked the number is -1.
        if (secondNumberChanged)
        {
            if (secondSeriesCheckBox.Checked)
            {
                secondNumber = AppHelpers.NextOrderNumber();
                parsed = -1;
                int.TryParse(secondNumberTextBox.Text, out parsed);
                if (parsed < secondNumber)
                {
                    if (parsed > 0)
                    {
                        MessageBox.Show(StringDecoder.Lookup(-1692135060), StringDecoder.Lookup(-1692134766));
                    }
                    else
                    {
                        MessageBox.Show(StringDecoder.Lookup(-1692135022), StringDecoder.Lookup(-1692134766));
                    }

                    secondNumberTextBox.Text = secondNumber.ToString().PadLeft(4, '0');
                    AppHelpers.HideBusy(this, 1);
                    return;
                }

                secondNumber = parsed;
            }
            else
            {
                secondNumber = -1;
            }
        }

        // Checks the third series only while its box is checked. A number below the floor also
        // ends the save here.
        if (thirdNumberChanged && thirdSeriesCheckBox.Checked)
        {
            thirdNumber = AppHelpers.NextThirdSeriesNumber();
            parsed = -1;
            int.TryParse(thirdNumberTextBox.Text, out parsed);
            if (parsed < thirdNumber)
            {
                if (parsed > 0)
                {
                    MessageBox.Show(StringDecoder.Lookup(-1692133652), StringDecoder.Lookup(-1692134766));
                }
                else
                {
                    MessageBox.Show(StringDecoder.Lookup(-1692133549), StringDecoder.Lookup(-1692134766));
                }

                thirdNumberTextBox.Text = thirdNumber.ToString().PadLeft(4, '0');
                AppHelpers.HideBusy(this, 1);
                return;
            }

            thirdNumber = parsed;
        }

        // The fourth series behaves like the main series: a low number resets the box and the save
        // goes on. With the series unchecked the number is -1.
        if (fourthNumberChanged)
        {
            if (fourthSeriesCheckBox.Checked)
            {
                fourthNumber = AppHelpers.GetNextPlanNumber();
                parsed = -1;
                int.TryParse(fourthNumberTextBox.Text, out parsed);
                if (parsed < fourthNumber)
                {
                    if (parsed > 0)
                    {
                        MessageBox.Show(StringDecoder.Lookup(-1692133488), StringDecoder.Lookup(-1692134185));
                    }
                    else
                    {
                        MessageBox.Show(StringDecoder.Lookup(-1692134156), StringDecoder.Lookup(-1692134185));
                    }

                    fourthNumberTextBox.Text = fourthNumber.ToString().PadLeft(4, '0');
                }
                else
                {
                    fourthNumber = parsed;
                }
            }
            else
            {
                fourthNumber = -1;
            }
        }

        // Every statement below shares this command and its transaction, so either all flagged
        // settings are stored or, after an exception, none are.
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        command.Transaction = connection.BeginTransaction();
        try
        {
            // separator goes between values and closing after the last value in the second
            // statement of several blocks below.
            string separator = StringDecoder.Lookup(-1692024228);
            string closing = StringDecoder.Lookup(-1692024234);
            if (companyChanged)
            {
                // The fixed text is appended before Lines is read, and the statement reads
                // Lines[0] through Lines[7], so the box must yield eight lines at this point. The
                // box text is trimmed again once the statements have run.
                companyAddressTextBox.Text += StringDecoder.Lookup(-1692133938);
                string[] lines = companyAddressTextBox.Lines;
                command.CommandText = StringDecoder.Lookup(-1692133929) + AppHelpers.EscapeSql(companyNameTextBox.Text) +
                    StringDecoder.Lookup(-1692133902) + AppHelpers.EscapeSql(lines[0]) +
                    StringDecoder.Lookup(-1692133991) + AppHelpers.EscapeSql(lines[1]) +
                    StringDecoder.Lookup(-1692133980) + AppHelpers.EscapeSql(lines[2]) +
                    StringDecoder.Lookup(-1692133965) + AppHelpers.EscapeSql(lines[3]) +
                    StringDecoder.Lookup(-1692136866) + AppHelpers.EscapeSql(lines[4]) +
                    StringDecoder.Lookup(-1692136859) + AppHelpers.EscapeSql(lines[5]) +
                    StringDecoder.Lookup(-1692136848) + AppHelpers.EscapeSql(lines[6]) +
                    StringDecoder.Lookup(-1692136929) + AppHelpers.EscapeSql(lines[7]) +
                    StringDecoder.Lookup(-1692136918) + AppHelpers.EscapeSql(companyReferenceTextBox.Text) +
                    StringDecoder.Lookup(-1692136910) + AppHelpers.ToSqlDate(AppHelpers.GetServerTime()) +
                    StringDecoder.Lookup(-1692136741);
                // When the first statement affects no row, a second statement built from the same
                // name, address lines and reference runs instead.
                if (command.ExecuteNonQuery() < 1)
                {
                    command.CommandText = StringDecoder.Lookup(-1692136736) + AppHelpers.EscapeSql(companyNameTextBox.Text) +
                        separator + AppHelpers.EscapeSql(lines[0]) +
                        separator + AppHelpers.EscapeSql(lines[1]) +
                        separator + AppHelpers.EscapeSql(lines[2]) +
                        separator + AppHelpers.EscapeSql(lines[3]) +
                        separator + AppHelpers.EscapeSql(lines[4]) +
                        separator + AppHelpers.EscapeSql(lines[5]) +
                        separator + AppHelpers.EscapeSql(lines[6]) +
                        separator + AppHelpers.EscapeSql(lines[7]) +
                        separator + AppHelpers.EscapeSql(companyReferenceTextBox.Text) + closing;
                    command.ExecuteNonQuery();
                }

                companyAddressTextBox.Text = companyAddressTextBox.Text.Trim();
            }

            // All four series numbers are read again from their boxes here, replacing the values
            // from the checks above. They are stored in one statement whether or not their flags
            // are set. A checked series below 1 becomes 1 and an unchecked series becomes -1; for
            // example, a third box of 0000 gives 1, and a second series that is off gives -1.
            mainNumber = (int)AppHelpers.ParseNumber(mainNumberTextBox.Text);
            if (mainNumber < 1)
            {
                mainNumber = 1;
            }

            secondNumber = -1;
            if (secondSeriesCheckBox.Checked)
            {
                secondNumber = (int)AppHelpers.ParseNumber(secondNumberTextBox.Text);
                if (secondNumber < 1)
                {
                    secondNumber = 1;
                }
            }

            thirdNumber = -1;
            if (thirdSeriesCheckBox.Checked)
            {
                thirdNumber = (int)AppHelpers.ParseNumber(thirdNumberTextBox.Text);
                if (thirdNumber < 1)
                {
                    thirdNumber = 1;
                }
            }

            fourthNumber = -1;
            if (fourthSeriesCheckBox.Checked)
            {
                fourthNumber = (int)AppHelpers.ParseNumber(fourthNumberTextBox.Text);
                if (fourthNumber < 1)
                {
                    fourthNumber = 1;
                }
            }

            command.CommandText = StringDecoder.Lookup(-1692136585) + mainNumber + StringDecoder.Lookup(-1692136686) +
                secondNumber + StringDecoder.Lookup(-1692136641) + thirdNumber + StringDecoder.Lookup(-1692136504) +
                fourthNumber;
            command.ExecuteNonQuery();
            // The first statement runs whenever the contact settings changed. The second stores
            // both captions with 'Y' or 'N' between them, and the AppHelpers contact properties
            // are updated to match.
            if (contactChanged)
            {
                command.CommandText = StringDecoder.Lookup(-1692136491);
                command.ExecuteNonQuery();
                if (contactEnabledCheckBox.Checked)
                {
                    AppHelpers.ContactColumnVisible = true;
                    contactFlag = 'Y';
                }
                else
                {
                    AppHelpers.ContactColumnVisible = false;
                    contactFlag = 'N';
                }

                command.CommandText = StringDecoder.Lookup(-1692136556) + AppHelpers.EscapeSql(contactTextBox.Text) +
                    separator + contactFlag + separator + AppHelpers.EscapeSql(contactSecondTextBox.Text) + closing;
                command.ExecuteNonQuery();
                AppHelpers.ContactCaption = AppHelpers.EscapeSql(contactTextBox.Text);
                AppHelpers.ContactColumnHeader = AppHelpers.EscapeSql(contactSecondTextBox.Text);
            }

            if (mainOptionChanged)
            {
                command.CommandText = StringDecoder.Lookup(-1692137369);
                command.ExecuteNonQuery();
                // An option that is not shown is saved as off even if it is still checked: the box
                // shows under the conditions of LoadProfile and of its series box, tested here
                // rather than Visible, which is false while the box's tab is not selected.
                if (AppHelpers.cwa && AppHelpers.MultiCompany && mainOptionCheckBox.Checked)
                {
                    command.CommandText = StringDecoder.Lookup(-1692137433);
                    command.ExecuteNonQuery();
                    AppHelpers.MainSeriesCompanyPrefix = true;
                }
                else
                {
                    AppHelpers.MainSeriesCompanyPrefix = false;
                }
            }

            // As with the main option, the prefix is stored as on only when its series box is
            // checked, AppHelpers.MultiCompany is true and the option box is checked. The
            // AppHelpers property mirrors the result.
            if (secondOptionChanged)
            {
                command.CommandText = StringDecoder.Lookup(-1692137221);
                command.ExecuteNonQuery();
                if (secondSeriesCheckBox.Checked && AppHelpers.MultiCompany && secondOptionCheckBox.Checked)
                {
                    command.CommandText = StringDecoder.Lookup(-1692137285);
                    command.ExecuteNonQuery();
                    AppHelpers.UseCompanyPrefix = true;
                }
                else
                {
                    AppHelpers.UseCompanyPrefix = false;
                }
            }

            // Applies the same rule to the third series option and
            // AppHelpers.ThirdSeriesCompanyPrefix.
            if (thirdOptionChanged)
            {
                command.CommandText = StringDecoder.Lookup(-1692137201);
                command.ExecuteNonQuery();
                if (thirdSeriesCheckBox.Checked && AppHelpers.MultiCompany && thirdOptionCheckBox.Checked)
                {
                    command.CommandText = StringDecoder.Lookup(-1692137010);
                    command.ExecuteNonQuery();
                    AppHelpers.ThirdSeriesCompanyPrefix = true;
                }
                else
                {
                    AppHelpers.ThirdSeriesCompanyPrefix = false;
                }
            }

            // Applies the same rule to the fourth series option and
            // AppHelpers.FourthSeriesCompanyPrefix.
            if (fourthOptionChanged)
            {
                command.CommandText = StringDecoder.Lookup(-1692137059);
                command.ExecuteNonQuery();
                if (fourthSeriesCheckBox.Checked && AppHelpers.MultiCompany && fourthOptionCheckBox.Checked)
                {
                    command.CommandText = StringDecoder.Lookup(-1692135844);
                    command.ExecuteNonQuery();
                    AppHelpers.FourthSeriesCompanyPrefix = true;
                }
                else
                {
                    AppHelpers.FourthSeriesCompanyPrefix = false;
                }
            }

            if (firstRateChanged)
            {
                command.CommandText = StringDecoder.Lookup(-1692135917);
                command.ExecuteNonQuery();
                // The rate text passes through AppHelpers.ToSqlNumber before it goes into the SQL. The
                // name passes through AppHelpers.EscapeSql, like the other text values.
                command.CommandText = StringDecoder.Lookup(-1692135722) + AppHelpers.ToSqlNumber(rateValueTextBox.Text) +
                    StringDecoder.Lookup(-1692135606) + AppHelpers.EscapeSql(rateNameTextBox.Text.Trim()) +
                    StringDecoder.Lookup(-1692135590);
                command.ExecuteNonQuery();
            }

            // The first statement runs on any logo change; the second runs only when a path
            // remains. Removing the logo therefore leaves only the first statement.
            if (logoChanged)
            {
                command.CommandText = StringDecoder.Lookup(-1692135553);
                command.ExecuteNonQuery();
                if (logoPathTextBox.Text.Trim() != string.Empty)
                {
                    command.CommandText = StringDecoder.Lookup(-1692135642) + AppHelpers.EscapeSql(logoPathTextBox.Text.Trim()) +
                        StringDecoder.Lookup(-1692135522);
                    command.ExecuteNonQuery();
                }
            }

            // The active check box chooses which of two fixed values is stored. The rate text
            // passes through ToSqlNumber, as the first rate does.
            if (secondRateChanged)
            {
                string activeValue = StringDecoder.Lookup(-1692015809);
                if (!secondRateActiveCheckBox.Checked)
                {
                    activeValue = StringDecoder.Lookup(-1692013106);
                }

                command.CommandText = StringDecoder.Lookup(-1692135504);
                command.ExecuteNonQuery();
                command.CommandText = StringDecoder.Lookup(-1692136333) + AppHelpers.EscapeSql(secondRateNameTextBox.Text) +
                    separator + AppHelpers.ToSqlNumber(secondRateValueTextBox.Text) + separator + activeValue +
                    StringDecoder.Lookup(-1692136221);
                command.ExecuteNonQuery();
            }

            // Text longer than 250 characters is cut to 250 in the box itself before saving, so
            // the screen shows what is stored.
            if (footerChanged)
            {
                if (footerTextBox.Text.Length > 250)
                {
                    footerTextBox.Text = footerTextBox.Text.Substring(0, 250);
                }

                command.CommandText = StringDecoder.Lookup(-1692136319);
                command.ExecuteNonQuery();
                command.CommandText = StringDecoder.Lookup(-1692136120) + AppHelpers.EscapeSql(footerTextBox.Text) + closing;
                command.ExecuteNonQuery();
            }

            // Applies the same 250-character cut and runs the same two statements for the header
            // text.
            if (headerChanged)
            {
                if (headerTextBox.Text.Length > 250)
                {
                    headerTextBox.Text = headerTextBox.Text.Substring(0, 250);
                }

                command.CommandText = StringDecoder.Lookup(-1692136186);
                command.ExecuteNonQuery();
                command.CommandText = StringDecoder.Lookup(-1692135991) + AppHelpers.EscapeSql(headerTextBox.Text) + closing;
                command.ExecuteNonQuery();
            }

            // Applies the same 250-character cut and runs the same two statements for the note
            // text.
            if (noteChanged)
            {
                if (noteTextBox.Text.Length > 250)
                {
                    noteTextBox.Text = noteTextBox.Text.Substring(0, 250);
                }

                command.CommandText = StringDecoder.Lookup(-1692136057);
                command.ExecuteNonQuery();
                command.CommandText = StringDecoder.Lookup(-1692138935) + AppHelpers.EscapeSql(noteTextBox.Text) + closing;
                command.ExecuteNonQuery();
            }

            // For each of the three Extra boxes, the second statement runs only while the box is
            // checked, and the matching AppHelpers timestamp property is set to the box state.
            if (secondExtraChanged)
            {
                command.CommandText = StringDecoder.Lookup(-1692139002);
                command.ExecuteNonQuery();
                if (secondExtraCheckBox.Checked)
                {
                    command.CommandText = StringDecoder.Lookup(-1692138809);
                    command.ExecuteNonQuery();
                }

                AppHelpers.PrintTimestamp = secondExtraCheckBox.Checked;
            }

            if (mainExtraChanged)
            {
                command.CommandText = StringDecoder.Lookup(-1692138855);
                command.ExecuteNonQuery();
                if (mainExtraCheckBox.Checked)
                {
                    command.CommandText = StringDecoder.Lookup(-1692138658);
                    command.ExecuteNonQuery();
                }

                AppHelpers.MainSeriesPrintTimestamp = mainExtraCheckBox.Checked;
            }

            // The two Flag boxes work the other way round: their second statement runs only when
            // the box is unchecked.
            if (mainFlagChanged)
            {
                command.CommandText = StringDecoder.Lookup(-1692138736);
                command.ExecuteNonQuery();
                if (!mainFlagCheckBox.Checked)
                {
                    command.CommandText = StringDecoder.Lookup(-1692138541);
                    command.ExecuteNonQuery();
                }

                AppHelpers.MainSeriesNumberFromRecords = mainFlagCheckBox.Checked;
            }

            if (thirdExtraChanged)
            {
                command.CommandText = StringDecoder.Lookup(-1692138585);
                command.ExecuteNonQuery();
                if (thirdExtraCheckBox.Checked)
                {
                    command.CommandText = StringDecoder.Lookup(-1692139417);
                    command.ExecuteNonQuery();
                }

                AppHelpers.ThirdSeriesPrintTimestamp = thirdExtraCheckBox.Checked;
            }

            if (thirdFlagChanged)
            {
                command.CommandText = StringDecoder.Lookup(-1692139464);
                command.ExecuteNonQuery();
                if (!thirdFlagCheckBox.Checked)
                {
                    command.CommandText = StringDecoder.Lookup(-1692139276);
                    command.ExecuteNonQuery();
                }

                AppHelpers.ThirdSeriesNumberFromRecords = thirdFlagCheckBox.Checked;
            }

            // The decimals choice is clamped to 2 through 5 and becomes the number format: the
            // fixed prefix plus digits minus 2 '#' characters. A choice of 5 adds three, 2 adds
            // none, and a value below 2 is treated as 2.
            if (decimalsChanged)
            {
                int digits = (int)AppHelpers.ParseNumber(decimalsComboBox.Text ?? string.Empty);
                if (digits < 2)
                {
                    digits = 2;
                }

                if (digits > 5)
                {
                    digits = 5;
                }

                command.CommandText = StringDecoder.Lookup(-1692139195);
                command.ExecuteNonQuery();
                command.CommandText = StringDecoder.Lookup(-1692139259) + digits + StringDecoder.Lookup(-1692139014);
                command.ExecuteNonQuery();
                AppHelpers.NumberFormat = StringDecoder.Lookup(-1692013114) + string.Empty.PadRight(digits - 2, '#');
            }

            // Intervals outside 500 to 5000 are replaced by 1000; for example, both 250 and 6000
            // become 1000. The result is stored and copied to AppHelpers.cxr.
            if (intervalChanged)
            {
                int interval = (int)AppHelpers.ParseNumber(intervalComboBox.Text ?? string.Empty);
                if (interval < 500 || interval > 5000)
                {
                    interval = 1000;
                }

                command.CommandText = StringDecoder.Lookup(-1692139078);
                command.ExecuteNonQuery();
                command.CommandText = StringDecoder.Lookup(-1692137871) + interval + StringDecoder.Lookup(-1692137731);
                command.ExecuteNonQuery();
                AppHelpers.cxr = interval;
            }

            // Each grid row is stored by its code, with its name and rate: an update runs first,
            // then an insert when no row matched. Row 0 is the default currency and always gets
            // the fixed rate. Any other rate that formats to zero or less gets the same fixed
            // value.
            if (currenciesChanged)
            {
                reloadCurrencies = true;
                command.CommandText = StringDecoder.Lookup(-1692137831);
                command.ExecuteNonQuery();
                string code = string.Empty;
                string name = string.Empty;
                string rate = string.Empty;
                for (int row = 0; row < currencyGrid.RowCount; row++)
                {
                    code = AppHelpers.EscapeSql(string.Concat(currencyGrid[2, row].Value));
                    name = AppHelpers.EscapeSql(string.Concat(currencyGrid[3, row].Value));
                    if (row == 0)
                    {
                        rate = StringDecoder.Lookup(-1692017371);
                    }
                    else
                    {
                        // Formats the rate with the same pattern LoadCurrencies uses to display
                        // it.
                        rate = AppHelpers.FormatNumber(string.Concat(currencyGrid[4, row].Value), StringDecoder.Lookup(-1692137651));
                        if (AppHelpers.ParseNumber(rate) <= 0)
                        {
                            rate = StringDecoder.Lookup(-1692017371);
                        }
                    }

                    command.CommandText = StringDecoder.Lookup(-1692137663) + name + StringDecoder.Lookup(-1692137612) +
                        AppHelpers.ToSqlNumber(rate) + StringDecoder.Lookup(-1692137725) + AppHelpers.ToSqlDate(AppHelpers.GetServerTime()) +
                        StringDecoder.Lookup(-1692011735) + code + StringDecoder.Lookup(-1692021648);
                    if (command.ExecuteNonQuery() < 1)
                    {
                        command.CommandText = StringDecoder.Lookup(-1692137672) + code + separator + name +
                            StringDecoder.Lookup(-1692021324) + AppHelpers.ToSqlNumber(rate) + StringDecoder.Lookup(-1692137599);
                        command.ExecuteNonQuery();
                    }
                }

                // Stores the code in row 0 as the default currency. With no rows, defaultCode
                // stays empty.
                string defaultCode = string.Empty;
                if (currencyGrid.RowCount > 0)
                {
                    defaultCode = AppHelpers.EscapeSql(string.Concat(currencyGrid[2, 0].Value));
                }

                command.CommandText = StringDecoder.Lookup(-1692137574) + defaultCode + StringDecoder.Lookup(-1692021648);
                command.ExecuteNonQuery();
            }

            // Rewrites permissions from the in-memory list: one fixed statement runs first, then
            // one statement per entry with the upper-cased user name and its ten values in list
            // order.
            if (permissionsChanged)
            {
                command.CommandText = StringDecoder.Lookup(-1692138419);
                command.ExecuteNonQuery();
                foreach (string[] entry in permissions)
                {
                    command.CommandText = StringDecoder.Lookup(-1692138383) + AppHelpers.EscapeSql(entry[0].ToUpper()) +
                        separator + entry[1] + separator + entry[2] + separator + entry[3] + separator + entry[4] +
                        separator + entry[5] + separator + entry[6] + separator + entry[7] + separator + entry[8] +
                        separator + entry[9] + separator + entry[10] + closing;
                    command.ExecuteNonQuery();
                }
            }

            // Runs an update first and an insert when no row matched, as for the company. The
            // chosen text is copied to AppHelpers.cxq.
            if (displayChanged)
            {
                command.CommandText = StringDecoder.Lookup(-1692138288) + AppHelpers.EscapeSql(displayComboBox.Text) +
                    StringDecoder.Lookup(-1692136910) + AppHelpers.ToSqlDate(AppHelpers.GetServerTime()) + StringDecoder.Lookup(-1692138354);
                if (command.ExecuteNonQuery() < 1)
                {
                    command.CommandText = StringDecoder.Lookup(-1692138330) + AppHelpers.EscapeSql(displayComboBox.Text) + closing;
                    command.ExecuteNonQuery();
                }

                AppHelpers.cxq = displayComboBox.Text;
            }

            // The mode stays None, with the default value, unless output is enabled. When it is
            // enabled, the alternative radio button selects Alternative and anything else selects
            // Standard. The second statement runs only when output is enabled.
            if (outputModeChanged)
            {
                OutputMode mode = OutputMode.None;
                string modeValue = StringDecoder.Lookup(-1692138114);
                if (outputEnabledCheckBox.Checked)
                {
                    if (outputAlternativeRadioButton.Checked)
                    {
                        modeValue = StringDecoder.Lookup(-1692138125);
                        mode = OutputMode.Alternative;
                    }
                    else
                    {
                        modeValue = StringDecoder.Lookup(-1692138236);
                        mode = OutputMode.Standard;
                    }
                }

                command.CommandText = StringDecoder.Lookup(-1692138215);
                command.ExecuteNonQuery();
                if (outputEnabledCheckBox.Checked)
                {
                    command.CommandText = StringDecoder.Lookup(-1692138018) + modeValue + closing;
                    command.ExecuteNonQuery();
                }

                AppHelpers.SelectedOutputMode = mode;
            }

            // Flags are cleared only after the commit, so a failed save leaves them set and the
            // save button visible.
            command.Transaction.Commit();
            DatabaseHelper.CloseConnection(connection);
            ResetChangeFlags();
        }
        catch (Exception ex)
        {
            // currenciesChanged is cleared even on failure, while the other flags keep their
            // state. The rollback and close are wrapped so that an error there does not block the
            // message that follows.
            currenciesChanged = false;
            try
            {
                command.Transaction.Rollback();
                DatabaseHelper.CloseConnection(connection);
            }
            catch
            {
            }

            MessageBox.Show(StringDecoder.Lookup(-1692138089) + ex.Message, StringDecoder.Lookup(-1692134766));
        }

        // After a currency save attempt, rates and stock definitions are reloaded and each edited
        // code is passed on. The grid is then rebuilt from the database, which also clears
        // currenciesChanged.
        if (reloadCurrencies)
        {
            AppHelpers.ReloadCurrencyRates();
            AppHelpers.ReloadStockDefinitions();
            AppHelpers.SetWaitCursor(true);
            foreach (string code in changedCurrencies)
            {
                AppHelpers.AfterCurrencyRateChange(code);
            }

            LoadCurrencies();
            AppHelpers.SetWaitCursor(false);
        }

        // Hides the indicator on every path that reaches the end. The two early returns above hide
        // it themselves.
        AppHelpers.HideBusy(this, 1);
    }

    /// <summary>
    /// Clears the same 27 flags that HasPendingChanges reads and hides the save button. It runs
    /// after a commit and at the end of the initial load.
    /// </summary>
    private void ResetChangeFlags()
    {
        companyChanged = false;
        firstRateChanged = false;
        logoChanged = false;
        secondRateChanged = false;
        contactChanged = false;
        footerChanged = false;
        noteChanged = false;
        headerChanged = false;
        secondNumberChanged = false;
        mainNumberChanged = false;
        thirdNumberChanged = false;
        fourthNumberChanged = false;
        decimalsChanged = false;
        currenciesChanged = false;
        permissionsChanged = false;
        secondExtraChanged = false;
        mainExtraChanged = false;
        thirdExtraChanged = false;
        thirdFlagChanged = false;
        outputModeChanged = false;
        mainFlagChanged = false;
        displayChanged = false;
        mainOptionChanged = false;
        secondOptionChanged = false;
        thirdOptionChanged = false;
        fourthOptionChanged = false;
        intervalChanged = false;
        saveButton.Visible = false;
    }

    /// <summary>
    /// Starts the one-shot load timer so data is read after Load returns, and switches the tabs to
    /// owner drawing, which TabControl_DrawItem handles.
    /// </summary>
    private void CacheSettingsPanel_Load(object sender, EventArgs e)
    {
        BackColor = AppHelpers.PanelBackColor;
        loadTimer.Enabled = true;
        tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
        tabControl.Padding = new Point(15, 5);
        tabControl.DrawItem += TabControl_DrawItem;
        restrictedLabel.Font = new Font(Font, FontStyle.Bold);
        companyTitleLabel.Font = new Font(Font, FontStyle.Bold);
        documentsTitleLabel.Font = new Font(Font, FontStyle.Bold);
        numberingTitleLabel.Font = new Font(Font, FontStyle.Bold);
        AppHelpers.ApplyTheme(this);
    }

    /// <summary>
    /// Draws each tab label centered in its tab rectangle in black: bold for the selected tab, and
    /// in the event font otherwise.
    /// </summary>
    private void TabControl_DrawItem(object sender, DrawItemEventArgs e)
    {
        TabPage page = tabControl.TabPages[e.Index];
        using (SolidBrush brush = new SolidBrush(Color.Black))
        {
            Rectangle bounds = tabControl.GetTabRect(e.Index);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            if ((e.State & DrawItemState.Selected) != 0)
            {
                Font boldFont = new Font(tabControl.Font.Name, tabControl.Font.Size, FontStyle.Bold);
                e.Graphics.DrawString(page.Text, boldFont, brush, bounds, format);
            }
            else
            {
                e.Graphics.DrawString(page.Text, e.Font, brush, bounds, format);
            }
        }
    }

    /// <summary>
    /// Fills the three combo boxes, picks the decimals choice from the suffix of
    /// AppHelpers.NumberFormat, then reads every settings row and routes it by its key column.
    /// Controls whose key is absent keep their defaults: the Extra boxes stay unchecked, the third
    /// Flag box stays checked and output stays off.
    /// </summary>
    private void LoadSettings()
    {
        decimalsComboBox.Items.Clear();
        decimalsComboBox.Items.Add(StringDecoder.Lookup(-1692020880));
        decimalsComboBox.Items.Add(StringDecoder.Lookup(-1692124595));
        decimalsComboBox.Items.Add(StringDecoder.Lookup(-1692124603));
        decimalsComboBox.Items.Add(StringDecoder.Lookup(-1692124579));
        decimalsComboBox.Text = StringDecoder.Lookup(-1692124579);
        displayComboBox.Items.Clear();
        displayComboBox.Items.Add(StringDecoder.Lookup(-1692124587));
        displayComboBox.Items.Add(StringDecoder.Lookup(-1692124561));
        displayComboBox.Items.Add(StringDecoder.Lookup(-1692124575));
        displayComboBox.Items.Add(StringDecoder.Lookup(-1692124550));
        displayComboBox.Items.Add(StringDecoder.Lookup(-1692124657));
        displayComboBox.Items.Add(StringDecoder.Lookup(-1692124672));
        displayComboBox.Text = StringDecoder.Lookup(-1692124672);
        intervalComboBox.Items.Clear();
        intervalComboBox.Items.Add(StringDecoder.Lookup(-1692124561));
        intervalComboBox.Items.Add(StringDecoder.Lookup(-1692124575));
        intervalComboBox.Items.Add(StringDecoder.Lookup(-1692124657));
        intervalComboBox.Text = StringDecoder.Lookup(-1692124575);
        // The first matching suffix wins, and when none matches the last choice stays. A decimals
        // row read below replaces this choice.
        if (AppHelpers.NumberFormat.EndsWith(StringDecoder.Lookup(-1692124646)))
        {
            decimalsComboBox.Text = StringDecoder.Lookup(-1692020880);
        }
        else if (AppHelpers.NumberFormat.EndsWith(StringDecoder.Lookup(-1692124627)))
        {
            decimalsComboBox.Text = StringDecoder.Lookup(-1692124595);
        }
        else if (AppHelpers.NumberFormat.EndsWith(StringDecoder.Lookup(-1692124633)))
        {
            decimalsComboBox.Text = StringDecoder.Lookup(-1692124603);
        }
        else
        {
            decimalsComboBox.Text = StringDecoder.Lookup(-1692124579);
        }

        // Output starts off, and only a stored value equal to one of the two mode values turns it
        // back on.
        outputEnabledCheckBox.Checked = false;
        outputAlternativeRadioButton.Checked = false;
        outputStandardRadioButton.Checked = false;
        outputOptionsPanel.Enabled = false;
        string key = string.Empty;
        // Names the column in which most keys keep their main value.
        string valueColumn = StringDecoder.Lookup(-1692013404);
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        command.CommandText = StringDecoder.Lookup(-1692124616);
        IDataReader reader = command.ExecuteReader();
        while (reader.Read())
        {
            key = string.Concat(reader[StringDecoder.Lookup(-1692124454)]);
            if (key == StringDecoder.Lookup(-1692124437))
            {
                AppHelpers.ContactCaption = string.Concat(reader[valueColumn]);
                contactTextBox.Text = AppHelpers.ContactCaption;
                // The contact column is enabled only when the second column equals one fixed
                // value. The AppHelpers contact properties are filled at the same time as the
                // boxes.
                contactEnabledCheckBox.Checked = string.Concat(reader[StringDecoder.Lookup(-1692013252)]) == StringDecoder.Lookup(-1692015809);
                AppHelpers.ContactColumnHeader = string.Concat(reader[StringDecoder.Lookup(-1692013257)]);
                contactSecondTextBox.Text = AppHelpers.ContactColumnHeader;
            }
            else if (key == StringDecoder.Lookup(-1692124425))
            {
                rateValueTextBox.Text = AppHelpers.FormatNumber(string.Concat(reader[valueColumn]), StringDecoder.Lookup(-1692124275));
                rateNameTextBox.Text = string.Concat(reader[StringDecoder.Lookup(-1692013377)]);
            }
            else if (key == StringDecoder.Lookup(-1692124540))
            {
                secondRateNameTextBox.Text = string.Concat(reader[valueColumn]);
                secondRateValueTextBox.Text = AppHelpers.FormatNumber(string.Concat(reader[StringDecoder.Lookup(-1692013252)]), AppHelpers.NumberFormat);
                // Any value other than the off value counts as active.
                if (string.Concat(reader[StringDecoder.Lookup(-1692013257)]) == StringDecoder.Lookup(-1692013106))
                {
                    secondRateActiveCheckBox.Checked = false;
                }
                else
                {
                    secondRateActiveCheckBox.Checked = true;
                }
            }
            else if (key == StringDecoder.Lookup(-1692124527))
            {
                // A missing file leaves the picture empty and shows a status text. A file that
                // fails to load shows the exception message instead.
                logoPathTextBox.Text = string.Concat(reader[valueColumn]);
                try
                {
                    if (File.Exists(logoPathTextBox.Text))
                    {
                        logoPictureBox.Image = Image.FromFile(logoPathTextBox.Text);
                        logoStatusLabel.Visible = false;
                    }
                    else
                    {
                        logoStatusLabel.Visible = true;
                        logoStatusLabel.Text = StringDecoder.Lookup(-1692124285);
                    }
                }
                catch (Exception ex)
                {
                    logoStatusLabel.Text = ex.Message;
                }
            }
            else if (key == StringDecoder.Lookup(-1692124502))
            {
                // The stored digit count is parsed and shown as a whole number, replacing the
                // choice made from NumberFormat.
                decimalsComboBox.Text = ((int)AppHelpers.ParseNumber(string.Concat(reader[valueColumn]))).ToString();
            }
            else if (key == StringDecoder.Lookup(-1692124490))
            {
                // Any value other than the off value checks the box. LoadProfile, which runs next,
                // sets mainOptionCheckBox again, either from AppHelpers.MainSeriesCompanyPrefix or
                // to false.
                if (string.Concat(reader[valueColumn]) == StringDecoder.Lookup(-1692013106))
                {
                    mainOptionCheckBox.Checked = false;
                }
                else
                {
                    mainOptionCheckBox.Checked = true;
                }
            }
            else if (key == StringDecoder.Lookup(-1692124349))
            {
                if (string.Concat(reader[valueColumn]) == StringDecoder.Lookup(-1692013106))
                {
                    mainFlagCheckBox.Checked = false;
                }
                else
                {
                    mainFlagCheckBox.Checked = true;
                }
            }
            else if (key == StringDecoder.Lookup(-1692124305))
            {
                if (string.Concat(reader[valueColumn]) == StringDecoder.Lookup(-1692013106))
                {
                    secondOptionCheckBox.Checked = false;
                }
                else
                {
                    secondOptionCheckBox.Checked = true;
                }
            }
            else if (key == StringDecoder.Lookup(-1692124296))
            {
                // The Extra boxes are only ever checked here, never unchecked, and the matching
                // AppHelpers property is set along with them.
                if (string.Concat(reader[valueColumn]) == StringDecoder.Lookup(-1692015809))
                {
                    secondExtraCheckBox.Checked = true;
                    AppHelpers.PrintTimestamp = true;
                }
            }
            else if (key == StringDecoder.Lookup(-1692124406))
            {
                if (string.Concat(reader[valueColumn]) == StringDecoder.Lookup(-1692015809))
                {
                    mainExtraCheckBox.Checked = true;
                    AppHelpers.MainSeriesPrintTimestamp = true;
                }
            }
            else if (key == StringDecoder.Lookup(-1692124396))
            {
                if (string.Concat(reader[valueColumn]) == StringDecoder.Lookup(-1692015809))
                {
                    thirdExtraCheckBox.Checked = true;
                    AppHelpers.ThirdSeriesPrintTimestamp = true;
                }
            }
            else if (key == StringDecoder.Lookup(-1692124383))
            {
                // The third Flag box starts checked, so only the off value changes it, together
                // with AppHelpers.ThirdSeriesNumberFromRecords.
                if (string.Concat(reader[valueColumn]) == StringDecoder.Lookup(-1692013106))
                {
                    thirdFlagCheckBox.Checked = false;
                    AppHelpers.ThirdSeriesNumberFromRecords = false;
                }
            }
            else if (key == StringDecoder.Lookup(-1692124210))
            {
                try
                {
                    // Assigns the stored value as text. If the assignment throws, the default
                    // entry is used instead; the interval branch below works the same way.
                    displayComboBox.Text = string.Concat(reader[valueColumn]);
                }
                catch
                {
                    displayComboBox.Text = StringDecoder.Lookup(-1692124672);
                }
            }
            else if (key == StringDecoder.Lookup(-1692124198))
            {
                try
                {
                    intervalComboBox.Text = string.Concat(reader[valueColumn]);
                }
                catch
                {
                    intervalComboBox.Text = StringDecoder.Lookup(-1692124575);
                }
            }
            else if (key == StringDecoder.Lookup(-1692124189))
            {
                // Two separate tests: a standard value enables output with the standard button,
                // and an alternative value enables it with the alternative button.
                if (string.Concat(reader[valueColumn]) == StringDecoder.Lookup(-1692138236))
                {
                    outputOptionsPanel.Enabled = true;
                    outputEnabledCheckBox.Checked = true;
                    outputStandardRadioButton.Checked = true;
                    outputAlternativeRadioButton.Checked = false;
                }

                if (string.Concat(reader[valueColumn]) == StringDecoder.Lookup(-1692138125))
                {
                    outputOptionsPanel.Enabled = true;
                    outputEnabledCheckBox.Checked = true;
                    outputStandardRadioButton.Checked = false;
                    outputAlternativeRadioButton.Checked = true;
                }
            }
        }

        DatabaseHelper.CloseConnection(connection);
        // Without AppHelpers.cwa, the permissions tab is removed.
        if (!AppHelpers.cwa)
        {
            tabControl.TabPages.Remove(permissionsTab);
        }
    }

    /// <summary>
    /// Help buttons only show a fixed message and change no state.
    /// </summary>
    private void RateHelpButton_Click(object sender, EventArgs e)
    {
        AppHelpers.ShowMessageBox(this, StringDecoder.Lookup(-1692124992), StringDecoder.Lookup(-1692134766), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Runs once, because the timer disables itself first, and the panel is disabled while loading.
    /// LoadProfile must follow LoadSettings because it overwrites the main option box.
    /// ResetChangeFlags must come last because filling the controls raises the TextChanged and
    /// CheckedChanged handlers, which set flags.
    /// </summary>
    private void LoadTimer_Tick(object sender, EventArgs e)
    {
        loadTimer.Enabled = false;
        AppHelpers.SetWaitCursor(true);
        Enabled = false;
        if (!AppHelpers.cwa)
        {
            tabControl.TabPages.Remove(currenciesTab);
            tabControl.TabPages.Remove(permissionsTab);
        }

        // Lets the tab removal and the disabled state paint before the database reads.
        Application.DoEvents();
        LoadSettings();
        LoadProfile();
        LoadTexts();
        ResetChangeFlags();
        AppHelpers.SetWaitCursor(false);
        Enabled = true;
    }

    /// <summary>
    /// Every change handler follows this pattern: set the flag for its setting and show the save
    /// button.
    /// </summary>
    private void Company_Changed(object sender, EventArgs e)
    {
        companyChanged = true;
        saveButton.Visible = true;
    }

    private void Rate_Changed(object sender, EventArgs e)
    {
        firstRateChanged = true;
        saveButton.Visible = true;
    }

    /// <summary>
    /// Fills the company boxes from profile 1 and sets up the numbering controls. profile is
    /// assigned first because checking a series box below runs its CheckedChanged handler, which
    /// reads profile.
    /// </summary>
    private void LoadProfile()
    {
        profile = AppHelpers.GetProfile(1);
        companyNameTextBox.Text = profile.Label;
        string lineBreak = StringDecoder.Lookup(-1692016471);
        // The eight profile fields are joined with the lineBreak text and trimmed as a whole.
        // SaveButton_Click reads the box back as eight lines in the same order.
        companyAddressTextBox.Text = (profile.Description + lineBreak + profile.Street + lineBreak + profile.City +
            lineBreak + profile.Region + lineBreak + profile.PostalCode + lineBreak + profile.Country + lineBreak +
            profile.Phone + lineBreak + profile.Email).Trim();
        companyReferenceTextBox.Text = profile.Reference;
        if (companyReferenceTextBox.Text == string.Empty)
        {
            companyReferenceTextBox.Text = StringDecoder.Lookup(-1692124809);
        }

        // All series start unchecked with their number boxes hidden. Each series whose start value
        // is above 0 is checked again below, and its handler then fills and shows the box.
        secondSeriesCheckBox.Checked = false;
        thirdSeriesCheckBox.Checked = false;
        fourthSeriesCheckBox.Checked = false;
        secondNumberTextBox.Visible = false;
        secondNumberLabel.Visible = false;
        thirdNumberTextBox.Visible = false;
        thirdNumberLabel.Visible = false;
        fourthNumberTextBox.Visible = false;
        fourthNumberLabel.Visible = false;
        // Option boxes are shown only when both AppHelpers.cwa and MultiCompany are true, and they
        // then mirror the AppHelpers prefix properties. Otherwise they are hidden and cleared.
        if (AppHelpers.cwa && AppHelpers.MultiCompany)
        {
            mainOptionCheckBox.Visible = true;
            mainOptionCheckBox.Checked = AppHelpers.MainSeriesCompanyPrefix;
            secondOptionCheckBox.Visible = true;
            secondOptionCheckBox.Checked = AppHelpers.UseCompanyPrefix;
            thirdOptionCheckBox.Visible = true;
            thirdOptionCheckBox.Checked = AppHelpers.ThirdSeriesCompanyPrefix;
            fourthOptionCheckBox.Visible = true;
            fourthOptionCheckBox.Checked = AppHelpers.FourthSeriesCompanyPrefix;
        }
        else
        {
            mainOptionCheckBox.Visible = false;
            mainOptionCheckBox.Checked = false;
            secondOptionCheckBox.Visible = false;
            secondOptionCheckBox.Checked = false;
            thirdOptionCheckBox.Visible = false;
            thirdOptionCheckBox.Checked = false;
            fourthOptionCheckBox.Visible = false;
            fourthOptionCheckBox.Checked = false;
        }

        // The main series box shows the larger of the next sequence number and the profile start,
        // padded to four digits. For example, a next number of 37 with a start of 100 shows 0100.
        int mainNumber = AppHelpers.NextMainSeriesNumber();
        if (profile.MainSeriesStart > mainNumber)
        {
            mainNumber = profile.MainSeriesStart;
        }

        mainSeriesCheckBox.Checked = true;
        mainNumberTextBox.Text = mainNumber.ToString().PadLeft(4, '0');
        mainNumberTextBox.Visible = true;
        mainNumberLabel.Visible = true;
        if (profile.SecondSeriesStart > 0)
        {
            secondSeriesCheckBox.Checked = true;
        }

        if (profile.ThirdSeriesStart > 0)
        {
            thirdSeriesCheckBox.Checked = true;
        }

        if (profile.FourthSeriesStart > 0)
        {
            fourthSeriesCheckBox.Checked = true;
        }

        defaultCurrency = profile.Notes;
        contactTextBox.Text = AppHelpers.ContactCaption;
        contactSecondTextBox.Text = AppHelpers.ContactColumnHeader;
        contactEnabledCheckBox.Checked = AppHelpers.ContactColumnVisible;
    }

    /// <summary>
    /// A cancelled dialog leaves FileName empty and changes nothing. A file that loads sets the
    /// path, which raises LogoPath_Changed. A file that fails shows the error and clears the path,
    /// which also flags the logo as changed.
    /// </summary>
    private void BrowseLogoButton_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Filter = StringDecoder.Lookup(-1692124917);
        dialog.Title = StringDecoder.Lookup(-1692124876);
        dialog.ShowDialog();
        if (dialog.FileName == string.Empty)
        {
            return;
        }

        Cursor.Current = Cursors.WaitCursor;
        try
        {
            logoPictureBox.Image = Image.FromFile(dialog.FileName);
            logoPathTextBox.Text = dialog.FileName;
            logoStatusLabel.Visible = false;
        }
        catch (Exception ex)
        {
            logoStatusLabel.Text = ex.Message;
            logoStatusLabel.Visible = true;
            logoPathTextBox.Text = string.Empty;
        }

        Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Maps the sending radio button's name to a picture size mode. Any other name leaves the mode
    /// unchanged.
    /// </summary>
    private void SizeMode_CheckedChanged(object sender, EventArgs e)
    {
        string name = ((RadioButton)sender).Name;
        if (name == StringDecoder.Lookup(-1692124712))
        {
            logoPictureBox.SizeMode = PictureBoxSizeMode.Normal;
        }
        else if (name == StringDecoder.Lookup(-1692124699))
        {
            logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        }
        else if (name == StringDecoder.Lookup(-1692124687))
        {
            logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
        }
    }

    private void SecondRate_Changed(object sender, EventArgs e)
    {
        secondRateChanged = true;
        saveButton.Visible = true;
    }

    /// <summary>
    /// Checking a series fills its box with the larger of the sequence's next number and the
    /// profile value. The option box is shown only while the series is on and AppHelpers.MultiCompany is
    /// true.
    /// </summary>
    private void SecondSeriesCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (secondSeriesCheckBox.Checked)
        {
            AppHelpers.SetWaitCursor(true);
            int next = AppHelpers.NextOrderNumber();
            if (profile.SecondSeriesStart > next)
            {
                next = profile.SecondSeriesStart;
            }

            secondNumberTextBox.Text = next.ToString().PadLeft(4, '0');
            AppHelpers.SetWaitCursor(false);
        }

        secondNumberLabel.Visible = secondSeriesCheckBox.Checked;
        secondNumberTextBox.Visible = secondSeriesCheckBox.Checked;
        // Hiding the option here also means SaveButton_Click stores it as off.
        secondOptionCheckBox.Visible = secondSeriesCheckBox.Checked && AppHelpers.MultiCompany;
        saveButton.Visible = true;
    }

    /// <summary>
    /// Works like the second series handler, using NextThirdSeriesNumber and
    /// profile.ThirdSeriesStart.
    /// </summary>
    private void ThirdSeriesCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (thirdSeriesCheckBox.Checked)
        {
            AppHelpers.SetWaitCursor(true);
            int next = AppHelpers.NextThirdSeriesNumber();
            if (profile.ThirdSeriesStart > next)
            {
                next = profile.ThirdSeriesStart;
            }

            thirdNumberTextBox.Text = next.ToString().PadLeft(4, '0');
            AppHelpers.SetWaitCursor(false);
        }

        thirdNumberLabel.Visible = thirdSeriesCheckBox.Checked;
        thirdNumberTextBox.Visible = thirdSeriesCheckBox.Checked;
        thirdOptionCheckBox.Visible = thirdSeriesCheckBox.Checked && AppHelpers.MultiCompany;
        saveButton.Visible = true;
    }

    /// <summary>
    /// Works like the second series handler, using GetNextPlanNumber and profile.FourthSeriesStart.
    /// </summary>
    private void FourthSeriesCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (fourthSeriesCheckBox.Checked)
        {
            AppHelpers.SetWaitCursor(true);
            int next = AppHelpers.GetNextPlanNumber();
            if (profile.FourthSeriesStart > next)
            {
                next = profile.FourthSeriesStart;
            }

            fourthNumberTextBox.Text = next.ToString().PadLeft(4, '0');
            AppHelpers.SetWaitCursor(false);
        }

        fourthNumberLabel.Visible = fourthSeriesCheckBox.Checked;
        fourthNumberTextBox.Visible = fourthSeriesCheckBox.Checked;
        fourthOptionCheckBox.Visible = fourthSeriesCheckBox.Checked && AppHelpers.MultiCompany;
        saveButton.Visible = true;
    }

    /// <summary>
    /// After confirmation, the image and path are cleared. Clearing the path flags the logo change,
    /// and the save then runs only the first logo statement.
    /// </summary>
    private void RemoveLogoButton_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show(StringDecoder.Lookup(-1692124800), StringDecoder.Lookup(-1692134766), MessageBoxButtons.YesNo) != DialogResult.Yes)
        {
            return;
        }

        logoPictureBox.Image = null;
        logoPathTextBox.Text = string.Empty;
        logoStatusLabel.Text = StringDecoder.Lookup(-1692124760);
        logoStatusLabel.Visible = true;
    }

    private void LogoPath_Changed(object sender, EventArgs e)
    {
        logoChanged = true;
        saveButton.Visible = true;
    }

    private void SecondRateHelpButton_Click(object sender, EventArgs e)
    {
        AppHelpers.ShowMessageBox(this, StringDecoder.Lookup(-1692124743), StringDecoder.Lookup(-1692134766), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    private void SecondSeriesHelpButton_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.Lookup(-1692123321), StringDecoder.Lookup(-1692134766));
    }

    private void DecimalsHelpButton_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.Lookup(-1692123205), StringDecoder.Lookup(-1692134766));
    }

    private void Decimals_Changed(object sender, EventArgs e)
    {
        decimalsChanged = true;
        saveButton.Visible = true;
    }

    /// <summary>
    /// Allows digits, backspace (8) and the decimal separator in AppHelpers.DecimalSeparator. A second separator
    /// is dropped when the text already contains one.
    /// </summary>
    private void DecimalTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == 8 || char.IsNumber(e.KeyChar) || e.KeyChar == AppHelpers.DecimalSeparator)
        {
            if (e.KeyChar == AppHelpers.DecimalSeparator && ((TextBox)sender).Text.IndexOf(AppHelpers.DecimalSeparator) > -1)
            {
                e.KeyChar = '\0';
            }
        }
        else
        {
            e.KeyChar = '\0';
        }
    }

    private void Footer_Changed(object sender, EventArgs e)
    {
        footerChanged = true;
        saveButton.Visible = true;
    }

    private void Header_Changed(object sender, EventArgs e)
    {
        headerChanged = true;
        saveButton.Visible = true;
    }

    private void Note_Changed(object sender, EventArgs e)
    {
        noteChanged = true;
        saveButton.Visible = true;
    }

    private void SavePanel_LocationChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Header, footer and note texts come from the Key, Value and Note fields returned by
    /// AppHelpers.GetFooter. Setting them raises the change handlers, whose flags LoadTimer_Tick
    /// clears afterwards.
    /// </summary>
    private void LoadTexts()
    {
        Tagged texts;
        AppHelpers.GetFooter(out texts);
        headerTextBox.Text = texts.Key;
        footerTextBox.Text = texts.Value;
        noteTextBox.Text = texts.Note;
    }

    /// <summary>
    /// Used by the four series number boxes. Only backspace and the digits 0 to 9 get through; any
    /// other key is replaced by '\0'.
    /// </summary>
    private void NumberTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == 8)
        {
            return;
        }

        if (e.KeyChar < '0' || e.KeyChar > '9')
        {
            e.KeyChar = '\0';
        }
    }

    private void ThirdSeriesHelpButton_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.Lookup(-1692123805), StringDecoder.Lookup(-1692134766));
    }

    private void MainNumber_Changed(object sender, EventArgs e)
    {
        mainNumberChanged = true;
        saveButton.Visible = true;
    }

    private void SecondNumber_Changed(object sender, EventArgs e)
    {
        secondNumberChanged = true;
        saveButton.Visible = true;
    }

    private void ThirdNumber_Changed(object sender, EventArgs e)
    {
        thirdNumberChanged = true;
        saveButton.Visible = true;
    }

    private void FourthNumber_Changed(object sender, EventArgs e)
    {
        fourthNumberChanged = true;
        saveButton.Visible = true;
    }

    /// <summary>
    /// Rebuilds the seven-column currency grid from the database. Column 0 holds the hidden id, 1 a
    /// button cell that opens the row menu, 2 to 4 the code, name and rate, 5 an image marking the
    /// default, and 6 a hidden 1 or 0 used to sort the default to the top.
    /// </summary>
    private void LoadCurrencies()
    {
        currencyGrid.Rows.Clear();
        currencyGrid.ColumnCount = 7;
        currencyGrid.Columns[0].Visible = false;
        currencyGrid.Columns[1].HeaderText = string.Empty;
        currencyGrid.Columns[1].Width = 25;
        currencyGrid.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
        currencyGrid.Columns[2].HeaderText = StringDecoder.Lookup(-1692013862);
        currencyGrid.Columns[2].Width = 50;
        currencyGrid.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
        currencyGrid.Columns[3].HeaderText = StringDecoder.Lookup(-1692126626);
        currencyGrid.Columns[3].Width = 50;
        currencyGrid.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
        currencyGrid.Columns[4].HeaderText = StringDecoder.Lookup(-1692126611);
        currencyGrid.Columns[4].Width = 48;
        currencyGrid.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
        currencyGrid.Columns[6].Visible = false;
        currencyGrid.Columns[5].HeaderText = StringDecoder.Lookup(-1692126618);
        currencyGrid.Columns[5].Width = 50;
        currencyGrid.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        command.CommandText = StringDecoder.Lookup(-1692126604);
        IDataReader reader = command.ExecuteReader();
        int row = -1;
        int id = 0;
        string code = string.Empty;
        string name = string.Empty;
        string rate = string.Empty;
        while (reader.Read())
        {
            id = (int)reader[StringDecoder.Lookup(-1692126498)];
            code = string.Concat(reader[StringDecoder.Lookup(-1692011491)]);
            name = string.Concat(reader[StringDecoder.Lookup(-1692126483)]);
            rate = AppHelpers.FormatNumber(string.Concat(reader[StringDecoder.Lookup(-1692126468)]), StringDecoder.Lookup(-1692137651));
            // The row whose code equals defaultCurrency is inserted at index 0, and all others are
            // appended. row always equals the row count minus one, so Rows[row] after Add is the
            // new last row even after an insert at 0.
            if (defaultCurrency == string.Concat(reader[StringDecoder.Lookup(-1692011491)]))
            {
                currencyGrid.Rows.Insert(0);
                row++;
                currencyGrid.Rows[0].Cells[1] = new DataGridViewButtonCell();
                currencyGrid[1, 0].Value = StringDecoder.Lookup(-1692017393);
                currencyGrid[0, 0].Value = id;
                currencyGrid[2, 0].Value = code;
                currencyGrid[3, 0].Value = name;
                currencyGrid[4, 0].Value = rate;
                currencyGrid[6, 0].Value = 1;
                currencyGrid.Rows[0].Cells[5] = new DataGridViewImageCell();
                currencyGrid[5, 0].Value = ImageResources.GetPrinter();
            }
            else
            {
                currencyGrid.Rows.Add();
                row++;
                currencyGrid.Rows[row].Cells[1] = new DataGridViewButtonCell();
                currencyGrid[1, row].Value = StringDecoder.Lookup(-1692017393);
                currencyGrid[0, row].Value = id;
                currencyGrid[2, row].Value = code;
                currencyGrid[3, row].Value = name;
                currencyGrid[4, row].Value = rate;
                currencyGrid[6, row].Value = 0;
                currencyGrid.Rows[row].Cells[5] = new DataGridViewImageCell();
                currencyGrid[5, row].Value = ImageResources.GetTumbler();
            }
        }

        // Clears currenciesChanged because the grid now matches the database. The save button is
        // left as it was.
        currenciesChanged = false;
        DatabaseHelper.CloseConnection(connection);
        PositionDefaultRateLabel();
    }

    /// <summary>
    /// Covers the rate cell of row 0 with defaultRateLabel, one pixel smaller than the cell, since
    /// row 0's rate is replaced by a fixed value on save. With no rows, the label is hidden.
    /// </summary>
    private void PositionDefaultRateLabel()
    {
        if (currencyGrid.RowCount < 1)
        {
            defaultRateLabel.Visible = false;
            return;
        }

        defaultRateLabel.Visible = true;
        Rectangle cell = currencyGrid.GetCellDisplayRectangle(4, 0, true);
        defaultRateLabel.Left = cell.Left + currencyGrid.Left;
        defaultRateLabel.Top = cell.Top + currencyGrid.Top;
        defaultRateLabel.Width = cell.Width - 1;
        defaultRateLabel.Height = cell.Height - 1;
    }

    /// <summary>
    /// The currencies and permissions tabs reload from the database each time they are selected.
    /// This replaces the grid contents and, for currencies, clears currenciesChanged.
    /// </summary>
    private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (tabControl.SelectedTab == documentsTab)
        {
            return;
        }

        if (tabControl.SelectedTab == numberingTab)
        {
            return;
        }

        if (tabControl.SelectedTab == currenciesTab)
        {
            LoadCurrencies();
            return;
        }

        if (tabControl.SelectedTab == permissionsTab)
        {
            LoadPermissions();
            ShowPermissions();
        }
    }

    /// <summary>
    /// A new row can be added only while every existing code passes CurrencyCodesValid, so a blank
    /// row must be filled before another is added. A row added to an empty grid gets the default
    /// image.
    /// </summary>
    private void AddCurrencyButton_Click(object sender, EventArgs e)
    {
        if (!CurrencyCodesValid())
        {
            MessageBox.Show(StringDecoder.Lookup(-1692126579), StringDecoder.Lookup(-1692134766));
            return;
        }

        currencyGrid.Rows.Add();
        int row = currencyGrid.RowCount - 1;
        currencyGrid.Rows[row].Cells[1] = new DataGridViewButtonCell();
        currencyGrid[1, row].Value = StringDecoder.Lookup(-1692017393);
        currencyGrid[6, row].Value = 0;
        currencyGrid.Rows[row].Cells[5] = new DataGridViewImageCell();
        if (row == 0)
        {
            currencyGrid[5, row].Value = ImageResources.GetPrinter();
        }
        else
        {
            currencyGrid[5, row].Value = ImageResources.GetTumbler();
        }

        PositionDefaultRateLabel();
        Currencies_Changed(null, null);
    }

    private void Currencies_Changed(object sender, EventArgs e)
    {
        currenciesChanged = true;
        saveButton.Visible = true;
    }

    /// <summary>
    /// Starting any cell edit already marks the currencies as changed.
    /// </summary>
    private void CurrencyGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        Currencies_Changed(null, null);
    }

    /// <summary>
    /// Rejects a value that already appears as a code in another row: the message names the value
    /// and the edited row's code is cleared. Otherwise the current row's code is added to
    /// changedCurrencies once.
    /// </summary>
    private void CurrencyGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex < 0)
        {
            return;
        }

        string value = string.Concat(currencyGrid[e.ColumnIndex, e.RowIndex].Value).Trim();
        for (int row = 0; row < currencyGrid.RowCount; row++)
        {
            if (row != e.RowIndex && string.Concat(currencyGrid[2, row].Value) == value)
            {
                MessageBox.Show(value + StringDecoder.Lookup(-1692127121), StringDecoder.Lookup(-1692134766));
                currencyGrid[2, e.RowIndex].Value = string.Empty;
                return;
            }
        }

        string code = string.Concat(currencyGrid[2, currencyGrid.CurrentRow.Index].Value);
        // Each edited code is recorded once. SaveButton_Click passes the list to AppHelpers.AfterCurrencyRateChange
        // after a currency save.
        if (changedCurrencies.IndexOf(code) < 0)
        {
            changedCurrencies.Add(code);
        }
    }

    /// <summary>
    /// Every row must hold exactly three characters from A to Z, so lower case, digits or an empty
    /// code fail. An empty grid passes.
    /// </summary>
    private bool CurrencyCodesValid()
    {
        bool valid = true;
        string code = string.Empty;
        for (int row = 0; row < currencyGrid.RowCount; row++)
        {
            code = string.Concat(currencyGrid[2, row].Value);
            if (code.Length == 3)
            {
                foreach (char letter in code)
                {
                    if (letter < 'A' || letter > 'Z')
                    {
                        valid = false;
                    }
                }
            }
            else
            {
                valid = false;
            }
        }

        return valid;
    }

    /// <summary>
    /// Clicking column 5 makes that row the default. All rows reset to 0 and the plain image, the
    /// clicked row gets 1 and the default image, and sorting column 6 descending moves it to row 0,
    /// where the save reads the default code. Clicking column 1 selects the row and shows the
    /// delete menu 10 pixels right of and below the pointer.
    /// </summary>
    private void CurrencyGrid_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex < 0)
        {
            return;
        }

        if (e.ColumnIndex == 5)
        {
            for (int row = 0; row < currencyGrid.RowCount; row++)
            {
                currencyGrid[6, row].Value = 0;
                currencyGrid[5, row].Value = ImageResources.GetTumbler();
            }

            currencyGrid[6, e.RowIndex].Value = 1;
            currencyGrid[5, e.RowIndex].Value = ImageResources.GetPrinter();
            currencyGrid.Sort(currencyGrid.Columns[6], ListSortDirection.Descending);
            Currencies_Changed(null, null);
            return;
        }

        if (e.ColumnIndex == 1)
        {
            currencyGrid.Rows[currencyGrid.CurrentRow.Index].Selected = true;
            currencyMenu.Show(MousePosition.X + 10, MousePosition.Y + 10);
        }
    }

    /// <summary>
    /// Removes the current row. Whichever row is first afterwards is saved as the default.
    /// </summary>
    private void DeleteCurrencyMenuItem_Click(object sender, EventArgs e)
    {
        currencyGrid.Rows.Remove(currencyGrid.CurrentRow);
        PositionDefaultRateLabel();
        Currencies_Changed(null, null);
    }

    private void CurrencyExtraButton_Click(object sender, EventArgs e)
    {
    }

    private void MainOption_Changed(object sender, EventArgs e)
    {
        mainOptionChanged = true;
        saveButton.Visible = true;
    }

    private void SecondOption_Changed(object sender, EventArgs e)
    {
        secondOptionChanged = true;
        saveButton.Visible = true;
    }

    private void ThirdOption_Changed(object sender, EventArgs e)
    {
        thirdOptionChanged = true;
        saveButton.Visible = true;
    }

    private void FourthOption_Changed(object sender, EventArgs e)
    {
        fourthOptionChanged = true;
        saveButton.Visible = true;
    }

    /// <summary>
    /// Reads settings rows into permissions, one entry per user. Each entry starts with an empty
    /// name and the default value in indexes 1 to 10. The key gets a fixed text appended, and rows
    /// whose first three characters differ from a fixed value are skipped. The user name is taken
    /// from index 4 onward.
    /// </summary>
    private void LoadPermissions()
    {
        permissions.Clear();
        IDbConnection connection = DatabaseHelper.Connect();
        IDbCommand command = DatabaseHelper.CreateCommand(connection);
        command.CommandText = StringDecoder.Lookup(-1692127223);
        IDataReader reader = command.ExecuteReader();
        string key = string.Empty;
        string userName = string.Empty;
        int flag = 0;
        int[] flagColumns =
        {
            -1692013252,
            -1692013257,
            -1692013377,
            -1692127039,
            -1692127016,
            -1692127021,
            -1692126998,
            -1692126979,
            -1692126988
        };
        while (reader.Read())
        {
            string[] entry = new string[11];
            entry[0] = string.Empty;
            for (int i = 1; i < entry.Length; i++)
            {
                entry[i] = StringDecoder.Lookup(-1692020880);
            }

            key = string.Concat(reader[StringDecoder.Lookup(-1692124454)], StringDecoder.Lookup(-1692127174));
            if (key.Substring(0, 3) != StringDecoder.Lookup(-1692127025))
            {
                continue;
            }

            userName = key.Substring(4).Trim();
            bool known = false;
            // Names are compared case-insensitively, and the first row read for a user wins.
            foreach (string[] existing in permissions)
            {
                if (userName.ToUpper() == existing[0].ToUpper())
                {
                    known = true;
                    break;
                }
            }

            if (known)
            {
                continue;
            }

            entry[0] = userName;
            // The nine flag columns are copied into indexes 2 to 10 only when the value column
            // holds the enabling value. Each index keeps the default unless its column parses to 0
            // or 1.
            if (string.Concat(reader[StringDecoder.Lookup(-1692013404)]) == StringDecoder.Lookup(-1692017347))
            {
                entry[1] = StringDecoder.Lookup(-1692017347);
                for (int i = 0; i < flagColumns.Length; i++)
                {
                    flag = (int)AppHelpers.ParseNumber(string.Concat(reader[StringDecoder.Lookup(flagColumns[i])]));
                    if (flag == 0 || flag == 1)
                    {
                        entry[i + 2] = flag.ToString();
                    }
                }
            }

            // The current Windows user's entry goes to index 0, which PermissionsGrid_CellClick
            // leaves uneditable by ignoring row 0.
            if (entry[0].ToUpper() == Environment.UserName.ToUpper())
            {
                permissions.Insert(0, entry);
            }
            else
            {
                permissions.Add(entry);
            }
        }

        DatabaseHelper.CloseConnection(connection);
    }

    /// <summary>
    /// Rebuilds an eleven-column, read-only grid with one row per permissions entry, with the user
    /// name as the row header.
    /// </summary>
    private void ShowPermissions()
    {
        permissionsGrid.Rows.Clear();
        permissionsGrid.ColumnCount = 11;
        permissionsGrid.ReadOnly = true;
        permissionsGrid.TopLeftHeaderCell.Value = StringDecoder.Lookup(-1692127090);
        permissionsGrid.Columns[0].Visible = false;
        permissionsGrid.Columns[1].HeaderText = StringDecoder.Lookup(-1692127101);
        permissionsGrid.Columns[2].HeaderText = StringDecoder.Lookup(-1692127081);
        permissionsGrid.Columns[3].HeaderText = StringDecoder.Lookup(-1692132217);
        permissionsGrid.Columns[4].HeaderText = StringDecoder.Lookup(-1692030206);
        permissionsGrid.Columns[5].HeaderText = StringDecoder.Lookup(-1692072578);
        permissionsGrid.Columns[6].HeaderText = StringDecoder.Lookup(-1692127061);
        permissionsGrid.Columns[7].HeaderText = StringDecoder.Lookup(-1692072739);
        permissionsGrid.Columns[8].HeaderText = StringDecoder.Lookup(-1692074955);
        permissionsGrid.Columns[9].HeaderText = StringDecoder.Lookup(-1692127048);
        permissionsGrid.Columns[10].HeaderText = StringDecoder.Lookup(-1692132093);
        if (permissions.Count > 0)
        {
            permissionsGrid.Rows.Add(permissions.Count);
        }

        for (int row = 0; row < permissionsGrid.Rows.Count; row++)
        {
            ShowPermissionRow(row);
        }

        AppHelpers.ApplyGridStyle(permissionsGrid, false);
    }

    /// <summary>
    /// When entry[1] parses to 0, column 1 shows one status text, and columns 2 to 10 map each of
    /// two known values to its own text and anything else to a third. Otherwise column 1 shows the
    /// other status and columns 2 to 10 are blank.
    /// </summary>
    private void ShowPermissionRow(int row)
    {
        string[] entry = permissions[row];
        permissionsGrid.Rows[row].HeaderCell.Value = entry[0];
        if ((int)AppHelpers.ParseNumber(entry[1]) == 0)
        {
            permissionsGrid[1, row].Value = StringDecoder.Lookup(-1692058202);
            for (int column = 2; column < 11; column++)
            {
                if (entry[column] == StringDecoder.Lookup(-1692017347))
                {
                    permissionsGrid[column, row].Value = StringDecoder.Lookup(-1692126903);
                }
                else if (entry[column] == StringDecoder.Lookup(-1692017371))
                {
                    permissionsGrid[column, row].Value = StringDecoder.Lookup(-1692126910);
                }
                else
                {
                    permissionsGrid[column, row].Value = StringDecoder.Lookup(-1692126894);
                }
            }

            return;
        }

        permissionsGrid[1, row].Value = StringDecoder.Lookup(-1692058237);
        permissionsGrid[2, row].Value = string.Empty;
        permissionsGrid[3, row].Value = string.Empty;
        permissionsGrid[4, row].Value = string.Empty;
        permissionsGrid[5, row].Value = string.Empty;
        permissionsGrid[6, row].Value = string.Empty;
        permissionsGrid[7, row].Value = string.Empty;
        permissionsGrid[8, row].Value = string.Empty;
        permissionsGrid[9, row].Value = string.Empty;
        permissionsGrid[10, row].Value = string.Empty;
    }

    /// <summary>
    /// Row 0 and header cells are ignored, and so are columns 2 and up in a row whose status hides
    /// the details. Column 1 offers two choices and the other columns three, in a list placed at
    /// the pointer and shifted left by its own width.
    /// </summary>
    private void PermissionsGrid_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        int column = e.ColumnIndex;
        int row = e.RowIndex;
        if (row < 1 || column < 0)
        {
            return;
        }

        if (column > 1 && string.Concat(permissionsGrid[1, row].Value) == StringDecoder.Lookup(-1692058237))
        {
            return;
        }

        permissionPicker.Items.Clear();
        if (column == 1)
        {
            permissionPicker.Items.Add(StringDecoder.Lookup(-1692058202));
            permissionPicker.Items.Add(StringDecoder.Lookup(-1692058237));
        }
        else
        {
            permissionPicker.Items.Add(StringDecoder.Lookup(-1692126903));
            permissionPicker.Items.Add(StringDecoder.Lookup(-1692126910));
            permissionPicker.Items.Add(StringDecoder.Lookup(-1692126894));
        }

        permissionPicker.Location = PointToClient(MousePosition);
        permissionPicker.Left -= permissionPicker.Width;
        permissionPicker.ClearSelected();
        permissionPicker.Visible = true;
        permissionPicker.Height = permissionPicker.PreferredHeight;
        permissionPicker.Focus();
    }

    private void PermissionPicker_Leave(object sender, EventArgs e)
    {
        permissionPicker.Visible = false;
    }

    /// <summary>
    /// Stores the picked list index as text in the cell's entry. In column 1, any index other than
    /// the enabling value is stored as the default value, so that column holds only the two values
    /// ShowPermissionRow tells apart.
    /// </summary>
    private void PermissionPicker_Click(object sender, EventArgs e)
    {
        int column = permissionsGrid.CurrentCell.ColumnIndex;
        int row = permissionsGrid.CurrentCell.RowIndex;
        permissions[row][column] = permissionPicker.SelectedIndex.ToString();
        if (column == 1 && permissions[row][column] != StringDecoder.Lookup(-1692017347))
        {
            permissions[row][column] = StringDecoder.Lookup(-1692020880);
        }

        ShowPermissionRow(permissionsGrid.CurrentRow.Index);
        permissionPicker.Visible = false;
        permissionsChanged = true;
        saveButton.Visible = true;
    }

    /// <summary>
    /// Gives each column 80 pixels as ShowPermissions creates the columns through ColumnCount.
    /// </summary>
    private void PermissionsGrid_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
    {
        e.Column.Width = 80;
    }

    /// <summary>
    /// Subscribes the handler on the first editing control only; editorHooked blocks any further
    /// subscriptions.
    /// </summary>
    private void CurrencyGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        if (!editorHooked)
        {
            e.Control.KeyPress += CurrencyEditor_KeyPress;
        }

        editorHooked = true;
    }

    private void CurrencyEditor_KeyPress(object sender, KeyPressEventArgs e)
    {
        // The handler runs for every column's editor, and only the rate column, 4, is filtered.
        int column = ((DataGridViewTextBoxEditingControl)sender).EditingControlDataGridView.CurrentCell.ColumnIndex;
        if (column != 4)
        {
            return;
        }

        // In the rate column, the separator that AppHelpers.DecimalSeparator does not use is refused. So are
        // any other characters except digits, the separator and backspace.
        bool wrongSeparator = (e.KeyChar == ',' && AppHelpers.DecimalSeparator == '.') || (e.KeyChar == '.' && AppHelpers.DecimalSeparator == ',');
        if (wrongSeparator || !(char.IsNumber(e.KeyChar) || e.KeyChar == AppHelpers.DecimalSeparator || e.KeyChar == 8))
        {
            e.KeyChar = '\0';
        }
    }

    private void ThirdExtra_Changed(object sender, EventArgs e)
    {
        thirdExtraChanged = true;
        saveButton.Visible = true;
    }

    private void SecondExtra_Changed(object sender, EventArgs e)
    {
        secondExtraChanged = true;
        saveButton.Visible = true;
    }

    private void MainExtra_Changed(object sender, EventArgs e)
    {
        mainExtraChanged = true;
        saveButton.Visible = true;
    }

    private void ThirdFlagHelpButton_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.Lookup(-1692126851), StringDecoder.Lookup(-1692134766));
    }

    private void ThirdFlag_Changed(object sender, EventArgs e)
    {
        thirdFlagChanged = true;
        saveButton.Visible = true;
    }

    /// <summary>
    /// Builds the help text with the current main number inserted four times.
    /// </summary>
    private void MainSeriesHelpButton_Click(object sender, EventArgs e)
    {
        string number = mainNumberTextBox.Text;
        MessageBox.Show(StringDecoder.Lookup(-1692126792) + number + StringDecoder.Lookup(-1692125472) + number +
            StringDecoder.Lookup(-1692125348) + number + StringDecoder.Lookup(-1692125357) + number +
            StringDecoder.Lookup(-1692125341), StringDecoder.Lookup(-1692134766));
    }

    private void DisplayHelpButton_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.Lookup(-1692125328), StringDecoder.Lookup(-1692134766));
    }

    private void Display_Changed(object sender, EventArgs e)
    {
        displayChanged = true;
        saveButton.Visible = true;
    }

    private void FourthSeriesHelpButton_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.Lookup(-1692126001), StringDecoder.Lookup(-1692134766));
    }

    /// <summary>
    /// Shows the save button without setting any change flag.
    /// </summary>
    private void FourthExtra_Changed(object sender, EventArgs e)
    {
        saveButton.Visible = true;
    }

    /// <summary>
    /// Shows the notice label and hides the button that revealed it.
    /// </summary>
    private void ShowCurrencyNoticeButton_Click(object sender, EventArgs e)
    {
        currencyNoticeLabel.Visible = true;
        showCurrencyNoticeButton.Visible = false;
    }

    private void ContactHelpButton_Click(object sender, EventArgs e)
    {
        AppHelpers.ShowMessageBox(this, StringDecoder.Lookup(-1692125748), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    private void ContactSecondHelpButton_Click(object sender, EventArgs e)
    {
        AppHelpers.ShowMessageBox(this, StringDecoder.Lookup(-1692125813), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    private void Contact_Changed(object sender, EventArgs e)
    {
        contactChanged = true;
        saveButton.Visible = true;
    }

    private void GeneralHelpButton_Click(object sender, EventArgs e)
    {
        AppHelpers.ShowMessageBox(this, StringDecoder.Lookup(-1692128419), StringDecoder.Lookup(-1692134766), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    private void MainFlag_Changed(object sender, EventArgs e)
    {
        mainFlagChanged = true;
        saveButton.Visible = true;
    }

    /// <summary>
    /// Handles Click rather than CheckedChanged, so setting the box from LoadSettings does not flag
    /// a change. Enabling output selects the standard button; disabling it clears both buttons.
    /// </summary>
    private void OutputEnabledCheckBox_Click(object sender, EventArgs e)
    {
        outputModeChanged = true;
        saveButton.Visible = true;
        outputOptionsPanel.Enabled = outputEnabledCheckBox.Checked;
        if (outputEnabledCheckBox.Checked)
        {
            outputStandardRadioButton.Checked = true;
            outputAlternativeRadioButton.Checked = false;
            return;
        }

        outputStandardRadioButton.Checked = false;
        outputAlternativeRadioButton.Checked = false;
    }

    private void OutputHelpButton_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.Lookup(-1692129230));
    }

    private void IntervalHelpButton_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringDecoder.Lookup(-1692128797));
    }

    private void Interval_Changed(object sender, EventArgs e)
    {
        intervalChanged = true;
        saveButton.Visible = true;
    }

    /// <summary>
    /// Disposes the components container, which holds the load timer and the currency menu.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out every control and wires each handler. The combo boxes raise their
    /// change handlers on SelectionChangeCommitted, which fires only for user choices, so
    /// LoadSettings can set their text without flagging a change. The contact enabled box and the
    /// output box use Click for the same reason.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(CacheSettingsPanel));
        rateHelpButton = new Button();
        rateValueTextBox = new TextBox();
        rateNameTextBox = new TextBox();
        rateNameLabel = new Label();
        rateValueLabel = new Label();
        companyNameTextBox = new TextBox();
        loadTimer = new Timer(components);
        logoInfoLabel = new Label();
        browseLogoButton = new Button();
        logoPathTextBox = new TextBox();
        secondRateNameTextBox = new TextBox();
        secondRateValueTextBox = new TextBox();
        secondRateHelpButton = new Button();
        secondRateActiveCheckBox = new CheckBox();
        secondRateNameLabel = new Label();
        secondRateValueLabel = new Label();
        logoGroupBox = new GroupBox();
        removeLogoButton = new Button();
        logoStatusLabel = new Label();
        logoPictureBox = new PictureBox();
        secondSeriesHelpButton = new Button();
        decimalsHelpButton = new Button();
        secondSeriesCheckBox = new CheckBox();
        decimalsComboBox = new ComboBox();
        decimalsLabel = new Label();
        noteLabel = new Label();
        noteTextBox = new TextBox();
        headerLabel = new Label();
        headerTextBox = new TextBox();
        footerLabel = new Label();
        footerTextBox = new TextBox();
        companyGroupBox = new GroupBox();
        companyReferenceTextBox = new TextBox();
        companyTitleLabel = new Label();
        companyInfoLabel = new Label();
        companyAddressTextBox = new TextBox();
        restrictedLabel = new Label();
        savePanel = new Panel();
        saveButton = new Button();
        mainPanel = new Panel();
        tabControl = new TabControl();
        generalTab = new TabPage();
        intervalComboBox = new ComboBox();
        intervalHelpButton = new Button();
        intervalLabel = new Label();
        displayLabel = new Label();
        displayHelpButton = new Button();
        displayComboBox = new ComboBox();
        documentsTab = new TabPage();
        fourthSeriesGroupBox = new GroupBox();
        fourthSeriesCheckBox = new CheckBox();
        fourthNumberLabel = new Label();
        fourthNumberTextBox = new TextBox();
        fourthExtraCheckBox = new CheckBox();
        fourthSeriesHelpButton = new Button();
        fourthOptionCheckBox = new CheckBox();
        mainSeriesGroupBox = new GroupBox();
        mainFlagCheckBox = new CheckBox();
        mainSeriesCheckBox = new CheckBox();
        mainNumberLabel = new Label();
        mainNumberTextBox = new TextBox();
        mainExtraCheckBox = new CheckBox();
        mainSeriesHelpButton = new Button();
        mainOptionCheckBox = new CheckBox();
        contactGroupBox = new GroupBox();
        contactSecondHelpButton = new Button();
        contactHelpButton = new Button();
        contactEnabledCheckBox = new CheckBox();
        contactSecondLabel = new Label();
        contactSecondTextBox = new TextBox();
        contactLabel = new Label();
        contactTextBox = new TextBox();
        documentsTitleLabel = new Label();
        numberingTab = new TabPage();
        numberingExtraButton = new Button();
        numberingExtraCheckBox = new CheckBox();
        outputGroupBox = new GroupBox();
        outputOptionsPanel = new Panel();
        outputOptionsLabel = new Label();
        outputAlternativeRadioButton = new RadioButton();
        outputStandardRadioButton = new RadioButton();
        outputHelpButton = new Button();
        outputEnabledCheckBox = new CheckBox();
        thirdSeriesGroupBox = new GroupBox();
        thirdFlagHelpButton = new Button();
        thirdOptionCheckBox = new CheckBox();
        thirdFlagCheckBox = new CheckBox();
        thirdExtraCheckBox = new CheckBox();
        thirdNumberLabel = new Label();
        thirdNumberTextBox = new TextBox();
        thirdSeriesCheckBox = new CheckBox();
        thirdSeriesHelpButton = new Button();
        secondSeriesGroupBox = new GroupBox();
        secondExtraCheckBox = new CheckBox();
        secondOptionCheckBox = new CheckBox();
        spareGroupBox = new GroupBox();
        secondNumberLabel = new Label();
        secondNumberTextBox = new TextBox();
        numberingTitleLabel = new Label();
        currenciesTab = new TabPage();
        currencyHelpGroupBox = new GroupBox();
        showCurrencyNoticeButton = new Button();
        currencyHelpLabel = new Label();
        currencyGroupBox = new GroupBox();
        currencyExtraButton = new Button();
        defaultRateLabel = new Label();
        currencyGrid = new DataGridView();
        addCurrencyButton = new Button();
        currencyNoticeLabel = new Label();
        permissionsTab = new TabPage();
        permissionsGrid = new DataGridView();
        permissionPicker = new ListBox();
        currencyMenu = new ContextMenuStrip(components);
        deleteCurrencyMenuItem = new ToolStripMenuItem();
        logoGroupBox.SuspendLayout();
        ((ISupportInitialize)logoPictureBox).BeginInit();
        companyGroupBox.SuspendLayout();
        savePanel.SuspendLayout();
        mainPanel.SuspendLayout();
        tabControl.SuspendLayout();
        generalTab.SuspendLayout();
        documentsTab.SuspendLayout();
        fourthSeriesGroupBox.SuspendLayout();
        mainSeriesGroupBox.SuspendLayout();
        contactGroupBox.SuspendLayout();
        numberingTab.SuspendLayout();
        outputGroupBox.SuspendLayout();
        outputOptionsPanel.SuspendLayout();
        thirdSeriesGroupBox.SuspendLayout();
        secondSeriesGroupBox.SuspendLayout();
        currenciesTab.SuspendLayout();
        currencyHelpGroupBox.SuspendLayout();
        currencyGroupBox.SuspendLayout();
        ((ISupportInitialize)currencyGrid).BeginInit();
        permissionsTab.SuspendLayout();
        ((ISupportInitialize)permissionsGrid).BeginInit();
        currencyMenu.SuspendLayout();
        SuspendLayout();
        rateHelpButton.Location = new Point(307, 161);
        rateHelpButton.Name = StringDecoder.Lookup(-1692048688);
        rateHelpButton.Size = new Size(20, 20);
        rateHelpButton.TabIndex = 99;
        rateHelpButton.TabStop = false;
        rateHelpButton.Text = StringDecoder.Lookup(-1692023509);
        rateHelpButton.UseVisualStyleBackColor = true;
        rateHelpButton.Click += RateHelpButton_Click;
        rateValueTextBox.Location = new Point(250, 161);
        rateValueTextBox.Name = StringDecoder.Lookup(-1692127446);
        rateValueTextBox.Size = new Size(51, 20);
        rateValueTextBox.TabIndex = 2;
        rateValueTextBox.Text = StringDecoder.Lookup(-1692013114);
        rateValueTextBox.TextAlign = HorizontalAlignment.Center;
        rateValueTextBox.TextChanged += Rate_Changed;
        rateNameTextBox.Location = new Point(16, 161);
        rateNameTextBox.Name = StringDecoder.Lookup(-1692127435);
        rateNameTextBox.Size = new Size(234, 20);
        rateNameTextBox.TabIndex = 1;
        rateNameTextBox.Text = StringDecoder.Lookup(-1692013386);
        rateNameTextBox.TextChanged += Rate_Changed;
        rateNameLabel.AutoSize = true;
        rateNameLabel.Location = new Point(13, 145);
        rateNameLabel.Name = StringDecoder.Lookup(-1692023325);
        rateNameLabel.Size = new Size(122, 13);
        rateNameLabel.TabIndex = 1;
        rateNameLabel.Text = StringDecoder.Lookup(-1692127292);
        rateValueLabel.AutoSize = true;
        rateValueLabel.Location = new Point(247, 145);
        rateValueLabel.Name = StringDecoder.Lookup(-1692023371);
        rateValueLabel.Size = new Size(47, 13);
        rateValueLabel.TabIndex = 0;
        rateValueLabel.Text = StringDecoder.Lookup(-1692127253);
        companyNameTextBox.Location = new Point(9, 16);
        companyNameTextBox.Name = StringDecoder.Lookup(-1692008775);
        companyNameTextBox.Size = new Size(268, 20);
        companyNameTextBox.TabIndex = 0;
        companyNameTextBox.TextChanged += Company_Changed;
        loadTimer.Tick += LoadTimer_Tick;
        logoInfoLabel.BackColor = Color.WhiteSmoke;
        logoInfoLabel.Location = new Point(6, 190);
        logoInfoLabel.Name = StringDecoder.Lookup(-1692010112);
        logoInfoLabel.Size = new Size(377, 70);
        logoInfoLabel.TabIndex = 25;
        logoInfoLabel.Text = resources.GetString(StringDecoder.Lookup(-1692127240));
        browseLogoButton.Location = new Point(310, 160);
        browseLogoButton.Name = StringDecoder.Lookup(-1692010137);
        browseLogoButton.Size = new Size(50, 23);
        browseLogoButton.TabIndex = 99;
        browseLogoButton.TabStop = false;
        browseLogoButton.Text = StringDecoder.Lookup(-1692084741);
        browseLogoButton.UseVisualStyleBackColor = true;
        browseLogoButton.Click += BrowseLogoButton_Click;
        logoPathTextBox.BackColor = Color.White;
        logoPathTextBox.Enabled = false;
        logoPathTextBox.Location = new Point(6, 162);
        logoPathTextBox.Name = StringDecoder.Lookup(-1692127350);
        logoPathTextBox.Size = new Size(298, 20);
        logoPathTextBox.TabIndex = 28;
        logoPathTextBox.TextChanged += LogoPath_Changed;
        secondRateNameTextBox.Location = new Point(16, 202);
        secondRateNameTextBox.Name = StringDecoder.Lookup(-1692127333);
        secondRateNameTextBox.Size = new Size(234, 20);
        secondRateNameTextBox.TabIndex = 3;
        secondRateNameTextBox.Text = StringDecoder.Lookup(-1692013221);
        secondRateNameTextBox.TextChanged += SecondRate_Changed;
        secondRateValueTextBox.Location = new Point(250, 202);
        secondRateValueTextBox.Name = StringDecoder.Lookup(-1692127327);
        secondRateValueTextBox.Size = new Size(51, 20);
        secondRateValueTextBox.TabIndex = 4;
        secondRateValueTextBox.Text = StringDecoder.Lookup(-1692013114);
        secondRateValueTextBox.TextAlign = HorizontalAlignment.Center;
        secondRateValueTextBox.TextChanged += SecondRate_Changed;
        secondRateValueTextBox.KeyPress += DecimalTextBox_KeyPress;
        secondRateHelpButton.Location = new Point(307, 202);
        secondRateHelpButton.Name = StringDecoder.Lookup(-1692128183);
        secondRateHelpButton.Size = new Size(20, 20);
        secondRateHelpButton.TabIndex = 99;
        secondRateHelpButton.TabStop = false;
        secondRateHelpButton.Text = StringDecoder.Lookup(-1692023509);
        secondRateHelpButton.UseVisualStyleBackColor = true;
        secondRateHelpButton.Click += SecondRateHelpButton_Click;
        secondRateActiveCheckBox.AutoSize = true;
        secondRateActiveCheckBox.CheckAlign = ContentAlignment.MiddleRight;
        secondRateActiveCheckBox.Checked = true;
        secondRateActiveCheckBox.CheckState = CheckState.Checked;
        secondRateActiveCheckBox.Location = new Point(137, 231);
        secondRateActiveCheckBox.Name = StringDecoder.Lookup(-1692128169);
        secondRateActiveCheckBox.Size = new Size(164, 17);
        secondRateActiveCheckBox.TabIndex = 5;
        secondRateActiveCheckBox.Text = StringDecoder.Lookup(-1692128132);
        secondRateActiveCheckBox.UseVisualStyleBackColor = true;
        secondRateActiveCheckBox.CheckedChanged += SecondRate_Changed;
        secondRateNameLabel.AutoSize = true;
        secondRateNameLabel.Location = new Point(13, 186);
        secondRateNameLabel.Name = StringDecoder.Lookup(-1692008847);
        secondRateNameLabel.Size = new Size(113, 13);
        secondRateNameLabel.TabIndex = 33;
        secondRateNameLabel.Text = StringDecoder.Lookup(-1692128232);
        secondRateValueLabel.AutoSize = true;
        secondRateValueLabel.Location = new Point(247, 186);
        secondRateValueLabel.Name = StringDecoder.Lookup(-1692008896);
        secondRateValueLabel.Size = new Size(41, 13);
        secondRateValueLabel.TabIndex = 34;
        secondRateValueLabel.Text = StringDecoder.Lookup(-1692128196);
        logoGroupBox.BackColor = SystemColors.Control;
        logoGroupBox.Controls.Add(removeLogoButton);
        logoGroupBox.Controls.Add(logoStatusLabel);
        logoGroupBox.Controls.Add(logoPictureBox);
        logoGroupBox.Controls.Add(browseLogoButton);
        logoGroupBox.Controls.Add(logoInfoLabel);
        logoGroupBox.Controls.Add(logoPathTextBox);
        logoGroupBox.Location = new Point(14, 16);
        logoGroupBox.Name = StringDecoder.Lookup(-1692128205);
        logoGroupBox.Size = new Size(395, 265);
        logoGroupBox.TabIndex = 40;
        logoGroupBox.TabStop = false;
        removeLogoButton.Location = new Point(366, 160);
        removeLogoButton.Name = StringDecoder.Lookup(-1692128059);
        removeLogoButton.Size = new Size(20, 23);
        removeLogoButton.TabIndex = 99;
        removeLogoButton.TabStop = false;
        removeLogoButton.Text = StringDecoder.Lookup(-1692020319);
        removeLogoButton.UseVisualStyleBackColor = true;
        removeLogoButton.Click += RemoveLogoButton_Click;
        logoStatusLabel.Location = new Point(20, 23);
        logoStatusLabel.Name = StringDecoder.Lookup(-1692128047);
        logoStatusLabel.Size = new Size(353, 127);
        logoStatusLabel.TabIndex = 29;
        logoStatusLabel.Text = StringDecoder.Lookup(-1692124760);
        logoStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
        logoPictureBox.BorderStyle = BorderStyle.FixedSingle;
        logoPictureBox.Location = new Point(6, 16);
        logoPictureBox.Name = StringDecoder.Lookup(-1692128032);
        logoPictureBox.Size = new Size(380, 140);
        logoPictureBox.TabIndex = 24;
        logoPictureBox.TabStop = false;
        secondSeriesHelpButton.Location = new Point(275, 23);
        secondSeriesHelpButton.Name = StringDecoder.Lookup(-1692072844);
        secondSeriesHelpButton.Size = new Size(20, 20);
        secondSeriesHelpButton.TabIndex = 99;
        secondSeriesHelpButton.TabStop = false;
        secondSeriesHelpButton.Text = StringDecoder.Lookup(-1692023509);
        secondSeriesHelpButton.UseVisualStyleBackColor = true;
        secondSeriesHelpButton.Click += SecondSeriesHelpButton_Click;
        decimalsHelpButton.Location = new Point(103, 315);
        decimalsHelpButton.Name = StringDecoder.Lookup(-1692128006);
        decimalsHelpButton.Size = new Size(20, 20);
        decimalsHelpButton.TabIndex = 99;
        decimalsHelpButton.TabStop = false;
        decimalsHelpButton.Text = StringDecoder.Lookup(-1692023509);
        decimalsHelpButton.UseVisualStyleBackColor = true;
        decimalsHelpButton.Click += DecimalsHelpButton_Click;
        secondSeriesCheckBox.AutoSize = true;
        secondSeriesCheckBox.Location = new Point(30, 26);
        secondSeriesCheckBox.Name = StringDecoder.Lookup(-1692128127);
        secondSeriesCheckBox.Size = new Size(161, 17);
        secondSeriesCheckBox.TabIndex = 99;
        secondSeriesCheckBox.TabStop = false;
        secondSeriesCheckBox.Text = StringDecoder.Lookup(-1692128109);
        secondSeriesCheckBox.UseVisualStyleBackColor = true;
        secondSeriesCheckBox.CheckedChanged += SecondSeriesCheckBox_CheckedChanged;
        decimalsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        decimalsComboBox.FormattingEnabled = true;
        decimalsComboBox.Location = new Point(14, 314);
        decimalsComboBox.Name = StringDecoder.Lookup(-1692128077);
        decimalsComboBox.Size = new Size(83, 21);
        decimalsComboBox.TabIndex = 99;
        decimalsComboBox.TabStop = false;
        decimalsComboBox.SelectionChangeCommitted += Decimals_Changed;
        decimalsLabel.Location = new Point(11, 284);
        decimalsLabel.Name = StringDecoder.Lookup(-1692019072);
        decimalsLabel.Size = new Size(112, 29);
        decimalsLabel.TabIndex = 33;
        decimalsLabel.Text = StringDecoder.Lookup(-1692127912);
        noteLabel.AutoSize = true;
        noteLabel.BackColor = Color.WhiteSmoke;
        noteLabel.Location = new Point(13, 309);
        noteLabel.Name = StringDecoder.Lookup(-1692008904);
        noteLabel.Size = new Size(193, 13);
        noteLabel.TabIndex = 53;
        noteLabel.Text = StringDecoder.Lookup(-1692127881);
        noteTextBox.Location = new Point(16, 325);
        noteTextBox.MaxLength = 150;
        noteTextBox.Name = StringDecoder.Lookup(-1692127963);
        noteTextBox.Size = new Size(696, 20);
        noteTextBox.TabIndex = 10;
        noteTextBox.TextChanged += Note_Changed;
        headerLabel.AutoSize = true;
        headerLabel.BackColor = Color.WhiteSmoke;
        headerLabel.Location = new Point(13, 312);
        headerLabel.Name = StringDecoder.Lookup(-1692050790);
        headerLabel.Size = new Size(183, 13);
        headerLabel.TabIndex = 51;
        headerLabel.Text = StringDecoder.Lookup(-1692127946);
        headerTextBox.Location = new Point(16, 328);
        headerTextBox.MaxLength = 150;
        headerTextBox.Name = StringDecoder.Lookup(-1692127766);
        headerTextBox.Size = new Size(680, 20);
        headerTextBox.TabIndex = 4;
        headerTextBox.TextChanged += Header_Changed;
        footerLabel.AutoSize = true;
        footerLabel.BackColor = Color.WhiteSmoke;
        footerLabel.Location = new Point(13, 267);
        footerLabel.Name = StringDecoder.Lookup(-1692010436);
        footerLabel.Size = new Size(247, 13);
        footerLabel.TabIndex = 48;
        footerLabel.Text = StringDecoder.Lookup(-1692127756);
        footerTextBox.Location = new Point(16, 283);
        footerTextBox.MaxLength = 150;
        footerTextBox.Name = StringDecoder.Lookup(-1692127810);
        footerTextBox.Size = new Size(696, 20);
        footerTextBox.TabIndex = 9;
        footerTextBox.TextChanged += Footer_Changed;
        companyGroupBox.Controls.Add(companyReferenceTextBox);
        companyGroupBox.Controls.Add(companyTitleLabel);
        companyGroupBox.Controls.Add(companyInfoLabel);
        companyGroupBox.Controls.Add(companyAddressTextBox);
        companyGroupBox.Controls.Add(companyNameTextBox);
        companyGroupBox.Location = new Point(424, 16);
        companyGroupBox.Name = StringDecoder.Lookup(-1692130744);
        companyGroupBox.Size = new Size(291, 297);
        companyGroupBox.TabIndex = 0;
        companyGroupBox.TabStop = false;
        companyReferenceTextBox.Location = new Point(205, 32);
        companyReferenceTextBox.Name = StringDecoder.Lookup(-1692008807);
        companyReferenceTextBox.Size = new Size(62, 20);
        companyReferenceTextBox.TabIndex = 51;
        companyReferenceTextBox.Visible = false;
        companyTitleLabel.AutoSize = true;
        companyTitleLabel.Location = new Point(6, 0);
        companyTitleLabel.Name = StringDecoder.Lookup(-1692130750);
        companyTitleLabel.Size = new Size(123, 13);
        companyTitleLabel.TabIndex = 50;
        companyTitleLabel.Text = StringDecoder.Lookup(-1692130711);
        companyInfoLabel.Location = new Point(9, 165);
        companyInfoLabel.Name = StringDecoder.Lookup(-1692131450);
        companyInfoLabel.Size = new Size(268, 129);
        companyInfoLabel.TabIndex = 49;
        companyInfoLabel.Text = resources.GetString(StringDecoder.Lookup(-1692130803));
        companyAddressTextBox.Location = new Point(9, 42);
        companyAddressTextBox.Multiline = true;
        companyAddressTextBox.Name = StringDecoder.Lookup(-1692130786);
        companyAddressTextBox.Size = new Size(268, 115);
        companyAddressTextBox.TabIndex = 1;
        companyAddressTextBox.TextChanged += Company_Changed;
        restrictedLabel.AutoSize = true;
        restrictedLabel.Location = new Point(422, 331);
        restrictedLabel.Name = StringDecoder.Lookup(-1692130770);
        restrictedLabel.Size = new Size(118, 13);
        restrictedLabel.TabIndex = 0;
        restrictedLabel.Text = StringDecoder.Lookup(-1692130764);
        restrictedLabel.Visible = false;
        savePanel.Controls.Add(saveButton);
        savePanel.Location = new Point(750, 0);
        savePanel.Name = StringDecoder.Lookup(-1692022898);
        savePanel.Size = new Size(50, 417);
        savePanel.TabIndex = 49;
        savePanel.LocationChanged += SavePanel_LocationChanged;
        saveButton.BackColor = Color.White;
        saveButton.Image = ImageResources.GetArrow01();
        saveButton.Location = new Point(3, 363);
        saveButton.Name = StringDecoder.Lookup(-1692008742);
        saveButton.Size = new Size(44, 44);
        saveButton.TabIndex = 99;
        saveButton.UseVisualStyleBackColor = false;
        saveButton.Click += SaveButton_Click;
        mainPanel.BackColor = Color.WhiteSmoke;
        mainPanel.BorderStyle = BorderStyle.FixedSingle;
        mainPanel.Controls.Add(tabControl);
        mainPanel.Location = new Point(6, 13);
        mainPanel.Name = StringDecoder.Lookup(-1692031726);
        mainPanel.Size = new Size(744, 404);
        mainPanel.TabIndex = 54;
        tabControl.Controls.Add(generalTab);
        tabControl.Controls.Add(documentsTab);
        tabControl.Controls.Add(numberingTab);
        tabControl.Controls.Add(currenciesTab);
        tabControl.Controls.Add(permissionsTab);
        tabControl.Location = new Point(5, 12);
        tabControl.Name = StringDecoder.Lookup(-1692072044);
        tabControl.SelectedIndex = 0;
        tabControl.Size = new Size(732, 381);
        tabControl.TabIndex = 55;
        tabControl.SelectedIndexChanged += TabControl_SelectedIndexChanged;
        generalTab.BackColor = SystemColors.Control;
        generalTab.Controls.Add(intervalComboBox);
        generalTab.Controls.Add(intervalHelpButton);
        generalTab.Controls.Add(intervalLabel);
        generalTab.Controls.Add(displayLabel);
        generalTab.Controls.Add(displayHelpButton);
        generalTab.Controls.Add(displayComboBox);
        generalTab.Controls.Add(companyGroupBox);
        generalTab.Controls.Add(restrictedLabel);
        generalTab.Controls.Add(decimalsHelpButton);
        generalTab.Controls.Add(logoGroupBox);
        generalTab.Controls.Add(decimalsLabel);
        generalTab.Controls.Add(decimalsComboBox);
        generalTab.Location = new Point(4, 22);
        generalTab.Name = StringDecoder.Lookup(-1692130601);
        generalTab.Size = new Size(724, 355);
        generalTab.TabIndex = 2;
        generalTab.Text = StringDecoder.Lookup(-1692130586);
        intervalComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        intervalComboBox.FormattingEnabled = true;
        intervalComboBox.Location = new Point(150, 317);
        intervalComboBox.Name = StringDecoder.Lookup(-1692130572);
        intervalComboBox.Size = new Size(69, 21);
        intervalComboBox.TabIndex = 106;
        intervalComboBox.TabStop = false;
        intervalComboBox.SelectionChangeCommitted += Interval_Changed;
        intervalHelpButton.Location = new Point(225, 317);
        intervalHelpButton.Name = StringDecoder.Lookup(-1692130658);
        intervalHelpButton.Size = new Size(20, 20);
        intervalHelpButton.TabIndex = 105;
        intervalHelpButton.TabStop = false;
        intervalHelpButton.Text = StringDecoder.Lookup(-1692023509);
        intervalHelpButton.UseVisualStyleBackColor = true;
        intervalHelpButton.Click += IntervalHelpButton_Click;
        intervalLabel.Location = new Point(147, 284);
        intervalLabel.Name = StringDecoder.Lookup(-1692010313);
        intervalLabel.Size = new Size(112, 29);
        intervalLabel.TabIndex = 103;
        intervalLabel.Text = StringDecoder.Lookup(-1692130641);
        displayLabel.AutoSize = true;
        displayLabel.Location = new Point(274, 302);
        displayLabel.Name = StringDecoder.Lookup(-1692058452);
        displayLabel.Size = new Size(115, 13);
        displayLabel.TabIndex = 102;
        displayLabel.Text = StringDecoder.Lookup(-1692130483);
        displayLabel.TextAlign = ContentAlignment.TopRight;
        displayLabel.Visible = false;
        displayHelpButton.Location = new Point(365, 315);
        displayHelpButton.Name = StringDecoder.Lookup(-1692130479);
        displayHelpButton.Size = new Size(20, 20);
        displayHelpButton.TabIndex = 101;
        displayHelpButton.TabStop = false;
        displayHelpButton.Text = StringDecoder.Lookup(-1692023509);
        displayHelpButton.UseVisualStyleBackColor = true;
        displayHelpButton.Visible = false;
        displayHelpButton.Click += DisplayHelpButton_Click;
        displayComboBox.FormattingEnabled = true;
        displayComboBox.Location = new Point(276, 316);
        displayComboBox.Name = StringDecoder.Lookup(-1692130438);
        displayComboBox.Size = new Size(83, 21);
        displayComboBox.TabIndex = 100;
        displayComboBox.TabStop = false;
        displayComboBox.Visible = false;
        displayComboBox.SelectionChangeCommitted += Display_Changed;
        documentsTab.BackColor = SystemColors.Control;
        documentsTab.Controls.Add(fourthSeriesGroupBox);
        documentsTab.Controls.Add(mainSeriesGroupBox);
        documentsTab.Controls.Add(contactGroupBox);
        documentsTab.Controls.Add(documentsTitleLabel);
        documentsTab.Controls.Add(secondRateNameLabel);
        documentsTab.Controls.Add(rateNameTextBox);
        documentsTab.Controls.Add(footerLabel);
        documentsTab.Controls.Add(footerTextBox);
        documentsTab.Controls.Add(secondRateHelpButton);
        documentsTab.Controls.Add(secondRateValueTextBox);
        documentsTab.Controls.Add(noteLabel);
        documentsTab.Controls.Add(secondRateActiveCheckBox);
        documentsTab.Controls.Add(secondRateNameTextBox);
        documentsTab.Controls.Add(noteTextBox);
        documentsTab.Controls.Add(rateValueLabel);
        documentsTab.Controls.Add(rateValueTextBox);
        documentsTab.Controls.Add(secondRateValueLabel);
        documentsTab.Controls.Add(rateNameLabel);
        documentsTab.Controls.Add(rateHelpButton);
        documentsTab.Location = new Point(4, 22);
        documentsTab.Name = StringDecoder.Lookup(-1692130557);
        documentsTab.Padding = new Padding(3);
        documentsTab.Size = new Size(724, 355);
        documentsTab.TabIndex = 0;
        documentsTab.Text = StringDecoder.Lookup(-1692012420);
        fourthSeriesGroupBox.Controls.Add(fourthSeriesCheckBox);
        fourthSeriesGroupBox.Controls.Add(fourthNumberLabel);
        fourthSeriesGroupBox.Controls.Add(fourthNumberTextBox);
        fourthSeriesGroupBox.Controls.Add(fourthExtraCheckBox);
        fourthSeriesGroupBox.Controls.Add(fourthSeriesHelpButton);
        fourthSeriesGroupBox.Controls.Add(fourthOptionCheckBox);
        fourthSeriesGroupBox.Location = new Point(367, 161);
        fourthSeriesGroupBox.Name = StringDecoder.Lookup(-1692130515);
        fourthSeriesGroupBox.Size = new Size(345, 112);
        fourthSeriesGroupBox.TabIndex = 107;
        fourthSeriesGroupBox.TabStop = false;
        fourthSeriesGroupBox.Text = StringDecoder.Lookup(-1692130499);
        fourthSeriesCheckBox.Location = new Point(29, 16);
        fourthSeriesCheckBox.Name = StringDecoder.Lookup(-1692130364);
        fourthSeriesCheckBox.Size = new Size(215, 26);
        fourthSeriesCheckBox.TabIndex = 112;
        fourthSeriesCheckBox.TabStop = false;
        fourthSeriesCheckBox.Text = StringDecoder.Lookup(-1692130346);
        fourthSeriesCheckBox.UseVisualStyleBackColor = true;
        fourthSeriesCheckBox.CheckedChanged += FourthSeriesCheckBox_CheckedChanged;
        fourthNumberLabel.AutoSize = true;
        fourthNumberLabel.Location = new Point(27, 40);
        fourthNumberLabel.Name = StringDecoder.Lookup(-1692130418);
        fourthNumberLabel.Size = new Size(69, 13);
        fourthNumberLabel.TabIndex = 111;
        fourthNumberLabel.Text = StringDecoder.Lookup(-1692130408);
        fourthNumberLabel.Visible = false;
        fourthNumberTextBox.Location = new Point(29, 55);
        fourthNumberTextBox.Name = StringDecoder.Lookup(-1692130390);
        fourthNumberTextBox.Size = new Size(94, 20);
        fourthNumberTextBox.TabIndex = 6;
        fourthNumberTextBox.Text = StringDecoder.Lookup(-1692130380);
        fourthNumberTextBox.Visible = false;
        fourthNumberTextBox.TextChanged += FourthNumber_Changed;
        fourthNumberTextBox.KeyPress += NumberTextBox_KeyPress;
        fourthExtraCheckBox.AutoSize = true;
        fourthExtraCheckBox.Location = new Point(29, 81);
        fourthExtraCheckBox.Name = StringDecoder.Lookup(-1692131255);
        fourthExtraCheckBox.Size = new Size(189, 17);
        fourthExtraCheckBox.TabIndex = 8;
        fourthExtraCheckBox.Text = StringDecoder.Lookup(-1692131223);
        fourthExtraCheckBox.TextAlign = ContentAlignment.MiddleRight;
        fourthExtraCheckBox.UseVisualStyleBackColor = true;
        fourthExtraCheckBox.Visible = false;
        fourthExtraCheckBox.CheckedChanged += FourthExtra_Changed;
        fourthSeriesHelpButton.Location = new Point(250, 18);
        fourthSeriesHelpButton.Name = StringDecoder.Lookup(-1692078696);
        fourthSeriesHelpButton.Size = new Size(20, 20);
        fourthSeriesHelpButton.TabIndex = 101;
        fourthSeriesHelpButton.TabStop = false;
        fourthSeriesHelpButton.Text = StringDecoder.Lookup(-1692023509);
        fourthSeriesHelpButton.UseVisualStyleBackColor = true;
        fourthSeriesHelpButton.Click += FourthSeriesHelpButton_Click;
        fourthOptionCheckBox.AutoSize = true;
        fourthOptionCheckBox.Location = new Point(168, 57);
        fourthOptionCheckBox.Name = StringDecoder.Lookup(-1692131321);
        fourthOptionCheckBox.Size = new Size(109, 17);
        fourthOptionCheckBox.TabIndex = 7;
        fourthOptionCheckBox.Text = StringDecoder.Lookup(-1692131281);
        fourthOptionCheckBox.UseVisualStyleBackColor = true;
        fourthOptionCheckBox.Visible = false;
        fourthOptionCheckBox.CheckedChanged += FourthOption_Changed;
        mainSeriesGroupBox.Controls.Add(mainFlagCheckBox);
        mainSeriesGroupBox.Controls.Add(mainSeriesCheckBox);
        mainSeriesGroupBox.Controls.Add(mainNumberLabel);
        mainSeriesGroupBox.Controls.Add(mainNumberTextBox);
        mainSeriesGroupBox.Controls.Add(mainExtraCheckBox);
        mainSeriesGroupBox.Controls.Add(mainSeriesHelpButton);
        mainSeriesGroupBox.Controls.Add(mainOptionCheckBox);
        mainSeriesGroupBox.Location = new Point(16, 30);
        mainSeriesGroupBox.Name = StringDecoder.Lookup(-1692131279);
        mainSeriesGroupBox.Size = new Size(324, 112);
        mainSeriesGroupBox.TabIndex = 106;
        mainSeriesGroupBox.TabStop = false;
        mainSeriesGroupBox.Text = StringDecoder.Lookup(-1692131135);
        mainFlagCheckBox.AutoSize = true;
        mainFlagCheckBox.Checked = true;
        mainFlagCheckBox.CheckState = CheckState.Checked;
        mainFlagCheckBox.Location = new Point(24, 59);
        mainFlagCheckBox.Name = StringDecoder.Lookup(-1692131081);
        mainFlagCheckBox.Size = new Size(170, 17);
        mainFlagCheckBox.TabIndex = 112;
        mainFlagCheckBox.Text = StringDecoder.Lookup(-1692131172);
        mainFlagCheckBox.UseVisualStyleBackColor = true;
        mainFlagCheckBox.CheckedChanged += MainFlag_Changed;
        mainSeriesCheckBox.Checked = true;
        mainSeriesCheckBox.CheckState = CheckState.Checked;
        mainSeriesCheckBox.Enabled = false;
        mainSeriesCheckBox.Location = new Point(191, 0);
        mainSeriesCheckBox.Name = StringDecoder.Lookup(-1692131143);
        mainSeriesCheckBox.Size = new Size(189, 22);
        mainSeriesCheckBox.TabIndex = 100;
        mainSeriesCheckBox.TabStop = false;
        mainSeriesCheckBox.Text = StringDecoder.Lookup(-1692130997);
        mainSeriesCheckBox.UseVisualStyleBackColor = true;
        mainSeriesCheckBox.Visible = false;
        mainNumberLabel.AutoSize = true;
        mainNumberLabel.Location = new Point(21, 16);
        mainNumberLabel.Name = StringDecoder.Lookup(-1692130945);
        mainNumberLabel.Size = new Size(98, 13);
        mainNumberLabel.TabIndex = 111;
        mainNumberLabel.Text = StringDecoder.Lookup(-1692131063);
        mainNumberTextBox.Location = new Point(24, 31);
        mainNumberTextBox.Name = StringDecoder.Lookup(-1692131055);
        mainNumberTextBox.Size = new Size(94, 20);
        mainNumberTextBox.TabIndex = 6;
        mainNumberTextBox.Text = StringDecoder.Lookup(-1692130380);
        mainNumberTextBox.TextChanged += MainNumber_Changed;
        mainNumberTextBox.KeyPress += NumberTextBox_KeyPress;
        mainExtraCheckBox.AutoSize = true;
        mainExtraCheckBox.Location = new Point(24, 82);
        mainExtraCheckBox.Name = StringDecoder.Lookup(-1692131037);
        mainExtraCheckBox.Size = new Size(189, 17);
        mainExtraCheckBox.TabIndex = 8;
        mainExtraCheckBox.Text = StringDecoder.Lookup(-1692131223);
        mainExtraCheckBox.TextAlign = ContentAlignment.MiddleRight;
        mainExtraCheckBox.UseVisualStyleBackColor = true;
        mainExtraCheckBox.CheckedChanged += MainExtra_Changed;
        mainSeriesHelpButton.Location = new Point(124, 31);
        mainSeriesHelpButton.Name = StringDecoder.Lookup(-1692130877);
        mainSeriesHelpButton.Size = new Size(20, 20);
        mainSeriesHelpButton.TabIndex = 101;
        mainSeriesHelpButton.TabStop = false;
        mainSeriesHelpButton.Text = StringDecoder.Lookup(-1692023509);
        mainSeriesHelpButton.UseVisualStyleBackColor = true;
        mainSeriesHelpButton.Click += MainSeriesHelpButton_Click;
        mainOptionCheckBox.AutoSize = true;
        mainOptionCheckBox.Location = new Point(162, 33);
        mainOptionCheckBox.Name = StringDecoder.Lookup(-1692130835);
        mainOptionCheckBox.Size = new Size(109, 17);
        mainOptionCheckBox.TabIndex = 7;
        mainOptionCheckBox.Text = StringDecoder.Lookup(-1692131281);
        mainOptionCheckBox.UseVisualStyleBackColor = true;
        mainOptionCheckBox.CheckedChanged += MainOption_Changed;
        contactGroupBox.Controls.Add(contactSecondHelpButton);
        contactGroupBox.Controls.Add(contactHelpButton);
        contactGroupBox.Controls.Add(contactEnabledCheckBox);
        contactGroupBox.Controls.Add(contactSecondLabel);
        contactGroupBox.Controls.Add(contactSecondTextBox);
        contactGroupBox.Controls.Add(contactLabel);
        contactGroupBox.Controls.Add(contactTextBox);
        contactGroupBox.Location = new Point(367, 30);
        contactGroupBox.Name = StringDecoder.Lookup(-1692130821);
        contactGroupBox.Size = new Size(345, 112);
        contactGroupBox.TabIndex = 101;
        contactGroupBox.TabStop = false;
        contactGroupBox.Text = StringDecoder.Lookup(-1692130933);
        contactSecondHelpButton.Location = new Point(319, 76);
        contactSecondHelpButton.Name = StringDecoder.Lookup(-1692130900);
        contactSecondHelpButton.Size = new Size(20, 20);
        contactSecondHelpButton.TabIndex = 103;
        contactSecondHelpButton.TabStop = false;
        contactSecondHelpButton.Text = StringDecoder.Lookup(-1692023509);
        contactSecondHelpButton.UseVisualStyleBackColor = true;
        contactSecondHelpButton.Click += ContactSecondHelpButton_Click;
        contactHelpButton.Location = new Point(319, 40);
        contactHelpButton.Name = StringDecoder.Lookup(-1692130910);
        contactHelpButton.Size = new Size(20, 20);
        contactHelpButton.TabIndex = 102;
        contactHelpButton.TabStop = false;
        contactHelpButton.Text = StringDecoder.Lookup(-1692023509);
        contactHelpButton.UseVisualStyleBackColor = true;
        contactHelpButton.Click += ContactHelpButton_Click;
        contactEnabledCheckBox.AutoSize = true;
        contactEnabledCheckBox.Checked = true;
        contactEnabledCheckBox.CheckState = CheckState.Checked;
        contactEnabledCheckBox.Location = new Point(16, 69);
        contactEnabledCheckBox.Name = StringDecoder.Lookup(-1692130896);
        contactEnabledCheckBox.Size = new Size(101, 30);
        contactEnabledCheckBox.TabIndex = 5;
        contactEnabledCheckBox.Text = StringDecoder.Lookup(-1692129697);
        contactEnabledCheckBox.UseVisualStyleBackColor = true;
        contactEnabledCheckBox.Click += Contact_Changed;
        contactSecondLabel.AutoSize = true;
        contactSecondLabel.Location = new Point(133, 63);
        contactSecondLabel.Name = StringDecoder.Lookup(-1692129674);
        contactSecondLabel.Size = new Size(65, 13);
        contactSecondLabel.TabIndex = 4;
        contactSecondLabel.Text = StringDecoder.Lookup(-1692129768);
        contactSecondTextBox.Location = new Point(136, 76);
        contactSecondTextBox.Name = StringDecoder.Lookup(-1692129755);
        contactSecondTextBox.Size = new Size(177, 20);
        contactSecondTextBox.TabIndex = 3;
        contactSecondTextBox.Text = StringDecoder.Lookup(-1692129585);
        contactSecondTextBox.TextChanged += Contact_Changed;
        contactLabel.AutoSize = true;
        contactLabel.Location = new Point(13, 25);
        contactLabel.Name = StringDecoder.Lookup(-1692010235);
        contactLabel.Size = new Size(79, 13);
        contactLabel.TabIndex = 1;
        contactLabel.Text = StringDecoder.Lookup(-1692129578);
        contactTextBox.Location = new Point(16, 40);
        contactTextBox.Name = StringDecoder.Lookup(-1692129539);
        contactTextBox.Size = new Size(297, 20);
        contactTextBox.TabIndex = 0;
        contactTextBox.Text = StringDecoder.Lookup(-1692129653);
        contactTextBox.TextChanged += Contact_Changed;
        documentsTitleLabel.AutoSize = true;
        documentsTitleLabel.Location = new Point(13, 7);
        documentsTitleLabel.Name = StringDecoder.Lookup(-1692009578);
        documentsTitleLabel.Size = new Size(368, 13);
        documentsTitleLabel.TabIndex = 100;
        documentsTitleLabel.Text = StringDecoder.Lookup(-1692129644);
        numberingTab.BackColor = SystemColors.Control;
        numberingTab.Controls.Add(numberingExtraButton);
        numberingTab.Controls.Add(numberingExtraCheckBox);
        numberingTab.Controls.Add(outputGroupBox);
        numberingTab.Controls.Add(thirdSeriesGroupBox);
        numberingTab.Controls.Add(secondSeriesGroupBox);
        numberingTab.Controls.Add(numberingTitleLabel);
        numberingTab.Controls.Add(headerTextBox);
        numberingTab.Controls.Add(headerLabel);
        numberingTab.Location = new Point(4, 22);
        numberingTab.Name = StringDecoder.Lookup(-1692129439);
        numberingTab.Padding = new Padding(3);
        numberingTab.Size = new Size(724, 355);
        numberingTab.TabIndex = 1;
        numberingTab.Text = StringDecoder.Lookup(-1692012531);
        numberingExtraButton.Location = new Point(655, 301);
        numberingExtraButton.Name = StringDecoder.Lookup(-1692129421);
        numberingExtraButton.Size = new Size(20, 20);
        numberingExtraButton.TabIndex = 111;
        numberingExtraButton.TabStop = false;
        numberingExtraButton.Text = StringDecoder.Lookup(-1692023509);
        numberingExtraButton.UseVisualStyleBackColor = true;
        numberingExtraButton.Visible = false;
        numberingExtraCheckBox.Location = new Point(568, 300);
        numberingExtraCheckBox.Name = StringDecoder.Lookup(-1692129535);
        numberingExtraCheckBox.Size = new Size(81, 24);
        numberingExtraCheckBox.TabIndex = 110;
        numberingExtraCheckBox.TabStop = false;
        numberingExtraCheckBox.Text = StringDecoder.Lookup(-1692129519);
        numberingExtraCheckBox.UseVisualStyleBackColor = true;
        numberingExtraCheckBox.Visible = false;
        outputGroupBox.Controls.Add(outputOptionsPanel);
        outputGroupBox.Controls.Add(outputHelpButton);
        outputGroupBox.Controls.Add(outputEnabledCheckBox);
        outputGroupBox.Location = new Point(358, 28);
        outputGroupBox.Name = StringDecoder.Lookup(-1692129504);
        outputGroupBox.Size = new Size(343, 267);
        outputGroupBox.TabIndex = 106;
        outputGroupBox.TabStop = false;
        outputGroupBox.Text = StringDecoder.Lookup(-1692129488);
        outputOptionsPanel.Controls.Add(outputOptionsLabel);
        outputOptionsPanel.Controls.Add(outputAlternativeRadioButton);
        outputOptionsPanel.Controls.Add(outputStandardRadioButton);
        outputOptionsPanel.Enabled = false;
        outputOptionsPanel.Location = new Point(40, 45);
        outputOptionsPanel.Name = StringDecoder.Lookup(-1692129321);
        outputOptionsPanel.Size = new Size(297, 68);
        outputOptionsPanel.TabIndex = 112;
        outputOptionsLabel.AutoSize = true;
        outputOptionsLabel.Location = new Point(3, 0);
        outputOptionsLabel.Name = StringDecoder.Lookup(-1692129283);
        outputOptionsLabel.Size = new Size(270, 13);
        outputOptionsLabel.TabIndex = 103;
        outputOptionsLabel.Text = StringDecoder.Lookup(-1692129394);
        outputAlternativeRadioButton.AutoSize = true;
        outputAlternativeRadioButton.Location = new Point(6, 36);
        outputAlternativeRadioButton.Name = StringDecoder.Lookup(-1692130228);
        outputAlternativeRadioButton.Size = new Size(233, 17);
        outputAlternativeRadioButton.TabIndex = 102;
        outputAlternativeRadioButton.Text = StringDecoder.Lookup(-1692130220);
        outputAlternativeRadioButton.UseVisualStyleBackColor = true;
        outputAlternativeRadioButton.Visible = false;
        outputStandardRadioButton.AutoSize = true;
        outputStandardRadioButton.Checked = true;
        outputStandardRadioButton.Location = new Point(6, 17);
        outputStandardRadioButton.Name = StringDecoder.Lookup(-1692130297);
        outputStandardRadioButton.Size = new Size(239, 17);
        outputStandardRadioButton.TabIndex = 101;
        outputStandardRadioButton.TabStop = true;
        outputStandardRadioButton.Text = StringDecoder.Lookup(-1692130261);
        outputStandardRadioButton.UseVisualStyleBackColor = true;
        outputHelpButton.Location = new Point(297, 26);
        outputHelpButton.Name = StringDecoder.Lookup(-1692130092);
        outputHelpButton.Size = new Size(20, 20);
        outputHelpButton.TabIndex = 100;
        outputHelpButton.TabStop = false;
        outputHelpButton.Text = StringDecoder.Lookup(-1692023509);
        outputHelpButton.UseVisualStyleBackColor = true;
        outputHelpButton.Visible = false;
        outputHelpButton.Click += OutputHelpButton_Click;
        outputEnabledCheckBox.AutoSize = true;
        outputEnabledCheckBox.Location = new Point(30, 26);
        outputEnabledCheckBox.Name = StringDecoder.Lookup(-1692130050);
        outputEnabledCheckBox.Size = new Size(148, 17);
        outputEnabledCheckBox.TabIndex = 0;
        outputEnabledCheckBox.Text = StringDecoder.Lookup(-1692130170);
        outputEnabledCheckBox.UseVisualStyleBackColor = true;
        outputEnabledCheckBox.Click += OutputEnabledCheckBox_Click;
        thirdSeriesGroupBox.Controls.Add(thirdFlagHelpButton);
        thirdSeriesGroupBox.Controls.Add(thirdOptionCheckBox);
        thirdSeriesGroupBox.Controls.Add(thirdFlagCheckBox);
        thirdSeriesGroupBox.Controls.Add(thirdExtraCheckBox);
        thirdSeriesGroupBox.Controls.Add(thirdNumberLabel);
        thirdSeriesGroupBox.Controls.Add(thirdNumberTextBox);
        thirdSeriesGroupBox.Controls.Add(thirdSeriesCheckBox);
        thirdSeriesGroupBox.Controls.Add(thirdSeriesHelpButton);
        thirdSeriesGroupBox.Location = new Point(16, 150);
        thirdSeriesGroupBox.Name = StringDecoder.Lookup(-1692130138);
        thirdSeriesGroupBox.Size = new Size(323, 145);
        thirdSeriesGroupBox.TabIndex = 105;
        thirdSeriesGroupBox.TabStop = false;
        thirdSeriesGroupBox.Text = StringDecoder.Lookup(-1692130118);
        thirdFlagHelpButton.Location = new Point(273, 114);
        thirdFlagHelpButton.Name = StringDecoder.Lookup(-1692129966);
        thirdFlagHelpButton.Size = new Size(20, 20);
        thirdFlagHelpButton.TabIndex = 110;
        thirdFlagHelpButton.TabStop = false;
        thirdFlagHelpButton.Text = StringDecoder.Lookup(-1692023509);
        thirdFlagHelpButton.UseVisualStyleBackColor = true;
        thirdFlagHelpButton.Click += ThirdFlagHelpButton_Click;
        thirdOptionCheckBox.AutoSize = true;
        thirdOptionCheckBox.Location = new Point(159, 60);
        thirdOptionCheckBox.Name = StringDecoder.Lookup(-1692129952);
        thirdOptionCheckBox.Size = new Size(109, 17);
        thirdOptionCheckBox.TabIndex = 107;
        thirdOptionCheckBox.Text = StringDecoder.Lookup(-1692131281);
        thirdOptionCheckBox.UseVisualStyleBackColor = true;
        thirdOptionCheckBox.Visible = false;
        thirdOptionCheckBox.CheckedChanged += ThirdOption_Changed;
        thirdFlagCheckBox.AutoSize = true;
        thirdFlagCheckBox.Checked = true;
        thirdFlagCheckBox.CheckState = CheckState.Checked;
        thirdFlagCheckBox.Location = new Point(29, 117);
        thirdFlagCheckBox.Name = StringDecoder.Lookup(-1692130039);
        thirdFlagCheckBox.Size = new Size(198, 17);
        thirdFlagCheckBox.TabIndex = 109;
        thirdFlagCheckBox.Text = StringDecoder.Lookup(-1692130003);
        thirdFlagCheckBox.UseVisualStyleBackColor = true;
        thirdFlagCheckBox.CheckStateChanged += ThirdFlag_Changed;
        thirdExtraCheckBox.AutoSize = true;
        thirdExtraCheckBox.Location = new Point(29, 90);
        thirdExtraCheckBox.Name = StringDecoder.Lookup(-1692129852);
        thirdExtraCheckBox.Size = new Size(189, 17);
        thirdExtraCheckBox.TabIndex = 108;
        thirdExtraCheckBox.Text = StringDecoder.Lookup(-1692131223);
        thirdExtraCheckBox.UseVisualStyleBackColor = true;
        thirdExtraCheckBox.CheckedChanged += ThirdExtra_Changed;
        thirdNumberLabel.AutoSize = true;
        thirdNumberLabel.Location = new Point(26, 44);
        thirdNumberLabel.Name = StringDecoder.Lookup(-1692129817);
        thirdNumberLabel.Size = new Size(67, 13);
        thirdNumberLabel.TabIndex = 106;
        thirdNumberLabel.Text = StringDecoder.Lookup(-1692129808);
        thirdNumberLabel.Visible = false;
        thirdNumberTextBox.Location = new Point(29, 58);
        thirdNumberTextBox.Name = StringDecoder.Lookup(-1692129918);
        thirdNumberTextBox.Size = new Size(113, 20);
        thirdNumberTextBox.TabIndex = 105;
        thirdNumberTextBox.Text = StringDecoder.Lookup(-1692130380);
        thirdNumberTextBox.Visible = false;
        thirdNumberTextBox.TextChanged += ThirdNumber_Changed;
        thirdNumberTextBox.KeyPress += NumberTextBox_KeyPress;
        thirdSeriesCheckBox.Location = new Point(29, 19);
        thirdSeriesCheckBox.Name = StringDecoder.Lookup(-1692129873);
        thirdSeriesCheckBox.Size = new Size(190, 22);
        thirdSeriesCheckBox.TabIndex = 100;
        thirdSeriesCheckBox.TabStop = false;
        thirdSeriesCheckBox.Text = StringDecoder.Lookup(-1692129864);
        thirdSeriesCheckBox.UseVisualStyleBackColor = true;
        thirdSeriesCheckBox.CheckedChanged += ThirdSeriesCheckBox_CheckedChanged;
        thirdSeriesHelpButton.Location = new Point(273, 19);
        thirdSeriesHelpButton.Name = StringDecoder.Lookup(-1692072900);
        thirdSeriesHelpButton.Size = new Size(20, 20);
        thirdSeriesHelpButton.TabIndex = 101;
        thirdSeriesHelpButton.TabStop = false;
        thirdSeriesHelpButton.Text = StringDecoder.Lookup(-1692023509);
        thirdSeriesHelpButton.UseVisualStyleBackColor = true;
        thirdSeriesHelpButton.Click += ThirdSeriesHelpButton_Click;
        secondSeriesGroupBox.Controls.Add(secondExtraCheckBox);
        secondSeriesGroupBox.Controls.Add(secondOptionCheckBox);
        secondSeriesGroupBox.Controls.Add(spareGroupBox);
        secondSeriesGroupBox.Controls.Add(secondNumberLabel);
        secondSeriesGroupBox.Controls.Add(secondNumberTextBox);
        secondSeriesGroupBox.Controls.Add(secondSeriesCheckBox);
        secondSeriesGroupBox.Controls.Add(secondSeriesHelpButton);
        secondSeriesGroupBox.Location = new Point(14, 28);
        secondSeriesGroupBox.Name = StringDecoder.Lookup(-1691887013);
        secondSeriesGroupBox.Size = new Size(325, 115);
        secondSeriesGroupBox.TabIndex = 104;
        secondSeriesGroupBox.TabStop = false;
        secondSeriesGroupBox.Text = StringDecoder.Lookup(-1691886996);
        secondExtraCheckBox.AutoSize = true;
        secondExtraCheckBox.Location = new Point(30, 92);
        secondExtraCheckBox.Name = StringDecoder.Lookup(-1691886989);
        secondExtraCheckBox.Size = new Size(189, 17);
        secondExtraCheckBox.TabIndex = 109;
        secondExtraCheckBox.Text = StringDecoder.Lookup(-1692131223);
        secondExtraCheckBox.UseVisualStyleBackColor = true;
        secondExtraCheckBox.CheckedChanged += SecondExtra_Changed;
        secondOptionCheckBox.AutoSize = true;
        secondOptionCheckBox.Location = new Point(160, 62);
        secondOptionCheckBox.Name = StringDecoder.Lookup(-1691887085);
        secondOptionCheckBox.Size = new Size(109, 17);
        secondOptionCheckBox.TabIndex = 108;
        secondOptionCheckBox.Text = StringDecoder.Lookup(-1692131281);
        secondOptionCheckBox.UseVisualStyleBackColor = true;
        secondOptionCheckBox.CheckedChanged += SecondOption_Changed;
        spareGroupBox.Location = new Point(345, 2);
        spareGroupBox.Name = StringDecoder.Lookup(-1691887045);
        spareGroupBox.Size = new Size(355, 231);
        spareGroupBox.TabIndex = 106;
        spareGroupBox.TabStop = false;
        secondNumberLabel.AutoSize = true;
        secondNumberLabel.Location = new Point(27, 46);
        secondNumberLabel.Name = StringDecoder.Lookup(-1691886901);
        secondNumberLabel.Size = new Size(67, 13);
        secondNumberLabel.TabIndex = 104;
        secondNumberLabel.Text = StringDecoder.Lookup(-1692129808);
        secondNumberLabel.Visible = false;
        secondNumberTextBox.Location = new Point(30, 60);
        secondNumberTextBox.Name = StringDecoder.Lookup(-1691886891);
        secondNumberTextBox.Size = new Size(113, 20);
        secondNumberTextBox.TabIndex = 103;
        secondNumberTextBox.Text = StringDecoder.Lookup(-1692130380);
        secondNumberTextBox.Visible = false;
        secondNumberTextBox.TextChanged += SecondNumber_Changed;
        secondNumberTextBox.KeyPress += NumberTextBox_KeyPress;
        numberingTitleLabel.AutoSize = true;
        numberingTitleLabel.Location = new Point(11, 7);
        numberingTitleLabel.Name = StringDecoder.Lookup(-1692010276);
        numberingTitleLabel.Size = new Size(270, 13);
        numberingTitleLabel.TabIndex = 102;
        numberingTitleLabel.Text = StringDecoder.Lookup(-1691886873);
        currenciesTab.BackColor = SystemColors.Control;
        currenciesTab.Controls.Add(currencyHelpGroupBox);
        currenciesTab.Controls.Add(currencyGroupBox);
        currenciesTab.Controls.Add(currencyNoticeLabel);
        currenciesTab.Location = new Point(4, 22);
        currenciesTab.Name = StringDecoder.Lookup(-1691886937);
        currenciesTab.Size = new Size(724, 355);
        currenciesTab.TabIndex = 3;
        currenciesTab.Text = StringDecoder.Lookup(-1692064500);
        currencyHelpGroupBox.Controls.Add(showCurrencyNoticeButton);
        currencyHelpGroupBox.Controls.Add(currencyHelpLabel);
        currencyHelpGroupBox.Location = new Point(319, 20);
        currencyHelpGroupBox.Name = StringDecoder.Lookup(-1692010494);
        currencyHelpGroupBox.Size = new Size(375, 231);
        currencyHelpGroupBox.TabIndex = 9;
        currencyHelpGroupBox.TabStop = false;
        showCurrencyNoticeButton.Location = new Point(190, 197);
        showCurrencyNoticeButton.Name = StringDecoder.Lookup(-1692023385);
        showCurrencyNoticeButton.Size = new Size(168, 28);
        showCurrencyNoticeButton.TabIndex = 5;
        showCurrencyNoticeButton.Text = StringDecoder.Lookup(-1691886927);
        showCurrencyNoticeButton.UseVisualStyleBackColor = true;
        showCurrencyNoticeButton.Click += ShowCurrencyNoticeButton_Click;
        currencyHelpLabel.BackColor = Color.Beige;
        currencyHelpLabel.Location = new Point(6, 16);
        currencyHelpLabel.Name = StringDecoder.Lookup(-1692023517);
        currencyHelpLabel.Padding = new Padding(3);
        currencyHelpLabel.Size = new Size(363, 309);
        currencyHelpLabel.TabIndex = 4;
        currencyHelpLabel.Text = resources.GetString(StringDecoder.Lookup(-1691886757));
        currencyGroupBox.Controls.Add(currencyExtraButton);
        currencyGroupBox.Controls.Add(defaultRateLabel);
        currencyGroupBox.Controls.Add(currencyGrid);
        currencyGroupBox.Controls.Add(addCurrencyButton);
        currencyGroupBox.Location = new Point(18, 17);
        currencyGroupBox.Name = StringDecoder.Lookup(-1692010123);
        currencyGroupBox.Size = new Size(276, 235);
        currencyGroupBox.TabIndex = 8;
        currencyGroupBox.TabStop = false;
        currencyGroupBox.Text = StringDecoder.Lookup(-1691886747);
        currencyExtraButton.Location = new Point(202, 205);
        currencyExtraButton.Name = StringDecoder.Lookup(-1692020467);
        currencyExtraButton.Size = new Size(62, 24);
        currencyExtraButton.TabIndex = 10;
        currencyExtraButton.Text = StringDecoder.Lookup(-1692047952);
        currencyExtraButton.UseVisualStyleBackColor = true;
        currencyExtraButton.Visible = false;
        currencyExtraButton.Click += CurrencyExtraButton_Click;
        defaultRateLabel.Location = new Point(186, 143);
        defaultRateLabel.Name = StringDecoder.Lookup(-1691886732);
        defaultRateLabel.Size = new Size(57, 25);
        defaultRateLabel.TabIndex = 9;
        defaultRateLabel.Visible = false;
        currencyGrid.AllowUserToAddRows = false;
        currencyGrid.AllowUserToDeleteRows = false;
        currencyGrid.AllowUserToResizeRows = false;
        currencyGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        currencyGrid.Location = new Point(12, 22);
        currencyGrid.Name = StringDecoder.Lookup(-1691886841);
        currencyGrid.RowHeadersVisible = false;
        currencyGrid.Size = new Size(253, 174);
        currencyGrid.TabIndex = 0;
        currencyGrid.CellBeginEdit += CurrencyGrid_CellBeginEdit;
        currencyGrid.CellClick += CurrencyGrid_CellClick;
        currencyGrid.CellEndEdit += CurrencyGrid_CellEndEdit;
        currencyGrid.EditingControlShowing += CurrencyGrid_EditingControlShowing;
        addCurrencyButton.Location = new Point(12, 205);
        addCurrencyButton.Name = StringDecoder.Lookup(-1691886826);
        addCurrencyButton.Size = new Size(110, 24);
        addCurrencyButton.TabIndex = 2;
        addCurrencyButton.Text = StringDecoder.Lookup(-1691886787);
        addCurrencyButton.UseVisualStyleBackColor = true;
        addCurrencyButton.Click += AddCurrencyButton_Click;
        currencyNoticeLabel.BackColor = Color.Beige;
        currencyNoticeLabel.Location = new Point(18, 255);
        currencyNoticeLabel.Name = StringDecoder.Lookup(-1691886642);
        currencyNoticeLabel.Padding = new Padding(3);
        currencyNoticeLabel.Size = new Size(677, 90);
        currencyNoticeLabel.TabIndex = 3;
        currencyNoticeLabel.Text = resources.GetString(StringDecoder.Lookup(-1691886630));
        currencyNoticeLabel.Visible = false;
        permissionsTab.BackColor = SystemColors.Control;
        permissionsTab.Controls.Add(permissionsGrid);
        permissionsTab.Location = new Point(4, 22);
        permissionsTab.Name = StringDecoder.Lookup(-1691886595);
        permissionsTab.Size = new Size(724, 355);
        permissionsTab.TabIndex = 4;
        permissionsTab.Text = StringDecoder.Lookup(-1692127025);
        permissionsGrid.AllowUserToAddRows = false;
        permissionsGrid.AllowUserToDeleteRows = false;
        permissionsGrid.AllowUserToResizeRows = false;
        permissionsGrid.Location = new Point(3, 3);
        permissionsGrid.Name = StringDecoder.Lookup(-1691886608);
        permissionsGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
        permissionsGrid.Size = new Size(718, 349);
        permissionsGrid.TabIndex = 0;
        permissionsGrid.CellClick += PermissionsGrid_CellClick;
        permissionsGrid.ColumnAdded += PermissionsGrid_ColumnAdded;
        permissionPicker.FormattingEnabled = true;
        permissionPicker.Items.AddRange(new object[]
        {
            StringDecoder.Lookup(-1692126903),
            StringDecoder.Lookup(-1692126910),
            StringDecoder.Lookup(-1692126894)
        });
        permissionPicker.Location = new Point(503, 0);
        permissionPicker.Name = StringDecoder.Lookup(-1691886716);
        permissionPicker.Size = new Size(79, 43);
        permissionPicker.TabIndex = 1;
        permissionPicker.Visible = false;
        permissionPicker.Click += PermissionPicker_Click;
        permissionPicker.Leave += PermissionPicker_Leave;
        currencyMenu.Items.AddRange(new ToolStripItem[]
        {
            deleteCurrencyMenuItem
        });
        currencyMenu.Name = StringDecoder.Lookup(-1692008566);
        currencyMenu.Size = new Size(118, 26);
        deleteCurrencyMenuItem.Name = StringDecoder.Lookup(-1691886700);
        deleteCurrencyMenuItem.Size = new Size(117, 22);
        deleteCurrencyMenuItem.Text = StringDecoder.Lookup(-1692030014);
        deleteCurrencyMenuItem.Click += DeleteCurrencyMenuItem_Click;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(permissionPicker);
        Controls.Add(savePanel);
        Controls.Add(mainPanel);
        Name = StringDecoder.Lookup(-1691886657);
        Size = new Size(807, 424);
        Load += CacheSettingsPanel_Load;
        logoGroupBox.ResumeLayout(false);
        logoGroupBox.PerformLayout();
        ((ISupportInitialize)logoPictureBox).EndInit();
        companyGroupBox.ResumeLayout(false);
        companyGroupBox.PerformLayout();
        savePanel.ResumeLayout(false);
        mainPanel.ResumeLayout(false);
        tabControl.ResumeLayout(false);
        generalTab.ResumeLayout(false);
        generalTab.PerformLayout();
        documentsTab.ResumeLayout(false);
        documentsTab.PerformLayout();
        fourthSeriesGroupBox.ResumeLayout(false);
        fourthSeriesGroupBox.PerformLayout();
        mainSeriesGroupBox.ResumeLayout(false);
        mainSeriesGroupBox.PerformLayout();
        contactGroupBox.ResumeLayout(false);
        contactGroupBox.PerformLayout();
        numberingTab.ResumeLayout(false);
        numberingTab.PerformLayout();
        outputGroupBox.ResumeLayout(false);
        outputGroupBox.PerformLayout();
        outputOptionsPanel.ResumeLayout(false);
        outputOptionsPanel.PerformLayout();
        thirdSeriesGroupBox.ResumeLayout(false);
        thirdSeriesGroupBox.PerformLayout();
        secondSeriesGroupBox.ResumeLayout(false);
        secondSeriesGroupBox.PerformLayout();
        currenciesTab.ResumeLayout(false);
        currencyHelpGroupBox.ResumeLayout(false);
        currencyGroupBox.ResumeLayout(false);
        ((ISupportInitialize)currencyGrid).EndInit();
        permissionsTab.ResumeLayout(false);
        ((ISupportInitialize)permissionsGrid).EndInit();
        currencyMenu.ResumeLayout(false);
        ResumeLayout(false);
    }
}
