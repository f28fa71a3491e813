/*
 * A maintenance form built on the EF framework. The user picks a 帐套 company code, then queries,
 * adds, changes or deletes grid rows through the EITuxedo services acaamh_inq, acaamh_ins,
 * acaamh_upd and acaamh_del. The F3, F4 and F5 handlers check that a company is chosen, validate
 * the checked rows, and send the grid block together with company_code. On success they call
 * p_query to refresh the grid. The shared ef_args.buttonNow value decides which columns
 * efGrid1_BeforeEdit lets the user edit, and ef_args.buttonStatusHold is set to true on failure
 * paths. The cancel handlers simply query again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EF;
using EI;

namespace AC
{
	public class FormACAAM12 : EFForm
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFComboBox cob_company_code;
		private EF.EFLabel efLabel6;
		private EF.EFGrid efGrid1;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFTextBox efTextBox1;
		private EF.EFLabel efLabel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds the SQL text built by Load or the dropdown handler, which is passed to the
		/// Class1_sm helpers together with the combo box and the name text box.
		/// </summary>
		private string 帐套;
		public FormACAAM12()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Tags columns by UserData (check_option 1, tax_rate_code 2); BeforeEdit in mode 3
			// blocks edits to any column tagged 2.
			Init_EFGrid1_UserData();
			// Cuts the designer's two rows down to one, so no data row shows before the first
			// query.
			efGrid1.Rows.Count = 1;
		}
		private void Init_EFGrid1_UserData()
		{
			efGrid1.Cols["check_option"].UserData = 1;
			efGrid1.Cols["tax_rate_code"].UserData = 2;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM12));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efTextBox1 = new EF.EFTextBox();
			this.efLabel1 = new EF.EFLabel();
			this.cob_company_code = new EF.EFComboBox(this.components);
			this.efLabel6 = new EF.EFLabel();
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.efGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efTextBox1);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.Controls.Add(this.cob_company_code);
			this.efGroupBox1.Controls.Add(this.efLabel6);
			this.efGroupBox1.ForeColor = System.Drawing.Color.Black;
			this.efGroupBox1.Location = new System.Drawing.Point(12, 41);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox1.Size = new System.Drawing.Size(992, 70);
			this.efGroupBox1.TabIndex = 15;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询条件区";
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Location = new System.Drawing.Point(317, 30);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(209, 21);
			this.efTextBox1.TabIndex = 15;
			// 
			// efLabel1
			// 
			this.efLabel1.AutoSize = true;
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(223, 35);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(77, 12);
			this.efLabel1.TabIndex = 14;
			this.efLabel1.Text = "帐套中文名称";
			// 
			// cob_company_code
			// 
			this.cob_company_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cob_company_code.EFCname = "";
			this.cob_company_code.EFDropDown = true;
			this.cob_company_code.FormattingEnabled = true;
			this.cob_company_code.Location = new System.Drawing.Point(73, 30);
			this.cob_company_code.Name = "cob_company_code";
			this.cob_company_code.Size = new System.Drawing.Size(100, 20);
			this.cob_company_code.TabIndex = 13;
			this.cob_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.cob_company_code_EFDropDownEvent);
			// 
			// efLabel6
			// 
			this.efLabel6.BackColor = System.Drawing.Color.Transparent;
			this.efLabel6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.efLabel6.Location = new System.Drawing.Point(11, 29);
			this.efLabel6.Name = "efLabel6";
			this.efLabel6.Size = new System.Drawing.Size(56, 24);
			this.efLabel6.TabIndex = 12;
			this.efLabel6.Text = "帐 套";
			this.efLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this.efGrid1.Location = new System.Drawing.Point(24, 26);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(826, 400);
			this.efGrid1.TabIndex = 16;
			this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.efGrid1);
			this.efGroupBox2.Location = new System.Drawing.Point(13, 136);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox2.Size = new System.Drawing.Size(991, 450);
			this.efGroupBox2.TabIndex = 17;
			this.efGroupBox2.TabStop = false;
			this.efGroupBox2.Text = "数据显示区";
			// 
			// FormACAAM12
			// 
			this.ClientSize = new System.Drawing.Size(1016, 734);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormACAAM12";
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM12_EF_DO_F5);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM12_EF_DO_F3);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM12_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM12_EF_CANCEL_DO_F5);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM12_EF_CANCEL_DO_F3);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM12_EF_DO_F4);
			this.Load += new System.EventHandler(this.FormACAAM12_Load);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM12_EF_CANCEL_DO_F4);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM12_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.efGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private void p_query()
		{
			EIInfo inBlock = new EIInfo();
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			string[] inCol_str ={											
									"company_code"
							};
			string[] inVal_str ={
									cob_company_code.Text.Trim()
							};
			for (int ii = 0; ii < inCol_str.Length; ii++)
			{
				// Column positions are 1-based, and every value goes into row 1 of the block.
				inBlock.SetColName(ii + 1, inCol_str[ii]);
				inBlock.SetColVal(1, inCol_str[ii], inVal_str[ii]);
			}
			EIInfo outBlock = EITuxedo.CallService("acaamh_inq", inBlock);
			// A sqlcode of 0 means success; only then is the grid refilled from the returned
			// block.
			if (outBlock.sys_info.sqlcode == 0)
			{
				outBlock.GetBlockVal(efGrid1);
				this.EFMsgInfo = "查到 " + outBlock.blk_info[0].row + " 条记录!";
				// Setting buttonNow to 1 sends BeforeEdit to its default branch, which cancels
				// every edit after a query.
				ef_args.buttonNow = 1;
				ef_args.b_info[ef_args.buttonNow].Status = EFButtonKeysStatus.Cancel_ExecModal;
			}
			else
				this.EFMsgInfo = "查询失败!"+outBlock.sys_info.msg + " sqlcode = " + outBlock.sys_info.sqlcode.ToString() + ' ' + outBlock.sys_info.sqlmes;
			this.Cursor = System.Windows.Forms.Cursors.Default;
			// Re-enables the company combo box after each query.
			cob_company_code.Enabled = true;
		}
		/// <summary>
		/// Returns true only if every checked, non-node row has a tax_rate_code exactly 2
		/// characters long after trimming. For example, "13" passes, while "5" or " 013 " fails. On
		/// failure it selects the bad cell and sets a message. Any exception also returns false,
		/// but with no message. On success it clears buttonStatusHold.
		/// </summary>
		private bool efGrid_valueCheck()
		{
			try
			{
				for (int ii = efGrid1.Rows.Fixed; ii <= efGrid1.Rows.Count - 1; ii++)
				{
					if (efGrid1.Rows[ii].IsNode) continue;
					// A null checkbox is stored as false so that the bool cast on the next line
					// cannot fail.
					if (efGrid1[ii, "check_option"] == null) efGrid1[ii, "check_option"] = false;
					if (!(bool)efGrid1.GetData(ii, "check_option")) continue;

					// Starts one column past the fixed columns, so the first non-fixed column is
					// never checked.
					for (int jj = efGrid1.Cols.Fixed + 1; jj <= efGrid1.Cols.Count - 1; jj++)
					{
						switch (efGrid1.Cols[jj].Name)
						{ 	
							case "tax_rate_code":
								if (efGrid1.GetDataDisplay(ii, jj).Trim().Length != 2)
								{
									efGrid1.Select(ii, jj,true);
									this.EFMsgInfo = "税率代码为2位，请修正!";
									return false ;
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
			ef_args.buttonStatusHold = false;
			return true;
		}

		private void FormACAAM12_EF_DO_F2(object sender, EF_Args e)
		{
            p_query();
		}

		private void FormACAAM12_EF_DO_F3(object sender, EF_Args e)
		{
			if (cob_company_code.Text.Trim()== "")
			{
				this.EFMsgInfo = "请选择帐套!";
				return;
			}
			if (efGrid1.EFChoiceCount == 0)
			{
				this.EFMsgInfo = "必须选中需要操作的记录!"; 
				return; 
			}
			EIInfo inBlock = new EIInfo();		
			if (efGrid_valueCheck())
			{
				// The grid block is loaded first, and company_code is then set as column 1, row 1
				// of the same block.
				inBlock.SetBlockVal(efGrid1);
				inBlock.SetColName(1, "company_code");
        inBlock.SetColVal(1, "company_code",cob_company_code.Text.Trim());  
				EIInfo outBlock = EITuxedo.CallService("acaamh_ins", inBlock);
				// Success needs both sqlcode 0 and flag 0. A flag of -1 shows a message box and
				// holds the button state; any other failure only sets the status text.
				if (outBlock.sys_info.sqlcode == 0 && outBlock.sys_info.flag == 0)
				{
					// Re-querying refreshes the grid and resets buttonNow to 1. The success
					// message is set afterwards, so it replaces the query's row-count text.
					p_query();
					this.EFMsgInfo = "新增成功!";
				}
				else if (outBlock.sys_info.flag == -1)
				{
					System.Windows.Forms.MessageBox.Show(outBlock.sys_info.msg.ToString() + outBlock.sys_info.sqlcode.ToString(), "Error");
					ef_args.buttonStatusHold = true;
				}
				else
					this.EFMsgInfo = "新增失败!" + outBlock.sys_info.msg + " sqlcode = " + outBlock.sys_info.sqlcode.ToString() + ' ' + outBlock.sys_info.sqlmes;
			}
			else
				ef_args.buttonStatusHold = true;
		}

		private void FormACAAM12_EF_DO_F4(object sender, EF_Args e)
		{
			if (cob_company_code.Text.Trim()== "")
			{
				this.EFMsgInfo = "请选择帐套!";
				return;
			}
			if (efGrid1.EFChoiceCount <= 0)
			{
				this.EFMsgInfo = "必须选中需要操作的记录!";
				return;
			}
			EIInfo inBlock = new EIInfo();
			if (efGrid_valueCheck())
			{
				inBlock.SetBlockVal(efGrid1);
				inBlock.SetColName(1, "company_code");
                inBlock.SetColVal(1, "company_code", cob_company_code.Text.Trim()); 
				EIInfo outBlock = EITuxedo.CallService("acaamh_upd", inBlock);
				if (outBlock.sys_info.sqlcode == 0 && outBlock.sys_info.flag == 0)
				{
					p_query();
					this.EFMsgInfo = "修改成功!";
				}
				else if (outBlock.sys_info.flag == -1)
				{
					System.Windows.Forms.MessageBox.Show(outBlock.sys_info.msg.ToString() + outBlock.sys_info.sqlcode.ToString(), "Error");
					ef_args.buttonStatusHold = true;
				}
				else
					this.EFMsgInfo = "修改失败!" + outBlock.sys_info.msg + " sqlcode = " + outBlock.sys_info.sqlcode.ToString() + ' ' + outBlock.sys_info.sqlmes;
			}
			else
				ef_args.buttonStatusHold = true;
		}

		private void FormACAAM12_EF_DO_F5(object sender, EF_Args e)
		{
			if (cob_company_code.Text.Trim()== "")
			{
				this.EFMsgInfo = "请选择帐套!";
				return;
			}
			// Here validation runs before the selection count is checked, unlike in F3 and F4.
			// Validation only looks at checked rows anyway.
			if (!efGrid_valueCheck())
			{
				ef_args.buttonStatusHold = true;
				return;
			}
			if (efGrid1.EFChoiceCount <= 0)
			{
				this.EFMsgInfo = "必须选中需要操作的记录!";
				return;
			}
			EIInfo inBlock = new EIInfo();
			inBlock.SetBlockVal(efGrid1);
			inBlock.SetColName(1, "company_code");
            inBlock.SetColVal(1, "company_code", cob_company_code.Text.Trim()); 
			EIInfo outBlock = EITuxedo.CallService("acaamh_del", inBlock);
			if (outBlock.sys_info.sqlcode == 0 && outBlock.sys_info.flag == 0)
			{
				p_query();
				this.EFMsgInfo = "删除成功!";
			}
			else if (outBlock.sys_info.flag == -1)
			{
				System.Windows.Forms.MessageBox.Show(outBlock.sys_info.msg.ToString() + outBlock.sys_info.sqlcode.ToString(), "Error");
				ef_args.buttonStatusHold = true;
			}
			else
				this.EFMsgInfo = "删除失败!" + outBlock.sys_info.msg + " sqlcode = " + outBlock.sys_info.sqlcode.ToString() + ' ' + outBlock.sys_info.sqlmes;
		}

		private void FormACAAM12_EF_PRE_DO_F3(object sender, EF_Args e)
		{
			// Adds a row, then writes true into column 1 of the row at index EFUserRows, which the
			// designer sets to 1.
			efGrid1.Rows.Count++;
			efGrid1.SetData(efGrid1.EFUserRows, 1, true);
		}

		private void FormACAAM12_EF_CANCEL_DO_F3(object sender, EF_Args e)
		{
			// Re-querying throws away unsaved grid edits and any added row.
			p_query();
		}

		private void FormACAAM12_EF_CANCEL_DO_F4(object sender, EF_Args e)
		{
			p_query();
		}

		private void FormACAAM12_EF_CANCEL_DO_F5(object sender, EF_Args e)
		{
			p_query();
		}

		private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Mode 2 allows every column. Mode 3 allows all columns except those tagged 2. Modes 4
			// and 5 allow only check_option. Any other value blocks editing, and a value outside 0
			// to 11, such as 12, is reset to 1.
			switch(ef_args.buttonNow)
			{
				case 2: 
					e.Cancel = false;
				break;
				case 3:
					if(Convert.ToInt32(efGrid1.Cols[e.Col].UserData) == 2)
					{
						e.Cancel = true;
					}
					else
					{
						e.Cancel = false;
					}
				break;
				case 4:
					if(efGrid1.Cols[e.Col].Name == "check_option")
					{
						e.Cancel = false;
					}
					else
					{
						e.Cancel = true;
					}
				break;
				case 5:
					if(efGrid1.Cols[e.Col].Name == "check_option")
					{
						e.Cancel = false;
					}
					else
					{
						e.Cancel = true;
					}
				break;
				default:
					if(ef_args.buttonNow < 0 || ef_args.buttonNow > 11)ef_args.buttonNow = 1;
					e.Cancel = true;
				break;
			}
		}

		private void cob_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			EIInfo block = new EIInfo();
			// Lists only the company codes linked to the current user id. Single quotes in the id
			// are doubled before it is inserted into the SQL text.
			帐套= "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"+Convert.ToString(block.sys_info.userid).Replace("'", "''")+"') order by company_code";
			Class1_sm.下拉列表(帐套, cob_company_code, efTextBox1, sender);
		}

		private void FormACAAM12_Load(object sender, System.EventArgs e)
		{
			EIInfo block = new EIInfo();
			// Builds the same user-filtered query as the dropdown handler, but passes it to 初始默认值
			// when the form loads.
			帐套= "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"+Convert.ToString(block.sys_info.userid).Replace("'", "''")+"') order by company_code";
			Class1_sm.初始默认值(帐套, cob_company_code, efTextBox1, sender);
		}
	}
}
