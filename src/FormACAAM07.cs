/*
 * Maintains grid rows keyed by company code, currency kind and accounting period through the
 * remote services acaam6_inq, acaam6_ins, acaam6_upd and acaam6_del. The filters are efComboBox1,
 * efComboBox2 and efTextBox1. Each F3/F4/F5 pre-handler locks those filter controls and unlocks
 * the grid. The matching DO handler checks the ticked rows, sends the grid to its service and then
 * calls QueryForm. QueryForm re-enables the filters, reloads the grid and leaves its status text
 * in is_msg. BeforeEdit decides cell by cell what may be edited, using ef_args.buttonNow and each
 * column's UserData tag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data; 
using System.Text.RegularExpressions;

using C1.Win.C1FlexGrid;
using EF;
using EI;
using GoldPrinter;

namespace AC
{
	public class FormACAAM07 : EFForm
	{
		/// <summary>
		/// Status text written by the last QueryForm call; the handlers show it alone or append it
		/// after " 重新".
		/// </summary>
		private string is_msg;

        /// <summary>
        /// Dropdown SQL for efComboBox1, built once in the constructor; it offers only company
        /// codes that tacaamk links to the current user id.
        /// </summary>
        public string 帐套;
        /// <summary>
        /// Dropdown SQL for currencies, rebuilt before each use from the current efComboBox1 text,
        /// so the list always follows the company selected at that moment.
        /// </summary>
        public string 货币;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFLabel efLabel3;
		private EF.EFComboBox efComboBox1;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel1;
		private EF.EFGroupBox efGroupBox1;
		private EF.EFGrid efGrid1;
		private EF.EFLabel efLabel5;
		private EF.EFComboBox efComboBox2;
		private EF.EFLabel efLabel4;
		private EF.EFTextBox efTextBox1;
		private EF.EFTextBox efTextBox3;
		private EF.EFTextBox efTextBox2;
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent must run first, because Init_EFGrid1_UserData looks up grid columns
        /// by names defined in the designer's ColumnInfo.
        /// </summary>
        public FormACAAM07()
		{
			InitializeComponent();
			Init_EFGrid1_UserData();
			// 初始化数据下拉列表中的SQL语句 
            Init_dysql_str();
			// Keeps only the header row, so the grid starts empty, and editing stays off until an
			// F3/F4/F5 pre-handler allows it.
			efGrid1.Rows.Count = 1;
			efGrid1.AllowEditing = false;
		}
        private void Init_dysql_str()
        {
            // A fresh EIInfo is created here only to read the logged-in user id from its sys_info.
            EIInfo eiinfo = new EIInfo();
            帐套    = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + SqlText(eiinfo.sys_info.userid) + "')";
        }     

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; Convert.ToString turns a null object into an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

		/// <summary>
		/// BeforeEdit reads these tags: in mode 3 columns tagged 2 stay read-only, except
		/// adjust_rate, which is handled separately.
		/// </summary>
		private void Init_EFGrid1_UserData()
		{
			// check_option
			this.efGrid1.Cols["check_option"].UserData = 1;
			// account_perd
			this.efGrid1.Cols["account_perd"].UserData = 2;
			this.efGrid1.Cols["company_code"].UserData = 2;
			this.efGrid1.Cols["currency_kind"].UserData = 2;
			this.efGrid1.Cols["jz_flag"].UserData = 2;
		}

		/// <summary>
		/// Appends one row and ticks its check_option, so the new row counts as chosen and is sent
		/// by FormACAAM07_EF_DO_F3; efComboBox1 stays enabled because the insert stamps its text
		/// onto the rows.
		/// </summary>
		private void FormACAAM07_EF_PRE_DO_F3(object sender, EF_Args e)
		{
			efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFRows = this.efGrid1.EFRows + 1;
            this.efGrid1[this.efGrid1.EFRows - 1, "check_option"] = true;
            this.efComboBox2.Enabled = false;
            this.efTextBox2.Enabled = false;
            this.efTextBox3.Enabled = false;
            this.efGrid1.AllowEditing = true;
		}

		/// <summary>
		/// Update mode locks all five filter controls, so the grid keeps matching the filters it
		/// was loaded with.
		/// </summary>
		private void FormACAAM07_EF_PRE_DO_F4(object sender, EF_Args e)
		{
            this.efComboBox2.Enabled = false;
			this.efTextBox1.Enabled = false;
			this.efTextBox2.Enabled = false;
			this.efTextBox3.Enabled = false;
			this.efComboBox1.Enabled = false;
			this.efGrid1.AllowEditing = true;
		}

		private void FormACAAM07_EF_PRE_DO_F5(object sender, EF_Args e)
		{
			this.efComboBox2.Enabled = false;
			this.efTextBox1.Enabled = false;
			this.efTextBox2.Enabled = false;
			this.efTextBox3.Enabled = false;
			this.efComboBox1.Enabled = false;
			this.efGrid1.AllowEditing = true;
		}

		/// <summary>
		/// A plain query shows only QueryForm's status text; its return value is not used.
		/// </summary>
		private void FormACAAM07_EF_DO_F2(object sender, EF_Args e)
		{
			this.QueryForm();
			this.EFMsgInfo = is_msg;
		}
		/// <summary>
		/// Checks run in this order: something is ticked, a company is chosen, then efGrid1_Check;
		/// any failure sets buttonStatusHold so the form stays in insert mode for correction.
		/// </summary>
		private void FormACAAM07_EF_DO_F3(object sender, EF_Args e)
		{			
			this.EFMsgInfo = "";
            EIInfo eiinfo, retinfo;

			if(this.efGrid1.EFChoiceCount == 0)
			{
				this.EFMsgInfo = "操作前请先选择记录！";
				this.ef_args.buttonStatusHold = true;
				return;
			}
            if (this.efComboBox1.Text.Trim() == "")
            {
                this.EFMsgInfo = "请先选择帐套";
                this.efComboBox1.Focus();
                this.ef_args.buttonStatusHold = true;
                return;
            }
			if(this.efGrid1_Check() == false)
			{
				this.ef_args.buttonStatusHold = true;
				return;
			}
            // Writes the selected company code into every ticked row before the grid is packed, so
            // new rows need not carry it themselves.
            Copy_Cell(this.efGrid1, "company_code", this.efComboBox1.Text);

            eiinfo = new EIInfo();
			eiinfo.SetBlockVal(this.efGrid1);

            retinfo = EITuxedo.CallService("acaam6_ins", eiinfo);
			
			// sqlcode 0 means success and -1 gets the uniqueness message; any other code counts as
			// a general failure.
			if(retinfo.sys_info.sqlcode == 0)
				this.EFMsgInfo = "新增成功！";
			else if(retinfo.sys_info.sqlcode == -1)
			{
				this.EFMsgInfo = "新增失败！违反唯一性原则！";
				this.ef_args.buttonStatusHold = true;
				return;
			}
			else
			{
				this.EFMsgInfo = "新增失败！";
				this.ef_args.buttonStatusHold = true;
				return;
			}

			// Only on success is insert mode released, the new-row menu closed and the grid
			// reloaded, and the reload message is appended after "新增成功！".
			this.ef_args.buttonStatusHold = false;
			this.efGrid1.EFAllowMenuNew = false;
			this.QueryForm();
			this.EFMsgInfo = this.EFMsgInfo + " 重新" + is_msg;
		}

		/// <summary>
		/// Same flow as insert, but without the company check and without Copy_Cell, so rows keep
		/// the company code they were loaded with.
		/// </summary>
		private void FormACAAM07_EF_DO_F4(object sender, EF_Args e)
		{
			this.EFMsgInfo = "";
            EIInfo eiinfo, retinfo;

			if(this.efGrid1.EFChoiceCount == 0)
			{
				this.EFMsgInfo = "操作前请先选择记录！";
				this.ef_args.buttonStatusHold = true;
				return;
			}
			if(this.efGrid1_Check() == false)
			{
				this.ef_args.buttonStatusHold = true;
				return;
			}

			eiinfo = new EIInfo();
			eiinfo.SetBlockVal(this.efGrid1);

            retinfo = EITuxedo.CallService("acaam6_upd", eiinfo);

			if(retinfo.sys_info.sqlcode == 0)
				this.EFMsgInfo = "修改成功！";
			else if(retinfo.sys_info.sqlcode == -1)
			{
				this.EFMsgInfo = "修改失败！违反主键唯一性原则！";
				this.ef_args.buttonStatusHold = true;
				return;
			}
			else
			{
				this.EFMsgInfo = "修改失败！";
				this.ef_args.buttonStatusHold = true;
				return;
			}
			this.ef_args.buttonStatusHold = false;
			this.QueryForm();
			this.EFMsgInfo = "修改成功！ 重新" + is_msg;
		}

		/// <summary>
		/// Delete skips efGrid1_Check; it only requires at least one ticked row.
		/// </summary>
		private void FormACAAM07_EF_DO_F5(object sender, EF_Args e)
		{
			this.EFMsgInfo = "";
            EIInfo eiinfo, retinfo;
            EIInfo.eiinfo_sys eiinfo_sys;

			if(this.efGrid1.EFChoiceCount == 0)
			{
				this.EFMsgInfo = "操作前请先选择记录！";
				this.ef_args.buttonStatusHold = true;
				return;
			}

			eiinfo = new EIInfo();
			eiinfo_sys = new EIInfo.eiinfo_sys();
			eiinfo.SetBlockVal(this.efGrid1);

            retinfo = EITuxedo.CallService("acaam6_del", eiinfo);

			if(retinfo.sys_info.sqlcode == 0)
				this.EFMsgInfo = "删除成功！";
			else
			{
				this.EFMsgInfo = "删除失败！请重新选择记录！";
				return;
			}
			this.ef_args.buttonStatusHold = false;
			this.QueryForm();
			this.EFMsgInfo = this.EFMsgInfo + " 重新" + is_msg;
		}

		/// <summary>
		/// Closes any open cell editor, leaves insert mode and closes the new-row menu, then
		/// reloads the grid; this drops the unsaved appended row.
		/// </summary>
		private void FormACAAM07_EF_CANCEL_DO_F3(object sender, EF_Args e)
		{
			if(this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);
			this.ef_args.buttonStatusHold = false;
			this.efGrid1.EFAllowMenuNew = false;
			this.QueryForm();
			this.EFMsgInfo = "重新" + is_msg;
		}

		private void FormACAAM07_EF_CANCEL_DO_F4(object sender, EF_Args e)
		{
			if(this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);
			this.QueryForm();
			this.EFMsgInfo = "重新" + is_msg;
			this.ef_args.buttonStatusHold = false;
		}

		private void FormACAAM07_EF_CANCEL_DO_F5(object sender, EF_Args e)
		{
			if(this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);
			this.QueryForm();
			this.EFMsgInfo = "重新" + is_msg;
			this.ef_args.buttonStatusHold = false;
		}

		/// <summary>
		/// 处理查询窗口，一般在此初始化当前画面，并调用查询函数
		/// </summary>
		/// <returns></returns>
		private int QueryForm()
		{
			// Re-enables the filter controls that the pre-handlers disabled, so every save or
			// cancel path ends with the filters usable again.
			this.efComboBox2.Enabled = true;
			this.efTextBox1.Enabled = true;
			this.efTextBox2.Enabled = true;
			this.efTextBox3.Enabled = true;
			this.efComboBox1.Enabled = true;
			if(this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);
			// Clears every data row before the reload.
			this.efGrid1.Rows.Count = 1;
			is_msg = "";
			
            EIInfo eiinfo, retinfo;

			eiinfo = new EIInfo();

			this.efComboBox1.EFDropDown = true;
            // The three filter texts go into block 1 as company_code, currency_kind and
            // account_perd.
            eiinfo.SetColName(1, 1, "company_code");
            eiinfo.SetColVal(1, 1, "company_code", this.efComboBox1.Text);
			eiinfo.SetColName(1, 2, "currency_kind");
            eiinfo.SetColVal(1, 1, "currency_kind", this.efComboBox2.Text);
			eiinfo.SetColName(1, 3, "account_perd");
            eiinfo.SetColVal(1, 1, "account_perd", this.efTextBox1.Text);

            retinfo = EITuxedo.CallService("acaam6_inq", eiinfo);
			
            retinfo.GetBlockVal(this.efGrid1);

			// Returns -1 both on a service error and on zero rows, and 0 otherwise; callers rely
			// on is_msg rather than on this value.
			if(retinfo.sys_info.sqlcode != 0)
			{
                is_msg = retinfo.sys_info.msg;
				is_msg = "查询失败!" + retinfo.sys_info.msg + " sqlcode = " + retinfo.sys_info.sqlcode.ToString() +" " + retinfo.sys_info.sqlmes;
				return(-1);
			}
			if(retinfo.blk_info[0].Row == 0)
			{
				is_msg = "查询成功,没有查询到记录！";
				return(-1);
			}
			is_msg = "查询成功,总行数为" + retinfo.blk_info[0].Row + "！";
			return 0;
		}

		/// <summary>
		/// Returns false at the first bad cell, after setting EFMsgInfo. Rows that are node rows or
		/// unticked are skipped, and a null check_option is written back as false before it is read
		/// as a bool.
		/// </summary>
		private bool efGrid1_Check()
		{
			int	liir_row = this.efGrid1.Rows.Fixed;
			int	liir_col = 0;
            int li_start_col = 1;
		    Regex regex = new Regex(@"^((((1[6-9]|[2-9]\d)\d{2})-(0?[13578]|1[02])-(0?[1-9]|[12]\d|3[01]))|(((1[6-9]|[2-9]\d)\d{2})-(0?[13456789]|1[012])-(0?[1-9]|[12]\d|30))|(((1[6-9]|[2-9]\d)\d{2})-0?2-(0?[1-9]|1\d2[0-8]))|(((1[6-9]|[2-9]\d)(0[48]|[2468][048]|[13579][26])|((16|[2468][048]|[3579][26])00))-0?2-29))$"); 
            

			try
			{			
				for(;liir_row <= this.efGrid1.Rows.Count - 1; liir_row++)
				{
					if(this.efGrid1.Rows[liir_row].IsNode == true) continue;
					if(this.efGrid1[liir_row, "check_option"] == null) this.efGrid1[liir_row, "check_option"] = false;
					if((bool)this.efGrid1.GetData(liir_row, "check_option") == false) continue;
                    // Column checks start one past the fixed columns, because li_start_col is 1.
                    for (liir_col = this.efGrid1.Cols.Fixed + li_start_col ; liir_col <= this.efGrid1.Cols.Count - 1; liir_col++)
					{
                        switch (this.efGrid1.Cols[liir_col].Name)
                        {
                            case "account_perd":
                                string str = this.efGrid1.GetDataDisplay(liir_row, liir_col).Trim();
                                if ((str == "") || (str == " "))
                                {
                                    this.EFMsgInfo = "请先输入会计期";
                                    return false;
                                }
                                else
                                {
                                    // An account_perd shorter than 6 characters is rejected before
                                    // Substring can fail on it.
                                    if (str.Length < 6)
                                    {
                                        EFMsgInfo = "会计期格式错误！请重新输入！";
                                        return false;
                                    }
                                    string dt = " ";
                                    // Builds a date from the first six characters, e.g. "202402"
                                    // becomes "2024-02-01", which passes, while "202313" becomes
                                    // "2023-13-01", which the regex rejects; characters past the
                                    // sixth are ignored.
                                    dt = str.Substring(0, 4) + "-" + str.Substring(4, 2) + "-01";
                                    Match m = regex.Match(dt);
                                    if (!m.Success)
                                    {
                                        EFMsgInfo = "会计期格式错误！请重新输入！";
                                        return false;
                                    }
                                }
                                break;
                            case "currency_kind":
                                // The trimmed currency_kind must be exactly 2 characters; the bad
                                // cell is selected so the user sees it.
                                if (this.efGrid1.GetDataDisplay(liir_row, liir_col).Trim().Length != 2)
                                {
                                    this.efGrid1.Select(liir_row, liir_col, true);
                                    this.EFMsgInfo = " 币种种类长度为2位，请修正!";
                                    return false;
                                }
                                break;

                        }
					}
				}
			}
			catch
			{
			}
			this.ef_args.buttonStatusHold =  false;
			return true;
		}

		/// <summary>
		/// Only the currency_kind column opens a list; it fills currency_cname with currencies of
		/// the company currently selected in efComboBox1.
		/// </summary>
		private void efGrid1_CellList(object sender, RowColEventArgs e)
		{
            货币 = "select distinct currency_kind as 货币种类, currency_cname as 货币中文名称 from tacaam5 where company_code = '" + SqlText(this.efComboBox1.Text) + "' order by currency_kind";
			if(this.efGrid1.Cols[e.Col].Name == "currency_kind")
			{
                Class1_sm.下拉列表(货币, efGrid1, "currency_cname", e);
		    }


		}

        private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
        {
            
            // Fills efComboBox1 from the 帐套 SQL, with efTextBox2 passed alongside.
            Class1_sm.下拉列表(帐套, efComboBox1, efTextBox2, sender);
        }

        private void efComboBox2_EFDropDownEvent(object sender, System.EventArgs e)
        {
            货币 = "select distinct currency_kind as 货币种类, currency_cname as 货币中文名称 from tacaam5 where company_code = '" + SqlText(this.efComboBox1.Text) + "' order by currency_kind";
            // The currency list feeds efComboBox2, with efTextBox3 passed alongside.
            Class1_sm.下拉列表(货币, efComboBox2, efTextBox3);

        }       


		/// <summary>
		/// Mode 1 blocks all editing and mode 2 allows all of it. Mode 3 allows columns not tagged
		/// 2, plus adjust_rate unless that row's jz_flag is "Y". Mode 4 allows only check_option,
		/// and any other mode blocks editing.
		/// </summary>
		private void efGrid1_BeforeEdit(object sender, RowColEventArgs e)
		{
			switch(this.ef_args.buttonNow)
			{
				case 1:
					e.Cancel = true;
					break;
				case 2:
					e.Cancel = false;
					return;
				case 3:
					if((System.Convert.ToInt32(this.efGrid1.Cols[e.Col].UserData) != 2) &&
						(this.efGrid1.Cols[e.Col].Name != "adjust_rate"))
					{
						e.Cancel = false;
					}
					else
					{
						if(this.efGrid1.Cols[e.Col].Name == "adjust_rate")
						{
							if(this.efGrid1[e.Row,"jz_flag"].ToString().Equals("Y"))
							{
								e.Cancel = true;
								this.EFMsgInfo = "本月汇兑损益已经结转,调整汇率不允许修改!" ;
							}
							else
							{
								e.Cancel= false;
							}
						}
						else
						{
							e.Cancel = true;
						}
					}		
					return;
				case 4:
					if(this.efGrid1.Cols[e.Col].Name == "check_option")
					{
						e.Cancel = false;
					}
					else
					{
						e.Cancel = true;
					}
					return;
				default:
					// A mode outside 0 to 11 is reset to 1 before editing is refused.
					if(ef_args.buttonNow < 0 || ef_args.buttonNow > 11) ef_args.buttonNow = 1;
					e.Cancel = true;
					return;
			}
		}

		/// <summary>
		/// Compares check_option by its text, so a boxed true, whose text is "True", counts as
		/// ticked.
		/// </summary>
		private void Copy_Cell(EFGrid Grid1, string col_name, string str)
		{
			for(int liir_row=0; liir_row < Grid1.Rows.Count;liir_row++)
			{
                if (Grid1[liir_row, "check_option"].ToString().Equals("True"))
                {
                    Grid1[liir_row, col_name] = str;
                }
			}
		}

		/// <summary>
		/// callParams is read by position: 0 is the currency, 1 efTextBox3, 2 the company and 3
		/// efTextBox2, so at least four entries are needed.
		/// </summary>
		private void FormACAAM07_EF_START_FORM_BY_EF(object sender, EF_Args i_args)
		{
            this.efComboBox2.Text = i_args.callParams[0];
            this.efTextBox3.Text = i_args.callParams[1];
            this.efComboBox1.Text = i_args.callParams[2];
            this.efTextBox2.Text = i_args.callParams[3];
		}

        /// <summary>
        /// Opens form ACAAP33 with two parameters: the company code from efComboBox1 and the text
        /// of efTextBox2.
        /// </summary>
        private void FormACAAM07_EF_DO_F6(object sender, EF_Args e)
        {
            String fzh = " ";
            String rq = " ";
            fzh = this.efComboBox1.Text.ToString();         
            rq = this.efTextBox2.Text.ToString();

            String winform = "ACAAP33";

            object[] ob = new object[2];
            ob[0] = fzh;
            ob[1] = rq;

            EFXctlForm(winform, ob);
 

        }


        /// <summary>
        /// Sets the default company through Class1_sm.初始默认值; this depends on 帐套 having already been
        /// built in the constructor.
        /// </summary>
        private void FormACAAM07_Load(object sender, EventArgs e)
        {
            Class1_sm.初始默认值(帐套, efComboBox1, efTextBox2, sender);
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) ) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM07));
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efTextBox3 = new EF.EFTextBox();
            this.efTextBox2 = new EF.EFTextBox();
            this.efTextBox1 = new EF.EFTextBox();
            this.efLabel5 = new EF.EFLabel();
            this.efComboBox2 = new EF.EFComboBox(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.efLabel1 = new EF.EFLabel();
            this.efLabel3 = new EF.EFLabel();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel2 = new EF.EFLabel();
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
            this.efGroupBox2.Controls.Add(this.efTextBox3);
            this.efGroupBox2.Controls.Add(this.efTextBox2);
            this.efGroupBox2.Controls.Add(this.efTextBox1);
            this.efGroupBox2.Controls.Add(this.efLabel5);
            this.efGroupBox2.Controls.Add(this.efComboBox2);
            this.efGroupBox2.Controls.Add(this.efLabel4);
            this.efGroupBox2.Controls.Add(this.efLabel1);
            this.efGroupBox2.Controls.Add(this.efLabel3);
            this.efGroupBox2.Controls.Add(this.efComboBox1);
            this.efGroupBox2.Controls.Add(this.efLabel2);
            this.efGroupBox2.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox2.Location = new System.Drawing.Point(12, 41);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(992, 95);
            this.efGroupBox2.TabIndex = 13;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "查询条件";
            // 
            // efTextBox3
            // 
            this.efTextBox3.EFEname = null;
            this.efTextBox3.EFLeaveExpression = ".*";
            this.efTextBox3.EFLen = 32767;
            this.efTextBox3.Location = new System.Drawing.Point(328, 61);
            this.efTextBox3.Name = "efTextBox3";
            this.efTextBox3.Size = new System.Drawing.Size(129, 21);
            this.efTextBox3.TabIndex = 25;
            // 
            // efTextBox2
            // 
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Location = new System.Drawing.Point(327, 28);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(129, 21);
            this.efTextBox2.TabIndex = 24;
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 6;
            this.efTextBox1.Location = new System.Drawing.Point(551, 29);
            this.efTextBox1.MaxLength = 6;
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(113, 21);
            this.efTextBox1.TabIndex = 23;
            // 
            // efLabel5
            // 
            this.efLabel5.AutoSize = true;
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(236, 65);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(77, 12);
            this.efLabel5.TabIndex = 19;
            this.efLabel5.Text = "币种中文名称";
            // 
            // efComboBox2
            // 
            this.efComboBox2.EFCname = "";
            this.efComboBox2.EFDropDown = true;
            this.efComboBox2.FormattingEnabled = true;
            this.efComboBox2.Location = new System.Drawing.Point(79, 62);
            this.efComboBox2.Name = "efComboBox2";
            this.efComboBox2.Size = new System.Drawing.Size(121, 20);
            this.efComboBox2.TabIndex = 18;
            this.efComboBox2.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox2_EFDropDownEvent);
            // 
            // efLabel4
            // 
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(26, 65);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(29, 12);
            this.efLabel4.TabIndex = 17;
            this.efLabel4.Text = "币种";
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(500, 33);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(41, 12);
            this.efLabel1.TabIndex = 15;
            this.efLabel1.Text = "会计期";
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(236, 33);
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
            this.efComboBox1.Location = new System.Drawing.Point(79, 29);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(121, 20);
            this.efComboBox1.TabIndex = 11;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(27, 33);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(29, 12);
            this.efLabel2.TabIndex = 12;
            this.efLabel2.Text = "帐套";
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efGrid1);
            this.efGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox1.Location = new System.Drawing.Point(12, 151);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(992, 448);
            this.efGroupBox1.TabIndex = 15;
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
            this.efGrid1.EFCols = 11;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 10;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(18, 31);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(956, 396);
            this.efGrid1.TabIndex = 0;
            this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellList);
            this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
            // 
            // FormACAAM07
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efGroupBox2);
            this.Name = "FormACAAM07";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM07_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM07_EF_DO_F3);
            this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM07_EF_PRE_DO_F5);
            this.EF_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM07_EF_DO_F6);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM07_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM07_EF_CANCEL_DO_F5);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM07_EF_CANCEL_DO_F3);
            this.EF_START_FORM_BY_EF += new EF.EFForm.EFFormEvent(this.FormACAAM07_EF_START_FORM_BY_EF);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM07_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAM07_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM07_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM07_EF_CANCEL_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM07_EF_DO_F2);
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
