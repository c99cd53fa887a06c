// Stand-in for System.Data.OleDb over SQLite: OleDbDataAdapter and OleDbCommandBuilder.
// Fill/Update, TableMappings and typed DataSets are System.Data.Common's own work; these classes only
// give it OleDb commands. The command builder needs the table's primary key (or a unique column)
// in the schema, like Jet's.
using System.Data;
using System.Data.Common;

public sealed class OleDbDataAdapter : DbDataAdapter
{
    public OleDbDataAdapter() { }
    public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
    public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        : this(new OleDbCommand(selectCommandText, selectConnection)) { }

    public new OleDbCommand SelectCommand { get { return (OleDbCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
    public new OleDbCommand InsertCommand { get { return (OleDbCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
    public new OleDbCommand UpdateCommand { get { return (OleDbCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
    public new OleDbCommand DeleteCommand { get { return (OleDbCommand)base.DeleteCommand; } set { base.DeleteCommand = value; } }

    // For OleDbCommandBuilder, which builds a missing command when a row is about to be saved.
    internal event System.Action<RowUpdatingEventArgs> RowUpdating;

    protected override void OnRowUpdating(RowUpdatingEventArgs value)
    {
        if (RowUpdating != null) RowUpdating(value);
    }
}

public sealed class OleDbCommandBuilder : DbCommandBuilder
{
    public OleDbCommandBuilder()
    {
        QuotePrefix = "[";
        QuoteSuffix = "]";
    }

    public OleDbCommandBuilder(OleDbDataAdapter adapter) : this() { DataAdapter = adapter; }

    public new OleDbDataAdapter DataAdapter { get { return (OleDbDataAdapter)base.DataAdapter; } set { base.DataAdapter = value; } }
    public new OleDbCommand GetInsertCommand() { return (OleDbCommand)base.GetInsertCommand(); }
    public new OleDbCommand GetUpdateCommand() { return (OleDbCommand)base.GetUpdateCommand(); }
    public new OleDbCommand GetDeleteCommand() { return (OleDbCommand)base.GetDeleteCommand(); }

    protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
    {
        var type = row[SchemaTableColumn.DataType] as System.Type;
        if (type != null) ((OleDbParameter)parameter).OleDbType = OleDbParameter.TypeOf(type);
    }

    protected override string GetParameterName(int parameterOrdinal) { return "p" + parameterOrdinal; }
    protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
    protected override string GetParameterPlaceholder(int parameterOrdinal) { return "?"; }

    protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
    {
        var oleDbAdapter = (OleDbDataAdapter)adapter;
        if (adapter == base.DataAdapter) oleDbAdapter.RowUpdating -= RowUpdatingHandler;
        else oleDbAdapter.RowUpdating += RowUpdatingHandler;
    }
}
