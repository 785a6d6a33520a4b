/*
 * Shows the licence agreement as read-only text in one shared window. Form(pTds) keeps a single
 * static instance and makes a new one when there is none or the last one was disposed. It rewrites
 * the title and text on every call, so the same window can show either product's wording. Product,
 * year, version, demo count and company details all come from constants, so the text follows them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Library;

namespace BrileNex.Apps0910.Forms {
	/// <summary>
	/// The licence agreement of the product (the full client, or the eTds client when the caller
	/// says so), to read.
	/// </summary>
	internal class FrmLcnsAgrmnt : Form {
		#region [:: Singleton ::]
		private static FrmLcnsAgrmnt sForm = null;

		/// <summary>The one agreement window, made anew once closed</summary>
		/// <param name="pTds">true from the eTds client, false from the full client</param>
		public static FrmLcnsAgrmnt Form(bool pTds) {
			// A disposed form can't be shown again, so the IsDisposed check is needed as well as
			// the null check.
			if (sForm == null || sForm.IsDisposed) {
				sForm = new FrmLcnsAgrmnt();
			}
			sForm.SetTexts(pTds);
			return sForm;
		}
		#endregion

		private TextBox tbAgrmnt;
		private Button btnClose;

		private FrmLcnsAgrmnt() {
			InitializeComponent();
			Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
		}

		private void SetTexts(bool pTds) {
			// pTds picks only the product word; the year and version are the same for both
			// products.
			string lProduct = (pTds ? "eTds" : "Compu Tax") + " (Ass-Yr. " + ConstantsYears.YearAss + ", Version " + ConstCs.CsVersion + ")";
			Text = " License Agreement  -  " + lProduct;
			tbAgrmnt.Text = String.Join(Environment.NewLine + Environment.NewLine, new string[] {
				"LICENSE AGREEMENT",
				"1. " + lProduct + " is the software of " + ConstCs.CsName + ". It is licensed, not sold, to the firm named in its licence.",
				"2. The licence states the number of users that may be logged in to the server at one time and the modules it covers. The software may be used only as far as the licence allows.",
				"3. Without a licence the software runs as a Demonstration Copy: one user at a time, no licensed modules, and only for a limited number of server starts (" + ConstCs.DemoCount + ").",
				"4. A licence is requested through ADMIN > License Request and is issued only by " + ConstCs.CsName + " (" + ConstCs.CsLcnsAcc + ").",
				"5. The software may not be copied, lent or passed on except as its licence allows; backups of the data are the licensed firm's own.",
				"6. The software is provided as is. The licensed firm checks every return and report before it is filed or used.",
				ConstCs.CsName + ", " + ConstCs.CsAddrs.Replace("\n", " ") });
			// Select(0, 0) leaves the caret at the start with nothing highlighted, so the text
			// opens at the top rather than fully selected.
			tbAgrmnt.Select(0, 0);
		}

		private void ClickBtnClose(object sender, EventArgs e) {
			Close();
		}

		#region Layout
		private void InitializeComponent() {
			tbAgrmnt = new TextBox();
			btnClose = new Button();
			SuspendLayout();
			tbAgrmnt.Location = new Point(12, 12);
			tbAgrmnt.Size = new Size(476, 300);
			tbAgrmnt.Multiline = true;
			tbAgrmnt.ReadOnly = true;
			tbAgrmnt.ScrollBars = ScrollBars.Vertical;
			tbAgrmnt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btnClose.Location = new Point(210, 322);
			btnClose.Size = new Size(80, 25);
			btnClose.Text = "&Close";
			btnClose.Anchor = AnchorStyles.Bottom;
			btnClose.Click += new EventHandler(ClickBtnClose);
			CancelButton = btnClose;
			ClientSize = new Size(500, 360);
			Controls.AddRange(new Control[] { tbAgrmnt, btnClose });
			Font = new Font("Verdana", 8.25F);
			MinimizeBox = false;
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
