/*
 * Windows Forms editor for the client's list of persons whose income the form title calls clubbed.
 * Data is loaded from mDataMngr when the form is first shown, not when it is built. The combo
 * picks one MinorChild. Its name fields are edited through mBindingForm and its income rows
 * through a grid over a working list. "Save Person" copies those edits back into the in-memory
 * list, and "Save Module" writes the whole list through MinorSave. Two dirty flags control prompts
 * and saving: ControlsChanged marks edits to the current person not yet copied back, and
 * FormChanged marks a list that differs from what was last stored.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using I_App = BrileNex.Apps0910.Library.UtilsApp;
using I_Cnst_Bttn = BrileNex.Apps0910.Library.ConstBttn;
using I_Data = BrileNex.Apps0910.Data;
using I_Err = BrileNex.Apps0910.Library.UtilsErrors;
using I_Form = BrileNex.Apps0910.Forms;
using I_Gen = BrileNex.Apps0910.Library.UtilsGeneral;
using I_Gui = BrileNex.Apps0910.Library.Utils_Gui;
using I_GuiD = BrileNex.ITax0910.Data;
using I_GuiF = BrileNex.ITax0910.Forms;
using I_Msg = BrileNex.Apps0910.Library.Messages;
using I_Str = BrileNex.Apps0910.Library.UtilsString;
using I_Trnsltr = BrileNex.Apps0910.Library.ToolTipTranslator;
using I_Val = BrileNex.Apps0910.Library.UtilsValidation;

using I_Frm = BrileNex.Apps0910.Forms;
using I_PD = BrileNex.ITax0910.Data;
using I_PF = BrileNex.ITax0910.Forms;

namespace BrileNex.ITax0910.Forms
{

    internal class FrmAnxMinor : Form
    {
        /// <summary>
        /// True once the in-memory person list differs from what was last loaded or saved. It
        /// drives DoSave and the prompt on closing.
        /// </summary>
        bool                                        mFormChanged = false;
        /// <summary>
        /// True while the bound person has edits not yet copied into its MinorChild by
        /// SaveCurrentMinor.
        /// </summary>
        bool                                        mControlsChanged = false;
        I_Form.iClientInterface                     mClientInterface = null;
        iGuiITax                                    mDataMngr = null;
        I_PD.Parameter[]                            mParams = null;
        /// <summary>
        /// Set false by ResetCmbChildSelToCurrentChild so that restoring the combo selection does
        /// not re-enter the CurrentChild setter.
        /// </summary>
        bool                                        mFireSicCmbCoSelEvent = true;
        /// <summary>
        /// Binds the name fields of the current person's NameItem to the form's controls. Its
        /// Changed event marks the person as edited.
        /// </summary>
        tattva2.forms.FormBinding<
            I_PD.Anx_Misc_Prm>                      mBindingForm = null;
        /// <summary>
        /// Set when RetrieveData fails, so the Shown handler closes the form instead of leaving it
        /// half loaded.
        /// </summary>
        bool                                        mCloseThisForm = false;
        /// <summary>
        /// Backing list for the combo. mBindChildren wraps this same list, so index positions match
        /// the combo's SelectedIndex, and changes made here show only after ResetBindings.
        /// </summary>
        List<I_PD.MinorChild>                       mChildren = new List<I_PD.MinorChild>();
        BindingList<I_PD.MinorChild>                mBindChildren = null;
        /// <summary>
        /// Working copy of the current person's Incomes, edited by the grid. The edits reach the
        /// person only when SaveCurrentMinor assigns ToArray() to Incomes.
        /// </summary>
        List<I_PD.Anx_Misc_Prm>                     mCurrentChildDetails = new List<I_PD.Anx_Misc_Prm>();
        /// <summary>
        /// Rebuilt by each BindChild. Adding and removing are turned off, so the grid rows always
        /// match the person's Incomes entries.
        /// </summary>
        BindingList<I_PD.Anx_Misc_Prm>              mCurrentChildBindingDetails = null;
        /// <summary>
        /// Lookup dialog created in RetrieveData. It serves both the id-to-record indexer used in
        /// BindChild and the code search used on leaving tbMinorCustCd.
        /// </summary>
        FrmFileNoList                               mFrmFileNoList = null;
        I_PD.MinorChild                             mCurrentChild = null;

        /// <summary>
        /// InitializeComponent must run before CustomInitialize, because the latter configures
        /// controls the designer code creates. Person data is fetched later, in the Shown handler.
        /// </summary>
        public FrmAnxMinor(I_Form.iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            InitializeComponent();
            CustomInitialize();
            RetrieveParams();
        }
        /// <summary>
        /// Turning off AutoGenerateColumns keeps the grid to the four designer columns, whose
        /// DataPropertyName values map onto Anx_Misc_Prm properties.
        /// </summary>
        void CustomInitialize()
        {
            this.SuspendLayout();
            mBindingForm = new tattva2.forms.FormBinding<I_PD.Anx_Misc_Prm>(this);
            dgvMinor.AutoGenerateColumns = false;

            I_Gui.SetFormProperties(this, I_Form.ConstantsGui.KlrForm, null, null);
            I_Gui.SetButtonProperties(btnSave, I_Msg.Gui_ToolTip_BtnSave, false,
                I_Cnst_Bttn.KlrSave, "btnSave", Cursors.Hand);
            I_Gui.SetButtonProperties(btnNew, I_Msg.Gui_ToolTip_BtnClear, false,
                I_Cnst_Bttn.KlrClear, "btnClear", Cursors.Hand);
            I_Gui.SetButtonProperties(btnDelete, I_Msg.FrmAnxMinor_TTipDelete, false,
                I_Cnst_Bttn.KlrDelete, "btnDelete", Cursors.Hand);
            I_Gui.SetButtonProperties(btnSaveMinor, I_Msg.FrmAnxMinor_TTipSaveMinor, false,
                I_Cnst_Bttn.KlrSaveCtr, "btnSaveCtr", Cursors.Hand);

            ToolTip tt = new ToolTip();
            tt.SetToolTip(cmbChildNames, "Select the MINOR to work with . . .");
            tt.SetToolTip(btnLoadMinorData, "Load Total Amounts for each Annexure from " +
                "the given Minor's FILE #  . . .");

            I_Data.ListControlItem.AssignListToListControl(cmbM_Type,
                I_App.StringPairs(I_PD.iClubDtls.sClubg, I_PD.iClubDtls.iClubg, false));

            this.ResumeLayout(false);
        }
        void RetrieveParams()
        {
            // Stores the parameter set the master parameter cache returns for these arguments.
            mParams = I_PD.MasterParams.Instance["071", 5];
        }

        /// <summary>
        /// Loads the stored persons into mChildren and binds the combo. Binding the combo normally
        /// selects the first item, which raises SelectedIndexChanged and binds that person. With no
        /// stored persons, a blank MinorChild is bound instead, so the form is ready for entry. The
        /// dirty flag is cleared afterwards because binding is not a user edit.
        /// </summary>
        void RetrieveData()
        {
            try
            {
                mFrmFileNoList = new FrmFileNoList(mClientInterface, false);

                I_PD.MinorInfo minorInfo = mDataMngr.MinorRetrieve();

                if(minorInfo.Children.Length > 0)
                {
                    mChildren.AddRange(minorInfo.Children);
                }
                else
                {
                    CurrentChild = new I_PD.MinorChild();
                }

                mBindChildren = new BindingList<I_PD.MinorChild>(mChildren);

                cmbChildNames.DataSource = mBindChildren;
                cmbChildNames.DisplayMember = "Name";

                ControlsChanged = false;
                btnSave.Enabled = false;
            }
            catch (Exception ex)
            {
                // The form is not closed here. ShownFrmAnxMinor checks this flag after
                // RetrieveData returns.
                mCloseThisForm = true;
                mClientInterface.DisplayException(ex);
            }
        }

        /// <summary>
        /// Ignores a cleared selection (-1) and selection changes made by
        /// ResetCmbChildSelToCurrentChild. Only a real user pick switches the bound person.
        /// </summary>
        void SicCmbChildNames(object sender, EventArgs e)
        {
            if (mFireSicCmbCoSelEvent && cmbChildNames.SelectedIndex != -1)
            {
                CurrentChild = (I_PD.MinorChild)cmbChildNames.SelectedValue;
            }
        }

        /// <summary>
        /// Switching persons unbinds the old one and binds the new one. If the old one has unsaved
        /// edits, the user is asked first. Answering Yes discards those edits without saving them;
        /// answering No (the default) keeps the old person and puts the combo back on it. Assigning
        /// the same object does nothing.
        /// </summary>
        public I_PD.MinorChild CurrentChild
        {
            get { return mCurrentChild; }
            set
            {
                if (mCurrentChild != value)
                {
                    bool letTheChange = true;

                    if (ControlsChanged)
                    {
                        var response = MessageBox.Show(I_Msg.Gen_DataNotSaved, I_Msg.Gen_HdgWarning,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                        letTheChange = response == DialogResult.Yes;
                    }

                    if (letTheChange)
                    {
                        UnbindChild();

                        mCurrentChild = value;

                        BindChild();
                    }
                    else
                    {
                        ResetCmbChildSelToCurrentChild();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the name controls and the grid from mCurrentChild and shows the linked file code.
        /// An MCust_Id of -1 means no linked file. If the id no longer resolves through
        /// mFrmFileNoList, it is reset to -1 and the code box is cleared. The edit handlers are
        /// attached only at the end, after ControlsChanged is cleared, so loading values does not
        /// mark the person as edited. With a null person, only the flag reset, the focus and the
        /// handler attachment run.
        /// </summary>
        void BindChild()
        {
            if (mCurrentChild != null)
            {
                mBindingForm.Bind(mCurrentChild.NameItem);

                I_Gen.CopyArrayItemClonesToList(mCurrentChildDetails, mCurrentChild.Incomes);

                mCurrentChildBindingDetails = new BindingList<I_PD.Anx_Misc_Prm>(mCurrentChildDetails);

                mCurrentChildBindingDetails.AllowNew = false;
                mCurrentChildBindingDetails.AllowRemove = false;

                dgvMinor.DataSource = mCurrentChildBindingDetails;

                if (mCurrentChild.NameItem.MCust_Id != -1)
                {
                    I_PD.Mst_Cly_Off custItem = mFrmFileNoList[mCurrentChild.NameItem.MCust_Id];
                    if (custItem != null)
                    {
                        tbMinorCustCd.Text = custItem.Cust_Cd;
                    }
                    else
                    {
                        tbMinorCustCd.Text = String.Empty;
                        mCurrentChild.NameItem.MCust_Id = -1;
                    }
                }
                else
                {
                    tbMinorCustCd.Text = String.Empty;
                }
            }

            ControlsChanged = false;

            tbM_Desc.Focus();

            // Bind events here
            mBindingForm.Changed += new EventHandler(ControlsChangedHandler);
            dgvMinor.CellValueChanged += new DataGridViewCellEventHandler(CvcDgvMinor);
        }

        /// <summary>
        /// Handlers are detached before the grid's DataSource is cleared, so tearing down the old
        /// binding raises no edit flags. Removal works with a new delegate instance because
        /// delegates compare equal by target and method. The working list is emptied so that the
        /// next BindChild refills it from scratch.
        /// </summary>
        void UnbindChild()
        {
            // Unbind events here
            mBindingForm.Changed -= new EventHandler(ControlsChangedHandler);
            dgvMinor.CellValueChanged -= new DataGridViewCellEventHandler(CvcDgvMinor);

            if (mCurrentChild != null)
            {
                dgvMinor.DataSource = null;
            }

            mCurrentChildDetails.Clear();
        }
        
        /// <summary>
        /// Used when the user declines to leave a person with unsaved edits. For a new person not
        /// yet in mChildren, IndexOf returns -1, which clears the combo selection.
        /// </summary>
        void ResetCmbChildSelToCurrentChild()
        {
            mFireSicCmbCoSelEvent = false;

            cmbChildNames.SelectedIndex = mChildren.IndexOf(CurrentChild);

            mFireSicCmbCoSelEvent = true;

            tbM_Desc.Focus();
        }

        /// <summary>
        /// Setting true also sets FormChanged and enables Save. Setting false clears only this
        /// flag, so an earlier staged change still counts for the module save.
        /// </summary>
        bool ControlsChanged
        {
            get { return mControlsChanged; }
            set
            {
                mControlsChanged = value;
                if (value)
                {
                    btnSave.Enabled = true;
                    FormChanged = true;
                }
            }
        }

        /// <summary>
        /// Raised by mBindingForm when a bound name field changes.
        /// </summary>
        void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            FormChanged = true;
            ControlsChanged = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// Setting false does not disable btnSave; only RetrieveData disables it.
        /// </summary>
        bool FormChanged
        {
            get { return mFormChanged; }
            set
            {
                if (value) btnSave.Enabled = true;
                mFormChanged = value;
            }
        }

        void CvcDgvMinor(object sender, DataGridViewCellEventArgs e)
        {
            ControlsChanged = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// Hands grid conversion errors, such as text typed into an amount column, to the shared
        /// handler instead of the default error dialog.
        /// </summary>
        void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            I_Err.DgvDataErrorEvent((DataGridView)sender, e);
        }

        /// <summary>
        /// After a successful stage, ResetBindings makes the combo show a new or renamed person.
        /// Because SaveCurrentMinor has already cleared ControlsChanged, moving to a blank person
        /// raises no unsaved-data prompt.
        /// </summary>
        void ClickBtnSaveMinor(object sender, EventArgs e)
        {
            if (SaveCurrentMinor())
            {
                mBindChildren.ResetBindings();

                CurrentChild = new I_PD.MinorChild();

                cmbChildNames.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Stages the current person into the in-memory list only; nothing is written to storage
        /// here. On validation failure nothing changes and false is returned. A person not yet in
        /// mChildren is appended. FormChanged is set because the list now differs from the stored
        /// copy.
        /// </summary>
        bool SaveCurrentMinor()
        {
            bool saved = false;
            if (IsDataEntryValid())
            {
                mBindingForm.WriteValue(CurrentChild.NameItem);

                CurrentChild.Incomes = mCurrentChildDetails.ToArray();

                ControlsChanged = false;
                FormChanged = true;

                if (mChildren.Contains(CurrentChild) == false)
                {
                    mChildren.Add(CurrentChild);
                }

                saved = true;
            }
            return saved;
        }

        /// <summary>
        /// Only the name box is checked. Each failure adds a line under the "Errors :" heading, and
        /// the box is shown only when at least one check fails.
        /// </summary>
        bool IsDataEntryValid()
        {
            bool valid = true;

            StringBuilder errors = new StringBuilder();
            errors.Append("Errors :");

            if (I_Str.HasContent(tbM_Desc.Text) == false)
            {
                valid = false;
                errors.Append("\nChild Name is Not Valid !!");
            }

            if (valid == false)
            {
                MessageBox.Show(errors.ToString());
            }

            return valid;
        }

        /// <summary>
        /// Unlike the CurrentChild setter, Yes here saves the pending edits before starting a new
        /// person. If that save fails validation, the form stays on the current person. No also
        /// keeps the current person, so its edits are neither lost nor saved.
        /// </summary>
        void ClickBtnNew(object sender, EventArgs e)
        {
            bool proceed = true;
            if (ControlsChanged)
            {
                if (DialogResult.Yes ==
                    MessageBox.Show(
                    I_Msg.FrmAnxSal_UnsavedInfo,
                    I_Msg.Gen_HdgWarning,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2))
                {
                    proceed = SaveCurrentMinor();
                }
                else
                {
                    proceed = false;
                }
            }

            if (proceed)
            {
                CurrentChild = new I_PD.MinorChild();

                cmbChildNames.SelectedIndex = -1;
            }
        }

        void ClickBtnSaveModule(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>
        /// Returns true when there is nothing to save. Pending edits to the bound person are staged
        /// first, and if they fail validation nothing is written and false is returned.
        /// CheckReturnFinalised runs inside the try, so an exception from it, from numbering or
        /// from MinorSave is shown to the user and yields false with both flags left set.
        /// </summary>
        bool DoSave()
        {
            bool saved = true;
            if (FormChanged)
            {
                bool proceed = true;
                if (ControlsChanged)
                {
                    proceed = SaveCurrentMinor();
                }

                if (proceed)
                {
                    try
                    {
                        mDataMngr.CheckReturnFinalised(true);

                        I_PD.MinorInfo minorInfo = new I_PD.MinorInfo();
                        minorInfo.CustId = mDataMngr.CurrentClient.Cust_Id;
                        minorInfo.Children = mChildren.ToArray();

                        // Numbering is applied to the assembled list right before it is passed to
                        // MinorSave.
                        minorInfo.SetNumbering(mClientInterface.ITax.CurrentClient.Cust_Id);

                        mDataMngr.MinorSave(minorInfo);

                        string detail = mClientInterface.ITax.CurrentClient.Cust_Cd;

                        MessageBox.Show("MINOR Module for Client  '" + detail + "'  Saved . . .",
                            I_Msg.Gen_HdgModuleSaved, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);

                        mClientInterface.RepManager.Hp(false, I_Data.eModules.PND);
                        mClientInterface.RepManager.Hp(false, I_Data.eModules.RFND);
                        mClientInterface.RepManager.Bp(false);
                        mClientInterface.RepManager.BpSpf(false);
                        mClientInterface.RepManager.SpecIncm(false, 1);
                        mClientInterface.RepManager.Ifos(false);
                        mClientInterface.RepManager.Duc6a(false);

                        // Both flags are cleared only after the write and the report manager calls
                        // succeed.
                        ControlsChanged = false;
                        FormChanged = false;
                    }
                    catch (Exception ex)
                    {
                        saved = false;
                        mClientInterface.DisplayException(ex);
                    }
                }
                else
                {
                    saved = false;
                }
            }
            return saved;
        }

        /// <summary>
        /// The combo is bound to a wrapper over mChildren, so its SelectedIndex indexes mChildren
        /// directly. Only the in-memory list changes; the deletion is stored on the next module
        /// save. ControlsChanged is cleared before binding a blank person so that the setter does
        /// not prompt about the deleted one.
        /// </summary>
        void ClickBtnDelMinor(object sender, EventArgs e)
        {
            if (cmbChildNames.SelectedIndex != -1)
            {
                String detail = "Delete Selected Company : ??? xtract co name" + "\n\nAre You Sure  ??";

                var response = MessageBox.Show(detail, I_Msg.Gen_HdgWarning,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2);

                if (response == DialogResult.Yes)
                {
                    mChildren.RemoveAt(cmbChildNames.SelectedIndex);
                    mBindChildren.ResetBindings();

                    ControlsChanged = false;
                    FormChanged = true;

                    CurrentChild = new I_PD.MinorChild();
                    cmbChildNames.SelectedIndex = -1;
                }
            }
            else
            {
                MessageBox.Show(I_Msg.Gen_InvalidSelection, I_Msg.Gen_HdgInvalidSelection,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Prompts only when FormChanged is set; any unstaged person edit has also set it through
        /// ControlsChanged. Yes saves and keeps the form open if DoSave returns false or throws. No
        /// closes and discards everything unsaved.
        /// </summary>
        void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (FormChanged)
            {
                DialogResult response = MessageBox.Show(I_Msg.Gui_MsgSaveChanges, I_Msg.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (response.Equals(DialogResult.Yes))
                {
                    try
                    {
                        if (!DoSave())
                        {
                            e.Cancel = true;
                        }
                    }
                    catch (Exception)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Loading happens on Shown rather than in the constructor, so a failure can be reported
        /// and the form closed after it appears. The flag is cleared again because binding during
        /// load may have set it.
        /// </summary>
        void ShownFrmAnxMinor(object sender, EventArgs e)
        {
            RetrieveData();

            if (mCloseThisForm)
            {
                this.Close();
            }

            ControlsChanged = false;
        }

        /// <summary>
        /// Attached to tbP_Sections. An empty box is accepted. A non-empty value that fails the PAN
        /// check cancels validation, which keeps focus in the box.
        /// </summary>
        void tbPan_No_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string panNoString = tbP_Sections.Text;
            if (I_Str.HasContent(panNoString) && (!I_Val.IsPanNoValid(panNoString)))
            {
                MessageBox.Show(I_Msg.Wrong_PanNo, I_Msg.Gui_HdgValidationError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs the file lookup seeded with the typed code and replaces the text with the chosen
        /// client's code, or clears it if none was chosen. It does not change MCust_Id; only the
        /// load button links the file to the person.
        /// </summary>
        void LeaveTbMinorCustCd(object sender, EventArgs e)
        {
            string custCd = tbMinorCustCd.Text;
            if (I_Str.HasContent(custCd))
            {
                mFrmFileNoList.ShowDialog(custCd);
                if (mFrmFileNoList.SelectedClient != null)
                {
                    tbMinorCustCd.Text = mFrmFileNoList.SelectedClient.Cust_Cd;
                }
                else
                {
                    tbMinorCustCd.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Runs only when the code box matches the client last chosen in the lookup, so stale text
        /// cannot load another client's totals. Final values are put into a dictionary by key, and
        /// for a repeated key the last one wins. Each grid row is then matched by P_Fix_Cd. A row
        /// is filled only when its M_Amt1 is still 0, so amounts already entered are kept. Rows
        /// with other codes are left as they are.
        /// </summary>
        void ClickBtnLoadMinorData(object sender, EventArgs e)
        {
            if (I_Str.HasContent(tbMinorCustCd.Text) && mFrmFileNoList.SelectedClient != null &&
                mFrmFileNoList.SelectedClient.Cust_Cd.Equals(tbMinorCustCd.Text))
            {
                if (!I_Str.HasContent(tbM_Desc.Text))
                {
                    tbM_Desc.Text = mFrmFileNoList.SelectedClient.FullName;
                }

                try
                {
                    long custId = mFrmFileNoList.SelectedClient.Cust_Id;
                    I_PD.Anx_Fnl_Vals[] fnlValsArr = mDataMngr.FnlValsRetrieve(custId);
                    Dictionary<string, double> dic = new Dictionary<string, double>();
                    // `continue` inside the switch moves on to the next row of the foreach loop.
                    foreach (var item in fnlValsArr)
                    {
                        dic[item.Kiy] = item.Amt;
                    }
                    double result;
                    foreach (var item in mCurrentChildDetails)
                    {
                        result = 0.0;
                        switch (item.P_Fix_Cd)
                        {
                            case "071_SOP":
                                if(item.M_Amt1 == 0.0 && dic.TryGetValue("FnlOrg_HpS", out result))
                                    item.M_Amt1 = result;
                                continue;
                            case "071_OHP":
                                if (item.M_Amt1 == 0.0 && dic.TryGetValue("FnlOrg_HpO", out result))
                                    item.M_Amt1 = result;
                                continue;
                            case "071_BP":
                                if (item.M_Amt1 == 0.0 && dic.TryGetValue("FnlOrg_BP", out result))
                                    item.M_Amt1 = result;
                                continue;
                            case "071_SP":
                                if (item.M_Amt1 == 0.0 && dic.TryGetValue("FnlOrg_BpSPF", out result))
                                    item.M_Amt1 = result;
                                continue;
                            case "071_SI":
                                if (item.M_Amt1 == 0.0 && dic.TryGetValue("FnlOrg_SI", out result))
                                    item.M_Amt1 = result;
                                continue;
                            case "071_STG10":
                                if (item.M_Amt1 == 0.0 && dic.TryGetValue("ST_10pcTot", out result))
                                    item.M_Amt1 = result;
                                continue;
                            case "071_STG":
                                if (item.M_Amt1 == 0.0 && dic.TryGetValue("ST_NrmlTot", out result))
                                    item.M_Amt1 = result;
                                continue;
                            case "071_IFOS":
                                if (item.M_Amt1 == 0.0 && dic.TryGetValue("FnlOrg_OS", out result))
                                    item.M_Amt1 = result;
                                continue;
                            case "071_VIA":
                                // This row takes the "FnlOrg_D6A" value minus "80C_Total", and the
                                // subtraction uses 0 when "80C_Total" is missing. For example,
                                // 150000 and 100000 give 50000. Without "FnlOrg_D6A", the row is
                                // untouched.
                                double xmptn = 0.0;
                                dic.TryGetValue("80C_Total", out xmptn);
                                if (item.M_Amt1 == 0.0 && dic.TryGetValue("FnlOrg_D6A", out result))
                                    item.M_Amt1 = result - xmptn;
                                continue;
                            default:
                                continue;
                        }
                    }
                    // The rows were changed in place, so the grid is refreshed explicitly. The
                    // file link is recorded and the person is marked as edited, so the loaded
                    // values must be staged before they are kept.
                    mCurrentChildBindingDetails.ResetBindings();

                    CurrentChild.NameItem.MCust_Id = custId;
                    ControlsChanged = true;
                }
                catch (Exception ex)
                {
                    mClientInterface.DisplayException(ex);
                }
            }
        }

        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSaveMinor;
        private System.Windows.Forms.ComboBox cmbChildNames;
        private System.Windows.Forms.Label lblSelectChildNm;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox tbM_Desc;
        private System.Windows.Forms.Label lblChildName;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridView dgvMinor;
        private System.Windows.Forms.Label lblMinor;
        private System.Windows.Forms.TextBox tbMinorCustCd;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.Button btnLoadMinorData;
        private System.Windows.Forms.ComboBox cmbM_Type;
        private System.Windows.Forms.Label lblM_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcP_Items;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcM_Desc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcM_Amt1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcM_Amt2;
        private System.Windows.Forms.Label lblP_Sections;
        private System.Windows.Forms.TextBox tbP_Sections;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The grid's four columns bind to P_Items (read-only),
        /// M_Desc, M_Amt1 and M_Amt2. The two amount columns use the "N0" format, so values show
        /// with group separators and no decimals. Shown, FormClosing, the button clicks, combo
        /// selection, the leave and validating handlers, and grid DataError are all hooked up here.
        /// The form size is fixed by equal minimum and maximum sizes.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblChildName = new System.Windows.Forms.Label();
            this.tbM_Desc = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblSelectChildNm = new System.Windows.Forms.Label();
            this.cmbChildNames = new System.Windows.Forms.ComboBox();
            this.btnSaveMinor = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.dgvMinor = new System.Windows.Forms.DataGridView();
            this.dgvcP_Items = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcM_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcM_Amt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcM_Amt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMinor = new System.Windows.Forms.Label();
            this.tbMinorCustCd = new System.Windows.Forms.TextBox();
            this.lblCustCode = new System.Windows.Forms.Label();
            this.btnLoadMinorData = new System.Windows.Forms.Button();
            this.cmbM_Type = new System.Windows.Forms.ComboBox();
            this.lblM_Type = new System.Windows.Forms.Label();
            this.lblP_Sections = new System.Windows.Forms.Label();
            this.tbP_Sections = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMinor)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(562, 372);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(82, 36);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete Person";
            this.btnDelete.Click += new System.EventHandler(this.ClickBtnDelMinor);
            // 
            // lblChildName
            // 
            this.lblChildName.BackColor = System.Drawing.Color.Transparent;
            this.lblChildName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChildName.Location = new System.Drawing.Point(30, 87);
            this.lblChildName.Name = "lblChildName";
            this.lblChildName.Size = new System.Drawing.Size(109, 15);
            this.lblChildName.TabIndex = 1;
            this.lblChildName.Text = "Person's  Name";
            this.lblChildName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbM_Desc
            // 
            this.tbM_Desc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbM_Desc.Location = new System.Drawing.Point(142, 84);
            this.tbM_Desc.Name = "tbM_Desc";
            this.tbM_Desc.Size = new System.Drawing.Size(296, 21);
            this.tbM_Desc.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(661, 372);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(82, 36);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save Module";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSaveModule);
            // 
            // lblSelectChildNm
            // 
            this.lblSelectChildNm.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectChildNm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectChildNm.Location = new System.Drawing.Point(20, 15);
            this.lblSelectChildNm.Name = "lblSelectChildNm";
            this.lblSelectChildNm.Size = new System.Drawing.Size(121, 17);
            this.lblSelectChildNm.TabIndex = 9;
            this.lblSelectChildNm.Text = "Select the Person";
            this.lblSelectChildNm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbChildNames
            // 
            this.cmbChildNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChildNames.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbChildNames.Location = new System.Drawing.Point(143, 13);
            this.cmbChildNames.Name = "cmbChildNames";
            this.cmbChildNames.Size = new System.Drawing.Size(180, 21);
            this.cmbChildNames.TabIndex = 2;
            this.cmbChildNames.SelectedIndexChanged += new System.EventHandler(this.SicCmbChildNames);
            // 
            // btnSaveMinor
            // 
            this.btnSaveMinor.Location = new System.Drawing.Point(463, 372);
            this.btnSaveMinor.Name = "btnSaveMinor";
            this.btnSaveMinor.Size = new System.Drawing.Size(82, 36);
            this.btnSaveMinor.TabIndex = 7;
            this.btnSaveMinor.Text = "Save  Person";
            this.btnSaveMinor.Click += new System.EventHandler(this.ClickBtnSaveMinor);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(359, 372);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(82, 36);
            this.btnNew.TabIndex = 8;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.ClickBtnNew);
            // 
            // dgvMinor
            // 
            this.dgvMinor.AllowUserToAddRows = false;
            this.dgvMinor.AllowUserToDeleteRows = false;
            this.dgvMinor.AllowUserToResizeColumns = false;
            this.dgvMinor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMinor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcP_Items,
            this.dgvcM_Desc,
            this.dgvcM_Amt1,
            this.dgvcM_Amt2});
            this.dgvMinor.Location = new System.Drawing.Point(40, 136);
            this.dgvMinor.Name = "dgvMinor";
            this.dgvMinor.RowHeadersVisible = false;
            this.dgvMinor.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvMinor.RowTemplate.Height = 18;
            this.dgvMinor.Size = new System.Drawing.Size(703, 221);
            this.dgvMinor.TabIndex = 10;
            this.dgvMinor.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // dgvcP_Items
            // 
            this.dgvcP_Items.DataPropertyName = "P_Items";
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvcP_Items.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvcP_Items.FillWeight = 250F;
            this.dgvcP_Items.HeaderText = "Module Heads";
            this.dgvcP_Items.Name = "dgvcP_Items";
            this.dgvcP_Items.ReadOnly = true;
            this.dgvcP_Items.Width = 230;
            // 
            // dgvcM_Desc
            // 
            this.dgvcM_Desc.DataPropertyName = "M_Desc";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvcM_Desc.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvcM_Desc.FillWeight = 250F;
            this.dgvcM_Desc.HeaderText = "P a r t i c u l a r s";
            this.dgvcM_Desc.MaxInputLength = 50;
            this.dgvcM_Desc.Name = "dgvcM_Desc";
            this.dgvcM_Desc.Width = 260;
            // 
            // dgvcM_Amt1
            // 
            this.dgvcM_Amt1.DataPropertyName = "M_Amt1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.dgvcM_Amt1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvcM_Amt1.HeaderText = "A m o u n t";
            this.dgvcM_Amt1.MaxInputLength = 10;
            this.dgvcM_Amt1.Name = "dgvcM_Amt1";
            // 
            // dgvcM_Amt2
            // 
            this.dgvcM_Amt2.DataPropertyName = "M_Amt2";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.dgvcM_Amt2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvcM_Amt2.HeaderText = "10(32)\u00A0Xmptn.";
            this.dgvcM_Amt2.MaxInputLength = 10;
            this.dgvcM_Amt2.Name = "dgvcM_Amt2";
            this.dgvcM_Amt2.Width = 110;
            // 
            // lblMinor
            // 
            this.lblMinor.BackColor = System.Drawing.Color.Tan;
            this.lblMinor.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblMinor.Location = new System.Drawing.Point(40, 116);
            this.lblMinor.Name = "lblMinor";
            this.lblMinor.Size = new System.Drawing.Size(703, 19);
            this.lblMinor.TabIndex = 11;
            this.lblMinor.Text = "Details  for  the  Selected  Person";
            this.lblMinor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbMinorCustCd
            // 
            this.tbMinorCustCd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbMinorCustCd.Location = new System.Drawing.Point(639, 16);
            this.tbMinorCustCd.Name = "tbMinorCustCd";
            this.tbMinorCustCd.Size = new System.Drawing.Size(100, 21);
            this.tbMinorCustCd.TabIndex = 12;
            this.tbMinorCustCd.Leave += new System.EventHandler(this.LeaveTbMinorCustCd);
            // 
            // lblCustCode
            // 
            this.lblCustCode.AutoSize = true;
            this.lblCustCode.Location = new System.Drawing.Point(465, 20);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(170, 13);
            this.lblCustCode.TabIndex = 13;
            this.lblCustCode.Text = "File # of Clubbing Person";
            this.lblCustCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLoadMinorData
            // 
            this.btnLoadMinorData.BackColor = System.Drawing.Color.Gold;
            this.btnLoadMinorData.Location = new System.Drawing.Point(591, 84);
            this.btnLoadMinorData.Name = "btnLoadMinorData";
            this.btnLoadMinorData.Size = new System.Drawing.Size(152, 23);
            this.btnLoadMinorData.TabIndex = 14;
            this.btnLoadMinorData.Text = "Load Data For File #";
            this.btnLoadMinorData.UseVisualStyleBackColor = false;
            this.btnLoadMinorData.Click += new System.EventHandler(this.ClickBtnLoadMinorData);
            // 
            // cmbM_Type
            // 
            this.cmbM_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbM_Type.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbM_Type.FormattingEnabled = true;
            this.cmbM_Type.Location = new System.Drawing.Point(143, 49);
            this.cmbM_Type.Name = "cmbM_Type";
            this.cmbM_Type.Size = new System.Drawing.Size(180, 21);
            this.cmbM_Type.TabIndex = 16;
            // 
            // lblM_Type
            // 
            this.lblM_Type.BackColor = System.Drawing.Color.Transparent;
            this.lblM_Type.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblM_Type.Location = new System.Drawing.Point(77, 52);
            this.lblM_Type.Name = "lblM_Type";
            this.lblM_Type.Size = new System.Drawing.Size(62, 15);
            this.lblM_Type.TabIndex = 17;
            this.lblM_Type.Text = "Relation";
            this.lblM_Type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblP_Sections
            // 
            this.lblP_Sections.AutoSize = true;
            this.lblP_Sections.BackColor = System.Drawing.Color.Transparent;
            this.lblP_Sections.Location = new System.Drawing.Point(589, 52);
            this.lblP_Sections.Name = "lblP_Sections";
            this.lblP_Sections.Size = new System.Drawing.Size(46, 13);
            this.lblP_Sections.TabIndex = 18;
            this.lblP_Sections.Text = "PAN #";
            // 
            // tbP_Sections
            // 
            this.tbP_Sections.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbP_Sections.Location = new System.Drawing.Point(639, 49);
            this.tbP_Sections.Name = "tbP_Sections";
            this.tbP_Sections.Size = new System.Drawing.Size(100, 21);
            this.tbP_Sections.TabIndex = 19;
            this.tbP_Sections.Validating += new System.ComponentModel.CancelEventHandler(this.tbPan_No_Validating);
            // 
            // FrmAnxMinor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 436);
            this.Controls.Add(this.tbP_Sections);
            this.Controls.Add(this.lblP_Sections);
            this.Controls.Add(this.lblM_Type);
            this.Controls.Add(this.cmbM_Type);
            this.Controls.Add(this.btnLoadMinorData);
            this.Controls.Add(this.lblCustCode);
            this.Controls.Add(this.tbMinorCustCd);
            this.Controls.Add(this.lblMinor);
            this.Controls.Add(this.dgvMinor);
            this.Controls.Add(this.lblSelectChildNm);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSaveMinor);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbChildNames);
            this.Controls.Add(this.lblChildName);
            this.Controls.Add(this.tbM_Desc);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmAnxMinor";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " INCOME  TO  BE  CLUBBED";
            this.Shown += new System.EventHandler(this.ShownFrmAnxMinor);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMinor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
