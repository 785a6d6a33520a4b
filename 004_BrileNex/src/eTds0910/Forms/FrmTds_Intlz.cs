/*
 * Builds one status row per quarter for the form number chosen in the combo, and clears one
 * quarter's stored FVU files. The constructor fixes the starting form. Shown pushes that form into
 * the combo and loads the rows. After that, the form is always read back from the combo. Every
 * combo change and every clear rebuilds all four rows through the same status query.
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
    /// ADMIN > eTds ("eTds Dark Room"): the state of the client's returns by quarter (raw data
    /// not yet filed, last return counter of the raw data and of the validated return files), and
    /// the clearing of a quarter's stored return files so that its return is generated afresh.
    /// </summary>
    internal class FrmTds_Intlz : Form
    {
        private static readonly ILog sLogger = LogManager.GetLogger(typeof(FrmTds_Intlz).FullName);

        private iClientInterface mClientInterface = null;
        private iGuiTds mTdsDataMngr = null;
        private ComboBox cmbFormNo;
        private ListView lvStatus;
        /// <summary>
        /// Form code the screen opens on; it is used only to preselect the combo when the form is
        /// shown.
        /// </summary>
        private int mFormNo = TdsFormNo.F26Q;

        /// <param name="pFormNo">the return the menu opens it for (its 26Q code 1, or a form code)</param>
        public FrmTds_Intlz(iClientInterface pClientInterface, int pFormNo)
        {
            // A 27Q code is kept as given and every other code is mapped through FormOf, so the
            // combo always receives a form value.
            mClientInterface = pClientInterface;
            mTdsDataMngr = mClientInterface.Tds;
            // the menus pass 1 for 26Q, as the deductee master does
            mFormNo = pFormNo == TdsFormNo.F27Q ? pFormNo : TdsFrmUtils.FormOf(pFormNo);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lvStatus = new ListView();
            lvStatus.Name = "lvStatus";
            lvStatus.Dock = DockStyle.Fill;
            lvStatus.View = View.Details;
            lvStatus.FullRowSelect = true;
            lvStatus.HideSelection = false;
            lvStatus.MultiSelect = false;
            lvStatus.Columns.Add("Quarter", 100);
            lvStatus.Columns.Add("Raw data not filed", 130);
            lvStatus.Columns.Add("Last raw return #", 120);
            lvStatus.Columns.Add("Last FVU return #", 120);
            this.Controls.Add(lvStatus);
            FlowLayoutPanel lBar = TdsFrmUtils.TopBar(this);
            cmbFormNo = TdsFrmUtils.Choice(lBar, "cmbFormNo", "Return", UtilsApp.StringPairs(TdsFormNo.sDesc, TdsFormNo.iValue, false));
            cmbFormNo.SelectedIndexChanged += delegate { if (this.Visible) RetrieveData(); };
            TdsFrmUtils.Buttons(this,
                TdsFrmUtils.Btn("btnClose", "&Close", delegate { Close(); }),
                TdsFrmUtils.Btn("btnClearFvu", "Clear &FVU", ClickBtnClearFvu));
            TdsFrmUtils.SetForm(this, " e T d s   D a r k   R o o m", 520, 260);
            this.Shown += delegate { cmbFormNo.SelectedValue = mFormNo; RetrieveData(); };
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Falls back to 26Q while the combo has no selection, so every query carries a form
        /// number.
        /// </summary>
        private int FormNo { get { return cmbFormNo.SelectedIndex >= 0 ? (int)cmbFormNo.SelectedValue : TdsFormNo.F26Q; } }

        /// <summary>
        /// The combo handler runs this only once the form is visible. Shown calls it again after
        /// setting the combo, because setting an unchanged value raises no change event and would
        /// load nothing.
        /// </summary>
        private void RetrieveData()
        {
            try
            {
                lvStatus.Items.Clear();
                for (int lQrtr = TdsQuarter.Q1; lQrtr <= TdsQuarter.Q4; lQrtr++)
                {
                    Tds_DataStatusInfo lInfo = new Tds_DataStatusInfo();
                    lInfo.FormNo = FormNo;
                    lInfo.Chln_Qrtr = lQrtr;
                    lInfo = mTdsDataMngr.TdsDataStatus(lInfo);
                    // The quarter's name is read at index lQrtr - 1 of the description table. The
                    // quarter itself goes into Tag so the clear button knows which quarter a row
                    // stands for.
                    ListViewItem lLvi = new ListViewItem(new string[] {
                        TdsQuarter.sDesc[lQrtr - 1], lInfo.IsRawDataPresent ? "Yes" : "No",
                        lInfo.MaxRawRtCtr.ToString(), lInfo.MaxFvuRtCtr.ToString() });
                    lLvi.Tag = lQrtr;
                    lvStatus.Items.Add(lLvi);
                }
            }
            catch (Exception ex)
            {
                // A failing query ends the loop, so the list keeps only the quarters added before
                // it.
                mClientInterface.DisplayException(ex);
            }
        }

        /// <summary>Deletes the stored return files (FVU) of the quarter chosen.</summary>
        private void ClickBtnClearFvu(object sender, EventArgs e)
        {
            // The list allows no multi-select, so this check rejects only an empty selection.
            if (lvStatus.SelectedItems.Count != 1)
            {
                MessageBox.Show("Select the quarter  . . .", " eTds", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int lQrtr = (int)lvStatus.SelectedItems[0].Tag;
            // The confirmation defaults to No, so pressing Enter alone never deletes; the prompt
            // names the form shown in the combo.
            if (MessageBox.Show("Delete the stored return files of " + cmbFormNo.Text + ", " + TdsQuarter.sDesc[lQrtr - 1] + " ?",
                    " eTds", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            try
            {
                Tds_FvuInfo lInfo = new Tds_FvuInfo();
                lInfo.FormNo = FormNo;
                lInfo.QuarterNo = lQrtr;
                // Deletion is keyed by form and quarter only. The reload afterwards shows that
                // quarter's FVU counter in its new state.
                mTdsDataMngr.TdsFvuDelete(lInfo);
                sLogger.Debug("fvu returns cleared: form " + lInfo.FormNo + ", qrtr " + lQrtr);
                RetrieveData();
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }
    }
}
