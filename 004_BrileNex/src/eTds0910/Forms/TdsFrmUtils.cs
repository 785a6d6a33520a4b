using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using tattva2.forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Helpers shared by the eTds master and entry screens: the return a menu's argument stands
    /// for, its entry/challan modules, and the plain layout (fields, grid columns, buttons).
    /// </summary>
    internal static class TdsFrmUtils
    {
        #region Return and modules

        /// <summary>
        /// The return a 26Q/27EQ menu means: the full client passes 1 (26Q) or ETCS_27EQ (7), the
        /// eTds shell passes the form codes 4 (26Q) or 8 (27EQ).
        /// </summary>
        public static int FormOf(int pMenuArg)
        {
            return (pMenuArg == (int)eTdsReport.ETCS_27EQ || pMenuArg == TdsFormNo.F27EQ) ? TdsFormNo.F27EQ : TdsFormNo.F26Q;
        }

        public static bool IsTcs(int pFormNo) { return pFormNo == TdsFormNo.F27EQ; }

        /// <summary>Entry module of the bills/payments (bills/receipts for TCS).</summary>
        public static int DataDeMode(int pFormNo) { return IsTcs(pFormNo) ? TdsDeMode.Data27EQ : TdsDeMode.Data26Q; }

        /// <summary>Challan module of the challans generated from the computed entries.</summary>
        public static int CalcuChllnMode(int pFormNo) { return IsTcs(pFormNo) ? TdsChllnMode.Calcu27EQ : TdsChllnMode.Calcu26Q; }

        /// <summary>Challan module of the advance challans.</summary>
        public static int AdvChllnMode(int pFormNo) { return IsTcs(pFormNo) ? TdsChllnMode.Adv27EQ : TdsChllnMode.Adv26Q; }

        public static string Title(int pFormNo) { return "  [ " + TdsFormNo.GetItVal(pFormNo) + " ]"; }

        public static long CustId(iClientInterface pClientInterface) { return pClientInterface.ITax.CurrentClient.Cust_Id; }

        #endregion

        #region Layout

        /// <summary>
        /// Lays out a label and a control for each property of pType bound by a TextBox, ComboBox or
        /// CheckBox attribute (named tb/cmb/cbx + property, as FormBinding finds them); combos get
        /// the list pLists names for their property. Returns the panel, docked to fill pHost.
        /// </summary>
        public static TableLayoutPanel FieldsPanel(Control pHost, Type pType, IDictionary<string, IList> pLists, params string[] pSkip)
        {
            TableLayoutPanel lPnl = new TableLayoutPanel();
            lPnl.Dock = DockStyle.Fill;
            lPnl.AutoScroll = true;
            lPnl.ColumnCount = 4;
            List<string> lSkip = new List<string>(pSkip);
            int lCell = 0;
            foreach (PropertyInfo lProp in pType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                BoundControlAttribute lAttr = (BoundControlAttribute)Attribute.GetCustomAttribute(lProp, typeof(BoundControlAttribute), true);
                // dates are edited through their _Str twins
                if (lAttr == null || lSkip.Contains(lProp.Name) || !lProp.CanWrite || lProp.PropertyType == typeof(DateTime)) continue;
                Control lCtl;
                IList lList = null;
                if (lAttr is ComboBoxAttribute && pLists != null && pLists.TryGetValue(lProp.Name, out lList))
                {
                    ComboBox lCmb = new ComboBox();
                    lCmb.DropDownStyle = ComboBoxStyle.DropDownList;
                    ListControlItem.AssignListToListControl(lCmb, lList);
                    lCtl = lCmb;
                    lCtl.Name = "cmb" + lProp.Name;
                }
                else if (lAttr is CheckBoxAttribute)
                {
                    lCtl = new CheckBox();
                    lCtl.Name = "cbx" + lProp.Name;
                }
                else if (lAttr is TextBoxAttribute)
                {
                    lCtl = new TextBox();
                    lCtl.Name = "tb" + lProp.Name;
                }
                else continue;
                lCtl.Width = 220;
                Label lLbl = new Label();
                lLbl.Text = lProp.Name.Replace("_Str", "").Replace('_', ' ');
                lLbl.AutoSize = true;
                lLbl.Anchor = AnchorStyles.Left;
                lPnl.Controls.Add(lLbl, (lCell % 2) * 2, lCell / 2);
                lPnl.Controls.Add(lCtl, (lCell % 2) * 2 + 1, lCell / 2);
                lCell++;
            }
            pHost.Controls.Add(lPnl);
            return lPnl;
        }

        /// <summary>A column bound to pProp of the grid's rows.</summary>
        public static DataGridViewTextBoxColumn AddCol(DataGridView pDgv, string pProp, string pHead, int pWidth, bool pReadOnly)
        {
            DataGridViewTextBoxColumn lCol = new DataGridViewTextBoxColumn();
            lCol.Name = "dgvc" + pProp;
            lCol.DataPropertyName = pProp;
            lCol.HeaderText = pHead;
            lCol.Width = pWidth;
            lCol.ReadOnly = pReadOnly;
            pDgv.Columns.Add(lCol);
            return lCol;
        }

        /// <summary>A combo column bound to pProp, choosing among pItems (ListControlItems).</summary>
        public static DataGridViewComboBoxColumn AddCmbCol(DataGridView pDgv, string pProp, string pHead, int pWidth, IList pItems)
        {
            DataGridViewComboBoxColumn lCol = new DataGridViewComboBoxColumn();
            lCol.Name = "dgvc" + pProp;
            lCol.DataPropertyName = pProp;
            lCol.HeaderText = pHead;
            lCol.Width = pWidth;
            lCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            ListControlItem.AssignListToDgvcCombo(lCol, pItems);
            pDgv.Columns.Add(lCol);
            return lCol;
        }

        /// <summary>A grid filling pHost, showing only the columns added to it.</summary>
        public static DataGridView Grid(Control pHost, string pName)
        {
            DataGridView lDgv = new DataGridView();
            lDgv.Name = pName;
            lDgv.Dock = DockStyle.Fill;
            lDgv.AutoGenerateColumns = false;
            lDgv.AllowUserToAddRows = false;
            lDgv.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            pHost.Controls.Add(lDgv);
            return lDgv;
        }

        /// <summary>A row of buttons docked at the foot of pHost.</summary>
        public static FlowLayoutPanel Buttons(Control pHost, params Button[] pButtons)
        {
            FlowLayoutPanel lPnl = new FlowLayoutPanel();
            lPnl.Dock = DockStyle.Bottom;
            lPnl.Height = 34;
            lPnl.FlowDirection = FlowDirection.RightToLeft;
            lPnl.Controls.AddRange(pButtons);
            pHost.Controls.Add(lPnl);
            return lPnl;
        }

        public static Button Btn(string pName, string pText, EventHandler pClick)
        {
            Button lBtn = new Button();
            lBtn.Name = pName;
            lBtn.Text = pText;
            lBtn.Width = 100;
            lBtn.Click += pClick;
            return lBtn;
        }

        /// <summary>A labelled drop-down list of pItems, added to pHost.</summary>
        public static ComboBox Choice(Control pHost, string pName, string pLabel, IList pItems)
        {
            Label lLbl = new Label();
            lLbl.Text = pLabel;
            lLbl.AutoSize = true;
            lLbl.Margin = new Padding(3, 8, 3, 3);
            ComboBox lCmb = new ComboBox();
            lCmb.Name = pName;
            lCmb.DropDownStyle = ComboBoxStyle.DropDownList;
            lCmb.Width = 160;
            ListControlItem.AssignListToListControl(lCmb, pItems);
            pHost.Controls.Add(lLbl);
            pHost.Controls.Add(lCmb);
            return lCmb;
        }

        /// <summary>A bar docked at the top of pHost, for the choices of a screen.</summary>
        public static FlowLayoutPanel TopBar(Control pHost)
        {
            FlowLayoutPanel lPnl = new FlowLayoutPanel();
            lPnl.Dock = DockStyle.Top;
            lPnl.Height = 34;
            pHost.Controls.Add(lPnl);
            return lPnl;
        }

        /// <summary>Form properties of every eTds screen.</summary>
        public static void SetForm(Form pForm, string pTitle, int pWidth, int pHeight)
        {
            pForm.Text = pTitle;
            pForm.ClientSize = new System.Drawing.Size(pWidth, pHeight);
            pForm.Font = new System.Drawing.Font("Verdana", 8.25F);
            pForm.StartPosition = FormStartPosition.CenterScreen;
            pForm.KeyPreview = true;
            Utils_Gui.SetFormProperties(pForm, ConstantsGui.KlrForm, null, null);
        }

        /// <summary>Asks before closing a screen with unsaved changes.</summary>
        public static bool ConfirmDiscard(bool pChanged)
        {
            return !pChanged || MessageBox.Show("Changes are not saved. Close anyway ?", " Unsaved Changes",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        #endregion
    }

    /// <summary>
    /// BSR code of a challan looked up in the bank master: an unknown code is added through
    /// FrmTds_MstBnkQuick or picked from FrmTds_BankList, as on the raw challan screen.
    /// </summary>
    internal class TdsBankLookup
    {
        private iClientInterface mClientInterface = null;
        private Dictionary<string, Tds_MstBank> mBanks = new Dictionary<string, Tds_MstBank>();
        private FrmTds_BankList mFrmBankList = null;

        public TdsBankLookup(iClientInterface pClientInterface, Tds_MstBank[] pBanks)
        {
            mClientInterface = pClientInterface;
            Store(pBanks);
        }

        private void Store(Tds_MstBank[] pBanks)
        {
            mBanks.Clear();
            foreach (Tds_MstBank lBank in pBanks) mBanks[lBank.Bnk_BSR_Cd] = lBank;
        }

        /// <summary>Fills the challan's bank from its BSR code; an unknown code leaves it blank.</summary>
        public void Apply(Tds_Challan pChln)
        {
            string lBsr = (pChln.Bnk_BSR_Cd ?? "").Trim();
            if (lBsr.Length == 0) return;
            Tds_MstBank lBank = null;
            if (!mBanks.TryGetValue(lBsr, out lBank))
            {
                bool lNew = UtilsValidation.IsBsrCdValid(lBsr) && MessageBox.Show(
                    "BSR Code Not Found in Master !!!\n\nClick <YES> for NEW Addition, <NO> for Master HELP", "New BSR Code  ??",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                if (lNew)
                {
                    FrmTds_MstBnkQuick lFrm = new FrmTds_MstBnkQuick(mClientInterface, lBsr);
                    lFrm.ShowDialog();
                    if (lFrm.SavedAndClosed)
                    {
                        Store(mClientInterface.Tds.TdsMstBankRetrieve(new Tds_MstBankInfo()).MstBnk_Data);
                        mFrmBankList = null;
                        mBanks.TryGetValue(lBsr, out lBank);
                    }
                }
                else
                {
                    if (mFrmBankList == null) mFrmBankList = new FrmTds_BankList(mClientInterface);
                    mFrmBankList.ShowDialog(lBsr);
                    lBank = mFrmBankList.SelectedBank;
                }
            }
            pChln.Bnk_BSR_Cd = lBank != null ? lBank.Bnk_BSR_Cd : string.Empty;
            pChln.Rcvg_Bank = lBank != null ? lBank.Bnk_Name : string.Empty;
            pChln.Rcvg_Branch = lBank != null ? lBank.Bnk_Branch : string.Empty;
        }
    }
}
