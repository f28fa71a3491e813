using System;
using System.Windows.Forms;
using System.Drawing;

namespace AC
{
    public class FormACAAPOPM : EF.EFFormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private string[] list = new string[]{" "," "};

        private string company_code = " ";
        private string id_code_type = " ";
        private string id_code_desc = " ";
        private string account_title_code = " ";
        private string account_title_code_str = " ";

        public FormACAAPOPM()
        {
            InitializeComponent();
        }

        public string[] Get_result()
        {
            return list;
        }
        private void FormACAAPOPY_Load(object sender, EventArgs e)
        {
            this.company_code = EF.EF_Args.common_parameter_6;
            EF.EF_Args.common_parameter_6 = " ";
            this.id_code_type = EF.EF_Args.common_parameter_7;
            EF.EF_Args.common_parameter_7 = " ";
            this.id_code_desc = EF.EF_Args.common_parameter_8;
            EF.EF_Args.common_parameter_8 = " ";
            
            this.account_title_code = EF.EF_Args.common_parameter_9;
            EF.EF_Args.common_parameter_9 = " ";
            
            this.efTextBox1.Text = this.company_code;
            this.efComboBox1.Text = this.id_code_type;
            this.efTextBox2.Text = this.id_code_desc;

            this.efGrid1.AllowEditing = false;
            
            if (this.account_title_code != "")
            {
                if (this.account_title_code.Length >= 7)
                {
                    this.account_title_code_str = this.account_title_code.Substring(0, 7);
                }
                else
                {
                    this.account_title_code_str = this.account_title_code;
                }
            }

            if ((this.id_code_type != "5") && (this.id_code_type != "C") && (this.id_code_type != "D"))
            {
                EI.EIInfo input = new EI.EIInfo();
				input.SetColName(1, 1, "company_code");
				input.SetColName(1, 2, "id_code_type");
				input.SetColName(1, 3, "param1");
				input.SetColName(1, 4, "param2");

				input.SetColVal(1, "company_code", this.efTextBox1.Text);
                input.SetColVal(1, "id_code_type", this.efComboBox1.Text.ToString());
                input.SetColVal(1, "param1", this.efComboBox3.Text.ToString());
                input.SetColVal(1, "param2", this.efTextBox6.Text.ToString());
                
				EI.EIInfo output = EI.EITuxedo.CallService("acaapopy_inq", input);

				output.GetBlockVal(this.efGrid1);
            }
            else
            {
                if (this.id_code_type == "5")
                {
                    this.efLabel4.Visible = true;
                    this.efComboBox3.Visible = true;
                    this.efTextBox5.Visible = true;
                    this.efTextBox4.Visible = false;
                    this.efLabel3.Visible = false;
                    this.efComboBox2.Visible = false;
                }
                else if ((this.id_code_type == "C") || (this.id_code_type == "D"))
                {
                    this.efLabel3.Visible = true;
                    this.efComboBox2.Visible = true;
                    this.efTextBox4.Visible = true;
                    this.efLabel4.Visible = false;
                    this.efComboBox3.Visible = false;
                    this.efTextBox5.Visible = false;
                }
            }
        }

