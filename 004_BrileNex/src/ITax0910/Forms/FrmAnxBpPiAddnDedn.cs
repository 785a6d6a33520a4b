/*
 * A dialog for editing a bound list of particulars and amounts for one record, titled with the
 * record's Co_Name and the given heading. The constructor stores what the caller passes, builds
 * the grid, then binds it to that list, so grid edits go straight into the caller's list. Name
 * cells offer autocomplete from the particulars list, and each cell change runs both this form's
 * handler and the one the caller supplied.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
    internal class FrmAnxBpPiAddnDedn : Form
    {

        private string mHdg;

        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;

        private Anx_Bp_Pi_Mn mMain = null;
        private BindingList<Anx_Bp_Pi_Othr> mOthr = null;
        private List<string> mParticList = null;
        /// <summary>
        /// Attached in PostInitialisation after the form's own CvcDgv, so both handlers run on each
        /// cell change.
        /// </summary>
        private DataGridViewCellEventHandler mCvcDgv = null;

        private DataGridView dgvOthr;
        private DataGridViewTextBoxColumn dgvcO_Name;
        private DataGridViewTextBoxColumn dgvcO_Amt;
        private IContainer components = null;

        public FrmAnxBpPiAddnDedn(Anx_Bp_Pi_Mn pMain, BindingList<Anx_Bp_Pi_Othr> pOthr, string pHdg, iClientInterface pClientInterface, List<string> pParticList, DataGridViewCellEventHandler CvcDgv)
        {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            mMain = pMain;
            mOthr = pOthr;
            mHdg = pHdg;
            mParticList = pParticList;
            mCvcDgv = CvcDgv;

            // Must run before PostInitialisation, which uses the grid created here.
            InitializeComponent();
            PostInitialisation();
        }

        private void PostInitialisation()
        {
            this.Text = mMain.Co_Name + " - " + mHdg;
            // Without this, the grid would add columns for every list property beside the two
            // bound by O_Name and O_Amt.
            dgvOthr.AutoGenerateColumns = false;
            dgvOthr.DataSource = mOthr;
            Utils_Gui.KeepDgvNewRow(dgvOthr, mOthr);
            dgvOthr.CellValueChanged += mCvcDgv;
        }

        private void EcsDgv(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // ToArray takes a fresh copy each time an editor opens, so later additions to
            // mParticList show on the next edit.
            Utils_Gui.SetAutoCompleteItemsInTextBox(dgvcO_Name, e, mParticList.ToArray(), true);
        }

        private void CvcDgv(object sender, DataGridViewCellEventArgs e)
        {
            UtilsIT.AddAutoCompleteItem(mDataMngr, dgvOthr, e, dgvcO_Name, mParticList, 4);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle amtCellStyle = new DataGridViewCellStyle();
            this.dgvOthr = new DataGridView();
            this.dgvcO_Name = new DataGridViewTextBoxColumn();
            this.dgvcO_Amt = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvOthr)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvOthr
            // 
            this.dgvOthr.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOthr.Columns.AddRange(new DataGridViewColumn[] {
                this.dgvcO_Name,
                this.dgvcO_Amt});
            this.dgvOthr.Location = new Point(14, 11);
            this.dgvOthr.Name = "dgvOthr";
            this.dgvOthr.RowTemplate.DefaultCellStyle.Font = new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgvOthr.RowTemplate.Height = 19;
            this.dgvOthr.Size = new Size(448, 246);
            this.dgvOthr.TabIndex = 4;
            this.dgvOthr.CellValueChanged += new DataGridViewCellEventHandler(this.CvcDgv);
            this.dgvOthr.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.EcsDgv);
            // 
            // dgvcO_Name
            // 
            this.dgvcO_Name.DataPropertyName = "O_Name";
            this.dgvcO_Name.HeaderText = "P a r t i c u l a r s";
            this.dgvcO_Name.MaxInputLength = 50;
            this.dgvcO_Name.Name = "dgvcO_Name";
            this.dgvcO_Name.Width = 300;
            // 
            // dgvcO_Amt
            // 
            this.dgvcO_Amt.DataPropertyName = "O_Amt";
            amtCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            amtCellStyle.Font = new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            amtCellStyle.Format = "N0";
            amtCellStyle.NullValue = null;
            this.dgvcO_Amt.DefaultCellStyle = amtCellStyle;
            this.dgvcO_Amt.HeaderText = "A m o u n t";
            this.dgvcO_Amt.MaxInputLength = 10;
            this.dgvcO_Amt.Name = "dgvcO_Amt";
            this.dgvcO_Amt.Width = 105;
            // 
            // FrmAnxBpPiAddnDedn
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(476, 268);
            this.Controls.Add(this.dgvOthr);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAnxBpPiAddnDedn";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.dgvOthr)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
