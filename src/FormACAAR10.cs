/*
 * Shows a report for a company code picked from the combo and an accounting period typed in the
 * second text box. The constructor builds a SQL string listing the company codes the current user
 * is linked to. Load and the combo's drop-down event both pass that string, the combo and the
 * first text box to Class1_sm. Pressing F2 checks the inputs and calls the acaar10_inq service.
 * The result is written to ACAAR10_a.xml, read into a DataSet with the AAR10.xsd schema, and shown
 * through a TaxReport in the viewer.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EF;
using EI;
using CrystalDecisions.CrystalReports.Engine;
using GoldPrinter;
namespace AC
{
    public partial class FormACAAR10 : EFForm
    {
        private string 帐套;
        public FormACAAR10()
        {
            InitializeComponent();
            Init_dysql_str();
        }
        private void Init_dysql_str()
        {
            EIInfo _rec_data_info = new EIInfo();
            // Quotes in the user id are doubled so the value stays a single SQL literal.
            帐套 = "select company_code as 帐套代码, "
                     + "company_cname as 帐套中文名称"
                     + "  from tacaam1"
                     + " where company_code in ( select company_code from tacaamk "
                     + " where user_id = '" + Convert.ToString(_rec_data_info.sys_info.userid).Replace("'", "''") + "') order by company_code";

        }
        //弹出用的-帐套
        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            Class1_sm.下拉列表(帐套, this.efComboBox1, this.efTextBox1, sender);
        }
        private void FormACAAR10_Load(object sender, EventArgs e)
        {
            Class1_sm.初始默认值(帐套, this.efComboBox1, this.efTextBox1, sender);
        }
        private void FormACAAR10_EF_DO_F2(object sender, EF_Args e)
        {
            EIInfo info = new EIInfo();
            if (this.efComboBox1.Text.Trim() == "")
            {
                base.EFMsgInfo = "请先选择帐套";
                this.efComboBox1.Focus();
                ef_args.buttonStatusHold = true; return;
            }
            if (this.efTextBox2.Text.Trim() == "")
            {
                base.EFMsgInfo = "请先填写会计期";
                this.efTextBox2.Focus();
                ef_args.buttonStatusHold = true; return;
            }
            // A period of any length other than six is rejected before Substring(4, 2) runs, so
            // that call cannot go past the end.
            if (this.efTextBox2.Text.Trim().Length != 6)
            {
                base.EFMsgInfo = "会计期格式错误!";
                this.efTextBox2.Focus();
                ef_args.buttonStatusHold = true; return;
            }
            int month;
            // Characters 4–5 must parse as a month from 1 to 12: "202312" passes, while "202313"
            // and "2023AB" are rejected. The first four characters are not checked.
            if (!int.TryParse(this.efTextBox2.Text.Trim().Substring(4, 2), out month) || (month > 12) || (month < 1))
            {
                base.EFMsgInfo = "会计期格式错误!";
                this.efTextBox2.Focus();
                ef_args.buttonStatusHold = true; return;
            }
           
            info.SetColName(1, 1, "company_code");
            info.SetColVal(1, 1, "company_code", this.efComboBox1.Text);
            info.SetColName(1, 2, "account_perd");
            info.SetColVal(1, 1, "account_perd", this.efTextBox2.Text);
            EIInfo rtninfo = EITuxedo.CallService("acaar10_inq", info);


            // A nonzero flag means the service failed, so its message is shown and no report is
            // built.
            if (rtninfo.sys_info.flag != 0)
            {
                base.EFMsgInfo = (rtninfo.sys_info.msg);
                return;
            }
            #region
            DataSet ds = new DataSet();
            string xmlPath1 = System.Environment.CurrentDirectory + @"\ACAAR10_a.xml";
            string xsd_file = System.Environment.CurrentDirectory + @"\AAR10.xsd";
            // The file name written here is the one xmlPath1 names, so the ReadXml call below
            // depends on this write.
            rtninfo.WriteXmlFile("a", "single_record", "" ,1, "ACAAR10_a.xml");
            try
            {
                ds.ReadXmlSchema(xsd_file);
                ds.ReadXml(xmlPath1, System.Data.XmlReadMode.InferSchema);
            }
            catch (Exception ex)
            {
                // A read failure is only shown. The report is still bound below to whatever the
                // DataSet holds.
                MessageBox.Show(ex.ToString());
            }
            TaxReport cr = new TaxReport();            
            cr.SetDataSource(ds);
            crystalReportViewer1.ReportSource = cr;
            base.EFMsgInfo = ("报表查询成功!");
            #endregion
        }

        private void efButton1_Click(object sender, EventArgs e)
        {
            
        }
    }
}
