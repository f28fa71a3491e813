/*
 * Enters, modifies, queries, pages through and voids accounting vouchers, each a header plus a
 * grid of debit and credit detail lines, in a Windows Forms screen driven by EF function-key
 * events. Each PRE handler sets button_flag and unlocks controls. Each DO handler validates
 * through p_check_voucher_data_beforesave and p_check_row, then saves through p_dml_data, and each
 * CANCEL handler locks the screen again. Every server exchange goes through EITuxedo.CallService
 * with EIInfo blocks: a header block, then a detail block copied to or from efGrid1. Shared fields
 * coordinate the handlers: button_flag chooses insert or update, query_flag mutes CellChanged
 * while query results fill the grid, pop_flag skips one account check after the picker, and
 * company_code_transfer carries a company code passed in by a calling form.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using EF;
using EI;
using System.Globalization;

namespace AC
{
	public class FormACAAP13 : EFForm
	{
		private System.ComponentModel.IContainer components = null;
		
		private EF.EFGroupBox efGroupBox3;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFButton efButton1;
		private EF.EFButton efButton2;
		private EF.EFButton efButton3;
		private EF.EFLabel efLabel5;
		private EF.EFLabel efLabel6;
		private EF.EFLabel efLabel10;
		private EF.EFLabel efLabel16;
		private EF.EFLabel efLabel18;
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
		private EF.EFLabelText efLT_VOUCHER_STATUS;
		private EF.EFComboBox efCB_ACCOUNT_PERIOD;
		private EF.EFGrid efGrid1;
		private string BF ;
		/// <summary>
		/// Set to 0 around programmatic grid changes and back to 1 afterwards;
		/// p_check_account_title_code saves it, zeroes it during its checks and restores the saved
		/// value on both of its exits.
		/// </summary>
		private int ii_rowchange_flag = 1;
		/// <summary>
		/// Return code shared between handlers: FormACAAP11_EF_PRE_DO_F4 leaves -1 when the voucher
		/// may not be modified, and FormACAAP11_EF_DO_F4 then gives up without saving; the save
		/// paths reset it to 0 before they return.
		/// </summary>
		private int ii_funreturnCode = 0;
		/// <summary>
		/// Mode of the screen: 2 query, 3 new voucher (set by both PRE_DO_F3 and PRE_DO_F6), 4
		/// modify, 5 void, 0 idle. p_dml_data picks insert or update from this value, and
		/// efGrid1_KeyPress only appends rows in modes 3 and 4.
		/// </summary>
		private int button_flag;
		/// <summary>
		/// Set to 99 just before the account picker opens; the next CellChanged on
		/// account_title_code resets it to 0 and skips the account check, since the picker has
		/// already written the account's attributes into the row.
		/// </summary>
		private int pop_flag = 0;
		private string crrn_rate = "";
		/// <summary>
		/// Filled from the last header row returned by each successful query.
		/// </summary>
		private string is_input_voucher_id="";
		/// <summary>
		/// Cleared at the start of every account lookup and set to the account name when the lookup
		/// finds one.
		/// </summary>
		private string is_account_title_cname = "";
		private string[] t_crrn_rate = new string[100];
		/// <summary>
		/// Holds 1 while p_query_record runs, so efGrid1_CellChanged returns at once and loading a
		/// voucher runs no checks, lookups or total updates; every return path of p_query_record
		/// sets it back to 0.
		/// </summary>
		private int query_flag = 0;
		private EF.EFTextBox efTextBox9;
		private EF.EFComboBox efCB_VOUCHER_TYPE_CODE;
		private EF.EFComboBox efCB_COMPANY_CODE;
		private EF.EFLabelText efCB_VCHR_STATUS_DESC;
		private EF.EFTextBox efCOMPANY_CNAME;
		/// <summary>
		/// "N" means no company was passed in; otherwise it holds the code received in
		/// FormACAAP11_EF_START_FORM_BY_EF, which Load puts into the combo and p_query_record uses
		/// in place of the combo text.
		/// </summary>
		private string company_code_transfer="N";
		/// <summary>
		/// Totals are formatted with "N" and this fixed en-US format, so grouping and decimal marks
		/// do not depend on the machine culture; for example 1234.5 shows as "1,234.50".
		/// </summary>
		private System.Globalization.NumberFormatInfo nfi = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
		private EFLabel efLabel2;
        private EFTextBox efTextBox1;
        private EFLabel efLabel1;

		public FormACAAP13()
		{
			InitializeComponent();
		}
		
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP13));
            this.efLT_SYSTEM_ID = new EF.EFLabelText();
            this.efGroupBox3 = new EF.EFGroupBox(this.components);
            this.efLT_CREDIT_AMOUNT = new EF.EFLabelText();
            this.efLT_DEBIT_AMOUNT = new EF.EFLabelText();
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efLabel10 = new EF.EFLabel();
            this.efL_CHARGE_MEMBER = new EF.EFLabel();
            this.efLabel16 = new EF.EFLabel();
            this.efLabel18 = new EF.EFLabel();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.efCOMPANY_CNAME = new EF.EFTextBox();
            this.efCB_VCHR_STATUS_DESC = new EF.EFLabelText();
            this.efCB_COMPANY_CODE = new EF.EFComboBox(this.components);
            this.efTextBox9 = new EF.EFTextBox();
            this.efLabel6 = new EF.EFLabel();
            this.efLT_VOUCHER_AFFIX_NUM = new EF.EFLabelText();
            this.efLT_VOUCHER_NO = new EF.EFLabelText();
            this.efLT_VOUCHER_DATE = new EF.EFLabelText();
            this.efCB_VOUCHER_TYPE_CODE = new EF.EFComboBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.efCB_ACCOUNT_PERIOD = new EF.EFComboBox(this.components);
            this.efLT_VOUCHER_STATUS = new EF.EFLabelText();
            this.efLabel3 = new EF.EFLabel();
            this.efButton1 = new EF.EFButton();
            this.efButton2 = new EF.EFButton();
            this.efButton3 = new EF.EFButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.efButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton3)).BeginInit();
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
            this.efLT_SYSTEM_ID.EFType = EF.ValueType.Char;
            this.efLT_SYSTEM_ID.EFUpperCase = false;
            this.efLT_SYSTEM_ID.Enabled = false;
            this.efLT_SYSTEM_ID.Location = new System.Drawing.Point(16, 57);
            this.efLT_SYSTEM_ID.Name = "efLT_SYSTEM_ID";
            this.efLT_SYSTEM_ID.Size = new System.Drawing.Size(135, 20);
            this.efLT_SYSTEM_ID.TabIndex = 8;
            // 
            // efGroupBox3
            // 
            this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox3.Controls.Add(this.efLT_CREDIT_AMOUNT);
            this.efGroupBox3.Controls.Add(this.efLT_DEBIT_AMOUNT);
            this.efGroupBox3.Controls.Add(this.efGrid1);
            this.efGroupBox3.Location = new System.Drawing.Point(8, 142);
            this.efGroupBox3.Name = "efGroupBox3";
            this.efGroupBox3.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox3.Size = new System.Drawing.Size(1000, 432);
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
            this.efLT_CREDIT_AMOUNT.EFType = EF.ValueType.Decimal;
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
            this.efLT_DEBIT_AMOUNT.EFType = EF.ValueType.Decimal;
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
            this.efGrid1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.efGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.efGrid1.Location = new System.Drawing.Point(11, 24);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 1;
            this.efGrid1.Rows.DefaultSize = 23;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(984, 368);
            this.efGrid1.StyleInfo = resources.GetString("efGrid1.StyleInfo");
            this.efGrid1.SubtotalPosition = C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData;
            this.efGrid1.TabIndex = 0;
            this.efGrid1.TabStop = false;
            this.efGrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efGrid1_KeyPress);
            this.efGrid1.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellChanged);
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
            this.efLabel16.Location = new System.Drawing.Point(496, 589);
            this.efLabel16.Name = "efLabel16";
            this.efLabel16.Size = new System.Drawing.Size(72, 16);
            this.efLabel16.TabIndex = 44;
            this.efLabel16.Text = "制单人：";
            // 
            // efLabel18
            // 
            this.efLabel18.BackColor = System.Drawing.Color.Transparent;
            this.efLabel18.Location = new System.Drawing.Point(656, 589);
            this.efLabel18.Name = "efLabel18";
            this.efLabel18.Size = new System.Drawing.Size(56, 16);
            this.efLabel18.TabIndex = 45;
            this.efLabel18.Text = "出纳：";
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efTextBox1);
            this.efGroupBox2.Controls.Add(this.efLabel1);
            this.efGroupBox2.Controls.Add(this.efLabel2);
            this.efGroupBox2.Controls.Add(this.efCOMPANY_CNAME);
            this.efGroupBox2.Controls.Add(this.efCB_VCHR_STATUS_DESC);
            this.efGroupBox2.Controls.Add(this.efCB_COMPANY_CODE);
            this.efGroupBox2.Controls.Add(this.efTextBox9);
            this.efGroupBox2.Controls.Add(this.efLabel6);
            this.efGroupBox2.Controls.Add(this.efLT_VOUCHER_AFFIX_NUM);
            this.efGroupBox2.Controls.Add(this.efLT_VOUCHER_NO);
            this.efGroupBox2.Controls.Add(this.efLT_VOUCHER_DATE);
            this.efGroupBox2.Controls.Add(this.efCB_VOUCHER_TYPE_CODE);
            this.efGroupBox2.Controls.Add(this.efLabel5);
            this.efGroupBox2.Controls.Add(this.efCB_ACCOUNT_PERIOD);
            this.efGroupBox2.Controls.Add(this.efLT_SYSTEM_ID);
            this.efGroupBox2.Controls.Add(this.efLT_VOUCHER_STATUS);
            this.efGroupBox2.Controls.Add(this.efLabel3);
            this.efGroupBox2.Location = new System.Drawing.Point(8, 40);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(1000, 89);
            this.efGroupBox2.TabIndex = 5;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "凭证基本信息";
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(495, 26);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(56, 23);
            this.efLabel2.TabIndex = 110;
            this.efLabel2.Text = "凭证分类";
            // 
            // efCOMPANY_CNAME
            // 
            this.efCOMPANY_CNAME.EFEname = null;
            this.efCOMPANY_CNAME.EFLeaveExpression = ".*";
            this.efCOMPANY_CNAME.EFLen = 32767;
            this.efCOMPANY_CNAME.Enabled = false;
            this.efCOMPANY_CNAME.Location = new System.Drawing.Point(126, 23);
            this.efCOMPANY_CNAME.Name = "efCOMPANY_CNAME";
            this.efCOMPANY_CNAME.Size = new System.Drawing.Size(175, 20);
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
            this.efCB_VCHR_STATUS_DESC.EFType = EF.ValueType.Char;
            this.efCB_VCHR_STATUS_DESC.EFUpperCase = false;
            this.efCB_VCHR_STATUS_DESC.Enabled = false;
            this.efCB_VCHR_STATUS_DESC.Location = new System.Drawing.Point(266, 57);
            this.efCB_VCHR_STATUS_DESC.Name = "efCB_VCHR_STATUS_DESC";
            this.efCB_VCHR_STATUS_DESC.Size = new System.Drawing.Size(86, 20);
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
            this.efCB_COMPANY_CODE.Size = new System.Drawing.Size(44, 21);
            this.efCB_COMPANY_CODE.TabIndex = 104;
            this.efCB_COMPANY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_COMPANY_CODE_EFDropDownEvent);
            this.efCB_COMPANY_CODE.TextChanged += new System.EventHandler(this.efCB_COMPANY_CODE_TextChanged);
            // 
            // efTextBox9
            // 
            this.efTextBox9.EFEname = null;
            this.efTextBox9.EFLeaveExpression = ".*";
            this.efTextBox9.EFLen = 32767;
            this.efTextBox9.Location = new System.Drawing.Point(387, 49);
            this.efTextBox9.Name = "efTextBox9";
            this.efTextBox9.ReadOnly = true;
            this.efTextBox9.Size = new System.Drawing.Size(40, 20);
            this.efTextBox9.TabIndex = 103;
            this.efTextBox9.Visible = false;
            // 
            // efLabel6
            // 
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(824, 24);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(72, 24);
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
            this.efLT_VOUCHER_AFFIX_NUM.EFType = EF.ValueType.Integer;
            this.efLT_VOUCHER_AFFIX_NUM.EFUpperCase = false;
            this.efLT_VOUCHER_AFFIX_NUM.Location = new System.Drawing.Point(825, 56);
            this.efLT_VOUCHER_AFFIX_NUM.Name = "efLT_VOUCHER_AFFIX_NUM";
            this.efLT_VOUCHER_AFFIX_NUM.Size = new System.Drawing.Size(144, 20);
            this.efLT_VOUCHER_AFFIX_NUM.TabIndex = 7;
            // 
            // efLT_VOUCHER_NO
            // 
            this.efLT_VOUCHER_NO.BackColor = System.Drawing.Color.Transparent;
            this.efLT_VOUCHER_NO.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_VOUCHER_NO.EFCname = "";
            this.efLT_VOUCHER_NO.EFEname = "voucher_date";
            this.efLT_VOUCHER_NO.EFEnterText = "";
            this.efLT_VOUCHER_NO.EFLeaveExpression = ".*";
            this.efLT_VOUCHER_NO.EFLen = 7;
            this.efLT_VOUCHER_NO.EFType = EF.ValueType.Char;
            this.efLT_VOUCHER_NO.EFUpperCase = false;
            this.efLT_VOUCHER_NO.Location = new System.Drawing.Point(904, 21);
            this.efLT_VOUCHER_NO.Name = "efLT_VOUCHER_NO";
            this.efLT_VOUCHER_NO.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.efLT_VOUCHER_NO.Size = new System.Drawing.Size(88, 20);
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
            this.efLT_VOUCHER_DATE.EFType = EF.ValueType.Char;
            this.efLT_VOUCHER_DATE.EFUpperCase = false;
            this.efLT_VOUCHER_DATE.Location = new System.Drawing.Point(656, 20);
            this.efLT_VOUCHER_DATE.Name = "efLT_VOUCHER_DATE";
            this.efLT_VOUCHER_DATE.Size = new System.Drawing.Size(144, 20);
            this.efLT_VOUCHER_DATE.TabIndex = 4;
            // 
            // efCB_VOUCHER_TYPE_CODE
            // 
            this.efCB_VOUCHER_TYPE_CODE.EFCname = "";
            this.efCB_VOUCHER_TYPE_CODE.EFDropDown = true;
            this.efCB_VOUCHER_TYPE_CODE.Location = new System.Drawing.Point(557, 22);
            this.efCB_VOUCHER_TYPE_CODE.Name = "efCB_VOUCHER_TYPE_CODE";
            this.efCB_VOUCHER_TYPE_CODE.Size = new System.Drawing.Size(58, 21);
            this.efCB_VOUCHER_TYPE_CODE.TabIndex = 2;
            this.efCB_VOUCHER_TYPE_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_VOUCHER_TYPE_CODE_EFDropDownEvent);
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
            this.efCB_ACCOUNT_PERIOD.Location = new System.Drawing.Point(387, 22);
            this.efCB_ACCOUNT_PERIOD.Name = "efCB_ACCOUNT_PERIOD";
            this.efCB_ACCOUNT_PERIOD.Size = new System.Drawing.Size(80, 21);
            this.efCB_ACCOUNT_PERIOD.TabIndex = 1;
            this.efCB_ACCOUNT_PERIOD.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_ACCOUNT_PERIOD_EFDropDownEvent);
            this.efCB_ACCOUNT_PERIOD.TextChanged += new System.EventHandler(this.efCB_ACCOUNT_PERIOD_TextChanged);
            // 
            // efLT_VOUCHER_STATUS
            // 
            this.efLT_VOUCHER_STATUS.BackColor = System.Drawing.Color.Transparent;
            this.efLT_VOUCHER_STATUS.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLT_VOUCHER_STATUS.EFCname = "凭证状态";
            this.efLT_VOUCHER_STATUS.EFEname = "voucher_num";
            this.efLT_VOUCHER_STATUS.EFEnterText = "10";
            this.efLT_VOUCHER_STATUS.EFLeaveExpression = ".*";
            this.efLT_VOUCHER_STATUS.EFLen = 2;
            this.efLT_VOUCHER_STATUS.EFType = EF.ValueType.Char;
            this.efLT_VOUCHER_STATUS.EFUpperCase = false;
            this.efLT_VOUCHER_STATUS.Enabled = false;
            this.efLT_VOUCHER_STATUS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.efLT_VOUCHER_STATUS.Location = new System.Drawing.Point(179, 57);
            this.efLT_VOUCHER_STATUS.Name = "efLT_VOUCHER_STATUS";
            this.efLT_VOUCHER_STATUS.Size = new System.Drawing.Size(90, 20);
            this.efLT_VOUCHER_STATUS.TabIndex = 9;
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(334, 24);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(56, 23);
            this.efLabel3.TabIndex = 10;
            this.efLabel3.Text = "会计期";
            // 
            // efButton1
            // 
            this.efButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            ((EF.EFButtonXP)(this.efButton1)).DialogResult = System.Windows.Forms.DialogResult.None;
            ((EF.EFButtonXP)(this.efButton1)).EnabledEx = false;
            ((EF.EFButtonXP)(this.efButton1)).FnNo = 0;
            this.efButton1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((EF.EFButtonXP)(this.efButton1)).Hint = "";
            this.efButton1.Image = ((System.Drawing.Image)(resources.GetObject("efButton1.Image")));
            this.efButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.efButton1.Location = new System.Drawing.Point(792, 584);
            this.efButton1.Name = "efButton1";
            this.efButton1.Size = new System.Drawing.Size(56, 23);
            this.efButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton1.TabIndex = 48;
            this.efButton1.TabStop = false;
            this.efButton1.Text = "新增";
            this.efButton1.Click += new System.EventHandler(this.efButton1_Click);
            // 
            // efButton2
            // 
            this.efButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            ((EF.EFButtonXP)(this.efButton2)).DialogResult = System.Windows.Forms.DialogResult.None;
            ((EF.EFButtonXP)(this.efButton2)).EnabledEx = false;
            ((EF.EFButtonXP)(this.efButton2)).FnNo = 0;
            this.efButton2.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((EF.EFButtonXP)(this.efButton2)).Hint = "";
            this.efButton2.Image = ((System.Drawing.Image)(resources.GetObject("efButton2.Image")));
            this.efButton2.Location = new System.Drawing.Point(904, 584);
            this.efButton2.Name = "efButton2";
            this.efButton2.Size = new System.Drawing.Size(72, 23);
            this.efButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton2.TabIndex = 49;
            this.efButton2.TabStop = false;
            this.efButton2.Text = "现金流量";
            this.efButton2.Visible = false;
            // 
            // efButton3
            // 
            this.efButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            ((EF.EFButtonXP)(this.efButton3)).DialogResult = System.Windows.Forms.DialogResult.None;
            ((EF.EFButtonXP)(this.efButton3)).EnabledEx = false;
            ((EF.EFButtonXP)(this.efButton3)).FnNo = 0;
            this.efButton3.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            ((EF.EFButtonXP)(this.efButton3)).Hint = "";
            this.efButton3.Image = ((System.Drawing.Image)(resources.GetObject("efButton3.Image")));
            this.efButton3.Location = new System.Drawing.Point(848, 584);
            this.efButton3.Name = "efButton3";
            this.efButton3.Size = new System.Drawing.Size(56, 23);
            this.efButton3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton3.TabIndex = 50;
            this.efButton3.TabStop = false;
            this.efButton3.Text = "删除";
            this.efButton3.Click += new System.EventHandler(this.efButton3_Click);
            // 
            // efLabel14
            // 
            this.efLabel14.BackColor = System.Drawing.Color.Transparent;
            this.efLabel14.Location = new System.Drawing.Point(328, 589);
            this.efLabel14.Name = "efLabel14";
            this.efLabel14.Size = new System.Drawing.Size(72, 16);
            this.efLabel14.TabIndex = 45;
            this.efLabel14.Text = "记帐人：";
            // 
            // efLabel12
            // 
            this.efLabel12.BackColor = System.Drawing.Color.Transparent;
            this.efLabel12.Location = new System.Drawing.Point(168, 589);
            this.efLabel12.Name = "efLabel12";
            this.efLabel12.Size = new System.Drawing.Size(72, 16);
            this.efLabel12.TabIndex = 51;
            this.efLabel12.Text = "审核人：";
            // 
            // efL_CHECK_MEMB
            // 
            this.efL_CHECK_MEMB.BackColor = System.Drawing.Color.Transparent;
            this.efL_CHECK_MEMB.Location = new System.Drawing.Point(232, 589);
            this.efL_CHECK_MEMB.Name = "efL_CHECK_MEMB";
            this.efL_CHECK_MEMB.Size = new System.Drawing.Size(72, 16);
            this.efL_CHECK_MEMB.TabIndex = 52;
            // 
            // efL_POSTING_MEMB
            // 
            this.efL_POSTING_MEMB.BackColor = System.Drawing.Color.Transparent;
            this.efL_POSTING_MEMB.Location = new System.Drawing.Point(384, 589);
            this.efL_POSTING_MEMB.Name = "efL_POSTING_MEMB";
            this.efL_POSTING_MEMB.Size = new System.Drawing.Size(72, 16);
            this.efL_POSTING_MEMB.TabIndex = 53;
            // 
            // efL_INPUT_VOUCHER
            // 
            this.efL_INPUT_VOUCHER.BackColor = System.Drawing.Color.Transparent;
            this.efL_INPUT_VOUCHER.Location = new System.Drawing.Point(560, 589);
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
            this.efLabel1.Location = new System.Drawing.Point(662, 58);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(43, 13);
            this.efLabel1.TabIndex = 111;
            this.efLabel1.Text = "合同号";
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(711, 55);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(89, 20);
            this.efTextBox1.TabIndex = 112;
            // 
            // FormACAAP13
            // 
            this.ClientSize = new System.Drawing.Size(1016, 715);
            this.Controls.Add(this.efButton2);
            this.Controls.Add(this.efButton1);
            this.Controls.Add(this.efButton3);
            this.Controls.Add(this.efLabel18);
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
            this.Name = "FormACAAP13";
            this.Text = "ACAAP13(往来凭证处理)";
            this.EF_DO_F7 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_DO_F7);
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_DO_F3);
            this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_PRE_DO_F5);
            this.EF_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_DO_F6);
            this.EF_CANCEL_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_CANCEL_DO_F6);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_CANCEL_DO_F5);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_CANCEL_DO_F3);
            this.EF_START_FORM_BY_EF += new EF.EFForm.EFFormEvent(this.FormACAAP11_EF_START_FORM_BY_EF);
            this.EF_PRE_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_PRE_DO_F6);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAP11_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_PRE_DO_F4);
            this.EF_DO_F8 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_DO_F8);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP11_EF_CANCEL_DO_F4);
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
            this.Controls.SetChildIndex(this.efLabel18, 0);
            this.Controls.SetChildIndex(this.efButton3, 0);
            this.Controls.SetChildIndex(this.efButton1, 0);
            this.Controls.SetChildIndex(this.efButton2, 0);
            this.efGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.efGroupBox2.ResumeLayout(false);
            this.efGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton3)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
		
		
		/// <summary>
		/// The screen starts fully locked, with a read-only grid, the three buttons off and no grid
		/// menu, until a PRE handler opens it for editing.
		/// </summary>
		private void FormACAAP11_Load(object sender, System.EventArgs e)
		{	
			// 设置查询结果集为不可编辑状态
			efGrid1.AllowEditing = false;
			efButton1.Enabled = false;
			efButton2.Enabled = false;
			efButton3.Enabled = false;
			efGrid1.EFAllowMenu = false;
			
			EIInfo ei = new EIInfo();
			// With a company passed in by a caller, the combo offers only that one code, and the
			// field is reset to "N" so later loads and queries fall back to the combo text.
			if (!company_code_transfer.Equals("N"))
			{
				// 当从外部程序调用时
				efCB_COMPANY_CODE.Items.Clear();
				efCB_COMPANY_CODE.Items.Add(company_code_transfer);
				efCB_COMPANY_CODE.Text = company_code_transfer;
				company_code_transfer = "N";
			}
			else
			{
				// 选择帐套
				BF = "select company_code as 帐套, company_cname as 帐套名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"+p_sql_text(ei.sys_info.userid)+"') order by company_code";				
				// The user id goes through p_sql_text, which doubles single quotes, before the
				// company query is handed to Class1_sm together with the code combo and the name
				// box.
				Class1_sm.初始默认值(BF,efCB_COMPANY_CODE,efCOMPANY_CNAME,sender);
			}			
			// 默认会计期
			DateTime currentDate = DateTime.Now;
			string strConMonth= currentDate.Month.ToString();
			// The period is the year followed by a two-digit month: month 3 has one digit, so one
			// '0' is inserted and the period ends in "03"; month 11 gets no padding.
			string strMonth = currentDate.Year.ToString() + new String('0', 2 - currentDate.Month.ToString().Length) + strConMonth ;
			efCB_ACCOUNT_PERIOD.Text = strMonth;


            // Loads the currency list for the grid's currency_kind column across all companies;
            // the company drop-down later reloads it for the chosen company only.
            String sql = "select distinct currency_kind,currency_cname from tacaam5";
            Class1_sm.acdynsql_Hashtable(sql, efGrid1, "currency_kind");
		}
		
 		/// <summary>
 		/// Query key: locks editing, sets mode 2, re-enables the voucher number box, and fetches
 		/// with flag 0, which means the typed number, or voucher "1" when the box is empty.
 		/// </summary>
 		private void FormACAAP11_EF_DO_F2(object sender, EF.EF_Args e)
		{
			efGrid1.EFAllowMenu = false;
			ii_rowchange_flag = 0;
			button_flag = 2;
			efGrid1.AllowEditing = false;
			efButton1.Enabled = false;
			efButton2.Enabled = false;
			efButton3.Enabled = false;
			
			//游标激活处理
			efLT_VOUCHER_NO.Enabled = true;
			
			
			p_query_record(0);
		}
		
		/// <summary>
		/// New-voucher setup: fills header defaults (system id ACAZ, status 10) and shows the
		/// current user as the person who entered the voucher.
		/// </summary>
		private void FormACAAP11_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{	
			ii_rowchange_flag = 0;
			//设置按钮状态
			button_flag = 3;
			efGrid1.AllowEditing = true;
			efButton1.Enabled = true;
			efButton2.Enabled = true;
			efButton3.Enabled = true;
			
			efCB_COMPANY_CODE.Enabled = true;
            
			
			//游标处理
			efLT_VOUCHER_NO.Enabled = false;
			
			efLT_SYSTEM_ID.EFEnterText = "ACAZ";
			efLT_VOUCHER_STATUS.EFEnterText = "10";
			efCB_VCHR_STATUS_DESC.EFEnterText = "录入";
			efLT_VOUCHER_NO.EFEnterText = "";
			
			efL_INPUT_VOUCHER.Text = EF.EF_Args.formUserName;
			
			// EFRows counts the header row, so setting 1 and then adding 1 leaves exactly one
			// empty data row at index 1, and that row defaults to debit.
			efGrid1.EFRows = 1;
			efGrid1.EFRows = efGrid1.EFRows + 1;
			
			// Column editability follows the attributes of the new row; since the row has no
			// account yet, the id and ref columns lock and the rate and foreign amount columns
			// open.
			p_set_efgrid1_allowediting(efGrid1.EFRows - 1);
			//设置默认借贷标记为借
			efGrid1.SetData(1,"debit_credit_flag","借");
			efLT_DEBIT_AMOUNT.EFEnterText = "";
			efLT_CREDIT_AMOUNT.EFEnterText = "";
			efGrid1.Focus();
			
			ii_rowchange_flag = 1;

		}
		
 		/// <summary>
 		/// Save chain for a new voucher: commit any open cell edit, validate the whole voucher,
 		/// then insert; the first non-zero result skips the later steps.
 		/// </summary>
 		private void FormACAAP11_EF_DO_F3(object sender, EF.EF_Args e)
		{
			ef_args.buttonStatusHold = false;
			
			ii_funreturnCode = 0;
			if (efGrid1.Editor != null)
			{
				if (!efGrid1.FinishEditing(false))
				{
					ii_funreturnCode = -1;	
				}
			}
			
			//-------------------------------保存前的校验Start
			if (ii_funreturnCode == 0)
			{
				ii_funreturnCode = p_check_voucher_data_beforesave();
			}
			//-----------------------------保存前的校验End
			
			// 执行增删改
			if (ii_funreturnCode == 0)
			{
				ii_funreturnCode = p_dml_data(3);
			}
			// On failure the hold flag is set and the code is reset so the next attempt starts
			// clean; the grid stays editable.
			if (ii_funreturnCode != 0)
			{
				ef_args.buttonStatusHold = true;
				ii_funreturnCode = 0;
				return;
			}
			//-------------------------------
			efGrid1.AllowEditing = false;
			efButton1.Enabled = false;
			efButton2.Enabled = false;
			efButton3.Enabled = false;
			
			efCB_ACCOUNT_PERIOD.Enabled = true;
			efLT_VOUCHER_NO.Enabled = true;
			
			//----------------------------				
			ef_args.buttonStatusHold = false;
			button_flag = 0;
			ii_funreturnCode = 0;
		}
		
			
		/// <summary>
		/// FinishEditing(true) drops any open cell edit; header fields are cleared and the grid
		/// shrinks back to its header row.
		/// </summary>
		private void FormACAAP11_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			button_flag = 0;
			ef_args.buttonStatusHold = false;
			ii_funreturnCode = 0;
			if (efGrid1.Editor != null)   efGrid1.FinishEditing(true);
			efGrid1.AllowEditing = false;
			efButton1.Enabled = false;
			efButton2.Enabled = false;
			efButton3.Enabled = false;
			
			efCB_ACCOUNT_PERIOD.Enabled = true;
			efLT_VOUCHER_NO.Enabled = true;
			
			efLT_VOUCHER_NO.EFEnterText = "";
			efLT_VOUCHER_STATUS.EFEnterText = "";
			efLT_VOUCHER_AFFIX_NUM.EFEnterText = "";
			efLT_SYSTEM_ID.EFEnterText = "";
			efGrid1.EFRows = 1;
			ii_funreturnCode = 0;					
		}
		
 		/// <summary>
 		/// A voucher may be modified only when one is loaded, its system id is "ACAZ", a fresh
 		/// query succeeds and its status is "10"; any failure leaves ii_funreturnCode at -1 for
 		/// FormACAAP11_EF_DO_F4.
 		/// </summary>
 		private void FormACAAP11_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			button_flag = 4;
			ii_rowchange_flag = 0;
			ii_funreturnCode = 0;
			int i_row;
			string account_title_code;
			//修改前先查询当前记录
			if (efLT_VOUCHER_NO.EFEnterText.Trim()=="")
			{
				this.EFMsgInfo = "修改凭证前，请先查询此凭证信息！";
				ii_funreturnCode = -1;
			}
			else
			{
				if (!efLT_SYSTEM_ID.EFEnterText.ToString().Equals("ACAZ"))
				{
					this.EFMsgInfo = "只允许修改已作废的往来凭证！";
					ii_funreturnCode = -1;
				}
				else
				{
					this.EFMsgInfo = "重新查询......！";
					// The voucher is queried again so the checks below see the stored state rather
					// than what is on screen.
					if (p_query_record(0)!=0 || efGrid1.Rows.Count == 0)
					{
						ii_funreturnCode = -1;
					}
					else
					{
						if (efLT_VOUCHER_STATUS.EFEnterText != "10")
						{
							ii_funreturnCode = -1;
							this.EFMsgInfo = "凭证状态不为录入状态，不能修改凭证！";
						}
						else
						{ 
						
							this.EFMsgInfo = "重新刷新数据......！";
							// For each row whose voucher_no or voucher_date cell differs from the
							// header, the account code is checked again, which also refills the
							// row's account attributes, and column editability is set; the first
							// failing row stops the loop with -1 kept.
							for(i_row = 1; i_row <= efGrid1.EFRows-1; i_row++)
							{
								if (efGrid1.GetData(i_row,"voucher_no").ToString().Trim() != efLT_VOUCHER_NO.EFEnterText.Trim()  ||
									efGrid1.GetData(i_row,"voucher_date").ToString().Trim()!=efLT_VOUCHER_DATE.EFEnterText.Trim())
								{
									account_title_code = efGrid1.GetData(i_row,"account_title_code").ToString().Trim();
									if(p_check_account_title_code(account_title_code,i_row,1)!=0)
									{
										ii_funreturnCode = -1;
										return;
									}
									p_set_efgrid1_allowediting(i_row);
								}				
							}	
							
							this.EFMsgInfo = "";
							efGrid1.AllowEditing = true;
							efButton1.Enabled = true;
							efButton2.Enabled = true;
							efButton3.Enabled = true;
							
							efLT_VOUCHER_DATE.Enabled = false;
							efCB_COMPANY_CODE.Enabled = true;
							efCB_VOUCHER_TYPE_CODE.Enabled = true;
			
							
							
							efLT_VOUCHER_NO.Enabled = false;
							efCB_ACCOUNT_PERIOD.Enabled = false;
							ii_rowchange_flag = 1;
						}
						
					}
				}
			
			
			}
		}
		
		/// <summary>
		/// Modify save: on success the voucher is queried again, so the grid shows what the server
		/// stored.
		/// </summary>
		private void FormACAAP11_EF_DO_F4(object sender, EF.EF_Args e)
		{
			ii_rowchange_flag = 0;
			
			//保存前不可立即关闭按钮状态
			ef_args.buttonStatusHold = false;
			// The PRE step refused the voucher, so the screen is locked again without validating
			// or saving.
			if (ii_funreturnCode == -1)
			{
				efGrid1.AllowEditing = false;
				button_flag = 0;
				return;
			}
			
		//-------------------------------保存前的校验Start
			if ((efGrid1.Editor != null && !efGrid1.FinishEditing(false)) || p_check_voucher_data_beforesave() != 0)
			{
				ef_args.buttonStatusHold = true;
				ii_funreturnCode = 0;
				return;
			}
		//-----------------------------保存前的校验End
			
			// 执行增删改
			if (p_dml_data(4) != 0)
			{
				ef_args.buttonStatusHold = true;
				ii_funreturnCode = 0;
				return;
			}
			//-------------------------------
			
			efGrid1.AllowEditing = false;
            
			efButton1.Enabled = false;
			efButton2.Enabled = false;
			efButton3.Enabled = false;
			
			efCB_ACCOUNT_PERIOD.Enabled = true;
			efLT_VOUCHER_NO.Enabled = true;
			
			efCB_VOUCHER_TYPE_CODE.Enabled = true;
			
			button_flag = 0;
			
			p_query_record(0);
		}
		
 		/// <summary>
 		/// Cancelling a modification drops the open edit, unlocks the header keys and reloads the
 		/// stored voucher.
 		/// </summary>
 		private void FormACAAP11_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			ii_rowchange_flag = 0;
			ii_funreturnCode = 0;
			
			button_flag = 0;
			if (efGrid1.Editor != null)   efGrid1.FinishEditing(true);
			
			efGrid1.AllowEditing = false;
			efButton1.Enabled = false;
			efButton2.Enabled = false;
			efButton3.Enabled = false;
			
			efCB_ACCOUNT_PERIOD.Enabled = true;
			efLT_VOUCHER_NO.Enabled = true;
			efCB_VOUCHER_TYPE_CODE.Enabled = true;			
			
			
			//重新查询数据
			p_query_record(0);
		}
		
 		/// <summary>
 		/// Void mode only enables the buttons; the void request itself is sent in
 		/// FormACAAP11_EF_DO_F5.
 		/// </summary>
 		private void FormACAAP11_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			ii_rowchange_flag = 0;
			button_flag = 5;
			efButton1.Enabled = true;
			efButton2.Enabled = true;
			efButton3.Enabled = true;
		}

		/// <summary>
		/// Voids the voucher named by company, period and number through acaap13_del; it needs a
		/// period and a voucher number first.
		/// </summary>
		private void FormACAAP11_EF_DO_F5(object sender, EF.EF_Args e)
		{	
			string ls_account_perd, ls_voucher_no;
			
			string t_typecode,company_code;
			t_typecode = "";
			
			company_code = efCB_COMPANY_CODE.Text.Trim();
			ls_account_perd = efCB_ACCOUNT_PERIOD.Text.Trim();
			ls_voucher_no = efLT_VOUCHER_NO.EFEnterText.Trim();	
			t_typecode = efCB_VOUCHER_TYPE_CODE.Text.Trim();		
			
			if(ls_account_perd == null || ls_account_perd == "")
			{
				this.EFMsgInfo = "请先输入会计期！";
				return;
			}
			
			if (ls_voucher_no == null || ls_voucher_no == "")
			{
				this.EFMsgInfo = "请输入凭证号码！";
				return;
			}
			
			//组织请求参数
			EIInfo ei_send = new EIInfo();
			// Request block 1 holds one row; each column is named at its index before its value is
			// set in row 1.
			ei_send.SetColName(1,1,"company_code");
			ei_send.SetColVal(1,1,"company_code",company_code);
			
			ei_send.SetColName(1,2,"account_perd");
			ei_send.SetColVal(1,1,"account_perd",ls_account_perd);
			
			ei_send.SetColName(1,3,"voucher_no");
			ei_send.SetColVal(1,1,"voucher_no",ls_voucher_no);

			EIInfo ei_rsrt = (EIInfo)EITuxedo.CallService("acaap13_del",ei_send);
			// On a service error its message is shown and the hold flag is set below; on success
			// the voucher is queried again and the method returns without setting the hold.
			if (ei_rsrt.sys_info.flag != 0)
			{
				this.EFMsgInfo = ei_rsrt.sys_info.msg;
			}
			else
			{
				this.EFMsgInfo = "凭证作废执行成功！";
				p_query_record(0);
				return;
			}
			
			ef_args.buttonStatusHold = true;	
		
		}
			
		private void FormACAAP11_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			button_flag = 0;
		}

		/// <summary>
		/// A new line is appended only when the last user row passes p_check_row; otherwise
		/// p_check_row has already put its message up.
		/// </summary>
		private void efButton1_Click(object sender, System.EventArgs e)
		{			
			string t_result;
			
				t_result = p_check_row(efGrid1.EFUserRows);
				if (t_result != "ok")  return;
			
				ii_rowchange_flag = 0;
			
				efGrid1.EFRows = efGrid1.EFRows + 1;
				efGrid1.Select(efGrid1.EFRows-1,1);
				efGrid1.SetData(efGrid1.EFRows-1, "debit_credit_flag", "借");	//  设置新增默认的借贷标记为借
				efGrid1.SetData(efGrid1.EFRows-1, "check_option", false);		//  设置新增默认的凭证复核选项
				// The new line starts with the previous line's add_desc text and is marked as a
				// debit with check_option off.
				efGrid1[efGrid1.EFRows-1, "add_desc"] = efGrid1[efGrid1.EFRows-2,"add_desc"];	
				p_set_efgrid1_allowediting(efGrid1.EFRows-1);
				
				ii_rowchange_flag = 1;
				efGrid1.Focus();
		}
		
 		
		/// <summary>
		/// Removes the selected row; row 0 is the header, so a Row of 0 or less means nothing is
		/// selected. The debit and credit totals are then summed again.
		/// </summary>
		private void efButton3_Click(object sender, System.EventArgs e)
		{
			this.EFMsgInfo = "";
			int i;
			decimal d_debit_amount,d_credit_amount;
			if (efGrid1.Row > 0)  
               efGrid1.Rows.Remove( efGrid1.Row);
			else
			{
				this.EFMsgInfo = "请先选择需删除的行！";
				return;		
			}
			
			d_debit_amount = 0;
			d_credit_amount = 0;
			
			// The sum stops at the first row whose debit/credit flag is null, so later rows are
			// not counted; every row not marked 借 counts as credit.
			for(i = 1; i <= efGrid1.EFRows-1; i++)
			{
				if (efGrid1[i,"debit_credit_flag"] == null)  break;
				if (efGrid1[i,"debit_credit_flag"].ToString() == "借")
				{
					if (efGrid1[i,"rmb_amt"] != null )  d_debit_amount += decimal.Parse(efGrid1[i,"rmb_amt"].ToString());
				}
				else
				{
					if (efGrid1[i,"rmb_amt"] != null )  d_credit_amount += decimal.Parse(efGrid1[i,"rmb_amt"].ToString());
				}
			}
			
			efLT_DEBIT_AMOUNT.EFEnterText = d_debit_amount.ToString("N",nfi);
			efLT_CREDIT_AMOUNT.EFEnterText = d_credit_amount.ToString("N",nfi);
		}
		
		/// <summary>
		/// F7 pages with flag 1, starting from "9999999" when no number is shown.
		/// </summary>
		private void FormACAAP11_EF_DO_F7(object sender, EF.EF_Args e)
		{
			p_query_record(1);
		}

		/// <summary>
		/// F8 pages with flag 2, starting from "1" when no number is shown.
		/// </summary>
		private void FormACAAP11_EF_DO_F8(object sender, EF.EF_Args e)
		{
			p_query_record(2);
		}
		
		/// <summary>
		/// Fetches a header block and a detail block through acaap11_updown and writes both to the
		/// form. Returns 0 on success or when paging reaches an end, and -1 on a missing company or
		/// period, a service error, or no header or no detail rows.
		/// </summary>
		private int p_query_record(int up_down_flag)
		{
			query_flag = 1;
			string account_perd, ls_voucher_no,ls_voucher_date;
			string company_code=((string)efCB_COMPANY_CODE.Text);
			account_perd = efCB_ACCOUNT_PERIOD.Text.Trim();
			ls_voucher_no = efLT_VOUCHER_NO.EFEnterText.Trim();
			ls_voucher_date = efLT_VOUCHER_DATE.EFEnterText.Trim();
			
			int i_row, i;
			decimal d_debit_amount,d_credit_amount;
			decimal d_single_rmb_amt;
			if (company_code_transfer.Equals("N"))
			{
				if (efCB_COMPANY_CODE.Text.Trim() == "")
				{
					this.EFMsgInfo = "请选择帐套！";
					query_flag = 0;
					return -1;
				}
			}
			else
			{
				company_code = company_code_transfer;
			}
				
			if (efCB_ACCOUNT_PERIOD.Text.Trim()=="")
			{
				this.EFMsgInfo = "请输入会计期！";
				query_flag = 0;
				return -1;
			}
			
			//支持上翻下翻
			if (up_down_flag == 1 && efLT_VOUCHER_NO.EFEnterText.Trim()=="") 
			{
				ls_voucher_no = "9999999";
			}
			else if (up_down_flag == 1 && efLT_VOUCHER_NO.EFEnterText.Trim()!="") 
			{
				ls_voucher_no = efLT_VOUCHER_NO.EFEnterText.Trim();
			}
			else if (up_down_flag == 2 && efLT_VOUCHER_NO.EFEnterText.Trim()=="") 
			{
				ls_voucher_no = "1";
			}
			else if (up_down_flag == 2 && efLT_VOUCHER_NO.EFEnterText.Trim()!="") 
			{
				ls_voucher_no = efLT_VOUCHER_NO.EFEnterText.Trim();
			}
			else if (up_down_flag == 0 && efLT_VOUCHER_NO.EFEnterText.Trim()=="") 
			{
				ls_voucher_no = "1";
			}
			else
			{
				up_down_flag = 4;
				ls_voucher_no = efLT_VOUCHER_NO.EFEnterText.Trim();
			}
			
			
			//组织请求参数
			EIInfo ei_send = new EIInfo();
			
			ei_send.SetColName(1,1,"company_code");
			ei_send.SetColVal(1,1,"company_code",company_code);
			
			ei_send.SetColName(1,2,"account_perd");
			ei_send.SetColVal(1,1,"account_perd",efCB_ACCOUNT_PERIOD.Text.Trim());
			
			ei_send.SetColName(1,3,"voucher_type_code");
			ei_send.SetColVal(1,1,"voucher_type_code",efCB_VOUCHER_TYPE_CODE.Text);
			
			ei_send.SetColName(1,4,"voucher_no");
			ei_send.SetColVal(1,1,"voucher_no",ls_voucher_no);
			ei_send.SetColName(1,5,"up_down_flag");
			ei_send.SetColVal(1,1,"up_down_flag",up_down_flag);
			
			EIInfo ei_rsrt = (EIInfo)EITuxedo.CallService("acaap11_updown",ei_send);
			
			
			if (ei_rsrt.sys_info.flag != 0)
			{
				this.EFMsgInfo = ei_rsrt.sys_info.msg;
				query_flag = 0;
				return -1;
			}
			else
			{
				// No header found: for flags 0 and 4 the header and grid are cleared and -1
				// returned; when paging, the current voucher stays displayed and 0 is returned
				// with an end-of-list message.
				if (ei_rsrt.blk_info[0].row == 0)
				{
					if (up_down_flag == 0 || up_down_flag == 4) 
					{
						efGrid1.EFRows = 1;
						this.EFMsgInfo = "没有查询到凭证基本记录！";
						efLT_VOUCHER_NO.EFEnterText = "";
						efLT_VOUCHER_STATUS.EFEnterText = "";
						efLT_VOUCHER_AFFIX_NUM.EFEnterText = "";
						efLT_SYSTEM_ID.EFEnterText = "";
						query_flag = 0;
						return -1;
					}
					else if (up_down_flag == 1) 
					{
						this.EFMsgInfo = "已上翻到首条记录！";
						query_flag = 0;
						return 0;
					}
					else
					{
						this.EFMsgInfo = "已下翻到末条记录！";
						query_flag = 0;
						return 0;
					}
				
				}
				
				// Every header row writes the same fields, so the last row's values are the ones
				// left on screen.
				for(i_row=1; i_row<=ei_rsrt.blk_info[0].Row;i_row++)
				{
					efLT_VOUCHER_DATE.EFEnterText = ei_rsrt.GetColVal(i_row,"voucher_date").ToString();
					efLT_VOUCHER_NO.EFEnterText = ei_rsrt.GetColVal(i_row,"voucher_no");
					efLT_VOUCHER_AFFIX_NUM.EFEnterText = ei_rsrt.GetColVal(i_row,"voucher_affix_num");
					efLT_SYSTEM_ID.EFEnterText = ei_rsrt.GetColVal(i_row,"system_id").ToString();
					efLT_VOUCHER_STATUS.EFEnterText = ei_rsrt.GetColVal(i_row,"vchr_status");
					efCB_VCHR_STATUS_DESC.EFEnterText = ei_rsrt.GetColVal(i_row,"vchr_status_desc");
					efL_CHARGE_MEMBER.Text = ei_rsrt.GetColVal(i_row,"charge_memb").ToString();
					efL_CHECK_MEMB.Text = ei_rsrt.GetColVal(i_row,"check_memb").ToString();
					efL_POSTING_MEMB.Text = ei_rsrt.GetColVal(i_row,"posting_memb").ToString();
					efL_PAY_MEMB.Text = ei_rsrt.GetColVal(i_row,"pay_memb").ToString();
					is_input_voucher_id = ei_rsrt.GetColVal(i_row,"input_voucher_id").ToString();
				}
				
			
				// Setting blk_now to 1 makes GetBlockVal copy the detail block, not the header,
				// into the grid.
				ei_rsrt.blk_now = 1;
				ei_rsrt.GetBlockVal(efGrid1);
				d_debit_amount = 0;
				d_credit_amount = 0;
				d_single_rmb_amt = 0;
				
				for(i=1; i<=ei_rsrt.blk_info[1].row;i++)
				{
					// A debit_credit of "1" is shown as 借 and added to debit; any other value is
					// shown as 贷 and added to credit, using amounts read from the response. For
					// example, rows (1, 500), (2, 300) and (2, 200) give 500 debit and 500 credit.
					if (efGrid1.GetData(i,"debit_credit").ToString() == "1")
					{
						efGrid1.SetData(i,"debit_credit_flag",'借');
						d_single_rmb_amt = decimal.Parse(ei_rsrt.GetColVal(i,"rmb_amt"));
						d_debit_amount += d_single_rmb_amt;
					}
					else
					{
						efGrid1.SetData(i,"debit_credit_flag",'贷');
						d_single_rmb_amt = decimal.Parse(ei_rsrt.GetColVal(i,"rmb_amt"));
						d_credit_amount += d_single_rmb_amt;
					}
				}
				// With no detail rows the header fields are already filled, but -1 is still
				// returned.
				if (ei_rsrt.blk_info[1].row == 0)
				{
					this.EFMsgInfo = "没有查询到凭证明细记录！";
					query_flag = 0;
					return -1;
				}
			
				//界面上的借方金额、贷方金额
				efLT_DEBIT_AMOUNT.EFEnterText = d_debit_amount.ToString("N",nfi);
				efLT_CREDIT_AMOUNT.EFEnterText = d_credit_amount.ToString("N",nfi);
				
				
				// Optional column groups are shown or hidden to match the loaded rows.
				p_set_efgrid1_allowvisible();
				
				this.EFMsgInfo = "查询成功，共查询到"+ei_rsrt.blk_info[1].row+"条明细记录！";
			}
				// query_flag is cleared here and before each early return above.
				query_flag = 0;
			return 0;
		}
		
		/// <summary>
		/// Returns 0 only when every check passes, and -1 at the first failure; flag only decides
		/// whether the empty-code case puts up a message. The checks run in order because the
		/// lookup fills the fields that the later checks read.
		/// </summary>
		private int p_check_account_title_code(string account_title_code,int row,int flag)
		{
			int i_rowchange_flag_th;
			i_rowchange_flag_th = ii_rowchange_flag;
			
			ii_rowchange_flag = 0;
			if (account_title_code == "")  
			{
				if (flag == 1)  this.EFMsgInfo = "请先输入科目代码";
				efGrid1.Focus();
			}
			else if (account_title_code.Length != 4 && account_title_code.Length != 7 && 
				account_title_code.Length != 10 && account_title_code.Length != 13
				&& account_title_code.Length != 16)
			{
				System.Windows.Forms.MessageBox.Show("科目代码长度必须为4、7、10、13、16位");
				efGrid1.Focus();
			}
			else if (p_query_account_title_code(efCB_COMPANY_CODE.Text,account_title_code,row)!=0)
			{
			}
			else if (efGrid1.GetData(row,"del_flag").ToString() == "Y")
			{
				System.Windows.Forms.MessageBox.Show("科目代码已删除");	
				efGrid1.Focus();
			}
			else if (efGrid1.GetData(row,"start_use_flag").ToString() != "Y")
			{
				System.Windows.Forms.MessageBox.Show("科目代码未启用");	
				efGrid1.Focus();
			}
			else if (efGrid1.GetData(row,"voucher_or_not_flag").ToString() != "Y")
			{
				System.Windows.Forms.MessageBox.Show("科目代码不能在凭证中录入");	
				efGrid1.Focus();
			}
			else
			{
				ii_rowchange_flag = i_rowchange_flag_th;
				return 0;
			}
			ii_rowchange_flag = i_rowchange_flag_th;
			return -1;
		}
		
		/// <summary>
		/// Whole-voucher validation before saving: period and voucher type must be set, there must
		/// be at least one line, each line must pass p_check_row, and debits and credits must
		/// balance. Returns 0 or -1.
		/// </summary>
		private int p_check_voucher_data_beforesave()
		{
			//检查会计期
			string t_currency_kind;
			int row,amt_status,command_code;
			decimal d_debit_total,d_credit_total;
			double diff;
			if(efCB_ACCOUNT_PERIOD.Text.ToString().Trim() == "")
			{
				this.EFMsgInfo = "请先选择会计期";
				return -1;
			}
			
			//检查凭证分类
			if(efCB_VOUCHER_TYPE_CODE.Text.Trim() == "")
			{
				this.EFMsgInfo = "请先选择凭证分类代码";
				return -1;
			}
			
			//检查附件张数
			if (efLT_VOUCHER_AFFIX_NUM.EFEnterText.Trim() == "")  amt_status = 0;
			else amt_status = System.Convert.ToInt32(efLT_VOUCHER_AFFIX_NUM.EFEnterText.Trim());
						
			//检查会计科目
			if (efGrid1.EFRows == 1)
			{
				this.EFMsgInfo = "请输入凭证具体信息";
				efGrid1.EFRows = efGrid1.EFRows + 1;
				return -1;
			}
			
			efGrid1.Select(1,2);
			// p_check_row returns the name of the failing column, whose index is used to select
			// the offending cell before returning.
			for(row=1; row <= efGrid1.EFRows-1; row++)
			{
				//检查各行数据
				t_currency_kind = p_check_row(row);
				if(t_currency_kind !="ok")
				{
					command_code = efGrid1.Cols[t_currency_kind].Index;
					efGrid1.Select(row,command_code);
					return -1;
				}	
			}
			d_debit_total = 0;
			d_credit_total = 0;
			// Amounts are parsed as decimal and summed by flag; any flag other than 借 or 贷 refuses
			// the save.
			for(row=1; row <= efGrid1.EFRows-1; row++)
			{
				if (efGrid1[row,"debit_credit_flag"].ToString() == "借")
				{
					d_debit_total += decimal.Parse(efGrid1[row,"rmb_amt"].ToString().Trim());
				}
				else if (efGrid1[row,"debit_credit_flag"].ToString() == "贷")
				{
					d_credit_total += decimal.Parse(efGrid1[row,"rmb_amt"].ToString().Trim());
				}
				else
				{
					this.EFMsgInfo = "借贷标记出错，不能保存凭证！";
					return -1;
				}
			}
			
			// Uses the absolute difference with a tolerance below 0.01: debit 100.00 against
			// credit 99.995 differs by 0.005 and passes, while against 99.99 it differs by 0.01
			// and fails.
			diff = double.Parse((d_debit_total-d_credit_total).ToString().Trim());
			if (diff<0) diff=-diff;
			if (diff >= 0.01)
			{
				this.EFMsgInfo = "借贷金额不平衡，不能保存凭证！";
				ii_funreturnCode = -1;
				return -1;
			}
			
			// EFChoiceCount is set to 1 only when the voucher is about to be saved.
			efGrid1.EFChoiceCount = 1;
			return 0;
		}
		
		/// <summary>
		/// Checks one grid line and returns "ok" or the name of the first failing column, after
		/// putting a message in EFMsgInfo. The account check runs first, so the row's account
		/// attributes are fresh for the later tests.
		/// </summary>
		private string p_check_row(int row)
		{
			string ls_currency_kind;
			
			string account_title_code;
			decimal d_rmb_amt;
			decimal d_qty;
			decimal d_foreign_amt;
			if (efGrid1.GetData(row,"account_title_code")==null)
			{
				account_title_code = "";
			}
			else
			{
				account_title_code = efGrid1.GetData(row,"account_title_code").ToString().Trim();
			}
			if(p_check_account_title_code(account_title_code,row,0)!=0)
			{
				return "account_title_code";
			}
			
			try
			{
				// Convert.ToDecimal turns a null cell into 0, so an empty amount is reported as
				// missing rather than as a type error; text that is not a number lands in the
				// catch.
				d_rmb_amt = System.Convert.ToDecimal(efGrid1.GetData(row,"rmb_amt"));
			}
			catch
			{
				this.EFMsgInfo = "金额数据类型出错！";
				return "rmb_amt";
			}
			
			if (d_rmb_amt == 0)  
			{
				this.EFMsgInfo = "请输入金额！";
				return "rmb_amt";
			}
			try
			{
				d_qty = System.Convert.ToDecimal(efGrid1.GetData(row,"qty"));
			}
			catch
			{
				this.EFMsgInfo = "数量数据类型出错！";
				return "qty";
			}
						
			if (efGrid1.GetData(row,"qty_flag")==null)
			{
				ls_currency_kind = "";
			}
			else
			{
				ls_currency_kind = efGrid1.GetData(row,"qty_flag").ToString().Trim();
			}
			// A quantity is allowed only when the account's qty_flag is "Y"; otherwise a non-zero
			// quantity is reset to 0 and the line fails.
			if(ls_currency_kind != "Y" && d_qty!=0)
			{
				this.EFMsgInfo = "不能输入数量！";
				efGrid1.SetData(row,"qty", 0);
				return "qty";
			}
			
			// An empty currency becomes "11"; a null cell fails this test, stays null, and then
			// counts as a currency other than "11" below, so it needs a foreign amount.
			if((string)efGrid1.GetData(row,"currency_kind") == "") 
			{
				//如果币种为空则默认为11；
				efGrid1[row,"currency_kind"]= "11";
			}
			d_foreign_amt = System.Convert.ToDecimal(efGrid1.GetData(row, "foreign_amt"));	
			//非本位币检查外币金额
			if((string)efGrid1.GetData(row,"currency_kind") != "11" && (string)efGrid1.GetData(row,"currency_kind") != "")
			{
				if ((double)d_foreign_amt == 0)  
				{
					this.EFMsgInfo = "不是本位币，必须输入外币金额！";
					return "foreign_amt";
				}
			}	

			//户号检查
			if (p_check_id_code(row) != 0)
			{
				this.EFMsgInfo = "户号输入有误，请检查";
				return "id_code";
			}
			//参号检查
			if (p_check_ref_code(row) != 0)
			{
				this.EFMsgInfo = "参号输入有误，请检查";
				return "ref_code";
			}

			return "ok";
		}
		
		/// <summary>
		/// Builds header block 1 and detail block 2 from the form, then calls acaap13_ins when
		/// button_flag is 3 or acaap13_upd2 when it is 4. With any other flag nothing is sent and 0
		/// is returned; a service error returns -1.
		/// </summary>
		private int p_dml_data(int flag)
		{
			int row;
			int result = 0;
			
			EIInfo ei_send = new EIInfo();
			ei_send.SetColName(1,1,"company_code");
			ei_send.SetColVal(1,1,"company_code",efCB_COMPANY_CODE.Text);
			ei_send.SetColName(1,2,"account_perd");
			ei_send.SetColVal(1,1,"account_perd",efCB_ACCOUNT_PERIOD.Text.Trim());
			ei_send.SetColName(1,3,"voucher_no");
			// A new voucher is sent with a blank number; the service returns the number and date,
			// which are written back to the header.
			if (button_flag == 3)
			{
				ei_send.SetColVal(1,1,"voucher_no"," ");
			}
			else
			{
				ei_send.SetColVal(1,1,"voucher_no",efLT_VOUCHER_NO.EFEnterText.Trim());
			}
			ei_send.SetColName(1,4,"voucher_date");
			ei_send.SetColVal(1,1,"voucher_date",efLT_VOUCHER_DATE.EFEnterText.Trim());			
			ei_send.SetColName(1,6,"system_id");
			ei_send.SetColVal(1,1,"system_id","ACAZ");
			ei_send.SetColName(1,7,"proce_code");
			ei_send.SetColVal(1,1,"proce_code","ACAAP13");
			ei_send.SetColName(1,8,"vchr_status");
			ei_send.SetColVal(1,1,"vchr_status","10");
			ei_send.SetColName(1,9,"del_flag");
			ei_send.SetColVal(1,1,"del_flag"," ");
			ei_send.SetColName(1,10,"voucher_type_code");
			ei_send.SetColVal(1,1,"voucher_type_code",efCB_VOUCHER_TYPE_CODE.Text.Trim());
			ei_send.SetColName(1,11,"account_year");
			ei_send.SetColVal(1,1,"account_year"," ");
			ei_send.SetColName(1,12,"voucher_affix_num");
			// An empty affix count is sent as 0.
			if (efLT_VOUCHER_AFFIX_NUM.EFEnterText.Trim() == "")  
			{
				ei_send.SetColVal(1,1,"voucher_affix_num", 0);
			}
			else
			{
				ei_send.SetColVal(1,1,"voucher_affix_num", efLT_VOUCHER_AFFIX_NUM.EFEnterText.Trim());
			}
			ei_send.SetColName(1,13,"input_voucher_id");
			ei_send.SetColVal(1,1,"input_voucher_id", EF.EF_Args.formUserId);
			ei_send.SetColName(1,14,"input_voucher");
			ei_send.SetColVal(1,1,"input_voucher", EF.EF_Args.formUserName);
			ei_send.SetColName(1,15,"create_time");
			ei_send.SetColVal(1,1,"create_time"," ");
			ei_send.SetColName(1,16,"create_by");
			ei_send.SetColVal(1,1,"create_by",EF.EF_Args.formUserId);
			ei_send.SetColName(1,17,"voucher_desc");
			ei_send.SetColVal(1,1,"voucher_desc","  ");
			ei_send.SetColName(1,18,"order_no_bill");
			ei_send.SetColVal(1,1,"order_no_bill",efTextBox1.Text);

			// Before the grid is copied into block 2, every row gets check_option true, a
			// debit_credit code from its flag (借 becomes "1", anything else "2", the reverse of
			// the mapping in p_query_record) and upper-cased id and ref codes.
			for(row=1; row <= efGrid1.Rows.Count-1; row++)
			{
				efGrid1.SetData(row,"check_option",true);
				
				if (efGrid1.GetData(row, "debit_credit_flag").ToString() == '借'.ToString())
				{
					efGrid1.SetData(row,"debit_credit","1");
				}
				else
				{
					efGrid1.SetData(row,"debit_credit","2");
				}
				
				if (efGrid1.GetData(row, "id_code") != null)
				{
					efGrid1.SetData(row,"id_code",efGrid1.GetData(row, "id_code").ToString().ToUpper());
				}
				if (efGrid1.GetData(row, "ref_code") != null)
				{
					efGrid1.SetData(row,"ref_code",efGrid1.GetData(row, "ref_code").ToString().ToUpper());
				}
			}
			
			ei_send.AddNewBlock();
			ei_send.SetBlockVal(efGrid1);
			
			// Creation fields for block 2 are set row by row after SetBlockVal has copied the
			// grid.
			for(row=1; row < efGrid1.Rows.Count; row++)
			{
				ei_send.SetColName(2,40,"create_time");
				ei_send.SetColVal(2,row,"create_time"," ");
				ei_send.SetColName(2,41,"create_by");
				ei_send.SetColVal(2,row,"create_by",EF.EF_Args.formUserName);
				
			}
			
			if (button_flag == 3)
			{
				//增加
				EIInfo ei_ref = (EIInfo)EITuxedo.CallService("acaap13_ins", ei_send);
				if (ei_ref.sys_info.flag != 0)
				{
					this.EFMsgInfo = ei_ref.sys_info.msg;
					result = -1;
				}
				else
				{
					efLT_VOUCHER_NO.EFEnterText = ei_ref.GetColVal(1,"voucher_no");
					efLT_VOUCHER_DATE.EFEnterText = ei_ref.GetColVal(1,"voucher_date");
					//提示操作
					this.EFMsgInfo = "新增凭证成功！凭证号=" + ei_ref.GetColVal(1, "voucher_no");
				}
			}
			else if (button_flag == 4)
			{
				// Update fields are added to the header only for modifications.
				ei_send.SetColName(1,20,"update_time");
				ei_send.SetColVal(1,1,"update_time"," ");
				ei_send.SetColName(1,21,"update_by");
				ei_send.SetColVal(1,1,"update_by",EF.EF_Args.formUserName);
				//修改
				EIInfo ei_ref = (EIInfo)EITuxedo.CallService("acaap13_upd2", ei_send);
				if (ei_ref.sys_info.flag != 0)
				{
					this.EFMsgInfo = ei_ref.sys_info.msg;
					result = -1;
				}
				else
				{
					//提示操作
					this.EFMsgInfo = "修改凭证成功！";
				}
			}
			
			// check_option is cleared on every row whatever the service returned.
			for(row=1; row <= efGrid1.Rows.Count - 1; row++)
			{
				efGrid1.SetData(row,"check_option",false);	
			}
			return result;
			
		}
		
		
		/// <summary>
		/// Sets column-wide AllowEditing from one row's account attributes, so the state reflects
		/// whichever row was passed last; callers pass the row being entered. A negative row is
		/// ignored.
		/// </summary>
		private void p_set_efgrid1_allowediting(int row)
		{
			string id_code_type,ref_code_type,currency_kind;
			if (row < 0 ) return;				

			id_code_type = "";
			ref_code_type = "";
			currency_kind = "";
			
			//效值项
			if (efGrid1.GetData(row, "id_code_type") == null)
			{
				id_code_type = "";
			}
			else
			{
				id_code_type = efGrid1[row, "id_code_type"].ToString().Trim();
			}
			if (id_code_type == "")
			{		
				efGrid1.Cols["id_code"].AllowEditing = false;
				efGrid1.Cols["id_desc"].AllowEditing = false;
				efGrid1.Cols["id_code_desc"].AllowEditing = false;
			}
			else
			{
				efGrid1.Cols["id_code"].AllowEditing = true;
				efGrid1.Cols["id_desc"].AllowEditing = true;
				efGrid1.Cols["id_code_desc"].AllowEditing = true;
			}
			//索引项
			if ((efGrid1.GetData(row, "ref_code_type") == null))  ref_code_type = "";
			else ref_code_type = efGrid1.GetData(row, "ref_code_type").ToString().Trim();
			if (ref_code_type == "")
			{
				efGrid1.Cols["ref_code"].AllowEditing = false;
				efGrid1.Cols["ref_desc"].AllowEditing = false;
				efGrid1.Cols["ref_code_desc"].AllowEditing = false;
			}
			else
			{
				efGrid1.Cols["ref_code"].AllowEditing = true;
				efGrid1.Cols["ref_desc"].AllowEditing = true;
				// The ref description column stays locked even when ref codes are allowed, while
				// the id description column opens with id codes.
				efGrid1.Cols["ref_code_desc"].AllowEditing = false;
			}				
			//币种项
			if ((efGrid1.GetData(row, "currency_kind") == null)) currency_kind = "";
			else currency_kind = efGrid1.GetData(row, "currency_kind").ToString().Trim();
			// Any currency other than "11", including an empty one, opens the rate and foreign
			// amount columns; quantity columns are always left editable.
			if (currency_kind != "11") 
			{
				efGrid1.Cols["crrn_rate"].AllowEditing = true;
				efGrid1.Cols["foreign_amt"].AllowEditing = true;
			}
			else
			{
				efGrid1.Cols["crrn_rate"].AllowEditing = false;
				efGrid1.Cols["foreign_amt"].AllowEditing = false;						
			}
				
			efGrid1.Cols["qty"].AllowEditing = true;
			efGrid1.Cols["qty_unit"].AllowEditing = true;
		}
		
		/// <summary>
		/// Hides every optional column group, then shows a group as soon as one user row needs it;
		/// each loop breaks at its first match.
		/// </summary>
		private void p_set_efgrid1_allowvisible()
		{
			int i;
			
			//隐藏所有
			efGrid1.Cols["id_code"].Visible = false;
			efGrid1.Cols["id_desc"].Visible = false;
			efGrid1.Cols["id_code_desc"].Visible = false;
			efGrid1.Cols["ref_code"].Visible = false;
			efGrid1.Cols["ref_desc"].Visible = false;
			efGrid1.Cols["ref_code_desc"].Visible = false;
			efGrid1.Cols["qty"].Visible = false;
			efGrid1.Cols["qty_unit"].Visible = false;
			efGrid1.Cols["crrn_rate"].Visible = false;
			efGrid1.Cols["foreign_amt"].Visible = false;
			efGrid1.Cols["currency_kind"].Visible = false;
			
			//效值项
			for(i = 1; i <= efGrid1.EFUserRows; i++ )
			{
				if (!efGrid1.GetData(i, "id_code_type").ToString().Equals("") && efGrid1.GetData(i, "id_code_type").ToString() != " ") 
				{
					efGrid1.Cols["id_code"].Visible = true;
					efGrid1.Cols["id_desc"].Visible = true;
					efGrid1.Cols["id_code_desc"].Visible = true;
					break;
				}
			}
			//索引项
			for(i = 1; i <= efGrid1.EFUserRows; i++ )
			{
				if (!efGrid1.GetData(i, "ref_code_type").ToString().Equals("") && efGrid1.GetData(i, "ref_code_type").ToString() != " ") 
				{
					efGrid1.Cols["ref_code"].Visible = true;
					efGrid1.Cols["ref_desc"].Visible = true;
					efGrid1.Cols["ref_code_desc"].Visible = true;
					break;
				}
			}
			
			//币种项
			for(i = 1; i <= efGrid1.EFUserRows; i++ )
			{
				// The currency group shows when some row has a currency other than "11" and other
				// than a single space.
				if (!efGrid1.GetData(i, "currency_kind").ToString().Equals("11") && efGrid1.GetData(i, "currency_kind").ToString() != " ") 
				{
					efGrid1.Cols["crrn_rate"].Visible = true;
					efGrid1.Cols["foreign_amt"].Visible = true;
					efGrid1.Cols["currency_kind"].Visible = true;
					break;
				}
			}
			
			//数量标记
			for(i = 1; i <= efGrid1.EFUserRows; i++ )
			{
				if (efGrid1.GetData(i, "qty_flag").ToString() == "Y") 
				{
					efGrid1.Cols["qty"].Visible = true;
					efGrid1.Cols["qty_unit"].Visible = true;
					break;
				}
			}
		}
		
		/// <summary>
		/// Looks the account up with acaapacc_inq and, on success, copies eleven account attributes
		/// into the given row, replacing its currency with the account's. A service error returns
		/// -1 with no message; a missing account returns -1 with a message.
		/// </summary>
		private int p_query_account_title_code(string company_code,string account_title_code,int row)
		{
			is_account_title_cname = "";
			EIInfo ei_send = new EIInfo();
			ei_send.SetColName(1,1,"company_code");
			ei_send.SetColVal(1,1,"company_code",company_code);
			ei_send.SetColName(1,2,"account_title_code");
			ei_send.SetColVal(1,1,"account_title_code",account_title_code);
			
			EIInfo ei_rsrt = (EIInfo)EITuxedo.CallService("acaapacc_inq",ei_send);
			
			if (ei_rsrt.sys_info.flag != 0)
			{
				efGrid1.Focus();
				return -1;
			}
			else
			{
				if (ei_rsrt.blk_info[0].Row == 0)
				{
					this.EFMsgInfo ="未找到此科目代码!";
					efGrid1.Focus();
					return -1;
				}
				else
				{
					is_account_title_cname = ei_rsrt.GetColVal(1,"account_title_cname").ToString().Trim();
					efGrid1.SetData(row,"account_title_cname",ei_rsrt.GetColVal(1,"account_title_cname").ToString().Trim());
					efGrid1.SetData(row,"id_code_type",ei_rsrt.GetColVal(1,"id_code_type").ToString().Trim());
					efGrid1.SetData(row,"id_code_desc",ei_rsrt.GetColVal(1,"id_code_desc").ToString().Trim());
					efGrid1.SetData(row,"ref_code_type",ei_rsrt.GetColVal(1,"ref_code_type").ToString().Trim());
					efGrid1.SetData(row,"ref_code_desc",ei_rsrt.GetColVal(1,"ref_code_desc").ToString().Trim());
					efGrid1.SetData(row,"start_use_flag",ei_rsrt.GetColVal(1,"start_use_flag").ToString().Trim());
					efGrid1.SetData(row,"currency_kind",ei_rsrt.GetColVal(1,"currency_kind").ToString().Trim());
					efGrid1.SetData(row,"qty_flag",ei_rsrt.GetColVal(1,"qty_flag").ToString().Trim());
					efGrid1.SetData(row,"qty_unit",ei_rsrt.GetColVal(1,"qty_unit").ToString().Trim());
					efGrid1.SetData(row,"voucher_or_not_flag",ei_rsrt.GetColVal(1,"voucher_or_not_flag").ToString().Trim());
					efGrid1.SetData(row,"del_flag",ei_rsrt.GetColVal(1,"del_flag").ToString().Trim());
					return 0;
				}
			}
		}
		
		
 		/// <summary>
 		/// Reacts to user edits by column name: account codes are checked, amount and flag changes
 		/// update the totals, and currency or foreign amount changes recompute the local amount.
 		/// </summary>
 		private void efGrid1_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			int i;
			decimal d_crrn_rate;
			decimal  d_debit_amount,d_credit_amount,d_debit_total,d_credit_total;
			decimal  d_foreign_amt;
			string account_title_code;
			d_debit_amount = 0;
			d_credit_amount = 0;
			d_debit_total = 0;
			d_credit_total = 0;
			account_title_code = "";
		
			// A query in progress writes many cells, and this guard keeps those writes from
			// running checks or server lookups.
			if (query_flag == 1)  return;
			switch (efGrid1.Cols[e.Col].Name.ToLower())
			{
				case "account_title_code" :
					// The picker has just written this code and its attributes, so one check is
					// skipped and the flag is cleared.
					if (pop_flag == 99)
					{
						pop_flag = 0;
						return;
					}
					else
					{
						if (efGrid1[e.Row,"account_title_code"] == null)
						{
							account_title_code = "";
						}
						else
						{
							account_title_code = efGrid1[e.Row,"account_title_code"].ToString().Trim();
						}
						
						// Only a code that passes refreshes column editability and visibility for
						// the row.
						if(p_check_account_title_code(account_title_code,e.Row,1)!=0)
						{
							break;
						}
						p_set_efgrid1_allowediting(e.Row);
						p_set_efgrid1_allowvisible();
						break;
					}
				case "debit_credit_flag":
				case "rmb_amt" :			
					for(i = 1; i <= efGrid1.EFRows-1; i ++ )
					{
						if (efGrid1[i,"debit_credit_flag"] == null) break;
						if (efGrid1[i,"debit_credit_flag"].ToString() == "借")
						{
							if (efGrid1[i,"rmb_amt"] != null)  d_debit_amount += decimal.Parse(efGrid1[i,"rmb_amt"].ToString());
						}
						else
						{
							if (efGrid1[i,"rmb_amt"] != null)  d_credit_amount += decimal.Parse(efGrid1[i,"rmb_amt"].ToString());
						}
					}
					
					efLT_DEBIT_AMOUNT.EFEnterText = d_debit_amount.ToString("N",nfi);
					efLT_CREDIT_AMOUNT.EFEnterText = d_credit_amount.ToString("N",nfi);
					
					break;
				
				case "currency_kind":
					// A blank currency becomes "11", and "11" needs no rate, so it stops here.
					if ((string)efGrid1[e.Row,"currency_kind"] == " " || (string)efGrid1[e.Row,"currency_kind"] == "") 
					{
						efGrid1[e.Row,"currency_kind"] = "11";
					}
					if ((string)efGrid1[e.Row,"currency_kind"] == "11") break;
					
					int len,i1;
					len = efGrid1.EFRows;
					// Fetches a rate for every row that has a currency, one acaam6_inq call per
					// row: adjust_rate when jz_flag is "Y", otherwise start_rate. Rows whose
					// lookup returns nothing keep their old rate.
					for(i1=1; i1 <= len-1; i1++)
					{
						if (efGrid1[i1,"currency_kind"] != null )
						{
							EIInfo ei_send = new EIInfo();
							ei_send.SetColName(1,1,"company_code");
							ei_send.SetColVal(1,"company_code",efCB_COMPANY_CODE.Text);
							ei_send.SetColName(1,2,"currency_kind");
							ei_send.SetColVal(1,"currency_kind",efGrid1[i1,"currency_kind"]);
							ei_send.SetColName(1,3,"account_perd");
							ei_send.SetColVal(1,"account_perd",efCB_ACCOUNT_PERIOD.Text.Trim());
							EIInfo ei_rsrt = (EIInfo)EITuxedo.CallService("acaam6_inq",ei_send);
							if (ei_rsrt.blk_info[0].Row != 0)
							{
								string s_temp;
								s_temp="";
								if (ei_rsrt.GetColVal(1,"jz_flag") == "Y")
									s_temp =ei_rsrt.GetColVal(1,"adjust_rate");
								else
									s_temp = ei_rsrt.GetColVal(1,"start_rate");
								efGrid1[i1,"crrn_rate"] = System.Convert.ToDecimal(s_temp);
							}
						}
					}
						
					// Local amount = foreign amount × rate: 100 × 7.1 gives 710; a missing rate
					// counts as 0, and a missing foreign amount sets the local amount to 0.
					if (efGrid1[e.Row,"foreign_amt"]==null)
					{
						efGrid1[e.Row,"rmb_amt"] = 0;
					}
					else
					{
						d_foreign_amt = decimal.Parse(efGrid1[e.Row,"foreign_amt"].ToString());
						if (efGrid1[e.Row,"crrn_rate"] == null )  d_crrn_rate = 0;
						else d_crrn_rate = decimal.Parse(efGrid1[e.Row,"crrn_rate"].ToString());
						efGrid1[e.Row,"rmb_amt"] = d_foreign_amt * d_crrn_rate;
					}
					//重新统计借贷合计金额					
					for(i = 1; i <= efGrid1.EFRows-1; i ++ )
					{
						if (efGrid1[i,"debit_credit_flag"] == null) break;
						if (efGrid1[i,"debit_credit_flag"].ToString() == "借")
						{
							if (efGrid1[i,"rmb_amt"] != null)  d_debit_total += decimal.Parse(efGrid1[i,"rmb_amt"].ToString());
						}
						else
						{
							if (efGrid1[i,"rmb_amt"] != null)  d_credit_total += decimal.Parse(efGrid1[i,"rmb_amt"].ToString());
						}
					}
					
					efLT_DEBIT_AMOUNT.EFEnterText = d_debit_total.ToString("N",nfi);
					efLT_CREDIT_AMOUNT.EFEnterText = d_credit_total.ToString("N",nfi);
					
					
					break;
				
				// The same conversion and total recount run when the foreign amount itself is
				// edited.
				case "foreign_amt":
					
					if (efGrid1[e.Row,"foreign_amt"]==null)
					{
						efGrid1[e.Row,"rmb_amt"] = 0;
					}
					else
					{
						d_foreign_amt = decimal.Parse(efGrid1[e.Row,"foreign_amt"].ToString());
						if (efGrid1[e.Row,"crrn_rate"] == null )  d_crrn_rate = 0;
						else d_crrn_rate = decimal.Parse(efGrid1[e.Row,"crrn_rate"].ToString());
						efGrid1[e.Row,"rmb_amt"] = d_foreign_amt * d_crrn_rate;
						
					}
			
					//重新统计借贷合计金额
					for(i = 1; i <= efGrid1.EFRows-1; i ++ )
					{
						if (efGrid1[i,"debit_credit_flag"] == null) break;
						if (efGrid1[i,"debit_credit_flag"].ToString() == "借")
						{
							if (efGrid1[i,"rmb_amt"] != null)  d_debit_total += decimal.Parse(efGrid1[i,"rmb_amt"].ToString());
						}
						else
						{
							if (efGrid1[i,"rmb_amt"] != null)  d_credit_total += decimal.Parse(efGrid1[i,"rmb_amt"].ToString());
						}
					}
					
					efLT_DEBIT_AMOUNT.EFEnterText = d_debit_total.ToString("N",nfi);
					efLT_CREDIT_AMOUNT.EFEnterText = d_credit_total.ToString("N",nfi);
					
					
					break;
			}
			
			// Every handled change leaves ii_rowchange_flag at 0.
			ii_rowchange_flag = 0;
		}
		
		/// <summary>
		/// A null cell counts as empty. With no id type, the row must have no id code; with an id
		/// type, it must have one. A violation returns -1 after a message and a message box.
		/// </summary>
		private int p_check_id_code(int row)
		{
			string id_code_type;
			string id_code;
			if (efGrid1[row, "id_code_type"] == null) id_code_type = "";
			else id_code_type=efGrid1[row, "id_code_type"].ToString().Trim();
			if (efGrid1[row, "id_code"] == null) id_code = "";
			else id_code=efGrid1[row, "id_code"].ToString().Trim();
			
			if (id_code_type == "")
			{
				if (id_code != "")
				{  
					this.EFMsgInfo = "不能输入户号！";
					System.Windows.Forms.MessageBox.Show("不能输入户号！");	
					return -1;
				}
			}
			else
			{
				if (id_code == "")
				{
					this.EFMsgInfo = "请先输入户号！";
					System.Windows.Forms.MessageBox.Show("请先输入户号！");
					return -1;
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Same two-way rule for ref codes: no ref type means no ref code, and a ref type requires
		/// one.
		/// </summary>
		private int p_check_ref_code(int row)
		{
			string ref_code_type;
			string ref_code;
			if (efGrid1[row, "ref_code_type"] == null) ref_code_type = "";
			else ref_code_type=efGrid1[row, "ref_code_type"].ToString().Trim();
			if (efGrid1[row, "ref_code"] == null) ref_code = "";
			else ref_code = efGrid1[row, "ref_code"].ToString().Trim();
			
			if (ref_code_type == "")
			{
				if (ref_code != "")
				{  
					this.EFMsgInfo = "不能输入参号！";
					System.Windows.Forms.MessageBox.Show("不能输入参号！");	
					return -1;
				}
			}
			else
			{
				if (ref_code == "")
				{
					this.EFMsgInfo = "请先输入参号！";
					System.Windows.Forms.MessageBox.Show("请先输入参号！");
					return -1;
				}
			}
			return 0;
		}

		private static string p_sql_text(string value)
		{
			// Doubles each single quote so the value stays inside one SQL string literal: "O'B"
			// becomes "O''B"; null becomes "".
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// The company list is limited to companies linked to the current user in tacaamk; once a
		/// company is picked, the grid's currency list is reloaded for that company.
		/// </summary>
		private void efCB_COMPANY_CODE_EFDropDownEvent(object sender, System.EventArgs e)
		{
			
		    EIInfo ei=new EIInfo();
			string userid=ei.sys_info.userid;
			string BF="select company_code as 帐套, company_cname as 帐套名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"+p_sql_text(userid)+"')";				
			Class1_sm.下拉列表(BF,efCB_COMPANY_CODE,efCOMPANY_CNAME , sender );
			string company_code = efCB_COMPANY_CODE.Text.Trim();
			string sql = "select currency_kind, currency_cname from tacaam5 where company_code= '"+p_sql_text(company_code)+"'";
            Class1_sm.acdynsql_Hashtable(sql, efGrid1, "currency_kind");
		}
		
		private void efCB_ACCOUNT_PERIOD_EFDropDownEvent(object sender, System.EventArgs e)
		{
			string BF;			
			string BF1 = efCB_COMPANY_CODE.Text.Trim();
			// Periods of the selected company in ascending order, with the period status going to
			// the hidden efTextBox9.
			BF="select ACCOUNT_PERD as 会计期,ACCOUNT_PERD_STATUS as 会计期状态 from  tacaam8 where COMPANY_CODE = '"+p_sql_text(BF1)+"' order by account_perd ASC";
			Class1_sm.下拉列表(BF,efCB_ACCOUNT_PERIOD,efTextBox9);
		}
		
		
		private void efCB_VOUCHER_TYPE_CODE_EFDropDownEvent(object sender, System.EventArgs e)
		{
			string BF;			
			string BF1 = efCB_COMPANY_CODE.Text.Trim();
			// Distinct voucher types of the selected company.
			BF="select distinct voucher_type_code as 凭证类别,voucher_type_desc as 中文描述 from  tacaam9 where COMPANY_CODE = '"+p_sql_text(BF1)+"' order by voucher_type_code";
			Class1_sm.下拉列表(BF,efCB_VOUCHER_TYPE_CODE);
		}
		
		
		/// <summary>
		/// Called by another form with callParams in this order: [0] period, [1] company, [2]
		/// voucher date, [3] voucher number; the voucher is then queried with flag 0.
		/// </summary>
		private void FormACAAP11_EF_START_FORM_BY_EF(object sender, EF.EF_Args i_args)
		{
			// Setting the period raises efCB_ACCOUNT_PERIOD_TextChanged, which writes a default
			// voucher date; the caller's date is assigned afterwards, so it is the one that stays.
			efCB_ACCOUNT_PERIOD.Text = i_args.callParams[0];
			company_code_transfer = i_args.callParams[1];
			efLT_VOUCHER_DATE.EFEnterText = i_args.callParams[2];
			efLT_VOUCHER_NO.EFEnterText = i_args.callParams[3];
			// The voucher type is the first two characters of the voucher number. For example,
			// "10000123" gives "10". A number shorter than two characters throws here.
			efCB_VOUCHER_TYPE_CODE.Text = i_args.callParams[3].Substring(0,2);
			p_query_record(0);
			
		}

		/// <summary>
		/// Derives a default voucher date from the period text: the current year-month gives
		/// today's date, an earlier period gives the period followed by "25", and a later or
		/// shorter period text gives the period followed by "01".
		/// </summary>
		private void efCB_ACCOUNT_PERIOD_TextChanged(object sender, System.EventArgs e)
		{		
			string today;
			int month,year;
			today = System.DateTime.Today.ToString("yyyyMMdd");
			if (efCB_ACCOUNT_PERIOD.Text.Trim() == "")  efLT_VOUCHER_DATE.EFEnterText = "";
			else 
			{
				if (efCB_ACCOUNT_PERIOD.Text.Trim() == today.Substring(0,6))
				{
					efLT_VOUCHER_DATE.EFEnterText = System.DateTime.Today.ToString("yyyyMMdd");
				}
				else if (efCB_ACCOUNT_PERIOD.Text.Trim().Length >= 6 && string.Compare(efCB_ACCOUNT_PERIOD.Text.Trim(),today.Substring(0,6)) < 0 )
				{
					year = int.Parse(efCB_ACCOUNT_PERIOD.Text.Trim().Substring(0,4));
					month = int.Parse(efCB_ACCOUNT_PERIOD.Text.Trim().Substring(4,2));
					efLT_VOUCHER_DATE.EFEnterText = efCB_ACCOUNT_PERIOD.Text.Trim() + "25";
				}
				else
				{
					efLT_VOUCHER_DATE.EFEnterText =efCB_ACCOUNT_PERIOD.Text.Trim() + "01";
				}
			}
			
		}

		

		/// <summary>
		/// Every change of company code fetches that company's charge member into its label through
		/// acaam01_inq; an empty result leaves the label as it was.
		/// </summary>
		private void efCB_COMPANY_CODE_TextChanged(object sender, System.EventArgs e)
		{		
			EIInfo ei_send = new EIInfo();
			ei_send.SetColName(1,1,"company_code");
			ei_send.SetColVal(1,"company_code",efCB_COMPANY_CODE.Text);
			EIInfo ei_rsrt = (EIInfo)EITuxedo.CallService("acaam01_inq",ei_send);
			if (ei_rsrt.blk_info[0].Row != 0)
			{
				efL_CHARGE_MEMBER.Text = ei_rsrt.GetColVal(1,"charge_memb").ToString().Trim();
			}
		}

		/// <summary>
		/// Handles Enter in four grid columns: voucher_no moves to the next line or appends one,
		/// and account_title_code, id_code and ref_code open picker dialogs whose results are
		/// written into the current row.
		/// </summary>
		private void efGrid1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string t_flag;
			string[] t_result;
			//回车处理“科目代码”栏位
			if (e.KeyChar == '\r')   
			{
				if (efGrid1.Cols[efGrid1.Col].Name == "voucher_no") 
				{
					// On the last data line in new or modify mode, a line is appended only when
					// the last user row passes p_check_row; on other lines Enter moves down one
					// row.
					if (efGrid1.Row >= efGrid1.EFRows - 1)
					{
						if (button_flag == 3 || button_flag == 4)
						{
							t_flag = p_check_row(efGrid1.EFUserRows);
							if (t_flag != "ok")  return;
							ii_rowchange_flag = 0;
							
							efGrid1.EFRows = efGrid1.EFRows + 1;
							
							efGrid1[efGrid1.EFRows-1, "debit_credit_flag"] = "借";
							efGrid1[efGrid1.EFRows-1, "add_desc"] = efGrid1[efGrid1.EFRows-2,"add_desc"];	
							efGrid1.Focus();
							efGrid1.Select(efGrid1.EFRows-1,0);
							ii_rowchange_flag = 1;
						}
					}
					else
					{
						efGrid1.Select(efGrid1.Row+1,0);
						efGrid1.Focus();
					}
				}
				
				if (efGrid1.Cols[efGrid1.Col].Name == "account_title_code") 
				{
					t_result = new String[12];
					t_result[0] = " ";
					t_result[1] = " ";
					t_result[2] = " ";
					t_result[3] = " ";
					t_result[4] = " ";
					t_result[5] = " ";
					t_result[6] = " ";
					t_result[7] = " ";
					t_result[8] = " ";
					t_result[9] = " ";
					t_result[10] = " ";
					t_result[11] = " ";
					// Makes the account_title_code change event that follows skip its check, since
					// the picker supplies the attributes.
					pop_flag = 99;
					
					FormACAAPOPX t_child = new FormACAAPOPX();
					//弹出子窗口显示科目代码
					EF.EF_Args.common_parameter_6=" ";
					EF.EF_Args.common_parameter_6 = efCB_COMPANY_CODE.Text.ToString();
					if(efGrid1.GetData(efGrid1.Row,"account_title_code")==null)
					{
						 efGrid1.SetData(efGrid1.Row, "account_title_code", " ");
					}
					EF.EF_Args.common_parameter_7=" ";
					EF.EF_Args.common_parameter_7 = efGrid1.GetData(efGrid1.Row, "account_title_code").ToString();
					t_child.ShowDialog();
					t_result = t_child.Get_result();
					
					// The result holds code, name, id type and description, ref type and
					// description, currency, quantity flag and unit, and the start, entry-allowed
					// and delete flags at positions 0 to 11; a blank currency becomes "11".
					if (t_result[6] == " " || t_result[6] == "")  t_result[6] = "11";  //  为空则默认为本位币
						//效值项
					efGrid1[efGrid1.Row, "account_title_code"] = t_result[0];			// 更新科目代码
					efGrid1[efGrid1.Row, "account_title_cname"] = t_result[1];		//	更新科目中文描述
					efGrid1[efGrid1.Row, "id_code_type"] = t_result[2];				// 效值标记
					efGrid1[efGrid1.Row, "id_code_desc"] = t_result[3];				// 效值类型描述
					//索引项
					efGrid1[efGrid1.Row, "ref_code_type"] = t_result[4];				// 索引标记
					efGrid1[efGrid1.Row, "ref_code_desc"] = t_result[5];				// 索引类型描述
					//币种项
					efGrid1[efGrid1.Row, "currency_kind"] = t_result[6];				// 币种类别
					//数量标记
					efGrid1[efGrid1.Row, "qty_flag"] = t_result[7];					// 数量标记
					efGrid1[efGrid1.Row, "qty_unit"] = t_result[8];					// 数量单位
					efGrid1[efGrid1.Row, "start_use_flag"] = t_result[9];				// 启用标记
					efGrid1[efGrid1.Row, "voucher_or_not_flag"] = t_result[10];		// 凭证录入控制
					efGrid1[efGrid1.Row, "del_flag"] = t_result[11];					// 删除标记	
					
					
						
					// Editability and visibility are refreshed here directly, because the account
					// check is skipped for this change.
					p_set_efgrid1_allowediting(efGrid1.Row);
					p_set_efgrid1_allowvisible();
					
				}
				// The id picker opens only when the row has an id type; its type and description
				// are read from the RowSel display values, and the chosen code and description are
				// written back.
				if (efGrid1.Cols[efGrid1.Col].Name == "id_code" && efGrid1[efGrid1.Row, "id_code_type"].ToString() != " " && efGrid1[efGrid1.Row, "id_code_type"].ToString() != "") 
				{
					t_result = new String[2];
					t_result[0] = " ";
					t_result[1] = " ";
	
					FormACAAPOPY t_child = new FormACAAPOPY();
					//弹出子窗口显示效值项
					EF.EF_Args.common_parameter_6=" ";
					EF.EF_Args.common_parameter_6 = efCB_COMPANY_CODE.Text.ToString();
					EF.EF_Args.common_parameter_8=" ";
					EF.EF_Args.common_parameter_8 = efGrid1.GetDataDisplay(efGrid1.RowSel, "id_code_type").ToString();
					EF.EF_Args.common_parameter_9=" ";
					EF.EF_Args.common_parameter_9 = efGrid1.GetDataDisplay(efGrid1.RowSel, "id_code_desc").ToString();
					t_child.ShowDialog();
					t_result = t_child.Get_result();
					
					efGrid1[efGrid1.Row, "id_code"] = t_result[0];
					efGrid1[efGrid1.Row, "id_desc"] = t_result[1];			
				}				
				// Same pattern for ref codes, using the ref type and description of the selected
				// row.
				if (efGrid1.Cols[efGrid1.Col].Name == "ref_code" && efGrid1[efGrid1.Row, "ref_code_type"].ToString() != " " && efGrid1[efGrid1.Row, "ref_code_type"].ToString() != "") 
				{
					t_result = new String[2];
					t_result[0] = " ";
					t_result[1] = " ";
	
					FormACAAPOPZ t_child = new FormACAAPOPZ();
					//弹出子窗口显示索引项
					EF.EF_Args.common_parameter_6=" ";
					EF.EF_Args.common_parameter_6 = efCB_COMPANY_CODE.Text.ToString();
					EF.EF_Args.common_parameter_8=" ";
					EF.EF_Args.common_parameter_8 = efGrid1.GetDataDisplay(efGrid1.RowSel, "ref_code_type").ToString();
					EF.EF_Args.common_parameter_9=" ";
					EF.EF_Args.common_parameter_9 = efGrid1.GetDataDisplay(efGrid1.RowSel, "ref_code_desc").ToString();
					t_child.ShowDialog();
					t_result = t_child.Get_result();
					
					efGrid1[efGrid1.Row, "ref_code"] = t_result[0];
					efGrid1[efGrid1.Row, "ref_desc"] = t_result[1];			
				}				
			}
		}

		/// <summary>
		/// Saves the voucher set up by FormACAAP11_EF_PRE_DO_F6 as a new one, along the same path
		/// as FormACAAP11_EF_DO_F3: commit the edit, validate, then insert with button_flag 3.
		/// </summary>
		private void FormACAAP11_EF_DO_F6(object sender, EF.EF_Args e)
		{
			//保存前不可立即关闭按钮状态
			ef_args.buttonStatusHold = false;
			ii_funreturnCode = 0;
			if (efGrid1.Editor != null)
			{
				if (!efGrid1.FinishEditing(false))
				{
					ii_funreturnCode = -1;	
				}
			}
			
			//-------------------------------保存前的校验Start
			if (ii_funreturnCode == 0)
			{
				ii_funreturnCode = p_check_voucher_data_beforesave();
			}
			//-----------------------------保存前的校验End
			
			// 执行增删改
			if (ii_funreturnCode == 0)
			{
				ii_funreturnCode = p_dml_data(3);
			}
			
			
			if (ii_funreturnCode != 0)
			{
				ef_args.buttonStatusHold = true;
				ii_funreturnCode = 0;
				return;
			}
			//-------------------------------
			efGrid1.AllowEditing = false;
			efButton1.Enabled = false;
			efButton2.Enabled = false;
			efButton3.Enabled = false;
			
			efCB_ACCOUNT_PERIOD.Enabled = true;
			efLT_VOUCHER_NO.Enabled = true;
			ef_args.buttonStatusHold = false;
			button_flag = 0;
			ii_funreturnCode = 0;
		}

		/// <summary>
		/// Cancels the F6 entry the same way as FormACAAP11_EF_CANCEL_DO_F3, clearing the header
		/// and shrinking the grid to its header row.
		/// </summary>
		private void FormACAAP11_EF_CANCEL_DO_F6(object sender, EF.EF_Args e)
		{
			button_flag = 0;
			ef_args.buttonStatusHold = false;
			ii_funreturnCode = 0;
			if (efGrid1.Editor != null)   efGrid1.FinishEditing(true);
			efGrid1.AllowEditing = false;
			efButton1.Enabled = false;
			efButton2.Enabled = false;
			efButton3.Enabled = false;
			
			efCB_ACCOUNT_PERIOD.Enabled = true;
			efLT_VOUCHER_NO.Enabled = true;
			
			efLT_VOUCHER_NO.EFEnterText = "";
			efLT_VOUCHER_STATUS.EFEnterText = "";
			efLT_VOUCHER_AFFIX_NUM.EFEnterText = "";
			efLT_SYSTEM_ID.EFEnterText = "";
			efGrid1.EFRows = 1;
			ii_funreturnCode = 0;
		}

		/// <summary>
		/// New voucher built from the lines already in the grid: rows are kept and each voucher_no
		/// cell is blanked so they are sent as new lines. The header shows ACAA, although
		/// p_dml_data sends system_id ACAZ whatever the header holds.
		/// </summary>
		private void FormACAAP11_EF_PRE_DO_F6(object sender, EF.EF_Args e)
		{
			ii_rowchange_flag = 0;
			//设置按钮状态
			button_flag = 3;
			efGrid1.AllowEditing = true;
			efButton1.Enabled = true;
			efButton2.Enabled = true;
			efButton3.Enabled = true;
			
			efCB_COMPANY_CODE.Enabled = true;
            
			//游标处理
			efLT_VOUCHER_NO.EFEnterText = " ";
			efLT_VOUCHER_NO.Enabled = false;
			
			efLT_SYSTEM_ID.EFEnterText = "ACAA";
			efLT_VOUCHER_STATUS.EFEnterText = "10";
			efCB_VCHR_STATUS_DESC.EFEnterText = "录入";
			efLT_VOUCHER_NO.EFEnterText = "";
			
			efL_INPUT_VOUCHER.Text = EF.EF_Args.formUserName;
			efGrid1.Focus();
			ii_rowchange_flag = 1;
			
			for(int r=1; r <= efGrid1.EFRows-1; r++)
			{
				efGrid1.SetData(r,"voucher_no"," ");
			}
			
		}


	}
}
