using System;
using System.Data;

/// <summary>
/// The MariaDB database that test.sh starts: its connection string comes in APP_TEST_CONNECTION.
/// </summary>
public static class Db
{
    public static string ConnectionString
    {
        get { return Environment.GetEnvironmentVariable("APP_TEST_CONNECTION") ?? string.Empty; }
    }

    /// <summary>Points the program's DatabaseHelper at the test database, as Program does with its launch argument.</summary>
    public static void Use()
    {
        DatabaseHelper.ConnectionString = ConnectionString;
        DatabaseHelper.Provider = DatabaseKind.MySql;
    }

    public static int Execute(string sql)
    {
        Use();
        IDbConnection connection = DatabaseHelper.Connect();
        try
        {
            using (IDbCommand command = DatabaseHelper.CreateCommand(connection))
            {
                command.CommandText = sql;
                return command.ExecuteNonQuery();
            }
        }
        finally
        {
            DatabaseHelper.CloseConnection(connection);
        }
    }

    public static object Scalar(string sql)
    {
        Use();
        IDbConnection connection = DatabaseHelper.Connect();
        try
        {
            using (IDbCommand command = DatabaseHelper.CreateCommand(connection))
            {
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }
        finally
        {
            DatabaseHelper.CloseConnection(connection);
        }
    }
}
