/*
 * Collects a USB key password in a modal dialog and, on confirm, uses the key processor from the
 * parameters passed to Init to check the key, verify the password and read the user record. A
 * wrong password is detected by comparing the key's remaining retry count before and after the
 * read, and repeated failures end the dialog with Cancel. On success the first '|'-separated field
 * of the record becomes UserName, the full record builds UserInfo, Ok is set and DialogResult
 * becomes OK. Init must be called before the confirm button is clicked, since the handler reads
 * those parameters.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.obvolor.cusdeci.view
{
	/// <summary>
	/// UsbKeyForm 的摘要说明。
	/// </summary>
	public class UsbKeyForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbl_Note;
		private System.Windows.Forms.TextBox tbc_UsbKeyPw;
		private System.Windows.Forms.Button btn_Confirm;
		private System.Windows.Forms.Button btn_Cancel;

		/// <summary>
		/// Becomes true only after a user record is read successfully, and stays false on cancel or
		/// on any failure.
		/// </summary>
		private bool ok = false;
        private string userName = "";
		
		public bool Ok
		{
			get
			{
				return ok;
			}
		}
		public string UserName
		{
			get
			{
				return userName;
			}
		}
        private com.obvolor.cusdeci.common.interfacedefination.IInitParameter m_objPara;
        private com.obvolor.cusdeci.common.datatype.UserInfo m_objUser;

        private System.ComponentModel.Container components = null;

        public UsbKeyForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Counts wrong-password attempts in this dialog. It is checked before it is incremented,
        /// so the fourth wrong password, when the count is already 3, closes the dialog with
        /// Cancel.
        /// </summary>
        private int m_iCount = 0;
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
		{
            this.lbl_Note = new System.Windows.Forms.Label();
            this.tbc_UsbKeyPw = new System.Windows.Forms.TextBox();
            this.btn_Confirm = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Note
            // 
            this.lbl_Note.Location = new System.Drawing.Point(0, 8);
            this.lbl_Note.Name = "lbl_Note";
            this.lbl_Note.Size = new System.Drawing.Size(136, 23);
            this.lbl_Note.TabIndex = 0;
            this.lbl_Note.Text = "请输入UsbKey口令：";
            this.lbl_Note.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbc_UsbKeyPw
            // 
            this.tbc_UsbKeyPw.Location = new System.Drawing.Point(16, 32);
            this.tbc_UsbKeyPw.Name = "tbc_UsbKeyPw";
            this.tbc_UsbKeyPw.PasswordChar = '*';
            this.tbc_UsbKeyPw.Size = new System.Drawing.Size(280, 21);
            this.tbc_UsbKeyPw.TabIndex = 1;
            this.tbc_UsbKeyPw.Text = "";
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.Location = new System.Drawing.Point(56, 64);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.TabIndex = 2;
            this.btn_Confirm.Text = "确定";
            this.btn_Confirm.Click += new System.EventHandler(this.btn_Confirm_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(168, 64);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // UsbKeyForm
            // 
            this.AcceptButton = this.btn_Confirm;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(306, 96);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Confirm);
            this.Controls.Add(this.tbc_UsbKeyPw);
            this.Controls.Add(this.lbl_Note);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "UsbKeyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UsbKey口令";
            this.ResumeLayout(false);

        }
        #endregion

        private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

        }

		private void btn_Confirm_Click(object sender, System.EventArgs e)
		{
            try
            {
                this.btn_Confirm.Enabled = true;
                this.Cursor = Cursors.WaitCursor;

                // A null default processor means no key is inserted, and the handler stops with a
                // warning.
                com.obvolor.cusdeci.common.interfacedefination.IKeyManager objKey = this.m_objPara.SystemService.GetUtilityHandler().GetKeyManager();
                com.obvolor.cusdeci.common.interfacedefination.IKeyProcessor objKeyPrc = objKey.GetDefaultProcessor();
                if (objKeyPrc == null)
                {
                    MessageBox.Show("请插入Usb Key!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string strResult = "";
                int iKeyErrCount = 0;
                // A zero result from TestUsb is treated as an invalid key and takes the else
                // branch.
                if (objKeyPrc.TestUsb() != 0)
                {
                    try
                    {
                        if (this.tbc_UsbKeyPw.Text.Trim() == "")
                        {
                            MessageBox.Show("请输入Usb Key 密码！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // The retry count is read before and after the read attempt, and a lower
                        // value afterwards means the key rejected the password. For example, 5
                        // before and 4 after makes the warning report 4 remaining tries.
                        iKeyErrCount = objKeyPrc.KeyGetPassErrRetry();
                        strResult = objKeyPrc.KeyReadUserInfo(this.tbc_UsbKeyPw.Text).ToString();


                        if (iKeyErrCount > objKeyPrc.KeyGetPassErrRetry())
                        {
                            MessageBox.Show("密码错误! 您还可以输入 " + objKeyPrc.KeyGetPassErrRetry() +
                                " 次！ " + objKeyPrc.KeyGetPassErrRetry() + " 次之后，USB Key将锁定！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (m_iCount >= 3)
                            {
                                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                                return;
                            }
                            m_iCount++;
                            return;
                        }
                        // The record's fields are separated by '|' with the user name first. An
                        // empty first field is reported as a read error and nothing is stored.
                        string[] arrUserInfo = strResult.Split('|');
                        if (arrUserInfo[0].Trim() == "")
                        {
                            MessageBox.Show("读Usb Key 出错", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        this.ok = true;
                        this.userName = arrUserInfo[0];
                        this.m_objUser = new com.obvolor.cusdeci.common.datatype.UserInfo(strResult);
                        // Setting DialogResult closes the modal dialog and returns OK to the
                        // caller.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    catch
                    {
                        // Any exception from the key calls or from building UserInfo is shown as a
                        // read error, and Ok stays false.
                        MessageBox.Show("读Usb Key 出错", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("非法的Usb Key!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch
            {

            }
            finally
            {
                // Runs on every exit path, including the early returns, to restore the button and
                // the cursor. Exceptions outside the inner try are swallowed by the empty catch
                // above.
                this.btn_Confirm.Enabled = true;
                this.Cursor = Cursors.Default;
            }

        }

		/// <summary>
		/// Stores the parameters whose SystemService supplies the key manager and whose StartPath
		/// locates the help file.
		/// </summary>
		public void Init(com.obvolor.cusdeci.common.interfacedefination.IInitParameter Para)
		{			
			m_objPara = Para;
		}
		private void lkl_Help_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
                System.Windows.Forms.HelpNavigator c = System.Windows.Forms.HelpNavigator.Topic;
				System.Windows.Forms.Form form = new Form();
				// Opens the help file under StartPath at a fixed topic, with a new Form as the
				// parent of the help window. Any failure shows a message instead.
				System.Windows.Forms.Help.ShowHelp(form, m_objPara.StartPath + "\\help\\HelpCUSDECI.chm", c, "PortHelp/htmls/B录入单据.htm");
			}
			catch
			{
				MessageBox.Show("无法打开用户手册","文件打开错误");
			}
		}

        /// <summary>
        /// Holds the record read from the key after a successful confirm. It is null before that
        /// unless the setter has been used.
        /// </summary>
        public com.obvolor.cusdeci.common.datatype.UserInfo UserInfo
        {
            get
            {
                return this.m_objUser;
            }
            set
            {
                this.m_objUser = value;
            }
        }

    }
}
