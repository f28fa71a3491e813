/*
 * Shows a ledger-journal query screen: a set of filters (company, year, month range, account code,
 * posting flag and bank account) is sent to the "acaai01_inq" service, and the returned rows fill
 * efGrid1. F2 runs the query, F3 opens form ACAAI07 for the selected voucher, and F4 copies the
 * grid into a two-block EIInfo in EF_Args.common_object_1 before opening report form ACAAR06. The
 * company and bank drop-downs are filled from SQL built here and passed to Class1_sm. When another
 * form starts this one through EF_START_FORM_BY_EF, the filters come from EF_Args and Load skips
 * its defaults.
 */
#region Using Directives
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using EF;
using EI;
using C1.Win.C1FlexGrid;
#endregion 

namespace AC
{
    public class FormACAAI01 : EF.EFForm
    { 
        #region Windows Code
        private EF.EFLabel efLabel1;
        private EF.EFLabel efLabel2;
        private EF.EFGrid efGrid1;
        private EF.EFGroupBox efGroupBox1;
        private EF.EFGroupBox efGroupBox2;
        private EF.EFLabel efLabel3;
        private EF.EFComboBox efCOMPANY_CODE_Q;
        private EF.EFLabel efLabel4;
        private EF.EFNumericUpDown efNUpDown_ACCOUNT_YEAR;
        private EF.EFComboBox efCB_ACCOUNT_MON_FROM;
        private EF.EFComboBox efCB_ACCOUNT_MON_TO;
        private EF.EFCheckBox efCB_POSTING_FLAG;
        /// <summary>
        /// Maps debit_credit codes to display text for the grid column; a blank code maps to a
        /// blank so empty cells still resolve.
        /// </summary>
        private System.Collections.Hashtable ht_debit_credit;
        private EF.EFCheckBox efFOREIGN_FLAG;
        private EF.EFTextBox efCOMPANY_CNAME;
        private EF.EFTextBox efACCOUNT_CODE_Q;
        private EF.EFTextBox efTextBox1;
        private EF.EFTextBox efTextBox3;
        private EF.EFTextBox efTextBox2;
        private EF.EFLabel efLabel5;
        private EF.EFComboBox efComboBox1;
        /// <summary>
        /// Holds the bank-account drop-down SQL, rebuilt on every drop-down so it always uses the
        /// current company.
        /// </summary>
        private string 银行帐号;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set to 1 by FormAAP21_EF_START_FORM_BY_EF; when it is 1, Load leaves the filters that
        /// the calling form supplied and does not reset them.
        /// </summary>
        private int ii_StartByEF_flag = 0;
        /// <summary>
        /// Encodes two choices for the service: 1 = posted only with a bank code, 2 = posted only
        /// without one, 3 = include unposted with a bank code, 4 = include unposted without one.
        /// </summary>
        private int query_flag = 0;

        public FormACAAI01()
        {
            //===========================================
            //
            // Required for Windows Form Designer support		
            //
            //===========================================
            InitializeComponent();
            // The DataMap must be attached after InitializeComponent, because the "debit_credit"
            // column exists only once ColumnInfo has been loaded.
            ht_debit_credit = new Hashtable();
            ht_debit_credit.Add("1","借");
            ht_debit_credit.Add("2","贷");
            ht_debit_credit.Add("3","平");
            ht_debit_credit.Add(" "," ");                      
            efGrid1.Cols[efGrid1.Cols["debit_credit"].Index].DataMap = ht_debit_credit; 


        }

        /// <summary>		
        /// Clean up any resources being used.		
        /// </summary>		
        protected override void Dispose(bool disposing)		
        {		
            // Only managed disposal releases the designer container; the base class always gets
            // the call.
            if (disposing)		
            {		
                if( components != null )		
                    components.Dispose();		
            }		
            base.Dispose(disposing);		
        }		

