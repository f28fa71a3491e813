/*
 * A Windows Forms screen that queries accounting vouchers and hands a chosen voucher or a voucher
 * range on to other forms. Load fills the company choice and the grid's status lookup, then sets
 * the year and both months to today. F2 requires a company and runs p_query, which packs the
 * filter controls into an EIInfo, calls the "acaai08_inq" service and fills efGrid1. F5 passes the
 * selected row's period, number and date, plus the company, to ACAAI07. F4 checks the type and
 * number range, then opens FormACAAP60 with the sss array.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
namespace AC
{
	/// <summary>
	/// AC.FormACAAI08 的摘要说明。
	/// </summary>
	public class FormACAAI08 : EF.EFForm
	{
        private EF.EFGroupBox efGroupBox1;
        private EF.EFComboBox efCOMPANY_CODE;
        private EF.EFLabel efLabel5;
        private EF.EFGrid efGrid1;
        private EF.EFLabel efLabel6;
        private EF.EFLabel efLabel4;
        private EF.EFLabel efLabel1;
        private EF.EFTextBox q_voucher_no_from;
        private EF.EFTextBox q_voucher_no_to;
        private EF.EFTextBox efCOMPANY_NAME;
        private EF.EFLabel efLabel2;
        private EF.EFLabel efLabel7;
        private EF.EFLabel efLabel3;
        private EF.EFNumericUpDown efNUD_ACCOUNT_YEAR;
        private EF.EFComboBox efCB_ACCOUNT_MON_FROM;
        private EF.EFComboBox efCB_ACCOUNT_MON_TO;
        private EF.EFLabel efLabel13;
        private EF.EFComboBox efq_voucher_type_code;
        private EF.EFGroupBox efGroupBox2;
        private EF.EFComboBox efComboBox1;
        private EF.EFLabel efLabel8;
        private EF.EFDateTimePicker efDateTimePicker2;
        private EF.EFLabel efLabel10;
        private EF.EFDateTimePicker efDateTimePicker1;
        private EF.EFLabel efLabel9;
        private EF.EFLabel efLabel11;
        private EF.EFTextBox efTextBox1;
        /// <summary>
        /// Rebuilt on every F4 as five strings (company, year plus from-month, voucher number from,
        /// voucher number to, voucher type) and handed to FormACAAP60 as its parms.
        /// </summary>
        public string[] sss;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAI08));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efLabel11 = new EF.EFLabel();
            this.efTextBox1 = new EF.EFTextBox();
            this.efDateTimePicker2 = new EF.EFDateTimePicker();
            this.efLabel10 = new EF.EFLabel();
            this.efDateTimePicker1 = new EF.EFDateTimePicker();
            this.efLabel9 = new EF.EFLabel();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel8 = new EF.EFLabel();
            this.efq_voucher_type_code = new EF.EFComboBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.efLabel7 = new EF.EFLabel();
            this.efLabel3 = new EF.EFLabel();
            this.efNUD_ACCOUNT_YEAR = new EF.EFNumericUpDown(this.components);
            this.efCB_ACCOUNT_MON_FROM = new EF.EFComboBox(this.components);
            this.efCB_ACCOUNT_MON_TO = new EF.EFComboBox(this.components);
            this.efLabel13 = new EF.EFLabel();
            this.efLabel6 = new EF.EFLabel();
            this.efLabel4 = new EF.EFLabel();
            this.efLabel1 = new EF.EFLabel();
            this.efCOMPANY_CODE = new EF.EFComboBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.q_voucher_no_from = new EF.EFTextBox();
            this.q_voucher_no_to = new EF.EFTextBox();
            this.efCOMPANY_NAME = new EF.EFTextBox();
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efNUD_ACCOUNT_YEAR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.efGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efLabel11);
            this.efGroupBox1.Controls.Add(this.efTextBox1);
            this.efGroupBox1.Controls.Add(this.efDateTimePicker2);
            this.efGroupBox1.Controls.Add(this.efLabel10);
            this.efGroupBox1.Controls.Add(this.efDateTimePicker1);
            this.efGroupBox1.Controls.Add(this.efLabel9);
            this.efGroupBox1.Controls.Add(this.efComboBox1);
            this.efGroupBox1.Controls.Add(this.efLabel8);
            this.efGroupBox1.Controls.Add(this.efq_voucher_type_code);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efLabel7);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efNUD_ACCOUNT_YEAR);
            this.efGroupBox1.Controls.Add(this.efCB_ACCOUNT_MON_FROM);
            this.efGroupBox1.Controls.Add(this.efCB_ACCOUNT_MON_TO);
            this.efGroupBox1.Controls.Add(this.efLabel13);
            this.efGroupBox1.Controls.Add(this.efLabel6);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CODE);
            this.efGroupBox1.Controls.Add(this.efLabel5);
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
            // efLabel11
            // 
            this.efLabel11.AutoSize = true;
            this.efLabel11.BackColor = System.Drawing.Color.Transparent;
            this.efLabel11.Location = new System.Drawing.Point(750, 35);
            this.efLabel11.Name = "efLabel11";
            this.efLabel11.Size = new System.Drawing.Size(89, 12);
            this.efLabel11.TabIndex = 50;
            this.efLabel11.Text = "凭证录入人工号";
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(845, 29);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(100, 21);
            this.efTextBox1.TabIndex = 49;
            // 
            // efDateTimePicker2
            // 
            this.efDateTimePicker2.Location = new System.Drawing.Point(845, 64);
            this.efDateTimePicker2.Name = "efDateTimePicker2";
            this.efDateTimePicker2.Size = new System.Drawing.Size(119, 21);
            this.efDateTimePicker2.TabIndex = 48;
            // 
            // efLabel10
            // 
            this.efLabel10.BackColor = System.Drawing.Color.Transparent;
            this.efLabel10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel10.Location = new System.Drawing.Point(824, 64);
            this.efLabel10.Name = "efLabel10";
            this.efLabel10.Size = new System.Drawing.Size(15, 24);
            this.efLabel10.TabIndex = 47;
            this.efLabel10.Text = "-";
            this.efLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efDateTimePicker1
            // 
            this.efDateTimePicker1.Location = new System.Drawing.Point(702, 66);
            this.efDateTimePicker1.Name = "efDateTimePicker1";
            this.efDateTimePicker1.Size = new System.Drawing.Size(116, 21);
            this.efDateTimePicker1.TabIndex = 46;
            // 
            // efLabel9
            // 
            this.efLabel9.AutoSize = true;
            this.efLabel9.BackColor = System.Drawing.Color.Transparent;
            this.efLabel9.Location = new System.Drawing.Point(643, 72);
            this.efLabel9.Name = "efLabel9";
            this.efLabel9.Size = new System.Drawing.Size(53, 12);
            this.efLabel9.TabIndex = 45;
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
            "SBXT－固资",
            "ACAZ- 人工往来"});
            this.efComboBox1.Location = new System.Drawing.Point(593, 28);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(114, 20);
            this.efComboBox1.TabIndex = 44;
            // 
            // efLabel8
            // 
            this.efLabel8.AutoSize = true;
            this.efLabel8.BackColor = System.Drawing.Color.Transparent;
            this.efLabel8.Location = new System.Drawing.Point(533, 32);
            this.efLabel8.Name = "efLabel8";
            this.efLabel8.Size = new System.Drawing.Size(41, 12);
            this.efLabel8.TabIndex = 43;
            this.efLabel8.Text = "系统别";
            // 
            // efq_voucher_type_code
            // 
            this.efq_voucher_type_code.EFCname = "";
            this.efq_voucher_type_code.EFDropDown = true;
            this.efq_voucher_type_code.FormattingEnabled = true;
            this.efq_voucher_type_code.Location = new System.Drawing.Point(426, 29);
            this.efq_voucher_type_code.Name = "efq_voucher_type_code";
            this.efq_voucher_type_code.Size = new System.Drawing.Size(77, 20);
            this.efq_voucher_type_code.TabIndex = 42;
            this.efq_voucher_type_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efq_voucher_type_code_EFDropDownEvent);
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel2.Location = new System.Drawing.Point(294, 66);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(30, 24);
            this.efLabel2.TabIndex = 41;
            this.efLabel2.Text = "月";
            this.efLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // efLabel7
            // 
            this.efLabel7.BackColor = System.Drawing.Color.Transparent;
            this.efLabel7.Location = new System.Drawing.Point(209, 71);
            this.efLabel7.Name = "efLabel7";
            this.efLabel7.Size = new System.Drawing.Size(18, 23);
            this.efLabel7.TabIndex = 40;
            this.efLabel7.Text = "--";
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(133, 71);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(23, 23);
            this.efLabel3.TabIndex = 39;
            this.efLabel3.Text = "年";
            // 
            // efNUD_ACCOUNT_YEAR
            // 
            this.efNUD_ACCOUNT_YEAR.Location = new System.Drawing.Point(77, 68);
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
            this.efCB_ACCOUNT_MON_FROM.Location = new System.Drawing.Point(158, 68);
            this.efCB_ACCOUNT_MON_FROM.Name = "efCB_ACCOUNT_MON_FROM";
            this.efCB_ACCOUNT_MON_FROM.Size = new System.Drawing.Size(47, 20);
            this.efCB_ACCOUNT_MON_FROM.TabIndex = 36;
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
            this.efCB_ACCOUNT_MON_TO.Location = new System.Drawing.Point(233, 68);
            this.efCB_ACCOUNT_MON_TO.Name = "efCB_ACCOUNT_MON_TO";
            this.efCB_ACCOUNT_MON_TO.Size = new System.Drawing.Size(49, 20);
            this.efCB_ACCOUNT_MON_TO.TabIndex = 37;
            // 
            // efLabel13
            // 
            this.efLabel13.BackColor = System.Drawing.Color.Transparent;
            this.efLabel13.Location = new System.Drawing.Point(21, 71);
            this.efLabel13.Name = "efLabel13";
            this.efLabel13.Size = new System.Drawing.Size(54, 23);
            this.efLabel13.TabIndex = 38;
            this.efLabel13.Text = "会计期";
            // 
            // efLabel6
            // 
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel6.Location = new System.Drawing.Point(505, 66);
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
            this.efLabel4.Location = new System.Drawing.Point(319, 64);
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
            this.efLabel1.Location = new System.Drawing.Point(330, 26);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(86, 24);
            this.efLabel1.TabIndex = 12;
            this.efLabel1.Text = "凭证分类";
            this.efLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efCOMPANY_CODE
            // 
            this.efCOMPANY_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCOMPANY_CODE.EFCname = "";
            this.efCOMPANY_CODE.EFDropDown = true;
            this.efCOMPANY_CODE.FormattingEnabled = true;
            this.efCOMPANY_CODE.Location = new System.Drawing.Point(77, 26);
            this.efCOMPANY_CODE.Name = "efCOMPANY_CODE";
            this.efCOMPANY_CODE.Size = new System.Drawing.Size(56, 20);
            this.efCOMPANY_CODE.TabIndex = 11;
            this.efCOMPANY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.cob_company_code_EFDropDownEvent);
            // 
            // efLabel5
            // 
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel5.Location = new System.Drawing.Point(32, 28);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(39, 24);
            this.efLabel5.TabIndex = 10;
            this.efLabel5.Text = "帐套";
            // 
            // q_voucher_no_from
            // 
            this.q_voucher_no_from.EFEname = null;
            this.q_voucher_no_from.EFLeaveExpression = ".*";
            this.q_voucher_no_from.EFLen = 7;
            this.q_voucher_no_from.Location = new System.Drawing.Point(426, 68);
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
            this.q_voucher_no_to.Location = new System.Drawing.Point(535, 67);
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
            this.efCOMPANY_NAME.EFLen = 30;
            this.efCOMPANY_NAME.Enabled = false;
            this.efCOMPANY_NAME.Location = new System.Drawing.Point(137, 26);
            this.efCOMPANY_NAME.MaxLength = 30;
            this.efCOMPANY_NAME.Name = "efCOMPANY_NAME";
            this.efCOMPANY_NAME.ReadOnly = true;
            this.efCOMPANY_NAME.Size = new System.Drawing.Size(187, 21);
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
            this.efGrid1.EFCols = 12;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 11;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(23, 29);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(952, 390);
            this.efGrid1.SubtotalPosition = C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData;
            this.efGrid1.TabIndex = 15;
            this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.Location = new System.Drawing.Point(12, 160);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(992, 439);
            this.efGroupBox2.TabIndex = 16;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "结果显示区";
            // 
            // FormACAAI08
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAI08";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI08_EF_DO_F5);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP12_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAP12_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP12_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efNUD_ACCOUNT_YEAR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.efGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private System.ComponentModel.IContainer components = null;
        public FormACAAI08()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            this.InitializeComponent();
            // Cuts the grid from the designer's two rows to one, so it starts with no result rows
            // until a query fills it.
            efGrid1.Rows.Count = 1;
            // With EFUserCols at 11, columns 2 through 11 become read-only, while columns 0 and 1
            // keep their editing setting.
            for (int i = 2; i <= this.efGrid1.EFUserCols; i++) this.efGrid1.Cols[i].AllowEditing = false;  //唯一的一个可编辑
        }
        //SQL字符串常量转义
        private static string p_sql_str(object value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil; a null object becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }
        //查询
        private void p_query()
        {
            EI.EIInfo inArgs = new EI.EIInfo();
            this.Cursor = Cursors.WaitCursor;

            string v_ym1 = "";
            string v_ym2 = "";
            // A period is the year followed by the two-digit month text, for example 2024 and "03"
            // give "202403"; both ends use the same year, so the range stays within one year.
            v_ym1 = efNUD_ACCOUNT_YEAR.Value.ToString() + efCB_ACCOUNT_MON_FROM.Text;
            v_ym2 = efNUD_ACCOUNT_YEAR.Value.ToString() + efCB_ACCOUNT_MON_TO.Text;
            // Column numbers 1 to 10 name the service fields, and every value goes into row 1.
            inArgs.SetColName(1, "company_code");
            inArgs.SetColVal(1, "company_code", efCOMPANY_CODE.Text.Trim());
            inArgs.SetColName(2, "account_perd_from");
            inArgs.SetColVal(1, "account_perd_from", v_ym1);
            inArgs.SetColName(3, "account_perd_to");
            inArgs.SetColVal(1, "account_perd_to", v_ym2);
            inArgs.SetColName(4, "voucher_type_code");
            inArgs.SetColVal(1, "voucher_type_code", efq_voucher_type_code.Text.Trim());
            inArgs.SetColName(5, "voucher_no_from");
            inArgs.SetColVal(1, "voucher_no_from", q_voucher_no_from.Text.Trim());
            inArgs.SetColName(6, "voucher_no_to");
            inArgs.SetColVal(1, "voucher_no_to", q_voucher_no_to.Text.Trim());
            // A single space is sent when no system is chosen; otherwise the first four characters
            // are kept, so "ACAA－总帐" sends "ACAA".
            string v_system_id = " ";
            if (efComboBox1.Text.Trim() != "")
            {
                v_system_id = efComboBox1.Text.Trim().Substring(0, 4);
            }
            inArgs.SetColName(7, "system_id");
            inArgs.SetColVal(1, "system_id", v_system_id);
            inArgs.SetColName(8, "voucher_date_from");
            // Dates go to the service as yyyyMMdd text, for example 20240315.
            inArgs.SetColVal(1, "voucher_date_from", this.efDateTimePicker1.Value.ToString("yyyyMMdd"));
            inArgs.SetColName(9, "voucher_date_to");
            inArgs.SetColVal(1, "voucher_date_to", this.efDateTimePicker2.Value.ToString("yyyyMMdd"));
            inArgs.SetColName(10, "create_by");
            inArgs.SetColVal(1, "create_by", this.efTextBox1.Text);
            // The call blocks until the service answers, which is why the wait cursor is reset
            // only after the result is handled.
            EI.EIInfo outArgs = EI.EITuxedo.CallService("acaai08_inq", inArgs);
            // A sqlcode of 0 counts as success, and the row count shown comes from the first
            // returned block.
            if (outArgs.sys_info.sqlcode == 0)
            {
                outArgs.GetBlockVal(efGrid1);
                EFMsgInfo = "查到 " + outArgs.blk_info[0].row + " 条记录!";
                // Enables button index 1 once results exist.
                ef_args.buttonNow = 1;
                ef_args.b_info[ef_args.buttonNow].Status = EF.EFButtonKeysStatus.EF_ENABLE;   //这样才能按F5选中记录
            }
            else
            {
                EFMsgInfo = "查询失败!" + outArgs.sys_info.msg;
            }
            this.Cursor = Cursors.Default;
        }
        //按钮处理，按F2显示
        private void FormACAAP12_EF_DO_F2(object sender, EF.EF_Args e)
        {
            // Without a company the query would run on an empty company code, so F2 stops here.
            if (efCOMPANY_CODE.Text.Trim() == "")
            {
                EFMsgInfo = "请选择帐套!";
                return;
            }
            p_query();
        }
        //按钮处理，按F5选择一条记录并打开ACAAI07窗体
        private void FormACAAI08_EF_DO_F5(object sender, EF.EF_Args e)
        {
            // More than one choice is refused; with zero or one choice the row at RowSel is used.
            if (efGrid1.EFChoiceCount > 1)
            {
                EFMsgInfo = "只能选择一条记录,请修正!";
                return;
            }
            string v_company = efCOMPANY_CODE.Text.Trim();
            string v_company_name = efCOMPANY_NAME.Text.Trim();
            string v_account_perd = efGrid1.GetDataDisplay(efGrid1.RowSel, ("account_perd"));
            string v_voucher_no = efGrid1.GetDataDisplay(efGrid1.RowSel, ("voucher_no"));
            string v_voucher_date = efGrid1.GetDataDisplay(efGrid1.RowSel, ("voucher_date"));
            // ACAI07 receives company, period, voucher number, voucher date and company name in
            // this order.
            string[] parms = { v_company, v_account_perd, v_voucher_no, v_voucher_date, v_company_name };
            EFCallForm("ACAAI07", parms);
        }
        //按钮处理，按F4打开凭证汇总窗体
        private void FormACAAP12_EF_DO_F4(object sender, EF.EF_Args e)
        {
            if (efq_voucher_type_code.Text.Trim() == "")
            {
                EFMsgInfo = "请选择凭证分类";
                return;
            }
            // F4 needs both ends of the voucher number range, not just one.
            if (!(q_voucher_no_from.Text.Trim() != "" && q_voucher_no_to.Text.Trim() != ""))
            {
                EFMsgInfo = "请填写凭证号码范围";
                return;
            }

            try
            {
                // The message only warns: the form still opens, and sss[1] carries just the
                // from-month period.
                if (efCB_ACCOUNT_MON_FROM.Text.ToString() != efCB_ACCOUNT_MON_TO.Text.ToString())
                    MessageBox.Show("凭证汇总功能不允许跨会计期~~");
               
                sss = new string[5];
                sss[0] = efCOMPANY_CODE.Text;
                sss[1] =efNUD_ACCOUNT_YEAR.Value.ToString() + efCB_ACCOUNT_MON_FROM.Text;
                sss[2] = q_voucher_no_from.Text.Trim();
                sss[3] =q_voucher_no_to.Text.Trim();
                sss[4] =efq_voucher_type_code.Text.Trim();
                
                // Any exception while building the parameters or showing the form ends up in the
                // message box below.
                FormACAAP60 form = new FormACAAP60();
                form.parms = sss;
                form.Show();

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        
        }
        //客户端的onLoad事件，对应于PB的activate和open事件
        private void FormACAAP12_Load(object sender, System.EventArgs e)
        {
            EI.EIInfo inArgs = new EI.EIInfo();
            // Only companies linked to the current user in tacaamk are offered, and the user id is
            // escaped before it goes into the SQL.
            string v_sql = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + p_sql_str(inArgs.sys_info.userid) + "') order by company_code ";
            Class1_sm.初始默认值(v_sql, efCOMPANY_CODE, efCOMPANY_NAME, sender);
            string v_sql2 = "select distinct vchr_status as 凭证状态,vchr_status_desc as 凭证状态说明 from tacaaml ";
            // Loads status codes and descriptions as the lookup for the grid's vchr_status column.
            Class1_sm.acdynsql_Hashtable(v_sql2, efGrid1, "vchr_status");
            efNUD_ACCOUNT_YEAR.Value = DateTime.Today.Year;
            // Month index is month minus one, so January selects item 0, "01", and both months
            // start equal.
            efCB_ACCOUNT_MON_FROM.SelectedIndex = DateTime.Today.Month-1;
            efCB_ACCOUNT_MON_TO.SelectedIndex = DateTime.Today.Month - 1;   
        }
        //定义下拉子窗体，帐套代码下拉框按键事件，list_choice
        private void cob_company_code_EFDropDownEvent(object sender, System.EventArgs e)
        {
            EI.EIInfo inArgs = new EI.EIInfo();
            // Same user-restricted company query as Load, here run when the dropdown opens.
            string v_sql = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + p_sql_str(inArgs.sys_info.userid) + "') order by company_code ";
            Class1_sm.下拉列表(v_sql, efCOMPANY_CODE, efCOMPANY_NAME, sender);
        }
        private void efGrid1_Click(object sender, System.EventArgs e)
        {

        }
        private void efq_voucher_type_code_EFDropDownEvent(object sender, System.EventArgs e)
        {
            string v_company = efCOMPANY_CODE.Text.Trim();
            // Voucher types are filtered by the company chosen at the moment the dropdown opens;
            // with no company the filter compares against an empty code.
            string v_sql = "select distinct voucher_type_code as 凭证类别,voucher_type_desc as 中文描述 from  tacaam9 where COMPANY_CODE = '" + p_sql_str(v_company) + "' order by voucher_type_code";
            Class1_sm.下拉列表(v_sql, efq_voucher_type_code);
        }




    }
}
