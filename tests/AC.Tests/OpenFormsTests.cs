using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EF;
using EI;
using Xunit;

namespace AC.Tests
{
	// Each screen opens as the program opens it, on a fresh database holding one ledger linked to the
	// signed-in user: its Load runs without an error and its ledger box shows that ledger.
	public class OpenFormsTests
	{
		public OpenFormsTests() { Screen.NewDatabase("admin"); }

		// A screen by its number (ledger box named where its Load fills one), or a popup by its class
		// name, which its caller creates and shows itself.
		[Theory]
		[InlineData("ACAAM01", "efComboBox1")]
		[InlineData("ACAAM02", "efComboBox1")]
		[InlineData("ACAAM03", "efCOMPANY_CODE_Q")]
		[InlineData("ACAAM04", "efComboBox1")]
		[InlineData("ACAAM05", "efComboBox1")]
		[InlineData("ACAAM06", "efComboBox1")]
		[InlineData("ACAAM07", "efComboBox1")]
		[InlineData("ACAAM08", "cob_companycode")]
		[InlineData("ACAAM09", "efComboBox1")]
		[InlineData("ACAAM10", "efComboBox1")]
		[InlineData("ACAAM11", "efCB_COMPANY_CODE")]
		[InlineData("ACAAM12", "cob_company_code")]
		[InlineData("ACAAM18", "efCOMPANY_CODE")]
		[InlineData("ACAAM19", "efComboBox1")]
		[InlineData("ACAAM20", "efComboBox2")]
		[InlineData("ACAAM21", "efComboBox1")]
		[InlineData("ACAAM22", "efComboBox1")]
		[InlineData("ACAAM25", "efComboBox1")]
		[InlineData("ACAAM27", "efComboBox1")]
		[InlineData("ACAAM29", "efCOMPANY_CODE")]
		[InlineData("ACAAP09", "efComboBox1")]
		[InlineData("ACAAP22", "efComboBox1")]
		[InlineData("ACAAP05", "efCB_COMPANY_CODE")]
		[InlineData("ACAAP06", "cob_company_code")]
		[InlineData("ACAAP11", "efCB_COMPANY_CODE")]
		[InlineData("ACAAP12", "cob_company_code")]
		[InlineData("ACAAP13", "efCB_COMPANY_CODE")]
		[InlineData("ACAAI07", null)]
		[InlineData("ACAAI08", "efCOMPANY_CODE")]
		[InlineData("ACAAI12", "efCB_COMPANY_CODE")]
		[InlineData("ACAAI01", "efCOMPANY_CODE_Q")]
		[InlineData("ACAAI03", "efCOMPANY_CODE")]
		[InlineData("ACAAI04", "efCOMPANY_CODE_Q")]
		[InlineData("ACAAI05", "efCOMPANY_CODE_Q")]
		[InlineData("ACAAI06", "efCOMPANY_CODE_Q")]
		[InlineData("ACAAI09", "efCB_COMPANY_CODE")]
		[InlineData("ACAAI10", "efCB_COMPANY_CODE")]
		[InlineData("ACAAP14", "efComboBox1")]
		[InlineData("ACAAP15", "efCB_COMPANY_CODE")]
		[InlineData("ACAAP21", "efCB_COMPANY_CODE")]
		[InlineData("ACAAP23", "efCB_COMPANY_CODE")]
		[InlineData("ACAAP24", "efCB_COMPANY_CODE")]
		[InlineData("ACAAP31", "efCB_COMPANY_CODE2")]
		[InlineData("ACAAP32", "efCB_COMPANY_CODE")]
		[InlineData("ACAAP33", "cob_company_code")]
		[InlineData("ACAAP41", "efCOMPANY_CODE_Q")]
		[InlineData("ACAAP42", "efCOMPANY_CODE_Q")]
		[InlineData("ACAAP51", "efComboBox1")]
		[InlineData("ACAAP52", "efComboBox1")]
		[InlineData("ACAAP61", "efCOMPANY_CODE_Q")]
		[InlineData("ACAAP62", "efCOMPANY_CODE_Q")]
		[InlineData("ACAAP63", "efCOMPANY_CODE_Q")]
		[InlineData("ACAAR01", "efComboBox1")]
		[InlineData("ACAAR02", "efComboBox1")]
		[InlineData("ACAAR03", "efComboBox1")]
		[InlineData("ACAAR04", "efComboBox1")]
		[InlineData("ACAAR06", null)]
		[InlineData("ACAAR10", "efComboBox1")]
		[InlineData("ACAAR27", null)]
		[InlineData("ACAARP25", null)]
		[InlineData("ACAARR", null)]
		[InlineData("ACEXCEL", null)]
		[InlineData("ACAAI04B", null)]
		[InlineData("ACAAI09B", null)]
		[InlineData("TEST", null)]
		[InlineData("FormACAAP60", null)]
		[InlineData("FormACAAO20", null)]
		[InlineData("FormACAAPOP1", null)]
		[InlineData("FormACAAPOPM", null)]
		[InlineData("FormACAAPOPY", null)]
		[InlineData("FormACAAPOPZ", null)]
		[InlineData("FormACAAPOPX", null)]
		[InlineData("FormACAAM22_pop", null)]
		[InlineData("FORMSASOPOP01", null)]
		public void ScreenOpensAndShowsTheUsersLedger(string form, string ledgerBox)
		{
			MaintenanceTests.AddLedger("A1", "总公司");
			Timer dismiss = DismissMessageBoxes();
			try
			{
				if (form.StartsWith("Form", StringComparison.OrdinalIgnoreCase))
				{
					Form shown = Popup(form);
					if (ledgerBox != null)
						Assert.Equal("A1", ((EFComboBox)shown.GetType().GetField(ledgerBox, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shown)).Text);
					Assert.False(shown.IsDisposed);
					AssertGridsLaidOut(shown);
					shown.Close();
					return;
				}
				Screen s = new Screen(form);
				AssertGridsLaidOut(s.Form);
				if (ledgerBox != null)
					Assert.Equal("A1", s.Get<EFComboBox>(ledgerBox).Text);
				// ACAAP31 closes itself when the voucher status list (acaaml_inq) can't be had.
				bool statusList = EITuxedo.CallService("acaaml_inq", new EIInfo()).sys_info.flag == 0;
				Assert.Equal(form == "ACAAP31" && !statusList, s.Form.IsDisposed);
				if (!s.Form.IsDisposed) s.Dispose();
			}
			finally { dismiss.Stop(); }
		}

		// new X() and shown, as its caller does (FormACAAP60 with the parms FormACAAI08 gives it).
		private static Form Popup(string className)
		{
			Form form = (Form)Activator.CreateInstance(Type.GetType("AC." + className + ", AC", true));
			if (form is FormACAAP60)
				((FormACAAP60)form).parms = new string[] { "A1", "202401", " ", " ", " " };
			form.Show();
			return form;
		}

		// Every grid has its columns from the resources, as many as the designer gives it, each named.
		private static void AssertGridsLaidOut(Form form)
		{
			foreach (FieldInfo f in form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(EFGrid)))
			{
				EFGrid grid = (EFGrid)f.GetValue(form);
				Assert.NotNull(grid.ColumnInfo);
				Assert.All(Enumerable.Range(1, grid.EFUserCols), c => Assert.NotEqual("", grid.Cols[c].Name));
			}
		}

		// Closes the message boxes a Load shows (a service missing from the server replacement).
		private static Timer DismissMessageBoxes()
		{
			Timer t = new Timer { Interval = 50 };
			t.Tick += delegate
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (box != null) box.Close();
			};
			t.Start();
			return t;
		}
	}
}
