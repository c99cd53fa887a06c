/*
 * Maintenance window for the company table. It loads rows from the parameter manager into a grid,
 * and each action button works on the grid's current row and then reruns the query so the grid
 * shows stored data again. Adding goes through a separate form and tax-number changes go through
 * an input box. Edit and delete open a GCC_MAIN_CLNP_DB connection themselves and pass it to the
 * manager. Errors are shown in a message box and still lead to the refresh; cancelling a dialog
 * returns before it.
 */
namespace com.obvolor.cusdeci.view
{
    using com.obvolor.cusdeci.common.datatype;
    using com.obvolor.cusdeci.common.interfacedefination;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 公司库维护：公司库（company）的企业列表（Parameter.CompanyQuery），
    /// 添加经 CompyDBAddForm（AddCompany），在表格中修改后保存（edit）、删除（delete）、修改税号（ModifyTaxNo）。
    /// </summary>
    public class CompyDBForm : Form
    {
        private IInitParameter m_objPara;
        private DataGrid dg_Company;
        private Label label1;
        private TextBox tbc_Query;
        private Button btn_Query;
        private Button btn_Add;
        private Button btn_Edit;
        private Button btn_Delete;
        private Button btn_TaxNo;
        private Button btn_Exit;

        public CompyDBForm(IInitParameter Para)
        {
            this.InitializeComponent();
            this.m_objPara = Para;
        }

        /// <summary>
        /// Fetched again on each use through the service chain. It depends on m_objPara, which the
        /// constructor sets.
        /// </summary>
        private IParameterManager Parameter
        {
            get { return this.m_objPara.SystemService.GetBusinessHandler().GetParameterManager(); }
        }

        /// <summary>
        /// 按企业代码或名称（空为全部）查询公司库
        /// </summary>
        private void CompanyQuery()
        {
            try
            {
                // Single quotes are doubled before the text goes into the filter. For input A'B
                // the filter becomes TRADE_CO like 'A''B%' or FULL_CO like '%A''B%', which is a
                // code prefix match or a name substring match. Empty input uses the unfiltered
                // overload.
                string str = this.tbc_Query.Text.Trim().Replace("'", "''");
                DataSet ds = (str == "") ? this.Parameter.CompanyQuery() : this.Parameter.CompanyQuery("TRADE_CO like '" + str + "%' or FULL_CO like '%" + str + "%'");
                // Cells can still be edited in place, but rows can't be added or removed through
                // the grid; the buttons handle that.
                ds.Tables[0].DefaultView.AllowNew = false;
                ds.Tables[0].DefaultView.AllowDelete = false;
                this.dg_Company.DataSource = ds.Tables[0];
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// 表格中的当前企业（已结束编辑），没有为 null
        /// </summary>
        private DataRow CurrentRow()
        {
            // Returns null when nothing is loaded, for example because the query failed, or when
            // the current index is outside the view, such as index 5 in a 5-row view.
            DataTable table = this.dg_Company.DataSource as DataTable;
            if ((table == null) || (this.dg_Company.CurrentRowIndex < 0) || (this.dg_Company.CurrentRowIndex >= table.DefaultView.Count))
            {
                return null;
            }
            // Commits the cell being edited into the DataRow first, so callers read the value just
            // typed. The row is looked up through DefaultView, so the index follows any sorting.
            this.BindingContext[table].EndCurrentEdit();
            return table.DefaultView[this.dg_Company.CurrentRowIndex].Row;
        }

        private void CompyDBForm_Load(object sender, EventArgs e)
        {
            this.CompanyQuery();
        }

        private void btn_Query_Click(object sender, EventArgs e)
        {
            this.CompanyQuery();
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            using (CompyDBAddForm form = new CompyDBAddForm(this.m_objPara))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    this.Parameter.AddCompany(form.Trade_Co, form.Full_Co, form.Taxy_Rg_No);
                }
                catch (Exception exception)
                {
                    MessageBox.Show("公司库添加出错" + exception.Message);
                }
            }
            // Reached after the dialog is disposed, even when AddCompany failed, but not after a
            // cancel.
            this.CompanyQuery();
        }

