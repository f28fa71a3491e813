namespace AC
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using EF;
	using EI;
	partial class FormACAAP15
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
		#region Windows 窗体设计器生成代码

        /// <summary>
        /// 初始化窗体的所有控件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP15));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efTextBox4 = new EF.EFTextBox();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel6 = new EF.EFLabel();
            this.efLabelText1 = new EF.EFLabelText();
            this.efbank_name = new EF.EFLabelText();
            this.efLabel3 = new EF.EFLabel();
            this.efcompany_code_cname = new EF.EFTextBox();
            this.efLabel1 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.efLT_CURRENCY_CNAME = new EF.EFLabelText();
            this.efCB_COMPANY_CODE = new EF.EFComboBox(this.components);
            this.efCB_BACK_ACCOUNT_CODE = new EF.EFComboBox(this.components);
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.efTextBox1 = new EF.EFTextBox();
            this.efLabel5 = new EF.EFLabel();
            this.efTextBox2 = new EF.EFTextBox();
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efTextBox4);
            this.efGroupBox1.Controls.Add(this.efComboBox1);
            this.efGroupBox1.Controls.Add(this.efLabel6);
            this.efGroupBox1.Controls.Add(this.efLabelText1);
            this.efGroupBox1.Controls.Add(this.efbank_name);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efcompany_code_cname);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efLT_CURRENCY_CNAME);
            this.efGroupBox1.Controls.Add(this.efCB_COMPANY_CODE);
            this.efGroupBox1.Controls.Add(this.efCB_BACK_ACCOUNT_CODE);
            this.efGroupBox1.Location = new System.Drawing.Point(25, 58);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(944, 94);
            this.efGroupBox1.TabIndex = 12;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efTextBox4
            // 
            this.efTextBox4.EFEname = null;
            this.efTextBox4.EFLeaveExpression = ".*";
            this.efTextBox4.EFLen = 32767;
            this.efTextBox4.Location = new System.Drawing.Point(552, 62);
            this.efTextBox4.Name = "efTextBox4";
            this.efTextBox4.Size = new System.Drawing.Size(40, 21);
            this.efTextBox4.TabIndex = 13;
            // 
            // efComboBox1
            // 
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = true;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new System.Drawing.Point(680, 61);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(93, 20);
            this.efComboBox1.TabIndex = 12;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent_1);
            // 
            // efLabel6
            // 
            this.efLabel6.AutoSize = true;
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(633, 64);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(41, 12);
            this.efLabel6.TabIndex = 11;
            this.efLabel6.Text = "会计期";
            // 
            // efLabelText1
            // 
            this.efLabelText1.BackColor = System.Drawing.Color.Transparent;
            this.efLabelText1.EFArrange = EF.ArrangeMode.None;
            this.efLabelText1.EFCname = "银行帐号";
            this.efLabelText1.EFEname = null;
            this.efLabelText1.EFEnterText = "";
            this.efLabelText1.EFLeaveExpression = ".*";
            this.efLabelText1.EFLen = 32767;
            this.efLabelText1.EFType = EF.ValueType.Character;
            this.efLabelText1.EFUpperCase = false;
            this.efLabelText1.Location = new System.Drawing.Point(21, 62);
            this.efLabelText1.Name = "efLabelText1";
            this.efLabelText1.Size = new System.Drawing.Size(353, 21);
            this.efLabelText1.TabIndex = 10;
            // 
            // efbank_name
            // 
            this.efbank_name.BackColor = System.Drawing.Color.Transparent;
            this.efbank_name.EFArrange = EF.ArrangeMode.None;
            this.efbank_name.EFCname = "银行名称";
            this.efbank_name.EFEname = null;
            this.efbank_name.EFEnterText = "";
            this.efbank_name.EFLeaveExpression = ".*";
            this.efbank_name.EFLen = 32767;
            this.efbank_name.EFType = EF.ValueType.Character;
            this.efbank_name.EFUpperCase = false;
            this.efbank_name.Location = new System.Drawing.Point(621, 23);
            this.efbank_name.Name = "efbank_name";
            this.efbank_name.Size = new System.Drawing.Size(173, 21);
            this.efbank_name.TabIndex = 9;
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
            this.efLabel1.Location = new System.Drawing.Point(401, 23);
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
            this.efLT_CURRENCY_CNAME.EFArrange = EF.ArrangeMode.None;
            this.efLT_CURRENCY_CNAME.EFCname = "币种";
            this.efLT_CURRENCY_CNAME.EFEname = null;
            this.efLT_CURRENCY_CNAME.EFEnterText = "";
            this.efLT_CURRENCY_CNAME.EFLeaveExpression = ".*";
            this.efLT_CURRENCY_CNAME.EFLen = 32767;
            this.efLT_CURRENCY_CNAME.EFType = EF.ValueType.Character;
            this.efLT_CURRENCY_CNAME.EFUpperCase = false;
            this.efLT_CURRENCY_CNAME.Location = new System.Drawing.Point(403, 62);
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
            this.efCB_COMPANY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // efCB_BACK_ACCOUNT_CODE
            // 
            this.efCB_BACK_ACCOUNT_CODE.EFCname = "";
            this.efCB_BACK_ACCOUNT_CODE.EFDropDown = true;
            this.efCB_BACK_ACCOUNT_CODE.Location = new System.Drawing.Point(490, 23);
            this.efCB_BACK_ACCOUNT_CODE.Name = "efCB_BACK_ACCOUNT_CODE";
            this.efCB_BACK_ACCOUNT_CODE.Size = new System.Drawing.Size(102, 20);
            this.efCB_BACK_ACCOUNT_CODE.TabIndex = 1;
            this.efCB_BACK_ACCOUNT_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox2_EFDropDownEvent);
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.Location = new System.Drawing.Point(25, 170);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(944, 396);
            this.efGroupBox2.TabIndex = 13;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "数据记录区";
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
            this.efGrid1.EFCols = 4;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 3;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(21, 32);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(900, 340);
            this.efGrid1.TabIndex = 14;
            this.efGrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efGrid1_KeyPress);
            // 
            // efLabel4
            // 
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(66, 585);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(41, 12);
            this.efLabel4.TabIndex = 14;
            this.efLabel4.Text = "凭证号";
            // 
            // efTextBox1
            // 
            this.efTextBox1.BackColor = System.Drawing.Color.White;
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Enabled = false;
            this.efTextBox1.Location = new System.Drawing.Point(113, 582);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(113, 21);
            this.efTextBox1.TabIndex = 15;
            // 
            // efLabel5
            // 
            this.efLabel5.AutoSize = true;
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(256, 585);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(53, 12);
            this.efLabel5.TabIndex = 16;
            this.efLabel5.Text = "凭证日期";
            // 
            // efTextBox2
            // 
            this.efTextBox2.BackColor = System.Drawing.Color.White;
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Enabled = false;
            this.efTextBox2.Location = new System.Drawing.Point(315, 582);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(122, 21);
            this.efTextBox2.TabIndex = 17;
            // 
            // FormACAAP15
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efTextBox2);
            this.Controls.Add(this.efTextBox1);
            this.Controls.Add(this.efLabel5);
            this.Controls.Add(this.efLabel4);
            this.Name = "FormACAAP15";
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP21_EF_DO_F3);
            this.Load += new System.EventHandler(this.FormACAAP21_Load);
            this.Controls.SetChildIndex(this.efLabel4, 0);
            this.Controls.SetChildIndex(this.efLabel5, 0);
            this.Controls.SetChildIndex(this.efTextBox1, 0);
            this.Controls.SetChildIndex(this.efTextBox2, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            this.efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
    }
}
