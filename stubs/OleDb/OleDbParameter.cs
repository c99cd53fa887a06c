// Stand-in for System.Data.OleDb over SQLite: OleDbType, OleDbParameter, OleDbParameterCollection.
// Parameters are positional (`?`): names are kept but play no part in binding.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;

/// <summary>OLE DB data types (the members the stand-in maps; values as in .NET).</summary>
public enum OleDbType
{
    Empty = 0, SmallInt = 2, Integer = 3, Single = 4, Double = 5, Currency = 6, Date = 7, BSTR = 8,
    Boolean = 11, Variant = 12, Decimal = 14, TinyInt = 16, UnsignedTinyInt = 17, BigInt = 20, Guid = 72,
    Binary = 128, Char = 129, WChar = 130, Numeric = 131, DBDate = 133, DBTime = 134, DBTimeStamp = 135,
    VarNumeric = 139, VarChar = 200, LongVarChar = 201, VarWChar = 202, LongVarWChar = 203,
    VarBinary = 204, LongVarBinary = 205,
}

public sealed class OleDbParameter : DbParameter
{
    OleDbType? _type;
    string _name = "", _sourceColumn = "";

    public OleDbParameter() { }

    public OleDbParameter(string name, object value)
    {
        ParameterName = name;
        Value = value;
    }

    public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
    {
        ParameterName = name;
        OleDbType = dataType;
        Size = size;
        SourceColumn = srcColumn;
    }

