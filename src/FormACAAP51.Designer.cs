namespace AC
{
    public partial class FormACAAP51
    {
	private System.ComponentModel.IContainer components = null;
	protected override void Dispose(bool disposing)
	{
	    if(disposing && (components != null)) components.Dispose();
	    base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
	    this.components = new System.ComponentModel.Container(); 
	    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP51));
	    this.efGroupBox1 = new EF.EFGroupBox(this.components);
	    this.efTextBox4 = new EF.EFTextBox();
	    this.efComboBox4 = new EF.EFComboBox(this.components);
	    this.efLabel7 = new EF.EFLabel();
	    this.efTextBox3 = new EF.EFTextBox();
	    this.efLabel6 = new EF.EFLabel();
	    this.efComboBox3 = new EF.EFComboBox(this.components);
	    this.efLabel5 = new EF.EFLabel();
	    this.efCheckBox1 = new EF.EFCheckBox();
	    this.efTextBox2 = new EF.EFTextBox();
	    this.efLabel4 = new EF.EFLabel();
	    this.efComboBox2 = new EF.EFComboBox(this.components);
	    this.efLabel3 = new EF.EFLabel();
	    this.efTextBox1 = new EF.EFTextBox();
	    this.efLabel2 = new EF.EFLabel();
	    this.efComboBox1 = new EF.EFComboBox(this.components);
	    this.efLabel1 = new EF.EFLabel();
	    this.efGroupBox2 = new EF.EFGroupBox(this.components);
	    this.efGrid1 = new EF.EFGrid(this.components);
	    this.efGroupBox1.SuspendLayout();
	    this.efGroupBox2.SuspendLayout();
	    ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
	    this.SuspendLayout();
	    // 
	    // efGroupBox1
	    // 
	    this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
	    this.efGroupBox1.Controls.Add(this.efTextBox4);
	    this.efGroupBox1.Controls.Add(this.efComboBox4);
	    this.efGroupBox1.Controls.Add(this.efLabel7);
	    this.efGroupBox1.Controls.Add(this.efTextBox3);
	    this.efGroupBox1.Controls.Add(this.efLabel6);
	    this.efGroupBox1.Controls.Add(this.efComboBox3);
	    this.efGroupBox1.Controls.Add(this.efLabel5);
	    this.efGroupBox1.Controls.Add(this.efCheckBox1);
	    this.efGroupBox1.Controls.Add(this.efTextBox2);
	    this.efGroupBox1.Controls.Add(this.efLabel4);
	    this.efGroupBox1.Controls.Add(this.efComboBox2);
	    this.efGroupBox1.Controls.Add(this.efLabel3);
	    this.efGroupBox1.Controls.Add(this.efTextBox1);
	    this.efGroupBox1.Controls.Add(this.efLabel2);
	    this.efGroupBox1.Controls.Add(this.efComboBox1);
	    this.efGroupBox1.Controls.Add(this.efLabel1);
	    this.efGroupBox1.Location = new System.Drawing.Point(35, 57);
	    this.efGroupBox1.Name = "efGroupBox1";
	    this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
	    this.efGroupBox1.Size = new System.Drawing.Size(957, 103);
	    this.efGroupBox1.TabIndex = 6;
	    this.efGroupBox1.Text = "付工资";
	    // 
	    // efTextBox4
	    // 
	    this.efTextBox4.EFEname = null;
	    this.efTextBox4.EFLeaveExpression = ".*";
	    this.efTextBox4.EFLen = 32767;
	    this.efTextBox4.Location = new System.Drawing.Point(467, 73);
	    this.efTextBox4.Name = "efTextBox4";
	    this.efTextBox4.Size = new System.Drawing.Size(100, 21);
	    this.efTextBox4.TabIndex = 15;
	    // 
	    // efComboBox4
	    // 
	    this.efComboBox4.EFCname = "";
	    this.efComboBox4.EFDropDown = true;
	    this.efComboBox4.FormattingEnabled = true;
	    this.efComboBox4.Location = new System.Drawing.Point(684, 73);
	    this.efComboBox4.Name = "efComboBox4";
	    this.efComboBox4.Size = new System.Drawing.Size(95, 20);
	    this.efComboBox4.TabIndex = 14;
	    this.efComboBox4.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox4_EFDropDownEvent);
	    // 
	    // efLabel7
	    // 
	    this.efLabel7.AutoSize = true;
	    this.efLabel7.BackColor = System.Drawing.Color.Transparent;
	    this.efLabel7.Location = new System.Drawing.Point(613, 76);
	    this.efLabel7.Name = "efLabel7";
	    this.efLabel7.Size = new System.Drawing.Size(65, 12);
	    this.efLabel7.TabIndex = 13;
	    this.efLabel7.Text = "会计期选择";
	    // 
	    // efTextBox3
	    // 
	    this.efTextBox3.EFEname = null;
	    this.efTextBox3.EFLeaveExpression = ".*";
	    this.efTextBox3.EFLen = 32767;
	    this.efTextBox3.Location = new System.Drawing.Point(251, 72);
	    this.efTextBox3.Name = "efTextBox3";
	    this.efTextBox3.Size = new System.Drawing.Size(199, 21);
	    this.efTextBox3.TabIndex = 12;
	    // 
	    // efLabel6
	    // 
	    this.efLabel6.AutoSize = true;
	    this.efLabel6.BackColor = System.Drawing.Color.Transparent;
	    this.efLabel6.Location = new System.Drawing.Point(192, 76);
	    this.efLabel6.Name = "efLabel6";
	    this.efLabel6.Size = new System.Drawing.Size(53, 12);
	    this.efLabel6.TabIndex = 11;
	    this.efLabel6.Text = "银行帐号";
	    // 
	    // efComboBox3
	    // 
	    this.efComboBox3.EFCname = "";
	    this.efComboBox3.EFDropDown = true;
	    this.efComboBox3.FormattingEnabled = true;
	    this.efComboBox3.Location = new System.Drawing.Point(95, 73);
	    this.efComboBox3.Name = "efComboBox3";
	    this.efComboBox3.Size = new System.Drawing.Size(77, 20);
	    this.efComboBox3.TabIndex = 10;
	    this.efComboBox3.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox3_EFDropDownEvent);
	    // 
	    // efLabel5
	    // 
	    this.efLabel5.AutoSize = true;
	    this.efLabel5.BackColor = System.Drawing.Color.Transparent;
	    this.efLabel5.Location = new System.Drawing.Point(12, 76);
	    this.efLabel5.Name = "efLabel5";
	    this.efLabel5.Size = new System.Drawing.Size(77, 12);
	    this.efLabel5.TabIndex = 9;
	    this.efLabel5.Text = "银行帐户代码";
	    // 
	    // efCheckBox1
	    // 
	    this.efCheckBox1.AutoSize = true;
	    this.efCheckBox1.BackColor = System.Drawing.Color.Transparent;
	    this.efCheckBox1.Location = new System.Drawing.Point(422, 40);
	    this.efCheckBox1.Name = "efCheckBox1";
	    this.efCheckBox1.Size = new System.Drawing.Size(72, 16);
	    this.efCheckBox1.TabIndex = 8;
	    this.efCheckBox1.Text = "是否代付";
	    this.efCheckBox1.UseVisualStyleBackColor = true;
	    this.efCheckBox1.Visible = false;
	    // 
	    // efTextBox2
	    // 
	    this.efTextBox2.EFEname = null;
	    this.efTextBox2.EFLeaveExpression = ".*";
	    this.efTextBox2.EFLen = 32767;
	    this.efTextBox2.Location = new System.Drawing.Point(736, 38);
	    this.efTextBox2.Name = "efTextBox2";
	    this.efTextBox2.Size = new System.Drawing.Size(165, 21);
	    this.efTextBox2.TabIndex = 7;
	    this.efTextBox2.Visible = false;
	    // 
	    // efLabel4
	    // 
	    this.efLabel4.AutoSize = true;
	    this.efLabel4.BackColor = System.Drawing.Color.Transparent;
	    this.efLabel4.Location = new System.Drawing.Point(653, 41);
	    this.efLabel4.Name = "efLabel4";
	    this.efLabel4.Size = new System.Drawing.Size(77, 12);
	    this.efLabel4.TabIndex = 6;
	    this.efLabel4.Text = "代付帐套中文";
	    this.efLabel4.Visible = false;
	    // 
	    // efComboBox2
	    // 
	    this.efComboBox2.EFCname = "";
	    this.efComboBox2.EFDropDown = true;
	    this.efComboBox2.FormattingEnabled = true;
	    this.efComboBox2.Location = new System.Drawing.Point(559, 38);
	    this.efComboBox2.Name = "efComboBox2";
	    this.efComboBox2.Size = new System.Drawing.Size(73, 20);
	    this.efComboBox2.TabIndex = 5;
	    this.efComboBox2.Visible = false;
	    // 
	    // efLabel3
	    // 
	    this.efLabel3.AutoSize = true;
	    this.efLabel3.BackColor = System.Drawing.Color.Transparent;
	    this.efLabel3.Location = new System.Drawing.Point(500, 41);
	    this.efLabel3.Name = "efLabel3";
	    this.efLabel3.Size = new System.Drawing.Size(53, 12);
	    this.efLabel3.TabIndex = 4;
	    this.efLabel3.Text = "代付帐套";
	    this.efLabel3.Visible = false;
	    // 
	    // efTextBox1
	    // 
	    this.efTextBox1.EFEname = null;
	    this.efTextBox1.EFLeaveExpression = ".*";
	    this.efTextBox1.EFLen = 32767;
	    this.efTextBox1.Location = new System.Drawing.Point(212, 38);
	    this.efTextBox1.Name = "efTextBox1";
	    this.efTextBox1.Size = new System.Drawing.Size(193, 21);
	    this.efTextBox1.TabIndex = 3;
	    // 
	    // efLabel2
	    // 
	    this.efLabel2.AutoSize = true;
	    this.efLabel2.BackColor = System.Drawing.Color.Transparent;
	    this.efLabel2.Location = new System.Drawing.Point(153, 41);
	    this.efLabel2.Name = "efLabel2";
	    this.efLabel2.Size = new System.Drawing.Size(53, 12);
	    this.efLabel2.TabIndex = 2;
	    this.efLabel2.Text = "帐套中文";
	    // 
	    // efComboBox1
	    // 
	    this.efComboBox1.EFCname = "";
	    this.efComboBox1.EFDropDown = true;
	    this.efComboBox1.FormattingEnabled = true;
	    this.efComboBox1.Location = new System.Drawing.Point(71, 38);
	    this.efComboBox1.Name = "efComboBox1";
	    this.efComboBox1.Size = new System.Drawing.Size(76, 20);
	    this.efComboBox1.TabIndex = 1;
	    this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
	    // 
	    // efLabel1
	    // 
	    this.efLabel1.AutoSize = true;
	    this.efLabel1.BackColor = System.Drawing.Color.Transparent;
	    this.efLabel1.Location = new System.Drawing.Point(12, 41);
	    this.efLabel1.Name = "efLabel1";
	    this.efLabel1.Size = new System.Drawing.Size(53, 12);
	    this.efLabel1.TabIndex = 0;
	    this.efLabel1.Text = "帐套代码";
	    // 
	    // efGroupBox2
	    // 
	    this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
	    this.efGroupBox2.Controls.Add(this.efGrid1);
	    this.efGroupBox2.Location = new System.Drawing.Point(35, 175);
	    this.efGroupBox2.Name = "efGroupBox2";
	    this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
	    this.efGroupBox2.Size = new System.Drawing.Size(960, 458);
	    this.efGroupBox2.TabIndex = 8;
	    this.efGroupBox2.Text = "凭证显示区";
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
	    this.efGrid1.Location = new System.Drawing.Point(21, 38);
	    this.efGrid1.Name = "efGrid1";
	    this.efGrid1.Rows.Count = 2;
	    this.efGrid1.Rows.DefaultSize = 18;
	    this.efGrid1.ShowCursor = true;
	    this.efGrid1.Size = new System.Drawing.Size(921, 405);
	    this.efGrid1.TabIndex = 0;
	    // 
	    // FormACAAP51
	    // 
	    this.ClientSize = new System.Drawing.Size(1024, 768);
	    this.Controls.Add(this.efGroupBox2);
	    this.Controls.Add(this.efGroupBox1);
	    this.Name = "FormACAAP51";
	    this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_DO_F5);
	    this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_DO_F3);
	    this.EF_DO_F9 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_DO_F9);
	    this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_PRE_DO_F5);
	    this.EF_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_DO_F6);
	    this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_PRE_DO_F3);
	    this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_CANCEL_DO_F5);
	    this.EF_PRE_DO_F9 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_PRE_DO_F9);
	    this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_CANCEL_DO_F3);
	    this.EF_PRE_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_PRE_DO_F6);
	    this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_DO_F4);
	    this.Load += new System.EventHandler(this.FormACAAP51_Load);
	    this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_PRE_DO_F4);
	    this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_CANCEL_DO_F4);
	    this.Controls.SetChildIndex(this.efGroupBox1, 0);
	    this.Controls.SetChildIndex(this.efGroupBox2, 0);
	    this.efGroupBox1.ResumeLayout(false);
	    this.efGroupBox1.PerformLayout();
	    this.efGroupBox2.ResumeLayout(false);
	    ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
	    this.ResumeLayout(false);

	}
	private EF.EFGroupBox efGroupBox1;
	private EF.EFLabel efLabel2;
	private EF.EFComboBox efComboBox1;
	private EF.EFLabel efLabel1;
	private EF.EFLabel efLabel4;
	private EF.EFComboBox efComboBox2;
	private EF.EFLabel efLabel3;
	private EF.EFTextBox efTextBox1;
	private EF.EFCheckBox efCheckBox1;
	private EF.EFTextBox efTextBox2;
	private EF.EFLabel efLabel5;
	private EF.EFComboBox efComboBox3;
	private EF.EFComboBox efComboBox4;
	private EF.EFLabel efLabel7;
	private EF.EFTextBox efTextBox3;
	private EF.EFLabel efLabel6;
	private EF.EFGroupBox efGroupBox2;
	private EF.EFGrid efGrid1;
	private EF.EFTextBox efTextBox4;
    }
}
