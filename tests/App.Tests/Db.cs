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
        return Run(sql, command => command.ExecuteNonQuery());
    }

    public static object Scalar(string sql)
    {
        return Run(sql, command => command.ExecuteScalar());
    }

    private static T Run<T>(string sql, Func<IDbCommand, T> run)
    {
        Use();
        IDbConnection connection = DatabaseHelper.Connect();
        try
        {
            using (IDbCommand command = DatabaseHelper.CreateCommand(connection))
            {
                command.CommandText = sql;
                return run(command);
            }
        }
        finally
        {
            DatabaseHelper.CloseConnection(connection);
        }
    }
}