        #region Windows Form Designer generated code		
        /// <summary>		
        /// Required method for Designer support - do not modify		
        /// the contents of this method with the code editor.		
        /// </summary>		
        private void InitializeComponent()		
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAI01));
            this.efLabel1 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efTextBox1 = new EF.EFTextBox();
            this.efFOREIGN_FLAG = new EF.EFCheckBox();
            this.efCB_POSTING_FLAG = new EF.EFCheckBox();
            this.efACCOUNT_CODE_Q = new EF.EFTextBox();
            this.efCB_ACCOUNT_MON_TO = new EF.EFComboBox(this.components);
            this.efCB_ACCOUNT_MON_FROM = new EF.EFComboBox(this.components);
            this.efNUpDown_ACCOUNT_YEAR = new EF.EFNumericUpDown(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.efLabel3 = new EF.EFLabel();
            this.efCOMPANY_CODE_Q = new EF.EFComboBox(this.components);
            this.efCOMPANY_CNAME = new EF.EFTextBox();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.efTextBox2 = new EF.EFTextBox();
            this.efTextBox3 = new EF.EFTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efNUpDown_ACCOUNT_YEAR)).BeginInit();
            this.SuspendLayout();
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(220, 66);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(24, 23);
            this.efLabel1.TabIndex = 3;
            this.efLabel1.Text = "到";
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(388, 29);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(56, 18);
            this.efLabel2.TabIndex = 10;
            this.efLabel2.Text = "会计科目";
            // 
            // efGrid1
            // 
            this.efGrid1.AllowEditing = false;
            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 20;
            this.efGrid1.EFRows = 1;
            this.efGrid1.EFUserCols = 19;
            this.efGrid1.EFUserRows = 0;
            this.efGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.efGrid1.Location = new System.Drawing.Point(16, 180);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 1;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(984, 412);
            this.efGrid1.TabIndex = 12;
            this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efTextBox3);
            this.efGroupBox1.Controls.Add(this.efTextBox2);
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.efComboBox1);
            this.efGroupBox1.Controls.Add(this.efTextBox1);
            this.efGroupBox1.Controls.Add(this.efFOREIGN_FLAG);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efCB_POSTING_FLAG);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efACCOUNT_CODE_Q);
            this.efGroupBox1.Controls.Add(this.efCB_ACCOUNT_MON_TO);
            this.efGroupBox1.Controls.Add(this.efCB_ACCOUNT_MON_FROM);
            this.efGroupBox1.Controls.Add(this.efNUpDown_ACCOUNT_YEAR);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CODE_Q);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CNAME);
            this.efGroupBox1.Location = new System.Drawing.Point(8, 40);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(1000, 100);
            this.efGroupBox1.TabIndex = 3;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(571, 26);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(231, 21);
            this.efTextBox1.TabIndex = 33;
            // 
            // efFOREIGN_FLAG
            // 
            this.efFOREIGN_FLAG.BackColor = System.Drawing.Color.Transparent;
            this.efFOREIGN_FLAG.Location = new System.Drawing.Point(847, 57);
            this.efFOREIGN_FLAG.Name = "efFOREIGN_FLAG";
            this.efFOREIGN_FLAG.Size = new System.Drawing.Size(80, 24);
            this.efFOREIGN_FLAG.TabIndex = 30;
            this.efFOREIGN_FLAG.Text = " 外币格式";
            this.efFOREIGN_FLAG.UseVisualStyleBackColor = false;
            this.efFOREIGN_FLAG.CheckedChanged += new System.EventHandler(this.efCheckBox2_CheckedChanged);
            // 
            // efCB_POSTING_FLAG
            // 
            this.efCB_POSTING_FLAG.BackColor = System.Drawing.Color.Transparent;
            this.efCB_POSTING_FLAG.Location = new System.Drawing.Point(847, 24);
            this.efCB_POSTING_FLAG.Name = "efCB_POSTING_FLAG";
            this.efCB_POSTING_FLAG.Size = new System.Drawing.Size(104, 24);
            this.efCB_POSTING_FLAG.TabIndex = 5;
            this.efCB_POSTING_FLAG.Text = "包括未记帐";
            this.efCB_POSTING_FLAG.UseVisualStyleBackColor = false;
            // 
            // efACCOUNT_CODE_Q
            // 
            this.efACCOUNT_CODE_Q.EFEname = null;
            this.efACCOUNT_CODE_Q.EFLeaveExpression = ".*";
            this.efACCOUNT_CODE_Q.EFLen = 16;
            this.efACCOUNT_CODE_Q.Location = new System.Drawing.Point(450, 26);
            this.efACCOUNT_CODE_Q.MaxLength = 16;
            this.efACCOUNT_CODE_Q.Name = "efACCOUNT_CODE_Q";
            this.efACCOUNT_CODE_Q.Size = new System.Drawing.Size(111, 21);
            this.efACCOUNT_CODE_Q.TabIndex = 4;
            this.efACCOUNT_CODE_Q.DoubleClick += new System.EventHandler(this.efTB_ACCOUNT_TITLE_CODE_DoubleClick);
            // 
            // efCB_ACCOUNT_MON_TO
            // 
            this.efCB_ACCOUNT_MON_TO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_ACCOUNT_MON_TO.EFCname = "";
            this.efCB_ACCOUNT_MON_TO.EFDropDown = false;
            this.efCB_ACCOUNT_MON_TO.Items.AddRange(new object[] {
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
            this.efCB_ACCOUNT_MON_TO.Location = new System.Drawing.Point(244, 60);
            this.efCB_ACCOUNT_MON_TO.Name = "efCB_ACCOUNT_MON_TO";
            this.efCB_ACCOUNT_MON_TO.Size = new System.Drawing.Size(56, 20);
            this.efCB_ACCOUNT_MON_TO.TabIndex = 3;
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
            this.efCB_ACCOUNT_MON_FROM.Location = new System.Drawing.Point(162, 60);
            this.efCB_ACCOUNT_MON_FROM.Name = "efCB_ACCOUNT_MON_FROM";
            this.efCB_ACCOUNT_MON_FROM.Size = new System.Drawing.Size(56, 20);
            this.efCB_ACCOUNT_MON_FROM.TabIndex = 2;
            // 
            // efNUpDown_ACCOUNT_YEAR
            // 
            this.efNUpDown_ACCOUNT_YEAR.Location = new System.Drawing.Point(95, 60);
            this.efNUpDown_ACCOUNT_YEAR.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.efNUpDown_ACCOUNT_YEAR.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.efNUpDown_ACCOUNT_YEAR.Name = "efNUpDown_ACCOUNT_YEAR";
            this.efNUpDown_ACCOUNT_YEAR.Size = new System.Drawing.Size(62, 21);
            this.efNUpDown_ACCOUNT_YEAR.TabIndex = 1;
            this.efNUpDown_ACCOUNT_YEAR.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(12, 63);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(88, 23);
            this.efLabel4.TabIndex = 5;
            this.efLabel4.Text = "会计期范围";
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(48, 28);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(40, 23);
            this.efLabel3.TabIndex = 4;
            this.efLabel3.Text = "帐套";
            // 
            // efCOMPANY_CODE_Q
            // 
            this.efCOMPANY_CODE_Q.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCOMPANY_CODE_Q.EFCname = "";
            this.efCOMPANY_CODE_Q.EFDropDown = true;
            this.efCOMPANY_CODE_Q.Items.AddRange(new object[] {
            "MG"});
            this.efCOMPANY_CODE_Q.Location = new System.Drawing.Point(95, 24);
            this.efCOMPANY_CODE_Q.Name = "efCOMPANY_CODE_Q";
            this.efCOMPANY_CODE_Q.Size = new System.Drawing.Size(62, 20);
            this.efCOMPANY_CODE_Q.TabIndex = 0;
            this.efCOMPANY_CODE_Q.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCOMPANY_CODE__QEFDropDownEvent);
            // 
            // efCOMPANY_CNAME
            // 
            this.efCOMPANY_CNAME.EFEname = null;
            this.efCOMPANY_CNAME.EFLeaveExpression = ".*";
            this.efCOMPANY_CNAME.EFLen = 100;
            this.efCOMPANY_CNAME.Enabled = false;
            this.efCOMPANY_CNAME.Location = new System.Drawing.Point(163, 24);
            this.efCOMPANY_CNAME.MaxLength = 100;
            this.efCOMPANY_CNAME.Name = "efCOMPANY_CNAME";
            this.efCOMPANY_CNAME.Size = new System.Drawing.Size(196, 21);
            this.efCOMPANY_CNAME.TabIndex = 31;
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Location = new System.Drawing.Point(8, 160);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(1000, 440);
            this.efGroupBox2.TabIndex = 14;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "数据记录区";
            // 
            // efComboBox1
            // 
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = true;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new System.Drawing.Point(437, 61);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(58, 20);
            this.efComboBox1.TabIndex = 34;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // efLabel5
            // 
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(348, 66);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(84, 18);
            this.efLabel5.TabIndex = 35;
            this.efLabel5.Text = "银行帐号代码";
            // 
            // efTextBox2
            // 
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Location = new System.Drawing.Point(501, 60);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(125, 21);
            this.efTextBox2.TabIndex = 36;
            // 
            // efTextBox3
            // 
            this.efTextBox3.EFEname = null;
            this.efTextBox3.EFLeaveExpression = ".*";
            this.efTextBox3.EFLen = 32767;
            this.efTextBox3.Location = new System.Drawing.Point(632, 60);
            this.efTextBox3.Name = "efTextBox3";
            this.efTextBox3.Size = new System.Drawing.Size(170, 21);
            this.efTextBox3.TabIndex = 37;
            // 
            // FormACAAI01
            // 
            this.ClientSize = new System.Drawing.Size(1016, 715);
            this.Controls.Add(this.efGrid1);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efGroupBox2);
            this.Name = "FormACAAI01";
            this.Text = "ACAAI01(日记帐查询)";
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormAAP21_EF_DO_F3);
            this.Load += new System.EventHandler(this.FormACAAI01_Load);
            this.EF_START_FORM_BY_EF += new EF.EFForm.EFFormEvent(this.FormAAP21_EF_START_FORM_BY_EF);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI01_EF_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI01_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGrid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efNUpDown_ACCOUNT_YEAR)).EndInit();
            this.ResumeLayout(false);

        }		       

        private void FormACAAI01_Load(object sender, System.EventArgs e)
		{
            // Returns before any default is set, so values pushed in by the calling form survive.
            if (ii_StartByEF_flag == 1)
                return;
            // A fresh EIInfo is created only to read the logged-in user id from sys_info.
            EIInfo args = new EIInfo();
            string userid = args.sys_info.userid;
            // Limits the companies to those linked to this user; sql_quote doubles each single
            // quote so the id cannot end the literal.
            string ls_sql = "select company_code as 帐套, company_cname as 帐套名称 from tacaam1 "
                + "where company_code in ( select company_code from tacaamk "
                + "where user_id = '" + sql_quote(userid) + "') order by company_code";
            Class1_sm.初始默认值(ls_sql, efCOMPANY_CODE_Q, efCOMPANY_CNAME, sender);
            // Defaults to today's year and month; SelectedIndex is month minus one because the
            // items run "01".."12" from index 0.
            efNUpDown_ACCOUNT_YEAR.Value = System.DateTime.Today.Year; 
            efCB_ACCOUNT_MON_FROM.SelectedIndex = (System.DateTime.Today.Month) -1;
            efCB_ACCOUNT_MON_TO.SelectedIndex = (System.DateTime.Today.Month) -1;
            efCB_POSTING_FLAG.Checked = false;
        }


        private void FormACAAI01_EF_DO_F2(object sender, EF.EF_Args e)
		{
            // Resetting EFRows to 1 leaves only the header row, so a new query never appends to
            // the old results.
            efGrid1.EFRows = 1;
            string ls_company_code;
            string ls_account_perd_from;
            string ls_account_perd_to;
            string ls_account_title_code;
            string account_year;
            int i = 0;

            account_year = efNUpDown_ACCOUNT_YEAR.Value.ToString();
            // The check reads the NumericUpDown value, whose range is 1900..9999, so it rejects
            // only values that fall outside that range.
            if ((account_year=="")||(int.Parse(account_year)<1900)||(int.Parse(account_year)>9999))
            {
                EFMsgInfo = "查询前请输入正确的会计期范围！";
                return;
            }
            ls_company_code = efCOMPANY_CODE_Q.Text.Trim();
            // Periods are year digits followed by the two-digit month text, e.g. year 1900 with
            // month "03" gives "190003"; the from/to order is not checked here.
            ls_account_perd_from = account_year + efCB_ACCOUNT_MON_FROM.Text;
            ls_account_perd_to = account_year + efCB_ACCOUNT_MON_TO.Text;
            ls_account_title_code = efACCOUNT_CODE_Q.Text.Trim();
            if (ls_account_title_code == "")
            {
                EFMsgInfo = "请先输入科目代码！";
                return;
            }
            // Only lengths 4, 7, 10, 13 and 16 are accepted, which matches the 16-character
            // MaxLength of the code box.
            if ((ls_account_title_code.Length != 4)&&(ls_account_title_code.Length != 7) 
                 && (ls_account_title_code.Length != 10) 
                 && (ls_account_title_code.Length != 13)
                 && (ls_account_title_code.Length != 16))
            {
                EFMsgInfo = "科目代码的长度为4位、7位、10、13、16位！";
                return;
            } 
            
            if (efCB_POSTING_FLAG.Checked == true)
            { 
                // A combo text that is empty or a single space counts as "no bank account chosen".
                if ((efComboBox1.Text != "") && (efComboBox1.Text != " "))
                    query_flag = 3;
                else
                    query_flag = 4;
            }
            else
            {
                if ((efComboBox1.Text != "") && (efComboBox1.Text != " "))
                    query_flag = 1;
                else
                    query_flag = 2;
            }
            // Column names take sequential indexes 1..6, while every value goes into data row 1;
            // the service receives one row of six parameters.
            EIInfo inArgs = new EIInfo();
            inArgs.SetColName(1, "company_code");
            inArgs.SetColVal(1, "company_code", ls_company_code);
            inArgs.SetColName(2, "account_perd_from");
            inArgs.SetColVal(1, "account_perd_from", ls_account_perd_from);
            inArgs.SetColName(3, "account_perd_to");
            inArgs.SetColVal(1, "account_perd_to", ls_account_perd_to);
            inArgs.SetColName(4, "account_title_code");
            inArgs.SetColVal(1, "account_title_code", ls_account_title_code);
            inArgs.SetColName(5, "query_flag");
            inArgs.SetColVal(1, "query_flag", query_flag);
            inArgs.SetColName(6, "id_code");  // 加入银行代码
            // The bank filter sent is efTextBox3's text, the third control that the bank drop-down
            // handler passes to Class1_sm, not the combo text itself.
            inArgs.SetColVal(1, "id_code", efTextBox3.Text);

           // A non-zero sys_info.flag means the call failed; its msg is shown and the grid stays
           // cleared.
           EIInfo retArgs= EITuxedo.CallService("acaai01_inq", inArgs);
                    
            if (retArgs.sys_info.flag != 0)
			{
                EFMsgInfo = retArgs.sys_info.msg;
				return;
			}
            // Redraw is turned off while rows are appended one at a time, then turned back on
            // after the loop.
            efGrid1.Redraw = false;
            // Result row i goes into grid row i; EFRows grows by one each pass, so row i exists
            // before it is written (row 0 is the header).
            for(i=1; i<=retArgs.blk_info[0].Row; i++)
            {
                efGrid1.EFRows=efGrid1.EFRows+1;
                efGrid1[i, "company_code"] = retArgs.GetColVal(i, "company_code");
                efGrid1[i, "account_perd"] = retArgs.GetColVal(i, "account_perd");
                efGrid1[i, "voucher_date"] = retArgs.GetColVal(i, "voucher_date");
                efGrid1[i, "voucher_no"] = retArgs.GetColVal(i, "voucher_no");
                efGrid1[i, "account_title_code"] = retArgs.GetColVal(i, "account_title_code");
                efGrid1[i, "id_code"] = retArgs.GetColVal(i, "id_code");
                efGrid1[i, "id_code_desc"] = retArgs.GetColVal(i, "id_code_desc");
                efGrid1[i, "add_desc"] = retArgs.GetColVal(i, "add_desc");
                // Numeric fields that come back as the string "0" are left unset, so zero amounts
                // show as blank cells rather than 0.
                if (retArgs.GetColVal(i,"debit_amt") != "0")
				   efGrid1[i, "debit_amt"] = retArgs.GetColVal(i, "debit_amt");
                if (retArgs.GetColVal(i,"credit_amt") != "0")
				   efGrid1[i, "credit_amt"] = retArgs.GetColVal(i, "credit_amt");
                if (retArgs.GetColVal(i,"debit_qty") != "0")
				   efGrid1[i, "debit_qty"] = retArgs.GetColVal(i, "debit_qty");
                if (retArgs.GetColVal(i,"credit_qty") != "0")
				   efGrid1[i, "credit_qty"] = retArgs.GetColVal(i, "credit_qty");
                if (retArgs.GetColVal(i,"debit_amt_foreign") != "0")
                   efGrid1[i, "debit_amt_foreign"] = retArgs.GetColVal(i, "debit_amt_foreign");
                if (retArgs.GetColVal(i,"credit_amt_foreign") != "0")
                   efGrid1[i, "credit_amt_foreign"] = retArgs.GetColVal(i, "credit_amt_foreign");
                // debit_credit is always copied, even when it is blank, because the DataMap has an
                // entry for " ".
                efGrid1[i, "debit_credit"] = retArgs.GetColVal(i, "debit_credit");
                if (retArgs.GetColVal(i,"balance") != "0")
                   efGrid1[i, "balance"] = retArgs.GetColVal(i, "balance");
                if (retArgs.GetColVal(i,"qty") != "0")
                   efGrid1[i, "qty"] = retArgs.GetColVal(i, "qty");
                if (retArgs.GetColVal(i,"balance_foreign") != "0")
                   efGrid1[i, "balance_foreign"] = retArgs.GetColVal(i, "balance_foreign");
            }	
            efGrid1.Redraw = true;
            // The total comes from block 2, row 1 of the reply, not from the number of rows
            // loaded; int.Parse expects that value to be numeric.
            if (int.Parse(retArgs.GetColVal(2, 1, "fetchRowCount").ToString()) == 0)
                EFMsgInfo = "没有查询到明细记录！";
            else
                EFMsgInfo = "共查询到" + retArgs.GetColVal(2, 1, "fetchRowCount").ToString() + "条明细记录！";
        }

        private void FormAAP21_EF_DO_F3(object sender, EF.EF_Args e)
        {

            // Row <= 0 means no data row is current (row 0 is the header), so there is nothing to
            // drill into.
            if (efGrid1.Row <= 0)
            {
                EFMsgInfo = "查询明细资料前请先选择一张记录！";
                return ;
            }
            string ls_form_no = "ACAAI07";
            // Only the first three slots are filled (company, period, voucher number of the
            // selected row); the last two stay as placeholders.
            object[] ls_parameter = new object[] { "", "", "", " ", " " };
            ls_parameter[0] = efCOMPANY_CODE_Q.Text.Trim();
            ls_parameter[1] = efGrid1.GetDataDisplay(efGrid1.RowSel, "account_perd");
            ls_parameter[2] = efGrid1.GetDataDisplay(efGrid1.RowSel, "voucher_no");
            EFCallForm(ls_form_no, ls_parameter);
        }

        private void FormACAAI01_EF_DO_F4(object sender, EF.EF_Args e)
        {
            // Block 1 holds one header row for the report; block 2, added later, holds one row per
            // grid row.
            EIInfo outxml = new EIInfo();
            outxml.SetColName(1, 1, "user_name");                     //制表人
            outxml.SetColName(1, 2, "company_code_cname");            //帐套名称
            outxml.SetColName(1, 3, "account_perd_from");             //会计起始期间
            outxml.SetColName(1, 4, "account_perd_to");               //会计结束期间
            outxml.SetColName(1, 5, "account_title_code");            //会计科目代码
            outxml.SetColName(1, 6, "account_title_cname");           //会计科目名称
            outxml.SetColVal(1, "user_name", EF_Args.formUserName.Trim());
            outxml.SetColVal(1, "company_code_cname", this.efCOMPANY_CNAME.Text.ToString());
            outxml.SetColVal(1, "account_perd_from", this.efNUpDown_ACCOUNT_YEAR.Value.ToString() + this.efCB_ACCOUNT_MON_FROM.Text.ToString());
            outxml.SetColVal(1, "account_perd_to", this.efNUpDown_ACCOUNT_YEAR.Value.ToString() + this.efCB_ACCOUNT_MON_TO.Text.ToString());
            outxml.SetColVal(1, "account_title_code", this.efACCOUNT_CODE_Q.Text.ToString());
            outxml.SetColVal(1, "account_title_cname", this.efTextBox1.Text.ToString());


            outxml.AddNewBlock();
            outxml.SetColName(2, 1, "account_perd");         //会计期间
            outxml.SetColName(2, 2, "year");         //年
            outxml.SetColName(2, 3, "month");         //月
            outxml.SetColName(2, 4, "day");         //日
            outxml.SetColName(2, 5, "voucher_no");         //传票号码
            outxml.SetColName(2, 6, "add_desc");         //摘要
            outxml.SetColName(2, 7, "debit_amt");       //增加金额
            outxml.SetColName(2, 8, "debit_amt_foreign");       //增加金额外币
            outxml.SetColName(2, 9, "credit_amt");       //减少金额
            outxml.SetColName(2, 10, "credit_amt_foreign");       //减少金额外币
            outxml.SetColName(2, 11, "debit_credit");       //借贷平
            outxml.SetColName(2, 12, "balance");       //余额
            outxml.SetColName(2, 13, "balance_foreign");       //余额外币

            // EFUserRows counts the data rows below the header, so li_ii matches both the grid row
            // and the block-2 row.
            for (int li_ii = 1; li_ii <= this.efGrid1.EFUserRows; li_ii++)
          {
              outxml.SetColVal(2, li_ii, "account_perd", nvl(this.efGrid1.GetData(li_ii, "account_perd"), " "));
              // The display text is tested for blank; the raw value is then split by position, so
              // "12345678" gives year "1234", month "56", day "78", and a six-character value
              // gives day " ".
              if (this.efGrid1.GetDataDisplay(li_ii, "voucher_date").ToString() == " " || this.efGrid1.GetDataDisplay(li_ii, "voucher_date").ToString() == "")
              {
                  outxml.SetColVal(2, li_ii, "year", " ");
                  outxml.SetColVal(2, li_ii, "month", " ");
                  outxml.SetColVal(2, li_ii, "day", " ");
              }
              else
              {
                  outxml.SetColVal(2, li_ii, "year", efGrid1.GetData(li_ii, "voucher_date").ToString().Substring(0, 4));
                  if (efGrid1.GetData(li_ii, "voucher_date").ToString().Length > 4)
                  {
                      outxml.SetColVal(2, li_ii, "month", efGrid1.GetData(li_ii, "voucher_date").ToString().Substring(4, 2));
                      if (efGrid1.GetData(li_ii, "voucher_date").ToString().Length > 6)
                          outxml.SetColVal(2, li_ii, "day", efGrid1.GetData(li_ii, "voucher_date").ToString().Substring(6, 2));
                      else
                          outxml.SetColVal(2, li_ii, "day", " ");
                  }
                  else
                  {
                      outxml.SetColVal(2, li_ii, "month", " ");
                      outxml.SetColVal(2, li_ii, "day", " ");
                  }
              }
              outxml.SetColVal(2, li_ii, "voucher_no", nvl(this.efGrid1.GetData(li_ii, "voucher_no"), " "));
              outxml.SetColVal(2, li_ii, "add_desc", nvl(this.efGrid1.GetData(li_ii, "add_desc"), " "));
              // Amounts that were left blank during the query come back as null or empty, and nvl
              // turns them into 0 for the report.
              outxml.SetColVal(2, li_ii, "debit_amt", nvl(this.efGrid1.GetData(li_ii, "debit_amt"), 0));
              outxml.SetColVal(2, li_ii, "debit_amt_foreign", nvl(this.efGrid1.GetData(li_ii, "debit_amt_foreign"), 0));
              outxml.SetColVal(2, li_ii, "credit_amt", nvl(this.efGrid1.GetData(li_ii, "credit_amt"), 0));
              outxml.SetColVal(2, li_ii, "credit_amt_foreign", nvl(this.efGrid1.GetDataDisplay(li_ii, "credit_amt_foreign"), 0));
              // The display text is read here, so the report gets the mapped label from
              // ht_debit_credit, not the raw code.
              outxml.SetColVal(2, li_ii, "debit_credit", nvl(this.efGrid1.GetDataDisplay(li_ii, "debit_credit"), " "));
              outxml.SetColVal(2, li_ii, "balance", nvl(this.efGrid1.GetData(li_ii, "balance"), 0));
              outxml.SetColVal(2, li_ii, "balance_foreign", nvl(this.efGrid1.GetData(li_ii, "balance_foreign"), 0));

          }

          // The data is handed over through a shared static, so it must be set before EFCallForm
          // opens ACAAR06.
          EF_Args.common_object_1 = outxml;
           // The foreign-format checkbox becomes the report's single argument: "0" when unchecked,
           // "1" when checked.
           if (this.efFOREIGN_FLAG.Checked == false)
                    this.EFCallForm("ACAAR06", new object[] { "0" });
                else
                    this.EFCallForm("ACAAR06", new object[] { "1" });
        }
        /// <summary>
        /// Returns o2 only for null or an empty string; a single space counts as a value and is
        /// returned as is.
        /// </summary>
        private object nvl(object o1, object o2)
        {//如果o1为空则返回o2,否则o1
            if (o1 == null || o1.ToString() == "")
                return o2;
            return o1;
        }
        /// <summary>
        /// Doubles each single quote so the value stays inside a SQL string literal; null becomes
        /// an empty string.
        /// </summary>
        private static string sql_quote(string s)
        {
            if (s == null)
                return "";
            return s.Replace("'", "''");
        }
        private void FormAAP21_EF_START_FORM_BY_EF(object sender, EF.EF_Args i_args)
        {
            this.efCOMPANY_CODE_Q.Text = EF.EF_Args.common_parameter_1;
            // common_parameter_2 must hold at least six characters: the first four are the year
            // and the next two the start month (e.g. "190003" gives year 1900, index 2).
            this.efNUpDown_ACCOUNT_YEAR.Value = int.Parse(EF.EF_Args.common_parameter_2.Substring(0, 4));
            this.efCB_ACCOUNT_MON_FROM.SelectedIndex = Int16.Parse(EF.EF_Args.common_parameter_2.Substring(4, 2)) - 1;
            // Only the month of common_parameter_3 is used; the year of the end period is assumed
            // to match the start.
            this.efCB_ACCOUNT_MON_TO.SelectedIndex = Int16.Parse(EF.EF_Args.common_parameter_3.Substring(4, 2)) - 1;
            this.efACCOUNT_CODE_Q.Text = EF.EF_Args.common_parameter_4.Trim();
            // Set last, so Load skips its defaults only after the values above are in place.
            ii_StartByEF_flag = 1;
        }

        #endregion Windows Code
        private void efTB_ACCOUNT_TITLE_CODE_DoubleClick(object sender, System.EventArgs e)
        {
            string[] ls_result = {" "," "," "," "," "," "," "," "," "," "," "," "};
            FormACAAPOPX aaPOPX;
            aaPOPX = new FormACAAPOPX();
            // The popup reads the company code from common_parameter_6; the blank assignment
            // followed by the check always ends with the current company code.
            EF.EF_Args.common_parameter_6 = " ";
            if (EF.EF_Args.common_parameter_6 == " ")
                EF.EF_Args.common_parameter_6 = efCOMPANY_CODE_Q.Text.ToString();
            // ShowDialog blocks until the popup closes, so Get_result reads the final choice.
            aaPOPX.ShowDialog();
            ls_result = aaPOPX.Get_result();
            // A first element of " " means nothing was picked, and the current code and name are
            // kept.
            if (!ls_result[0].Equals(" "))
            {
                this.efACCOUNT_CODE_Q.Text = ls_result[0];
                this.efTextBox1.Text = ls_result[1];
            }
        }

        private void efCheckBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            // Hides or shows all three foreign-currency columns together, and focus goes back to
            // the grid in both cases.
            if(this.efFOREIGN_FLAG.Checked == false)
            {
                this.efGrid1.Cols[ "debit_amt_foreign"].Visible = false;
                this.efGrid1.Cols[ "credit_amt_foreign"].Visible = false;
                this.efGrid1.Cols["balance_foreign"].Visible = false;
                this.efGrid1.Focus();
            }
            else
            {
                this.efGrid1.Cols[ "debit_amt_foreign"].Visible = true;
                this.efGrid1.Cols[ "credit_amt_foreign"].Visible = true;
                this.efGrid1.Cols["balance_foreign"].Visible = true;
                this.efGrid1.Focus();
            }
        }

        private void efGrid1_Click(object sender, System.EventArgs e)
        {

        }

        private void efCOMPANY_CODE__QEFDropDownEvent(object sender, System.EventArgs e)
        {
            EIInfo args = new EIInfo();
            string userid = args.sys_info.userid;
            string ls_sql = "select company_code as 帐套, company_cname as 帐套名称 from tacaam1 "
                + "where company_code in ( select company_code from tacaamk "
                + "where user_id = '" + sql_quote(userid) + "') order by company_code";
            // Uses the same per-user company SQL as Load, but through Class1_sm's drop-down
            // routine instead of its default-value routine.
            Class1_sm.下拉列表(ls_sql, efCOMPANY_CODE_Q, efCOMPANY_CNAME, sender);

      
        }

        private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
        {
            // Bank accounts are limited to the company currently chosen, so changing the company
            // before opening this list changes the choices.
            银行帐号 = "select distinct a.bank_account_code as 帐号代码, a.bank_name as 银行名称, a.bank_account as 银行帐号 from tacaamg a  where a.company_code = '" + sql_quote(efCOMPANY_CODE_Q.Text.ToString()) + "' order by a.bank_account_code ";
            Class1_sm.下拉列表(银行帐号, efComboBox1, efTextBox2, efTextBox3);
       
        }
    }
}
#endregion 
