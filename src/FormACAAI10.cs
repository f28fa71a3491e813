/*
 * Queries account balances for one company over a year and month range, optionally filtered by
 * reference code and account code, and shows the results in efGrid1. Load fills the company list
 * and defaults the period to the current month; F2 sends the filters to the "acaai10_inq_n"
 * service in pages of 100 rows, appends each page with AddBlockVal, then sum_val adds a totals
 * row. The display-format combo and efCheckBox2 switch groups of grid columns on and off. The
 * double-click lookups, F3 and F4 pass values to other forms through the static EF_Args fields, so
 * each must set those fields just before opening the next form.
 */
using System;
using System.Collections;
using System.Data;
using EF;
using EI;
using AC;
using C1.Win.C1FlexGrid;




namespace AC
{
    /// <summary>
    /// 會計科目餘額查詢作業
    /// </summary>
    public partial class FormACAAI10 : EF.EFForm
    {
        
        /// <summary>
        /// Builds the designer controls first, because the column DataMaps below need efGrid1 and
        /// its named columns to exist.
        /// </summary>
        public FormACAAI10()
        {
            //
            // Windows Form 設計工具支援的必要專案
            //
            InitializeComponent();

           // One shared map turns the stored debit/credit codes "1", "2" and "3" into the labels
           // 借, 贷 and 平, and maps a blank code to its own display string. Both start and end
           // direction columns use the same Hashtable.
           ht_debit_credit = new Hashtable();
            ht_debit_credit.Add("1", "借");
            ht_debit_credit.Add("2", "贷");
            ht_debit_credit.Add("3", "平");
            ht_debit_credit.Add(" ", " vvvvvvvvv");
            efGrid1.Cols["debit_credit_start"].DataMap = ht_debit_credit;
            efGrid1.Cols["debit_credit_end"].DataMap = ht_debit_credit;
        }


