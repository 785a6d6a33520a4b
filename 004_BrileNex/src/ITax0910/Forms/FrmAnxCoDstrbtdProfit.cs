/*
 * Keeps the dividends a company declared as rows of Anx_Tax_Pd_Ast, whose fields are reused for
 * the dividend, rate and tax figures. The rows load into mlDp through a wrapping binding list. A
 * change of dividend or rate recomputes the tax chain in CvcDgvCoDp, and SaveData sends back the
 * non-empty rows. The layout removes the notes tab and hides the report button, which matches the
 * empty RunReport and the absence of notes in SaveData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
    /// <summary>
    /// Tax on distributed profits of a domestic company (section 115-O), one row per dividend
    /// declared: date, interim / final, dividend, rate, additional income tax with its surcharge
    /// and cess, and interest u/s 115P. The rows are Anx_Tax_Pd_Ast of the dividend module, as
    /// the ITR-6 reads them (uITR.CreateReplForCoDdt).
    /// </summary>
    internal class FrmAnxCoDstrbtdProfit : FrmAnxBase
    {
        /// <summary>
        /// cRate is a percent stored in Rs_Pnlty, while the surcharge and the cess are fractions.
        /// </summary>
        private const double cRate = 15, cSurcharge = 0.10, cCess = 0.03;
        private const int cInterim = 1, cFinal = 2;

        private List<Anx_Tax_Pd_Ast> mlDp = new List<Anx_Tax_Pd_Ast>();
        private BindingList<Anx_Tax_Pd_Ast> mblDp = null;
        private DataGridView dgvCoDp;

        public FrmAnxCoDstrbtdProfit(iClientInterface pClientInterface)
            : base(pClientInterface, "Distributed Profits of Domestic Company")
        {
            InitializeComponent();
        }

        #region Steps

        protected override void RetrieveData()
        {
            DstrbtProfInfo lInfo = mDataMngr.CoDstrbtdProfRetrieve(new DstrbtProfInfo());
            mlDp.AddRange(lInfo.TxDP);
            mblDp = new BindingList<Anx_Tax_Pd_Ast>(mlDp);
            // New rows start as a final dividend at the default rate.
            mblDp.AddingNew += delegate(object s, AddingNewEventArgs e) { e.NewObject = new Anx_Tax_Pd_Ast { Dedctr_State = cFinal, Rs_Pnlty = cRate }; };
            dgvCoDp.DataSource = mblDp;
            Apps0910.Library.Utils_Gui.KeepDgvNewRow(dgvCoDp, mblDp);
        }

        protected override void SaveData()
        {
            dgvCoDp.EndEdit();
            DstrbtProfInfo lInfo = new DstrbtProfInfo();
            // Rows with no dividend and a zero Tot_TxCoDP are left out.
            lInfo.TxDP = mlDp.FindAll(x => x.Rs_Tax != 0 || x.Tot_TxCoDP != 0).ToArray();
            lInfo.SetCustId_Ctr(mDataMngr.CurrentClient.Cust_Id);
            mDataMngr.CoDstrbtdProfSave(lInfo);
        }

        /// <summary>No report of its own: the ITR-6 prints these rows.</summary>
        protected override void RunReport(bool pDisplay)
        {
        }

        protected override void ClearData()
        {
            mlDp.Clear();
            mblDp.ResetBindings();
        }

        #endregion

        /// <summary>A change of dividend or rate works out the tax, surcharge and cess again.</summary>
        private void CvcDgvCoDp(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            Anx_Tax_Pd_Ast lDp = dgvCoDp.Rows[e.RowIndex].DataBoundItem as Anx_Tax_Pd_Ast;
            string lProp = dgvCoDp.Columns[e.ColumnIndex].DataPropertyName;
            // Only these two inputs trigger the recompute; the interest and the computed columns
            // stay as typed until then.
            if (lDp == null || (lProp != "Rs_Tax" && lProp != "Rs_Pnlty")) return;
            // Each step builds on the rounded step before it. A dividend of 1,000,000 at 15 gives
            // 150,000 tax and 15,000 surcharge, and 3 % cess on 165,000 gives 4,950.
            lDp.Amt_Allwd_Cr = Math.Round(lDp.Rs_Tax * lDp.Rs_Pnlty / 100, 0);
            lDp.Rs_SurC = Math.Round(lDp.Amt_Allwd_Cr * cSurcharge, 0);
            lDp.Rs_EduCss = Math.Round((lDp.Amt_Allwd_Cr + lDp.Rs_SurC) * cCess, 0);
            dgvCoDp.InvalidateRow(e.RowIndex);
        }

        private void InitializeComponent()
        {
            TabPage tpCoDp = AddTabPage("Dividends Declared");
            tabControl.TabPages.Remove(tpAnxNote);
            btnReport.Visible = false;
            dgvCoDp = NewGrid(DockStyle.Fill);
            dgvCoDp.Name = "dgvCoDp";
            dgvCoDp.Columns.Add(TextColumn("Chq_Dt_Str", "Date of Declaration", 85, null));
            dgvCoDp.Columns.Add(ComboColumn("Dedctr_State", "Interim / Final", 80, ListItems(new object[,] { { cInterim, "Interim" }, { cFinal, "Final" } })));
            dgvCoDp.Columns.Add(TextColumn("Rs_Tax", "Dividend Distributed", 100, "N0"));
            dgvCoDp.Columns.Add(TextColumn("Rs_Pnlty", "Rate %", 55, "N2"));
            dgvCoDp.Columns.Add(TextColumn("Amt_Allwd_Cr", "Additional Income Tax", 95, "N0"));
            dgvCoDp.Columns.Add(TextColumn("Rs_SurC", "Surcharge", 80, "N0"));
            dgvCoDp.Columns.Add(TextColumn("Rs_EduCss", "Education Cess", 80, "N0"));
            dgvCoDp.Columns.Add(TextColumn("Rs_Int", "Interest u/s 115P", 85, "N0"));
            dgvCoDp.CellValueChanged += new DataGridViewCellEventHandler(CvcDgvCoDp);
            tpCoDp.Controls.Add(dgvCoDp);
            tabControl.SelectedTab = tpCoDp;
        }
    }
}
