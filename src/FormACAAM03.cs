/*
 * Maintains account titles for a chosen company code through one form with three areas: query
 * conditions, a single-record detail panel and the efGrid1 grid. F2 calls acaam03_inq to fill the
 * grid and copies the first returned record into the detail panel. Clicking a grid row reloads the
 * detail through acaamcc_inq, and double-clicking expands or collapses the rows below it through
 * acaam03_inq_1. Add (F3) and modify (F4) each run in three steps: the PRE handler sets status and
 * unlocks fields, the DO handler validates with p_check_data and sends with p_dml_data, and the
 * CANCEL handler re-queries. F5 deletes the selected row through acaam03_del. The handlers share
 * status, which makes grid clicks do nothing while an edit is open, plus ii_selrow captured by the
 * PRE handlers, is_msg, and the company query AA built in Load.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using EF;
using EI;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

namespace AC
{
    public class FormACAAM03 : EFForm
	{
		private EFLabel efLabel1;
		private EFLabel efLabel2;
		private EFLabel efLabel3;
		private EFLabel efLabel4;
		private EFLabel efLabel5;
		private EFLabel efLabel8;
		private GroupBox groupBox1;
		private EFGrid efGrid1;
		private EFGroupBox efGroupBox1;
		private EFComboBox efCB_TITLE_BALANCE_FLAG;
		private EFLabel efLabel10;
		private EFLabel efLabel11;
		private EFLabel efLabel12;
		private EFLabel efLabel13;
		private EFLabel efLabel14;
		private EFLabel efLabel16;
		private EFLabel efLabel17;
		private EFLabel efLabel18;
		private EFTextBox efTextBox6;
		private EFTextBox efTextBox9;
		private EFGroupBox efGroupBox2;
		private EFTextBox efTB_ACCOUNT_TITLE_CODE;
		private EFLabel efLabel19;
		private EFLabel efLabel20;
		private EFTextBox efTB_ACCOUNT_TITLE_QUERY;
		private EFComboBox efCB_CURRENCY_CNAME;
		private EFCheckBox efCB_START_USE_FLAG;
		private EFCheckBox efCB_VOUCHER_OR_NOT_FLAG;
		private EFCheckBox efCB_EXCHANGE_ADJUST;
		private EFCheckBox efCB_END_BALANCE_FLAG;
		private EFCheckBox efCB_QTY_FLAG;
		private EFTextBox efT_ACCOUNT_TITLE_CNAME;
		private EFTextBox efT_ACCOUNT_TITLE_ENAME;
		private EFTextBox efTextBox11;
		private EFTextBox efTB_CURRENCY_KIND;
		private EFTextBox efTB_QYT_UNIT;
		private EFComboBox efCB_ID_CODE_TYPE_DESC;
		private EFComboBox efCB_REF_CODE_TYPE_DESC;
		private EFTextBox efTB_REF_CODE_TYPE;
		private EFTextBox efTB_ID_CODE_TYPE;
		private EFCheckBox efCB_DEL_FLAG;
		private EFLabel efLabel21;

		/// <summary>
		/// Edit mode shared by the button handlers and the grid mouse handlers: 0 when idle, and 3,
		/// 4 or 5 while an add, modify or delete begun by the matching PRE handler is open.
		/// </summary>
		private int status = 0 ;
		/// <summary>
		/// Grid row captured when modify or delete begins; the DO handlers refuse to run when it is
		/// 0 or negative, meaning only the header row or no row was selected.
		/// </summary>
		private int ii_selrow = 0;
		/// <summary>
		/// Account code captured when an add begins. The double-click handler declares a local of
		/// the same name that hides this field.
		/// </summary>
		private string is_account_title_code = "";
		private EFLabel efLabel9;
		private EFLabel efLabel15;
		private EFTextBox efTB_ACCOUNT_TITLE_CNAME_QUERY;
		private EFComboBox efCB_ACCOUNT_LENGTH;
		private EFComboBox efCOMPANY_CODE_Q;
		private EFLabel efLabel6;
		private EFTextBox efCOMPANY_CNAME;
		/// <summary>
		/// Result text from the last queryTotal call, such as the record count, which later success
		/// messages append after " 重新".
		/// </summary>
		private string is_msg = "";

		//帐套初始查询语句
		string AA = "";

		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Starts the grid read-only with a reduced context menu and locks the detail panel, so the
		/// user has to query before editing.
		/// </summary>
		public FormACAAM03()
		{
			InitializeComponent();
			this.efGrid1.AllowEditing = false;	//类初始化时是Table1为不可编辑
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = false;
			this.efGrid1.EFAllowMenuChoiceAll = false;
			this.efGrid1.EFAllowMenuNew = false;

			//grid list 设置为Label Map
			Hashtable h2 = new Hashtable();		
			// DataMap makes the title_balance_flag column show 借 for a stored "1" and 贷 for a
			// stored "2". p_dml_data does the reverse mapping when it saves.
			h2.Add("1", "借");
			h2.Add("2", "贷");
			this.efGrid1.Cols[this.efGrid1.Cols["title_balance_flag"].Index].DataMap = h2;

			this.efGrid1.AllowEditing = false;
			this.efGrid1.Cols["check_option"].AllowEditing = false;

			// set_grid_read(0) locks every editable control in the detail panel. It does not touch
			// the grid.
			set_grid_read( 0 );
			// Index 0 selects level one. queryTotal turns this into a code length of 4, so a first
			// query returns only top-level codes.
			this.efCB_ACCOUNT_LENGTH.SelectedIndex = 0;
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Designer layout. efGrid1's columns and styles come from the form's resources.
		/// efCB_DEL_FLAG and the id/ref code-type text boxes are disabled, so they only show values
		/// set in code. efTB_CURRENCY_KIND and a few other boxes are hidden. At the end, the F2 to
		/// F5 button-bar events and the Load and Activated events are attached.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM03));
            this.efCB_TITLE_BALANCE_FLAG = new EF.EFComboBox(this.components);
            this.efLabel1 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.efLabel3 = new EF.EFLabel();
            this.efLabel4 = new EF.EFLabel();
            this.efLabel5 = new EF.EFLabel();
            this.efLabel8 = new EF.EFLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.efTB_CURRENCY_KIND = new EF.EFTextBox();
            this.efCB_CURRENCY_CNAME = new EF.EFComboBox(this.components);
            this.efCB_DEL_FLAG = new EF.EFCheckBox();
            this.efLabel21 = new EF.EFLabel();
            this.efTB_REF_CODE_TYPE = new EF.EFTextBox();
            this.efCB_REF_CODE_TYPE_DESC = new EF.EFComboBox(this.components);
            this.efTB_ID_CODE_TYPE = new EF.EFTextBox();
            this.efCB_ID_CODE_TYPE_DESC = new EF.EFComboBox(this.components);
            this.efCB_END_BALANCE_FLAG = new EF.EFCheckBox();
            this.efCB_VOUCHER_OR_NOT_FLAG = new EF.EFCheckBox();
            this.efCB_START_USE_FLAG = new EF.EFCheckBox();
            this.efCB_EXCHANGE_ADJUST = new EF.EFCheckBox();
            this.efCB_QTY_FLAG = new EF.EFCheckBox();
            this.efTB_QYT_UNIT = new EF.EFTextBox();
            this.efTextBox6 = new EF.EFTextBox();
            this.efT_ACCOUNT_TITLE_ENAME = new EF.EFTextBox();
            this.efTB_ACCOUNT_TITLE_CODE = new EF.EFTextBox();
            this.efT_ACCOUNT_TITLE_CNAME = new EF.EFTextBox();
            this.efLabel18 = new EF.EFLabel();
            this.efLabel17 = new EF.EFLabel();
            this.efLabel16 = new EF.EFLabel();
            this.efLabel13 = new EF.EFLabel();
            this.efLabel12 = new EF.EFLabel();
            this.efLabel11 = new EF.EFLabel();
            this.efLabel10 = new EF.EFLabel();
            this.efLabel14 = new EF.EFLabel();
            this.efTextBox9 = new EF.EFTextBox();
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efLabel6 = new EF.EFLabel();
            this.efCOMPANY_CODE_Q = new EF.EFComboBox(this.components);
            this.efCB_ACCOUNT_LENGTH = new EF.EFComboBox(this.components);
            this.efLabel15 = new EF.EFLabel();
            this.efLabel9 = new EF.EFLabel();
            this.efTB_ACCOUNT_TITLE_CNAME_QUERY = new EF.EFTextBox();
            this.efLabel20 = new EF.EFLabel();
            this.efLabel19 = new EF.EFLabel();
            this.efTB_ACCOUNT_TITLE_QUERY = new EF.EFTextBox();
            this.efTextBox11 = new EF.EFTextBox();
            this.efCOMPANY_CNAME = new EF.EFTextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // efCB_TITLE_BALANCE_FLAG
            // 
            this.efCB_TITLE_BALANCE_FLAG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_TITLE_BALANCE_FLAG.EFCname = "";
            this.efCB_TITLE_BALANCE_FLAG.EFDropDown = false;
            this.efCB_TITLE_BALANCE_FLAG.Items.AddRange(new object[] {
            "借",
            "贷"});
            this.efCB_TITLE_BALANCE_FLAG.Location = new System.Drawing.Point(568, 56);
            this.efCB_TITLE_BALANCE_FLAG.Name = "efCB_TITLE_BALANCE_FLAG";
            this.efCB_TITLE_BALANCE_FLAG.Size = new System.Drawing.Size(96, 20);
            this.efCB_TITLE_BALANCE_FLAG.TabIndex = 7;
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(514, 60);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(46, 24);
            this.efLabel1.TabIndex = 5;
            this.efLabel1.Text = "余额";
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(696, 122);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(77, 19);
            this.efLabel2.TabIndex = 10;
            this.efLabel2.Text = "启用标记：";
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(365, 92);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(93, 20);
            this.efLabel3.TabIndex = 6;
            this.efLabel3.Text = "汇兑损益标记：";
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(376, 121);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(76, 20);
            this.efLabel4.TabIndex = 8;
            this.efLabel4.Text = "数量标记：";
            // 
            // efLabel5
            // 
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(696, 92);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(77, 20);
            this.efLabel5.TabIndex = 11;
            this.efLabel5.Text = "用于凭证：";
            // 
            // efLabel8
            // 
            this.efLabel8.BackColor = System.Drawing.Color.Transparent;
            this.efLabel8.Location = new System.Drawing.Point(832, 92);
            this.efLabel8.Name = "efLabel8";
            this.efLabel8.Size = new System.Drawing.Size(72, 20);
            this.efLabel8.TabIndex = 36;
            this.efLabel8.Text = "期末结平";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.efTB_CURRENCY_KIND);
            this.groupBox1.Controls.Add(this.efCB_CURRENCY_CNAME);
            this.groupBox1.Controls.Add(this.efCB_DEL_FLAG);
            this.groupBox1.Controls.Add(this.efLabel21);
            this.groupBox1.Controls.Add(this.efTB_REF_CODE_TYPE);
            this.groupBox1.Controls.Add(this.efCB_REF_CODE_TYPE_DESC);
            this.groupBox1.Controls.Add(this.efTB_ID_CODE_TYPE);
            this.groupBox1.Controls.Add(this.efCB_ID_CODE_TYPE_DESC);
            this.groupBox1.Controls.Add(this.efCB_END_BALANCE_FLAG);
            this.groupBox1.Controls.Add(this.efCB_VOUCHER_OR_NOT_FLAG);
            this.groupBox1.Controls.Add(this.efCB_START_USE_FLAG);
            this.groupBox1.Controls.Add(this.efCB_EXCHANGE_ADJUST);
            this.groupBox1.Controls.Add(this.efCB_QTY_FLAG);
            this.groupBox1.Controls.Add(this.efTB_QYT_UNIT);
            this.groupBox1.Controls.Add(this.efTextBox6);
            this.groupBox1.Controls.Add(this.efT_ACCOUNT_TITLE_ENAME);
            this.groupBox1.Controls.Add(this.efTB_ACCOUNT_TITLE_CODE);
            this.groupBox1.Controls.Add(this.efT_ACCOUNT_TITLE_CNAME);
            this.groupBox1.Controls.Add(this.efLabel18);
            this.groupBox1.Controls.Add(this.efLabel17);
            this.groupBox1.Controls.Add(this.efLabel16);
            this.groupBox1.Controls.Add(this.efLabel13);
            this.groupBox1.Controls.Add(this.efLabel12);
            this.groupBox1.Controls.Add(this.efLabel11);
            this.groupBox1.Controls.Add(this.efLabel10);
            this.groupBox1.Controls.Add(this.efCB_TITLE_BALANCE_FLAG);
            this.groupBox1.Controls.Add(this.efLabel1);
            this.groupBox1.Controls.Add(this.efLabel2);
            this.groupBox1.Controls.Add(this.efLabel3);
            this.groupBox1.Controls.Add(this.efLabel4);
            this.groupBox1.Controls.Add(this.efLabel5);
            this.groupBox1.Controls.Add(this.efLabel8);
            this.groupBox1.Controls.Add(this.efLabel14);
            this.groupBox1.Controls.Add(this.efTextBox9);
            this.groupBox1.Location = new System.Drawing.Point(8, 135);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1000, 156);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "单记录数据区";
            // 
            // efTB_CURRENCY_KIND
            // 
            this.efTB_CURRENCY_KIND.EFEname = null;
            this.efTB_CURRENCY_KIND.EFLeaveExpression = ".*";
            this.efTB_CURRENCY_KIND.EFLen = 32767;
            this.efTB_CURRENCY_KIND.Location = new System.Drawing.Point(899, 24);
            this.efTB_CURRENCY_KIND.Name = "efTB_CURRENCY_KIND";
            this.efTB_CURRENCY_KIND.Size = new System.Drawing.Size(16, 21);
            this.efTB_CURRENCY_KIND.TabIndex = 76;
            this.efTB_CURRENCY_KIND.Visible = false;
            // 
            // efCB_CURRENCY_CNAME
            // 
            this.efCB_CURRENCY_CNAME.EFCname = "";
            this.efCB_CURRENCY_CNAME.EFDropDown = true;
            this.efCB_CURRENCY_CNAME.Location = new System.Drawing.Point(568, 92);
            this.efCB_CURRENCY_CNAME.Name = "efCB_CURRENCY_CNAME";
            this.efCB_CURRENCY_CNAME.Size = new System.Drawing.Size(96, 20);
            this.efCB_CURRENCY_CNAME.TabIndex = 7;
            this.efCB_CURRENCY_CNAME.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_CURRENCY_KIND_EFDropDownEvent);
            // 
            // efCB_DEL_FLAG
            // 
            this.efCB_DEL_FLAG.BackColor = System.Drawing.Color.Transparent;
            this.efCB_DEL_FLAG.Enabled = false;
            this.efCB_DEL_FLAG.Location = new System.Drawing.Point(920, 117);
            this.efCB_DEL_FLAG.Name = "efCB_DEL_FLAG";
            this.efCB_DEL_FLAG.Size = new System.Drawing.Size(16, 24);
            this.efCB_DEL_FLAG.TabIndex = 17;
            this.efCB_DEL_FLAG.UseVisualStyleBackColor = false;
            // 
            // efLabel21
            // 
            this.efLabel21.BackColor = System.Drawing.Color.Transparent;
            this.efLabel21.Enabled = false;
            this.efLabel21.Location = new System.Drawing.Point(832, 122);
            this.efLabel21.Name = "efLabel21";
            this.efLabel21.Size = new System.Drawing.Size(72, 23);
            this.efLabel21.TabIndex = 73;
            this.efLabel21.Text = "删除标记";
            // 
            // efTB_REF_CODE_TYPE
            // 
            this.efTB_REF_CODE_TYPE.EFEname = null;
            this.efTB_REF_CODE_TYPE.EFLeaveExpression = ".*";
            this.efTB_REF_CODE_TYPE.EFLen = 32767;
            this.efTB_REF_CODE_TYPE.Enabled = false;
            this.efTB_REF_CODE_TYPE.Location = new System.Drawing.Point(262, 120);
            this.efTB_REF_CODE_TYPE.Name = "efTB_REF_CODE_TYPE";
            this.efTB_REF_CODE_TYPE.Size = new System.Drawing.Size(32, 21);
            this.efTB_REF_CODE_TYPE.TabIndex = 72;
            // 
            // efCB_REF_CODE_TYPE_DESC
            // 
            this.efCB_REF_CODE_TYPE_DESC.EFCname = "";
            this.efCB_REF_CODE_TYPE_DESC.EFDropDown = true;
            this.efCB_REF_CODE_TYPE_DESC.Location = new System.Drawing.Point(104, 121);
            this.efCB_REF_CODE_TYPE_DESC.Name = "efCB_REF_CODE_TYPE_DESC";
            this.efCB_REF_CODE_TYPE_DESC.Size = new System.Drawing.Size(152, 20);
            this.efCB_REF_CODE_TYPE_DESC.TabIndex = 4;
            this.efCB_REF_CODE_TYPE_DESC.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_REF_CODE_TYPE_DESC_EFDropDownEvent);
            // 
            // efTB_ID_CODE_TYPE
            // 
            this.efTB_ID_CODE_TYPE.EFEname = null;
            this.efTB_ID_CODE_TYPE.EFLeaveExpression = ".*";
            this.efTB_ID_CODE_TYPE.EFLen = 32767;
            this.efTB_ID_CODE_TYPE.Enabled = false;
            this.efTB_ID_CODE_TYPE.Location = new System.Drawing.Point(262, 91);
            this.efTB_ID_CODE_TYPE.Name = "efTB_ID_CODE_TYPE";
            this.efTB_ID_CODE_TYPE.Size = new System.Drawing.Size(32, 21);
            this.efTB_ID_CODE_TYPE.TabIndex = 70;
            // 
            // efCB_ID_CODE_TYPE_DESC
            // 
            this.efCB_ID_CODE_TYPE_DESC.EFCname = "";
            this.efCB_ID_CODE_TYPE_DESC.EFDropDown = true;
            this.efCB_ID_CODE_TYPE_DESC.Location = new System.Drawing.Point(104, 92);
            this.efCB_ID_CODE_TYPE_DESC.Name = "efCB_ID_CODE_TYPE_DESC";
            this.efCB_ID_CODE_TYPE_DESC.Size = new System.Drawing.Size(152, 20);
            this.efCB_ID_CODE_TYPE_DESC.TabIndex = 3;
            this.efCB_ID_CODE_TYPE_DESC.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_ID_CODE_TYPE_DESC_EFDropDownEvent);
            // 
            // efCB_END_BALANCE_FLAG
            // 
            this.efCB_END_BALANCE_FLAG.BackColor = System.Drawing.Color.Transparent;
            this.efCB_END_BALANCE_FLAG.Location = new System.Drawing.Point(920, 88);
            this.efCB_END_BALANCE_FLAG.Name = "efCB_END_BALANCE_FLAG";
            this.efCB_END_BALANCE_FLAG.Size = new System.Drawing.Size(16, 24);
            this.efCB_END_BALANCE_FLAG.TabIndex = 15;
            this.efCB_END_BALANCE_FLAG.UseVisualStyleBackColor = false;
            // 
            // efCB_VOUCHER_OR_NOT_FLAG
            // 
            this.efCB_VOUCHER_OR_NOT_FLAG.BackColor = System.Drawing.Color.Transparent;
            this.efCB_VOUCHER_OR_NOT_FLAG.Location = new System.Drawing.Point(784, 88);
            this.efCB_VOUCHER_OR_NOT_FLAG.Name = "efCB_VOUCHER_OR_NOT_FLAG";
            this.efCB_VOUCHER_OR_NOT_FLAG.Size = new System.Drawing.Size(16, 24);
            this.efCB_VOUCHER_OR_NOT_FLAG.TabIndex = 12;
            this.efCB_VOUCHER_OR_NOT_FLAG.UseVisualStyleBackColor = false;
            // 
            // efCB_START_USE_FLAG
            // 
            this.efCB_START_USE_FLAG.BackColor = System.Drawing.Color.Transparent;
            this.efCB_START_USE_FLAG.Location = new System.Drawing.Point(784, 117);
            this.efCB_START_USE_FLAG.Name = "efCB_START_USE_FLAG";
            this.efCB_START_USE_FLAG.Size = new System.Drawing.Size(16, 24);
            this.efCB_START_USE_FLAG.TabIndex = 8;
            this.efCB_START_USE_FLAG.UseVisualStyleBackColor = false;
            // 
            // efCB_EXCHANGE_ADJUST
            // 
            this.efCB_EXCHANGE_ADJUST.BackColor = System.Drawing.Color.Transparent;
            this.efCB_EXCHANGE_ADJUST.Location = new System.Drawing.Point(464, 88);
            this.efCB_EXCHANGE_ADJUST.Name = "efCB_EXCHANGE_ADJUST";
            this.efCB_EXCHANGE_ADJUST.Size = new System.Drawing.Size(16, 24);
            this.efCB_EXCHANGE_ADJUST.TabIndex = 16;
            this.efCB_EXCHANGE_ADJUST.UseVisualStyleBackColor = false;
            // 
            // efCB_QTY_FLAG
            // 
            this.efCB_QTY_FLAG.BackColor = System.Drawing.Color.Transparent;
            this.efCB_QTY_FLAG.Location = new System.Drawing.Point(464, 117);
            this.efCB_QTY_FLAG.Name = "efCB_QTY_FLAG";
            this.efCB_QTY_FLAG.Size = new System.Drawing.Size(16, 24);
            this.efCB_QTY_FLAG.TabIndex = 10;
            this.efCB_QTY_FLAG.UseVisualStyleBackColor = false;
            // 
            // efTB_QYT_UNIT
            // 
            this.efTB_QYT_UNIT.EFEname = null;
            this.efTB_QYT_UNIT.EFLeaveExpression = ".*";
            this.efTB_QYT_UNIT.EFLen = 6;
            this.efTB_QYT_UNIT.Location = new System.Drawing.Point(568, 120);
            this.efTB_QYT_UNIT.MaxLength = 6;
            this.efTB_QYT_UNIT.Name = "efTB_QYT_UNIT";
            this.efTB_QYT_UNIT.Size = new System.Drawing.Size(96, 21);
            this.efTB_QYT_UNIT.TabIndex = 9;
            // 
            // efTextBox6
            // 
            this.efTextBox6.EFEname = null;
            this.efTextBox6.EFLeaveExpression = ".*";
            this.efTextBox6.EFLen = 32767;
            this.efTextBox6.Location = new System.Drawing.Point(728, 352);
            this.efTextBox6.Name = "efTextBox6";
            this.efTextBox6.Size = new System.Drawing.Size(116, 21);
            this.efTextBox6.TabIndex = 6;
            // 
            // efT_ACCOUNT_TITLE_ENAME
            // 
            this.efT_ACCOUNT_TITLE_ENAME.EFEname = null;
            this.efT_ACCOUNT_TITLE_ENAME.EFLeaveExpression = ".*";
            this.efT_ACCOUNT_TITLE_ENAME.EFLen = 60;
            this.efT_ACCOUNT_TITLE_ENAME.Location = new System.Drawing.Point(104, 56);
            this.efT_ACCOUNT_TITLE_ENAME.MaxLength = 60;
            this.efT_ACCOUNT_TITLE_ENAME.Name = "efT_ACCOUNT_TITLE_ENAME";
            this.efT_ACCOUNT_TITLE_ENAME.Size = new System.Drawing.Size(376, 21);
            this.efT_ACCOUNT_TITLE_ENAME.TabIndex = 2;
            // 
            // efTB_ACCOUNT_TITLE_CODE
            // 
            this.efTB_ACCOUNT_TITLE_CODE.EFEname = null;
            this.efTB_ACCOUNT_TITLE_CODE.EFLeaveExpression = ".*";
            this.efTB_ACCOUNT_TITLE_CODE.EFLen = 16;
            this.efTB_ACCOUNT_TITLE_CODE.Location = new System.Drawing.Point(104, 24);
            this.efTB_ACCOUNT_TITLE_CODE.MaxLength = 16;
            this.efTB_ACCOUNT_TITLE_CODE.Name = "efTB_ACCOUNT_TITLE_CODE";
            this.efTB_ACCOUNT_TITLE_CODE.Size = new System.Drawing.Size(136, 21);
            this.efTB_ACCOUNT_TITLE_CODE.TabIndex = 0;
            // 
            // efT_ACCOUNT_TITLE_CNAME
            // 
            this.efT_ACCOUNT_TITLE_CNAME.EFEname = null;
            this.efT_ACCOUNT_TITLE_CNAME.EFLeaveExpression = ".*";
            this.efT_ACCOUNT_TITLE_CNAME.EFLen = 60;
            this.efT_ACCOUNT_TITLE_CNAME.Location = new System.Drawing.Point(344, 24);
            this.efT_ACCOUNT_TITLE_CNAME.MaxLength = 60;
            this.efT_ACCOUNT_TITLE_CNAME.Name = "efT_ACCOUNT_TITLE_CNAME";
            this.efT_ACCOUNT_TITLE_CNAME.Size = new System.Drawing.Size(362, 21);
            this.efT_ACCOUNT_TITLE_CNAME.TabIndex = 1;
            // 
            // efLabel18
            // 
            this.efLabel18.BackColor = System.Drawing.Color.Transparent;
            this.efLabel18.Location = new System.Drawing.Point(264, 25);
            this.efLabel18.Name = "efLabel18";
            this.efLabel18.Size = new System.Drawing.Size(80, 20);
            this.efLabel18.TabIndex = 46;
            this.efLabel18.Text = "中文名称：";
            // 
            // efLabel17
            // 
            this.efLabel17.BackColor = System.Drawing.Color.Transparent;
            this.efLabel17.Location = new System.Drawing.Point(24, 56);
            this.efLabel17.Name = "efLabel17";
            this.efLabel17.Size = new System.Drawing.Size(72, 20);
            this.efLabel17.TabIndex = 45;
            this.efLabel17.Text = "英文名称：";
            // 
            // efLabel16
            // 
            this.efLabel16.BackColor = System.Drawing.Color.Transparent;
            this.efLabel16.Location = new System.Drawing.Point(24, 24);
            this.efLabel16.Name = "efLabel16";
            this.efLabel16.Size = new System.Drawing.Size(72, 19);
            this.efLabel16.TabIndex = 44;
            this.efLabel16.Text = "科目代码：";
            // 
            // efLabel13
            // 
            this.efLabel13.BackColor = System.Drawing.Color.Transparent;
            this.efLabel13.Location = new System.Drawing.Point(513, 121);
            this.efLabel13.Name = "efLabel13";
            this.efLabel13.Size = new System.Drawing.Size(46, 20);
            this.efLabel13.TabIndex = 41;
            this.efLabel13.Text = "单位";
            // 
            // efLabel12
            // 
            this.efLabel12.BackColor = System.Drawing.Color.Transparent;
            this.efLabel12.Location = new System.Drawing.Point(514, 93);
            this.efLabel12.Name = "efLabel12";
            this.efLabel12.Size = new System.Drawing.Size(46, 19);
            this.efLabel12.TabIndex = 40;
            this.efLabel12.Text = "币种";
            // 
            // efLabel11
            // 
            this.efLabel11.BackColor = System.Drawing.Color.Transparent;
            this.efLabel11.Location = new System.Drawing.Point(24, 121);
            this.efLabel11.Name = "efLabel11";
            this.efLabel11.Size = new System.Drawing.Size(72, 20);
            this.efLabel11.TabIndex = 39;
            this.efLabel11.Text = "参号类型";
            // 
            // efLabel10
            // 
            this.efLabel10.BackColor = System.Drawing.Color.Transparent;
            this.efLabel10.Location = new System.Drawing.Point(24, 93);
            this.efLabel10.Name = "efLabel10";
            this.efLabel10.Size = new System.Drawing.Size(72, 19);
            this.efLabel10.TabIndex = 38;
            this.efLabel10.Text = "户号类型";
            // 
            // efLabel14
            // 
            this.efLabel14.BackColor = System.Drawing.Color.Transparent;
            this.efLabel14.Location = new System.Drawing.Point(712, 25);
            this.efLabel14.Name = "efLabel14";
            this.efLabel14.Size = new System.Drawing.Size(61, 20);
            this.efLabel14.TabIndex = 42;
            this.efLabel14.Text = "修改者：";
            this.efLabel14.Visible = false;
            // 
            // efTextBox9
            // 
            this.efTextBox9.EFEname = null;
            this.efTextBox9.EFLeaveExpression = ".*";
            this.efTextBox9.EFLen = 32767;
            this.efTextBox9.Location = new System.Drawing.Point(777, 24);
            this.efTextBox9.Name = "efTextBox9";
            this.efTextBox9.Size = new System.Drawing.Size(116, 21);
            this.efTextBox9.TabIndex = 15;
            this.efTextBox9.Visible = false;
            // 
            // efGrid1
            // 
            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 19;
            this.efGrid1.EFRows = 1;
            this.efGrid1.EFUserCols = 18;
            this.efGrid1.EFUserRows = 0;
            this.efGrid1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Heavy;
            this.efGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.efGrid1.Location = new System.Drawing.Point(2, 22);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 1;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(996, 294);
            this.efGrid1.StyleInfo = resources.GetString("efGrid1.StyleInfo");
            this.efGrid1.TabIndex = 0;
            this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
            this.efGrid1.DoubleClick += new System.EventHandler(this.efGrid1_DoubleClick);
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efGrid1);
            this.efGroupBox1.Location = new System.Drawing.Point(8, 298);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(1000, 318);
            this.efGroupBox1.TabIndex = 5;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "多记录数据区";
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efLabel6);
            this.efGroupBox2.Controls.Add(this.efCOMPANY_CODE_Q);
            this.efGroupBox2.Controls.Add(this.efCB_ACCOUNT_LENGTH);
            this.efGroupBox2.Controls.Add(this.efLabel15);
            this.efGroupBox2.Controls.Add(this.efLabel9);
            this.efGroupBox2.Controls.Add(this.efTB_ACCOUNT_TITLE_CNAME_QUERY);
            this.efGroupBox2.Controls.Add(this.efLabel20);
            this.efGroupBox2.Controls.Add(this.efLabel19);
            this.efGroupBox2.Controls.Add(this.efTB_ACCOUNT_TITLE_QUERY);
            this.efGroupBox2.Controls.Add(this.efTextBox11);
            this.efGroupBox2.Controls.Add(this.efCOMPANY_CNAME);
            this.efGroupBox2.Location = new System.Drawing.Point(8, 40);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(1000, 90);
            this.efGroupBox2.TabIndex = 3;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "查询条件";
            // 
            // efLabel6
            // 
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(213, 34);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(67, 23);
            this.efLabel6.TabIndex = 61;
            this.efLabel6.Text = "中文名称：";
            // 
            // efCOMPANY_CODE_Q
            // 
            this.efCOMPANY_CODE_Q.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCOMPANY_CODE_Q.EFCname = "";
            this.efCOMPANY_CODE_Q.EFDropDown = true;
            this.efCOMPANY_CODE_Q.Location = new System.Drawing.Point(82, 27);
            this.efCOMPANY_CODE_Q.Name = "efCOMPANY_CODE_Q";
            this.efCOMPANY_CODE_Q.Size = new System.Drawing.Size(119, 20);
            this.efCOMPANY_CODE_Q.TabIndex = 60;
            this.efCOMPANY_CODE_Q.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCOMPANY_CODE_Q_EFDropDownEvent);
            // 
            // efCB_ACCOUNT_LENGTH
            // 
            this.efCB_ACCOUNT_LENGTH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_ACCOUNT_LENGTH.EFCname = "";
            this.efCB_ACCOUNT_LENGTH.EFDropDown = false;
            this.efCB_ACCOUNT_LENGTH.Items.AddRange(new object[] {
            "一级",
            "二级",
            "三级",
            "四级",
            "五级"});
            this.efCB_ACCOUNT_LENGTH.Location = new System.Drawing.Point(688, 28);
            this.efCB_ACCOUNT_LENGTH.Name = "efCB_ACCOUNT_LENGTH";
            this.efCB_ACCOUNT_LENGTH.Size = new System.Drawing.Size(88, 20);
            this.efCB_ACCOUNT_LENGTH.TabIndex = 5;
            // 
            // efLabel15
            // 
            this.efLabel15.BackColor = System.Drawing.Color.Transparent;
            this.efLabel15.Location = new System.Drawing.Point(610, 31);
            this.efLabel15.Name = "efLabel15";
            this.efLabel15.Size = new System.Drawing.Size(72, 19);
            this.efLabel15.TabIndex = 4;
            this.efLabel15.Text = "科目级数：";
            // 
            // efLabel9
            // 
            this.efLabel9.BackColor = System.Drawing.Color.Transparent;
            this.efLabel9.Location = new System.Drawing.Point(213, 65);
            this.efLabel9.Name = "efLabel9";
            this.efLabel9.Size = new System.Drawing.Size(67, 23);
            this.efLabel9.TabIndex = 2;
            this.efLabel9.Text = "中文名称：";
            // 
            // efTB_ACCOUNT_TITLE_CNAME_QUERY
            // 
            this.efTB_ACCOUNT_TITLE_CNAME_QUERY.EFEname = null;
            this.efTB_ACCOUNT_TITLE_CNAME_QUERY.EFLeaveExpression = ".*";
            this.efTB_ACCOUNT_TITLE_CNAME_QUERY.EFLen = 60;
            this.efTB_ACCOUNT_TITLE_CNAME_QUERY.Location = new System.Drawing.Point(293, 62);
            this.efTB_ACCOUNT_TITLE_CNAME_QUERY.MaxLength = 60;
            this.efTB_ACCOUNT_TITLE_CNAME_QUERY.Name = "efTB_ACCOUNT_TITLE_CNAME_QUERY";
            this.efTB_ACCOUNT_TITLE_CNAME_QUERY.Size = new System.Drawing.Size(212, 21);
            this.efTB_ACCOUNT_TITLE_CNAME_QUERY.TabIndex = 3;
            // 
            // efLabel20
            // 
            this.efLabel20.BackColor = System.Drawing.Color.Transparent;
            this.efLabel20.Location = new System.Drawing.Point(6, 63);
            this.efLabel20.Name = "efLabel20";
            this.efLabel20.Size = new System.Drawing.Size(70, 19);
            this.efLabel20.TabIndex = 0;
            this.efLabel20.Text = "科目代码：";
            // 
            // efLabel19
            // 
            this.efLabel19.BackColor = System.Drawing.Color.Transparent;
            this.efLabel19.Location = new System.Drawing.Point(31, 27);
            this.efLabel19.Name = "efLabel19";
            this.efLabel19.Size = new System.Drawing.Size(45, 19);
            this.efLabel19.TabIndex = 59;
            this.efLabel19.Text = "帐套：";
            // 
            // efTB_ACCOUNT_TITLE_QUERY
            // 
            this.efTB_ACCOUNT_TITLE_QUERY.EFEname = null;
            this.efTB_ACCOUNT_TITLE_QUERY.EFLeaveExpression = ".*";
            this.efTB_ACCOUNT_TITLE_QUERY.EFLen = 10;
            this.efTB_ACCOUNT_TITLE_QUERY.Location = new System.Drawing.Point(81, 63);
            this.efTB_ACCOUNT_TITLE_QUERY.MaxLength = 10;
            this.efTB_ACCOUNT_TITLE_QUERY.Name = "efTB_ACCOUNT_TITLE_QUERY";
            this.efTB_ACCOUNT_TITLE_QUERY.Size = new System.Drawing.Size(120, 21);
            this.efTB_ACCOUNT_TITLE_QUERY.TabIndex = 1;
            // 
            // efTextBox11
            // 
            this.efTextBox11.EFEname = null;
            this.efTextBox11.EFLeaveExpression = ".*";
            this.efTextBox11.EFLen = 32767;
            this.efTextBox11.Location = new System.Drawing.Point(792, 27);
            this.efTextBox11.Name = "efTextBox11";
            this.efTextBox11.Size = new System.Drawing.Size(48, 21);
            this.efTextBox11.TabIndex = 57;
            this.efTextBox11.Visible = false;
            // 
            // efCOMPANY_CNAME
            // 
            this.efCOMPANY_CNAME.EFEname = null;
            this.efCOMPANY_CNAME.EFLeaveExpression = ".*";
            this.efCOMPANY_CNAME.EFLen = 60;
            this.efCOMPANY_CNAME.Location = new System.Drawing.Point(293, 31);
            this.efCOMPANY_CNAME.MaxLength = 60;
            this.efCOMPANY_CNAME.Name = "efCOMPANY_CNAME";
            this.efCOMPANY_CNAME.Size = new System.Drawing.Size(212, 21);
            this.efCOMPANY_CNAME.TabIndex = 62;
            // 
            // FormACAAM03
            // 
            this.ClientSize = new System.Drawing.Size(1016, 736);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormACAAM03";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM03_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM03_EF_DO_F3);
            this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM03_EF_PRE_DO_F5);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM03_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM03_EF_CANCEL_DO_F5);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM03_EF_CANCEL_DO_F3);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM03_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAM03_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM03_EF_PRE_DO_F4);
            this.Activated += new System.EventHandler(this.FormACAAM03_Activated);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM03_EF_CANCEL_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM03_EF_DO_F2);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox2.ResumeLayout(false);
            this.efGroupBox2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Query action. Any open edit is dropped by returning to status 0 and locking the panel
		/// before the new results load.
		/// </summary>
		private void FormACAAM03_EF_DO_F2(object sender, EF_Args e)
		{

			this.set_grid_read( 0 );
			status = 0;
			
			queryTotal() ;
			//提示信息
			base.EFMsgInfo = this.is_msg;


		}

		/// <summary>
		/// Starts an add. The detail panel keeps whatever record is on screen, so the new record
		/// starts from those values, and the code box stays editable so a new key can be typed.
		/// </summary>
		private void FormACAAM03_EF_PRE_DO_F3(object sender, EF_Args e)
		{
			status = 3 ;
			this.set_grid_read( 1 );
			// The code is captured before the user changes it.
			is_account_title_code = this.efTB_ACCOUNT_TITLE_CODE.Text.Trim();
			this.efTB_ACCOUNT_TITLE_CODE.Focus();
			this.efCB_DEL_FLAG.Checked = false;
		}

		/// <summary>
		/// Saves a new record. Validation runs first, so acaam03_ins is called only when every
		/// p_check_data rule passes.
		/// </summary>
		private void FormACAAM03_EF_DO_F3(object sender, EF_Args e)
		{
			
			if( this.p_check_data() != 0 )
			{
				// ef_args, not the e parameter, carries the hold flag. Because status stays 3, the
				// panel stays editable and the user can correct the input and try again.
				ef_args.buttonStatusHold = true ;
				
				return ;
			}
			
			if( this.p_dml_data( 3 ) != 0 )
			{
				ef_args.buttonStatusHold = true ;
				return ;
				
			}

			status = 0 ;
			ef_args.buttonStatusHold = false ;
			this.set_grid_read( 0 );
		}
		/// <summary>
		/// Abandons an add. Re-querying puts the grid and detail panel back to what the service
		/// currently holds.
		/// </summary>
		private void FormACAAM03_EF_CANCEL_DO_F3(object sender, EF_Args e)
		{
			//重新查询
			status = 0 ;
			queryTotal() ;
			this.set_grid_read( 0 );
			}

		/// <summary>
		/// Starts a modify. set_grid_read(2) unlocks everything except the account code, which
		/// keeps the key of the record being updated fixed.
		/// </summary>
		private void FormACAAM03_EF_PRE_DO_F4(object sender, EF_Args e)
		{
			status = 4 ;
			this.set_grid_read( 2 );
			this.efT_ACCOUNT_TITLE_CNAME.Focus();
			// Saves the current grid row so DO_F4 can reject a modify when no data row is
			// selected.
			ii_selrow = this.efGrid1.Row ;
			
		}

		/// <summary>
		/// Saves changes through acaam03_upd. It runs the same row check, then validation, then the
		/// call, stopping at the first failure with the hold flag set.
		/// </summary>
		private void FormACAAM03_EF_DO_F4(object sender, EF_Args e)
		{
						
			if( ii_selrow <= 0 )
			{
				base.EFMsgInfo = "操作前请先选择数据!";
				ef_args.buttonStatusHold = true ;
				return ;
			}

			if( this.p_check_data() != 0 )
			{
				ef_args.buttonStatusHold = true ;
				
				return ;
			}

			if( this.p_dml_data( 4 ) != 0 )
			{
				ef_args.buttonStatusHold = true ;
				return ;
				
			}

			status = 0 ;
			ef_args.buttonStatusHold = false ;
			this.efTB_ACCOUNT_TITLE_CODE.ReadOnly = false;
			this.set_grid_read( 0 );
			
			// Builds the message from the service message left by p_dml_data and then is_msg from
			// the last query.
			base.EFMsgInfo = "修改成功"+ base.EFMsgInfo+" 重新"+is_msg;
			
			
		}

		/// <summary>
		/// Cancels a modify by re-querying, which also replaces any edited panel values with the
		/// stored ones.
		/// </summary>
		private void FormACAAM03_EF_CANCEL_DO_F4(object sender, EF_Args e)
		{
			//重新查询
			status = 0 ;
			this.efTB_ACCOUNT_TITLE_CODE.ReadOnly = false;
			queryTotal() ;
			this.set_grid_read( 0 );
			base.EFMsgInfo = "重新"+is_msg;
		}

		/// <summary>
		/// Starts a delete. The row is captured here because DO_F5 sends the code from this row,
		/// not from the current selection.
		/// </summary>
		private void FormACAAM03_EF_PRE_DO_F5(object sender, EF_Args e)
		{
			status = 5 ;
			ii_selrow = this.efGrid1.Row ;

			this.set_grid_read( 0 );
		}

		/// <summary>
		/// Deletes one account title. Company code and the captured row's code go to acaam03_del.
		/// On a non-zero service flag the service message is shown and status stays 5.
		/// </summary>
		private void FormACAAM03_EF_DO_F5(object sender, EF_Args e)
		{
			EIInfo req_info, ret_info;

			base.EFMsgInfo = "";
			
			if( ii_selrow <= 0 )
			{
				base.EFMsgInfo = "操作前请先选择数据!";
				ef_args.buttonStatusHold = true ;
				return ;
			}

			EIInfo.eiinfo_sys sys_info = new EIInfo.eiinfo_sys();

			//设置需要check_option标记才能作为list传送的列
			this.efGrid1[ii_selrow,"check_option"] = true ;
			
			//发送请求
			req_info = new EIInfo();
			req_info.SetColName(1, "company_code");
			req_info.SetColVal(1, "company_code", this.efCOMPANY_CODE_Q.Text);
			req_info.SetColName(2, "account_title_code");
			// The code is read from the row captured when the delete began, ii_selrow.
			req_info.SetColVal(1, "account_title_code", this.efGrid1.GetDataDisplay(ii_selrow,"account_title_code") );
			//更改check_option标记
			this.efGrid1[ii_selrow,"check_option"] = false ;
			
			// The service result flag is 0 on success. Any other value is treated as a business
			// error whose text is in sys_info.msg.
			ret_info = EITuxedo.CallService("acaam03_del",req_info );
			//check the flag
			if( ret_info.sys_info.flag == 0 )
			{
				base.EFMsgInfo = "删除成功！";
			}
			else
			{
				//返回值为业务逻辑错误，不是系统错误
				base.EFMsgInfo = ret_info.sys_info.msg;
				ef_args.buttonStatusHold = true ;
				return ;
			}
					
			//重置页面为只读
			status = 0 ;
			ef_args.buttonStatusHold = false;
			this.set_grid_read( 0 );
			// The grid is not re-queried here, so the deleted row stays visible until the next
			// query.
			base.EFMsgInfo = base.EFMsgInfo+" 重新"+is_msg;
		}
		/// <summary>
		/// Leaves delete mode without a service call and moves the grid cursor back to the row
		/// captured at the start.
		/// </summary>
		private void FormACAAM03_EF_CANCEL_DO_F5(object sender, EF_Args e)
		{
			status = 0 ;
			//还原可编辑设置
			this.efGrid1.AllowEditing = false;
			this.efGrid1.Row = ii_selrow;
		}
		/// <summary>
		/// Resets the detail panel to defaults for a new record: balance direction 借, start-use and
		/// voucher flags checked, all other fields empty or unchecked. queryTotal calls it when
		/// nothing is found.
		/// </summary>
		private void p_clear_data()
		{
			this.efTB_ACCOUNT_TITLE_CODE.Text = "" ;
			this.efT_ACCOUNT_TITLE_CNAME.Text = "" ;
			this.efT_ACCOUNT_TITLE_ENAME.Text = "" ;
			this.efTB_ID_CODE_TYPE.Text = "" ;
			this.efCB_ID_CODE_TYPE_DESC.Text = "" ;
			this.efTB_REF_CODE_TYPE.Text = "" ;
			this.efCB_REF_CODE_TYPE_DESC.Text = "" ;
			
			this.efCB_TITLE_BALANCE_FLAG.Text = "借" ;
			this.efCB_QTY_FLAG.Checked = false ;
			this.efTB_QYT_UNIT.Text = "" ;
			this.efCB_EXCHANGE_ADJUST.Checked = false ;
			this.efTB_CURRENCY_KIND.Text = "" ;
			this.efCB_CURRENCY_CNAME.Text = "" ;
			this.efCB_START_USE_FLAG.Checked = true ;
			this.efCB_VOUCHER_OR_NOT_FLAG.Checked = true ;
			this.efCB_END_BALANCE_FLAG.Checked = false ;
			this.efCB_DEL_FLAG.Checked = false ;
		}

		/// <summary>
		/// Runs the list query and fills both the grid and the detail panel. The conditions are
		/// company code, code prefix text, trimmed Chinese name and code length.
		/// </summary>
		private void queryTotal()
		{
			// A cell still being edited is committed first so the grid is not mid-edit when
			// GetBlockVal replaces its rows.
			if (this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);

			this.is_msg = "";
			//发送请求
			EIInfo req1_info;
			req1_info = new EIInfo();
			req1_info.SetColName(1, "company_code");
			req1_info.SetColVal(1, "company_code", this.efCOMPANY_CODE_Q.Text);
			req1_info.SetColName(2, "account_title_code");
			req1_info.SetColVal(1, "account_title_code", this.efTB_ACCOUNT_TITLE_QUERY.Text );
			req1_info.SetColName(3, "account_title_cname");
			req1_info.SetColVal(1, "account_title_cname", this.efTB_ACCOUNT_TITLE_CNAME_QUERY.Text.Trim() );
			req1_info.SetColName(4, "account_title_length");
			// Level index to code length: index 0 gives 0*3+4 = 4, index 1 gives 7, and index 4
			// (five levels) gives 16. These are the same lengths p_check_data accepts.
			req1_info.SetColVal(1, "account_title_length", (this.efCB_ACCOUNT_LENGTH.SelectedIndex)*3+4 );
			EIInfo ret1_info = EITuxedo.CallService("acaam03_inq",req1_info );

			//block to GUI
			ret1_info.GetBlockVal(this.efGrid1);


			// blk_info[0].Row is the number of records in the first returned block. Zero clears
			// the panel and returns early, so the code below always has a row 1.
			if( ret1_info.blk_info[0].Row == 0 ) 
			{	
				p_clear_data();
				is_msg += "查询成功,没有查询到记录！";
				return ;
			}
			else
			{

				// EFRows counts the header row, so 5 returned records make EFRows 6 and the
				// message reads 5.
				is_msg = "查询成功,共查询到"+(this.efGrid1.EFRows-1)+"条记录！";



			}

			string j ="";
			
			j = ret1_info.GetColVal(1, "id_code_type").Trim();
			
			//set grid info
			this.efGrid1.Row = 1;

			// The detail panel shows the first returned record, the same one the grid cursor was
			// just moved to.
			this.efT_ACCOUNT_TITLE_CNAME.Text = ret1_info.GetColVal(1, "account_title_cname").Trim();
				this.efTB_ACCOUNT_TITLE_CODE.Text = ret1_info.GetColVal(1, "account_title_code").Trim();

			this.efT_ACCOUNT_TITLE_ENAME.Text = ret1_info.GetColVal(1, "account_title_ename").Trim();
			this.efTB_ID_CODE_TYPE.Text = ret1_info.GetColVal(1, "id_code_type").Trim();
			this.efCB_ID_CODE_TYPE_DESC.Text = ret1_info.GetColVal(1, "id_code_type_desc").Trim();
			this.efTB_REF_CODE_TYPE.Text = ret1_info.GetColVal(1, "ref_code_type").Trim();
			this.efCB_REF_CODE_TYPE_DESC.Text = ret1_info.GetColVal(1, "ref_code_type_desc").Trim();
			this.efTB_CURRENCY_KIND.Text = ret1_info.GetColVal(1, "currency_kind").Trim();
			this.efCB_CURRENCY_CNAME.Text = ret1_info.GetColVal(1, "currency_cname").Trim();
			this.efTB_QYT_UNIT.Text = ret1_info.GetColVal(1, "qty_unit").Trim();
			
			// Only "1" and "2" change the combo. Any other stored value leaves the previous text
			// in place.
			j = ret1_info.GetColVal(1, "title_balance_flag").Trim();
			switch(j)
			{
				case "1" :
					this.efCB_TITLE_BALANCE_FLAG.Text = "借" ;
					break ;
				case "2" :
					this.efCB_TITLE_BALANCE_FLAG.Text = "贷" ;
					break ;
			}

			// Each flag column is stored as "Y" for set. Anything else, including the single space
			// p_dml_data writes, unchecks the box.
			if( ret1_info.GetColVal(1,"qty_flag").Trim() == "Y" )
				this.efCB_QTY_FLAG.Checked = true ;
			else 
				this.efCB_QTY_FLAG.Checked = false ;

			if( ret1_info.GetColVal(1,"exchange_adjust").Trim() == "Y" )
				this.efCB_EXCHANGE_ADJUST.Checked = true ;
			else this.efCB_EXCHANGE_ADJUST.Checked = false ;

			if( ret1_info.GetColVal(1,"start_use_flag").Trim() == "Y" )
				this.efCB_START_USE_FLAG.Checked = true ;
			else this.efCB_START_USE_FLAG.Checked = false ;

			if( ret1_info.GetColVal(1,"voucher_or_not_flag").Trim() == "Y" )
				this.efCB_VOUCHER_OR_NOT_FLAG.Checked = true ;
			else this.efCB_VOUCHER_OR_NOT_FLAG.Checked = false ;
			if( ret1_info.GetColVal(1,"end_balance_flag").Trim() == "Y" )
				this.efCB_END_BALANCE_FLAG.Checked = true ;
			else this.efCB_END_BALANCE_FLAG.Checked = false ;
			if( ret1_info.GetColVal(1,"del_flag").Trim() == "Y" )
				this.efCB_DEL_FLAG.Checked = true ;
			else this.efCB_DEL_FLAG.Checked = false ;
			
		}

		/// <summary>
		/// Fetches one account title by the code in the detail panel through acaamcc_inq and, if
		/// found, appends it as a new last grid row and selects it. Only the code is sent, with no
		/// company code. It returns -1 with is_msg set on a service error, and 0 both when a row is
		/// added and when none is found.
		/// </summary>
		private int querySingle()
		{
			this.is_msg = "";
			
			EIInfo req_info = new EIInfo();
			EIInfo ret_info = new EIInfo();
			req_info.SetColName(2, "account_title_code");
			req_info.SetColVal(1, "account_title_code", this.efTB_ACCOUNT_TITLE_CODE.Text.Trim() );
			EIInfo l_EIInfo = EITuxedo.CallService("acaamcc_inq",req_info );
			//check the flag
			if( l_EIInfo.sys_info.flag != 0 )
			{
				//返回值为业务逻辑错误，不是系统错误
				this.is_msg = l_EIInfo.sys_info.msg;
				return -1 ;
			}

			if( l_EIInfo.blk_info[0].Row == 0 )
				return 0 ;
			else
			{
				// Growing EFRows by one makes the new last row index EFRows - 1. For example, 4
				// grows to 5 and the data goes into row 4.
				this.efGrid1.EFRows = this.efGrid1.EFRows + 1;
				this.efGrid1[this.efGrid1.EFRows - 1,"account_title_code"] = l_EIInfo.GetColVal(1, "account_title_code").Trim();
				this.efGrid1[this.efGrid1.EFRows - 1,"account_title_cname"] = l_EIInfo.GetColVal(1, "account_title_cname").Trim();	
				this.efGrid1[this.efGrid1.EFRows - 1,"account_title_ename"] = l_EIInfo.GetColVal(1, "account_title_ename").Trim();
				this.efGrid1[this.efGrid1.EFRows - 1,"id_code_type"] = l_EIInfo.GetColVal(1, "id_code_type").Trim();	
				this.efGrid1[this.efGrid1.EFRows - 1,"id_code_type_desc"] = l_EIInfo.GetColVal(1, "id_code_type_desc").Trim();
				this.efGrid1[this.efGrid1.EFRows - 1,"reference_code_type"] = l_EIInfo.GetColVal(1, "reference_code_type").Trim();	
				this.efGrid1[this.efGrid1.EFRows - 1,"ref_code_type_desc"] = l_EIInfo.GetColVal(1, "ref_code_type_desc").Trim();
				this.efGrid1[this.efGrid1.EFRows - 1,"currency_kind"] = l_EIInfo.GetColVal(1, "currency_kind").Trim();	
				this.efGrid1[this.efGrid1.EFRows - 1,"currency_cname"] = l_EIInfo.GetColVal(1, "currency_cname").Trim();
				this.efGrid1[this.efGrid1.EFRows - 1,"qty_unit"] = l_EIInfo.GetColVal(1, "qty_unit").Trim();	
				this.efGrid1[this.efGrid1.EFRows - 1,"title_balance_flag"] = l_EIInfo.GetColVal(1, "title_balance_flag").Trim();
				this.efGrid1[this.efGrid1.EFRows - 1,"qty_flag"] = l_EIInfo.GetColVal(1, "qty_flag").Trim();	
				this.efGrid1[this.efGrid1.EFRows - 1,"EXCHANGE_ADJUST"] = l_EIInfo.GetColVal(1, "exchange_adjust").Trim();
				this.efGrid1[this.efGrid1.EFRows - 1,"start_use_flag"] = l_EIInfo.GetColVal(1, "start_use_flag").Trim();	
				this.efGrid1[this.efGrid1.EFRows - 1,"voucher_or_not_flag"] = l_EIInfo.GetColVal(1, "voucher_or_not_flag").Trim();
				this.efGrid1[this.efGrid1.EFRows - 1,"end_balance_flag"] = l_EIInfo.GetColVal(1, "end_balance_flag").Trim();	
				this.efGrid1[this.efGrid1.EFRows - 1,"end_date_flag"] = l_EIInfo.GetColVal(1, "end_date_flag").Trim();
				this.efGrid1.Row = this.efGrid1.EFRows - 1;
				
				return 0;
			}
		}
		/// <summary>
		/// Checks the detail panel before saving and stops at the first failure. Each failure
		/// writes a message and returns -1, and most also move focus to the offending control.
		/// Returns 0 when everything passes.
		/// </summary>
		private int p_check_data()
		{
			int ll_len;
		
			if( this.efCOMPANY_CODE_Q.Text.Trim() == "" )
			{
				base.EFMsgInfo = "请先选择帐套！";
				this.efCOMPANY_CODE_Q.Focus();
				return -1 ;
			}
			if( this.efTB_ACCOUNT_TITLE_CODE.Text.Trim() == "" )
			{
				base.EFMsgInfo = "请先输入正确的科目代码！";
				this.efTB_ACCOUNT_TITLE_CODE.Focus();
				return -1 ;
			}
			// The length is counted on the untrimmed text, unlike the emptiness test above, so
			// surrounding spaces count toward the length.
			ll_len = this.efTB_ACCOUNT_TITLE_CODE.Text.ToString().Length; 
			
			// Accepted lengths go from 4 in steps of 3 up to 16, one for each of the five levels.
			// "1001" (4) passes and "10011" (5) fails.
			if( ll_len != 4 && ll_len != 7 && ll_len != 10 && ll_len != 13 && ll_len != 16 )
			{	
				base.EFMsgInfo = "科目代码长度位数不正确！";
				this.efTB_ACCOUNT_TITLE_CODE.Focus();
				return -1 ;
			}
			
			if( this.efCB_CURRENCY_CNAME.Text.Trim() == "" )
			{
				base.EFMsgInfo = "请先选择币种！";
				this.efCB_CURRENCY_CNAME.Focus();
				return -1 ;
			}
			
			// A quantity unit is required exactly when the quantity flag is checked. A unit typed
			// while the flag is off is rejected rather than dropped.
			if( this.efCB_QTY_FLAG.Checked ){
				if( this.efTB_QYT_UNIT.Text.Trim() == "" ){
					base.EFMsgInfo = "请输入数量单位！";
					return -1 ;
				}
			}else{
				if( this.efTB_QYT_UNIT.Text.Trim() != "" ){
					base.EFMsgInfo = "数量标记未选中，不能输入数量单位！";
					this.efTB_QYT_UNIT.Focus();
					return -1 ;
				}
			}
			return 0 ;
		}

		/// <summary>
		/// Shows the clicked row's full record in the detail panel by calling acaamcc_inq with the
		/// company code and that row's code.
		/// </summary>
		private void efGrid1_Click(object sender, System.EventArgs e)
		{
			// Ignored during add, modify or delete so a click cannot overwrite values the user is
			// editing.
			if( this.status == 3 || this.status == 4 || this.status == 5 )return;
			if (this.efGrid1.Row <= 0)
				return;

			if (this.efCOMPANY_CODE_Q.Text.Trim() == "")
			{
				base.EFMsgInfo = "请选择帐套!";
				return ;
			}
			//按行查询科目明细
			EIInfo req_info, ret_info;

			req_info = new EIInfo();
			req_info.SetColName(1, "company_code");
			req_info.SetColVal(1, "company_code", this.efCOMPANY_CODE_Q.Text);
			req_info.SetColName(2, "account_title_code");
			// The code is read from RowSel, the selection row, not from Row.
			req_info.SetColVal(1, "account_title_code", this.efGrid1.GetDataDisplay(this.efGrid1.RowSel,"account_title_code") );
			ret_info = EITuxedo.CallService("acaamcc_inq",req_info );
			//check the flag
			if( ret_info.sys_info.flag != 0 )
			{
				//返回值为业务逻辑错误，不是系统错误
				base.EFMsgInfo = ret_info.sys_info.msg;
				return ;
			}

			// A successful call with no rows leaves the panel unchanged and only shows a not-found
			// message.
			if( ret_info.blk_info[0].Row == 0 )
			{
				base.EFMsgInfo = "未查询到此科目代码";
				return ;
			}
	
			this.efT_ACCOUNT_TITLE_CNAME.Text = ret_info.GetColVal(1, "account_title_cname").Trim();

				this.efTB_ACCOUNT_TITLE_CODE.Text = ret_info.GetColVal(1, "account_title_code").Trim();
			
			this.efT_ACCOUNT_TITLE_ENAME.Text = ret_info.GetColVal(1, "account_title_ename").Trim();
			this.efTB_ID_CODE_TYPE.Text = ret_info.GetColVal(1, "id_code_type").Trim();
			this.efCB_ID_CODE_TYPE_DESC.Text = ret_info.GetColVal(1, "id_code_type_desc").Trim();
			this.efTB_REF_CODE_TYPE.Text = ret_info.GetColVal(1, "ref_code_type").Trim();
			this.efCB_REF_CODE_TYPE_DESC.Text = ret_info.GetColVal(1, "ref_code_type_desc").Trim();
			this.efTB_QYT_UNIT.Text = ret_info.GetColVal(1, "qty_unit").Trim();
			this.efCB_CURRENCY_CNAME.Text = ret_info.GetColVal(1, "currency_cname").Trim();
			this.efTB_CURRENCY_KIND.Text = ret_info.GetColVal(1, "currency_kind").Trim();

			// Maps the stored direction back to the combo text. Values other than "1" or "2" leave
			// it unchanged, as in queryTotal.
			string j = ret_info.GetColVal(1, "title_balance_flag").Trim();
			switch(j)
			{
				case "1" :
					this.efCB_TITLE_BALANCE_FLAG.Text = "借" ;
					break ;
				case "2" :
					this.efCB_TITLE_BALANCE_FLAG.Text = "贷" ;
					break ;
			}

			if( ret_info.GetColVal(1,"qty_flag").Trim() == "Y" )
				this.efCB_QTY_FLAG.Checked = true ;
			else this.efCB_QTY_FLAG.Checked = false ;
			
			if( ret_info.GetColVal(1,"EXCHANGE_ADJUST").Trim() == "Y" )
				this.efCB_EXCHANGE_ADJUST.Checked = true ;
			else this.efCB_EXCHANGE_ADJUST.Checked = false ;
			
			if( ret_info.GetColVal(1,"start_use_flag").Trim() == "Y" )
				this.efCB_START_USE_FLAG.Checked = true ;
			else this.efCB_START_USE_FLAG.Checked = false ;
			
			if( ret_info.GetColVal(1,"voucher_or_not_flag").Trim() == "Y" )
				this.efCB_VOUCHER_OR_NOT_FLAG.Checked = true ;
			else this.efCB_VOUCHER_OR_NOT_FLAG.Checked = false ;
			if( ret_info.GetColVal(1,"end_balance_flag").Trim() == "Y" )
				this.efCB_END_BALANCE_FLAG.Checked = true ;
			else this.efCB_END_BALANCE_FLAG.Checked = false ;
			if( ret_info.GetColVal(1,"del_flag").Trim() == "Y" )
				this.efCB_DEL_FLAG.Checked = true ;
			else this.efCB_DEL_FLAG.Checked = false ;
		
			
		}

		/// <summary>
		/// Fills the currency list for the current company from tacaam5, description first and code
		/// second, and hands it to Class1_sm.下拉列表 together with the visible combo and the hidden
		/// currency-code box.
		/// </summary>
		private void efCB_CURRENCY_KIND_EFDropDownEvent(object sender, System.EventArgs e)
		{
	

			string zw;
			// Doubles single quotes because the company code is placed inside a quoted SQL
			// literal.
			zw =this.efCOMPANY_CODE_Q.Text.Trim().Replace("'", "''");
			string AA;
			AA = "select currency_cname as 货币中文名称,currency_kind as 货币种类 " +
				" from  tacaam5 where company_code = '"+zw+"'";
			

			Class1_sm.下拉列表(AA,efCB_CURRENCY_CNAME,this.efTB_CURRENCY_KIND);
		}


		/// <summary>
		/// Sends the detail panel to acaam03_ins when flag is 3, acaam03_upd when it is 4, and
		/// acaam03_del for any other value. It returns 0 on a zero service flag and -1 otherwise,
		/// and in both cases leaves the service message in EFMsgInfo.
		/// </summary>
		private int p_dml_data(int flag)
		{
			string l_flag;
			base.EFMsgInfo = "";

			//添加请求
			EIInfo req_info, ret_info;
			req_info = new EIInfo();
			req_info.SetColName(1, "company_code");
			req_info.SetColVal(1, "company_code", this.efCOMPANY_CODE_Q.Text.Trim());
			req_info.SetColName(2, "account_title_code");//科目代码
			req_info.SetColVal(1, "account_title_code", this.efTB_ACCOUNT_TITLE_CODE.Text.Trim());
			req_info.SetColName(3, "account_title_cname");//科目中文名称
			req_info.SetColVal(1, "account_title_cname", this.efT_ACCOUNT_TITLE_CNAME.Text.Trim());
			req_info.SetColName(4, "account_title_ename");//科目英文名称
			req_info.SetColVal(1, "account_title_ename", this.efT_ACCOUNT_TITLE_ENAME.Text.Trim());

			// Clearing the hidden code when its description is blank means a stale code from an
			// earlier pick is not sent with an empty description.
			if (this.efCB_ID_CODE_TYPE_DESC.Text.Trim() == "")
			{
				this.efTB_ID_CODE_TYPE.Text = "";
			}
			req_info.SetColName(5, "id_code_type");//户号代码
			req_info.SetColVal(1, "id_code_type", this.efTB_ID_CODE_TYPE.Text.Trim());
			req_info.SetColName(23, "id_code_desc");//户号名称
			req_info.SetColVal(1, "id_code_desc", this.efCB_ID_CODE_TYPE_DESC.Text.Trim());
			req_info.SetColName(24, "ref_code_desc");//参号名称
			req_info.SetColVal(1, "ref_code_desc", this.efCB_REF_CODE_TYPE_DESC.Text.Trim());

			if (this.efCB_REF_CODE_TYPE_DESC.Text.Trim() == "")
			{
				this.efTB_REF_CODE_TYPE.Text = "";
			}
			req_info.SetColName(6, "ref_code_type");//参考号代码
			req_info.SetColVal(1, "ref_code_type", this.efTB_REF_CODE_TYPE.Text.Trim());
			

			string l_title_balance_flag;
			// An empty direction is sent empty, 借 becomes "1", and any other text becomes "2".
			l_title_balance_flag = this.efCB_TITLE_BALANCE_FLAG.Text.ToString().Trim();
			if( l_title_balance_flag == "" ) l_title_balance_flag = "";
			else
			{
				if( l_title_balance_flag == "借" ) l_title_balance_flag = "1";
				else l_title_balance_flag = "2";
			}
			req_info.SetColName(7, "title_balance_flag");//科目余额方向
			req_info.SetColVal(1, "title_balance_flag", l_title_balance_flag);

			//数量标记
			if( this.efCB_QTY_FLAG.Checked ) l_flag = "Y" ;
			else l_flag = " " ;
			// Flags are sent as "Y" or a single space. SetColName positions skip numbers, so the
			// index must stay paired with its column name.
			req_info.SetColName(10, "qty_flag");//数量标记
			req_info.SetColVal(1, "qty_flag",l_flag );

			//汇兑损益标记
			if( this.efCB_EXCHANGE_ADJUST.Checked ) l_flag= "Y" ;
			else l_flag= " " ;
			req_info.SetColName(11, "EXCHANGE_ADJUST");//汇兑损益标记
			req_info.SetColVal(1, "EXCHANGE_ADJUST",l_flag);

			//启用标记
			if( this.efCB_START_USE_FLAG.Checked ) l_flag= "Y" ; 
			else l_flag= " " ;
			req_info.SetColName(13, "start_use_flag");//启用标记
			req_info.SetColVal(1, "start_use_flag",l_flag);

			//用于凭证标记
			if( this.efCB_VOUCHER_OR_NOT_FLAG.Checked ) l_flag= "Y" ;
			else l_flag= " " ;
			req_info.SetColName(14, "voucher_or_not_flag");//用于凭证标记
			req_info.SetColVal(1, "voucher_or_not_flag",l_flag);
			
			//期末结平标记
			if( this.efCB_END_BALANCE_FLAG.Checked ) l_flag= "Y" ;
			else l_flag= " " ;
			req_info.SetColName(15, "end_balance_flag");//期末结平标记
			req_info.SetColVal(1, "end_balance_flag",l_flag);

			//币种代码
			req_info.SetColName(17, "currency_kind");//币种
			req_info.SetColVal(1, "currency_kind",this.efTB_CURRENCY_KIND.Text.Trim());

			//数量单位
			req_info.SetColName(19, "qty_unit");//数量单位
			req_info.SetColVal(1, "qty_unit",this.efTB_QYT_UNIT.Text.Trim());

			//修改者
			req_info.SetColName(20, "create_by");//修改者
			req_info.SetColVal(1, "create_by", EF_Args.formUserId.Trim());

			//修改时间  yyyymmddhhmmss
			req_info.SetColName(21, "create_time");//修改时间
			// The timestamp has 14 digits, year through second, for example 20240131235959.
			req_info.SetColVal(1, "create_time", System.DateTime.Now.ToString("yyyyMMddHHmmss".Trim()));

			//发送请求
			if( flag == 3 )
					ret_info = EITuxedo.CallService("acaam03_ins", req_info );
			else
				if( flag == 4 )
						ret_info = EITuxedo.CallService("acaam03_upd", req_info );
				else
					ret_info = EITuxedo.CallService("acaam03_del", req_info );
			int li_flag;
			// li_flag is not used afterward. Success is decided by the test that follows.
			li_flag = ret_info.sys_info.flag;

			//check the flag
			if( ret_info.sys_info.flag == 0 )
			{
				base.EFMsgInfo = ret_info.sys_info.msg;
				}
			else
				{
				//返回值为业务逻辑错误，不是系统错误
				base.EFMsgInfo = ret_info.sys_info.msg;
				return -1;
			}

			return 0 ;
		}


		//定义参号类型代码和说明下拉转换
		private void efCB_REF_CODE_TYPE_DESC_EFDropDownEvent(object sender, System.EventArgs e)
		{
			

			// Reference-type list for the current company from tacaam4, ordered by description.
			// The description fills the combo's column and the code fills efTB_REF_CODE_TYPE.
			string zw;
			zw =this.efCOMPANY_CODE_Q.Text.Trim().Replace("'", "''");
			string AA;
			AA = "select ref_type_desc as 参号类型说明,ref_type as 参号类型 " +
				" from  tacaam4 where company_code = '"+zw+"' order by ref_type_desc";
			

			Class1_sm.下拉列表(AA,efCB_REF_CODE_TYPE_DESC,
							efTB_REF_CODE_TYPE,
							sender);


		}
	
		/// <summary>
		/// Same pattern as the reference-type dropdown, using tacaam3 for the id-code types.
		/// </summary>
		private void efCB_ID_CODE_TYPE_DESC_EFDropDownEvent(object sender, System.EventArgs e)
		{
			string zw;
			zw =this.efCOMPANY_CODE_Q.Text.Trim().Replace("'", "''");
			string AA;
			AA = "select id_code_desc as 户号代码说明 ,id_code_type as 户号代码类型 " +
				" from  tacaam3 where company_code = '"+zw+"' order by id_code_desc";
			

			Class1_sm.下拉列表(AA,efCB_ID_CODE_TYPE_DESC,
				efTB_ID_CODE_TYPE,
				sender);
		}
			
		/// <summary>
		/// Focus returns to the query code box every time the form is activated.
		/// </summary>
		private void FormACAAM03_Activated(object sender, EventArgs e)
		{
			//设置光标
			this.efTB_ACCOUNT_TITLE_QUERY.Focus();
		}

		/// <summary>
		/// Sets which detail-panel controls can be edited; despite its name it does not touch the
		/// grid. Flag 1 (add) unlocks every field. Flag 2 (modify) unlocks every field except the
		/// account code. Any other value locks them all.
		/// </summary>
		private void set_grid_read(int flag)
		{
			//输入一条新纪录
			if( flag == 1 || flag == 2)
			{
				//启用设置
				if(flag==1)
				{
					// Only an add may edit the code. Modify keeps it read-only because it
					// identifies the record.
					this.efTB_ACCOUNT_TITLE_CODE.ReadOnly = false;
				}else{
					this.efTB_ACCOUNT_TITLE_CODE.ReadOnly = true;
				}
				this.efT_ACCOUNT_TITLE_CNAME.ReadOnly = false;
				this.efT_ACCOUNT_TITLE_ENAME.ReadOnly = false;
				this.efCB_TITLE_BALANCE_FLAG.Enabled = true;
				this.efCB_START_USE_FLAG.Enabled = true;
				this.efCB_VOUCHER_OR_NOT_FLAG.Enabled = true;
				this.efCB_ID_CODE_TYPE_DESC.Enabled = true;
				this.efCB_REF_CODE_TYPE_DESC.Enabled = true;
				this.efCB_EXCHANGE_ADJUST.Enabled = true;
				this.efCB_CURRENCY_CNAME.Enabled = true;
				this.efCB_END_BALANCE_FLAG.Enabled = true;
				this.efCB_QTY_FLAG.Enabled = true;
				this.efTB_QYT_UNIT.ReadOnly = false;
				}
			else
			{
				this.efTB_ACCOUNT_TITLE_CODE.ReadOnly = true;
				this.efT_ACCOUNT_TITLE_CNAME.ReadOnly = true;
				this.efT_ACCOUNT_TITLE_ENAME.ReadOnly = true;
				this.efCB_TITLE_BALANCE_FLAG.Enabled = false;
				this.efCB_START_USE_FLAG.Enabled = false;
				this.efCB_VOUCHER_OR_NOT_FLAG.Enabled = false;
				this.efCB_ID_CODE_TYPE_DESC.Enabled = false;
				this.efCB_REF_CODE_TYPE_DESC.Enabled = false;
				this.efCB_EXCHANGE_ADJUST.Enabled = false;
				this.efCB_CURRENCY_CNAME.Enabled = false;
				this.efCB_END_BALANCE_FLAG.Enabled = false;
				this.efCB_QTY_FLAG.Enabled = false;
				this.efTB_QYT_UNIT.ReadOnly = true;
			}
		}

		/// <summary>
		/// Toggles the rows below the double-clicked row. If later rows match its code they are
		/// removed, which collapses them. Otherwise acaam03_inq_1 results are inserted under the
		/// row, which expands it.
		/// </summary>
		private void efGrid1_DoubleClick(object sender, System.EventArgs e)
		{
            // Same edit-mode guard as the single click, so rows do not shift while an edit is in
            // progress.
            if (this.status==3 || this.status == 4 || this.status == 5) return ;
            int flag = 0 ;
            int li_del = 0 ;
            int i = 0 ;
            int ll_row = this.efGrid1.Row;


            if( ll_row <= 0 ) return ;

            //防止是合计行，其没有科目代码
            string is_account_title_code= this.efGrid1[this.efGrid1.Row, "account_title_code"].ToString().Trim();;


            if (is_account_title_code == "") return;
            // Painting is suspended while rows are removed or inserted. Every exit path after this
            // point sets Redraw back to true.
            this.efGrid1.Redraw = false;

            while (true) 
            {
                // FindRow searches from the row after the clicked one, case-sensitively, with full
                // match off and no wrap. It returns -1 when nothing matches. Each hit is removed
                // and the search starts again, because removing a row shifts the rest up.
                li_del = int.Parse(this.efGrid1.FindRow(is_account_title_code, (ll_row + 1), this.efGrid1.Cols["account_title_code"].Index, true, false, false).ToString());
                if (li_del > 0)
                {
                    this.efGrid1.Rows.Remove(li_del);
                    i = li_del;
                    flag = 1;
                }
                else
                    break;
            }
            base.EFMsgInfo = "";
            // flag stays 0 only when the loop removed nothing, so the lookup runs only when the
            // row was not already expanded.
            if (flag == 0 && li_del <= 0)
            {
                if (ll_row > 0)
                {
                    //先查询出此科目的明细
                    EIInfo l_EIInfo_req0, l_EIInfo0;
                    l_EIInfo_req0 = new EIInfo();
                    l_EIInfo_req0.SetColName(1, "company_code");
                    l_EIInfo_req0.SetColVal(1, "company_code", this.efCOMPANY_CODE_Q.Text);
                    l_EIInfo_req0.SetColName(2, "account_title_code");
                    l_EIInfo_req0.SetColVal(1, "account_title_code", is_account_title_code);
                    l_EIInfo_req0.SetColName(3, "del_flag");
                    l_EIInfo_req0.SetColVal(1, "del_flag", "Y");
                    // del_flag "Y" is sent along with the company and account code as a query
                    // condition.
                    l_EIInfo0 = EITuxedo.CallService("acaam03_inq_1", l_EIInfo_req0);
                    //check the flag	
                    if (l_EIInfo0.sys_info.flag != 0)
                    {
                        base.EFMsgInfo = l_EIInfo0.sys_info.msg;
                        // The early return on a service error has to restore painting itself.
                        this.efGrid1.Redraw = true;
                        return;
                    }
                    this.efGrid1.Redraw = false;
                    // Results are inserted in service order directly below the clicked row. For
                    // example, with the clicked row at 3, two results land in rows 4 and 5.
                    int ll_newrow = this.efGrid1.Row + 1;
                    i = 1;
                    for (; i <= l_EIInfo0.blk_info[0].Row; )
                    {
                        this.efGrid1.Rows.Insert(ll_newrow);
                        this.efGrid1[ll_newrow, "account_title_code"] = l_EIInfo0.GetColVal(i, "account_title_code").Trim();
                        this.efGrid1[ll_newrow, "account_title_cname"] = l_EIInfo0.GetColVal(i, "account_title_cname").Trim();
                        this.efGrid1[ll_newrow, "account_title_ename"] = l_EIInfo0.GetColVal(i, "account_title_ename").Trim();
                        this.efGrid1[ll_newrow, "id_code_type"] = l_EIInfo0.GetColVal(i, "id_code_type").Trim();
                        this.efGrid1[ll_newrow, "id_code_desc"] = l_EIInfo0.GetColVal(i, "id_code_desc").Trim();
                        this.efGrid1[ll_newrow, "ref_code_type"] = l_EIInfo0.GetColVal(i, "ref_code_type").Trim();
                        this.efGrid1[ll_newrow, "ref_code_desc"] = l_EIInfo0.GetColVal(i, "ref_code_desc").Trim();
                        this.efGrid1[ll_newrow, "title_balance_flag"] = l_EIInfo0.GetColVal(i, "title_balance_flag").Trim();
                        this.efGrid1[ll_newrow, "start_use_flag"] = l_EIInfo0.GetColVal(i, "start_use_flag").Trim();
                        this.efGrid1[ll_newrow, "exchange_adjust"] = l_EIInfo0.GetColVal(i, "exchange_adjust").Trim();
                        this.efGrid1[ll_newrow, "currency_kind"] = l_EIInfo0.GetColVal(i, "currency_kind").Trim();
                        this.efGrid1[ll_newrow, "currency_cname"] = l_EIInfo0.GetColVal(i, "currency_cname").Trim();
                        this.efGrid1[ll_newrow, "qty_flag"] = l_EIInfo0.GetColVal(i, "qty_flag").Trim();
                        this.efGrid1[ll_newrow, "qty_unit"] = l_EIInfo0.GetColVal(i, "qty_unit").Trim();
                        this.efGrid1[ll_newrow, "voucher_or_not_flag"] = l_EIInfo0.GetColVal(i, "voucher_or_not_flag").Trim();
                        this.efGrid1[ll_newrow, "end_balance_flag"] = l_EIInfo0.GetColVal(i, "end_balance_flag").Trim();
                        this.efGrid1[ll_newrow, "del_flag"] = l_EIInfo0.GetColVal(i, "del_flag").Trim();
                        ll_newrow++;
                        i++;
                    }
                    // The message reports the number of records inserted, or that there are no
                    // lower-level titles when none came back.
                    if (l_EIInfo0.blk_info[0].Row == 0)
                        base.EFMsgInfo = "此科目无下级科目";
                    else
                        base.EFMsgInfo = "查询成功，共查询到" + l_EIInfo0.blk_info[0].Row.ToString() + "条明细记录！";
                }
            }
            this.efGrid1.Redraw = true;
        }

        /// <summary>
        /// Builds the company list query once, limited to companies linked to the user id through
        /// tacaamk, and stores it in AA. Class1_sm.初始默认值 is given that query, the company combo and
        /// the name box.
        /// </summary>
        private void FormACAAM03_Load(object sender, EventArgs e)
        {
            EIInfo req1_info = new EIInfo();
            // The user id is read from the sys_info of a freshly created EIInfo. Its single quotes
            // are doubled before it goes into the SQL literal.
            AA = "select a.company_code as 帐套,a.COMPANY_CNAME as 帐套中文名称 from  tacaam1 a,tacaamk b where a.company_code = b.company_code and b.user_id = '" + req1_info.sys_info.userid.Replace("'", "''") + "' order by a.company_code";

            Class1_sm.初始默认值(AA, this.efCOMPANY_CODE_Q, this.efCOMPANY_CNAME, sender);


            

        }

        /// <summary>
        /// Reuses the query stored in AA by Load, so Load must run before the company dropdown is
        /// opened.
        /// </summary>
        private void efCOMPANY_CODE_Q_EFDropDownEvent(object sender, System.EventArgs e)
        {
           

            Class1_sm.下拉列表(AA,
                this.efCOMPANY_CODE_Q,
                this.efCOMPANY_CNAME,
                sender);
        }
    }// end class FormACAAM03
}// end namespace
