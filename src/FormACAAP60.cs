/*
 * Shows a grid of account rows for a voucher range and lets the user expand or collapse a row into
 * the rows beneath it. The caller must fill parms with at least five entries before Load runs.
 * Load copies them into five fields and calls "acaa60_inq" with an empty account code and length
 * 4. Each click sends the same service the five saved fields plus the clicked row's account code,
 * debit_credit and currency_kind. It inserts the returned rows under the clicked row, or removes
 * them again. The grid's hidden "is_click" column records whether a row is open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;

using EF;

namespace AC
{
    public class FormACAAP60 : EFForm
    {
        private EF.EFGrid efGrid1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Indexes 0 to 4 are read at Load as company, period, first voucher number, last voucher
        /// number and voucher type. A null or shorter array throws there.
        /// </summary>
        public String[] parms;

        /// <summary>
        /// These five values are filled once at Load and sent unchanged with every click query, so
        /// all expansions use the same filters.
        /// </summary>
        private String company_code;
        private String account_perd;
        private String voucher_no_from;
        private String voucher_no_to;
        private String voucher_type_code;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAP60));
            this.efGrid1 = new EF.EFGrid(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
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
            this.efGrid1.EFCols = 15;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 14;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.Location = new System.Drawing.Point(30, 66);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(962, 569);
            this.efGrid1.TabIndex = 6;
            this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
            // 
            // FormACAAP60
            // 
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efGrid1);
            this.Name = "FormACAAP60";
            this.EF_START_FORM_BY_EF += new EF.EFForm.EFFormEvent(this.FormACAAP60_EF_START_FORM_BY_EF);
            this.Load += new System.EventHandler(this.FormACAAP60_Load);
            this.Controls.SetChildIndex(this.efGrid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public FormACAAP60()
        {
            InitializeComponent();
        }

        private void FormACAAP60_Load (object sender, EventArgs e)
        {
            company_code = parms[0];
            account_perd = parms[1];
            voucher_no_from = parms[2];
            voucher_no_to = parms[3];
            voucher_type_code = parms[4];

            // Successive Inquiry At Grid

            EI.EIInfo mwb_info = new EI.EIInfo();

            mwb_info.SetColName(1, "company_code");
            mwb_info.SetColName(2, "account_perd");
            mwb_info.SetColName(3, "voucher_no_from");
            mwb_info.SetColName(4, "voucher_no_to");
            mwb_info.SetColName(5, "voucher_type_code");
            // The click query sends these same nine columns. Only the last four values differ
            // between the first load and an expansion.
            mwb_info.SetColName(6, "account_title_code");
            mwb_info.SetColName(7, "length");
            mwb_info.SetColName(8, "debit_credit");
            mwb_info.SetColName(9, "currency_kind");
            mwb_info.SetColVal(1, "company_code", company_code);
            mwb_info.SetColVal(1, "account_perd", account_perd);
            mwb_info.SetColVal(1, "voucher_no_from", voucher_no_from);
            mwb_info.SetColVal(1, "voucher_no_to", voucher_no_to);
            mwb_info.SetColVal(1, "voucher_type_code", voucher_type_code);
            mwb_info.SetColVal(1, "account_title_code", "");
            // With an empty account code, length 4 is sent to fetch the first level of rows.
            mwb_info.SetColVal(1, "length", 4);
            mwb_info.SetColVal(1, "debit_credit", "");
            mwb_info.SetColVal(1, "currency_kind", "");

            EI.EIInfo mwb_info2 = EI.EITuxedo.CallService("acaap60_inq", mwb_info);

            // When nothing is returned, the designer's blank row stays in the grid.
            if (mwb_info2.blk_info[0].row > 0)
                mwb_info2.GetBlockVal(this.efGrid1);

        }

        private void FormACAAP60_EF_START_FORM_BY_EF(object sender, EF_Args i_args)
        {
        }

        private void efGrid1_Click(object sender, EventArgs e)
        {
            // Nothing can be expanded until a user row exists.
            if (efGrid1.EFUserRows < 1)
                return;

            // An empty designed row has no account code to expand.
            if (this.efGrid1[this.efGrid1.Row, "account_title_code"] == null)
                return;

            // The requested length is the clicked code's length plus 3. A 4-character code, for
            // example, asks with length 7, and one of length 7 asks with 10.
            int row_count = this.efGrid1[this.efGrid1.Row, "account_title_code"].ToString().Length + 3;

            string temp_account_title_code = this.efGrid1[this.efGrid1.Row, "account_title_code"].ToString();
            string temp_debit_credit =  this.efGrid1[this.efGrid1.Row, "debit_credit"].ToString();
            string temp_currency_kind = this.efGrid1[this.efGrid1.Row, "currency_kind"].ToString();

            // Successive Inquiry At Grid

            EI.EIInfo mwb_info = new EI.EIInfo();

            mwb_info.SetColName(1, "company_code");
            mwb_info.SetColName(2, "account_perd");
            mwb_info.SetColName(3, "voucher_no_from");
            mwb_info.SetColName(4, "voucher_no_to");
            mwb_info.SetColName(5, "voucher_type_code");
            mwb_info.SetColName(6, "account_title_code");
            mwb_info.SetColName(7, "length");
            mwb_info.SetColName(8, "debit_credit");
            mwb_info.SetColName(9, "currency_kind");
            mwb_info.SetColVal(1, "company_code", company_code);
            mwb_info.SetColVal(1, "account_perd", account_perd);
            mwb_info.SetColVal(1, "voucher_no_from", voucher_no_from);
            mwb_info.SetColVal(1, "voucher_no_to", voucher_no_to);
            mwb_info.SetColVal(1, "voucher_type_code", voucher_type_code);
            mwb_info.SetColVal(1, "account_title_code", temp_account_title_code);
            mwb_info.SetColVal(1, "length", row_count);
            mwb_info.SetColVal(1, "debit_credit", temp_debit_credit);
            mwb_info.SetColVal(1, "currency_kind", temp_currency_kind);

            EI.EIInfo mwb_info2 = EI.EITuxedo.CallService("acaap60_inq", mwb_info);

            // An empty reply leaves the grid and is_click unchanged.
            if (mwb_info2.blk_info[0].row <= 0)         // Don't Inquiry
                return;

            // Inquiry 했으면...아래 Row에 천이한 내용을 보여준다, 
            // 그렇지 않고 Inquiry 했던 것이면 천이한 내용을 지운다

            int choice_row = this.efGrid1.Row;

            // A blank, "N" or empty marker means the row is closed, so this click expands it.
            if (this.efGrid1.GetDataDisplay(this.efGrid1.Row, "is_click") == " "  // Not Inquiry
             || this.efGrid1.GetDataDisplay(this.efGrid1.Row, "is_click") == "N"
             || this.efGrid1.GetDataDisplay(this.efGrid1.Row, "is_click") == "" )
            {
                for (int i = 0; i < mwb_info2.blk_info[0].row; i++)
                {
                   // Stops at the first returned row whose code is as long as the clicked one.
                   // Rows already inserted stay, and is_click is left as it was.
                   if (mwb_info2.blk_info[0][i, "account_title_code"].Length == temp_account_title_code.Length)
                       return;
                   // Each new row goes directly after the previous one, so the returned order is
                   // kept beneath the clicked row.
                   this.efGrid1.Rows.Insert(choice_row + 1);                        // Insert
                   choice_row ++;

                   this.efGrid1[choice_row, "account_title_code"]       = mwb_info2.blk_info[0][i, "account_title_code"];
                   this.efGrid1[choice_row, "account_title_cname"]      = mwb_info2.blk_info[0][i, "account_title_cname"];
                   this.efGrid1[choice_row, "debit_amt"]                = mwb_info2.blk_info[0][i, "debit_amt"];
                   this.efGrid1[choice_row, "credit_amt"]               = mwb_info2.blk_info[0][i, "credit_amt"];
                   this.efGrid1[choice_row, "debit_amt_foreign"]        = mwb_info2.blk_info[0][i, "debit_amt_foreign"];
                   this.efGrid1[choice_row, "credit_amt_foreign"]       = mwb_info2.blk_info[0][i, "credit_amt_foreign"];
                   this.efGrid1[choice_row, "debit_qty"]                = mwb_info2.blk_info[0][i, "debit_qty"];
                   this.efGrid1[choice_row, "credit_qty"]               = mwb_info2.blk_info[0][i, "credit_qty"];
                   this.efGrid1[choice_row, "debit_credit"]             = mwb_info2.blk_info[0][i, "debit_credit"];
                   this.efGrid1[choice_row, "currency_kind"]            = mwb_info2.blk_info[0][i, "currency_kind"];
                }

                // Marks the row as open so the next click takes the collapse branch.
                this.efGrid1[this.efGrid1.Row, "is_click"] = "Y";
            }
            else
            {
                // Walks upward from row EFUserRows to just below the clicked row, removing rows
                // whose first column is blank or a space. Going from the bottom up means a removal
                // never shifts a row still to be checked.
                for (int i = this.efGrid1.EFUserRows; i > choice_row; i --)
                {
                    if (this.efGrid1.GetDataDisplay(i, 0).ToString() == "" 
                     || this.efGrid1.GetDataDisplay(i, 0).ToString() == " " )
                        this.efGrid1.Rows.Remove(i);
                }
                // Marks the row as closed so the next click expands it again.
                this.efGrid1[this.efGrid1.Row, "is_click"] = "N";
            }
        }
    }
}
