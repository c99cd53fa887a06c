/*
 * Edits one subsystem login (user name and password) opened from SubLoginForm and saves it through
 * SubLoginMgr for the current user. On load it shows the product's display name, the user name and
 * a password placeholder. It then tracks whether the password box was edited, so an untouched box
 * keeps the stored password. On OK it validates the input, saves, and rewrites row index of the
 * parent's list view before closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.obvolor.CALVORIX.MainFrame.Global;
using com.obvolor.CALVORIX.MainFrame.BLL;
using com.obvolor.CALVORIX.CalvorixCommon;

namespace com.obvolor.CALVORIX.MainFrame.View
{
    /// <summary>
    /// 子系统登录设置修改Form。
    /// </summary>
    public class SubLoginSetForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lbl_LoginPassword;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.TextBox txt_LoginName;
        private System.Windows.Forms.TextBox txt_ProductName;
        private System.Windows.Forms.Label lal_LoginName;
        private System.Windows.Forms.Label lal_ProductName;
        private System.Windows.Forms.LinkLabel lnklabHelp;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Parent form whose list row at index is overwritten after a successful save.
        /// </summary>
        private SubLoginForm form = null;
        private SubLogin info = null;
        private int index = 0;
        private System.Windows.Forms.TextBox txt_LoginPassword;
        /// <summary>
        /// True only once the user has edited the password box after loading; it decides whether
        /// the box text replaces info.Password.
        /// </summary>
        private bool m_bPassWordChanged = false;

       
        public SubLoginSetForm(SubLoginForm pform, SubLogin sublogin, int i)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            this.InitializeComponent();
            this.form = pform;
            this.info = sublogin;
            this.index = i;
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
            this.lbl_LoginPassword = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.txt_LoginName = new System.Windows.Forms.TextBox();
            this.txt_ProductName = new System.Windows.Forms.TextBox();
            this.lal_LoginName = new System.Windows.Forms.Label();
            this.lal_ProductName = new System.Windows.Forms.Label();
            this.lnklabHelp = new System.Windows.Forms.LinkLabel();
            this.txt_LoginPassword = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbl_LoginPassword
            // 
            this.lbl_LoginPassword.Location = new System.Drawing.Point(4, 54);
            this.lbl_LoginPassword.Name = "lbl_LoginPassword";
            this.lbl_LoginPassword.Size = new System.Drawing.Size(66, 16);
            this.lbl_LoginPassword.TabIndex = 2;
            this.lbl_LoginPassword.Text = "登录口令";
            this.lbl_LoginPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(140, 80);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(60, 25);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "取消(&C)";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Location = new System.Drawing.Point(76, 80);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(60, 25);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "确定(&O)";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // txt_LoginName
            // 
            this.txt_LoginName.Location = new System.Drawing.Point(76, 28);
            this.txt_LoginName.Name = "txt_LoginName";
            this.txt_LoginName.Size = new System.Drawing.Size(208, 21);
            this.txt_LoginName.TabIndex = 1;
            this.txt_LoginName.Text = "";
            // 
            // txt_ProductName
            // 
            this.txt_ProductName.Location = new System.Drawing.Point(76, 4);
            this.txt_ProductName.Name = "txt_ProductName";
            this.txt_ProductName.ReadOnly = true;
            this.txt_ProductName.Size = new System.Drawing.Size(208, 21);
            this.txt_ProductName.TabIndex = 8;
            this.txt_ProductName.Text = "";
            // 
            // lal_LoginName
            // 
            this.lal_LoginName.Location = new System.Drawing.Point(4, 30);
            this.lal_LoginName.Name = "lal_LoginName";
            this.lal_LoginName.Size = new System.Drawing.Size(66, 16);
            this.lal_LoginName.TabIndex = 0;
            this.lal_LoginName.Text = "登录用户名";
            this.lal_LoginName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lal_ProductName
            // 
            this.lal_ProductName.Location = new System.Drawing.Point(4, 6);
            this.lal_ProductName.Name = "lal_ProductName";
            this.lal_ProductName.Size = new System.Drawing.Size(66, 16);
            this.lal_ProductName.TabIndex = 7;
            this.lal_ProductName.Text = "子系统名称";
            this.lal_ProductName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lnklabHelp
            // 
            this.lnklabHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lnklabHelp.Location = new System.Drawing.Point(236, 88);
            this.lnklabHelp.Name = "lnklabHelp";
            this.lnklabHelp.Size = new System.Drawing.Size(48, 16);
            this.lnklabHelp.TabIndex = 6;
            this.lnklabHelp.TabStop = true;
            this.lnklabHelp.Text = "帮助(&H)";
            this.lnklabHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnklabHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklabHelp_LinkClicked);
            // 
            // txt_LoginPassword
            // 
            this.txt_LoginPassword.Location = new System.Drawing.Point(76, 52);
            this.txt_LoginPassword.Name = "txt_LoginPassword";
            this.txt_LoginPassword.PasswordChar = '*';
            this.txt_LoginPassword.Size = new System.Drawing.Size(208, 21);
            this.txt_LoginPassword.TabIndex = 3;
            this.txt_LoginPassword.Text = "";
            this.txt_LoginPassword.TextChanged += new System.EventHandler(this.txt_LoginPassword_TextChanged);
            // 
            // SubLoginSetForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(290, 112);
            this.ControlBox = false;
            this.Controls.Add(this.txt_LoginPassword);
            this.Controls.Add(this.txt_LoginName);
            this.Controls.Add(this.txt_ProductName);
            this.Controls.Add(this.lbl_LoginPassword);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lal_LoginName);
            this.Controls.Add(this.lal_ProductName);
            this.Controls.Add(this.lnklabHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SubLoginSetForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "子系统登录设置修改";
            this.Load += new System.EventHandler(this.SubLoginSetForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            SubLoginMgr subloginmgr = new SubLoginMgr();
            // Only trailing spaces are removed; leading spaces in the name are kept.
            txt_LoginName.Text = txt_LoginName.Text.TrimEnd();

            if (this.m_bPassWordChanged)
            {
                // The box is trimmed only when edited, so an untouched placeholder, which may be
                // padded with spaces, is never saved.
                info.Password = this.txt_LoginPassword.Text.TrimEnd();
            }

            // A password without a user name is rejected; an empty name is allowed with an empty
            // password.
            if ((info.Password.Length > 0)&&(txt_LoginName.TextLength == 0))
            {
                MessageBox.Show("请输入登录用户名！");
                return;
            }
            // A limit of 30 characters applies to each field, checked after trimming.
            if (info.Password.Length > 30 || txt_LoginName.TextLength > 30)
            {
                MessageBox.Show("登录用户名和口令不能超过30位长！请重新输入");
                return;
            }
            try
            {
                // If the save throws, the exception is logged and shown, and the dialog stays open
                // with the values entered so far.
                subloginmgr.SetSubLoginInfo(LoginInfo.UserID, new SubLogin(this.info.ProductName, this.txt_LoginName.Text, this.info.Password), this.info.ProductName);
                ProductMgr productmgr = new ProductMgr();
                string id = Encryptor.Encrypt(info.ProductName, "ENCRYPTION_KEY_PLACEHOLDER");
                this.form.lsv_SubLogin.Items[index].SubItems[0].Text = productmgr.GetNameByID(id);
                this.form.lsv_SubLogin.Items[index].SubItems[1].Text = this.txt_LoginName.Text;
                // Kept in step with SubLoginForm_Load: ten asterisks for any non-empty password.
                this.form.lsv_SubLogin.Items[index].SubItems[2].Text = this.info.Password.Length==0?"":"**********";
                this.form.lsv_SubLogin.Items[index].SubItems[3].Text = this.info.ProductName;

                this.Close();
            }
            catch(CalvorixException exception)
            {
                exception.Log();
                MessageBox.Show(exception.Message);
            }
    
        }

      
        private void SubLoginSetForm_Load(object sender, System.EventArgs e)
        {
            ProductMgr productmgr = new ProductMgr();
            string id = Encryptor.Encrypt(info.ProductName, "ENCRYPTION_KEY_PLACEHOLDER");
            this.txt_ProductName.Text = productmgr.GetNameByID(id);
            this.txt_LoginName.Text = info.UserID;
            if(info.Password.Length==0)
            {
                this.txt_LoginPassword.Text = "";
            }
            else
            {
                // The box always shows exactly ten characters for a stored password. For example,
                // "abc" shows as "abc" plus seven spaces, and "abcdefghijkl" shows as
                // "abcdefghij".
                string temp = info.Password+"          ";
                this.txt_LoginPassword.Text = temp.Substring(0,10);
            }

            // Setting the box text above raises TextChanged, so the flag is reset here to treat
            // the loaded value as unedited.
            m_bPassWordChanged = false;
        }

        private void txt_LoginPassword_TextChanged(object sender, System.EventArgs e)
        {
            m_bPassWordChanged = true;
        }

        private void lnklabHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Help.ShowHelp(new Form(), AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\help\\HelpCALVORIX.chm", HelpNavigator.Topic, @"my%20htmlh/C2-6-2.htm");
            }
            catch
            {
                MessageBox.Show("无法打开用户手册", "文件打开错误");
            }
        }


    }
}
