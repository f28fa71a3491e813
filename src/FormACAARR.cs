using System;
using EF;
using EI;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace AC
{
    /// <summary>
    /// Prints the rows an inquiry screen hands over: the caller puts its EIInfo (block 1 the
    /// header, block 2 the rows) in EF_Args.common_object_1 and opens this screen with its own
    /// number and, where it has one, the foreign-currency flag "Y"/"N"; the report of that screen
    /// is shown with those rows.
    /// </summary>
    public partial class FormACAARR : EFForm
    {
        public FormACAARR()
        {
            InitializeComponent();
        }
        void FormACAARR_EF_START_FORM_BY_EF(object sender, EF_Args i_args)
        {
            // Cleared first so a failed load does not leave the previous report on screen.
            crystalReportViewer1.ReportSource = null;
            DataSet ds = new DataSet();
            EIInfo eiInfo = EF_Args.common_object_1 as EIInfo;
            try
            {
                // The calling screen's report, e.g. ACAAI05_Y.rpt for ACAAI05 with the flag "Y".
                string report = ef_args.callParams[0].Trim();
                if (ef_args.callParams.Length > 1)
                    report = report + "_" + ef_args.callParams[1].Trim();
                // With no rows the XML files are neither written nor read, and the report binds to
                // an empty DataSet.
                if (eiInfo.blk_info[0].Row > 0)
                {
                    string a = Environment.CurrentDirectory;
                    string xmlFile_a = a + "\\ACAARR_a.xml";
                    string xmlFile_b = a + "\\ACAARR_b.xml";
                    eiInfo.WriteXmlFile("a", "single_record", "", 1, "ACAARR_a.xml");
                    ds.ReadXml(xmlFile_a, XmlReadMode.InferSchema);
                    if (eiInfo.blk_info.Length > 1)
                    {
                        eiInfo.WriteXmlFile("b", "multi_record", "", 2, "ACAARR_b.xml");
                        ds.ReadXml(xmlFile_b, XmlReadMode.InferSchema);
                    }
                }
                ReportDocument rpt = new ReportDocument();
                rpt.Load(Environment.CurrentDirectory + "\\" + report + ".rpt");
                rpt.SetDataSource(ds);
                crystalReportViewer1.ReportSource = rpt;
                EFMsgInfo = "查询报表成功！";
            }
            catch (Exception e)
            {
                EFMsgInfo = e.Message;
            }
        }
    }
}
