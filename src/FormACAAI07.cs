/*
 * Shows one accounting voucher read-only: its header fields, its detail lines in a grid, and debit
 * and credit totals, all fetched from backend services. The F2 (exact lookup), F7 (page up) and F8
 * (page down) keys, and being opened from another form, all lead into p_query_record with a
 * direction flag of 0, 1 or 2. That method sends company, period and voucher number to
 * "acaai07_inq". It fills the header controls from block 0 of the reply and the grid from block 1,
 * then sums the detail amounts. The drop-down events build SQL from the company code and pass it
 * to Class1_sm helpers, and the en-US format in nfi is shared by all amount display.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using EF;
using EI;

namespace AC
{
	/// <summary>
	/// ACAAI07 的摘要说明。
	/// </summary>
	public class FormACAAI07 : EFForm
	{
		private EF.EFGroupBox efGroupBox3;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFLabel efLabel5;
		private EF.EFLabel efLabel6;
		private EF.EFLabel efLabel10;
		private EF.EFLabel efLabel16;
		private EF.EFLabel efLabel14;
		private EF.EFLabel efLabel12;
		private EF.EFLabel efLabel3;
		private EF.EFLabel efL_CHARGE_MEMBER;
		private EF.EFLabel efL_CHECK_MEMB;
		private EF.EFLabel efL_POSTING_MEMB;
		private EF.EFLabel efL_INPUT_VOUCHER;
		private EF.EFLabel efL_PAY_MEMB;
		private EF.EFLabelText efLT_DEBIT_AMOUNT;
		private EF.EFLabelText efLT_CREDIT_AMOUNT;
		private EF.EFLabelText efLT_VOUCHER_DATE;
		private EF.EFLabelText efLT_VOUCHER_NO;
		private EF.EFLabelText efLT_VOUCHER_AFFIX_NUM;
		private EF.EFLabelText efLT_SYSTEM_ID;
		private EF.EFCheckBox efCheckBox1;
		private EF.EFComboBox efCB_ACCOUNT_PERIOD;
		private EF.EFGrid efGrid1;
		private EF.EFTextBox efTextBox9;
		private EF.EFComboBox efCB_COMPANY_CODE;
		private EF.EFLabelText efCB_VCHR_STATUS_DESC;
		private EF.EFTextBox efCOMPANY_CNAME; 
		private EF.EFLabel 凭证状态;
		private EF.EFLabelText efLT_VOUCHER_STATUS;
		private EF.EFTextBox efTextBox1;
		private EF.EFLabel efLabel1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Preparer shown in efL_INPUT_VOUCHER; refilled from every header row, falling back to the
		/// input_voucher_id column when input_voucher is empty or a single space.
		/// </summary>
		string is_input_voucher_id="";

		string[] t_crrn_rate = new string[100];

      //定义数字格式化类，用来把数字格式化为财务格式（由逗号分割符）

      System.Globalization.NumberFormatInfo nfi = new System.Globalization.CultureInfo("en-US",false).NumberFormat;

      public FormACAAI07()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAI07));
			this.efLT_SYSTEM_ID = new EF.EFLabelText();
			this.efCheckBox1 = new EF.EFCheckBox();
			this.efGroupBox3 = new EF.EFGroupBox(this.components);
			this.efLT_CREDIT_AMOUNT = new EF.EFLabelText();
			this.efLT_DEBIT_AMOUNT = new EF.EFLabelText();
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efLabel10 = new EF.EFLabel();
			this.efL_CHARGE_MEMBER = new EF.EFLabel();
			this.efLabel16 = new EF.EFLabel();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.凭证状态 = new EF.EFLabel();
			this.efLT_VOUCHER_STATUS = new EF.EFLabelText();
			this.efCOMPANY_CNAME = new EF.EFTextBox();
			this.efCB_VCHR_STATUS_DESC = new EF.EFLabelText();
			this.efCB_COMPANY_CODE = new EF.EFComboBox(this.components);
			this.efTextBox9 = new EF.EFTextBox();
			this.efLabel6 = new EF.EFLabel();
			this.efLT_VOUCHER_AFFIX_NUM = new EF.EFLabelText();
			this.efLT_VOUCHER_NO = new EF.EFLabelText();
			this.efLT_VOUCHER_DATE = new EF.EFLabelText();
			this.efLabel5 = new EF.EFLabel();
			this.efCB_ACCOUNT_PERIOD = new EF.EFComboBox(this.components);
			this.efLabel3 = new EF.EFLabel();
			this.efLabel14 = new EF.EFLabel();
			this.efLabel12 = new EF.EFLabel();
			this.efL_CHECK_MEMB = new EF.EFLabel();
			this.efL_POSTING_MEMB = new EF.EFLabel();
			this.efL_INPUT_VOUCHER = new EF.EFLabel();
			this.efL_PAY_MEMB = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.efTextBox1 = new EF.EFTextBox();
			this.efGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.efGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// efLT_SYSTEM_ID
			// 
			this.efLT_SYSTEM_ID.BackColor = System.Drawing.Color.Transparent;
			this.efLT_SYSTEM_ID.EFArrange = EF.ArrangeMode.Horizontal;
			this.efLT_SYSTEM_ID.EFCname = "抛帐系统";
			this.efLT_SYSTEM_ID.EFEname = "voucher_num";
			this.efLT_SYSTEM_ID.EFEnterText = "";
			this.efLT_SYSTEM_ID.EFLeaveExpression = ".*";
			this.efLT_SYSTEM_ID.EFLen = 6;
			this.efLT_SYSTEM_ID.EFType = EF.ValueType.NoType;
			this.efLT_SYSTEM_ID.EFUpperCase = false;
			this.efLT_SYSTEM_ID.Enabled = false;
			this.efLT_SYSTEM_ID.Location = new System.Drawing.Point(661, 27);
			this.efLT_SYSTEM_ID.Name = "efLT_SYSTEM_ID";
			this.efLT_SYSTEM_ID.Size = new System.Drawing.Size(128, 20);
			this.efLT_SYSTEM_ID.TabIndex = 8;
			// 
			// efCheckBox1
			// 
			this.efCheckBox1.BackColor = System.Drawing.Color.Transparent;
			this.efCheckBox1.Location = new System.Drawing.Point(898, 23);
			this.efCheckBox1.Name = "efCheckBox1";
			this.efCheckBox1.Size = new System.Drawing.Size(80, 24);
			this.efCheckBox1.TabIndex = 10;
			this.efCheckBox1.Text = " 外币格式";
			this.efCheckBox1.UseVisualStyleBackColor = false;
			this.efCheckBox1.CheckedChanged += new System.EventHandler(this.efCheckBox1_CheckedChanged);
			// 
			// efGroupBox3
			// 
			this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox3.Controls.Add(this.efLT_CREDIT_AMOUNT);
			this.efGroupBox3.Controls.Add(this.efLT_DEBIT_AMOUNT);
			this.efGroupBox3.Controls.Add(this.efGrid1);
			this.efGroupBox3.Location = new System.Drawing.Point(8, 174);
			this.efGroupBox3.Name = "efGroupBox3";
			this.efGroupBox3.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox3.Size = new System.Drawing.Size(1000, 400);
			this.efGroupBox3.TabIndex = 8;
			this.efGroupBox3.TabStop = false;
			this.efGroupBox3.Text = "凭证明细信息";
			// 
			// efLT_CREDIT_AMOUNT
			// 
			this.efLT_CREDIT_AMOUNT.BackColor = System.Drawing.Color.Transparent;
			this.efLT_CREDIT_AMOUNT.EFArrange = EF.ArrangeMode.Horizontal;
			this.efLT_CREDIT_AMOUNT.EFCname = "贷方合计金额";
			this.efLT_CREDIT_AMOUNT.EFEname = null;
			this.efLT_CREDIT_AMOUNT.EFEnterText = "";
			this.efLT_CREDIT_AMOUNT.EFLeaveExpression = ".*";
			this.efLT_CREDIT_AMOUNT.EFLen = 32736;
			this.efLT_CREDIT_AMOUNT.EFType = EF.ValueType.Money;
			this.efLT_CREDIT_AMOUNT.EFUpperCase = false;
			this.efLT_CREDIT_AMOUNT.Enabled = false;
			this.efLT_CREDIT_AMOUNT.Location = new System.Drawing.Point(704, 400);
			this.efLT_CREDIT_AMOUNT.Name = "efLT_CREDIT_AMOUNT";
			this.efLT_CREDIT_AMOUNT.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.efLT_CREDIT_AMOUNT.Size = new System.Drawing.Size(224, 21);
			this.efLT_CREDIT_AMOUNT.TabIndex = 2;
			// 
			// efLT_DEBIT_AMOUNT
			// 
			this.efLT_DEBIT_AMOUNT.BackColor = System.Drawing.Color.Transparent;
			this.efLT_DEBIT_AMOUNT.EFArrange = EF.ArrangeMode.Horizontal;
			this.efLT_DEBIT_AMOUNT.EFCname = "借方合计金额";
			this.efLT_DEBIT_AMOUNT.EFEname = null;
			this.efLT_DEBIT_AMOUNT.EFEnterText = "";
			this.efLT_DEBIT_AMOUNT.EFLeaveExpression = ".*";
			this.efLT_DEBIT_AMOUNT.EFLen = 32736;
			this.efLT_DEBIT_AMOUNT.EFType = EF.ValueType.Money;
			this.efLT_DEBIT_AMOUNT.EFUpperCase = false;
			this.efLT_DEBIT_AMOUNT.Enabled = false;
			this.efLT_DEBIT_AMOUNT.Location = new System.Drawing.Point(456, 400);
			this.efLT_DEBIT_AMOUNT.Name = "efLT_DEBIT_AMOUNT";
			this.efLT_DEBIT_AMOUNT.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.efLT_DEBIT_AMOUNT.Size = new System.Drawing.Size(224, 21);
			this.efLT_DEBIT_AMOUNT.TabIndex = 1;
			// 
			// efGrid1
			// 
			this.efGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 32;
			this.efGrid1.EFRows = 1;
			this.efGrid1.EFUserCols = 31;
			this.efGrid1.EFUserRows = 0;
			this.efGrid1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Solid;
			this.efGrid1.Font = new System.Drawing.Font("宋体", 9F);
			this.efGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.efGrid1.Location = new System.Drawing.Point(8, 24);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 1;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(984, 368);
			this.efGrid1.SubtotalPosition = C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData;
			this.efGrid1.TabIndex = 0;
			this.efGrid1.TabStop = false;
			// 
			// efLabel10
			// 
			this.efLabel10.BackColor = System.Drawing.Color.Transparent;
			this.efLabel10.Location = new System.Drawing.Point(28, 589);
			this.efLabel10.Name = "efLabel10";
			this.efLabel10.Size = new System.Drawing.Size(52, 16);
			this.efLabel10.TabIndex = 10;
			this.efLabel10.Text = "主管：";
			// 
			// efL_CHARGE_MEMBER
			// 
			this.efL_CHARGE_MEMBER.BackColor = System.Drawing.Color.Transparent;
			this.efL_CHARGE_MEMBER.Location = new System.Drawing.Point(80, 589);
			this.efL_CHARGE_MEMBER.Name = "efL_CHARGE_MEMBER";
			this.efL_CHARGE_MEMBER.Size = new System.Drawing.Size(72, 16);
			this.efL_CHARGE_MEMBER.TabIndex = 43;
			// 
			// efLabel16
			// 
			this.efLabel16.BackColor = System.Drawing.Color.Transparent;
			this.efLabel16.Location = new System.Drawing.Point(456, 589);
			this.efLabel16.Name = "efLabel16";
			this.efLabel16.Size = new System.Drawing.Size(72, 16);
			this.efLabel16.TabIndex = 44;
			this.efLabel16.Text = "制单人：";
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.凭证状态);
			this.efGroupBox2.Controls.Add(this.efLT_VOUCHER_STATUS);
			this.efGroupBox2.Controls.Add(this.efCOMPANY_CNAME);
			this.efGroupBox2.Controls.Add(this.efCB_VCHR_STATUS_DESC);
			this.efGroupBox2.Controls.Add(this.efCB_COMPANY_CODE);
			this.efGroupBox2.Controls.Add(this.efTextBox9);
			this.efGroupBox2.Controls.Add(this.efLabel6);
			this.efGroupBox2.Controls.Add(this.efLT_VOUCHER_AFFIX_NUM);
			this.efGroupBox2.Controls.Add(this.efLT_VOUCHER_NO);
			this.efGroupBox2.Controls.Add(this.efLT_VOUCHER_DATE);
			this.efGroupBox2.Controls.Add(this.efLabel5);
			this.efGroupBox2.Controls.Add(this.efCB_ACCOUNT_PERIOD);
			this.efGroupBox2.Controls.Add(this.efCheckBox1);
			this.efGroupBox2.Controls.Add(this.efLT_SYSTEM_ID);
			this.efGroupBox2.Controls.Add(this.efLabel3);
			this.efGroupBox2.Location = new System.Drawing.Point(8, 40);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox2.Size = new System.Drawing.Size(1000, 113);
			this.efGroupBox2.TabIndex = 5;
			this.efGroupBox2.TabStop = false;
			this.efGroupBox2.Text = "凭证基本信息";
			// 
			// 凭证状态
			// 
			this.凭证状态.BackColor = System.Drawing.Color.Transparent;
			this.凭证状态.Location = new System.Drawing.Point(659, 70);
			this.凭证状态.Name = "凭证状态";
			this.凭证状态.Size = new System.Drawing.Size(59, 24);
			this.凭证状态.TabIndex = 112;
			this.凭证状态.Text = "凭证状态";
			// 
			// efLT_VOUCHER_STATUS
			// 
			this.efLT_VOUCHER_STATUS.BackColor = System.Drawing.Color.Transparent;
			this.efLT_VOUCHER_STATUS.EFArrange = EF.ArrangeMode.Horizontal;
			this.efLT_VOUCHER_STATUS.EFCname = "";
			this.efLT_VOUCHER_STATUS.EFEname = null;
			this.efLT_VOUCHER_STATUS.EFEnterText = "";
			this.efLT_VOUCHER_STATUS.EFLeaveExpression = ".*";
			this.efLT_VOUCHER_STATUS.EFLen = 32767;
			this.efLT_VOUCHER_STATUS.EFType = EF.ValueType.NoType;
			this.efLT_VOUCHER_STATUS.EFUpperCase = false;
			this.efLT_VOUCHER_STATUS.Enabled = false;
			this.efLT_VOUCHER_STATUS.Location = new System.Drawing.Point(716, 67);
			this.efLT_VOUCHER_STATUS.Name = "efLT_VOUCHER_STATUS";
			this.efLT_VOUCHER_STATUS.Size = new System.Drawing.Size(73, 20);
			this.efLT_VOUCHER_STATUS.TabIndex = 111;
			// 
			// efCOMPANY_CNAME
			// 
			this.efCOMPANY_CNAME.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.efCOMPANY_CNAME.EFEname = null;
			this.efCOMPANY_CNAME.EFLeaveExpression = ".*";
			this.efCOMPANY_CNAME.EFLen = 32767;
			this.efCOMPANY_CNAME.Enabled = false;
			this.efCOMPANY_CNAME.Location = new System.Drawing.Point(138, 21);
			this.efCOMPANY_CNAME.Name = "efCOMPANY_CNAME";
			this.efCOMPANY_CNAME.ReadOnly = true;
			this.efCOMPANY_CNAME.Size = new System.Drawing.Size(227, 20);
			this.efCOMPANY_CNAME.TabIndex = 109;
			// 
			// efCB_VCHR_STATUS_DESC
			// 
			this.efCB_VCHR_STATUS_DESC.BackColor = System.Drawing.Color.Transparent;
			this.efCB_VCHR_STATUS_DESC.EFArrange = EF.ArrangeMode.Horizontal;
			this.efCB_VCHR_STATUS_DESC.EFCname = "";
			this.efCB_VCHR_STATUS_DESC.EFEname = null;
			this.efCB_VCHR_STATUS_DESC.EFEnterText = "";
			this.efCB_VCHR_STATUS_DESC.EFLeaveExpression = ".*";
			this.efCB_VCHR_STATUS_DESC.EFLen = 32767;
			this.efCB_VCHR_STATUS_DESC.EFType = EF.ValueType.NoType;
			this.efCB_VCHR_STATUS_DESC.EFUpperCase = false;
			this.efCB_VCHR_STATUS_DESC.Enabled = false;
			this.efCB_VCHR_STATUS_DESC.Location = new System.Drawing.Point(792, 67);
			this.efCB_VCHR_STATUS_DESC.Name = "efCB_VCHR_STATUS_DESC";
			this.efCB_VCHR_STATUS_DESC.Size = new System.Drawing.Size(86, 21);
			this.efCB_VCHR_STATUS_DESC.TabIndex = 108;
			// 
			// efCB_COMPANY_CODE
			// 
			this.efCB_COMPANY_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.efCB_COMPANY_CODE.EFCname = "";
			this.efCB_COMPANY_CODE.EFDropDown = true;
			this.efCB_COMPANY_CODE.FormattingEnabled = true;
			this.efCB_COMPANY_CODE.Location = new System.Drawing.Point(76, 21);
			this.efCB_COMPANY_CODE.Name = "efCB_COMPANY_CODE";
			this.efCB_COMPANY_CODE.Size = new System.Drawing.Size(57, 21);
			this.efCB_COMPANY_CODE.TabIndex = 104;
			this.efCB_COMPANY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_COMPANY_CODE_EFDropDownEvent);
			// 
			// efTextBox9
			// 
			this.efTextBox9.EFEname = null;
			this.efTextBox9.EFLeaveExpression = ".*";
			this.efTextBox9.EFLen = 32767;
			this.efTextBox9.Location = new System.Drawing.Point(547, 28);
			this.efTextBox9.Name = "efTextBox9";
			this.efTextBox9.ReadOnly = true;
			this.efTextBox9.Size = new System.Drawing.Size(40, 20);
			this.efTextBox9.TabIndex = 103;
			this.efTextBox9.Visible = false;
			// 
			// efLabel6
			// 
			this.efLabel6.BackColor = System.Drawing.Color.Transparent;
			this.efLabel6.Location = new System.Drawing.Point(190, 68);
			this.efLabel6.Name = "efLabel6";
			this.efLabel6.Size = new System.Drawing.Size(74, 24);
			this.efLabel6.TabIndex = 32;
			this.efLabel6.Text = "凭证号码";
			// 
			// efLT_VOUCHER_AFFIX_NUM
			// 
			this.efLT_VOUCHER_AFFIX_NUM.BackColor = System.Drawing.Color.Transparent;
			this.efLT_VOUCHER_AFFIX_NUM.EFArrange = EF.ArrangeMode.Horizontal;
			this.efLT_VOUCHER_AFFIX_NUM.EFCname = "附件张数";
			this.efLT_VOUCHER_AFFIX_NUM.EFEname = "VOUCHER_AFFIX_NUM";
			this.efLT_VOUCHER_AFFIX_NUM.EFEnterText = "";
			this.efLT_VOUCHER_AFFIX_NUM.EFLeaveExpression = ".*";
			this.efLT_VOUCHER_AFFIX_NUM.EFLen = 3;
			this.efLT_VOUCHER_AFFIX_NUM.EFType = EF.ValueType.Number;
			this.efLT_VOUCHER_AFFIX_NUM.EFUpperCase = false;
			this.efLT_VOUCHER_AFFIX_NUM.Location = new System.Drawing.Point(400, 67);
			this.efLT_VOUCHER_AFFIX_NUM.Name = "efLT_VOUCHER_AFFIX_NUM";
			this.efLT_VOUCHER_AFFIX_NUM.Size = new System.Drawing.Size(144, 20);
			this.efLT_VOUCHER_AFFIX_NUM.TabIndex = 7;
			// 
			// efLT_VOUCHER_NO
			// 
			this.efLT_VOUCHER_NO.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.efLT_VOUCHER_NO.BackColor = System.Drawing.Color.Transparent;
			this.efLT_VOUCHER_NO.EFArrange = EF.ArrangeMode.Horizontal;
			this.efLT_VOUCHER_NO.EFCname = "";
			this.efLT_VOUCHER_NO.EFEname = "voucher_date";
			this.efLT_VOUCHER_NO.EFEnterText = "";
			this.efLT_VOUCHER_NO.EFLeaveExpression = ".*";
			this.efLT_VOUCHER_NO.EFLen = 7;
			this.efLT_VOUCHER_NO.EFType = EF.ValueType.NoType;
			this.efLT_VOUCHER_NO.EFUpperCase = false;
			this.efLT_VOUCHER_NO.Location = new System.Drawing.Point(263, 67);
			this.efLT_VOUCHER_NO.Name = "efLT_VOUCHER_NO";
			this.efLT_VOUCHER_NO.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.efLT_VOUCHER_NO.Size = new System.Drawing.Size(96, 20);
			this.efLT_VOUCHER_NO.TabIndex = 5;
			// 
			// efLT_VOUCHER_DATE
			// 
			this.efLT_VOUCHER_DATE.BackColor = System.Drawing.Color.Transparent;
			this.efLT_VOUCHER_DATE.EFArrange = EF.ArrangeMode.Horizontal;
			this.efLT_VOUCHER_DATE.EFCname = "凭证日期";
			this.efLT_VOUCHER_DATE.EFEname = "voucher_date";
			this.efLT_VOUCHER_DATE.EFEnterText = "";
			this.efLT_VOUCHER_DATE.EFLeaveExpression = ".*";
			this.efLT_VOUCHER_DATE.EFLen = 8;
			this.efLT_VOUCHER_DATE.EFType = EF.ValueType.NoType;
			this.efLT_VOUCHER_DATE.EFUpperCase = false;
			this.efLT_VOUCHER_DATE.Location = new System.Drawing.Point(19, 67);
			this.efLT_VOUCHER_DATE.Name = "efLT_VOUCHER_DATE";
			this.efLT_VOUCHER_DATE.Size = new System.Drawing.Size(144, 20);
			this.efLT_VOUCHER_DATE.TabIndex = 4;
			// 
			// efLabel5
			// 
			this.efLabel5.BackColor = System.Drawing.Color.Transparent;
			this.efLabel5.Location = new System.Drawing.Point(19, 24);
			this.efLabel5.Name = "efLabel5";
			this.efLabel5.Size = new System.Drawing.Size(64, 24);
			this.efLabel5.TabIndex = 30;
			this.efLabel5.Text = "帐        套";
			// 
			// efCB_ACCOUNT_PERIOD
			// 
			this.efCB_ACCOUNT_PERIOD.EFCname = "";
			this.efCB_ACCOUNT_PERIOD.EFDropDown = true;
			this.efCB_ACCOUNT_PERIOD.Location = new System.Drawing.Point(456, 27);
			this.efCB_ACCOUNT_PERIOD.Name = "efCB_ACCOUNT_PERIOD";
			this.efCB_ACCOUNT_PERIOD.Size = new System.Drawing.Size(88, 21);
			this.efCB_ACCOUNT_PERIOD.TabIndex = 1;
			this.efCB_ACCOUNT_PERIOD.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_ACCOUNT_PERIOD_EFDropDownEvent);
			// 
			// efLabel3
			// 
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(403, 29);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(56, 23);
			this.efLabel3.TabIndex = 10;
			this.efLabel3.Text = "会计期";
			// 
			// efLabel14
			// 
			this.efLabel14.BackColor = System.Drawing.Color.Transparent;
			this.efLabel14.Location = new System.Drawing.Point(308, 589);
			this.efLabel14.Name = "efLabel14";
			this.efLabel14.Size = new System.Drawing.Size(72, 16);
			this.efLabel14.TabIndex = 45;
			this.efLabel14.Text = "记帐人：";
			// 
			// efLabel12
			// 
			this.efLabel12.BackColor = System.Drawing.Color.Transparent;
			this.efLabel12.Location = new System.Drawing.Point(162, 589);
			this.efLabel12.Name = "efLabel12";
			this.efLabel12.Size = new System.Drawing.Size(72, 16);
			this.efLabel12.TabIndex = 51;
			this.efLabel12.Text = "审核人：";
			// 
			// efL_CHECK_MEMB
			// 
			this.efL_CHECK_MEMB.BackColor = System.Drawing.Color.Transparent;
			this.efL_CHECK_MEMB.Location = new System.Drawing.Point(220, 589);
			this.efL_CHECK_MEMB.Name = "efL_CHECK_MEMB";
			this.efL_CHECK_MEMB.Size = new System.Drawing.Size(72, 16);
			this.efL_CHECK_MEMB.TabIndex = 52;
			// 
			// efL_POSTING_MEMB
			// 
			this.efL_POSTING_MEMB.BackColor = System.Drawing.Color.Transparent;
			this.efL_POSTING_MEMB.Location = new System.Drawing.Point(368, 589);
			this.efL_POSTING_MEMB.Name = "efL_POSTING_MEMB";
			this.efL_POSTING_MEMB.Size = new System.Drawing.Size(72, 16);
			this.efL_POSTING_MEMB.TabIndex = 53;
			// 
			// efL_INPUT_VOUCHER
			// 
			this.efL_INPUT_VOUCHER.BackColor = System.Drawing.Color.Transparent;
			this.efL_INPUT_VOUCHER.Location = new System.Drawing.Point(520, 589);
			this.efL_INPUT_VOUCHER.Name = "efL_INPUT_VOUCHER";
			this.efL_INPUT_VOUCHER.Size = new System.Drawing.Size(72, 16);
			this.efL_INPUT_VOUCHER.TabIndex = 54;
			// 
			// efL_PAY_MEMB
			// 
			this.efL_PAY_MEMB.BackColor = System.Drawing.Color.Transparent;
			this.efL_PAY_MEMB.Location = new System.Drawing.Point(704, 589);
			this.efL_PAY_MEMB.Name = "efL_PAY_MEMB";
			this.efL_PAY_MEMB.Size = new System.Drawing.Size(72, 16);
			this.efL_PAY_MEMB.TabIndex = 55;
			// 
			// efLabel1
			// 
			this.efLabel1.AutoSize = true;
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(721, 592);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(82, 13);
			this.efLabel1.TabIndex = 56;
			this.efLabel1.Text = "单方金额合计:";
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Enabled = false;
			this.efTextBox1.Location = new System.Drawing.Point(809, 589);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(100, 20);
			this.efTextBox1.TabIndex = 57;
			// 
			// FormACAAI07
			// 
			this.ClientSize = new System.Drawing.Size(1016, 715);
			this.Controls.Add(this.efTextBox1);
			this.Controls.Add(this.efLabel1);
			this.Controls.Add(this.efL_INPUT_VOUCHER);
			this.Controls.Add(this.efL_CHECK_MEMB);
			this.Controls.Add(this.efL_PAY_MEMB);
			this.Controls.Add(this.efL_POSTING_MEMB);
			this.Controls.Add(this.efLabel12);
			this.Controls.Add(this.efLabel16);
			this.Controls.Add(this.efL_CHARGE_MEMBER);
			this.Controls.Add(this.efLabel10);
			this.Controls.Add(this.efGroupBox3);
			this.Controls.Add(this.efLabel14);
			this.Controls.Add(this.efGroupBox2);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.Name = "FormACAAI07";
			this.Text = "ACAAI07(凭证明细查询)";
			this.EF_DO_F7 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_DO_F7);
			this.EF_START_FORM_BY_EF += new EF.EFForm.EFFormEvent(this.FormACAAI07_EF_START_FORM_BY_EF);
			this.Load += new System.EventHandler(this.FormACAAP11_Load);
			this.EF_DO_F8 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_DO_F8);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.Controls.SetChildIndex(this.efLabel14, 0);
			this.Controls.SetChildIndex(this.efGroupBox3, 0);
			this.Controls.SetChildIndex(this.efLabel10, 0);
			this.Controls.SetChildIndex(this.efL_CHARGE_MEMBER, 0);
			this.Controls.SetChildIndex(this.efLabel16, 0);
			this.Controls.SetChildIndex(this.efLabel12, 0);
			this.Controls.SetChildIndex(this.efL_POSTING_MEMB, 0);
			this.Controls.SetChildIndex(this.efL_PAY_MEMB, 0);
			this.Controls.SetChildIndex(this.efL_CHECK_MEMB, 0);
			this.Controls.SetChildIndex(this.efL_INPUT_VOUCHER, 0);
			this.Controls.SetChildIndex(this.efLabel1, 0);
			this.Controls.SetChildIndex(this.efTextBox1, 0);
			this.efGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.efGroupBox2.ResumeLayout(false);
			this.efGroupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// The grid is locked and its context menu turned off on load, so detail lines can only be
		/// viewed.
		/// </summary>
		private void FormACAAP11_Load(object sender, System.EventArgs e)
		{
			this.efGrid1.AllowEditing = false;
			this.efGrid1.EFAllowMenu = false;
		}
		/// <summary>
		/// Exact lookup: flag 0 uses the typed voucher number unchanged; grid editing and the grid
		/// menu are switched off again first.
		/// </summary>
		private void FormACAAP11_EF_DO_F2(object sender, EF.EF_Args e)
		{
			this.efGrid1.EFAllowMenu = false;
			this.efGrid1.AllowEditing = false;
			this.efLT_VOUCHER_NO.Enabled =true;
			p_query_record(0,this.efCB_COMPANY_CODE.Text.Trim());
		}
		/// <summary>
		/// Page up: flag 1 makes the service reply treated as the previous voucher, and an empty
		/// reply reports the first record.
		/// </summary>
		private void FormACAAP11_EF_DO_F7(object sender, EF.EF_Args e)
		{
			p_query_record(1,this.efCB_COMPANY_CODE.Text.Trim());
		}
		/// <summary>
		/// Page down: flag 2, and an empty reply reports the last record.
		/// </summary>
		private void FormACAAP11_EF_DO_F8(object sender, EF.EF_Args e)
		{
			p_query_record(2,this.efCB_COMPANY_CODE.Text.Trim());
		}
		/// <summary>
		/// Returns 0 on success or when paging hits either end, and -1 on a blank company, a
		/// service error, no header rows, or no detail rows.
		/// </summary>
		private int p_query_record(int up_down_flag,string company_code)
		{
			string as_company_code,as_account_period,as_voucher_no,as_voucher_date;
			as_company_code = company_code;
			as_account_period = this.efCB_ACCOUNT_PERIOD.Text.Trim();
			as_voucher_no = efLT_VOUCHER_NO.EFEnterText.Trim();
			as_voucher_date = efLT_VOUCHER_DATE.EFEnterText.Trim();

			if (as_company_code == "") 
			{
				this.EFMsgInfo = "请选择帐套！";
				return -1;
			}

			// When paging with no voucher number typed, a seed is sent instead: "9999999" for up
			// and "1" for down. A typed number is sent as is, and flag 0 keeps the value read
			// above.
			if(up_down_flag==1 && efLT_VOUCHER_NO.EFEnterText.Trim()=="")
			{
				as_voucher_no = "9999999";
			}
			else if(up_down_flag==1 && efLT_VOUCHER_NO.EFEnterText.Trim()!="")
			{
				as_voucher_no = efLT_VOUCHER_NO.EFEnterText.Trim();
			}
			else if(up_down_flag==2 && efLT_VOUCHER_NO.EFEnterText.Trim()=="")
			{
				as_voucher_no = "1";
			}
			else if(up_down_flag==2 && efLT_VOUCHER_NO.EFEnterText.Trim()!="")
			{
				as_voucher_no = efLT_VOUCHER_NO.EFEnterText.Trim();
			}

			// Every value goes into row 1, while the column names sit at positions 1, 2, 4 and 5.
			int li_pos = 0;
			EIInfo info = new EIInfo();
			info.SetColName(1,1,"company_code");
			info.SetColVal(1,1,"company_code",as_company_code);
			info.SetColName(1,2,"account_perd");
			info.SetColVal(1,1,"account_perd",this.efCB_ACCOUNT_PERIOD.Text.Trim());
			info.SetColName(1,4,"voucher_no");
			info.SetColVal(1,1,"voucher_no",as_voucher_no);
			info.SetColName(1,5,"up_down_flag");
			info.SetColVal(1,1,"up_down_flag",up_down_flag);
			EIInfo eii = EITuxedo.CallService("acaai07_inq",info);
			// A nonzero flag means the call failed, and the service's own message is shown.
			if( eii.sys_info.flag != 0) 
			{
				this.EFMsgInfo = eii.sys_info.msg;
				return -1;
			}
			// For flag 0 or 4, the header fields are cleared and the grid shrinks to its header
			// row. For paging flags, the voucher already on screen stays and the result counts as
			// success.
			if( eii.blk_info[0].row == 0 ) 
			{
				if(up_down_flag == 0 || up_down_flag == 4)
				{
					this.efGrid1.EFRows = 1;
					this.EFMsgInfo = "没有查询到凭证基本记录！";
					this.efLT_VOUCHER_NO.EFEnterText = "";
					
					this.efLT_VOUCHER_STATUS.EFEnterText = "";
					this.efLT_VOUCHER_AFFIX_NUM.EFEnterText = "";
					this.efLT_SYSTEM_ID.EFEnterText = "";

					return -1;
				}
				else
				{
					if(up_down_flag==1)
					{
						this.EFMsgInfo = "已上翻到首条记录！";
						return 0;
					}
					else
					{
						this.EFMsgInfo = "已下翻到末条记录！";
						return 0;
					}
				}
			}

			// Each header row overwrites the same controls, so with several rows the last one is
			// what stays on screen.
			for(li_pos = 1;li_pos<=eii.blk_info[0].Row;li_pos++)
			{
				this.efCB_COMPANY_CODE.Text = eii.GetColVal(li_pos,"company_code").ToString();
				efLT_VOUCHER_DATE.EFEnterText = eii.GetColVal(li_pos,"voucher_date").ToString();
				this.efLT_VOUCHER_NO.EFEnterText = eii.GetColVal(li_pos,"voucher_no");
				this.efLT_VOUCHER_AFFIX_NUM.EFEnterText = eii.GetColVal(li_pos,"voucher_affix_num");
				this.efLT_SYSTEM_ID.EFEnterText = eii.GetColVal(li_pos,"system_id").ToString();
				this.efLT_VOUCHER_STATUS.EFEnterText = eii.GetColVal(li_pos,"vchr_status");
				this.efCB_VCHR_STATUS_DESC.EFEnterText = eii.GetColVal(li_pos,"vchr_status_desc");
				this.efL_CHARGE_MEMBER.Text = eii.GetColVal(li_pos,"charge_memb").ToString();
				this.efL_CHECK_MEMB.Text    = eii.GetColVal(li_pos,"check_memb").ToString();
				this.efL_POSTING_MEMB.Text    = eii.GetColVal(li_pos,"posting_memb").ToString();
				is_input_voucher_id    = eii.GetColVal(li_pos,"input_voucher").ToString();

				// Digit grouping by hand: pad to a multiple of three, then add a comma after each
				// three digits. For example, "1234567" has length 7, 7 % 3 = 1, so it becomes
				// "001234567", then "001,234,567,". Trimming gives "1,234,567".
				string ls_money = eii.GetColVal(li_pos,"rmb_amt_sum").ToString();
							int yushu = ls_money.Length%3;
							if(yushu==1)
								ls_money = "00"+ls_money;
							else if(yushu==2)
								ls_money = "0"+ls_money;
							
							string ls_lessmoney = null;
							try
							
							{
								ls_lessmoney = System.Text.RegularExpressions.Regex.Replace(ls_money,@"(\d{3})","$1,");
							}
							catch (ArgumentException ex)
							{
								System.Windows.Forms.MessageBox.Show(ex.StackTrace);
							}
							ls_lessmoney = ls_lessmoney.TrimEnd(",".ToCharArray()); 
							// An all-zero sum such as "0" becomes "000", then "000,", then "000",
							// and trims to an empty string; a sum that parses as a number is then
							// grouped again with its decimals kept, so zero shows as 0.
							ls_lessmoney =ls_lessmoney.TrimStart("0".ToCharArray());
							decimal ld_money_sum;
							// When the raw sum parses, it replaces the hand-grouped text, which
							// keeps decimals correct. For example, "1234.5" would group as
							// "123,4.5" above, but becomes "1,234.5" here.
							if(decimal.TryParse(eii.GetColVal(li_pos,"rmb_amt_sum").ToString(), NumberStyles.Number, nfi, out ld_money_sum))
								ls_lessmoney = ld_money_sum.ToString("#,##0.##", nfi);

							this.efTextBox1.Text = ls_lessmoney.ToString();

				// The preparer field is checked after input_voucher has been read for this row, so
				// the fallback applies row by row.
				if(is_input_voucher_id.Equals("") || is_input_voucher_id.Equals(" "))
				{
					is_input_voucher_id    = eii.GetColVal(li_pos,"input_voucher_id").ToString();
				}
				this.efL_INPUT_VOUCHER.Text = is_input_voucher_id;
			}

			// Block 1 is the detail block, whose row count blk_info[1] drives the loop below; it
			// is selected before the rows are copied into the grid.
			eii.blk_now = 1;
			// These five columns start hidden on every query, so columns revealed for one voucher
			// do not stay visible for the next.
			this.efGrid1.Cols["ref_code"].Visible = false;
			this.efGrid1.Cols["ref_code_desc"].Visible = false;
			this.efGrid1.Cols["id_code"].Visible = false;
			this.efGrid1.Cols["id_code_desc"].Visible = false;
            this.efGrid1.Cols["qty"].Visible = false;


			eii.GetBlockVal(this.efGrid1);
			// Debit lines go to totalAmounty and credit lines to totalAmountn. Both restart at
			// zero on every query.
			decimal totalAmounty=0,totalAmountn=0,cy_amt_j,cy_amt_d;
			totalAmountn= 0;
			totalAmounty = 0;
			cy_amt_j=0;
			cy_amt_d=0;

			// debit_credit "1" marks a debit (借) and any other value a credit (贷). The amount
			// comes from the reply's rmb_amt, not the grid. Example: debit 100.00, credit 60,
			// credit 40 gives totals 100.00 and 100.00.
			for(li_pos = 1;li_pos<=eii.blk_info[1].row; li_pos++)
			{
				if(this.efGrid1.GetData(li_pos,"debit_credit").ToString() =="1")
				{
					this.efGrid1.SetData(li_pos,"debit_credit_flag",'借');
					cy_amt_j = decimal.Parse(eii.GetColVal(li_pos,"rmb_amt"));
					totalAmounty += cy_amt_j;
				}
				else
				{
					this.efGrid1.SetData(li_pos,"debit_credit_flag",'贷');
					cy_amt_d = decimal.Parse(eii.GetColVal(li_pos,"rmb_amt"));					
					totalAmountn += cy_amt_d;
				}
                //当对账信息列未空时不显示对账列
                if ((this.efGrid1.GetData(li_pos, "id_code") != null) && (this.efGrid1.GetData(li_pos, "id_code").ToString().Trim() != ""))
                {
                    // One row with a non-blank id_code is enough to show both the code and its
                    // description for the whole grid.
                    this.efGrid1.Cols["id_code"].Visible = true;
                    this.efGrid1.Cols["id_code_desc"].Visible = true;
                }
                //当参照信息列未空时不显示参照列
                if ((this.efGrid1.GetData(li_pos, "ref_code") != null) && (this.efGrid1.GetData(li_pos, "ref_code").ToString().Trim() != ""))
                {
                    this.efGrid1.Cols["ref_code"].Visible =true ;
                    this.efGrid1.Cols["ref_code_desc"].Visible = true;
                }
                //当数量为0时不显示数量列
                if ((this.efGrid1.GetData(li_pos, "qty") != null) && (this.efGrid1.GetData(li_pos, "qty").ToString().Trim() != "0"))
                {
                    // Quantity is shown once any row has a value other than "0"; a blank value
                    // also counts as not "0".
                    this.efGrid1.Cols["qty"].Visible = true;
                }
			}

			// This check runs after the header fields are filled, so those stay visible while the
			// old totals are left unchanged.
			if(eii.blk_info[1].row == 0)
			{
				this.EFMsgInfo = "没有查询到凭证明细记录！";
				return -1;
			}

			//借贷界面展示的数字格式化（逗号分割）
            this.efLT_DEBIT_AMOUNT.EFEnterText = totalAmounty.ToString("N", nfi);
            // With en-US, "N" gives two decimals and comma groups, for example 1234567.5 becomes
            // "1,234,567.50".
            this.efLT_CREDIT_AMOUNT.EFEnterText =totalAmountn.ToString("N", nfi);
			this.EFMsgInfo = "查询成功，共查询到" + eii.blk_info[1].row  + "条明细记录！";
			return 0;

		}
		/// <summary>
		/// Appends each period from "acaam8_inq" to the combo without clearing it first, so calling
		/// it twice lists every period twice.
		/// </summary>
		private int p_query_account_period()
		{
			int li_pos = 0;
			EIInfo info = new EIInfo();
			info.SetColName(1,"company_code");
			info.SetColVal(1,"company_code",this.efCB_COMPANY_CODE.Text);

			EIInfo eii = EITuxedo.CallService("acaam8_inq",info);
			if( eii.sys_info.flag != 0) 
			{
				this.EFMsgInfo = eii.sys_info.msg;
				return -1;
			}
			if( eii.blk_info[0].row == 0 ) 
			{
				this.EFMsgInfo = "没有查询到开帐会计期信息!";
				return -1;
			}
			for(li_pos = 1;li_pos<=eii.blk_info[0].Row;li_pos++)
			{
				this.efCB_ACCOUNT_PERIOD.Items.Add(eii.GetColVal(li_pos,"account_period").ToString());
				// Always reads "tt" from row 1, so efTextBox9 holds the same value whatever the
				// row count.
				this.efTextBox9.Text=eii.GetColVal(1,1,"tt").ToString().Trim();
			}
			return 0;
		}

		/// <summary>
		/// Rules for account codes: with no type, the code must be blank; with a type, a code is
		/// required. Types G and C use the code itself as its description. Other types are looked
		/// up in "acaam3_inq" by type, company, code and year, and the name found is written back.
		/// </summary>
		private int p_check_id_code(int row)
		{
			string as_id_code_type,as_id_code;
			string as_acct_year;
			string as_company_code;
			as_id_code_type = (((this.efGrid1[row,"id_code_type"]) == null)?"":(this.efGrid1[row,"id_code_type"]).ToString().Trim());
			as_id_code =  (((this.efGrid1[row,"id_code"]) == null)?"":(this.efGrid1[row,"id_code"]).ToString().Trim());
			if(as_id_code_type =="")
			{
				if(as_id_code != "") 
				{
					this.EFMsgInfo = "不能输入户号！";
					return -1;
				}
			}
			else
			{
				if(as_id_code =="")
				{
					this.EFMsgInfo = "请先输入户号！";
					return -1;
				}

				if(as_id_code_type != "G" && as_id_code_type!="C")
				{
					// The year is the first four characters of the period text, so the period must
					// have at least four characters.
					as_acct_year = this.efCB_ACCOUNT_PERIOD.Text.Substring(0,4);
					as_company_code = this.efCB_COMPANY_CODE.Text;
					EIInfo info = new EIInfo();
					info.SetColName(1,"id_code_type");
					info.SetColVal(1,1,"id_code_type",as_id_code_type);
					info.SetColName(2,"company_code");
					info.SetColVal(1,1,"company_code",as_company_code);
					info.SetColName(3,"code");
					info.SetColVal(1,1,"code",as_id_code);
					info.SetColName(4,"year");
					info.SetColVal(1,1,"year",as_acct_year);
	
					EIInfo eii = EITuxedo.CallService("acaam3_inq",info);
					if( eii.sys_info.flag != 0) 
					{
						this.EFMsgInfo = eii.sys_info.msg;
						return -1;
					}
					if( eii.blk_info[0].Row == 0 )
					{
						this.EFMsgInfo = "未找到户号代码！";
						return -1;
					}
					else
					{
						this.efGrid1.SetData(row,"id_code_desc",eii.GetColVal(1,"name").ToString().Trim());
					}
				}
				else
				{
					this.efGrid1.SetData(row,"id_code_desc",as_id_code);
				}
			}

			return 0;
		}

		/// <summary>
		/// Rules for reference codes match those for account codes, but only type "5" is checked
		/// against "acaam4_inq". Any non-blank type that passes copies the code itself into
		/// reference_code_desc.
		/// </summary>
		private int p_check_ref_code(int row)
		{
			string as_ref_code_type,as_ref_code;
			string as_acct_year;
			string as_company_code;

			as_ref_code_type = (((this.efGrid1[row,"ref_code_type"]) == null)?"":(this.efGrid1[row,"ref_code_type"]).ToString().Trim());
			as_ref_code =  (((this.efGrid1[row,"ref_code"]) == null)?"":(this.efGrid1[row,"ref_code"]).ToString().Trim());
			if(as_ref_code_type =="")
			{
				if(as_ref_code != "") 
				{
					this.EFMsgInfo = "不能输入参号！";
					return -1;
				}
			}
			else
			{
				if(as_ref_code =="")
				{
					this.EFMsgInfo = "请先输入参号！";
					return -1;
				}

				if(as_ref_code_type == "5")
				{
					as_acct_year = this.efCB_ACCOUNT_PERIOD.Text.Substring(0,4);
					as_company_code = this.efCB_COMPANY_CODE.Text;
					EIInfo info = new EIInfo();
					info.SetColName(1,"reference_code_type");
					info.SetColVal(1,1,"reference_code_type",as_ref_code_type);
					info.SetColName(2,"company_code");
					info.SetColVal(1,1,"company_code",as_company_code);
					info.SetColName(3,"code");
					info.SetColVal(1,1,"code",as_ref_code);
					info.SetColName(4,"year");
					info.SetColVal(1,1,"year",as_acct_year);
	
					EIInfo eii = EITuxedo.CallService("acaam4_inq",info);
					if( eii.sys_info.flag != 0) 
					{
						this.EFMsgInfo = eii.sys_info.msg;
						return -1;
					}
					if( eii.blk_info[0].Row == 0 ) 
					{
						this.EFMsgInfo = "未找到参号代码！";
						return -1;
					}
				
				}
				this.efGrid1.SetData(row,"reference_code_desc",as_ref_code);
			}
	

			return 0;
		}

		/// <summary>
		/// Shows or hides the exchange-rate, foreign-amount and currency columns. When they are
		/// shown, the amount and currency columns are also marked editable, and focus returns to
		/// the grid either way.
		/// </summary>
		private void efCheckBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.efCheckBox1.Checked == false)
			{
				this.efGrid1.Cols["crrn_rate"].Visible = false;
				this.efGrid1.Cols["foreign_amt"].Visible = false;
				this.efGrid1.Cols["currency_kind"].Visible = false;
				this.efGrid1.Focus();
			}
			else
			{

				this.efGrid1.Cols["crrn_rate"].Visible = true;
				this.efGrid1.Cols["foreign_amt"].Visible = true;
				this.efGrid1.Cols["foreign_amt"].AllowEditing = true;

				this.efGrid1.Cols["currency_kind"].Visible = true;
				this.efGrid1.Cols["currency_kind"].AllowEditing = true;
				this.efGrid1.Focus();

			}
		}

		private void efCB_COMPANY_CODE_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Single quotes are doubled because the company code is placed inside a quoted SQL
			// literal. For example, O'K becomes O''K.
			string dw_code = this.efCB_COMPANY_CODE.Text.Trim().Replace("'", "''"); 

			string sql = "select currency_kind, currency_cname from tacaam5 where company_code= '"
				+ dw_code + "'";

			// Passes the currency query with the grid and the "currency_kind" column name to the
			// helper.
			Class1_sm.acdynsql_Hashtable(sql, this.efGrid1,"currency_kind");

		}

		private void efCB_ACCOUNT_PERIOD_EFDropDownEvent(object sender, System.EventArgs e)
		{
			string dw_code = this.efCB_COMPANY_CODE.Text.Trim().Replace("'", "''"); 

			// Periods for the company come back in ascending order, paired with their status. The
			// helper fills the period combo and efTextBox9.
			string sql = "select ACCOUNT_PERD as 会计期,ACCOUNT_PERD_STATUS as 会计期状态 from  tacaam8 where COMPANY_CODE = '"
				+ dw_code + "'"+ " order by account_perd ASC";

			Class1_sm.下拉列表(sql, this.efCB_ACCOUNT_PERIOD,this.efTextBox9);
		}

		/// <summary>
		/// Callers pass company code, period, voucher number, voucher date and company name at
		/// indexes 0 to 4. The company combo is cut down to that single code, and then the exact
		/// lookup (flag 0) runs.
		/// </summary>
		private void FormACAAI07_EF_START_FORM_BY_EF(object sender, EF.EF_Args i_args)
		{
			this.efCB_ACCOUNT_PERIOD.Text=i_args.callParams[1];
			this.efCB_COMPANY_CODE.Items.Clear();
			this.efCB_COMPANY_CODE.Items.Add(i_args.callParams[0]);
			this.efCB_COMPANY_CODE.Text =i_args.callParams[0];
			this.efCOMPANY_CNAME.Text = i_args.callParams[4]; 
			this.efLT_VOUCHER_DATE.EFEnterText=i_args.callParams[3];
			this.efLT_VOUCHER_NO.EFEnterText=i_args.callParams[2];
			p_query_record(0,i_args.callParams[0]);
		}
	}
}
