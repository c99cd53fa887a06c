// Stand-in for System.Data.OleDb over SQLite: OleDbDataReader.
// The results are read in full when the command runs and SQLite's statement is closed at once, so an
// open reader holds no lock on the file (as with Jet, another connection can write meanwhile).
// Values come back with the .NET types Jet gives, chosen from the column's declared type in the
// schema script: INTEGER/INT/LONG/COUNTER -> Int32 (Access Long), SMALLINT -> Int16, BYTE/TINYINT ->
// Byte, BIGINT -> Int64, BIT/YESNO/BOOLEAN -> Boolean, DATETIME/DATE -> DateTime (stored as
// 'yyyy-MM-dd HH:mm:ss' text; '' reads as NULL), CURRENCY/MONEY/DECIMAL/NUMERIC -> Decimal,
// DOUBLE/FLOAT -> Double, REAL/SINGLE -> Single, BLOB/IMAGE/OLEOBJECT/BINARY -> Byte[], text -> String.
// Expressions (COUNT(*), MAX(..), GETDATE()...) have no declared type: integers come back as Int32
// (Jet's COUNT is a Long) and 'yyyy-MM-dd HH:mm:ss' text as DateTime.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;

public sealed class OleDbDataReader : DbDataReader
{
    static readonly Regex IsoDateTime = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}$", RegexOptions.CultureInvariant);

    // One result set as SQLite gave it: names, declared types, schema and raw values.
    sealed class ResultSet
    {
        public string[] Names, Declared;
        public Type[] SqliteTypes, Types;
        public DataTable Schema;
        public readonly List<object[]> Rows = new List<object[]>();
    }

    readonly List<ResultSet> _sets = new List<ResultSet>();
    readonly OleDbConnection _connection;
    readonly CommandBehavior _behavior;
    readonly int _recordsAffected;
    int _set, _row = -1;
    bool _closed;

    internal OleDbDataReader(OleDbConnection connection, DbDataReader r, CommandBehavior behavior)
    {
        _connection = connection;
        _behavior = behavior;
        do
        {
            int n = r.FieldCount;
            if (n == 0) continue;
            var set = new ResultSet { Names = new string[n], Declared = new string[n], SqliteTypes = new Type[n], Types = new Type[n] };
            for (int i = 0; i < n; i++)
            {
                set.Names[i] = r.GetName(i);
                set.Declared[i] = r.GetDataTypeName(i) ?? "";
                set.SqliteTypes[i] = r.GetFieldType(i);
            }
            if ((behavior & (CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo)) != 0) // what OleDbCommandBuilder asks
                set.Schema = r.GetSchemaTable();
            if ((behavior & CommandBehavior.SchemaOnly) == 0)
                while (r.Read())
                {
                    var values = new object[n];
                    for (int i = 0; i < n; i++) values[i] = Raw(r, i);
                    set.Rows.Add(values);
                }
            _sets.Add(set);
        } while (r.NextResult());
        _recordsAffected = r.RecordsAffected;
    }

    // Mono converts by declared type and fails on text it cannot parse (a date such as '2024/1/2'):
    // such values are kept as text and converted here.
    static object Raw(DbDataReader r, int i)
    {
        if (r.IsDBNull(i)) return DBNull.Value;
        try { return r.GetValue(i); }
        catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { return r.GetString(i); }
    }

    ResultSet Set { get { return _set < _sets.Count ? _sets[_set] : null; } }

    object[] Row
    {
        get
        {
            if (_closed || Set == null || _row < 0 || _row >= Set.Rows.Count) throw new InvalidOperationException("No data exists for the row/column.");
            return Set.Rows[_row];
        }
    }

    public override bool Read()
    {
        if (_closed) throw new InvalidOperationException("Invalid attempt to call Read when reader is closed.");
        if (Set == null || _row >= Set.Rows.Count) return false;
        return ++_row < Set.Rows.Count;
    }

    public override bool NextResult()
    {
        if (_closed || _set >= _sets.Count) return false;
        _set++;
        _row = -1;
        return _set < _sets.Count;
    }

    public override void Close()
    {
        if (_closed) return;
        _closed = true;
        if ((_behavior & CommandBehavior.CloseConnection) != 0) _connection.Close();
    }

    public override int Depth { get { return 0; } }
    public override int FieldCount { get { return Set == null ? 0 : Set.Names.Length; } }
    public override bool HasRows { get { return Set != null && Set.Rows.Count > 0; } }
    public override bool IsClosed { get { return _closed; } }
    public override int RecordsAffected { get { return _recordsAffected; } }
    public override object this[int ordinal] { get { return GetValue(ordinal); } }
    public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
    public override string GetName(int ordinal) { return Set.Names[ordinal]; }
    public override string GetDataTypeName(int ordinal) { return Set.Declared[ordinal]; }
    public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
    internal bool IsExpression(int ordinal) { return Set.Declared[ordinal].Length == 0; }

    public override int GetOrdinal(string name)
    {
        int i = Array.IndexOf(Set.Names, name);
        if (i < 0) i = Array.FindIndex(Set.Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
        if (i < 0) throw new IndexOutOfRangeException(name);
        return i;
    }

    public override Type GetFieldType(int ordinal)
    {
        ResultSet set = Set;
        if (set.Types[ordinal] != null) return set.Types[ordinal];
        Type t = IsExpression(ordinal) ? null : DeclaredType(set.Declared[ordinal]);
        if (t == null)
        {
            // an expression: the first value that is not NULL decides
            object v = null;
            foreach (object[] row in set.Rows)
                if (!(row[ordinal] is DBNull)) { v = row[ordinal]; break; }
            t = v == null ? set.SqliteTypes[ordinal]
              : v is long ? typeof(int)
              : v is string && IsoDateTime.IsMatch((string)v) ? typeof(DateTime)
              : v.GetType();
        }
        return set.Types[ordinal] = t;
    }

    static Type DeclaredType(string declared)
    {
        string d = declared.ToUpperInvariant();
        if (d.Contains("CHAR") || d.Contains("TEXT") || d.Contains("MEMO") || d.Contains("NOTE") || d.Contains("CLOB") || d.Contains("STRING")) return typeof(string);
        if (d.StartsWith("BIGINT")) return typeof(long);
        if (d.StartsWith("SMALLINT") || d.StartsWith("SHORT")) return typeof(short);
        if (d.StartsWith("TINYINT") || d.StartsWith("BYTE")) return typeof(byte);
        if (d.Contains("INT") || d.StartsWith("COUNTER") || d.StartsWith("AUTOINCREMENT") || d.StartsWith("LONG")) return typeof(int);
        if (d.StartsWith("BIT") || d.StartsWith("BOOL") || d.StartsWith("YESNO") || d.StartsWith("LOGICAL")) return typeof(bool);
        if (d.Contains("DATE") || d.Contains("TIME")) return typeof(DateTime);
        if (d.StartsWith("CURRENCY") || d.StartsWith("MONEY") || d.StartsWith("DEC") || d.StartsWith("NUMERIC")) return typeof(decimal);
        if (d.StartsWith("DOUBLE") || d.StartsWith("FLOAT")) return typeof(double);
        if (d.StartsWith("REAL") || d.StartsWith("SINGLE")) return typeof(float);
        if (d.Contains("BLOB") || d.Contains("BINARY") || d.StartsWith("IMAGE") || d.StartsWith("OLEOBJECT") || d.StartsWith("GENERAL")) return typeof(byte[]);
        return null;
    }

    public override object GetValue(int ordinal)
    {
        object v = Row[ordinal];
        if (v is DBNull) return v;
        Type t = GetFieldType(ordinal);
        if (v.GetType() == t || t == typeof(object)) return v;
        if (t == typeof(DateTime)) return ToDateTime(v);
        try { return Convert.ChangeType(v, t, CultureInfo.InvariantCulture); }
        catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { return v; }
    }

    // Text in a date column: ISO or as .NET parses it; '' is NULL.
    static object ToDateTime(object v)
    {
        string s = Convert.ToString(v, CultureInfo.InvariantCulture);
        DateTime d;
        if (s.Trim().Length == 0) return DBNull.Value;
        if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
            || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
        return v;
    }

    public override int GetValues(object[] values)
    {
        int n = Math.Min(values.Length, FieldCount);
        for (int i = 0; i < n; i++) values[i] = GetValue(i);
        return n;
    }

    public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }

    T Get<T>(int ordinal)
    {
        object v = GetValue(ordinal);
        if (v is T) return (T)v;
        if (v is DBNull) throw new InvalidCastException("The value of column " + ordinal + " is DBNull.");
        return (T)Convert.ChangeType(v, typeof(T), CultureInfo.InvariantCulture);
    }

    public override bool GetBoolean(int ordinal) { return Get<bool>(ordinal); }
    public override byte GetByte(int ordinal) { return Get<byte>(ordinal); }
    public override char GetChar(int ordinal) { return Get<char>(ordinal); }
    public override DateTime GetDateTime(int ordinal) { return Get<DateTime>(ordinal); }
    public override decimal GetDecimal(int ordinal) { return Get<decimal>(ordinal); }
    public override double GetDouble(int ordinal) { return Get<double>(ordinal); }
    public override float GetFloat(int ordinal) { return Get<float>(ordinal); }
    public override Guid GetGuid(int ordinal) { object v = GetValue(ordinal); return v is Guid ? (Guid)v : new Guid(Convert.ToString(v)); }
    public override short GetInt16(int ordinal) { return Get<short>(ordinal); }
    public override int GetInt32(int ordinal) { return Get<int>(ordinal); }
    public override long GetInt64(int ordinal) { return Get<long>(ordinal); }
    public override string GetString(int ordinal) { return Get<string>(ordinal); }

    public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
    {
        byte[] data = (byte[])GetValue(ordinal);
        if (buffer == null) return data.Length;
        int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
        Array.Copy(data, dataOffset, buffer, bufferOffset, n);
        return n;
    }

    public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
    {
        string data = GetString(ordinal);
        if (buffer == null) return data.Length;
        int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
        data.CopyTo((int)dataOffset, buffer, bufferOffset, n);
        return n;
    }

    /// <summary>With CommandBehavior.KeyInfo or SchemaOnly (null otherwise): SQLite's schema (base
    /// table and column, keys) with the .NET types this reader gives;
    /// a lone INTEGER key (SQLite's rowid, numbered by itself) counts as an AutoNumber, so that
    /// OleDbCommandBuilder leaves it out of INSERT and SET as it does with Jet.</summary>
    public override DataTable GetSchemaTable()
    {
        if (Set == null || Set.Schema == null) return null;
        DataTable schema = Set.Schema.Copy();
        foreach (DataColumn c in schema.Columns) c.ReadOnly = false;
        DataRow[] keys = schema.Select("IsKey = true");
        foreach (DataRow row in schema.Rows)
        {
            row["DataType"] = GetFieldType(Convert.ToInt32(row["ColumnOrdinal"]));
            if (keys.Length == 1 && keys[0] == row && string.Equals(Convert.ToString(row["DataTypeName"]), "INTEGER", StringComparison.OrdinalIgnoreCase))
                row["IsAutoIncrement"] = true;
        }
        return schema;
    }
}
