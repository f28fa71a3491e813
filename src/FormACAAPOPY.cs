/*
 * A lookup dialog for ID codes. On load it takes the company code, ID-code type and description
 * from shared EF_Args slots and shows them in the filter fields. For any type except "5" it then
 * fills the grid from the "acaapopy_inq" service; type "5" instead shows extra product and section
 * pickers. Pressing Enter in the filter controls runs the same query again. Double-clicking a row
 * copies the row's code and description into a two-element result, closes the form, and the caller
 * reads that result through Get_result. The type, product and section drop-downs are filled by
 * passing a SQL string, the combo box and a companion text box to Class1_sm.下拉列表.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EF;
using C1.Win.C1FlexGrid;
using EI;

namespace AC
{
    public class FormACAAPOPY : EFFormBase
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
        private EFLabel efLabel4;
        private EFComboBox efComboBox3;
        private EFComboBox efComboBox1;
        private EFTextBox efTextBox3;
        private EFTextBox efTextBox5;
        private EFLabel efLabel3;
        private EFTextBox efTextBox4;
        private EFLabel efLabel6;
        private EFLabel efLabel5;
        private EFTextBox efTextBox6;
        private EFComboBox efComboBox2;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Result pair returned by Get_result: index 0 is the code and index 1 is the description.
        /// Both start as a single space and keep that value if the form closes without a usable
        /// row.
        /// </summary>
        string[] list = { " ", " " };
        /// <summary>
        /// Filled once in the Load handler from EF_Args and then only used to seed efTextBox1.
        /// </summary>
        string company_code = " ";
        string id_code_type = " ";
        string id_code_desc = " ";
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormACAAPOPY()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 返回参数
        /// </summary>
        /// <returns></returns>
        public string[] Get_result()
        {
            return list;
        }
        /// <summary>
        /// 初始化窗体时，获取外面传进来的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormACAAPOPY_Load(object sender, EventArgs e)
        {
            // Each shared parameter is read and then reset to a single space, so the next reader
            // of these slots does not get the same values again.
            company_code = EF_Args.common_parameter_6;
            EF_Args.common_parameter_6 = " ";
            id_code_type = EF_Args.common_parameter_8;
            EF_Args.common_parameter_8 = " ";
            id_code_desc = EF_Args.common_parameter_9;
            EF_Args.common_parameter_9 = " ";

            efTextBox1.Text = company_code;
            efComboBox1.Text = id_code_type;
            efTextBox2.Text = id_code_desc;
            efGrid1.AllowEditing = false;
            // Type "5" skips the first query and only reveals the product and section controls.
            // Other types query at once; param1 and param2 come from efComboBox3 and efTextBox4,
            // which have no value set here before the call.
            if (id_code_type != "5")
            {
                EIInfo inInfo = new EIInfo();
                inInfo.SetColName(1, 1, "company_code");
                inInfo.SetColName(1, 2, "id_code_type");
                inInfo.SetColName(1, 3, "param1");
                inInfo.SetColName(1, 4, "param2");
                inInfo.SetColVal(1, "company_code", efTextBox1.Text);
                inInfo.SetColVal(1, "id_code_type", efComboBox1.Text.ToString());
                inInfo.SetColVal(1, "param1", efComboBox3.Text.ToString());
                inInfo.SetColVal(1, "param2", efTextBox4.Text.ToString());
                EIInfo outInfo = EITuxedo.CallService("acaapopy_inq", inInfo);
                outInfo.GetBlockVal(efGrid1);
            }
            else if (id_code_type == "5")
            {
                efLabel4.Visible = true;
                efComboBox3.Visible = true;
                efTextBox5.Visible = true;
                efComboBox2.Visible = true;
                efLabel5.Visible = true;
                efTextBox6.Visible = true;
            }


        }
        /// <summary>
        /// 双击时退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void efGrid1_DoubleClick(object sender, EventArgs e)
        {
            // RowSel is the selected row. A result entry is overwritten only when its grid cell is
            // non-empty; otherwise it keeps its previous value.
            int row = efGrid1.RowSel;
            if (efGrid1.GetDataDisplay(row, "id_code") != "")
            {
                if (!((Object)efGrid1[row, "id_code"]).ToString().Equals(""))
                    list[0] = ((Object)efGrid1[row, "id_code"]).ToString();
                if (!((Object)efGrid1[row, "id_desc"]).ToString().Equals(""))
                    list[1] = ((Object)efGrid1[row, "id_desc"]).ToString();
            }
            // For type "5" the product and section must both be chosen, or the form shows a
            // message and stays open. The row values may already be in list at that point.
            if (efComboBox1.Text.Trim() == "5")
            {
                if (efComboBox3.Text == "")
                {
                    MessageBox.Show("请选择产副品代码");
                    return;//产副品代码
                }
                if (efComboBox2.Text == "")
                {
                    MessageBox.Show("请选择截面形状");
                    return;//截面形状
                }
                // Wraps the row values with the chosen codes. For example, product "P1", row code
                // "A01" and section "S" give "P1A01S", and descriptions "X", "desc" and "Y" give
                // "X-desc-Y".
                list[0] = efComboBox3.Text.Trim() + list[0] + efComboBox2.Text.Trim();
                list[1] = efTextBox5.Text.Trim() + "-" + list[1] + "-"+efTextBox6.Text.Trim();
            }
            Close();
        }
        /// <summary>
        /// 下拉框点击时查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            EIInfo inInfo = new EIInfo();
            string sqlStr;
            // Single quotes in the company code are doubled so the value stays inside the SQL
            // string literal.
            sqlStr = "select id_code_type as 户号类型代码, id_code_desc as 户号类型说明 from tacaam3 where company_code = '" + efTextBox1.Text.Replace("'", "''") + "'";
            Class1_sm.下拉列表(sqlStr, efComboBox1, efTextBox2);
            // Copies the chosen type into the hidden efTextBox3; its TextChanged handler then
            // shows or hides the type-"5" controls.
            efTextBox3.Text = efComboBox1.Text.ToString().Trim();

        }

        /// <summary>
        /// 文本内容改变时，初始化部分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void efTextBox3_TextChanged(object sender, EventArgs e)//户号类型输入框Tchanged事件新增
        {
            string a = efComboBox1.Text.ToString();

            // "C" and "D" hide only the product label, combo and text box; the section controls
            // keep their current visibility. Any other value changes nothing.
            switch (a)
            {
                case "C":
                case "D":
                    efLabel4.Visible = false;
                    efComboBox3.Visible = false;
                    efTextBox5.Visible = false;
                    break;
                case "5":
                    {
                        efLabel4.Visible = true;
                        efComboBox3.Visible = true;
                        efTextBox5.Visible = true;
                        efComboBox2.Visible = true;
                        efLabel5.Visible = true;
                        efTextBox6.Visible = true;
                    }
                    break;
            }
        }
        /// <summary>
        /// 下拉框刷新方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void efComboBox3_EFDropDownEvent(object sender, EventArgs e)
        {
            EIInfo inInfo = new EIInfo();
            // Product codes come back sorted by product_code, and the matching description is
            // shown in efTextBox5.
            string sqlStr = "select product_code as 产副品代码, product_code_desc as 代码说明 from tacait1 order by product_code";
            Class1_sm.下拉列表(sqlStr, efComboBox3, efTextBox5);
        }
        private void efComboBox2_EFDropDownEvent(object sender, EventArgs e)
        {
            EIInfo inInfo = new EIInfo();
            // Section codes are limited to code_class 'QMCS' and sorted by code; the description
            // is shown in efTextBox6.
            string sqlStr = "select code as 截面代码, code_desc_1_content as 截面说明 from tep0002 where code_class = 'QMCS' order by code";
            Class1_sm.下拉列表(sqlStr, efComboBox2, efTextBox6);
        }
        /// <summary>
        /// 按下回车查询
        /// </summary>
        private void query()
        {
            // Builds the same four-column request as the Load handler, using the current filter
            // values, and fills efGrid1 with the reply.
            EIInfo inInfo = new EIInfo();
            inInfo.SetColName(1, 1, "company_code");
            inInfo.SetColName(1, 2, "id_code_type");
            inInfo.SetColName(1, 3, "param1");
            inInfo.SetColName(1, 4, "param2");
            inInfo.SetColVal(1, "company_code", efTextBox1.Text);
            inInfo.SetColVal(1, "id_code_type", efComboBox1.Text.ToString());
            inInfo.SetColVal(1, "param1", efComboBox3.Text.ToString());
            inInfo.SetColVal(1, "param2", efTextBox4.Text.ToString());
            EIInfo outInfo = EITuxedo.CallService("acaapopy_inq", inInfo);
            outInfo.GetBlockVal(efGrid1);
        }
        /// <summary>
        /// 按下回车查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void efComboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key; all four KeyPress handlers below run query() on it.
            if (e.KeyChar == '\r')
            {
                query();
            }
        }
        private void efTextBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                query();
            }
        }

        private void efComboBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                query();
            }
        }
        private void efComboBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                query();
            }
        }

        /// <summary>
        /// Designer layout. efTextBox3 is hidden, and efTextBox1, 2, 5 and 6 are disabled, so they
        /// only display values. The drop-down, KeyPress, TextChanged, grid DoubleClick and form
        /// Load handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAPOPY));
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efTextBox6 = new EF.EFTextBox();
            this.efComboBox2 = new EF.EFComboBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.efLabel3 = new EF.EFLabel();
            this.efTextBox4 = new EF.EFTextBox();
            this.efTextBox5 = new EF.EFTextBox();
            this.efTextBox3 = new EF.EFTextBox();
            this.efComboBox1 = new EF.EFComboBox(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.efComboBox3 = new EF.EFComboBox(this.components);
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
            this.efGroupBox2.Controls.Add(this.efTextBox6);
            this.efGroupBox2.Controls.Add(this.efComboBox2);
            this.efGroupBox2.Controls.Add(this.efLabel5);
            this.efGroupBox2.Controls.Add(this.efLabel3);
            this.efGroupBox2.Controls.Add(this.efTextBox4);
            this.efGroupBox2.Controls.Add(this.efTextBox5);
            this.efGroupBox2.Controls.Add(this.efTextBox3);
            this.efGroupBox2.Controls.Add(this.efComboBox1);
            this.efGroupBox2.Controls.Add(this.efLabel4);
            this.efGroupBox2.Controls.Add(this.efComboBox3);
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
            // efTextBox6
            // 
            this.efTextBox6.EFEname = null;
            this.efTextBox6.EFLeaveExpression = ".*";
            this.efTextBox6.EFLen = 32767;
            this.efTextBox6.Enabled = false;
            this.efTextBox6.Location = new System.Drawing.Point(630, 63);
            this.efTextBox6.Name = "efTextBox6";
            this.efTextBox6.Size = new System.Drawing.Size(87, 21);
            this.efTextBox6.TabIndex = 23;
            this.efTextBox6.Visible = false;
            // 
            // efComboBox2
            // 
            this.efComboBox2.EFCname = "";
            this.efComboBox2.EFDropDown = true;
            this.efComboBox2.FormattingEnabled = true;
            this.efComboBox2.Location = new System.Drawing.Point(553, 64);
            this.efComboBox2.Name = "efComboBox2";
            this.efComboBox2.Size = new System.Drawing.Size(68, 20);
            this.efComboBox2.TabIndex = 22;
            this.efComboBox2.Visible = false;
            this.efComboBox2.EFDropDownEvent += new EFDropDownEventHandler(this.efComboBox2_EFDropDownEvent);
            this.efComboBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efComboBox2_KeyPress);
            // 
            // efLabel5
            // 
            this.efLabel5.AutoSize = true;
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(483, 67);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(53, 12);
            this.efLabel5.TabIndex = 21;
            this.efLabel5.Text = "截面形状";
            this.efLabel5.Visible = false;
            // 
            // efLabel3
            // 
            this.efLabel3.AutoSize = true;
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(483, 39);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(53, 12);
            this.efLabel3.TabIndex = 20;
            this.efLabel3.Text = "户号说明";
            // 
            // efTextBox4
            // 
            this.efTextBox4.EFEname = null;
            this.efTextBox4.EFLeaveExpression = ".*";
            this.efTextBox4.EFLen = 32767;
            this.efTextBox4.Location = new System.Drawing.Point(553, 33);
            this.efTextBox4.Name = "efTextBox4";
            this.efTextBox4.Size = new System.Drawing.Size(164, 21);
            this.efTextBox4.TabIndex = 19;
            this.efTextBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efTextBox4_KeyPress);
            // 
            // efTextBox5
            // 
            this.efTextBox5.EFEname = null;
            this.efTextBox5.EFLeaveExpression = ".*";
            this.efTextBox5.EFLen = 32767;
            this.efTextBox5.Enabled = false;
            this.efTextBox5.Location = new System.Drawing.Point(345, 63);
            this.efTextBox5.Name = "efTextBox5";
            this.efTextBox5.Size = new System.Drawing.Size(115, 21);
            this.efTextBox5.TabIndex = 18;
            this.efTextBox5.Visible = false;
            // 
            // efTextBox3
            // 
            this.efTextBox3.EFEname = null;
            this.efTextBox3.EFLeaveExpression = ".*";
            this.efTextBox3.EFLen = 32767;
            this.efTextBox3.Location = new System.Drawing.Point(37, 63);
            this.efTextBox3.Name = "efTextBox3";
            this.efTextBox3.Size = new System.Drawing.Size(83, 21);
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
            this.efComboBox1.Location = new System.Drawing.Point(218, 33);
            this.efComboBox1.Name = "efComboBox1";
            this.efComboBox1.Size = new System.Drawing.Size(107, 20);
            this.efComboBox1.TabIndex = 15;
            this.efComboBox1.EFDropDownEvent += new EFDropDownEventHandler(this.efComboBox1_EFDropDownEvent);
            this.efComboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efComboBox1_KeyPress);
            // 
            // efLabel4
            // 
            this.efLabel4.AutoSize = true;
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(147, 67);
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
            this.efComboBox3.Location = new System.Drawing.Point(218, 64);
            this.efComboBox3.Name = "efComboBox3";
            this.efComboBox3.Size = new System.Drawing.Size(107, 20);
            this.efComboBox3.TabIndex = 13;
            this.efComboBox3.Visible = false;
            this.efComboBox3.EFDropDownEvent += new EFDropDownEventHandler(this.efComboBox3_EFDropDownEvent);
            this.efComboBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efComboBox3_KeyPress);
            // 
            // efTextBox2
            // 
            this.efTextBox2.EFEname = null;
            this.efTextBox2.EFLeaveExpression = ".*";
            this.efTextBox2.EFLen = 32767;
            this.efTextBox2.Enabled = false;
            this.efTextBox2.Location = new System.Drawing.Point(345, 33);
            this.efTextBox2.Name = "efTextBox2";
            this.efTextBox2.Size = new System.Drawing.Size(115, 21);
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
            this.efTextBox1.Size = new System.Drawing.Size(66, 21);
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
            this.efLabel1.Location = new System.Drawing.Point(159, 39);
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
            this.efGroupBox1.Size = new System.Drawing.Size(757, 421);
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
            this.efGrid1.Size = new System.Drawing.Size(709, 365);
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
            this.efLabel6.Location = new System.Drawing.Point(12, 592);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(233, 12);
            this.efLabel6.TabIndex = 41;
            this.efLabel6.Text = "提示：回车代表查询，双击代表返回具体值";
            // 
            // FormACAAPOPY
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
            this.Name = "FormACAAPOPY";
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

        #endregion
    }
}
