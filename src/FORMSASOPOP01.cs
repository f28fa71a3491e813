/*
 * A modal dialog for choosing one user record. ReturnValue creates the form, copies two flags from
 * the caller's block and shows it. The user picks a search mode and types at least two characters,
 * then presses Enter or the query button. query sends the criteria to the "acamp04_user" service
 * and fills the grid with the reply. A click checks only the clicked row; OK or a double-click
 * close with DialogResult.OK, and ReturnValue then returns the checked row through output1, or an
 * empty block through output2 otherwise.
 */
using EF;
using EI;
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace AC
{
  public class FORMSASOPOP01 : EFFormBase
  {
    private EFStatusBar EFMsgInfo;
    private EFGroupBox efGroupBox2;
    private EFGroupBox efGroupBox1;
    private EFLabel efLabel11;
    private EFComboBox efCB_cxxz;
    private EFButton efBT_inq;
    private EFButton efBT_ok;
    private EFButton efBT_cancel;
    private EFGrid efGrid1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBox1;
    private System.ComponentModel.IContainer components = null;

    public FORMSASOPOP01()
    {
      InitializeComponent();   
    }

    private void FORMSASOPOP01_Load(object sender, EventArgs e)
    {
      // The pinyin-initials mode is the default, and focus goes to the text box so typing can
      // start at once.
      efCB_cxxz.Text = "名称拼音首字母";
     this.textBox1.Select();
     this.textBox1.Focus();

    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FORMSASOPOP01));
      this.EFMsgInfo = new EF.EFStatusBar(this.components);
      this.efBT_cancel = new EF.EFButton();
      this.efBT_ok = new EF.EFButton();
      this.efBT_inq = new EF.EFButton();
      this.efGroupBox2 = new EF.EFGroupBox(this.components);
      this.efGrid1 = new EF.EFGrid(this.components);
      this.efGroupBox1 = new EF.EFGroupBox(this.components);
      this.label1 = new System.Windows.Forms.Label();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.efLabel11 = new EF.EFLabel();
      this.efCB_cxxz = new EF.EFComboBox(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.efBT_cancel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.efBT_ok)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.efBT_inq)).BeginInit();
      this.efGroupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
      this.efGroupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // EFMsgInfo
      // 
      this.EFMsgInfo.Location = new System.Drawing.Point(0, 454);
      this.EFMsgInfo.Name = "EFMsgInfo";
      this.EFMsgInfo.Size = new System.Drawing.Size(572, 22);
      this.EFMsgInfo.TabIndex = 22;
      // 
      // efBT_cancel
      // 
      this.efBT_cancel.BackColor = System.Drawing.Color.FromArgb(0, 192, 192, 192);
      this.efBT_cancel.DialogResult = System.Windows.Forms.DialogResult.None;
      this.efBT_cancel.EnabledEx = false;
      this.efBT_cancel.FnNo = 0;
      this.efBT_cancel.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
      this.efBT_cancel.Hint = "";
      this.efBT_cancel.Image = ((System.Drawing.Image)(resources.GetObject("efBT_cancel.Image")));
      this.efBT_cancel.Location = new System.Drawing.Point(391, 416);
      this.efBT_cancel.Name = "efBT_cancel";
      this.efBT_cancel.Size = new System.Drawing.Size(63, 30);
      this.efBT_cancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.efBT_cancel.TabIndex = 21;
      this.efBT_cancel.TabStop = false;
      this.efBT_cancel.Text = "取消";
      this.efBT_cancel.Click += new System.EventHandler(this.efBT_cancel_Click);
      // 
      // efBT_ok
      // 
      this.efBT_ok.BackColor = System.Drawing.Color.FromArgb(0, 192, 192, 192);
      this.efBT_ok.DialogResult = System.Windows.Forms.DialogResult.None;
      this.efBT_ok.EnabledEx = false;
      this.efBT_ok.FnNo = 0;
      this.efBT_ok.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
      this.efBT_ok.Hint = "";
      this.efBT_ok.Image = ((System.Drawing.Image)(resources.GetObject("efBT_ok.Image")));
      this.efBT_ok.Location = new System.Drawing.Point(257, 416);
      this.efBT_ok.Name = "efBT_ok";
      this.efBT_ok.Size = new System.Drawing.Size(63, 30);
      this.efBT_ok.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.efBT_ok.TabIndex = 20;
      this.efBT_ok.TabStop = false;
      this.efBT_ok.Text = "确认";
      this.efBT_ok.Click += new System.EventHandler(this.efBT_ok_Click);
      // 
      // efBT_inq
      // 
      this.efBT_inq.BackColor = System.Drawing.Color.FromArgb(0, 192, 192, 192);
      this.efBT_inq.DialogResult = System.Windows.Forms.DialogResult.None;
      this.efBT_inq.EnabledEx = false;
      this.efBT_inq.FnNo = 0;
      this.efBT_inq.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
      this.efBT_inq.Hint = "";
      this.efBT_inq.Image = ((System.Drawing.Image)(resources.GetObject("efBT_inq.Image")));
      this.efBT_inq.Location = new System.Drawing.Point(122, 416);
      this.efBT_inq.Name = "efBT_inq";
      this.efBT_inq.Size = new System.Drawing.Size(63, 30);
      this.efBT_inq.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.efBT_inq.TabIndex = 19;
      this.efBT_inq.TabStop = false;
      this.efBT_inq.Text = "查询";
      this.efBT_inq.Click += new System.EventHandler(this.efBT_inq_Click);
      // 
      // efGroupBox2
      // 
      this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
      this.efGroupBox2.Controls.Add(this.efGrid1);
      this.efGroupBox2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
      this.efGroupBox2.Location = new System.Drawing.Point(-4, 92);
      this.efGroupBox2.Name = "efGroupBox2";
      this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
      this.efGroupBox2.Size = new System.Drawing.Size(580, 323);
      this.efGroupBox2.TabIndex = 18;
      this.efGroupBox2.TabStop = false;
      this.efGroupBox2.Text = "多记录区";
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
      this.efGrid1.EFCols = 17;
      this.efGrid1.EFRows = 2;
      this.efGrid1.EFUserCols = 16;
      this.efGrid1.EFUserRows = 1;
      this.efGrid1.Location = new System.Drawing.Point(8, 39);
      this.efGrid1.Name = "efGrid1";
      this.efGrid1.Rows.Count = 2;
      this.efGrid1.Rows.DefaultSize = 18;
      this.efGrid1.ShowCursor = true;
      this.efGrid1.Size = new System.Drawing.Size(563, 279);
      this.efGrid1.TabIndex = 4;
      this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
      this.efGrid1.DoubleClick += new System.EventHandler(this.efGrid1_DoubleClick);
      // 
      // efGroupBox1
      // 
      this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
      this.efGroupBox1.Controls.Add(this.label1);
      this.efGroupBox1.Controls.Add(this.textBox1);
      this.efGroupBox1.Controls.Add(this.efLabel11);
      this.efGroupBox1.Controls.Add(this.efCB_cxxz);
      this.efGroupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
      this.efGroupBox1.Location = new System.Drawing.Point(-4, 40);
      this.efGroupBox1.Name = "efGroupBox1";
      this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
      this.efGroupBox1.Size = new System.Drawing.Size(580, 51);
      this.efGroupBox1.TabIndex = 17;
      this.efGroupBox1.TabStop = false;
      this.efGroupBox1.Text = "查询条件输入区";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.label1.Location = new System.Drawing.Point(239, 27);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(53, 12);
      this.label1.TabIndex = 52;
      this.label1.Text = "查询条件";
      // 
      // textBox1
      // 
      this.textBox1.Location = new System.Drawing.Point(298, 25);
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new System.Drawing.Size(266, 21);
      this.textBox1.TabIndex = 51;
      this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
      // 
      // efLabel11
      // 
      this.efLabel11.BackColor = System.Drawing.Color.Transparent;
      this.efLabel11.ForeColor = System.Drawing.SystemColors.WindowText;
      this.efLabel11.Location = new System.Drawing.Point(21, 23);
      this.efLabel11.Name = "efLabel11";
      this.efLabel11.Size = new System.Drawing.Size(63, 23);
      this.efLabel11.TabIndex = 50;
      this.efLabel11.Text = "查询选择";
      this.efLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // efCB_cxxz
      // 
      this.efCB_cxxz.EFCname = "";
      this.efCB_cxxz.EFDropDown = false;
      this.efCB_cxxz.ItemHeight = 12;
      this.efCB_cxxz.Items.AddRange(new object[] {
            "用户代码",
            "用户名称",
            "名称拼音首字母"});
      this.efCB_cxxz.Location = new System.Drawing.Point(91, 24);
      this.efCB_cxxz.Name = "efCB_cxxz";
      this.efCB_cxxz.Size = new System.Drawing.Size(119, 20);
      this.efCB_cxxz.TabIndex = 49;
      // 
      // FORMSASOPOP01
      // 
      this.ClientSize = new System.Drawing.Size(572, 476);
      this.Controls.Add(this.EFMsgInfo);
      this.Controls.Add(this.efGroupBox2);
      this.Controls.Add(this.efGroupBox1);
      this.Controls.Add(this.efBT_cancel);
      this.Controls.Add(this.efBT_ok);
      this.Controls.Add(this.efBT_inq);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FORMSASOPOP01";
      this.Text = "用户信息选择";
      this.Load += new System.EventHandler(this.FORMSASOPOP01_Load);
      this.Controls.SetChildIndex(this.efBT_inq, 0);
      this.Controls.SetChildIndex(this.efBT_ok, 0);
      this.Controls.SetChildIndex(this.efBT_cancel, 0);
      this.Controls.SetChildIndex(this.efGroupBox1, 0);
      this.Controls.SetChildIndex(this.efGroupBox2, 0);
      this.Controls.SetChildIndex(this.EFMsgInfo, 0);
      ((System.ComponentModel.ISupportInitialize)(this.efBT_cancel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.efBT_ok)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.efBT_inq)).EndInit();
      this.efGroupBox2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
      this.efGroupBox1.ResumeLayout(false);
      this.efGroupBox1.PerformLayout();
      this.ResumeLayout(false);
    }

     /// <summary>
     /// Copies each row whose check_option is true into block 1 of a new EIInfo, numbering output
     /// rows from 1 (i0). Every grid column from index 1 on becomes a column name, with its display
     /// text as the value. This happens only when EFChoiceCount is exactly 1; otherwise the block
     /// stays empty. Example: data rows 1 to 3 with only row 2 checked give one output row, i0 = 1,
     /// holding row 2's values.
     /// </summary>
     public outputdate output1
    {
      get
      {
        int j = 0, i0 = 0, i;
        int rowCount = efGrid1.Rows.Count;
        int chkCount = efGrid1.EFChoiceCount;

        outputdate outBlock = new outputdate();

        int cnt3 = efGrid1.Cols.Count;
        string xx3;
        string yy3;
        if (chkCount == 1)
        {
          i = 1;
          i0 = 1;
          while (i < rowCount)
          {
            // Row 0 is the header and is skipped; the cast expects a bool in check_option on every
            // data row.
            if ((bool)efGrid1[i, "check_option"] == true)
            {
              for (j = 1; j < cnt3; j++)
              {
                xx3 = efGrid1.Cols[j].Name.ToString();
                yy3 = efGrid1.GetDataDisplay(i, xx3).ToString();

                outBlock.outBlock.SetColName(j, xx3);
                outBlock.outBlock.SetColVal(1, i0, j, yy3);
              }

              i0 = i0 + 1;
            }
            i = i + 1;
          }

        }

        return outBlock;
      }
    }

    /// <summary>
    /// The cancel path: always a fresh, empty block.
    /// </summary>
    public outputdate output2
    {
      get
      {
        outputdate outBlock = new outputdate();
        return outBlock;
      }

    }

    private void efBT_inq_Click(object sender, EventArgs e)
    {
      query();
    }

    private void efBT_ok_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
      Close();
    }

    private void efBT_cancel_Click(object sender, EventArgs e)
    {
      // Only closes, so the result is not OK and ReturnValue takes output2.
      Close();
    }

    private void efGrid1_DoubleClick(object sender, EventArgs e)
    {
      // The Click raised before a double-click has already checked the current row, so that row is
      // returned.
      DialogResult = DialogResult.OK;
      Close();
    }

    private void efGrid1_Click(object sender, EventArgs e)
    {
      // Clearing every row first keeps at most one row checked at a time.
      for (int i = 1; i < efGrid1.Rows.Count; i++)
      {
        efGrid1[i, "check_option"] = false;
      }

      // Row 0 is the header, so a click that leaves Row at 0 or below checks nothing.
      if (efGrid1.Row > 0)
      {
        efGrid1[efGrid1.Row, "check_option"] = true;
      }
    }

    /// <summary>
    /// On flag 0, shows the row count of the reply's first block and returns true. Otherwise shows
    /// msg and sqlcode and returns false, so query leaves the grid unchanged.
    /// </summary>
    private bool ShowReturnMsg(EIInfo outBlock)
    {
      if (outBlock.sys_info.flag == 0)
      {
        int retRow = outBlock.blk_info[0].Row;

        EFMsgInfo.Text = "  提示：查询到该用户的" + retRow.ToString() + "条信息";

        return true;
      }
      else
      {

        EFMsgInfo.Text = "  提示：查询失败，" + outBlock.sys_info.msg + "，sqlcode=" + outBlock.sys_info.sqlcode;
        return false;
      }

    }

    private EIInfo loadBlock;

    /// <summary>
    /// The flags come from row 1 of sendinBlock and are stored before ShowDialog, so every query
    /// made in the dialog forwards them. The string result is always empty; the selection travels
    /// in returnBlock.
    /// </summary>
    public static string ReturnValue(EIInfo sendinBlock, out EIInfo returnBlock)
    {

      FORMSASOPOP01 frm = new FORMSASOPOP01();
    
      frm.s_active_check_flag = sendinBlock.GetColVal(1, "active_check_flag");
      frm.s_mode_check_flag = sendinBlock.GetColVal(1, "mode_check_flag");
   
      frm.ShowDialog();
 
      if (frm.DialogResult == DialogResult.OK)
      {

        outputdate outBlock = frm.output1;


        returnBlock = outBlock.outBlock;
      }
      else
      {

        outputdate outBlock = frm.output2;


        returnBlock = outBlock.outBlock;
      }

      return "";

    }

    public class outputdate
    {
      public EIInfo outBlock = new EIInfo();
    }


   private string s_active_check_flag;
   private string s_mode_check_flag;

    /// <summary>
    /// The chosen mode fills one criterion from the trimmed text and sets the other two to a single
    /// space. Input shorter than two characters stops with a status message. Example: mode "用户代码"
    /// with " A1 " sends user_code "A1".
    /// </summary>
    private void query()
    {
      EIInfo sendinBlock = new EIInfo();

      string user_code = "";
      string user_name = "";
      string user_name_py = "";

      //判断查询条件选择
      if (efCB_cxxz.Text == "用户代码")
      {
        user_code = textBox1.Text.ToString().Trim();
        user_name = " ";
        user_name_py = " ";
        if (user_code.Length < 2)
        {
          EFMsgInfo.Text = " 提示：至少输入用户代码的前 2 位.";
          return;
        }
      }
      else if (efCB_cxxz.Text == "用户名称")
      {
        user_code = " ";
        user_name = textBox1.Text.ToString().Trim();
        user_name_py = " ";
        if (user_name.Length < 2)
        {
          EFMsgInfo.Text = " 提示：至少输入 2 个汉字的用户名称.";
          return;
        }
      }
      else if (efCB_cxxz.Text == "名称拼音首字母")
      {
        user_code = " ";
        user_name = " ";
        user_name_py = textBox1.Text.ToString().Trim();
        if (user_name_py.Length < 2)
        {
          EFMsgInfo.Text = " 提示：至少输入 2 个字母的用户名称拼音首字母.";
          return;
        }
      }

      

      // The five criteria are named as columns 1 to 5 and set in row 1 of the request.
      sendinBlock.SetColName(1, "user_code");
      sendinBlock.SetColVal(1, "user_code", user_code);
      sendinBlock.SetColName(2, "user_name");
      sendinBlock.SetColVal(1, "user_name", user_name);
      sendinBlock.SetColName(3, "active_check_flag");
      sendinBlock.SetColVal(1, "active_check_flag", s_active_check_flag);
      sendinBlock.SetColName(4, "mode_check_flag");
      sendinBlock.SetColVal(1, "mode_check_flag", s_mode_check_flag);
      sendinBlock.SetColName(5, "user_name_py");
      sendinBlock.SetColVal(1, "user_name_py", user_name_py);

      loadBlock = EITuxedo.CallService("acamp04_user", sendinBlock);

      bool check_flag = ShowReturnMsg(loadBlock);

      if (!check_flag) return;

      // Only a successful reply reaches this point; the grid is filled and its columns fitted to
      // their contents.
      loadBlock.GetBlockVal(efGrid1);
      efGrid1.AutoSizeCols();

      efGrid1.EFAllowMenu = false;

    }

    private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
       // Enter arrives as a carriage return and runs the same query as the button.
       if(e.KeyChar.ToString()=="\r")
      {
        query();
      }
    }
  }
}
