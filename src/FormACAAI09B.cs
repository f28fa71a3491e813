using System;
using System.ComponentModel;
using System.Windows.Forms;
using EF;
using EI;

namespace AC
{
    /// <summary>
    /// 按户号查询科目余额（借贷两栏式）: ACAAI09's query with each balance in a debit and a credit
    /// column. ACAAI09's 借贷两栏式 box opens it with the criteria in common_parameter_1..9: ledger,
    /// period from, period to, account code, holder code (户号), 显示未入帐 ("0" checked), 外币格式
    /// ("0" shown), " " and the view (0 金额, 1 数量, 2 金额数量). The rows come from ACAAI09's
    /// own service (acaai09_inq, by pages of 100; it answers flag 0 on an error).
    /// </summary>
    public class FormACAAI09B : EF.EFForm
    {
        private System.ComponentModel.IContainer components = null;
        private EF.EFGrid efGrid1;

        public FormACAAI09B()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAI09B));
            this.efGrid1 = new EF.EFGrid(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efGrid1
            // 
            this.efGrid1.AllowEditing = false;
            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.EFCols = 22;
            this.efGrid1.EFRows = 1;
            this.efGrid1.EFUserCols = 21;
            this.efGrid1.EFUserRows = 0;
            this.efGrid1.Location = new System.Drawing.Point(16, 50);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 1;
            this.efGrid1.Size = new System.Drawing.Size(984, 580);
            this.efGrid1.TabIndex = 4;
            // 
            // FormACAAI09B
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGrid1);
            this.Name = "FormACAAI09B";
            this.EF_START_FORM_BY_EF += new EF.EFForm.EFFormEvent(this.FormACAAI09B_EF_START_FORM_BY_EF);
            this.Controls.SetChildIndex(this.efGrid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void FormACAAI09B_EF_START_FORM_BY_EF(object sender, EF_Args i_args)
        {
            p_view(EF_Args.common_parameter_7 == "0", EF_Args.common_parameter_9);

            EIInfo po = new EIInfo();
            po.SetColName(1, "company_code");
            po.SetColName(2, "account_perd_from");
            po.SetColName(3, "account_perd_to");
            po.SetColName(4, "id_code");
            po.SetColName(5, "account_title_code");
            po.SetColName(6, "posting_flag");
            po.AddNewBlock();
            po.SetColName(2, 1, "row_max");
            po.SetColName(2, 2, "row_min");
            int row_max = 100;
            int row_min = 1;
            while (true)
            {
                po.SetColVal(1, 1, "company_code", EF_Args.common_parameter_1);
                po.SetColVal(1, 1, "account_perd_from", EF_Args.common_parameter_2);
                po.SetColVal(1, 1, "account_perd_to", EF_Args.common_parameter_3);
                po.SetColVal(1, 1, "id_code", EF_Args.common_parameter_5);
                po.SetColVal(1, 1, "account_title_code", EF_Args.common_parameter_4);
                // ACAAI09 sends 1 for a checked 显示未入帐, but hands "0" over for it.
                po.SetColVal(1, 1, "posting_flag", EF_Args.common_parameter_6 == "0" ? 1 : 0);
                po.SetColVal(2, 1, "row_max", row_max);
                po.SetColVal(2, 1, "row_min", row_min);
                EIInfo pi = EITuxedo.CallService("acaai09_inq", po);
                // A reply without its paging block (no service answered) is an error too.
                if (pi.sys_info.flag == 0 || pi.blk_info.Length < 2)
                {
                    this.EFMsgInfo = pi.sys_info.msg;
                    return;
                }
                row_max = Convert.ToInt32(pi.GetColVal(2, 1, "row_max"));
                row_min = Convert.ToInt32(pi.GetColVal(2, 1, "row_min"));
                for (int r = 1; r <= pi.blk_info[0].Row; r++)
                    p_add_row(pi, r, "debit_credit_start", "debit_credit_end");
                if (pi.blk_info[0].Row < 100)
                    break;
            }
            this.EFMsgInfo = "共查询到" + this.efGrid1.EFUserRows + "条记录！";
        }

        // One result row: a 贷 balance goes to the credit column, any other to the debit column.
        private void p_add_row(EIInfo rows, int r, string start_dc, string end_dc)
        {
            this.efGrid1.EFUserRows = this.efGrid1.EFUserRows + 1;
            int row = this.efGrid1.EFUserRows;
            foreach (string col in new string[] { "account_title_code", "account_title_cname", "id_code", "id_desc", "start_qty", "debit_amt", "debit_amt_foreign", "debit_qty", "credit_amt", "credit_amt_foreign", "credit_qty", "end_qty" })
                this.efGrid1[row, col] = rows.GetColVal(r, col);
            string start = p_credit(rows.GetColVal(r, start_dc)) ? "start_credit" : "start_debit";
            this.efGrid1[row, start] = rows.GetColVal(r, "start_balance");
            this.efGrid1[row, start + "_foreign"] = rows.GetColVal(r, "start_balance_foreign");
            string end = p_credit(rows.GetColVal(r, end_dc)) ? "end_credit" : "end_debit";
            this.efGrid1[row, end] = rows.GetColVal(r, "end_balance");
            this.efGrid1[row, end + "_foreign"] = rows.GetColVal(r, "end_balance_foreign");
        }

        private static bool p_credit(string debit_credit)
        {
            return debit_credit.Trim() == "贷" || debit_credit.Trim() == "2";
        }

        // 金额 shows the amounts, 数量 the quantities, 金额数量 both; the foreign amounts only
        // with 外币格式.
        private void p_view(bool foreign, string view)
        {
            foreach (string col in new string[] { "start_debit", "start_credit", "debit_amt", "credit_amt", "end_debit", "end_credit" })
            {
                this.efGrid1.Cols[col].Visible = view != "1";
                this.efGrid1.Cols[col + "_foreign"].Visible = foreign && view != "1";
            }
            foreach (string col in new string[] { "start_qty", "debit_qty", "credit_qty", "end_qty" })
                this.efGrid1.Cols[col].Visible = view != "0";
        }
    }
}
