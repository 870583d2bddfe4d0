// Stand-in for the Devart dotConnect for MySQL provider (Devart.Data.MySql), which cannot be had here.
// It hands every call on to the MySqlConnector package; the connection string is passed through as given.
using System.Data;

namespace Devart.Data.MySql
{
    public class MySqlConnection : IDbConnection
    {
        internal readonly MySqlConnector.MySqlConnection Inner = new MySqlConnector.MySqlConnection();

        public string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set { Inner.ConnectionString = value; }
        }

        public int ConnectionTimeout { get { return Inner.ConnectionTimeout; } }
        public string Database { get { return Inner.Database; } }
        public ConnectionState State { get { return Inner.State; } }
        public IDbTransaction BeginTransaction() { return Inner.BeginTransaction(); }
        public IDbTransaction BeginTransaction(IsolationLevel il) { return Inner.BeginTransaction(il); }
        public void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public void Close() { Inner.Close(); }
        public IDbCommand CreateCommand() { return new MySqlCommand { Connection = this }; }
        public void Open() { Inner.Open(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public class MySqlCommand : IDbCommand
    {
        private readonly MySqlConnector.MySqlCommand inner = new MySqlConnector.MySqlCommand();
        private MySqlConnection connection;

        public MySqlConnection Connection
        {
            get { return connection; }
            set { connection = value; inner.Connection = value == null ? null : value.Inner; }
        }

        IDbConnection IDbCommand.Connection
        {
            get { return Connection; }
            set { Connection = (MySqlConnection)value; }
        }

        public string CommandText { get { return inner.CommandText; } set { inner.CommandText = value; } }
        public int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public IDataParameterCollection Parameters { get { return inner.Parameters; } }

        public IDbTransaction Transaction
        {
            get { return inner.Transaction; }
            set { inner.Transaction = (MySqlConnector.MySqlTransaction)value; }
        }

        public UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        public void Cancel() { inner.Cancel(); }
        public IDbDataParameter CreateParameter() { return inner.CreateParameter(); }
        public int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }
        public IDataReader ExecuteReader() { return inner.ExecuteReader(); }
        public IDataReader ExecuteReader(CommandBehavior behavior) { return inner.ExecuteReader(behavior); }
        public object ExecuteScalar() { return inner.ExecuteScalar(); }
        public void Prepare() { inner.Prepare(); }
        public void Dispose() { inner.Dispose(); }
    }
}
