/*
 * Shows and edits the current client's account groups for the current or next year in a grid whose
 * rows are a binding list over mGroups, so grid edits land in the same objects that DoSave sends.
 * Loading runs on Shown, after every save, after Template and on each year switch, and each load
 * builds a new list and binding list. ControlsChanged is the one piece of shared state: edits, row
 * deletions and the year checkbox set or clear it, and it drives both the Save button and the save
 * prompts on switching years and closing. The year handed to the data manager is always 1 or 2,
 * from GetYearCN.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Library;
using BrileNex.ITax0910.Data;

namespace BrileNex.Fa0910.Forms
{
    /// <summary>
    /// Groups of the current client's books for the year (current, or next with the tick): name
    /// and category (GroupTypes) in a grid. Books with no groups can take them from the master
    /// groups, or next year's from the current year's (Template).
    /// </summary>
    internal class FrmFaClyGrp : Form
    {
        #region Variables
        private Label lblClyGrp;
        private DataGridView dgvClyGrp;
        private DataGridViewTextBoxColumn dgvcGrp_Name;
        private DataGridViewComboBoxColumn dgvcGrp_Catgory;
        private Button btnSave;
        private Button btnTemplate;
        private CheckBox cbxNextYear;
        private IContainer components = null;
        /// <summary>
        /// Set when loading fails; only the Shown handler reads it, to close the form.
        /// </summary>
        private bool mCloseThisForm = false;
        private bool mControlsChanged = false;
        private iClientInterface mClientInterface = null;
        private iGuiFa mFaDataMngr = null;
        /// <summary>
        /// Backing list for mblGroups; DoSave reads it directly, so rows added or removed in the
        /// grid are already reflected here.
        /// </summary>
        private List<Fa_Cly_Group> mGroups = new List<Fa_Cly_Group>();
        private BindingList<Fa_Cly_Group> mblGroups = null;
        #endregion Variables

        #region Constructor
        public FrmFaClyGrp(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mFaDataMngr = mClientInterface.Fa;
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            SuspendLayout();
            // Only the designer's two columns are shown; the grid does not add a column for every
            // property of the group type.
            dgvClyGrp.AutoGenerateColumns = false;
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnTemplate, "Take the Groups from the Master (next year: from the current year) . . .", true, ConstBttn.KlrLoad, "btnLoad", Cursors.Hand);
            new ToolTip().SetToolTip(cbxNextYear, "To work for Ass.Year (" + ConstantsYears.YearAssNext + ") . . .");
            Text = " FA Groups For  :  " + mClientInterface.ITax.CurrentClient.FullName;
            // The category combo shows GroupTypes' descriptions and stores their values in
            // Grp_Catgory.
            ListControlItem.AssignListToDgvcCombo(dgvcGrp_Catgory, UtilsApp.StringPairs(GroupTypes.GrpTypeDesc, GroupTypes.GrpTypeVal, false));
            ResumeLayout(false);
        }
        #endregion Constructor

        #region EventHandlers
        /// <summary>
        /// Loading waits for Shown so a failure can be displayed and the form closed once it is up;
        /// clearing the flag afterwards also leaves Save disabled until the first edit.
        /// </summary>
        private void ShownFrmClyGrp(object sender, EventArgs e)
        {
            RetrieveData();
            if (mCloseThisForm) Close();
            ControlsChanged = false;
        }

        private void RetrieveData()
        {
            try
            {
                mGroups = new List<Fa_Cly_Group>(mFaDataMngr.FaClyGrpRetrieve(GetYearCN()).MstClyGrpMn);
                // A fresh list each load: the grid's pending new row belongs to the old one.
                bool lFirst = mblGroups == null;
                mblGroups = new BindingList<Fa_Cly_Group>(mGroups);
                dgvClyGrp.DataSource = mblGroups;
                // Hooked after the first binding, so loading the rows is not an edit.
                if (lFirst) dgvClyGrp.CellValueChanged += ControlsChangedHandler;
                Utils_Gui.KeepDgvNewRow(dgvClyGrp, mblGroups);
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                mCloseThisForm = true;
            }
        }

        /// <summary>1 the current year, 2 the next.</summary>
        private int GetYearCN()
        {
            return cbxNextYear.Checked ? 2 : 1;
        }

        /// <summary>Switching years saves or drops the edits first, then reloads.</summary>
        private void ChkChngNextYear(object sender, EventArgs e)
        {
            // CheckedChanged fires after the tick has already changed, so the pending edits belong
            // to the other year: with the box just ticked GetYearCN gives 2 and the save goes to
            // year 1.
            if (ControlsChanged && MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                DoSave(GetYearCN() == 2 ? 1 : 2);
            RetrieveData();
            ControlsChanged = false;
        }

        /// <summary>The books' groups as the server makes them when there are none yet.</summary>
        private void ClickBtnTemplate(object sender, EventArgs e)
        {
            try
            {
                Mst_Cly_Off lClient = mClientInterface.ITax.CurrentClient;
                mFaDataMngr.FaClyGroupTemplate(FaClyAccOptions.OptionsForFaAccTemplate(lClient.Cust_Id, lClient.FullName,
                    (eFaCyYr)GetYearCN(), GetYearCN() == 2));
                // The reload replaces the rows with what the server now holds, so the flag is
                // cleared along with it.
                RetrieveData();
                ControlsChanged = false;
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
            }
        }

        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            // Save is enabled exactly while there are unsaved changes.
            set { mControlsChanged = value; btnSave.Enabled = value; }
        }

        private void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
        }

        /// <summary>A group taken out of the grid is deleted on save.</summary>
        private void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The binding list removes the row from mGroups, so it is missing from the next save.
            ControlsChanged = true;
        }

        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave(GetYearCN());
        }

        /// <summary>
        /// The named groups become the books' groups of the year (new ones get their ids); the
        /// server deletes those taken out of the grid.
        /// </summary>
        private bool DoSave(int pYearCN)
        {
            // Nothing is sent when unchanged; callers then carry on as after a successful save.
            if (!ControlsChanged) return true;
            try
            {
                FaClyGrpInfo lInfo = new FaClyGrpInfo(pYearCN);
                lInfo.CustId = mClientInterface.ITax.CurrentClient.Cust_Id;
                // Rows with no name, such as a new row left blank, are left out of what is sent.
                lInfo.MstClyGrpMn = mGroups.FindAll(g => UtilsString.HasContent(g.Grp_Name)).ToArray();
                mFaDataMngr.FaClyGrpSave(lInfo);
                MessageBox.Show("CLIENT  GROUPS Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ControlsChanged = false;
            }
            catch (Exception lEx)
            {
                mClientInterface.DisplayException(lEx);
                return false;
            }
            // Reloading brings the new groups back with the ids the server gave them.
            RetrieveData();
            return true;
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlsChanged)
            {
                DialogResult lResult = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // A failed save cancels the close, so the edits stay on screen.
                if (lResult == DialogResult.Yes) e.Cancel = !DoSave(GetYearCN());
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
        /// <summary>
        /// All event wiring is here except CellValueChanged, which RetrieveData hooks after the
        /// first load.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblClyGrp = new Label();
            this.dgvClyGrp = new DataGridView();
            this.dgvcGrp_Name = new DataGridViewTextBoxColumn();
            this.dgvcGrp_Catgory = new DataGridViewComboBoxColumn();
            this.btnSave = new Button();
            this.btnTemplate = new Button();
            this.cbxNextYear = new CheckBox();
            ((ISupportInitialize)(this.dgvClyGrp)).BeginInit();
            this.SuspendLayout();
            // 
            // lblClyGrp
            // 
            this.lblClyGrp.BackColor = Color.Tan;
            this.lblClyGrp.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblClyGrp.Location = new Point(60, 13);
            this.lblClyGrp.Name = "lblClyGrp";
            this.lblClyGrp.Size = new Size(580, 15);
            this.lblClyGrp.Text = "Groups  of  Accounts";
            this.lblClyGrp.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dgvClyGrp
            // 
            this.dgvClyGrp.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvClyGrp.Columns.AddRange(new DataGridViewColumn[] { this.dgvcGrp_Name, this.dgvcGrp_Catgory });
            this.dgvClyGrp.Location = new Point(60, 30);
            this.dgvClyGrp.Name = "dgvClyGrp";
            this.dgvClyGrp.Size = new Size(580, 390);
            this.dgvClyGrp.TabIndex = 0;
            this.dgvClyGrp.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvClyGrp.DataError += new DataGridViewDataErrorEventHandler(this.DataErrDgv);
            this.dgvcGrp_Name.DataPropertyName = "Grp_Name";
            this.dgvcGrp_Name.HeaderText = "Group Name";
            this.dgvcGrp_Name.MaxInputLength = 50;
            this.dgvcGrp_Name.Name = "dgvcGrp_Name";
            this.dgvcGrp_Name.Width = 280;
            this.dgvcGrp_Catgory.DataPropertyName = "Grp_Catgory";
            this.dgvcGrp_Catgory.HeaderText = "Category";
            this.dgvcGrp_Catgory.Name = "dgvcGrp_Catgory";
            this.dgvcGrp_Catgory.Width = 240;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(684, 395);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(70, 26);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.ClickBtnSave);
            this.btnTemplate.Location = new Point(664, 30);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new Size(90, 26);
            this.btnTemplate.TabIndex = 2;
            this.btnTemplate.Text = "Template";
            this.btnTemplate.Click += new EventHandler(this.ClickBtnTemplate);
            this.cbxNextYear.Location = new Point(664, 70);
            this.cbxNextYear.Name = "cbxNextYear";
            this.cbxNextYear.Size = new Size(100, 17);
            this.cbxNextYear.TabIndex = 3;
            this.cbxNextYear.Text = "Next Year";
            this.cbxNextYear.CheckedChanged += new EventHandler(this.ChkChngNextYear);
            // 
            // FrmFaClyGrp
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(779, 434);
            this.Controls.AddRange(new Control[] { this.lblClyGrp, this.dgvClyGrp, this.btnSave, this.btnTemplate, this.cbxNextYear });
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFaClyGrp";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FA  Groups";
            this.Shown += new EventHandler(this.ShownFrmClyGrp);
            this.FormClosing += new FormClosingEventHandler(this.FrmClosing);
            ((ISupportInitialize)(this.dgvClyGrp)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Component_Designer_Generated_Code
    }
}