        private void efGrid1_DoubleClick(object sender, EventArgs e)
        {
            int r = this.efGrid1.RowSel;
            if (this.efComboBox1.Text.ToString().Trim().Equals("C"))
            {
                if (this.check_account_title_code(this.account_title_code_str))
                {
                    if (this.efComboBox2.Text.ToString().Equals(""))
                    {
                        MessageBox.Show("费用_待结转科目下的责任中心必须带费用标志！");
                        return;
                    }
                }
            }
            if (this.efGrid1.GetDataDisplay(r, "id_code") != "")
            {
                if (this.efComboBox2.Text.Equals("") && this.efComboBox3.Text.Equals(""))
                {
                    if (!this.efGrid1[r, "id_code"].ToString().Equals(""))
                        this.list[0] = this.efGrid1[r, "id_code"].ToString();
                    if (!this.efGrid1[r, "id_desc"].ToString().Equals(""))
                        this.list[1] = this.efGrid1[r, "id_desc"].ToString();
                }
                else if (!this.efComboBox2.Text.Equals("") && this.efComboBox3.Text.Equals(""))
                {
                    if (!this.efGrid1[r, "id_code"].ToString().Equals(""))
                        this.list[0] = this.efComboBox2.Text.ToString().Trim() + this.efGrid1[r, "id_code"].ToString();
                    if (!this.efGrid1[r, "id_desc"].ToString().Equals(""))
                        this.list[1] = this.efTextBox4.Text + "-" + this.efGrid1[r, "id_desc"].ToString();
                }
                else if (!this.efComboBox3.Text.Equals("") && this.efComboBox2.Text.Equals(""))
                {
                    if (!this.efGrid1[r, "id_code"].ToString().Equals(""))
                        this.list[0] = this.efComboBox3.Text.ToString().Trim() + this.efGrid1[r, "id_code"].ToString();
                    if (!this.efGrid1[r, "id_desc"].ToString().Equals(""))
                        this.list[1] = this.efTextBox5.Text + "-" + this.efGrid1[r, "id_desc"].ToString();
                }
            }
            this.Close();
        }

        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            EI.EIInfo input = new EI.EIInfo();
            string strSQL = "select id_code_type as 户号类型代码, id_code_desc as 户号类型说明 from tacaam3 where company_code = '" + this.efTextBox1.Text.Replace("'", "''") + "'";
            Class1_sm.下拉列表(strSQL, this.efComboBox1, this.efTextBox2);

