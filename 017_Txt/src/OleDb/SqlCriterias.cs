using System;
using System.Text;
using System.Collections;

namespace com.obvolor.BellaLio.OleDb
{
	/// <summary>
	/// Summary description for SqlCriterias
	/// </summary>
	internal class SqlCriteriaClause
	{
		private IList sqlCriterias = null;	
		/// <summary>
		/// Constructor
		/// </summary>
		public SqlCriteriaClause() {  
			sqlCriterias = new ArrayList();   
		}
		public SqlCriteria this[int index] {
			get { return (SqlCriteria)sqlCriterias[index];}
			set { sqlCriterias[index] = value ;}
		}
		public void Add(SqlCriteria sqlCriteria) {
			sqlCriterias.Add(sqlCriteria);
		}
		public void Remove(SqlCriteria sqlCriteria) {
			sqlCriterias.Remove(sqlCriteria);
		}
		public void Clear(SqlCriteria sqlCriteria) {
			sqlCriterias.Clear();
		}
		public override string ToString()  
		{
			// Starting with "1=1" lets every criterion be prefixed with its CriteriaType, with no
			// special case for the first. An empty list yields "where 1=1".
			StringBuilder sbr = new StringBuilder("where 1=1");
			foreach(SqlCriteria sqlCriteria in sqlCriterias) {
				// Nothing is inserted between Name, Operator and the value. The operator must
				// carry its own spaces, e.g. Name "A", Operator " <> ", value 5 gives "A <> 5".
				// The value text is appended as is, so any quoting must already be in it.
				sbr.Append(" " + sqlCriteria.CriteriaType + " " + sqlCriteria.Name 
					+ sqlCriteria.Operator + sqlCriteria.GetValueString());
			}
		
			return sbr.ToString();
		}
	}
	/// <summary>
	/// Summary description for SqlCriteria.
	/// </summary>
	/// <example>new SqlCriteria(CriteriaTypes.And, "FIRST_NAME", "LIKE", "Joe");</example>
	//<li>FIRST_NAME LIKE 'Joe'</li>
	internal class SqlCriteria	{
		private string _name;
		/// <summary>
		/// A criterion joins with And unless CriteriaType is set.
		/// </summary>
		private CriteriaTypes _criteriaType = CriteriaTypes.And;
		private object _value=""; 
		private string _operator="";

		/// <summary>
		/// Constructor <font color="grey">()</font>
		/// </summary>
		public SqlCriteria() {}

		/// <summary>
		/// Gets or sets the CriteriaType
		/// </summary>
		/// <remarks>
		/// This can be CriteriaTypes.And or CriteriaTypes.Or.
		/// </remarks>
		/// <example>Construct a criteria clause
		/// <code>SqlCriteria a = new SqlCriteria();
		///		a.Name = "COMPANYID";
		///		a.Value = "15";
		///		a.CriteriaType = CriteriaTypes.And;
		///		
		///		SqlCriteria b = new SqlCriteria();
		///		b.Name = "SHIPPINGSTATUS"; 
		///		b.Value = "NOT NULL";
		///		b.CriteriaType = CriteriaTypes.And;
		///		
		///		SqlCriteriaClause sqlCriterias = new SqlCriteriaClause();
		///		sqlCriterias.Add(a);
		///		sqlCriterias.Add(b); </code>
		///		</example>
		public CriteriaTypes CriteriaType {
			get { return _criteriaType; }
			set { _criteriaType = value; }
		}

		/// <summary>
		/// Gets or sets the column name to which the criteria applies
		/// </summary>
		/// <example>
		/// <code>SqlCriteria sqlCriteria = new SqlCriteria();
		/// sqlCriteria.Name = "FIRST_NAME";</code></example>
		public string Name  {
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// Gets or sets the column value by which to query the value.
		/// </summary>
		/// <example>
		/// <code>SqlCriteria sqlCriteria = new SqlCriteria();
		/// sqlCriteria.Value = "Eric";</code></example>
		public object Value {
			get { return _value; }
			// A null value is stored as "", so GetValueString never calls ToString on null.
			set { _value = value == null ? "" : value ; }
		}

		/// <summary>
		/// <b>after October 01, 2006 version.</b>
		/// Gets or sets the Operator by which to query the value.
		/// </summary>
		/// <example>
		/// <code>SqlCriteria sqlCriteria = new SqlCriteria();
		/// sqlCriteria.Operator = "<>";</code></example>
		public string Operator {
			get { return _operator; }
			// A null operator is stored as "", and the name and value are then written back to
			// back.
			set { _operator = value == null ? "" : value; }
		}
		public string GetValueString() {
			// A list renders in parentheses, e.g. [1,2,3] gives "(1,2,3)". An empty list gives
			// "()".
			if(_value is IList){
				String [] vals = new String[((IList)_value).Count];
				for(int i = 0; i < vals.Length; i++)
					vals[i] = Convert.ToString(((IList)_value)[i]);
				return "(" + String.Join(",", vals) + ")";
			}
			else
				return _value.ToString();
		}
	}
}
