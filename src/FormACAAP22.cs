/*
 * A data-entry form that lists, adds, edits and deletes grid records by calling the
 * acaa33_inq/ins/upd/del services through EITuxedo.CallService. The query filters on the selected
 * company (帐套), the accounting period and the bank account code. Each function key goes through
 * three stages: a PRE_DO handler switches the grid into edit mode, a DO handler checks the input,
 * calls a service and then re-queries, and a CANCEL handler re-queries to drop any edits.
 * QueryForm writes its result text into is_msg, which every other handler appends to its own
 * status message. v_company_code carries a company passed in by a calling form through to Load.
 */
namespace AC
{
    using C1.Win.C1FlexGrid;
    using EF;
    using EI;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormACAAP22 : EFForm
    {
        /// <summary>
        /// Status text from the most recent QueryForm run, either the service message, "no records"
        /// or the row count; the DO and CANCEL handlers append it after "重新".
        /// </summary>
        private string is_msg;
        /// <summary>
        /// SQL used by efComboBox1's drop-down. It lists only the companies linked to the current
        /// user in tacaamk and is built once by Init_dysql_str.
        /// </summary>
        public string 帐套;
        /// <summary>
        /// SQL for the bank account drop-down. It is rebuilt on every drop-down because it depends
        /// on the company currently selected.
        /// </summary>
        public string 银行帐号;
        /// <summary>
        /// Company code handed in by a calling form, or "NO" when none was given; Load tests for
        /// "NO" to decide whether to lock the combo to this company.
        /// </summary>
        private string v_company_code;
        private EFLabel efLabel1;
        private EFLabel efLabel2;
        private EFLabel efLabel3;
        private EFLabel efLabel5;
        private EFLabelText efLabelText1;
        private EFLabelText efLT_CURRENCY_CNAME;
        private EFLabelText efbank_name;
        private EFComboBox efCB_BACK_ACCOUNT_CODE;
        private EFComboBox efComboBox1;
        private EFGrid efGrid1;
        private EFGroupBox efGroupBox1;
        private EFGroupBox efGroupBox2;
        private EFTextBox efTextBox1;
        private EFTextBox efTextBox2;
        private EFTextBox efTextBox3;
        private IContainer components = null;

        public FormACAAP22()
        {
            this.InitializeComponent();
            this.Init_EFGrid1_UserData();
            this.Init_dysql_str();
            // A single row leaves only the header row, so the grid opens empty until the first
            // query.
            this.efGrid1.Rows.Count = 1;
            this.efGrid1.AllowEditing = false;
            this.v_company_code = "NO";
        }

        private bool efGrid1_Check()
        {
            return true;
        }

        /// <summary>
        /// Writes str into column col_name on every row whose check_option cell converts to the
        /// string "True"; rows that are not ticked are left unchanged. For example, with rows 2 and
        /// 3 ticked and str "2023", only those two rows get the new value.
        /// </summary>
        private void Copy_Cell(EFGrid Grid1, string col_name, string str)
        {
            for (int i = 0; i < Grid1.Rows.Count; i++)
            {
                if (Convert.ToString(Grid1[i, "check_option"]).Equals("True"))
                {
                    Grid1[i, col_name] = str;
                }
            }
        }

        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            // The helper fills efComboBox1 from the 帐套 query and also sets efTextBox2, which shows
            // the company description.
            Class1_sm.下拉列表(this.帐套, this.efComboBox1, this.efTextBox2, sender);
        }

        private void efCB_BACK_ACCOUNT_CODE_EFDropDownEvent(object sender, EventArgs e)
        {
            // Single quotes in the company code are doubled so the literal stays well formed. The
            // list is empty until a company is chosen, because it joins on a.company_code.
            this.银行帐号 = "select distinct a.bank_account_code as 帐号代码, a.bank_account as 银行帐号, a.bank_name as 银行名称,b.currency_cname as 币种, b.currency_kind as 币种代码 from tacaamg a , tacaam5 b where a.company_code = '" + this.efComboBox1.Text.Replace("'", "''") + "' and a.currency_kind = b.currency_kind order by a.bank_account_code ";
            // One row chosen from the drop-down fills the account code combo, the bank account,
            // the bank name, the currency name and the hidden efTextBox1, which holds the currency
            // code.
            Class1_sm.下拉列表(this.银行帐号, this.efCB_BACK_ACCOUNT_CODE, this.efLabelText1, this.efbank_name, this.efLT_CURRENCY_CNAME, this.efTextBox1);
        }

