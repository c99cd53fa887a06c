/*
 * A modal dialog for entering a new company record: a ten-character trade code, a full name, a tax
 * registration number, and an ownership value filled in automatically. Leaving the code box looks
 * up the ownership value through an OleDb query, and leaving the tax box checks it against a digit
 * pattern. The OK button checks the whole record again and sets DialogResult to OK, after which
 * the caller reads the four string properties. The constructor must store the parameter object
 * before any handler runs, because every service lookup goes through it.
 */
namespace com.obvolor.cusdeci.view
{
    using com.obvolor.cusdeci.common.datatype;
    using com.obvolor.cusdeci.common.interfacedefination;
    using com.obvolor.cusdeci.view.utility;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class CompyDBAddForm : Form
    {
        private Button btn_Exit;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Gives access to the business handler and the data access manager used by the handlers
        /// below.
        /// </summary>
        private IInitParameter m_objPara;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private LinkLabel linkLabel2;
        /// <summary>
        /// Disabled, so the user cannot type here; only the trade-code lookup fills it.
        /// </summary>
        private TextBox tbc_Co_Owner;
        private TextBox tbc_Full_Co;
        private TextBox tbc_Taxy_Rg_No;
        private TextBox tbc_Trade_Co;
        private Button tbn_Ok;

        public CompyDBAddForm(IInitParameter Para)
        {
            this.InitializeComponent();
            this.m_objPara = Para;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The duplicate check runs before the length checks. A duplicate sets DialogResult
                // to Cancel, which closes the modal dialog, while the other failures leave it open
                // for correction.
                if (this.m_objPara.SystemService.GetBusinessHandler().GetParameterManager().Judge_Trade_co(this.tbc_Trade_Co.Text))
                {
                    MessageBox.Show("企业代码重复，不能添加");
                    base.DialogResult = DialogResult.Cancel;
                }
                else if (this.tbc_Trade_Co.Text.Length != 10)
                {
                    MessageBox.Show("企业代码必须是10位");
                }
                else if (this.tbc_Full_Co.Text.Length > 30)
                {
                    MessageBox.Show("企业名称长度不能大于30");
                }
                else if (this.tbc_Taxy_Rg_No.Text.Length > 15)
                {
                    MessageBox.Show("税务登记号长度不能超过15");
                }
                else
                {
                    // Only this branch reports success, and the caller then reads the properties.
                    base.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void CompyDBAddForm_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tbc_Trade_Co = new TextBox();
            this.label2 = new Label();
            this.tbc_Full_Co = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.tbc_Taxy_Rg_No = new TextBox();
            this.tbn_Ok = new Button();
            this.btn_Exit = new Button();
            this.linkLabel2 = new LinkLabel();
            this.tbc_Co_Owner = new TextBox();
            base.SuspendLayout();
            this.label1.Location = new Point(8, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x48, 0x15);
            this.label1.TabIndex = 0;
            this.label1.Text = "企业代码:";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.tbc_Trade_Co.Location = new Point(0x58, 6);
            this.tbc_Trade_Co.Name = "tbc_Trade_Co";
            this.tbc_Trade_Co.Size = new Size(120, 0x15);
            this.tbc_Trade_Co.TabIndex = 1;
            this.tbc_Trade_Co.Text = "";
            this.tbc_Trade_Co.Leave += new EventHandler(this.tbc_Trade_Co_Leave);
            this.tbc_Trade_Co.TextChanged += new EventHandler(this.tbc_Trade_Co_TextChanged);
            this.label2.Location = new Point(8, 0x22);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x48, 0x15);
            this.label2.TabIndex = 2;
            this.label2.Text = "企业名称:";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.tbc_Full_Co.Location = new Point(0x58, 0x22);
            this.tbc_Full_Co.Name = "tbc_Full_Co";
            this.tbc_Full_Co.Size = new Size(120, 0x15);
            this.tbc_Full_Co.TabIndex = 3;
            this.tbc_Full_Co.Text = "";
            this.label3.Location = new Point(8, 0x3e);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x48, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "企业性质:";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            this.label4.Location = new Point(8, 0x58);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x48, 0x15);
            this.label4.TabIndex = 6;
            this.label4.Text = "税务登记号:";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            this.tbc_Taxy_Rg_No.Location = new Point(0x58, 0x58);
            this.tbc_Taxy_Rg_No.Name = "tbc_Taxy_Rg_No";
            this.tbc_Taxy_Rg_No.Size = new Size(120, 0x15);
            this.tbc_Taxy_Rg_No.TabIndex = 7;
            this.tbc_Taxy_Rg_No.Text = "";
            this.tbc_Taxy_Rg_No.Leave += new EventHandler(this.tbc_Taxy_Rg_No_Leave);
            this.tbn_Ok.Location = new Point(0xd8, 5);
            this.tbn_Ok.Name = "tbn_Ok";
            this.tbn_Ok.TabIndex = 8;
            this.tbn_Ok.Text = "确定(&O)";
            this.tbn_Ok.Click += new EventHandler(this.button1_Click);
            this.btn_Exit.Location = new Point(0xd8, 0x21);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.TabIndex = 9;
            this.btn_Exit.Text = "退出(&Q)";
            this.btn_Exit.Click += new EventHandler(this.button2_Click);
            this.linkLabel2.Location = new Point(0xe0, 0x40);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new Size(0x34, 0x10);
            this.linkLabel2.TabIndex = 12;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "帮助(&H)";
            this.linkLabel2.TextAlign = ContentAlignment.MiddleCenter;
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.tbc_Co_Owner.Enabled = false;
            this.tbc_Co_Owner.Location = new Point(0x58, 0x3e);
            this.tbc_Co_Owner.Name = "tbc_Co_Owner";
            this.tbc_Co_Owner.Size = new Size(120, 0x15);
            this.tbc_Co_Owner.TabIndex = 0x15;
            this.tbc_Co_Owner.Text = "";
            base.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(0x126, 0x74);
            base.ControlBox = false;
            base.Controls.Add(this.tbc_Co_Owner);
            base.Controls.Add(this.tbc_Taxy_Rg_No);
            base.Controls.Add(this.tbc_Full_Co);
            base.Controls.Add(this.tbc_Trade_Co);
            base.Controls.Add(this.linkLabel2);
            base.Controls.Add(this.btn_Exit);
            base.Controls.Add(this.tbn_Ok);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CompyDBAddForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加公司库";
            base.Load += new EventHandler(this.CompyDBAddForm_Load);
            base.ResumeLayout(false);
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page at the anchor for the add section.
            utility.utility.ShowHelp("公司库维护.htm#添加");
        }

