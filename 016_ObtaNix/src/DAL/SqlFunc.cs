/*
 * Pairs a SQL fragment with the values for its placeholders. Dao writes Func into column and
 * VALUES text. SetCmdParameter binds Val: nothing when it is null, each item when it is a list,
 * and otherwise the single value.
 */
using System;
using System.Collections;

namespace BellaLio.DAL
{
    public class SqlFunc
    {
        private string func;
        private object val;

        public SqlFunc(string func, IList vals)
        {
            this.Func = func;
            this.Val = vals;
        }
        public SqlFunc(string func, object val)
        {
            this.Func = func;
            this.Val = val;
        }

        public string Func
        {
            get
            {
                return func;
            }
            set
            {
                this.func = value;
            }
        }
        public object Val
        {
            get
            {
                return val;
            }
            set
            {
                this.val = value;
            }
        }

        public override string ToString()
        {
            return Func;
        }

        /// <summary>
        /// 为IN函数特殊处理
        /// </summary>
        /// <param name="vals"></param>
        /// <returns></returns>
        public static SqlFunc In(IList vals)
        {
            // Writes one '?' per value, so three values give "in(?,?,?)". The list is kept as Val
            // so each item is bound in order.
            string[] a = new string[vals.Count];
            for (int i = 0; i < a.Length; i++)
            {
                a[i] = "?";
            }
            return new SqlFunc("in(" + string.Join(",", a) + ")", vals);
        }

        #region SqlFunc库函数
        public static SqlFunc SysDate()
        {
            // Carries no value, so the fragment is written as it is and no parameter is bound.
            return new SqlFunc("SYSDATE", null);
        }
        public static SqlFunc SysDateAdd(int days)
        {
            // days is bound to the '?', so the database adds that many days to its current date.
            return new SqlFunc("SYSDATE + ?", days);
        }
        #endregion
    }
}