        /// <summary>
        /// 保存表格中对当前企业的修改
        /// </summary>
        private void btn_Edit_Click(object sender, EventArgs e)
        {
            DataRow row = this.CurrentRow();
            if (row == null)
            {
                return;
            }
            // The code as first loaded is taken from the Original version when there is one, so a
            // code changed in the grid from 1234 to 5678 is sent as old 1234 and new 5678.
            string oldTradeCo = row.HasVersion(DataRowVersion.Original) ? row["企业代码", DataRowVersion.Original].ToString() : row["企业代码"].ToString();
            // Opened here and closed in finally, whether or not edit throws.
            OleDbConnection conn = this.m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.GCC_MAIN_CLNP_DB);
            try
            {
                conn.Open();
                this.Parameter.edit(oldTradeCo, row["企业代码"].ToString(), row["企业名称"].ToString(), row["税务登记号"].ToString(), conn);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            finally
            {
                conn.Close();
            }
            this.CompanyQuery();
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            DataRow row = this.CurrentRow();
            // Returns without a current row or without a Yes answer; short-circuiting skips the
            // question when row is null.
            if ((row == null) || (MessageBox.Show("确定删除企业" + row["企业代码"] + "吗？", "公司库维护", MessageBoxButtons.YesNo) != DialogResult.Yes))
            {
                return;
            }
            OleDbConnection conn = this.m_objPara.SystemService.GetDataAccessManager().GetConnection(ConnType.GCC_MAIN_CLNP_DB);
            try
            {
                conn.Open();
                this.Parameter.delete(row["企业代码"].ToString(), conn);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            finally
            {
                conn.Close();
            }
            this.CompanyQuery();
        }

        private void btn_TaxNo_Click(object sender, EventArgs e)
        {
            DataRow row = this.CurrentRow();
            if (row == null)
            {
                return;
            }
            // The box starts with the current tax number. Cancelling returns before the refresh.
            using (InputBox box = new InputBox("修改税号", "企业" + row["企业代码"] + "的税务登记号:", row["税务登记号"].ToString(), 15))
            {
                if (box.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    this.Parameter.ModifyTaxNo(row["企业代码"].ToString(), box.InputInfo);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }
            this.CompanyQuery();
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tbc_Query = new TextBox();
            this.btn_Query = new Button();
            this.dg_Company = new DataGrid();
            this.btn_Add = new Button();
            this.btn_Edit = new Button();
            this.btn_Delete = new Button();
            this.btn_TaxNo = new Button();
            this.btn_Exit = new Button();
            ((System.ComponentModel.ISupportInitialize)this.dg_Company).BeginInit();
            base.SuspendLayout();
            this.label1.Location = new Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x70, 0x15);
            this.label1.Text = "企业代码或名称:";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.tbc_Query.Location = new Point(0x78, 8);
            this.tbc_Query.Name = "tbc_Query";
            this.tbc_Query.Size = new Size(0xa0, 0x15);
            this.tbc_Query.TabIndex = 0;
            this.btn_Query.Location = new Point(0x120, 7);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.TabIndex = 1;
            this.btn_Query.Text = "查询(&F)";
            this.btn_Query.Click += new EventHandler(this.btn_Query_Click);
            this.dg_Company.CaptionVisible = false;
            this.dg_Company.DataMember = "";
            this.dg_Company.Location = new Point(8, 0x24);
            this.dg_Company.Name = "dg_Company";
            this.dg_Company.PreferredColumnWidth = 0x80;
            this.dg_Company.Size = new Size(0x1c0, 0xf0);
            this.dg_Company.TabIndex = 2;
            this.btn_Add.Location = new Point(8, 0x11c);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.TabIndex = 3;
            this.btn_Add.Text = "添加(&A)";
            this.btn_Add.Click += new EventHandler(this.btn_Add_Click);
            this.btn_Edit.Location = new Point(0x60, 0x11c);
            this.btn_Edit.Name = "btn_Edit";
            this.btn_Edit.TabIndex = 4;
            this.btn_Edit.Text = "修改(&E)";
            this.btn_Edit.Click += new EventHandler(this.btn_Edit_Click);
            this.btn_Delete.Location = new Point(0xb8, 0x11c);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.TabIndex = 5;
            this.btn_Delete.Text = "删除(&D)";
            this.btn_Delete.Click += new EventHandler(this.btn_Delete_Click);
            this.btn_TaxNo.Location = new Point(0x110, 0x11c);
            this.btn_TaxNo.Name = "btn_TaxNo";
            this.btn_TaxNo.TabIndex = 6;
            this.btn_TaxNo.Text = "修改税号(&T)";
            this.btn_TaxNo.Click += new EventHandler(this.btn_TaxNo_Click);
            this.btn_Exit.Location = new Point(0x178, 0x11c);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.TabIndex = 7;
            this.btn_Exit.Text = "退出(&Q)";
            this.btn_Exit.Click += new EventHandler(this.btn_Exit_Click);
            base.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(0x1d0, 0x13c);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.tbc_Query);
            base.Controls.Add(this.btn_Query);
            base.Controls.Add(this.dg_Company);
            base.Controls.Add(this.btn_Add);
            base.Controls.Add(this.btn_Edit);
            base.Controls.Add(this.btn_Delete);
            base.Controls.Add(this.btn_TaxNo);
            base.Controls.Add(this.btn_Exit);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CompyDBForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "公司库维护";
            base.Load += new EventHandler(this.CompyDBForm_Load);
            ((System.ComponentModel.ISupportInitialize)this.dg_Company).EndInit();
            base.ResumeLayout(false);
        }
    }
}
