// Stand-in for System.Data.OleDb over SQLite: OleDbTransaction, a SQLite transaction on the connection.
// Commands must be given it (as with Jet); after Commit or Rollback its Connection is null.
using System;
using System.Data;
using System.Data.Common;

public sealed class OleDbTransaction : DbTransaction
{
    OleDbConnection _connection;
    DbTransaction _inner;

    internal OleDbTransaction(OleDbConnection connection, DbTransaction inner)
    {
        _connection = connection;
        _inner = inner;
    }

    public new OleDbConnection Connection { get { return _connection; } }
    protected override DbConnection DbConnection { get { return _connection; } }
    public override IsolationLevel IsolationLevel { get { return IsolationLevel.ReadCommitted; } }

    public override void Commit()
    {
        Check();
        try { _inner.Commit(); }
        catch (DbException e) { throw new OleDbException(e.Message, e); }
        Done();
    }

    public override void Rollback()
    {
        Check();
        try { _inner.Rollback(); }
        catch (DbException e) { throw new OleDbException(e.Message, e); }
        finally { Done(); }
    }

    /// <summary>Rolls back quietly (connection closed or transaction disposed unfinished).</summary>
    internal void Abandon()
    {
        try { if (_inner != null) _inner.Rollback(); }
        catch (Exception) { }
        Done();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && _connection != null) Abandon();
        base.Dispose(disposing);
    }

    void Check()
    {
        if (_connection == null) throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
    }

    void Done()
    {
        if (_connection != null) _connection.PendingTransaction = null;
        _connection = null;
        _inner = null;
    }
}
