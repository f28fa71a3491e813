/*
 * Checks an account-set code and a six-character accounting period, calls the "acaar03_inq"
 * service, and shows the reply in a Crystal report; a second button writes the same reply to an
 * Excel sheet. The constructor builds the SQL text in 帐套, which the Load and drop-down handlers
 * pass to Class1_sm to fill the account-set combo box and name box. F2 stores the reply in
 * outBlock, and F3 reads blocks 0 to 2 of it, so F2 has to run before F3. The checkbox chooses
 * whether the request's flag is "ALL" or "ONE".
 */
#region 命名空间
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using EF; 
using EI;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using GoldPrinter;
#endregion


namespace AC
{
	public class FormACAAR03 : EFForm
	{

		/// <summary>
		/// Holds SQL text rather than a code; Init_dysql_str sets it, and it is passed to Class1_sm
		/// on Load and on each drop-down.
		/// </summary>
		public string 帐套;
		#region 变量定义
		/// <summary>
		/// User defined args for each form or user control
		/// </summary>
		private string flag = " ";
		/// <summary>
		/// Reused by every F2 run; each run overwrites the same three columns of row 1 rather than
		/// adding rows.
		/// </summary>
		private EI.EIInfo inBlock = new EIInfo();
		/// <summary>
		/// Null until F2 has called the service; F3 reads its blocks without re-querying.
		/// </summary>
		private EI.EIInfo outBlock;
		/// <summary>
		/// An en-US format gives to_fenge comma grouping and a period decimal point whatever the
		/// machine culture is.
		/// </summary>
		private NumberFormatInfo nfi = new CultureInfo("en-US", false).NumberFormat;
		#endregion
		#region 接口代码
private EF.EFGroupBox efGroupBox1;
		private EF.EFTextBox efTextBox1;
private EF.EFLabel efLabel3;
private EF.EFComboBox efComboBox1;
		private EF.EFTextBox efTextBox2;
private EF.EFLabel efLabel2;
private EF.EFLabel efLabel1;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private EF.EFCheckBox efCheckBox1;
		private System.ComponentModel.IContainer components = null;
#endregion
		#region 构造函数和析构函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public FormACAAR03()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Runs in the constructor so that 帐套 is set before the Load handler uses it.
			Init_dysql_str();
		}

