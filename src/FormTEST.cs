/*
 * A form on EFForm lays out one group box of input fields for a foreign-exchange purchase. The
 * fields cover the account bought from and the account bought into, amounts in original and base
 * currency, two benchmark rates, and voucher date and number. InitializeComponent builds and
 * positions every control. Dispose releases the components container that owns the group box and
 * combo boxes.
 */
using EF;

namespace AC
{
	//购汇申请单
	public class FormTEST : EFForm
	{
		/// <summary>
		/// Passed to the group box and combo boxes at construction, so disposing it releases them.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormTEST()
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
			// Managed components are released only on explicit disposal, not on the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}




		/// <summary>
		/// Layout is suspended while the controls are added and resumed at the end, avoiding a
		/// relayout per added control.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efLabelText1 = new EF.EFLabelText();
			this.efLabel3 = new EF.EFLabel();
			this.efcompany_code_cname = new EF.EFTextBox();
			this.efLabel1 = new EF.EFLabel();
			this.efLabel2 = new EF.EFLabel();
			this.efLT_CURRENCY_CNAME = new EF.EFLabelText();
			this.efCB_COMPANY_CODE = new EF.EFComboBox(this.components);
			this.efCB_BACK_ACCOUNT_CODE = new EF.EFComboBox(this.components);
			this.efLabel4 = new EF.EFLabel();
			this.efLabel5 = new EF.EFLabel();
			this.efTextBox1 = new EF.EFTextBox();
			this.efTextBox2 = new EF.EFTextBox();
			this.efLabel6 = new EF.EFLabel();
			this.efLabel7 = new EF.EFLabel();
			this.efLabelText2 = new EF.EFLabelText();
			this.efLabel8 = new EF.EFLabel();
			this.efLabelText3 = new EF.EFLabelText();
			this.efComboBox1 = new EF.EFComboBox(this.components);
			this.efLabel9 = new EF.EFLabel();
			this.efTextBox3 = new EF.EFTextBox();
			this.efTextBox4 = new EF.EFTextBox();
			this.efLabel10 = new EF.EFLabel();
			this.efLabel11 = new EF.EFLabel();
			this.efLabel12 = new EF.EFLabel();
			this.efTextBox5 = new EF.EFTextBox();
			this.efTextBox6 = new EF.EFTextBox();
			this.efLabel13 = new EF.EFLabel();
			this.efTextBox7 = new EF.EFTextBox();
			this.efLabel14 = new EF.EFLabel();
			this.efTextBox8 = new EF.EFTextBox();
			this.efGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efLabel14);
			this.efGroupBox1.Controls.Add(this.efTextBox8);
			this.efGroupBox1.Controls.Add(this.efLabel13);
			this.efGroupBox1.Controls.Add(this.efTextBox7);
			this.efGroupBox1.Controls.Add(this.efLabel11);
			this.efGroupBox1.Controls.Add(this.efLabel12);
			this.efGroupBox1.Controls.Add(this.efTextBox5);
			this.efGroupBox1.Controls.Add(this.efTextBox6);
			this.efGroupBox1.Controls.Add(this.efTextBox4);
			this.efGroupBox1.Controls.Add(this.efLabel10);
			this.efGroupBox1.Controls.Add(this.efTextBox3);
			this.efGroupBox1.Controls.Add(this.efLabel9);
			this.efGroupBox1.Controls.Add(this.efTextBox2);
			this.efGroupBox1.Controls.Add(this.efLabel6);
			this.efGroupBox1.Controls.Add(this.efLabel7);
			this.efGroupBox1.Controls.Add(this.efLabelText2);
			this.efGroupBox1.Controls.Add(this.efLabel8);
			this.efGroupBox1.Controls.Add(this.efLabelText3);
			this.efGroupBox1.Controls.Add(this.efComboBox1);
			this.efGroupBox1.Controls.Add(this.efTextBox1);
			this.efGroupBox1.Controls.Add(this.efLabel5);
			this.efGroupBox1.Controls.Add(this.efLabel4);
			this.efGroupBox1.Controls.Add(this.efLabelText1);
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.efcompany_code_cname);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efLT_CURRENCY_CNAME);
			this.efGroupBox1.Controls.Add(this.efCB_COMPANY_CODE);
			this.efGroupBox1.Controls.Add(this.efCB_BACK_ACCOUNT_CODE);
			this.efGroupBox1.Location = new System.Drawing.Point(30, 75);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox1.Size = new System.Drawing.Size(944, 328);
			this.efGroupBox1.TabIndex = 13;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询条件";
			// 
			// efLabelText1
			// 
			this.efLabelText1.BackColor = System.Drawing.Color.Transparent;
			this.efLabelText1.EFArrange = EF.ArrangeMode.NewRowLeft;
			this.efLabelText1.EFCname = "银行帐号";
			this.efLabelText1.EFEname = null;
			this.efLabelText1.EFEnterText = "";
			this.efLabelText1.EFLeaveExpression = ".*";
			this.efLabelText1.EFLen = 32767;
			this.efLabelText1.EFType = EF.ValueType.Char;
			this.efLabelText1.EFUpperCase = false;
			this.efLabelText1.Location = new System.Drawing.Point(372, 84);
			this.efLabelText1.Name = "efLabelText1";
			this.efLabelText1.Size = new System.Drawing.Size(353, 21);
			this.efLabelText1.TabIndex = 10;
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
			this.efLabel1.Location = new System.Drawing.Point(17, 85);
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
			this.efLT_CURRENCY_CNAME.EFArrange = EF.ArrangeMode.NewRowLeft;
			this.efLT_CURRENCY_CNAME.EFCname = "币种";
			this.efLT_CURRENCY_CNAME.EFEname = null;
			this.efLT_CURRENCY_CNAME.EFEnterText = "";
			this.efLT_CURRENCY_CNAME.EFLeaveExpression = ".*";
			this.efLT_CURRENCY_CNAME.EFLen = 32767;
			this.efLT_CURRENCY_CNAME.EFType = EF.ValueType.Char;
			this.efLT_CURRENCY_CNAME.EFUpperCase = false;
			this.efLT_CURRENCY_CNAME.Location = new System.Drawing.Point(217, 84);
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
			// 
			// efCB_BACK_ACCOUNT_CODE
			// 
			this.efCB_BACK_ACCOUNT_CODE.EFCname = "";
			this.efCB_BACK_ACCOUNT_CODE.EFDropDown = true;
			this.efCB_BACK_ACCOUNT_CODE.Location = new System.Drawing.Point(107, 86);
			this.efCB_BACK_ACCOUNT_CODE.Name = "efCB_BACK_ACCOUNT_CODE";
			this.efCB_BACK_ACCOUNT_CODE.Size = new System.Drawing.Size(81, 20);
			this.efCB_BACK_ACCOUNT_CODE.TabIndex = 1;
			// 
			// efLabel4
			// 
			this.efLabel4.AutoSize = true;
			this.efLabel4.BackColor = System.Drawing.Color.Transparent;
			this.efLabel4.Location = new System.Drawing.Point(19, 59);
			this.efLabel4.Name = "efLabel4";
			this.efLabel4.Size = new System.Drawing.Size(53, 12);
			this.efLabel4.TabIndex = 16;
			this.efLabel4.Text = "购汇帐户";
			// 
			// efLabel5
			// 
			this.efLabel5.AutoSize = true;
			this.efLabel5.BackColor = System.Drawing.Color.Transparent;
			this.efLabel5.Location = new System.Drawing.Point(19, 122);
			this.efLabel5.Name = "efLabel5";
			this.efLabel5.Size = new System.Drawing.Size(101, 12);
			this.efLabel5.TabIndex = 17;
			this.efLabel5.Text = "购汇金额（原值）";
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Location = new System.Drawing.Point(128, 119);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(112, 21);
			this.efTextBox1.TabIndex = 18;
			// 
			// efTextBox2
			// 
			this.efTextBox2.EFEname = null;
			this.efTextBox2.EFLeaveExpression = ".*";
			this.efTextBox2.EFLen = 32767;
			this.efTextBox2.Location = new System.Drawing.Point(128, 215);
			this.efTextBox2.Name = "efTextBox2";
			this.efTextBox2.Size = new System.Drawing.Size(112, 21);
			this.efTextBox2.TabIndex = 25;
			// 
			// efLabel6
			// 
			this.efLabel6.AutoSize = true;
			this.efLabel6.BackColor = System.Drawing.Color.Transparent;
			this.efLabel6.Location = new System.Drawing.Point(24, 218);
			this.efLabel6.Name = "efLabel6";
			this.efLabel6.Size = new System.Drawing.Size(101, 12);
			this.efLabel6.TabIndex = 24;
			this.efLabel6.Text = "购入金额（原值）";
			// 
			// efLabel7
			// 
			this.efLabel7.AutoSize = true;
			this.efLabel7.BackColor = System.Drawing.Color.Transparent;
			this.efLabel7.Location = new System.Drawing.Point(24, 155);
			this.efLabel7.Name = "efLabel7";
			this.efLabel7.Size = new System.Drawing.Size(53, 12);
			this.efLabel7.TabIndex = 23;
			this.efLabel7.Text = "购入帐户";
			// 
			// efLabelText2
			// 
			this.efLabelText2.BackColor = System.Drawing.Color.Transparent;
			this.efLabelText2.EFArrange = EF.ArrangeMode.NewRowLeft;
			this.efLabelText2.EFCname = "银行帐号";
			this.efLabelText2.EFEname = null;
			this.efLabelText2.EFEnterText = "";
			this.efLabelText2.EFLeaveExpression = ".*";
			this.efLabelText2.EFLen = 32767;
			this.efLabelText2.EFType = EF.ValueType.Char;
			this.efLabelText2.EFUpperCase = false;
			this.efLabelText2.Location = new System.Drawing.Point(377, 180);
			this.efLabelText2.Name = "efLabelText2";
			this.efLabelText2.Size = new System.Drawing.Size(353, 21);
			this.efLabelText2.TabIndex = 22;
			// 
			// efLabel8
			// 
			this.efLabel8.BackColor = System.Drawing.Color.Transparent;
			this.efLabel8.Location = new System.Drawing.Point(22, 181);
			this.efLabel8.Name = "efLabel8";
			this.efLabel8.Size = new System.Drawing.Size(82, 20);
			this.efLabel8.TabIndex = 21;
			this.efLabel8.Text = "银行帐号代码";
			this.efLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// efLabelText3
			// 
			this.efLabelText3.BackColor = System.Drawing.Color.Transparent;
			this.efLabelText3.EFArrange = EF.ArrangeMode.NewRowLeft;
			this.efLabelText3.EFCname = "币种";
			this.efLabelText3.EFEname = null;
			this.efLabelText3.EFEnterText = "";
			this.efLabelText3.EFLeaveExpression = ".*";
			this.efLabelText3.EFLen = 32767;
			this.efLabelText3.EFType = EF.ValueType.Char;
			this.efLabelText3.EFUpperCase = false;
			this.efLabelText3.Location = new System.Drawing.Point(222, 180);
			this.efLabelText3.Name = "efLabelText3";
			this.efLabelText3.Size = new System.Drawing.Size(133, 21);
			this.efLabelText3.TabIndex = 20;
			// 
			// efComboBox1
			// 
			this.efComboBox1.EFCname = "";
			this.efComboBox1.EFDropDown = true;
			this.efComboBox1.Location = new System.Drawing.Point(112, 182);
			this.efComboBox1.Name = "efComboBox1";
			this.efComboBox1.Size = new System.Drawing.Size(81, 20);
			this.efComboBox1.TabIndex = 19;
			// 
			// efLabel9
			// 
			this.efLabel9.AutoSize = true;
			this.efLabel9.BackColor = System.Drawing.Color.Transparent;
			this.efLabel9.Location = new System.Drawing.Point(277, 122);
			this.efLabel9.Name = "efLabel9";
			this.efLabel9.Size = new System.Drawing.Size(113, 12);
			this.efLabel9.TabIndex = 26;
			this.efLabel9.Text = "购汇金额（本位币）";
			// 
			// efTextBox3
			// 
			this.efTextBox3.EFEname = null;
			this.efTextBox3.EFLeaveExpression = ".*";
			this.efTextBox3.EFLen = 32767;
			this.efTextBox3.Location = new System.Drawing.Point(408, 119);
			this.efTextBox3.Name = "efTextBox3";
			this.efTextBox3.Size = new System.Drawing.Size(112, 21);
			this.efTextBox3.TabIndex = 27;
			// 
			// efTextBox4
			// 
			this.efTextBox4.EFEname = null;
			this.efTextBox4.EFLeaveExpression = ".*";
			this.efTextBox4.EFLen = 32767;
			this.efTextBox4.Location = new System.Drawing.Point(402, 215);
			this.efTextBox4.Name = "efTextBox4";
			this.efTextBox4.Size = new System.Drawing.Size(112, 21);
			this.efTextBox4.TabIndex = 29;
			// 
			// efLabel10
			// 
			this.efLabel10.AutoSize = true;
			this.efLabel10.BackColor = System.Drawing.Color.Transparent;
			this.efLabel10.Location = new System.Drawing.Point(271, 218);
			this.efLabel10.Name = "efLabel10";
			this.efLabel10.Size = new System.Drawing.Size(113, 12);
			this.efLabel10.TabIndex = 28;
			this.efLabel10.Text = "购入金额（本位币）";
			// 
			// efLabel11
			// 
			this.efLabel11.BackColor = System.Drawing.Color.Transparent;
			this.efLabel11.ForeColor = System.Drawing.SystemColors.ControlText;
			this.efLabel11.Location = new System.Drawing.Point(201, 279);
			this.efLabel11.Name = "efLabel11";
			this.efLabel11.Size = new System.Drawing.Size(63, 24);
			this.efLabel11.TabIndex = 31;
			this.efLabel11.Text = "凭证号码";
			this.efLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// efLabel12
			// 
			this.efLabel12.BackColor = System.Drawing.Color.Transparent;
			this.efLabel12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.efLabel12.Location = new System.Drawing.Point(22, 279);
			this.efLabel12.Name = "efLabel12";
			this.efLabel12.Size = new System.Drawing.Size(71, 24);
			this.efLabel12.TabIndex = 30;
			this.efLabel12.Text = "凭证日期";
			this.efLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// efTextBox5
			// 
			this.efTextBox5.EFEname = null;
			this.efTextBox5.EFLeaveExpression = ".*";
			this.efTextBox5.EFLen = 8;
			this.efTextBox5.Location = new System.Drawing.Point(99, 279);
			this.efTextBox5.MaxLength = 8;
			this.efTextBox5.Name = "efTextBox5";
			this.efTextBox5.Size = new System.Drawing.Size(73, 21);
			this.efTextBox5.TabIndex = 32;
			// 
			// efTextBox6
			// 
			this.efTextBox6.EFEname = null;
			this.efTextBox6.EFLeaveExpression = ".*";
			this.efTextBox6.EFLen = 7;
			this.efTextBox6.Location = new System.Drawing.Point(270, 279);
			this.efTextBox6.MaxLength = 7;
			this.efTextBox6.Name = "efTextBox6";
			this.efTextBox6.Size = new System.Drawing.Size(73, 21);
			this.efTextBox6.TabIndex = 33;
			// 
			// efLabel13
			// 
			this.efLabel13.AutoSize = true;
			this.efLabel13.BackColor = System.Drawing.Color.Transparent;
			this.efLabel13.Location = new System.Drawing.Point(540, 122);
			this.efLabel13.Name = "efLabel13";
			this.efLabel13.Size = new System.Drawing.Size(59, 12);
			this.efLabel13.TabIndex = 16;
			this.efLabel13.Text = "基准汇率1";
			// 
			// efTextBox7
			// 
			this.efTextBox7.EFEname = null;
			this.efTextBox7.EFLeaveExpression = ".*";
			this.efTextBox7.EFLen = 32767;
			this.efTextBox7.Location = new System.Drawing.Point(610, 119);
			this.efTextBox7.Name = "efTextBox7";
			this.efTextBox7.Size = new System.Drawing.Size(87, 21);
			this.efTextBox7.TabIndex = 15;
			// 
			// efLabel14
			// 
			this.efLabel14.AutoSize = true;
			this.efLabel14.BackColor = System.Drawing.Color.Transparent;
			this.efLabel14.Location = new System.Drawing.Point(540, 224);
			this.efLabel14.Name = "efLabel14";
			this.efLabel14.Size = new System.Drawing.Size(59, 12);
			this.efLabel14.TabIndex = 35;
			this.efLabel14.Text = "基准汇率2";
			// 
			// efTextBox8
			// 
			this.efTextBox8.EFEname = null;
			this.efTextBox8.EFLeaveExpression = ".*";
			this.efTextBox8.EFLen = 32767;
			this.efTextBox8.Location = new System.Drawing.Point(610, 221);
			this.efTextBox8.Name = "efTextBox8";
			this.efTextBox8.Size = new System.Drawing.Size(87, 21);
			this.efTextBox8.TabIndex = 34;
			// 
			// FormTEST
			// 
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormTEST";
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		private EF.EFGroupBox efGroupBox1;
		private EF.EFLabelText efLabelText1;
		private EF.EFLabel efLabel3;
		private EF.EFTextBox efcompany_code_cname;
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
		private EF.EFLabelText efLT_CURRENCY_CNAME;
		private EF.EFComboBox efCB_COMPANY_CODE;
		private EF.EFComboBox efCB_BACK_ACCOUNT_CODE;
		private EF.EFLabel efLabel4;
		private EF.EFTextBox efTextBox1;
		private EF.EFLabel efLabel5;
		private EF.EFTextBox efTextBox4;
		private EF.EFLabel efLabel10;
		private EF.EFTextBox efTextBox3;
		private EF.EFLabel efLabel9;
		private EF.EFTextBox efTextBox2;
		private EF.EFLabel efLabel6;
		private EF.EFLabel efLabel7;
		private EF.EFLabelText efLabelText2;
		private EF.EFLabel efLabel8;
		private EF.EFLabelText efLabelText3;
		private EF.EFComboBox efComboBox1;
		private EF.EFLabel efLabel11;
		private EF.EFLabel efLabel12;
		/// <summary>
		/// Voucher date input, capped at 8 characters by both EFLen and MaxLength.
		/// </summary>
		private EF.EFTextBox efTextBox5;
		/// <summary>
		/// Voucher number input, capped at 7 characters.
		/// </summary>
		private EF.EFTextBox efTextBox6;
		private EF.EFLabel efLabel14;
		private EF.EFTextBox efTextBox8;
		private EF.EFLabel efLabel13;
		private EF.EFTextBox efTextBox7;
	}
}
