// Stand-in for System.Data.OleDb over SQLite: OleDbConnection.
// The connection string's "Data Source" names the database file (a SQLite file that keeps the .mdb
// name); Provider, Jet passwords and the other keys are ignored. The code writes Windows paths
// ("...\\Data\\CALVORIX.mdb"): '\' becomes '/' and every segment is matched case-insensitively against
// the file system, since MONO_IOMAP does not reach native SQLite. As with Jet, a missing file is an
// OleDbException; no database is ever created on Open.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

public sealed class OleDbConnection : DbConnection
{
    string _connectionString = "";
    DbConnection _inner;
    internal OleDbTransaction PendingTransaction;

    public OleDbConnection() { }
    public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

    public override string ConnectionString
    {
        get { return _connectionString; }
        set
        {
            if (_inner != null) throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
            _connectionString = value ?? "";
        }
    }

    public override int ConnectionTimeout { get { return 15; } }
    public override string Database { get { return ""; } }
    public override string DataSource { get { return Key("Data Source"); } }
    public string Provider { get { return Key("Provider"); } }
    public override string ServerVersion { get { return "04.00.0000"; } }
    public override ConnectionState State { get { return _inner != null ? ConnectionState.Open : ConnectionState.Closed; } }

    internal DbConnection Inner { get { return _inner; } }

    public override void Open()
    {
        if (_inner != null) throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
        string dataSource = DataSource;
        if (dataSource.Trim().Length == 0) throw new OleDbException("No Data Source is given in the connection string.");
        string path = ResolvePath(dataSource);
        if (!File.Exists(path)) throw new OleDbException("Could not find file '" + path + "'.");

        var builder = new SqliteConnectionStringBuilder { DataSource = path, FailIfMissing = true, DefaultTimeout = 5 };
        DbConnection c = new SqliteConnection(builder.ToString());
        try
        {
            c.Open();
            using (DbCommand check = c.CreateCommand())
            {
                check.CommandText = "select count(*) from sqlite_master";
                check.ExecuteScalar();
            }
        }
        catch (DbException e)
        {
            c.Dispose();
            throw new OleDbException("Unrecognized database format '" + path + "'. (" + e.Message + ")", e);
        }
        _inner = c;
        OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
    }

    /// <summary>Closes the file; a pending transaction is rolled back, as Jet does.</summary>
    public override void Close()
    {
        if (_inner == null) return;
        if (PendingTransaction != null) PendingTransaction.Abandon();
        _inner.Dispose();
        _inner = null;
        OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
    }

    public new OleDbTransaction BeginTransaction() { return BeginTransaction(IsolationLevel.ReadCommitted); }

    public new OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
    {
        if (_inner == null) throw new InvalidOperationException("BeginTransaction requires an open and available Connection. The connection's current state is closed.");
        if (PendingTransaction != null) throw new InvalidOperationException("OleDbConnection does not support parallel transactions.");
        try
        {
            // ReadCommitted = SQLite's deferred BEGIN: the write lock is taken at the first write, as Jet's locks are.
            PendingTransaction = new OleDbTransaction(this, ((SqliteConnection)_inner).BeginTransaction(IsolationLevel.ReadCommitted));
        }
        catch (DbException e) { throw new OleDbException(e.Message, e); }
        return PendingTransaction;
    }

    public new OleDbCommand CreateCommand() { return new OleDbCommand("", this); }

    public override void ChangeDatabase(string value) { throw new NotSupportedException("ChangeDatabase is not supported by the Jet stand-in."); }
    protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return BeginTransaction(isolationLevel); }
    protected override DbCommand CreateDbCommand() { return CreateCommand(); }

    protected override void Dispose(bool disposing)
    {
        if (disposing) Close();
        base.Dispose(disposing);
    }

    // Value of a connection-string key ("" when absent); keys are case-insensitive, values may be quoted.
    string Key(string name)
    {
        foreach (string part in _connectionString.Split(';'))
        {
            int eq = part.IndexOf('=');
            if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), name, StringComparison.OrdinalIgnoreCase))
                return part.Substring(eq + 1).Trim().Trim('"', '\'');
        }
        return "";
    }

    // Windows-style, possibly wrong-cased, possibly relative path -> the real file's path.
    static string ResolvePath(string dataSource)
    {
        string path = dataSource.Replace('\\', '/');
        if (!path.StartsWith("/")) path = Environment.CurrentDirectory + "/" + path;
        string current = "/";
        foreach (string part in path.Split('/'))
        {
            if (part.Length == 0 || part == ".") continue;
            if (part == "..") { current = Path.GetDirectoryName(current) ?? "/"; continue; }
            string next = Path.Combine(current, part);
            if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(current))
                next = Directory.EnumerateFileSystemEntries(current)
                    .FirstOrDefault(e => string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase)) ?? next;
            current = next;
        }
        return current;
    }
}
