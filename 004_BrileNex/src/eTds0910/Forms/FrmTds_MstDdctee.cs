/*
 * Edits the current client's deductees or employees one record at a time, bound to a generated
 * field panel. The constructor fixes the mode and the category. Shown builds the binding, loads
 * the client's records and binds a new record. After that, list selection, New, Save and Delete
 * each swap the bound record through ShowDdctee, which also clears the change flag. The loaded
 * array also serves the code uniqueness check, so it is reloaded after every save and delete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using log4net;
using tattva2.forms;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Deductee master of the current client (Ddee_Of 1, 26Q/27EQ/27Q payees; the employee master
    /// derives from it with 2, 24Q). From the menu it lists the deductees to add, edit and
    /// delete; from an entry screen (pFromMenu false) it adds the one new deductee of the code
    /// typed there and closes, SavedAndClosed telling whether it was saved.
    /// </summary>
    internal class FrmTds_MstDdctee : Form
    {
        private static readonly ILog sLogger = LogManager.GetLogger(typeof(FrmTds_MstDdctee).FullName);

        private iClientInterface mClientInterface = null;
        private iGuiTds mTdsDataMngr = null;
        private bool mFromMenu = true;
        private string mNewDdcteeCd = string.Empty;
        /// <summary>
        /// Category passed to every load and every new record; the employee value switches the type
        /// list and the title.
        /// </summary>
        private int mDdcteeOf = TdsDdctee_Of.Tds;
        private bool mSavedAndClosed = false;
        /// <summary>
        /// Set by the binding's Changed event and cleared whenever a record is bound or saved.
        /// While it is set, New, list selection and closing ask before discarding.
        /// </summary>
        private bool mControlsChanged = false;

        /// <summary>
        /// Last loaded records of the client; never null, because a null load is replaced by an
        /// empty array.
        /// </summary>
        private Tds_MstDdctee[] mDdctees = new Tds_MstDdctee[0];
        /// <summary>
        /// Record bound to the panel; a Ddee_Id of -1 means it has not been stored yet.
        /// </summary>
        private Tds_MstDdctee mCurrent = null;
        private FormBinding<Tds_MstDdctee> mBinding = null;
        private ListView lvDdctees;

        /// <param name="pFromMenu">true from the menu (list of deductees), false to add pDdcteeCd only</param>
        /// <param name="pDdcteeOf">TdsDdctee_Of: 1 deductees, 2 employees</param>
        public FrmTds_MstDdctee(iClientInterface pClientInterface, bool pFromMenu, string pDdcteeCd, int pDdcteeOf)
        {
            mClientInterface = pClientInterface;
            mTdsDataMngr = mClientInterface.Tds;
            mFromMenu = pFromMenu;
            // Null becomes empty so that NewDdctee can trim and upper-case it.
            mNewDdcteeCd = pDdcteeCd ?? string.Empty;
            mDdcteeOf = pDdcteeOf;
            InitializeComponent();
        }

        /// <summary>true once the deductee asked for by an entry screen has been saved.</summary>
        public bool SavedAndClosed { get { return mSavedAndClosed; } }

        /// <summary>
        /// The id fields are left out of the panel because the code sets them. The type list holds
        /// employee categories for the employee master and deductee types otherwise.
        /// Ignr_ThrshLimit is offered as No 0 and Yes 1. Only the menu mode gets the list and the
        /// New and Delete buttons. The closing check is skipped once an entry-screen save has
        /// closed the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            bool lEmp = mDdcteeOf == TdsDdctee_Of.Sal;
            Dictionary<string, IList> lLists = new Dictionary<string, IList>();
            lLists["De_State"] = States.Names();
            lLists["De_Type"] = lEmp ? UtilsApp.StringPairs(EmplyeeCateg.sDesc, EmplyeeCateg.iValue, false)
                                     : UtilsApp.StringPairs(DdcteeType.sDesc, DdcteeType.iValue, false);
            lLists["De_Status"] = UtilsApp.StringPairs(DdcteeStatus.sDesc, DdcteeStatus.iValue, false);
            lLists["Lowr_Dedn_Reason"] = UtilsApp.StringPairs(TdsLowrReason.sDesc, TdsLowrReason.iValue, false);
            lLists["Ignr_ThrshLimit"] = UtilsApp.StringPairs(new string[] { "No", "Yes" }, new int[] { 0, 1 }, false);
            TdsFrmUtils.FieldsPanel(this, typeof(Tds_MstDdctee), lLists, "Ddee_Id", "Cust_Id", "Ddee_Of");
            if (mFromMenu)
            {
                lvDdctees = new ListView();
                lvDdctees.Name = "lvDdctees";
                lvDdctees.View = View.Details;
                lvDdctees.FullRowSelect = true;
                lvDdctees.HideSelection = false;
                lvDdctees.MultiSelect = false;
                lvDdctees.Dock = DockStyle.Left;
                lvDdctees.Width = 330;
                lvDdctees.Columns.Add("Code", 70);
                lvDdctees.Columns.Add("N a m e", 160);
                lvDdctees.Columns.Add("PAN", 90);
                lvDdctees.SelectedIndexChanged += new EventHandler(SicDdctees);
                this.Controls.Add(lvDdctees);
                TdsFrmUtils.Buttons(this,
                    TdsFrmUtils.Btn("btnClose", "&Close", delegate { Close(); }),
                    TdsFrmUtils.Btn("btnDelete", "&Delete", ClickBtnDelete),
                    TdsFrmUtils.Btn("btnSave", "&Save", ClickBtnSave),
                    TdsFrmUtils.Btn("btnNew", "&New", delegate { if (TdsFrmUtils.ConfirmDiscard(mControlsChanged)) ShowDdctee(NewDdctee(string.Empty)); }));
            }
            else
            {
                TdsFrmUtils.Buttons(this,
                    TdsFrmUtils.Btn("btnClose", "&Close", delegate { Close(); }),
                    TdsFrmUtils.Btn("btnSave", "&Save", ClickBtnSave));
            }
            TdsFrmUtils.SetForm(this, lEmp ? " E m p l o y e e   M a s t e r" : " D e d u c t e e   M a s t e r", mFromMenu ? 1200 : 870, 560);
            this.Shown += new EventHandler(ShownFrm);
            this.FormClosing += delegate(object s, FormClosingEventArgs e) { e.Cancel = !mSavedAndClosed && !TdsFrmUtils.ConfirmDiscard(mControlsChanged); };
            this.ResumeLayout(false);
        }

        private void ShownFrm(object sender, EventArgs e)
        {
            try
            {
                mBinding = new FormBinding<Tds_MstDdctee>(this);
                mBinding.SetDataAttributes();
                // Changed is hooked before anything is bound, and ShowDdctee clears the flag after
                // binding, so loading a record never counts as an edit.
                mBinding.Changed += delegate { mControlsChanged = true; };
                RetrieveData();
                // In entry mode the code typed on the calling screen is prefilled; for example, '
                // ab12 ' becomes AB12.
                ShowDdctee(NewDdctee(mNewDdcteeCd));
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                Close();
            }
        }

        private void RetrieveData()
        {
            Tds_MstDdcteesInfo lInfo = new Tds_MstDdcteesInfo();
            lInfo.CustId = TdsFrmUtils.CustId(mClientInterface);
            lInfo.Dedctee_Of = mDdcteeOf;
            mDdctees = mTdsDataMngr.TdsMstDdcteesRetrieve(lInfo) ?? new Tds_MstDdctee[0];
            // The list exists only in menu mode; entry mode keeps just the array, for the
            // uniqueness check.
            if (lvDdctees != null)
            {
                lvDdctees.Items.Clear();
                foreach (Tds_MstDdctee lDdctee in mDdctees) lvDdctees.Items.Add(lDdctee.Lvi());
            }
        }

        private Tds_MstDdctee NewDdctee(string pDdcteeCd)
        {
            Tds_MstDdctee lNew = new Tds_MstDdctee();
            lNew.Cust_Id = TdsFrmUtils.CustId(mClientInterface);
            lNew.Ddee_Of = mDdcteeOf;
            lNew.Ddee_Cd = pDdcteeCd.Trim().ToUpper();
            return lNew;
        }

        private void ShowDdctee(Tds_MstDdctee pDdctee)
        {
            mCurrent = pDdctee;
            mBinding.Bind(mCurrent);
            mControlsChanged = false;
        }

        private void SicDdctees(object sender, EventArgs e)
        {
            // Tags are compared by reference, so selecting the bound record again rebinds nothing.
            // If the user keeps the edits, the selection moves but the panel still holds the
            // edited record.
            if (lvDdctees.SelectedItems.Count == 1 && lvDdctees.SelectedItems[0].Tag != mCurrent)
            {
                if (TdsFrmUtils.ConfirmDiscard(mControlsChanged)) ShowDdctee((Tds_MstDdctee)lvDdctees.SelectedItems[0].Tag);
            }
        }

        /// <summary>Code and name are needed; the code is unique among the client's deductees.</summary>
        private string Validate(Tds_MstDdctee pDdctee)
        {
            // Checks run in the order code, name, PAN, uniqueness, and the first failure is the
            // message; the PAN may be empty but is checked when given.
            if (!UtilsString.HasContent(pDdctee.Ddee_Cd)) return "Enter the Code of the deductee";
            if (!UtilsString.HasContent(pDdctee.De_Name)) return "Enter the Name of the deductee";
            if (UtilsString.HasContent(pDdctee.De_PAN) && !UtilsValidation.IsPanNoValid(pDdctee.De_PAN)) return "PAN is not valid";
            foreach (Tds_MstDdctee lDdctee in mDdctees)
            {
                // A record with the same Ddee_Id is skipped, so a record never clashes with its
                // own stored copy. Codes compare case-insensitively, so a new abc clashes with a
                // stored ABC.
                if (lDdctee.Ddee_Id != pDdctee.Ddee_Id && lDdctee.Ddee_Cd.Equals(pDdctee.Ddee_Cd, StringComparison.OrdinalIgnoreCase))
                    return "Code " + pDdctee.Ddee_Cd + " is already given to " + lDdctee.De_Name;
            }
            return null;
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            mBinding.WriteValue(mCurrent);
            // Code and PAN are trimmed and upper-cased before the checks, so the checks see the
            // values that will be stored.
            mCurrent.Ddee_Cd = mCurrent.Ddee_Cd.Trim().ToUpper();
            mCurrent.De_PAN = mCurrent.De_PAN.Trim().ToUpper();
            string lErr = Validate(mCurrent);
            if (lErr != null)
            {
                MessageBox.Show(lErr + "  . . .", " Deductee", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                // An unsaved record is inserted and replaced by the returned copy, which carries
                // the assigned id; a stored record is updated under its client and id.
                if (mCurrent.Ddee_Id == -1)
                {
                    mCurrent = mTdsDataMngr.TdsMstDdcteeSave(mCurrent);
                }
                else
                {
                    Tds_MstDdcteeInfo lInfo = new Tds_MstDdcteeInfo();
                    lInfo.CustId = mCurrent.Cust_Id;
                    lInfo.Dedctee_Id = mCurrent.Ddee_Id;
                    lInfo.MstDedctee = mCurrent;
                    mTdsDataMngr.TdsMstDdcteeUpdate(lInfo);
                }
                sLogger.Debug("deductee saved: " + mCurrent.Ddee_Cd);
                mControlsChanged = false;
                if (!mFromMenu)
                {
                    // The flag is set before Close, so the closing handler lets the form go
                    // without asking.
                    mSavedAndClosed = true;
                    Close();
                    return;
                }
                // The id is kept because the reload replaces every record. The fresh copy with
                // that id is bound again, or a blank record if none is found.
                long lId = mCurrent.Ddee_Id;
                RetrieveData();
                ShowDdctee(Tds_MstDdctee.GetDedctee(mDdctees, lId) ?? NewDdctee(string.Empty));
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }

        private void ClickBtnDelete(object sender, EventArgs e)
        {
            // An unsaved record has nothing to delete; the confirmation defaults to No.
            if (mCurrent == null || mCurrent.Ddee_Id == -1) return;
            if (MessageBox.Show("Delete " + mCurrent.Ddee_Cd + " - " + mCurrent.De_Name + " ?", " Delete",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            try
            {
                Tds_MstDdcteeInfo lInfo = new Tds_MstDdcteeInfo();
                lInfo.CustId = mCurrent.Cust_Id;
                lInfo.Dedctee_Id = mCurrent.Ddee_Id;
                lInfo.MstDedctee = mCurrent;
                mTdsDataMngr.TdsMstDdcteeDelete(lInfo);
                RetrieveData();
                // The reloaded list no longer holds the deleted record, so a blank one is shown.
                ShowDdctee(NewDdctee(string.Empty));
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }
    }
}
