// Stand-in for System.Data.OleDb over SQLite: OleDbCommand. The text goes through JetSql, the
// parameters are bound in order to its `?` marks (extra parameters are ignored, as Jet does), and
// every execution runs on the connection's SQLite connection.
using System;
using System.Data;
using System.Data.Common;

public sealed class OleDbCommand : DbCommand
{
    string _commandText = "";
    readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

    public OleDbCommand() { }
    public OleDbCommand(string cmdText) { CommandText = cmdText; }
    public OleDbCommand(string cmdText, OleDbConnection connection) : this(cmdText) { Connection = connection; }
    public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
        : this(cmdText, connection) { Transaction = transaction; }

    public override string CommandText { get { return _commandText; } set { _commandText = value ?? ""; } }
    public override int CommandTimeout { get; set; } = 30;
    public override CommandType CommandType { get; set; } = CommandType.Text;
    public override bool DesignTimeVisible { get; set; } = true;
    public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;
    public new OleDbConnection Connection { get; set; }
    public new OleDbTransaction Transaction { get; set; }
    public new OleDbParameterCollection Parameters { get { return _parameters; } }

    protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OleDbConnection)value; } }
    protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (OleDbTransaction)value; } }
    protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }
    protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }
    /// <summary>
    /// Cancel does nothing in this stub, unlike .NET's OleDbCommand, which asks the provider to
    /// stop a running command.
    /// </summary>
    public override void Cancel() { }
    /// <summary>
    /// Prepare does nothing here and checks no connection, whereas .NET's OleDbCommand validates an
    /// open connection and prepares the statement through the provider.
    /// </summary>
    public override void Prepare() { }

    public override int ExecuteNonQuery()
    {
        using (DbCommand c = Inner("ExecuteNonQuery"))
        {
            try { return c.ExecuteNonQuery(); }
            catch (DbException e) { throw new OleDbException(e.Message, e); }
        }
    }

    /// <summary>First column of the first row, or null. Integer results of expressions (COUNT, MAX,
    /// last_insert_rowid()...) come back as Decimal: the callers do `(int)(decimal)cmd.ExecuteScalar()`
    /// or Convert.ToXxx(...). A column declared in the schema comes back as the reader gives it.</summary>
    public override object ExecuteScalar()
    {
        using (OleDbDataReader r = ExecuteReader())
        {
            if (r.FieldCount == 0 || !r.Read()) return null;
            object v = r.GetValue(0);
            return (v is int || v is long) && r.IsExpression(0) ? Convert.ToDecimal(v) : v;
        }
    }

    public new OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

    public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
    {
        using (DbCommand c = Inner("ExecuteReader"))
        {
            try
            {
                using (DbDataReader r = c.ExecuteReader(behavior & (CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo)))
                    return new OleDbDataReader(Connection, r, behavior);
            }
            catch (DbException e) { throw new OleDbException(e.Message, e); }
        }
    }

    protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

    // The SQLite command for this one execution, after the checks .NET's OleDbCommand makes.
    DbCommand Inner(string method)
    {
        if (Connection == null)
            throw new InvalidOperationException(method + ": Connection property has not been initialized.");
        if (Connection.State != ConnectionState.Open)
            throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");
        if (Transaction != null && Transaction.Connection != Connection)
            throw new InvalidOperationException("The transaction is either not associated with the current connection or has been completed.");
        if (Transaction == null && Connection.PendingTransaction != null)
            throw new InvalidOperationException(method + " requires the command to have a transaction when the connection assigned to the command is in a pending local transaction.  The Transaction property of the command has not been initialized.");
        if (_commandText.Length == 0)
            throw new InvalidOperationException(method + ": CommandText property has not been initialized");
        if (_commandText.Trim().Length == 0)
            throw new OleDbException("Invalid SQL statement; expected 'DELETE', 'INSERT', 'PROCEDURE', 'SELECT', or 'UPDATE'.");

        int marks;
        string sql = JetSql.Translate(_commandText, out marks);
        if (_parameters.Count < marks)
            throw new OleDbException("No value given for one or more required parameters.");
        DbCommand c = Connection.Inner.CreateCommand();
        c.CommandText = sql;
        for (int i = 0; i < marks; i++)
        {
            DbParameter p = c.CreateParameter();
            p.Value = _parameters[i].BindValue();
            c.Parameters.Add(p);
        }
        return c;
    }
}
