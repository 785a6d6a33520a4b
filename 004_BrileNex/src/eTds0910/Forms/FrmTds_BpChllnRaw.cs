/*
 * Loads the saved deductee entries for one selected challan into a grid, lets the user edit them,
 * clone rows or import more from CSV, and saves the result. When the form is shown, RetrieveData
 * runs and keeps only the entries linked to the current challan. The Select Challan button sets
 * mCurSelctdChlln, unlocks the grid and reloads. Grid edits, row removals and imports set
 * ControlsChanged, which turns on Save. DoSave checks codes, dates, rates and challan totals,
 * drops rows with no tax, sorts what is left and sends it to the repository. mLstFilteredBps is
 * the list shared by all of these steps, and the grid shows it through mblWrkgNtrys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using log4net;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Forms;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Forms
{
   /// <summary>
   /// Back Process Form for Raw Payment  and Challan Data without Links
   /// either to Challan or payment
   /// </summary>
   internal class FrmTds_BpChllnRaw : Form
   {
      #region Variable Declarations

      /// <summary>
      /// One log4net logger for the class, shared by every instance of the form.
      /// </summary>
      private static ILog  sLogger = LogManager.GetLogger(typeof(FrmTds_BpChllnAdj).FullName);

      // { Form level transfer generals }

      private bool mControlsChanged = false;
      /// <summary>
      /// Set when RetrieveData fails. Only ShownFrm reads it, and closes the form right after the
      /// first load when it is set.
      /// </summary>
      private bool mCloseThisForm   = false;

      // { Data retrieval and saving }

      private iClientInterface mClientInterface = null;
      /// <summary>
      /// Supplies the current client, whose Cust_Id goes into every request and whose Cust_Cd
      /// appears in the save message.
      /// </summary>
      private       iGuiITax   mDataMngr        = null;
      /// <summary>
      /// Does the actual work against the repository: retrieving entries, saving raw entries and
      /// reloading deductee masters.
      /// </summary>
      private       iGuiTds    mTdsDataMngr     = null;

      // { Form level data }

      private Tds_DataNtryInfo mRtrvd_DeInfo = null;
      /// <summary>
      /// Last entry counter from the most recent retrieval. DoSave passes this value plus one as
      /// the starting counter, so a retrieved 120 seeds the save with 121.
      /// </summary>
      private int              mLastDeCtr = 0;

      /// <summary>
      /// Running totals for the selected challan. RetrieveData replaces this array with six slots:
      /// tax, surcharge, cess, the SH cess, final tax, and interest plus others.
      /// </summary>
      private double[] mTaxTots = new double[5];
      /// <summary>
      /// Comes from the constructor. A value of 6 also sets the challan module to 6 and relabels
      /// grid columns for Tcs.
      /// </summary>
      private int      mDeMode = 2;    // Default  mode.
      /// <summary>
      /// Sent as Chln_Module in retrieval requests. The constructor changes it only when the entry
      /// mode is 6.
      /// </summary>
      private int      mChllnMode = 3; // Default  mode.

      /// <summary>
      /// Slab table fetched once in the constructor under the key "eTds08".
      /// </summary>
      Dictionary<string,SlabTds> mDicSlabTds = null;  // For validation in memory dictionay for Taxes

      // THIS FORM only allows selecting SAVED MAIN PARTIES

      private FrmTds_DdcteeList mFrmFileNoList = null;  // Form used to Query HDR tbale for
                                                      //    File No ONLY in DataGridView

      // { Query Form level processing datas }

      // Some supporting collections

      private List<string>            mLstMstDdcteeCds = new List<string>();
      /// <summary>
      /// The one list the grid edits. RetrieveData clears and refills it, CSV import appends to it,
      /// and FilterBadDataBeforeSave removes rows from it. BindingList wraps this list rather than
      /// copying it, so changes made directly to the list appear in the grid once the bindings are
      /// reset.
      /// </summary>
      private List<Tds_DataNtry> mLstFilteredBps   = new List<Tds_DataNtry>();

      // Records for MAIN Grid

      private BindingList<Tds_DataNtry> mblWrkgNtrys = null;

      // {or the Selected Challan Record}

      private Tds_Challan mCurSelctdChlln = null;

      #endregion

      #region CONSTRUCTOR and Other Raw Methods

      /// <summary>
      /// Constructor for this Form Class
      /// </summary>
      /// <param name="pClientInterface"></param>
      public FrmTds_BpChllnRaw(iClientInterface pClientInterface, int pDeMode)
      {
         // Initilaise the Query Form for the Dedctee
         mFrmFileNoList = new FrmTds_DdcteeList(pClientInterface, 1, false);
         
         // now regsiter the Interface Services
         
         mClientInterface = pClientInterface;
         // Must be stored before InitializeComponent and CustomInitialize, because
         // CustomInitialize reads it to choose the column layout.
         mDeMode          = pDeMode;
         // Mode 6 switches the challan module too, so that retrieval asks for the matching challan
         // type.
         if (mDeMode == 6)
         {
            // Challan module for mode 6.
            mChllnMode = 6;
         }
         // Both managers must be set before the Shown event fires, because that event triggers
         // RetrieveData, which uses them.
         mDataMngr        = mClientInterface.ITax;
         mTdsDataMngr     = mClientInterface.Tds;

         // now create and link the MAIN Data record collection

         mblWrkgNtrys  = new BindingList<Tds_DataNtry>(mLstFilteredBps);
         // Cast to SlabTdsColl to reach GetSlabTable on the singleton master.
         mDicSlabTds   = ((SlabTdsColl)SlabTdsMaster.Instance).
                          GetSlabTable("eTds08");
         
         // the initialise the form who's controlers have been sited

         InitializeComponent();

         // now setup the EXTRA customisation for this project

         CustomInitialize();
      }

      /// <summary>
      /// Initialise any non-standard Form features
      /// </summary>
      private void CustomInitialize()
      {
         // Layout stays suspended while grid and button properties change. It is resumed at the
         // end without forcing a layout pass.
         this.SuspendLayout();

         // With automatic columns off, only the designer columns and their DataPropertyName
         // bindings appear. A property of Tds_DataNtry that has no column stays hidden.
         dgvBpChllnRaw.AutoGenerateColumns = false;
         // Binds the grid to the wrapper around mLstFilteredBps.
         dgvBpChllnRaw.DataSource          = mblWrkgNtrys;

         // The grid starts read-only and the KeyPress handler warns on typing. ClickBtnSelctChlln
         // lifts this once a challan has been chosen.
         dgvBpChllnRaw.ReadOnly            = true;
         // Colour for the locked state. The colour changes when a challan is selected.
         dgvBpChllnRaw.BackgroundColor     = SystemColors.GradientActiveCaption;
         // Set form properies

         Utils_Gui.SetFormProperties(this,
                                     ConstantsGui.KlrForm, null, null);

         // Now set the control Properites
         
         Utils_Gui.SetButtonProperties(btnSave,
                                       Messages.Gui_ToolTip_BtnSave, false,
                                       ConstBttn.KlrSave, "btnSave", Cursors.Hand);
         // Import button, set up the same way as Save.
         Utils_Gui.SetButtonProperties(btnImportCsv,
                                       Messages.Tds_FrmImportCsv, false,
                                       ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);

         // Set LISTS in DataGridView Controls for Look Up
         ListControlItem.AssignListToDgvcCombo(dgvcLowr_Dedn_Reason,
                   UtilsApp.StringPairs(TdsLowrReason.sDesc,
                         TdsLowrReason.iValue,false));

         // Custom Changes for TCS
         if (mDeMode == 6)
         {
            // In mode 6 the payment and tax columns get Tcs wording. Only the headers change, not
            // the bound properties.
            dgvcCr_Pay_Date_Str.HeaderText = "Paid/Dr. Date";
            dgvcCr_Pay_Amt.HeaderText      = "Amount Paid/Dr.";
            dgvcAmt_Tds.HeaderText         = "Tcs";
            
            // The non-breaking space keeps the header on one line when headers auto-size.
            dgvcTot_FnlTax_Ddctd.HeaderText= "Total\u00A0Tcs";
         }
         else
         {
            // Outside mode 6 the purchase value column is removed completely, so code that looks
            // up its index would not find it in the grid.
            dgvBpChllnRaw.Columns.Remove(dgvcTcs_TotPurchase);
         }

         // Set Invariant SUP CASE Checking
         dgvBpChllnRaw.EditingControlShowing += 
                        new DataGridViewEditingControlShowingEventHandler
                             (dgvBpChllnRaw_EditingControlShowing);
         // Resumes layout without forcing an immediate layout pass, pairing with the SuspendLayout
         // above.
         this.ResumeLayout(false);
      }

    

      // { SUPPORT for Invariant SUP CASE }

      private void dgvBpChllnRaw_EditingControlShowing(object    sender,
                                                     DataGridViewEditingControlShowingEventArgs e)
      {
         // Only the deductee code column gets an upper-case editor. This makes typed codes match
         // master codes, which GetDdctee and NewDdctee compare with case-sensitive string
         // equality.
         if (dgvBpChllnRaw.CurrentCell != null &&
             dgvBpChllnRaw.Columns[dgvBpChllnRaw.CurrentCell.ColumnIndex] ==
                 dgvcDdee_Cd)
         {
            ((DataGridViewTextBoxEditingControl)e.Control).CharacterCasing =
                       CharacterCasing.Upper;
         }
      }
 
      #endregion

      #region Data retrieval and saving Methods

      /// <summary>
      /// Retrieves SAVED Book Payment Datas from repository
      /// </summary>
      private void RetrieveData()
      {
         // Any failure is reported, and mCloseThisForm is set for ShownFrm to act on. A reload
         // started from ClickBtnSelctChlln does not check that flag.
         try
         {
            // The list is cleared first, so the grid is empty even if retrieval throws below.
            // Unsaved grid rows are discarded without a prompt.
            mLstFilteredBps.Clear();

            // Setup Request Info 

            Tds_DataNtryInfo lReqInfo = new Tds_DataNtryInfo();
            lReqInfo.CustId           = mDataMngr.CurrentClient.Cust_Id;
            lReqInfo.Chln_Module      = mChllnMode;
            lReqInfo.DE_Module        = mDeMode;
            // Zero is sent when no challan is selected.
            lReqInfo.CurrChllnLink    = ( mCurSelctdChlln == null ) ?
                 0 : mCurSelctdChlln.Ctr;

            // Do the Data Retrieval

            Tds_DataNtryInfo RtrvdInfo = mTdsDataMngr.TdsDataNtryRetrieve(lReqInfo);

            // Save the retrievd file Info as FORM level

            mRtrvd_DeInfo = RtrvdInfo;
            // Kept for DoSave, which uses it as the base for new entry counters.
            mLastDeCtr    = RtrvdInfo.LastDe_Ctr;
            // Refreshes the code list that GetDdctee uses to decide whether a typed code is new.
            StoreDedcteeCds(mRtrvd_DeInfo.Mst_Ddctees);

            // Remember to put into MAIN LIST

            List<Tds_DataNtry> lEaches = new List<Tds_DataNtry>();

            // NOW FETCH ONLY THOSE FOR SELECTED CHALLAN AS WELL DO SOME CHECKING

            mTaxTots = new double[6];

            // Only entries whose Chlln_Link equals the selected challan's Ctr are kept. For
            // example, with challan Ctr 7 and entries linked to 7, 7 and 9, two rows load. With no
            // challan selected, nothing loads.
            foreach (Tds_DataNtry lEach in RtrvdInfo.TdsNtrys)
            {
               // Now check data each RECORD detals

               if (mCurSelctdChlln != null)
               {
                  if (mCurSelctdChlln.Ctr == lEach.Chlln_Link)
                  {
                     // Slots 0 to 5 follow the six amounts named on the mTaxTots field. Slot 5
                     // combines interest and other amounts.
                     mTaxTots[0] += lEach.Amt_Tds;
                     mTaxTots[1] += lEach.Amt_Surchrg;
                     mTaxTots[2] += lEach.Amt_ECss;
                     mTaxTots[3] += lEach.Amt_ECssSH;
                     mTaxTots[4] += lEach.Tot_FnlTax_Ddctd;
                     mTaxTots[5] += (lEach.Amt_Int + lEach.Amt_Othrs);
                     lEaches.Add(lEach);
                  }
               }

            } // End of transfer Each processed Records

            // Only slots 0, 1, 2 and 5 are shown. They line up with the challan's tax, surcharge,
            // cess and interest plus others boxes.
            tbDdctee_Tax.Text     = mTaxTots[0].ToString();
            tbDdctee_Surchrg.Text = mTaxTots[1].ToString();
            tbDdctee_ECss.Text    = mTaxTots[2].ToString();
            tbDdctee_Othrs.Text   = mTaxTots[5].ToString();

            // Add the Main Data
            mLstFilteredBps.AddRange(lEaches.ToArray());

            // Wraps the refilled list in a new BindingList and rebinds, so the grid shows the new
            // rows.
            BindBpNtries();

            // Now Disable Command buttons

            btnSave.Enabled = false;
            // The ControlsChanged setter only ever enables Save, so Save is disabled explicitly
            // first and then the flag is cleared.
            ControlsChanged = false;
         }
         catch (Exception ex)
         {
            // Shows the error through the client interface instead of letting it escape the event
            // handler.
            mClientInterface.DisplayException(ex);
            mCloseThisForm = true;
         }


      } // End of data retrieval

      /// <summary>
      /// Store Deductee Codes Only for MEMORY UPDATING in MEMORY
      /// </summary>
      /// <param name="pDdctee"></param>
      private void StoreDedcteeCds(Tds_MstDdctee[] pDdctee)
      {
         // Rebuilt from scratch, so codes of deductees that were removed from the master drop out.
         mLstMstDdcteeCds.Clear();
         foreach (Tds_MstDdctee lEach in pDdctee)
         {
            mLstMstDdcteeCds.Add(lEach.Ddee_Cd);
         }
      }

      /// <summary>
      /// Binds and initialisaes filtered collecti0on withmain data collection
      /// </summary>
      private void BindBpNtries()
      {
         // A fresh wrapper over the same list, rebound to the grid.
         mblWrkgNtrys = new BindingList<Tds_DataNtry>(mLstFilteredBps);
         dgvBpChllnRaw.DataSource = mblWrkgNtrys;
         ControlsChanged = false;
         // From this point every cell value change also runs ControlsChangedHandler, which marks
         // the form as changed.
         dgvBpChllnRaw.CellValueChanged += 
                  new DataGridViewCellEventHandler(
                            ControlsChangedHandler);
      }

      /// <summary>
      /// Post display processing
      /// </summary>
      private void ShownFrm(object sender, EventArgs e)
      {
         // Runs after the form is visible, so load errors appear over it. A failed load then
         // closes the form.
         RetrieveData();
         if (mCloseThisForm)
         {
            this.Close();
         }
         // Clears any change flag raised while the rows were being bound.
         ControlsChanged = false;
      }
      #endregion

      #region Changes Checking Methods - Form Closing &* Other Save

      /// <summary>
      /// Setting true enables Save. Setting false leaves the button as it is, so callers disable it
      /// themselves when needed.
      /// </summary>
      private bool ControlsChanged
      {
         get
         {
            return mControlsChanged;
         }
         set
         {
            mControlsChanged = value;

            if (value)
            {
               btnSave.Enabled = true;
            }

         }
      }

      /// <summary>
      /// HAndler for Controls changed events dont want to waste code
      /// </summary>
      /// <param name="pSender"></param>
      /// <param name="pEvent"></param>
      private void ControlsChangedHandler(Object pSender, EventArgs pEvent)
      {
         // Shared by grid events and the CSV import path to mark unsaved changes.
         this.ControlsChanged = true;
      }

      /// <summary>
      /// Check  for changes and ask for saving data
      /// </summary>
      private void FrmClosing(object sender, FormClosingEventArgs e)
      {
         // The user is prompted only when there are unsaved changes. Otherwise the form closes
         // silently.
         if (ControlsChanged)
         {
            // Ask to save changes

            DialogResult dlgResult =
               MessageBox.Show(Messages.Gui_MsgSaveChanges,
                               Messages.Gui_HdgSaveChanges,
                               MessageBoxButtons.YesNo,
                               MessageBoxIcon.Question,
                               MessageBoxDefaultButton.Button1);
            if (dlgResult.Equals(DialogResult.Yes))
            {
               // If the save fails or validation rejects the data, closing is cancelled so the
               // user can correct the rows.
               e.Cancel = !DoSave();
            }
            else
            {
               this.Dispose(true);
            }
         }
      }

      /// <summary>
      /// Handler for button calls
      /// </summary>
      private void ClickBtnSave(object sender, EventArgs e)
      {
         // The result is ignored here. DoSave shows its own messages.
         DoSave();
      }

      /// <summary>
      /// Checs for Chllan & Deductee Table totals
      /// </summary>
      /// <returns></returns>
      private bool Chk_Chlln_Ddctee_Tot()
      {
         // Groups the grid rows by their CSV challan serial, where a null serial counts as "".
         // Each summed amount must not exceed the matching challan amount. For example, a challan
         // tax of 1000 against rows of 600 and 500 (total 1100) fails the check.
         bool lOk = true;

         // First Extract CHALLANS into Dictionary for PLink and Values to check

         Dictionary<string, Tds_Challan> lDicChlln = new Dictionary<string, Tds_Challan>();

         foreach (Tds_Challan lEach in mRtrvd_DeInfo.TdsChlns)
         {
            // Challans are keyed by serial. If two challans share a serial, the later one replaces
            // the earlier.
            lDicChlln[lEach.Chln_SrlNo] = lEach;
         }

         // Now exttract Each Deductee Totals

         Dictionary<string, Tds_DataNtry> lDicDdctee = new Dictionary<string, Tds_DataNtry>();

         foreach (Tds_DataNtry lEach in mLstFilteredBps)
         {
            // The first row for a serial starts a new accumulator. Later rows add to the stored
            // one.
            Tds_DataNtry lOne = new Tds_DataNtry();
            string lCsvKey = lEach.Chln_SrlNo_Csv ?? "";
            if (lDicDdctee.ContainsKey(lCsvKey))
            {
               lOne = lDicDdctee[lCsvKey];
            }
            lOne.Amt_Tds     += lEach.Amt_Tds;
            lOne.Amt_Surchrg += lEach.Amt_Surchrg;
            lOne.Amt_ECss    += lEach.Amt_ECss;
            // The accumulator's Amt_Othrs holds interest plus others. It is compared with the
            // challan's Amt_Int plus Amt_Others.
            lOne.Amt_Othrs  += lEach.Amt_Int + lEach.Amt_Othrs;
            lDicDdctee[lCsvKey] = lOne;

            // Header data assigments and transfers
            
            Tds_Challan lChlln = null;
            // Besides checking totals, this links each row to its challan by Ctr and copies the
            // challan's section code. These changes stay on the rows even when validation fails.
            lDicChlln.TryGetValue(lCsvKey, out lChlln);
            if (lChlln != null)
            {
               lEach.Chlln_Link   = lChlln.Ctr;
               lEach.Tds_SectnCd  = lChlln.Tds_SectnCd;
            }
         }

         StringBuilder sbErr = new StringBuilder("Validation Errors (Challan & Deductee Totals) :\n\n");
         foreach (string lCsv in lDicDdctee.Keys)
         {
            Tds_Challan lChlln = null;
            lDicChlln.TryGetValue(lCsv, out lChlln);
            Tds_DataNtry lEach = lDicDdctee[lCsv];
            // A serial with no challan is reported, and its amount checks are skipped.
            if (lChlln == null)
            {
               sbErr.Append("Deductee Challan Serial NOT FOUND in CHALLAN Entries  # [" + lCsv + "]\n");
               lOk = false;
               continue;
            }
            if (lEach.Amt_Tds > lChlln.Amt_Tax)
            {
               sbErr.Append("DEDUCTEE TAX cannot be more than CHALLAN TAX  !!  [Chlln:" + lChlln.Amt_Tax +
                            " / Ddctee:"+lEach.Amt_Tds+"]\n");
               lOk = false;
            }
            if (lEach.Amt_Surchrg > lChlln.Amt_Surchrg)
            {
               sbErr.Append("DEDUCTEE SURCHARGE cannot be more than CHALLAN SURCHARGE  !!  [Chlln:" + lChlln.Amt_Surchrg +
                            " / Ddctee:"+lEach.Amt_Surchrg+"]\n");
               lOk = false;
            }
            if (lEach.Amt_ECss > lChlln.Amt_ECss)
            {
               sbErr.Append("DEDUCTEE EDUCATION CESS cannot be more than CHALLAN EDUCATION CESS  !!  [Chlln:" + lChlln.Amt_ECss +
                            " / Ddctee:"+lEach.Amt_ECss+"]\n");
               lOk = false;
            }
            if (lEach.Amt_Othrs > (lChlln.Amt_Int + lChlln.Amt_Others))
            {
               sbErr.Append("DEDUCTEE OTHER Amount cannot be more than CHALLAN OTHER Amount  !!  [Chlln:" + (lChlln.Amt_Int + lChlln.Amt_Others) +
                            " / Ddctee:"+lEach.Amt_Othrs+"]\n");
               lOk = false;
            }
         }

         // All problems are collected and shown in a single message box.
         if (!lOk)
         {
            MessageBox.Show(sbErr.ToString(), "ERRORS in CHALLAN & DEDUCTEE Totals !!", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
         }
         return lOk;
      }

      /// <summary>
      /// Performs Save work as used in OnClosing Form Method
      /// </summary>
      /// <returns>Success(true)  or Failure False</returns>
      private bool DoSave()
      {
         // Nothing can be validated or saved until a challan has been chosen.
         if (mCurSelctdChlln == null)
         {
            MessageBox.Show("No CHALLAN Selected for the FED in Data  !!\n\n" +
                            "Please Select and Come back . . .",
                            "CHALLAN Not Selected  !!!",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            return false;
         }

         bool lStatus = true;

         bool lDdctee = false;
         bool lDates = false;

         // Do some checking on Deductee Codes and Dates

         Tds_MstDdcteeInfo lReqMstDde = new Tds_MstDdcteeInfo();
         lReqMstDde.MstDedcteeAll = mRtrvd_DeInfo.Mst_Ddctees;
         // Walks a snapshot array. Blank deductees and dates only set flags and get one message
         // each after the loop. A zero rate with no lower-deduction reason shows a message for
         // every such row.
         foreach (Tds_DataNtry lEach in mLstFilteredBps.ToArray() )
         {
            // A Ddee_Id of -1 marks a row whose deductee was never resolved.
            if (lEach.Ddee_Id == -1)
            {
               lDdctee = true;
            }
            if (!UtilsDate.HasDate(lEach.Cr_Pay_Date))
            {
               lDates = true;
            }
            if (lEach.Pc_TotTds == 0 && lEach.Lowr_Dedn_Reason == 0)
            {
               MessageBox.Show("\nEntries FOUND with ZERO TAX % & Reason as Blank  !!\n\n" +
                            "Please Select the LOWER DEDUCTION REASON and Come Back . . .",
                            "Blank DEDUCTEE  !!!",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
               lStatus = false;
            }
         }

         // One message for all rows with a blank deductee.
         if (lDdctee)
         {
            MessageBox.Show("\nEntries FOUND with Blank DEDUCTEES  !!\n\n"+
                            "Please correct and Come Back . . .",
                            "Blank DEDUCTEE  !!!",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            lStatus = false;
         }
         // One message for all rows with a blank payment date.
         if (lDates)
         {
            MessageBox.Show("\nEntries FOUND with Blank BILL / PAYMENT DATES  !!\n\n" +
                            "Please correct and Come Back . . .",
                            " Blank Cr/Pay DATES  !!!",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            lStatus = false;
         }


         // And a check if the Chalan Details are as same as Deductee Details as totals
         lStatus = Chk_Chlln_Ddctee_Tot() && lStatus;

         // Data goes to the repository only when every check passed and there are unsaved changes.
         // With no changes the method just returns the validation result.
         if (lStatus && ControlsChanged)
         {
            try
            {
               // The request carries the client, the selected challan link and the entry mode.
               Tds_DataNtryInfo lReqInfo= new Tds_DataNtryInfo();
               lReqInfo.CustId          = mDataMngr.CurrentClient.Cust_Id;
               lReqInfo.CurrChllnLink   = mCurSelctdChlln.Ctr;
               lReqInfo.DE_Module       = mDeMode;

               // Now Save through THIS repository layer
               
               List<Tds_DataNtry> lFiltered = new List<Tds_DataNtry>(FilterBadDataBeforeSave(mLstFilteredBps));
               lFiltered.Sort(this.SortByDate);
               lReqInfo.TdsNtrys = lFiltered.ToArray();
               // New counters start one past the last counter retrieved.
               lReqInfo.SetIdCtrModu_Othrs(mDataMngr.CurrentClient.Cust_Id, mDeMode, mLastDeCtr + 1);

               // Sends the filtered, sorted entries as raw entries.
               mTdsDataMngr.TdsNtryRawSave(lReqInfo);

               // Success and so set the tasklist

               String lCode = mClientInterface.ITax.CurrentClient.Cust_Cd;
               MessageBox.Show("DEDUCTEES for Client  '" + lCode + "'  Saved . . .", Messages.Gen_HdgModuleSaved,
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

               // and release save status at FORM level
               
               ControlsChanged = false;
            }
            catch (Exception ex)
            {
               // A repository failure returns false, which makes FrmClosing cancel the close.
               lStatus = false;
               mClientInterface.DisplayException(ex);
            }
         }

         // True only when validation passed and, if a save was attempted, it succeeded.
         return lStatus;
      }

      /// <summary>
      /// Pre-filter the data and do remove some rejected rows with DATA VALUE ERRORS
      /// from the List before calling Save to repository
      /// </summary>
      /// <param name="pList"></param>
      /// <returns></returns>
      private Tds_DataNtry[] FilterBadDataBeforeSave(List<Tds_DataNtry> pList)
      {
         // Save the Binding
         Object lDataSource = dgvBpChllnRaw.DataSource;
         // The grid is unbound while rows are removed from the underlying list and rebound
         // afterwards.
         dgvBpChllnRaw.DataSource = null;

         // Build the List of valid rows

         List<Tds_DataNtry> lEntiesToFilter = new List<Tds_DataNtry>();

         foreach (Tds_DataNtry lRow in pList)
         {
            Tds_DataNtry lData = lRow;
            // A row is dropped when its tax, surcharge and cess total is zero, the amount paid is
            // above zero and no lower-deduction reason is set. A 5000 payment with total 0 and
            // reason 0 is removed. A 0 payment with total 0 is kept.
            if (lData.Tot_TaxSurEcss_Ddctd == 0 &&
                lData.Cr_Pay_Amt > 0 && lData.Lowr_Dedn_Reason == 0
                )
            {
                  // Valid entry to remove into filtered List
               lEntiesToFilter.Add(lData);

            } // End of valid data

         } // End of looping over filtered entries

         // Now remove the entries

         foreach (Tds_DataNtry lRow in lEntiesToFilter)
         {
            Tds_DataNtry lData = lRow;
            // Removal is a second pass, because removing from a List while a foreach runs over it
            // throws.
            pList.Remove(lData);
         }

         // Finally Remember to Put BINDING BACK

         dgvBpChllnRaw.DataSource = lDataSource;

         // Returns the list after removal, which is also the grid's list.
         return pList.ToArray();
      }

      /// <summary>
      /// Just restrct sorting on thr Prog Date
      /// </summary>
      /// <param name="lOne"></param>
      /// <param name="lTwo"></param>
      /// <returns></returns>
      private int SortByDate(Tds_DataNtry lOne, Tds_DataNtry lTwo)
      {
         // Orders by payment date. Rows with the same date are ordered by Ddee_Id, ascending in
         // both cases.
         int lCompare = lOne.Cr_Pay_Date.CompareTo(lTwo.Cr_Pay_Date);
         if (lCompare == 0)
         {
            lCompare = lOne.Ddee_Id.CompareTo(lTwo.Ddee_Id);
         }

         return lCompare;
      }

      #endregion

      #region Menu Events

      /// <summary>
      /// Hands every retrieved challan to a modal list. When ChallanSelectd is true, it takes the
      /// first element of that list, shows its amounts and unlocks the grid. Otherwise it clears
      /// the challan fields. Either way the entries are reloaded.
      /// </summary>
      private void ClickBtnSelctChlln(object sender, EventArgs e)
      {
         // Create a Binding List

         List<Tds_Challan> lAllBps = new List<Tds_Challan>(mRtrvd_DeInfo.TdsChlns);
         BindingList<Tds_Challan> lblTdsBp = new BindingList<Tds_Challan>(lAllBps);

         // Don't allow Editing

         FrmTds_ListChlln fListChlln = new FrmTds_ListChlln(lblTdsBp, mClientInterface);
         fListChlln.ShowDialog();
         if (fListChlln.ChallanSelectd)
         {
            // The first element of the list passed to the dialog becomes the current challan.
            mCurSelctdChlln           = lAllBps[0];

            tbChllnSrl.Text   = mCurSelctdChlln.Chln_SrlNo;
            tbChllnSectn.Text = mCurSelctdChlln.Tds_SectnCd;
            tbChlln_Tax.Text     = mCurSelctdChlln.Amt_Tax.ToString();
            tbChlln_Surchrg.Text = mCurSelctdChlln.Amt_Surchrg.ToString();
            tbChlln_ECss.Text    = mCurSelctdChlln.Amt_ECss.ToString();
            // Interest and others are combined to match the Total Int.+Others box on the deductee
            // row.
            tbChlln_Othrs.Text   = (mCurSelctdChlln.Amt_Int+mCurSelctdChlln.Amt_Others).ToString();

            // Also change the Datagridview
            dgvBpChllnRaw.ReadOnly       = false;
            // The name column stays locked because names are filled from the deductee master.
            dgvcDe_Name.ReadOnly         = true;
            dgvBpChllnRaw.BackgroundColor= SystemColors.AppWorkspace;
         }
         else
         {
            // Cleared so that saving and importing refuse to run.
            mCurSelctdChlln = null;
            tbChllnSrl.Text     = "";
            tbChllnSectn.Text   = "";
            tbChlln_Tax.Text    = "0";
            tbChlln_Surchrg.Text= "0";
            tbChlln_ECss.Text   = "0";
            tbChlln_Othrs.Text   = "0";
         }
         // Reloads for the new challan, discarding grid rows that have not been saved.
         RetrieveData();
      }

      #endregion


      #region DataGridView Suport Methods

      /// <summary>
      /// DataError handler
      /// </summary>
      private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
      {
         // Passes grid data errors to the shared handler instead of the default error dialog.
         UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
      }

      /// <summary>
      /// Handler for after DATA ROW removal
      /// </summary>
      private void dgvBpChllnRaw_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
      {
         // Deleting a row counts as a change and updates the deductee totals.
         this.ControlsChanged = true;
         this.ShowTxtBoxTotals();
      }

      /// <summary>
      /// DataGridView Cell control Editing Check
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void CCDSC_dgvChllnRaw(object sender, EventArgs e)
      {
         // For the three amount columns, an edit is committed as soon as the cell turns dirty.
         // CellValueChanged then fires and the totals refresh without leaving the cell.
         DataGridViewCell lCellCurr = dgvBpChllnRaw.CurrentCell;

         // Add Cell edit CHeck routine here
         if ((lCellCurr.ColumnIndex == dgvcAmt_Tds.Index      ||
              lCellCurr.ColumnIndex == dgvcAmt_Surchrg.Index  ||
              lCellCurr.ColumnIndex == dgvcAmt_ECss.Index
             ) &&
              dgvBpChllnRaw.IsCurrentCellDirty)
         {
            dgvBpChllnRaw.CommitEdit(DataGridViewDataErrorContexts.Commit);
         }
      }

      /// <summary>
      /// Custom hadnler for CELL Validation for various controls on the grid
      /// </summary>
      private void CllVldtg_Dgv(object sender, DataGridViewCellValidatingEventArgs e)
      {
         // The formatted value is cast to string. This works for the text box columns this grid
         // uses.
         string sFmtVal         = (string)e.FormattedValue;
         DataGridView lDgv      = (DataGridView)sender;
         DataGridViewRow lDgvRw = lDgv.Rows[e.RowIndex];
         // Only the payment date column is checked, and only on rows that have a bound item. The
         // blank new row is skipped.
         DataGridViewColumn lCol= lDgv.Columns[e.ColumnIndex];

         // Get the Data Bound record
         if (lDgvRw != null && lDgvRw.DataBoundItem != null)
         {
            // Now do Cell wise editing CHeck

            if (lCol == dgvcCr_Pay_Date_Str)
            {
               // Cancelling keeps focus in the cell until an in-range date is entered.
               e.Cancel = !CheckCrPayDate(e);
            }
         }
      }

      private bool CheckCrPayDate(DataGridViewCellValidatingEventArgs e)
      {
         bool lStatus = true;

         try
         {
            // The allowed range is the selected challan's quarter. Any exception in this block,
            // such as no challan being selected, leaves the result true and the edit is accepted.
            DateTime lFrom = eUtils.SetQrtrFrom(mCurSelctdChlln.Quartr);
            DateTime lTo   = eUtils.SetQrtrTo(mCurSelctdChlln.Quartr);

            DateTime lEnteredDate = UtilsDate.StringToDate((string)e.FormattedValue);

            // Text that does not parse gives DateBad and is not rejected here. A parsed date
            // outside the quarter, such as a July date against an April to June quarter, is
            // rejected.
            if (lEnteredDate != UtilsDate.DateBad &&
                (lEnteredDate < lFrom || lEnteredDate > lTo))
            {
               MessageBox.Show("\nBILL / PAYMENT DATE is not in Range  !!\n\n" +
                               "As per Selected Challan, DATE should be between  [ " +
                               lFrom.ToString("dd/MM/yyyy") + " - " +
                               lTo.ToString("dd/MM/yyyy") + " ]",
                               Messages.Gen_HdgInvalidDate,
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
               lStatus = false;
            }
         }
         catch{}

         return lStatus;
      }

      /// <summary>
      /// DataGridView CVC Handler
      /// </summary>
      private void dgvChllnRaw_CVC(object sender, DataGridViewCellEventArgs e)
      {
         // Header cells report index -1, and the guard ignores them.
         int lRowIndex = e.RowIndex;
         int lColIndex = e.ColumnIndex;

         if (lRowIndex >= 0 && lColIndex >= 0 && lRowIndex < dgvBpChllnRaw.Rows.Count)
         {
            DataGridViewRow lRowCurr = dgvBpChllnRaw.Rows[lRowIndex];
            Tds_DataNtry lRowData = (Tds_DataNtry)lRowCurr.DataBoundItem;

            DataGridViewColumn lColCurr = dgvBpChllnRaw.Columns[e.ColumnIndex];
            // Amount edits refresh the totals boxes, commit the value and repaint the row from the
            // bound item.
            if (lColCurr == dgvcAmt_Tds  || lColCurr == dgvcAmt_Surchrg
                 || lColCurr == dgvcAmt_ECss )
            {
               ShowTxtBoxTotals();
               dgvBpChllnRaw.CommitEdit(DataGridViewDataErrorContexts.Commit);
               dgvBpChllnRaw.InvalidateRow(e.RowIndex);
            }

            else if (lColCurr == dgvcDdee_Cd)
            {
               // The typed code is resolved through GetDdctee, and the id, code and name of
               // whatever deductee comes back are written into the row.
               String lDdcteeCode = lRowData.Ddee_Cd;
               Tds_MstDdctee lDedctee = GetDdctee(lDdcteeCode);
               lRowData.Ddee_Id     = lDedctee.Ddee_Id;
               lRowData.Ddee_Cd     = lDedctee.Ddee_Cd;
               lRowData.De_Name     = lDedctee.De_Name;
            }
         }
      }

      /// <summary>
      /// Code to convert the Deductee Code to Deductee Id
      /// </summary>
      /// <param name="pDdcteeCd"></param>
      /// <returns></returns>
      private Tds_MstDdctee GetDdctee(String pDdcteeCd)
      {
         // If the user picks nothing in the help list, this empty deductee is returned.
         Tds_MstDdctee lRet = new Tds_MstDdctee();

         bool lCreateNew = false;
         // The question appears only for a non-empty code missing from the master list. Its
         // default answer, No, leads to the help list. An empty code goes straight to the help
         // list.
         if (UtilsString.HasContent(pDdcteeCd) && !mLstMstDdcteeCds.Contains(pDdcteeCd))
         {
            // Down them without any fear give right choice

            DialogResult dlgResult =
            MessageBox.Show("DEDUCTEE Code Not Found in Master !!!\n\n" +
                            "Click <YES> for NEW Addition, <NO> for Master HELP",
                            "New DEDUCTEE  ??",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button2);
            // Only an explicit Yes creates a new deductee.
            lCreateNew = dlgResult == DialogResult.Yes;

         }

         if (lCreateNew)
         {
            // Create a new Deductee
            lRet = NewDdctee(pDdcteeCd);
         }
         else
         {
            // Show HELP for Deduccte selection
            mFrmFileNoList.ShowDialog((pDdcteeCd ?? "").ToUpper());
            // Nothing is changed if the user closes the help list without choosing a party.
            if (mFrmFileNoList.SelectedParty != null)
            {
               lRet = mFrmFileNoList.SelectedParty;
            }
         }
         return lRet;
      }

      /// <summary>
      /// Does TOTAL calculations to the textboxes
      /// </summary>
      private void ShowTxtBoxTotals()
      {
         // Sums every row in the grid, including imported and cloned rows, and writes four totals
         // into the deductee boxes.
         double lTdsAmt     = 0.00;
         double lSurchrgAmt = 0.00;
         double lECssAmt    = 0.00;
         double lOthrsAmt   = 0.00;

         foreach (Tds_DataNtry lEach in mblWrkgNtrys)
         {
            lTdsAmt     += lEach.Amt_Tds;
            lSurchrgAmt += lEach.Amt_Surchrg;
            lECssAmt    += lEach.Amt_ECss;
            // Interest and others are shown together, as in RetrieveData.
            lOthrsAmt   += (lEach.Amt_Int+lEach.Amt_Othrs);
         }

         tbDdctee_Tax.Text     = lTdsAmt.ToString();
         tbDdctee_Surchrg.Text = lSurchrgAmt.ToString();
         tbDdctee_ECss.Text    = lECssAmt.ToString();
         tbDdctee_Othrs.Text   = lOthrsAmt.ToString();

      }

      /// <summary>
      /// To be called to register new Dedctee in memory and in teh DataGridView
      /// </summary>
      /// <param name="pDdcteeCd"></param>
      /// <returns></returns>
      private Tds_MstDdctee NewDdctee(String pDdcteeCd)
      {
         // Returned unchanged if the master form is closed without saving.
         Tds_MstDdctee lRet = new Tds_MstDdctee();

         // Opens the deductee master form prefilled with the typed code. It is shown modally, so
         // the code below runs after it closes.
         FrmTds_MstDdctee fDdctee = new FrmTds_MstDdctee(mClientInterface,false, pDdcteeCd, 1);  // Deductaee Master
         fDdctee.ShowDialog();
         if (fDdctee.SavedAndClosed)
         {

            // Reload the Deductee COllections

            Tds_MstDdcteesInfo lDdcteeReqData = new Tds_MstDdcteesInfo();
            lDdcteeReqData.CustId = mClientInterface.ITax.CurrentClient.Cust_Id;
            lDdcteeReqData.Dedctee_Of  = 1;      // Main PARTY
            // After a successful save, the masters are reloaded, so mRtrvd_DeInfo and the code
            // list include the new deductee.
            mRtrvd_DeInfo.Mst_Ddctees = mTdsDataMngr.TdsMstDdcteesRetrieve(lDdcteeReqData);
            StoreDedcteeCds(mRtrvd_DeInfo.Mst_Ddctees);

            // Retrieve the Deductee Data
            foreach (Tds_MstDdctee lDdctee in mRtrvd_DeInfo.Mst_Ddctees)
            {
               // The new master record is found by an exact, case-sensitive match on the code.
               if (lDdctee.Ddee_Cd.Equals(pDdcteeCd))
               {
                  lRet = lDdctee;
                  break;
               }
            }

            // The help form is recreated so that its list includes the new deductee.
            mFrmFileNoList = new FrmTds_DdcteeList(mClientInterface,1, false);

         }
         return lRet;

      }

      #endregion

      #region Some Error Resolvers

      /// <summary>
      /// Restrict insertion of new rows if Challan has not been selected
      /// </summary>
      private void dgvBpChllnRaw_KeyPress(object sender, KeyPressEventArgs e)
      {

         // While the grid is still locked, any key press brings up a reminder to select a challan
         // first.
         if (dgvBpChllnRaw.ReadOnly)
         {
            MessageBox.Show("Please SELECT a CHALLAN & come back to work with the Deductees  . . .",
                            "Challan Not Selected  !!!",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
         }
      }

      /// <summary>
      /// Adds a row with prefilled values
      /// </summary>
      private void dgvBp_KeyDown(object sender, KeyEventArgs e)
      {
         // Ctrl+Alt+R copies the current row. Its deductee, dates and other fields carry over,
         // while Ctr and every amount are reset to zero.
         if (!e.Handled && e.Alt && e.Control && e.KeyCode == Keys.R)
         {
            DataGridViewRow lRow = dgvBpChllnRaw.CurrentRow;
            if (lRow != null)
            {
               Tds_DataNtry lData = (Tds_DataNtry)lRow.DataBoundItem;

               if (lData != null)
               {
                  Tds_DataNtry lNew = (Tds_DataNtry)lData.Clone();
                  lNew.Ctr       = 0;
                  lNew.Cr_Pay_Amt = 0.00;
                  lNew.Amt_Tds    = 0.00;
                  lNew.Amt_Surchrg= 0.00;
                  lNew.Amt_ECss   = 0.00;
                  lNew.Amt_Int    = 0.00;
                  lNew.Amt_Othrs   = 0.00;
                  // Adding through the BindingList shows the copy in the grid straight away.
                  mblWrkgNtrys.Add(lNew);
               }
            }

         }
      }
      #endregion

      #region CSV Import Support Methods

      private void ClickBtnImport(object sender, EventArgs e)
      {
         // Imported rows must have a challan selected first.
         if (mCurSelctdChlln == null)
         {
            MessageBox.Show("No CHALLAN Selected to Link Importing Datas  !!\n\n" +
                            "Please Select and Come back . . .",
                            "CHALLAN Not Selected  !!!",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
         }
         else if (DialogResult.OK == ofdCsvImport.ShowDialog())
         {
            // The first line of the file is read as column headers.
            tattva2.csv.CsvConfig lConfig = new tattva2.csv.CsvConfig();
            lConfig.HeaderRow = true;

            System.IO.FileStream lFileIn = null;
            try
            {
               // Opened for reading with ReadWrite sharing, so the file can be read while another
               // program still has it open.
               lFileIn = new System.IO.FileStream(ofdCsvImport.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
               tattva2.csv.CsvSerializer<Tds_DataNtry> lDeser =
               new tattva2.csv.CsvSerializer<Tds_DataNtry>(lConfig);
               // Every data line becomes a Tds_DataNtry, and the count is reported before any
               // filtering.
               Tds_DataNtry[] lImported = lDeser.DeSerialize(lFileIn, "CSV-Raw");

               int lEntries = lImported.Length;

               MessageBox.Show("FOUND Entries : " + lEntries,
                               "Imported Entries . . .",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Information);

               // and try to filter the data with some validations

               Tds_DataNtry[] lRefined = RefineData(lImported);

               // Valid rows are appended to the rows already in the grid. The form is marked
               // changed and the bindings are reset so they appear.
               if (lRefined.Length > 0)
               {
                  this.ControlsChangedHandler(sender, e);
                  mLstFilteredBps.AddRange(lRefined);
                  
                  // just refresh the grid
                  mblWrkgNtrys.ResetBindings();
               }
               else
               {
                  // When nothing passes, the reported rejected count equals the total found.
                  MessageBox.Show(Messages.Csv_Msg_NoData +
                                  "  [Entries Rejected # " + lEntries + "]",
                                  "Imported Entries . . .",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Information);
               }
            }
            catch (Exception ex)
            {
               mClientInterface.DisplayException(ex);
            }
            finally
            {
               // The stream is closed whatever happened, and errors from Close are ignored.
               if (lFileIn != null)
               {
                  try
                  {
                     lFileIn.Close();
                  }
                  catch { }
               }
            }
         }
      }

      /// <summary>
      /// A very massive data filtering process to extract valid data for
      /// import and upload
      /// </summary>
      /// <param name="pImportedRows"></param>
      /// <returns></returns>
      private Tds_DataNtry[] RefineData(Tds_DataNtry[] pImportedRows)
      {
         // Counts rows rejected because their date falls outside the quarter.
         int lChlnDtCount = 0;      // To Keep count of rejected entries' - Date Rand check.
         // Becomes false on any rejected row, which triggers the error summary.
         bool lGoodToGo = true;

         // WOrker variables
         StringBuilder sbErr = new StringBuilder("Validation Errors :\n\n");

         // First Create an In-Memory Dictionary for Challans

         Dictionary<string, Tds_Challan> lDicChlln =
         new Dictionary<string, Tds_Challan>();
         foreach (Tds_Challan lChlln in mRtrvd_DeInfo.TdsChlns)
         {
            // Challans are keyed by serial, matching the CSV serial column.
            lDicChlln[lChlln.Chln_SrlNo] = lChlln;
         }

         // Then Crreate a In Memory Dictionary for Deductees Masters

         Dictionary<string, Tds_MstDdctee> lDicMstDde =
         new Dictionary<string, Tds_MstDdctee>();
         foreach (Tds_MstDdctee lDde in mRtrvd_DeInfo.Mst_Ddctees)
         {
            // Masters are keyed by PAN. A later master with the same PAN replaces an earlier one.
            lDicMstDde[lDde.De_PAN] = lDde;
         }

         List<Tds_DataNtry> lFiltered = new List<Tds_DataNtry>();

         foreach (Tds_DataNtry lEach in pImportedRows)
         {
            Tds_MstDdctee lDedctee = null;
            // A row is accepted only if its PAN is in the master, its CSV serial matches a challan
            // and its payment date falls in that challan's quarter. The quarter checked is the
            // row's own challan, not necessarily the selected one.
            if (lDicMstDde.TryGetValue(lEach.De_PAN, out lDedctee))
            {
               Tds_Challan lChllnDtls = null;
               if (lDicChlln.TryGetValue(lEach.Chln_SrlNo_Csv, out lChllnDtls))
               {
                  // Everything upto this condition was OK
                  // Now check if the Payment / Deduction date falls in Quarter

                  DateTime lFrom = eUtils.SetQrtrFrom(lChllnDtls.Quartr);
                  DateTime lTo = eUtils.SetQrtrTo(lChllnDtls.Quartr);

                  if (lEach.Cr_Pay_Date >= lFrom && lEach.Cr_Pay_Date <= lTo)
                  {
                     // OK Data all Well  Transfer EXtra details and put into Filtered

                     lEach.Ddee_Id = lDedctee.Ddee_Id;
                     // Accepted rows take the id, code and name from the master found by PAN.
                     lEach.Ddee_Cd = lDedctee.Ddee_Cd;
                     lEach.De_Name = lDedctee.De_Name;

                     lFiltered.Add(lEach);
                  }
                  else
                  {
                     if (lEach.Cr_Pay_Date < lFrom || lEach.Cr_Pay_Date > lTo)
                     {
                        // Date rejections are only counted here and reported together below.
                        lChlnDtCount++;
                     }
                     lGoodToGo = false;
                  }

               }
               else
               {
                  // Each missing challan serial is listed individually.
                  sbErr.Append("Deductee Challan Serial NOT FOUND in CHALLAN Entries  # [" +
                    lEach.Chln_SrlNo_Csv + "]\n");
                  lGoodToGo = false;
               }

            } // DEDUCTEE FOUND

            else
            {
               // Each unknown PAN is listed individually.
               sbErr.Append("DEDUCTEE NOT FOUND in Master with PAN # ["+
                             lEach.De_PAN+"]\n");
               lGoodToGo = false;
            }

         } // End of WHOLE Data Entries processing

         // Do a final check for some obvious messages

         if (lChlnDtCount > 0)
         {
            // The summary line names the selected challan's quarter even though each row was
            // checked against its own challan.
            sbErr.Append("Entries Found & Rejected which doesn't fall in Selected CHALLAN's QUARTER (" +
                         mCurSelctdChlln.Quartr + ")  !!!  [# " + lChlnDtCount +
                         "]\n\nPlease Correct CSV File & comeback ...\n");
         }

         if (!lGoodToGo)
         {
            // Errors are shown, but the valid rows are still returned, so an import can succeed in
            // part.
            MessageBox.Show(sbErr.ToString(),
                            "IMPORT : Data Entry Errors !!",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
         }

         return lFiltered.ToArray();


      }

      #endregion

      #region Form Designer Part

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Main grid, bound to mblWrkgNtrys.
      /// </summary>
      private System.Windows.Forms.DataGridView dgvBpChllnRaw;
      private System.Windows.Forms.TextBox tbDdctee_Surchrg;
      private System.Windows.Forms.Label lblSurchrg;
      private System.Windows.Forms.TextBox tbDdctee_Tax;
      private System.Windows.Forms.Label lblTax;
      private System.Windows.Forms.Label lblECss;
      private System.Windows.Forms.TextBox tbDdctee_ECss;
      private System.Windows.Forms.Button btnSave;
      /// <summary>
      /// The Chlln boxes show the selected challan's amounts. The Ddctee boxes show the grid totals
      /// next to them.
      /// </summary>
      private System.Windows.Forms.TextBox tbChlln_Tax;
      private System.Windows.Forms.TextBox tbChlln_Surchrg;
      private System.Windows.Forms.TextBox tbChlln_ECss;
      private System.Windows.Forms.Label lblChlln;
      private System.Windows.Forms.Label lblDdctee;
      private System.Windows.Forms.Button btnSelctChlln;
      private System.Windows.Forms.GroupBox gbxDetls;
      private System.Windows.Forms.Label lblChllnSrl;
      private System.Windows.Forms.TextBox tbChllnSrl;
      private System.Windows.Forms.Label lblChllnSectn;
      private System.Windows.Forms.TextBox tbChllnSectn;
      private System.Windows.Forms.Label lblOthrsTot;
      private System.Windows.Forms.TextBox tbDdctee_Othrs;
      private System.Windows.Forms.TextBox tbChlln_Othrs;
      /// <summary>
      /// File picker for the import, filtered to .csv files.
      /// </summary>
      private System.Windows.Forms.OpenFileDialog ofdCsvImport;
      private System.Windows.Forms.Button btnImportCsv;
      private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDdee_Cd;
      private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDe_Name;
      private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCr_Pay_Date_Str;
      private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDdctn_Date_Str;
      private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCr_Pay_Amt;
      private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAmt_Tds;
      private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAmt_Surchrg;
      private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAmt_ECss;
      private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTot_FnlTax_Ddctd;
      private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPc_TotTds;
      /// <summary>
      /// Combo column whose items are filled in CustomInitialize from the lower-deduction reason
      /// pairs.
      /// </summary>
      private System.Windows.Forms.DataGridViewComboBoxColumn dgvcLowr_Dedn_Reason;
      /// <summary>
      /// Removed from the grid in CustomInitialize unless the entry mode is 6.
      /// </summary>
      private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTcs_TotPurchase;
      private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCrtfct_No;
      private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCrtfct_FrnshgDt_Str;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         // Releases designer components only when called with disposing true, then passes the call
         // on to the base form.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBpChllnRaw = new System.Windows.Forms.DataGridView();
            this.dgvcDdee_Cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDe_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCr_Pay_Date_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDdctn_Date_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCr_Pay_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAmt_Tds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAmt_Surchrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAmt_ECss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTot_FnlTax_Ddctd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPc_TotTds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLowr_Dedn_Reason = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcTcs_TotPurchase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCrtfct_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCrtfct_FrnshgDt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbDdctee_Surchrg = new System.Windows.Forms.TextBox();
            this.lblSurchrg = new System.Windows.Forms.Label();
            this.tbDdctee_Tax = new System.Windows.Forms.TextBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblECss = new System.Windows.Forms.Label();
            this.tbDdctee_ECss = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.tbChlln_Tax = new System.Windows.Forms.TextBox();
            this.tbChlln_Surchrg = new System.Windows.Forms.TextBox();
            this.tbChlln_ECss = new System.Windows.Forms.TextBox();
            this.lblChlln = new System.Windows.Forms.Label();
            this.lblDdctee = new System.Windows.Forms.Label();
            this.btnSelctChlln = new System.Windows.Forms.Button();
            this.gbxDetls = new System.Windows.Forms.GroupBox();
            this.tbDdctee_Othrs = new System.Windows.Forms.TextBox();
            this.tbChlln_Othrs = new System.Windows.Forms.TextBox();
            this.lblOthrsTot = new System.Windows.Forms.Label();
            this.lblChllnSrl = new System.Windows.Forms.Label();
            this.tbChllnSrl = new System.Windows.Forms.TextBox();
            this.lblChllnSectn = new System.Windows.Forms.Label();
            this.tbChllnSectn = new System.Windows.Forms.TextBox();
            this.ofdCsvImport = new System.Windows.Forms.OpenFileDialog();
            this.btnImportCsv = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBpChllnRaw)).BeginInit();
            this.gbxDetls.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvBpChllnRaw
            // 
            this.dgvBpChllnRaw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvBpChllnRaw.BackgroundColor = System.Drawing.Color.OrangeRed;
            this.dgvBpChllnRaw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBpChllnRaw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcDdee_Cd,
            this.dgvcDe_Name,
            this.dgvcCr_Pay_Date_Str,
            this.dgvcDdctn_Date_Str,
            this.dgvcCr_Pay_Amt,
            this.dgvcAmt_Tds,
            this.dgvcAmt_Surchrg,
            this.dgvcAmt_ECss,
            this.dgvcTot_FnlTax_Ddctd,
            this.dgvcPc_TotTds,
            this.dgvcLowr_Dedn_Reason,
            this.dgvcTcs_TotPurchase,
            this.dgvcCrtfct_No,
            this.dgvcCrtfct_FrnshgDt_Str});
            this.dgvBpChllnRaw.Location = new System.Drawing.Point(9, 6);
            this.dgvBpChllnRaw.Name = "dgvBpChllnRaw";
            this.dgvBpChllnRaw.RowHeadersWidth = 25;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvBpChllnRaw.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBpChllnRaw.Size = new System.Drawing.Size(759, 335);
            this.dgvBpChllnRaw.TabIndex = 13;
            this.dgvBpChllnRaw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvBp_KeyDown);
            this.dgvBpChllnRaw.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVldtg_Dgv);
            this.dgvBpChllnRaw.CurrentCellDirtyStateChanged += new System.EventHandler(this.CCDSC_dgvChllnRaw);
            this.dgvBpChllnRaw.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChllnRaw_CVC);
            this.dgvBpChllnRaw.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvBpChllnRaw.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvBpChllnRaw_RowsRemoved);
            this.dgvBpChllnRaw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvBpChllnRaw_KeyPress);
            // 
            // dgvcDdee_Cd
            // 
            this.dgvcDdee_Cd.DataPropertyName = "Ddee_Cd";
            this.dgvcDdee_Cd.Frozen = true;
            this.dgvcDdee_Cd.HeaderText = "Deductee Code";
            this.dgvcDdee_Cd.MaxInputLength = 7;
            this.dgvcDdee_Cd.Name = "dgvcDdee_Cd";
            this.dgvcDdee_Cd.Width = 70;
            // 
            // dgvcDe_Name
            // 
            this.dgvcDe_Name.DataPropertyName = "De_Name";
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Info;
            this.dgvcDe_Name.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvcDe_Name.Frozen = true;
            this.dgvcDe_Name.HeaderText = "Deductee  Name";
            this.dgvcDe_Name.Name = "dgvcDe_Name";
            this.dgvcDe_Name.ReadOnly = true;
            this.dgvcDe_Name.Width = 210;
            // 
            // dgvcCr_Pay_Date_Str
            // 
            this.dgvcCr_Pay_Date_Str.DataPropertyName = "Cr_Pay_Date_Str";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = "dd/mm/yyyy";
            this.dgvcCr_Pay_Date_Str.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvcCr_Pay_Date_Str.Frozen = true;
            this.dgvcCr_Pay_Date_Str.HeaderText = "Cr/Py\u00A0Date";
            this.dgvcCr_Pay_Date_Str.MaxInputLength = 10;
            this.dgvcCr_Pay_Date_Str.Name = "dgvcCr_Pay_Date_Str";
            this.dgvcCr_Pay_Date_Str.Width = 90;
            // 
            // dgvcDdctn_Date_Str
            // 
            this.dgvcDdctn_Date_Str.DataPropertyName = "Ddctn_Date_Str";
            dataGridViewCellStyle4.Format = "d";
            dataGridViewCellStyle4.NullValue = "dd/mm/yyyy";
            this.dgvcDdctn_Date_Str.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvcDdctn_Date_Str.HeaderText = "Deduction Date";
            this.dgvcDdctn_Date_Str.Name = "dgvcDdctn_Date_Str";
            this.dgvcDdctn_Date_Str.Width = 90;
            // 
            // dgvcCr_Pay_Amt
            // 
            this.dgvcCr_Pay_Amt.DataPropertyName = "Cr_Pay_Amt";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.dgvcCr_Pay_Amt.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvcCr_Pay_Amt.HeaderText = "Cr/Pay\u00A0Amt";
            this.dgvcCr_Pay_Amt.MaxInputLength = 10;
            this.dgvcCr_Pay_Amt.Name = "dgvcCr_Pay_Amt";
            this.dgvcCr_Pay_Amt.Width = 90;
            // 
            // dgvcAmt_Tds
            // 
            this.dgvcAmt_Tds.DataPropertyName = "Amt_Tds";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.Format = "N0";
            this.dgvcAmt_Tds.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvcAmt_Tds.HeaderText = "Tax";
            this.dgvcAmt_Tds.MaxInputLength = 12;
            this.dgvcAmt_Tds.Name = "dgvcAmt_Tds";
            this.dgvcAmt_Tds.Width = 90;
            // 
            // dgvcAmt_Surchrg
            // 
            this.dgvcAmt_Surchrg.DataPropertyName = "Amt_Surchrg";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.Format = "N0";
            this.dgvcAmt_Surchrg.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvcAmt_Surchrg.HeaderText = "Surcharge";
            this.dgvcAmt_Surchrg.MaxInputLength = 12;
            this.dgvcAmt_Surchrg.Name = "dgvcAmt_Surchrg";
            this.dgvcAmt_Surchrg.Width = 80;
            // 
            // dgvcAmt_ECss
            // 
            this.dgvcAmt_ECss.DataPropertyName = "Amt_ECss";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.Format = "N0";
            this.dgvcAmt_ECss.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvcAmt_ECss.HeaderText = "Edu.Cess";
            this.dgvcAmt_ECss.MaxInputLength = 12;
            this.dgvcAmt_ECss.Name = "dgvcAmt_ECss";
            this.dgvcAmt_ECss.Width = 80;
            // 
            // dgvcTot_FnlTax_Ddctd
            // 
            this.dgvcTot_FnlTax_Ddctd.DataPropertyName = "Tot_FnlTax_Ddctd";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Info;
            this.dgvcTot_FnlTax_Ddctd.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvcTot_FnlTax_Ddctd.HeaderText = "Total Tax";
            this.dgvcTot_FnlTax_Ddctd.Name = "dgvcTot_FnlTax_Ddctd";
            this.dgvcTot_FnlTax_Ddctd.ReadOnly = true;
            // 
            // dgvcPc_TotTds
            // 
            this.dgvcPc_TotTds.DataPropertyName = "Pc_TotTds";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N4";
            this.dgvcPc_TotTds.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvcPc_TotTds.HeaderText = "Total Rate\u00A0%";
            this.dgvcPc_TotTds.MaxInputLength = 8;
            this.dgvcPc_TotTds.Name = "dgvcPc_TotTds";
            this.dgvcPc_TotTds.Width = 70;
            // 
            // dgvcLowr_Dedn_Reason
            // 
            this.dgvcLowr_Dedn_Reason.DataPropertyName = "Lowr_Dedn_Reason";
            this.dgvcLowr_Dedn_Reason.DisplayStyleForCurrentCellOnly = true;
            this.dgvcLowr_Dedn_Reason.HeaderText = "Lowr.Reason";
            this.dgvcLowr_Dedn_Reason.Name = "dgvcLowr_Dedn_Reason";
            this.dgvcLowr_Dedn_Reason.Width = 90;
            // 
            // dgvcTcs_TotPurchase
            // 
            this.dgvcTcs_TotPurchase.DataPropertyName = "Tcs_TotPurchase";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.Format = "N0";
            dataGridViewCellStyle11.NullValue = null;
            this.dgvcTcs_TotPurchase.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvcTcs_TotPurchase.HeaderText = "Purchase Value";
            this.dgvcTcs_TotPurchase.MaxInputLength = 12;
            this.dgvcTcs_TotPurchase.Name = "dgvcTcs_TotPurchase";
            this.dgvcTcs_TotPurchase.Width = 90;
            // 
            // dgvcCrtfct_No
            // 
            this.dgvcCrtfct_No.DataPropertyName = "Crtfct_No";
            this.dgvcCrtfct_No.HeaderText = "Certificate #";
            this.dgvcCrtfct_No.MaxInputLength = 10;
            this.dgvcCrtfct_No.Name = "dgvcCrtfct_No";
            this.dgvcCrtfct_No.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcCrtfct_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvcCrtfct_FrnshgDt_Str
            // 
            this.dgvcCrtfct_FrnshgDt_Str.DataPropertyName = "Crtfct_FrnshgDt_Str";
            this.dgvcCrtfct_FrnshgDt_Str.HeaderText = "Certificate\u00A0Dt.";
            this.dgvcCrtfct_FrnshgDt_Str.MaxInputLength = 12;
            this.dgvcCrtfct_FrnshgDt_Str.Name = "dgvcCrtfct_FrnshgDt_Str";
            // 
            // tbDdctee_Surchrg
            // 
            this.tbDdctee_Surchrg.BackColor = System.Drawing.SystemColors.Info;
            this.tbDdctee_Surchrg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDdctee_Surchrg.Location = new System.Drawing.Point(180, 54);
            this.tbDdctee_Surchrg.Name = "tbDdctee_Surchrg";
            this.tbDdctee_Surchrg.ReadOnly = true;
            this.tbDdctee_Surchrg.Size = new System.Drawing.Size(108, 21);
            this.tbDdctee_Surchrg.TabIndex = 24;
            this.tbDdctee_Surchrg.Text = "0";
            this.tbDdctee_Surchrg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSurchrg
            // 
            this.lblSurchrg.BackColor = System.Drawing.Color.Transparent;
            this.lblSurchrg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSurchrg.Location = new System.Drawing.Point(182, 13);
            this.lblSurchrg.Name = "lblSurchrg";
            this.lblSurchrg.Size = new System.Drawing.Size(103, 13);
            this.lblSurchrg.TabIndex = 23;
            this.lblSurchrg.Text = "Total  Surcharge";
            this.lblSurchrg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbDdctee_Tax
            // 
            this.tbDdctee_Tax.BackColor = System.Drawing.SystemColors.Info;
            this.tbDdctee_Tax.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDdctee_Tax.Location = new System.Drawing.Point(66, 54);
            this.tbDdctee_Tax.Name = "tbDdctee_Tax";
            this.tbDdctee_Tax.ReadOnly = true;
            this.tbDdctee_Tax.Size = new System.Drawing.Size(108, 21);
            this.tbDdctee_Tax.TabIndex = 22;
            this.tbDdctee_Tax.Text = "0";
            this.tbDdctee_Tax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTax
            // 
            this.lblTax.BackColor = System.Drawing.Color.Transparent;
            this.lblTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(97, 13);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(61, 13);
            this.lblTax.TabIndex = 21;
            this.lblTax.Text = "Total Tax";
            // 
            // lblECss
            // 
            this.lblECss.BackColor = System.Drawing.Color.Transparent;
            this.lblECss.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblECss.Location = new System.Drawing.Point(309, 13);
            this.lblECss.Name = "lblECss";
            this.lblECss.Size = new System.Drawing.Size(79, 15);
            this.lblECss.TabIndex = 25;
            this.lblECss.Text = "Total  Ecess";
            // 
            // tbDdctee_ECss
            // 
            this.tbDdctee_ECss.BackColor = System.Drawing.SystemColors.Info;
            this.tbDdctee_ECss.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDdctee_ECss.Location = new System.Drawing.Point(294, 54);
            this.tbDdctee_ECss.Name = "tbDdctee_ECss";
            this.tbDdctee_ECss.ReadOnly = true;
            this.tbDdctee_ECss.Size = new System.Drawing.Size(108, 20);
            this.tbDdctee_ECss.TabIndex = 26;
            this.tbDdctee_ECss.Text = "0";
            this.tbDdctee_ECss.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(684, 401);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(88, 26);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // tbChlln_Tax
            // 
            this.tbChlln_Tax.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbChlln_Tax.Location = new System.Drawing.Point(66, 29);
            this.tbChlln_Tax.Name = "tbChlln_Tax";
            this.tbChlln_Tax.ReadOnly = true;
            this.tbChlln_Tax.Size = new System.Drawing.Size(108, 21);
            this.tbChlln_Tax.TabIndex = 28;
            this.tbChlln_Tax.Text = "0";
            this.tbChlln_Tax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbChlln_Surchrg
            // 
            this.tbChlln_Surchrg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbChlln_Surchrg.Location = new System.Drawing.Point(180, 29);
            this.tbChlln_Surchrg.Name = "tbChlln_Surchrg";
            this.tbChlln_Surchrg.ReadOnly = true;
            this.tbChlln_Surchrg.Size = new System.Drawing.Size(108, 21);
            this.tbChlln_Surchrg.TabIndex = 29;
            this.tbChlln_Surchrg.Text = "0";
            this.tbChlln_Surchrg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbChlln_ECss
            // 
            this.tbChlln_ECss.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbChlln_ECss.Location = new System.Drawing.Point(294, 29);
            this.tbChlln_ECss.Name = "tbChlln_ECss";
            this.tbChlln_ECss.ReadOnly = true;
            this.tbChlln_ECss.Size = new System.Drawing.Size(108, 21);
            this.tbChlln_ECss.TabIndex = 30;
            this.tbChlln_ECss.Text = "0";
            this.tbChlln_ECss.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblChlln
            // 
            this.lblChlln.AutoSize = true;
            this.lblChlln.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChlln.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblChlln.Location = new System.Drawing.Point(15, 36);
            this.lblChlln.Name = "lblChlln";
            this.lblChlln.Size = new System.Drawing.Size(49, 13);
            this.lblChlln.TabIndex = 31;
            this.lblChlln.Text = "Challan";
            // 
            // lblDdctee
            // 
            this.lblDdctee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDdctee.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDdctee.Location = new System.Drawing.Point(1, 59);
            this.lblDdctee.Name = "lblDdctee";
            this.lblDdctee.Size = new System.Drawing.Size(62, 13);
            this.lblDdctee.TabIndex = 32;
            this.lblDdctee.Text = "Deductee";
            // 
            // btnSelctChlln
            // 
            this.btnSelctChlln.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelctChlln.BackColor = System.Drawing.SystemColors.Info;
            this.btnSelctChlln.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelctChlln.Location = new System.Drawing.Point(3, 350);
            this.btnSelctChlln.Name = "btnSelctChlln";
            this.btnSelctChlln.Size = new System.Drawing.Size(148, 26);
            this.btnSelctChlln.TabIndex = 33;
            this.btnSelctChlln.Text = "Select  Challan";
            this.btnSelctChlln.UseVisualStyleBackColor = false;
            this.btnSelctChlln.Click += new System.EventHandler(this.ClickBtnSelctChlln);
            // 
            // gbxDetls
            // 
            this.gbxDetls.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.gbxDetls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gbxDetls.Controls.Add(this.tbDdctee_Othrs);
            this.gbxDetls.Controls.Add(this.tbChlln_Othrs);
            this.gbxDetls.Controls.Add(this.lblOthrsTot);
            this.gbxDetls.Controls.Add(this.lblSurchrg);
            this.gbxDetls.Controls.Add(this.lblTax);
            this.gbxDetls.Controls.Add(this.lblDdctee);
            this.gbxDetls.Controls.Add(this.tbDdctee_Tax);
            this.gbxDetls.Controls.Add(this.lblChlln);
            this.gbxDetls.Controls.Add(this.tbDdctee_Surchrg);
            this.gbxDetls.Controls.Add(this.tbChlln_ECss);
            this.gbxDetls.Controls.Add(this.lblECss);
            this.gbxDetls.Controls.Add(this.tbChlln_Surchrg);
            this.gbxDetls.Controls.Add(this.tbDdctee_ECss);
            this.gbxDetls.Controls.Add(this.tbChlln_Tax);
            this.gbxDetls.Location = new System.Drawing.Point(155, 350);
            this.gbxDetls.Name = "gbxDetls";
            this.gbxDetls.Size = new System.Drawing.Size(522, 79);
            this.gbxDetls.TabIndex = 34;
            this.gbxDetls.TabStop = false;
            // 
            // tbDdctee_Othrs
            // 
            this.tbDdctee_Othrs.BackColor = System.Drawing.SystemColors.Info;
            this.tbDdctee_Othrs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDdctee_Othrs.Location = new System.Drawing.Point(409, 54);
            this.tbDdctee_Othrs.Name = "tbDdctee_Othrs";
            this.tbDdctee_Othrs.ReadOnly = true;
            this.tbDdctee_Othrs.Size = new System.Drawing.Size(108, 21);
            this.tbDdctee_Othrs.TabIndex = 35;
            this.tbDdctee_Othrs.Text = "0";
            this.tbDdctee_Othrs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbChlln_Othrs
            // 
            this.tbChlln_Othrs.BackColor = System.Drawing.SystemColors.Control;
            this.tbChlln_Othrs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbChlln_Othrs.Location = new System.Drawing.Point(409, 29);
            this.tbChlln_Othrs.Name = "tbChlln_Othrs";
            this.tbChlln_Othrs.ReadOnly = true;
            this.tbChlln_Othrs.Size = new System.Drawing.Size(108, 21);
            this.tbChlln_Othrs.TabIndex = 34;
            this.tbChlln_Othrs.Text = "0";
            this.tbChlln_Othrs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOthrsTot
            // 
            this.lblOthrsTot.BackColor = System.Drawing.Color.Transparent;
            this.lblOthrsTot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOthrsTot.Location = new System.Drawing.Point(411, 12);
            this.lblOthrsTot.Name = "lblOthrsTot";
            this.lblOthrsTot.Size = new System.Drawing.Size(104, 13);
            this.lblOthrsTot.TabIndex = 33;
            this.lblOthrsTot.Text = "Total Int.+Others";
            // 
            // lblChllnSrl
            // 
            this.lblChllnSrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblChllnSrl.AutoSize = true;
            this.lblChllnSrl.BackColor = System.Drawing.Color.Transparent;
            this.lblChllnSrl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChllnSrl.Location = new System.Drawing.Point(3, 383);
            this.lblChllnSrl.Name = "lblChllnSrl";
            this.lblChllnSrl.Size = new System.Drawing.Size(38, 13);
            this.lblChllnSrl.TabIndex = 35;
            this.lblChllnSrl.Text = "Srl #";
            // 
            // tbChllnSrl
            // 
            this.tbChllnSrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbChllnSrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbChllnSrl.Location = new System.Drawing.Point(59, 380);
            this.tbChllnSrl.Name = "tbChllnSrl";
            this.tbChllnSrl.ReadOnly = true;
            this.tbChllnSrl.Size = new System.Drawing.Size(91, 20);
            this.tbChllnSrl.TabIndex = 36;
            // 
            // lblChllnSectn
            // 
            this.lblChllnSectn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblChllnSectn.AutoSize = true;
            this.lblChllnSectn.BackColor = System.Drawing.Color.Transparent;
            this.lblChllnSectn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChllnSectn.Location = new System.Drawing.Point(3, 408);
            this.lblChllnSectn.Name = "lblChllnSectn";
            this.lblChllnSectn.Size = new System.Drawing.Size(55, 13);
            this.lblChllnSectn.TabIndex = 37;
            this.lblChllnSectn.Text = "Section";
            // 
            // tbChllnSectn
            // 
            this.tbChllnSectn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbChllnSectn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbChllnSectn.Location = new System.Drawing.Point(59, 404);
            this.tbChllnSectn.Name = "tbChllnSectn";
            this.tbChllnSectn.ReadOnly = true;
            this.tbChllnSectn.Size = new System.Drawing.Size(91, 20);
            this.tbChllnSectn.TabIndex = 38;
            // 
            // ofdCsvImport
            // 
            this.ofdCsvImport.Filter = "CSV Files|*.csv";
            this.ofdCsvImport.Title = "Import CSV File";
            // 
            // btnImportCsv
            // 
            this.btnImportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportCsv.Location = new System.Drawing.Point(683, 350);
            this.btnImportCsv.Name = "btnImportCsv";
            this.btnImportCsv.Size = new System.Drawing.Size(88, 40);
            this.btnImportCsv.TabIndex = 39;
            this.btnImportCsv.Text = "Import  \'*.csv\'";
            this.btnImportCsv.Click += new System.EventHandler(this.ClickBtnImport);
            // 
            // FrmTds_BpChllnRaw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.btnImportCsv);
            this.Controls.Add(this.dgvBpChllnRaw);
            this.Controls.Add(this.tbChllnSectn);
            this.Controls.Add(this.lblChllnSectn);
            this.Controls.Add(this.tbChllnSrl);
            this.Controls.Add(this.lblChllnSrl);
            this.Controls.Add(this.gbxDetls);
            this.Controls.Add(this.btnSelctChlln);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmTds_BpChllnRaw";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Deductee  Entries  for  the  selected Challan";
            this.Shown += new System.EventHandler(this.ShownFrm);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBpChllnRaw)).EndInit();
            this.gbxDetls.ResumeLayout(false);
            this.gbxDetls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

      }		    

      #endregion

      #endregion
   }
}
