/*
 * Looks up the detail rows of one voucher. On load, the form builds a company query tied to the
 * current user id and keeps it in 帐套 for the company drop-down. The period list is queried for
 * whatever company code is shown. F2 sends a joined voucher query to the acapdynsql1 service and
 * loads the result into a read-only grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using EI;
using EF;
using C1.Win.C1FlexGrid;
namespace AC
{
    public class FormACAAP63 : EF.EFForm
    {
        private IContainer components = null;
        /// <summary>
        /// Holds the company lookup query. It stays empty until FormACAAP63_Load fills it, and the
        /// company drop-down handler passes it on as it stands.
        /// </summary>
        private string 帐套 = "";
        
        private EF.EFGrid efGrid1;
        private EF.EFGroupBox efGroupBox1;
        private EF.EFComboBox efACCOUNT_PERD_Q;
        private EF.EFTextBox efCOMPANY_CODE_CNAME;
        private EF.EFLabel efLabel1;
        private EF.EFComboBox efCOMPANY_CODE_Q;
        private EF.EFLabel efLabel2;
        private EF.EFTextBox efACCOUNT_PERD_STATUS;
        private EF.EFLabel efLabel11;
        private EF.EFTextBox efTextBox1;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP63));
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efLabel11 = new EF.EFLabel();
            this.efTextBox1 = new EF.EFTextBox();
            this.efACCOUNT_PERD_Q = new EF.EFComboBox(this.components);
            this.efCOMPANY_CODE_CNAME = new EF.EFTextBox();
            this.efLabel1 = new EF.EFLabel();
            this.efCOMPANY_CODE_Q = new EF.EFComboBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.efACCOUNT_PERD_STATUS = new EF.EFTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.efGroupBox1.SuspendLayout();
            this.SuspendLayout();

            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 32;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 31;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(35, 154);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(962, 430);
            this.efGrid1.TabIndex = 10;

            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efLabel11);
            this.efGroupBox1.Controls.Add(this.efTextBox1);
            this.efGroupBox1.Controls.Add(this.efACCOUNT_PERD_Q);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CODE_CNAME);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CODE_Q);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efACCOUNT_PERD_STATUS);
            this.efGroupBox1.Location = new System.Drawing.Point(35, 66);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(962, 63);
            this.efGroupBox1.TabIndex = 9;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";

            this.efLabel11.AutoSize = true;
            this.efLabel11.BackColor = System.Drawing.Color.Transparent;
            this.efLabel11.Location = new System.Drawing.Point(605, 29);
            this.efLabel11.Name = "efLabel11";
            this.efLabel11.Size = new System.Drawing.Size(41, 12);
            this.efLabel11.TabIndex = 52;
            this.efLabel11.Text = "凭证号";  

            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Location = new System.Drawing.Point(652, 25);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(100, 21);
            this.efTextBox1.TabIndex = 51;

            this.efACCOUNT_PERD_Q.EFCname = "";
            this.efACCOUNT_PERD_Q.EFDropDown = true;
            this.efACCOUNT_PERD_Q.FormattingEnabled = true;
            this.efACCOUNT_PERD_Q.Location = new System.Drawing.Point(436, 25);
            this.efACCOUNT_PERD_Q.MaxLength = 7;
            this.efACCOUNT_PERD_Q.Name = "efACCOUNT_PERD_Q";
            this.efACCOUNT_PERD_Q.Size = new System.Drawing.Size(83, 20);
            this.efACCOUNT_PERD_Q.TabIndex = 8;
            this.efACCOUNT_PERD_Q.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efACCOUNT_PERD_Q_EFDropDownEvent);

            this.efCOMPANY_CODE_CNAME.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.efCOMPANY_CODE_CNAME.EFEname = null;
            this.efCOMPANY_CODE_CNAME.EFLeaveExpression = ".*";
            this.efCOMPANY_CODE_CNAME.EFLen = 32767;
            this.efCOMPANY_CODE_CNAME.Location = new System.Drawing.Point(119, 25);
            this.efCOMPANY_CODE_CNAME.Name = "efCOMPANY_CODE_CNAME";
            this.efCOMPANY_CODE_CNAME.ReadOnly = true;
            this.efCOMPANY_CODE_CNAME.Size = new System.Drawing.Size(235, 21);
            this.efCOMPANY_CODE_CNAME.TabIndex = 7;
            
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(22, 29);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(35, 12);
            this.efLabel1.TabIndex = 4;
            this.efLabel1.Text = "帐套:";

            this.efCOMPANY_CODE_Q.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efCOMPANY_CODE_Q.EFCname = "";
            this.efCOMPANY_CODE_Q.EFDropDown = true;
            this.efCOMPANY_CODE_Q.FormattingEnabled = true;
            this.efCOMPANY_CODE_Q.Location = new System.Drawing.Point(57, 25);
            this.efCOMPANY_CODE_Q.MaxLength = 7;
            this.efCOMPANY_CODE_Q.Name = "efCOMPANY_CODE_Q";
            this.efCOMPANY_CODE_Q.Size = new System.Drawing.Size(56, 20);
            this.efCOMPANY_CODE_Q.TabIndex = 3;
            this.efCOMPANY_CODE_Q.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efCOMPANY_CODE_Q_EFDropDownEvent);

            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(375, 29);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(47, 12);
            this.efLabel2.TabIndex = 2;
            this.efLabel2.Text = "会计期:";

            this.efACCOUNT_PERD_STATUS.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.efACCOUNT_PERD_STATUS.EFEname = null;
            this.efACCOUNT_PERD_STATUS.EFLeaveExpression = ".*";
            this.efACCOUNT_PERD_STATUS.EFLen = 32767;
            this.efACCOUNT_PERD_STATUS.Location = new System.Drawing.Point(525, 25);
            this.efACCOUNT_PERD_STATUS.Name = "efACCOUNT_PERD_STATUS";
            this.efACCOUNT_PERD_STATUS.ReadOnly = true;
            this.efACCOUNT_PERD_STATUS.Size = new System.Drawing.Size(32, 21);
            this.efACCOUNT_PERD_STATUS.TabIndex = 9;
            this.efACCOUNT_PERD_STATUS.Visible = false;

            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efGrid1);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAP63";
            this.Load += new System.EventHandler(this.FormACAAP63_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAP63_EF_DO_F2);

            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGrid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        public FormACAAP63()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        private void efCOMPANY_CODE_Q_EFDropDownEvent(object sender, EventArgs e)
        {
            Class1_sm.下拉列表(帐套, this.efCOMPANY_CODE_Q, this.efCOMPANY_CODE_CNAME, sender);
        }
        private void efACCOUNT_PERD_Q_EFDropDownEvent(object sender, EventArgs e)
        {
            // Periods come from tacaam8 for the company code shown when the list opens, so a
            // company should be picked first.
            string strsql = "select distinct ACCOUNT_PERD as 会计期别 from  tacaam8 where COMPANY_CODE  = '" + SqlText(this.efCOMPANY_CODE_Q.Text.Trim()) + "'   order by ACCOUNT_PERD";
            Class1_sm.下拉列表(strsql, this.efACCOUNT_PERD_Q, this.efACCOUNT_PERD_STATUS);
        }
        private void FormACAAP63_Load(object sender, EventArgs e)
        {
            // Cuts the grid to a single row so no data shows before the first query.
            this.efGrid1.Rows.Count = 1;
            this.efGrid1.AllowEditing = false;
            EIInfo p_EI = new EIInfo();
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + SqlText(p_EI.sys_info.userid) + "') order by company_code";
            Class1_sm.初始默认值(帐套, this.efCOMPANY_CODE_Q, this.efCOMPANY_CODE_CNAME, sender);
           
        }
        private void FormACAAP63_EF_DO_F2(object sender, EF_Args e)
        {
            #region 带出明细描述信息
          
            // Joins voucher table t to detail table b on voucher number, company and period. It
            // filters t by the typed voucher_no_r and b by company and period.
            string pre_sql = "select b.* from tacaa07 t,tacaa08 b where t.voucher_no=b.voucher_no and t.company_code = b.company_code and t.account_perd = b.account_perd and t.voucher_no_r = '" + SqlText(this.efTextBox1.Text.Trim()) + "' and b.company_code = '" + SqlText(this.efCOMPANY_CODE_Q.Text.Trim()) + "'and b.account_perd = '" + SqlText(this.efACCOUNT_PERD_Q.Text.Trim()) +"' ";
            EIInfo p_in = new EIInfo();
            p_in.SetColName(1, "sql");
            p_in.SetColVal(1, "sql", pre_sql);
            EIInfo indata = EITuxedo.CallService("acapdynsql1", p_in);
            // A positive row count loads block 0 into the grid, and zero resets the grid to one
            // row. Only a negative count reaches the flag check, which shows the service message
            // when flag is below zero.
            if (indata.blk_info[0].row > 0)
            {
                indata.GetBlockVal(this.efGrid1);
                this.EFMsgInfo = "查询到" + indata.blk_info[0].row + "行";
            }
            else
                if (indata.blk_info[0].row == 0)
                {
                    this.efGrid1.Rows.Count = 1;
                    this.EFMsgInfo = "没有记录";
                }
                else
                    if (indata.sys_info.flag < 0)
                        this.EFMsgInfo = "查询失败-" + indata.sys_info.msg;
            #endregion 
        }

    }
}
