// Stand-in for the EF framework's controls: Windows Forms controls with the EF properties the
// designer code sets. Written from the callers in src/.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EF
{
	public enum ArrangeMode { Horizontal, H = Horizontal, Row = Horizontal, Rowwise = Horizontal, NewRowLeft = Horizontal, Vertical, None }
	public enum ValueType { String, Char = String, Character = String, StringType = String, Varchar = String, S = String, ALL, NoType = ALL, 暂定 = ALL,
		Number, NUMBER = Number, Money, Decimal = Money, Integer, INTEGER = Integer }

	public static class EFFunction
	{
		// The control's place on the screen, where a pick list for it opens.
		public static Rectangle EFGetRectangle(Control c) { return c.RectangleToScreen(c.ClientRectangle); }
	}

	public class EFTextBox : TextBox
	{
		public string EFEname { get; set; }
		public string EFLeaveExpression { get; set; }
		public int EFLen { get; set; }
	}

	public class EFLabel : Label
	{
	}

	// A caption and a text box; the value is EFEnterText.
	public class EFLabelText : UserControl
	{
		public delegate void EFEnterPressEventHandler(object sender, EventArgs e);
		public event EFEnterPressEventHandler DoEnterPress;
		private readonly Label caption = new Label();
		private readonly TextBox box = new TextBox();
		private ArrangeMode arrange;

		public EFLabelText()
		{
			caption.AutoSize = true;
			box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && DoEnterPress != null) DoEnterPress(this, EventArgs.Empty); };
			Controls.Add(box);
			Controls.Add(caption);
		}

		public string EFCname { get { return caption.Text; } set { caption.Text = value; PerformLayout(); } }
		public string EFEname { get; set; }
		public string EFEnterText { get { return box.Text; } set { box.Text = value; } }
		public string EFLeaveExpression { get; set; }
		public int EFLen { get { return box.MaxLength; } set { box.MaxLength = value; } }
		public ValueType EFType { get; set; }
		public bool EFUpperCase { get { return box.CharacterCasing == CharacterCasing.Upper; } set { box.CharacterCasing = value ? CharacterCasing.Upper : CharacterCasing.Normal; } }
		public TextBox EFTextRef { get { return box; } }
		public ArrangeMode EFArrange { get { return arrange; } set { arrange = value; PerformLayout(); } }

		// The caption left of the box, or above it when vertical.
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			bool vertical = arrange == ArrangeMode.Vertical;
			int w = caption.Text == "" || arrange == ArrangeMode.None ? 0 : caption.PreferredWidth + 4;
			caption.Visible = w > 0;
			caption.Location = new Point(0, vertical ? 0 : 3);
			box.SetBounds(vertical ? 0 : w, vertical && w > 0 ? caption.PreferredHeight + 2 : 0, vertical ? Width : Math.Max(Width - w, 10), box.Height);
		}
	}

	public class EFCheckBox : CheckBox
	{
	}

	public class EFRadioButton : RadioButton
	{
		public EFRadioButton(IContainer container) { container.Add(this); }
	}

	public class EFNumericUpDown : NumericUpDown
	{
		public EFNumericUpDown(IContainer container) { container.Add(this); }
	}

	public class EFDateTimePicker : DateTimePicker
	{
	}

	public class EFTabControl : TabControl
	{
		public EFTabControl(IContainer container) { container.Add(this); }
	}

	public class EFStatusBar : StatusBar
	{
		public EFStatusBar(IContainer container) { container.Add(this); }
	}

	// A button with an image, bound to no function key here (FnNo 0).
	public class EFButtonXP : Button, ISupportInitialize
	{
		public bool EnabledEx { get; set; }
		public int FnNo { get; set; }
		public string Hint { get; set; }
		public PictureBoxSizeMode SizeMode { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class EFButton : EFButtonXP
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
