/*
 * Runs a dialog that downloads one customs declaration summary from a remote proxy web service and
 * imports it into the local working data. Init(IInitParameter) must be called before the form is
 * used, because every handler reaches its services through the stored parameter object. The
 * download button checks the input and asks the service which download mode to use. It then gets
 * the unit code and certificate number from the CA service, signs a string that depends on the
 * mode, and hands off to one of two download methods. Each download method decompresses and parses
 * the XML reply, asks the user for a pre-entry number in a loop, saves the data as an add or an
 * update, and then writes a mapping and three additional-value items. The close button stores the
 * chosen declaration type as the default for the next opening.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Xml;
using System.Windows.Forms;


using com.obvolor.cusdeci.logical;
using com.obvolor.cusdeci.common;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.view.utility;
using com.obvolor.eportca;
//DCAProxyService 即参数管理（ParameterManager）中的代理
using com.obvolor.cusdeci.ParameterManager.Service;
using DCAProxyService = com.obvolor.cusdeci.ParameterManager.Service;

namespace com.obvolor.cusdeci.view
{
	/// <summary>
	/// A fixed-size dialog without a control box. button1 is both the close button and the form's
	/// CancelButton, so pressing Esc also runs button1_Click and saves the paper or paperless
	/// choice.
	/// </summary>
	public class ProxyImportQPForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Parameter object that supplies the system, CA and data services plus the IC code,
        /// company number and card password. It stays null until Init(IInitParameter) runs, and
        /// every handler dereferences it.
        /// </summary>
        private IInitParameter m_objPara;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Working-database connection lent to the additional-value manager for one download. It is
        /// set back to null after the manager releases it.
        /// </summary>
        private OleDbConnection conOdditionalManager = null;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSeq_No;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtQuest_Time;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.TextBox txtBillSeqNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtManual_No;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;

        /// <summary>
        /// Download mode returned by the service in button2_Click. "1" routes to DownOneProxyDec
        /// and any other value to DownOneProxyDecNew, which accepts only "0" and "2". The locals
        /// named flag in Init and button1_Click are separate variables and do not touch this field.
        /// </summary>
        private String flag="";

        // <summary>
        // Required designer variable.
        // </summary>
        private System.ComponentModel.Container components = null;
		
        /// <summary>
        /// Leaves the text boxes empty with the designer defaults, which have import and paperless
        /// selected.
        /// </summary>
        public ProxyImportQPForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Prefills the form for one declaration. An ieflag other than "I" or "E" keeps the
        /// designer default, which is import.
        /// </summary>
        public ProxyImportQPForm(string SeqNo, string BillNo, string ieflag, string ManualNo)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //初始化控件
            this.txtSeq_No.Text = SeqNo;
            this.txtBillSeqNo.Text = BillNo;
            this.txtManual_No.Text = ManualNo;
            if (ieflag == "I")
            {
                this.radioButton3.Checked = true;
            }
            else if (ieflag == "E")
            {
                this.radioButton4.Checked = true;
            }
        }
		
		
        #region Dispose
        /// <summary>
        /// Disposes the designer components only on explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
		#region Windows Form Designer generated code
        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.txtManual_No = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.txtQuest_Time = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSeq_No = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBillSeqNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "申报数量";
            this.columnHeader3.Width = 84;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.txtManual_No);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.dateTimePicker1);
            this.panel3.Controls.Add(this.txtQuest_Time);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.txtSeq_No);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.txtBillSeqNo);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(314, 192);
            this.panel3.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Location = new System.Drawing.Point(4, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(144, 60);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "报关单类型";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(4, 16);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(104, 20);
            this.radioButton1.TabIndex = 23;
            this.radioButton1.Text = "有纸报关单";
            // 
            // radioButton2
            // 
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(4, 36);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(104, 20);
            this.radioButton2.TabIndex = 23;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "无纸报关单";
            // 
            // txtManual_No
            // 
            this.txtManual_No.Location = new System.Drawing.Point(152, 24);
            this.txtManual_No.MaxLength = 12;
            this.txtManual_No.Name = "txtManual_No";
            this.txtManual_No.Size = new System.Drawing.Size(144, 21);
            this.txtManual_No.TabIndex = 21;
            this.txtManual_No.Text = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(152, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(144, 16);
            this.label4.TabIndex = 20;
            this.label4.Text = "帐册/手册号：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton4);
            this.groupBox2.Controls.Add(this.radioButton3);
            this.groupBox2.Location = new System.Drawing.Point(4, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(144, 60);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "进出口标志";
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(8, 36);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(104, 20);
            this.radioButton4.TabIndex = 1;
            this.radioButton4.Text = "出口报关单";
            // 
            // radioButton3
            // 
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(8, 17);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(104, 19);
            this.radioButton3.TabIndex = 0;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "进口报关单";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(296, 144);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(14, 21);
            this.dateTimePicker1.TabIndex = 19;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // txtQuest_Time
            // 
            this.txtQuest_Time.Location = new System.Drawing.Point(152, 144);
            this.txtQuest_Time.Name = "txtQuest_Time";
            this.txtQuest_Time.Size = new System.Drawing.Size(144, 21);
            this.txtQuest_Time.TabIndex = 5;
            this.txtQuest_Time.Text = "";
            this.txtQuest_Time.TextChanged += new System.EventHandler(this.txtQuest_Time_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(152, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 16);
            this.label1.TabIndex = 17;
            this.label1.Text = "发起时间";
            // 
            // txtSeq_No
            // 
            this.txtSeq_No.Location = new System.Drawing.Point(8, 144);
            this.txtSeq_No.MaxLength = 18;
            this.txtSeq_No.Name = "txtSeq_No";
            this.txtSeq_No.Size = new System.Drawing.Size(144, 21);
            this.txtSeq_No.TabIndex = 3;
            this.txtSeq_No.Text = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 16);
            this.label3.TabIndex = 15;
            this.label3.Text = "数据中心统一编号：";
            // 
            // txtBillSeqNo
            // 
            this.txtBillSeqNo.Location = new System.Drawing.Point(152, 76);
            this.txtBillSeqNo.MaxLength = 18;
            this.txtBillSeqNo.Name = "txtBillSeqNo";
            this.txtBillSeqNo.Size = new System.Drawing.Size(144, 21);
            this.txtBillSeqNo.TabIndex = 4;
            this.txtBillSeqNo.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(152, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 18);
            this.label2.TabIndex = 5;
            this.label2.Text = "清单暂存号：";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "商品名称";
            this.columnHeader2.Width = 89;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 49;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 168);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(314, 32);
            this.panel1.TabIndex = 15;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(176, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(60, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "下载(&I)";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(240, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "关闭(&C)";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ProxyImportQPForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(314, 200);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ProxyImportQPForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "报关单简表下载";
            this.Load += new System.EventHandler(this.ProxyImportQPForm_Load);
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        /// <summary>
        /// If no IC card code is present, shows a reminder but carries on with the setup. It then
        /// selects the declaration type from the stored default: "1" for paper and "2" for
        /// paperless, the same codes button1_Click writes back.
        /// </summary>
        private void Init()
        {
            if ("" == m_objPara.ICCode)
            {
                MessageBox.Show(this, "请使用IC卡登陆，然后使用该功能项！", "提醒您");
            }
            // Any other stored value leaves the designer default, radioButton2, checked.
            string flag = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultProxyDownType;
            if (flag == "1")
            {
                radioButton1.Checked = true;
            }
            else if (flag == "2")
            {
                radioButton2.Checked = true;
            }
            // The request time is a 14-digit local timestamp. It is sent in the request in both
            // modes and is part of the signed string in mode "1", so editing the box changes the
            // signed data.
            this.txtQuest_Time.Text = System.DateTime.Now.ToString("yyyyMMddHHmmss");
        }
        /// <summary>
        /// Entry point the caller must use before showing the form. It stores the parameter object
        /// that all other methods read, then runs the private setup.
        /// </summary>
        public void Init(IInitParameter Para)
        {
            m_objPara = Para;
            Init();
        }

        private void QueryWebService()
        {
        }

        /// <summary>
        /// 下载报关单信息
        /// </summary>
        private void DownOneProxyDec(string strIC_CODE, string strCOP_CODE,
            string strQUEST_TYPE, string strSEQ_NO, string strMANUAL_NO,
            string strQUEST_TIME, string strSIGN,string BillSeq_No)
        {
            // Used when the service reports mode "1". Any failure while contacting the service or
            // parsing the reply ends in a single message box from the outer catch, and nothing is
            // imported.
            string strDataUrl = string.Empty;

            try
            {
                // Reloads the service configuration before the URL lookup. A null or blank URL for
                // /DCAProxyService falls back to the DefaultDataIP option, the same rule
                // button2_Click applies.
                m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().RefeshService();
                strDataUrl = m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().getServiceUrl("/DCAProxyService");

                if (strDataUrl == null || strDataUrl.Trim() == "")
                {
                    strDataUrl = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultDataIP;
                }

                String strUrl = strDataUrl;
                DCAProxyService.DCAProxyService proxyService = new DCAProxyService.DCAProxyService(strUrl);

                // The request carries the card code, unit code, request type (such as "1I"),
                // sequence number, manual number and request time. It also carries the signature
                // that button2_Click produced over values built from these.
                DCAProxyService.DecDataInfo info = new DCAProxyService.DecDataInfo();

                info.icCode = strIC_CODE;
                info.copCode = strCOP_CODE;
                info.questType = strQUEST_TYPE;
                info.seqNo = strSEQ_NO;
                info.manualNo = strMANUAL_NO;
                info.questTime = strQUEST_TIME;
                info.sign = strSIGN;

                //response.response输出变量

                XmlDocument doc = new XmlDocument();
                //报关单简表信息
                PreEntryID ui_preEntryId = new PreEntryID();
                // State shared by the prompt loop below. ds first holds the lookup for an existing
                // record and later the converted import data. strOperType chooses UPDATE or ADD
                // for the save.
                DataSet ds = null;
                bool bIsOk = false;
                string strOperType = string.Empty;
                bool bIsSaved = false;
                bool bCanModify = false;
                string strPreEntryid = string.Empty;

                try
                {
                    // The reply body is gzip-compressed, and the communication manager turns it
                    // back into text before parsing.
                    DCAMsgInfo response = proxyService.getDecData(info);

                    string strReturn = m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().UnGZipBytes(response.response); 
                    strReturn = strReturn.Trim();

                    bIsOk = true;
                    if (strReturn.Length == 0)
                    {
                        bIsOk = false;
                    }
                    else
                    {
                        //载人成doc，进行处理。
                        doc.LoadXml(strReturn);
                    }

                    // The ResultData element wraps the declaration as text. Its InnerText is
                    // parsed again, so doc then holds the inner declaration XML that the XPath
                    // writes below rely on.
                    string strBody = doc.DocumentElement.SelectSingleNode("//ResultData").InnerText;
                    doc.LoadXml(strBody);
                }
                catch (Exception ex)
                {
                    bIsOk = false;
                    string error = ex.Message;
                    // Only the message is rethrown. The outer catch receives it and shows it in a
                    // message box.
                    throw new Exception(error);
                }


                if (bIsOk)
                {
                    // From here bIsOk serves as the loop's exit flag. The loop repeats until a
                    // record has gone through the save step or the user cancels the prompt.
                    bIsOk = false;

                    do
                    {
                        ui_preEntryId.lbl_CheckInfo.Text = "请输入" + strSEQ_NO + "的18位长海关申报预录入编号:\n";
                        // The same modal prompt instance is shown again on each pass of the loop.
                        ui_preEntryId.ShowDialog();

                        if (DialogResult.OK == ui_preEntryId.DialogResult)
                        {
                            strPreEntryid = ui_preEntryId.textBox1.Text.Trim();

                            // Looks up the entered number in the working data to decide between
                            // replacing an existing record and adding a new one.
                            ds = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().QueryWorkDataByID(strPreEntryid);

                            // A DataSet looks up table names case-insensitively when there is no
                            // exact match, so FORM_HEAD and Form_Head reach the same table here.
                            if (ds.Tables["FORM_HEAD"].Rows.Count != 0)
                            {
                                // The is_status value of the first header row decides whether the
                                // existing declaration may still be replaced.
                                bCanModify = utility.utility.CanModify(ds.Tables["Form_Head"].Rows[0]["is_status"].ToString());

                                // If the user declines the replacement, bIsOk stays false and the
                                // prompt appears again so another number can be entered.
                                if (bCanModify)
                                {
                                    //提醒替换
                                    if (MessageBox.Show(this, "您输入的报关单预录入号已经被使用过，如果要坚持用该号头将替换原有的数据，是否继续？", "提醒您", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                    {
                                        strOperType = "UPDATE";
                                        bIsOk = true;
                                    }
                                }
                                else
                                {
                                    // bIsOk stays false here, so the loop continues and the number
                                    // prompt is shown again.
                                    MessageBox.Show(this, "您输入的报关单预录入号已经被使用过，且对应的报关单不能被修改，导入终止！", "提醒您");
                                    bIsOk = false;
                                }
                            }
                            else
                            {
                                // No record uses this number, so the import is inserted as a new
                                // record.
                                strOperType = "ADD";
                                bIsOk = true;
                            }

                            if (bIsOk)
                            {
                                // The user's number replaces PRE_ENTRY_ID in the downloaded XML
                                // before conversion, so the saved rows carry that number.
                                doc.SelectSingleNode("//PRE_ENTRY_ID").InnerText = strPreEntryid;
                                string strbook_flg = string.Empty;
                                // Paper maps to "0" and paperless maps to "W" in ENTRY_TYPE.
                                if (radioButton1.Checked == true)
                                {
                                    strbook_flg = "0";
                                }
                                else if (radioButton2.Checked == true)
                                {
                                    strbook_flg = "W";
                                }
                                doc.SelectSingleNode("//ENTRY_TYPE").InnerText = strbook_flg;
                                // The default transformation handler converts the edited XML into
                                // the DataSet layout that the custom manager saves.
                                ds = m_objPara.SystemService.GetBusinessHandler().GetQPDataTransformationManager().GetDefaultHandler().GetData(doc) as DataSet;

                                //简表无查验单信息，将查验单信息的row清空
                                ds.Tables["Customs_Result"].Rows.Clear();
                                #region UserName set and save

                                // Row 0 of Form_Head receives the name of the current system user
                                // before saving.
                                ds.Tables["Form_Head"].Rows[0]["UserName"] = m_objPara.SystemService.CurrentUser;

                                if ("UPDATE" == strOperType)
                                {
                                    bIsSaved = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().UpdateCustomData(ds);
                                }
                                else
                                {
                                    // New records are written through the working connection.
                                    bIsSaved = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().AddCustomData(ds, ConnType.Working);
                                }
                                #endregion

                                #region 
                                //写区域映射表
                                try 
                                {
                                    // SEQ_NO is read from the declaration XML. The mapping to the
                                    // pre-entry number is written before the save result is
                                    // checked, so it is attempted even when the save returned
                                    // false. Any exception from here to the end of this block is
                                    // caught, and no message is shown.
                                    string strSeqNo = doc.SelectSingleNode("//SEQ_NO").InnerText;
                                    m_objPara.SystemService.GetBusinessHandler().GetCustomManager().AddPreEntryidMapping(strSeqNo, strPreEntryid);

                                    // The three additional-value writes are chained. Each runs
                                    // only if the previous one returned true, and the message
                                    // names the first step that failed.
                                    if (bIsSaved)
                                    {
                                        //用附加值管理器将是否已下载电子报关单标志置为1
                                        bIsSaved = m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().SetPropertyItem("QPEBook", strPreEntryid, "1");

                                        if (bIsSaved)
                                        {
                                            //用附加值管理器将清单编号保存到附加值表中
                                            bIsSaved = m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().SetPropertyItem("SeqNo", strPreEntryid, BillSeq_No);
                                            if (bIsSaved)
                                            {
                                                // QPExported starts at "0" for this pre-entry
                                                // number.
                                                bIsSaved = m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().SetPropertyItem("QPExported", strPreEntryid, "0");
                                                if (bIsSaved)
                                                {
                                                    MessageBox.Show(this, "导入报关单 " + strSEQ_NO + " 成功！", "提醒您");
                                                }
                                                else
                                                {
                                                    MessageBox.Show(this, "导入报关单 " + strSEQ_NO + " 时置附加值QPExported时出错！", "提醒您");
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show(this, "导入报关单 " + strSEQ_NO + " 时置附加值SEQNO时出错！", "提醒您");
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show(this, "导入报关单 " + strSEQ_NO + " 时置附加值QPEBOOK时出错！", "提醒您");
                                        }

                                    }
                                    else
                                    {
                                        // The save itself returned false, so no additional values
                                        // are written.
                                        MessageBox.Show(this, "导入报关单 " + strSEQ_NO + " 失败！", "提醒您");
                                    }
                                }
                                catch
                                {
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            // Cancelling sets bIsOk only to leave the loop; nothing is saved.
                            bIsOk = true;
                            MessageBox.Show(this, "您放弃了对报关单" + strSEQ_NO + "的导入操作！", "提醒您");
                        }
                    }
                    while (!bIsOk);
                }
                else
                {
                    MessageBox.Show(this, "下载的报关单" + strSEQ_NO + "无内容或者格式非法！", "提醒您");
                }
            }
            catch (Exception ex)
            {
                // Shows the message of any exception not handled inside, including the rethrown
                // parse error and any lookup, conversion or save error.
                string error = ex.Message;
                MessageBox.Show(this, "下载报关单信息时出错" + error, "提醒您");
            }
        }

        /// <summary>
        /// Used for every mode other than "1". Unlike DownOneProxyDec, the request also carries the
        /// certificate number, the service method is getNewDecData, and the reply is unpacked
        /// according to the mode held in the flag field.
        /// </summary>
        private void DownOneProxyDecNew(string strIC_CODE, String CERT_NO, string strCOP_CODE,
            string strQUEST_TYPE, string strSEQ_NO, string strMANUAL_NO,
            string strQUEST_TIME, string strSIGN, string BillSeq_No)
        {
            string strDataUrl = string.Empty;

            try
            {
                m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().RefeshService();
                strDataUrl = m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().getServiceUrl("/DCAProxyService");

                if (strDataUrl == null || strDataUrl.Trim() == "")
                {
                    strDataUrl = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultDataIP;
                }

                String strUrl = strDataUrl;
                DCAProxyService.DCAProxyService proxyService = new DCAProxyService.DCAProxyService(strUrl);

                DCAProxyService.DecDataInfo info = new DCAProxyService.DecDataInfo();

                info.icCode = strIC_CODE;
                // certNo is the certificate number that button2_Click obtained from the CA
                // service's GETUNITINFOCERT call.
                info.certNo = CERT_NO;
                info.copCode = strCOP_CODE;
                info.questType = strQUEST_TYPE;
                info.seqNo = strSEQ_NO;
                info.manualNo = strMANUAL_NO;
                info.questTime = strQUEST_TIME;
                info.sign = strSIGN;

                //response.response输出变量

                XmlDocument doc = new XmlDocument();
                //报关单简表信息
                PreEntryID ui_preEntryId = new PreEntryID();
                DataSet ds = null;
                bool bIsOk = false;
                string strOperType = string.Empty;
                bool bIsSaved = false;
                bool bCanModify = false;
                string strPreEntryid = string.Empty;
                string strReturn = string.Empty;

                try
                {
                    DCAMsgInfo response = proxyService.getNewDecData(info);

                    string szDecData = m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().UnGZipBytes(response.response);

                    // Mode "0" first tries decompression with the default encoding and a full XML
                    // parse. Any exception there falls through to the UTF-8 text slicing in the
                    // catch. That includes the exception raised when an empty reply leaves doc
                    // without a root element.
                    if (flag == "0")
                    {
                        try
                        {
                            strReturn = szDecData;
                            strReturn = strReturn.Trim();

                            bIsOk = true;
                            if (strReturn.Length == 0)
                            {
                                bIsOk = false;
                            }
                            else
                            {
                                //载人成doc，进行处理。
                                doc.LoadXml(strReturn);
                            }
                            // On this path strReturn ends up holding the inner declaration text,
                            // which is parsed after the branches.
                            strReturn = doc.DocumentElement.SelectSingleNode("//ResultData").InnerText;
                        }
                        catch
                        {
                            // Decompresses again as UTF-8 and cuts out the text between the
                            // ResultData tags by position instead of parsing the XML.
                            szDecData = m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().UnGZipBytes(response.response, "UTF-8");
                            strReturn = szDecData;
                            strReturn = strReturn.Trim();
                            // The opening tag "<ResultData>" is 12 characters long, so adding 12
                            // skips past it. For "<R><ResultData>ab</ResultData></R>" the index is
                            // 3 and Substring(15) leaves "ab</ResultData></R>". The closing tag is
                            // then found at index 2, and the cut yields "ab".
                            int _start = strReturn.IndexOf("<ResultData>");
                            strReturn = strReturn.Substring(_start + 12);
                            // If the closing tag is missing, IndexOf returns -1 and Substring
                            // throws ArgumentOutOfRangeException. That exception reaches the user
                            // as a message through the outer catch.
                            _start = strReturn.IndexOf("</ResultData>");
                            strReturn = strReturn.Substring(0, _start);
                                bIsOk = true;
                                // An empty ResultData means there is no declaration. The whole
                                // reply is parsed instead, and its ResultInfo text is raised as
                                // the error shown to the user.
                                if (strReturn.Length == 0)
                                {
                                    bIsOk = false;
                                    XmlDocument xdoc = new XmlDocument();
                                    xdoc.LoadXml(szDecData);
                                    string error = xdoc.DocumentElement.SelectSingleNode("//ResultInfo").InnerText;
                                    throw new Exception(error);
                                }
                        }
                    }
                    else if(flag == "2")
                    {
                        // Mode "2" skips the parse attempt and goes straight to UTF-8
                        // decompression and tag slicing, with the same empty-result handling.
                        szDecData = m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().UnGZipBytes(response.response, "UTF-8");
                        strReturn = szDecData ;
                        strReturn = strReturn.Trim();
                        int _start = strReturn.IndexOf("<ResultData>");
                        strReturn = strReturn.Substring(_start + 12);
                        _start = strReturn.IndexOf("</ResultData>");
                        strReturn = strReturn.Substring(0, _start );

                            bIsOk = true;
                            if (strReturn.Length == 0)
                            {
                                bIsOk = false;
                                XmlDocument xdoc = new XmlDocument();
                                xdoc.LoadXml(szDecData);
                                string error = xdoc.DocumentElement.SelectSingleNode("//ResultInfo").InnerText;
                                throw new Exception(error);
                            }
                    }
                    else
                    {
                        // Any other mode aborts, and the message shown to the user asks them to
                        // contact the service hotline.
                        throw new Exception("错误的请求标志，请联系服务热线");
                    }
                    //载人成doc，进行处理。
                    doc.LoadXml(strReturn);

                }
                catch (Exception ex)
                {
                    // Parse errors, mode errors and the ResultInfo error all arrive here. Only the
                    // message is kept and passed to the outer catch.
                    bIsOk = false;
                    string error = ex.Message;
                    throw new Exception(error);
                }


                // From here the import loop repeats DownOneProxyDec step for step. The two copies
                // are independent, so a change must be made in both to keep their behaviour the
                // same.
                if (bIsOk)
                {
                    bIsOk = false;

                    do
                    {
                        ui_preEntryId.lbl_CheckInfo.Text = "请输入" + strSEQ_NO + "的18位长海关申报预录入编号:\n";
                        ui_preEntryId.ShowDialog();

                        if (DialogResult.OK == ui_preEntryId.DialogResult)
                        {
                            strPreEntryid = ui_preEntryId.textBox1.Text.Trim();

                            ds = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().QueryWorkDataByID(strPreEntryid);

                            if (ds.Tables["FORM_HEAD"].Rows.Count != 0)
                            {
                                bCanModify = utility.utility.CanModify(ds.Tables["Form_Head"].Rows[0]["is_status"].ToString());

                                if (bCanModify)
                                {
                                    //提醒替换
                                    if (MessageBox.Show(this, "您输入的报关单预录入号已经被使用过，如果要坚持用该号头将替换原有的数据，是否继续？", "提醒您", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                    {
                                        strOperType = "UPDATE";
                                        bIsOk = true;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(this, "您输入的报关单预录入号已经被使用过，且对应的报关单不能被修改，导入终止！", "提醒您");
                                    bIsOk = false;
                                }
                            }
                            else
                            {
                                strOperType = "ADD";
                                bIsOk = true;
                            }

                            if (bIsOk)
                            {
                                // As in the first method, the user's number is written into the
                                // XML before conversion.
                                doc.SelectSingleNode("//PRE_ENTRY_ID").InnerText = strPreEntryid;
                                string strbook_flg = string.Empty;
                                if (radioButton1.Checked == true)
                                {
                                    strbook_flg = "0";
                                }
                                else if (radioButton2.Checked == true)
                                {
                                    strbook_flg = "W";
                                }
                                doc.SelectSingleNode("//ENTRY_TYPE").InnerText = strbook_flg;
                                ds = m_objPara.SystemService.GetBusinessHandler().GetQPDataTransformationManager().GetDefaultHandler().GetData(doc) as DataSet;

                                //简表无查验单信息，将查验单信息的row清空
                                ds.Tables["Customs_Result"].Rows.Clear();
                                #region UserName set and save

                                ds.Tables["Form_Head"].Rows[0]["UserName"] = m_objPara.SystemService.CurrentUser;

                                if ("UPDATE" == strOperType)
                                {
                                    bIsSaved = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().UpdateCustomData(ds);
                                }
                                else
                                {
                                    bIsSaved = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().AddCustomData(ds, ConnType.Working);
                                }
                                #endregion

                                #region 写区域映射表
                                try
                                {
                                    string strSeqNo = doc.SelectSingleNode("//SEQ_NO").InnerText;
                                    // The mapping is written before the save result is checked.
                                    // Exceptions from this block are dropped by the empty catch
                                    // below, and no message is shown.
                                    m_objPara.SystemService.GetBusinessHandler().GetCustomManager().AddPreEntryidMapping(strSeqNo, strPreEntryid);

                                    if (bIsSaved)
                                    {
                                        //用附加值管理器将是否已下载电子报关单标志置为1
                                        bIsSaved = m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().SetPropertyItem("QPEBook", strPreEntryid, "1");

                                        if (bIsSaved)
                                        {
                                            //用附加值管理器将清单编号保存到附加值表中
                                            bIsSaved = m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().SetPropertyItem("SeqNo", strPreEntryid, BillSeq_No);
                                            if (bIsSaved)
                                            {
                                                bIsSaved = m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().SetPropertyItem("QPExported", strPreEntryid, "0");
                                                if (bIsSaved)
                                                {
                                                    MessageBox.Show(this, "导入报关单 " + strSEQ_NO + " 成功！", "提醒您");
                                                }
                                                else
                                                {
                                                    MessageBox.Show(this, "导入报关单 " + strSEQ_NO + " 时置附加值QPExported时出错！", "提醒您");
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show(this, "导入报关单 " + strSEQ_NO + " 时置附加值SEQNO时出错！", "提醒您");
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show(this, "导入报关单 " + strSEQ_NO + " 时置附加值QPEBOOK时出错！", "提醒您");
                                        }

                                    }
                                    else
                                    {
                                        MessageBox.Show(this, "导入报关单 " + strSEQ_NO + " 失败！", "提醒您");
                                    }
                                }
                                catch
                                {
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            bIsOk = true;
                            MessageBox.Show(this, "您放弃了对报关单" + strSEQ_NO + "的导入操作！", "提醒您");
                        }
                    }
                    while (!bIsOk);
                }
                else
                {
                    MessageBox.Show(this, "下载的报关单" + strSEQ_NO + "无内容或者格式非法！", "提醒您");
                }
            }
            catch (Exception ex)
            {
                string error = ex.Message;
                MessageBox.Show(this, "下载报关单信息时出错" + error, "提醒您");
            }
        }     

        /// <summary>
        /// Saves the paper or paperless choice as the default that the next Init reads ("1" or
        /// "2"), then closes the form.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            string flag = "";
            if (radioButton1.Checked == true)
            {
                flag = "1";
            }
            else if (radioButton2.Checked == true)
            {
                flag="2";
            }
            m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultProxyDownType = flag;
            this.Close();
        }

        /// <summary>
        /// Runs the whole download. It checks the two required numbers, resolves the service and
        /// its download mode, collects the unit code and certificate from the CA service, signs the
        /// data and calls the matching download method.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            string CERTCODE = "";
            string COPCODE  = "";
            string QUESTYPE = "1";
            string QIECARD  = "I";
            string SEQNO    = "";
            string MAUNALNO = "";
            string QUESTTIME = "";
            string SIGN = "";

            //检查报关单号，清单号，并判断进口出口
            if (this.txtSeq_No.Text.Trim().Equals(""))
            {
                MessageBox.Show("唯一号不能为空", "请输入唯一号", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.txtBillSeqNo.Text.Trim().Equals(""))
            {
                MessageBox.Show("清单号不能为空", "请输入清单号", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //先从配置文件读取ip地址
            m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().RefeshService();
            // The URL is resolved here as well, with the same DefaultDataIP fallback, because the
            // mode query needs the service before either download method runs.
            string strDataUrl = m_objPara.SystemService.GetUtilityHandler().GetCommunicationManager().getServiceUrl("/DCAProxyService");

            if (strDataUrl == null || strDataUrl.Trim() == "")
            {
                strDataUrl = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultDataIP;
            }

            String strUrl = strDataUrl;
            DCAProxyService.DCAProxyService proxyService = new DCAProxyService.DCAProxyService(strUrl);

            try
            {
                // The service decides the protocol: the infoNo of its reply becomes the mode, and
                // a null reply is treated as mode "0".
                DCAMsgInfo flagMessage = proxyService.getDecDownloadFlag();
                if (flagMessage != null)
                {
                    this.flag = flagMessage.infoNo;
                }
                else
                {
                    this.flag = "0";
                }
            }
            catch (System.Exception ex)
            {
                // A failure here returns before any CA or database work has been done.
                MessageBox.Show("获取WebService:getCfsDecDownloadFlag异常" + ex.Message);
                return;
            }

            //1.取需要加签的数据
            QUESTYPE = "1";

            // Any state other than the import button being checked counts as export.
            if (this.radioButton3.Checked == true)
            {
                QIECARD = "I";
            }
            else 
            {
                QIECARD = "E";
            }
            // The request type is "1" plus the direction letter, giving "1I" for import or "1E"
            // for export.
            QUESTYPE =QUESTYPE +QIECARD;

            MAUNALNO = this.txtManual_No.Text;
            // Opens a working connection and gives it to the additional-value manager, which the
            // download methods use for their SetPropertyItem calls. The release below runs only
            // after a download method returns; the early returns after this point skip it.
            conOdditionalManager = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.Working);
            m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().SetConn(conOdditionalManager);
            SEQNO = this.txtSeq_No.Text;
            QUESTTIME = this.txtQuest_Time.Text;

            //2.获得报关单位号
            m_objPara.EPortCAService.Init();
            // GETUNITINFO, called after the CA service is initialised, returns the unit code that
            // is sent in the request as copCode.
            Result result = m_objPara.EPortCAService.AchieveCALink("GETUNITINFO");
            if (result.blnSucced == true)
            {
                COPCODE = result.strInfo;
            }
            else
            {
                MessageBox.Show("获取组织机构代码失败," + result.strInfo, "错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //3.获取报关员的证书号
            Result result2 = m_objPara.EPortCAService.AchieveCALink("GETUNITINFOCERT");
            if (result2.blnSucced == true)
            {
                // Only DownOneProxyDecNew sends this certificate number to the service.
                CERTCODE = result2.strInfo;
            }
            else
            {
                MessageBox.Show("获取证书号失败," + result2.strInfo, "错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return ;
            }


            // Mode "1" signs the card code, company number, request type, sequence number, manual
            // number and request time, joined without separators. The company part of the signed
            // string is m_objPara.compNo, while copCode in the request comes from GETUNITINFO.
            if (flag.Equals("1"))
            {
                string strSourceData = m_objPara.ICCode + m_objPara.compNo + QUESTYPE + SEQNO + MAUNALNO + QUESTTIME;

                //4.加签
                Result result1 = m_objPara.EPortCAService.AchieveCALink("SIGNDATA", "TRUE", m_objPara.ICCardPassWord, strSourceData);

                if (result1.blnSucced == true)
                {
                    //5.获取的签名内容
                    SIGN = result1.strInfo;
                    //6.取信息
                    DownOneProxyDec(m_objPara.ICCode, COPCODE, QUESTYPE, SEQNO, MAUNALNO, QUESTTIME, SIGN, this.txtBillSeqNo.Text.Trim());
                    // Each download method catches its own errors and shows them, so these release
                    // calls run after every completed download in this branch.
                    m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().ReleaseConn();
                    conOdditionalManager = null;
                    m_objPara.EPortCAService.release();
                }
                else
                {
                    MessageBox.Show("加签失败，" + result1.strInfo, "错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                // Every other mode signs only the sequence number followed by "||"; for example,
                // sequence number ABC gives "ABC||".
                string strSourceData = SEQNO + "||";
                Result result1 = m_objPara.EPortCAService.AchieveCALink("SIGNDATA", "TRUE", m_objPara.ICCardPassWord, strSourceData);
                if (result1.blnSucced == true)
                {
                    //5.获取的签名内容
                    SIGN = result1.strInfo;
                    //6.取信息
                    DownOneProxyDecNew(m_objPara.ICCode, CERTCODE, COPCODE, QUESTYPE, SEQNO, MAUNALNO, QUESTTIME, SIGN, this.txtBillSeqNo.Text.Trim());
                    // Same release order as the mode "1" branch: first the manager's connection,
                    // then the field, then the CA service.
                    m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().ReleaseConn();
                    conOdditionalManager = null;
                    m_objPara.EPortCAService.release();
                }
                else
                {
                    MessageBox.Show("加签失败，" + result1.strInfo, "错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
        }

        private void lsv_Info_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        private void ProxyImportQPForm_Load(object sender, System.EventArgs e)
        {

        }

        private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
        {
            // Copies the picker's value into the request-time box in the same 14-digit format that
            // Init uses.
            this.txtQuest_Time.Text = this.dateTimePicker1.Value.ToString("yyyyMMddHHmmss");
        }

        private void txtQuest_Time_TextChanged(object sender, System.EventArgs e)
        {

        }

    }
}
