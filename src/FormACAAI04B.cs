/*
 * Fills the grid from a three-step service exchange. A first call stages the result and returns
 * create_time and sum_count. Pages are then fetched with a row_num cursor, and a closing call
 * passes the same create_time. Each fetched row goes through p_add_row, which appends a grid row
 * and puts each balance into its debit or credit column. p_query and p_add_row are protected, so
 * FormACAAI09B replaces the query but keeps the row layout and p_view. EFUserRows is the shared
 * state: p_add_row increases it, and the start handler reports it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EF;
using EI;

namespace AC
{
    /// <summary>
    /// 科目余额表（借贷两栏式）: ACAAI04's query with each balance in a debit and a credit column.
    /// ACAAI04's 借贷两栏式 box opens it with the criteria in common_parameter_1..9: ledger,
    /// period from, period to, account code from, account code to, 已过帐 ("0" checked), 外币格式
    /// ("0" shown), account level (4/7/10/13/16) and the view (0 金额, 1 数量, 2 金额数量). The rows
    /// come from ACAAI04's own services (acaai04_inq_t, _t2 by pages of 50, _t3).
    /// </summary>
    public class FormACAAI04B : EF.EFForm
    {
        private System.ComponentModel.IContainer components = null;
        protected EF.EFGrid efGrid1;

        public FormACAAI04B()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAI04B));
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
            // FormACAAI04B
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGrid1);
            this.Name = "FormACAAI04B";
            this.EF_START_FORM_BY_EF += new EF.EFForm.EFFormEvent(this.FormACAAI04B_EF_START_FORM_BY_EF);
            this.Controls.SetChildIndex(this.efGrid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void FormACAAI04B_EF_START_FORM_BY_EF(object sender, EF_Args i_args)
        {
            // common_parameter_7 == "0" means foreign amounts are shown.
            p_view(EF_Args.common_parameter_7 == "0", EF_Args.common_parameter_9);
            // On failure p_query has already put the service message in EFMsgInfo, so the record
            // count is only reported after success.
            if (p_query())
                this.EFMsgInfo = "共查询到" + this.efGrid1.EFUserRows + "条记录！";
        }

        // Adds the query's rows through p_add_row; false, with the service's message shown, when a
        // call fails.
        protected virtual bool p_query()
        {
            // 科目代碼級數 → ACAAI04's sum_flag (13 and 16 both sum by the full code).
            int sum_flag = 4;
            // Any value other than "4", "7" or "10", including an empty one, keeps 4.
            if (EF_Args.common_parameter_8 == "4")
                sum_flag = 1;
            else if (EF_Args.common_parameter_8 == "7")
                sum_flag = 2;
            else if (EF_Args.common_parameter_8 == "10")
                sum_flag = 3;

            EIInfo inBlock = new EIInfo();
            inBlock.SetColName(1, "sum_flag");
            inBlock.SetColVal(1, "sum_flag", sum_flag);
            inBlock.SetColName(2, "company_code");
            inBlock.SetColVal(1, "company_code", EF_Args.common_parameter_1);
            inBlock.SetColName(3, "account_perd_from");
            inBlock.SetColVal(1, "account_perd_from", EF_Args.common_parameter_2);
            inBlock.SetColName(4, "account_perd_to");
            inBlock.SetColVal(1, "account_perd_to", EF_Args.common_parameter_3);
            inBlock.SetColName(5, "account_title_code_from");
            inBlock.SetColVal(1, "account_title_code_from", EF_Args.common_parameter_4);
            inBlock.SetColName(6, "account_title_code_to");
            inBlock.SetColVal(1, "account_title_code_to", EF_Args.common_parameter_5);
            inBlock.SetColName(7, "account_title_level");
            inBlock.SetColVal(1, "account_title_level", EF_Args.common_parameter_8);
            inBlock.SetColName(8, "posting_flag");
            // The 已过帐 flag is passed through as received, "0" when checked.
            inBlock.SetColVal(1, "posting_flag", EF_Args.common_parameter_6);
            inBlock.SetColName(9, "id_flag");
            inBlock.SetColVal(1, "id_flag", 0);
            EIInfo outBlock = EITuxedo.CallService("acaai04_inq_t", inBlock);
            if (outBlock.sys_info.flag != 0)
            {
                this.EFMsgInfo = outBlock.sys_info.msg;
                return false;
            }
            string create_time = outBlock.GetColVal(1, "create_time").Trim();
            string row_num = "0";
            // For example, sum_count 120 gives 3 pages (50, 50, 20), and sum_count 0 gives one
            // page. A count that is an exact multiple of 50 asks for one extra page, which the
            // sqlcode 1403 check ends.
            int pages = int.Parse(outBlock.GetColVal(1, "sum_count").Trim()) / 50 + 1;
            for (int page = 0; page < pages; page++)
            {
                EIInfo pageBlock = new EIInfo();
                pageBlock.SetColName(1, "company_code");
                pageBlock.SetColVal(1, "company_code", EF_Args.common_parameter_1);
                pageBlock.SetColName(2, "create_time");
                pageBlock.SetColVal(1, "create_time", create_time);
                pageBlock.SetColName(3, "row_num");
                // row_num starts at "0". Each reply's row_num is sent back on the next call, so
                // pages must be fetched in order.
                pageBlock.SetColVal(1, "row_num", row_num);
                EIInfo rows = EITuxedo.CallService("acaai04_inq_t2", pageBlock);
                if (rows.sys_info.flag != 0)
                {
                    this.EFMsgInfo = rows.sys_info.msg;
                    return false;
                }
                if (rows.sys_info.sqlcode == 1403)
                    break;
                // The cursor is read from row 1 before the page's rows are added.
                row_num = rows.GetColVal(1, "row_num");
                for (int r = 1; r <= rows.blk_info[0].Row; r++)
                    p_add_row(rows, r, "debit_credit_1", "debit_credit_2");
            }
            EIInfo endBlock = new EIInfo();
            endBlock.SetColName(1, "company_code");
            endBlock.SetColVal(1, "company_code", EF_Args.common_parameter_1);
            endBlock.SetColName(2, "create_time");
            endBlock.SetColVal(1, "create_time", create_time);
            // The reply to this closing call is not checked; p_query returns true once all pages
            // are read.
            EITuxedo.CallService("acaai04_inq_t3", endBlock);
            return true;
        }

        // One result row: a 贷 balance goes to the credit column, any other to the debit column.
        protected void p_add_row(EIInfo rows, int r, string start_dc, string end_dc)
        {
            this.efGrid1.EFUserRows = this.efGrid1.EFUserRows + 1;
            // The new row is numbered by the updated EFUserRows, so rows appear in fetch order
            // from 1.
            int row = this.efGrid1.EFUserRows;
            // These twelve fields are copied by name, so reply field names must match grid column
            // names.
            foreach (string col in new string[] { "account_title_code", "account_title_cname", "id_code", "id_desc", "start_qty", "debit_amt", "debit_amt_foreign", "debit_qty", "credit_amt", "credit_amt_foreign", "credit_qty", "end_qty" })
                this.efGrid1[row, col] = rows.GetColVal(r, col);
            // The caller names the direction fields because the two services differ:
            // debit_credit_1/2 here, debit_credit_start/end in FormACAAI09B. Only one of each
            // debit and credit pair is filled; the other stays empty.
            string start = p_credit(rows.GetColVal(r, start_dc)) ? "start_credit" : "start_debit";
            this.efGrid1[row, start] = rows.GetColVal(r, "start_balance");
            this.efGrid1[row, start + "_foreign"] = rows.GetColVal(r, "start_balance_foreign");
            string end = p_credit(rows.GetColVal(r, end_dc)) ? "end_credit" : "end_debit";
            this.efGrid1[row, end] = rows.GetColVal(r, "end_balance");
            this.efGrid1[row, end + "_foreign"] = rows.GetColVal(r, "end_balance_foreign");
        }

        private static bool p_credit(string debit_credit)
        {
            // Only "贷" or "2" after trimming count as credit. Anything else, such as "借", "1" or
            // "", goes to the debit column.
            return debit_credit.Trim() == "贷" || debit_credit.Trim() == "2";
        }

        // 金额 shows the amounts, 数量 the quantities, 金额数量 both; the foreign amounts only
        // with 外币格式.
        private void p_view(bool foreign, string view)
        {
            foreach (string col in new string[] { "start_debit", "start_credit", "debit_amt", "credit_amt", "end_debit", "end_credit" })
            {
                // For example, view "2" without 外币格式 shows amounts and quantities but hides the
                // foreign columns. A view outside 0 to 2 shows both kinds.
                this.efGrid1.Cols[col].Visible = view != "1";
                this.efGrid1.Cols[col + "_foreign"].Visible = foreign && view != "1";
            }
            foreach (string col in new string[] { "start_qty", "debit_qty", "credit_qty", "end_qty" })
                this.efGrid1.Cols[col].Visible = view != "0";
        }
    }
}
