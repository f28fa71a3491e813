/*
 * Runs a period carry-forward screen over a remote service layer. On load it fills the company
 * combo with companies linked to the current user, then the period combo and its hidden status box
 * for that company. F2 validates both combos and loads grids 1 and 2. F3 sends the ticked grid 2
 * rows to the carry-forward service and, on success, reloads grid 3. F4 calls the reset service.
 * F5 opens form ACAAM07 for the chosen company. The combo texts and the hidden status box are
 * shared state, and the status box is checked before F3 and F4.
 */
using System;
using System.Collections;
using System.Windows.Forms;



namespace AC
{
    /// <summary>
    /// 摘要说明: 会计期结转
    /// </summary>
    public partial class FormACAAP33 : EF.EFForm
    {
        /// <summary>
        /// Maps the debit/credit codes "1" and "2" to display text for grid 3's debit_credit
        /// column; it is filled in the Load handler.
        /// </summary>
        private Hashtable ht_code;
        private EF.EFGroupBox efGroupBox1;
        private EF.EFComboBox cob_company_code;
        private EF.EFLabel efLabel5;
        private EF.EFLabel efLabel2;
        private EF.EFGroupBox efGroupBox2;
        private EF.EFGrid efGrid1;
        private EF.EFComboBox q_account_perd;
        private EF.EFGrid efGrid2;
        private EF.EFTextBox efCOMPANY_CNAME;
        private EF.EFTextBox efACCOUNT_PERD_STATUS;
        private EF.EFGrid efGrid3;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormACAAP33()
        {
            // Cuts grids 1 and 2 down to one row, so no empty data row is shown before the first
            // query.
            InitializeComponent();
            efGrid1.Rows.Count = 1;
            efGrid2.Rows.Count = 1;
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal; null becomes
        /// an empty string, e.g. O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 主查询
        /// </summary>
        private void p_query()
        {
            EI.EIInfo ei = new EI.EIInfo();
            this.Cursor = Cursors.WaitCursor;


            // argName and argVal are matched by index, so both arrays must keep the same length
            // and order.
            string[] argName = new String[] {
                    "company_code",
                    "account_perd"
            };
            string[] argVal = new String[] {
                     cob_company_code.Text.Trim(),
                     q_account_perd.Text.Trim()
            };
            #region 赋值请求参数
            for (int i = 0; i < argName.Length; i++)
            {
                // Column indexes are 1-based, and every value goes into row 1 of the request's
                // single block.
                ei.SetColName(i + 1, argName[i]);
                ei.SetColVal(1, argName[i], argVal[i]);
            }
            #endregion


            // 调用TUXEDO服务  获取信息 查询
            EI.EIInfo retInfo = EI.EITuxedo.CallService("acaam2_inq", ei);

            if (retInfo.sys_info.sqlcode == 0)
            {
                // Block 2 of the reply goes to grid 1 and block 1 goes to grid 2; swapping
                // BlockNow would load each grid with the other's data.
                retInfo.BlockNow = 2;
                retInfo.GetBlockVal(efGrid1);

                retInfo.BlockNow = 1;
                retInfo.GetBlockVal(efGrid2);

                // Ticks column 1 of rows 1..n in grid 2, where n is block 1's row count, so every
                // returned row starts out selected for F3. With 3 rows, rows 1, 2 and 3 get
                // "True".
                for (int i = 0; i < retInfo.blk_info[0].row; i++)
                {
                    efGrid2.SetData(i + 1, 1, "True");
                }
                EFMsgInfo = "查到 " + retInfo.blk_info[0].row + " 条记录!";
            }
            else
            {
                EFMsgInfo = "查询失败!" + retInfo.sys_info.msg;
            }
            this.Cursor = Cursors.Default;
        }
        private void p_query2()
        {
            EI.EIInfo ei = new EI.EIInfo();
            this.Cursor = Cursors.WaitCursor;


            #region 赋值请求参数
            ei.SetColName(1, "company_code");
            ei.SetColVal(1, "company_code", cob_company_code.Text.Trim());
            ei.SetColName(2, "account_perd");
            ei.SetColVal(1, "account_perd", q_account_perd.Text.Trim());
            #endregion

            // 调用TUXEDO服务  获取信息 查询
            EI.EIInfo retInfo = EI.EITuxedo.CallService("acaap33_inq", ei);

            if (retInfo.sys_info.sqlcode == 0)
            {
                retInfo.GetBlockVal(efGrid3);
                EFMsgInfo = "查到 " + retInfo.blk_info[0].row + " 条记录!";

            }
            else
            {
                EFMsgInfo = "查询失败!" + retInfo.sys_info.msg;
            }
            this.Cursor = Cursors.Default;
        }

        private void cob_company_code_EFDropDownEvent(object sender, EventArgs e)
        {
           // The user id is read from the sys_info of a freshly created EIInfo.
           EI.EIInfo i_info=new EI.EIInfo();
           string str_userid=i_info.sys_info.userid; 
           string str_cob_company_code = "select a.company_code as 帐套代码,a.COMPANY_CNAME as 帐套中文名 from  tacaam1 a,tacaamk b where a.company_code = b.company_code and b.user_id = '"+SqlQuote(str_userid)+"'order by a.company_code";
           Class1_sm.下拉列表(str_cob_company_code, cob_company_code, efCOMPANY_CNAME, sender);


           // Runs after the company pick, so the currency lookup for grid 1's currency_kind column
           // matches the company now shown.
           string str_currency_kindname = "select currency_kind as 货币种类 ,currency_cname as 货币中文名称 from tacaam5 where company_code = '" + SqlQuote(cob_company_code.Text) + "' order by currency_kind";
           Class1_sm.acdynsql_Hashtable(str_currency_kindname, efGrid1, "currency_kind");

        }

     
        private void FormACAAP33_EF_DO_F2(object sender, EF.EF_Args e)
        {
            // Both combos must be non-blank before querying; the company is checked first.
            if (cob_company_code.Text.Trim() == "")
            {
                EFMsgInfo = "请选择帐套!";
            }
            else if (q_account_perd.Text.Trim() == "")
            {
                EFMsgInfo = "请选择会计期!";
            }
            else
            {          
            p_query();
            }
        }

        private void FormACAAP33_EF_DO_F3(object sender, EF.EF_Args e)
        {

            // EFChoiceCount counts the ticked rows of grid 2, so at least one must be ticked.
            if (efGrid2.EFChoiceCount == 0)
            {
                EFMsgInfo = "必须选中需要操作的记录!";
                return;
            }

            // "C" in the hidden status box, filled when a period is picked, marks a closed period,
            // and this blocks the carry-forward.
            if (efACCOUNT_PERD_STATUS.Text.Trim() == "C")
            {
                EFMsgInfo = "此会计期已经关闭，请重新选择会计期!";
                return;
            }

            EI.EIInfo ei = new EI.EIInfo();
            // The ticked grid rows form the first block. AddNewBlock then starts a separate block,
            // so company and period do not land among the grid's columns.
            ei.SetBlockVal(efGrid2);
            ei.AddNewBlock();
            ei.SetColName(1, "company_code");
            ei.SetColVal(1, "company_code", cob_company_code.Text.Trim());
            ei.SetColName(2, "account_perd");
            ei.SetColVal(1, "account_perd", q_account_perd.Text.Trim());
            EI.EIInfo retInfo = EI.EITuxedo.CallService("acaa33_jz", ei);

            // Success needs both a zero sqlcode and a zero flag; otherwise the service's message
            // is shown.
            if (retInfo.sys_info.sqlcode == 0 && retInfo.sys_info.flag == 0)
            {
                // Reloads grid 3 only after a successful carry-forward, and sets the success text
                // afterwards so it replaces the query's row-count message.
                p_query2();
                EFMsgInfo = "结转成功!";
            }
            else
            {              
                EFMsgInfo = retInfo.sys_info.msg;
            }
        }


        private void q_account_perd_EFDropDownEvent(object sender, EventArgs e)
        {
            string company_code = cob_company_code.Text.Trim();

            // This query has no ORDER BY, while the Load query sorts periods newest first.
            string sqlstr = "select account_perd as 会计期,account_perd_status as 会计期状态 from tacaam8 where COMPANY_CODE = '" + SqlQuote(company_code) + "'";

            Class1_sm.下拉列表(sqlstr, q_account_perd, efACCOUNT_PERD_STATUS);
        }

        private void FormACAAP33_Load(object sender, EventArgs e)
        {
            var UserId = EF.EF_Args.formUserId.Trim();
            var csjStr =
                @"select company_code as 帐套, company_cname as 帐套名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" +
                SqlQuote(UserId) + "')";
            Class1_sm.初始默认值(csjStr, cob_company_code, efCOMPANY_CNAME, sender);

            var company_code = cob_company_code.Text.Trim();
            // Depends on the company default set just above, since it reads the combo text after
            // 初始默认值 has run.
            var sqlstr = "select account_perd as 会计期,account_perd_status as 会计期状态 from tacaam8 where COMPANY_CODE = '" + SqlQuote(company_code) + "' order by account_perd desc";
            Class1_sm.初始默认值(sqlstr, q_account_perd, efACCOUNT_PERD_STATUS);

            ht_code = new Hashtable();
            ht_code.Add("1", "借");
            ht_code.Add("2", "贷");
            //设置grid 自定义数据显示 
            efGrid3.Cols["debit_credit"].DataMap = ht_code;
        }

        private void FormACAAP33_EF_DO_F5(object sender, EF.EF_Args e)
        {
            string str_company_code = cob_company_code.Text.ToString();
            string str_company_cname = efCOMPANY_CNAME.Text.ToString(); 
            // The first two parameters are blank spaces; the company code and name go third and
            // fourth.
            EFXctlForm("ACAAM07", new object[4]
            { 
              " ",
              " ",
              str_company_code,
              str_company_cname
            });
        }

        private void FormACAAP33_EF_START_FORM_BY_EF(object sender, EF.EF_Args i_args)
        {
            // When another form opens this one, callParams[0] and callParams[1] are read as the
            // company code and name.
            cob_company_code.Text = i_args.callParams[0];
            efCOMPANY_CNAME.Text = i_args.callParams[1];
        }

        private void FormACAAP33_EF_DO_F4(object sender, EF.EF_Args e)
        {
            EI.EIInfo o_ei;
            EI.EIInfo i_ei;
            // Applies the same closed-period guard as F3 before the reset call.
            if (efACCOUNT_PERD_STATUS.Text.Trim() == "C")
            {
                EFMsgInfo = "此会计期已经关闭，请重新选择会计期!";
                return;
            }

            i_ei = new EI.EIInfo();
            i_ei.SetColName(1, "company_code");
            i_ei.SetColVal(1, "company_code", cob_company_code.Text.Trim());
            i_ei.SetColName(2, "account_perd");
            i_ei.SetColVal(1, "account_perd", q_account_perd.Text.Trim());
            o_ei = EI.EITuxedo.CallService("acaa33_reset", i_ei);
           
            // Only the flag is checked here, unlike F3, which also checks sqlcode.
            if (o_ei.sys_info.flag == 0)
                EFMsgInfo = "结转重置成功,会计期为" + q_account_perd.Text.Trim() + "!";
            else
            {
                EFMsgInfo =o_ei.sys_info.msg;
            }

        }
    }
}
