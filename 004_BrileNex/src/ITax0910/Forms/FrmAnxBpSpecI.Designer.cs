using System;
using System.Windows.Forms;

namespace BrileNex.ITax0910.Forms
{
    partial class FrmAnxBpSpecI : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblAnnexList;
        private System.Windows.Forms.TabPage tpComnExp;
        private System.Windows.Forms.ListBox lbxAnnexList;
        private System.Windows.Forms.Button btnTracer;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.Button btnAnnexList;
        private System.Windows.Forms.TextBox tbAnx_Note;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.TabPage tpAnxNote;
        private System.Windows.Forms.Button btnFaImport;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TabPage tpCgMain;
        private System.Windows.Forms.Button btnImportCsv;
        private System.Windows.Forms.ListBox lbxParticMst;
		 private System.Windows.Forms.Label lblComnExp;
        private System.Windows.Forms.DataGridView dgvCgMain;
        private System.Windows.Forms.Label lblCgMain;
        private System.Windows.Forms.DataGridView dgvComnExp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcComn_Desc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcComn_Amt;        
        private System.Windows.Forms.OpenFileDialog ofdCsvImport;

        #region Controlling Variables

        private bool mCloseThisForm = false;
        private bool mControlsChanged = false;
        private int mYear_CN = 1;
        private int mDgvMainRowCount = 0;

        private BrileNex.Apps0910.Forms.iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;

        private System.Collections.Generic.List<BrileNex.ITax0910.Data.Anx_Cg_Mn> mSiMain =
            new System.Collections.Generic.List<BrileNex.ITax0910.Data.Anx_Cg_Mn>();
        private System.ComponentModel.BindingList<BrileNex.ITax0910.Data.Anx_Cg_Mn> mblSiMain = null;

        private System.Collections.Generic.List<BrileNex.ITax0910.Data.Anx_Cg_Othr> mSiCmnExps =
            new System.Collections.Generic.List<BrileNex.ITax0910.Data.Anx_Cg_Othr>();
        private System.ComponentModel.BindingList<BrileNex.ITax0910.Data.Anx_Cg_Othr> mblSiCmnExps = null;

        private tattva2.forms.FormBinding<BrileNex.ITax0910.Data.Anx_Notes> mFormAnxNotes = null;
        private BrileNex.ITax0910.Data.Anx_Notes mAnxNotes = null;

        private System.Collections.Generic.List<string> mParticList = new System.Collections.Generic.List<string>();

        #endregion Controlling Variables
        
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCg_Ctr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCg_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSale_Rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSale_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSale_Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCost_Rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCost_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCost_Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCost_Year;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCg_Net;
        private System.Windows.Forms.DataGridViewButtonColumn dgvcBtnInvdlExp;

        #region Construction & Destruction

