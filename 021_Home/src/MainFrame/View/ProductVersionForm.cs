/*
 * Two Windows Forms dialogs that work from a plugin manager handed in by the caller, which
 * replaces the instance each form creates for its own field. ProductVersionForm fills a
 * four-column list with version rows for the main frame and for every registered plugin. The fill
 * starts when its Load handler enables the close button, which raises EnabledChanged.
 * ProgressingForm shows status text while the manager registers products and then external
 * programs; it runs the registration once, on its first activation, and then closes itself. Both
 * forms read an image file name from an XML config by element name and load that file from a
 * picture folder under the application base.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.obvolor.CALVORIX.PluginManager;
using com.obvolor.CALVORIX.MainFrame.Global;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.MainFrame.BLL;

namespace com.obvolor.CALVORIX.MainFrame.View
{
	/// <summary>
	/// ProductVersionInfo 的摘要说明。
	/// </summary>
	public class ProductVersionForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The splitters are disabled and only act as thin frame strips around the docked content,
		/// so the user cannot drag them.
		/// </summary>
		private System.Windows.Forms.Splitter splitter4;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnl_Sta;
		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.Splitter splitter5;
		private System.Windows.Forms.PictureBox pic_Left;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.TabPage tbp_UpdateInfo;
		private System.Windows.Forms.ListView lsv_UpdateInfo;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ListView lsv_Version;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;

        //更新类
        private com.obvolor.CALVORIX.EPUpdate.BLL.UpdateMgr updatemgr=new com.obvolor.CALVORIX.EPUpdate.BLL.UpdateMgr() ;

        //插件管理类
        private com.obvolor.CALVORIX.PluginManager.PluginManager pluginmgr = new com.obvolor.CALVORIX.PluginManager.PluginManager();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="manager"></param> 
        public ProductVersionForm(com.obvolor.CALVORIX.PluginManager.PluginManager manager)
        {
            InitializeComponent();    //将窗体导入类中
            LoadIcon();
            // Replaces the field's default PluginManager with the caller's instance; everything
            // later in the form reads plugin data through this shared manager.
            pluginmgr = manager;
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnl_Sta = new System.Windows.Forms.Panel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.lsv_Version = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter5 = new System.Windows.Forms.Splitter();
            this.pic_Left = new System.Windows.Forms.PictureBox();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.pnl_Sta.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter4
            // 
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter4.Enabled = false;
            this.splitter4.Location = new System.Drawing.Point(4, 262);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(564, 4);
            this.splitter4.TabIndex = 8;
            this.splitter4.TabStop = false;
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter3.Enabled = false;
            this.splitter3.Location = new System.Drawing.Point(568, 4);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(4, 262);
            this.splitter3.TabIndex = 7;
            this.splitter3.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Enabled = false;
            this.splitter2.Location = new System.Drawing.Point(4, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(568, 4);
            this.splitter2.TabIndex = 6;
            this.splitter2.TabStop = false;
            // 
            // splitter1
            // 
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 266);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // pnl_Sta
            // 
            this.pnl_Sta.Controls.Add(this.btn_Close);
            this.pnl_Sta.Controls.Add(this.lsv_Version);
            this.pnl_Sta.Controls.Add(this.label1);
            this.pnl_Sta.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Sta.Location = new System.Drawing.Point(104, 4);
            this.pnl_Sta.Name = "pnl_Sta";
            this.pnl_Sta.Size = new System.Drawing.Size(464, 252);
            this.pnl_Sta.TabIndex = 11;
            // 
            // btn_Close
            // 
            this.btn_Close.Enabled = false;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Close.Location = new System.Drawing.Point(384, 3);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 22);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "关闭(&O)";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.btn_Close.EnabledChanged += new System.EventHandler(this.btn_Close_EnabledChanged);
            // 
            // lsv_Version
            // 
            this.lsv_Version.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lsv_Version.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsv_Version.FullRowSelect = true;
            this.lsv_Version.GridLines = true;
            this.lsv_Version.Location = new System.Drawing.Point(0, 28);
            this.lsv_Version.Name = "lsv_Version";
            this.lsv_Version.Size = new System.Drawing.Size(464, 224);
            this.lsv_Version.TabIndex = 0;
            this.lsv_Version.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "子系统名称";
            this.columnHeader3.Width = 146;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "可更新模块";
            this.columnHeader4.Width = 88;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "当前版本";
            this.columnHeader5.Width = 93;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "最后更新日期";
            this.columnHeader6.Width = 151;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(464, 28);
            this.label1.TabIndex = 2;
            this.label1.Text = "版本信息";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitter5
            // 
            this.splitter5.Enabled = false;
            this.splitter5.Location = new System.Drawing.Point(100, 4);
            this.splitter5.Name = "splitter5";
            this.splitter5.Size = new System.Drawing.Size(4, 258);
            this.splitter5.TabIndex = 10;
            this.splitter5.TabStop = false;
            // 
            // pic_Left
            // 
            this.pic_Left.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pic_Left.Location = new System.Drawing.Point(4, 4);
            this.pic_Left.Name = "pic_Left";
            this.pic_Left.Size = new System.Drawing.Size(96, 258);
            this.pic_Left.TabIndex = 9;
            this.pic_Left.TabStop = false;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 200;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 100;
            // 
            // ProductVersionForm
            // 
            this.AcceptButton = this.btn_Close;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(572, 266);
            this.ControlBox = false;
            this.Controls.Add(this.pnl_Sta);
            this.Controls.Add(this.splitter5);
            this.Controls.Add(this.pic_Left);
            this.Controls.Add(this.splitter4);
            this.Controls.Add(this.splitter3);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.splitter1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProductVersionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "版本信息";
            this.Load += new System.EventHandler(this.ProductVersionForm_Load);
            this.pnl_Sta.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// 关闭按钮的单击事件代码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
        
		/// <summary>
		///  "关闭"按钮是否有效状态
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Close_EnabledChanged(object sender, System.EventArgs e)
		{
			// The designer sets Enabled to false before this handler is attached, so the handler
			// does its work only when the Load handler switches the button on. That makes the list
			// fill once, after the form is built.
			if (this.btn_Close.Enabled == true)
			{
                //获取主框架版本的版本信息
                ProductInfo pri = this.pluginmgr.GetVerseionOfMainFrame();
                
                //获取主框架数据库中数据的最后更新时间
				SysConfigMgr mgr = new SysConfigMgr();
                // SysConfigMgr supplies the last update time of the main frame's data, formatted
                // as a short date in the current culture.
                pri.LUPTime = mgr.GetLastUpdateDate().ToShortDateString();

                //添加主框架版本信息
                string[] szItem;
				// Adds one row per unit: product name, unit name, version and the unit's last
				// update date. For example, a main frame with three units adds three rows that all
				// start with the same product name.
				foreach (UnitInfo ui in pri.UnitList)
                {
					szItem = new string[]{pri.Name,ui.Name,ui.Ver,ui.LUPDate};
					ListViewItem li = new ListViewItem(szItem);
					lsv_Version.Items.Add(li);
				}

                //添加子系统版本信息
				for (int i = 0; i < this.pluginmgr.InfoList.Count; i++)
				{					
					// Any failure while reading one plugin is swallowed, so that plugin is skipped
					// and the rest are still listed; rows already added for its earlier units stay
					// in the list.
					try
					{						
						// Each InfoList entry is cast to PluginInfo, and its PPath is what the
						// manager reads versions from.
						ProductInfo prdInfo = this.pluginmgr.CollectVersions(((com.obvolor.CALVORIX.PluginManager.Global.PluginInfo)(this.pluginmgr.InfoList[i])).PPath);
						//获取本地版本信息
                        com.obvolor.CALVORIX.EPUpdate.Model.PrdVersion prdmdl = new com.obvolor.CALVORIX.EPUpdate.Model.PrdVersion();
						prdmdl.PrdName = prdInfo.Name;

						//预先申请变量的空间					
						prdmdl.UnitList = new ArrayList();
						prdmdl.PrdId = prdInfo.ID;
						prdmdl.PrdVerNo = prdInfo.Ver;

						//添加版本信息
						foreach (UnitInfo ui in prdInfo.UnitList)
						{							
							szItem = new string[4]{prdInfo.Name,ui.Name,ui.Ver,ui.LUPDate};
							ListViewItem li = new ListViewItem(szItem);
							this.lsv_Version.Items.Add(li);
						}
					}
					catch
					{
					}
				}
                //调整列宽
                foreach (ColumnHeader ch in this.lsv_Version.Columns)
                {
                    // A width of -2 makes Windows Forms size each column to fit its heading.
                    ch.Width = -2;
                }
            }
        }
        private void ProductVersionForm_Load(object sender, System.EventArgs e)
        {
            this.btn_Close.Enabled = true;
        }
        #region 加载背景图片
        private void LoadIcon()
        {
            try
            {
                string s = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\Config\pic\";
                string picName = GetIconName("LeftImg");
                // s already ends in a separator, so picName is just the file name, for example the
                // text stored under the LeftImg element.
                pic_Left.Image = (System.Drawing.Image)new Bitmap(s + picName);
            }
            catch (Exception e)
            {
                // A missing config or image is shown to the user and logged, but the form still
                // opens, with an empty picture box.
                MessageBox.Show(e.Message);
                 LogFactory.logMain.Error (e.Message);
            }
        }
        /// <summary>
        /// 通过xml获取背景图片
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <returns></returns>
        private string GetIconName(string Ctrl)
        {
            try
            {
                string value = "";
                string CurrentName = "";
                System.Xml.XmlDocument doc=new System.Xml.XmlDocument();
                // With no resolver, external DTDs or entities referenced by XmlPic.xml are not
                // fetched during Load.
                doc.XmlResolver = null;
                doc.Load(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\Config\xml\XmlPic.xml");
                System.Xml.XmlNodeReader reader=new System.Xml.XmlNodeReader(doc); 
                // Walks every node in document order and remembers the name of the most recent
                // start element. A text node is taken when that name equals Ctrl, so
                // <LeftImg>a.bmp</LeftImg> yields "a.bmp". If several elements match, the last one
                // wins; if none match, an empty string is returned and the bitmap load in LoadIcon
                // fails and is caught there.
                while (reader.Read())
                {
                    switch (reader.NodeType) 
                    {
                        case System.Xml.XmlNodeType.Element:
                            CurrentName =reader.Name;
                            break;
                        case System.Xml.XmlNodeType.Text:
                            if (CurrentName == Ctrl) 
                            { 
                                value = reader.Value;
                            }
                            break ;
                    }

                }
                return value; 
            }
            catch (Exception ex)
            {
                // Passes any XML error up to LoadIcon, which reports and logs it.
                throw ex;
            }
        }
        #endregion
    }

    /// <summary>
    /// Status window for the startup registration; plugin manager callbacks write progress into its
    /// label while the UI thread is busy.
    /// </summary>
    public class ProgressingForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lbl_ProgressStatus;

        /// <summary>
        /// A private, parameterless event used only to start registration from the first Activated
        /// call.
        /// </summary>
        private event LoadedEventHandler FormLoaded;
        
        //启动程序是否第一次加载窗体
        private int dwFirstLoad=0;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds whichever progress callback was last handed to the plugin manager.
        /// </summary>
        private com.obvolor.CALVORIX.PluginManager.RegInfoDelegate delegateRegInfo = null;

        private com.obvolor.CALVORIX.PluginManager.PluginManager pluginmgr = new com.obvolor.CALVORIX.PluginManager.PluginManager();
        public ProgressingForm(com.obvolor.CALVORIX.PluginManager.PluginManager mgr)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            LoadIcon();

            this.pluginmgr = mgr;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_ProgressStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_ProgressStatus
            // 
            this.lbl_ProgressStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ProgressStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_ProgressStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ProgressStatus.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lbl_ProgressStatus.ForeColor = System.Drawing.Color.Black;
            this.lbl_ProgressStatus.Location = new System.Drawing.Point(0, 0);
            this.lbl_ProgressStatus.Name = "lbl_ProgressStatus";
            this.lbl_ProgressStatus.Size = new System.Drawing.Size(377, 72);
            this.lbl_ProgressStatus.TabIndex = 0;
            this.lbl_ProgressStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_ProgressStatus.Click += new System.EventHandler(this.lbl_ProgressStatus_Click);
            this.lbl_ProgressStatus.TextChanged += new System.EventHandler(this.lbl_ProgressStatus_TextChanged);
            // 
            // ProgressingForm
            // 
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(377, 72);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_ProgressStatus);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ProgressingForm_Load);
            this.Activated += new System.EventHandler(this.ProgressingForm_Activated);
            this.Enter += new System.EventHandler(this.ProgressingForm_Enter);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 当窗口被激活时进行的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressingForm_Activated(object sender, System.EventArgs e)
        {
            //实现显示窗体时的操作
            if(dwFirstLoad==0)
            {
                // Activated fires every time the window regains focus; setting the flag before
                // raising the event keeps the registration to a single run per form instance.
                dwFirstLoad=1;
                // The handler is attached right before the event is raised, because raising
                // FormLoaded with no subscriber would throw a NullReferenceException.
                this.FormLoaded+=new LoadedEventHandler(this.Info);
                this.FormLoaded();
            }
        }

        /// <summary>
        /// 设置进度条的文字显示
        /// </summary>
        /// <param name="str"></param>
		public void SetProgressingSta(string str)
		{            
			// Used as the plugin manager's callback during product registration; the TextChanged
			// handler repaints right away.
			this.lbl_ProgressStatus.Text = str;		
		}
        /// <summary>
        /// Same body as SetProgressingSta, but it is handed over as a separate callback for
        /// registering external programs.
        /// </summary>
        public void SetProgressingExt(string str)
        {
            this.lbl_ProgressStatus.Text = str;
        }
		private void RegSubSys()
		{
            //注册产品
			this.delegateRegInfo = new com.obvolor.CALVORIX.PluginManager.RegInfoDelegate(this.SetProgressingSta);
			// The callback must be set before each Register call so that call's progress text
			// reaches the label. It is swapped before the external-program step.
			this.pluginmgr.SetDelegate(this.delegateRegInfo);	
			// Registration is done for the logged-in user, so LoginInfo.UserID must be set before
			// this form is activated.
			this.pluginmgr.RegisterProduct(LoginInfo.UserID);
            //注册外接程序
            this.delegateRegInfo = new com.obvolor.CALVORIX.PluginManager.RegInfoDelegate(this.SetProgressingExt);
            this.pluginmgr.SetDelegate(this.delegateRegInfo);
            this.pluginmgr.RegisterExtProcess(LoginInfo.UserID);
            //关闭窗体
			this.Close();
		}

        private void Info()
        {
            RegSubSys();
        }

        /// <summary>
        /// Refresh repaints at once. Registration runs on the UI thread inside Activated, so a
        /// normal invalidate would not be drawn until it finished.
        /// </summary>
        private void lbl_ProgressStatus_TextChanged(object sender, System.EventArgs e)
        {
            //重画该窗体
            this.Refresh();
        }

        private void ProgressingForm_Enter(object sender, System.EventArgs e)
        {
        }
        #region 加载背景图片
        /// <summary>
        /// Uses the MidImg entry as the form background; the label's transparent back color lets
        /// that picture show behind the status text.
        /// </summary>
        private void LoadIcon()
        {
            try
            {
                string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\Config\pic\";
                string picName = GetIconName("MidImg");
                this.BackgroundImage = (System.Drawing.Image)new Bitmap (path+picName);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                 LogFactory.logMain.Error (e.Message);
            }
        }
        /// <summary>
        /// 通过xml获取背景图片
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <returns></returns>
        private string GetIconName(string Ctrl)
        {
            // Same lookup as ProductVersionForm.GetIconName; a change to the XML format must be
            // made in both copies.
            try 
            {
                string value = "";
                string CurrentName = "";
                System.Xml.XmlDocument doc=new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                doc.Load(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\Config\xml\XmlPic.xml");
                System.Xml.XmlNodeReader reader=new System.Xml.XmlNodeReader(doc);
                while (reader.Read())
                {
                    switch (reader.NodeType) 
                    {
                        case System.Xml.XmlNodeType.Element:
                            CurrentName =reader.Name;
                            break;
                        case System.Xml.XmlNodeType.Text:
                            if (CurrentName == Ctrl) 
                            { 
                                value = reader.Value;
                            }
                            break ;
                    }

                }
                return value; 
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        private void lbl_ProgressStatus_Click(object sender, System.EventArgs e)
        {
        
        }

        private void ProgressingForm_Load(object sender, System.EventArgs e)
        {
        
        }       
    }
}
