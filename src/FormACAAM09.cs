/*
 * Maintains grid rows keyed by company_code and voucher_type_code through the backend services
 * acaam9_inq, acaam9_ins, acaam9_upd and acaam9_del, called via EITuxedo. F2 queries by the code
 * chosen in efComboBox1. The F3/F4/F5 pre-handlers lock the query controls and unlock the grid.
 * The matching DO handlers send the ticked rows, read sqlcode and re-query. The cancel handlers
 * drop pending edits and re-query. QueryForm leaves its status text in is_msg, which callers
 * append to EFMsgInfo, and BeforeEdit limits editable columns per button mode using the UserData
 * tags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EF;
using EI;
using CrystalDecisions.CrystalReports.Engine;
namespace AC
{
    public class FormACAAM09 : EFForm
    {
        /// <summary>
        /// Status text from the latest QueryForm call; DO and cancel handlers read it right after
        /// calling QueryForm, so it must be set before they build their messages.
        /// </summary>
        private string is_msg;
        //sql
        public string 帐套;
        private EF.EFLabel efLabel3;
        private EF.EFComboBox efComboBox1;
        private EF.EFGroupBox efGroupBox2;
        private EF.EFLabel efLabel2;
        private EF.EFGroupBox efGroupBox1;
        private EF.EFGrid efGrid1;
        private EF.EFTextBox efTextBox1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// BeforeEdit reads these tags in modify mode: columns tagged 2 (the two key columns)
        /// reject edits, while check_option (1) and untagged columns, which Convert.ToInt32(null)
        /// turns into 0, stay editable.
        /// </summary>
        private void Init_EFGrid1_UserData()
        {
            efGrid1.Cols["check_option"].UserData = 1;
            efGrid1.Cols["company_code"].UserData = 2;
            efGrid1.Cols["voucher_type_code"].UserData = 2;
        }
        private void Init_dysql_str()
        {
            EIInfo ls_info = new EIInfo();
            // Lists only the company codes linked to the current user in tacaamk; single quotes in
            // the user id are doubled so they cannot end the SQL literal. The same string feeds
            // the grid cell list, the combo dropdown and the load-time defaults.
            帐套 = "select company_code as 帐套, company_cname as 帐套中文名称"
                  + " from tacaam1 where company_code in (" +
                  " select company_code from tacaamk where user_id = '" +
                  (ls_info.sys_info.userid ?? "").Replace("'", "''") + "') " +
                  " order by company_code";
        }
        /// <summary>
        /// InitializeComponent must run first because the following calls use efGrid1. Setting
        /// Rows.Count to 1 overrides the designer's 2 and leaves only the header row, and editing
        /// stays off until a pre-handler enables it.
        /// </summary>
        public FormACAAM09()
        {
            InitializeComponent();
            Init_EFGrid1_UserData();
            Init_dysql_str();
            efGrid1.Rows.Count = 1;
            efGrid1.AllowEditing = false;
        }
        /// 请求新增操作
        private void FormACAAM09_EF_PRE_DO_F3(object sender, EF_Args e)
        {
            // Appends one blank row and ticks it, so efGrid1_Check validates the new row and
            // SetBlockVal sends it; the query controls are locked so the criteria cannot change
            // mid-edit.
            efGrid1.EFAllowMenuNew = true;
            efGrid1.EFRows = efGrid1.EFRows + 1;
            efGrid1[efGrid1.EFRows - 1, "check_option"] = true;

            efComboBox1.Enabled = false;
            efTextBox1.Enabled = false;
            efGrid1.AllowEditing = true;
        }
        /// 请求修改
        private void FormACAAM09_EF_PRE_DO_F4(object sender, EF_Args e)
        {
            efComboBox1.Enabled = false;
            efTextBox1.Enabled = false;
            efGrid1.AllowEditing = true;
        }
        /// 请求删除
        private void FormACAAM09_EF_PRE_DO_F5(object sender, EF_Args e)
        {
            efComboBox1.Enabled = false;
            efTextBox1.Enabled = false;
            efGrid1.AllowEditing = true;
        }

        /// 执行查询
        private void FormACAAM09_EF_DO_F2(object sender, EF_Args e)
        {
            QueryForm();
            EFMsgInfo = is_msg;
        }
        /// 执行新增操作
        private void FormACAAM09_EF_DO_F3(object sender, EF_Args e)
        {
            EFMsgInfo = "";
            // Every failure path sets buttonStatusHold to true before returning, and it is set to
            // false only after the service succeeds.
            if (efGrid1.EFChoiceCount == 0)
            {
                EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }
            if (efGrid1_Check() == false)
            {
                ef_args.buttonStatusHold = true;
                return;
            }
            EIInfo li_info = new EIInfo();
            li_info.SetBlockVal(efGrid1);
            EIInfo lo_info;
            // Sends the whole grid block; sqlcode -1 is reported as a uniqueness violation and any
            // other nonzero value as a plain failure.
            lo_info = EITuxedo.CallService("acaam9_ins", li_info);
            if (lo_info.sys_info.sqlcode != 0)
            {
                if (lo_info.sys_info.sqlcode == -1 )
                {
                    EFMsgInfo = "新增失败！违反唯一性原则！";
                    ef_args.buttonStatusHold = true;
                    return;
                }
                else
                {
                    EFMsgInfo = "新增失败！";
                    ef_args.buttonStatusHold = true;
                    return;
                }
            }
            else
            {
                EFMsgInfo = "新增成功！";
            }
            ef_args.buttonStatusHold = false;
            efGrid1.EFAllowMenuNew = false;
            // After success the grid is reloaded. For example, with 3 rows returned, the message
            // becomes "新增成功！ 重新查询成功,总行数为3！".
            QueryForm();
            EFMsgInfo = EFMsgInfo + " 重新" + is_msg;
        }

        /// 执行修改操作
        private void FormACAAM09_EF_DO_F4(object sender, EF_Args e)
        {
            EFMsgInfo = "";
            if (efGrid1.EFChoiceCount == 0)
            {
                EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }
            if (efGrid1_Check() == false)
            {
                ef_args.buttonStatusHold = true;
                return;
            }
            EIInfo li_info = new EIInfo();
            li_info.SetBlockVal(efGrid1);
            EIInfo lo_info;
            lo_info = EITuxedo.CallService("acaam9_upd", li_info);
            if (lo_info.sys_info.sqlcode != 0)
            {
                if (lo_info.sys_info.sqlcode == -1 )
                {
                    EFMsgInfo = "修改失败！违反唯一性原则！";
                    ef_args.buttonStatusHold = true;
                    return;
                }
                else
                {
                    EFMsgInfo = "修改失败！";
                    ef_args.buttonStatusHold = true;
                    return;
                }
            }
            else
            {
                EFMsgInfo = "修改成功！";
            }
            ef_args.buttonStatusHold = false;
            QueryForm();
            // The success text is written out here rather than appended to EFMsgInfo, which gives
            // the same result as the F3 handler.
            EFMsgInfo = "修改成功！ 重新" + is_msg;

        }
        /// 执行删除操作
        private void FormACAAM09_EF_DO_F5(object sender, EF_Args e)
        {
            EFMsgInfo = "";
            if (efGrid1.EFChoiceCount == 0)
            {
                EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }
            // Delete runs no efGrid1_Check, and every nonzero sqlcode gets the same message.
            EIInfo li_info = new EIInfo();
            EIInfo.eiinfo_sys dd_return_sys = new EIInfo.eiinfo_sys();
            li_info.SetBlockVal(efGrid1);
            EIInfo lo_info;
            lo_info = EITuxedo.CallService("acaam9_del", li_info);
            if (lo_info.sys_info.sqlcode != 0)
            {
                EFMsgInfo = "删除失败！请重新选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }
            else
            {
                EFMsgInfo = "删除成功！";
            }
            ef_args.buttonStatusHold = false;
            QueryForm();
            EFMsgInfo = EFMsgInfo + " 重新" + is_msg;
        }

        /// 取消新增
        private void FormACAAM09_EF_CANCEL_DO_F3(object sender, EF_Args e)
        {
            // FinishEditing(true) cancels the cell being edited. QueryForm then reloads from the
            // server, discarding unsaved rows; only the F3 cancel also turns off the grid's
            // new-row menu.
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);
            ef_args.buttonStatusHold = false;
            efGrid1.EFAllowMenuNew = false;
            QueryForm();
            EFMsgInfo = "重新" + is_msg;
        }
        /// 取消修改
        private void FormACAAM09_EF_CANCEL_DO_F4(object sender, EF_Args e)
        {
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);
            QueryForm();
            EFMsgInfo = "重新" + is_msg;
            ef_args.buttonStatusHold = false;
        }
        /// 取消删除
        private void FormACAAM09_EF_CANCEL_DO_F5(object sender, EF_Args e)
        {
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);
            QueryForm();
            EFMsgInfo = "重新" + is_msg;
            ef_args.buttonStatusHold = false;
        }

        /// 执行查询函数
        private int QueryForm()
        {
            // Re-enables the query controls, clears to the header row and queries with the combo
            // text as company_code. It returns -1 on error or no rows and 0 otherwise, but no
            // caller uses the value.
            efComboBox1.Enabled = true;
            efTextBox1.Enabled = true;
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);

            efGrid1.Rows.Count = 1;
            is_msg = "";
            EIInfo li_info = new EIInfo();
            efComboBox1.EFDropDown = true;
            li_info.SetColName(1, "company_code");
            li_info.SetColVal(1, "company_code", efComboBox1.Text);

            EIInfo lo_info;
            lo_info = EITuxedo.CallService("acaam9_inq", li_info);
            // The grid is filled from the reply before sqlcode is checked, so whatever block comes
            // back is shown even on failure.
            lo_info.GetBlockVal(efGrid1);
            if (lo_info.sys_info.sqlcode != 0)
            {
                is_msg = lo_info.sys_info.msg;
                // Replaces the assignment above with the message plus sqlcode and sqlmes.
                is_msg = "查询失败!" + lo_info.sys_info.msg + " sqlcode = " + lo_info.sys_info.sqlcode.ToString() + ' ' + lo_info.sys_info.sqlmes;
                return -1;
            }
            // blk_info[0].Row is the returned row count; for example, 0 rows gives the no-records
            // message and 5 rows gives "查询成功,总行数为5！".
            if (lo_info.blk_info[0].Row == 0)
            {
                is_msg = "查询成功,没有查询到记录！";
                return -1;
            }
            is_msg = "查询成功,总行数为" + lo_info.blk_info[0].Row + "！";
            return 0;
        }
        /// grid 检查
        private bool efGrid1_Check()
        {
            // Scans data rows from Rows.Fixed, skipping node rows and unticked rows. A null
            // check_option is first set to false so the bool cast does not throw. Columns start at
            // Cols.Fixed + 1, so the first non-fixed column is never checked.
            int i;
            int j;

            try
            {
                for (i = efGrid1.Rows.Fixed; i <= efGrid1.Rows.Count - 1; i++)
                {
                    if (efGrid1.Rows[i].IsNode)
                        continue;
                    if (efGrid1[i, "check_option"] == null)
                        efGrid1[i, "check_option"] = false;
                    if ((bool)efGrid1.GetData(i, "check_option") == false)
                        continue;
                    for (j = efGrid1.Cols.Fixed + 1; j <= efGrid1.Cols.Count - 1; j++)
                    {
                        switch (efGrid1.Cols[j].Name)
                        {
                            case "voucher_type_code":
                                // Display text must trim to exactly 2 characters: " A1 " passes,
                                // but "A" or "ABC" selects the cell and stops the check with
                                // false.
                                if (efGrid1.GetDataDisplay(i, j).Trim().Length != 2)
                                {
                                    efGrid1.Select(i, j, true);
                                    EFMsgInfo = "凭证分类代码为2位，请修正!";
                                    return false;
                                }
                                break;
                            case "company_code":
                                if (efGrid1.GetDataDisplay(i, j).Trim().Length != 2)
                                {
                                    efGrid1.Select(i, j, true);
                                    EFMsgInfo = "帐套代码为2位，请修正!";
                                    return false;
                                }
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
            // An exception during the scan is caught, so the method still reaches here and returns
            // true.
            ef_args.buttonStatusHold = false;
            return true;
        }
        /// <summary>
        /// Raised by a cell button click; only the company_code column opens the list built from
        /// the 帐套 query.
        /// </summary>
        private void efGrid1_CellList(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (efGrid1.Cols[e.Col].Name == "company_code")
            {
                Class1_sm.下拉列表(帐套, efGrid1, e);
            }
        }
        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            Class1_sm.下拉列表(帐套, efComboBox1, efTextBox1, sender);
        }

        /// <summary>
        /// Button modes follow the inline labels. Query mode blocks every cell and new mode allows
        /// every cell. Modify mode blocks the key columns tagged 2, and delete mode allows only
        /// check_option. Any other mode blocks editing, and a value below 0 or above 11 is also
        /// reset to 1.
        /// </summary>
        private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            switch (ef_args.buttonNow)
            {
                case 1://查询
                    e.Cancel = true;
                    break;
                case 2://新增
                    e.Cancel = false;
                    break;
                case 3://修改
                    if (System.Convert.ToInt32(efGrid1.Cols[e.Col].UserData) == 2)
                        e.Cancel = true;
                    else
                        e.Cancel = false;
                    break;
                case 4://删除
                    if (efGrid1.Cols[e.Col].Name == "check_option")
                        e.Cancel = false;
                    else
                        e.Cancel = true;
                    break;
                default:
                    if (ef_args.buttonNow < 0 || ef_args.buttonNow > 11)
                        ef_args.buttonNow = 1;
                    e.Cancel = true;
                    break;
            }
        }

        private void FormACAAM09_Load(object sender, EventArgs e)
        {
            // Passes the same 帐套 query to set the combo and text box defaults when the form opens.
            Class1_sm.初始默认值(帐套, efComboBox1, efTextBox1, sender);
        }

        /// <summary>
        /// Disposes the designer container, which owns the combo box, group boxes and grid created
        /// with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The grid's column layout comes from the efGrid1.ColumnInfo resource, so column names
        /// such as check_option must match it. F2 is wired only to a DO handler, with no pre or
        /// cancel step.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM09));
            this.efLabel3 = new EF.EFLabel();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efTextBox1 = new EF.EFTextBox();
            this.efLabel2 = new EF.EFLabel();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox2.SuspendLayout();
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.Location = new System.Drawing.Point(236, 33);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(77, 12);
            this.efLabel3.TabIndex = 13;
            this.efLabel3.Text = "帐套中文名称";
            // 
            // efComboBox1
            // 
            this.efComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = true;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new System.Drawing.Point(94, 29);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(104, 20);
            this.efComboBox1.TabIndex = 11;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.Controls.Add(this.efTextBox1);
            this.efGroupBox2.Controls.Add(this.efLabel3);
            this.efGroupBox2.Controls.Add(this.efComboBox1);
            this.efGroupBox2.Controls.Add(this.efLabel2);
            this.efGroupBox2.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox2.Location = new System.Drawing.Point(12, 56);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Size = new System.Drawing.Size(992, 67);
            this.efGroupBox2.TabIndex = 12;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "查询条件";
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(332, 30);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(100, 21);
            this.efTextBox1.TabIndex = 15;
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.Location = new System.Drawing.Point(20, 33);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(53, 12);
            this.efLabel2.TabIndex = 12;
            this.efLabel2.Text = "帐套代码";
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.Controls.Add(this.efGrid1);
            this.efGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox1.Location = new System.Drawing.Point(12, 146);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Size = new System.Drawing.Size(992, 447);
            this.efGroupBox1.TabIndex = 13;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "数据记录区域";
            // 
            // efGrid1
            // 
            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 5;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 4;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(20, 29);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(955, 398);
            this.efGrid1.TabIndex = 0;
            this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellList);
            this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
            // 
            // FormACAAM09
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efGroupBox2);
            this.Name = "FormACAAM09";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM09_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM09_EF_DO_F3);
            this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM09_EF_PRE_DO_F5);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM09_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM09_EF_CANCEL_DO_F5);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM09_EF_CANCEL_DO_F3);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM09_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAM09_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM09_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM09_EF_CANCEL_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM09_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.efGroupBox2.ResumeLayout(false);
            this.efGroupBox2.PerformLayout();
            this.efGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