        public FrmAnxBpSpecI(BrileNex.Apps0910.Forms.iClientInterface pClientInterface, int pYear_CN)
        {
            mYear_CN = pYear_CN;
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            
            InitializeComponent();
            CustomInitialize();
        }
        private void CustomInitialize()
        {
            this.SuspendLayout();

            mFormAnxNotes = new tattva2.forms.FormBinding<BrileNex.ITax0910.Data.Anx_Notes>(this);

            this.dgvCgMain.AutoGenerateColumns = false;
            this.dgvComnExp.AutoGenerateColumns = false;
            BrileNex.Apps0910.Library.Utils_Gui.HandleAfterCommitOnMono(this.dgvCgMain, this.CllVldtdDgvCgMain);

            BrileNex.Apps0910.Library.Utils_Gui.SetFormProperties(this, BrileNex.Apps0910.Forms.ConstantsGui.KlrForm, null, null);

            BrileNex.Apps0910.Library.Utils_Gui.SetButtonProperties(
                btnSave,
                BrileNex.Apps0910.Library.Messages.Gui_ToolTip_BtnSave,
                false,
                BrileNex.Apps0910.Library.ConstBttn.KlrSave,
                "btnSave",
                System.Windows.Forms.Cursors.Hand);
            BrileNex.Apps0910.Library.Utils_Gui.SetButtonProperties(
                btnClear,
                BrileNex.Apps0910.Library.Messages.Gui_ToolTip_BtnClear,
                false,
                BrileNex.Apps0910.Library.ConstBttn.KlrClear,
                "btnClear",
                System.Windows.Forms.Cursors.Hand);
            BrileNex.Apps0910.Library.Utils_Gui.SetButtonProperties(
                btnAnnexList,
                BrileNex.Apps0910.Library.Messages.Gui_ToolTip_BtnPickAnxNotes,
                false,
                BrileNex.Apps0910.Library.ConstBttn.KlrAnxNList,
                "btnAxNotes",
                System.Windows.Forms.Cursors.Hand);
            BrileNex.Apps0910.Library.Utils_Gui.SetButtonProperties(
					btnReport,
					BrileNex.Apps0910.Library.Messages.Gui_ToolTip_BtnReport,
					false,
					BrileNex.Apps0910.Library.ConstBttn.KlrReport,
					"btnReport",
					System.Windows.Forms.Cursors.Hand);

            BrileNex.Apps0910.Library.Utils_Gui.SetButtonProperties(btnFaImport,
					BrileNex.Apps0910.Library.Messages.FrmAnxCg_TTipLoadFa,
					false,
					BrileNex.Apps0910.Library.ConstBttn.KlrLoadFa,
					"btnLoad",
					System.Windows.Forms.Cursors.Hand);
            BrileNex.Apps0910.Library.Utils_Gui.SetButtonProperties(btnImportCsv,
					BrileNex.Apps0910.Library.Messages.FrmAnxCg_TTipErrImportXcelFile,
					false,
					BrileNex.Apps0910.Library.ConstBttn.KlrLoad,
					"btnLoad",
					System.Windows.Forms.Cursors.Hand);
            BrileNex.Apps0910.Library.Utils_Gui.SetButtonProperties(btnTracer,
					BrileNex.Apps0910.Library.Messages.FrmAnxCg_TTipErrImportXcelFile,
					false,
					BrileNex.Apps0910.Library.ConstBttn.KlrFind,
					"btnFind",
					System.Windows.Forms.Cursors.Hand);

            BrileNex.Apps0910.Library.Utils_Gui.SetTabPgKlr(
                new System.Windows.Forms.TabPage[] { tpCgMain, tpComnExp, tpAnxNote },
                BrileNex.Apps0910.Forms.ConstantsGui.KlrScrn_DE, "");
            
            mFormAnxNotes.Changed += new EventHandler(this.ControlsChangedHandler);

            this.ResumeLayout(false);
        }
        private void RetrieveData()
        {
            try
            {
                BrileNex.ITax0910.Data.SpecInfo anSpecInfo = mDataMngr.SpecIncmRetrieve(mYear_CN);

                // Details Column : Autocompletion
                mParticList.AddRange(BrileNex.ITax0910.Data.Mst_Partic.GetStringArray(anSpecInfo.MasterParticNotes));

                // Main Grid
                mSiMain.AddRange(anSpecInfo.MainItems);
                this.mDgvMainRowCount = anSpecInfo.MainItems.Length;
                mblSiMain = new System.ComponentModel.BindingList<BrileNex.ITax0910.Data.Anx_Cg_Mn>(mSiMain);
                mblSiMain.ListChanged += new System.ComponentModel.ListChangedEventHandler(mSiMainBindList_ListChanged);
                dgvCgMain.DataSource = mblSiMain;
                BrileNex.Apps0910.Library.Utils_Gui.KeepDgvNewRow(dgvCgMain, mblSiMain);

                // Common Expenses
                mSiCmnExps.AddRange(anSpecInfo.CommonExp);
                mblSiCmnExps = new System.ComponentModel.BindingList<BrileNex.ITax0910.Data.Anx_Cg_Othr>(mSiCmnExps);
                dgvComnExp.DataSource = mblSiCmnExps;
                BrileNex.Apps0910.Library.Utils_Gui.KeepDgvNewRow(dgvComnExp, mblSiCmnExps);

                dgvCgMain.CellValueChanged    += new DataGridViewCellEventHandler(ControlsChangedHandler);
                dgvComnExp.CellValueChanged   += new DataGridViewCellEventHandler(ControlsChangedHandler);

                // Anx_Notes
                mAnxNotes = anSpecInfo.AnxNotes;
                if (mAnxNotes == null) mAnxNotes = new BrileNex.ITax0910.Data.Anx_Notes();
                mFormAnxNotes.Bind(mAnxNotes);

                ControlsChanged = false; btnSave.Enabled = false;
            }
            catch (Exception exc)
            {
                mClientInterface.DisplayException(exc);
                mCloseThisForm = true;
            }
        }

