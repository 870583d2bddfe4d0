/*
 * Checks start-up pieces against the test database: the schema version AppHelpers reports,
 * OpenWithRetry giving up on an unreachable server for MySQL and SQL Server, and SettingsStore
 * round trips through the user config file.
 */
using System.IO;
using Xunit;

public class StartTests
{
    [Fact]
    public void ShippedSchemaGivesTheVersionThatOpensTheMainWindow()
    {
        Db.Use();
        // The flag is reset first so the assertion below sees only what GetDatabaseVersion sets.
        AppHelpers.DatabaseError = false;
        Assert.Equal("000", AppHelpers.GetDatabaseVersion());
        Assert.False(AppHelpers.DatabaseError);
    }

    [Fact]
    public void ClosedPortGivesNullAfterThreeTriesWithTheReason()
    {
        DatabaseHelper.Provider = DatabaseKind.MySql;
        var watch = System.Diagnostics.Stopwatch.StartNew();
        // Port 1 on the loopback address has no server, so every try fails; the elapsed-time check
        // shows the call took at least a second before giving null.
        var connection = DatabaseHelper.OpenWithRetry("Server=127.0.0.1;Port=1;Database=app;User Id=app;Password=app;Application Name=Devart");
        Assert.Null(connection);
        Assert.True(watch.ElapsedMilliseconds >= 1000);
        Assert.NotEqual(string.Empty, DatabaseHelper.LastError);

        // SQL Server's later tries change the connection string and must still end the same way.
        DatabaseHelper.Provider = DatabaseKind.SqlServer;
        DatabaseHelper.ConnectionString = "Server=127.0.0.1,1;Database=app;User Id=app;Password=app;Connect Timeout=1";
        try
        {
            Assert.Null(DatabaseHelper.OpenWithRetry(DatabaseHelper.ConnectionString));
            Assert.NotEqual(string.Empty, DatabaseHelper.LastError);
        }
        finally
        {
            // This runs in finally so the database is set up again even when an assertion above
            // throws.
            Db.Use();
        }
    }

    [Fact]
    public void SettingsAreSavedAndLoadedAgain()
    {
        File.Delete(AppHelpers.UserConfigPath);
        SettingsStore.Load();
        SettingsStore.SetValue("width", "120");
        SettingsStore.Save();
        // The 80 is never saved, so reading back 120 shows that Load replaces unsaved values with
        // the file's.
        SettingsStore.SetValue("width", "80");
        SettingsStore.Load();
        Assert.Equal("120", SettingsStore.GetValue("width"));
        Assert.Contains("width = 120", File.ReadAllText(AppHelpers.UserConfigPath));
        // A value that itself holds '=' must survive the save and load.
        SettingsStore.SetValue("filter", "code=A-1");
        SettingsStore.Save();
        SettingsStore.Load();
        Assert.Equal("code=A-1", SettingsStore.GetValue("filter"));
    }
}
