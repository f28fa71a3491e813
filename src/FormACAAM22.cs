/*
 * Maintains grid rows of account-title codes (first-level, debit and credit) for one account set
 * and fiscal year, through the remote services acaam7_inq, acaam7_ins, acaam7_upd and acaam7_del.
 * The button bar drives the form: a PRE handler for F3, F4 or F5 unlocks the grid, the matching DO
 * handler validates the checked rows and posts the grid block, and a CANCEL handler drops the
 * edits. Every success and cancel path ends with QueryForm reloading the grid. QueryForm leaves
 * its result text in is_msg, and callers read it only after it returns. The constructor builds the
 * dropdown SQL in 帐套, which Load needs, and sets the column UserData tags that efGrid1_BeforeEdit
 * checks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

namespace AC
{
    public partial class FormACAAM22 : EF.EFForm
    {
        public FormACAAM22_pop pop = new FormACAAM22_pop();		
        /// <summary>
        /// Tags the columns and builds the dropdown SQL before the Load event uses them, then cuts
        /// the grid to its header row and turns editing off until a pre-F3/F4/F5 handler turns it
        /// on.
        /// </summary>
        public FormACAAM22()
        {
            InitializeComponent();

            Init_EFGrid1_UserData();
            Init_dysql_str();

            efGrid1.Rows.Count = 1;

            efGrid1.AllowEditing = false;
        }

        #region 定义全局变量
        /// <summary>
        /// Holds the result text of the last QueryForm call; save and cancel handlers append it to
        /// EFMsgInfo, so it is only current after QueryForm has returned.
        /// </summary>
        string is_msg; //提示显示的消息

        /// <summary>
        /// Holds the dropdown SQL built in Init_dysql_str; Class1_sm gets it both for the dropdown
        /// and for the defaults filled at Load.
        /// </summary>
        public string 帐套;
        public string 会计科目;

        #endregion

        #region 为动态的包含下拉列表的字段取值的SQL语句赋值
        private void Init_dysql_str()
        {
            EI.EIInfo ei = new EI.EIInfo();

            // Lists the codes and Chinese names of the account sets granted to the current user
            // id; doubling single quotes keeps an id with an apostrophe inside the SQL literal,
            // e.g. O'Neil becomes O''Neil.
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + Convert.ToString(ei.sys_info.userid).Replace("'", "''") + "') order by company_code";   
        }
        #endregion

        #region Init_EFGrid1_UserData : 初始化Grid的UserData属性。
        private void Init_EFGrid1_UserData()
        {
            // These tags drive efGrid1_BeforeEdit: in modify mode, columns tagged 2 (year, account
            // set, first-level title) are locked as keys, while check_option (tag 1) and untagged
            // columns stay editable.
            efGrid1.Cols["check_option"].UserData = 1;
            efGrid1.Cols["account_year"].UserData = 2;
            efGrid1.Cols["company_code"].UserData = 2;
            efGrid1.Cols["account_title_code_1"].UserData = 2;
        }
        #endregion

        #region EF_DO_F3 : 新增
        private void FormACAAM10_EF_PRE_DO_F3(object sender, EF.EF_Args e)
        {
            efGrid1.EFAllowMenuNew = true;

            // Adds one row by raising EFRows and pre-checks it, so the new row counts as selected
            // when F3 stamps the header values and posts the checked rows.
            efGrid1.EFRows = efGrid1.EFRows + 1;
            efGrid1[efGrid1.EFRows - 1, "check_option"] = true;

            this.efGrid1.AllowEditing = true;
        }

        private void FormACAAM10_EF_PRE_DO_F4(object sender, EF.EF_Args e)
        {
            // Disables the header inputs during modify, so the account set and year used by the
            // later QueryForm refresh stay fixed; QueryForm enables them again.
            this.efComboBox1.Enabled = false;
            this.efTextBox1.Enabled = false;
            this.efTextBox2.Enabled = false;
            this.efGrid1.AllowEditing = true;
        }
        private void FormACAAM10_EF_PRE_DO_F5(object sender, EF.EF_Args e)
        {
            this.efComboBox1.Enabled = false;
            this.efTextBox1.Enabled = false;
            this.efTextBox2.Enabled = false;
            this.efGrid1.AllowEditing = true;
        }
         private void FormACAAM10_EF_DO_F2(object sender, EF.EF_Args e)
        {   
            // A query needs an account set; the year is passed as typed, even when blank.
            if (efComboBox1.Text.Trim() == "")
            {
                this.EFMsgInfo = "请先选择帐套";
                this.efComboBox1.Focus();
                ef_args.buttonStatusHold = true;
            }
            else
            {
                QueryForm();
                this.EFMsgInfo = is_msg;
            }
        }
        private void FormACAAM10_EF_DO_F3(object sender, EF.EF_Args e)
        {
            EFMsgInfo = "";
            // Checks run in order: selection, account set, year, account-set existence, then grid
            // validation. The first failure sets the message, holds the button state and stops.
            if (efGrid1.EFChoiceCount == 0)
            {
                EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
            }
            else if (efComboBox1.Text.Trim() == "")
            {
                this.EFMsgInfo = "请先选择帐套";
                this.efComboBox1.Focus();
                ef_args.buttonStatusHold = true;
            }
            else if (efTextBox2.Text.Trim() == "")
            {
                this.EFMsgInfo = "请先选择会计年度";
                this.efTextBox2.Focus();
                ef_args.buttonStatusHold = true;
            }                
            else
            {

                string strSql= "select count(*) from tacaam1 where tacaam1.company_code = '" + this.efComboBox1.Text.Trim().Replace("'", "''") + "'";
                // A count of zero or less is treated as "account set not found".
                int intHave = Class1_sm.存在性(strSql);

                if (intHave <= 0)
                {
                    EFMsgInfo = "该帐套代码错误，请输入正确的帐套代码!";
                    ef_args.buttonStatusHold = true;
                }
                else if (efGrid1_Check() == false)
                {
                    ef_args.buttonStatusHold = true;
                }
                else
                {
                    // Stamps the header values into every checked row before SetBlockVal packs the
                    // grid, so inserted rows carry the chosen account set and year whatever was
                    // typed in the grid.
                    Copy_Cell(efGrid1, "company_code", this.efComboBox1.Text);
                    Copy_Cell(efGrid1, "account_year", this.efTextBox2.Text);
                    EI.EIInfo ei = new EI.EIInfo();
                    ei.SetBlockVal(efGrid1);
                    EI.EIInfo eii = EI.EITuxedo.CallService("acaam7_ins", ei);

                    // sqlcode 0 counts as success, -1 is reported as a unique-key conflict, and
                    // any other value as a general failure; the failure branches return early, so
                    // the grid keeps its unsaved rows.
                    if (eii.sys_info.sqlcode == 0)
                    {
                        this.EFMsgInfo = "新增成功！";
                    }
                    else if (eii.sys_info.sqlcode == -1)
                    {
                        this.EFMsgInfo = "新增失败！违反唯一性原则！";
                        ef_args.buttonStatusHold = true;
                        return;
                    }
                    else
                    {
                        this.EFMsgInfo = "新增失败！";
                        ef_args.buttonStatusHold = true;
                        return;
                    }
                    // After success the new-row menu closes and the grid reloads. The reload text
                    // is appended, e.g. "新增成功！ 重新查询成功,总行数为3！".
                    ef_args.buttonStatusHold = false;
                    efGrid1.EFAllowMenuNew = false;
                    QueryForm();
                    this.EFMsgInfo = this.EFMsgInfo + " 重新" + is_msg;
                }
            }
        }
        #endregion

        #region EF_DO_F4 : 修改
        private void FormACAAM10_EF_DO_F4(object sender, EF.EF_Args e)
        {
            EFMsgInfo = "";
            if (efGrid1.EFChoiceCount == 0)
            {
                EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
            }
            else if (efGrid1_Check() == false)
            {
                ef_args.buttonStatusHold = true;
            }               
            else
            {
                EI.EIInfo ei = new EI.EIInfo();
                ei.SetBlockVal(efGrid1);
                EI.EIInfo eii = EI.EITuxedo.CallService("acaam7_upd", ei);

                if (eii.sys_info.sqlcode == 0)
                {
                    this.EFMsgInfo = "修改成功！";
                }
                else if (eii.sys_info.sqlcode == -1)
                {
                    this.EFMsgInfo = "修改失败！此规则已经存在";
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
                this.EFMsgInfo = "修改成功！ 重新" + is_msg;
            }
        }
        #endregion
        #region EF_DO_F5 : 删除
        private void FormACAAM10_EF_DO_F5(object sender, EF.EF_Args e)
        {
            EFMsgInfo = "";
            if (efGrid1.EFChoiceCount == 0)
            {
                EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
            }
            else
            {
                EI.EIInfo ei = new EI.EIInfo();
                EI.EIInfo.eiinfo_sys eiSys = new EI.EIInfo.eiinfo_sys();
                // Delete sends the whole grid block to acaam7_del with no title validation first.
                ei.SetBlockVal(efGrid1);
                EI.EIInfo eii = EI.EITuxedo.CallService("acaam7_del", ei);

                if (eii.sys_info.sqlcode == 0)
                {
                    this.EFMsgInfo = "删除成功！";
                }
                else
                {
                    this.EFMsgInfo = "删除失败！请重新选择记录！";
                    ef_args.buttonStatusHold = true;
                    return;
                }
                ef_args.buttonStatusHold = false;
                QueryForm();
                this.EFMsgInfo = this.EFMsgInfo + " 重新" + is_msg;
            }

        }
        #endregion
        #region EF_CANCEL_DO_F3 : 新增取消
        private void FormACAAM10_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
        {
            // Closes any open cell editor before QueryForm clears and refills the rows.
            if (efGrid1.Editor != null) efGrid1.FinishEditing(true);
            ef_args.buttonStatusHold = false;
            efGrid1.EFAllowMenuNew = false;
            QueryForm();
            this.EFMsgInfo = "重新" + is_msg;
        }
        #endregion
        #region EF_CANCEL_DO_F4 : 修改取消
        private void FormACAAM10_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
        {
            if (efGrid1.Editor != null) efGrid1.FinishEditing(true);
            QueryForm();
            this.EFMsgInfo = "重新" + is_msg;
            ef_args.buttonStatusHold = false;
        }
        #endregion
        #region EF_CANCEL_DO_F5 : 删除取消
        private void FormACAAM10_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
        {
            if (efGrid1.Editor != null) efGrid1.FinishEditing(true);
            QueryForm();
            this.EFMsgInfo = "重新" + is_msg;
            ef_args.buttonStatusHold = false;
        }
        #endregion

        #region 查询模块
        private int QueryForm()
        {
            // Re-enables the header inputs disabled by the pre-F4/F5 handlers. It then cuts the
            // grid to its header row, so the results replace the old rows instead of adding to
            // them.
            this.efComboBox1.Enabled = true;
            this.efTextBox2.Enabled = true;
            this.efTextBox1.Enabled = true;
            if (this.efGrid1.Editor != null) this.efGrid1.FinishEditing(true);
            this.efGrid1.Rows.Count = 1;
            is_msg = "";

            EI.EIInfo ei = new EI.EIInfo();
            this.efComboBox1.EFDropDown = true;
            // Builds the request block with the account set and year as filter values for
            // acaam7_inq.
            ei.SetColName(1, 1, "company_code");
            ei.SetColVal(1, 1, "company_code", this.efComboBox1.Text);
            ei.SetColName(1, 2, "account_year");
            ei.SetColVal(1, 1, "account_year", this.efTextBox2.Text);

            EI.EIInfo eii = EI.EITuxedo.CallService("acaam7_inq", ei);
            // The grid is filled from the reply before sqlcode is checked.
            eii.GetBlockVal(efGrid1);
            if (eii.sys_info.sqlcode != 0)
            {
                is_msg="查询失败!"+eii.sys_info.msg+" sqlcode = "+eii.sys_info.sqlcode.ToString()+' '+eii.sys_info.sqlmes;
                return -1;
            }
            else
            {
                // Returns -1 on failure or when no rows come back, and 0 when rows are found; the
                // callers here ignore it and use is_msg. Example: five rows give "查询成功,总行数为5！".
                if (eii.blk_info[0].Row == 0)
                {
                    is_msg = "查询成功,没有查询到记录！";
                    return -1;
                }
                else
                {
                    is_msg = "查询成功,总行数为" + eii.blk_info[0].Row + "！";
                    return 0;
                }
            }
        }

        #endregion
        #region 校验

        private bool efGrid1_Check()
        {
            // Starts at the first row past the fixed rows; node rows are skipped.
            int intTotRow = efGrid1.Rows.Fixed + 1 - 1;
            int j = 0;
            try
            {
                while (intTotRow <= efGrid1.Rows.Count - 1)
                {
                    if (!efGrid1.Rows[intTotRow].IsNode)
                    {
                        // An unset check box is set to false, so the bool cast below does not meet
                        // a null.
                        if (efGrid1[intTotRow, "check_option"] == null) efGrid1[intTotRow, "check_option"] = false;

                        if ((bool)efGrid1.GetData(intTotRow, "check_option"))
                        {

                            // Scans from one column past the fixed columns. Each of the three
                            // title-code columns must exist in tacaam2, and the first missing code
                            // sets a message naming that column and returns false.
                            j = efGrid1.Cols.Fixed + 1;
                            while (j <= efGrid1.Cols.Count - 1)
                            {
                                string strColName = efGrid1.Cols[j].Name; //取列名。

                                switch (strColName)
                                {
                                    case "account_title_code_1":
                                        string strSql1 = "select count(*) from tacaam2 where tacaam2.account_title_code = '" + efGrid1.GetDataDisplay(intTotRow, j).Trim().Replace("'", "''") + "'";
                                        int intHave1 = Class1_sm.存在性(strSql1);

                                        if (intHave1 <= 0)
                                        {
                                            this.EFMsgInfo = "该一级会计科目错误，请输入正确的一级会计科目!";
                                            return false;
                                        }
                                        break;
                                    case "account_title_code_d":
                                        string strSql2 = "select count(*) from tacaam2 where tacaam2.account_title_code = '" + efGrid1.GetDataDisplay(intTotRow, j).Trim().Replace("'", "''") + "'";
                                        int intHave2 = Class1_sm.存在性(strSql2);

                                        if (intHave2 <= 0)
                                        {
                                            this.EFMsgInfo = "该借方会计科目错误，请输入正确的借方会计科目!";
                                            return false;
                                        }
                                        break;
                                    case "account_title_code_c":
                                        string strSql3 = "select count(*) from tacaam2 where tacaam2.account_title_code = '" + efGrid1.GetDataDisplay(intTotRow, j).Trim().Replace("'", "''") + "'";
                                        int intHave3 = Class1_sm.存在性(strSql3);

                                        if (intHave3 <= 0)
                                        {
                                            this.EFMsgInfo = "该贷方会计科目错误，请输入正确的贷方会计科目!";
                                            return false;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                j++;
                            }
                        }
                    }
                    intTotRow++;
                }
            }
            catch { }

            // Clears the hold flag on success, so the calling button handler goes on to save.
            ef_args.buttonStatusHold = false;
            return true;
        }
        #endregion
        
        #region 获取下拉列表值
        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            // Passes the account-set SQL, the combo and efTextBox1 to Class1_sm; efTextBox1 is the
            // read-only box beside the Chinese-name label.
            Class1_sm.下拉列表(帐套, efComboBox1, efTextBox1, sender);
        }
        #endregion

        #region 编辑前事件

        private void efGrid1_BeforeEdit(object sender, RowColEventArgs e)
        {

            // buttonNow gives the mode. Query (1) locks every cell, add (2) allows every column,
            // modify (3) locks the columns tagged 2, and delete (4) allows only the check box.
            // Example in modify: editing account_year (tag 2) is cancelled, while check_option
            // (tag 1) goes ahead.
            switch (ef_args.buttonNow)
            {
                case 1://查询
                    e.Cancel = true;
                    break;
                case 2://增加
                    e.Cancel = false;
                    break;
                case 3://修改
                    if (System.Convert.ToInt32(efGrid1.Cols[e.Col].UserData) != 2)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    break;
                case 4://删除
                    if (efGrid1.Cols[e.Col].Name == "check_option")
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    break;
                default:
                    // Resets a mode outside 0–11 to query mode; any other mode not listed just
                    // blocks the edit.
                    if (!(ef_args.buttonNow >= 0 && ef_args.buttonNow <= 11)) ef_args.buttonNow = 1;
                    e.Cancel = true;
                    break;
            }
        }
        #endregion

        #region Copy_Cell: 复制选中的列到grid中。
        private void Copy_Cell(EF.EFGrid Grid1, string col_name, string str)
        {
            int j = 0;
            // Walks every row from index 0; only rows whose check_option text is "True" get the
            // value.
            while (j < Grid1.Rows.Count)
            {
                if (Grid1[j, "check_option"].ToString().Equals("True"))
                {
                    Grid1[j, col_name] = str;

                }
                j++;
            }
        }
        #endregion

        #region 查询列表显示

        private void efGrid1_CellList(object sender, RowColEventArgs e)
        {            
            // Passes the account set to the popup through shared static parameters before it
            // opens; parameter 7 is set to a single space.
            EF.EF_Args.common_parameter_6 = efComboBox1.Text;
            EF.EF_Args.common_parameter_7 = " ";
            if (efGrid1.Cols[e.Col].Name == "account_title_code_d")
            {

                FormACAAPOPX pop = new FormACAAPOPX();
                pop.ShowDialog();

                // The picked code goes into the clicked cell only on OK. The next line fills the
                // matching name column (debit, first-level or credit) from GetResult2.
                if (pop.DialogResult == DialogResult.OK) efGrid1[e.Row, e.Col] = pop.GetResult();
                efGrid1[e.Row, "d_account_code_name"] = pop.GetResult2();
               
            }
            else if (efGrid1.Cols[e.Col].Name == "account_title_code_1")
            {
                FormACAAPOPX pop = new FormACAAPOPX();
                pop.ShowDialog();

                if (pop.DialogResult == DialogResult.OK) efGrid1[e.Row, e.Col] = pop.GetResult();
                efGrid1[e.Row, "account_code_cname"] = pop.GetResult2();
            }
            else if (efGrid1.Cols[e.Col].Name == "account_title_code_c")
            {
                FormACAAPOPX pop = new FormACAAPOPX();
                pop.ShowDialog();

                if (pop.DialogResult == DialogResult.OK) efGrid1[e.Row, e.Col] = pop.GetResult();
                efGrid1[e.Row, "c_account_code_name"] = pop.GetResult2();
            }
        }
        #endregion

        private void FormACAAM22_Load(object sender, EventArgs e)
        {           
            // Sets the year box to the current calendar year, four digits, which fits the box's
            // MaxLength of 4.
            this.efTextBox2.Text = DateTime.Now.Year.ToString();
            // Fills the default account set using the SQL built in the constructor.
            Class1_sm.初始默认值(帐套, efComboBox1, efTextBox1, sender);
           
        }
    }
}
