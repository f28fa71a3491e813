/*
 * A lookup dialog for reference codes. On load it takes the company, reference type and
 * description from shared EF_Args parameters, shows them and fills the grid through the
 * acaapopz_inq service. Pressing Enter in the type combo, the Chinese-description box or the
 * cost-center box runs the query again. Double-clicking a row stores its code and description in
 * list, which the caller reads through Get_result, and closes the dialog. For type "5" the pick
 * takes two steps: the first double-click fixes a cost center and sets flag to "1", and the second
 * builds a combined code.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EF;
using EI;

namespace AC
{
    public class FormACAAPOPZ : EFFormBase
    {
        private EFGroupBox efGroupBox2;
        private EFLabel efLabel1;		
        private EFGroupBox efGroupBox1;
        private EFGrid efGrid1;
        private EFButton efButton3;
        private EFButton efButton2;
        private EFButton efButton1;
        private EFButton efButton4;
        private EFButton efButton5;
        private EFButton efButton6;
        private EFButton efButton7;
        private EFButton efButton8;
        private EFButton efButton9;
        private EFTextBox efTextBox1;
        private EFLabel efLabel2;
        private EFTextBox efTextBox2;
        private EFComboBox efComboBox1;
        private EFTextBox efTextBox3;
        private EFTextBox efTextBox5;
        private EFLabel efLabel4;
        private EFTextBox efTextBox4;
        private EFLabel efLabel3;
        private EFLabel efLabel5;
        private EFTextBox efTextBox6;
        private EFLabel efLabel6;
        // *****参数字段 ***********
        string[] list = { " ", " " };//参数可以为空

        // *****内部变量**********
		string flag = "0";
		/// <summary>
		/// Context values read once in the Load handler; only used to fill the filter controls.
		/// </summary>
		string company_code = " ";
		string ref_code_type = " ";
		string ref_code_desc = " ";

        /// <summary>
        /// 必须的成员变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormACAAPOPZ()
        {
            //
            // Windows窗体设计支持所必需的
            //
            InitializeComponent();

        }
		
		/// <summary>
        /// 获取返回值
        /// </summary>
        /// <returns></returns>
        public string[] Get_result()
        {
            // Returns the field itself, which holds {" ", " "} unless a double-click stored a
            // selection.
            return list;

        }

        #region   main_code
        private void FormACAAPOPY_Load(object sender, System.EventArgs e)
        {
            //根据上下文传入的参数信息，查询本单元需要的相关数据或者初始化界面
            
			company_code = EF_Args.common_parameter_6;
            // Each shared parameter is reset to a single space right after it is read, so the next
            // form that reads it does not get this value.
            EF_Args.common_parameter_6 = " ";
			ref_code_type = EF_Args.common_parameter_8;
            EF_Args.common_parameter_8 = " ";
			ref_code_desc = EF_Args.common_parameter_9;
            EF_Args.common_parameter_9 = " ";

			this.efTextBox1.Text = company_code;
			this.efComboBox1.Text = ref_code_type;
			this.efTextBox2.Text = ref_code_desc;
			this.efGrid1.AllowEditing=false;
            // The first query always goes out with flag "0".
            this.query();

        }
        #endregion

        #region  Custom functions
		
		private void efGrid1_DoubleClick(object sender, System.EventArgs e)
        {
			
			if (this.efComboBox1.Text.ToString().Equals("5") == true) 
			{
				// An empty efTextBox5 means no cost center has been chosen yet, so this
				// double-click is the first of the two steps.
				if (this.efTextBox5.Text.ToString().Equals("") == false) 
				{
					int row = efGrid1.RowSel;
					if (efGrid1.GetDataDisplay(row, "id_code") != "") 
					{
						// The code is the cost center joined directly to the row code, e.g. cost
						// center "A1" and row "5001" give "A15001". The description joins the
						// cost-center description and the row description with "-".
						if (efGrid1[row, "id_code"].ToString().Equals("") == false) list[0] = this.efTextBox5.Text.ToString() + efGrid1[row, "id_code"].ToString();
						if (efGrid1[row, "id_desc"].ToString().Equals("") == false) list[1] = efTextBox4.Text + "-"+ efGrid1[row, "id_desc"].ToString();
					}
				}
				else
				{
					int rowa = efGrid1.RowSel;
					if (efGrid1.GetDataDisplay(rowa, "id_code") != "") 
					{
					    // Stores the chosen cost center; while this box is non-empty, later
					    // double-clicks take the branch above.
					    this.efTextBox5.Text = efGrid1[rowa,"id_code"].ToString();
						this.efTextBox4.Text = efGrid1[rowa,"id_desc"].ToString();
					}
					this.efLabel3.Text = "请继续选择成本科目!";
					// flag goes to the service as its "flag" column, so the requery runs in the
					// second-step mode.
					this.flag = "1";
					this.query();
					// Returning skips Close, so the dialog stays open for the second pick.
					return;
				}
			}
			else 
			{
				int row = efGrid1.RowSel;
				if (efGrid1.GetDataDisplay(row, "id_code") != "") 
				{
					if (efGrid1[row, "id_code"].ToString().Equals("") == false) list[0] = efGrid1[row, "id_code"].ToString();
					if (efGrid1[row, "id_desc"].ToString().Equals("") == false) list[1] = efGrid1[row, "id_desc"].ToString();
				}
			}
			// Reached also when the row's id_code is blank; list then keeps its earlier content.
			this.Close();
		}
		
		private void efComboBox1_EFDropDownEvent(object sender, System.EventArgs e)
        {
            EIInfo info1 = new EIInfo();
			// Single quotes in the company code are doubled, so the value stays one SQL string
			// literal.
			string sql="select ref_type as 参号类型代码, ref_type_desc as 参号类型说明 from tacaam4 where company_code = '"+this.efTextBox1.Text.Replace("'", "''")+"'";
            Class1_sm.下拉列表(sql,this.efComboBox1,this.efTextBox2);
			// Writing efTextBox3 raises its TextChanged handler, which shows the cost-center
			// controls when the type is "5".
			this.efTextBox3.Text = this.efComboBox1.Text.ToString().Trim();
			this.flag="0";
			// Choosing a type clears the cost center and resets flag, restarting the two-step
			// pick.
			this.efTextBox5.Text = "";
			this.efTextBox4.Text = "";
        }
		
		private void efTextBox3_TextChanged(object sender, System.EventArgs e)
        {
			string txt=this.efComboBox1.Text.ToString();
            // Only type "5" changes visibility here; other types leave the controls as they are.
            switch (txt)
            {
                case "5":
					this.efLabel4.Visible=true;
					this.efLabel3.Visible=true;
					this.efTextBox5.Visible=true;
					this.efTextBox4.Visible=true;
                    break;
            }
        }
		
		private void query()
		{
			// The request is one row of five named columns: param1 is always a blank space and
			// param2 carries the Chinese-description filter.
			EIInfo owin=new EIInfo();
			owin.SetColName(1,1,"company_code");
			owin.SetColName(1,2,"id_code_type");
			owin.SetColName(1,3,"flag");
			owin.SetColName(1,4,"param1");
			owin.SetColName(1,5,"param2");
			
			owin.SetColVal(1,"company_code",this.efTextBox1.Text);
			owin.SetColVal(1,"id_code_type",this.efComboBox1.Text.ToString());
			owin.SetColVal(1,"flag",this.flag);
			owin.SetColVal(1,"param1"," ");
			owin.SetColVal(1,"param2",this.efTextBox6.Text);
			
			
			EIInfo info=EITuxedo.CallService("acaapopz_inq",owin);
			// The service reply is loaded into efGrid1, replacing what the grid showed before.
			info.GetBlockVal(this.efGrid1);
		}
		
		private void efComboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
			// Only Enter triggers a query; other keys pass through unchanged.
			if (e.KeyChar=='\r')
			{
				this.query();
			}
        }
		
		private void efTextBox6_KeyPress(object sender, KeyPressEventArgs e)
        {
			if (e.KeyChar=='\r')
			{
				this.query();
			}
        }
		
		private void efTextBox5_KeyPress(object sender, KeyPressEventArgs e)
        {
			if (e.KeyChar=='\r')
			{
				this.query();
			}
        }

        #endregion

        #region  Windows Form Designer generated code
        /// <summary>
        /// 资源释放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAPOPZ));
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.efTextBox6 = new EF.EFTextBox();
            this.efLabel3 = new EF.EFLabel();
            this.efTextBox4 = new EF.EFTextBox();
            this.efTextBox5 = new EF.EFTextBox();
            this.efLabel4 = new EF.EFLabel();
            this.efTextBox3 = new EF.EFTextBox();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efTextBox2 = new EF.EFTextBox();
            this.efTextBox1 = new EF.EFTextBox();
            this.efLabel2 = new EF.EFLabel();
            this.efLabel1 = new EF.EFLabel();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efButton3 = new EF.EFButton();
            this.efButton2 = new EF.EFButton();
            this.efButton1 = new EF.EFButton();
            this.efButton4 = new EF.EFButton();
            this.efButton5 = new EF.EFButton();
            this.efButton6 = new EF.EFButton();
            this.efButton7 = new EF.EFButton();
            this.efButton8 = new EF.EFButton();
            this.efButton9 = new EF.EFButton();
            this.efLabel6 = new EF.EFLabel();
            this.efGroupBox2.SuspendLayout();
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton9)).BeginInit();
            this.SuspendLayout();
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efLabel5);
            this.efGroupBox2.Controls.Add(this.efTextBox6);
            this.efGroupBox2.Controls.Add(this.efLabel3);
            this.efGroupBox2.Controls.Add(this.efTextBox4);
            this.efGroupBox2.Controls.Add(this.efTextBox5);
            this.efGroupBox2.Controls.Add(this.efLabel4);
            this.efGroupBox2.Controls.Add(this.efTextBox3);
            this.efGroupBox2.Controls.Add(this.efComboBox1);
            this.efGroupBox2.Controls.Add(this.efTextBox2);
            this.efGroupBox2.Controls.Add(this.efTextBox1);
            this.efGroupBox2.Controls.Add(this.efLabel2);
            this.efGroupBox2.Controls.Add(this.efLabel1);
            this.efGroupBox2.Location = new System.Drawing.Point(27, 37);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(757, 85);
            this.efGroupBox2.TabIndex = 4;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "查询条件区";
            this.efLabel5.AutoSize = true;
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(499, 30);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(77, 12);
            this.efLabel5.TabIndex = 24;
            this.efLabel5.Text = "参号中文说明";
            this.efTextBox6.EFEname = null;
            this.efTextBox6.EFLeaveExpression = ".*";
            this.efTextBox6.EFLen = 32767;
            this.efTextBox6.Location = new System.Drawing.Point(591, 27);
            this.efTextBox6.Name = "efTextBox6";
            this.efTextBox6.Size = new System.Drawing.Size(139, 21);
            this.efTextBox6.TabIndex = 23;
            this.efTextBox6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efTextBox6_KeyPress);
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(401, 61);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(0, 12);
            this.efLabel3.TabIndex = 21;
            this.efTextBox4.EFEname = null;
            this.efTextBox4.EFLeaveExpression = ".*";
            this.efTextBox4.EFLen = 32767;
            this.efTextBox4.Enabled = false;
            this.efTextBox4.Location = new System.Drawing.Point(221, 58);
            this.efTextBox4.Name = "efTextBox4";
            this.efTextBox4.Size = new System.Drawing.Size(153, 21);
            this.efTextBox4.TabIndex = 20;
            this.efTextBox4.Visible = false;
            this.efTextBox5.EFEname = null;
            this.efTextBox5.EFLeaveExpression = ".*";
            this.efTextBox5.EFLen = 32767;
            this.efTextBox5.Location = new System.Drawing.Point(101, 58);
            this.efTextBox5.Name = "efTextBox5";
            this.efTextBox5.Size = new System.Drawing.Size(102, 21);
            this.efTextBox5.TabIndex = 19;
            this.efTextBox5.Visible = false;
            this.efTextBox5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efTextBox5_KeyPress);
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(35, 61);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(53, 12);
            this.efLabel4.TabIndex = 18;
            this.efLabel4.Text = "成本中心";
            this.efLabel4.Visible = false;
            this.efTextBox3.EFEname = null;
            this.efTextBox3.EFLeaveExpression = ".*";
            this.efTextBox3.EFLen = 32767;
            this.efTextBox3.Location = new System.Drawing.Point(394, 58);
            this.efTextBox3.Name = "efTextBox3";
            this.efTextBox3.Size = new System.Drawing.Size(83, 21);
            this.efTextBox3.TabIndex = 16;
            this.efTextBox3.Visible = false;
            this.efTextBox3.TextChanged += new System.EventHandler(this.efTextBox3_TextChanged);
            this.efComboBox1.AllowDrop = true;
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = true;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new System.Drawing.Point(251, 27);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(78, 20);
            this.efComboBox1.TabIndex = 15;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            this.efComboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efComboBox1_KeyPress);
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Enabled = false;
            this.efTextBox2.Location = new System.Drawing.Point(348, 27);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(129, 21);
            this.efTextBox2.TabIndex = 10;
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Enabled = false;
            this.efTextBox1.Location = new System.Drawing.Point(70, 27);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(100, 21);
            this.efTextBox1.TabIndex = 9;
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(35, 30);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(29, 12);
            this.efLabel2.TabIndex = 8;
            this.efLabel2.Text = "帐套";
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(192, 30);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(53, 12);
            this.efLabel1.TabIndex = 6;
            this.efLabel1.Text = "参号类型";
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efGrid1);
            this.efGroupBox1.Location = new System.Drawing.Point(27, 133);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(757, 363);
            this.efGroupBox1.TabIndex = 5;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询结果";
            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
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
            this.efGrid1.Location = new System.Drawing.Point(21, 35);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(709, 312);
            this.efGrid1.TabIndex = 0;
            this.efGrid1.DoubleClick += new System.EventHandler(this.efGrid1_DoubleClick);
            this.efButton3.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.efButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton3.EnabledEx = false;
            this.efButton3.FnNo = 0;
            this.efButton3.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton3.Hint = "";
            this.efButton3.Image = ((System.Drawing.Image)(resources.GetObject("efButton3.Image")));
            this.efButton3.Location = new System.Drawing.Point(545, 254);
            this.efButton3.Name = "efButton3";
            this.efButton3.Size = new System.Drawing.Size(145, 29);
            this.efButton3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton3.TabIndex = 33;
            this.efButton3.TabStop = false;
            this.efButton3.Text = "关闭";
            this.efButton2.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.efButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton2.EnabledEx = false;
            this.efButton2.FnNo = 0;
            this.efButton2.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton2.Hint = "";
            this.efButton2.Image = ((System.Drawing.Image)(resources.GetObject("efButton2.Image")));
            this.efButton2.Location = new System.Drawing.Point(325, 253);
            this.efButton2.Name = "efButton2";
            this.efButton2.Size = new System.Drawing.Size(148, 29);
            this.efButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton2.TabIndex = 32;
            this.efButton2.TabStop = false;
            this.efButton2.Text = "确定";
            this.efButton1.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.efButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton1.EnabledEx = false;
            this.efButton1.FnNo = 0;
            this.efButton1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton1.Hint = "";
            this.efButton1.Image = ((System.Drawing.Image)(resources.GetObject("efButton1.Image")));
            this.efButton1.Location = new System.Drawing.Point(120, 252);
            this.efButton1.Name = "efButton1";
            this.efButton1.Size = new System.Drawing.Size(136, 30);
            this.efButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton1.TabIndex = 31;
            this.efButton1.TabStop = false;
            this.efButton1.Text = "查询";
            this.efButton4.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.efButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton4.EnabledEx = false;
            this.efButton4.FnNo = 0;
            this.efButton4.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton4.Hint = "";
            this.efButton4.Image = ((System.Drawing.Image)(resources.GetObject("efButton4.Image")));
            this.efButton4.Location = new System.Drawing.Point(553, 261);
            this.efButton4.Name = "efButton4";
            this.efButton4.Size = new System.Drawing.Size(145, 29);
            this.efButton4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton4.TabIndex = 36;
            this.efButton4.TabStop = false;
            this.efButton4.Text = "关闭";
            this.efButton5.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.efButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton5.EnabledEx = false;
            this.efButton5.FnNo = 0;
            this.efButton5.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton5.Hint = "";
            this.efButton5.Image = ((System.Drawing.Image)(resources.GetObject("efButton5.Image")));
            this.efButton5.Location = new System.Drawing.Point(333, 260);
            this.efButton5.Name = "efButton5";
            this.efButton5.Size = new System.Drawing.Size(148, 29);
            this.efButton5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton5.TabIndex = 35;
            this.efButton5.TabStop = false;
            this.efButton5.Text = "确定";
            this.efButton6.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.efButton6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton6.EnabledEx = false;
            this.efButton6.FnNo = 0;
            this.efButton6.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton6.Hint = "";
            this.efButton6.Image = ((System.Drawing.Image)(resources.GetObject("efButton6.Image")));
            this.efButton6.Location = new System.Drawing.Point(128, 259);
            this.efButton6.Name = "efButton6";
            this.efButton6.Size = new System.Drawing.Size(136, 30);
            this.efButton6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton6.TabIndex = 34;
            this.efButton6.TabStop = false;
            this.efButton6.Text = "查询";
            this.efButton7.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.efButton7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton7.EnabledEx = false;
            this.efButton7.FnNo = 0;
            this.efButton7.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton7.Hint = "";
            this.efButton7.Image = ((System.Drawing.Image)(resources.GetObject("efButton7.Image")));
            this.efButton7.Location = new System.Drawing.Point(561, 268);
            this.efButton7.Name = "efButton7";
            this.efButton7.Size = new System.Drawing.Size(145, 29);
            this.efButton7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton7.TabIndex = 39;
            this.efButton7.TabStop = false;
            this.efButton7.Text = "关闭";
            this.efButton8.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.efButton8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton8.EnabledEx = false;
            this.efButton8.FnNo = 0;
            this.efButton8.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton8.Hint = "";
            this.efButton8.Image = ((System.Drawing.Image)(resources.GetObject("efButton8.Image")));
            this.efButton8.Location = new System.Drawing.Point(341, 267);
            this.efButton8.Name = "efButton8";
            this.efButton8.Size = new System.Drawing.Size(148, 29);
            this.efButton8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton8.TabIndex = 38;
            this.efButton8.TabStop = false;
            this.efButton8.Text = "确定";
            this.efButton9.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.efButton9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton9.EnabledEx = false;
            this.efButton9.FnNo = 0;
            this.efButton9.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton9.Hint = "";
            this.efButton9.Image = ((System.Drawing.Image)(resources.GetObject("efButton9.Image")));
            this.efButton9.Location = new System.Drawing.Point(136, 266);
            this.efButton9.Name = "efButton9";
            this.efButton9.Size = new System.Drawing.Size(136, 30);
            this.efButton9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton9.TabIndex = 37;
            this.efButton9.TabStop = false;
            this.efButton9.Text = "查询";
            this.efLabel6.AutoSize = true;
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.ForeColor = System.Drawing.Color.Red;
            this.efLabel6.Location = new System.Drawing.Point(23, 511);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(233, 12);
            this.efLabel6.TabIndex = 43;
            this.efLabel6.Text = "提示：回车代表查询，双击代表返回具体值";
            this.ClientSize = new System.Drawing.Size(811, 532);
            this.Controls.Add(this.efLabel6);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efButton3);
            this.Controls.Add(this.efButton2);
            this.Controls.Add(this.efButton1);
            this.Controls.Add(this.efButton4);
            this.Controls.Add(this.efButton5);
            this.Controls.Add(this.efButton6);
            this.Controls.Add(this.efButton7);
            this.Controls.Add(this.efButton8);
            this.Controls.Add(this.efButton9);
            this.Name = "FormACAAPOPZ";
            this.Text = "参号查询";
            this.Load += new System.EventHandler(this.FormACAAPOPY_Load);
            this.Controls.SetChildIndex(this.efButton9, 0);
            this.Controls.SetChildIndex(this.efButton8, 0);
            this.Controls.SetChildIndex(this.efButton7, 0);
            this.Controls.SetChildIndex(this.efButton6, 0);
            this.Controls.SetChildIndex(this.efButton5, 0);
            this.Controls.SetChildIndex(this.efButton4, 0);
            this.Controls.SetChildIndex(this.efButton1, 0);
            this.Controls.SetChildIndex(this.efButton2, 0);
            this.Controls.SetChildIndex(this.efButton3, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efLabel6, 0);
            this.efGroupBox2.ResumeLayout(false);
            this.efGroupBox2.PerformLayout();
            this.efGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efButton9)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion 


    }
}
