/*
 * Loads, edits, imports from CSV and saves one year's Anx_ItFa data for the current client across
 * six tabs: balance sheet and P&L parameter controls (npcBs, npcPl), an other-info grid and three
 * quantity grids. The constructor and CustomInitialize set up controls and fetch the parameter
 * arrays, and the Shown event then calls RetrieveData, which wraps the fetched ItFaInfo lists in
 * BindingLists bound to the grids. Change handlers are attached only after binding, so loading
 * never marks the form dirty, while user edits and imports set ControlsChanged and enable Save.
 * DoSave reads the same lists back, drops rows judged empty and passes one ItFaInfo to ItFaSave;
 * closing with unsaved changes asks whether to save first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

using log4net;

using tattva2.csv;

namespace BrileNex.ITax0910.Forms
  {
  #region                Main Form Definition

  /// <summary>
  /// Each instance edits the single year passed to the constructor and reaches data only through
  /// the client interface's ITax manager.
  /// </summary>
  internal class FrmAnxItFa : Form
    {
    #region                Instance variablesy

    /// <summary>
    /// Set by RetrieveData when loading throws, so ShownFrmAnxItFa can close the form instead of
    /// showing empty grids.
    /// </summary>
    private bool mCloseThisForm = false;
    /// <summary>
    /// Dirty flag read by FrmClosing and DoSave; true after any handled edit, row removal or
    /// successful import, false after load or a successful save.
    /// </summary>
    private bool mControlsChanged = false;
    /// <summary>
    /// The default of 1 is always replaced by the constructor; the value keys both ItFaRetrieve and
    /// the ItFaInfo built on save.
    /// </summary>
    private int mYear_CN = 1;
    private Apps0910.Forms.iClientInterface mClientInterface = null;
    private iGuiITax mDataMngr = null;

    /// <summary>
    /// Parameter definitions handed to npcBs.Bind and npcPl.Bind; RetrieveParams fills them in
    /// CustomInitialize, before RetrieveData binds anything.
    /// </summary>
    private Data.Parameter[] mParamsBs = null;
    private Data.Parameter[] mParamsPl = null;

    /// <summary>
    /// Backing list for the other-info grid; mblFaOi wraps this same list, so grid edits land here
    /// and DoSave reads them directly.
    /// </summary>
    private List<Data.Anx_ItFa> mFaOi = new List<Data.Anx_ItFa>();
    private BindingList<Data.Anx_ItFa> mblFaOi = null;

    /// <summary>
    /// The three quantity lists follow the same pattern: each BindingList wraps its List, so rows
    /// added to the List by an import need ResetBindings before the grid shows them.
    /// </summary>
    private List<Data.Anx_ItFa_Qd> mQdTrdg = new List<Data.Anx_ItFa_Qd>();
    private BindingList<Data.Anx_ItFa_Qd> mBlQdTrdg = null;
    private List<Data.Anx_ItFa_Qd> mQdRm = new List<Data.Anx_ItFa_Qd>();
    private BindingList<Data.Anx_ItFa_Qd> mBlQdRm = null;
    private List<Data.Anx_ItFa_Qd> mQdFg = new List<Data.Anx_ItFa_Qd>();
    private BindingList<Data.Anx_ItFa_Qd> mBlQdFg = null;

    /// <summary>
    /// Shared by both parameter controls; npc_ValidateData forwards every ValidateData event to it.
    /// </summary>
    private NewPrmCtrlHelper<Data.Anx_ItFa> npch_ItFa = new NewPrmCtrlHelper<Data.Anx_ItFa>();

    #endregion

    private TabControl tabControl;
    private TabPage tpOi;
    private Label lblOi;
    private DataGridView dgvFaOi;
    private Button btnImportCsv;
    private Button btnSave;
    private DataGridViewTextBoxColumn dgvcOiFa_Desc;
    private DataGridViewTextBoxColumn dgvcOiFa_Amt;
    private OpenFileDialog ofdCsvImport;
    private TextBox tbAsset;
    private Label lblAsset;
    private TextBox tbLiab;
    private Label lblLiab;
    private TextBox tbPlPbt;
    private Label lblPlPbt;
    private TextBox tbPlDr;
    private Label lblPlDr;
    private TextBox tbPlCr;
    private Label lblPlCr;
    private TabPage tpQdTrdg;
    private TabPage tpQdRm;
    private TabPage tpQdFg;
    private DataGridView dgvQdRm;
    private Label lblQdRm;
    private DataGridView dgvQdTrdg;
    private DataGridViewTextBoxColumn dgvcTgItm_Name;
    private DataGridViewComboBoxColumn dgvcTgItm_Unit;
    private DataGridViewTextBoxColumn dgvcTgOpng_Stk;
    private DataGridViewTextBoxColumn dgvcTgPrchs_Prv;
    private DataGridViewTextBoxColumn dgvcTgSales;
    private DataGridViewTextBoxColumn dgvcTgClsg_Stk;
    private DataGridViewTextBoxColumn dgvcTgShortg_Xcs;
    private Label lblQdTrdg;
    private DataGridView dgvQdFg;
    private Label lblQdFg;
    private DataGridViewTextBoxColumn dgvcRmItm_Name;
    private DataGridViewComboBoxColumn dgvcRmItm_Unit;
    private DataGridViewTextBoxColumn dgvcRmOpng_Stk;
    private DataGridViewTextBoxColumn dgvcRmPrchs_Prv;
    private DataGridViewTextBoxColumn dgvcRmPrvs_Cnsmptn;
    private DataGridViewTextBoxColumn dgvcRmSales;
    private DataGridViewTextBoxColumn dgvcRmClsg_Stk;
    private DataGridViewTextBoxColumn dgvcRmYld_Fp;
    private DataGridViewTextBoxColumn dgvcRmYld_Pc;
    private DataGridViewTextBoxColumn dgvcRmShortg_Xcs;
    private DataGridViewTextBoxColumn dgvcFgItm_Name;
    private DataGridViewComboBoxColumn dgvcFgItm_Unit;
    private DataGridViewTextBoxColumn dgvcFgOpng_Stk;
    private DataGridViewTextBoxColumn dgvcFgPrchs_Prv;
    private DataGridViewTextBoxColumn dgvcFgPrvs_Cnsmptn;
    private DataGridViewTextBoxColumn dgvcFgSales;
    private DataGridViewTextBoxColumn dgvcFgClsg_Stk;
    private DataGridViewTextBoxColumn dgvcFgShortg_Xcs;
    private TabPage tpBs;
    private NewPrmCtrl npcBs;
    private TabPage tpPl;
    private NewPrmCtrl npcPl;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// InitializeComponent must run before CustomInitialize, because the latter configures npcBs,
    /// npcPl and the grids that the designer code creates.
    /// </summary>
    public FrmAnxItFa(Apps0910.Forms.iClientInterface pClientInterface, int pYear_CN)
      {
      mClientInterface = pClientInterface;
      // The data manager is taken once here and used for retrieve, save and the finalisation
      // check.
      mDataMngr = mClientInterface.ITax;
      mYear_CN = pYear_CN;

      InitializeComponent();

      CustomInitialize();
      }

    private void CustomInitialize()
      {
      #region                Initialize Controls

      // Layout stays suspended while widths, styles and combo lists change, and resumes at the end
      // of this method.
      this.SuspendLayout();

      npcBs.ParamDescCol.Width = 490;
      npcBs.Splitter.SplitterDistance = 220;

      npcPl.ParamDescCol.Width = 490;
      npcPl.Splitter.SplitterDistance = 220;

      // With auto-generation off, only the designer columns appear, each matched to a row property
      // through its DataPropertyName.
      dgvFaOi.AutoGenerateColumns = false;

      dgvQdTrdg.AutoGenerateColumns = false;
      dgvQdRm.AutoGenerateColumns = false;
      dgvQdFg.AutoGenerateColumns = false;

      Utils_Gui.SetFormProperties(this, Apps0910.Forms.ConstantsGui.KlrForm, null, null);
      Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false,
                                    ConstBttn.KlrSave, "btnSave", Cursors.Hand);

      Utils_Gui.SetButtonProperties(
          btnImportCsv,
          Messages.FrmAnxFbt_TTipErrImportXcelFile, false,
          ConstBttn.KlrLoad,
          "btnLoad",
          Cursors.Hand);

      // The three unit combo columns receive the same QdUnits description/value pairs, so the
      // Itm_Unit cells of all quantity grids accept the same codes.
      Apps0910.Data.ListControlItem.AssignListToDgvcCombo(dgvcTgItm_Unit,
                          UtilsApp.StringPairs(Data.QdUnits.sDesc,
                                               Data.QdUnits.iValue, false));

      Apps0910.Data.ListControlItem.AssignListToDgvcCombo(dgvcRmItm_Unit,
                          UtilsApp.StringPairs(Data.QdUnits.sDesc,
                                               Data.QdUnits.iValue, false));

      Apps0910.Data.ListControlItem.AssignListToDgvcCombo(dgvcFgItm_Unit,
                          UtilsApp.StringPairs(Data.QdUnits.sDesc,
                                               Data.QdUnits.iValue, false));

      Utils_Gui.SetTabPgKlr(new TabPage[] {
              tpBs, tpPl, tpOi, tpQdTrdg, tpQdRm, tpQdFg },
          Apps0910.Forms.ConstantsGui.KlrScrn_DE, "");

      // Removing a quantity row does not raise CellValueChanged, so RowsRemoved is wired
      // separately to mark the form changed; it is attached before any data is bound.
      foreach (DataGridView dgv in new DataGridView[] { dgvQdFg, dgvQdRm, dgvQdTrdg })
        dgv.RowsRemoved +=
                    new DataGridViewRowsRemovedEventHandler(ControlsChangedHandler);

      #endregion

      // Must precede RetrieveData, because BindBsPl passes mParamsBs and mParamsPl to the
      // controls.
      RetrieveParams();

      // Totals are recomputed each time a row in a parameter grid finishes validation, not on each
      // keystroke.
      npcBs.DgvParam.RowValidated +=
                      new DataGridViewCellEventHandler(ShowTot_BS);
      npcPl.DgvParam.RowValidated +=
                      new DataGridViewCellEventHandler(ShowTot_PL);

      this.ResumeLayout(false);
      }

    /// <summary>
    /// Called once from the Shown handler; any exception is reported and flags the form for closing
    /// rather than propagating.
    /// </summary>
    private void RetrieveData()
      {
      try
        {
        // The quantity lists are emptied before refilling so retrieved rows are not appended to
        // earlier ones.
        mQdTrdg.Clear();
        mQdRm.Clear();
        mQdFg.Clear();

        Data.ItFaInfo info = mDataMngr.ItFaRetrieve(mYear_CN);

        // Both parameter controls get the same particulars list taken from the retrieved master
        // notes.
        string[] participantList = Data.Mst_Partic.GetStringArray(info.MasterParticNotes);

        npcBs.ParticItems.AddRange(participantList);
        npcPl.ParticItems.AddRange(participantList);

        string[] xStrArr = new string[] { };
        // An empty string array is passed as the last argument; the result rows for the other-info
        // grid come from info.FaOi.
        Data.Anx_ItFa[] itFaOiArr = Data.Anx_ItFa.ConstructGridDisplayData(info.FaOi, "ItOi", xStrArr);


        mFaOi.AddRange(itFaOiArr);
        mblFaOi = new BindingList<Data.Anx_ItFa>(mFaOi);
        dgvFaOi.DataSource = mblFaOi;

        mQdTrdg.AddRange(info.FaQdTrdg);
        mBlQdTrdg = new BindingList<Data.Anx_ItFa_Qd>(mQdTrdg);
        dgvQdTrdg.DataSource = mBlQdTrdg;
        // Applied to each quantity grid right after binding; the other-info grid does not get this
        // call and its designer settings forbid adding rows.
        Utils_Gui.KeepDgvNewRow(dgvQdTrdg, mBlQdTrdg);

        mQdRm.AddRange(info.FaQdRm);
        mBlQdRm = new BindingList<Data.Anx_ItFa_Qd>(mQdRm);
        dgvQdRm.DataSource = mBlQdRm;
        Utils_Gui.KeepDgvNewRow(dgvQdRm, mBlQdRm);

        mQdFg.AddRange(info.FaQdFg);
        mBlQdFg = new BindingList<Data.Anx_ItFa_Qd>(mQdFg);
        dgvQdFg.DataSource = mBlQdFg;
        Utils_Gui.KeepDgvNewRow(dgvQdFg, mBlQdFg);

        // Binding happens before the change handlers below are attached, so the values set while
        // binding do not count as user edits.
        BindBsPl(info);

        npcBs.NpcChanged += new EventHandler(ControlsChangedHandler);
        npcPl.NpcChanged += new EventHandler(ControlsChangedHandler);


        dgvFaOi.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);

        dgvQdTrdg.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
        dgvQdRm.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
        dgvQdFg.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);

        // Clears anything flagged during loading and leaves Save disabled until a real change
        // occurs.
        ControlsChanged = false;
        btnSave.Enabled = false;
        }
      catch (Exception exc)
        {
        mClientInterface.DisplayException(exc);
        mCloseThisForm = true;
        }
      }

    private void RetrieveParams()
      {
      // Both lookups use the same numeric second key; the first key selects the balance sheet or
      // the P&L parameter set.
      mParamsBs = ((Data.ParamColl)Data.MasterParams.Instance)["ItBs", 9];
      mParamsPl = ((Data.ParamColl)Data.MasterParams.Instance)["ItPl", 9];
      }

    /// <summary>
    /// Rebinds both parameter controls from pInfo, clears the dirty flag and brings the balance
    /// sheet tab to the front.
    /// </summary>
    private void BindBsPl(Data.ItFaInfo pInfo)
      {
      npcBs.Bind<Data.Anx_ItFa>(mClientInterface, pInfo.FaBs, mParamsBs);
      npcPl.Bind<Data.Anx_ItFa>(mClientInterface, pInfo.FaPl, mParamsPl);

      ControlsChanged = false;
      tabControl.SelectedTab = tpBs;      
      }

    /// <summary>
    /// Runs once the form is first displayed; data loading happens here rather than in the
    /// constructor, so load errors surface on a visible form.
    /// </summary>
    private void ShownFrmAnxItFa(object sender, EventArgs e)
      {
      // The tab pages are cycled before any data is retrieved.
      Utils_Gui.CycleThroughTabPages(tabControl);

      RetrieveData();

      if ( mCloseThisForm )  
        {
        this.Close();
        }
      // Clears the flag again after loading so that no event raised during load leaves the form
      // marked as changed.
      mControlsChanged = false;
      }

    /// <summary>
    /// Wired by the designer to the ValidateData event of both npcBs and npcPl.
    /// </summary>
    void npc_ValidateData(NewPrmCtrlEventArgs pEvent)
      {
      npch_ItFa.HandleValidateDataEvent(pEvent);
      }

    #region                Controls Changed Handler

    private bool ControlsChanged
      {
      get
        {
        return mControlsChanged;
        }
      set
        {
        mControlsChanged = value;
        }
      }

    /// <summary>
    /// Takes object and EventArgs, so it can serve as the handler for EventHandler, cell,
    /// row-removed and NpcChanged events alike, since each of those argument types derives from
    /// EventArgs.
    /// </summary>
    private void ControlsChangedHandler(object pSender, System.EventArgs pEvent)
      {
      ControlsChanged = true;
      btnSave.Enabled = true;
      }
    #endregion
    #region                Buttons Handler

    /// <summary>
    /// Prompts only when ControlsChanged is true; an unchanged form closes without asking.
    /// </summary>
    private void FrmClosing(object sender, FormClosingEventArgs e)
      {
      if ( ControlsChanged )
        {
        DialogResult result =
                MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);

        if ( result.Equals(DialogResult.Yes) )
          {
          // If DoSave returns false the close is cancelled and the form stays open with its edits
          // intact.
          e.Cancel = !DoSave();
          }
        else
          {
          this.Dispose(true);
          }
        }
      }

    private void ClickBtnSave(object sender, EventArgs e)
      {
      DoSave();
      }


    /// <summary>
    /// Returns true when nothing changed or the save succeeded, and false only when an exception
    /// was caught; FrmClosing relies on that to decide whether to cancel.
    /// </summary>
    private bool DoSave()
      {
      bool result = true;
      if ( ControlsChanged )
        {
        try
          {
          // Called before anything is built, so an exception here skips the whole save and leaves
          // the dirty flag set.
          mDataMngr.CheckReturnFinalised(true);

          Data.ItFaInfo info = new Data.ItFaInfo(mYear_CN);
          info.CustId = mDataMngr.CurrentClient.Cust_Id;
          // These filters read the same List objects the grids are bound to, so the current grid
          // contents are what gets saved.
          info.FaOi = FilterBadDataBeforeSaveMn(mFaOi);
          info.FaQdTrdg = FilterBadDataBeforeSaveMnQd(mQdTrdg);
          info.FaQdRm = FilterBadDataBeforeSaveMnQd(mQdRm);
          info.FaQdFg = FilterBadDataBeforeSaveMnQd(mQdFg);
          info.FaBs = FilterBadDataBeforeSaveMnBsPl(npcBs.Data<Data.Anx_ItFa>());
          info.FaPl = FilterBadDataBeforeSaveMnBsPl(npcPl.Data<Data.Anx_ItFa>());
          // SetDefaults runs after every collection has been filtered and assigned, with the
          // current client's Cust_Id.
          info.SetDefaults(mClientInterface.ITax.CurrentClient.Cust_Id);

          mDataMngr.ItFaSave(info);

          string sCust = mClientInterface.ITax.CurrentClient.Cust_Cd;
          MessageBox.Show("FA Module for Client  '" + sCust + "'  Saved . . .",
                          Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK,
                          MessageBoxIcon.Warning);

          // Only reached after ItFaSave returns without throwing; the flag is cleared and the
          // first tab is selected.
          ControlsChanged = false;
          tabControl.SelectedIndex = 0;
          }
        catch (Exception exc)
          {
          result = false;
          mClientInterface.DisplayException(exc);
          }
        }

      return result;
      }

    /// <summary>
    /// Keeps rows whose RowHasValue is true and renumbers their Fa_Ctr from 1 in list order,
    /// changing the original objects. Example: rows A (empty), B, C become B with Fa_Ctr 1 and C
    /// with Fa_Ctr 2.
    /// </summary>
    private Data.Anx_ItFa[] FilterBadDataBeforeSaveMn(List<Data.Anx_ItFa> pList)
      {
      List<Data.Anx_ItFa> list = new List<Data.Anx_ItFa>();

      int ctct = 1;
      foreach (Data.Anx_ItFa itFa in pList)
        {
        if (itFa.RowHasValue)
          {
          itFa.Fa_Ctr = ctct++;
          list.Add(itFa);
          }
        }
      return list.ToArray();
      }

    /// <summary>
    /// A row is kept only if its amount is non-zero and its code is not the empty string. Example:
    /// code ItBsCptl with amount 0 is dropped, and the same code with 500 is kept. A null code is
    /// not equal to string.Empty, so it passes the second test.
    /// </summary>
    private Data.Anx_ItFa[] FilterBadDataBeforeSaveMnBsPl(List<Data.Anx_ItFa> pList)
      {
      List<Data.Anx_ItFa> list = new List<Data.Anx_ItFa>();

      foreach (Data.Anx_ItFa itFa in pList)
        {
        if (itFa.Fa_Amt != 0 && itFa.P_Fix_Cd != string.Empty)
          list.Add(itFa);
        }
      return list.ToArray();
      }

    /// <summary>
    /// Quantity rows are kept or dropped on RowHasValue alone, and their order and values are not
    /// changed.
    /// </summary>
    private Data.Anx_ItFa_Qd[] FilterBadDataBeforeSaveMnQd(List<Data.Anx_ItFa_Qd> pList)
      {
      List<Data.Anx_ItFa_Qd> list = new List<Data.Anx_ItFa_Qd>();

      foreach (Data.Anx_ItFa_Qd itFa_Qd in pList)
        {
        if (itFa_Qd.RowHasValue)
          list.Add(itFa_Qd);
        }
      return list.ToArray();
      }

    #endregion
    #region                Totalling Routines

    /// <summary>
    /// Recomputes both balance sheet totals from every row bound to npcBs. Codes in the first group
    /// add to the liabilities total, codes in the second group are subtracted from the assets
    /// total, and codes in the third group add to it; any other code, such as ItBsCptlAthrsd or the
    /// ItBsTot codes, is ignored.
    /// </summary>
    private void ShowTot_BS(object sender, DataGridViewCellEventArgs e)
      {
      double liab = 0.0, asset = 0.0;

      foreach (Data.Anx_ItFa itFa in npcBs.Data<Data.Anx_ItFa>())
        {
        switch (itFa.P_Fix_Cd)
          {
          case "ItBsCptl":
          case "ItBsCptlSAM":

          case "ItBsRsrvReval":
          case "ItBsRsrvCaptl":
          case "ItBsRsrvStatry":
          case "ItBsRsrvRdmtn":
          case "ItBsRsrvSecPrm":
          case "ItBsRsrvDebRdm":
          case "ItBsRsrvGnrl":
          case "ItBsRsrvPL":
          case "ItBsRsrvOthr":

          case "ItBsSlDeb":
          case "ItBsSlFc":
          case "ItBsSlRBnk":
          case "ItBsSlROthr":

          case "ItBsUlLtBnk":
          case "ItBsUlLtOthr":
          case "ItBsUlStBnk":
          case "ItBsUlStOthr":
          case "ItBsDfrdTax":
            // Example: ItBsCptl 1000 and ItBsSlDeb 500 give liab 1500, displayed as "1,500.00"
            // under an en-US style culture.
            liab += itFa.Fa_Amt;
            break;

          case "ItBsFaDpr":

          case "ItBsClSndryCr":
          case "ItBsClLsdAsst":
          case "ItBsClUnpdDiv":
          case "ItBsClUnpdMd":
          case "ItBsClUnpdCm":
          case "ItBsClIntAccrd":
          case "ItBsClIntUndue":
          case "ItBsProvIt":
          case "ItBsProvFbt":
          case "ItBsProvWt":
          case "ItBsProvLSG":
          case "ItBsProvOthr":
          case "ItBsProvPDiv":
          case "ItBsProvTDiv":
            // These codes reduce the assets total. Example: ItBsFaGross 800 and ItBsFaDpr 200 give
            // asset 600.
            asset -= itFa.Fa_Amt;
            break;

          case "ItBsFaGross":
          case "ItBsFaCWinP":

          case "ItBsIvLiQtd":
          case "ItBsIvLiUQtd":

          case "ItBsIvTiEqty":
          case "ItBsIvTiPrfc":
          case "ItBsIvTiDeb":

          case "ItBsStkStore":
          case "ItBsStkRawM":
          case "ItBsStkSip":
          case "ItBsStkFgTg":

          case "ItBsSDrSix":
          case "ItBsSDrOthr":

          case "ItBsBalCash":
          case "ItBsBalBank":

          case "ItBsOthrCAsst":
          case "ItBsAdvSCo":
          case "ItBsAdvRcvrbl":
          case "ItBsAdvDepost":
          case "ItBsAdvRvnuA":

          case "ItBsMiscExp":
          case "ItBsDfrdTxA":
          case "ItBsPLacc":
            asset += itFa.Fa_Amt;
            break;
          }
        }
      // N2 formats with group separators and two decimals in the current culture.
      tbLiab.Text = liab.ToString("N2");
      tbAsset.Text = asset.ToString("N2");
      }

    /// <summary>
    /// Recomputes P&amp;L totals from every row bound to npcPl: listed credit codes add to ac_Cr,
    /// listed debit codes add to ac_Dr, and codes in neither list, such as the provision or
    /// appropriation codes, do not count.
    /// </summary>
    private void ShowTot_PL(object sender, DataGridViewCellEventArgs e)
      {
      double ac_Cr = 0.0, ac_Dr = 0.0;

      foreach (Data.Anx_ItFa itFa in npcPl.Data<Data.Anx_ItFa>())
        {
        switch (itFa.P_Fix_Cd)
          {
          case "ItPlSales":

          case "ItPlTxRued":
          case "ItPlTxRstx":
          case "ItPlTxRvat":
          case "ItPlTxRothr":

          case "ItPlOiRent":
          case "ItPlOiComsn":
          case "ItPlOiDiv":
          case "ItPlOiInt":
          case "ItPlOiPonFa":
          case "ItPlOiPonSTT":
          case "ItPlOiPonInv":
          case "ItPlOiPonCf":
          case "ItPlOiAgri":
          case "ItPlOiOthr":

          case "ItPlClsgStk":
            ac_Cr += itFa.Fa_Amt;
            break;

          case "ItPlOpngStk":
          case "ItPlPurchase":

          case "ItPlTxPcd":
          case "ItPlTxPcvd":
          case "ItPlTxPsad":
          case "ItPlTxPued":
          case "ItPlTxPstx":
          case "ItPlTxPvat":
          case "ItPlTxPothr":

          case "ItPlFrghtIn":
          case "ItPlConsmptnSSP":
          case "ItPlPower":
          case "ItPlRent":
          case "ItPlRepairBldg":
          case "ItPlRepairMchnry":

          case "ItPlC2eSalWgs":
          case "ItPlC2eBonus":
          case "ItPlC2eRme":
          case "ItPlC2eLnEncsh":
          case "ItPlC2eLvTB":
          case "ItPlC2eAsf":
          case "ItPlC2eRpf":
          case "ItPlC2eRgf":
          case "ItPlC2eOthrF":
          case "ItPlC2eOthrB":
          case "ItPlC2eFbt":

          case "ItPlInsMdcl":
          case "ItPlInsLife":
          case "ItPlInsKeym":
          case "ItPlInsOthr":

          case "ItPlWSwelfare":

          case "ItPlEntrtnmt":
          case "ItPlHsptlty":
          case "ItPlConfrnc":
          case "ItPlSalesPromtn":
          case "ItPlAdvrtsmnt":
          case "ItPlCommssn":
          case "ItPlHotel":
          case "ItPlTavelExp":
          case "ItPlConvy":
          case "ItPlTele":
          case "ItPlGustHs":
          case "ItPlClub":
          case "ItPlFstvl":
          case "ItPlSchlrshp":
          case "ItPlGift":
          case "ItPlDonatn":

          case "ItPlRtPued":
          case "ItPlRtPstx":
          case "ItPlRtPvat":
          case "ItPlRtPcss":
          case "ItPlRtPothr":

          case "ItPlAudtFee":
          case "ItPlOthrExp":
          case "ItPlBadDebts":
          case "ItPlProvBadD":
          case "ItPlOthrProv":
          case "ItPlInterest":
          case "ItPlDprctn":
            ac_Dr += itFa.Fa_Amt;
            break;
          }
        }

      tbPlCr.Text = ac_Cr.ToString("N2");
      tbPlDr.Text = ac_Dr.ToString("N2");
      // The difference goes negative when debits exceed credits. Example: credits 1000 and debits
      // 1250 display "-250.00".
      tbPlPbt.Text = (ac_Cr - ac_Dr).ToString("N2");
      }

    #endregion

    /// <summary>
    /// Handles DataError for all four grids, which the designer wires to this method.
    /// </summary>
    private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
      {
      UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
      }

    #region                Import  Csv

    /// <summary>
    /// Imports into whichever tab is selected; each branch changes only that tab's data, and no tab
    /// match means nothing happens.
    /// </summary>
    private void ClickBtnImport(object sender, EventArgs e)
      {
      if (tabControl.SelectedTab == tpBs)//Balance-Sheet
        Bal_Sheet(sender, e);
      else if (tabControl.SelectedTab == tpPl)//P&L Account
        P_Loss(sender, e);
      else if (tabControl.SelectedTab == tpOi)//Other Info
        Other_Info(sender, e);
      else if (tabControl.SelectedTab == tpQdTrdg)//Quantiative Details - TRADING
        QnttvDtls_T(sender, e);
      else if (tabControl.SelectedTab == tpQdRm)//Quantiative Details - RAW MATERIALS
        QnttvDtls_Rm(sender, e);
      else if (tabControl.SelectedTab == tpQdFg)//Quantiative Details - FINISHED GOODS
        QnttvDtls_Fg(sender, e);
      }

    /// <summary>
    /// Replaces the entire balance sheet contents with the rows read from a CSV file, provided the
    /// row count is exactly right. Each row's Fa_Ctr picks its code from p_Fix_Arr by position, so
    /// the file's row numbering decides each amount's classification in ShowTot_BS.
    /// </summary>
    private void Bal_Sheet(object sender, System.EventArgs e)
      {
      #region                Balance Sheet
      // Index 0 is an empty placeholder, so Fa_Ctr 1 maps to the first real code. Example: Fa_Ctr
      // 2 becomes "ItBsCptl".
      string[] p_Fix_Arr = new string[] { 
                "",
                "ItBsCptlAthrsd",
                "ItBsCptl",
                "ItBsCptlSAM",

                "ItBsRsrvReval",
                "ItBsRsrvCaptl",
                "ItBsRsrvStatry",
                "ItBsRsrvRdmtn",
                "ItBsRsrvSecPrm",
                "ItBsRsrvDebRdm",
                "ItBsRsrvGnrl",
                "ItBsRsrvOthr",
                "ItBsRsrvPL",

                "ItBsSlDeb",
                "ItBsSlFc",
                "ItBsSlRBnk",
                "ItBsSlROthr",

                "ItBsUlLtBnk",
                "ItBsUlLtOthr",
                "ItBsUlStBnk",
                "ItBsUlStOthr",
                "ItBsDfrdTax",

                "ItBsFaGross",
                "ItBsFaDpr",
                "ItBsFaCWinP",

                "ItBsIvLiQtd",
                "ItBsIvLiUQtd",

                "ItBsIvTiEqty",
                "ItBsIvTiPrfc",
                "ItBsIvTiDeb",

                "ItBsStkStore",
                "ItBsStkRawM",
                "ItBsStkSip",
                "ItBsStkFgTg",

                "ItBsSDrSix",
                "ItBsSDrOthr",

                "ItBsBalCash",
                "ItBsBalBank",

                "ItBsOthrCAsst",

                "ItBsAdvSCo",
                "ItBsAdvRcvrbl",
                "ItBsAdvDepost",
                "ItBsAdvRvnuA",

                "ItBsClSndryCr",
                "ItBsClLsdAsst",
                "ItBsClUnpdDiv",
                "ItBsClUnpdMd",
                "ItBsClUnpdCm",
                "ItBsClIntAccrd",
                "ItBsClIntUndue",

                "ItBsProvIt",
                "ItBsProvFbt",
                "ItBsProvWt",
                "ItBsProvLSG",
                "ItBsProvOthr",
                "ItBsProvPDiv",
                "ItBsProvTDiv",

                "ItBsMiscExp",
                "ItBsDfrdTxA",
                "ItBsPLacc",

                "ItBsTotSDr",
                "ItBsTotSCr",
                "ItBsTotSinT",

                "ItBsCashBal"
                                  };

      // The file must yield exactly rExpr - 1 entries, 76 here; any other count shows the error
      // message below and leaves npcBs unchanged.
      int rExpr = 77;

      if (DialogResult.OK == ofdCsvImport.ShowDialog())
        {
        FileStream fStr = null;

        try
          {
          // FileMode.Open requires the file to exist, so a missing file throws, and the catch below
          // reports it through DisplayException.
          fStr = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

          CsvSerializer<Data.Anx_ItFa> csv = new CsvSerializer<Data.Anx_ItFa>();
          Data.Anx_ItFa[] voyuerRows = csv.DeSerialize(fStr);

          MessageBox.Show("FOUND Entries : " + voyuerRows.Length, "Imported Entries . . .",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);

          if (voyuerRows.Length == rExpr - 1) // Expr--Include Header Row
            {
            // The form is marked changed before the rows are rebound, so Save is enabled after a
            // successful import.
            ControlsChangedHandler(sender, e);
            foreach (Data.Anx_ItFa itFa in voyuerRows)
              {
              // Rows whose Fa_Ctr is zero, negative or past the end of p_Fix_Arr keep the code the
              // CSV gave them; only in-range rows are remapped.
              if (itFa.Fa_Ctr > 0 && itFa.Fa_Ctr < rExpr && itFa.Fa_Ctr < p_Fix_Arr.Length)
                {
                itFa.P_Fix_Cd = p_Fix_Arr[itFa.Fa_Ctr];

                //Fa_Desc-->No Need to change Because NOT Impacting Calculation
                //Fa_Amt-->No Need to change Because NOT Impacting Calculation
                }
              }
            // Binding the imported array replaces what npcBs showed before; the retrieved rows are
            // not merged with it.
            npcBs.Bind<Data.Anx_ItFa>(mClientInterface, voyuerRows, mParamsBs);
            }
          else
            {
            MessageBox.Show("Imported Rows Does NOT Tally with COMPUTAX's required Rows (Header+" + (rExpr - 1) +
                                                  ")  !!\n\nPlease Recheck all '.csv' File Entries  . . .",
                            "ERROR in Importing Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          }
        catch (Exception exc)
          {
          mClientInterface.DisplayException(exc);
          }
        finally
          {
          // Closing is wrapped in its own try so an error while closing cannot replace an
          // exception already reported by the catch above.
          if (fStr != null)
            {
            try { fStr.Close(); }
            catch { }
            }
          }
        }
      #endregion
      }

    /// <summary>
    /// Works like Bal_Sheet but for npcPl, with its own code table and an expected count of 100
    /// entries (rExpr 101).
    /// </summary>
    private void P_Loss(object sender, System.EventArgs e)
      {
      string[] p_Fix_Arr = new string[] { 
                "",
                "ItPlSales",
                "ItPlTxRued",
                "ItPlTxRstx",
                "ItPlTxRvat",
                "ItPlTxRothr",
                "ItPlOiRent",
                "ItPlOiComsn",
                "ItPlOiDiv",
                "ItPlOiInt",
                "ItPlOiPonFa",
                "ItPlOiPonSTT",
                "ItPlOiPonInv",
                "ItPlOiPonCf",
                "ItPlOiAgri",
                "ItPlOiOthr",
                "ItPlClsgStk",

                "ItPlOpngStk",
                "ItPlPurchase",
                "ItPlTxPcd",
                "ItPlTxPcvd",
                "ItPlTxPsad",
                "ItPlTxPued",
                "ItPlTxPstx",
                "ItPlTxPvat",
                "ItPlTxPothr",
                "ItPlFrghtIn",
                "ItPlConsmptnSSP",
                "ItPlPower",
                "ItPlRent",
                "ItPlRepairBldg",
                "ItPlRepairMchnry",

                "ItPlC2eSalWgs",
                "ItPlC2eBonus",
                "ItPlC2eRme",
                "ItPlC2eLnEncsh",
                "ItPlC2eLvTB",
                "ItPlC2eAsf",
                "ItPlC2eRpf",
                "ItPlC2eRgf",
                "ItPlC2eOthrF",
                "ItPlC2eOthrB",
                "ItPlC2eFbt",
                "ItPlInsMdcl",
                "ItPlInsLife",
                "ItPlInsKeym",
                "ItPlInsOthr",
                "ItPlWSwelfare",

                "ItPlEntrtnmt",
                "ItPlHsptlty",
                "ItPlConfrnc",
                "ItPlSalesPromtn",
                "ItPlAdvrtsmnt",
                "ItPlCommssn",
                "ItPlHotel",
                "ItPlTavelExp",
                "ItPlConvy",
                "ItPlTele",
                "ItPlGustHs",
                "ItPlClub",
                "ItPlFstvl",
                "ItPlSchlrshp",
                "ItPlGift",
                "ItPlDonatn",

                "ItPlRtPued",
                "ItPlRtPstx",
                "ItPlRtPvat",
                "ItPlRtPcss",
                "ItPlRtPothr",
                "ItPlAudtFee",
                "ItPlOthrExp",
                "ItPlBadDebts",
                "ItPlProvBadD",
                "ItPlOthrProv",
                "ItPlInterest",
                "ItPlDprctn",

                "ItPlProvCurTx",
                "ItPlProvFbt",
                "ItPlProvDfrdTx",
                "ItPlBalBfd",
                "ItPlAppRSrpls",
                "ItPlAppPDiv",
                "ItPlAppTxDiv",
                "ItPlAppDivEYr",
                "ItPlGRcpts",
                "ItPlGProfit",
                "ItPlExpns",
                "ItPlNetProfit"
                                };

      int rExpr = 101;

      if (DialogResult.OK == ofdCsvImport.ShowDialog())
        {
        FileStream fStr = null;

        try
          {
          fStr = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

          CsvSerializer<Data.Anx_ItFa> csv = new CsvSerializer<Data.Anx_ItFa>();
          Data.Anx_ItFa[] voyuerRows = csv.DeSerialize(fStr);

          MessageBox.Show("FOUND Entries : " + voyuerRows.Length, "Imported Entries . . .",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);

          // A count mismatch leaves npcPl untouched and only shows the message.
          if (voyuerRows.Length == rExpr - 1) // Expr--Include Header Row
            {
            ControlsChangedHandler(sender, e);
            foreach (Data.Anx_ItFa itFa in voyuerRows)
              {
              if (itFa.Fa_Ctr > 0 && itFa.Fa_Ctr < rExpr && itFa.Fa_Ctr < p_Fix_Arr.Length)
                {
                itFa.P_Fix_Cd = p_Fix_Arr[itFa.Fa_Ctr];

                //Fa_Desc-->No Need to change Because NOT Impacting Calculation

                //Fa_Amt-->No Need to change Because NOT Impacting Calculation
                }
              }
            npcPl.Bind<Data.Anx_ItFa>(mClientInterface, voyuerRows, mParamsPl);
            }
          else
            {
            MessageBox.Show("Imported Rows Does NOT Tally with COMPUTAX's required Rows (Header+" + (rExpr - 1) +
                                                  ")  !!\n\nPlease Recheck all '.csv' File Entries  . . .",
                            "ERROR in Importing Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          }
        catch (Exception exc)
          {
          mClientInterface.DisplayException(exc);
          }
        finally
          {
          if (fStr != null)
            {
            try { fStr.Close(); }
            catch { }
            }
          }
        }
      }

    /// <summary>
    /// Unlike the other imports, this one creates no rows: it copies amounts onto the existing
    /// other-info rows, matched by code.
    /// </summary>
    private void Other_Info(object sender, System.EventArgs e)
      {
      string[] p_Fix_Arr = new string[] { 
                "",
                "ItOiAcgMthd",
                "ItOiAcgMthdChng",
                "ItOiPlDvtn",

                "ItOiClsgStkRM",
                "ItOiClsgStkFG",

                "ItOiCSValnChngs",
                "ItOiPlDvtn2",
                "ItOiSec28Itms",
                "ItOiPrfrmaCr",
                "ItOiEscltnClaim",
                "ItOiIncmOI",
                "ItOiCaptlRcpt",
                "ItOiCrUed",
                "ItOiCrStx",
                "ItOiCrVat",
                "ItOiCrOthr",
                
                "ItOiPG33",
                "ItOiTax41",
                
                "ItOiIE_DrCr"
                };

      // The expected count follows the table length, so adding a code here raises the number of
      // entries the file must contain by one.
      int rExpr = p_Fix_Arr.Length; //Expr--Include Header Row

      if (DialogResult.OK == ofdCsvImport.ShowDialog())
        {
        FileStream fStr = null;

        try
          {
          fStr = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

          CsvSerializer<Data.Anx_ItFa> csv = new CsvSerializer<Data.Anx_ItFa>();
          Data.Anx_ItFa[] voyuerRows = csv.DeSerialize(fStr);

          MessageBox.Show("FOUND Entries : " + voyuerRows.Length, "Imported Entries . . .",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);

          if (voyuerRows.Length == rExpr - 1)
            {
            ControlsChangedHandler(sender, e);
            foreach (Data.Anx_ItFa itFa in voyuerRows)
              {
              // There is no upper bound check against p_Fix_Arr here; rExpr equals its length, so
              // the test below already keeps the index in range.
              if (itFa.Fa_Ctr > 0 && itFa.Fa_Ctr < rExpr)
                {
                // Only the first grid row with a matching P_Fix_Cd gets the amount; an imported
                // code with no matching row is silently ignored.
                foreach (Data.Anx_ItFa rItFa in mblFaOi)
                  {
                  if (rItFa.P_Fix_Cd == p_Fix_Arr[itFa.Fa_Ctr])
                    {
                    rItFa.Fa_Amt = itFa.Fa_Amt;
                    break;
                    }
                  }
                }
              }
            // The amounts were set on the items directly, so ResetBindings makes the grid read
            // every row again and show the new values.
            mblFaOi.ResetBindings();
            }
          else
            {
            MessageBox.Show("Imported Rows Does NOT Tally with COMPUTAX's required Rows (Header+" + (rExpr - 1) +
                                                  ")  !!\n\nPlease Recheck all '.csv' File Entries  . . .",
                            "ERROR in Importing Entries . . .", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          }
        catch (Exception exc)
          {
          mClientInterface.DisplayException(exc);
          }
        finally
          {
          if (fStr != null)
            {
            try { fStr.Close(); }
            catch { }
            }
          }
        }
      }

    /// <summary>
    /// Appends the CSV rows to the trading quantity list instead of replacing it, so importing the
    /// same file twice doubles the rows; the count is not checked.
    /// </summary>
    private void QnttvDtls_T(object sender, System.EventArgs e)
      {
      /*  Importing TRDG COLL  */
      if (DialogResult.OK == ofdCsvImport.ShowDialog())
        {
        FileStream fStr = null;

        try
          {
          fStr = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

          CsvSerializer<Data.Anx_ItFa_Qd> csv = new CsvSerializer<Data.Anx_ItFa_Qd>();
          // The second argument given to DeSerialize differs for each quantity tab.
          Data.Anx_ItFa_Qd[] voyuerRows = csv.DeSerialize(fStr, "CSV-TRDG");

          MessageBox.Show("FOUND Entries : " + voyuerRows.Length, "Imported Entries . . .",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);

          Data.Anx_ItFa_Qd[] iFaQdArr = RefineData(voyuerRows);

          // If every imported row is empty after RefineData, nothing is added and the form is not
          // marked changed.
          if (iFaQdArr.Length > 0)
            {
            ControlsChangedHandler(sender, e);
            // Rows are added to the underlying List, which the BindingList does not notice on its
            // own, so ResetBindings follows.
            mQdTrdg.AddRange(iFaQdArr);
            mBlQdTrdg.ResetBindings();
            }
          else
            {
            MessageBox.Show(Messages.Csv_Msg_NoData, "Imported Entries . . .",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          }
        catch (Exception exc)
          {
          mClientInterface.DisplayException(exc);
          }
        finally
          {
          if (fStr != null)
            {
            try { fStr.Close(); }
            catch { }
            }
          }
        }
      }

    /// <summary>
    /// Same flow as QnttvDtls_T, appending to the raw-material list and refreshing mBlQdRm.
    /// </summary>
    private void QnttvDtls_Rm(object sender, System.EventArgs e)
      {
      /*  Importing RM COLL  */
      if (DialogResult.OK == ofdCsvImport.ShowDialog())
        {
        FileStream fStr = null;

        try
          {
          fStr = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

          CsvSerializer<Data.Anx_ItFa_Qd> csv = new CsvSerializer<Data.Anx_ItFa_Qd>();
          Data.Anx_ItFa_Qd[] voyuerRows = csv.DeSerialize(fStr, "CSV-RM");

          MessageBox.Show("FOUND Entries : " + voyuerRows.Length, "Imported Entries . . .",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);

          Data.Anx_ItFa_Qd[] iFaQdArr = RefineData(voyuerRows);

          if (iFaQdArr.Length > 0)
            {
            ControlsChangedHandler(sender, e);
            mQdRm.AddRange(iFaQdArr);
            mBlQdRm.ResetBindings();
            }
          else
            {
            MessageBox.Show(Messages.Csv_Msg_NoData, "Imported Entries . . .",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          }
        catch (Exception exc)
          {
          mClientInterface.DisplayException(exc);
          }
        finally
          {
          if (fStr != null)
            {
            try { fStr.Close(); }
            catch { }
            }
          }
        }
      }

    /// <summary>
    /// Same flow as QnttvDtls_T, appending to the finished-goods list and refreshing mBlQdFg.
    /// </summary>
    private void QnttvDtls_Fg(object sender, System.EventArgs e)
      {
      /*  Importing FG COLL  */
      if (DialogResult.OK == ofdCsvImport.ShowDialog())
        {
        FileStream fStr = null;

        try
          {
          fStr = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

          CsvSerializer<Data.Anx_ItFa_Qd> csv = new CsvSerializer<Data.Anx_ItFa_Qd>();
          Data.Anx_ItFa_Qd[] voyuerRows = csv.DeSerialize(fStr, "CSV-FG");

          MessageBox.Show("FOUND Entries : " + voyuerRows.Length, "Imported Entries . . .",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);

          Data.Anx_ItFa_Qd[] iFaQdArr = RefineData(voyuerRows);

          if (iFaQdArr.Length > 0)
            {
            ControlsChangedHandler(sender, e);
            mQdFg.AddRange(iFaQdArr);
            mBlQdFg.ResetBindings();
            }
          else
            {
            MessageBox.Show(Messages.Csv_Msg_NoData, "Imported Entries . . .",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          }
        catch (Exception exc)
          {
          mClientInterface.DisplayException(exc);
          }
        finally
          {
          if (fStr != null)
            {
            try { fStr.Close(); }
            catch { }
            }
          }
        }
      }

    /// <summary>
    /// Drops imported quantity rows without a value and normalises the Itm_Unit of the rest in
    /// place, keeping file order.
    /// </summary>
    private Data.Anx_ItFa_Qd[] RefineData(Data.Anx_ItFa_Qd[] pImportedRows)
      {
      List<Data.Anx_ItFa_Qd> list = new List<Data.Anx_ItFa_Qd>();

      foreach (Data.Anx_ItFa_Qd itFa_Qd in pImportedRows)
        {
        if (itFa_Qd.RowHasValue)
          {
          // The unit is replaced by whatever GetValidCode returns, so the unit combo columns can
          // display it.
          itFa_Qd.Itm_Unit = Data.QdUnits.GetValidCode(itFa_Qd.Itm_Unit);
          list.Add(itFa_Qd);
          }
        }
      return list.ToArray();
      }

    #endregion
    #region                Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
      {
      // The components container is released only on an explicit dispose; base.Dispose then
      // handles the controls.
      if (disposing && (components != null))
        {
        components.Dispose();
        }
      base.Dispose(disposing);
      }

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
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
      DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tpBs = new System.Windows.Forms.TabPage();
      this.tbAsset = new System.Windows.Forms.TextBox();
      this.npcBs = new NewPrmCtrl();
      this.lblLiab = new System.Windows.Forms.Label();
      this.lblAsset = new System.Windows.Forms.Label();
      this.tbLiab = new System.Windows.Forms.TextBox();
      this.tpPl = new System.Windows.Forms.TabPage();
      this.npcPl = new NewPrmCtrl();
      this.tbPlPbt = new System.Windows.Forms.TextBox();
      this.lblPlCr = new System.Windows.Forms.Label();
      this.tbPlCr = new System.Windows.Forms.TextBox();
      this.lblPlPbt = new System.Windows.Forms.Label();
      this.lblPlDr = new System.Windows.Forms.Label();
      this.tbPlDr = new System.Windows.Forms.TextBox();
      this.tpOi = new System.Windows.Forms.TabPage();
      this.lblOi = new System.Windows.Forms.Label();
      this.dgvFaOi = new System.Windows.Forms.DataGridView();
      this.dgvcOiFa_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcOiFa_Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tpQdTrdg = new System.Windows.Forms.TabPage();
      this.dgvQdTrdg = new System.Windows.Forms.DataGridView();
      this.dgvcTgItm_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcTgItm_Unit = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.dgvcTgOpng_Stk = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcTgPrchs_Prv = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcTgSales = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcTgClsg_Stk = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcTgShortg_Xcs = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.lblQdTrdg = new System.Windows.Forms.Label();
      this.tpQdRm = new System.Windows.Forms.TabPage();
      this.dgvQdRm = new System.Windows.Forms.DataGridView();
      this.dgvcRmItm_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcRmItm_Unit = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.dgvcRmOpng_Stk = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcRmPrchs_Prv = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcRmPrvs_Cnsmptn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcRmSales = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcRmClsg_Stk = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcRmYld_Fp = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcRmYld_Pc = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcRmShortg_Xcs = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.lblQdRm = new System.Windows.Forms.Label();
      this.tpQdFg = new System.Windows.Forms.TabPage();
      this.dgvQdFg = new System.Windows.Forms.DataGridView();
      this.dgvcFgItm_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcFgItm_Unit = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.dgvcFgOpng_Stk = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcFgPrchs_Prv = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcFgPrvs_Cnsmptn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcFgSales = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcFgClsg_Stk = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvcFgShortg_Xcs = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.lblQdFg = new System.Windows.Forms.Label();
      this.btnImportCsv = new System.Windows.Forms.Button();
      this.btnSave = new System.Windows.Forms.Button();
      this.ofdCsvImport = new System.Windows.Forms.OpenFileDialog();
      this.tabControl.SuspendLayout();
      this.tpBs.SuspendLayout();
      this.tpPl.SuspendLayout();
      this.tpOi.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvFaOi)).BeginInit();
      this.tpQdTrdg.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvQdTrdg)).BeginInit();
      this.tpQdRm.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvQdRm)).BeginInit();
      this.tpQdFg.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvQdFg)).BeginInit();
      this.SuspendLayout();
      // 
      // tabControl
      // 
      this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
      this.tabControl.Controls.Add(this.tpBs);
      this.tabControl.Controls.Add(this.tpPl);
      this.tabControl.Controls.Add(this.tpOi);
      this.tabControl.Controls.Add(this.tpQdTrdg);
      this.tabControl.Controls.Add(this.tpQdRm);
      this.tabControl.Controls.Add(this.tpQdFg);
      this.tabControl.Cursor = System.Windows.Forms.Cursors.Hand;
      this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tabControl.HotTrack = true;
      this.tabControl.Location = new System.Drawing.Point(3, 3);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.ShowToolTips = true;
      this.tabControl.Size = new System.Drawing.Size(773, 395);
      this.tabControl.TabIndex = 2;
      this.tabControl.TabStop = false;
      // 
      // tpBs
      // 
      this.tpBs.Controls.Add(this.tbAsset);
      this.tpBs.Controls.Add(this.npcBs);
      this.tpBs.Controls.Add(this.lblLiab);
      this.tpBs.Controls.Add(this.lblAsset);
      this.tpBs.Controls.Add(this.tbLiab);
      this.tpBs.Location = new System.Drawing.Point(4, 25);
      this.tpBs.Name = "tpBs";
      this.tpBs.Size = new System.Drawing.Size(765, 366);
      this.tpBs.TabIndex = 8;
      this.tpBs.Text = "Balance Sheet";
      this.tpBs.UseVisualStyleBackColor = true;
      // 
      // tbAsset
      // 
      this.tbAsset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.tbAsset.Location = new System.Drawing.Point(646, 214);
      this.tbAsset.Name = "tbAsset";
      this.tbAsset.ReadOnly = true;
      this.tbAsset.Size = new System.Drawing.Size(108, 21);
      this.tbAsset.TabIndex = 7;
      this.tbAsset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // npcBs
      // 
      this.npcBs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.npcBs.Location = new System.Drawing.Point(7, 11);
      this.npcBs.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.npcBs.MinimumSize = new System.Drawing.Size(467, 200);
      this.npcBs.Name = "npcBs";
      this.npcBs.ParticConfig = 1;
      this.npcBs.SectionsColumnVisible = false;
      this.npcBs.Size = new System.Drawing.Size(620, 344);
      this.npcBs.TabIndex = 6;
      this.npcBs.ValidateData += new NewPrmCtrlEventHandler(this.npc_ValidateData);
      // 
      // lblLiab
      // 
      this.lblLiab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblLiab.Location = new System.Drawing.Point(651, 38);
      this.lblLiab.Name = "lblLiab";
      this.lblLiab.Size = new System.Drawing.Size(100, 28);
      this.lblLiab.TabIndex = 4;
      this.lblLiab.Text = "Sources  of Funds";
      this.lblLiab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblAsset
      // 
      this.lblAsset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.lblAsset.Location = new System.Drawing.Point(651, 179);
      this.lblAsset.Name = "lblAsset";
      this.lblAsset.Size = new System.Drawing.Size(100, 32);
      this.lblAsset.TabIndex = 6;
      this.lblAsset.Text = "Application of Funds";
      this.lblAsset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tbLiab
      // 
      this.tbLiab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.tbLiab.Location = new System.Drawing.Point(646, 69);
      this.tbLiab.Name = "tbLiab";
      this.tbLiab.ReadOnly = true;
      this.tbLiab.Size = new System.Drawing.Size(108, 21);
      this.tbLiab.TabIndex = 5;
      this.tbLiab.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // tpPl
      // 
      this.tpPl.Controls.Add(this.npcPl);
      this.tpPl.Controls.Add(this.tbPlPbt);
      this.tpPl.Controls.Add(this.lblPlCr);
      this.tpPl.Controls.Add(this.tbPlCr);
      this.tpPl.Controls.Add(this.lblPlPbt);
      this.tpPl.Controls.Add(this.lblPlDr);
      this.tpPl.Controls.Add(this.tbPlDr);
      this.tpPl.Location = new System.Drawing.Point(4, 25);
      this.tpPl.Name = "tpPl";
      this.tpPl.Size = new System.Drawing.Size(765, 366);
      this.tpPl.TabIndex = 9;
      this.tpPl.Text = "P & L A/c";
      this.tpPl.UseVisualStyleBackColor = true;
      // 
      // npcPl
      // 
      this.npcPl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.npcPl.Location = new System.Drawing.Point(7, 11);
      this.npcPl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.npcPl.MinimumSize = new System.Drawing.Size(467, 200);
      this.npcPl.Name = "npcPl";
      this.npcPl.ParticConfig = 1;
      this.npcPl.SectionsColumnVisible = false;
      this.npcPl.Size = new System.Drawing.Size(620, 344);
      this.npcPl.TabIndex = 1;
      this.npcPl.ValidateData += new NewPrmCtrlEventHandler(this.npc_ValidateData);
      // 
      // tbPlPbt
      // 
      this.tbPlPbt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.tbPlPbt.Location = new System.Drawing.Point(650, 312);
      this.tbPlPbt.Name = "tbPlPbt";
      this.tbPlPbt.ReadOnly = true;
      this.tbPlPbt.Size = new System.Drawing.Size(106, 21);
      this.tbPlPbt.TabIndex = 11;
      this.tbPlPbt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lblPlCr
      // 
      this.lblPlCr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblPlCr.Location = new System.Drawing.Point(668, 35);
      this.lblPlCr.Name = "lblPlCr";
      this.lblPlCr.Size = new System.Drawing.Size(70, 30);
      this.lblPlCr.TabIndex = 6;
      this.lblPlCr.Text = "Total  of Credits";
      this.lblPlCr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tbPlCr
      // 
      this.tbPlCr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.tbPlCr.Location = new System.Drawing.Point(650, 68);
      this.tbPlCr.Name = "tbPlCr";
      this.tbPlCr.ReadOnly = true;
      this.tbPlCr.Size = new System.Drawing.Size(106, 21);
      this.tbPlCr.TabIndex = 7;
      this.tbPlCr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lblPlPbt
      // 
      this.lblPlPbt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.lblPlPbt.Location = new System.Drawing.Point(654, 280);
      this.lblPlPbt.Name = "lblPlPbt";
      this.lblPlPbt.Size = new System.Drawing.Size(100, 29);
      this.lblPlPbt.TabIndex = 10;
      this.lblPlPbt.Text = "Profit Before Tax";
      this.lblPlPbt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblPlDr
      // 
      this.lblPlDr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblPlDr.Location = new System.Drawing.Point(670, 125);
      this.lblPlDr.Name = "lblPlDr";
      this.lblPlDr.Size = new System.Drawing.Size(69, 30);
      this.lblPlDr.TabIndex = 8;
      this.lblPlDr.Text = "Total  Of Debits";
      this.lblPlDr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tbPlDr
      // 
      this.tbPlDr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.tbPlDr.Location = new System.Drawing.Point(650, 158);
      this.tbPlDr.Name = "tbPlDr";
      this.tbPlDr.ReadOnly = true;
      this.tbPlDr.Size = new System.Drawing.Size(106, 21);
      this.tbPlDr.TabIndex = 9;
      this.tbPlDr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // tpOi
      // 
      this.tpOi.Controls.Add(this.lblOi);
      this.tpOi.Controls.Add(this.dgvFaOi);
      this.tpOi.Location = new System.Drawing.Point(4, 25);
      this.tpOi.Name = "tpOi";
      this.tpOi.Size = new System.Drawing.Size(765, 366);
      this.tpOi.TabIndex = 2;
      this.tpOi.Text = "Other Info";
      this.tpOi.UseVisualStyleBackColor = true;
      // 
      // lblOi
      // 
      this.lblOi.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
      this.lblOi.BackColor = System.Drawing.Color.Tan;
      this.lblOi.Location = new System.Drawing.Point(66, 11);
      this.lblOi.Name = "lblOi";
      this.lblOi.Size = new System.Drawing.Size(631, 16);
      this.lblOi.TabIndex = 7;
      this.lblOi.Text = "Other  Informations";
      this.lblOi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // dgvFaOi
      // 
      this.dgvFaOi.AllowUserToAddRows = false;
      this.dgvFaOi.AllowUserToDeleteRows = false;
      this.dgvFaOi.AllowUserToResizeColumns = false;
      this.dgvFaOi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
      this.dgvFaOi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvFaOi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcOiFa_Desc,
            this.dgvcOiFa_Amt});
      this.dgvFaOi.Location = new System.Drawing.Point(66, 28);
      this.dgvFaOi.Name = "dgvFaOi";
      this.dgvFaOi.RowHeadersVisible = false;
      this.dgvFaOi.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dgvFaOi.RowTemplate.Height = 18;
      this.dgvFaOi.Size = new System.Drawing.Size(631, 331);
      this.dgvFaOi.TabIndex = 6;
      this.dgvFaOi.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
      // 
      // dgvcOiFa_Desc
      // 
      this.dgvcOiFa_Desc.DataPropertyName = "Fa_Desc";
      this.dgvcOiFa_Desc.Frozen = true;
      this.dgvcOiFa_Desc.HeaderText = " P a r t i c u l a r s";
      this.dgvcOiFa_Desc.Name = "dgvcOiFa_Desc";
      this.dgvcOiFa_Desc.ReadOnly = true;
      this.dgvcOiFa_Desc.Width = 500;
      // 
      // dgvcOiFa_Amt
      // 
      this.dgvcOiFa_Amt.DataPropertyName = "Fa_Amt";
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.Format = "N0";
      dataGridViewCellStyle1.NullValue = null;
      this.dgvcOiFa_Amt.DefaultCellStyle = dataGridViewCellStyle1;
      this.dgvcOiFa_Amt.HeaderText = " A m o u n t";
      this.dgvcOiFa_Amt.MaxInputLength = 13;
      this.dgvcOiFa_Amt.Name = "dgvcOiFa_Amt";
      this.dgvcOiFa_Amt.Width = 110;
      // 
      // tpQdTrdg
      // 
      this.tpQdTrdg.Controls.Add(this.dgvQdTrdg);
      this.tpQdTrdg.Controls.Add(this.lblQdTrdg);
      this.tpQdTrdg.Location = new System.Drawing.Point(4, 25);
      this.tpQdTrdg.Name = "tpQdTrdg";
      this.tpQdTrdg.Size = new System.Drawing.Size(765, 366);
      this.tpQdTrdg.TabIndex = 5;
      this.tpQdTrdg.Text = "QD - Trading";
      this.tpQdTrdg.UseVisualStyleBackColor = true;
      // 
      // dgvQdTrdg
      // 
      this.dgvQdTrdg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
      this.dgvQdTrdg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvQdTrdg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcTgItm_Name,
            this.dgvcTgItm_Unit,
            this.dgvcTgOpng_Stk,
            this.dgvcTgPrchs_Prv,
            this.dgvcTgSales,
            this.dgvcTgClsg_Stk,
            this.dgvcTgShortg_Xcs});
      this.dgvQdTrdg.Location = new System.Drawing.Point(8, 34);
      this.dgvQdTrdg.Name = "dgvQdTrdg";
      this.dgvQdTrdg.RowHeadersWidth = 30;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dgvQdTrdg.RowsDefaultCellStyle = dataGridViewCellStyle2;
      this.dgvQdTrdg.RowTemplate.Height = 18;
      this.dgvQdTrdg.Size = new System.Drawing.Size(749, 315);
      this.dgvQdTrdg.TabIndex = 17;
      this.dgvQdTrdg.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
      // 
      // dgvcTgItm_Name
      // 
      this.dgvcTgItm_Name.DataPropertyName = "Itm_Name";
      this.dgvcTgItm_Name.Frozen = true;
      this.dgvcTgItm_Name.HeaderText = "Item Name";
      this.dgvcTgItm_Name.MaxInputLength = 25;
      this.dgvcTgItm_Name.Name = "dgvcTgItm_Name";
      this.dgvcTgItm_Name.Width = 175;
      // 
      // dgvcTgItm_Unit
      // 
      this.dgvcTgItm_Unit.DataPropertyName = "Itm_Unit";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle3.Format = "N0";
      this.dgvcTgItm_Unit.DefaultCellStyle = dataGridViewCellStyle3;
      this.dgvcTgItm_Unit.DisplayStyleForCurrentCellOnly = true;
      this.dgvcTgItm_Unit.DropDownWidth = 125;
      this.dgvcTgItm_Unit.HeaderText = "Unit";
      this.dgvcTgItm_Unit.MaxDropDownItems = 10;
      this.dgvcTgItm_Unit.Name = "dgvcTgItm_Unit";
      this.dgvcTgItm_Unit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvcTgItm_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.dgvcTgItm_Unit.Width = 80;
      // 
      // dgvcTgOpng_Stk
      // 
      this.dgvcTgOpng_Stk.DataPropertyName = "Opng_Stk";
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle4.Format = "N0";
      this.dgvcTgOpng_Stk.DefaultCellStyle = dataGridViewCellStyle4;
      this.dgvcTgOpng_Stk.HeaderText = "Opening Stock";
      this.dgvcTgOpng_Stk.MaxInputLength = 14;
      this.dgvcTgOpng_Stk.Name = "dgvcTgOpng_Stk";
      this.dgvcTgOpng_Stk.Width = 80;
      // 
      // dgvcTgPrchs_Prv
      // 
      this.dgvcTgPrchs_Prv.DataPropertyName = "Prchs_Prv";
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle5.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle5.Format = "N0";
      this.dgvcTgPrchs_Prv.DefaultCellStyle = dataGridViewCellStyle5;
      this.dgvcTgPrchs_Prv.HeaderText = "Purchases";
      this.dgvcTgPrchs_Prv.MaxInputLength = 14;
      this.dgvcTgPrchs_Prv.Name = "dgvcTgPrchs_Prv";
      this.dgvcTgPrchs_Prv.Width = 80;
      // 
      // dgvcTgSales
      // 
      this.dgvcTgSales.DataPropertyName = "Sales";
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle6.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle6.Format = "N0";
      this.dgvcTgSales.DefaultCellStyle = dataGridViewCellStyle6;
      this.dgvcTgSales.HeaderText = "Sales";
      this.dgvcTgSales.MaxInputLength = 14;
      this.dgvcTgSales.Name = "dgvcTgSales";
      // 
      // dgvcTgClsg_Stk
      // 
      this.dgvcTgClsg_Stk.DataPropertyName = "Clsg_Stk";
      dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle7.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle7.Format = "N0";
      this.dgvcTgClsg_Stk.DefaultCellStyle = dataGridViewCellStyle7;
      this.dgvcTgClsg_Stk.HeaderText = "Closing Stock";
      this.dgvcTgClsg_Stk.MaxInputLength = 14;
      this.dgvcTgClsg_Stk.Name = "dgvcTgClsg_Stk";
      // 
      // dgvcTgShortg_Xcs
      // 
      this.dgvcTgShortg_Xcs.DataPropertyName = "Shortg_Xcs";
      dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle8.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle8.Format = "N0";
      this.dgvcTgShortg_Xcs.DefaultCellStyle = dataGridViewCellStyle8;
      this.dgvcTgShortg_Xcs.HeaderText = "Shortage/ Excess";
      this.dgvcTgShortg_Xcs.MaxInputLength = 14;
      this.dgvcTgShortg_Xcs.Name = "dgvcTgShortg_Xcs";
      // 
      // lblQdTrdg
      // 
      this.lblQdTrdg.AllowDrop = true;
      this.lblQdTrdg.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
      this.lblQdTrdg.BackColor = System.Drawing.Color.Tan;
      this.lblQdTrdg.Location = new System.Drawing.Point(8, 17);
      this.lblQdTrdg.Name = "lblQdTrdg";
      this.lblQdTrdg.Size = new System.Drawing.Size(749, 15);
      this.lblQdTrdg.TabIndex = 16;
      this.lblQdTrdg.Text = "Quantitative Details - Trading";
      this.lblQdTrdg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tpQdRm
      // 
      this.tpQdRm.Controls.Add(this.dgvQdRm);
      this.tpQdRm.Controls.Add(this.lblQdRm);
      this.tpQdRm.Location = new System.Drawing.Point(4, 25);
      this.tpQdRm.Name = "tpQdRm";
      this.tpQdRm.Size = new System.Drawing.Size(765, 366);
      this.tpQdRm.TabIndex = 6;
      this.tpQdRm.Text = "QD - RM";
      this.tpQdRm.UseVisualStyleBackColor = true;
      // 
      // dgvQdRm
      // 
      this.dgvQdRm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.dgvQdRm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvQdRm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcRmItm_Name,
            this.dgvcRmItm_Unit,
            this.dgvcRmOpng_Stk,
            this.dgvcRmPrchs_Prv,
            this.dgvcRmPrvs_Cnsmptn,
            this.dgvcRmSales,
            this.dgvcRmClsg_Stk,
            this.dgvcRmYld_Fp,
            this.dgvcRmYld_Pc,
            this.dgvcRmShortg_Xcs});
      this.dgvQdRm.Location = new System.Drawing.Point(7, 31);
      this.dgvQdRm.Name = "dgvQdRm";
      this.dgvQdRm.RowHeadersWidth = 30;
      dataGridViewCellStyle9.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dgvQdRm.RowsDefaultCellStyle = dataGridViewCellStyle9;
      this.dgvQdRm.RowTemplate.Height = 18;
      this.dgvQdRm.Size = new System.Drawing.Size(751, 315);
      this.dgvQdRm.TabIndex = 13;
      this.dgvQdRm.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
      // 
      // dgvcRmItm_Name
      // 
      this.dgvcRmItm_Name.DataPropertyName = "Itm_Name";
      this.dgvcRmItm_Name.Frozen = true;
      this.dgvcRmItm_Name.HeaderText = "Item Name";
      this.dgvcRmItm_Name.MaxInputLength = 25;
      this.dgvcRmItm_Name.Name = "dgvcRmItm_Name";
      this.dgvcRmItm_Name.Width = 200;
      // 
      // dgvcRmItm_Unit
      // 
      this.dgvcRmItm_Unit.DataPropertyName = "Itm_Unit";
      dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle10.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle10.Format = "N0";
      this.dgvcRmItm_Unit.DefaultCellStyle = dataGridViewCellStyle10;
      this.dgvcRmItm_Unit.DisplayStyleForCurrentCellOnly = true;
      this.dgvcRmItm_Unit.DropDownWidth = 125;
      this.dgvcRmItm_Unit.HeaderText = "Unit";
      this.dgvcRmItm_Unit.MaxDropDownItems = 10;
      this.dgvcRmItm_Unit.Name = "dgvcRmItm_Unit";
      this.dgvcRmItm_Unit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvcRmItm_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.dgvcRmItm_Unit.Width = 80;
      // 
      // dgvcRmOpng_Stk
      // 
      this.dgvcRmOpng_Stk.DataPropertyName = "Opng_Stk";
      dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle11.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle11.Format = "N0";
      this.dgvcRmOpng_Stk.DefaultCellStyle = dataGridViewCellStyle11;
      this.dgvcRmOpng_Stk.HeaderText = "Opening Stock";
      this.dgvcRmOpng_Stk.MaxInputLength = 14;
      this.dgvcRmOpng_Stk.Name = "dgvcRmOpng_Stk";
      this.dgvcRmOpng_Stk.Width = 80;
      // 
      // dgvcRmPrchs_Prv
      // 
      this.dgvcRmPrchs_Prv.DataPropertyName = "Prchs_Prv";
      dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle12.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle12.Format = "N0";
      this.dgvcRmPrchs_Prv.DefaultCellStyle = dataGridViewCellStyle12;
      this.dgvcRmPrchs_Prv.HeaderText = "Purchases";
      this.dgvcRmPrchs_Prv.MaxInputLength = 14;
      this.dgvcRmPrchs_Prv.Name = "dgvcRmPrchs_Prv";
      this.dgvcRmPrchs_Prv.Width = 80;
      // 
      // dgvcRmPrvs_Cnsmptn
      // 
      this.dgvcRmPrvs_Cnsmptn.DataPropertyName = "Prvs_Cnsmptn";
      dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle13.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle13.Format = "N0";
      this.dgvcRmPrvs_Cnsmptn.DefaultCellStyle = dataGridViewCellStyle13;
      this.dgvcRmPrvs_Cnsmptn.HeaderText = "Consumption";
      this.dgvcRmPrvs_Cnsmptn.MaxInputLength = 14;
      this.dgvcRmPrvs_Cnsmptn.Name = "dgvcRmPrvs_Cnsmptn";
      // 
      // dgvcRmSales
      // 
      this.dgvcRmSales.DataPropertyName = "Sales";
      dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle14.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle14.Format = "N0";
      this.dgvcRmSales.DefaultCellStyle = dataGridViewCellStyle14;
      this.dgvcRmSales.HeaderText = "Sales";
      this.dgvcRmSales.MaxInputLength = 14;
      this.dgvcRmSales.Name = "dgvcRmSales";
      // 
      // dgvcRmClsg_Stk
      // 
      this.dgvcRmClsg_Stk.DataPropertyName = "Clsg_Stk";
      dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle15.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle15.Format = "N0";
      this.dgvcRmClsg_Stk.DefaultCellStyle = dataGridViewCellStyle15;
      this.dgvcRmClsg_Stk.HeaderText = "Closing Stock";
      this.dgvcRmClsg_Stk.MaxInputLength = 14;
      this.dgvcRmClsg_Stk.Name = "dgvcRmClsg_Stk";
      // 
      // dgvcRmYld_Fp
      // 
      this.dgvcRmYld_Fp.DataPropertyName = "Yld_Fp";
      dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle16.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle16.Format = "N0";
      this.dgvcRmYld_Fp.DefaultCellStyle = dataGridViewCellStyle16;
      this.dgvcRmYld_Fp.HeaderText = "Yield FP";
      this.dgvcRmYld_Fp.MaxInputLength = 14;
      this.dgvcRmYld_Fp.Name = "dgvcRmYld_Fp";
      // 
      // dgvcRmYld_Pc
      // 
      this.dgvcRmYld_Pc.DataPropertyName = "Yld_Pc";
      dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle17.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle17.Format = "N2";
      this.dgvcRmYld_Pc.DefaultCellStyle = dataGridViewCellStyle17;
      this.dgvcRmYld_Pc.HeaderText = "Yield %";
      this.dgvcRmYld_Pc.MaxInputLength = 10;
      this.dgvcRmYld_Pc.Name = "dgvcRmYld_Pc";
      // 
      // dgvcRmShortg_Xcs
      // 
      this.dgvcRmShortg_Xcs.DataPropertyName = "Shortg_Xcs";
      dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle18.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle18.Format = "N0";
      this.dgvcRmShortg_Xcs.DefaultCellStyle = dataGridViewCellStyle18;
      this.dgvcRmShortg_Xcs.HeaderText = "Shortage/Excess";
      this.dgvcRmShortg_Xcs.MaxInputLength = 14;
      this.dgvcRmShortg_Xcs.Name = "dgvcRmShortg_Xcs";
      // 
      // lblQdRm
      // 
      this.lblQdRm.AllowDrop = true;
      this.lblQdRm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lblQdRm.BackColor = System.Drawing.Color.Tan;
      this.lblQdRm.Location = new System.Drawing.Point(7, 14);
      this.lblQdRm.Name = "lblQdRm";
      this.lblQdRm.Size = new System.Drawing.Size(751, 15);
      this.lblQdRm.TabIndex = 12;
      this.lblQdRm.Text = "Quantitative Details - Raw Materials";
      this.lblQdRm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tpQdFg
      // 
      this.tpQdFg.Controls.Add(this.dgvQdFg);
      this.tpQdFg.Controls.Add(this.lblQdFg);
      this.tpQdFg.Location = new System.Drawing.Point(4, 25);
      this.tpQdFg.Name = "tpQdFg";
      this.tpQdFg.Size = new System.Drawing.Size(765, 366);
      this.tpQdFg.TabIndex = 7;
      this.tpQdFg.Text = "QD - FG";
      this.tpQdFg.UseVisualStyleBackColor = true;
      // 
      // dgvQdFg
      // 
      this.dgvQdFg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.dgvQdFg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvQdFg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcFgItm_Name,
            this.dgvcFgItm_Unit,
            this.dgvcFgOpng_Stk,
            this.dgvcFgPrchs_Prv,
            this.dgvcFgPrvs_Cnsmptn,
            this.dgvcFgSales,
            this.dgvcFgClsg_Stk,
            this.dgvcFgShortg_Xcs});
      this.dgvQdFg.Location = new System.Drawing.Point(8, 34);
      this.dgvQdFg.Name = "dgvQdFg";
      this.dgvQdFg.RowHeadersWidth = 30;
      dataGridViewCellStyle19.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dgvQdFg.RowsDefaultCellStyle = dataGridViewCellStyle19;
      this.dgvQdFg.RowTemplate.Height = 18;
      this.dgvQdFg.Size = new System.Drawing.Size(749, 315);
      this.dgvQdFg.TabIndex = 21;
      this.dgvQdFg.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
      // 
      // dgvcFgItm_Name
      // 
      this.dgvcFgItm_Name.DataPropertyName = "Itm_Name";
      this.dgvcFgItm_Name.Frozen = true;
      this.dgvcFgItm_Name.HeaderText = "Item Name";
      this.dgvcFgItm_Name.MaxInputLength = 25;
      this.dgvcFgItm_Name.Name = "dgvcFgItm_Name";
      this.dgvcFgItm_Name.Width = 175;
      // 
      // dgvcFgItm_Unit
      // 
      this.dgvcFgItm_Unit.DataPropertyName = "Itm_Unit";
      dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle20.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle20.Format = "N0";
      this.dgvcFgItm_Unit.DefaultCellStyle = dataGridViewCellStyle20;
      this.dgvcFgItm_Unit.DisplayStyleForCurrentCellOnly = true;
      this.dgvcFgItm_Unit.DropDownWidth = 125;
      this.dgvcFgItm_Unit.HeaderText = "Unit";
      this.dgvcFgItm_Unit.MaxDropDownItems = 10;
      this.dgvcFgItm_Unit.Name = "dgvcFgItm_Unit";
      this.dgvcFgItm_Unit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvcFgItm_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.dgvcFgItm_Unit.Width = 80;
      // 
      // dgvcFgOpng_Stk
      // 
      this.dgvcFgOpng_Stk.DataPropertyName = "Opng_Stk";
      dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle21.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle21.Format = "N0";
      this.dgvcFgOpng_Stk.DefaultCellStyle = dataGridViewCellStyle21;
      this.dgvcFgOpng_Stk.HeaderText = "Opening Stock";
      this.dgvcFgOpng_Stk.MaxInputLength = 14;
      this.dgvcFgOpng_Stk.Name = "dgvcFgOpng_Stk";
      this.dgvcFgOpng_Stk.Width = 80;
      // 
      // dgvcFgPrchs_Prv
      // 
      this.dgvcFgPrchs_Prv.DataPropertyName = "Prchs_Prv";
      dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle22.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle22.Format = "N0";
      this.dgvcFgPrchs_Prv.DefaultCellStyle = dataGridViewCellStyle22;
      this.dgvcFgPrchs_Prv.HeaderText = "Purchases";
      this.dgvcFgPrchs_Prv.MaxInputLength = 14;
      this.dgvcFgPrchs_Prv.Name = "dgvcFgPrchs_Prv";
      this.dgvcFgPrchs_Prv.Width = 80;
      // 
      // dgvcFgPrvs_Cnsmptn
      // 
      this.dgvcFgPrvs_Cnsmptn.DataPropertyName = "Prvs_Cnsmptn";
      dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle23.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle23.Format = "N0";
      this.dgvcFgPrvs_Cnsmptn.DefaultCellStyle = dataGridViewCellStyle23;
      this.dgvcFgPrvs_Cnsmptn.HeaderText = "F-Goods Manufactured";
      this.dgvcFgPrvs_Cnsmptn.MaxInputLength = 14;
      this.dgvcFgPrvs_Cnsmptn.Name = "dgvcFgPrvs_Cnsmptn";
      // 
      // dgvcFgSales
      // 
      this.dgvcFgSales.DataPropertyName = "Sales";
      dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle24.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle24.Format = "N0";
      this.dgvcFgSales.DefaultCellStyle = dataGridViewCellStyle24;
      this.dgvcFgSales.HeaderText = "Sales";
      this.dgvcFgSales.MaxInputLength = 14;
      this.dgvcFgSales.Name = "dgvcFgSales";
      // 
      // dgvcFgClsg_Stk
      // 
      this.dgvcFgClsg_Stk.DataPropertyName = "Clsg_Stk";
      dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle25.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle25.Format = "N0";
      this.dgvcFgClsg_Stk.DefaultCellStyle = dataGridViewCellStyle25;
      this.dgvcFgClsg_Stk.HeaderText = "Closing Stock";
      this.dgvcFgClsg_Stk.MaxInputLength = 14;
      this.dgvcFgClsg_Stk.Name = "dgvcFgClsg_Stk";
      // 
      // dgvcFgShortg_Xcs
      // 
      this.dgvcFgShortg_Xcs.DataPropertyName = "Shortg_Xcs";
      dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle26.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle26.Format = "N0";
      this.dgvcFgShortg_Xcs.DefaultCellStyle = dataGridViewCellStyle26;
      this.dgvcFgShortg_Xcs.HeaderText = "Shortage/ Excess";
      this.dgvcFgShortg_Xcs.MaxInputLength = 14;
      this.dgvcFgShortg_Xcs.Name = "dgvcFgShortg_Xcs";
      // 
      // lblQdFg
      // 
      this.lblQdFg.AllowDrop = true;
      this.lblQdFg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lblQdFg.BackColor = System.Drawing.Color.Tan;
      this.lblQdFg.Location = new System.Drawing.Point(8, 17);
      this.lblQdFg.Name = "lblQdFg";
      this.lblQdFg.Size = new System.Drawing.Size(749, 15);
      this.lblQdFg.TabIndex = 20;
      this.lblQdFg.Text = "Quantitative Details - Finished Goods";
      this.lblQdFg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnImportCsv
      // 
      this.btnImportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnImportCsv.Location = new System.Drawing.Point(10, 400);
      this.btnImportCsv.Name = "btnImportCsv";
      this.btnImportCsv.Size = new System.Drawing.Size(120, 26);
      this.btnImportCsv.TabIndex = 12;
      this.btnImportCsv.Text = "Import  \'*.csv\'";
      this.btnImportCsv.Click += new System.EventHandler(this.ClickBtnImport);
      // 
      // btnSave
      // 
      this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnSave.Location = new System.Drawing.Point(697, 400);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 26);
      this.btnSave.TabIndex = 10;
      this.btnSave.Text = "Save";
      this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
      // 
      // ofdCsvImport
      // 
      this.ofdCsvImport.Filter = "CSV Files|*.csv";
      this.ofdCsvImport.Title = "Import CSV File";
      // 
      // FrmAnxItFa
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(779, 434);
      this.Controls.Add(this.btnImportCsv);
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.tabControl);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.HelpButton = true;
      this.MinimumSize = new System.Drawing.Size(787, 468);
      this.Name = "FrmAnxItFa";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "  Fa  Entries";
      this.Shown += new System.EventHandler(this.ShownFrmAnxItFa);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
      this.tabControl.ResumeLayout(false);
      this.tpBs.ResumeLayout(false);
      this.tpBs.PerformLayout();
      this.tpPl.ResumeLayout(false);
      this.tpPl.PerformLayout();
      this.tpOi.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvFaOi)).EndInit();
      this.tpQdTrdg.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvQdTrdg)).EndInit();
      this.tpQdRm.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvQdRm)).EndInit();
      this.tpQdFg.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvQdFg)).EndInit();
      this.ResumeLayout(false);

      }

    #endregion
    }
  #endregion
  }
