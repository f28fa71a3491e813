/*
 * Shows a Crystal report built from data that another form passes in when it starts this one. The
 * EIInfo taken from EF_Args.common_object_1 is written out as two XML files and loaded, with the
 * AAR06.xsd schema, into a DataSet. That DataSet is bound to one of two report classes, chosen by
 * the first call parameter.
 */
using System;
using EF;
using EI;
using System.Windows.Forms;
using System.Data;

namespace AC
{
    public partial class FormACAAR06 : EFForm
    {
        public FormACAAR06()
        {
            InitializeComponent();
        }
        void FormACAAR06_EF_START_FORM_BY_EF(object sender, EF_Args i_args)
        {
            crystalReportViewer1.ReportSource = null;
            DataSet ds;
            ds = new DataSet();
            EIInfo eiInfo = (EIInfo)EF_Args.common_object_1;
            try
            {
                // With no rows in the first block nothing is written or read, so the chosen report
                // gets an empty DataSet.
                if (eiInfo.blk_info[0].Row > 0)
                {
                    string a = Environment.CurrentDirectory;
                    string xmlFile_a = a + "\\ACAAR06_a.xml";
                    string xmlFile_b = a + "\\ACAAR06_b.xml";
                    string xsdFile = a + "\\AAR06.xsd";
                    eiInfo.WriteXmlFile("a", "single_record", "", 1, "ACAAR06_a.xml");
                    eiInfo.WriteXmlFile("b", "multi_record", "", 2, "ACAAR06_b.xml");

                    // The schema is loaded first, so the InferSchema reads only extend it with
                    // tables or columns it lacks.
                    ds.ReadXmlSchema(xsdFile);
                    ds.ReadXml(xmlFile_a, XmlReadMode.InferSchema);
                    ds.ReadXml(xmlFile_b, XmlReadMode.InferSchema);
                }
                // A value other than "0" or "1" leaves ReportSource null from the reset above.
                if (ef_args.callParams[0].Equals("0"))
                {
                    ACAAR06_B rpt = new ACAAR06_B();
                    rpt.SetDataSource(ds);
                    crystalReportViewer1.ReportSource = rpt;
                }
                else if (ef_args.callParams[0].Equals("1"))
                {
                    ACAAR06 rpt = new ACAAR06();
                    rpt.SetDataSource(ds);
                    crystalReportViewer1.ReportSource = rpt;
                }
                EFMsgInfo = "查询报表成功！";
            }
            catch (Exception e)
            {
                EFMsgInfo = e.Message;
            }
        }
    }
}
