/*
 * Loads the billing companies, then for the chosen company fetches adjustments, bills and receipts
 * in one AdjRetrieve call and keeps only those of the current client. Picking a receipt rebuilds
 * one AdjRow per bill. Each row wraps either the receipt's stored BylRcpt_Adj or a new one keyed
 * to the bill and receipt, so grid edits write straight into the objects that get saved.
 * mCurrentRcpt, mRows and ControlsChanged are shared by every handler. Changing company or receipt
 * first offers to save unsaved lines, and a save sends the non-blank lines and reloads everything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Billg0910.Data;
using BrileNex.ITax0910.Data;

namespace BrileNex.Billg0910.Forms
{
    /// <summary>
    /// Adjustment of the current client's receipts against the client's bills, company by company:
    /// for the receipt picked above, each bill below takes the amount, the service tax and cesses
    /// collected and the TDS deducted that the receipt settles of it. Double-clicking a bill fills
    /// its line with what is left of the bill, as far as the receipt goes.
    /// </summary>
    internal class FrmBillRcptAdj : Form
    {
        /// <summary>One bill of the client with the adjustment of the chosen receipt against it.</summary>
        private class AdjRow
        {
            internal Bill_Mn Bill;
            /// <summary>
            /// Edits through the setters below land here, so this object is exactly what DoSave
            /// sends for the line.
            /// </summary>
            internal BylRcpt_Adj Adj;
            /// <summary>
            /// Sum of BillsTotal over the other receipts' adjustments against this bill, built in
            /// ShowRcpt. For a bill of 1,000 with 400 settled elsewhere, Balance is 600.
            /// </summary>
            internal double OtherSetoff;
            public string Srl_BillNo { get { return Bill.Srl_BillNo; } }
            public string Bl_Dt_Str { get { return Bill.Bl_Dt_Str; } }
            public double Tot_Net { get { return Bill.Tot_Net; } }
            /// <summary>What other receipts leave of the bill</summary>
            public double Balance { get { return Bill.Tot_Net - OtherSetoff; } }
            public double Adjstd_Amt { get { return Adj.Adjstd_Amt; } set { Adj.Adjstd_Amt = value; } }
            public double S_Tx_Collctd { get { return Adj.S_Tx_Collctd; } set { Adj.S_Tx_Collctd = value; } }
            public double EduCs_Collctd { get { return Adj.EduCs_Collctd; } set { Adj.EduCs_Collctd = value; } }
            public double EduCsHghr_Collctd { get { return Adj.EduCsHghr_Collctd; } set { Adj.EduCsHghr_Collctd = value; } }
            public double Tds_Dedctd { get { return Adj.Tds_Dedctd; } set { Adj.Tds_Dedctd = value; } }
            /// <summary>
            /// A line whose BillsTotal is zero is left out of what DoSave sends.
            /// </summary>
            internal bool IsBlank { get { return Adj.BillsTotal == 0; } }
        }

        #region Variables
        private Label lblCo_Ctr;
        private ComboBox cmbCo_Ctr;
        private Label lblRcpts;
        private DataGridView dgvRcpts;
        private Label lblAdjs;
        private DataGridView dgvAdjs;
        private Label lblUnAdjstd;
        private Button btnSave;
        private IContainer components = null;

        /// <summary>
        /// Set when there is no company or the first load fails; the Shown handler closes the form
        /// at its end.
        /// </summary>
        private bool mCloseThisForm = false;
        /// <summary>
        /// Backing field of ControlsChanged; true only between a user edit and the next save or
        /// reload.
        /// </summary>
        private bool mControlsChanged = false;
        private iClientInterface mClientInterface = null;
        private iGuiBylg mBylDataMngr = null;
        /// <summary>
        /// Taken once from the current client; every bill and receipt list is filtered by it.
        /// </summary>
        private long mCustId = -1;
        private AdjColl mAdjColl = new AdjColl();
        private BillsColl mBills = new BillsColl();
        private List<Rcpt_Mn> mRcpts = new List<Rcpt_Mn>();
        /// <summary>
        /// Wraps mRcpts itself, so RetrieveData can refill the list and call ResetBindings to
        /// refresh the grid; mblRows does the same for mRows.
        /// </summary>
        private BindingList<Rcpt_Mn> mblRcpts = null;
        private List<AdjRow> mRows = new List<AdjRow>();
        private BindingList<AdjRow> mblRows = null;
        private Rcpt_Mn mCurrentRcpt = null;
        #endregion Variables

        #region Constructor
        public FrmBillRcptAdj(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mBylDataMngr = mClientInterface.Bylg;
            mCustId = mClientInterface.ITax.CurrentClient.Cust_Id;
            mblRcpts = new BindingList<Rcpt_Mn>(mRcpts);
            mblRows = new BindingList<AdjRow>(mRows);
            // Bill lines come only from ShowRcpt, so the grid may neither add nor remove them.
            mblRows.AllowNew = false;
            mblRows.AllowRemove = false;
            InitializeComponent();
            Text = "Bill  &  Receipt  Adjustments  For  :  " + mClientInterface.ITax.CurrentClient.FullName;
            // Set before DataSource so that only the columns built in InitializeComponent appear,
            // bound by DataPropertyName.
            dgvRcpts.AutoGenerateColumns = false;
            dgvRcpts.DataSource = mblRcpts;
            dgvAdjs.AutoGenerateColumns = false;
            dgvAdjs.DataSource = mblRows;
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
        }
        #endregion Constructor

        #region Data
        private void ShownFrmBillRcptAdj(object sender, EventArgs e)
        {
            try
            {
                Mst_Byl_Co[] lCos = mBylDataMngr.MstBylCoRetrieve(new MstBylCoInfo()).MstCo;
                if (lCos.Length == 0)
                {
                    MessageBox.Show("Create at least One COMPANY in Master - Companies  &  come Back . . .", "Empty Billing Master !!",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    mCloseThisForm = true;
                }
                else
                {
                    cmbCo_Ctr.DataSource = lCos;
                    cmbCo_Ctr.DisplayMember = "Co_Name";
                    cmbCo_Ctr.ValueMember = "Co_Ctr";
                    RetrieveData();
                    // Attached only after the first load, so the selection that setting DataSource
                    // makes cannot trigger a second load or a save prompt.
                    cmbCo_Ctr.SelectedIndexChanged += SicCmbCo_Ctr;
                }
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                mCloseThisForm = true;
            }
            // Closing is deferred to this point so the empty-master and failure paths both end
            // here.
            if (mCloseThisForm) Close();
        }

        /// <summary>The company's adjustments, and the client's receipts and bills of the company.</summary>
        private void RetrieveData()
        {
            AdjInfo lInfo = new AdjInfo();
            // SelectedValue is the Co_Ctr of the chosen company, and the cast expects a long.
            lInfo.CoCtr = (long)cmbCo_Ctr.SelectedValue;
            lInfo = mBylDataMngr.AdjRetrieve(lInfo);
            mAdjColl = new AdjColl(lInfo.AdjMn);
            mBills = new BillsColl(lInfo.Bills).FilterByCustId(mCustId);
            mBills.SortByBillNumbering();
            // The shown receipt's key is kept before the list is cleared, so a reload such as the
            // one after a save reselects it. When it is gone the first receipt is shown, or none
            // when the client has no receipts.
            string lKey = mCurrentRcpt == null ? null : mCurrentRcpt.RcptKey;
            mRcpts.Clear();
            mRcpts.AddRange(new RcptsColl(lInfo.Rcpts).FilterByClientId(mCustId));
            // Ordered by date, then by number within a date: receipts 7 and 3 of the same day show
            // as 3, 7.
            mRcpts.Sort((a, b) => a.Rcpt_Dt != b.Rcpt_Dt ? a.Rcpt_Dt.CompareTo(b.Rcpt_Dt) : a.Rcpt_No.CompareTo(b.Rcpt_No));
            mblRcpts.ResetBindings();
            ShowRcpt(mRcpts.Find(r => r.RcptKey == lKey) ?? (mRcpts.Count > 0 ? mRcpts[0] : null));
        }

        /// <summary>One line per bill of the client, holding the receipt's adjustment against it.</summary>
        private void ShowRcpt(Rcpt_Mn pRcpt)
        {
            mCurrentRcpt = pRcpt;
            mRows.Clear();
            if (pRcpt != null)
            {
                foreach (Bill_Mn lBill in mBills)
                {
                    AdjRow lRow = new AdjRow();
                    lRow.Bill = lBill;
                    // Each adjustment against the bill either is this receipt's, or counts toward
                    // OtherSetoff. If receipt A settled 300 and B 200, showing A gives Adj = A's
                    // and OtherSetoff = 200.
                    foreach (BylRcpt_Adj lAdj in mAdjColl[lBill])
                    {
                        if (lAdj.RcptKey == pRcpt.RcptKey) lRow.Adj = lAdj;
                        else lRow.OtherSetoff += lAdj.BillsTotal;
                    }
                    // A bill this receipt has not touched gets a new adjustment carrying the bill
                    // and receipt keys; it stays blank, and unsaved, until edited.
                    if (lRow.Adj == null)
                    {
                        lRow.Adj = new BylRcpt_Adj();
                        lRow.Adj.Co_Ctr = lBill.Co_Ctr;
                        lRow.Adj.Bl_Fin_Yr = lBill.Bl_Fin_Yr;
                        lRow.Adj.Bl_Srl = lBill.Bl_Srl;
                        lRow.Adj.Bl_No = lBill.Bl_No;
                        lRow.Adj.RFin_Yr = pRcpt.RFin_Yr;
                        lRow.Adj.Rcpt_No = pRcpt.Rcpt_No;
                    }
                    mRows.Add(lRow);
                }
            }
            mblRows.ResetBindings();
            ShowUnAdjusted();
            // Rebuilding the lines is not a user edit, so the form is marked clean and Save is
            // disabled.
            ControlsChanged = false;
        }

        /// <summary>Receipt money not yet adjusted (amounts and taxes; TDS is not paid money).</summary>
        private double UnAdjusted()
        {
            // All lines are wrapped in a temporary AdjColl and its RcptsTotal is subtracted from
            // the receipt amount. A receipt of 10,000 with lines of 7,500 leaves 2,500, and a
            // negative result means over-adjusted.
            return mCurrentRcpt == null ? 0 : mCurrentRcpt.Rcpt_Amt - new AdjColl(mRows.ConvertAll(r => r.Adj)).RcptsTotal;
        }

        private void ShowUnAdjusted()
        {
            lblUnAdjstd.Text = mCurrentRcpt == null ? "No Receipt of this Client" :
                "Receipt # " + mCurrentRcpt.Rcpt_No + "  of  " + FormatHelper.Num2Pic(mCurrentRcpt.Rcpt_Amt, 2) +
                "   :   Not Adjusted  " + FormatHelper.Num2Pic(UnAdjusted(), 2);
        }
        #endregion Data

        #region EventHandlers
        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            // Keeps the Save button enabled only while there are unsaved edits.
            set { mControlsChanged = value; btnSave.Enabled = value; }
        }

        /// <summary>With unsaved lines the user is asked whether to save them first.</summary>
        private bool SaveOrDrop()
        {
            // Returns false only when the user chose to save and DoSave refused or failed, so the
            // caller keeps the current lines. Declining returns true and the caller's reload drops
            // the edits.
            if (!ControlsChanged) return true;
            if (MessageBox.Show(Messages.Gen_DataNotSaved, Messages.Gen_HdgWarningUnSaved, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                return DoSave();
            return true;
        }

        private void SicCmbCo_Ctr(object sender, EventArgs e)
        {
            SaveOrDrop();
            // Cleared so RetrieveData starts at the first receipt of the new company instead of
            // seeking the old key.
            mCurrentRcpt = null;
            try { RetrieveData(); }
            catch (Exception lEx) { mClientInterface.DisplayException(lEx); }
        }

        private void ClickDgvRcpts(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks, row -1, are ignored, and so is a click on the receipt already shown,
            // which would otherwise rebuild its lines.
            if (e.RowIndex < 0 || e.RowIndex >= mRcpts.Count || mRcpts[e.RowIndex] == mCurrentRcpt) return;
            Rcpt_Mn lRcpt = mRcpts[e.RowIndex];
            if (SaveOrDrop()) ShowRcpt(lRcpt);
        }

        private void CllVlChngdDgvAdjs(object sender, DataGridViewCellEventArgs e)
        {
            ControlsChanged = true;
            ShowUnAdjusted();
        }

        /// <summary>
        /// Fills the line with the bill's balance, or the receipt money left when that is less,
        /// split into service tax, cesses and the amount in the bill's own proportions.
        /// </summary>
        private void DblClickDgvAdjs(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= mRows.Count) return;
            AdjRow lRow = mRows[e.RowIndex];
            Bill_Mn lBill = lRow.Bill;
            // The line's own amounts are zeroed before UnAdjusted is read, so they count as free
            // money and a second double-click gives the same result. TDS is kept and reduces the
            // room left on the bill.
            lRow.Adjstd_Amt = lRow.S_Tx_Collctd = lRow.EduCs_Collctd = lRow.EduCsHghr_Collctd = 0;
            // Bill 11,236 with no other receipts and no TDS, and 5,618 unadjusted: lAmt is 5,618
            // and the share is 0.5.
            double lAmt = Math.Min(lRow.Balance - lRow.Tds_Dedctd, UnAdjusted());
            if (lAmt > 0 && lBill.Tot_Net > 0)
            {
                double lShare = lAmt / lBill.Tot_Net;
                // With service tax 1,200 and cesses 24 and 12, the share gives 600, 12 and 6, each
                // rounded to two decimals. Adjstd_Amt takes the remaining 5,000, so the four parts
                // add back to lAmt.
                lRow.S_Tx_Collctd = FormatHelper.Rounding(lBill.ServiceTax * lShare, 2);
                lRow.EduCs_Collctd = FormatHelper.Rounding(lBill.EducCess * lShare, 2);
                lRow.EduCsHghr_Collctd = FormatHelper.Rounding(lBill.EducCessHghr * lShare, 2);
                lRow.Adjstd_Amt = FormatHelper.Rounding(lAmt - lRow.S_Tx_Collctd - lRow.EduCs_Collctd - lRow.EduCsHghr_Collctd, 2);
            }
            // AdjRow raises no change events, so the grid is told to redraw this line.
            mblRows.ResetItem(e.RowIndex);
            ControlsChanged = true;
            ShowUnAdjusted();
        }

        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>
        /// The lines with an amount become the receipt's adjustments (replacing the stored ones).
        /// Refused when they adjust more money than the receipt brought or settle more than a bill's balance.
        /// </summary>
        private bool DoSave()
        {
            // Commits the cell being typed in, so its value counts in the checks below.
            dgvAdjs.EndEdit();
            if (mCurrentRcpt == null) return true;
            // The 0.005 margin absorbs floating-point residue below the second decimal: lines of
            // 1,000.004 against 1,000 pass, 1,000.01 does not.
            if (UnAdjusted() < -0.005)
            {
                MessageBox.Show("The Adjustments exceed the Receipt Amount by " + FormatHelper.Num2Pic(-UnAdjusted(), 2) + " !!",
                    "Please Correct . . .", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return false;
            }
            // Balance excludes this receipt's own share, so a line may settle at most what the
            // other receipts left of its bill.
            AdjRow lOver = mRows.Find(r => r.Adj.BillsTotal > r.Balance + 0.005);
            if (lOver != null)
            {
                MessageBox.Show("Bill # " + lOver.Srl_BillNo + " : the Adjustment exceeds its Balance of " + FormatHelper.Num2Pic(lOver.Balance, 2) + " !!",
                    "Please Correct . . .", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return false;
            }
            try
            {
                AdjInfo lInfo = new AdjInfo();
                lInfo.CoCtr = mCurrentRcpt.Co_Ctr;
                lInfo.Rcpts = new Rcpt_Mn[] { mCurrentRcpt };
                List<BylRcpt_Adj> lAdjs = new List<BylRcpt_Adj>();
                foreach (AdjRow lRow in mRows)
                {
                    if (!lRow.IsBlank) lAdjs.Add(lRow.Adj);
                }
                lInfo.AdjMn = lAdjs.ToArray();
                mBylDataMngr.AdjSave(lInfo);
                MessageBox.Show("ADJUSTMENTS of Receipt # " + mCurrentRcpt.Rcpt_No + "  Saved . . .", Messages.Gen_HdgModuleSaved,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ControlsChanged = false;
                // The reload recomputes OtherSetoff and the balances from the stored state and
                // reselects this receipt by its key.
                RetrieveData();
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                // False keeps the unsaved lines, and SaveOrDrop and FrmClosing act on it.
                return false;
            }
            return true;
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult lResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // When the user wants to save but DoSave refuses or fails, closing is cancelled so
                // the lines can be corrected.
                if (lResult == DialogResult.Yes) e.Cancel = !DoSave();
                else Dispose(true);
            }
        }
        #endregion EventHandlers

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component_Designer_Generated_Code
        /// <summary>A grid column of the property; amounts (pAmount) show right-aligned with two decimals.</summary>
        private static DataGridViewTextBoxColumn Column(string pProperty, string pHeader, int pWidth, bool pReadOnly, bool pAmount)
        {
            DataGridViewTextBoxColumn lColumn = new DataGridViewTextBoxColumn();
            // Binds the column to a public property of Rcpt_Mn or AdjRow; only the five adjustment
            // amounts are built editable.
            lColumn.DataPropertyName = pProperty;
            lColumn.HeaderText = pHeader;
            lColumn.Name = "dgvc" + pProperty;
            lColumn.Width = pWidth;
            lColumn.ReadOnly = pReadOnly;
            if (pAmount)
            {
                lColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                lColumn.DefaultCellStyle.Format = "N2";
            }
            return lColumn;
        }

        /// <summary>
        /// The receipts grid is read-only with whole-row single selection. The bills grid takes
        /// edits only in its amount columns, whose changes, double-clicks and parse errors go to
        /// the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCo_Ctr = new Label();
            this.cmbCo_Ctr = new ComboBox();
            this.lblRcpts = new Label();
            this.dgvRcpts = new DataGridView();
            this.lblAdjs = new Label();
            this.dgvAdjs = new DataGridView();
            this.lblUnAdjstd = new Label();
            this.btnSave = new Button();
            ((ISupportInitialize)(this.dgvRcpts)).BeginInit();
            ((ISupportInitialize)(this.dgvAdjs)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCo_Ctr, cmbCo_Ctr
            // 
            this.lblCo_Ctr.Location = new Point(12, 12);
            this.lblCo_Ctr.Name = "lblCo_Ctr";
            this.lblCo_Ctr.Size = new Size(80, 15);
            this.lblCo_Ctr.Text = "Company";
            this.cmbCo_Ctr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCo_Ctr.Location = new Point(95, 9);
            this.cmbCo_Ctr.Name = "cmbCo_Ctr";
            this.cmbCo_Ctr.Size = new Size(400, 21);
            this.cmbCo_Ctr.TabIndex = 0;
            // 
            // lblRcpts, dgvRcpts
            // 
            this.lblRcpts.BackColor = Color.Tan;
            this.lblRcpts.Location = new Point(12, 38);
            this.lblRcpts.Name = "lblRcpts";
            this.lblRcpts.Size = new Size(780, 15);
            this.lblRcpts.Text = "Receipts  (click one to adjust it)";
            this.lblRcpts.TextAlign = ContentAlignment.MiddleCenter;
            this.dgvRcpts.AllowUserToAddRows = false;
            this.dgvRcpts.AllowUserToDeleteRows = false;
            this.dgvRcpts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRcpts.Columns.AddRange(new DataGridViewColumn[] { Column("RFin_Yr_Str", "F-Year", 80, true, false),
                Column("Rcpt_No", "Receipt #", 80, true, false), Column("Rcpt_Dt_Str", "Date", 90, true, false), Column("Rcpt_Amt", "Amount", 110, true, true),
                Column("Chq_No", "Chq.#", 80, true, false), Column("Remarks", "Remarks", 290, true, false) });
            this.dgvRcpts.Location = new Point(12, 55);
            this.dgvRcpts.MultiSelect = false;
            this.dgvRcpts.Name = "dgvRcpts";
            this.dgvRcpts.ReadOnly = true;
            this.dgvRcpts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvRcpts.Size = new Size(780, 140);
            this.dgvRcpts.TabIndex = 1;
            this.dgvRcpts.CellClick += new DataGridViewCellEventHandler(this.ClickDgvRcpts);
            // 
            // lblAdjs, dgvAdjs
            // 
            this.lblAdjs.BackColor = Color.Tan;
            this.lblAdjs.Location = new Point(12, 203);
            this.lblAdjs.Name = "lblAdjs";
            this.lblAdjs.Size = new Size(780, 15);
            this.lblAdjs.Text = "Bills  (double-click a bill to adjust its balance)";
            this.lblAdjs.TextAlign = ContentAlignment.MiddleCenter;
            this.dgvAdjs.AllowUserToAddRows = false;
            this.dgvAdjs.AllowUserToDeleteRows = false;
            this.dgvAdjs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAdjs.Columns.AddRange(new DataGridViewColumn[] { Column("Srl_BillNo", "Bill #", 60, true, false),
                Column("Bl_Dt_Str", "Bill Date", 80, true, false), Column("Tot_Net", "Bill Amount", 90, true, true), Column("Balance", "Balance", 90, true, true),
                Column("Adjstd_Amt", "Amt. Adjusted", 95, false, true), Column("S_Tx_Collctd", "S.Tax", 75, false, true),
                Column("EduCs_Collctd", "Ed.Cess", 65, false, true), Column("EduCsHghr_Collctd", "S&H Cess", 65, false, true),
                Column("Tds_Dedctd", "TDS", 80, false, true) });
            this.dgvAdjs.Location = new Point(12, 220);
            this.dgvAdjs.Name = "dgvAdjs";
            this.dgvAdjs.Size = new Size(780, 220);
            this.dgvAdjs.TabIndex = 2;
            this.dgvAdjs.CellValueChanged += new DataGridViewCellEventHandler(this.CllVlChngdDgvAdjs);
            this.dgvAdjs.CellDoubleClick += new DataGridViewCellEventHandler(this.DblClickDgvAdjs);
            this.dgvAdjs.DataError += new DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // lblUnAdjstd, btnSave
            // 
            this.lblUnAdjstd.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnAdjstd.ForeColor = Color.Blue;
            this.lblUnAdjstd.Location = new Point(12, 452);
            this.lblUnAdjstd.Name = "lblUnAdjstd";
            this.lblUnAdjstd.Size = new Size(680, 15);
            this.btnSave.Location = new Point(717, 446);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 26);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.ClickBtnSave);
            // 
            // FrmBillRcptAdj
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(804, 482);
            this.Controls.AddRange(new Control[] { this.lblCo_Ctr, this.cmbCo_Ctr, this.lblRcpts, this.dgvRcpts, this.lblAdjs, this.dgvAdjs,
                this.lblUnAdjstd, this.btnSave });
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBillRcptAdj";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.ShownFrmBillRcptAdj);
            this.FormClosing += new FormClosingEventHandler(this.FrmClosing);
            ((ISupportInitialize)(this.dgvRcpts)).EndInit();
            ((ISupportInitialize)(this.dgvAdjs)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Component_Designer_Generated_Code
    }
}
