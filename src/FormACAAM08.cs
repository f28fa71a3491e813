/*
 * Shows, adds, edits and deletes accounting-period rows for one account set (帐套) through the
 * EITuxedo services acaam8_inq, acaam8_ins, acaam8_upd and acaam8_del. F2 runs p_query with the
 * period range boxes and the company combo as filters. F3, F4 and F5 check the ticked grid rows,
 * send them with the company code, and run p_query again after a successful call. The PRE_DO
 * handlers disable the range boxes, and p_query enables them again. efGrid1_BeforeEdit decides
 * which cells can be edited from ef_args.buttonNow and from the column UserData tags. Load builds
 * the account-set query AA, which the combo's dropdown handler reuses.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using EF;
using EI;
using GoldPrinter;

namespace AC
{
	public class FormACAAM08 : EFForm
	{
		private EF.EFGroupBox cob_company_code;
		private EF.EFLabel efLabel3;
		private EF.EFLabel efLabel2;
		private EF.EFTextBox q_acc_perd_sta_date;
		private EF.EFLabel efLabel1;
		private EF.EFTextBox q_acc_perd_end_date;
		private EF.EFComboBox cob_companycode;
		private EF.EFGrid efGrid1;
		private EF.EFLabel efLabel4;
		private EF.EFTextBox efTextBox1;
		private EF.EFGroupBox efGroupBox1;
		/// <summary>
		/// SQL text built in FormACAAM08_Load and passed to Class1_sm by both Load and the dropdown
		/// handler. It stays null until Load has run.
		/// </summary>
		private string AA;
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM08));
			this.cob_company_code = new EF.EFGroupBox(this.components);
			this.efLabel4 = new EF.EFLabel();
			this.efTextBox1 = new EF.EFTextBox();
			this.cob_companycode = new EF.EFComboBox(this.components);
			this.efLabel3 = new EF.EFLabel();
			this.efLabel2 = new EF.EFLabel();
			this.q_acc_perd_sta_date = new EF.EFTextBox();
			this.efLabel1 = new EF.EFLabel();
			this.q_acc_perd_end_date = new EF.EFTextBox();
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.cob_company_code.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.efGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cob_company_code
			// 
			this.cob_company_code.BackColor = System.Drawing.SystemColors.Control;
			this.cob_company_code.Controls.Add(this.efLabel4);
			this.cob_company_code.Controls.Add(this.efTextBox1);
			this.cob_company_code.Controls.Add(this.cob_companycode);
			this.cob_company_code.Controls.Add(this.efLabel3);
			this.cob_company_code.Controls.Add(this.efLabel2);
			this.cob_company_code.Controls.Add(this.q_acc_perd_sta_date);
			this.cob_company_code.Controls.Add(this.efLabel1);
			this.cob_company_code.Controls.Add(this.q_acc_perd_end_date);
			this.cob_company_code.ForeColor = System.Drawing.Color.Black;
			this.cob_company_code.Location = new System.Drawing.Point(12, 41);
			this.cob_company_code.Name = "cob_company_code";
			this.cob_company_code.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.cob_company_code.Size = new System.Drawing.Size(992, 71);
			this.cob_company_code.TabIndex = 8;
			this.cob_company_code.TabStop = false;
			this.cob_company_code.Text = "查询条件区";
			// 
			// efLabel4
			// 
			this.efLabel4.AutoSize = true;
			this.efLabel4.BackColor = System.Drawing.Color.Transparent;
			this.efLabel4.Location = new System.Drawing.Point(152, 39);
			this.efLabel4.Name = "efLabel4";
			this.efLabel4.Size = new System.Drawing.Size(53, 12);
			this.efLabel4.TabIndex = 9;
			this.efLabel4.Text = "中文名称";
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Location = new System.Drawing.Point(211, 33);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(173, 21);
			this.efTextBox1.TabIndex = 8;
			// 
			// cob_companycode
			// 
			this.cob_companycode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cob_companycode.EFCname = "";
			this.cob_companycode.EFDropDown = true;
			this.cob_companycode.FormattingEnabled = true;
			this.cob_companycode.Location = new System.Drawing.Point(77, 33);
			this.cob_companycode.Name = "cob_companycode";
			this.cob_companycode.Size = new System.Drawing.Size(60, 20);
			this.cob_companycode.TabIndex = 7;
			this.cob_companycode.EFDropDownEvent += new EF.EFDropDownEventHandler(this.cob_companycode_EFDropDownEvent);
			// 
			// efLabel3
			// 
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.efLabel3.Location = new System.Drawing.Point(15, 32);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(46, 24);
			this.efLabel3.TabIndex = 6;
			this.efLabel3.Text = "帐 套";
			this.efLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.efLabel2.Location = new System.Drawing.Point(606, 33);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(13, 24);
			this.efLabel2.TabIndex = 4;
			this.efLabel2.Text = "-";
			this.efLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// q_acc_perd_sta_date
			// 
			this.q_acc_perd_sta_date.EFEname = null;
			this.q_acc_perd_sta_date.EFLeaveExpression = ".*";
			this.q_acc_perd_sta_date.EFLen = 6;
			this.q_acc_perd_sta_date.Location = new System.Drawing.Point(496, 33);
			this.q_acc_perd_sta_date.MaxLength = 6;
			this.q_acc_perd_sta_date.Name = "q_acc_perd_sta_date";
			this.q_acc_perd_sta_date.Size = new System.Drawing.Size(104, 21);
			this.q_acc_perd_sta_date.TabIndex = 3;
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.efLabel1.Location = new System.Drawing.Point(418, 33);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(72, 24);
			this.efLabel1.TabIndex = 2;
			this.efLabel1.Text = "会计期范围";
			this.efLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// q_acc_perd_end_date
			// 
			this.q_acc_perd_end_date.EFEname = null;
			this.q_acc_perd_end_date.EFLeaveExpression = ".*";
			this.q_acc_perd_end_date.EFLen = 6;
			this.q_acc_perd_end_date.Location = new System.Drawing.Point(625, 33);
			this.q_acc_perd_end_date.MaxLength = 6;
			this.q_acc_perd_end_date.Name = "q_acc_perd_end_date";
			this.q_acc_perd_end_date.Size = new System.Drawing.Size(104, 21);
			this.q_acc_perd_end_date.TabIndex = 5;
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
			this.efGrid1.EFCols = 7;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 6;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.Location = new System.Drawing.Point(17, 30);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(958, 418);
			this.efGrid1.TabIndex = 9;
			this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
			this.efGrid1.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellChanged);
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efGrid1);
			this.efGroupBox1.Location = new System.Drawing.Point(12, 134);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox1.Size = new System.Drawing.Size(992, 465);
			this.efGroupBox1.TabIndex = 10;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "数据显示区";
			// 
			// FormACAAM08
			// 
			this.ClientSize = new System.Drawing.Size(1016, 734);
			this.Controls.Add(this.efGroupBox1);
			this.Controls.Add(this.cob_company_code);
			this.Name = "FormACAAM08";
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM08_EF_DO_F5);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM08_EF_DO_F3);
			this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM08_EF_PRE_DO_F5);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM08_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM08_EF_CANCEL_DO_F5);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM08_EF_CANCEL_DO_F3);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM08_EF_DO_F4);
			this.Load += new System.EventHandler(this.FormACAAM08_Load);
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM08_EF_PRE_DO_F4);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM08_EF_CANCEL_DO_F4);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM08_EF_DO_F2);
			this.Controls.SetChildIndex(this.cob_company_code, 0);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.cob_company_code.ResumeLayout(false);
			this.cob_company_code.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.efGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		private System.ComponentModel.IContainer components = null;

		public FormACAAM08()
		{
			InitializeComponent();
			Init_EFGrid1_UserData();
			init_efgrid_list();
			// The designer leaves Rows.Count at 2, so this drops the blank data row and the form
			// opens with no data rows until a query fills them.
			this.efGrid1.Rows.Count = 1;
		}
			
		private void Init_EFGrid1_UserData()
		{
			// These tags are read by efGrid1_BeforeEdit: when buttonNow is 3, columns tagged 2
			// (account_perd) stay locked and all other columns can be edited.
			this.efGrid1.Cols["check_option"].UserData = 1; //0:新增;1查询模式;2数据变更，3删除新增模式
			this.efGrid1.Cols["account_perd"].UserData = 2; //0:新增;1查询模式;2数据变更，3删除新增模式
		}		
			
		//查询
		private void p_query()
		{
			EIInfo outData = new EIInfo();
			this.Cursor = Cursors.WaitCursor;
	
			// Names and values are paired by index, so both arrays must keep the same length and
			// order.
			string[]  para_name = {"account_perd_from" ,"account_perd_to"  ,"company_code"
                                 };
			string[] para_val = { 
							   	 this.q_acc_perd_sta_date.Text.Trim()
								 ,this.q_acc_perd_end_date.Text.Trim()
								 ,this.cob_companycode.Text.Trim()
                                 };

			for (int iNum = 0 ; iNum < para_name.Length ; iNum++)
			{
				// Each parameter becomes its own column (iNum+1) in row 1, giving the service a
				// single row of three filters.
				outData.SetColName(iNum+1,para_name[iNum]);
				outData.SetColVal(1, para_name[iNum], para_val[iNum]);
			}
		
			outData = EITuxedo.CallService("acaam8_inq", outData);
		
		
			if (outData.sys_info.sqlcode == 0)
			{	
				// On success the returned block fills the grid, and buttonNow 1 puts the grid in
				// read-only mode through the default branch of BeforeEdit.
				outData.GetBlockVal(efGrid1);
				this.EFMsgInfo = "查到 "+outData.blk_info[0].row+" 条记录!";
				ef_args.buttonNow = 1 ;
			}				
			else 
				this.EFMsgInfo = "查询失败!"+ outData.sys_info.msg + " sqlcode = " + outData.sys_info.sqlcode + ' ' +outData.sys_info.sqlmes ;

			this.Cursor = Cursors.Default;
			
			// Runs whether or not the query succeeded, undoing the disabling done by the PRE_DO
			// handlers.
			this.q_acc_perd_end_date.Enabled = true;
			this.q_acc_perd_sta_date.Enabled  = true;
			this.cob_companycode.Enabled =true;
		}
		
		private bool  efGrid_valueCheck()
		{
			int iRow , iCol = 0;
            int firstrow = this.efGrid1.Rows.Fixed;
            iRow = firstrow;
            try
            {
				
                // Starts at the first non-fixed row. Only rows with check_option ticked are
                // validated, so unticked rows are never checked.
                for (iRow = firstrow; iRow <= this.efGrid1.Rows.Count - 1; iRow++)
                {
					if ( !this.efGrid1.Rows[iRow].IsNode  )
					{
						// An empty check cell is written as false first, because unboxing null to
						// bool in the next test would throw.
						if (this.efGrid1[iRow,"check_option"] == null)
							this.efGrid1[iRow,"check_option"] = false;
					
						if ( (bool) this.efGrid1.GetData(iRow, "check_option") == true )
						{
							
							// Starts one column past the fixed columns, and each case below
							// returns at the first failing cell after selecting it.
							for (iCol = this.efGrid1.Cols.Fixed+1; iCol <= this.efGrid1.Cols.Count-1 ; iCol++)
							{
								switch(this.efGrid1.Cols[iCol].Name)
								{
									case "account_perd":
										if (this.efGrid1.GetDataDisplay(iRow,iCol).Trim().Length != 6)
										{
											this.efGrid1.Select(iRow,iCol,true);
											this.EFMsgInfo = "会计期别为6位，请修正!";
											return false;
										}
										// Substring(4) is the month part, compared as a string.
										// For example "202413" gives "13", which is greater than
										// "12", so the row is rejected.
										if (this.efGrid1.GetDataDisplay(iRow,iCol).Trim().Substring(4).CompareTo("12") > 0)
										{
											this.efGrid1.Select(iRow,iCol,true);
											this.EFMsgInfo = "会计期别月份输入有误，请修正!";
											return false;
										}
										break;
									case "acc_perd_sta_date":
										if (this.efGrid1.GetDataDisplay(iRow,iCol).Trim().Length != 8)
										{
											this.efGrid1.Select(iRow,iCol,true);
											this.EFMsgInfo = "会计起始日期为8位，请修正!";
											return false;
										}										break;
									case "acc_perd_end_date":
										if (this.efGrid1.GetDataDisplay(iRow,iCol).Trim().Length != 8)
										{
											this.efGrid1.Select(iRow,iCol,true);
											this.EFMsgInfo = "会计终止日期为8位，请修正!";
											return false;
										}
										break;
									case "account_year":
										if (this.efGrid1.GetDataDisplay(iRow,iCol).Trim().Length != 4)
										{
											this.efGrid1.Select(iRow,iCol,true);
											this.EFMsgInfo = "会计年度为4位，请修正!";
											return false;
										}
										break;
									case "account_perd_status":
										if (this.efGrid1.GetDataDisplay(iRow,iCol).Trim().Length == 0)
										{
											this.efGrid1.Select(iRow,iCol,true);
											this.EFMsgInfo = "请选择会计期状态!";
											return false;
										}
										break;
								}
									
							}
						}
					}
				}
			}          
			catch(System.FormatException) //当用户在Number类型的字段输入类型不合法时产生的错误
			{
				// iRow and iCol still point at the cell being read when the exception was thrown,
				// so editing reopens there. For columns other than the two dates, the earlier
				// message stays.
				this.efGrid1.StartEditing(iRow,iCol);
				if (this.efGrid1.Cols[iCol].Name == "acc_perd_sta_date")
					EFMsgInfo = "会计起始日期数据错误，请修正";
				
				if (this.efGrid1.Cols[iCol].Name == "acc_perd_end_date")
					EFMsgInfo = "会计终止日期数据错误，请修正";
					
				return false;
			}
			
			// Clears the hold flag only on success. Callers set it back to true when validation or
			// the service call fails.
			ef_args.buttonStatusHold = false;
			return true;
		}
		
		private void init_efgrid_list()
		{
			// Maps the stored codes C and O to display text in the status column.
			Hashtable ht = new Hashtable() ;
			ht.Add( "C", "关闭") ;
			ht.Add( "O", "开启") ;
			this.efGrid1.Cols["account_perd_status"].DataMap = (System.Collections.IDictionary)ht;
		}
		
		private void FormACAAM08_EF_DO_F2(object sender, EF.EF_Args e)
		{		
			p_query();		
		}

		private void FormACAAM08_EF_DO_F3(object sender, EF.EF_Args e)
		{
			EIInfo outData;
			EIInfo inData;		
			// Refuses to call the service when no rows are ticked.
			if (efGrid1.EFChoiceCount == 0 )
			{	
				this.EFMsgInfo = "必须选中需要操作的记录!";
				return;
			}
			
			inData = new EIInfo();
			if ( efGrid_valueCheck()==true )
			{
				// Block 1 carries the grid rows and block 2 carries company_code in row 1, column
				// 1, so the service gets the account set next to the rows.
				inData.SetBlockVal(efGrid1);
				inData.AddNewBlock();		
				inData.SetColName(2, 1, "company_code");
				inData.SetColVal(2, 1, "company_code",this.cob_companycode.Text.Trim());
			
				outData = EITuxedo.CallService("acaam8_ins", inData);
				
				// The success path calls p_query first, so its "found N records" message is
				// replaced by the success text. A flag of -1 shows the server's own message and
				// keeps the button mode.
				if ( outData.sys_info.sqlcode == 0 && outData.sys_info.flag == 0 )
				{
					p_query();
					this.EFMsgInfo = "新增成功!";
				}
				else if (outData.sys_info.flag == -1)
				{
					this.EFMsgInfo = outData.sys_info.msg ;
					ef_args.buttonStatusHold = true;
				}
				else
					this.EFMsgInfo = "新增失败!" + outData.sys_info.msg + " sqlcode = " + outData.sys_info.sqlcode + ' ' +outData.sys_info.sqlmes ;
			}
			else
				ef_args.buttonStatusHold = true;

		}
		
		private void FormACAAM08_EF_DO_F4(object sender, EF.EF_Args e)
		{
			EIInfo outData;
			EIInfo inData;	
					
			// The same choice-count guard as F3, written as <= 0.
			if (efGrid1.EFChoiceCount <= 0 )
			{	
				this.EFMsgInfo = "必须选中需要操作的记录!";
				return;
			}
			
			inData = new EIInfo();			

			if ( efGrid_valueCheck()==true )
			{

				inData.SetBlockVal(efGrid1);
				inData.AddNewBlock();		
				inData.SetColName(2, 1, "company_code");
				inData.SetColVal(2, 1, "company_code",this.cob_companycode.Text.Trim());				
				outData = EITuxedo.CallService("acaam8_upd", inData);
			
				if ( outData.sys_info.sqlcode == 0 && outData.sys_info.flag == 0  )
				{
					p_query();
					this.EFMsgInfo = "修改成功!";
				}
				else if (outData.sys_info.flag == -1)
				{
					this.EFMsgInfo = outData.sys_info.msg.ToString() ;
					ef_args.buttonStatusHold = true;
				}
				else
					this.EFMsgInfo = "修改失败!" + outData.sys_info.msg + " sqlcode = " + outData.sys_info.sqlcode + ' ' +outData.sys_info.sqlmes ;
			} 
			else
				ef_args.buttonStatusHold = true;
		}
		
		private void FormACAAM08_EF_DO_F5(object sender, EF.EF_Args e)
		{
			EIInfo outData;
			EIInfo inData;	
			
			// Unlike F3 and F4, the rows are validated before the selection is checked, and the
			// delete result below is judged by sqlcode alone.
			if (efGrid_valueCheck()==false)
			{	return;	}
			
			
			if (efGrid1.EFChoiceCount <= 0 )
			{	
				this.EFMsgInfo = "必须选中需要操作的记录!";
				return;
			}
					
			inData = new EIInfo();
			inData.SetBlockVal(efGrid1);
			inData.AddNewBlock();		
			inData.SetColName(2, 1, "company_code");
			inData.SetColVal(2, 1, "company_code",this.cob_companycode.Text.Trim());

			outData = EITuxedo.CallService("acaam8_del", inData);
			
			
			if (outData.sys_info.sqlcode == 0 )
			{
				p_query();
				this.EFMsgInfo = "删除成功!";
			}
			else 
				this.EFMsgInfo = "删除失败!"+ outData.sys_info.msg + " sqlcode = " + outData.sys_info.sqlcode + ' ' +outData.sys_info.sqlmes ;

				
		}

		
		private void FormACAAM08_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{
			this.q_acc_perd_end_date.Enabled = false;
			this.q_acc_perd_sta_date.Enabled  = false;
			// Adds one empty row and sets column 1 of row EFUserRows to true, ticking it so the
			// row counts as chosen.
			this.efGrid1.Rows.Count ++;
			this.efGrid1.SetData(efGrid1.EFUserRows,1,true);
		}

		private void FormACAAM08_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			this.q_acc_perd_end_date.Enabled = false;
			// Locks the range boxes while in edit mode. The company combo stays enabled, and its
			// text is what gets sent with the rows.
			this.q_acc_perd_sta_date.Enabled  = false;
		}

		private void FormACAAM08_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			this.q_acc_perd_end_date.Enabled = false;
			this.q_acc_perd_sta_date.Enabled  = false;
		}

		private void FormACAAM08_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			// Cancelling queries again, which throws away unsaved grid edits and enables the
			// filters again.
			p_query();
		}

		private void FormACAAM08_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			p_query();
		}

		private void FormACAAM08_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			p_query();
		}



		private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Mode 2 allows every cell, mode 3 allows every column not tagged 2, and modes 4 and 5
			// allow only the check box. Any other value makes the grid read-only, and values
			// outside 0 to 11 are reset to 1.
			switch (ef_args.buttonNow)
			{
				case 2: //新增模式下
					e.Cancel = false;
					break;
				case 3: //查询模式，可以编辑欄位（update）
					// Convert.ToInt32 turns a null UserData into 0, so untagged columns stay
					// editable in mode 3.
					if (Convert.ToInt32(this.efGrid1.Cols[e.Col].UserData) != 2 )
					{
						e.Cancel = false;
					}
					else
					{
						e.Cancel = true;
					}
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
					if (!(ef_args.buttonNow >=0 && ef_args.buttonNow <= 11)) 	ef_args.buttonNow = 1;
					e.Cancel = true;
					return;

			}

		}




		private void cob_companycode_EFDropDownEvent(object sender, System.EventArgs e)
		{
	      	// Passes the same AA query, combo and name box that Load passes to Class1_sm.
	      	Class1_sm.下拉列表(
	      	 	AA , cob_companycode , efTextBox1,sender);
			}


		private void efGrid1_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Typing a period fills in the dependent cells. For example "202403" gives year
			// "2024", start "20240301" and end "20240325". Writing those cells fires CellChanged
			// again, but they are not account_perd, so nothing repeats.
			if(this.efGrid1.Cols[e.Col].Name.ToString().Equals("account_perd") && this.efGrid1[e.Row,"account_perd"] != null)
			{
				if (this.efGrid1[e.Row,"account_perd"].ToString().Length >= 4)
					this.efGrid1[e.Row,"account_year"] = this.efGrid1[e.Row,"account_perd"].ToString().Substring(0, 4);
                // These two lines run even when the period is shorter than 4 characters, so the
                // dates are always built from whatever text was typed.
                this.efGrid1[e.Row, "acc_perd_sta_date"] = this.efGrid1[e.Row, "account_perd"].ToString() + "01";
                this.efGrid1[e.Row, "acc_perd_end_date"] = this.efGrid1[e.Row, "account_perd"].ToString() + "25";

			}
		}

		private void FormACAAM08_Load(object sender, System.EventArgs e)
		{
      		EIInfo outDatas = new EIInfo();
      		// Lists the account-set codes and Chinese names that tacaamk links to the current user
      		// id, ordered by code. Single quotes in the user id are doubled before the id is
      		// placed into the text.
      		AA = "select "+
      	 	" company_code as 帐套代码," +
            " company_cname as 帐套中文名称"+
             " from tacaam1 where company_code in "+ 
             "( select company_code from tacaamk where user_id = '"+(outDatas.sys_info.userid + "").Replace("'", "''")+"') order by company_code ";  

      		Class1_sm.初始默认值(
      	 		AA , cob_companycode , efTextBox1,sender);
		}
	}
}