        /// <summary>
        /// Sets up the query filters. AA must be built here, before the company drop-down event can
        /// fire, because efCB_COMPANY_CODE_EFDropDownEvent reuses the same query text.
        /// </summary>
        private void FormACAAI10_Load(object sender, System.EventArgs e)
        {

            EIInfo info = new EIInfo();
            // Lists only the companies linked to the current user id in tacaamk. Single quotes in
            // the id are doubled so the value stays inside the SQL string literal.
            AA = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + ("" + info.sys_info.userid).Replace("'", "''") + "') order by company_code ";
            
            // Passes the query, the company combo, the read-only name box and the sender to
            // Class1_sm.初始默认值.
            Class1_sm.初始默认值(AA, efCB_COMPANY_CODE, efCOMPANY_CNAME, sender); 

            efNUpDown_ACCOUNT_YEAR.Value = DateTime.Today.Year;
            // Month items start at "01", so index Month - 1 selects the current month; in March,
            // index 2 gives "03". From and to both default to that single month.
            efCB_ACCOUNT_MON_FROM.SelectedIndex = DateTime.Today.Month - 1;
            efCB_ACCOUNT_MON_TO.SelectedIndex = DateTime.Today.Month - 1;
            efCB_POSTING_FLAG.Checked = false;
            // Moving from no selection to index 0 raises SelectedIndexChanged, so the amounts-only
            // column layout is applied as the form loads.
            efCB_VIEW_FLAG1.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs the paged query. The first page asks for rows 1 to 100, and the service hands back
        /// the bounds for the next page.
        /// </summary>
        private void FormACAAI10_EF_DO_F2(object sender, EF_Args e)
        {
            row_max = 100;
            row_min = 1;
            string[] col_names = { "ref_code", "account_title_cname", "debit_amt", "debit_amt_foreign", "debit_qty", "credit_amt", "credit_amt_foreign", "credit_qty" };

            // Resets the grid to its header row so that AddBlockVal appends the new results after
            // it, not after the old ones.
            efGrid1.EFRows = 1;
            is_company_code = efCB_COMPANY_CODE.Text.Trim();
            string local_account_year = this.efNUpDown_ACCOUNT_YEAR.Value.ToString();
            // Matches the 1900 to 9999 range of the year control. When the check fails, the method
            // returns before any service call and leaves the grid empty.
            if (local_account_year == "" || int.Parse(local_account_year) < 1900 || int.Parse(local_account_year) > 9999)
            {
                this.EFMsgInfo = "查询前请输入正确的会计范围！";
                return;
            }
            // The period is the year followed by the two-digit month text, so 2024 with "03" gives
            // "202403".
            is_account_period_from = local_account_year + efCB_ACCOUNT_MON_FROM.Text;
            is_account_period_to = local_account_year + efCB_ACCOUNT_MON_TO.Text;
            is_ref_code_from = efTB_REF_CODE_FROM.Text.Trim();          
            is_account_title_code_from = efTB_ACCOUNT_TITLE_CODE_FROM.Text.Trim();
            // A checked box (include unposted) sends 0 and an unchecked box sends 1; F3 uses the
            // same mapping.
            if (efCB_POSTING_FLAG.Checked == true) ii_posting_flag = 0; else ii_posting_flag = 1;
            
            EIInfo Block = new EIInfo();

            // Block 1 carries the filter columns. Block 2, added below, carries the paging bounds.
            Block.SetColName(1, "company_code");
            Block.SetColName(2, "account_perd_from");
            Block.SetColName(3, "account_perd_to");
            Block.SetColVal(1, "account_perd_to", is_account_period_to);
            Block.SetColName(4, "ref_code");
            
            Block.SetColName(5, "account_title_code");
             
            Block.SetColName(6, "posting_flag");

            Block.AddNewBlock();
            Block.SetColName(2, 1, "row_max");
            Block.SetColName(2, 2, "row_min");
            // Repeats until a page comes back empty or short. With 250 matching rows, the loop
            // makes three calls, returning 100, 100 and 50 rows, and stops after the third because
            // 50 is less than 100.
            for (int i =0;true;i++)
            {
                // The filter values are written again on every pass, so each page request carries
                // the full set of conditions.
                Block.SetColVal(1, 1, "company_code", is_company_code);
                Block.SetColVal(1, 1, "account_perd_from", is_account_period_from);
                Block.SetColVal(1, 1, "account_perd_to", is_account_period_to);
               
                Block.SetColVal(1, "ref_code", is_ref_code_from.Trim());
                
                Block.SetColVal(1, "account_title_code", is_account_title_code_from.Trim());
                 
                Block.SetColVal(1, "posting_flag", ii_posting_flag);

                Block.SetColVal(2, 1, "row_max", row_max);
                Block.SetColVal(2, 1, "row_min", row_min);
               EIInfo   Block1 = EITuxedo.CallService("acaai10_inq_n", Block);

                // The returned bounds become the request for the next pass. They are read before
                // the flag check, so they change even when the call reports failure.
                row_max = Convert.ToInt32(Block1.GetColVal(2, 1, "row_max"));
                row_min = Convert.ToInt32(Block1.GetColVal(2, 1, "row_min"));


                // A zero flag shows the service message and leaves without adding a totals row.
                if (Block1.sys_info.flag == 0)
                {
                    this.EFMsgInfo = Block1.sys_info.msg;
                    return;
                }
                // AddBlockVal reads rows from the current block, so index 0 points it at the
                // result rows.
                Block1.blk_now = 0;
                AddBlockVal(efGrid1, Block1);
                
                // When the very first page is empty, the message is set and the loop ends, but
                // sum_val still runs and adds a totals row of zeros.
                if (Block1.blk_info[0].Row == 0)
                {
                   this.EFMsgInfo = "没有查询到记录！";
                   break;
                }
                if (Block1.blk_info[0].Row < 100) break;
            }

            // Totals are computed only once, after all pages have been appended.
            sum_val(efGrid1, col_names);
           

          
        }

        /// <summary>
        /// Appends the rows of the block selected by blk_now below the grid's existing rows,
        /// matching grid columns to block columns by name. The block's rows are 1-based, while the
        /// grid rows start at the old Rows.Count.
        /// </summary>
        public bool AddBlockVal(EFGrid i_grid, EIInfo Block)
        {
            int FromRow = i_grid.Rows.Fixed;
            int bRow = Block[Block.blk_now].Row;
            int rowall = i_grid.Rows.Count;
            int rows = rowall;
            // Grows the grid by bRow rows. With one header row and a 100-row page, the new rows
            // are 1 to 100; a following 50-row page fills rows 101 to 150.
            i_grid.EFRows = rowall + bRow;
            // Starts one column past the fixed columns, which leaves check_option to be set on its
            // own in the loop below.
            int FromCol = i_grid.Cols.Fixed + 1;
            int fgrid_cols = i_grid.Cols.Count - FromCol;
            int row = 0;
            int bbrow = 0;
            for (; bbrow < bRow; )
            {

                // Every appended row starts unticked.
                i_grid[row + rows, "check_option"] = false;
                for (int j = 0; j < fgrid_cols; j++)
                {

                    // A grid column with no matching block column throws here. The empty catch
                    // skips that cell and keeps the row going.
                    try
                    {
                        i_grid[row + rows, j + FromCol] = Block.GetColVal(bbrow+1,i_grid.Cols[j + FromCol].Name);
                    }
                    catch { }
                    
                }
                row++;
                bbrow++;

            }
            // Clears the choice count, because the rows were just replaced or extended.
            i_grid.EFChoiceCount = 0;
            i_grid.SetGridStyle();
            return true;
        }

        /// <summary>
        /// Appends a totals row. It sums the six numeric columns at col_names indexes 2 to 7 over
        /// every user row whose ref_code is neither "" nor a single space.
        /// </summary>
        private void sum_val(EFGrid grid, string[] col_names)
        {

            // Adds one row for the totals. The loop's upper bound stops before this new row, so it
            // is never added into its own sums.
            grid.EFUserRows += 1;

            double[] sum_val = new Double[6];
            for (int i = 1; i < grid.EFUserRows; i++)
            {
                if (grid[i, col_names[0]].ToString() != "" && grid[i, col_names[0]].ToString() != " ")
                {

                    sum_val[0] = sum_val[0] + Convert.ToDouble(grid[i, col_names[2]]);
                    sum_val[1] = sum_val[1] + Convert.ToDouble(grid[i, col_names[3]]);
                    sum_val[2] = sum_val[2] + Convert.ToDouble(grid[i, col_names[4]]);
                    sum_val[3] = sum_val[3] + Convert.ToDouble(grid[i, col_names[5]]);
                    sum_val[4] = sum_val[4] + Convert.ToDouble(grid[i, col_names[6]]);
                    sum_val[5] = sum_val[5] + Convert.ToDouble(grid[i, col_names[7]]);
                }
            }

            // The label goes in the account_title_cname column of the new last row.
            grid[grid.EFUserRows, col_names[1]] = "合计值";
            grid[grid.EFUserRows, col_names[2]] = sum_val[0];
            grid[grid.EFUserRows, col_names[3]] = sum_val[1];
            grid[grid.EFUserRows, col_names[4]] = sum_val[2];
            grid[grid.EFUserRows, col_names[5]] = sum_val[3];
            grid[grid.EFUserRows, col_names[6]] = sum_val[4];
            grid[grid.EFUserRows, col_names[7]] = sum_val[5];
        }

        /// <summary>
        /// Index 0 shows amounts, index 1 shows quantities, and index 2 shows both. Every case
        /// hides the foreign-currency columns even when efCheckBox2 is ticked; those columns
        /// reappear only when that box is toggled again.
        /// </summary>
        private void efCB_VIEW_FLAG_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (efCB_VIEW_FLAG1.SelectedIndex)
            {
                case 0:
                    efGrid1.Cols["debit_amt"].Visible = true;
                    efGrid1.Cols["credit_amt"].Visible = true;
                    efGrid1.Cols["end_balance"].Visible = true;

                    efGrid1.Cols["debit_amt_foreign"].Visible = false;
                    efGrid1.Cols["credit_amt_foreign"].Visible = false;
                    efGrid1.Cols["debit_qty"].Visible = false;
                    efGrid1.Cols["credit_qty"].Visible = false;
                    efGrid1.Cols["end_balance_foreign"].Visible = false;
                    efGrid1.Cols["end_qty"].Visible = false;
                    break;

                case 1:
                    efGrid1.Cols["debit_qty"].Visible = true;
                    efGrid1.Cols["credit_qty"].Visible = true;
                    efGrid1.Cols["debit_amt_foreign"].Visible = false;
                    efGrid1.Cols["credit_amt_foreign"].Visible = false;

                    efGrid1.Cols["debit_amt"].Visible = false;
                    efGrid1.Cols["credit_amt"].Visible = false;
                    efGrid1.Cols["end_qty"].Visible = true;

                    efGrid1.Cols["end_balance"].Visible = false;
                    efGrid1.Cols["end_balance_foreign"].Visible = false;
                    break;

                case 2:
                    efGrid1.Cols["debit_qty"].Visible = true;
                    efGrid1.Cols["credit_qty"].Visible = true;
                    efGrid1.Cols["debit_amt"].Visible = true;
                    efGrid1.Cols["credit_amt"].Visible = true;
                    efGrid1.Cols["end_balance"].Visible = true;
                    efGrid1.Cols["end_balance_foreign"].Visible = false;
                    efGrid1.Cols["end_qty"].Visible = true;
                    efGrid1.Cols["end_balance_foreign"].Visible = false;
                    efGrid1.Cols["debit_amt_foreign"].Visible = false;
                    efGrid1.Cols["credit_amt_foreign"].Visible = false;
                    
                    break;

                // Reached when the combo has no selection (index -1).
                default:
                    this.EFMsgInfo = "请选择正确的显示格式";
                    break;
            }
        }

 
        /// <summary>
        /// Opens the account lookup for the chosen company, which is passed through
        /// EF_Args.common_parameter_6 before the dialog is shown.
        /// </summary>
        private void efTB_ACCOUNT_TITLE_CODE_FROM_DoubleClick(object sender, EventArgs e)
        {
            string[] str_row;
            
                str_row = new string[] { " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " "," "};

                FormACAAPOPX zws_popwin = new FormACAAPOPX();
                EF_Args.common_parameter_6 = " ";
                EF_Args.common_parameter_6 = efCB_COMPANY_CODE.Text.ToString();
                zws_popwin.ShowDialog();
                // The returned array replaces the placeholder. A first element of a single space
                // means nothing was picked, so both text boxes keep their current values.
                str_row = zws_popwin.Get_result();
                if (!str_row[0].Equals(" "))
                {
                    efTB_ACCOUNT_TITLE_CODE_FROM.Text = str_row[0];
                    efACCOUNT_TITLE_CNAME.Text = str_row[1];

                }
        }

        /// <summary>
        /// Shows or hides all three foreign-currency columns together, then returns focus to the
        /// grid.
        /// </summary>
        private void efCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (efCheckBox2.Checked == false)
            {

                efGrid1.Cols["debit_amt_foreign"].Visible = false;
                efGrid1.Cols["credit_amt_foreign"].Visible = false;
                efGrid1.Cols["end_balance_foreign"].Visible = false;

                efGrid1.Focus();
            }
            else
            {
                efGrid1.Cols["debit_amt_foreign"].Visible = true;
                efGrid1.Cols["credit_amt_foreign"].Visible = true;
                efGrid1.Cols["end_balance_foreign"].Visible = true;

                efGrid1.Focus();
            }
        }

