/*
 * Lets the user pick a company code and an open accounting period, run a period-end transfer
 * through the "acaap61_jz" Tuxedo service on F4, and list the resulting rows from "acaap61_inq" in
 * a read-only grid on F2 and after each successful transfer. The company query built at load is
 * stored in a field and reused by the company drop-down. The period drop-down filters by the
 * selected company, so a company must be chosen before a period.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Data;
using EI;

namespace AC
{
	public class FormACAAP61 : EF.EFForm
	{

		private System.ComponentModel.IContainer components = null;

		// 定义全局变量。

		string is_msg = " ";								// 顺序：1  定义全局变量。
		public string 帐套   = " "  ;

		private EF.EFGroupBox efGroupBox2;
		private EF.EFGroupBox efGroupBox1;
		private EF.EFComboBox efACCOUNT_PERD_Q;
		private EF.EFTextBox efCOMPANY_CODE_CNAME;
		private EF.EFLabel efLabel1;
		private EF.EFComboBox efCOMPANY_CODE_Q;
		private EF.EFLabel efLabel2;
		private EF.EFTextBox efACCOUNT_PERD_STATUS;
		private EF.EFGrid efGrid1;




		public FormACAAP61()
		{
			InitializeComponent();
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP61));
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efACCOUNT_PERD_Q = new EF.EFComboBox(this.components);
			this.efCOMPANY_CODE_CNAME = new EF.EFTextBox();
			this.efLabel1 = new EF.EFLabel();
			this.efCOMPANY_CODE_Q = new EF.EFComboBox(this.components);
			this.efLabel2 = new EF.EFLabel();
			this.efACCOUNT_PERD_STATUS = new EF.EFTextBox();
			this.efGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.efGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.efGrid1);
			this.efGroupBox2.Location = new System.Drawing.Point(30, 148);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox2.Size = new System.Drawing.Size(962, 482);
			this.efGroupBox2.TabIndex = 8;
			this.efGroupBox2.TabStop = false;
			this.efGroupBox2.Text = "查询结果";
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
			this.efGrid1.EFCols = 29;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 28;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.Location = new System.Drawing.Point(22, 32);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(918, 430);
			this.efGrid1.TabIndex = 8;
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
			this.efGroupBox1.TabIndex = 7;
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
			// FormACAAP61
			// 
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormACAAP61";
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP61_EF_DO_F4);
			this.Load += new System.EventHandler(this.FormACAAP61_Load);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP61_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.efGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox1.PerformLayout();
			this.ResumeLayout(false);

		}


		private void FormACAAP61_Load(object sender, System.EventArgs e)		// 进入窗口初始默认值。   	ENTER
		{
			efGrid1.Rows.Count = 1;
			((C1.Win.C1FlexGrid.C1FlexGridBase)this.efGrid1).AllowEditing = false;			
			EIInfo myInfo = new EIInfo();
			// The user id has its single quotes doubled before it goes into the SQL literal. The
			// company drop-down at 218 reuses this string, so it relies on Load having run first.
			帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + Convert.ToString(myInfo.sys_info.userid).Replace("'", "''") +"')" ;
			帐套 += " order by company_code";            
			Class1_sm.初始默认值( 帐套, efCOMPANY_CODE_Q, efCOMPANY_CODE_CNAME, sender );	

		}

		private void efCOMPANY_CODE_Q_EFDropDownEvent(object sender, System.EventArgs e)		// 下拉选单。 
		{
			Class1_sm.下拉列表 ( 帐套, efCOMPANY_CODE_Q, efCOMPANY_CODE_CNAME, sender );
		}



		private void efACCOUNT_PERD_Q_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Only periods with status 'O' are offered. The company text is quote-escaped the same
			// way as the user id.
			string Sql = "select ACCOUNT_PERD as 会计期别 from  tacaam8 where COMPANY_CODE  = '" + efCOMPANY_CODE_Q.Text.Trim().Replace("'", "''") + "'  and account_perd_status = 'O' order by ACCOUNT_PERD" ;
			// The hidden status box filled here is what the closed-period check in the F4 handler
			// reads.
			Class1_sm.下拉列表 ( Sql, efACCOUNT_PERD_Q, efACCOUNT_PERD_STATUS );	// 第二个参数为下拉列表，第三个为显示对应的名称。
		}

	
		private void FormACAAP61_EF_DO_F2(object sender, EF.EF_Args e)				// 查询条件。        F2  
		{
			 query_voucher();
		}

		private void FormACAAP61_EF_DO_F4(object sender, EF.EF_Args e)				// 结转。      	     F4  
		{
			// The checks run in a fixed order: company, then period, then closed status. Each
			// failure sets a message, focuses the field, holds the button state and returns before
			// any service call.
			if ( efCOMPANY_CODE_Q.Text.Trim() == "" )
			{
				this.EFMsgInfo = "请先选择帐套";
				efCOMPANY_CODE_Q.Focus();
				ef_args.buttonStatusHold = true;
				return;
			}
			if ( efACCOUNT_PERD_Q.Text.Trim() == "" )
			{
				this.EFMsgInfo = "请先选择会计期";
				efACCOUNT_PERD_Q.Focus();
				ef_args.buttonStatusHold = true;
				return;
			}

			if ( efACCOUNT_PERD_STATUS.Text.Trim() == "C" )
			{
				this.EFMsgInfo = "此会计期已经关闭，不能结转";
				efACCOUNT_PERD_STATUS.Focus();
				ef_args.buttonStatusHold = true;
				return;
			}


			// Both values go into row 1, under columns named 1 and 2.
			EIInfo Info1 = new EIInfo();
			Info1.SetColName(1,"company_code");
			Info1.SetColName(2,"account_perd");
			Info1.SetColVal(1,"company_code",efCOMPANY_CODE_Q.Text.Trim());
			Info1.SetColVal(1,"account_perd",efACCOUNT_PERD_Q.Text.Trim());
			EIInfo Info = EITuxedo.CallService("acaap61_jz",Info1);
			int i = Info.sys_info.flag;
			// A flag of 0 means success. Any other value shows the service's message and skips the
			// grid refresh.
			if ( i == 0 )
				this.EFMsgInfo = "结转成功！";
			else 
			{
				this.EFMsgInfo = Info.sys_info.msg;
				ef_args.buttonStatusHold = true;
				return;
			}
			// query_voucher overwrites EFMsgInfo with its own result text, so the success message
			// is set again afterwards.
			query_voucher();
			((C1.Win.C1FlexGrid.C1FlexGridBase)this.efGrid1).AllowEditing = false;
			ef_args.buttonStatusHold = false;
			this.EFMsgInfo = "结转成功！";
		}

		private void query_voucher() 
		{
			// Commits any pending cell edit so it is not lost when the grid is refilled.
			if ( efGrid1.Editor != null )
				efGrid1.FinishEditing(true);
			is_msg = "";

			EIInfo Info = new EIInfo();
			Info.SetColName(1,"account_perd");
			Info.SetColVal(1,"account_perd",efACCOUNT_PERD_Q.Text.Trim());
			Info.SetColName(2,"company_code");
			Info.SetColVal(1,"company_code",efCOMPANY_CODE_Q.Text.Trim());
			EIInfo Info1 = EITuxedo.CallService("acaap61_inq",Info);
			

			// 是否正确
			if ( Info1.sys_info.flag == 0 )
			{
				// 是否有行
				if ( Info1.blk_info[0].Row == 0 )
				{
					this.EFMsgInfo = "没有查询到此会计期的制造费用结转凭证！";
				}
				else
				{
					Info1.GetBlockVal(efGrid1);
					this.EFMsgInfo = "查询成功,总行数为" + Info1.blk_info[0].Row + "！";
					((C1.Win.C1FlexGrid.C1FlexGridBase)this.efGrid1).AllowEditing = false;					
				}
			} 
			else
			{
				this.EFMsgInfo = Info1.sys_info.msg;
			}
		
		}
	}
}
