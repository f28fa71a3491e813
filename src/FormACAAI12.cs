/*
 * Voucher inquiry screen: the upper group collects query conditions (company, accounting year and
 * month, voucher type, voucher number range, system and voucher date range), and pressing F2 runs
 * QueryForm, which packs them into one EIInfo row, calls the service "acaa01_au_inq2" and fills
 * efGrid1 with the matching vouchers. Clicking a voucher row sends that row's company, period,
 * date and number to "acaa02_au_d_inq" and fills efGrid2 with its detail lines. The load handler
 * must run before either grid is used, because it sets the default year and month and attaches the
 * debit/credit map to efGrid2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EF;
using EI;
using C1.Win.C1FlexGrid;

namespace AC
{
    public class FormACAAI12 : EFForm
    {
        private EF.EFGroupBox efGroupBox1;
        private EF.EFLabelText efLT_VOUCHER_NO_FROM;
        private EF.EFComboBox efCB_COMPANY_CODE;
        private EF.EFLabel efLabel2;
        private EF.EFLabelText efLT_VOUCHER_NO_TO;
        private EF.EFGroupBox efGroupBox2;
        private EF.EFGrid efGrid1;
        private EF.EFGrid efGrid2;
        private EF.EFComboBox efCB_VOUCHER_TYPE_CODE;
        private EF.EFLabel efLabel3;
        private EF.EFTextBox efCOMPANY_CNAME;
        private EF.EFLabel efLabel7;
        private EF.EFLabel efLabel6;
        private EF.EFNumericUpDown efNUD_ACCOUNT_YEAR;
        private EF.EFComboBox efCB_ACCOUNT_MON_FROM;
        private EF.EFLabel efLabel8;
        private EF.EFComboBox efComboBox1;
        private EF.EFLabel efLabel1;
        private EF.EFLabel efLabel9;
        private EF.EFDateTimePicker efDateTimePicker2;
        private EF.EFLabel efLabel10;
        private EF.EFDateTimePicker efDateTimePicker1;
        /// <summary>
        /// Result text of the last QueryForm run; the F2 handler copies it into EFMsgInfo after the
        /// query returns.
        /// </summary>
        private string is_msg;
        public string 帐套;
        public string 凭证类别;
        public string 凭证状态;
        /// <summary>
        /// Maps the codes "1" and "2" to 借 and 贷 so efGrid2's debit_credit column shows the text
        /// instead of the code.
        /// </summary>
        private System.Collections.Hashtable ht_code;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAI12));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efDateTimePicker2 = new EF.EFDateTimePicker();
            this.efLabel10 = new EF.EFLabel();
            this.efDateTimePicker1 = new EF.EFDateTimePicker();
            this.efLabel9 = new EF.EFLabel();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel1 = new EF.EFLabel();
            this.efLabel7 = new EF.EFLabel();
            this.efLabel6 = new EF.EFLabel();
            this.efNUD_ACCOUNT_YEAR = new EF.EFNumericUpDown(this.components);
            this.efCB_ACCOUNT_MON_FROM = new EF.EFComboBox(this.components);
            this.efLabel8 = new EF.EFLabel();
            this.efCOMPANY_CNAME = new EF.EFTextBox();
            this.efCB_VOUCHER_TYPE_CODE = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efLT_VOUCHER_NO_FROM = new EF.EFLabelText();
            this.efCB_COMPANY_CODE = new EF.EFComboBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.efLT_VOUCHER_NO_TO = new EF.EFLabelText();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGrid2 = new EF.EFGrid(this.components);
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efNUD_ACCOUNT_YEAR)).BeginInit();
            this.efGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efDateTimePicker2);
            this.efGroupBox1.Controls.Add(this.efLabel10);
            this.efGroupBox1.Controls.Add(this.efDateTimePicker1);
            this.efGroupBox1.Controls.Add(this.efLabel9);
            this.efGroupBox1.Controls.Add(this.efComboBox1);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efLabel7);
            this.efGroupBox1.Controls.Add(this.efLabel6);
            this.efGroupBox1.Controls.Add(this.efNUD_ACCOUNT_YEAR);
            this.efGroupBox1.Controls.Add(this.efCB_ACCOUNT_MON_FROM);
            this.efGroupBox1.Controls.Add(this.efLabel8);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CNAME);
            this.efGroupBox1.Controls.Add(this.efCB_VOUCHER_TYPE_CODE);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efLT_VOUCHER_NO_FROM);
            this.efGroupBox1.Controls.Add(this.efCB_COMPANY_CODE);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efLT_VOUCHER_NO_TO);
            this.efGroupBox1.Location = new System.Drawing.Point(12, 55);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(951, 104);
            this.efGroupBox1.TabIndex = 4;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efDateTimePicker2
            // 
            this.efDateTimePicker2.Location = new System.Drawing.Point(794, 25);
            this.efDateTimePicker2.Name = "efDateTimePicker2";
            this.efDateTimePicker2.Size = new System.Drawing.Size(119, 21);
            this.efDateTimePicker2.TabIndex = 51;
            // 
            // efLabel10
            // 
            this.efLabel10.BackColor = System.Drawing.Color.Transparent;
            this.efLabel10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel10.Location = new System.Drawing.Point(776, 24);
            this.efLabel10.Name = "efLabel10";
            this.efLabel10.Size = new System.Drawing.Size(15, 24);
            this.efLabel10.TabIndex = 50;
            this.efLabel10.Text = "-";
            this.efLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efDateTimePicker1
            // 
            this.efDateTimePicker1.Location = new System.Drawing.Point(651, 25);
            this.efDateTimePicker1.Name = "efDateTimePicker1";
            this.efDateTimePicker1.Size = new System.Drawing.Size(119, 21);
            this.efDateTimePicker1.TabIndex = 49;
            // 
            // efLabel9
            // 
            this.efLabel9.AutoSize = true;
            this.efLabel9.BackColor = System.Drawing.Color.Transparent;
            this.efLabel9.Location = new System.Drawing.Point(592, 31);
            this.efLabel9.Name = "efLabel9";
            this.efLabel9.Size = new System.Drawing.Size(53, 12);
            this.efLabel9.TabIndex = 46;
            this.efLabel9.Text = "凭证日期";
            // 
            // efComboBox1
            // 
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = false;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Items.AddRange(new object[] {
            "ACAA－总帐",
            "ACAP－报支",
            "ACAN－票据",
            "ACSS－结算",
            "ACAC－成本",
            "ACAM－厂务",
            "SASO－合同",
            "WLAP－物料",
            "SBXT－固资"});
            this.efComboBox1.Location = new System.Drawing.Point(211, 65);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(124, 20);
            this.efComboBox1.TabIndex = 41;
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(164, 69);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(41, 12);
            this.efLabel1.TabIndex = 40;
            this.efLabel1.Text = "系统别";
            // 
            // efLabel7
            // 
            this.efLabel7.BackColor = System.Drawing.Color.Transparent;
            this.efLabel7.Location = new System.Drawing.Point(554, 31);
            this.efLabel7.Name = "efLabel7";
            this.efLabel7.Size = new System.Drawing.Size(36, 23);
            this.efLabel7.TabIndex = 39;
            this.efLabel7.Text = "月";
            // 
            // efLabel6
            // 
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(474, 30);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(23, 23);
            this.efLabel6.TabIndex = 38;
            this.efLabel6.Text = "年";
            // 
            // efNUD_ACCOUNT_YEAR
            // 
            this.efNUD_ACCOUNT_YEAR.Location = new System.Drawing.Point(408, 26);
            this.efNUD_ACCOUNT_YEAR.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.efNUD_ACCOUNT_YEAR.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.efNUD_ACCOUNT_YEAR.Name = "efNUD_ACCOUNT_YEAR";
            this.efNUD_ACCOUNT_YEAR.Size = new System.Drawing.Size(60, 21);
            this.efNUD_ACCOUNT_YEAR.TabIndex = 35;
            this.efNUD_ACCOUNT_YEAR.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            // 
            // efCB_ACCOUNT_MON_FROM
            // 
            this.efCB_ACCOUNT_MON_FROM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_ACCOUNT_MON_FROM.EFCname = "";
            this.efCB_ACCOUNT_MON_FROM.EFDropDown = false;
            this.efCB_ACCOUNT_MON_FROM.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12"});
            this.efCB_ACCOUNT_MON_FROM.Location = new System.Drawing.Point(501, 28);
            this.efCB_ACCOUNT_MON_FROM.Name = "efCB_ACCOUNT_MON_FROM";
            this.efCB_ACCOUNT_MON_FROM.Size = new System.Drawing.Size(47, 20);
            this.efCB_ACCOUNT_MON_FROM.TabIndex = 36;
            // 
            // efLabel8
            // 
            this.efLabel8.BackColor = System.Drawing.Color.Transparent;
            this.efLabel8.Location = new System.Drawing.Point(348, 30);
            this.efLabel8.Name = "efLabel8";
            this.efLabel8.Size = new System.Drawing.Size(54, 23);
            this.efLabel8.TabIndex = 37;
            this.efLabel8.Text = "会计期";
            // 
            // efCOMPANY_CNAME
            // 
            this.efCOMPANY_CNAME.EFEname = null;
            this.efCOMPANY_CNAME.EFLeaveExpression = ".*";
            this.efCOMPANY_CNAME.EFLen = 32767;
            this.efCOMPANY_CNAME.Location = new System.Drawing.Point(128, 25);
            this.efCOMPANY_CNAME.Name = "efCOMPANY_CNAME";
            this.efCOMPANY_CNAME.Size = new System.Drawing.Size(207, 21);
            this.efCOMPANY_CNAME.TabIndex = 13;
            // 
            // efCB_VOUCHER_TYPE_CODE
            // 
            this.efCB_VOUCHER_TYPE_CODE.EFCname = "";
            this.efCB_VOUCHER_TYPE_CODE.EFDropDown = true;
            this.efCB_VOUCHER_TYPE_CODE.FormattingEnabled = true;
            this.efCB_VOUCHER_TYPE_CODE.Location = new System.Drawing.Point(69, 66);
            this.efCB_VOUCHER_TYPE_CODE.Name = "efCB_VOUCHER_TYPE_CODE";
            this.efCB_VOUCHER_TYPE_CODE.Size = new System.Drawing.Size(74, 20);
            this.efCB_VOUCHER_TYPE_CODE.TabIndex = 7;
            this.efCB_VOUCHER_TYPE_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_VOUCHER_TYPE_CODE_EFDropDownEvent);
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(10, 69);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(53, 12);
            this.efLabel3.TabIndex = 6;
            this.efLabel3.Text = "凭证类别";
            // 
            // efLT_VOUCHER_NO_FROM
            // 
            this.efLT_VOUCHER_NO_FROM.BackColor = System.Drawing.Color.Transparent;
            this.efLT_VOUCHER_NO_FROM.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_VOUCHER_NO_FROM.EFCname = "凭证号范围";
            this.efLT_VOUCHER_NO_FROM.EFEname = "voucher_no_from";
            this.efLT_VOUCHER_NO_FROM.EFEnterText = "";
            this.efLT_VOUCHER_NO_FROM.EFLeaveExpression = ".*";
            this.efLT_VOUCHER_NO_FROM.EFLen = 9;
            this.efLT_VOUCHER_NO_FROM.EFType = EF.ValueType.String;
            this.efLT_VOUCHER_NO_FROM.EFUpperCase = true;
            this.efLT_VOUCHER_NO_FROM.Location = new System.Drawing.Point(581, 66);
            this.efLT_VOUCHER_NO_FROM.Name = "efLT_VOUCHER_NO_FROM";
            this.efLT_VOUCHER_NO_FROM.Size = new System.Drawing.Size(189, 21);
            this.efLT_VOUCHER_NO_FROM.TabIndex = 2;
            // 
            // efCB_COMPANY_CODE
            // 
            this.efCB_COMPANY_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_COMPANY_CODE.EFCname = "";
            this.efCB_COMPANY_CODE.EFDropDown = true;
            this.efCB_COMPANY_CODE.Items.AddRange(new object[] {
            "MG"});
            this.efCB_COMPANY_CODE.Location = new System.Drawing.Point(69, 26);
            this.efCB_COMPANY_CODE.Name = "efCB_COMPANY_CODE";
            this.efCB_COMPANY_CODE.Size = new System.Drawing.Size(53, 20);
            this.efCB_COMPANY_CODE.TabIndex = 0;
            this.efCB_COMPANY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_COMPANY_CODE_EFDropDownEvent);
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(10, 30);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(53, 16);
            this.efLabel2.TabIndex = 2;
            this.efLabel2.Text = "帐  套";
            // 
            // efLT_VOUCHER_NO_TO
            // 
            this.efLT_VOUCHER_NO_TO.BackColor = System.Drawing.Color.Transparent;
            this.efLT_VOUCHER_NO_TO.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_VOUCHER_NO_TO.EFCname = "到";
            this.efLT_VOUCHER_NO_TO.EFEname = "voucher_no_to";
            this.efLT_VOUCHER_NO_TO.EFEnterText = "";
            this.efLT_VOUCHER_NO_TO.EFLeaveExpression = ".*";
            this.efLT_VOUCHER_NO_TO.EFLen = 9;
            this.efLT_VOUCHER_NO_TO.EFType = EF.ValueType.String;
            this.efLT_VOUCHER_NO_TO.EFUpperCase = true;
            this.efLT_VOUCHER_NO_TO.Location = new System.Drawing.Point(776, 65);
            this.efLT_VOUCHER_NO_TO.Name = "efLT_VOUCHER_NO_TO";
            this.efLT_VOUCHER_NO_TO.Size = new System.Drawing.Size(137, 21);
            this.efLT_VOUCHER_NO_TO.TabIndex = 3;
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.Controls.Add(this.efGrid2);
            this.efGroupBox2.Location = new System.Drawing.Point(12, 170);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(951, 454);
            this.efGroupBox2.TabIndex = 7;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "数据记录区";
            // 
            // efGrid1
            // 
            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = false;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 12;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 11;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(14, 25);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(908, 194);
            this.efGrid1.TabIndex = 8;
            this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
            this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
            this.efGrid1.DoubleClick += new System.EventHandler(this.efGrid1_DoubleClick);
            // 
            // efGrid2
            // 
            this.efGrid2.ColumnInfo = resources.GetString("efGrid2.ColumnInfo");
            this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid2.EFAllowMenu = true;
            this.efGrid2.EFAllowMenuChoice = true;
            this.efGrid2.EFAllowMenuChoiceAll = true;
            this.efGrid2.EFAllowMenuNew = false;
            this.efGrid2.EFAllowMenuSaveAs = true;
            this.efGrid2.EFChoiceCount = 0;
            this.efGrid2.EFCols = 15;
            this.efGrid2.EFRows = 2;
            this.efGrid2.EFUserCols = 14;
            this.efGrid2.EFUserRows = 1;
            this.efGrid2.Location = new System.Drawing.Point(15, 234);
            this.efGrid2.Name = "efGrid2";
            this.efGrid2.Rows.Count = 2;
            this.efGrid2.Rows.DefaultSize = 18;
            this.efGrid2.ShowCursor = true;
            this.efGrid2.Size = new System.Drawing.Size(908, 205);
            this.efGrid2.TabIndex = 8;
            // 
            // FormACAAI12
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAI12";
            this.Load += new System.EventHandler(this.FormACAAI12_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efNUD_ACCOUNT_YEAR)).EndInit();
            this.efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
            this.ResumeLayout(false);
        }

        public FormACAAI12()
        {
            InitializeComponent();
            EIInfo ls_info = new EIInfo();
            // The user id is prefixed with "" so a null becomes an empty string, and single quotes
            // are doubled before it is spliced into the SQL, e.g. a'b becomes a''b.
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + ("" + ls_info.sys_info.userid).Replace("'", "''") + "') order by company_code";
            // Leaves only the header row, so the voucher grid starts empty.
            efGrid1.Rows.Count = 1;
            efGrid1.AllowEditing = false;
        }

		private void FormACAAI12_Load(object sender, EventArgs e)
		{
            EIInfo ls_info = new EIInfo();
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + ("" + ls_info.sys_info.userid).Replace("'", "''") + "') order by company_code";
            // The same company SQL is rebuilt here and then reused by the company drop-down
            // handler.
            Class1_sm.初始默认值(帐套, efCB_COMPANY_CODE, efCOMPANY_CNAME,sender);

            string sql = "select distinct vchr_status as 凭证状态,vchr_status_desc as 凭证状态说明  from tacaaml ";
            Class1_sm.acdynsql_Hashtable(sql, efGrid1, "vchr_status");

            efNUD_ACCOUNT_YEAR.Value = System.DateTime.Today.Year;
            // Month runs 1 to 12 and the items "01" to "12" sit at indexes 0 to 11, so March
            // selects index 2, "03".
            efCB_ACCOUNT_MON_FROM.SelectedIndex = System.DateTime.Today.Month - 1;
                        
            ht_code = new System.Collections.Hashtable();
            ht_code.Add("1", "借");
            ht_code.Add("2", "贷");
            efGrid2.Cols["debit_credit"].DataMap = ht_code;
        }

        private void FormACAAM05_EF_DO_F2(object sender, EF_Args e)
        {
            QueryForm();

            EFMsgInfo = is_msg;
        }

        private int QueryForm()
        {

            efCB_COMPANY_CODE.Enabled = true;
            efCB_VOUCHER_TYPE_CODE.Enabled = true;
            efLT_VOUCHER_NO_FROM.Enabled = true;
            efLT_VOUCHER_NO_TO.Enabled = true;

            string ls_accounting_perd = "";
            string ls_time = "";
            string ls_system = "";

            efGrid1.AllowEditing = true;
            // Commits any open cell edit before the rows are cleared, so the editor is not left on
            // a removed row.
            if (efGrid1.Editor != null) efGrid1.FinishEditing(true);
            // Drops the previous result rows and keeps the header row.
            efGrid1.Rows.Count = 1;
            is_msg = "";
            EIInfo ls_info;
            ls_info = new EI.EIInfo();

            ls_info.SetColName(1, 1, "company_code");
            ls_info.SetColVal(1, 1, "company_code", efCB_COMPANY_CODE.Text);

            //会计期数据检查
            ls_time = efNUD_ACCOUNT_YEAR.Value.ToString();
            // The year comes from a control limited to 1900 through 9999, and this check repeats
            // that range before the service is called.
            if (!(ls_time != "" && int.Parse(ls_time) >= 1900 && int.Parse(ls_time) <= 9999)) 
            {
                base.EFMsgInfo = "查询前请输入正确的会计范围！"; 
                return -1; 
            }

            // The period is the year followed by the month text, e.g. 2024 and "03" give "202403";
            // with no month selected it is just "2024".
            ls_accounting_perd = efNUD_ACCOUNT_YEAR.Value.ToString() + efCB_ACCOUNT_MON_FROM.Text;

            ls_info.SetColName(1, 2, "account_perd");
            ls_info.SetColVal(1, 1, "account_perd", ls_accounting_perd);

            ls_info.SetColName(1, 3, "voucher_type_code");
            ls_info.SetColVal(1, 1, "voucher_type_code", efCB_VOUCHER_TYPE_CODE.Text);

            ls_info.SetColName(1, 4, "voucher_no_from");
            ls_info.SetColVal(1, 1, "voucher_no_from",efLT_VOUCHER_NO_FROM.EFEnterText );

            ls_info.SetColName(1, 5, "voucher_no_to");
            ls_info.SetColVal(1, 1, "voucher_no_to", efLT_VOUCHER_NO_TO.EFEnterText);

            ls_info.SetColName(1, 6, "vchr_status");
            // vchr_status is sent as a single space rather than a chosen status.
            ls_info.SetColVal(1, 1, "vchr_status", " ");

            if (efComboBox1.Text.Trim() != "")
            {
                ls_system = efComboBox1.Text.Trim();
                // Only the code before the dash is kept, e.g. "ACAP－报支" gives "ACAP"; an empty
                // selection sends an empty string.
                if (ls_system.Length > 4) ls_system = ls_system.Substring(0, 4);
            }

            ls_info.SetColName(7, "system_id");
            ls_info.SetColVal(1, "system_id", ls_system);

            ls_info.SetColName(8, "voucher_date_from");
            // Dates go out as yyyyMMdd, e.g. 5 March 2024 becomes "20240305".
            ls_info.SetColVal(1, "voucher_date_from", efDateTimePicker1.Value.ToString("yyyyMMdd"));

            ls_info.SetColName(9, "voucher_date_to");
            ls_info.SetColVal(1, "voucher_date_to", efDateTimePicker2.Value.ToString("yyyyMMdd"));

            
            EIInfo ls_result = EITuxedo.CallService("acaa01_au_inq2", ls_info);
            // The grid is filled from the result before sqlcode is checked.
            ls_result.GetBlockVal(efGrid1);

            if (ls_result.sys_info.sqlcode != 0)
            {
                is_msg = ls_result.sys_info.msg;
                is_msg = "查询失败!" + ls_result.sys_info.msg +
                          " sqlcode = " + ls_result.sys_info.sqlcode +
                          ' ' + ls_result.sys_info.sqlmes;
                return -1;
            }
            else if(ls_result.blk_info[0].Row == 0)
            {
                // Zero rows still returns -1, the same code as a failed call, so callers cannot
                // tell the two apart by the return value.
                is_msg = "查询成功,没有查询到记录！";
                return -1;
            }
            else
            {
                // The reported total is the row count of the first result block.
                is_msg = "查询成功,总行数为" + ls_result.blk_info[0].Row + "！";
                return 0;
            }
        }

        //查询
        #region            
        private void efCB_COMPANY_CODE_EFDropDownEvent(object sender, EventArgs e)
        {
            Class1_sm.下拉列表(帐套, efCB_COMPANY_CODE, efCOMPANY_CNAME, sender);
        }

        private void efCB_VOUCHER_TYPE_CODE_EFDropDownEvent(object sender, EventArgs e)
        {
            // Rebuilt on every drop-down so the voucher types follow the company currently chosen,
            // with quotes in the code doubled.
            凭证类别 = "select distinct voucher_type_code as 凭证类型代码, voucher_type_desc as 凭证类型说明 from tacaam9 where company_code = '" + efCB_COMPANY_CODE.Text.Replace("'", "''") + "' order by voucher_type_code";
            Class1_sm.下拉列表(凭证类别, efCB_VOUCHER_TYPE_CODE);
        }
        #endregion 

        // 可以更改的列
        private void efGrid1_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Only the check_option column may be edited; every other column cancels the edit.
            if (this.efGrid1.Cols[e.Col].Name == "check_option")
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }


		private void efGrid1_DoubleClick(object sender, EventArgs e)
		{
		}

        private void efGrid1_Click(object sender, EventArgs e)
        {
            int li_row = 0;
            // RowSel is negative when no row is selected, and in that case no detail query is
            // made.
            if (this.efGrid1.RowSel < 0) return;
            li_row = this.efGrid1.RowSel;

            // These are the displayed texts of the clicked row, trimmed, and they become the keys
            // of the detail query.
            string ls_vn = efGrid1.GetDataDisplay(li_row, "voucher_no").Trim();
            string ls_sd = efGrid1.GetDataDisplay(li_row, "voucher_date").Trim();
            string ls_ap = efGrid1.GetDataDisplay(li_row, "account_perd").Trim();
           
            EIInfo ls_info;
            ls_info = new EIInfo();
            ls_info.SetColName(1, 1, "company_code");
            ls_info.SetColVal(1, 1, "company_code", efCB_COMPANY_CODE.Text);

            ls_info.SetColName(1, 4, "account_perd");
            ls_info.SetColVal(1, 1, "account_perd", ls_ap);

            ls_info.SetColName(1, 2, "voucher_date");
            ls_info.SetColVal(1, 1, "voucher_date", ls_sd);

            ls_info.SetColName(1, 3, "voucher_no");
            ls_info.SetColVal(1, 1, "voucher_no", ls_vn);
            EIInfo ls_result = EITuxedo.CallService("acaa02_au_d_inq", ls_info);
            // The detail lines fill efGrid2, where debit_credit is shown through ht_code.
            ls_result.GetBlockVal(efGrid2);

            ef_args.buttonStatusHold = false;
        }
    }
}
