/*
 * A WinForms screen on the EF framework lets the user pick a ledger (帐套) and an open accounting
 * period, then query, carry forward or reset vouchers through three remote services. The load
 * handler builds a SQL string listing the ledgers the current user may access and keeps it in 帐套,
 * which the ledger dropdown reuses. The period dropdown builds its own SQL from the chosen ledger
 * code. F2 queries, F4 validates, calls the carry-forward service and then re-queries, and F5
 * calls the reset service. query_voucher reports through is_msg, which the F2 and F4 handlers read
 * after calling it.
 */
using System;
using System.Text;
using System.Windows.Forms;


namespace AC
{
    public class FormACAAP42 : EF.EFForm
    {
        /// <summary>
        /// Status flag from the last carry-forward call; a nonzero value means the service failed.
        /// </summary>
        private int info_flag = 0;

        private EF.EFGroupBox efGroupBox1;
        private EF.EFTextBox efCOMPANY_CODE_CNAME;
        private EF.EFLabel efLabel1;
        private EF.EFComboBox efCOMPANY_CODE_Q;
        private EF.EFLabel efLabel2;
        private EF.EFGroupBox efGroupBox2;
        private EF.EFGrid efGrid1;
        private EF.EFComboBox efACCOUNT_PERD_Q;
        private EF.EFTextBox efACCOUNT_PERD_STATUS;

        /// <summary>
        /// Status text written by query_voucher and F5, and read by F2 and F4 to build the status
        /// bar message.
        /// </summary>
        private string is_msg = " ";
        /// <summary>
        /// Holds SQL text, not a ledger code; it is set on load and reused by the ledger dropdown.
        /// </summary>
        public string 帐套 = " ";
        public FormACAAP42()
        {
            InitializeComponent();
        }
       

        private void FormACAAP41_Load(object sender, EventArgs e)
        {
            // Drops the second row the designer creates, so no empty data row shows before the
            // first query.
            efGrid1.Rows.Count = 1;
            efGrid1.AllowEditing = false;
            EI.EIInfo EIInfo_sys = new EI.EIInfo();
            // Single quotes in the user id are doubled so the value cannot end the SQL literal
            // early, e.g. ab'c becomes ab''c. A null id becomes an empty string.
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 " + 
                "from tacaam1 "+
                "where company_code in ( select company_code from tacaamk where user_id = '" +
                (EIInfo_sys.sys_info.userid ?? "").Replace("'", "''") + "') order by company_code";
            // The same user-filtered SQL string is handed here to 初始默认值 and to 下拉列表 when the
            // ledger dropdown opens.
            Class1_sm.初始默认值(帐套, efCOMPANY_CODE_Q,
                     efCOMPANY_CODE_CNAME, sender);
        }

        private void FormACAAP42_EF_DO_F2(object sender, EF.EF_Args e)
        {
            query_voucher();
            // query_voucher has just rewritten is_msg, so the status bar shows the result of this
            // query.
            this.EFMsgInfo = is_msg;
        }

        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            Class1_sm.下拉列表(帐套, efCOMPANY_CODE_Q,
                     efCOMPANY_CODE_CNAME, sender);
        }

        private void efACCOUNT_PERD_Q_EFDropDownEvent(object sender, EventArgs e)
        {
            // Lists only periods with status 'O' for the ledger code currently in the box, with
            // quotes doubled as above.
            string 会计期 = "select ACCOUNT_PERD as 会计期别 from " +
                    " tacaam8 where COMPANY_CODE  = '" + efCOMPANY_CODE_Q.Text.Trim().Replace("'", "''") +
                    "' and account_perd_status = 'O' order by ACCOUNT_PERD";

            // The hidden efACCOUNT_PERD_STATUS box is passed with the period box, and F4 reads its
            // text to refuse closed periods.
            Class1_sm.下拉列表(会计期, efACCOUNT_PERD_Q,
                    efACCOUNT_PERD_STATUS);
        }

