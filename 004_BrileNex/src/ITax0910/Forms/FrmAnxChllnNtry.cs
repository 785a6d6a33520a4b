/*
 * Shows a dialog where the user enters and prints tax challans for the current client, using a
 * grid bound to a list of Anx_Tax_Pd_Ast items. The constructor stores the client interface and
 * mode, then builds the designer controls and sets up the columns. The Shown event loads the
 * challans through mDataMngr.ChllnRetrieve and binds them to the grid. Cell and row handlers check
 * the challan type, the date and the TDS code, and they lock or unlock the TDS code column. Saving
 * drops empty rows and calls ChllnSave. The ControlsChanged flag enables Save and triggers the
 * save prompt when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using tattva2.forms;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;

using ConstBttn = BrileNex.Apps0910.Library.ConstBttn;

using ConstType = BrileNex.Apps0910.Library.ConstType;

namespace BrileNex.ITax0910.Forms
{
    internal class FrmAnxChllnNtry : Form
    {
        #region CODE - WINDOWS. FORM DESIGNER

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Button btnPrint;
        private TabPage tpChlnDtls;
        private Button btnSave;
        private TabControl tabControl;
        private Label lblChallan;
        private DataGridView dgvChallan;
        private DataGridViewComboBoxColumn dgvcP_Fix_Cd;
        private DataGridViewTextBoxColumn dgvcDrawn_On;
        private DataGridViewTextBoxColumn dgvcBnk_BSR_Cd;
        private DataGridViewTextBoxColumn dgvcChln_SrlNo;
        private DataGridViewTextBoxColumn dgvcPymnt_Rcvd_Bnk;
        private DataGridViewTextBoxColumn dgvcPymnt_Rcvd_BnkBr;
        private DataGridViewTextBoxColumn dgvcChln_Dt_Str;
        private DataGridViewComboBoxColumn dgvcCo_NonCo;
        private DataGridViewTextBoxColumn dgvcRs_Tax;
        private DataGridViewTextBoxColumn dgvcRs_SurC;
        private DataGridViewTextBoxColumn dgvcRs_EduCss;
        private DataGridViewTextBoxColumn dgvcRs_Int;
        private DataGridViewTextBoxColumn dgvcRs_Pnlty;
        private DataGridViewTextBoxColumn dgvcRs_Othrs;
        private DataGridViewTextBoxColumn dgvcChq_No;
        private DataGridViewTextBoxColumn dgvcChq_Dt_Str;
        private DataGridViewComboBoxColumn dgvcTds_Code;

        // -------------------------------------------------

        private bool mCloseThisForm = false;

        // ------
                
        private bool mControlsChanged = false;
        /// <summary>
        /// The constructor overwrites this default. CustomInitialize compares it with
        /// ForTdsAdvanceTax to choose the type list, and it is passed to every ChllnInfo built for
        /// retrieve and save.
        /// </summary>
        private int mChllnMode = (int)ConstType.Mode.ForTdsAdvanceTax;

        // -------------------------------------------------

        /// <summary>Holds ClientInterface</summary>        
        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;

        private FormBinding<Anx_Tax_Pd_Ast> mFormAstPd = null;

        /// <summary>
        /// The grid's BindingList wraps this same list without copying it, so rows added or deleted
        /// in the grid change this list directly. FilterBadDataBeforeSave also removes entries from
        /// it in place.
        /// </summary>
        private List<Anx_Tax_Pd_Ast> mChllnItems = new List<Anx_Tax_Pd_Ast>();
        private BindingList<Anx_Tax_Pd_Ast> mblChllnItems = null;

        /// <summary>
        /// Holds the autocomplete source for the bank name and receiving-bank columns. It is filled
        /// from the retrieved master notes and grows as CvcDgv adds typed values.
        /// </summary>
        private List<string> mParticList = new List<string>();

        #endregion

        /// <summary>
        /// The order matters here: mChllnMode must be set before CustomInitialize reads it, and
        /// InitializeComponent must create the columns before CustomInitialize configures them.
        /// </summary>
        public FrmAnxChllnNtry(iClientInterface pClientInterface, int pChllnMode)
        {            
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            mChllnMode = pChllnMode;

            InitializeComponent();

            CustomInitialize();
        }

        #region INITIALIZATION

        /// <summary>
        /// Custom initialization
        /// </summary>
        private void CustomInitialize()
        {
            // This is paired with ResumeLayout(false) at the end, so the column and combo changes
            // below cause a single layout pass.
            SuspendLayout();

            mFormAstPd = new FormBinding<Anx_Tax_Pd_Ast>(this);
            
            // With auto-generation off, only the designer columns appear, each bound to an item
            // property through its DataPropertyName.
            dgvChallan.AutoGenerateColumns = false;
            dgvcTds_Code.DropDownWidth = 300;
            dgvcP_Fix_Cd.DropDownWidth = 200;

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm);

            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false,
                ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnPrint, Messages.Gui_ToolTip_BtnReport, false,
                ConstBttn.KlrReport, "btnReport", Cursors.Hand);

            Utils_Gui.SetTabPgKlr(new TabPage[] { tpChlnDtls }, ConstantsGui.KlrScrn_DE, "");

            dgvcCo_NonCo.AssignListToDgvcCombo(UtilsApp.StringPairs(ChllnType.sDesc, ChllnType.iValue, false));

            // In the advance-tax mode the TDS code column stays. Any other mode renames the form
            // to FBT, uses the FBT type list and removes the TDS code column from the grid. The
            // dgvcTds_Code field still refers to that column, so the handlers that compare against
            // it or set ReadOnly keep running.
            if (mChllnMode == (int)ConstType.Mode.ForTdsAdvanceTax)
            {
                dgvcP_Fix_Cd.AssignListToDgvcCombo(UtilsApp.StringPairs(ChllnTypes.sItShowVals, ChllnTypes.sItSaveVals, false));
            }
            else
            {
                Text = " FBT  Challan  Entry  &  Printing";
                dgvcP_Fix_Cd.AssignListToDgvcCombo(UtilsApp.StringPairs(ChllnTypes.sFbtShowVals, ChllnTypes.sFbtSaveVals, false));
                dgvChallan.Columns.Remove(dgvcTds_Code);
            }

            #region TDS Code Nos

            // TDS Codes

            List<string> lstTdsCdsItems = new List<string>();
            List<string> lstTdsCdsSelect = new List<string>();

            // ~~ TDS CODE

            Parameter[] arrParams = MasterParams.Instance[ConstType.ParamM.TdsCd, ConstType.ParamM.TdsCd.Length + 3];

            // Each parameter supplies a pair of matching entries: P_Items goes into the first list
            // and P_Status into the second. This follows the same show-then-save argument order as
            // the type lists passed to StringPairs above.
            foreach (Parameter p in arrParams)
            {
                lstTdsCdsItems.Add(p.P_Items);
                lstTdsCdsSelect.Add(p.P_Status);
            }

            // This runs in both modes, including when the column was already removed from the
            // grid.
            dgvcTds_Code.AssignListToDgvcCombo(UtilsApp.StringPairs(lstTdsCdsItems.ToArray(), lstTdsCdsSelect.ToArray(), true));

            #endregion

            ResumeLayout(false);
        }

        /// <summary>
        /// Retrieve data at initialization
        /// </summary>
        private void RetrieveData()
        {
            // Called once, from ShownFrmAnxChlln. On any failure the exception is shown and
            // mCloseThisForm is set, so the Shown handler closes the form instead of leaving an
            // empty grid.
            try
            {
                ChllnInfo pChllnInfo = new ChllnInfo(mChllnMode);
                // The returned ChllnInfo replaces the request object, and its TxChln and
                // MasterParticNotes feed the lists below.
                pChllnInfo = mDataMngr.ChllnRetrieve(pChllnInfo);

                mParticList.AddRange(Mst_Partic.GetStringArray(pChllnInfo.MasterParticNotes));

                // The items must be in mChllnItems before BindChlln wraps the list, because the
                // BindingList is built over this list.
                mChllnItems.AddRange(pChllnInfo.TxChln);

                BindChlln();
                ControlsChanged = false;
                btnSave.Enabled = false;

            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                mCloseThisForm = true;
            }
        }

        /// <summary>
        /// Bind the Challan Details
        /// </summary>
        private void BindChlln()
        {
            // A new BindingList is built over mChllnItems each time, so grid edits reach the list
            // that DoSave filters and saves.
            mblChllnItems = new BindingList<Anx_Tax_Pd_Ast>(mChllnItems);

            this.dgvChallan.DataSource = mblChllnItems;
            Utils_Gui.KeepDgvNewRow(dgvChallan, mblChllnItems);
            // CllVldtdDgv is passed as the handler to run after a cell commit; it is also wired to
            // CellValidated in the designer.
            Utils_Gui.HandleAfterCommitOnMono(dgvChallan, CllVldtdDgv);

            ControlsChanged = false;

            // These handlers are attached only after the DataSource is set, so binding the loaded
            // data does not mark the form as changed. A second call would attach them twice.
            dgvChallan.RowEnter += RwEntDgvChallan;
            dgvChallan.CellValueChanged += ControlsChangedHandler;

        }

        #endregion

        /// <summary>
        /// If loading failed, Close raises FrmClosing. ControlsChanged is still false at that
        /// point, so the user gets no save prompt.
        /// </summary>
        private void ShownFrmAnxChlln(object sender, EventArgs e)
        {
            this.RetrieveData();

            if (mCloseThisForm) this.Close();

            ControlsChanged = false;

        }

        #region EVENTS

        #region HELPERS

        /// <summary>
        /// Setting true enables Save, but setting false leaves the button as it is. That is why
        /// RetrieveData and DoSave also disable btnSave themselves.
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
                if (value == true) btnSave.Enabled = true;
            }
        }

        private void ControlsChangedHandler(Object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
        }



        #endregion

        #region datagridview

        /// <summary>
        /// While a cell editor is shown, the text box for either bank column gets mParticList as
        /// its autocomplete list.
        /// </summary>
        private void EcsDgv(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            Utils_Gui.SetAutoCompleteItemsInTextBox(new DataGridViewColumn[] { dgvcDrawn_On, dgvcPymnt_Rcvd_Bnk }, e, 
                mParticList.ToArray(), true);
        }

        /// <summary>
        /// After a bank-name cell changes, each helper call may add the new text to mParticList for
        /// that column. The value 8 is passed through unchanged.
        /// </summary>
        private void CvcDgv(object sender, DataGridViewCellEventArgs e)
        {
            UtilsIT.AddAutoCompleteItem(mDataMngr, dgvChallan, e, dgvcDrawn_On, mParticList, 8);
            UtilsIT.AddAutoCompleteItem(mDataMngr, dgvChallan, e, dgvcPymnt_Rcvd_Bnk, mParticList, 8);
        }

        /// <summary>
        /// Two checks can cancel the edit and keep the user in the cell. The first is a challan
        /// date outside the range for the "009Chln_AdvNxt" type. The second is a TDS code of "-" on
        /// a "009Chln_TdsCur" or "009Chln_TdsNxt" row.
        /// </summary>
        private void CllVldtgDgv(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Mono hands the parsed value (a Double for an amount), not the text typed.
            String pProposedValue = Convert.ToString(e.FormattedValue);

            // The row and column come from the event indexes. Only rows with a bound item are
            // checked, so the empty new row is skipped.
            DataGridViewRow drNewValue = dgvChallan.Rows[e.RowIndex];
            DataGridViewColumn dcNewValue = dgvChallan.Columns[e.ColumnIndex];

            if (drNewValue != null)
            {
                if (drNewValue.DataBoundItem != null)
                {
                    Anx_Tax_Pd_Ast pTaxPdAst = (Anx_Tax_Pd_Ast)drNewValue.DataBoundItem;
                    Boolean bValid = true;
                    String sValidationMsg = String.Empty;

                    // Only the "009Chln_AdvNxt" type gets the range check. A date that UtilsDate
                    // cannot parse returns DateBad and skips the check entirely. The message shows
                    // the NextFinStart to NextFinEnd bounds in dd/MM/yyyy form.
                    if (dcNewValue == dgvcChln_Dt_Str)
                    {
                        try
                        {
                            if (pTaxPdAst.P_Fix_Cd.Equals("009Chln_AdvNxt"))
                            {
                                DateTime dtTmp = UtilsDate.StringToDate((String)e.FormattedValue);
                                if (dtTmp != UtilsDate.DateBad)
                                {
                                    if (!(UtilsDate.DateInFinYearRange(dtTmp, ConstType.ItAct.Income_IT)))
                                    {
                                        sValidationMsg = "Wrong Challan Date !!\n\nShould be between  [" + UtilsDate.NextFinStart.ToString("dd/MM/yyyy") +
                                            "  &  " + UtilsDate.NextFinEnd.ToString("dd/MM/yyyy") + "]  . . .";
                                        bValid = false;
                                    }
                                }
                            }

                            if (!bValid)
                            {
                                MessageBox.Show(sValidationMsg, Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Cancel = true;
                            }
                        }
                        catch { }
                    }
                    else if ((dcNewValue == dgvcTds_Code) && ((pTaxPdAst.P_Fix_Cd == "009Chln_TdsCur") || 
                        (pTaxPdAst.P_Fix_Cd == "009Chln_TdsNxt")) && (pProposedValue.Equals("-")))
                    {
                        // If challan is tds & tds code is not filled up
                        sValidationMsg = "TDS Challan Entry cannot be without TDS Code !!\n\nPlease Recheck . . .";
                        // Cancelling CellValidating keeps focus in the TDS code cell until a real
                        // code is chosen.
                        e.Cancel = true;

                        MessageBox.Show(sValidationMsg, Messages.Gui_HdgValidationError, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                }
            }
        }

        /// <summary>
        /// Runs after a cell commits. When the type cell changes, the TDS code column is unlocked
        /// for the two TDS types and locked for any other type. For other types, a Tds_Code left
        /// over from an earlier TDS choice is also cleared.
        /// </summary>
        private void CllVldtdDgv(object sender, DataGridViewCellEventArgs e)
        {
            bool bChangesMade = false;

            DataGridViewRow drNewValue = dgvChallan.Rows[e.RowIndex];
            DataGridViewColumn dcNewValue = dgvChallan.Columns[e.ColumnIndex];

            if (drNewValue != null)
            {
                if (drNewValue.DataBoundItem != null)
                {
                    Anx_Tax_Pd_Ast pTaxPdAst = (Anx_Tax_Pd_Ast)drNewValue.DataBoundItem;

                    if (dcNewValue == dgvcP_Fix_Cd)
                    {
                        if (pTaxPdAst.P_Fix_Cd == "009Chln_TdsCur" || pTaxPdAst.P_Fix_Cd == "009Chln_TdsNxt")
                            dgvcTds_Code.ReadOnly = false;
                        else
                        {
                            dgvcTds_Code.ReadOnly = true;
                            if (UtilsString.HasContent(pTaxPdAst.Tds_Code))
                            {
                                pTaxPdAst.Tds_Code = String.Empty;
                                // Clearing the property does not show in the grid on its own, so
                                // the bindings are reset to redraw the emptied code.
                                Utils_Gui.ResetDgvBindings(dgvChallan, mblChllnItems.ResetBindings);
                            }
                        }
                    }
                }
            }

            if (bChangesMade) dgvChallan.ResetBindings();
        }

        /// <summary>
        /// All grid data errors, such as bad numbers in the amount columns, go to the shared
        /// UtilsErrors handler.
        /// </summary>
        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        /// <summary>
        /// The row still gets deleted; this only marks the form as changed so Save is enabled and
        /// the close prompt appears.
        /// </summary>
        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
        {
            ControlsChanged = true;   
        }

        #endregion

        #region BUTTONS

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>
        /// Returns true only when validation passes and ChllnSave completes. FrmClosing uses that
        /// result to decide whether the form may close.
        /// </summary>
        private bool DoSave()
        {
            Utils_Gui.WARNLOGGER.Debug("CHALLAN ENTRY ~ SAVE");

            Boolean bSaveOk = false;
            if (DataEntryIsValid())
            {
                try
                {
                    // This runs before anything is written. If it throws, the catch shows the
                    // exception and the method returns false.
                    mDataMngr.CheckReturnFinalised(true);

                    // Row validation is detached while saving, because FilterBadDataBeforeSave and
                    // ResetBindings change the grid's rows. It is re-attached at the end of the
                    // try block.
                    dgvChallan.RowValidating -= RwVlgDgvChallan;

                    ChllnInfo pChllnInfo = new ChllnInfo(mChllnMode);
                    pChllnInfo.CustId = mDataMngr.CurrentClient.Cust_Id;

                    // This removes empty entries from mChllnItems itself, so the grid and the
                    // saved array both lose them.
                    pChllnInfo.TxChln = FilterBadDataBeforeSave(mChllnItems);
                    pChllnInfo.SetCustId_Ctr(mClientInterface.ITax.CurrentClient.Cust_Id, mChllnMode);
                    mDataMngr.ChllnSave(pChllnInfo);

                    String pCustCd = mClientInterface.ITax.CurrentClient.Cust_Cd;

                    MessageBox.Show("CHALLAN Module for Client  '" + pCustCd + "'  Saved . . .", Messages.Gen_HdgModuleSaved,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // After a successful save the first tab is selected and the changed state is
                    // cleared.
                    tabControl.SelectedIndex = 0;

                    ControlsChanged = false;
                    btnSave.Enabled = false;
                    bSaveOk = true;

                    dgvChallan.RowValidating += RwVlgDgvChallan;
                }
                catch (Exception ex)
                {
                    bSaveOk = false;
                    mClientInterface.DisplayException(ex);
                }
            }

            return bSaveOk;
        }

        /// <summary>
        /// Stops at the first item with a blank type, so the user sees at most one message per save
        /// attempt.
        /// </summary>
        private Boolean DataEntryIsValid()
        {
            Boolean bDataValid = true;

            // Every Column must have value
            foreach (Anx_Tax_Pd_Ast ast in mChllnItems)
            {
                // Under Mono the grid's new row, once entered, stays an empty item (Utils_Gui.KeepDgvNewRow).
                // Left empty, it is dropped on saving: no challan to check.
                if (Utils_Gui.OnMono && !UtilsString.HasContent(ast.Drawn_On) && ast.Tot_Amt <= 0) continue;
                if (ast.P_Fix_Cd.Equals(String.Empty))
                {
                    MessageBox.Show("Challan Type Cannot be Blank !!" +  "  Please Correct . . ." , Messages.Gui_HdgValidationError, 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    bDataValid = false;
                    break;
                }
            }
            
            return bDataValid;
        }

        /// <summary>
        /// Filtering the Valid Data from and returning an Array
        /// </summary>
        /// <param name="pList"></param>
        private Anx_Tax_Pd_Ast[] FilterBadDataBeforeSave(List<Anx_Tax_Pd_Ast> pList)
        {
            // Challan Entries without bank name and without any amount are dropped

            List<Anx_Tax_Pd_Ast> llsType = new List<Anx_Tax_Pd_Ast>();
            foreach (Anx_Tax_Pd_Ast row in pList)
            {
                if(!UtilsString.HasContent(row.Drawn_On) && (row.Tot_Amt <= 0))
                    llsType.Add(row);
            }

            foreach(Anx_Tax_Pd_Ast rowList in llsType)
            {
                pList.Remove(rowList);
            }

            // pList is the list behind mblChllnItems, so this reset makes the grid drop the
            // removed rows.
            mblChllnItems.ResetBindings();

            return pList.ToArray();
        }

        /// <summary>
        /// Prints only the selected row. A current row with no bound item, such as the new row,
        /// does nothing.
        /// </summary>
        private void ClickBtnPrint(object sender, EventArgs e)
        {
            if (dgvChallan.CurrentRow != null)
            {
                Anx_Tax_Pd_Ast pRowTax_Pd_Ast = (Anx_Tax_Pd_Ast)dgvChallan.CurrentRow.DataBoundItem;
                if (pRowTax_Pd_Ast != null)
                {
                    mClientInterface.RepManager.Challan(pRowTax_Pd_Ast);
                }
            }
        }


        #endregion

        #region OTHER

        /// <summary>
        /// Answering Yes saves, and the close is cancelled if DoSave returns false. Answering No
        /// disposes the form without saving. If nothing changed, the form closes with no prompt.
        /// </summary>
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            /* if ControlsChanged then ..." Save Changes Y/N? " MessageBox */

            if (ControlsChanged)
            {
                DialogResult pResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (pResult.Equals(DialogResult.Yes))
                {
                    e.Cancel = (DoSave() == false);
                }
                else
                {
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// When a row is entered, the TDS code column is unlocked only for the two TDS types. A row
        /// with no bound item leaves the column editable.
        /// </summary>
        private void RwEntDgvChallan(object sender, DataGridViewCellEventArgs e)
        {
            if (Utils_Gui.IsValidDgvColumnIndex(dgvChallan, e.ColumnIndex) && Utils_Gui.IsValidDgvRowIndex(dgvChallan, e.RowIndex))
            {
                Anx_Tax_Pd_Ast tax_pd_ast = (Anx_Tax_Pd_Ast)dgvChallan.Rows[e.RowIndex].DataBoundItem;

                if (tax_pd_ast != null)
                {
                    Boolean bTdsCodeFlag = ((tax_pd_ast.P_Fix_Cd != "009Chln_TdsCur") &&
                        (tax_pd_ast.P_Fix_Cd != "009Chln_TdsNxt"));

                    // The value is written only when it differs, which avoids setting ReadOnly on
                    // every row entry.
                    if (dgvcTds_Code.ReadOnly != bTdsCodeFlag)
                        dgvcTds_Code.ReadOnly = bTdsCodeFlag;
                }
                else
                {
                    dgvcTds_Code.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// This blocks leaving a TDS-type row whose Tds_Code is an empty string. It complements the
        /// cell check in CllVldtgDgv, which catches a "-" chosen in the TDS code cell itself.
        /// </summary>
        private void RwVlgDgvChallan(object sender, DataGridViewCellCancelEventArgs e)
        {
            Utils_Gui.WARNLOGGER.Debug("CHALLAN ENTRY - DGV ROW VALIDATING CALLED:\r\nCol Index: " + e.ColumnIndex + " ~ Row Index: " +
                e.RowIndex + "Row Count: " + dgvChallan.Rows.Count + " ~ List Count: " + mChllnItems.Count);

            if (Utils_Gui.IsValidDgvColumnIndex(dgvChallan, e.ColumnIndex) && Utils_Gui.IsValidDgvRowIndex(dgvChallan, e.RowIndex))
            {
                Anx_Tax_Pd_Ast pTaxPdAst = (Anx_Tax_Pd_Ast)dgvChallan.Rows[e.RowIndex].DataBoundItem;

                if (pTaxPdAst != null)
                {
                    if( ( (pTaxPdAst.P_Fix_Cd.Equals("009Chln_TdsCur")) || (pTaxPdAst.P_Fix_Cd.Equals("009Chln_TdsNxt")) ) && 
                        (pTaxPdAst.Tds_Code.Equals(String.Empty)) )
                    {
                        // TDS Challan Entry should be with TDS Code
                        String sValidationMsg = "TDS Challan Entry cannot be without TDS Code !!\n\nPlease Recheck . . .";
                        e.Cancel = true;

                        MessageBox.Show(sValidationMsg, Messages.Gui_HdgValidationError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        #endregion

        #endregion

        #region CODE - GENERATED BY WINDOWS FORMS DESIGNER

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the base class handles the
            // form's own controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpChlnDtls = new System.Windows.Forms.TabPage();
            this.lblChallan = new System.Windows.Forms.Label();
            this.dgvChallan = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.dgvcP_Fix_Cd = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcDrawn_On = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBnk_BSR_Cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcChln_SrlNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPymnt_Rcvd_Bnk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPymnt_Rcvd_BnkBr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcChln_Dt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCo_NonCo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcRs_Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcRs_SurC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcRs_EduCss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcRs_Int = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcRs_Pnlty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcRs_Othrs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcChq_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcChq_Dt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTds_Code = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tabControl.SuspendLayout();
            this.tpChlnDtls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChallan)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl.Controls.Add(this.tpChlnDtls);
            this.tabControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl.HotTrack = true;
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowToolTips = true;
            this.tabControl.Size = new System.Drawing.Size(773, 395);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabStop = false;
            // 
            // tpChlnDtls
            // 
            this.tpChlnDtls.Controls.Add(this.lblChallan);
            this.tpChlnDtls.Controls.Add(this.dgvChallan);
            this.tpChlnDtls.Location = new System.Drawing.Point(4, 25);
            this.tpChlnDtls.Name = "tpChlnDtls";
            this.tpChlnDtls.Size = new System.Drawing.Size(765, 366);
            this.tpChlnDtls.TabIndex = 0;
            this.tpChlnDtls.Text = "Challan Details";
            this.tpChlnDtls.ToolTipText = "Feed Advance Tax / Self-Assessment & T.D.S Challans here  OR" +
                "  Select any Challan For Printing  . . .";
            // 
            // lblChallan
            // 
            this.lblChallan.BackColor = System.Drawing.Color.Tan;
            this.lblChallan.Location = new System.Drawing.Point(5, 19);
            this.lblChallan.Name = "lblChallan";
            this.lblChallan.Size = new System.Drawing.Size(752, 16);
            this.lblChallan.TabIndex = 12;
            this.lblChallan.Text = "Challan  Entries   (Advance Tax, TDS etc. )";
            this.lblChallan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvChallan
            // 
            this.dgvChallan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChallan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcP_Fix_Cd,
            this.dgvcDrawn_On,
            this.dgvcBnk_BSR_Cd,
            this.dgvcChln_SrlNo,
            this.dgvcPymnt_Rcvd_Bnk,
            this.dgvcPymnt_Rcvd_BnkBr,
            this.dgvcChln_Dt_Str,
            this.dgvcCo_NonCo,
            this.dgvcRs_Tax,
            this.dgvcRs_SurC,
            this.dgvcRs_EduCss,
            this.dgvcRs_Int,
            this.dgvcRs_Pnlty,
            this.dgvcRs_Othrs,
            this.dgvcChq_No,
            this.dgvcChq_Dt_Str,
            this.dgvcTds_Code});
            this.dgvChallan.Location = new System.Drawing.Point(6, 36);
            this.dgvChallan.Name = "dgvChallan";
            this.dgvChallan.RowHeadersWidth = 25;
            this.dgvChallan.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvChallan.Size = new System.Drawing.Size(751, 287);
            this.dgvChallan.TabIndex = 11;
            this.dgvChallan.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvChallan.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.RwVlgDgvChallan);
            this.dgvChallan.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.CllVldtdDgv);
            this.dgvChallan.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CllVldtgDgv);
            this.dgvChallan.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CvcDgv);
            this.dgvChallan.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvChallan.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.EcsDgv);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(600, 402);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(697, 402);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 26);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.ClickBtnPrint);
            // 
            // dgvcP_Fix_Cd
            // 
            this.dgvcP_Fix_Cd.DataPropertyName = "P_Fix_Cd";
            this.dgvcP_Fix_Cd.DisplayStyleForCurrentCellOnly = true;
            this.dgvcP_Fix_Cd.HeaderText = "Type";
            this.dgvcP_Fix_Cd.Name = "dgvcP_Fix_Cd";
            // 
            // dgvcDrawn_On
            // 
            this.dgvcDrawn_On.DataPropertyName = "Drawn_On";
            this.dgvcDrawn_On.HeaderText = "Name of Bank & Branch";
            this.dgvcDrawn_On.MaxInputLength = 50;
            this.dgvcDrawn_On.Name = "dgvcDrawn_On";
            this.dgvcDrawn_On.Width = 200;
            // 
            // dgvcBnk_BSR_Cd
            // 
            this.dgvcBnk_BSR_Cd.DataPropertyName = "Bnk_BSR_Cd";
            this.dgvcBnk_BSR_Cd.HeaderText = "BSR-Code";
            this.dgvcBnk_BSR_Cd.MaxInputLength = 10;
            this.dgvcBnk_BSR_Cd.Name = "dgvcBnk_BSR_Cd";
            this.dgvcBnk_BSR_Cd.Width = 80;
            // 
            // dgvcChln_SrlNo
            // 
            this.dgvcChln_SrlNo.DataPropertyName = "Chln_SrlNo";
            this.dgvcChln_SrlNo.HeaderText = "Chln.Srl.#";
            this.dgvcChln_SrlNo.MaxInputLength = 12;
            this.dgvcChln_SrlNo.Name = "dgvcChln_SrlNo";
            this.dgvcChln_SrlNo.Width = 75;
            // 
            // dgvcPymnt_Rcvd_Bnk
            // 
            this.dgvcPymnt_Rcvd_Bnk.DataPropertyName = "Pymnt_Rcvd_Bnk";
            this.dgvcPymnt_Rcvd_Bnk.HeaderText = "Payment Receiving Bank";
            this.dgvcPymnt_Rcvd_Bnk.MaxInputLength = 25;
            this.dgvcPymnt_Rcvd_Bnk.Name = "dgvcPymnt_Rcvd_Bnk";
            this.dgvcPymnt_Rcvd_Bnk.ToolTipText = "Bank Name where Challan Amount is paid . . .";
            this.dgvcPymnt_Rcvd_Bnk.Width = 150;
            // 
            // dgvcPymnt_Rcvd_BnkBr
            // 
            this.dgvcPymnt_Rcvd_BnkBr.DataPropertyName = "Pymnt_Rcvd_BnkBr";
            this.dgvcPymnt_Rcvd_BnkBr.HeaderText = "Payment Receiving Branch";
            this.dgvcPymnt_Rcvd_BnkBr.MaxInputLength = 25;
            this.dgvcPymnt_Rcvd_BnkBr.Name = "dgvcPymnt_Rcvd_BnkBr";
            this.dgvcPymnt_Rcvd_BnkBr.ToolTipText = "Branch Name where Challan Amount is paid . . .";
            this.dgvcPymnt_Rcvd_BnkBr.Width = 150;
            // 
            // dgvcChln_Dt_Str
            // 
            this.dgvcChln_Dt_Str.DataPropertyName = "Chln_Dt_Str";
            this.dgvcChln_Dt_Str.HeaderText = "Date";
            this.dgvcChln_Dt_Str.MaxInputLength = 11;
            this.dgvcChln_Dt_Str.Name = "dgvcChln_Dt_Str";
            this.dgvcChln_Dt_Str.Width = 85;
            // 
            // dgvcCo_NonCo
            // 
            this.dgvcCo_NonCo.DataPropertyName = "Co_NonCo";
            this.dgvcCo_NonCo.DisplayStyleForCurrentCellOnly = true;
            this.dgvcCo_NonCo.HeaderText = "Co/NonCo";
            this.dgvcCo_NonCo.Name = "dgvcCo_NonCo";
            this.dgvcCo_NonCo.Width = 90;
            // 
            // dgvcRs_Tax
            // 
            this.dgvcRs_Tax.DataPropertyName = "Rs_Tax";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.dgvcRs_Tax.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvcRs_Tax.HeaderText = "T a x";
            this.dgvcRs_Tax.MaxInputLength = 12;
            this.dgvcRs_Tax.Name = "dgvcRs_Tax";
            this.dgvcRs_Tax.Width = 80;
            // 
            // dgvcRs_SurC
            // 
            this.dgvcRs_SurC.DataPropertyName = "Rs_SurC";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            this.dgvcRs_SurC.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvcRs_SurC.HeaderText = "Surcharge";
            this.dgvcRs_SurC.MaxInputLength = 9;
            this.dgvcRs_SurC.Name = "dgvcRs_SurC";
            this.dgvcRs_SurC.Width = 80;
            // 
            // dgvcRs_EduCss
            // 
            this.dgvcRs_EduCss.DataPropertyName = "Rs_EduCss";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.dgvcRs_EduCss.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvcRs_EduCss.HeaderText = "Educ.Cess";
            this.dgvcRs_EduCss.MaxInputLength = 9;
            this.dgvcRs_EduCss.Name = "dgvcRs_EduCss";
            this.dgvcRs_EduCss.Width = 80;
            // 
            // dgvcRs_Int
            // 
            this.dgvcRs_Int.DataPropertyName = "Rs_Int";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.dgvcRs_Int.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvcRs_Int.HeaderText = "Interest";
            this.dgvcRs_Int.MaxInputLength = 9;
            this.dgvcRs_Int.Name = "dgvcRs_Int";
            this.dgvcRs_Int.Width = 65;
            // 
            // dgvcRs_Pnlty
            // 
            this.dgvcRs_Pnlty.DataPropertyName = "Rs_Pnlty";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.dgvcRs_Pnlty.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvcRs_Pnlty.HeaderText = "Penalty";
            this.dgvcRs_Pnlty.MaxInputLength = 9;
            this.dgvcRs_Pnlty.Name = "dgvcRs_Pnlty";
            this.dgvcRs_Pnlty.Width = 65;
            // 
            // dgvcRs_Othrs
            // 
            this.dgvcRs_Othrs.DataPropertyName = "Rs_Othrs";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.dgvcRs_Othrs.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvcRs_Othrs.HeaderText = "Others";
            this.dgvcRs_Othrs.MaxInputLength = 9;
            this.dgvcRs_Othrs.Name = "dgvcRs_Othrs";
            this.dgvcRs_Othrs.Width = 65;
            // 
            // dgvcChq_No
            // 
            this.dgvcChq_No.DataPropertyName = "Chq_No";
            this.dgvcChq_No.HeaderText = "Cheque.#";
            this.dgvcChq_No.MaxInputLength = 7;
            this.dgvcChq_No.Name = "dgvcChq_No";
            this.dgvcChq_No.Width = 75;
            // 
            // dgvcChq_Dt_Str
            // 
            this.dgvcChq_Dt_Str.DataPropertyName = "Chq_Dt_Str";
            this.dgvcChq_Dt_Str.HeaderText = "Chq.Date";
            this.dgvcChq_Dt_Str.MaxInputLength = 11;
            this.dgvcChq_Dt_Str.Name = "dgvcChq_Dt_Str";
            this.dgvcChq_Dt_Str.Width = 85;
            // 
            // dgvcTds_Code
            // 
            this.dgvcTds_Code.DataPropertyName = "Tds_Code";
            this.dgvcTds_Code.DisplayStyleForCurrentCellOnly = true;
            this.dgvcTds_Code.HeaderText = "Tds.Code";
            this.dgvcTds_Code.Name = "dgvcTds_Code";
            this.dgvcTds_Code.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcTds_Code.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // FrmAnxChllnNtry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PapayaWhip;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmAnxChllnNtry";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Challan  Entry  &  Printing  of  Advance-Tax, Tds  &  only  Printing  of  SA";
            this.Shown += new System.EventHandler(this.ShownFrmAnxChlln);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            this.tabControl.ResumeLayout(false);
            this.tpChlnDtls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChallan)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
        #endregion
    }
}
