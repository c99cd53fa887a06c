/*
 * Builds WHERE text by concatenation. Each SqlCriteria holds a connective, a column name, an
 * operator and a value. SqlCriteriaClause joins them after "where 1=1", so every criterion can
 * begin with its connective. Values go into the text in their string form rather than as
 * parameters, so any quoting must already be part of the value.
 */
using System;
using System.Collections;
using System.Text;

namespace BellaLio.DAL
{
    public enum CriteriaTypes { And, Or, OrderBy, GroupBy };

    public class SqlCriteriaClause
    {
        IList sqlCriterias = null;

        public SqlCriteriaClause()
        {
            sqlCriterias = new ArrayList();
        }

        public SqlCriteria this[int index]
        {
            get { return (SqlCriteria)sqlCriterias[index]; }
            set { sqlCriterias[index] = value; }
        }

        public void Add(SqlCriteria sqlCriteria)
        {
            sqlCriterias.Add(sqlCriteria);
        }

        public void Remove(SqlCriteria sqlCriteria)
        {
            sqlCriterias.Remove(sqlCriteria);
        }

        public void Clear(SqlCriteria sqlCriteria)
        {
            sqlCriterias.Clear();
        }

        public override string ToString()
        {
            // For example, criteria (And, NAME, "=", "'a'") and (Or, AGE, ">", 3) give "where 1=1
            // And NAME='a' Or AGE>3".
            StringBuilder sb = new StringBuilder("where 1=1");
            foreach (SqlCriteria sqlCriteria in sqlCriterias)
            {
                sb.Append(" " + sqlCriteria.CriteriaType + " "
                        + sqlCriteria.Name + sqlCriteria.Operator + sqlCriteria.GetValueString());
            }
            return sb.ToString();
        }
    }

    public class SqlCriteria
    {
        private CriteriaTypes _criteriaType = CriteriaTypes.And;
        private string _name;
        /// <summary>
        /// Null assigned to Value or Operator is stored as an empty string, so GetValueString and
        /// ToString never meet null there.
        /// </summary>
        private object _value = "";
        private string _operator = "";

        public SqlCriteria()
        { }

        public CriteriaTypes CriteriaType
        {
            get { return _criteriaType; }
            set { _criteriaType = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value == null ? "" : value; }
        }

        public string Operator
        {
            get { return _operator; }
            set { _operator = value == null ? "" : value; }
        }

        public string GetValueString()
        {
            // A list value becomes a parenthesised comma list, so [1,2,3] gives "(1,2,3)" for use
            // after an IN operator.
            if (_value is IList)
            {
                string[] ret = new string[((IList)_value).Count];
                for (int i = 0; i < ret.Length; i++)
                {
                    ret[i] = Convert.ToString(((IList)_value)[i]);
                }
                return "(" + string.Join(",", ret) + ")";
            }
            return _value.ToString();
        }
    }
}
