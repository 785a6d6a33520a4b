/*
 * Lists the employees who have salary tax entries, with their total tax, and generates Form 16 for
 * the ticked ones in one report call. Shown loads the salary data once and keeps it in mSalInfo.
 * Generate fills in the chosen ids and the month on that same object and hands it to the report
 * manager. Nothing is saved from this form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using log4net;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Form 16 (24Q): the employees whose tax was deducted in the year are listed with the tax;
    /// the certificates of those ticked are generated in one file (TdsRepManager.TdsF16).
    /// </summary>
    internal class FrmTds_F16 : Form
    {
        private static readonly ILog sLogger = LogManager.GetLogger(typeof(FrmTds_F16).FullName);

        private iClientInterface mClientInterface = null;
        private iGuiTds mTdsDataMngr = null;
        private int mChllnMode = TdsChllnMode.Raw24Q;
        private int mDeMode = TdsDeMode.Raw24Q;
        /// <summary>
        /// Loaded once on Shown, and changed and reused by every Generate click.
        /// </summary>
        private Tds_Data_SalInfo mSalInfo = null;
        private ListView lvEmplyees;

        /// <summary>
        /// Both windows pass the 24Q raw challan and entry modules (9, 12), as to the 24Q raw data
        /// screen.
        /// </summary>
        public FrmTds_F16(iClientInterface pClientInterface, int pChllnMode, int pDeMode)
        {
            mClientInterface = pClientInterface;
            mTdsDataMngr = mClientInterface.Tds;
            // Both modules are kept as passed, with no mapping.
            mChllnMode = pChllnMode;
            mDeMode = pDeMode;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lvEmplyees = new ListView();
            lvEmplyees.Name = "lvEmplyees";
            lvEmplyees.Dock = DockStyle.Fill;
            lvEmplyees.View = View.Details;
            lvEmplyees.CheckBoxes = true;
            lvEmplyees.FullRowSelect = true;
            lvEmplyees.Columns.Add("Code", 80);
            lvEmplyees.Columns.Add("N a m e", 240);
            lvEmplyees.Columns.Add("PAN", 100);
            lvEmplyees.Columns.Add("Tax Deducted", 110, HorizontalAlignment.Right);
            this.Controls.Add(lvEmplyees);
            TdsFrmUtils.Buttons(this,
                TdsFrmUtils.Btn("btnClose", "&Close", delegate { Close(); }),
                TdsFrmUtils.Btn("btnGenerate16", "Generate &16", ClickBtnGenerate16),
                TdsFrmUtils.Btn("btnTickAll", "&Tick All", delegate { foreach (ListViewItem lLvi in lvEmplyees.Items) lLvi.Checked = true; }));
            TdsFrmUtils.SetForm(this, " S e l e c t   E m p l o y e e s   f o r   F o r m  16", 600, 440);
            this.Shown += new EventHandler(ShownFrm);
            this.ResumeLayout(false);
        }

        private void ShownFrm(object sender, EventArgs e)
        {
            try
            {
                Tds_Data_SalInfo lInfo = new Tds_Data_SalInfo();
                lInfo.DE_Module = mDeMode;
                lInfo.Chln_Module = mChllnMode;
                mSalInfo = mTdsDataMngr.TdsSalNtryRawRetrieve(lInfo);
                // Total tax for each deductee id over all loaded entries.
                Dictionary<long, double> lTax = new Dictionary<long, double>();
                foreach (Tds_DataNtry lNtry in mSalInfo.TdsNtrys)
                {
                    double lSoFar = 0;
                    // A missing id leaves lSoFar at 0, so entries of 1200 and 800 give 2000.
                    lTax.TryGetValue(lNtry.Ddee_Id, out lSoFar);
                    lTax[lNtry.Ddee_Id] = lSoFar + lNtry.Tot_TaxSurEcss_Ddctd;
                }
                lvEmplyees.Items.Clear();
                foreach (Tds_MstDdctee lEmp in mSalInfo.Mst_Ddctees)
                {
                    // a certificate needs the employee's entries
                    if (!lTax.ContainsKey(lEmp.Ddee_Id)) continue;
                    // The tax is shown with two decimals, so 2000 appears as "2000.00".
                    ListViewItem lLvi = new ListViewItem(new string[] { lEmp.Ddee_Cd, lEmp.De_Name, lEmp.De_PAN, lTax[lEmp.Ddee_Id].ToString("0.00") });
                    // The Tag keeps the master record, so Generate can read the id from it.
                    lLvi.Tag = lEmp;
                    lvEmplyees.Items.Add(lLvi);
                }
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                Close();
            }
        }

        private void ClickBtnGenerate16(object sender, EventArgs e)
        {
            List<long> lIds = new List<long>();
            // Only ticked rows count, whatever rows are selected.
            foreach (ListViewItem lLvi in lvEmplyees.CheckedItems) lIds.Add(((Tds_MstDdctee)lLvi.Tag).Ddee_Id);
            if (lIds.Count == 0)
            {
                MessageBox.Show("Tick the employees to generate Form 16 for  . . .", " Form 16", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The deductor check comes after the tick check, so with nothing ticked the user sees
            // only the tick message.
            if (mSalInfo.MstDedctr == null)
            {
                MessageBox.Show("Enter the Deductor master first  . . .", " Form 16", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Both fields are overwritten on each click, so an earlier selection never carries
            // over; TdsMonth is always set to 0 here.
            mSalInfo.DdcteeLst = lIds;
            mSalInfo.TdsMonth = 0;
            sLogger.Debug("form 16 for " + lIds.Count + " employees");
            mClientInterface.TdsRepManager.TdsF16(mSalInfo);
        }
    }
}
