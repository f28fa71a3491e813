// Stand-in for the EF framework's controls: Windows Forms controls with the EF properties the
// designer code sets. Written from the callers in src/.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EF
{
	public class EFTextBox : TextBox
	{
		public string EFEname { get; set; }
		public string EFLeaveExpression { get; set; }
		public int EFLen { get; set; }
	}

	public class EFLabel : Label
	{
	}

	public class EFGroupBox : GroupBox
	{
		public EFGroupBox(IContainer container) { container.Add(this); }
	}

	// A combo box whose list the form fills from the database: when EFDropDown is set, opening
	// it raises EFDropDownEvent instead of showing its own list.
	public class EFComboBox : ComboBox
	{
		public EFComboBox(IContainer container) { container.Add(this); }
		public string EFCname { get; set; }
		public bool EFDropDown { get; set; }
		public event EFDropDownEventHandler EFDropDownEvent;

		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);
			if (!EFDropDown || EFDropDownEvent == null) return;
			BeginInvoke((MethodInvoker)delegate { DroppedDown = false; EFDropDownEvent(this, EventArgs.Empty); });
		}
	}
}
