/*
 * Field tables drive the control: column 0 of each row is the XML element and the text box key or
 * grid column name, column 1 the CheckerID rules ask for, column 2 the label. SetXML clears and
 * fills the controls, and MakeXML writes them back in table order. CheckValid binds each rule to
 * this control and steps m_iListRow, m_iContainerRow and m_iCertRow, so GetTxtValue reads one grid
 * row at a time; they go back to -1 afterwards. SetFocus turns an error item's control name and
 * position back into a focused box or grid cell.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.Controls.CustomsDeclaration
{
	/// <summary>
	/// 制单类型：进口、出口报关单，进境、出境备案清单
	/// </summary>
	public enum listtype
	{
		/// <summary>
		/// The member names are shown to the user: MakeNew, MakeUpdate and SetSuccessInfo put the
		/// current value's ToString in the status label.
		/// </summary>
		进口报关单,
		出口报关单,
		进境备案清单,
		出境备案清单
	}

	/// <summary>
	/// 报关单录入控件（NewListForm 使用）：表头各栏目、表体（商品）、集装箱与随附单证。
	/// 读写报关单报文（CUSDECI/PreEntryID、TableHead、TableLists/TableList、ContainerLists/ContainerList、
	/// CertMarkLists/CertMarkList），以校验规则（ValidRule 中的 IValidatingRule，按栏目的 CheckerID 绑定本控件）
	/// 校验各栏目，错误以 ListViewItem（栏目、错误信息、位置、控件名）列出。
	/// </summary>
	public class CustomsDeclaration : System.Windows.Forms.UserControl, ITxtValue
	{
		#region 栏目定义
		//表头栏目：报文元素、校验规则的 CheckerID、中文名称（控件名为 txt_ + 报文元素）
		private static readonly string[,] HeadFields = {
			{"pre_entry_id", "PreEntryID", "预录入编号"},
			{"i_e_port", "IEPort", "进/出口口岸"},
			{"manual_no", "ManualNo", "备案号"},
			{"contr_no", "ContrNo", "合同协议号"},
			{"i_e_date", "IEDate", "进/出口日期"},
			{"d_date", "DDate", "申报日期"},
			{"trade_co", "TradeCo", "经营单位代码"},
			{"trade_name", "TradeName", "经营单位名称"},
			{"owner_code", "OwnerCode", "货主单位代码"},
			{"owner_name", "OwnName", "货主单位名称"},
			{"agent_code", "AgentCode", "申报单位代码"},
			{"agent_name", "AgentName", "申报单位名称"},
			{"traf_mode", "TrafMode", "运输方式"},
			{"traf_name", "TrafName", "运输工具名称"},
			{"voyage_no", "VoyageNo", "航次号"},
			{"bill_no", "BillNo", "提运单号"},
			{"trade_mode", "TradeMode", "监管方式"},
			{"cut_mode", "CutMode", "征免性质"},
			{"in_ratio", "InRatio", "征税比例"},
			{"pay_way", "PayWay", "结汇方式"},
			{"lisence_no", "LisenceNo", "许可证号"},
			{"trade_country", "TradeCountry", "起/抵国地"},
			{"distinate_port", "DistinatePort", "装货/指运港"},
			{"district_code", "DistrictCode", "目的/货源地"},
			{"appr_no", "ApprNoE", "批准文号"},
			{"trans_mode", "TransMode", "成交方式"},
			{"fee_mark", "FeeMark", "运费标记"},
			{"fee_rate", "FeeRate", "运费"},
			{"fee_curr", "FeeCurr", "运费币制"},
			{"insur_mark", "InsurMark", "保费标记"},
			{"insur_rate", "InsurRate", "保费"},
			{"insur_curr", "InsurCurr", "保费币制"},
			{"other_mark", "OtherMark", "杂费标记"},
			{"other_rate", "OtherRate", "杂费"},
			{"other_curr", "OtherCurr", "杂费币制"},
			{"pack_no", "PackNo", "件数"},
			{"wrap_type", "WrapType", "包装种类"},
			{"gross_wt", "GrossWT", "毛重"},
			{"net_wt", "NetWT", "净重"},
			{"type_er", "TypeER", "属地申报"},
			{"note_s", "NoteS", "备注"}};

		//表体（商品）栏目
		private static readonly string[,] ListFields = {
			{"code_t", "CodeT", "商品编号"},
			{"code_s", "CodeS", "附加编号"},
			{"g_name", "GName", "商品名称"},
			{"g_model", "GModel", "规格型号"},
			{"qty_1", "QTY1", "申报数量"},
			{"g_unit", "GUnit", "申报单位"},
			{"decl_price", "DeclPrice", "单价"},
			{"trade_total", "TradeTotal", "总价"},
			{"trade_curr", "TradeCurr", "币制"},
			{"qty_conv", "QTYConv", "法定数量"},
			{"unit_1", "Unit1", "法定单位"},
			{"qty_2", "QTY2", "第二数量"},
			{"unit_2", "Unit2", "第二单位"},
			{"origin_country", "OriginCountry", "原产/目的国地"},
			{"duty_mode", "DutyMode", "征免方式"},
			{"use_to", "UseTo", "用途"},
			{"contr_item", "ContrItem", "备案序号"},
			{"work_usd", "CheckWorkUsd", "工缴费"},
			{"ver_no", "VerNo", "版本号"},
			{"prdt_no", "PrdtNo", "货号"}};

		//集装箱栏目
		private static readonly string[,] ContainerFields = {
			{"container_no", "CNo", "集装箱号"},
			{"container_model", "CType", "集装箱规格"},
			{"container_wt", "CWT", "集装箱自重"}};

		//随附单证栏目
		private static readonly string[,] CertFields = {
			{"docu_code", "CertMarkCode", "随附单证代码"},
			{"cert_code", "CertCode", "随附单证编号"}};

		//表头中不在界面上录入、随单证原样保存的栏目
		private static readonly string[] HiddenFields = {
			"ex_source", "entry_group", "is_status", "username", "create_date", "del_flag",
			"RaDeclNo", "RaManualNo", "StoreNo", "PrdtID", "print_date"};

		//校验规则：规则编号、栏目 CheckerID、适用的进出口（进、出或全部）；次序同 HolCheck
		private static readonly string[,] Rules = {
			{"CheckPreEntryID", "PreEntryID", ""},
			{"CheckIEPort", "IEPort", ""},
			{"CheckIEDate", "IEDate", ""},
			{"CheckTradeCo", "TradeCo", ""},
			{"CheckTradeName", "TradeName", ""},
			{"CheckTrafMode", "TrafMode", ""},
			{"CheckOwnerCode", "OwnerCode", ""},
			{"CheckOwnName", "OwnName", ""},
			{"CheckAgentCode", "AgentCode", ""},
			{"CheckAgentName", "AgentName", ""},
			{"CheckTradeMode", "TradeMode", ""},
			{"CheckCutMode", "CutMode", ""},
			{"CheckInRatio", "InRatio", "进"},
			{"CheckPayWay", "PayWay", "出"},
			{"CheckTradeCountry", "TradeCountry", ""},
			{"CheckDistinatePort", "DistinatePort", ""},
			{"CheckDistrictCode", "DistrictCode", ""},
			{"CheckApprNoE", "ApprNoE", "出"},
			{"CheckTransMode", "TransMode", ""},
			{"CheckFeeMark", "FeeMark", ""},
			{"CheckFeeCurr", "FeeCurr", ""},
			{"CheckInsurMark", "InsurMark", ""},
			{"CheckInsurCurr", "InsurCurr", ""},
			{"CheckOtherMark", "OtherMark", ""},
			{"CheckOtherCurr", "OtherCurr", ""},
			{"CheckPackNo", "PackNo", ""},
			{"CheckWrapType", "WrapType", ""},
			{"CheckGrossWT", "GrossWT", ""},
			{"CheckNetWT", "NetWT", ""},
			{"CheckCodeT", "CodeT", ""},
			{"CheckCodeS", "CodeS", ""},
			{"CheckGName", "GName", ""},
			{"CheckQTY1", "QTY1", ""},
			{"CheckGUnit", "GUnit", ""},
			{"CheckDeclPrice", "DeclPrice", ""},
			{"CheckTradeTotal", "TradeTotal", ""},
			{"CheckTradeCurr", "TradeCurr", ""},
			{"CheckQTYConv", "QTYConv", ""},
			{"CheckUseTo", "UseTo", "进"},
			{"CheckQTY2", "QTY2", ""},
			{"CheckOriginCountry", "OriginCountry", ""},
			{"CheckDutyMode", "DutyMode", ""},
			{"CheckWorkUsd", "CheckWorkUsd", "出"},
			{"CheckCNo", "CNo", ""},
			{"CheckCType", "CType", ""},
			{"CheckCWT", "CWT", ""},
			{"CheckCertMarkCode", "CertMarkCode", ""}};

		//各规则错误编号的提示（同 HolCheck），未列出的用通用提示
		private static readonly string[,] Messages = {
			{"PreEntryID", "9998=预录入编号不能为空！|0000=非法的预录入编号！|0001=预录入编号位数不是9位或18位！|0002=此预录入编号已经被使用！|0003="},
			{"IEPort", "9998=口岸代码不能为空！|0000=非法关别代码！|0002=参数库中没有此代码！"},
			{"IEDate", "9998=日期不能为空！|0000=日期格式不正确！\n（正确格式: YYYY-MM-DD）"},
			{"TradeCo", "9998=经营单位代码不能为空！|0000=非法的经营单位代码！|0002=不存在的经营单位代码！|0003=此单位没有申报权！"},
			{"TradeName", "9998=经营单位名称不能为空！|0002=不存在的经营单位名称！"},
			{"TrafMode", "9998=运输方式代码不能为空！|0000=非法的运输方式代码！|0002=运输方式代码不存在！"},
			{"OwnerCode", "9998=货主单位代码不能为空！|0000=非法的货主单位代码！|0002=不存在的货主单位代码！"},
			{"OwnName", "9998=货主单位名称不能为空！|0002=不存在的货主单位名称！"},
			{"AgentCode", "9998=申报单位代码不能为空！|0000=非法的申报单位代码！|0002=不存在的申报单位代码！"},
			{"AgentName", "9998=申报单位名称不能为空！|0002=不存在的申报单位名称！"},
			{"TradeMode", "9998=监管方式代码不能为空！|0000=非法的监管方式代码！|0002=监管方式代码不存在！"},
			{"CutMode", "9998=征免性质代码不能为空！|0000=非法的征免性质代码！|0002=征免性质代码不存在！"},
			{"InRatio", "9998=征税比例不能为空！|0000=征税比例输入错误！"},
			{"PayWay", "9998=结汇方式不能为空！|0000=非法结汇方式代码！|0002=不存在的结汇方式代码！"},
			{"TradeCountry", "9998=起抵国地不能为空！|0000=非法起抵国地代码！|0002=不存在的起抵国地代码！"},
			{"DistinatePort", "9998=港口不能为空！|0000=非法港口代码！|0002=不存在的港口代码！"},
			{"DistrictCode", "9998=地区代码不能为空！|0000=非法地区代码！|0002=不存在的地区代码！"},
			{"ApprNoE", "9998=批准文号不能为空！|0000=核销单号长度错误，应为9位长！"},
			{"TransMode", "9998=成交方式不能为空|0000=非法的成交方式代码！|0002=不存在成交方式代码！"},
			{"PackNo", "9998=件数不能为空！|0000=件数输入错误！"},
			{"WrapType", "9998=包装种类不能为空！|0000=非法的包装种类代码！|0002=不存在的包装种类代码！"},
			{"GrossWT", "9998=毛重不能为空！|0000=毛重输入错误！|0003=毛重*120%必须大于净重！"},
			{"NetWT", "9998=净重不能为空！|0000=净重输入错误！|0003=毛重*120%必须大于净重！"},
			{"CodeT", "9998=商品编号不能为空！|0000=非法的商品编号！|0002=不存在的商品编号！"},
			{"CodeS", "0000=非法的附加编号！|0002=不存在的附加编号！"},
			{"GName", "9998=商品名称不能为空！"},
			{"QTY1", "9998=申报数量不能为空！|0000=申报数量输入错误！"},
			{"GUnit", "9998=申报单位不能为空！|0000=非法的申报单位代码！|0002=不存在的单位代码！"},
			{"DeclPrice", "9998=单价不能为空！|0000=单价输入错误！"},
			{"TradeTotal", "9998=总价不能为空！|0000=总价输入错误！"},
			{"TradeCurr", "9998=币制不能为空！|0000=非法的币制代码！|0002=不存在的币制代码！"},
			{"QTYConv", "9998=法定数量不能为空！|0000=非法的法定数量！|0003=当法定单位与申报单位相同时法定数量应与申报数量一致！"},
			{"UseTo", "9998=用途不能为空！|0000=非法的用途代码！|0002=不存在的用途代码！"},
			{"QTY2", "9998=第二数量不能为空！|0000=第二数量输入错误！"},
			{"OriginCountry", "9998=原产/目的国地不能为空！|0000=非法的原产/目的国地代码！|0002=不存在的国别代码！"},
			{"DutyMode", "9998=征免方式不能为空！|0000=非法的征免方式代码！|0002=不存在的征免方式代码！"},
			{"CheckWorkUsd", "0000=工缴费输入错误！"},
			{"CNo", "9998=集装箱号不能为空！|0001=集装箱号不能小于11位！|0002=集装箱号不能大于11位！|0003=集装箱号最后一位必须是数字！|0004=集装箱号无效！"},
			{"CType", "9998=集装箱规格不能为空！|0000=非法的集装箱规格！"},
			{"CWT", "9998=集装箱自重不能为空！|0000=集装箱自重输入错误！"},
			{"CertMarkCode", "0000=非法的随附单证代码！|0002=不存在的随附单证代码！"}};
		#endregion

		#region 成员变量
		/// <summary>
		/// Null until Init is called; while null, CheckValid returns an empty list and MakeXML
		/// writes an empty UserName.
		/// </summary>
		private IInitParameter m_objPara = null;
		private listtype m_enListType = listtype.进口报关单;
		/// <summary>
		/// The ie_flag written into the head. DefaultIEFlag resets it from the list type, and
		/// SetXML may put in any non-empty value from the document.
		/// </summary>
		private string m_strIEFlag = "1";
		private bool m_bCanModify = true;
		/// <summary>
		/// When true, ApplyReadOnly locks pre_entry_id and Check drops code 0002 for PreEntryID.
		/// </summary>
		private bool m_bIsUpdate = false;
		/// <summary>
		/// 表头栏目控件：报文元素 → 文本框
		/// </summary>
		private Hashtable m_htText = new Hashtable();
		/// <summary>
		/// 不在界面上的表头栏目值
		/// </summary>
		private Hashtable m_htHidden = new Hashtable();
		/// <summary>
		/// 缺省属性中设为只读的栏目
		/// </summary>
		private Hashtable m_htFixed = new Hashtable();
		/// <summary>
		/// 缺省值（第一次 SetDefaultValue 时界面上的表头值）
		/// </summary>
		private Hashtable m_htDefault = null;
		/// <summary>
		/// 校验表体、集装箱、随附单证时的当前行
		/// </summary>
		private int m_iListRow = -1;
		private int m_iContainerRow = -1;
		private int m_iCertRow = -1;

		private System.Windows.Forms.Panel pnl_Head;
		private System.Windows.Forms.Label lbl_Status;
		private System.Windows.Forms.TabControl tab_Body;
		private System.Windows.Forms.TabPage tp_List;
		private System.Windows.Forms.TabPage tp_Container;
		private System.Windows.Forms.TabPage tp_Cert;
		private System.Windows.Forms.DataGridView dg_List;
		private System.Windows.Forms.DataGridView dg_Container;
		private System.Windows.Forms.DataGridView dg_Cert;
		#endregion

		public CustomsDeclaration()
		{
			InitializeComponent();
		}

		#region 界面
		/// <summary>
		/// Each head field gets a label and a text box, four to a row: field i sits in column i % 4
		/// and row i / 4. For example, d_date is field 5, which gives column 1 and row 1, so its
		/// box lands at x = 92 + 192 = 284, y = 26 + 22 = 48. Every box is stored in m_htText under
		/// its element name, and all other methods reach the head through that table.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnl_Head = new System.Windows.Forms.Panel();
			this.lbl_Status = new System.Windows.Forms.Label();
			this.tab_Body = new System.Windows.Forms.TabControl();
			this.tp_List = new System.Windows.Forms.TabPage();
			this.tp_Container = new System.Windows.Forms.TabPage();
			this.tp_Cert = new System.Windows.Forms.TabPage();
			this.dg_List = NewGrid("dg_List", ListFields);
			this.dg_Container = NewGrid("dg_Container", ContainerFields);
			this.dg_Cert = NewGrid("dg_Cert", CertFields);
			this.SuspendLayout();
			// 
			// pnl_Head：表头，每行四个栏目
			// 
			this.pnl_Head.AutoScroll = true;
			this.pnl_Head.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_Head.Name = "pnl_Head";
			this.pnl_Head.Size = new System.Drawing.Size(778, 270);
			for (int i = 0; i < HeadFields.GetLength(0); i++)
			{
				Label lbl = new Label();
				lbl.Name = "lbl_" + HeadFields[i, 0];
				lbl.Text = HeadFields[i, 2];
				lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				lbl.Location = new System.Drawing.Point(4 + (i % 4) * 192, 26 + (i / 4) * 22);
				lbl.Size = new System.Drawing.Size(86, 20);
				TextBox txt = new TextBox();
				txt.Name = "txt_" + HeadFields[i, 0];
				txt.Location = new System.Drawing.Point(92 + (i % 4) * 192, 26 + (i / 4) * 22);
				txt.Size = new System.Drawing.Size(100, 20);
				this.pnl_Head.Controls.Add(lbl);
				this.pnl_Head.Controls.Add(txt);
				m_htText[HeadFields[i, 0]] = txt;
			}
			// 
			// lbl_Status
			// 
			this.lbl_Status.Location = new System.Drawing.Point(8, 2);
			this.lbl_Status.Name = "lbl_Status";
			this.lbl_Status.Size = new System.Drawing.Size(500, 20);
			this.pnl_Head.Controls.Add(this.lbl_Status);
			// 
			// tab_Body：表体、集装箱、随附单证
			// 
			this.tab_Body.Controls.Add(this.tp_List);
			this.tab_Body.Controls.Add(this.tp_Container);
			this.tab_Body.Controls.Add(this.tp_Cert);
			this.tab_Body.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab_Body.Name = "tab_Body";
			this.tp_List.Controls.Add(this.dg_List);
			this.tp_List.Name = "tp_List";
			this.tp_List.Text = "表体";
			this.tp_Container.Controls.Add(this.dg_Container);
			this.tp_Container.Name = "tp_Container";
			this.tp_Container.Text = "集装箱";
			this.tp_Cert.Controls.Add(this.dg_Cert);
			this.tp_Cert.Name = "tp_Cert";
			this.tp_Cert.Text = "随附单证";
			// 
			// CustomsDeclaration
			// 
			this.Controls.Add(this.tab_Body);
			this.Controls.Add(this.pnl_Head);
			this.Name = "CustomsDeclaration";
			this.Size = new System.Drawing.Size(778, 532);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 表格：每个栏目一列，列名为报文元素
		/// </summary>
		private static DataGridView NewGrid(string Name, string[,] Fields)
		{
			DataGridView dg = new DataGridView();
			dg.Name = Name;
			dg.Dock = DockStyle.Fill;
			// ApplyReadOnly later ties this to CanModify; the trailing new row it adds is skipped
			// by AddRows and CheckValid through IsNewRow.
			dg.AllowUserToAddRows = true;
			dg.RowHeadersWidth = 24;
			// Columns follow the field table's row order, so column index i matches Fields row i;
			// FillGrid, AddRows, Cell and GridValue rely on that.
			for (int i = 0; i < Fields.GetLength(0); i++)
			{
				DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
				col.Name = Fields[i, 0];
				col.HeaderText = Fields[i, 2];
				col.Width = 80;
				dg.Columns.Add(col);
			}
			return dg;
		}
		#endregion

		#region 属性
		/// <summary>
		/// 制单类型：决定进出口标志（ie_flag）
		/// </summary>
		public listtype 制单类型
		{
			get
			{
				return m_enListType;
			}
			set
			{
				m_enListType = value;
				// The flag is reset at once, replacing any ie_flag that SetXML had read.
				m_strIEFlag = DefaultIEFlag();
			}
		}

		/// <summary>
		/// 单证是否可修改（已申报等状态的单证不可修改）
		/// </summary>
		public bool CanModify
		{
			get
			{
				return m_bCanModify;
			}
			set
			{
				m_bCanModify = value;
				ApplyReadOnly();
			}
		}

		/// <summary>
		/// 是否为修改已保存的单证（预录入编号不可再改）
		/// </summary>
		public bool IsUpdate
		{
			get
			{
				return m_bIsUpdate;
			}
			set
			{
				m_bIsUpdate = value;
				ApplyReadOnly();
			}
		}

		/// <summary>
		/// 备案号为电子帐册（E 开头）
		/// </summary>
		public bool IsEBookManual
		{
			get
			{
				// The value is trimmed and upper-cased first, so a lowercase e also counts; an
				// empty field gives false.
				return FieldText("manual_no").Trim().ToUpper().StartsWith("E");
			}
		}
		#endregion

		#region 初始化与状态
		/// <summary>
		/// 初始化参数：校验规则、当前用户由此取得
		/// </summary>
		public void Init(IInitParameter Para)
		{
			m_objPara = Para;
		}

		/// <summary>
		/// 新建单证
		/// </summary>
		public void MakeNew()
		{
			// Setting the property rather than the field reapplies ReadOnly, so pre_entry_id
			// becomes editable again.
			this.IsUpdate = false;
			this.lbl_Status.Text = "新建" + m_enListType.ToString();
		}

		/// <summary>
		/// 修改已保存的单证
		/// </summary>
		public void MakeUpdate()
		{
			this.IsUpdate = true;
			this.lbl_Status.Text = "修改" + m_enListType.ToString();
		}

		/// <summary>
		/// 保存成功后的提示
		/// </summary>
		public void SetSuccessInfo()
		{
			this.lbl_Status.Text = m_enListType.ToString() + " " + FieldText("pre_entry_id") + " 保存成功";
		}

		/// <summary>
		/// 清除全部内容（表头、表体、集装箱、随附单证）
		/// </summary>
		public void ClearList()
		{
			// Only values are cleared; ReadOnly, TabStop and the entries in m_htFixed and
			// m_htDefault are kept.
			foreach (TextBox txt in m_htText.Values)
			{
				txt.Text = "";
			}
			m_htHidden.Clear();
			m_strIEFlag = DefaultIEFlag();
			dg_List.Rows.Clear();
			dg_Container.Rows.Clear();
			dg_Cert.Rows.Clear();
		}

		/// <summary>
		/// 缺省属性（本地设置 SW…）：表头各元素的属性 ReadOnly（只读）、TabStop
		/// </summary>
		public void SetDefaultAttributes(XmlDocument xmlDoc)
		{
			// Only direct children of TableHead that name a head box are used, and other elements
			// are skipped. A missing attribute leaves the current setting as it was.
			foreach (XmlElement elem in xmlDoc.SelectNodes("//TableHead/*"))
			{
				TextBox txt = m_htText[elem.Name] as TextBox;
				if (txt == null)
				{
					continue;
				}
				if (elem.HasAttribute("ReadOnly"))
				{
					// The value is stored rather than applied, because ApplyReadOnly combines it
					// with CanModify and IsUpdate for every box.
					m_htFixed[elem.Name] = IsTrue(elem.GetAttribute("ReadOnly"));
				}
				if (elem.HasAttribute("TabStop"))
				{
					txt.TabStop = IsTrue(elem.GetAttribute("TabStop"));
				}
			}
			ApplyReadOnly();
		}

		/// <summary>
		/// 设置缺省值：第一次调用时记下界面上的表头值（本地设置 SD… 的缺省单证）为缺省值，
		/// 以后（新增时）填回；并设进出口标志与申报日期
		/// </summary>
		public void SetDefaultValue()
		{
			// The first call captures and later calls restore, so the first call must come while
			// the default document is on screen. Only non-empty boxes are captured, so restoring
			// leaves the other boxes as they are; after ClearList they stay empty.
			if (m_htDefault == null)
			{
				m_htDefault = new Hashtable();
				foreach (DictionaryEntry de in m_htText)
				{
					if (((TextBox)de.Value).Text.Length > 0)
					{
						m_htDefault[de.Key] = ((TextBox)de.Value).Text;
					}
				}
			}
			else
			{
				foreach (DictionaryEntry de in m_htDefault)
				{
					((TextBox)m_htText[de.Key]).Text = de.Value.ToString();
				}
			}
			m_strIEFlag = DefaultIEFlag();
			// Today's date goes into d_date, as yyyy-MM-dd, only when the field is still empty
			// after the defaults.
			if (FieldText("d_date").Length == 0)
			{
				((TextBox)m_htText["d_date"]).Text = DateTime.Today.ToString("yyyy-MM-dd");
			}
		}

		/// <summary>
		/// An import declaration gives 1, export 0, entry list 3 and exit list 2;
		/// GetTxtValue("IEFlag") maps these back to 进口, 出口, 进境 and 出境.
		/// </summary>
		private string DefaultIEFlag()
		{
			switch (m_enListType)
			{
				case listtype.出口报关单:
					return "0";
				case listtype.进境备案清单:
					return "3";
				case listtype.出境备案清单:
					return "2";
				default:
					return "1";
			}
		}

		private void ApplyReadOnly()
		{
			// A box is read-only when the form cannot be modified, when SetDefaultAttributes fixed
			// it, or when it is pre_entry_id on a saved declaration. The is-bool test leaves boxes
			// with no stored entry editable, and since && binds tighter than ||, the three
			// conditions are simply or'ed.
			foreach (DictionaryEntry de in m_htText)
			{
				((TextBox)de.Value).ReadOnly = !m_bCanModify || m_htFixed[de.Key] is bool && (bool)m_htFixed[de.Key]
					|| (m_bIsUpdate && de.Key.ToString() == "pre_entry_id");
			}
			// The grids follow CanModify only; fixed fields and IsUpdate do not affect them.
			dg_List.ReadOnly = dg_Container.ReadOnly = dg_Cert.ReadOnly = !m_bCanModify;
			dg_List.AllowUserToAddRows = dg_Container.AllowUserToAddRows = dg_Cert.AllowUserToAddRows = m_bCanModify;
		}

		private static bool IsTrue(string Value)
		{
			// Matches "1" or "true" in any case; "0", "yes" or an empty attribute give false.
			return Value == "1" || Value.ToLower() == "true";
		}
		#endregion

		#region 报文
		/// <summary>
		/// 显示报文中的单证（查询、导入、缺省单证），报文中没有的栏目为空
		/// </summary>
		public void SetXML(XmlDocument xmlDoc)
		{
			// ClearList runs first, so any head field, hidden value or grid row absent from the
			// document ends up empty, and the flag returns to the list type's default.
			ClearList();
			XmlElement root = xmlDoc.DocumentElement;
			// The root's Option attribute decides whether every value read below is decoded with
			// XmlConvert.DecodeName; MakeXML writes the same attribute.
			bool bConvert = root != null && root.GetAttribute("Option") == "Convert";
			XmlNode head = xmlDoc.SelectSingleNode("//TableHead");
			if (head != null)
			{
				foreach (XmlNode node in head.ChildNodes)
				{
					string strValue = Value(node, bConvert);
					// ie_flag replaces the flag only when non-empty. Elements that are neither a
					// head box nor in HiddenFields, such as customs_id, are dropped, and MakeXML
					// rebuilds customs_id from pre_entry_id.
					if (node.Name == "ie_flag")
					{
						if (strValue.Length > 0)
						{
							m_strIEFlag = strValue;
						}
					}
					else if (m_htText.ContainsKey(node.Name))
					{
						((TextBox)m_htText[node.Name]).Text = strValue;
					}
					else if (Array.IndexOf(HiddenFields, node.Name) >= 0)
					{
						m_htHidden[node.Name] = strValue;
					}
				}
			}
			// A non-empty PreEntryID element is applied after the head loop, so it wins over
			// TableHead/pre_entry_id.
			XmlNode pre = xmlDoc.SelectSingleNode("//PreEntryID");
			if (pre != null && Value(pre, bConvert).Length > 0)
			{
				((TextBox)m_htText["pre_entry_id"]).Text = Value(pre, bConvert);
			}
			FillGrid(dg_List, ListFields, xmlDoc.SelectNodes("//TableLists/TableList"), bConvert);
			FillGrid(dg_Container, ContainerFields, xmlDoc.SelectNodes("//ContainerLists/ContainerList"), bConvert);
			FillGrid(dg_Cert, CertFields, xmlDoc.SelectNodes("//CertMarkLists/CertMarkList"), bConvert);
		}

		/// <summary>
		/// 报文中的值（Option 为 Convert 时经 XmlConvert 编码）
		/// </summary>
		private static string Value(XmlNode Node, bool Convert)
		{
			// Surrounding whitespace in the raw text is removed before decoding.
			string strValue = Node.InnerText.Trim();
			return Convert ? XmlConvert.DecodeName(strValue) : strValue;
		}

		private static void FillGrid(DataGridView dg, string[,] Fields, XmlNodeList Nodes, bool Convert)
		{
			foreach (XmlNode node in Nodes)
			{
				// Each row gets one value per field-table row, in the grid's column order; a
				// missing child element becomes an empty string and extra children are ignored.
				object[] values = new object[Fields.GetLength(0)];
				for (int i = 0; i < values.Length; i++)
				{
					XmlNode child = node.SelectSingleNode(Fields[i, 0]);
					values[i] = child == null ? "" : Value(child, Convert);
				}
				dg.Rows.Add(values);
			}
		}

		/// <summary>
		/// 生成单证报文
		/// </summary>
		/// <param name="Convert">值是否经 XmlConvert 编码（报文 Option 为 Convert）</param>
		public XmlDocument MakeXML(bool Convert)
		{
			// Commits a cell still being edited, so its typed text reaches Cell.
			EndEdit();
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement root = xmlDoc.CreateElement("CUSDECI");
			xmlDoc.AppendChild(root);
			root.SetAttribute("Option", Convert ? "Convert" : "WithoutConvert");
			root.SetAttribute("UserName", m_objPara == null ? "" : m_objPara.SystemService.CurrentUser);
			// EntryGroup and is_status fall back to 0 and 5 when SetXML stored no non-empty value
			// for them.
			root.SetAttribute("EntryGroup", Hidden("entry_group", "0"));
			root.SetAttribute("TypeER", FieldText("type_er"));
			root.SetAttribute("is_status", Hidden("is_status", "5"));
			// The pre-entry number is written three times: as top-level PreEntryID, and as
			// pre_entry_id and customs_id inside TableHead.
			AddElement(root, "PreEntryID", FieldText("pre_entry_id"), Convert);

			XmlElement head = AddElement(root, "TableHead", null, Convert);
			AddElement(head, "ie_flag", m_strIEFlag, Convert);
			AddElement(head, "pre_entry_id", FieldText("pre_entry_id"), Convert);
			AddElement(head, "customs_id", FieldText("pre_entry_id"), Convert);
			// Head fields are written in HeadFields order, empty or not, skipping pre_entry_id
			// because it was written above.
			for (int i = 0; i < HeadFields.GetLength(0); i++)
			{
				if (HeadFields[i, 0] != "pre_entry_id")
				{
					AddElement(head, HeadFields[i, 0], FieldText(HeadFields[i, 0]), Convert);
				}
			}
			// Hidden fields are written even when absent, as empty elements, so the head always
			// carries all eleven.
			foreach (string strName in HiddenFields)
			{
				AddElement(head, strName, Hidden(strName, ""), Convert);
			}

			XmlElement lists = AddElement(root, "TableLists", null, Convert);
			// Each count attribute is the number of rows actually written, not the grid's row
			// count.
			int count = AddRows(lists, "TableList", "g_no", dg_List, ListFields, Convert);
			lists.SetAttribute("ListCount", count.ToString());
			XmlElement containers = AddElement(root, "ContainerLists", null, Convert);
			count = AddRows(containers, "ContainerList", "order_no", dg_Container, ContainerFields, Convert);
			containers.SetAttribute("ContainerCount", count.ToString());
			XmlElement certs = AddElement(root, "CertMarkLists", null, Convert);
			count = AddRows(certs, "CertMarkList", "order_no", dg_Cert, CertFields, Convert);
			certs.SetAttribute("CertMarkCount", count.ToString());
			return xmlDoc;
		}

		/// <summary>
		/// A null Value leaves the element without text so it can act as a container; any string,
		/// even an empty one, becomes its text, encoded with EncodeName when Convert is set.
		/// </summary>
		private static XmlElement AddElement(XmlElement Parent, string Name, string Value, bool Convert)
		{
			XmlElement elem = Parent.OwnerDocument.CreateElement(Name);
			if (Value != null)
			{
				elem.InnerText = Convert ? XmlConvert.EncodeName(Value) : Value;
			}
			Parent.AppendChild(elem);
			return elem;
		}

		/// <summary>
		/// 表格中的各行（空行不计）写入报文，序号从 0 起
		/// </summary>
		private static int AddRows(XmlElement Parent, string RowName, string NoName, DataGridView dg, string[,] Fields, bool Convert)
		{
			int count = 0;
			foreach (DataGridViewRow row in dg.Rows)
			{
				// The trailing new row and rows whose cells are all blank after trimming produce
				// no element.
				if (row.IsNewRow || IsEmptyRow(row))
				{
					continue;
				}
				XmlElement elem = AddElement(Parent, RowName, null, Convert);
				// The number comes from count rather than the grid index, so there are no gaps:
				// rows A, blank, B are written as 0 and 1, and ListCount becomes 2.
				AddElement(elem, NoName, count.ToString(), Convert);
				for (int i = 0; i < Fields.GetLength(0); i++)
				{
					AddElement(elem, Fields[i, 0], Cell(row, i), Convert);
				}
				count++;
			}
			return count;
		}

		/// <summary>
		/// Every cell is checked, so a single non-blank cell is enough to keep the row.
		/// </summary>
		private static bool IsEmptyRow(DataGridViewRow row)
		{
			for (int i = 0; i < row.Cells.Count; i++)
			{
				if (Cell(row, i).Length > 0)
				{
					return false;
				}
			}
			return true;
		}

		private static string Cell(DataGridViewRow row, int i)
		{
			object value = row.Cells[i].Value;
			// Null cells and whitespace-only cells both read as empty.
			return value == null ? "" : value.ToString().Trim();
		}

		private void EndEdit()
		{
			dg_List.EndEdit();
			dg_Container.EndEdit();
			dg_Cert.EndEdit();
		}

		private string FieldText(string Name)
		{
			// An unknown name gives an empty string instead of throwing.
			TextBox txt = m_htText[Name] as TextBox;
			return txt == null ? "" : txt.Text.Trim();
		}

		private string Hidden(string Name, string Default)
		{
			string strValue = m_htHidden[Name] as string;
			// An empty stored value counts as missing and yields the default.
			return strValue == null || strValue.Length == 0 ? Default : strValue;
		}
		#endregion

		#region ITxtValue：按校验规则的 CheckerID 读写栏目
		public string GetTxtValue(string CheckerID)
		{
			// Some CheckerIDs are computed rather than read from one box. CustomsCo is the first 4
			// characters of the pre-entry number and Year the next 4, so 123456789 gives 1234 and
			// 5678; shorter numbers give an empty string.
			switch (CheckerID)
			{
				case "CustomsID":
					return FieldText("pre_entry_id");
				case "CustomsCo":
					return FieldText("pre_entry_id").Length >= 4 ? FieldText("pre_entry_id").Substring(0, 4) : "";
				case "Year":
					return FieldText("pre_entry_id").Length >= 8 ? FieldText("pre_entry_id").Substring(4, 4) : "";
				case "TradeModeCode":
					return FieldText("trade_mode");
				case "IEFlag":
					// Flags 4, 6 and 7 map like 0, 2 and 3; 1, 5 and any other value read as
					// import.
					switch (m_strIEFlag)
					{
						case "0":
						case "4":
							return "出口";
						case "2":
						case "6":
							return "出境";
						case "3":
						case "7":
							return "进境";
						default:
							return "进口";
					}
			}
			// Other IDs are searched in the head, goods, container and certificate tables in that
			// order, and the first match wins. Grid fields read the row CheckValid is stepping
			// through, or the grid's current row when the row field is -1.
			int i = IndexOf(HeadFields, CheckerID);
			if (i >= 0)
			{
				return FieldText(HeadFields[i, 0]);
			}
			i = IndexOf(ListFields, CheckerID);
			if (i >= 0)
			{
				return GridValue(dg_List, m_iListRow, i);
			}
			i = IndexOf(ContainerFields, CheckerID);
			if (i >= 0)
			{
				return GridValue(dg_Container, m_iContainerRow, i);
			}
			i = IndexOf(CertFields, CheckerID);
			if (i >= 0)
			{
				return GridValue(dg_Cert, m_iCertRow, i);
			}
			// An ID found in no table yields an empty string.
			return "";
		}

		/// <summary>
		/// Returns an empty string; values are only read through the CheckerID overload.
		/// </summary>
		public string GetTxtValue()
		{
			return "";
		}

		public void SetTxtValue(string CheckID, string Value)
		{
			// Only head fields can be written; grid CheckerIDs and unknown IDs are ignored.
			int i = IndexOf(HeadFields, CheckID);
			if (i >= 0)
			{
				((TextBox)m_htText[HeadFields[i, 0]]).Text = Value;
			}
		}

		public void SetTxtValue(string Value)
		{
		}

		/// <summary>
		/// Linear search on column 1 of the table; returns -1 when the ID is absent.
		/// </summary>
		private static int IndexOf(string[,] Fields, string CheckerID)
		{
			for (int i = 0; i < Fields.GetLength(0); i++)
			{
				if (Fields[i, 1] == CheckerID)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// 表格某行的栏目值；行号为 -1 时取当前行
		/// </summary>
		private static string GridValue(DataGridView dg, int Row, int Col)
		{
			// -1 means no CheckValid loop is running, so the grid's current row is used; with no
			// current row, or an index beyond the rows, the result is empty.
			if (Row < 0)
			{
				Row = dg.CurrentRow == null ? -1 : dg.CurrentRow.Index;
			}
			if (Row < 0 || Row >= dg.Rows.Count)
			{
				return "";
			}
			return Cell(dg.Rows[Row], Col);
		}
		#endregion

		#region 校验
		/// <summary>
		/// 以校验规则检查各栏目
		/// </summary>
		/// <returns>错误的 ListViewItem（栏目、错误信息、位置、控件名）</returns>
		public ArrayList CheckValid()
		{
			// Commits pending grid edits so the rules see what was typed.
			EndEdit();
			ArrayList res = new ArrayList();
			if (m_objPara == null)
			{
				return res;
			}
			IValidationManager vp = m_objPara.SystemService.GetUtilityHandler().GetValidationManager();
			// The first character of the direction word, 进 or 出, selects rules. A rule with a
			// non-empty third column runs only when that column matches, so CheckPayWay runs for
			// 出口 and 出境 but not for 进口 or 进境.
			string strIE = GetTxtValue("IEFlag").Substring(0, 1);
			try
			{
				for (int r = 0; r < Rules.GetLength(0); r++)
				{
					if (Rules[r, 2].Length > 0 && Rules[r, 2] != strIE)
					{
						continue;
					}
					// Rules the validation manager does not return are skipped without an error
					// item.
					IValidatingRule rule = vp.GetRule(Rules[r, 0]);
					if (rule == null)
					{
						continue;
					}
					// Binding this control lets the rule read fields through GetTxtValue by
					// CheckerID.
					rule.SetBindingTxt(this);
					string strID = Rules[r, 1];
					// The table holding the rule's CheckerID decides how often it runs: once for
					// the head, or once per non-blank grid row with the matching row field set, so
					// GetTxtValue reads that row. Positions are 1-based, so grid index 1 is
					// reported as 表体-2.
					if (IndexOf(HeadFields, strID) >= 0)
					{
						Check(rule, res, HeadFields, strID, "表头");
					}
					else if (IndexOf(ListFields, strID) >= 0)
					{
						for (m_iListRow = 0; m_iListRow < dg_List.Rows.Count; m_iListRow++)
						{
							if (!dg_List.Rows[m_iListRow].IsNewRow && !IsEmptyRow(dg_List.Rows[m_iListRow]))
							{
								Check(rule, res, ListFields, strID, "表体-" + (m_iListRow + 1));
							}
						}
					}
					else if (IndexOf(ContainerFields, strID) >= 0)
					{
						for (m_iContainerRow = 0; m_iContainerRow < dg_Container.Rows.Count; m_iContainerRow++)
						{
							if (!dg_Container.Rows[m_iContainerRow].IsNewRow && !IsEmptyRow(dg_Container.Rows[m_iContainerRow]))
							{
								Check(rule, res, ContainerFields, strID, "集装箱-" + (m_iContainerRow + 1));
							}
						}
					}
					else if (IndexOf(CertFields, strID) >= 0)
					{
						for (m_iCertRow = 0; m_iCertRow < dg_Cert.Rows.Count; m_iCertRow++)
						{
							if (!dg_Cert.Rows[m_iCertRow].IsNewRow && !IsEmptyRow(dg_Cert.Rows[m_iCertRow]))
							{
								Check(rule, res, CertFields, strID, "随附单证-" + (m_iCertRow + 1));
							}
						}
					}
				}
			}
			finally
			{
				// Resetting in finally returns GetTxtValue to current-row reads even if a rule
				// throws.
				m_iListRow = m_iContainerRow = m_iCertRow = -1;
			}
			return res;
		}

		/// <summary>
		/// 以规则检查一个栏目，不合法时把提示加入错误表
		/// </summary>
		private void Check(IValidatingRule Rule, ArrayList Res, string[,] Fields, string CheckerID, string Position)
		{
			if (Rule.CheckValid())
			{
				return;
			}
			string strError = "";
			//错误编号以 | 分隔（集装箱号规则直接连写，每个编号 4 位）
			string strCodes = Rule.ErrorString == null ? "" : Rule.ErrorString.Replace("|", "");
			for (int k = 0; k + 4 <= strCodes.Length; k += 4)
			{
				string strCode = strCodes.Substring(k, 4);
				//修改已保存的单证时，预录入编号已存在是正常的
				if (CheckerID == "PreEntryID" && strCode == "0002" && m_bIsUpdate)
				{
					continue;
				}
				// Messages for several codes are joined with no separator.
				strError += Message(Fields, CheckerID, strCode);
			}
			// A failed rule whose codes produce no text, such as a lone skipped 0002, adds no
			// error item.
			if (strError.Length > 0)
			{
				int i = IndexOf(Fields, CheckerID);
				Res.Add(new ListViewItem(new string[] { Fields[i, 2], strError, Position, "txt_" + Fields[i, 0] }));
			}
		}

		private string Message(string[,] Fields, string CheckerID, string Code)
		{
			// Code 0004 for PreEntryID depends on direction: import and entry forms, whose word
			// starts with 进, ask for the first two digits below 50, and the others ask for 50 or
			// more.
			if (CheckerID == "PreEntryID" && Code == "0004")
			{
				return GetTxtValue("IEFlag").StartsWith("进") ? "预录入编号第1,2位应该<50！" : "预录入编号第1,2位应该>=50！";
			}
			for (int i = 0; i < Messages.GetLength(0); i++)
			{
				if (Messages[i, 0] != CheckerID)
				{
					continue;
				}
				// Each entry is code=text, so Substring(5) drops the 4-digit code and the '='; an
				// entry such as 0003= with nothing after it yields an empty message.
				foreach (string strItem in Messages[i, 1].Split('|'))
				{
					if (strItem.StartsWith(Code + "="))
					{
						return strItem.Substring(5);
					}
				}
			}
			// Codes with no listed entry, including every code of a CheckerID absent from
			// Messages, get a text built from the field label: 9998 for empty, 0002 for not found,
			// anything else for an input error.
			string strLabel = Fields[IndexOf(Fields, CheckerID), 2];
			switch (Code)
			{
				case "9998":
					return strLabel + "不能为空！";
				case "0002":
					return "不存在的" + strLabel + "！";
				default:
					return strLabel + "输入错误！";
			}
		}
		#endregion

		#region 定位
		/// <summary>
		/// 把输入焦点移到出错的栏目
		/// </summary>
		/// <param name="Name">控件名（txt_ + 报文元素）</param>
		/// <param name="Post">位置：表头、表体-n、集装箱-n、随附单证-n（两参数次序可互换）</param>
		public void SetFocus(string Name, string Post)
		{
			// The two arguments may come in either order; when only Post starts with txt_, they
			// are swapped.
			if (!Name.StartsWith("txt_") && Post.StartsWith("txt_"))
			{
				string strTmp = Name;
				Name = Post;
				Post = strTmp;
			}
			// Dropping the txt_ prefix gives the element name, which is both the m_htText key and
			// the grid column name.
			string strElem = Name.Length > 4 ? Name.Substring(4) : Name;
			TextBox txt = m_htText[strElem] as TextBox;
			if (txt != null)
			{
				txt.Focus();
				txt.SelectAll();
				return;
			}
			// When the name is not a head box, the grid is chosen from the position's prefix, with
			// the goods grid as the default.
			DataGridView dg = dg_List;
			TabPage tp = tp_List;
			if (Post.StartsWith("集装箱"))
			{
				dg = dg_Container;
				tp = tp_Container;
			}
			else if (Post.StartsWith("随附单证"))
			{
				dg = dg_Cert;
				tp = tp_Cert;
			}
			int iRow = 0;
			// The number after the last '-' is 1-based, so 集装箱-3 selects index 2. A position with
			// no '-' gives row 0, and an unparsable number gives -1, which only switches the tab
			// and focuses the grid.
			int iPos = Post.LastIndexOf('-');
			if (iPos >= 0)
			{
				int.TryParse(Post.Substring(iPos + 1), out iRow);
				iRow--;
			}
			tab_Body.SelectedTab = tp;
			// The cell is moved only when the row exists and the grid has a column of that name;
			// otherwise the grid just gets focus.
			if (iRow >= 0 && iRow < dg.Rows.Count && dg.Columns.Contains(strElem))
			{
				dg.CurrentCell = dg.Rows[iRow].Cells[strElem];
			}
			dg.Focus();
		}
		#endregion
	}
}
