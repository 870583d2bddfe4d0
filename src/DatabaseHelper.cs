using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Devart.Data.MySql;
using System.IO;
using System.Threading;

/// <summary>
/// Global static class for database connection.
/// </summary>
public static class DatabaseHelper
{
    /// <summary>
    /// Database name (Path included)
    /// </summary>
    public static string DataFilePath = Application.StartupPath + "\\Data\\MinMrp.mdb"; //- V5.0.009
    /// <summary>
    /// Database login connection string
    /// </summary>
    public static string ConnectionString = string.Empty;

    /// <summary>
    /// Database type
    ///     0 = ACCESS
    ///     1 = SQL SERVER
    ///     2 = MYSQL
    /// </summary>
    public static DatabaseKind Provider = DatabaseKind.Access;
    /// <summary>
    /// Errors with database
    /// </summary>
    public static string LastError = string.Empty;
    //- V5.0.094
    public static int OpenConnections = 0;
    /// <summary>
    /// Builds the Jet OLE DB connection string for the Access file, restoring the default path
    /// under the startup folder if the path was cleared.
    /// </summary>
    public static string GetDataPath()
    {
        if (DataFilePath == string.Empty)
        {
            DataFilePath = Application.StartupPath + "\\Data\\MinMrp.mdb"; //- V5.0.009
        }

        //- Connection string
        return "provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DataFilePath;
    }

    /// <summary>
    /// Returns null when Provider matches none of the three kinds; the connection must be of the
    /// matching provider type or the cast throws.
    /// </summary>
    public static IDbCommand CreateCommand(IDbConnection connection)
    {
        IDbCommand command = null;

        //- Create IDbCommand object
        if (Provider == DatabaseKind.Access)
        {
            command = new OleDbCommand() { Connection = (OleDbConnection)connection };
        }
        else if (Provider == DatabaseKind.SqlServer)
        {
            // SQL Server and MySQL commands get a 30 second timeout; the Access command keeps its
            // default.
            command = new SqlCommand() { Connection = (SqlConnection)connection, CommandTimeout = 30 };
        }
        else if (Provider == DatabaseKind.MySql)
        {
            command = new MySqlCommand() { Connection = (MySqlConnection)connection, CommandTimeout = 30 };
        }

        return command;
    }

    /// <summary>
    /// Return current database connection; null if cannot open the database.
    /// </summary>
    /// <returns></returns>
    public static IDbConnection Connect()
    {
        return OpenWithRetry(ConnectionString);
    }

    /// <summary>
    /// Tries up to three times with a 500 ms pause between failures, so a failing open takes at
    /// least one second before returning null with LastError set.
    /// </summary>
    public static IDbConnection OpenWithRetry(string connectionString)
    {
        int attempt = 0;
        IDbConnection connection = null;
        while(true)
        {
            attempt++;
            // A new connection is made on every attempt because a failed one is disposed in the
            // catch.
            connection = CreateConnection();
            if (connectionString != string.Empty)
            {
                connection.ConnectionString = connectionString;
                // From the second attempt on, ";Application Name=ODBC" is appended once for SQL Server (MySQL rejects it);
                // the IndexOf check stops it being added again on the third attempt.
                if (attempt > 1 && Provider == DatabaseKind.SqlServer && connection.ConnectionString.ToUpper().IndexOf("ODBC") < 0) //- V5.0.98 e > 1 OK
                {
                    connection.ConnectionString += ";Application Name=ODBC"; //- V5.0.010 Added Application Name in SQLSERVER CONNECTION, Use ODBC driver to avoid use DB_ID function in SQL SERVER --- V5.0.0015
                }
            }

            try
            {
                //- V5.0.014
                LastError = string.Empty;
                // LastError is cleared before each attempt, so it only holds a message after the
                // final failure.
                connection.Open();

                //- V5.0.94
                if (Provider != DatabaseKind.Access)
                {
                    // For server databases an open socket is not enough; a query against MrmMacs
                    // must also succeed, otherwise the attempt counts as failed.
                    using(IDbCommand command = CreateCommand(connection))
                    {
                        command.CommandText = "select * from MrmMacs"; //- V5.0.014
                        command.ExecuteScalar(); //- V5.0.94
                    }
                }
            }
            catch(Exception ex)
            {
                if (connection != null)
                    connection.Dispose();
                if (attempt < 3)
                {
                    Thread.Sleep(500);
                    continue;
                }
                LastError = ex.Message;//- V5.0.014
                return null;
            }
            break;
        }
        // Counted only on success; CloseConnection undoes it, so every successful open should be
        // paired with CloseConnection.
        OpenConnections++;
        return connection;
    }

    //- V5.0.18
    public static IDbConnection CreateConnection()
    {
        IDbConnection connection = null;

        // Access ignores ConnectionString and always uses the path from GetDataPath.
        if (Provider == DatabaseKind.Access) //- Access
        {
            connection = new OleDbConnection();
            connection.ConnectionString = DatabaseHelper.GetDataPath();
            return connection;
        }
        else if (Provider == DatabaseKind.SqlServer) //- SQL SERVER
        {
            connection = new SqlConnection();
        }
        else if (Provider == DatabaseKind.MySql) //- MySQL
        {
            connection = new MySqlConnection();
        }
        // Server kinds get the global ConnectionString here; OpenWithRetry then overrides it with
        // its own argument when that is not empty.
        if (connection != null)
            connection.ConnectionString = ConnectionString;
        return connection;
    }
    /// <summary>
    /// Returns the identity key accordingly the current database
    /// </summary>
    /// <param name="command">Any idbCommand to use</param>
    /// <returns></returns>
    public static int GetLastInsertId(IDbCommand command)
    {
        int identity = -1;
        switch (Provider)
        {
            case DatabaseKind.Access:
                command.CommandText = "SELECT @@IDENTITY";
                // The scalar is turned into text before parsing, so a DBNull result becomes an
                // empty string rather than a cast error.
                identity = (int)AppHelpers.ParseNumber(command.ExecuteScalar() + string.Empty);
                break;
            case DatabaseKind.SqlServer:
                command.CommandText = "SELECT @@IDENTITY";
                identity = (int)AppHelpers.ParseNumber(command.ExecuteScalar() + string.Empty);
                break;
            //- V5.0.007
            case DatabaseKind.MySql:
                command.CommandText = "SELECT LAST_INSERT_ID();";
                identity = (int)AppHelpers.ParseNumber(command.ExecuteScalar() + string.Empty);
                break;
            default:
                throw new Exception("Database not supported");
        }
        return identity;
    }

    /// <summary>
    /// Close errors are swallowed; the counter is still decremented but never drops below zero.
    /// </summary>
    public static void CloseConnection(IDbConnection connection)
    {
        try
        {
            connection.Close();
        }
        catch
        {
        }
        finally
        {
            if (OpenConnections > 0)
                OpenConnections--;
        }
    }
}
