/*
 * Lets the user edit two grids of per-assessment-year loss amounts for the current client: one for
 * unabsorbed losses and one for disallowed amounts. When the form is shown, RetrieveData loads
 * both sets from the iGuiITax manager and turns them into grid rows, then BindUnaL binds them.
 * Cell edits and Clear set a shared change flag and enable Save. DoSave filters the rows and sends
 * them back. FrmClosing offers to save while that flag is set.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
	internal class FrmAnxUnAbsLoss : Form
	{
		private Button btnClear;
		private Button btnReport;
		private Button btnSave;

		private DataGridView dgvUnAbsLoss;
		private Label lblUnAbsLoss;
		private TabControl tabControl;
		private TabPage tpUaLoss;
		private TabPage tpDisAllwd;
		private Label lblDisAllwd;
		private DataGridView dgvDisAllwd;
		private DataGridViewTextBoxColumn dgvcDaAss_Yr2;
		private DataGridViewTextBoxColumn dgvcDaHp_L;
		private DataGridViewTextBoxColumn dgvcDaSpec_L;
		private DataGridViewTextBoxColumn dgvcDaBusns_L;
		private DataGridViewTextBoxColumn dgvcDaDprctn_L;
		private DataGridViewTextBoxColumn dgvcDaS_Term_L;
		private DataGridViewTextBoxColumn dgvcDaL_Term_L;
		private DataGridViewTextBoxColumn dgvcDaIfos_L;
		private DataGridViewTextBoxColumn dgvcDaMat_Cr;
		private DataGridViewTextBoxColumn dgvcAss_Yr2;
		private DataGridViewTextBoxColumn dgvcRtrn_Filed_Dt_Str;
		private DataGridViewTextBoxColumn dgvcHp_L;
		private DataGridViewTextBoxColumn dgvcSpec_L;
		private DataGridViewTextBoxColumn dgvcBusns_L;
		private DataGridViewTextBoxColumn dgvcDprctn_L;
		private DataGridViewTextBoxColumn dgvcS_Term_L;
		private DataGridViewTextBoxColumn dgvcL_Term_L;
		private DataGridViewTextBoxColumn dgvcIfos_L;
		private DataGridViewTextBoxColumn dgvcMat_Cr;
		private DataGridViewTextBoxColumn dgvcRtrn_Due_Dt_Str;
		/// <summary>
		/// Set by cell edits and Clear, cleared after a load or a successful save; read by DoSave
		/// and FrmClosing.
		/// </summary>
		private bool mControlsChanged = false;
		/// <summary>
		/// Set when loading fails, so the Shown handler closes the form.
		/// </summary>
		private bool mCloseThisForm = false;
		private iClientInterface mClientInterface = null;
		private iGuiITax mDataMngr = null;
		/// <summary>
		/// Row objects shared with mblUnaLoss; the binding list wraps this list, so grid edits
		/// change these same objects.
		/// </summary>
		private List<Anx_UAL_Mn> mUnaLoss = new List<Anx_UAL_Mn>();
		private BindingList<Anx_UAL_Mn> mblUnaLoss = null;

		private List<Anx_UAL_Mn> mDisAllwd = new List<Anx_UAL_Mn>();
		private BindingList<Anx_UAL_Mn> mblDisAllwd = null;
		private System.ComponentModel.IContainer components = null;

		public FrmAnxUnAbsLoss(iClientInterface pClientInterface)
		{
			// The data manager is taken before CustomInitialize, which reads CurrentClient.Status
			// through it.
			mClientInterface = pClientInterface;
			mDataMngr = mClientInterface.ITax;
			InitializeComponent();
			CustomInitialize();
		}

		private void CustomInitialize()
		{
			this.SuspendLayout();
			// Only the designer columns are shown, each bound to a row property through its
			// DataPropertyName.
			dgvUnAbsLoss.AutoGenerateColumns = false;
			dgvDisAllwd.AutoGenerateColumns = false;

			Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
			Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
			Utils_Gui.SetButtonProperties(btnClear, Messages.Gui_ToolTip_BtnClear, false, ConstBttn.KlrClear, "btnClear", Cursors.Hand);
			Utils_Gui.SetButtonProperties(btnReport, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);

			string indxof = "LTO";
			int indx = indxof.IndexOf(mDataMngr.CurrentClient.Status);
			// A status not found in "LTO" drops the MAT credit column from both grids.
			if (indx == -1)
			{
				dgvUnAbsLoss.Columns.Remove(dgvcMat_Cr);
				dgvDisAllwd.Columns.Remove(dgvcDaMat_Cr);
			}

			this.ResumeLayout(false);
		}

		/// <summary>
		/// Any exception here is shown to the user and marks the form to close instead of leaving
		/// it half-loaded.
		/// </summary>
		private void RetrieveData()
		{
			try
			{
				UalInfo vUalInfo = mDataMngr.UnaLossRetrieve(new UalInfo());

				Anx_UAL_Mn[] vGrdData = Anx_UAL_Mn.ConstructGridDisplayData(vUalInfo.UalMn, 1);
				mUnaLoss.AddRange(vGrdData);

				vGrdData = Anx_UAL_Mn.ConstructGridDisplayData(vUalInfo.UalDisallwd, 2);
				mDisAllwd.AddRange(vGrdData);

				BindUnaL();

				//Disable Record which is earlier than specified Criteria
				DataGridViewCell lCell;
				foreach (DataGridViewRow row in dgvUnAbsLoss.Rows)
				{
					if (row.DataBoundItem != null)
					{
						if (row.DataBoundItem is Anx_UAL_Mn)
						{
							Anx_UAL_Mn UnalossModel = (Anx_UAL_Mn)row.DataBoundItem;
							// This status check also keeps the code from indexing dgvcMat_Cr after
							// CustomInitialize has removed it.
							if ("LTO".IndexOf(mDataMngr.CurrentClient.Status) != -1)
							{
								// For example, a 2005 row gets a greyed read-only MAT credit cell
								// but keeps its speculation cell editable; a 2004 row has both
								// locked.
								if (UnalossModel.Ass_Yr < 2006)
								{
									lCell = row.Cells[dgvcMat_Cr.Index];
									lCell.ReadOnly = true;
									lCell.Style.BackColor = Color.FromArgb(224, 224, 224);
								}
							}

							if (UnalossModel.Ass_Yr < 2005)
							{
								lCell = row.Cells[dgvcSpec_L.Index];
								lCell.ReadOnly = true;
								lCell.Style.BackColor = Color.FromArgb(224, 224, 224);
							}
						}
					}
				}


				// Resets the flag after loading so that opening the form alone never counts as an
				// unsaved change.
				ControlsChanged = false;
				btnSave.Enabled = false;
			}
			catch (Exception ex)
			{
				mClientInterface.DisplayException(ex);
				mCloseThisForm = true;
			}
		}

		private void ShownFrmAnxUaLoss(object sender, EventArgs e)
		{
			RetrieveData();

			if (mCloseThisForm)	Close();

			mControlsChanged = false;
		}

		/// <summary>
		/// Called once from RetrieveData; calling it again would attach the CellValueChanged
		/// handlers a second time. Rows cannot be added or removed, only edited.
		/// </summary>
		private void BindUnaL()
		{
			mblUnaLoss = new BindingList<Anx_UAL_Mn>(mUnaLoss);
			mblUnaLoss.AllowNew = false;
			mblUnaLoss.AllowRemove = false;
			dgvUnAbsLoss.DataSource = mblUnaLoss;

			mblDisAllwd = new BindingList<Anx_UAL_Mn>(mDisAllwd);
			mblDisAllwd.AllowNew = false;
			mblDisAllwd.AllowRemove = false;
			dgvDisAllwd.DataSource = mblDisAllwd;

			dgvUnAbsLoss.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
			dgvDisAllwd.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
		}

		private bool ControlsChanged
		{
			get { return mControlsChanged; }
			set { mControlsChanged = value; }
		}

		private void ControlsChangedHandler(object pSender, EventArgs pEvent)
		{
			ControlsChanged = true;
			btnSave.Enabled = true;
		}

		private void ClickBtnSave(object sender, EventArgs e)
		{
			DoSave();
		}

		/// <summary>
		/// Returns true when nothing changed or the save succeeded. Any exception, including one
		/// from CheckReturnFinalised, returns false and leaves ControlsChanged set, so the user can
		/// try again.
		/// </summary>
		private bool DoSave()
		{
			bool Result = true;
			if (ControlsChanged)
			{
				try
				{
					mDataMngr.CheckReturnFinalised(true);

					UalInfo lUalInfo = new UalInfo();
					lUalInfo.CustId = mDataMngr.CurrentClient.Cust_Id;

					// Each grid's rows are copied into new lists before filtering, though the row
					// objects themselves are shared.
					lUalInfo.UalMn = FilterBadDataBeforeSave(new List<Anx_UAL_Mn>(mblUnaLoss));
					lUalInfo.UalDisallwd = FilterBadDataBeforeSave(new List<Anx_UAL_Mn>(mblDisAllwd));
					lUalInfo.SetCustId_AssYr(mClientInterface.ITax.CurrentClient.Cust_Id);
					mDataMngr.UnaLossSave(lUalInfo);

					string custCd = mClientInterface.ITax.CurrentClient.Cust_Cd;
					string display = "UNABSORBED LOSS Module for Client  '" + custCd + "'  Saved . . .";
					System.Windows.Forms.MessageBox.Show(display, Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					ControlsChanged = false;
					btnSave.Enabled = false;
					mClientInterface.RepManager.UaLoss(false);
				}
				catch (Exception excp)
				{
					Result = false;
					mClientInterface.DisplayException(excp);
				}
			}
			return Result;
		}

		/// <summary>
		/// Works on the shared row objects: a row before 2005 has Spec_L and R_Horse_L set to 0 in
		/// place. Then only rows where YearHasLosses is true are kept. For example, a 2004 row with
		/// only a speculation loss of 500 is zeroed and may then be dropped.
		/// </summary>
		private Anx_UAL_Mn[] FilterBadDataBeforeSave(List<Anx_UAL_Mn> pList)
		{
			int speculationCutoff = 2005;
			List<Anx_UAL_Mn> list = new List<Anx_UAL_Mn>();
			foreach (Anx_UAL_Mn rec in pList)
			{
				if (rec.Ass_Yr < speculationCutoff)
				{
					rec.Spec_L = 0;
					rec.R_Horse_L = 0;
				}
				if (rec.YearHasLosses)
					list.Add(rec);
			}
			return list.ToArray();
		}

		private void ClickBtnClear(object sender, EventArgs e)
		{
			// The second button is the default, so pressing Enter does not clear the grids.
			DialogResult result = MessageBox.Show(Messages.Gen_MsgClear_Start, Messages.Gen_HdgClearStartFresh, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
			if (result == DialogResult.Yes)
			{
				foreach (Anx_UAL_Mn item in mblUnaLoss)
				{
					item.Hp_L = 0;
					item.Spec_L = 0;
					item.Busns_L = 0;
					item.Dprctn_L = 0;
					item.S_Term_L = 0;
					item.L_Term_L = 0;
					item.Ifos_L = 0;
					item.Mat_Cr = 0;
				}

				foreach (Anx_UAL_Mn item in mblDisAllwd)
				{
					item.Hp_L = 0;
					item.Spec_L = 0;
					item.Busns_L = 0;
					item.Dprctn_L = 0;
					item.S_Term_L = 0;
					item.L_Term_L = 0;
					item.Ifos_L = 0;
					item.Mat_Cr = 0;
				}
				// The objects were changed directly, not through cell edits, so the grids are
				// redrawn here and the change flag is set by hand.
				mblUnaLoss.ResetBindings();
				mblDisAllwd.ResetBindings();
				
				ControlsChanged = true;
				btnSave.Enabled = true;
			}
		}

		private void FrmClosing(object sender, FormClosingEventArgs e)
		{
			if (ControlsChanged)
			{
				DialogResult result = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (result.Equals(DialogResult.Yes))
				{
					// A failed save cancels the close so the edits are not lost.
					e.Cancel = !DoSave();
				}
				else
				{
					this.Dispose(true);
				}
			}
		}

		private void ClickBtnReport(object sender, EventArgs e)
		{
			mClientInterface.RepManager.UaLoss(true);
		}
		
		private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Passes the grid's data errors, such as unparsable numeric input, to the shared error
			// handler.
			UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds both grids and their columns and wires the Click, DataError, Shown and
		/// FormClosing handlers. Each column's DataPropertyName must match a property on
		/// Anx_UAL_Mn.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
			this.btnClear = new Button();
			this.btnReport = new Button();
			this.btnSave = new Button();
			this.dgvUnAbsLoss = new DataGridView();
			this.lblUnAbsLoss = new Label();
			this.tabControl = new TabControl();
			this.tpUaLoss = new TabPage();
			this.tpDisAllwd = new TabPage();
			this.lblDisAllwd = new Label();
			this.dgvDisAllwd = new DataGridView();
			this.dgvcDaAss_Yr2 = new DataGridViewTextBoxColumn();
			this.dgvcDaHp_L = new DataGridViewTextBoxColumn();
			this.dgvcDaSpec_L = new DataGridViewTextBoxColumn();
			this.dgvcDaBusns_L = new DataGridViewTextBoxColumn();
			this.dgvcDaDprctn_L = new DataGridViewTextBoxColumn();
			this.dgvcDaS_Term_L = new DataGridViewTextBoxColumn();
			this.dgvcDaL_Term_L = new DataGridViewTextBoxColumn();
			this.dgvcDaIfos_L = new DataGridViewTextBoxColumn();
			this.dgvcDaMat_Cr = new DataGridViewTextBoxColumn();
			this.dgvcAss_Yr2 = new DataGridViewTextBoxColumn();
			this.dgvcRtrn_Filed_Dt_Str = new DataGridViewTextBoxColumn();
			this.dgvcHp_L = new DataGridViewTextBoxColumn();
			this.dgvcSpec_L = new DataGridViewTextBoxColumn();
			this.dgvcBusns_L = new DataGridViewTextBoxColumn();
			this.dgvcDprctn_L = new DataGridViewTextBoxColumn();
			this.dgvcS_Term_L = new DataGridViewTextBoxColumn();
			this.dgvcL_Term_L = new DataGridViewTextBoxColumn();
			this.dgvcIfos_L = new DataGridViewTextBoxColumn();
			this.dgvcMat_Cr = new DataGridViewTextBoxColumn();
			this.dgvcRtrn_Due_Dt_Str = new DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvUnAbsLoss)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tpUaLoss.SuspendLayout();
			this.tpDisAllwd.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDisAllwd)).BeginInit();
			this.SuspendLayout();
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(594, 402);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(75, 26);
			this.btnClear.TabIndex = 3;
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new System.EventHandler(this.ClickBtnClear);
			// 
			// btnReport
			// 
			this.btnReport.Location = new System.Drawing.Point(695, 402);
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size(75, 26);
			this.btnReport.TabIndex = 4;
			this.btnReport.Text = "Reports";
			this.btnReport.Click += new System.EventHandler(this.ClickBtnReport);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(488, 402);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 26);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
			// 
			// dgvUnAbsLoss
			// 
			this.dgvUnAbsLoss.AllowUserToDeleteRows = false;
			this.dgvUnAbsLoss.AllowUserToOrderColumns = true;
			this.dgvUnAbsLoss.AllowUserToResizeColumns = false;
			this.dgvUnAbsLoss.AllowUserToResizeRows = false;
			this.dgvUnAbsLoss.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvUnAbsLoss.Columns.AddRange(new DataGridViewColumn[] {
            this.dgvcAss_Yr2,
            this.dgvcRtrn_Filed_Dt_Str,
            this.dgvcHp_L,
            this.dgvcSpec_L,
            this.dgvcBusns_L,
            this.dgvcDprctn_L,
            this.dgvcS_Term_L,
            this.dgvcL_Term_L,
            this.dgvcIfos_L,
            this.dgvcMat_Cr,
            this.dgvcRtrn_Due_Dt_Str});
			this.dgvUnAbsLoss.Location = new System.Drawing.Point(2, 66);
			this.dgvUnAbsLoss.Name = "dgvUnAbsLoss";
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.Format = "N0";
			dataGridViewCellStyle1.NullValue = null;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			this.dgvUnAbsLoss.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvUnAbsLoss.RowHeadersVisible = false;
			this.dgvUnAbsLoss.Size = new System.Drawing.Size(765, 217);
			this.dgvUnAbsLoss.StandardTab = true;
			this.dgvUnAbsLoss.TabIndex = 1;
			this.dgvUnAbsLoss.DataError += new DataGridViewDataErrorEventHandler(this.DataErrDgv);
			// 
			// lblUnAbsLoss
			// 
			this.lblUnAbsLoss.BackColor = System.Drawing.Color.Tan;
			this.lblUnAbsLoss.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUnAbsLoss.Location = new System.Drawing.Point(1, 43);
			this.lblUnAbsLoss.Name = "lblUnAbsLoss";
			this.lblUnAbsLoss.Size = new System.Drawing.Size(766, 21);
			this.lblUnAbsLoss.TabIndex = 0;
			this.lblUnAbsLoss.Text = "Unabsorbed  Losses  B/fd  From  Previous  8  Assessment  Years";
			this.lblUnAbsLoss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabControl
			// 
			this.tabControl.Appearance = TabAppearance.Buttons;
			this.tabControl.Controls.Add(this.tpUaLoss);
			this.tabControl.Controls.Add(this.tpDisAllwd);
			this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControl.HotTrack = true;
			this.tabControl.Location = new System.Drawing.Point(3, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.ShowToolTips = true;
			this.tabControl.Size = new System.Drawing.Size(773, 395);
			this.tabControl.TabIndex = 5;
			this.tabControl.TabStop = false;
			// 
			// tpUaLoss
			// 
			this.tpUaLoss.Controls.Add(this.lblUnAbsLoss);
			this.tpUaLoss.Controls.Add(this.dgvUnAbsLoss);
			this.tpUaLoss.Location = new System.Drawing.Point(4, 25);
			this.tpUaLoss.Name = "tpUaLoss";
			this.tpUaLoss.Padding = new Padding(3);
			this.tpUaLoss.Size = new System.Drawing.Size(765, 366);
			this.tpUaLoss.TabIndex = 0;
			this.tpUaLoss.Text = "Unabsorbed Loss";
			this.tpUaLoss.UseVisualStyleBackColor = true;
			// 
			// tpDisAllwd
			// 
			this.tpDisAllwd.Controls.Add(this.lblDisAllwd);
			this.tpDisAllwd.Controls.Add(this.dgvDisAllwd);
			this.tpDisAllwd.Location = new System.Drawing.Point(4, 25);
			this.tpDisAllwd.Name = "tpDisAllwd";
			this.tpDisAllwd.Padding = new Padding(3);
			this.tpDisAllwd.Size = new System.Drawing.Size(765, 366);
			this.tpDisAllwd.TabIndex = 1;
			this.tpDisAllwd.Text = "Disallowed";
			this.tpDisAllwd.UseVisualStyleBackColor = true;
			// 
			// lblDisAllwd
			// 
			this.lblDisAllwd.BackColor = System.Drawing.Color.Tan;
			this.lblDisAllwd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDisAllwd.Location = new System.Drawing.Point(27, 52);
			this.lblDisAllwd.Name = "lblDisAllwd";
			this.lblDisAllwd.Size = new System.Drawing.Size(712, 21);
			this.lblDisAllwd.TabIndex = 4;
			this.lblDisAllwd.Text = "Amount to be Disallowed from Unabsorbed  Losses  B/fd";
			this.lblDisAllwd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dgvDisAllwd
			// 
			this.dgvDisAllwd.AllowUserToDeleteRows = false;
			this.dgvDisAllwd.AllowUserToOrderColumns = true;
			this.dgvDisAllwd.AllowUserToResizeColumns = false;
			this.dgvDisAllwd.AllowUserToResizeRows = false;
			this.dgvDisAllwd.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDisAllwd.Columns.AddRange(new DataGridViewColumn[] {
            this.dgvcDaAss_Yr2,
            this.dgvcDaHp_L,
            this.dgvcDaSpec_L,
            this.dgvcDaBusns_L,
            this.dgvcDaDprctn_L,
            this.dgvcDaS_Term_L,
            this.dgvcDaL_Term_L,
            this.dgvcDaIfos_L,
            this.dgvcDaMat_Cr});
			this.dgvDisAllwd.Location = new System.Drawing.Point(29, 75);
			this.dgvDisAllwd.Name = "dgvDisAllwd";
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.Format = "N0";
			dataGridViewCellStyle2.NullValue = null;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.dgvDisAllwd.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvDisAllwd.RowHeadersVisible = false;
			this.dgvDisAllwd.Size = new System.Drawing.Size(709, 217);
			this.dgvDisAllwd.StandardTab = true;
			this.dgvDisAllwd.TabIndex = 5;
			this.dgvDisAllwd.DataError += new DataGridViewDataErrorEventHandler(this.DataErrDgv);
			// 
			// dgvcDaAss_Yr2
			// 
			this.dgvcDaAss_Yr2.DataPropertyName = "Ass_Yr2";
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvcDaAss_Yr2.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvcDaAss_Yr2.Frozen = true;
			this.dgvcDaAss_Yr2.HeaderText = "Ass.Year";
			this.dgvcDaAss_Yr2.MaxInputLength = 7;
			this.dgvcDaAss_Yr2.Name = "dgvcDaAss_Yr2";
			this.dgvcDaAss_Yr2.Width = 70;
			// 
			// dgvcDaHp_L
			// 
			this.dgvcDaHp_L.DataPropertyName = "Hp_L";
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.Format = "N0";
			dataGridViewCellStyle4.NullValue = null;
			this.dgvcDaHp_L.DefaultCellStyle = dataGridViewCellStyle4;
			this.dgvcDaHp_L.HeaderText = "U/s\u00A024";
			this.dgvcDaHp_L.MaxInputLength = 10;
			this.dgvcDaHp_L.Name = "dgvcDaHp_L";
			this.dgvcDaHp_L.Width = 70;
			// 
			// dgvcDaSpec_L
			// 
			this.dgvcDaSpec_L.DataPropertyName = "Spec_L";
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle5.Format = "N0";
			dataGridViewCellStyle5.NullValue = null;
			this.dgvcDaSpec_L.DefaultCellStyle = dataGridViewCellStyle5;
			this.dgvcDaSpec_L.HeaderText = "Speculation";
			this.dgvcDaSpec_L.MaxInputLength = 11;
			this.dgvcDaSpec_L.Name = "dgvcDaSpec_L";
			this.dgvcDaSpec_L.Width = 90;
			// 
			// dgvcDaBusns_L
			// 
			this.dgvcDaBusns_L.DataPropertyName = "Busns_L";
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle6.Format = "N0";
			dataGridViewCellStyle6.NullValue = null;
			this.dgvcDaBusns_L.DefaultCellStyle = dataGridViewCellStyle6;
			this.dgvcDaBusns_L.HeaderText = "Business";
			this.dgvcDaBusns_L.MaxInputLength = 11;
			this.dgvcDaBusns_L.Name = "dgvcDaBusns_L";
			// 
			// dgvcDaDprctn_L
			// 
			this.dgvcDaDprctn_L.DataPropertyName = "Dprctn_L";
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle7.Format = "N0";
			dataGridViewCellStyle7.NullValue = null;
			this.dgvcDaDprctn_L.DefaultCellStyle = dataGridViewCellStyle7;
			this.dgvcDaDprctn_L.HeaderText = "Depreciation";
			this.dgvcDaDprctn_L.MaxInputLength = 11;
			this.dgvcDaDprctn_L.Name = "dgvcDaDprctn_L";
			this.dgvcDaDprctn_L.Width = 95;
			// 
			// dgvcDaS_Term_L
			// 
			this.dgvcDaS_Term_L.DataPropertyName = "S_Term_L";
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle8.Format = "N0";
			dataGridViewCellStyle8.NullValue = null;
			this.dgvcDaS_Term_L.DefaultCellStyle = dataGridViewCellStyle8;
			this.dgvcDaS_Term_L.HeaderText = "Short-Term";
			this.dgvcDaS_Term_L.MaxInputLength = 11;
			this.dgvcDaS_Term_L.Name = "dgvcDaS_Term_L";
			this.dgvcDaS_Term_L.Width = 90;
			// 
			// dgvcDaL_Term_L
			// 
			this.dgvcDaL_Term_L.DataPropertyName = "L_Term_L";
			dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle9.Format = "N0";
			dataGridViewCellStyle9.NullValue = null;
			this.dgvcDaL_Term_L.DefaultCellStyle = dataGridViewCellStyle9;
			this.dgvcDaL_Term_L.HeaderText = "Long-Term";
			this.dgvcDaL_Term_L.MaxInputLength = 11;
			this.dgvcDaL_Term_L.Name = "dgvcDaL_Term_L";
			this.dgvcDaL_Term_L.Width = 90;
			// 
			// dgvcDaIfos_L
			// 
			this.dgvcDaIfos_L.DataPropertyName = "Ifos_L";
			dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle10.Format = "N0";
			dataGridViewCellStyle10.NullValue = null;
			this.dgvcDaIfos_L.DefaultCellStyle = dataGridViewCellStyle10;
			this.dgvcDaIfos_L.HeaderText = "Other-Source";
			this.dgvcDaIfos_L.MaxInputLength = 11;
			this.dgvcDaIfos_L.Name = "dgvcDaIfos_L";
			// 
			// dgvcDaMat_Cr
			// 
			this.dgvcDaMat_Cr.DataPropertyName = "Mat_Cr";
			dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle11.Format = "N0";
			this.dgvcDaMat_Cr.DefaultCellStyle = dataGridViewCellStyle11;
			this.dgvcDaMat_Cr.HeaderText = "MAT\u00A0Credit";
			this.dgvcDaMat_Cr.MaxInputLength = 11;
			this.dgvcDaMat_Cr.Name = "dgvcDaMat_Cr";
			// 
			// dgvcAss_Yr2
			// 
			this.dgvcAss_Yr2.DataPropertyName = "Ass_Yr2";
			dataGridViewCellStyle12.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvcAss_Yr2.DefaultCellStyle = dataGridViewCellStyle12;
			this.dgvcAss_Yr2.Frozen = true;
			this.dgvcAss_Yr2.HeaderText = "Ass.Year";
			this.dgvcAss_Yr2.MaxInputLength = 7;
			this.dgvcAss_Yr2.Name = "dgvcAss_Yr2";
			this.dgvcAss_Yr2.Width = 70;
			// 
			// dgvcRtrn_Filed_Dt_Str
			// 
			this.dgvcRtrn_Filed_Dt_Str.DataPropertyName = "Rtrn_Filed_Dt_Str";
			dataGridViewCellStyle13.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle13.Format = "d";
			dataGridViewCellStyle13.NullValue = "dd/mm/yyyy";
			this.dgvcRtrn_Filed_Dt_Str.DefaultCellStyle = dataGridViewCellStyle13;
			this.dgvcRtrn_Filed_Dt_Str.Frozen = true;
			this.dgvcRtrn_Filed_Dt_Str.HeaderText = "Ret.Filing.Dt";
			this.dgvcRtrn_Filed_Dt_Str.Name = "dgvcRtrn_Filed_Dt_Str";
			this.dgvcRtrn_Filed_Dt_Str.Width = 90;
			// 
			// dgvcHp_L
			// 
			this.dgvcHp_L.DataPropertyName = "Hp_L";
			dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle14.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle14.Format = "N0";
			dataGridViewCellStyle14.NullValue = null;
			this.dgvcHp_L.DefaultCellStyle = dataGridViewCellStyle14;
			this.dgvcHp_L.HeaderText = "U/s\u00A024";
			this.dgvcHp_L.MaxInputLength = 10;
			this.dgvcHp_L.Name = "dgvcHp_L";
			this.dgvcHp_L.Width = 70;
			// 
			// dgvcSpec_L
			// 
			this.dgvcSpec_L.DataPropertyName = "Spec_L";
			dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle15.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle15.Format = "N0";
			dataGridViewCellStyle15.NullValue = null;
			this.dgvcSpec_L.DefaultCellStyle = dataGridViewCellStyle15;
			this.dgvcSpec_L.HeaderText = "Speculation";
			this.dgvcSpec_L.MaxInputLength = 11;
			this.dgvcSpec_L.Name = "dgvcSpec_L";
			this.dgvcSpec_L.Width = 90;
			// 
			// dgvcBusns_L
			// 
			this.dgvcBusns_L.DataPropertyName = "Busns_L";
			dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle16.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle16.Format = "N0";
			dataGridViewCellStyle16.NullValue = null;
			this.dgvcBusns_L.DefaultCellStyle = dataGridViewCellStyle16;
			this.dgvcBusns_L.HeaderText = "Business";
			this.dgvcBusns_L.MaxInputLength = 11;
			this.dgvcBusns_L.Name = "dgvcBusns_L";
			// 
			// dgvcDprctn_L
			// 
			this.dgvcDprctn_L.DataPropertyName = "Dprctn_L";
			dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle17.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle17.Format = "N0";
			dataGridViewCellStyle17.NullValue = null;
			this.dgvcDprctn_L.DefaultCellStyle = dataGridViewCellStyle17;
			this.dgvcDprctn_L.HeaderText = "Depreciation";
			this.dgvcDprctn_L.MaxInputLength = 11;
			this.dgvcDprctn_L.Name = "dgvcDprctn_L";
			this.dgvcDprctn_L.Width = 95;
			// 
			// dgvcS_Term_L
			// 
			this.dgvcS_Term_L.DataPropertyName = "S_Term_L";
			dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle18.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle18.Format = "N0";
			dataGridViewCellStyle18.NullValue = null;
			this.dgvcS_Term_L.DefaultCellStyle = dataGridViewCellStyle18;
			this.dgvcS_Term_L.HeaderText = "Short-Term";
			this.dgvcS_Term_L.MaxInputLength = 11;
			this.dgvcS_Term_L.Name = "dgvcS_Term_L";
			this.dgvcS_Term_L.Width = 90;
			// 
			// dgvcL_Term_L
			// 
			this.dgvcL_Term_L.DataPropertyName = "L_Term_L";
			dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle19.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle19.Format = "N0";
			dataGridViewCellStyle19.NullValue = null;
			this.dgvcL_Term_L.DefaultCellStyle = dataGridViewCellStyle19;
			this.dgvcL_Term_L.HeaderText = "Long-Term";
			this.dgvcL_Term_L.MaxInputLength = 11;
			this.dgvcL_Term_L.Name = "dgvcL_Term_L";
			this.dgvcL_Term_L.Width = 90;
			// 
			// dgvcIfos_L
			// 
			this.dgvcIfos_L.DataPropertyName = "Ifos_L";
			dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle20.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle20.Format = "N0";
			dataGridViewCellStyle20.NullValue = null;
			this.dgvcIfos_L.DefaultCellStyle = dataGridViewCellStyle20;
			this.dgvcIfos_L.HeaderText = "Other-Source";
			this.dgvcIfos_L.MaxInputLength = 11;
			this.dgvcIfos_L.Name = "dgvcIfos_L";
			// 
			// dgvcMat_Cr
			// 
			this.dgvcMat_Cr.DataPropertyName = "Mat_Cr";
			dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle21.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle21.Format = "N0";
			this.dgvcMat_Cr.DefaultCellStyle = dataGridViewCellStyle21;
			this.dgvcMat_Cr.HeaderText = "MAT\u00A0Credit";
			this.dgvcMat_Cr.MaxInputLength = 11;
			this.dgvcMat_Cr.Name = "dgvcMat_Cr";
			// 
			// dgvcRtrn_Due_Dt_Str
			// 
			this.dgvcRtrn_Due_Dt_Str.DataPropertyName = "Rtrn_Due_Dt_Str";
			dataGridViewCellStyle22.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle22.Format = "d";
			dataGridViewCellStyle22.NullValue = "dd/mm/yyyy";
			this.dgvcRtrn_Due_Dt_Str.DefaultCellStyle = dataGridViewCellStyle22;
			this.dgvcRtrn_Due_Dt_Str.HeaderText = "Ret.Due.Dt";
			this.dgvcRtrn_Due_Dt_Str.Name = "dgvcRtrn_Due_Dt_Str";
			this.dgvcRtrn_Due_Dt_Str.Width = 90;
			// 
			// FrmAnxUnAbsLoss
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Cyan;
			this.ClientSize = new System.Drawing.Size(779, 434);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnReport);
			this.Controls.Add(this.btnSave);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAnxUnAbsLoss";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Unabsorbed  Losses";
			this.Shown += new EventHandler(this.ShownFrmAnxUaLoss);
			this.FormClosing += new FormClosingEventHandler(this.FrmClosing);
			((System.ComponentModel.ISupportInitialize)(this.dgvUnAbsLoss)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tpUaLoss.ResumeLayout(false);
			this.tpDisAllwd.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvDisAllwd)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
