using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using EF;
using EI;
using C1.Win.C1FlexGrid;

namespace AC
{
    /// <summary>
    /// Summary description for FormACAAP11.
    /// </summary>
    public class FormACAAP11 : EFForm
    {  
        private EFGroupBox efGroupBox3;
        private EFGroupBox efGroupBox2;
        private EFButton efButton1;
        private EFButton efButton2;
        private EFButton efButton3;
        private EFLabel efLabel5;
        private EFLabel efLabel6;
        private EFLabel efLabel10;
        private EFLabel efLabel16;
        private EFLabel efLabel18;
        private EFLabel efLabel14;
        private EFLabel efLabel12;
        private EFLabel efLabel3;
        private EFLabel efL_CHARGE_MEMBER;
        private EFLabel efL_CHECK_MEMB;
        private EFLabel efL_POSTING_MEMB;
        private EFLabel efL_INPUT_VOUCHER;
        private EFLabel efL_PAY_MEMB;
        private EFLabelText efLT_DEBIT_AMOUNT;
        private EFLabelText efLT_CREDIT_AMOUNT;
        private EFLabelText efLT_VOUCHER_DATE;
        private EFLabelText efLT_VOUCHER_NO;
        private EFLabelText efLT_VOUCHER_AFFIX_NUM;
        private EFLabelText efLT_SYSTEM_ID;
        private EFLabelText efLT_VOUCHER_STATUS;
     
        
        private EFComboBox efCB_ACCOUNT_PERIOD;
        private EFGrid efGrid1;
        private string BF;   //用于拼装动态sql
        private int button_flag;   // 这个变量根据不同按钮的状态选择是修改凭证还是新增凭证
        private EFTextBox efTextBox9;
        private EFComboBox efCB_VOUCHER_TYPE_CODE;
        private EFComboBox efCB_COMPANY_CODE;
        private EFLabelText efCB_VCHR_STATUS_DESC;
        private EFTextBox efCOMPANY_CNAME;
        private EFLabel efLabel2;
        private EFCheckBox efCheckBox1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private int ii_rowchange_flag = 1;          // 用来判断是否是在左右翻阅纪录
        private int ii_funreturnCode = 0;           // 函数返回结果
        private int pop_flag = 0;                   //pop_flag用于区别是否为科目帮助开窗修改数据 为99则表示从开窗而来的
        private string v_year = " ";                // 当前会计期所属年份
        private string crrn_rate = "";              // 利率
        private string is_input_voucher_id = "";
        private string is_account_title_cname = "";
        private string[] t_crrn_rate = new String[100];
        private int query_flag = 0;
        private string company_code_transfer = "N";

