/*
 * Windows form that queries detail ledger lines for one company (帐套), one year and a month range,
 * optionally narrowed by account title code and identifier code, and shows them in efGrid1. F2
 * packs the conditions into an EIInfo, calls the acaai05_inq service through EITuxedo and copies
 * the returned rows into the grid. F3 opens form ACAAI07 for the selected row, and F4 packs the
 * header and grid rows and opens report form ACAARR. Values pass between forms through the static
 * EF.EF_Args common_parameter fields, so each picker must have them set just before it is shown.
 * Choosing the account title first matters, because its picker fills hidden efTextBox4 and
 * efTextBox5, which the identifier picker then reads. The filter check box evaluates user
 * conditions per row as an arithmetic expression and hides rows whose result is 0.
 */
namespace AC
{
	/// <summary>
	/// FormACAAI05 的摘要说明。
	/// </summary>
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using EF;

	/// <summary>
	/// Inherits the function-key events (EF_DO_F2, F3, F4) and EF_START_FORM_BY_EF from EF.EFForm;
	/// the handlers below are attached to them in InitializeComponent.
	/// </summary>
	public class FormACAAI05 : EF.EFForm
	{
		private EF.EFLabel efLabel2;
		private EF.EFGrid efGrid1;
		private EF.EFGroupBox efGroupBox1;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFLabel efLabel3;
		private EF.EFComboBox efCOMPANY_CODE_Q;
		private EF.EFLabel efLabel4;
		private EF.EFTextBox efTB_ACCOUNT_TITLE_CODE;
		private EF.EFComboBox efCB_ACCOUNT_MON_TO;
		private EF.EFComboBox efCB_ACCOUNT_MON_FROM;
		private EF.EFCheckBox efCB_POSTING_FLAG;
		private EF.EFNumericUpDown efNUD_ACCOUNT_YEAR;
		private EF.EFLabel efLabel5;
		/// <summary>
		/// Maps debit_credit codes from the service ("1", "2", "3", " ") to the labels shown in the
		/// grid; it is used as the column DataMap.
		/// </summary>
		private System.Collections.Hashtable ht_debit_credit;
		/// <summary>
		/// Set to 1 only when another form opens this one; Load then returns early so the passed-in
		/// conditions are not overwritten with defaults.
		/// </summary>
		private int ii_flag = 0;
		/// <summary>
		/// Sent to the service as mohu_flag; F2 recomputes it from efCheckBox3 on every query.
		/// </summary>
		private int mohu_flag = 0;
		private EF.EFCheckBox efCheckBox2;
		private EF.EFTextBox efCOMPANY_CNAME;
		/// <summary>
		/// Filter conditions returned by FormACAAO20; per row j, column 1 is the grid column name,
		/// 2 the comparison operator, 3 the comparison value and 5 the joining word appended after
		/// the condition.
		/// </summary>
		public string[,] strs = new string[20,6];
		/// <summary>
		/// Number of rows of strs that efGrid_filter reads, taken from EF_Args.common_parameter_1
		/// after the filter dialog closes.
		/// </summary>
		private int num = 0;
		private EF.EFCheckBox efCheckBox1;
		private EF.EFLabel efLabel7;
		private EF.EFLabel efLabel6;
		private EF.EFTextBox efTextBox3;
		private EF.EFTextBox efTextBox2;
		private EF.EFTextBox efTextBox1;
		private EF.EFTextBox efTextBox4;
		private EF.EFTextBox efTextBox5;
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel8;
		private EF.EFCheckBox efCheckBox3;
		private EF.EFCheckBox efCheckBox4;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormACAAI05()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// A blank code maps to a blank label, so rows with no debit/credit direction show an
			// empty cell instead of a raw code.
			ht_debit_credit = new Hashtable();
			ht_debit_credit.Add("1", "借");
			ht_debit_credit.Add("2", "贷");
			ht_debit_credit.Add("3", "平");
			ht_debit_credit.Add(" ", " ");