            this.efTextBox3.Text = this.efComboBox1.Text.ToString().Trim();
        }

        private void efTextBox3_TextChanged(object sender, EventArgs e)
        {
            switch (this.efComboBox1.Text.ToString())
            {
                case "C":
                    this.efLabel3.Visible = true;
                    this.efComboBox2.Visible = true;
                    this.efTextBox4.Visible = true;
                    this.efLabel4.Visible = false;
                    this.efComboBox3.Visible = false;
                    this.efTextBox5.Visible = false;
                    break;
                case "5":
                    this.efLabel4.Visible = true;
                    this.efComboBox3.Visible = true;
                    this.efTextBox5.Visible = true;
                    this.efTextBox4.Visible = false;
                    this.efLabel3.Visible = false;
                    this.efComboBox2.Visible = false;
                    break;
            }
        }

        private void efComboBox2_EFDropDownEvent(object sender, EventArgs e)
        {
            EI.EIInfo input = new EI.EIInfo();
            string strSQL = "select distinct fee_flag as 费用标志, fee_flag_desc as 费用标志说明 from tacaamp where company_code = '" + this.efTextBox1.Text.Replace("'", "''") + "' order by fee_flag";
            Class1_sm.下拉列表(strSQL, this.efComboBox2, this.efTextBox4);
        }

        private void efComboBox3_EFDropDownEvent(object sender, EventArgs e)
        {
            EI.EIInfo input = new EI.EIInfo();
            string strSQL = "select product_code as 产副品代码, product_code_desc as 代码说明 from tacait1 order by product_code";
            Class1_sm.下拉列表(strSQL, this.efComboBox3, this.efTextBox5);
        }

        private bool check_account_title_code(string str)
        {
            //科目代码为1301001-待结转费用科目时
            if (str == "1301001")
                return true;
            else
                return false;
        }

        private void query()
        {
            EI.EIInfo input = new EI.EIInfo();
		    input.SetColName(1, 1, "company_code");
		    input.SetColName(1, 2, "id_code_type");
		    input.SetColName(1, 3, "param1");
		    input.SetColName(1, 4, "param2");

		    input.SetColVal(1, "company_code", this.efTextBox1.Text);
            input.SetColVal(1, "id_code_type", this.efComboBox1.Text.ToString());
            input.SetColVal(1, "param1", this.efComboBox3.Text.ToString());
            input.SetColVal(1, "param2", this.efTextBox6.Text.ToString());
            
		    EI.EIInfo output = EI.EITuxedo.CallService("acaapopy_inq", input);

		    output.GetBlockVal(this.efGrid1);
        }

        private void efComboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                this.query();
            }
        }

        private void efTextBox6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                this.query();
            }
        }

        private void efComboBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                this.query();
            }
        }

        private void efComboBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                this.query();
            }
        }
        #region 资源
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAPOPM));
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.efTextBox6 = new EF.EFTextBox();
            this.efTextBox5 = new EF.EFTextBox();
            this.efTextBox4 = new EF.EFTextBox();
            this.efTextBox3 = new EF.EFTextBox();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.efComboBox3 = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efComboBox2 = new EF.EFComboBox(this.components);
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
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efLabel5);
            this.efGroupBox2.Controls.Add(this.efTextBox6);
            this.efGroupBox2.Controls.Add(this.efTextBox5);
            this.efGroupBox2.Controls.Add(this.efTextBox4);
            this.efGroupBox2.Controls.Add(this.efTextBox3);
            this.efGroupBox2.Controls.Add(this.efComboBox1);
            this.efGroupBox2.Controls.Add(this.efLabel4);
            this.efGroupBox2.Controls.Add(this.efComboBox3);
            this.efGroupBox2.Controls.Add(this.efLabel3);
            this.efGroupBox2.Controls.Add(this.efComboBox2);
            this.efGroupBox2.Controls.Add(this.efTextBox2);
            this.efGroupBox2.Controls.Add(this.efTextBox1);
            this.efGroupBox2.Controls.Add(this.efLabel2);
            this.efGroupBox2.Controls.Add(this.efLabel1);
            this.efGroupBox2.Location = new System.Drawing.Point(27, 38);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox2.Size = new System.Drawing.Size(757, 101);
            this.efGroupBox2.TabIndex = 4;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "查询条件区";
            // 
            // efLabel5
            // 
            this.efLabel5.AutoSize = true;
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(486, 38);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(53, 12);
            this.efLabel5.TabIndex = 22;
            this.efLabel5.Text = "户号说明";
            // 
            // efTextBox6
            // 
            this.efTextBox6.EFEname = null;
            this.efTextBox6.EFLeaveExpression = ".*";
            this.efTextBox6.EFLen = 32767;
            this.efTextBox6.Location = new System.Drawing.Point(556, 32);
            this.efTextBox6.Name = "efTextBox6";
            this.efTextBox6.Size = new System.Drawing.Size(174, 21);
            this.efTextBox6.TabIndex = 21;
            this.efTextBox6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efTextBox6_KeyPress);
            // 
            // efTextBox5
            // 
            this.efTextBox5.EFEname = null;
            this.efTextBox5.EFLeaveExpression = ".*";
            this.efTextBox5.EFLen = 32767;
            this.efTextBox5.Enabled = false;
            this.efTextBox5.Location = new System.Drawing.Point(482, 64);
            this.efTextBox5.Name = "efTextBox5";
            this.efTextBox5.Size = new System.Drawing.Size(156, 21);
            this.efTextBox5.TabIndex = 18;
            this.efTextBox5.Visible = false;
            // 
            // efTextBox4
            // 
            this.efTextBox4.EFEname = null;
            this.efTextBox4.EFLeaveExpression = ".*";
            this.efTextBox4.EFLen = 32767;
            this.efTextBox4.Enabled = false;
            this.efTextBox4.Location = new System.Drawing.Point(187, 65);
            this.efTextBox4.Name = "efTextBox4";
            this.efTextBox4.Size = new System.Drawing.Size(100, 21);
            this.efTextBox4.TabIndex = 17;
            this.efTextBox4.Visible = false;
            // 
            // efTextBox3
            // 
            this.efTextBox3.EFEname = null;
            this.efTextBox3.EFLeaveExpression = ".*";
            this.efTextBox3.EFLen = 32767;
            this.efTextBox3.Location = new System.Drawing.Point(652, 64);
            this.efTextBox3.Name = "efTextBox3";
            this.efTextBox3.Size = new System.Drawing.Size(19, 21);
            this.efTextBox3.TabIndex = 16;
            this.efTextBox3.Visible = false;
            this.efTextBox3.TextChanged += new System.EventHandler(this.efTextBox3_TextChanged);
            // 
            // efComboBox1
            // 
            this.efComboBox1.AllowDrop = true;
            this.efComboBox1.EFCname = "";
            this.efComboBox1.EFDropDown = true;
            this.efComboBox1.FormattingEnabled = true;
            this.efComboBox1.Location = new System.Drawing.Point(200, 33);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(90, 20);
            this.efComboBox1.TabIndex = 15;
            this.efComboBox1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            this.efComboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efComboBox1_KeyPress);
            // 
            // efLabel4
            // 
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(304, 68);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(65, 12);
            this.efLabel4.TabIndex = 14;
            this.efLabel4.Text = "产副品代码";
            this.efLabel4.Visible = false;
            // 
            // efComboBox3
            // 
            this.efComboBox3.EFCname = "";
            this.efComboBox3.EFDropDown = true;
            this.efComboBox3.FormattingEnabled = true;
            this.efComboBox3.Location = new System.Drawing.Point(376, 64);
            this.efComboBox3.Name = "efComboBox3";
            this.efComboBox3.Size = new System.Drawing.Size(92, 20);
            this.efComboBox3.TabIndex = 13;
            this.efComboBox3.Visible = false;
            this.efComboBox3.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox3_EFDropDownEvent);
            this.efComboBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efComboBox3_KeyPress);
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(35, 68);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(53, 12);
            this.efLabel3.TabIndex = 12;
            this.efLabel3.Text = "费用标志";
            this.efLabel3.Visible = false;
            // 
            // efComboBox2
            // 
            this.efComboBox2.EFCname = "";
            this.efComboBox2.EFDropDown = true;
            this.efComboBox2.FormattingEnabled = true;
            this.efComboBox2.Location = new System.Drawing.Point(94, 65);
            this.efComboBox2.Name = "efComboBox2";
            this.efComboBox2.Size = new System.Drawing.Size(78, 20);
            this.efComboBox2.TabIndex = 11;
            this.efComboBox2.Visible = false;
            this.efComboBox2.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBox2_EFDropDownEvent);
            this.efComboBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efComboBox2_KeyPress);
            // 
            // efTextBox2
            // 
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Enabled = false;
            this.efTextBox2.Location = new System.Drawing.Point(308, 33);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(158, 21);
            this.efTextBox2.TabIndex = 10;
            // 
            // efTextBox1
            // 
            this.efTextBox1.EFEname = null;
            this.efTextBox1.EFLeaveExpression = ".*";
            this.efTextBox1.EFLen = 32767;
            this.efTextBox1.Enabled = false;
            this.efTextBox1.Location = new System.Drawing.Point(70, 33);
            this.efTextBox1.Name = "efTextBox1";
            this.efTextBox1.Size = new System.Drawing.Size(54, 21);
            this.efTextBox1.TabIndex = 9;
            // 
            // efLabel2
            // 
            this.efLabel2.AutoSize = true;
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(35, 36);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(29, 12);
            this.efLabel2.TabIndex = 8;
            this.efLabel2.Text = "帐套";
            // 
            // efLabel1
            // 
            this.efLabel1.AutoSize = true;
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(137, 36);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(53, 12);
            this.efLabel1.TabIndex = 6;
            this.efLabel1.Text = "户号类型";
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efGrid1);
            this.efGroupBox1.Location = new System.Drawing.Point(27, 152);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Padding = new System.Windows.Forms.Padding(2, 22, 2, 2);
            this.efGroupBox1.Size = new System.Drawing.Size(757, 435);
            this.efGroupBox1.TabIndex = 5;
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
            this.efGrid1.EFCols = 4;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 3;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(21, 36);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(709, 378);
            this.efGrid1.TabIndex = 0;
            this.efGrid1.DoubleClick += new System.EventHandler(this.efGrid1_DoubleClick);
            // 
            // efButton3
            // 
            this.efButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.efButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton3.EnabledEx = false;
			this.efButton3.FnNo = 0;
            this.efButton3.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton3.Hint = "";
            this.efButton3.Image = ((System.Drawing.Image)(resources.GetObject("efButton3.Image")));
            this.efButton3.Location = new System.Drawing.Point(545, 296);
            this.efButton3.Name = "efButton3";
            this.efButton3.Size = new System.Drawing.Size(145, 35);
            this.efButton3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton3.TabIndex = 33;
            this.efButton3.TabStop = false;
            this.efButton3.Text = "关闭";
            // 
            // efButton2
            // 
            this.efButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.efButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton2.EnabledEx = false;
			this.efButton2.FnNo = 0;
            this.efButton2.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton2.Hint = "";
            this.efButton2.Image = ((System.Drawing.Image)(resources.GetObject("efButton2.Image")));
            this.efButton2.Location = new System.Drawing.Point(325, 295);
            this.efButton2.Name = "efButton2";
            this.efButton2.Size = new System.Drawing.Size(148, 35);
            this.efButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton2.TabIndex = 32;
            this.efButton2.TabStop = false;
            this.efButton2.Text = "确定";
            // 
            // efButton1
            // 
            this.efButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.efButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton1.EnabledEx = false;
			this.efButton1.FnNo = 0;
            this.efButton1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton1.Hint = "";
            this.efButton1.Image = ((System.Drawing.Image)(resources.GetObject("efButton1.Image")));
            this.efButton1.Location = new System.Drawing.Point(120, 294);
            this.efButton1.Name = "efButton1";
            this.efButton1.Size = new System.Drawing.Size(136, 36);
            this.efButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton1.TabIndex = 31;
            this.efButton1.TabStop = false;
            this.efButton1.Text = "查询";
            // 
            // efButton4
            // 
            this.efButton4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.efButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton4.EnabledEx = false;
			this.efButton4.FnNo = 0;
            this.efButton4.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton4.Hint = "";
            this.efButton4.Image = ((System.Drawing.Image)(resources.GetObject("efButton4.Image")));
            this.efButton4.Location = new System.Drawing.Point(553, 304);
            this.efButton4.Name = "efButton4";
            this.efButton4.Size = new System.Drawing.Size(145, 35);
            this.efButton4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton4.TabIndex = 36;
            this.efButton4.TabStop = false;
            this.efButton4.Text = "关闭";
            // 
            // efButton5
            // 
            this.efButton5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.efButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton5.EnabledEx = false;
			this.efButton5.FnNo = 0;
            this.efButton5.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton5.Hint = "";
            this.efButton5.Image = ((System.Drawing.Image)(resources.GetObject("efButton5.Image")));
            this.efButton5.Location = new System.Drawing.Point(333, 303);
            this.efButton5.Name = "efButton5";
            this.efButton5.Size = new System.Drawing.Size(148, 35);
            this.efButton5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton5.TabIndex = 35;
            this.efButton5.TabStop = false;
            this.efButton5.Text = "确定";
            // 
            // efButton6
            // 
            this.efButton6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.efButton6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton6.EnabledEx = false;
			this.efButton6.FnNo = 0;
            this.efButton6.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton6.Hint = "";
            this.efButton6.Image = ((System.Drawing.Image)(resources.GetObject("efButton6.Image")));
            this.efButton6.Location = new System.Drawing.Point(128, 302);
            this.efButton6.Name = "efButton6";
            this.efButton6.Size = new System.Drawing.Size(136, 36);
            this.efButton6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton6.TabIndex = 34;
            this.efButton6.TabStop = false;
            this.efButton6.Text = "查询";
            // 
            // efButton7
            // 
            this.efButton7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.efButton7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton7.EnabledEx = false;
			this.efButton7.FnNo = 0;
            this.efButton7.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton7.Hint = "";
            this.efButton7.Image = ((System.Drawing.Image)(resources.GetObject("efButton7.Image")));
            this.efButton7.Location = new System.Drawing.Point(561, 312);
            this.efButton7.Name = "efButton7";
            this.efButton7.Size = new System.Drawing.Size(145, 35);
            this.efButton7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton7.TabIndex = 39;
            this.efButton7.TabStop = false;
            this.efButton7.Text = "关闭";
            // 
            // efButton8
            // 
            this.efButton8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.efButton8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton8.EnabledEx = false;
			this.efButton8.FnNo = 0;
            this.efButton8.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton8.Hint = "";
            this.efButton8.Image = ((System.Drawing.Image)(resources.GetObject("efButton8.Image")));
            this.efButton8.Location = new System.Drawing.Point(341, 311);
            this.efButton8.Name = "efButton8";
            this.efButton8.Size = new System.Drawing.Size(148, 35);
            this.efButton8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton8.TabIndex = 38;
            this.efButton8.TabStop = false;
            this.efButton8.Text = "确定";
            // 
            // efButton9
            // 
            this.efButton9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.efButton9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton9.EnabledEx = false;
			this.efButton9.FnNo = 0;
            this.efButton9.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton9.Hint = "";
            this.efButton9.Image = ((System.Drawing.Image)(resources.GetObject("efButton9.Image")));
            this.efButton9.Location = new System.Drawing.Point(136, 310);
            this.efButton9.Name = "efButton9";
            this.efButton9.Size = new System.Drawing.Size(136, 36);
            this.efButton9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton9.TabIndex = 37;
            this.efButton9.TabStop = false;
            this.efButton9.Text = "查询";
            // 
            // efLabel6
            // 
            this.efLabel6.AutoSize = true;
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.ForeColor = System.Drawing.Color.Red;
            this.efLabel6.Location = new System.Drawing.Point(31, 604);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(233, 12);
            this.efLabel6.TabIndex = 40;
            this.efLabel6.Text = "提示：回车代表查询，双击代表返回具体值";
            // 
            // FormACAAPOPM
            // 
            this.ClientSize = new System.Drawing.Size(811, 625);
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
            this.Name = "FormACAAPOPM";
            this.Text = "户号查询";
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
        private EF.EFGroupBox efGroupBox2;
        private EF.EFLabel efLabel1;
        private EF.EFGroupBox efGroupBox1;
        private EF.EFGrid efGrid1;
        private EF.EFButton efButton3;
        private EF.EFButton efButton2;
        private EF.EFButton efButton1;
        private EF.EFButton efButton4;
        private EF.EFButton efButton5;
        private EF.EFButton efButton6;
        private EF.EFButton efButton7;
        private EF.EFButton efButton8;
        private EF.EFButton efButton9;
        private EF.EFTextBox efTextBox1;
        private EF.EFLabel efLabel2;
        private EF.EFTextBox efTextBox2;
        private EF.EFLabel efLabel3;
        private EF.EFComboBox efComboBox2;
        private EF.EFLabel efLabel4;
        private EF.EFComboBox efComboBox3;
        private EF.EFComboBox efComboBox1;
        private EF.EFTextBox efTextBox3;
        private EF.EFTextBox efTextBox5;
        private EF.EFTextBox efTextBox4;
        private EF.EFLabel efLabel5;
        private EF.EFTextBox efTextBox6;
        private EF.EFLabel efLabel6;
        #endregion
        #endregion
    }
}