        //千分位表示，例如当金额为，34523335.5,得出结果为34,523,335.50：
        private System.Globalization.NumberFormatInfo nfi = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
        /// <summary>
        /// Constructor
        /// </summary>
        public FormACAAP11()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP11));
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
            this.efCheckBox1 = new EF.EFCheckBox();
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
            this.efLT_SYSTEM_ID.EFType = EF.ValueType.ALL;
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
            this.efLT_CREDIT_AMOUNT.EFType = EF.ValueType.NUMBER;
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
            this.efLT_DEBIT_AMOUNT.EFType = EF.ValueType.NUMBER;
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
            this.efGrid1.EFCols = ((short)(32));
            this.efGrid1.EFRows = ((short)(1));
            this.efGrid1.EFUserCols = ((short)(31));
            this.efGrid1.EFUserRows = ((short)(0));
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
            this.efGrid1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.efGrid1_MouseClick);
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
            this.efGroupBox2.Controls.Add(this.efCheckBox1);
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
            // efCheckBox1
            // 
            this.efCheckBox1.AutoSize = true;
            this.efCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.efCheckBox1.ForeColor = System.Drawing.Color.Red;
            this.efCheckBox1.Location = new System.Drawing.Point(726, 57);
            this.efCheckBox1.Name = "efCheckBox1";
            this.efCheckBox1.Size = new System.Drawing.Size(74, 17);
            this.efCheckBox1.TabIndex = 111;
            this.efCheckBox1.Text = "调汇专用";
            this.efCheckBox1.UseVisualStyleBackColor = true;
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
            this.efCB_VCHR_STATUS_DESC.EFType = EF.ValueType.ALL;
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
            this.efLT_VOUCHER_AFFIX_NUM.EFType = EF.ValueType.INTEGER;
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
            this.efLT_VOUCHER_NO.EFType = EF.ValueType.ALL;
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
            this.efLT_VOUCHER_DATE.EFType = EF.ValueType.ALL;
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
            this.efLT_VOUCHER_STATUS.EFType = EF.ValueType.ALL;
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
            this.efButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton1.EnabledEx = false;
            this.efButton1.FnNo = 0;
            this.efButton1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton1.Hint = "";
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
            this.efButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton2.EnabledEx = false;
            this.efButton2.FnNo = 0;
            this.efButton2.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton2.Hint = "";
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
            this.efButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton3.EnabledEx = false;
            this.efButton3.FnNo = 0;
            this.efButton3.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton3.Hint = "";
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
            // FormACAAP11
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
            this.Name = "FormACAAP11";
            this.Text = "ACAAP11(凭证录入)";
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
        #region 普通函数区
        private void FormACAAP11_Load(object sender, System.EventArgs e)
        {
            // 功能名 ：acaaP11 凭证录入
            efGrid1.AllowEditing = false;
            efButton1.Enabled = false;
            efButton2.Enabled = false;
            efButton3.Enabled = false;//删除行的按钮
            efGrid1.EFAllowMenu = false;
            //*******以下为用户登陆后显示的帐套********
            EIInfo tempMmwr = new EIInfo();

            //从总帐菜单打开
            if (!company_code_transfer.Equals("N"))
            {
                efCB_COMPANY_CODE.Items.Clear();
                efCB_COMPANY_CODE.Items.Add(company_code_transfer);
                efCB_COMPANY_CODE.Text = company_code_transfer;
                company_code_transfer = "N";
            }
            else    //正常打开
            {
                //帐套[帐套隶属机构<company_code,company_cname>]
                BF = "select company_code as 帐套, company_cname as 帐套名称"
                       + " from tacaam1"
                       + " where company_code in"
                       + " ( select company_code"
                       + " from tacaamk"//用户隶属帐套表
                       + " where user_id = '" + p_sql_literal(tempMmwr.sys_info.userid) + "')"
                       + " order by company_code";
                Class1_sm.初始默认值(BF, efCB_COMPANY_CODE, efCOMPANY_CNAME, sender);
            }

            //年月
            System.DateTime crrn_date = System.DateTime.Now;
            string bl = crrn_date.Month.ToString();
            string year_month = crrn_date.Year.ToString() + new string('0', 2 - crrn_date.Month.ToString().Length) + bl;
            efCB_ACCOUNT_PERIOD.Text = year_month;
            //以下是刷新币种代码
            string sql = "select distinct currency_kind,currency_cname from tacaam5";
            Class1_sm.acdynsql_Hashtable(sql,efGrid1,"currency_kind");
        }

        /*
         * 查询   
         */
        private void FormACAAP11_EF_DO_F2(object sender, EF_Args e)
        {
            efGrid1.EFAllowMenu = false;
            ii_rowchange_flag = 0;
            button_flag = 2;
            efGrid1.AllowEditing = false;
            efButton1.Enabled = false;
            efButton2.Enabled = false;
            efButton3.Enabled = false;
            efLT_VOUCHER_NO.Enabled = true;
            this.p_query_record(0);
        }

        /*
         * 点击新增，做如下处理： 
         */
        private void FormACAAP11_EF_PRE_DO_F3(object sender, EF_Args e)
        {
            ii_rowchange_flag = 0;
            button_flag = 3;
            efGrid1.AllowEditing = true;
            efButton1.Enabled = true;
            efButton2.Enabled = true;
            efButton3.Enabled = true;
            efCB_COMPANY_CODE.Enabled = true;
            efLT_VOUCHER_NO.Enabled = false;

            //其他
            efLT_SYSTEM_ID.EFEnterText = "ACAA";
            efLT_VOUCHER_STATUS.EFEnterText = "10";
            efCB_VCHR_STATUS_DESC.EFEnterText = "录入";
            efLT_VOUCHER_NO.EFEnterText = "";
            efL_INPUT_VOUCHER.Text = EF.EF_Args.formUserName;
            //初定义第一行数据，赋默认值
            efGrid1.EFRows = 1;
            efGrid1.EFRows = efGrid1.EFRows + 1;
            //进入修改状态处理efgrid1的可修改性
            p_set_efgrid1_allowediting(efGrid1.EFRows - 1);
            efGrid1.SetData(1, "debit_credit_flag", "借");
            efLT_DEBIT_AMOUNT.EFEnterText = "";
            efLT_CREDIT_AMOUNT.EFEnterText = "";
            efGrid1.Focus();
            ii_rowchange_flag = 1;
        }

        /*
         * 点击保存按钮后做如下处理：
         */
        private void FormACAAP11_EF_DO_F3(object sender, EF_Args e)
        {   //凭证新增保存
            // 用户处理
            ef_args.buttonStatusHold = false;
            ii_funreturnCode = 0;
            if (this.efGrid1.Editor != null)
            {
                if (this.efGrid1.FinishEditing(false) == false)
                {
                    ii_funreturnCode = -1;
                    goto saverr;
                }
            }
            ii_funreturnCode = this.p_check_voucher_data_beforesave();
            if (ii_funreturnCode != 0)
            {
                goto saverr;
            }
            else
            {
                ii_funreturnCode = p_dml_data(3);
                if (ii_funreturnCode != 0) goto saverr;

                efGrid1.AllowEditing = false;
                efButton1.Enabled = false;
                efButton2.Enabled = false;
                efButton3.Enabled = false;
                efCB_ACCOUNT_PERIOD.Enabled = true;
                efLT_VOUCHER_NO.Enabled = true;
                ef_args.buttonStatusHold = false;
                button_flag = 0;
                ii_funreturnCode = 0;
                return;
            }
            saverr:
            ef_args.buttonStatusHold = true;
            ii_funreturnCode = 0;
        }

        /*
         * 新增后，如果点击取消，则做如下处理
         */
        private void FormACAAP11_EF_CANCEL_DO_F3(object sender, EF_Args e)
        {
            // 用户处理
            button_flag = 0;
            ef_args.buttonStatusHold = false;
            ii_funreturnCode = 0;
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);
            efGrid1.AllowEditing = false;
            efButton1.Enabled = false;
            efButton2.Enabled = false;
            efButton3.Enabled = false;
            efCB_ACCOUNT_PERIOD.Enabled = true;
            efLT_VOUCHER_NO.Enabled = true;
            //设置各输入框都清空
            efLT_VOUCHER_NO.EFEnterText = "";
            efLT_VOUCHER_STATUS.EFEnterText = "";
            efLT_VOUCHER_AFFIX_NUM.EFEnterText = "";
            efLT_SYSTEM_ID.EFEnterText = "";

            efGrid1.EFRows = 1;
            ii_funreturnCode = 0;
        }

       /*
        * 修改
        */
        private void FormACAAP11_EF_PRE_DO_F4(object sender, EF_Args e)
        {
            // 用户处理
            button_flag = 4;
            ii_rowchange_flag = 0;
            ii_funreturnCode = 0;

            int ii = 0;
            string temid = "";
            EIInfo tempMengmr = null;

            if (this.efLT_VOUCHER_NO.EFEnterText.Trim() == "")
            {
                this.EFMsgInfo = "修改凭证前，请先查询此凭证信息！";
                ii_funreturnCode = -1;
            }
            else
            {
                //只允许修改本模块及WLAP模块的凭证
                //对程序维护人员，修改特殊凭证，所以不对他进行判断
                tempMengmr = new EIInfo();
                if (tempMengmr.sys_info.userid != "100001")
                {
                    if (!(efLT_SYSTEM_ID.EFEnterText.ToString().Equals("ACAA") || efLT_SYSTEM_ID.EFEnterText.ToString().Equals("WLAP")))
                    {
                        this.EFMsgInfo = "不允许修改" + efLT_SYSTEM_ID.EFEnterText.ToString() + "模块抛入总帐凭证！";
                        ii_funreturnCode = -1;
                        return;
                    }
                }
                this.EFMsgInfo = "重新查询......！";
                if ((this.p_query_record(0) != 0) || (this.efGrid1.Rows.Count == 0))
                {
                    ii_funreturnCode = -1;
                }
                else
                {
                    //只有查询出的凭证是录入状态才能修改
                    if ((this.efLT_VOUCHER_STATUS.EFEnterText != "10")
                        & (this.efLT_VOUCHER_STATUS.EFEnterText != "00"))
                    {
                        ii_funreturnCode = -1;
                        this.EFMsgInfo = "凭证状态不为录入状态，不能修改凭证！";
                        return;
                    }
                    this.EFMsgInfo = "重新刷新数据......！";
                    for (ii = 1; ii <= this.efGrid1.EFRows - 1; ii++)
                    {
                        if ((((this.efGrid1.GetData(ii, "voucher_no")).ToString().Trim() != this.efLT_VOUCHER_NO.EFEnterText.Trim())
                            || ((this.efGrid1.GetData(ii, "voucher_date")).ToString().Trim() != this.efLT_VOUCHER_DATE.EFEnterText.Trim())))
                        {
                            temid = (this.efGrid1.GetData(ii, "account_title_code")).ToString().Trim();
                            if (this.p_check_account_title_code(temid, ii, 1) != 0)
                            {
                                ii_funreturnCode = -1;
                                return;
                            }
                            this.p_set_efgrid1_allowediting(ii);
                        }
                    }
                    this.EFMsgInfo = "";
                    this.efGrid1.AllowEditing = true;
                    this.efButton1.Enabled = true;
                    this.efButton2.Enabled = true;
                    this.efButton3.Enabled = true;
                    this.efLT_VOUCHER_DATE.Enabled = false;
                    this.efCB_COMPANY_CODE.Enabled = true;
                    this.efCB_VOUCHER_TYPE_CODE.Enabled = true;
                    this.efLT_VOUCHER_NO.Enabled = false;
                    this.efCB_ACCOUNT_PERIOD.Enabled = false;
                    ii_rowchange_flag = 1;
                }
            }
        }


        /*
         *点击EF_DO_F4后会到这个步骤
         */
        private void FormACAAP11_EF_DO_F4(object sender, EF_Args e)
        {   //凭证修改保存
            // 用户处理

            ii_rowchange_flag = 0;
            ef_args.buttonStatusHold = false;
            if (ii_funreturnCode == -1)
            {
                efGrid1.AllowEditing = false;
                button_flag = 0;
            }
            else
            {
                if ((efGrid1.Editor != null && !efGrid1.FinishEditing(false)) || this.p_check_voucher_data_beforesave() != 0)
                {
                    goto saveerr;
                }
                if (this.p_dml_data(4) != 0)
                {
                    goto saveerr;
                }

                efGrid1.AllowEditing = false;
                efButton1.Enabled = false;
                efButton2.Enabled = false;
                efButton3.Enabled = false;
                efCB_ACCOUNT_PERIOD.Enabled = true;
                efLT_VOUCHER_NO.Enabled = true;
                efCB_VOUCHER_TYPE_CODE.Enabled = true;
                button_flag = 0;
                p_query_record(0);
                return;
            
                saveerr: ef_args.buttonStatusHold= true;
                ii_funreturnCode = 0;
            }
           
        }

        /*
         * 当点击修改后，再点击取消，按取消的相应的处理
         */
        private void FormACAAP11_EF_CANCEL_DO_F4(object sender, EF_Args e)
        {   // 用户处理
            ii_rowchange_flag = 0;
            ii_funreturnCode = 0;
            button_flag = 0;
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);
            efGrid1.AllowEditing = false;
            efButton1.Enabled = false;
            efButton2.Enabled = false;
            efButton3.Enabled = false;
            efCB_ACCOUNT_PERIOD.Enabled = true;
            efLT_VOUCHER_NO.Enabled = true;
            efCB_VOUCHER_TYPE_CODE.Enabled = true;
            p_query_record(0);
        }

       /*
        * 如果 点击删除凭证，则做如下处理：
        */
        private void FormACAAP11_EF_PRE_DO_F5(object sender, EF_Args e)
        {   //预处理，此功能有修改界面，保留此功能
            ii_rowchange_flag = 0;

            button_flag = 5;
            efButton1.Enabled = true;
            efButton2.Enabled = true;
            efButton3.Enabled = true;
        }
       /*
        * 点击EF_DO_F5后，执行如下步骤 
        */
        private void FormACAAP11_EF_DO_F5(object sender, EF_Args e)
        {   // 用户处理

            string company_code = "";
            string vyear_month = "";
            string vvoucher_no = "";
            string choice_voucher_date = "";
            string voucher_type = "";

            company_code = efCB_COMPANY_CODE.Text.Trim();
            vyear_month = efCB_ACCOUNT_PERIOD.Text.Trim();
            vvoucher_no = efLT_VOUCHER_NO.EFEnterText.Trim();
            voucher_type = efCB_VOUCHER_TYPE_CODE.Text.Trim();

            if ((vyear_month == null) || (vyear_month == ""))
            {
                this.EFMsgInfo = "请先输入会计期！";
                return;
            }

            if ((vvoucher_no == null) || (vvoucher_no == ""))
            {
                this.EFMsgInfo = "请输入凭证号码！";
                return;
            }

            if (choice_voucher_date == null)
                choice_voucher_date = "";

            //组织数据新打包
            EIInfo ei = new EIInfo();
            ei.SetColName(1, 1, "company_code");
            ei.SetColVal(1, 1, "company_code", company_code);

            ei.SetColName(1, 2, "account_perd");
            ei.SetColVal(1, 1, "account_perd", vyear_month);

            ei.SetColName(1, 3, "voucher_no");
            ei.SetColVal(1, 1, "voucher_no", vvoucher_no);

            EIInfo ret = EITuxedo.CallService("acaap11_del", ei);

            if (ret.sys_info.flag != 0)
            {
                this.EFMsgInfo = ret.sys_info.msg;
            }
            else
            {
                this.EFMsgInfo = "凭证作废执行成功！";
                p_query_record(0);
                return;
            }


            ef_args.buttonStatusHold = true;

        }
        /*
         * 做完EF_DO_F5后，执行相应的自由操作
         */
        private void FormACAAP11_EF_CANCEL_DO_F5(object sender, EF_Args e)
        {   // 用户处理
            button_flag = 0;
        }

        #region 新加按钮 [新增凭证明细行]
        private void efButton1_Click(object sender, System.EventArgs e)
        {
            string rvalue;
            rvalue = p_check_row(efGrid1.EFUserRows);
            if (rvalue != "ok")
                return;

            ii_rowchange_flag = 0;
            efGrid1.EFRows = (short)(efGrid1.EFRows + 1);
            efGrid1.Select(efGrid1.EFRows - 1, 1);
            efGrid1.SetData(efGrid1.EFRows - 1, "debit_credit_flag", "借");
            efGrid1.SetData(efGrid1.EFRows - 1, "check_option", false);     //行重新初始化，否则默认与上面的值一样了
            efGrid1[efGrid1.EFRows - 1, "add_desc"] = efGrid1[efGrid1.EFRows - 2, "add_desc"];
            this.p_set_efgrid1_allowediting(efGrid1.EFRows - 1);
            ii_rowchange_flag = 1;
            //增加光标定位使用
            efGrid1.Focus();
            
        }
        #endregion

        #region 明细表[删除凭证明细行]
        //删除凭证明细行
        private void efButton3_Click(object sender, System.EventArgs e)
        {
            this.EFMsgInfo = "";
            if (efGrid1.Row > 0)
            {
                efGrid1.Rows.Remove(efGrid1.Row);//撤销某行使用该命令
            }
            else
            {
                this.EFMsgInfo = "请先选择需删除的行！";
                return;
            }

            //重算借方和贷方合计金额
            decimal dbamount = new decimal();
            decimal cramount = new decimal();


            dbamount = 0;
            cramount = 0;
            for (int jj = 1; jj <= efGrid1.EFRows - 1; jj++)
            {
                if (this.efGrid1[jj, "debit_credit_flag"] == null)
                    goto brgrid_0;
                if (this.efGrid1[jj, "debit_credit_flag"].ToString() == "借")
                {
                    if (efGrid1[jj, "rmb_amt"] != null)
                        dbamount = dbamount + decimal.Parse(this.efGrid1[jj, "rmb_amt"].ToString());
                }
                else
                {
                    if (efGrid1[jj, "rmb_amt"] != null)
                        cramount = cramount + decimal.Parse(this.efGrid1[jj, "rmb_amt"].ToString());
                }
            }

        brgrid_0:
            efLT_DEBIT_AMOUNT.EFEnterText = dbamount.ToString("N",nfi);
            efLT_CREDIT_AMOUNT.EFEnterText = cramount.ToString("N",nfi);

        }
        #endregion

        #endregion
        #region FormEvent相关的按钮处理
        // 这是触发按钮事件
        // 添加您的F7主程序处理代码
        private void FormACAAP11_EF_DO_F7(object sender, EF_Args e)
        {
            // 用户处理
            p_query_record(1);
        }

        // 添加您的F8主程序处理代码
        private void FormACAAP11_EF_DO_F8(object sender, EF_Args e)
        {
            // 用户处理
            p_query_record(2);
        }

        /*
         * 函数说明：p_query_record
         * 该函数主要实现按凭证号码进行查询，查询出结果
         */
        private int p_query_record(int up_down_flag)
        {
            query_flag = 1;
            string choice_company_code, choice_account_perd, choice_voucher_no, choice_voucher_date;
            choice_company_code = efCB_COMPANY_CODE.Text;
            choice_account_perd = efCB_ACCOUNT_PERIOD.Text.Trim();
            choice_voucher_no = efLT_VOUCHER_NO.EFEnterText.Trim();
            choice_voucher_date = efLT_VOUCHER_DATE.EFEnterText.Trim();
            if (!company_code_transfer.Equals("N"))
            {
                choice_company_code = company_code_transfer;
            }
            else
            {
                if (efCB_COMPANY_CODE.Text.Trim() == "")
                {
                    this.EFMsgInfo = "请选择帐套！";
                    query_flag = 0;
                    return -1;
                }
            }
            if (efCB_ACCOUNT_PERIOD.Text.Trim() == "")
            {
                this.EFMsgInfo = "请输入会计期！";
                query_flag = 0;
                return -1;
            }

            //最后一笔凭证的处理
            if (up_down_flag == 1 && efLT_VOUCHER_NO.EFEnterText.Trim() == "")
            {
                choice_voucher_no = "9999999";
            }
            else if (up_down_flag == 1 && efLT_VOUCHER_NO.EFEnterText.Trim() != "")
            {
                choice_voucher_no = efLT_VOUCHER_NO.EFEnterText.Trim();
            }
            else if (up_down_flag == 2 && efLT_VOUCHER_NO.EFEnterText.Trim() == "")
            {
                choice_voucher_no = "1";
            }
            else if (up_down_flag == 2 && efLT_VOUCHER_NO.EFEnterText.Trim() != "")
            {
                choice_voucher_no = efLT_VOUCHER_NO.EFEnterText.Trim();
            }
            else if (up_down_flag == 0 && efLT_VOUCHER_NO.EFEnterText.Trim() == "")
            {
                choice_voucher_no = "1";
            }
            else
            {
                choice_voucher_no = efLT_VOUCHER_NO.EFEnterText.Trim();
                up_down_flag = 4;
            }

            //打包
            EIInfo ei = new EIInfo();
            ei.SetColName(1, 1, "company_code");
            ei.SetColVal(1, 1, "company_code", choice_company_code.ToString());

            ei.SetColName(1, 2, "account_perd");
            ei.SetColVal(1, 1, "account_perd", choice_account_perd.ToString());

            ei.SetColName(1, 3, "voucher_type_code");
            ei.SetColVal(1, 1, "voucher_type_code", efCB_VOUCHER_TYPE_CODE.Text);

            ei.SetColName(1, 4, "voucher_no");
            ei.SetColVal(1, 1, "voucher_no", choice_voucher_no);

            ei.SetColName(1, 5, "up_down_flag");
            ei.SetColVal(1, 1, "up_down_flag", up_down_flag);

            //提交
            EIInfo ret = EITuxedo.CallService("acaap11_updown", ei);

            //以下可根据具体情况修改。
            if (ret.sys_info.flag != 0)
            {
                this.EFMsgInfo = ret.sys_info.msg;
                query_flag = 0;
                return -1;
            }
            else
            {
                //不能查询成功的情况
                if (ret.blk_info[0].row == 0)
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
                    else
                        if (up_down_flag == 1)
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

                //给表头数据区输入主表数据

                //此处凭证应与行凭证对应
                for (int jj = 1; jj <= ret.blk_info[0].Row; jj++)
                {
                    efLT_VOUCHER_DATE.EFEnterText = ret.GetColVal(jj, "voucher_date").ToString();
                    efLT_VOUCHER_NO.EFEnterText = ret.GetColVal(jj, "voucher_no");
                    efLT_VOUCHER_AFFIX_NUM.EFEnterText = ret.GetColVal(jj, "voucher_affix_num");
                    efLT_SYSTEM_ID.EFEnterText = ret.GetColVal(jj, "system_id").ToString();
                    efLT_VOUCHER_STATUS.EFEnterText = ret.GetColVal(jj, "vchr_status");
                    this.efCB_VCHR_STATUS_DESC.EFEnterText = ret.GetColVal(jj, "vchr_status_desc");
                    efL_CHARGE_MEMBER.Text = ret.GetColVal(jj, "charge_memb").ToString();
                    efL_CHECK_MEMB.Text = ret.GetColVal(jj, "check_memb").ToString();
                    efL_POSTING_MEMB.Text = ret.GetColVal(jj, "posting_memb").ToString();
                    efL_PAY_MEMB.Text = ret.GetColVal(jj, "pay_memb").ToString();
                    this.is_input_voucher_id = ret.GetColVal(jj, "input_voucher_id").ToString();
                }

                //取明细数据区数据，转成GRID数据格式
                ret.blk_now = 1; //设置当前IO 块
                ret.GetBlockVal(efGrid1);
                decimal dbamount, cramount, rmb_amt, uprmb_amt;
                dbamount = 0;
                cramount = 0;

                rmb_amt = new decimal(0);
                uprmb_amt = new decimal(0);

                //编辑区数据dml处理
                for (int jj = 1; jj <= ret.blk_info[1].row; jj++)
                {
                    if (efGrid1.GetData(jj, "debit_credit").ToString() == "1")
                    {
                        efGrid1.SetData(jj, "debit_credit_flag", '借');
                        rmb_amt = decimal.Parse(ret.GetColVal(jj, "rmb_amt"));
                        dbamount = dbamount + rmb_amt;
                    }
                    else
                    {
                        efGrid1.SetData(jj, "debit_credit_flag", '贷');
                        uprmb_amt = decimal.Parse(ret.GetColVal(jj, "rmb_amt"));
                        cramount = cramount + uprmb_amt;
                    }
                }

                if (ret.blk_info[1].row == 0)
                {
                    this.EFMsgInfo = "没有查询到凭证明细记录！";
                    query_flag = 0;
                    return -1;
                }

                efLT_DEBIT_AMOUNT.EFEnterText = dbamount.ToString("N",nfi);
                efLT_CREDIT_AMOUNT.EFEnterText = cramount.ToString("N",nfi);

                //每次记录查询都要重新初始化efgrid1的可视性
                p_set_efgrid1_allowvisible();
                this.EFMsgInfo = "查询成功，共查询到" + ret.blk_info[1].row + "条明细记录！";
                query_flag = 0;
                return 0;
            }
        }

        /*
         * 函数说明：p_check_account_title_code
         * 该函数主要检查输入的科目是不是存在
        */
        private int p_check_account_title_code(string account_title_code, int row, int flag)
        {
            int old_rowchange_flag = ii_rowchange_flag;
            ii_rowchange_flag = 0;
            if (account_title_code == "")
            {
                if (flag == 1)
                    this.EFMsgInfo = "请先输入科目代码";
                efGrid1.Focus();
                ii_rowchange_flag = old_rowchange_flag;
                return -1;
            }
            else if (account_title_code.Length != 4 && account_title_code.Length != 7
                && account_title_code.Length != 10 && account_title_code.Length != 13
                && account_title_code.Length != 16)
            {   //科目长度必须为4、7、10、13、16位
                MessageBox.Show("科目代码长度必须为4、7、10、13、16位");
                efGrid1.Focus();
                ii_rowchange_flag = old_rowchange_flag;
                return -1;
            }
            else if (this.p_query_account_title_code(efCB_COMPANY_CODE.Text, account_title_code, row) != 0)
            {
                ii_rowchange_flag = old_rowchange_flag;
                return -1;
            }
            else if (this.efGrid1.GetData(row, "del_flag").ToString() == "Y")
            {
                MessageBox.Show("科目代码已删除");
                efGrid1.Focus();
                ii_rowchange_flag = old_rowchange_flag;
                return -1;
            }
            else if (this.efGrid1.GetData(row, "start_use_flag").ToString() != "Y")
            {
                MessageBox.Show("科目代码未启用");
                efGrid1.Focus();
                ii_rowchange_flag = old_rowchange_flag;
                return -1;
            }
            else if (this.efGrid1.GetData(row, "voucher_or_not_flag").ToString() != "Y")   //凭证关联标志
            {
                MessageBox.Show("科目代码不能在凭证中录入");
                efGrid1.Focus();
                ii_rowchange_flag = old_rowchange_flag;
                return -1;
            }
            ii_rowchange_flag = old_rowchange_flag;
            return 0;
        }

        /*
         * 函数说明：p_check_voucher_data_beforesave
         * 该函数主要是做该凭证录入前数据完整性检查
         * 只有数据完整才可以保存到数据库中
         */
        private int p_check_voucher_data_beforesave()
        {   //该函数只检查相关数据
            int ii;
            string xx;
            int time_int, gridrows;
            time_int = 0;
            gridrows = 0;

            decimal dbamount = new decimal(0);
            decimal cramount = new decimal(0);

            double numabs;

            if (this.efCB_ACCOUNT_PERIOD.Text.ToString().Trim() == "")
            {
                this.EFMsgInfo = "请先选择会计期";
                return -1;
            }
            else if (this.efCB_VOUCHER_TYPE_CODE.Text.Trim() == "")
            {
                this.EFMsgInfo = "请先选择凭证分类代码";
                return -1;
            }
            else if (this.efLT_VOUCHER_AFFIX_NUM.EFEnterText.Trim() == "")
                time_int = 0;
            else
                time_int = System.Convert.ToInt32(this.efLT_VOUCHER_AFFIX_NUM.EFEnterText.Trim());

            gridrows = efGrid1.EFRows;
            if (gridrows == 1)
            {
                this.EFMsgInfo = "请输入凭证具体信息";
                efGrid1.EFRows = efGrid1.EFRows + 1;
                return -1;
            }
            efGrid1.Select(1, 2);
            for (ii = 1; ii <= gridrows - 1; ii++)
            {
                xx = this.p_check_row(ii);
                if (xx != "ok")
                {
                    time_int = efGrid1.Cols[xx].Index;
                    efGrid1.Select(ii, time_int);
                    return -1;
                }
            }

            //判断借贷数据是否配平
            for (ii = 1; ii <= gridrows - 1; ii++)
            {
                if (this.efGrid1[ii, "debit_credit_flag"].ToString() == "借")
                {
                    dbamount = dbamount + decimal.Parse(this.efGrid1[ii, "rmb_amt"].ToString().Trim());
                }
                else if (this.efGrid1[ii, "debit_credit_flag"].ToString() == "贷")
                {
                    cramount = cramount + decimal.Parse(this.efGrid1[ii, "rmb_amt"].ToString().Trim());
                }
                else
                {
                    this.EFMsgInfo = "借贷标记出错，不能保存凭证！";
                    return -1;
                }
            }
            numabs = double.Parse((dbamount - cramount).ToString().Trim());//若为decimal类型保存时数据也有误。
            if (numabs < 0)
                numabs = -numabs;
            if (numabs >= 0.01)
            {
                this.EFMsgInfo = "借贷金额不平衡，不能保存凭证！";
                ii_funreturnCode = -1;
                return -1;
            }
            efGrid1.EFChoiceCount = 1;
            return 0;
        }

        /*
         * 函数说明：p_check_row
         * 该函数主要是做行数据检查
         * 保证在程序保存之前，数据质量较好的
         */
        private string p_check_row(int row)
        {   //描述内容填写非强制，不判断非空
            string vqty_flag;
            string account_title_code;
            if (this.efGrid1.GetData(row, "account_title_code") == null)
            {
                account_title_code = "";
            }
            else
            {
                account_title_code = this.efGrid1.GetData(row, "account_title_code").ToString().Trim();
            }

            if (this.p_check_account_title_code(account_title_code, row, 0) != 0)
            {   //检查科目代码是否存在 是否是非最底科目
                return "account_title_code";

            }
            //科目合法性检查
            try
            {
                //判断金额数据
                decimal amt = System.Convert.ToDecimal(this.efGrid1.GetData(row, "rmb_amt"));
            }
            catch
            {
                this.EFMsgInfo = "金额数据类型出错！";
                return "rmb_amt";
            }
            if (System.Convert.ToDecimal(this.efGrid1.GetData(row, "rmb_amt")) == new decimal(0))
            {
                this.EFMsgInfo = "请输入金额！";
                return "rmb_amt";
            }
            //判断数量数据
            try
            {
                decimal nnumber = System.Convert.ToDecimal(this.efGrid1.GetData(row, "qty"));
            }
            catch
            {
                this.EFMsgInfo = "数量数据类型出错！";
                return "qty";
            }

            if (this.efGrid1.GetData(row, "qty_flag") == null)
            {
                vqty_flag = "";
            }
            else
            {
                vqty_flag = this.efGrid1.GetData(row, "qty_flag").ToString().Trim();
            }

            if ((vqty_flag != "Y") && (System.Convert.ToDecimal(this.efGrid1.GetData(row, "qty")) != new decimal(0)))
            {
                this.EFMsgInfo = "不能输入数量！";
                this.efGrid1.SetData(row, "qty", 0);
                return "qty";
            }
            //如果币种类型是空的则为人民币
            if ((string)(this.efGrid1.GetData(row, "currency_kind")) == "")
            {
                ((this.efGrid1)[row, "currency_kind"]) = "11";
            }
            decimal vfamt = System.Convert.ToDecimal(this.efGrid1.GetData(row, "foreign_amt"));
            if (((string)(this.efGrid1.GetData(row, "currency_kind"))) != "11" && ((string)(this.efGrid1.GetData(row, "currency_kind"))) != "")
            {
                if ((double)vfamt == 0 && !this.efCheckBox1.Checked)
                {
                    this.EFMsgInfo = "不是本位币，必须输入外币金额！";
                    return "foreign_amt";
                }

                if (this.efCheckBox1.Checked)
                {
                    this.efGrid1.SetData(row, "currency_kind", "11");
                    this.efGrid1.SetData(row, "crrn_rate", "1.0");
                }
            }
            //户号合法性检查
            if (this.p_check_id_code(row) != 0)
            {
                this.EFMsgInfo = "户号输入有误，请检查";
                return "id_code";
            }
            //参号合法性检查
            if (this.p_check_ref_code(row) != 0)
            {
                this.EFMsgInfo = "参号输入有误，请检查";
                return "ref_code";
            }
            return "ok";

        }

        /*
         * 函数说明：p_dml_data
         * 该函数主要完成调用SERVICE新增或更改凭证
         * 新增和修改传入参数各不相同
         */
        private int p_dml_data(int flag)
        {//flag=3 为新增，flag=4 为修改
            int ii = 0, ret_code = 0;
            EIInfo cols = new EIInfo();

            //简历对象
            cols.SetColName(1, 1, "company_code");
            cols.SetColVal(1, 1, "company_code", efCB_COMPANY_CODE.Text);

            cols.SetColName(1, 2, "account_perd");
            cols.SetColVal(1, 1, "account_perd", efCB_ACCOUNT_PERIOD.Text.Trim());

            cols.SetColName(1, 3, "voucher_no");
            if (button_flag == 3)
            {
                cols.SetColVal(1, 1, "voucher_no", " ");
            }
            else
            {
                cols.SetColVal(1, 1, "voucher_no", efLT_VOUCHER_NO.EFEnterText.Trim());
            }

            cols.SetColName(1, 4, "voucher_date");
            cols.SetColVal(1, 1, "voucher_date", efLT_VOUCHER_DATE.EFEnterText.Trim());

            cols.SetColName(1, 6, "system_id");
            cols.SetColVal(1, 1, "system_id", "ACAA");

            cols.SetColName(1, 7, "proce_code");
            cols.SetColVal(1, 1, "proce_code", "ACAAP11");

            cols.SetColName(1, 8, "vchr_status");
            cols.SetColVal(1, 1, "vchr_status", "10");

            cols.SetColName(1, 9, "del_flag");
            cols.SetColVal(1, 1, "del_flag", " ");

            cols.SetColName(1, 10, "voucher_type_code");
            cols.SetColVal(1, 1, "voucher_type_code", this.efCB_VOUCHER_TYPE_CODE.Text.Trim());

            cols.SetColName(1, 11, "account_year");
            cols.SetColVal(1, 1, "account_year", " ");

            cols.SetColName(1, 12, "voucher_affix_num");
            if (this.efLT_VOUCHER_AFFIX_NUM.EFEnterText.Trim() == "")
            {
                cols.SetColVal(1, 1, "voucher_affix_num", 0);
            }
            else
            {
                cols.SetColVal(1, 1, "voucher_affix_num", this.efLT_VOUCHER_AFFIX_NUM.EFEnterText.Trim());
            }

            cols.SetColName(1, 13, "input_voucher_id");
            cols.SetColVal(1, 1, "input_voucher_id", EF.EF_Args.formUserId);

            cols.SetColName(1, 14, "input_voucher");
            cols.SetColVal(1, 1, "input_voucher", EF.EF_Args.formUserName);

            cols.SetColName(1, 15, "create_time");
            cols.SetColVal(1, 1, "create_time", " ");

            cols.SetColName(1, 16, "create_by");
            cols.SetColVal(1, 1, "create_by", EF.EF_Args.formUserId);

            cols.SetColName(1, 17, "voucher_desc");
            cols.SetColVal(1, 1, "voucher_desc", "  ");

            //编辑表区数据
            for (ii = 1; ii <= this.efGrid1.Rows.Count - 1; ii++)
            {
                efGrid1.SetData(ii, "check_option", true);
                if (this.efGrid1.GetData(ii, "debit_credit_flag").ToString() == '借'.ToString())
                {
                    efGrid1.SetData(ii, "debit_credit", "1");
                }
                else
                {
                    efGrid1.SetData(ii, "debit_credit", "2");
                }
                //实现科目内控户号、参号的英文小写转为大写
                if (this.efGrid1.GetData(ii, "id_code") != null)
                {
                    efGrid1.SetData(ii, "id_code", this.efGrid1.GetData(ii, "id_code").ToString().ToUpper());
                }
                if (this.efGrid1.GetData(ii, "ref_code") != null)
                {
                    efGrid1.SetData(ii, "ref_code", this.efGrid1.GetData(ii, "ref_code").ToString().ToUpper());
                }

                if (this.efCheckBox1.Checked)
                {
                    efGrid1.SetData(ii, "currency_kind", "11");
                    efGrid1.SetData(ii, "crrn_rate", "1.0");
                }
            }

            cols.AddNewBlock();
            cols.SetBlockVal(efGrid1);
            //对block2进行时间初始化
            for (ii = 1; ii < this.efGrid1.Rows.Count; ii++)
            {
                cols.SetColName(2, 40, "create_time");  //修改创建时间
                cols.SetColVal(2, ii, "create_time", " ");
                cols.SetColName(2, 41, "create_by");    //修改创建人
                cols.SetColVal(2, ii, "create_by", EF.EF_Args.formUserName);
            }

            if (button_flag == 3)
            {
                EIInfo tts = EITuxedo.CallService("acaap11_ins", cols);

                if (tts.sys_info.flag != 0)
                {
                    this.EFMsgInfo = tts.sys_info.msg;
                    ret_code = -1;
                    goto row;
                }
                else
                {
                    //如果是新增凭证，提示用户新增凭证成功
                    efLT_VOUCHER_NO.EFEnterText = tts.GetColVal(1, "voucher_no");
                    efLT_VOUCHER_DATE.EFEnterText = tts.GetColVal(1, "voucher_date");
                    this.EFMsgInfo = "新增凭证成功！凭证号=" + tts.GetColVal(1, "voucher_no");
                }
            }
            else
            {
                if (button_flag == 4)
                {
                    cols.SetColName(1, 20, "update_time");
                    cols.SetColVal(1, 1, "update_time", " ");

                    cols.SetColName(1, 21, "update_by");
                    cols.SetColVal(1, 1, "update_by", EF.EF_Args.formUserName);

                    EIInfo tue = EITuxedo.CallService("acaap11_upd", cols);

                    if (tue.sys_info.flag != 0)
                    {
                        this.EFMsgInfo = tue.sys_info.msg;
                        ret_code = -1;
                        goto row;
                    }
                    this.EFMsgInfo = "修改凭证成功！";
                }
            }
            ret_code = 0;

            row:
            for (ii = 1; ii <= this.efGrid1.Rows.Count - 1; ii++)
            {
                efGrid1.SetData(ii, "check_option", false);	//恢复该选项，"不应过账"标志
            }
            return ret_code;
        }

        /*
         * 函数名：p_set_efgrid1_allowediting
         * 该函数主要是用来设置EFGRID1的某个单元格可以修改
         *此处根据凭证模板中定义该科目是不是激活（账户类型代码自动带出）
         * 另外该函数也可只限定某行的可修改性
         */
        private void p_set_efgrid1_allowediting(int row)
        {   //初始化EFGRID1的可修改性--根据EFGRID1中的核算类型等于空与不等于空来设置单元格的allowediting
            string id_code_type;
            string ref_code_type;
            string currency_kind;
            if (row < 0)
                return;
            //设置户号描述
            if (this.efGrid1.GetData(row, "id_code_type") == null)
            {
                id_code_type = "";
            }
            else
            {
                id_code_type = this.efGrid1[row, "id_code_type"].ToString().Trim();
            }
            if (id_code_type == "")
            {
                this.efGrid1.Cols["id_code"].AllowEditing = false;
                this.efGrid1.Cols["id_desc"].AllowEditing = false;
                this.efGrid1.Cols["id_code_desc"].AllowEditing = false;
            }
            else
            {
                this.efGrid1.Cols["id_code"].AllowEditing = true;
                this.efGrid1.Cols["id_desc"].AllowEditing = true;
                this.efGrid1.Cols["id_code_desc"].AllowEditing = true;
            }
            //设置参号描述
            if (this.efGrid1.GetData(row, "ref_code_type") == null)
                ref_code_type = "";
            else
                ref_code_type = this.efGrid1.GetData(row, "ref_code_type").ToString().Trim();
            if (ref_code_type == "")
            {
                this.efGrid1.Cols["ref_code"].AllowEditing = false;
                this.efGrid1.Cols["ref_desc"].AllowEditing = false;
                this.efGrid1.Cols["ref_code_desc"].AllowEditing = false;
            }
            else
            {
                this.efGrid1.Cols["ref_code"].AllowEditing = true;
                this.efGrid1.Cols["ref_desc"].AllowEditing = true;
                this.efGrid1.Cols["ref_code_desc"].AllowEditing = false;
            }
            //设置币种数据
            //币种kind,company_code,currency_type 值为11 时是人民币，不是11时是外币
            if (this.efGrid1.GetData(row, "currency_kind") == null)
                currency_kind = "";
            else
                currency_kind = this.efGrid1.GetData(row, "currency_kind").ToString().Trim();
            if (currency_kind != "11")
            {
                this.efGrid1.Cols["crrn_rate"].AllowEditing = true;
                this.efGrid1.Cols["foreign_amt"].AllowEditing = true;
            }
            else
            {
                this.efGrid1.Cols["crrn_rate"].AllowEditing = false;
                this.efGrid1.Cols["foreign_amt"].AllowEditing = false;
            }
            //数量及数量单位
            this.efGrid1.Cols["qty"].AllowEditing = true;
            this.efGrid1.Cols["qty_unit"].AllowEditing = true;
        }

        /*
         * 函数名：p_set_efgrid1_allowvisiable
         * 该函数主要是用来设置EFGRID1的某个单元格的可视性
         */
        private void p_set_efgrid1_allowvisible()
        {   //设置xx科目是否显示户号信息  cash
            this.efGrid1.Cols["id_code"].Visible = false;
            this.efGrid1.Cols["id_desc"].Visible = false;
            this.efGrid1.Cols["id_code_desc"].Visible = false;
            this.efGrid1.Cols["ref_code"].Visible = false;
            this.efGrid1.Cols["ref_desc"].Visible = false;
            this.efGrid1.Cols["ref_code_desc"].Visible = false;
            this.efGrid1.Cols["qty"].Visible = false;
            this.efGrid1.Cols["qty_unit"].Visible = false;
            this.efGrid1.Cols["crrn_rate"].Visible = false;
            this.efGrid1.Cols["foreign_amt"].Visible = false;
            this.efGrid1.Cols["currency_kind"].Visible = false;
            //设置户号相关信息是否可见
            for (int ii = 1; ii <= this.efGrid1.EFUserRows; ii++)
            {
                if (this.efGrid1.GetData(ii, "id_code_type") != null && (!(this.efGrid1.GetData(ii, "id_code_type")).ToString().Equals("")) && ((this.efGrid1.GetData(ii, "id_code_type")).ToString() != " "))
                {
                    this.efGrid1.Cols["id_code"].Visible = true;
                    this.efGrid1.Cols["id_desc"].Visible = true;
                    this.efGrid1.Cols["id_code_desc"].Visible = true;
                    break;
                }
            }
            //设置参号相关信息是否可见
            for (int ii = 1; ii <= this.efGrid1.EFUserRows; ii++)
            {
                if (this.efGrid1.GetData(ii, "ref_code_type") != null && (!(this.efGrid1.GetData(ii, "ref_code_type")).ToString().Equals("")) && ((this.efGrid1.GetData(ii, "ref_code_type")).ToString() != " "))
                {
                    this.efGrid1.Cols["ref_code"].Visible = true;
                    this.efGrid1.Cols["ref_desc"].Visible = true;
                    this.efGrid1.Cols["ref_code_desc"].Visible = true;
                    break;
                }
            }
            //设置币种
            for (int ii = 1; ii <= this.efGrid1.EFUserRows; ii++)
            {
                if (this.efGrid1.GetData(ii, "currency_kind") != null && (!(this.efGrid1.GetData(ii, "currency_kind")).ToString().Equals("11")) && ((this.efGrid1.GetData(ii, "currency_kind")).ToString() != " "))
                {
                    this.efGrid1.Cols["crrn_rate"].Visible = true;
                    this.efGrid1.Cols["foreign_amt"].Visible = true;
                    this.efGrid1.Cols["currency_kind"].Visible = true;
                    break;
                }
            }
            //设置数量相关信息是否可见
            for (int ii = 1; ii <= this.efGrid1.EFUserRows; ii++)
            {
                if (this.efGrid1.GetData(ii, "qty_flag") != null && ((this.efGrid1.GetData(ii, "qty_flag")).ToString() == "Y") && ((this.efGrid1.GetData(ii, "qty_flag")).ToString() != " "))
                {
                    this.efGrid1.Cols["qty"].Visible = true;
                    this.efGrid1.Cols["qty_unit"].Visible = true;
                    break;
                }
            }
        }

        /*
        * 函数名：p_query_account_title_code
        * 该函数主要是向服务器传递帐套，科目代码信息，是否存在该科目代码，又
        * 科目代码是不是末级科目代码
        */
        private int p_query_account_title_code(string company_code, string account_title_code, int row)
        {   //获取科目的相关信息（包括科目描述、核算类型等）
            //该函数只负责查询该科目是否存在，若存在检查相关数据是否完整。并将查询结果送回efgrid
            is_account_title_cname = "";

            EIInfo ei = new EIInfo();
            ei.SetColName(1, 1, "company_code");
            ei.SetColVal(1, 1, "company_code", company_code);

            ei.SetColName(1, 2, "account_title_code");
            ei.SetColVal(1, 1, "account_title_code", account_title_code);

            EIInfo ret = EITuxedo.CallService("acaapacc_inq", ei);
            if (ret.sys_info.flag != 0)
            {
                efGrid1.Focus();
                return -1;
            }
            if (ret.blk_info[0].Row == 0)
            {
                this.EFMsgInfo = "未找到此科目代码!";
                efGrid1.Focus();
                return -1;
            }
            is_account_title_cname = ret.GetColVal(1, "account_title_cname").ToString().Trim();
            efGrid1.SetData(row, "account_title_cname", ret.GetColVal(1, "account_title_cname").ToString().Trim());
            efGrid1.SetData(row, "id_code_type", ret.GetColVal(1, "id_code_type").ToString().Trim());
            efGrid1.SetData(row, "id_code_desc", ret.GetColVal(1, "id_code_desc").ToString().Trim());
            efGrid1.SetData(row, "ref_code_type", ret.GetColVal(1, "ref_code_type").ToString().Trim());
            efGrid1.SetData(row, "ref_code_desc", ret.GetColVal(1, "ref_code_desc").ToString().Trim());
            efGrid1.SetData(row, "start_use_flag", ret.GetColVal(1, "start_use_flag").ToString().Trim());
            efGrid1.SetData(row, "currency_kind", ret.GetColVal(1, "currency_kind").ToString().Trim());
            efGrid1.SetData(row, "qty_flag", ret.GetColVal(1, "qty_flag").ToString().Trim());
            efGrid1.SetData(row, "qty_unit", ret.GetColVal(1, "qty_unit").ToString().Trim());
            efGrid1.SetData(row, "voucher_or_not_flag", ret.GetColVal(1, "voucher_or_not_flag").ToString().Trim());
            efGrid1.SetData(row, "del_flag", ret.GetColVal(1, "del_flag").ToString().Trim());
            return 0;
        }

        // 当efGrid1的科目代码、借贷标记、金额、币种、外币金额的数据发生变化时，调用相应函数
        private void efGrid1_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (query_flag == 1)
            {
                return;
            }

            decimal total_debit_amt = new decimal(0);
            decimal total_credit_amt = new decimal(0);
            decimal foreign_amt = new decimal(0);
            decimal rate = new decimal(0);
            string temp_account_title_code = "";
   
            switch (efGrid1.Cols[e.Col].Name.ToLower())
            {
                case "account_title_code":
                    if (pop_flag == 99)
                    {
                        pop_flag = 0;
                        return;
                    }
                    #region account_title_code case language
                    // 科目中英文名称
                    if (this.efGrid1[e.Row, "account_title_code"] == null)
                        temp_account_title_code = "";
                    else
                        temp_account_title_code = this.efGrid1[e.Row, "account_title_code"].ToString().Trim();
                    if (p_check_account_title_code(temp_account_title_code, e.Row, 1) != 0)
                        break;
                    p_set_efgrid1_allowediting(e.Row);
                    p_set_efgrid1_allowvisible();
                    #endregion
                    break;
                case "debit_credit_flag":
                case "rmb_amt":
                    #region rmb_amt case language
                    //重算借方和贷方合计金额
                    for (int jj = 1; jj <= efGrid1.EFRows - 1; jj++)
                    {
                        if (this.efGrid1[jj, "debit_credit_flag"] == null)
                            break;
                        if (this.efGrid1[jj, "debit_credit_flag"].ToString() == "借")
                        {
                            if (this.efGrid1[jj, "rmb_amt"] != null)
                                total_debit_amt = total_debit_amt + decimal.Parse(this.efGrid1[jj, "rmb_amt"].ToString());
                        }
                        else
                        {
                            if (this.efGrid1[jj, "rmb_amt"] != null)
                                total_credit_amt = total_credit_amt + decimal.Parse(this.efGrid1[jj, "rmb_amt"].ToString());
                        }
                    }
                    efLT_DEBIT_AMOUNT.EFEnterText = total_debit_amt.ToString("N", nfi);
                    efLT_CREDIT_AMOUNT.EFEnterText = total_credit_amt.ToString("N", nfi);
                    #endregion
                    break;
                case "currency_kind":
                    #region currency_kind case language
                    if ((((string)this.efGrid1[e.Row, "currency_kind"]) == " ") || (((string)this.efGrid1[e.Row, "currency_kind"]) == ""))
                    {
                        ((this.efGrid1)[e.Row, "currency_kind"]) = "11";
                    }
                    if (this.efCheckBox1.Checked)
                    {
                        this.efGrid1.SetData(e.Row, "currency_kind", "11");
                        this.efGrid1.SetData(e.Row, "foreign_amt", "0");
                        this.efGrid1.SetData(e.Row, "crrn_rate", "1.0");
                        break;
                    }

                    //银行类科目录入本位币转换成外币=本位币／当时汇率
                    //若是外币转换成本位币=外币×当时汇率
                    //当币种是本位币时金额＝输入金额0或不输入；当币种不是本位币时根据当时汇率计算转换
                    if (((string)((this.efGrid1)[e.Row, "currency_kind"])) == "11")
                        break;
                    //外汇换算,得到当行利率
                    if (this.efGrid1[e.Row, "currency_kind"] != null)
                    {
                        EIInfo eii = new EIInfo();
                        eii.SetColName(1, 1, "company_code");
                        eii.SetColVal(1, "company_code", efCB_COMPANY_CODE.Text);
                        eii.SetColName(1, 2, "currency_kind");
                        eii.SetColVal(1, "currency_kind", efGrid1[e.Row, "currency_kind"]);

                        eii.SetColName(1, 3, "account_perd");
                        eii.SetColVal(1, "account_perd", efCB_ACCOUNT_PERIOD.Text.Trim());

                        EIInfo tte = EITuxedo.CallService("acaam6_inq", eii);
                        //如果查到该币种的汇率，取出最新的汇率值。如果查不到，取原状态值
                        if (tte.blk_info[0].Row != 0)
                            this.efGrid1[e.Row, "crrn_rate"] = System.Convert.ToDecimal(tte.GetColVal(1, "start_rate"));
                    }
                    if (this.efGrid1[e.Row, "crrn_rate"] == null)
                        rate = new decimal(0);
                    else if (this.efGrid1[e.Row, "foreign_amt"] == null)
                        foreign_amt = new decimal(0);
                    else
                    {
                        rate = decimal.Parse(this.efGrid1[e.Row, "crrn_rate"].ToString());
                        foreign_amt = decimal.Parse(this.efGrid1[e.Row, "foreign_amt"].ToString());
                    }
                    this.efGrid1[e.Row, "rmb_amt"] = (foreign_amt * rate);
                    for (int jj = 1; jj <= efGrid1.EFRows - 1; jj++)
                    {
                        if (this.efGrid1[jj, "debit_credit_flag"] == null)
                            break;
                        if (this.efGrid1[jj, "debit_credit_flag"].ToString() == "借")
                        {
                            if (this.efGrid1[jj, "rmb_amt"] != null)
                                total_debit_amt = total_debit_amt + decimal.Parse(this.efGrid1[jj, "rmb_amt"].ToString());
                        }
                        else
                        {
                            if (this.efGrid1[jj, "rmb_amt"] != null)
                                total_credit_amt = total_credit_amt + decimal.Parse(this.efGrid1[jj, "rmb_amt"].ToString());

                        }
                    }
                    efLT_DEBIT_AMOUNT.EFEnterText = total_debit_amt.ToString("N",nfi);
                    efLT_CREDIT_AMOUNT.EFEnterText = total_credit_amt.ToString("N",nfi);
                    #endregion
                    break;
                case "foreign_amt":
                    #region foreign_amt case language
                    //外币行修改外币金额，自动运算本币金额
                    foreign_amt = decimal.Parse(this.efGrid1[e.Row, "foreign_amt"].ToString());
                    if (this.efGrid1[e.Row, "crrn_rate"] == null)
                        rate = new decimal(0);
                    else
                        rate = decimal.Parse(this.efGrid1[e.Row, "crrn_rate"].ToString());
                    this.efGrid1[e.Row, "rmb_amt"] = System.Math.Round(foreign_amt * rate, 2);
                    for (int jj = 1; jj <= efGrid1.EFRows - 1; jj++)
                    {
                        if (this.efGrid1[jj, "debit_credit_flag"] == null)
                            break;
                        if (this.efGrid1[jj, "debit_credit_flag"].ToString() == "借")
                        {
                            if (this.efGrid1[jj, "rmb_amt"] != null)
                                total_debit_amt = total_debit_amt + decimal.Parse(this.efGrid1[jj, "rmb_amt"].ToString());
                        }
                        else
                        {
                            if (this.efGrid1[jj, "rmb_amt"] != null)
                                total_credit_amt = total_credit_amt + decimal.Parse(this.efGrid1[jj, "rmb_amt"].ToString());
                        }
                    }
                    efLT_DEBIT_AMOUNT.EFEnterText = total_debit_amt.ToString("N", nfi);
                    efLT_CREDIT_AMOUNT.EFEnterText = total_credit_amt.ToString("N", nfi);
                    #endregion
                    break;
            }
            ii_rowchange_flag = 0;
        }

        /*
       * 函数名：p_check_id_code
       * 该函数主要检查户号是否合法
      */
        private int p_check_id_code(int row)
        {   //该函数只检查相关数据
            string id_code_type;
            string id_code;
            if (this.efGrid1[row, "id_code_type"] == null)
            {
                id_code_type = "";
            }
            else
            {
                id_code_type = this.efGrid1[row, "id_code_type"].ToString().Trim();
            }
            if (this.efGrid1[row, "id_code"] == null)
                id_code = "";
            else
                id_code = this.efGrid1[row, "id_code"].ToString().Trim();
            if (id_code_type == "")
            {
                if (id_code != "")
                {
                    this.EFMsgInfo = "不能输入户号！";
                    MessageBox.Show("不能输入户号！");
                    return -1;
                }
            }
            else
            {
                if (id_code == "")
                {
                    this.EFMsgInfo = "请先输入户号！";
                    MessageBox.Show("请先输入户号！");
                    return -1;
                }
            }
            return 0;
        }

        /*
        * 函数名：p_check_ref_code
        * 该函数主要检查参号是否合法
       */
        private int p_check_ref_code(int row)
        {   //该函数只检查相关数据
            string ref_code_type, ref_code;
            if (this.efGrid1[row, "ref_code_type"] == null)
                ref_code_type = "";
            else
                ref_code_type = this.efGrid1[row, "ref_code_type"].ToString().Trim();

            if (this.efGrid1[row, "ref_code"] == null)
                ref_code = "";
            else
                ref_code = this.efGrid1[row, "ref_code"].ToString().Trim();

            if (ref_code_type == "")
            {
                if (ref_code != "")
                {
                    this.EFMsgInfo = "不能输入参号！";
                    MessageBox.Show("不能输入参号！");
                    return -1;
                }
            }
            else
            {
                if (ref_code == "")
                {
                    this.EFMsgInfo = "请先输入参号！";
                    MessageBox.Show("请先输入参号！");
                    return -1;
                }
            }
            return 0;
        }

        // efCB_COMPANY_CODE点击弹出下拉菜单事件的方法
        private void efCB_COMPANY_CODE_EFDropDownEvent(object sender, System.EventArgs e)
        {
            EIInfo my_tua = new EIInfo();
            //*******以下为用户登陆后显示的帐套********
            string itc = my_tua.sys_info.userid;
            //帐套[帐套隶属机构<company_code,company_cname>]
            string sql = "select company_code as 帐套, company_cname as 帐套名称"
                     + " from tacaam1"
                     + " where company_code in"
                     + " ( select company_code"
                     + " from tacaamk"//用户隶属帐套表
                     + " where user_id = '" + p_sql_literal(itc) + "')";
            Class1_sm.下拉列表(sql, efCB_COMPANY_CODE, efCOMPANY_CNAME, sender);


            //*******取得该帐套的币种代码********
            string temp_company_code = efCB_COMPANY_CODE.Text.Trim();
            string sqll = "select currency_kind, currency_cname from tacaam5 where company_code= '" + p_sql_literal(temp_company_code) + "'";
            Class1_sm.acdynsql_Hashtable(sqll, efGrid1, "currency_kind");
        }


        // efCB_ACCOUNT_PERIOD点击弹出下拉菜单事件的方法
        private void efCB_ACCOUNT_PERIOD_EFDropDownEvent(object sender, System.EventArgs e)
        {
            string temp_company_code = efCB_COMPANY_CODE.Text.Trim();
            this.v_year = System.DateTime.Now.Year.ToString();
            string ypsql = "select ACCOUNT_PERD as 会计期,ACCOUNT_PERD_STATUS as 会计期状态 "
                + " from  tacaam8 where company_code = '" + p_sql_literal(temp_company_code) + "' and  account_year = '" + this.v_year + "' order by account_perd ASC";

            Class1_sm.下拉列表(ypsql, efCB_ACCOUNT_PERIOD, efTextBox9);

        }

        // efCB_VOUCHER_TYPE_CODE 点击弹出下拉菜单事件的方法
        private void efCB_VOUCHER_TYPE_CODE_EFDropDownEvent(object sender, System.EventArgs e)
        {
            string temp_company_code = efCB_COMPANY_CODE.Text.Trim();
            string sql = "select distinct voucher_type_code as 凭证类别,voucher_type_desc as 中文描述 "
                 + " from  tacaam9 where COMPANY_CODE = '" + p_sql_literal(temp_company_code) + "' order by voucher_type_code";

            Class1_sm.下拉列表(sql, efCB_VOUCHER_TYPE_CODE);
        }

        // 拼入SQL字符串常量的值做单引号转义
        private static string p_sql_literal(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        //被FORM : ACAAP31，acaap11_query调用传递参数赋值
        private void FormACAAP11_EF_START_FORM_BY_EF(object sender, EF_Args i_args)
        {
            efCB_ACCOUNT_PERIOD.Text = i_args.callParams[0];
            company_code_transfer = i_args.callParams[1];
            efLT_VOUCHER_DATE.EFEnterText = i_args.callParams[2];
            efLT_VOUCHER_NO.EFEnterText = i_args.callParams[3];
            efCB_VOUCHER_TYPE_CODE.Text = i_args.callParams[3].Substring(0, 2);
            this.p_query_record(0);
        }

        // efCB_ACCOUNT_PERIOD会计期发生变化时进行相应的操作
        private void efCB_ACCOUNT_PERIOD_TextChanged(object sender, System.EventArgs e)
        {
            if (efCB_ACCOUNT_PERIOD.Text.Trim() == "")
                efLT_VOUCHER_DATE.EFEnterText = "";
            else if (efCB_ACCOUNT_PERIOD.Text.Trim() == DateTime.Today.ToString("yyyyMMdd").Substring(0, 6))
                efLT_VOUCHER_DATE.EFEnterText = DateTime.Today.ToString("yyyyMMdd");
            else
                //会计月份小于当前系统月份，将[凭证日期]默认值置为会计月份的25日
                //会计月份大于系统月份，则置为会计月份的第一天
                if (string.Compare(efCB_ACCOUNT_PERIOD.Text.Trim(), DateTime.Today.ToString("yyyyMMdd").Substring(0, 6)) < 0)
                    efLT_VOUCHER_DATE.EFEnterText = efCB_ACCOUNT_PERIOD.Text.Trim() + "25";
                else
                    efLT_VOUCHER_DATE.EFEnterText = efCB_ACCOUNT_PERIOD.Text.Trim() + "01";
        }


        //efCB_COMPANY_CODE账套发生变化时的处理
        private void efCB_COMPANY_CODE_TextChanged(object sender, System.EventArgs e)
        {
            EIInfo ei = new EIInfo();
            ei.SetColName(1, 1, "company_code");
            ei.SetColVal(1, "company_code", efCB_COMPANY_CODE.Text);

            EIInfo ret = EITuxedo.CallService("acaam01_inq", ei);
            if (ret.blk_info[0].Row != 0)
            {
                efL_CHARGE_MEMBER.Text = ret.GetColVal(1, "charge_memb").ToString().Trim();
            }
        }
        #endregion


        private void efGrid1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (efGrid1.Cols[efGrid1.Col].Name == "voucher_no")
                {
                    if (efGrid1.Row < efGrid1.EFRows - 1)
                    {
                        //如果当前行不是最后一行，则光标移动到下一行的凭证号码列
                        efGrid1.Select(efGrid1.Row + 1, 0);
                        efGrid1.Focus();
                    }
                    else
                    {
                        //增新增和修改模式下回车新增一行
                        if (button_flag == 3 || button_flag == 4)
                        {
                            string rvalue;
                            rvalue = p_check_row(efGrid1.EFUserRows);
                            if (rvalue != "ok")
                                return;
                            ii_rowchange_flag = 0;
                            efGrid1.EFRows++;
                            efGrid1[efGrid1.EFRows - 1, "debit_credit_flag"] = "借";
                            efGrid1[efGrid1.EFRows - 1, "add_desc"] = efGrid1[efGrid1.EFRows - 2, "add_desc"];
                            efGrid1.Focus();
                            efGrid1.Select(efGrid1.EFRows - 1, 0);
                            ii_rowchange_flag = 1;
                        }
                    }
                }

                if (efGrid1.Cols[efGrid1.Col].Name == "account_title_code")
                {
                    string[] kkm = new string[12];
                    kkm[0] = " ";
                    kkm[1] = " ";
                    kkm[2] = " ";
                    kkm[3] = " ";
                    kkm[4] = " ";
                    kkm[5] = " ";
                    kkm[6] = " ";
                    kkm[7] = " ";
                    kkm[8] = " ";
                    kkm[9] = " ";
                    kkm[10] = " ";
                    kkm[11] = " ";

                    string[] rii = kkm;

                    pop_flag = 99;
                    FormACAAPOPX acaapPOP011 = new FormACAAPOPX();

                    EF_Args.common_parameter_6 = " ";
                    EF_Args.common_parameter_6 = efCB_COMPANY_CODE.Text.ToString();

                    //如果行不存在，则赋值"",避免报错
                    if (efGrid1.GetData(efGrid1.Row, "account_title_code") == null)
                        efGrid1.SetData(efGrid1.Row, "account_title_code", " ");

                    EF_Args.common_parameter_7 = " ";
                    EF_Args.common_parameter_7 = efGrid1.GetData(efGrid1.Row, "account_title_code").ToString();

                    acaapPOP011.ShowDialog();
                    rii = acaapPOP011.Get_result();
                    if (rii[6] == " " || rii[6] == "")
                        rii[6] = "11";
                    efGrid1[efGrid1.Row, "account_title_code"] = rii[0];
                    efGrid1[efGrid1.Row, "account_title_cname"] = rii[1];

                    efGrid1[efGrid1.Row, "id_code"] = " ";
                    efGrid1[efGrid1.Row, "id_desc"] = " ";

                    efGrid1[efGrid1.Row, "id_code_type"] = rii[2];
                    efGrid1[efGrid1.Row, "id_code_desc"] = rii[3];
                    efGrid1[efGrid1.Row, "ref_code_type"] = rii[4];
                    efGrid1[efGrid1.Row, "ref_code"] = " ";
                    efGrid1[efGrid1.Row, "ref_desc"] = " ";
                    efGrid1[efGrid1.Row, "ref_code_desc"] = rii[5];
                    efGrid1[efGrid1.Row, "currency_kind"] = rii[6];
                    efGrid1[efGrid1.Row, "qty_flag"] = rii[7];
                    efGrid1[efGrid1.Row, "qty_unit"] = rii[8];
                    efGrid1[efGrid1.Row, "start_use_flag"] = rii[9];
                    efGrid1[efGrid1.Row, "voucher_or_not_flag"] = rii[10];
                    efGrid1[efGrid1.Row, "del_flag"] = rii[11];
                    //账户类型代码自动引入科目代码后将引入相关的所有数据项
                    this.p_set_efgrid1_allowediting(efGrid1.Row);
                    this.p_set_efgrid1_allowvisible();
                }

                //如果当前科目代码存在输入户号
                if (efGrid1.Cols[efGrid1.Col].Name == "id_code" && efGrid1[efGrid1.Row, "id_code_type"].ToString() != " " && efGrid1[efGrid1.Row, "id_code_type"].ToString() != "")
                {
                    string[] rii;
                    FormACAAPOPY acaapPOP012 = new FormACAAPOPY();

                    EF_Args.common_parameter_6 = " ";
                    EF_Args.common_parameter_6 = efCB_COMPANY_CODE.Text.ToString();
                    EF_Args.common_parameter_8 = " ";
                    EF_Args.common_parameter_8 = efGrid1.GetDataDisplay(efGrid1.RowSel, "id_code_type").ToString();
                    EF_Args.common_parameter_9 = " ";
                    EF_Args.common_parameter_9 = efGrid1.GetDataDisplay(efGrid1.RowSel, "id_code_desc").ToString();
                    acaapPOP012.ShowDialog();
                    rii = acaapPOP012.Get_result();
                    efGrid1[efGrid1.Row, "id_code"] = rii[0];
                    efGrid1[efGrid1.Row, "id_desc"] = rii[1];
                }
                //如果当前科目代码存在输入参号
                if (efGrid1.Cols[efGrid1.Col].Name == "ref_code" && efGrid1[efGrid1.Row, "ref_code_type"].ToString() != " " && efGrid1[efGrid1.Row, "ref_code_type"].ToString() != "")
                {
                    string[] rii;
                    FormACAAPOPZ acaapPOP011 = new FormACAAPOPZ();

                    EF_Args.common_parameter_6 = " ";
                    EF_Args.common_parameter_6 = efCB_COMPANY_CODE.Text.ToString();
                    EF_Args.common_parameter_8 = " ";
                    EF_Args.common_parameter_8 = efGrid1.GetDataDisplay(efGrid1.RowSel, "ref_code_type").ToString();
                    EF_Args.common_parameter_9 = " ";
                    EF_Args.common_parameter_9 = efGrid1.GetDataDisplay(efGrid1.RowSel, "ref_code_desc").ToString();
                    acaapPOP011.ShowDialog();
                    rii = acaapPOP011.Get_result();
                    efGrid1[efGrid1.Row, "ref_code"] = rii[0];
                    efGrid1[efGrid1.Row, "ref_desc"] = rii[1];
                }

            }
        }

        private void FormACAAP11_EF_DO_F6(object sender, EF_Args e)
        {   //凭证复制保存
            // 用户处理
            ef_args.buttonStatusHold = false;
            ii_funreturnCode = 0;
            if (this.efGrid1.Editor != null)
            {
                if (this.efGrid1.FinishEditing(false) == false)
                {
                    ii_funreturnCode = -1;
                    goto saverr;
                }
            }
            ii_funreturnCode = this.p_check_voucher_data_beforesave();
            if (ii_funreturnCode != 0)
            {
                goto saverr;
            }
            else
            {
                ii_funreturnCode = p_dml_data(3);
                if (ii_funreturnCode != 0) goto saverr;

                efGrid1.AllowEditing = false;
                efButton1.Enabled = false;
                efButton2.Enabled = false;
                efButton3.Enabled = false;
                efCB_ACCOUNT_PERIOD.Enabled = true;
                efLT_VOUCHER_NO.Enabled = true;

                ef_args.buttonStatusHold = false;
                button_flag = 0;
                ii_funreturnCode = 0;
                return;
            }
            saverr:
            ef_args.buttonStatusHold = true;
            ii_funreturnCode = 0;
        
        }

        private void FormACAAP11_EF_CANCEL_DO_F6(object sender, EF_Args e)
        {   //  凭证复制后，如果点击CANCEL执行如下步骤
            // 用户处理
            button_flag = 0;
            ef_args.buttonStatusHold = false;
            ii_funreturnCode = 0;
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);
            efGrid1.AllowEditing = false;
            efButton1.Enabled = false;
            efButton2.Enabled = false;
            efButton3.Enabled = false;
            efCB_ACCOUNT_PERIOD.Enabled = true;
            efLT_VOUCHER_NO.Enabled = true;
            //设置各输入框都清空
            efLT_VOUCHER_NO.EFEnterText = "";
            efLT_VOUCHER_STATUS.EFEnterText = "";
            efLT_VOUCHER_AFFIX_NUM.EFEnterText = "";
            efLT_SYSTEM_ID.EFEnterText = "";
            efGrid1.EFRows = 1;
            ii_funreturnCode = 0;
        
        }

        private void FormACAAP11_EF_PRE_DO_F6(object sender, EF_Args e)
        {   //点击F6复制功能按钮时，执行如下描述
            ii_rowchange_flag = 0;
            button_flag = 3;
            efGrid1.AllowEditing = true;
            efButton1.Enabled = true;
            efButton2.Enabled = true;
            efButton3.Enabled = true;
            efCB_COMPANY_CODE.Enabled = true;
            efLT_VOUCHER_NO.EFEnterText = " ";  //Although stupid but very important ,otherwise everything goes wrong
            efLT_VOUCHER_NO.Enabled = false;
            //其他
            efLT_SYSTEM_ID.EFEnterText = "ACAA";
            efLT_VOUCHER_STATUS.EFEnterText = "10";
            efCB_VCHR_STATUS_DESC.EFEnterText = "录入";
            efLT_VOUCHER_NO.EFEnterText = "";
            efL_INPUT_VOUCHER.Text = EF.EF_Args.formUserName;
            efGrid1.Focus();
            ii_rowchange_flag = 1;
            for (int ii = 1; ii <= efGrid1.EFRows - 1; ii++)
                efGrid1.SetData(ii, "voucher_no", " ");
        }

        private void efGrid1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.p_set_efgrid1_allowediting(efGrid1.RowSel);
        }
    }
}
