/*
 * Lists the *.DEC files found in a folder and imports the checked ones as customs declarations.
 * Init(IInitParameter) must run before any handler that reaches m_objPara; it loads the saved
 * import folder and fills the list. The folder button saves a newly chosen folder as the
 * import-folder option and re-lists it. The import button opens one transactional connection,
 * hands it to the additional-property manager, and calls Do2DB for each checked file. Do2DB loads
 * the XML, reads its import/export flag, and asks for a pre-entry number. It then adds or replaces
 * the declaration and records three property items under that number.
 */
#region Using

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Web;
using System.Xml;
using System.Windows.Forms;
using com.obvolor.cusdeci.common;
using com.obvolor.cusdeci.common.interfacedefination;

#endregion

namespace com.obvolor.cusdeci.view
{
    /// <summary>
    /// Summary description for SelfImportQPForm.
    /// </summary>
    public class SelfImportQPForm : System.Windows.Forms.Form
    {
        #region
        /// <summary>
        /// Source of every service this form calls; it is null until Init(IInitParameter) stores
        /// it.
        /// </summary>
        private IInitParameter m_objPara;
        #endregion
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label lblPreID;
        private System.Windows.Forms.TextBox txt_ExportID;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListView lsv_Info;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.FolderBrowserDialog fldBrowser;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        /// <summary>
        /// Holds the transactional connection only while the import button's handler runs; it is
        /// reset to null afterwards.
        /// </summary>
        private OleDbConnection conOdditionalManager = null;
        /// <summary>
        ///Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only builds the controls; no folder is read and no files are listed until
        /// Init(IInitParameter) is called.
        /// </summary>
        public SelfImportQPForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here; the connection field is not touched.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fldBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.button5 = new System.Windows.Forms.Button();
            this.lblPreID = new System.Windows.Forms.Label();
            this.txt_ExportID = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lsv_Info = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // fldBrowser
            // 
            this.fldBrowser.ShowNewFolderButton = false;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(272, 244);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(32, 23);
            this.button5.TabIndex = 9;
            this.button5.Text = "...";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // lblPreID
            // 
            this.lblPreID.AutoSize = true;
            this.lblPreID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPreID.Location = new System.Drawing.Point(4, 248);
            this.lblPreID.Name = "lblPreID";
            this.lblPreID.Size = new System.Drawing.Size(60, 17);
            this.lblPreID.TabIndex = 7;
            this.lblPreID.Text = "导入路径:";
            this.lblPreID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_ExportID
            // 
            this.txt_ExportID.Location = new System.Drawing.Point(72, 244);
            this.txt_ExportID.Name = "txt_ExportID";
            this.txt_ExportID.ReadOnly = true;
            this.txt_ExportID.Size = new System.Drawing.Size(200, 21);
            this.txt_ExportID.TabIndex = 8;
            this.txt_ExportID.Text = "";
            // 
            // button4
            // 
            this.button4.Enabled = false;
            this.button4.Location = new System.Drawing.Point(448, 244);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(60, 23);
            this.button4.TabIndex = 6;
            this.button4.Text = "全不选";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.Location = new System.Drawing.Point(380, 244);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(60, 23);
            this.button3.TabIndex = 5;
            this.button3.Text = "全选";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.lsv_Info});
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(580, 232);
            this.panel3.TabIndex = 3;
            // 
            // lsv_Info
            // 
            this.lsv_Info.CheckBoxes = true;
            this.lsv_Info.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                       this.columnHeader4,
                                                                                       this.columnHeader5});
            this.lsv_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsv_Info.FullRowSelect = true;
            this.lsv_Info.GridLines = true;
            this.lsv_Info.Location = new System.Drawing.Point(0, 0);
            this.lsv_Info.Name = "lsv_Info";
            this.lsv_Info.Size = new System.Drawing.Size(580, 232);
            this.lsv_Info.TabIndex = 3;
            this.lsv_Info.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "文件名";
            this.columnHeader4.Width = 475;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "申报数量";
            this.columnHeader3.Width = 84;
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
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(316, 244);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(60, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "导入(&I)";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(512, 244);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "关闭(&C)";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "修改时间";
            this.columnHeader5.Width = 96;
            // 
            // SelfImportQPForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(580, 278);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.button5,
                                                                          this.lblPreID,
                                                                          this.txt_ExportID,
                                                                          this.button4,
                                                                          this.button3,
                                                                          this.panel3,
                                                                          this.button2,
                                                                          this.button1});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelfImportQPForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自理报关数据导入";
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region
        /// <summary>
        /// 导入文件
        /// </summary>
        /// <param name="strFullName"></param>
        /// <param name="strFileName"></param>
        private void Do2DB(string strFullName, string strFileName)
        {
            // Each file gets its own document and its own pre-entry dialog instance, which is
            // reused on every retry of the loop below.
            System.Xml.XmlDocument xmlDoc = new XmlDocument();
            string strSeqNO = string.Empty;                     //导入文件中的序列号
            string strPreentry = string.Empty;              //预录入编号
            string strIEFlag = string.Empty;
            PreEntryID frmInputPreEntry = new PreEntryID();     //输入报关单号的对话框
            DataSet dsTemp = null;                              //运行的DataSet
            bool bReturn = false;
            string strMethod = string.Empty;                    //数据传入的方式
            bool bResult = false;
            bool _bIsStatus = false;

            try
            {
                xmlDoc.Load(strFullName);

                #region test 正确性验证
                try
                {
                    // A missing BILL_SEQ_NO node makes SelectSingleNode return null and the
                    // property access throw; after the message, strSeqNO stays empty and the
                    // import goes on.
                    strSeqNO = xmlDoc.SelectSingleNode("//BILL_SEQ_NO").FirstChild.Value.Trim();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(this, "导入文件 " + strFileName + " 时发生错误，缺少BILL_SEQ_NO段" + e.Message, "提醒您");
                }

                try
                {
                    // ToUpper lets a lower-case "e" pass the check below as "E".
                    strIEFlag = xmlDoc.SelectSingleNode("//I_E_FLAG").FirstChild.Value.Trim().ToUpper();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(this, "导入文件 " + strFileName + " 时发生错误，缺少I_E_FLAG段" + e.Message, "提醒您");
                }

                // A missing or unreadable flag leaves strIEFlag empty, so this check shows the
                // message and ends this file's import.
                if ("I" != strIEFlag && "E" != strIEFlag)
                {
                    System.Windows.Forms.MessageBox.Show(this, "待导入的申报文件" + strFileName + "\n进出口标志不正确，不能导入！", "提醒您");
                    return;
                }
                // From here on, strIEFlag holds the display name of the declaration type used in
                // the prompt, not the flag letter.
                if ("I" == strIEFlag)
                    strIEFlag = "进口报关单";
                else
                    strIEFlag = "出口报关单";
                #endregion

                // The loop re-prompts while bReturn is false. That happens when the number is in
                // use and the user declines the replacement, or when the existing record cannot be
                // modified. Cancelling the dialog sets bReturn and leaves the loop.
                do
                {
                    // The prompt shows the declaration type, the file's sequence number and the
                    // file name, so the user can tell which file needs a number.
                    frmInputPreEntry.lbl_CheckInfo.Text = "请输入" + strIEFlag + "：" + strSeqNO + "的18位长海关申报预录入编号:\n（" + strFileName + "）";
                    frmInputPreEntry.ShowDialog();

                    if (DialogResult.OK == frmInputPreEntry.DialogResult)
                    {
                        strPreentry = frmInputPreEntry.textBox1.Text.Trim();
                        // Looks up any existing declaration under the entered number; zero head
                        // rows means the number is free and the file will be added.
                        dsTemp = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().QueryWorkDataByID(strPreentry);

                        //表示没有找到其预录入号
                        if (0 == dsTemp.Tables["FORM_HEAD"].Rows.Count)
                        {
                            strMethod = "ADD";
                            bReturn = true;
                        }
                        else
                        {
                            // Only the is_status of the first head row decides whether the
                            // existing declaration may be overwritten.
                            _bIsStatus = utility.utility.CanModify(dsTemp.Tables["Form_Head"].Rows[0]["is_status"].ToString());
                            if (_bIsStatus)
                            {
                                // Confirming switches to UPDATE. Declining leaves bReturn false,
                                // so the dialog appears again for another number.
                                if (System.Windows.Forms.MessageBox.Show(this, "您输入的报关单预录入号已经被使用过，如果要坚持用该号头将替换原有的数据，是否继续？", "提醒您", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                {
                                    strMethod = "UPDATE";
                                    bReturn = true;
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(this, "您输入的报关单预录入号已经被使用过，且对应的报关单不能被修改，导入终止！", "提醒您");
                                bReturn = false;
                            }
                        }

                        if (bReturn)
                        {
                            //替换XML中的预录入编号
                            xmlDoc.SelectSingleNode("//PRE_ENTRY_ID").FirstChild.Value = strPreentry;
                            dsTemp = m_objPara.SystemService.GetBusinessHandler().GetQPDataTransformationManager().GetDefaultHandler().GetData(xmlDoc) as DataSet;	 //XML转数据集
                            // Rows of Customs_Result are emptied, so none of that table's rows
                            // from the file reach the add or update call.
                            dsTemp.Tables["Customs_Result"].Rows.Clear();
                            // Stamps the first head row with the logged-in user.
                            dsTemp.Tables["Form_Head"].Rows[0]["UserName"] = m_objPara.SystemService.CurrentUser;

                            //更新操作
                            if ("UPDATE" == strMethod)
                            {
                                bResult = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().UpdateCustomData(dsTemp);
                            }
                            else
                            {
                                // New declarations use the transactional connection type, the same
                                // type the import button hands to the additional-property manager.
                                bResult = m_objPara.SystemService.GetBusinessHandler().GetCustomManager().AddCustomData(dsTemp, ConnType.TransConn);
                            }

                            // The three property items are written only after a successful save.
                            // Each is keyed by the pre-entry number and runs only if the previous
                            // one succeeded, so the first failure is the one reported.
                            if (bResult)
                            {
                                // Marks the declaration with QPEBook = "1".
                                bResult = m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().SetPropertyItem("QPEBook", strPreentry, "1");
                                if (bResult)
                                {
                                    // Stores the file's sequence number as SeqNo.
                                    bResult = m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().SetPropertyItem("SeqNo", strPreentry, strSeqNO);
                                    if (bResult)
                                    {
                                        // Marks it with QPExported = "0".
                                        bResult = m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().SetPropertyItem("QPExported", strPreentry, "0");
                                        if (bResult)
                                        {
                                            System.Windows.Forms.MessageBox.Show(this, "导入文件 " + strFileName + " 成功！", "提醒您");
                                        }
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show(this, "导入文件 " + strFileName + " 时置附加值QPExported时出错！", "提醒您");
                                        }
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show(this, "导入文件 " + strFileName + " 时置附加值SEQNO时出错！", "提醒您");
                                    }
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(this, "导入文件 " + strFileName + " 时置附加值QPEBOOK时出错！", "提醒您");
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(this, "导入文件 " + strFileName + " 失败！", "提醒您");
                            }
                        }
                    }
                    else
                    {
                        bReturn = true;
                        System.Windows.Forms.MessageBox.Show(this, "您放弃了对文件" + strFileName + "的导入操作！", "提醒您");
                    }

                } while (!bReturn);
            }
            catch (Exception e)
            {
                // Any exception from loading, conversion or saving ends this file's import with a
                // message; the caller then moves on to the next checked file.
                string strTest = e.Message;
                System.Windows.Forms.MessageBox.Show(this, "导入文件 " + strFileName + " 时发生错误：" + e.Message, "提醒您");
            }
        }

        /// <summary>
        /// 解析
        /// </summary>
        private void ParseFiles2Lst()
        {
            try
            {
                // An empty path makes this constructor throw before the list is cleared, and the
                // catch below leaves the current list unchanged.
                DirectoryInfo di = new DirectoryInfo(txt_ExportID.Text.Trim());
                FileInfo fi;

                lsv_Info.Items.Clear();
                button2.Enabled = false;
                button3.Enabled = false;
                button4.Enabled = false;

                // If the folder is missing, GetFiles throws after the list was cleared and the
                // buttons disabled, so the form shows an empty list.
                FileInfo[] fileArr = di.GetFiles("*.DEC");
                ListViewItem lstTemp;
                for (int i = 0; i < fileArr.Length; i++)
                {
                    fi = fileArr[i];
                    // The two values fill the two columns added to lsv_Info: file name and
                    // last-write time.
                    string[] arrItem = new string[] { fi.Name, fi.LastWriteTime.ToString() };
                    lstTemp = new ListViewItem(arrItem);
                    // The full path is kept in Tag because Do2DB needs it to load the file, while
                    // Text holds only the name.
                    lstTemp.Tag = fi.FullName;
                    lsv_Info.Items.Add(lstTemp);
                }

                // Import and select/deselect-all stay disabled unless at least one file was found.
                if (lsv_Info.Items.Count > 0)
                {
                    button2.Enabled = true;
                    button3.Enabled = true;
                    button4.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Starts from the folder saved in the system options, which button5_Click updates.
            this.txt_ExportID.Text = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().SelfImportDir;
            this.ParseFiles2Lst();
        }
        #endregion

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="Para"></param>
        public void Init(IInitParameter Para)
        {
            // Must be called before the form is shown; every button except close, select-all and
            // deselect-all uses m_objPara.
            m_objPara = Para;
            this.Init();
        }

        /// <summary>
        /// Unchecks every listed file.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            foreach (ListViewItem it in lsv_Info.Items)
            {
                it.Checked = false;
            }
        }

        /// <summary>
        /// Checks every listed file.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            foreach (ListViewItem it in lsv_Info.Items)
            {
                it.Checked = true;
            }
        }

        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void button5_Click(object sender, System.EventArgs e)
        {
            // Opens the browser at the current folder when one is set.
            if ("" != txt_ExportID.Text.Trim())
                fldBrowser.SelectedPath = txt_ExportID.Text.Trim();

            if (DialogResult.OK == fldBrowser.ShowDialog())
            {
                this.txt_ExportID.Text = fldBrowser.SelectedPath;
                // A non-empty choice is saved as the import-folder option, so the next Init starts
                // there, and the list is rebuilt from it.
                if ("" != this.txt_ExportID.Text.Trim())
                {
                    m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().SelfImportDir = this.txt_ExportID.Text.Trim();
                    this.ParseFiles2Lst();
                }
            }
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            // Nothing is opened or imported unless at least one file is checked.
            if (lsv_Info.CheckedItems.Count > 0)
            {
                // One connection is obtained per click and shared through SetConn by every
                // property write made in Do2DB for all checked files.
                conOdditionalManager = m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.TransConn);
                m_objPara.SystemService.GetBusinessHandler().GetOdditionalManager().SetConn(conOdditionalManager);

                // Files are imported one after another in list order. A failure in one file is
                // reported inside Do2DB and does not stop the others.
                foreach (ListViewItem it in lsv_Info.CheckedItems)
                {
                    Do2DB(it.Tag.ToString(), it.Text);
                }

                conOdditionalManager = null;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, "请先选择待导入的文件,然后再使用该功能项！", "提醒您");
            }
        }

    }

}
