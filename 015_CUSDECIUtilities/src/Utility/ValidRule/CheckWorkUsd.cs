/*
 * Checks that the text field keyed by the checker ID "CheckWorkUsd" matches
 * Constants.real14_5regex, without any database lookup. A mismatch sets error "0000". When a
 * callback is set it receives either "9999" for success or that error, and the return value agrees
 * with it.
 */
namespace com.obvolor.cusdeci.utility.validation.rule{
	using com.obvolor.cusdeci.common.interfacedefination;
	using com.obvolor.cusdeci.common.datatype;

	public class CheckWorkUsd:IValidatingRule
	{
		private IValidatingRule m_Checker;
		private ITxtValue m_TxtHandler;
		private string m_strError;
		private CheckResult m_DelCheckResult;

		public CheckResult GetCheckDelegate{
			get{return m_DelCheckResult;}
		}

		public void SetBindingTxt(ITxtValue Txt)
		{
			m_TxtHandler = Txt;
		}

		public bool CheckValid()
		{
			string strText = m_TxtHandler.GetTxtValue(this.CheckerID);
			if (strText.Length == 0)
			{
				// Empty input is accepted without touching m_strError or the callback, so
				// ErrorString still holds whatever the previous check left.
				return true;
			}
			m_strError = "";
			if (!Constants.real14_5regex.IsMatch(strText))//数字的话就正确
			{
				m_strError = "0000";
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


		/// <summary>
		/// Applies the same rules to the given text instead of the bound field.
		/// </summary>
		public bool CheckValid(string Txt)
		{
			string strText = Txt;
			if (strText.Length == 0)
			{
				return true;
			}
			m_strError = "";
			if (!Constants.real14_5regex.IsMatch(strText))//数字的话就正确
			{
				m_strError = "0000";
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
				// Without a handler the getter returns an empty string, and the setter needs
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
			get{return "CheckWorkUsd";}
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
