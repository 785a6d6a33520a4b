/*
 * Shows a small dialog that creates one client account in a single step. The constructor fills the
 * group list from the groups passed in, fills the type list with OTH preselected, and puts the
 * given name in the text box. Save checks the name and group, then builds a Fa_Cly_Acc for the
 * current client and the year given. It sends that account to FaClyAccQuickSave and keeps the code
 * that comes back. The caller should read NewFaClyAcc only after the dialog returns OK, because
 * Cancel or Esc leaves it null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Library;

namespace BrileNex.Fa0910.Forms
{
    /// <summary>
    /// Makes one account of the current client's books on the fly, while a voucher is entered
    /// (FrmFaClyTrans): the name typed there, a group and a type. OK saves it at once and gives it
    /// back in NewFaClyAcc, with its new code.
    /// </summary>
    internal class FrmFaMstAccQuick : Form
    {
        #region Variables
        private Label lblAcc_Name;
        private Label lblFa_Grp_Id;
        private Label lblAcc_Type;
        private TextBox tbAcc_Name;
        private ComboBox cmbFa_Grp_Id;
        private ComboBox cmbAcc_Type;
        private Button btnSave;
        private Button btnCancel;
        private iClientInterface mClientInterface = null;
        private iGuiFa mFaDataMngr = null;
        private int mYearCN = 1;
        private Fa_Cly_Acc mNewFaClyAcc = null;
        #endregion Variables

        #region Constructor
        /// <summary>
        /// pGroups must not be null, since the loop walks it. An empty array leaves the group list
        /// empty, so every save stops at the group check.
        /// </summary>
        public FrmFaMstAccQuick(string pAccName, iClientInterface pClientInterface, Fa_Cly_Group[] pGroups, int pYearCN)
        {
            mClientInterface = pClientInterface;
            mFaDataMngr = mClientInterface.Fa;
            mYearCN = pYearCN;

            InitializeComponent();

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnSave, FaMessages.FrmClyAcc_TipSaveAcc, true, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnCancel, "Cancel", true, ConstBttn.KlrCancel, "btnCancel", Cursors.Hand);

            // The groups show with the short name of their category, e.g. "Rent - PE" style.
            List<ListControlItem> lGroups = new List<ListControlItem>();
            foreach (Fa_Cly_Group lGrp in pGroups)
            {
                // Worked example: a group whose Grp_Catgory sits at index 2 of GrpTypeVal shows as
                // its name, then " - ", then GrpTypeDescShort[2]. A category not in GrpTypeVal
                // gives -1, and the name stands alone.
                int lIdx = Array.IndexOf(GroupTypes.GrpTypeVal, lGrp.Grp_Catgory);
                lGroups.Add(new ListControlItem(lGrp.Grp_Name + (lIdx < 0 ? "" : " - " + GroupTypes.GrpTypeDescShort[lIdx]), lGrp.Fa_Grp_Id));
            }
            ListControlItem.AssignListToListControl(cmbFa_Grp_Id, lGroups);
            ListControlItem.AssignListToListControl(cmbAcc_Type, UtilsApp.StringPairs(AccountTypes.AccTypeDesc, AccountTypes.AccTypeVal, false));
            // Preselecting a type means Save never needs one chosen by hand; only the name and the
            // group are checked.
            cmbAcc_Type.SelectedValue = AccountTypes.OTH;
            tbAcc_Name.Text = pAccName;
        }
        #endregion Constructor

        /// <summary>The account saved; null until OK succeeds.</summary>
        public Fa_Cly_Acc NewFaClyAcc
        {
            get { return mNewFaClyAcc; }
        }

        #region EventHandlers
        private void ClickBtnSave(object sender, EventArgs e)
        {
            // Trimming first rejects a name made only of spaces, and the same trimmed text is what
            // gets saved.
            if (!UtilsString.HasContent(tbAcc_Name.Text.Trim()))
            {
                MessageBox.Show(Messages.Gen_Msg_NameIsEmpty, Messages.Gui_HdgValidationError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbAcc_Name.Select();
                return;
            }
            if (cmbFa_Grp_Id.SelectedIndex < 0)
            {
                MessageBox.Show("Select the GROUP of the Account !!", Messages.Gui_HdgValidationError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbFa_Grp_Id.Select();
                return;
            }
            try
            {
                // The cast unboxes SelectedValue, so it holds only while the group ids are stored
                // as long. The account type is unboxed the same way, as an int.
                Fa_Cly_Acc lAcc = new Fa_Cly_Acc(mClientInterface.ITax.CurrentClient.Cust_Id, mYearCN, (long)cmbFa_Grp_Id.SelectedValue,
                    -1, tbAcc_Name.Text.Trim(), "", "", 0, (int)cmbAcc_Type.SelectedValue, 0, 0, 0, 1, "NIL");
                FaClyQckAccInfo lInfo = new FaClyQckAccInfo();
                lInfo.FaClyAcc = lAcc;
                // The server makes the code; the account summarises under itself.
                lAcc.Acc_Code = lAcc.Smry_Code = mFaDataMngr.FaClyAccQuickSave(lInfo);
                // This is set only after the server call returns, so a failed save leaves
                // NewFaClyAcc null and the form open for another try.
                mNewFaClyAcc = lAcc;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception lEx)
            {
                // The error is only shown, so the user can correct the name, group or type and
                // press Save again.
                mClientInterface.DisplayException(lEx);
            }
        }
        #endregion EventHandlers

        #region Component_Designer_Generated_Code
        /// <summary>
        /// Save is the AcceptButton, so Enter runs ClickBtnSave. Cancel carries DialogResult.Cancel
        /// and is the CancelButton, so a click or Esc closes the dialog without saving.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAcc_Name = new Label();
            this.lblFa_Grp_Id = new Label();
            this.lblAcc_Type = new Label();
            this.tbAcc_Name = new TextBox();
            this.cmbFa_Grp_Id = new ComboBox();
            this.cmbAcc_Type = new ComboBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblAcc_Name
            // 
            this.lblAcc_Name.Location = new Point(12, 18);
            this.lblAcc_Name.Name = "lblAcc_Name";
            this.lblAcc_Name.Size = new Size(110, 15);
            this.lblAcc_Name.Text = "Account Name";
            // 
            // tbAcc_Name
            // 
            this.tbAcc_Name.Location = new Point(128, 15);
            this.tbAcc_Name.MaxLength = 100;
            this.tbAcc_Name.Name = "tbAcc_Name";
            this.tbAcc_Name.Size = new Size(300, 21);
            this.tbAcc_Name.TabIndex = 0;
            // 
            // lblFa_Grp_Id
            // 
            this.lblFa_Grp_Id.Location = new Point(12, 48);
            this.lblFa_Grp_Id.Name = "lblFa_Grp_Id";
            this.lblFa_Grp_Id.Size = new Size(110, 15);
            this.lblFa_Grp_Id.Text = "Group";
            // 
            // cmbFa_Grp_Id
            // 
            this.cmbFa_Grp_Id.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFa_Grp_Id.Location = new Point(128, 45);
            this.cmbFa_Grp_Id.Name = "cmbFa_Grp_Id";
            this.cmbFa_Grp_Id.Size = new Size(300, 21);
            this.cmbFa_Grp_Id.TabIndex = 1;
            // 
            // lblAcc_Type
            // 
            this.lblAcc_Type.Location = new Point(12, 78);
            this.lblAcc_Type.Name = "lblAcc_Type";
            this.lblAcc_Type.Size = new Size(110, 15);
            this.lblAcc_Type.Text = "Account Type";
            // 
            // cmbAcc_Type
            // 
            this.cmbAcc_Type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAcc_Type.Location = new Point(128, 75);
            this.cmbAcc_Type.Name = "cmbAcc_Type";
            this.cmbAcc_Type.Size = new Size(300, 21);
            this.cmbAcc_Type.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(272, 112);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 26);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.ClickBtnSave);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(353, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmFaMstAccQuick
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(444, 152);
            this.Controls.AddRange(new Control[] { this.lblAcc_Name, this.tbAcc_Name, this.lblFa_Grp_Id, this.cmbFa_Grp_Id,
                this.lblAcc_Type, this.cmbAcc_Type, this.btnSave, this.btnCancel });
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFaMstAccQuick";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New  Account";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Component_Designer_Generated_Code
    }
}