        private void FormACAAP42_EF_DO_F4(object sender, EF.EF_Args e)
        {
            // Checks run in order (ledger, period, closed status); each failure shows a message,
            // focuses the control and holds the button state before any service call.
            if (efCOMPANY_CODE_Q.Text.Trim() == "")
            {
                this.EFMsgInfo = "请先选择帐套";
                efCOMPANY_CODE_Q.Focus();
                ef_args.buttonStatusHold = true;
                return;
            }
            if (efACCOUNT_PERD_Q.Text.Trim() == "")
            {
                this.EFMsgInfo = "请先选择会计期";
                efACCOUNT_PERD_Q.Focus();
                ef_args.buttonStatusHold = true;
                return;
            }
            // Only the exact status "C" blocks the call; an empty status passes.
            if (efACCOUNT_PERD_STATUS.Text.Trim() == "C")
            {
                this.EFMsgInfo = "此会计期已经关闭，不能结转";
                efACCOUNT_PERD_STATUS.Focus();
                ef_args.buttonStatusHold = true;
                return;
            }
            // The request is one row with two columns; each column is named before its value is
            // set.
            EI.EIInfo info_jz = new EI.EIInfo();
            info_jz.SetColName(1, "company_code");
            info_jz.SetColName(2, "account_perd");
            info_jz.SetColVal(1, "company_code", efCOMPANY_CODE_Q.Text.Trim());
            info_jz.SetColVal(1, "account_perd", efACCOUNT_PERD_Q.Text.Trim());
            EI.EIInfo info_out = EI.EITuxedo.CallService("acaap42_jz", info_jz);
            info_flag = info_out.sys_info.flag;
            // On failure the service message is shown and the grid is not refreshed.
            if (info_flag != 0)
            {
                this.EFMsgInfo = info_out.sys_info.msg;
                ef_args.buttonStatusHold = true;
                return;
            }
            else
            {
                this.EFMsgInfo = "结转成功！";
            }
            // Re-querying shows the resulting vouchers; the final message appends the query
            // result, e.g. "结转成功！ 重新查询成功,总行数为3！".
            query_voucher();
            efGrid1.AllowEditing = false;
            ef_args.buttonStatusHold = false;
            this.EFMsgInfo = "结转成功！"+" 重新"+is_msg;
        }

