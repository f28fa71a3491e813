// Stand-in for the EF framework's forms (EFFormBase, EFForm with its button bar and message
// line), EF_Args and the main window that opens a form by its number. Written from the callers
// in src/; only the members they use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EF
{
	public enum EFButtonKeysStatus { Normal, main, Selected, Cancel_ExecModal, EF_ENABLE }

	public class EFButtonInfo
	{
		public EFButtonKeysStatus Status { get; set; }
	}

	// The arguments of every F-key and start handler; the form's own ef_args is the same object.
	// The static fields are the mailboxes forms use to hand values to each other; " " is empty.
	public class EF_Args : EventArgs
	{
		public static string common_parameter_1 = " ", common_parameter_2 = " ", common_parameter_3 = " ",
			common_parameter_4 = " ", common_parameter_5 = " ", common_parameter_6 = " ",
			common_parameter_7 = " ", common_parameter_8 = " ", common_parameter_9 = " ";
		public static object common_object_1;
		public static string formUserId = "";
		public static string formUserName = "";

		public bool buttonStatusHold;
		public int buttonNow = 1;        // index of the active key: F-key number - 1
		public string[] callParams = new string[0];
		public EFButtonInfo[] b_info = Enumerable.Range(0, 12).Select(i => new EFButtonInfo()).ToArray();
	}

	public class EFButtonBar
	{
		public delegate void EFDoFnEventHandler(object sender, EF_Args e);
		public enum EF_BUTTON { EF_BUTTON_INSERT = 1, EF_BUTTON_UPDATE = 2, EF_BUTTON_CANCEL = 3 }
	}

	// Values of buttonNow (F-key number - 1).
	public enum Btn { f2 = 1 }

	public static class Button_Status
	{
		public const int BUTTON_STATUS_QUERY = 1;
		public const int BUTTON_STATUS_DO = 3;
	}

	public delegate void EFDropDownEventHandler(object sender, EventArgs e);

	public class EFFormBase : Form
	{
	}

	// A form with a bar of the keys F2..F11 it subscribes to, a confirm and a cancel button for
	// the two-phase keys, and a message line at the bottom.
	public class EFForm : EFFormBase
	{
		public delegate void EFFormEvent(object sender, EF_Args i_args);

		protected EF_Args ef_args = new EF_Args();
		private readonly FlowLayoutPanel bar = new FlowLayoutPanel();
		private readonly Label msgLine = new Label();
		private readonly Button[] keys = new Button[12];
		private readonly Button confirm = new Button(), cancel = new Button();
		private int pending;             // the two-phase key waiting for confirm or cancel, 0 when none

		public EFForm()
		{
			KeyPreview = true;
			bar.Dock = DockStyle.Top;
			bar.Height = 34;
			for (int n = 2; n <= 11; n++)
			{
				int key = n;
				keys[n] = new Button { Text = "F" + n, Width = 60, Enabled = false };
				keys[n].Click += (s, e) => PressKey(key);
				bar.Controls.Add(keys[n]);
			}
			confirm.Text = "确认";
			cancel.Text = "取消";
			confirm.Click += (s, e) => Confirm();
			cancel.Click += (s, e) => Cancel();
			bar.Controls.Add(confirm);
			bar.Controls.Add(cancel);
			msgLine.Dock = DockStyle.Bottom;
			msgLine.Height = 22;
			msgLine.BorderStyle = BorderStyle.Fixed3D;
			Controls.Add(msgLine);
			Controls.Add(bar);
			UpdateBar();
		}

		protected string EFMsgInfo
		{
			get { return msgLine.Text; }
			set { msgLine.Text = value; }
		}

		protected string EFEName { get { return GetType().Name.Substring("Form".Length); } }

		protected void EFCallForm(string formNo, params object[] callParams)
		{
			Open(formNo, "START_EF", callParams);
		}

		protected void EFXctlForm(string formNo, params object[] callParams)
		{
			Open(formNo, "START_EF", callParams);
		}

		// Opens AC.Form<formNo> non-modal; an EF form gets the arguments as callParams and, before
		// its Load, EF_START_FORM_BY_EF when another form opens it, EF_START_FORM_BY_EP when the
		// main window does (start = "START_EF" or "START_EP").
		public static Form Open(string formNo, string start, params object[] callParams)
		{
			Type type = Type.GetType("AC.Form" + formNo + ", AC", false, true);
			if (type == null)
				throw new ArgumentException("没有画面 " + formNo);
			Form form = (Form)Activator.CreateInstance(type);
			EFForm ef = form as EFForm;
			if (ef != null)
			{
				ef.ef_args.callParams = (callParams ?? new object[0]).Select(p => Convert.ToString(p)).ToArray();
				EFFormEvent handler = (EFFormEvent)ef.Events[string.Intern(start)];
				if (handler != null) handler(ef, ef.ef_args);
			}
			form.Show();
			return form;
		}

		// One key of the bar, as the button or the key F2..F11 does it. A key the form can cancel
		// waits for confirm or cancel after its PRE.
		public void PressKey(int n)
		{
			if (pending != 0 || !keys[n].Enabled) return;
			ef_args.buttonNow = n - 1;
			ef_args.buttonStatusHold = false;
			if (Raise("PRE", n) || Events[Key("CANCEL", n)] != null)
			{
				if (ef_args.buttonStatusHold) { Finish(); return; }
				pending = n;
				UpdateBar();
				return;
			}
			Raise("DO", n);
			Finish();
		}

		public void Confirm()
		{
			if (pending == 0) return;
			ef_args.buttonStatusHold = false;
			Raise("DO", pending);
			if (!ef_args.buttonStatusHold) Finish();
		}

		public void Cancel()
		{
			if (pending == 0) return;
			Raise("CANCEL", pending);
			Finish();
		}

		private void Finish()
		{
			pending = 0;
			ef_args.buttonStatusHold = false;
			ef_args.buttonNow = 1;
			UpdateBar();
		}

		private bool Raise(string kind, int n)
		{
			EFButtonBar.EFDoFnEventHandler h = (EFButtonBar.EFDoFnEventHandler)Events[Key(kind, n)];
			if (h != null) h(this, ef_args);
			return h != null;
		}

		private static object Key(string kind, int n)
		{
			return string.Intern(kind + "_F" + (n < 10 ? n.ToString() : n == 10 ? "A" : "B"));
		}

		private void UpdateBar()
		{
			for (int n = 2; n <= 11; n++)
				keys[n].Enabled = pending == 0 && (Events[Key("DO", n)] != null || Events[Key("PRE", n)] != null);
			confirm.Enabled = cancel.Enabled = pending != 0;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode >= Keys.F2 && e.KeyCode <= Keys.F11)
			{
				PressKey(e.KeyCode - Keys.F1 + 1);
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

		private void On(string key, Delegate value)
		{
			Events.AddHandler(key, value);
			if (keys[2] != null) UpdateBar();
		}

		public event EFFormEvent EF_START_FORM_BY_EF { add { On("START_EF", value); } remove { Events.RemoveHandler("START_EF", value); } }
		public event EFFormEvent EF_START_FORM_BY_EP { add { On("START_EP", value); } remove { Events.RemoveHandler("START_EP", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_F2 { add { On("DO_F2", value); } remove { Events.RemoveHandler("DO_F2", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_F3 { add { On("DO_F3", value); } remove { Events.RemoveHandler("DO_F3", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_F4 { add { On("DO_F4", value); } remove { Events.RemoveHandler("DO_F4", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_F5 { add { On("DO_F5", value); } remove { Events.RemoveHandler("DO_F5", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_F6 { add { On("DO_F6", value); } remove { Events.RemoveHandler("DO_F6", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_F7 { add { On("DO_F7", value); } remove { Events.RemoveHandler("DO_F7", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_F8 { add { On("DO_F8", value); } remove { Events.RemoveHandler("DO_F8", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_F9 { add { On("DO_F9", value); } remove { Events.RemoveHandler("DO_F9", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_FA { add { On("DO_FA", value); } remove { Events.RemoveHandler("DO_FA", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_FB { add { On("DO_FB", value); } remove { Events.RemoveHandler("DO_FB", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_PRE_DO_F3 { add { On("PRE_F3", value); } remove { Events.RemoveHandler("PRE_F3", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_PRE_DO_F4 { add { On("PRE_F4", value); } remove { Events.RemoveHandler("PRE_F4", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_PRE_DO_F5 { add { On("PRE_F5", value); } remove { Events.RemoveHandler("PRE_F5", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_PRE_DO_F6 { add { On("PRE_F6", value); } remove { Events.RemoveHandler("PRE_F6", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_PRE_DO_F9 { add { On("PRE_F9", value); } remove { Events.RemoveHandler("PRE_F9", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_PRE_DO_FA { add { On("PRE_FA", value); } remove { Events.RemoveHandler("PRE_FA", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_PRE_DO_FB { add { On("PRE_FB", value); } remove { Events.RemoveHandler("PRE_FB", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_CANCEL_DO_F3 { add { On("CANCEL_F3", value); } remove { Events.RemoveHandler("CANCEL_F3", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_CANCEL_DO_F4 { add { On("CANCEL_F4", value); } remove { Events.RemoveHandler("CANCEL_F4", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_CANCEL_DO_F5 { add { On("CANCEL_F5", value); } remove { Events.RemoveHandler("CANCEL_F5", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_CANCEL_DO_F6 { add { On("CANCEL_F6", value); } remove { Events.RemoveHandler("CANCEL_F6", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_CANCEL_DO_F9 { add { On("CANCEL_F9", value); } remove { Events.RemoveHandler("CANCEL_F9", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_CANCEL_DO_FA { add { On("CANCEL_FA", value); } remove { Events.RemoveHandler("CANCEL_FA", value); } }
		public event EFButtonBar.EFDoFnEventHandler EF_CANCEL_DO_FB { add { On("CANCEL_FB", value); } remove { Events.RemoveHandler("CANCEL_FB", value); } }
	}

	// EF's main window: a form number typed in the box opens that form when Enter is pressed.
	public class EFMainForm : Form
	{
		private readonly TextBox formNo = new TextBox();
		private readonly Label msg = new Label();

		public EFMainForm()
		{
			Text = "AC";
			ClientSize = new Size(360, 70);
			Controls.Add(new Label { Text = "画面号", Location = new Point(10, 14), AutoSize = true });
			formNo.Location = new Point(70, 10);
			formNo.Width = 270;
			formNo.KeyDown += (s, e) =>
			{
				if (e.KeyCode != Keys.Enter) return;
				try { OpenForm(formNo.Text); msg.Text = ""; }
				catch (Exception ex) { msg.Text = ex.InnerException != null ? ex.InnerException.Message : ex.Message; }
			};
			msg.SetBounds(10, 42, 340, 20);
			Controls.Add(formNo);
			Controls.Add(msg);
		}

		// Opens a form by the number typed (or given on the command line).
		public static Form OpenForm(string formNo)
		{
			return EFForm.Open(formNo.Trim().ToUpper(), "START_EP");
		}
	}
}
