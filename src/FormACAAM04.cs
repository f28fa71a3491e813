/*
 * Windows form for querying and maintaining id code type records per account set (company_code)
 * through the services acaam3_inq, acaam3_ins, acaam3_upd and acaam3_del. Button-bar events F2 to
 * F5 drive the flow. PRE handlers lock the code filter, and for F3 they append a checked row. DO
 * handlers validate the checked rows with efGrid_valueCheck, send the whole grid block plus the
 * chosen company code, and requery with p_query on success, while CANCEL handlers only requery.
 * ef_args.buttonNow holds the active mode, which efGrid1_BeforeEdit reads to decide which cells
 * may be edited.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using C1.Win.C1FlexGrid;
using EF;
using EI;

namespace AC
{
	public class FormACAAM04 : EF.EFForm
	{
		private EF.EFGroupBox efGroupBox1;
		/// <summary>
		/// One-character filter (MaxLength 1) sent as id_code_type in queries; the PRE handlers
		/// disable it and p_query enables it again.
		/// </summary>
		private EF.EFTextBox q_id_code;
		private EF.EFLabel efLabel1;
		private EF.EFGrid efGrid1;
		private EF.EFLabel efLabel2;
		/// <summary>
		/// Account set selector; its trimmed text is sent as company_code with every service call.
		/// </summary>
		private EF.EFComboBox efComboBox1;
		private EF.EFLabel efLabel3;
		private EF.EFTextBox efTextBox1;
		private System.ComponentModel.IContainer components = null;

		public FormACAAM04()
		{
			InitializeComponent();
			Init_EFGrid1_UserData();
			// Cuts the grid to one row, so no data rows show until a query fills it.
			efGrid1.Rows.Count = 1;
		}

		private void Init_EFGrid1_UserData()
		{
			// Column tags read by efGrid1_BeforeEdit: when buttonNow is 3, columns tagged 2 are
			// locked.
			efGrid1.Cols["check_option"].UserData = 1;
			efGrid1.Cols["id_code_type"].UserData = 2;
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL string; for example,
		/// a'b becomes a''b.
		/// </summary>
		private static string EscapeSqlLiteral(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}

		private void p_query()
		{
			EIInfo inInfo = new EIInfo();
			this.Cursor = Cursors.WaitCursor;

			// Names and values are paired by index: filter i becomes column i+1, and its value
			// goes into row 1.
			string[] colNames = new string[] { "id_code_type", "company_code" };
			string[] colValues = new string[] { q_id_code.Text.Trim(), efComboBox1.Text.Trim() };
			for (int i = 0; i < colNames.Length; i++)
			{
				inInfo.SetColName(i + 1, colNames[i]);
				inInfo.SetColVal(1, colNames[i], colValues[i]);
			}

			EIInfo outInfo = EITuxedo.CallService("acaam3_inq", inInfo);
			if (outInfo.sys_info.sqlcode == 0)
			{
				outInfo.GetBlockVal(efGrid1);
				this.EFMsgInfo = "查到 " + outInfo.blk_info[0].row + " 条记录!";
				// On success the mode resets to 1 and that button returns to Normal status.
				ef_args.buttonNow = 1;
				ef_args.b_info[ef_args.buttonNow].Status = EFButtonKeysStatus.Normal;
			}
			else
			{
				this.EFMsgInfo = "查询失败!" + outInfo.sys_info.msg + " sqlcode = " + outInfo.sys_info.sqlcode.ToString() + " " + outInfo.sys_info.sqlmes;
			}
			this.Cursor = Cursors.Default;
			q_id_code.Enabled = true;
			efComboBox1.Enabled = true;
		}

		/// <summary>
		/// Returns false and shows a message at the first checked row with a bad field, selecting
		/// that cell. Node rows and unchecked rows are skipped, and a null checkbox is first stored
		/// as false. The code type must trim to exactly one character, and description, bits and
		/// origin must not be empty. Any exception also returns false, but shows no message.
		/// Success clears buttonStatusHold.
		/// </summary>
		private bool efGrid_valueCheck()
		{
			if (efComboBox1.Text.Trim().Length == 0)
			{
				efComboBox1.Focus();
				this.EFMsgInfo = "请选择帐套!";
				return false;
			}

			try
			{
				for (int row = efGrid1.Rows.Fixed; row <= efGrid1.Rows.Count - 1; row++)
				{
					if (efGrid1.Rows[row].IsNode)
						continue;
					if (efGrid1[row, "check_option"] == null)
						efGrid1[row, "check_option"] = false;
					if (!(bool)efGrid1.GetData(row, "check_option"))
						continue;

					// Scanning starts one column past the fixed columns; columns not named in the
					// switch are not checked.
					for (int col = efGrid1.Cols.Fixed + 1; col <= efGrid1.Cols.Count - 1; col++)
					{
						switch (efGrid1.Cols[col].Name)
						{
							case "id_code_type":
								if (efGrid1.GetDataDisplay(row, col).Trim().Length != 1)
								{
									efGrid1.Select(row, col, true);
									this.EFMsgInfo = "户号代码为1位，请修正!";
									return false;
								}
								break;
							case "id_code_desc":
								if (efGrid1.GetDataDisplay(row, col).Trim().Length == 0)
								{
									efGrid1.Select(row, col, true);
									this.EFMsgInfo = "请填写户号代码说明!";
									return false;
								}
								break;
							case "id_code_bits":
								if (efGrid1.GetDataDisplay(row, col).Trim().Length == 0)
								{
									efGrid1.Select(row, col, true);
									this.EFMsgInfo = "请填写户号代码位数!";
									return false;
								}
								break;
							case "id_code_origin":
								if (efGrid1.GetDataDisplay(row, col).Trim().Length == 0)
								{
									efGrid1.Select(row, col, true);
									this.EFMsgInfo = "请填写户号代码来源!";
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
			ef_args.buttonStatusHold = false;
			return true;
		}

		private void FormACAAM04_EF_DO_F2(object sender, EF.EF_Args e)
		{
			p_query();
		}

		/// <summary>
		/// Insert needs at least one checked row and valid data. sqlcode -1 is reported as a
		/// duplicate and flag -3 as an unknown account set. Those two branches and a validation
		/// failure set buttonStatusHold; the generic failure branch does not.
		/// </summary>
		private void FormACAAM04_EF_DO_F3(object sender, EF.EF_Args e)
		{
			if (efGrid1.EFChoiceCount == 0)
			{
				this.EFMsgInfo = "必须选中需要操作的记录!";
				return;
			}

			EIInfo inInfo = new EIInfo();
			if (!efGrid_valueCheck())
			{
				ef_args.buttonStatusHold = true;
				return;
			}

			inInfo.SetBlockVal(efGrid1);
			inInfo.SetColName(1, "company_code");
			inInfo.SetColVal(1, "company_code", efComboBox1.Text.Trim());
			EIInfo outInfo = EITuxedo.CallService("acaam3_ins", inInfo);
			if (outInfo.sys_info.sqlcode == 0 && outInfo.sys_info.flag == 0)
			{
				// p_query writes its own record-count message, so the success text is assigned
				// after it.
				p_query();
				this.EFMsgInfo = "新增成功!";
			}
			else if (outInfo.sys_info.sqlcode == -1)
			{
				this.EFMsgInfo = "新增失败，与已有数据重复！";
				ef_args.buttonStatusHold = true;
			}
			else if (outInfo.sys_info.flag == -3)
			{
				this.EFMsgInfo = "录入的帐套不存在,请修正!";
				ef_args.buttonStatusHold = true;
			}
			else
			{
				this.EFMsgInfo = "新增失败！" + outInfo.sys_info.msg + " sqlcode = " + outInfo.sys_info.sqlcode.ToString() + " " + outInfo.sys_info.sqlmes;
			}
		}

		/// <summary>
		/// Update follows the insert flow but calls acaam3_upd and reports flag -1 together with
		/// the service message.
		/// </summary>
		private void FormACAAM04_EF_DO_F4(object sender, EF.EF_Args e)
		{
			if (efGrid1.EFChoiceCount <= 0)
			{
				this.EFMsgInfo = "必须选中需要操作的记录!";
				return;
			}

			EIInfo inInfo = new EIInfo();
			if (!efGrid_valueCheck())
			{
				ef_args.buttonStatusHold = true;
				return;
			}

			inInfo.SetBlockVal(efGrid1);
			inInfo.SetColName(1, "company_code");
			inInfo.SetColVal(1, "company_code", efComboBox1.Text.Trim());
			EIInfo outInfo = EITuxedo.CallService("acaam3_upd", inInfo);
			if (outInfo.sys_info.sqlcode == 0 && outInfo.sys_info.flag == 0)
			{
				p_query();
				this.EFMsgInfo = "修改成功!";
			}
			else if (outInfo.sys_info.flag == -1)
			{
				this.EFMsgInfo = "修改失败！" + outInfo.sys_info.msg.ToString();
				ef_args.buttonStatusHold = true;
			}
			else
			{
				this.EFMsgInfo = "修改失败!" + outInfo.sys_info.msg + " sqlcode = " + outInfo.sys_info.sqlcode.ToString() + " " + outInfo.sys_info.sqlmes;
			}
		}

		private void FormACAAM04_EF_DO_F5(object sender, EF.EF_Args e)
		{
			// Delete validates before it checks the selection count, and a failed validation here
			// leaves buttonStatusHold unchanged.
			if (!efGrid_valueCheck())
				return;

			if (efGrid1.EFChoiceCount <= 0)
			{
				this.EFMsgInfo = "必须选中需要操作的记录!";
				return;
			}

			EIInfo inInfo = new EIInfo();
			inInfo.SetBlockVal(efGrid1);
			inInfo.SetColName(1, "company_code");
			inInfo.SetColVal(1, "company_code", efComboBox1.Text.Trim());
			EIInfo outInfo = EITuxedo.CallService("acaam3_del", inInfo);
			if (outInfo.sys_info.sqlcode == 0 && outInfo.sys_info.flag == 0)
			{
				p_query();
				this.EFMsgInfo = "删除成功!";
			}
			else if (outInfo.sys_info.flag == -1)
			{
				this.EFMsgInfo = "删除失败!";
				ef_args.buttonStatusHold = true;
			}
			else
			{
				this.EFMsgInfo = "删除失败!" + outInfo.sys_info.msg + " sqlcode = " + outInfo.sys_info.sqlcode.ToString() + " " + outInfo.sys_info.sqlmes;
			}
		}

		private void FormACAAM04_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{
			q_id_code.Enabled = false;
			efComboBox1.Enabled = true;
			// Appends one row and stores true in column 1 of the row at index EFUserRows.
			efGrid1.Rows.Count = efGrid1.Rows.Count + 1;
			efGrid1.SetData(efGrid1.EFUserRows, 1, true);
		}

		private void FormACAAM04_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			q_id_code.Enabled = false;
			efComboBox1.Enabled = true;
		}

		private void FormACAAM04_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			q_id_code.Enabled = false;
			efComboBox1.Enabled = true;
		}

		private void FormACAAM04_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			p_query();
		}

		private void FormACAAM04_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			p_query();
		}

		private void FormACAAM04_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			p_query();
		}

		/// <summary>
		/// Sets Cancel according to buttonNow. Mode 2 allows every cell, mode 3 blocks columns
		/// tagged 2, and modes 4 and 5 allow only check_option. Any other mode blocks all cells,
		/// and values outside 0 to 11 are reset to 1.
		/// </summary>
		private void efGrid1_BeforeEdit(object sender, RowColEventArgs e)
		{
			switch (ef_args.buttonNow)
			{
				case 2:
					e.Cancel = false;
					break;
				case 3:
					e.Cancel = Convert.ToInt32(efGrid1.Cols[e.Col].UserData) == 2;
					break;
				case 4:
					e.Cancel = efGrid1.Cols[e.Col].Name != "check_option";
					break;
				case 5:
					e.Cancel = efGrid1.Cols[e.Col].Name != "check_option";
					break;
				default:
					if (ef_args.buttonNow < 0 || ef_args.buttonNow > 11)
						ef_args.buttonNow = 1;
					e.Cancel = true;
					break;
			}
		}

		private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
		{
			EIInfo info = new EIInfo();
			// Lists only the account sets linked to the current user's id in tacaamk; the id
			// passes through EscapeSqlLiteral before being spliced into the SQL.
			string sql = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + EscapeSqlLiteral(info.sys_info.userid) + "') order by company_code ";
			Class1_sm.下拉列表(sql, efComboBox1, efTextBox1, sender);
		}

		private void FormACAAM04_Load(object sender, System.EventArgs e)
		{
			EIInfo info = new EIInfo();
			string sql = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + EscapeSqlLiteral(info.sys_info.userid) + "') order by company_code ";
			// Runs the same query as the drop-down handler but passes it to a different Class1_sm
			// helper at load time.
			Class1_sm.初始默认值(sql, efComboBox1, efTextBox1, sender);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated layout: builds the filter group and the grid, and wires every
		/// button-bar, load, drop-down and BeforeEdit handler used above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM04));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efTextBox1 = new EF.EFTextBox();
			this.efLabel3 = new EF.EFLabel();
			this.efComboBox1 = new EF.EFComboBox(this.components);
			this.efLabel2 = new EF.EFLabel();
			this.q_id_code = new EF.EFTextBox();
			this.efLabel1 = new EF.EFLabel();
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efTextBox1);
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.efComboBox1);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.q_id_code);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.ForeColor = System.Drawing.Color.Black;
			this.efGroupBox1.Location = new System.Drawing.Point(12, 41);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox1.Size = new System.Drawing.Size(992, 104);
			this.efGroupBox1.TabIndex = 7;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询条件区";
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Location = new System.Drawing.Point(334, 32);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(185, 21);
			this.efTextBox1.TabIndex = 7;
			// 
			// efLabel3
			// 
			this.efLabel3.AutoSize = true;
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(242, 36);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(77, 12);
			this.efLabel3.TabIndex = 6;
			this.efLabel3.Text = "帐套中文名称";
			// 
			// efComboBox1
			// 
			this.efComboBox1.AllowDrop = true;
			this.efComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.efComboBox1.EFCname = "";
			this.efComboBox1.EFDropDown = true;
			this.efComboBox1.FormattingEnabled = true;
			this.efComboBox1.Location = new System.Drawing.Point(100, 33);
			this.efComboBox1.Name = "efComboBox1";
			this.efComboBox1.Size = new System.Drawing.Size(104, 20);
			this.efComboBox1.Sorted = true;
			this.efComboBox1.TabIndex = 5;
			this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.efLabel2.Location = new System.Drawing.Point(40, 30);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(38, 24);
			this.efLabel2.TabIndex = 4;
			this.efLabel2.Text = "帐 套";
			this.efLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// q_id_code
			// 
			this.q_id_code.EFEname = null;
			this.q_id_code.EFLeaveExpression = ".*";
			this.q_id_code.EFLen = 1;
			this.q_id_code.Location = new System.Drawing.Point(100, 68);
			this.q_id_code.MaxLength = 1;
			this.q_id_code.Name = "q_id_code";
			this.q_id_code.Size = new System.Drawing.Size(104, 21);
			this.q_id_code.TabIndex = 3;
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.efLabel1.Location = new System.Drawing.Point(6, 65);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(83, 24);
			this.efLabel1.TabIndex = 2;
			this.efLabel1.Text = "户号类型代码";
			this.efLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this.efGrid1.EFCols = 8;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 7;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.Location = new System.Drawing.Point(12, 170);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(992, 437);
			this.efGrid1.TabIndex = 8;
			this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
			// 
			// FormACAAM04
			// 
			this.ClientSize = new System.Drawing.Size(1016, 734);
			this.Controls.Add(this.efGrid1);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormACAAM04";
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM04_EF_DO_F5);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM04_EF_DO_F3);
			this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM04_EF_PRE_DO_F5);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM04_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM04_EF_CANCEL_DO_F5);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM04_EF_CANCEL_DO_F3);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM04_EF_DO_F4);
			this.Load += new System.EventHandler(this.FormACAAM04_Load);
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM04_EF_PRE_DO_F4);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM04_EF_CANCEL_DO_F4);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM04_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGrid1, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
