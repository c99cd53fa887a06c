namespace com.obvolor.CALVORIX.MainFrame.Constants
{
	/// <summary>
	/// 常量
	/// </summary>
	public class UserType
    {
		public const int PnlWidth = 100;//空白区域的宽度	
		/// <summary>
		/// Derived from PnlWidth: 100 + 20 = 120, so changing PnlWidth moves both values.
		/// </summary>
		public const int PnlUser = PnlWidth+20;//空白区域的宽度加上时钟框的宽度

		/// <summary>
		/// ValidateUserInfo returns one of these, and Succ is the only success value.
		/// </summary>
		public enum ValidateResult
		{
			Succ = 0,
			NoUserID = 1,
			WrongPSW = 2
		}

        //关闭窗口按钮
        public enum CloseSytle
        {
            /// <summary>
            /// 重新登陆
            /// </summary>
            Relog = 0,
            /// <summary>
            /// 关闭
            /// </summary>
            Close = 1,
            /// <summary>
            /// 取消
            /// </summary>
            Cancel = 2,
            /// <summary>
            /// 注销操作
            /// </summary>
            UnReg = 3,
        }
	}
}
