/*
 * Shows a report for one company and accounting period. The constructor builds the company query
 * from the current user id, and the drop-down and Load handlers both use it. F2 validates the
 * company and the period, calls the acaar04_inq service and loads its two result blocks through
 * XML files into one DataSet. That DataSet feeds an ACAAR04 report in the Crystal Reports viewer.
 * Each failed check sets a message, focuses the faulty field and returns before any service call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using EI;
using EF;

namespace AC
{
    public class FormACAAR04 : EF.EFForm
    {
        /// <summary>
        /// Set once in the constructor and then passed unchanged to both the drop-down and the Load
        /// handler.
        /// </summary>
        public string 帐套;

        private EF.EFGroupBox efGroupBox1;
        private EF.EFComboBox efComboBox1;
        private EF.EFTextBox efTextBox2;
        private EF.EFLabel efLabel2;
        private EF.EFLabel efLabel1;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private IContainer components = null;
        public FormACAAR04()
        {
            InitializeComponent();
            Init_dysql_str();
        }

        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        private void Init_dysql_str()
        {

            EIInfo p_EI = new EIInfo();

            // The user id is read once here, when the form is constructed.
            帐套 = "select company_code, company_cname from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + SqlText(p_EI.sys_info.userid) + "')";
        }

        private void FormACAAR04_EF_DO_F2(object sender, EF_Args e)
        {

            EIInfo p_EI = new EIInfo();

            if (this.efComboBox1.Text.Trim() == "")
            {
                this.EFMsgInfo = "请先选择帐套";
                this.efComboBox1.Focus();
                ef_args.buttonStatusHold = true;
                return;
            }
            
            if (this.efTextBox2.Text.Trim() == "")
            {
                this.EFMsgInfo = "请先填写会计期";
                this.efTextBox2.Focus();
                ef_args.buttonStatusHold = true;
                return;
            }
            
            // The trimmed period must be six characters, and its last two must parse as a month
            // from 1 to 12. For example, 202405 gives 5 and passes, 202413 gives 13 and fails, and
            // 2024AB does not parse.
            if (this.efTextBox2.Text.Trim().Length != 6)
            {
                this.EFMsgInfo = "会计期格式错误!";
                this.efTextBox2.Focus();
                ef_args.buttonStatusHold = true;
                return;
            }

            int month;
            if (!int.TryParse(this.efTextBox2.Text.Trim().Substring(4, 2), out month) || month > 12 || month < 1)
            {
                this.EFMsgInfo = "会计期格式错误!";
                this.efTextBox2.Focus();
                ef_args.buttonStatusHold = true;
                return;
            }

            // Company code and period go into block 1 of the request as column 1 and column 2,
            // using the untrimmed control text.
            p_EI.SetColName(1, 1, "company_code");
            p_EI.SetColVal(1, 1, "company_code", this.efComboBox1.Text);

            p_EI.SetColName(1, 2, "account_perd");
            p_EI.SetColVal(1, 1, "account_perd", this.efTextBox2.Text);

            EIInfo outdata = EITuxedo.CallService("acaar04_inq", p_EI);

            DataSet da = new DataSet();
            string xmlPath1 = System.Environment.CurrentDirectory + "\\ACAAR04_a.xml";
            string xmlPath2 = System.Environment.CurrentDirectory +  "\\ACAAR04_b.xml";


            // Block 1 is written as a single record and block 2 as multiple records, each to its
            // own file. Both files are read back into the same DataSet, so da ends up holding
            // tables from both. The second read infers its schema from the file.
            outdata.WriteXmlFile("a", "single_record", "", 1, "ACAAR04_a.xml");
            da.ReadXml(xmlPath1);
            outdata.WriteXmlFile("b", "multi_record", "", 2, "ACAAR04_b.xml");
            da.ReadXml(xmlPath2, XmlReadMode.InferSchema);

            // A new report object is built on each F2 and replaces whatever the viewer showed
            // before.
            ACAAR04 rp = new ACAAR04();
            
            rp.SetDataSource(da);
            this.crystalReportViewer1.ReportSource = rp;
            this.EFMsgInfo = "报表查询成功!";
            
          
        }
        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            Class1_sm.下拉列表(帐套, this.efComboBox1);
        }

        /// <summary>
        /// Runs after the constructor, so 帐套 already holds the company query when it is passed
        /// here.
        /// </summary>
        private void FormACAAR04_Load(object sender, EventArgs e)
        {
            Class1_sm.初始默认值(帐套, this.efComboBox1);
        }

        #region 代码 
        /// <summary> 
        /// 清理所有正在使用的资源。 
        /// </summary> 
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param> 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码 

        /// <summary> 
        /// 设计器支持所需的方法 - 不要 
        /// 使用代码编辑器修改此方法的内容。 
        /// </summary> 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efTextBox2 = new EF.EFTextBox();
            this.efLabel2 = new EF.EFLabel();
            this.efLabel1 = new EF.EFLabel();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.efGroupBox1.SuspendLayout();
            this.SuspendLayout();

            this.efGroupBox1.Controls.Add(this.efComboBox1);
            this.efGroupBox1.Controls.Add(this.efTextBox2);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Location = new System.Drawing.Point(29, 54);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Size = new System.Drawing.Size(886, 60);
            this.efGroupBox1.TabIndex = 5;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";

            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = true;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new System.Drawing.Point(102, 25);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(95, 20);
            this.efComboBox1.TabIndex = 4;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
  
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Location = new System.Drawing.Point(366, 25);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(100, 21);
            this.efTextBox2.TabIndex = 3;

            this.efLabel2.AutoSize = true;
            this.efLabel2.Location = new System.Drawing.Point(316, 30);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(41, 12);
            this.efLabel2.TabIndex = 2;
            this.efLabel2.Text = "会计期";

            this.efLabel1.AutoSize = true;
            this.efLabel1.Location = new System.Drawing.Point(55, 29);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(29, 12);
            this.efLabel1.TabIndex = 1;
            this.efLabel1.Text = "帐套";

            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Location = new System.Drawing.Point(29, 142);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.SelectionFormula = "";
            this.crystalReportViewer1.Size = new System.Drawing.Size(886, 441);
            this.crystalReportViewer1.TabIndex = 6;
            this.crystalReportViewer1.ViewTimeSelectionFormula = "";
            
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormACAAR04";
            this.Load += new System.EventHandler(this.FormACAAR04_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAR04_EF_DO_F2);

            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.crystalReportViewer1, 0);

            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion 

        #endregion 
    }
}
