/*
 * Wraps a USB key behind IKeyProcessor, passing one shared static application ID on every call.
 * Password change, device count and retry count call native exports of Mw_eKey_Usr.dll directly.
 * User info and last-error text come from a new CUSDECI_Key_VB.GetData object each time. A failed
 * password change reads the last-error text and throws it. The ICUSDECIUnit members only report a
 * fixed ID and otherwise do nothing.
 */
using System;
using System.Runtime.InteropServices;
using com.obvolor.cusdeci.common;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;


namespace com.obvolor.cusdeci.utility.key
{
    public class Mw_Key : IKeyProcessor, ICUSDECIUnit
    {
 
        //修改UsbKey口令
        //lPassType:口令类型：1->User_PIN,2->Admin_PIN
        [DllImport("Mw_eKey_Usr.dll", EntryPoint = "KeyChangeUsbPwd")]
        static extern int KeyChangeUsbPwd(string pcUserID, int lPassType, string pcOldPwd, string pcNewPwd);
     

        //获取系统中与软件绑定的Ekey数量
        //int& plDevNum:Ekey数量
        [DllImport("Mw_eKey_Usr.dll", EntryPoint = "KeyGetDevNum")]
        static extern int KeyGetDevNum(string pcUserID, out int plDevNum);
     
        //获取口令验证失败剩余次数
        //lType:口令类型
        //int& plDevNum:口令验证失败剩余次数
        [DllImport("Mw_eKey_Usr.dll", EntryPoint = "KeyGetPassErrRetry")]
        static extern int KeyGetPassErrRetry(string pcUserID, int lType, out int plDevNum);
        static string pcUserID = "YOUR_KEY_APP_ID";
        public UserInfo KeyReadUserInfo(string pReadPass)
        {
            CUSDECI_Key_VB.GetData getData=new CUSDECI_Key_VB.GetData();
            UserInfo result;
            string VBresult = getData.ReadUserInfo(pcUserID, pReadPass, 0, 128);

            // A blank or whitespace-only reply becomes a UserInfo built from an empty string. Any
            // other reply is passed on untrimmed.
            if (VBresult.Trim().Length == 0)
            {
                result = new UserInfo("");
            }
            else
            {
                result = new UserInfo(VBresult);

            }
            return result;
          
            
        }
        public void KeyChangeUsbPwd(string pcOldPwd, string pcNewPwd)
        {
            // A nonzero status means failure. The value 1 selects User_PIN, as the import comment
            // states.
            if (KeyChangeUsbPwd(pcUserID, 1, pcOldPwd, pcNewPwd) != 0)
                throw new Exception(KeyGetLastErr().Trim());
        }

        public string KeyGetLastErr()
        {
            CUSDECI_Key_VB.GetData getData = new CUSDECI_Key_VB.GetData();
            string VBresult = getData.GetLastErrorInfo();

            return VBresult;
        }

        //获取系统中与软件绑定的Ekey数量
        public Int32 TestUsb()
        {
            int lDevNum = 0;

            // The native status code is discarded, so callers only see the count.
            KeyGetDevNum(pcUserID,  out lDevNum);
            return lDevNum;
        }
        //获取口令验证失败剩余次数
        public Int32 KeyGetPassErrRetry()
        {
            int lDevNum =0;
            // Asks for the retry count of the user PIN type.
            KeyGetPassErrRetry(pcUserID,(int) KEY_PASSTYPE.KEY_USER, out lDevNum);
            return lDevNum;
        }
        #region ICUSDECIUnit 成员

        public string ID
        {
            get { return "Key.Mw"; }
        }

        public void Init(IInitParameter Para)
        {
        }

        /// <summary>
        /// Returns null for every request ID and parameter set.
        /// </summary>
        public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
        {
            return null;
        }

        public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
        {
        }

        #endregion
    }
}