        private void FormACAAP22_EF_CANCEL_DO_F3(object sender, EF_Args e)
        {
            // Any open cell editor is committed first, so that the re-query resets the grid
            // cleanly.
            if (this.efGrid1.Editor != null)
            {
                this.efGrid1.FinishEditing(true);
            }
            base.ef_args.buttonStatusHold = false;
            // Adding is cancelled by turning editing and the new-row menu back off. QueryForm then
            // cuts the grid back to the header, which discards the row that PRE_DO_F3 added.
            this.efGrid1.AllowEditing = false;
            this.efGrid1.EFAllowMenuNew = false;
            this.QueryForm();
            base.EFMsgInfo = "重新" + this.is_msg;
        }

        private void FormACAAP22_EF_CANCEL_DO_F4(object sender, EF_Args e)
        {
            if (this.efGrid1.Editor != null)
            {
                this.efGrid1.FinishEditing(true);
            }
            this.QueryForm();
            base.EFMsgInfo = "重新" + this.is_msg;
            base.ef_args.buttonStatusHold = false;
        }

        private void FormACAAP22_EF_CANCEL_DO_F5(object sender, EF_Args e)
        {
            if (this.efGrid1.Editor != null)
            {
                this.efGrid1.FinishEditing(true);
            }
            this.QueryForm();
            base.EFMsgInfo = "重新" + this.is_msg;
            base.ef_args.buttonStatusHold = false;
        }

        private void FormACAAP22_EF_DO_F2(object sender, EF_Args e)
        {
            this.QueryForm();
            base.EFMsgInfo = this.is_msg;
        }

        /// <summary>
        /// Insert handler. The checks run in order (a ticked row, then a company, then a period)
        /// and stop at the first failure. buttonStatusHold = true keeps the form in edit mode so
        /// the user can correct the input.
        /// </summary>
        private void FormACAAP22_EF_DO_F3(object sender, EF_Args e)
        {
            base.EFMsgInfo = "";
            if (this.efGrid1.EFChoiceCount == 0)
            {
                base.EFMsgInfo = "操作前请先选择记录！";
                base.ef_args.buttonStatusHold = true;
            }
            else if (this.efComboBox1.Text.Trim() == "")
            {
                base.EFMsgInfo = "请先选择帐套";
                this.efComboBox1.Focus();
                base.ef_args.buttonStatusHold = true;
            }
            else if (this.efTextBox3.Text.Trim() == "")
            {
                base.EFMsgInfo = "请先输入对帐会计期";
                this.efTextBox3.Focus();
                base.ef_args.buttonStatusHold = true;
            }
            else if (!this.efGrid1_Check())
            {
                base.ef_args.buttonStatusHold = true;
            }
            else
            {
                // The header fields are stamped into every ticked row before SetBlockVal, so the
                // block sent to acaa33_ins carries the company, account, bank, period and currency
                // values from the query area rather than values typed into the grid.
                this.Copy_Cell(this.efGrid1, "company_code", this.efComboBox1.Text);
                this.Copy_Cell(this.efGrid1, "bank_account_code", this.efCB_BACK_ACCOUNT_CODE.Text);
                this.Copy_Cell(this.efGrid1, "bank_account", this.efLabelText1.EFEnterText);
                this.Copy_Cell(this.efGrid1, "bank_name", this.efbank_name.EFEnterText);
                this.Copy_Cell(this.efGrid1, "check_account_perd", this.efTextBox3.Text);
                this.Copy_Cell(this.efGrid1, "currency_kind", this.efTextBox1.Text);
                EIInfo info = new EIInfo();
                info.SetBlockVal(this.efGrid1);
                EIInfo objArg1 = EITuxedo.CallService("acaa33_ins", info);
                // sqlcode 0 means success. Both the -1 branch and any other non-zero code show the
                // same failure message and keep edit mode.
                if (objArg1.sys_info.sqlcode == 0)
                {
                    base.EFMsgInfo = "新增成功！";
                }
                else
                {
                    if (objArg1.sys_info.sqlcode == -1)
                    {
                        base.EFMsgInfo = "新增失败！";
                        base.ef_args.buttonStatusHold = true;
                        return;
                    }
                    base.EFMsgInfo = "新增失败！";
                    base.ef_args.buttonStatusHold = true;
                    return;
                }
                base.ef_args.buttonStatusHold = false;
                this.efGrid1.EFAllowMenuNew = false;
                this.QueryForm();
                // Combines the two results, for example "新增成功！ 重新查询成功,总行数为3！" when the refresh
                // returns 3 rows.
                base.EFMsgInfo = base.EFMsgInfo + " 重新" + this.is_msg;
            }
        }

