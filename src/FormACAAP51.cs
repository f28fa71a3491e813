/*
 * Drives a salary voucher screen. The user picks a company ledger, an accounting period of the
 * current year and a bank account, and each function key sends those choices as one six-column row
 * to a remote service whose reply fills the voucher grid. Keys F3 and F4 call their services only
 * for ledger SS, F5 and F6 only for any other ledger, and F9 only for ledger WS; the wrong ledger
 * gets a message box instead of a call. Each key has a pre handler that sends official_flag N and
 * counts result flag -99 as a successful preview, and a main handler that sends Y and counts 0 as
 * a successful posting. The dropdown handlers fill the combo boxes and text boxes that every key
 * handler later reads.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;
using EF; 
using EI;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace AC
{
    public partial class FormACAAP51 : EFForm
    {
	/// <summary>
	/// Holds the flag from the last service reply. Each key handler overwrites it and tests it at
	/// once, so no value carries from one handler to the next.
	/// </summary>
	private int info_flag = 0;
        /// <summary>
        /// Set from the clock's current year each time the period dropdown opens, so the period
        /// list only covers the current calendar year.
        /// </summary>
        string v_year = " ";
        /// <summary>
        /// Sent to the service as official_flag. Pre handlers set N and main handlers set Y before
        /// building the request, so the value is never left over from an earlier key.
        /// </summary>
        string v_official_flag = "N";
	public FormACAAP51()
	{
	    InitializeComponent();
	}

	/// <summary>
	/// Fills the ledger combo and its name box with the ledgers linked to the signed-in user in
	/// tacaamk. The user id has its single quotes doubled so a quote in it stays inside the SQL
	/// literal. The counterpart ledger controls are disabled here, and no handler reads them.
	/// </summary>
	private void FormACAAP51_Load(object sender, System.EventArgs e)
	{
	    EIInfo info = new EIInfo();
	    //公司代码
	    string acctcode = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + Convert.ToString(info.sys_info.userid).Replace("'", "''") + "') order by company_code ";
	    Class1_sm.初始默认值(acctcode, efComboBox1, efTextBox1);

	    //对方公司代码
	    efComboBox2.Enabled = false;
	    efTextBox2.Enabled = false;
	}

	/// <summary>
	/// Rebuilds the same per-user ledger query each time the list drops down, so ledgers added
	/// after the form loaded still appear. The helper receives both the combo and the name box to
	/// fill.
	/// </summary>
	private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
	{
	    EIInfo info = new EIInfo();
	    //公司代码
	    string acctcode = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + Convert.ToString(info.sys_info.userid).Replace("'", "''") + "') order by company_code ";
	    Class1_sm.下拉列表(acctcode, efComboBox1, efTextBox1);
	}

        /// <summary>
        /// Lists the accounting periods of the selected ledger for the current year in ascending
        /// order. The ledger code is trimmed and quote-doubled before it goes into the SQL text.
        /// </summary>
        private void efComboBox4_EFDropDownEvent(object sender, System.EventArgs e)
        {
    	    //取得前台输入值
            string comp = efComboBox1.Text.Trim().Replace("'", "''");
            v_year = System.DateTime.Now.Year.ToString();
	    //会计期
            string acctyearperd ="select account_perd as 会计期 from  tacaam8 where company_code = '"+comp+"' and  account_year = '"+v_year+"'  order by account_perd ASC";
	    Class1_sm.下拉列表(acctyearperd, efComboBox4);
        }

        /// <summary>
        /// Lists distinct bank accounts of the chosen ledger whose currency_kind is '11' and also
        /// appears in tacaam5, ordered by account code. Here the ledger text is quote-doubled but
        /// used as typed, spaces included. The helper gets efTextBox3 and efTextBox4, the boxes the
        /// key handlers later send as bank_account and bank_name.
        /// </summary>
        private void efComboBox3_EFDropDownEvent(object sender, System.EventArgs e)
        {
	    //员工银行账号
	    string sqlstr = "select distinct a.bank_account_code as 帐号代码, a.bank_account as 银行帐号, a.bank_name as 银行名称 from tacaamg a , tacaam5 b where a.company_code = '" + efComboBox1.Text.ToString().Replace("'", "''") + "' and a.currency_kind = b.currency_kind and a.currency_kind = '11'  order by a.bank_account_code ";
	    Class1_sm.下拉列表(sqlstr, efComboBox3, efTextBox3 ,efTextBox4);	    
        }

	/// <summary>
	/// Preview for ledger SS through service acaap51_salary. The reply block is written into
	/// efGrid1 before the flag is checked, so the grid shows whatever came back even when the call
	/// fails.
	/// </summary>
	private void FormACAAP51_EF_PRE_DO_F3(object sender, EF_Args e)
	{
           this.EFMsgInfo = "";
	   v_official_flag = "N";
	   EIInfo inInfo = new EIInfo();
           // The six column names are declared first, and the SetColVal calls below refer to them
           // by name, so a renamed column must change in both places.
           inInfo.SetColName(1, 1, "company_code");
           inInfo.SetColName(1, 2, "account_perd");
           inInfo.SetColName(1, 3, "bank_account_code");
           inInfo.SetColName(1, 4, "bank_name");
           inInfo.SetColName(1, 5, "bank_account");
           inInfo.SetColName(1, 6, "official_flag");
           // Values are the raw control text, not trimmed. A ledger entered as ' SS' therefore
           // fails the exact, case-sensitive comparison below and takes the other branch.
           inInfo.SetColVal(1, 1, "company_code", efComboBox1.Text);
           inInfo.SetColVal(1, 1, "account_perd", efComboBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account_code", efComboBox3.Text);
           inInfo.SetColVal(1, 1, "bank_name", efTextBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account", efTextBox3.Text );
           inInfo.SetColVal(1, 1, "official_flag", v_official_flag);
           if(efComboBox1.Text.Equals("SS")) // 特钢
	   {
	      EIInfo outInfo = EITuxedo.CallService("acaap51_salary", inInfo);
              outInfo.GetBlockVal(efGrid1);
              info_flag = outInfo.sys_info.flag;
	      // The preview service reports success as -99, not 0. Any other value, 0 included, is
	      // treated as a failure here.
	      if(info_flag == -99) this.EFMsgInfo = "凭证预览成功!";
	      else 
	      {
                 this.EFMsgInfo = outInfo.sys_info.msg;
                 // On failure the server message replaces the status text, and buttonStatusHold is
                 // set true before returning, which skips the read-only settings at the end.
                 e.buttonStatusHold = true;
                 return;
              }
            }
            else
            {
	        // Reached only for ledgers other than SS. After the message no service is called and
	        // the grid keeps its previous rows, but execution still falls through to the lines
	        // that set buttonStatusHold false.
	        if(!efComboBox1.Text.Equals("SS")) System.Windows.Forms.MessageBox.Show("其他帐套付正式员工工资在其他按钮操作！");
            }
      
  	    // On success, and on the wrong-ledger path, the hold flag is cleared and the grid is made
  	    // read-only with its add-row menu turned off.
  	    e.buttonStatusHold = false;
	    efGrid1.AllowEditing = false;
	    efGrid1.EFAllowMenuNew = false;
	}

	/// <summary>
	/// Posting counterpart of the F3 preview. It sends the same request to the same service with
	/// official_flag Y, but success is flag 0, so a reply of -99 here counts as a failure and its
	/// message is shown.
	/// </summary>
	private void FormACAAP51_EF_DO_F3(object sender, EF_Args e)
	{
           this.EFMsgInfo = "";
	   v_official_flag = "Y";
	   EIInfo inInfo = new EIInfo();
           inInfo.SetColName(1, 1, "company_code");
           inInfo.SetColName(1, 2, "account_perd");
           inInfo.SetColName(1, 3, "bank_account_code");
           inInfo.SetColName(1, 4, "bank_name");
           inInfo.SetColName(1, 5, "bank_account");
           inInfo.SetColName(1, 6, "official_flag");
           inInfo.SetColVal(1, 1, "company_code", efComboBox1.Text);
           inInfo.SetColVal(1, 1, "account_perd", efComboBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account_code", efComboBox3.Text);
           inInfo.SetColVal(1, 1, "bank_name", efTextBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account", efTextBox3.Text );
           inInfo.SetColVal(1, 1, "official_flag", v_official_flag);
	   if(efComboBox1.Text.Equals("SS")) // 特钢
	   {
	     EIInfo outInfo = EITuxedo.CallService("acaap51_salary", inInfo);
             outInfo.GetBlockVal(efGrid1);
             info_flag = outInfo.sys_info.flag;
	     if(info_flag == 0) this.EFMsgInfo = "凭证抛帐成功!";
	     else 
	     {
               this.EFMsgInfo = outInfo.sys_info.msg;
               e.buttonStatusHold = true;
               return;
             }
	   }
	   else
	   {
              if(!efComboBox1.Text.Equals("SS"))
              {
	        System.Windows.Forms.MessageBox.Show("其他帐套付正式员工工资在其他按钮操作！");
              }
	   }

  	    e.buttonStatusHold = false;
	    efGrid1.AllowEditing = false;
	    efGrid1.EFAllowMenuNew = false;

	}

	/// <summary>
	/// Commits any cell still being edited in efGrid1 before resetting it, then shrinks the grid to
	/// one row through EFRows. The same steps are wired to F5's cancel event.
	/// </summary>
	private void FormACAAP51_EF_CANCEL_DO_F3(object sender, EF_Args e)
	{
		if(efGrid1.Editor!=null) efGrid1.FinishEditing(true);
               e.buttonStatusHold = false;
	       efGrid1.EFAllowMenuNew = false;
               efGrid1.EFRows = 1;
	}

	/// <summary>
	/// Preview for ledger SS through acaap51_salwei. Request building and result handling match the
	/// F3 preview; only the service name and the message shown for other ledgers differ.
	/// </summary>
	private void FormACAAP51_EF_PRE_DO_F4(object sender, EF_Args e)
	{
           this.EFMsgInfo = "";
	   v_official_flag = "N";
	   EIInfo inInfo = new EIInfo();
           inInfo.SetColName(1, 1, "company_code");
           inInfo.SetColName(1, 2, "account_perd");
           inInfo.SetColName(1, 3, "bank_account_code");
           inInfo.SetColName(1, 4, "bank_name");
           inInfo.SetColName(1, 5, "bank_account");
           inInfo.SetColName(1, 6, "official_flag");
           inInfo.SetColVal(1, 1, "company_code", efComboBox1.Text);
           inInfo.SetColVal(1, 1, "account_perd", efComboBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account_code", efComboBox3.Text);
           inInfo.SetColVal(1, 1, "bank_name", efTextBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account", efTextBox3.Text );
           inInfo.SetColVal(1, 1, "official_flag", v_official_flag);
           if(efComboBox1.Text.Equals("SS")) // 特钢
	   {
	      EIInfo outInfo = EITuxedo.CallService("acaap51_salwei", inInfo);
              outInfo.GetBlockVal(efGrid1);
              info_flag = outInfo.sys_info.flag;
	      if(info_flag == -99) this.EFMsgInfo = "凭证预览成功!";
	      else 
	      {
                 this.EFMsgInfo = outInfo.sys_info.msg;
                 e.buttonStatusHold = true;
                 return;
              }
            }
            else
            {
	        if(!efComboBox1.Text.Equals("SS")) System.Windows.Forms.MessageBox.Show("其他帐套付委外员工工资在其他按钮操作！");
            }
      
  	    e.buttonStatusHold = false;
	    efGrid1.AllowEditing = false;
	    efGrid1.EFAllowMenuNew = false;
	}

	/// <summary>
	/// Posting through acaap51_salwei for ledger SS with official_flag Y; flag 0 is success.
	/// </summary>
	private void FormACAAP51_EF_DO_F4(object sender, EF_Args e)
	{
           this.EFMsgInfo = "";
	   v_official_flag = "Y";
	   EIInfo inInfo = new EIInfo();
           inInfo.SetColName(1, 1, "company_code");
           inInfo.SetColName(1, 2, "account_perd");
           inInfo.SetColName(1, 3, "bank_account_code");
           inInfo.SetColName(1, 4, "bank_name");
           inInfo.SetColName(1, 5, "bank_account");
           inInfo.SetColName(1, 6, "official_flag");
           inInfo.SetColVal(1, 1, "company_code", efComboBox1.Text);
           inInfo.SetColVal(1, 1, "account_perd", efComboBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account_code", efComboBox3.Text);
           inInfo.SetColVal(1, 1, "bank_name", efTextBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account", efTextBox3.Text );
           inInfo.SetColVal(1, 1, "official_flag", v_official_flag);
	   if(efComboBox1.Text.Equals("SS")) // 特钢
	   {
	     EIInfo outInfo = EITuxedo.CallService("acaap51_salwei", inInfo);
             outInfo.GetBlockVal(efGrid1);
             info_flag = outInfo.sys_info.flag;
	     if(info_flag == 0) this.EFMsgInfo = "凭证抛帐成功!";
	     else 
	     {
               this.EFMsgInfo = outInfo.sys_info.msg;
               e.buttonStatusHold = true;
               return;
             }
	   }
	   else
	   {
              if(!efComboBox1.Text.Equals("SS"))
              {
	        System.Windows.Forms.MessageBox.Show("其他帐套付委外员工工资在其他按钮操作！");
              }
	   }

  	    e.buttonStatusHold = false;
	    efGrid1.AllowEditing = false;
	    efGrid1.EFAllowMenuNew = false;

	}

	/// <summary>
	/// Wired to F4's cancel event but has no body. Unlike cancelling F3 or F5, the grid keeps its
	/// rows and any open cell editor.
	/// </summary>
	private void FormACAAP51_EF_CANCEL_DO_F4(object sender, EF_Args e)
	{
	}

	/// <summary>
	/// Preview with the ledger test reversed: acaap51_kou_b runs for every ledger except SS, WS
	/// included, and SS gets the message box instead.
	/// </summary>
	private void FormACAAP51_EF_PRE_DO_F5(object sender, EF_Args e)
	{
           this.EFMsgInfo = "";
	   v_official_flag = "N";
	   EIInfo inInfo = new EIInfo();
           inInfo.SetColName(1, 1, "company_code");
           inInfo.SetColName(1, 2, "account_perd");
           inInfo.SetColName(1, 3, "bank_account_code");
           inInfo.SetColName(1, 4, "bank_name");
           inInfo.SetColName(1, 5, "bank_account");
           inInfo.SetColName(1, 6, "official_flag");
           inInfo.SetColVal(1, 1, "company_code", efComboBox1.Text);
           inInfo.SetColVal(1, 1, "account_perd", efComboBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account_code", efComboBox3.Text);
           inInfo.SetColVal(1, 1, "bank_name", efTextBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account", efTextBox3.Text );
           inInfo.SetColVal(1, 1, "official_flag", v_official_flag);
           if(!efComboBox1.Text.Equals("SS")) // 不为特钢
	   {
	      EIInfo outInfo = EITuxedo.CallService("acaap51_kou_b", inInfo);
              outInfo.GetBlockVal(efGrid1);
              info_flag = outInfo.sys_info.flag;
	      if(info_flag == -99) this.EFMsgInfo = "凭证预览成功!";
	      else 
	      {
                 this.EFMsgInfo = outInfo.sys_info.msg;
                 e.buttonStatusHold = true;
                 return;
              }
            }
            else
            {
              if(efComboBox1.Text.Equals("SS"))
              {
	        System.Windows.Forms.MessageBox.Show("该按钮只允许除特钢外单位抛人事工资！");
              }
            }
      
  	    e.buttonStatusHold = false;
	    efGrid1.AllowEditing = false;
	    efGrid1.EFAllowMenuNew = false;
	}

	/// <summary>
	/// Posting through acaap51_kou_b for any ledger except SS; flag 0 is success. Its SS message is
	/// worded differently from the one in the F5 preview.
	/// </summary>
	private void FormACAAP51_EF_DO_F5(object sender, EF_Args e)
	{
           this.EFMsgInfo = "";
	   v_official_flag = "Y";
	   EIInfo inInfo = new EIInfo();
           inInfo.SetColName(1, 1, "company_code");
           inInfo.SetColName(1, 2, "account_perd");
           inInfo.SetColName(1, 3, "bank_account_code");
           inInfo.SetColName(1, 4, "bank_name");
           inInfo.SetColName(1, 5, "bank_account");
           inInfo.SetColName(1, 6, "official_flag");
           inInfo.SetColVal(1, 1, "company_code", efComboBox1.Text);
           inInfo.SetColVal(1, 1, "account_perd", efComboBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account_code", efComboBox3.Text);
           inInfo.SetColVal(1, 1, "bank_name", efTextBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account", efTextBox3.Text );
           inInfo.SetColVal(1, 1, "official_flag", v_official_flag);
	   if(!efComboBox1.Text.Equals("SS")) // 不为特钢
	   {
	     EIInfo outInfo = EITuxedo.CallService("acaap51_kou_b", inInfo);
             outInfo.GetBlockVal(efGrid1);
             info_flag = outInfo.sys_info.flag;
	     if(info_flag == 0) this.EFMsgInfo = "凭证抛帐成功!";
	     else 
	     {
               this.EFMsgInfo = outInfo.sys_info.msg;
               e.buttonStatusHold = true;
               return;
             }
	   }
	   else
	   {
              if(efComboBox1.Text.Equals("SS"))
              {
	        System.Windows.Forms.MessageBox.Show("该按钮只允许除特钢外单位抛正式员工工资！");
              }
	   }

  	    e.buttonStatusHold = false;
	    efGrid1.AllowEditing = false;
	    efGrid1.EFAllowMenuNew = false;

	}

	/// <summary>
	/// Same reset as the F3 cancel handler: finish pending edits, clear the hold flag, turn off the
	/// add-row menu and reduce the grid to one row.
	/// </summary>
	private void FormACAAP51_EF_CANCEL_DO_F5(object sender, EF_Args e)
	{
		if(efGrid1.Editor!=null) efGrid1.FinishEditing(true);
               e.buttonStatusHold = false;
	       efGrid1.EFAllowMenuNew = false;
               efGrid1.EFRows = 1;
	}

	/// <summary>
	/// Preview through acaap51_kou_w for any ledger except SS, with flag -99 as success. F5 and F6
	/// share the ledger rule and differ only in the service they call.
	/// </summary>
	private void FormACAAP51_EF_PRE_DO_F6(object sender, EF_Args e)
	{
           this.EFMsgInfo = "";
	   v_official_flag = "N";
	   EIInfo inInfo = new EIInfo();
           inInfo.SetColName(1, 1, "company_code");
           inInfo.SetColName(1, 2, "account_perd");
           inInfo.SetColName(1, 3, "bank_account_code");
           inInfo.SetColName(1, 4, "bank_name");
           inInfo.SetColName(1, 5, "bank_account");
           inInfo.SetColName(1, 6, "official_flag");
           inInfo.SetColVal(1, 1, "company_code", efComboBox1.Text);
           inInfo.SetColVal(1, 1, "account_perd", efComboBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account_code", efComboBox3.Text);
           inInfo.SetColVal(1, 1, "bank_name", efTextBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account", efTextBox3.Text );
           inInfo.SetColVal(1, 1, "official_flag", v_official_flag);
           if(!efComboBox1.Text.Equals("SS")) // 不为特钢
	   {
	      EIInfo outInfo = EITuxedo.CallService("acaap51_kou_w", inInfo);
              outInfo.GetBlockVal(efGrid1);
              info_flag = outInfo.sys_info.flag;
	      if(info_flag == -99) this.EFMsgInfo = "凭证预览成功!";
	      else 
	      {
                 this.EFMsgInfo = outInfo.sys_info.msg;
                 e.buttonStatusHold = true;
                 return;
              }
            }
            else
            {
              if(efComboBox1.Text.Equals("SS"))
              {
	        System.Windows.Forms.MessageBox.Show("该按钮只允许除特钢外单位抛委外人员工资！");
              }
            }
      
  	    e.buttonStatusHold = false;
	    efGrid1.AllowEditing = false;
	    efGrid1.EFAllowMenuNew = false;
	}

	/// <summary>
	/// Posting through acaap51_kou_w for any ledger except SS with official_flag Y; flag 0 is
	/// success.
	/// </summary>
	private void FormACAAP51_EF_DO_F6(object sender, EF_Args e)
	{
           this.EFMsgInfo = "";
	   v_official_flag = "Y";
	   EIInfo inInfo = new EIInfo();
           inInfo.SetColName(1, 1, "company_code");
           inInfo.SetColName(1, 2, "account_perd");
           inInfo.SetColName(1, 3, "bank_account_code");
           inInfo.SetColName(1, 4, "bank_name");
           inInfo.SetColName(1, 5, "bank_account");
           inInfo.SetColName(1, 6, "official_flag");
           inInfo.SetColVal(1, 1, "company_code", efComboBox1.Text);
           inInfo.SetColVal(1, 1, "account_perd", efComboBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account_code", efComboBox3.Text);
           inInfo.SetColVal(1, 1, "bank_name", efTextBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account", efTextBox3.Text );
           inInfo.SetColVal(1, 1, "official_flag", v_official_flag);
           if(!efComboBox1.Text.Equals("SS")) // 不为特钢
	   {
	      EIInfo outInfo = EITuxedo.CallService("acaap51_kou_w", inInfo);
              outInfo.GetBlockVal(efGrid1);
              info_flag = outInfo.sys_info.flag;
	      if(info_flag == 0) this.EFMsgInfo = "凭证抛帐成功!";
	      else 
	      {
                 this.EFMsgInfo = outInfo.sys_info.msg;
                 e.buttonStatusHold = true;
                 return;
              }
            }
            else
            {
              if(efComboBox1.Text.Equals("SS"))
              {
	        System.Windows.Forms.MessageBox.Show("该按钮只允许除特钢外单位抛委外人员工资！");
              }
            }
      
  	    e.buttonStatusHold = false;
	    efGrid1.AllowEditing = false;
	    efGrid1.EFAllowMenuNew = false;
	}

	/// <summary>
	/// Preview through acaap51_salwx, run only when the ledger text is exactly WS. Any other
	/// ledger, SS included, gets the message box and no call. WS also passes the not-SS test of F5
	/// and F6, so those keys run their services for it too.
	/// </summary>
	private void FormACAAP51_EF_PRE_DO_F9(object sender, EF_Args e)
	{
           this.EFMsgInfo = "";
	   v_official_flag = "N";
	   EIInfo inInfo = new EIInfo();
           inInfo.SetColName(1, 1, "company_code");
           inInfo.SetColName(1, 2, "account_perd");
           inInfo.SetColName(1, 3, "bank_account_code");
           inInfo.SetColName(1, 4, "bank_name");
           inInfo.SetColName(1, 5, "bank_account");
           inInfo.SetColName(1, 6, "official_flag");
           inInfo.SetColVal(1, 1, "company_code", efComboBox1.Text);
           inInfo.SetColVal(1, 1, "account_perd", efComboBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account_code", efComboBox3.Text);
           inInfo.SetColVal(1, 1, "bank_name", efTextBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account", efTextBox3.Text );
           inInfo.SetColVal(1, 1, "official_flag", v_official_flag);
           if(efComboBox1.Text.Equals("WS"))
	   {
	      EIInfo outInfo = EITuxedo.CallService("acaap51_salwx", inInfo);
              outInfo.GetBlockVal(efGrid1);
              info_flag = outInfo.sys_info.flag;
	      if(info_flag == -99) this.EFMsgInfo = "凭证预览成功!";
	      else 
	      {
                 this.EFMsgInfo = outInfo.sys_info.msg;
                 e.buttonStatusHold = true;
                 return;
              }
            }
            else
            {
              if(!efComboBox1.Text.Equals("WS"))
              {
	        System.Windows.Forms.MessageBox.Show("该按钮只针对杨市无锡员工！");
              }
            }
      
  	    e.buttonStatusHold = false;
	    efGrid1.AllowEditing = false;
	    efGrid1.EFAllowMenuNew = false;
	}

	/// <summary>
	/// Posting through acaap51_salwx for ledger WS only. Flag 0 is success, so a -99 reply, which
	/// means success in the preview, is reported as a failure here.
	/// </summary>
	private void FormACAAP51_EF_DO_F9(object sender, EF_Args e)
	{
           this.EFMsgInfo = "";
	   v_official_flag = "Y";
	   EIInfo inInfo = new EIInfo();
           inInfo.SetColName(1, 1, "company_code");
           inInfo.SetColName(1, 2, "account_perd");
           inInfo.SetColName(1, 3, "bank_account_code");
           inInfo.SetColName(1, 4, "bank_name");
           inInfo.SetColName(1, 5, "bank_account");
           inInfo.SetColName(1, 6, "official_flag");
           inInfo.SetColVal(1, 1, "company_code", efComboBox1.Text);
           inInfo.SetColVal(1, 1, "account_perd", efComboBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account_code", efComboBox3.Text);
           inInfo.SetColVal(1, 1, "bank_name", efTextBox4.Text);
           inInfo.SetColVal(1, 1, "bank_account", efTextBox3.Text );
           inInfo.SetColVal(1, 1, "official_flag", v_official_flag);
	   if(efComboBox1.Text.Equals("WS"))
	   {
	     EIInfo outInfo = EITuxedo.CallService("acaap51_salwx", inInfo);
             outInfo.GetBlockVal(efGrid1);
             info_flag = outInfo.sys_info.flag;
	     if(info_flag == 0) this.EFMsgInfo = "凭证抛帐成功!";
	     else 
	     {
               this.EFMsgInfo = outInfo.sys_info.msg;
               e.buttonStatusHold = true;
               return;
             }
	   }
	   else
	   {
              if(!efComboBox1.Text.Equals("WS"))
              {
	        System.Windows.Forms.MessageBox.Show("该按钮只针对杨市无锡员工！");
              }
	   }

  	    e.buttonStatusHold = false;
	    efGrid1.AllowEditing = false;
	    efGrid1.EFAllowMenuNew = false;

	}
    }
}
