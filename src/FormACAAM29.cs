/*
 * Maintains opening balances of accounting titles for a company and an open accounting period,
 * using two grids. The first tab (efGrid1) holds records down to the 户号 level and the second tab
 * (efGrid2) holds records down to the 参号 level. Function keys drive each grid through EF
 * button-bar events. F2 and F8 query. F3/F4/F5 and F9/FA/FB insert, update and delete through the
 * acaam28_* and acaam29_* services, and each successful write re-runs the matching query. PRE_DO
 * handlers unlock or lock the entry fields before a write. Whether the 户号 and 参号 fields can be
 * edited depends on efTextBox3 and efTextBox5, which the title popup behind efButton1 fills.
 * Values reach popup forms through static EF_Args.common_parameter_* fields, and query results
 * reach the message bar through is_msg.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EF;


namespace AC
{
	/// <summary>
	/// InitializeComponent subscribes every event handler below, including Load and the PRE_DO, DO
	/// and CANCEL_DO handler for each function key. None are attached anywhere else, so a new
	/// handler must also be added there.
	/// </summary>
	public class FormACAAM29 : EF.EFForm
	{
		#region 自动产生组件变量
		
		EF.EFGroupBox efGroupBox1;
        /// <summary>
        /// Query-side period combo, read by query_id and query_ref. The entry-side period used by
        /// inserts is efACCOUNT_PERD, a separate control.
        /// </summary>
        EF.EFComboBox ef_ACCOUNT_PERD;
        /// <summary>
        /// Query-side title code, sent as account_title_code by both queries. Inserts instead read
        /// efACCOUNT_TITLE_CODE in the data-entry group box.
        /// </summary>
        EF.EFTextBox ef_ACCOUNT_TITLE_CODE;
        EF.EFLabel efLabel2;
        EF.EFLabel efLabel1;
        EF.EFComboBox efCOMPANY_CODE;
        EF.EFLabel efLabel3;
        EF.EFTextBox efCOMPANY_NAME;
        EF.EFGrid efGrid2;
        /// <summary>
        /// Expansion level with four items: 一级, 二级, 三级 and 全部. Its SelectedIndex is turned into the
        /// account_title_length query parameter.
        /// </summary>
        EF.EFComboBox efComboBox1;
        EF.EFLabel efLabel4;
        EF.EFLabel efLabel11;
        EF.EFTextBox ef_START_QTY;
        EF.EFLabel efLabel14;
        EF.EFTextBox efid_code;
        EF.EFTextBox ef_ACCOUNT_TITLE_CNAME;
        /// <summary>
        /// Entry-side title code, filled by the efButton1 popup. The F3 and F9 inserts refuse to
        /// run while it is blank.
        /// </summary>
        EF.EFTextBox efACCOUNT_TITLE_CODE;
        EF.EFLabel efLabel12;
        EF.EFLabel efLabel8;
        EF.EFTextBox ef_START_BALANCE;
        EF.EFLabel efLabel15;
        EF.EFTextBox ef_START_BALANCE_FOREIGN;
        EF.EFButton efButton1;
        EF.EFLabel efLabel10;
        EF.EFLabel efLabel13;
        /// <summary>
        /// Entry-side period, validated as non-blank by the F3 and F9 inserts before any service
        /// call.
        /// </summary>
        EF.EFComboBox efACCOUNT_PERD;
        /// <summary>
        /// Description paired with efid_code, sent as id_desc. It is editable only while efTextBox3
        /// holds a non-blank value.
        /// </summary>
        EF.EFTextBox efTextBox1;
        /// <summary>
        /// Receives the fourth popup result, as_result[3]. The 户号 popup receives it as
        /// common_parameter_9.
        /// </summary>
        EF.EFTextBox efTextBox2;
        /// <summary>
        /// Receives the third title-popup result, as_result[2]. The PRE_DO handlers test whether it
        /// is blank to decide whether efid_code and efTextBox1 may be edited.
        /// </summary>
        EF.EFTextBox efTextBox3;
        EF.EFLabel efLabel17;
        EF.EFTextBox efref_code;
        EF.EFLabel efLabel18;
        /// <summary>
        /// Description paired with efref_code, sent only by the F9 insert as ref_desc.
        /// </summary>
        EF.EFTextBox efTextBox4;
        EF.EFGroupBox efGroupBox4;
        EF.EFTabControl efTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        EF.EFGrid efGrid1;
        /// <summary>
        /// Receives as_result[4] from the title popup. It gates editing of efref_code and
        /// efTextBox4 the same way efTextBox3 gates the 户号 fields.
        /// </summary>
        EF.EFTextBox efTextBox5;
        /// <summary>
        /// Receives as_result[5] from the title popup. The 参号 popup receives it as
        /// common_parameter_9.
        /// </summary>
        EF.EFTextBox efTextBox6;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

        #region 自己定义的变量
        /// <summary>
        /// Result text from the most recent query_id or query_ref call. F2 and F8 read it, and so
        /// do the F4 and FA cancel handlers.
        /// </summary>
        string is_msg;
        /// <summary>
        /// SQL text listing the companies linked to the current user in tacaamk. The constructor
        /// builds it and Load rebuilds it before handing it to Class1_sm.
        /// </summary>
        public string 帐套;
        public string str;
        /// <summary>
        /// Flag from the most recent insert, update or delete service call. Zero means success and
        /// leads to a refresh of the matching grid.
        /// </summary>
        int info_flag;
        #endregion

        #region 构造函数
		/// <summary>
		/// InitializeComponent must run first because it creates every control and wires the
		/// handlers. Load later overwrites the SQL that Init_dysql_str builds.
		/// </summary>
		public FormACAAM29()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            Init_dysql_str();
		}
        /// <summary>
        /// Builds the company-list SQL from the username held by a fresh EIInfo. The value is
        /// quoted through SqlText before it is placed inside the string literal.
        /// </summary>
        private void Init_dysql_str()
        {
            EI.EIInfo xml_data = new EI.EIInfo();
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"
             + SqlText(xml_data.sys_info.username) + "') order by company_code";
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so O'Brien
        /// becomes O''Brien. A null argument becomes an empty string through
        /// Convert.ToString(object).
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion

        #region FormACAAM18_Load
        /// <summary>
        /// Runs when the form loads. It rebuilds the company SQL from the userid and passes it,
        /// with the company combo and name box, to Class1_sm.初始默认值. It then locks the amount, code
        /// and description fields until a PRE_DO handler unlocks them.
        /// </summary>
        private void FormACAAM18_Load(object sender, System.EventArgs e)
        {
            EI.EIInfo xml_data = new EI.EIInfo();
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"
                + SqlText(xml_data.sys_info.userid) + "') order by company_code";

            Class1_sm.初始默认值(帐套, efCOMPANY_CODE, efCOMPANY_NAME,sender);

            ef_START_BALANCE.ReadOnly = true;
            ef_START_QTY.ReadOnly = true;
            ef_START_BALANCE_FOREIGN.ReadOnly = true;
            efACCOUNT_TITLE_CODE.ReadOnly = true;
            efid_code.ReadOnly = true;
            efref_code.ReadOnly = true;
            efTextBox1.ReadOnly = true;
            efTextBox4.ReadOnly = true;

            // A single space rather than an empty string. Both queries trim it, so the service
            // receives an empty period until the user picks one.
            ef_ACCOUNT_PERD.Text = " ";
            // Index 0 (一级) gives an account_title_length of 4 in the query formula.
            efComboBox1.SelectedIndex = 0;
        }
        #endregion

        #region ef_ACCOUNT_PERD_EFDropDownEvent 会计期别

        /// <summary>
        /// Fills the query-side period list with the distinct periods of the chosen company whose
        /// status is 'O', in period order. The company code is trimmed and quoted first.
        /// </summary>
        private void ef_ACCOUNT_PERD_EFDropDownEvent(object sender, System.EventArgs e)
        {
            string sql = "select DISTINCT ACCOUNT_PERD as 会计期别, ACCOUNT_PERD_STATUS as 状态 from  tacaam8 where COMPANY_CODE  = '"
                + SqlText(efCOMPANY_CODE.Text.Trim()) + "' and account_perd_status = 'O' order by account_perd";
            Class1_sm.下拉列表(sql, ef_ACCOUNT_PERD);
        }
        #endregion

        #region efCOMPANY_CODE_EFDropDownEvent
        /// <summary>
        /// Lists the companies joined to the current userid through tacaamk. Class1_sm.下拉列表
        /// receives both the code combo and the name box, so one choice can fill both.
        /// </summary>
        private void efCOMPANY_CODE_EFDropDownEvent(object sender, System.EventArgs e)
        {
            EI.EIInfo xml_data = new EI.EIInfo();
            string company_code = "select a.company_code as 帐套代码,a.COMPANY_CNAME as 帐套中文名称 from  tacaam1 a,tacaamk b where a.company_code = b.company_code and b.user_id = '"
                + SqlText(xml_data.sys_info.userid) + "' order by a.company_code";
            Class1_sm.下拉列表(company_code, efCOMPANY_CODE, efCOMPANY_NAME, sender);
        }
        #endregion

        #region efACCOUNT_PERD_EFDropDownEvent
        /// <summary>
        /// Runs the same open-period query as the query-side handler, but fills the entry-side
        /// combo used by inserts.
        /// </summary>
        private void efACCOUNT_PERD_EFDropDownEvent(object sender, System.EventArgs e)
        {
            string sql = "select DISTINCT ACCOUNT_PERD as 会计期别, ACCOUNT_PERD_STATUS AS 状态 from  tacaam8 where COMPANY_CODE  = '"
              + SqlText(efCOMPANY_CODE.Text.Trim()) + "' and account_perd_status = 'O' order by account_perd";
            Class1_sm.下拉列表(sql, efACCOUNT_PERD);
        }
        #endregion

        #region 查询总帐表（明细到户号）
        /// <summary>
        /// Queries acaam28_inq for efGrid1 and sets is_msg. Every write handler for grid 1 calls it
        /// after a successful service call to refresh the grid. It restores the default cursor on
        /// each return path.
        /// </summary>
        private void query_id()
        {
            base.EFMsgInfo = "";
            EI.EIInfo xml_data = new EI.EIInfo();
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            //严格按照XML的要求设置KEY和Value值

            xml_data.SetColName(1, "account_perd");//会计期别
            // SetColName's first argument is the column position. Each SetColVal writes row 1, so
            // the request carries one row of four named columns.
            xml_data.SetColVal(1, "account_perd", ef_ACCOUNT_PERD.Text.Trim());
            xml_data.SetColName(2, "company_code");//公司
            xml_data.SetColVal(1, "company_code", efCOMPANY_CODE.Text.Trim());
            xml_data.SetColName(3, "account_title_code");//会计科目代码
            xml_data.SetColVal(1, "account_title_code", ef_ACCOUNT_TITLE_CODE.Text.Trim());
            xml_data.SetColName(4, "account_title_length");//会计科目长度
            // The level index grows the length by 3: 0→4, 1→7, 2→10, and 3 (全部)→13.
            xml_data.SetColVal(1, "account_title_length", efComboBox1.SelectedIndex * 3 + 4);
            //调用COMM函数, 设为同步方式
            EI.EIInfo xmlRe = EI.EITuxedo.CallService("acaam28_inq", xml_data);
            // The grid is loaded from the response before the flag or the row count is checked.
            xmlRe.GetBlockVal(efGrid1);

            // On failure only is_msg is set; nothing is shown here, and is_msg is shown by F2 and
            // by the F4 cancel handler.
            if (xmlRe.sys_info.flag != 0)
            {
                is_msg = xmlRe.sys_info.msg;
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }
            // A successful call that returns no rows stops here with a not-found message. Grid
            // editing and the 户号 fields are then left as they were.
            if (xmlRe.blk_info[0].Row == 0)
            {
                is_msg = "没有查询到记录！";
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }
           
            is_msg = "查询成功，共 " + xmlRe.blk_info[0].row + " 条记录!"; 
            efGrid1.AllowEditing = true;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // The 户号 code and description become editable only after a query that returns rows.
            efid_code.ReadOnly = false;
            efTextBox1.ReadOnly = false;

        }
        #endregion

        #region FormACAAM18_EF_DO_F2
        /// <summary>
        /// F2 runs the grid 1 query and then shows its result text, because query_id itself only
        /// clears the message bar.
        /// </summary>
        private void FormACAAM18_EF_DO_F2(object sender, EF.EF_Args e)
        {
            query_id();
            base.EFMsgInfo = is_msg;
        }
        #endregion

        #region FormACAAM18_EF_PRE_DO_F3
        /// <summary>
        /// Prepares an F3 insert into grid 1. It unlocks the amounts and the entry title code, and
        /// disables the 参号 fields because the acaam28_ins request carries no ref_code. The 户号
        /// fields open only when efTextBox3 is neither empty nor a single space. Any other text,
        /// even two spaces, counts as filled.
        /// </summary>
        private void FormACAAM18_EF_PRE_DO_F3(object sender, EF.EF_Args e)
        {
            ef_START_BALANCE.ReadOnly = false;
            ef_START_QTY.ReadOnly = false;
            ef_START_BALANCE_FOREIGN.ReadOnly = false;
            efACCOUNT_TITLE_CODE.ReadOnly = false;
            efref_code.Enabled = false;
            efTextBox4.Enabled = false;
    

            if (efTextBox3.Text == "" || efTextBox3.Text == " ")
            {
                efid_code.ReadOnly = true;
                efTextBox1.ReadOnly = true;
            }
            else
            {
                efid_code.ReadOnly = false;
                efTextBox1.ReadOnly = false;
            }
            efGrid1.EFAllowMenuNew = true;
        }
        #endregion

        #region FormACAAM18_EF_DO_F3
        /// <summary>
        /// Inserts one record through acaam28_ins after checking that the entry title code and
        /// period are not blank. A failed check returns before any service call, with
        /// buttonStatusHold set, as a failed insert also does.
        /// </summary>
        private void FormACAAM18_EF_DO_F3(object sender, EF.EF_Args e)
        {
            base.EFMsgInfo = "";
            if (efACCOUNT_TITLE_CODE.Text.Trim() == "")
            {
                base.EFMsgInfo = "请输入会计科目代码!";
                ef_args.buttonStatusHold = true;
                return;
            }
            if (efACCOUNT_PERD.Text.Trim() == "")
            {
                base.EFMsgInfo = "请输入会计期别!";
                ef_args.buttonStatusHold = true;
                return;
            }

            EI.EIInfo xml_data = new EI.EIInfo();
                          //给blk块中的每个列赋值
            xml_data.SetColName(1,"start_balance");
            // A blank amount is sent as 0.0. Any other text goes through double.Parse under the
            // current culture, and text that is not a number throws FormatException before the
            // service call. For example, "1200.50" becomes 1200.5.
            xml_data.SetColVal(1,"start_balance",ef_START_BALANCE.Text.Trim() == "" ? 0.0:double.Parse(ef_START_BALANCE.Text.Trim()));

            xml_data.SetColName(2,"start_qty");
            xml_data.SetColVal(1,"start_qty",ef_START_QTY.Text.Trim() == "" ? 0.0: double.Parse(ef_START_QTY.Text.Trim()));

            xml_data.SetColName(3,"start_balance_foreign");
            xml_data.SetColVal(1,"start_balance_foreign",ef_START_BALANCE_FOREIGN.Text.Trim() == "" ? 0.0: double.Parse(ef_START_BALANCE_FOREIGN.Text.Trim()));

            xml_data.SetColName(4,"account_title_code");
            xml_data.SetColVal(1,"account_title_code",efACCOUNT_TITLE_CODE.Text.Trim());

            xml_data.SetColName(5, "account_title_cname");
            xml_data.SetColVal(1, "account_title_cname", ef_ACCOUNT_TITLE_CNAME.Text.Trim());

            xml_data.SetColName(6,"id_code");
            xml_data.SetColVal(1,"id_code",efid_code.Text.Trim());

            xml_data.SetColName(7,"account_perd");
            xml_data.SetColVal(1,"account_perd",efACCOUNT_PERD.Text.Trim());

            xml_data.SetColName(8,"company_code");
            xml_data.SetColVal(1,"company_code",efCOMPANY_CODE.Text.Trim());

            xml_data.SetColName(9, "id_desc");
            xml_data.SetColVal(1, "id_desc",  efTextBox1.Text.Trim());

               //调用COMM函数, 设为同步方式
            EI.EIInfo xmlRe = EI.EITuxedo.CallService("acaam28_ins", xml_data);
            info_flag = xmlRe.sys_info.flag;
               //判断是否成功
            if (info_flag == 0)
            {
                // Refreshes grid 1 first and then replaces the query's message with the insert
                // success text.
                query_id();
                base.EFMsgInfo = "新增成功！";
            } 
            else 
            {
                base.EFMsgInfo = "新增失败！[" + xmlRe.sys_info.msg + "]";
                ef_args.buttonStatusHold = true;
            }

        }
        #endregion

        #region FormACAAM18_EF_CANCEL_DO_F3
        /// <summary>
        /// Leaving insert mode turns off the grid's new-row menu that PRE_DO_F3 switched on.
        /// </summary>
        private void FormACAAM18_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
        {
            ef_args.buttonStatusHold = false;
            efGrid1.AllowEditing = true;
            efGrid1.EFAllowMenuNew = false;
        }
        #endregion

        #region FormACAAM18_EF_PRE_DO_F4
        /// <summary>
        /// Prepares an F4 update on grid 1. It switches off the grid's new, choice and choice-all
        /// menu items and unlocks the entry fields. The 户号 fields again depend on efTextBox3, and
        /// the 参号 fields are disabled.
        /// </summary>
        private void FormACAAM18_EF_PRE_DO_F4(object sender, EF.EF_Args e)
        {
            
            efGrid1.EFAllowMenuNew = false;
            efGrid1.EFAllowMenuChoice = false;
            efGrid1.EFAllowMenuChoiceAll = false;
       
            ef_START_BALANCE.ReadOnly = false;
            ef_START_QTY.ReadOnly = false;
            ef_START_BALANCE_FOREIGN.ReadOnly = false;
            efACCOUNT_TITLE_CODE.ReadOnly = false;
            if (efTextBox3.Text == "" || efTextBox3.Text == " ")
            {
                efid_code.ReadOnly = true;
                efTextBox1.ReadOnly = true;
            }
            else
            {
                efid_code.ReadOnly = false;
                efTextBox1.ReadOnly = false;
            }

            efref_code.Enabled = false;
            efTextBox4.Enabled = false;

        }
        #endregion

        #region FormACAAM18_EF_DO_F4
        /// <summary>
        /// Updates grid 1 through acaam28_upd. It refuses to call the service when EFChoiceCount is
        /// zero.
        /// </summary>
        private void FormACAAM18_EF_DO_F4(object sender, EF.EF_Args e)
        {
            base.EFMsgInfo = "";
            if (efGrid1.EFChoiceCount == 0) 
            {
                base.EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
            }
            else 
            {
                EI.EIInfo xml_data = new EI.EIInfo();
                // The grid itself is handed to SetBlockVal, so the request is built from the
                // grid's contents rather than from the entry fields.
                xml_data.SetBlockVal(efGrid1);
                //调用COMM函数, 设为同步方式
                EI.EIInfo xmlRe = EI.EITuxedo.CallService("acaam28_upd", xml_data);
                info_flag = xmlRe.sys_info.flag;
                if (info_flag == 0)
                {
                    query_id();
                    ef_args.buttonStatusHold = false;
                    base.EFMsgInfo = "修改成功！";
                    efGrid1.AllowEditing = true;
                }
                else
                {
                    // Failure text here shows sys_info.sqlcode, while the insert and delete
                    // handlers show sys_info.msg.
                    base.EFMsgInfo = "修改失败" + xmlRe.sys_info.sqlcode;
                    ef_args.buttonStatusHold = true;
                }
            }
        }
        #endregion

        #region FormACAAM18_EF_CANCEL_DO_F4
        /// <summary>
        /// Prefixes the last query result with 重新, so after a query that found 3 rows the bar reads
        /// 重新查询成功，共 3 条记录!.
        /// </summary>
        private void FormACAAM18_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
        {
            base.EFMsgInfo = "重新" + is_msg;
            efGrid1.AllowEditing = true;
            ef_args.buttonStatusHold = false;
        }
        #endregion

        #region FormACAAM18_EF_PRE_DO_F5
        /// <summary>
        /// Prepares an F5 delete on grid 1. It shows the check_option column, locks the amount and
        /// title fields and switches off the new-row menu. The 户号 fields' final state still follows
        /// efTextBox3.
        /// </summary>
        private void FormACAAM18_EF_PRE_DO_F5(object sender, EF.EF_Args e)
        {
            efGrid1.Cols["check_option"].Visible = true;
            ef_START_BALANCE.ReadOnly = true;
            ef_START_QTY.ReadOnly = true;
            ef_START_BALANCE_FOREIGN.ReadOnly = true;
            efACCOUNT_TITLE_CODE.ReadOnly = true;
            efid_code.ReadOnly = true;
            efGrid1.EFAllowMenuNew = false;

            if (efTextBox3.Text == "" || efTextBox3.Text == " ")
            {
                efid_code.ReadOnly = true;
                efTextBox1.ReadOnly = true;
            }
            else
            {
                efid_code.ReadOnly = false;
                efTextBox1.ReadOnly = false;
            }

            efref_code.Enabled = false;
            efTextBox4.Enabled = false;
        }
        #endregion
			
        #region FormACAAM18_EF_DO_F5
        /// <summary>
        /// Sends grid 1 to acaam28_del through SetBlockVal. On success it refreshes the grid and
        /// shows the delete text, and otherwise it shows the service message.
        /// </summary>
        private void FormACAAM18_EF_DO_F5(object sender, EF.EF_Args e)
        {
            base.EFMsgInfo = "";
            EI.EIInfo xml_data = new EI.EIInfo();
            xml_data.SetBlockVal(efGrid1);
            //调用COMM函数, 设为同步方式
            EI.EIInfo xmlRe = EI.EITuxedo.CallService("acaam28_del", xml_data);
            info_flag = xmlRe.sys_info.flag;
            if (info_flag == 0) 
            {
                query_id();
                base.EFMsgInfo = "删除成功！";
            } 
            else 
            {
                base.EFMsgInfo = xmlRe.sys_info.msg;
            }

        }
        #endregion

        #region FormACAAM18_EF_CANCEL_DO_F5
        /// <summary>
        /// Cancelling the delete re-enables grid editing and clears buttonStatusHold, leaving the
        /// message bar unchanged.
        /// </summary>
        private void FormACAAM18_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
        {
            efGrid1.AllowEditing = true;
            ef_args.buttonStatusHold = false;
        }
        #endregion


        #region 查询总帐表(明细到参号)
        /// <summary>
        /// Queries acaam29_inq for efGrid2 with the same four parameters and length formula as
        /// query_id. Unlike query_id, a successful result does not unlock the 户号 fields.
        /// </summary>
        private void query_ref()
        {
            base.EFMsgInfo = "";
            EI.EIInfo xml_data = new EI.EIInfo();
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            //严格按照XML的要求设置KEY和Value值

            xml_data.SetColName(1, "account_perd");//会计期别
            xml_data.SetColVal(1, "account_perd", ef_ACCOUNT_PERD.Text.Trim());
            xml_data.SetColName(2, "company_code");//公司
            xml_data.SetColVal(1, "company_code", efCOMPANY_CODE.Text.Trim());
            xml_data.SetColName(3, "account_title_code");//会计科目代码
            xml_data.SetColVal(1, "account_title_code", ef_ACCOUNT_TITLE_CODE.Text.Trim());
            xml_data.SetColName(4, "account_title_length");//会计科目长度
            xml_data.SetColVal(1, "account_title_length", efComboBox1.SelectedIndex * 3 + 4);
            //调用COMM函数, 设为同步方式
            EI.EIInfo xmlRe = EI.EITuxedo.CallService("acaam29_inq", xml_data);
            xmlRe.GetBlockVal(efGrid2);

            if (xmlRe.sys_info.flag != 0)
            {
                is_msg = xmlRe.sys_info.msg;
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }
            if (xmlRe.blk_info[0].Row == 0)
            {
                is_msg = "没有查询到记录！";
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }

            is_msg = "查询成功，共 " + xmlRe.blk_info[0].row + " 条记录!";
            efGrid2.AllowEditing = true;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion

        #region FormACAAM29_EF_DO_F8
        /// <summary>
        /// F8 runs the grid 2 query and then shows its result text.
        /// </summary>
        private void FormACAAM29_EF_DO_F8(object sender, EF.EF_Args e)
        {
            query_ref();
            base.EFMsgInfo = is_msg;
        }
        #endregion

        #region FormACAAM29_EF_PRE_DO_F9
        /// <summary>
        /// Prepares an F9 insert into grid 2. It enables the 参号 fields, which the grid 1 handlers
        /// disable. They become writable only when efTextBox5 is neither empty nor a single space,
        /// and the 户号 fields follow efTextBox3 as before.
        /// </summary>
        private void FormACAAM29_EF_PRE_DO_F9(object sender, EF.EF_Args e)
        {
            ef_START_BALANCE.ReadOnly = false;
            ef_START_QTY.ReadOnly = false;
            ef_START_BALANCE_FOREIGN.ReadOnly = false;
            efACCOUNT_TITLE_CODE.ReadOnly = false;

            efGrid2.EFAllowMenuNew = true;

            if (efTextBox3.Text == "" || efTextBox3.Text == " ")
            {
                efid_code.ReadOnly = true;
                efTextBox1.ReadOnly = true;
            }
            else
            {
                efid_code.ReadOnly = false;
                efTextBox1.ReadOnly = false;
            }

            efref_code.Enabled = true;
            efTextBox4.Enabled = true;

            if (efTextBox5.Text == "" || efTextBox5.Text == " ")
            {
                efref_code.ReadOnly = true;
                efTextBox4.ReadOnly = true;
            }
            else
            {
                efref_code.ReadOnly = false;
                efTextBox4.ReadOnly = false;
            }
        
        }
        #endregion

        #region FormACAAM29_EF_DO_F9
        /// <summary>
        /// Inserts through acaam29_ins with the same blank checks and number parsing as the F3
        /// insert. The request adds ref_code and ref_desc, for eleven columns in row 1.
        /// </summary>
        private void FormACAAM29_EF_DO_F9(object sender, EF.EF_Args e)
        {
            base.EFMsgInfo = "";
            if (efACCOUNT_TITLE_CODE.Text.Trim() == "")
            {
                base.EFMsgInfo = "请输入会计科目代码!";
                ef_args.buttonStatusHold = true;
                return;
            }
            if (efACCOUNT_PERD.Text.Trim() == "")
            {
                base.EFMsgInfo = "请输入会计期别!";
                ef_args.buttonStatusHold = true;
                return;
            }

            EI.EIInfo xml_data = new EI.EIInfo();
                          //给blk块中的每个列赋值
            xml_data.SetColName(1,"start_balance");
            xml_data.SetColVal(1,"start_balance",ef_START_BALANCE.Text.Trim() == "" ? 0.0:double.Parse(ef_START_BALANCE.Text.Trim()));

            xml_data.SetColName(2,"start_qty");
            xml_data.SetColVal(1,"start_qty",ef_START_QTY.Text.Trim() == "" ? 0.0: double.Parse(ef_START_QTY.Text.Trim()));

            xml_data.SetColName(3,"start_balance_foreign");
            xml_data.SetColVal(1,"start_balance_foreign",ef_START_BALANCE_FOREIGN.Text.Trim() == "" ? 0.0: double.Parse(ef_START_BALANCE_FOREIGN.Text.Trim()));

            xml_data.SetColName(4,"account_title_code");
            xml_data.SetColVal(1,"account_title_code",efACCOUNT_TITLE_CODE.Text.Trim());

            xml_data.SetColName(5, "account_title_cname");
            xml_data.SetColVal(1, "account_title_cname", ef_ACCOUNT_TITLE_CNAME.Text.Trim());

            xml_data.SetColName(6,"id_code");
            xml_data.SetColVal(1,"id_code",efid_code.Text.Trim());

            xml_data.SetColName(7, "ref_code");
            xml_data.SetColVal(1, "ref_code", efref_code.Text.Trim());

            xml_data.SetColName(8,"account_perd");
            xml_data.SetColVal(1,"account_perd",efACCOUNT_PERD.Text.Trim());

            xml_data.SetColName(9,"company_code");
            xml_data.SetColVal(1,"company_code",efCOMPANY_CODE.Text.Trim());

            xml_data.SetColName(10, "id_desc");
            xml_data.SetColVal(1, "id_desc", efTextBox1.Text.Trim());

            xml_data.SetColName(11, "ref_desc");
            xml_data.SetColVal(1, "ref_desc", efTextBox4.Text.Trim());
            //调用COMM函数, 设为同步方式
            EI.EIInfo xmlRe = EI.EITuxedo.CallService("acaam29_ins", xml_data);
            info_flag = xmlRe.sys_info.flag;
            //判断是否成功
            if (info_flag == 0)
            {
                // Refreshes grid 2 before setting the success text, so the query's own message is
                // overwritten.
                query_ref();
                base.EFMsgInfo = "新增成功！";
            }
            else
            {
                base.EFMsgInfo = "新增失败！[" + xmlRe.sys_info.msg + "]";
                ef_args.buttonStatusHold = true;
            }
        
        }
        #endregion

        #region FormACAAM29_EF_CANCEL_DO_F9
        /// <summary>
        /// Leaving insert mode for grid 2 clears buttonStatusHold, re-enables editing and turns off
        /// the new-row menu.
        /// </summary>
        private void FormACAAM29_EF_CANCEL_DO_F9(object sender, EF.EF_Args e)
        {
            ef_args.buttonStatusHold = false;
            efGrid2.AllowEditing = true;
            efGrid2.EFAllowMenuNew = false;
        }
        #endregion

        #region FormACAAM29_EF_PRE_DO_FA
        /// <summary>
        /// Prepares an FA update on grid 2 by switching off the grid's new, choice and choice-all
        /// menu items. It unlocks the entry fields and gates the 户号 and 参号 fields on efTextBox3 and
        /// efTextBox5.
        /// </summary>
        private void FormACAAM29_EF_PRE_DO_FA(object sender, EF.EF_Args e)
        {
            efGrid2.EFAllowMenuNew = false;
            efGrid2.EFAllowMenuChoice = false;
            efGrid2.EFAllowMenuChoiceAll = false;

            ef_START_BALANCE.ReadOnly = false;
            ef_START_QTY.ReadOnly = false;
            ef_START_BALANCE_FOREIGN.ReadOnly = false;
            efACCOUNT_TITLE_CODE.ReadOnly = false;
            if (efTextBox3.Text == "" || efTextBox3.Text == " ")
            {
                efid_code.ReadOnly = true;
                efTextBox1.ReadOnly = true;
            }
            else
            {
                efid_code.ReadOnly = false;
                efTextBox1.ReadOnly = false;
            }

            if (efTextBox5.Text == "" || efTextBox5.Text == " ")
            {
                efref_code.ReadOnly = true;
                efTextBox4.ReadOnly = true;
            }
            else
            {
                efref_code.ReadOnly = false;
                efTextBox4.ReadOnly = false;
            }

        }
        #endregion

        #region FormACAAM29_EF_DO_FA
        /// <summary>
        /// Updates grid 2 through acaam29_upd and refuses when EFChoiceCount is zero. Failure text
        /// shows sys_info.sqlcode.
        /// </summary>
        private void FormACAAM29_EF_DO_FA(object sender, EF.EF_Args e)
        {
            base.EFMsgInfo = "";
            if (efGrid2.EFChoiceCount == 0)
            {
                base.EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
            }
            else
            {
                EI.EIInfo xml_data = new EI.EIInfo();
                xml_data.SetBlockVal(efGrid2);
                //调用COMM函数, 设为同步方式
                EI.EIInfo xmlRe = EI.EITuxedo.CallService("acaam29_upd", xml_data);
                info_flag = xmlRe.sys_info.flag;
                if (info_flag == 0)
                {
                    query_ref();
                    ef_args.buttonStatusHold = false;
                    base.EFMsgInfo = "修改成功！";
                    efGrid2.AllowEditing = true;
                }
                else
                {
                    base.EFMsgInfo = "修改失败" + xmlRe.sys_info.sqlcode;
                    ef_args.buttonStatusHold = true;
                }
            }
        }
        #endregion

        #region FormACAAM29_EF_CANCEL_DO_FA
        /// <summary>
        /// Shows the last query message prefixed with 重新 and releases the button hold.
        /// </summary>
        private void FormACAAM29_EF_CANCEL_DO_FA(object sender, EF.EF_Args e)
        {
            base.EFMsgInfo = "重新" + is_msg;
            efGrid2.AllowEditing = true;
            ef_args.buttonStatusHold = false;
        }
        #endregion

        #region FormACAAM29_EF_PRE_DO_FB
        /// <summary>
        /// Prepares an FB delete on grid 2 by showing its check_option column and locking the
        /// amount and title fields. The 户号 and 参号 fields end up following efTextBox3 and
        /// efTextBox5.
        /// </summary>
        private void FormACAAM29_EF_PRE_DO_FB(object sender, EF.EF_Args e)
        {
            efGrid2.Cols["check_option"].Visible = true;
            ef_START_BALANCE.ReadOnly = true;
            ef_START_QTY.ReadOnly = true;
            ef_START_BALANCE_FOREIGN.ReadOnly = true;
            efACCOUNT_TITLE_CODE.ReadOnly = true;
            efid_code.ReadOnly = true;
            efGrid2.EFAllowMenuNew = false;

            if (efTextBox3.Text == "" || efTextBox3.Text == " ")
            {
                efid_code.ReadOnly = true;
                efTextBox1.ReadOnly = true;
            }
            else
            {
                efid_code.ReadOnly = false;
                efTextBox1.ReadOnly = false;
            }

            if (efTextBox5.Text == "" || efTextBox5.Text == " ")
            {
                efref_code.ReadOnly = true;
                efTextBox4.ReadOnly = true;
            }
            else
            {
                efref_code.ReadOnly = false;
                efTextBox4.ReadOnly = false;
            }
        }
        #endregion

        #region FormACAAM29_EF_DO_FB
        /// <summary>
        /// Sends grid 2 to acaam29_del. On success it refreshes through query_ref, and otherwise it
        /// shows the service message.
        /// </summary>
        private void FormACAAM29_EF_DO_FB(object sender, EF.EF_Args e)
        {
            base.EFMsgInfo = "";
            EI.EIInfo xml_data = new EI.EIInfo();
            xml_data.SetBlockVal(efGrid2);
            //调用COMM函数, 设为同步方式
            EI.EIInfo xmlRe = EI.EITuxedo.CallService("acaam29_del", xml_data);
            info_flag = xmlRe.sys_info.flag;
            if (info_flag == 0)
            {
                query_ref();
                base.EFMsgInfo = "删除成功！";
            }
            else
            {
                base.EFMsgInfo = xmlRe.sys_info.msg;
            }

        }
        #endregion

        #region FormACAAM29_EF_CANCEL_DO_FB
        /// <summary>
        /// Cancelling the grid 2 delete re-enables editing and clears buttonStatusHold.
        /// </summary>
        private void FormACAAM29_EF_CANCEL_DO_FB(object sender, EF.EF_Args e)
        {
            efGrid2.AllowEditing = true;
            ef_args.buttonStatusHold = false;
        }
        #endregion

        #region efButton1_Click
        /// <summary>
        /// Opens FormACAAPOPX modally with the company code in common_parameter_6 and the entry
        /// title code in common_parameter_7. These are static fields, so the popup reads them
        /// rather than receiving arguments. Six returned values fill the title code, title name and
        /// the four hidden gate boxes.
        /// </summary>
        private void efButton1_Click(object sender, System.EventArgs e)
        {
            string[] as_result = new string[6]{" ", " ", " ", " ", " ", " "};
            FormACAAPOPX form24 = new FormACAAPOPX();
            //将参数传送子窗口
            EF.EF_Args.common_parameter_6 = " ";
            EF.EF_Args.common_parameter_6 = efCOMPANY_CODE.Text.ToString();

            EF.EF_Args.common_parameter_7 = " ";
            EF.EF_Args.common_parameter_7 = efACCOUNT_TITLE_CODE.Text.ToString();

            form24.ShowDialog();
            //子窗口返回值
            as_result = form24.Get_result();
            efACCOUNT_TITLE_CODE.Text = as_result[0];
            ef_ACCOUNT_TITLE_CNAME.Text = as_result[1];
            efTextBox3.Text = as_result[2];
            efTextBox2.Text = as_result[3];
            efTextBox5.Text = as_result[4];
            efTextBox6.Text = as_result[5];

            // Tests the returned value directly. It is the same text just written to efTextBox3,
            // so this matches the PRE_DO handlers' test.
            if (as_result[2] == "" || as_result[2] == " ")
            {
                efid_code.ReadOnly = true;
                efTextBox1.ReadOnly = true;
            }
            else
            {
                efid_code.ReadOnly = false;
                efTextBox1.ReadOnly = false;
            }

            // An empty or single-space fifth value locks the 参号 code and description, and any
            // other value unlocks them.
            if (as_result[4] == "" || as_result[4] == " ")
            {
                efref_code.ReadOnly = true;
                efTextBox4.ReadOnly = true;
            }
            else
            {
                efref_code.ReadOnly = false;
                efTextBox4.ReadOnly = false;
            }


        }
        #endregion efButton1_Click

        #region efid_code_DoubleClick
        /// <summary>
        /// Opens the 户号 popup, FormACAAPOPY, with the company code and the two title-popup values
        /// held in efTextBox3 and efTextBox2. The first two results become the 户号 code and its
        /// description.
        /// </summary>
        private void efid_code_DoubleClick(object sender, System.EventArgs e)
        {
            string[] as_result = new string[2] { " ", " " };
            FormACAAPOPY form24 = new FormACAAPOPY();
            //将参数传送子窗口
            EF.EF_Args.common_parameter_6 = " ";
            EF.EF_Args.common_parameter_6 = efCOMPANY_CODE.Text.ToString();

            EF.EF_Args.common_parameter_8 = " ";
            EF.EF_Args.common_parameter_8 = efTextBox3.Text;

            EF.EF_Args.common_parameter_9 = " ";
            EF.EF_Args.common_parameter_9 = efTextBox2.Text;           

            form24.ShowDialog();
            //子窗口返回值
            as_result = form24.Get_result();
            efid_code.Text = as_result[0];
            efTextBox1.Text = as_result[1];
    
        }
        #endregion efid_code_DoubleClick

        #region ef_ACCOUNT_TITLE_CODE_DoubleClick
        /// <summary>
        /// Opens the same title popup as efButton1 but sets only common_parameter_6. It copies just
        /// the first result into the query-side title code.
        /// </summary>
        private void ef_ACCOUNT_TITLE_CODE_DoubleClick(object sender, System.EventArgs e)
        {
            string[] as_result = new string[6] { " ", " ", " ", " ", " ", " " };
            FormACAAPOPX form24 = new FormACAAPOPX();
            //将参数传送子窗口
            EF.EF_Args.common_parameter_6 = " ";
            EF.EF_Args.common_parameter_6 = efCOMPANY_CODE.Text.ToString();

            form24.ShowDialog();
            //子窗口返回值
            as_result = form24.Get_result();
            ef_ACCOUNT_TITLE_CODE.Text = as_result[0];
        }
        #endregion ef_ACCOUNT_TITLE_CODE_DoubleClick

        #region efref_code_DoubleClick
        /// <summary>
        /// Opens the 参号 popup, FormACAAPOPZ, with the company code, efTextBox5 and efTextBox6. It
        /// fills the 参号 code and its description from the first two results.
        /// </summary>
        private void efref_code_DoubleClick(object sender, System.EventArgs e)
        {
            string[] as_result = new string[2] { " ", " " };
            FormACAAPOPZ form24 = new FormACAAPOPZ();
            //将参数传送子窗口
            EF.EF_Args.common_parameter_6 = " ";
            EF.EF_Args.common_parameter_6 = efCOMPANY_CODE.Text.ToString();

            EF.EF_Args.common_parameter_8 = " ";
            EF.EF_Args.common_parameter_8 = efTextBox5.Text.ToString();

            EF.EF_Args.common_parameter_9 = " ";
            EF.EF_Args.common_parameter_9 = efTextBox6.Text.ToString();           

            form24.ShowDialog();
            //子窗口返回值
            as_result = form24.Get_result();
            efref_code.Text = as_result[0];
            efTextBox4.Text = as_result[1];


        }
        #endregion efref_code_DoubleClick

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components in the designer container are disposed only on an explicit
			// Dispose. The base form is disposed in both cases.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);		}


		#region Designer generated code
		/// <summary>
		/// Required method for grid attributes.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM29));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efLabel11 = new EF.EFLabel();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.ef_ACCOUNT_PERD = new EF.EFComboBox(this.components);
            this.ef_ACCOUNT_TITLE_CODE = new EF.EFTextBox();
            this.efLabel2 = new EF.EFLabel();
            this.efLabel1 = new EF.EFLabel();
            this.efCOMPANY_CODE = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efCOMPANY_NAME = new EF.EFTextBox();
            this.efGrid2 = new EF.EFGrid(this.components);
            this.ef_START_QTY = new EF.EFTextBox();
            this.efLabel14 = new EF.EFLabel();
            this.efid_code = new EF.EFTextBox();
            this.ef_ACCOUNT_TITLE_CNAME = new EF.EFTextBox();
            this.efACCOUNT_TITLE_CODE = new EF.EFTextBox();
            this.efLabel12 = new EF.EFLabel();
            this.efLabel8 = new EF.EFLabel();
            this.ef_START_BALANCE = new EF.EFTextBox();
            this.efLabel15 = new EF.EFLabel();
            this.ef_START_BALANCE_FOREIGN = new EF.EFTextBox();
            this.efButton1 = new EF.EFButton();
            this.efLabel10 = new EF.EFLabel();
            this.efLabel13 = new EF.EFLabel();
            this.efACCOUNT_PERD = new EF.EFComboBox(this.components);
            this.efTextBox1 = new EF.EFTextBox();
            this.efTextBox2 = new EF.EFTextBox();
            this.efTextBox3 = new EF.EFTextBox();
            this.efLabel17 = new EF.EFLabel();
            this.efref_code = new EF.EFTextBox();
            this.efLabel18 = new EF.EFLabel();
            this.efTextBox4 = new EF.EFTextBox();
            this.efGroupBox4 = new EF.EFGroupBox(this.components);
            this.efTextBox6 = new EF.EFTextBox();
            this.efTextBox5 = new EF.EFTextBox();
            this.efTabControl1 = new EF.EFTabControl(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.efGrid1 = new EF.EFGrid(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton1)).BeginInit();
            this.efGroupBox4.SuspendLayout();
            this.efTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efLabel11);
            this.efGroupBox1.Controls.Add(this.efComboBox1);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.ef_ACCOUNT_PERD);
            this.efGroupBox1.Controls.Add(this.ef_ACCOUNT_TITLE_CODE);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CODE);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_NAME);
            this.efGroupBox1.Location = new System.Drawing.Point(6, 41);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(1016, 53);
            this.efGroupBox1.TabIndex = 4;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efLabel11
            // 
            this.efLabel11.AutoSize = true;
            this.efLabel11.BackColor = System.Drawing.Color.Transparent;
            this.efLabel11.Location = new System.Drawing.Point(569, 28);
            this.efLabel11.Name = "efLabel11";
            this.efLabel11.Size = new System.Drawing.Size(65, 12);
            this.efLabel11.TabIndex = 70;
            this.efLabel11.Text = "(双击选择)";
            // 
            // efComboBox1
            // 
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = false;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Items.AddRange(new object[] {
            "一级",
            "二级",
            "三级",
            "全部"});
            this.efComboBox1.Location = new System.Drawing.Point(856, 25);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(88, 20);
            this.efComboBox1.TabIndex = 69;
            // 
            // efLabel4
            // 
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(797, 28);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(53, 12);
            this.efLabel4.TabIndex = 68;
            this.efLabel4.Text = "展开级数";
            // 
            // ef_ACCOUNT_PERD
            // 
            this.ef_ACCOUNT_PERD.EFCname = "";
            this.ef_ACCOUNT_PERD.EFDropDown = true;
            this.ef_ACCOUNT_PERD.FormattingEnabled = true;
            this.ef_ACCOUNT_PERD.Location = new System.Drawing.Point(402, 24);
            this.ef_ACCOUNT_PERD.Name = "ef_ACCOUNT_PERD";
            this.ef_ACCOUNT_PERD.Size = new System.Drawing.Size(78, 20);
            this.ef_ACCOUNT_PERD.TabIndex = 67;
            this.ef_ACCOUNT_PERD.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_ACCOUNT_PERD_EFDropDownEvent);
            // 
            // ef_ACCOUNT_TITLE_CODE
            // 
            this.ef_ACCOUNT_TITLE_CODE.AllowDrop = true;
            this.ef_ACCOUNT_TITLE_CODE.EFEname = null;
            this.ef_ACCOUNT_TITLE_CODE.EFLeaveExpression = ".*";
            this.ef_ACCOUNT_TITLE_CODE.EFLen = 32767;
            this.ef_ACCOUNT_TITLE_CODE.Location = new System.Drawing.Point(640, 23);
            this.ef_ACCOUNT_TITLE_CODE.Name = "ef_ACCOUNT_TITLE_CODE";
            this.ef_ACCOUNT_TITLE_CODE.Size = new System.Drawing.Size(120, 21);
            this.ef_ACCOUNT_TITLE_CODE.TabIndex = 24;
            this.ef_ACCOUNT_TITLE_CODE.DoubleClick += new System.EventHandler(this.ef_ACCOUNT_TITLE_CODE_DoubleClick);
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(496, 29);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(77, 12);
            this.efLabel2.TabIndex = 22;
            this.efLabel2.Text = "会计科目代码";
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(343, 28);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(53, 12);
            this.efLabel1.TabIndex = 21;
            this.efLabel1.Text = "会计期别";
            // 
            // efCOMPANY_CODE
            // 
            this.efCOMPANY_CODE.AllowDrop = true;
            this.efCOMPANY_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCOMPANY_CODE.EFCname = "";
            this.efCOMPANY_CODE.EFDropDown = true;
            this.efCOMPANY_CODE.Location = new System.Drawing.Point(73, 24);
            this.efCOMPANY_CODE.Name = "efCOMPANY_CODE";
            this.efCOMPANY_CODE.Size = new System.Drawing.Size(56, 20);
            this.efCOMPANY_CODE.TabIndex = 7;
            this.efCOMPANY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCOMPANY_CODE_EFDropDownEvent);
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(20, 24);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(62, 20);
            this.efLabel3.TabIndex = 6;
            this.efLabel3.Text = "帐套：";
            this.efLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // efCOMPANY_NAME
            // 
            this.efCOMPANY_NAME.EFEname = null;
            this.efCOMPANY_NAME.EFLeaveExpression = ".*";
            this.efCOMPANY_NAME.EFLen = 32767;
            this.efCOMPANY_NAME.Location = new System.Drawing.Point(148, 25);
            this.efCOMPANY_NAME.Name = "efCOMPANY_NAME";
            this.efCOMPANY_NAME.Size = new System.Drawing.Size(180, 21);
            this.efCOMPANY_NAME.TabIndex = 20;
            // 
            // efGrid2
            // 
            this.efGrid2.ColumnInfo = resources.GetString("efGrid2.ColumnInfo");
            this.efGrid2.Cursor = System.Windows.Forms.Cursors.Default;
            this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid2.EFAllowMenu = true;
            this.efGrid2.EFAllowMenuChoice = true;
            this.efGrid2.EFAllowMenuChoiceAll = true;
            this.efGrid2.EFAllowMenuNew = true;
            this.efGrid2.EFAllowMenuSaveAs = true;
            this.efGrid2.EFChoiceCount = 0;
            this.efGrid2.EFCols = 19;
            this.efGrid2.EFRows = 2;
            this.efGrid2.EFUserCols = 18;
            this.efGrid2.EFUserRows = 1;
            this.efGrid2.Location = new System.Drawing.Point(6, 6);
            this.efGrid2.Name = "efGrid2";
            this.efGrid2.Rows.Count = 2;
            this.efGrid2.Rows.DefaultSize = 18;
            this.efGrid2.ShowCursor = true;
            this.efGrid2.Size = new System.Drawing.Size(994, 350);
            this.efGrid2.TabIndex = 6;
            // 
            // ef_START_QTY
            // 
            this.ef_START_QTY.EFEname = null;
            this.ef_START_QTY.EFLeaveExpression = "(\\d{1,13}(\\.\\d{1,3})?)?";
            this.ef_START_QTY.EFLen = 20;
            this.ef_START_QTY.Location = new System.Drawing.Point(642, 93);
            this.ef_START_QTY.MaxLength = 20;
            this.ef_START_QTY.Name = "ef_START_QTY";
            this.ef_START_QTY.Size = new System.Drawing.Size(112, 21);
            this.ef_START_QTY.TabIndex = 2;
            // 
            // efLabel14
            // 
            this.efLabel14.BackColor = System.Drawing.Color.Transparent;
            this.efLabel14.Location = new System.Drawing.Point(559, 96);
            this.efLabel14.Name = "efLabel14";
            this.efLabel14.Size = new System.Drawing.Size(77, 21);
            this.efLabel14.TabIndex = 22;
            this.efLabel14.Text = "期初数量：";
            // 
            // efid_code
            // 
            this.efid_code.EFEname = null;
            this.efid_code.EFLeaveExpression = ".*";
            this.efid_code.EFLen = 32767;
            this.efid_code.Location = new System.Drawing.Point(702, 27);
            this.efid_code.Name = "efid_code";
            this.efid_code.Size = new System.Drawing.Size(104, 21);
            this.efid_code.TabIndex = 99;
            this.efid_code.DoubleClick += new System.EventHandler(this.efid_code_DoubleClick);
            // 
            // ef_ACCOUNT_TITLE_CNAME
            // 
            this.ef_ACCOUNT_TITLE_CNAME.EFEname = null;
            this.ef_ACCOUNT_TITLE_CNAME.EFLeaveExpression = "(\\d{1,15}(\\.\\d{1,2})?)?";
            this.ef_ACCOUNT_TITLE_CNAME.EFLen = 32767;
            this.ef_ACCOUNT_TITLE_CNAME.Location = new System.Drawing.Point(317, 59);
            this.ef_ACCOUNT_TITLE_CNAME.Name = "ef_ACCOUNT_TITLE_CNAME";
            this.ef_ACCOUNT_TITLE_CNAME.ReadOnly = true;
            this.ef_ACCOUNT_TITLE_CNAME.Size = new System.Drawing.Size(177, 21);
            this.ef_ACCOUNT_TITLE_CNAME.TabIndex = 97;
            // 
            // efACCOUNT_TITLE_CODE
            // 
            this.efACCOUNT_TITLE_CODE.EFEname = null;
            this.efACCOUNT_TITLE_CODE.EFLeaveExpression = ".*";
            this.efACCOUNT_TITLE_CODE.EFLen = 32767;
            this.efACCOUNT_TITLE_CODE.Location = new System.Drawing.Point(166, 61);
            this.efACCOUNT_TITLE_CODE.Name = "efACCOUNT_TITLE_CODE";
            this.efACCOUNT_TITLE_CODE.Size = new System.Drawing.Size(112, 21);
            this.efACCOUNT_TITLE_CODE.TabIndex = 95;
            // 
            // efLabel12
            // 
            this.efLabel12.BackColor = System.Drawing.Color.Transparent;
            this.efLabel12.Location = new System.Drawing.Point(62, 65);
            this.efLabel12.Name = "efLabel12";
            this.efLabel12.Size = new System.Drawing.Size(101, 23);
            this.efLabel12.TabIndex = 24;
            this.efLabel12.Text = "会计科目代码：";
            // 
            // efLabel8
            // 
            this.efLabel8.BackColor = System.Drawing.Color.Transparent;
            this.efLabel8.Location = new System.Drawing.Point(63, 100);
            this.efLabel8.Name = "efLabel8";
            this.efLabel8.Size = new System.Drawing.Size(100, 23);
            this.efLabel8.TabIndex = 28;
            this.efLabel8.Text = "期初余额：";
            // 
            // ef_START_BALANCE
            // 
            this.ef_START_BALANCE.EFEname = null;
            this.ef_START_BALANCE.EFLeaveExpression = "(\\d{1,15}(\\.\\d{1,2})?)?";
            this.ef_START_BALANCE.EFLen = 32767;
            this.ef_START_BALANCE.Location = new System.Drawing.Point(165, 95);
            this.ef_START_BALANCE.Name = "ef_START_BALANCE";
            this.ef_START_BALANCE.Size = new System.Drawing.Size(112, 21);
            this.ef_START_BALANCE.TabIndex = 5;
            // 
            // efLabel15
            // 
            this.efLabel15.BackColor = System.Drawing.Color.Transparent;
            this.efLabel15.Location = new System.Drawing.Point(315, 100);
            this.efLabel15.Name = "efLabel15";
            this.efLabel15.Size = new System.Drawing.Size(93, 14);
            this.efLabel15.TabIndex = 65;
            this.efLabel15.Text = "期初外币余额：";
            // 
            // ef_START_BALANCE_FOREIGN
            // 
            this.ef_START_BALANCE_FOREIGN.EFEname = null;
            this.ef_START_BALANCE_FOREIGN.EFLeaveExpression = "(\\d{1,15}(\\.\\d{1,2})?)?";
            this.ef_START_BALANCE_FOREIGN.EFLen = 20;
            this.ef_START_BALANCE_FOREIGN.Location = new System.Drawing.Point(414, 93);
            this.ef_START_BALANCE_FOREIGN.MaxLength = 20;
            this.ef_START_BALANCE_FOREIGN.Name = "ef_START_BALANCE_FOREIGN";
            this.ef_START_BALANCE_FOREIGN.Size = new System.Drawing.Size(112, 21);
            this.ef_START_BALANCE_FOREIGN.TabIndex = 10;
            // 
            // efButton1
            // 
            this.efButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.efButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton1.EnabledEx = false;
            this.efButton1.FnNo = 0;
            this.efButton1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton1.Hint = "";
            this.efButton1.Image = ((System.Drawing.Image)(resources.GetObject("efButton1.Image")));
            this.efButton1.Location = new System.Drawing.Point(252, 61);
            this.efButton1.Name = "efButton1";
            this.efButton1.Size = new System.Drawing.Size(26, 21);
            this.efButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton1.TabIndex = 96;
            this.efButton1.TabStop = false;
            this.efButton1.Text = "...";
            this.efButton1.Click += new System.EventHandler(this.efButton1_Click);
            // 
            // efLabel10
            // 
            this.efLabel10.BackColor = System.Drawing.Color.Transparent;
            this.efLabel10.Location = new System.Drawing.Point(625, 30);
            this.efLabel10.Name = "efLabel10";
            this.efLabel10.Size = new System.Drawing.Size(52, 23);
            this.efLabel10.TabIndex = 98;
            this.efLabel10.Text = "户号：";
            // 
            // efLabel13
            // 
            this.efLabel13.AutoSize = true;
            this.efLabel13.BackColor = System.Drawing.Color.Transparent;
            this.efLabel13.Location = new System.Drawing.Point(62, 30);
            this.efLabel13.Name = "efLabel13";
            this.efLabel13.Size = new System.Drawing.Size(65, 12);
            this.efLabel13.TabIndex = 102;
            this.efLabel13.Text = "会计期别：";
            // 
            // efACCOUNT_PERD
            // 
            this.efACCOUNT_PERD.EFCname = "";
            this.efACCOUNT_PERD.EFDropDown = true;
            this.efACCOUNT_PERD.FormattingEnabled = true;
            this.efACCOUNT_PERD.Location = new System.Drawing.Point(165, 31);
            this.efACCOUNT_PERD.Name = "efACCOUNT_PERD";
            this.efACCOUNT_PERD.Size = new System.Drawing.Size(121, 20);
            this.efACCOUNT_PERD.TabIndex = 103;
            this.efACCOUNT_PERD.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efACCOUNT_PERD_EFDropDownEvent);
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(831, 27);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(159, 21);
            this.efTextBox1.TabIndex = 104;
            // 
            // efTextBox2
            // 
            this.efTextBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Enabled = false;
            this.efTextBox2.Location = new System.Drawing.Point(500, 59);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(85, 21);
            this.efTextBox2.TabIndex = 105;
            // 
            // efTextBox3
            // 
            this.efTextBox3.EFEname = null;
            this.efTextBox3.EFLeaveExpression = ".*";
            this.efTextBox3.EFLen = 32767;
            this.efTextBox3.Location = new System.Drawing.Point(317, 30);
            this.efTextBox3.Name = "efTextBox3";
            this.efTextBox3.Size = new System.Drawing.Size(44, 21);
            this.efTextBox3.TabIndex = 106;
            // 
            // efLabel17
            // 
            this.efLabel17.AutoSize = true;
            this.efLabel17.BackColor = System.Drawing.Color.Transparent;
            this.efLabel17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.efLabel17.ForeColor = System.Drawing.Color.Red;
            this.efLabel17.Location = new System.Drawing.Point(62, 123);
            this.efLabel17.Name = "efLabel17";
            this.efLabel17.Size = new System.Drawing.Size(629, 12);
            this.efLabel17.TabIndex = 107;
            this.efLabel17.Text = "请注意：此画面将自动累计上级会计科目的金额/数量，故请大家初始化时候必须输入到最明细级科目（户号/参号）!!";
            // 
            // efref_code
            // 
            this.efref_code.EFEname = null;
            this.efref_code.EFLeaveExpression = ".*";
            this.efref_code.EFLen = 32767;
            this.efref_code.Location = new System.Drawing.Point(702, 58);
            this.efref_code.Name = "efref_code";
            this.efref_code.Size = new System.Drawing.Size(104, 21);
            this.efref_code.TabIndex = 109;
            this.efref_code.DoubleClick += new System.EventHandler(this.efref_code_DoubleClick);
            // 
            // efLabel18
            // 
            this.efLabel18.BackColor = System.Drawing.Color.Transparent;
            this.efLabel18.Location = new System.Drawing.Point(625, 61);
            this.efLabel18.Name = "efLabel18";
            this.efLabel18.Size = new System.Drawing.Size(52, 23);
            this.efLabel18.TabIndex = 108;
            this.efLabel18.Text = "参号：";
            // 
            // efTextBox4
            // 
            this.efTextBox4.EFEname = null;
            this.efTextBox4.EFLeaveExpression = ".*";
            this.efTextBox4.EFLen = 32767;
            this.efTextBox4.Location = new System.Drawing.Point(831, 58);
            this.efTextBox4.Name = "efTextBox4";
            this.efTextBox4.Size = new System.Drawing.Size(159, 21);
            this.efTextBox4.TabIndex = 110;
            // 
            // efGroupBox4
            // 
            this.efGroupBox4.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox4.Controls.Add(this.efTextBox6);
            this.efGroupBox4.Controls.Add(this.efTextBox5);
            this.efGroupBox4.Controls.Add(this.efTextBox4);
            this.efGroupBox4.Controls.Add(this.efLabel18);
            this.efGroupBox4.Controls.Add(this.efref_code);
            this.efGroupBox4.Controls.Add(this.efLabel17);
            this.efGroupBox4.Controls.Add(this.efTextBox3);
            this.efGroupBox4.Controls.Add(this.efTextBox2);
            this.efGroupBox4.Controls.Add(this.efTextBox1);
            this.efGroupBox4.Controls.Add(this.efACCOUNT_PERD);
            this.efGroupBox4.Controls.Add(this.efLabel13);
            this.efGroupBox4.Controls.Add(this.efLabel10);
            this.efGroupBox4.Controls.Add(this.efButton1);
            this.efGroupBox4.Controls.Add(this.ef_START_BALANCE_FOREIGN);
            this.efGroupBox4.Controls.Add(this.efLabel15);
            this.efGroupBox4.Controls.Add(this.ef_START_BALANCE);
            this.efGroupBox4.Controls.Add(this.efLabel8);
            this.efGroupBox4.Controls.Add(this.efLabel12);
            this.efGroupBox4.Controls.Add(this.efACCOUNT_TITLE_CODE);
            this.efGroupBox4.Controls.Add(this.ef_ACCOUNT_TITLE_CNAME);
            this.efGroupBox4.Controls.Add(this.efid_code);
            this.efGroupBox4.Controls.Add(this.efLabel14);
            this.efGroupBox4.Controls.Add(this.ef_START_QTY);
            this.efGroupBox4.Location = new System.Drawing.Point(4, 100);
            this.efGroupBox4.Name = "efGroupBox4";
            this.efGroupBox4.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox4.Size = new System.Drawing.Size(1016, 149);
            this.efGroupBox4.TabIndex = 5;
            this.efGroupBox4.TabStop = false;
            this.efGroupBox4.Text = "数据记录区";
            // 
            // efTextBox6
            // 
            this.efTextBox6.BackColor = System.Drawing.SystemColors.Control;
            this.efTextBox6.EFEname = null;
            this.efTextBox6.EFLeaveExpression = ".*";
            this.efTextBox6.EFLen = 32767;
            this.efTextBox6.Location = new System.Drawing.Point(444, 30);
            this.efTextBox6.Name = "efTextBox6";
            this.efTextBox6.Size = new System.Drawing.Size(141, 21);
            this.efTextBox6.TabIndex = 112;
            // 
            // efTextBox5
            // 
            this.efTextBox5.EFEname = null;
            this.efTextBox5.EFLeaveExpression = ".*";
            this.efTextBox5.EFLen = 32767;
            this.efTextBox5.Location = new System.Drawing.Point(367, 30);
            this.efTextBox5.Name = "efTextBox5";
            this.efTextBox5.Size = new System.Drawing.Size(54, 21);
            this.efTextBox5.TabIndex = 111;
            // 
            // efTabControl1
            // 
            this.efTabControl1.Controls.Add(this.tabPage1);
            this.efTabControl1.Controls.Add(this.tabPage2);
            this.efTabControl1.Location = new System.Drawing.Point(0, 257);
            this.efTabControl1.Name = "efTabControl1";
            this.efTabControl1.SelectedIndex = 0;
            this.efTabControl1.Size = new System.Drawing.Size(1016, 391);
            this.efTabControl1.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(227)))), ((int)(((byte)(244)))));
            this.tabPage1.Controls.Add(this.efGrid1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1008, 362);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "总帐表（明细到户号）";
            // 
            // efGrid1
            // 
            this.efGrid1.AllowDelete = true;
            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 17;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 16;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(6, 6);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(994, 350);
            this.efGrid1.TabIndex = 7;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(227)))), ((int)(((byte)(244)))));
            this.tabPage2.Controls.Add(this.efGrid2);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1008, 362);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "总帐表(明细到参号)";
            // 
            // FormACAAM29
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efGroupBox4);
            this.Controls.Add(this.efTabControl1);
            this.Name = "FormACAAM29";
            this.EF_CANCEL_DO_FB += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM29_EF_CANCEL_DO_FB);
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_DO_F3);
            this.EF_DO_FB += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM29_EF_DO_FB);
            this.EF_DO_F9 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM29_EF_DO_F9);
            this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_PRE_DO_F5);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F9 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM29_EF_CANCEL_DO_F9);
            this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_CANCEL_DO_F5);
            this.EF_PRE_DO_F9 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM29_EF_PRE_DO_F9);
            this.EF_CANCEL_DO_FA += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM29_EF_CANCEL_DO_FA);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_CANCEL_DO_F3);
            this.EF_PRE_DO_FA += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM29_EF_PRE_DO_FA);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAM18_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_PRE_DO_F4);
            this.EF_DO_FA += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM29_EF_DO_FA);
            this.EF_PRE_DO_FB += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM29_EF_PRE_DO_FB);
            this.EF_DO_F8 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM29_EF_DO_F8);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_CANCEL_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_DO_F2);
            this.Controls.SetChildIndex(this.efTabControl1, 0);
            this.Controls.SetChildIndex(this.efGroupBox4, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton1)).EndInit();
            this.efGroupBox4.ResumeLayout(false);
            this.efGroupBox4.PerformLayout();
            this.efTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
