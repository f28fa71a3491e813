/*
 * Queries, adds, edits and deletes records keyed by company_code and ground_code through the
 * EITuxedo services acaamq_inq, acaamq_ins, acaamq_upd and acaamq_del, showing the rows in
 * efGrid1. Button-bar events come in three phases: PRE_DO handlers disable the filter inputs and
 * allow grid editing, DO handlers validate the checked rows and send the whole grid, and CANCEL
 * handlers close the cell editor. QueryForm re-enables the filters, clears the grid and reloads
 * it, and it is called after every successful save and every cancel. QueryForm stores its result
 * text in is_msg, which the handlers add to EFMsgInfo. efGrid1_BeforeEdit decides cell by cell
 * what may be edited, based on ef_args.buttonNow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using EF;
using EI;
namespace AC
{
    public partial class FormACAAM25 : EFForm
    {
        #region Designer generated code

        /// <summary>
        /// Disposes the designer's component container before the base form's own cleanup;
        /// components stays null if InitializeComponent never ran, hence the check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private EF.EFGroupBox efGroupBox2;
        private EF.EFLabel efLabel1;
        private EF.EFGroupBox efGroupBox1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds the filter group (account combo and text box, land-code combo and area text box)
        /// and the grid group. It also wires the F2–F5 button-bar events, their PRE and CANCEL
        /// variants, and Load to the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM25));
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.efTextBox2 = new EF.EFTextBox();
            this.efTextBox1 = new EF.EFTextBox();
            this.efComboBox2 = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.efLabel1 = new EF.EFLabel();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox2.SuspendLayout();
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efLabel4);
            this.efGroupBox2.Controls.Add(this.efTextBox2);
            this.efGroupBox2.Controls.Add(this.efTextBox1);
            this.efGroupBox2.Controls.Add(this.efComboBox2);
            this.efGroupBox2.Controls.Add(this.efLabel3);
            this.efGroupBox2.Controls.Add(this.efComboBox1);
            this.efGroupBox2.Controls.Add(this.efLabel2);
            this.efGroupBox2.Controls.Add(this.efLabel1);
            this.efGroupBox2.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox2.Location = new System.Drawing.Point(12, 41);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(992, 79);
            this.efGroupBox2.TabIndex = 9;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "查询条件";
            // 
            // efLabel4
            // 
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(892, 38);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(41, 12);
            this.efLabel4.TabIndex = 20;
            this.efLabel4.Text = "平方米";
            // 
            // efTextBox2
            // 
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Location = new System.Drawing.Point(771, 35);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(115, 21);
            this.efTextBox2.TabIndex = 19;
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(290, 35);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(187, 21);
            this.efTextBox1.TabIndex = 18;
            // 
            // efComboBox2
            // 
            this.efComboBox2.EFCname = "";
            this.efComboBox2.EFDropDown = true;
            this.efComboBox2.FormattingEnabled = true;
            this.efComboBox2.Location = new System.Drawing.Point(582, 35);
            this.efComboBox2.Name = "efComboBox2";
            this.efComboBox2.Size = new System.Drawing.Size(151, 20);
            this.efComboBox2.TabIndex = 15;
            this.efComboBox2.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox2_EFDropDownEvent);
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(207, 40);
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
            this.efComboBox1.Location = new System.Drawing.Point(79, 35);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(101, 20);
            this.efComboBox1.TabIndex = 11;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(32, 38);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(29, 12);
            this.efLabel2.TabIndex = 12;
            this.efLabel2.Text = "帐套";
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(523, 40);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(53, 12);
            this.efLabel1.TabIndex = 1;
            this.efLabel1.Text = "土地编码";
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efGrid1);
            this.efGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox1.Location = new System.Drawing.Point(12, 141);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(992, 449);
            this.efGroupBox1.TabIndex = 10;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "数据记录区域";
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
            this.efGrid1.EFCols = 8;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 7;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(14, 33);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(950, 399);
            this.efGrid1.TabIndex = 1;
            this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
            // 
            // FormACAAM25
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efGroupBox2);
            this.Name = "FormACAAM25";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_DO_F3);
            this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_PRE_DO_F5);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_CANCEL_DO_F5);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_CANCEL_DO_F3);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAM05_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_CANCEL_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.efGroupBox2.ResumeLayout(false);
            this.efGroupBox2.PerformLayout();
            this.efGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EFLabel efLabel4;
        private EFTextBox efTextBox2;
        private EFTextBox efTextBox1;
        private EFComboBox efComboBox2;
        private EFLabel efLabel3;
        private EFComboBox efComboBox1;
        private EFLabel efLabel2;
        private EFGrid efGrid1;

        /// <summary>
        /// InitializeComponent must run first because Init_EFGrid1_UserData looks up grid columns
        /// that are defined by the ColumnInfo resource loaded there.
        /// </summary>
        public FormACAAM25()
        {
            InitializeComponent();
            //-------------------------------------------------------------------
            // Additional initialization
            //-------------------------------------------------------------------
            Init_EFGrid1_UserData();
            Init_dysql_str();  //数据库操作语句

            // Leaves only the fixed header row, and blocks editing until a PRE_DO handler turns it
            // back on.
            efGrid1.Rows.Count = 1;
            efGrid1.AllowEditing = false;   //不允许修改表格;
        }

        private void Init_dysql_str()
        {
            //用户信息取得
            EI.EIInfo f_bizinfo = new EIInfo();
            // Lists only the accounts linked to the current user in tacaamk; doubling single
            // quotes keeps a user id such as a'b inside the SQL literal as a''b.
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in "
                + "( select company_code from tacaamk where user_id = '"
                + Convert.ToString(f_bizinfo.sys_info.userid).Replace("'", "''")
                + "') order by company_code ";
        }

        /// <summary>
        /// UserData value 2 marks key columns that efGrid1_BeforeEdit blocks in edit mode; value 1
        /// is set here but never read in this file.
        /// </summary>
        private void Init_EFGrid1_UserData()
        {
            efGrid1.Cols["check_option"].UserData = 1;  //布尔
            efGrid1.Cols["ground_code"].UserData = 2;  //不可为空，且必须唯一
            efGrid1.Cols["company_code"].UserData = 2;  //不可为空，且必须唯一
        }

        //Add 新增
        private void FormACAAM05_EF_PRE_DO_F3(object sender, EF_Args e)
        {
            // Appends one row; after EFRows goes from 3 to 4 the new row's index is EFRows - 1 =
            // 3.
            efGrid1.EFAllowMenuNew = true;
            efGrid1.EFRows = efGrid1.EFRows + 1;
            // The new row is pre-checked so that efGrid1_Check and Copy_Cell include it when
            // saving.
            efGrid1[efGrid1.EFRows - 1, "check_option"] = true;
            // Builds the date without zero padding, so month 3 day 7 gives year-3-7.
            string f_date = System.DateTime.Now.Year.ToString() + "-" + System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Day.ToString();
            efGrid1[efGrid1.EFRows - 1, "ground_date_start"] = f_date;
            efGrid1[efGrid1.EFRows - 1, "ground_date_end"] = f_date;
            // efComboBox1 stays enabled in add mode, unlike edit and delete, because its text is
            // copied into company_code when the add is saved.
            this.efComboBox2.Enabled = false;
            this.efTextBox1.Enabled = false;
            this.efTextBox2.Enabled = false;
            efGrid1.AllowEditing = true;   //允许修改表格;
        }

        //Edit 修改
        private void FormACAAM05_EF_PRE_DO_F4(object sender, EF_Args e)
        {
            this.efComboBox2.Enabled = false;
            this.efTextBox1.Enabled = false;
            this.efTextBox2.Enabled = false;
            this.efComboBox1.Enabled = false;
            efGrid1.AllowEditing = true;   //允许修改表格;
        }

        //Delete 删除
        private void FormACAAM05_EF_PRE_DO_F5(object sender, EF_Args e)
        {
            this.efComboBox2.Enabled = false;
            this.efTextBox1.Enabled = false;
            this.efTextBox2.Enabled = false;
            this.efComboBox1.Enabled = false;
            efGrid1.AllowEditing = true;   //允许修改表格;
        }

        //Query 查询
        private void FormACAAM05_EF_DO_F2(object sender, EF_Args e)
        {
            // QueryForm writes its outcome to is_msg, which is shown directly as the message here.
            QueryForm();
            base.EFMsgInfo = is_msg;
        }

        //Add 新增
        private void FormACAAM05_EF_DO_F3(object sender, EF_Args e)
        {
            // Checks run in a fixed order: at least one row checked, an account chosen, then row
            // content. Each failure sets buttonStatusHold and returns without calling a service.
            this.EFMsgInfo = "";
            //1 检查是否选中
            if (efGrid1.EFChoiceCount == 0)
            {
                this.EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }
            //2 检查数据合法性
            if (this.efComboBox1.Text.Trim() == "")
            {
                this.EFMsgInfo = "请先选择帐套";
                this.efComboBox1.Focus();
                ef_args.buttonStatusHold = true;
                return;
            }
            if (efGrid1_Check() == false)
            {
                ef_args.buttonStatusHold = true;
                return;
            }
            //3 复制列：company_code
            Copy_Cell(efGrid1, "company_code", this.efComboBox1.Text);
            //4 组织报文体及发送报文
            EIInfo f_bizinfo = new EIInfo();
            // Packs the grid into the request block; the service receives all rows, not only the
            // checked ones.
            f_bizinfo.SetBlockVal(efGrid1);
            EIInfo f_outbizinfo = EI.EITuxedo.CallService("acaamq_ins", f_bizinfo);
            // sqlcode 0 means success and -1 is reported as a duplicate key; any other value is a
            // general failure.
            if (f_outbizinfo.sys_info.sqlcode == 0)
            {
                this.EFMsgInfo = "新增成功！";
            }
            else if (f_outbizinfo.sys_info.sqlcode == -1)
            {
                this.EFMsgInfo = "新增失败！主键重复！";
                ef_args.buttonStatusHold = true;
                return;
            }
            else
            {
                this.EFMsgInfo = "新增失败！";
                ef_args.buttonStatusHold = true;
                return;
            }
            //5 重新回到查询状态
            ef_args.buttonStatusHold = false;
            // Turns the new-row menu off again before reloading, so the message reads like 新增成功！
            // 重新查询成功,总行数为N！.
            efGrid1.EFAllowMenuNew = false;   // 禁止新增
            QueryForm();
            this.EFMsgInfo = this.EFMsgInfo + " 重新" + is_msg;
        }

        //Edit 修改
        private void FormACAAM05_EF_DO_F4(object sender, EF_Args e)
        {
            // Unlike add, no account check is made, and company_code is not overwritten.
            this.EFMsgInfo = "";
            //1 检查是否选中
            if (efGrid1.EFChoiceCount == 0)
            {
                this.EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }
            //2 检查数据合法性
            if (efGrid1_Check() == false)
            {
                ef_args.buttonStatusHold = true;
                return;
            }
            //3 组织报文体及发送报文
            EIInfo f_bizinfo = new EIInfo();
            f_bizinfo.SetBlockVal(efGrid1);
            EIInfo f_outbizinfo = EI.EITuxedo.CallService("acaamq_upd", f_bizinfo);
            if (f_outbizinfo.sys_info.sqlcode == 0)
            {
                this.EFMsgInfo = "修改成功！";
            }
            else if (f_outbizinfo.sys_info.sqlcode == -1)
            {
                this.EFMsgInfo = "修改失败！主键重复！";
                ef_args.buttonStatusHold = true;
                return;
            }
            else
            {
                this.EFMsgInfo = "修改失败！";
                ef_args.buttonStatusHold = true;
                return;
            }
            //4 重新回到查询状态
            ef_args.buttonStatusHold = false;
            QueryForm();
            // Replaces the message instead of appending, but the wording matches the add path.
            this.EFMsgInfo = "修改成功！ 重新" + is_msg;
        }

        //Delete 删除 
        private void FormACAAM05_EF_DO_F5(object sender, EF_Args e)
        {
            // Deletes skip efGrid1_Check, and any nonzero sqlcode is a general failure, with no
            // duplicate-key case.
            this.EFMsgInfo = "";
            //1 检查是否选中
            if (efGrid1.EFChoiceCount == 0)
            {
                this.EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }
            //2 组织报文体及发送报文
            EIInfo f_bizinfo = new EIInfo();
            f_bizinfo.SetBlockVal(efGrid1);
            EIInfo f_outbizinfo = EI.EITuxedo.CallService("acaamq_del", f_bizinfo);
            if (f_outbizinfo.sys_info.sqlcode == 0)
            {
                this.EFMsgInfo = "删除成功！";
            }
            else
            {
                this.EFMsgInfo = "删除失败！请重新选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }
            //3 重新到查询状态
            ef_args.buttonStatusHold = false;
            QueryForm();
            this.EFMsgInfo = this.EFMsgInfo + " 重新" + is_msg;
        }

        //Cancel 增加后的撤销动作 CANCEL_DO_F3
        private void FormACAAM05_EF_CANCEL_DO_F3(object sender, EF_Args e)
        {
            // Closes any open cell editor before the grid is cleared and reloaded.
            if (efGrid1.Editor != null) efGrid1.FinishEditing(true);
            ef_args.buttonStatusHold = false;
            // Mirrors the successful add path, so the new-row menu is off after a cancelled add.
            efGrid1.EFAllowMenuNew = false;   // 禁止新增
            QueryForm();
            this.EFMsgInfo = "重新" + is_msg;
        }

        //Cancel 修改后的撤销动作  
        private void FormACAAM05_EF_CANCEL_DO_F4(object sender, EF_Args e)
        {
            if (efGrid1.Editor != null) efGrid1.FinishEditing(true);
            QueryForm();
            this.EFMsgInfo = "重新" + is_msg;
            ef_args.buttonStatusHold = false;
        }

        //Cancel  删除后的撤销动作
        private void FormACAAM05_EF_CANCEL_DO_F5(object sender, EF_Args e)
        {
            if (efGrid1.Editor != null) efGrid1.FinishEditing(true);
            QueryForm();
            this.EFMsgInfo = "重新" + is_msg;
            ef_args.buttonStatusHold = false;
        }

        //数据库操作语句
        private string is_msg;

        /// <summary>
        /// SQL text for the account dropdown and the Load defaults; it is set once in the
        /// constructor.
        /// </summary>
        public string 帐套;
        /// <summary>
        /// SQL text for the land-code dropdown; it is rebuilt on every dropdown from the current
        /// account.
        /// </summary>
        public string 土地编码;


        //数据查询
        private int QueryForm()
        {
            // Re-enables every filter that the PRE_DO handlers disabled, so each reload returns
            // the form to query state.
            this.efComboBox2.Enabled = true;
            this.efTextBox1.Enabled = true;
            this.efTextBox2.Enabled = true;
            this.efComboBox1.Enabled = true;
            if (efGrid1.Editor != null) efGrid1.FinishEditing(true);
            //执行查询前删除所有行
            efGrid1.Rows.Count = 1;
            // Cleared first so a stale message from an earlier call never shows.
            is_msg = "";
            //生成EF_INFO类
            EIInfo f_bizinfo = new EIInfo();
            //第一个数据块名
            efComboBox1.EFDropDown = true;
            // Names the two filter columns and fills them with the combo texts; empty text is sent
            // as is.
            f_bizinfo.SetColName(1, "company_code");
            f_bizinfo.SetColName(2, "ground_code");
            f_bizinfo.SetColVal(1, "company_code", efComboBox1.Text);
            f_bizinfo.SetColVal(1, "ground_code", efComboBox2.Text);
            EIInfo f_outbizinfo = EI.EITuxedo.CallService("acaamq_inq", f_bizinfo);
            //取数据
            f_outbizinfo.GetBlockVal(efGrid1);
            //查询不成功
            if (f_outbizinfo.sys_info.sqlcode != 0)
            {
                is_msg = f_outbizinfo.sys_info.msg;
                // Example text: 查询失败!<msg> sqlcode = -2 <sqlmes>.
                is_msg = "查询失败!" + f_outbizinfo.sys_info.msg + " sqlcode = " + f_outbizinfo.sys_info.sqlcode.ToString() + ' ' + f_outbizinfo.sys_info.sqlmes;
                // An empty result also returns -1; callers ignore the return value and only read
                // is_msg.
                return (-1);
            }
            //查询成功,但没有行
            if (f_outbizinfo.blk_info[0].Row == 0)
            {
                // Row is the row count of the first returned block, which GetBlockVal has already
                // put into the grid.
                is_msg = "查询成功,没有查询到记录！";
                return (-1);
            }
            //查询成功
            is_msg = "查询成功,总行数为" + f_outbizinfo.blk_info[0].Row + "！";
            return 0;
        }

        /// <summary>
        /// Scans data rows from Rows.Fixed, skips group nodes and unchecked rows, and for checked
        /// rows tests only ground_code for blank text. Column scanning starts one past Cols.Fixed.
        /// The first blank cell is selected, given a message, and makes the method return false.
        /// Any exception during the scan is caught, and the method then returns true.
        /// </summary>
        private bool efGrid1_Check()
        {
            int i, j;
            //  进行整体检查
            try
            {
                for (i = efGrid1.Rows.Fixed; i <= efGrid1.Rows.Count - 1; i++)
                {
                    if (efGrid1.Rows[i].IsNode) continue;  //分组行不检查
                    // A null check box becomes false so the bool cast on the next line does not
                    // fail.
                    if (efGrid1[i, "check_option"] == null) efGrid1[i, "check_option"] = false;
                    if (!(bool)efGrid1.GetData(i, "check_option")) continue;
                    for (j = efGrid1.Cols.Fixed + 1; j <= efGrid1.Cols.Count - 1; j++)
                    {
                        switch (efGrid1.Cols[j].Name)
                        {
                            case "ground_code":
                                if (efGrid1.GetDataDisplay(i, j).Trim().Length == 0)
                                {
                                    efGrid1.Select(i, j, true);
                                    this.EFMsgInfo = "请输入土地编码!";
                                    return false;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
            ef_args.buttonStatusHold = false;
            return true;
        }

        //帐套下拉列表
        private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
        {
            /*帐套的下拉菜单事件*/
            Class1_sm.下拉列表(帐套, efComboBox1, efTextBox1, sender);

        }

        //土地编码下拉列表
        private void efComboBox2_EFDropDownEvent(object sender, System.EventArgs e)
        {
            /*土地编码的下拉菜单事件*/
            土地编码 = "select distinct ground_code as 土地编码, ground_area as 土地面积 from tacaamq where company_code = '" + efComboBox1.Text.Replace("'", "''") + "' order by ground_code";
            // The land-code list depends on the account text chosen in efComboBox1; the quote
            // doubling matches Init_dysql_str.
            Class1_sm.下拉列表(土地编码, efComboBox2, efTextBox2);
        }

        /// <summary>
        /// buttonNow 1 (query) blocks all cells and 2 (add) allows all. 3 (edit) blocks columns
        /// with UserData 2, so ground_code and company_code stay fixed. 4 (delete) allows only the
        /// check box.
        /// </summary>
        private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            switch (ef_args.buttonNow)
            {
                case 1: // 查询
                    e.Cancel = true;
                    break;
                case 2: // 新增
                    e.Cancel = false;
                    break;
                case 3: // 修改
                    if (Convert.ToInt32(efGrid1.Cols[e.Col].UserData) == 2)
                    {
                        e.Cancel = true;
                        break;
                    }
                    e.Cancel = false;
                    break;
                case 4: // 删除
                    if (efGrid1.Cols[e.Col].Name == "check_option")
                    {
                        e.Cancel = false;
                        break;
                    }
                    e.Cancel = true;
                    break;
                default:
                    // Values outside 0–11 are reset to 1, the query mode, and every other value
                    // blocks editing.
                    if (ef_args.buttonNow < 0 || ef_args.buttonNow > 11)
                        ef_args.buttonNow = 1;
                    e.Cancel = true;
                    break;
            }
        }

        // 将指定值复制到所有选中行的指定列
        private void Copy_Cell(EFGrid Grid1, string col_name, string str)
        {
            // Matches rows whose check_option prints as "True", which is how a boxed bool true
            // converts to text.
            for (int i = 0; i < Grid1.Rows.Count; i++)
            {
                if (Grid1[i, "check_option"].ToString().Equals("True"))
                {

                    // 拷贝字段；
                    Grid1[i, col_name] = str;

                }
            }
        }

        private void FormACAAM05_Load(object sender, System.EventArgs e)
        {
            // Uses the account query built in the constructor to fill efComboBox1 and efTextBox1
            // when the form loads.
            Class1_sm.初始默认值(帐套, this.efComboBox1, this.efTextBox1, sender);
        }
    }
}
