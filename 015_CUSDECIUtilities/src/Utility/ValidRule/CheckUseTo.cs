/*
 * Checks a two-character use code held in a bound text field, which is keyed by the checker ID
 * "UseTo". Init must run first to supply the parameter manager and the log source. SetBindingTxt
 * supplies the field store for the parameterless check, and SetCheckResult supplies an optional
 * callback. Each check builds an error string from codes joined with "|": "9998" for empty, "0000"
 * for bad format, and "0002" when the USE_TO table has no matching USE_TO_COD row. It reports that
 * string through the callback and returns true only when it is empty.
 */
namespace com.obvolor.cusdeci.utility.validation.rule{
using System;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.log;

	public class CheckUseTo:IValidatingRule ,ICUSDECIUnit
	{
		private IValidatingRule m_Checker;
		private ITxtValue m_TxtHandler;
		private string m_strError;
		private CheckResult m_DelCheckResult;
		private IInitParameter m_Para;
		private IParameterManager para;
		public void Init(IInitParameter Para)
		{
			m_Para = Para;
			// Both CheckValid overloads query this manager, so calling them before Init leaves it
			// null.
			para = Para.SystemService.GetBusinessHandler().GetParameterManager();
		}

		public string ID { 
			get{
 				return CheckerID;
			}
		}

		public void CUSDECIInvoke(string RsverID,object[] Parameter,IAsyCallBack AsyCallBack)
		{
		}

		public object CUSDECIInvoke(string RsverID,object[] Parameter,bool LostFocus)
		{
			return null;
		}

		public CheckResult GetCheckDelegate{
			get{return m_DelCheckResult;}
		}

		public void SetBindingTxt(ITxtValue Txt)
		{
			m_TxtHandler = Txt;
		}

		public bool CheckValid()
		{
			string strText = m_TxtHandler.GetTxtValue(this.CheckerID);//CheckerID就是检查器的ID，即检查过程是对CheckerID位置的字段进行检查
			if (strText.Length == 0)
			{
				m_strError = "9998";
				if (m_DelCheckResult != null)
				{
					m_DelCheckResult(false, m_strError);
				}
				return false;
			}
			m_strError = "";
			// A format failure does not skip the lookup below. Text such as "A1" with no USE_TO
			// row therefore ends with "0000|0002".
			if ((strText.Length != 2) || !Constants.digitregex.IsMatch(strText))//数字的话就正确
			{
				m_strError = "0000";
			}
			
			//这个检查器就是检查用途代码是否有效
			try
			{
				IParameterManager pm = para;                
                // BindingTxt re-reads the same field as strText, so the lookup uses the text that
                // was just format-checked.
                System.Data.DataSet ds = pm.GetParameter("USE_TO", new String[] { "USE_TO_COD" }, new String[] { BindingTxt });
				
					if(ds.Tables[0].Rows.Count== 0)//说明数据库中没有这行记录
					{	
						if(m_strError.Length>0)
							m_strError += "|";
						m_strError += "0002";			
					}
				
			}
			catch(Exception exp)	
			{ 
				// Any lookup failure is rethrown as a CusdeciException with the Invalid_SQL code,
				// the original message and the log handler taken from Init.
				throw new CusdeciException(ErrorCode.Invalid_SQL,exp.Message,m_Para.SystemService.GetUtilityHandler().GetLogHandler());
			}
			if(m_DelCheckResult!=null)
			{
				if(m_strError.Length == 0)
				{
					// Success is reported as "9999", and in both branches the returned bool
					// matches the flag passed to the callback.
					m_DelCheckResult(true,"9999");
					return true;
				}
				else
				{
					m_DelCheckResult(false,m_strError);
					return false;
				}
			}
			
			return (m_strError.Length == 0);
		}
		
		/// <summary>
		/// Applies the same rules and lookup to the given text, so no bound field is needed.
		/// </summary>
		public bool CheckValid(string Txt)
		{
			string strText = Txt;
			if (strText.Length == 0)
			{
				m_strError = "9998";
				if (m_DelCheckResult != null)
				{
					m_DelCheckResult(false, m_strError);
				}
				return false;
			}
			m_strError = "";
			if ((strText.Length != 2) || !Constants.digitregex.IsMatch(strText))//数字的话就正确
			{
				m_strError = "0000";
			}
			
			//这个检查器就是检查用途代码是否有效
			try
			{
				IParameterManager pm = para;                
                System.Data.DataSet ds = pm.GetParameter("USE_TO", new String[] { "USE_TO_COD" }, new String[] { strText });
				
					if(ds.Tables[0].Rows.Count== 0)//说明数据库中没有这行记录
					{	
						if(m_strError.Length>0)
							m_strError += "|";
						m_strError += "0002";			
					}
				
			}
			catch(Exception exp)	
			{ 
				throw new CusdeciException(ErrorCode.Invalid_SQL,exp.Message,m_Para.SystemService.GetUtilityHandler().GetLogHandler());
			}
			if(m_DelCheckResult!=null)
			{
				if(m_strError.Length == 0)
				{
					m_DelCheckResult(true,"9999");
					return true;
				}
				else
				{
					m_DelCheckResult(false,m_strError);
					return false;
				}
			}
			
			return (m_strError.Length == 0);
		}

		public string BindingTxt
		{
			get{
				// Without a handler the getter yields an empty string, while the setter needs
				// SetBindingTxt to have run first.
				if(m_TxtHandler != null)
					return m_TxtHandler.GetTxtValue(CheckerID);
				return "";
			}set{
 					 m_TxtHandler.SetTxtValue(CheckerID,value);
			}
		}
		
		public string ErrorString{
			get{return m_strError;}
		}

		/*
		 * 接口IValidatingRule的方法
		 */
		public string CheckerID{
			get{return "UseTo";}
		}
		public void SetChecker(IValidatingRule SubHandler)
		{
			m_Checker = SubHandler;
		}		
		public void SetCheckResult(CheckResult Result)
		{
			m_DelCheckResult = Result;
		}
	}

}
