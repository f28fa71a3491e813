using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EF;

namespace AC.Tests
{
	// Opens a screen as the program does (EFMainForm.OpenForm) on a fresh database of the server
	// replacement, and reaches its controls and message line.
	public class Screen : IDisposable
	{
		public readonly EFForm Form;

		public static void NewDatabase(string user)
		{
			Server.Services.DatabaseFile = Path.Combine(Path.GetTempPath(), "ac-test-" + Guid.NewGuid().ToString("N") + ".db");
			SignIn(user);
		}

		public static void SignIn(string user)
		{
			EF_Args.formUserId = user;
			EF_Args.formUserName = user;
		}

		// Opens the form as the main window does, or, given values, as another form passing them does.
		public Screen(string formNo, params object[] callParams)
		{
			Form = (EFForm)(callParams.Length > 0 ? EFForm.Open(formNo, "START_EF", callParams) : EFMainForm.OpenForm(formNo));
		}

		public T Get<T>(string field)
		{
			return (T)Form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public EFGrid Grid { get { return Get<EFGrid>("efGrid1"); } }

		public string Msg
		{
			get { return (string)typeof(EFForm).GetProperty("EFMsgInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form); }
		}

		// Presses a two-phase key, lets the action fill its new row, then confirms.
		public void AddRow(int key, Action<EFGrid, int> fill)
		{
			Form.PressKey(key);
			fill(Grid, Grid.Rows.Count - 1);
			Form.Confirm();
		}

		// Presses a two-phase key, ticks the rows, lets the action change them, then confirms.
		public void OnRows(int key, int[] rows, Action<EFGrid> change = null)
		{
			Form.PressKey(key);
			foreach (int r in rows) Grid[r, "check_option"] = true;
			if (change != null) change(Grid);
			Form.Confirm();
		}

		// Runs one of the form's own handlers, as its control would (with EventArgs.Empty unless given).
		public void Handle(string handler, object sender, EventArgs args = null)
		{
			Form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { sender, args ?? EventArgs.Empty });
		}

		// Answers the next pick list: picks its row (from 1), or closes it without a choice (0).
		public static void PickNext(int row)
		{
			Timer t = new Timer { Interval = 50 };
			t.Tick += delegate
			{
				Form pop = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (pop == null) return;
				t.Stop();
				DataGridView list = pop.Controls.OfType<DataGridView>().First();
				if (row > 0) list.CurrentCell = list[0, row - 1];
				pop.DialogResult = row > 0 ? DialogResult.OK : DialogResult.Cancel;
			};
			t.Start();
		}

		// Hands the next modal dialog (a picker the screen opens) to answer, which picks or closes it.
		public static void OnNextDialog(Action<Form> answer)
		{
			Timer t = new Timer { Interval = 50 };
			t.Tick += delegate
			{
				Form pop = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (pop == null) return;
				t.Stop();
				answer(pop);
			};
			t.Start();
		}

		public void Dispose() { Form.Close(); }
	}
}
