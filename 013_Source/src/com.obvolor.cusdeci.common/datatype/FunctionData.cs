/*
 * Holds one program-wide set of on/off flags, plus a user type string and an admin flag. All of
 * them live in static fields that are reached through static get/set properties. Nothing is stored
 * per instance, so a value written through any property is what every other reader sees until
 * something overwrites it. Every flag starts false and the user type starts null, so code that
 * reads them before any assignment gets those defaults.
 */
namespace com.obvolor.cusdeci.common.datatype
{
    public class FunctionData
    {
        /// <summary>
        /// Creating an instance gives no separate state, because every member is static and is
        /// reached through the class name.
        /// </summary>
        public FunctionData()
        { }
        /// <summary>
        /// These fields back the properties below. Each one starts false, so a flag reads as off
        /// until something sets it.
        /// </summary>
        private static bool cusadd = false;
        private static bool cusedit = false;
        private static bool cusdel = false;
        private static bool cusprint = false;
        private static bool returnprint = false;
        private static bool cusquery = false;
        private static bool cusstat = false;
        private static bool mnlmaintain = false;
        private static bool returnquery = false;
        private static bool paraquery = false;
        private static bool companymain = false;
        private static bool backup = false;
        private static bool logquery = false;
        private static bool userlimitmanage = false;
        private static bool formset = false;
        private static bool dandefault = false;
        private static bool filedvalue = false;
        private static bool datars = false;
        private static bool manudown = false;
        /// <summary>
        /// This field has no initializer, so User_Type returns null until it is assigned.
        /// </summary>
        private static string user_type;
        private static bool ifadmin = false;
        /// <summary>
        /// Unlike the other fields, this one is public and has no property, so callers read and
        /// write it directly. It starts false, and nothing in this class changes it.
        /// </summary>
        public static bool init = false;


        public static bool CusAdd
        {
            get { return cusadd; }
            set { cusadd = value; }
        }
        public static bool CusEdit
        {
            get { return cusedit; }
            set { cusedit = value; }
        }
        public static bool CusDel
        {
            get { return cusdel; }
            set { cusdel = value; }
        }
        public static bool CusPrint
        {
            get { return cusprint; }
            set { cusprint = value; }
        }
        public static bool ReturnPrint
        {
            get { return returnprint; }
            set { returnprint = value; }
        }
        public static bool CusQuery
        {
            get { return cusquery; }
            set { cusquery = value; }
        }
        public static bool CusStat
        {
            get { return cusstat; }
            set { cusstat = value; }
        }
        public static bool MnlMaintain
        {
            get { return mnlmaintain; }
            set { mnlmaintain = value; }
        }
        public static bool ReturnQuery
        {
            get { return returnquery; }
            set { returnquery = value; }
        }
        public static bool ParaQuery
        {
            get { return paraquery; }
            set { paraquery = value; }
        }
        public static bool CompanyMain
        {
            get { return companymain; }
            set { companymain = value; }
        }
        public static bool BackUp
        {
            get { return backup; }
            set { backup = value; }
        }
        public static bool LogQuery
        {
            get { return logquery; }
            set { logquery = value; }
        }
        public static bool UserLimitManage
        {
            get { return userlimitmanage; }
            set { userlimitmanage = value; }
        }
        public static bool FormSet
        {
            get { return formset; }
            set { formset = value; }
        }
        public static bool DanDefault
        {
            get { return dandefault; }
            set { dandefault = value; }
        }
        /// <summary>
        /// This property reads and writes the filedvalue field.
        /// </summary>
        public static bool FieldValue
        {
            get { return filedvalue; }
            set { filedvalue = value; }
        }
        public static bool DataRS
        {
            get { return datars; }
            set { datars = value; }
        }
        public static bool ManuDownload
        {
            get { return manudown; }
            set { manudown = value; }
        }
        public static string User_Type
        {
            get { return user_type; }
            set { user_type = value; }
        }
        /// <summary>
        /// This flag is stored apart from User_Type, so setting one leaves the other unchanged.
        /// </summary>
        public static bool IfAdmin
        {
            get { return ifadmin; }
            set { ifadmin = value; }
        }
    }
}
