/*
 * A single-line RichTextBox that filters keystrokes by TextType, validates its text when focus
 * leaves, and colors itself by the result and by the hotkey flag. Validation runs a byte-length,
 * required and pattern check, then an optional injected IValidatingRule, and collects everything
 * in one ResultInfo that OnChecked receives. Colors are looked up by name, first in an attached
 * EPTextBoxColorSubject's table and then in a static default table. The subject pushes color names
 * to every attached box through events. Keyboard navigation clears m_bClick so that the next
 * Validating runs the checks; Validating always sets it back to true.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.obvolor.CALVORIX.CommonTool.Model;
using com.obvolor.CALVORIX.CommonTool.InterfaceDef;
using com.obvolor.CALVORIX.CommonTool.Validation.Interfacedef;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace com.obvolor.CALVORIX.CommonTool.TextBox
{
	///<summary>It represents a class of the textbox and extends the textbox class.</summary>
	public class EPTextBox : RichTextBox, IGroup, ISimpleValidating, IComplexValidating, IParameterShow
	{
		#region beep
		//beep
		public enum BeepTypes : long
		{
			MB_OK = 0x00000000,

			MB_ICONHAND = 0x00000010,
	
			MB_ICONQUESTION = 0x00000020,
	
			MB_ICONEXCLAMATION = 0x00000030,
	
			MB_ICONASTERISK = 0x00000040,

			SIMPLE_BEEP   = 0XFFFFFFFF
		}
	
		[DllImport("kernel32.dll")]
		public static extern bool Beep( int frequency, int duration);
	
		[DllImport("user32.dll")]
		public static extern bool MessageBeep(BeepTypes beepType);
	
		#endregion 

		#region Property
		// <summary>It indicates whether the Control has a complex rule for validating.</summary>
		public bool HasComplexRule
		{
			// True as soon as SetComplexValidatingRule stored a non-null rule, even while
			// IsActiveComplexCheck is false.
			get
			{
				if(m_Rule == null)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Static, so shared by every instance. The first constructor fills it, and
		/// SetDefaultColorMappingList replaces it for all boxes. GetColor falls back to it when the
		/// observed subject has no entry for a name.
		/// </summary>
		private static Hashtable DefaultColorMappingList = null;

		private Container components = null;
		/// <summary>
		/// True means focus is leaving without keyboard navigation, and Validating then only resets
		/// the result. OnKeyDown sets it to false for navigation and parameter keys, and
		/// Validating's finally block sets it back.
		/// </summary>
		private bool m_bClick = true;	
		private ResultInfo m_objResultInfo = null;
		private string m_strBackgroundColorValue = string.Empty;
		private string m_strFontColorValue = string.Empty;
		/// <summary>
		/// 记录TextBox获得焦点的次数
		/// -1=全部选上，没有获得过焦点,0=全部选上，并且已经获得过焦点,1=获得过焦点，正常状态
		/// </summary>
		private int m_bEverSelect =-1;
		/// <summary>
		/// Keeps the last focus EventArgs so OnMouseUp can replay OnGotFocus.
		/// </summary>
		private EventArgs m_Event = null;

		/// <summary>It indicates the bound label's name.</summary>
		public string BindedLabelName
		{
			get
			{
				// The trimmed label text starts every error message and is the key that
				// EPTextBoxColorSubject.Detach matches on.
				if(m_lblBindedLabel != null && m_lblBindedLabel.Text != null)
					return m_lblBindedLabel.Text.Trim();
				else
					return "";
			}
		}
		/// <summary>It represents the bound label's object.</summary>
		public Label BindedLabel
		{
			get
			{
				// With no bound label a fresh unattached Label is returned, so the IsRequired
				// setter can set ForeColor without a null check, but nothing visible changes.
				if(m_lblBindedLabel != null)
					return m_lblBindedLabel;
				else
					return new Label();
			}
			set
			{
				m_lblBindedLabel = value;
			}
		}

		private Label m_lblBindedLabel = null;

		private TextType m_textType = TextType.String;
		/// <summary>型值类型,数字、漏数字、浮点数、字符串、日期(yyyyMMdd)、日期(yyyy_MM_dd)、代码</summary>
		public TextType TextType
		{
			get
			{
				return m_textType;
			}
			set
			{
				m_textType = value;
			}
		}

		private HotKey is_hotkey = HotKey.False;
		/// <summary>It indicates the Control is hotkey or not.</summary>
		/// <remarks>这个属性用来记录该Control是否是热键</remarks>
		[Browsable(true),DescriptionAttribute("是否有热键"),
		 DefaultValue(""),CategoryAttribute("自定义信息区"),BindableAttribute(true)]
		public HotKey IsHotKey
		{
			get { return is_hotkey; }
			set { is_hotkey = value; }
		}

		private bool m_bIsRequired = false;
		/// <summary>It indicates the Control is Required or not.</summary>
		public bool IsRequired
		{
			get
			{ 
				return m_bIsRequired;
			}
			set
			{
				// The label color comes from GetColor; a missing or empty mapping falls back to
				// ControlText. If this is set before a subject is attached, only the default table
				// is consulted.
				m_bIsRequired = value;
				Color textColor = Color.Empty;
				if(value)
					textColor = GetColor("RequiredColor");
				else
					textColor = GetColor("UnRequiredColor");

				if(textColor != Color.Empty)
					this.BindedLabel.ForeColor = textColor;
				else
					this.BindedLabel.ForeColor = SystemColors.ControlText;
			}
		}
		
		private string m_strCode = string.Empty;
		/// <summary>It is the code of the referenced table's key.</summary>
		public string Code
		{
			get
			{
				return m_strCode;
			}
			set
			{
				m_strCode = value;
			}
		}

		private string m_strCodeName = string.Empty;
		/// <summary>It is the name of the referenced table's key.</summary>
		public string CodeName
		{
			get
			{
				return m_strCodeName;
			}
			set
			{
				m_strCodeName = value;
			}
		}

		private int m_iMaxByteLength = -1;
		/// <summary>最大长度</summary>
		public int MaxByteLength
		{
			get
			{
				return m_iMaxByteLength;
			}
			set
			{
				m_iMaxByteLength = value;
				// MaxLength counts characters, while SimpleCheck counts bytes in the default
				// encoding, so text within MaxLength can still fail the byte check. A negative
				// value leaves MaxLength unchanged, and -1 disables the byte check.
				if(value >= 0)
					this.MaxLength = value;
			}
		}

		private int m_iMinByteLength = -1;
		/// <summary>最小长度</summary>
		public int MinByteLength
		{
			get
			{
				return m_iMinByteLength;
			}
			set
			{
				// -1 disables the minimum check in SimpleCheck.
				m_iMinByteLength = value;
			}
		}

		private Regex m_regTextPattern = null;
		public string TextPattern
		{
			get
			{
				if(m_regTextPattern != null)
					return m_regTextPattern.ToString();
				else
					return "";
			}
			set
			{
				// A non-empty value is compiled at once, so an invalid pattern throws here.
				// IsMatch succeeds on a match anywhere in the text unless the pattern is anchored.
				if(value != "")	
					m_regTextPattern = new Regex(value);
				else
					m_regTextPattern = null;
			}
		}

		/// <summary>
		/// OnKeyDown compares the full KeyData, modifiers included, so Keys.F2 fires only for F2
		/// pressed without Shift, Ctrl or Alt.
		/// </summary>
		private Keys m_keyParameterAccessKey = (Keys)0;
		
		/// <summary>表格参数访问的Key</summary>
		public Keys ParameterAccessKey
		{
			get
			{
				return m_keyParameterAccessKey;
			}
			set
			{
				m_keyParameterAccessKey = value;
			}
		}

		#endregion Property

		#region Constructor
		/// <summary>A constructor of the TextBoxEx class.</summary>
		public EPTextBox()
		{
			InitializeComponent();

			this.Multiline = false;
			this.Height = 18;

			// An empty Tag means no pending text; OnEnter copies a non-empty Tag into Text once
			// and then clears it.
			this.Tag = "";
		}
		#endregion Constructor

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose

		#region Component Designer
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			this.Validating -= new System.ComponentModel.CancelEventHandler(this.TextBoxEx_Validating);
			this.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxEx_Validating);

			if(DefaultColorMappingList == null)
			{
				DefaultColorMappingList = new Hashtable();
				DefaultColorMappingList.Add("ErrorBackgroundColor",Color.Pink);
				DefaultColorMappingList.Add("CurrentBackgroundColor",SystemColors.Window);
                DefaultColorMappingList.Add("RequiredColor", Color.Blue);
				DefaultColorMappingList.Add("UnRequiredColor",SystemColors.ControlText);
				DefaultColorMappingList.Add("IsHotKey",Color.LightYellow);
			}
		}
		#endregion Component Designer

		#region SetDefaultColorMappingList
		/// <summary>
		/// Every value must be a Color, because GetColor casts what it finds.
		/// </summary>
		public static void SetDefaultColorMappingList(Hashtable List)
		{
			DefaultColorMappingList = List;
		}
		#endregion

		/// <summary>
		/// The table and column names are sent in ParamShowEventArg when the parameter access key
		/// is pressed.
		/// </summary>
		public void SetParameterValue(string TableName,string[] ColumNames)
		{
			m_strTableName = TableName;
			m_objColumNames = ColumNames;
		}

		public void SetParameterValue(string TableName,string[] ColumNames,string[] ColumnValues)
		{
			SetParameterValue(TableName,ColumNames);
			m_objColumValues = ColumnValues;
		}

		#region adapt events

		protected override void OnKeyDown(KeyEventArgs e)
		{
			try
			{
				// Exceptions thrown by OnParameterShow handlers are swallowed, so key handling
				// continues.
				if (e.KeyData == m_keyParameterAccessKey)
				{
					this.m_bClick = false;
					if (OnParameterShow != null)
					{
						ParamShowEventArg Arg = new ParamShowEventArg();
						Arg.TableName = m_strTableName;
						Arg.ColumNames = m_objColumNames;
						OnParameterShow(this,Arg);
					}
				}
			}
			catch{}


			// Up moves focus back with Shift+Tab, and Down and Enter move it forward with Tab.
			// Clearing m_bClick makes the Validating raised by that move run the full checks.
			if (e.KeyData == Keys.Up)
			{
				this.m_bClick = false;
				SendKeys.Send("+{TAB}");
			}

			if (e.KeyData == Keys.Down)
			{
				this.m_bClick = false;
				SendKeys.Send("{TAB}");
			}

			if (e.KeyData == Keys.Enter)
			{
				this.m_bClick = false;
				SendKeys.Send("{TAB}");
			}

			if (e.KeyData == Keys.Tab)
			{
				this.m_bClick = false;
			}
			base.OnKeyDown (e);
		}
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
			this.m_Event = (EventArgs)e;

			if(m_bEverSelect <= 0)
			{
				this.SelectAll();
				m_bEverSelect++;
			}

		}
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter (e);

			this.BackColor = ColorTranslator.FromHtml("#33ffff");

			// Text queued in Tag replaces the current text on entry; it is then cleared so it
			// applies only once.
			if(this.Tag!=null && !this.Tag.Equals(""))
			{
				this.Text = this.Tag.ToString();
				this.Tag = "";
			}

			this.Text = this.Text.Trim();
			
		}

		protected override void CreateHandle()
		{
			base.CreateHandle ();

			// Sets the starting background by hotkey state once the window handle exists.
			switch(this.IsHotKey)
			{
				case HotKey.False :
					this.BackColor = GetColor("CurrentBackgroundColor");
					break;
				case HotKey.True :
                    this.BackColor = GetColor("IsHotKey");
					break;
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave (e);
			
			switch(this.IsHotKey)
			{
				// Here m_objResultInfo is the result of the last validation; Validating may
				// replace it after this runs.
				case HotKey.False :
					if(m_objResultInfo != null && m_objResultInfo.Count > 0)
						this.BackColor = GetColor("ErrorBackgroundColor");
					else if(m_objResultInfo == null || m_objResultInfo.Count == 0)
						this.BackColor = GetColor("CurrentBackgroundColor");
					break;
				// With errors, a hotkey box shows the plain background, and without errors it
				// shows the hotkey color. Empty trimmed text then overrides either with the error
				// color.
				case HotKey.True :
					if(m_objResultInfo != null && m_objResultInfo.Count > 0)
						this.BackColor = GetColor("CurrentBackgroundColor");
					else if(m_objResultInfo == null || m_objResultInfo.Count == 0)
                        this.BackColor = GetColor("IsHotKey");
					if(string.Empty == this.Text.Trim())
                        this.BackColor = GetColor("ErrorBackgroundColor");
					break;
			}
			this.m_bEverSelect=-1;
			this.Text = this.Text.Trim();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);

			switch(this.IsHotKey)
			{
				case HotKey.False :
					if(m_objResultInfo != null && m_objResultInfo.Count > 0)
						this.BackColor = GetColor("ErrorBackgroundColor");
					else if(m_objResultInfo == null || m_objResultInfo.Count == 0)
						this.BackColor = GetColor("CurrentBackgroundColor");
					break;
				case HotKey.True :
					// Without errors, a hotkey box keeps whatever background it already has.
					if(m_objResultInfo != null && m_objResultInfo.Count > 0)
						this.BackColor = GetColor("ErrorBackgroundColor");
					break;
			}

			this.m_bEverSelect=-1;
			this.Text = this.Text.Trim();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{			
			// A whitespace-only selection counts as empty. In that case base.OnMouseUp is skipped
			// and the focus selection logic is replayed.
			if(this.SelectedText.Trim()!="")
			{
				base.OnMouseUp (e);
			}
			else
			{
				OnGotFocus(m_Event);
				m_bEverSelect++;
			}
		}
		
		/// <summary>
		/// Setting Handled discards the typed character. Only typed characters pass through here,
		/// so text set in code or pasted is checked only by SimpleCheck.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress (e);
			
			switch(this.TextType)
			{
				case TextType.ZInt :
					if (e.KeyChar<'0' || e.KeyChar>'9')
					{
						e.Handled=true;
					}
					break ;
				case TextType.Int :
					// The range '-' to '9' covers '-', '.', '/' and the digits. Control keys such
					// as Backspace fall to the else branch and are allowed.
					if (e.KeyChar>='-'  && e.KeyChar<='9' )
					{
						if (e.KeyChar=='.' || e.KeyChar=='/')
                        {
							e.Handled = true;
						}
						else if (this.TextLength != 0 && e.KeyChar == '-')
						{
							e.Handled = true;
						}
					}
					else if (!Char.IsControl(e.KeyChar))
					{
						e.Handled = true;
					}
					break ;
				case TextType.Real :
					// In this branch any character outside '-' to '9', including control keys, is
					// discarded.
					if (e.KeyChar>='-' && e.KeyChar<='9')
					{
						if (e.KeyChar== '/' || (this.TextLength != 0 && e.KeyChar=='-'))
                        {
							e.Handled = true;
						}
						else if (e.KeyChar=='.'  &&  this.Text.IndexOf('.') >=0 )
						{
							e.Handled = true;
						}
					}
					else
					{
						e.Handled = true;
					}
					break ;
				case TextType.Code :
					if ((e.KeyChar>='0' && e.KeyChar<='9') || (e.KeyChar>='A' && e.KeyChar<='Z') || (e.KeyChar>='a' && e.KeyChar<='z') )
					{
					}
					else
					{
						e.Handled=true ;
					}
					break ;
				case TextType.DateyyyyMMDD :
					if (e.KeyChar>='0' && e.KeyChar<='9')
					{
					}
					else
					{
						e.Handled=true ;
					}
					break ;
				case TextType.Dateyyyy_MM_DD :
					if (e.KeyChar>='-' && e.KeyChar<='9')
					{
						if (e.KeyChar=='.' ||e.KeyChar=='/' )
						{
							e.Handled = true;
						}
						else if (this.TextLength == 4 || this.TextLength == 7)
						{
							if (e.KeyChar != '-')
								e.Handled = true;
						}
						else if (e.KeyChar == '-')
						{
							e.Handled = true;
						}
					}
					else
					{
						e.Handled = true;
					}
					break ;
				case TextType.String :
					break;
			}
		}

		#endregion adapt events

		#region Validating

		#region Event Hanlder
		/// <summary>A handle function of the Validating event of the Control.</summary>
		/// <param name="sender">触发验证的对象.</param>
		/// <param name="e">CancelEventArgs类的事件参数.</param>
		private void TextBoxEx_Validating(object sender,System.ComponentModel.CancelEventArgs e)
		{
			// Validating never cancels, so focus can always leave. A failure is only shown in a
			// message box.
			this.Text = this.Text.Trim();
			try
			{
				if( !this.m_bClick)
				{
					CheckValid(this.Text);

					ColorChangeEventArg Arg = new ColorChangeEventArg();
					if(m_objResultInfo != null && m_objResultInfo.Count > 0)
						Arg.ColorName = "ErrorBackgroundColor";
					else
					{
						// Compares the enum's name, so only HotKey.True picks the hotkey color.
						if("True" == is_hotkey.ToString())
							Arg.ColorName = "IsHotKey";
						else
							Arg.ColorName = "CurrentBackgroundColor";
					}

					// Goes through the same handler the subject uses, so a color is applied only
					// when its name differs from the last name passed through that handler, not
					// from the current BackColor.
					this.m_objObservedSubject_OnBackgroundColorChange(Arg);
				}
				else
				{
					// Leaving without keyboard navigation reports an empty result.
					this.m_objResultInfo = new ResultInfo();
				}

				// Check结果通知
				CheckEventArg arg = new CheckEventArg();
				arg.Result = m_objResultInfo;
				if(OnChecked != null)
					OnChecked(this,arg);

				e.Cancel = false;
			}
			catch(Exception ev)
			{
				System.Windows.Forms.MessageBox.Show( ev.Message );
			}
			finally
			{
				this.m_bClick = true;
			}
		}
		#endregion Event Hanlder
		#endregion Validating

		#region Observer/Observed
		public event EventOnChecked OnChecked;

		/// <summary>
		/// 验证Textbox内容的正确性
		/// </summary>
		/// <param name="Str">要验证的内容</param>
		public ResultInfo CheckValid(string Str)
		{
			// SimpleCheck replaces this object with its own ResultInfo, so the rule's results are
			// added to the instance SimpleCheck filled.
			m_objResultInfo = new ResultInfo();

			/// 切换为简单校验
			try
			{
				if(this.IsActiveSimpleCheck)
					this.SimpleCheck(Str);
			}
			catch
			{}

			// An empty optional value skips the rule; a required empty value gets EmptyError and
			// is still passed to the rule.
			if(!this.IsRequired && Str == "")
				return m_objResultInfo;
	
			try
			{			
				///切换为规则校验
				if(this.IsActiveComplexCheck && m_Rule != null)
				{
					// A Param array is used once and cleared after the rule runs; otherwise the
					// rule receives {Name, text}.
					if(m_objParam != null)
						m_Rule.CheckValid(m_objParam);
					else
						m_Rule.CheckValid(new object[]{this.Name,Str});
					
					// The rule's ResultValue is read right after CheckValid, so it must describe
					// this call.
					foreach(Result var in m_Rule.ResultValue)
					{
						m_objResultInfo.Add(var);
					}

					m_objParam = null;
				}
			}
			catch
			{}

			return m_objResultInfo;
		}

		private void m_objObservedSubject_OnBackgroundColorChange(ColorChangeEventArg e)
		{
			string strColorName = string.Empty;
			// A null argument comes from RefreshColor. It reapplies IsRequired so the label picks
			// up the current mapping, then resets to CurrentBackgroundColor.
			if(e == null)
			{
				this.IsRequired = this.IsRequired;
				strColorName = "CurrentBackgroundColor";
			}
			else
				strColorName = e.ColorName;
			
			if(strColorName != m_strBackgroundColorValue)
			{
				// The name is recorded even when its color is Color.Empty. In that case neither
				// BackColor nor OnBackgroundColorChanged changes.
				m_strBackgroundColorValue = strColorName;
				Color color = GetColor(strColorName);
				if(color != Color.Empty)
				{
					this.BackColor = color;

					if(OnBackgroundColorChanged != null)
						OnBackgroundColorChanged();
				}
			}
		}

		private void m_objObservedSubject_OnFontColorChange(ColorChangeEventArg e)
		{
			string strColorName = string.Empty;
			// A null argument records an empty name, which normally maps to no color, so only the
			// stored name changes.
			if(e == null)
				strColorName = "";
			else
				strColorName = e.ColorName;

			if(strColorName != m_strFontColorValue)
			{
				m_strFontColorValue = strColorName;
				Color color = GetColor(strColorName);
				if(color != Color.Empty)
				{
					this.ForeColor = color;

					if(OnFontColorChanged != null)
						OnFontColorChanged();
				}
			}
		}

		private EPTextBoxColorSubject m_objObservedSubject = null;

		/// <summary>Sets the 'Observed' Object</summary>
		public void SetObservedSubject(EPTextBoxColorSubject obj)
		{
			if(obj != null)
			{
				m_objObservedSubject = obj;
                // Removing from the passed subject before adding means setting the same subject
                // twice leaves one subscription.
                m_objObservedSubject.OnBackgroundColorChange -= new EPTextBoxColorSubject.EventOnColorSubjectBackgroundColorChange(m_objObservedSubject_OnBackgroundColorChange);
                m_objObservedSubject.OnFontColorChange -= new EPTextBoxColorSubject.EventOnColorSubjectFontColorChange(m_objObservedSubject_OnFontColorChange);

				m_objObservedSubject.OnBackgroundColorChange += new EPTextBoxColorSubject.EventOnColorSubjectBackgroundColorChange(this.m_objObservedSubject_OnBackgroundColorChange);
				m_objObservedSubject.OnFontColorChange += new EPTextBoxColorSubject.EventOnColorSubjectFontColorChange(this.m_objObservedSubject_OnFontColorChange);
			}
			else
			{
				// Clearing requires a subject currently set, because it unsubscribes from
				// m_objObservedSubject.
				m_objObservedSubject.OnBackgroundColorChange -= new EPTextBoxColorSubject.EventOnColorSubjectBackgroundColorChange(m_objObservedSubject_OnBackgroundColorChange);
				m_objObservedSubject.OnFontColorChange -= new EPTextBoxColorSubject.EventOnColorSubjectFontColorChange(m_objObservedSubject_OnFontColorChange);
				
				m_objObservedSubject = obj;
			}
		}

		/// <summary>Gets the 'Observed' Object</summary>
		public EPTextBoxColorSubject GetObservedSubject()
		{
			return m_objObservedSubject;
		}

		public event EventOnBackgroundColorChanged OnBackgroundColorChanged;

		public event EventOnFontColorChanged OnFontColorChanged;

		#endregion Observer/Observed

		private Color GetColor(string ColorName)
		{
			// Example: if the subject maps only ErrorBackgroundColor, every other name comes from
			// the static defaults. An unknown name returns Color.Empty.
			object obj = null;

			if(m_objObservedSubject!= null && m_objObservedSubject.ColorMappingList != null)
				obj = m_objObservedSubject.ColorMappingList[ColorName];
		
			if(obj == null && DefaultColorMappingList != null)
				obj = DefaultColorMappingList[ColorName];

			if(obj != null)
				return (Color)obj;

			return Color.Empty;
		}


		#region SimpleValidationGroup

		///<summary>It is the group name of all Controls that have the same group name.</summary>
		private string m_strGroupName = string.Empty;
		public string GroupName
		{
			get	{ return m_strGroupName; } 
			set { m_strGroupName = value; } 
		}

		private GroupLocation m_Loc = GroupLocation.Midst;
		public GroupLocation GLocation
		{
			get	{ return m_Loc;	} 
			set { m_Loc = value; } 
		}
	
		private bool m_bIsActiveSimpleCheck = true;
		public bool IsActiveSimpleCheck
		{
			get
			{
				return m_bIsActiveSimpleCheck;
			}
			set
			{
				m_bIsActiveSimpleCheck = value;
			}
		}

		/// <summary>
		/// Null means check the current Text. Empty text returns false whether or not it is
		/// required; only a required box gets EmptyError.
		/// </summary>
		public bool SimpleCheck(string Str)
		{
			try 
			{
				m_objResultInfo  = new ResultInfo();
				string strTemp = (Str == null) ? this.Text : Str;

				if(strTemp == "")
				{
					if(IsRequired)
					{
						Result objResult = new Result();
						objResult.ErrorCode = "EmptyError";
						objResult.ErrorMsg = this.BindedLabelName + "为必填项，不能为空";
						m_objResultInfo.Add(objResult);
						return false;
					}
					else
					{
						return false;
					}
				}

				// Length is measured in bytes of the default encoding, so a character may count as
				// more than one byte.
				byte[] arrTemp = System.Text.Encoding.Default.GetBytes(strTemp);

				// With Max 10 and Min 2, "abc" is 3 bytes and passes. When both limits are equal,
				// the length must match exactly. When both are -1, no length check runs.
				if(m_iMaxByteLength != m_iMinByteLength)
				{
					if (m_iMaxByteLength != -1 && arrTemp.Length > m_iMaxByteLength) 
					{
						Result objResult = new Result();
						objResult.ErrorCode = "MaxLengthError";
						objResult.ErrorMsg = this.BindedLabelName + "字节长度不能大于" + m_iMaxByteLength.ToString();
						m_objResultInfo.Add(objResult);
					}

					if (m_iMinByteLength != -1 && arrTemp.Length < m_iMinByteLength) 
					{
						Result objResult = new Result();
						objResult.ErrorCode = "MinLengthError";
						objResult.ErrorMsg = this.BindedLabelName + "字节长度不能小于" + m_iMinByteLength.ToString();
						m_objResultInfo.Add(objResult);
					}
				}
				else if(m_iMaxByteLength != -1 && m_iMaxByteLength != arrTemp.Length)
				{
					Result objResult = new Result();
					objResult.ErrorCode = "MaxLengthError";
					objResult.ErrorMsg = this.BindedLabelName + "字节长度必须为" + m_iMaxByteLength.ToString();
					m_objResultInfo.Add(objResult);
				}

				// Runs even when a length check already failed, so several results can accumulate.
				if(m_regTextPattern != null && !m_regTextPattern.IsMatch(strTemp))
				{
					Result objResult = new Result();
					objResult.ErrorCode = "TextPatternError";
					objResult.ErrorMsg = this.BindedLabelName + "不能匹配字符串模式";
					m_objResultInfo.Add(objResult);
				}

				if(m_objResultInfo.Count == 0)
					return true;
				else
					return false;

			}
			catch (System.Exception e) 
			{
				Result objResult = new Result();
				objResult.ErrorCode = "ExceptionError";
				objResult.ErrorMsg = "校验" + this.BindedLabelName + "时发生错误: " + e.Message;	
				m_objResultInfo.Add(objResult);
				return false;
			}
		}
		#endregion SimpleValidationGroup

		#region ComplexValidationGroup

		/// <summary>It represents the validation rule interface.</summary>
		private InterfaceDef.IValidatingRule m_Rule = null;
		
		/// <summary>复杂校验开关</summary>
		private bool m_bIsActiveComplexCheck = false;
		/// <summary>
		/// Off by default, so a rule set through SetComplexValidatingRule runs only after this is
		/// turned on.
		/// </summary>
		public bool IsActiveComplexCheck
		{
			get
			{
				return m_bIsActiveComplexCheck;
			}
			set
			{
				m_bIsActiveComplexCheck = value;
			}
		}

		public void SetComplexValidatingRule(InterfaceDef.IValidatingRule Rule)
		{
			m_Rule = Rule;
		}
		
		#endregion

		public event EventOnParameterShow OnParameterShow;

		private object[] m_objParam = null;
		/// <summary>
		/// Write-only; CheckValid consumes and clears it.
		/// </summary>
		public object[] Param 
		{
			set
			{
				m_objParam = value;
			}
		}
		
		/// <summary>The table name that can be find its definition.</summary>
		private string m_strTableName = string.Empty;
		private string[] m_objColumNames = null;
		private string[] m_objColumValues = null;
	}

	/// <summary>It represents a class of the color subject that is an observed object.</summary>
	public class EPTextBoxColorSubject
	{
		public event EventOnColorSubjectFontColorChange OnFontColorChange;
		public event EventOnColorSubjectBackgroundColorChange OnBackgroundColorChange;

		public delegate void EventOnColorSubjectBackgroundColorChange(ColorChangeEventArg e);
		public delegate void EventOnColorSubjectFontColorChange(ColorChangeEventArg e);

		#region Construct
		public EPTextBoxColorSubject()
		{
		}
		#endregion Construct

		#region Observer/Observed
		/// <summary>
		/// Holds the attached boxes for Detach; the events do the broadcasting.
		/// </summary>
		private ArrayList list = new ArrayList();

		// <summary>It represents a system color table.</summary>
		private Hashtable m_objColorMappingList;

		/// <summary>It represents the color mapping table.</summary>
		/// <value>这是一个观察者对象用来得到色彩列表.</value>
		public Hashtable ColorMappingList
		{
			set
			{
				m_objColorMappingList = value; 
			}
			get
			{
				return m_objColorMappingList;
			}
		}

		/// <summary>
		/// Attaching the same box twice adds two list entries but only one event subscription.
		/// </summary>
		public void Attach(EPTextBox o)
		{
			list.Add(o);
			o.SetObservedSubject(this) ;
		}
		
		public void Detach(string BoxName)
		{
			// The index advances only when nothing was removed, so adjacent matches are not
			// skipped. Boxes without a label match an empty name.
			int i=0;
			while(i<list.Count)
			{
				EPTextBox o = list[i] as EPTextBox;
				if(o.BindedLabelName == BoxName)
				{
					// Only unsubscribes a box that still observes this subject.
					if(o.GetObservedSubject() == this)
						o.SetObservedSubject(null);
					list.RemoveAt(i);
				}
				else
					i++;
			}
		}

		/// <summary>
		/// Each box resets to CurrentBackgroundColor only if its last name was different. A box
		/// whose last name was already CurrentBackgroundColor keeps its old color even after the
		/// mapping changed.
		/// </summary>
		public void RefreshColor()
		{
			if(OnBackgroundColorChange != null)
				this.OnBackgroundColorChange(null);
			if(OnFontColorChange != null)
				this.OnFontColorChange(null);
		}

		public void SetBackGroundColor(string ColorName,string ColorValue)
		{
			if(this.m_objColorMappingList == null)
				this.m_objColorMappingList = new Hashtable();

			// The value is parsed with ColorTranslator.FromHtml, e.g. "Red" or "#FF0000". An empty
			// value stores Color.Empty only for a missing name. That entry is non-null, so
			// GetColor returns Color.Empty for it instead of falling back to the defaults.
			if(ColorValue != null && ColorValue != "")
				this.m_objColorMappingList[ColorName] = ColorTranslator.FromHtml(ColorValue);
			else if(this.m_objColorMappingList[ColorName] == null)
				this.m_objColorMappingList.Add(ColorName,Color.Empty);

			if(OnBackgroundColorChange != null)
			{
				ColorChangeEventArg arg = new ColorChangeEventArg();
				arg.ColorName = ColorName;
				arg.ColorValue = ColorValue;
				this.OnBackgroundColorChange(arg);
			}
		}

		/// <summary>
		/// The mapping is not updated here; boxes look ColorName up in the existing tables.
		/// </summary>
		public void SetFontColor(string ColorName,string ColorValue)
		{
			if(OnFontColorChange != null)
			{
				ColorChangeEventArg arg = new ColorChangeEventArg();
				arg.ColorName = ColorName;
				arg.ColorValue = ColorValue;
				this.OnFontColorChange(arg);
			}
		}
		#endregion Observer/Observed
	}

	/// <summary>
	/// ColorName is the key looked up in the color tables; the box handlers read only this field.
	/// </summary>
	public class ColorChangeEventArg : EventArgs
	{
		public string ColorName
		{
			get{return m_strColorName;}
			set{m_strColorName = value;}
		}

		public string ColorValue
		{
			get{return m_strColorValue;}
			set{m_strColorValue = value;}
		}

		public ColorChangeEventArg()
		{}

		private string m_strColorName = string.Empty;	//颜色的名称
		private string m_strColorValue = string.Empty;	//颜色的值
	}

	public class CheckEventArg : EventArgs
	{
		/// <summary>
		/// Carries the box's ResultInfo. The next validation creates a new instance, so a handler
		/// can keep this one.
		/// </summary>
		public ResultInfo Result
		{
			get{return m_objResultInfo;}
			set{m_objResultInfo = value;}
		}

		public CheckEventArg()
		{}

		private ResultInfo m_objResultInfo;
	}

	public class ParamShowEventArg : EventArgs
	{
		/// <summary>The table name that can be find its definition.</summary>
		public string TableName
		{
			get{return m_strTableName;}
			set{m_strTableName = value;}
		}

		public string[] ColumNames
		{
			get{return m_objColumNames;}
			set{m_objColumNames = value;}
		}

		public ParamShowEventArg()
		{}

		private string m_strTableName = string.Empty;
		private string[] m_objColumNames = null;
	}

	public delegate void EventOnChecked(object Sender,CheckEventArg e);

	public delegate void EventOnBackgroundColorChanged();

	public delegate void EventOnFontColorChanged();

	/// <summary>
	/// Raised when ParameterAccessKey is pressed, with the table and column names set through
	/// SetParameterValue.
	/// </summary>
	public delegate void EventOnParameterShow(object Sender,ParamShowEventArg e);

}
