/*
 * Maintains reference-type rows for one ledger through a button-bar screen: F2 queries, and F3, F4
 * and F5 add, modify and delete, each with a PRE step, a DO step and a CANCEL step. PRE steps lock
 * the filter controls and open the grid for editing. DO steps validate the checked rows, send the
 * grid block to the matching acaam4 service and reload through QueryForm. CANCEL steps only
 * reload. QueryForm re-enables the filters and leaves its result text in is_msg, which later
 * messages append; efGrid1_BeforeEdit uses ef_args.buttonNow to decide which cells may be edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using EF;
using EI;
using C1.Win.C1FlexGrid;

namespace AC
{
	public class FormACAAM05:EF.EFForm
	{
		private EF.EFGroupBox efGroupBox2;
		private EF.EFLabel efLabel1;
		private EF.EFGroupBox efGroupBox1;
		private EF.EFGrid efGrid1;
		private EF.EFLabel efLabel2;
		private EF.EFComboBox efComboBox1;
		private EF.EFLabel efLabel3;
		private EF.EFLabel efLabel5;
		private EF.EFComboBox efComboBox2;
		private EF.EFTextBox efTextBox2;
		private EF.EFTextBox efTextBox1;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set by QueryForm to the query result text, then shown or appended after each operation.
		/// </summary>
		private string is_msg;
		/// <summary>
		/// 帐套 is built once in the constructor and shared by the load handler and the first
		/// drop-down; 参号 is rebuilt on every drop-down of the second combo box.
		/// </summary>
		public string  帐套,参号;
		#region 构造函数

		public FormACAAM05()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
			// Must run after InitializeComponent, because the named columns only exist once
			// ColumnInfo has been loaded.
			Init_EFGrid1_UserData();
			Init_dysql_str();
			this.efGrid1.Rows.Count =1;
			this.efGrid1.AllowEditing =false;
		}
		#endregion

		#region 下拉菜单语句

		private void Init_dysql_str()
		{
			EIInfo info = new EIInfo();
			// Doubling single quotes keeps the user id inside the SQL literal, and the subquery
			// limits the list to ledgers linked to the current user in tacaamk.
			帐套="select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" +("" + info.sys_info.userid).Replace("'", "''") +"') order by company_code ";
		}
		#endregion

		#region 初始数据
		private void Init_EFGrid1_UserData()
		{
			#region check_option
			efGrid1.Cols["check_option"].UserData     			= 1; 
			#endregion
			#region ref_type
			// UserData 2 marks key columns that efGrid1_BeforeEdit locks in modify mode (buttonNow
			// 3).
			efGrid1.Cols["ref_type"].UserData	= 2; 
			#endregion
			#region company_code
			this.efGrid1.Cols["company_code"].UserData= 2; 
			#endregion
		}
			#region 数据初始化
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
		#endregion

		#endregion

		#region 添加事件
		private void FormACAAM05_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{ 
			efGrid1.EFAllowMenuNew = true ; 
			// The appended row is pre-checked so that it counts toward EFChoiceCount and is filled
			// by Copy_Cell in the F3 DO step.
			efGrid1.EFRows = 	efGrid1.EFRows +1 ;
			
			efGrid1[(efGrid1.EFRows -1 ),"check_option"]  = true;	
			// efComboBox1 stays enabled here, unlike in F4 and F5, because the F3 DO step copies
			// its text into company_code.
			this.efComboBox2.Enabled = false;
			this.efTextBox1.Enabled = false;
			this.efTextBox2.Enabled =false;
			this.efGrid1.AllowEditing =true;
		}
		#endregion

		#region 修改
		private void FormACAAM05_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			this.efComboBox2.Enabled = false;
			this.efTextBox1.Enabled = false;
			this.efTextBox2.Enabled =false;
			this.efComboBox1.Enabled =false;
			this.efGrid1.AllowEditing =true;

		}
		#endregion

		#region 删除
		private void FormACAAM05_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			this.efComboBox2.Enabled = false;
			this.efTextBox1.Enabled = false;
			this.efTextBox2.Enabled =false;
			this.efComboBox1.Enabled =false;
			this.efGrid1.AllowEditing =true;
		}
		#endregion

		#region 查询
		private void FormACAAM05_EF_DO_F2(object sender, EF.EF_Args e)
		{
			QueryForm();
			// QueryForm's return value is ignored; the message is whatever is_msg holds after the
			// query.
			this.EFMsgInfo = is_msg;
					
		}
		#endregion


		#region 新增
		private void FormACAAM05_EF_DO_F3(object sender, EF.EF_Args e)
		{
			this.EFMsgInfo   = "";

			
			if( this.efGrid1.EFChoiceCount == 0)
			{
				this.EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}
			//公司账套校验 
			if(this.efComboBox1.Text.Trim()=="")
			{
				this.EFMsgInfo = "请先选择帐套";
				this.efComboBox1.Focus();
				ef_args.buttonStatusHold = true;
				return;
			}
			// Counts tacaam1 rows with the chosen ledger code, so a count of 0 means the code is
			// unknown.
			string strsql="select count(company_code) from tacaam1 where tacaam1.company_code = '"+this.efComboBox1.Text.Trim().Replace("'", "''")+"'";
			int cnt=Class1_sm.存在性( strsql );
			// On a missing ledger the message is set and the button is held, as on the other
			// failure paths.
			if(cnt<=0){
				this.EFMsgInfo="该帐套代码错误，请输入正确的帐套代码!";
				ef_args.buttonStatusHold = true;
			} 
			else{
			

			if(efGrid1_Check() == false )
			{
				ef_args.buttonStatusHold = true;
				return;
			}
			
			//新增可以样式下拉框选择公司代码
			Copy_Cell(this.efGrid1,"company_code",this.efComboBox1.Text);

			EIInfo info          = new EIInfo();
			//设置界面数据到EIInfo
			info.SetBlockVal(this.efGrid1);
			//调用tuxedo服务接口
			EIInfo info_new = EITuxedo.CallService("acaam4_ins", info);

			// sqlcode 0 is success, -1 gets the unique-key message, and any other code gets the
			// generic failure message.
			if( info_new.sys_info.sqlcode == 0 )
			{
				//成功
				this.EFMsgInfo = "新增成功！";
			}
			else
			{
				if( info_new.sys_info.sqlcode == -1)
				{
					this.EFMsgInfo = "新增失败！违反唯一性原则！币种，会计期，帐套为联合主键！";
					ef_args.buttonStatusHold = true;
					return;
				}
				else
				{
					//失败时，操作员可以重新选择操作
					this.EFMsgInfo = "新增失败！";
					ef_args.buttonStatusHold = true;
					return;
				}
			}
			// Releases the button hold, turns off the new-row menu and reloads; the message then
			// reads like "新增成功！ 重新查询成功,总行数为3！".
			ef_args.buttonStatusHold = false;
			this.efGrid1.EFAllowMenuNew = false;
			QueryForm();//刷新屏幕
			this.EFMsgInfo =  this.EFMsgInfo + " 重新" + is_msg;
			}
			
		}
		#endregion
		#region 修改
		private void FormACAAM05_EF_DO_F4(object sender, EF.EF_Args e)
		{
			this.EFMsgInfo   = "";

			if( this.efGrid1.EFChoiceCount == 0)
			{
				this.EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}

			// No ledger lookup here, because company_code is a UserData 2 column and cannot be
			// edited in modify mode.
			if(efGrid1_Check() == false )
			{
				ef_args.buttonStatusHold = true;
				return;
			}

			EIInfo info          = new EIInfo();
			//设置界面数据到EIInfo
			info.SetBlockVal(this.efGrid1);
			//调用tuxedo服务接口
			EIInfo info_new = EITuxedo.CallService("acaam4_upd", info);

			if( info_new.sys_info.sqlcode == 0 )
			{
				//成功
				this.EFMsgInfo = "修改成功！";
			}
			else
			{
				if( info_new.sys_info.sqlcode == -1)
				{
					this.EFMsgInfo = "修改失败！违反唯一性原则！币种，会计期，帐套为联合主键！";
					ef_args.buttonStatusHold = true;
					return;
				}
				else
				{
					//失败时，操作员可以重新选择操作
					this.EFMsgInfo = "修改失败！";
					ef_args.buttonStatusHold = true;
					return;
				}
			}
			ef_args.buttonStatusHold = false;
			QueryForm();//刷新屏幕
			this.EFMsgInfo = "修改成功！ 重新" + is_msg;
			
		}
		#endregion

		#region 删除
		private void FormACAAM05_EF_DO_F5(object sender, EF.EF_Args e)
		{
			this.EFMsgInfo   = "";

			if( this.efGrid1.EFChoiceCount == 0)
			{
				this.EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}

			// Delete skips efGrid1_Check, so only the choice count is checked before the call.
			EIInfo info          = new EIInfo();
			EIInfo.eiinfo_sys es = new EIInfo.eiinfo_sys();

			//设置界面数据到EIInfo
			info.SetBlockVal(this.efGrid1);
			//调用tuxedo服务接口
			EIInfo info_new = EITuxedo.CallService("acaam4_del", info);

			if( info_new.sys_info.sqlcode == 0 )
			{
				//成功
				this.EFMsgInfo = "删除成功！";
			}
			else
			{
				//失败时，操作员可以重新选择操作
				this.EFMsgInfo = "删除失败！请重新选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}
			ef_args.buttonStatusHold = false;
			QueryForm();//刷新屏幕
			this.EFMsgInfo = this.EFMsgInfo + " 重新" + is_msg;
			
		}
		#endregion
		#region 查询
		private void FormACAAM05_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			// Ends any open cell editor before QueryForm clears and reloads the rows.
			if(this.efGrid1.Editor != null) this.efGrid1.FinishEditing(true);
			ef_args.buttonStatusHold = false;
			this.efGrid1.EFAllowMenuNew = false;
			QueryForm();
			this.EFMsgInfo = "重新" + this.is_msg;
		}
		#endregion
		#region 修改
		private void FormACAAM05_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			if(this.efGrid1.Editor != null) this.efGrid1.FinishEditing(true);
			QueryForm();
			this.EFMsgInfo = "重新" + this.is_msg;
			ef_args.buttonStatusHold = false;
		}
		#endregion

		#region 删除
		private void FormACAAM05_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			if(this.efGrid1.Editor != null) this.efGrid1.FinishEditing(true);
			QueryForm();
			this.EFMsgInfo = "重新" + this.is_msg;
			ef_args.buttonStatusHold = false;
		}
		#endregion

		#region 查询函数
		/// <summary>
		/// Sends the two filter texts as row 1 of a two-column request to acaam4_inq and loads the
		/// reply into the grid. It returns 0 when rows came back, and -1 on a nonzero sqlcode or on
		/// zero rows.
		/// </summary>
		private int QueryForm()
		{
			this.efComboBox2.Enabled = true;
			this.efTextBox1.Enabled = true;
			this.efTextBox2.Enabled =true;
			this.efComboBox1.Enabled =true;
			if(this.efGrid1.Editor != null) this.efGrid1.FinishEditing(true);
			this.efGrid1.Rows.Count = 1;
			this.is_msg   = "";
			
			EIInfo info  = new EIInfo();
			 this.efComboBox1.EFDropDown = true;

			info.SetColName(1,"company_code");
			info.SetColName(2,"ref_type");
			
			info.SetColVal(1, "company_code",this.efComboBox1.Text);
			info.SetColVal(1,"ref_type",this.efComboBox2.Text);
			EIInfo info_new  = EITuxedo.CallService("acaam4_inq", info);
			
			info_new.GetBlockVal(this.efGrid1);

			if( info_new.sys_info.sqlcode != 0 )
			{
				is_msg = info_new.sys_info.msg;
				// Replaces the plain message set just above with one that also holds sqlcode and
				// sqlmes.
				this.is_msg   = "查询失败!" + info_new.sys_info.msg + " sqlcode = " + info_new.sys_info.sqlcode.ToString() + ' '+ info_new.sys_info.sqlmes;

				return -1;
			}
			else
			{
				// Row of the first block is the number of returned records.
				if( info_new.blk_info[0].Row == 0 )
				{
					is_msg = "查询成功,没有查询到记录！";
					return -1;
				}
				else
				{
					is_msg = "查询成功,总行数为" + info_new.blk_info[0].Row + "！";
					return 0;
				}
			}
		}
		#endregion		

		#region 网格窗体校验函数
		/// <summary>
		/// Walks data rows starting at Rows.Fixed, skips node rows and turns a null check_option
		/// into false. It validates only checked rows, selects the first bad cell and returns
		/// false. For example, a trimmed ref_type of "A" passes and "AB" fails, and a trimmed
		/// ref_type_bits of "12" passes and "123" fails.
		/// </summary>
		private bool efGrid1_Check()
		{ 
			int row,col;
			//检查选择框
			row = this.efGrid1.Rows.Fixed;
			try{
			while ( row <= this.efGrid1.Rows.Count - 1 ) 
			{
				if( efGrid1.Rows[row].IsNode == true ){++row;continue;}
				if( efGrid1[row,"check_option"] == null )
					efGrid1[row,"check_option"] = false;

				if((bool)efGrid1.GetData(row,"check_option") )
				{
					
					// Column checks start one past the fixed columns.
					col = this.efGrid1.Cols.Fixed + 1;
					while( col <= this.efGrid1.Cols.Count - 1 )
					{	
						switch( efGrid1.Cols[col].Name )
						{
							case "ref_type":
								if (efGrid1.GetDataDisplay(row,col).Trim().Length != 1 ) 
								{
									this.efGrid1.Select(row,col,true);
									this.EFMsgInfo = "参号代码为1位，请修正!";
									return false;
								}
								break;
							case "ref_type_bits":
								if (efGrid1.GetDataDisplay(row,col).Trim().Length > 2 ) 
								{
									this.efGrid1.Select(row,col,true);
									this.EFMsgInfo = "参号类型位数最大为2位，请修正!";
									return false;
								}
								break;
							default:
								break;
						}
						col ++;
					}
				}
				
				row++;
			}
			}catch(Exception) { }
			ef_args.buttonStatusHold = false;
			return true;
		}
	
	#endregion

	#region 帐套公司代码下拉列表
	private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
	{
		Class1_sm.下拉列表(帐套,this.efComboBox1,this.efTextBox1, sender);
	}
	#endregion

	#region 参号类型下拉框
	private void efComboBox2_EFDropDownEvent(object sender, System.EventArgs e)
	{
		// Rebuilt on each drop-down so the list follows the ledger currently shown in efComboBox1.
		参号="select distinct ref_type as 参号类型, ref_type_desc as 参号类型说明 from tacaam4 where company_code = '" + this.efComboBox1.Text.Replace("'", "''") + "' order by ref_type";
		Class1_sm.下拉列表(参号,this.efComboBox2,this.efTextBox2);
	}
	#endregion

	#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
 System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM05));
      this.efGroupBox2 = new EF.EFGroupBox(this.components);
      this.efTextBox2 = new EF.EFTextBox();
      this.efTextBox1 = new EF.EFTextBox();
      this.efLabel5 = new EF.EFLabel();
      this.efComboBox2 = new EF.EFComboBox(this.components);
      this.efLabel3 = new EF.EFLabel();
      this.efComboBox1 = new EF.EFComboBox(this.components);
      this.efLabel2 = new EF.EFLabel();
      this.efLabel1 = new EF.EFLabel();
      this.efGroupBox1 = new EF.EFGroupBox(this.components);
      this.efGrid1 = new EF.EFGrid(this.components);
      this.efGroupBox2.SuspendLayout();
      this.efGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
      this.SuspendLayout();
      // 
      // efGroupBox2
      // 
      this.efGroupBox2.Controls.Add(this.efTextBox2);
      this.efGroupBox2.Controls.Add(this.efTextBox1);
      this.efGroupBox2.Controls.Add(this.efLabel5);
      this.efGroupBox2.Controls.Add(this.efComboBox2);
      this.efGroupBox2.Controls.Add(this.efLabel3);
      this.efGroupBox2.Controls.Add(this.efComboBox1);
      this.efGroupBox2.Controls.Add(this.efLabel2);
      this.efGroupBox2.Controls.Add(this.efLabel1);
      this.efGroupBox2.ForeColor = System.Drawing.Color.Black;
      this.efGroupBox2.Location = new System.Drawing.Point(12, 41);
      this.efGroupBox2.Name = "efGroupBox2";
      this.efGroupBox2.Size = new System.Drawing.Size(992, 79);
      this.efGroupBox2.TabIndex = 9;
      this.efGroupBox2.TabStop = false;
      this.efGroupBox2.Text = "查询条件";
      // 
      // efTextBox2
      // 
      this.efTextBox2.EFEname = null;
      this.efTextBox2.EFLeaveExpression = ".*";
      this.efTextBox2.EFLen = 32767;
      this.efTextBox2.Location = new System.Drawing.Point(736, 35);
      this.efTextBox2.Name = "efTextBox2";
      this.efTextBox2.Size = new System.Drawing.Size(100, 21);
      this.efTextBox2.TabIndex = 19;
      // 
      // efTextBox1
      // 
      this.efTextBox1.EFEname = null;
      this.efTextBox1.EFLeaveExpression = ".*";
      this.efTextBox1.EFLen = 32767;
      this.efTextBox1.Location = new System.Drawing.Point(304, 35);
      this.efTextBox1.Name = "efTextBox1";
      this.efTextBox1.Size = new System.Drawing.Size(100, 21);
      this.efTextBox1.TabIndex = 18;
      // 
      // efLabel5
      // 
      this.efLabel5.AutoSize = true;
      this.efLabel5.Location = new System.Drawing.Point(625, 40);
      this.efLabel5.Name = "efLabel5";
      this.efLabel5.Size = new System.Drawing.Size(101, 12);
      this.efLabel5.TabIndex = 16;
      this.efLabel5.Text = "参号类型代码说明";
      // 
      // efComboBox2
      // 
      this.efComboBox2.EFCname = "";
      this.efComboBox2.EFDropDown = true;
      this.efComboBox2.FormattingEnabled = true;
      this.efComboBox2.Location = new System.Drawing.Point(515, 37);
      this.efComboBox2.Name = "efComboBox2";
      this.efComboBox2.Size = new System.Drawing.Size(90, 20);
      this.efComboBox2.TabIndex = 15;
      this.efComboBox2.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox2_EFDropDownEvent);
      // 
      // efLabel3
      // 
      this.efLabel3.AutoSize = true;
      this.efLabel3.Location = new System.Drawing.Point(221, 37);
      this.efLabel3.Name = "efLabel3";
      this.efLabel3.Size = new System.Drawing.Size(77, 12);
      this.efLabel3.TabIndex = 13;
      this.efLabel3.Text = "帐套中文名称";
      // 
      // efComboBox1
      // 
      this.efComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.efComboBox1.EFCname = "";
      this.efComboBox1.EFDropDown = true;
      this.efComboBox1.FormattingEnabled = true;
      this.efComboBox1.Location = new System.Drawing.Point(79, 35);
      this.efComboBox1.Name = "efComboBox1";
      this.efComboBox1.Size = new System.Drawing.Size(101, 20);
      this.efComboBox1.TabIndex = 11;
      this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
      // 
      // efLabel2
      // 
      this.efLabel2.AutoSize = true;
      this.efLabel2.Location = new System.Drawing.Point(20, 38);
      this.efLabel2.Name = "efLabel2";
      this.efLabel2.Size = new System.Drawing.Size(53, 12);
      this.efLabel2.TabIndex = 12;
      this.efLabel2.Text = "帐套代号";
      // 
      // efLabel1
      // 
      this.efLabel1.AutoSize = true;
      this.efLabel1.Location = new System.Drawing.Point(425, 41);
      this.efLabel1.Name = "efLabel1";
      this.efLabel1.Size = new System.Drawing.Size(77, 12);
      this.efLabel1.TabIndex = 1;
      this.efLabel1.Text = "参号类型代码";
      // 
      // efGroupBox1
      // 
      this.efGroupBox1.Controls.Add(this.efGrid1);
      this.efGroupBox1.ForeColor = System.Drawing.Color.Black;
      this.efGroupBox1.Location = new System.Drawing.Point(12, 141);
      this.efGroupBox1.Name = "efGroupBox1";
      this.efGroupBox1.Size = new System.Drawing.Size(992, 449);
      this.efGroupBox1.TabIndex = 10;
      this.efGroupBox1.TabStop = false;
      this.efGroupBox1.Text = "数据记录区域";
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
      this.efGrid1.EFCols = 9;
      this.efGrid1.EFRows = 2;
      this.efGrid1.EFUserCols = 8;
      this.efGrid1.EFUserRows = 1;
      this.efGrid1.Location = new System.Drawing.Point(22, 29);
      this.efGrid1.Name = "efGrid1";
      this.efGrid1.Rows.Count = 2;
      this.efGrid1.Rows.DefaultSize = 18;
      this.efGrid1.ShowCursor = true;
      this.efGrid1.Size = new System.Drawing.Size(950, 399);
      this.efGrid1.TabIndex = 0;
      this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
      // 
      // FormACAAM05
      // 
      this.ClientSize = new System.Drawing.Size(1016, 734);
      this.Controls.Add(this.efGroupBox1);
      this.Controls.Add(this.efGroupBox2);
      this.Name = "FormACAAM05";
      this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_DO_F5);
      this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_DO_F3);
      this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_PRE_DO_F5);
      this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_PRE_DO_F3);
      this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_CANCEL_DO_F5);
      this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_CANCEL_DO_F3);
      this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_DO_F4);
      this.Load += new System.EventHandler(this.FormACAAM05_Load);
      this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_PRE_DO_F4);
      this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_CANCEL_DO_F4);
      this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM05_EF_DO_F2);
      this.Controls.SetChildIndex(this.efGroupBox2, 0);
      this.Controls.SetChildIndex(this.efGroupBox1, 0);
      this.efGroupBox2.ResumeLayout(false);
      this.efGroupBox2.PerformLayout();
      this.efGroupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion

	#region 网格sassert事件
	private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
	{
		// buttonNow selects the rule: 1 query, 2 add, 3 modify, 4 delete.
		switch( ef_args.buttonNow){
			case( 1 ):
				//查询操作时不可以编辑
				e.Cancel = true;
				break;
			case( 2 ):
				//新增操作时全可以编辑
				e.Cancel = false;
				break;
			case( 3 ):
				//修改操作时只可以编辑非关键字段
				if( Convert.ToInt32(efGrid1.Cols[e.Col].UserData) == 2 )
				{
					e.Cancel = true;
				}
				else
				{
					e.Cancel = false;
				}
				break;
			case( 4 ):
				//删除操作时只可以编辑选择框
				if( efGrid1.Cols[e.Col].Name == "check_option")
				{
					e.Cancel = false;
				}
				else
				{
					e.Cancel = true;
				}
				break;
			default:
				//缺省按查询操作处理
				if( ef_args.buttonNow<0 || ef_args.buttonNow>11 )
					ef_args.buttonNow=1;
				e.Cancel = true;
				break;
		}
	}
	#endregion

	#region 发送值
	private void Copy_Cell(EF.EFGrid Grid1,string col_name, string str)
	{ 
		int i=0;
		while(i<Grid1.Rows.Count)
		{
			// bool.ToString() yields "True", so only checked rows receive the value; the loop
			// starts at row 0 rather than at Rows.Fixed.
			if(Grid1[i,"check_option"].ToString().Equals("True"))
			{
				Grid1[i,col_name]=str;
			}
			i++;
		}
	}

	#endregion	
	#region load
	private void FormACAAM05_Load(object sender, System.EventArgs e)
	{
		// Passes the ledger query with efComboBox1 and efTextBox1 when the form loads.
		Class1_sm.初始默认值(帐套,this.efComboBox1,this.efTextBox1, sender);
	}
	#endregion
	}
}