        private void efCB_COMPANY_CODE_EFDropDownEvent(object sender, System.EventArgs e)
        {
            // Uses the same user-filtered company query that Load built in AA.
            Class1_sm.下拉列表(AA, efCB_COMPANY_CODE, efCOMPANY_CNAME, sender); 
        }

        /// <summary>
        /// Same hand-off as the account lookup, but the result is copied without checking it, so
        /// closing with no choice writes whatever the popup returns into both boxes.
        /// </summary>
        private void efTB_REF_CODE_FROM_DoubleClick_1(object sender, System.EventArgs e)
        {
            string[] str_row;
            str_row = new string[] { " ", " " };
            FormACAAPOPZ zws_popwin1 = new FormACAAPOPZ();
            EF_Args.common_parameter_6 = " ";
            EF_Args.common_parameter_6 = efCB_COMPANY_CODE.Text.ToString();
            zws_popwin1.ShowDialog();
            str_row = zws_popwin1.Get_result();
            efTB_REF_CODE_FROM.Text = str_row[0];
            efTextBox1.Text = str_row[1];

        }

        //帐户明细表查询
        private void FormACAAI10_EF_DO_F3(object sender, EF_Args e)
        {
            int  opt =0; 
            // F3 needs a current data row with a non-blank account_title_code; otherwise it only
            // shows the message.
            if (efGrid1.Row < 1)
            {
                this.EFMsgInfo = "请先选择科目代码";
            }
            else if (efGrid1[efGrid1.Row, "account_title_code"].ToString().Trim() == "")
            {
                this.EFMsgInfo = "请先选择科目代码";
            }
            else
            {

                // The target form reads these fields: company, period from and to (year plus month
                // text), account code, posting flag, the row's ref_code, company name, and opt,
                // which is always "0" here.
                EF_Args.common_parameter_1 = efCB_COMPANY_CODE.Text.ToString();
                // These values come from the controls at the moment F3 is pressed, not from the
                // values used by the last F2 query.
                EF_Args.common_parameter_2 = this.efNUpDown_ACCOUNT_YEAR.Value.ToString() + efCB_ACCOUNT_MON_FROM.Text.ToString();
                EF_Args.common_parameter_3 = this.efNUpDown_ACCOUNT_YEAR.Value.ToString() + efCB_ACCOUNT_MON_TO.Text.ToString();
                EF_Args.common_parameter_4 = efGrid1[efGrid1.Row, "account_title_code"].ToString().Trim();
                
                if (efCB_POSTING_FLAG.Checked == true)
                    EF_Args.common_parameter_5 = "0";
                else
                    EF_Args.common_parameter_5 = "1";
                
                EF_Args.common_parameter_6 = efGrid1[efGrid1.Row, "ref_code"].ToString().Trim(); 
                EF_Args.common_parameter_7 = efCOMPANY_CNAME.Text;
                EF_Args.common_parameter_8 = opt.ToString();
                
                EFCallForm("ACAAI06");
                // Runs after EFCallForm returns.
                this.ef_args.buttonStatusHold = false;
                
            }
        }

