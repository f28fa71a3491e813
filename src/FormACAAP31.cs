/*
 * Lets a user pick a company code, voucher type, voucher date range and voucher number range, list
 * matching vouchers in efGrid1, then post the ticked vouchers or roll their posting back through
 * remote services. F2 calls p_query_data, which checks the filters, calls "acaap31_inq" and loads
 * the result into the grid. The F3 and F4 pre-handlers unlock grid editing only after a query has
 * returned rows. Their do-handlers then send the ticked rows in batches of 100 to "acaap31_prc" or
 * "acaap31_c_prc" and query again. The checkbox sets flag_prc, which the query sends as "flag".
 * Form load fills the company list and maps status codes to descriptions.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using EF;
using EI;

namespace AC
{
	public class FormACAAP31 : EF.EFForm
	{
        /// <summary>
        /// Query filters that p_query_data sets on each run. The voucher type is a single space
        /// when the combo text is null, and the dates are formatted as yyyyMMdd.
        /// </summary>
        private string is_voucher_type_code_query;
        private string is_posting_date_from;
        private EF.EFLabel efLabel3;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFComboBox efComboBox5;
		private EF.EFGroupBox efGroupBox3;
		private EF.EFLabel efLabel8;
		private EF.EFDateTimePicker efDP_VOUCHER_DATE_FROM;
		private EF.EFDateTimePicker efDP_VOUCHER_DATE_TO;
		private EF.EFComboBox efCB_COMPANY_CODE2;
		private EF.EFLabel efLabel7;
		private EF.EFComboBox efCB_VOUCHER_TYPE_CODE2;
		private EF.EFGrid efGrid1;
		private System.ComponentModel.IContainer components = null;
		private EF.EFLabel efLabel1;
		private EF.EFTextBox efTextBox2;
		private EF.EFTextBox efTextBox1;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel4;
		private EF.EFTextBox efCOMPANY_CNAME;
		private EF.EFTextBox efTextBox3;
		private EF.EFCheckBox efCheckBox1;
		private string is_posting_date_to;
        /// <summary>
        /// Only efCheckBox1_CheckedChanged changes this value, to "Y" or "N". It is read only when
        /// p_query_data builds its request.
        /// </summary>
        string flag_prc = "N";               //是否已记帐
		public FormACAAP31()
		{
			InitializeComponent();
		}             
      
		/// <summary>
		/// Disposes the designer's component container along with the form, but only on an explicit
		/// dispose.
		/// </summary>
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP31));
            this.efLabel3 = new EF.EFLabel();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efCheckBox1 = new EF.EFCheckBox();
            this.efTextBox3 = new EF.EFTextBox();
            this.efCOMPANY_CNAME = new EF.EFTextBox();
            this.efLabel4 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.efTextBox1 = new EF.EFTextBox();
            this.efTextBox2 = new EF.EFTextBox();
            this.efLabel1 = new EF.EFLabel();
            this.efCB_VOUCHER_TYPE_CODE2 = new EF.EFComboBox(this.components);
            this.efCB_COMPANY_CODE2 = new EF.EFComboBox(this.components);
            this.efLabel7 = new EF.EFLabel();
            this.efDP_VOUCHER_DATE_TO = new EF.EFDateTimePicker();
            this.efDP_VOUCHER_DATE_FROM = new EF.EFDateTimePicker();
            this.efLabel8 = new EF.EFLabel();
            this.efComboBox5 = new EF.EFComboBox(this.components);
            this.efGroupBox3 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox2.SuspendLayout();
            this.efGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(5, 64);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(72, 23);
            this.efLabel3.TabIndex = 14;
            this.efLabel3.Text = "凭证分类";
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efCheckBox1);
            this.efGroupBox2.Controls.Add(this.efTextBox3);
            this.efGroupBox2.Controls.Add(this.efCOMPANY_CNAME);
            this.efGroupBox2.Controls.Add(this.efLabel4);
            this.efGroupBox2.Controls.Add(this.efLabel2);
            this.efGroupBox2.Controls.Add(this.efTextBox1);
            this.efGroupBox2.Controls.Add(this.efTextBox2);
            this.efGroupBox2.Controls.Add(this.efLabel1);
            this.efGroupBox2.Controls.Add(this.efCB_VOUCHER_TYPE_CODE2);
            this.efGroupBox2.Controls.Add(this.efCB_COMPANY_CODE2);
            this.efGroupBox2.Controls.Add(this.efLabel7);
            this.efGroupBox2.Controls.Add(this.efDP_VOUCHER_DATE_TO);
            this.efGroupBox2.Controls.Add(this.efDP_VOUCHER_DATE_FROM);
            this.efGroupBox2.Controls.Add(this.efLabel8);
            this.efGroupBox2.Controls.Add(this.efLabel3);
            this.efGroupBox2.Location = new System.Drawing.Point(8, 40);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(992, 96);
            this.efGroupBox2.TabIndex = 4;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "记帐启动条件录入";
            this.efGroupBox2.Enter += new System.EventHandler(this.efGroupBox2_Enter);
            // 
            // efCheckBox1
            // 
            this.efCheckBox1.AutoSize = true;
            this.efCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.efCheckBox1.Location = new System.Drawing.Point(770, 32);
            this.efCheckBox1.Name = "efCheckBox1";
            this.efCheckBox1.Size = new System.Drawing.Size(60, 16);
            this.efCheckBox1.TabIndex = 39;
            this.efCheckBox1.Text = "已记帐";
            this.efCheckBox1.UseVisualStyleBackColor = true;
            this.efCheckBox1.CheckedChanged += new System.EventHandler(this.efCheckBox1_CheckedChanged);
            // 
            // efTextBox3
            // 
            this.efTextBox3.EFEname = null;
            this.efTextBox3.EFLeaveExpression = ".*";
            this.efTextBox3.EFLen = 32767;
            this.efTextBox3.Location = new System.Drawing.Point(118, 60);
            this.efTextBox3.Name = "efTextBox3";
            this.efTextBox3.Size = new System.Drawing.Size(165, 21);
            this.efTextBox3.TabIndex = 37;
            // 
            // efCOMPANY_CNAME
            // 
            this.efCOMPANY_CNAME.AcceptsTab = true;
            this.efCOMPANY_CNAME.EFEname = null;
            this.efCOMPANY_CNAME.EFLeaveExpression = ".*";
            this.efCOMPANY_CNAME.EFLen = 32767;
            this.efCOMPANY_CNAME.Enabled = false;
            this.efCOMPANY_CNAME.Location = new System.Drawing.Point(118, 33);
            this.efCOMPANY_CNAME.Name = "efCOMPANY_CNAME";
            this.efCOMPANY_CNAME.Size = new System.Drawing.Size(165, 21);
            this.efCOMPANY_CNAME.TabIndex = 36;
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(545, 69);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(24, 24);
            this.efLabel4.TabIndex = 35;
            this.efLabel4.Text = "到";
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(545, 33);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(24, 24);
            this.efLabel2.TabIndex = 34;
            this.efLabel2.Text = "到";
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 7;
            this.efTextBox1.Location = new System.Drawing.Point(387, 64);
            this.efTextBox1.MaxLength = 7;
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(144, 21);
            this.efTextBox1.TabIndex = 33;
            // 
            // efTextBox2
            // 
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 7;
            this.efTextBox2.Location = new System.Drawing.Point(587, 64);
            this.efTextBox2.MaxLength = 7;
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(144, 21);
            this.efTextBox2.TabIndex = 32;
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(298, 66);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(104, 24);
            this.efLabel1.TabIndex = 31;
            this.efLabel1.Text = "凭证号码范围";
            // 
            // efCB_VOUCHER_TYPE_CODE2
            // 
            this.efCB_VOUCHER_TYPE_CODE2.EFCname = "";
            this.efCB_VOUCHER_TYPE_CODE2.EFDropDown = true;
            this.efCB_VOUCHER_TYPE_CODE2.Location = new System.Drawing.Point(58, 58);
            this.efCB_VOUCHER_TYPE_CODE2.Name = "efCB_VOUCHER_TYPE_CODE2";
            this.efCB_VOUCHER_TYPE_CODE2.Size = new System.Drawing.Size(54, 20);
            this.efCB_VOUCHER_TYPE_CODE2.TabIndex = 1;
            this.efCB_VOUCHER_TYPE_CODE2.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_VOUCHER_TYPE_CODE2_EFDropDownEvent);
            // 
            // efCB_COMPANY_CODE2
            // 
            this.efCB_COMPANY_CODE2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_COMPANY_CODE2.EFCname = "";
            this.efCB_COMPANY_CODE2.EFDropDown = true;
            this.efCB_COMPANY_CODE2.Location = new System.Drawing.Point(58, 32);
            this.efCB_COMPANY_CODE2.Name = "efCB_COMPANY_CODE2";
            this.efCB_COMPANY_CODE2.Size = new System.Drawing.Size(54, 20);
            this.efCB_COMPANY_CODE2.TabIndex = 0;
            this.efCB_COMPANY_CODE2.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_COMPANY_CODE2_EFDropDownEvent);
            // 
            // efLabel7
            // 
            this.efLabel7.BackColor = System.Drawing.Color.Transparent;
            this.efLabel7.Location = new System.Drawing.Point(22, 37);
            this.efLabel7.Name = "efLabel7";
            this.efLabel7.Size = new System.Drawing.Size(41, 15);
            this.efLabel7.TabIndex = 30;
            this.efLabel7.Text = "帐套";
            // 
            // efDP_VOUCHER_DATE_TO
            // 
            this.efDP_VOUCHER_DATE_TO.Location = new System.Drawing.Point(585, 29);
            this.efDP_VOUCHER_DATE_TO.Name = "efDP_VOUCHER_DATE_TO";
            this.efDP_VOUCHER_DATE_TO.Size = new System.Drawing.Size(144, 21);
            this.efDP_VOUCHER_DATE_TO.TabIndex = 3;
            // 
            // efDP_VOUCHER_DATE_FROM
            // 
            this.efDP_VOUCHER_DATE_FROM.Location = new System.Drawing.Point(385, 29);
            this.efDP_VOUCHER_DATE_FROM.Name = "efDP_VOUCHER_DATE_FROM";
            this.efDP_VOUCHER_DATE_FROM.Size = new System.Drawing.Size(144, 21);
            this.efDP_VOUCHER_DATE_FROM.TabIndex = 2;
            // 
            // efLabel8
            // 
            this.efLabel8.BackColor = System.Drawing.Color.Transparent;
            this.efLabel8.Location = new System.Drawing.Point(299, 32);
            this.efLabel8.Name = "efLabel8";
            this.efLabel8.Size = new System.Drawing.Size(104, 24);
            this.efLabel8.TabIndex = 23;
            this.efLabel8.Text = "凭证日期范围";
            // 
            // efComboBox5
            // 
            this.efComboBox5.EFCname = "";
            this.efComboBox5.EFDropDown = false;
            this.efComboBox5.Location = new System.Drawing.Point(736, 72);
            this.efComboBox5.Name = "efComboBox5";
            this.efComboBox5.Size = new System.Drawing.Size(72, 20);
            this.efComboBox5.TabIndex = 13;
            // 
            // efGroupBox3
            // 
            this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox3.Controls.Add(this.efGrid1);
            this.efGroupBox3.Location = new System.Drawing.Point(8, 144);
            this.efGroupBox3.Name = "efGroupBox3";
            this.efGroupBox3.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox3.Size = new System.Drawing.Size(992, 472);
            this.efGroupBox3.TabIndex = 6;
            this.efGroupBox3.TabStop = false;
            this.efGroupBox3.Text = "未记帐凭证记录区";
            // 
            // efGrid1
            // 
            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = false;
            this.efGrid1.EFAllowMenuChoiceAll = false;
            this.efGrid1.EFAllowMenuNew = false;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 8;
            this.efGrid1.EFRows = 1;
            this.efGrid1.EFUserCols = 7;
            this.efGrid1.EFUserRows = 0;
            this.efGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.efGrid1.Location = new System.Drawing.Point(16, 24);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 1;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(968, 440);
            this.efGrid1.TabIndex = 0;
            this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
            this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
            // 
            // FormACAAP31
            // 
            this.ClientSize = new System.Drawing.Size(1016, 715);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efComboBox5);
            this.Controls.Add(this.efGroupBox3);
            this.Name = "FormACAAP31";
            this.Text = "FormACAAP31（凭证记帐）";
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP31_EF_DO_F3);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP31_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP31_EF_CANCEL_DO_F3);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP31_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAP31_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP31_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP31_EF_CANCEL_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP31_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox3, 0);
            this.Controls.SetChildIndex(this.efComboBox5, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.efGroupBox2.ResumeLayout(false);
            this.efGroupBox2.PerformLayout();
            this.efGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
        #region F2
        private void FormACAAP31_EF_DO_F2(object sender, EF.EF_Args e)   //查询
        {
            p_query_data();


        }
        #endregion
        #region 过帐
        private void FormACAAP31_EF_PRE_DO_F3(object sender, EF.EF_Args e)    //过帐f3
        {
            // A row count of 1 means the grid holds only its header row, so there is nothing to
            // select yet.
            if (efGrid1.Rows.Count == 1)
            { EFMsgInfo = "请先查询凭证记录,然后进行过帐!"; }
            else
                efGrid1.AllowEditing = true;
        }
        private void FormACAAP31_EF_DO_F3(object sender, EF.EF_Args e)   	/*执行过帐*/

        {
            // Builds one request per batch. Each request uses the same four named columns, filled
            // row by row from the ticked grid rows.
            EIInfo poFromData = new EIInfo();
            EIInfo poToData = null;
            // num is the next row index inside the current request, and i counts the rows already
            // added to it.
            int num = 1;
            int i = 0;
            bool lb_failed = false;

            poFromData.SetColName(1, 1, "company_code");
            poFromData.SetColName(1, 3, "voucher_no");
            poFromData.SetColName(1, 4, "vchr_status");
            poFromData.SetColName(1, 5, "voucher_date");

            for (int row = 1; row < this.efGrid1.Rows.Count; row++)
            {

                // A row is selected when the text of its check_option cell equals the text of
                // true.
                if (this.efGrid1[row, "check_option"].ToString() == (true).ToString())
                {
                    poFromData.SetColVal(1, num, "company_code", this.efGrid1.GetData(row, "company_code").ToString());
                    poFromData.SetColVal(1, num, "voucher_no", this.efGrid1.GetData(row, "voucher_no").ToString());
                    poFromData.SetColVal(1, num, "vchr_status", this.efGrid1.GetData(row, "vchr_status").ToString());
                    poFromData.SetColVal(1, num, "voucher_date", this.efGrid1.GetData(row, "voucher_date").ToString());
                    num = num + 1;
                    i = i + 1;

                }
                // Once 100 rows are collected, the batch is sent. On success a fresh request with
                // the same column names is started, and num drops from 101 back to 1. A failing
                // batch stops the loop, so later rows are never sent.
                if (i == 100)
                {
                    poToData = EI.EITuxedo.CallService("acaap31_prc", poFromData);

                    if (poToData.sys_info.flag != 0) { lb_failed = true; break; }
                    poFromData = new EIInfo();
                    poFromData.SetColName(1, 1, "company_code");
                    poFromData.SetColName(1, 3, "voucher_no");
                    poFromData.SetColName(1, 4, "vchr_status");
                    poFromData.SetColName(1, 5, "voucher_date");
                    i = 0;
                    num = num - 100;

                }
            }

            // The last partial batch is sent only if no earlier batch failed. When a failure
            // occurred, poToData still holds the failing batch's reply, and its message is the one
            // shown.
            if (!lb_failed)
            {
                num = 0;
                poToData = EI.EITuxedo.CallService("acaap31_prc", poFromData);
            }

            // In both outcomes the grid is queried again so it shows current statuses. Only
            // buttonStatusHold differs, and the message comes from the last service reply.
            if (!lb_failed && poToData.sys_info.flag == 0)
            {

                ef_args.buttonStatusHold = false;

                p_query_data();
                EFMsgInfo = poToData.sys_info.msg;
                return;
            }
            else
            {
                ef_args.buttonStatusHold = true;
                p_query_data();
                EFMsgInfo = poToData.sys_info.msg;

            }
        }
         /// <summary>
         /// Cancelling posting discards the ticks by querying again and releases the held button
         /// state.
         /// </summary>
         private void FormACAAP31_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)   //cancel3
        {
            p_query_data();
            ef_args.buttonStatusHold = false;
        }



        #endregion
        #region   过帐回退
        private void FormACAAP31_EF_PRE_DO_F4(object sender, EF.EF_Args e)  //过帐回退预执行
        {
            if (efGrid1.Rows.Count == 1)
            { EFMsgInfo = "请先查询凭证记录,然后进行过帐回退!"; }
            else
                efGrid1.AllowEditing = true;
        }
        /// <summary>
        /// Mirrors the posting handler step for step, including the 100-row batching and the stop
        /// on the first failed batch. The only difference is that rows go to "acaap31_c_prc".
        /// </summary>
        private void FormACAAP31_EF_DO_F4(object sender, EF.EF_Args e)    //执行过帐回退f4

        {
            EIInfo poFromData = new EIInfo();
            EIInfo poToData = null;
            int num = 1;
            int i = 0;
            bool lb_failed = false;

            poFromData.SetColName(1, 1, "company_code");
            poFromData.SetColName(1, 3, "voucher_no");
            poFromData.SetColName(1, 4, "vchr_status");
            poFromData.SetColName(1, 5, "voucher_date");

            for (int row = 1; row < this.efGrid1.Rows.Count; row++)
            {

                if (this.efGrid1[row, "check_option"].ToString() == (true).ToString())
                {
                    poFromData.SetColVal(1, num, "company_code", this.efGrid1.GetData(row, "company_code").ToString());
                    poFromData.SetColVal(1, num, "voucher_no", this.efGrid1.GetData(row, "voucher_no").ToString());
                    poFromData.SetColVal(1, num, "vchr_status", this.efGrid1.GetData(row, "vchr_status").ToString());
                    poFromData.SetColVal(1, num, "voucher_date", this.efGrid1.GetData(row, "voucher_date").ToString());
                    num = num + 1;
                    i = i + 1;

                }
                if (i == 100)
                {
                    poToData = EI.EITuxedo.CallService("acaap31_c_prc", poFromData);

                    if (poToData.sys_info.flag != 0) { lb_failed = true; break; }
                    poFromData = new EIInfo();
                    poFromData.SetColName(1, 1, "company_code");
                    poFromData.SetColName(1, 3, "voucher_no");
                    poFromData.SetColName(1, 4, "vchr_status");
                    poFromData.SetColName(1, 5, "voucher_date");
                    i = 0;
                    num = num - 100;

                }
            }

            if (!lb_failed)
            {
                num = 0;
                poToData = EI.EITuxedo.CallService("acaap31_c_prc", poFromData);
            }

            if (!lb_failed && poToData.sys_info.flag == 0)
            {

                ef_args.buttonStatusHold = false;

                p_query_data();
                EFMsgInfo = poToData.sys_info.msg;
                return;
            }
            else
            {
                ef_args.buttonStatusHold = true;
                p_query_data();
                EFMsgInfo = poToData.sys_info.msg;

            }
        }
          /// <summary>
          /// Cancelling the rollback also queries again and releases the held button state.
          /// </summary>
          private void FormACAAP31_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)    //过帐回退cancel
        {
            p_query_data();
            ef_args.buttonStatusHold = false;
        }

        #endregion





        /// <summary>
        /// Returns -1 when a filter is invalid or the service fails, and 0 when the query succeeds,
        /// even if no rows come back. The result message is left in EFMsgInfo.
        /// </summary>
        private int p_query_data() 														/*查询函数*/
		{
            base.EFMsgInfo = "";
			if (efCB_COMPANY_CODE2.Text.Trim() == "")
			{
				base.EFMsgInfo = "请先选择帐套！";
				return  -1 ;
			}

            if (efCB_VOUCHER_TYPE_CODE2.Text == null)
            {
                is_voucher_type_code_query = " ";
            }
            else is_voucher_type_code_query = efCB_VOUCHER_TYPE_CODE2.Text;

            is_posting_date_from = efDP_VOUCHER_DATE_FROM.Value.ToString("yyyyMMdd");
            is_posting_date_to = efDP_VOUCHER_DATE_TO.Value.ToString("yyyyMMdd");

            // The first six characters (yyyyMM) of both dates must match, so the range must stay
            // in one month. A range from the last day of one month to the first day of the next is
            // rejected even though it spans only two days.
            if (is_posting_date_from.Substring(0, 6) != is_posting_date_to.Substring(0, 6))
            {
                base.EFMsgInfo = "凭证日期不能跨会计期！";
                return  -1 ;

            }

            EIInfo poFromData = new EIInfo();
			poFromData.SetColName(1, "company_code");
			poFromData.SetColVal(1, "company_code", efCB_COMPANY_CODE2.Text);
            poFromData.SetColName(2, "voucher_type_code");
            poFromData.SetColVal(1, "voucher_type_code", is_voucher_type_code_query);
            poFromData.SetColName(3, "voucher_date_from");
            poFromData.SetColVal(1, "voucher_date_from", is_posting_date_from);
            poFromData.SetColName(4, "voucher_date_to");
            poFromData.SetColVal(1, "voucher_date_to", is_posting_date_to);
            poFromData.SetColName(5, "voucher_no_from");
			// The voucher number bounds are sent trimmed. Either bound may be empty, and each text
			// box is limited to 7 characters.
			poFromData.SetColVal(1, "voucher_no_from",efTextBox1.Text.Trim());
            poFromData.SetColName(6, "voucher_no_to");
			poFromData.SetColVal(1, "voucher_no_to", efTextBox2.Text.Trim());
            poFromData.SetColName(7, "flag");
            poFromData.SetColVal(1, "flag", flag_prc);

         
			EIInfo poToData = EI.EITuxedo.CallService("acaap31_inq", poFromData);
			if (poToData.sys_info.flag != 0)
			{
				base.EFMsgInfo = poToData.sys_info.msg;
				return  -1 ;
			}
			else
			{
				// The grid rows are replaced by the service result block. EFRows includes the
				// header row, so 6 rows are reported as 5 records.
				poToData.GetBlockVal(efGrid1);
				if (efGrid1.EFRows == 1)
				{
					base.EFMsgInfo = "没有可记帐的凭证！";
					return  0 ;
				}
				else
				{
					base.EFMsgInfo = "共查询到" + (efGrid1.EFRows - 1).ToString() + "条记录！";
					return  0 ;
				}
			}
		}
		/// <summary>
		/// Fills the company combo and its name box with the companies linked to the current user.
		/// It then loads the voucher status list used to display the vchr_status column.
		/// </summary>
		private void FormACAAP31_Load(object sender, System.EventArgs e)
		{
			EIInfo loCommInfo = new EI.EIInfo();
            string userid = loCommInfo.sys_info.userid;


            // Single quotes in the user id are doubled so the value stays inside the SQL string
            // literal.
            string ls_str = "select company_code as 帐套, company_cname as 帐套名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + (userid == null ? null : userid.Replace("'", "''")) + "') order by company_code";
            Class1_sm.初始默认值(ls_str, efCB_COMPANY_CODE2, efCOMPANY_CNAME, sender);

            Hashtable table = new Hashtable();
            int flag_i = 0;
            EIInfo poFromData = new EIInfo();
            EIInfo poToData = EI.EITuxedo.CallService("acaaml_inq", poFromData);
            if (poToData.sys_info.flag != 0 )
            {
                MessageBox.Show("凭证状态查询失败，请查看TACAAML表！");
                // If the status lookup fails or returns no rows, the form is disposed right after
                // the message box, so it cannot be used without the status descriptions.
                this.Dispose(true);
            }
            else
            {
                if (poToData.blk_info[0].Row == 0)
                {
                    MessageBox.Show("未查询到凭证状态记录，请查看TACAAML表！");
                    this.Dispose(true);
                }
                else
                {
                    for (flag_i = 1; flag_i <= poToData.blk_info[0].Row; flag_i++)
                    {
                        // Hashtable.Add throws ArgumentException if the service returns the same
                        // vchr_status twice.
                        table.Add(poToData.GetColVal(flag_i, "vchr_status"), poToData.GetColVal(flag_i, "vchr_status_desc"));
                    }

                    // With this map set, the grid shows each status description in place of its
                    // raw code.
                    efGrid1.Cols[efGrid1.Cols["vchr_status"].Index].DataMap = table;

                }
            }

		}
		private void efGrid1_Click(object sender, System.EventArgs e)
		{
	

		}

	

		/// <summary>
		/// Rebuilds the company list each time the drop-down opens, using the same query as form
		/// load, with the user id's quotes doubled.
		/// </summary>
		private void efCB_COMPANY_CODE2_EFDropDownEvent(object sender, System.EventArgs e)
		{
			EI.EIInfo loCommInfo = new EI.EIInfo();
			String ls_user = loCommInfo.sys_info.userid;
			if (ls_user != null) ls_user = ls_user.Replace("'", "''");
		
			String ls_str = "select company_code as 帐套, company_cname as 帐套名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + ls_user+ "') order by company_code";
			Class1_sm.下拉列表(ls_str, efCB_COMPANY_CODE2, efCOMPANY_CNAME,sender);
		}

		/// <summary>
		/// Lists the voucher types of the company code currently typed or chosen. The code is
		/// trimmed and its quotes are doubled before it goes into the query, and the chosen type's
		/// description goes to efTextBox3.
		/// </summary>
		private void efCB_VOUCHER_TYPE_CODE2_EFDropDownEvent(object sender, System.EventArgs e)
		{
			String ls_company_code = efCB_COMPANY_CODE2.Text.Trim().Replace("'", "''");
			String ls_str = "select voucher_type_code as 凭证类别,voucher_type_desc as 中文描述 from  tacaam9 where COMPANY_CODE = '" + ls_company_code+ "'order by voucher_type_code";
			Class1_sm.下拉列表(ls_str, efCB_VOUCHER_TYPE_CODE2, efTextBox3);
		}

		private void efGroupBox2_Enter(object sender, System.EventArgs e)
		{
		
		}

        /// <summary>
        /// Limits grid editing by the current button-bar action. Insert blocks every cell, while
        /// update and cancel allow only the check_option column to change.
        /// </summary>
        private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            switch (ef_args.buttonNow)
            {

                case (int)EF.EFButtonBar.EF_BUTTON.EF_BUTTON_INSERT:
                    e.Cancel = true;
                    break;

                case (int)EF.EFButtonBar.EF_BUTTON.EF_BUTTON_UPDATE:
                    if (efGrid1.Cols[e.Col].Name == "check_option")
                    {
                        e.Cancel = false;
                    }
                    else
                        e.Cancel = true;
                    break;

                case (int)EF.EFButtonBar.EF_BUTTON.EF_BUTTON_CANCEL:
                    if (efGrid1.Cols[e.Col].Name == "check_option")
                    {
                        e.Cancel = false;
                    }
                    else
                        e.Cancel = true;
                    break;

                default:
                    // A buttonNow value outside 0 to 11 is reset to the insert action, and editing
                    // is blocked as well.
                    if (!(ef_args.buttonNow >= 0 && ef_args.buttonNow <= 11))
                        ef_args.buttonNow = (int)EF.EFButtonBar.EF_BUTTON.EF_BUTTON_INSERT;
                    e.Cancel = true;
                    break;

            }
        }

        /// <summary>
        /// The new value takes effect only at the next query. Rows already in the grid are not
        /// reloaded.
        /// </summary>
        private void efCheckBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (efCheckBox1.Checked == true)
            {
                flag_prc = "Y";
            }
            else
            { flag_prc = "N"; }
        }


	}
}
