/*
 * Shows a pick list of rows returned by the acaam2_pop_inq service for the company code passed in
 * through EF_Args.common_parameter_1, and hands the chosen row back through the same shared
 * parameters. On load the query fills the grid and clears the incoming code. After that, only the
 * check_option column can be edited. Submitting with exactly one ticked row closes the form,
 * leaving its account_title_code in common_parameter_1 and its account_title_cname in
 * common_parameter_2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EF;
using EI;
namespace AC
{
	public class FormACAAM22_pop : EFFormBase
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFGrid efGrid1;
		private EF.EFButton efButton1;
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM22_pop));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efButton1 = new EF.EFButton();
			this.efGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.Controls.Add(this.efGrid1);
            this.efGroupBox1.Location = new System.Drawing.Point(6, 16);
			this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Size = new System.Drawing.Size(337, 395);
			this.efGroupBox1.TabIndex = 0;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "数据显示区";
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
			this.efGrid1.EFCols = 4;
			this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 3;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(6, 21);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(325, 368);
			this.efGrid1.TabIndex = 1;
			this.efGrid1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_BeforeEdit);
			// 
			// efButton1
			// 
			this.efButton1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.efButton1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efButton1.Hint = "";
            this.efButton1.Location = new System.Drawing.Point(98, 417);
			this.efButton1.Name = "efButton1";
            this.efButton1.Size = new System.Drawing.Size(135, 26);
			this.efButton1.TabIndex = 1;
			this.efButton1.Text = "提交记录";
			this.efButton1.Click += new System.EventHandler(this.efButton1_Click);
			// 
			// FormACAAM22_pop
			// 
			this.ClientSize = new System.Drawing.Size(349, 455);
			this.Controls.Add(this.efButton1);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormACAAM22_pop";
			this.Load += new System.EventHandler(this.PopFormACAAM22_Load);
			this.efGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		public FormACAAM22_pop()
		{
			InitializeComponent();
			// Row 0 is the header, so one row leaves the grid empty until the query fills it;
			// editing stays off until Load finishes.
			efGrid1.Rows.Count = 1;
			efGrid1.AllowEditing = false;
		}
		private void PopFormACAAM22_Load(object sender, System.EventArgs e)
		{
			QueryForm();
			efGrid1.AllowEditing = true;
		}
		private int QueryForm()
		{
			EIInfo pInput = new EIInfo();
			EIInfo pOutput;
			string code = EF_Args.common_parameter_1;
			pInput.SetColName(1, 1, "company_code");
			pInput.SetColVal(1, 1, "company_code", code);
			pOutput = EITuxedo.CallService("acaam2_pop_inq", pInput);
			pOutput.GetBlockVal(efGrid1);
			// The incoming code is cleared before the result is checked, so it is gone on failure
			// as well.
			EF_Args.common_parameter_1 = "";
			if ((pOutput.sys_info.sqlcode != 0))
			{
				MessageBox.Show("查询失败!");
				return -1;
			}
			if ((pOutput.blk_info[0].Row == 0))
			{
				MessageBox.Show("查询成功,没有查询到记录!");
				return -1;
			}
			return 0;
		}
		private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if ((efGrid1.Cols[e.Col].Name == "check_option"))
				e.Cancel = false;
			else
                e.Cancel = true;
		}
		private void efButton1_Click(object sender, System.EventArgs e)
		{
			int checked_nu = 0;
			for (int i = 1; (i < efGrid1.Rows.Count); i++)
				if (efGrid1[i,"check_option"].ToString().Trim().Equals("True"))
				{
					// Every ticked row overwrites both parameters; with several ticks they are
					// cleared again below while the form stays open.
					EF_Args.common_parameter_1 = efGrid1[i,"account_title_code"].ToString();
					EF_Args.common_parameter_2 = efGrid1[i,"account_title_cname"].ToString();
					checked_nu++;
				}
			if ((checked_nu == 1))
				this.Close();
			else
			{
				if ((checked_nu == 0))
					MessageBox.Show("请先选择一条记录!");
				else
				{
					EF_Args.common_parameter_1 = "";
					EF_Args.common_parameter_2 = "";
					MessageBox.Show("请只选择一条记录!");
				}
			}
		}
	}
}
