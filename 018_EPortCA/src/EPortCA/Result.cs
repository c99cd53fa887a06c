/*
 * Carries an operation's outcome: a success flag and an accompanying text.
 */
namespace com.obvolor.eportca
{
	/// <summary>
	/// 返回结果对象
	/// </summary>
	public class Result
	{
		public Result()
		{
		}

		public bool blnSucced;
		public string strInfo;
		
        public string infoType;//返回的类型

	}
}