		private void Init_dysql_str()   //适用用户
		{
			EI.EIInfo efin = new EIInfo();;
			// A null user id becomes an empty string, and single quotes are doubled so the value
			// stays inside the SQL literal; a'b becomes a''b.
			string userid = (efin.sys_info.userid ?? "").Replace("'", "''");
			// Lists only the account sets that tacaamk links to this user, ordered by company
			// code.
			帐套="select company_code as 帐套代码, company_cname as 帐套中文名称 "+
				" from tacaam1 "+
				" where company_code in ( select company_code from tacaamk where user_id = '"+ userid  +"') order by company_code ";

		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efCheckBox1 = new EF.EFCheckBox();
			this.efTextBox1 = new EF.EFTextBox();
			this.efLabel3 = new EF.EFLabel();
			this.efComboBox1 = new EF.EFComboBox(this.components);
			this.efTextBox2 = new EF.EFTextBox();
			this.efLabel2 = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.efGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efCheckBox1);
			this.efGroupBox1.Controls.Add(this.efTextBox1);
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.efComboBox1);
			this.efGroupBox1.Controls.Add(this.efTextBox2);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.Location = new System.Drawing.Point(28, 50);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox1.Size = new System.Drawing.Size(948, 60);
			this.efGroupBox1.TabIndex = 4;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询条件";
			// 
			// efCheckBox1
			// 
			this.efCheckBox1.AutoSize = true;
			this.efCheckBox1.BackColor = System.Drawing.Color.Transparent;
			this.efCheckBox1.Location = new System.Drawing.Point(647, 27);
			this.efCheckBox1.Name = "efCheckBox1";
			this.efCheckBox1.Size = new System.Drawing.Size(72, 16);
			this.efCheckBox1.TabIndex = 7;
			this.efCheckBox1.Text = "合并报表";
			this.efCheckBox1.UseVisualStyleBackColor = true;
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Location = new System.Drawing.Point(243, 25);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(184, 21);
			this.efTextBox1.TabIndex = 6;
			// 
			// efLabel3
			// 
			this.efLabel3.AutoSize = true;
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(160, 28);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(77, 12);
			this.efLabel3.TabIndex = 5;
			this.efLabel3.Text = "帐套中文名称";
			// 
			// efComboBox1
			// 
			this.efComboBox1.EFCname = "";
			this.efComboBox1.EFDropDown = true;
			this.efComboBox1.FormattingEnabled = true;
			this.efComboBox1.Location = new System.Drawing.Point(76, 23);
			this.efComboBox1.Name = "efComboBox1";
			this.efComboBox1.Size = new System.Drawing.Size(66, 20);
			this.efComboBox1.TabIndex = 4;
			this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
			// 
			// efTextBox2
			// 
			this.efTextBox2.EFEname = null;
			this.efTextBox2.EFLeaveExpression = ".*";
			this.efTextBox2.EFLen = 32767;
			this.efTextBox2.Location = new System.Drawing.Point(515, 23);
			this.efTextBox2.Name = "efTextBox2";
			this.efTextBox2.Size = new System.Drawing.Size(82, 21);
			this.efTextBox2.TabIndex = 3;
			// 
			// efLabel2
			// 
			this.efLabel2.AutoSize = true;
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(468, 28);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(41, 12);
			this.efLabel2.TabIndex = 2;
			this.efLabel2.Text = "会计期";
			// 
			// efLabel1
			// 
			this.efLabel1.AutoSize = true;
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(31, 28);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(29, 12);
			this.efLabel1.TabIndex = 1;
			this.efLabel1.Text = "帐套";
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.Location = new System.Drawing.Point(28, 116);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.SelectionFormula = "";
			this.crystalReportViewer1.Size = new System.Drawing.Size(948, 531);
			this.crystalReportViewer1.TabIndex = 5;
			this.crystalReportViewer1.ViewTimeSelectionFormula = "";
			// 
			// FormACAAR03
			// 
			this.ClientSize = new System.Drawing.Size(1016, 734);
			this.Controls.Add(this.crystalReportViewer1);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormACAAR03";
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAR03_EF_DO_F3);
			this.Load += new System.EventHandler(this.FormACAAR03_Load);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAR03_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.crystalReportViewer1, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region 业务逻辑
		/// <summary>
		/// The checks run in order, and the first failure sets the message, focuses the field,
		/// holds the button state and returns before any service call.
		/// </summary>
		private void FormACAAR03_EF_DO_F2(object sender, EF.EF_Args e)
		{
			if (efComboBox1.Text.Trim() == "")
			{
				this.EFMsgInfo = "请先选择帐套";
				efComboBox1.Focus();
				ef_args.buttonStatusHold = true;
				return;
			}
			if (efTextBox2.Text.Trim()=="")
			{
				this.EFMsgInfo = "请先填写会计期";
				efTextBox2.Focus();
				ef_args.buttonStatusHold = true;
				return;
			}

			// The length is checked first so that the Substring call below cannot go past the end;
			// a five-character entry stops here.
			if (efTextBox2.Text.Trim().Length != 6)
			{
				this.EFMsgInfo = "会计期格式错误!";
				efTextBox2.Focus();
				ef_args.buttonStatusHold = true;
				return ;
			}

			// Length is already checked to be 6, so Substring(4,2) is safe; the last two
			// characters must be a month from 01 to 12. Non-digit characters are reported as a
			// format error.
			int month;
			if (!int.TryParse(efTextBox2.Text.Trim().Substring(4,2), out month) || month>12 || month<1)
			{
				this.EFMsgInfo = "会计期格式错误!";
				efTextBox2.Focus();
				ef_args.buttonStatusHold = true;
				return;
			}

			// The checkbox maps to "ALL" when checked and "ONE" otherwise, and the value is sent
			// to the service as column 3.
			if(this.efCheckBox1.Checked)
				flag="ALL";
			else
				flag="ONE";

			// The three column names take indexes 1 to 3, but all three values are written to row
			// 1.
			inBlock.SetColName(1,1,"company_code");
			inBlock.SetColVal(1,1,"company_code",efComboBox1.Text);
			inBlock.SetColName(1,2,"account_perd");
			inBlock.SetColVal(1,1,"account_perd",efTextBox2.Text);
			inBlock.SetColName(1,3,"flag");
			inBlock.SetColVal(1,1,"flag",flag);

			// The reply replaces outBlock, which F3 later reads.
			outBlock = EITuxedo.CallService("acaar03_inq",inBlock);

			DataSet ds = new DataSet();
			string xmlname1 ;
			string xmlname2 ;
			// These absolute paths under the current directory point to the same file names that
			// WriteXmlFile is given below.
			string xmlname3 = Environment.CurrentDirectory + "\\ACAAR03_c.xml";
			string xmlname4 ;
			xmlname1 = Environment.CurrentDirectory + "\\ACAAR03_a.xml";
			xmlname2 = Environment.CurrentDirectory + "\\ACAAR03_b.xml";
			xmlname4 = Environment.CurrentDirectory + "\\AAR03.xsd";

			// Blocks 1 to 3 are each written to their own file, with the table and row element
			// names shown.
			outBlock.WriteXmlFile("a", "single_record", "", 1, "ACAAR03_a.xml");
			outBlock.WriteXmlFile("b", "multi_record_1", "", 2, "ACAAR03_b.xml");
			outBlock.WriteXmlFile("c", "multi_record_2", "", 3, "ACAAR03_c.xml");

			try
			{
				// The schema is loaded first so that the three files fill the tables defined in
				// AAR03.xsd, and InferSchema adds anything the schema lacks.
				ds.ReadXmlSchema(xmlname4);
				ds.ReadXml(xmlname1, XmlReadMode.InferSchema);
				ds.ReadXml(xmlname2, XmlReadMode.InferSchema);
				ds.ReadXml(xmlname3, XmlReadMode.InferSchema);
			}
			catch(Exception ex) 
			{
				// After the error is shown, execution continues, so the report is still bound to
				// whatever data was loaded.
				MessageBox.Show(ex.ToString());
			}

			// The filled DataSet is bound to the ACAAR03 report, and the report is then shown in
			// the viewer.
			ACAAR03 ForTest = new ACAAR03();
			ForTest.SetDataSource(ds);
			crystalReportViewer1.ReportSource = ForTest;
			this.EFMsgInfo = "报表查询成功!";

		}

		/// <summary>
		/// Formats a numeric string with en-US group separators and two decimals, e.g. "1234567.5"
		/// becomes "1,234,567.50". Empty input is returned as it is; non-numeric input throws.
		/// </summary>
		private string to_fenge(string s)
		{
			// s + "" turns null into "", so both null and blank input come back unchanged.
			if ((s + "").Trim() == "") return s;
			string  fenge = decimal.Parse(s).ToString("N",nfi);
			return fenge;
		}

		#endregion

		#region 基本EFWIN函数
		private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
		{
			Class1_sm.下拉列表(帐套,efComboBox1,efTextBox1,sender);
			
		}

		private void FormACAAR03_Load(object sender, System.EventArgs e)
		{
			Class1_sm.初始默认值(帐套,efComboBox1,efTextBox1,sender);

		}
		#endregion

        private void FormACAAR03_EF_DO_F3(object sender, EF.EF_Args e)
        {

            // ReportSource is set only at the end of F2, so this stops an export before any query
            // has run.
            if (crystalReportViewer1.ReportSource == null)
            {
                this.EFMsgInfo = "请先生成报表!";
                return;
            }

            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            Font font = new Font("黑体", 21, FontStyle.Bold);
            Font font2 = new Font("黑体", 11, FontStyle.Bold);
            // Block 1 is copied cell by cell, and its columns are created while the first row is
            // being filled.
            for (int i = 0; i < outBlock.blk_info[1].row; i++)
            {
                dt1.Rows.Add();
                for (int j = 0; j < outBlock.blk_info[1].col; j++)
                {
                    if (i == 0)
                    {
                        dt1.Columns.Add();
                    }
                    // Columns 2 and 3 of the main block hold the monthly and year-to-date amounts;
                    // only they are passed through to_fenge, and an empty cell is copied as it is.
                    if (j == 2 || j == 3)
                    {
                        dt1.Rows[i][j] = to_fenge(outBlock.blk_info[1].colvalue[i, j]);
                    }
                    else
                    {
                        dt1.Rows[i][j] = outBlock.blk_info[1].colvalue[i, j];
                    }
                }
            }

            for (int i = 0; i < outBlock.blk_info[2].row; i++)
            {
                dt2.Rows.Add();
                for (int j = 0; j < outBlock.blk_info[2].col; j++)
                {
                    if (i == 0)
                    {
                        dt2.Columns.Add();
                    }
                    // In block 2 the amounts are in columns 1 and 2, unlike block 1, where they
                    // are in columns 2 and 3.
                    if (j == 2 || j == 1)
                    {
                        dt2.Rows[i][j] = to_fenge(outBlock.blk_info[2].colvalue[i, j]);
                    }
                    else
                    {
                        dt2.Rows[i][j] = outBlock.blk_info[2].colvalue[i, j];
                    }
                }
            }

            // The header rows are inserted after the data, so when a table is written at sheet row
            // 4 (or 23), its header lands on that row and its data starts one row below.
            dt1.Rows.InsertAt(dt1.NewRow(), 0);
            dt1.Rows[0][0] = "项目";
            dt1.Rows[0][1] = "行次";
            dt1.Rows[0][2] = "本月数";
            dt1.Rows[0][3] = "本年累计数";

            dt2.Rows.InsertAt(dt2.NewRow(), 0);
            dt2.Rows[0][0] = "项目";
            dt2.Rows[0][1] = "本月数";
            dt2.Rows[0][2] = "本年累计数";

            // The sheet layout is fixed. The title sits in row 1, merged across block 1's column
            // count, and row 2 holds block 0's values. The main table starts at row 4, the
            // supplementary label is in row 22, and the second table starts at row 23.
            ExcelAccess excel = new ExcelAccess();
            excel.Open();
            excel.MergeCells(1, 1, 1, outBlock.blk_info[1].col);
            excel.SetFont(1, 1, 1, outBlock.blk_info[1].col, font);
            excel.SetFont(4, 1, 4, outBlock.blk_info[1].col, font2);
            excel.SetFont(23, 1, 23, outBlock.blk_info[2].col, font2);
            excel.SetCellText(1, 1, 1, outBlock.blk_info[1].col, "损益表");
            excel.SetCellText(2, 1, 2, 1, "单位:" + outBlock.blk_info[0].colvalue[0, 1]);
            excel.SetCellText(2, 3, 2, 3, outBlock.blk_info[0].colvalue[0, 0]);
            excel.SetCellText(2, 4, 2, 4, "金额: 元");
            excel.SetCellText(22, 1, 22, 1, "补充资料:");
            excel.SetCellText(dt1, 4, 1, true);
            excel.SetCellText(dt2, 23, 1, true);
            // The borders sit at fixed rows 4, 5 and 20, and 23, 24 and 29, whatever the row
            // counts read above.
            excel.SetBordersEdge(4, 1, 4, 4, ExcelConstants.BordersEdge.Bottom, ExcelConstants.BordersLineStyle.Solid, ExcelConstants.BordersWeight.Thin);
            excel.SetBordersEdge(5, 1, 5, 4, ExcelConstants.BordersEdge.Bottom, ExcelConstants.BordersLineStyle.Solid, ExcelConstants.BordersWeight.Thin);
            excel.SetBordersEdge(20, 1, 20, 4, ExcelConstants.BordersEdge.Top, ExcelConstants.BordersLineStyle.Solid, ExcelConstants.BordersWeight.Thin);
            excel.SetBordersEdge(23, 1, 23, 3, ExcelConstants.BordersEdge.Bottom, ExcelConstants.BordersLineStyle.Solid, ExcelConstants.BordersWeight.Thin);
            excel.SetBordersEdge(24, 1, 24, 3, ExcelConstants.BordersEdge.Bottom, ExcelConstants.BordersLineStyle.Solid, ExcelConstants.BordersWeight.Thin);
            excel.SetBordersEdge(29, 1, 29, 3, ExcelConstants.BordersEdge.Top, ExcelConstants.BordersLineStyle.Solid, ExcelConstants.BordersWeight.Thin);
            excel.SetColumnWidth(4, 20, 1, 4);
            excel.SetColumnWidth(23, 29, 1, 2);

            // The fonts are disposed only after saving, because SetFont has already used them.
            excel.Save();
            font.Dispose();
            font2.Dispose();
        }


	}
}
