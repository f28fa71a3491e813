/*
 * Maintains bank account code records for one account set (company code) through a toolbar-driven
 * Windows Forms screen backed by EITuxedo services. The combo box and three text boxes form one
 * query record sent to acaamg_inq, and the result block is loaded into efGrid1. Add, update and
 * delete send the grid block to acaamg_ins, acaamg_upd and acaamg_del after efGrid_valueCheck
 * passes. A successful call, or any cancel, re-runs p_query. The PRE handlers disable the query
 * text boxes and p_query re-enables them, while ef_args.buttonNow decides which grid cells
 * efGrid1_BeforeEdit lets the user edit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EF;
using EI;
using C1.Win.C1FlexGrid;

namespace AC
{
	public class FormACAAM11 : EF.EFForm
    {
		private EF.EFGroupBox efGroupBox1;
		private EF.EFTextBox q_bank_account_code;
		private EF.EFLabel efLabel1;
		private EF.EFGrid efGrid1;
		private EF.EFLabel efLabel3;
		private EF.EFLabel efLabel2;
		private EF.EFTextBox q_bank_account;
		private EF.EFTextBox q_bank_code;
        private EF.EFLabel efLabel4;
        /// <summary>
        /// Holds the account set code; its text is the query filter and is copied into every
        /// checked row before an add.
        /// </summary>
        private EF.EFComboBox efCB_COMPANY_CODE;
        /// <summary>
        /// Disabled box showing the account set name, filled by the Class1_sm helpers together with
        /// the combo box.
        /// </summary>
        private EF.EFTextBox efCOMPANY_CNAME;
        private EF.EFLabel efLabel5;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        public FormACAAM11()
        {
            InitializeComponent();
            Init_EFGrid1_UserData();
            // The designer creates 2 rows; cutting the count to 1 removes the second one until a
            // query fills the grid.
            this.efGrid1.Rows.Count = 1;  //不显示空行
        }
        /// <summary>
        /// 初始化Grid栏位UserData
        /// </summary> 
        private void Init_EFGrid1_UserData()
        {
            //根据column名找到index,便于之后用index来判断要处理那些栏位
            this.efGrid1.Cols["check_option"].UserData = 1;
            // UserData 2 marks the columns that efGrid1_BeforeEdit locks while buttonNow is 3;
            // check_option gets 1, so it stays editable there.
            this.efGrid1.Cols["company_code"].UserData = 2;
            this.efGrid1.Cols["bank_account_code"].UserData = 2;
        }

        private void p_query()
        {
            EIInfo inData = new EIInfo();
            this.Cursor = Cursors.WaitCursor;
            string[] strName = { "company_code",
					     "bank_account_code",
					     "bank_account",
					     "bank_code" };
            string[] strValue = { 
                                this.efCB_COMPANY_CODE.Text.Trim(),
                                this.q_bank_account_code.Text.Trim(),
                                this.q_bank_account.Text.Trim(),
                                this.q_bank_code.Text.Trim()};
            // Builds one condition row: column names are numbered from 1 and every value goes into
            // row 1, so the four filters travel as a single record.
            for (int i = 0; i < strName.Length; i++)
			{
				inData.SetColName((i+1),strName[i]);
				inData.SetColVal(1,(String)strName[i],(String)strValue[i]);
			}
            EIInfo outData = EITuxedo.CallService("acaamg_inq", inData);

            // sqlcode 0 means success: the grid is reloaded, the row count of the first block is
            // reported, and buttonNow is reset to 1 with its button status set back to main.
            if (outData.sys_info.sqlcode == 0)
            {
                outData.GetBlockVal(this.efGrid1);
                base.EFMsgInfo = "查到 " + outData.blk_info[0].row + " 条记录!";
                ef_args.buttonNow = 1;
                ef_args.b_info[ef_args.buttonNow].Status = EFButtonKeysStatus.main;
            }
            else
                base.EFMsgInfo = "查询失败!" + outData.sys_info.msg + " sqlcode = " + outData.sys_info.sqlcode.ToString() + " " + outData.sys_info.sqlmes;
            // Runs on both branches, so the wait cursor is cleared whether or not the query
            // succeeded.
            this.Cursor = Cursors.Default;
            //查询状态下query栏位才可以
            q_bank_account.Enabled = true;
            q_bank_account_code.Enabled = true;
            q_bank_code.Enabled = true;
        }

        #region 检查选中记录的栏位值

        /// <summary>
        /// Returns true only when every checked data row has a bank_account_code of at most 6
        /// characters after trimming its display text. For example "AB1234" passes, but "AB12345"
        /// (7 characters) selects that cell, posts a message and returns false. Node rows and
        /// unchecked rows are skipped. A null check_option is written back as false before it is
        /// read. Any exception returns false with no message.
        /// </summary>
        private bool efGrid_valueCheck()
        {
            int i = this.efGrid1.Rows.Fixed;
            int j = 0;
            try
            {
                for (; i <= this.efGrid1.Rows.Count - 1; i++)
                {
                    if (this.efGrid1.Rows[i].IsNode)
                        continue;
                    if (this.efGrid1[i, "check_option"] == null)
                        this.efGrid1[i, "check_option"] = false;
                    if (!(bool)this.efGrid1.GetData(i, "check_option"))
                        continue;
                    // Column scanning starts one past the fixed columns, so the first non-fixed
                    // column is never examined.
                    for (j = this.efGrid1.Cols.Fixed + 1; j <= this.efGrid1.Cols.Count - 1; j++)
                    {
                        switch (this.efGrid1.Cols[j].Name)
                        {
                            case "bank_account_code":
                                if (this.efGrid1.GetDataDisplay(i, j).Trim().Length > 6)
                                {
                                    this.efGrid1.Select(i, j, true);
                                    base.EFMsgInfo = "银行帐号代码不可大于6位，请修正!";
                                    return false;
                                }
                                break;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            // Cleared only on success; callers set it to true themselves when this returns false.
            ef_args.buttonStatusHold = false;
            return true;
        }
        #endregion

		/// <summary>
		/// Clean up any resources being used.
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


		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM11));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.efLabel4 = new EF.EFLabel();
            this.efCB_COMPANY_CODE = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.q_bank_account_code = new EF.EFTextBox();
            this.efLabel1 = new EF.EFLabel();
            this.q_bank_account = new EF.EFTextBox();
            this.q_bank_code = new EF.EFTextBox();
            this.efCOMPANY_CNAME = new EF.EFTextBox();
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efCB_COMPANY_CODE);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.q_bank_account_code);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.q_bank_account);
            this.efGroupBox1.Controls.Add(this.q_bank_code);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CNAME);
            this.efGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox1.Location = new System.Drawing.Point(12, 41);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(992, 104);
            this.efGroupBox1.TabIndex = 8;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件区";
            // 
            // efLabel5
            // 
            this.efLabel5.AutoSize = true;
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(233, 33);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(77, 12);
            this.efLabel5.TabIndex = 114;
            this.efLabel5.Text = "帐套中文名称";
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel4.Location = new System.Drawing.Point(37, 22);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(53, 24);
            this.efLabel4.TabIndex = 113;
            this.efLabel4.Text = "帐   套";
            this.efLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // efCB_COMPANY_CODE
            // 
            this.efCB_COMPANY_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_COMPANY_CODE.EFCname = "";
            this.efCB_COMPANY_CODE.EFDropDown = true;
            this.efCB_COMPANY_CODE.FormattingEnabled = true;
            this.efCB_COMPANY_CODE.Location = new System.Drawing.Point(117, 25);
            this.efCB_COMPANY_CODE.Name = "efCB_COMPANY_CODE";
            this.efCB_COMPANY_CODE.Size = new System.Drawing.Size(102, 20);
            this.efCB_COMPANY_CODE.TabIndex = 111;
            this.efCB_COMPANY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_COMPANY_CODE_EFDropDownEvent);
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel3.Location = new System.Drawing.Point(446, 60);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(60, 24);
            this.efLabel3.TabIndex = 5;
            this.efLabel3.Text = "银行代码";
            this.efLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel2.Location = new System.Drawing.Point(245, 60);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(65, 24);
            this.efLabel2.TabIndex = 4;
            this.efLabel2.Text = "银行帐号";
            this.efLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // q_bank_account_code
            // 
            this.q_bank_account_code.EFEname = null;
            this.q_bank_account_code.EFLeaveExpression = ".*";
            this.q_bank_account_code.EFLen = 6;
            this.q_bank_account_code.Location = new System.Drawing.Point(117, 60);
            this.q_bank_account_code.MaxLength = 6;
            this.q_bank_account_code.Name = "q_bank_account_code";
            this.q_bank_account_code.Size = new System.Drawing.Size(104, 21);
            this.q_bank_account_code.TabIndex = 3;
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.efLabel1.Location = new System.Drawing.Point(19, 60);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(81, 24);
            this.efLabel1.TabIndex = 2;
            this.efLabel1.Text = "银行帐号代码";
            this.efLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // q_bank_account
            // 
            this.q_bank_account.EFEname = null;
            this.q_bank_account.EFLeaveExpression = ".*";
            this.q_bank_account.EFLen = 30;
            this.q_bank_account.Location = new System.Drawing.Point(316, 60);
            this.q_bank_account.MaxLength = 30;
            this.q_bank_account.Name = "q_bank_account";
            this.q_bank_account.Size = new System.Drawing.Size(104, 21);
            this.q_bank_account.TabIndex = 6;
            // 
            // q_bank_code
            // 
            this.q_bank_code.EFEname = null;
            this.q_bank_code.EFLeaveExpression = ".*";
            this.q_bank_code.EFLen = 5;
            this.q_bank_code.Location = new System.Drawing.Point(512, 60);
            this.q_bank_code.MaxLength = 5;
            this.q_bank_code.Name = "q_bank_code";
            this.q_bank_code.Size = new System.Drawing.Size(104, 21);
            this.q_bank_code.TabIndex = 7;
            // 
            // efCOMPANY_CNAME
            // 
            this.efCOMPANY_CNAME.EFEname = null;
            this.efCOMPANY_CNAME.EFLeaveExpression = ".*";
            this.efCOMPANY_CNAME.EFLen = 32767;
            this.efCOMPANY_CNAME.Enabled = false;
            this.efCOMPANY_CNAME.Location = new System.Drawing.Point(316, 25);
            this.efCOMPANY_CNAME.Name = "efCOMPANY_CNAME";
            this.efCOMPANY_CNAME.Size = new System.Drawing.Size(104, 21);
            this.efCOMPANY_CNAME.TabIndex = 112;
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
            this.efGrid1.EFCols = 13;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = ((short)(12));
            this.efGrid1.EFUserRows = ((short)(1));
            this.efGrid1.Location = new System.Drawing.Point(12, 172);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(992, 441);
            this.efGrid1.TabIndex = 9;
            this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellButtonClick);
            this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
            // 
            // FormACAAM11
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efGrid1);
            this.Name = "FormACAAM11";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM11_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM11_EF_DO_F3);
            this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM11_EF_PRE_DO_F5);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM11_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM11_EF_CANCEL_DO_F5);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM11_EF_CANCEL_DO_F3);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM11_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAM11_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM11_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM11_EF_CANCEL_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM11_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGrid1, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// F2 only queries; no validation or selection is needed.
        /// </summary>
        private void FormACAAM11_EF_DO_F2(object sender, EF_Args e)
        {
            //query
            p_query();
        }

        #region 工具栏点击事件触发  新增

        /// <summary>
        /// At least one row must be chosen and pass efGrid_valueCheck before anything is sent.
        /// </summary>
        private void FormACAAM11_EF_DO_F3(object sender, EF_Args e)
        {
            //add
            EIInfo inData;
            EIInfo outData;
            if (efGrid1.EFChoiceCount == 0)
            {
                base.EFMsgInfo = "必须选中需要操作的记录!";
                return;
            }
            inData = new EIInfo();
            if (efGrid_valueCheck().Equals(false))
            {
                ef_args.buttonStatusHold = true;
                return;
            }
            // Must run before SetBlockVal so the checked rows carry the account set chosen in the
            // combo box to acaamg_ins.
            Copy_Cell(efGrid1, "company_code", this.efCB_COMPANY_CODE.Text);
            inData.SetBlockVal(this.efGrid1);
            outData = EITuxedo.CallService("acaamg_ins", inData);
            // Success needs both sqlcode 0 and flag 0. Flag -1 shows a modal error and keeps the
            // button status; any other failure is reported in the status message.
            if (outData.sys_info.sqlcode.Equals(0) && outData.sys_info.flag.Equals(0))
            {
                p_query();
                base.EFMsgInfo = "新增成功!";
            }
            else
            {
                if (outData.sys_info.flag.Equals(-1))
                {
                    System.Windows.Forms.MessageBox.Show(outData.sys_info.msg.ToString()+outData.sys_info.sqlcode.ToString(), "Error");
                    ef_args.buttonStatusHold = true;
                }
                else
                    base.EFMsgInfo = "新增失败!" + outData.sys_info.msg + " sqlcode = " + outData.sys_info.sqlcode.ToString() + " " + outData.sys_info.sqlmes;
            }
        }
        #endregion
        #region 工具栏点击事件触发  修改

        /// <summary>
        /// Same flow as add, except company_code is not overwritten, so rows keep the account set
        /// they were loaded with.
        /// </summary>
        private void FormACAAM11_EF_DO_F4(object sender, EF_Args e)
        {
            //update
            EIInfo inData;
            EIInfo outData;
            if (efGrid1.EFChoiceCount <= 0)
            {
                base.EFMsgInfo = "必须选中需要操作的记录!";
                return;
            }
            inData = new EIInfo();
            if (efGrid_valueCheck().Equals(false))
            {
                ef_args.buttonStatusHold = true;
                return;
            }
            inData.SetBlockVal(this.efGrid1);
            outData = EITuxedo.CallService("acaamg_upd", inData);
            if (outData.sys_info.sqlcode.Equals(0) && outData.sys_info.flag.Equals(0))
            {
                p_query();
                base.EFMsgInfo = "修改成功!";
            }
            else
            {
                if (outData.sys_info.flag.Equals(-1))
                {
                    System.Windows.Forms.MessageBox.Show(outData.sys_info.msg.ToString() + outData.sys_info.sqlcode.ToString(), "Error");
                    ef_args.buttonStatusHold = true;
                }
                else
                    base.EFMsgInfo = "修改失败!" + outData.sys_info.msg + " sqlcode = " + outData.sys_info.sqlcode.ToString() + " " + outData.sys_info.sqlmes;
            }
        }
        #endregion
        #region 工具栏点击事件触发  删除

        private void FormACAAM11_EF_DO_F5(object sender, EF_Args e)
        {
            //delete
            EIInfo inData;
            EIInfo outData;
            // Validation runs before the selection check here, so an over-long code in a checked
            // row is reported even when deleting.
            if (efGrid_valueCheck().Equals(false))
            {
                ef_args.buttonStatusHold = true;
                return;
            }
            if (efGrid1.EFChoiceCount <= 0)
            {
                base.EFMsgInfo = "必须选中需要操作的记录!";
                return;
            }
            inData = new EIInfo();
            inData.SetBlockVal(this.efGrid1);
            outData = EITuxedo.CallService("acaamg_del", inData);
            // On success the re-query both refreshes the grid and re-enables the query boxes.
            if (outData.sys_info.sqlcode.Equals(0) && outData.sys_info.flag.Equals(0))
            {
                p_query();
                base.EFMsgInfo = "删除成功!";
            }
            else
            {
                if (outData.sys_info.flag.Equals(-1))
                {
                    System.Windows.Forms.MessageBox.Show(outData.sys_info.msg.ToString() + outData.sys_info.sqlcode.ToString(), "Error");
                    ef_args.buttonStatusHold = true;
                    return;
                }
                else
                    base.EFMsgInfo = "删除失败!" + outData.sys_info.msg + " sqlcode = " + outData.sys_info.sqlcode.ToString() + " " + outData.sys_info.sqlmes;
            }
        }
        #endregion

        #region   新增  Grid中增加一行空行并选中

        /// <summary>
        /// Entering add mode locks the query boxes so the filters cannot change while new rows are
        /// being entered.
        /// </summary>
        private void FormACAAM11_EF_PRE_DO_F3(object sender, EF_Args e)
        {
            //pre_add

            //在新增时进行无法进行查询操作
            q_bank_account.Enabled = false;
            q_bank_account_code.Enabled = false;
            q_bank_code.Enabled = false;
            // Appends one empty row at the bottom of the grid.
            this.efGrid1.Rows.Count = this.efGrid1.Rows.Count + 1;
            // Writes true into column 1 of the row whose index equals EFUserRows, which is 1 in
            // the designer settings.
            this.efGrid1.SetData(this.efGrid1.EFUserRows, 1, true);
        }
        #endregion

        private void FormACAAM11_EF_PRE_DO_F4(object sender, EF_Args e)
        {
            //query栏位不允许编辑
            //在编辑时不进行查询操作
            q_bank_account.Enabled = false;
            q_bank_account_code.Enabled = false;
            q_bank_code.Enabled = false;
        }

        private void FormACAAM11_EF_PRE_DO_F5(object sender, EF_Args e)
        {
            //query栏位不允许编辑
            //在删除时不进行查询操作
            q_bank_account.Enabled = false;
            q_bank_account_code.Enabled = false;
            q_bank_code.Enabled = false;
        }

        /// <summary>
        /// Cancelling any edit mode re-queries, which discards unsaved grid edits, resets buttonNow
        /// to 1 and re-enables the query boxes.
        /// </summary>
        private void FormACAAM11_EF_CANCEL_DO_F3(object sender, EF_Args e)
        {
            p_query();
        }

        private void FormACAAM11_EF_CANCEL_DO_F4(object sender, EF_Args e)
        {
            p_query();
        }

        private void FormACAAM11_EF_CANCEL_DO_F5(object sender, EF_Args e)
        {
            p_query();
        }




        #region 确定栏位可否编辑

        /// <summary>
        /// Cancels or allows each edit based on buttonNow. With 2, every cell is editable. With 3,
        /// columns whose UserData is 2 are locked. With 4 or 5, only check_option is editable. Any
        /// other value locks every cell. For example, with buttonNow 3 an edit of bank_account_code
        /// is cancelled.
        /// </summary>
        private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            switch (ef_args.buttonNow)
            {
                case 2:
                    e.Cancel = false;
                    break;
                case 3:
                    // A column without UserData converts to 0, so under mode 3 it stays editable.
                    if (Convert.ToInt32(this.efGrid1.Cols[e.Col].UserData) == 2)
                        e.Cancel = true;
                    else
                        e.Cancel = false;
                    break;
                case 4:
                    if (this.efGrid1.Cols[e.Col].Name == "check_option")
                        e.Cancel = false;
                    else
                        e.Cancel = true;
                    break;
                case 5:
                    if (this.efGrid1.Cols[e.Col].Name == "check_option")
                        e.Cancel = false;
                    else
                        e.Cancel = true;
                    break;
                default:
                    // Values outside 0..11 are pulled back to 1 so later handlers see a known
                    // mode.
                    if (ef_args.buttonNow < 0 || ef_args.buttonNow > 11)
                        ef_args.buttonNow = 1;
                    e.Cancel = true;
                    break;
            }
        }
        #endregion

        #region 下拉菜单及初始默认值

        /// <summary>
        /// Column indexes 2 and 9 are fixed positions from the grid's ColumnInfo resource;
        /// reordering columns there means updating these cases.
        /// </summary>
        private void efGrid1_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            switch (e.Col)
            {
                case 2:
                    string sqls1 = "select company_code as 帐套,COMPANY_CNAME as 帐套中文名 from  tacaam1";
                    Class1_sm.下拉列表(sqls1, this.efGrid1, e);
                break;
                case 9:
                    string sqls3 = "select distinct currency_kind as 币种,currency_cname as 货币名称 from tacaam6 order by currency_kind";
                    Class1_sm.下拉列表(sqls3, this.efGrid1, e);
                    break;
                default:
                    break;
            }
        }

        //初始默认值
        private void FormACAAM11_Load(object sender, System.EventArgs e)
        {
            // 帐套
            EIInfo tmpEI0 = new EIInfo();
            // Only lists account sets linked to the current user id in tacaamk; the id is quoted
            // through SqlLiteral because it is concatenated into the SQL text.
            string sqlcmd6 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + SqlLiteral(tmpEI0.sys_info.userid) + "') order by company_code";
            Class1_sm.初始默认值(sqlcmd6, this.efCB_COMPANY_CODE, this.efCOMPANY_CNAME, sender);  
        }
        //帐套
        private void efCB_COMPANY_CODE_EFDropDownEvent(object sender, System.EventArgs e)
        {
            EIInfo tmpEI0 = new EIInfo();
            // Same query as the Load handler; the two strings need to be kept in step.
            string sqlcmd6 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + SqlLiteral(tmpEI0.sys_info.userid) + "') order by company_code";
            Class1_sm.下拉列表(sqlcmd6, this.efCB_COMPANY_CODE, this.efCOMPANY_CNAME, sender);          
        }

        //SQL字符串常量中的单引号转义
        private static string SqlLiteral(object value)
        {
            // Doubles each single quote so the value stays inside its SQL string literal, for
            // example a'b becomes a''b.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Sets the named column to str in every row whose check_option prints as "True"; the loop
        /// starts at row 0, so fixed rows are tested as well.
        /// </summary>
        private void Copy_Cell(EFGrid Grid1, string col_name, string str)
        {
            for (int i = 0; i < Grid1.Rows.Count; i++)
            {
               
                if (Grid1[i, "check_option"].ToString().Equals("True"))
                {
                    Grid1[i, col_name] = str;
                }

            }
        }

        #endregion
    }
}
