namespace AC
{
    partial class FormACAAP33
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP33));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efCOMPANY_CNAME = new EF.EFTextBox();
            this.q_account_perd = new EF.EFComboBox(this.components);
            this.cob_company_code = new EF.EFComboBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.efACCOUNT_PERD_STATUS = new EF.EFTextBox();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGrid2 = new EF.EFGrid(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGrid3 = new EF.EFGrid(this.components);
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid3)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CNAME);
            this.efGroupBox1.Controls.Add(this.q_account_perd);
            this.efGroupBox1.Controls.Add(this.cob_company_code);
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efACCOUNT_PERD_STATUS);
            this.efGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox1.Location = new System.Drawing.Point(12, 57);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(992, 86);
            this.efGroupBox1.TabIndex = 15;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件区";
            // 
            // efCOMPANY_CNAME
            // 
            this.efCOMPANY_CNAME.BackColor = System.Drawing.SystemColors.Window;
            this.efCOMPANY_CNAME.EFEname = null;
            this.efCOMPANY_CNAME.EFLeaveExpression = ".*";
            this.efCOMPANY_CNAME.EFLen = 32767;
            this.efCOMPANY_CNAME.Location = new System.Drawing.Point(187, 22);
            this.efCOMPANY_CNAME.Name = "efCOMPANY_CNAME";
            this.efCOMPANY_CNAME.ReadOnly = true;
            this.efCOMPANY_CNAME.Size = new System.Drawing.Size(326, 21);
            this.efCOMPANY_CNAME.TabIndex = 47;
            // 
            // q_account_perd
            // 
            this.q_account_perd.EFCname = "";
            this.q_account_perd.EFDropDown = true;
            this.q_account_perd.Location = new System.Drawing.Point(96, 53);
            this.q_account_perd.Name = "q_account_perd";
            this.q_account_perd.Size = new System.Drawing.Size(85, 20);
            this.q_account_perd.TabIndex = 46;
            this.q_account_perd.EFDropDownEvent += new EF.EFDropDownEventHandler(this.q_account_perd_EFDropDownEvent);
            // 
            // cob_company_code
            // 
            this.cob_company_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_company_code.EFCname = "";
            this.cob_company_code.EFDropDown = true;
            this.cob_company_code.FormattingEnabled = true;
            this.cob_company_code.Location = new System.Drawing.Point(96, 22);
            this.cob_company_code.Name = "cob_company_code";
            this.cob_company_code.Size = new System.Drawing.Size(85, 20);
            this.cob_company_code.TabIndex = 11;
            this.cob_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.cob_company_code_EFDropDownEvent);
            // 
            // efLabel5
            // 
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel5.Location = new System.Drawing.Point(34, 22);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(56, 24);
            this.efLabel5.TabIndex = 10;
            this.efLabel5.Text = "帐套";
            this.efLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel2.Location = new System.Drawing.Point(37, 53);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(53, 24);
            this.efLabel2.TabIndex = 4;
            this.efLabel2.Text = "会计期";
            this.efLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efACCOUNT_PERD_STATUS
            // 
            this.efACCOUNT_PERD_STATUS.EFEname = null;
            this.efACCOUNT_PERD_STATUS.EFLeaveExpression = ".*";
            this.efACCOUNT_PERD_STATUS.EFLen = 32767;
            this.efACCOUNT_PERD_STATUS.Location = new System.Drawing.Point(187, 53);
            this.efACCOUNT_PERD_STATUS.Name = "efACCOUNT_PERD_STATUS";
            this.efACCOUNT_PERD_STATUS.ReadOnly = true;
            this.efACCOUNT_PERD_STATUS.Size = new System.Drawing.Size(26, 21);
            this.efACCOUNT_PERD_STATUS.TabIndex = 48;
            this.efACCOUNT_PERD_STATUS.Visible = false;
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid2);
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox2.Location = new System.Drawing.Point(12, 160);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(992, 283);
            this.efGroupBox2.TabIndex = 16;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "数据记录区";
            // 
            // efGrid2
            // 
            this.efGrid2.ColumnInfo = resources.GetString("efGrid2.ColumnInfo");
            this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid2.EFAllowMenu = false;
            this.efGrid2.EFAllowMenuChoice = true;
            this.efGrid2.EFAllowMenuChoiceAll = true;
            this.efGrid2.EFAllowMenuNew = false;
            this.efGrid2.EFAllowMenuSaveAs = false;
            this.efGrid2.EFChoiceCount = 0;
            this.efGrid2.EFCols = ((short)(9));
            this.efGrid2.EFRows = ((short)(2));
            this.efGrid2.EFUserCols = ((short)(8));
            this.efGrid2.EFUserRows = ((short)(1));
            this.efGrid2.Location = new System.Drawing.Point(28, 20);
            this.efGrid2.Name = "efGrid2";
            this.efGrid2.Rows.Count = 2;
            this.efGrid2.Rows.DefaultSize = 18;
            this.efGrid2.ShowCursor = true;
            this.efGrid2.Size = new System.Drawing.Size(457, 243);
            this.efGrid2.TabIndex = 10;
            // 
            // efGrid1
            // 
            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = false;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = false;
            this.efGrid1.EFAllowMenuSaveAs = false;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = ((short)(7));
            this.efGrid1.EFRows = ((short)(2));
            this.efGrid1.EFUserCols = ((short)(6));
            this.efGrid1.EFUserRows = ((short)(1));
            this.efGrid1.Location = new System.Drawing.Point(529, 20);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(419, 243);
            this.efGrid1.TabIndex = 9;
            // 
            // efGrid3
            // 
            this.efGrid3.ColumnInfo = resources.GetString("efGrid3.ColumnInfo");
            this.efGrid3.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid3.EFAllowMenu = true;
            this.efGrid3.EFAllowMenuChoice = true;
            this.efGrid3.EFAllowMenuChoiceAll = true;
            this.efGrid3.EFAllowMenuNew = true;
            this.efGrid3.EFAllowMenuSaveAs = true;
            this.efGrid3.EFChoiceCount = 0;
            this.efGrid3.EFCols = ((short)(12));
            this.efGrid3.EFRows = ((short)(2));
            this.efGrid3.EFUserCols = ((short)(11));
            this.efGrid3.EFUserRows = ((short)(1));
            this.efGrid3.Location = new System.Drawing.Point(12, 461);
            this.efGrid3.Name = "efGrid3";
            this.efGrid3.Rows.Count = 2;
            this.efGrid3.Rows.DefaultSize = 18;
            this.efGrid3.ShowCursor = true;
            this.efGrid3.Size = new System.Drawing.Size(992, 150);
            this.efGrid3.TabIndex = 17;
            // 
            // FormACAAP33
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGrid3);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAP33";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP33_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP33_EF_DO_F3);
            this.EF_START_FORM_BY_EF += new EF.EFForm.EFFormEvent(this.FormACAAP33_EF_START_FORM_BY_EF);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP33_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAP33_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP33_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efGrid3, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            this.efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
