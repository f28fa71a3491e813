/*
 * Maintains records keyed by company_code in a grid, with a filter combo that lists the codes
 * linked to the current user. F2 runs query_total, which calls the "acaam01_inq" service and fills
 * efGrid1. F3, F4 and F5 each run in PRE, DO and CANCEL phases: PRE sets which columns can be
 * edited; DO checks that rows are chosen, validates them (F3 and F4 only) and sends the grid to
 * the insert, update or delete service; CANCEL drops the edits. A successful DO and every CANCEL
 * re-query, then add the status text that query_total leaves in the shared is_msg field to
 * EFMsgInfo.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AC 
{
	public class FormACAAM01 : EF.EFForm
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFGrid efGrid1;
		/// <summary>
		/// Result of the last query_total service call; the grid is filled from it.
		/// </summary>
		private EI.EIInfo outBlock_query;
		/// <summary>
		/// Flag returned by the last insert, update or delete call; 0 is handled as success.
		/// </summary>
		private int info_flag;
		private EF.EFTextBox efTextBox1;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel1;
		private EF.EFComboBox efComboBox1;
		/// <summary>
		/// Status text written by query_total; handlers copy or append it to EFMsgInfo because they
		/// ignore query_total's return value.
		/// </summary>
		private string is_msg;
		/// <summary>
		///必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormACAAM01()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			
			
			// The grid starts read-only with no new-row menu; PRE_DO_F3 and PRE_DO_F4 turn editing
			// on, and their DO and CANCEL handlers turn it off again.
			efGrid1.AllowEditing = false;  //EFGrid的可修改性质置为false
			efGrid1.EFAllowMenuNew = false; //EFGrid的新增菜单项置为false


		}

		/// <summary>
		/// 清理所有正在使用的资源。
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


		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormACAAM01 ) );
			this.efGroupBox1 = new EF.EFGroupBox( this.components );
			this.efComboBox1 = new EF.EFComboBox( this.components );
			this.efLabel1 = new EF.EFLabel();
			this.efLabel2 = new EF.EFLabel();
			this.efTextBox1 = new EF.EFTextBox();
			this.efGroupBox2 = new EF.EFGroupBox( this.components );
			this.efGrid1 = new EF.EFGrid( this.components );
			this.efGroupBox1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.efGrid1 ) ).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add( this.efComboBox1 );
			this.efGroupBox1.Controls.Add( this.efLabel1 );
			this.efGroupBox1.Controls.Add( this.efLabel2 );
			this.efGroupBox1.Controls.Add( this.efTextBox1 );
			this.efGroupBox1.Location = new System.Drawing.Point( 8, 48 );
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Padding = new System.Windows.Forms.Padding( 2, 22, 2, 2 );
			this.efGroupBox1.Size = new System.Drawing.Size( 1000, 72 );
			this.efGroupBox1.TabIndex = 3;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询条件";
			// 
			// efComboBox1
			// 
			this.efComboBox1.EFCname = "";
			this.efComboBox1.EFDropDown = true;
			this.efComboBox1.FormattingEnabled = true;
			this.efComboBox1.Location = new System.Drawing.Point( 90, 29 );
			this.efComboBox1.Name = "efComboBox1";
			this.efComboBox1.Size = new System.Drawing.Size( 82, 20 );
			this.efComboBox1.TabIndex = 4;
			this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler( this.efComboBox1_EFDropDownEvent );
			// 
			// efLabel1
			// 
			this.efLabel1.AutoSize = true;
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point( 31, 35 );
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size( 53, 12 );
			this.efLabel1.TabIndex = 3;
			this.efLabel1.Text = "帐套代码";
			// 
			// efLabel2
			// 
			this.efLabel2.AutoSize = true;
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point( 203, 35 );
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size( 77, 12 );
			this.efLabel2.TabIndex = 2;
			this.efLabel2.Text = "帐套中文名称";
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 30;
			this.efTextBox1.Location = new System.Drawing.Point( 286, 29 );
			this.efTextBox1.MaxLength = 30;
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size( 162, 21 );
			this.efTextBox1.TabIndex = 1;
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add( this.efGrid1 );
			this.efGroupBox2.Location = new System.Drawing.Point( 8, 128 );
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Padding = new System.Windows.Forms.Padding( 2, 22, 2, 2 );
			this.efGroupBox2.Size = new System.Drawing.Size( 1000, 472 );
			this.efGroupBox2.TabIndex = 4;
			this.efGroupBox2.TabStop = false;
			this.efGroupBox2.Text = "数据记录区";
			// 
			// efGrid1
			// 
			this.efGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.efGrid1.ColumnInfo = resources.GetString( "efGrid1.ColumnInfo" );
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 9;
			this.efGrid1.EFRows = 1;
			this.efGrid1.EFUserCols = 8;
			this.efGrid1.EFUserRows = 0;
			this.efGrid1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Solid;
			this.efGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.efGrid1.Location = new System.Drawing.Point( 16, 24 );
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 1;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size( 968, 432 );
			this.efGrid1.TabIndex = 0;
			// 
			// FormACAAM01
			// 
			this.ClientSize = new System.Drawing.Size( 1016, 715 );
			this.Controls.Add( this.efGroupBox2 );
			this.Controls.Add( this.efGroupBox1 );
			this.Name = "FormACAAM01";
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler( this.FormACAAM01_EF_DO_F5 );
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler( this.FormACAAM01_EF_DO_F3 );
			this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler( this.FormACAAM01_EF_PRE_DO_F5 );
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler( this.FormACAAM01_EF_PRE_DO_F3 );
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler( this.FormACAAM01_EF_CANCEL_DO_F3 );
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler( this.FormACAAM01_EF_CANCEL_DO_F4 );
			this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler( this.FormACAAM01_EF_CANCEL_DO_F5 );
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler( this.FormACAAM01_EF_DO_F4 );
			this.Load += new System.EventHandler( this.FormACAAM01_Load );
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler( this.FormACAAM01_EF_PRE_DO_F4 );
			this.Activated += new System.EventHandler( this.FormACAAM01_Activated );
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler( this.FormACAAM01_EF_DO_F2 );
			this.Controls.SetChildIndex( this.efGroupBox1, 0 );
			this.Controls.SetChildIndex( this.efGroupBox2, 0 );
			this.efGroupBox1.ResumeLayout( false );
			this.efGroupBox1.PerformLayout();
			this.efGroupBox2.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.efGrid1 ) ).EndInit();
			this.ResumeLayout( false );
		}
		#endregion AC.FormACAAM01 的 FormSM00 功能定义------------------------


		private void FormACAAM01_EF_DO_F2(object sender, EF.EF_Args e)
		{
			// is_msg is shown whether the query failed, found nothing or found rows.
			query_total();
			EFMsgInfo = is_msg;

		}


		private void FormACAAM01_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{
			//新增
			efGrid1.AllowEditing = true;

			efGrid1.Cols["company_code"].AllowEditing = true;
			efGrid1.Cols["company_cname"].AllowEditing = true;
			efGrid1.Cols["company_ename"].AllowEditing = true;
			efGrid1.Cols["charge_memb"].AllowEditing = true;
			efGrid1.Cols["update_by"].AllowEditing = false;
			efGrid1.Cols["update_time"].AllowEditing = false;
			efGrid1.EFAllowMenuNew = true;

			// Appends one row to the grid for the record being inserted.
			efGrid1.EFRows = efGrid1.EFRows + 1;
			// Ticks check_option on the appended row, because efGrid1_Check skips rows whose
			// check_option is null or false.
			efGrid1[efGrid1.EFRows - 1, "check_option"] = true;

		}

		private void FormACAAM01_EF_DO_F3(object sender, EF.EF_Args e)
		{
			EFMsgInfo = "";
			// With no chosen rows no service is called, and buttonStatusHold is set true as on
			// every failure path.
			if (efGrid1.EFChoiceCount == 0)
			{
				EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}

			//前台数据检查
			if (efGrid1_Check() == -1)
			{
				ef_args.buttonStatusHold = true;
				return;
			}


			//新增
			EI.EIInfo queryInBlock = new EI.EIInfo();

			//设置传递的数据块名，字段名和值
			queryInBlock.SetBlockVal(efGrid1);

			// SetBlockVal above copies efGrid1's contents into the request; the service's sys_info
			// decides success.
			EI.EIInfo outBlock = EI.EITuxedo.CallService(
				"acaam01_ins", queryInBlock);

			info_flag = outBlock.sys_info.flag;
			//取得数据块中的信息
			if (info_flag == 0)
			{
				EFMsgInfo = "新增成功!";
			}
			else
			{
				EFMsgInfo = outBlock.sys_info.msg;
				ef_args.buttonStatusHold = true;
				return;
			}

			// Reached only after success, so editing and the new-row menu are locked before the
			// grid is reloaded.
			ef_args.buttonStatusHold = false;
			efGrid1.AllowEditing = false;
			efGrid1.EFAllowMenuNew = false;
			query_total();
			// For example, with 5 rows found the message reads "新增成功! 重新查询成功,总行数为5！".
			EFMsgInfo = EFMsgInfo + " 重新" + is_msg;
		}


		private void FormACAAM01_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			ef_args.buttonStatusHold = false;
			efGrid1.AllowEditing = false;
			efGrid1.EFAllowMenuNew = false;
			query_total();
			EFMsgInfo = "重新" + is_msg;
		}


		private void FormACAAM01_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			//修改
			efGrid1.AllowEditing = true;

			// company_code is locked here, unlike in PRE_DO_F3, so an update cannot change a row's
			// code.
			efGrid1.Cols["company_code"].AllowEditing = false;
			efGrid1.Cols["company_cname"].AllowEditing = true;
			efGrid1.Cols["company_ename"].AllowEditing = true;
			efGrid1.Cols["charge_memb"].AllowEditing = true;
			efGrid1.Cols["update_by"].AllowEditing = false;
			efGrid1.Cols["update_time"].AllowEditing = false;

			ef_args.buttonStatusHold = false;
		}



		private void FormACAAM01_EF_DO_F4(object sender, EF.EF_Args e)
		{
			EFMsgInfo = "";
			if (efGrid1.EFChoiceCount == 0)
			{
				EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}

			//前台数据检查
			if (efGrid1_Check() == -1)
			{
				ef_args.buttonStatusHold = true;
				return;
			}

			EI.EIInfo queryInBlock = new EI.EIInfo();

			//设置传递的数据块名，字段名和值
			queryInBlock.SetBlockVal(efGrid1);


			EI.EIInfo outBlock = EI.EITuxedo.CallService(
				"acaam01_upd", queryInBlock);

			info_flag = outBlock.sys_info.flag;
			//取得数据块中的信息
			if (info_flag == 0)
			{
				EFMsgInfo = "修改成功！";
			}
			else
			{
				EFMsgInfo = outBlock.sys_info.msg;
				ef_args.buttonStatusHold = true;
				return;
			}

			efGrid1.AllowEditing = false;
			ef_args.buttonStatusHold = false;
			query_total();
			EFMsgInfo = "修改成功！ 重新" + is_msg;
		}


		private void FormACAAM01_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			// Ends any open cell edit before the grid is reloaded from the service.
			if (efGrid1.Editor != null) efGrid1.FinishEditing(true);
			query_total();
			EFMsgInfo = "重新" + is_msg;
			efGrid1.AllowEditing = false;
			ef_args.buttonStatusHold = false;
		}




		private void FormACAAM01_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			//删除
			efGrid1.AllowEditing = true;

			// Code and name columns are locked; charge_memb keeps whatever editability an earlier
			// PRE step set.
			efGrid1.Cols["company_code"].AllowEditing = false;
			efGrid1.Cols["company_cname"].AllowEditing = false;
			efGrid1.Cols["company_ename"].AllowEditing = false;

			efGrid1.Cols["update_by"].AllowEditing = false;
			efGrid1.Cols["update_time"].AllowEditing = false;

			efGrid1.EFAllowMenuNew = false;

		}
		private void FormACAAM01_EF_DO_F5(object sender, EF.EF_Args e)
		{
			EFMsgInfo = "";
			// Delete runs no efGrid1_Check validation, only this selection check.
			if (efGrid1.EFChoiceCount == 0)
			{
				EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}

			EI.EIInfo queryInBlock = new EI.EIInfo();
			EI.EIInfo.eiinfo_sys eiSys = new EI.EIInfo.eiinfo_sys();

			//设置传递的数据块名，字段名和值
			queryInBlock.SetBlockVal(efGrid1);


			EI.EIInfo outBlock = EI.EITuxedo.CallService(
				"acaam01_del", queryInBlock);

			info_flag = outBlock.sys_info.flag;
			//取得数据块中的信息
			if (info_flag == 0)
			{
				EFMsgInfo = "删除成功！";
			}
			else
			{
				EFMsgInfo = outBlock.sys_info.msg;
				ef_args.buttonStatusHold = true;
				return;
			}

			efGrid1.AllowEditing = false;
			ef_args.buttonStatusHold = false;
			query_total();
			EFMsgInfo = EFMsgInfo + " 重新" + is_msg;
		}

		private void FormACAAM01_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			if (efGrid1.Editor != null) efGrid1.FinishEditing(true);
			query_total();
			EFMsgInfo = "重新" + is_msg;
			efGrid1.AllowEditing = false;
			ef_args.buttonStatusHold = false;
		}

		//-------------------用户自定义函数------------------------------

		private int query_total()
		{
			// Ends any open cell edit first so the grid is not mid-edit when it is reloaded.
			if (efGrid1.Editor != null) efGrid1.FinishEditing(true);
			is_msg = "";

			EI.EIInfo queryInBlock = new EI.EIInfo();

			queryInBlock.SetColName(1, "company_code");
			// The only filter sent is the combo's text, which may be empty.
			queryInBlock.SetColVal(1, "company_code", efComboBox1.Text);

			outBlock_query = EI.EITuxedo.CallService("acaam01_inq", queryInBlock);

			// The grid is filled before the flag is checked, so it is reloaded even when the call
			// reports failure.
			outBlock_query.GetBlockVal(efGrid1);

			if (outBlock_query.sys_info.flag != 0)
			{
				is_msg = outBlock_query.sys_info.msg;
				return -1;
			}

			// Zero rows counts as -1 with its own message; a non-empty result returns 0, e.g. 12
			// rows gives "查询成功,总行数为12！".
			if (outBlock_query.blk_info[0].Row == 0)
			{
				is_msg = "查询成功,没有查询到记录！";
				return -1;
			}

			is_msg = "查询成功,总行数为" + outBlock_query.blk_info[0].Row + "！";
			return 0;
		}


		//前台的数据检查
		private int efGrid1_Check()
		{
			EFMsgInfo = "";
			// Scans rows from index 1, checks only ticked rows, stops at the first problem,
			// selects that cell and returns -1.
			for (int i = 1; i <= efGrid1.Rows.Count - 1; i++)
			{
				if (efGrid1[i, "check_option"] == null) continue;

				if (!(bool)efGrid1[i, "check_option"]) continue;

				// A code that is null or only spaces is rejected.
				if (efGrid1[i, "company_code"] == null || ((object)efGrid1[i, "company_code"]).ToString().Trim() == "")
				{
					EFMsgInfo += "请输入帐套代码";
					efGrid1.Select(i, efGrid1.Cols["company_code"].Index);
					return -1;
				}



				if (efGrid1[i, "company_cname"] != null)
				{
					// Length is measured after Trim, so padding spaces do not count toward the
					// 60-character limit.
					if (((object)efGrid1[i, "company_cname"]).ToString().Trim().Length > 60)
					{
						EFMsgInfo += "帐套中文名称长度不能超过60位";
						efGrid1.Select(i, efGrid1.Cols["company_cname"].Index);
						return -1;
					}
				}


				if (efGrid1[i, "charge_memb"] != null)
				{
					// Same trimmed-length rule for charge_memb, with a limit of 8.
					if (((object)efGrid1[i, "charge_memb"]).ToString().Trim().Length > 8)
					{
						EFMsgInfo += "主管人工号不能超过8位";
						efGrid1.Select(i, efGrid1.Cols["charge_memb"].Index);
						return -1;
					}
				}


			}
			return 0;

		}

		private void FormACAAM01_Activated(object sender, System.EventArgs e)
		{
			// Focus returns to the filter combo on every activation.
			efComboBox1.Focus();
		}

		private void FormACAAM01_Load(object sender, System.EventArgs e)
		{
			EI.EIInfo queryInBlock = new EI.EIInfo();
			string tmp_sql;

			// Lists codes and names from tacaam1 that are linked to the current user in tacaamk;
			// single quotes in the user id are doubled before it is placed inside the SQL literal.
			tmp_sql = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + Convert.ToString(queryInBlock.sys_info.userid).Replace("'", "''") + "') order by company_code ";
			// Load hands the query to 初始默认值, while the drop-down handler below hands the same
			// query to 下拉列表.
			Class1_sm.初始默认值( tmp_sql, efComboBox1, efTextBox1 );
		}

		private void efComboBox1_EFDropDownEvent( object sender, System.EventArgs e )
		{
			EI.EIInfo queryInBlock = new EI.EIInfo();
			string tmp_sql;

			// Same SQL as in FormACAAM01_Load, rebuilt each time the list drops down.
			tmp_sql = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + Convert.ToString(queryInBlock.sys_info.userid).Replace("'", "''") + "') order by company_code ";
			Class1_sm.下拉列表( tmp_sql, efComboBox1, efTextBox1 );
		}
	}
}
