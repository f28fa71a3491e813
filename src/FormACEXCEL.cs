/*
 * Lets the user pick an .xls file, list its sheets, load one sheet into the grid, and send the
 * grid to back-end services in batches. OpenFile_Click stores the path and fills the sheet list
 * through RetrieveSheetnames. F3 reads the chosen sheet with LiteExcel into an EIInfo block and
 * shows it in efGrid1. F4 runs a duplicate check on the first grid row, then posts the rows batch
 * by batch to the insert service named at form start. The path box, sheet combo and grid are
 * shared state, so F3 needs a picked file and sheet, and F4 needs the grid that F3 filled; F2
 * resets all three.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using EF;
using EI;
using MM;
using MM.LiteExcel;


namespace AC
{
    /// <summary>
    /// Summary description for FormACEXCEL.
    /// </summary>
    public partial class FormACEXCEL : EF.EFForm
    {
      
        /// <summary>
        /// Full path from the open dialog; F3 loads the workbook from it, and F2 clears it.
        /// </summary>
        private string strFilePath;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox Open_Excel_File;
        private System.Windows.Forms.ComboBox cboSheetnames;
        private EF.EFButton OpenFile;
        private EF.EFLabelText efLT_EXCEL_FILE_PATH;
        private System.Windows.Forms.GroupBox groupBox1;
        private EF.EFGrid efGrid1;
        private System.Windows.Forms.Label label1;
        
        private string Insert_QC_Table_Servicename;
        private string Validation_Service_name;
        private string Insert_PT_Table_Servicename;
        private string main_backlog_code;
        private string import_method;
        private EF.EFLabelText efLT_OFFSET;
        private System.Data.DataTable _dt;       
        public int Offset = 50;

        /// <summary>
        /// Reader that lists sheet names; RetrieveSheetnames disposes and replaces it each time a
        /// file is picked.
        /// </summary>
        private MM.ExcelReader _exr = null;
        private int flag = 0;
        private System.ComponentModel.IContainer components = null;

        public FormACEXCEL()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        private void FormACEXCEL_Load(object sender, System.EventArgs e)
        {
            // The path box and batch-size box are filled only by code (the dialog and F2), never
            // by typing.
            efLT_EXCEL_FILE_PATH.EFTextRef.ReadOnly = true;
            efLT_OFFSET.EFTextRef.ReadOnly = true;
        }

        private void FormACEXCEL_EF_START_FORM_BY_EF(object sender, EF.EF_Args i_args)
        {
              // F4 stores the sheet's bank statement lines, checked by acaa31_check, through the
              // insert service of the same lines.
              Insert_QC_Table_Servicename = "acaa31_ins";
              // Called for both the EP and EF start events, so the service name and empty grid are
              // set however the form is opened.
              MMWRLib.Init_efGrid(efGrid1);
        }

        private void OpenFile_Click(object sender, System.EventArgs e)
        {
            try
            {
                // This local dialog hides the designer field of the same name.
                OpenFileDialog openFileDialog1=new OpenFileDialog();
                openFileDialog1.Filter="Excel文件(*.xls)|*.xls";
                openFileDialog1.FilterIndex = 1;
              
                // CheckFileExists defaults to true, so an OK result means the chosen file exists.
                if(openFileDialog1.ShowDialog()==DialogResult.OK)
                {
                    if(openFileDialog1.FileName.ToString()!=null && openFileDialog1.CheckFileExists==true)
                    {
                        strFilePath=openFileDialog1.FileName.ToString();
                        // The path must reach the text box first, because RetrieveSheetnames reads
                        // the file name from the box, not from strFilePath.
                        efLT_EXCEL_FILE_PATH.EFEnterText=strFilePath.ToString();
                        RetrieveSheetnames();
                      System.Console.WriteLine("{0}",strFilePath.ToString());
                        
                    }
                }

            }
            catch(Exception err)
            {
                MessageBox.Show("出现错误："+err.Message);            
            }
        }

        /// <summary>
        /// Clears strFilePath and the sheet list, so F3 returns at its guard until a new file is
        /// picked.
        /// </summary>
        private void FormACEXCEL_EF_DO_F2(object sender, EF.EF_Args e)
        {
            // The inputs are put back to their designer values without rebuilding the controls,
            // and the read-only settings from the Load handler are applied again.
            efLT_EXCEL_FILE_PATH.EFEnterText = "";
            efLT_OFFSET.EFEnterText = "50";
            cboSheetnames.Items.Clear();
            efLT_EXCEL_FILE_PATH.EFTextRef.ReadOnly = true;
            efLT_OFFSET.EFTextRef.ReadOnly = true;
            strFilePath="";
            MMWRLib.Init_efGrid(efGrid1);
        }

        private void FormACEXCEL_EF_DO_F3(object sender, EF.EF_Args e)
        {
            int intRow=0;
            int intCol=0;
            int j = 1;
            string svalue;

            try
            { 
                // Returns silently, with the cursor unchanged, when no file is chosen or no sheet
                // is selected.
                if (string.Equals(efLT_EXCEL_FILE_PATH.EFEnterText.ToString(),string.Empty) || cboSheetnames.SelectedIndex<0)
                {
                    return;
                }
                this.Cursor = Cursors.WaitCursor;

                EIInfo eiIn = new EIInfo();

                String excelFilename = strFilePath.ToString();
                MM.LiteExcel.ExcelFile xlsFile = new MM.LiteExcel.ExcelFile();
                xlsFile.LoadXls(excelFilename);
                // Only the first sheet whose name exactly matches the combo text (case-sensitive)
                // is read, because of the break below.
                foreach(MM.LiteExcel.ExcelWorksheet xlsSheet in xlsFile.Worksheets)

                {
                       if(string.Compare(xlsSheet.Name,cboSheetnames.Text.ToString())==0)
                       {
                            for(intCol=0;intCol<xlsSheet.Columns.Count;intCol++)
                            {
                                    // Sheet row 1 gives the column names, set 1-based through j,
                                    // and row 0 gives the caption names in the 0-based block
                                    // arrays; every column is typed as a string of length 50.
                                    eiIn.SetColName(j++, xlsSheet.Cells[1, intCol].Value.ToString());
                                    eiIn.blk_info[0].colcname[intCol] = xlsSheet.Cells[0, intCol].Value.ToString();
                                    eiIn.blk_info[0].collen[intCol] = 50;
                                    eiIn.blk_info[0].coltype[intCol] = "string";
                            }
                             // Rows 2 and 3 are skipped, and data starts at sheet row 4, which
                             // becomes record 1 (intRow - 3).
                             intRow = 4;
                           
                             for (; intRow < xlsSheet.Rows.Count ; intRow++)
                             {
                                  for(intCol=0;intCol<xlsSheet.Columns.Count;intCol++)
                                  {
                                       try
                                       {
                                          
                                          // Each value gets a trailing space. Any cell whose read
                                          // throws, such as one with a null Value, is left unset
                                          // and the loop goes on.
                                          svalue=xlsSheet.Cells[intRow,intCol].Value.ToString()+" ";
                                          eiIn.SetColVal(intRow-3, (intCol + 1), svalue.ToString());
                                       }
                                       catch(Exception)
                                       {
                                       }
                                 }//for col
                            }//for row
                            break;
                        }//if
                }//foreach


                // Shows the whole block in the grid, with columns sized to their contents.
                eiIn.GetBlockVal(efGrid1,true);
                efGrid1.AutoSizeCols();
               
                this.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                // The failing row and column are logged to the console before the message, and the
                // cursor is restored.
                System.Console.WriteLine("intRow= {0}　　　　intCol={1}", intRow.ToString(), intCol.ToString());
                MessageBox.Show(err.Message, "出现错误：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Cursor = Cursors.Default;


            }
        }

        private void FormACEXCEL_EF_DO_F4(object sender, EF.EF_Args e)
        {
            
            EI.EIInfo eiinCheck = new EI.EIInfo();
            EI.EIInfo eioutCheck = new EI.EIInfo();
            // The duplicate check sends only the company, account and date of grid row 1, so the
            // whole import is judged by its first row.
            eiinCheck.SetColName(1, 1, "company_cname");
            eiinCheck.SetColName(1, 2, "bank_account");
            eiinCheck.SetColName(1, 3, "bank_date");
            eiinCheck.SetColVal(1, 1, "company_cname", efGrid1.GetDataDisplay(1, "company_cname").ToString());
            eiinCheck.SetColVal(1, 1, "bank_account", efGrid1.GetDataDisplay(1, "bank_account").ToString());
            eiinCheck.SetColVal(1, 1, "bank_date", efGrid1.GetDataDisplay(1, "bank_date").ToString());
            eioutCheck = EI.EITuxedo.CallService("acaa31_check", eiinCheck);
            // A nonzero flag means the account is already imported; the grid is cut to one row and
            // nothing is inserted.
            if (eioutCheck.GetSys().flag != 0)
            {
                MessageBox.Show("该银行帐号已经存在，请勿重复导入!");
                base.EFMsgInfo = "该银行帐号已经存在，请勿重复导入!";
                efGrid1.Rows.Count = 1;
            }
            else
            {
                int cnt = 0;
                int pCnt = 0;
                
                int rowscount = 0;
                int sheetsize = 50;
               
                EIInfo eiin = new EIInfo();
                EIInfo eiout = new EIInfo();
                eiin.ed_info.pk_val[0] = this.main_backlog_code;
                eiin.ed_info.pk_val[1] = this.import_method;
                
                    // int.Parse throws on non-numeric text, and there is no catch here, so the
                    // batch size must stay a number.
                    sheetsize = int.Parse(efLT_OFFSET.EFEnterText.ToString());
                    // Data rows rounded down to a multiple of the batch size. With 120 data rows
                    // and size 50: 120 - 20 = 100.
                    rowscount = efGrid1.Rows.Count - efGrid1.Rows.Fixed - (efGrid1.Rows.Count - efGrid1.Rows.Fixed) % sheetsize;
                    cnt = 0;
                    // Runs for cnt = 0 through rowscount / sheetsize. With the 120-row example
                    // this gives three passes, marking rows 1-50, 51-100 and 101-120.
                    while (cnt <= rowscount / sheetsize)
                    {
                        pCnt = 1;
                        while (pCnt <= efGrid1.Rows.Count - efGrid1.Rows.Fixed)
                        {
                            // check_option is true only for rows in (sheetsize*cnt, sheetsize*cnt
                            // + sheetsize], so each pass marks exactly one batch.
                            efGrid1[pCnt, "check_option"] = pCnt > sheetsize * cnt + sheetsize || pCnt <= sheetsize * cnt ? false : true;
                            pCnt++;
                        }

                        // A fresh EIInfo per batch carries only the grid block into the insert
                        // service.
                        eiin = new EIInfo();
                      
                        eiin.blk_info.Initialize();
                         eiin.SetBlockVal(efGrid1);
                        eiout = EI.EITuxedo.CallService(this.Insert_QC_Table_Servicename.ToString(), eiin);
                        // Stops at the first batch the service rejects; batches already sent are
                        // not undone here.
                        if (eiout.GetSys().flag != 0)
                        { break; }
                        cnt++;
                    }
                             
                // The result comes from the last call made: either the failing batch or the final
                // one.
                if (eiout.GetSys().flag == 0)
                {
                    MessageBox.Show("Excel文件导入数据库成功!");
                    base.EFMsgInfo = "Excel文件导入数据库成功!";
                    efGrid1.Rows.Count = 1;
                }
                else
                {
                    MessageBox.Show("Excel文件导入数据库失败!");
                    base.EFMsgInfo = eiout.sys_info.msg;
                }
            }
        }

        private void FormMMSFQCQC_EF_DO_F5(object sender, EF.EF_Args e)
        {
            EIInfo eiEx31In = new EIInfo();

            // The two key values passed to the validation service are the backlog code and import
            // method fields.
            eiEx31In.ed_info.pk_val[0] = this.main_backlog_code;

            eiEx31In.ed_info.pk_val[1] = this.import_method;

            EIInfo EIout = MMWRLib.CallService_1(this.Validation_Service_name.ToString(), eiEx31In);
            if (EIout.sys_info.flag == 0)
            {
                MessageBox.Show("处理成功!");
                base.EFMsgInfo = "处理成功!";
            }
            else
            {
                MessageBox.Show("处理失败!");
                // On failure, the service message, SQL code and SQL message are joined into the
                // status line.
                base.EFMsgInfo = "处理失败" + EIout.sys_info.msg + EIout.sys_info.sqlcode + EIout.sys_info.sqlmes;
            }

        }

        private void FormACEXCEL_EF_DO_F6(object sender, EF.EF_Args e)
        {
            EIInfo eiEx31In = new EIInfo();
          

            eiEx31In.ed_info.pk_val[0] = this.main_backlog_code;
            eiEx31In.ed_info.pk_val[1] = this.import_method;

            // Same key pair as F5, sent to the service named by Insert_PT_Table_Servicename.
            EIInfo EIout = MMWRLib.CallService_1(this.Insert_PT_Table_Servicename.ToString(), eiEx31In);
            if (EIout.sys_info.flag == 0)
            {
                MessageBox.Show("处理成功!");
                base.EFMsgInfo = "处理成功!";
            }
            else
            {
                MessageBox.Show("处理失败!");
                base.EFMsgInfo = "处理失败:" + EIout.sys_info.msg + EIout.sys_info.sqlcode + EIout.sys_info.sqlmes;
            }  
            
        }

        private void FormACEXCEL_EF_DO_F7(object sender, EF.EF_Args e)
        {
            EIInfo setbexp = new EIInfo();
            setbexp.sys_info.formname = this.EFEName;
            // The request carries only the form name; on success the grid is filled and its menu
            // and save-as are enabled.
            EIInfo EIout = EITuxedo.CallService(" ", setbexp);
            if (EIout.GetSys().flag == 0)
            {
                EIout.GetBlockVal(efGrid1, true);
                efGrid1.EFAllowMenu = true;
                efGrid1.EFAllowMenuSaveAs = true;

            }
            else
            {
                base.EFMsgInfo = EIout.sys_info.msg + EIout.sys_info.sqlcode + EIout.sys_info.sqlmes;
            }
        }
      
        private void RetrieveSheetnames()
        {
            try
            {
                cboSheetnames.Items.Clear();
                // The previous reader is disposed before a new one is made, so only one stays
                // alive.
                if (_exr != null)
                {
                    _exr.Dispose();
                    _exr = null;
                }
                _exr = new MM.ExcelReader();
                
                _exr.ExcelFilename = efLT_EXCEL_FILE_PATH.EFEnterText.ToString();
                _exr.Headers = false;
                _exr.MixedData = true;
              
                // When the reader returns null, the list gets the single name "bank" so a sheet
                // can still be picked.
                string[] names = _exr.GetExcelSheetNames();
                if (names != null)
                    cboSheetnames.Items.AddRange(names);
                else
                    cboSheetnames.Items.Add("bank");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "wangyin出现错误: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Makes a reader only when exr is null and hands it back through ref. The sheet name is
        /// taken from the combo, and it throws when no sheet is selected.
        /// </summary>
        private void InitExcel(ref MM.ExcelReader exr)
        {
          
            if (exr == null)
            {
                exr = new MM.ExcelReader();
               
                exr.ExcelFilename = efLT_EXCEL_FILE_PATH.EFEnterText.ToString();
                exr.Headers = false;
                exr.MixedData = true;
            }

            // The connection is kept open even on a reader passed in, not only on a new one.
            exr.KeepConnectionOpen = true;
            if (cboSheetnames.SelectedIndex > -1)
                exr.SheetName = cboSheetnames.Text;
            else
                throw new Exception("请选择Excel文件中的表单！");

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

                // Disposes the designer container and the components added to it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Base cleanup runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACEXCEL));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.Open_Excel_File = new System.Windows.Forms.GroupBox();
            this.efLT_OFFSET = new EF.EFLabelText();
            this.label1 = new System.Windows.Forms.Label();
            this.cboSheetnames = new System.Windows.Forms.ComboBox();
            this.OpenFile = new EF.EFButton();
            this.efLT_EXCEL_FILE_PATH = new EF.EFLabelText();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.efGrid1 = new EF.EFGrid(this.components);
            this.Open_Excel_File.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpenFile)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Open_Excel_File
            // 
            this.Open_Excel_File.Controls.Add(this.efLT_OFFSET);
            this.Open_Excel_File.Controls.Add(this.label1);
            this.Open_Excel_File.Controls.Add(this.cboSheetnames);
            this.Open_Excel_File.Controls.Add(this.OpenFile);
            this.Open_Excel_File.Controls.Add(this.efLT_EXCEL_FILE_PATH);
            this.Open_Excel_File.Location = new System.Drawing.Point(12, 38);
            this.Open_Excel_File.Name = "Open_Excel_File";
            this.Open_Excel_File.Size = new System.Drawing.Size(1000, 72);
            this.Open_Excel_File.TabIndex = 6;
            this.Open_Excel_File.TabStop = false;
            // 
            // efLT_OFFSET
            // 
            this.efLT_OFFSET.BackColor = System.Drawing.Color.Transparent;
            this.efLT_OFFSET.EFArrange = EF.ArrangeMode.Vertical;
            this.efLT_OFFSET.EFCname = "以50行记录为导入单元";
            this.efLT_OFFSET.EFEname = "";
            this.efLT_OFFSET.EFEnterText = "50";
            this.efLT_OFFSET.EFLeaveExpression = ".*";
            this.efLT_OFFSET.EFLen = 32767;
            this.efLT_OFFSET.EFType = EF.ValueType.S;
            this.efLT_OFFSET.EFUpperCase = false;
            this.efLT_OFFSET.Location = new System.Drawing.Point(526, 43);
            this.efLT_OFFSET.Name = "efLT_OFFSET";
            this.efLT_OFFSET.Size = new System.Drawing.Size(129, 21);
            this.efLT_OFFSET.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "请选择正确数据表单";
            // 
            // cboSheetnames
            // 
            this.cboSheetnames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSheetnames.Location = new System.Drawing.Point(123, 44);
            this.cboSheetnames.Name = "cboSheetnames";
            this.cboSheetnames.Size = new System.Drawing.Size(382, 20);
            this.cboSheetnames.TabIndex = 19;
            // 
            // OpenFile
            // 
            this.OpenFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.OpenFile.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OpenFile.EnabledEx = false;
            this.OpenFile.FnNo = 0;
            this.OpenFile.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.OpenFile.Hint = "";
            this.OpenFile.Image = ((System.Drawing.Image)(resources.GetObject("OpenFile.Image")));
            this.OpenFile.Location = new System.Drawing.Point(908, 15);
            this.OpenFile.Name = "OpenFile";
            this.OpenFile.Size = new System.Drawing.Size(72, 24);
            this.OpenFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.OpenFile.TabIndex = 1;
            this.OpenFile.TabStop = false;
            this.OpenFile.Text = "浏 览";
            this.OpenFile.Click += new System.EventHandler(this.OpenFile_Click);
            // 
            // efLT_EXCEL_FILE_PATH
            // 
            this.efLT_EXCEL_FILE_PATH.BackColor = System.Drawing.Color.Transparent;
            this.efLT_EXCEL_FILE_PATH.EFArrange = EF.ArrangeMode.Vertical;
            this.efLT_EXCEL_FILE_PATH.EFCname = "打开EXCEL数据文件";
            this.efLT_EXCEL_FILE_PATH.EFEname = null;
            this.efLT_EXCEL_FILE_PATH.EFEnterText = "";
            this.efLT_EXCEL_FILE_PATH.EFLeaveExpression = ".*";
            this.efLT_EXCEL_FILE_PATH.EFLen = 32767;
            this.efLT_EXCEL_FILE_PATH.EFType = EF.ValueType.S;
            this.efLT_EXCEL_FILE_PATH.EFUpperCase = false;
            this.efLT_EXCEL_FILE_PATH.Location = new System.Drawing.Point(8, 17);
            this.efLT_EXCEL_FILE_PATH.Name = "efLT_EXCEL_FILE_PATH";
            this.efLT_EXCEL_FILE_PATH.Size = new System.Drawing.Size(898, 21);
            this.efLT_EXCEL_FILE_PATH.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.efGrid1);
            this.groupBox1.Location = new System.Drawing.Point(12, 111);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1000, 546);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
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
            this.efGrid1.EFCols = 3;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 2;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(8, 16);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(984, 520);
            this.efGrid1.TabIndex = 0;
            // 
            // FormACEXCEL
            // 
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Open_Excel_File);
            this.Name = "FormACEXCEL";
            this.EF_DO_F7 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACEXCEL_EF_DO_F7);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACEXCEL_EF_DO_F3);
            this.EF_START_FORM_BY_EP += new EF.EFForm.EFFormEvent(this.FormACEXCEL_EF_START_FORM_BY_EF);
            this.EF_START_FORM_BY_EF += new EF.EFForm.EFFormEvent(this.FormACEXCEL_EF_START_FORM_BY_EF);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACEXCEL_EF_DO_F4);
            this.Load += new System.EventHandler(this.FormACEXCEL_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormACEXCEL_EF_DO_F2);
            this.Controls.SetChildIndex(this.Open_Excel_File, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Open_Excel_File.ResumeLayout(false);
            this.Open_Excel_File.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpenFile)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
