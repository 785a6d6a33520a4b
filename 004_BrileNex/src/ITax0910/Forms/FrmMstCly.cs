/*
 * A client master screen: a list of clients on the left and a panel of fields on the right, bound
 * by control name to one client object. Picking a client, New, Save and closing all pass through
 * LeaveClient, which offers to save pending edits first. DoSave validates with CheckClient, stores
 * or updates the client and reloads the list. mShowing is raised whenever code, not the user,
 * fills controls, so the change and selection events this fires neither mark the client dirty nor
 * load another. ControlsChanged keeps the dirty state and the Save button in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;

using tattva2.forms;

namespace BrileNex.ITax0910.Forms
{
    /// <summary>
    /// Masters &gt; Clients: creates and modifies the client master (File #, name, group, status,
    /// address, PAN, ward / AO, file password, TAN of the deductor, return finalised). The controls are bound to
    /// Mst_Cly_Off by name (tb/cmb + property).
    /// </summary>
    internal class FrmMstCly : Form
    {
        #region Fields

        /// <summary>
        /// Titles offered in the editable Respect combo; the empty first entry lets a client have
        /// none.
        /// </summary>
        private static readonly string[] sRespact = { "", "Mr.", "Mrs.", "Ms.", "Shri", "Smt", "Kumari", "Dr.", "M/s" };

        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
        private FormBinding<Mst_Cly_Off> mFormCly = null;
        /// <summary>
        /// The client being edited; null disables the panel and makes DoSave do nothing, and a
        /// Cust_Id of -1 marks a client not yet stored.
        /// </summary>
        private Mst_Cly_Off mCurrCly = null;
        /// <summary>
        /// Reloaded and sorted by Cust_Cd in ListClients; the list box shows it in this order and
        /// CheckClient tests duplicate codes against it.
        /// </summary>
        private List<Mst_Cly_Off> mClients = new List<Mst_Cly_Off>();
        private bool mControlsChanged = false;
        /// <summary>
        /// While true, change events raised by code filling the controls are ignored.
        /// </summary>
        private bool mShowing = false;

        private ListBox lbxClients;
        private Panel pnlCly;
        private CheckBox cbxFinalised;
        private Button btnNew;
        private Button btnDelete;
        private Button btnSave;

        #endregion

        public FrmMstCly(iClientInterface pClientInterface)
        {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            InitializeComponent();
            // InitializeComponent has to run first, as the binding works on the controls already
            // on the form.
            mFormCly = new FormBinding<Mst_Cly_Off>(this);
            mFormCly.SetDataAttributes();
            // User edits in any bound control mark the client changed; the filling done by Bind
            // under mShowing does not.
            mFormCly.Changed += delegate { if (!mShowing) ControlsChanged = true; };
        }

        #region Data

        private bool ControlsChanged
        {
            get { return mControlsChanged; }
            // Save is enabled exactly when there is something to save.
            set { mControlsChanged = value; btnSave.Enabled = value; }
        }

        /// <summary>Lists the clients and shows the one with pCustId (or none).</summary>
        private void ListClients(long pCustId)
        {
            mClients.Clear();
            mClients.AddRange(mDataMngr.ClientsRetrieve());
            mClients.Sort((x, y) => string.Compare(x.Cust_Cd, y.Cust_Cd, StringComparison.OrdinalIgnoreCase));
            mShowing = true;
            lbxClients.DataSource = null;
            lbxClients.DataSource = mClients.ToArray();
            lbxClients.DisplayMember = "CodeName";
            // FindIndex gives -1 when pCustId is -1 or not listed, which clears the selection;
            // mShowing stops this change from loading a client through SicLbxClients.
            lbxClients.SelectedIndex = mClients.FindIndex(x => x.Cust_Id == pCustId);
            mShowing = false;
            // The client is fetched again by id rather than taken from the list; -1 shows an
            // empty, disabled panel.
            ShowClient(pCustId == -1 ? null : mDataMngr.ClientRetrieve(pCustId));
        }

        private void ShowClient(Mst_Cly_Off pClient)
        {
            mShowing = true;
            mCurrCly = pClient;
            pnlCly.Enabled = pClient != null;
            // With no client an empty Mst_Cly_Off is bound, so every field is cleared.
            mFormCly.Bind(pClient ?? new Mst_Cly_Off());
            // The finalised box is set by hand; DoSave writes it back as Ret_Fynlsd_YN.
            cbxFinalised.Checked = pClient != null && pClient.ReturnIsFinalised;
            // A client with Cust_Id -1 is not stored, so it cannot be deleted.
            btnDelete.Enabled = pClient != null && pClient.Cust_Id != -1;
            mShowing = false;
            // Set after mShowing drops, so Save ends disabled after every show.
            ControlsChanged = false;
        }

        /// <summary>File #, name and group are needed; the File # must be new; a PAN given must be valid.</summary>
        private string CheckClient(Mst_Cly_Off pCly)
        {
            // Code and PAN are normalised in place on the client object, before any check runs.
            pCly.Cust_Cd = pCly.Cust_Cd.Trim().ToUpper();
            pCly.Pan_No = pCly.Pan_No.Trim().ToUpper();
            if (pCly.Cust_Cd.Length == 0) return "File # is Blank !!";
            // The client's own entry is skipped by Cust_Id; e.g. editing client 7 with code "a12"
            // fails only if another client already has "A12".
            if (mClients.Exists(x => x.Cust_Id != pCly.Cust_Id && string.Equals(x.Cust_Cd, pCly.Cust_Cd, StringComparison.OrdinalIgnoreCase)))
                return "File #  '" + pCly.Cust_Cd + "'  is already given to another Client !!";
            if (pCly.Cust_Nm.Trim().Length == 0) return "Client Name is Blank !!";
            // A Grp_Id of -1 means no group has been chosen.
            if (pCly.Grp_Id == -1) return "Select the Group of the Client !!";
            if (pCly.Status.Length == 0) return "Select the Status of the Client !!";
            // An empty PAN is allowed; only a PAN that is given is checked.
            if (pCly.Pan_No.Length > 0 && !UtilsValidation.IsPanNoValid(pCly.Pan_No)) return "PAN #  '" + pCly.Pan_No + "'  is not Valid !!";
            return null;
        }

        private bool DoSave()
        {
            // Nothing to save counts as success, so leaving a client or closing goes ahead.
            if (!ControlsChanged || mCurrCly == null) return true;
            try
            {
                mFormCly.WriteValue(mCurrCly);
                // A ticked box is stored as 2, an unticked one as 1.
                mCurrCly.Ret_Fynlsd_YN = cbxFinalised.Checked ? 2 : 1;
                string lErr = CheckClient(mCurrCly);
                if (lErr != null)
                {
                    MessageBox.Show(lErr, "Invalid Entry . . .", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                long lCustId = mCurrCly.Cust_Id;
                // For a new client ClientSave returns its id, which the list then selects.
                if (lCustId == -1) lCustId = mDataMngr.ClientSave(mCurrCly);
                else mDataMngr.ClientUpdate(mCurrCly);
                MessageBox.Show("Client  '" + mCurrCly.Cust_Cd + "'  Saved . . .", Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The working client is fetched again, so its screens see the new particulars.
                if (mDataMngr.CurrentClient != null && mDataMngr.CurrentClient.Cust_Id == lCustId)
                    mDataMngr.CurrentClient = mDataMngr.ClientRetrieve(lCustId);
                // Reloading shows a new or changed code in the list and shows the saved client
                // again, which also clears ControlsChanged.
                ListClients(lCustId);
                return true;
            }
            catch (Exception ex)
            {
                // On any failure the edits stay on screen and false is returned, so a pending
                // leave or close is cancelled.
                mClientInterface.DisplayException(ex);
                return false;
            }
        }

        #endregion

        #region Events

        private void ShownFrm(object sender, EventArgs e)
        {
            try
            {
                // The group combo is filled here from the data manager; if loading fails the form
                // is closed.
                ComboBox lCmbGrp = (ComboBox)FormsUtils.FindControl("cmbGrp_Id", this);
                lCmbGrp.DataSource = mDataMngr.GroupsRetrieve().Groups;
                lCmbGrp.DisplayMember = "CodeName";
                lCmbGrp.ValueMember = "Grp_Id";
                // Opens on the working client when one is chosen, otherwise on no client.
                ListClients(mDataMngr.CurrentClient == null ? -1 : mDataMngr.CurrentClient.Cust_Id);
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                Close();
            }
        }

        /// <summary>Leaving a changed client asks to save it first.</summary>
        private bool LeaveClient()
        {
            if (!ControlsChanged) return true;
            DialogResult lRes = MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Yes leaves only if the save succeeds; Cancel, or a failed save, keeps the user on
            // the client.
            return lRes == DialogResult.No || (lRes == DialogResult.Yes && DoSave());
        }

        private void SicLbxClients(object sender, EventArgs e)
        {
            Mst_Cly_Off lCly = lbxClients.SelectedItem as Mst_Cly_Off;
            // Ignores selections made by code, an empty selection and picking the client already
            // shown.
            if (mShowing || lCly == null || (mCurrCly != null && lCly.Cust_Id == mCurrCly.Cust_Id)) return;
            try
            {
                if (LeaveClient()) ShowClient(mDataMngr.ClientRetrieve(lCly.Cust_Id));
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }

        private void ClickBtnNew(object sender, EventArgs e)
        {
            if (!LeaveClient()) return;
            Mst_Cly_Off lCly = new Mst_Cly_Off();
            ResGroup lGroups = mDataMngr.GroupsRetrieve();
            // A new client starts in the first group, so the Group combo is not blank.
            if (lGroups.Groups.Length > 0) lCly.Grp_Id = lGroups.Groups[0].Grp_Id;
            mShowing = true;
            // The selection is cleared under mShowing so SicLbxClients loads nothing.
            lbxClients.SelectedIndex = -1;
            mShowing = false;
            ShowClient(lCly);
            // Set after ShowClient, which clears it, so Save is enabled and leaving the unsaved
            // client prompts.
            ControlsChanged = true;
            FormsUtils.FindControl("tbCust_Cd", this).Focus();
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>The client with all its annexures is deleted; the working client cannot be.</summary>
        private void ClickBtnDelete(object sender, EventArgs e)
        {
            if (mCurrCly == null || mCurrCly.Cust_Id == -1) return;
            // The client open as CurrentClient is refused; another must be chosen first.
            if (mDataMngr.CurrentClient != null && mDataMngr.CurrentClient.Cust_Id == mCurrCly.Cust_Id)
            {
                MessageBox.Show("This is the File # being worked on !!\n\nChoose another File # first . . .", "Client in Use . . .",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // No is the default button, so pressing Enter does not delete.
            if (MessageBox.Show("Delete the Client  '" + mCurrCly.CodeName + "'  with ALL its Entries ??", "Delete Client . . .",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            try
            {
                mDataMngr.ClientDelete(mCurrCly);
                // After the deletion no client is shown.
                ListClients(-1);
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
            }
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled when the user cancels or the save fails.
            e.Cancel = !LeaveClient();
        }

        #endregion

        #region Layout

        /// <summary>A labelled field at column pCol, row pRow of the client panel.</summary>
        private Control AddField(string pLabel, Control pCtl, string pName, int pCol, int pRow, int pWidth)
        {
            Label lLbl = new Label();
            lLbl.Text = pLabel;
            // Columns are 300 pixels apart and rows 28; e.g. column 1, row 2 puts the label at
            // (308, 66) and the control at (410, 64).
            lLbl.SetBounds(8 + pCol * 300, 10 + pRow * 28, 100, 20);
            // The name carries the binding, so it must stay the prefix plus the exact property
            // name.
            pCtl.Name = pName;
            pCtl.SetBounds(110 + pCol * 300, 8 + pRow * 28, pWidth, 22);
            pnlCly.Controls.Add(lLbl);
            pnlCly.Controls.Add(pCtl);
            return pCtl;
        }

        private ComboBox NewCombo(object pItems, bool pList)
        {
            ComboBox lCmb = new ComboBox();
            lCmb.DropDownStyle = pList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            // An array fills Items directly, any other source is bound through ListDisplay and
            // ListValue, and null leaves the combo empty to be filled later, as with the groups.
            if (pItems is Array) lCmb.Items.AddRange((object[])pItems);
            else if (pItems != null) { lCmb.DataSource = pItems; lCmb.DisplayMember = "ListDisplay"; lCmb.ValueMember = "ListValue"; }
            return lCmb;
        }

        /// <summary>
        /// Fields sit on a two-column grid; the 50-pixel Address takes rows 4 and 5, so the next
        /// field is at row 6, and the finalised box goes under them at row 14. Residence items take
        /// the values 1 upward, one per ResdntlStatus.sRStat entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            lbxClients = new ListBox();
            lbxClients.Name = "lbxClients";
            lbxClients.Dock = DockStyle.Left;
            lbxClients.Width = 230;
            lbxClients.SelectedIndexChanged += new EventHandler(SicLbxClients);
            pnlCly = new Panel();
            pnlCly.Dock = DockStyle.Fill;
            pnlCly.BackColor = ConstantsGui.KlrScrn_DE;

            List<ListControlItem> lResStat = new List<ListControlItem>();
            for (int i = 0; i < ResdntlStatus.sRStat.Length; i++) lResStat.Add(new ListControlItem(ResdntlStatus.sRStat[i], i + 1));
            TextBox lAddrs = new TextBox();
            lAddrs.Multiline = true;
            TextBox lPwd = new TextBox();
            lPwd.UseSystemPasswordChar = true;

            AddField("File #", new TextBox(), "tbCust_Cd", 0, 0, 100);
            AddField("Group", NewCombo(null, true), "cmbGrp_Id", 1, 0, 180);
            AddField("Respect", NewCombo(sRespact, false), "cmbRespact", 0, 1, 100);
            AddField("Status", NewCombo(Status.GetListControlItems(), true), "cmbStatus", 1, 1, 180);
            AddField("First Name", new TextBox(), "tbCust_Nm1st", 0, 2, 180);
            AddField("Middle Name", new TextBox(), "tbCust_NmMddl", 1, 2, 180);
            AddField("Name / Surname", new TextBox(), "tbCust_Nm", 0, 3, 480);
            AddField("Address", lAddrs, "tbOff_Addrs", 0, 4, 480).Height = 50;
            AddField("Area", new TextBox(), "tbOff_Area", 0, 6, 180);
            AddField("City", new TextBox(), "tbOff_City", 1, 6, 180);
            AddField("State", NewCombo(States.Names(), true), "cmbOff_State", 0, 7, 180);
            AddField("Pin", new TextBox(), "tbOff_Pin", 1, 7, 80);
            AddField("STD Code", new TextBox(), "tbOff_StdCd", 0, 8, 80);
            AddField("Telephone", new TextBox(), "tbOff_Tel1", 1, 8, 180);
            AddField("e-Mail 1", new TextBox(), "tbEmail1", 0, 9, 180);
            AddField("e-Mail 2", new TextBox(), "tbEmail2", 1, 9, 180);
            AddField("PAN #", new TextBox(), "tbPan_No", 0, 10, 120);
            AddField("Birth / Incorp.", new TextBox(), "tbDt_Brth_Inco_Str", 1, 10, 100);
            AddField("Residence", NewCombo(lResStat, true), "cmbRes_Status", 0, 11, 180);
            AddField("Ward #", new TextBox(), "tbWard_No", 1, 11, 180);
            AddField("AO Code", new TextBox(), "tbAo_Code", 0, 12, 120);
            AddField("File Password", lPwd, "tbRVak", 1, 12, 120);
            AddField("TAN (TDS #)", new TextBox(), "tbTds_No", 0, 13, 120);
            cbxFinalised = new CheckBox();
            cbxFinalised.Text = "Return Finalised (no more changes to the annexures)";
            cbxFinalised.SetBounds(110, 8 + 14 * 28, 400, 22);
            cbxFinalised.CheckedChanged += delegate { if (!mShowing) ControlsChanged = true; };
            pnlCly.Controls.Add(cbxFinalised);

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 34;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            btnSave = new Button();
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(ClickBtnSave);
            btnDelete = new Button();
            btnDelete.Text = "Delete";
            btnDelete.Click += new EventHandler(ClickBtnDelete);
            btnNew = new Button();
            btnNew.Text = "New";
            btnNew.Click += new EventHandler(ClickBtnNew);
            pnlButtons.Controls.AddRange(new Control[] { btnSave, btnDelete, btnNew });

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnDelete, "Delete the Client . . .", false, ConstBttn.KlrDelete, "btnDelete", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnNew, Messages.Gui_ToolTip_BtnNew, true, ConstBttn.KlrOk, "btnNew", Cursors.Hand);
            this.Controls.Add(pnlCly);
            this.Controls.Add(lbxClients);
            this.Controls.Add(pnlButtons);
            this.Font = new Font("Verdana", 8.25F);
            this.ClientSize = new Size(840, 480);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FrmMstCly";
            this.Text = "Clients";
            this.Shown += new EventHandler(ShownFrm);
            this.FormClosing += new FormClosingEventHandler(FrmClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