    public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction,
        bool isNullable, byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value)
        : this(parameterName, dbType, size, srcColumn)
    {
        Direction = direction;
        IsNullable = isNullable;
        Precision = precision;
        Scale = scale;
        SourceVersion = srcVersion;
        Value = value;
    }

    /// <summary>The type given, else the one .NET infers from the value.</summary>
    public OleDbType OleDbType
    {
        get { return _type ?? TypeOf(Value == null || Value is DBNull ? null : Value.GetType()); }
        set { _type = value; }
    }

    public override DbType DbType
    {
        get { return ToDbType(OleDbType); }
        set { _type = FromDbType(value); }
    }

    public override void ResetDbType() { _type = null; }
    public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
    public override bool IsNullable { get; set; }
    public override string ParameterName { get { return _name; } set { _name = value ?? ""; } }
    public override int Size { get; set; }
    public override string SourceColumn { get { return _sourceColumn; } set { _sourceColumn = value ?? ""; } }
    public override bool SourceColumnNullMapping { get; set; }
    public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
    public override object Value { get; set; }
    public override byte Precision { get; set; }
    public override byte Scale { get; set; }

    /// <summary>The value as handed to SQLite: dates as 'yyyy-MM-dd HH:mm:ss' text (the form the
    /// schema scripts use), booleans as 1/0, enums as numbers, null as NULL.</summary>
    internal object BindValue()
    {
        object v = Value;
        if (v == null || v is DBNull) return DBNull.Value;
        OleDbType t = OleDbType;
        if (v is string && (t == OleDbType.Date || t == OleDbType.DBDate || t == OleDbType.DBTimeStamp))
        {
            DateTime d;
            if (DateTime.TryParse((string)v, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse((string)v, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                v = d;
        }
        if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        if (v is bool) return (bool)v ? 1 : 0;
        if (v is Enum) return Convert.ToInt64(v, CultureInfo.InvariantCulture);
        if (v is char) return v.ToString();
        if (v is IConvertible && !(v is string) && IsText(t)) return Convert.ToString(v, CultureInfo.InvariantCulture);
        return v;
    }

    static bool IsText(OleDbType t)
    {
        return t == OleDbType.Char || t == OleDbType.VarChar || t == OleDbType.LongVarChar || t == OleDbType.WChar
            || t == OleDbType.VarWChar || t == OleDbType.LongVarWChar || t == OleDbType.BSTR;
    }

    internal static OleDbType TypeOf(Type type)
    {
        switch (type == null ? TypeCode.Empty : Type.GetTypeCode(type))
        {
            case TypeCode.Boolean: return OleDbType.Boolean;
            case TypeCode.Byte: return OleDbType.UnsignedTinyInt;
            case TypeCode.SByte: return OleDbType.TinyInt;
            case TypeCode.Int16: return OleDbType.SmallInt;
            case TypeCode.Int32: return OleDbType.Integer;
            case TypeCode.Int64: return OleDbType.BigInt;
            case TypeCode.Single: return OleDbType.Single;
            case TypeCode.Double: return OleDbType.Double;
            case TypeCode.Decimal: return OleDbType.Decimal;
            case TypeCode.DateTime: return OleDbType.DBTimeStamp;
            case TypeCode.Char: return OleDbType.WChar;
            case TypeCode.Object:
                if (type == typeof(byte[])) return OleDbType.VarBinary;
                if (type == typeof(Guid)) return OleDbType.Guid;
                return OleDbType.Variant;
            default: return OleDbType.VarWChar;
        }
    }

    static DbType ToDbType(OleDbType t)
    {
        switch (t)
        {
            case OleDbType.Boolean: return DbType.Boolean;
            case OleDbType.UnsignedTinyInt: return DbType.Byte;
            case OleDbType.TinyInt: return DbType.SByte;
            case OleDbType.SmallInt: return DbType.Int16;
            case OleDbType.Integer: return DbType.Int32;
            case OleDbType.BigInt: return DbType.Int64;
            case OleDbType.Single: return DbType.Single;
            case OleDbType.Double: return DbType.Double;
            case OleDbType.Currency: return DbType.Currency;
            case OleDbType.Decimal: case OleDbType.Numeric: case OleDbType.VarNumeric: return DbType.Decimal;
            case OleDbType.Date: case OleDbType.DBTimeStamp: return DbType.DateTime;
            case OleDbType.DBDate: return DbType.Date;
            case OleDbType.DBTime: return DbType.Time;
            case OleDbType.Guid: return DbType.Guid;
            case OleDbType.Binary: case OleDbType.VarBinary: case OleDbType.LongVarBinary: return DbType.Binary;
            case OleDbType.Char: return DbType.AnsiStringFixedLength;
            case OleDbType.VarChar: case OleDbType.LongVarChar: return DbType.AnsiString;
            case OleDbType.WChar: return DbType.StringFixedLength;
            case OleDbType.Empty: case OleDbType.Variant: return DbType.Object;
            default: return DbType.String;
        }
    }

    static OleDbType FromDbType(DbType t)
    {
        switch (t)
        {
            case DbType.Boolean: return OleDbType.Boolean;
            case DbType.Byte: return OleDbType.UnsignedTinyInt;
            case DbType.SByte: return OleDbType.TinyInt;
            // UInt16, UInt32 and UInt64 fall to the signed OleDbType here, so reading DbType back
            // gives Int16, Int32 or Int64. In .NET they map to UnsignedSmallInt, UnsignedInt and
            // UnsignedBigInt, which this enum does not define.
            case DbType.Int16: case DbType.UInt16: return OleDbType.SmallInt;
            case DbType.Int32: case DbType.UInt32: return OleDbType.Integer;
            case DbType.Int64: case DbType.UInt64: return OleDbType.BigInt;
            case DbType.Single: return OleDbType.Single;
            case DbType.Double: return OleDbType.Double;
            case DbType.Currency: return OleDbType.Currency;
            case DbType.Decimal: case DbType.VarNumeric: return OleDbType.Decimal;
            case DbType.Date: return OleDbType.DBDate;
            case DbType.Time: return OleDbType.DBTime;
            case DbType.DateTime: case DbType.DateTime2: case DbType.DateTimeOffset: return OleDbType.DBTimeStamp;
            case DbType.Guid: return OleDbType.Guid;
            case DbType.Binary: return OleDbType.VarBinary;
            case DbType.AnsiStringFixedLength: return OleDbType.Char;
            case DbType.AnsiString: return OleDbType.VarChar;
            case DbType.StringFixedLength: return OleDbType.WChar;
            case DbType.Object: return OleDbType.Variant;
            default: return OleDbType.VarWChar;
        }
    }
}

public sealed class OleDbParameterCollection : DbParameterCollection
{
    readonly List<OleDbParameter> _items = new List<OleDbParameter>();

    /// <summary>
    /// The parameter is added without checks. A null goes into the list, and so does a parameter
    /// that is already in this or another collection. .NET throws in these cases:
    /// ArgumentNullException for null and ArgumentException for a parameter that already belongs to
    /// a collection.
    /// </summary>
    public OleDbParameter Add(OleDbParameter value) { _items.Add(value); return value; }
    public OleDbParameter AddWithValue(string parameterName, object value) { return Add(new OleDbParameter(parameterName, value)); }
    public new OleDbParameter this[int index] { get { return _items[index]; } set { _items[index] = value; } }

    public override int Count { get { return _items.Count; } }
    public override object SyncRoot { get { return ((ICollection)_items).SyncRoot; } }
    public override int Add(object value) { _items.Add((OleDbParameter)value); return _items.Count - 1; }
    public override void AddRange(Array values) { foreach (object v in values) Add(v); }
    public override void Clear() { _items.Clear(); }
    public override bool Contains(object value) { return IndexOf(value) >= 0; }
    public override bool Contains(string value) { return IndexOf(value) >= 0; }
    public override void CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
    public override IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    public override int IndexOf(object value) { return _items.IndexOf(value as OleDbParameter); }
    public override int IndexOf(string parameterName)
    {
        return _items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
    }
    public override void Insert(int index, object value) { _items.Insert(index, (OleDbParameter)value); }
    public override void Remove(object value) { _items.Remove((OleDbParameter)value); }
    public override void RemoveAt(int index) { _items.RemoveAt(index); }
    public override void RemoveAt(string parameterName) { _items.RemoveAt(Found(parameterName)); }
    protected override DbParameter GetParameter(int index) { return _items[index]; }
    protected override DbParameter GetParameter(string parameterName) { return _items[Found(parameterName)]; }
    protected override void SetParameter(int index, DbParameter value) { _items[index] = (OleDbParameter)value; }
    protected override void SetParameter(string parameterName, DbParameter value) { _items[Found(parameterName)] = (OleDbParameter)value; }

    int Found(string parameterName)
    {
        int i = IndexOf(parameterName);
        if (i < 0) throw new IndexOutOfRangeException("An OleDbParameter with ParameterName '" + parameterName + "' is not contained by this OleDbParameterCollection.");
        return i;
    }
}
