/*
 * Gives annexure entry screens a shared frame: a tab control whose last page holds the annexure
 * notes, a button bar with Reports, Save and Clear, and the load, save and close flow around four
 * abstract steps that a subclass fills. On Shown the tab pages are cycled, RetrieveData runs and
 * should call BindNotes, and a failure shows the exception and closes the form. After loading, the
 * change flag is reset and Save is disabled. Edits reported by the notes binding, by grids from
 * NewGrid, or by Clear set the flag, which enables Save. DoSave runs the finalised-return check,
 * SaveData and a silent report, and closing with unsaved changes offers that save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;

using tattva2.forms;

namespace BrileNex.ITax0910.Forms
{
    /// <summary>
    /// What the annexure screens written for the missing menus share, in the way of FrmAnxIfos:
    /// the tab control with its Annexure Notes page (picked from the standard notes), the Save,
    /// Clear and Report buttons, loading on Shown (the form closes when loading fails), saving
    /// only when something changed and never when the return is finalised, and the question on
    /// closing with unsaved changes. A screen adds its own tab pages and fills the abstract steps.
    /// </summary>
    internal abstract class FrmAnxBase : Form
    {
        #region Fields

        /// <summary>
        /// The client interface shows exceptions and supplies the ITax data manager, which is read
        /// from it once in the constructor.
        /// </summary>
        protected iClientInterface mClientInterface = null;
        protected iGuiITax mDataMngr = null;

        protected TabControl tabControl;
        protected TabPage tpAnxNote;
        protected TextBox tbAnx_Note;
        protected Button btnSave;
        protected Button btnClear;
        protected Button btnReport;
        protected FlowLayoutPanel pnlButtons;
        private ListBox lbxAnnexList;
        private Label lblAnnexList;
        private Button btnAnnexList;

        /// <summary>
        /// The notes binding is created once, and BindNotes binds it to each notes object it takes.
        /// </summary>
        private FormBinding<Anx_Notes> mFormAnxNotes = null;
        private Anx_Notes mAnxNotes = null;
        /// <summary>
        /// mControlsChanged marks unsaved edits; mCloseThisForm is set only when loading failed, so
        /// the close that follows skips the save question.
        /// </summary>
        private bool mControlsChanged = false;
        private bool mCloseThisForm = false;

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeBase runs first, so the controls, tbAnx_Note among them, already exist when
        /// the notes binding is made for this form.
        /// </summary>
        protected FrmAnxBase(iClientInterface pClientInterface, string pTitle)
        {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;
            InitializeBase(pTitle);
            mFormAnxNotes = new FormBinding<Anx_Notes>(this);
            mFormAnxNotes.Changed += new EventHandler(ControlsChangedHandler);
        }

        #endregion

        #region Steps of each screen

        /// <summary>Fetches the annexure and shows it; calls BindNotes with the info fetched.</summary>
        protected abstract void RetrieveData();

        /// <summary>Sends the annexure to the server (exceptions are shown by the caller).</summary>
        protected abstract void SaveData();

        /// <summary>Runs the annexure's report; pDisplay false refreshes its final values silently.</summary>
        protected abstract void RunReport(bool pDisplay);

        /// <summary>Empties the entries after the user agreed to start fresh.</summary>
        protected abstract void ClearData();

        #endregion

        #region Helpers

        /// <summary>The annexure notes of the info, with the standard notes to pick from.</summary>
        protected void BindNotes(AnxInfoBase pInfo)
        {
            // Both members are "Anx_Note", so the list shows and returns the note text;
            // double-clicking an entry hands it to Utils_Gui.AddAnexNotes.
            lbxAnnexList.DataSource = pInfo.MasterAnxNotes;
            lbxAnnexList.DisplayMember = "Anx_Note";
            lbxAnnexList.ValueMember = "Anx_Note";
            // Info without notes gets an empty object, so the binding and the AnxNotes property
            // always have one to work on.
            mAnxNotes = pInfo.AnxNotes ?? new Anx_Notes();
            mFormAnxNotes.Bind(mAnxNotes);
        }

        /// <summary>The notes as typed, for the info being saved.</summary>
        protected Anx_Notes AnxNotes
        {
            get
            {
                // If BindNotes never ran, a fresh object is made here; the text box is copied in
                // on every read, so the result matches what is on screen.
                if (mAnxNotes == null) mAnxNotes = new Anx_Notes();
                mAnxNotes.Anx_Note = tbAnx_Note.Text;
                return mAnxNotes;
            }
        }

        /// <summary>
        /// Setting false leaves Save enabled, so the callers that save or load also disable it
        /// themselves.
        /// </summary>
        protected bool ControlsChanged
        {
            get { return mControlsChanged; }
            // Setting false leaves Save as it is; only a change enables it.
            set
            {
                mControlsChanged = value;
                if (value) btnSave.Enabled = true;
            }
        }

        protected void ControlsChangedHandler(object pSender, EventArgs pEvent)
        {
            ControlsChanged = true;
        }

        /// <summary>A new tab page (before the notes page) filled with the background of entry screens.</summary>
        protected TabPage AddTabPage(string pText)
        {
            TabPage lPage = new TabPage(pText);
            lPage.BackColor = ConstantsGui.KlrScrn_DE;
            // The index Count - 1 puts the new page just before the last one, so the notes page
            // added in InitializeBase stays last. For example, [A, Notes] (Count 2) becomes [A, B,
            // Notes].
            tabControl.TabPages.Insert(tabControl.TabPages.Count - 1, lPage);
            return lPage;
        }

        /// <summary>A grid with its own columns only, whose edits mark the screen changed.</summary>
        protected DataGridView NewGrid(DockStyle pDock)
        {
            DataGridView lDgv = new DataGridView();
            lDgv.Dock = pDock;
            // Without generated columns, only the columns the screen adds (for example from
            // TextColumn or ComboColumn) appear.
            lDgv.AutoGenerateColumns = false;
            lDgv.RowHeadersWidth = 25;
            lDgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Cell edits and row deletions both mark the screen changed, and binding errors go to
            // UtilsErrors.DgvDataErrorEvent.
            lDgv.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
            lDgv.UserDeletingRow += delegate { ControlsChanged = true; };
            lDgv.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { UtilsErrors.DgvDataErrorEvent((DataGridView)s, e); };
            return lDgv;
        }

        /// <summary>A text column bound to pProperty; amounts (pFormat "N0"/"N2") are right-aligned.</summary>
        protected static DataGridViewTextBoxColumn TextColumn(string pProperty, string pHeader, int pWidth, string pFormat)
        {
            DataGridViewTextBoxColumn lCol = new DataGridViewTextBoxColumn();
            lCol.DataPropertyName = pProperty;
            // The name is "dgvc" plus the property, e.g. "dgvcAmount" for the property "Amount".
            lCol.Name = "dgvc" + pProperty;
            lCol.HeaderText = pHeader;
            lCol.Width = pWidth;
            // A null pFormat leaves the default format and alignment, as for plain text columns.
            if (pFormat != null)
            {
                lCol.DefaultCellStyle.Format = pFormat;
                lCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            return lCol;
        }

        /// <summary>A combo column bound to pProperty, offering pItems (value, text) pairs.</summary>
        protected static DataGridViewComboBoxColumn ComboColumn(string pProperty, string pHeader, int pWidth, System.Collections.IList pItems)
        {
            DataGridViewComboBoxColumn lCol = new DataGridViewComboBoxColumn();
            lCol.DataPropertyName = pProperty;
            lCol.Name = "dgvc" + pProperty;
            lCol.HeaderText = pHeader;
            lCol.Width = pWidth;
            lCol.AssignListToDgvcCombo(pItems);
            return lCol;
        }

        /// <summary>(value, text) pairs as list items.</summary>
        protected static ListControlItem[] ListItems(object[,] pItems)
        {
            // Each row of pItems is one item: column 0 is the value and column 1 the text, which
            // must be a string or the cast throws. For example, {{1, "Yes"}, {0, "No"}} gives two
            // items.
            ListControlItem[] lItems = new ListControlItem[pItems.GetLength(0)];
            for (int i = 0; i < lItems.Length; i++) lItems[i] = new ListControlItem((string)pItems[i, 1], pItems[i, 0]);
            return lItems;
        }

        #endregion

        #region Events

        private void ShownFrm(object sender, EventArgs e)
        {
            Utils_Gui.CycleThroughTabPages(tabControl);
            try
            {
                RetrieveData();
            }
            catch (Exception ex)
            {
                // A failed load shows the error and marks the form for closing, so the user never
                // edits a screen that was not filled.
                mClientInterface.DisplayException(ex);
                mCloseThisForm = true;
            }
            // Close runs after the catch; FrmClosing sees mCloseThisForm and does not ask about
            // saving.
            if (mCloseThisForm) Close();
            // Binding raises change events, so the flag is cleared after loading.
            mControlsChanged = false;
            // Save is disabled directly, because the property setter only ever enables it.
            btnSave.Enabled = false;
        }

        private void ClickBtnSave(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>True when nothing was to be saved or the save went through.</summary>
        protected bool DoSave()
        {
            // With nothing changed this counts as success, so a close in progress goes ahead.
            if (!ControlsChanged) return true;
            try
            {
                // The finalised check runs before SaveData, so anything it throws stops the save.
                // Any exception lands in the catch, where the changed flag stays set and the
                // result is false.
                mDataMngr.CheckReturnFinalised(true);
                SaveData();
                MessageBox.Show(Text.ToUpper() + " Module for Client  '" + mDataMngr.CurrentClient.Cust_Cd + "'  Saved . . .",
                    Messages.Gen_HdgModuleSaved, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Clearing the flag does not disable Save, hence the next line.
                ControlsChanged = false;
                btnSave.Enabled = false;
                // The report runs silently, so the final values follow the saved entries.
                RunReport(false);
                return true;
            }
            catch (Exception ex)
            {
                mClientInterface.DisplayException(ex);
                return false;
            }
        }

        private void ClickBtnClear(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter keeps the entries.
            if (MessageBox.Show(Messages.Gen_MsgClear_Start, Messages.Gen_HdgClearStartFresh, MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                ClearData();
                // Cleared entries count as a change, so they can be saved and closing asks about
                // them.
                ControlsChanged = true;
            }
        }

        private void ClickBtnReport(object sender, EventArgs e)
        {
            RunReport(true);
        }

        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            // Once loading has failed, the question is skipped and the form closes without saving.
            if (ControlsChanged && !mCloseThisForm)
            {
                if (MessageBox.Show(Messages.Gui_MsgSaveChanges, Messages.Gui_HdgSaveChanges, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // A failed save keeps the form open with the edits.
                    e.Cancel = !DoSave();
                }
            }
        }

        private void ClickBtnAnnexList(object sender, EventArgs e)
        {
            // The label and the list are shown and hidden together.
            lbxAnnexList.Visible = !lbxAnnexList.Visible;
            lblAnnexList.Visible = lbxAnnexList.Visible;
        }

        private void EnterTbAnnexNotes(object sender, EventArgs e)
        {
            // Entering the notes box hides the picker so it does not cover the text.
            lbxAnnexList.Visible = false;
            lblAnnexList.Visible = false;
        }

        private void DblClickLbxAnnexList(object sender, EventArgs e)
        {
            // The text box and the list are both passed, and the result replaces the whole note
            // text.
            tbAnx_Note.Text = Utils_Gui.AddAnexNotes(tbAnx_Note, lbxAnnexList);
        }

        #endregion

        #region Layout

        private void InitializeBase(string pTitle)
        {
            this.SuspendLayout();
            this.tabControl = new TabControl();
            this.tpAnxNote = new TabPage("Annexure Notes");
            this.tbAnx_Note = new TextBox();
            this.lbxAnnexList = new ListBox();
            this.lblAnnexList = new Label();
            this.btnAnnexList = new Button();
            this.pnlButtons = new FlowLayoutPanel();
            this.btnSave = new Button();
            this.btnClear = new Button();
            this.btnReport = new Button();

            this.tbAnx_Note.Name = "tbAnx_Note";
            this.tbAnx_Note.Multiline = true;
            this.tbAnx_Note.ScrollBars = ScrollBars.Both;
            this.tbAnx_Note.Font = new Font("Andale Mono", 9F);
            this.tbAnx_Note.SetBounds(9, 6, 605, 350);
            this.tbAnx_Note.Enter += new EventHandler(this.EnterTbAnnexNotes);
            this.lblAnnexList.Text = "A n n e x u r e     N o t e s     L i s t ";
            this.lblAnnexList.BackColor = Color.Silver;
            this.lblAnnexList.TextAlign = ContentAlignment.MiddleCenter;
            this.lblAnnexList.SetBounds(384, 5, 231, 16);
            this.lblAnnexList.Visible = false;
            this.lbxAnnexList.Name = "lbxAnnexList";
            this.lbxAnnexList.BackColor = Color.Silver;
            this.lbxAnnexList.HorizontalScrollbar = true;
            this.lbxAnnexList.SetBounds(177, 21, 578, 303);
            this.lbxAnnexList.Visible = false;
            this.lbxAnnexList.DoubleClick += new EventHandler(this.DblClickLbxAnnexList);
            this.btnAnnexList.Name = "btnAnnexList";
            this.btnAnnexList.Text = "Select  Anex  Notes ";
            this.btnAnnexList.SetBounds(642, 322, 112, 34);
            this.btnAnnexList.Click += new EventHandler(this.ClickBtnAnnexList);
            this.tpAnxNote.Name = "tpAnxNote";
            this.tpAnxNote.BackColor = ConstantsGui.KlrScrn_DE;
            this.tpAnxNote.Controls.AddRange(new Control[] { this.lblAnnexList, this.btnAnnexList, this.lbxAnnexList, this.tbAnx_Note });

            this.tabControl.Name = "tabControl";
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Appearance = TabAppearance.Buttons;
            this.tabControl.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.tabControl.TabPages.Add(this.tpAnxNote);

            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 34;
            this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            this.btnReport.Name = "btnReport";
            this.btnReport.Text = "Reports";
            this.btnReport.Click += new EventHandler(this.ClickBtnReport);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.ClickBtnSave);
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new EventHandler(this.ClickBtnClear);
            // With right-to-left flow, the first control added sits rightmost: Reports, then Save,
            // then Clear to its left.
            this.pnlButtons.Controls.AddRange(new Control[] { this.btnReport, this.btnSave, this.btnClear });

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm);
            Utils_Gui.SetButtonProperties(btnSave, Messages.Gui_ToolTip_BtnSave, false, ConstBttn.KlrSave, "btnSave", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnClear, Messages.Gui_ToolTip_BtnClear, true, ConstBttn.KlrClear, "btnClear", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnAnnexList, Messages.Gui_ToolTip_BtnPickAnxNotes, true, ConstBttn.KlrAnxNList, "btnAxNotes", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnReport, Messages.Gui_ToolTip_BtnReport, true, ConstBttn.KlrReport, "btnReport", Cursors.Hand);

            // Docking is laid out from the last added control first, so the button bar takes the
            // bottom edge before the tab control fills the rest.
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pnlButtons);
            this.Font = new Font("Verdana", 8.25F);
            this.ClientSize = new Size(779, 434);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = pTitle;
            // Loading waits for Shown, so a failure can close a form that is already on screen,
            // and FormClosing guards unsaved edits.
            this.Shown += new EventHandler(this.ShownFrm);
            this.FormClosing += new FormClosingEventHandler(this.FrmClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