        private void FormACAAP22_EF_DO_F4(object sender, EF_Args e)
        {
            base.EFMsgInfo = "";
            if (this.efGrid1.EFChoiceCount == 0)
            {
                base.EFMsgInfo = "操作前请先选择记录！";
                base.ef_args.buttonStatusHold = true;
            }
            else if (!this.efGrid1_Check())
            {
                base.ef_args.buttonStatusHold = true;
            }
            else
            {
                // Update sends the ticked grid rows as they are. Unlike insert, it does not copy
                // the header fields into them.
                EIInfo info = new EIInfo();
                info.SetBlockVal(this.efGrid1);
                EIInfo objArg1 = EITuxedo.CallService("acaa33_upd", info);
                if (objArg1.sys_info.sqlcode == 0)
                {
                    base.EFMsgInfo = "修改成功！";
                }
                else
                {
                    // From acaa33_upd, a -1 is shown to the user as a duplicate primary key. Other
                    // non-zero codes show a generic failure message.
                    if (objArg1.sys_info.sqlcode == -1)
                    {
                        base.EFMsgInfo = "修改失败！主键重复！";
                        base.ef_args.buttonStatusHold = true;
                        return;
                    }
                    base.EFMsgInfo = "修改失败！";
                    base.ef_args.buttonStatusHold = true;
                    return;
                }
                base.ef_args.buttonStatusHold = false;
                this.QueryForm();
                base.EFMsgInfo = "修改成功！ 重新" + this.is_msg;
            }
        }

        private void FormACAAP22_EF_DO_F5(object sender, EF_Args e)
        {
            base.EFMsgInfo = "";
            if (this.efGrid1.EFChoiceCount == 0)
            {
                base.EFMsgInfo = "操作前请先选择记录！";
                base.ef_args.buttonStatusHold = true;
            }
            else
            {
                EIInfo info = new EIInfo();
                info.SetBlockVal(this.efGrid1);
                EIInfo objArg1 = EITuxedo.CallService("acaa33_del", info);
                if (objArg1.sys_info.sqlcode == 0)
                {
                    base.EFMsgInfo = "删除成功！";
                }
                else
                {
                    // On a failed delete, buttonStatusHold is left unchanged and the grid is not
                    // refreshed, so the rows stay on screen.
                    base.EFMsgInfo = "删除失败！请重新选择记录！";
                    return;
                }
                base.ef_args.buttonStatusHold = false;
                this.QueryForm();
                base.EFMsgInfo = base.EFMsgInfo + " 重新" + this.is_msg;
            }
        }

        private void FormACAAP22_EF_PRE_DO_F3(object sender, EF_Args e)
        {
            this.efGrid1.EFAllowMenuNew = true;
            // Adds one blank row and ticks it, so that EFChoiceCount and Copy_Cell in the insert
            // handler both include it.
            this.efGrid1.EFRows++;
            this.efGrid1[this.efGrid1.EFRows - 1, "check_option"] = true;
            this.efGrid1.AllowEditing = true;
        }

        private void FormACAAP22_EF_PRE_DO_F4(object sender, EF_Args e)
        {
            // The filter controls are locked while editing so they still match the rows on screen.
            // QueryForm turns them back on.
            this.efComboBox1.Enabled = false;
            this.efTextBox2.Enabled = false;
            this.efTextBox3.Enabled = false;
            this.efGrid1.AllowEditing = true;
        }

        private void FormACAAP22_EF_PRE_DO_F5(object sender, EF_Args e)
        {
            this.efComboBox1.Enabled = false;
            this.efTextBox2.Enabled = false;
            this.efTextBox3.Enabled = false;
            this.efGrid1.AllowEditing = true;
        }