        #endregion Construction & Destruction

        #region Events Form

        private void ShownFrmAnxSi(object sender, EventArgs e)
        {
            BrileNex.Apps0910.Library.Utils_Gui.CycleThroughTabPages(this.tabControl);
            RetrieveData();
           
            if (mCloseThisForm) this.Close();
            ControlsChanged = false;
            
        }
        private void ClickBtnAnnexList(object sender, EventArgs e)
        {
            lbxAnnexList.Visible = !lbxAnnexList.Visible;
            lblAnnexList.Visible = !lblAnnexList.Visible;
        }
        private void EnterTbAnnexNotes(object sender, EventArgs e)
        {
            // In case it's visible while entering Notes
            lbxAnnexList.Visible = false;
            lblAnnexList.Visible = false;
        }
        private void DblClickLbxAnnexList(object sender, EventArgs e)
        {
            tbAnx_Note.Text = BrileNex.Apps0910.Library.Utils_Gui.AddAnexNotes(this.tbAnx_Note, lbxAnnexList);
        }
        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            set
            {
                mControlsChanged = value;
                if (value) btnSave.Enabled = true;
            }
        }
        private void ControlsChangedHandler(Object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
            btnSave.Enabled = true;
        }
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult lvDiagRes = MessageBox.Show(
                    BrileNex.Apps0910.Library.Messages.Gui_MsgSaveChanges,
                    BrileNex.Apps0910.Library.Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (lvDiagRes.Equals(DialogResult.Yes))
                {
                    if (DoSave()) e.Cancel = false;
                    else e.Cancel = true;
                }
                else Dispose(true);
            }
        }
        #endregion Events Form

        #region Events Main & Dgv

        private void EcsDgvCgMn(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            BrileNex.Apps0910.Library.Utils_Gui.SetAutoCompleteItemsInTextBox(dgvcCg_Name, //which column
					e, //The DataGridViewEditingControlShowingEventArgs instance
					mParticList.ToArray(), //strings to autocomplete from
					true);
        }
        private void CvcDgvCgMn(object sender, DataGridViewCellEventArgs e)
        {
            UtilsIT.AddAutoCompleteItem(mDataMngr, this.dgvCgMain, e,
                this.dgvcCg_Name, mParticList, 5);
        }
        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }
        private bool DoSave()
        {
            bool ret = true;
            if (ControlsChanged)
            {
                try
                {
                    mDataMngr.CheckReturnFinalised(true);

                    mAnxNotes.Anx_Note = tbAnx_Note.Text;

                    BrileNex.ITax0910.Data.SpecInfo anSpecInfo = new BrileNex.ITax0910.Data.SpecInfo(mYear_CN);
                    anSpecInfo.CustId = mDataMngr.CurrentClient.Cust_Id;

                    anSpecInfo.AnxNotes = mAnxNotes;
                    anSpecInfo.MainItems = FilterBadDataBeforeSaveMn( mSiMain );
                    anSpecInfo.CommonExp = FilterBadDataBeforeSaveOthr( mSiCmnExps );

                    anSpecInfo.SetDefaults(mDataMngr.CurrentClient.Cust_Id);

                    mDataMngr.SpecIncmSave(anSpecInfo);
                    mblSiMain.ResetBindings();
                    mblSiCmnExps.ResetBindings();

                    string anAssessee = mClientInterface.ITax.CurrentClient.Cust_Cd;

                    MessageBox.Show(
                        "SPECULATION INCOME Module for Client  '" + anAssessee + "'  Saved . . .",
                        BrileNex.Apps0910.Library.Messages.Gen_HdgModuleSaved,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    ControlsChanged = false;
                    this.tabControl.SelectedIndex = 0;
                    mClientInterface.RepManager.SpecIncm(false, mYear_CN);
                }
                catch (Exception exc)
                {
                    ret = false;
                    mClientInterface.DisplayException(exc);
                }
            }
            return ret;
        }
        private BrileNex.ITax0910.Data.Anx_Cg_Mn[] FilterBadDataBeforeSaveMn(System.Collections.Generic.List<BrileNex.ITax0910.Data.Anx_Cg_Mn> pList)
        {
            System.Collections.Generic.List<BrileNex.ITax0910.Data.Anx_Cg_Mn> discard = new System.Collections.Generic.List<BrileNex.ITax0910.Data.Anx_Cg_Mn>();
            foreach (BrileNex.ITax0910.Data.Anx_Cg_Mn item in pList)
            {
                if (! BrileNex.Apps0910.Library.UtilsString.HasContent(item.Cg_Name)
                    || (item.Cost_Value == 0 && item.Sale_Value == 0 && item.Cg_Net == 0))
                    discard.Add(item);
            }
            foreach (BrileNex.ITax0910.Data.Anx_Cg_Mn item in discard) pList.Remove(item);

            return pList.ToArray();
        }
        private BrileNex.ITax0910.Data.Anx_Cg_Othr[] FilterBadDataBeforeSaveOthr(System.Collections.Generic.List<BrileNex.ITax0910.Data.Anx_Cg_Othr> pList)
        {
            System.Collections.Generic.List<BrileNex.ITax0910.Data.Anx_Cg_Othr> discard = new System.Collections.Generic.List<BrileNex.ITax0910.Data.Anx_Cg_Othr>();
            foreach (BrileNex.ITax0910.Data.Anx_Cg_Othr item in pList)
                if (item.Cg_Amt == 0) discard.Add(item);
            foreach (BrileNex.ITax0910.Data.Anx_Cg_Othr item in discard) pList.Remove(item);

            return pList.ToArray();
        }
        private void mSiMainBindList_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded)
                this.mblSiMain[e.NewIndex].Cg_Ctr = this.mDgvMainRowCount = this.mDgvMainRowCount + 1;
        }
        private void ClickBtnClear(object sender, EventArgs e)
        {
            if (MessageBox.Show(BrileNex.Apps0910.Library.Messages.Gen_MsgClear_Start,
                BrileNex.Apps0910.Library.Messages.Gen_HdgClearStartFresh,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                mblSiMain.Clear(); 
                mblSiCmnExps.Clear();
                ControlsChanged = true;
            }
        }
        private void ClickBtnReport(object sender, EventArgs e)
        {
            mClientInterface.RepManager.SpecIncm(true, mYear_CN);
        }
		  private void ClickBtnImport(object sender, EventArgs e)
		  {
			  if (DialogResult.OK == this.ofdCsvImport.ShowDialog())
			  {
				  System.IO.FileStream importedFile = null;
				  try
				  {
					  importedFile = new System.IO.FileStream(this.ofdCsvImport.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
					  tattva2.csv.CsvSerializer<BrileNex.ITax0910.Data.Anx_Cg_Mn> csvDeser = new tattva2.csv.CsvSerializer<BrileNex.ITax0910.Data.Anx_Cg_Mn>();
					  BrileNex.ITax0910.Data.Anx_Cg_Mn[] importedRows = csvDeser.DeSerialize(importedFile);

					  MessageBox.Show("FOUND Entries : " + importedRows.Length.ToString(), "Imported Entries . . .",
							  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					  BrileNex.ITax0910.Data.Anx_Cg_Mn[] refined = RefineData( importedRows, false );
					  foreach (BrileNex.ITax0910.Data.Anx_Cg_Mn item in refined) item.Cg_Ctr = mDgvMainRowCount = mDgvMainRowCount+1;
                 if (refined.Length > 0)
                 {
                     ControlsChangedHandler(sender, e);
                     mSiMain.AddRange(refined);
                     mblSiMain.ResetBindings();
                 }
                 else MessageBox.Show("No Refined Data availabel !!!");
				  }
				  catch (Exception exc)
				  {
					  mClientInterface.DisplayException(exc);
				  }
				  finally
				  {
					  if (importedFile != null) importedFile.Close();
				  }
			  }
		  }
		  private BrileNex.ITax0910.Data.Anx_Cg_Mn[] RefineData(BrileNex.ITax0910.Data.Anx_Cg_Mn[] pImportedRows, bool pShowErr)
		  {
			  System.Collections.Generic.List<BrileNex.ITax0910.Data.Anx_Cg_Mn> allMnRows = new System.Collections.Generic.List<BrileNex.ITax0910.Data.Anx_Cg_Mn>();
			  
			  foreach (BrileNex.ITax0910.Data.Anx_Cg_Mn item in pImportedRows)
			  {
				  if (EntryIsValid(item, pShowErr)) item.Cg_Module = 4;
				  allMnRows.Add(item);
			  }
			  return allMnRows.ToArray();
		  }
		  private bool EntryIsValid(BrileNex.ITax0910.Data.Anx_Cg_Mn pMnRow, bool bShowError)
		  {
			  System.Text.StringBuilder valErr = new System.Text.StringBuilder("Validation Errors : (" + pMnRow.Cg_Ctr + ")" + pMnRow.Cg_Name + "\n\n");
			  bool ret = true;

			  if (BrileNex.Apps0910.Library.UtilsDate.HasDate(pMnRow.Sale_Date))
			  {
				  if (!BrileNex.Apps0910.Library.UtilsDate.DateInFinYearRange(pMnRow.Sale_Date, mYear_CN))
				  {
					  string strFy = BrileNex.Apps0910.Library.UtilsDate.CurrFinStartStr+" - "+BrileNex.Apps0910.Library.UtilsDate.CurrFinEndStr;
					  valErr.Append("Sale Date not in Range. Should be within " + strFy + "\n");
					  ret = false;
				  }
			  }
			  if (!BrileNex.Apps0910.Library.UtilsDate.HasDate(pMnRow.Cost_Date) && pMnRow.Cost_Year == 0)
			  {
				  valErr.Append("Cost Date is Blank !!\n");
				  ret = false;
			  }

			  if (!ret & bShowError)
				  MessageBox.Show(valErr.ToString(), "Import : Data Entry Errors !!",
					  MessageBoxButtons.OK, MessageBoxIcon.Error);

			  return ret;
		  }
        #endregion Events Main & Dgv

        #region Events Cg Main
        private void dgvCgMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Handled)
            {
                if (e.Alt && e.Control)
                {
                    if (e.KeyCode == Keys.R)
                    {
                        DataGridViewRow currRow = this.dgvCgMain.CurrentRow;
                        if (currRow != null)
                        {
                            BrileNex.ITax0910.Data.Anx_Cg_Mn anAnxCgMn = (BrileNex.ITax0910.Data.Anx_Cg_Mn)currRow.DataBoundItem;
                            if (anAnxCgMn != null)
                            {
                                BrileNex.ITax0910.Data.Anx_Cg_Mn newRow = new BrileNex.ITax0910.Data.Anx_Cg_Mn();
                                newRow.Cg_Name = anAnxCgMn.Cg_Name;
                                newRow.Cost_Date = anAnxCgMn.Cost_Date;
                                mblSiMain.Add(newRow);
                            }
                        }
                    }
                }
            }
        }
        private void CllVldtgDgvCgMain(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewRow aRow = dgvCgMain.Rows[e.RowIndex];
            DataGridViewColumn aCol = dgvCgMain.Columns[e.ColumnIndex];

            if (aRow.DataBoundItem != null) // this skips the new row
            {
                BrileNex.ITax0910.Data.Anx_Cg_Mn anAnxCgMn = (BrileNex.ITax0910.Data.Anx_Cg_Mn)aRow.DataBoundItem;

                if (aCol == this.dgvcSale_Date)
                {
                    try
                    {
                        DateTime dtSale = BrileNex.Apps0910.Library.UtilsDate.StringToDate((string)e.FormattedValue);
                        if (dtSale != BrileNex.Apps0910.Library.UtilsDate.DateBad)
                        {
                            if (!BrileNex.Apps0910.Library.UtilsDate.DateInFinYearRange(dtSale, mYear_CN))
                            {
                                string strFy = BrileNex.Apps0910.Library.UtilsDate.CurrFinStartStr + " - " + BrileNex.Apps0910.Library.UtilsDate.CurrFinEndStr;
                                if (mYear_CN == 2)
                                    strFy = BrileNex.Apps0910.Library.UtilsDate.NextFinStartStr + " - " + BrileNex.Apps0910.Library.UtilsDate.NextFinEndStr;

                                MessageBox.Show("SALE DATE is not in Range !!\n\nShould be between" + "  [ " + strFy + " ]",
                                    BrileNex.Apps0910.Library.Messages.Gen_HdgInvalidDate, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Cancel = true;
                            }
                        }
                    }
                    catch
                    { }
                }
            }
        }
        private void CllVldtdDgvCgMain(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow aRow = dgvCgMain.Rows[e.RowIndex];
            DataGridViewColumn aCol = dgvCgMain.Columns[e.ColumnIndex];
            if (aRow != null && aRow.DataBoundItem != null) // this skips the new row
            {
                BrileNex.ITax0910.Data.Anx_Cg_Mn anAnxCgMn = (BrileNex.ITax0910.Data.Anx_Cg_Mn)aRow.DataBoundItem;
                if (aCol == this.dgvcQty || aCol == this.dgvcSale_Rate ||aCol == this.dgvcSale_Value || aCol == this.dgvcCost_Rate ||aCol == this.dgvcCost_Value)
                {
                    if (anAnxCgMn.Sale_Value == 0)
                        anAnxCgMn.Sale_Value = anAnxCgMn.Qty * anAnxCgMn.Sale_Rate;

                    if (anAnxCgMn.Cost_Value == 0)
                        anAnxCgMn.Cost_Value = anAnxCgMn.Qty * anAnxCgMn.Cost_Rate;

                    BrileNex.Apps0910.Library.Utils_Gui.ResetDgvBindings(this.dgvCgMain, this.mblSiMain.ResetBindings);
                }
            }
        }
        private void DataErrDgvCgMain(object sender, DataGridViewDataErrorEventArgs e)
        {
            BrileNex.Apps0910.Library.UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }
        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
        {
            ControlsChanged = true;
        }
        private void RwVlgDgvCgMain(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewRow aRow = dgvCgMain.Rows[e.RowIndex];
            if (aRow != null && aRow.DataBoundItem != null) // this skips the new row
            {
                BrileNex.ITax0910.Data.Anx_Cg_Mn anAnxCgMn = (BrileNex.ITax0910.Data.Anx_Cg_Mn)aRow.DataBoundItem;
            }
        }		  
        #endregion Events Cg Main

        #region Events Cg Others
        private void CccDgvCgMain(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewColumn aCol = dgvCgMain.Columns[e.ColumnIndex];
            DataGridViewRow aRow = dgvCgMain.Rows[e.RowIndex];
            if (aRow != null && aRow.DataBoundItem != null) // this skips the new row
            {
                BrileNex.ITax0910.Data.Anx_Cg_Mn anAnxCgMn = (BrileNex.ITax0910.Data.Anx_Cg_Mn)aRow.DataBoundItem;
                if (aCol == this.dgvcBtnInvdlExp)
                {
            		System.Collections.Generic.List<BrileNex.ITax0910.Data.Anx_Cg_Othr> lsInvdl = new System.Collections.Generic.List<BrileNex.ITax0910.Data.Anx_Cg_Othr>(anAnxCgMn.IndividualExpenses);
						System.ComponentModel.BindingList<BrileNex.ITax0910.Data.Anx_Cg_Othr> blInvdl = new System.ComponentModel.BindingList<BrileNex.ITax0910.Data.Anx_Cg_Othr>(lsInvdl);
						Forms.FrmAnxCGainsDedExp frmInvdl = new FrmAnxCGainsDedExp(anAnxCgMn, blInvdl, new EventHandler(ControlsChangedHandler));
						frmInvdl.ShowSectionsColumn = false;
						frmInvdl.ShowDialog();
						anAnxCgMn.IndividualExpenses = lsInvdl.ToArray();
                }
            }
        }
        #endregion Events Cg Others
    }
}
