/*
 * Runs bank reconciliation for one account set, bank account and period, with bank-side records in
 * efGrid1 and company-side records in efGrid2. Each button handler builds an EIInfo request from
 * the header controls, calls a named service through EITuxedo, sets EFMsgInfo from the result and
 * then calls QueryForm to reload both grids. The PRE handlers for F4 and F6 lock the header
 * controls and open the grids for editing. The BeforeEdit handlers then allow only the
 * check_option column to change, and QueryForm unlocks the header again. QueryForm leaves its
 * status text in is_msg for the handlers to show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using EF;
using EI;
namespace AC
{
	/// <summary>
	/// FormACAAP24 的摘要说明。
	/// </summary>
	public class FormACAAP24 : EF.EFForm
	{
		/// <summary>
		/// SQL for the account-set dropdown, built once in the constructor from the logged-in user
		/// id and passed to both Class1_sm helpers.
		/// </summary>
		public string 帐套;
		/// <summary>
		/// SQL for the bank-account dropdown, rebuilt on every drop-down so it always uses the
		/// current company code.
		/// </summary>
		public string 银行帐号;
		/// <summary>
		/// Status text written by QueryForm and shown by the F2 and F4-cancel handlers; emptied at
		/// the start of QueryForm and of F3.
		/// </summary>
		private string is_msg;
		/// <summary>
		/// Set only inside QueryForm: "1" when efRadioButton1 is checked, otherwise "0", including
		/// when neither radio is checked.
		/// </summary>
		private string v_check_mode;
		private System.ComponentModel.IContainer components = null;
		private EF.EFGroupBox efGroupBox1;
		private EF.EFLabelText efbank_name;
		private EF.EFLabel efLabel3;
		private EF.EFTextBox efcompany_code_cname;
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
		private EF.EFLabelText efLT_CHECK_ACCOUNT_PERIOD;
		private EF.EFLabelText efLT_CURRENCY_CNAME;
		private EF.EFComboBox efCB_COMPANY_CODE;
		private EF.EFComboBox efCB_BACK_ACCOUNT_CODE;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFGrid efGrid2;
		private EF.EFGrid efGrid1;
		private EF.EFComboBox efComboBox1;
		private EF.EFLabel efLabel4;
		private EF.EFLabel efLabel6;
		private EF.EFLabel efLabel5;
		private EF.EFLabelText efLabelText1;
		private EF.EFTextBox efTextBox1;
		private EF.EFLabel efLabel7;
		private EF.EFRadioButton efRadioButton2;
		private EF.EFRadioButton efRadioButton1;
		private EF.EFLabel efLabel8;
		private EF.EFLabel efLabel9;
		private EF.EFTextBox efTextBox2;
		public string str;

		

		public FormACAAP24()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Must follow InitializeComponent, and must run before Load, because FormACAAP24_Load
			// passes 帐套 to Class1_sm.
			Init_dysql_str();
			//初始化grid
			this.efGrid1.Rows.Count = 1;
			this.efGrid2.Rows.Count = 1;
			this.efGrid1.AllowEditing = false;
			this.efGrid2.AllowEditing = false;
		}


		/// <summary>
		/// 初始化数据库帐套下来选项内容
		/// </summary>
		private void Init_dysql_str()
		{
			// The EIInfo is created only to read sys_info.userid. Appending "" turns a null user
			// id into an empty string, and doubling single quotes keeps the id inside the SQL
			// literal.
			EIInfo eiinfo = new EIInfo();
			this.帐套 = "select company_code as 帐套代码, company_cname as 帐套中文说明 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + (eiinfo.sys_info.userid + "").Replace("'", "''") + "') order by company_code";
		}
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP24));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efTextBox2 = new EF.EFTextBox();
            this.efLabel9 = new EF.EFLabel();
            this.efLabel8 = new EF.EFLabel();
            this.efRadioButton2 = new EF.EFRadioButton(this.components);
            this.efRadioButton1 = new EF.EFRadioButton(this.components);
            this.efLabel7 = new EF.EFLabel();
            this.efTextBox1 = new EF.EFTextBox();
            this.efLabelText1 = new EF.EFLabelText();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.efbank_name = new EF.EFLabelText();
            this.efLabel3 = new EF.EFLabel();
            this.efcompany_code_cname = new EF.EFTextBox();
            this.efLabel1 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.efLT_CHECK_ACCOUNT_PERIOD = new EF.EFLabelText();
            this.efLT_CURRENCY_CNAME = new EF.EFLabelText();
            this.efCB_COMPANY_CODE = new EF.EFComboBox(this.components);
            this.efCB_BACK_ACCOUNT_CODE = new EF.EFComboBox(this.components);
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efLabel6 = new EF.EFLabel();
            this.efLabel5 = new EF.EFLabel();
            this.efGrid2 = new EF.EFGrid(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efTextBox2);
            this.efGroupBox1.Controls.Add(this.efLabel9);
            this.efGroupBox1.Controls.Add(this.efLabel8);
            this.efGroupBox1.Controls.Add(this.efRadioButton2);
            this.efGroupBox1.Controls.Add(this.efRadioButton1);
            this.efGroupBox1.Controls.Add(this.efLabel7);
            this.efGroupBox1.Controls.Add(this.efTextBox1);
            this.efGroupBox1.Controls.Add(this.efLabelText1);
            this.efGroupBox1.Controls.Add(this.efComboBox1);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efbank_name);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efcompany_code_cname);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efLT_CHECK_ACCOUNT_PERIOD);
            this.efGroupBox1.Controls.Add(this.efLT_CURRENCY_CNAME);
            this.efGroupBox1.Controls.Add(this.efCB_COMPANY_CODE);
            this.efGroupBox1.Controls.Add(this.efCB_BACK_ACCOUNT_CODE);
            this.efGroupBox1.Location = new System.Drawing.Point(25, 54);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(933, 119);
            this.efGroupBox1.TabIndex = 13;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efTextBox2
            // 
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Location = new System.Drawing.Point(839, 61);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(32, 21);
            this.efTextBox2.TabIndex = 19;
            // 
            // efLabel9
            // 
            this.efLabel9.AutoSize = true;
            this.efLabel9.BackColor = System.Drawing.Color.Transparent;
            this.efLabel9.Location = new System.Drawing.Point(252, 97);
            this.efLabel9.Name = "efLabel9";
            this.efLabel9.Size = new System.Drawing.Size(83, 12);
            this.efLabel9.TabIndex = 18;
            this.efLabel9.Text = "对帐币种选择:";
            // 
            // efLabel8
            // 
            this.efLabel8.AutoSize = true;
            this.efLabel8.BackColor = System.Drawing.Color.Transparent;
            this.efLabel8.ForeColor = System.Drawing.Color.Red;
            this.efLabel8.Location = new System.Drawing.Point(548, 98);
            this.efLabel8.Name = "efLabel8";
            this.efLabel8.Size = new System.Drawing.Size(203, 12);
            this.efLabel8.TabIndex = 17;
            this.efLabel8.Text = "(请先选择对帐模式再进行查询对帐!)";
            // 
            // efRadioButton2
            // 
            this.efRadioButton2.AutoSize = true;
            this.efRadioButton2.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.efRadioButton2.Location = new System.Drawing.Point(446, 97);
            this.efRadioButton2.Name = "efRadioButton2";
            this.efRadioButton2.Size = new System.Drawing.Size(83, 16);
            this.efRadioButton2.TabIndex = 16;
            this.efRadioButton2.TabStop = true;
            this.efRadioButton2.Text = "按原币对帐";
            this.efRadioButton2.UseVisualStyleBackColor = false;
            // 
            // efRadioButton1
            // 
            this.efRadioButton1.AutoSize = true;
            this.efRadioButton1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.efRadioButton1.Location = new System.Drawing.Point(345, 95);
            this.efRadioButton1.Name = "efRadioButton1";
            this.efRadioButton1.Size = new System.Drawing.Size(95, 16);
            this.efRadioButton1.TabIndex = 15;
            this.efRadioButton1.TabStop = true;
            this.efRadioButton1.Text = "按本位币对帐";
            this.efRadioButton1.UseVisualStyleBackColor = false;
            // 
            // efLabel7
            // 
            this.efLabel7.AutoSize = true;
            this.efLabel7.BackColor = System.Drawing.Color.Transparent;
            this.efLabel7.Location = new System.Drawing.Point(678, 36);
            this.efLabel7.Name = "efLabel7";
            this.efLabel7.Size = new System.Drawing.Size(53, 12);
            this.efLabel7.TabIndex = 14;
            this.efLabel7.Text = "差异天数";
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(748, 33);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(87, 21);
            this.efTextBox1.TabIndex = 13;
            // 
            // efLabelText1
            // 
            this.efLabelText1.BackColor = System.Drawing.Color.Transparent;
            this.efLabelText1.EFArrange = EF.ArrangeMode.H;
            this.efLabelText1.EFCname = "银行帐号";
            this.efLabelText1.EFEname = null;
            this.efLabelText1.EFEnterText = "";
            this.efLabelText1.EFLeaveExpression = ".*";
            this.efLabelText1.EFLen = 32767;
            this.efLabelText1.EFType = EF.ValueType.Char;
            this.efLabelText1.EFUpperCase = false;
            this.efLabelText1.Location = new System.Drawing.Point(230, 61);
            this.efLabelText1.Name = "efLabelText1";
            this.efLabelText1.Size = new System.Drawing.Size(247, 21);
            this.efLabelText1.TabIndex = 12;
            // 
            // efComboBox1
            // 
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = false;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Items.AddRange(new object[] {
            "未对帐",
            "全部"});
            this.efComboBox1.Location = new System.Drawing.Point(112, 93);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(102, 20);
            this.efComboBox1.TabIndex = 11;
            // 
            // efLabel4
            // 
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(19, 96);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(77, 12);
            this.efLabel4.TabIndex = 10;
            this.efLabel4.Text = "查询方式选择";
            // 
            // efbank_name
            // 
            this.efbank_name.BackColor = System.Drawing.Color.Transparent;
            this.efbank_name.EFArrange = EF.ArrangeMode.H;
            this.efbank_name.EFCname = "银行名称";
            this.efbank_name.EFEname = null;
            this.efbank_name.EFEnterText = "";
            this.efbank_name.EFLeaveExpression = ".*";
            this.efbank_name.EFLen = 32767;
            this.efbank_name.EFType = EF.ValueType.Char;
            this.efbank_name.EFUpperCase = false;
            this.efbank_name.Location = new System.Drawing.Point(501, 61);
            this.efbank_name.Name = "efbank_name";
            this.efbank_name.Size = new System.Drawing.Size(173, 21);
            this.efbank_name.TabIndex = 9;
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(171, 32);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(53, 12);
            this.efLabel3.TabIndex = 8;
            this.efLabel3.Text = "帐套中文";
            this.efLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // efcompany_code_cname
            // 
            this.efcompany_code_cname.EFEname = null;
            this.efcompany_code_cname.EFLeaveExpression = ".*";
            this.efcompany_code_cname.EFLen = 32767;
            this.efcompany_code_cname.Location = new System.Drawing.Point(230, 29);
            this.efcompany_code_cname.Name = "efcompany_code_cname";
            this.efcompany_code_cname.Size = new System.Drawing.Size(210, 21);
            this.efcompany_code_cname.TabIndex = 7;
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(19, 60);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(82, 20);
            this.efLabel1.TabIndex = 6;
            this.efLabel1.Text = "银行帐号代码";
            this.efLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(19, 32);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(30, 16);
            this.efLabel2.TabIndex = 5;
            this.efLabel2.Text = "帐套";
            this.efLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // efLT_CHECK_ACCOUNT_PERIOD
            // 
            this.efLT_CHECK_ACCOUNT_PERIOD.BackColor = System.Drawing.Color.Transparent;
            this.efLT_CHECK_ACCOUNT_PERIOD.EFArrange = EF.ArrangeMode.H;
            this.efLT_CHECK_ACCOUNT_PERIOD.EFCname = "对帐会计期";
            this.efLT_CHECK_ACCOUNT_PERIOD.EFEname = null;
            this.efLT_CHECK_ACCOUNT_PERIOD.EFEnterText = "";
            this.efLT_CHECK_ACCOUNT_PERIOD.EFLeaveExpression = ".*";
            this.efLT_CHECK_ACCOUNT_PERIOD.EFLen = 6;
            this.efLT_CHECK_ACCOUNT_PERIOD.EFType = EF.ValueType.Char;
            this.efLT_CHECK_ACCOUNT_PERIOD.EFUpperCase = false;
            this.efLT_CHECK_ACCOUNT_PERIOD.Location = new System.Drawing.Point(476, 32);
            this.efLT_CHECK_ACCOUNT_PERIOD.Name = "efLT_CHECK_ACCOUNT_PERIOD";
            this.efLT_CHECK_ACCOUNT_PERIOD.Size = new System.Drawing.Size(173, 21);
            this.efLT_CHECK_ACCOUNT_PERIOD.TabIndex = 4;
            // 
            // efLT_CURRENCY_CNAME
            // 
            this.efLT_CURRENCY_CNAME.BackColor = System.Drawing.Color.Transparent;
            this.efLT_CURRENCY_CNAME.EFArrange = EF.ArrangeMode.H;
            this.efLT_CURRENCY_CNAME.EFCname = "币种";
            this.efLT_CURRENCY_CNAME.EFEname = null;
            this.efLT_CURRENCY_CNAME.EFEnterText = "";
            this.efLT_CURRENCY_CNAME.EFLeaveExpression = ".*";
            this.efLT_CURRENCY_CNAME.EFLen = 32767;
            this.efLT_CURRENCY_CNAME.EFType = EF.ValueType.Char;
            this.efLT_CURRENCY_CNAME.EFUpperCase = false;
            this.efLT_CURRENCY_CNAME.Location = new System.Drawing.Point(690, 61);
            this.efLT_CURRENCY_CNAME.Name = "efLT_CURRENCY_CNAME";
            this.efLT_CURRENCY_CNAME.Size = new System.Drawing.Size(133, 21);
            this.efLT_CURRENCY_CNAME.TabIndex = 3;
            // 
            // efCB_COMPANY_CODE
            // 
            this.efCB_COMPANY_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_COMPANY_CODE.EFCname = "";
            this.efCB_COMPANY_CODE.EFDropDown = true;
            this.efCB_COMPANY_CODE.Items.AddRange(new object[] {
            "MG"});
            this.efCB_COMPANY_CODE.Location = new System.Drawing.Point(55, 30);
            this.efCB_COMPANY_CODE.Name = "efCB_COMPANY_CODE";
            this.efCB_COMPANY_CODE.Size = new System.Drawing.Size(99, 20);
            this.efCB_COMPANY_CODE.TabIndex = 0;
            this.efCB_COMPANY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // efCB_BACK_ACCOUNT_CODE
            // 
            this.efCB_BACK_ACCOUNT_CODE.EFCname = "";
            this.efCB_BACK_ACCOUNT_CODE.EFDropDown = true;
            this.efCB_BACK_ACCOUNT_CODE.Location = new System.Drawing.Point(107, 60);
            this.efCB_BACK_ACCOUNT_CODE.Name = "efCB_BACK_ACCOUNT_CODE";
            this.efCB_BACK_ACCOUNT_CODE.Size = new System.Drawing.Size(102, 20);
            this.efCB_BACK_ACCOUNT_CODE.TabIndex = 1;
            this.efCB_BACK_ACCOUNT_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox2_EFDropDownEvent);
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efLabel6);
            this.efGroupBox2.Controls.Add(this.efLabel5);
            this.efGroupBox2.Controls.Add(this.efGrid2);
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.Location = new System.Drawing.Point(25, 179);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(933, 447);
            this.efGroupBox2.TabIndex = 14;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "数据记录区";
            // 
            // efLabel6
            // 
            this.efLabel6.AutoSize = true;
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(385, 23);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(101, 12);
            this.efLabel6.TabIndex = 17;
            this.efLabel6.Text = "----单位信息----";
            // 
            // efLabel5
            // 
            this.efLabel5.AutoSize = true;
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(23, 23);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(101, 12);
            this.efLabel5.TabIndex = 16;
            this.efLabel5.Text = "----银行信息----";
            // 
            // efGrid2
            // 
            this.efGrid2.ColumnInfo = resources.GetString("efGrid2.ColumnInfo");
            this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid2.EFAllowMenu = true;
            this.efGrid2.EFAllowMenuChoice = true;
            this.efGrid2.EFAllowMenuChoiceAll = true;
            this.efGrid2.EFAllowMenuNew = true;
            this.efGrid2.EFAllowMenuSaveAs = true;
            this.efGrid2.EFChoiceCount = 0;
            this.efGrid2.EFCols = 14;
            this.efGrid2.EFRows = 2;
            this.efGrid2.EFUserCols = 13;
            this.efGrid2.EFUserRows = 1;
            this.efGrid2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.efGrid2.Location = new System.Drawing.Point(387, 44);
            this.efGrid2.Name = "efGrid2";
            this.efGrid2.Rows.Count = 2;
            this.efGrid2.Rows.DefaultSize = 20;
            this.efGrid2.ShowCursor = true;
            this.efGrid2.Size = new System.Drawing.Size(529, 388);
            this.efGrid2.StyleInfo = resources.GetString("efGrid2.StyleInfo");
            this.efGrid2.TabIndex = 15;
            this.efGrid2.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid2_BeforeEdit);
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
            this.efGrid1.EFCols = 13;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 12;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.efGrid1.Location = new System.Drawing.Point(12, 44);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 20;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(344, 388);
            this.efGrid1.StyleInfo = resources.GetString("efGrid1.StyleInfo");
            this.efGrid1.TabIndex = 15;
            this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
            // 
            // FormACAAP24
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAP24";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP24_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP24_EF_DO_F3);
            this.EF_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP24_EF_DO_F6);
            this.EF_CANCEL_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP24_EF_CANCEL_DO_F6);
            this.EF_PRE_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP24_EF_PRE_DO_F6);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP24_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAP24_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP24_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP24_EF_CANCEL_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP24_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            this.efGroupBox2.ResumeLayout(false);
            this.efGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#endregion
		/// <summary>
		/// 因为按查询按钮,所以查询对账情况
		/// </summary>
		private void FormACAAP24_EF_DO_F2(object sender, EF.EF_Args e)
		{
			// The return code of QueryForm is ignored here; only its is_msg text reaches the user.
			QueryForm();
			EFMsgInfo = is_msg;
			
		}

		/// <summary>
		/// 因为按保存按钮,所以进行银行自动对账
		/// </summary>
		private void FormACAAP24_EF_DO_F3(object sender, EF.EF_Args e)
		{
			// Re-enables the header controls in case a PRE_DO_F4 or PRE_DO_F6 step left them
			// disabled.
			efCB_COMPANY_CODE.Enabled = true;
			efcompany_code_cname.Enabled = true;
			efCB_BACK_ACCOUNT_CODE.Enabled = true;
			efbank_name.Enabled = true;
			efLT_CURRENCY_CNAME.Enabled = true;
			efLT_CHECK_ACCOUNT_PERIOD.Enabled = true;
			EIInfo firstBindError;
			int v_day_interval;
			// Commits any open cell edit before the rows are cleared, so the editor is not left
			// pointing at a removed row.
			if (this.efGrid1.Editor != null)
                this.efGrid1.FinishEditing(true);
			if (this.efGrid2.Editor != null)
                this.efGrid2.FinishEditing(true);
			this.efGrid1.Rows.Count = 1;
			this.efGrid2.Rows.Count = 1;
            is_msg = "";
			// Only the first failing check is reported. Each failure sets a message, moves focus,
			// sets buttonStatusHold and skips the service call.
			if(efCB_COMPANY_CODE.Text.Trim()=="")
			{
				EFMsgInfo ="请先选择帐套" ;
                efCB_COMPANY_CODE.Focus();
                ef_args.buttonStatusHold = true;
				
			}
			else if(efCB_BACK_ACCOUNT_CODE.Text.Trim()=="")
			{
				EFMsgInfo ="请先选择银行帐号代码" ;
                efCB_BACK_ACCOUNT_CODE.Focus();
                ef_args.buttonStatusHold = true;
				
			}
			else if(this.efLT_CHECK_ACCOUNT_PERIOD.EFEnterText.Trim()=="")
			{
				EFMsgInfo ="请先选择对帐会计期" ;
                efLT_CHECK_ACCOUNT_PERIOD.Focus();
                ef_args.buttonStatusHold = true;
			}
			else if(!int.TryParse(this.efTextBox1.Text, out v_day_interval) || v_day_interval>30)
			{
				EFMsgInfo ="银行日期与凭证日期的差异不能超过30天，请更正差异天数!" ;
                efLT_CHECK_ACCOUNT_PERIOD.Focus();
                ef_args.buttonStatusHold = true;
			}
			else 
			{
				// A single row of four columns; day_interval is sent as the raw text of
				// efTextBox1, not the parsed number.
				EIInfo inBlockData = new EIInfo();
				inBlockData.SetColName(1 , 1, "company_code");
                inBlockData.SetColName(1, 2, "bank_account_code");
                inBlockData.SetColName(1, 3, "account_perd");
                inBlockData.SetColName(1, 4, "day_interval");
                inBlockData.SetColVal(1, 1, "company_code", this.efCB_COMPANY_CODE.Text);
                inBlockData.SetColVal(1, 1, "bank_account_code", this.efCB_BACK_ACCOUNT_CODE.Text);
                inBlockData.SetColVal(1, 1, "account_perd", this.efLT_CHECK_ACCOUNT_PERIOD.EFEnterText);
                inBlockData.SetColVal(1, 1, "day_interval", this.efTextBox1.Text);
				// acaa31_auto_prf is called only when efRadioButton2 is checked and efTextBox2 is
				// not "11". efTextBox2 is passed to the bank-account dropdown helper, whose query
				// ends with currency_kind. Every other combination calls acaa31_auto_prc.
				if(this.efRadioButton2.Checked == true && !this.efTextBox2.Text.Equals("11"))
                    firstBindError = EITuxedo.CallService("acaa31_auto_prf", inBlockData);
				else
                    firstBindError = EITuxedo.CallService("acaa31_auto_prc", inBlockData);
				// A sqlcode of 0 means success; any other code shows the service message. The
				// QueryForm call that follows only rewrites is_msg, so this EFMsgInfo text stays
				// visible.
				if ( firstBindError.sys_info.sqlcode == 0 ) {
					EFMsgInfo ="银行自动对帐成功！" ;
				}
				
				if ( firstBindError.sys_info.sqlcode != 0  ) {
					EFMsgInfo ="银行自动对帐失败！"+firstBindError.sys_info.msg ;
				}
				//查询对账情况
				QueryForm();
			}
			
		}


		/// <summary>
		/// 手工对账前的预处理
		/// </summary>
		private void FormACAAP24_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
            // Locks the query criteria while rows are being ticked, so the selection and the later
            // reload refer to the same company, account and period.
            efCB_COMPANY_CODE.Enabled = false;
            efcompany_code_cname.Enabled = false;
            efCB_BACK_ACCOUNT_CODE.Enabled = false;
            efbank_name.Enabled = false;
            efLT_CURRENCY_CNAME.Enabled = false;
            efLT_CHECK_ACCOUNT_PERIOD.Enabled = false;
			this.efGrid1.AllowEditing = true;
			this.efGrid2.AllowEditing = true;
		}

		/// <summary>
		/// 因为按确认按钮,所以执行手工对账
		/// </summary>
		private void FormACAAP24_EF_DO_F4(object sender, EF.EF_Args e)
		{
            // Cleared first, so a service flag other than 0 or -1 leaves the message empty.
            EFMsgInfo = "";
			EIInfo inBlockData = new EIInfo();
			EIInfo firstBindError;
			
			// Both grids with at least one choice send a two-block request, efGrid1 first, to
			// acaa31_man_prc. Company-side choices alone go to acaa31_spe_prc with just efGrid2.
			// Any other mix, such as bank-side choices alone or none at all, only sets an error
			// message.
			if(this.efGrid1.EFChoiceCount>=1 && this.efGrid2.EFChoiceCount>=1)
			{
				// AddNewBlock between the two SetBlockVal calls puts efGrid2 in a second block,
				// not on top of efGrid1's data.
				inBlockData.SetBlockVal(this.efGrid1);
				inBlockData.AddNewBlock();
				inBlockData.SetBlockVal(this.efGrid2);
				firstBindError = EITuxedo.CallService("acaa31_man_prc",inBlockData);
				if ( firstBindError.sys_info.flag == 0 ) {
					EFMsgInfo ="银行手工对帐成功" ;
				}
				if ( firstBindError.sys_info.flag == -1 ) {
					EFMsgInfo ="银行手工对帐失败！"+firstBindError.sys_info.msg ;
				}
			}
			else if(this.efGrid1.EFChoiceCount==0 && this.efGrid2.EFChoiceCount>=1)
			{
				inBlockData.SetBlockVal(this.efGrid2);
                firstBindError = EITuxedo.CallService("acaa31_spe_prc", inBlockData);
				if ( firstBindError.sys_info.flag == 0 ) {
					EFMsgInfo ="银行手工对帐成功" ;
				}
				if ( firstBindError.sys_info.flag == -1 ) {
					EFMsgInfo ="银行手工对帐失败！"+firstBindError.sys_info.msg ;
				}
			}
			else
			{
				EFMsgInfo ="选择对帐信息错误!" ;
                
			}

			//查询对账情况
			QueryForm();
				
		}
		/// <summary>
		/// 取消手工对账,重新查询对账情况
		/// </summary>
		private void FormACAAP24_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			// Pending edits are committed before QueryForm clears the rows. The "重新" prefix marks
			// the message as a reload after cancelling, and buttonStatusHold is released.
			if(this.efGrid1.Editor != null)
                this.efGrid1.FinishEditing(true);
			if (this.efGrid2.Editor != null)
                this.efGrid2.FinishEditing(true);
			//查询对账情况
			QueryForm();
			EFMsgInfo="重新"+is_msg;
            ef_args.buttonStatusHold = false;
		}
		/// <summary>
		/// 查询对账情况
		/// </summary>
		private int QueryForm()
		{
            // Unlocks the header controls that the PRE handlers disabled. Grid AllowEditing is not
            // reset here.
            efCB_COMPANY_CODE.Enabled = true;
            efcompany_code_cname.Enabled = true;
            efCB_BACK_ACCOUNT_CODE.Enabled = true;
            efbank_name.Enabled = true;
            efLT_CURRENCY_CNAME.Enabled = true;
            efLT_CHECK_ACCOUNT_PERIOD.Enabled = true;
			EIInfo v_inBlockData = new EIInfo( );
			EIInfo firstBindError;
			EIInfo tempError;
			
			if(this.efGrid1.Editor != null)
                this.efGrid1.FinishEditing(true);
			// Both grids are cut back to the header row, so a failed query shows no rows from an
			// earlier result.
			this.efGrid1.Rows.Count = 1;
			this.efGrid2.Rows.Count = 1;
            is_msg = "";
			
			// One six-column request row is shared by both inquiry services below.
			v_inBlockData.SetColName (1 , 1,"company_code");
			v_inBlockData.SetColName (1 , 2,"bank_account_code");
			v_inBlockData.SetColName (1 , 3,"account_perd");
			v_inBlockData.SetColName (1 , 4,"flag");
			v_inBlockData.SetColName (1 , 5,"check_mode");
			v_inBlockData.SetColName (1 , 6,"currency_kind");
           	
            v_inBlockData.SetColVal(1, 1, "company_code", this.efCB_COMPANY_CODE.Text);
            v_inBlockData.SetColVal(1, 1, "bank_account_code", this.efCB_BACK_ACCOUNT_CODE.Text);
			v_inBlockData.SetColVal(1 , 1, "account_perd", this.efLT_CHECK_ACCOUNT_PERIOD.EFEnterText);
			// Only the exact trimmed text "未对帐" sends flag W; "全部", blank or any other text sends
			// A.
			if(this.efComboBox1.Text.ToString().Trim().CompareTo("未对帐")==0)
                v_inBlockData.SetColVal(1, 1, "flag", "W");
			else
                v_inBlockData.SetColVal(1, 1, "flag", "A");
			if(this.efRadioButton1.Checked==true)
                v_check_mode = "1";
			else
                v_check_mode = "0";
            v_inBlockData.SetColVal(1, 1, "check_mode", this.v_check_mode);
            v_inBlockData.SetColVal(1, 1, "currency_kind", this.efTextBox2.Text);
			//请求服务器端取银行数据
			firstBindError = EITuxedo.CallService("acaa31_inq",v_inBlockData);
			firstBindError.GetBlockVal(this.efGrid1);
			//请求服务器端取单位数据
			tempError = EITuxedo.CallService("acaa32_inq",v_inBlockData);
			tempError.GetBlockVal(this.efGrid2);

			// Fails when either sqlcode is non-zero, unless both are 1403. For example codes 0 and
			// 1403 fail, while 1403 and 1403 fall through. With zero rows on both sides, that case
			// reaches the last branch and reports 0 and 0 with return 0. The failure text uses
			// only the bank-side message and sqlcode.
			if ((firstBindError.sys_info.sqlcode != 0 || tempError.sys_info.sqlcode != 0) && !(firstBindError.sys_info.sqlcode == 1403 && tempError.sys_info.sqlcode == 1403))
			{
				is_msg=firstBindError.sys_info.msg;
				this.is_msg="查询失败!"+firstBindError.sys_info.msg+" sqlcode = "+firstBindError.sys_info.sqlcode.ToString()+" "+firstBindError.sys_info.sqlmes;
				return -1;
			}
			else if(firstBindError.blk_info[0].Row == 0 && tempError.blk_info[0].Row != 0)
			{
				is_msg="查询成功,银行没有未对帐记录！";
				return -1;
			}
			else if(firstBindError.blk_info[0].Row != 0 && tempError.blk_info[0].Row == 0)
			{
				is_msg="查询成功,单位没有未对帐记录！";
				return -1;
			}
			else 
			{
				this.is_msg="查询成功,银行未对帐记录数为"+firstBindError.blk_info[0].Row+",单位未对帐记录数为"+tempError.blk_info[0].Row+"!";
				return 0;
			}
		
		}
		/// <summary>
		/// 帐户代码下动态鼠标事件
		/// </summary>
		private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// The helper receives the account-set SQL, the code combobox and the name text box
			// that goes with it.
			Class1_sm.下拉列表(this.帐套,this.efCB_COMPANY_CODE,this.efcompany_code_cname,sender);
		}

		/// <summary>
		/// 银行帐号代码下动态鼠标事件
		/// </summary>
		private void efComboBox2_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// The query returns account code, account number, bank name, currency name and
			// currency code, in that order. The helper is given the combobox and four target
			// controls, ending with efTextBox2.
			银行帐号="select distinct a.bank_account_code as 帐号代码, a.bank_account as 银行帐号, a.bank_name as 银行名称, b.currency_cname as 币种, b.currency_kind as 币种代码 from tacaamg a , tacaam5 b"+
                " where a.company_code = '" + this.efCB_COMPANY_CODE.Text.ToString().Replace("'", "''") + "' and a.currency_kind = b.currency_kind order by a.bank_account_code";
			Class1_sm.下拉列表(this.银行帐号,this.efCB_BACK_ACCOUNT_CODE,this.efLabelText1,efbank_name,efLT_CURRENCY_CNAME,this.efTextBox2);
		}

		/// <summary>
		/// 当选择手工对账时，管理grid的按键响应
		/// </summary>
		private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Editing is possible only when buttonNow is 3 or 5, and then only in the check_option
			// column. Any other value cancels the edit; a value outside 0 to 11, such as 12, is
			// first reset to 1.
			switch(ef_args.buttonNow)
			{
				case 1:
					e.Cancel=true;
					break;
				case 2:
					e.Cancel=true;
					break;
				case 3:
					if(this.efGrid1.Cols[e.Col].Name == "check_option")
					{
						e.Cancel=false;
					}
					else
					{
						e.Cancel=true;
					}
					break;
				case 5:
					if(this.efGrid1.Cols[e.Col].Name == "check_option")
					{
						e.Cancel=false;
					}
					else
					{
						e.Cancel=true;
					}
					break;
				default:
					if ( ef_args.buttonNow < 0 || ef_args.buttonNow > 11)
						ef_args.buttonNow = 1;
					e.Cancel=true;
					break;
			}

		}


		/// <summary>
		/// 初始默认值(=登陆人所在的公司名称)
		/// </summary>
		private void FormACAAP24_Load(object sender, System.EventArgs e)
		{
			// Sets the defaults: account set through the helper, original-currency mode, a one-day
			// interval and the current month as a six-character yyyyMM period, which fits EFLen 6.
			Class1_sm.初始默认值(this.帐套,this.efCB_COMPANY_CODE,this.efcompany_code_cname,sender);
			this.efRadioButton2.Checked=true;
			this.efTextBox1.Text="1";
			string v_system_date;
			DateTime System_date=System.DateTime.Now;
			v_system_date =System_date.ToString("yyyyMM");
			this.efLT_CHECK_ACCOUNT_PERIOD.EFEnterText =v_system_date;


		}

		/// <summary>
		/// 当选择手工对账时，管理grid的按键响应
		/// </summary>
		private void efGrid2_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Same rule as efGrid1_BeforeEdit, applied to efGrid2: only check_option is editable,
			// and only for buttonNow 3 or 5.
			switch(ef_args.buttonNow)
			{
				case 1:
					e.Cancel=true;
					break;
				case 2:
					e.Cancel=true;
					break;
				case 3:
					if(this.efGrid2.Cols[e.Col].Name == "check_option")
					{
						e.Cancel=false;
					}
					else
					{
						e.Cancel=true;
					}
					break;
				case 5:
					if(this.efGrid2.Cols[e.Col].Name == "check_option")
					{
						e.Cancel=false;
					}
					else
					{
						e.Cancel=true;
					}
					break;
				default:
					if ( ef_args.buttonNow < 0 || ef_args.buttonNow > 11)
						ef_args.buttonNow = 1;
					e.Cancel=true;
					break;
			}

		}

		/// <summary>
		/// 因为按重置按钮,所以重置银行对帐信息
		/// </summary>
		private void FormACAAP24_EF_DO_F5(object sender, EF.EF_Args e)
		{
			EIInfo inBlockData;
			EIInfo firstBindError;
		
			// Runs the same three header checks as F3, but does not set buttonStatusHold and does
			// not check the day interval.
			if(this.efCB_COMPANY_CODE.Text.Trim()=="")
			{
				EFMsgInfo ="请先选择帐套" ;
				efCB_COMPANY_CODE.Focus();
			}
			else if(this.efCB_BACK_ACCOUNT_CODE.Text.Trim()=="")
			{
				EFMsgInfo ="请先选择银行帐号代码" ;
				efCB_BACK_ACCOUNT_CODE.Focus();
			}
			else if(this.efLT_CHECK_ACCOUNT_PERIOD.EFEnterText.Trim()=="")
			{
				EFMsgInfo ="请先选择对帐会计期" ;
				efLT_CHECK_ACCOUNT_PERIOD.Focus();
			}
			else 
			{

				inBlockData = new EIInfo();
				inBlockData.SetColName (1 ,1, "company_code");
				inBlockData.SetColName (1 ,2 ,"bank_account_code");
				inBlockData.SetColName (1 ,3 ,"account_perd");
				inBlockData.SetColVal( 1,1,"company_code", this.efCB_COMPANY_CODE.Text);
                inBlockData.SetColVal(1, 1, "bank_account_code", this.efCB_BACK_ACCOUNT_CODE.Text);
				inBlockData.SetColVal(1,1,"account_perd", this.efLT_CHECK_ACCOUNT_PERIOD.EFEnterText);
                // The reset request carries only company, bank account and period, and the grids
                // are reloaded whatever the result.
                firstBindError = EITuxedo.CallService("acaa31_reset", inBlockData);
				if ( firstBindError.sys_info.sqlcode == 0 ) {
					EFMsgInfo ="银行对帐重置成功" ;
				}
				if ( firstBindError.sys_info.sqlcode != 0  ) {
					EFMsgInfo ="银行对帐重置失败-"+firstBindError.sys_info.msg ;
				}
				QueryForm();
			}
		}

		private void FormACAAP24_EF_CANCEL_DO_F6(object sender, EF.EF_Args e)
		{
			
		}

		/// <summary>
		/// 因为按确认按钮,所以取消银行对帐
		/// </summary>
		private void FormACAAP24_EF_DO_F6(object sender, EF.EF_Args e)
		{
			int v_choice_count=0;
			EIInfo inBlockData  = new EIInfo();
			inBlockData.SetColName (1, 1,"company_code");
			inBlockData.SetColName (1, 2,"bank_account_code");
			inBlockData.SetColName (1, 3,"account_perd");
			inBlockData.SetColName (1, 4,"check_account_seq");
			inBlockData.SetColVal (1, 1,"company_code",this.efCB_COMPANY_CODE.Text);
            inBlockData.SetColVal(1, 1, "bank_account_code", this.efCB_BACK_ACCOUNT_CODE.Text);
			inBlockData.SetColVal (1, 1,"account_perd",this.efLT_CHECK_ACCOUNT_PERIOD.EFEnterText);
			// The total choice count selects the path. Above one, only exactly two choices in
			// efGrid2 go to acaa31_cancel2; for example one choice in each grid shows a message
			// box instead. Zero shows the same box, and exactly one cancels a single row.
			v_choice_count = this.efGrid1.EFChoiceCount + this.efGrid2.EFChoiceCount;
			if(v_choice_count>1)
			{
				if(this.efGrid2.EFChoiceCount==2)
				{
                    // The efGrid2 data goes into a second block after the header row, which is
                    // sent with an empty check_account_seq.
                    inBlockData.AddNewBlock();
					inBlockData.SetBlockVal(this.efGrid2);
					EIInfo firstBindError = EITuxedo.CallService("acaa31_cancel2", inBlockData);
					if ( firstBindError.sys_info.sqlcode == 0 ) {
						EFMsgInfo ="取消对帐成功" ;
					}
					if ( firstBindError.sys_info.sqlcode != 0  ) {
						EFMsgInfo ="取消对帐失败-"+firstBindError.sys_info.msg ;
					}
				}
				else System.Windows.Forms.MessageBox.Show("请选择已经对帐的数据进行取消操作");
			}
			else if(v_choice_count==0)System.Windows.Forms.MessageBox.Show("请选择已经对帐的数据进行取消操作");
			else 
			{
				if(this.efGrid1.EFChoiceCount==1)
				{
					// Starts from the cursor row, then the last row whose check_option reads
					// "True" overrides it, so a ticked row wins over the cursor position.
					int v_row = this.efGrid1.RowSel;
					for (int i = 1; i < this.efGrid1.Rows.Count; i++)
						if (Convert.ToString(this.efGrid1[i, "check_option"]) == "True") v_row = i;
					inBlockData.SetColVal(1, 1,"check_account_seq",this.efGrid1.GetData(v_row,"check_account_seq"));
					// Only flags Y or S may be cancelled. Returning here skips the service call
					// and the reload, so the grids keep their ticks.
					if(this.efGrid1.GetData(v_row,"check_account_flag").ToString()!="Y" && this.efGrid1.GetData(v_row,"check_account_flag").ToString()!="S")
					{
						System.Windows.Forms.MessageBox.Show("请选择已经对帐的数据！");
						return ;
					}
				}
				else 
				{
					int v_row = this.efGrid2.RowSel;
					for (int i = 1; i < this.efGrid2.Rows.Count; i++)
						if (Convert.ToString(this.efGrid2[i, "check_option"]) == "True") v_row = i;
					inBlockData.SetColVal(1, 1,"check_account_seq",this.efGrid2.GetData(v_row,"check_account_seq"));
					if(this.efGrid2.GetData(v_row,"check_account_flag").ToString()!="Y" && this.efGrid2.GetData(v_row,"check_account_flag").ToString()!="S")
					{
						System.Windows.Forms.MessageBox.Show("请选择已经对帐的数据！");
						return ;
					}
				}
				// Single-row cancel: the header row now also carries the check_account_seq of the
				// chosen row.
				EIInfo firstBindError = EITuxedo.CallService("acaa31_cancel", inBlockData);
				if ( firstBindError.sys_info.sqlcode == 0 ) {
					EFMsgInfo ="银行取消对帐成功" ;
				}
				if ( firstBindError.sys_info.sqlcode != 0  ) {
					EFMsgInfo ="银行取消对帐失败-"+firstBindError.sys_info.msg ;
				}
			}
			


			// Reached after every path except the flag-check returns, including the
			// message-box-only paths.
			QueryForm();
		}

		/// <summary>
		/// 取消对账前的预处理
		/// </summary>
		private void FormACAAP24_EF_PRE_DO_F6(object sender, EF.EF_Args e)
		{
           // Same locking as PRE_DO_F4, so the selection used to cancel matches the current query
           // criteria.
           efCB_COMPANY_CODE.Enabled = false;
            efcompany_code_cname.Enabled = false;
            efCB_BACK_ACCOUNT_CODE.Enabled = false;
            efbank_name.Enabled = false;
            efLT_CURRENCY_CNAME.Enabled = false;
            efLT_CHECK_ACCOUNT_PERIOD.Enabled = false;
			this.efGrid1.AllowEditing = true;
			this.efGrid2.AllowEditing = true;
		}

	}
}
