/*
 * Maintains voucher summary codes per account set in a grid. Criteria at the top filter the list,
 * and the button bar's F2, F3, F4 and F5 handlers query, insert, update and delete through the
 * acaama_inq, acaama_ins, acaama_upd and acaama_del services. Each F3, F4 or F5 action runs in
 * steps: a PRE_DO handler disables the criteria controls and opens the grid for editing, then the
 * DO handler checks and sends the ticked rows. A successful DO, or the CANCEL handler, then calls
 * QueryForm, which re-enables the criteria and reloads the grid. QueryForm leaves its status text
 * in is_msg, and the calling handler appends it to its own message.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EF;
using EI;
using C1.Win.C1FlexGrid;


namespace AC
{
	public class FormACAAM10 : EF.EFForm
	{
		/// <summary>
		/// Builds the layout: a criteria group with the account set and summary code combo boxes
		/// and their name text boxes, and a record group holding the grid, whose columns are loaded
		/// from the resource string efGrid1.ColumnInfo. It also attaches every button-bar, load and
		/// grid handler used below.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM10));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efTextBox2 = new EF.EFTextBox();
			this.efTextBox1 = new EF.EFTextBox();
			this.efLabel4 = new EF.EFLabel();
			this.efLabel3 = new EF.EFLabel();
			this.efComboBox2 = new EF.EFComboBox(this.components);
			this.efLabel2 = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.efComboBox1 = new EF.EFComboBox(this.components);
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.Controls.Add(this.efTextBox2);
			this.efGroupBox1.Controls.Add(this.efTextBox1);
			this.efGroupBox1.Controls.Add(this.efLabel4);
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.efComboBox2);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.Controls.Add(this.efComboBox1);
			this.efGroupBox1.Location = new System.Drawing.Point(12, 51);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(992, 64);
			this.efGroupBox1.TabIndex = 3;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询条件";
			// 
			// efTextBox2
			// 
			this.efTextBox2.EFEname = null;
			this.efTextBox2.EFLeaveExpression = ".*";
			this.efTextBox2.EFLen = 32767;
			this.efTextBox2.Location = new System.Drawing.Point(722, 25);
			this.efTextBox2.Name = "efTextBox2";
			this.efTextBox2.Size = new System.Drawing.Size(100, 21);
			this.efTextBox2.TabIndex = 8;
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Location = new System.Drawing.Point(292, 23);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(100, 21);
			this.efTextBox1.TabIndex = 7;
			// 
			// efLabel4
			// 
			this.efLabel4.AutoSize = true;
			this.efLabel4.Location = new System.Drawing.Point(634, 29);
			this.efLabel4.Name = "efLabel4";
			this.efLabel4.Size = new System.Drawing.Size(77, 12);
			this.efLabel4.TabIndex = 6;
			this.efLabel4.Text = "凭证摘要名称";
			// 
			// efLabel3
			// 
			this.efLabel3.AutoSize = true;
			this.efLabel3.Location = new System.Drawing.Point(209, 29);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(77, 12);
			this.efLabel3.TabIndex = 5;
			this.efLabel3.Text = "帐套中文名称";
			// 
			// efComboBox2
			// 
			this.efComboBox2.EFCname = "";
			this.efComboBox2.EFDropDown = true;
			this.efComboBox2.FormattingEnabled = true;
			this.efComboBox2.Location = new System.Drawing.Point(502, 24);
			this.efComboBox2.Name = "efComboBox2";
			this.efComboBox2.Size = new System.Drawing.Size(107, 20);
			this.efComboBox2.TabIndex = 3;
			this.efComboBox2.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox2_EFDropDownEvent);
			// 
			// efLabel2
			// 
			this.efLabel2.AutoSize = true;
			this.efLabel2.Location = new System.Drawing.Point(412, 29);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(77, 12);
			this.efLabel2.TabIndex = 2;
			this.efLabel2.Text = "凭证摘要代码";
			// 
			// efLabel1
			// 
			this.efLabel1.AutoSize = true;
			this.efLabel1.Location = new System.Drawing.Point(18, 29);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(53, 12);
			this.efLabel1.TabIndex = 1;
			this.efLabel1.Text = "帐套代号";
			// 
			// efComboBox1
			// 
			this.efComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.efComboBox1.EFCname = "";
			this.efComboBox1.EFDropDown = true;
			this.efComboBox1.FormattingEnabled = true;
			this.efComboBox1.Location = new System.Drawing.Point(83, 24);
			this.efComboBox1.Name = "efComboBox1";
			this.efComboBox1.Size = new System.Drawing.Size(100, 20);
			this.efComboBox1.TabIndex = 0;
			this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.Controls.Add(this.efGrid1);
			this.efGroupBox2.Location = new System.Drawing.Point(12, 134);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(992, 478);
			this.efGroupBox2.TabIndex = 4;
			this.efGroupBox2.TabStop = false;
			this.efGroupBox2.Text = "数据记录区域";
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
			this.efGrid1.EFCols = 7;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 6;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.Location = new System.Drawing.Point(19, 31);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(957, 426);
			this.efGrid1.TabIndex = 0;
			this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
			// 
			// FormACAAM10
			// 
			this.ClientSize = new System.Drawing.Size(1016, 734);
			this.Controls.Add(this.efGroupBox1);
			this.Controls.Add(this.efGroupBox2);
			this.Name = "FormACAAM10";
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_DO_F5);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_DO_F3);
			this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_PRE_DO_F5);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_CANCEL_DO_F5);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_CANCEL_DO_F3);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_DO_F4);
            this.Load += new EventHandler(FormACAAM10_Load);
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_PRE_DO_F4);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_CANCEL_DO_F4);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM10_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox1.PerformLayout();
			this.efGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components = null;
		private EF.EFGroupBox efGroupBox1;
		private EFTextBox efTextBox2;
		private EFTextBox efTextBox1;
		private EFLabel efLabel4;
		private EFLabel efLabel3;
		private EFComboBox efComboBox2;
		private EFLabel efLabel2;
		private EFLabel efLabel1;
		private EFComboBox efComboBox1;
		private EF.EFGroupBox efGroupBox2;
        private EFGrid efGrid1;
        /// <summary>
        /// Status text from the last QueryForm call, cleared on entry and set on every return path.
        /// </summary>
        private string is_msg;
        /// <summary>
        /// SQL text for the account set drop-down, built once in Init_dysql_str and reused by the
        /// Load handler and by efComboBox1's drop-down.
        /// </summary>
        public string 帐套;
        /// <summary>
        /// SQL text for the summary code drop-down, rebuilt on every drop-down because it filters
        /// on the account set currently in efComboBox1.
        /// </summary>
        public string 凭证摘要;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		public FormACAAM10()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Must follow InitializeComponent, because the named columns it tags exist only after
			// ColumnInfo is loaded.
			Init_EFGrid1_UserData();
            Init_dysql_str();
            // Keeps only the header row and drops the data row the designer set up; editing stays
            // off until a PRE_DO handler turns it on.
            efGrid1.Rows.Count = 1;
			efGrid1.AllowEditing = false;

		}

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value fits inside a quoted SQL literal, so O'Neil
            // becomes O''Neil; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private void Init_dysql_str()
        {
            EIInfo ei_info = new EIInfo();
            // Lists only the account sets that tacaamk links to the current user id, ordered by
            // company code.
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" +
                EscapeSql(ei_info.sys_info.userid) + "') order by company_code";
        }

     
		private void Init_EFGrid1_UserData()
		{
			// These tags drive efGrid1_BeforeEdit in mode 3, where columns tagged 2 are locked.
			// Columns tagged 1 and untagged columns stay editable, because Convert.ToInt32 turns a
			// missing (null) tag into 0.
			efGrid1.Cols["check_option"].UserData = 1;
			efGrid1.Cols["voucher_desc_code"].UserData = 2;
			efGrid1.Cols["company_code"].UserData = 2;

		}
		private void FormACAAM10_EF_PRE_DO_F3(object sender, EF_Args e)
		{
			efGrid1.EFAllowMenuNew = true;
			// Appends one blank row at the end and ticks it, so the insert sends it as a selected
			// row.
			efGrid1.EFRows += 1;
			efGrid1[efGrid1.EFRows-1,"check_option"] = true;
            // The account set box stays enabled here, unlike in the F4 and F5 pre-steps, because
            // DO_F3 reads it and copies its text into each ticked row.
            efComboBox2.Enabled = false;
            efTextBox1.Enabled = false;
            efTextBox2.Enabled = false;
			efGrid1.AllowEditing = true;
        }

        private void FormACAAM10_EF_PRE_DO_F4(object sender, EF_Args e)
        {
            efComboBox2.Enabled = false;
            efTextBox1.Enabled = false;
            efTextBox2.Enabled = false;
            efComboBox1.Enabled = false;
            efGrid1.AllowEditing = true;
        }

        private void FormACAAM10_EF_PRE_DO_F5(object sender, EF_Args e)
        {
            efComboBox2.Enabled = false;
            efTextBox1.Enabled = false;
            efTextBox2.Enabled = false;
            efComboBox1.Enabled = false;
            efGrid1.AllowEditing = true;
        }

        private void FormACAAM10_EF_DO_F2(object sender, EF_Args e)
        {
            QueryForm();

            // QueryForm's return value is not used; only its status text is shown.
            EFMsgInfo = is_msg;
        }

        private void FormACAAM10_EF_DO_F3(object sender, EF_Args e)
        {
            EFMsgInfo = "";
            // Every exit before the service call sets buttonStatusHold, and only the path after a
            // successful call clears it.
            if (efGrid1.EFChoiceCount == 0)
            {
                EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }
            if (efComboBox1.Text.Trim() == "")
            {
                EFMsgInfo = "请先选择帐套";
                efComboBox1.Focus();
                ef_args.buttonStatusHold = true;
                return;
            }

             string strSql = "select count(company_code) from tacaam1 where tacaam1.company_code = '" + EscapeSql(efComboBox1.Text.Trim()) + "'";
            // Stops the insert when tacaam1 has no row for the typed account set code, that is,
            // when the count is 0 or less.
            int intLoop = Class1_sm.存在性(strSql);
            if (intLoop <= 0)
            {
                EFMsgInfo = "该帐套代码错误，请输入正确的帐套代码!";
                ef_args.buttonStatusHold = true;
                return;
            }
            
            if (efGrid1_Check() != true)
            {
                ef_args.buttonStatusHold = true;
                return;
            }

            // The account set column is locked in edit mode 3, so the code is taken from the
            // criteria box and written into every ticked row before the grid is sent.
            Copy_Cell(efGrid1, "company_code", efComboBox1.Text);
            EIInfo ei_info = new EIInfo();
            ei_info.SetBlockVal(efGrid1);
            EIInfo rcv_ei = EITuxedo.CallService("acaama_ins", ei_info);
            
            // sqlcode 0 means success, -1 is reported as a unique key violation, and any other
            // value is a general failure. Failures return without reloading, so the entered rows
            // stay on screen for correction.
            if (rcv_ei.sys_info.sqlcode == 0)
            {
                EFMsgInfo = "新增成功！";
            }
            else
            {
                if (rcv_ei.sys_info.sqlcode == -1)
                {
                    EFMsgInfo = "新增失败！违反唯一性原则！币种，会计期，帐套为联合主键！";
                    ef_args.buttonStatusHold = true;
                    return;
                }
                EFMsgInfo = "新增失败！";
                ef_args.buttonStatusHold = true;
                return;
            }
            ef_args.buttonStatusHold = false;
            efGrid1.EFAllowMenuNew = false;
            QueryForm();

            // Joins the insert result with the reload status, such as the success text followed by
            // the row count from QueryForm.
            EFMsgInfo = EFMsgInfo + " 重新" + is_msg;

        }

      

        private void FormACAAM10_EF_DO_F4(object sender, EF_Args e)
        {
            EFMsgInfo = "";
            if (efGrid1.EFChoiceCount == 0)
            {
                EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }
            if (efGrid1_Check() != true)
            {
                ef_args.buttonStatusHold = true;
                return;
            }

            EIInfo ei_info = new EIInfo();
            ei_info.SetBlockVal(efGrid1);
            // Sends the grid as an insert does, but without copying the account set, so the rows
            // keep the company code they were loaded with.
            EIInfo rcv_ei = EITuxedo.CallService("acaama_upd", ei_info);
            if (rcv_ei.sys_info.sqlcode == 0)
            {
                EFMsgInfo = "修改成功！";
            }
            else
            {
                if (rcv_ei.sys_info.sqlcode == -1)
                {
                    EFMsgInfo = "修改失败！违反唯一性原则！币种，会计期，帐套为联合主键！";
                    ef_args.buttonStatusHold = true;
                    return;
                }
                EFMsgInfo = "修改失败！";
                ef_args.buttonStatusHold = true;
                return;
            }
            ef_args.buttonStatusHold = false;
            QueryForm();

            EFMsgInfo = "修改成功！ 重新" + is_msg;


        }

        private void FormACAAM10_EF_DO_F5(object sender, EF_Args e)
        {
            EFMsgInfo = "";
            if (efGrid1.EFChoiceCount == 0)
            {
                EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }

            EIInfo ei_info = new EIInfo();
            EIInfo.eiinfo_sys eiinfo_sys1 = new EIInfo.eiinfo_sys();
            ei_info.SetBlockVal(efGrid1);

            // Delete runs no row check, and any non-zero sqlcode gives the same failure message.
            EIInfo rcv_ei = EITuxedo.CallService("acaama_del", ei_info);
            if (rcv_ei.sys_info.sqlcode == 0)
            {
                EFMsgInfo = "删除成功！";
            }
            else
            {
                EFMsgInfo = "删除失败！请重新选择记录！";

                ef_args.buttonStatusHold = true;
                return;
            }
            ef_args.buttonStatusHold = false;
            QueryForm();

            EFMsgInfo = EFMsgInfo + " 重新" + is_msg;

        }

        private void FormACAAM10_EF_CANCEL_DO_F3(object sender, EF_Args e)
        {
            // FinishEditing(true) discards a cell edit that is still open. The reload that follows
            // drops unsaved rows, including the one added by the F3 pre-step.
            if (efGrid1.Editor != null) efGrid1.FinishEditing(true);		
            ef_args.buttonStatusHold = false;		
            // Turns the grid's New menu entry back off, as the successful insert does.
            efGrid1.EFAllowMenuNew = false;
            QueryForm();
            EFMsgInfo = "重新" + is_msg;

        }

        private void FormACAAM10_EF_CANCEL_DO_F4(object sender, EF_Args e)
        {
            if (efGrid1.Editor != null) efGrid1.FinishEditing(true);	
            QueryForm();
            EFMsgInfo = "重新" + is_msg;
            ef_args.buttonStatusHold = false;
        }

        private void FormACAAM10_EF_CANCEL_DO_F5(object sender, EF_Args e)
        {
            if (efGrid1.Editor != null) efGrid1.FinishEditing(true);	
            QueryForm();
            EFMsgInfo = "重新" + is_msg;
            ef_args.buttonStatusHold = false;
        }

        /// <summary>
        /// 菜单中的“查询”被触发，包括菜单，工具栏，快捷按钮
        /// </summary>
        private int QueryForm()
        {
            // Re-enables the criteria controls that the PRE_DO handlers disabled, so every reload
            // ends that lock.
            efComboBox2.Enabled = true;
            efTextBox1.Enabled = true;
            efTextBox2.Enabled = true;
            efComboBox1.Enabled = true;

            if (efGrid1.Editor != null) efGrid1.FinishEditing(true);	

            // Removes all data rows and keeps the header before the result is loaded.
            efGrid1.Rows.Count = 1;

            is_msg = "";
            EIInfo ei_info = new EIInfo();
            efComboBox1.EFDropDown = true;

            ei_info.SetColName(1, 1, "company_code");
            // Both criteria are taken from the combo box text as shown, which is empty when
            // nothing is chosen.
            ei_info.SetColVal(1, 1, "company_code", efComboBox1.Text);
            ei_info.SetColName(1, 2, "voucher_desc_code");
            ei_info.SetColVal(1, 1, "voucher_desc_code", efComboBox2.Text);
            EIInfo rcv_ei = EITuxedo.CallService("acaama_inq", ei_info);
            // The reply is loaded into the grid before its sqlcode is checked.
            rcv_ei.GetBlockVal(efGrid1);
            if (rcv_ei.sys_info.sqlcode != 0)
            {
                is_msg = rcv_ei.sys_info.msg;
                is_msg = "查询失败!" + rcv_ei.sys_info.msg + " sqlcode = " + rcv_ei.sys_info.sqlcode + ' ' + rcv_ei.sys_info.sqlmes;
                return -1;
            }

            // A failed query and an empty result both return -1. Only a query that finds rows
            // returns 0, with a message giving the total, such as 3.
            if (rcv_ei.blk_info[0].Row == 0)
            {
                is_msg = "查询成功,没有查询到记录！";
                return -1;
            }
            is_msg = "查询成功,总行数为" +
                        rcv_ei.blk_info[0].Row + "！";
            return 0;

        }

        /// <summary>
        /// Checks ticked rows only. An empty check box is first stored as false, then each column
        /// after the first non-fixed one is examined, and only the summary code column has a rule.
        /// </summary>
        private bool efGrid1_Check()
        {
            int atrow;
            int atcol;
            try
            {
                for (atrow = efGrid1.Rows.Fixed; atrow <= efGrid1.Rows.Count - 1; atrow++)
                {
                    if (!efGrid1.Rows[atrow].IsNode)
                    {


                        if (efGrid1[atrow, "check_option"] == null)
                        {
                            efGrid1[atrow, "check_option"] = false;
                        }

                        if ((Boolean)efGrid1.GetData(atrow, "check_option"))
                        {
                            for (atcol = efGrid1.Cols.Fixed + 1; atcol <= efGrid1.Cols.Count - 1; atcol++)
                            {
                                switch (efGrid1.Cols[atcol].Name)
                                {
                                    case "voucher_desc_code":
                                        // The displayed code, trimmed, must be exactly four
                                        // characters: A001 passes, but ' 12 ' trims to 12 and
                                        // fails. The failing cell is selected so the user lands on
                                        // it.
                                        if (efGrid1.GetDataDisplay(atrow, atcol).Trim().Length != 4)
                                        {
                                            efGrid1.Select(atrow, atcol, true);
                                            EFMsgInfo = "摘要代码长度为4位，请修正!";
                                            return false;
                                        }

                                        break;
                                    default:
                                        break;
                                }
                            }



                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a check box value that cannot be cast to Boolean, ends
                // the check as false with the exception text shown.
                EFMsgInfo = "校验失败!" + ex.Message;
                return false;
            }

            // Reached only when every ticked row passes. Any exception in the loop ends the check
            // as false.
            ef_args.buttonStatusHold = false;
            return true;

        }

        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            // Passes the account set SQL and the code box with its name box on to Class1_sm.下拉列表,
            // together with the sender.
            Class1_sm.下拉列表(帐套, efComboBox1, efTextBox1, sender);
        }

        private void efComboBox2_EFDropDownEvent(object sender, EventArgs e)
        {
            // Built when the list drops down, so it follows the account set currently in
            // efComboBox1, with quotes escaped.
            凭证摘要 = "select distinct voucher_desc_code as 凭证摘要代码, voucher_desc as 凭证摘要名称 from tacaama where company_code = '" + EscapeSql(efComboBox1.Text) + "' order by voucher_desc_code";
            Class1_sm.下拉列表(凭证摘要, efComboBox2, efTextBox2);
        }



        private void efGrid1_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Editing rights depend on ef_args.buttonNow: 1 allows no cell, 2 allows every cell, 3
            // blocks the columns tagged 2, and 4 allows only the check box column.
            switch (ef_args.buttonNow)
            {
                case 1:
                    {
                        e.Cancel = true;
                        break;
                    }
                case 2:
                    {
                        e.Cancel = false;
                        break;
                    }
                case 3:
                    {

                        if (Convert.ToInt32(efGrid1.Cols[e.Col].UserData) == 2)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            e.Cancel = false;
                        }
                        break;

                    }
                case 4:
                    {

                        if (efGrid1.Cols[e.Col].Name == "check_option")
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                        break;
                    }
                default:
                    // Any other value cancels the edit, and a value outside 0 to 11 is also reset
                    // to 1.
                    if (ef_args.buttonNow < 0 || ef_args.buttonNow > 11)
                        ef_args.buttonNow = 1;
                    e.Cancel = true;
                    break;
            }
        }

        private void Copy_Cell(EFGrid Grid1, string col_name, string str)
        {
            for (int i = 0; i < Grid1.Rows.Count; i++)
            {
                // A row counts as ticked when its check box value prints as True.
                if (Grid1[i, "check_option"].ToString().Equals("True"))
                {
                    Grid1[i, col_name] = str;
                }
            }
        }

        private void FormACAAM10_Load(object sender, EventArgs e)
        {
            // When the form loads, hands the account set SQL, the code box and its name box to
            // Class1_sm.初始默认值.
            Class1_sm.初始默认值(帐套, efComboBox1, efTextBox1, sender);
        }

	}
}
