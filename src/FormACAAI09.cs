/*
 * Shows balances per account title and 户号 (id_code) for a chosen company book and period range,
 * read from the acaai09_inq service in windows of up to 100 rows. F2 fetches every window in a
 * loop, appends each one to the grid and sums the block-two totals into doubleVal, then adds a
 * totals row. F5 goes through query, which replaces the grid with one window and relies on the
 * row_max, row_min and end_flag values left by the previous call. Both paths copy the filter
 * controls into the is_* fields and ii_posting_flag, which F3 later passes to form ACAAI05 for the
 * selected row. F4 copies the grid rows into an EIInfo for form ACAARR. The two double-click
 * pickers fill the account and 户号 boxes, and the account picker also fills hidden boxes that the
 * 户号 picker passes on.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using EF;
using EI;

namespace AC
{
    public class FormACAAI09 : EFForm
    {
        private EFLabel efLabel1;
        private EFLabel efLabel3;
        private EFGroupBox efGroupBox1;
        private EFGrid efGrid1;
        private EFGroupBox efGroupBox2;
        private EFLabel efLabel6;
        private EFComboBox efCB_COMPANY_CODE;
        private EFNumericUpDown efNUpDown_ACCOUNT_YEAR;
        private EFComboBox efCB_ACCOUNT_MON_FROM;
        private EFComboBox efCB_ACCOUNT_MON_TO;
        private EFCheckBox efCB_POSTING_FLAG;
        private EFComboBox efCB_VIEW_FLAG;
        private EFLabel efLabel7;
        private EFTextBox efTB_ID_CODE;
        private EFTextBox efTB_ACCOUNT_TITLE_CODE;
        private EFLabel efLabel8;
        private EFCheckBox efCheckBox2;
        private EFTextBox efCOMPANY_CNAME;
        private EFLabel efLabel4;
        private EFTextBox efACCOUNT_TITLE_CNAME;
        private EFTextBox efTextBox1;
        private EFCheckBox efCheckBox1;
        private EFLabel efLabel5;
        private EFLabel efLabel2;
        private EFTextBox efTextBox3;
        private EFTextBox efTextBox2;

        private System.ComponentModel.IContainer components = null;

        private string is_company_code = "";//账套代码

        /// <summary>
        /// Holds the year followed by the two-digit month text, e.g. 2024 and "03" give "202403".
        /// F2 and query set it, and F3 reads it later.
        /// </summary>
        private string is_account_period_from = "";//会计年份期间

        private string is_account_period_to = "";//会计年份期间

        private string is_id_code_type = "";//客户代码类型

        private string is_id_code_type_desc = "";//客户代码类型

        private string is_id_code = "";//客户代码

        private string is_account_title_code = "";//会计科目

        /// <summary>
        /// 0 when the 包含未记帐 box is unchecked and 1 when checked. F3 sends 1 minus this value, so
        /// the other form receives the inverse.
        /// </summary>
        private int ii_posting_flag = 0;//是否实时显示

        /// <summary>
        /// Upper bound of the row window sent in block 2. After every call it is overwritten with
        /// the value the service returns.
        /// </summary>
        private int row_max = 100;//翻页参数

        /// <summary>
        /// Lower bound of the same window, overwritten from the service reply in the same way as
        /// row_max.
        /// </summary>
        private int row_min = 1;//翻页参数

        /// <summary>
        /// When this is 1, query(2) refuses to page down. It is set by F2 and by any window shorter
        /// than 100 rows, and only the flag 1 path of query resets it to 0.
        /// </summary>
        private int end_flag = 0;//已经到末尾

        /// <summary>
        /// Set on load to SQL text that lists the company books linked to the current user in
        /// tacaamk. The same text is handed to both Class1_sm calls.
        /// </summary>
        private string AA;                   //帐套下拉列表值
        /// <summary>
        /// Grid styles created in the Load handler: cs_zero hides content, cs_n shows three
        /// decimals and cs_amt shows two.
        /// </summary>
        private CellStyle cs_zero, cs_n, cs_amt;

        /// <summary>
        /// Twelve running sums in groups of three (amount, foreign amount, quantity), in the order
        /// start balance, debit, credit, end balance. For example, index 3 is debit_amt and index
        /// 11 is end_qty.
        /// </summary>
        double[] doubleVal = new double[12];
        public FormACAAI09()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAI09));
            this.efLabel1 = new EF.EFLabel();
            this.efLabel3 = new EF.EFLabel();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efTextBox3 = new EF.EFTextBox();
            this.efTextBox2 = new EF.EFTextBox();
            this.efLabel5 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.efCheckBox1 = new EF.EFCheckBox();
            this.efTextBox1 = new EF.EFTextBox();
            this.efLabel4 = new EF.EFLabel();
            this.efCheckBox2 = new EF.EFCheckBox();
            this.efTB_ACCOUNT_TITLE_CODE = new EF.EFTextBox();
            this.efTB_ID_CODE = new EF.EFTextBox();
            this.efLabel8 = new EF.EFLabel();
            this.efCB_VIEW_FLAG = new EF.EFComboBox(this.components);
            this.efCB_POSTING_FLAG = new EF.EFCheckBox();
            this.efCB_ACCOUNT_MON_TO = new EF.EFComboBox(this.components);
            this.efCB_ACCOUNT_MON_FROM = new EF.EFComboBox(this.components);
            this.efNUpDown_ACCOUNT_YEAR = new EF.EFNumericUpDown(this.components);
            this.efLabel7 = new EF.EFLabel();
            this.efCB_COMPANY_CODE = new EF.EFComboBox(this.components);
            this.efLabel6 = new EF.EFLabel();
            this.efCOMPANY_CNAME = new EF.EFTextBox();
            this.efACCOUNT_TITLE_CNAME = new EF.EFTextBox();
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efNUpDown_ACCOUNT_YEAR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(526, 26);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(24, 16);
            this.efLabel1.TabIndex = 8;
            this.efLabel1.Text = "到";
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(14, 68);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(58, 16);
            this.efLabel3.TabIndex = 14;
            this.efLabel3.Text = "会计科目";
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efTextBox3);
            this.efGroupBox1.Controls.Add(this.efTextBox2);
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efCheckBox1);
            this.efGroupBox1.Controls.Add(this.efTextBox1);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efCheckBox2);
            this.efGroupBox1.Controls.Add(this.efTB_ACCOUNT_TITLE_CODE);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efTB_ID_CODE);
            this.efGroupBox1.Controls.Add(this.efLabel8);
            this.efGroupBox1.Controls.Add(this.efCB_VIEW_FLAG);
            this.efGroupBox1.Controls.Add(this.efCB_POSTING_FLAG);
            this.efGroupBox1.Controls.Add(this.efCB_ACCOUNT_MON_TO);
            this.efGroupBox1.Controls.Add(this.efCB_ACCOUNT_MON_FROM);
            this.efGroupBox1.Controls.Add(this.efNUpDown_ACCOUNT_YEAR);
            this.efGroupBox1.Controls.Add(this.efLabel7);
            this.efGroupBox1.Controls.Add(this.efCB_COMPANY_CODE);
            this.efGroupBox1.Controls.Add(this.efLabel6);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CNAME);
            this.efGroupBox1.Controls.Add(this.efACCOUNT_TITLE_CNAME);
            this.efGroupBox1.Location = new System.Drawing.Point(8, 32);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(1008, 128);
            this.efGroupBox1.TabIndex = 3;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efTextBox3
            // 
            this.efTextBox3.EFEname = null;
            this.efTextBox3.EFLeaveExpression = ".*";
            this.efTextBox3.EFLen = 32767;
            this.efTextBox3.Location = new System.Drawing.Point(244, 100);
            this.efTextBox3.Name = "efTextBox3";
            this.efTextBox3.Size = new System.Drawing.Size(57, 21);
            this.efTextBox3.TabIndex = 45;
            this.efTextBox3.Visible = false;
            // 
            // efTextBox2
            // 
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Location = new System.Drawing.Point(207, 100);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(31, 21);
            this.efTextBox2.TabIndex = 44;
            this.efTextBox2.Visible = false;
            // 
            // efLabel5
            // 
            this.efLabel5.AutoSize = true;
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(1, 85);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(77, 12);
            this.efLabel5.TabIndex = 43;
            this.efLabel5.Text = "(请双击选择)";
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(323, 86);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(77, 12);
            this.efLabel2.TabIndex = 42;
            this.efLabel2.Text = "(请双击选择)";
            // 
            // efCheckBox1
            // 
            this.efCheckBox1.AutoSize = true;
            this.efCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.efCheckBox1.Location = new System.Drawing.Point(652, 105);
            this.efCheckBox1.Name = "efCheckBox1";
            this.efCheckBox1.Size = new System.Drawing.Size(84, 16);
            this.efCheckBox1.TabIndex = 34;
            this.efCheckBox1.Text = "借贷两栏式";
            this.efCheckBox1.UseVisualStyleBackColor = true;
            this.efCheckBox1.Visible = false;
            this.efCheckBox1.CheckedChanged += new System.EventHandler(this.efCheckBox1_CheckedChanged);
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(620, 68);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(242, 21);
            this.efTextBox1.TabIndex = 33;
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(12, 103);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(59, 18);
            this.efLabel4.TabIndex = 31;
            this.efLabel4.Text = "显示格式";
            // 
            // efCheckBox2
            // 
            this.efCheckBox2.BackColor = System.Drawing.Color.Transparent;
            this.efCheckBox2.Location = new System.Drawing.Point(360, 101);
            this.efCheckBox2.Name = "efCheckBox2";
            this.efCheckBox2.Size = new System.Drawing.Size(80, 24);
            this.efCheckBox2.TabIndex = 29;
            this.efCheckBox2.Text = " 外币格式";
            this.efCheckBox2.UseVisualStyleBackColor = false;
            this.efCheckBox2.CheckedChanged += new System.EventHandler(this.efCheckBox2_CheckedChanged);
            // 
            // efTB_ACCOUNT_TITLE_CODE
            // 
            this.efTB_ACCOUNT_TITLE_CODE.EFEname = null;
            this.efTB_ACCOUNT_TITLE_CODE.EFLeaveExpression = ".*";
            this.efTB_ACCOUNT_TITLE_CODE.EFLen = 10;
            this.efTB_ACCOUNT_TITLE_CODE.Location = new System.Drawing.Point(78, 67);
            this.efTB_ACCOUNT_TITLE_CODE.MaxLength = 10;
            this.efTB_ACCOUNT_TITLE_CODE.Name = "efTB_ACCOUNT_TITLE_CODE";
            this.efTB_ACCOUNT_TITLE_CODE.Size = new System.Drawing.Size(88, 21);
            this.efTB_ACCOUNT_TITLE_CODE.TabIndex = 9;
            this.efTB_ACCOUNT_TITLE_CODE.DoubleClick += new System.EventHandler(this.efTB_ACCOUNT_TITLE_CODE_FROM_DoubleClick);
            // 
            // efTB_ID_CODE
            // 
            this.efTB_ID_CODE.EFEname = null;
            this.efTB_ID_CODE.EFLeaveExpression = ".*";
            this.efTB_ID_CODE.EFLen = 20;
            this.efTB_ID_CODE.Location = new System.Drawing.Point(412, 68);
            this.efTB_ID_CODE.MaxLength = 20;
            this.efTB_ID_CODE.Name = "efTB_ID_CODE";
            this.efTB_ID_CODE.Size = new System.Drawing.Size(177, 21);
            this.efTB_ID_CODE.TabIndex = 5;
            this.efTB_ID_CODE.DoubleClick += new System.EventHandler(this.efTB_ID_CODE_FROM_DoubleClick);
            // 
            // efLabel8
            // 
            this.efLabel8.BackColor = System.Drawing.Color.Transparent;
            this.efLabel8.Location = new System.Drawing.Point(342, 70);
            this.efLabel8.Name = "efLabel8";
            this.efLabel8.Size = new System.Drawing.Size(48, 18);
            this.efLabel8.TabIndex = 23;
            this.efLabel8.Text = "户  号";
            // 
            // efCB_VIEW_FLAG
            // 
            this.efCB_VIEW_FLAG.EFCname = "";
            this.efCB_VIEW_FLAG.EFDropDown = false;
            this.efCB_VIEW_FLAG.Items.AddRange(new object[] {
            "金额",
            "数量",
            "金额数量"});
            this.efCB_VIEW_FLAG.Location = new System.Drawing.Point(76, 101);
            this.efCB_VIEW_FLAG.Name = "efCB_VIEW_FLAG";
            this.efCB_VIEW_FLAG.Size = new System.Drawing.Size(112, 20);
            this.efCB_VIEW_FLAG.TabIndex = 8;
            this.efCB_VIEW_FLAG.SelectedIndexChanged += new System.EventHandler(this.efCB_VIEW_FLAG_SelectedIndexChanged);
            // 
            // efCB_POSTING_FLAG
            // 
            this.efCB_POSTING_FLAG.BackColor = System.Drawing.Color.Transparent;
            this.efCB_POSTING_FLAG.Location = new System.Drawing.Point(511, 100);
            this.efCB_POSTING_FLAG.Name = "efCB_POSTING_FLAG";
            this.efCB_POSTING_FLAG.Size = new System.Drawing.Size(104, 27);
            this.efCB_POSTING_FLAG.TabIndex = 7;
            this.efCB_POSTING_FLAG.Text = "包含未记帐";
            this.efCB_POSTING_FLAG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.efCB_POSTING_FLAG.UseVisualStyleBackColor = false;
            // 
            // efCB_ACCOUNT_MON_TO
            // 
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
            this.efCB_ACCOUNT_MON_TO.Location = new System.Drawing.Point(548, 24);
            this.efCB_ACCOUNT_MON_TO.Name = "efCB_ACCOUNT_MON_TO";
            this.efCB_ACCOUNT_MON_TO.Size = new System.Drawing.Size(56, 20);
            this.efCB_ACCOUNT_MON_TO.TabIndex = 3;
            // 
            // efCB_ACCOUNT_MON_FROM
            // 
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
            this.efCB_ACCOUNT_MON_FROM.Location = new System.Drawing.Point(468, 24);
            this.efCB_ACCOUNT_MON_FROM.Name = "efCB_ACCOUNT_MON_FROM";
            this.efCB_ACCOUNT_MON_FROM.Size = new System.Drawing.Size(56, 20);
            this.efCB_ACCOUNT_MON_FROM.TabIndex = 2;
            // 
            // efNUpDown_ACCOUNT_YEAR
            // 
            this.efNUpDown_ACCOUNT_YEAR.Location = new System.Drawing.Point(412, 24);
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
            this.efNUpDown_ACCOUNT_YEAR.Size = new System.Drawing.Size(56, 21);
            this.efNUpDown_ACCOUNT_YEAR.TabIndex = 1;
            this.efNUpDown_ACCOUNT_YEAR.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            // 
            // efLabel7
            // 
            this.efLabel7.BackColor = System.Drawing.Color.Transparent;
            this.efLabel7.Location = new System.Drawing.Point(332, 24);
            this.efLabel7.Name = "efLabel7";
            this.efLabel7.Size = new System.Drawing.Size(88, 23);
            this.efLabel7.TabIndex = 20;
            this.efLabel7.Text = "会计期范围";
            // 
            // efCB_COMPANY_CODE
            // 
            this.efCB_COMPANY_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_COMPANY_CODE.EFCname = "";
            this.efCB_COMPANY_CODE.EFDropDown = true;
            this.efCB_COMPANY_CODE.Location = new System.Drawing.Point(79, 24);
            this.efCB_COMPANY_CODE.Name = "efCB_COMPANY_CODE";
            this.efCB_COMPANY_CODE.Size = new System.Drawing.Size(87, 20);
            this.efCB_COMPANY_CODE.TabIndex = 0;
            this.efCB_COMPANY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_COMPANY_CODE_EFDropDownEvent);
            // 
            // efLabel6
            // 
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(35, 29);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(40, 24);
            this.efLabel6.TabIndex = 18;
            this.efLabel6.Text = "帐套";
            // 
            // efCOMPANY_CNAME
            // 
            this.efCOMPANY_CNAME.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.efCOMPANY_CNAME.EFEname = null;
            this.efCOMPANY_CNAME.EFLeaveExpression = ".*";
            this.efCOMPANY_CNAME.EFLen = 100;
            this.efCOMPANY_CNAME.Location = new System.Drawing.Point(173, 23);
            this.efCOMPANY_CNAME.MaxLength = 100;
            this.efCOMPANY_CNAME.Name = "efCOMPANY_CNAME";
            this.efCOMPANY_CNAME.ReadOnly = true;
            this.efCOMPANY_CNAME.Size = new System.Drawing.Size(128, 21);
            this.efCOMPANY_CNAME.TabIndex = 30;
            // 
            // efACCOUNT_TITLE_CNAME
            // 
            this.efACCOUNT_TITLE_CNAME.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.efACCOUNT_TITLE_CNAME.EFEname = null;
            this.efACCOUNT_TITLE_CNAME.EFLeaveExpression = ".*";
            this.efACCOUNT_TITLE_CNAME.EFLen = 100;
            this.efACCOUNT_TITLE_CNAME.Location = new System.Drawing.Point(173, 67);
            this.efACCOUNT_TITLE_CNAME.MaxLength = 100;
            this.efACCOUNT_TITLE_CNAME.Name = "efACCOUNT_TITLE_CNAME";
            this.efACCOUNT_TITLE_CNAME.ReadOnly = true;
            this.efACCOUNT_TITLE_CNAME.Size = new System.Drawing.Size(128, 21);
            this.efACCOUNT_TITLE_CNAME.TabIndex = 32;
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
            this.efGrid1.EFCols = 21;
            this.efGrid1.EFRows = 1;
            this.efGrid1.EFUserCols = 20;
            this.efGrid1.EFUserRows = 0;
            this.efGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.efGrid1.Location = new System.Drawing.Point(16, 194);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 1;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(984, 394);
            this.efGrid1.TabIndex = 4;
            this.efGrid1.Tree.LineColor = System.Drawing.Color.Gainsboro;
            this.efGrid1.AfterDragColumn += new C1.Win.C1FlexGrid.DragRowColEventHandler(this._flex_AfterDragColumn);
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Location = new System.Drawing.Point(0, 166);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(1016, 430);
            this.efGroupBox2.TabIndex = 5;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "数据记录区";
            // 
            // FormACAAI09
            // 
            this.ClientSize = new System.Drawing.Size(1016, 715);
            this.Controls.Add(this.efGrid1);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efGroupBox2);
            this.Name = "FormACAAI09";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "ACAAI09(按户号查询科目余额)";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI09_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI09_EF_DO_F3);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI09_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAI09_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI09_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGrid1, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efNUpDown_ACCOUNT_YEAR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        //初始化
        private void FormACAAI09_Load(object sender, EventArgs e)
        {
            EI.EIInfo info = new EI.EIInfo();
            // Single quotes in the user id are doubled, so the id stays inside one SQL string
            // literal.
            AA = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + (info.sys_info.userid + "").Replace("'", "''") + "') order by company_code ";
            Class1_sm.初始默认值(AA,efCB_COMPANY_CODE,efCOMPANY_CNAME,sender);

            // Defaults to the current year and month. For example, in March SelectedIndex becomes
            // 2, which selects "03" in both month boxes.
            efNUpDown_ACCOUNT_YEAR.Value = System.DateTime.Today.Year;
            efCB_ACCOUNT_MON_FROM.SelectedIndex = System.DateTime.Today.Month-1; ;
            efCB_ACCOUNT_MON_TO.SelectedIndex = System.DateTime.Today.Month - 1; ;
            efCB_POSTING_FLAG.Checked = false;
            efCB_VIEW_FLAG.SelectedIndex = 0;

            cs_zero = efGrid1.Styles.Add("zero");
            // Any cell given the "zero" style shows nothing.
            cs_zero.Display = DisplayEnum.None;

            cs_n = efGrid1.Styles.Add("n");
            // Copies the data type of the consume_per_unit column, so the numbers format like that
            // column, e.g. 1234.5 shows as "1,234.500".
            cs_n.DataType = (efGrid1.Cols["consume_per_unit"]).Style.DataType;
            cs_n.Format = "#,##0.000";
            cs_n.Display = DisplayEnum.Stack;

            cs_amt = efGrid1.Styles.Add("amt");
            cs_amt.DataType = (efGrid1.Cols["consume_per_unit"]).Style.DataType;
            // The amount style rounds the display to two decimals, e.g. 1234.5 shows as
            // "1,234.50".
            cs_amt.Format = "#,##0.00";
            cs_amt.Display = DisplayEnum.Stack;
        }

        //小计合计行处理
        private void UpdateTotals()
        {
            //tree显示框为第0列
            //tree显示类型 1+2+4=7
            efGrid1.Tree.Column = 0;
            // The tree sits in column 0 and draws symbols, lines and a button bar.
            efGrid1.Tree.Style = TreeStyleFlags.Symbols | TreeStyleFlags.Lines | TreeStyleFlags.ButtonBar;
            // Lets node rows merge into empty cells so the "合计：" caption fits. The Clear call that
            // follows removes earlier subtotal rows, so repeated calls do not stack them. Then
            // each account_title_code group gets one level-0 sum of debit_amt, placed above its
            // data.
            efGrid1.AllowMerging = AllowMergingEnum.Nodes;
            //小计功能打开
            efGrid1.Subtotal(AggregateEnum.Clear);
            //小计为在组的上方显示
            efGrid1.SubtotalPosition = SubtotalPositionEnum.AboveData;
            //按科目分组
            int gCol = efGrid1.Cols["account_title_code"].Index;
            //求合字段
            int tCol = efGrid1.Cols["debit_amt"].Index;
            //类型为求合，保留框为第一列，自动产生文字为：合计
            efGrid1.Subtotal(AggregateEnum.Sum, 0, gCol, tCol, "合计：");

            // Turns painting back on so the grid shows the new subtotal rows.
            efGrid1.Redraw = true;
        }

        //拖动列后触发该事件
        private void _flex_AfterDragColumn(object sender, DragRowColEventArgs e)
        {
        }

        //查询
        private void FormACAAI09_EF_DO_F2(object sender, EF_Args e)
        {
            // Each F2 starts again at the first window of 1 to 100 and from zero sums, so totals
            // from an earlier query are not carried over.
            row_max = 100;
            row_min = 1;
            doubleVal[0] = 0;
            doubleVal[1] = 0;
            doubleVal[2] = 0;
            doubleVal[3] = 0;
            doubleVal[4] = 0;
            doubleVal[5] = 0;
            doubleVal[6] = 0;
            doubleVal[7] = 0;
            doubleVal[8] = 0;
            doubleVal[9] = 0;
            doubleVal[10] = 0;
            doubleVal[11] = 0;


            // Leaves only the header row, so AddBlockVal appends the first window from row 1.
            efGrid1.EFRows = 1;
            is_company_code = efCB_COMPANY_CODE.Text.Trim();
            string year = efNUpDown_ACCOUNT_YEAR.Value.ToString();
            // The value comes from a NumericUpDown limited to 1900 through 9999, so this check
            // only repeats those bounds.
            if (year == "" || int.Parse(year) < 1900 || int.Parse(year) > 9999)
            {

                EFMsgInfo = "查询前请输入正确的会计范围！";
                return;
            }
            // For example, year "2024" and month "01" give "202401".
            is_account_period_from = year + efCB_ACCOUNT_MON_FROM.Text;
            is_account_period_to = year + efCB_ACCOUNT_MON_TO.Text;
            is_id_code = efTB_ID_CODE.Text.Trim();
            is_account_title_code = efTB_ACCOUNT_TITLE_CODE.Text.Trim();
            if (efCB_POSTING_FLAG.Checked == false)//是否显示未入帐
                ii_posting_flag = 0;
            else
                ii_posting_flag = 1;

            // Block 1 carries the six filter columns named at positions 1 to 6. Block 2, added
            // below, carries the paging bounds.
            EIInfo po = new EIInfo();

            //带同窗体内检索条件进入body

            po.SetColName(1, "company_code");
            po.SetColName(2, "account_perd_from");
            po.SetColName(3, "account_perd_to");
            po.SetColName(4, "id_code");
            po.SetColName(5, "account_title_code");
            po.SetColName(6, "posting_flag");


            po.AddNewBlock();
            po.SetColName(2, 1, "row_max");
            po.SetColName(2, 2, "row_min");

            // The loop has no exit of its own. It ends only on a service error, an empty window or
            // a window shorter than 100 rows.
            for (int i = 0; true; i++)
            {
                // The filters are the same on every pass. Only row_max and row_min change between
                // calls.
                po.SetColVal(1, 1, "company_code", is_company_code);
                po.SetColVal(1, 1, "account_perd_from", is_account_period_from);
                po.SetColVal(1, 1, "account_perd_to", is_account_period_to);
                po.SetColVal(1, 1, "id_code", is_id_code.Trim());
                po.SetColVal(1, 1, "account_title_code", is_account_title_code.Trim());
                po.SetColVal(1, 1, "posting_flag", ii_posting_flag);
                //翻页纪录
                po.SetColVal(2, 1, "row_max", row_max);
                po.SetColVal(2, 1, "row_min", row_min);


                //取得出去的服务
                EI.EIInfo pi = EITuxedo.CallService("acaai09_inq", po);


                //取得返回的翻页数据
                row_max = Convert.ToInt32(pi.GetColVal(2, 1, "row_max"));
                row_min = Convert.ToInt32(pi.GetColVal(2, 1, "row_min"));
                // The reply totals are added before the error flag is checked. On a failure the
                // method returns before the totals row is written.
                doubleVal[0] = doubleVal[0] + Convert.ToDouble(pi.GetColVal(2, 1, "start_balance"));
                doubleVal[1] = doubleVal[1] + Convert.ToDouble(pi.GetColVal(2, 1, "start_balance_foreign"));
                doubleVal[2] = doubleVal[2] + Convert.ToDouble(pi.GetColVal(2, 1, "start_qty"));
                doubleVal[3] = doubleVal[3] + Convert.ToDouble(pi.GetColVal(2, 1, "debit_amt"));
                doubleVal[4] = doubleVal[4] + Convert.ToDouble(pi.GetColVal(2, 1, "debit_amt_foreign"));
                doubleVal[5] = doubleVal[5] + Convert.ToDouble(pi.GetColVal(2, 1, "debit_qty"));
                doubleVal[6] = doubleVal[6] + Convert.ToDouble(pi.GetColVal(2, 1, "credit_amt"));
                doubleVal[7] = doubleVal[7] + Convert.ToDouble(pi.GetColVal(2, 1, "credit_amt_foreign"));
                doubleVal[8] = doubleVal[8] + Convert.ToDouble(pi.GetColVal(2, 1, "credit_qty"));
                doubleVal[9] = doubleVal[9] + Convert.ToDouble(pi.GetColVal(2, 1, "end_balance"));
                doubleVal[10] = doubleVal[10] + Convert.ToDouble(pi.GetColVal(2, 1, "end_balance_foreign"));
                doubleVal[11] = doubleVal[11] + Convert.ToDouble(pi.GetColVal(2, 1, "end_qty"));

                //程序出现错误
                if (pi.sys_info.flag == 0)
                {
                    // The grid keeps any windows already appended by earlier passes.
                    EFMsgInfo = pi.sys_info.msg;
                    return;
                }
                //设置页
                pi.blk_now = 0;
                //写入记录
                AddBlockVal(efGrid1, pi);
                //记录数量
                if (pi.blk_info[0].Row == 0)
                {
                    EFMsgInfo = "没有查询到记录！";
                    break;
                }
                // A full window of exactly 100 rows makes the loop ask again with the bounds the
                // service returned.
                if (pi.blk_info[0].Row < 100)
                    break;
            }
            // Every page has been loaded, so paging down has nothing further to fetch.
            end_flag = 1;
            // Appends the totals row after the last data row. Only the debit and credit sums
            // (indexes 3 to 8) are placed in it.
            efGrid1.EFUserRows = efGrid1.EFUserRows + 1;
            efGrid1[efGrid1.EFUserRows, "account_title_cname"] = "合计值";
            efGrid1[efGrid1.EFUserRows, "debit_amt"] = doubleVal[3];
            efGrid1[efGrid1.EFUserRows, "debit_amt_foreign"] = doubleVal[4];
            efGrid1[efGrid1.EFUserRows, "debit_qty"] = doubleVal[5];
            efGrid1[efGrid1.EFUserRows, "credit_amt"] = doubleVal[6];
            efGrid1[efGrid1.EFUserRows, "credit_amt_foreign"] = doubleVal[7];
            efGrid1[efGrid1.EFUserRows, "credit_qty"] = doubleVal[8];
        }

        //控制列的显示
        private void efCB_VIEW_FLAG_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows amounts, 1 shows quantities and 2 shows both.
            switch (efCB_VIEW_FLAG.SelectedIndex)
            {
                case 0:
                    efGrid1.Cols["debit_amt"].Visible = true;
                    efGrid1.Cols["credit_amt"].Visible = true;
                    efGrid1.Cols["start_balance"].Visible = true;
                    efGrid1.Cols["end_balance"].Visible = true;
                    // Every case hides the foreign-amount columns, so changing the view undoes
                    // what the 外币格式 box had shown.
                    efGrid1.Cols["debit_amt_foreign"].Visible = false;
                    efGrid1.Cols["credit_amt_foreign"].Visible = false;
                    efGrid1.Cols["debit_qty"].Visible = false;
                    efGrid1.Cols["credit_qty"].Visible = false;
                    efGrid1.Cols["start_balance_foreign"].Visible = false;
                    efGrid1.Cols["end_balance_foreign"].Visible = false;
                    efGrid1.Cols["start_qty"].Visible = false;
                    efGrid1.Cols["end_qty"].Visible = false;

                    break;
                case 1:
                    efGrid1.Cols["debit_qty"].Visible = true;
                    efGrid1.Cols["credit_qty"].Visible = true;
                    efGrid1.Cols["debit_amt_foreign"].Visible = false;
                    efGrid1.Cols["credit_amt_foreign"].Visible = false;
                    efGrid1.Cols["debit_amt"].Visible = false;
                    efGrid1.Cols["credit_amt"].Visible = false;
                    efGrid1.Cols["start_qty"].Visible = true;
                    efGrid1.Cols["end_qty"].Visible = true;
                    efGrid1.Cols["start_balance"].Visible = false;
                    efGrid1.Cols["end_balance"].Visible = false;
                    efGrid1.Cols["start_balance_foreign"].Visible = false;
                    efGrid1.Cols["end_balance_foreign"].Visible = false;

                    break;
                case 2:
                    efGrid1.Cols["debit_qty"].Visible = true;
                    efGrid1.Cols["credit_qty"].Visible = true;
                    efGrid1.Cols["debit_amt"].Visible = true;
                    efGrid1.Cols["credit_amt"].Visible = true;
                    efGrid1.Cols["end_balance"].Visible = true;
                    efGrid1.Cols["start_balance"].Visible = true;
                    efGrid1.Cols["start_balance_foreign"].Visible = false;
                    efGrid1.Cols["end_balance_foreign"].Visible = false;
                    efGrid1.Cols["start_qty"].Visible = true;
                    efGrid1.Cols["end_qty"].Visible = true;
                    efGrid1.Cols["end_balance_foreign"].Visible = false;
                    efGrid1.Cols["debit_amt_foreign"].Visible = false;
                    efGrid1.Cols["credit_amt_foreign"].Visible = false;
                    break;
                // Also covers SelectedIndex -1, when nothing is selected.
                default:
                    EFMsgInfo = "请选择正确的显示格式";
                    break;
            }
        }

        //户号实体窗口
        private void efTB_ID_CODE_FROM_DoubleClick(object sender, System.EventArgs e)
        {
            // 获得实体窗口返回值
            string[] result = new string[2] { " ", " " };
            FormACAAPOPY form_popc = new FormACAAPOPY();
            EF_Args.common_parameter_6 = " ";
            // Static EF_Args slots carry values to the picker: slot 6 holds the company code, and
            // slots 8 and 9 hold the hidden values the account picker left in efTextBox2 and
            // efTextBox3.
            EF_Args.common_parameter_6 = efCB_COMPANY_CODE.Text.ToString();
            EF_Args.common_parameter_8 = "";
            EF_Args.common_parameter_8 = efTextBox2.Text.ToString();
            EF_Args.common_parameter_9 = "";
            EF_Args.common_parameter_9 = efTextBox3.Text.ToString();
            form_popc.ShowDialog();
            // The result is written back without a blank check, so whatever the picker returns
            // replaces the 户号 and its name.
            result = form_popc.Get_result();
            efTB_ID_CODE.Text = result[0];
            efTextBox1.Text = result[1];

        }

        //科目实体窗口
        private void efTB_ACCOUNT_TITLE_CODE_FROM_DoubleClick(object sender, System.EventArgs e)
        {
            // 获得实体窗口返回值
            string[] result = new string[12] { "", "", "", "", "", "", "", "", "", "", "", "" };
            EF_Args.common_parameter_6 = " ";
            EF_Args.common_parameter_6 = efCB_COMPANY_CODE.Text.ToString();
            EF_Args.common_parameter_7 = "";
            EF_Args.common_parameter_7 = efTB_ACCOUNT_TITLE_CODE.Text.ToString();
            FormACAAPOPX form_popc = new FormACAAPOPX();
            form_popc.ShowDialog();
            result = form_popc.Get_result();
            // Fields change only when the picker returns a code that is not blank, so a picker
            // that returns "" or " " leaves the current account.
            if (!(result[0].Equals("") || result[0].Equals(" ")))
            {
                efTB_ACCOUNT_TITLE_CODE.Text = result[0];
                efACCOUNT_TITLE_CNAME.Text = result[1];
                // These hidden boxes keep result[2] and result[3] for the 户号 picker to send on.
                efTextBox2.Text = result[2];
                efTextBox3.Text = result[3];
            }
        }

        //外币列显示控制
        private void efCheckBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            // Shows or hides only the four foreign-amount columns. Focus then goes back to the
            // grid.
            if (!efCheckBox2.Checked)
            {
                efGrid1.Cols["start_balance_foreign"].Visible = false;
                efGrid1.Cols["debit_amt_foreign"].Visible = false;
                efGrid1.Cols["credit_amt_foreign"].Visible = false;
                efGrid1.Cols["end_balance_foreign"].Visible = false;
                efGrid1.Focus();
            }
            else
            {
                efGrid1.Cols["start_balance_foreign"].Visible = true;
                efGrid1.Cols["debit_amt_foreign"].Visible = true;
                efGrid1.Cols["credit_amt_foreign"].Visible = true;
                efGrid1.Cols["end_balance_foreign"].Visible = true;
                efGrid1.Focus();
            }
        }

        //dropdown触发事件
        private void efCB_COMPANY_CODE_EFDropDownEvent(object sender, System.EventArgs e)
        {
            // Passes the same query text built on load, with the combo box and the name box, to
            // Class1_sm.
            Class1_sm.下拉列表(AA,efCB_COMPANY_CODE,efCOMPANY_CNAME,sender);
        }

        //EF_DO_4ECXCEL插入页面
        private void FormACAAI09_EF_DO_F4(object sender, EF_Args e)
        {
            // Block 1 carries one header row: user, company, period range and company name.
            EIInfo po = new EIInfo();
            po.SetColName(1, 1, "create_by");
            po.SetColName(1, 2, "company_code");
            po.SetColName(1, 3, "account_perd_from");
            po.SetColName(1, 4, "account_perd_to");
            po.SetColName(1, 5, "company_code_cname");

            po.SetColVal(1, "create_by", EF_Args.formUserId.Trim());
            po.SetColVal(1, "company_code", efCB_COMPANY_CODE.Text.ToString());
            // The period is read from the controls now, not from the fields the last query stored,
            // so edits made after a query appear in the header.
            po.SetColVal(1, "account_perd_from", efNUpDown_ACCOUNT_YEAR.Value.ToString() + efCB_ACCOUNT_MON_FROM.Text.ToString());
            po.SetColVal(1, "account_perd_to", efNUpDown_ACCOUNT_YEAR.Value.ToString() + efCB_ACCOUNT_MON_TO.Text.ToString());
            po.SetColVal(1, "company_code_cname", efCOMPANY_CNAME.Text.ToString());
            po.AddNewBlock();
            po.SetColName(2, 1, "account_title_code");
            po.SetColName(2, 2, "account_title_cname");
            po.SetColName(2, 3, "id_code");
            po.SetColName(2, 4, "id_desc");
            po.SetColName(2, 5, "debit_credit_start");
            po.SetColName(2, 6, "debit_credit_end");
            po.SetColName(2, 7, "start_balance");
            po.SetColName(2, 8, "start_balance_foreign");
            po.SetColName(2, 9, "debit_amt");
            po.SetColName(2, 10, "debit_amt_foreign");
            po.SetColName(2, 11, "credit_amt");
            po.SetColName(2, 12, "credit_amt_foreign");
            po.SetColName(2, 13, "end_balance");
            po.SetColName(2, 14, "end_balance_foreign");
            // Rows 1 to EFUserRows include the 合计值 row when F2 has added it.
            for (int i = 1; i <= efGrid1.EFUserRows; i++)
            {
                // A null cell becomes " " in text columns and 0 in number columns.
                po.SetColVal(2, i, "account_title_code", nvl(efGrid1.GetData(i, "account_title_code"), " "));
                po.SetColVal(2, i, "account_title_cname", nvl(efGrid1.GetData(i, "account_title_cname"), " "));
                po.SetColVal(2, i, "id_code", nvl(efGrid1.GetData(i, "id_code"), " "));
                po.SetColVal(2, i, "id_desc", nvl(efGrid1.GetData(i, "id_desc"), " "));
                po.SetColVal(2, i, "debit_credit_start", nvl(efGrid1.GetData(i, "debit_credit_start"), " "));
                po.SetColVal(2, i, "debit_credit_end", nvl(efGrid1.GetData(i, "debit_credit_end"), " "));
                po.SetColVal(2, i, "start_balance", nvl(efGrid1.GetData(i, "start_balance"), 0));
                po.SetColVal(2, i, "start_balance_foreign", nvl(efGrid1.GetData(i, "start_balance_foreign"), 0));
                po.SetColVal(2, i, "debit_amt", nvl(efGrid1.GetData(i, "debit_amt"), 0));
                po.SetColVal(2, i, "debit_amt_foreign", nvl(efGrid1.GetData(i, "debit_amt_foreign"), 0));
                po.SetColVal(2, i, "credit_amt", nvl(efGrid1.GetData(i, "credit_amt"), 0));
                po.SetColVal(2, i, "credit_amt_foreign", nvl(efGrid1.GetData(i, "credit_amt_foreign"), 0));
                po.SetColVal(2, i, "end_balance", nvl(efGrid1.GetData(i, "end_balance"), 0));
                po.SetColVal(2, i, "end_balance_foreign", nvl(efGrid1.GetData(i, "end_balance_foreign"), 0));
            }
            // The filled EIInfo is handed over through the static common_object_1 slot before form
            // ACAARR opens.
            EF_Args.common_object_1 = po;
            EFCallForm("ACAARR", "ACAAI09");
        }
        //判断null
        private Object nvl(Object o1, Object o2)
        {
            // Only a C# null is replaced. A DBNull.Value or an empty string is returned unchanged.
            if (o1 == null)
                return o2;
            else
                return o1;
        }

        //向下翻页
        private void FormACAAI09_EF_DO_F5(object sender, EF_Args e)
        {
            // Paging down reuses the bounds left by the previous call.
            query(2);
        }

        //查询数据处理
        private void query(int flag)
        {
            //翻页档开头返回
            if (flag == 1)
            {
                // Flag 1 pages back. A lower bound under 200 counts as the first page.
                if (row_min < 200)
                {
                    EFMsgInfo = "已经是首页，不能再上翻！";
                    return;
                }
                else
                {
                    end_flag = 0;
                    // Moves both bounds back by 200. For example, 301 to 400 becomes 101 to 200.
                    row_max = row_max - 200;
                    row_min = row_min - 200;
                }

            }
            else
            {
                //翻页档末尾返回
                if (flag == 2)
                {
                    // end_flag is set when a page returned fewer than 100 rows or F2 loaded every
                    // page, so further paging down is refused until an earlier page clears it.
                    if (end_flag == 1)
                    {
                        EFMsgInfo = "已经是末页，不能再下翻！";
                        return;
                    }
                }
                else
                {
                    // Any flag other than 1 or 2 restarts at the first window.
                    row_max = 100;
                    row_min = 1;
                }
            }

            //此处修改清除grid行内容
            efGrid1.EFRows = 1;
            is_company_code = efCB_COMPANY_CODE.Text.Trim();
            string year = efNUpDown_ACCOUNT_YEAR.Value.ToString();
            if (year == "" || int.Parse(year) < 1900 || int.Parse(year) > 9999)
            {

                EFMsgInfo = "查询前请输入正确的会计范围！";
                return;
            }
            // Builds the same year-plus-month strings as F2, e.g. "202412".
            is_account_period_from = efNUpDown_ACCOUNT_YEAR.Value.ToString() + efCB_ACCOUNT_MON_FROM.Text;
            is_account_period_to = efNUpDown_ACCOUNT_YEAR.Value.ToString() + efCB_ACCOUNT_MON_TO.Text;
            is_id_code = efTB_ID_CODE.Text.Trim();
            is_account_title_code = efTB_ACCOUNT_TITLE_CODE.Text.Trim();
            if (efCB_POSTING_FLAG.Checked == false)//是否显示未入帐
                ii_posting_flag = 0;
            else
                ii_posting_flag = 1;

            EIInfo po = new EIInfo();
            po.SetColName(1, "company_code");
            po.SetColVal(1, "company_code", is_company_code);
            po.SetColName(2, "account_perd_from");
            po.SetColVal(1, "account_perd_from", is_account_period_from);
            po.SetColName(3, "account_perd_to");
            po.SetColVal(1, "account_perd_to", is_account_period_to);
            if (is_id_code.ToString().Trim().Equals(""))
            {
                is_id_code = " ";

            }
            po.SetColName(4, "id_code");
            po.SetColVal(1, "id_code", is_id_code.Trim());
            if (is_account_title_code.ToString().Trim().Equals(""))
            {
                is_account_title_code = " ";
            }
            po.SetColName(5, "account_title_code");
            po.SetColVal(1, "account_title_code", is_account_title_code.Trim());
            po.SetColName(6, "posting_flag");
            po.SetColVal(1, "posting_flag", ii_posting_flag);

            // Block 2 carries the window bounds for this one call.
            po.AddNewBlock();
            po.SetColName(2, 1, "row_max");
            po.SetColVal(2, 1, "row_max", row_max);
            po.SetColName(2, 2, "row_min");
            po.SetColVal(2, 1, "row_min", row_min);

            //取得出去的服务
            EI.EIInfo pi = EITuxedo.CallService("acaai09_inq", po);


            //取得返回的翻页数据
            row_max = Convert.ToInt32(pi.GetColVal(2, 1, "row_max"));
            // The returned bounds are stored before the error check, so the next page starts from
            // them even after a failure.
            row_min = Convert.ToInt32(pi.GetColVal(2, 1, "row_min"));

            //程序出现错误
            if (pi.sys_info.flag == 0)
            {
                EFMsgInfo = pi.sys_info.msg;
                return;
            }
            //设置页
            pi.blk_now = 0;
            //写入记录
            pi.GetBlockVal(efGrid1);
            //记录数量
            if (pi.blk_info[0].Row == 0)
                EFMsgInfo = "没有查询到记录！";
            // Unlike F2, only this single window is loaded into the grid, replacing the rows that
            // were there before.
            if (pi.blk_info[0].Row < 100)
                end_flag = 1;
        }

        /// <summary>
        /// Appends the records of the EIInfo's current block (blk_now) below the rows already in
        /// the grid and fills each column by its name. It always returns true.
        /// </summary>
        public bool AddBlockVal(EFGrid i_grid, EIInfo Block)
        {
            int Start_Row = i_grid.Rows.Fixed;
            int Rows = Block[Block.blk_now].Row;
            int gridRows = i_grid.Rows.Count;
            // New rows start at the current row count. For example, a grid with only its header
            // (count 1) that receives 100 records grows to 101, and the data lands in rows 1 to
            // 100.
            int pos_Row = gridRows;
            i_grid.EFRows = gridRows + Rows;//增加行数 

            // Skips the fixed columns and one more. For example, with 1 fixed column and 21
            // columns in all, columns 2 to 20 (19 columns) are filled.
            int Start_Col = i_grid.Cols.Fixed + 1;
            int Cols = i_grid.Cols.Count - Start_Col;

            for (int r = 0; r < Rows; r++)
            {
                // Every appended row starts with its check_option cell unchecked.
                i_grid[r + pos_Row, "check_option"] = false;

                for (int c = 0; c < Cols; c++)
                {
                    try
                    {
                        // Records are read 1-based by grid column name, so grid row pos_Row + r
                        // takes record r + 1.
                        i_grid[r + pos_Row, c + Start_Col] = Block.GetColVal(r + 1, i_grid.Cols[c + Start_Col].Name);
                    }
                    catch
                    {
                        // When a column name is not in the block and the read throws, the cell is
                        // left empty and filling goes on.
                        continue;
                    }
                   

                }
            }
            // Clears the choice count and reapplies the grid styles after the new rows are added.
            i_grid.EFChoiceCount = 0;
            i_grid.SetGridStyle();

            return true;


        }
        private void efCheckBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            // This handler acts only when the box becomes checked. Unchecking it does nothing.
            if (efCheckBox1.Checked == true)
            {
                // These locals have the same names as the form's fields and hide them, so this
                // handler leaves the stored query fields unchanged.
                string ii_posting_flag;
                string ii_currency_flag;

                string is_account_year = efNUpDown_ACCOUNT_YEAR.Value.ToString();
                if (is_account_year == "" || int.Parse(is_account_year) < 1900 || int.Parse(is_account_year) > 9999)
                {

                    EFMsgInfo = "查询前请输入正确的会计年度范围！";
                    return;
                }


                string is_account_period_from = efNUpDown_ACCOUNT_YEAR.Value.ToString() + efCB_ACCOUNT_MON_FROM.Text;
                string is_account_period_to = efNUpDown_ACCOUNT_YEAR.Value.ToString() + efCB_ACCOUNT_MON_TO.Text;

                string is_account_title_code = efTB_ACCOUNT_TITLE_CODE.Text.Trim();
                // The flags are inverted: a checked box sends "0" and an unchecked box sends "1".
                // The same rule holds for the currency flag below.
                if (efCB_POSTING_FLAG.Checked == true)//是否显示未入帐
                    ii_posting_flag = "0";
                else
                    ii_posting_flag = "1";
                if (efCheckBox2.Checked == true)//是否显示外币
                    ii_currency_flag = "0";
                else
                    ii_currency_flag = "1";
                //录入界面信息存储
                EF_Args.common_parameter_1 = efCB_COMPANY_CODE.Text.Trim();
                // Slots 1 to 9 carry the current control values (not the last query's fields) to
                // form ACAAI09B.
                EF_Args.common_parameter_2 = is_account_period_from;
                EF_Args.common_parameter_3 = is_account_period_to;
                EF_Args.common_parameter_4 = efTB_ACCOUNT_TITLE_CODE.Text.Trim();
                EF_Args.common_parameter_5 = efTB_ID_CODE.Text.Trim();
                EF_Args.common_parameter_6 = ii_posting_flag;
                EF_Args.common_parameter_7 = ii_currency_flag;
                EF_Args.common_parameter_8 = " ";
                // Slot 9 passes the view index: 0 for amounts, 1 for quantities, 2 for both.
                EF_Args.common_parameter_9 = efCB_VIEW_FLAG.SelectedIndex.ToString();
                EFCallForm("ACAAI09B");
                // Sets buttonStatusHold to false after ACAAI09B has been called.
                ef_args.buttonStatusHold = false;
            }
        }
        private void FormACAAI09_EF_DO_F3(object sender, EF_Args e)
        {
            // Row 0 is the fixed header, so a cursor below 1 means no data row is selected.
            if (efGrid1.Row < 1)
            {
                EFMsgInfo = "请先选择科目代码";
                return;
            }
            // A null code converts to "" here, so an empty cell is caught as well.
            if (Convert.ToString(efGrid1[efGrid1.Row, "account_title_code"]).Trim() == "")
            {
                EFMsgInfo = "请先选择科目代码";
                return;
            }
            // These come from the last query, not the current controls. Before any query has run,
            // they are still "".
            EF_Args.common_parameter_1 = is_company_code;
            EF_Args.common_parameter_2 = is_account_period_from;
            EF_Args.common_parameter_3 = is_account_period_to;
            // Reads the cursor row, the same row the check above uses.
            EF_Args.common_parameter_4 = efGrid1[efGrid1.Row, "account_title_code"].ToString().Trim();
            // For example, ii_posting_flag 0 (unposted excluded) sends "1", and 1 sends "0".
            EF_Args.common_parameter_5 = (1 - ii_posting_flag).ToString();
            // A null id_code in the chosen row is passed as an empty string.
            EF_Args.common_parameter_6 = Convert.ToString(efGrid1[efGrid1.Row, "id_code"]).Trim();
            // The company name is read from its box now, while the company code and periods come
            // from the last query.
            EF_Args.common_parameter_7 = efCOMPANY_CNAME.Text.Trim();
            EF_Args.common_parameter_8 = efCB_VIEW_FLAG.SelectedIndex.ToString();
            // Opens form ACAAI05 after all eight parameter slots are filled.
            EFCallForm("ACAAI05");
        }


    }
}
