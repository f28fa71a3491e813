/*
 * An account-title lookup dialog. On load it reads a company code and a starting account code from
 * shared EF_Args slots, picks a level and fills the grid through the acaapopx_inq service.
 * Pressing Enter in either text field runs the query again. A single click on a row expands or
 * collapses the rows beneath it. A double click copies that row's twelve fields into list and
 * closes the dialog with OK, after which callers read list through Get_result, GetResult or
 * GetResult2.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using EF;
using EI;

namespace AC
{
	public class FormACAAPOPX: EFFormBase
	{
		private EF.EFGroupBox efGroupBox2;
		private EF.EFLabelText efLabelText1;
		private EF.EFGroupBox efGroupBox1;
		private EF.EFGrid efGrid1;
		private EF.EFLabelText efLabelText2;
		private EF.EFButton efBT_ok;
		private EF.EFButton efBT_inq;
		private EF.EFButton efBT_cancel;
		private EF.EFComboBox efComboBox1;
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel6;

		
		/// <summary>
		/// Twelve slots, filled by the double click: index 0 holds account_title_code and index 11
		/// holds del_flag. A grid cell that is empty leaves its slot at the " " default.
		/// </summary>
		private string[] list = new string[]{" "," "," "," "," "," "," "," "," "," "," "," "};

		//程序中需要用到的变量定义
	    private string company_code = " ";
	    private string account_title_code = " ";

		private System.ComponentModel.IContainer components = null;
		
		public FormACAAPOPX()
		{
			InitializeComponent();
		}

		public string[] Get_result()
		{
		    return list;
		}

		// FormACAAM22 reads the chosen code and name under these names.
		public string GetResult() { return list[0]; }
		public string GetResult2() { return list[1]; }
	
		private void FormACAAPOPX_Load(object sender, System.EventArgs e)
		{
            //   取得由客户成传入的参数值
            company_code         = EF.EF_Args.common_parameter_6;
		    // Resets the shared slot to " " after reading it, so a later reader does not see this
		    // form's company code.
		    EF.EF_Args.common_parameter_6 = " ";

            // A " " argument becomes "" here, so the code field starts empty and its length test
            // below sees 0, which selects index 0.
            if(EF.EF_Args.common_parameter_7 == " ")  EF.EF_Args.common_parameter_7 = "";
            account_title_code   = EF.EF_Args.common_parameter_7;
		    EF.EF_Args.common_parameter_7 = " ";
		  
            //   设置画面上的显示项目
            efLabelText1.EFEnterText = "";
            efLabelText1.EFEnterText = account_title_code;
            // Presets the level list from the code length: 4 gives index 0, 7 gives index 1, 10
            // gives index 2, and any other length gives index 0. For example, "1001002" has length
            // 7 and selects index 1 (二级).
            if(account_title_code.Length == 4) efComboBox1.SelectedIndex = 0 ;
            else
            {
              if(account_title_code.Length == 7) efComboBox1.SelectedIndex = 1 ;
              else
              {
               if(account_title_code.Length == 10) efComboBox1.SelectedIndex = 2 ;
               else efComboBox1.SelectedIndex = 0 ;
              }
            }
            efGrid1.AllowEditing = false;
            query();
		}
	
		private void efGrid1_DoubleClick(object sender, System.EventArgs e)
		{
		   int i=0; 
           i = efGrid1.RowSel;
           // RowSel of 0 or below means no data row is selected, so the double click does nothing.
           if(i <= 0) return;

           // Each column is copied only when it is non-empty; otherwise the slot keeps its
           // previous value.
           if(!(efGrid1[i,"account_title_code"].ToString().Equals(""))) 
            list[0] = efGrid1[i,"account_title_code"].ToString() ;
           if(!(efGrid1[i,"account_title_cname"].ToString().Equals(""))) 
            list[1] = efGrid1[i,"account_title_cname"].ToString() ;
           if(!(efGrid1[i,"id_code_type"].ToString().Equals(""))) 
            list[2] = efGrid1[i,"id_code_type"].ToString() ;
           if(!(efGrid1[i,"id_code_desc"].ToString().Equals(""))) 
            list[3] = efGrid1[i,"id_code_desc"].ToString() ;
           if(!(efGrid1[i,"ref_code_type"].ToString().Equals(""))) 
            list[4] = efGrid1[i,"ref_code_type"].ToString() ;
           if(!(efGrid1[i,"ref_code_desc"].ToString().Equals(""))) 
            list[5] = efGrid1[i,"ref_code_desc"].ToString() ;
           if(!(efGrid1[i,"currency_kind"].ToString().Equals(""))) 
            list[6] = efGrid1[i,"currency_kind"].ToString() ;
           if(!(efGrid1[i,"qty_flag"].ToString().Equals(""))) 
            list[7] = efGrid1[i,"qty_flag"].ToString() ;
           if(!(efGrid1[i,"qty_unit"].ToString().Equals(""))) 
            list[8] = efGrid1[i,"qty_unit"].ToString() ;
           if(!(efGrid1[i,"start_use_flag"].ToString().Equals(""))) 
            list[9] = efGrid1[i,"start_use_flag"].ToString() ;
           if(!(efGrid1[i,"voucher_or_not_flag"].ToString().Equals(""))) 
            list[10] = efGrid1[i,"voucher_or_not_flag"].ToString() ;
           if(!(efGrid1[i,"del_flag"].ToString().Equals(""))) 
            list[11] = efGrid1[i,"del_flag"].ToString() ;

 		   // Setting DialogResult to OK before Close lets a ShowDialog caller tell a chosen row
 		   // from a dismissal.
 		   DialogResult = DialogResult.OK;
 		   Close();
		}	

		/// <summary>
		/// Works as a toggle on the clicked row. It first deletes every later row that FindRow
		/// matches against the clicked code, starting at the row below. Only when nothing was
		/// deleted does it call acaam03_inq_3 and insert the returned rows under the clicked row.
		/// </summary>
		private void efGrid1_Click_1(object sender, System.EventArgs e)
		{
            int  i = 0;
            int  n = 0;
		    int j = 0;
            int  iStart = efGrid1.Row;
            string strCode;
            
            if(iStart > 0)
            {
             strCode = efGrid1[efGrid1.Row,"account_title_code"].ToString().Trim();
		     if(strCode == "")  return;
             // Redraw stays off while rows are removed or inserted, and it is switched back on at
             // the end and on the service-error return.
             efGrid1.Redraw             = false;
 
             while(true)
             {
               // FindRow is called with caseSensitive true, fullMatch false and wrap false, and
               // returns a value of 0 or below when it finds no match. Each removal shifts the
               // rows below it up, so the search restarts from the same iStart+1.
               i = Int32.Parse(efGrid1.FindRow(strCode,iStart+1,(efGrid1.Cols["account_title_code"]).Index,true,false,false).ToString());
               if ( i>0 )
               {
                 efGrid1.Rows.Remove(i);
                 n = i;
                 j = 1;
               }
               else
               {
                break;
               }
             }
             // j stays 0 only when no row was removed; a click that collapsed rows therefore does
             // not fetch them again.
             if(j == 0 && i <= 0)
             {
              if(efGrid1.Row > 0)
              {
               //  对科目表进行查询
               EIInfo EIin = new EIInfo();
               EIin.SetColName(1,"company_code");
               EIin.SetColVal(1,"company_code",company_code);
               EIin.SetColName(2,"account_title_code");
               EIin.SetColVal(1,"account_title_code",strCode);
               EIin.SetColName(3,"del_flag");
               EIin.SetColVal(1,"del_flag","Y");

               EIInfo EIout =  EITuxedo.CallService("acaam03_inq_3",EIin);
               // A nonzero flag means the call failed. Redraw is restored here because the return
               // skips the final Redraw = true.
               if(EIout.sys_info.flag != 0) {efGrid1.Redraw = true;return ;}
 

               efGrid1.Redraw = false;
               // Result rows go directly beneath the clicked row in service order. For example,
               // with row 3 clicked and 2 results, the new rows become rows 4 and 5.
               int iLastRow    = efGrid1.Row + 1;
               n = 1;
               // Service rows are numbered from 1 through blk_info[0].Row.
               while(n <= EIout.blk_info[0].Row)
               {
                  efGrid1.Rows.Insert(iLastRow);
                  efGrid1[iLastRow,"account_title_code"]   = EIout.GetColVal(n,"account_title_code").Trim() ;
                  efGrid1[iLastRow,"account_title_cname"]  = EIout.GetColVal(n,"account_title_cname").Trim() ;
                  efGrid1[iLastRow,"id_code_type"]         = EIout.GetColVal(n,"id_code_type").Trim() ;
                  efGrid1[iLastRow,"id_code_desc"]         = EIout.GetColVal(n,"id_code_desc").Trim() ;
                  efGrid1[iLastRow,"ref_code_type"]        = EIout.GetColVal(n,"ref_code_type").Trim() ;
                  efGrid1[iLastRow,"ref_code_desc"]        = EIout.GetColVal(n,"ref_code_desc").Trim() ;
                  efGrid1[iLastRow,"start_use_flag"]       = EIout.GetColVal(n,"start_use_flag").Trim() ;
                  efGrid1[iLastRow,"currency_kind"]        = EIout.GetColVal(n,"currency_kind").Trim() ;
                  efGrid1[iLastRow,"qty_flag"]             = EIout.GetColVal(n,"qty_flag").Trim() ;
                  efGrid1[iLastRow,"qty_unit"]             = EIout.GetColVal(n,"qty_unit").Trim() ;                  
                  efGrid1[iLastRow,"voucher_or_not_flag"]  = EIout.GetColVal(n,"voucher_or_not_flag").Trim() ;
                  efGrid1[iLastRow,"del_flag"]             = EIout.GetColVal(n,"del_flag").Trim() ;
                  iLastRow ++;
                  n ++ ;
               }
 
		       // The status label reports either that the account has no sub-accounts or how many
		       // detail rows were found.
		       if(EIout.blk_info[0].Row == 0) efLabel2.Text = "此科目无下级科目";
		       else efLabel2.Text =  "查询成功，共查询到" + EIout.blk_info[0].Row.ToString() + "条明细记录！";
              }
             }
            // Reached after both collapse and expand, so the grid repaints once after all the
            // changes.
            efGrid1.Redraw = true;
            }
		}


		/// <summary>
		/// Builds the query level from the level list, then overrides it from the entered code
		/// length. It sends company, code, name and level to acaapopx_inq and loads the returned
		/// block into the grid.
		/// </summary>
		private void query()
		{
		    string cLevel = efComboBox1.Text.Trim() ;
		    int    iLevel       = 0 ;
		    int    iLen         = 0 ;
    

		    // 四级 and 五级, or an empty choice, fall through to level 0.
		    if(cLevel == "一级" ) iLevel = 1;
		    else
		    {
		      if(cLevel == "二级" ) iLevel = 2;
		      else
		      {
		        if(cLevel == "三级" ) iLevel = 3;
		        else              iLevel = 0; 
		      }
		    }

		    // When a code is entered, its trimmed length decides the level: 1–4 gives 1, 5–7 gives
		    // 2, 8–10 gives 3, and anything longer gives 0. For example, "100101" has length 6 and
		    // gives level 2.
		    if(efLabelText1.EFEnterText != "" && efLabelText1.EFEnterText != " ")
		    {
		     iLen = efLabelText1.EFEnterText.ToString().Trim().Length;
		     if(iLen <= 4 ) iLevel = 1;
		     else
		     {
		      if( iLen > 4 && iLen <= 7 ) iLevel = 2;
		      else
		      {
		       if( iLen > 7 && iLen <= 10 ) iLevel = 3;
		       else                         iLevel = 0; 
		      }
		     }
            } 
            

//          对科目表进行查询
           EIInfo EIin = new EIInfo();
           EIin.SetColName(1,1,"company_code");
           EIin.SetColName(1,2,"account_title_code");
           EIin.SetColName(1,3,"account_title_cname");
           EIin.SetColName(1,4,"level");

           EIin.SetColVal(1,"company_code",      company_code);
           // The code is sent as typed, without the trim used for the length test.
           EIin.SetColVal(1,"account_title_code",efLabelText1.EFEnterText);
           EIin.SetColVal(1,"account_title_cname",efLabelText2.EFEnterText);    
           EIin.SetColVal(1,"level",              iLevel);    

           EIInfo EIout =  EITuxedo.CallService("acaapopx_inq",EIin);

           EIout.GetBlockVal(efGrid1);
 
		}


		private void efLabelText1_DoEnterPress(object sender, System.EventArgs e)
		{
 		    query();
		}

		private void efLabelText2_DoEnterPress(object sender, System.EventArgs e)
		{
		    query();
		}

		#region AC人员生成的代码
		/// <summary>
		/// Disposes the designer container only when called with disposing true, then lets the base
		/// form release its own resources.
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAPOPX));
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efComboBox1 = new EF.EFComboBox(this.components);
			this.efLabel1 = new EF.EFLabel();
			this.efLabelText2 = new EF.EFLabelText();
			this.efLabelText1 = new EF.EFLabelText();
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efBT_ok = new EF.EFButton();
			this.efBT_inq = new EF.EFButton();
			this.efBT_cancel = new EF.EFButton();
			this.efLabel2 = new EF.EFLabel();
			this.efLabel6 = new EF.EFLabel();
			this.efGroupBox2.SuspendLayout();
			this.efGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.efBT_ok)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.efBT_inq)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.efBT_cancel)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.efComboBox1);
			this.efGroupBox2.Controls.Add(this.efLabel1);
			this.efGroupBox2.Controls.Add(this.efLabelText2);
			this.efGroupBox2.Controls.Add(this.efLabelText1);
			this.efGroupBox2.Location = new System.Drawing.Point(23, 40);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox2.Size = new System.Drawing.Size(704, 69);
			this.efGroupBox2.TabIndex = 3;
			this.efGroupBox2.TabStop = false;
			this.efGroupBox2.Text = "查询条件区";
			// 
			// efComboBox1
			// 
			this.efComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.efComboBox1.EFCname = "";
			this.efComboBox1.EFDropDown = false;
			this.efComboBox1.FormattingEnabled = true;
			this.efComboBox1.Items.AddRange(new object[] {
            "一级",
            "二级",
            "三级",
            "四级",
            "五级"});
			this.efComboBox1.Location = new System.Drawing.Point(79, 29);
			this.efComboBox1.Name = "efComboBox1";
			this.efComboBox1.Size = new System.Drawing.Size(101, 20);
			this.efComboBox1.TabIndex = 7;
			// 
			// efLabel1
			// 
			this.efLabel1.AutoSize = true;
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(20, 33);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(53, 12);
			this.efLabel1.TabIndex = 6;
			this.efLabel1.Text = "展开级数";
			// 
			// efLabelText2
			// 
			this.efLabelText2.BackColor = System.Drawing.Color.Transparent;
			this.efLabelText2.EFArrange = EF.ArrangeMode.Rowwise;
			this.efLabelText2.EFCname = "会计科目内容";
			this.efLabelText2.EFEname = null;
			this.efLabelText2.EFEnterText = "";
			this.efLabelText2.EFLeaveExpression = ".*";
			this.efLabelText2.EFLen = 32767;
			this.efLabelText2.EFType = EF.ValueType.Varchar;
			this.efLabelText2.EFUpperCase = false;
			this.efLabelText2.Location = new System.Drawing.Point(426, 29);
			this.efLabelText2.Name = "efLabelText2";
			this.efLabelText2.Size = new System.Drawing.Size(256, 21);
			this.efLabelText2.TabIndex = 5;
			this.efLabelText2.DoEnterPress += new EF.EFLabelText.EFEnterPressEventHandler(this.efLabelText2_DoEnterPress);
			// 
			// efLabelText1
			// 
			this.efLabelText1.BackColor = System.Drawing.Color.Transparent;
			this.efLabelText1.EFArrange = EF.ArrangeMode.Rowwise;
			this.efLabelText1.EFCname = "会计科目";
			this.efLabelText1.EFEname = null;
			this.efLabelText1.EFEnterText = "";
			this.efLabelText1.EFLeaveExpression = ".*";
			this.efLabelText1.EFLen = 32767;
			this.efLabelText1.EFType = EF.ValueType.Varchar;
			this.efLabelText1.EFUpperCase = false;
			this.efLabelText1.Location = new System.Drawing.Point(216, 29);
			this.efLabelText1.Name = "efLabelText1";
			this.efLabelText1.Size = new System.Drawing.Size(178, 21);
			this.efLabelText1.TabIndex = 2;
			this.efLabelText1.DoEnterPress += new EF.EFLabelText.EFEnterPressEventHandler(this.efLabelText1_DoEnterPress);
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efGrid1);
			this.efGroupBox1.Location = new System.Drawing.Point(23, 119);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
			this.efGroupBox1.Size = new System.Drawing.Size(704, 302);
			this.efGroupBox1.TabIndex = 4;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询结果";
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
			this.efGrid1.EFCols = 14;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 13;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.Location = new System.Drawing.Point(23, 28);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.Rows.DefaultSize = 18;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(659, 257);
			this.efGrid1.TabIndex = 0;
			this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click_1);
			this.efGrid1.DoubleClick += new System.EventHandler(this.efGrid1_DoubleClick);
			// 
			// efBT_ok
			// 
			this.efBT_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
			this.efBT_ok.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efBT_ok.EnabledEx = false;
			this.efBT_ok.FnNo = 0;
			this.efBT_ok.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.efBT_ok.Hint = "";
			this.efBT_ok.Image = ((System.Drawing.Image)(resources.GetObject("efBT_ok.Image")));
			this.efBT_ok.Location = new System.Drawing.Point(351, 220);
			this.efBT_ok.Name = "efBT_ok";
			this.efBT_ok.Size = new System.Drawing.Size(60, 23);
			this.efBT_ok.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.efBT_ok.TabIndex = 26;
			this.efBT_ok.TabStop = false;
			this.efBT_ok.Text = "确认";
			// 
			// efBT_inq
			// 
			this.efBT_inq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
			this.efBT_inq.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efBT_inq.EnabledEx = false;
			this.efBT_inq.FnNo = 0;
			this.efBT_inq.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.efBT_inq.Hint = "";
			this.efBT_inq.Image = ((System.Drawing.Image)(resources.GetObject("efBT_inq.Image")));
			this.efBT_inq.Location = new System.Drawing.Point(233, 220);
			this.efBT_inq.Name = "efBT_inq";
			this.efBT_inq.Size = new System.Drawing.Size(60, 23);
			this.efBT_inq.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.efBT_inq.TabIndex = 25;
			this.efBT_inq.TabStop = false;
			this.efBT_inq.Text = "查询";
			// 
			// efBT_cancel
			// 
			this.efBT_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
			this.efBT_cancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efBT_cancel.EnabledEx = false;
			this.efBT_cancel.FnNo = 0;
			this.efBT_cancel.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.efBT_cancel.Hint = "";
			this.efBT_cancel.Image = ((System.Drawing.Image)(resources.GetObject("efBT_cancel.Image")));
			this.efBT_cancel.Location = new System.Drawing.Point(469, 220);
			this.efBT_cancel.Name = "efBT_cancel";
			this.efBT_cancel.Size = new System.Drawing.Size(60, 23);
			this.efBT_cancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.efBT_cancel.TabIndex = 27;
			this.efBT_cancel.TabStop = false;
			this.efBT_cancel.Text = "取消";
			// 
			// efLabel2
			// 
			this.efLabel2.AutoSize = true;
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(358, 435);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(59, 12);
			this.efLabel2.TabIndex = 31;
			this.efLabel2.Text = "999999999";
			// 
			// efLabel6
			// 
			this.efLabel6.AutoSize = true;
			this.efLabel6.BackColor = System.Drawing.Color.Transparent;
			this.efLabel6.ForeColor = System.Drawing.Color.Red;
			this.efLabel6.Location = new System.Drawing.Point(43, 435);
			this.efLabel6.Name = "efLabel6";
			this.efLabel6.Size = new System.Drawing.Size(233, 12);
			this.efLabel6.TabIndex = 41;
			this.efLabel6.Text = "提示：回车代表查询，双击代表返回具体值";
			// 
			// FormACAAPOPX
			// 
			this.ClientSize = new System.Drawing.Size(762, 465);
			this.Controls.Add(this.efLabel6);
			this.Controls.Add(this.efGroupBox1);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efBT_ok);
			this.Controls.Add(this.efBT_inq);
			this.Controls.Add(this.efBT_cancel);
			this.Controls.Add(this.efLabel2);
			this.Name = "FormACAAPOPX";
			this.Load += new System.EventHandler(this.FormACAAPOPX_Load);
			this.Controls.SetChildIndex(this.efLabel2, 0);
			this.Controls.SetChildIndex(this.efBT_cancel, 0);
			this.Controls.SetChildIndex(this.efBT_inq, 0);
			this.Controls.SetChildIndex(this.efBT_ok, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efLabel6, 0);
			this.efGroupBox2.ResumeLayout(false);
			this.efGroupBox2.PerformLayout();
			this.efGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.efBT_ok)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.efBT_inq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.efBT_cancel)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
