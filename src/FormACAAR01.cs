/*
 * A report screen for vouchers. The user picks an account set (帐套) from a drop-down list, enters a
 * six-character accounting period and an optional voucher number range, and presses F2. The F2
 * handler checks the input and sends the criteria to the "acaar01_inq" service. It then writes the
 * reply's two blocks to XML files, reads them into a DataSet shaped by AAR01.xsd, and binds that
 * DataSet to the ACAAR01 Crystal report in the viewer. The constructor builds the 帐套 query, which
 * the Load and drop-down handlers later use.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;
using Microsoft.Win32;

using EF;
using EI;

namespace AC
{
    public class FormACAAR01 : EF.EFForm
    {
        private EF.EFGroupBox efGroupBox1;
        private EF.EFTextBox efTextBox1;
        private EF.EFLabel efLabel1;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private EF.EFLabel efLabel3;
        private EF.EFLabel efLabel4;
        private EF.EFTextBox efTextBox4;
        private EF.EFComboBox efComboBox1;
        private EF.EFTextBox efTextBox2;
        private EF.EFLabel efLabel2;
        private EF.EFTextBox efTextBox3;
        private EF.EFLabel efLabel5;
        /// <summary>
        /// SQL listing account set codes and Chinese names limited to the current user's companies,
        /// handed to the Class1_sm helpers by the Load and drop-down handlers.
        /// </summary>
        public string 帐套;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.efTextBox3 = new EF.EFTextBox();
            this.efTextBox2 = new EF.EFTextBox();
            this.efLabel2 = new EF.EFLabel();
            this.efTextBox4 = new EF.EFTextBox();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.efLabel3 = new EF.EFLabel();
            this.efTextBox1 = new EF.EFTextBox();
            this.efLabel1 = new EF.EFLabel();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.efGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.efTextBox3);
            this.efGroupBox1.Controls.Add(this.efTextBox2);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efTextBox4);
            this.efGroupBox1.Controls.Add(this.efComboBox1);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efTextBox1);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Location = new System.Drawing.Point(11, 51);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(993, 66);
            this.efGroupBox1.TabIndex = 3;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efLabel5
            // 
            this.efLabel5.AutoSize = true;
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(754, 35);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(29, 12);
            this.efLabel5.TabIndex = 11;
            this.efLabel5.Text = "至：";
            // 
            // efTextBox3
            // 
            this.efTextBox3.EFEname = null;
            this.efTextBox3.EFLeaveExpression = ".*";
            this.efTextBox3.EFLen = 32767;
            this.efTextBox3.Location = new System.Drawing.Point(789, 33);
            this.efTextBox3.Name = "efTextBox3";
            this.efTextBox3.Size = new System.Drawing.Size(97, 21);
            this.efTextBox3.TabIndex = 3;
            // 
            // efTextBox2
            // 
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Location = new System.Drawing.Point(223, 32);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(157, 21);
            this.efTextBox2.TabIndex = 9;
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(140, 36);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(77, 12);
            this.efLabel2.TabIndex = 8;
            this.efLabel2.Text = "帐套中文名称";
            // 
            // efTextBox4
            // 
            this.efTextBox4.EFEname = null;
            this.efTextBox4.EFLeaveExpression = ".*";
            this.efTextBox4.EFLen = 6;
            this.efTextBox4.Location = new System.Drawing.Point(451, 33);
            this.efTextBox4.MaxLength = 6;
            this.efTextBox4.Name = "efTextBox4";
            this.efTextBox4.Size = new System.Drawing.Size(81, 21);
            this.efTextBox4.TabIndex = 1;
            // 
            // efComboBox1
            // 
            this.efComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = true;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new System.Drawing.Point(67, 33);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(56, 20);
            this.efComboBox1.TabIndex = 0;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            // 
            // efLabel4
            // 
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(404, 36);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(41, 12);
            this.efLabel4.TabIndex = 6;
            this.efLabel4.Text = "会计期";
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(32, 36);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(29, 12);
            this.efLabel3.TabIndex = 4;
            this.efLabel3.Text = "帐套";
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 7;
            this.efTextBox1.Location = new System.Drawing.Point(647, 32);
            this.efTextBox1.MaxLength = 7;
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(101, 21);
            this.efTextBox1.TabIndex = 2;
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(564, 36);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(77, 12);
            this.efLabel1.TabIndex = 0;
            this.efLabel1.Text = "凭证号码起：";
            this.efLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Location = new System.Drawing.Point(12, 123);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.SelectionFormula = "";
            this.crystalReportViewer1.Size = new System.Drawing.Size(992, 503);
            this.crystalReportViewer1.TabIndex = 4;
            this.crystalReportViewer1.ViewTimeSelectionFormula = "";
            // 
            // FormACAAR01
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "FormACAAR01";
            this.Load += new System.EventHandler(this.FormACAAR01_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAR01_EF_DO_F2);
            this.Controls.SetChildIndex(this.crystalReportViewer1, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components = null;



        public FormACAAR01()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            Init_dysql_str();
        }
        /// <summary>
        /// Single quotes in the user id are doubled so the id stays inside the SQL literal, e.g.
        /// a'b becomes a''b, and a null id becomes an empty string.
        /// </summary>
        private void Init_dysql_str()
        {
            EIInfo in_aa = new EIInfo();
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + (in_aa.sys_info.userid ?? "").Replace("'", "''") + "') order by company_code";
        }
        #region -- F2 内部业务执行 --
        private void FormACAAR01_EF_DO_F2(object sender, EF_Args e)
        {
            EIInfo out_aa;
            EIInfo in_aa = new EIInfo();

            // Each failed check sets a message, moves focus to the bad field, sets
            // ef_args.buttonStatusHold and returns before any service call.
            if (efComboBox1.Text.Trim() == "")
            {
                base.EFMsgInfo = "请先选择帐套";
                efComboBox1.Focus();
                ef_args.buttonStatusHold = true;
                return;
            }
            if (efTextBox4.Text.Trim() == "")
            {
                base.EFMsgInfo = "请先填写会计期";
                efTextBox4.Focus();
                ef_args.buttonStatusHold = true;
                return;
            }
            if (efTextBox4.Text.Trim().Length != 6)
            {
                base.EFMsgInfo = "会计期格式错误!";
                efTextBox4.Focus();
                ef_args.buttonStatusHold = true;
                return;
            }
            int month;
            // Only characters 5 and 6 are parsed as the month, so "abcd07" passes while "abcd13"
            // fails because 13 is above 12.
            if (!int.TryParse(efTextBox4.Text.Trim().Substring(4, 2), out month) || month > 12 || month < 1)
            {
                base.EFMsgInfo = "会计期格式错误!";
                efTextBox4.Focus();
                ef_args.buttonStatusHold = true;
                return;
            }

            // The four criteria are named in columns 1 to 4 and all take their values in row 1;
            // the voucher range is sent as typed, even when empty.
            in_aa.SetColName(1, 1, "company_code");
            in_aa.SetColVal(1, 1, "company_code", efComboBox1.Text);
            in_aa.SetColName(1, 2, "account_perd");
            in_aa.SetColVal(1, 1, "account_perd", efTextBox4.Text);
            in_aa.SetColName(1, 3, "voucher_no_from");
            in_aa.SetColVal(1, 1, "voucher_no_from", efTextBox1.Text);
            in_aa.SetColName(1, 4, "voucher_no_to");
            in_aa.SetColVal(1, 1, "voucher_no_to", efTextBox3.Text);

            this.Cursor = Cursors.WaitCursor;
            out_aa = EITuxedo.CallService("acaar01_inq", in_aa);

            // A nonzero flag means the service failed, so the cursor is restored and the service
            // message is shown without building a report.
            if (out_aa.sys_info.flag != 0)
            {
                base.EFMsgInfo = "查询失败！" + out_aa.sys_info.msg;
                this.Cursor = Cursors.Default;
                return;
            }
            try
            {
                base.EFMsgInfo = "查询中，请等待！如果一次打印凭证较多，等待时间将比较长";
                DataSet ds = new DataSet();
                string apath = System.Environment.CurrentDirectory + "\\ACAAR01_a.xml";
                string bpath = System.Environment.CurrentDirectory + "\\ACAAR01_b.xml";
                string xsdpath = System.Environment.CurrentDirectory + "\\AAR01.xsd";

                // Block 1 goes out as a single record and block 2 as multiple records, under the
                // file names that apath and bpath read back below.
                out_aa.WriteXmlFile("a", "single_record", "", 1, "ACAAR01_a.xml");
                out_aa.WriteXmlFile("b", "multi_record", "", 2, "ACAAR01_b.xml");

                // The schema is loaded first so both files fill its tables, and InferSchema adds
                // any elements the schema does not define.
                ds.ReadXmlSchema(xsdpath);
                ds.ReadXml(apath, XmlReadMode.InferSchema);
                ds.ReadXml(bpath, XmlReadMode.InferSchema);

                ACAAR01 rpt = new ACAAR01();
                rpt.SetDataSource(ds);
                crystalReportViewer1.ReportSource = rpt;
                this.Cursor = Cursors.Default;
                base.EFMsgInfo = "报表查询成功!";
            }
            catch (Exception ee)
            {
                // Any failure while building the report shows the full exception text.
                base.EFMsgInfo = ee.ToString();
            }
        }
        #endregion


        /// <summary>
        /// The list is refilled from the 帐套 query on every drop-down, with efTextBox2 passed to the
        /// helper alongside the combo box.
        /// </summary>
        void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            Class1_sm.下拉列表(帐套, efComboBox1, efTextBox2, sender);
        }

        /// <summary>
        /// On load the same helper, query and controls are used to set the default values.
        /// </summary>
        void FormACAAR01_Load(object sender, EventArgs e)
        {
            Class1_sm.初始默认值(帐套, efComboBox1, efTextBox2, sender);
        }





    }
}
