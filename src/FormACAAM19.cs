/*
 * Maintains rows of account set, account title code and a one-character cost-centre flag through
 * the acaamn_inq, acaamn_ins, acaamn_upd and acaamn_del services, each fed from or filled into
 * efGrid1 as an EIInfo block. Load tags grid columns, builds the account-set drop-down SQL and
 * empties the grid. Each of F3, F4 and F5 has three handlers: a PRE handler that locks the filter
 * boxes and opens the grid for editing, a DO handler that checks for chosen rows, validates, sends
 * the grid and re-queries, and a CANCEL handler that drops any pending edit and re-queries.
 * QueryForm re-enables the filters and reloads the grid, leaving its status text in is_msg for the
 * caller to show. BeforeEdit decides which cells may open from ef_args.buttonNow.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using EF;
using EI;

namespace AC
    {
    public partial class FormACAAM19 : EFForm 
        {

        /// <summary>
        /// Holds SQL text, not a code: Init_dysql_str fills it and both Class1_sm calls use it to
        /// fill the account-set combo.
        /// </summary>
        private string 帐套 = " ";
        private string 户号 = " ";
        /// <summary>
        /// Scratch result of splitting a fee_flag value in efGrid1_CellChanged.
        /// </summary>
        private string[] strs;
        /// <summary>
        /// Status text QueryForm leaves behind; callers append it to EFMsgInfo, since QueryForm
        /// itself does not set the message bar.
        /// </summary>
        private string is_msg = " ";

        public FormACAAM19()
            {
            InitializeComponent();
            }

        /// <summary>
        /// The order matters: the UserData tags must exist before BeforeEdit runs, and the SQL must
        /// be built before 初始默认值 reads it.
        /// </summary>
        private void FormACAAM19_Load(object sender, EventArgs e)
            {
            Init_EFGrid1_UserData();
            Init_dysql_str();

            ((C1.Win.C1FlexGrid.C1FlexGridBase)this.efGrid1).Rows.Count = 1;
            // Nothing is editable until a PRE handler for F3, F4 or F5 turns editing on.
            efGrid1.AllowEditing = false;

            Class1_sm.初始默认值(帐套, this.efComboBox1, this.efTextBox2, sender);
            return;
            }

        private void Init_dysql_str()
            {

            // 帐套
            EI.EIInfo ei = new EI.EIInfo();

            // Lists only account sets linked to the current user id in tacaamk, ordered by code;
            // the two aliases become the drop-down's column captions.
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + ei.sys_info.userid + "') order by company_code";

            }

        /// <summary>
        /// Sql Grid 初始化
        /// </summary>
        private void Init_EFGrid1_UserData()
            {
            // Tag 1 marks the checkbox column and tag 2 marks the key columns; BeforeEdit's case 3
            // refuses to open any column tagged 2.
            this.efGrid1.Cols["check_option"].UserData = 1;
            this.efGrid1.Cols["company_code"].UserData = 2;
            this.efGrid1.Cols["account_title_code"].UserData = 2;
            this.efGrid1.Cols["fee_flag"].UserData = 2;



            }

        /// <summary>
        /// 查询 会计科目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void efTextBox3_DoubleClick(object sender, EventArgs e)
            {
            // Twelve single-space entries, replaced wholesale by whatever the dialog returns.
            String[] args = { " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " " };

            FormACAAPOPX form1 = new FormACAAPOPX();
            EF_Args.common_parameter_6 = " ";
            // The chosen account set goes into the shared static EF_Args.common_parameter_6 before
            // the modal dialog opens.
            EF_Args.common_parameter_6 = this.efComboBox1.Text.ToString();
            form1.ShowDialog();

            args = form1.Get_result();
            if (!args.Equals(" "))
                {
                // Only the first returned element, the code, goes into the filter box; the grid
                // button handler also uses the second element as the name.
                this.efTextBox3.Text = args[0];

                }


            }

        #region 按钮区


        /// <summary>
        /// F2 is query only; no PRE or CANCEL step is wired for it.
        /// </summary>
        private void FormACAAM19_EF_DO_F2(object sender, EF_Args e)
        {
            QueryForm();
            this.EFMsgInfo = this.is_msg;
        }

        // 点击新增后
        private void FormACAAM19_EF_PRE_DO_F3(object sender, EF_Args e)
            {

            efGrid1.EFAllowMenuNew = true;
            // Adds one blank row at the end by raising EFRows by one.
            efGrid1.EFRows = efGrid1.EFRows + 1;

            // Marking the row chosen also makes it count in EFChoiceCount, get checked by
            // efGrid1_Check and receive company_code from Copy_Cell.
            efGrid1[efGrid1.EFRows - 1, "check_option"] = true;    // 为了使新增行呈现黄色
            // The combo stays enabled here, unlike in F4 and F5, because the save step requires
            // its text and copies it into every chosen row.
            this.efTextBox2.Enabled = false;
            this.efTextBox3.Enabled = false;


            efGrid1.AllowEditing = true;


            }

        /// <summary>
        /// The steps run in order: a row must be chosen, an account set must be picked, and the
        /// rows must validate. Only then is company_code stamped, so the block sent carries the
        /// combo's value.
        /// </summary>
        private void FormACAAM19_EF_DO_F3(object sender, EF_Args e)
            {
            this.EFMsgInfo = "";
            //新增

            bool b0, b1;


            #region 检查过程

                // 检查用户是否选中记录

                b0 = (this.efGrid1.EFChoiceCount != 0);
                if (!b0)
                    {
                    this.EFMsgInfo = "操作前请先选择记录！";
                    // Each failure path sets buttonStatusHold; only the success path clears it.
                    ef_args.buttonStatusHold = true;
                    return;
                    }
                // 检查用户是否做了选择


                b1 = (this.efComboBox1.Text.Trim() != "");
                if (!b1)
                    {
                    this.EFMsgInfo = "请先选择帐套";
                    this.efComboBox1.Focus();
                    ef_args.buttonStatusHold = true;
                    return;
                    }



                // 开始检查
                b1 = efGrid1_Check();
                if (!b1)
                    {
                    ef_args.buttonStatusHold = true;
                    return;
                    }

                #endregion

                // 把帐套赋值到grid

                Copy_Cell(efGrid1, "company_code", this.efComboBox1.Text);


                EIInfo s1_info = new EIInfo();
                s1_info.SetBlockVal(this.efGrid1);

                // Sends every grid row as one block; the sqlcode result picks the message, with -1
                // reported as a uniqueness clash.
                EIInfo rs_info = EITuxedo.CallService("acaamn_ins", s1_info);

                // 状态 

                if (rs_info.sys_info.sqlcode == 0)
                    {
                    this.EFMsgInfo = "新增成功！";
                    }
                else if (rs_info.sys_info.sqlcode == -1)
                    {
                    this.EFMsgInfo = "新增失败！违反唯一性原则!";
                    ef_args.buttonStatusHold = true;
                    return;

                    }
                else
                    {
                    this.EFMsgInfo = "新增失败！";
                    ef_args.buttonStatusHold = true;
                    return;


                    }

                // On success the new-row menu is switched off and the grid reloaded. The message
                // then joins both texts, e.g. "新增成功！ 重新查询成功,总行数为3！".
                ef_args.buttonStatusHold = false;
                this.efGrid1.EFAllowMenuNew = false;
                QueryForm();
                this.EFMsgInfo = this.EFMsgInfo + " 重新" + this.is_msg;

            }

        // 新增中取消动作
        private void FormACAAM19_EF_CANCEL_DO_F3(object sender, EF_Args e)
            {
            // FinishEditing(true) discards any cell still being typed, and the re-query then
            // replaces the grid, so unsaved new rows vanish.
            if (this.efGrid1.Editor != null) this.efGrid1.FinishEditing(true);
            ef_args.buttonStatusHold = false;   // 需要自行解决buttonhold的问题 20110311
            this.efGrid1.AllowEditing =false;
            this.efGrid1.EFAllowMenuNew = false;
            QueryForm();
            this.EFMsgInfo = "重新" + this.is_msg;
            
            }

        // 点击修改
        private void FormACAAM19_EF_PRE_DO_F4(object sender, EF_Args e)
            {
            // The combo is locked as well, because modification goes by the account set already in
            // each grid row.
            this.efTextBox2.Enabled = false;
            this.efTextBox3.Enabled = false;
            this.efComboBox1.Enabled = false;



            efGrid1.AllowEditing = true;

            }

        // 修改
        private void FormACAAM19_EF_DO_F4(object sender, EF_Args e)
            {
            this.EFMsgInfo = "";
            //modify
           
            bool b;

            // 检查用户是否选中记录
            b = (this.efGrid1.EFChoiceCount != 0);
            if (!b)
                {
                this.EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
                }



            // 开始检查
            b = efGrid1_Check();
            if (!b)
                {
                ef_args.buttonStatusHold = true;
                return;
                }



            // The whole grid goes to acaamn_upd as one block; failures keep the hold and skip the
            // re-query, so the user's edits stay on screen.
            EIInfo s1_info = new EIInfo();
            s1_info.SetBlockVal(this.efGrid1);

            EIInfo rs_info = EITuxedo.CallService("acaamn_upd", s1_info);

            // 状态 

            if (rs_info.sys_info.sqlcode == 0)
                    {
                    this.EFMsgInfo = "修改成功！";
                    }
            else if (rs_info.sys_info.sqlcode == -1)
                    {
                    this.EFMsgInfo = "修改失败！违反唯一性原则!";
                    ef_args.buttonStatusHold = true;
                    return;

                    }
                else
                    {
                    this.EFMsgInfo = "修改失败！";
                    ef_args.buttonStatusHold = true;
                    return;


                    }

                ef_args.buttonStatusHold = false;
                QueryForm();
                // Unlike add, the message is rebuilt from a fixed text rather than appended to
                // EFMsgInfo.
                this.EFMsgInfo = "修改成功！ 重新" + this.is_msg;

            }

        // 修改中取消动作
        private void FormACAAM19_EF_CANCEL_DO_F4(object sender, EF_Args e)
            {
            // Drops any pending edit before QueryForm replaces the rows.
            if (this.efGrid1.Editor != null) this.efGrid1.FinishEditing(true);
            QueryForm();
            this.EFMsgInfo = "重新" + this.is_msg;
            ef_args.buttonStatusHold = false;   // 需要自行解决buttonhold的问题 20110311
            
            }

        // 点击删除
        private void FormACAAM19_EF_PRE_DO_F5(object sender, EF_Args e)
        {
            this.efTextBox2.Enabled = false;
            this.efTextBox3.Enabled = false;
            this.efComboBox1.Enabled = false;
            // Editing is turned on so the checkbox can be ticked; BeforeEdit keeps the other
            // columns closed.
            efGrid1.AllowEditing = true;
        }
        // 删除
        private void FormACAAM19_EF_DO_F5(object sender, EF_Args e)
            {
            this.EFMsgInfo = "";
            //Delete

            bool b;
            EIInfo s1_info = new EIInfo();
            EIInfo.eiinfo_sys s_sys = new EIInfo.eiinfo_sys();

            // 检查用户是否选中记录
            b = (this.efGrid1.EFChoiceCount != 0);
            if (!b)
                {
                this.EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
                }

            // Deletion skips efGrid1_Check: the grid block goes straight to acaamn_del.
            s1_info.SetBlockVal(this.efGrid1);

            EIInfo rs_info = EITuxedo.CallService("acaamn_del", s1_info);

            if (rs_info.sys_info.sqlcode == 0)
                    {
                    this.EFMsgInfo = "删除成功！";
                    }
                else
                    {
                    // On failure this returns without touching buttonStatusHold or re-querying, so
                    // the ticked rows stay on screen.
                    this.EFMsgInfo = "删除失败！请重新选择记录！";
                    return;

                    }

                ef_args.buttonStatusHold = false;
                QueryForm();
                this.EFMsgInfo = this.EFMsgInfo + " 重新" + this.is_msg;



            }

        // 删除中取消动作
        private void FormACAAM19_EF_CANCEL_DO_F5(object sender, EF_Args e)
            {
            if (this.efGrid1.Editor != null) this.efGrid1.FinishEditing(true);
            QueryForm();
            this.EFMsgInfo = "重新" + this.is_msg;
            ef_args.buttonStatusHold = false;   // 需要自行解决buttonhold的问题 20110311

            }



        /// <summary>
        /// Returns 0 when rows came back and -1 on a service error or an empty result. The callers
        /// shown ignore it and read is_msg instead.
        /// </summary>
        private int QueryForm()
            {

            // Re-enables the filters that the PRE handlers disabled, so each DO and CANCEL path
            // that re-queries also unlocks them.
            this.efTextBox2.Enabled = true;
            this.efTextBox3.Enabled = true;
            this.efComboBox1.Enabled = true;


            // A pending edit must be closed before the rows are cut back to the header row.
            if (this.efGrid1.Editor != null) this.efGrid1.FinishEditing(true);
            ((C1.Win.C1FlexGrid.C1FlexGridBase)this.efGrid1).Rows.Count = 1;

            is_msg = "";

            EI.EIInfo s1_info = new EI.EIInfo();
            this.efComboBox1.EFDropDown = true;
            // Row 1 of the request block carries the two filters, the combo's account set and the
            // account title box text.
            s1_info.SetColName(1, "company_code");
            s1_info.SetColName(2, "account_title_code");
            s1_info.SetColVal(1, "company_code", this.efComboBox1.Text);
            s1_info.SetColVal(1, "account_title_code", this.efTextBox3.Text);

            EI.EIInfo rs_info = EITuxedo.CallService("acaamn_inq", s1_info);

            // The grid is filled before the flag check, so the error path still shows whatever
            // block came back.
            rs_info.GetBlockVal(this.efGrid1);

            // 异常时输出错误信息
            if (!(rs_info.sys_info.flag == 0))
                {
                this.is_msg = rs_info.sys_info.msg;
                return (-1);
                }



            //判断结果集行数
            if (rs_info.blk_info[0].Row == 0)
                {
                is_msg = "查询成功,没有查询到记录！";
                return (-1);
                }
            else
                {
                // For a result of 3 rows this yields "查询成功,总行数为3！".
                is_msg = "查询成功,总行数为" + rs_info.blk_info[0].Row.ToString() + "！";
                return (0);
                }


            }

        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
            {
            // Passes the SQL in 帐套, the combo and the name box to Class1_sm.下拉列表 when the list
            // drops down.
            Class1_sm.下拉列表(帐套, this.efComboBox1, this.efTextBox2, sender);
            return;
            }


        //检查函数
        private bool efGrid1_Check()
            {
            int i;
            int j;


            //行
            int row = this.efGrid1.Rows.Fixed;
            try
                {
                // Starts at the first non-fixed row and covers every data row.
                for (i = row; i <= this.efGrid1.Rows.Count - 1; i++)     //行循环开始
                    {
                        // Node (group) rows carry no record and are skipped.
                        if (!this.efGrid1.Rows[i].IsNode)
                        {

                            // An empty checkbox becomes false, so the bool cast below has a value
                            // to convert.
                            if (this.efGrid1[i, "check_option"] == null) this.efGrid1[i, "check_option"] = false;

                            // Only chosen rows are validated; unticked rows may hold anything.
                            if ((bool)(this.efGrid1.GetData(i, "check_option")) != false)
                            {
                                //列

                                for (j = this.efGrid1.Cols.Fixed + 1; j <= this.efGrid1.Cols.Count - 1; j++)     //列循环开始
                                {
                                    switch (this.efGrid1.Cols[j].Name)
                                    {
                                            case "fee_flag":
                                                // The flag's displayed text must be exactly one
                                                // character once trimmed. "A" passes, while "" or
                                                // "AB" stop the check, select that cell and post the
                                                // message.
                                                if (this.efGrid1.GetDataDisplay(i, j).Trim().Length != 1)
                                                {
                                                    this.efGrid1.Select(i, j, true);
                                                    this.EFMsgInfo = "成本中心标志为1位，请修正!";
                                                    return (false);
                                                }
                                                break;
                                        }//switch结束
                                }//列循环结束

                            }//明细

                        }//if ( !this.efGrid1.Rows[i].IsNode)


                        }//行循环结束
                }
            catch
                {
                }

            // Reached when no chosen row fails, including a grid with no chosen rows.
            ef_args.buttonStatusHold = false;
            return (true);
            }

        // 限制grid1修改

        
        private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
            {

            // buttonNow holds the function key in progress, its number less one. With no key
            // pressed, or in an unknown state, every cell is read-only. While modifying (F4) the
            // key columns are locked; while deleting (F5) only the checkbox can be changed.
            switch (ef_args.buttonNow)
                {
                //未触动任何功能键时
                case 1:
                    e.Cancel = true;
                    break;
                //增加
                case 2:
                    e.Cancel = false;
                    break;
                //新增
                case 3:
                    // In this case the tag set in Init_EFGrid1_UserData decides: company_code,
                    // account_title_code and fee_flag (tag 2) stay closed, and check_option (tag
                    // 1) opens.
                    if (Convert.ToInt32(this.efGrid1.Cols[e.Col].UserData) != 2)
                        {
                        e.Cancel = false;
                        }
                    else
                        {
                        e.Cancel = true;
                        }
                    break;
                //修改
                case 4:
                    //选中当前记录
                    if (this.efGrid1.Cols[e.Col].Name == "check_option")
                        {
                        e.Cancel = false;
                        }
                    else
                        {
                        e.Cancel = true;
                        }
                    break;
                //删除
                case 5:
                    //选中当前记录
                    if (this.efGrid1.Cols[e.Col].Name == "check_option")
                        {
                        e.Cancel = false;
                        }
                    else
                        {
                        e.Cancel = true;
                        }
                    break;
                default:
                    // Values outside 0 to 11 are reset to 1; values inside that range but not
                    // listed above are left as they are. Either way the cell stays read-only.
                    if (ef_args.buttonNow < 0 || ef_args.buttonNow > 11)
                        ef_args.buttonNow = 1;
                    e.Cancel = true;
                    break;
                }
            }

        // Grid栏位赋值 适用范围： 栏位中所有行值赋相同值
        private void Copy_Cell(EFGrid Grid1, string col_name, string str)
            {



            #region 赋值循环

            // Scans every row from index 0 and writes only where check_option reads back as the
            // text "True", so unticked rows keep their value.
            for (int i = 0; i < Grid1.Rows.Count; i++)
                {
                if (Grid1[i, "check_option"].ToString().Equals("True"))
                    Grid1[i, col_name] = str;
                }//行循环结束

            #endregion

            return;
            }
        #endregion 按钮区

        private void efGrid1_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
            {

            // The dialog's result replaces this array, where element 0 is the code and element 1
            // the name.
            String[] cus_args = { " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " " };
            // Clicking the button in account_title_code fills the code and name of that row. The
            // debit_account_title button below does the same for its pair, both scoped by the
            // chosen account set.
            if (this.efGrid1.Cols[e.Col].Name == "account_title_code")
                {
                FormACAAPOPX form1 = new FormACAAPOPX();
                EF_Args.common_parameter_6 = " ";
                EF_Args.common_parameter_6 = this.efComboBox1.Text.ToString();
                form1.ShowDialog();

                cus_args = form1.Get_result();
                if (!cus_args.Equals(" "))
                    {
                    this.efGrid1[e.Row, "account_title_code"] = cus_args[0];
                    this.efGrid1[e.Row, "account_title_cname"] = cus_args[1];

                    }
                }
            if (this.efGrid1.Cols[e.Col].Name == "debit_account_title")
                {
                FormACAAPOPX form1 = new FormACAAPOPX();
                EF_Args.common_parameter_6 = " ";
                EF_Args.common_parameter_6 = this.efComboBox1.Text.ToString();
                form1.ShowDialog();

                cus_args = form1.Get_result();
                if (!cus_args.Equals(" "))
                    {
                    this.efGrid1[e.Row, "debit_account_title"] = cus_args[0];
                    this.efGrid1[e.Row, "account_title_cname_d"] = cus_args[1];

                    }
                }
            }

        private void efGrid1_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
            {
            // Only fee_flag is normalized; other columns pass through unchanged.
            if (this.efGrid1.Cols[e.Col].Name == "fee_flag")
                {
                // A value longer than one character is cut at the first '-'. For example "1-Name"
                // becomes "1", which efGrid1_Check then accepts as a one-character flag.
                if (this.efGrid1.GetData(e.Row, "fee_flag").ToString().Length > 1)
                    {
                    strs = this.efGrid1.GetData(e.Row, "fee_flag").ToString().Split('-');
                    this.efGrid1.SetData(e.Row, "fee_flag", strs[0]);
                    }
                }
            }




        }
    }
