namespace AC
{
    partial class FormACAAI10
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAI10));
            this.efLabel1 = new EF.EFLabel();
            this.efLabel3 = new EF.EFLabel();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efTextBox1 = new EF.EFTextBox();
            this.efLabel4 = new EF.EFLabel();
            this.efCheckBox2 = new EF.EFCheckBox();
            this.efTB_ACCOUNT_TITLE_CODE_FROM = new EF.EFTextBox();
            this.efTB_REF_CODE_FROM = new EF.EFTextBox();
            this.efLabel8 = new EF.EFLabel();
            this.efCB_VIEW_FLAG1 = new EF.EFComboBox(this.components);
            this.efCB_POSTING_FLAG = new EF.EFCheckBox();
            this.efCB_ACCOUNT_MON_TO = new EF.EFComboBox(this.components);
            this.efCB_ACCOUNT_MON_FROM = new EF.EFComboBox(this.components);
            this.efNUpDown_ACCOUNT_YEAR = new EF.EFNumericUpDown(this.components);
            this.efLabel7 = new EF.EFLabel();
            this.efCB_COMPANY_CODE = new EF.EFComboBox(this.components);
            this.efLabel6 = new EF.EFLabel();
            this.efCOMPANY_CNAME = new EF.EFTextBox();
            this.efACCOUNT_TITLE_CNAME = new EF.EFTextBox();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efNUpDown_ACCOUNT_YEAR)).BeginInit();
            this.efGroupBox2.SuspendLayout();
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
            this.efLabel3.Location = new System.Drawing.Point(14, 69);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(72, 16);
            this.efLabel3.TabIndex = 14;
            this.efLabel3.Text = "会计科目";
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efTextBox1);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efCheckBox2);
            this.efGroupBox1.Controls.Add(this.efTB_ACCOUNT_TITLE_CODE_FROM);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efTB_REF_CODE_FROM);
            this.efGroupBox1.Controls.Add(this.efLabel8);
            this.efGroupBox1.Controls.Add(this.efCB_VIEW_FLAG1);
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
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(563, 66);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(323, 21);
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
            // efTB_ACCOUNT_TITLE_CODE_FROM
            // 
            this.efTB_ACCOUNT_TITLE_CODE_FROM.EFEname = null;
            this.efTB_ACCOUNT_TITLE_CODE_FROM.EFLeaveExpression = ".*";
            this.efTB_ACCOUNT_TITLE_CODE_FROM.EFLen = 10;
            this.efTB_ACCOUNT_TITLE_CODE_FROM.Location = new System.Drawing.Point(78, 67);
            this.efTB_ACCOUNT_TITLE_CODE_FROM.MaxLength = 10;
            this.efTB_ACCOUNT_TITLE_CODE_FROM.Name = "efTB_ACCOUNT_TITLE_CODE_FROM";
            this.efTB_ACCOUNT_TITLE_CODE_FROM.Size = new System.Drawing.Size(88, 21);
            this.efTB_ACCOUNT_TITLE_CODE_FROM.TabIndex = 9;
            this.efTB_ACCOUNT_TITLE_CODE_FROM.DoubleClick += new System.EventHandler(this.efTB_ACCOUNT_TITLE_CODE_FROM_DoubleClick);
            // 
            // efTB_REF_CODE_FROM
            // 
            this.efTB_REF_CODE_FROM.EFEname = null;
            this.efTB_REF_CODE_FROM.EFLeaveExpression = ".*";
            this.efTB_REF_CODE_FROM.EFLen = 20;
            this.efTB_REF_CODE_FROM.Location = new System.Drawing.Point(412, 68);
            this.efTB_REF_CODE_FROM.MaxLength = 20;
            this.efTB_REF_CODE_FROM.Name = "efTB_REF_CODE_FROM";
            this.efTB_REF_CODE_FROM.Size = new System.Drawing.Size(118, 21);
            this.efTB_REF_CODE_FROM.TabIndex = 5;
            this.efTB_REF_CODE_FROM.DoubleClick += new System.EventHandler(this.efTB_REF_CODE_FROM_DoubleClick_1);
            // 
            // efLabel8
            // 
            this.efLabel8.BackColor = System.Drawing.Color.Transparent;
            this.efLabel8.Location = new System.Drawing.Point(356, 71);
            this.efLabel8.Name = "efLabel8";
            this.efLabel8.Size = new System.Drawing.Size(50, 18);
            this.efLabel8.TabIndex = 23;
            this.efLabel8.Text = "参号";
            // 
            // efCB_VIEW_FLAG1
            // 
            this.efCB_VIEW_FLAG1.EFCname = "";
            this.efCB_VIEW_FLAG1.EFDropDown = true;
            this.efCB_VIEW_FLAG1.Items.AddRange(new object[] {
            "金额",
            "数量",
            "金额数量"});
            this.efCB_VIEW_FLAG1.Location = new System.Drawing.Point(76, 101);
            this.efCB_VIEW_FLAG1.Name = "efCB_VIEW_FLAG1";
            this.efCB_VIEW_FLAG1.Size = new System.Drawing.Size(112, 20);
            this.efCB_VIEW_FLAG1.TabIndex = 8;
            this.efCB_VIEW_FLAG1.SelectedIndexChanged += new System.EventHandler(this.efCB_VIEW_FLAG_SelectedIndexChanged);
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
            this.efACCOUNT_TITLE_CNAME.EFLen = 10;
            this.efACCOUNT_TITLE_CNAME.Location = new System.Drawing.Point(173, 67);
            this.efACCOUNT_TITLE_CNAME.MaxLength = 10;
            this.efACCOUNT_TITLE_CNAME.Name = "efACCOUNT_TITLE_CNAME";
            this.efACCOUNT_TITLE_CNAME.ReadOnly = true;
            this.efACCOUNT_TITLE_CNAME.Size = new System.Drawing.Size(128, 21);
            this.efACCOUNT_TITLE_CNAME.TabIndex = 32;
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.Location = new System.Drawing.Point(0, 178);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(1016, 430);
            this.efGroupBox2.TabIndex = 5;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "数据记录区";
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
            this.efGrid1.EFCols = 22;
            this.efGrid1.EFRows = 1;
            this.efGrid1.EFUserCols = 21;
            this.efGrid1.EFUserRows = 0;
            this.efGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.efGrid1.Location = new System.Drawing.Point(8, 36);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 1;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(984, 394);
            this.efGrid1.TabIndex = 5;
            this.efGrid1.Tree.LineColor = System.Drawing.Color.Gainsboro;
            // 
            // FormACAAI10
            // 
            this.ClientSize = new System.Drawing.Size(1016, 715);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efGroupBox2);
            this.Name = "FormACAAI10";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "ACAAI10";
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI10_EF_DO_F3);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI10_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAI10_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI10_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efNUpDown_ACCOUNT_YEAR)).EndInit();
            this.efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }
      
        #endregion
        private EF.EFLabel efLabel1;
        private EF.EFLabel efLabel3;
        private EF.EFGroupBox efGroupBox1;
        private EF.EFGroupBox efGroupBox2;
        private EF.EFLabel efLabel6;
        private EF.EFComboBox efCB_COMPANY_CODE;
        private EF.EFNumericUpDown efNUpDown_ACCOUNT_YEAR;
        private EF.EFComboBox efCB_ACCOUNT_MON_FROM;
        private EF.EFComboBox efCB_ACCOUNT_MON_TO;
        private EF.EFCheckBox efCB_POSTING_FLAG;
        private EF.EFComboBox efCB_VIEW_FLAG1;
        private EF.EFLabel efLabel7;
        private EF.EFTextBox efTB_REF_CODE_FROM;
        private EF.EFTextBox efTB_ACCOUNT_TITLE_CODE_FROM;
        private EF.EFLabel efLabel8;
        
        private EF.EFCheckBox efCheckBox2;
       
        private EF.EFTextBox efCOMPANY_CNAME;
        private EF.EFLabel efLabel4;
        private EF.EFTextBox efACCOUNT_TITLE_CNAME;
        #region string
        string  is_company_code       = "";
        string  is_account_period_from    = "";
        string  is_account_period_to      = "";
        string  is_ref_code_type      = "";
        string  is_ref_code_type_desc = "";
        string  is_ref_code_from      = "";
        string  is_ref_code_to        = "";
        string  is_account_title_code_from = "";
        string  is_account_title_code_to = "";
        int     ii_posting_flag       = 0;
        int     ii_query_flag         = 0;
        int row_max = 100;
        int row_min = 1;
        #endregion
        private System.Collections.Hashtable ht_debit_credit;
        private EF.EFTextBox efTextBox1;
        private EF.EFGrid efGrid1;
        string AA = "";

        
      
    }
}
