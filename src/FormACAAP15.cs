/*
 * A form that posts chosen grid rows with a company account set, bank account and accounting
 * period to the "acaap15_prc" service and shows the voucher number and date it returns. Dropdown
 * SQL is built as strings: the account-set query once at construction, the bank-account and period
 * queries each time their lists open, using the chosen company. The account-set and bank-account
 * dropdowns fill the label and text controls that F3 later reads back. Enter in the grid moves the
 * cursor along and can append rows.
 */
namespace AC
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	
	using EF;
	using EI;
	using C1.Win.C1FlexGrid;
	using Microsoft.Win32;

	public partial class FormACAAP15 : EF.EFForm
	{
		private string is_msg;
		public string 帐套;
		public string 银行帐号;
		public string 收付款方式;
		private EF.EFGroupBox efGroupBox1;
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
		private EF.EFLabelText efLT_CURRENCY_CNAME;
		private EF.EFComboBox efCB_COMPANY_CODE;
		private EF.EFComboBox efCB_BACK_ACCOUNT_CODE;
		private EF.EFLabel efLabel3;
		private EF.EFTextBox efcompany_code_cname;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFGrid efGrid1;
		private EF.EFLabelText efbank_name;
		private EF.EFLabelText efLabelText1;
		private EF.EFLabel efLabel4;
		private EF.EFComboBox efComboBox1;
		private EF.EFLabel efLabel6;
        private EF.EFTextBox efTextBox4;
		private EF.EFTextBox efTextBox1;
		private EF.EFLabel efLabel5;
		private EF.EFTextBox efTextBox2;

		#region 系统栏目变量申明
		public FormACAAP15()
		{
			InitializeComponent();
			this.Init_EFGrid1_UserData();
			this.Init_dysql_str();
			// Row 0 is the header, so two rows means one empty data row; efGrid1_KeyPress relies
			// on this when it checks EFRows == 2.
			this.efGrid1.Rows.Count=2;
			this.efGrid1.AllowEditing = true;
		}
		
		private void Init_dysql_str()
		{
			EIInfo ei_f  = new EIInfo();
			// Only account sets linked to the current user id in tacaamk are listed; single quotes
			// in the id are doubled before being spliced into the SQL.
			帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"+Convert.ToString(ei_f.sys_info.userid).Replace("'", "''")+"') order by company_code";
			收付款方式 = "select distinct income_pay_fun as 付款方式代码,income_pay_fun_desc as 付款方式说明 from tacapa6";
		}
		private void Init_EFGrid1_UserData()
		{
			this.efGrid1.Cols["check_option"].UserData=1;
		}
		#endregion
		
		#region 系统窗体被操作事件

		private void FormACAAP21_EF_DO_F3(object sender, EF.EF_Args e)
		{
			this.EFMsgInfo = "";
			// Each guard below sets a message, sets ef_args.buttonStatusHold and returns before
			// any service call.
			if(this.efGrid1.EFChoiceCount == 0)
			{
				this.EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}
			// 检查是否填帐套和银行账号
            if (this.efCB_COMPANY_CODE.Text.Trim() == "")
			{
				this.EFMsgInfo = "请先选择帐套";
				this.efCB_COMPANY_CODE.Focus();
				ef_args.buttonStatusHold = true;
				return;
			}

            if (this.efCB_BACK_ACCOUNT_CODE.Text.Trim() == "")
			{
				this.EFMsgInfo = "请先选择银行帐号代码";
				this.efCB_BACK_ACCOUNT_CODE.Focus();
				ef_args.buttonStatusHold = true;
				return;
			}

			// Block 1 carries the grid. Block 2 gets six named columns and a single row 1 holding
			// the header values.
			EIInfo ei_info = new EIInfo();
			ei_info.SetBlockVal(this.efGrid1);
			ei_info.AddNewBlock();
			ei_info.SetColName(2,1,"company_code");
			ei_info.SetColName(2,2,"bank_account_code");
			ei_info.SetColName(2,3,"account_perd");
            ei_info.SetColName(2, 4, "bank_account");
            ei_info.SetColName(2, 5, "currency_kind");
            ei_info.SetColName(2, 6, "bank_name");
            ei_info.SetColVal(2, 1, "company_code", this.efCB_COMPANY_CODE.Text);
            ei_info.SetColVal(2, 1, "bank_account_code", this.efCB_BACK_ACCOUNT_CODE.Text);
            ei_info.SetColVal(2, 1, "account_perd", this.efComboBox1.Text);
            // bank_account, currency_kind and bank_name come from the controls filled by the
            // bank-account dropdown in efComboBox2_EFDropDownEvent.
            ei_info.SetColVal(2, 1, "bank_account", this.efLabelText1.EFEnterText);
            ei_info.SetColVal(2, 1, "currency_kind", this.efTextBox4.Text);
            ei_info.SetColVal(2, 1, "bank_name", this.efbank_name.EFEnterText);
			
			EIInfo back_info;
			back_info = EI.EITuxedo.CallService("acaap15_prc",ei_info);
				
			// A sqlcode of 0 counts as success; anything else shows the returned msg.
			if (back_info.sys_info.sqlcode == 0)
			{
				this.EFMsgInfo = "抛帐成功！";
				this.efTextBox2.Text = back_info.GetColVal(1,"voucher_date");
				this.efTextBox1.Text = back_info.GetColVal(1,"voucher_no");
			}
			else
			{
				this.EFMsgInfo = "抛帐失败" + back_info.sys_info.msg;
				// Returning here skips the grid reset, so the rows stay on screen.
				return ;
			}
			// Setting 1 and then 2 cuts the grid back to its header and then adds one row, which
			// drops the rows just posted.
			this.efGrid1.EFRows = 1;
			this.efGrid1.EFRows = this.efGrid1.EFRows + 1;
			return;
		}
		/// <summary>
		/// Wired to efCB_COMPANY_CODE, not efComboBox1.
		/// </summary>
		private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
		{
			Class1_sm.下拉列表(this.帐套,this.efCB_COMPANY_CODE,this.efcompany_code_cname,sender);
		}
		private void efComboBox2_EFDropDownEvent(object sender, System.EventArgs e)
		{
		    // The query is rebuilt on every drop so it follows the current company. Only accounts
		    // whose currency_kind is '11' are listed. Its five columns line up with the five
		    // controls passed next.
		    this.银行帐号 = @"select distinct a.bank_account_code as 帐号代码, a.bank_account as 银行帐号, a.bank_name as 银行名称,b.currency_cname as 币种, b.currency_kind as 币种代码 from tacaamg a , tacaam5 b where a.company_code = '"+this.efCB_COMPANY_CODE.Text.ToString().Replace("'", "''")+@"' and a.currency_kind = b.currency_kind and a.currency_kind = '11' order by a.bank_account_code ";
            Class1_sm.下拉列表(this.银行帐号, this.efCB_BACK_ACCOUNT_CODE, this.efLabelText1, this.efbank_name, this.efLT_CURRENCY_CNAME, this.efTextBox4);
		
		}
		
		#endregion
		
		#region 窗体装载时
		private void FormACAAP21_Load(object sender, System.EventArgs e)
		{
			Class1_sm.初始默认值(this.帐套,this.efCB_COMPANY_CODE,this.efcompany_code_cname,sender);
			// A single space, not an empty string, is put in the voucher number and date boxes.
			this.efTextBox1.Text = " ";
			this.efTextBox2.Text = " ";
		}
		#endregion

		private void efGrid1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
                // In add_desc, Enter moves to the next row. On the last row it appends a row
                // instead.
                if (this.efGrid1.Cols[this.efGrid1.Col].Name == "add_desc")
				{
					if(this.efGrid1.Row < this.efGrid1.EFRows - 1)
					{
						this.efGrid1.Select(this.efGrid1.Row+1,0);
						this.efGrid1.Focus();
					}
					else
					{
						this.efGrid1.EFRows = this.efGrid1.EFRows+1;
						string tmpStr = " ";
						if(this.efGrid1.EFRows == 2)
						{
							// The date parts are not zero-padded: month 3 and day 5 give the year
							// followed by "35".
							tmpStr = System.DateTime.Now.Year.ToString()+System.DateTime.Now.Month.ToString()+System.DateTime.Now.Day.ToString();
						}
						else
							tmpStr = Convert.ToString(this.efGrid1[this.efGrid1.EFRows-2,"add_desc"]);
						this.efGrid1[this.efGrid1.EFRows-1,"add_desc"] = tmpStr;
						this.efGrid1.Focus();
						this.efGrid1.Select(this.efGrid1.EFRows-1,2);
					}
				}
					
				else
				{
					// In any other column, Enter moves one column to the right.
					this.efGrid1.Select(this.efGrid1.RowSel,this.efGrid1.ColSel+1);
				}
			}
		}

		private void efComboBox1_EFDropDownEvent_1(object sender, System.EventArgs e)
		{
			// The periods list is limited to the company chosen in efCB_COMPANY_CODE.
			string efComboBox1_str = @"select account_perd as 会计期, account_perd_status as 会计期状态 from tacaam8 where company_code = '"+this.efCB_COMPANY_CODE.Text.Replace("'", "''")+@"'";
			Class1_sm.下拉列表(efComboBox1_str,this.efComboBox1);
			
		}
	}
}