        private void tbc_Taxy_Rg_No_Leave(object sender, EventArgs e)
        {
            // An empty box is accepted; otherwise a failed pattern match moves focus back to the
            // box.
            if ((this.tbc_Taxy_Rg_No.Text != "") && !Constants.digitregex.IsMatch(this.tbc_Taxy_Rg_No.Text))
            {
                MessageBox.Show("税务登记号必须是0-9的数字");
                this.tbc_Taxy_Rg_No.Select();
            }
        }

        private void tbc_Trade_Co_Leave(object sender, EventArgs e)
        {
            // An empty code is skipped here, so the user can leave the box, but the OK button
            // still rejects it by length.
            if (this.tbc_Trade_Co.Text != "")
            {
                if (this.tbc_Trade_Co.Text.Length != 10)
                {
                    MessageBox.Show("企业代码必须是10位");
                    this.tbc_Trade_Co.Select();
                }
                else
                {
                    try
                    {
                        OleDbConnection connection = this.m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.CTF);
                        // The ownership key is the sixth character; for example, the code
                        // 1234567890 gives the key "6".
                        string str = this.tbc_Trade_Co.Text.Substring(5, 1);
                        // OleDb binds parameters by position to the ? placeholder, so the name
                        // given below does not control the binding.
                        string selectCommandText = "select co_ownersh from co_type where co_owner=?";
                        DataSet dataSet = new DataSet();
                        OleDbDataAdapter adapter = new OleDbDataAdapter(selectCommandText, connection);
                        adapter.SelectCommand.Parameters.AddWithValue("co_owner", str);
                        adapter.Fill(dataSet, "co_type");
                        // When no row matches, the ownership box keeps whatever text it had
                        // before.
                        if (dataSet.Tables[0].Rows.Count != 0)
                        {
                            this.tbc_Co_Owner.Text = dataSet.Tables[0].Rows[0]["co_ownersh"].ToString();
                        }
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message);
                    }
                }
            }
        }

        private void tbc_Trade_Co_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each property reads the live text box contents, so values are current only while the
        /// form's controls exist.
        /// </summary>
        public string Co_Owner
        {
            get
            {
                return this.tbc_Co_Owner.Text;
            }
        }

        public string Full_Co
        {
            get
            {
                return this.tbc_Full_Co.Text;
            }
        }

        public string Taxy_Rg_No
        {
            get
            {
                return this.tbc_Taxy_Rg_No.Text;
            }
        }

        public string Trade_Co
        {
            get
            {
                return this.tbc_Trade_Co.Text;
            }
        }
    }
}
