/*
 * Holds the settings EPSingleOnline needs: the OLE DB connection string, the session timeout and
 * the licence count.
 */
using System;

namespace com.obvolor.CALVORIX.CommonTool.SingleOnline
{
    public class SingleOnlinePara
    {
        private string m_strDBUrl;
        private DateTime m_tTimeout;
        private int m_iMaxUser;

        public string DBUrl
        {
            set { m_strDBUrl = value; }
            get { return m_strDBUrl; }
        }

        /// <summary>
        /// Only the Ticks of this value are used, as a duration counted from DateTime zero.
        /// </summary>
        public DateTime TimeOut
        {
            set { m_tTimeout = value; }
            get { return m_tTimeout; }
        }

        public int MaxUSer
        {
            set { m_iMaxUser = value; }
            get { return m_iMaxUser; }
        }

        internal bool IsEqual(SingleOnlinePara obj)
        {
            // Only the trimmed local DBUrl and TimeOut are compared, so a change to MaxUSer alone
            // counts as equal; a null stored DBUrl throws.
            if (this.m_strDBUrl.Trim() != obj.DBUrl
             || this.m_tTimeout != obj.m_tTimeout)
            {
                return false;
            }
            return true;
        }

    }
}
