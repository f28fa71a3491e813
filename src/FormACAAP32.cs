/*
 * Lets a user close an accounting period for one account set and review the close history. On
 * load, the history grid is made read-only and its status column is given code-to-text labels. The
 * company box is then filled from a query limited to the current user's account sets. F2 and F3
 * both send the company and period to a backend service through an EIInfo. F3 runs acaap32_prc,
 * and after a successful close it calls p_query_data, the same acaap32_inq query that F2 uses, to
 * refresh the grid. The period list is built from the company box's current text, so a company
 * should be chosen first.
 */
using EF;
using EI;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace AC
{
    /// <summary>
    /// 会计月关闭
    /// </summary>
    public class FormACAAP32 : EFForm
    {
        private EF.EFGrid efGrid1;
        private EF.EFGroupBox efGroupBox1;
        private EF.EFGroupBox efGroupBox2;
        private EF.EFLabel efLabel2;
        private EF.EFComboBox efCB_COMPANY_CODE;
        private EF.EFTextBox efCB_COMPANY_CNAME;
        private EF.EFLabel 会计期;
        /// <summary>
        /// Period picker; its drop-down fills both this box and efTextBox1, which shows the chosen
        /// period's status.
        /// </summary>
        private EF.EFComboBox efLT_ACCOUNT_PERIOD_CLOSE;
        /// <summary>
        /// Holds the status code of the selected period; efTextBox1_TextChanged rewrites the code
        /// as Chinese text.
        /// </summary>
        private EF.EFTextBox efTextBox1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// 后台服务返回的信息
        /// </summary>
        string ii_service_msg = "";
        /// <summary>
        /// 会计月关闭
        /// </summary>
        public FormACAAP32()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP32));
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efLT_ACCOUNT_PERIOD_CLOSE = new EF.EFComboBox(this.components);
            this.efCB_COMPANY_CNAME = new EF.EFTextBox();
            this.efCB_COMPANY_CODE = new EF.EFComboBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.efTextBox1 = new EF.EFTextBox();
            this.会计期 = new EF.EFLabel();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            this.SuspendLayout();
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
            this.efGrid1.EFCols = 6;
            this.efGrid1.EFRows = 1;
            this.efGrid1.EFUserCols = 5;
            this.efGrid1.EFUserRows = 0;
            this.efGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.efGrid1.Location = new System.Drawing.Point(15, 38);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 1;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(560, 396);
            this.efGrid1.TabIndex = 5;
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efGrid1);
            this.efGroupBox1.Location = new System.Drawing.Point(401, 90);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(587, 458);
            this.efGroupBox1.TabIndex = 6;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "关帐历史记录区";
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efTextBox1);
            this.efGroupBox2.Controls.Add(this.会计期);
            this.efGroupBox2.Controls.Add(this.efLT_ACCOUNT_PERIOD_CLOSE);
            this.efGroupBox2.Controls.Add(this.efCB_COMPANY_CNAME);
            this.efGroupBox2.Controls.Add(this.efCB_COMPANY_CODE);
            this.efGroupBox2.Controls.Add(this.efLabel2);
            this.efGroupBox2.Location = new System.Drawing.Point(40, 92);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(341, 458);
            this.efGroupBox2.TabIndex = 3;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "关帐条件";
            // 
            // efLT_ACCOUNT_PERIOD_CLOSE
            // 
            this.efLT_ACCOUNT_PERIOD_CLOSE.EFCname = "";
            this.efLT_ACCOUNT_PERIOD_CLOSE.EFDropDown = true;
            this.efLT_ACCOUNT_PERIOD_CLOSE.FormattingEnabled = true;
            this.efLT_ACCOUNT_PERIOD_CLOSE.Location = new System.Drawing.Point(97, 166);
            this.efLT_ACCOUNT_PERIOD_CLOSE.Name = "efLT_ACCOUNT_PERIOD_CLOSE";
            this.efLT_ACCOUNT_PERIOD_CLOSE.Size = new System.Drawing.Size(115, 20);
            this.efLT_ACCOUNT_PERIOD_CLOSE.TabIndex = 12;
            this.efLT_ACCOUNT_PERIOD_CLOSE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efLT_ACCOUNT_PERIOD_CLOSE_EFDropDownEvent);
            // 
            // efCB_COMPANY_CNAME
            // 
            this.efCB_COMPANY_CNAME.EFEname = null;
            this.efCB_COMPANY_CNAME.EFLeaveExpression = ".*";
            this.efCB_COMPANY_CNAME.EFLen = 32767;
            this.efCB_COMPANY_CNAME.Enabled = false;
            this.efCB_COMPANY_CNAME.Location = new System.Drawing.Point(97, 126);
            this.efCB_COMPANY_CNAME.Name = "efCB_COMPANY_CNAME";
            this.efCB_COMPANY_CNAME.Size = new System.Drawing.Size(217, 21);
            this.efCB_COMPANY_CNAME.TabIndex = 11;
            // 
            // efCB_COMPANY_CODE
            // 
            this.efCB_COMPANY_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCB_COMPANY_CODE.EFCname = "";
            this.efCB_COMPANY_CODE.EFDropDown = true;
            this.efCB_COMPANY_CODE.Location = new System.Drawing.Point(97, 91);
            this.efCB_COMPANY_CODE.Name = "efCB_COMPANY_CODE";
            this.efCB_COMPANY_CODE.Size = new System.Drawing.Size(57, 20);
            this.efCB_COMPANY_CODE.TabIndex = 0;
            this.efCB_COMPANY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCB_COMPANY_CODE_EFDropDownEvent);
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(35, 95);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(56, 23);
            this.efLabel2.TabIndex = 10;
            this.efLabel2.Text = "帐  套";
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(218, 166);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(35, 21);
            this.efTextBox1.TabIndex = 14;
            this.efTextBox1.TextChanged += new System.EventHandler(this.efTextBox1_TextChanged);
            // 
            // 会计期
            // 
            this.会计期.BackColor = System.Drawing.Color.Transparent;
            this.会计期.Location = new System.Drawing.Point(35, 169);
            this.会计期.Name = "会计期";
            this.会计期.Size = new System.Drawing.Size(56, 23);
            this.会计期.TabIndex = 13;
            this.会计期.Text = "会计期";
            // 
            // FormACAAP32
            // 
            this.ClientSize = new System.Drawing.Size(1016, 715);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efGroupBox2);
            this.Name = "FormACAAP32";
            this.Text = "ACAAP32(会计期关帐)";
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP32_EF_DO_F3);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP32_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP32_EF_CANCEL_DO_F3);
            this.Load += new EventHandler(this.FormACAAP32_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP32_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox2.ResumeLayout(false);
            this.efGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormACAAP32_Load(object sender, System.EventArgs e)
        {
            //设置列表区不可编辑
            this.efGrid1.AllowEditing = false;
            //设置列表选框值
            System.Collections.Hashtable CycPrdStat = new System.Collections.Hashtable();
            // Grid cells hold the raw code C or O, and this map shows them as 关 or 开 in the
            // account_perd_status column.
            CycPrdStat.Add("C", "关");
            CycPrdStat.Add("O", "开");
            this.efGrid1.Cols[this.efGrid1.Cols["account_perd_status"].Index].DataMap = CycPrdStat;

            EIInfo sys = new EIInfo();
            #region 系统初始设置
            // 用户ID取值
            string s_user_id = sys.sys_info.userid;
            // The user id is embedded in the SQL text with each single quote doubled, and a null
            // id becomes an empty string. The subquery limits the list to account sets linked to
            // this user in tacaamk.
            string sql = "select company_code as 帐套 ,company_cname as 帐套名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + (s_user_id ?? "").Replace("'", "''") + "') order by company_code";
            Class1_sm.初始默认值(sql, efCB_COMPANY_CODE, efCB_COMPANY_CNAME, sender);
            #endregion
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormACAAP32_EF_DO_F2(object sender, EF_Args e)
        {
            //调用后台服务进行数据查询
            int ii_ret = p_query_data();
            //判断数据查询是否成功
            if (ii_ret != 0)
            {
                // On failure, p_query_data has already stored the service message, so it is
                // repeated here.
                base.EFMsgInfo = this.ii_service_msg;
            }
            else
            {
                // The grid's first row is the header, so EFRows of 1 means no data; with EFRows of
                // 4 the message reports 3 records.
                if (this.efGrid1.EFRows == 1)
                    base.EFMsgInfo = "未查询到记录！";
                else
                    base.EFMsgInfo = "共查询到" + (this.efGrid1.EFRows - 1) + "条记录！";
            }
        }
        /// <summary>
        /// F3执行之前触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormACAAP32_EF_PRE_DO_F3(object sender, EF_Args e)
        {

        }
        /// <summary>
        /// F3执行取消后触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormACAAP32_EF_CANCEL_DO_F3(object sender, EF_Args e)
        {

        }
        /// <summary>
        /// 服务器调用，查询关帐历史记录
        /// </summary>
        /// <returns></returns>
        private int p_query_data()
        {
            // The old message is cleared so that a later failure never shows text left from an
            // earlier call.
            ii_service_msg = "";
            this.EFMsgInfo = "";
            string strparem = this.efCB_COMPANY_CODE.Text;
            EIInfo eii = new EIInfo();
            // Column 1 is company_code and column 2 is account_perd; both values go into row 1 of
            // the request.
            eii.SetColName(1, "company_code");
            eii.SetColVal(1, "company_code", strparem);

            eii.SetColName(2, "account_perd");
            eii.SetColVal(1, "account_perd", efLT_ACCOUNT_PERIOD_CLOSE.Text.Trim());

            EIInfo eio = EITuxedo.CallService("acaap32_inq", eii);
            // A nonzero flag means the service failed, and the grid is left unchanged.
            if (eio.sys_info.flag != 0)
            {
                this.EFMsgInfo = ii_service_msg = "查询失败!" + eio.sys_info.msg;
                return -1;
            }
            if (eio.sys_info.flag == 0)
            {
                this.EFMsgInfo = "查询成功!";
            }
            // Copies the returned block of rows into efGrid1, replacing the history shown.
            eio.GetBlockVal(this.efGrid1);

            return 0;
        }
        /// <summary>
        /// 关帐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormACAAP32_EF_DO_F3(object sender, EF_Args e)
        {
            // Both fields must be filled before the close service is called; otherwise only a
            // prompt is shown.
            if (efCB_COMPANY_CODE.Text.Trim() == "")
            {
                this.EFMsgInfo = "请选择帐套！";
            }
            else if (efLT_ACCOUNT_PERIOD_CLOSE.Text.Trim() == "")
            {
                this.EFMsgInfo = "请输入关帐的会计期！";
            }
            else
            {
                EIInfo eii = new EIInfo();
                eii.SetColName(1, "company_code");
                eii.SetColVal(1, "company_code", efCB_COMPANY_CODE.Text);
                eii.SetColName(2, "account_perd");
                eii.SetColVal(1, "account_perd", efLT_ACCOUNT_PERIOD_CLOSE.Text.Trim());

                // The same two-column request as the query, sent to the close service.
                EIInfo eio = EITuxedo.CallService("acaap32_prc", eii);
                if (eio.sys_info.flag != 0)
                {
                    this.EFMsgInfo = eio.sys_info.msg;
                }
                else
                {
                    this.EFMsgInfo = "关帐成功！";                   

                    // Refreshes the history so the newly closed period appears, and the message
                    // then reports both steps.
                    int status = this.p_query_data();
                    if (status != 0)
                    {
                        this.EFMsgInfo = "关帐成功，重新查询失败！";
                    }
                    else
                    {
                        this.EFMsgInfo = "关帐成功，重新查询成功！";
                        // Only a close followed by a successful refresh returns here. Every other
                        // path, including empty input, ends at the line below.
                        return;
                    }

                }
            }
            // Reached after a validation prompt, a failed close, or a failed refresh.
            ef_args.buttonStatusHold = true;
        }

        private void efCB_COMPANY_CODE_EFDropDownEvent(object sender, EventArgs e)
        {
            EIInfo sys = new EIInfo();
            #region 系统初始设置
            // 用户ID取值
            string s_user_id = sys.sys_info.userid;
            string sql = "select company_code as 帐套, company_cname as 帐套名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + (s_user_id ?? "").Replace("'", "''") + "') order by company_code";
            Class1_sm.下拉列表(sql, efCB_COMPANY_CODE, efCB_COMPANY_CNAME, sender);
            #endregion
        }

        private void efLT_ACCOUNT_PERIOD_CLOSE_EFDropDownEvent(object sender, EventArgs e)
        {
            // Uses the company text as typed, so with an empty company the query finds no periods.
            string s_controller_code = this.efCB_COMPANY_CODE.Text.Trim();
            string sql = "select ACCOUNT_PERD as 会计期,ACCOUNT_PERD_STATUS as 会计期状态 from  tacaam8 " +
                "where COMPANY_CODE = '" + s_controller_code.Replace("'", "''") + "' order by account_perd";

            Class1_sm.下拉列表(sql, efLT_ACCOUNT_PERIOD_CLOSE, efTextBox1);
        }

        /// <summary>
        /// Setting Text here fires this handler again, but the new value 开 or 闭 matches neither
        /// code, so it stops after one more pass. For example, O becomes 开, and that second pass
        /// changes nothing.
        /// </summary>
        private void efTextBox1_TextChanged(object sender, EventArgs e)
        {
            string status = this.efTextBox1.Text.ToString().Trim();
            if (status.Equals("O"))
                this.efTextBox1.Text = "开";
            else if (status.Equals("C"))
                this.efTextBox1.Text = "闭";
        }
    }
}
