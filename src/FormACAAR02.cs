/*
 * Collects a company code, a six-character accounting period and a merge choice, sends them to the
 * "acaar02_inq" service, writes the two returned blocks to XML files and reads them back through
 * an XSD into a DataSet that drives the Crystal report in the viewer. F2 is the step that fills
 * the shared outBlock field; F3 hands that response to form "ACAARR", and F4 builds an Excel
 * balance sheet straight from its second block. ExportToExcel is a separate route using Crystal's
 * own Excel export on the shared report object. The company dropdown and its defaults are driven
 * by the SQL text built in the constructor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EI;
using EF;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using GoldPrinter;
using System.Globalization;

namespace AC
{
    public partial class FormACAAR02 : EFForm
    {
        /// <summary>
        /// Holds SQL text rather than a company value; the dropdown and load handlers pass it on to
        /// fill the company controls.
        /// </summary>
        public string 帐套;
        string flag = " ";
        EIInfo inBlock = new EIInfo();
        /// <summary>
        /// Last service response; only F2 assigns it, and F3 and F4 read from it.
        /// </summary>
        EIInfo outBlock;
        /// <summary>
        /// ExportToExcel takes its own parameter with this name, which hides this field inside that
        /// method.
        /// </summary>
        string ReportFile = Environment.CurrentDirectory + "\\ACAAR02.rpt"; //水晶报表文件
        string ExcelFileName = "";
        /// <summary>
        /// One report object is reused for every query; F2 rebinds its data source each time.
        /// </summary>
        ACAAR02 oCR = new ACAAR02();//定义水晶报表的表达式变量
        DataSet ds = new DataSet();//定义dataset
        ExcelAccess excel = new ExcelAccess();//定义excel变量
        /// <summary>
        /// Fixed en-US number format, so to_fenge produces comma thousands separators and a decimal
        /// point whatever the machine culture is.
        /// </summary>
        NumberFormatInfo nfi = new CultureInfo("en-US", false).NumberFormat;//格式化输出字符串        

        public FormACAAR02()
        {
            InitializeComponent();
            Init_dysql_str();
        }

        private void Init_dysql_str()
        {
            EIInfo ViewCodeSession = new EIInfo();
            // Lists only the companies linked to the current user in tacaamk; the user id gets ""
            // appended so a null becomes empty, and single quotes are doubled so it stays inside
            // the SQL string literal.
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + (ViewCodeSession.sys_info.userid + "").Replace("'", "''") + "') order by company_code";
        }
        #region F2查询
        //F2查询
        private void FormACAAR02_EF_DO_F2(object sender, EF_Args e)
        {
            int month;
            //判断帐套是否为空
            if (efComboBox1.Text.Trim() == "")
            {
                // The checks run in order and stop at the first failure, each one setting the
                // message and moving focus to the field at fault.
                EFMsgInfo = "请先选择帐套";
                efComboBox1.Focus();
                ef_args.buttonStatusHold = true;
            }
            else
                //判断会计期是否为空
                if (efTextBox2.Text.Trim() == "")
                {
                    EFMsgInfo = "请先填写会计期";
                    efTextBox2.Focus();
                    ef_args.buttonStatusHold = true;
                }
                else
                    //判断会计期长度
                    if (efTextBox2.Text.Trim().Length != 6)
                    {
                        EFMsgInfo = "会计期格式错误!";
                        efTextBox2.Focus();
                        ef_args.buttonStatusHold = true;
                    }
                    else
                            //判断会计期的月份
                            if (!int.TryParse(efTextBox2.Text.Trim().Substring(4, 2), out month) || month > 12 || month < 1)
                            {
                                // Characters 5–6 must parse as a month from 1 to 12, so "202403"
                                // passes with month 3 while "202413" or "2024AB" fail; the first
                                // four characters are not checked.
                                EFMsgInfo = "会计期格式错误!";
                                efTextBox2.Focus();
                                ef_args.buttonStatusHold = true;
                            }
                            else
                            {
                                // A ticked merge box sends "ALL" and an unticked one sends "ONE"
                                // as the flag column.
                                if (efCheckBox1.Checked)
                                    flag = "ALL";
                                else
                                    flag = "ONE";
                             
                                // inBlock is a field reused across queries; names go in columns
                                // 1–3 of block 1 and every value is written to row 1, matched by
                                // column name.
                                inBlock.SetColName(1, 1, "company_code");
                                inBlock.SetColVal(1, 1, "company_code", efComboBox1.Text);
                                inBlock.SetColName(1, 2, "account_perd");
                                inBlock.SetColVal(1, 1, "account_perd", efTextBox2.Text);
                                inBlock.SetColName(1, 3, "flag");
                                inBlock.SetColVal(1, 1, "flag", flag);                      
                                outBlock = EITuxedo.CallService("acaar02_inq", inBlock);
                                string xmlpath1 = Environment.CurrentDirectory + "\\ACAAR02_a.xml";
                                string xmlpath2 = Environment.CurrentDirectory + "\\ACAAR02_b.xml";
                                string schamfile = Environment.CurrentDirectory + "\\AAR02.xsd";

                                // The file names written here must match xmlpath1 and xmlpath2,
                                // because the DataSet is read back from those paths.
                                outBlock.WriteXmlFile("a", "single_record", "", 1, "ACAAR02_a.xml");
                                outBlock.WriteXmlFile("b", "multi_record", "", 2, "ACAAR02_b.xml");

                                // Rows from the previous query are removed first, so the report
                                // does not pile up data from earlier runs.
                                ds.Clear();
                                try
                                {
                                    ds.ReadXmlSchema(schamfile);
                                    ds.ReadXml(xmlpath1, XmlReadMode.InferSchema);
                                    ds.ReadXml(xmlpath2, XmlReadMode.InferSchema);
                                }
                                catch (Exception ex)
                                {
                                    // After a read failure the error text is shown but execution
                                    // carries on, so the report is still bound to whatever ds
                                    // holds.
                                    MessageBox.Show(ex.ToString());
                                }
                                 oCR.SetDataSource(ds);//水晶报表用dataset驱动
                                 crystalReportViewer1.ReportSource = oCR;//选择水晶报表表达式写入水晶控件
                                 EFMsgInfo = "报表查询成功!";
                            }
        }
        #endregion

        #region 导出函数
        /// <summary>
        /// 使用CR内置的导出EXCEL功能导出
        /// </summary>
        /// <param name="ReportFile">.rpt水晶报表文件的路径</param>
        /// <param name="ReportDataSource">数据源dataset</param>
        /// <param name="ExcelFileName">导出的EXCEL的文件名</param>
        /// <returns></returns>
        public bool ExportToExcel(string ReportFile, DataSet ReportDataSource, string ExcelFileName)
        {
            // Loads the template into the shared oCR, binds the given data, sets Excel-to-disk
            // export and asks the user for a file name; any exception makes the method return
            // false.
            try
            {
                CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                CrystalDecisions.Shared.TableLogOnInfos logOnInfos = new CrystalDecisions.Shared.TableLogOnInfos();
                CrystalDecisions.Shared.DiskFileDestinationOptions fileDestinationOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();
                //加载水晶报表模板文件
                oCR.Load(ReportFile);
                //为报表加载数据源
                oCR.SetDataSource(ReportDataSource);
                //生成导出格式化
                CrystalDecisions.Shared.ExportOptions CrExportOptions;
                // These options belong to oCR itself, so they stay set on the report object that
                // the viewer also uses.
                CrExportOptions = oCR.ExportOptions;
                CrExportOptions.DestinationOptions = fileDestinationOptions;
                CrExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                CrExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.Excel;
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "Excel文件(*.xls)|*.xls";
                dialog.FilterIndex = 1;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (dialog.FileName != null)
                    {
                        fileDestinationOptions.DiskFileName = dialog.FileName.ToString();
                    }
                }
                // Whatever the caller passed as ExcelFileName is replaced by the destination path;
                // if the dialog is cancelled, that path is not taken from the dialog.
                ExcelFileName = fileDestinationOptions.DiskFileName;
                //指定导出的类型为Excel，导出文件保存为ExcelFileName
                oCR.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.Excel, ExcelFileName);
                return true;
            }
            catch
            {
                return false;
            }
        }    
        #endregion
        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            // Passes the company SQL, the code combo and the name text box so the helper can fill
            // the list and the matching name.
            Class1_sm.下拉列表(帐套, efComboBox1, efTextBox1, sender);
        }

        private void FormACAAR02_Load(object sender, EventArgs e)
        {
            // Uses the same SQL and controls as the dropdown handler to set the starting values
            // when the form opens.
            Class1_sm.初始默认值(帐套, efComboBox1, efTextBox1, sender);
        }


        #region F3穿透函数
        private void FormACAAR02_EF_DO_F3(object sender, EF_Args e)
        {
                #region 传递参数
                // The response is handed over through a static slot on EF_Args, and the form id
                // "ACAAR02" is passed as the parameter.
                EF.EF_Args.common_object_1 = outBlock;
                object[] Parms = { "ACAAR02" };
                EFCallForm("ACAARR", Parms); 
                #endregion
        }
        #endregion

        #region 数据处理函数
        /// <summary>
        /// 把字符串转换成带千分位的字符串
        /// </summary>
        /// <param name="s">要转换的字符串</param>
        /// <returns></returns>
        private string to_fenge(string s)
        {
            // The en-US "N" format gives comma groups and two decimals, so "1234567.5" becomes
            // "1,234,567.50". Empty text is returned as it is; decimal.Parse throws on non-numeric
            // text.
            if ((s + "").Trim() == "") return s;
            string ss = decimal.Parse(s).ToString("N",nfi);//把字符串转化成decimal类型，然后格式化输出
            return ss;
        } 
        #endregion

        
        #region F4导出函数
        private void FormACAAR02_EF_DO_F4(object sender, EF_Args e)
        {

            // ReportSource is set only at the end of a successful F2 pass, which is also when
            // outBlock is filled.
            if (crystalReportViewer1.ReportSource == null)
            {
                EFMsgInfo = "请先生成报表!";
            }
            else
            {
                #region 自定义导出
                 // One table row is built per row of block 1 in the response; columns are created
                 // only while row 0 is being filled.
                 System.Data.DataTable table = new System.Data.DataTable();//定义datatable
                    //根据需要导出的EXCEL的样式自己定义行，列单元格合并以及自动宽度
                    System.Drawing.Font font = new System.Drawing.Font("黑体", 21, FontStyle.Bold);
                    System.Drawing.Font font1 = new System.Drawing.Font("黑体", 11, FontStyle.Bold);
                    
                        for (int rows = 0; rows < outBlock.blk_info[1].row ; rows++)
                        {
                            table.Rows.Add();
                            for (int cols = 0; cols < outBlock.blk_info[1].col; cols++)
                            {
                                if (rows == 0)
                                    table.Columns.Add();

                                // Zero-based columns 2, 3, 6 and 7 are the year-start and
                                // period-end amounts named in the header row, so "98000" is
                                // written as "98,000.00".
                                if (cols == 2 || cols == 3 || cols == 6  || cols == 7)
                                {
                                    table.Rows[rows][cols] = to_fenge(outBlock.blk_info[1].colvalue[rows, cols]);//调用函数改变格式转化值
                                }
                                else
                                {
                                    table.Rows[rows][cols] = outBlock.blk_info[1].colvalue[rows, cols];
                                }
                                
                            }
                        }
                        // The header row is added only after the loop, so data row indices during
                        // filling match the response's row indices.
                        table.Rows.InsertAt(table.NewRow(), 0);
                        table.Rows[0][0] = "资产";
                        table.Rows[0][1] = "行次";
                        table.Rows[0][2] = "年初数";
                        table.Rows[0][3] = "期末数";
                        table.Rows[0][4] = "负债及所有者权益";
                        table.Rows[0][5] = "行次";
                        table.Rows[0][6] = "年初数";
                        table.Rows[0][7] = "期末数";
                        // This local instance hides the excel field for the rest of the handler.
                        ExcelAccess excel = new ExcelAccess();
                        excel.Open();
                        // Row 1 holds the merged title across all columns, and row 2 holds the
                        // unit from block 0 column 1, block 0 column 0 in column 4, and the
                        // currency note in column 7.
                        excel.MergeCells(1, 1, 1, outBlock.blk_info[1].col);
                        excel.SetFont(1, 1, 1, outBlock.blk_info[1].col, font);
                        excel.SetFont(4, 1, 4, outBlock.blk_info[1].col, font1);
                        excel.SetCellText(1, 1, 1, outBlock.blk_info[1].col, "资产负债表");
                        excel.SetCellText(2, 1, 2, 1, "单位:" + outBlock.blk_info[0].colvalue[0,1]);
                        excel.SetCellText(2, 4, 2, 4, outBlock.blk_info[0].colvalue[0, 0]);
                        excel.SetCellText(2, 7, 2, 7, "金额: 元");
                        // The table starts at sheet row 4, so the header row lands on row 4 in the
                        // bold font and the data begins at row 5.
                        excel.SetCellText(table, 4, 1, true);
                        // The border rows are fixed: row 4 and row 5 get top edges and row 37 a
                        // bottom edge across columns 1–8, which fits eight columns, a header row
                        // and 32 data rows.
                        excel.SetBordersEdge(4, 1, 4, 8, ExcelConstants.BordersEdge.xlTop, ExcelConstants.BordersLineStyle.xlLineStyleNone, ExcelConstants.BordersWeight.xlMedium);
                        excel.SetBordersEdge(5, 1, 5, 8, ExcelConstants.BordersEdge.xlTop, ExcelConstants.BordersLineStyle.xlLineStyleNone, ExcelConstants.BordersWeight.xlMedium);
                        excel.SetBordersEdge(37, 1, 37, 8, ExcelConstants.BordersEdge.xlBottom, ExcelConstants.BordersLineStyle.xlLineStyleNone, ExcelConstants.BordersWeight.xlMedium);
                        excel.SetColumnWidth(4, 37, 1, 8);
                        excel.Save();
                        font.Dispose();
                        font1.Dispose();
                        

                #endregion
            }
        } 
        #endregion

    }
}
