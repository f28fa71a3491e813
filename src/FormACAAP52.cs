/*
 * Runs a form that sends one row of payment parameters (company code, accounting period, bank
 * account code, bank name, bank account and two flags) to remote services and shows the reply's
 * rows in efGrid1. The company combo is filled from a query limited to companies linked to the
 * current user. The period and bank-account combos are then queried using the chosen company text.
 * Each function key has a preview handler (EF_PRE_DO) that sends official_flag "N" and treats a
 * returned flag of -99 as success, and a post handler (EF_DO) that sends "Y" and treats 0 as
 * success. F3 and F4 call acaap52_allow only for company "SS", F5 and F6 call acaap52_kou only for
 * any other company, and F9 calls acaap52_allwx only for "WS". Every handler sets the shared flag
 * fields before it uses them, so no handler depends on a value left by another.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using EF;
namespace AC
{
    /// <summary>
    /// Inherits EFForm, which supplies the EF_PRE_DO_Fn, EF_DO_Fn and EF_CANCEL_DO_Fn events hooked
    /// up in InitializeComponent, plus the EFMsgInfo status text and ef_args that the handlers
    /// write to.
    /// </summary>
    public class FormACAAP52 : EFForm
    {
        #region integer
        /// <summary>
        /// Holds the status flag returned by the most recent service call. Each handler overwrites
        /// it right after the call and reads it only in the next if, so its value between clicks
        /// has no effect.
        /// </summary>
        int info_flag = 0;
        #endregion
        #region string
        /// <summary>
        /// Overwritten from the machine clock each time the period list drops down. For example, if
        /// the clock reads year N, only tacaam8 rows whose account_year equals the string form of N
        /// are requested.
        /// </summary>
        string v_year = " ";
        //
        string v_official_flag = "N";
        /// <summary>
        /// Sent as bianzhi_flag. Handlers set "1" for F3 and F5, "2" for F4 and F6, and "4" for F9.
        /// The initial " " is always replaced before it is sent.
        /// </summary>
        string v_bianzhi_flag = " ";
        #endregion
        public FormACAAP52()
        {
            // Creates the controls and subscribes every event handler below, including Load, so
            // none of them fire unless this runs first.
            InitializeComponent();


            
        }
        /// <summary>
        /// Hooked to the form's Load event. It prepares the company list, then disables efComboBox2
        /// and efTextBox2, which the designer also hides.
        /// </summary>
        private void FormACAAP51_Load(object sender, EventArgs e)
        {
            // A new EIInfo is created here only so that sys_info.userid can be read for the query.
            // The "" + prefix turns a null user id into an empty string before Replace.
            EI.EIInfo ei = new EI.EIInfo();
            //根据用户加载帐套代码
            String v_Sql = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + ("" + ei.sys_info.userid).Replace("'", "''") + "') order by company_code ";

                // The query selects tacaam1 companies whose code appears in tacaamk for this user,
                // ordered by company_code. Single quotes in the user id are doubled so they stay
                // inside the SQL string literal. The query and the two target controls are handed
                // to Class1_sm.初始默认值.
                Class1_sm.初始默认值(
                                  v_Sql,
                                  this.efComboBox1,
                                  this.efTextBox1);

            //代付帐套下拉列表
             this.efComboBox2.Enabled = false;


            //代付帐套中文
            this.efTextBox2.Enabled = false;
        }
        #region 帐套代码下拉事件
        /// <summary>
        /// Runs when the company combo drops down. It rebuilds the same user-limited query used at
        /// load and passes it to Class1_sm.下拉列表 with the same combo and text box, so a change to
        /// one query should be matched in the other.
        /// </summary>
        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            EI.EIInfo ei = new EI.EIInfo();
            //根据用户加载帐套代码
            string v_Sql = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '"+("" + ei.sys_info.userid).Replace("'", "''")+"') order by company_code ";

            Class1_sm.下拉列表(
                                    v_Sql,
                                    this.efComboBox1,
                                    this.efTextBox1);
        }
        #endregion
        #region 会计期下拉列表
        /// <summary>
        /// Lists the periods for the company currently typed or chosen in efComboBox1, restricted
        /// to the current calendar year.
        /// </summary>
        private void efComboBox4_EFDropDownEvent(object sender, EventArgs e)
        {
            
            // The company text is trimmed and its single quotes doubled. An empty combo produces a
            // company_code = '' condition rather than skipping the filter.
            string v_company_code = this.efComboBox1.Text.Trim().Replace("'", "''");

            v_year = System.DateTime.Now.Year.ToString();

            string sql = "select account_perd as 会计期 from "
                        + " tacaam8 where company_code = '"
                        + v_company_code + "' and "
                        + " account_year = '"
                        + v_year + "'"
                        + " order by account_perd ASC";
         
            // Only the combo is passed here, unlike the company and bank lists, because the query
            // returns a single column.
            Class1_sm.下拉列表(sql, this.efComboBox4);
        }
        #endregion
        #region 银行帐户代码下拉
        /// <summary>
        /// Lists bank accounts for the chosen company and fills the account code combo plus the two
        /// text boxes beside it.
        /// </summary>
        private void efComboBox3_EFDropDownEvent(object sender, EventArgs e)
        {
            // Unlike the period query, the company text is not trimmed here. The join with tacaam5
            // on currency_kind can repeat an account row once per matching tacaam5 row, so
            // distinct collapses those duplicates. Only rows with currency_kind '11' are kept.
            string v_sql = "select distinct a.bank_account_code as 帐号代码, a.bank_account as 银行帐号, a.bank_name as 银行名称 " +
                           "from tacaamg a , tacaam5 b " +
                           "where a.company_code = '" + this.efComboBox1.Text.ToString().Replace("'", "''") + "' " +
                           "and a.currency_kind = b.currency_kind " +
                           "and a.currency_kind = '11' "+ " order by a.bank_account_code ";

            // efTextBox3 and efTextBox4 follow the order of the query's second and third columns.
            // The handlers later send efTextBox3 as bank_account and efTextBox4 as bank_name.
            Class1_sm.下拉列表(
                               v_sql,
                               this.efComboBox3,
                               this.efTextBox3,
                               this.efTextBox4
                               );
        }
        #endregion
        #region 预览
        /// <summary>
        /// Preview handler for F3, sending bianzhi_flag "1". The other preview and post handlers
        /// repeat this shape, changing only the two flags, the service name, the company test and
        /// the success value.
        /// </summary>
        private void FormACAAP51_EF_PRE_DO_F3(object sender, EF.EF_Args e)
        {
            // Cleared first so an earlier status does not linger. On the branch that shows a
            // message box, it stays empty.
            EFMsgInfo = "";
            v_official_flag = "N";
            v_bianzhi_flag = "1";

            // The request is a single block: columns 1 to 7 are named first, and then row 1 is
            // filled by column name. A column name not registered above would not line up with
            // these SetColVal calls.
            EI.EIInfo ei1 = new EI.EIInfo();

            ei1.SetColName(1, 1, "company_code");
            ei1.SetColName(1, 2, "account_perd");
            ei1.SetColName(1, 3, "bank_account_code");
            ei1.SetColName(1, 4, "bank_name");
            ei1.SetColName(1, 5, "bank_account");
            ei1.SetColName(1, 6, "official_flag");
            ei1.SetColName(1, 7, "bianzhi_flag");


            // The raw control texts are sent as they are, not trimmed and with no quote doubling,
            // unlike the values placed in SQL above.
            ei1.SetColVal(1, 1, "company_code", this.efComboBox1.Text);
            ei1.SetColVal(1, 1, "account_perd", this.efComboBox4.Text);
            ei1.SetColVal(1, 1, "bank_account_code", this.efComboBox3.Text);
            ei1.SetColVal(1, 1, "bank_name", this.efTextBox4.Text);
            ei1.SetColVal(1, 1, "bank_account", this.efTextBox3.Text);
            ei1.SetColVal(1, 1, "official_flag", v_official_flag);
            ei1.SetColVal(1, 1, "bianzhi_flag", v_bianzhi_flag);




            // The comparison is exact and case-sensitive on the untrimmed text, so "SS " or "ss"
            // takes the message-box branch.
            if (this.efComboBox1.Text.Equals("SS"))
            {
                // The call returns the reply object directly, so the handler waits for it before
                // touching the grid.
                EI.EIInfo ei = EI.EITuxedo.CallService("acaap52_allow", ei1);

                // The grid is loaded from the reply before the flag is checked, so rows from a
                // failed reply are still displayed.
                ei.GetBlockVal(this.efGrid1);

                info_flag = ei.sys_info.flag;

                // For a preview only -99 counts as success. A reply flag of 0 here is reported as
                // a failure, with the service's message.
                if (info_flag == -99)
                {
                    EFMsgInfo = "凭证预览成功!";
                }
                else
                {
                    EFMsgInfo = ei.sys_info.msg;
                    // Skips the unlock steps and jumps to label A, which keeps the button state
                    // held after a failure.
                    goto A;
                }

            }
            else if (!this.efComboBox1.Text.Equals("SS"))
            {
                // No service call is made for other companies. After the box closes, execution
                // falls through to the same unlock steps as a success.
                System.Windows.Forms.MessageBox.Show("其他帐套正式员工付津贴在其他按钮操作！"); 
            }

            // Releases the button state and makes the grid read-only with no new-row menu item,
            // after either a success or the message box.
            ef_args.buttonStatusHold = false;
            this.efGrid1.AllowEditing = false;
            this.efGrid1.EFAllowMenuNew = false;

            return;

        // Reached only from a failed reply. It holds the button state and leaves the grid settings
        // as they were.
        A:
            ef_args.buttonStatusHold = true;

        }
        #endregion
        #region 抛帐
        /// <summary>
        /// Post handler for F3. It matches the F3 preview except that it sends official_flag "Y"
        /// and treats only a flag of 0 as success.
        /// </summary>
        private void FormACAAP51_EF_DO_F3(object sender, EF.EF_Args e)
        {

            EFMsgInfo = "";
            v_official_flag = "Y";
            v_bianzhi_flag = "1";

            EI.EIInfo ei1 = new EI.EIInfo();

            ei1.SetColName(1, 1, "company_code");
            ei1.SetColName(1, 2, "account_perd");
            ei1.SetColName(1, 3, "bank_account_code");
            ei1.SetColName(1, 4, "bank_name");
            ei1.SetColName(1, 5, "bank_account");
            ei1.SetColName(1, 6, "official_flag");
            ei1.SetColName(1, 7, "bianzhi_flag");


            ei1.SetColVal(1, 1, "company_code", this.efComboBox1.Text);
            ei1.SetColVal(1, 1, "account_perd", this.efComboBox4.Text);
            ei1.SetColVal(1, 1, "bank_account_code", this.efComboBox3.Text);
            ei1.SetColVal(1, 1, "bank_name", this.efTextBox4.Text);
            ei1.SetColVal(1, 1, "bank_account", this.efTextBox3.Text);
            ei1.SetColVal(1, 1, "official_flag", v_official_flag);
            ei1.SetColVal(1, 1, "bianzhi_flag", v_bianzhi_flag);

            if (this.efComboBox1.Text.Equals("SS"))
            {
                EI.EIInfo ei = EI.EITuxedo.CallService("acaap52_allow", ei1);

                ei.GetBlockVal(this.efGrid1);

                info_flag = ei.sys_info.flag;

                // Unlike the preview, a reply flag of -99 is treated as a failure here.
                if (info_flag == 0)
                {
                    EFMsgInfo = "凭证抛帐成功!";
                }
                else
                {
                    EFMsgInfo = ei.sys_info.msg;
                    goto A;
                }
            }
            else if (!this.efComboBox1.Text.Equals("SS"))
            {
                System.Windows.Forms.MessageBox.Show("其他帐套正式员工付津贴在其他按钮操作！"); 
            }

            ef_args.buttonStatusHold = false;
            this.efGrid1.AllowEditing = false;
            this.efGrid1.EFAllowMenuNew = false;

            return;

        A:
            ef_args.buttonStatusHold = true;

        }
        /// <summary>
        /// Cancel handler for F3. It closes any open cell editor before shrinking the grid, so an
        /// active edit does not outlive the rows it belongs to.
        /// </summary>
        private void FormACAAP51_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
        {
            if (this.efGrid1.Editor != null)
                this.efGrid1.FinishEditing(true);
     
            ef_args.buttonStatusHold = false;
            this.efGrid1.EFAllowMenuNew = false;
            // Sets the grid to one row, down from the two rows the designer starts with.
            this.efGrid1.EFRows = 1;

        }
        #endregion
        #region 预览委外员工付津贴
        /// <summary>
        /// Preview handler for F4. It follows the F3 preview but sends bianzhi_flag "2" and shows
        /// its own message for other companies.
        /// </summary>
        private void FormACAAP51_EF_PRE_DO_F4(object sender, EF.EF_Args e)
        {
            EFMsgInfo = "";
            v_official_flag = "N";
            v_bianzhi_flag = "2";

            EI.EIInfo ei1 = new EI.EIInfo();

            ei1.SetColName(1, 1, "company_code");
            ei1.SetColName(1, 2, "account_perd");
            ei1.SetColName(1, 3, "bank_account_code");
            ei1.SetColName(1, 4, "bank_name");
            ei1.SetColName(1, 5, "bank_account");
            ei1.SetColName(1, 6, "official_flag");
            ei1.SetColName(1, 7, "bianzhi_flag");


            ei1.SetColVal(1, 1, "company_code", this.efComboBox1.Text);
            ei1.SetColVal(1, 1, "account_perd", this.efComboBox4.Text);
            ei1.SetColVal(1, 1, "bank_account_code", this.efComboBox3.Text);
            ei1.SetColVal(1, 1, "bank_name", this.efTextBox4.Text);
            ei1.SetColVal(1, 1, "bank_account", this.efTextBox3.Text);
            ei1.SetColVal(1, 1, "official_flag", v_official_flag);
            ei1.SetColVal(1, 1, "bianzhi_flag", v_bianzhi_flag);




            // Only the exact text "SS" reaches acaap52_allow, as with F3.
            if (this.efComboBox1.Text.Equals("SS"))
            {
                EI.EIInfo ei = EI.EITuxedo.CallService("acaap52_allow", ei1);

                ei.GetBlockVal(this.efGrid1);

                info_flag = ei.sys_info.flag;

                if (info_flag == -99)
                {
                    EFMsgInfo = "凭证预览成功!";
                } 
                else
                {
                    EFMsgInfo = ei.sys_info.msg;
                    goto A;
                }

            }
            else if (!this.efComboBox1.Text.Equals("SS"))
            {
                System.Windows.Forms.MessageBox.Show("其他帐套付委外员工津贴在其他按钮操作！"); 
            }

            ef_args.buttonStatusHold = false;
            this.efGrid1.AllowEditing = false;
            this.efGrid1.EFAllowMenuNew = false;

            return;

        A:
            ef_args.buttonStatusHold = true;
        }
        #endregion
        #region 抛帐委外员工付津贴
        /// <summary>
        /// Post handler for F4. It is the F4 preview with official_flag "Y" and success on a flag
        /// of 0.
        /// </summary>
        private void FormACAAP51_EF_DO_F4(object sender, EF.EF_Args e)
        {
            
            EFMsgInfo = "";
            v_official_flag = "Y";
            v_bianzhi_flag = "2";

            EI.EIInfo ei1 = new EI.EIInfo();

            ei1.SetColName(1, 1, "company_code");
            ei1.SetColName(1, 2, "account_perd");
            ei1.SetColName(1, 3, "bank_account_code");
            ei1.SetColName(1, 4, "bank_name");
            ei1.SetColName(1, 5, "bank_account");
            ei1.SetColName(1, 6, "official_flag");
            ei1.SetColName(1, 7, "bianzhi_flag");


            ei1.SetColVal(1, 1, "company_code", this.efComboBox1.Text);
            ei1.SetColVal(1, 1, "account_perd", this.efComboBox4.Text);
            ei1.SetColVal(1, 1, "bank_account_code", this.efComboBox3.Text);
            ei1.SetColVal(1, 1, "bank_name", this.efTextBox4.Text);
            ei1.SetColVal(1, 1, "bank_account", this.efTextBox3.Text);
            ei1.SetColVal(1, 1, "official_flag", v_official_flag);
            ei1.SetColVal(1, 1, "bianzhi_flag", v_bianzhi_flag);

            if (this.efComboBox1.Text.Equals("SS"))
            {
                EI.EIInfo ei = EI.EITuxedo.CallService("acaap52_allow", ei1);

                ei.GetBlockVal(this.efGrid1);

                info_flag = ei.sys_info.flag;

                if (info_flag == 0)
                {
                    EFMsgInfo = "凭证抛帐成功!";
                }
                else
                {
                    EFMsgInfo = ei.sys_info.msg;
                    goto A;
                }
            }
            else if (!this.efComboBox1.Text.Equals("SS"))
            {
                System.Windows.Forms.MessageBox.Show("其他帐套付委外员工津贴在其他按钮操作!"); 
            }

            ef_args.buttonStatusHold = false;
            this.efGrid1.AllowEditing = false;
            this.efGrid1.EFAllowMenuNew = false;

            return;

        A:
            ef_args.buttonStatusHold = true;
        }
        #endregion
        /// <summary>
        /// Empty handler. Cancelling F4 leaves the grid and the button state untouched, unlike
        /// cancelling F3.
        /// </summary>
        private void FormACAAP51_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
        {
        }
        #region 预览正式员工按职位|工种发扣款
        //预览
        private void FormACAAP52_EF_PRE_DO_F5(object sender, EF.EF_Args e)
        {
                // Preview handler for F5, sending bianzhi_flag "1" to acaap52_kou. Its company
                // test is the reverse of F3's.
                EFMsgInfo = "";
                v_official_flag = "N";
                v_bianzhi_flag = "1";

                EI.EIInfo ei1 = new EI.EIInfo();

                ei1.SetColName(1, 1, "company_code");
                ei1.SetColName(1, 2, "account_perd");
                ei1.SetColName(1, 3, "bank_account_code");
                ei1.SetColName(1, 4, "bank_name");
                ei1.SetColName(1, 5, "bank_account");
                ei1.SetColName(1, 6, "official_flag");
                ei1.SetColName(1, 7, "bianzhi_flag");


                ei1.SetColVal(1, 1, "company_code", this.efComboBox1.Text);
                ei1.SetColVal(1, 1, "account_perd", this.efComboBox4.Text);
                ei1.SetColVal(1, 1, "bank_account_code", this.efComboBox3.Text);
                ei1.SetColVal(1, 1, "bank_name", this.efTextBox4.Text);
                ei1.SetColVal(1, 1, "bank_account", this.efTextBox3.Text);
                ei1.SetColVal(1, 1, "official_flag", v_official_flag);
                ei1.SetColVal(1, 1, "bianzhi_flag", v_bianzhi_flag);



                // Runs for every company text except the exact "SS", including an empty combo.
                if (!this.efComboBox1.Text.Equals("SS"))
                {
                    EI.EIInfo ei = EI.EITuxedo.CallService("acaap52_kou", ei1);

                    ei.GetBlockVal(this.efGrid1);

                    info_flag = ei.sys_info.flag;

                    if (info_flag == -99)
                    {
                        EFMsgInfo = "凭证预览成功!";
                    }
                    else
                    {
                        EFMsgInfo = ei.sys_info.msg;
                        goto A;
                    }

                }
                else if (this.efComboBox1.Text.Equals("SS"))
                {
                    System.Windows.Forms.MessageBox.Show("此按钮只供其他帐套抛正式员工津贴用！"); 
                }

                ef_args.buttonStatusHold = false;
                this.efGrid1.AllowEditing = false;
                this.efGrid1.EFAllowMenuNew = false;

                return;

            A:
                ef_args.buttonStatusHold = true;
        }
        #endregion
        #region 抛帐正式员工按职位|工种发扣款
        /// <summary>
        /// Post handler for F5. It is the F5 preview with official_flag "Y" and success on a flag
        /// of 0.
        /// </summary>
        private void FormACAAP52_EF_DO_F5(object sender, EF.EF_Args e)
        {
            
            EFMsgInfo = "";
            v_official_flag = "Y";
            v_bianzhi_flag = "1";

            EI.EIInfo ei1 = new EI.EIInfo();

            ei1.SetColName(1, 1, "company_code");
            ei1.SetColName(1, 2, "account_perd");
            ei1.SetColName(1, 3, "bank_account_code");
            ei1.SetColName(1, 4, "bank_name");
            ei1.SetColName(1, 5, "bank_account");
            ei1.SetColName(1, 6, "official_flag");
            ei1.SetColName(1, 7, "bianzhi_flag");


            ei1.SetColVal(1, 1, "company_code", this.efComboBox1.Text);
            ei1.SetColVal(1, 1, "account_perd", this.efComboBox4.Text);
            ei1.SetColVal(1, 1, "bank_account_code", this.efComboBox3.Text);
            ei1.SetColVal(1, 1, "bank_name", this.efTextBox4.Text);
            ei1.SetColVal(1, 1, "bank_account", this.efTextBox3.Text);
            ei1.SetColVal(1, 1, "official_flag", v_official_flag);
            ei1.SetColVal(1, 1, "bianzhi_flag", v_bianzhi_flag);

            // As in the F5 preview, every text except the exact "SS" reaches the service.
            if (!this.efComboBox1.Text.Equals("SS"))
            {
                EI.EIInfo ei = EI.EITuxedo.CallService("acaap52_kou", ei1);

                ei.GetBlockVal(this.efGrid1);

                info_flag = ei.sys_info.flag;

                if (info_flag == 0)
                {
                    EFMsgInfo = "凭证抛帐成功!";
                }
                else
                {
                    EFMsgInfo = ei.sys_info.msg;
                    goto A;
                }
            }
            else if (this.efComboBox1.Text.Equals("SS"))
            {
                System.Windows.Forms.MessageBox.Show("此按钮只供其他帐套抛正式员工津贴用！"); 
            }

            ef_args.buttonStatusHold = false;
            this.efGrid1.AllowEditing = false;
            this.efGrid1.EFAllowMenuNew = false;

            return;

        A:
            ef_args.buttonStatusHold = true;
        }

        /// <summary>
        /// Empty handler, so cancelling F5 resets nothing.
        /// </summary>
        private void FormACAAP52_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
        {

        }
        #endregion
        #region 预览委外员工按职位|工种发扣款
        /// <summary>
        /// Preview handler for F6. It follows the F5 preview with bianzhi_flag "2" and its own
        /// message for "SS".
        /// </summary>
        private void FormACAAP52_EF_PRE_DO_F6(object sender, EF.EF_Args e)
        {
            EFMsgInfo = "";
            v_official_flag = "N";
            v_bianzhi_flag = "2";

            EI.EIInfo ei1 = new EI.EIInfo();

            ei1.SetColName(1, 1, "company_code");
            ei1.SetColName(1, 2, "account_perd");
            ei1.SetColName(1, 3, "bank_account_code");
            ei1.SetColName(1, 4, "bank_name");
            ei1.SetColName(1, 5, "bank_account");
            ei1.SetColName(1, 6, "official_flag");
            ei1.SetColName(1, 7, "bianzhi_flag");


            ei1.SetColVal(1, 1, "company_code", this.efComboBox1.Text);
            ei1.SetColVal(1, 1, "account_perd", this.efComboBox4.Text);
            ei1.SetColVal(1, 1, "bank_account_code", this.efComboBox3.Text);
            ei1.SetColVal(1, 1, "bank_name", this.efTextBox4.Text);
            ei1.SetColVal(1, 1, "bank_account", this.efTextBox3.Text);
            ei1.SetColVal(1, 1, "official_flag", v_official_flag);
            ei1.SetColVal(1, 1, "bianzhi_flag", v_bianzhi_flag);



            // Every company except the exact "SS" reaches acaap52_kou.
            if (!this.efComboBox1.Text.Equals("SS"))
            {
                EI.EIInfo ei = EI.EITuxedo.CallService("acaap52_kou", ei1);

                ei.GetBlockVal(this.efGrid1);

                info_flag = ei.sys_info.flag;

                if (info_flag == -99)
                {
                    EFMsgInfo = "凭证预览成功!";
                }
                else
                {
                    EFMsgInfo = ei.sys_info.msg;
                    goto A;
                }

            }
            else if (this.efComboBox1.Text.Equals("SS"))
            {
                System.Windows.Forms.MessageBox.Show("此按钮只供其他帐套抛委外员工津贴用！"); 
            }

            ef_args.buttonStatusHold = false;
            this.efGrid1.AllowEditing = false;
            this.efGrid1.EFAllowMenuNew = false;

            return;

        A:
            ef_args.buttonStatusHold = true;
        }
        #endregion
        #region 抛帐委外员工按职位|工种
        /// <summary>
        /// Post handler for F6. It is the F6 preview with official_flag "Y" and success on a flag
        /// of 0.
        /// </summary>
        private void FormACAAP52_EF_DO_F6(object sender, EF.EF_Args e)
        {
            EFMsgInfo = "";
            v_official_flag = "Y";
            v_bianzhi_flag = "2";

            EI.EIInfo ei1 = new EI.EIInfo();

            ei1.SetColName(1, 1, "company_code");
            ei1.SetColName(1, 2, "account_perd");
            ei1.SetColName(1, 3, "bank_account_code");
            ei1.SetColName(1, 4, "bank_name");
            ei1.SetColName(1, 5, "bank_account");
            ei1.SetColName(1, 6, "official_flag");
            ei1.SetColName(1, 7, "bianzhi_flag");


            ei1.SetColVal(1, 1, "company_code", this.efComboBox1.Text);
            ei1.SetColVal(1, 1, "account_perd", this.efComboBox4.Text);
            ei1.SetColVal(1, 1, "bank_account_code", this.efComboBox3.Text);
            ei1.SetColVal(1, 1, "bank_name", this.efTextBox4.Text);
            ei1.SetColVal(1, 1, "bank_account", this.efTextBox3.Text);
            ei1.SetColVal(1, 1, "official_flag", v_official_flag);
            ei1.SetColVal(1, 1, "bianzhi_flag", v_bianzhi_flag);


            if (!this.efComboBox1.Text.Equals("SS"))
            {
                EI.EIInfo ei = EI.EITuxedo.CallService("acaap52_kou", ei1);

                ei.GetBlockVal(this.efGrid1);

                info_flag = ei.sys_info.flag;

                if (info_flag == 0)
                {
                    EFMsgInfo = "凭证抛帐成功!";
                }
                else
                {
                    EFMsgInfo = ei.sys_info.msg;
                    goto A;
                }

            }
            else if (this.efComboBox1.Text.Equals("SS"))
            {
                System.Windows.Forms.MessageBox.Show("此按钮只供其他帐套抛委外员工津贴用!"); 
            }

            ef_args.buttonStatusHold = false;
            this.efGrid1.AllowEditing = false;
            this.efGrid1.EFAllowMenuNew = false;

            return;

        A:
            ef_args.buttonStatusHold = true;
        }

        /// <summary>
        /// Empty handler, so cancelling F6 resets nothing.
        /// </summary>
        private void FormACAAP52_EF_CANCEL_DO_F6(object sender, EF.EF_Args e)
        {

        }
        #endregion
        #region 无锡离退休人员发津贴
        /// <summary>
        /// Preview handler for F9, sending bianzhi_flag "4" to acaap52_allwx. It is limited to the
        /// exact company text "WS".
        /// </summary>
        private void FormACAAP52_EF_PRE_DO_F9(object sender, EF.EF_Args e)
        {
            EFMsgInfo = "";
            v_official_flag = "N";
            v_bianzhi_flag = "4";

            EI.EIInfo ei1 = new EI.EIInfo();

            ei1.SetColName(1, 1, "company_code");
            ei1.SetColName(1, 2, "account_perd");
            ei1.SetColName(1, 3, "bank_account_code");
            ei1.SetColName(1, 4, "bank_name");
            ei1.SetColName(1, 5, "bank_account");
            ei1.SetColName(1, 6, "official_flag");
            ei1.SetColName(1, 7, "bianzhi_flag");


            ei1.SetColVal(1, 1, "company_code", this.efComboBox1.Text);
            ei1.SetColVal(1, 1, "account_perd", this.efComboBox4.Text);
            ei1.SetColVal(1, 1, "bank_account_code", this.efComboBox3.Text);
            ei1.SetColVal(1, 1, "bank_name", this.efTextBox4.Text);
            ei1.SetColVal(1, 1, "bank_account", this.efTextBox3.Text);
            ei1.SetColVal(1, 1, "official_flag", v_official_flag);
            ei1.SetColVal(1, 1, "bianzhi_flag", v_bianzhi_flag);




            // Any text other than the exact "WS", including "SS", gets the message box instead of
            // a service call.
            if (this.efComboBox1.Text.Equals("WS"))
            {
                EI.EIInfo ei = EI.EITuxedo.CallService("acaap52_allwx", ei1);

                ei.GetBlockVal(this.efGrid1);

                info_flag = ei.sys_info.flag;

                if (info_flag == -99)
                {
                    EFMsgInfo = "凭证预览成功!";
                }
                else
                {
                    EFMsgInfo = ei.sys_info.msg;
                    goto A;
                }

            }
            else if (!this.efComboBox1.Text.Equals("WS"))
            {
                System.Windows.Forms.MessageBox.Show("此按钮只供抛杨市无锡员工津贴用！"); 
            }

            ef_args.buttonStatusHold = false;
            this.efGrid1.AllowEditing = false;
            this.efGrid1.EFAllowMenuNew = false;

            return;

        A:
            ef_args.buttonStatusHold = true;
        }
        #endregion
        #region 无锡员工人员发津贴
        /// <summary>
        /// Post handler for F9. It is the F9 preview with official_flag "Y" and success on a flag
        /// of 0.
        /// </summary>
        private void FormACAAP52_EF_DO_F9(object sender, EF.EF_Args e)
        {
            EFMsgInfo = "";
            v_official_flag = "Y";
            v_bianzhi_flag = "4";

            EI.EIInfo ei1 = new EI.EIInfo();

            ei1.SetColName(1, 1, "company_code");
            ei1.SetColName(1, 2, "account_perd");
            ei1.SetColName(1, 3, "bank_account_code");
            ei1.SetColName(1, 4, "bank_name");
            ei1.SetColName(1, 5, "bank_account");
            ei1.SetColName(1, 6, "official_flag");
            ei1.SetColName(1, 7, "bianzhi_flag");


            ei1.SetColVal(1, 1, "company_code", this.efComboBox1.Text);
            ei1.SetColVal(1, 1, "account_perd", this.efComboBox4.Text);
            ei1.SetColVal(1, 1, "bank_account_code", this.efComboBox3.Text);
            ei1.SetColVal(1, 1, "bank_name", this.efTextBox4.Text);
            ei1.SetColVal(1, 1, "bank_account", this.efTextBox3.Text);
            ei1.SetColVal(1, 1, "official_flag", v_official_flag);
            ei1.SetColVal(1, 1, "bianzhi_flag", v_bianzhi_flag);



            if (this.efComboBox1.Text.Equals("WS"))
            {
                EI.EIInfo ei = EI.EITuxedo.CallService("acaap52_allwx", ei1);

                ei.GetBlockVal(this.efGrid1);

                info_flag = ei.sys_info.flag;

                if (info_flag == 0)
                {
                    EFMsgInfo = "凭证抛帐成功!";
                }
                else
                {
                    EFMsgInfo = ei.sys_info.msg;
                    goto A;
                }

            }
            else if (!this.efComboBox1.Text.Equals("WS"))
            {
                System.Windows.Forms.MessageBox.Show("此按钮只供抛杨市无锡员工津贴用!"); 
            }

            ef_args.buttonStatusHold = false;
            this.efGrid1.AllowEditing = false;
            this.efGrid1.EFAllowMenuNew = false;

            return;

        A:
            ef_args.buttonStatusHold = true;
        }

        /// <summary>
        /// Empty handler, so cancelling F9 resets nothing.
        /// </summary>
        private void FormACAAP52_EF_CANCEL_DO_F9(object sender, EF.EF_Args e)
        {

        }
        #endregion

        /// <summary>
        /// These controls are created and laid out in InitializeComponent. efComboBox2, efTextBox2,
        /// efCheckBox1, efLabel3 and efLabel4 are set invisible there.
        /// </summary>
        private EF.EFGroupBox efGroupBox1;
        private EF.EFLabel efLabel2;
        private EF.EFComboBox efComboBox1;
        private EF.EFLabel efLabel1;
        private EF.EFLabel efLabel4;
        private EF.EFComboBox efComboBox2;
        private EF.EFLabel efLabel3;
        private EF.EFTextBox efTextBox1;
        private EF.EFCheckBox efCheckBox1;
        private EF.EFTextBox efTextBox2;
        private EF.EFLabel efLabel5;
        private EF.EFComboBox efComboBox3;
        private EF.EFComboBox efComboBox4;
        private EF.EFLabel efLabel7;
        private EF.EFTextBox efTextBox3;
        private EF.EFLabel efLabel6;
        private EF.EFGroupBox efGroupBox2;
        private EF.EFGrid efGrid1;
        private EF.EFTextBox efTextBox4;

        /// <summary>
        /// Container for the components that took it in their constructors, such as the combos,
        /// group boxes and grid. Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container's components only on an explicit dispose, not on finalization,
        /// then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, places them in two group boxes and subscribes the combo drop-down
        /// events, Load and each EF_PRE_DO, EF_DO and EF_CANCEL_DO event to the handlers above.
        /// Layout is suspended while this runs and resumed at the end. The grid's column layout is
        /// read from the form's resources under "efGrid1.ColumnInfo", so a change to the grid's
        /// columns lives there rather than in this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP52));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efTextBox4 = new EF.EFTextBox();
            this.efComboBox4 = new EF.EFComboBox(this.components);
            this.efLabel7 = new EF.EFLabel();
            this.efTextBox3 = new EF.EFTextBox();
            this.efLabel6 = new EF.EFLabel();
            this.efComboBox3 = new EF.EFComboBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.efCheckBox1 = new EF.EFCheckBox();
            this.efTextBox2 = new EF.EFTextBox();
            this.efLabel4 = new EF.EFLabel();
            this.efComboBox2 = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efTextBox1 = new EF.EFTextBox();
            this.efLabel2 = new EF.EFLabel();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel1 = new EF.EFLabel();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efTextBox4);
            this.efGroupBox1.Controls.Add(this.efComboBox4);
            this.efGroupBox1.Controls.Add(this.efLabel7);
            this.efGroupBox1.Controls.Add(this.efTextBox3);
            this.efGroupBox1.Controls.Add(this.efLabel6);
            this.efGroupBox1.Controls.Add(this.efComboBox3);
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.efCheckBox1);
            this.efGroupBox1.Controls.Add(this.efTextBox2);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efComboBox2);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efTextBox1);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efComboBox1);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Location = new System.Drawing.Point(35, 57);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(957, 103);
            this.efGroupBox1.TabIndex = 6;
            this.efGroupBox1.Text = "付工资";
            // 
            // efTextBox4
            // 
            this.efTextBox4.EFEname = null;
            this.efTextBox4.EFLeaveExpression = ".*";
            this.efTextBox4.EFLen = 32767;
            this.efTextBox4.Location = new System.Drawing.Point(467, 73);
            this.efTextBox4.Name = "efTextBox4";
            this.efTextBox4.Size = new System.Drawing.Size(100, 21);
            this.efTextBox4.TabIndex = 15;
            // 
            // efComboBox4
            // 
            this.efComboBox4.EFCname = "";
            this.efComboBox4.EFDropDown = true;
            this.efComboBox4.FormattingEnabled = true;
            this.efComboBox4.Location = new System.Drawing.Point(684, 73);
            this.efComboBox4.Name = "efComboBox4";
            this.efComboBox4.Size = new System.Drawing.Size(95, 20);
            this.efComboBox4.TabIndex = 14;
            this.efComboBox4.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox4_EFDropDownEvent);
            // 
            // efLabel7
            // 
            this.efLabel7.AutoSize = true;
            this.efLabel7.BackColor = System.Drawing.Color.Transparent;
            this.efLabel7.Location = new System.Drawing.Point(613, 76);
            this.efLabel7.Name = "efLabel7";
            this.efLabel7.Size = new System.Drawing.Size(65, 12);
            this.efLabel7.TabIndex = 13;
            this.efLabel7.Text = "会计期选择";
            // 
            // efTextBox3
            // 
            this.efTextBox3.EFEname = null;
            this.efTextBox3.EFLeaveExpression = ".*";
            this.efTextBox3.EFLen = 32767;
            this.efTextBox3.Location = new System.Drawing.Point(251, 72);
            this.efTextBox3.Name = "efTextBox3";
            this.efTextBox3.Size = new System.Drawing.Size(199, 21);
            this.efTextBox3.TabIndex = 12;
            // 
            // efLabel6
            // 
            this.efLabel6.AutoSize = true;
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(192, 76);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(53, 12);
            this.efLabel6.TabIndex = 11;
            this.efLabel6.Text = "银行帐号";
            // 
            // efComboBox3
            // 
            this.efComboBox3.EFCname = "";
            this.efComboBox3.EFDropDown = true;
            this.efComboBox3.FormattingEnabled = true;
            this.efComboBox3.Location = new System.Drawing.Point(95, 73);
            this.efComboBox3.Name = "efComboBox3";
            this.efComboBox3.Size = new System.Drawing.Size(77, 20);
            this.efComboBox3.TabIndex = 10;
            this.efComboBox3.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox3_EFDropDownEvent);
            // 
            // efLabel5
            // 
            this.efLabel5.AutoSize = true;
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(12, 76);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(77, 12);
            this.efLabel5.TabIndex = 9;
            this.efLabel5.Text = "银行帐户代码";
            // 
            // efCheckBox1
            // 
            this.efCheckBox1.AutoSize = true;
            this.efCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.efCheckBox1.Location = new System.Drawing.Point(422, 40);
            this.efCheckBox1.Name = "efCheckBox1";
            this.efCheckBox1.Size = new System.Drawing.Size(72, 16);
            this.efCheckBox1.TabIndex = 8;
            this.efCheckBox1.Text = "是否代付";
            this.efCheckBox1.UseVisualStyleBackColor = true;
            this.efCheckBox1.Visible = false;
            // 
            // efTextBox2
            // 
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Location = new System.Drawing.Point(736, 38);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(165, 21);
            this.efTextBox2.TabIndex = 7;
            this.efTextBox2.Visible = false;
            // 
            // efLabel4
            // 
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(653, 41);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(77, 12);
            this.efLabel4.TabIndex = 6;
            this.efLabel4.Text = "代付帐套中文";
            this.efLabel4.Visible = false;
            // 
            // efComboBox2
            // 
            this.efComboBox2.EFCname = "";
            this.efComboBox2.EFDropDown = true;
            this.efComboBox2.FormattingEnabled = true;
            this.efComboBox2.Location = new System.Drawing.Point(559, 38);
            this.efComboBox2.Name = "efComboBox2";
            this.efComboBox2.Size = new System.Drawing.Size(73, 20);
            this.efComboBox2.TabIndex = 5;
            this.efComboBox2.Visible = false;
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(500, 41);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(53, 12);
            this.efLabel3.TabIndex = 4;
            this.efLabel3.Text = "代付帐套";
            this.efLabel3.Visible = false;
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(212, 38);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(193, 21);
            this.efTextBox1.TabIndex = 3;
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(153, 41);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(53, 12);
            this.efLabel2.TabIndex = 2;
            this.efLabel2.Text = "帐套中文";
            // 
            // efComboBox1
            // 
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = true;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new System.Drawing.Point(71, 38);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(76, 20);
            this.efComboBox1.TabIndex = 1;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(12, 41);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(53, 12);
            this.efLabel1.TabIndex = 0;
            this.efLabel1.Text = "帐套代码";
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.Location = new System.Drawing.Point(35, 175);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(960, 458);
            this.efGroupBox2.TabIndex = 8;
            this.efGroupBox2.Text = "凭证显示区";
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
            this.efGrid1.EFCols = 12;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 11;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(21, 38);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(921, 405);
            this.efGrid1.TabIndex = 0;
            // 
            // FormACAAP52
            // 
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAP52";
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP52_EF_DO_F5);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_DO_F3);
            this.EF_DO_F9 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP52_EF_DO_F9);
            this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP52_EF_PRE_DO_F5);
            this.EF_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP52_EF_DO_F6);
            this.EF_CANCEL_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP52_EF_CANCEL_DO_F6);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F9 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP52_EF_CANCEL_DO_F9);
            this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP52_EF_CANCEL_DO_F5);
            this.EF_PRE_DO_F9 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP52_EF_PRE_DO_F9);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_CANCEL_DO_F3);
            this.EF_PRE_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP52_EF_PRE_DO_F6);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAP51_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP51_EF_CANCEL_DO_F4);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            this.efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
