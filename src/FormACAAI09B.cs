using System;
using System.ComponentModel;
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
    public class FormACAAI09B : FormACAAI04B
    {
        // The grid of FormACAAI04B, with the holder columns shown.
        public FormACAAI09B()
        {
            this.efGrid1.ColumnInfo = new ComponentResourceManager(typeof(FormACAAI09B)).GetString("efGrid1.ColumnInfo");
        }

        protected override bool p_query()
        {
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
                    return false;
                }
                row_max = Convert.ToInt32(pi.GetColVal(2, 1, "row_max"));
                row_min = Convert.ToInt32(pi.GetColVal(2, 1, "row_min"));
                for (int r = 1; r <= pi.blk_info[0].Row; r++)
                    p_add_row(pi, r, "debit_credit_start", "debit_credit_end");
                if (pi.blk_info[0].Row < 100)
                    break;
            }
            return true;
        }
    }
}
