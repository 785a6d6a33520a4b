/*
 * Keeps a single about window: Form reuses the existing instance unless none exists yet or it has
 * been disposed, then refills its labels on every call, so the product name always follows pTds.
 * The texts come from the year and vendor constants, and the OK button, bound to both Enter and
 * Esc, closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Library;

namespace BrileNex.Apps0910.Forms {
	/// <summary>
	/// About the software: the product (the full client, or the eTds client when the caller says so),
	/// its assessment year and version, and the software house.
	/// </summary>
	internal class FrmAboutSw : Form {
		#region [:: Singleton ::]
		private static FrmAboutSw sForm = null;

		/// <summary>The one about window, made anew once closed</summary>
		/// <param name="pTds">true from the eTds client, false from the full client</param>
		public static FrmAboutSw Form(bool pTds) {
			if (sForm == null || sForm.IsDisposed) {
				sForm = new FrmAboutSw();
			}
			// SetTexts runs on a reused window too, so one first opened from the other client
			// still shows the right product.
			sForm.SetTexts(pTds);
			return sForm;
		}
		#endregion

		private Label lblProduct;
		private Label lblVersion;
		private Label lblVendor;
		private Button btnOk;

		private FrmAboutSw() {
			InitializeComponent();
			Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
		}

		private void SetTexts(bool pTds) {
			string lProduct = pTds ? "eTds" : "Compu Tax";
			Text = " About  " + lProduct;
			lblProduct.Text = lProduct + "   |   Ass-Yr. " + ConstantsYears.YearAss;
			lblVersion.Text = "Version : " + ConstCs.CsVersion;
			// The vendor details fill seven text lines, one of them blank, so the label's
			// 130-pixel height in InitializeComponent must leave room for them.
			lblVendor.Text = ConstCs.CsName + "\n" + ConstCs.CsAddrs + "\n\nPhone : " + ConstCs.CsTele1
				+ "\n" + ConstCs.CsWebSite + "\n" + ConstCs.CsMailAcc;
		}

		private void ClickBtnOk(object sender, EventArgs e) {
			Close();
		}

		#region Layout
		private void InitializeComponent() {
			lblProduct = new Label();
			lblVersion = new Label();
			lblVendor = new Label();
			btnOk = new Button();
			SuspendLayout();
			lblProduct.Font = new Font("Verdana", 12F, FontStyle.Bold);
			lblProduct.Location = new Point(20, 20);
			lblProduct.Size = new Size(340, 25);
			lblVersion.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
			lblVersion.Location = new Point(20, 50);
			lblVersion.Size = new Size(340, 20);
			lblVendor.Location = new Point(20, 85);
			lblVendor.Size = new Size(340, 130);
			btnOk.Location = new Point(150, 225);
			btnOk.Size = new Size(80, 25);
			btnOk.Text = "&OK";
			btnOk.Click += new EventHandler(ClickBtnOk);
			AcceptButton = btnOk;
			CancelButton = btnOk;
			ClientSize = new Size(380, 265);
			Controls.AddRange(new Control[] { lblProduct, lblVersion, lblVendor, btnOk });
			Font = new Font("Verdana", 8.25F);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
		}
		#endregion
	}
}
