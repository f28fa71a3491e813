/*
 * A salary-cost query screen that totals salary detail rows per company, department and
 * responsibility code across six tabbed grids. Load builds the company-list SQL for the current
 * user and fills the company combo with a default. The period drop-down then lists periods for
 * whichever company is selected. F2 sends six aggregate SELECTs in turn to the "acapdynsql"
 * service, loading each result into its own grid with column totals. A failed call stops the
 * sequence, so the grids after it keep their previous contents.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using EF;
using EI;

/*
	功能模块		：ACAAP62
	功能说明		：薪酬费用表
	思路和技术要点	：工资明细表汇总至薪酬费用表
*/

namespace AC
{
	public class FormACAAP62 : EF.EFForm
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFComboBox efACCOUNT_PERD_Q;
		private EF.EFTextBox efCOMPANY_CODE_CNAME;
		private EF.EFLabel efLabel1;
		private EF.EFComboBox efCOMPANY_CODE_Q;
		private EF.EFLabel efLabel2;
		private EF.EFTextBox efACCOUNT_PERD_STATUS;
		private EF.EFGrid efGrid1;
		private EF.EFTabControl efTabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private EF.EFGrid efGrid2;
		private System.Windows.Forms.TabPage tabPage3;
		private EF.EFGrid efGrid3;
		private System.Windows.Forms.TabPage tabPage4;
		private EF.EFGrid efGrid4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private EF.EFGrid efGrid5;
		private EF.EFGrid efGrid6;
		private System.ComponentModel.IContainer components = null;
        public FormACAAP62()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil; null yields an empty string rather than an exception.
		/// </summary>
		private static string SqlLiteral(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Reuses the company SQL stored in 帐套, so this drop-down relies on Load having built that
		/// string first.
		/// </summary>
		private void efCOMPANY_CODE_Q_EFDropDownEvent(object sender, System.EventArgs e)
		{
			Class1_sm.下拉列表(帐套,efCOMPANY_CODE_Q, efCOMPANY_CODE_CNAME, sender);
		}

		/// <summary>
		/// Lists distinct periods from tacaam8 in ascending order, filtered by the company code
		/// currently in the combo; the hidden status box is passed as the companion field.
		/// </summary>
		private void efACCOUNT_PERD_Q_EFDropDownEvent(object sender, System.EventArgs e)
		{
			string 查询语句 = "select distinct ACCOUNT_PERD as 会计期别 from  tacaam8 where COMPANY_CODE  = '"+SqlLiteral(efCOMPANY_CODE_Q.Text.Trim())+"'   order by ACCOUNT_PERD";
			
			Class1_sm.下拉列表(查询语句,efACCOUNT_PERD_Q, this.efACCOUNT_PERD_STATUS);			
		}

		private void FormACAAP62_Load(object sender, System.EventArgs e)
		{
			
			// Cuts efGrid1 to a single row before any query runs, and the grid stays read-only.
			efGrid1.Rows.Count = 1;
			efGrid1.AllowEditing=false;
			EIInfo inInfo = new EI.EIInfo();
			// Restricts the company list to codes that tacaamk links to the logged-in user id,
			// read from a new EIInfo's sys_info.
			帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"+SqlLiteral(inInfo.sys_info.userid)+"') order by company_code";
			Class1_sm.初始默认值(帐套,efCOMPANY_CODE_Q, this.efCOMPANY_CODE_CNAME, sender);
		}
		/// <summary>
		/// Holds the company-list SQL built in Load and reused by the company drop-down.
		/// </summary>
		string 帐套 = "";
		private void FormACAAP62_EF_DO_F2(object sender, EF.EF_Args e)
		{
			EIInfo inInfo = new EIInfo();
			EIInfo outInfo = null;
			string sql = "";

			// Commits any open cell edit so the editor is closed before the grid is refilled.
			if (efGrid1.Editor != null) 
				efGrid1.FinishEditing(true);				
			// Column e is total ought_pay; f adds actual pay to every deduction, so actual 800,
			// tax 100 and union fee 20 give f = 920; g to q are the parts of f. The join to
			// tacaad1 on dept_c is inner, so departments missing from tacaad1 drop out.
			sql = "select t.party_by  z, t.dept_c  b, a.resp_code  c, a.resp_name  d, sum(t.ought_pay)  e , sum(ACTUAL_PAY) + sum(DORM_FEE) + sum(HOUSE_FEE) + sum(AMERCE) +sum(ACCUM_FEE) + sum(INSURE_FEE) + sum(HOSPITAL_PERSONAL) + sum(UNEMP_INSURE) + sum(TAX) + sum(OTHER_SUBTRACT)+ sum(union_fee)  f , sum(ACTUAL_PAY)  g,sum(DORM_FEE)  h,sum(HOUSE_FEE)  i,sum(ACCUM_FEE)  j,sum(INSURE_FEE)   k,sum(HOSPITAL_PERSONAL)   l,sum(UNEMP_INSURE)   m,sum(AMERCE) n,sum(TAX)  o,sum(union_fee)  p,sum(OTHER_SUBTRACT)  q from   hr_fa_sal_ought_pay1 t, tacaad1 a where t.record_date = '"+SqlLiteral(efACCOUNT_PERD_Q.Text.Trim())+"' and t.party_by = '"+SqlLiteral(efCOMPANY_CODE_Q.Text.Trim())+"' and t.dept_c = a.dept_c group by  t.party_by, t.dept_c, a.resp_code, a.resp_name order by  t.party_by, t.dept_c, a.resp_code, a.resp_name "; 
			// The column name is set only here; each later query just overwrites the value of the
			// same column, so this line must stay before the first call.
			inInfo.SetColName(1, "code_class");
			inInfo.SetColVal(1, "code_class", sql);
			outInfo = EITuxedo.CallService("acapdynsql", inInfo);
			// A nonzero flag shows the service message and returns, skipping every grid after this
			// one.
			if( outInfo.sys_info.flag != 0 ) 
			{
				this.EFMsgInfo = outInfo.sys_info.msg; 
				return;
			}  
			outInfo.GetBlockVal(efGrid1);
			this.efGrid1.AutoSizeCols();
			// Totals only the numeric columns; z, b, c and d are key and name columns.
			this.efGrid1.Sum("e", "f","g","h","i","j","k","l","m","n","o","p","q");
			// Each later successful query overwrites this message, so the user finally sees the
			// row count of the last grid loaded.
			this.EFMsgInfo = "查询成功,总行数为"+outInfo.blk_info[0].Row+"！";
			efGrid1.AllowEditing=false;	

			if (efGrid2.Editor != null) 
				efGrid2.FinishEditing(true);				
			// Same aggregation as the first grid, read from hr_fa_sal_ought_pay2.
			sql = "select t.party_by  z, t.dept_c  b, a.resp_code  c, a.resp_name  d, sum(t.ought_pay)  e , sum(ACTUAL_PAY) + sum(DORM_FEE) + sum(HOUSE_FEE) + sum(AMERCE) +sum(ACCUM_FEE) + sum(INSURE_FEE) + sum(HOSPITAL_PERSONAL) + sum(UNEMP_INSURE) + sum(TAX) + sum(OTHER_SUBTRACT)+ sum(union_fee)  f , sum(ACTUAL_PAY)  g,sum(DORM_FEE)  h,sum(HOUSE_FEE)  i,sum(ACCUM_FEE)  j,sum(INSURE_FEE)   k,sum(HOSPITAL_PERSONAL)   l,sum(UNEMP_INSURE)   m,sum(AMERCE) n,sum(TAX)  o,sum(union_fee)  p,sum(OTHER_SUBTRACT)  q from   hr_fa_sal_ought_pay2 t, tacaad1 a where t.record_date = '"+SqlLiteral(efACCOUNT_PERD_Q.Text.Trim())+"' and t.party_by = '"+SqlLiteral(efCOMPANY_CODE_Q.Text.Trim())+"' and t.dept_c = a.dept_c group by  t.party_by, t.dept_c, a.resp_code, a.resp_name order by  t.party_by, t.dept_c, a.resp_code, a.resp_name "; 
			inInfo.SetColVal(1, "code_class", sql);
			outInfo = EITuxedo.CallService("acapdynsql", inInfo);
			if( outInfo.sys_info.flag != 0 ) 
			{
				this.EFMsgInfo = outInfo.sys_info.msg; 
				return;
			}  
			outInfo.GetBlockVal(efGrid2);
			this.efGrid2.AutoSizeCols();
			this.efGrid2.Sum("e", "f","g","h","i","j","k","l","m","n","o","p","q");
			this.EFMsgInfo = "查询成功,总行数为"+outInfo.blk_info[0].Row+"！";
			efGrid2.AllowEditing=false;	

			if (efGrid3.Editor != null) 
				efGrid3.FinishEditing(true);				
			// Same aggregation again, read from hr_fa_sal_ought_pay3.
			sql = "select t.party_by  z, t.dept_c  b, a.resp_code  c, a.resp_name  d, sum(t.ought_pay)  e , sum(ACTUAL_PAY) + sum(DORM_FEE) + sum(HOUSE_FEE) + sum(AMERCE) +sum(ACCUM_FEE) + sum(INSURE_FEE) + sum(HOSPITAL_PERSONAL) + sum(UNEMP_INSURE) + sum(TAX) + sum(OTHER_SUBTRACT)+ sum(union_fee)  f , sum(ACTUAL_PAY)  g,sum(DORM_FEE)  h,sum(HOUSE_FEE)  i,sum(ACCUM_FEE)  j,sum(INSURE_FEE)   k,sum(HOSPITAL_PERSONAL)   l,sum(UNEMP_INSURE)   m,sum(AMERCE) n,sum(TAX)  o,sum(union_fee)  p,sum(OTHER_SUBTRACT)  q from   hr_fa_sal_ought_pay3 t, tacaad1 a where t.record_date = '"+SqlLiteral(efACCOUNT_PERD_Q.Text.Trim())+"' and t.party_by = '"+SqlLiteral(efCOMPANY_CODE_Q.Text.Trim())+"' and t.dept_c = a.dept_c group by  t.party_by, t.dept_c, a.resp_code, a.resp_name order by  t.party_by, t.dept_c, a.resp_code, a.resp_name "; 
			inInfo.SetColVal(1, "code_class", sql);
			outInfo = EITuxedo.CallService("acapdynsql", inInfo);
			if( outInfo.sys_info.flag != 0 ) 
			{
				this.EFMsgInfo = outInfo.sys_info.msg; 
				return;
			}  
			outInfo.GetBlockVal(efGrid3);
			this.efGrid3.AutoSizeCols();
			this.efGrid3.Sum("e", "f","g","h","i","j","k","l","m","n","o","p","q");
			this.EFMsgInfo = "查询成功,总行数为"+outInfo.blk_info[0].Row+"！";
			efGrid3.AllowEditing=false;	

			if (efGrid4.Editor != null) 
				efGrid4.FinishEditing(true);				
			// Allowance grids read only salary_4jt from hr_fa_sal_ought_pay4 and split it by
			// regim_c; this one takes regim_c '1'.
			sql = "select t.party_by  z, t.dept_c  b, a.resp_code  c, a.resp_name  d, sum(t.salary_4jt)  e  from   hr_fa_sal_ought_pay4 t, tacaad1 a where t.record_date = '"+SqlLiteral(efACCOUNT_PERD_Q.Text.Trim())+"' and t.party_by = '"+SqlLiteral(efCOMPANY_CODE_Q.Text.Trim())+"' and t.dept_c = a.dept_c and t.regim_c = '1' group by  t.party_by, t.dept_c, a.resp_code, a.resp_name order by  t.party_by, t.dept_c, a.resp_code, a.resp_name "; 
			inInfo.SetColVal(1, "code_class", sql);
			outInfo = EITuxedo.CallService("acapdynsql", inInfo);
			if( outInfo.sys_info.flag != 0 ) 
			{
				this.EFMsgInfo = outInfo.sys_info.msg; 
				return;
			}  
			outInfo.GetBlockVal(efGrid4);
			this.efGrid4.AutoSizeCols();
			// Only column e is numeric in the allowance grids, so it is the only total.
			this.efGrid4.Sum("e");
			this.EFMsgInfo = "查询成功,总行数为"+outInfo.blk_info[0].Row+"！";
			efGrid4.AllowEditing=false;	

			if (efGrid5.Editor != null) 
				efGrid5.FinishEditing(true);				
			// Same allowance sum for regim_c '2'.
			sql = "select t.party_by  z, t.dept_c  b, a.resp_code  c, a.resp_name  d, sum(t.salary_4jt)  e  from   hr_fa_sal_ought_pay4 t, tacaad1 a where t.record_date = '"+SqlLiteral(efACCOUNT_PERD_Q.Text.Trim())+"' and t.party_by = '"+SqlLiteral(efCOMPANY_CODE_Q.Text.Trim())+"' and t.dept_c = a.dept_c and t.regim_c = '2' group by  t.party_by, t.dept_c, a.resp_code, a.resp_name order by  t.party_by, t.dept_c, a.resp_code, a.resp_name "; 
			inInfo.SetColVal(1, "code_class", sql);
			outInfo = EITuxedo.CallService("acapdynsql", inInfo);
			if( outInfo.sys_info.flag != 0 ) 
			{
				this.EFMsgInfo = outInfo.sys_info.msg; 
				return;
			}  
			outInfo.GetBlockVal(efGrid5);
			this.efGrid5.AutoSizeCols();
			this.efGrid5.Sum("e");
			this.EFMsgInfo = "查询成功,总行数为"+outInfo.blk_info[0].Row+"！";
			efGrid5.AllowEditing=false;	

			if (efGrid6.Editor != null) 
				efGrid6.FinishEditing(true);				
			// Uses regim_c '4' with the company fixed to the literal 'WX', so the company chosen
			// in the combo does not affect this grid.
			sql = "select t.party_by  z, t.dept_c  b, a.resp_code  c, a.resp_name  d, sum(t.salary_4jt)  e from   hr_fa_sal_ought_pay4 t, tacaad1 a where t.record_date = '"+SqlLiteral(efACCOUNT_PERD_Q.Text.Trim())+"' and t.party_by = 'WX' and t.dept_c = a.dept_c and t.regim_c = '4' group by  t.party_by, t.dept_c, a.resp_code, a.resp_name order by  t.party_by, t.dept_c, a.resp_code, a.resp_name "; 
			inInfo.SetColVal(1, "code_class", sql);
			outInfo = EITuxedo.CallService("acapdynsql", inInfo);
			if( outInfo.sys_info.flag != 0 ) 
			{
				this.EFMsgInfo = outInfo.sys_info.msg; 
				return;
			}  
			outInfo.GetBlockVal(efGrid6);
			this.efGrid6.AutoSizeCols();
			this.efGrid6.Sum("e");
			this.EFMsgInfo = "查询成功,总行数为"+outInfo.blk_info[0].Row+"！";
			efGrid6.AllowEditing=false;	
		}



		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer container's components only on explicit disposal; the base
			// class then disposes the form itself.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP62));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efACCOUNT_PERD_Q = new EF.EFComboBox(this.components);
            this.efCOMPANY_CODE_CNAME = new EF.EFTextBox();
            this.efLabel1 = new EF.EFLabel();
            this.efCOMPANY_CODE_Q = new EF.EFComboBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.efACCOUNT_PERD_STATUS = new EF.EFTextBox();
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efTabControl1 = new EF.EFTabControl(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.efGrid2 = new EF.EFGrid(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.efGrid3 = new EF.EFGrid(this.components);
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.efGrid4 = new EF.EFGrid(this.components);
            this.efGrid5 = new EF.EFGrid(this.components);
            this.efGrid6 = new EF.EFGrid(this.components);
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.efTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid3)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid6)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efACCOUNT_PERD_Q);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CODE_CNAME);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CODE_Q);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efACCOUNT_PERD_STATUS);
            this.efGroupBox1.Location = new System.Drawing.Point(30, 66);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(962, 63);
            this.efGroupBox1.TabIndex = 8;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efACCOUNT_PERD_Q
            // 
            this.efACCOUNT_PERD_Q.EFCname = "";
            this.efACCOUNT_PERD_Q.EFDropDown = true;
            this.efACCOUNT_PERD_Q.FormattingEnabled = true;
            this.efACCOUNT_PERD_Q.Location = new System.Drawing.Point(436, 25);
            this.efACCOUNT_PERD_Q.MaxLength = 7;
            this.efACCOUNT_PERD_Q.Name = "efACCOUNT_PERD_Q";
            this.efACCOUNT_PERD_Q.Size = new System.Drawing.Size(83, 20);
            this.efACCOUNT_PERD_Q.TabIndex = 8;
            this.efACCOUNT_PERD_Q.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efACCOUNT_PERD_Q_EFDropDownEvent);
            // 
            // efCOMPANY_CODE_CNAME
            // 
            this.efCOMPANY_CODE_CNAME.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.efCOMPANY_CODE_CNAME.EFEname = null;
            this.efCOMPANY_CODE_CNAME.EFLeaveExpression = ".*";
            this.efCOMPANY_CODE_CNAME.EFLen = 32767;
            this.efCOMPANY_CODE_CNAME.Location = new System.Drawing.Point(119, 25);
            this.efCOMPANY_CODE_CNAME.Name = "efCOMPANY_CODE_CNAME";
            this.efCOMPANY_CODE_CNAME.ReadOnly = true;
            this.efCOMPANY_CODE_CNAME.Size = new System.Drawing.Size(235, 21);
            this.efCOMPANY_CODE_CNAME.TabIndex = 7;
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(22, 29);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(35, 12);
            this.efLabel1.TabIndex = 4;
            this.efLabel1.Text = "帐套:";
            // 
            // efCOMPANY_CODE_Q
            // 
            this.efCOMPANY_CODE_Q.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCOMPANY_CODE_Q.EFCname = "";
            this.efCOMPANY_CODE_Q.EFDropDown = true;
            this.efCOMPANY_CODE_Q.FormattingEnabled = true;
            this.efCOMPANY_CODE_Q.Location = new System.Drawing.Point(57, 25);
            this.efCOMPANY_CODE_Q.MaxLength = 7;
            this.efCOMPANY_CODE_Q.Name = "efCOMPANY_CODE_Q";
            this.efCOMPANY_CODE_Q.Size = new System.Drawing.Size(56, 20);
            this.efCOMPANY_CODE_Q.TabIndex = 3;
            this.efCOMPANY_CODE_Q.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCOMPANY_CODE_Q_EFDropDownEvent);
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(375, 29);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(47, 12);
            this.efLabel2.TabIndex = 2;
            this.efLabel2.Text = "会计期:";
            // 
            // efACCOUNT_PERD_STATUS
            // 
            this.efACCOUNT_PERD_STATUS.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.efACCOUNT_PERD_STATUS.EFEname = null;
            this.efACCOUNT_PERD_STATUS.EFLeaveExpression = ".*";
            this.efACCOUNT_PERD_STATUS.EFLen = 32767;
            this.efACCOUNT_PERD_STATUS.Location = new System.Drawing.Point(525, 25);
            this.efACCOUNT_PERD_STATUS.Name = "efACCOUNT_PERD_STATUS";
            this.efACCOUNT_PERD_STATUS.ReadOnly = true;
            this.efACCOUNT_PERD_STATUS.Size = new System.Drawing.Size(32, 21);
            this.efACCOUNT_PERD_STATUS.TabIndex = 9;
            this.efACCOUNT_PERD_STATUS.Visible = false;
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
            this.efGrid1.EFCols = 19;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 18;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(6, 3);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(945, 472);
            this.efGrid1.TabIndex = 9;
            // 
            // efTabControl1
            // 
            this.efTabControl1.Controls.Add(this.tabPage1);
            this.efTabControl1.Controls.Add(this.tabPage2);
            this.efTabControl1.Controls.Add(this.tabPage3);
            this.efTabControl1.Controls.Add(this.tabPage4);
            this.efTabControl1.Controls.Add(this.tabPage5);
            this.efTabControl1.Controls.Add(this.tabPage6);
            this.efTabControl1.Location = new System.Drawing.Point(30, 145);
            this.efTabControl1.Name = "efTabControl1";
            this.efTabControl1.SelectedIndex = 0;
            this.efTabControl1.Size = new System.Drawing.Size(962, 510);
            this.efTabControl1.TabIndex = 10;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(227)))), ((int)(((byte)(244)))));
            this.tabPage1.Controls.Add(this.efGrid1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(954, 481);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "正式员工工资";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(227)))), ((int)(((byte)(244)))));
            this.tabPage2.Controls.Add(this.efGrid2);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(954, 481);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "委外员工工资";
            // 
            // efGrid2
            // 
            this.efGrid2.ColumnInfo = resources.GetString("efGrid2.ColumnInfo");
            this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid2.EFAllowMenu = true;
            this.efGrid2.EFAllowMenuChoice = true;
            this.efGrid2.EFAllowMenuChoiceAll = true;
            this.efGrid2.EFAllowMenuNew = true;
            this.efGrid2.EFAllowMenuSaveAs = true;
            this.efGrid2.EFChoiceCount = 0;
            this.efGrid2.EFCols = 19;
            this.efGrid2.EFRows = 2;
            this.efGrid2.EFUserCols = 18;
            this.efGrid2.EFUserRows = 1;
            this.efGrid2.Location = new System.Drawing.Point(6, 6);
            this.efGrid2.Name = "efGrid2";
            this.efGrid2.Rows.Count = 2;
            this.efGrid2.Rows.DefaultSize = 18;
            this.efGrid2.ShowCursor = true;
            this.efGrid2.Size = new System.Drawing.Size(945, 469);
            this.efGrid2.TabIndex = 12;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(227)))), ((int)(((byte)(244)))));
            this.tabPage3.Controls.Add(this.efGrid3);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(954, 481);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "无锡杨市工资";
            // 
            // efGrid3
            // 
            this.efGrid3.ColumnInfo = resources.GetString("efGrid3.ColumnInfo");
            this.efGrid3.Cursor = System.Windows.Forms.Cursors.Default;
            this.efGrid3.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid3.EFAllowMenu = true;
            this.efGrid3.EFAllowMenuChoice = true;
            this.efGrid3.EFAllowMenuChoiceAll = true;
            this.efGrid3.EFAllowMenuNew = true;
            this.efGrid3.EFAllowMenuSaveAs = true;
            this.efGrid3.EFChoiceCount = 0;
            this.efGrid3.EFCols = 19;
            this.efGrid3.EFRows = 2;
            this.efGrid3.EFUserCols = 18;
            this.efGrid3.EFUserRows = 1;
            this.efGrid3.Location = new System.Drawing.Point(5, 6);
            this.efGrid3.Name = "efGrid3";
            this.efGrid3.Rows.Count = 2;
            this.efGrid3.Rows.DefaultSize = 18;
            this.efGrid3.ShowCursor = true;
            this.efGrid3.Size = new System.Drawing.Size(945, 469);
            this.efGrid3.TabIndex = 14;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(227)))), ((int)(((byte)(244)))));
            this.tabPage4.Controls.Add(this.efGrid4);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(954, 481);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "正式员工津贴";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(227)))), ((int)(((byte)(244)))));
            this.tabPage5.Controls.Add(this.efGrid5);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(954, 481);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "委外员工津贴";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(227)))), ((int)(((byte)(244)))));
            this.tabPage6.Controls.Add(this.efGrid6);
            this.tabPage6.Location = new System.Drawing.Point(4, 25);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(954, 481);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "无锡杨市津贴";
            // 
            // efGrid4
            // 
            this.efGrid4.ColumnInfo = resources.GetString("efGrid4.ColumnInfo");
            this.efGrid4.Cursor = System.Windows.Forms.Cursors.Default;
            this.efGrid4.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid4.EFAllowMenu = true;
            this.efGrid4.EFAllowMenuChoice = true;
            this.efGrid4.EFAllowMenuChoiceAll = true;
            this.efGrid4.EFAllowMenuNew = true;
            this.efGrid4.EFAllowMenuSaveAs = true;
            this.efGrid4.EFChoiceCount = 0;
            this.efGrid4.EFCols = 7;
            this.efGrid4.EFRows = 2;
            this.efGrid4.EFUserCols = 6;
            this.efGrid4.EFUserRows = 1;
            this.efGrid4.Location = new System.Drawing.Point(6, 3);
            this.efGrid4.Name = "efGrid4";
            this.efGrid4.Rows.Count = 2;
            this.efGrid4.Rows.DefaultSize = 18;
            this.efGrid4.ShowCursor = true;
            this.efGrid4.Size = new System.Drawing.Size(945, 472);
            this.efGrid4.TabIndex = 10;
            // 
            // efGrid5
            // 
            this.efGrid5.ColumnInfo = resources.GetString("efGrid5.ColumnInfo");
            this.efGrid5.Cursor = System.Windows.Forms.Cursors.Default;
            this.efGrid5.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid5.EFAllowMenu = true;
            this.efGrid5.EFAllowMenuChoice = true;
            this.efGrid5.EFAllowMenuChoiceAll = true;
            this.efGrid5.EFAllowMenuNew = true;
            this.efGrid5.EFAllowMenuSaveAs = true;
            this.efGrid5.EFChoiceCount = 0;
            this.efGrid5.EFCols = 7;
            this.efGrid5.EFRows = 2;
            this.efGrid5.EFUserCols = 6;
            this.efGrid5.EFUserRows = 1;
            this.efGrid5.Location = new System.Drawing.Point(3, 3);
            this.efGrid5.Name = "efGrid5";
            this.efGrid5.Rows.Count = 2;
            this.efGrid5.Rows.DefaultSize = 18;
            this.efGrid5.ShowCursor = true;
            this.efGrid5.Size = new System.Drawing.Size(948, 461);
            this.efGrid5.TabIndex = 11;
            // 
            // efGrid6
            // 
            this.efGrid6.ColumnInfo = resources.GetString("efGrid6.ColumnInfo");
            this.efGrid6.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid6.EFAllowMenu = true;
            this.efGrid6.EFAllowMenuChoice = true;
            this.efGrid6.EFAllowMenuChoiceAll = true;
            this.efGrid6.EFAllowMenuNew = true;
            this.efGrid6.EFAllowMenuSaveAs = true;
            this.efGrid6.EFChoiceCount = 0;
            this.efGrid6.EFCols = 7;
            this.efGrid6.EFRows = 2;
            this.efGrid6.EFUserCols = 6;
            this.efGrid6.EFUserRows = 1;
            this.efGrid6.Location = new System.Drawing.Point(3, 3);
            this.efGrid6.Name = "efGrid6";
            this.efGrid6.Rows.Count = 2;
            this.efGrid6.Rows.DefaultSize = 18;
            this.efGrid6.ShowCursor = true;
            this.efGrid6.Size = new System.Drawing.Size(948, 475);
            this.efGrid6.TabIndex = 12;
            // 
            // FormACAAP62
            // 
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efTabControl1);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAP62";
            this.Load += new System.EventHandler(this.FormACAAP62_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP62_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efTabControl1, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.efTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid3)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid6)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

	}
	
	

}
