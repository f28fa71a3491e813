/*
 * Keeps per-account currency records in a grid. The user filters by account and currency, then
 * queries, adds, modifies or deletes rows through named Tuxedo services, or sends one ticked
 * currency to the ACAAM07 screen. For F3 to F6, a PRE handler locks the filter boxes and opens the
 * grid for editing, then either a DO handler validates and calls the service or a CANCEL handler
 * backs out. DO success and CANCEL both end in QueryForm, which re-enables the filters, reloads
 * the grid and leaves its result text in is_msg for the handlers to append to EFMsgInfo.
 * BeforeEdit decides cell by cell what may be typed into, from ef_args.buttonNow and the column
 * UserData marks set in the constructor.
 */
using EF;
using EI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AC
{
	/// <summary>
	/// 要执行此设计器生成的代码，请确保安装 .NET Framework 2.0。
	/// </summary>

	public class FormACAAM06 : EFForm
	{
        

		/// <summary>
		/// Status text left by the last QueryForm call, e.g. "查询成功,总行数为3！" when three rows came
		/// back. Handlers read it right after calling QueryForm, so it always reflects the latest
		/// reload.
		/// </summary>
		private string is_msg="";

        /// <summary>
        /// SQL texts for the two drop-downs. 帐套 is built once in Init_dysql_str. 货币 is rebuilt each
        /// time the currency drop-down opens, so it follows the account chosen at that moment.
        /// </summary>
        public string 帐套,货币; 


        private EFLabel efLabel5;
		private EFLabel efLabel3;
		private EFGroupBox efGroupBox1;
		private EFGrid efGrid1;
		private EFComboBox efComboBox2;
		private EFGroupBox efGroupBox2;
		/// <summary>
		/// Account code picker. Its text is the query filter, the code copied into new rows on add,
		/// and a value passed to ACAAM07. efTextBox1 sits beside it under the account-name label,
		/// and efComboBox2 with efTextBox2 play the same roles for currency.
		/// </summary>
		private EFComboBox efComboBox1;
		private EFLabel efLabel2;
		private EFLabel efLabel1;
		private EFTextBox efTextBox1;
		private EFTextBox efTextBox2;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Order matters here. InitializeComponent must create the grid and its columns before the
        /// UserData marks are set, and Init_dysql_str must fill 帐套 before the Load event passes it
        /// on.
        /// </summary>
        public FormACAAM06()
        {
            InitializeComponent();

			//数据范围赋予

            Init_EFGrid1_UserData();

			Init_dysql_str();

			//进入表单后显示一个空表
			

			efGrid1.Rows.Count=1;

			//设置 efGrid1 为不可编辑
            efGrid1.AllowEditing = false;

        }

		

		

		

		

		//初始化统一数据窗口下拉框和 datagridview空间的 dss_id

		//初始化鉴别码

		private void Init_EFGrid1_UserData()
		
		{

			//按Du 和 Xiu 分别为1 2权限使用和修改

			efGrid1.Cols["check_option"].UserData=1;

			// UserData 2 marks a key column that is locked while modifying. BeforeEdit reads this
			// value, so changing it changes which columns can be typed into in modify mode.
			efGrid1.Cols["company_code"].UserData=2;

			// currency_kind carries the same lock mark as company_code. Both are named in the
			// unique-key failure messages of add and modify.
			efGrid1.Cols["currency_kind"].UserData=2;

			
		}



		//初始化动态下拉列出框，初始化执行数据窗口函数为了把suquery_str复制到TuxSchema.Sqlname0.value1中

		private void Init_dysql_str()	

		{




			// The EIInfo is created only to read the logged-in user id from its sys_info.
			EIInfo mySchemaDic=new EIInfo();

            // The account list holds only codes that tacaamk links to the current user id. It
            // returns code and Chinese name columns, ordered by code.
            帐套 = "select company_code as 帐套, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"+mySchemaDic.sys_info.userid+"') order by company_code";

		
		}
		

		//INQ
		private void FormACAAM06_EF_DO_F2(object sender, EF_Args e)
		{


		//变了一下查询时候判定变迁的效果

			QueryForm();

			// The int that QueryForm returns is ignored here. is_msg carries either the row count
			// or the service's error text to the status bar.
			EFMsgInfo=is_msg;

		}

		//ADD PREF3(预处理)

		private void FormACAAM06_EF_PRE_DO_F3(object sender, EF_Args e)
		{

			
			//进入display状态，框框为灰色

            efGrid1.EFAllowMenuNew = true;
			

			//增加一行行数据

			efGrid1.EFRows=efGrid1.EFRows+1;


			//选择指针存在性判定和第一！！非常要注意加上.GetData[*,*] 还是.GetDataDisplay[*,*]

			efGrid1[efGrid1.EFRows-1,"check_option"]=true;
			

			//选择了记录，在前面两个条件状态都是灰色，不可改动
			
			efComboBox2.Enabled=false;
			
			// PRE_F3 disables the currency filter and both name boxes but leaves efComboBox1
			// enabled, because DO_F3 reads the account code from it and copies it into the new
			// rows.
			efTextBox1.Enabled=false;

        	efTextBox2.Enabled=false;

			//Grid此刻为可编辑状态

			efGrid1.AllowEditing=true;

		}


		//DOF3     增加
		
        private void FormACAAM06_EF_DO_F3(object sender, EF_Args e)
        {


            // Cleared first, so each exit path below shows only the message it sets.
            EFMsgInfo="";

			bool flag;
			//编辑控制判定存在
			String sql_exist_str;

			int count_exist;
			//赋值控制存在性
			flag=efGrid1.EFChoiceCount==0;

			// A zero EFChoiceCount sends nothing. Setting buttonStatusHold to true keeps the
			// button bar in add mode so the user can tick a row and retry; false lets it return to
			// display.
			if(flag)
			
			{
				EFMsgInfo="操作前请先选择记录！";

				ef_args.buttonStatusHold=true;

        	}
			
			else
			
			{

				//检查存在性的建议，究竟帐套了没有
			
				flag = (efComboBox1.Text.Trim()=="");

			
				if(flag)
				
				{
				
					// The account check runs before the grid check, so a missing account is
					// reported even when the rows are also invalid.
					EFMsgInfo="请先选择帐套";

					efComboBox1.Focus();

					ef_args.buttonStatusHold=true;

				}
				
				else
				
				{


					// Single quotes in the chosen code are doubled before concatenation, so a code
					// A'B is sent as 'A''B' and stays one SQL literal.
					sql_exist_str="select count(company_code) from tacaam1 where tacaam1.company_code = '"+efComboBox1.Text.Trim().Replace("'","''")+"'";

					// The returned count of tacaam1 rows with this code decides the branch: zero
					// or less means the account code is unknown.
					count_exist=Class1_sm.存在性(sql_exist_str);

					flag=(count_exist<=0);
			
					if(flag)
					
					{

						EFMsgInfo="该帐套代码错误，请输入正确的帐套代码!";
						ef_args.buttonStatusHold=true;
				
					}
					
					else
					
					{

						
				
						// efGrid1_Check sets its own message and selects the bad cell when it
						// fails, so this branch only has to hold the button state.
						flag=efGrid1_Check();

						//编辑状态框框为灰色判定
			
						if(!flag)
						
						{
			
				
							ef_args.buttonStatusHold=true;

						}
						
						else
						
						{


							//这里有一个很是重要的问题 就是专用型赋值发生的角色  copy 把第一行到第N行的设为公用型

							//公用型的色 把多行记录设为公用的公用型表格行列属性

							//公用型的某些表单项的复制，checkbox 有被选中的时候起作用。

							Copy_Cell(efGrid1,"company_code",efComboBox1.Text);


							//调用Tuxedo,把状态发过去

							EIInfo myInfo=new EIInfo();

							// The whole grid is packed into the request. The company code has
							// already been written into every ticked row by Copy_Cell just above.
							myInfo.SetBlockVal(efGrid1);

							// Insert service. Its sys_info.sqlcode picks the outcome: 0 is
							// success, -1 gets the unique-key message, and any other value gets
							// the generic failure.
							EIInfo myOutInfo = EITuxedo.CallService("acaam5_ins", myInfo);

							flag=myOutInfo.sys_info.sqlcode==0;

							if(flag)

							{

								EFMsgInfo="新增成功！";

							}
	
							else

							{

								//我只定义了初始值，为什么sqlcode 会小于0的情况。

								flag=myOutInfo.sys_info.sqlcode==-1;

								if(flag)

								{

									EFMsgInfo="新增失败！违反唯一性原则！币种，会计期，帐套为联合主键！";

									ef_args.buttonStatusHold=true;

						
									// Returning here skips the requery, so the rows the user typed
									// stay in the grid for correction while add mode is held.
									return;

								}

								else

								{

									EFMsgInfo="新增失败！";

									ef_args.buttonStatusHold=true;

						
									// Same as the -1 branch: the typed rows are kept and add mode
									// stays held.
									return;

								}

						
							}


							//变成显示状态。

							ef_args.buttonStatusHold=false;

							//菜单不要出来了

							efGrid1.EFAllowMenuNew=false;


							//重新查询刷新显示

							QueryForm();

							//显示详细信息

							EFMsgInfo=EFMsgInfo+" 重新"+is_msg;

						}

					}


				}

			}



        }


		//cancel do f3

		private void FormACAAM06_EF_CANCEL_DO_F3(object sender, EF_Args e)
		
		{




			//编辑状态灰色情况

			//无法刷新

			if(efGrid1.Editor!=null)
			
				efGrid1.FinishEditing(true);

			//显示状态，使用得以恢复，灰色不复存在

			ef_args.buttonStatusHold=false;

			//grid此刻为不可编辑状态

			efGrid1.AllowEditing=false;

			//刷新控件把excel 控制清楚掉，使得菜单消失

			efGrid1.EFAllowMenuNew=false;



			//取消后可能有不显示真实的表格，不用判定空

			QueryForm();


			//详细信息告知用户

			EFMsgInfo="重新" + is_msg;


		}




		//修改 PREF4(预处理)

		private void FormACAAM06_EF_PRE_DO_F4(object sender, EF_Args e)
		{


			//回到等待指令状态，会自动恢复到等待状态，因为默认是初始化

			efComboBox2.Enabled=false;

			// Unlike PRE_F3, PRE_F4 also disables the account picker, so the filter cannot change
			// while rows are being modified. QueryForm re-enables all four controls.
			efTextBox1.Enabled=false;

			efTextBox2.Enabled=false;

			//可能会有要求删除的时候不允许删除的情况

			efComboBox1.Enabled=false;


			//Grid此刻为可编辑状态

			efGrid1.AllowEditing=true;

		}


		//修改 DOF4
		
		private void FormACAAM06_EF_DO_F4(object sender, EF_Args e)
		{
		
			//清空消息

			EFMsgInfo="";

			//判定数据，是否选择数据窗口？
			
			bool flag = (efGrid1.EFChoiceCount==0);


			//主要用到的布尔灰色判定

			if(flag)
			
			{
				// Same no-selection guard as add. Nothing is sent and modify mode is held.
				EFMsgInfo="操作前请先选择记录！";

				ef_args.buttonStatusHold=true;

        	}
			
			else
			
			{


					//设定一个检查，检查方式选择哪一个或多个选项来修改，根据权限DOF4判定，核实准确性。

					//也是这种选择多项的方式。
					flag=efGrid1_Check();

					// The same column checks as add run before the update is sent. Key columns
					// cannot have changed, because BeforeEdit locks UserData 2 columns in this
					// mode.
					if(!flag)
			
					{
			
				
						ef_args.buttonStatusHold=true;

					}
					
					else
					
					{

						//调用Tuxedo,把状态发过去

						EIInfo myInfo=new EIInfo();
						myInfo.SetBlockVal(efGrid1);

						// Update service, with the same sqlcode mapping as insert: 0 success, -1
						// unique-key message, anything else generic failure.
						EIInfo myOutInfo = EITuxedo.CallService("acaam5_upd", myInfo);


						//获知单条件修改SQLCODE 值成功

						flag=myOutInfo.sys_info.sqlcode==0;

						if(flag)

						{

							EFMsgInfo="修改成功！";

						}
	
						else

						{

							//我只定义了初始值，为什么sqlcode 会小于0的情况。
							flag=myOutInfo.sys_info.sqlcode==-1;

							if(flag)

							{

								EFMsgInfo="修改失败！违反唯一性原则！币种，会计期，帐套为联合主键！";

								ef_args.buttonStatusHold=true;

						
								// A failed update returns before the requery, so the edited cells
								// stay on screen with modify mode held.
								return;

							}

							else

							{

								EFMsgInfo="修改失败！";

								ef_args.buttonStatusHold=true;

						
								return;

							}


							
						}



						//变成显示状态。

						ef_args.buttonStatusHold=false;


						//重新查询刷新显示

						QueryForm();

						//显示详细信息

						EFMsgInfo="修改成功！ 重新"+is_msg;

					}

			}


		}



		//cancel do f4

		private void FormACAAM06_EF_CANCEL_DO_F4(object sender, EF_Args e)
		
		{



			//编辑状态灰色情况

			//无法刷新

			if(efGrid1.Editor!=null)
			
				efGrid1.FinishEditing(true);



			//重新查询刷新显示

			QueryForm();


			//详细信息告知用户

			EFMsgInfo="重新" + is_msg;

			//显示状态，使用得以恢复，灰色不复存在
			
			ef_args.buttonStatusHold=false;



		}




		//删除 PREF5(预处理)

		private void FormACAAM06_EF_PRE_DO_F5(object sender, EF_Args e)
		{


			//回到等待指令状态，会自动恢复到等待状态，因为默认是初始化

			efComboBox2.Enabled=false;

			// PRE_F5 locks the same controls as PRE_F4. In delete mode BeforeEdit then lets only
			// the tick column change.
			efTextBox1.Enabled=false;

			efTextBox2.Enabled=false;

			//可能会有要求删除的时候不允许删除的情况

			efComboBox1.Enabled=false;


			//Grid此刻为可编辑状态

			efGrid1.AllowEditing=true;


		}


		//删除 DOF5

		private void FormACAAM06_EF_DO_F5(object sender, EF_Args e)
		{

			
			//清空消息区域是必要的

			EFMsgInfo="";

			//判定数据，是否选择数据窗口？
			
			bool flag = (efGrid1.EFChoiceCount==0);


			//主要用到的布尔灰色判定

			if(flag)
			
			{
				// Same no-selection guard as add and modify.
				EFMsgInfo="操作前请先选择记录！";

				ef_args.buttonStatusHold=true;

        	}
			
			else
			
			{



				//调用Tuxedo,把状态发过去

				EIInfo myInfo=new EIInfo();


				//这里使用标志性的 SQLCODE 是不适宜的因为没有

				EIInfo.eiinfo_sys outInfo=new EIInfo.eiinfo_sys();
	
				// Unlike add and modify, no efGrid1_Check runs before the delete request is
				// packed.
				myInfo.SetBlockVal(efGrid1);

				// Delete service. Any nonzero sqlcode is reported with the same single failure
				// message.
				EIInfo myOutInfo = EITuxedo.CallService("acaam5_del", myInfo);


				//获知单条件修改SQLCODE 值成功

				flag=myOutInfo.sys_info.sqlcode==0;

				if(flag)

				{

					EFMsgInfo="删除成功！";

				}
				else
				{


					EFMsgInfo="删除失败！请重新选择记录！";

						// Returning skips the requery, so the grid still shows the rows as they
						// were before the request.
						return;



					
				}

				

				//变成显示状态。

				ef_args.buttonStatusHold=false;


				//重新查询刷新显示

				QueryForm();

				//显示详细信息

				EFMsgInfo=EFMsgInfo+" 重新"+is_msg;

			}



		}
		//cancel do f5

		private void FormACAAM06_EF_CANCEL_DO_F5(object sender, EF_Args e)
		
		{



			//编辑状态灰色情况

			//无法刷新

			if(efGrid1.Editor!=null)
			
				efGrid1.FinishEditing(true);



			//重新查询刷新显示

			QueryForm();


			//详细信息告知用户

			EFMsgInfo="重新" + is_msg;

			//显示状态，使用得以恢复，灰色不复存在
			
			ef_args.buttonStatusHold=false;


		}








		//CHECK

		private void FormACAAM06_EF_PRE_DO_F6(object sender, EF_Args e)
		{


			//回到等待指令状态，会自动恢复到等待状态，因为默认是初始化

			efComboBox2.Enabled=false;

			efTextBox1.Enabled=false;

			efTextBox2.Enabled=false;


			// PRE_F6 locks all four filter controls, the same as PRE_F4 and PRE_F5.
			efComboBox1.Enabled=false;


			//Grid此刻为可编辑状态

			efGrid1.AllowEditing=true;


		}




		//修改 DOF6

		private void FormACAAM06_EF_DO_F6(object sender, EF_Args e)
		{

			// count tallies ticked rows. 币种 and 币种中文名称 keep the values of the last ticked row,
			// which are used only when exactly one row is ticked.
			int count=0;


			string myfuncion="AA";


			string 币种="";

			string 币种中文名称="";




			// Starts at row 1, past the header. The tick is tested by comparing the cell's text
			// with "True" rather than by casting to bool.
			for(int i=1;i<efGrid1.Rows.Count;i++)
			{


				//指针选中一个的基础上进入验证。

				if (efGrid1[i,"check_option"].ToString().Equals("True"))
				{




					币种=(string)efGrid1[i,"currency_kind"];

					币种中文名称=(string)efGrid1[i,"currency_cname"];



					count++;
				}
			}


			//判定一个带入传递

			if (count==1)
			{

				
				myfuncion = "ACAAM07";


				// Opens ACAAM07 with currency code, currency name, account code and the
				// account-name box text, in that order.
				EFXctlForm(myfuncion,币种,币种中文名称,efComboBox1.Text,efTextBox1.Text);

			}
			
			else
			
			{
				// Zero ticked rows asks for one. Two or more, e.g. count 2, gives the only-one
				// message instead. Both hold the current mode.
				if (count==0)
				{
					EFMsgInfo="请选择一条记录!";

					ef_args.buttonStatusHold=true;

				}
				else
				{
					EFMsgInfo="请只选择一条记录!不支持多项选择!";

					ef_args.buttonStatusHold=true;
				}
				
				
			}

		}





		//cancel do f6

		private void FormACAAM06_EF_CANCEL_DO_F6(object sender, EF_Args e)
		
		
		{




			// Closes any open cell editor before the reload throws the rows away.
			if(efGrid1.Editor!=null)
			
				efGrid1.FinishEditing(true);




			//重新查询刷新显示

			QueryForm();


			//详细信息告知用户

			EFMsgInfo="重新" + is_msg;


			//显示状态，使用得以恢复，灰色不复存在

			ef_args.buttonStatusHold=false;

		}






		//GRID里面有显示比较好的设计

		private int QueryForm()
		
		{


			//编辑状态全部可以看到

			

			efComboBox2.Enabled=true;

			// Re-enabling here undoes what every PRE handler disabled, so any path that ends in
			// QueryForm gives the filters back to the user.
			efTextBox1.Enabled=true;

			efTextBox2.Enabled=true;


			efComboBox1.Enabled=true;


			// The open editor is closed before rows are dropped, so it does not stay attached to a
			// row that no longer exists.
			if(efGrid1.Editor!=null)
			
				efGrid1.FinishEditing(true);




			// Cuts the grid back to the header row, so the service result replaces the old rows
			// instead of being added to them.
			efGrid1.Rows.Count=1;

			is_msg="";


			EIInfo myInfo=new EIInfo();

			

			efComboBox1.EFDropDown=true;

			// The request block has two columns, company_code and currency_kind, and one row
			// holding the two filter texts as they stand.
			myInfo.SetColName(1,"company_code");

            myInfo.SetColName(2, "currency_kind");


			myInfo.SetColVal(1,"company_code",efComboBox1.Text);

            myInfo.SetColVal(1, "currency_kind", efComboBox2.Text);

			// Query service. The response block is loaded into the grid, and its sys_info and
			// blk_info decide the message.
			EIInfo myOutInfo = EITuxedo.CallService("acaam5_inq", myInfo);



			// The grid is filled before any flag is checked, so whatever block comes back is shown
			// even when the service reports failure.
			myOutInfo.GetBlockVal(efGrid1);


			//联通不正常

			if(myOutInfo.sys_info.flag!=0)

			{

			
				// A nonzero flag means the call itself failed. is_msg takes the service's own
				// message and the method returns -1.
				is_msg=myOutInfo.sys_info.msg;

				return -1;

			}

        	//联通正常，查询不正常的情况
			
			if(myOutInfo.blk_info[0].Row==0)

			{
			
				// An empty result also returns -1, so only is_msg tells an empty result from a
				// failed call.
				is_msg="查询成功,没有查询到记录！";

				return -1;

			}

        	//联通正常，查询正常

        	else


			{

				// For example, three rows back gives "查询成功,总行数为3！" and a return of 0.
				is_msg="查询成功,总行数为"+myOutInfo.blk_info[0].Row+"！";

				return 0;
			
				
			}
			


		}













		//定义动态下拉列表

		private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
		{
			


			// The account SQL, the picker, its name box and the sender go to Class1_sm.下拉列表, which
			// fills the list when it opens.
			Class1_sm.下拉列表(帐套,efComboBox1,efTextBox1,sender);
			


		}



		private void efComboBox2_EFDropDownEvent(object sender, System.EventArgs e)
		{

			// Lists the distinct currencies tacaam5 holds for the currently chosen account, with
			// quotes in the code doubled as in DO_F3.
			货币="select distinct currency_kind as 货币种类, currency_cname as 货币中文名称 from tacaam5 where company_code = '"+efComboBox1.Text.Replace("'","''")+"'order by currency_kind";



			//传递efTextBox2 完成，下拉列表与 textbox 的匹配

			Class1_sm.下拉列表(货币,efComboBox2,efTextBox2);


		}

		//检查函数

		private bool efGrid1_Check()
        
		{


			// Scans from the first non-fixed row through the last row. Node rows are skipped, and
			// an empty tick cell is set to false before it is cast.
			int i = efGrid1.Rows.Fixed;
	
			int r;

			try
			
			{


				// Only ticked rows have their columns checked. Column scanning starts one past the
				// fixed columns.
				while(i <= efGrid1.Rows.Count -1)
				{
					//不是节点类型
		
					if(efGrid1.Rows[i].IsNode==false) 
					{



						//防止层级交叉操作。
	
						if (efGrid1[i,"check_option"]==null)	efGrid1[i,"check_option"]=false;

						//选中选项为真进入判定
	
						if((bool)efGrid1.GetData(i,"check_option")==true)
						{

							//赋值指针，为后来的定位坐标使用


							r=efGrid1.Cols.Fixed+1;

							//从选择列之后的第1列开始逐列判定

							while(r<=efGrid1.Cols.Count-1)
							{

								//列不匹配应该是还是不会经历的

								switch(efGrid1.Cols[r].Name)
								{

									//专业型的检查

									case "currency_kind":



										//等于2是正确的
										if (efGrid1.GetDataDisplay(i,r).Trim().Length!=2)
										{
											//行列指针选中为错误的

											efGrid1.Select(i,r,true);

											// For example, "USD" trims to length 3 and fails,
											// while "RM" passes. The offending cell is selected so
											// the user sees where to fix it.
											EFMsgInfo="货币种类为2位，请修正!";

											return false;




										}
										break;





									//指针不指向专业型

									case "curr_unit":


										// curr_unit may be at most six characters after trimming;
										// a seven-character unit fails here.
										if (efGrid1.GetDataDisplay(i,r).Trim().Length>6)
										{

											efGrid1.Select(i,r,true);

											EFMsgInfo="货币单位长度最大为6位，请修正!";

											return false;




										}

										//指针指向公用我建议什么都不用做

										break;
									
									




								}





								// Column names not listed in the switch pass without any check.
								r++;

							}


						}

					}

					// Rows are checked in order, and the first failing cell ends the whole check
					// with false.
					i++;

				}


				


			}

			catch{}


			//没发现错误或者列不在以上检查之内。

			ef_args.buttonStatusHold=false;

			// Reaching the end means no ticked row failed, and buttonStatusHold is released before
			// returning true.
			return true;


		}




		//CHECK编辑状态；可编辑不可编辑；增加用户修改内容是为了信息的可靠性，但是显示的信息可能会出现用户选择的操作，可编辑的情况。

		private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {


            //buttonNow取得缺省值

            switch(ef_args.buttonNow)
            {
                // In this state no cell is editable at all.
                case 1:	//刷新

                    e.Cancel=true;

                    //不再编辑

                    break;

                // buttonNow is the pressed key's number less one. While adding (F3), every cell
                // can be edited.
                case 2:	//查询

                    e.Cancel=false;

                    //纯单一性，专业型可以编辑，公用型不可编辑。Sheet不可编辑

                    break;

                // Columns marked with UserData 2 (company_code and currency_kind) are locked while
                // modifying (F4), so a row keeps its key.
                case 3:	//增加

                    //专业性不可以编辑
                    if(Convert.ToInt32(efGrid1.Cols[e.Col].UserData)==2)

                        e.Cancel=true;//不可以编辑

                    else

                        e.Cancel=false;//公用型可以编辑

                    break;
                // While deleting (F5) only the tick box can be edited.
                case 4:	//修改



					//只有选择列可以编辑

					if (efGrid1.Cols[e.Col].Name=="check_option")

                        e.Cancel=false;
			
					else

						e.Cancel=true;

                    break;

              


				// While choosing the currency for the rates screen (F6), too, only the tick box can
				// be edited.
				case 5:	//删除


					//只有选择列可以编辑

					if (efGrid1.Cols[e.Col].Name=="check_option")

						e.Cancel=false;
			
					else

						e.Cancel=true;

                    break;

                default:
                    // Any other state locks every cell. A buttonNow outside 0 to 11 is also reset
                    // to 1.
                    if (ef_args.buttonNow<0 || ef_args.buttonNow>11)
                        ef_args.buttonNow=1;
                    e.Cancel=true;
                    break;
            }



        }
		/// <summary>
		/// Writes str into col_name for each row, from row 0 up, whose check_option text equals
		/// "True". Rows that are not ticked are left unchanged.
		/// </summary>
		private void Copy_Cell(EFGrid Grid1,string col_name, String str)
        
		{


			//把Grid控件里面的选中项的值，赋给表格里面的某一列


			int i=0;

			while(i<Grid1.Rows.Count)
				
			{


				if (Grid1[i,"check_option"].ToString().Equals("True"))
				{

					Grid1[i,col_name]=str;


				}

				i++;

			}
		
		
		}





		private void FormACAAM06_Load(object sender, System.EventArgs e)
		{


			// Fills the account picker's starting value from the 帐套 query, which the constructor
			// has already built.
			Class1_sm.初始默认值(帐套,efComboBox1,efTextBox1,sender);



		}




        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only a managed dispose releases the designer container; base.Dispose runs in both
            // cases.
            if( disposing )
            {
                if (components != null) 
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
        private void InitializeComponent () {
            this.components = new System.ComponentModel.Container();
            // resources supplies efGrid1.ColumnInfo, the grid's column layout, read from the
            // form's resource file.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM06));
            this.efLabel5 = new EF.EFLabel();
            this.efLabel3 = new EF.EFLabel();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efComboBox2 = new EF.EFComboBox(this.components);
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efTextBox2 = new EF.EFTextBox();
            this.efTextBox1 = new EF.EFTextBox();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.efLabel1 = new EF.EFLabel();
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.efGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // efLabel5
            // 
            this.efLabel5.AutoSize = true;
            this.efLabel5.Location = new System.Drawing.Point(571, 38);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(77, 12);
            this.efLabel5.TabIndex = 16;
            this.efLabel5.Text = "货币中文名称";
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.Location = new System.Drawing.Point(177, 38);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(77, 12);
            this.efLabel3.TabIndex = 13;
            this.efLabel3.Text = "帐套中文名称";
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.Controls.Add(this.efGrid1);
            this.efGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox1.Location = new System.Drawing.Point(12, 150);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Size = new System.Drawing.Size(992, 449);
            this.efGroupBox1.TabIndex = 12;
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
            this.efGrid1.EFChoiceCount = ((short)(0));
            this.efGrid1.EFCols = ((short)(9));
            this.efGrid1.EFRows = ((short)(2));
            this.efGrid1.EFUserCols = ((short)(8));
            this.efGrid1.EFUserRows = ((short)(1));
            this.efGrid1.Location = new System.Drawing.Point(22, 30);
            this.efGrid1.Name = "efGrid1";
            // The designer starts the grid with two rows; the constructor then cuts it back to the
            // header row alone.
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(951, 400);
            this.efGrid1.TabIndex = 0;
            // BeforeEdit is the only place where per-cell edit permission is decided.
            this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
            // 
            // efComboBox2
            // 
            this.efComboBox2.EFCname = "";
            this.efComboBox2.EFDropDown = true;
            this.efComboBox2.FormattingEnabled = true;
            this.efComboBox2.Location = new System.Drawing.Point(439, 33);
            this.efComboBox2.Name = "efComboBox2";
            this.efComboBox2.Size = new System.Drawing.Size(89, 20);
            this.efComboBox2.TabIndex = 15;
            this.efComboBox2.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox2_EFDropDownEvent);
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
            this.efGroupBox2.Location = new System.Drawing.Point(12, 51);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Size = new System.Drawing.Size(992, 79);
            this.efGroupBox2.TabIndex = 11;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "查询条件";
            // 
            // efTextBox2
            // 
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = ((short)(32767));
            this.efTextBox2.Location = new System.Drawing.Point(665, 32);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(100, 21);
            this.efTextBox2.TabIndex = 19;
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = ((short)(32767));
            this.efTextBox1.Location = new System.Drawing.Point(260, 33);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(95, 21);
            this.efTextBox1.TabIndex = 18;
            // 
            // efComboBox1
            // 
            this.efComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = true;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new System.Drawing.Point(65, 34);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(91, 20);
            this.efComboBox1.TabIndex = 11;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.Location = new System.Drawing.Point(20, 38);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(29, 12);
            this.efLabel2.TabIndex = 12;
            this.efLabel2.Text = "帐套";
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.Location = new System.Drawing.Point(395, 38);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(29, 12);
            this.efLabel1.TabIndex = 1;
            this.efLabel1.Text = "币种";
            // 
            // FormACAAM06
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efGroupBox2);
            this.Name = "FormACAAM06";
            // F3 to F6 each get PRE, DO and CANCEL handlers; F2 gets only a DO handler, which runs
            // the query directly.
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM06_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM06_EF_DO_F3);
            this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM06_EF_PRE_DO_F5);
            this.EF_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM06_EF_DO_F6);
            this.EF_CANCEL_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM06_EF_CANCEL_DO_F6);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM06_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM06_EF_CANCEL_DO_F5);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM06_EF_CANCEL_DO_F3);
            this.EF_PRE_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM06_EF_PRE_DO_F6);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM06_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAM06_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM06_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM06_EF_CANCEL_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM06_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.efGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.efGroupBox2.ResumeLayout(false);
            this.efGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
