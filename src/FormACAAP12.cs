/*
 * Queries vouchers into efGrid1 and acts on the ticked rows. The filters are account set, period,
 * voucher type and a voucher number range, sent to service acaa01_inq_1. F5 opens ACAAI07 for one
 * voucher. F3 sends one ticked row and F4 sends any number to the 红冲 services acaa01_hc and
 * acaa01_hc_all, together with the company code and the chosen 红冲 period. Both rerun the query
 * after success. The drop-down lists are filled through Class1_sm from SQL that filters on
 * whatever cob_company_code holds when the list opens.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using EF; 
using EI;

namespace AC
{
    public class FormACAAP12 : EFForm
    {
        private EFGroupBox efGroupBox1;
        private EFComboBox cob_company_code;
        private EFLabel efLabel5;
        private EFLabel efLabel2;
        private EFGrid efGrid1;
        private EFLabel efLabel6;
        private EFLabel efLabel4;
        private EFLabel efLabel1;
        private EFTextBox q_voucher_no_from;
        private EFTextBox q_voucher_no_to;
        private EFGroupBox efGroupBox2;
        private EFLabel efLabel8;
        private EFLabel efLabel9;
        private EFLabel efLabel10;
        private EFLabel efLabel11;
        private EFLabel efLabel12;
        private EFTextBox efTextBox3;
        private EFTextBox efTextBox4;
        private EFTextBox efTextBox5;
        private EFTextBox efTextBox6;
        private EFComboBox efred_acct_perd;
        private EFTextBox efCOMPANY_NAME;
        private EFLabel efLabel3;
        private EFComboBox efComboBox2;
        private EFComboBox efComboBox1;
        /// <summary>
        /// Overwritten with the current year each time efComboBox1 drops down, and read only there.
        /// </summary>
        String v_year = " ";
        private System.ComponentModel.IContainer components = null;
        public FormACAAP12()
        {
            InitializeComponent();
            // The designer leaves Rows.Count at 2, so this removes the blank second row before any
            // query.
            this.efGrid1.Rows.Count = 1;
            // Columns 2 through EFUserCols (8 in the designer) become read-only. Columns 0 and 1
            // keep their designed editability.
            for (int j = 2; j <= this.efGrid1.EFUserCols; j++)
                this.efGrid1.Cols[j].AllowEditing = false;
        }

        //SQL字符串转义
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays one SQL literal, e.g. a'b becomes a''b.
            // Null is returned as null, which string concatenation renders as empty.
            return value == null ? null : value.Replace("'", "''");
        }

        void p_query()
        {
            EI.EIInfo info = new EIInfo();
            this.Cursor = Cursors.WaitCursor;
            // tmp1 and tmp2 are parallel arrays: entry i of each becomes column i+1 and its value
            // in row 1. Adding a filter means adding to both arrays at the same index.
            String[] tmp1 = {"company_code",
						"account_perd",
						"voucher_no_from",
						"voucher_no_to",
                        "voucher_type_code"
						};
            String[] tmp2 = {cob_company_code.Text.Trim(),
						efComboBox1.Text.Trim(),
						q_voucher_no_from.Text.Trim(),
						q_voucher_no_to.Text.Trim(),
                        efComboBox2.Text.Trim()};
            for (int i = 0; i < tmp1.Length; i++)
            {
                info.SetColName(i + 1, tmp1[i]);
                info.SetColVal(1, tmp1[i], tmp2[i]);
            }
            EI.EIInfo rtninfo = EI.EITuxedo.CallService("acaa01_inq_1", info);
            // sqlcode 0 is the only success test. On success the returned block replaces the grid
            // contents and the row count of block 0 is reported.
            if (rtninfo.sys_info.sqlcode == 0)
            {
                rtninfo.GetBlockVal(efGrid1);
                this.EFMsgInfo = "查到 " + rtninfo.blk_info[0].row + " 条记录!";
                // Marks F2 as the selected button.
                ef_args.buttonNow = (int)Btn.f2;
                ef_args.b_info[ef_args.buttonNow].Status = EFButtonKeysStatus.Selected;
            }
            else
                this.EFMsgInfo = "查询失败!" + rtninfo.sys_info.msg + " sqlcode = " + rtninfo.sys_info.sqlcode.ToString()
                    + ' ' + rtninfo.sys_info.sqlmes;
            // Runs on both branches, restoring the cursor set at the start.
            this.Cursor = Cursors.Default;

        }
        //查询
        private void FormACAAP12_EF_DO_F2(object sender, EF.EF_Args e)
        {
            // A query without an account set is refused before any service call.
            if (cob_company_code.Text.Trim() == "")
            {
                this.EFMsgInfo = "请选择帐套!";
                return;
            }

            this.p_query();

        }

        private void FormACAAP12_EF_DO_F5(object sender, EF.EF_Args e)
        {

            // Exactly one ticked row is required; 0 and 2+ are rejected with a message box.
            if (efGrid1.EFChoiceCount > 1)
            {
                MessageBox.Show("只能选择一条记录,请修正!");
                return;
            }
            if (efGrid1.EFChoiceCount == 0)
            {
                MessageBox.Show("请勾选记录!");
                return;
            }
            // The ticked row is used, falling back to the cursor row; the two trailing single
            // spaces fill the parameter slots ACAAI07 expects.
            int v_row = efGrid1.RowSel;
            // The first row whose check_option reads "True" wins, scanning from the first
            // non-fixed row.
            for (int i = efGrid1.Rows.Fixed; i < efGrid1.Rows.Count; i++)
            {
                if (Convert.ToString(efGrid1[i, "check_option"]) == "True")
                {
                    v_row = i;
                    break;
                }
            }
            String[] in_Param = { cob_company_code.Text.Trim(),
                                  efGrid1.GetDataDisplay(v_row, "account_perd"),
                                  efGrid1.GetDataDisplay(v_row, "voucher_no"),
                                  " ",
                                  " ",
                                  };
            EFCallForm("ACAAI07", in_Param);
        }

        private void FormACAAP12_EF_DO_F3(object sender, EF.EF_Args e)
        {
            if (efGrid1.EFChoiceCount > 1)
            {
                this.EFMsgInfo = "只能选择一条记录,请修正!";
                return;
            }
            if (efGrid1.EFChoiceCount == 0)
            {
                this.EFMsgInfo = "请勾选记录!";
                return;
            }
            // Besides exactly one ticked row, a 红冲 period must be chosen.
            if (efred_acct_perd.Text.Trim() == null || efred_acct_perd.Text.Trim() == "")
            {
                this.EFMsgInfo = "请选择红冲会计期!";
                return;
            }
            EIInfo indata = new EIInfo();
            // The whole grid block is sent. Company code and period are added as named columns 9
            // and 10, with values only on row 1.
            indata.SetBlockVal(efGrid1);
            indata.SetColName(9, "company_code");
            indata.SetColVal(1, "company_code", this.cob_company_code.Text.Trim());
            indata.SetColName(10, "account_perd_red");
            indata.SetColVal(1, "account_perd_red", this.efred_acct_perd.Text.Trim());
            EIInfo rtninfo = EITuxedo.CallService("acaa01_hc", indata);
            // There are three outcomes. If both codes are 0, the query is rerun and its count
            // message is replaced by the success text. If flag is nonzero, the server message is
            // shown, the button status is held and the method returns. Otherwise the sqlcode
            // details are shown.
            if (rtninfo.sys_info.sqlcode == 0 && rtninfo.sys_info.flag == 0)
            {
                p_query();
                this.EFMsgInfo = "红冲执行成功";
            }
            else if (rtninfo.sys_info.flag != 0)
            {
                this.EFMsgInfo = rtninfo.sys_info.msg.ToString();
                ef_args.buttonStatusHold = true;
                return;
            }
            else
                this.EFMsgInfo = rtninfo.sys_info.msg + " sqlcode = " + rtninfo.sys_info.sqlcode.ToString() + ' ' + rtninfo.sys_info.sqlmes;
            // Reached on success and on the sqlcode branch. Fills the four result boxes from row 1
            // of the reply.
            efTextBox3.Text = rtninfo.GetColVal(1, "voucher_date");
            efTextBox4.Text = rtninfo.GetColVal(1, "voucher_no");
            efTextBox6.Text = rtninfo.GetColVal(1, "voucher_desc");
            efTextBox5.Text = rtninfo.GetColVal(1, "rmb_amt_sum");
        }

        private void FormACAAP12_EF_DO_F4(object sender, EF.EF_Args e)
        {
            // Unlike F3, any number of ticked rows is accepted. The reply is not copied into the
            // result boxes.
            if (efGrid1.EFChoiceCount == 0)
            {
                this.EFMsgInfo = "请勾选记录!";
                return;
            }
            if (efred_acct_perd.Text.Trim() == null || efred_acct_perd.Text.Trim() == "")
            {
                this.EFMsgInfo = "请选择红冲会计期!";
                return;
            }
            EIInfo indata = new EIInfo();
            indata.SetBlockVal(efGrid1);
            indata.SetColName(9, "company_code");
            indata.SetColVal(1, "company_code", this.cob_company_code.Text.Trim());
            indata.SetColName(10, "account_perd_red");
            indata.SetColVal(1, "account_perd_red", this.efred_acct_perd.Text.Trim());
            EIInfo rtninfo = EITuxedo.CallService("acaa01_hc_all", indata);
            if (rtninfo.sys_info.sqlcode == 0 && rtninfo.sys_info.flag == 0)
            {
                p_query();
                this.EFMsgInfo = "红冲执行成功";
            }
            else if (rtninfo.sys_info.flag != 0)
            {
                this.EFMsgInfo = rtninfo.sys_info.msg.ToString();
                ef_args.buttonStatusHold = true;
            }
            else
                this.EFMsgInfo = rtninfo.sys_info.msg + " sqlcode = " + rtninfo.sys_info.sqlcode.ToString() + ' ' + rtninfo.sys_info.sqlmes;

        }

       //初始化
        private void FormACAAP12_Load(object sender, EventArgs e)
        {
            // The user id comes from EF_Args.formUserId. The SQL lists the account sets linked to
            // that user in tacaamk, ordered by code.
            string v_user = EF_Args.formUserId.Trim();
            string tmsql = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1" +
                        " where company_code in ( select company_code from tacaamk where user_id = '" + SqlText(v_user) + "') order by company_code" ;
            Class1_sm.初始默认值(tmsql, cob_company_code, efCOMPANY_NAME, sender);

            string nlsql = "select distinct vchr_status as 凭证状态, vchr_status_desc as 凭证状态说明 from tacaaml";
            // Passes the distinct status codes and descriptions from tacaaml with the grid and its
            // vchr_status column.
            Class1_sm.acdynsql_Hashtable(nlsql, efGrid1, "vchr_status");

        }


        //帐套
        private void cob_company_code_EFDropDownEvent(object sender, EventArgs e)
        {
            EIInfo info = new EIInfo();
            // Here the user id comes from a freshly created EIInfo's sys_info.userid, not from
            // EF_Args as in Load.
            string nlsql = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1" +
                           " where company_code in ( select company_code from tacaamk where user_id = '" + SqlText(info.sys_info.userid) + "') order by company_code ";
            Class1_sm.下拉列表(nlsql, cob_company_code, efCOMPANY_NAME, sender);

        }

        //会计期
        private void efred_acct_perd_EFDropDownEvent(object sender, EventArgs e)
        {
            
            string v_company_code = cob_company_code.Text.Trim();
            // Lists only periods of the current account set whose ACCOUNT_PERD_STATUS is 'O'.
            string tmsql = "select ACCOUNT_PERD as 会计期 "
                         + "from  tacaam8 where COMPANY_CODE = '" + SqlText(v_company_code) + "' and ACCOUNT_PERD_STATUS = 'O' ORDER BY account_perd";
                
            Class1_sm.下拉列表(tmsql, efred_acct_perd);
        }

        //查询会计期
        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            string v_company_code = cob_company_code.Text.Trim();
            // The year comes from the local clock, so only periods whose account_year equals the
            // current calendar year are offered.
            v_year = DateTime.Now.Year.ToString();
            string sqlstr = "select ACCOUNT_PERD as 会计期 from  tacaam8 where company_code = '" + SqlText(v_company_code) + "' and  account_year = '"+v_year+"' order by account_perd";
            Class1_sm.下拉列表(sqlstr, efComboBox1);
        }

        //凭证类型
        private void efComboBox2_EFDropDownEvent(object sender, EventArgs e)
        {
            string v_company_code = cob_company_code.Text.Trim();
            // Voucher types are listed per account set, ordered by code.
            string sqlstr = "select  VOUCHER_TYPE_CODE as 分类代码, VOUCHER_TYPE_DESC as 代码说明 from  tacaam9 where COMPANY_CODE = '" + SqlText(v_company_code) + "'  ORDER BY VOUCHER_TYPE_CODE";
            Class1_sm.下拉列表(sqlstr, efComboBox2);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the EF controls built with this.components; they are disposed only
            // on an explicit dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and loads the grid column layout from the resource string
        /// efGrid1.ColumnInfo. It wires the drop-down events and the F2–F5 and Load handlers the
        /// methods above depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP12));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efComboBox2 = new EF.EFComboBox(this.components);
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efLabel6 = new EF.EFLabel();
            this.efLabel4 = new EF.EFLabel();
            this.efLabel1 = new EF.EFLabel();
            this.cob_company_code = new EF.EFComboBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.q_voucher_no_from = new EF.EFTextBox();
            this.q_voucher_no_to = new EF.EFTextBox();
            this.efCOMPANY_NAME = new EF.EFTextBox();
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efred_acct_perd = new EF.EFComboBox(this.components);
            this.efLabel8 = new EF.EFLabel();
            this.efLabel9 = new EF.EFLabel();
            this.efLabel10 = new EF.EFLabel();
            this.efLabel11 = new EF.EFLabel();
            this.efLabel12 = new EF.EFLabel();
            this.efTextBox3 = new EF.EFTextBox();
            this.efTextBox4 = new EF.EFTextBox();
            this.efTextBox5 = new EF.EFTextBox();
            this.efTextBox6 = new EF.EFTextBox();
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.efGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efComboBox2);
            this.efGroupBox1.Controls.Add(this.efComboBox1);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efLabel6);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.cob_company_code);
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.q_voucher_no_from);
            this.efGroupBox1.Controls.Add(this.q_voucher_no_to);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_NAME);
            this.efGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox1.Location = new System.Drawing.Point(12, 41);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(992, 104);
            this.efGroupBox1.TabIndex = 14;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件区";
            // 
            // efComboBox2
            // 
            this.efComboBox2.EFCname = "";
            this.efComboBox2.EFDropDown = true;
            this.efComboBox2.FormattingEnabled = true;
            this.efComboBox2.Location = new System.Drawing.Point(463, 34);
            this.efComboBox2.Name = "efComboBox2";
            this.efComboBox2.Size = new System.Drawing.Size(72, 20);
            this.efComboBox2.TabIndex = 23;
            this.efComboBox2.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox2_EFDropDownEvent);
            // 
            // efComboBox1
            // 
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = true;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new System.Drawing.Point(291, 38);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(85, 20);
            this.efComboBox1.TabIndex = 22;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(18, 76);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(77, 12);
            this.efLabel3.TabIndex = 21;
            this.efLabel3.Text = "帐套中文名称";
            // 
            // efLabel6
            // 
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel6.Location = new System.Drawing.Point(716, 34);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(15, 24);
            this.efLabel6.TabIndex = 19;
            this.efLabel6.Text = "-";
            this.efLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel4.Location = new System.Drawing.Point(534, 34);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(97, 24);
            this.efLabel4.TabIndex = 16;
            this.efLabel4.Text = "凭证号码范围";
            this.efLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel1.Location = new System.Drawing.Point(382, 34);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(71, 24);
            this.efLabel1.TabIndex = 12;
            this.efLabel1.Text = "凭证分类";
            this.efLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cob_company_code
            // 
            this.cob_company_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_company_code.EFCname = "";
            this.cob_company_code.EFDropDown = true;
            this.cob_company_code.FormattingEnabled = true;
            this.cob_company_code.Location = new System.Drawing.Point(111, 38);
            this.cob_company_code.Name = "cob_company_code";
            this.cob_company_code.Size = new System.Drawing.Size(105, 20);
            this.cob_company_code.TabIndex = 11;
            this.cob_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.cob_company_code_EFDropDownEvent);
            // 
            // efLabel5
            // 
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel5.Location = new System.Drawing.Point(18, 38);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(56, 24);
            this.efLabel5.TabIndex = 10;
            this.efLabel5.Text = "帐套代码";
            this.efLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel2.Location = new System.Drawing.Point(232, 35);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(53, 24);
            this.efLabel2.TabIndex = 4;
            this.efLabel2.Text = "会计期";
            this.efLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // q_voucher_no_from
            // 
            this.q_voucher_no_from.EFEname = null;
            this.q_voucher_no_from.EFLeaveExpression = ".*";
            this.q_voucher_no_from.EFLen = 7;
            this.q_voucher_no_from.Location = new System.Drawing.Point(637, 34);
            this.q_voucher_no_from.MaxLength = 7;
            this.q_voucher_no_from.Name = "q_voucher_no_from";
            this.q_voucher_no_from.Size = new System.Drawing.Size(73, 21);
            this.q_voucher_no_from.TabIndex = 17;
            // 
            // q_voucher_no_to
            // 
            this.q_voucher_no_to.EFEname = null;
            this.q_voucher_no_to.EFLeaveExpression = ".*";
            this.q_voucher_no_to.EFLen = 7;
            this.q_voucher_no_to.Location = new System.Drawing.Point(737, 33);
            this.q_voucher_no_to.MaxLength = 7;
            this.q_voucher_no_to.Name = "q_voucher_no_to";
            this.q_voucher_no_to.Size = new System.Drawing.Size(73, 21);
            this.q_voucher_no_to.TabIndex = 18;
            // 
            // efCOMPANY_NAME
            // 
            this.efCOMPANY_NAME.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.efCOMPANY_NAME.EFEname = null;
            this.efCOMPANY_NAME.EFLeaveExpression = ".*";
            this.efCOMPANY_NAME.EFLen = 1000;
            this.efCOMPANY_NAME.Location = new System.Drawing.Point(111, 73);
            this.efCOMPANY_NAME.MaxLength = 1000;
            this.efCOMPANY_NAME.Name = "efCOMPANY_NAME";
            this.efCOMPANY_NAME.ReadOnly = true;
            this.efCOMPANY_NAME.Size = new System.Drawing.Size(253, 21);
            this.efCOMPANY_NAME.TabIndex = 20;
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
            this.efGrid1.EFCols = 9;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 8;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(12, 175);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(992, 327);
            this.efGrid1.TabIndex = 15;
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efred_acct_perd);
            this.efGroupBox2.Controls.Add(this.efLabel8);
            this.efGroupBox2.Controls.Add(this.efLabel9);
            this.efGroupBox2.Controls.Add(this.efLabel10);
            this.efGroupBox2.Controls.Add(this.efLabel11);
            this.efGroupBox2.Controls.Add(this.efLabel12);
            this.efGroupBox2.Controls.Add(this.efTextBox3);
            this.efGroupBox2.Controls.Add(this.efTextBox4);
            this.efGroupBox2.Controls.Add(this.efTextBox5);
            this.efGroupBox2.Controls.Add(this.efTextBox6);
            this.efGroupBox2.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox2.Location = new System.Drawing.Point(12, 521);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(992, 104);
            this.efGroupBox2.TabIndex = 16;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "红冲信息";
            // 
            // efred_acct_perd
            // 
            this.efred_acct_perd.EFCname = "";
            this.efred_acct_perd.EFDropDown = true;
            this.efred_acct_perd.FormattingEnabled = true;
            this.efred_acct_perd.Location = new System.Drawing.Point(111, 25);
            this.efred_acct_perd.Name = "efred_acct_perd";
            this.efred_acct_perd.Size = new System.Drawing.Size(73, 20);
            this.efred_acct_perd.TabIndex = 19;
            this.efred_acct_perd.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efred_acct_perd_EFDropDownEvent);
            // 
            // efLabel8
            // 
            this.efLabel8.BackColor = System.Drawing.Color.Transparent;
            this.efLabel8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel8.Location = new System.Drawing.Point(32, 66);
            this.efLabel8.Name = "efLabel8";
            this.efLabel8.Size = new System.Drawing.Size(69, 24);
            this.efLabel8.TabIndex = 16;
            this.efLabel8.Text = "红冲金额";
            this.efLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efLabel9
            // 
            this.efLabel9.BackColor = System.Drawing.Color.Transparent;
            this.efLabel9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel9.Location = new System.Drawing.Point(393, 25);
            this.efLabel9.Name = "efLabel9";
            this.efLabel9.Size = new System.Drawing.Size(63, 24);
            this.efLabel9.TabIndex = 13;
            this.efLabel9.Text = "凭证号码";
            this.efLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efLabel10
            // 
            this.efLabel10.BackColor = System.Drawing.Color.Transparent;
            this.efLabel10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel10.Location = new System.Drawing.Point(214, 25);
            this.efLabel10.Name = "efLabel10";
            this.efLabel10.Size = new System.Drawing.Size(71, 24);
            this.efLabel10.TabIndex = 12;
            this.efLabel10.Text = "凭证日期";
            this.efLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efLabel11
            // 
            this.efLabel11.BackColor = System.Drawing.Color.Transparent;
            this.efLabel11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel11.Location = new System.Drawing.Point(573, 25);
            this.efLabel11.Name = "efLabel11";
            this.efLabel11.Size = new System.Drawing.Size(37, 24);
            this.efLabel11.TabIndex = 10;
            this.efLabel11.Text = "摘要";
            this.efLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efLabel12
            // 
            this.efLabel12.BackColor = System.Drawing.Color.Transparent;
            this.efLabel12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel12.Location = new System.Drawing.Point(24, 25);
            this.efLabel12.Name = "efLabel12";
            this.efLabel12.Size = new System.Drawing.Size(81, 24);
            this.efLabel12.TabIndex = 4;
            this.efLabel12.Text = "红冲会计期";
            this.efLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efTextBox3
            // 
            this.efTextBox3.EFEname = null;
            this.efTextBox3.EFLeaveExpression = ".*";
            this.efTextBox3.EFLen = 8;
            this.efTextBox3.Location = new System.Drawing.Point(291, 25);
            this.efTextBox3.MaxLength = 8;
            this.efTextBox3.Name = "efTextBox3";
            this.efTextBox3.Size = new System.Drawing.Size(73, 21);
            this.efTextBox3.TabIndex = 14;
            // 
            // efTextBox4
            // 
            this.efTextBox4.EFEname = null;
            this.efTextBox4.EFLeaveExpression = ".*";
            this.efTextBox4.EFLen = 7;
            this.efTextBox4.Location = new System.Drawing.Point(462, 25);
            this.efTextBox4.MaxLength = 7;
            this.efTextBox4.Name = "efTextBox4";
            this.efTextBox4.Size = new System.Drawing.Size(73, 21);
            this.efTextBox4.TabIndex = 15;
            // 
            // efTextBox5
            // 
            this.efTextBox5.EFEname = null;
            this.efTextBox5.EFLeaveExpression = "(\\d{1,13}(\\.\\d{1,2})?)?";
            this.efTextBox5.EFLen = 20;
            this.efTextBox5.Location = new System.Drawing.Point(111, 66);
            this.efTextBox5.MaxLength = 20;
            this.efTextBox5.Name = "efTextBox5";
            this.efTextBox5.Size = new System.Drawing.Size(123, 21);
            this.efTextBox5.TabIndex = 17;
            // 
            // efTextBox6
            // 
            this.efTextBox6.EFEname = null;
            this.efTextBox6.EFLeaveExpression = ".*";
            this.efTextBox6.EFLen = 30;
            this.efTextBox6.Location = new System.Drawing.Point(616, 25);
            this.efTextBox6.MaxLength = 30;
            this.efTextBox6.Name = "efTextBox6";
            this.efTextBox6.Size = new System.Drawing.Size(358, 21);
            this.efTextBox6.TabIndex = 18;
            // 
            // FormACAAP12
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGrid1);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAP12";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP12_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP12_EF_DO_F3);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP12_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAP12_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP12_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGrid1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.efGroupBox2.ResumeLayout(false);
            this.efGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
