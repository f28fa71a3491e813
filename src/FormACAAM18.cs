/*
 * Maintains two general-ledger views filtered by company, accounting period and account title:
 * efGrid1 lists rows by id code through the acaam18 services, and efGrid2 lists rows by ref code
 * through the acaam19 services. Company and period come from SQL-driven dropdowns. Account title,
 * id code and ref code are filled from popup pickers, which get their context from static
 * EF.EF_Args.common_parameter fields and return a string array. F2, F3, F4 and F5 query, insert,
 * update and delete efGrid1; F8, F9, FA and FB do the same for efGrid2, and each successful write
 * re-runs the matching query. The id and ref pickers pass on values that only the account picker
 * fills.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using EF;
using EI;

namespace AC
{
	public class FormACAAM18 : EFForm 
	{
		#region 自动生成的代码

		/// <summary>
		/// Holds the filter controls; the grids below are placed in the tab control, not in this
		/// box.
		/// </summary>
		private EFGroupBox efGroupBox1;
		private EFComboBox ef_ACCOUNT_PERD;
		private EFLabel efLabel1;
		private EFComboBox efCOMPANY_CODE;
		private EFLabel efLabel3;
		private EFTextBox efCOMPANY_NAME;
		/// <summary>
		/// Tab 1 grid, fed by query_id; its column layout comes from the resource string
		/// efGrid1.ColumnInfo, not from code.
		/// </summary>
		private EFGrid efGrid1;
		private EFTextBox efTextBox2;
		private EFTextBox efTextBox3;
		private EFTextBox efTextBox1;
		private EFTextBox ef_ACCOUNT_TITLE_CNAME;
		private EFButton efButton1;
		private EFLabel efLabel10;
		private EFLabel efLabel12;
		private EFTextBox efACCOUNT_TITLE_CODE;
		private EFTextBox efid_code;
		private EFTextBox efTextBox4;
		private EFTextBox efTextBox5;
		private EFTextBox efTextBox6;
		private EFLabel efLabel2;
		private EFTextBox efref_code;
		private EFTabControl efTabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		/// <summary>
		/// Tab 2 grid, fed by query_ref; its column layout comes from the resource string
		/// efGrid2.ColumnInfo.
		/// </summary>
		private EFGrid efGrid2;
		

		/// <summary>
		/// Disposes the designer container only when called from Dispose(), then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: a filter group box at the top and a two-page tab control under it. At
		/// the end it wires the button-bar events; F2 and F8 have no PRE or CANCEL handler
		/// attached.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM18));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efTextBox4 = new EF.EFTextBox();
			this.efTextBox5 = new EF.EFTextBox();
			this.efTextBox6 = new EF.EFTextBox();
			this.efLabel2 = new EF.EFLabel();
			this.efref_code = new EF.EFTextBox();
			this.efTextBox2 = new EF.EFTextBox();
			this.efTextBox3 = new EF.EFTextBox();
			this.efTextBox1 = new EF.EFTextBox();
			this.ef_ACCOUNT_TITLE_CNAME = new EF.EFTextBox();
			this.ef_ACCOUNT_PERD = new EF.EFComboBox(this.components);
			this.efButton1 = new EF.EFButton();
			this.efLabel10 = new EF.EFLabel();
			this.efLabel12 = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.efACCOUNT_TITLE_CODE = new EF.EFTextBox();
			this.efCOMPANY_CODE = new EF.EFComboBox(this.components);
			this.efid_code = new EF.EFTextBox();
			this.efLabel3 = new EF.EFLabel();
			this.efCOMPANY_NAME = new EF.EFTextBox();
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efTabControl1 = new EF.EFTabControl(this.components);
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.efGrid2 = new EF.EFGrid(this.components);
			this.efGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efButton1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.efTabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efTextBox4);
			this.efGroupBox1.Controls.Add(this.efTextBox5);
			this.efGroupBox1.Controls.Add(this.efTextBox6);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efref_code);
			this.efGroupBox1.Controls.Add(this.efTextBox2);
			this.efGroupBox1.Controls.Add(this.efTextBox3);
			this.efGroupBox1.Controls.Add(this.efTextBox1);
			this.efGroupBox1.Controls.Add(this.ef_ACCOUNT_TITLE_CNAME);
			this.efGroupBox1.Controls.Add(this.ef_ACCOUNT_PERD);
			this.efGroupBox1.Controls.Add(this.efButton1);
			this.efGroupBox1.Controls.Add(this.efLabel10);
			this.efGroupBox1.Controls.Add(this.efLabel12);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.Controls.Add(this.efACCOUNT_TITLE_CODE);
			this.efGroupBox1.Controls.Add(this.efCOMPANY_CODE);
			this.efGroupBox1.Controls.Add(this.efid_code);
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.efCOMPANY_NAME);
			this.efGroupBox1.Location = new System.Drawing.Point(6, 41);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox1.Size = new System.Drawing.Size(1016, 115);
			this.efGroupBox1.TabIndex = 4;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询条件";
			// 
			// efTextBox4
			// 
			this.efTextBox4.BackColor = System.Drawing.SystemColors.Control;
			this.efTextBox4.EFEname = null;
			this.efTextBox4.EFLeaveExpression = ".*";
			this.efTextBox4.EFLen = 32767;
			this.efTextBox4.Enabled = false;
			this.efTextBox4.Location = new System.Drawing.Point(670, 86);
			this.efTextBox4.Name = "efTextBox4";
			this.efTextBox4.Size = new System.Drawing.Size(85, 21);
			this.efTextBox4.TabIndex = 110;
			// 
			// efTextBox5
			// 
			this.efTextBox5.EFEname = null;
			this.efTextBox5.EFLeaveExpression = ".*";
			this.efTextBox5.EFLen = 32767;
			this.efTextBox5.Location = new System.Drawing.Point(620, 86);
			this.efTextBox5.Name = "efTextBox5";
			this.efTextBox5.Size = new System.Drawing.Size(44, 21);
			this.efTextBox5.TabIndex = 111;
			this.efTextBox5.Visible = false;
			// 
			// efTextBox6
			// 
			this.efTextBox6.EFEname = null;
			this.efTextBox6.EFLeaveExpression = ".*";
			this.efTextBox6.EFLen = 32767;
			this.efTextBox6.Location = new System.Drawing.Point(455, 86);
			this.efTextBox6.Name = "efTextBox6";
			this.efTextBox6.Size = new System.Drawing.Size(159, 21);
			this.efTextBox6.TabIndex = 109;
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(276, 89);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(52, 23);
			this.efLabel2.TabIndex = 107;
			this.efLabel2.Text = "参号：";
			// 
			// efref_code
			// 
			this.efref_code.AcceptsTab = true;
			this.efref_code.EFEname = null;
			this.efref_code.EFLeaveExpression = ".*";
			this.efref_code.EFLen = 32767;
			this.efref_code.Location = new System.Drawing.Point(345, 86);
			this.efref_code.Name = "efref_code";
			this.efref_code.Size = new System.Drawing.Size(104, 21);
			this.efref_code.TabIndex = 108;
			this.efref_code.DoubleClick += new System.EventHandler(this.efref_code_DoubleClick);
			// 
			// efTextBox2
			// 
			this.efTextBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efTextBox2.EFEname = null;
			this.efTextBox2.EFLeaveExpression = ".*";
			this.efTextBox2.EFLen = 32767;
			this.efTextBox2.Enabled = false;
			this.efTextBox2.Location = new System.Drawing.Point(670, 59);
			this.efTextBox2.Name = "efTextBox2";
			this.efTextBox2.Size = new System.Drawing.Size(85, 21);
			this.efTextBox2.TabIndex = 105;
			// 
			// efTextBox3
			// 
			this.efTextBox3.EFEname = null;
			this.efTextBox3.EFLeaveExpression = ".*";
			this.efTextBox3.EFLen = 32767;
			this.efTextBox3.Location = new System.Drawing.Point(620, 59);
			this.efTextBox3.Name = "efTextBox3";
			this.efTextBox3.Size = new System.Drawing.Size(44, 21);
			this.efTextBox3.TabIndex = 106;
			this.efTextBox3.Visible = false;
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Location = new System.Drawing.Point(455, 59);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(159, 21);
			this.efTextBox1.TabIndex = 104;
			// 
			// ef_ACCOUNT_TITLE_CNAME
			// 
			this.ef_ACCOUNT_TITLE_CNAME.EFEname = null;
			this.ef_ACCOUNT_TITLE_CNAME.EFLeaveExpression = "(\\d{1,15}(\\.\\d{1,2})?)?";
			this.ef_ACCOUNT_TITLE_CNAME.EFLen = 32767;
			this.ef_ACCOUNT_TITLE_CNAME.Location = new System.Drawing.Point(73, 86);
			this.ef_ACCOUNT_TITLE_CNAME.Name = "ef_ACCOUNT_TITLE_CNAME";
			this.ef_ACCOUNT_TITLE_CNAME.ReadOnly = true;
			this.ef_ACCOUNT_TITLE_CNAME.Size = new System.Drawing.Size(177, 21);
			this.ef_ACCOUNT_TITLE_CNAME.TabIndex = 97;
			// 
			// ef_ACCOUNT_PERD
			// 
			this.ef_ACCOUNT_PERD.EFCname = "";
			this.ef_ACCOUNT_PERD.EFDropDown = true;
			this.ef_ACCOUNT_PERD.FormattingEnabled = true;
			this.ef_ACCOUNT_PERD.Location = new System.Drawing.Point(402, 24);
			this.ef_ACCOUNT_PERD.Name = "ef_ACCOUNT_PERD";
			this.ef_ACCOUNT_PERD.Size = new System.Drawing.Size(78, 20);
			this.ef_ACCOUNT_PERD.TabIndex = 67;
			this.ef_ACCOUNT_PERD.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_ACCOUNT_PERD_EFDropDownEvent);
			// 
			// efButton1
			// 
			this.efButton1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.efButton1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efButton1.EnabledEx = false;
			this.efButton1.FnNo = 0;
			this.efButton1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.efButton1.Hint = "";
			this.efButton1.Image = ((System.Drawing.Image)(resources.GetObject("efButton1.Image")));
			this.efButton1.Location = new System.Drawing.Point(223, 59);
			this.efButton1.Name = "efButton1";
			this.efButton1.Size = new System.Drawing.Size(26, 21);
			this.efButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.efButton1.TabIndex = 96;
			this.efButton1.TabStop = false;
			this.efButton1.Text = "...";
			this.efButton1.Click += new System.EventHandler(this.efButton1_Click);
			// 
			// efLabel10
			// 
			this.efLabel10.BackColor = System.Drawing.Color.Transparent;
			this.efLabel10.Location = new System.Drawing.Point(276, 62);
			this.efLabel10.Name = "efLabel10";
			this.efLabel10.Size = new System.Drawing.Size(52, 23);
			this.efLabel10.TabIndex = 98;
			this.efLabel10.Text = "户号：";
			// 
			// efLabel12
			// 
			this.efLabel12.BackColor = System.Drawing.Color.Transparent;
			this.efLabel12.Location = new System.Drawing.Point(30, 62);
			this.efLabel12.Name = "efLabel12";
			this.efLabel12.Size = new System.Drawing.Size(101, 23);
			this.efLabel12.TabIndex = 24;
			this.efLabel12.Text = "会计科目代码：";
			// 
			// efLabel1
			// 
			this.efLabel1.AutoSize = true;
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(343, 28);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(53, 12);
			this.efLabel1.TabIndex = 21;
			this.efLabel1.Text = "会计期别";
			// 
			// efACCOUNT_TITLE_CODE
			// 
			this.efACCOUNT_TITLE_CODE.EFEname = null;
			this.efACCOUNT_TITLE_CODE.EFLeaveExpression = ".*";
			this.efACCOUNT_TITLE_CODE.EFLen = 32767;
			this.efACCOUNT_TITLE_CODE.Location = new System.Drawing.Point(137, 59);
			this.efACCOUNT_TITLE_CODE.Name = "efACCOUNT_TITLE_CODE";
			this.efACCOUNT_TITLE_CODE.Size = new System.Drawing.Size(112, 21);
			this.efACCOUNT_TITLE_CODE.TabIndex = 95;
			// 
			// efCOMPANY_CODE
			// 
			this.efCOMPANY_CODE.AllowDrop = true;
			this.efCOMPANY_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.efCOMPANY_CODE.EFCname = "";
			this.efCOMPANY_CODE.EFDropDown = true;
			this.efCOMPANY_CODE.Location = new System.Drawing.Point(73, 24);
			this.efCOMPANY_CODE.Name = "efCOMPANY_CODE";
			this.efCOMPANY_CODE.Size = new System.Drawing.Size(56, 20);
			this.efCOMPANY_CODE.TabIndex = 7;
			this.efCOMPANY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCOMPANY_CODE_EFDropDownEvent);
			// 
			// efid_code
			// 
			this.efid_code.EFEname = null;
			this.efid_code.EFLeaveExpression = ".*";
			this.efid_code.EFLen = 32767;
			this.efid_code.Location = new System.Drawing.Point(345, 59);
			this.efid_code.Name = "efid_code";
			this.efid_code.Size = new System.Drawing.Size(104, 21);
			this.efid_code.TabIndex = 99;
			this.efid_code.DoubleClick += new System.EventHandler(this.efid_code_DoubleClick);
			// 
			// efLabel3
			// 
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(20, 24);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(62, 20);
			this.efLabel3.TabIndex = 6;
			this.efLabel3.Text = "帐套：";
			this.efLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// efCOMPANY_NAME
			// 
			this.efCOMPANY_NAME.EFEname = null;
			this.efCOMPANY_NAME.EFLeaveExpression = ".*";
			this.efCOMPANY_NAME.EFLen = 32767;
			this.efCOMPANY_NAME.Location = new System.Drawing.Point(148, 25);
			this.efCOMPANY_NAME.Name = "efCOMPANY_NAME";
			this.efCOMPANY_NAME.Size = new System.Drawing.Size(180, 21);
			this.efCOMPANY_NAME.TabIndex = 20;
			// 
			// efGrid1
			// 
			this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
			this.efGrid1.Cursor = System.Windows.Forms.Cursors.Default;
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 23;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 22;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.Location = new System.Drawing.Point(6, 6);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(978, 436);
			this.efGrid1.TabIndex = 6;
			// 
			// efTabControl1
			// 
			this.efTabControl1.Controls.Add(this.tabPage1);
			this.efTabControl1.Controls.Add(this.tabPage2);
			this.efTabControl1.Location = new System.Drawing.Point(6, 172);
			this.efTabControl1.Name = "efTabControl1";
			this.efTabControl1.SelectedIndex = 0;
			this.efTabControl1.Size = new System.Drawing.Size(998, 477);
			this.efTabControl1.TabIndex = 6;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
			this.tabPage1.Controls.Add(this.efGrid1);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(990, 448);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "总帐表1(户号)";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
			this.tabPage2.Controls.Add(this.efGrid2);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(990, 448);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "总帐表2(参号)";
			// 
			// efGrid2
			// 
			this.efGrid2.ColumnInfo = resources.GetString("efGrid2.ColumnInfo");
			this.efGrid2.Cursor = System.Windows.Forms.Cursors.Default;
			this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid2.EFAllowMenu = true;
			this.efGrid2.EFAllowMenuChoice = true;
			this.efGrid2.EFAllowMenuChoiceAll = true;
			this.efGrid2.EFAllowMenuNew = true;
			this.efGrid2.EFAllowMenuSaveAs = true;
			this.efGrid2.EFChoiceCount = 0;
			this.efGrid2.EFCols = 25;
			this.efGrid2.EFRows = 2;
			this.efGrid2.EFUserCols = 24;
			this.efGrid2.EFUserRows = 1;
			this.efGrid2.Location = new System.Drawing.Point(6, 6);
			this.efGrid2.Name = "efGrid2";
			this.efGrid2.Rows.Count = 2;
			this.efGrid2.Rows.DefaultSize = 18;
			this.efGrid2.ShowCursor = true;
			this.efGrid2.Size = new System.Drawing.Size(978, 436);
			this.efGrid2.TabIndex = 7;
			// 
			// FormACAAM18
			// 
			this.ClientSize = new System.Drawing.Size(1016, 734);
			this.Controls.Add(this.efTabControl1);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormACAAM18";
			this.EF_CANCEL_DO_FB += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_CANCEL_DO_FB);
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_DO_F5);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_DO_F3);
			this.EF_DO_FB += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_DO_FB);
			this.EF_DO_F9 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_DO_F9);
			this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_PRE_DO_F5);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F9 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_CANCEL_DO_F9);
			this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_CANCEL_DO_F5);
			this.EF_PRE_DO_F9 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_PRE_DO_F9);
			this.EF_CANCEL_DO_FA += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_CANCEL_DO_FA);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_CANCEL_DO_F3);
			this.EF_PRE_DO_FA += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_PRE_DO_FA);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_DO_F4);
			this.Load += new System.EventHandler(this.FormACAAM18_Load);
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_PRE_DO_F4);
			this.EF_DO_FA += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_DO_FA);
			this.EF_PRE_DO_FB += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_PRE_DO_FB);
			this.EF_DO_F8 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_DO_F8);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_CANCEL_DO_F4);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM18_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efTabControl1, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.efButton1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.efTabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region 自定义代码
		/// <summary>
		/// Designer container that owns the EF components created with it and is released in
		/// Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private int id_ref_flag = 0;
		/// <summary>
		/// Last query result text set by query_id or query_ref, either the service error, the
		/// no-rows text or the row count.
		/// </summary>
		private string is_msg;
		/// <summary>
		/// SQL text for the company list; the constructor builds it, and Load rebuilds it keyed by
		/// userid before handing it to Class1_sm.
		/// </summary>
		public string 帐套;
		public string str;
		/// <summary>
		/// Flag of the last write service call, where 0 means success.
		/// </summary>
		private int info_flag;

		public FormACAAM18()
		{
			InitializeComponent();
			
			// Runs after InitializeComponent, so 帐套 is set before Load fires.
			Init_dysql_str();
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
		/// example a'b becomes a''b. Convert.ToString(null) yields an empty string.
		/// </summary>
		static string sql_str(object val)
		{
			return Convert.ToString(val).Replace("'", "''");
		}

		void Init_dysql_str()
		{
			EIInfo inf = new EIInfo();
			帐套="select company_code as 帐套代码, company_cname as 帐套中文名称 "
				+"from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"+sql_str(inf.sys_info.username)+"') "
				+"order by company_code";	
		}

		private void FormACAAM18_Load(object sender, System.EventArgs e)
		{
			EIInfo inf=new EIInfo();
			// Replaces the constructor's text with a query filtered on userid rather than
			// username.
			帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 "
				+"from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"+sql_str(inf.sys_info.userid)+"') "
				+"order by company_code";
			
			Class1_sm.初始默认值(帐套, efCOMPANY_CODE, efCOMPANY_NAME, sender);

		}

		private void efCOMPANY_CODE_EFDropDownEvent(object sender, System.EventArgs e)
		{
			EIInfo inf=new EIInfo();
			string  sqlstr;
			// Same company filter as 帐套, written as a join between tacaam1 and tacaamk.
			sqlstr = "select a.company_code as 帐套代码,a.COMPANY_CNAME as 帐套中文名称 from "
				+" tacaam1 a,tacaamk b where a.company_code = b.company_code"
				+" and b.user_id = '"+sql_str(inf.sys_info.userid)+"'"
				+" order by a.company_code";

			Class1_sm.下拉列表(sqlstr, efCOMPANY_CODE, efCOMPANY_NAME, sender);
		
		}

		private void ef_ACCOUNT_PERD_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Lists the distinct periods of the chosen company for the current calendar year only.
			// Periods of other years can still be typed in, since the combo is not a DropDownList.
			string sqlstr = "select DISTINCT ACCOUNT_PERD as 会计期别, ACCOUNT_PERD_STATUS as 状态 from " 
				+ " tacaam8 where COMPANY_CODE  = '" + sql_str(this.efCOMPANY_CODE.Text.Trim())  
				+ "' and account_year = '" + DateTime.Now.Year.ToString() + "' order by account_perd";
			Class1_sm.下拉列表(sqlstr, ef_ACCOUNT_PERD);
		}

		#region efGrid1相关函数----------------------------

		/// <summary>
		/// Names columns 1 to 4 of a one-row EIInfo and fills row 1 with the trimmed filter texts,
		/// so an empty filter is sent as an empty string. It loads the reply block into efGrid1
		/// before checking the flag and resets the cursor on every return path.
		/// </summary>
		void query_id()
		{
			base.EFMsgInfo="";
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			EIInfo inf = new EIInfo();
			inf.SetColName(1, "account_perd");
			inf.SetColVal(1, "account_perd",ef_ACCOUNT_PERD.Text.Trim());
			inf.SetColName(2, "company_code");
			inf.SetColVal(1, "company_code",efCOMPANY_CODE.Text.Trim());
			inf.SetColName(3, "account_title_code");
			inf.SetColVal(1, "account_title_code",efACCOUNT_TITLE_CODE.Text.Trim());
			inf.SetColName(4, "id_code");
			inf.SetColVal(1, "id_code",efid_code.Text.Trim());

			EIInfo outinf = EITuxedo.CallService("acaam18_inq", inf);
			outinf.GetBlockVal(efGrid1);
			// Errors and row counts go to is_msg, not the status bar; F2 and F8 show is_msg, and a
			// cancelled F4 or FA shows it prefixed with "重新".
			if(outinf.sys_info.flag != 0)
			{ 
				is_msg = outinf.sys_info.msg ; 
				this.Cursor = System.Windows.Forms.Cursors.Default;
				return;
			}
			if(outinf.blk_info[0].Row == 0)
			{
				is_msg = "没有查询到记录！";
				this.Cursor = System.Windows.Forms.Cursors.Default;
				return ; 
			}

			is_msg = "查询成功，共 " +outinf.blk_info[0].row + " 条记录!"; 
			efGrid1.AllowEditing = true;
			this.Cursor = System.Windows.Forms.Cursors.Default;

		}

		//查询
		private void FormACAAM18_EF_DO_F2(object sender, EF.EF_Args e)
		{
			// query_id clears the status bar and only stores its result, so the message is shown
			// here.
			query_id();
			base.EFMsgInfo = is_msg;
		}

		private void FormACAAM18_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{
				
		}

		//增加
		private void FormACAAM18_EF_DO_F3(object sender, EF.EF_Args e)
		{
			base.EFMsgInfo="";
			// Checks run in order: company, then account title, then period. The first blank field
			// stops the insert with buttonStatusHold set.
			if(efCOMPANY_CODE.Text.Trim() =="")
			{
				base.EFMsgInfo = "请选择帐套";
				ef_args.buttonStatusHold = true;
				return;
			}
			if(efACCOUNT_TITLE_CODE.Text.Trim() == "")
			{
				base.EFMsgInfo = "请输入会计科目代码!";
				ef_args.buttonStatusHold = true;
				return;
			}
			if(ef_ACCOUNT_PERD.Text.Trim() == ""){
				base.EFMsgInfo = "请输入会计期别!";
				ef_args.buttonStatusHold = true;
				return;
			}
			EIInfo inf = new EIInfo();
			// Sends the whole efGrid1 block; the service decides which rows are new.
			inf.SetBlockVal(efGrid1);
			EIInfo outinf = EITuxedo.CallService("acaam18_ins", inf);
			info_flag = outinf.sys_info.flag;
			if(info_flag == 0) 
			{
				// Reloads the grid from the server; the success text set next replaces the
				// row-count message that query_id left in is_msg.
				query_id();
				base.EFMsgInfo = "新增成功！"; 
			}
			else
			{
				base.EFMsgInfo = "新增失败！["+outinf.sys_info.msg+"]"; 
				ef_args.buttonStatusHold = true;
			}

		}
		
		// 取消f3弹出的窗口
		private void FormACAAM18_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			ef_args.buttonStatusHold = false;
			efGrid1.AllowEditing = true;
			efGrid1.EFAllowMenuNew = false;
		}

		// 修改
		private void FormACAAM18_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			// Turns off the new-row and selection menus on efGrid1 before an update.
			efGrid1.EFAllowMenuNew = false;
			efGrid1.EFAllowMenuChoice = false;
			efGrid1.EFAllowMenuChoiceAll = false;
		}
		
		private void FormACAAM18_EF_DO_F4(object sender, EF.EF_Args e)
		{
			base.EFMsgInfo="";
			// An update needs at least one chosen row. A failure reports sys_info.sqlcode, while
			// insert reports sys_info.msg.
			if( efGrid1.EFChoiceCount==0 ) 
			{
				base.EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}
			EIInfo inf = new EIInfo();
			inf.SetBlockVal(efGrid1);
			EIInfo outinf = EITuxedo.CallService("acaam18_upd", inf);
			info_flag = outinf.sys_info.flag;
			if(info_flag == 0) 
			{
				query_id();
				ef_args.buttonStatusHold = false;
				base.EFMsgInfo = "修改成功！"; 
			}
			else
			{
				base.EFMsgInfo = "修改失败"+outinf.sys_info.sqlcode; 
				ef_args.buttonStatusHold = true;
				return;
			}
			efGrid1.AllowEditing = true;
		}

		// 取消f4弹出的窗口
		private void FormACAAM18_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			base.EFMsgInfo = "重新" + is_msg;
			efGrid1.AllowEditing = true;
			ef_args.buttonStatusHold = false;
		}

		// 删除
		private void FormACAAM18_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			
		}

		private void FormACAAM18_EF_DO_F5(object sender, EF.EF_Args e)
		{
			base.EFMsgInfo="";
			EIInfo inf=new EIInfo();
			// Unlike F4 there is no choice-count check; the whole block goes to acaam18_del and
			// the service flag decides the outcome.
			inf.SetBlockVal(efGrid1);

			EIInfo outinf = EITuxedo.CallService("acaam18_del", inf);
			info_flag = outinf.sys_info.flag;
			if (info_flag == 0)
			{
				query_id();
				base.EFMsgInfo="删除成功！";
			}
			else
				base.EFMsgInfo = outinf.sys_info.msg; 
				
		}

		private void FormACAAM18_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			efGrid1.AllowEditing = true;
			ef_args.buttonStatusHold = false;
		}

		#endregion

		#region efGrid2相关函数----------------------------

		/// <summary>
		/// Same pattern as query_id with a fifth filter, ref_code; it calls acaam19_inq and fills
		/// efGrid2.
		/// </summary>
		void query_ref()
		{
			base.EFMsgInfo="";
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			EIInfo inf = new EIInfo();
			inf.SetColName(1, "account_perd");
			inf.SetColVal(1, "account_perd",ef_ACCOUNT_PERD.Text.Trim());
			inf.SetColName(2, "company_code");
			inf.SetColVal(1, "company_code",efCOMPANY_CODE.Text.Trim());
			inf.SetColName(3, "account_title_code");
			inf.SetColVal(1, "account_title_code",efACCOUNT_TITLE_CODE.Text.Trim());
			inf.SetColName(4, "id_code");
			inf.SetColVal(1, "id_code",efid_code.Text.Trim());
			inf.SetColName(5, "ref_code");
			inf.SetColVal(1, "ref_code",efref_code.Text.Trim());

			EIInfo outinf = EITuxedo.CallService("acaam19_inq", inf);
			outinf.GetBlockVal(efGrid2);
			if(outinf.sys_info.flag != 0)
			{ 
				is_msg = outinf.sys_info.msg ; 
				this.Cursor = System.Windows.Forms.Cursors.Default;
				return;
			}
			if(outinf.blk_info[0].Row == 0)
			{
				is_msg = "没有查询到记录！";
				this.Cursor = System.Windows.Forms.Cursors.Default;
				return ; 
			}

			is_msg = "查询成功，共 " +outinf.blk_info[0].row + " 条记录!"; 
			efGrid1.AllowEditing = true;
			this.Cursor = System.Windows.Forms.Cursors.Default;

		}

		//查询
		private void FormACAAM18_EF_DO_F8(object sender, EF.EF_Args e)
		{
			query_ref();
			base.EFMsgInfo = is_msg;
		}

		private void FormACAAM18_EF_PRE_DO_F9(object sender, EF.EF_Args e)
		{
				
		}

		//增加
		private void FormACAAM18_EF_DO_F9(object sender, EF.EF_Args e)
		{
			base.EFMsgInfo="";
			// Same three required filters as F3, checked in the same order.
			if(efCOMPANY_CODE.Text.Trim() =="")
			{
				base.EFMsgInfo = "请选择帐套";
				ef_args.buttonStatusHold = true;
				return;
			}
			if(efACCOUNT_TITLE_CODE.Text.Trim() == "")
			{
				base.EFMsgInfo = "请输入会计科目代码!";
				ef_args.buttonStatusHold = true;
				return;
			}
			if(ef_ACCOUNT_PERD.Text.Trim() == ""){
				base.EFMsgInfo = "请输入会计期别!";
				ef_args.buttonStatusHold = true;
				return;
			}
			EIInfo inf = new EIInfo();
			// Sends the whole efGrid2 block to acaam19_ins, and on success re-runs query_ref.
			inf.SetBlockVal(efGrid2);
			EIInfo outinf = EITuxedo.CallService("acaam19_ins", inf);
			info_flag = outinf.sys_info.flag;
			if(info_flag == 0) 
			{
				query_ref();
				base.EFMsgInfo = "新增成功！"; 
			}
			else
			{
				base.EFMsgInfo = "新增失败！["+outinf.sys_info.msg+"]"; 
				ef_args.buttonStatusHold = true;
			}

		}
		
		// 取消f9弹出的窗口
		private void FormACAAM18_EF_CANCEL_DO_F9(object sender, EF.EF_Args e)
		{
			ef_args.buttonStatusHold = false;
			efGrid1.AllowEditing = true;
			efGrid1.EFAllowMenuNew = false;
		}

		// 修改
		private void FormACAAM18_EF_PRE_DO_FA(object sender, EF.EF_Args e)
		{
			efGrid1.EFAllowMenuNew = false;
			efGrid1.EFAllowMenuChoice = false;
			efGrid1.EFAllowMenuChoiceAll = false;
		}
		
		private void FormACAAM18_EF_DO_FA(object sender, EF.EF_Args e)
		{
			base.EFMsgInfo="";
			// Checks the choice count on efGrid2, the grid this update sends.
			if( efGrid2.EFChoiceCount==0 ) 
			{
				base.EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}
			EIInfo inf = new EIInfo();
			inf.SetBlockVal(efGrid2);
			EIInfo outinf = EITuxedo.CallService("acaam19_upd", inf);
			info_flag = outinf.sys_info.flag;
			if(info_flag == 0) 
			{
				query_ref();
				ef_args.buttonStatusHold = false;
				base.EFMsgInfo = "修改成功！"; 
			}
			else
			{
				base.EFMsgInfo = "修改失败"+outinf.sys_info.sqlcode; 
				ef_args.buttonStatusHold = true;
				return;
			}
			efGrid1.AllowEditing = true;
		}

		// 取消fA弹出的窗口
		private void FormACAAM18_EF_CANCEL_DO_FA(object sender, EF.EF_Args e)
		{
			base.EFMsgInfo = "重新" + is_msg;
			efGrid1.AllowEditing = true;
			ef_args.buttonStatusHold = false;
		}

		// 删除
		private void FormACAAM18_EF_PRE_DO_FB(object sender, EF.EF_Args e)
		{
			
		}

		private void FormACAAM18_EF_DO_FB(object sender, EF.EF_Args e)
		{
			base.EFMsgInfo="";
			EIInfo inf=new EIInfo();
			// Like F5 there is no choice-count check; acaam19_del gets the whole efGrid2 block.
			inf.SetBlockVal(efGrid2);

			EIInfo outinf = EITuxedo.CallService("acaam19_del", inf);
			info_flag = outinf.sys_info.flag;
			if (info_flag == 0)
			{
				query_ref();
				base.EFMsgInfo="删除成功！";
			}
			else
				base.EFMsgInfo = outinf.sys_info.msg; 
				
		}

		private void FormACAAM18_EF_CANCEL_DO_FB(object sender, EF.EF_Args e)
		{
			efGrid1.AllowEditing = true;
			ef_args.buttonStatusHold = false;
		}

		#endregion
		
    private void efButton1_Click(object sender, System.EventArgs e)
        {
      // The picker reads company and current account code from parameters 6 and 7, which must be
      // set before ShowDialog. It returns six strings, read here by index 0 to 5.
      FormACAAPOPX popwin = new FormACAAPOPX();
      string[] str = { " ", " ", " ", " ", " ", " " };
            EF.EF_Args.common_parameter_6 = " ";
            EF.EF_Args.common_parameter_6 = this.efCOMPANY_CODE.Text.ToString() ;
            EF.EF_Args.common_parameter_7 = " ";
            EF.EF_Args.common_parameter_7 = this.efACCOUNT_TITLE_CODE.Text.ToString();
      popwin.ShowDialog();
      str = popwin.Get_result();
      efACCOUNT_TITLE_CODE.Text = str[0];
      ef_ACCOUNT_TITLE_CNAME.Text = str[1];
      // efTextBox3 is hidden and efTextBox2 is disabled; both hold picker output that
      // efid_code_DoubleClick later passes on as parameters 8 and 9. efTextBox5 and efTextBox6
      // keep the reference type and its text for efref_code_DoubleClick.
      efTextBox3.Text = str[2];
      efTextBox2.Text = str[3];
      efTextBox5.Text = str[4];
      efTextBox6.Text = str[5];
    }
    /// <summary>
    /// Needs the hidden values from the account picker; before that picker runs, efTextBox3 and
    /// efTextBox2 hold only what was typed or left in them.
    /// </summary>
    private void efid_code_DoubleClick(object sender, System.EventArgs e)
        {
      FormACAAPOPY popwin = new FormACAAPOPY();
      string[] str = { " ", " "};
            EF.EF_Args.common_parameter_6 = " ";
            EF.EF_Args.common_parameter_6 = this.efCOMPANY_CODE.Text.ToString() ;
            EF.EF_Args.common_parameter_8 = " "; EF.EF_Args.common_parameter_8 = this.efTextBox3.Text;
            EF.EF_Args.common_parameter_9 = " "; EF.EF_Args.common_parameter_9 = this.efTextBox2.Text; 
            popwin.ShowDialog();
      str = popwin.Get_result();
      efid_code.Text = str[0];
      efTextBox1.Text = str[1];
    }

    /// <summary>
    /// Uses the same picker as efButton1_Click but sets only parameter 6 and copies back only the
    /// code. The name box and hidden boxes keep their earlier values.
    /// </summary>
    private void ef_ACCOUNT_TITLE_CODE_DoubleClick(object sender, System.EventArgs e)
    {
      FormACAAPOPX popwin = new FormACAAPOPX();
      string[] str = { " ", " ", " ", " ", " ", " " };
            EF.EF_Args.common_parameter_6 = " ";
            EF.EF_Args.common_parameter_6 = this.efCOMPANY_CODE.Text.ToString(); 
      popwin.ShowDialog();
      str = popwin.Get_result();
      efACCOUNT_TITLE_CODE.Text = str[0];
    }

    /// <summary>
    /// Parameters 8 and 9 come from efTextBox5 and efTextBox6: the reference type and its text of
    /// the account picked by efButton1_Click.
    /// </summary>
    private void efref_code_DoubleClick(object sender, System.EventArgs e)
        {
      // Returns the chosen ref code and its text; the text goes to the disabled efTextBox4.
      FormACAAPOPZ popwin = new FormACAAPOPZ();
      string[] str = { " ", " "};
            EF.EF_Args.common_parameter_6 = " ";
            EF.EF_Args.common_parameter_6 = this.efCOMPANY_CODE.Text.ToString() ;
            EF.EF_Args.common_parameter_8 = " "; EF.EF_Args.common_parameter_8 = this.efTextBox5.Text.ToString() ;
            EF.EF_Args.common_parameter_9 = " "; EF.EF_Args.common_parameter_9 = this.efTextBox6.Text.ToString() ; 
            popwin.ShowDialog();
      str = popwin.Get_result();
      efref_code.Text = str[0];
      efTextBox4.Text = str[1];
    }

    //此处为代码结束处
    #endregion
  }
}
