/*
 * Lists, for the logged-in user, the stored subsystem login settings whose product matches an
 * installed plugin, and opens an editor for the selected one. SubLoginForm_Load queries
 * SubLoginMgr by LoginInfo.UserID and keeps only entries whose ProductName equals some plugin's
 * PPath in the PluginManager's InfoList. Each row shows the display name, the user name and a
 * masked password, plus a fourth hidden cell holding the ProductName. btn_OK_Click queries again
 * to get the real passwords and passes the chosen row's data and index to SubLoginSetForm. That
 * dialog then writes its changes straight back into this form's public list view.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.obvolor.CALVORIX.MainFrame.Global;
using com.obvolor.CALVORIX.MainFrame.BLL;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.PluginManager;

namespace com.obvolor.CALVORIX.MainFrame.View
{
    /// <summary>
    /// 子系统登录设置Form。
    /// </summary>
    public class SubLoginForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.LinkLabel lnklabHelp;
        public System.Windows.Forms.ListView lsv_SubLogin;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_OK;
        /// <summary>
        /// Real passwords of the listed entries, rebuilt on every OK click; position N is read for
        /// list row N.
        /// </summary>
        private ArrayList passstr = new ArrayList();
        /// <summary>
        /// Plugin manager whose InfoList decides which subsystems are shown and editable.
        /// </summary>
        PluginManager.PluginManager pmgr = null;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public SubLoginForm(PluginManager.PluginManager pluginmgr)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            this.pmgr = pluginmgr;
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

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.lnklabHelp = new System.Windows.Forms.LinkLabel();
            this.lsv_SubLogin = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "登录用户名";
            this.columnHeader2.Width = 73;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(156, 144);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(60, 25);
            this.btn_Cancel.TabIndex = 6;
            this.btn_Cancel.Text = "关闭(&C)";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Location = new System.Drawing.Point(92, 144);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(60, 25);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.Text = "设置(&O)";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "登录口令";
            this.columnHeader3.Width = 100;
            // 
            // lnklabHelp
            // 
            this.lnklabHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lnklabHelp.Location = new System.Drawing.Point(244, 148);
            this.lnklabHelp.Name = "lnklabHelp";
            this.lnklabHelp.Size = new System.Drawing.Size(48, 16);
            this.lnklabHelp.TabIndex = 7;
            this.lnklabHelp.TabStop = true;
            this.lnklabHelp.Text = "帮助(&H)";
            this.lnklabHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnklabHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklabHelp_LinkClicked);
            // 
            // lsv_SubLogin
            // 
            this.lsv_SubLogin.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lsv_SubLogin.FullRowSelect = true;
            this.lsv_SubLogin.GridLines = true;
            this.lsv_SubLogin.Location = new System.Drawing.Point(4, 8);
            this.lsv_SubLogin.MultiSelect = false;
            this.lsv_SubLogin.Name = "lsv_SubLogin";
            this.lsv_SubLogin.Size = new System.Drawing.Size(290, 128);
            this.lsv_SubLogin.TabIndex = 4;
            this.lsv_SubLogin.View = System.Windows.Forms.View.Details;
            this.lsv_SubLogin.DoubleClick += new System.EventHandler(this.lsv_SubLogin_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "子系统名称";
            this.columnHeader1.Width = 111;
            // 
            // SubLoginForm
            // 
            this.AcceptButton = this.btn_Cancel;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(300, 174);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lnklabHelp);
            this.Controls.Add(this.lsv_SubLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SubLoginForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "子系统登录设置";
            this.Load += new System.EventHandler(this.SubLoginForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void SubLoginForm_Load(object sender, System.EventArgs e)
        {
            // Column widths are only adjusted when the whole load succeeds; an early return or an
            // outer exception leaves them at their designer values.
            SubLoginMgr subloginmgr = new SubLoginMgr();
            try
            {
                IList subloginlist = subloginmgr.QueryByUserID(LoginInfo.UserID);
                if (subloginlist == null)
                {
                    // A null result leaves the list empty.
                    return;
                }
                foreach (System.Object obj in subloginlist)
                {
                    Model.SubLogin subLogin = (Model.SubLogin)obj;
                    SubLogin subloginsys = null;

                    try
                    {
                        // A failure for one entry is logged and only that entry is skipped, so the
                        // remaining rows still load.
                        subloginsys = subloginmgr.GetSubLoginInfo(subloginlist, subLogin.ProductID);
                    }
                    catch (CalvorixException ex)
                    {
                        ex.Log();
                        continue;
                    }

                    // The entry whose ProductName equals this literal is never listed.
                    if (!subloginsys.ProductName.Equals("CALVORIX"))
                    {
                        bool isExist = false;
                        // The loop has no break: one matching PPath anywhere in InfoList is enough
                        // to list the entry.
                        foreach (PluginManager.Global.PluginInfo pInfo in (ArrayList)this.pmgr.InfoList)
                        {
                            if (pInfo.PPath.Equals(subloginsys.ProductName))
                                isExist = true;
                        }

                        if (isExist)
                        {
                            // Nulls become empty strings so the Equals("") check below and the
                            // later Length checks in SubLoginSetForm do not see null.
                            if (subloginsys.UserID == null)
                                subloginsys.UserID = "";
                            if (subloginsys.Password == null)
                                subloginsys.Password = "";

                            ProductMgr productmgr = new ProductMgr();
                            // The display name is looked up with the encrypted ProductName as the
                            // product id.
                            string id = Encryptor.Encrypt(subloginsys.ProductName, "ENCRYPTION_KEY_PLACEHOLDER");
                            // Four cells but three columns: the fourth cell keeps ProductName out
                            // of view, and btn_OK_Click reads it as SubItems[3]. A non-empty
                            // password always shows as ten asterisks, whatever its length.
                            this.lsv_SubLogin.Items.Add(
                                new ListViewItem(
                                new string[]{
                                                productmgr.GetNameByID(id),
                                                subloginsys.UserID,
                                                subloginsys.Password.Equals("")?"":"**********",
                                                subloginsys.ProductName
                                            }
                                )
                                );
                        }
                    }
                }

                foreach (ColumnHeader ch in lsv_SubLogin.Columns)
                {
                    // A width of -2 makes each column fit its contents and header text.
                    ch.Width = -2;
                }
            }
            catch (CalvorixException exception)
            {
                exception.Log();
            }		
        }

        private void lsv_SubLogin_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking a row behaves like the Set button.
            btn_OK.PerformClick();
        }


        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            if (null != lsv_SubLogin.FocusedItem)
            {
                SubLoginMgr subloginmgr = new SubLoginMgr();
                try
                {
                    
                    // The list only holds masked passwords, so the real ones are fetched again
                    // here.
                    IList subloginlist = subloginmgr.QueryByUserID(LoginInfo.UserID);
                    if (subloginlist == null)
                    {
                        return;
                    }
                    // Cleared first so repeated clicks do not append a second copy and shift
                    // positions.
                    passstr.Clear();
                    // The same product filter as SubLoginForm_Load must be applied here, because
                    // the row Index is used as the position in passstr.
                    foreach (System.Object obj in subloginlist)
                    {
                        Model.SubLogin subLogin = (Model.SubLogin)obj;
                        SubLogin subloginsys;
                        subloginsys = subloginmgr.GetSubLoginInfo(subloginlist, subLogin.ProductID); 
                        if (!subloginsys.ProductName.Equals("CALVORIX"))
                        {
                            bool isExist = false;
                            foreach (PluginManager.Global.PluginInfo pInfo in (ArrayList)this.pmgr.InfoList)
                            {
                                if (pInfo.PPath.Equals(subloginsys.ProductName))
                                    isExist = true;
                            }

                            if (isExist)
                                this.passstr.Add(subloginsys.Password == null ? "" : subloginsys.Password);
                        }
                    }

                    // The SubLogin is built from the hidden ProductName cell, the shown user name
                    // and the real password for that row. ShowDialog blocks until the editor
                    // closes; the editor updates this row itself by index.
                    SubLogin sublogin = new SubLogin(this.lsv_SubLogin.FocusedItem.SubItems[3].Text, this.lsv_SubLogin.FocusedItem.SubItems[1].Text, passstr[this.lsv_SubLogin.FocusedItem.Index].ToString());
                    SubLoginSetForm frm = new SubLoginSetForm(this, sublogin, this.lsv_SubLogin.FocusedItem.Index);
                    frm.ShowDialog();
                }
                catch (CalvorixException exception)
                {
                    exception.Log();
                }				
            }
            else
            {
                MessageBox.Show("请选择要进行设置的子系统！");
            }
        }

        public void RefreshListView()
        {

        }

        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void lnklabHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A new Form is passed as the help window's parent. The help file is looked for in
                // the help folder under the application base directory, and the given topic page
                // is opened.
                Help.ShowHelp(new Form(), AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\help\\HelpCALVORIX.chm", HelpNavigator.Topic, @"my%20htmlh/C2-6-2.htm");
            }
            catch
            {
                // Any failure to open the help file ends in this message instead of an exception.
                MessageBox.Show("无法打开用户手册", "文件打开错误");
            }
        }
    }
}
