/*
 * Loads the client's advance-tax rows, shows them in an editable grid by quarter, and saves the
 * edited rows back through the data manager. RetrieveData runs from the Shown event. It fills each
 * income row's current-year income from the final values, then binds mAtcData to the grid through
 * mblAtcData. Cell edits set the change flag, which enables Save and the close prompt. They also
 * recompute the ATC_EI row as the per-quarter sum of the eight income-head rows. The copy buttons
 * copy one quarter's column into the next for every row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using log4net;

using BrileNex.ITax0910.Data;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Forms
{
	internal partial class FrmAnxAdvTxCal : Form
	{
		private static ILog sLogger = LogManager.GetLogger(typeof(FrmAnxAdvTxCal));

		/// <summary>
		/// Set when loading fails, so the Shown handler closes the form instead of leaving an empty
		/// grid.
		/// </summary>
		private bool mCloseThisForm = false;
		private bool mControlsChanged = false;

		private iClientInterface mClientInterface = null;
		private iGuiITax mDataMngr = null;

		/// <summary>
		/// The binding list wraps this same list, so grid edits change these objects and DoSave
		/// reads them from here.
		/// </summary>
		private List<Anx_AdvTx_Cal> mAtcData = new List<Anx_AdvTx_Cal>();
		private BindingList<Anx_AdvTx_Cal> mblAtcData = null;

		private bool mFrmShown = false;

		/// <summary>
		/// The grid row bound to the ATC_EI item, found on the first cell change after the form is
		/// shown and reused after that.
		/// </summary>
		private DataGridViewRow mTotalRow = null;

		#region initialisation and startup

		public FrmAnxAdvTxCal(iClientInterface pClientInterface)
			: base()
		{
			mClientInterface = pClientInterface;
			mDataMngr = mClientInterface.ITax;

			InitializeComponent();
			CustomInitialize();
		}

		private void CustomInitialize()
		{
			SuspendLayout();

			dgvAdvTxCal.AutoGenerateColumns = false;

			Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
			Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
			Utils_Gui.SetButtonProperties(btnReport, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);
			Utils_Gui.SetTabPgKlr(new TabPage[] {
				tpAdvIncm,
			}, ConstantsGui.KlrScrn_DE, "");

			// The first-quarter column and its copy button stay visible only when the client's
			// status is found within "LTO".
			if("LTO".IndexOf(mDataMngr.CurrentClient.Status) == -1) {
				dgvcC_Q1Amt.Visible = false;
				btn15_6.Visible = false;
			}

			ResumeLayout(false);
		}

		private void RetrieveData()
		{
			try {
				AdvTxCalInfo lAdvTxCalInfo = mDataMngr.AdvTxCalRetrieve(new AdvTxCalInfo());
				Anx_AdvTx_Cal[] lAtc1 = Anx_AdvTx_Cal.ConstructGridDisplayData(lAdvTxCalInfo.AtcMn, lAdvTxCalInfo.FnlVals);

				// Indexes the final values by key; if a key repeats, the later value replaces the
				// earlier one.
				Dictionary<string, Anx_Fnl_Vals> lDicFnlVals = new Dictionary<string, Anx_Fnl_Vals>();
				foreach(Anx_Fnl_Vals lAfv in lAdvTxCalInfo.FnlVals) {
					lDicFnlVals[lAfv.Kiy] = lAfv;
				}

				foreach(Anx_AdvTx_Cal lAtc in lAtc1) {
					// Rows with no matching code, and ATC_LT10, keep an empty list, so their
					// CurrIncm is left as retrieved.
					string[] lFndFixCd = new string[] { };
					switch(lAtc.P_Fix_Cd) {
						case "ATC_SAL":
							lFndFixCd = new string[] { "FnlOrg_Sal", };
							break;
						case "ATC_HP":
							lFndFixCd = new string[] { "FnlOrg_HpS", "FnlOrg_HpO", };
							break;
						case "ATC_BP":
							lFndFixCd = new string[] { "FnlOrg_BP", };
							break;
						case "ATC_ST_Nrml":
							lFndFixCd = new string[] { "ST_NrmlTot", };
							break;
						case "ATC_ST_Spcl":
							lFndFixCd = new string[] { "ST_10pcTot", };
							break;
						case "ATC_LT10":
							break;
						case "ATC_LT20":
							lFndFixCd = new string[] { "FnlOrg_LTIndxGn", };
							break;
						case "ATC_OS":
							lFndFixCd = new string[] { "FnlOrg_OS", };
							break;
						case "ATC_6A1":
							lFndFixCd = new string[] { "FnlOrg_D6A", };
							break;
						case "ATC_TDS":
							lFndFixCd = new string[] { "FnlOrg_Tds", "FnlOrg_Tcs", };
							break;
					}
					if(lFndFixCd.Length > 0) {
						lAtc.CurrIncm = GetCurrYrIncome(lDicFnlVals, lFndFixCd);
					}
				}

				mAtcData.AddRange(lAtc1);
				mblAtcData = new BindingList<Anx_AdvTx_Cal>(mAtcData);

				dgvAdvTxCal.DataSource = mblAtcData;
				// Subscribed only after DataSource is set, so events raised while the grid binds
				// do not reach this handler.
				dgvAdvTxCal.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
				ControlsChanged = false;
				btnSave.Enabled = false;
			}
			catch(Exception eErrQf) {
				mClientInterface.DisplayException(eErrQf);
				mCloseThisForm = true;
			}
		}

		/// <summary>
		/// Adds up Amt for each listed key that is present; missing keys add nothing. For example,
		/// ATC_HP with FnlOrg_HpS 50000 and FnlOrg_HpO -20000 gives 30000, and no matches gives 0.
		/// </summary>
		private Double GetCurrYrIncome(Dictionary<String, Anx_Fnl_Vals> pdicFnlVals, String[] pFixCd)
		{
			Double lCrrIncm = 0;
			Anx_Fnl_Vals lAfv;
			foreach(String lFnsCd in pFixCd) {
				lAfv = null;
				if(pdicFnlVals.TryGetValue(lFnsCd, out lAfv)) {
					lCrrIncm += lAfv.Amt;
				}
			}

			return lCrrIncm;
		}

		private void ShownFrmAnxAdvTxC(object sender, EventArgs e)
		{
			// Set before loading so dgvAdvTxCal_CVC keeps the total row in step with edits made
			// from now on.
			mFrmShown = true;

			RetrieveData();
			if(mCloseThisForm) {
				Close();
			}
			// Cleared again after a possible Close so that no save prompt appears for the freshly
			// loaded data.
			ControlsChanged = false;
		}
		#endregion

		#region save changes

#pragma warning disable 1591
		private bool ControlsChanged
		{
			get { return (mControlsChanged); }
			set { mControlsChanged = value; }
		}
#pragma warning restore 1591
		private void ControlsChangedHandler(Object pSender, EventArgs pEvent)
		{
			ControlsChanged = true;
			btnSave.Enabled = true;
		}

		private void ClickBtnSave(object sender, EventArgs e)
		{
			DoSave();
		}

		/// <summary>
		/// Returns true when nothing changed or the save worked. On an exception it returns false
		/// and leaves ControlsChanged set, so closing still prompts.
		/// </summary>
		private bool DoSave()
		{
			Boolean lSvdOkay = true;

			if(ControlsChanged) {
				try {
					AdvTxCalInfo lAdvTxCalInfo = new AdvTxCalInfo();
					lAdvTxCalInfo.CustId = mDataMngr.CurrentClient.Cust_Id;
					// Only rows whose RowHasValue is true are sent to be saved.
					lAdvTxCalInfo.AtcMn = FilterBadDataBeforeSaveMn(mAtcData);
					lAdvTxCalInfo.SetDefaults(mClientInterface.ITax.CurrentClient.Cust_Id);
					mDataMngr.AdvTxCalSave(lAdvTxCalInfo);
					string lClientCd = mClientInterface.ITax.CurrentClient.Cust_Cd;
					MessageBox.Show("ADVANCE TAX CALCULATION Module for Client  '" + lClientCd + "'  Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					ControlsChanged = false;
				}
				catch(Exception eErr1oK) {
					lSvdOkay = false;
					mClientInterface.DisplayException(eErr1oK);
				}
			}

			return lSvdOkay;
		}

		private Anx_AdvTx_Cal[] FilterBadDataBeforeSaveMn(List<Anx_AdvTx_Cal> pList)
		{
			List<Anx_AdvTx_Cal> lSaveList = new List<Anx_AdvTx_Cal>();
			foreach(Anx_AdvTx_Cal lAtd in pList) {
				if(lAtd.RowHasValue) {
					lSaveList.Add(lAtd);
				}
			}
			return (lSaveList.ToArray());
		}
		#endregion

		#region click methods

		private void FrmClosing(object sender, FormClosingEventArgs e)
		{
			// With no unsaved changes the form closes without asking. If the user answers Yes, a
			// failed save cancels the close so the edits are not lost.
			if(ControlsChanged) {
				DialogResult lSvChngRslt = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if(lSvChngRslt.Equals(DialogResult.Yes)) {
					e.Cancel = !DoSave();
				}
				else {
					Dispose(true);
				}
			}
		}

		private void ClickBtnReport(object sender, EventArgs e)
		{
			mClientInterface.RepManager.AdvTaxCal(true);
		}

		private void ClickBtnCopyQtr(object sender, EventArgs e)
		{
			// The defaults serve btn15_12, which copies the 15/12 column into 15/03. btn15_6
			// copies Q1 into Q2, and btn15_9 copies Q2 into Q3.
			DataGridViewColumn lCopyFrom_Q3 = dgvcC_Q3Amt;
			DataGridViewColumn lCopyFrom_Q4 = dgvcC_Q4Amt;

			if(sender == btn15_6) {
				lCopyFrom_Q3 = dgvcC_Q1Amt;
				lCopyFrom_Q4 = dgvcC_Q2Amt;
			}
			else if(sender == btn15_9) {
				lCopyFrom_Q3 = dgvcC_Q2Amt;
				lCopyFrom_Q4 = dgvcC_Q3Amt;
			}

			foreach(DataGridViewRow lDgvr in dgvAdvTxCal.Rows) {
				// Writing through the grid cells raises CellValueChanged for each row. That
				// recomputes the total row and marks the form as changed.
				lDgvr.Cells[lCopyFrom_Q4.Name].Value = lDgvr.Cells[lCopyFrom_Q3.Name].Value;
			}
		}
		#endregion

		#region dgv events

		private void CccDgvAdvTxCal(object sender, EventArgs e)
		{
			if(dgvAdvTxCal.CurrentRow != null && dgvAdvTxCal.CurrentRow.DataBoundItem != null) {
				Anx_AdvTx_Cal lAtc = (Anx_AdvTx_Cal)dgvAdvTxCal.CurrentRow.DataBoundItem;
				// Column ReadOnly applies to every row, so the particulars column is locked or
				// unlocked as a whole each time the current row changes. Only the ATC_EI row is
				// locked in full.
				switch(lAtc.P_Fix_Cd) {
					case "ATC_SAL":
					case "ATC_HP":
					case "ATC_BP":
					case "ATC_ST_Nrml":
					case "ATC_ST_Spcl":
					case "ATC_LT10":
					case "ATC_LT20":
					case "ATC_OS":
						dgvcP_Items.ReadOnly = true;
						break;
					case "ATC_EI":
						dgvAdvTxCal.CurrentRow.ReadOnly = true;
						break;
					default:
						dgvcP_Items.ReadOnly = false;
						break;
				}
			}
		}

		private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
		{
			UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
		}

		private void RwVldtgDgv(object sender, DataGridViewCellCancelEventArgs e)
		{
			sLogger.Debug("a");
			DataGridViewRow lBndRow = dgvAdvTxCal.Rows[e.RowIndex];
			sLogger.Debug("b");
			if(lBndRow != null && lBndRow.DataBoundItem != null) {
				double lQ1Amt = 0, lQ2Amt = 0, lQ3Amt = 0, lQ4Amt = 0;
				sLogger.Debug("c");
				// Only the eight income-head codes count toward the sum; every other row is
				// skipped by continue.
				foreach(Anx_AdvTx_Cal lAtc in mAtcData) {
					sLogger.Debug("d");
					switch(lAtc.P_Fix_Cd) {
						case "ATC_SAL":
						case "ATC_HP":
						case "ATC_BP":
						case "ATC_ST_Nrml":
						case "ATC_ST_Spcl":
						case "ATC_LT10":
						case "ATC_LT20":
						case "ATC_OS":
							break;
						default:
							continue;
					}

					lQ1Amt += lAtc.C_Q1Amt;
					lQ2Amt += lAtc.C_Q2Amt;
					lQ3Amt += lAtc.C_Q3Amt;
					lQ4Amt += lAtc.C_Q4Amt;
				}
				sLogger.Debug("e");
				// Writes the sums straight onto the ATC_EI item, bypassing the grid cells. The
				// Invalidate below is therefore needed to show them.
				foreach(Anx_AdvTx_Cal lAtc in mAtcData) {
					sLogger.Debug("f");
					if(lAtc.P_Fix_Cd == "ATC_EI") {
						lAtc.C_Q1Amt = lQ1Amt;
						lAtc.C_Q2Amt = lQ2Amt;
						lAtc.C_Q3Amt = lQ3Amt;
						lAtc.C_Q4Amt = lQ4Amt;
						break;
					}
				}
				sLogger.Debug("g");
				// Repaints every bound row so the new totals are displayed.
				dgvAdvTxCal.Invalidate();
				sLogger.Debug("h");
			}
		}

		private void RwVldtdDgv(object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewRow lBndRow = dgvAdvTxCal.Rows[e.RowIndex];
			if(lBndRow != null && lBndRow.DataBoundItem != null) {
				double lQ1Amt = 0, lQ2Amt = 0, lQ3Amt = 0, lQ4Amt = 0;
				// Same per-quarter sum as above, written to the model without repainting the grid.
				foreach(Anx_AdvTx_Cal lAtc in mAtcData) {
					switch(lAtc.P_Fix_Cd) {
						case "ATC_SAL":
						case "ATC_HP":
						case "ATC_BP":
						case "ATC_ST_Nrml":
						case "ATC_ST_Spcl":
						case "ATC_LT10":
						case "ATC_LT20":
						case "ATC_OS":
							break;
						default:
							continue;
					}

					lQ1Amt += lAtc.C_Q1Amt;
					lQ2Amt += lAtc.C_Q2Amt;
					lQ3Amt += lAtc.C_Q3Amt;
					lQ4Amt += lAtc.C_Q4Amt;
				}
				foreach(Anx_AdvTx_Cal lAtc in mAtcData) {
					sLogger.Debug("f");
					if(lAtc.P_Fix_Cd == "ATC_EI") {
						lAtc.C_Q1Amt = lQ1Amt;
						lAtc.C_Q2Amt = lQ2Amt;
						lAtc.C_Q3Amt = lQ3Amt;
						lAtc.C_Q4Amt = lQ4Amt;
						break;
					}
				}
			}
		}
		#endregion

		private void dgvAdvTxCal_CVC(object sender, DataGridViewCellEventArgs e)
		{
			if(mFrmShown) {
				// Found on the first cell change rather than during binding, because the rows
				// exist only once the grid has bound.
				if(mTotalRow == null) {
					foreach(DataGridViewRow lDgvr in dgvAdvTxCal.Rows) {
						Object lRowBound = lDgvr.DataBoundItem;
						if(lRowBound != null && lRowBound is Anx_AdvTx_Cal) {
							if("ATC_EI".Equals(((Anx_AdvTx_Cal)lRowBound).P_Fix_Cd)) {
								mTotalRow = lDgvr;
								break;
							}
						}
					}
				}


				if(e.RowIndex < dgvAdvTxCal.Rows.Count) {
					DataGridViewRow lDgvr = dgvAdvTxCal.Rows[e.RowIndex];
					if(lDgvr != null) {
						Object lRowBound = lDgvr.DataBoundItem;
						if(lRowBound != null && lRowBound is Anx_AdvTx_Cal) {
							// Edits to the ATC_EI row itself are skipped. This matters because
							// writing the totals below changes that row's cells and raises this
							// event again. For example, SAL 100 and HP 50 in Q2 set the total
							// row's Q2 to 150.
							if(!((Anx_AdvTx_Cal)lRowBound).P_Fix_Cd.Equals("ATC_EI")) {
								double lQ1Amt = 0, lQ2Amt = 0, lQ3Amt = 0, lQ4Amt = 0;
								foreach(Anx_AdvTx_Cal lAtc in mAtcData) {
									switch(lAtc.P_Fix_Cd) {
										case "ATC_SAL":
										case "ATC_HP":
										case "ATC_BP":
										case "ATC_ST_Nrml":
										case "ATC_ST_Spcl":
										case "ATC_LT10":
										case "ATC_LT20":
										case "ATC_OS":
											break;
										default:
											continue;
									}

									lQ1Amt += lAtc.C_Q1Amt;
									lQ2Amt += lAtc.C_Q2Amt;
									lQ3Amt += lAtc.C_Q3Amt;
									lQ4Amt += lAtc.C_Q4Amt;
								}
								if(mTotalRow != null) {
									mTotalRow.Cells[dgvcC_Q1Amt.Name].Value = lQ1Amt;
									mTotalRow.Cells[dgvcC_Q2Amt.Name].Value = lQ2Amt;
									mTotalRow.Cells[dgvcC_Q3Amt.Name].Value = lQ3Amt;
									mTotalRow.Cells[dgvcC_Q4Amt.Name].Value = lQ4Amt;
								}
							}
						}
					}
				}
			}
		}
	}
}
