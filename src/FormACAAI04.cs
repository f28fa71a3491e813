/*
 * Queries an account balance report and shows it in efGrid1. F2 reads the company set, year and
 * month range, account code range, level and posting choice, and calls acaai04_inq_t, which
 * returns a row count and a create_time. p_query then pages the rows in through acaai04_inq_t2 and
 * finishes with acaai04_inq_t3. The query values are cached in fields, so F3, F6 and the grid
 * double-click reuse what the last F2 used. A grid double-click expands or collapses detail rows
 * under an account, the filter checkbox hides rows that fail user-built conditions, and F3, F6 and
 * the hidden checkbox pass values through EF_Args to other forms.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using EF;
using EI;

namespace AC
{
	/// <summary>
	/// FormACAAI04 的摘要說明。
	/// </summary>
	public class FormACAAI04 : EF.EFForm
	{
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel3;
		private EF.EFLabel efLabel4;
		private EF.EFGroupBox efGroupBox1;
		public EF.EFGrid efGrid1;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFLabel efLabel5;
		/// <summary>
		/// Company-set selector, a drop-down list. Load and the drop-down event fill it together
		/// with the read-only name box efCOMPANY_CNAME, through Class1_sm helpers.
		/// </summary>
		private EF.EFComboBox efCOMPANY_CODE_Q;
		private EF.EFLabel efLabel6;
		/// <summary>
		/// Month pickers hold "01" to "12" as list items. F2 appends the selected text to the year
		/// to build a six-character period.
		/// </summary>
		private EF.EFComboBox efCB_ACCOUNT_MON_FROM;
		private EF.EFComboBox efCB_ACCOUNT_MON_TO;
		/// <summary>
		/// Level selector with four list items. F2 maps its SelectedIndex to sum_flag and
		/// ii_account_title_level.
		/// </summary>
		private EF.EFComboBox efCB_ACCOUT_TITLE_LEVEL;
		/// <summary>
		/// View selector. Index 0 shows amounts, 1 shows quantities and 2 shows both, as applied by
		/// p_grid_view.
		/// </summary>
		private EF.EFComboBox efCB_VIEW_FLAG;
		/// <summary>
		/// When ticked, F2 sends posting_flag 0; when clear, it sends 1.
		/// </summary>
		private EF.EFCheckBox efCB_POSTING_FLAG;
		/// <summary>
		/// Account code range boxes, both capped at 10 characters. Editing the "from" box
		/// overwrites the "to" box through its TextChanged handler.
		/// </summary>
		private EF.EFTextBox efTB_ACCOUNT_TITLE_FROM;
		private EF.EFTextBox efTB_ACCOUNT_TITLE_TO;
		private EF.EFLabel efLabel8;
        /// <summary>
        /// Maps stored debit/credit codes to display text: "1" to 借, "2" to 贷, "3" to 平, and " " to
        /// blank. The constructor installs it as the DataMap of debit_credit_1, so the cell keeps
        /// the code while the grid shows the text.
        /// </summary>
        private System.Collections.Hashtable ht_debit_credit;
        /// <summary>
        /// A second Hashtable with the same four entries, used as the DataMap of column
        /// debit_credit_2.
        /// </summary>
        private System.Collections.Hashtable ht_debit_credit_2;
		/// <summary>
		/// The is_ fields hold the values of the last F2 query. F3, F6 and the grid double-click
		/// read these fields, not the current controls, so they stay null until F2 has run.
		/// </summary>
		private string is_company_code;//帳套
		private string is_account_period_from;//會計期間Form
		private string is_account_period_to;//會計期間to
		private string is_account_year;//年
		private string is_account_title_code_from;//科目代碼Form
		private string is_account_title_code_to;//科目代碼To
		/// <summary>
		/// Inverted relative to the checkbox: 0 when "include unposted" is ticked, 1 otherwise. It
		/// is sent as posting_flag and forwarded by F3 and F6.
		/// </summary>
		private int ii_posting_flag;//已記已發
		/// <summary>
		/// 1 only when sum_flag is 5, otherwise 0. In p_query a value of 0 hides the id columns
		/// after every row; it is also sent to acaai04_inq_t and passed by F6 as
		/// common_parameter_3.
		/// </summary>
		private int id_flag;
		/// <summary>
		/// Set by F2 from the level selector to 4, 7, 10 or 16. It is sent as account_title_level
		/// and passed by F6 as common_parameter_5.
		/// </summary>
		private int ii_account_title_level;//級數
		private int account_title_title_flag;
		private int account_title_1_flag;
		/// <summary>
		/// Set by F2 to the level index plus one (1 to 5). It is sent to acaai04_inq_t and, on grid
		/// double-click, to acaai04_inq_1.
		/// </summary>
		private int sum_flag;
		/// <summary>
		/// Hidden checkbox. Its CheckedChanged handler opens ACAAI04B with the current control
		/// values.
		/// </summary>
		private EF.EFCheckBox efCheckBox1;
		/// <summary>
		/// Foreign-currency toggle. It shows or hides the four *_foreign amount columns directly,
		/// independent of p_grid_view.
		/// </summary>
		private EF.EFCheckBox efCheckBox2;
		private EF.EFTextBox efCOMPANY_CNAME;
		/// <summary>
		/// Year picker limited to 1900 to 9999. Load sets it to the current year.
		/// </summary>
		private EF.EFNumericUpDown efNUpDown_ACCOUNT_YEAR;
		/// <summary>
		/// Receives the reply of acaai04_inq_t in F2. p_query declares a local outBlock that
		/// shadows this field, so the paging replies never land here.
		/// </summary>
		private EI.EIInfo outBlock ;
		/// <summary>
		/// Filter conditions returned by FormACAAO20, one per row. efGrid_filter reads column 1 as
		/// a grid column name, column 2 as the comparison operator, column 3 as the comparison
		/// value and column 5 as text appended after the condition's result.
		/// </summary>
		public string[,] strs = new string[20, 6];
		/// <summary>
		/// Number of rows of strs that efGrid_filter evaluates. It is read from
		/// EF_Args.common_parameter_1 after the filter dialog closes.
		/// </summary>
		private int num = 0;
		/// <summary>
		/// Running totals, in local currency, foreign currency and quantity, that p_sum_data and
		/// p_sum_data_grid add to. F2 resets every one of them to zero before each query.
		/// </summary>
		private double start_balance = 0.00;//期初餘額--台幣
		private double end_balance = 0.00;//期末餘額--台幣
		private double start_balance_foreign = 0.00;//期初餘額--外幣
		private double end_balance_foreign = 0.00;//期末餘額--外幣
		private double start_qty = 0.00;//期初數量金額
		private double end_qty = 0.00;//期末數量金額
		private double debit_amt = 0.00;//本期借方--台幣
		private double credit_amt = 0.00;//本期貸方--台幣
		private double debit_amt_foreign = 0.00;//本期借方--外幣
		private double credit_amt_foreign = 0.00;//本期貸方--外幣
		private double debit_qty = 0.00;//本期借方數量
		private double credit_qty = 0.00;//本期貸方數量
		private double start_balance_de = 0.00;//期初借方--台幣
		private double start_balance_cr = 0.00;//期初貸方--台幣
		private double start_balance_f_de = 0.00;//期初借方--外幣
		private double start_balance_f_cr = 0.00;//期初貸方--外幣
		private double end_balance_de = 0.00;//期末借方--台幣
		private double end_balance_cr = 0.00;//期末貸方--台幣
		private double end_balance_f_de = 0.00;//期末借方--外幣
		private double end_balance_f_cr = 0.00;//期末貸方--外幣
		private double start_qty_de = 0.00;//期初借方--數量
		private double start_qty_cr = 0.00;//期初貸方--數量
		private double end_qty_cr = 0.00;//期末貸方--數量
		private double end_qty_de = 0.00;//期末借方--數量
		/// <summary>
		/// Hidden box holding the create_time returned by acaai04_inq_t. p_query sends it to
		/// acaai04_inq_t2 and acaai04_inq_t3 with the company code to name the result set being
		/// paged.
		/// </summary>
		private EF.EFTextBox efcreate_time;
		/// <summary>
		/// Hidden paging cursor. p_query starts it at "0", replaces it after each page with the
		/// row_num from the reply, and blanks it to " " when paging ends.
		/// </summary>
		private EF.EFTextBox efcrrn_row;
		/// <summary>
		/// Hidden box holding sum_count from acaai04_inq_t. p_query derives its page count from it
		/// and reports it in the final message.
		/// </summary>
		private EF.EFTextBox efsum_count;
		private EF.EFLabel efLabel7;
		/// <summary>
		/// Filter trigger. Any change of its checked state opens the filter dialog and reapplies
		/// the filter.
		/// </summary>
		private EF.EFCheckBox efCheckBox3;//過濾查詢

		/// <summary>
		/// 必要的設計工具變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first, because the DataMap assignments below index grid
		/// columns that exist only once the designer code has built efGrid1.
		/// </summary>
		public FormACAAI04()
		{
			// Windows Form 設計工具支援的必要項
			InitializeComponent();
            
			#region 初始化屬性
			//借貸餘額類別
            ht_debit_credit = new System.Collections.Hashtable();
            ht_debit_credit.Add("1", "借");
            ht_debit_credit.Add("2", "贷");
            ht_debit_credit.Add("3", "平");
            // The " " entry lets a cell holding a single space display blank text instead of the
            // raw key.
            ht_debit_credit.Add(" ", " ");
            // Binding the map to the column affects only what is displayed. F6 uses GetDataDisplay
            // to read the mapped text and GetData for raw values.
            this.efGrid1.Cols["debit_credit_1"].DataMap = ht_debit_credit;

            //借貸餘額類別
            ht_debit_credit_2 = new System.Collections.Hashtable();
            ht_debit_credit_2.Add("1", "借");
            ht_debit_credit_2.Add("2", "贷");
            ht_debit_credit_2.Add("3", "平");
            ht_debit_credit_2.Add(" ", " ");
            this.efGrid1.Cols["debit_credit_2"].DataMap = ht_debit_credit_2;
			#endregion 初始化屬性
		}
		

		/// <summary>
		/// 表單的設計工具將一個已處置的物件清除。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard designer disposal: container components are released only on explicit
			// disposal, then the base form disposes itself.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		

		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 設計工具支援所需的方法 - 請勿使用程式碼編輯器
		/// 修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAI04));
            this.efLabel1 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.efLabel3 = new EF.EFLabel();
            this.efLabel4 = new EF.EFLabel();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efCheckBox3 = new EF.EFCheckBox();
            this.efLabel7 = new EF.EFLabel();
            this.efCheckBox2 = new EF.EFCheckBox();
            this.efCheckBox1 = new EF.EFCheckBox();
            this.efLabel8 = new EF.EFLabel();
            this.efTB_ACCOUNT_TITLE_TO = new EF.EFTextBox();
            this.efTB_ACCOUNT_TITLE_FROM = new EF.EFTextBox();
            this.efCB_POSTING_FLAG = new EF.EFCheckBox();
            this.efCB_VIEW_FLAG = new EF.EFComboBox(this.components);
            this.efCB_ACCOUT_TITLE_LEVEL = new EF.EFComboBox(this.components);
            this.efCB_ACCOUNT_MON_TO = new EF.EFComboBox(this.components);
            this.efCB_ACCOUNT_MON_FROM = new EF.EFComboBox(this.components);
            this.efNUpDown_ACCOUNT_YEAR = new EF.EFNumericUpDown(this.components);
            this.efLabel6 = new EF.EFLabel();
            this.efCOMPANY_CODE_Q = new EF.EFComboBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.efCOMPANY_CNAME = new EF.EFTextBox();
            this.efcreate_time = new EF.EFTextBox();
            this.efcrrn_row = new EF.EFTextBox();
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efsum_count = new EF.EFTextBox();
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efNUpDown_ACCOUNT_YEAR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(226, 57);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(24, 16);
            this.efLabel1.TabIndex = 0;
            this.efLabel1.Text = "到";
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(571, 72);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(24, 16);
            this.efLabel2.TabIndex = 11;
            this.efLabel2.Text = "到";
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(768, 28);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(72, 16);
            this.efLabel3.TabIndex = 6;
            this.efLabel3.Text = "科目级数";
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(768, 60);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(56, 24);
            this.efLabel4.TabIndex = 17;
            this.efLabel4.Text = "显示格式";
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efCheckBox3);
            this.efGroupBox1.Controls.Add(this.efLabel7);
            this.efGroupBox1.Controls.Add(this.efCheckBox2);
            this.efGroupBox1.Controls.Add(this.efCheckBox1);
            this.efGroupBox1.Controls.Add(this.efLabel8);
            this.efGroupBox1.Controls.Add(this.efTB_ACCOUNT_TITLE_TO);
            this.efGroupBox1.Controls.Add(this.efTB_ACCOUNT_TITLE_FROM);
            this.efGroupBox1.Controls.Add(this.efCB_POSTING_FLAG);
            this.efGroupBox1.Controls.Add(this.efCB_VIEW_FLAG);
            this.efGroupBox1.Controls.Add(this.efCB_ACCOUT_TITLE_LEVEL);
            this.efGroupBox1.Controls.Add(this.efCB_ACCOUNT_MON_TO);
            this.efGroupBox1.Controls.Add(this.efCB_ACCOUNT_MON_FROM);
            this.efGroupBox1.Controls.Add(this.efNUpDown_ACCOUNT_YEAR);
            this.efGroupBox1.Controls.Add(this.efLabel6);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CODE_Q);
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CNAME);
            this.efGroupBox1.Controls.Add(this.efcreate_time);
            this.efGroupBox1.Controls.Add(this.efcrrn_row);
            this.efGroupBox1.Location = new System.Drawing.Point(8, 40);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(992, 116);
            this.efGroupBox1.TabIndex = 3;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efCheckBox3
            // 
            this.efCheckBox3.AutoSize = true;
            this.efCheckBox3.BackColor = System.Drawing.Color.Transparent;
            this.efCheckBox3.Location = new System.Drawing.Point(287, 90);
            this.efCheckBox3.Name = "efCheckBox3";
            this.efCheckBox3.Size = new System.Drawing.Size(78, 16);
            this.efCheckBox3.TabIndex = 96;
            this.efCheckBox3.Text = " 过滤查询";
            this.efCheckBox3.UseVisualStyleBackColor = true;
            this.efCheckBox3.CheckedChanged += new System.EventHandler(this.efCheckBox3_CheckedChanged);
            // 
            // efLabel7
            // 
            this.efLabel7.AutoSize = true;
            this.efLabel7.BackColor = System.Drawing.Color.Transparent;
            this.efLabel7.Location = new System.Drawing.Point(370, 51);
            this.efLabel7.Name = "efLabel7";
            this.efLabel7.Size = new System.Drawing.Size(77, 12);
            this.efLabel7.TabIndex = 95;
            this.efLabel7.Text = "(请双击选择)";
            // 
            // efCheckBox2
            // 
            this.efCheckBox2.BackColor = System.Drawing.Color.Transparent;
            this.efCheckBox2.Location = new System.Drawing.Point(184, 86);
            this.efCheckBox2.Name = "efCheckBox2";
            this.efCheckBox2.Size = new System.Drawing.Size(80, 24);
            this.efCheckBox2.TabIndex = 28;
            this.efCheckBox2.Text = " 外币格式";
            this.efCheckBox2.UseVisualStyleBackColor = false;
            this.efCheckBox2.CheckedChanged += new System.EventHandler(this.efCheckBox2_CheckedChanged);
            // 
            // efCheckBox1
            // 
            this.efCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.efCheckBox1.Location = new System.Drawing.Point(835, 86);
            this.efCheckBox1.Name = "efCheckBox1";
            this.efCheckBox1.Size = new System.Drawing.Size(88, 24);
            this.efCheckBox1.TabIndex = 27;
            this.efCheckBox1.Text = "借贷两栏式";
            this.efCheckBox1.UseVisualStyleBackColor = false;
            this.efCheckBox1.Visible = false;
            this.efCheckBox1.CheckedChanged += new System.EventHandler(this.efCheckBox1_CheckedChanged);
            // 
            // efLabel8
            // 
            this.efLabel8.BackColor = System.Drawing.Color.Transparent;
            this.efLabel8.Location = new System.Drawing.Point(379, 31);
            this.efLabel8.Name = "efLabel8";
            this.efLabel8.Size = new System.Drawing.Size(56, 23);
            this.efLabel8.TabIndex = 24;
            this.efLabel8.Text = "科目代码";
            // 
            // efTB_ACCOUNT_TITLE_TO
            // 
            this.efTB_ACCOUNT_TITLE_TO.EFEname = null;
            this.efTB_ACCOUNT_TITLE_TO.EFLeaveExpression = ".*";
            this.efTB_ACCOUNT_TITLE_TO.EFLen = 10;
            this.efTB_ACCOUNT_TITLE_TO.Location = new System.Drawing.Point(587, 28);
            this.efTB_ACCOUNT_TITLE_TO.MaxLength = 10;
            this.efTB_ACCOUNT_TITLE_TO.Name = "efTB_ACCOUNT_TITLE_TO";
            this.efTB_ACCOUNT_TITLE_TO.Size = new System.Drawing.Size(104, 21);
            this.efTB_ACCOUNT_TITLE_TO.TabIndex = 8;
            this.efTB_ACCOUNT_TITLE_TO.DoubleClick += new System.EventHandler(this.efTB_ACCOUNT_TITLE_TO_DoubleClick);
            // 
            // efTB_ACCOUNT_TITLE_FROM
            // 
            this.efTB_ACCOUNT_TITLE_FROM.EFEname = null;
            this.efTB_ACCOUNT_TITLE_FROM.EFLeaveExpression = ".*";
            this.efTB_ACCOUNT_TITLE_FROM.EFLen = 10;
            this.efTB_ACCOUNT_TITLE_FROM.Location = new System.Drawing.Point(443, 28);
            this.efTB_ACCOUNT_TITLE_FROM.MaxLength = 10;
            this.efTB_ACCOUNT_TITLE_FROM.Name = "efTB_ACCOUNT_TITLE_FROM";
            this.efTB_ACCOUNT_TITLE_FROM.Size = new System.Drawing.Size(112, 21);
            this.efTB_ACCOUNT_TITLE_FROM.TabIndex = 7;
            this.efTB_ACCOUNT_TITLE_FROM.DoubleClick += new System.EventHandler(this.efTB_ACCOUNT_TITLE_FROM_DoubleClick);
            this.efTB_ACCOUNT_TITLE_FROM.TextChanged += new System.EventHandler(this.efTB_ACCOUNT_TITLE_FROM_TextChanged);
            // 
            // efCB_POSTING_FLAG
            // 
            this.efCB_POSTING_FLAG.BackColor = System.Drawing.Color.Transparent;
            this.efCB_POSTING_FLAG.Location = new System.Drawing.Point(64, 86);
            this.efCB_POSTING_FLAG.Name = "efCB_POSTING_FLAG";
            this.efCB_POSTING_FLAG.Size = new System.Drawing.Size(104, 24);
            this.efCB_POSTING_FLAG.TabIndex = 10;
            this.efCB_POSTING_FLAG.Text = "包含未记帐";
            this.efCB_POSTING_FLAG.UseVisualStyleBackColor = false;
            // 
            // efCB_VIEW_FLAG
            // 
            this.efCB_VIEW_FLAG.EFCname = "";
            this.efCB_VIEW_FLAG.EFDropDown = false;
            this.efCB_VIEW_FLAG.Items.AddRange(new object[] {
            "金额",
            "数量",
            "金额数量"});
            this.efCB_VIEW_FLAG.Location = new System.Drawing.Point(832, 52);
            this.efCB_VIEW_FLAG.Name = "efCB_VIEW_FLAG";
            this.efCB_VIEW_FLAG.Size = new System.Drawing.Size(91, 20);
            this.efCB_VIEW_FLAG.TabIndex = 11;
            // 
            // efCB_ACCOUT_TITLE_LEVEL
            // 
            this.efCB_ACCOUT_TITLE_LEVEL.EFCname = "";
            this.efCB_ACCOUT_TITLE_LEVEL.EFDropDown = false;
            this.efCB_ACCOUT_TITLE_LEVEL.Items.AddRange(new object[] {
            "一级",
            "二级",
            "三级",
            "全部"});
            this.efCB_ACCOUT_TITLE_LEVEL.Location = new System.Drawing.Point(832, 28);
            this.efCB_ACCOUT_TITLE_LEVEL.Name = "efCB_ACCOUT_TITLE_LEVEL";
            this.efCB_ACCOUT_TITLE_LEVEL.Size = new System.Drawing.Size(91, 20);
            this.efCB_ACCOUT_TITLE_LEVEL.TabIndex = 9;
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
            this.efCB_ACCOUNT_MON_TO.Location = new System.Drawing.Point(248, 55);
            this.efCB_ACCOUNT_MON_TO.Name = "efCB_ACCOUNT_MON_TO";
            this.efCB_ACCOUNT_MON_TO.Size = new System.Drawing.Size(56, 20);
            this.efCB_ACCOUNT_MON_TO.TabIndex = 6;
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
            this.efCB_ACCOUNT_MON_FROM.Location = new System.Drawing.Point(161, 55);
            this.efCB_ACCOUNT_MON_FROM.Name = "efCB_ACCOUNT_MON_FROM";
            this.efCB_ACCOUNT_MON_FROM.Size = new System.Drawing.Size(56, 20);
            this.efCB_ACCOUNT_MON_FROM.TabIndex = 5;
            // 
            // efNUpDown_ACCOUNT_YEAR
            // 
            this.efNUpDown_ACCOUNT_YEAR.Location = new System.Drawing.Point(89, 55);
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
            this.efNUpDown_ACCOUNT_YEAR.Size = new System.Drawing.Size(67, 21);
            this.efNUpDown_ACCOUNT_YEAR.TabIndex = 4;
            this.efNUpDown_ACCOUNT_YEAR.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            // 
            // efLabel6
            // 
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(13, 59);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(81, 24);
            this.efLabel6.TabIndex = 3;
            this.efLabel6.Text = "会计期范围";
            // 
            // efCOMPANY_CODE_Q
            // 
            this.efCOMPANY_CODE_Q.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCOMPANY_CODE_Q.EFCname = "";
            this.efCOMPANY_CODE_Q.EFDropDown = true;
            this.efCOMPANY_CODE_Q.Location = new System.Drawing.Point(89, 24);
            this.efCOMPANY_CODE_Q.Name = "efCOMPANY_CODE_Q";
            this.efCOMPANY_CODE_Q.Size = new System.Drawing.Size(64, 20);
            this.efCOMPANY_CODE_Q.TabIndex = 2;
            this.efCOMPANY_CODE_Q.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCOMPANY_CODE_Q_EFDropDownEvent);
            // 
            // efLabel5
            // 
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(47, 29);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(48, 23);
            this.efLabel5.TabIndex = 1;
            this.efLabel5.Text = "帐套";
            // 
            // efCOMPANY_CNAME
            // 
            this.efCOMPANY_CNAME.EFEname = null;
            this.efCOMPANY_CNAME.EFLeaveExpression = ".*";
            this.efCOMPANY_CNAME.EFLen = 100;
            this.efCOMPANY_CNAME.Location = new System.Drawing.Point(162, 25);
            this.efCOMPANY_CNAME.MaxLength = 100;
            this.efCOMPANY_CNAME.Name = "efCOMPANY_CNAME";
            this.efCOMPANY_CNAME.ReadOnly = true;
            this.efCOMPANY_CNAME.Size = new System.Drawing.Size(142, 21);
            this.efCOMPANY_CNAME.TabIndex = 92;
            // 
            // efcreate_time
            // 
            this.efcreate_time.EFEname = null;
            this.efcreate_time.EFLeaveExpression = ".*";
            this.efcreate_time.EFLen = 20;
            this.efcreate_time.Location = new System.Drawing.Point(469, 60);
            this.efcreate_time.MaxLength = 20;
            this.efcreate_time.Name = "efcreate_time";
            this.efcreate_time.Size = new System.Drawing.Size(112, 21);
            this.efcreate_time.TabIndex = 93;
            this.efcreate_time.Visible = false;
            // 
            // efcrrn_row
            // 
            this.efcrrn_row.EFEname = null;
            this.efcrrn_row.EFLeaveExpression = ".*";
            this.efcrrn_row.EFLen = 10;
            this.efcrrn_row.Location = new System.Drawing.Point(587, 59);
            this.efcrrn_row.MaxLength = 10;
            this.efcrrn_row.Name = "efcrrn_row";
            this.efcrrn_row.Size = new System.Drawing.Size(112, 21);
            this.efcrrn_row.TabIndex = 94;
            this.efcrrn_row.Visible = false;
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
            this.efGrid1.EFCols = 21;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 20;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.efGrid1.Location = new System.Drawing.Point(16, 182);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(976, 386);
            this.efGrid1.TabIndex = 4;
            this.efGrid1.DoubleClick += new System.EventHandler(this.efGrid1_DoubleClick);
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Location = new System.Drawing.Point(8, 162);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(992, 419);
            this.efGroupBox2.TabIndex = 5;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "数据记录区";
            // 
            // efsum_count
            // 
            this.efsum_count.EFEname = null;
            this.efsum_count.EFLeaveExpression = ".*";
            this.efsum_count.EFLen = 10;
            this.efsum_count.Location = new System.Drawing.Point(943, 587);
            this.efsum_count.MaxLength = 10;
            this.efsum_count.Name = "efsum_count";
            this.efsum_count.Size = new System.Drawing.Size(49, 21);
            this.efsum_count.TabIndex = 95;
            this.efsum_count.Visible = false;
            // 
            // FormACAAI04
            // 
            this.ClientSize = new System.Drawing.Size(1016, 715);
            this.Controls.Add(this.efGrid1);
            this.Controls.Add(this.efLabel2);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efsum_count);
            this.Controls.Add(this.efGroupBox2);
            this.Name = "FormACAAI04";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "ACAAI04(科目余额表查询)";
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI04_EF_DO_F3);
            this.EF_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormAAP22_EF_DO_F6);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI04_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAI04_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI04_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efsum_count, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efLabel2, 0);
            this.Controls.SetChildIndex(this.efGrid1, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efNUpDown_ACCOUNT_YEAR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion


		#region 表單事件

		/// <summary>
		/// Fills the company-set selector with the sets linked to the logged-in user id, doubling
		/// single quotes before embedding the id in the SQL. It then sets the default year, months,
		/// level, posting flag and view.
		/// </summary>
		private void FormACAAI04_Load(object sender,System.EventArgs e)
		{
            //參數
            string company_code = EF.EF_Args.formUserId.Trim();
            //SQL
            string cmd = "select company_code as 帐套, company_cname as 帐套名称 "
                + "from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + company_code.Replace("'", "''") + "') order by company_code";
            /// 初始默認值
            Class1_sm.初始默认值(cmd, this.efCOMPANY_CODE_Q, this.efCOMPANY_CNAME, sender);
			/// Default設定
            this.efNUpDown_ACCOUNT_YEAR.Value = DateTime.Today.Year;//現在系統會計期年異動
            // Month index is the month minus one. For example, March gives index 2, which selects
            // item "03" in both pickers, so the default range is the current month only.
            this.efCB_ACCOUNT_MON_FROM.SelectedIndex = DateTime.Today.Month - 1;
            this.efCB_ACCOUNT_MON_TO.SelectedIndex = DateTime.Today.Month - 1;
            // Level index 0 is the first level, which F2 maps to sum_flag 1 and level 4. View
            // index 0 is amounts only.
            this.efCB_ACCOUT_TITLE_LEVEL.SelectedIndex = 0;
            this.efCB_POSTING_FLAG.Checked = false;
            this.efCB_VIEW_FLAG.SelectedIndex = 0;
		}

		#endregion

		#region 功能鍵
		/// <summary>
		/// 數據查詢
		/// </summary>
		private void FormACAAI04_EF_DO_F2(object sender, EF.EF_Args e)
		{
            // Shrinks the grid to a single row, so the previous result disappears and p_query's
            // first record lands at row 1.
            this.efGrid1.EFRows = 1;
            // These values are cleared before any validation. An early return below therefore
            // leaves them empty, even though the grid has already been emptied.
            is_account_title_code_from = "";
            is_account_title_code_to = "";
            this.ii_account_title_level = 0;
            this.ii_posting_flag = 0;
            // Totals are reset on every query so that sums never carry over from the previous
            // result.
            start_balance = 0.00;
            end_balance = 0.00;
            start_balance_foreign = 0.00;
            end_balance_foreign = 0.00;
            start_qty = 0.00;
            end_qty = 0.00;
            debit_amt = 0.00;
            credit_amt = 0.00;
            debit_amt_foreign = 0.00;
            credit_amt_foreign = 0.00;
            debit_qty = 0.00;
            credit_qty = 0.00;
            start_balance_de = 0.00;
            start_balance_cr = 0.00;
            start_balance_f_de = 0.00;
            start_balance_f_cr = 0.00;
            end_balance_de = 0.00;
            end_balance_cr = 0.00;
            end_balance_f_de = 0.00;
            end_balance_f_cr = 0.00;
            start_qty_de = 0.00;
            start_qty_cr = 0.00;
            end_qty_de = 0.00;
            end_qty_cr = 0.00;
            //根據選擇來使EFGrid顯示上的金額與數量兩種格式
            p_grid_view();
            ///會計期年
            this.is_account_year = this.efNUpDown_ACCOUNT_YEAR.Value.ToString();
            // Guards the year range again, although the picker's own limits are 1900 to 9999. If
            // the check fails, the grid stays emptied and no service is called.
            if ((this.is_account_year == "") || int.Parse(this.is_account_year) < 1900 || int.Parse(this.is_account_year) > 9999)
            {
                this.EFMsgInfo = "查询前请输入正确的会计范围!";
                return;
            }
            //帳套
            this.is_company_code = this.efCOMPANY_CODE_Q.Text.Trim();

            //會計期間--起
            this.is_account_period_from = this.is_account_year + this.efCB_ACCOUNT_MON_FROM.Text;

            //會計期間--訖
            this.is_account_period_to = this.is_account_year + this.efCB_ACCOUNT_MON_TO.Text;

            //科目代碼起
            is_account_title_code_from = this.efTB_ACCOUNT_TITLE_FROM.Text.Trim();

            //科目代碼訖
            is_account_title_code_to = this.efTB_ACCOUNT_TITLE_TO.Text.Trim();

            //已過帳
            if (this.efCB_POSTING_FLAG.Checked == true)
                this.ii_posting_flag = 0;
            else
                this.ii_posting_flag = 1;

            //科目代碼級數
            if (this.efCB_ACCOUT_TITLE_LEVEL.SelectedIndex == 0)
            {
                this.sum_flag = 1;
                this.ii_account_title_level = 4;
                this.account_title_title_flag = 1;
            }
            else if (this.efCB_ACCOUT_TITLE_LEVEL.SelectedIndex == 1)
            {
                this.account_title_1_flag = 2;
                this.sum_flag = 2;
                this.ii_account_title_level = 7;
            }
            else if (this.efCB_ACCOUT_TITLE_LEVEL.SelectedIndex == 2)
            {
                this.sum_flag = 3;
                this.account_title_1_flag = 3;
                this.ii_account_title_level = 10;
            }
            else if (this.efCB_ACCOUT_TITLE_LEVEL.SelectedIndex == 3)
            {
                this.sum_flag = 4;
                this.ii_account_title_level = 16;
            }
            else if (this.efCB_ACCOUT_TITLE_LEVEL.SelectedIndex == 4)
            {
                this.sum_flag = 5;
                this.ii_account_title_level = 16;
                this.efGrid1.Cols["id_code"].Visible = true;
                this.efGrid1.Cols["id_desc"].Visible = true;
            }
            // id_flag goes to the service and also decides whether p_query hides the id columns
            // after each row.
            if (this.sum_flag == 5)
                id_flag = 1;
            else
                id_flag = 0;


            /// inBlock
            EI.EIInfo inBlock = new EI.EIInfo();
            // SetColName fixes each column's position; SetColVal writes row 1 of that named
            // column. The request is therefore a single row with nine named values.
            inBlock.SetColName(1, "sum_flag");
            inBlock.SetColVal(1, "sum_flag", sum_flag);
            inBlock.SetColName(2, "company_code");
            inBlock.SetColVal(1, "company_code", this.is_company_code);
            inBlock.SetColName(3, "account_perd_from");
            inBlock.SetColVal(1, "account_perd_from", this.is_account_period_from);
            inBlock.SetColName(4, "account_perd_to");
            inBlock.SetColVal(1, "account_perd_to", this.is_account_period_to);
            inBlock.SetColName(5, "account_title_code_from");
            inBlock.SetColVal(1, "account_title_code_from", this.is_account_title_code_from);
            inBlock.SetColName(6, "account_title_code_to");
            inBlock.SetColVal(1, "account_title_code_to", this.is_account_title_code_to);
            inBlock.SetColName(7, "account_title_level");
            inBlock.SetColVal(1, "account_title_level", this.ii_account_title_level);
            inBlock.SetColName(8, "posting_flag");
            inBlock.SetColVal(1, "posting_flag", this.ii_posting_flag);
            inBlock.SetColName(9, "id_flag");
            inBlock.SetColVal(1, "id_flag", this.id_flag);

            /// call service
            outBlock = EI.EITuxedo.CallService("acaai04_inq_t",inBlock);
            // A non-zero flag means the service failed. Its message is shown and paging never
            // starts, so the grid stays emptied.
            if (outBlock.sys_info.flag != 0)
            {
                this.EFMsgInfo = outBlock.sys_info.msg;
                return;
            }
            /// 返回值
            this.efsum_count.Text = outBlock.GetColVal(1, "sum_count");
            this.efcreate_time.Text = outBlock.GetColVal(1, "create_time");

            /// 帶出資料
            p_query();
            // Redraw was left off by p_query (and possibly by p_grid_view), so it is turned back
            // on only after all pages are loaded.
            this.efGrid1.Redraw = true;
        }


        /// <summary>
        /// Pages the result set prepared by acaai04_inq_t into efGrid1. Each request sends
        /// company_code, create_time and the cursor from efcrrn_row, then writes the returned rows
        /// and advances the cursor to the reply's row_num. It needs efsum_count, efcreate_time and
        /// is_company_code, all set by F2 first.
        /// </summary>
        private void p_query()
        {
			EI.EIInfo inBlock = new EI.EIInfo();//call service
            this.Cursor = Cursors.WaitCursor;
            // The first request carries row_num "0". Each later request carries the row_num
            // returned by the previous one.
            this.efcrrn_row.Text = "0";
			EI.EIInfo outBlock;
            int ls_grid_row = 0;
			int ss;
            int li_row = 0;
			int ls_row = 0;
            int loop_count = 0;

            // Integer division plus one: a sum_count of 120 gives 120 / 50 = 2, plus 1, so 3
            // requests; a sum_count of 0 still makes one request. A non-numeric count makes
            // int.Parse throw before any request.
            ss = int.Parse(this.efsum_count.Text.Trim()) / 50;
            ss = ss + 1;
            ls_grid_row = this.efGrid1.EFRows;
            
            while (loop_count < ss)
            {
                // The same inBlock is reused on every pass. Each pass overwrites row 1 of its
                // three columns, so only the cursor value actually changes.
                inBlock.SetColName(1, "company_code");
                inBlock.SetColVal(1, "company_code", this.is_company_code);
                inBlock.SetColName(2, "create_time");
                inBlock.SetColVal(1, "create_time", this.efcreate_time.Text.Trim());
                inBlock.SetColName(3, "row_num");
                inBlock.SetColVal(1, "row_num", this.efcrrn_row.Text.Trim());

                /// call service
                outBlock = EI.EITuxedo.CallService("acaai04_inq_t2", inBlock);
                // On a failed call, the rows already added stay in the grid and the count message
                // and the acaai04_inq_t3 call are skipped.
                if (outBlock.sys_info.flag != 0)
                {
                    this.EFMsgInfo = outBlock.sys_info.msg;
                    return;
                }
                // Return code 1403 also ends paging early. The service message is shown and the
                // closing acaai04_inq_t3 call is skipped.
                if (outBlock.sys_info.sqlcode == 1403)
                {
                    this.EFMsgInfo = outBlock.sys_info.msg;
                    return;
                }
                // li_row takes the cursor value that was sent before the cursor is replaced. Grid
                // rows for this page are written at that value plus 1, 2 and so on; for example, a
                // cursor of "50" puts the page's first record at row 51.
                li_row = int.Parse(this.efcrrn_row.Text.Trim());
                this.efcrrn_row.Text = outBlock.GetColVal(1, "row_num");
                /// 帶出資料
                this.efGrid1.Redraw = false;
                for (ls_row = 1; ls_row <= outBlock.blk_info[0].Row; ls_row++)
                {
                    li_row = li_row + 1;
                    string lv_id_code;
                    lv_id_code = outBlock.GetColVal(ls_row, "id_code").ToString().Trim();
                    // Any row with a non-blank id_code reveals the three id columns. Unless
                    // id_flag is 1, the block at the end of the loop hides them again.
                    if (lv_id_code != " " && lv_id_code != "")
                    {
                        this.efGrid1.Cols["id_code"].Visible = true;
                        this.efGrid1.Cols["id_code_desc"].Visible = true;
                        this.efGrid1.Cols["id_desc"].Visible = true;
                    }
                    // The grid grows by one row per record so that the row index li_row exists
                    // before its cells are written.
                    this.efGrid1.EFRows = this.efGrid1.EFRows + 1;
                    this.efGrid1[li_row, "account_title_code"] = outBlock.GetColVal(ls_row, "account_title_code");
                    this.efGrid1[li_row, "account_title_cname"] = outBlock.GetColVal(ls_row, "account_title_cname");
                    this.efGrid1[li_row, "id_code"] = outBlock.GetColVal(ls_row, "id_code");
                    this.efGrid1[li_row, "id_code_desc"] = outBlock.GetColVal(ls_row, "id_code_desc");
                    this.efGrid1[li_row, "id_desc"] = outBlock.GetColVal(ls_row, "id_desc");

                    // Only the exact text "0" is skipped, leaving the cell empty (null); a value
                    // such as "0.00" would still be written. Each amount and quantity column
                    // follows the same rule.
                    if (outBlock.GetColVal(ls_row, "debit_amt") != "0")
                        this.efGrid1[li_row, "debit_amt"] = outBlock.GetColVal(ls_row, "debit_amt");
                    if (outBlock.GetColVal(ls_row, "debit_amt_foreign") != "0")
                        this.efGrid1[li_row, "debit_amt_foreign"] = outBlock.GetColVal(ls_row, "debit_amt_foreign");
                    if (outBlock.GetColVal(ls_row, "debit_qty") != "0")
                        this.efGrid1[li_row, "debit_qty"] = outBlock.GetColVal(ls_row, "debit_qty");
                    if (outBlock.GetColVal(ls_row, "credit_amt") != "0")
                        this.efGrid1[li_row, "credit_amt"] = outBlock.GetColVal(ls_row, "credit_amt");
                    if (outBlock.GetColVal(ls_row, "credit_amt_foreign") != "0")
                        this.efGrid1[li_row, "credit_amt_foreign"] = outBlock.GetColVal(ls_row, "credit_amt_foreign");
                    if (outBlock.GetColVal(ls_row, "credit_qty") != "0")
                        this.efGrid1[li_row, "credit_qty"] = outBlock.GetColVal(ls_row, "credit_qty");
                    // Debit/credit codes are stored raw; the Hashtable DataMaps set up in the
                    // constructor turn them into display text.
                    this.efGrid1[li_row, "debit_credit_1"] = outBlock.GetColVal(ls_row, "debit_credit_1");
                    this.efGrid1[li_row, "debit_credit_2"] = outBlock.GetColVal(ls_row, "debit_credit_2");
                    if (outBlock.GetColVal(ls_row, "start_balance") != "0")
                        this.efGrid1[li_row, "start_balance"] = outBlock.GetColVal(ls_row, "start_balance");
                    if (outBlock.GetColVal(ls_row, "start_balance_foreign") != "0")
                        this.efGrid1[li_row, "start_balance_foreign"] = outBlock.GetColVal(ls_row, "start_balance_foreign");
                    if (outBlock.GetColVal(ls_row, "start_qty") != "0")
                        this.efGrid1[li_row, "start_qty"] = outBlock.GetColVal(ls_row, "start_qty");

                    if (outBlock.GetColVal(ls_row, "end_balance") != "0")
                        this.efGrid1[li_row, "end_balance"] = outBlock.GetColVal(ls_row, "end_balance");
                    if (outBlock.GetColVal(ls_row, "end_balance_foreign") != "0")
                        this.efGrid1[li_row, "end_balance_foreign"] = outBlock.GetColVal(ls_row, "end_balance_foreign");
                    if (outBlock.GetColVal(ls_row, "end_qty") != "0")
                        this.efGrid1[li_row, "end_qty"] = outBlock.GetColVal(ls_row, "end_qty");
                    // With id_flag 0, the id columns are hidden after every record, so they end up
                    // visible only for the fifth level choice.
                    if (id_flag == 0)
                    {
                        this.efGrid1.Cols["id_code"].Visible = false;
                        this.efGrid1.Cols["id_code_desc"].Visible = false;
                        this.efGrid1.Cols["id_desc"].Visible = false;
                    }
                }//for
                ls_grid_row = this.efGrid1.EFRows;
                loop_count++;
            }//while
           
			// The message reports the service's sum_count, not the number of rows actually written
			// to the grid.
			li_row = int.Parse(this.efsum_count.Text.Trim());
            this.EFMsgInfo = "共查询到" + li_row + "条记录！";
            // The cursor is blanked only after a complete paging run; early returns leave the last
            // row_num in place.
            this.efcrrn_row.Text = " ";

			// A closing call with the same company and create_time as the paging requests. Its
			// failure or return code 1403 only sets the message, because the grid is already
			// filled.
			EI.EIInfo inBlock1  = new EI.EIInfo();
			inBlock1.SetColName(1,"company_code");
			inBlock1.SetColVal(1,"company_code",this.is_company_code);
			inBlock1.SetColName(2,"create_time");
			inBlock1.SetColVal(1,"create_time",this.efcreate_time.Text.Trim());

			/// call service
			EI.EIInfo outBlock1=EI.EITuxedo.CallService("acaai04_inq_t3",inBlock1);
			if (outBlock1.sys_info.flag != 0)
			{
				this.EFMsgInfo = outBlock1.sys_info.msg;
			}
			else
			{
				if (outBlock1.sys_info.sqlcode == 1403)
				{
					this.EFMsgInfo = outBlock1.sys_info.msg;
				}
			}

		}
        
		/// <summary>
		/// 檢驗
		/// </summary>
		private void FormACAAI04_EF_DO_F3(object sender, EF.EF_Args e)
		{
			// Shows the detail form for the selected account. It requires a data row whose account
			// code is non-blank and passes the last F2 query values, not the current control
			// values.
			if (this.efGrid1.Row < 1)
			{
				this.EFMsgInfo = "请先选择科目代码";
				return;
			}
			if ( this.efGrid1[this.efGrid1.Row,"account_title_code"].ToString().Trim()== "")
			{
				this.EFMsgInfo = "请先选择科目代码";
				return;
			}
			else
			{
                // EF_Args parameters 1 to 8 are how ACAAI05 receives its inputs: the company set,
                // period range, account code, posting flag, id code, company name and view index.
                EF.EF_Args.common_parameter_1 = this.is_company_code;// 帳套
				EF.EF_Args.common_parameter_2 = this.is_account_period_from;// 會計期起
				EF.EF_Args.common_parameter_3 = this.is_account_period_to;// 會計期至
				EF.EF_Args.common_parameter_4 = this.efGrid1[this.efGrid1.Row,"account_title_code"].ToString().Trim();//科目代碼
				EF.EF_Args.common_parameter_5 = this.ii_posting_flag.ToString();//已過帳
				EF.EF_Args.common_parameter_6 = this.efGrid1[this.efGrid1.Row,"id_code"].ToString().Trim();//輔助核算
				EF.EF_Args.common_parameter_7 = this.efCOMPANY_CNAME.Text.Trim();;//顯示帳套名稱
				// The view selector index (0, 1 or 2) is passed as text so that the called form
				// can pick the same amount or quantity layout.
				EF.EF_Args.common_parameter_8 = this.efCB_VIEW_FLAG.SelectedIndex.ToString();//顯示格式
                this.EFCallForm("ACAAI05");//科目餘額表明細
			}
		}

		/// <summary>
		/// 数据校验
		/// </summary>
		private void FormACAAI04_EF_DO_F4(object sender, EF.EF_Args e)
		{
			// Runs the acaai04_check service for the selected company and start period. The local
			// variables shadow the fields of the same names, so this check never changes the state
			// that F3, F6 and the double-click reuse.
			EI.EIInfo inBlock = new EI.EIInfo();//call service
			/// 會計期年
			string is_account_year = this.efNUpDown_ACCOUNT_YEAR.Value.ToString();
			if ((is_account_year == "") || int.Parse(is_account_year) < 1900 || int.Parse(is_account_year) > 9999)
			{
				this.EFMsgInfo = "查询前请输入正确的会计范围！";
				return;
			}
			/// 會計期間--起
			string is_account_period_from = is_account_year+this.efCB_ACCOUNT_MON_FROM.Text;
			/// 會計期間--訖
			string is_account_period_to = is_account_year+this.efCB_ACCOUNT_MON_TO.Text;
			
			//get inBlock
			inBlock.SetColName(1,"company_code");
			// The company code is taken untrimmed from the selector here, while F2 trims it.
			inBlock.SetColVal(1,"company_code",this.efCOMPANY_CODE_Q.Text);
			inBlock.SetColName(2,"account_perd");
			inBlock.SetColVal(1,"account_perd",is_account_period_from);
			
			/// call service
			EI.EIInfo outBlock= EI.EITuxedo.CallService("acaai04_check",inBlock);
			// Any non-zero flag shows the service message; otherwise a success text is shown.
			// Nothing else on the form changes.
			if (outBlock.sys_info.flag != 0)
				this.EFMsgInfo = outBlock.sys_info.msg;
			else
				this.EFMsgInfo = "检验成功！";
		}
        #region 數量金額
        /// <summary>
        /// 總數量金額從outBlock取值方法
        /// </summary>
        private void p_sum_data(int row,EI.EIInfo outBlock_sum)
        {
            // Adds every named amount and quantity column of one reply row into the matching
            // running total. Null columns are skipped, and any text double.Parse cannot read
            // throws a FormatException.
            if (outBlock_sum.GetColVal(row, "start_balance") != null)
                start_balance += double.Parse(outBlock_sum.GetColVal(row, "start_balance"));
            if (outBlock_sum.GetColVal(row, "start_balance_de") != null)
                start_balance_de += double.Parse(outBlock_sum.GetColVal(row, "start_balance_de"));
            if (outBlock_sum.GetColVal(row, "start_balance_cr") != null)
                start_balance_cr += double.Parse(outBlock_sum.GetColVal(row, "start_balance_cr"));
            if (outBlock_sum.GetColVal(row, "end_balance") != null)
                end_balance += double.Parse(outBlock_sum.GetColVal(row, "end_balance"));
            if (outBlock_sum.GetColVal(row, "end_balance_de") != null)
                end_balance_de += double.Parse(outBlock_sum.GetColVal(row, "end_balance_de"));
            if (outBlock_sum.GetColVal(row, "end_balance_cr") != null)
                end_balance_cr += double.Parse(outBlock_sum.GetColVal(row, "end_balance_cr"));
            if (outBlock_sum.GetColVal(row, "start_balance_f_de") != null)
                start_balance_f_de += double.Parse(outBlock_sum.GetColVal(row, "start_balance_f_de"));
            if (outBlock_sum.GetColVal(row, "start_balance_f_cr") != null)
                start_balance_f_cr += double.Parse(outBlock_sum.GetColVal(row, "start_balance_f_cr"));
            if (outBlock_sum.GetColVal(row, "start_balance_foreign") != null)
                start_balance_foreign += double.Parse(outBlock_sum.GetColVal(row, "start_balance_foreign"));
            if (outBlock_sum.GetColVal(row, "end_balance_foreign") != null)
                end_balance_foreign += double.Parse(outBlock_sum.GetColVal(row, "end_balance_foreign"));
            if (outBlock_sum.GetColVal(row, "end_balance_f_de") != null)
                end_balance_f_de += double.Parse(outBlock_sum.GetColVal(row, "end_balance_f_de"));
            if (outBlock_sum.GetColVal(row, "end_balance_f_cr") != null)
                end_balance_f_cr += double.Parse(outBlock_sum.GetColVal(row, "end_balance_f_cr"));
            if (outBlock_sum.GetColVal(row, "start_qty") != null)
                start_qty += double.Parse(outBlock_sum.GetColVal(row, "start_qty"));
            if (outBlock_sum.GetColVal(row, "start_qty_de") != null)
                start_qty_de += double.Parse(outBlock_sum.GetColVal(row, "start_qty_de"));
            if (outBlock_sum.GetColVal(row, "start_qty_cr") != null)
                start_qty_cr += double.Parse(outBlock_sum.GetColVal(row, "start_qty_cr"));
            if (outBlock_sum.GetColVal(row, "end_qty") != null)
                end_qty += double.Parse(outBlock_sum.GetColVal(row, "end_qty"));
            if (outBlock_sum.GetColVal(row, "end_qty_de") != null)
                end_qty_de += double.Parse(outBlock_sum.GetColVal(row, "end_qty_de"));
            if (outBlock_sum.GetColVal(row, "end_qty_cr") != null)
                end_qty_cr += double.Parse(outBlock_sum.GetColVal(row, "end_qty_cr"));
            if (outBlock_sum.GetColVal(row, "debit_amt") != null)
                debit_amt += double.Parse(outBlock_sum.GetColVal(row, "debit_amt"));
            if (outBlock_sum.GetColVal(row, "credit_amt") != null)
                credit_amt += double.Parse(outBlock_sum.GetColVal(row, "credit_amt"));
            if (outBlock_sum.GetColVal(row, "debit_amt_foreign") != null)
                debit_amt_foreign += double.Parse(outBlock_sum.GetColVal(row, "debit_amt_foreign"));
            if (outBlock_sum.GetColVal(row, "credit_amt_foreign") != null)
                credit_amt_foreign += double.Parse(outBlock_sum.GetColVal(row, "credit_amt_foreign"));
            if (outBlock_sum.GetColVal(row, "debit_qty") != null)
                debit_qty += double.Parse(outBlock_sum.GetColVal(row, "debit_qty"));
            if (outBlock_sum.GetColVal(row, "credit_qty") != null)
                credit_qty += double.Parse(outBlock_sum.GetColVal(row, "credit_qty"));
            
        }

        #endregion 數量金額


            /// <summary>
            /// 總數量金額從Grid取值方法
            /// </summary>
            private void p_sum_data_grid(int row)
            {
                #region 數量金額
                //期初餘額
                if (this.efGrid1[row, "start_balance"] != null)
                    start_balance += double.Parse(this.efGrid1[row, "start_balance"].ToString());

                //期初餘額借方
                if (this.efGrid1[row, "start_balance_de"] != null)
                    start_balance_de += double.Parse(this.efGrid1[row, "start_balance_de"].ToString());

                //期初餘額貸方
                if (this.efGrid1[row, "start_balance_cr"] != null)
                    start_balance_cr += double.Parse(this.efGrid1[row, "start_balance_cr"].ToString());

                //期末餘額
                if (this.efGrid1[row, "end_balance"] != null)
                    end_balance += double.Parse(this.efGrid1[row, "end_balance"].ToString());

                //期末餘額借方
                if (this.efGrid1[row, "end_balance_de"] != null)
                    end_balance_de += double.Parse(this.efGrid1[row, "end_balance_de"].ToString());

                //期末餘額貸方
                if (this.efGrid1[row, "end_balance_cr"] != null)
                    end_balance_cr += double.Parse(this.efGrid1[row, "end_balance_cr"].ToString());

                //期初餘額--外幣
                if (this.efGrid1[row, "start_balance_f_de"] != null)
                    start_balance_f_de += double.Parse(this.efGrid1[row, "start_balance_f_de"].ToString());

                //期初餘額--外幣
                if (this.efGrid1[row, "start_balance_f_cr"] != null)
                    start_balance_f_cr += double.Parse(this.efGrid1[row, "start_balance_f_cr"].ToString());


                //期初餘額--外幣
                if (this.efGrid1[row, "start_balance_foreign"] != null)
                    start_balance_foreign += double.Parse(this.efGrid1[row, "start_balance_foreign"].ToString());

                //期末餘額--外幣
                if (this.efGrid1[row, "end_balance_foreign"] != null)
                    end_balance_foreign += double.Parse(this.efGrid1[row, "end_balance_foreign"].ToString());

                //期末餘額--外幣
                if (this.efGrid1[row, "end_balance_f_de"] != null)
                    end_balance_f_de += double.Parse(this.efGrid1[row, "end_balance_foreign"].ToString());

                //期末餘額--外幣
                if (this.efGrid1[row, "end_balance_f_cr"] != null)
                    end_balance_f_cr += double.Parse(this.efGrid1[row, "end_balance_foreign"].ToString());

                //期初數量
                if (this.efGrid1[row, "start_qty"] != null)
                    start_qty += double.Parse(this.efGrid1[row, "start_qty"].ToString());

                //期初借方數量
                if (this.efGrid1[row, "start_qty_de"] != null)
                    start_qty_de += double.Parse(this.efGrid1[row, "start_qty_de"].ToString());

                //期初貸方數量
                if (this.efGrid1[row, "start_qty_cr"] != null)
                    start_qty_cr += double.Parse(this.efGrid1[row, "start_qty_cr"].ToString());


                //期末數量
                if (this.efGrid1[row, "end_qty"] != null)
                    end_qty += double.Parse(this.efGrid1[row, "end_qty"].ToString());

                //期末借方數量
                if (this.efGrid1[row, "end_qty_de"] != null)
                    end_qty_de += double.Parse(this.efGrid1[row, "end_qty_de"].ToString());

                //期末貸方數量
                if (this.efGrid1[row, "end_qty_cr"] != null)
                    end_qty_cr += double.Parse(this.efGrid1[row, "end_qty_cr"].ToString());

                //本期借方
                if (this.efGrid1[row, "debit_amt"] != null)
                    debit_amt += double.Parse(this.efGrid1[row, "debit_amt"].ToString());

                //本期貸方
                if (this.efGrid1[row, "credit_amt"] != null)
                    credit_amt += double.Parse(this.efGrid1[row, "credit_amt"].ToString());

                //本期借方--外幣
                if (this.efGrid1[row, "debit_amt_foreign"] != null)
                    debit_amt_foreign += double.Parse(this.efGrid1[row, "debit_amt_foreign"].ToString());

                //本期貸方--外幣
                if (this.efGrid1[row, "credit_amt_foreign"] != null)
                    credit_amt_foreign += double.Parse(this.efGrid1[row, "credit_amt_foreign"].ToString());

                //本期借方數量
                if (this.efGrid1[row, "debit_qty"] != null)
                    debit_qty += double.Parse(this.efGrid1[row, "debit_qty"].ToString());

                //本期貸方數量
                if (this.efGrid1[row, "credit_qty"] != null)
                    credit_qty += double.Parse(this.efGrid1[row, "credit_qty"].ToString());
                #endregion 數量金額

            }


            /// <summary>
            /// 根據選擇來使EFGrid顯示上的金額與數量兩種格式
            /// </summary>
            private void p_grid_view()
            {
                // Shows or hides amount, quantity and foreign-currency columns by view index. Case
                // 0 shows local amounts and hides quantities and all foreign columns. Case 1 shows
                // quantities, hides local amounts and leaves foreign columns as they are. Case 2
                // shows both and hides only end_balance_foreign.
                this.efGrid1.Redraw = false;
                switch (this.efCB_VIEW_FLAG.SelectedIndex)
                {
                    case 0:
                        // Redraw stays off after case 0; the Redraw reset at the end of F2
                        // restores it.
                        this.efGrid1.Redraw = false;
                        this.efGrid1.Cols["start_balance"].Visible = true;
                        this.efGrid1.Cols["end_balance"].Visible = true;
                        this.efGrid1.Cols["debit_amt"].Visible = true;
                        this.efGrid1.Cols["credit_amt"].Visible = true;
                        this.efGrid1.Cols["debit_qty"].Visible = false;
                        this.efGrid1.Cols["credit_qty"].Visible = false;
                        this.efGrid1.Cols["start_qty"].Visible = false;
                        this.efGrid1.Cols["end_qty"].Visible = false;
                        this.efGrid1.Cols["debit_amt_foreign"].Visible = false;
                        this.efGrid1.Cols["credit_amt_foreign"].Visible = false;
                        this.efGrid1.Cols["start_balance_foreign"].Visible = false;
                        this.efGrid1.Cols["end_balance_foreign"].Visible = false;
                        break;
                    case 1:
                        this.efGrid1.Redraw = false;
                        this.efGrid1.Cols["debit_qty"].Visible = true;
                        this.efGrid1.Cols["credit_qty"].Visible = true;
                        this.efGrid1.Cols["start_qty"].Visible = true;
                        this.efGrid1.Cols["end_qty"].Visible = true;
                        this.efGrid1.Cols["start_balance"].Visible = false;
                        this.efGrid1.Cols["end_balance"].Visible = false;
                        this.efGrid1.Cols["debit_amt"].Visible = false;
                        this.efGrid1.Cols["credit_amt"].Visible = false;
                        // Cases 1 and 2 restore Redraw themselves, although p_query turns it off
                        // again while loading.
                        this.efGrid1.Redraw = true;
                        break;
                    case 2:
                        this.efGrid1.Redraw = false;
                        this.efGrid1.Cols["debit_qty"].Visible = true;
                        this.efGrid1.Cols["credit_qty"].Visible = true;
                        this.efGrid1.Cols["start_qty"].Visible = true;
                        this.efGrid1.Cols["end_qty"].Visible = true;
                        this.efGrid1.Cols["start_balance"].Visible = true;
                        this.efGrid1.Cols["debit_amt"].Visible = true;
                        this.efGrid1.Cols["credit_amt"].Visible = true;
                        this.efGrid1.Cols["end_balance"].Visible = true;
                        /// 外幣全部不顯示
                        this.efGrid1.Cols["end_balance_foreign"].Visible = false;
                        this.efGrid1.Redraw = true;
                        break;
                    default:
                        // With no view selected (index -1), only a message is set. F2 continues
                        // the query, and the columns keep their previous visibility.
                        this.EFMsgInfo = "请选择正确的显示格式";
                        break;
                }


            }
		#endregion 功能鍵

		#region button事件
		/// <summary>
		/// 科目代碼
		/// </summary>
		private void efTB_ACCOUNT_TITLE_TO_DoubleClick(object sender, System.EventArgs e)
		{
			// Opens the FormACAAPOPX picker modally, passing the company code in
			// common_parameter_6. Element 0 of Get_result is taken as the chosen code; a single
			// space means nothing was chosen, so the box keeps its text.
			string[] returnValue= new string[] {" "," "," "," "," "," "," "," "," "," "," "," "};
			FormACAAPOPX popForm = new FormACAAPOPX();
			EF.EF_Args.common_parameter_6 = " ";
			EF.EF_Args.common_parameter_6 = this.efCOMPANY_CODE_Q.Text.ToString();
			popForm.ShowDialog();
			returnValue = popForm.Get_result();
			//使用者沒有選擇任何東西。
			if(!returnValue[0].Equals(" "))
				this.efTB_ACCOUNT_TITLE_TO.Text = returnValue[0];		
		}
		/// <summary>
		/// 科目代碼起
		/// </summary>
		private void efTB_ACCOUNT_TITLE_FROM_DoubleClick(object sender, System.EventArgs e)
		{
			// The same picker flow for the start code. Setting the start box also overwrites the
			// end box through the TextChanged handler.
			string[] returnValue= new string[] {" "," "," "," "," "," "," "," "," "," "," "," "};
			FormACAAPOPX popForm = new FormACAAPOPX();
			EF.EF_Args.common_parameter_6 = " ";
			EF.EF_Args.common_parameter_6 = this.efCOMPANY_CODE_Q.Text.ToString();
			popForm.ShowDialog();
			returnValue = popForm.Get_result();
			//使用者沒有選擇任何東西。
			if(!returnValue[0].Equals(" "))
				this.efTB_ACCOUNT_TITLE_FROM.Text = returnValue[0];	
		}
		
		/// <summary>
		/// Every change to the start code copies it, trimmed, into the end code. A range therefore
		/// needs the end code set after the start code.
		/// </summary>
		private void efTB_ACCOUNT_TITLE_FROM_TextChanged(object sender, System.EventArgs e)
		{
			this.efTB_ACCOUNT_TITLE_TO.Text = this.efTB_ACCOUNT_TITLE_FROM.Text.Trim();	
		}



        /// <summary>
        /// 雙擊Grid顯示資料
        /// </summary>
        private void efGrid1_DoubleClick(object sender, System.EventArgs e)
        {
            // Toggles detail rows under the clicked account. If any later row carries the same
            // account code, all such rows are removed (collapse). Otherwise acaai04_inq_1 is
            // called for that single code and the returned rows are inserted directly below
            // (expand).
            int i = 0;
            int j = 0;
            int ls_flag = 0;
            int li_row = this.efGrid1.Row;
            // Row 0 or no selection does nothing.
            if (li_row <= 0) return;
            // Rows that already carry an id_code are detail rows, so double-clicking them does
            // nothing.
            if (this.efGrid1[li_row, "id_code"] != null && this.efGrid1[li_row, "id_code"].ToString().Trim() != "")
                return;
            string lv_account_title_code = this.efGrid1[this.efGrid1.Row, "account_title_code"].ToString().Trim();
            if (lv_account_title_code == "")
                return;
            this.efGrid1.Redraw = false;
            while (true)
            {
                // Each search starts just below the clicked row. After a removal the following
                // rows shift up, so the same start index is searched again until FindRow reports
                // no match.
                j = int.Parse(efGrid1.FindRow(lv_account_title_code, li_row + 1, this.efGrid1.Cols["account_title_code"].Index, true, false, false).ToString());

                // Every later row with the same account code is removed, wherever it sits below
                // the clicked row, and ls_flag records that a collapse happened.
                if (j > 0)
                {
                    //對應的id都是是集中的,是同級的，所以後面的都刪除。
                    this.efGrid1.Rows.Remove(j);
                    i = j;
                    ls_flag = 1;
                }
                else
                    break;
            }
            // The loop exits only when j is not positive, so this test reduces to whether nothing
            // was removed, which means the rows should be expanded.
            if (ls_flag == 0 && j <= 0)
            {
                if (this.efGrid1.Row > 0)
                {
                    EI.EIInfo inBlock = new EI.EIInfo();
                    // The request reuses the last F2 level, company, periods and posting flag, but
                    // narrows the code range to the clicked account by sending its code as both
                    // bounds.
                    inBlock.SetColName(1, "sum_flag");
                    inBlock.SetColVal(1, "sum_flag", this.sum_flag);
                    inBlock.SetColName(2, "company_code");
                    inBlock.SetColVal(1, "company_code", this.is_company_code);
                    inBlock.SetColName(3, "account_perd_from");
                    inBlock.SetColVal(1, "account_perd_from", this.is_account_period_from);
                    inBlock.SetColName(4, "account_perd_to");
                    inBlock.SetColVal(1, "account_perd_to", this.is_account_period_to);
                    inBlock.SetColName(5, "account_title_code_from");
                    inBlock.SetColVal(1, "account_title_code_from", this.efGrid1[this.efGrid1.Row, "account_title_code"].ToString().Trim());
                    inBlock.SetColName(6, "account_title_code_to");
                    inBlock.SetColVal(1, "account_title_code_to", this.efGrid1[this.efGrid1.Row, "account_title_code"].ToString().Trim());
                    inBlock.SetColName(7, "posting_flag");
                    inBlock.SetColVal(1, "posting_flag", this.ii_posting_flag);

                    this.Cursor = Cursors.WaitCursor;
                    EI.EIInfo outBlock = EI.EITuxedo.CallService("acaai04_inq_1", inBlock);
                    // The cursor is restored before the result is checked, so a failed call does
                    // not leave the wait cursor showing.
                    this.Cursor = Cursors.Arrow;
                    if (outBlock.sys_info.flag != 0)
                    {
                        this.EFMsgInfo = outBlock.sys_info.msg;
                        return;
                    }
                    this.efGrid1.Redraw = false;
                    // Insertion starts right under the clicked row. k advances after each insert,
                    // so the returned rows keep their service order.
                    int k = this.efGrid1.Row + 1;
                    for (int ls_row = 1; ls_row <= outBlock.blk_info[0].Row; ls_row++)
                    {
                        this.efGrid1.Rows.Insert(k);
                        // Text values are trimmed here, unlike in p_query. Zero amounts ("0") are
                        // again left empty, as in p_query.
                        this.efGrid1[k, "account_title_code"] = outBlock.GetColVal(ls_row, "account_title_code").Trim();
                        this.efGrid1[k, "account_title_cname"] = outBlock.GetColVal(ls_row, "account_title_cname").Trim();
                        string lv_id_code;
                        lv_id_code = outBlock.GetColVal(ls_row, "id_code").Trim();
                        // Returned id codes reveal the id columns. This handler never hides them
                        // again, regardless of id_flag.
                        if (lv_id_code != "")
                        {
                            this.efGrid1.Cols["id_code"].Visible = true;
                            this.efGrid1.Cols["id_code_desc"].Visible = true;
                            this.efGrid1.Cols["id_desc"].Visible = true;
                        }
                        this.efGrid1[k, "id_code"] = outBlock.GetColVal(ls_row, "id_code").Trim();
                        this.efGrid1[k, "id_code_desc"] = outBlock.GetColVal(ls_row, "id_code_desc").Trim();
                        this.efGrid1[k, "id_desc"] = outBlock.GetColVal(ls_row, "id_desc").Trim();
             
                        if (outBlock.GetColVal(ls_row, "start_balance") != "0")
                            this.efGrid1[k, "start_balance"] = outBlock.GetColVal(ls_row, "start_balance");
                        if (outBlock.GetColVal(ls_row, "end_balance") != "0")
                            this.efGrid1[k, "end_balance"] = outBlock.GetColVal(ls_row, "end_balance");
                        if (outBlock.GetColVal(ls_row, "start_balance_foreign") != "0")
                            this.efGrid1[k, "start_balance_foreign"] = outBlock.GetColVal(ls_row, "start_balance_foreign");
                        if (outBlock.GetColVal(ls_row, "end_balance_foreign") != "0")
                            this.efGrid1[k, "end_balance_foreign"] = outBlock.GetColVal(ls_row, "end_balance_foreign");
                        if (outBlock.GetColVal(ls_row, "start_qty") != "0")
                            this.efGrid1[k, "start_qty"] = outBlock.GetColVal(ls_row, "start_qty");
                        if (outBlock.GetColVal(ls_row, "end_qty") != "0")
                            this.efGrid1[k, "end_qty"] = outBlock.GetColVal(ls_row, "end_qty");
                        if (outBlock.GetColVal(ls_row, "debit_amt") != "0")
                            this.efGrid1[k, "debit_amt"] = outBlock.GetColVal(ls_row, "debit_amt");
                        if (outBlock.GetColVal(ls_row, "credit_amt") != "0")
                            this.efGrid1[k, "credit_amt"] = outBlock.GetColVal(ls_row, "credit_amt");
                        if (outBlock.GetColVal(ls_row, "debit_amt_foreign") != "0")
                            this.efGrid1[k, "debit_amt_foreign"] = outBlock.GetColVal(ls_row, "debit_amt_foreign");
                        if (outBlock.GetColVal(ls_row, "credit_amt_foreign") != "0")
                            this.efGrid1[k, "credit_amt_foreign"] = outBlock.GetColVal(ls_row, "credit_amt_foreign");
                        if (outBlock.GetColVal(ls_row, "debit_qty") != "0")
                            this.efGrid1[k, "debit_qty"] = outBlock.GetColVal(ls_row, "debit_qty");
                        if (outBlock.GetColVal(ls_row, "credit_qty") != "0")
                            this.efGrid1[k, "credit_qty"] = outBlock.GetColVal(ls_row, "credit_qty");
                        this.efGrid1[k, "debit_credit_1"] = outBlock.GetColVal(ls_row, "debit_credit_1");
                        this.efGrid1[k, "debit_credit_2"] = outBlock.GetColVal(ls_row, "debit_credit_2");
                        k = k + 1;
                    }// for
                }/// row > 0 if
            }
            // Redraw is turned back on for both the collapse path and the expand path.
            this.efGrid1.Redraw = true;
            return;
        }
        #endregion button事件

		
		/// <summary>
		/// 輔助核算查詢
		/// </summary>
		private void FormAAP22_EF_DO_F6(object sender, EF.EF_Args e)
		{
			// Packs the query settings into EF_Args and copies the whole grid into a two-block
			// EIInfo stored in common_object_1, then opens ACAAR27. Parameters 1 to 5 come from
			// the last F2 query, while the header block reads the company and periods from the
			// current controls.
			EF.EF_Args.common_parameter_1 = this.is_account_period_from;  //年月 起 sle_account_mon_from
			EF.EF_Args.common_parameter_2 = this.is_account_period_to; //年月 訖sle_account_mon_to
			EF.EF_Args.common_parameter_3 = this.id_flag.ToString();//account_title_flag,1:變，0:
			EF.EF_Args.common_parameter_4 = this.ii_posting_flag.ToString(); //cbx_posting_flag = true
			EF.EF_Args.common_parameter_5 = this.ii_account_title_level.ToString(); //判斷4,7,10下個視窗用的.
			// GetDataDisplay returns the mapped text (借, 贷 or 平), not the raw code, for the
			// selected row's two debit/credit cells.
			EF.EF_Args.common_parameter_6 = this.efGrid1.GetDataDisplay(this.efGrid1.Row,"debit_credit_1").Trim(); //上部grid資料
			EF.EF_Args.common_parameter_7 = this.efGrid1.GetDataDisplay(this.efGrid1.Row,"debit_credit_2").Trim(); //上部grid資料
			string[] returnValue = new string[]{this.efCOMPANY_CODE_Q.Text.Trim(),EF.EF_Args.common_parameter_1,
												EF.EF_Args.common_parameter_2,this.efTB_ACCOUNT_TITLE_FROM.Text.Trim(),
												this.efTB_ACCOUNT_TITLE_TO.Text.Trim(),
												EF.EF_Args.common_parameter_3,
												EF.EF_Args.common_parameter_4,EF.EF_Args.common_parameter_5,
												EF.EF_Args.common_parameter_6,EF.EF_Args.common_parameter_7};
			//----------------------------
			//建立動態table
			//----------------------------
			EI.EIInfo	outBlock_d = new EI.EIInfo();

			//上部grid	
			outBlock_d.SetColName(1,1,"create_by");
            // Block 1 holds a single header row: the current user, company, start and end periods,
            // and company name.
            outBlock_d.SetColName(1, 2, "company_code");
            outBlock_d.SetColName(1, 3, "account_perd_from");
            outBlock_d.SetColName(1, 4, "account_perd_to");
            outBlock_d.SetColName(1, 5, "company_code_cname");
            outBlock_d.SetColVal(1, "create_by", EF.EF_Args.formUserId.Trim());
            outBlock_d.SetColVal(1, "company_code", this.efCOMPANY_CODE_Q.Text.ToString());
            // The decimal year and the month text are concatenated. For example, a value of 2024
            // and month "03" give "202403", matching the period format F2 builds.
            outBlock_d.SetColVal(1, "account_perd_from", this.efNUpDown_ACCOUNT_YEAR.Value + this.efCB_ACCOUNT_MON_FROM.Text.ToString());
            outBlock_d.SetColVal(1, "account_perd_to", this.efNUpDown_ACCOUNT_YEAR.Value + this.efCB_ACCOUNT_MON_TO.Text.ToString());
            outBlock_d.SetColVal(1, "company_code_cname", this.efCOMPANY_CNAME.Text.ToString());
			//下部grid
			outBlock_d.AddNewBlock();
			outBlock_d.SetColName(2,1,"account_title_code");
			outBlock_d.SetColName(2,2,"account_title_cname");
			outBlock_d.SetColName(2,3,"start_balance");
			outBlock_d.SetColName(2,4,"start_balance_foreign");
			outBlock_d.SetColName(2,5,"start_qty");
			outBlock_d.SetColName(2,6,"debit_credit_1");
			outBlock_d.SetColName(2,7,"debit_credit_2");
			outBlock_d.SetColName(2,8,"end_balance");
			outBlock_d.SetColName(2,9,"end_balance_foreign");
			outBlock_d.SetColName(2,10,"end_qty");
			outBlock_d.SetColName(2,11,"debit_amt");
			outBlock_d.SetColName(2,12,"debit_amt_foreign");
			outBlock_d.SetColName(2,13,"debit_qty");
			outBlock_d.SetColName(2,14,"credit_amt");
			outBlock_d.SetColName(2,15,"credit_amt_foreign");
			outBlock_d.SetColName(2,16,"credit_qty");
			outBlock_d.SetColName(2,17,"id_code");
            outBlock_d.SetColName(2, 18, "id_desc");
			// Copies grid rows 1 through EFUserRows. Empty amount and quantity cells become 0
			// through nvl; code, name and id cells stay null when empty.
			for (int ls_row = 1;ls_row <= this.efGrid1.EFUserRows; ls_row++)
			{
				outBlock_d.SetColVal(2,ls_row,"account_title_code",this.efGrid1.GetData(ls_row,"account_title_code"));
				outBlock_d.SetColVal(2,ls_row,"account_title_cname",this.efGrid1.GetData(ls_row,"account_title_cname"));
				outBlock_d.SetColVal(2,ls_row,"start_balance",nvl(this.efGrid1.GetData(ls_row,"start_balance"),0));
				outBlock_d.SetColVal(2,ls_row,"start_balance_foreign",nvl(this.efGrid1.GetData(ls_row,"start_balance_foreign"),0));
				outBlock_d.SetColVal(2,ls_row,"start_qty",nvl(this.efGrid1.GetData(ls_row,"start_qty"),0));
				// The debit/credit columns are copied as display text, so ACAAR27 receives 借, 贷 or
				// 平 rather than "1", "2" or "3".
				outBlock_d.SetColVal(2,ls_row,"debit_credit_1",this.efGrid1.GetDataDisplay(ls_row,"debit_credit_1"));
				outBlock_d.SetColVal(2,ls_row,"debit_credit_2",this.efGrid1.GetDataDisplay(ls_row,"debit_credit_2"));
				outBlock_d.SetColVal(2,ls_row,"end_balance",nvl(this.efGrid1.GetData(ls_row,"end_balance"),0));
				outBlock_d.SetColVal(2,ls_row,"end_balance_foreign",nvl(this.efGrid1.GetData(ls_row,"end_balance_foreign"),0));
				outBlock_d.SetColVal(2,ls_row,"end_qty",nvl(this.efGrid1.GetData(ls_row,"end_qty"),0));
				outBlock_d.SetColVal(2,ls_row,"debit_amt",nvl(this.efGrid1.GetData(ls_row,"debit_amt"),0));
				outBlock_d.SetColVal(2,ls_row,"debit_amt_foreign",nvl(this.efGrid1.GetData(ls_row,"debit_amt_foreign"),0));
				outBlock_d.SetColVal(2,ls_row,"debit_qty",nvl(this.efGrid1.GetData(ls_row,"debit_qty"),0));
				outBlock_d.SetColVal(2,ls_row,"credit_amt",nvl(this.efGrid1.GetData(ls_row,"credit_amt"),0));
				outBlock_d.SetColVal(2,ls_row,"credit_amt_foreign",nvl(this.efGrid1.GetData(ls_row,"credit_amt_foreign"),0));
				outBlock_d.SetColVal(2,ls_row,"credit_qty",nvl(this.efGrid1.GetData(ls_row,"credit_qty"),0));
				outBlock_d.SetColVal(2,ls_row,"id_code",this.efGrid1.GetData(ls_row,"id_code"));
                outBlock_d.SetColVal(2, ls_row, "id_desc", this.efGrid1.GetData(ls_row, "id_desc"));
			}
			// The called form receives the data through common_object_1; the " " in the object
			// array is the only direct argument.
			EF.EF_Args.common_object_1 = outBlock_d;
			this.EFCallForm("ACAAR27",new object[]{" "});		
		}

        private void efCheckBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            //外幣格式
            if (this.efCheckBox2.Checked == false)
            {
                // Unchecking hides the four foreign-currency columns and checking shows them.
                // p_grid_view hides them again on the next F2 when the view is amounts only.
                this.efGrid1.Cols["start_balance_foreign"].Visible = false;
                this.efGrid1.Cols["debit_amt_foreign"].Visible = false;
                this.efGrid1.Cols["credit_amt_foreign"].Visible = false;
                this.efGrid1.Cols["end_balance_foreign"].Visible = false;
                this.efGrid1.Focus();
            }
            else
            {
                this.efGrid1.Cols["start_balance_foreign"].Visible = true;
                this.efGrid1.Cols["debit_amt_foreign"].Visible = true;
                this.efGrid1.Cols["credit_amt_foreign"].Visible = true;
                this.efGrid1.Cols["end_balance_foreign"].Visible = true;
                this.efGrid1.Focus();
            }
        }

        /// <summary>
        /// Refreshes the company-set list when the drop-down opens, with the same user-filtered
        /// query as Load, through Class1_sm.下拉列表.
        /// </summary>
        private void efCOMPANY_CODE_Q_EFDropDownEvent(object sender, System.EventArgs e)
        {
            //參數
            string company_code = EF.EF_Args.formUserId.Trim();
            //SQL
            string cmd = "select company_code as 帐套, company_cname as 帐套名称 "
                + "from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + company_code.Replace("'", "''") + "') order by company_code ";

            Class1_sm.下拉列表(cmd, this.efCOMPANY_CODE_Q, this.efCOMPANY_CNAME, sender);
        }

		/// <summary>
		/// Returns o2 only when o1 is null. Empty strings and zero values pass through unchanged.
		/// </summary>
		private object nvl(object o1,object o2)
		{
			if (o1 == null)
				return o2;
			else
				return  o1;
		}

        /// <summary>
        /// Handler for the hidden checkbox. It requires a company set, and when ticked it validates
        /// the year, fills EF_Args parameters 1 to 9 from the current controls and opens ACAAI04B.
        /// Unticking, or a missing company, only sets buttonStatusHold to true.
        /// </summary>
        private void efCheckBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            ///帳套
            string is_show_type = "";
            if (this.efCOMPANY_CODE_Q.Text.Trim() == "" || this.efCOMPANY_CODE_Q.Text.Trim() == null)
            {
                this.EFMsgInfo = " 请选择帐套";
                this.efCOMPANY_CODE_Q.Focus();
            }
            else
            {
                if (this.efCheckBox1.Checked == true)
                {
                    /// 會計期年
                    string is_account_year = this.efNUpDown_ACCOUNT_YEAR.Value.ToString();
                    // Same year range check as F2. A failure returns before buttonStatusHold is
                    // touched.
                    if ((is_account_year == "") || int.Parse(is_account_year) < 1900 || int.Parse(is_account_year) > 9999)
                    {
                        this.EFMsgInfo = "查询前请输入正确的会计范围！";
                        return;
                    }
                    /// 會計期間--起
                    string is_account_period_from = this.efNUpDown_ACCOUNT_YEAR.Value.ToString() + this.efCB_ACCOUNT_MON_FROM.Text;
                    /// 會計期間--訖
                    string is_account_period_to = this.efNUpDown_ACCOUNT_YEAR.Value.ToString() + this.efCB_ACCOUNT_MON_TO.Text;
                    // 選出科目代碼
                    string is_account_title_code_from = this.efTB_ACCOUNT_TITLE_FROM.Text.Trim();
                    // 選出科目代碼
                    string is_account_title_code_to = this.efTB_ACCOUNT_TITLE_TO.Text.Trim();
                    // Same inversion as F2: "include unposted" ticked gives "0", unticked gives
                    // "1".
                    if (this.efCB_POSTING_FLAG.Checked == true)
                        is_show_type = "0";
                    else
                        is_show_type = "1";

                    // 外幣格式
                    string is_title_level;
                    // "0" means foreign format is ticked and "1" means it is not; the value is
                    // passed as common_parameter_7.
                    if (this.efCheckBox2.Checked == true)
                        is_title_level = "0";
                    else
                        is_title_level = "1";

                    EF.EF_Args.common_parameter_1 = this.efCOMPANY_CODE_Q.Text.Trim(); ;//帳套
                    EF.EF_Args.common_parameter_2 = is_account_period_from;//年月 起
                    EF.EF_Args.common_parameter_3 = is_account_period_to;//年月 訖
                    EF.EF_Args.common_parameter_4 = this.efTB_ACCOUNT_TITLE_FROM.Text.Trim();//科目代碼起
                    EF.EF_Args.common_parameter_5 = this.efTB_ACCOUNT_TITLE_TO.Text.Trim();//科目代碼訖
                    EF.EF_Args.common_parameter_6 = is_show_type;//已過帳
                    EF.EF_Args.common_parameter_7 = is_title_level;//外幣格式

                    /// 科目代碼級數
                    int i = 0;
                    // Level mapping for this form is 4, 7, 10, 13 and 16 by index, while F2 maps
                    // index 3 to 16.
                    if (this.efCB_ACCOUT_TITLE_LEVEL.SelectedIndex == 0)
                        i = 4;
                    else if (this.efCB_ACCOUT_TITLE_LEVEL.SelectedIndex == 1)
                        i = 7;
                    else if (this.efCB_ACCOUT_TITLE_LEVEL.SelectedIndex == 2)
                        i = 10;
                    else if (this.efCB_ACCOUT_TITLE_LEVEL.SelectedIndex == 3)
                        i = 13;
                    else if (this.efCB_ACCOUT_TITLE_LEVEL.SelectedIndex == 4)
                        i = 16;

                    // 級數
                    EF.EF_Args.common_parameter_8 = i.ToString();

                    /// 數量金額
                    int ii_view_flag = 0;
                    // Copies the view index 0, 1 or 2 unchanged; with nothing selected it stays 0.
                    if (this.efCB_VIEW_FLAG.SelectedIndex == 0)
                        ii_view_flag = 0;
                    else if (this.efCB_VIEW_FLAG.SelectedIndex == 1)
                        ii_view_flag = 1;
                    else if (this.efCB_VIEW_FLAG.SelectedIndex == 2)
                        ii_view_flag = 2;
                    //檢視格式0 , 1, 2
                    EF.EF_Args.common_parameter_9 = ii_view_flag.ToString();
                    this.EFCallForm("ACAAI04B");	//數量金額
                    // The flag is cleared only after ACAAI04B is opened; every other path through
                    // this handler sets it to true.
                    ef_args.buttonStatusHold = false;
                    return;
                }
            }
            //數量金額
            ef_args.buttonStatusHold = true;
        }
        #region 過濾查詢

        /// <summary>
        /// Runs on both checking and unchecking. It opens FormACAAO20 modally, takes its conditions
        /// and count, then hides grid rows that fail them. With no count returned, Convert.ToInt32
        /// of null gives 0, and no row is hidden.
        /// </summary>
        private void efCheckBox3_CheckedChanged(object sender, System.EventArgs e)
        {
            FormACAAO20 callAC = new FormACAAO20();
            callAC.ShowDialog();
            strs = callAC.returnValue();
            num = Convert.ToInt32(EF.EF_Args.common_parameter_1);
            efGrid_filter();
        }
        /// <summary>
        /// Evaluates each data row, from row 1 to EFRows minus 1, against the num conditions in
        /// strs. It builds a string of True/False results joined by the text in strs column 5,
        /// rewrites it into 0/1 arithmetic, and hides the row when it evaluates to "0". Rows are
        /// only ever hidden here; none is made visible again.
        /// </summary>
        private void efGrid_filter()
        {
            int row = 1;
            int col;
            string result = " ";
            string str;
            string result1 = " ";
            while (row < efGrid1.EFRows)
            {
                    col = 0;
                    result = " ";
                    while (col < num)
                    {
                        // An empty cell is compared as "0". Otherwise the raw cell value's text is
                        // compared.
                        if (efGrid1[row, strs[col, 1]] == null)
                            str = "0";
                        else
                            str = (efGrid1.GetData(row, strs[col, 1])).ToString();
                        string aa = judge(str, strs[col, 2].ToString(), strs[col, 3].ToString()).ToString();
                        // Each condition contributes its True/False result followed by its column
                        // 5 text. For example, two conditions with "and" after the first give "
                        // TrueandFalse".
                        result = result + aa + strs[col, 5];
                        col++;
                    }
                    //判斷等於1則顯示，等於0即不顯示該行記錄
                    result = result.Replace("False", "0");
                    result = result.Replace("True", "1");
                    result = result.Replace("and", "*");
                    result = result.Replace("or", "+");
                    result = result.Replace(" ", "");
                    // A single-character result, such as "1" or "0" from one condition, is used as
                    // it is; longer strings go to the expression evaluator.
                    if (result.Length > 1)
                        result1 = CalculateParenthesesExpression(result);
                    else
                        result1 = result;
                    // Only the exact result "0" hides the row. A result of "1" or "2" (for
                    // example, "1+1") keeps it visible.
                    if (result1 == "0")
                        efGrid1.Rows[row].Visible = false;
                row++;
            }
        }
        private bool judge(string str1, string str2, string str3)
        {
            double a = Convert.ToDouble(str1);
            double b = Convert.ToDouble(str3);
            switch (str2)
            {
                case ">":
                    return a > b;
                case ">=":
                    return a >= b;
                case "=":
                    return a == b;
                case "<":
                    return a < b;
                case "<=":
                    return a <= b;
                default:
                    return false;
            }

        }
        /// <summary>
        /// Converts an infix string of digits, parentheses and * / + - into postfix, with each
        /// token followed by "|", using Cal as the operator stack, then evaluates it. For example,
        /// "1*0+1" gives "1|0|*|1|+", which evaluates to "1".
        /// </summary>
        private string CalculateParenthesesExpression(string Expression)
        {
            ArrayList Cal = new ArrayList();
            string Operator1;
            string Operator;
            string ResultStack = "";
            Expression = Expression.Replace(" ", "");
            while (Expression.Length > 0)
            {
                Operator = "";
                // A run of consecutive digits forms one operand, so "10" is read as ten, not as
                // one and zero.
                if (char.IsNumber(Expression[0]))
                {
                    do
                    {
                        Operator = Operator + Expression[0].ToString();
                        Expression = Expression.Substring(1);
                    } while ((Expression != "") && (char.IsNumber(Expression[0])));
                    ResultStack = ResultStack + Operator + "|";
                }
                // "(":开括号直接压栈
                if ((Expression.Length > 0) && ((Expression[0].ToString()) == "("))
                {
                    // An opening parenthesis is pushed and consumed without producing output.
                    Cal.Add("(");
                    Expression = Expression.Substring(1);
                }

                Operator = "";
                // ")":闭括号出栈直到遇到"("
                if ((Expression.Length > 0) && ((Expression[0].ToString()) == ")"))
                {
                    // A closing parenthesis moves every operator above the matching "(" to the
                    // output, then drops the "(" itself.
                    while (true)
                    {
                        //如果栈里面剩余的符号不是开括号就压成结果栈
                        if (Cal[Cal.Count - 1].ToString() != "(")
                        {
                            Operator = Operator + Cal[Cal.Count - 1].ToString() + "|";
                            Cal.RemoveAt(Cal.Count - 1);
                        }
                        else
                        {
                            Cal.RemoveAt(Cal.Count - 1);
                            break;
                        }
                    }
                    ResultStack = ResultStack + Operator;
                    Expression = Expression.Substring(1);
                }

                Operator = "";
                //如果输入为:*/+-这4个中任何一个
                if ((Expression.Length > 0) && (((Expression[0].ToString()) == "*") || ((Expression[0].ToString()) == "/") || ((Expression[0].ToString()) == "+") || ((Expression[0].ToString()) == "-")))
                {

                    Operator1 = Expression[0].ToString();

                    //栈顶元素是开括号或优先顺序不对的情况
                    if (Cal.Count > 0)
                    {
                        // The new operator is pushed directly when the stack top is "(" or has
                        // lower precedence. Otherwise exactly one stack operator is moved to the
                        // output before the push; for example, "+" arriving on top of "*" moves
                        // "*" out first.
                        if ((Cal[Cal.Count - 1].ToString() == "(") || verifyOperatorPriority(Operator1, Cal[Cal.Count - 1].ToString()))
                        {
                            Cal.Add(Operator1);
                        }
                        else
                        {
                            Operator = Operator + Cal[Cal.Count - 1].ToString() + "|";
                            Cal.RemoveAt(Cal.Count - 1);
                            Cal.Add(Operator1);
                            ResultStack = ResultStack + Operator;
                        }
                    }
                    else
                    {
                        Cal.Add(Operator1);
                    }
                    Expression = Expression.Substring(1);
                }
            }
            Operator = "";
            // Leftover operators are emitted from the top of the stack down, and the trailing "|"
            // of the last one is trimmed so the postfix string ends without a separator.
            while (Cal.Count != 0)
            {
                Operator = Operator + Cal[Cal.Count - 1].ToString() + "|";
                Cal.RemoveAt(Cal.Count - 1);
            }

            ResultStack = ResultStack + Operator.Substring(0, Operator.Length - 1);
            return CalculateParenthesesExpressionEx(ResultStack);

        }

        /// <summary>
        /// Evaluates the "|"-separated postfix string with a stack. Tokens whose first character is
        /// a digit are pushed; an operator pops the right operand, then the left one, and pushes
        /// the result. For example, "1|0|*" pops 0 then 1 and pushes "0".
        /// </summary>
        private string CalculateParenthesesExpressionEx(string Expression)
        {
            ArrayList ResultStack = new ArrayList();
            Expression = Expression.Replace(" ", "");
            int i = 0;
            string[] str3 = new string[500];
            string str1;
            string str2;
            str3 = Expression.Split('|');
            while (i < str3.Length)
            {
                if (char.IsNumber(str3[i], 0))
                {
                    ResultStack.Add(str3[i].ToString());
                }
                else
                {
                    str2 = ResultStack[ResultStack.Count - 1].ToString();
                    ResultStack.RemoveAt(ResultStack.Count - 1);
                    str1 = ResultStack[ResultStack.Count - 1].ToString();
                    ResultStack.RemoveAt(ResultStack.Count - 1);
                    // Operands are parsed as float and the result is stored back as text, so
                    // whole-number results print as "0", "1" or "2", which the filter compares
                    // against "0".
                    ResultStack.Add(calculate(Convert.ToSingle(str1), Convert.ToSingle(str2), str3[i]).ToString());
                }
                i++;
            }
            // The value at the bottom of the stack is returned, which is the final result once
            // every operator has been applied.
            return (ResultStack[0].ToString());
        }

        /// <summary>
        /// Returns true only when Operator1 is * or / and Operator2 is + or -. Operators of equal
        /// precedence return false, so "1+0+1" moves the first "+" out before pushing the second,
        /// keeping left-to-right order.
        /// </summary>
        private bool verifyOperatorPriority(string Operator1, string Operator2)
        {
            if (((Operator1 == "*") && (Operator2 == "+"))
                || ((Operator1 == "*") && (Operator2 == "-"))
                || ((Operator1 == "/") && (Operator2 == "+"))
                || ((Operator1 == "/") && (Operator2 == "-"))
                )
                return true;
            else
                return false;
        }

        /// <summary>
        /// Applies one binary operator to the two float operands. An unrecognised operator returns
        /// operand1 unchanged.
        /// </summary>
        private float calculate(float operand1, float operand2, string operator2) //计算
        {
            switch (operator2)
            {
                case "*": operand1 *= operand2; break;
                case "/": operand1 /= operand2; break;
                case "+": operand1 += operand2; break;
                case "-": operand1 -= operand2; break;
            }

            return operand1;
        }

        #endregion

	}
}
