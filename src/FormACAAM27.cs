/*
 * Maintains the records of one selected company code through four remote services: an inquiry
 * service, plus insert, update and delete services for the F3, F4 and F5 keys. For each key, the
 * PRE handler unlocks the grid for editing. The DO handler sends the whole grid. On success it
 * locks the grid again and reloads through query_total; on failure it shows the service message
 * and sets the hold flag. query_total writes its outcome into is_msg, which the handlers then
 * append to their own status text. On load, the combo box is filled with the company codes linked
 * to the current user.
 */
namespace AC
{
	using System;
	using EF;
	using EI;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Text;
	using System.Data.OleDb;
	using C1.Win.C1FlexGrid;

	public class FormACAAM27 : EF.EFForm
	{
		private string is_msg;
		/// <summary>
		/// Holds the most recent inquiry reply; query_total reads its flag and its first block's
		/// row count.
		/// </summary>
		private EI.EIInfo outBlock_query;

		private EF.EFGroupBox efGroupBox1;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFComboBox efComboBox1;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel1;
		private EF.EFTextBox efTextBox1;
		private EF.EFGrid efGrid1;
		/// <summary>
		/// Flag from the latest insert, update or delete reply; zero counts as success and every DO
		/// handler branches on it.
		/// </summary>
		private int info_flag = 0;
		private System.ComponentModel.IContainer components = null;

		public FormACAAM27()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// 显示总记录数
		/// </summary>
		private void FormACAAM27_EF_DO_F2(object sender, EF.EF_Args e)
		{
			// The return value is ignored, so whatever is_msg holds is shown, including a failure
			// or "no records" message.
			query_total();	
			EFMsgInfo = is_msg;
		}

		private void FormACAAM27_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{
			efGrid1.AllowEditing = true;
			efGrid1.EFAllowMenuNew = true;

			// Appends one blank row and ticks it, so the new row is among the chosen rows when F3
			// runs; a grid of 5 rows becomes 6 with index 5 ticked.
			efGrid1.EFRows = efGrid1.EFRows + 1;
			efGrid1[efGrid1.EFRows-1,"check_option"]=true;			
		}

		private void FormACAAM27_EF_DO_F3(object sender, EF.EF_Args e)
		{
			EFMsgInfo = "";

			if (efGrid1.EFChoiceCount == 0)
			{
				EFMsgInfo = "操作前请先选择记录！";
				return;
			}

			// Stamps the combo's company code into every ticked row before sending, so inserted
			// rows belong to the selected company.
			Copy_Cell(efGrid1,"company_code",efComboBox1.Text);

			EI.EIInfo inBlock = new EIInfo();
			// The whole grid is packed into the request; which rows count as chosen is left to the
			// grid's choice marks.
			inBlock.SetBlockVal(efGrid1);

			EI.EIInfo outBlock = EITuxedo.CallService("acaad1_ins", inBlock);
			info_flag = outBlock.sys_info.flag;
			if( info_flag == 0 )
				EFMsgInfo = "新增成功!";
			else
			{
				EFMsgInfo = outBlock.sys_info.msg;
				// On failure the grid is neither locked nor reloaded, so the entered rows stay in
				// place for correction and resubmission.
				ef_args.buttonStatusHold=true;
				return;
			}

			ef_args.buttonStatusHold=false;
			efGrid1.AllowEditing = false;
			efGrid1.EFAllowMenuNew = false;
			// Reloading replaces the grid with server data, which drops the ticked blank row added
			// in PRE_DO_F3.
			query_total();

			EFMsgInfo = EFMsgInfo + " 重新" + is_msg;
		}

		private void FormACAAM27_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			ef_args.buttonStatusHold=false;
			efGrid1.AllowEditing = false;
			efGrid1.EFAllowMenuNew = false;
			query_total();
			EFMsgInfo = "重新" + is_msg;
		}

