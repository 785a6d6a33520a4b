// Stands in for the Windows calculator (calc.exe), which the clients' toolbar button "Calcy"
// starts with Process.Start("calc.exe"); built as calc.exe beside the client exe. Type a sum
// (+ - * / and brackets) and press Enter: the result replaces it.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Calc
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new FrmCalc());
		}
	}

	class FrmCalc : Form
	{
		private TextBox tbSum = new TextBox();
		private Label lblSum = new Label();

		public FrmCalc()
		{
			Text = "Calculator";
			ClientSize = new Size(260, 56);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			tbSum.Location = new Point(8, 8);
			tbSum.Size = new Size(244, 20);
			tbSum.TextAlign = HorizontalAlignment.Right;
			tbSum.KeyDown += new KeyEventHandler(KeyDownSum);
			lblSum.Location = new Point(8, 34);
			lblSum.Size = new Size(244, 18);
			lblSum.TextAlign = ContentAlignment.MiddleRight;
			Controls.AddRange(new Control[] { tbSum, lblSum });
		}

		/// <summary>The result of a sum, or null when it is not one.</summary>
		public static string Compute(string pSum)
		{
			try
			{
				return Convert.ToString(new DataTable().Compute(pSum, null), System.Globalization.CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				return null;
			}
		}

		private void KeyDownSum(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter)
				return;
			e.SuppressKeyPress = true;
			string lResult = Compute(tbSum.Text);
			lblSum.Text = (lResult == null) ? "Not a sum" : tbSum.Text + " =";
			if (lResult != null)
				tbSum.Text = lResult;
			tbSum.SelectAll();
		}
	}
}
