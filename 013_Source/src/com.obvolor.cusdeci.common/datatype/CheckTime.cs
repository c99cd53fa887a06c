/*
 * Holds six string values for one check record (a check flag kept as the text "false" by default,
 * a cache value defaulting to "2", three time strings and a declaration number), each exposed
 * through a plain get/set property with no validation or parsing.
 */
namespace com.obvolor.cusdeci.common.datatype
{
    public class CheckTime
    {
        private string check = "false";
        private string cachtime = "2";
        private string outtime = "";
        private string logtime = "";
        private string icchecktime = "";
        private string declno = "";

        public CheckTime()
        {

        }

        /// <summary>
        /// Puts every property back to the same defaults as the field initializers, so one instance
        /// can be reused for another record; keep both sets of defaults in step when changing
        /// either.
        /// </summary>
        public void ini()
        {
            this.Check = "false";
            this.CachTime = "2";
            this.OutTime = "";
            this.Logtime = "";
            this.IcCheckTime = "";
            this.DeclNo = "";
        }


        public string Check
        {
            get { return this.check; }
            set { this.check = value; }
        }

        public string CachTime
        {
            get { return this.cachtime; }
            set { this.cachtime = value; }
        }

        public string OutTime
        {
            get { return this.outtime; }
            set { this.outtime = value; }
        }

        /// <summary>
        /// 设置成功时间
        /// </summary>
        public string Logtime
        {
            get { return this.logtime; }
            set { this.logtime = value; }
        }
       
        public string IcCheckTime
        {
            get { return this.icchecktime; }
            set { this.icchecktime = value; }
        }

        public string DeclNo
        {
            get { return this.declno; }
            set { this.declno = value; }
        }
    }
}
