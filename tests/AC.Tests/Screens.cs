using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EF;

namespace AC.Tests
{
	// Opens a screen as the program does (EFForm.Open) on a fresh database of the server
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

		public Screen(string formNo, params object[] callParams) { Form = (EFForm)EFForm.Open(formNo, callParams); }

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

		public void Dispose() { Form.Close(); }
	}
}
