/*
 * Collects a chain of filter conditions typed into grid rows and hands them back to the caller.
 * Pressing Enter on a row validates it and copies its cells into the shared strs array at index i.
 * A row with an empty con5 cell ends input: it publishes the condition count and closes the form.
 * Otherwise i advances and the grid grows by one row for the next condition. The caller reads the
 * collected conditions through returnValue.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EF;

namespace AC
{
    public class FormACAAO20 : EFFormBase
    {
        public FormACAAO20()
        {
            InitializeComponent();
        }

        private EF.EFGrid efGrid1;
        private System.ComponentModel.IContainer components = null;
        public string sql = "";
        /// <summary>
        /// Holds up to 20 conditions with six parts each: con0, the mapped field name, con2, con3,
        /// con4 and con5.
        /// </summary>
        public string[,] strs = new string[20,6] ;
        /// <summary>
        /// Index of the next free row in strs, which is also the number of conditions already
        /// stored.
        /// </summary>
        public int i = 0;
        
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACAAO20));
            this.efGrid1 = new EF.EFGrid(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efGrid1
            // 
            this.efGrid1.ColumnInfo = resources.GetString("efGrid1.ColumnInfo");
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = false;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = false;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 8;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 7;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.efGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.efGrid1.Location = new System.Drawing.Point(39, 60);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.Rows.DefaultSize = 18;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(577, 308);
            this.efGrid1.TabIndex = 5;
            this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellButtonClick);
            this.efGrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.efGrid1_KeyPress);
            // 
            // FormACAAO20
            // 
            this.ClientSize = new System.Drawing.Size(650, 435);
            this.Controls.Add(this.efGrid1);
            this.Name = "FormACAAO20";
            this.Controls.SetChildIndex(this.efGrid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        private void efGrid1_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {

        }

        private void efGrid1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Null cells become empty strings so the ToString checks below cannot throw.
                if (efGrid1[efGrid1.Row, "con0"] == null)
                    efGrid1[efGrid1.Row, "con0"] = "";
                if (efGrid1[efGrid1.Row, "con1"] == null)
                    efGrid1[efGrid1.Row, "con1"] = "";
                if (efGrid1[efGrid1.Row, "con2"] == null)
                    efGrid1[efGrid1.Row, "con2"] = "";
                if (efGrid1[efGrid1.Row, "con3"] == null)
                    efGrid1[efGrid1.Row, "con3"] = "";
                if (efGrid1[efGrid1.Row, "con4"] == null)
                    efGrid1[efGrid1.Row, "con4"] = "";
                if (efGrid1[efGrid1.Row, "con5"] == null)
                    efGrid1[efGrid1.Row, "con5"] = "";
                if (efGrid1[efGrid1.Row, "con6"] == null)
                    efGrid1[efGrid1.Row, "con6"] = "";

                // The field, the comparison and the value are required, in that order, and only
                // the first missing one is reported.
                if (efGrid1[efGrid1.Row, "con1"].ToString()=="")
                {
                    MessageBox.Show("请选择字段!","提示");
                }
                else if (efGrid1[efGrid1.Row, "con2"].ToString()=="")
                {
                    MessageBox.Show("请选择判断!", "提示");
                }
                else if (efGrid1[efGrid1.Row, "con3"].ToString() == "")
                {
                    MessageBox.Show("请填写条件!", "提示");
                }
                else 
                {
                    // An empty con5 marks the last condition. With two rows already stored, i is
                    // 2, so this row goes to index 2 and the count published is "3".
                    if (efGrid1[efGrid1.Row, "con5"].ToString() == "")
                    {
                        strs[i, 0] = efGrid1[efGrid1.Row, "con0"].ToString();
                        strs[i, 1] = search(efGrid1[efGrid1.Row, "con1"].ToString());
                        strs[i, 2] = efGrid1[efGrid1.Row, "con2"].ToString();
                        strs[i, 3] = efGrid1[efGrid1.Row, "con3"].ToString();
                        strs[i, 4] = efGrid1[efGrid1.Row, "con4"].ToString();
                        strs[i, 5] = "";

                        EF_Args.common_parameter_1 =(i+1).ToString();
                        this.Close();
                    }
                    else if (i + 1 < strs.GetLength(0))
                    {
                        strs[i, 0] = efGrid1[efGrid1.Row, "con0"].ToString();
                        strs[i, 1] = search(efGrid1[efGrid1.Row, "con1"].ToString());
                        strs[i, 2] = efGrid1[efGrid1.Row, "con2"].ToString();
                        strs[i, 3] = efGrid1[efGrid1.Row, "con3"].ToString();
                        strs[i, 4] = efGrid1[efGrid1.Row, "con4"].ToString();
                        strs[i, 5] = efGrid1[efGrid1.Row, "con5"].ToString();
                        i = i + 1;
                        // Adds a grid row for the next condition.
                        efGrid1.EFRows = efGrid1.EFRows + 1;
                    }
                    else
                    {
                        MessageBox.Show("条件数量已达上限!", "提示");
                    }
                
                }
            }
        }

        /// <summary>
        /// Returns the live array, not a copy, and rows past the published count stay null.
        /// </summary>
        public string[,] returnValue()
        {
            return strs;
        }
        /// <summary>
        /// Maps the four known labels to column names. An unknown label yields a single space, not
        /// an empty string.
        /// </summary>
        private string search(string str)
        {
            switch (str)
            {
                case "期初余额":
                    return "start_balance";
                case "当期借方金额":
                    return "debit_amt";
                case "当期贷方金额":
                    return "credit_amt";
                case "期末余额":
                    return "end_balance";
                default:
                    return " ";
            }
        }
    }
}
