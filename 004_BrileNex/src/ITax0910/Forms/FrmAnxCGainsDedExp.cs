/*
 * Shows the extra rows of one capital-gain item in a grid bound straight to the caller's list, so
 * every edit lands in that list with no copy or save step here. The list's AllowNew setting
 * decides whether rows can be added and their texts changed. The optional handler hears of each
 * cell change and each row deletion.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
    /// <summary>
    /// Sub-form of a capital-gain (or speculation) item: its individual expenses on transfer, or
    /// its deductions (a fixed set of rows the caller builds). Edits go straight into the caller's
    /// list; the caller's handler hears of every change, so its Save is enabled.
    /// </summary>
    internal class FrmAnxCGainsDedExp : Form
    {
        private Anx_Cg_Mn mMain = null;
        private BindingList<Anx_Cg_Othr> mblOthr = null;

        private DataGridView dgvCgOthr;
        private DataGridViewTextBoxColumn dgvcCg_Sectn;
        private DataGridViewTextBoxColumn dgvcCg_Desc;
        private DataGridViewTextBoxColumn dgvcCg_Amt;

        public FrmAnxCGainsDedExp(Anx_Cg_Mn pMain, BindingList<Anx_Cg_Othr> pOthr, EventHandler pChanged)
        {
            mMain = pMain;
            mblOthr = pOthr;
            InitializeComponent();
            Text = mMain.Cg_Name;
            // This is set before binding, so only the three designed columns appear.
            dgvCgOthr.AutoGenerateColumns = false;
            dgvCgOthr.DataSource = mblOthr;
            Utils_Gui.KeepDgvNewRow(dgvCgOthr, mblOthr);
            // Fixed rows (deductions) keep their texts; only the amounts are typed.
            dgvcCg_Desc.ReadOnly = !mblOthr.AllowNew;
            dgvcCg_Sectn.ReadOnly = !mblOthr.AllowNew;
            if (pChanged != null)
            {
                // The anonymous methods adapt the grid events' own handler types to a plain
                // EventHandler; when no handler is given, nothing is wired.
                dgvCgOthr.CellValueChanged += delegate(object s, DataGridViewCellEventArgs e) { pChanged(s, e); };
                dgvCgOthr.UserDeletedRow += delegate(object s, DataGridViewRowEventArgs e) { pChanged(s, e); };
            }
        }

        /// <summary>The section column is shown for deductions, not for expenses.</summary>
        public bool ShowSectionsColumn
        {
            get { return dgvcCg_Sectn.Visible; }
            set { dgvcCg_Sectn.Visible = value; }
        }

        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        private void InitializeComponent()
        {
            this.dgvCgOthr = new DataGridView();
            this.dgvcCg_Sectn = new DataGridViewTextBoxColumn();
            this.dgvcCg_Desc = new DataGridViewTextBoxColumn();
            this.dgvcCg_Amt = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvCgOthr)).BeginInit();
            this.SuspendLayout();
            this.dgvcCg_Sectn.DataPropertyName = "Cg_Sectn";
            this.dgvcCg_Sectn.HeaderText = "Section";
            this.dgvcCg_Sectn.Name = "dgvcCg_Sectn";
            this.dgvcCg_Sectn.Width = 70;
            this.dgvcCg_Desc.DataPropertyName = "Cg_Desc";
            this.dgvcCg_Desc.HeaderText = "P a r t i c u l a r s";
            this.dgvcCg_Desc.MaxInputLength = 50;
            this.dgvcCg_Desc.Name = "dgvcCg_Desc";
            this.dgvcCg_Desc.Width = 300;
            this.dgvcCg_Amt.DataPropertyName = "Cg_Amt";
            this.dgvcCg_Amt.HeaderText = "A m o u n t";
            this.dgvcCg_Amt.Name = "dgvcCg_Amt";
            this.dgvcCg_Amt.Width = 105;
            this.dgvcCg_Amt.DefaultCellStyle.Format = "N2";
            this.dgvcCg_Amt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvCgOthr.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCgOthr.Columns.AddRange(new DataGridViewColumn[] { this.dgvcCg_Sectn, this.dgvcCg_Desc, this.dgvcCg_Amt });
            this.dgvCgOthr.Dock = DockStyle.Fill;
            this.dgvCgOthr.Name = "dgvCgOthr";
            this.dgvCgOthr.RowHeadersWidth = 25;
            this.dgvCgOthr.DataError += new DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.ClientSize = new Size(540, 268);
            this.Controls.Add(this.dgvCgOthr);
            this.Font = new Font("Verdana", 8.25F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAnxCGainsDedExp";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.dgvCgOthr)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
