/*
 * Edits one client's income-from-other-sources entries, their deductions and the annexure notes,
 * in three tabs. The constructor only wires controls and loads the "051" (income) and "052"
 * (deduction) parameter lists; client data is loaded when the form is first shown and bound to two
 * parameter-grid controls plus a notes binding. Any edit, import or clear sets the ControlsChanged
 * flag, which enables Save. DoSave gathers both grids, drops rows with a zero amount, may ask
 * whether to push TDS totals on, saves, then refreshes three reports. Closing with unsaved changes
 * offers to save first, and income rows can also come from FA accounts or a CSV file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BrileNex.Apps0910;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Fa0910.Data;
using BrileNex.ITax0910.Data;

using log4net;

using tattva2.csv;
using tattva2.forms;

namespace BrileNex.ITax0910.Forms
{
    internal class FrmAnxIfos : Form
    {
        private static ILog sLogger = LogManager.GetLogger(typeof(FrmAnxIfos).FullName);

        private Label lblAnnexList;
        private TextBox tbAnx_Note;
        private ListBox lbxAnnexList;
        private Button btnSave;
        private TabControl tabControl;
        private Button btnFaImport;
        private Button btnReport;
        private Button btnAnnexList;
        private TabPage tpAnxNote;
        private Button btnClear;
        private TabPage tpIfosMn;
        private NewPrmCtrl npcIfos;
        private TabPage tpDedn;
        private NewPrmCtrl npcIfosDed;
        private Button btnImportCsvTds;
        private OpenFileDialog ofdCsvImport;
        private IContainer components = null;

        /// <summary>
        /// Set when loading data fails; ShownFrmAnxIfos checks it straight after RetrieveData and
        /// closes the form.
        /// </summary>
        private bool mCloseThisForm = false;
        /// <summary>
        /// Backing store for ControlsChanged: true while there are edits that DoSave has not yet
        /// written.
        /// </summary>
        private bool mControlsChanged = false;
        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
		/// <summary>
		/// Sum of Tot_TdsTcs over the income rows, recomputed on each save; a non-zero value makes
		/// DoSave ask about updating TDS.
		/// </summary>
		private double mTdsTot=0.0;
        /// <summary>
        /// Income ("051") and deduction ("052") parameter lists, loaded once by RetrieveParams and
        /// used by Clear and by the FA import.
        /// </summary>
        private Parameter[] mPrmIncm = null;
        private Parameter[] mPrmDed = null;

		/// <summary>
		/// Computes interest for rows under the "051NscAcc" parameter in PcIfosNscVldtd.
		/// </summary>
		private ParamSlabNsc mNscSlabs = new ParamSlabNsc();
        private List<Anx_Ifos_Mn> mIfosIncm = new List<Anx_Ifos_Mn>();
        private List<Anx_Ifos_Mn> mIfosDed = new List<Anx_Ifos_Mn>();
		private FormBinding<Anx_Notes> mFormAnxNotes = null;
		/// <summary>
		/// The notes record bound to the notes tab; DoSave copies the text box into it before
		/// saving, so it must never be null once data is loaded.
		/// </summary>
		private Anx_Notes mAnxNotes = null;
		private List<string> mParticList = new List<string>();

		/// <summary>
		/// Shared handler for the ValidateData events of both parameter controls.
		/// </summary>
		private NewPrmCtrlHelper<Anx_Ifos_Mn> npch_Ifos = new NewPrmCtrlHelper<Anx_Ifos_Mn>();

        public FrmAnxIfos(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;

            // The designer must build the controls first, because CustomInitialize changes their
            // properties and hooks their events.
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            this.SuspendLayout();
			mFormAnxNotes = new FormBinding<Anx_Notes>(this);

			npcIfos.DgvData.CellValidating += new DataGridViewCellValidatingEventHandler(PcIfosNscVldtg);
			npcIfos.DgvData.CellValidated += new DataGridViewCellEventHandler(PcIfosNscVldtd);

			// Overrides the designer value of 1 for ParticConfig, so it has to run after
			// InitializeComponent.
			npcIfos.ParticConfig = 6;
			npcIfos.ParamDescCol.Width = 370;
			npcIfos.Splitter.SplitterDistance = 180;

			npcIfosDed.ParamDescCol.Width = 415;
			npcIfosDed.Splitter.SplitterDistance = 85;

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm);

			Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
			Utils_Gui.SetButtonProperties(btnClear, Messages.Gui_ToolTip_BtnClear, false, ConstBttn.KlrClear, "btnClear", Cursors.Hand);
			Utils_Gui.SetButtonProperties(btnAnnexList, Messages.Gui_ToolTip_BtnPickAnxNotes, false, ConstBttn.KlrAnxNList, "btnAxNotes", Cursors.Hand);
			Utils_Gui.SetButtonProperties(btnReport, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);

			Utils_Gui.SetButtonProperties(btnFaImport, Messages.FrmAnxIfos_TTipLoadFa, false, ConstBttn.KlrLoadFa, "btnLoad", Cursors.Hand);
			Utils_Gui.SetButtonProperties(btnImportCsvTds, Messages.FrmAnxIfosBtnPickFile, false, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);

            Utils_Gui.SetTabPgKlr(new TabPage[] { tpIfosMn, tpDedn, tpAnxNote }, ConstantsGui.KlrScrn_DE);

			// Change events are hooked only after the binding and parameter setup, so setup itself
			// does not mark the form as changed.
			mFormAnxNotes.Changed += new EventHandler(ControlsChangedHandler);
			RetrieveParams();

			npcIfos.NpcChanged += new EventHandler(ControlsChangedHandler);
			npcIfosDed.NpcChanged += new EventHandler(ControlsChangedHandler);
			this.ResumeLayout(false);
        }

        private void RetrieveParams()
        {
            // Both lists are read with the same keys again in BindIfos when the grids are bound.
            mPrmIncm = MasterParams.Instance["051", 5];
			mPrmDed = MasterParams.Instance["052", 5];
        }

        /// <summary>
        /// Loads the client's data in a fixed order: particulars, the row lists, the annexure-note
        /// choices, the grid bindings, then the notes binding. Any exception is shown to the user
        /// and flags the form to close.
        /// </summary>
        private void RetrieveData()
        {
            try
            {
				sLogger.Debug("retrieving ifos");
                IfosInfo ifos = mDataMngr.IfosRetrieve();
				string[] mparnotes = Mst_Partic.GetStringArray(ifos.MasterParticNotes);
				// Particulars are added before BindIfos so the income grid has its choices when
				// rows are bound.
				npcIfos.ParticItems.AddRange(mparnotes);
				mParticList.AddRange(mparnotes);

				mIfosIncm.AddRange(ifos.IfosMn);
                mIfosDed.AddRange(ifos.IfosDed);

                lbxAnnexList.DataSource = ifos.MasterAnxNotes;
                lbxAnnexList.DisplayMember = "Anx_Note";
                lbxAnnexList.ValueMember = "Anx_Note";

                BindIfos(ifos);
				mAnxNotes = ifos.AnxNotes;
				if (mAnxNotes == null)
				{
					// A client with no saved notes gets an empty record, so the binding and DoSave
					// always have an object to work on.
					mAnxNotes = new Anx_Notes();
				}
				mFormAnxNotes.Bind(mAnxNotes);
                // Loading is not an edit, so the flag is cleared after all bindings are set up.
                ControlsChanged = false;
            }
            catch (Exception e)
            {
                mClientInterface.DisplayException(e);
                mCloseThisForm = true;
            }
        }

        /// <summary>
        /// Binds deductions with the "052" parameters and incomes with the "051" ones, clears the
        /// change flag and shows the incomes tab.
        /// </summary>
        private void BindIfos(IfosInfo pInfo)
        {
			sLogger.Debug("Binding Anx_Ifos");
			npcIfosDed.Bind<Anx_Ifos_Mn>(mClientInterface, pInfo.IfosDed, MasterParams.Instance["052", 5]);
            npcIfos.Bind<Anx_Ifos_Mn>(mClientInterface, pInfo.IfosMn, MasterParams.Instance["051", 5]);
            ControlsChanged = false;
            tabControl.SelectedTab = tpIfosMn;
        }

        /// <summary>
        /// Runs when the form is first shown: loads data, closes the form if loading failed, and
        /// clears the change flag a final time.
        /// </summary>
        private void ShownFrmAnxIfos(object sender, EventArgs e)
        {
            Utils_Gui.CycleThroughTabPages(tabControl);
            RetrieveData();
            if (mCloseThisForm)
            {
                Close();
            }

			ControlsChanged = false;
        }

        /// <summary>
        /// Each click toggles the list of stock annexure notes and its caption together.
        /// </summary>
        private void ClickBtnAnnexList(object sender, EventArgs e)
        {
            lbxAnnexList.Visible = !lbxAnnexList.Visible;
            lblAnnexList.Visible = !lblAnnexList.Visible;
        }

        private void EnterTbAnnexNotes(object sender, EventArgs e)
        {
            lbxAnnexList.Visible = false;
            lblAnnexList.Visible = false;
        }

        /// <summary>
        /// Replaces the text box contents with the string built by Utils_Gui.AddAnexNotes from the
        /// text box and the list box.
        /// </summary>
        private void DblClickLbxAnnexList(object sender, EventArgs e)
        {
            tbAnx_Note.Text = Utils_Gui.AddAnexNotes(tbAnx_Note, lbxAnnexList);
        }

        /// <summary>
        /// Setting true enables Save; setting false only clears the flag and leaves the Save
        /// button's enabled state unchanged.
        /// </summary>
        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            set
            {
                mControlsChanged = value;
                if (value == true)
                {
                    btnSave.Enabled = true;
                }
            }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
        }

        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
        {
            ControlsChanged = true;
        }

		/// <summary>
		/// After a cell in the income grid validates, fills in NSC interest for the bound row under
		/// "051NscAcc". Interest is computed only when the row has a usable date, a positive amount
		/// and zero interest, so a non-zero interest already in the row is never overwritten.
		/// </summary>
		private void PcIfosNscVldtd(object sender, DataGridViewCellEventArgs e)
		{
			if (npcIfos.CurrentParam.P_Fix_Cd.Equals("051NscAcc"))
			{
				sLogger.Debug("validating an nsc item");
				DataGridView dgv = npcIfos.DgvData;
				// Skips cell events whose column or row index fails the helper checks.
				if (Utils_Gui.IsValidDgvColumnIndex(dgv, e.ColumnIndex) && Utils_Gui.IsValidDgvRowIndex(dgv, e.RowIndex))
				{
					DataGridViewColumn col = dgv.Columns[e.ColumnIndex];
					DataGridViewRow row = dgv.Rows[e.RowIndex];
					if (row.DataBoundItem != null)
					{
						sLogger.Debug("found an nsc item");
						Anx_Ifos_Mn mn = (Anx_Ifos_Mn)row.DataBoundItem;
						if (UtilsDate.DateBad.Equals(mn.Os_Date) == false && mn.Os_Nsc_Int == 0.0 && mn.Os_Nsc_Amt > 0.0)
						{
							sLogger.Debug("calculating interest:" + mNscSlabs.Interest(mn));
							row.Cells["Os_Nsc_Int"].Value = mNscSlabs.Interest(mn);
						}
					}
				}
			}
		}

		/// <summary>
		/// Rejects an NSC purchase date earlier than UtilsDate.NscMinDate while the user edits the
		/// Os_Date_Str column. Text that does not parse, which StringToDate returns as DateBad, is
		/// let through here.
		/// </summary>
		private void PcIfosNscVldtg(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (npcIfos.CurrentParam.P_Fix_Cd.Equals("051NscAcc"))
			{
				DataGridView dgv = npcIfos.DgvData;
				if (Utils_Gui.IsValidDgvColumnIndex(dgv, e.ColumnIndex) && Utils_Gui.IsValidDgvRowIndex(dgv, e.RowIndex))
				{
					DataGridViewColumn col = dgv.Columns[e.ColumnIndex];
					DataGridViewRow row = dgv.Rows[e.RowIndex];

					if (col.DataPropertyName.Equals("Os_Date_Str") && row.DataBoundItem != null)
					{
						Anx_Ifos_Mn mn = (Anx_Ifos_Mn)row.DataBoundItem;
						DateTime dt = UtilsDate.StringToDate((String)e.FormattedValue);

						if (dt.Equals(UtilsDate.DateBad) == false)
						{
							if (dt < UtilsDate.NscMinDate)
							{
								// Cancelling the validating event keeps the user in the cell until
								// the date is corrected.
								e.Cancel = true;
								MessageBox.Show("NSC Date is Not Valid !!" + "\n\n" + "Valid only, if Purchased After: " + UtilsDate.NscMinDate.ToString("dd/MM/yyyy"),
									Messages.Gen_HdgInvalidDate,  MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
						}
					}
				}
			}
		}
		
		private void npcOs_ValidateData(NewPrmCtrlEventArgs pEvent)
		{
			npch_Ifos.HandleValidateDataEvent(pEvent);
		}

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>
        /// Returns true when nothing had changed or the save succeeded, and false after any
        /// exception; FrmClosing uses a false result to keep the form open. Every call inside the
        /// try, including CheckReturnFinalised, sends its exception to the catch, so nothing after
        /// the failing call runs.
        /// </summary>
        private bool DoSave()
        {
            bool saved = true;
            if (ControlsChanged)
            {
                try
                {
                    mDataMngr.CheckReturnFinalised(true);
					mAnxNotes.Anx_Note = this.tbAnx_Note.Text;

					IfosInfo ifos = new IfosInfo();
					ifos.CustId = mDataMngr.CurrentClient.Cust_Id;
					// Rows whose Os_Amt is exactly zero are dropped from both the income and the
					// deduction data before saving.
					ifos.IfosMn = FilterBadDataBeforeSaveMn(npcIfos.Data<Anx_Ifos_Mn>());
					ifos.IfosDed = FilterBadDataBeforeSaveMn(npcIfosDed.Data<Anx_Ifos_Mn>());
					ifos.AnxNotes = mAnxNotes;
					ifos.SetCustId_Ctr(ifos.CustId);

					mTdsTot = GiveTdsTot(this.npcIfos.Data<Anx_Ifos_Mn>());
					// UpdateInTds is set only when a TDS total is found; it is true only if the
					// user answers Yes.
					if (mTdsTot != 0.00)
					{
						DialogResult res = MessageBox.Show("Would you like to UPDATE the TDS amount Found here with TDS Module . . .",
							" Found TDS Amount ! ! !", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

						ifos.UpdateInTds = ((res == DialogResult.Yes) ? true : false);
					}

					mDataMngr.IfosSave(ifos);
					string cid = mDataMngr.CurrentClient.Cust_Cd;
					MessageBox.Show("IFOS Module for Client  '" + cid + "'  Saved . . .",
						Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Cleared only after IfosSave returns, so a failed save leaves the form marked
                    // as changed.
                    ControlsChanged = false;

                    tabControl.SelectedIndex = 0;

					mClientInterface.RepManager.Ifos(false);
					mClientInterface.RepManager.Tds(false);
					mClientInterface.RepManager.Duc6a(false);
                }
                catch (Exception ex)
                {
                    saved = false;
                    mClientInterface.DisplayException(ex);
                }
            }
            return saved;
        }

        /// <summary>
        /// Adds Tot_TdsTcs over all rows; rows of 100.0, 0.0 and 50.5 give 150.5, and an empty list
        /// gives 0.0.
        /// </summary>
        private double GiveTdsTot(List<Anx_Ifos_Mn> pList)
        {
            double t = 0.0;
            foreach (Anx_Ifos_Mn mn in pList)
            {
                t += mn.Tot_TdsTcs;
            }
            return t;
        }

        /// <summary>
        /// Removes rows whose Os_Amt is 0 from the list it is given and returns the rest as an
        /// array; amounts 500, 0 and 20 give a two-row array. The rows are collected first and
        /// removed in a second loop, because removing from a List while a foreach runs over it
        /// throws.
        /// </summary>
        private Anx_Ifos_Mn[] FilterBadDataBeforeSaveMn(List<Anx_Ifos_Mn> pList)
        {
            List<Anx_Ifos_Mn> toBeRemovedList = new List<Anx_Ifos_Mn>();

            foreach (Anx_Ifos_Mn mn in pList)
            {
                Anx_Ifos_Mn m2;
                m2 = mn;

                if (m2.Os_Amt == 0)
                {
                    toBeRemovedList.Add(m2);
                }
            }

            foreach (Anx_Ifos_Mn r in toBeRemovedList)
            {
                Anx_Ifos_Mn m2;
                m2 = r;
                pList.Remove(m2);
            }

            return pList.ToArray();
        }

        /// <summary>
        /// After confirmation (No is the default button), clears the amounts of every income and
        /// deduction parameter and marks the form changed so the clear can be saved.
        /// </summary>
        private void ClickBtnClear(object sender, EventArgs e)
        {
            if (MessageBox.Show(Messages.Gen_MsgClear_Start, Messages.Gen_HdgClearStartFresh, MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                npcIfos.ClearParamAmounts(mPrmIncm);
                npcIfosDed.ClearParamAmounts(mPrmDed);
                ControlsChanged = true;
            }
        }

        /// <summary>
        /// Prompts only when there are unsaved changes. Answering Yes saves, and a failed save
        /// cancels the close so the edits stay on screen.
        /// </summary>
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult res = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (res.Equals(DialogResult.Yes))
                {
                    e.Cancel = !DoSave();
                }
                else
                {
					Dispose(true);
                }
            }
        }

        private void ClickBtnReport(object sender, EventArgs e)
        {
			mClientInterface.RepManager.Ifos(true);
        }

        /// <summary>
        /// Any failure in the import is shown to the user and the grid is left as it was.
        /// </summary>
        private void ClickBtnFaImport(object sender, EventArgs e)
        {
            try
            {
                // Voucher lines of the accounts coded with an other-sources item ("051..") come in
                // under that item: a new detail row where the item has a grid, else added to its amount.
                Fa0910.Library.FaHelper fAssHelper = new Fa0910.Library.FaHelper(mDataMngr.CurrentClient, mClientInterface.Fa.SrvFa);
                List<FaItItem> fFaImport = new FaClyAccColl(fAssHelper.FaClyAccs).ImportIntoITax("051");

                MessageBox.Show("import count: " + fFaImport.Count);

                List<Anx_Ifos_Mn> fIfos = npcIfos.Data<Anx_Ifos_Mn>();
                foreach (FaItItem fItItem in fFaImport)
                {
                    // Items whose fix code matches no income parameter are skipped.
                    Parameter fPrm = Array.Find(mPrmIncm, p => p.P_Fix_Cd == fItItem.PFixCd);
                    if (fPrm == null) { continue; }
                    if (fPrm.IsDataGrid) { AddNewRow(fItItem, fIfos); }
                    else { SetInExistingRow(fItItem, fIfos); }
                }
                // The income grid is rebound and marked changed whenever the import returned any
                // items, even if every item was skipped.
                if (fFaImport.Count > 0)
                {
                    npcIfos.Bind<Anx_Ifos_Mn>(mClientInterface, fIfos, mPrmIncm);
                    ControlsChangedHandler(sender, e);
                }
            }
            catch (Exception fEx)
            {
                mClientInterface.DisplayException(fEx);
            }
        }

        /// <summary>
        /// Appends a new detail row built from the FA item, offsetting its P_Ctr by the current row
        /// count; if Export gives P_Ctr 1 and the list holds 3 rows, the new row gets 4.
        /// </summary>
        private void AddNewRow(FaItItem pItaxItem, List<Anx_Ifos_Mn> pIfosData)
        {
            Anx_Ifos_Mn ifos = pItaxItem.Export<Anx_Ifos_Mn>();
            ifos.Os_Desc = pItaxItem.Desc;
            ifos.P_Ctr += pIfosData.Count;
            pIfosData.Add(ifos);
        }

        /// <summary>
        /// Adds the item's amount to the P_Amount of the first row with the same fix code. If no
        /// row has that code, a new row with P_Ctr 1 is appended instead.
        /// </summary>
        private Anx_Ifos_Mn SetInExistingRow(FaItItem itaxItem, List<Anx_Ifos_Mn> pIfosData)
        {
            Anx_Ifos_Mn xIfos = null;
            foreach (Anx_Ifos_Mn ifos in pIfosData)
            {
                if (ifos.P_Fix_Cd.Equals(itaxItem.PFixCd))
                {
                    xIfos = ifos;
                    break;
                }
            }

            if (xIfos == null)
            {
                xIfos = itaxItem.Export<Anx_Ifos_Mn>();
                xIfos.P_Ctr = 1;
                pIfosData.Add(xIfos);
            }
            else
            {
                xIfos.P_Amount += itaxItem.Amount;
            }
            return xIfos;
        }

        /// <summary>
        /// Imports CSV rows into the income item selected in the grid, and only for items that use
        /// a detail grid.
        /// </summary>
        private void ClickBtnImportCsvOs(object sender, EventArgs e)
        {
			if (npcIfos.CurrentParam.IsDataGrid)
			{
				if (DialogResult.OK == ofdCsvImport.ShowDialog())
				{
					FileStream fs = null;
					try
					{
						// FileShare.ReadWrite lets the file be read even while another program
						// still has it open for writing.
						fs = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

						CsvSerializer<Anx_Ifos_Mn> csvm = new CsvSerializer<Anx_Ifos_Mn>();

						Anx_Ifos_Mn[] rawdata = csvm.DeSerialize(fs, "CSV-IFOS");

						MessageBox.Show("FOUND Entries : " + rawdata.Length, "Imported Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

						// Only rows with a non-zero Os_Amt are kept, and each kept row is assigned
						// the selected parameter's fix code before it is added.
						Anx_Ifos_Mn[] data = RefineData(rawdata);
						if (data.Length > 0)
						{
							foreach (Anx_Ifos_Mn dt in data)
							{
								dt.P_Fix_Cd = npcIfos.CurrentParam.P_Fix_Cd;
							}

							ControlsChangedHandler(sender, e);
							npcIfos.AddToCurrData<Anx_Ifos_Mn>(data);
						}
						else
						{
							MessageBox.Show(Messages.Csv_Msg_NoData, "Imported Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					catch (Exception ex)
					{
						mClientInterface.DisplayException(ex);
					}
					finally
					{
						if (fs != null)
						{
							// Errors while closing the stream are ignored, so they cannot hide the
							// outcome of the import.
							try { fs.Close(); }
							catch { }
						}
					}
				}
			}
			else
			{
				MessageBox.Show("IMPORT facility NOT Available for the selected Item !!",
					"Invalid Selection . . .", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
        }

        /// <summary>
        /// Keeps rows whose Os_Amt is not 0.00; amounts 10, 0 and 5 give two rows, and all-zero
        /// input gives an empty array.
        /// </summary>
        private Anx_Ifos_Mn[] RefineData(Anx_Ifos_Mn[] pImportedRows)
        {
            List<Anx_Ifos_Mn> data = new List<Anx_Ifos_Mn>();
            foreach (Anx_Ifos_Mn mn in pImportedRows)
            {
                if (mn.Os_Amt != 0.00)
                {
                    data.Add(mn);
                }
            }

            return data.ToArray();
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
        /// Designer layout and event wiring. Shown and FormClosing drive loading and saving, both
        /// grids send ValidateData to npcOs_ValidateData, and the minimum and maximum sizes are
        /// equal, which fixes the form at 787×468.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClear = new System.Windows.Forms.Button();
            this.tpAnxNote = new System.Windows.Forms.TabPage();
            this.lblAnnexList = new System.Windows.Forms.Label();
            this.btnAnnexList = new System.Windows.Forms.Button();
            this.lbxAnnexList = new System.Windows.Forms.ListBox();
            this.tbAnx_Note = new System.Windows.Forms.TextBox();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnFaImport = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpIfosMn = new System.Windows.Forms.TabPage();
            this.npcIfos = new NewPrmCtrl();
            this.tpDedn = new System.Windows.Forms.TabPage();
            this.npcIfosDed = new NewPrmCtrl();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnImportCsvTds = new System.Windows.Forms.Button();
            this.ofdCsvImport = new System.Windows.Forms.OpenFileDialog();
            this.tpAnxNote.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpIfosMn.SuspendLayout();
            this.tpDedn.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(506, 401);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 26);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.ClickBtnClear);
            // 
            // tpAnxNote
            // 
            this.tpAnxNote.Controls.Add(this.lblAnnexList);
            this.tpAnxNote.Controls.Add(this.btnAnnexList);
            this.tpAnxNote.Controls.Add(this.lbxAnnexList);
            this.tpAnxNote.Controls.Add(this.tbAnx_Note);
            this.tpAnxNote.Location = new System.Drawing.Point(4, 25);
            this.tpAnxNote.Name = "tpAnxNote";
            this.tpAnxNote.Size = new System.Drawing.Size(765, 366);
            this.tpAnxNote.TabIndex = 4;
            this.tpAnxNote.Text = "Annexure Notes";
            this.tpAnxNote.ToolTipText = "All the Notes of Income From Other Sources Module - Will be printed below IFOS Annexure";
            this.tpAnxNote.UseVisualStyleBackColor = true;
            // 
            // lblAnnexList
            // 
            this.lblAnnexList.BackColor = System.Drawing.Color.Silver;
            this.lblAnnexList.Location = new System.Drawing.Point(384, 5);
            this.lblAnnexList.Name = "lblAnnexList";
            this.lblAnnexList.Size = new System.Drawing.Size(231, 16);
            this.lblAnnexList.TabIndex = 3;
            this.lblAnnexList.Text = "A n n e x u r e     N o t e s     L i s t ";
            this.lblAnnexList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnnexList.Visible = false;
            // 
            // btnAnnexList
            // 
            this.btnAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnnexList.Location = new System.Drawing.Point(642, 328);
            this.btnAnnexList.Name = "btnAnnexList";
            this.btnAnnexList.Size = new System.Drawing.Size(112, 34);
            this.btnAnnexList.TabIndex = 2;
            this.btnAnnexList.Text = "Select  Anex  Notes ";
            this.btnAnnexList.Click += new System.EventHandler(this.ClickBtnAnnexList);
            // 
            // lbxAnnexList
            // 
            this.lbxAnnexList.BackColor = System.Drawing.Color.Silver;
            this.lbxAnnexList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbxAnnexList.HorizontalScrollbar = true;
            this.lbxAnnexList.Location = new System.Drawing.Point(177, 21);
            this.lbxAnnexList.Name = "lbxAnnexList";
            this.lbxAnnexList.Size = new System.Drawing.Size(578, 303);
            this.lbxAnnexList.TabIndex = 1;
            this.lbxAnnexList.Visible = false;
            this.lbxAnnexList.DoubleClick += new System.EventHandler(this.DblClickLbxAnnexList);
            // 
            // tbAnx_Note
            // 
            this.tbAnx_Note.Font = new System.Drawing.Font("Andale Mono", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAnx_Note.Location = new System.Drawing.Point(9, 6);
            this.tbAnx_Note.Multiline = true;
            this.tbAnx_Note.Name = "tbAnx_Note";
            this.tbAnx_Note.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbAnx_Note.Size = new System.Drawing.Size(605, 355);
            this.tbAnx_Note.TabIndex = 0;
            this.tbAnx_Note.Enter += new System.EventHandler(this.EnterTbAnnexNotes);
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(694, 401);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(75, 26);
            this.btnReport.TabIndex = 5;
            this.btnReport.Text = "Reports";
            this.btnReport.Click += new System.EventHandler(this.ClickBtnReport);
            // 
            // btnFaImport
            // 
            this.btnFaImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFaImport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFaImport.Location = new System.Drawing.Point(29, 401);
            this.btnFaImport.Name = "btnFaImport";
            this.btnFaImport.Size = new System.Drawing.Size(96, 26);
            this.btnFaImport.TabIndex = 7;
            this.btnFaImport.Text = "FA Import";
            this.btnFaImport.Click += new System.EventHandler(this.ClickBtnFaImport);
            // 
            // tabControl
            // 
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl.Controls.Add(this.tpIfosMn);
            this.tabControl.Controls.Add(this.tpDedn);
            this.tabControl.Controls.Add(this.tpAnxNote);
            this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.HotTrack = true;
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowToolTips = true;
            this.tabControl.Size = new System.Drawing.Size(773, 395);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabStop = false;
            // 
            // tpIfosMn
            // 
            this.tpIfosMn.Controls.Add(this.btnImportCsvTds);
            this.tpIfosMn.Controls.Add(this.npcIfos);
            this.tpIfosMn.Location = new System.Drawing.Point(4, 25);
            this.tpIfosMn.Name = "tpIfosMn";
            this.tpIfosMn.Padding = new System.Windows.Forms.Padding(3);
            this.tpIfosMn.Size = new System.Drawing.Size(765, 366);
            this.tpIfosMn.TabIndex = 6;
            this.tpIfosMn.Text = "Incomes";
            this.tpIfosMn.UseVisualStyleBackColor = true;
            // 
            // npcIfos
            // 
            this.npcIfos.Location = new System.Drawing.Point(143, 18);
            this.npcIfos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.npcIfos.MinimumSize = new System.Drawing.Size(400, 200);
            this.npcIfos.Name = "npcIfos";
            this.npcIfos.ParticConfig = 1;
            this.npcIfos.SectionsColumnVisible = false;
            this.npcIfos.Size = new System.Drawing.Size(499, 342);
            this.npcIfos.TabIndex = 1;
            this.npcIfos.ValidateData += new NewPrmCtrlEventHandler(this.npcOs_ValidateData);
            // 
            // tpDedn
            // 
            this.tpDedn.Controls.Add(this.npcIfosDed);
            this.tpDedn.Location = new System.Drawing.Point(4, 25);
            this.tpDedn.Name = "tpDedn";
            this.tpDedn.Size = new System.Drawing.Size(765, 366);
            this.tpDedn.TabIndex = 7;
            this.tpDedn.Text = "Deductions";
            this.tpDedn.UseVisualStyleBackColor = true;
            // 
            // npcIfosDed
            // 
            this.npcIfosDed.Location = new System.Drawing.Point(143, 18);
            this.npcIfosDed.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.npcIfosDed.MinimumSize = new System.Drawing.Size(533, 200);
            this.npcIfosDed.Name = "npcIfosDed";
            this.npcIfosDed.ParticConfig = 1;
            this.npcIfosDed.SectionsColumnVisible = false;
            this.npcIfosDed.Size = new System.Drawing.Size(533, 342);
            this.npcIfosDed.TabIndex = 2;
            this.npcIfosDed.ValidateData += new NewPrmCtrlEventHandler(this.npcOs_ValidateData);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(600, 401);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // btnImportCsvTds
            // 
            this.btnImportCsvTds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportCsvTds.Location = new System.Drawing.Point(12, 333);
            this.btnImportCsvTds.Name = "btnImportCsvTds";
            this.btnImportCsvTds.Size = new System.Drawing.Size(120, 26);
            this.btnImportCsvTds.TabIndex = 17;
            this.btnImportCsvTds.Text = "Import  '*.csv'";
            this.btnImportCsvTds.Click += new System.EventHandler(this.ClickBtnImportCsvOs);
            // 
            // ofdCsvImport
            // 
            this.ofdCsvImport.Filter = "CSV Files|*.csv";
            this.ofdCsvImport.Title = "Import CSV File";
            // 
            // FrmAnxIfos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.btnFaImport);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmAnxIfos";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Income From Other Sources";
            this.Shown += new System.EventHandler(this.ShownFrmAnxIfos);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            this.tpAnxNote.ResumeLayout(false);
            this.tpAnxNote.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tpIfosMn.ResumeLayout(false);
            this.tpDedn.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
