/*
 * Maintains bank statement lines for one company code, bank account code and accounting period.
 * The header combo boxes pick that key, QueryForm loads the matching rows from service
 * acaa31_inq_1 into efGrid1, and the EF button bar drives add (F3), modify (F4) and delete (F5).
 * Each action runs in two steps: a PRE handler locks the header and opens the grid, then a DO
 * handler validates the checked rows and sends the grid plus a header block to acaa31_ins,
 * acaa31_upd or acaa31_del. After a successful save or any cancel, QueryForm reloads the grid and
 * re-enables the header, and is_msg carries its result text into the status line. Opening and
 * closing balances come from acaa33_inq, and the base rate comes from acaam6_inq once a period is
 * picked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace AC
{
	public class FormACAAP21 : EF.EFForm
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
		private EF.EFLabelText efLT_CURRENCY_CNAME;
		private EF.EFComboBox efCB_COMPANY_CODE;
		private EF.EFComboBox efCB_BACK_ACCOUNT_CODE;


		private EF.EFLabel efLabel3;
		private EF.EFTextBox efcompany_code_cname;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFGrid efGrid1;
		private EF.EFLabelText efbank_name;
		private EF.EFLabelText efLabelText1;
		private EF.EFLabel efLabel4;
		private EF.EFTextBox efTextBox1;
		private EF.EFLabel efLabel5;
		private EF.EFTextBox efTextBox2;
		private EF.EFComboBox efComboBox1;
		private EF.EFLabel efLabel6;
		private EF.EFTextBox efTextBox4;
		private EF.EFButtonXP efButtonXP1;
		private EF.EFTextBox efTextBox3;
		private EF.EFLabel efLabel7;

		/// <summary>
		/// Result text of the last QueryForm call: the row count, no rows, or the failure message.
		/// Handlers append it after "重新" in EFMsgInfo.
		/// </summary>
		private string is_msg;
		/// <summary>
		/// SQL text for the company-code drop-down, built once in Init_dysql_str and also passed to
		/// Class1_sm.初始默认值 on load.
		/// </summary>
		public string 帐套;
		/// <summary>
		/// Rebuilt on every bank-account drop-down because it embeds the company code chosen at
		/// that moment.
		/// </summary>
		public string 银行帐号;
		public string 收付款方式;
		/// <summary>
		/// Set to 3 by the add pre-handler and to 4 by the modify pre-handler; efGrid1_KeyPress
		/// appends a row on Enter only while it is 3 or 4.
		/// </summary>
		public int button_flag;

		/// <summary>
		/// 必要的設計工具變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Grid user data and SQL strings are set after InitializeComponent because the grid
		/// columns, including check_option, come from the ColumnInfo resource loaded there. The
		/// grid then starts with only its header row and stays read-only until an F3, F4 or F5
		/// pre-handler enables editing.
		/// </summary>
		public FormACAAP21()
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();
			Init_EFGrid1_UserData();         //網格用的初始化方法
			Init_dysql_str();
			//將FlexGrid的列數改為1
			this.efGrid1.Rows.Count = 1;
			//欄位設為不可編輯
			this.efGrid1.AllowEditing = false;
		}

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// Lays out the header filters in efGroupBox1, the grid in efGroupBox2, and the balance
		/// boxes and balance button below, and wires the EF button-bar events to the handlers in
		/// this class.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP21));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efTextBox3 = new EF.EFTextBox();
			this.efLabel7 = new EF.EFLabel();
			this.efTextBox4 = new EF.EFTextBox();
			this.efComboBox1 = new EF.EFComboBox(this.components);
			this.efLabel6 = new EF.EFLabel();
			this.efLabelText1 = new EF.EFLabelText();
			this.efbank_name = new EF.EFLabelText();
			this.efLabel3 = new EF.EFLabel();
			this.efcompany_code_cname = new EF.EFTextBox();
			this.efLabel1 = new EF.EFLabel();
			this.efLabel2 = new EF.EFLabel();
			this.efLT_CURRENCY_CNAME = new EF.EFLabelText();
			this.efCB_COMPANY_CODE = new EF.EFComboBox(this.components);
			this.efCB_BACK_ACCOUNT_CODE = new EF.EFComboBox(this.components);
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efLabel4 = new EF.EFLabel();
			this.efTextBox1 = new EF.EFTextBox();
			this.efLabel5 = new EF.EFLabel();
			this.efTextBox2 = new EF.EFTextBox();
			this.efButtonXP1 = new EF.EFButtonXP();
			this.efGroupBox1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.efButtonXP1)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efTextBox3);
			this.efGroupBox1.Controls.Add(this.efLabel7);
			this.efGroupBox1.Controls.Add(this.efTextBox4);
			this.efGroupBox1.Controls.Add(this.efComboBox1);
			this.efGroupBox1.Controls.Add(this.efLabel6);
			this.efGroupBox1.Controls.Add(this.efLabelText1);
			this.efGroupBox1.Controls.Add(this.efbank_name);
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.efcompany_code_cname);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efLT_CURRENCY_CNAME);
			this.efGroupBox1.Controls.Add(this.efCB_COMPANY_CODE);
			this.efGroupBox1.Controls.Add(this.efCB_BACK_ACCOUNT_CODE);
			this.efGroupBox1.Location = new System.Drawing.Point(25, 58);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox1.Size = new System.Drawing.Size(944, 94);
			this.efGroupBox1.TabIndex = 12;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询条件";
			// 
			// efTextBox3
			// 
			this.efTextBox3.EFEname = null;
			this.efTextBox3.EFLeaveExpression = ".*";
			this.efTextBox3.EFLen = 32767;
			this.efTextBox3.Location = new System.Drawing.Point(848, 61);
			this.efTextBox3.Name = "efTextBox3";
			this.efTextBox3.Size = new System.Drawing.Size(73, 21);
			this.efTextBox3.TabIndex = 15;
			// 
			// efLabel7
			// 
			this.efLabel7.AutoSize = true;
			this.efLabel7.BackColor = System.Drawing.Color.Transparent;
			this.efLabel7.Location = new System.Drawing.Point(789, 65);
			this.efLabel7.Name = "efLabel7";
			this.efLabel7.Size = new System.Drawing.Size(53, 12);
			this.efLabel7.TabIndex = 14;
			this.efLabel7.Text = "基准汇率";
			// 
			// efTextBox4
			// 
			this.efTextBox4.EFEname = null;
			this.efTextBox4.EFLeaveExpression = ".*";
			this.efTextBox4.EFLen = 32767;
			this.efTextBox4.Location = new System.Drawing.Point(552, 62);
			this.efTextBox4.Name = "efTextBox4";
			this.efTextBox4.Size = new System.Drawing.Size(40, 21);
			this.efTextBox4.TabIndex = 13;
			// 
			// efComboBox1
			// 
			this.efComboBox1.EFCname = "";
			this.efComboBox1.EFDropDown = true;
			this.efComboBox1.FormattingEnabled = true;
			this.efComboBox1.Location = new System.Drawing.Point(680, 61);
			this.efComboBox1.Name = "efComboBox1";
			this.efComboBox1.Size = new System.Drawing.Size(93, 20);
			this.efComboBox1.TabIndex = 12;
			this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent_1);
			// 
			// efLabel6
			// 
			this.efLabel6.AutoSize = true;
			this.efLabel6.BackColor = System.Drawing.Color.Transparent;
			this.efLabel6.Location = new System.Drawing.Point(609, 65);
			this.efLabel6.Name = "efLabel6";
			this.efLabel6.Size = new System.Drawing.Size(65, 12);
			this.efLabel6.TabIndex = 11;
			this.efLabel6.Text = "对帐会计期";
			// 
			// efLabelText1
			// 
			this.efLabelText1.BackColor = System.Drawing.Color.Transparent;
			this.efLabelText1.EFArrange = EF.ArrangeMode.Horizontal;
			this.efLabelText1.EFCname = "银行帐号";
			this.efLabelText1.EFEname = null;
			this.efLabelText1.EFEnterText = "";
			this.efLabelText1.EFLeaveExpression = ".*";
			this.efLabelText1.EFLen = 32767;
			this.efLabelText1.EFType = EF.ValueType.String;
			this.efLabelText1.EFUpperCase = false;
			this.efLabelText1.Location = new System.Drawing.Point(21, 62);
			this.efLabelText1.Name = "efLabelText1";
			this.efLabelText1.Size = new System.Drawing.Size(353, 21);
			this.efLabelText1.TabIndex = 10;
			// 
			// efbank_name
			// 
			this.efbank_name.BackColor = System.Drawing.Color.Transparent;
			this.efbank_name.EFArrange = EF.ArrangeMode.Horizontal;
			this.efbank_name.EFCname = "银行名称";
			this.efbank_name.EFEname = null;
			this.efbank_name.EFEnterText = "";
			this.efbank_name.EFLeaveExpression = ".*";
			this.efbank_name.EFLen = 32767;
			this.efbank_name.EFType = EF.ValueType.String;
			this.efbank_name.EFUpperCase = false;
			this.efbank_name.Location = new System.Drawing.Point(621, 23);
			this.efbank_name.Name = "efbank_name";
			this.efbank_name.Size = new System.Drawing.Size(173, 21);
			this.efbank_name.TabIndex = 9;
			// 
			// efLabel3
			// 
			this.efLabel3.AutoSize = true;
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(135, 27);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(53, 12);
			this.efLabel3.TabIndex = 8;
			this.efLabel3.Text = "帐套名称";
			this.efLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// efcompany_code_cname
			// 
			this.efcompany_code_cname.EFEname = null;
			this.efcompany_code_cname.EFLeaveExpression = ".*";
			this.efcompany_code_cname.EFLen = 32767;
			this.efcompany_code_cname.Location = new System.Drawing.Point(203, 22);
			this.efcompany_code_cname.Name = "efcompany_code_cname";
			this.efcompany_code_cname.Size = new System.Drawing.Size(171, 21);
			this.efcompany_code_cname.TabIndex = 7;
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(401, 23);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(82, 20);
			this.efLabel1.TabIndex = 6;
			this.efLabel1.Text = "银行帐号代码";
			this.efLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(19, 25);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(30, 16);
			this.efLabel2.TabIndex = 5;
			this.efLabel2.Text = "帐套";
			this.efLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// efLT_CURRENCY_CNAME
			// 
			this.efLT_CURRENCY_CNAME.BackColor = System.Drawing.Color.Transparent;
			this.efLT_CURRENCY_CNAME.EFArrange = EF.ArrangeMode.Horizontal;
			this.efLT_CURRENCY_CNAME.EFCname = "币种";
			this.efLT_CURRENCY_CNAME.EFEname = null;
			this.efLT_CURRENCY_CNAME.EFEnterText = "";
			this.efLT_CURRENCY_CNAME.EFLeaveExpression = ".*";
			this.efLT_CURRENCY_CNAME.EFLen = 32767;
			this.efLT_CURRENCY_CNAME.EFType = EF.ValueType.String;
			this.efLT_CURRENCY_CNAME.EFUpperCase = false;
			this.efLT_CURRENCY_CNAME.Location = new System.Drawing.Point(403, 62);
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
			this.efCB_COMPANY_CODE.Location = new System.Drawing.Point(55, 23);
			this.efCB_COMPANY_CODE.Name = "efCB_COMPANY_CODE";
			this.efCB_COMPANY_CODE.Size = new System.Drawing.Size(63, 20);
			this.efCB_COMPANY_CODE.TabIndex = 0;
			this.efCB_COMPANY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
			// 
			// efCB_BACK_ACCOUNT_CODE
			// 
			this.efCB_BACK_ACCOUNT_CODE.EFCname = "";
			this.efCB_BACK_ACCOUNT_CODE.EFDropDown = true;
			this.efCB_BACK_ACCOUNT_CODE.Location = new System.Drawing.Point(490, 23);
			this.efCB_BACK_ACCOUNT_CODE.Name = "efCB_BACK_ACCOUNT_CODE";
			this.efCB_BACK_ACCOUNT_CODE.Size = new System.Drawing.Size(102, 20);
			this.efCB_BACK_ACCOUNT_CODE.TabIndex = 1;
			this.efCB_BACK_ACCOUNT_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox2_EFDropDownEvent);
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.efGrid1);
			this.efGroupBox2.Location = new System.Drawing.Point(25, 170);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox2.Size = new System.Drawing.Size(944, 396);
			this.efGroupBox2.TabIndex = 13;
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
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 8;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 7;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.Location = new System.Drawing.Point(21, 32);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(900, 340);
			this.efGrid1.TabIndex = 14;
			this.efGrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efGrid1_KeyPress);
			this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
			this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
			// 
			// efLabel4
			// 
			this.efLabel4.AutoSize = true;
			this.efLabel4.BackColor = System.Drawing.Color.Transparent;
			this.efLabel4.Location = new System.Drawing.Point(378, 585);
			this.efLabel4.Name = "efLabel4";
			this.efLabel4.Size = new System.Drawing.Size(53, 12);
			this.efLabel4.TabIndex = 14;
			this.efLabel4.Text = "期初余额";
			// 
			// efTextBox1
			// 
			this.efTextBox1.BackColor = System.Drawing.Color.White;
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Enabled = false;
			this.efTextBox1.Location = new System.Drawing.Point(437, 582);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(113, 21);
			this.efTextBox1.TabIndex = 15;
			// 
			// efLabel5
			// 
			this.efLabel5.AutoSize = true;
			this.efLabel5.BackColor = System.Drawing.Color.Transparent;
			this.efLabel5.Location = new System.Drawing.Point(594, 585);
			this.efLabel5.Name = "efLabel5";
			this.efLabel5.Size = new System.Drawing.Size(53, 12);
			this.efLabel5.TabIndex = 16;
			this.efLabel5.Text = "期末余额";
			// 
			// efTextBox2
			// 
			this.efTextBox2.BackColor = System.Drawing.Color.White;
			this.efTextBox2.EFEname = null;
			this.efTextBox2.EFLeaveExpression = ".*";
			this.efTextBox2.EFLen = 32767;
			this.efTextBox2.Enabled = false;
			this.efTextBox2.Location = new System.Drawing.Point(653, 582);
			this.efTextBox2.Name = "efTextBox2";
			this.efTextBox2.Size = new System.Drawing.Size(122, 21);
			this.efTextBox2.TabIndex = 17;
			// 
			// efButtonXP1
			// 
			this.efButtonXP1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efButtonXP1.EnabledEx = false;
			this.efButtonXP1.FnNo = 0;
			this.efButtonXP1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.efButtonXP1.Hint = "";
			this.efButtonXP1.Image = ((System.Drawing.Image)(resources.GetObject("efButtonXP1.Image")));
			this.efButtonXP1.Location = new System.Drawing.Point(814, 582);
			this.efButtonXP1.Name = "efButtonXP1";
			this.efButtonXP1.Size = new System.Drawing.Size(96, 21);
			this.efButtonXP1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.efButtonXP1.TabIndex = 18;
			this.efButtonXP1.TabStop = false;
			this.efButtonXP1.Text = "显示余额";
			this.efButtonXP1.Click += new System.EventHandler(this.efButtonXP1_Click);
			// 
			// FormACAAP21
			// 
			this.ClientSize = new System.Drawing.Size(1016, 734);
			this.Controls.Add(this.efButtonXP1);
			this.Controls.Add(this.efTextBox2);
			this.Controls.Add(this.efLabel5);
			this.Controls.Add(this.efTextBox1);
			this.Controls.Add(this.efLabel4);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormACAAP21";
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP21_EF_DO_F5);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP21_EF_DO_F3);
			this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP21_EF_PRE_DO_F5);
			this.EF_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP21_EF_DO_F6);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP21_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP21_EF_CANCEL_DO_F5);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP21_EF_CANCEL_DO_F3);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP21_EF_DO_F4);
			this.Load += new System.EventHandler(this.FormACAAP21_Load);
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP21_EF_PRE_DO_F4);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP21_EF_CANCEL_DO_F4);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP21_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.Controls.SetChildIndex(this.efLabel4, 0);
			this.Controls.SetChildIndex(this.efTextBox1, 0);
			this.Controls.SetChildIndex(this.efLabel5, 0);
			this.Controls.SetChildIndex(this.efTextBox2, 0);
			this.Controls.SetChildIndex(this.efButtonXP1, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox1.PerformLayout();
			this.efGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.efButtonXP1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// SQL字符串中的单引号转义
		/// </summary>
		private static string SqlQuote(string value)
		{
			// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
			// becomes a''b; null yields an empty string.
			return value == null ? "" : value.Replace("'", "''");
		}

		///<summary>
		/// 相關SQL
		///</summary>
		///<remarks>
		/// 2003/12/01
		///</remarks>
		private void Init_dysql_str ()
		{
			EI.EIInfo tempForm = new EI.EIInfo();

			// The company list is limited to the codes granted to the signed-in user in tacaamk,
			// and the user id passes through SqlQuote before it is placed in the literal.
			帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in "
				+"( select company_code from tacaamk where user_id = '" + SqlQuote(tempForm.sys_info.userid) + "') order by company_code";

			收付款方式 = "select distinct income_pay_fun as 付款方式代码,income_pay_fun_desc as 付款方式说明 from tacapa6";
		}

		/// <summary>
		/// 初始化網格列的UserData
		/// </summary>
		/// <remarks>
		/// 2003/12/01
		/// </remarks>
		private void Init_EFGrid1_UserData()
		{
			// In mode 3, BeforeEdit blocks columns whose UserData is 2; giving check_option the
			// value 1 keeps the selection box editable while adding.
			efGrid1.Cols["check_option"].UserData = 1;
		}

		#region 增加
		private void FormACAAP21_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{
			//把帐套名称重画，设为不可编辑
			efbank_name.Enabled = false;
			efLT_CURRENCY_CNAME.Enabled = false;

			// Marks add mode so that Enter on the last grid row appends another row.
			button_flag = 3;



			// Balances for the chosen company, bank account and period are fetched first; the
			// reply also tells whether a balance record exists at all.
			EI.EIInfo tempForm = new EI.EIInfo();
			tempForm.SetColName(1, 1, "company_code");
			tempForm.SetColName(1, 2, "bank_account_code");
			tempForm.SetColName(1, 3, "account_perd");
			tempForm.SetColVal(1, 1, "company_code", efCB_COMPANY_CODE.Text);
			tempForm.SetColVal(1, 1, "bank_account_code", efCB_BACK_ACCOUNT_CODE.Text);
			tempForm.SetColVal(1, 1, "account_perd", efComboBox1.Text);

			EI.EIInfo tempForm21 = EI.EITuxedo.CallService("acaa33_inq", tempForm);
			efTextBox1.Text = tempForm21.GetColVal(1, 1, "start_balance");
			efTextBox2.Text = tempForm21.GetColVal(1, 1, "end_balance");
			// With no balance row the form does not enter add mode; it sends the user to ACAAP22
			// with the eight header values in this array's order.
			if (tempForm21.blk_info[0].Row==0)
			{				
				System.Windows.Forms.MessageBox.Show("请先输入" +  efcompany_code_cname.Text + "帐套下" + efLabelText1.EFEnterText + "帐号的期初和期末余额(银行余额信息录入画面)!");

				string [] temp = { efCB_COMPANY_CODE.Text,efcompany_code_cname.Text,efCB_BACK_ACCOUNT_CODE.Text,efbank_name.EFEnterText, 
									 efLabelText1.EFEnterText,
					efLT_CURRENCY_CNAME.EFEnterText,efComboBox1.Text,efTextBox4.Text};
				EFCallForm("ACAAP22",temp);

			}
			else
			{
				// A new row is appended, pre-checked so that efGrid1_Check and the save include
				// it, and dated today as yyyyMMdd.
				efGrid1.EFAllowMenuNew = true;
				efGrid1.EFRows++;
				efGrid1[efGrid1.EFRows - 1, "check_option"] = true;

				// Today as the 8 digits yyyyMMdd that efGrid1_Check expects.
				String E = System.DateTime.Now.ToString("yyyyMMdd");
				efGrid1[efGrid1.EFRows - 1, "bank_date"] = E;
				this.efGrid1.AllowEditing = true;
			}
			
		}
		#endregion

		#region 修改
		/// <summary>
		/// Unlike add, modify locks every header control, so the key sent in block 2 matches the
		/// rows loaded by the last query; QueryForm unlocks them again.
		/// </summary>
		private void FormACAAP21_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			efCB_COMPANY_CODE.Enabled = false;
			//把帐套名称重画，设为不可编辑
			efcompany_code_cname.Enabled = false;
			efCB_BACK_ACCOUNT_CODE.Enabled = false;
			efbank_name.Enabled = false;
			efLT_CURRENCY_CNAME.Enabled = false;

			efComboBox1.Enabled = false ;
			button_flag = 4;
			this.efGrid1.AllowEditing = true;

			
		}
		#endregion

		#region 删除
		/// <summary>
		/// Applies the same header lock as modify and opens the grid so rows can be checked for
		/// deletion.
		/// </summary>
		private void FormACAAP21_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			efCB_COMPANY_CODE.Enabled = false;
			//把帐套名称重画，设为不可编辑
			efcompany_code_cname.Enabled = false;
			efCB_BACK_ACCOUNT_CODE.Enabled = false;
			efbank_name.Enabled = false;
			efLT_CURRENCY_CNAME.Enabled = false;
			efComboBox1.Enabled = false ;

			this.efGrid1.AllowEditing = true;
			

		}
		#endregion

		#region 查询
		/// <summary>
		/// Refreshes the two balance boxes from acaa33_inq before reloading the grid for the same
		/// key.
		/// </summary>
		private void FormACAAP21_EF_DO_F2(object sender, EF.EF_Args e)
		{

			EI.EIInfo tempForm = new EI.EIInfo();
			tempForm.SetColName(1, 1, "company_code");
			tempForm.SetColName(1, 2, "bank_account_code");
			tempForm.SetColName(1, 3, "account_perd");
			tempForm.SetColVal(1, 1, "company_code", efCB_COMPANY_CODE.Text);
			tempForm.SetColVal(1, 1, "bank_account_code", efCB_BACK_ACCOUNT_CODE.Text);
			tempForm.SetColVal(1, 1, "account_perd", efComboBox1.Text);

			EI.EIInfo tempForm21 = EI.EITuxedo.CallService("acaa33_inq", tempForm);
			efTextBox1.Text = tempForm21.GetColVal(1, 1, "start_balance");
			efTextBox2.Text = tempForm21.GetColVal(1, 1, "end_balance");
			QueryForm();
			this.EFMsgInfo = is_msg;
		}
		#endregion

		#region 新增
		/// <summary>
		/// Checks run in this order: at least one checked row, a company code, a bank account code,
		/// then the row contents. Any failure sets buttonStatusHold so the form stays in add mode.
		/// </summary>
		private void FormACAAP21_EF_DO_F3(object sender, EF.EF_Args e)
		{
			//先清空信息栏中的信息
			this.EFMsgInfo = "";

			this.efGrid1.AllowEditing = true;

			//声明数据缓冲区
			EI.EIInfo in_tempform;
			EI.EIInfo out_tempform;
			//判断是否已选择
			if (efGrid1.EFChoiceCount == 0)
			{
				this.EFMsgInfo = ("操作前请先选择记录！");
				this.ef_args.buttonStatusHold = true;
			}
			else if(efCB_COMPANY_CODE.Text.Trim() == "")
			{
				this.EFMsgInfo = ("请先选择帐套");
				this.efCB_COMPANY_CODE.Focus();
				this.ef_args.buttonStatusHold = true;
			}
			else if(efCB_BACK_ACCOUNT_CODE.Text.Trim()=="")
			{
				this.EFMsgInfo = ("请先选择银行帐号代码");
				this.efCB_BACK_ACCOUNT_CODE.Focus();
				this.ef_args.buttonStatusHold = true;
			}	
			else
			{
				if (efGrid1_Check() == false)
				{
					//检查
					ef_args.buttonStatusHold = true;
					return;
				}
				//创建新的数据缓冲区实体
				in_tempform = new EI.EIInfo();

				//往数据缓冲区中写数据
				in_tempform.SetBlockVal(efGrid1);
				// Block 1 carries the grid rows. Block 2 is a single header row holding the key,
				// the base rate from efTextBox3 and the currency kind from efTextBox4.
				in_tempform.AddNewBlock();
				in_tempform.SetColName(2, 1, "company_code");
				in_tempform.SetColName(2, 2, "bank_account_code");
				in_tempform.SetColName(2, 3, "account_perd");
				in_tempform.SetColName(2, 4, "crrn_rate"); 
				in_tempform.SetColName(2, 5, "currency_kind");
				in_tempform.SetColVal(2, 1, "company_code", efCB_COMPANY_CODE.Text);
				in_tempform.SetColVal(2, 1, "bank_account_code", efCB_BACK_ACCOUNT_CODE.Text);
				in_tempform.SetColVal(2, 1, "account_perd", efComboBox1.Text);
				in_tempform.SetColVal(2, 1, "crrn_rate", efTextBox3.Text);
				in_tempform.SetColVal(2, 1, "currency_kind", efTextBox4.Text);

				//调用服务
				out_tempform = EI.EITuxedo.CallService("acaa31_ins", in_tempform);

				//显示交易信息状态
				if (out_tempform.sys_info.sqlcode == 0)
				{
					this.EFMsgInfo = ("新增成功！");
				}
				else
				{
					// sqlcode -1 is reported as a uniqueness violation and any other nonzero code
					// as a plain failure; both return before the reload, so the entered rows stay
					// on screen.
					if (out_tempform.sys_info.sqlcode == -1)
					{	
						this.EFMsgInfo = ("新增失败！违反唯一性原则！");
						this.ef_args.buttonStatusHold = true;
						return ;
					}
					else
					{	
						this.EFMsgInfo = ("新增失败！") ;
						this.ef_args.buttonStatusHold = true;
						return ;
					}
				}
				//根据交易信息状态来定按钮的状态
				ef_args.buttonStatusHold = false;

				// Turning off new-row creation ends add mode before the reload replaces the grid
				// contents.
				efGrid1.EFAllowMenuNew = false;

				//重新查询(调用公共方法:重查FORM)
				QueryForm();

				this.EFMsgInfo = this.EFMsgInfo + " 重新" + this.is_msg;	
			}
		}

		#endregion

		#region 修改

		private void FormACAAP21_EF_DO_F4(object sender, EF.EF_Args e)
		{
			this.EFMsgInfo = "";

			//声明数据缓冲区
			EI.EIInfo in_tempform;
			EI.EIInfo out_tempform;
			//判断是否已选择
			if (efGrid1.EFChoiceCount == 0)
			{
				this.EFMsgInfo = ("操作前请先选择记录！");   				
				this.ef_args.buttonStatusHold = true;      
			}
			else
			{
				// Modify skips the company and bank account checks because the pre-handler locked
				// those controls on the values last queried.
				if (efGrid1_Check()==false)
				{
					//检查
					ef_args.buttonStatusHold = true;
					return;
				}
				//创建新的数据缓冲区实体
				in_tempform = new EI.EIInfo();

				//往数据缓冲区中写数据
				in_tempform.SetBlockVal(efGrid1);
				in_tempform.AddNewBlock();
				in_tempform.SetColName(2, 1, "company_code");
				in_tempform.SetColName(2, 2, "bank_account_code");
				in_tempform.SetColName(2, 3, "account_perd");
				in_tempform.SetColName(2, 4, "crrn_rate"); 
				in_tempform.SetColName(2, 5, "currency_kind");
				in_tempform.SetColVal(2, 1, "company_code", efCB_COMPANY_CODE.Text);
				in_tempform.SetColVal(2, 1, "bank_account_code", efCB_BACK_ACCOUNT_CODE.Text);
				in_tempform.SetColVal(2, 1, "account_perd", efComboBox1.Text);
				in_tempform.SetColVal(2, 1, "crrn_rate", efTextBox3.Text);
				in_tempform.SetColVal(2, 1, "currency_kind", efTextBox4.Text);

				//调用服务
				out_tempform = EI.EITuxedo.CallService("acaa31_upd", in_tempform);

				//显示交易信息状态
				if (out_tempform.sys_info.sqlcode == 0)
				{
					this.EFMsgInfo = ("修改成功！");
				}
				else
				{
					if (out_tempform.sys_info.sqlcode==-1)
					{	
						this.EFMsgInfo = ("修改失败！" + "主键重复！");
						this.ef_args.buttonStatusHold = true;
						return ;
					}
					else
					{	
						this.EFMsgInfo = ("修改失败！") ;
						this.ef_args.buttonStatusHold = true;
						return ;
					}					
				}
				//根据交易信息状态来定按钮的状态
				ef_args.buttonStatusHold = false;

				//重新查询(调用公共方法:重查FORM)
				QueryForm();

				// Rebuilds the message from a fixed success text plus the query result, replacing
				// the one set above.
				this.EFMsgInfo = "修改成功！ 重新" + this.is_msg;
			}
		}
		#endregion

		#region 删除

		private void FormACAAP21_EF_DO_F5(object sender, EF.EF_Args e)
		{
			this.EFMsgInfo = "";

			//声明数据缓冲区
			EI.EIInfo in_tempform;
			EI.EIInfo out_tempform;

			EI.EIInfo.eiinfo_sys sys_in;
			//判断是否已选择
			if (efGrid1.EFChoiceCount == 0)
			{
				this.EFMsgInfo = ("操作前请先选择记录！");   				
				this.ef_args.buttonStatusHold = true;      
			}
			else
			{
				//创建新的数据缓冲区实体
				in_tempform = new EI.EIInfo();
				sys_in = new EI.EIInfo.eiinfo_sys();

				//往数据缓冲区中写数据
				in_tempform.SetBlockVal(efGrid1);
				// Delete sends only the three key columns in block 2 and does not run
				// efGrid1_Check. Every nonzero sqlcode gives the same failure message.
				in_tempform.AddNewBlock();
				in_tempform.SetColName(2, 1, "company_code");
				in_tempform.SetColName(2, 2, "bank_account_code");
				in_tempform.SetColName(2, 3, "account_perd");
			
				in_tempform.SetColVal(2, 1, "company_code", efCB_COMPANY_CODE.Text);
				in_tempform.SetColVal(2, 1, "bank_account_code", efCB_BACK_ACCOUNT_CODE.Text);
				in_tempform.SetColVal(2, 1, "account_perd", efComboBox1.Text);

				//调用服务
				out_tempform = EI.EITuxedo.CallService("acaa31_del", in_tempform);

				//显示交易信息状态
				if (out_tempform.sys_info.sqlcode == 0)
				{
					this.EFMsgInfo = ("删除成功！");
				}
				else //在数据库中做了级联删除这里不再验证
				{
					this.EFMsgInfo = ("删除失败！请重新选择记录！");
					ef_args.buttonStatusHold = true; 
					return;
				}
				//根据交易信息状态来定按钮的状态
				ef_args.buttonStatusHold = false;
				//重新查询(调用公共方法:重查FORM)
				QueryForm();

				this.EFMsgInfo = this.EFMsgInfo + " 重新" + this.is_msg;
			}
		}
		#endregion

		#region 增加按钮取消时方法
		/// <summary>
		/// 增加取消 
		/// </summary>
		private void FormACAAP21_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)//增加取消
		{
			// FinishEditing(true) drops any open cell edit before the reload; the header controls
			// are re-enabled inside QueryForm.
			if (efGrid1.Editor != null)
				efGrid1.FinishEditing(true);
			ef_args.buttonStatusHold = false;
			//按取消后，禁止按回车加行
			efGrid1.EFAllowMenuNew = false;

			QueryForm();

			this.EFMsgInfo = "重新" + this.is_msg;
		}
		#endregion

		#region 修改按钮取消时方法

		private void FormACAAP21_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{			
			//结束网格编辑状态
			if (efGrid1.Editor != null)
				efGrid1.FinishEditing(true);
			//重新查询
			QueryForm();
			this.EFMsgInfo = "重新" + this.is_msg;
			ef_args.buttonStatusHold = false;
		}

		#endregion

		#region 删除按钮取消时方法
		/// <summary>
		/// 删除取消 
		/// </summary>
		private void FormACAAP21_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			//结束网格编辑状态
			if (efGrid1.Editor != null)
				efGrid1.FinishEditing(true);
			//重新查询
			QueryForm();
			this.EFMsgInfo = "重新" + this.is_msg;
			ef_args.buttonStatusHold = false;
		}
		#endregion

		/// <summary>
		/// Re-enables the header controls, clears the grid to its header row and asks acaa31_inq_1
		/// for the rows of the current key. Returns 0 when rows came back, and -1 on a service
		/// error or an empty result, with is_msg saying which.
		/// </summary>
		private int QueryForm()
		{
			efCB_COMPANY_CODE.Enabled = true;
			efcompany_code_cname.Enabled = true;
			efCB_BACK_ACCOUNT_CODE.Enabled = true;
			efbank_name.Enabled = true;
			efLT_CURRENCY_CNAME.Enabled = true;
			efComboBox1.Enabled = true;

			EI.EIInfo in_form;
			EI.EIInfo out_form;

			if (efGrid1.Editor != null)
				efGrid1.FinishEditing(true);
			efGrid1.Rows.Count = 1;
			is_msg = "";

			in_form = new EI.EIInfo();
			in_form.SetColName(1, 1, "company_code");
			in_form.SetColName(1, 2, "bank_account_code");
			in_form.SetColName(1, 3, "account_perd");
			in_form.SetColName(1, 4, "flag");
			in_form.SetColName(1, 5, "currency_kind");
			in_form.SetColVal(1, 1, "company_code", efCB_COMPANY_CODE.Text);
			in_form.SetColVal(1, 1, "bank_account_code", efCB_BACK_ACCOUNT_CODE.Text);
			in_form.SetColVal(1, 1, "account_perd", efComboBox1.Text);
			// flag is always "A" here; currency_kind is the code the bank-account drop-down placed
			// in efTextBox4.
			in_form.SetColVal(1, 1, "flag", "A");
			in_form.SetColVal(1, 1, "currency_kind", efTextBox4.Text);

			out_form = EI.EITuxedo.CallService("acaa31_inq_1", in_form);

			// The grid is filled from the reply before sqlcode is checked.
			out_form.GetBlockVal(efGrid1);
			if (out_form.sys_info.sqlcode != 0)
			{
				is_msg = out_form.sys_info.msg;
				is_msg = "查询失败!" + out_form.sys_info.msg;
				return -1;
			}
			// For example, three returned rows give is_msg "查询成功,总行数为3！".
			if (out_form.blk_info[0].Row == 0)
			{
				is_msg = "查询成功,没有查询到记录！";
				return -1;
			}

			is_msg = "查询成功,总行数为" + out_form.blk_info[0].Row + "！";
			return 0;
		}
		#region 检查数日期是否有效

		/// <summary>
		/// 检查日期正确性
		/// </summary>
		/// <returns>true or false</returns>
		private bool efGrid1_Check()
		{
			// Scans every non-node data row but validates only rows whose check_option is true.
			// The first bad cell is selected and described in EFMsgInfo, and the method returns
			// false.
			int i = this.efGrid1.Rows.Fixed;
			int j = 0;
			string tempDateStr;
			string sd;

			try
			{
				for (; i <= this.efGrid1.Rows.Count - 1; i++)
				{ 
					//判断是否有选中的行
					if (!this.efGrid1.Rows[i].IsNode)
					{
						// An empty check box is written back as false so that the bool cast below
						// cannot fail on null.
						if (this.efGrid1[i, "check_option"] == null)
							this.efGrid1[i, "check_option"] = false;
						if ((bool)this.efGrid1.GetData(i, "check_option"))
						{
							// The column loop starts one past the fixed columns; only bank_date,
							// debit_amt and credit_amt have rules.
							for (j = this.efGrid1.Cols.Fixed + 1; j <= this.efGrid1.Cols.Count - 1; j++)
							{
								switch (this.efGrid1.Cols[j].Name)
								{
									//检查相关字段的格式
									case "bank_date":
										try
										{
											tempDateStr = this.efGrid1.GetDataDisplay(i, j).Trim();
											// A date must be empty or exactly 8 characters; any
											// other length raises FormatException, which reaches
											// the catch that reports the cell.
											if (this.efGrid1.GetDataDisplay(i, j).Trim().Length == 8 ||this.efGrid1.GetDataDisplay(i, j).Trim().Length == 0)
											{
											}
											else
											{
												throw new FormatException();
											}

											// An empty date passes; the other rows are still checked.
											if (tempDateStr.Length == 0) break;
											// Eight characters in yyyyMMdd form are rewritten as
											// yyyy-MM-dd for DateTime.Parse, so a month above 12
											// or a day past the month's end throws
											// FormatException.
											sd = tempDateStr.Substring(0, 4) + "-" + tempDateStr.Substring(4, 2)  + "-" + tempDateStr.Substring(6, 2);
											System.DateTime.Parse(sd);
										}
										catch (FormatException)
										{
											this.efGrid1.Select(i, j, true);
											this.EFMsgInfo = "年月格式不对，请修正！";
											return false;
										}
										break;

									//检查相关字段的长度
									case "debit_amt":
										{
											// Amounts are limited by their displayed text length:
											// 15 characters such as 123456789012.34 pass, while 16
											// fail.
											if (this.efGrid1.GetDataDisplay(i, j).Trim().Length <= 15)
											{
												break;
											}
											else
											{
												this.efGrid1.Select(i, j, true);
												this.EFMsgInfo = "借方发生金额不可超过15位,请修正!";
												return false;
											}
										}
									case "credit_amt":
										{
											if (this.efGrid1.GetDataDisplay(i, j).Trim().Length <= 15)
											{
												break;
											}
											else
											{
												this.efGrid1.Select(i, j, true);
												this.EFMsgInfo = "贷方发生金额不可超过15位,请修正!";
												return false;
											}
										}
								}
							}
						}
					}
				}
			}
			catch
			{}
			// Exceptions other than FormatException land in the outer catch, and the method still
			// returns true.
			this.ef_args.buttonStatusHold = false;

			return true;
		}

		#endregion
		#region 下拉菜单

		/// <summary>
		/// 下拉菜单(帐套代码联动公司名称)
		/// </summary>
		private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
		{
			Class1_sm.下拉列表(帐套, this.efCB_COMPANY_CODE, this.efcompany_code_cname, sender);
		}

		/// <summary>
		/// 下拉菜单(银行帐号联动银行名称、币种)
		/// </summary>
		private void efComboBox2_EFDropDownEvent(object sender, EventArgs e)
		{
			银行帐号 = "select distinct a.bank_account_code as 帐号代码, a.bank_account as 银行帐号, a.bank_name as 银行名称,b.currency_cname as 币种, b.currency_kind as 币种代码 from tacaamg a , tacaam5 b where a.company_code = '"+
				SqlQuote(this.efCB_COMPANY_CODE.Text.ToString())+"' and a.currency_kind = b.currency_kind order by a.bank_account_code ";
			Class1_sm.下拉列表(银行帐号,efCB_BACK_ACCOUNT_CODE,efLabelText1,efbank_name,efLT_CURRENCY_CNAME,efTextBox4);

		}
		#endregion

		#region 鼠标事件

		/// <summary>
		/// Edit permission per cell follows ef_args.buttonNow. Modes 1 and 4 allow only the check
		/// box, mode 2 allows every column, mode 3 allows any column whose UserData is not 2, and
		/// any other value blocks editing.
		/// </summary>
		private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			switch (ef_args.buttonNow)
			{
				case 1:					
					if (this.efGrid1.Cols[e.Col].Name == "check_option")
					{
						e.Cancel = false;
					}
					else
					{
						e.Cancel = true;
					}
					break;
				case 2:					
					e.Cancel = false;
				break;
				case 3:		
					if (System.Convert.ToInt32(this.efGrid1.Cols[e.Col].UserData) == 2)
					{
						e.Cancel = true;
					}
					else
					{
						e.Cancel = false;
					}
					break;
				case 4: 
					if (this.efGrid1.Cols[e.Col].Name == "check_option")
					{
						e.Cancel = false;
					}
					else
					{
						e.Cancel = true;
					}
				break;	
				default :
					// Values below 0 or above 11 are reset to 1 and are also blocked.
					if ((ef_args.buttonNow < 0) || (ef_args.buttonNow > 11))
						ef_args.buttonNow = 1;
					e.Cancel = true;
					break;
			}		
		}


		#endregion

		#region 初始化画面
		/// <summary>
		/// Fills the company code default through Class1_sm using the 帐套 SQL, and shows zero
		/// balances until a query or add loads real ones.
		/// </summary>
		private void FormACAAP21_Load(object sender, System.EventArgs e)
		{
			Class1_sm.初始默认值(this.帐套,this.efCB_COMPANY_CODE, this.efcompany_code_cname, sender);

			//基本信息栏初始值的设定
			efTextBox1.Text = "0";
			efTextBox2.Text = "0";
		}
		#endregion
		#region 设置列的值
		/// <summary>
		/// Writes str into col_name for each row whose check box reads "True"; the loop starts at
		/// row 0, the header row.
		/// </summary>
		private void Copy_Cell(EF.EFGrid Grid1,string col_name,string str)
		{
			for(int i=0;i<Grid1.Rows.Count;i++)
			{
				if(Grid1[i,"check_option"].ToString().Equals("True"))
				{
				Grid1[i,col_name]=str;
				}
			}
		}
		#endregion 
		#region F6项暂不提供服务
		/// <summary>
		/// F6 is wired to this handler, which does nothing.
		/// </summary>
		private void FormACAAP21_EF_DO_F6(object sender, EF.EF_Args e)
		{
		}
		#endregion
		#region 网格中的回车事件
		/// <summary>
		/// Enter on the bank_check_seq_no column moves to the first column of the next row; on the
		/// last row it appends a checked row while in add or modify mode. Enter on any other column
		/// moves one column right.
		/// </summary>
		private void efGrid1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string bank_date;
			if (e.KeyChar == 13)			//回车键
			{
				if (this.efGrid1.Cols[this.efGrid1.Col].Name == "bank_check_seq_no")
				{
					//判断是否为最后一行 
					if (this.efGrid1.Row < (this.efGrid1.EFRows - 1))
					{
						//不是最后一行将光标定位到下一行的第一列
						this.efGrid1.Select(this.efGrid1.Row + 1, 0);
						this.efGrid1.Focus();
					}
					else
					{
						if (button_flag == 3 || button_flag == 4)
						{
							//是最后一行，增加一行
							this.efGrid1.EFRows++;
							bank_date = " ";
							// The first data row (EFRows becomes 2) gets today's date. Later rows
							// copy bank_date from the row above, so a batch of lines keeps one
							// date unless it is changed.
							if (this.efGrid1.EFRows == 2)
							{
								// Same date as the add handler; only the first new row gets
								// today, later rows copy the date of the row above.
								bank_date = System.DateTime.Now.ToString("yyyyMMdd");
							}
							else
							{
								bank_date = this.efGrid1[this.efGrid1.EFRows - 2, "bank_date"].ToString();
							}
							this.efGrid1[this.efGrid1.EFRows - 1, "bank_date"] = bank_date;
							this.efGrid1[this.efGrid1.EFRows - 1, "check_option"] = true;	
							this.efGrid1.Focus();
							//将光标定位到刚新增的那行
						
							//光标应该到日期的位置，而不是银行对帐单编号的位置
							this.efGrid1.Select(this.efGrid1.EFRows - 1, 2);
						}
					}
				}
				else
				{
					// Moves one column to the right of the current selection.
					this.efGrid1.Select(this.efGrid1.RowSel, this.efGrid1.ColSel + 1);
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Loads the period list for the chosen company and the current calendar year. Then, if a
		/// bank account and a period are set, it fetches start_rate for that currency and period
		/// into efTextBox3, the base rate sent with add and modify.
		/// </summary>
		private void efComboBox1_EFDropDownEvent_1(object sender, System.EventArgs e)
		{
			string SQL;
			//产生sql
			SQL = "select account_perd as 会计期, account_perd_status as 会计期状态 from tacaam8 where company_code = '" + SqlQuote(efCB_COMPANY_CODE.Text) + "' and account_year = '" + System.DateTime.Now.Year.ToString() + "' order by account_perd";
			Class1_sm.下拉列表(SQL, this.efComboBox1);

			EI.EIInfo tempform;
			tempform = new EI.EIInfo();
			// efTextBox4 holds the currency code filled by the bank-account drop-down, so an empty
			// value means no account was picked. The prompts appear after the period list has
			// already been filled.
			if (efTextBox4.Text.Equals(""))
			{
				System.Windows.Forms.MessageBox.Show("请选择银行账号");
			}
			else if (efComboBox1.Text.Equals(""))
			{
				System.Windows.Forms.MessageBox.Show("请选择会计期");
			}
			else
			{
				tempform.SetColName(1, 1, "company_code");
				tempform.SetColVal(1, 1, "company_code", efCB_COMPANY_CODE.Text);
				tempform.SetColName(1, 2, "currency_kind");
				tempform.SetColVal(1, 1, "currency_kind", efTextBox4.Text);
				tempform.SetColName(1, 3, "account_perd");
				tempform.SetColVal(1, 1, "account_perd", efComboBox1.Text);
				EI.EIInfo tempform1 = EI.EITuxedo.CallService("acaam6_inq", tempform);
				efTextBox3.Text = tempform1.GetColVal(1, 1, "start_rate");

			}


		}

		/// <summary>
		/// Computes a running balance over the checked rows from top to bottom. It starts at the
		/// opening balance in efTextBox1, subtracts debit_amt and adds credit_amt for each row, and
		/// writes the result to bank_balance.
		/// </summary>
		private void efButtonXP1_Click(object sender, System.EventArgs e)
		{
			int i=1;
			double tb=0;
			//获得期初余额
			if(efTextBox1.Text != "" && efTextBox1.Text != " ")
				tb = System.Convert.ToDouble(efTextBox1.Text);
			//期初余额+同一个方向的发生额
			for (;i<efGrid1.Rows.Count;i++)
			{
				if(this.efGrid1.GetData(i,"check_option").ToString().Equals("True"))
				{
					// Example: an opening balance of 1000 and a row with debit 200 and credit 50
					// give 850; a next row with debit 0 and credit 100 gives 950.
					tb = tb - System.Convert.ToDouble(this.efGrid1.GetData(i,"debit_amt")) +
						  System.Convert.ToDouble(this.efGrid1.GetData(i,"credit_amt"));
					//设置账户余额
					this.efGrid1.SetData(i,"bank_balance",tb);
				}

			}
		}

		/// <summary>
		/// In mode 1 a click opens the grid for editing so the check box can be ticked; every
		/// checked row then gets the Cornsilk style.
		/// </summary>
		private void efGrid1_Click(object sender, System.EventArgs e)
		{
			int i;
			if (ef_args.buttonNow == 1)
				efGrid1.AllowEditing = true;
			for (i=1;i<efGrid1.Rows.Count;i++)
			{
				
				if (efGrid1[i,"check_option"].ToString().Trim().Equals("True"))
				{
					//选中行的背景色
					this.efGrid1.Styles.Add("Collected1");
					// The named style is added on each pass and its back colour set before it is
					// assigned to the row.
					this.efGrid1.Styles["Collected1"].BackColor = Color.Cornsilk;
					this.efGrid1.Rows[i].Style = this.efGrid1.Styles["Collected1"] ;
				}
			}
		}
	}
}
