// Stand-in for tattva2.forms.InputForm (the maker's framework, not available): a small dialog asking for one line.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace tattva2.forms
{
	/// <summary>Dialog with one text box and OK / Cancel; Input is the text entered (empty when cancelled).</summary>
	public class InputForm : Form
	{
		private readonly TextBox mTextBox = new TextBox();

		public InputForm()
		{
			Button lOk = new Button();
			Button lCancel = new Button();
			SuspendLayout();
			mTextBox.SetBounds(12, 12, 260, 20);
			lOk.Text = "OK";
			lOk.DialogResult = DialogResult.OK;
			lOk.SetBounds(116, 44, 75, 23);
			lCancel.Text = "Cancel";
			lCancel.DialogResult = DialogResult.Cancel;
			lCancel.SetBounds(197, 44, 75, 23);
			ClientSize = new Size(284, 79);
			Controls.AddRange(new Control[] { mTextBox, lOk, lCancel });
			AcceptButton = lOk;
			CancelButton = lCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}

		/// <summary>The text box (e.g. to set PasswordChar).</summary>
		public TextBox TextBox { get { return mTextBox; } }

		/// <summary>The text entered when the dialog was closed with OK, else an empty string.</summary>
		public string Input { get { return DialogResult == DialogResult.OK ? mTextBox.Text : String.Empty; } }
	}
}
