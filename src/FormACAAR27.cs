using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using EF;
using EI;


namespace AC
{
	/// <summary>
	/// Form that shows the APRP27 report in a Crystal Reports viewer, filling it on Load from data
	/// passed in through EF.EF_Args.common_object_1.
	/// </summary>
	public class FormACAAR27 : EF.EFForm
	{
        /// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not from a finalizer.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private APRP27 APRP271;

		public FormACAAR27()
		{
			InitializeComponent();
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.APRP271 = new APRP27();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = 0;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Location = new System.Drawing.Point(20, 63);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ReportSource = this.APRP271;
            this.crystalReportViewer1.Size = new System.Drawing.Size(965, 573);
            this.crystalReportViewer1.TabIndex = 3;
            // 
            // FormACAAR27
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "FormACAAR27";
            this.Load += new System.EventHandler(this.FormACAPR27_Load);
            this.Controls.SetChildIndex(this.crystalReportViewer1, 0);
            this.ResumeLayout(false);

		}
		#endregion

		#region SIS API
        private void FormACAPR27_Load(object sender, System.EventArgs e)
			{
                // Clears the designer's APRP271 source so the viewer shows nothing if loading
                // fails below.
                this.crystalReportViewer1.ReportSource = null;

			    System.Data.DataSet ds=new System.Data.DataSet();
                APRP27 report = new APRP27();
                // The cast is outside the try, so a non-EIInfo object escapes this handler
                // uncaught.
                EIInfo info = (EIInfo)EF.EF_Args.common_object_1;
                    try
				    {
                        // With no rows in the first block, an empty DataSet is still bound to the
                        // report.
                        if (info.blk_info[0].Row > 0)
					    {
                            string strFilename1 = Environment.CurrentDirectory + @"\APRP27_a.xml";
                            string strFilename2 = Environment.CurrentDirectory + @"\APRP27_b.xml";
						    //import the new data from the DataBase to the report				
						    string file = Environment.CurrentDirectory + @"\APRP27.xsd";
						                        
						    // Blocks a and b are saved as XML files in the current directory and
						    // read back below.
						    info.WriteXmlFile("a", "TACAA05", "", 1, "APRP27_a.xml");
                            info.WriteXmlFile("b", "TACAAM2", "", 2, "APRP27_b.xml");
						    // The schema is loaded first, so both reads fill its tables and
						    // inference only adds what it lacks.
						    ds.ReadXmlSchema(file);
                            ds.ReadXml(strFilename1, System.Data.XmlReadMode.InferSchema);
                            ds.ReadXml(strFilename2, System.Data.XmlReadMode.InferSchema);
					    }

				        report.SetDataSource (ds);

                        this.crystalReportViewer1.ReportSource = report;
                        this.EFMsgInfo = "打印报表！";
				    }
				    catch (Exception ex)
				    {
					    // Errors appear in the message line, not as a dialog.
					    this.EFMsgInfo =ex.Message;	
				    }
			}
		#endregion
	}
}
