/*
 * Lets the user choose a company account and lists what the acaa96_inq service returns for it in a
 * read-only grid. The constructor stores in 帐套 a SQL query limited to the accounts linked to the
 * current user. Form load and the combo box's drop-down pass that query, with the combo and text
 * box, to Class1_sm. F2 runs QueryForm, which sends the combo text as company_code, fills the grid
 * and leaves its result text in is_msg for the handler to show.
 */
using System;
using System.Linq;
using EF;
using EI;

namespace AC
{
    public partial class FormACAAP09 : EFForm
    {
        string is_msg;
        public string 帐套;
        public FormACAAP09()
        {
            InitializeComponent();
            Init_dysql_str();
            efGrid1.Rows.Count = 1;
            efGrid1.AllowEditing = false;
        }
        void Init_dysql_str()
        {
            EIInfo eiInfo = new EIInfo();
            // Single quotes in the user id are doubled so that it stays inside the quoted literal
            // of the SQL text built below.
            string userId = Convert.ToString(eiInfo.sys_info.userid).Replace("'", "''");
            帐套 = "select company_code as 帐套代码, company_cname as 帐套中文名称 from tacaam1 where company_code in " +
			 "( select company_code from tacaamk where user_id = '" + userId + "') order by company_code";
         }
        void FormACAAM09_EF_DO_F2(object sender,EF_Args e)
        {
            // The return code is ignored; only is_msg reaches the status line.
            QueryForm();
            EFMsgInfo = is_msg;
        }

        int QueryForm()
        {
            efComboBox1.Enabled = true;
            efTextBox1.Enabled = true;            
            efGrid1.Rows.Count = 1;
            is_msg = "";
            EIInfo eiInfo = new EIInfo();

            efComboBox1.EFDropDown = true;

            eiInfo.SetColName(1, "company_code");
            eiInfo.SetColVal(1, "company_code", efComboBox1.Text);

            EIInfo h_eiInfo = EITuxedo.CallService("acaa96_inq", eiInfo);
            h_eiInfo.GetBlockVal(efGrid1);
            if (h_eiInfo.sys_info.sqlcode != 0)
            {
                is_msg = h_eiInfo.sys_info.msg;
                is_msg = "查询失败!" + h_eiInfo.sys_info.msg + " sqlcode = " + h_eiInfo.sys_info.sqlcode.ToString() + ' ' + h_eiInfo.sys_info.sqlmes;
                return -1;
            }
            // Returns -1 both on service failure and on zero rows, and 0 only when rows came back.
            if (h_eiInfo.blk_info[0].Row == 0)
            {
                is_msg = "查询成功,没有查询到记录！";
                return -1;
            }
            else
           {
                is_msg = "查询成功,总行数为" + h_eiInfo.blk_info[0].Row + "！";
                return 0;
            }
        }

        private void efComboBox1_EFDropDownEvent(object sender, EventArgs e)
        {
            Class1_sm.下拉列表(帐套, efComboBox1, efTextBox1, sender);
        }

        private void FormACAAP09_Load(object sender, EventArgs e)
        {
            Class1_sm.初始默认值(帐套, efComboBox1, efTextBox1, sender);
        }
 

    }
}
