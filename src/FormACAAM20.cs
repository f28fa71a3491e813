/*
 * Maintains the rows behind a grid keyed by company code, responsibility code and account title
 * code, using the back-end services acaamp_inq, acaamp_ins, acaamp_upd and acaamp_del. On load it
 * tags grid columns, builds the SQL text for the company and responsibility drop-downs, empties
 * the grid and fills the default company. F2 runs QueryForm. F3, F4 and F5 each have a pre handler
 * that locks the filter controls and opens the grid for editing, a do handler that sends the grid
 * block to a service and queries again on success, and a cancel handler that queries again.
 * efGrid1_BeforeEdit uses ef_args.buttonNow to decide which cells may be edited, and company_code,
 * copied from efComboBox2, feeds the responsibility lookups.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using EF;
using EI;
namespace AC
{
    public partial class FormACAAM20 : EF.EFForm
    {
        /// <summary>
        /// Holds the designer-created components; the Dispose override in the designer part
        /// disposes them.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Status text set by QueryForm in each of its outcomes; the button handlers append it to
        /// EFMsgInfo after a query.
        /// </summary>
        private string is_msg = " ";
        /// <summary>
        /// SQL for the responsibility drop-down when no company is known; set in Init_dysql_str.
        /// </summary>
        private string 责任中心 = " ";
        /// <summary>
        /// Rebuilt on every grid cell button click from the current company_code.
        /// </summary>
        private string 成本中心_新增 = " ";  
        /// <summary>
        /// Rebuilt on every efComboBox1 drop-down from the current company_code.
        /// </summary>
        private string 成本中心2 = " ";

        /// <summary>
        /// Starts as " ", which efComboBox1_EFDropDownEvent treats as no company chosen; refreshed
        /// from efComboBox2 at load, in the F3 pre handler and after each company drop-down.
        /// </summary>
        public string company_code = " ";

        public FormACAAM20()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Init_dysql_str must run before Class1_sm.初始默认值, because 帐套 has no initializer and is
        /// null until that call sets it.
        /// </summary>
        private void FormACAAM20_Load(object sender, System.EventArgs e)
        {
            this.Init_EFGrid1_UserData();
            this.Init_dysql_str();
            // Drops every row after the first, so the form opens with an empty data area.
            this.efGrid1.Rows.Count = 1;
            this.efGrid1.AllowEditing = false;

            Class1_sm.初始默认值(this.帐套, this.efComboBox2,this.efTextBox1, sender);
            
            company_code = this.efComboBox2.Text.ToString();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. a'b becomes
        /// a''b; null becomes an empty string.
        /// </summary>
        private static string Quote_Sql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// The company list is limited to codes linked to the current user id in tacaamk, ordered
        /// by code.
        /// </summary>
        private void Init_dysql_str()
        {
            EIInfo ei = new EIInfo();

            this.帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"+Quote_Sql(ei.sys_info.userid)+"')　order by company_code ";

            this.责任中心 = "select distinct resp_code as 责任中心 from tacaami order by resp_code";

        }

        /// <summary>
        /// efGrid1_BeforeEdit reads these tags in insert mode: columns tagged 2 cannot be typed
        /// into there and are filled through cell buttons, while check_option, tagged 1, stays
        /// editable.
        /// </summary>
        private void Init_EFGrid1_UserData()
        {
            this.efGrid1.Cols["check_option"].UserData = 1;
            this.efGrid1.Cols["resp_code"].UserData = 2;
            this.efGrid1.Cols["account_title_code"].UserData = 2;
            
        }





        /// <summary>
        /// F2 is the query button; the status text from QueryForm is shown right after it.
        /// </summary>
        private void FormACAAM20_EF_DO_F2(object sender, EF.EF_Args e)
        {
            this.QueryForm();
            // 为方便客户在F2后查看有无记录，请一定要写
            this.EFMsgInfo = is_msg;
        }

        /// <summary>
        /// F3 pre handler: empties the grid, adds one row by growing EFRows, e.g. 2 to 3, and ticks
        /// check_option in that new last row, the column Copy_Cell tests.
        /// </summary>
        private void FormACAAM20_EF_PRE_DO_F3(object sender, EF.EF_Args e)
        {
            this.efGrid1.Rows.Count = 1;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.AllowEditing = true;
            //业务前处理
            this.efGrid1.EFRows = this.efGrid1.EFRows + 1;
            this.efGrid1[efGrid1.EFRows - 1, "check_option"] = true;

            // The company is captured and the filters disabled so the insert uses the company
            // shown at this moment.
            company_code = this.efComboBox2.Text.ToString();
            this.efComboBox1.Enabled = false;
            this.efComboBox2.Enabled = false;
            this.efTextBox1.Enabled = false;

            this.efGrid1.AllowEditing = true;
            
           
        }

        /// <summary>
        /// F3 insert: needs at least one chosen row and a company, then sends the grid to
        /// acaamp_ins; sqlcode 0 is success, -1 a uniqueness violation, anything else a plain
        /// failure.
        /// </summary>
        private void FormACAAM20_EF_DO_F3(object sender, EF.EF_Args e)
        {
            this.EFMsgInfo = "";
            
            //业务操作：新增
            if (this.efGrid1.EFChoiceCount == 0)
            {
                this.EFMsgInfo = "操作前请先选择记录！";
                // On each failure path buttonStatusHold is set to true; only the success path
                // resets it to false.
                this.ef_args.buttonStatusHold = true;
            }
            else
            {
                if (this.efComboBox2.Text.Trim() == "")
                {
                    this.EFMsgInfo = "请先选择帐套";
                    this.efComboBox2.Focus();
                    this.ef_args.buttonStatusHold = true;
                }
                else
                {
               
                    // Stamps the company into every ticked row before SetBlockVal reads the grid,
                    // so the block carries it.
                    Copy_Cell(this.efGrid1, "company_code", this.efComboBox2.Text);

                    EIInfo ei = new EIInfo();
                    ei.SetBlockVal(this.efGrid1);
                    EIInfo rt = EITuxedo.CallService("acaamp_ins", ei);                                                          
                    // The responsibility filter is reset whatever the outcome, so the query after
                    // a successful insert sends " " as resp_code.
                    this.efComboBox1.Text = " ";

                    if (rt.sys_info.sqlcode == 0)
                    {
                        this.EFMsgInfo = "新增成功！";
                    }
                    else
                    {
                        if (rt.sys_info.sqlcode == -1)
                        {
                            this.EFMsgInfo = "新增失败！违反唯一性原则！";
                            this.ef_args.buttonStatusHold = true;
                        }
                        else 
                        {
                            this.EFMsgInfo = "新增失败！";
                            this.ef_args.buttonStatusHold = true;
                        }
                        // On failure the method returns without querying again, so the rows the
                        // user typed stay in the grid.
                        return;
                    }
                    this.ef_args.buttonStatusHold = false;
                    //业务操作成功后重新查询
                    this.efGrid1.EFAllowMenuNew = false;
                    this.QueryForm();
                    // Adds the row count message from QueryForm after the insert message.
                    this.EFMsgInfo = this.EFMsgInfo + " 重新" + this.is_msg;

                }
            }
        }

        private void FormACAAM20_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
        {
            // FinishEditing(true) discards any cell edit still open before the grid is reloaded.
            if (this.efGrid1.Editor != null) this.efGrid1.FinishEditing(true);

            this.ef_args.buttonStatusHold = false;
            this.efGrid1.AllowEditing = false;
            this.efGrid1.EFAllowMenuNew = false;
            this.QueryForm();
            this.EFMsgInfo = "重新" + this.is_msg;
        }

        /// <summary>
        /// F4 pre handler: efTextBox2 stays enabled here while the other filters are locked.
        /// </summary>
        private void FormACAAM20_EF_PRE_DO_F4(object sender, EF.EF_Args e)
        {
                this.efComboBox1.Enabled = false;
                this.efComboBox2.Enabled = false;
                this.efTextBox1.Enabled = false;

                this.efGrid1.AllowEditing = true;
            
        }

        /// <summary>
        /// F4 update: same flow as insert but without the company check or stamp, calling
        /// acaamp_upd with the whole grid block.
        /// </summary>
        private void FormACAAM20_EF_DO_F4(object sender, EF.EF_Args e)
        {
            this.EFMsgInfo = "";
            //业务操作：修改

            if (this.efGrid1.EFChoiceCount == 0)
            {
                this.EFMsgInfo = "操作前请先选择记录！";
                this.ef_args.buttonStatusHold = true;
            }
            else
            {


                EIInfo ei = new EIInfo();
                ei.SetBlockVal(this.efGrid1);
                EIInfo rt = EITuxedo.CallService("acaamp_upd", ei);
                
                
                if (rt.sys_info.sqlcode == 0)
                {
                    this.EFMsgInfo = "修改成功！";
                }
                else
                {
                    if (rt.sys_info.sqlcode == -1)
                    {
                        this.EFMsgInfo = "修改失败！违反唯一性原则！";
                        this.ef_args.buttonStatusHold = true;
                    }
                    else
                    {
                        this.EFMsgInfo = "修改失败！";
                        this.ef_args.buttonStatusHold = true;
                    }
                    return;
                }
                this.ef_args.buttonStatusHold = false;
                //业务操作成功后重新查询
                this.QueryForm();
                // The message is rebuilt from fixed text rather than appended, since EFMsgInfo
                // already held the success text.
                this.EFMsgInfo = "修改成功！ 重新" + this.is_msg;

            }
        }

        /// <summary>
        /// Cancelling an update reloads the grid, dropping any ticks or edits made after F4.
        /// </summary>
        private void FormACAAM20_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
        {
            if (this.efGrid1.Editor != null) this.efGrid1.FinishEditing(true);
            //业务操作失败后的处理
            this.QueryForm();
            this.EFMsgInfo = "重新" + this.is_msg;
            this.ef_args.buttonStatusHold = false;
        }

        /// <summary>
        /// F5 pre handler: locks the filters so the delete works on the rows already queried.
        /// </summary>
        private void FormACAAM20_EF_PRE_DO_F5(object sender, EF.EF_Args e)
        {
            this.efComboBox1.Enabled = false;
            this.efComboBox2.Enabled = false;
            this.efTextBox1.Enabled = false;

            this.efGrid1.AllowEditing = true;
            
        }

        /// <summary>
        /// F5 delete: sends the grid block to acaamp_del; any nonzero sqlcode gives one failure
        /// message and returns before querying again.
        /// </summary>
        private void FormACAAM20_EF_DO_F5(object sender, EF.EF_Args e)
        {
            this.EFMsgInfo = "";
            //业务操作：删除

            if (this.efGrid1.EFChoiceCount == 0)
            {
                this.EFMsgInfo = "操作前请先选择记录！";
                this.ef_args.buttonStatusHold = true;
            }
            else
            {
                EIInfo ei = new EIInfo();
                ei.SetBlockVal(this.efGrid1);
                EIInfo rt = EITuxedo.CallService("acaamp_del", ei);

                
                if (rt.sys_info.sqlcode == 0)
                {
                    this.EFMsgInfo = "删除成功！";
                }
                else
                {

                    this.EFMsgInfo = "删除失败！请重新选择记录！";                    
                    return;
                }
                this.ef_args.buttonStatusHold = false;
                this.QueryForm();
                this.EFMsgInfo = this.EFMsgInfo + " 重新" + this.is_msg;
            }
        }

        /// <summary>
        /// Cancelling a delete reloads the grid from the service.
        /// </summary>
        private void FormACAAM20_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
        {
            if (this.efGrid1.Editor != null) this.efGrid1.FinishEditing(true);
            //业务操作失败后的处理
            this.QueryForm();
            this.EFMsgInfo = "重新" + this.is_msg;
            this.ef_args.buttonStatusHold = false;
        }


        /// <summary>
        /// Re-enables the filters, discards any open edit, empties the grid and queries acaamp_inq.
        /// Returns -1 when the service flag is nonzero, with is_msg taken from the reply, or when
        /// no rows come back; otherwise 0, e.g. 5 rows gives 查询成功,总行数为5！.
        /// </summary>
        private int QueryForm()
        {
            this.efComboBox1.Enabled = true;
            this.efComboBox2.Enabled = true;
            this.efTextBox1.Enabled = true;
            this.efTextBox2.Enabled = true;
            
           
            if (this.efGrid1.Editor != null) this.efGrid1.FinishEditing(true);
            this.efGrid1.Rows.Count = 1;

            this.is_msg = "";
            EIInfo ei = new EIInfo();

            this.efComboBox1.EFDropDown = true;

            // Column names go in positions 1 to 3, while every value is written on row 1 of the
            // block.
            ei.SetColName(1, "company_code");
            ei.SetColVal(1, "company_code", this.efComboBox2.Text);
            ei.SetColName(2, "resp_code");
            ei.SetColVal(1, "resp_code", this.efComboBox1.Text);
            ei.SetColName(3, "account_title_code");
            ei.SetColVal(1, "account_title_code", this.efTextBox2.Text);

            
            EIInfo rt = EITuxedo.CallService("acaamp_inq", ei);
           
            
            // The grid is loaded from the reply before the flag is checked.
            rt.GetBlockVal(this.efGrid1);
            if (rt.sys_info.flag != 0)
            {
                this.is_msg = rt.sys_info.msg;
                return -1;
            }
            if (rt.blk_info[0].Row == 0)
            {
                this.is_msg = "查询成功,没有查询到记录！";
                return -1;
            }
            this.is_msg = "查询成功,总行数为" + rt.blk_info[0].Row.ToString() + "！";

            return 0;
            
        }

        /// <summary>
        /// Edit rules by button: 1 locks every cell, 2 opens every cell, 3 opens the columns whose
        /// tag is not 2, 4 and 5 open only check_option, and any other value locks every cell.
        /// </summary>
        private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            switch (this.ef_args.buttonNow)
            { 
                case 1: e.Cancel = true;//确定按钮
                    break;
                case 2: e.Cancel = false;//查询按钮
                    break;

                case 3: //插入处理按钮,UserData为2的列不允许直接编辑
                    if (Convert.ToInt32(this.efGrid1.Cols[e.Col].UserData) != 2)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    break;

                case 4://修改,只允许编辑check_option
                    if (this.efGrid1.Cols[e.Col].Name == "check_option")
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    break;

                case 5://删除,只允许编辑check_option
                    if (this.efGrid1.Cols[e.Col].Name == "check_option")
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    break;

                default:
                    // A button value below 0 or above 11 is reset to 1.
                    if (this.ef_args.buttonNow < 0 || this.ef_args.buttonNow > 11) this.ef_args.buttonNow = 1;
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// With a company known, the list is limited to it and shows names too; with " " or empty
        /// it falls back to every distinct code in 责任中心.
        /// </summary>
        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {            
            if ( !(company_code.Equals(" ") || company_code.Equals("")))
            {
                this.成本中心2 = "select distinct resp_code as 责任中心 , resp_name as 责任中心名称 from tacaami where company_code = '"+Quote_Sql(company_code)+"' order by resp_code";
                Class1_sm.下拉列表(this.成本中心2, this.efComboBox1);
            }
            else
            {
                Class1_sm.下拉列表(this.责任中心, this.efComboBox1);

            }
                
        }



        /// <summary>
        /// company_code is read after the lookup so the later responsibility lookups use the new
        /// selection.
        /// </summary>
        private void efComboBox2_EFDropDownEvent(object sender, EventArgs e)
        {
            Class1_sm.下拉列表(this.帐套, this.efComboBox2, this.efTextBox1, sender);
            company_code = this.efComboBox2.Text.ToString();
        }

        /// <summary>
        /// Writes str into col_name of every row whose check_option converts to the text "True"; a
        /// bool true gives that text.
        /// </summary>
        private void Copy_Cell(EFGrid Grid1,string col_name,string str)
        {            
            for (int i = 0; i < Grid1.Rows.Count; i++)
           {
               if (Convert.ToString(Grid1[i, "check_option"]).Equals("True"))
               {
                  Grid1[i, col_name] = str;
               }
           }
        }

        /// <summary>
        /// resp_code opens the responsibility lookup for the current company, passing resp_name as
        /// well; account_title_code opens FormACAAPOPX modally with the company in
        /// common_parameter_6 and the cell code in common_parameter_7.
        /// </summary>
        private void efGrid1_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            this.成本中心_新增 = "select distinct resp_code as 责任中心, resp_name as 责任中心名称 from tacaami where company_code = '" + Quote_Sql(company_code) + "' order by resp_code";

            if (this.efGrid1.Cols[e.Col].Name == "resp_code")
            {
                Class1_sm.下拉列表(this.成本中心_新增, this.efGrid1,"resp_name" ,e);
            }
            if (this.efGrid1.Cols[e.Col].Name == "account_title_code")
            {
                //打开EFForm数据查询页面,返回一个数组
                string[] rt = { " ", " ", " "," "," "," "," "," "," "," "," "," " };

                FormACAAPOPX f = new FormACAAPOPX();
                EF_Args.common_parameter_6 = " ";
                EF_Args.common_parameter_6 = this.efComboBox2.Text.ToString();

                // An empty cell is seeded first so the ToString call below does not act on null.
                if (this.efGrid1.GetData(e.Row, "account_title_code") == null)
                {
                    this.efGrid1.SetData(e.Row,"account_title_code","1301001");
                }
                EF_Args.common_parameter_7 = " ";
                EF_Args.common_parameter_7 = this.efGrid1.GetData(e.Row,"account_title_code").ToString();
                f.ShowDialog();

                // The placeholder array is replaced by the dialog result; entries 0 and 1 go to
                // the code and name columns.
                rt = f.Get_result();

                this.efGrid1[e.Row, "account_title_code"] = rt[0];
                this.efGrid1[e.Row, "account_title_cname"] = rt[1];
            }
        }

        /// <summary>
        /// Holds the parts of the last fee_flag value that was split.
        /// </summary>
        private String[] strs;

        /// <summary>
        /// A fee_flag value longer than one character is split on '-': "1-收费" leaves "1" in
        /// fee_flag and "收费" in fee_flag_desc; a one-character value such as "1" is left unchanged.
        /// </summary>
        private void efGrid1_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (this.efGrid1.Cols[e.Col].Name == "fee_flag" )
            { 
                if (this.efGrid1.GetData(e.Row,e.Col).ToString().Length > 1)
                {
                    strs = (this.efGrid1.GetData(e.Row,e.Col)).ToString().Split('-');
                    if (strs.Length > 1)
                    {
                        this.efGrid1.SetData(e.Row, "fee_flag", strs[0]);
                        this.efGrid1.SetData(e.Row, "fee_flag_desc", strs[1]);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the same account lookup from the filter box with a fixed starting code; the chosen
        /// code goes to efTextBox2, which QueryForm sends, and the name to efTextBox3, which it
        /// does not.
        /// </summary>
        private void efTextBox2_DoubleClick(object sender, EventArgs e)
        {
            //打开EFForm数据查询页面,返回一个数组
            string[] rt = { " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " " };

            FormACAAPOPX f = new FormACAAPOPX();
            EF_Args.common_parameter_6 = " ";
            EF_Args.common_parameter_6 = this.efComboBox2.Text.ToString();
            EF_Args.common_parameter_7 = "1301001";

            f.ShowDialog();

            rt = f.Get_result();
            this.efTextBox2.Text = rt[0];
            this.efTextBox3.Text = rt[1];
        }
 
    }
}