		private void FormACAAM27_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			efGrid1.AllowEditing = true;	
			ef_args.buttonStatusHold=false;		
		}

		private void FormACAAM27_EF_DO_F4(object sender, EF.EF_Args e)
		{
			EFMsgInfo = "";

			if (efGrid1.EFChoiceCount == 0)
			{
				EFMsgInfo = "操作前请先选择记录！";
				return;
			}

			EI.EIInfo inBlock = new EIInfo();
			inBlock.SetBlockVal(efGrid1);

			EI.EIInfo outBlock = EITuxedo.CallService("acaad1_upd", inBlock);
			info_flag = outBlock.sys_info.flag;
			if( info_flag == 0 )
				EFMsgInfo = "修改成功！";
			else
			{
				EFMsgInfo = outBlock.sys_info.msg;
				ef_args.buttonStatusHold=true;
				return;
			}

			efGrid1.AllowEditing = false;	
			ef_args.buttonStatusHold=false;
			query_total();

			EFMsgInfo = "修改成功！ " + "重新" + is_msg;
		}

		private void FormACAAM27_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			// Closes any open cell editor before query_total overwrites the grid.
			if (efGrid1.Editor != null)	efGrid1.FinishEditing(true);

			query_total();	
			EFMsgInfo = "重新" + is_msg;
			efGrid1.AllowEditing = false;	
			ef_args.buttonStatusHold=false;
		}

		private void FormACAAM27_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			efGrid1.AllowEditing = true;		
			efGrid1.EFAllowMenuNew = false;
		}

		private void FormACAAM27_EF_DO_F5(object sender, EF.EF_Args e)
		{
			EFMsgInfo = "";
            
			if (efGrid1.EFChoiceCount == 0)
			{
				EFMsgInfo = "操作前请先选择记录！";
				return;
			}

			EI.EIInfo inBlock = new EIInfo();
			EI.EIInfo.eiinfo_sys EIsys = new EIInfo.eiinfo_sys();
			inBlock.SetBlockVal(efGrid1);

			EI.EIInfo outBlock = EITuxedo.CallService("acaad1_del", inBlock);
			info_flag = outBlock.sys_info.flag;
			if( info_flag == 0 )
				EFMsgInfo = "删除成功！";
			else
			{
				EFMsgInfo = outBlock.sys_info.msg;
				ef_args.buttonStatusHold=true;
				return;
			}

			efGrid1.AllowEditing = false;
			ef_args.buttonStatusHold=false;
			query_total();
			EFMsgInfo = EFMsgInfo + " 重新" + is_msg;
		}

		private void FormACAAM27_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			if (efGrid1.Editor != null)	efGrid1.FinishEditing(true);

			query_total();	
			EFMsgInfo = "重新" + is_msg;
			efGrid1.AllowEditing = false;	
			ef_args.buttonStatusHold=false;
		}

		/// <summary>
		/// 查询记录数
		/// </summary>
		private int query_total()
		{
			// The editor is closed first because GetBlockVal rewrites the grid underneath it.
			if (efGrid1.Editor != null)	efGrid1.FinishEditing(true);

			is_msg = "";

			EI.EIInfo inBlock = new EIInfo();
			inBlock.SetColName(1,"company_code" ); 
			inBlock.SetColVal(1,"company_code",efComboBox1.Text );
	
			outBlock_query = EITuxedo.CallService("acaad1_inq", inBlock);
			// The grid is filled from the reply before the flag is checked, so a failed inquiry
			// still writes the reply's contents into the grid.
			outBlock_query.GetBlockVal(efGrid1);
			if(outBlock_query.sys_info.flag != 0)
			{
				is_msg = outBlock_query.sys_info.msg;
				return -1;
			}

			// Both a failure and an empty result return -1; 0 is returned only when rows exist.
			// For example, 12 rows yield the count message with 12.
			if(outBlock_query.blk_info[0].Row==0)
			{
				is_msg = "查询成功,没有查询到记录！";
				return -1;
			}
			is_msg = "查询成功,总行数为" + outBlock_query.blk_info[0].Row + "！";
			return 0;
		}

		private void FormACAAM01_Load(object sender, System.EventArgs e)
		{
			EI.EIInfo inBlock = new EIInfo();
			// Limits the list to company codes linked to the current user id; single quotes in the
			// id are doubled so the id stays inside the SQL literal.
			string qstr="select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + Convert.ToString(inBlock.sys_info.userid).Replace("'", "''") + "') order by company_code ";
			Class1_sm.初始默认值( qstr, efComboBox1, efTextBox1 );
		}
		
		private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
		{
			EI.EIInfo inBlock = new EIInfo();
			string qstr="select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in ( select company_code from tacaamk where user_id = '" + Convert.ToString(inBlock.sys_info.userid).Replace("'", "''") + "') order by company_code ";
			// The query is rebuilt each time the list is opened, using the same user filter as on
			// load.
			Class1_sm.下拉列表( qstr, efComboBox1, efTextBox1 );		
		}

		private void Copy_Cell(EF.EFGrid Grid1, string col_name, string str)
		{
			for (int i =0;i<Grid1.Rows.Count;i++)
			{
				// The cell value is compared as text; a row never ticked (null) is not chosen.
				if (Convert.ToString(Grid1[i,"check_option"]).Equals("True"))
				{
					Grid1[i,col_name] = str;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's component container only on an explicit dispose, not from a
			// finalizer.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAM27));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efComboBox1 = new EF.EFComboBox(this.components);
			this.efLabel2 = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.efTextBox1 = new EF.EFTextBox();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efComboBox1);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.Controls.Add(this.efTextBox1);
			this.efGroupBox1.Location = new System.Drawing.Point(27, 57);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox1.Size = new System.Drawing.Size(816, 83);
			this.efGroupBox1.TabIndex = 6;
			this.efGroupBox1.Text = "查询条件";
			// 
			// efComboBox1
			// 
			this.efComboBox1.EFCname = "";
			this.efComboBox1.EFDropDown = true;
			this.efComboBox1.FormattingEnabled = true;
			this.efComboBox1.Location = new System.Drawing.Point(76, 40);
			this.efComboBox1.Name = "efComboBox1";
			this.efComboBox1.Size = new System.Drawing.Size(74, 20);
			this.efComboBox1.TabIndex = 3;
			this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
			// 
			// efLabel2
			// 
			this.efLabel2.AutoSize = true;
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(178, 43);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(77, 12);
			this.efLabel2.TabIndex = 2;
			this.efLabel2.Text = "帐套中文名称";
			// 
			// efLabel1
			// 
			this.efLabel1.AutoSize = true;
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(17, 43);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(53, 12);
			this.efLabel1.TabIndex = 1;
			this.efLabel1.Text = "帐套代码";
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Location = new System.Drawing.Point(261, 40);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(211, 21);
			this.efTextBox1.TabIndex = 0;
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.efGrid1);
			this.efGroupBox2.Location = new System.Drawing.Point(27, 156);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox2.Size = new System.Drawing.Size(965, 432);
			this.efGroupBox2.TabIndex = 7;
			this.efGroupBox2.Text = "数据显示区";
			// 
			// efGrid1
			// 
			this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 10;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 9;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.Location = new System.Drawing.Point(19, 38);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(913, 358);
			this.efGrid1.TabIndex = 0;
			// 
			// FormACAAM27
			// 
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efGroupBox1);
			this.Controls.Add(this.efGroupBox2);
			this.Name = "FormACAAM27";
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM27_EF_DO_F5);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM27_EF_DO_F3);
			this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM27_EF_PRE_DO_F5);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM27_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM27_EF_CANCEL_DO_F5);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM27_EF_CANCEL_DO_F3);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM27_EF_DO_F4);
			this.Load += new System.EventHandler(this.FormACAAM01_Load);
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM27_EF_PRE_DO_F4);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM27_EF_CANCEL_DO_F4);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACAAM27_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox1.PerformLayout();
			this.efGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
