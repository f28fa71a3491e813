namespace AC
{
	partial class FormACAAM22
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM22));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efTextBox2 = new EF.EFTextBox();
			this.efTextBox1 = new EF.EFTextBox();
			this.efLabel2 = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.efComboBox1 = new EF.EFComboBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efLabel3 = new EF.EFLabel();
			this.efGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.efGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.efTextBox2);
			this.efGroupBox1.Controls.Add(this.efTextBox1);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.Controls.Add(this.efComboBox1);
			this.efGroupBox1.Location = new System.Drawing.Point(24, 62);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(965, 66);
			this.efGroupBox1.TabIndex = 4;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询条件";
			// 
			// efTextBox2
			// 
			this.efTextBox2.EFEname = null;
			this.efTextBox2.EFLeaveExpression = ".*";
			this.efTextBox2.EFLen = 4;
			this.efTextBox2.Location = new System.Drawing.Point(487, 22);
			this.efTextBox2.MaxLength = 4;
			this.efTextBox2.Name = "efTextBox2";
			this.efTextBox2.Size = new System.Drawing.Size(100, 21);
			this.efTextBox2.TabIndex = 8;
			// 
			// efTextBox1
			// 
			this.efTextBox1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Location = new System.Drawing.Point(255, 22);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.ReadOnly = true;
			this.efTextBox1.Size = new System.Drawing.Size(106, 21);
			this.efTextBox1.TabIndex = 7;
			// 
			// efLabel2
			// 
			this.efLabel2.AutoSize = true;
			this.efLabel2.Location = new System.Drawing.Point(408, 26);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(59, 12);
			this.efLabel2.TabIndex = 2;
			this.efLabel2.Text = "会计年度:";
			// 
			// efLabel1
			// 
			this.efLabel1.AutoSize = true;
			this.efLabel1.Location = new System.Drawing.Point(22, 27);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(35, 12);
			this.efLabel1.TabIndex = 1;
			this.efLabel1.Text = "帐套:";
			// 
			// efComboBox1
			// 
			this.efComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.efComboBox1.EFCname = "";
			this.efComboBox1.EFDropDown = true;
			this.efComboBox1.FormattingEnabled = true;
			this.efComboBox1.Location = new System.Drawing.Point(63, 23);
			this.efComboBox1.Name = "efComboBox1";
			this.efComboBox1.Size = new System.Drawing.Size(78, 20);
			this.efComboBox1.TabIndex = 0;
			this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
			// 
			// efGrid1
			// 
			this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 11;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 10;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.Location = new System.Drawing.Point(24, 31);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(923, 414);
			this.efGrid1.TabIndex = 5;
			this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellList);
			this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.Controls.Add(this.efGrid1);
			this.efGroupBox2.Location = new System.Drawing.Point(24, 148);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(965, 461);
			this.efGroupBox2.TabIndex = 6;
			this.efGroupBox2.TabStop = false;
			this.efGroupBox2.Text = "数据显示区域";
			// 
			// efLabel3
			// 
			this.efLabel3.AutoSize = true;
			this.efLabel3.Location = new System.Drawing.Point(172, 27);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(77, 12);
			this.efLabel3.TabIndex = 9;
			this.efLabel3.Text = "帐套中文名称";
			// 
			// FormACAAM22
			// 
			this.ClientSize = new System.Drawing.Size(1016, 734);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormACAAM22";
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_DO_F5);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_DO_F3);
			this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_PRE_DO_F5);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_CANCEL_DO_F5);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_CANCEL_DO_F3);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_DO_F4);
			this.Load += new System.EventHandler(this.FormACAAM22_Load);
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_PRE_DO_F4);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_CANCEL_DO_F4);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.efGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private EF.EFGroupBox efGroupBox1;
		private EF.EFTextBox efTextBox1;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel1;
		private EF.EFComboBox efComboBox1;
		private EF.EFGrid efGrid1;
		private EF.EFTextBox efTextBox2;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFLabel efLabel3;

	}
}
