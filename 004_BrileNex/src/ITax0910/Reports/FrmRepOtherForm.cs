/*
 * Shows a fixed-size dialog listing report forms read from the "FOI" group of the master
 * parameters, and sends the chosen row to the client's report manager for preparation, viewing and
 * printing. The constructor that takes a client interface keeps it for later report calls and
 * applies shared form and button styling. The list is filled when the form is first shown. A
 * button click or a double-click on a row triggers the report.
 */
#region using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.EnterpriseData0910;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;

using g = BrileNex.Apps0910.Forms.ConstantsGui;
#endregion

namespace BrileNex.ITax0910.Reports
{
	/// <summary>
	///   Summary description for FrmRepOtherForm.
	/// </summary>
	internal class FrmRepOtherForm : System.Windows.Forms.Form
	{
		#region declarations
		private System.Windows.Forms.ColumnHeader chFormDesc;
		private System.Windows.Forms.ColumnHeader chFormNo;
		private System.Windows.Forms.ListView lvOForms;
		private System.Windows.Forms.Button btnReport;
		private iClientInterface mClientInterface = null;
		private iGuiITax mDataMngr = null;
		/// <summary>
		///   Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region constructor and destructor
		public FrmRepOtherForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Stores the client interface before the designer builds the controls, because
		/// CustomInitialize and later report calls rely on it.
		/// </summary>
		public FrmRepOtherForm(iClientInterface pClientInterface)
		{
			// Required for Windows Form Designer support
			mClientInterface = pClientInterface;
			mDataMngr = mClientInterface.ITax;
			InitializeComponent();
			CustomInitialize();
		}
		#endregion

		#region custom methods
		private void CustomInitialize()
		{
			// Layout stays suspended while the shared styles are applied, and ResumeLayout(false)
			// resumes it without forcing an immediate layout pass.
			this.SuspendLayout();
			Utils_Gui.SetFormProperties(this, g.KlrForm, null, null);
			Utils_Gui.SetButtonProperties(btnReport, 
				"Prepare, View &&& Print the Selected Form . . .", false, 
				ConstBttn.KlrReport, "btnReport", Cursors.Hand);

			this.ResumeLayout(false);
		}

		private void RetrieveData()
		{
			Parameter item;
			Parameter[] items = ((ParamColl)
					MasterParams.Instance)["FOI"];

			// Each parameter becomes one row of sections, items and status. Only two column
			// headers exist, so status is kept as a hidden third subitem.
			for(int cntr = 0; cntr < items.Length; cntr++)
			{
				item = items[cntr];
				// add FormNo, FormDesc & FileName to List View
				lvOForms.Items.Add(new ListViewItem(new string[3]{
						item.P_Sections, item.P_Items, item.P_Status}));
			}
		}

		#endregion

		#region custom event handlers
		/// <summary>
		/// Shown fires only the first time a form instance is displayed, so the rows are added
		/// once.
		/// </summary>
		private void ShownFrmOthrForms(object sender, System.EventArgs e)
		{
			RetrieveData();
		}

		private void DblClickLvOForms(object sender, System.EventArgs e)
		{
			CreateReport();
		}

		private void ClickBtnReport(object sender, System.EventArgs e)
		{
			CreateReport();
		}
		#endregion

		#region private methods
		private void CreateReport()
		{
			// MultiSelect is false, so at most one row is selected and SelectedItems[0] is that
			// row.
			if(lvOForms.SelectedIndices.Count > 0)
			{
				// SubItems[2] holds the status value stored by RetrieveData, which is passed on as
				// the file name.
				ListViewItem lvItem = lvOForms.SelectedItems[0];
				// item = FormFileName, status - with/without details
				string pFileName = lvItem.SubItems[2].Text;
				// prepare & present the ReportForm
				mClientInterface.RepManager.FormOthers(pFileName);
			}
			else
			{
				// With no selection, nothing is sent to the report manager.
				MessageBox.Show("No FORM Selected for Viewing / Printing !!",
					"Please Select a FORM . . .", 
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
			}
		}
		#endregion

		#region cleanup code
		/// <summary>
		///   Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal. The base class is
			// disposed in both cases.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		
		#region Windows Form Designer generated code
		/// <summary>
		///   Required method for Designer support - do not modify the 
		///   contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnReport = new System.Windows.Forms.Button();
			this.lvOForms = new System.Windows.Forms.ListView();
			this.chFormNo = new System.Windows.Forms.ColumnHeader();
			this.chFormDesc = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// btnReport
			// 
			this.btnReport.Location = new System.Drawing.Point(459, 406);
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size(80, 26);
			this.btnReport.TabIndex = 3;
			this.btnReport.Text = "Report";
			this.btnReport.Click += new System.EventHandler(this.ClickBtnReport);
			// 
			// lvOForms
			// 
			this.lvOForms.BackColor = System.Drawing.SystemColors.Info;
			this.lvOForms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                       this.chFormNo,
                                                                                       this.chFormDesc});
			this.lvOForms.FullRowSelect = true;
			this.lvOForms.GridLines = true;
			this.lvOForms.HideSelection = false;
			this.lvOForms.Location = new System.Drawing.Point(14, 9);
			this.lvOForms.MultiSelect = false;
			this.lvOForms.Name = "lvOForms";
			this.lvOForms.ShowItemToolTips = true;
			this.lvOForms.Size = new System.Drawing.Size(525, 392);
			this.lvOForms.TabIndex = 0;
			this.lvOForms.UseCompatibleStateImageBehavior = false;
			this.lvOForms.View = System.Windows.Forms.View.Details;
			this.lvOForms.DoubleClick += new System.EventHandler(this.DblClickLvOForms);
			// 
			// chFormNo
			// 
			this.chFormNo.Text = "Form #";
			// 
			// chFormDesc
			// 
			this.chFormDesc.Text = "D e s c r i p t i o n";
			this.chFormDesc.Width = 440;
			// 
			// FrmRepOtherForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(553, 436);
			this.Controls.Add(this.btnReport);
			this.Controls.Add(this.lvOForms);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(559, 460);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(559, 460);
			this.Name = "FrmRepOtherForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "  Forms  available  for  Printing";
			this.Shown += new System.EventHandler(this.ShownFrmOthrForms);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
