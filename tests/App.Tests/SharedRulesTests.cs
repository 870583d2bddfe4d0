/*
 * Checks the shared AppHelpers rules: reading numbers with either decimal mark, formatting them
 * and turning them into SQL numbers; escaping text for SQL, checked by a round trip through the
 * database; and saving a grid column width through SettingsStore and reading it back.
 */
using System.Windows.Forms;
using Xunit;

/// <summary>The rules that every screen rests on: numbers, SQL text, and the grid layout kept in the settings.</summary>
public class SharedRulesTests
{
    [Fact]
    public void NumbersAreReadWithEitherDecimalMarkAndWrittenWithTheProgramsOne()
    {
        Assert.Equal(12.5, AppHelpers.ParseNumber("12,5"));
        Assert.Equal(12.5, AppHelpers.ParseNumber("12.5"));
        // A dot before a comma is read as a thousands mark; text after the number is ignored, and
        // an empty string gives 0.
        Assert.Equal(1234.5, AppHelpers.ParseNumber("1.234,5"));
        Assert.Equal(12, AppHelpers.ParseNumber("12 pcs"));
        Assert.Equal(0, AppHelpers.ParseNumber(""));
        char separator = AppHelpers.DecimalSeparator;
        // DecimalSeparator is shared static state, so it is put back in finally for the other
        // tests.
        try
        {
            AppHelpers.DecimalSeparator = ',';
            Assert.Equal("1234,50", AppHelpers.FormatNumber(1234.5, "0.00"));
            Assert.Equal("1234.5", AppHelpers.ToSqlNumber("1234,5"));
        }
        finally
        {
            AppHelpers.DecimalSeparator = separator;
        }
    }

    [Fact]
    public void EscapedTextComesBackFromTheDatabaseAsTyped()
    {
        // Quotes, a doubled quote and backslashes; in MariaDB's default mode a backslash is an
        // escape too, so both kinds must survive.
        string typed = @"O'Brien's C:\parts\ ''";
        Db.Use();
        object back = Db.Scalar("SELECT '" + AppHelpers.EscapeSql(typed) + "'");
        Assert.Equal(typed, back);
    }

    [Fact]
    public void ColumnWidthsComeBackAfterTheSettingsAreSavedAndRead()
    {
        var screen = new UserControl { Name = "layoutScreen" };
        // Each call adds a new grid with the same name to the same screen, so the second grid is
        // looked up under the same keys as the first.
        DataGridView Grid()
        {
            var grid = new DataGridView { Name = "grid" };
            grid.Columns.Add("code", "Code");
            grid.Columns.Add("name", "Name");
            grid.Columns.Add("qty", "Qty");
            screen.Controls.Add(grid);
            return grid;
        }
        var first = Grid();
        AppHelpers.SaveColumnWidth(screen, first, "Name", 230);
        // Saving and then loading the store stands in for a restart; the width must come from the
        // stored settings.
        SettingsStore.Save();
        SettingsStore.Load();

        var second = Grid();
        AppHelpers.LoadColumnWidths(screen, second);
        Assert.Equal(230, second.Columns["name"].Width);
        Assert.NotEqual(230, second.Columns["code"].Width);
    }
}