        //凭证查询
        private void query_voucher()
        {
            // Commits any pending cell edit before the grid is reloaded.
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);
            // Cleared first so that text from an earlier call never survives.
            is_msg = "";
            EI.EIInfo info_in = new EI.EIInfo();
            info_in.SetColName(1, "account_perd");
            info_in.SetColVal(1, "account_perd", efACCOUNT_PERD_Q.Text.Trim());
            info_in.SetColName(2, "company_code");
            info_in.SetColVal(1, "company_code", efCOMPANY_CODE_Q.Text.Trim());
            EI.EIInfo info_out = EI.EITuxedo.CallService("acaap42_inq", info_in);
            // The grid is filled before the flag is checked, so it shows whatever the reply
            // carries even on failure.
            info_out.GetBlockVal(efGrid1);
            if (info_out.sys_info.flag != 0)
            {
                is_msg = info_out.sys_info.msg;
                return;
            }
            if (info_out.blk_info[0].Row == 0)
            {
                is_msg = "没有查询到此会计期的费用结转凭证！";
                return;
            }
            is_msg = "查询成功,总行数为" + info_out.blk_info[0].Row + "！";
            efGrid1.AllowEditing = false;
        }


        /// <summary>
        /// The reset runs without any ledger or period checks, and the grid is not refreshed
        /// afterwards. Its result is shown in the status bar.
        /// </summary>
        private void FormACAAP42_EF_DO_F5(object sender, EF.EF_Args e)
        {
            EI.EIInfo info_re = new EI.EIInfo();
            info_re.SetColName(1, "company_code");
            info_re.SetColVal(1, "company_code", efCOMPANY_CODE_Q.Text.Trim());
            info_re.SetColName(2, "account_perd");
            info_re.SetColVal(1, "account_perd", efACCOUNT_PERD_Q.Text.Trim());
            EI.EIInfo info_out = EI.EITuxedo.CallService("acaap42_reset", info_re);
             if (info_out.sys_info.flag != 0)
            {
                 // The message also goes into is_msg, the same as on success.
                 this.EFMsgInfo = is_msg = info_out.sys_info.msg;
                return;
            }
            this.EFMsgInfo = is_msg = "利润结转重置成功，会计期为"+efACCOUNT_PERD_Q.Text.Trim()+"！";
        }

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP42));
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
            this.efGroupBox1.Location = new System.Drawing.Point(19, 51);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(957, 84);
            this.efGroupBox1.TabIndex = 5;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efACCOUNT_PERD_Q
            // 
            this.efACCOUNT_PERD_Q.EFCname = "";
            this.efACCOUNT_PERD_Q.EFDropDown = true;
            this.efACCOUNT_PERD_Q.FormattingEnabled = true;
            this.efACCOUNT_PERD_Q.Location = new System.Drawing.Point(436, 37);
            this.efACCOUNT_PERD_Q.MaxLength = 7;
            this.efACCOUNT_PERD_Q.Name = "efACCOUNT_PERD_Q";
            this.efACCOUNT_PERD_Q.Size = new System.Drawing.Size(83, 20);
            this.efACCOUNT_PERD_Q.TabIndex = 8;
            this.efACCOUNT_PERD_Q.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efACCOUNT_PERD_Q_EFDropDownEvent);
            // 
            // efCOMPANY_CODE_CNAME
            // 
            this.efCOMPANY_CODE_CNAME.BackColor = System.Drawing.SystemColors.Window;
            this.efCOMPANY_CODE_CNAME.EFEname = null;
            this.efCOMPANY_CODE_CNAME.EFLeaveExpression = ".*";
            this.efCOMPANY_CODE_CNAME.EFLen = 32767;
            this.efCOMPANY_CODE_CNAME.Location = new System.Drawing.Point(121, 36);
            this.efCOMPANY_CODE_CNAME.Name = "efCOMPANY_CODE_CNAME";
            this.efCOMPANY_CODE_CNAME.ReadOnly = true;
            this.efCOMPANY_CODE_CNAME.Size = new System.Drawing.Size(235, 21);
            this.efCOMPANY_CODE_CNAME.TabIndex = 7;
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(22, 41);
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
            this.efCOMPANY_CODE_Q.Location = new System.Drawing.Point(57, 37);
            this.efCOMPANY_CODE_Q.MaxLength = 7;
            this.efCOMPANY_CODE_Q.Name = "efCOMPANY_CODE_Q";
            this.efCOMPANY_CODE_Q.Size = new System.Drawing.Size(58, 20);
            this.efCOMPANY_CODE_Q.TabIndex = 3;
            this.efCOMPANY_CODE_Q.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(375, 41);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(47, 12);
            this.efLabel2.TabIndex = 2;
            this.efLabel2.Text = "会计期:";
            // 
            // efACCOUNT_PERD_STATUS
            // 
            this.efACCOUNT_PERD_STATUS.EFEname = null;
            this.efACCOUNT_PERD_STATUS.EFLeaveExpression = ".*";
            this.efACCOUNT_PERD_STATUS.EFLen = 32767;
            this.efACCOUNT_PERD_STATUS.Location = new System.Drawing.Point(525, 38);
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
            this.efGroupBox2.Location = new System.Drawing.Point(22, 151);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(954, 467);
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
            this.efGrid1.Location = new System.Drawing.Point(21, 27);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(912, 417);
            this.efGrid1.TabIndex = 7;
            // 
            // FormACAAP42
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAP42";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP42_EF_DO_F5);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP42_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAP41_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP42_EF_DO_F2);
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