        private void FormACAAP22_EF_START_FORM_BY_EF(object sender, EF_Args i_args)
        {
            // Expects at least eight call parameters in a fixed order: company, description,
            // account code, bank name, bank account, currency name, period and currency code.
            this.v_company_code = i_args.callParams[0];
            this.efTextBox2.Text = i_args.callParams[1];
            this.efCB_BACK_ACCOUNT_CODE.Text = i_args.callParams[2];
            this.efbank_name.EFEnterText = i_args.callParams[3];
            this.efLabelText1.EFEnterText = i_args.callParams[4];
            this.efLT_CURRENCY_CNAME.EFEnterText = i_args.callParams[5];
            this.efTextBox3.Text = i_args.callParams[6];
            this.efTextBox1.Text = i_args.callParams[7];
        }

        private void FormACAAP22_Load(object sender, EventArgs e)
        {
            // The default company is filled in first. If a company was passed in, it then replaces
            // the whole item list with that one code, so the user cannot pick a different one.
            Class1_sm.初始默认值(this.帐套, this.efComboBox1, this.efTextBox2, sender);
            if (this.v_company_code != "NO")
            {
                this.efComboBox1.Items.Clear();
                this.efComboBox1.Items.Add(this.v_company_code);
                this.efComboBox1.Text = this.v_company_code;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Init_dysql_str()
        {
            // Adding the user id to "" turns a null id into an empty string before quotes are
            // doubled. The query then returns only the companies mapped to that user.
            this.帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + (new EIInfo().sys_info.userid + "").Replace("'", "''") + "') order by company_code ";
        }

        private void Init_EFGrid1_UserData()
        {
            this.efGrid1.Cols["check_option"].UserData = 1;
            this.efGrid1.Cols["company_code"].UserData = 2;
            this.efGrid1.Cols["check_account_perd"].UserData = 2;
            this.efGrid1.Cols["bank_account_code"].UserData = 2;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP22));
            this.efGroupBox1 = new EFGroupBox(this.components);
            this.efTextBox1 = new EFTextBox();
            this.efLabelText1 = new EFLabelText();
            this.efbank_name = new EFLabelText();
            this.efLabel5 = new EFLabel();
            this.efLT_CURRENCY_CNAME = new EFLabelText();
            this.efCB_BACK_ACCOUNT_CODE = new EFComboBox(this.components);
            this.efComboBox1 = new EFComboBox(this.components);
            this.efTextBox3 = new EFTextBox();
            this.efLabel3 = new EFLabel();
            this.efTextBox2 = new EFTextBox();
            this.efLabel2 = new EFLabel();
            this.efLabel1 = new EFLabel();
            this.efGroupBox2 = new EFGroupBox(this.components);
            this.efGrid1 = new EFGrid(this.components);
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            ((ISupportInitialize)this.efGrid1).BeginInit();
            base.SuspendLayout();
            this.efGroupBox1.BackColor = SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efTextBox1);
            this.efGroupBox1.Controls.Add(this.efLabelText1);
            this.efGroupBox1.Controls.Add(this.efbank_name);
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.efLT_CURRENCY_CNAME);
            this.efGroupBox1.Controls.Add(this.efCB_BACK_ACCOUNT_CODE);
            this.efGroupBox1.Controls.Add(this.efComboBox1);
            this.efGroupBox1.Controls.Add(this.efTextBox3);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efTextBox2);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Location = new Point(12, 0x33);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new Padding(2, 0x16, 2, 2);
            this.efGroupBox1.Size = new Size(0x3e0, 0x5b);
            this.efGroupBox1.TabIndex = 3;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 0x7fff;
            this.efTextBox1.Location = new Point(0x252, 60);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new Size(0x21, 0x15);
            this.efTextBox1.TabIndex = 0x10;
            this.efTextBox1.Visible = false;
            this.efLabelText1.BackColor = Color.Transparent;
            this.efLabelText1.EFArrange = ArrangeMode.Row;
            this.efLabelText1.EFCname = "银行帐号";
            this.efLabelText1.EFEname = null;
            this.efLabelText1.EFEnterText = "";
            this.efLabelText1.EFLeaveExpression = ".*";
            this.efLabelText1.EFLen = 0x7fff;
            this.efLabelText1.EFType = EF.ValueType.String;
            this.efLabelText1.EFUpperCase = false;
            this.efLabelText1.Location = new Point(0x21, 60);
            this.efLabelText1.Name = "efLabelText1";
            this.efLabelText1.Size = new Size(0x182, 0x15);
            this.efLabelText1.TabIndex = 15;
            this.efbank_name.BackColor = Color.Transparent;
            this.efbank_name.EFArrange = ArrangeMode.Row;
            this.efbank_name.EFCname = "银行名称";
            this.efbank_name.EFEname = null;
            this.efbank_name.EFEnterText = "";
            this.efbank_name.EFLeaveExpression = ".*";
            this.efbank_name.EFLen = 0x7fff;
            this.efbank_name.EFType = EF.ValueType.String;
            this.efbank_name.EFUpperCase = false;
            this.efbank_name.Location = new Point(0x29a, 0x1f);
            this.efbank_name.Name = "efbank_name";
            this.efbank_name.Size = new Size(0xd1, 0x15);
            this.efbank_name.TabIndex = 14;
            this.efLabel5.BackColor = Color.Transparent;
            this.efLabel5.Location = new Point(0x1b5, 30);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new Size(0x52, 20);
            this.efLabel5.TabIndex = 13;
            this.efLabel5.Text = "银行帐号代码";
            this.efLabel5.TextAlign = ContentAlignment.MiddleCenter;
            this.efLT_CURRENCY_CNAME.BackColor = Color.Transparent;
            this.efLT_CURRENCY_CNAME.EFArrange = ArrangeMode.Row;
            this.efLT_CURRENCY_CNAME.EFCname = "币种";
            this.efLT_CURRENCY_CNAME.EFEname = null;
            this.efLT_CURRENCY_CNAME.EFEnterText = "";
            this.efLT_CURRENCY_CNAME.EFLeaveExpression = ".*";
            this.efLT_CURRENCY_CNAME.EFLen = 0x7fff;
            this.efLT_CURRENCY_CNAME.EFType = EF.ValueType.String;
            this.efLT_CURRENCY_CNAME.EFUpperCase = false;
            this.efLT_CURRENCY_CNAME.Location = new Point(0x1c7, 60);
            this.efLT_CURRENCY_CNAME.Name = "efLT_CURRENCY_CNAME";
            this.efLT_CURRENCY_CNAME.Size = new Size(0x85, 0x15);
            this.efLT_CURRENCY_CNAME.TabIndex = 12;
            this.efCB_BACK_ACCOUNT_CODE.EFCname = "";
            this.efCB_BACK_ACCOUNT_CODE.EFDropDown = true;
            this.efCB_BACK_ACCOUNT_CODE.Location = new Point(0x20d, 0x1f);
            this.efCB_BACK_ACCOUNT_CODE.Name = "efCB_BACK_ACCOUNT_CODE";
            this.efCB_BACK_ACCOUNT_CODE.Size = new Size(0x66, 20);
            this.efCB_BACK_ACCOUNT_CODE.TabIndex = 11;
            this.efCB_BACK_ACCOUNT_CODE.EFDropDownEvent += new EFDropDownEventHandler(this.efCB_BACK_ACCOUNT_CODE_EFDropDownEvent);
            this.efComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = true;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new Point(0x42, 0x1d);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new Size(0x60, 20);
            this.efComboBox1.TabIndex = 8;
            this.efComboBox1.EFDropDownEvent += new EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            this.efTextBox3.EFEname = null;
            this.efTextBox3.EFLeaveExpression = ".*";
            this.efTextBox3.EFLen = 0x7fff;
            this.efTextBox3.Location = new Point(0x2d5, 60);
            this.efTextBox3.Name = "efTextBox3";
            this.efTextBox3.Size = new Size(150, 0x15);
            this.efTextBox3.TabIndex = 5;
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = Color.Transparent;
            this.efLabel3.Location = new Point(0x28e, 0x3f);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new Size(0x41, 12);
            this.efLabel3.TabIndex = 4;
            this.efLabel3.Text = "对帐会计期";
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 0x7fff;
            this.efTextBox2.Location = new Point(212, 0x1d);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new Size(0xcf, 0x15);
            this.efTextBox2.TabIndex = 3;
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = Color.Transparent;
            this.efLabel2.Location = new Point(0xb1, 0x22);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new Size(0x1d, 12);
            this.efLabel2.TabIndex = 2;
            this.efLabel2.Text = "说明";
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = Color.Transparent;
            this.efLabel1.Location = new Point(0x1f, 0x22);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new Size(0x1d, 12);
            this.efLabel1.TabIndex = 0;
            this.efLabel1.Text = "帐套";
            this.efGroupBox2.BackColor = SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.Location = new Point(12, 158);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new Padding(2, 0x16, 2, 2);
            this.efGroupBox2.Size = new Size(0x3e0, 0x1b6);
            this.efGroupBox2.TabIndex = 4;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "数据显示区";
            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.DrawMode = DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 11;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 10;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new Point(0x13, 0x1d);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 0x12;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new Size(0x3b9, 0x1a1);
            this.efGrid1.TabIndex = 5;
            base.ClientSize = new Size(0x3f8, 0x2de);
            base.Controls.Add(this.efGroupBox1);
            base.Controls.Add(this.efGroupBox2);
            base.Name = "FormACAAP22";
            base.EF_DO_F5 += new EFButtonBar.EFDoFnEventHandler(this.FormACAAP22_EF_DO_F5);
            base.EF_DO_F3 += new EFButtonBar.EFDoFnEventHandler(this.FormACAAP22_EF_DO_F3);
            base.EF_PRE_DO_F5 += new EFButtonBar.EFDoFnEventHandler(this.FormACAAP22_EF_PRE_DO_F5);
            base.EF_PRE_DO_F3 += new EFButtonBar.EFDoFnEventHandler(this.FormACAAP22_EF_PRE_DO_F3);
            base.EF_CANCEL_DO_F5 += new EFButtonBar.EFDoFnEventHandler(this.FormACAAP22_EF_CANCEL_DO_F5);
            base.EF_CANCEL_DO_F3 += new EFButtonBar.EFDoFnEventHandler(this.FormACAAP22_EF_CANCEL_DO_F3);
            base.EF_START_FORM_BY_EF += new EFFormEvent(this.FormACAAP22_EF_START_FORM_BY_EF);
            base.EF_DO_F4 += new EFButtonBar.EFDoFnEventHandler(this.FormACAAP22_EF_DO_F4);
            this.Load += new EventHandler(this.FormACAAP22_Load);
            base.EF_PRE_DO_F4 += new EFButtonBar.EFDoFnEventHandler(this.FormACAAP22_EF_PRE_DO_F4);
            base.EF_CANCEL_DO_F4 += new EFButtonBar.EFDoFnEventHandler(this.FormACAAP22_EF_CANCEL_DO_F4);
            base.EF_DO_F2 += new EFButtonBar.EFDoFnEventHandler(this.FormACAAP22_EF_DO_F2);
            base.Controls.SetChildIndex(this.efGroupBox2, 0);
            base.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            this.efGroupBox2.ResumeLayout(false);
            ((ISupportInitialize)this.efGrid1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Re-enables the filter controls and clears the grid back to its header row. It then sends
        /// company, period and account code as row 1 of a three-column block to acaa33_inq and
        /// loads the reply into efGrid1. It returns 0 when rows come back and -1 on a service error
        /// or an empty result. Callers in this form ignore the return value and read is_msg
        /// instead.
        /// </summary>
        private int QueryForm()
        {
            this.efComboBox1.Enabled = true;
            this.efTextBox2.Enabled = true;
            this.efTextBox3.Enabled = true;
            if (this.efGrid1.Editor != null)
            {
                this.efGrid1.FinishEditing(true);
            }
            this.efGrid1.Rows.Count = 1;
            this.is_msg = "";
            EIInfo objArg1 = new EIInfo();
            this.efComboBox1.EFDropDown = true;
            objArg1.SetColName(1, "company_code");
            objArg1.SetColName(2, "account_perd");
            objArg1.SetColName(3, "bank_account_code");
            objArg1.SetColVal(1, "company_code", this.efComboBox1.Text);
            objArg1.SetColVal(1, "account_perd", this.efTextBox3.Text);
            objArg1.SetColVal(1, "bank_account_code", this.efCB_BACK_ACCOUNT_CODE.Text);
            EIInfo info = EITuxedo.CallService("acaa33_inq", objArg1);
            // The reply is loaded into the grid before the flag is checked, so whatever block
            // comes back is shown even when the service reports an error.
            info.GetBlockVal(this.efGrid1);
            if (info.sys_info.flag != 0)
            {
                this.is_msg = info.sys_info.msg;
                return -1;
            }
            // Row counts only the first returned block; zero rows is treated as a successful query
            // with an empty result.
            if (info.blk_info[0].Row == 0)
            {
                this.is_msg = "查询成功,没有查询到记录！";
                return -1;
            }
            this.is_msg = "查询成功,总行数为" + info.blk_info[0].Row + "！";
            return 0;
        }
    }

 
}