			// Must run after InitializeComponent, because the debit_credit column only exists once
			// ColumnInfo has been loaded from the resources.
			this.efGrid1.Cols["debit_credit"].DataMap = ht_debit_credit;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the managed components container is released here; the base class handles the
			// rest.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAI05));
			this.efLabel2 = new EF.EFLabel();
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efCheckBox3 = new EF.EFCheckBox();
			this.efLabel8 = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.efTextBox5 = new EF.EFTextBox();
			this.efTextBox4 = new EF.EFTextBox();
			this.efTextBox3 = new EF.EFTextBox();
			this.efTextBox2 = new EF.EFTextBox();
			this.efTextBox1 = new EF.EFTextBox();
			this.efLabel7 = new EF.EFLabel();
			this.efLabel6 = new EF.EFLabel();
			this.efCheckBox1 = new EF.EFCheckBox();
			this.efCheckBox2 = new EF.EFCheckBox();
			this.efNUD_ACCOUNT_YEAR = new EF.EFNumericUpDown(this.components);
			this.efCB_POSTING_FLAG = new EF.EFCheckBox();
			this.efCB_ACCOUNT_MON_FROM = new EF.EFComboBox(this.components);
			this.efCB_ACCOUNT_MON_TO = new EF.EFComboBox(this.components);
			this.efTB_ACCOUNT_TITLE_CODE = new EF.EFTextBox();
			this.efLabel4 = new EF.EFLabel();
			this.efCOMPANY_CODE_Q = new EF.EFComboBox(this.components);
			this.efLabel3 = new EF.EFLabel();
			this.efLabel5 = new EF.EFLabel();
			this.efCOMPANY_CNAME = new EF.EFTextBox();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efCheckBox4 = new EF.EFCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.efGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efNUD_ACCOUNT_YEAR)).BeginInit();
			this.SuspendLayout();
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(350, 63);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(48, 23);
			this.efLabel2.TabIndex = 10;
			this.efLabel2.Text = "户  号";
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
			this.efGrid1.Location = new System.Drawing.Point(16, 172);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 1;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(984, 416);
			this.efGrid1.TabIndex = 4;
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efCheckBox4);
			this.efGroupBox1.Controls.Add(this.efCheckBox3);
			this.efGroupBox1.Controls.Add(this.efLabel8);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.Controls.Add(this.efTextBox5);
			this.efGroupBox1.Controls.Add(this.efTextBox4);
			this.efGroupBox1.Controls.Add(this.efTextBox3);
			this.efGroupBox1.Controls.Add(this.efTextBox2);
			this.efGroupBox1.Controls.Add(this.efTextBox1);
			this.efGroupBox1.Controls.Add(this.efLabel7);
			this.efGroupBox1.Controls.Add(this.efLabel6);
			this.efGroupBox1.Controls.Add(this.efCheckBox1);
			this.efGroupBox1.Controls.Add(this.efCheckBox2);
			this.efGroupBox1.Controls.Add(this.efNUD_ACCOUNT_YEAR);
			this.efGroupBox1.Controls.Add(this.efCB_POSTING_FLAG);
			this.efGroupBox1.Controls.Add(this.efCB_ACCOUNT_MON_FROM);
			this.efGroupBox1.Controls.Add(this.efCB_ACCOUNT_MON_TO);
			this.efGroupBox1.Controls.Add(this.efTB_ACCOUNT_TITLE_CODE);
			this.efGroupBox1.Controls.Add(this.efLabel4);
			this.efGroupBox1.Controls.Add(this.efCOMPANY_CODE_Q);
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.efLabel5);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efCOMPANY_CNAME);
			this.efGroupBox1.Location = new System.Drawing.Point(8, 40);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox1.Size = new System.Drawing.Size(1000, 96);
			this.efGroupBox1.TabIndex = 3;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询条件";
			// 
			// efCheckBox3
			// 
			this.efCheckBox3.AutoSize = true;
			this.efCheckBox3.BackColor = System.Drawing.Color.Transparent;
			this.efCheckBox3.Location = new System.Drawing.Point(912, 31);
			this.efCheckBox3.Name = "efCheckBox3";
			this.efCheckBox3.Size = new System.Drawing.Size(72, 16);
			this.efCheckBox3.TabIndex = 42;
			this.efCheckBox3.Text = "户号模糊";
			this.efCheckBox3.UseVisualStyleBackColor = true;
			// 
			// efLabel8
			// 
			this.efLabel8.AutoSize = true;
			this.efLabel8.BackColor = System.Drawing.Color.Transparent;
			this.efLabel8.Location = new System.Drawing.Point(333, 44);
			this.efLabel8.Name = "efLabel8";
			this.efLabel8.Size = new System.Drawing.Size(77, 12);
			this.efLabel8.TabIndex = 41;
			this.efLabel8.Text = "(请双击选择)";
			// 
			// efLabel1
			// 
			this.efLabel1.AutoSize = true;
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(333, 77);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(77, 12);
			this.efLabel1.TabIndex = 40;
			this.efLabel1.Text = "(请双击选择)";
			// 
			// efTextBox5
			// 
			this.efTextBox5.EFEname = null;
			this.efTextBox5.EFLeaveExpression = ".*";
			this.efTextBox5.EFLen = 32767;
			this.efTextBox5.Location = new System.Drawing.Point(793, 60);
			this.efTextBox5.Name = "efTextBox5";
			this.efTextBox5.Size = new System.Drawing.Size(24, 21);
			this.efTextBox5.TabIndex = 39;
			this.efTextBox5.Visible = false;
			// 
			// efTextBox4
			// 
			this.efTextBox4.EFEname = null;
			this.efTextBox4.EFLeaveExpression = ".*";
			this.efTextBox4.EFLen = 32767;
			this.efTextBox4.Location = new System.Drawing.Point(793, 28);
			this.efTextBox4.Name = "efTextBox4";
			this.efTextBox4.Size = new System.Drawing.Size(24, 21);
			this.efTextBox4.TabIndex = 38;
			this.efTextBox4.Visible = false;
			// 
			// efTextBox3
			// 
			this.efTextBox3.EFEname = null;
			this.efTextBox3.EFLeaveExpression = ".*";
			this.efTextBox3.EFLen = 32767;
			this.efTextBox3.Location = new System.Drawing.Point(517, 59);
			this.efTextBox3.Name = "efTextBox3";
			this.efTextBox3.Size = new System.Drawing.Size(270, 21);
			this.efTextBox3.TabIndex = 37;
			// 
			// efTextBox2
			// 
			this.efTextBox2.EFEname = null;
			this.efTextBox2.EFLeaveExpression = ".*";
			this.efTextBox2.EFLen = 32767;
			this.efTextBox2.Location = new System.Drawing.Point(411, 59);
			this.efTextBox2.Name = "efTextBox2";
			this.efTextBox2.Size = new System.Drawing.Size(100, 21);
			this.efTextBox2.TabIndex = 36;
			this.efTextBox2.DoubleClick += new System.EventHandler(this.efTextBox2_DoubleClick);
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Location = new System.Drawing.Point(517, 27);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(270, 21);
			this.efTextBox1.TabIndex = 35;
			// 
			// efLabel7
			// 
			this.efLabel7.BackColor = System.Drawing.Color.Transparent;
			this.efLabel7.Location = new System.Drawing.Point(216, 61);
			this.efLabel7.Name = "efLabel7";
			this.efLabel7.Size = new System.Drawing.Size(36, 19);
			this.efLabel7.TabIndex = 34;
			this.efLabel7.Text = "月到";
			// 
			// efLabel6
			// 
			this.efLabel6.BackColor = System.Drawing.Color.Transparent;
			this.efLabel6.Location = new System.Drawing.Point(132, 64);
			this.efLabel6.Name = "efLabel6";
			this.efLabel6.Size = new System.Drawing.Size(23, 23);
			this.efLabel6.TabIndex = 33;
			this.efLabel6.Text = "年";
			// 
			// efCheckBox1
			// 
			this.efCheckBox1.BackColor = System.Drawing.Color.Transparent;
			this.efCheckBox1.Location = new System.Drawing.Point(912, 49);
			this.efCheckBox1.Name = "efCheckBox1";
			this.efCheckBox1.Size = new System.Drawing.Size(80, 24);
			this.efCheckBox1.TabIndex = 32;
			this.efCheckBox1.Text = " 数量";
			this.efCheckBox1.UseVisualStyleBackColor = false;
			this.efCheckBox1.CheckedChanged += new System.EventHandler(this.efCheckBox1_CheckedChanged);
			// 
			// efCheckBox2
			// 
			this.efCheckBox2.BackColor = System.Drawing.Color.Transparent;
			this.efCheckBox2.Location = new System.Drawing.Point(820, 50);
			this.efCheckBox2.Name = "efCheckBox2";
			this.efCheckBox2.Size = new System.Drawing.Size(80, 24);
			this.efCheckBox2.TabIndex = 29;
			this.efCheckBox2.Text = " 外币格式";
			this.efCheckBox2.UseVisualStyleBackColor = false;
			this.efCheckBox2.CheckedChanged += new System.EventHandler(this.efCheckBox2_CheckedChanged);
			// 
			// efNUD_ACCOUNT_YEAR
			// 
			this.efNUD_ACCOUNT_YEAR.Location = new System.Drawing.Point(76, 59);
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
			this.efNUD_ACCOUNT_YEAR.Size = new System.Drawing.Size(56, 21);
			this.efNUD_ACCOUNT_YEAR.TabIndex = 1;
			this.efNUD_ACCOUNT_YEAR.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
			// 
			// efCB_POSTING_FLAG
			// 
			this.efCB_POSTING_FLAG.BackColor = System.Drawing.Color.Transparent;
			this.efCB_POSTING_FLAG.Location = new System.Drawing.Point(820, 27);
			this.efCB_POSTING_FLAG.Name = "efCB_POSTING_FLAG";
			this.efCB_POSTING_FLAG.Size = new System.Drawing.Size(88, 24);
			this.efCB_POSTING_FLAG.TabIndex = 7;
			this.efCB_POSTING_FLAG.Text = "包括未记帐";
			this.efCB_POSTING_FLAG.UseVisualStyleBackColor = false;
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
			this.efCB_ACCOUNT_MON_FROM.Location = new System.Drawing.Point(157, 58);
			this.efCB_ACCOUNT_MON_FROM.Name = "efCB_ACCOUNT_MON_FROM";
			this.efCB_ACCOUNT_MON_FROM.Size = new System.Drawing.Size(53, 20);
			this.efCB_ACCOUNT_MON_FROM.TabIndex = 2;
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
			this.efCB_ACCOUNT_MON_TO.Location = new System.Drawing.Point(258, 60);
			this.efCB_ACCOUNT_MON_TO.Name = "efCB_ACCOUNT_MON_TO";
			this.efCB_ACCOUNT_MON_TO.Size = new System.Drawing.Size(69, 20);
			this.efCB_ACCOUNT_MON_TO.TabIndex = 3;
			// 
			// efTB_ACCOUNT_TITLE_CODE
			// 
			this.efTB_ACCOUNT_TITLE_CODE.EFEname = null;
			this.efTB_ACCOUNT_TITLE_CODE.EFLeaveExpression = ".*";
			this.efTB_ACCOUNT_TITLE_CODE.EFLen = 10;
			this.efTB_ACCOUNT_TITLE_CODE.Location = new System.Drawing.Point(411, 27);
			this.efTB_ACCOUNT_TITLE_CODE.MaxLength = 10;
			this.efTB_ACCOUNT_TITLE_CODE.Name = "efTB_ACCOUNT_TITLE_CODE";
			this.efTB_ACCOUNT_TITLE_CODE.Size = new System.Drawing.Size(100, 21);
			this.efTB_ACCOUNT_TITLE_CODE.TabIndex = 4;
			this.efTB_ACCOUNT_TITLE_CODE.DoubleClick += new System.EventHandler(this.efTB_ACCOUNT_TITLE_CODE_DoubleClick);
			// 
			// efLabel4
			// 
			this.efLabel4.BackColor = System.Drawing.Color.Transparent;
			this.efLabel4.Location = new System.Drawing.Point(20, 61);
			this.efLabel4.Name = "efLabel4";
			this.efLabel4.Size = new System.Drawing.Size(54, 23);
			this.efLabel4.TabIndex = 8;
			this.efLabel4.Text = "会计期";
			// 
			// efCOMPANY_CODE_Q
			// 
			this.efCOMPANY_CODE_Q.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.efCOMPANY_CODE_Q.EFCname = "";
			this.efCOMPANY_CODE_Q.EFDropDown = true;
			this.efCOMPANY_CODE_Q.Items.AddRange(new object[] {
            "FENTEDOR"});
			this.efCOMPANY_CODE_Q.Location = new System.Drawing.Point(76, 28);
			this.efCOMPANY_CODE_Q.Name = "efCOMPANY_CODE_Q";
			this.efCOMPANY_CODE_Q.Size = new System.Drawing.Size(56, 20);
			this.efCOMPANY_CODE_Q.TabIndex = 0;
			this.efCOMPANY_CODE_Q.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_COMPANY_CODE_EFDropDownEvent);
			// 
			// efLabel3
			// 
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(34, 31);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(40, 23);
			this.efLabel3.TabIndex = 5;
			this.efLabel3.Text = "帐套";
			// 
			// efLabel5
			// 
			this.efLabel5.BackColor = System.Drawing.Color.Transparent;
			this.efLabel5.Location = new System.Drawing.Point(347, 30);
			this.efLabel5.Name = "efLabel5";
			this.efLabel5.Size = new System.Drawing.Size(63, 14);
			this.efLabel5.TabIndex = 11;
			this.efLabel5.Text = "科目代码";
			// 
			// efCOMPANY_CNAME
			// 
			this.efCOMPANY_CNAME.EFEname = null;
			this.efCOMPANY_CNAME.EFLeaveExpression = ".*";
			this.efCOMPANY_CNAME.EFLen = 200;
			this.efCOMPANY_CNAME.Location = new System.Drawing.Point(157, 28);
			this.efCOMPANY_CNAME.MaxLength = 200;
			this.efCOMPANY_CNAME.Name = "efCOMPANY_CNAME";
			this.efCOMPANY_CNAME.Size = new System.Drawing.Size(170, 21);
			this.efCOMPANY_CNAME.TabIndex = 31;
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Location = new System.Drawing.Point(8, 142);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox2.Size = new System.Drawing.Size(1000, 458);
			this.efGroupBox2.TabIndex = 5;
			this.efGroupBox2.TabStop = false;
			this.efGroupBox2.Text = "数据记录区";
			// 
			// efCheckBox4
			// 
			this.efCheckBox4.AutoSize = true;
			this.efCheckBox4.BackColor = System.Drawing.Color.Transparent;
			this.efCheckBox4.Location = new System.Drawing.Point(820, 77);
			this.efCheckBox4.Name = "efCheckBox4";
			this.efCheckBox4.Size = new System.Drawing.Size(78, 16);
			this.efCheckBox4.TabIndex = 43;
			this.efCheckBox4.Text = " 过滤查询";
			this.efCheckBox4.UseVisualStyleBackColor = true;
			this.efCheckBox4.Click += new System.EventHandler(this.efCheckBox4_CheckedChanged);
			// 
			// FormACAAI05
			// 
			this.ClientSize = new System.Drawing.Size(1016, 715);
			this.Controls.Add(this.efGrid1);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormACAAI05";
			this.Text = "ACAAI05(明细帐查询)";
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI05_EF_DO_F3);
			this.EF_START_FORM_BY_EF += new EF.EFForm.EFFormEvent(this.FormACAAI05_EF_START_FORM_BY_EF);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI05_EF_DO_F4);
			this.Load += new System.EventHandler(this.FormACAAI05_Load);
			this.Activated += new System.EventHandler(this.FormAAP21_Activated);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI05_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.Controls.SetChildIndex(this.efGrid1, 0);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.efNUD_ACCOUNT_YEAR)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FormACAAI05_Load(object sender, System.EventArgs e)
		{
			// When the form was started by another form, the fields already hold the caller's
			// values, so defaults are skipped.
			if (this.ii_flag == 1) return;
			EI.EIInfo save_info = new EI.EIInfo();
			// Lists the companies linked to the current user; single quotes in the user id are
			// doubled before the id is placed inside the SQL literal.
			string sqlstr = "select company_code as 帐套, company_cname as 帐套名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + (save_info.sys_info.userid ?? "").Replace("'", "''") + "') order by company_code";     //取得查询栏帐套代号的下拉选单内容
			Class1_sm.初始默认值(sqlstr,this.efCOMPANY_CODE_Q,this.efCOMPANY_CNAME,sender);
			// Defaults to the current year and month; for example in March both month combos get
			// index 2, which is item "03".
			this.efNUD_ACCOUNT_YEAR.Value = System.DateTime.Today.Year ;
			this.efCB_ACCOUNT_MON_FROM.SelectedIndex = System.DateTime.Today.Month - 1  ;
			this.efCB_ACCOUNT_MON_TO.SelectedIndex = System.DateTime.Today.Month - 1  ;
			this.efCB_POSTING_FLAG.Checked = false;

			string ls_company_code = this.efCOMPANY_CODE_Q.Text.Trim();
			string ls_account_title_code = this.efTB_ACCOUNT_TITLE_CODE.Text.Trim();
		}

		#region 事件处理

		/// <summary>
		/// Runs the query; it returns without calling the service when the year is out of range or
		/// the title code length is not 4, 7 or 10.
		/// </summary>
		private void FormACAAI05_EF_DO_F2(object sender, EF.EF_Args e)
		{
			// Resetting to one row clears the previous result, leaving only the header row before
			// new rows are appended.
			this.efGrid1.EFRows = 1 ;
			string ls_company_code = "", ls_account_perd_from = "", ls_account_perd_to = ""
				 , ls_account_title_code = "";
			string ls_id_code = "";
			int querytype = 0;
			int i = 0;
			string  ls_qdate="";

			// Identifier columns are only made visible here, never hidden again, so they stay
			// shown after a query with an identifier code.
			if(this.efTextBox2.Text.Trim() != "")
			{
				this.efGrid1.Cols["id_code"].Visible = true;
				this.efGrid1.Cols["id_code_desc"].Visible = true;
			}
			
			// The year is checked against 1900 to 9999, the same range as the numeric up-down
			// control.
			ls_account_title_code =this.efNUD_ACCOUNT_YEAR.Value.ToString();
			if (ls_account_title_code == ""  || int.Parse(ls_account_title_code) < 1900  || int.Parse(ls_account_title_code) > 9999)
			{
 				this.EFMsgInfo = "查询前请输入正确的会计范围！";	
				return;
			}
			ls_company_code = this.efCOMPANY_CODE_Q.Text ;
			// Period strings are the year followed by the month text, e.g. year 2024 with "03" and
			// "05" gives "202403" and "202405".
			ls_account_perd_from = this.efNUD_ACCOUNT_YEAR.Value.ToString() + this.efCB_ACCOUNT_MON_FROM.Text ;
			ls_account_perd_to = this.efNUD_ACCOUNT_YEAR.Value.ToString() + this.efCB_ACCOUNT_MON_TO.Text ;
			ls_account_title_code = this.efTB_ACCOUNT_TITLE_CODE.Text.Trim() ;
			ls_id_code = this.efTextBox2.Text.Trim() ;
			
			// An empty title code is allowed; a non-empty one must be 4, 7 or 10 characters long.
			if(ls_account_title_code != "" && (ls_account_title_code.Length !=4 && ls_account_title_code.Length != 7 && ls_account_title_code.Length !=10))  
			{
				this.EFMsgInfo = "科目代码的长度为4位、7位、10位！";	
				return;
			}
			// Each combination of posting flag, title code and identifier code maps to one query
			// type: unchecked gives 1, 2 or 7, checked gives 3, 4 or 5. Without a title code the
			// identifier code does not affect the type.
			if(     this.efCB_POSTING_FLAG.Checked == false && this.efTB_ACCOUNT_TITLE_CODE.Text.Trim().Equals("") == false
				&& this.efTextBox2.Text.Trim().Equals("") == true)
				querytype = 1;
			if(     this.efCB_POSTING_FLAG.Checked == false && this.efTB_ACCOUNT_TITLE_CODE.Text.Trim().Equals("") == false
				&& this.efTextBox2.Text.Trim().Equals("") == false)
				querytype = 2;
			if(this.efCB_POSTING_FLAG.Checked == true && this.efTB_ACCOUNT_TITLE_CODE.Text.Trim().Equals("") == false
				&& this.efTextBox2.Text.Trim().Equals("") == true)
				querytype = 3;
			if(this.efCB_POSTING_FLAG.Checked == true && this.efTB_ACCOUNT_TITLE_CODE.Text.Trim().Equals("") == false
				&& this.efTextBox2.Text.Trim().Equals("") == false)
				querytype = 4;
			if(this.efCB_POSTING_FLAG.Checked == true && this.efTB_ACCOUNT_TITLE_CODE.Text.Trim().Equals("") == true)
				querytype = 5;
			if(this.efCB_POSTING_FLAG.Checked == false && this.efTB_ACCOUNT_TITLE_CODE.Text.Trim().Equals("") == true)
				querytype = 7;

			if(this.efCheckBox3.Checked == true )
				this.mohu_flag = 1;
			else 
				this.mohu_flag = 0;

			// Each condition becomes one named column in row 1 of the request block.
			EI.EIInfo info = new EI.EIInfo();
			info.SetColName(1,"company_code");
			info.SetColVal(1,"company_code",ls_company_code);
			info.SetColName(2,"account_perd_from");
			info.SetColVal(1,"account_perd_from",ls_account_perd_from);
			info.SetColName(3,"account_perd_to");
			info.SetColVal(1,"account_perd_to",ls_account_perd_to);
			info.SetColName(4,"account_title_code");
			info.SetColVal(1,"account_title_code",ls_account_title_code);
			info.SetColName(5,"id_code");
			info.SetColVal(1,"id_code",ls_id_code);
			info.SetColName(6,"query_flag");
			info.SetColVal(1,"query_flag",querytype);
			info.SetColName(7,"mohu_flag");
			info.SetColVal(1,"mohu_flag",this.mohu_flag);
			
			// A non-zero sys_info.flag is treated as a failure, and its message is shown instead
			// of the grid being filled.
			EI.EIInfo load_info = EI.EITuxedo.CallService("acaai05_inq",info);
			if(load_info.sys_info.flag != 0)
			{
 				this.EFMsgInfo = load_info.sys_info.msg; 
			}
			else
			{
				// Redraw is turned off while rows are appended one by one and restored after the
				// count message is set.
				this.efGrid1.Redraw=false;
				// Grid row i is filled from response row i, so grid rows start at 1 directly under
				// the header row.
				for(i = 1; i <= load_info.blk_info[0].Row;i++)
				   {
						this.efGrid1.EFRows = this.efGrid1.EFRows + 1;
						this.efGrid1[i,"company_code"] = load_info.GetColVal(i,"company_code");
						this.efGrid1[i,"account_perd"] = load_info.GetColVal(i,"account_perd");
						// An eight-character date such as "20240315" gives month "03" and day
						// "15"; a six-character "202403" gives month "03" and a blank day; any
						// other length leaves both cells empty.
						ls_qdate = load_info.GetColVal(i,"voucher_date").Trim();
						if(ls_qdate.Length == 8)
						{
							this.efGrid1[i,"voucher_mon"] = ls_qdate.ToString().Trim().Substring(4,2) ;
							this.efGrid1[i,"voucher_date"] = ls_qdate.ToString().Trim().Substring(6,2) ;
						}
						if(ls_qdate.Length == 6)
						{
							this.efGrid1[i,"voucher_mon"] = ls_qdate.ToString().Trim().Substring(4,2) ;
							this.efGrid1[i,"voucher_date"] = " ";

						}
						this.efGrid1[i,"voucher_no"] = load_info.GetColVal(i,"voucher_no");
						this.efGrid1[i,"add_desc"] = load_info.GetColVal(i,"add_desc");
						this.efGrid1[i,"id_code"] = load_info.GetColVal(i,"id_code");
						this.efGrid1[i,"id_code_desc"] = load_info.GetColVal(i,"id_code_desc");
						// Amounts and quantities that come back as the text "0" are left empty in
						// the grid rather than shown as zero.
						if(load_info.GetColVal(i,"debit_amt") != "0") 
							this.efGrid1[i,"debit_amt"] = load_info.GetColVal(i,"debit_amt");
						if(load_info.GetColVal(i,"credit_amt") != "0") 
							this.efGrid1[i,"credit_amt"] = load_info.GetColVal(i,"credit_amt");
						if(load_info.GetColVal(i,"debit_qty") != "0") 
							this.efGrid1[i,"debit_qty"] = load_info.GetColVal(i,"debit_qty");
						if(load_info.GetColVal(i,"credit_qty") != "0") 
							this.efGrid1[i,"credit_qty"] = load_info.GetColVal(i,"credit_qty");
						this.efGrid1[i,"debit_credit"] = load_info.GetColVal(i,"debit_credit");
						if(load_info.GetColVal(i,"balance") != "0") 
							this.efGrid1[i,"balance"] = load_info.GetColVal(i,"balance");
						if(load_info.GetColVal(i,"qty") != "0") 
							this.efGrid1[i,"qty"] = load_info.GetColVal(i,"qty");
						if(load_info.GetColVal(i,"debit_amt_foreign") != "0") 
							this.efGrid1[i,"debit_amt_foreign"] = load_info.GetColVal(i,"debit_amt_foreign");
						if(load_info.GetColVal(i,"credit_amt_foreign") != "0") 
							this.efGrid1[i,"credit_amt_foreign"] = load_info.GetColVal(i,"credit_amt_foreign");
						if(load_info.GetColVal(i,"balance_foreign") != "0") 
							this.efGrid1[i,"balance_foreign"] = load_info.GetColVal(i,"balance_foreign");
					   }
				// The total count comes from row 1 of the second response block (fetchRowCount),
				// not from the number of rows copied.
				if(int.Parse(load_info.GetColVal(2,1,"fetchRowCount").ToString()) == 0)
					this.EFMsgInfo = "没有查询到明细记录！";
				else 
					this.EFMsgInfo = "共查询到" + load_info.GetColVal(2,1,"fetchRowCount").ToString()+ "条明细记录！";
				this.efGrid1.Redraw=true;
			}
		}

		/// <summary>
		/// Opens ACAAI07 with the company, the selected row's period and voucher number, a blank,
		/// and the company name, in that order.
		/// </summary>
		private void FormACAAI05_EF_DO_F3(object sender, EF.EF_Args e)
		{
			string[] send_parameter2 = new string[5] {this.efCOMPANY_CODE_Q.Text.Trim(),this.efGrid1.GetDataDisplay(this.efGrid1.RowSel,"account_perd"),this.efGrid1.GetDataDisplay(this.efGrid1.RowSel,"voucher_no")," ",this.efCOMPANY_CNAME.Text} ;
			this.EFCallForm("ACAAI07",send_parameter2);
		}

		#endregion

		/// <summary>
		/// Each time the form is activated, the cursor goes back to the account title code box.
		/// </summary>
		private void FormAAP21_Activated(object sender, System.EventArgs e)
		{
			this.efTB_ACCOUNT_TITLE_CODE.Focus();
		}

		/// <summary>
		/// Opens the account title picker; the company and current title code go to it through
		/// common_parameter_6 and common_parameter_7. The result array's four items fill the title
		/// code, the title name and the hidden efTextBox4 and efTextBox5.
		/// </summary>
		private void efTB_ACCOUNT_TITLE_CODE_DoubleClick(object sender, System.EventArgs e)
		{
			string[] send_f3_result;
			FormACAAPOPX form2 = new FormACAAPOPX();
			EF.EF_Args.common_parameter_6 = " ";
			EF.EF_Args.common_parameter_6 = this.efCOMPANY_CODE_Q.Text.ToString();
			EF.EF_Args.common_parameter_7 = " ";
			EF.EF_Args.common_parameter_7 = this.efTB_ACCOUNT_TITLE_CODE.Text.ToString();
			form2.ShowDialog();
			// ShowDialog blocks, so the result is read only after the picker has closed.
			send_f3_result = form2.Get_result();
			this.efTB_ACCOUNT_TITLE_CODE.Text = send_f3_result[0];
			this.efTextBox1.Text = send_f3_result[1];
			this.efTextBox4.Text = send_f3_result[2];
			this.efTextBox5.Text = send_f3_result[3];
		}

		/// <summary>
		/// Shows or hides the three foreign-currency columns to match the check box, then moves
		/// focus to the grid.
		/// </summary>
		private void efCheckBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.efCheckBox2.Checked == false)
			{
				this.efGrid1.Cols["debit_amt_foreign"].Visible = false;
				this.efGrid1.Cols["credit_amt_foreign"].Visible = false;
				this.efGrid1.Cols["balance_foreign"].Visible = false;
				this.efGrid1.Focus();
				
			}
			else
			{
				this.efGrid1.Cols["debit_amt_foreign"].Visible = true;
				this.efGrid1.Cols["credit_amt_foreign"].Visible = true;
				this.efGrid1.Cols["balance_foreign"].Visible = true;
				this.efGrid1.Focus();
			}

		}

		/// <summary>
		/// Refills the company drop-down from the same query as Load, but takes the user id from
		/// EF_Args.formUserId.
		/// </summary>
		private void efCB_COMPANY_CODE_EFDropDownEvent(object sender, System.EventArgs e)
		{
			string asuser_id = EF.EF_Args.formUserId.Trim();
			string sqlstr = "select company_code as 帐套, company_cname as 帐套名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + asuser_id.Replace("'", "''") + "') order by company_code";     //取得查询栏帐套代号的下拉选单内容
			Class1_sm.下拉列表(sqlstr,this.efCOMPANY_CODE_Q,this.efCOMPANY_CNAME,sender);
		}

		/// <summary>
		/// Shows or hides the three quantity columns to match the check box.
		/// </summary>
		private void efCheckBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.efCheckBox1.Checked == false)
			{
				this.efGrid1.Cols["debit_qty"].Visible = false;
				this.efGrid1.Cols["qty"].Visible = false;
				this.efGrid1.Cols["credit_qty"].Visible = false;
				this.efGrid1.Focus();
			}
			else
			{
				this.efGrid1.Cols["debit_qty"].Visible = true;
				this.efGrid1.Cols["qty"].Visible = true;
				this.efGrid1.Cols["credit_qty"].Visible = true;
				this.efGrid1.Focus();
			}
		}

		/// <summary>
		/// Builds a two-block EIInfo for the report form: block 1 holds the query header, block 2
		/// holds one row per grid data row.
		/// </summary>
		private void FormACAAI05_EF_DO_F4(object sender, EF.EF_Args e)
		{
			EI.EIInfo pd = new EI.EIInfo();
			pd.SetColName(1,1,"create_by");
			pd.SetColName(1,2,"company_code");
			pd.SetColName(1,3,"account_perd_from");
			pd.SetColName(1,4,"account_perd_to");
			pd.SetColName(1,5,"company_code_cname");
			pd.SetColName(1,6,"account_title_code");
			pd.SetColName(1,7,"id_code");
			pd.SetColName(1,8,"id_code_desc");
			pd.SetColVal(1,"create_by",EF.EF_Args.formUserId.Trim());
			pd.SetColVal(1,"company_code",this.efCOMPANY_CODE_Q.Text.ToString());
			pd.SetColVal(1,"account_perd_from",this.efNUD_ACCOUNT_YEAR.Value.ToString() + this.efCB_ACCOUNT_MON_FROM.Text.ToString());
			pd.SetColVal(1,"account_perd_to",this.efNUD_ACCOUNT_YEAR.Value.ToString() + this.efCB_ACCOUNT_MON_TO.Text.ToString());
			pd.SetColVal(1,"company_code_cname",this.efCOMPANY_CNAME.Text.ToString());
			pd.SetColVal(1,"account_title_code",this.efTB_ACCOUNT_TITLE_CODE.Text.ToString());
			pd.SetColVal(1,"id_code",nvl(this.efTextBox2.Text.ToString(),(object)" "));
			pd.SetColVal(1,"id_code_desc",nvl(this.efTextBox3.Text.ToString(),(object)" "));

			// Block 2 lists its columns in the order the report reads them; quantity columns are
			// not included.
			pd.AddNewBlock();
			pd.SetColName(2,1,"voucher_mon");
			pd.SetColName(2,2,"voucher_date");
			pd.SetColName(2,3,"voucher_no");
			pd.SetColName(2,4,"add_desc");
			pd.SetColName(2,5,"debit_amt");
			pd.SetColName(2,6,"debit_amt_foreign");
			pd.SetColName(2,7,"credit_amt");
			pd.SetColName(2,8,"credit_amt_foreign");
			pd.SetColName(2,9,"debit_credit");
			pd.SetColName(2,10,"balance");
			pd.SetColName(2,11,"balance_foreign");
			pd.SetColName(2,12,"id_code");
			pd.SetColName(2,13,"id_code_desc");
			// Text columns use GetDataDisplay so debit_credit is sent as its mapped label; numeric
			// columns use GetData, and empty cells become 0 through nvl.
			for(int i = 1;i <= this.efGrid1.EFUserRows;i++)
			{
				pd.SetColVal(2,i,"voucher_mon",nvl(this.efGrid1.GetDataDisplay(i,"voucher_mon"),(object)" "));
				pd.SetColVal(2,i,"voucher_date",nvl(this.efGrid1.GetDataDisplay(i,"voucher_date"),(object)" "));
				pd.SetColVal(2,i,"voucher_no",nvl(this.efGrid1.GetData(i,"voucher_no"),(object)" "));
				pd.SetColVal(2,i,"add_desc",nvl(this.efGrid1.GetDataDisplay(i,"add_desc"),(object)" "));
				pd.SetColVal(2,i,"debit_amt",nvl(this.efGrid1.GetData(i,"debit_amt"),(object)0));
				pd.SetColVal(2,i,"debit_amt_foreign",nvl(this.efGrid1.GetData(i,"debit_amt_foreign"),(object)0));
				pd.SetColVal(2,i,"credit_amt",nvl(this.efGrid1.GetData(i,"credit_amt"),(object)0));
				pd.SetColVal(2,i,"credit_amt_foreign",nvl(this.efGrid1.GetData(i,"credit_amt_foreign"),(object)0));
				pd.SetColVal(2,i,"debit_credit",nvl(this.efGrid1.GetDataDisplay(i,"debit_credit"),(object)" "));
				pd.SetColVal(2,i,"balance",nvl(this.efGrid1.GetData(i,"balance"),(object)0));
				pd.SetColVal(2,i,"balance_foreign",nvl(this.efGrid1.GetData(i,"balance_foreign"),(object)0));
				// Rows whose voucher number is a single space get blank identifier fields; other
				// rows repeat the identifier code and description from the query boxes.
				if(this.efGrid1.GetData(i,"voucher_no").ToString() == " ")
				{
					pd.SetColVal(2,i,"id_code"," ");
					pd.SetColVal(2,i,"id_code_desc"," ");
				}
				else
				{
					pd.SetColVal(2,i,"id_code",nvl(this.efTextBox2.Text.ToString(),(object)" "));
					pd.SetColVal(2,i,"id_code_desc",nvl(this.efTextBox3.Text.ToString(),(object)" "));
				}
			}
			// The report form gets the data through the static common_object_1, so this must be
			// set before EFCallForm.
			EF.EF_Args.common_object_1 = pd;
			// The last argument tells ACAARR whether foreign-currency format is checked ("Y") or
			// not ("N").
			if(this.efCheckBox2.Checked == false)
				this.EFCallForm ("ACAARR","ACAAI05","N");
			else
				this.EFCallForm ("ACAARR","ACAAI05","Y");
		}

		/// <summary>
		/// Returns o2 when o1 is null or prints as an empty string, otherwise o1; e.g. nvl("", " ")
		/// gives " " and nvl(12.5, 0) gives 12.5.
		/// </summary>
		private object nvl(object o1 , object o2)
		{
			if(o1 == null || o1.ToString() == "")
				return o2;
			else
				return o1;
		}

		/// <summary>
		/// Fills the conditions from the calling form's common parameters and runs the query at
		/// once.
		/// </summary>
		private void FormACAAI05_EF_START_FORM_BY_EF(object sender, EF.EF_Args i_args)
		{
			this.efCOMPANY_CODE_Q.Items.Clear();
			this.efCOMPANY_CODE_Q.Items.Add(EF.EF_Args.common_parameter_1);
			this.efCOMPANY_CODE_Q.Text = EF.EF_Args.common_parameter_1;
			// Parameter 2 is a yyyyMM period; "202403" gives year 2024 and start month index 2.
			// Parameter 3 is read only for its month, so the year always comes from parameter 2.
			this.efNUD_ACCOUNT_YEAR.Value = int.Parse(EF.EF_Args.common_parameter_2.Substring(0,4));
			this.efCB_ACCOUNT_MON_FROM.SelectedIndex = Int16.Parse(EF.EF_Args.common_parameter_2.Substring(4,2)) - 1;
			this.efCB_ACCOUNT_MON_TO.SelectedIndex = Int16.Parse(EF.EF_Args.common_parameter_3.Substring(4,2)) - 1;
			this.efTB_ACCOUNT_TITLE_CODE.Text = EF.EF_Args.common_parameter_4.Trim();
			// Parameter 5 equal to "1" leaves the posting flag unchecked; any other value checks
			// it.
			if(EF.EF_Args.common_parameter_5 == "1")
				this.efCB_POSTING_FLAG.Checked = false;
			else
				this.efCB_POSTING_FLAG.Checked = true ;
			this.efTextBox2.Text = EF.EF_Args.common_parameter_6.Trim();
			this.efCOMPANY_CNAME.Text = EF.EF_Args.common_parameter_7;

			// Marks the form as started by another form so Load keeps these values.
			this.ii_flag = 1;
			this.mohu_flag = 1;

			// Parameter values "1" or "2" turn on the quantity columns through efCheckBox1's
			// change handler.
			if(EF.EF_Args.common_parameter_8 == "1" || EF.EF_Args.common_parameter_8 == "2")
				this.efCheckBox1.Checked = true;
			

			// F2 does not read its argument, so passing null is enough to run the query directly.
			EF.EF_Args ls_nullparameter = null;
			FormACAAI05_EF_DO_F2(sender,ls_nullparameter); 
			
		}

		private void efID_CODE_EFDropDownEvent(object sender, System.EventArgs e)
		{
			EI.EIInfo info = new EI.EIInfo();
			info.SetColName(1,"company_code");
			info.SetColVal(1,"company_code",this.efCOMPANY_CODE_Q.Text.Trim());			
			info.SetColName(2,"account_title_code");
			info.SetColVal(1,"account_title_code",this.efTB_ACCOUNT_TITLE_CODE.Text.Trim());
			
			EI.EIInfo load_info = EI.EITuxedo.CallService("acaai05_id_inq",info);
			int rtncode = 0;
			if (load_info != null)
			{
				rtncode = load_info.GetDropDownChoice(EF.EFFunction.EFGetRectangle(this.efTextBox2),10,"id_code");
				if(rtncode != -1)
				{
					this.efTextBox2.Text = load_info.GetColVal(rtncode,"id_code");
				}

			}								
			else
			{
				MessageBox.Show("No data!");
			}
		
		}

		/// <summary>
		/// Opens the identifier picker with the company and the two hidden values left by the title
		/// picker in common_parameter_8 and common_parameter_9. Result item 0 becomes the
		/// identifier code and item 1 its description.
		/// </summary>
		private void efTextBox2_DoubleClick(object sender, System.EventArgs e)
		{
			string[] send_f3_result = new string[2] {" "," "};

			FormACAAPOPY form3;

			form3 = new FormACAAPOPY();
			EF.EF_Args.common_parameter_6 = " ";
			EF.EF_Args.common_parameter_6 = this.efCOMPANY_CODE_Q.Text.ToString();
			EF.EF_Args.common_parameter_8 = " ";
			EF.EF_Args.common_parameter_8 = this.efTextBox4.Text.ToString();
			EF.EF_Args.common_parameter_9 = " ";
			EF.EF_Args.common_parameter_9 = this.efTextBox5.Text.ToString();
			form3.ShowDialog();
			send_f3_result = form3.Get_result();
			this.efTextBox2.Text = send_f3_result[0];

			this.efTextBox3.Text = send_f3_result[1];		
		}

		/// <summary>
		/// Wired to Click, so the filter dialog opens on every click whatever the check state is.
		/// </summary>
		private void efCheckBox4_CheckedChanged(object sender, System.EventArgs e)
		{
			FormACAAO20 f = new FormACAAO20();
			f.ShowDialog();
			strs = f.returnValue();
			// The dialog leaves the number of conditions in common_parameter_1; a non-numeric
			// value makes Convert.ToInt32 throw FormatException.
			num = Convert.ToInt32(EF.EF_Args.common_parameter_1);
			efGrid_filter();
		}

		/// <summary>
		/// For each data row, turns the conditions into a string of 0s and 1s joined by * (and) and
		/// + (or), evaluates it, and hides the row when the result is "0".
		/// </summary>
		private void efGrid_filter()
		{
			int i = 1;
			int j ;
			string str = " ";
			string str1;
			string str2;
			string result;
			// Rows run from 1 to EFRows - 1, which after F2 covers every data row below the
			// header.
			for (;i<efGrid1.EFRows;i++)
			{
				j = 0;
				str = " ";
				for (;j < num;j++)
				{
					// An empty cell is compared as "0".
					str1 = (efGrid1[i,strs[j,1]] == null ? "0"  :((System.Object)efGrid1.GetData(i,strs[j,1])).ToString());
					if (judge(str1,strs[j,2].ToString(),strs[j,3].ToString()))
					{
						str2 = "1";
					}
					else
						str2 = "0";
					// Each condition adds its 0 or 1 followed by its joining word; e.g. " " + "1"
					// + "and" + "0" + "" gives " 1and0".
					str = str + str2 + strs[j,5] ;
				} 
					
				// After these replacements " 1and0" becomes "1*0"; spaces are removed last.
				str = str.Replace("False","0");
				str = str.Replace("True","1");
				str = str.Replace("and","*");
				str = str.Replace("or","+");
				str = str.Replace(" ","");
				// A single digit needs no evaluation; longer strings go through the expression
				// evaluator, so "1*0" gives "0" and "1+1" gives "2".
				if(str.Length > 1)
					result = CalculateParenthesesExpression(str);
				else
					result = str;
				// Only a result of exactly "0" hides a row; rows already hidden are not shown
				// again.
				if(result == "0")
					this.efGrid1.Rows[i].Visible = false;
			}
			
		}//end efGrid_filter

		private bool judge(string str1,string str2 ,string str3)
			{
			double d1 = Convert.ToDouble(str1);
			double d2 = Convert.ToDouble(str3);
			string strs = str2;
			switch(strs)
				{
				case ">" :
					return d1>d2 ;
				case ">=" :
					return d1>=d2 ;
				case "=" :
					return d1==d2 ;
				case "<" :
					return d1<d2 ;
				case "<=" :
					return d1<=d2 ;
				}
			// Any operator other than the five listed makes the condition false.
			return false;
				
			}

		/// <summary>
		/// Converts the infix expression to postfix, with items separated by "|", using
		/// Expression_1 as the operator stack and Expression_2 as the output, then evaluates the
		/// result.
		/// </summary>
		private string CalculateParenthesesExpression(string Expression)
		{
			//定义变量
			System.Collections.ArrayList Expression_1=new System.Collections.ArrayList();
			string currentOperator;
			string Expression_2="";

			Expression=Expression.Replace(" ","");

			string currentOperand;
			// Each pass reads at most one number, one "(", one ")" and one operator, in that
			// order, until the input is consumed.
			while(Expression!="")
			{
				
				currentOperand="";

				// Consecutive digits form one operand, so "12" is kept as a single number.
				if(char.IsNumber(Expression[0]))
				{
					while(char.IsNumber(Expression[0]))
					{
						currentOperand+=Expression[0].ToString();
						Expression=Expression.Substring(1);
						if(Expression=="")
							break;
					}//end while
						
					Expression_2=Expression_2+ currentOperand + "|" ;
						
				}//end if
				
				//检查字符串中是不是左括号
				if(Expression.Length > 0 && Expression[0].ToString()=="(")
				{
					Expression_1.Add("(");
					Expression=Expression.Substring(1);
				}//end if
				
				currentOperand="";
				//检查字符串中是不是右括号
				if(Expression.Length > 0 && Expression[0].ToString()==")")
				{
					//若是右括号就将左括号后的取出
					while(true)
					{
						// On ")", operators are moved from the stack to the output until the
						// matching "(" is found, which is then dropped.
						if(Expression_1[Expression_1.Count -1].ToString() != "(")
						{
							currentOperand=currentOperand+ Expression_1[Expression_1.Count -1].ToString() + "|" ;
							Expression_1.RemoveAt(Expression_1.Count-1);
						}
						else
						{
							//把左括号出栈
							Expression_1.RemoveAt(Expression_1.Count-1);
							//结束
							break;
						}//end if
					}
					Expression_2=Expression_2+ currentOperand  ;
					
					Expression = Expression.Substring(1);
				}//end if
				
				currentOperand="";
				//判断是否为操作符
				if(Expression.Length > 0 && (Expression[0].ToString()=="*" || Expression[0].ToString()=="/" || Expression[0].ToString()=="+" || Expression[0].ToString()=="-"))
				{
					// The new operator is pushed when the stack top is "(" or has lower priority;
					// otherwise exactly one operator is popped to the output first.
					currentOperator=Expression[0].ToString();
					if(Expression_1.Count > 0)
					{
						if(Expression_1[Expression_1.Count-1].ToString()=="(" || verifyOperatorPriority(currentOperator,Expression_1[Expression_1.Count-1].ToString())==true)
						{
							Expression_1.Add(currentOperator);
						}
						else
						{
							// Example "1*0+1": at "+" the top "*" is popped, giving output
							// "1|0|*|1|" and then "+" from the final pop.
							currentOperand=currentOperand+ Expression_1[Expression_1.Count-1].ToString()+"|";
							Expression_1.RemoveAt(Expression_1.Count-1);
							Expression_1.Add(currentOperator);
							Expression_2=Expression_2+ currentOperand ;
						}//end if else 1

					}
					else
					{
						Expression_1.Add(currentOperator);
					}//end if else 0
					Expression=Expression.Substring(1);
				}//end if

			}//end while
			// Remaining operators are appended from the top of the stack down; the last "|" is cut
			// off so the postfix string does not end with an empty item.
			currentOperand = "";
			while(Expression_1.Count!=0)
			{
				currentOperand=currentOperand+ Expression_1[Expression_1.Count-1].ToString()+"|";
				Expression_1.RemoveAt(Expression_1.Count-1);
			}
			Expression_2 = Expression_2 + currentOperand.Substring(0,currentOperand.Length - 1);
			return CalculateParenthesesExpressionEx(Expression_2);
		}//end CalculateParenthesesExpression

		/// <summary>
		/// Evaluates a "|"-separated postfix string with a stack of number strings; e.g.
		/// "1|0|*|1|+" gives 1*0 = 0, then 0+1 = 1, and returns "1".
		/// </summary>
		private string CalculateParenthesesExpressionEx(string Expression)
		{
			System.Collections.ArrayList ListView1=new System.Collections.ArrayList();
			Expression=Expression.Replace(" ","");

			// An item that starts with a digit is an operand; any other item is taken as an
			// operator and needs two operands already on the stack.
			foreach(string s in Expression.Split(Convert.ToChar("|")))
			{
				if(char.IsNumber(s,0))
				{
					ListView1.Add(s.ToString());
				}
				else
				{
					float operand1,operand2;
					// The top of the stack is the right operand, so it is popped before the left
					// one.
					operand2=(float)Convert.ToDouble(ListView1[ListView1.Count-1]);
					ListView1.RemoveAt(ListView1.Count-1);
					operand1=(float)Convert.ToDouble(ListView1[ListView1.Count-1]);
					ListView1.RemoveAt(ListView1.Count-1);
					ListView1.Add(calculate(operand1,operand2,s).ToString());
				}
			}//end foreach

			return ListView1[0].ToString();
		}//end CalculateParenthesesExpressionEx

		/// <summary>
		/// Returns true only when Operator1 is * or / and Operator2 is + or -, meaning the new
		/// operator binds tighter than the stack top.
		/// </summary>
		private bool verifyOperatorPriority(string Operator1,string Operator2)
		{
			if(Operator1=="*" && Operator2=="+")
				return true;

			if(Operator1=="*" && Operator2=="-")
				return true;

			if(Operator1=="/" && Operator2=="+")
				return true;

			if(Operator1=="/" && Operator2=="-")
				return true;

			return false;
		}//end verifyOperatorPriority

		/// <summary>
		/// Applies the operator to two floats; an unknown operator returns operand1 unchanged.
		/// </summary>
		private float calculate(float operand1,float operand2,string operator2)
		{
			switch(operator2)
			{
				case "*" : operand1*=operand2;
					break;
				case "/" : operand1/=operand2;
					break;
				case "+" : operand1+=operand2;
					break;
				case "-" : operand1-=operand2;
					break;
			}

			return operand1;
		}//end calculate


	}
}
