/*
 * Edits a set of Parameter items in the upper grid and, for the selected item, that item's entries
 * (iParameterObject) in the lower grid. Bind stores every entry in lstData. Entering an item's row
 * copies that item's entries into mblLstCurrData and mCurrDataFinal and builds the lower grid's
 * columns for the item's kind. When the item row, the lower grid or the whole control validates,
 * the ValidateData subscriber returns CurrFinal as the accepted entries. OverwriteOldDataWithNew
 * then files them into lstData in place of the item's old ones, and Data<T> reads every entry
 * back. Bind must run before a row is entered, and several paths need a ValidateData subscriber.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using log4net;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Forms
{
    internal partial class NewPrmCtrl : UserControl
    {
        /// <summary>
        /// One logger shared by all instances; the list counts written at debug level trace how the
        /// lower list changes through entering, validating and clearing.
        /// </summary>
        private static ILog sLogger = log4net.LogManager.GetLogger(typeof(NewPrmCtrl));
        public NewPrmCtrl()
            : base()
        {
            // PostInitialisation works on the grids and label, so it has to run after
            // InitializeComponent has created them.
            InitializeComponent();
            PostInitialisation();
        }
        private void PostInitialisation()
        {
            // With generation off, dgvParam shows only its three designer columns and dgvData only
            // the columns built per item, not one per property of the bound type.
            dgvParam.AutoGenerateColumns = false;
            // Clears the designer's placeholder text "lbl" so nothing shows before an item is
            // entered.
            lblParamDesc.Text = string.Empty;
            dgvData.AutoGenerateColumns = false;
            // Wires the grid events that are forwarded as NpcChanged.
            SetupNpcChanged();
            // Mono's DataGridView raises no RowValidating or RowValidated: there they are raised
            // as .NET raises them, when an item's row is left or the grid loses the focus.
            if (Utils_Gui.OnMono)
            {
                dgvParam.RowLeave += delegate { ValidateParamRow(); };
                dgvParam.Validating += delegate { ValidateParamRow(); };
                // Without column headers Mono draws the first item's row a pixel short under the
                // grid's border, too short for its text: that row gets the pixel back.
                dgvParam.DataBindingComplete += delegate { if (dgvParam.RowCount > 0) dgvParam.Rows[0].Height = dgvParam.RowTemplate.Height + 1; };
            }
        }

        /// <summary>
        /// Raises the upper grid's RowValidating and RowValidated for its current row (the row being
        /// left), as .NET does. Not while the grid is rebound: no item's entries are shown then.
        /// </summary>
        private void ValidateParamRow()
        {
            DataGridViewCell lCell = dgvParam.CurrentCell;
            if (mDataParam == null || lCell == null) return;
            // OnRowValidating and OnRowValidated are protected, so they are reached by reflection;
            // the first call's cancel flag is never read, so the row is left either way.
            BindingFlags lFlags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(DataGridView).GetMethod("OnRowValidating", lFlags).Invoke(dgvParam, new object[] { new DataGridViewCellCancelEventArgs(lCell.ColumnIndex, lCell.RowIndex) });
            typeof(DataGridView).GetMethod("OnRowValidated", lFlags).Invoke(dgvParam, new object[] { new DataGridViewCellEventArgs(lCell.ColumnIndex, lCell.RowIndex) });
        }

        /// <summary>
        /// Also decides whether CustomiseForParam puts the section in front of the item text on the
        /// label.
        /// </summary>
        public bool SectionsColumnVisible
        {
            get
            {
                return dgvcParamSection.Visible;
            }
            set
            {
                dgvcParamSection.Visible = value;
            }
        }
        
        /// <summary>
        /// Shown in the designer's property grid so a host form can set the split position of the
        /// embedded container.
        /// </summary>
        [Browsable(true)]
        public SplitContainer Splitter
        {
            get
            {
                return split;
            }
        }

        /// <summary>
        /// Exposes the particulars column, for example so a host can change its width or header.
        /// </summary>
        public DataGridViewColumn ParamDescCol
        {
            get
            {
                return dgvcParamDesc;
            }
        }
        
        /// <summary>
        /// Exposes the inner grids to callers; changes made through them bypass this control's
        /// bookkeeping.
        /// </summary>
        public DataGridView DgvParam
        {
            get
            {
                return dgvParam;
            }
        }

        public DataGridView DgvData
        {
            get
            {
                return dgvData;
            }
        }

        /// <summary>
        /// Kept for dgvData_CVC, which passes mClient.ITax on to UtilsIT.AddAutoCompleteItem.
        /// </summary>
        private iClientInterface mClient = null;
        public void Bind<T>(iClientInterface pClient,IEnumerable<T> pData, Parameter[] pParams) where T : iParameterObject
        {
            // The client is read once here; dgvParam_RowEnter checks each item against this
            // client's Status as it was at bind time.
            mClient = pClient;
            mCurrentClient = mClient.ITax.CurrentClient;
            // Parameter.SetAmounts receives the items and a list copy of all entries before either
            // grid is bound.
            Parameter.SetAmounts(pParams, new List<T>(pData));
            // dgvParam_RowEnter reads mblLstCurrData and mCurrDataFinal, so the entry lists are
            // built before the items are bound.
            Bind<T>(pData);
            Bind(pParams);
        }

        private void Bind(Parameter[] pParams)
        {
            // Setting null first makes the grid rebind even when the same array is passed again.
            dgvParam.DataSource = null;
            dgvParam.DataSource = pParams;
        }

        Mst_Cly_Off mCurrentClient = null;
        private void Bind<T>(IEnumerable<T> pData) where T : iParameterObject
        {
            lstData.Clear();
            // With no item shown, ValidateParamRow does nothing until a row is entered.
            mDataParam = null;
            // The entry type is kept for SetupPropertyGrid, which asks each sub-item for its
            // column details for this type.
            mBindType = typeof(T);            
            // A fresh typed list per Bind; AddNew in SetupFixedGrid and SetupPropertyGrid creates
            // objects of this type.
            BindingList<T> lTempBindingList = new BindingList<T>();
            mblLstCurrData = lTempBindingList;
            Utils_Gui.KeepDgvNewRow(dgvData, lTempBindingList);
            mCurrDataFinal = new List<T>();
            mNpcCols = new NpcCols(typeof(T));
            // Every entry of every item goes into lstData; which item an entry belongs to is
            // decided by lstData's indexer.
            foreach (T tempT in pData)
            {
                iParameterObject lTemp = (iParameterObject)tempT;
                lstData.Add(lTemp);
            }
        }

        /// <summary>
        /// Logs each list change with its kind, indexes, property and the call stack.
        /// </summary>
        void lTempBindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            sLogger.Debug("list changed: ListChangedType[" + e.ListChangedType + "] NewIndex[" + e.NewIndex + "] OldIndex["+e.OldIndex+"] PropDesc["+e.PropertyDescriptor + "]");
            sLogger.Debug("list changed stack trace: " + new System.Diagnostics.StackTrace().ToString());
        }

        /// <summary>
        /// Each entry is cast to T, so T must be a type every stored entry has, or
        /// InvalidCastException is thrown.
        /// </summary>
        public List<T> Data<T>()
        {
            List<T> lRetVal = new List<T>();
            foreach (iParameterObject tempT in lstData)
            {
                T lTemp = (T)tempT;
                lRetVal.Add(lTemp);
            }
            return lRetVal;
        }

        /// <summary>
        /// Copies the lower grid's list; mblLstCurrData is null before Bind and after Unbind, so
        /// call this only while bound.
        /// </summary>
        public List<T> CurrData<T>()
        {
            List<T> lRetVal = new List<T>();
            foreach (T tempObject in mblLstCurrData)
            {
                lRetVal.Add(tempObject);
            }
            return lRetVal;
        }

        public IList CurrData()
        {
            // A snapshot: adding to or removing from the returned list does not change the grid.
            return new ArrayList(mblLstCurrData);
        }

        /// <summary>
        /// T must be the type used in Bind, or the cast to BindingList&lt;T&gt; fails.
        /// ResetBindings redraws the grid, validation then refreshes mCurrDataFinal, and the entries
        /// are filed in lstData as typed ones are, so a save straight after keeps them.
        /// </summary>
        public void AddToCurrData<T>(IEnumerable<T> pItems)
        {
            BindingList<T> lList = (BindingList<T>)mblLstCurrData;
            Utils_Gui.ResetDgvBindings(dgvData, delegate
            {
                foreach(T lTemp in pItems)
                {
                    lList.Add(lTemp);
                }
                lList.ResetBindings();
            });
            // InvokeValidateData calls the ValidateData subscriber without a null check, so one
            // must be attached.
            InvokeValidateData();
            // Uses CurrentParam, so an item row must be current.
            OverwriteOldDataWithNew();
        }

        /// <summary>
        /// Returns the control to its state before Bind; dgvData_Vlg and NewPrmCtrl_Vlg skip their
        /// work while mblLstCurrData is null.
        /// </summary>
        public void Unbind()
        {
            dgvParam.DataSource = null;
            dgvData.DataSource = null;
            lstData.Clear();
            mNpcCols = null;
            mCurrDataFinal = null;
            mblLstCurrData = null;
            mBindType = null;
        }

        /// <summary>
        /// lstData holds all entries of all items; mCurrDataFinal the accepted entries of the item
        /// shown; mblLstCurrData the list dgvData edits; mNpcCols builds data-grid columns for the
        /// bound type.
        /// </summary>
        LstPrmObjs lstData = new LstPrmObjs();
        IList mCurrDataFinal = null;
        IBindingList mblLstCurrData = null;
        Type mBindType=null;
        NpcCols mNpcCols = null;
        /// <summary>The item whose entries the lower grid holds (null until an item is entered).</summary>
        Parameter mDataParam = null;

        /// <summary>
        /// Null when no row is current or the row is not bound; most handlers below dereference it
        /// and so assume a current row.
        /// </summary>
        public Parameter CurrentParam
        {
            get
            {
                Parameter lCurrentParam = null;
                if ((dgvParam.CurrentRow != null) && (dgvParam.CurrentRow.DataBoundItem!=null))
                {
                    lCurrentParam = (Parameter)dgvParam.CurrentRow.DataBoundItem;
                }
                return lCurrentParam;
            }
        }

        /// <summary>
        /// RowEnter fires before the row becomes current, so CurrentParam still returns the row
        /// being left. Comparing it with the new row stops a re-entry into the same row from
        /// clearing its entries. Mono raises RowEnter once the row entered is current (and on every
        /// cell entered), so there the row left is the item whose entries are shown.
        /// </summary>
        private void dgvParam_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            sLogger.Debug("dgv param row enter: " + this.mblLstCurrData.Count);
            if (dgvParam.IsValidDgvRowIndex(e.RowIndex))
            {
                Parameter lNewParam = (Parameter)dgvParam.Rows[e.RowIndex].DataBoundItem;
                Parameter lOldParam = Utils_Gui.OnMono ? mDataParam : this.CurrentParam;
                // Reference comparison: re-entering the item already shown keeps its unsaved
                // entries.
                if (lOldParam != lNewParam)
                {
                    mDataParam = lNewParam;
                    dgvData.DataSource = null;
                    sLogger.Debug("cleared mblLstCurrData");
                    mblLstCurrData.Clear();
                    mCurrDataFinal.Clear();
                    mParticColumn = null;

                    // An item not applicable to the client's status gets no entries: the lower
                    // grid is hidden, its amount is locked and the label gives the reason.
                    if (lNewParam.IsApplicableToStatus(mCurrentClient.Status))
                    {
                        BindDataWithColumns(lNewParam);
                        CustomiseForParam(lNewParam);
                    }
                    else
                    {
                        lblParamDesc.Text = "Selected  Item  is Not Applicable to Status : '"+ mCurrentClient.StatusText +"'";
                        DgvData.Visible = false;         
                        dgvcParamAmt.ReadOnly = true;
                    }
                }
            }
            
            sLogger.Debug("dgv param row enter: " + this.mblLstCurrData.Count);
        }

        /// <summary>
        /// Runs after BindDataWithColumns, so property grids add their columns after the ones built
        /// there and fixed grids reorder the list already filled.
        /// </summary>
        private void CustomiseForParam(Parameter lNewParam)
        {
            dgvData.Visible = false;
            lblParamDesc.Text = string.Empty;            
            dgvcParamAmt.ReadOnly = lNewParam.AmountIsReadonly;
            // Example: with the sections column visible the label reads "S1 : Rent", otherwise
            // just "Rent". Only plain data grids let the user add or delete rows; other kinds hide
            // the lower grid entirely.
            if (lNewParam.IsDataGrid || lNewParam.IsPropertyGrid || lNewParam.IsFixedDataGrid)
            {
                dgvData.Visible = true;
                lblParamDesc.Text = (this.SectionsColumnVisible ? lNewParam.P_Sections + " : " : string.Empty ) + lNewParam.P_Items;
                bool lAllowUserChanges = (lNewParam.IsDataGrid);
                dgvData.AllowUserToAddRows = lAllowUserChanges;
                dgvData.AllowUserToDeleteRows = lAllowUserChanges;
                if (lNewParam.IsPropertyGrid)
                {
                    SetupPropertyGrid(lNewParam);
                }
                else if (lNewParam.IsDataGrid)
                {
                }
                else if (lNewParam.IsFixedDataGrid)
                {
                    SetupFixedGrid(lNewParam);
                }
            }
        }

        /// <summary>
        /// Gives a fixed grid exactly one row per sub-item, in sub-item order. Example: sub-items
        /// A, B, C with a stored entry only for B gives a new A (P_Ctr 1), the stored B (2) and a
        /// new C (3).
        /// </summary>
        private void SetupFixedGrid(Parameter pNewParam)
        {
            Parameter[] lSubParams = pNewParam.SubParams;
            int lPCtr = 0;

            Dictionary<string, iParameterObject> lTempHolder = new Dictionary<string, iParameterObject>();
            foreach (iParameterObject x in mblLstCurrData)
            {
                // Keyed by P_Fix_Cd: of two entries with the same code the later one is kept, and
                // entries whose code matches no sub-item are left out of the list.
                lTempHolder[x.P_Fix_Cd] = x;
            }
            mblLstCurrData.Clear();

            iParameterObject lTemp;
            foreach (Parameter lP in lSubParams)
            {
                lTemp = null;
                if (!lTempHolder.TryGetValue(lP.P_Fix_Cd, out lTemp))
                {
                    // New rows are seeded with the sub-item's code, section and text;
                    // BindingList.AddNew needs T to be constructible without arguments or an
                    // AddingNew handler.
                    lTemp = (iParameterObject)mblLstCurrData.AddNew();
                    lTemp.P_Fix_Cd = lP.P_Fix_Cd;
                    lTemp.P_Sections = lP.P_Sections;
                    lTemp.P_Items = lP.P_Items;
                }
                else
                {
                    mblLstCurrData.Add(lTemp);
                }
                lTemp.P_Ctr =++lPCtr;
            }
        }

        List<string> mParticItems = new List<string>();
        /// <summary>
        /// A property grid shows one entry with one column per sub-item; a sub-item flagged
        /// ParticColumn on a text column becomes mParticColumn, the last such one winning.
        /// </summary>
        private void SetupPropertyGrid(Parameter pNewParam)
        {
            Parameter[] lSubParams = pNewParam.SubParams;
            foreach (Parameter lP in lSubParams)
            {
                SubParamDetails lDetails = lP.GetSubParamDetails(this.mBindType);
                DataGridViewColumn lColumn = lDetails.GetDgvc();
                lColumn.HeaderText = lP.P_Items;
                dgvData.Columns.Add(lColumn);
                if (lP.ParticColumn && lColumn is DataGridViewTextBoxColumn)
                {
                    mParticColumn = lColumn;
                }
                if (lP.DgvcWidth > 0)
                {
                    lColumn.Width = lP.DgvcWidth;
                }
            }
            sLogger.Debug("filling mblLstCurrData with exactly one item");
            // An existing single entry is kept; none or several are replaced by one fresh entry.
            if (mblLstCurrData.Count != 1)
            {
                mblLstCurrData.Clear();
                mblLstCurrData.AddNew();
            }           
        }

        private void BindDataWithColumns(Parameter pNewParam)
        {
            sLogger.Debug("populating mblLstCurrData with data");
            // The same entry objects go into both lists, so edits in the grid are also seen
            // through mCurrDataFinal.
            foreach (object tempObject in this.lstData[pNewParam.P_Fix_Cd,pNewParam.IsFixedDataGrid])
            {
                mblLstCurrData.Add(tempObject);
                mCurrDataFinal.Add(tempObject);
            }
            dgvData.Columns.Clear();
            mParticColumn = null;
            dgvData.Columns.AddRange(mNpcCols.GetColumns(pNewParam.DataGridConfig, ref mParticColumn).ToArray());
            // Bound last, once the columns are in place.
            dgvData.DataSource = mblLstCurrData;
        }

        private event NewPrmCtrlEventHandler mValidateDataHandler;
        public event NewPrmCtrlEventHandler ValidateData
        {
            add
            {
                this.mValidateDataHandler += value;
            }
            remove
            {
                this.mValidateDataHandler -= value;
            }
        }

        private event EventHandler mNpcChangedHandler;
        public event EventHandler NpcChanged
        {
            add
            {
                this.mNpcChangedHandler += value;
            }
            remove
            {
                this.mNpcChangedHandler -= value;
            }
        }

        /// <summary>
        /// Forwards edits in either grid and row additions or deletions in the lower grid as
        /// NpcChanged, with this control as sender.
        /// </summary>
        private void SetupNpcChanged()
        {
            this.DgvParam.CellValueChanged += new DataGridViewCellEventHandler(NpcChangedHandler);
            this.dgvData.CellValueChanged += new DataGridViewCellEventHandler(NpcChangedHandler);
            this.dgvData.UserAddedRow += new DataGridViewRowEventHandler(NpcChangedHandler);
            this.dgvData.UserDeletingRow += new DataGridViewRowCancelEventHandler(NpcChangedHandler);
        }

        public void NpcChangedHandler(object sender, EventArgs e)
        {
            if(this.mNpcChangedHandler != null)
            {
                this.mNpcChangedHandler((object) this,e);
            }
        }

        /// <summary>
        /// Replaces the current item's entries in lstData with mCurrDataFinal. If mCurrDataFinal is
        /// null only the removal happens.
        /// </summary>
        private void OverwriteOldDataWithNew()
        {
            if (this.lstData != null)
            {
                iParameterObject lParamObject;
                foreach (iParameterObject lExistingParamObject in this.lstData[CurrentParam.P_Fix_Cd, CurrentParam.IsFixedDataGrid])
                {
                    lParamObject = lExistingParamObject;
                    lstData.Remove(lParamObject);
                }
                if (mCurrDataFinal != null)
                {
                    foreach (object lNewParamObjectAsTemp in mCurrDataFinal)
                    {
                        lParamObject = (iParameterObject)lNewParamObjectAsTemp;
                        lstData.Add(lParamObject);
                    }
                }
            }
        }

        private void dgvParam_RowVlg(object sender, DataGridViewCellCancelEventArgs e)
        {
            sLogger.Debug("dgv param row vlg: "+ this.mblLstCurrData.Count);            
            // Only with a subscriber and an editable amount: the lower list is cut to one entry
            // carrying the item's typed amount, e.g. 5000, before the handler runs.
            if (mValidateDataHandler != null && !CurrentParam.AmountIsReadonly)
            {
                dgvData.DataSource = null;
                sLogger.Debug("filling mblLstCurrData with exactly one item");
                if (mblLstCurrData.Count != 1)
                {
                    mblLstCurrData.Clear();
                    mblLstCurrData.AddNew();
                }
                ((iParameterObject)mblLstCurrData[0]).P_Amount = CurrentParam.P_Amount;
                NewPrmCtrlEventArgs lEventArgs = new NewPrmCtrlEventArgs(this);
                mValidateDataHandler(lEventArgs);
                // e.Cancel is never set here, so the row change goes on even when the handler
                // cancels; then only the message is shown and mCurrDataFinal stays as it was.
                if (!lEventArgs.Cancel)
                {
                    mCurrDataFinal = lEventArgs.CurrFinal;
                }
                else
                {
                    if (lEventArgs.CancelMessage.HasContent())
                    {
                        MessageBox.Show(lEventArgs.CancelMessage);
                    }
                }
                dgvData.DataSource = mblLstCurrData;
            }
            // Runs with or without a subscriber, so the item's entries are filed before another
            // item's are loaded.
            OverwriteOldDataWithNew();
            sLogger.Debug("dgv param row vlg: " + this.mblLstCurrData.Count);
        }

        /// <summary>
        /// EndEdit commits the open cell's value to the bound entry; RefreshEdit then redisplays
        /// the cell from that value.
        /// </summary>
        private void dgvData_Leave(object sender, EventArgs e)
        {
            dgvData.EndEdit();
            dgvData.RefreshEdit();
        }

        /// <summary>
        /// Snapshot of the lower list taken when dgvData raises DataError; the next dgvData_Vlg
        /// puts back any of its entries missing from the list.
        /// </summary>
        ArrayList mDataErrorCatchList = null;

        private void dgvData_Vlg(object sender, CancelEventArgs e)
        {
            // Mono validates the grid when the screen is first shown, before any data is bound.
            if (mblLstCurrData == null) return;
            sLogger.Debug("dgv data vlg: " + this.mblLstCurrData.Count);
            if (mValidateDataHandler != null)
            {
                dgvData.DataSource = null;
                sLogger.Debug("this is where the error is raised from");
                if (mDataErrorCatchList != null)
                {
                    foreach(object x in mDataErrorCatchList)
                    {
                        if(!mblLstCurrData.Contains(x))
                        {                            
                            mblLstCurrData.Add(x);
                        }
                    }                    
                    mDataErrorCatchList = null;
                }
                // A property grid's single entry, created in SetupPropertyGrid, takes the item's
                // amount so the handler sees it.
                if(CurrentParam.IsPropertyGrid && !CurrentParam.AmountIsReadonly)
                {
                    ((iParameterObject)mblLstCurrData[0]).P_Amount=CurrentParam.P_Amount;
                }
                NewPrmCtrlEventArgs lEventArgs = InvokeValidateData();
                // A cancelled validation keeps the focus in the lower grid.
                e.Cancel = lEventArgs.Cancel;
                // Moves the upper grid to the amount cell of its current row and redraws it, so an
                // amount the handler changed is shown.
                dgvParam.CurrentCell = dgvParam[dgvcParamAmt.Index, dgvParam.CurrentRow.Index];
                dgvParam.RefreshEdit();
                dgvData.DataSource = mblLstCurrData;
            }
            sLogger.Debug("dgv data vlg: " + this.mblLstCurrData.Count);
        }

        /// <summary>
        /// Shared accept-or-reject step: on acceptance the handler's CurrFinal becomes
        /// mCurrDataFinal; on rejection its message is shown if it has content. The arguments are
        /// returned so callers can read Cancel.
        /// </summary>
        private NewPrmCtrlEventArgs InvokeValidateData()
        {
            NewPrmCtrlEventArgs lEventArgs = new NewPrmCtrlEventArgs(this);
            mValidateDataHandler(lEventArgs);
            if (!lEventArgs.Cancel)
            {
                mCurrDataFinal = lEventArgs.CurrFinal;
            }
            else
            {
                if (lEventArgs.CancelMessage.HasContent())
                {
                    MessageBox.Show(lEventArgs.CancelMessage);
                }
            }
            return lEventArgs;
        }

        /// <summary>
        /// When focus leaves the whole control, the shown item's accepted entries are filed into
        /// lstData.
        /// </summary>
        private void NewPrmCtrl_Vlg(object sender, CancelEventArgs e)
        {
            if (mblLstCurrData != null)
            {
                sLogger.Debug("prm ctrl vlg: " + this.mblLstCurrData.Count);
                OverwriteOldDataWithNew();
                sLogger.Debug("prm ctrl vlg: " + this.mblLstCurrData.Count);
            }
        }

        /// <summary>
        /// Serves both grids; only the lower one's list is snapshotted before the error goes to
        /// UtilsErrors.DgvDataErrorEvent.
        /// </summary>
        private void dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (sender == dgvData)
            {
                mDataErrorCatchList = new ArrayList(mblLstCurrData);
            }
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        /// <summary>
        /// Sets every item's amount to 0 and drops all entries. Both grids are detached before the
        /// lists are cleared and rebound after; requires a prior Bind, since mblLstCurrData is not
        /// checked for null.
        /// </summary>
        internal void ClearParamAmounts(Parameter[] pParams)
        {
            mDataParam = null;
            dgvParam.DataSource = null;
            dgvData.DataSource = null;
            sLogger.Debug("clearing mblLstCurrData from clear param amounts");
            mblLstCurrData.Clear();
            mCurrDataFinal.Clear();
            lstData.Clear();
            foreach (Parameter lP in pParams)
            {
                lP.P_Amount = 0;
            }
            dgvData.DataSource = mblLstCurrData;
            dgvParam.DataSource = pParams;
        }

        private void dgvData_ECS(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // For items with a particulars column, the editing text box gets mParticItems as its
            // autocomplete list.
            if (this.CurrentParam.ParticColumn)
            {
                Utils_Gui.WARNLOGGER.Debug("partic column: " + mParticColumn);
                Utils_Gui.WARNLOGGER.Debug("partic  count: " + mParticItems.Count);
                Utils_Gui.SetAutoCompleteItemsInTextBox(mParticColumn, e, mParticItems.ToArray(), true);
            }
        }

        /// <summary>
        /// Passed unchanged to UtilsIT.AddAutoCompleteItem; ParticItems returns the live list, so
        /// callers can fill it.
        /// </summary>
        int mParticConfig = 1;
        [Browsable(false)]
        public List<string> ParticItems
        {
            get
            {
                return mParticItems;
            }
        }
        [Browsable(false)]
        public int ParticConfig
        {
            get
            {
                return mParticConfig;
            }
            set
            {
                mParticConfig = value;
            }
        }


        DataGridViewColumn mParticColumn = null;

        /// <summary>
        /// After a cell change in an item with a particulars column, the grid, event, column, list
        /// and ParticConfig are handed to UtilsIT.AddAutoCompleteItem.
        /// </summary>
        private void dgvData_CVC(object sender, DataGridViewCellEventArgs e)
        {
            if (this.CurrentParam.ParticColumn)
            {
                UtilsIT.AddAutoCompleteItem(mClient.ITax, dgvData, e, mParticColumn, mParticItems, mParticConfig);
            }
        }

        private void dgvData_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Alt+R in a plain data grid appends a clone of the current entry at the end of
            // the list; rows without a bound entry or with an entry that is not ICloneable are
            // ignored. The clone reaches mCurrDataFinal and lstData only after the next
            // validation.
            if (this.CurrentParam.IsDataGrid && !e.Handled && e.Alt && e.Control && e.KeyCode == Keys.R)
            {

                DataGridViewRow lRow = DgvData.CurrentRow;
                if (lRow != null)
                {
                    object lObject = lRow.DataBoundItem;
                    if (lObject != null)
                    {
                        if (lObject is ICloneable)
                        {
                            ICloneable lCloneableObject = (ICloneable)lObject;
                            object lNewObject = lCloneableObject.Clone();
                            this.mblLstCurrData.Add(lNewObject);
                        }
                    }
                }
            }
        }        
    }
}
