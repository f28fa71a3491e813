/*
 * Lists accounting vouchers for one company and accounting period, and lets the user approve (F3)
 * or roll back approval (F4) the ticked ones through remote services. QueryForm packs the criteria
 * into one EIInfo row, calls "acaa01_au_inq" and fills efGrid1; double-clicking a row loads its
 * detail lines into efGrid2. The F3/F4 pre-handlers lock the criteria controls. The do-handlers
 * send ticked rows in batches of 100 and then re-query, which unlocks the criteria again.
 * QueryForm reports through is_msg, which callers copy or append to EFMsgInfo after it returns.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EF;
using EI;
using AC;

namespace AC
{
	/// <summary>
	/// FormACAAP05 的摘要说明。
	/// </summary>
	public class FormACAAP05 : EFForm
	{
		/// <summary>
		/// Written only by QueryForm; the F2, F3, F4 and cancel handlers read it right after
		/// calling QueryForm.
		/// </summary>
		string is_msg;              // 消息输出
        /// <summary>
        /// Company lookup SQL, built once in the constructor and used by Load and the company
        /// dropdown.
        /// </summary>
        public string 帐套;
        /// <summary>
        /// Rebuilt on every voucher-type dropdown, because it depends on the company selected at
        /// that moment.
        /// </summary>
        public string 凭证类别;
        public string 凭证状态;
		/// <summary>
		/// Maps debit/credit codes "1" and "2" to display text for efGrid2's debit_credit column;
		/// filled in Load.
		/// </summary>
		private Hashtable ht_code;

		private EF.EFGroupBox efGroupBox1;
		private EF.EFLabelText efLT_VOUCHER_NO_FROM;
		private EF.EFComboBox efCB_COMPANY_CODE;
		private EF.EFLabel efLabel2;
		private EF.EFLabelText efLT_VOUCHER_NO_TO;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFGrid efGrid1;
		private EF.EFGrid efGrid2;
		private EF.EFComboBox efCB_VOUCHER_TYPE_CODE;
		private EF.EFLabel efLabel3;
		private EF.EFComboBox efCB_VCHR_STATUS;
		private EF.EFLabel efLabel4;
		private EF.EFTextBox efCOMPANY_CNAME;
		private EF.EFLabel efLabel7;
		private EF.EFLabel efLabel6;
		private EF.EFNumericUpDown efNUD_ACCOUNT_YEAR;
		private EF.EFComboBox efCB_ACCOUNT_MON_FROM;
		private EF.EFLabel efLabel8;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormACAAP05()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Must run before Load, which passes 帐套 to Class1_sm.初始默认值.
			Init_dysql_str();
			// A count of 1 keeps only row 0. Data rows start at 1, and the handlers treat a count
			// of 1 as "nothing queried".
			this.efGrid1.Rows.Count = 1;
			this.efGrid2.Rows.Count = 1;
			this.efGrid1.AllowEditing = false;
			this.efGrid2.AllowEditing = false;
		}

        private void Init_dysql_str()      // 根据环境初始化动态SQL串
        {
			EIInfo pub_info = new EIInfo();
			// Single quotes in the user id are doubled, so the id stays inside its SQL literal.
			帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"+("" + pub_info.sys_info.userid).Replace("'", "''")+"') order by company_code";
		}

		private void FormACAAM05_EF_PRE_DO_F3(object sender, EF.EF_Args e)
        /* 功能:复核前教验
         */
		{
			// Only row 0 is present, so there is nothing to approve and the criteria stay
			// unlocked.
			if(this.efGrid1.Rows.Count == 1)
			{
				EFMsgInfo = "请先查询凭证记录,然后进行审核!";
				return;	
			}

			// Criteria stay locked while approving, until QueryForm re-enables them.
			this.efCB_COMPANY_CODE.Enabled = false;
			this.efCB_VOUCHER_TYPE_CODE.Enabled = false;
			this.efLT_VOUCHER_NO_FROM.Enabled = false;
			this.efLT_VOUCHER_NO_TO.Enabled = false;
			this.efCB_VCHR_STATUS.Enabled = false;
			this.efGrid1.AllowEditing = true;
		}

		private void FormACAAM05_EF_PRE_DO_F4(object sender, EF.EF_Args e)
        /* 功能:回退前教验
         */
		{
			if(this.efGrid1.Rows.Count == 1)
			{
				EFMsgInfo = "请先查询凭证记录,然后进行审核!";
				return;	
			}

			this.efCB_COMPANY_CODE.Enabled = false;
			this.efCB_VOUCHER_TYPE_CODE.Enabled = false;
			this.efLT_VOUCHER_NO_FROM.Enabled = false;
			this.efLT_VOUCHER_NO_TO.Enabled = false;
			this.efCB_VCHR_STATUS.Enabled = false;
			this.efGrid1.AllowEditing = true;
		}

		private void FormACAAM05_EF_DO_F2(object sender, EF.EF_Args e)
        /* 功能:查询凭证记录
         */
		{
			QueryForm();
			EFMsgInfo = is_msg;
		}

		private void FormACAAM05_EF_DO_F3(object sender, EF.EF_Args e)
        /* 功能:凭证审核
         */
		{
			EFMsgInfo = "";
			// i_row is the next row index in the outgoing block; i_cont counts the rows in that
			// block.
			int i_row = 1, i = 0, i_cont = 0;
			bool b_stop = false;
			EIInfo pub_info, inq_info = null;

			if(efGrid1.EFChoiceCount == 0)
			{
				EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}

			pub_info = new EIInfo();
			i_row = 1;
			i_cont = 0;
			// Column positions 1–4 of block 1 must match the names used by SetColVal below; each
			// new batch block repeats them.
			pub_info.SetColName(1,1,"company_code");
			pub_info.SetColName(1,2,"account_perd");
			pub_info.SetColName(1,3,"voucher_no");
			pub_info.SetColName(1,4,"vchr_status");
			for(i=1;i<this.efGrid1.Rows.Count ;i++)
			{
				// The check column is compared as text, so only a cell whose value prints as
				// "True" is sent.
				if(efGrid1[i,"check_option"].ToString() == "True")
				{
					pub_info.SetColVal(1,i_row,"company_code",this.efGrid1.GetData(i,"company_code").ToString());
					pub_info.SetColVal(1,i_row,"account_perd",this.efGrid1.GetData(i,"account_perd").ToString());
					pub_info.SetColVal(1,i_row,"voucher_no",this.efGrid1.GetData(i,"voucher_no").ToString());
					pub_info.SetColVal(1,i_row,"vchr_status",this.efGrid1.GetData(i,"vchr_status").ToString());
					i_row++;
					i_cont++;
				}
				// Example: 250 ticked rows go out as batches of 100 and 100 while looping, then 50
				// in the final send. After a batch, i_row is 101; minus 100 gives 1, the first row
				// of the fresh block.
				if(i_cont == 100)
				{
					// A zero flag is success for a full batch: a fresh block is started and
					// sending goes on. A nonzero flag stops the loop, and the final send below
					// is skipped.
					inq_info = EITuxedo.CallService("acaa01_au_upd",pub_info);
					if(inq_info.sys_info.flag==0)
					{
						pub_info = new EIInfo();
						pub_info.SetColName(1,1,"company_code");
						pub_info.SetColName(1,2,"account_perd");
						pub_info.SetColName(1,3,"voucher_no");
						pub_info.SetColName(1,4,"vchr_status");
						i_cont = 0;
						i_row = i_row - 100;
					}
					else
					{
						b_stop = true;
						break;
					}
				}
			}

			// Sends the rows left over after the last full batch. The success message is set only
			// when sqlcode is 0.
			if(!b_stop)
			{
				inq_info = EITuxedo.CallService("acaa01_au_upd",pub_info);
				if(inq_info.sys_info.sqlcode == 0)
				{
					EFMsgInfo = "审核成功！";
					ef_args.buttonStatusHold = false;
				}
			}

			// inq_info is the reply to the last call made, either the batch that stopped the loop
			// or the final send.
			if(inq_info.sys_info.sqlcode != 0)
			{
				EFMsgInfo = "审核失败！" + inq_info.sys_info.msg;
				ef_args.buttonStatusHold = true;
				return;
			}

		
			// Clears the detail grid, since its voucher may have changed status. The re-query then
			// reloads efGrid1 and unlocks the criteria.
			this.efGrid2.Rows.Count = 1;
			QueryForm();
			// Appends the query result, for example "审核成功！ 重新查询成功,总行数为N！".
			EFMsgInfo = EFMsgInfo + " 重新" + is_msg;
		}

		/// <summary>
		/// Same batching as F3, but sends to "acaa01_au_c_upd".
		/// </summary>
		private void FormACAAM05_EF_DO_F4(object sender, EF.EF_Args e)
        /* 功能:审核回退
         */
		{
			EFMsgInfo = "";
			int i_row = 1, i = 0, i_cont = 0;
			bool b_stop = false;
			EIInfo pub_info, inq_info = null;

			if(efGrid1.EFChoiceCount == 0)
			{
				EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}

			pub_info = new EIInfo();
			i_row = 1;
			i_cont = 0;
			pub_info.SetColName(1,1,"company_code");
			pub_info.SetColName(1,2,"account_perd");
			pub_info.SetColName(1,3,"voucher_no");
			pub_info.SetColName(1,4,"vchr_status");
			for(i=1;i<this.efGrid1.Rows.Count ;i++)
			{
				if(efGrid1[i,"check_option"].ToString() == "True")
				{
					pub_info.SetColVal(1,i_row,"company_code",this.efGrid1.GetData(i,"company_code").ToString());
					pub_info.SetColVal(1,i_row,"account_perd",this.efGrid1.GetData(i,"account_perd").ToString());
					pub_info.SetColVal(1,i_row,"voucher_no",this.efGrid1.GetData(i,"voucher_no").ToString());
					pub_info.SetColVal(1,i_row,"vchr_status",this.efGrid1.GetData(i,"vchr_status").ToString());
					i_row++;
					i_cont++;
				}
				if(i_cont == 100)
				{
					inq_info = EITuxedo.CallService("acaa01_au_c_upd",pub_info);
					if(inq_info.sys_info.flag==0)
					{
						pub_info = new EIInfo();
						pub_info.SetColName(1,1,"company_code");
						pub_info.SetColName(1,2,"account_perd");
						pub_info.SetColName(1,3,"voucher_no");
						pub_info.SetColName(1,4,"vchr_status");
						i_cont = 0;
						i_row = i_row - 100;
					}
					else
					{
						b_stop = true;
						break;
					}
				}
			}

			if(!b_stop)
			{
				inq_info = EITuxedo.CallService("acaa01_au_c_upd",pub_info);
				if(inq_info.sys_info.sqlcode == 0)
				{
					EFMsgInfo = "审核回退成功！";
					ef_args.buttonStatusHold = false;
				}
			}

			if(inq_info.sys_info.sqlcode != 0)
			{
				// The failure text carries the numeric sqlcode rather than the service message.
				EFMsgInfo = "审核回退失败！" + inq_info.sys_info.sqlcode;
				ef_args.buttonStatusHold = true;
				return;
			}

			this.efGrid2.Rows.Count = 1;
			QueryForm();
			// Replaces the message instead of appending, unlike F3.
			EFMsgInfo = "审核回退成功！ 重新" + is_msg;
		}

		private void FormACAAM05_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
        /* 功能:取消复核功能
         */
		{
			// Commits any open cell edit before QueryForm clears and reloads the grid.
			if(this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);
			ef_args.buttonStatusHold = false;
			QueryForm();
			EFMsgInfo = "重新" + is_msg;
		}

		private void FormACAAM05_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
        /* 功能:取消回退功能
         */
		{
			if(this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);
			QueryForm();
			EFMsgInfo = "重新" + is_msg;
			ef_args.buttonStatusHold = false;
		}

		/// <summary>
		/// Returns 0 when rows come back. It returns -1 on a year outside 1900–9999, a nonzero
		/// sqlcode or an empty result. On the year check the text goes to EFMsgInfo and is_msg
		/// stays empty.
		/// </summary>
		private int QueryForm()
        /* 功能:准备查询sql
         */
        {
			this.efCB_COMPANY_CODE.Enabled = true;
			this.efCB_VOUCHER_TYPE_CODE.Enabled = true;
			this.efLT_VOUCHER_NO_FROM.Enabled = true;
			this.efLT_VOUCHER_NO_TO.Enabled = true;
			this.efCB_VCHR_STATUS.Enabled = true;
			string s_account_perd = "";
			string i_check;
			// The grid is left editable, but efGrid1_BeforeEdit still limits edits to
			// check_option.
			this.efGrid1.AllowEditing = true;
			if(this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);
			// Drops the previous result rows before the service fills the grid again.
			this.efGrid1.Rows.Count = 1;
			is_msg = "";
			EIInfo pub_info = new EIInfo();
			EIInfo inq_info;

			pub_info.SetColName(1,1,"company_code");
			pub_info.SetColVal(1,1,"company_code",this.efCB_COMPANY_CODE.Text);

			i_check = this.efNUD_ACCOUNT_YEAR.Value.ToString();
			// Range matches the designer Minimum/Maximum on efNUD_ACCOUNT_YEAR.
			if(i_check == "" || ( int.Parse(i_check) < 1900 || int.Parse(i_check) > 9999 ))
            {
				EFMsgInfo = "查询前请输入正确的会计范围！";
			    return -1;
            }
			// Year followed by the two-digit month text, for example 2024 and "03" give "202403".
			s_account_perd = this.efNUD_ACCOUNT_YEAR.Value.ToString() + this.efCB_ACCOUNT_MON_FROM.Text;

			pub_info.SetColName(1,2,"account_perd");
			// All six criteria go into row 1 of block 1, each under its own column position.
			pub_info.SetColVal(1,1,"account_perd", s_account_perd);

			pub_info.SetColName(1,3,"voucher_type_code");
			pub_info.SetColVal(1,1,"voucher_type_code", this.efCB_VOUCHER_TYPE_CODE.Text);

			pub_info.SetColName(1,4,"voucher_no_from");
			pub_info.SetColVal(1,1,"voucher_no_from", this.efLT_VOUCHER_NO_FROM.EFEnterText);

			pub_info.SetColName(1,5,"voucher_no_to");
			pub_info.SetColVal(1,1,"voucher_no_to", this.efLT_VOUCHER_NO_TO.EFEnterText);

			pub_info.SetColName(1,6,"vchr_status");
			pub_info.SetColVal(1,1,"vchr_status",this.efCB_VCHR_STATUS.Text);

			inq_info = EITuxedo.CallService("acaa01_au_inq",pub_info);
			// The grid is filled before sqlcode is checked, so a failed call can still leave rows
			// from the reply.
			inq_info.GetBlockVal(this.efGrid1);

			if(inq_info.sys_info.sqlcode != 0)
			{
				is_msg = inq_info.sys_info.msg;
				is_msg = "查询失败!" + inq_info.sys_info.msg;
				return -1;
			}

			// Row of the first block is the number of voucher rows returned.
			if(inq_info.blk_info[0].Row == 0)
			{
				is_msg = "查询成功,没有查询到记录！";
			    return -1;
			}

			is_msg = "查询成功,总行数为" + inq_info.blk_info[0].Row +"！";
			return 0;
		}
        
        private void efCB_COMPANY_CODE_EFDropDownEvent(object sender, System.EventArgs e)
        /* 功能:选择单位代码后的处理
        */
        {
            // Passes the name textbox as well, so the company name can be shown next to the chosen
            // code.
            Class1_sm.下拉列表(帐套, efCB_COMPANY_CODE, efCOMPANY_CNAME, sender);
        }

        private void efCB_VOUCHER_TYPE_CODE_EFDropDownEvent(object sender, System.EventArgs e)
        /* 功能:凭证类别下拉处理
        */
        {
            // Uses the company code as currently shown; quotes are doubled as in Init_dysql_str.
            凭证类别 = "select distinct voucher_type_code as 凭证类型代码, voucher_type_desc as 凭证类型说明 from tacaam9 where company_code = '" + ("" + this.efCB_COMPANY_CODE.Text).Replace("'", "''") + "' order by voucher_type_code";
            Class1_sm.下拉列表(凭证类别, efCB_VOUCHER_TYPE_CODE);
        }

        private void efCB_VCHR_STATUS_EFDropDownEvent(object sender, System.EventArgs e)
        /* 功能:凭证状态下拉处理
        */
        {
            凭证状态 = "select distinct vchr_status as 凭证状态, vchr_status_desc as 凭证状态说明 from tacaaml order by vchr_status";
            Class1_sm.下拉列表(凭证状态, efCB_VCHR_STATUS);
        }

        private void FormACAAP05_Load(object sender, System.EventArgs e)
        /* 功能:初始化环境
        */
        {
            //初始机构

            Class1_sm.初始默认值(帐套, efCB_COMPANY_CODE, efCOMPANY_CNAME, sender);

            //初始凭证状态
            string s_code = "select distinct vchr_status as 凭证状态,vchr_status_desc as 凭证状态说明  from tacaaml ";
            // Gives the status lookup SQL and efGrid1's vchr_status column to
            // Class1_sm.acdynsql_Hashtable.
            Class1_sm.acdynsql_Hashtable(s_code, efGrid1,"vchr_status");

            // Defaults to today's period; SelectedIndex is month minus one, so January selects
            // "01".
            this.efNUD_ACCOUNT_YEAR.Value = DateTime.Today.Year;
            this.efCB_ACCOUNT_MON_FROM.SelectedIndex = DateTime.Today.Month - 1;

            ht_code = new Hashtable();
            ht_code.Add("1", "借");
            ht_code.Add("2", "贷");

            // 借贷
            efGrid2.Cols["debit_credit"].DataMap = ht_code;
        }

        private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        /* 功能:改变当前选择记录字段前的处理
         */
        {
            // Only the tick column may be edited; every other column cancels the edit.
            if (this.efGrid1.Cols[e.Col].Name == "check_option")
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

		private void efGrid1_DoubleClick(object sender, System.EventArgs e)
        /* 功能:数据总览查询对应的详细记录
         */
		{
			int current_row = 0;
			// RowSel is the selected row, used as the row that was double-clicked.
			current_row = efGrid1.RowSel;

			// Display text is trimmed, while the company code comes from the combo box rather than
			// from the row.
			string s_voucher_no = efGrid1.GetDataDisplay(current_row,"voucher_no").Trim();
			string sv_voucher_date = efGrid1.GetDataDisplay(current_row,"voucher_date").Trim();
			string sv_account_perd = efGrid1.GetDataDisplay(current_row,"account_perd").Trim();

			EIInfo pub_info = new EIInfo();

			pub_info.SetColName(1,1,"company_code");
			pub_info.SetColVal(1,1,"company_code",this.efCB_COMPANY_CODE.Text);

			// Column positions are fixed by the index argument, so names end up in the order
			// company_code, voucher_date, voucher_no, account_perd whatever the call order.
			pub_info.SetColName(1,4,"account_perd");
			pub_info.SetColVal(1,1,"account_perd",sv_account_perd);

			pub_info.SetColName(1,2,"voucher_date");
			pub_info.SetColVal(1,1,"voucher_date",sv_voucher_date);

			pub_info.SetColName(1,3,"voucher_no");
			pub_info.SetColVal(1,1,"voucher_no",s_voucher_no);

			// The reply replaces efGrid2's rows with the detail lines of this voucher.
			EIInfo inq_info = EITuxedo.CallService("acaa02_au_d_inq",pub_info);
			inq_info.GetBlockVal(this.efGrid2);
			ef_args.buttonStatusHold = false;
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, not from a finalizer.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP05));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efLabel7 = new EF.EFLabel();
            this.efLabel6 = new EF.EFLabel();
            this.efNUD_ACCOUNT_YEAR = new EF.EFNumericUpDown(this.components);
            this.efCB_ACCOUNT_MON_FROM = new EF.EFComboBox(this.components);
            this.efLabel8 = new EF.EFLabel();
            this.efCOMPANY_CNAME = new EF.EFTextBox();
            this.efCB_VCHR_STATUS = new EF.EFComboBox(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.efCB_VOUCHER_TYPE_CODE = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efLT_VOUCHER_NO_FROM = new EF.EFLabelText();
            this.efCB_COMPANY_CODE = new EF.EFComboBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.efLT_VOUCHER_NO_TO = new EF.EFLabelText();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGrid2 = new EF.EFGrid(this.components);
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efNUD_ACCOUNT_YEAR)).BeginInit();
            this.efGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efLabel7);
            this.efGroupBox1.Controls.Add(this.efLabel6);
            this.efGroupBox1.Controls.Add(this.efNUD_ACCOUNT_YEAR);
            this.efGroupBox1.Controls.Add(this.efCB_ACCOUNT_MON_FROM);
            this.efGroupBox1.Controls.Add(this.efLabel8);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CNAME);
            this.efGroupBox1.Controls.Add(this.efCB_VCHR_STATUS);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efCB_VOUCHER_TYPE_CODE);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efLT_VOUCHER_NO_FROM);
            this.efGroupBox1.Controls.Add(this.efCB_COMPANY_CODE);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efLT_VOUCHER_NO_TO);
            this.efGroupBox1.Location = new System.Drawing.Point(12, 55);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(951, 104);
            this.efGroupBox1.TabIndex = 4;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efLabel7
            // 
            this.efLabel7.BackColor = System.Drawing.Color.Transparent;
            this.efLabel7.Location = new System.Drawing.Point(586, 30);
            this.efLabel7.Name = "efLabel7";
            this.efLabel7.Size = new System.Drawing.Size(36, 23);
            this.efLabel7.TabIndex = 39;
            this.efLabel7.Text = "月";
            // 
            // efLabel6
            // 
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(513, 30);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(23, 23);
            this.efLabel6.TabIndex = 38;
            this.efLabel6.Text = "年";
            // 
            // efNUD_ACCOUNT_YEAR
            // 
            this.efNUD_ACCOUNT_YEAR.Location = new System.Drawing.Point(450, 26);
            this.efNUD_ACCOUNT_YEAR.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.efNUD_ACCOUNT_YEAR.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.efNUD_ACCOUNT_YEAR.Name = "efNUD_ACCOUNT_YEAR";
            this.efNUD_ACCOUNT_YEAR.Size = new System.Drawing.Size(60, 21);
            this.efNUD_ACCOUNT_YEAR.TabIndex = 35;
            this.efNUD_ACCOUNT_YEAR.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            // 
            // efCB_ACCOUNT_MON_FROM
            // 
            this.efCB_ACCOUNT_MON_FROM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.efCB_ACCOUNT_MON_FROM.Location = new System.Drawing.Point(538, 26);
            this.efCB_ACCOUNT_MON_FROM.Name = "efCB_ACCOUNT_MON_FROM";
            this.efCB_ACCOUNT_MON_FROM.Size = new System.Drawing.Size(47, 20);
            this.efCB_ACCOUNT_MON_FROM.TabIndex = 36;
            // 
            // efLabel8
            // 
            this.efLabel8.BackColor = System.Drawing.Color.Transparent;
            this.efLabel8.Location = new System.Drawing.Point(394, 30);
            this.efLabel8.Name = "efLabel8";
            this.efLabel8.Size = new System.Drawing.Size(54, 23);
            this.efLabel8.TabIndex = 37;
            this.efLabel8.Text = "会计期";
            // 
            // efCOMPANY_CNAME
            // 
            this.efCOMPANY_CNAME.EFEname = null;
            this.efCOMPANY_CNAME.EFLeaveExpression = ".*";
            this.efCOMPANY_CNAME.EFLen = 32767;
            this.efCOMPANY_CNAME.Location = new System.Drawing.Point(163, 26);
            this.efCOMPANY_CNAME.Name = "efCOMPANY_CNAME";
            this.efCOMPANY_CNAME.Size = new System.Drawing.Size(204, 21);
            this.efCOMPANY_CNAME.TabIndex = 13;
            // 
            // efCB_VCHR_STATUS
            // 
            this.efCB_VCHR_STATUS.EFCname = "";
            this.efCB_VCHR_STATUS.EFDropDown = true;
            this.efCB_VCHR_STATUS.FormattingEnabled = true;
            this.efCB_VCHR_STATUS.Location = new System.Drawing.Point(765, 25);
            this.efCB_VCHR_STATUS.Name = "efCB_VCHR_STATUS";
            this.efCB_VCHR_STATUS.Size = new System.Drawing.Size(121, 20);
            this.efCB_VCHR_STATUS.TabIndex = 11;
            this.efCB_VCHR_STATUS.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_VCHR_STATUS_EFDropDownEvent);
            // 
            // efLabel4
            // 
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(706, 29);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(53, 12);
            this.efLabel4.TabIndex = 10;
            this.efLabel4.Text = "凭证状态";
            // 
            // efCB_VOUCHER_TYPE_CODE
            // 
            this.efCB_VOUCHER_TYPE_CODE.EFCname = "";
            this.efCB_VOUCHER_TYPE_CODE.EFDropDown = true;
            this.efCB_VOUCHER_TYPE_CODE.FormattingEnabled = true;
            this.efCB_VOUCHER_TYPE_CODE.Location = new System.Drawing.Point(69, 66);
            this.efCB_VOUCHER_TYPE_CODE.Name = "efCB_VOUCHER_TYPE_CODE";
            this.efCB_VOUCHER_TYPE_CODE.Size = new System.Drawing.Size(88, 20);
            this.efCB_VOUCHER_TYPE_CODE.TabIndex = 7;
            this.efCB_VOUCHER_TYPE_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_VOUCHER_TYPE_CODE_EFDropDownEvent);
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(10, 69);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(53, 12);
            this.efLabel3.TabIndex = 6;
            this.efLabel3.Text = "凭证类别";
            // 
            // efLT_VOUCHER_NO_FROM
            // 
            this.efLT_VOUCHER_NO_FROM.BackColor = System.Drawing.Color.Transparent;
            this.efLT_VOUCHER_NO_FROM.EFArrange = EF.ArrangeMode.Vertical;
            this.efLT_VOUCHER_NO_FROM.EFCname = "凭证号范围";
            this.efLT_VOUCHER_NO_FROM.EFEname = "voucher_no_from";
            this.efLT_VOUCHER_NO_FROM.EFEnterText = "";
            this.efLT_VOUCHER_NO_FROM.EFLeaveExpression = ".*";
            this.efLT_VOUCHER_NO_FROM.EFLen = 9;
            this.efLT_VOUCHER_NO_FROM.EFType = EF.ValueType.StringType;
            this.efLT_VOUCHER_NO_FROM.EFUpperCase = true;
            this.efLT_VOUCHER_NO_FROM.Location = new System.Drawing.Point(380, 66);
            this.efLT_VOUCHER_NO_FROM.Name = "efLT_VOUCHER_NO_FROM";
            this.efLT_VOUCHER_NO_FROM.Size = new System.Drawing.Size(168, 21);
            this.efLT_VOUCHER_NO_FROM.TabIndex = 2;
            // 
            // efCB_COMPANY_CODE
            // 
            this.efCB_COMPANY_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_COMPANY_CODE.EFCname = "";
            this.efCB_COMPANY_CODE.EFDropDown = true;
            this.efCB_COMPANY_CODE.Items.AddRange(new object[] {
            "MG"});
            this.efCB_COMPANY_CODE.Location = new System.Drawing.Point(69, 26);
            this.efCB_COMPANY_CODE.Name = "efCB_COMPANY_CODE";
            this.efCB_COMPANY_CODE.Size = new System.Drawing.Size(88, 20);
            this.efCB_COMPANY_CODE.TabIndex = 0;
            this.efCB_COMPANY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_COMPANY_CODE_EFDropDownEvent);
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(10, 30);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(53, 16);
            this.efLabel2.TabIndex = 2;
            this.efLabel2.Text = "帐  套";
            // 
            // efLT_VOUCHER_NO_TO
            // 
            this.efLT_VOUCHER_NO_TO.BackColor = System.Drawing.Color.Transparent;
            this.efLT_VOUCHER_NO_TO.EFArrange = EF.ArrangeMode.Vertical;
            this.efLT_VOUCHER_NO_TO.EFCname = "到";
            this.efLT_VOUCHER_NO_TO.EFEname = "voucher_no_to";
            this.efLT_VOUCHER_NO_TO.EFEnterText = "";
            this.efLT_VOUCHER_NO_TO.EFLeaveExpression = ".*";
            this.efLT_VOUCHER_NO_TO.EFLen = 9;
            this.efLT_VOUCHER_NO_TO.EFType = EF.ValueType.StringType;
            this.efLT_VOUCHER_NO_TO.EFUpperCase = true;
            this.efLT_VOUCHER_NO_TO.Location = new System.Drawing.Point(561, 66);
            this.efLT_VOUCHER_NO_TO.Name = "efLT_VOUCHER_NO_TO";
            this.efLT_VOUCHER_NO_TO.Size = new System.Drawing.Size(132, 21);
            this.efLT_VOUCHER_NO_TO.TabIndex = 3;
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.Controls.Add(this.efGrid2);
            this.efGroupBox2.Location = new System.Drawing.Point(12, 170);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(951, 454);
            this.efGroupBox2.TabIndex = 7;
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
            this.efGrid1.EFAllowMenuNew = false;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = ((short)(10));
            this.efGrid1.EFRows = ((short)(2));
            this.efGrid1.EFUserCols = ((short)(9));
            this.efGrid1.EFUserRows = ((short)(1));
            this.efGrid1.Location = new System.Drawing.Point(18, 25);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(908, 194);
            this.efGrid1.TabIndex = 8;
            this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
            this.efGrid1.DoubleClick += new System.EventHandler(this.efGrid1_DoubleClick);
            // 
            // efGrid2
            // 
            this.efGrid2.ColumnInfo = resources.GetString("efGrid2.ColumnInfo");
            this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid2.EFAllowMenu = true;
            this.efGrid2.EFAllowMenuChoice = true;
            this.efGrid2.EFAllowMenuChoiceAll = true;
            this.efGrid2.EFAllowMenuNew = false;
            this.efGrid2.EFAllowMenuSaveAs = true;
            this.efGrid2.EFChoiceCount = 0;
            this.efGrid2.EFCols = ((short)(15));
            this.efGrid2.EFRows = ((short)(2));
            this.efGrid2.EFUserCols = ((short)(14));
            this.efGrid2.EFUserRows = ((short)(1));
            this.efGrid2.Location = new System.Drawing.Point(18, 234);
            this.efGrid2.Name = "efGrid2";
            this.efGrid2.Rows.Count = 2;
            this.efGrid2.Rows.DefaultSize = 18;
            this.efGrid2.ShowCursor = true;
            this.efGrid2.Size = new System.Drawing.Size(908, 205);
            this.efGrid2.TabIndex = 8;
            // 
            // FormACAAP05
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAP05";
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_DO_F3);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_CANCEL_DO_F3);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAP05_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_CANCEL_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efNUD_ACCOUNT_YEAR)).EndInit();
            this.efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
