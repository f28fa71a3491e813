/*
 * A query screen for account data. On load, the company combo and its name box are set up from a
 * company query limited to the current user. The period boxes are checked as focus leaves them,
 * and the title-code box is looked up when it loses focus. The F2 action checks that all four
 * criteria are filled, packs them with a posting flag into an EIInfo, calls the acaai03_inq
 * service and loads the returned block into the grid. The field 帐套 holds the company SQL, so it
 * must be built in the constructor before Load or the combo's drop-down use it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using EI;
using EF;

namespace AC
{
    public class FormACAAI03 : EFForm
    {
        private System.ComponentModel.IContainer components = null;

        public FormACAAI03()
        {
            // InitializeComponent must run first so the grid and the other controls exist before
            // anything below touches them.
            InitializeComponent();
            // Builds the company SQL here, ahead of the Load event that passes it on.
            Init_dysql_str();
            // The designer gives the grid two rows; this cuts it to one, and editing is turned off
            // so the grid only shows query output.
            efGrid1.Rows.Count = 1;
            efGrid1.AllowEditing = false;
        }

        //========================================================================
        protected override void Dispose(bool disposing)
        {
            // components holds the group boxes, combo and grid that were created with it, so
            // disposing it releases them; base.Dispose runs in either case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //========================================================================
        #region initialize EF.* components
        private EF.EFGroupBox efGroupBox1;
        private EF.EFCheckBox efPOSTING_FLAG;
        private EF.EFTextBox efACCOUNT_TITLE_CODE;
        private EF.EFLabel efLabel4;
        private EF.EFComboBox efCOMPANY_CODE;
        private EF.EFLabel efLabel3;
        private EF.EFLabel efLabel5;
        private EF.EFTextBox efTextBox1;
        private EF.EFLabel efLabel1;
        private EF.EFTextBox efACCOUNT_PERD_TO;
        private EF.EFLabel efLabel2;
        private EF.EFTextBox efACCOUNT_PERD_FROM;
        private EF.EFGroupBox efGroupBox2; private EF.EFGrid efGrid1;
        private EF.EFTextBox efTextBox2;
        private EF.EFLabel efLabel6;
        #endregion //end of initialize

        //========================================================================
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAI03));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.efPOSTING_FLAG = new EF.EFCheckBox();
            this.efACCOUNT_TITLE_CODE = new EF.EFTextBox();
            this.efLabel4 = new EF.EFLabel();
            this.efCOMPANY_CODE = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efLabel5 = new EF.EFLabel();
            this.efTextBox1 = new EF.EFTextBox();
            this.efLabel1 = new EF.EFLabel();
            this.efACCOUNT_PERD_TO = new EF.EFTextBox();
            this.efACCOUNT_PERD_FROM = new EF.EFTextBox();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efLabel6 = new EF.EFLabel();
            this.efTextBox2 = new EF.EFTextBox();
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.Controls.Add(this.efTextBox2);
            this.efGroupBox1.Controls.Add(this.efLabel6);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efPOSTING_FLAG);
            this.efGroupBox1.Controls.Add(this.efACCOUNT_TITLE_CODE);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efCOMPANY_CODE);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.efTextBox1);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efACCOUNT_PERD_TO);
            this.efGroupBox1.Controls.Add(this.efACCOUNT_PERD_FROM);
            this.efGroupBox1.Location = new System.Drawing.Point(12, 41);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Size = new System.Drawing.Size(949, 84);
            this.efGroupBox1.TabIndex = 4;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.Location = new System.Drawing.Point(557, 28);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(77, 12);
            this.efLabel2.TabIndex = 18;
            this.efLabel2.Text = "科目代码名称";
            // 
            // efPOSTING_FLAG
            // 
            this.efPOSTING_FLAG.Location = new System.Drawing.Point(792, 21);
            this.efPOSTING_FLAG.Name = "efPOSTING_FLAG";
            this.efPOSTING_FLAG.Size = new System.Drawing.Size(85, 24);
            this.efPOSTING_FLAG.TabIndex = 7;
            this.efPOSTING_FLAG.Text = "包括未记帐";
            // 
            // efACCOUNT_TITLE_CODE
            // 
            this.efACCOUNT_TITLE_CODE.EFEname = null;
            this.efACCOUNT_TITLE_CODE.EFLeaveExpression = ".*";
            this.efACCOUNT_TITLE_CODE.EFLen = 10;
            this.efACCOUNT_TITLE_CODE.Location = new System.Drawing.Point(451, 24);
            this.efACCOUNT_TITLE_CODE.MaxLength = 10;
            this.efACCOUNT_TITLE_CODE.Name = "efACCOUNT_TITLE_CODE";
            this.efACCOUNT_TITLE_CODE.Size = new System.Drawing.Size(88, 21);
            this.efACCOUNT_TITLE_CODE.TabIndex = 4;
            this.efACCOUNT_TITLE_CODE.Leave += new System.EventHandler(this.efACCOUNT_TITLE_CODE_Leave);
            // 
            // efLabel4
            // 
            this.efLabel4.Location = new System.Drawing.Point(8, 53);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(76, 23);
            this.efLabel4.TabIndex = 8;
            this.efLabel4.Text = "会计期范围";
            this.efLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // efCOMPANY_CODE
            // 
            this.efCOMPANY_CODE.EFCname = "";
            this.efCOMPANY_CODE.EFDropDown = false;
            this.efCOMPANY_CODE.Items.AddRange(new object[] {
            "MG"});
            this.efCOMPANY_CODE.Location = new System.Drawing.Point(54, 24);
            this.efCOMPANY_CODE.Name = "efCOMPANY_CODE";
            this.efCOMPANY_CODE.Size = new System.Drawing.Size(78, 20);
            this.efCOMPANY_CODE.TabIndex = 0;
            this.efCOMPANY_CODE.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // efLabel3
            // 
            this.efLabel3.Location = new System.Drawing.Point(8, 24);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(40, 20);
            this.efLabel3.TabIndex = 5;
            this.efLabel3.Text = "帐套";
            this.efLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // efLabel5
            // 
            this.efLabel5.Location = new System.Drawing.Point(383, 24);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(72, 23);
            this.efLabel5.TabIndex = 11;
            this.efLabel5.Text = "科目代码";
            this.efLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 20;
            this.efTextBox1.Location = new System.Drawing.Point(640, 23);
            this.efTextBox1.MaxLength = 20;
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(136, 21);
            this.efTextBox1.TabIndex = 14;
            // 
            // efLabel1
            // 
            this.efLabel1.Location = new System.Drawing.Point(188, 53);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(24, 23);
            this.efLabel1.TabIndex = 3;
            this.efLabel1.Text = "到";
            this.efLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // efACCOUNT_PERD_TO
            // 
            this.efACCOUNT_PERD_TO.EFEname = null;
            this.efACCOUNT_PERD_TO.EFLeaveExpression = ".*";
            this.efACCOUNT_PERD_TO.EFLen = 32767;
            this.efACCOUNT_PERD_TO.Location = new System.Drawing.Point(214, 53);
            this.efACCOUNT_PERD_TO.Name = "efACCOUNT_PERD_TO";
            this.efACCOUNT_PERD_TO.Size = new System.Drawing.Size(86, 21);
            this.efACCOUNT_PERD_TO.TabIndex = 16;
            this.efACCOUNT_PERD_TO.Leave += new System.EventHandler(this.efACCOUNT_PERD_TO_Leave);
            // 
            // efACCOUNT_PERD_FROM
            // 
            this.efACCOUNT_PERD_FROM.EFEname = null;
            this.efACCOUNT_PERD_FROM.EFLeaveExpression = ".*";
            this.efACCOUNT_PERD_FROM.EFLen = 32767;
            this.efACCOUNT_PERD_FROM.Location = new System.Drawing.Point(94, 53);
            this.efACCOUNT_PERD_FROM.Name = "efACCOUNT_PERD_FROM";
            this.efACCOUNT_PERD_FROM.Size = new System.Drawing.Size(86, 21);
            this.efACCOUNT_PERD_FROM.TabIndex = 17;
            this.efACCOUNT_PERD_FROM.Leave += new System.EventHandler(this.efACCOUNT_PERD_FROM_Leave);
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.Location = new System.Drawing.Point(12, 136);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Size = new System.Drawing.Size(949, 399);
            this.efGroupBox2.TabIndex = 5;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "数据记录区";
            // 
            // efGrid1
            // 
            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 14;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 13;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(10, 20);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(891, 360);
            this.efGrid1.TabIndex = 6;
            // 
            // efLabel6
            // 
            this.efLabel6.AutoSize = true;
            this.efLabel6.Location = new System.Drawing.Point(159, 29);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(77, 12);
            this.efLabel6.TabIndex = 19;
            this.efLabel6.Text = "帐套中文名称";
            // 
            // efTextBox2
            // 
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Location = new System.Drawing.Point(250, 23);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(127, 21);
            this.efTextBox2.TabIndex = 20;
            // 
            // FormACAAI03
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAI03";
            this.Load += new System.EventHandler(this.FormACAAI03_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAI03_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            this.efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        //========================================================================
        #region ef_args
        private String is_msg;
        #endregion  //end of ef_args

        #region variable

        /// <summary>
        /// Company-list SQL built once in Init_dysql_str and passed to both Class1_sm calls; its
        /// column aliases name the result columns.
        /// </summary>
        public String 帐套;
        /// <summary>
        /// Posting flag sent as "flag": "A" when the checkbox is ticked, "Y" otherwise; it is
        /// rewritten on each F2.
        /// </summary>
        public String str;
        #endregion

        //========================================================================
        private void Init_dysql_str()
        {
            // A fresh EIInfo is made here only to read sys_info.userid.
            EIInfo objEI = new EIInfo();

            // The user id is prefixed with "" so a null becomes an empty string, and each single
            // quote is doubled so it stays inside the SQL literal; only companies linked to that
            // user in tacaamk are listed, sorted by code.
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称" +
                  " from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + ("" + objEI.sys_info.userid).Replace("'", "''") + "') order by company_code";
        }

        //========================================================================
        private void FormACAAI03_EF_DO_F2(Object sender, EF_Args e)
        {
            // Commits any open cell edit before the grid is cleared.
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);

            // Old results are dropped before validation, so a rejected query also leaves the grid
            // cleared.
            efGrid1.Rows.Count = 1;
            EIInfo IEv, OEv;

            is_msg = "";


            //send Info
            IEv = new EIInfo();

            IEv.SetColName(1, 1, "company_code");
            IEv.SetColName(1, 2, "account_perd_from");
            IEv.SetColName(1, 3, "account_perd_to");
            IEv.SetColName(1, 4, "account_title_code");
            IEv.SetColName(1, 5, "flag");

            IEv.SetColVal(1, 1, "company_code", efCOMPANY_CODE.Text);
            IEv.SetColVal(1, 1, "account_perd_from", efACCOUNT_PERD_FROM.Text);
            IEv.SetColVal(1, 1, "account_perd_to", efACCOUNT_PERD_TO.Text);
            IEv.SetColVal(1, 1, "account_title_code", efACCOUNT_TITLE_CODE.Text);
            // Checked.ToString() is "True" or "False", so this tests the checked state; a ticked
            // box gives "A".
            if (efPOSTING_FLAG.Checked.ToString().CompareTo("True") == 0)
            {
                str = "A";
            }
            else
            {
                str = "Y";
            }
            IEv.SetColVal(1, 1, "flag", str);
            // The checks run in field order and stop at the first empty field, using Trim so
            // blank-only text counts as empty. That field's message is shown, focus moves there,
            // buttonStatusHold is set, and no service call is made.
            if (efCOMPANY_CODE.Text.Trim() == "")
            {
                EFMsgInfo = "请先选择帐套!";
                efCOMPANY_CODE.Focus();
                ef_args.buttonStatusHold = true;
            }
            else if (efACCOUNT_PERD_FROM.Text.Trim() == "")
            {
                EFMsgInfo = "请先输入要查询的会计期范围!";
                efACCOUNT_PERD_FROM.Focus();
                ef_args.buttonStatusHold = true;
            }
            else if (efACCOUNT_PERD_TO.Text.Trim() == "")
            {
                EFMsgInfo = "请先输入要查询的会计期范围!";
                efACCOUNT_PERD_TO.Focus();
                ef_args.buttonStatusHold = true;
            }
            else if (efACCOUNT_TITLE_CODE.Text.Trim() == "")
            {
                EFMsgInfo = "请先输入会计科目!";
                efACCOUNT_TITLE_CODE.Focus();
                ef_args.buttonStatusHold = true;
            }
            else
            {
                OEv = EITuxedo.CallService("acaai03_inq", IEv);
                // The grid is filled from the reply before sqlcode is checked, so it shows
                // whatever block came back on either outcome.
                OEv.GetBlockVal(efGrid1);
                if (OEv.sys_info.sqlcode != 0)
                {
                    is_msg = OEv.sys_info.msg;
                    is_msg = "查询失败!" + OEv.sys_info.msg + " sqlcode = " + OEv.sys_info.sqlcode.ToString() +
                             " " + OEv.sys_info.sqlmes;
                }
                else
                {
                    // Row of the first block is the returned row count; a value of 25 gives the
                    // success message with a total of 25.
                    if (OEv.blk_info[0].Row == 0)
                    {
                        is_msg = "查询成功,没有查询到记录！";
                    }
                    else
                        is_msg = "查询成功,总行数为" + OEv.blk_info[0].Row + "！";
                }
                // A single message covers both outcomes and is set only on the service path.
                EFMsgInfo = is_msg;
            }
        }

        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            //帐套代码
            EFComboBox cob = null;
            cob = efCOMPANY_CODE;
            // On each drop-down, the company SQL, the combo and the name box are handed to
            // Class1_sm.
            Class1_sm.下拉列表(帐套, cob, efTextBox2, sender);

        }

        private void FormACAAI03_Load(object sender, EventArgs e)
        {
            //初始化
            EFComboBox comb = null;
            comb = efCOMPANY_CODE;
            // The same three values go to Class1_sm once when the form loads.
            Class1_sm.初始默认值(帐套, comb, efTextBox2, sender);
        }

        private void efACCOUNT_PERD_FROM_Leave(object sender, EventArgs e)
        {
            string zhouqi;
            int yue;
            // The trimmed text must be exactly six characters. Anything else, including empty
            // text, gets the length message, returns focus with the text selected, and leaves the
            // end period untouched.
            if (efACCOUNT_PERD_FROM.Text.ToString().Trim().Length == 6)
            {
                zhouqi = efACCOUNT_PERD_FROM.Text.ToString().Trim();
                // The text is exactly 6 characters here, so this takes the last two as the month,
                // e.g. "201307" gives 7. A non-digit in those places counts as month 0 and is
                // reported as a format error.
                if (!int.TryParse(zhouqi.Substring(4, 2), out yue)) yue = 0;
                // The month must be 1 to 12, so "201313" fails here; only the last two characters
                // are checked, not the first four.
                if (yue > 12 || yue < 1)
                {
                    EFMsgInfo = "年月格式不对，请修正！";
                    this.efACCOUNT_PERD_FROM.Focus();
                    this.efACCOUNT_PERD_FROM.SelectAll();
                    return;
                }
            }
            else
            {
                EFMsgInfo = "会计期为6位，请修正！";
                this.efACCOUNT_PERD_FROM.Focus();
                this.efACCOUNT_PERD_FROM.SelectAll();
                return;
            }
            // Reached only after both checks pass, this overwrites the end period with the start
            // text, so "201307" as the start makes the end "201307" too.
            this.efACCOUNT_PERD_TO.Text = this.efACCOUNT_PERD_FROM.Text;
        }

        private void efACCOUNT_PERD_TO_Leave(object sender, EventArgs e)
        {
            string zhouqi;
            int yue;
            // Uses the same six-character and month checks as the start field, but nothing follows
            // them, and the end is never compared with the start.
            if (efACCOUNT_PERD_TO.Text.ToString().Trim().Length == 6)
            {
                zhouqi = efACCOUNT_PERD_TO.Text.ToString().Trim();
                // Takes the month the same way as the start field, e.g. "201312" gives 12;
                // non-digit characters count as month 0 here too.
                if (!int.TryParse(zhouqi.Substring(4, 2), out yue)) yue = 0;

                if (yue > 12 || yue < 1)
                {
                    EFMsgInfo = "年月格式不对，请修正！";
                    this.efACCOUNT_PERD_TO.Focus();
                    this.efACCOUNT_PERD_TO.SelectAll();

                }
            }
            else
            {
                EFMsgInfo = "会计期为6位，请修正！";
                this.efACCOUNT_PERD_TO.Focus();
                this.efACCOUNT_PERD_TO.SelectAll();
            }
        }

        private void efACCOUNT_TITLE_CODE_Leave(object sender, EventArgs e)
        {
            // Both tests use untrimmed text, so a blank-only title code still passes and is looked
            // up as an empty trimmed value.
            if (efCOMPANY_CODE.Text.ToString().CompareTo("") != 0 && efACCOUNT_TITLE_CODE.Text.CompareTo("") != 0)
            {
                string dysql;

                // Both values are trimmed, and their single quotes are doubled before they are
                // placed in the SQL literals.
                dysql = "select account_title_cname from tacaam2 where company_code = '" + this.efCOMPANY_CODE.Text.ToString().Trim().Replace("'", "''") + "'" +
                        "and account_title_code = '" + this.efACCOUNT_TITLE_CODE.Text.ToString().Trim().Replace("'", "''") + "'";
                // The query and the name box beside the title-code label are handed to Class1_sm.
                Class1_sm.显示中文名称(dysql, efTextBox1);
            }
        }

    }//end of class
}//end of namespace
