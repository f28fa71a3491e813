/*
 * Shows a bank-account report in a Crystal Reports viewer. When the framework raises its start
 * event, the handler takes the caller's parameters and sends them as one request row to the
 * "acaap25_rpt" service. It fills a DataSet from the returned blocks by way of XML files and an
 * XSD schema. The DataSet then becomes the data source of an AARP25 report that the viewer
 * displays.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace AC
{
    public class FormACAARP25 : EF.EFForm
    {
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        protected override void Dispose( bool disposing )
        {
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crystalReportViewer1.Location = new System.Drawing.Point(0, 35);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.SelectionFormula = "";
			this.crystalReportViewer1.Size = new System.Drawing.Size(1016, 614);
			this.crystalReportViewer1.TabIndex = 3;
			this.crystalReportViewer1.ViewTimeSelectionFormula = "";
			// 
			// FormAARP25
			// 
			this.ClientSize = new System.Drawing.Size(1016, 734);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "FormAARP25";
			this.EF_START_FORM_BY_EF += new EF.EFForm.EFFormEvent(this.FormAARP25_Load);
			this.Controls.SetChildIndex(this.crystalReportViewer1, 0);
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		public FormACAARP25()
		{
		  InitializeComponent ();
		}

		/// <summary>
		/// Runs through the EF_START_FORM_BY_EF subscription made in InitializeComponent.
		/// </summary>
		private void FormAARP25_Load(object sender, System.EventArgs e)
		{
			// callParams is read by fixed position, so callers must pass at least eight values,
			// with bank account code first and company name last.
			string[] param = ef_args.callParams;  

			string company_code = param[1];
			string check_account_period = param[3];
			string bank_account_code = param[0];
			string currency_kind = param[2];
			string bank_name = param[4];
			string bank_account = param[5];
			string currency_cname = param[6];
			string company_cname = param[7];


			EI.EIInfo ei_info = new EI.EIInfo();
			EI.EIInfo Ret_Info;
			// Cleared first, so if loading fails below, the viewer shows no report rather than an
			// earlier one.
			crystalReportViewer1.ReportSource = null;

			DataSet ds = new DataSet();
			AARP25 cr = new AARP25();

			// Each field gets its own column index, 1 to 8, while every value goes into row 1,
			// forming a single request row.
			ei_info.SetColName(1,"company_code");
			ei_info.SetColVal(1,"company_code",company_code);

			ei_info.SetColName(2,"bank_account_code");
			ei_info.SetColVal(1,"bank_account_code",bank_account_code);

			ei_info.SetColName(3,"check_account_period");
			ei_info.SetColVal(1,"check_account_period",check_account_period);

			ei_info.SetColName(4,"currency_kind");
			ei_info.SetColVal(1,"currency_kind",currency_kind);

			ei_info.SetColName(5,"bank_account");
			ei_info.SetColVal(1,"bank_account",bank_account);

			ei_info.SetColName(6,"bank_name");
			ei_info.SetColVal(1,"bank_name",bank_name);

			ei_info.SetColName(7,"currency_cname");
			ei_info.SetColVal(1,"currency_cname",currency_cname);

			ei_info.SetColName(8,"company_cname");
			ei_info.SetColVal(1,"company_cname",company_cname);



			Ret_Info = EI.EITuxedo.CallService("acaap25_rpt",ei_info);

			try
			{
				// With zero rows, the DataSet stays empty but is still bound, so the report opens
				// without data.
				if (Ret_Info.blk_info[0].Row > 0)
				{
					string m_path_xml1 = System.Environment.CurrentDirectory + "\\AARP25_a.xml";            
					string m_path_xml2= System.Environment.CurrentDirectory + "\\AARP25_b.xml";  
					string m_path_xsd = System.Environment.CurrentDirectory + "\\AARP25.xsd";      
					Ret_Info.WriteXmlFile("a","TACAA34","",1,"AARP25_a.xml");
					Ret_Info.WriteXmlFile("b","TACAAMG","",2,"AARP25_b.xml");
					// The schema is read before the data, so the tables take its column types and
					// InferSchema adds only what the schema lacks.
					ds.ReadXmlSchema(m_path_xsd);
					ds.ReadXml(m_path_xml1,System.Data.XmlReadMode.InferSchema);   
					ds.ReadXml(m_path_xml2,System.Data.XmlReadMode.InferSchema);   
				}
				cr.SetDataSource(ds);
				crystalReportViewer1.ReportSource = cr;
				EFMsgInfo = "打印报表！";
			}

			catch (Exception exp)
			{
				MessageBox.Show(exp.ToString()); 
			}

	

		}
	}
}
