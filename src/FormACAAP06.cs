/*
 * Lets the user pick a company code and an accounting period, runs the "acaa01_inq" service on F2,
 * and loads the returned rows into the grid. The company list is filled at load and again on each
 * dropdown from SQL that keeps only companies linked in tacaamk to the current user id. The period
 * list holds only periods with status 'O' for the company currently shown, so a company should be
 * chosen first. A grid click unchecks the check_option of every other row. A double-click opens
 * ACAAP11 with four values taken from the selected row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;

using EF;

namespace AC
{
    public class FormACAAP06 : EFForm
    {
        private EF.EFGroupBox efGroupBox1;
        private EF.EFLabel efLabel5;
        private EF.EFLabel efLabel2;
        private EF.EFGrid efGrid1;
        private EF.EFComboBox cob_company_code;
        private EF.EFTextBox efTextBox1;
        private EF.EFLabel efLabel1;
        private EF.EFGroupBox efGroupBox2;
        private EF.EFComboBox efComboBox1;

        private System.ComponentModel.IContainer components = null;

        public FormACAAP06()
        {
            InitializeComponent();
            // Keeps only row 0, which the loops and the "Rows.Count > 1" test treat as the header,
            // so the grid starts with no data rows.
            this.efGrid1.Rows.Count = 1;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b.
        /// </summary>
        private static string p_sql_text(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void p_query()
        {
            EI.EIInfo mwb_info = new EI.EIInfo();

            this.Cursor = Cursors.WaitCursor;

            //Search condition Send 
            String[] wk_col = { "company_code", "account_perd" };
            // Each value pairs by index with wk_col, and both go into row 1 of the request, with
            // the column names at positions 1 and 2.
            String[] wk_tag = { cob_company_code.Text.Trim(), efComboBox1.Text.Trim() };
            int i;
            for (i = 0; i < wk_col.Length; i++)
            {
                mwb_info.SetColName(i + 1, wk_col[i]);
                mwb_info.SetColVal(1, wk_col[i], wk_tag[i]);
            }

            //Call the transaction program
            EI.EIInfo mwb_info2;
            // The reply comes back as a separate EIInfo, and its sys_info.sqlcode decides which
            // message is shown.
            mwb_info2 = EI.EITuxedo.CallService("acaa01_inq", mwb_info);

            //Results screen print
            if (mwb_info2.sys_info.sqlcode == 0)
            {
                // The message below counts the rows in the first returned block.
                mwb_info2.GetBlockVal(this.efGrid1);
                EFMsgInfo = "查到 " + mwb_info2.blk_info[0].row + " 条记录!";
                ef_args.buttonNow = 1;
            }
            else
            {
                EFMsgInfo = "查询失败!" + mwb_info2.sys_info.msg;
            }
            Cursor = Cursors.Default;
        }

        private void efGrid1_Click(object sender, EventArgs e)
        {
            // Starts at 1 to skip the header row.
            for (int i = 1; i < this.efGrid1.Rows.Count; i++)
            {
                // A cell counts as checked only when its text equals true.ToString(), which is
                // "True".
                if (this.efGrid1[i, "check_option"].ToString() == true.ToString())
                {
                    if (i != this.efGrid1.Row)
                        this.efGrid1[i, "check_option"] = false;
                }
            }
        }

        private void FormACAAP06_EF_DO_F2(object sender, EF_Args e)
        {
            p_query();
        }

        private void cob_company_code_EFDropDownEvent(object sender, EventArgs e)
        {
            EI.EIInfo eiInfo = new EI.EIInfo();
            string sql = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + p_sql_text(eiInfo.sys_info.userid) + "') order by company_code";
            Class1_sm.下拉列表(sql, this.cob_company_code, this.efTextBox1, sender);
        }

        private void efGrid1_DoubleClick(object sender, EventArgs e)
        {
            // The row can only be opened once a company or a period has been entered.
            if ( this.efComboBox1.Text.Trim() == "" && this.cob_company_code.Text.Trim() == "" )
            {
                EFMsgInfo = "请输入查询条件";
                return;
            }

            if (this.efGrid1.Rows.Count > 1)
            {
                // The order of these four strings is the order ACAAP11 receives them in. The first
                // is the first six characters of voucher_date, so that cell must hold at least six
                // characters or Substring throws.
                string[] jsk =
                { 
                    this.efGrid1.GetDataDisplay(this.efGrid1.RowSel, "voucher_date").Substring(0, 6),
                    this.efGrid1.GetDataDisplay(this.efGrid1.RowSel, "company_code"),
                    this.efGrid1.GetDataDisplay(this.efGrid1.RowSel, "voucher_date"),
                    this.efGrid1.GetDataDisplay(this.efGrid1.RowSel, "voucher_no") 
                };

                EFXctlForm("ACAAP11", jsk);
            }
            else
            {
                EFMsgInfo = "无记录";
            }
        }

        private void FormACAAP06_Load(object sender, EventArgs e)
        {
            EI.EIInfo eiInfo = new EI.EIInfo();
            string sql = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + p_sql_text(eiInfo.sys_info.userid) + "') order by company_code";
            // Uses the same user-restricted SQL as the dropdown, so the default comes from the
            // same set of companies.
            Class1_sm.初始默认值(sql, cob_company_code, efTextBox1, sender);
        }

        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            // If no company is chosen, the query compares against an empty code.
            String company_code = this.cob_company_code.Text.Trim();
            string sql = "select ACCOUNT_PERD as 会计期 from  tacaam8 where COMPANY_CODE = '" + p_sql_text(company_code) + "' and ACCOUNT_PERD_STATUS = 'O' ORDER BY account_perd";
            Class1_sm.下拉列表(sql, efComboBox1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP06));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efTextBox1 = new EF.EFTextBox();
            this.efLabel1 = new EF.EFLabel();
            this.cob_company_code = new EF.EFComboBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.efGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efComboBox1);
            this.efGroupBox1.Controls.Add(this.efTextBox1);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.cob_company_code);
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox1.Location = new System.Drawing.Point(12, 41);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(992, 68);
            this.efGroupBox1.TabIndex = 13;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件区";
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(276, 33);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(206, 21);
            this.efTextBox1.TabIndex = 13;
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(205, 37);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(53, 12);
            this.efLabel1.TabIndex = 12;
            this.efLabel1.Text = "中文名称";
            // 
            // cob_company_code
            // 
            this.cob_company_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_company_code.EFCname = "";
            this.cob_company_code.EFDropDown = true;
            this.cob_company_code.FormattingEnabled = true;
            this.cob_company_code.Location = new System.Drawing.Point(67, 33);
            this.cob_company_code.Name = "cob_company_code";
            this.cob_company_code.Size = new System.Drawing.Size(76, 20);
            this.cob_company_code.TabIndex = 11;
            this.cob_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.cob_company_code_EFDropDownEvent);
            // 
            // efLabel5
            // 
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel5.Location = new System.Drawing.Point(24, 33);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(37, 21);
            this.efLabel5.TabIndex = 10;
            this.efLabel5.Text = "帐套";
            this.efLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel2.Location = new System.Drawing.Point(516, 31);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(60, 24);
            this.efLabel2.TabIndex = 4;
            this.efLabel2.Text = "会计期";
            this.efLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efGrid1
            // 
            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 7;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 6;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(16, 32);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(958, 413);
            this.efGrid1.TabIndex = 14;
            this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
            this.efGrid1.DoubleClick += new System.EventHandler(this.efGrid1_DoubleClick);
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.Location = new System.Drawing.Point(12, 126);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(992, 467);
            this.efGroupBox2.TabIndex = 15;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "数据显示区";
            // 
            // efComboBox1
            // 
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = true;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new System.Drawing.Point(583, 32);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(96, 20);
            this.efComboBox1.TabIndex = 14;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // FormACAAP06
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAP06";
            this.Load += new System.EventHandler(this.FormACAAP06_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP06_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.efGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
