/*
 * Runs a ledger detail query: it gathers an account set, year, month range, account code and
 * reference code, sends them to the "acaai06_inq" service, and fills efGrid1 with the returned
 * rows. If the form is opened by another form, EF_START_FORM_BY_EF fills the criteria from the
 * shared EF_Args slots and queries at once. In that case it sets flag_start, so a later Load skips
 * its defaults. F2 runs the query, F3 opens ACAAI07 for the selected row, and F4 packs the
 * criteria and every grid row into EF_Args.common_object_1 before opening ACAARR. The two
 * double-click popups also exchange values through static EF_Args slots, so their order matters:
 * the account popup fills efTextBox4 and efTextBox5, which the reference-code popup then reads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using EI;
using EF;

namespace AC
{
    /// <summary>
    /// Inherits EFForm, which supplies the F2/F3/F4 button events, EFMsgInfo for status messages
    /// and EFCallForm for opening other forms.
    /// </summary>
    public class FormACAAI06 : EFForm
    {
        private EFLabel efLabel2;
        private EFGrid efGrid1;
        private EFGroupBox efGroupBox1;
        private EFGroupBox efGroupBox2;
        private EFLabel efLabel3;
        private EFComboBox efCOMPANY_CODE_Q;
        private EFLabel efLabel4;
        private EFTextBox efTB_ACCOUNT_TITLE_CODE;
        private EFComboBox efCB_ACCOUNT_MON_TO;
        private EFComboBox efCB_ACCOUNT_MON_FROM;
        private EFCheckBox efCB_POSTING_FLAG;
        private EFNumericUpDown efNUD_ACCOUNT_YEAR;
        private EFLabel efLabel5;

        /// <summary>
        /// Set to 1 only by FormACAAI06_EF_START_FORM_BY_EF; FormACAAI06_Load fills its defaults
        /// only while this is still 0.
        /// </summary>
        int flag_start = 0;
        /// <summary>
        /// Sent to the service as mohu_flag; query() recomputes it from efCheckBox3 on every run.
        /// </summary>
        int mohu_flag = 0;
		/// <summary>
		/// Maps the debit_credit codes "1", "2", "3" and a single space to the debit, credit and
		/// balanced labels shown in the grid.
		/// </summary>
		private Hashtable ht_debit_credit;

     
        public FormACAAI06()
        {
            InitializeComponent();
			// Must run after InitializeComponent, because efGrid1 and its columns are only created
			// there.
			ht_debit_credit = new Hashtable();
			ht_debit_credit.Add("1" , "借");
			ht_debit_credit.Add("2" , "贷");
			ht_debit_credit.Add("3" , "平");
			ht_debit_credit.Add(" " , " ");
			
			// The grid cells keep the service's code while showing the mapped label; F4 reads this
			// column with GetDataDisplay rather than GetData.
			efGrid1.Cols["debit_credit"].DataMap = ht_debit_credit;

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is released here; the form's controls are
            // disposed by the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private EFCheckBox efCheckBox2;
        private EFTextBox efCOMPANY_CNAME;
        /// <summary>
        /// Quantity switch: shows or hides debit_qty, qty and credit_qty. Opening from another form
        /// checks it when slot 8 is "1" or "2".
        /// </summary>
        private EFCheckBox efCheckBox1;
        private EFLabel efLabel7;
        private EFLabel efLabel6;
        /// <summary>
        /// efTextBox1 shows the account name from the account popup; efTextBox2 and efTextBox3 hold
        /// the reference code and its description, and both are sent to the query and the report.
        /// </summary>
        private EFTextBox efTextBox3;
        private EFTextBox efTextBox2;
        private EFTextBox efTextBox1;
        /// <summary>
        /// efTextBox4 and efTextBox5 keep items 4 and 5 of the account popup result, which become
        /// slots 8 and 9 for the reference-code popup.
        /// </summary>
        private EFTextBox efTextBox4;
        private EFTextBox efTextBox5;
        private EFLabel efLabel1;
        private EFLabel efLabel8;
        /// <summary>
        /// When checked, query() sends mohu_flag 1, otherwise 0.
        /// </summary>
        private EFCheckBox efCheckBox3;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAI06));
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
            this.efLabel2.Text = "参  号";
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
            this.efCheckBox3.Location = new System.Drawing.Point(914, 31);
            this.efCheckBox3.Name = "efCheckBox3";
            this.efCheckBox3.Size = new System.Drawing.Size(72, 16);
            this.efCheckBox3.TabIndex = 42;
            this.efCheckBox3.Text = "参号模糊";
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
            this.efCheckBox1.Location = new System.Drawing.Point(915, 58);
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
            this.efCheckBox2.Location = new System.Drawing.Point(823, 59);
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
            this.efCB_POSTING_FLAG.Location = new System.Drawing.Point(823, 28);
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
            "MG"});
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
            // FormACAAI06
            // 
            this.ClientSize = new System.Drawing.Size(1016, 715);
            this.Controls.Add(this.efGrid1);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAI06";
            this.Text = "ACAAI6(明细帐查询2)";
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI06_EF_DO_F3);
            this.EF_START_FORM_BY_EF += new EF.EFForm.EFFormEvent(this.FormACAAI06_EF_START_FORM_BY_EF);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI06_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAI06_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI06_EF_DO_F2);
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

        /// <summary>
        /// Runs only when the form was not first set up by FormACAAI06_EF_START_FORM_BY_EF.
        /// </summary>
        private void FormACAAI06_Load(object sender, System.EventArgs e)
        {
            if (flag_start == 0)
            {
                // Single quotes in the user id are doubled before it is placed in the SQL literal,
                // and a null id becomes an empty string.
                string emid = new EIInfo().sys_info.userid ;
                string sqlstr = "select company_code as 帐套, company_cname as 帐套名称 "
                                     + "from tacaam1 "
                                     + "where company_code in "
                                     + "( select company_code from tacaamk where user_id = '" + (emid ?? "").Replace("'", "''") + "') "
                                     + "order by company_code";
                // Class1_sm gets the SQL together with the code combo box and the name text box it
                // should fill.
                Class1_sm.初始默认值(sqlstr, efCOMPANY_CODE_Q, efCOMPANY_CNAME, sender);

                this.efNUD_ACCOUNT_YEAR.Value = System.DateTime.Today.Year;
                // The month items are "01" to "12", so index Month - 1 selects the current month;
                // for example, March gives index 2, which is "03".
                this.efCB_ACCOUNT_MON_FROM.SelectedIndex = System.DateTime.Today.Month - 1;
                this.efCB_ACCOUNT_MON_TO.SelectedIndex = System.DateTime.Today.Month - 1;
                this.efCB_POSTING_FLAG.Checked = false;
            }
        }

        private void FormACAAI06_EF_DO_F2(object sender, EF_Args e)
        {
               query();
        }

        private void query()
        {
            // Resets the grid to its header row only, so a failed or empty query leaves no stale
            // rows; each returned row adds one back.
            efGrid1.EFRows = 1;

            string p01 = "";
            string p02 = "";
            string p03 = "";
            string p04 = "";
            string p05 = "";
            int p06 = 0;
            int i = 0;
            string dateString;

            dateString = this.efNUD_ACCOUNT_YEAR.Value.ToString();
            // Shows a message and sends nothing unless the year is between 1900 and 9999.
            if (! (dateString != "" 
                    && int.Parse(dateString) >= 1900 
                    && int.Parse(dateString) <= 9999))
            {
                EFMsgInfo = "查询前请输入正确的会计范围！";
                return;
            }

            p01 = efCOMPANY_CODE_Q.Text;
            // A period is the year followed by the two-digit month text; for example, 2024 with
            // "03" gives "202403".
            p02 = this.efNUD_ACCOUNT_YEAR.Value.ToString() + this.efCB_ACCOUNT_MON_FROM.Text;
            p03 = this.efNUD_ACCOUNT_YEAR.Value.ToString() + this.efCB_ACCOUNT_MON_TO.Text;
            p04 = this.efTB_ACCOUNT_TITLE_CODE.Text.Trim();
            p05 = this.efTextBox2.Text.Trim();
            // An account code must be empty or 4, 7 or 10 characters long; for example, "12345" is
            // rejected before any call.
            if (!(p04 == "" || p04.Length == 4 ||  p04.Length == 7 || p04.Length == 10))
            {
                EFMsgInfo = "科目代码的长度为4位、7位、10位！";
                return;
            }
            // query_flag is picked from three inputs: posting box unchecked with account and
            // reference gives 1, unchecked with account only gives 2, checked with account and
            // reference gives 3, checked with account only gives 4; with no account it is 5 if
            // checked and 7 if not, whatever the reference. Every combination gets a value.
            if (!efCB_POSTING_FLAG.Checked && !efTB_ACCOUNT_TITLE_CODE.Text.Trim().Equals("") &&
                !efTextBox2.Text.Trim().Equals("")) p06 = 1;
            else if (!efCB_POSTING_FLAG.Checked && !efTB_ACCOUNT_TITLE_CODE.Text.Trim().Equals("") == true &&
                efTextBox2.Text.Trim().Equals(""))  p06 = 2;
            else if (efCB_POSTING_FLAG.Checked && !efTB_ACCOUNT_TITLE_CODE.Text.Trim().Equals("") == true &&
                !efTextBox2.Text.Trim().Equals("")) p06 = 3;
            else if (efCB_POSTING_FLAG.Checked && !efTB_ACCOUNT_TITLE_CODE.Text.Trim().Equals("") == true &&
                efTextBox2.Text.Trim().Equals("")) p06 = 4;
            else if (efCB_POSTING_FLAG.Checked && efTB_ACCOUNT_TITLE_CODE.Text.Trim().Equals("") == true) p06 = 5;
            else if (!efCB_POSTING_FLAG.Checked && efTB_ACCOUNT_TITLE_CODE.Text.Trim().Equals("") == true) p06 = 7;
            if (efCheckBox3.Checked) mohu_flag = 1;
            else mohu_flag = 0;
            EIInfo tota_args = new EIInfo();
            EIInfo retu_args;
            // Each parameter is named as column n and given its value in row 1, so the request is
            // a single row of seven columns.
            tota_args.SetColName(1, "company_code");
            tota_args.SetColVal(1, "company_code", p01);
            tota_args.SetColName(2, "account_perd_from");
            tota_args.SetColVal(1, "account_perd_from", p02);
            tota_args.SetColName(3, "account_perd_to");
            tota_args.SetColVal(1, "account_perd_to", p03);
            tota_args.SetColName(4, "account_title_code");
            tota_args.SetColVal(1, "account_title_code", p04);
            tota_args.SetColName(5, "ref_code");
            tota_args.SetColVal(1, "ref_code", p05);
            tota_args.SetColName(6, "query_flag");
            tota_args.SetColVal(1, "query_flag", p06);
            tota_args.SetColName(7, "mohu_flag");
            tota_args.SetColVal(1, "mohu_flag", mohu_flag);
            retu_args = EITuxedo.CallService("acaai06_inq", tota_args);


            // A nonzero flag shows the service's message and leaves the grid as it was reset at
            // the start.
            if (retu_args.sys_info.flag != 0) EFMsgInfo = retu_args.sys_info.msg;
            else
            {
                // Drawing stays off while rows are added and is turned back on after the count
                // message.
                efGrid1.Redraw = false;
                // Grid row i is filled from returned row i, and the count comes from block 0 of
                // the reply.
                for (i = 1; i <= retu_args.blk_info[0].Row; i++)
                {

                    {
                        efGrid1.EFRows = efGrid1.EFRows + 1;
                        efGrid1[ i, "company_code"] = retu_args.GetColVal(i, "company_code");
                        efGrid1[ i, "account_perd"] = retu_args.GetColVal(i, "account_perd");
                        // An 8-character date is split into month and day; for example, "20240315"
                        // gives "03" and "15". A 6-character value such as "202403" gives month
                        // "03" and a blank day, and other lengths leave both cells empty.
                        dateString = retu_args.GetColVal(i, "voucher_date").Trim();
                        if (dateString.Length == 8)
                        {
                            efGrid1[ i, "voucher_mon"] = dateString.ToString().Trim().Substring(4, 2);
                            efGrid1[ i, "voucher_date"] = dateString.ToString().Trim().Substring(6, 2);
                        }
                        if (dateString.Length == 6)
                        {
                            efGrid1[ i, "voucher_mon"] = dateString.ToString().Trim().Substring(4, 2);
                            efGrid1[ i, "voucher_date"] = " ";
                        }
                        efGrid1[ i, "voucher_no"] = retu_args.GetColVal(i, "voucher_no");
                        efGrid1[ i, "add_desc"] = retu_args.GetColVal(i, "add_desc");
                        // A value whose text is exactly "0" is not written, so zero amounts,
                        // quantities and balances show as empty cells. F4's nvl turns empty cells
                        // back into 0.
                        if (retu_args.GetColVal(i, "debit_amt") != "0")
                            efGrid1[ i, "debit_amt"] = retu_args.GetColVal(i, "debit_amt");

                        if (retu_args.GetColVal(i, "credit_amt") != "0")
                             efGrid1[ i, "credit_amt"] = retu_args.GetColVal(i, "credit_amt");

                         if (retu_args.GetColVal(i, "debit_qty") != "0")
                              efGrid1[ i, "debit_qty"] = retu_args.GetColVal(i, "debit_qty");

                         if (retu_args.GetColVal(i, "credit_qty") != "0")
                            efGrid1[ i, "credit_qty"] = retu_args.GetColVal(i, "credit_qty");

                         if (retu_args.GetColVal(i, "debit_amt_foreign") != "0")
                            efGrid1[ i, "debit_amt_foreign"] = retu_args.GetColVal(i, "debit_amt_foreign");

                         if (retu_args.GetColVal(i, "credit_amt_foreign") != "0")
                            efGrid1[ i, "credit_amt_foreign"] = retu_args.GetColVal(i, "credit_amt_foreign");

                        // Stores the raw code; ht_debit_credit supplies the label shown.
                        efGrid1[ i, "debit_credit"] = retu_args.GetColVal(i, "debit_credit");

                         if (retu_args.GetColVal(i, "balance") != "0")
                            efGrid1[ i, "balance"] = retu_args.GetColVal(i, "balance");

                    }

                }

                // The total row count is read from row 1 of block 2 of the reply, not from the
                // loop.
                if (int.Parse(retu_args.GetColVal(2, 1, "fetchRowCount").ToString()) == 0) EFMsgInfo = "没有查询到明细记录！";
                else EFMsgInfo = "共查询到" + retu_args.GetColVal(2, 1, "fetchRowCount").ToString() + "条明细记录！";
                efGrid1.Redraw = true;
            }
        }

        /// <summary>
        /// Opens ACAAI07 with the account set, the selected row's period and voucher number, a
        /// blank, and the account set name.
        /// </summary>
        private void FormACAAI06_EF_DO_F3(object sender, EF_Args e)
        {
            String [] result1;
            String[] argument1 = new String[5];
            argument1[0] = efCOMPANY_CODE_Q.Text.Trim();
            argument1[1] = efGrid1.GetDataDisplay(efGrid1.RowSel, "account_perd");
            argument1[2] = efGrid1.GetDataDisplay(efGrid1.RowSel, "voucher_no");
            argument1[3] = " ";
            argument1[4] = efCOMPANY_CNAME.Text;
            result1 = argument1;

            EFCallForm("ACAAI07", result1);
        }

        private void efTB_ACCOUNT_TITLE_CODE_DoubleClick(object sender, System.EventArgs e)
        {
            String[] result1;
            FormACAAPOPX form4 = new FormACAAPOPX();
            // Slots 6 and 7 hold the account set and the code typed so far while the dialog is
            // open.
            EF_Args.common_parameter_6 = " ";
            EF_Args.common_parameter_6 = this.efCOMPANY_CODE_Q.Text.ToString();
            EF_Args.common_parameter_7 = " ";
            EF_Args.common_parameter_7 = this.efTB_ACCOUNT_TITLE_CODE.Text.ToString();
          
            form4.ShowDialog();
            result1 = form4.Get_result();

            // The account popup returns the code, its name, and the reference type and its text
            // (items 4 and 5), kept in efTextBox4 and efTextBox5 for the reference-code popup.
            this.efTB_ACCOUNT_TITLE_CODE.Text = result1[0];
            // Result items 0 and 1 are the account code and its name.
            this.efTextBox1.Text = result1[1];
            this.efTextBox4.Text = result1[4];
            this.efTextBox5.Text = result1[5];
        }

        /// <summary>
        /// Shows the two foreign-amount columns only while checked; F4 also passes "N" to the
        /// report when this is checked and "Y" when it is not.
        /// </summary>
        private void efCheckBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.efCheckBox2.Checked)
            {
                efGrid1.Cols["debit_amt_foreign"].Visible = false;
                efGrid1.Cols["credit_amt_foreign"].Visible = false;
                efGrid1.Focus();
            }
            else
            {
                efGrid1.Cols["debit_amt_foreign"].Visible = true;
                efGrid1.Cols["credit_amt_foreign"].Visible = true;
                efGrid1.Focus();
            }
        }

        /// <summary>
        /// Uses the same account-set SQL as Load, but takes the user id from EF_Args.formUserId.
        /// </summary>
        private void efCB_COMPANY_CODE_EFDropDownEvent(object sender, System.EventArgs e)
        {
            string ss1 = EF_Args.formUserId.Trim();

            string sqlstr = "select company_code as 帐套, company_cname as 帐套名称 "
                                    + "from tacaam1 "
                                    + "where company_code in "
                                    + "( select company_code from tacaamk where user_id = '" + ss1.Replace("'", "''") + "') "
                                    + "order by company_code";

            Class1_sm.下拉列表(sqlstr, efCOMPANY_CODE_Q, efCOMPANY_CNAME, sender);

        }

        private void efCheckBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.efCheckBox1.Checked)
            {

                efGrid1.Cols["debit_qty"].Visible = false;
                efGrid1.Cols["qty"].Visible = false;
                efGrid1.Cols["credit_qty"].Visible = false;
                efGrid1.Focus();
            }
            else
            {
                efGrid1.Cols["debit_qty"].Visible = true;
                efGrid1.Cols["qty"].Visible = true;
                efGrid1.Cols["credit_qty"].Visible = true;
                efGrid1.Focus();
            }

        }

        /// <summary>
        /// Fills the criteria from slots set by the calling form and then queries. Slot 2 gives the
        /// year from characters 0 to 3 and the start month from characters 4 and 5. Slot 3 gives
        /// only the end month, so both ends use slot 2's year; for example, "202401" and "202406"
        /// select 2024, months 01 to 06.
        /// </summary>
        private void FormACAAI06_EF_START_FORM_BY_EF(object sender, EF_Args i_args)
        {
            // The passed account set becomes the only item in the combo box.
            this.efCOMPANY_CODE_Q.Items.Clear();
            this.efCOMPANY_CODE_Q.Items.Add(EF_Args.common_parameter_1);
            this.efCOMPANY_CODE_Q.Text = EF_Args.common_parameter_1;
            this.efNUD_ACCOUNT_YEAR.Value = int.Parse(EF_Args.common_parameter_2.Substring(0, 4));
            this.efCB_ACCOUNT_MON_FROM.SelectedIndex =
                  short.Parse(EF_Args.common_parameter_2.Substring(4, 2)) - 1;
            this.efCB_ACCOUNT_MON_TO.SelectedIndex =
                  short.Parse(EF_Args.common_parameter_3.Substring(4, 2)) - 1;
            this.efTB_ACCOUNT_TITLE_CODE.Text = EF_Args.common_parameter_4.Trim();
            // A slot 5 value of "1" leaves unposted entries out; any other value includes them.
            if (EF_Args.common_parameter_5 == "1") this.efCB_POSTING_FLAG.Checked = false;
            else this.efCB_POSTING_FLAG.Checked = true;
            this.efTextBox2.Text = EF_Args.common_parameter_6.Trim();
            this.efCOMPANY_CNAME.Text = EF_Args.common_parameter_7;
            if (EF_Args.common_parameter_8 == "1" || EF_Args.common_parameter_8 == "2")
                this.efCheckBox1.Checked = true;

            // query() re-reads efCheckBox3, which is checked on the next line, so mohu_flag is
            // still 1 when the query runs.
            mohu_flag = 1;
            this.efCheckBox3.Checked = true;
            flag_start = 1;
            query();


        }

        private void efTextBox2_DoubleClick(object sender, System.EventArgs e)
        {
            String[] result_ref;
            // This placeholder array is replaced by whatever the popup returns.
            String[] result1 = new String[2];
            result1[0] = " ";
            result1[1] = " ";
            result_ref = result1;

            // The reference-code popup gets the account set and the two values kept from the account
            // popup, in its slots 8 and 9. Its result holds the reference code and its description.
            FormACAAPOPZ form4 = new FormACAAPOPZ();
            EF_Args.common_parameter_6 = " ";
            EF_Args.common_parameter_6 = this.efCOMPANY_CODE_Q.Text.ToString();
            EF_Args.common_parameter_8 = " ";
            EF_Args.common_parameter_8 = this.efTextBox4.Text.ToString();
            EF_Args.common_parameter_9 = " ";
            EF_Args.common_parameter_9 = this.efTextBox5.Text.ToString();
           
            form4.ShowDialog();
            result_ref = form4.Get_result();

            // Result item 0 is the reference code and item 1 is its description.
            this.efTextBox2.Text = result_ref[0];
            this.efTextBox3.Text = result_ref[1];
        }

        /// <summary>
        /// Builds two blocks for the report form: block 1 is a single header row of criteria, and
        /// block 2 has one row per grid data row.
        /// </summary>
        private void FormACAAI06_EF_DO_F4(object sender, EF_Args e)
        {
            EIInfo REPO_ARG1 = new EIInfo();
            REPO_ARG1.SetColName(1, 1, "create_by");
            REPO_ARG1.SetColName(1, 2, "company_code");
            REPO_ARG1.SetColName(1, 3, "account_perd_from");
            REPO_ARG1.SetColName(1, 4, "account_perd_to");
            REPO_ARG1.SetColName(1, 5, "company_code_cname");
            REPO_ARG1.SetColName(1, 6, "account_title_code");
            REPO_ARG1.SetColName(1, 7, "ref_code");
            REPO_ARG1.SetColName(1, 8, "ref_desc");

            REPO_ARG1.SetColVal(1, "create_by", EF_Args.formUserId.Trim());
            REPO_ARG1.SetColVal(1, "company_code", this.efCOMPANY_CODE_Q.Text.ToString());
            REPO_ARG1.SetColVal(1, "account_perd_from", this.efNUD_ACCOUNT_YEAR.Value.ToString() + this.efCB_ACCOUNT_MON_FROM.Text.ToString());
            REPO_ARG1.SetColVal(1, "account_perd_to", this.efNUD_ACCOUNT_YEAR.Value.ToString() + this.efCB_ACCOUNT_MON_TO.Text.ToString());
            REPO_ARG1.SetColVal(1, "company_code_cname", this.efCOMPANY_CNAME.Text.ToString());
            REPO_ARG1.SetColVal(1, "account_title_code", this.efTB_ACCOUNT_TITLE_CODE.Text.ToString());
            REPO_ARG1.SetColVal(1, "ref_code", nvl(this.efTextBox2.Text.ToString() ," "));
            REPO_ARG1.SetColVal(1, "ref_desc", nvl(this.efTextBox3.Text.ToString(),  " "));

            // Rows of the second block are addressed as block 2 from here on.
            REPO_ARG1.AddNewBlock();
            REPO_ARG1.SetColName(2, 1, "voucher_mon");
            REPO_ARG1.SetColName(2, 2, "voucher_date");
            REPO_ARG1.SetColName(2, 3, "voucher_no");
            REPO_ARG1.SetColName(2, 4, "add_desc");
            REPO_ARG1.SetColName(2, 5, "debit_amt");
            REPO_ARG1.SetColName(2, 6, "debit_amt_foreign");
            REPO_ARG1.SetColName(2, 7, "credit_amt");
            REPO_ARG1.SetColName(2, 8, "credit_amt_foreign");
            REPO_ARG1.SetColName(2, 9, "debit_credit");
            REPO_ARG1.SetColName(2, 10, "balance");
            REPO_ARG1.SetColName(2, 11, "balance_foreign");
            REPO_ARG1.SetColName(2, 12, "ref_code");
            REPO_ARG1.SetColName(2, 13, "ref_desc");

            // Grid row ss becomes report row ss, starting after the header row.
            for (int ss = 1; ss <= efGrid1.EFUserRows; ss++)
            {
                REPO_ARG1.SetColVal(2, ss, "voucher_mon", nvl(efGrid1.GetDataDisplay(ss, "voucher_mon") , " "));
                REPO_ARG1.SetColVal(2, ss, "voucher_date", nvl(efGrid1.GetDataDisplay(ss, "voucher_date") , " "));
                REPO_ARG1.SetColVal(2, ss, "voucher_no", nvl(efGrid1.GetData(ss, "voucher_no"), " "));
                REPO_ARG1.SetColVal(2, ss, "add_desc", nvl(efGrid1.GetDataDisplay(ss, "add_desc") , " "));
                REPO_ARG1.SetColVal(2, ss, "debit_amt", nvl(efGrid1.GetData(ss, "debit_amt"), 0));
                REPO_ARG1.SetColVal(2, ss, "debit_amt_foreign", nvl(efGrid1.GetData(ss, "debit_amt_foreign") , 0));
                REPO_ARG1.SetColVal(2, ss, "credit_amt", nvl(efGrid1.GetData(ss, "credit_amt") , 0));
                REPO_ARG1.SetColVal(2, ss, "credit_amt_foreign", nvl(efGrid1.GetData(ss, "credit_amt_foreign") , 0));
                REPO_ARG1.SetColVal(2, ss, "debit_credit", nvl(efGrid1.GetDataDisplay(ss, "debit_credit") , " "));
                REPO_ARG1.SetColVal(2, ss, "balance", nvl(efGrid1.GetData(ss, "balance") , 0));
                REPO_ARG1.SetColVal(2, ss, "balance_foreign", nvl(efGrid1.GetData(ss, "balance_foreign") , 0));
                // A row whose voucher number is a single space gets blank reference fields; every
                // other row gets the reference code and description from the criteria boxes.
                if (efGrid1.GetData(ss, "voucher_no").ToString() == " ")
                {
                    REPO_ARG1.SetColVal(2, ss, "ref_code", " ");
                    REPO_ARG1.SetColVal(2, ss, "ref_desc", " ");
                }
                else
                {
                    REPO_ARG1.SetColVal(2, ss, "ref_code", nvl(this.efTextBox2.Text.ToString(), " "));
                    REPO_ARG1.SetColVal(2, ss, "ref_desc", nvl(this.efTextBox3.Text.ToString(), " "));
                }


            }
            // The report form receives its data through this static slot, so it must be set before
            // EFCallForm.
            EF_Args.common_object_1 = REPO_ARG1;
            if (this.efCheckBox2.Checked)
            {
                EFCallForm("ACAARR", "ACAAI06" , "N");
            }
            else
            {
                EFCallForm("ACAARR", "ACAAI06" , "Y");
            }

        }

        /// <summary>
        /// Returns o1 unless it is null or its text is empty; for example, nvl("", " ") gives " ",
        /// and nvl("12.5", 0) gives "12.5". A single space counts as not empty and is kept.
        /// </summary>
        private object nvl(object o1, object o2)
        {
            if (o1 != null && o1.ToString() != "")
                return o1;
            else
                return o2;
        }
          

    

    }
}
