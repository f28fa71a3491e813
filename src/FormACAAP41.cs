/*
 * A screen for choosing a 帐套 and an accounting period, then calling three remote services on them:
 * acaap41_inq on F2, acaap41_jz on F4 and acaap41_reset on F5. Load builds a SQL query for the
 * company codes the current user may access and keeps it in the 帐套 field, which the company
 * dropdown reuses. The period dropdown passes a hidden status box to Class1_sm.下拉列表, and F4
 * refuses to run when that box reads "C". query_voucher fills efGrid1 and leaves its outcome in
 * is_msg, which the key handlers copy to the status bar.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;
using System.Text.RegularExpressions;
 
///EF_AC_ACAA_P41
namespace AC
{
	public class FormACAAP41 : EF.EFForm
	{
        private EF.EFGroupBox efGroupBox1;
        private EF.EFTextBox efCOMPANY_CODE_CNAME;
        private EF.EFLabel efLabel1;
        private EF.EFComboBox efCOMPANY_CODE_Q;
        private EF.EFLabel efLabel2;
        private EF.EFGroupBox efGroupBox2;
        private EF.EFGrid efGrid1;
        private EF.EFComboBox efACCOUNT_PERD_Q;
        private EF.EFTextBox efACCOUNT_PERD_STATUS;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP41));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efACCOUNT_PERD_Q = new EF.EFComboBox(this.components);
            this.efCOMPANY_CODE_CNAME = new EF.EFTextBox();
            this.efLabel1 = new EF.EFLabel();
            this.efCOMPANY_CODE_Q = new EF.EFComboBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.efACCOUNT_PERD_STATUS = new EF.EFTextBox();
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
            this.efGroupBox1.Controls.Add(this.efACCOUNT_PERD_Q);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CODE_CNAME);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CODE_Q);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efACCOUNT_PERD_STATUS);
            this.efGroupBox1.Location = new System.Drawing.Point(21, 54);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(962, 63);
            this.efGroupBox1.TabIndex = 5;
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
            this.efCOMPANY_CODE_Q.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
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
            this.efACCOUNT_PERD_STATUS.Location = new System.Drawing.Point(525, 26);
            this.efACCOUNT_PERD_STATUS.Name = "efACCOUNT_PERD_STATUS";
            this.efACCOUNT_PERD_STATUS.ReadOnly = true;
            this.efACCOUNT_PERD_STATUS.Size = new System.Drawing.Size(32, 21);
            this.efACCOUNT_PERD_STATUS.TabIndex = 9;
            this.efACCOUNT_PERD_STATUS.Visible = false;
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.Location = new System.Drawing.Point(21, 136);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(962, 482);
            this.efGroupBox2.TabIndex = 6;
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
            this.efGrid1.Location = new System.Drawing.Point(24, 32);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(918, 430);
            this.efGrid1.TabIndex = 7;
            // 
            // FormACAAP41
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAP41";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP41_EF_DO_F5);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP41_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAP41_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP41_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            this.efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
		/// <summary>
		/// Holds the last service or query message; F2, F4 and F5 copy it to the status bar.
		/// </summary>
		private string is_msg=" ";  //执行后的SQL消息
		/// <summary>
		/// Flag from the last F4 service reply; zero is taken as success.
		/// </summary>
		private int info_flag;
		/// <summary>
		/// Holds the company-list SQL built in Load, so the dropdown handler can rerun the same
		/// query.
		/// </summary>
		public string 帐套 = " ";
		
		public FormACAAP41()
		{
			InitializeComponent();
		}
		private void FormACAAP41_Load(object sender, System.EventArgs e)
		{
			// Cuts the grid down to a single row, dropping the designer's second row before any
			// query runs.
			efGrid1.Rows.Count = 1;
			efGrid1.AllowEditing=false;
      
			//帐套
			EI.EIInfo ei_info_init = new EI.EIInfo();
			// Concatenating with "" turns a null user id into an empty string, and doubling quotes
			// keeps it inside the literal: ab'c becomes 'ab''c'.
			帐套="select company_code as 帐套代码, company_cname as 帐套中文名称 "+
				" from tacaam1 where company_code in ("+
				" select company_code from tacaamk where user_id = '"+(""+ei_info_init.sys_info.userid).Replace("'","''")+"') order by company_code";

			Class1_sm.初始默认值(帐套,efCOMPANY_CODE_Q,efCOMPANY_CODE_CNAME,sender);
                     
		}

		private void FormACAAP41_EF_DO_F2(object sender, EF.EF_Args e)
		{ 
			//date 
			System.Text.RegularExpressions.Regex reg;
			reg = new System.Text.RegularExpressions.Regex(@"^((((1[6-9]|[2-9]\d)\d{2})-(0?[13578]|1[02])-(0?[1-9]|[12]\d|3[01]))|(((1[6-9]|[2-9]\d)\d{2})-(0?[13456789]|1[012])-(0?[1-9]|[12]\d|30))|(((1[6-9]|[2-9]\d)\d{2})-0?2-(0?[1-9]|1\d2[0-8]))|(((1[6-9]|[2-9]\d)(0[48]|[2468][048]|[13579][26])|((16|[2468][048]|[3579][26])00))-0?2-29))$");

			// F2 only queries; the message it shows is whatever query_voucher left in is_msg.
			query_voucher();
			base.EFMsgInfo=is_msg;
		}
		
		private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
		{
			Class1_sm.下拉列表(帐套,efCOMPANY_CODE_Q,efCOMPANY_CODE_CNAME,sender);
		}
		
		private void efACCOUNT_PERD_Q_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Lists only periods with status 'O' for the company currently in the combo box.
			string f= "select ACCOUNT_PERD as 会计期别 from  tacaam8 where COMPANY_CODE  = '"+efCOMPANY_CODE_Q.Text.Trim().Replace("'","''")+"'  and account_perd_status = 'O' order by ACCOUNT_PERD";
			Class1_sm.下拉列表(f,efACCOUNT_PERD_Q,efACCOUNT_PERD_STATUS);
		}

		private void FormACAAP41_EF_DO_F4(object sender, EF.EF_Args e)
		{
			// Checks run in order: company, then period, then closed status. Each failure sets
			// buttonStatusHold and returns before any service call.
			if (efCOMPANY_CODE_Q.Text.Trim()=="")
			{
				base.EFMsgInfo="请先选择帐套";
				efCOMPANY_CODE_Q.Focus();ef_args.buttonStatusHold=true;return;
			}
			if (efACCOUNT_PERD_Q.Text.Trim()=="")
			{
				base.EFMsgInfo="请先选择会计期";
				efACCOUNT_PERD_Q.Focus();ef_args.buttonStatusHold=true;return;
			}
			if (efACCOUNT_PERD_STATUS.Text.Trim()=="C")
			{
				base.EFMsgInfo="此会计期已经关闭，不能结转";
				efACCOUNT_PERD_STATUS.Focus();ef_args.buttonStatusHold=true;return;
			}

			EI.EIInfo ei_info = new EI.EIInfo();
      
			// Names go into columns 1 and 2, and both values go into row 1.
			ei_info.SetColName(1,"company_code");
			ei_info.SetColName(2,"account_perd");
      
			ei_info.SetColVal(1,"company_code",efCOMPANY_CODE_Q.Text.Trim());
			ei_info.SetColVal(1,"account_perd",efACCOUNT_PERD_Q.Text.Trim());
      
			EI.EIInfo Ret_ei_info =EI.EITuxedo.CallService("acaap41_jz",ei_info);
      
			info_flag = Ret_ei_info.sys_info.flag;
			if (info_flag==0)
			{
				base.EFMsgInfo="结转成功！";
			}
			else
			{
				// On failure the service message is shown and the grid is not requeried.
				base.EFMsgInfo=Ret_ei_info.sys_info.msg;
				ef_args.buttonStatusHold=true;return;
			}

			query_voucher();
			efGrid1.AllowEditing=false;
			ef_args.buttonStatusHold=false;
			// Joins the success text with the query result, for example "结转成功！ 重新查询成功,总行数为3！".
			base.EFMsgInfo="结转成功！ 重新"+is_msg;
		}
		private void query_voucher()
		{
			// Commits any open cell edit before the grid is reloaded.
			if (efGrid1.Editor!=null) efGrid1.FinishEditing(true);

			is_msg="";

			EI.EIInfo ei_info = new EI.EIInfo();
			ei_info.SetColName(1,"account_perd");
			ei_info.SetColVal(1,"account_perd",efACCOUNT_PERD_Q.Text.Trim());
			ei_info.SetColName(2,"company_code");
			ei_info.SetColVal(1,"company_code",efCOMPANY_CODE_Q.Text.Trim());
			
			EI.EIInfo Ret_ei_info =EI.EITuxedo.CallService("acaap41_inq",ei_info);
			
			// The grid is filled before the flag is checked, so it takes whatever block the
			// service returned, even on failure.
			Ret_ei_info.GetBlockVal(efGrid1);
			
			if (Ret_ei_info.sys_info.flag!=0) 
			{is_msg=Ret_ei_info.sys_info.msg;return;}
			
			// The row count of the first block picks the message: zero gives the not-found text,
			// otherwise the text includes the count.
			if (Ret_ei_info.blk_info[0].Row==0) 
			{is_msg="没有查询到此会计期的费用结转凭证！";return;}
			else
			{is_msg="查询成功,总行数为"+Ret_ei_info.blk_info[0].Row+"！";
				efGrid1.AllowEditing=false;
			}
		}

		private void FormACAAP41_EF_DO_F5(object sender, EF.EF_Args e)
		{
			// Unlike F4, this sends both fields without checking them and does not reload the
			// grid.
			EI.EIInfo ei_info = new EI.EIInfo();
      
			ei_info.SetColName(1,"company_code");
			ei_info.SetColVal(1,"company_code",efCOMPANY_CODE_Q.Text.Trim());

			ei_info.SetColName(2,"account_perd");
			ei_info.SetColVal(1,"account_perd",efACCOUNT_PERD_Q.Text.Trim());
      
			EI.EIInfo Ret_ei_info =EI.EITuxedo.CallService("acaap41_reset",ei_info);
      
			if (Ret_ei_info.sys_info.flag!=0)
			{
				is_msg=Ret_ei_info.sys_info.msg;
			}
			else
                is_msg = "费用结转重置成功，会计期为" + efACCOUNT_PERD_Q.Text.Trim() + "！";
			base.EFMsgInfo=is_msg;
		}

	}
}
