/*
 * Maintains the master list of billing items (a description, a service-tax yes/no choice and a
 * category) in an editable grid. When the form is shown, it loads the items and the category list
 * through the billing data manager and binds them to the grid. Edits and row deletions set a
 * changed flag, which enables Save. On save, only rows that have both a category and a description
 * are sent back. Closing with unsaved changes asks the user whether to save, and a failed save
 * keeps the form open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Billg0910.Data;


namespace BrileNex.Billg0910.Forms
{
    internal class FrmMstBylPartic : Form
    {
        private Button btnSave;
        private DataGridView dgvMstPartic;
        private Label lblMstPartic;
        private DataGridViewTextBoxColumn dgvcBl_Desc;
        private DataGridViewComboBoxColumn dgvcBl_STx_YN;
        private DataGridViewComboBoxColumn dgvcBl_Categ;
        /// <summary>
        /// Set when loading fails, so that the Shown handler closes the form straight away.
        /// </summary>
        private bool mCloseThisForm = false;
        private bool mControlsChanged = false;
        private iClientInterface mClientInterface = null;
        private iGuiBylg mBylDataMgr = null;
        /// <summary>
        /// Backing store for the grid. The binding list wraps this same list, so grid edits land
        /// here and DoSave reads them from here.
        /// </summary>
        private List<Mst_Byl_Partic> mMstPItems = new List<Mst_Byl_Partic>();
        private BindingList<Mst_Byl_Partic> mblMstPItems = null;
        private IContainer components = null;

        public FrmMstBylPartic(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mBylDataMgr      = mClientInterface.Bylg;
            InitializeComponent();
            CustomInitialize();
        }

        /// <summary>
        /// Must run after InitializeComponent because it configures controls created there. Turning
        /// off AutoGenerateColumns leaves only the three designer columns, bound by
        /// DataPropertyName.
        /// </summary>
        private void CustomInitialize()
        {
            this.SuspendLayout();
            dgvMstPartic.AutoGenerateColumns = false;
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);

            ListControlItem.AssignListToDgvcCombo(dgvcBl_STx_YN, UtilsApp.YesNoList(false));
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loading happens first, then the changed flag is cleared and Save is disabled, so the
        /// form opens clean. If loading failed, ControlsChanged is still false, so Close triggers
        /// no save prompt.
        /// </summary>
        private void ShownFrmMstBPartic(object sender, EventArgs e)
        {
            RetrieveData();
            if (mCloseThisForm)
                Close();
            mControlsChanged = false;
            btnSave.Enabled = false;
        }

        private void RetrieveData()
        {
            try
            {
                // The request is an empty info object, and the result carries both the particulars
                // and the categories.
                MstBParticInfo lMasterData = mBylDataMgr.MstBylParticRetrieve(new MstBParticInfo());
                mMstPItems.AddRange(lMasterData.MstParticMn);
                mblMstPItems = new BindingList<Mst_Byl_Partic>(mMstPItems);
                dgvMstPartic.DataSource = mblMstPItems;

                ArrayList lCategories = new ArrayList();
                foreach (Mst_Byl_Catgory lCateg in lMasterData.MstCtgMn)
                    lCategories.Add(new ListControlItem(lCateg.Catgory_Desc, lCateg.Catgory_Code));

                ListControlItem.AssignListToDgvcCombo(dgvcBl_Categ, lCategories);
                // Attached only after the data is bound, so later cell edits are what mark the
                // form as changed.
                dgvMstPartic.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
                Utils_Gui.KeepDgvNewRow(dgvMstPartic, mblMstPItems);
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                mCloseThisForm = true;
            }
        }

        /// <summary>
        /// Setting true enables Save, but setting false never disables it again.
        /// </summary>
        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            set
            {
                mControlsChanged = value;
                if (value)
                    btnSave.Enabled = true;
            }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
        }

        /// <summary>
        /// Close runs whatever DoSave returns. After a failure the flag stays true, so FrmClosing
        /// prompts again.
        /// </summary>
        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
            Close();
        }

        /// <summary>
        /// Returns true when nothing changed or the save succeeded. It returns false only when an
        /// exception was caught and shown.
        /// </summary>
        private bool DoSave()
        {
            bool lSuccess = true;
            if (ControlsChanged)
            {
                try
                {
                    MstBParticInfo lMasterData = new MstBParticInfo();
                    lMasterData.MstParticMn = FilterBadDataBeforeSaveMn(mMstPItems);
                    lMasterData.SetCtr();
                    mBylDataMgr.MstBylParticSave(lMasterData);
                    MessageBox.Show("STANDARD PARTICULAR MASTER  Module Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Clearing the flag stops FrmClosing from asking again.
                    ControlsChanged = false;
                }
                catch (Exception ex)
                {
                    lSuccess = false;
                    mClientInterface.DisplayException(ex);
                }
            }
            return lSuccess;
        }


        /// <summary>
        /// Builds a new array and leaves pList untouched. For example, of the rows (Fee, A),
        /// (blank, B) and (Tax, blank), only (Fee, A) is kept.
        /// </summary>
        private Mst_Byl_Partic[] FilterBadDataBeforeSaveMn(List<Mst_Byl_Partic> pList)
        {
            List<Mst_Byl_Partic> lList = new List<Mst_Byl_Partic>();
            foreach (Mst_Byl_Partic lItem in pList)
            {
                if (!UtilsString.HasContent(lItem.Bl_Categ))
                    continue;
                if (!UtilsString.HasContent(lItem.Bl_Desc))
                    continue;
                lList.Add(lItem);
            }
            return lList.ToArray();
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult lResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // Answering Yes cancels the close only when DoSave reports failure. Answering No
                // disposes the form and drops the edits.
                if (lResult.Equals(DialogResult.Yes))
                    e.Cancel = !DoSave();
                else
                    Dispose(true);
            }
        }

        private void DgvColHdrClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DataGridView lGridView = (DataGridView)sender;
                if (lGridView == dgvMstPartic)
                {
                    // Clicks on the row-header column give index -1, which this range check
                    // filters out.
                    if (e.ColumnIndex >= 0 && e.ColumnIndex < lGridView.Columns.Count)
                    {
                        DataGridViewColumn lColumn = lGridView.Columns[e.ColumnIndex];
                        if (lColumn == dgvcBl_Desc)
                        {
                            // Sorts the shared list in place, and ResetBindings makes the grid
                            // redraw in the new order.
                            mMstPItems.Sort(SortParticItemsByName);
                            mblMstPItems.ResetBindings();
                        }
                    }
                }
            }
        }

        private int SortParticItemsByName(Mst_Byl_Partic pFirst, Mst_Byl_Partic pSecond)
        {
            // string.Compare is culture-sensitive and puts a null description before any non-null
            // one.
            return string.Compare(pFirst.Bl_Desc, pSecond.Bl_Desc);
        }

        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Runs before the row is removed. The deletion is never cancelled here; it only marks
            // the form as changed.
            ControlsChanged = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the Shown, FormClosing, button-click, row-deleting and
        /// header-click handlers. Equal minimum and maximum sizes keep the window from being
        /// resized.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle lDescCellStyle = new DataGridViewCellStyle();
            this.btnSave = new Button();
            this.dgvMstPartic = new DataGridView();
            this.dgvcBl_Desc = new DataGridViewTextBoxColumn();
            this.dgvcBl_STx_YN = new DataGridViewComboBoxColumn();
            this.dgvcBl_Categ = new DataGridViewComboBoxColumn();
            this.lblMstPartic = new Label();
            ((ISupportInitialize)(this.dgvMstPartic)).BeginInit();
            this.SuspendLayout();
            //
            // btnSave
            //
            this.btnSave.Location = new Point(682, 403);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 26);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.ClickBtnSave);
            //
            // dgvMstPartic
            //
            this.dgvMstPartic.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMstPartic.Columns.AddRange(new DataGridViewColumn[] {
                this.dgvcBl_Desc,
                this.dgvcBl_STx_YN,
                this.dgvcBl_Categ});
            this.dgvMstPartic.Location = new Point(24, 34);
            this.dgvMstPartic.Name = "dgvMstPartic";
            this.dgvMstPartic.RowTemplate.Height = 44;
            this.dgvMstPartic.Size = new Size(731, 363);
            this.dgvMstPartic.TabIndex = 3;
            this.dgvMstPartic.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvMstPartic.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.DgvColHdrClick);
            //
            // dgvcBl_Desc
            //
            this.dgvcBl_Desc.DataPropertyName = "Bl_Desc";
            lDescCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvcBl_Desc.DefaultCellStyle = lDescCellStyle;
            this.dgvcBl_Desc.HeaderText = "I t e m s";
            this.dgvcBl_Desc.Name = "dgvcBl_Desc";
            this.dgvcBl_Desc.Width = 470;
            //
            // dgvcBl_STx_YN
            //
            this.dgvcBl_STx_YN.DataPropertyName = "Bl_STx_YN";
            this.dgvcBl_STx_YN.HeaderText = "Srvc.Tax";
            this.dgvcBl_STx_YN.Name = "dgvcBl_STx_YN";
            this.dgvcBl_STx_YN.Width = 70;
            //
            // dgvcBl_Categ
            //
            this.dgvcBl_Categ.DataPropertyName = "Bl_Categ";
            this.dgvcBl_Categ.HeaderText = "Category";
            this.dgvcBl_Categ.Name = "dgvcBl_Categ";
            this.dgvcBl_Categ.Width = 130;
            //
            // lblMstPartic
            //
            this.lblMstPartic.BackColor = Color.Tan;
            this.lblMstPartic.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMstPartic.Location = new Point(23, 18);
            this.lblMstPartic.Name = "lblMstPartic";
            this.lblMstPartic.Size = new Size(731, 15);
            this.lblMstPartic.TabIndex = 4;
            this.lblMstPartic.Text = "Default  Items  available  while  Preparing  Bills";
            this.lblMstPartic.TextAlign = ContentAlignment.MiddleCenter;
            //
            // FrmMstBylPartic
            //
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Cyan;
            this.ClientSize = new Size(779, 434);
            this.Controls.Add(this.lblMstPartic);
            this.Controls.Add(this.dgvMstPartic);
            this.Controls.Add(this.btnSave);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(787, 468);
            this.Name = "FrmMstBylPartic";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Master  Maintenance  of  Billing  Items";
            this.Shown += new EventHandler(this.ShownFrmMstBPartic);
            this.FormClosing += new FormClosingEventHandler(this.FrmClosing);
            ((ISupportInitialize)(this.dgvMstPartic)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
