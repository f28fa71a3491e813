/*
 * Maintains rows of the tacaami table through a grid and four filter combos (company, level-1
 * department, responsibility centre, level-2 department), calling the remote services acaami_inq,
 * acaami_ins, acaami_upd and acaami_del. The EF button bar drives each function key in up to three
 * steps: PRE handlers disable the filter controls and open the grid for editing, DO handlers check
 * the selection, validate and send the grid, and CANCEL handlers close any cell editor and
 * re-query. QueryForm is the shared refresh: it re-enables the filters, reloads the grid and
 * leaves its result text in is_msg, which the other handlers append to their own status message.
 * ef_args.buttonNow decides in efGrid1_BeforeEdit which cells may be edited.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace AC
{
	public class FormACAAM02 : EF.EFForm
	{
		private EF.EFGroupBox efGroupBox2;
		private EF.EFLabel efLabel1;
		private EF.EFGroupBox efGroupBox1;
		private EF.EFGrid efGrid1;
		private EF.EFLabel efLabel2;
		private EF.EFComboBox efComboBox1;
		private EF.EFLabel efLabel3;
		private EF.EFTextBox efTextBox1;
		private EF.EFTextBox efTextBox3;
		private EF.EFLabel efLabel7;
		private EF.EFLabel efLabel6;
		private EF.EFTextBox efTextBox2;
		private EF.EFLabel efLabel5;
		private EF.EFComboBox efComboBox3;
		private EF.EFLabel efLabel4;
		private EF.EFComboBox efComboBox2;
		private EF.EFTextBox efTextBox4;
		private EF.EFComboBox efComboBox4;
		private EF.EFLabel efLabel9;
		private EF.EFLabel efLabel8;
		/// <summary>
		/// Status text written only by QueryForm; handlers read it right after calling QueryForm,
		/// so that call must come first.
		/// </summary>
		private string is_msg;
		/// <summary>
		/// SQL for the company list, built once in Init_dysql_str and limited to companies linked
		/// to the current user id; shared by the Load handler, efComboBox1 and the grid's
		/// company_code cell button.
		/// </summary>
		public string 帐套;
		public string 一级部门代码;
		public string 二级部门代码;
		public string 责任中心;
		private Hashtable cost_sign;
		/// <summary>
		/// Code-to-label map for the fee_flag column, so the grid stores J or F but displays 基本 or
		/// 辅助.
		/// </summary>
		private Hashtable fee_flag;
		public string cost_flag = " ";
		private System.ComponentModel.IContainer components = null;

		public FormACAAM02()
		{
			InitializeComponent();
			this.Init_EFGrid1_UserData();
			this.Init_dysql_str();	//初始化中文下拉链表

			//常规定义
			this.efGrid1.AllowEditing = false;
			// Cuts the grid back to one row, dropping the blank data row the designer creates (it
			// sets Rows.Count to 2).
			this.efGrid1.Rows.Count = 1;
		}

		private void Init_EFGrid1_UserData()
		{
            // Read by efGrid1_BeforeEdit: when buttonNow is 3, columns tagged 2 are locked.
            // Untagged columns convert to 0 there and stay editable, as do columns tagged 1.
            this.efGrid1.Cols["check_option"].UserData = 1;//是否允许浏览
			this.efGrid1.Cols["company_code"].UserData = 2; //是否允许浏览
			this.efGrid1.Cols["dept_l1_code"].UserData = 2; //是否允许浏览
			this.efGrid1.Cols["resp_code"].UserData = 2; //是否允许浏览
		}

		//SQL字符串转义
		private static string SqlQuote(string s)
		{
			// Doubles single quotes so the value can sit inside a '...' SQL literal, e.g. O'Neil
			// becomes O''Neil; null gives an empty string.
			return s == null ? "" : s.Replace("'", "''");
		}

		private void Init_dysql_str()
		{
			EI.EIInfo pubinfo = new EI.EIInfo();

			帐套 = "select company_code as 帐套, company_cname as 帐套中文名称 from tacaam1 where " +
				"company_code in ( select company_code from tacaamk where user_id = '" + SqlQuote(pubinfo.sys_info.userid) + "') order by company_code";
			
			this.cost_sign = new Hashtable();
			cost_sign.Add("Y", "是");
			cost_sign.Add("N", "否");

			//批注是否是网上固定批注栏位
			this.fee_flag = new Hashtable();
			fee_flag.Add("J", "基本");
			fee_flag.Add("F", "辅助");
			// Attaching the map here means CellChanged may receive a combined text such as J-基本,
			// which it trims back to the code.
			this.efGrid1.Cols[this.efGrid1.Cols["fee_flag"].Index].DataMap = fee_flag;
		}
		//查询
		private void FormACAAM02_EF_DO_F2_1(object sender, EF.EF_Args e)
		{
			this.QueryForm();
			base.EFMsgInfo = is_msg;
		}
		//新增
		private void FormACAAM02_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{
			this.efGrid1.EFAllowMenuNew  = true;
			// Adds one blank row at the end; marking its check_option true makes it count as
			// selected when the F3 DO step runs.
			this.efGrid1.EFRows = this.efGrid1.EFRows + 1;
			//设置自动选择为Y
			this.efGrid1[this.efGrid1.EFRows - 1, "check_option"] = true;

			//禁止修改下拉框和文本框查询条件
			efComboBox1.Enabled = false;
			// Filters stay locked while rows are edited, so they still match the rows on screen;
			// QueryForm turns them back on.
			efTextBox1.Enabled = false;
			efComboBox2.Enabled = false;
			efTextBox2.Enabled = false;
			efComboBox3.Enabled = false;
			efTextBox3.Enabled = false;
			efComboBox4.Enabled = false;
			efTextBox4.Enabled = false;

			//允许修改
			this.efGrid1.AllowEditing = true;
		}

		/// <summary>
		/// Same sequence as the F4 and F5 DO handlers: require a selected row, validate, send the
		/// grid block to the service, then refresh.
		/// </summary>
		private void FormACAAM02_EF_DO_F3(object sender, EF.EF_Args e)
		{
			base.EFMsgInfo = "";
			//必须先选择一条有效记录
			if (this.efGrid1.EFChoiceCount == 0)
			{
				base.EFMsgInfo = "操作前请先选择记录！";
				// buttonStatusHold is set true on every failure return and false once the service
				// succeeds.
				ef_args.buttonStatusHold = true;
				return;
			}

			//数据检查
			if (this.efGrid1_Check() == false)
			{
				ef_args.buttonStatusHold = true;
				return;
			}
			EI.EIInfo pubinfo = new EI.EIInfo();

			//获取修改数据
			pubinfo.SetBlockVal(this.efGrid1);
			
			//调用新增服务
			EI.EIInfo rtninfo;
			rtninfo = EI.EITuxedo.CallService("acaami_ins", pubinfo);
			if (rtninfo.sys_info.sqlcode != 0)
			{	
				// A sqlcode of -1 is reported as a uniqueness violation; any other nonzero code
				// gets the generic failure text.
				if (rtninfo.sys_info.sqlcode == -1)
				{
					base.EFMsgInfo = "新增失败！违反唯一性原则！";
					ef_args.buttonStatusHold = true;
					return;
				}
				else
				{
					base.EFMsgInfo = "新增失败！";
					ef_args.buttonStatusHold = true;
					return;
				}
			}
			else
				base.EFMsgInfo = "新增成功！";
			ef_args.buttonStatusHold = false;
					
			//成功后刷新一次数据，禁止新增
			this.efGrid1.EFAllowMenuNew = false; //禁止新增飞单
			
			this.QueryForm();
			// Gives e.g. "新增成功！ 重新查询成功,总行数为5！".
			base.EFMsgInfo = base.EFMsgInfo + " 重新" + is_msg;
		}

		private void FormACAAM02_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			// Closes an open cell editor before QueryForm clears and reloads the rows.
			if (this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);
			
			ef_args.buttonStatusHold = false;
			this.efGrid1.EFAllowMenuNew = false; //禁止新增飞单
			//重新刷新
			this.QueryForm();
			base.EFMsgInfo = "重新" + is_msg;
		}
		//修改
		private void FormACAAM02_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			//禁止修改下拉框
			efComboBox1.Enabled = false;
			efTextBox1.Enabled = false;
			efComboBox2.Enabled = false;
			efTextBox2.Enabled = false;
			efComboBox3.Enabled = false;
			efTextBox3.Enabled = false;
			efComboBox4.Enabled = false;
			efTextBox4.Enabled = false;
			this.efGrid1.AllowEditing = true;
		}
		
		/// <summary>
		/// Mirrors the F3 DO handler but calls acaami_upd.
		/// </summary>
		private void FormACAAM02_EF_DO_F4(object sender, EF.EF_Args e)
		{
			base.EFMsgInfo = "";
			//必须先选择一条有效记录
			if (this.efGrid1.EFChoiceCount == 0)
			{
				base.EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}

			//数据检查
			if (this.efGrid1_Check() == false)
			{
				ef_args.buttonStatusHold = true;
				return;
			}
			EI.EIInfo pubinfo = new EI.EIInfo();

			//获取修改数据
			pubinfo.SetBlockVal(this.efGrid1);
			
			//调用修改服务
			EI.EIInfo rtninfo;
			rtninfo = EI.EITuxedo.CallService("acaami_upd", pubinfo);
			if (rtninfo.sys_info.sqlcode != 0)
			{	
				if (rtninfo.sys_info.sqlcode == -1)
				{
					base.EFMsgInfo = "修改失败！违反唯一性原则！";
					ef_args.buttonStatusHold = true;
					return;
				}
				else
				{
					base.EFMsgInfo = "修改失败！";
					ef_args.buttonStatusHold = true;
					return;
				}
			}
			else
				base.EFMsgInfo = "修改成功！";
			ef_args.buttonStatusHold = false;

			QueryForm();
			base.EFMsgInfo = "修改成功！" + " 重新" + is_msg;
		}

		private void FormACAAM02_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			if (this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);
					
			//重新刷新
			this.QueryForm();
			base.EFMsgInfo = "重新" + is_msg;
			ef_args.buttonStatusHold = false;
		}

		//删除
		private void FormACAAM02_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			//禁止修改下拉框
			efComboBox1.Enabled = false;
			efTextBox1.Enabled = false;
			efComboBox2.Enabled = false;
			efTextBox2.Enabled = false;
			efComboBox3.Enabled = false;
			efTextBox3.Enabled = false;
			efComboBox4.Enabled = false;
			efTextBox4.Enabled = false;
			this.efGrid1.AllowEditing = true;
		}
		
		/// <summary>
		/// Unlike insert and update, delete skips efGrid1_Check and needs only a selection.
		/// </summary>
		private void FormACAAM02_EF_DO_F5(object sender, EF.EF_Args e)
		{
			base.EFMsgInfo = "";
			//必须先选择一条有效记录
			if (this.efGrid1.EFChoiceCount == 0)
			{
				base.EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}

			EI.EIInfo pubinfo = new EI.EIInfo();
			EI.EIInfo.eiinfo_sys ei_info = new EI.EIInfo.eiinfo_sys();

			//获取修改数据
			pubinfo.SetBlockVal(this.efGrid1);
			
			//调用删除服务
			EI.EIInfo rtninfo;
			rtninfo = EI.EITuxedo.CallService("acaami_del", pubinfo);
			if (rtninfo.sys_info.sqlcode != 0)
			{	
				// Every nonzero sqlcode gets the same message; there is no -1 case here.
				base.EFMsgInfo = "删除失败！请重新选择记录！";
				ef_args.buttonStatusHold = true;
				return;
			}
			else
				base.EFMsgInfo = "删除成功！";
			ef_args.buttonStatusHold = false;

			QueryForm();
			base.EFMsgInfo = base.EFMsgInfo + " 重新" + is_msg;
		}

		private void FormACAAM02_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			if (this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);
					
			//重新刷新
			this.QueryForm();
			base.EFMsgInfo = "重新" + is_msg;
			ef_args.buttonStatusHold = false;
		}
		//查询
		private int QueryForm()
		{
			//每次查询完后设下拉框可以编辑
			efComboBox1.Enabled = true;
			// QueryForm: unlocks the filters, closes any editor, empties the grid, sends the four
			// filter values to acaami_inq and loads the reply into the grid.
			efComboBox2.Enabled = true;
			efComboBox3.Enabled = true;
			efComboBox4.Enabled = true;
			efTextBox1.Enabled = true;
			efTextBox2.Enabled = true;
			efTextBox3.Enabled = true;
			efTextBox4.Enabled = true;
			//刷新以前先设定
			if (this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);
            
			is_msg = ""; //主机消息请空
			// Grid is emptied before the call so GetBlockVal fills a fresh set of rows.
			this.efGrid1.Rows.Count = 1;

			//必须调用新的ei_parm类，使用原来的类直接进行set，将改变原来类的内容
			EI.EIInfo pubinfo = new EI.EIInfo();
			this.efComboBox1.EFDropDown = true;
			//设置传送栏位名
			pubinfo.SetColName(1, 1, "company_code");
			pubinfo.SetColName(1, 2, "dept_l1_code");
			pubinfo.SetColName(1, 3, "resp_code");
			pubinfo.SetColName(1, 4, "dept_l2_code");

			//设置传送栏位值
			pubinfo.SetColVal(1, 1, "company_code", this.efComboBox1.Text);
			// efComboBox3 supplies dept_l1_code and efComboBox2 supplies resp_code, not the other
			// way round.
			pubinfo.SetColVal(1, 1, "dept_l1_code", this.efComboBox3.Text);
			pubinfo.SetColVal(1, 1, "resp_code", this.efComboBox2.Text);
			pubinfo.SetColVal(1, 1, "dept_l2_code", this.efComboBox4.Text);
			
			//传送数据
			EI.EIInfo rtninfo;
			rtninfo = EI.EITuxedo.CallService("acaami_inq", pubinfo);

			//返回数据处理
			rtninfo.GetBlockVal(this.efGrid1);
			// The reply block is loaded into the grid before sqlcode is checked.
			if (rtninfo.sys_info.sqlcode != 0)
			{
				is_msg = rtninfo.sys_info.msg;
				// Example: "查询失败!<msg> sqlcode = -3 <sqlmes>".
				this.is_msg = "查询失败!" + rtninfo.sys_info.msg + " sqlcode = " + rtninfo.sys_info.sqlcode.ToString() + ' ' + rtninfo.sys_info.sqlmes;

				// Returns -1 both on failure and on an empty result, 0 only when rows came back;
				// the callers here ignore the value.
				return -1;
			}
			if (rtninfo.blk_info[0].Row == 0)
			{
				is_msg = "查询成功,没有查询到记录！";
				return -1;
			}
			// Example: 5 returned rows gives "查询成功,总行数为5！".
			is_msg = "查询成功,总行数为" + rtninfo.blk_info[0].Row + "！";
			return 0;
		}

		private bool efGrid1_Check()
		{
			//重新定位当前单元
			int i = this.efGrid1.Rows.Fixed;
			int j = 0;
			// Matches any single character from 一 to 龥, i.e. common Chinese characters.
			Regex r = new Regex("[一-龥]");
			Match m = null;
			string s1 = "";
			try
			{
				for (i = this.efGrid1.Rows.Fixed; i <= this.efGrid1.Rows.Count - 1; i++)
				{
					// Node rows are group headers, not data, so they are not validated.
					if (this.efGrid1.Rows[i].IsNode)
						continue;
					// An empty check cell becomes false so the bool cast below cannot fail on
					// null.
					if (this.efGrid1[i, "check_option"] == null)
						this.efGrid1[i, "check_option"] = false;
					if (((bool) this.efGrid1.GetData(i, "check_option")))
					{
						// Starts one column past the fixed columns, so the first data column is
						// not checked.
						for (j = this.efGrid1.Cols.Fixed + 1; j <= this.efGrid1.Cols.Count - 1; j++)
						{
							// Trimmed display text is what both the length tests and the
							// Chinese-character test see.
							s1 = ((string) this.efGrid1.GetDataDisplay(i, j).Trim().ToString());

							m = r.Match(s1);
							switch (this.efGrid1.Cols[j].Name)
							{
								// Exact lengths per column: dept_l1_code 3, resp_code 7,
								// company_code 2, dept_l2_code 6. The first failing cell is
								// selected and the method returns false, e.g. company_code "A"
								// fails the length test while "A1" passes.
								case "dept_l1_code" : if (this.efGrid1.GetDataDisplay(i, j).Trim().Length!=3)
													  {this.efGrid1.Select(i,j,true);
														  base.EFMsgInfo ="一级部门代码为3位，请修正!";
														  return false;
													  }
													  if (m.Success)
													  {
														  this.efGrid1.Select(i,j,true);
														  base.EFMsgInfo ="一级部门代码请勿填写中文!";
														  return false;
													  }
													  break;
								case "resp_code" :	  if (this.efGrid1.GetDataDisplay(i, j).Trim().Length!=7)
													  {this.efGrid1.Select(i,j,true);
														  base.EFMsgInfo ="责任中心代码为7位，请修正!";
														  return false;
													  }
													  if (m.Success)
													  {
														  this.efGrid1.Select(i,j,true);
														  base.EFMsgInfo ="责任中心代码请勿填写中文!";
														  return false;
													  }
													  break;
								case "company_code" : if (this.efGrid1.GetDataDisplay(i, j).Trim().Length!=2)
													  {this.efGrid1.Select(i,j,true);
														  base.EFMsgInfo ="帐套代码为2位，请修正!";
														  return false;
													  }
													  if (m.Success)
													  {
														  this.efGrid1.Select(i,j,true);
														  base.EFMsgInfo ="帐套代码请勿填写中文!";
														  return false;
													  }
													  break;
								case "dept_l2_code" : if (this.efGrid1.GetDataDisplay(i, j).Trim().Length!=6)
													  {this.efGrid1.Select(i,j,true);
														  base.EFMsgInfo ="二级部门代码为6位，请修正!";
														  return false;
													  }
													  if (m.Success)
													  {
														  this.efGrid1.Select(i,j,true);
														  base.EFMsgInfo ="二级部门代码请勿填写中文!";
														  return false;
													  }
													  break;
							}
						}
					}
				}
			}
			catch
			{
			}
			ef_args.buttonStatusHold = false;
			return true;
		}
		//下拉框
		private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
		{
			Class1_sm.下拉列表(帐套, this.efComboBox1, this.efTextBox1, sender);
		}

		private void efComboBox2_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Rebuilt on each dropdown so the list follows the company currently in efComboBox1.
			责任中心 = "select distinct resp_code as 责任中心代码, resp_name as 责任中心名称 from tacaami where company_code = '" + SqlQuote(this.efComboBox1.Text) + "' order by resp_code";
			Class1_sm.下拉列表(责任中心, this.efComboBox2, this.efTextBox2);
		}

		private void efComboBox3_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Same per-company rebuild for level-1 departments.
			一级部门代码 = "select distinct dept_l1_code as 一级部门代码, dept_l1_name as 一级部门代码名称 from tacaami where company_code = '" + SqlQuote(this.efComboBox1.Text) + "'order by dept_l1_code";
			Class1_sm.下拉列表(一级部门代码, this.efComboBox3, this.efTextBox3);
		}

		private void efGrid1_CellButtonClick(object sender, RowColEventArgs e)
		{
			// Only the company_code column has a picker; company_cname is passed along with it.
			if (this.efGrid1.Cols[e.Col].Name == "company_code")
			{
				Class1_sm.下拉列表(帐套, this.efGrid1, "company_cname", e);
			}
		}

		private void efGrid1_BeforeEdit(object sender, RowColEventArgs e)
		{
			// Mode 1 locks every cell, 2 opens every cell, 3 opens all but columns tagged 2, 4
			// opens only check_option. Any other mode locks the cell, and a mode outside 0 to 11
			// is reset to 1.
			switch (ef_args.buttonNow)
			{
				case 1: e.Cancel = true;
					break;
				case 2: e.Cancel = false;
					break;
				case 3:
					if (Convert.ToInt32(this.efGrid1.Cols[e.Col].UserData) != 2)
						e.Cancel = false;
					else
						e.Cancel = true;
					break;
				case 4:
					//在修改中允许修改选择复选框
					if (this.efGrid1.Cols[e.Col].Name == "check_option")
						e.Cancel = false;
					else
						e.Cancel = true;
					break;
				default:
					if (ef_args.buttonNow < 0 || ef_args.buttonNow > 11)
						ef_args.buttonNow = 1;
					e.Cancel = true;
					break;
			}
		}

		private void efGrid1_CellChanged(object sender, RowColEventArgs e)
		{
			//批注是否属于网上固定批注栏字段只保留'-'前的代码
			if ((this.efGrid1.Cols[e.Col].Name == "fee_flag") &&
				this.efGrid1.GetData(e.Row, "fee_flag") != null &&
				this.efGrid1.GetData(e.Row, "fee_flag").ToString().Length > 1)
			{
				// Keeps the text before the first '-', e.g. "J-基本" becomes "J". One-character
				// values are left alone, and text without '-' is written back unchanged.
				string s1 = this.efGrid1.GetData(e.Row, "fee_flag").ToString();

				string[] s2 = s1.Split('-');
				this.efGrid1.SetData(e.Row, "fee_flag", s2[0]);
			}			
		}

		private void efComboBox4_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Same per-company rebuild for level-2 departments.
			二级部门代码 = "select  distinct dept_l2_code as 二级部门代码, dept_l2_name as 二级部门代码名称 from tacaami where company_code = '" + SqlQuote(this.efComboBox1.Text) + "' order by dept_l2_code";
			Class1_sm.下拉列表(二级部门代码, this.efComboBox4, this.efTextBox4);
		}

		private void FormACAAM02_Load(object sender, System.EventArgs e)
		{
			// Fills the company combo with a starting value from the 帐套 query when the form loads.
			Class1_sm.初始默认值(帐套, this.efComboBox1, this.efTextBox1, sender);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void  InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM02));
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efTextBox4 = new EF.EFTextBox();
            this.efComboBox4 = new EF.EFComboBox(this.components);
            this.efLabel9 = new EF.EFLabel();
            this.efLabel8 = new EF.EFLabel();
            this.efTextBox3 = new EF.EFTextBox();
            this.efLabel7 = new EF.EFLabel();
            this.efLabel6 = new EF.EFLabel();
            this.efTextBox2 = new EF.EFTextBox();
            this.efLabel5 = new EF.EFLabel();
            this.efComboBox3 = new EF.EFComboBox(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.efComboBox2 = new EF.EFComboBox(this.components);
            this.efTextBox1 = new EF.EFTextBox();
            this.efLabel3 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.efComboBox1 = new EF.EFComboBox(this.components);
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
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efTextBox4);
            this.efGroupBox2.Controls.Add(this.efComboBox4);
            this.efGroupBox2.Controls.Add(this.efLabel9);
            this.efGroupBox2.Controls.Add(this.efLabel8);
            this.efGroupBox2.Controls.Add(this.efTextBox3);
            this.efGroupBox2.Controls.Add(this.efLabel7);
            this.efGroupBox2.Controls.Add(this.efLabel6);
            this.efGroupBox2.Controls.Add(this.efTextBox2);
            this.efGroupBox2.Controls.Add(this.efLabel5);
            this.efGroupBox2.Controls.Add(this.efComboBox3);
            this.efGroupBox2.Controls.Add(this.efLabel4);
            this.efGroupBox2.Controls.Add(this.efComboBox2);
            this.efGroupBox2.Controls.Add(this.efTextBox1);
            this.efGroupBox2.Controls.Add(this.efLabel3);
            this.efGroupBox2.Controls.Add(this.efLabel2);
            this.efGroupBox2.Controls.Add(this.efComboBox1);
            this.efGroupBox2.Controls.Add(this.efLabel1);
            this.efGroupBox2.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox2.Location = new System.Drawing.Point(12, 54);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(1004, 112);
            this.efGroupBox2.TabIndex = 8;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "查询条件";
            // 
            // efTextBox4
            // 
            this.efTextBox4.EFEname = null;
            this.efTextBox4.EFLeaveExpression = ".*";
            this.efTextBox4.EFLen = 32767;
            this.efTextBox4.Location = new System.Drawing.Point(826, 78);
            this.efTextBox4.Name = "efTextBox4";
            this.efTextBox4.Size = new System.Drawing.Size(119, 21);
            this.efTextBox4.TabIndex = 17;
            // 
            // efComboBox4
            // 
            this.efComboBox4.EFCname = "";
            this.efComboBox4.EFDropDown = true;
            this.efComboBox4.FormattingEnabled = true;
            this.efComboBox4.Location = new System.Drawing.Point(572, 76);
            this.efComboBox4.Name = "efComboBox4";
            this.efComboBox4.Size = new System.Drawing.Size(115, 20);
            this.efComboBox4.TabIndex = 16;
            this.efComboBox4.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox4_EFDropDownEvent);
            // 
            // efLabel9
            // 
            this.efLabel9.AutoSize = true;
            this.efLabel9.BackColor = System.Drawing.Color.Transparent;
            this.efLabel9.Location = new System.Drawing.Point(713, 80);
            this.efLabel9.Name = "efLabel9";
            this.efLabel9.Size = new System.Drawing.Size(77, 12);
            this.efLabel9.TabIndex = 15;
            this.efLabel9.Text = "二级部门名称";
            // 
            // efLabel8
            // 
            this.efLabel8.AutoSize = true;
            this.efLabel8.BackColor = System.Drawing.Color.Transparent;
            this.efLabel8.Location = new System.Drawing.Point(470, 80);
            this.efLabel8.Name = "efLabel8";
            this.efLabel8.Size = new System.Drawing.Size(77, 12);
            this.efLabel8.TabIndex = 14;
            this.efLabel8.Text = "二级部门代码";
            // 
            // efTextBox3
            // 
            this.efTextBox3.EFEname = null;
            this.efTextBox3.EFLeaveExpression = ".*";
            this.efTextBox3.EFLen = 32767;
            this.efTextBox3.Location = new System.Drawing.Point(826, 36);
            this.efTextBox3.Name = "efTextBox3";
            this.efTextBox3.Size = new System.Drawing.Size(119, 21);
            this.efTextBox3.TabIndex = 13;
            // 
            // efLabel7
            // 
            this.efLabel7.AutoSize = true;
            this.efLabel7.BackColor = System.Drawing.Color.Transparent;
            this.efLabel7.Location = new System.Drawing.Point(232, 79);
            this.efLabel7.Name = "efLabel7";
            this.efLabel7.Size = new System.Drawing.Size(77, 12);
            this.efLabel7.TabIndex = 12;
            this.efLabel7.Text = "责任中心名称";
            // 
            // efLabel6
            // 
            this.efLabel6.AutoSize = true;
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(21, 75);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(53, 12);
            this.efLabel6.TabIndex = 11;
            this.efLabel6.Text = "责任中心";
            // 
            // efTextBox2
            // 
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Location = new System.Drawing.Point(321, 74);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(129, 21);
            this.efTextBox2.TabIndex = 10;
            // 
            // efLabel5
            // 
            this.efLabel5.AutoSize = true;
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(713, 41);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(77, 12);
            this.efLabel5.TabIndex = 9;
            this.efLabel5.Text = "一级部门名称";
            // 
            // efComboBox3
            // 
            this.efComboBox3.EFCname = "";
            this.efComboBox3.EFDropDown = true;
            this.efComboBox3.FormattingEnabled = true;
            this.efComboBox3.Location = new System.Drawing.Point(572, 36);
            this.efComboBox3.Name = "efComboBox3";
            this.efComboBox3.Size = new System.Drawing.Size(115, 20);
            this.efComboBox3.TabIndex = 8;
            this.efComboBox3.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox3_EFDropDownEvent);
            // 
            // efLabel4
            // 
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(470, 40);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(77, 12);
            this.efLabel4.TabIndex = 7;
            this.efLabel4.Text = "一级部门代码";
            // 
            // efComboBox2
            // 
            this.efComboBox2.EFCname = "";
            this.efComboBox2.EFDropDown = true;
            this.efComboBox2.FormattingEnabled = true;
            this.efComboBox2.Location = new System.Drawing.Point(88, 75);
            this.efComboBox2.Name = "efComboBox2";
            this.efComboBox2.Size = new System.Drawing.Size(119, 20);
            this.efComboBox2.TabIndex = 6;
            this.efComboBox2.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox2_EFDropDownEvent);
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(321, 33);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(129, 21);
            this.efTextBox1.TabIndex = 5;
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(350, 49);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(0, 12);
            this.efLabel3.TabIndex = 4;
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(233, 36);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(77, 12);
            this.efLabel2.TabIndex = 3;
            this.efLabel2.Text = "帐套中文名称";
            // 
            // efComboBox1
            // 
            this.efComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = true;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new System.Drawing.Point(88, 31);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(119, 20);
            this.efComboBox1.TabIndex = 2;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(21, 35);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(53, 12);
            this.efLabel1.TabIndex = 1;
            this.efLabel1.Text = "帐套代号";
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efGrid1);
            this.efGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox1.Location = new System.Drawing.Point(12, 185);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(1004, 421);
            this.efGroupBox1.TabIndex = 9;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "数据记录区域";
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
            this.efGrid1.EFCols = 13;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 12;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(23, 31);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(955, 376);
            this.efGrid1.TabIndex = 0;
            this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellButtonClick);
            this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
            this.efGrid1.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellChanged);
            // 
            // FormACAAM02
            // 
            this.ClientSize = new System.Drawing.Size(1028, 746);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efGroupBox2);
            this.Name = "FormACAAM02";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM02_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM02_EF_DO_F3);
            this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM02_EF_PRE_DO_F5);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM02_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM02_EF_CANCEL_DO_F5);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM02_EF_CANCEL_DO_F3);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM02_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAM02_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM02_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM02_EF_CANCEL_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM02_EF_DO_F2_1);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.efGroupBox2.ResumeLayout(false);
            this.efGroupBox2.PerformLayout();
            this.efGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