        /// <summary>
        /// Packs the header values and every grid row into one EIInfo and hands it to the ACAARR
        /// form via EF_Args.common_object_1.
        /// </summary>
        private void FormACAAI10_EF_DO_F4(object sender, EF_Args e)
        {
            // Block 1 holds one header row of creator, company, period range and company name.
            EIInfo BLOCK = new EIInfo();
            BLOCK.SetColName(1, 1, "create_by");
            BLOCK.SetColName(1, 2, "company_code");
            BLOCK.SetColName(1, 3, "account_perd_from");
            BLOCK.SetColName(1, 4, "account_perd_to");
            BLOCK.SetColName(1, 5, "company_code_cname");
            BLOCK.SetColVal(1, "create_by", EF_Args.formUserId.Trim());
            BLOCK.SetColVal(1, "company_code", efCB_COMPANY_CODE.Text.ToString());
            BLOCK.SetColVal(1, "account_perd_from", this.efNUpDown_ACCOUNT_YEAR.Value.ToString() + efCB_ACCOUNT_MON_FROM.Text.ToString());
            BLOCK.SetColVal(1, "account_perd_to", this.efNUpDown_ACCOUNT_YEAR.Value.ToString() + efCB_ACCOUNT_MON_TO.Text.ToString());
            BLOCK.SetColVal(1, "company_code_cname", efCOMPANY_CNAME.Text.ToString());
            // Block 2 holds one row per grid row, using the 16 column names below.
            BLOCK.AddNewBlock();
            BLOCK.SetColName(2, 1, "account_title_code");
            BLOCK.SetColName(2, 2, "account_title_cname");
            BLOCK.SetColName(2, 3, "id_code");
            BLOCK.SetColName(2, 4, "id_desc");
            BLOCK.SetColName(2, 5, "debit_credit_start");
            BLOCK.SetColName(2, 6, "debit_credit_end");
            BLOCK.SetColName(2, 7, "start_balance");
            BLOCK.SetColName(2, 8, "start_balance_foreign");
            BLOCK.SetColName(2, 9, "debit_amt");
            BLOCK.SetColName(2, 10, "debit_amt_foreign");
            BLOCK.SetColName(2, 11, "credit_amt");
            BLOCK.SetColName(2, 12, "credit_amt_foreign");
            BLOCK.SetColName(2, 13, "end_balance");
            BLOCK.SetColName(2, 14, "end_balance_foreign");
            BLOCK.SetColName(2, 15, "ref_code");
            BLOCK.SetColName(2, 16, "ref_desc");

            // Runs through EFUserRows inclusive, so after an F2 query the "合计值" totals row is sent
            // as well.
            for (int row = 1; row <= efGrid1.EFUserRows; row++)
            {

                // Empty text cells become a single space and empty numeric cells become 0, so no
                // null is written into the block.
                BLOCK.SetColVal(2, row, "account_title_code", nvl(efGrid1.GetData(row, "account_title_code"), " "));
                BLOCK.SetColVal(2, row, "account_title_cname", nvl(efGrid1.GetData(row, "account_title_cname"), " "));
                BLOCK.SetColVal(2, row, "id_code", nvl(efGrid1.GetData(row, "id_code"), " "));
                BLOCK.SetColVal(2, row, "id_desc", nvl(efGrid1.GetData(row, "id_desc"), " "));
                BLOCK.SetColVal(2, row, "debit_credit_start", nvl(efGrid1.GetData(row, "debit_credit_start"), " "));
                BLOCK.SetColVal(2, row, "debit_credit_end", nvl(efGrid1.GetData(row, "debit_credit_end"), " "));
                BLOCK.SetColVal(2, row, "start_balance", nvl(efGrid1.GetData(row, "start_balance"), 0));
                BLOCK.SetColVal(2, row, "start_balance_foreign", nvl(efGrid1.GetData(row, "start_balance_foreign"), 0));
                BLOCK.SetColVal(2, row, "debit_amt", nvl(efGrid1.GetData(row, "debit_amt"), 0));
                BLOCK.SetColVal(2, row, "debit_amt_foreign", nvl(efGrid1.GetData(row, "debit_amt_foreign"), 0));
                BLOCK.SetColVal(2, row, "credit_amt", nvl(efGrid1.GetData(row, "credit_amt"), 0));
                BLOCK.SetColVal(2, row, "credit_amt_foreign", nvl(efGrid1.GetData(row, "credit_amt_foreign"), 0));
                BLOCK.SetColVal(2, row, "end_balance", nvl(efGrid1.GetData(row, "end_balance"), 0));
                BLOCK.SetColVal(2, row, "end_balance_foreign", nvl(efGrid1.GetData(row, "end_balance_foreign"), 0));
                BLOCK.SetColVal(2, row, "ref_code", nvl(efGrid1.GetData(row, "ref_code"), " "));
                BLOCK.SetColVal(2, row, "ref_desc", nvl(efGrid1.GetData(row, "ref_desc"), " "));
            }

            EF_Args.common_object_1 = BLOCK;
            EFCallForm("ACAARR", "ACAAI10");


        }
        /// <summary>
        /// Falls back to o2 only when o1 is null; DBNull and empty strings are returned as they
        /// are.
        /// </summary>
        private object nvl(object o1, object o2)
        {
            if (o1 == null)
                return o2;
            else
                return o1;
        }

      
    }
}
