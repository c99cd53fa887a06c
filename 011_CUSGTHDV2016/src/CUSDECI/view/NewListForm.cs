/*
 * Hosts the customs declaration entry control in a fixed dialog and drives it from a toolbar: data
 * transfer, import, manual download, validation, save, temporary save, print, new, copy, query and
 * help. The constructor picks the list type and window title from a type word. Init must run next,
 * before any button is used, because it stores the parameter object that every handler
 * dereferences, loads default attributes and data from local settings, and derives the flag
 * written into saved records. IsUpdate, CanModify and CanPrint hold the form's editing state and
 * mirror it onto the control and onto the save, temporary-save and print buttons. Most buttons
 * first refresh the current user's role rights and then read a static permission flag.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml; 
using System.Xml.Xsl;
using System.Text;
using System.Data ;
using System.Data.OleDb;
using com.obvolor.cusdeci.controls;

namespace com.obvolor.cusdeci.view
{
 
	// 新制单窗口
	// 可制作导入、出和导入、出转储单证


	public class NewListForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 辅助数据操作的对象
		/// </summary>
		private com.obvolor.cusdeci.common.interfacedefination.IOdditionalManager m_OddMgr = null;

        

        /// <summary>
        /// Assigned only in Init; every toolbar handler and the IsUpdate setter reach the business,
        /// utility and data services through it.
        /// </summary>
        private com.obvolor.cusdeci.common.interfacedefination.IInitParameter m_para;
		
		private System.Windows.Forms.Button button11;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.Button button10;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button9;
        /// <summary>
        /// The embedded declaration editor; the form reads and writes its fields by key
        /// (PreEntryID, CustomsID, ManualNo) and exchanges whole records with it as XML.
        /// </summary>
        private com.obvolor.cusdeci.Controls.CustomsDeclaration.CustomsDeclaration customsDeclaration1;
		private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// 获取或设置是否可修改的标志
        /// </summary>
        public bool IsUpdate
        {
            get
            {
                return this.isupdate;
            }
            // Setting true marks the record as already stored, so SaveData updates it instead of
            // adding it, and the editor is switched into update mode when a status is found.
            set
            {
                this.isupdate = value;
                this.customsDeclaration1.IsUpdate = value;
                // Stays empty when CustomsID is blank or when any exception occurs in the lookup,
                // including one raised before Init has set m_para; in that case the rest of the
                // setter is skipped.
                string customstatus = string.Empty;
                try {
                    string cusID = this.customsDeclaration1.GetTxtValue("CustomsID");
                    if (cusID == "")
                    {
                        customstatus = "";
                    }
                    else
                    {
                        customstatus = m_para.SystemService.GetBusinessHandler().GetCustomManager().GetStatusByID(cusID);
                    }
                }catch{}
                if(customstatus != "")
                {
                    // Refreshes the role rights first, because FunctionData.CusEdit is a static
                    // flag that is only valid after this call.
                    m_para.SystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_para.SystemService.CurrentUser);
                    if (!com.obvolor.cusdeci.common.datatype.FunctionData.CusEdit)
                    {
						if(value)
						{
                            // A user without edit rights who opens a record in status 0, 1 or 6
                            // gets a read-only form; the setter never sets CanModify back to true.
                            if( customstatus == "0" 
								|| customstatus == "1" 
                                || customstatus == "6")
							{
							
								this.CanModify = false;
							}
						}

                    }
                    if (value)
                    {
                        this.customsDeclaration1.MakeUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Supplies DType, from which Init builds the local-setting keys and the record flag.
        /// </summary>
        private CUSDECI mainform = null;
        /// <summary>
        /// Filled by Init from the derived type key; SaveData writes it into TableHead/ie_flag, and
        /// the query dialog is opened with it. An empty value leaves ie_flag as the editor produced
        /// it.
        /// </summary>
        private string flag = "";

        /// <summary>
        /// 记录是否已经生成的数据有效性标志
        /// 如果已经生成则为true,否则为false
        /// 默认值为false
        /// </summary>
        private bool isupdate = false;

        /// <summary>
        /// 是否可以打印的标志
        /// </summary>
        private int canprint = 0;
        

        /// <summary>
        /// 获取或设置是否可以打印的标志
        /// </summary>
        public int CanPrint
        {
            get
            {
                return this.canprint;
            }
            set
            {
                this.canprint = value;
                // Zero disables printing; any other value, including the -1 set after a successful
                // save, enables it.
                if (value == 0)
                {
                    this.button6.Enabled = false;
                }
                else
                {
                    this.button6.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        private bool canmodify = true;
        /// <summary>
        /// 指示单证是否可被修改
        /// 因为单证状态不同所致
        /// </summary>
        public bool CanModify
        {
            get
            {
                return this.canmodify;
            }
            set
            {
                // Also enables or disables both the save and the temporary-save buttons, so a
                // read-only record cannot be stored from this form.
                this.canmodify = value;
                this.customsDeclaration1.CanModify = value;
                this.button5.Enabled = this.button11.Enabled = value;
            }
        }

        /// <summary>
        /// 构造函数,参数表示录入单类型
        /// </summary>
        /// <param name="list">进口,出口,进境,出境</param>
        /// <param name="mform">主窗体</param>
        public NewListForm(string list, CUSDECI mform)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			//Mono：高 21 的按钮不显示文字
			foreach (Control c in this.panel1.Controls)
			{
				if (c is Button) c.Height = 23;
			}

            this.mainform = mform;
            // A type word other than the four listed leaves the designer default, an import
            // declaration, and the title "NewListForm".
            switch (list)
            {
                case "进口":
                    this.customsDeclaration1.制单类型 = com.obvolor.cusdeci.Controls.CustomsDeclaration.listtype.进口报关单;
                    this.Text = "录入进口货物报关单";
                    break;
                case "出口":
                    this.customsDeclaration1.制单类型 = com.obvolor.cusdeci.Controls.CustomsDeclaration.listtype.出口报关单;
                    this.Text = "录入出口货物报关单";
                    break;
                case "进境":
                    this.customsDeclaration1.制单类型 = com.obvolor.cusdeci.Controls.CustomsDeclaration.listtype.进境备案清单;
                    this.Text = "录入进境备案清单";
                    break;
                case "出境":
                    this.customsDeclaration1.制单类型 = com.obvolor.cusdeci.Controls.CustomsDeclaration.listtype.出境备案清单;
                    this.Text = "录入出境备案清单";
                    break;
            }
        }
		/// <summary>
		/// Loads defaults in a fixed order: the editor's own Init, then attribute XML from setting
		/// key "SW…", then data XML from key "SD…", then SetDefaultValue, then MakeUpdate or
		/// MakeNew. Exceptions are shown as an init failure, and only CusdeciException is also
		/// logged.
		/// </summary>
		public void Init(com.obvolor.cusdeci.common.interfacedefination.IInitParameter para)
		{
			
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
                string Dtype = this.mainform.DType;
                // A DType longer than two characters is split on '-' and its first two pieces are
                // joined and prefixed. For example, "A-B-C" gives pieces A, B, C, and the key
                // becomes "SWAB". A shorter DType is used as it stands.
                if(Dtype.Length > 2)
                {
                    string[] a = Dtype.Split('-');
                    Dtype = "";
                    for (int i = 0; i < a.Length && i <= 1; i++)
                    {
                        Dtype += a[i];
                    }
                    Dtype = "SW" + Dtype;
                }
		
				m_para =  para;
                // The import button is enabled only when the system option ImportBtnEnabled is
                // exactly "1".
                this.button2.Enabled = m_para.SystemService.GetBusinessHandler().GetSystemOptionManager().ImportBtnEnabled == "1" ? true : false;
                this.customsDeclaration1.Init(m_para);
	
                StringBuilder DefaultAttr = new StringBuilder(m_para.SystemService.GetUtilityHandler().GetLocalSettingManager().GetValue(Dtype));
                // An empty setting means there are no stored defaults, so nothing is loaded and
                // the editor keeps its built-in attributes.
                if( DefaultAttr.Length != 0)
				{
                    xmlDoc = new XmlDocument();
					xmlDoc.LoadXml(DefaultAttr.ToString());
                    this.customsDeclaration1.SetDefaultAttributes(xmlDoc);
				}

                // Replaces the first two characters, so "SWAB" becomes "SDAB"; the same remainder
                // "AB" is passed to GetFlagID below.
                Dtype = "SD" + Dtype.Substring(2);
                DefaultAttr = new StringBuilder(m_para.SystemService.GetUtilityHandler().GetLocalSettingManager().GetValue(Dtype));
                if (DefaultAttr.Length != 0)
				{
					xmlDoc = new XmlDocument();
					xmlDoc.LoadXml(DefaultAttr.ToString());
                    this.customsDeclaration1.SetXML(xmlDoc);
				}
                this.customsDeclaration1.SetDefaultValue(); 
                if (this.IsUpdate)
                {
                    this.customsDeclaration1.MakeUpdate();
                }
                else
                {
                    this.customsDeclaration1.MakeNew();
                }
                this.flag = com.obvolor.cusdeci.view.utility.utility.GetFlagID(Dtype.Substring(2));
                // In this product configuration the new button loses its Alt+A access key.
                if (m_para.SystemService.GetBusinessHandler().GetSystemOptionManager().KSDPro == "2" && m_para.SystemService.GetBusinessHandler().GetSystemOptionManager().PrdtType == 1)
                    this.button7.Text = "新增";
                else
                    this.button7.Text = "新增(&A)";
			}
			catch(com.obvolor.cusdeci.common.log.CusdeciException Ex1)
			{
                MessageBox.Show("初始化失败: " + Ex1.Message);
				Ex1.Log();
			}
			catch(Exception Ex2)
			{
                MessageBox.Show("初始化失败: " + Ex2.Message);
			}
		}
		
		/// <summary>
		/// 将报关单数据加载到报关单的右侧,可用于导入，查询
		/// 外部调用
        /// ---->需要掉报关单中的方法
		/// </summary>
		/// <param name="xmlDoc">报关单数据</param>
		public void SetData(System.Xml.XmlDocument xmlDoc)
		{
			// Any exception while loading the supplied XML is swallowed, so a caller gets no sign
			// that loading failed.
			try
			{
                this.customsDeclaration1.SetXML(xmlDoc);
			}
			catch
			{
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NewListForm));
            this.button11 = new System.Windows.Forms.Button();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.button10 = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.button8 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.customsDeclaration1 = new com.obvolor.cusdeci.Controls.CustomsDeclaration.CustomsDeclaration();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(324, 4);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(56, 21);
            this.button11.TabIndex = 4;
            this.button11.Text = "保存(&K)";
            this.button11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // linkLabel2
            // 
            this.linkLabel2.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel2.Location = new System.Drawing.Point(720, 6);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(52, 16);
            this.linkLabel2.TabIndex = 11;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "帮助(&H)";
            this.linkLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(604, 4);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(56, 21);
            this.button10.TabIndex = 9;
            this.button10.Text = "查找(&Q)";
            this.button10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button10.Click += new System.EventHandler(this.button10_Click_1);
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(774, 1);
            this.splitter1.TabIndex = 14;
            this.splitter1.TabStop = false;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(548, 4);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(56, 21);
            this.button8.TabIndex = 8;
            this.button8.Text = "复制(&D)";
            this.button8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(492, 4);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(56, 21);
            this.button7.TabIndex = 7;
            this.button7.Text = "新增(&A)";
            this.button7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.Enabled = false;
            this.button6.Location = new System.Drawing.Point(436, 4);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(56, 21);
            this.button6.TabIndex = 6;
            this.button6.Text = "打印(&P)";
            this.button6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(380, 4);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(56, 21);
            this.button5.TabIndex = 5;
            this.button5.Text = "暂存(&Z)";
            this.button5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(268, 4);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(56, 21);
            this.button4.TabIndex = 3;
            this.button4.Text = "校验(&C)";
            this.button4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(188, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 21);
            this.button3.TabIndex = 2;
            this.button3.Text = "手册下载(&M)";
            this.button3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(108, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 21);
            this.button2.TabIndex = 1;
            this.button2.Text = "数据导入(&I)";
            this.button2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(4, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 21);
            this.button1.TabIndex = 0;
            this.button1.Text = "数据收发(&T)";
            this.button1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(660, 4);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(56, 21);
            this.button9.TabIndex = 10;
            this.button9.Text = "退出(&X)";
            this.button9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.button11);
            this.panel1.Controls.Add(this.linkLabel2);
            this.panel1.Controls.Add(this.button10);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.button8);
            this.panel1.Controls.Add(this.button7);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button9);
            this.panel1.Controls.Add(this.customsDeclaration1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(778, 564);
            this.panel1.TabIndex = 1;
            // 
            // customsDeclaration1
            // 
            this.customsDeclaration1.CanModify = true;
            this.customsDeclaration1.IsUpdate = false;
            this.customsDeclaration1.Location = new System.Drawing.Point(0, 28);
            this.customsDeclaration1.Name = "customsDeclaration1";
            this.customsDeclaration1.Size = new System.Drawing.Size(778, 532);
            this.customsDeclaration1.TabIndex = 0;
            this.customsDeclaration1.Tag = "进口";
            this.customsDeclaration1.制单类型 = com.obvolor.cusdeci.Controls.CustomsDeclaration.listtype.进口报关单;
            // 
            // NewListForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(778, 564);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "NewListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NewListForm";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#region 工具栏的回调函数实现
		/// <summary>
		/// 处理退出按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button9_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 响应查找按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button10_Click(object sender, System.EventArgs e)
		{
		}

        /// <summary>
        /// 处理手册下载按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void button3_Click(object sender, System.EventArgs e)
		{
			// Moving focus onto the button first makes the editor's current field lose focus
			// before its values are read.
			this.button3.Focus();		
			m_para.SystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_para.SystemService.CurrentUser);
			if (!com.obvolor.cusdeci.common.datatype.FunctionData.ManuDownload)
			{			
				System.Windows.Forms.MessageBox.Show("无此权限！");
				return;
			}
            com.obvolor.cusdeci.view.DownloadManualForm ManualDownloadForm = new com.obvolor.cusdeci.view.DownloadManualForm();
            ManualDownloadForm.Init(m_para);
            ManualDownloadForm.ShowDialog();
            // An empty ManualID leaves the manual number field unchanged. Focus returns to that
            // field either way.
            if (ManualDownloadForm.ManualID.Length != 0)
            {
                this.customsDeclaration1.SetTxtValue("ManualNo", ManualDownloadForm.ManualID);
            }
            this.customsDeclaration1.SetFocus("txt_manual_no", "表头");
		}

		/// <summary>
		/// 处理转发按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button1_Click(object sender, System.EventArgs e)
		{
			this.button1.Focus();		
			m_para.SystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_para.SystemService.CurrentUser);
			// Rights are refreshed on the line above so that this static flag reflects the current
			// user.
			if (!com.obvolor.cusdeci.common.datatype.FunctionData.DataRS)
			{			
				System.Windows.Forms.MessageBox.Show("无此权限！");
				return;
			}
			com.obvolor.cusdeci.view.DispatchDataForm Dform=new com.obvolor.cusdeci.view.DispatchDataForm();
			Dform.Init(m_para);
			Dform.ShowDialog();
		}

		/// <summary>
		/// 处理查询按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button10_Click_1(object sender, System.EventArgs e)
		{
			this.button10.Focus();		
			m_para.SystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_para.SystemService.CurrentUser);
			if (!com.obvolor.cusdeci.common.datatype.FunctionData.CusQuery)
			{			
				System.Windows.Forms.MessageBox.Show("无此权限！");
				return;
			}
			DataSet ds;
			try
			{ 
				// The retrieve dialog is filtered by the flag derived in Init; gotit is checked
				// next to see whether a record was chosen.
				com.obvolor.cusdeci.view.RetrieveForm retForm = new com.obvolor.cusdeci.view.RetrieveForm(this.flag);
                retForm.Init(m_para);
				retForm.ShowDialog();
				if(retForm.gotit) 
				{
					ds= m_para.SystemService.GetBusinessHandler().GetCustomManager().QueryWorkDataByID(retForm.id);
					// When no head row exists for the chosen id, the form is left unchanged.
					if(ds.Tables["Form_Head"].Rows.Count>0)
					{
						string ieflag=ds.Tables["Form_Head"].Rows[0]["ie_flag"].ToString();
						string Flag=com.obvolor.cusdeci.view.utility.utility.GetFlag(ieflag);
						// Both values are derived from the head row's is_status, and print also
						// depends on ie_flag, through the utility helpers.
						bool CanModify=com.obvolor.cusdeci.view.utility.utility.CanModify(ds.Tables["Form_Head"].Rows[0]["is_status"].ToString());
						int canPrint=com.obvolor.cusdeci.view.utility.utility.CanPrint(ds.Tables["Form_Head"].Rows[0]["is_status"].ToString(),ieflag);
                        // The IsUpdate setter looks up status by the CustomsID currently in the
                        // editor, before SetXML loads the retrieved record. The CanPrint and
                        // CanModify assignments that follow then overwrite whatever the setter
                        // decided.
                        this.IsUpdate = true;
						if(IsUpdate)
						{
                            this.customsDeclaration1.MakeUpdate();
						}
						this.CanPrint=canPrint;
						this.CanModify=CanModify;
                        // The editor is filled from the XML the retrieve dialog returns, not from
                        // the queried DataSet, which is used only for status and flags.
                        this.customsDeclaration1.SetXML(retForm.CustomData);
                       
					}
				}
			}
			catch(com.obvolor.cusdeci.common.log.CusdeciException Ex)
			{
                MessageBox.Show("读取数据时发生错误: " + Ex.Message);
				Ex.Log();				
			}
		}

        /// <summary>
        /// 校验按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
		private void button4_Click(object sender, System.EventArgs e)
		{
			this.button4.Focus();
			try
			{
                // The false argument is passed as-is to MakeXML.
                System.Xml.XmlDocument xmlDoc = this.customsDeclaration1.MakeXML(false);
				com.obvolor.cusdeci.common.interfacedefination.IValidationManager Validation=m_para.SystemService.GetUtilityHandler().GetValidationManager();
				com.obvolor.cusdeci.common.interfacedefination.ICheckSpecial Checker=Validation.GetSpecialRule("CheckLicense");
				com.obvolor.cusdeci.common.interfacedefination.ICheckSpecial CheckerLogical=Validation.GetSpecialRule("CheckLogical"); 
				// The CheckLicense rule's result is cast to an ArrayList, and only its first
				// element's text reaches the verification dialog, together with the editor's own
				// CheckValid result and the CheckLogical result.
				System.Collections.ArrayList arrayList=(System.Collections.ArrayList)Checker.Check(xmlDoc);
				com.obvolor.cusdeci.Controls.CustomsDeclaration.VerifyForm vform= new com.obvolor.cusdeci.Controls.CustomsDeclaration.VerifyForm(this.customsDeclaration1.CheckValid(),arrayList[0].ToString(),CheckerLogical.Check(xmlDoc),m_para.StartPath); 
                // An empty SaveSelect opens the dialog for checking only, without a stored save
                // choice; compare the save button, which passes the system option.
                vform.SaveSelect = "";
				vform.ShowDialog();
				string Err=vform.ErrName;
				string ErrPost=vform.ErrPost;
				// When the user picks an error in the dialog, ErrName names the field and ErrPost
				// its section, and focus jumps there.
				if(Err.Length>0)
				{
                    this.customsDeclaration1.SetFocus(Err, ErrPost);
				} 
			}
			catch(com.obvolor.cusdeci.common.log.CusdeciException Ex)
			{
                MessageBox.Show("校验数据时发生错误: " + Ex.Message);
				Ex.Log();				
			}
		}


        /// <summary>
        /// 保存报关单的方法
        /// </summary>
        /// <param name="Status">指示单证的状态</param>
        /// 成功则设置此标识为0、成功且生成报文则设置此标识为1、暂存则设置此标识为5
		private void SaveData(string Status)
		{
		 
            // Kept in a local copy because a failure while storing the extra fields demotes the
            // status to "5" before it is written.
            string CurrnetStatus = Status;

			try
			{
                // Both checks run before any XML is built. For example, a 17-character pre-entry
                // number or a blank customs id stops the save with a message and writes nothing.
                string preentryid = this.customsDeclaration1.GetTxtValue("PreEntryID");
                string customsid = this.customsDeclaration1.GetTxtValue("CustomsID");
				//对预录入号校验，不能为空，长度为18
				if(preentryid.Length!=18 || customsid.Trim()=="")
				{ 
					MessageBox.Show("预录入编号输入错误，不能保存数据！");
					return;
				}

                System.Xml.XmlDocument xmlDoc = this.customsDeclaration1.MakeXML(false);
				System.Xml.XmlElement customData = xmlDoc.DocumentElement ;
				System.Xml.XmlElement tableHead=(System.Xml.XmlElement) customData.SelectSingleNode("TableHead");//表头
				System.Xml.XmlElement ie_flag=(System.Xml.XmlElement) tableHead.SelectSingleNode("ie_flag");
				// Overwrites the editor's ie_flag with the flag derived in Init, so the stored
				// record carries the form's list type.
				if(flag.Length>0)
				{
					ie_flag.InnerText=flag;
				}

				// The document is serialized into strXML through a text writer because the customs
				// manager takes the record as an XML string.
				System.Text.StringBuilder strXML=new System.Text.StringBuilder();
				System.IO.TextWriter tw = new System.IO.StringWriter(strXML);
				System.Xml.XmlWriter xtw = new System.Xml.XmlTextWriter(tw);
                xmlDoc.WriteTo(xtw);

                // Update versus insert depends only on IsUpdate, which a new record, a copy or an
                // import sets to false.
                if (IsUpdate)
				{
                    m_para.SystemService.GetBusinessHandler().GetCustomManager().UpdateCustomData(strXML.ToString());
				}
                else
                    m_para.SystemService.GetBusinessHandler().GetCustomManager().AddCustomData(strXML.ToString());

                // Runs after the main record is already stored, so a failure here does not undo
                // that save; it only changes the status written below.
                try
                {
                    //修改状态更新：
                    if (CurrnetStatus == "1" || CurrnetStatus == "0")
                    {
                        // Extra fields go through a separate manager bound to the OddiConfig
                        // connection and are keyed by customs id.
                        m_OddMgr = m_para.SystemService.GetBusinessHandler().GetOdditionalManager();
                        OleDbConnection conn = m_para.SystemService.GetDataAccessManager().GetConnection(common.interfacedefination.ConnType.OddiConfig);
                        m_OddMgr.SetConn(conn);

                        string Isoralexp = "";
                        if (this.customsDeclaration1.IsEBookManual)
                            Isoralexp = "1";
                        else
                            Isoralexp = "0";

                        // For electronic-book manuals the user is asked for the list temporary
                        // number, up to 18 characters, prefilled with the stored SeqNo. The value
                        // is written only when the dialog returns OK and the trimmed text differs,
                        // and the QPEBook marker is stored in either case.
                        if (Isoralexp == "1")
                        {
                            string tmp = m_OddMgr.GetMappingValue("SeqNo", customsid);

                            InputBox inputBoxForm = new InputBox("清单暂存号", "请输入报关单对应的清单暂存号:", tmp, 18);
                            inputBoxForm.ShowDialog();
                            if (inputBoxForm.DialogResult == DialogResult.OK)
                            {
                                string strtxt = inputBoxForm.InputInfo.Trim();
                                if (tmp != strtxt)
                                    m_OddMgr.SetPropertyItem("SeqNo", customsid, strtxt);
                            }

                            m_OddMgr.SetPropertyItem("QPEBook", customsid, Isoralexp);
                        }
                        // When KSDPro is "2", the declarant number (13 characters) is asked for
                        // and stored with the same rule: only on OK and only when it changed.
                        if (m_para.SystemService.GetBusinessHandler().GetSystemOptionManager().KSDPro == "2")
                        {
                            //附加保存
                            string tmp = m_OddMgr.GetMappingValue("DeclNo", customsid);

                            InputBox DeclForm = new InputBox("报关员号", "请输入报关员号:", tmp, 13);
                            DeclForm.ShowDialog();
                            if (DeclForm.DialogResult == DialogResult.OK)
                            {
                                string strtxt = DeclForm.InputInfo.Trim();
                                if (tmp != strtxt)
                                    m_OddMgr.SetPropertyItem("DeclNo", customsid, strtxt);
                            }
                        }

                        m_OddMgr.ReleaseConn();
                    }
                }
                catch (Exception ExOdd)
                {
                    // Any failure in the extra-field step is shown and turns the pending status
                    // into "5", the temporary-save status.
                    MessageBox.Show("保存附加信息时发生错误，单证将被存为暂存，请稍后再尝试保存:" + ExOdd.Message);
                    CurrnetStatus = "5";
                }
				//单据保存成功后，修改数据库中的状态
				
                m_para.SystemService.GetBusinessHandler().GetCustomManager().ChangeCustomDataStatus(this.customsDeclaration1.GetTxtValue("CustomsID"),CurrnetStatus);

				// After a successful write the record counts as stored, so a later save updates
				// it; CanPrint of -1 enables printing.
				this.IsUpdate=true;
                this.customsDeclaration1.SetSuccessInfo();
				this.CanPrint=-1;
				
			}
			catch(com.obvolor.cusdeci.common.log.CusdeciException Ex)
			{
				MessageBox.Show("保存数据时发生错误: "+Ex.Message);  
				Ex.Log();				
			}
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void button11_Click(object sender, System.EventArgs e)
		{
			// Focus moves off the editor first so its last edited field is committed before
			// MakeXML reads it.
			this.button11.Focus();
			m_para.SystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_para.SystemService.CurrentUser);
            //如果为离线化普通功能集，已有单证修改保存不需要权限控制
            if (m_para.SystemService.GetBusinessHandler().GetSystemOptionManager().JSTPro == "1" && !com.obvolor.cusdeci.common.datatype.FunctionData.CusEdit && IsUpdate)
			{			
				System.Windows.Forms.MessageBox.Show("无此权限！");
				return;
			}
			try
			{
                System.Xml.XmlDocument xmlDoc = this.customsDeclaration1.MakeXML(false);
				com.obvolor.cusdeci.common.interfacedefination.IValidationManager Validation=m_para.SystemService.GetUtilityHandler().GetValidationManager();
				com.obvolor.cusdeci.common.interfacedefination.ICheckSpecial Checker=Validation.GetSpecialRule("CheckLicense");
				com.obvolor.cusdeci.common.interfacedefination.ICheckSpecial CheckerLogical=Validation.GetSpecialRule("CheckLogical"); 


                // True only when KSDPro is "2" and PrdtType is 1; passed to the verification
                // dialog with IsUpdate and the start path.
                bool IsKS = m_para.SystemService.GetBusinessHandler().GetSystemOptionManager().KSDPro == "2" && m_para.SystemService.GetBusinessHandler().GetSystemOptionManager().PrdtType == 1;

				System.Collections.ArrayList arrayList=(System.Collections.ArrayList)Checker.Check(xmlDoc);
				com.obvolor.cusdeci.Controls.CustomsDeclaration.VerifyForm vform = new com.obvolor.cusdeci.Controls.CustomsDeclaration.VerifyForm(this.customsDeclaration1.CheckValid(),
					arrayList[0].ToString(),CheckerLogical.Check(xmlDoc),this.IsUpdate,m_para.StartPath,IsKS); 

                string str = m_para.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultSaveSelect; //系统选项中保存的校验选择
                vform.SaveSelect = str;
				vform.ShowDialog();
                // saveFlag 1 saves with status "1", -1 saves with status "0", and 0 saves nothing
                // but focuses the selected error field. Any other value does nothing.
                switch (vform.saveFlag)
                {
                    case 1:
                        SaveData("1");
                        break;
                    case -1:
                         SaveData("0");
                        break;
                    case 0:
                        //必须修正才保存成功         
                        string Err = vform.ErrName;
                        string ErrPost = vform.ErrPost;
                        if (Err.Length > 0)
                        {
                            this.customsDeclaration1.SetFocus(Err, ErrPost);
                        }
                        break;
                }
                m_para.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultSaveSelect = vform.SaveSelect;
			}
			catch(com.obvolor.cusdeci.common.log.CusdeciException Ex)
			{
				MessageBox.Show("校验数据时发生错误: "+Ex.Message);
				Ex.Log();				
			}
		}

        /// <summary>
        /// 暂存按纽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void button5_Click(object sender, System.EventArgs e)
        { 
			// Same rights rule as the save button. After it, the record is stored with status "5"
			// without running the validation dialog.
			this.button5.Focus();
			m_para.SystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_para.SystemService.CurrentUser);
            //如果为离线化普通功能集，已有单证修改保存不需要权限控制
            if (m_para.SystemService.GetBusinessHandler().GetSystemOptionManager().JSTPro == "1" && !com.obvolor.cusdeci.common.datatype.FunctionData.CusEdit && IsUpdate)
			{			
				System.Windows.Forms.MessageBox.Show("无此权限！");
				return;
			}

			SaveData("5"); 
		}
 
        /// <summary>
        /// 处理打印按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void button6_Click(object sender, System.EventArgs e)
		{
			this.button6.Focus();
			m_para.SystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_para.SystemService.CurrentUser);
			// Printing is by the customs id currently in the editor; the print button is enabled
			// only while CanPrint is nonzero.
			if (!com.obvolor.cusdeci.common.datatype.FunctionData.CusPrint)
			{			
				System.Windows.Forms.MessageBox.Show("无此权限！");
				return;
			}
			m_para.PrintCustomData(this.customsDeclaration1.GetTxtValue("CustomsID"));		
		}

        /// <summary>
        /// 新增按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void button7_Click(object sender, System.EventArgs e)
		{
			this.button7.Focus();		
			m_para.SystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_para.SystemService.CurrentUser);
			if (!com.obvolor.cusdeci.common.datatype.FunctionData.CusAdd)
			{			
				System.Windows.Forms.MessageBox.Show("无此权限！");
				return;
			}
			try
			{
                // The old pre-entry number is read before ClearList wipes the editor so the next
                // number can be derived from it.
                string id = this.customsDeclaration1.GetTxtValue("PreEntryID");
                this.customsDeclaration1.ClearList();
                this.customsDeclaration1.SetDefaultValue();

				System.Text.RegularExpressions.Regex p = new System.Text.RegularExpressions.Regex("^[0-9]*$");
				//产生新的预录入号
				if(id.Length==18 && p.IsMatch(id))
				{
					string temp=id.Substring(11);
					long tem=long.Parse(temp);
					tem++;
					tem=tem%10000000;
					temp=tem.ToString("0000000");
                    this.customsDeclaration1.SetTxtValue("PreEntryID", id.Substring(0, 11) + temp);
				}
                this.customsDeclaration1.MakeNew();
				// Resets the state to a fresh, editable, unprintable record, so the next save
				// inserts instead of updating.
				this.IsUpdate=false;
				this.CanPrint=0;
				this.CanModify=true;
                this.customsDeclaration1.Focus();
                this.customsDeclaration1.SetFocus("表头", "txt_pre_entry_id");
				// Sends an End keystroke so the caret lands after the prefilled pre-entry number.
				SendKeys.Send("{End}");
			}
			catch(com.obvolor.cusdeci.common.log.CusdeciException Ex)
			{
				Ex.Log() ;
			}
		}
 
        /// <summary>
        /// 复制按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void button8_Click(object sender, System.EventArgs e)
		{
			this.button8.Focus();		
			m_para.SystemService.GetBusinessHandler().GetFunctionAccessManager().GetUserRoleRight(m_para.SystemService.CurrentUser);
			// Copying needs the same CusAdd right as creating a new record.
			if (!com.obvolor.cusdeci.common.datatype.FunctionData.CusAdd)
			{			
				System.Windows.Forms.MessageBox.Show("无此权限！");
				return;
			} 
            // Only the pre-entry number is cleared; every other field keeps the copied values, and
            // the record becomes new and unsaved.
            this.customsDeclaration1.SetTxtValue("PreEntryID", "");
            this.customsDeclaration1.MakeNew();
			this.IsUpdate=false;
			this.CanPrint=0;
			this.CanModify=true;
            this.customsDeclaration1.Focus();
            this.customsDeclaration1.SetFocus("表头", "txt_pre_entry_id");
		}


        /// <summary>
        /// 导入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void button2_Click(object sender, System.EventArgs e)
		{
			this.button2.Focus ();		
			try
			{
				// The default import handler is called with two null arguments; a null result
				// means nothing was imported and the form is left unchanged.
				object obj=m_para.SystemService.GetUtilityHandler().GetImportExportManager().GetDefaultHandler().ImportToSystem(null,null);
				if( obj!=null )
				 {     
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();				
                    // With no resolver, external resources referenced by the imported XML are not
                    // fetched while it is parsed.
                    xmlDoc.XmlResolver = null;
					xmlDoc.LoadXml(obj.ToString());
                    this.customsDeclaration1.SetXML(xmlDoc);
					// Imported data is treated as a new, editable, unprinted record.
					this.CanPrint=0;
					this.CanModify=true;
					this.IsUpdate=false;
				}
			}
			catch(com.obvolor.cusdeci.common.log.CusdeciException Ex)
			{
				MessageBox.Show("导入数据时发生错误: "+Ex.Message);
				Ex.Log();				
			}
			catch(Exception e1)
			{
				// Any other exception is wrapped in a CusdeciException with the import error code
				// and the log handler, so it is shown and logged like the case above.
				com.obvolor.cusdeci.common.log.CusdeciException Ex11=new com.obvolor.cusdeci.common.log.CusdeciException(com.obvolor.cusdeci.common.log.ErrorCode.导入文件至系统时发生错误,e1.Message,m_para.SystemService.GetUtilityHandler().GetLogHandler());
				MessageBox.Show("导入数据时发生错误: "+Ex11.Message);
				Ex11.Log();				
			}
 
		}
		#endregion
         
		#region 系统帮助菜单
		/// <summary>
		/// 链接标题的处理函数,用于显示帮助信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the data-entry help page through the shared utility.
			com.obvolor.cusdeci.view.utility.utility.ShowHelp("录入单据.htm");
		} 
        #endregion 

       

        private void customsDeclaration1_Load(object sender, EventArgs e)
        {

        }

    }
}
