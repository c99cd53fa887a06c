// Stand-in for System.Data.OleDb over SQLite: OleDbException, raised for every SQLite error
// (the SQLite message is kept) and, as Jet does, for a database file that does not exist.
using System;
using System.Data.Common;

/// <summary>
/// Unlike the System.Data.OleDb class, this one carries no Errors collection, only the message and
/// inner exception.
/// </summary>
public sealed class OleDbException : DbException
{
    internal OleDbException(string message, Exception innerException = null)
        : base(message, innerException)
    {
        HResult = unchecked((int)0x80004005); // E_FAIL, what Jet reports
    }
}
