/*
 * Maintains a grid of user-to-帐套 assignments through the acaamk_inq, acaamk_ins, acaamk_upd and
 * acaamk_del services, filtered by the 帐套 code picked in efComboBox1. Button-bar events drive it
 * in two stages: each PRE_DO handler unlocks the grid for one action, and the matching DO handler
 * checks the ticked rows, sends the whole grid as one block to a service and reports by sqlcode.
 * Every successful commit and every cancel ends in QueryForm, which reloads the grid, re-enables
 * the filter controls and leaves its status text in is_msg for the caller to show. BeforeEdit uses
 * ef_args.buttonNow and the column UserData set at construction to decide which cells may change.
 */
using AC;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using EF;
using EI;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace AC
{
    public class FormACAAM21 : EFForm
    {
        /// <summary>
        /// Status text written by QueryForm; callers read it right after the call and append it to
        /// EFMsgInfo.
        /// </summary>
        private string is_msg;
        /// <summary>
        /// Holds SQL text, not a code; it is passed to Class1_sm on load and on each drop-down to
        /// fill efComboBox1 and efTextBox1.
        /// </summary>
        public string 帐套;
        private EFGroupBox efGroupBox1;
        private EFLabel efLabel1;
        private EFTextBox efTextBox1;
        private EFLabel efLabel2;
        private EFComboBox efComboBox1;
        private EFGroupBox efGroupBox2;
        private EFGrid efGrid1;
        private System.ComponentModel.IContainer components = null;

        //--------------------------------------------------------------------------
        //
        //  1> 构造函数:调用初始化函数处理用户的数据
        //
        public FormACAAM21()
        {
            InitializeComponent();

            // UserData must be set before any edit, since efGrid1_BeforeEdit reads it to lock
            // columns.
            Init_EFGrid1_UserData();//初始化Grid
            Init_dysql_str();

            // A count of 1 keeps only the header row, so the form opens with an empty grid.
            efGrid1.Rows.Count = 1;
            efGrid1.AllowEditing = false;//编辑EFGrid
        }

        /// <summary>
        /// 初始化查询椐椐
        /// </summary>
        private void Init_dysql_str()
        {
            // The EIInfo is created only to read the signed-in user id from sys_info.
            EIInfo ei = new EIInfo();

            //--------------------------------------------------------------------------
            //
            //  帐套
            //
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1" +
                   " where company_code in ( select company_code from tacaamk where user_id = '" +
                   (Convert.ToString(ei.sys_info.userid) ?? "").Replace("'", "''") + "') order by company_code";
        }
        private void Init_EFGrid1_UserData()
        {
            // Value 2 marks a column that BeforeEdit locks when buttonNow is 3; check_option gets
            // 1 so it stays editable there.
            efGrid1.Cols["check_option"].UserData = 1;
            efGrid1.Cols["user_id"].UserData = 2;
            efGrid1.Cols["company_code"].UserData = 2;//账套
        }
        //--------------------------------------------------------------------------
        //
        //  2>  展开 按钮 [F3] 新增 按钮响应函数
        //
        private void FormACAAM21_EF_PRE_DO_F3(object sender, EF_Args e)
        {

            efGrid1.EFAllowMenuNew = true;//Grid Enable 新增選項
            // The new row is ticked at once so EFChoiceCount counts it and Copy_Cell later fills
            // its company_code.
            efGrid1.EFRows += 1;//Grid 加一行
            efGrid1[efGrid1.EFRows - 1, "check_option"] = true;
            // efComboBox1 stays enabled here, unlike F4 and F5, because the commit copies its text
            // into every ticked row.
            efTextBox1.Enabled  = false;// 帐套代码
            efGrid1.AllowEditing = true;//编辑EFGrid


        }
        //  3>  查询 按钮 [F4] 修改 按钮响应函数
        //
        private void FormACAAM21_EF_PRE_DO_F4(object sender, EF_Args e)
        {


            efTextBox1.Enabled = false;// 帐套代码
            // Locking the combo keeps the 帐套 filter equal to the one the grid was loaded with.
            efComboBox1.Enabled = false;//帐套
            efGrid1.AllowEditing = true;//编辑EFGrid
        }

        //  5>  删除 按钮 [F5] 删除 按钮响应函数
        //
        private void FormACAAM21_EF_PRE_DO_F5(object sender, EF_Args e)
        {


            efTextBox1.Enabled  = false;
            efComboBox1.Enabled = false;//帐套
            efGrid1.AllowEditing = true;//编辑EFGrid
        }


        //  7>  查询确定按钮  [F2] 查询 按钮 响应函数
        //
        private void FormACAAM21_EF_DO_F2(object sender, EF_Args e)
        {

            // QueryForm sets is_msg, so it must run before is_msg is shown.
            QueryForm();//查询

            EFMsgInfo = is_msg;
        }
        //  8>  新增确定按钮  [F3] 新增 按钮 响应函数
        //
        private void FormACAAM21_EF_DO_F3(object sender, EF_Args e)
        {
            EFMsgInfo = "";
            // Each check that fails sets buttonStatusHold and returns before any service call or
            // requery, so the user's entries stay in the grid.
            if (efGrid1.EFChoiceCount == 0)
            {
                EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }
            if (efComboBox1.Text.Trim() == "")
            {
                EFMsgInfo = "请先选择帐套";
                efComboBox1.Focus();
                ef_args.buttonStatusHold = true;
                return;
            }

            // efGrid1_Check puts its own message in EFMsgInfo and selects the offending cell.
            if (efGrid1_Check() == false)//检查工作
            {
                ef_args.buttonStatusHold = true;//按钮状态变为新增前状态
                return;
            }

            // Only ticked rows get the chosen 帐套 code; other rows keep what they had.
            Copy_Cell(efGrid1, "company_code", efComboBox1.Text);//帐套

            EIInfo aa = new EIInfo();
            EIInfo bb;
            aa.SetBlockVal(efGrid1);
            // SetBlockVal sends the whole grid as the service's input block.
            bb = EITuxedo.CallService("acaamk_ins", aa);

            // Only sqlcode 0 counts as success; -1 gets its own message and any other code the
            // generic one.
            if (bb.sys_info.sqlcode == 0)
            {
                //sys_info.sqlcode == 0 执行成功
                EFMsgInfo = "新增成功！";
            }
            else if (bb.sys_info.sqlcode == -1)
            {
                EFMsgInfo = "新增失败！违反唯一性原则！币种，会计期，帐套为联合主键！";
                ef_args.buttonStatusHold = true;//按钮状态变为新增前状态
                return;
            }
            else
            {
                EFMsgInfo = "新增失败！";
                ef_args.buttonStatusHold = true;//按钮状态变为新增前状态
                return;
            }

            ef_args.buttonStatusHold = false;

            // The grid menu's new option is switched back off before the reload, as the F3 cancel
            // does too.
            efGrid1.EFAllowMenuNew = false;
            QueryForm();//查询
            // Joins the insert result with the query status, for example 新增成功！ 重新查询成功,总行数为3！.
            EFMsgInfo = EFMsgInfo + " 重新" + is_msg;

        }


        //  9>  修改确定按钮  [F4] 修改 按钮 响应函数
        //
        private void FormACAAM21_EF_DO_F4(object sender, EF_Args e)
        {
            EFMsgInfo = "";
            if (efGrid1.EFChoiceCount == 0)
            {
                EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }

            if (efGrid1_Check() == false)//检查工作
            {
                ef_args.buttonStatusHold = true;//按钮状态变为新增前状态
                return;
            }

            EIInfo aa = new EIInfo();
            EIInfo bb;
            aa.SetBlockVal(efGrid1);
            // Same flow as insert but with acaamk_upd, and the 帐套 code already in the rows is not
            // overwritten.
            bb = EITuxedo.CallService("acaamk_upd", aa);
            if (bb.sys_info.sqlcode == 0)
            {
                EFMsgInfo = "修改成功！";
            }
            else if (bb.sys_info.sqlcode == -1)
            {
                EFMsgInfo = "修改失败！违反唯一性原则！币种，会计期，帐套为联合主键！";
                ef_args.buttonStatusHold = true;//按钮状态变为新增前状态
                return;
            }
            else
            {
                EFMsgInfo = "修改失败！";
                ef_args.buttonStatusHold = true;//按钮状态变为新增前状态
                return;
            }

            ef_args.buttonStatusHold = false;

            QueryForm();
            EFMsgInfo = "修改成功！ 重新" + is_msg;
        }

        //  10>  删除确定按钮  [F5] 删除 按钮 响应函数
        //
        private void FormACAAM21_EF_DO_F5(object sender, EF_Args e)
        {
            EFMsgInfo = "";
            if (efGrid1.EFChoiceCount == 0)
            {
                EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }
            EIInfo aa = new EIInfo();
            EIInfo bb;

            EIInfo.eiinfo_sys info = new EIInfo.eiinfo_sys();
            aa.SetBlockVal(efGrid1);
            // No efGrid1_Check here; only the tick count is checked before the rows go to
            // acaamk_del.
            bb = EITuxedo.CallService("acaamk_del", aa);
            if (bb.sys_info.sqlcode == 0)
            {
                EFMsgInfo = "删除成功！";
            }
            else
            {
                // This path returns without touching buttonStatusHold and without reloading the
                // grid.
                EFMsgInfo = "删除失败！请重新选择记录！";
                return;
            }
            ef_args.buttonStatusHold = false;


            QueryForm();
            EFMsgInfo = EFMsgInfo + " 重新" + is_msg;

        }

        //11>  退出按钮[F3] 新增 按钮响应函数
        //
        private void FormACAAM21_EF_CANCEL_DO_F3(object sender, EF_Args e)
        {
            // Committing a pending cell edit first keeps it from being lost when QueryForm clears
            // the rows.
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);//结束编辑
            ef_args.buttonStatusHold = false;
            efGrid1.EFAllowMenuNew = false;
            QueryForm();

            EFMsgInfo = "重新" + is_msg;
        }

        //  12>  退出按钮 [F4] 修改 按钮响应函数
        //
        private void FormACAAM21_EF_CANCEL_DO_F4(object sender, EF_Args e)
        {
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);//结束编辑

            QueryForm();

            EFMsgInfo = "重新" + is_msg;
            ef_args.buttonStatusHold = false;
        }


        //  14>  退出按钮 [F5] 删除 按钮响应函数
        //
        private void FormACAAM21_EF_CANCEL_DO_F5(object sender, EF_Args e)
        {
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);//结束编辑

            QueryForm();

            EFMsgInfo = "重新" + is_msg;
            ef_args.buttonStatusHold = false;
        }
        //--------------------------------------------------------------------------
        //
        //  1> 查询工作
        //
        private int QueryForm()
        {
            // Re-enables the filter controls that the PRE_DO handlers disabled, so every reload
            // returns the form to its query layout.
            efTextBox1.Enabled  = true;// 帐套代码
            efComboBox1.Enabled = true;
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);//结束编辑

            // Clears data rows but keeps the header, so GetBlockVal fills a fresh grid.
            efGrid1.Rows.Count = 1;
            is_msg = "";//EFMsgInfo
            EIInfo aa = new EIInfo();
            efComboBox1.EFDropDown = true;
            aa.SetColName(1, 1, "company_code");
            // The filter is the combo's text; the service receives a one-row, one-column block
            // named company_code.
            aa.SetColVal(1, 1, "company_code", efComboBox1.Text);
            EIInfo bb = EITuxedo.CallService("acaamk_inq", aa);
            bb.GetBlockVal(efGrid1);

            // Returns -1 on a service error and also when no rows come back; only a non-empty
            // result returns 0, for example 5 rows gives 查询成功,总行数为5！.
            if (bb.sys_info.sqlcode != 0)
            {
                is_msg = bb.sys_info.msg;
                is_msg = "查询失败!" + bb.sys_info.msg + " sqlcode = " + bb.sys_info.sqlcode.ToString() + ' ' + bb.sys_info.sqlmes;
                return -1;
            }
            else if (bb.blk_info[0].Row == 0)
            {
                is_msg = "查询成功,没有查询到记录！";
                return -1;
            }
            else
            {
                is_msg = "查询成功,总行数为" + bb.blk_info[0].Row + "！";
                return 0;
            }
        }
        //--------------------------------------------------------------------------
        //
        //  4> EFGrid 检查工作
        //
        private bool efGrid1_Check()
        {
            int row, col;
            try
            {
                // Starts at Rows.Fixed to skip the header row; node rows are also skipped.
                for (row = efGrid1.Rows.Fixed; row <= efGrid1.Rows.Count - 1; row++)
                {
                    if (efGrid1.Rows[row].IsNode == false)
                    {
                        // An empty tick cell is set to false first so the bool cast below does not
                        // fail.
                        if (efGrid1[row, "check_option"] == null)
                            efGrid1[row, "check_option"] = false;
                        if ((bool)efGrid1.GetData(row, "check_option") == true)
                        {//当为处理行时
                            // The default branch continues, so only the user_id column reaches the
                            // length checks.
                            for (col = (efGrid1.Cols.Fixed + 1); col <= efGrid1.Cols.Count - 1; col++)
                            {
                                switch (efGrid1.Cols[col].Name)
                                {
                                    case "user_id":
                                        // The trimmed display text must be 1 to 10 characters:
                                        // ABCDEFGHIJK with 11 fails here, and a blank one fails at
                                        // the next check.
                                        if (efGrid1.GetDataDisplay(row, col).Trim().Length > 10)
                                        {
                                            efGrid1.Select(row, col, true);
                                            EFMsgInfo = "用户代码最多为10位,请修正!";
                                            return (false);
                                        }
                                        break;
                                    default:
                                        continue;
                                }
                                if (efGrid1.GetDataDisplay(row, col).Trim().Length == 0)
                                {
                                    efGrid1.Select(row, col, true);
                                    EFMsgInfo = "请输入用户工号!";
                                    return (false);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Any exception raised during the scan ends it and falls through to here, so the
            // method still returns true.
            ef_args.buttonStatusHold = false;
            return (true);
        }
        private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
        {
            // Class1_sm runs the 帐套 SQL to refill the combo and the name box when the list opens.
            Class1_sm.下拉列表(帐套, efComboBox1, efTextBox1, sender);
        }
        private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // 1 and the default case lock every cell, 2 unlocks every cell, 3 unlocks all but
            // UserData 2 columns and 4 unlocks only check_option.
            switch (ef_args.buttonNow)
            {
                case 1:
                    e.Cancel = true;
                    break;
                case 2:
                    e.Cancel = false;
                    break;
                case 3:
                    //UserData 为 2 的列不能编辑
                    if (Convert.ToInt32(efGrid1.Cols[e.Col].UserData) != 2)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    break;
                case 4:
                    if (efGrid1.Cols[e.Col].Name == "check_option")
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        //只能编辑check_option列
                        e.Cancel = true;
                    }
                    break;
                default:
                    // A buttonNow outside 0 to 11 is reset to 1, which also locks editing on later
                    // calls.
                    if (ef_args.buttonNow < 0 || ef_args.buttonNow > 11)
                        ef_args.buttonNow = 1;
                    e.Cancel = true;
                    break;
            }

        }
        //给Grid中选中的行赋值
        private void Copy_Cell(EFGrid Grid1, string col_name, string str)
        {
            // Starts at row 0, so the header row is tested as well.
            for (int i = 0; i < Grid1.Rows.Count; i++)
            {
                // Compares the text of the cell, so a bool true matches because its ToString is
                // True.
                if (Grid1[i, "check_option"].ToString().Equals("True"))
                {
                    Grid1[i, col_name] = str;
                }
            }
        }
        private void FormACAAM21_Load(object sender, System.EventArgs e)
        {
            // Fills the 帐套 controls with their starting values when the form loads.
            Class1_sm.初始默认值(帐套, efComboBox1, efTextBox1, sender);
        }
        private void efGrid1_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the F2 to F5 button-bar events and the grid events to the
        /// handlers above; the grid's columns come from the ColumnInfo resource.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM21));
            efGroupBox1 = new EFGroupBox(components);
            efTextBox1 = new EFTextBox();
            efLabel2 = new EFLabel();
            efComboBox1 = new EFComboBox(components);
            efLabel1 = new EFLabel();
            efGroupBox2 = new EFGroupBox(components);
            efGrid1 = new EFGrid(components);
            efGroupBox1.SuspendLayout();
            efGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)efGrid1).BeginInit();
            SuspendLayout();
            //
            // efGroupBox1
            //
            efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            efGroupBox1.Controls.Add(efTextBox1);
            efGroupBox1.Controls.Add(efLabel2);
            efGroupBox1.Controls.Add(efComboBox1);
            efGroupBox1.Controls.Add(efLabel1);
            efGroupBox1.Location = new System.Drawing.Point(12, 51);
            efGroupBox1.Name = "efGroupBox1";
            efGroupBox1.Padding = new Padding(2, 22, 2, 2);
            efGroupBox1.Size = new System.Drawing.Size(992, 72);
            efGroupBox1.TabIndex = 3;
            efGroupBox1.TabStop = false;
            efGroupBox1.Text = "查询条件";
            //
            // efTextBox1
            //
            efTextBox1.EFEname = null;
            efTextBox1.EFLeaveExpression = ".*";
            efTextBox1.EFLen = 32767;
            efTextBox1.Location = new System.Drawing.Point(268, 32);
            efTextBox1.Name = "efTextBox1";
            efTextBox1.Size = new System.Drawing.Size(100, 21);
            efTextBox1.TabIndex = 3;
            //
            // efLabel2
            //
            efLabel2.AutoSize = true;
            efLabel2.BackColor = System.Drawing.Color.Transparent;
            efLabel2.Location = new System.Drawing.Point(197, 35);
            efLabel2.Name = "efLabel2";
            efLabel2.Size = new System.Drawing.Size(53, 12);
            efLabel2.TabIndex = 2;
            efLabel2.Text = "帐套名称";
            //
            // efComboBox1
            //
            efComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            efComboBox1.EFCname = "";
            efComboBox1.EFDropDown = true;
            efComboBox1.FormattingEnabled = true;
            efComboBox1.Location = new System.Drawing.Point(76, 32);
            efComboBox1.Name = "efComboBox1";
            efComboBox1.Size = new System.Drawing.Size(87, 20);
            efComboBox1.TabIndex = 1;
            efComboBox1.EFDropDownEvent += new EFDropDownEventHandler(efComboBox1_EFDropDownEvent);
            //
            // efLabel1
            //
            efLabel1.AutoSize = true;
            efLabel1.BackColor = System.Drawing.Color.Transparent;
            efLabel1.Location = new System.Drawing.Point(17, 35);
            efLabel1.Name = "efLabel1";
            efLabel1.Size = new System.Drawing.Size(53, 12);
            efLabel1.TabIndex = 0;
            efLabel1.Text = "帐套代码";
            //
            // efGroupBox2
            //
            efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            efGroupBox2.Controls.Add(efGrid1);
            efGroupBox2.Location = new System.Drawing.Point(12, 148);
            efGroupBox2.Name = "efGroupBox2";
            efGroupBox2.Padding = new Padding(2, 22, 2, 2);
            efGroupBox2.Size = new System.Drawing.Size(992, 454);
            efGroupBox2.TabIndex = 4;
            efGroupBox2.TabStop = false;
            efGroupBox2.Text = "数据记录区域";
            //
            // efGrid1
            //
            efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            efGrid1.EFAllowMenu = true;
            efGrid1.EFAllowMenuChoice = true;
            efGrid1.EFAllowMenuChoiceAll = true;
            efGrid1.EFAllowMenuNew = true;
            efGrid1.EFAllowMenuSaveAs = true;
            efGrid1.EFChoiceCount = 0;
            efGrid1.EFCols = 5;
            efGrid1.EFRows = 2;
            efGrid1.EFUserCols = 4;
            efGrid1.EFUserRows = 1;
            efGrid1.Location = new System.Drawing.Point(19, 35);
            efGrid1.Name = "efGrid1";
            efGrid1.Rows.Count = 2;
            efGrid1.Rows.DefaultSize = 18;
            efGrid1.ShowCursor = true;
            efGrid1.Size = new System.Drawing.Size(953, 402);
            efGrid1.TabIndex = 0;
            efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(efGrid1_CellButtonClick);
            efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(efGrid1_BeforeEdit);
            //
            // FormACAAM21
            //
            ClientSize = new System.Drawing.Size(1016, 734);
            Controls.Add(efGroupBox2);
            Controls.Add(efGroupBox1);
            Name = "FormACAAM21";
            EF_DO_F5 += new EFButtonBar.EFDoFnEventHandler(FormACAAM21_EF_DO_F5);
            EF_DO_F3 += new EFButtonBar.EFDoFnEventHandler(FormACAAM21_EF_DO_F3);
            EF_PRE_DO_F5 += new EFButtonBar.EFDoFnEventHandler(FormACAAM21_EF_PRE_DO_F5);
            EF_PRE_DO_F3 += new EFButtonBar.EFDoFnEventHandler(FormACAAM21_EF_PRE_DO_F3);
            EF_CANCEL_DO_F5 += new EFButtonBar.EFDoFnEventHandler(FormACAAM21_EF_CANCEL_DO_F5);
            EF_CANCEL_DO_F3 += new EFButtonBar.EFDoFnEventHandler(FormACAAM21_EF_CANCEL_DO_F3);
            EF_DO_F4 += new EFButtonBar.EFDoFnEventHandler(FormACAAM21_EF_DO_F4);
            Load += new EventHandler(FormACAAM21_Load);
            EF_PRE_DO_F4 += new EFButtonBar.EFDoFnEventHandler(FormACAAM21_EF_PRE_DO_F4);
            EF_CANCEL_DO_F4 += new EFButtonBar.EFDoFnEventHandler(FormACAAM21_EF_CANCEL_DO_F4);
            EF_DO_F2 += new EFButtonBar.EFDoFnEventHandler(FormACAAM21_EF_DO_F2);
            Controls.SetChildIndex(efGroupBox1, 0);
            Controls.SetChildIndex(efGroupBox2, 0);
            efGroupBox1.ResumeLayout(false);
            efGroupBox1.PerformLayout();
            efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)efGrid1).EndInit();
            ResumeLayout(false);
        }
    }
}
