using System.Text.RegularExpressions;

namespace com.obvolor.cusdeci.common.datatype
{
    /// <summary>
    /// Regular expressions for validating input data
    /// </summary>
    public abstract class Constants
    {
        #region Data Regex
        /// <summary>
        /// digital
        /// </summary>
        public static readonly Regex digitregex = new Regex(@"^[0-9]*$");
        /// <summary>
        /// int
        /// </summary>
        public static readonly Regex numregex = new Regex(@"^\d*$");
        /// <summary>
        /// real14_2
        /// </summary>
        public static readonly Regex realregex = new Regex(@"^\d*[0-9](|\.\d*[0-9]|,\d*[0-9])?$");
        /// <summary>
        /// real14_5
        /// </summary>
        public static readonly Regex real14_5regex = new Regex(@"(^[1-9]\d{0,13}(|\.\d{1,5})$)|(^0?\.((0000[1-9])|(000[1-9]\d{0,1})|(00[1-9]\d{0,2})|(0[1-9]\d{0,3})|([1-9]\d{0,4}))$)");
        /// <summary>
        /// real14_5Z
        /// </summary>
        public static readonly Regex real14_5Zregex = new Regex(@"(^\d{0,14}(|\.\d{1,5})$)");
        /// <summary>
        /// code
        /// </summary>
        public static readonly Regex coderegex = new Regex(@"^[0-9a-zA-Z]*$");
        /// <summary>
        /// characters
        /// </summary>
        public static readonly Regex charactersregex = new Regex(@"^[\u4e00-\u9fa5]+$");
        /// <summary>
        /// date
        /// </summary>
        public static readonly Regex dateregex = new Regex(@"^[1-9]\d{3}-(0[0-9]|1[0-2])-([0-2][0-9]|3[0-1])$"); //2009-02-08
        /// <summary>
        /// string
        /// </summary>
        public static readonly Regex stringregex = new Regex(@"^.*$");
        /// <summary>
        /// preentryid
        /// </summary>
        public static readonly Regex preentryidregex = new Regex(@"^\d{9,9}$");
        /// <summary>
        /// ieport
        /// </summary>
        public static readonly Regex ieportregex = new Regex(@"^((0[1-2|4-9])|(1[59])|(2[2-3|9])|(3[1357])|(4[02679])|(5[1-3|7])|(6[0|4|7-8])|(7[29])|(8[0368])|(9[0|4-7]))\d{2,2}$");
        #endregion
    }
}
