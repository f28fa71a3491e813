/*
 * Lets the user look up voucher description entries and return one to the caller. The query button
 * sends the company code and both text-box filters to the acaama_inq service and loads the reply
 * into the grid. A click on the grid clears the tick on every row but the current one. The confirm
 * button stores the ticked row's voucher_desc and closes the form, and a caller then reads it
 * through Get_result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using EF;
using EI;

namespace AC
{
	/// <summary>
	/// 凭证摘要档多栏查询。
	/// </summary>
	public class FormACAAPOP1 : EFFormBase
	{
		private EFGroupBox efGroupBox1;
		private EFGroupBox efGroupBox2;
		private EF.EFTextBox efTextBox2;
		private EFLabel efLabel2;
		private EF.EFTextBox efTextBox1;
		private EFLabel efLabel1;
		private EF.EFGrid efGrid1;
		private EFButton efButton1;
		private EFButton efButton2;
		private EFButton efButton3;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Stays " " until a confirm succeeds, then holds the trimmed description of the confirmed
		/// row.
		/// </summary>
		private string voucher_desc = " ";
		/// <summary>
		/// A value of " " means the company code has not yet been taken from EF_Args.
		/// </summary>
		private string company_code = " ";

		public FormACAAPOP1()
		{
			// 该调用是 Windows 窗体设计器所必需的。
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAPOP1));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efTextBox2 = new EF.EFTextBox();
			this.efLabel2 = new EF.EFLabel();
			this.efTextBox1 = new EF.EFTextBox();
			this.efLabel1 = new EF.EFLabel();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efButton1 = new EF.EFButton();
			this.efButton2 = new EF.EFButton();
			this.efButton3 = new EF.EFButton();
			this.efGroupBox1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.Controls.Add(this.efTextBox2);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efTextBox1);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.Location = new System.Drawing.Point(13, 30);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(484, 87);
			this.efGroupBox1.TabIndex = 0;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询条件";
			// 
			// efTextBox2
			// 
			this.efTextBox2.EFEname = null;
			this.efTextBox2.EFLeaveExpression = ".*";
			this.efTextBox2.EFLen = 32767;
			this.efTextBox2.Location = new System.Drawing.Point(113, 52);
			this.efTextBox2.Name = "efTextBox2";
			this.efTextBox2.Size = new System.Drawing.Size(268, 21);
			this.efTextBox2.TabIndex = 3;
			// 
			// efLabel2
			// 
			this.efLabel2.AutoSize = true;
			this.efLabel2.Location = new System.Drawing.Point(14, 57);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(77, 12);
			this.efLabel2.TabIndex = 2;
			this.efLabel2.Text = "凭证摘要内容";
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Location = new System.Drawing.Point(113, 25);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(114, 21);
			this.efTextBox1.TabIndex = 1;
			// 
			// efLabel1
			// 
			this.efLabel1.AutoSize = true;
			this.efLabel1.Location = new System.Drawing.Point(15, 29);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(77, 12);
			this.efLabel1.TabIndex = 0;
			this.efLabel1.Text = "凭证摘要代码";
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.Controls.Add(this.efGrid1);
			this.efGroupBox2.Location = new System.Drawing.Point(13, 123);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(484, 368);
			this.efGroupBox2.TabIndex = 1;
			this.efGroupBox2.TabStop = false;
			this.efGroupBox2.Text = "查询结果";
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
			this.efGrid1.Location = new System.Drawing.Point(17, 32);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(447, 319);
			this.efGrid1.TabIndex = 0;
			this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
			// 
			// efButton1
			// 
			this.efButton1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.efButton1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efButton1.Hint = "";
			this.efButton1.Location = new System.Drawing.Point(73, 497);
			this.efButton1.Name = "efButton1";
			this.efButton1.Size = new System.Drawing.Size(94, 33);
			this.efButton1.TabIndex = 2;
			this.efButton1.Text = "查询";
			this.efButton1.Click += new System.EventHandler(this.efButton1_Click);
			// 
			// efButton2
			// 
			this.efButton2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.efButton2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efButton2.Hint = "";
			this.efButton2.Location = new System.Drawing.Point(207, 497);
			this.efButton2.Name = "efButton2";
			this.efButton2.Size = new System.Drawing.Size(84, 33);
			this.efButton2.TabIndex = 3;
			this.efButton2.Text = "确定";
			this.efButton2.Click += new System.EventHandler(this.efButton2_Click);
			// 
			// efButton3
			// 
			this.efButton3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.efButton3.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efButton3.Hint = "";
			this.efButton3.Location = new System.Drawing.Point(340, 497);
			this.efButton3.Name = "efButton3";
			this.efButton3.Size = new System.Drawing.Size(87, 32);
			this.efButton3.TabIndex = 4;
			this.efButton3.Text = "关闭";
			this.efButton3.Click += new System.EventHandler(this.efButton3_Click);
			// 
			// FormACAAPOP1
			// 
			this.ClientSize = new System.Drawing.Size(512, 542);
			this.Controls.Add(this.efButton3);
			this.Controls.Add(this.efButton2);
			this.Controls.Add(this.efButton1);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormACAAPOP1";
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox1.PerformLayout();
			this.efGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void efButton1_Click(object sender, System.EventArgs e)
		{
			// On the first query the code is taken from the shared parameter, which is then reset
			// to " " so it is used only once. Later queries reuse the stored value.
			if(company_code==" ")
			{
				company_code = EF_Args.common_parameter_7;
				EF_Args.common_parameter_7 = " ";
			}

			EIInfo send_info=new EIInfo();
			send_info.SetColName(1,1,"company_code");
			send_info.SetColName(1,2,"voucher_desc_code");
			send_info.SetColName(1,3,"voucher_desc");
			send_info.SetColVal(1,"company_code",company_code);
			send_info.SetColVal(1,"voucher_desc_code",efTextBox1.Text);
			send_info.SetColVal(1,"voucher_desc",efTextBox2.Text);

			EIInfo server_info=EITuxedo.CallService("acaama_inq",send_info);
			server_info.GetBlockVal(efGrid1);
		}

		private void efButton2_Click(object sender, System.EventArgs e)
		{
			int i=0;
			// Confirms only when exactly one row is chosen; otherwise a prompt is shown and the
			// form stays open.
			if(efGrid1.EFChoiceCount==1)
			{
				// The selected row is a fallback that a ticked row found by the scan overrides.
				// The scan starts at 1, past the header row.
				i=efGrid1.RowSel;
				// Scans for the ticked row.
				for(int r=1;r<efGrid1.Rows.Count;r++)
					if(efGrid1[r,"check_option"].ToString()=="True")
						i=r;
				voucher_desc=efGrid1.GetDataDisplay(i,"voucher_desc").Trim();
				this.Close();   			                    
			}
			else
				MessageBox.Show("请选择一行数据作为返回数据!");
		}

		private void efButton3_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Returns " " unless a row was confirmed before the form closed.
		/// </summary>
		public string Get_result()
		{
			return voucher_desc;
		}

		private void efGrid1_Click(object sender, System.EventArgs e)
		{
			// Clearing the other ticks keeps the choice to a single row, which the confirm check
			// needs.
			for(int i=1;i<efGrid1.Rows.Count;i++)
				if(efGrid1[i,"check_option"].ToString()=="True")
					if(i!=efGrid1.Row)
						efGrid1[i,"check_option"]=false;
		}

		private void efGrid1_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Only the check_option column may be edited; an edit in any other column is
			// cancelled.
			if(efGrid1.Cols[e.Col].Name=="check_option")
				e.Cancel=false;
			else
				e.Cancel=true;
		}


	}
}
