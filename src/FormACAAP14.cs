/*
 * Lists the accounting periods of one account set for a fiscal year and reopens a chosen closed
 * period. The account-set lookup query built in the constructor goes to the Class1_sm helpers on
 * load and whenever the combo box drops down. F2 runs QueryForm, which calls the acaap14_query
 * service and fills the grid. The F4 pre-step makes the grid editable, and BeforeEdit then allows
 * edits only in the check_option column. The F4 handler checks the selection and sends the company
 * code, three rerun flags and the grid block to acaap14_c_prc; cancelling F4 runs the query again.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using EF;
using EI;
namespace AC
{
    public class FormACAAP14 : EFForm  
    {
        #region Code
        private System.ComponentModel.IContainer components = null;
        private EFGroupBox efGroupBox1;
        private EFLabel efLabel1;
        private EFLabel efLabel2;
        private EFTextBox efTextBox1;
        private EFTextBox efTextBox2;
        private EFLabel efLabel3;
        private EFComboBox efComboBox1;
        private EFGroupBox efGroupBox2;
        private EFGrid efGrid1;
        private EFCheckBox efCheckBox1;
        private EFCheckBox efCheckBox2;
        private EFCheckBox efCheckBox3;
        private EFLabel efLabel4;
        public string 帐套;
        public string year;
        public string month;
        /// <summary>
        /// Result text from QueryForm, shown by the F2 and cancel handlers through EFMsgInfo.
        /// </summary>
        private string is_msg = "";
        public FormACAAP14()
        {
            InitializeComponent();
            EI.EIInfo t_ei = new EIInfo();
            // SQL text that lists only the company codes linked to the current user id in tacaamk,
            // sorted by code; Class1_sm uses it to fill the combo box.
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + t_ei.sys_info.userid + "') order by company_code";
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP14));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efTextBox2 = new EF.EFTextBox();
            this.efLabel2 = new EF.EFLabel();
            this.efTextBox1 = new EF.EFTextBox();
            this.efLabel1 = new EF.EFLabel();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efCheckBox1 = new EF.EFCheckBox();
            this.efCheckBox2 = new EF.EFCheckBox();
            this.efCheckBox3 = new EF.EFCheckBox();
            this.efLabel4 = new EF.EFLabel();
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            this.efGrid1.BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efComboBox1);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efTextBox2);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efTextBox1);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Location = new System.Drawing.Point(12, 51);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(992, 67);
            this.efGroupBox1.TabIndex = 3;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efComboBox1
            // 
            this.efComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = true;            
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new System.Drawing.Point(62, 30);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(60, 20);
            this.efComboBox1.TabIndex = 7;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(438, 33);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(53, 12);
            this.efLabel3.TabIndex = 4;
            this.efLabel3.Text = "会计年度";
            // 
            // efTextBox2
            // 
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Location = new System.Drawing.Point(497, 29);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(100, 21);
            this.efTextBox2.TabIndex = 3;
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(139, 33);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(53, 12);
            this.efLabel2.TabIndex = 2;
            this.efLabel2.Text = "中文名称";
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(204, 29);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(182, 21);
            this.efTextBox1.TabIndex = 1;
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(21, 33);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(35, 12);
            this.efLabel1.TabIndex = 0;
            this.efLabel1.Text = "帐套:";
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.Location = new System.Drawing.Point(12, 143);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(992, 374);
            this.efGroupBox2.TabIndex = 4;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "数据查询区";           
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
            this.efGrid1.EFCols = 4;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 3;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(23, 31);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(939, 319);
            this.efGrid1.TabIndex = 0;
            this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
            this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
            // 
            // efCheckBox1
            // 
            this.efCheckBox1.AutoSize = true;
            this.efCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.efCheckBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.efCheckBox1.Location = new System.Drawing.Point(35, 567);
            this.efCheckBox1.Name = "efCheckBox1";
            this.efCheckBox1.Size = new System.Drawing.Size(194, 18);
            this.efCheckBox1.TabIndex = 6;
            this.efCheckBox1.Text = "是否打开重新汇兑损益结转";
            this.efCheckBox1.UseVisualStyleBackColor = true;
            // 
            // efCheckBox2
            // 
            this.efCheckBox2.AutoSize = true;
            this.efCheckBox2.BackColor = System.Drawing.Color.Transparent;
            this.efCheckBox2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.efCheckBox2.Location = new System.Drawing.Point(246, 567);
            this.efCheckBox2.Name = "efCheckBox2";
            this.efCheckBox2.Size = new System.Drawing.Size(166, 18);
            this.efCheckBox2.TabIndex = 7;
            this.efCheckBox2.Text = "是否重新打开费用结转";
            this.efCheckBox2.UseVisualStyleBackColor = true;
            // 
            // efCheckBox3
            // 
            this.efCheckBox3.AutoSize = true;
            this.efCheckBox3.BackColor = System.Drawing.Color.Transparent;
            this.efCheckBox3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.efCheckBox3.Location = new System.Drawing.Point(443, 567);
            this.efCheckBox3.Name = "efCheckBox3";
            this.efCheckBox3.Size = new System.Drawing.Size(166, 18);
            this.efCheckBox3.TabIndex = 8;
            this.efCheckBox3.Text = "是否重新打开利润结转";
            this.efCheckBox3.UseVisualStyleBackColor = true;
            // 
            // efLabel4
            // 
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.efLabel4.Location = new System.Drawing.Point(32, 537);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(413, 14);
            this.efLabel4.TabIndex = 9;
            this.efLabel4.Text = "请选择需要重新完成的期末结转作业：（打勾表示需要重新结转）";
            // 
            // FormACAAP14
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efLabel4);
            this.Controls.Add(this.efCheckBox3);
            this.Controls.Add(this.efCheckBox2);
            this.Controls.Add(this.efCheckBox1);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAP14";
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP14_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACAAP13_Load);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP14_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP14_EF_CANCEL_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP13_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efCheckBox1, 0);
            this.Controls.SetChildIndex(this.efCheckBox2, 0);
            this.Controls.SetChildIndex(this.efCheckBox3, 0);
            this.Controls.SetChildIndex(this.efLabel4, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            this.efGroupBox2.ResumeLayout(false);
            this.efGrid1.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
      #endregion

        /// <summary>
        /// Bound to this form's Load event in InitializeComponent.
        /// </summary>
        private void FormACAAP13_Load(object sender, EventArgs e)
        {
            Class1_sm.初始默认值(帐套, efComboBox1, efTextBox1, sender);  
            //数据设置为只读
            efGrid1.AllowEditing=false;
            // Runs after the grid columns exist, because it looks up the account_perd_status
            // column by name.
            init_efgrid_list();
        }
        private void FormACAAP13_EF_DO_F2(object sender, EF.EF_Args e)
        {
            QueryForm();
            EFMsgInfo=is_msg;
        }

        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            Class1_sm.下拉列表(帐套,efComboBox1,efTextBox1,sender);
        }       

        #region "QueryForm"
        private int QueryForm()
        {
            EIInfo ei_in = new EIInfo();
            EIInfo ei_out;
            EIInfo.eiinfo_sys t_es = new EIInfo.eiinfo_sys();
            ei_in.SetColName(1, 1, "company_code");
            ei_in.SetColVal(1, 1, "company_code", efComboBox1.Text);
            ei_in.SetColName(1, 2, "account_year");
            ei_in.SetColVal(1, 1, "account_year", efTextBox2.Text);
            // The service receives the selected company code and the year typed in efTextBox2.
            ei_out = EITuxedo.CallService("acaap14_query", ei_in);
            //将EI中数据绑定到Grid中
            ei_out.GetBlockVal(efGrid1);
            if (ei_out.sys_info.sqlcode != 0)
            {
                is_msg = ei_out.sys_info.msg;
                is_msg = "查询失败!" + ei_out.sys_info.msg;
                return -1;
            }
            // An empty result also returns -1, the same as a failure. The callers here ignore the
            // return value and show only is_msg. For example, 12 rows give "查询成功,总行数为12！".
            if (ei_out.blk_info[0].Row == 0)
            {
                is_msg = "查询成功,没有查询到记录！";
                return -1;
            }
            else
            {
                is_msg = "查询成功,总行数为" + ei_out.blk_info[0].Row + "！";
                return 0;
            }
        }
        #endregion
        #region "save_prc"
        private void FormACAAP14_EF_DO_F4(object sender, EF.EF_Args e)
        {
            EIInfo ei_in = new EIInfo();
            EIInfo ei_out;
            EIInfo.eiinfo_sys t_es = new EIInfo.eiinfo_sys();
            // Two or more ticks stop the action. With no tick, the code uses the cursor row.
            if(efGrid1.EFChoiceCount>1)
            {
                MessageBox.Show("只能选择一条记录，请修正!");
                return;
            }
            // "O" is the open status (see init_efgrid_list), so only a closed period may be
            // reopened. The row read is the ticked row, else the cursor row.
            int t_row = efGrid1.RowSel;
            // The scan starts at row 1, so row 0 is never read. If several rows were ticked, the
            // last one wins.
            for (int i = 1; i < efGrid1.Rows.Count; i++)
            {
                if (Convert.ToString(efGrid1[i, "check_option"]) == true.ToString())
                    t_row = i;
            }
            if (Convert.ToString(efGrid1.GetData(t_row, "account_perd_status")).Equals("O"))
            {
                MessageBox.Show("请不必再次打开会计期，请修正！");
                return;
            }
            ei_in.SetColName(1, 5, "company_code_1");
            ei_in.SetColVal(1, 1, "company_code_1", efComboBox1.Text);

            // Each flag is "1" when its check box is ticked and "0" otherwise. The three flags
            // fill columns 6 to 8, after the company code in column 5.
            ei_in.SetColName(1, 6, "huidui_jz_flag");
            if (efCheckBox1.Checked)
                ei_in.SetColVal(1, 1, "huidui_jz_flag", "1");
            else
                ei_in.SetColVal(1, 1, "huidui_jz_flag", "0");

            ei_in.SetColName(1, 7, "feiyong_jz_flag");
            if (efCheckBox2.Checked)
                ei_in.SetColVal(1, 1, "feiyong_jz_flag", "1");
            else
                ei_in.SetColVal(1, 1, "feiyong_jz_flag", "0");

            ei_in.SetColName(1, 8, "lirun_jz_flag");
            if (efCheckBox3.Checked)
                ei_in.SetColVal(1, 1, "lirun_jz_flag", "1");
            else
                ei_in.SetColVal(1, 1, "lirun_jz_flag", "0");

            // The whole grid block is sent, not only the chosen row.
            ei_in.SetBlockVal(efGrid1);
            ei_out = EITuxedo.CallService("acaap14_c_prc", ei_in);
            if (ei_out.sys_info.sqlcode != 0)
            {
                EFMsgInfo = "反开帐失败!" + ei_out.sys_info.msg;
                return;
            }
            // A nonzero sqlcode and a flag of -1 both count as failure and give the same message.
            if (ei_out.sys_info.flag == -1)
            {
                EFMsgInfo = "反开帐失败!" + ei_out.sys_info.msg;
                return;
            }
            EFMsgInfo = "反开帐成功！";
           
        }
        #endregion

        private void FormACAAP14_EF_CANCEL_DO_F4(object sender, EF_Args e)
        {
            // Commits any open cell edit before the grid is reloaded.
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);
            QueryForm();
            EFMsgInfo = "重新" + is_msg;
            // Clears the hold flag on ef_args after the cancel.
            ef_args.buttonStatusHold = false;
        }

        private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // The query status blocks every edit. The do status allows edits only in the
            // check_option column.
            switch (ef_args.buttonNow)
            {
                case Button_Status.BUTTON_STATUS_QUERY:
                    e.Cancel = true;
                    break;
                case Button_Status.BUTTON_STATUS_DO:
                    if (efGrid1.Cols[e.Col].Name == "check_option")
                        e.Cancel = false;
                    else
                        e.Cancel = true;
                    break;
                default:
                    // A value outside 0 to 11, for example 12, is reset to the query status, and
                    // the edit is still blocked.
                    if (ef_args.buttonNow < 0 || ef_args.buttonNow > 11)
                        ef_args.buttonNow = Button_Status.BUTTON_STATUS_QUERY;
                    e.Cancel = true;
                    break;
            }            
            
        }

        private void FormACAAP14_EF_PRE_DO_F4(object sender, EF_Args e)
        {
            // Load made the grid read-only, so F4 has to allow editing before a row can be ticked.
            efGrid1.AllowEditing = true;
        }

        /// <summary>
        /// The grid shows the stored status code C as 关闭 and O as 开启; the cell values stay C and O.
        /// </summary>
        private void init_efgrid_list()
        {
            Hashtable t_ht_temp = new Hashtable();
            t_ht_temp.Add("C", "关闭");
            t_ht_temp.Add("O", "开启");
            efGrid1.Cols["account_perd_status"].DataMap = t_ht_temp;
        }

        private void efGrid1_Click(object sender, EventArgs e)
        {
            // Clears the tick on every row except the current row, so at most one row stays
            // ticked. Values are compared with the text "True".
            for (int i = 1; i < efGrid1.Rows.Count; i++)
            {
                string t_check = Convert.ToString(efGrid1[i, "check_option"]);
                bool t_check_option = true;
                if (t_check == t_check_option.ToString())
                { 
                    if(i!=efGrid1.Row)
                        efGrid1[i, "check_option"]=false;
                }
            }
        }


    }
}
