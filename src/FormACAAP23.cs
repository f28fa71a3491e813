/*
 * A WinForms screen on the EF framework that lists and imports records for one ledger, bank
 * account and account period. F2 calls QueryForm, which sends the three selections to the
 * "acaa32_inq" service and loads the reply into efGrid1. F3 checks that all three are filled,
 * sends them with bank code and currency to "acaa32_import", then runs QueryForm to refresh the
 * grid. The two dropdowns are filled by Class1_sm.下拉列表 from the SQL held in 帐套 and 银行帐号. Status
 * text passes through is_msg into EFMsgInfo, and the grid is never editable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EF;
using EI;
using C1.Win.C1FlexGrid;

namespace AC
{
	public class FormACAAP23 : EF.EFForm
	{
		/// <summary>
		/// Status text set by QueryForm and the F3 handler; each resets it to empty first, and the
		/// caller copies it to EFMsgInfo.
		/// </summary>
		string is_msg;
		/// <summary>
		/// Ledger dropdown SQL, built once by Init_dysql_str and used both on Load and on each
		/// drop.
		/// </summary>
		public string 帐套;
		/// <summary>
		/// Bank account dropdown SQL, rebuilt on every drop so it follows the ledger currently
		/// selected.
		/// </summary>
		public string 银行帐号;

		private EF.EFGroupBox efGroupBox1;
		private EF.EFLabelText efbank_name;
		private EF.EFLabel efLabel3;
		private EF.EFTextBox efcompany_code_cname;
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
		private EF.EFLabelText efLT_CHECK_ACCOUNT_PERIOD;
		private EF.EFLabelText efLT_CURRENCY_CNAME;
		private EF.EFComboBox efCB_COMPANY_CODE;
		private EF.EFComboBox efCB_BACK_ACCOUNT_CODE;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFGrid efGrid1;
		private EF.EFLabelText efLabelText1;
		private EF.EFTextBox efTextBox1;

		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormACAAP23()
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();

			Init_EFGrid1_UserData();
			// The constructor runs before the Load event, so 帐套 is set before FormACAAP23_Load
			// reads it.
			Init_dysql_str();

			
			
			
			// Keeps only the first row, so the grid opens with no data rows.
			efGrid1.Rows.Count = 1;
			efGrid1.AllowEditing = false;


		}

		private void Init_dysql_str()
		{

			EI.EIInfo ls_info= new EI.EIInfo();
			// Only ledgers linked to the current user in tacaamk are listed; quotes in the user id
			// are doubled so the value stays inside the SQL literal.
			帐套="select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"+(ls_info.sys_info.userid+"").Replace("'","''")+"') order by company_code";
								  
		}

		private void Init_EFGrid1_UserData()
		{
			efGrid1.Cols["check_option"].UserData=1;

			//明细资料
			efGrid1.Cols["company_code"].UserData=2;
			efGrid1.Cols["bank_account_code"].UserData=2;
			efGrid1.Cols["account_perd"].UserData=2;

		}

		private void FormACAAP23_EF_DO_F2(object sender, EF.EF_Args e)
		{

			QueryForm();
			// QueryForm's return code is ignored here; its message is shown whatever the outcome.
			EFMsgInfo= is_msg;



		}

		private void FormACAAP23_EF_DO_F3(object sender, EF.EF_Args e)
		{
			efCB_COMPANY_CODE.Enabled=true;
			efcompany_code_cname.Enabled=true;
			efCB_BACK_ACCOUNT_CODE.Enabled=true;
			efbank_name.Enabled=true;
			efLT_CURRENCY_CNAME.Enabled=true;
			efLT_CHECK_ACCOUNT_PERIOD.Enabled=true;

			is_msg="";
			EI.EIInfo li_res_info;	
			
			// Each failed check shows a message, focuses the empty control, holds the button state
			// and returns before any service call.
			if(efCB_COMPANY_CODE.Text.Trim()=="")
			{
				EFMsgInfo="操作请先选择帐套";			
				efCB_COMPANY_CODE.Focus();
				ef_args.buttonStatusHold=true;
				return;
			}

			if(efCB_BACK_ACCOUNT_CODE.Text.Trim()=="")
			{
				EFMsgInfo="请先选择银行帐号代码";			
				efCB_BACK_ACCOUNT_CODE.Focus();
				ef_args.buttonStatusHold=true;
				return;
			}


			if(efLT_CHECK_ACCOUNT_PERIOD.EFEnterText.Trim()=="")
			{
				EFMsgInfo="请先选择对帐会计期";			
				efLT_CHECK_ACCOUNT_PERIOD.Focus();
				ef_args.buttonStatusHold=true;
				return;
			}

			// bank_code and currency_kind come from efLabelText1 and efTextBox1, which the bank
			// account dropdown fills along with the name and currency.
			EI.EIInfo	li_info=new EIInfo();

			li_info.SetColName(1,1,"company_code");			
			li_info.SetColName(1,2,"bank_account_code");
			li_info.SetColName(1,3,"account_perd");
			li_info.SetColName(1,4,"bank_code");		
			li_info.SetColName(1,5,"currency_kind");		

			li_info.SetColVal(1, 1, "company_code", efCB_COMPANY_CODE.Text);     		
			li_info.SetColVal(1, 1, "bank_account_code", efCB_BACK_ACCOUNT_CODE.Text);          
			li_info.SetColVal(1, 1, "account_perd", efLT_CHECK_ACCOUNT_PERIOD.EFEnterText);
			li_info.SetColVal(1, 1, "bank_code", efLabelText1.EFEnterText);
			li_info.SetColVal(1, 1, "currency_kind", efTextBox1.Text);

			
			li_res_info=EI.EITuxedo.CallService("acaa32_import",li_info);
			
				// On success is_msg stays empty; on a nonzero sqlcode it becomes "导入失败!" followed
				// by the service message.
				if(li_res_info.sys_info.sqlcode !=0 ) 
				{				
					is_msg=li_res_info.sys_info.msg;
					is_msg="导入失败!"+li_res_info.sys_info.msg;
				}
			EFMsgInfo= is_msg;
			// EFMsgInfo is already set, so the import result stays on screen while QueryForm only
			// refreshes the grid and is_msg.
			QueryForm();
	    }

		/// <summary>
		/// Returns 0 when rows are found and -1 on a service error or an empty result. For example,
		/// 3 rows give "查询成功,总行数为3！".
		/// </summary>
		private int QueryForm()
		{

            efCB_COMPANY_CODE.Enabled=true;
            efcompany_code_cname.Enabled=true;
            efCB_BACK_ACCOUNT_CODE.Enabled=true;
            efbank_name.Enabled=true;
            efLT_CURRENCY_CNAME.Enabled=true;
            efLT_CHECK_ACCOUNT_PERIOD.Enabled=true;

			EI.EIInfo li_info,li_res_info;	
			// Commits any open cell edit before the rows are dropped.
			if(efGrid1.Editor!=null) efGrid1.FinishEditing(true);		
			efGrid1.Rows.Count=1; 
			is_msg="";

			li_info=new EIInfo();

			li_info.SetColName(1,1,"company_code");
			li_info.SetColName(1,2,"bank_account_code");
            li_info.SetColName(1,3,"account_perd");
            li_info.SetColName(1,4,"flag");
            li_info.SetColName(1,5,"check_mode");
      
	
			li_info.SetColVal(1, 1, "company_code", efCB_COMPANY_CODE.Text);     		
			li_info.SetColVal(1, 1, "bank_account_code", efCB_BACK_ACCOUNT_CODE.Text);          
			li_info.SetColVal(1, 1, "account_perd", efLT_CHECK_ACCOUNT_PERIOD.EFEnterText);
			li_info.SetColVal(1, 1, "flag", "A");
			li_info.SetColVal(1, 1, "check_mode", "99");
		
			
			li_res_info=EI.EITuxedo.CallService("acaa32_inq",li_info);
			// The grid is filled before sqlcode is checked.
			li_res_info.GetBlockVal(efGrid1);
			
				if(li_res_info.sys_info.sqlcode !=0 ) 
				{				
					is_msg=li_res_info.sys_info.msg;
					is_msg="查询失败!"+li_res_info.sys_info.msg+" sqlcode = "+li_res_info.sys_info.sqlcode+" "+li_res_info.sys_info.sqlmes ;
					return -1;
				}
				
				if(li_res_info.blk_info[0].Row==0)	
				{
					is_msg ="查询成功,没有查询到记录！";
					return -1;		
				}

				is_msg ="查询成功,总行数为"+li_res_info.blk_info[0].Row+"！";
				return 0;			
	    }

		private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
		{
	
			Class1_sm.下拉列表(帐套,efCB_COMPANY_CODE,efcompany_code_cname,sender);
			
		}

		private void efComboBox2_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Quotes in the company code are doubled before it goes into the SQL literal.
			银行帐号="select distinct a.bank_account_code as 帐号代码, a.bank_account as 银行帐号, a.bank_name as 银行名称,b.currency_cname as 币种,b.currency_kind as 币种代码  from tacaamg a , tacaam5 b where a.company_code = '"+efCB_COMPANY_CODE.Text.ToString().Replace("'","''")+"' and a.currency_kind = b.currency_kind order by a.bank_account_code ";

			Class1_sm.下拉列表(银行帐号,efCB_BACK_ACCOUNT_CODE,efLabelText1,efbank_name,efLT_CURRENCY_CNAME,efTextBox1);
				
				  
		}

		private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Every path ends with the cancel below; these branches only matter for resetting
			// buttonNow to 1 when it falls outside 0 to 11.
			if	(ef_args.buttonNow==1)
				e.Cancel=true;
			else if (ef_args.buttonNow==2)
				e.Cancel=true;
			else if (!(ef_args.buttonNow >=0 && ef_args.buttonNow<=11))
				ef_args.buttonNow=1;
			
			

			e.Cancel =true;
	
		
			
		}

		

		private void FormACAAP23_Load(object sender, System.EventArgs e)
		{
			// Sets the default ledger on load from the same SQL the ledger dropdown uses.
			Class1_sm.初始默认值(帐套,efCB_COMPANY_CODE,efcompany_code_cname,sender);
			
		}

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP23));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efLabelText1 = new EF.EFLabelText();
			this.efbank_name = new EF.EFLabelText();
			this.efLabel3 = new EF.EFLabel();
			this.efcompany_code_cname = new EF.EFTextBox();
			this.efLabel1 = new EF.EFLabel();
			this.efLabel2 = new EF.EFLabel();
			this.efLT_CHECK_ACCOUNT_PERIOD = new EF.EFLabelText();
			this.efLT_CURRENCY_CNAME = new EF.EFLabelText();
			this.efCB_COMPANY_CODE = new EF.EFComboBox(this.components);
			this.efCB_BACK_ACCOUNT_CODE = new EF.EFComboBox(this.components);
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efTextBox1 = new EF.EFTextBox();
			this.efGroupBox1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efTextBox1);
			this.efGroupBox1.Controls.Add(this.efLabelText1);
			this.efGroupBox1.Controls.Add(this.efbank_name);
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.efcompany_code_cname);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efLT_CHECK_ACCOUNT_PERIOD);
			this.efGroupBox1.Controls.Add(this.efLT_CURRENCY_CNAME);
			this.efGroupBox1.Controls.Add(this.efCB_COMPANY_CODE);
			this.efGroupBox1.Controls.Add(this.efCB_BACK_ACCOUNT_CODE);
			this.efGroupBox1.Location = new System.Drawing.Point(38, 58);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox1.Size = new System.Drawing.Size(818, 94);
			this.efGroupBox1.TabIndex = 13;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询条件";
			// 
			// efLabelText1
			// 
			this.efLabelText1.BackColor = System.Drawing.Color.Transparent;
			this.efLabelText1.EFArrange = EF.ArrangeMode.Horizontal;
			this.efLabelText1.EFCname = "银行帐号";
			this.efLabelText1.EFEname = null;
			this.efLabelText1.EFEnterText = "";
			this.efLabelText1.EFLeaveExpression = ".*";
			this.efLabelText1.EFLen = 32767;
			this.efLabelText1.EFType = EF.ValueType.暂定;
			this.efLabelText1.EFUpperCase = false;
			this.efLabelText1.Location = new System.Drawing.Point(21, 62);
			this.efLabelText1.Name = "efLabelText1";
			this.efLabelText1.Size = new System.Drawing.Size(353, 21);
			this.efLabelText1.TabIndex = 10;
			this.efLabelText1.Tag = "";
			// 
			// efbank_name
			// 
			this.efbank_name.BackColor = System.Drawing.Color.Transparent;
			this.efbank_name.EFArrange = EF.ArrangeMode.Horizontal;
			this.efbank_name.EFCname = "银行名称";
			this.efbank_name.EFEname = null;
			this.efbank_name.EFEnterText = "";
			this.efbank_name.EFLeaveExpression = ".*";
			this.efbank_name.EFLen = 32767;
			this.efbank_name.EFType = EF.ValueType.暂定;
			this.efbank_name.EFUpperCase = false;
			this.efbank_name.Location = new System.Drawing.Point(621, 26);
			this.efbank_name.Name = "efbank_name";
			this.efbank_name.Size = new System.Drawing.Size(173, 21);
			this.efbank_name.TabIndex = 9;
			// 
			// efLabel3
			// 
			this.efLabel3.AutoSize = true;
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(156, 29);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(29, 12);
			this.efLabel3.TabIndex = 8;
			this.efLabel3.Text = "说明";
			this.efLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// efcompany_code_cname
			// 
			this.efcompany_code_cname.EFEname = null;
			this.efcompany_code_cname.EFLeaveExpression = ".*";
			this.efcompany_code_cname.EFLen = 32767;
			this.efcompany_code_cname.Location = new System.Drawing.Point(191, 26);
			this.efcompany_code_cname.Name = "efcompany_code_cname";
			this.efcompany_code_cname.Size = new System.Drawing.Size(183, 21);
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
			this.efLabel2.Location = new System.Drawing.Point(19, 27);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(30, 16);
			this.efLabel2.TabIndex = 5;
			this.efLabel2.Text = "帐套";
			this.efLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// efLT_CHECK_ACCOUNT_PERIOD
			// 
			this.efLT_CHECK_ACCOUNT_PERIOD.BackColor = System.Drawing.Color.Transparent;
			this.efLT_CHECK_ACCOUNT_PERIOD.EFArrange = EF.ArrangeMode.Horizontal;
			this.efLT_CHECK_ACCOUNT_PERIOD.EFCname = "对帐会计期";
			this.efLT_CHECK_ACCOUNT_PERIOD.EFEname = null;
			this.efLT_CHECK_ACCOUNT_PERIOD.EFEnterText = "";
			this.efLT_CHECK_ACCOUNT_PERIOD.EFLeaveExpression = ".*";
			this.efLT_CHECK_ACCOUNT_PERIOD.EFLen = 6;
			this.efLT_CHECK_ACCOUNT_PERIOD.EFType = EF.ValueType.暂定;
			this.efLT_CHECK_ACCOUNT_PERIOD.EFUpperCase = false;
			this.efLT_CHECK_ACCOUNT_PERIOD.Location = new System.Drawing.Point(621, 62);
			this.efLT_CHECK_ACCOUNT_PERIOD.Name = "efLT_CHECK_ACCOUNT_PERIOD";
			this.efLT_CHECK_ACCOUNT_PERIOD.Size = new System.Drawing.Size(173, 21);
			this.efLT_CHECK_ACCOUNT_PERIOD.TabIndex = 4;
			// 
			// efLT_CURRENCY_CNAME
			// 
			this.efLT_CURRENCY_CNAME.BackColor = System.Drawing.Color.Transparent;
			this.efLT_CURRENCY_CNAME.EFArrange = EF.ArrangeMode.Horizontal;
			this.efLT_CURRENCY_CNAME.EFCname = "币种";
			this.efLT_CURRENCY_CNAME.EFEname = null;
			this.efLT_CURRENCY_CNAME.EFEnterText = "";
			this.efLT_CURRENCY_CNAME.EFLeaveExpression = ".*";
			this.efLT_CURRENCY_CNAME.EFLen = 32767;
			this.efLT_CURRENCY_CNAME.EFType = EF.ValueType.暂定;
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
			this.efCB_COMPANY_CODE.Location = new System.Drawing.Point(55, 25);
			this.efCB_COMPANY_CODE.Name = "efCB_COMPANY_CODE";
			this.efCB_COMPANY_CODE.Size = new System.Drawing.Size(85, 20);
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
			this.efGroupBox2.Location = new System.Drawing.Point(38, 175);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox2.Size = new System.Drawing.Size(818, 396);
			this.efGroupBox2.TabIndex = 14;
			this.efGroupBox2.TabStop = false;
			this.efGroupBox2.Text = "数据记录区";
			// 
			// efGrid1
			// 
			this.efGrid1.ColumnInfo = ((string)(resources.GetObject("efGrid1.ColumnInfo")));
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 10;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 9;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.Location = new System.Drawing.Point(21, 32);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(773, 333);
			this.efGrid1.TabIndex = 15;
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Location = new System.Drawing.Point(555, 62);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(37, 21);
			this.efTextBox1.TabIndex = 11;
			// 
			// FormACAAP23
			// 
			this.ClientSize = new System.Drawing.Size(1016, 734);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormACAAP23";
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP23_EF_DO_F3);
			this.Load += new System.EventHandler(this.FormACAAP23_Load);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP23_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox1.PerformLayout();
			this.efGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
