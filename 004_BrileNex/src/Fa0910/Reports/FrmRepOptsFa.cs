/*
 * Builds an options dialog at run time by reflection over the report options class T.
 * InitializeComponent gives each qualifying property one row and records the property and its
 * control as a pair in mFields. PushValues copies option values into those controls. SicYear
 * writes a changed year straight away and pushes again, so the period and the account list follow
 * it. On Ok, PullValues checks every field before writing any of them, then writes the fields, the
 * checked accounts and the output format back into the same options object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Library;
using tattva2.forms;

namespace BrileNex.Fa0910.Reports
{
    /// <summary>
    /// Options dialog of the financial accounting reports. It shows the options the report class T
    /// declares: the year (eYear), the period (the *_DtFrom_Str and *_DtTo_Str dates), its ticks
    /// (bool), orders (enums), numbers (int; BS_PryntStyle, the one int [ComboBox], takes the
    /// BalSheetStyle values), the accounts to print when T has SelFaClyAccs (from CurrAccInfo or
    /// NextAccInfo by the year), and the output format. Ok writes them into the options.
    /// </summary>
    internal class FrmRepOptsFa<T> : Form where T : ReportOptionsBasic
    {
        #region Variables
        /// <summary>
        /// Keyed by the part of a property name after its first underscore, as Caption cuts it; for
        /// example "BS_PryntStyle" gives "PryntStyle", which is shown as "Print Style".
        /// </summary>
        private static readonly Dictionary<string, string> sCaptions = new Dictionary<string, string> {
            { "Year", "Year" }, { "DtFrom_Str", "From Date" }, { "DtTo_Str", "To Date" }, { "GrpHdg", "Print Group Headings" },
            { "PrvYrDtls", "Previous Year Figures" }, { "Notes", "Print Notes" }, { "AccAlfabetically", "Accounts Alphabetically" },
            { "PryntStyle", "Print Style" }, { "AccOnNewPg", "Each Account on a New Page" }, { "Tformat", "T - Format" },
            { "NetTotal", "Net Totals" }, { "PrintCCShd", "Cost Centre Schedule" }, { "MnthlyTot", "Monthly Totals" },
            { "Order", "Order" }, { "VNoFrom", "Voucher # From" }, { "VNoTo", "Voucher # To" } };

        /// <summary>
        /// The dialog edits this object in place; nothing is copied, so the caller reads its
        /// results from the object it passed in.
        /// </summary>
        private readonly T mRepOptions;
        /// <summary>
        /// Keeps the rows in the order they were built; PushValues and PullValues both walk this
        /// list.
        /// </summary>
        private readonly List<KeyValuePair<PropertyInfo, Control>> mFields = new List<KeyValuePair<PropertyInfo, Control>>();
        /// <summary>
        /// Set only when T has a property of type eYear; if there are several, the last one found
        /// is used.
        /// </summary>
        private PropertyInfo mYearProp = null;
        /// <summary>
        /// Set when T has SelFaClyAccs with a setter, and cleared again when T has no CurrAccInfo,
        /// so a non-null value means the account list exists.
        /// </summary>
        private PropertyInfo mSelAccsProp = null;
        /// <summary>
        /// Stays null when T has no account selection; PushValues checks it before filling the
        /// list.
        /// </summary>
        private CheckedListBox clbSelFaClyAccs = null;
        private ComboBox cmbOutputFormat;
        private Button btnOk;
        private Button btnCancel;
        #endregion Variables

        public FrmRepOptsFa(eModules pModule, T pOptions)
        {
            mRepOptions = pOptions;
            InitializeComponent();
            Text = "Report Options  :  " + (pOptions.ClyOffInfo != null ? pOptions.ClyOffInfo.FullName : pModule.ToString());
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
            Utils_Gui.SetButtonProperties(btnOk, "Prepare the Report . . .", true, ConstBttn.KlrOk, "btnLoad", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnCancel, "Cancel", true, ConstBttn.KlrCancel, "btnCancel", Cursors.Hand);
            // InitializeComponent must run first, because it fills mFields and creates
            // cmbOutputFormat, both of which PushValues uses.
            PushValues();
            // Hooked last: the choices' own first selection is no change of the year.
            foreach (KeyValuePair<PropertyInfo, Control> lField in mFields)
            {
                if (lField.Key == mYearProp) ((ComboBox)lField.Value).SelectedIndexChanged += SicYear;
            }
        }

        #region Values
        /// <summary>The options' values into their controls, and the accounts of the year chosen.</summary>
        private void PushValues()
        {
            foreach (KeyValuePair<PropertyInfo, Control> lField in mFields)
            {
                object lValue = lField.Key.GetValue(mRepOptions, null);
                // The cast holds because a CheckBox is only ever made for a bool property.
                if (lField.Value is CheckBox) ((CheckBox)lField.Value).Checked = (bool)lValue;
                else if (lField.Value is ComboBox) ((ComboBox)lField.Value).SelectedValue = lValue;
                else lField.Value.Text = Convert.ToString(lValue);
            }
            cmbOutputFormat.SelectedValue = mRepOptions.OutputFormat;
            if (clbSelFaClyAccs != null)
            {
                // The next year's accounts are used only when a year option exists and holds
                // eYear.Next; in every other case CurrAccInfo is read.
                bool lNext = mYearProp != null && eYear.Next.Equals(mYearProp.GetValue(mRepOptions, null));
                FaClyAccInfo lInfo = (FaClyAccInfo)typeof(T).GetProperty(lNext ? "NextAccInfo" : "CurrAccInfo").GetValue(mRepOptions, null);
                // A missing info gives an empty collection, so the list is still cleared and
                // refilled, just with no accounts.
                FaClyAccColl lAccs = new FaClyAccColl(lInfo == null ? new Fa_Cly_Acc[0] : lInfo.MstClyAccMn);
                lAccs.SortByName();
                clbSelFaClyAccs.Items.Clear();
                // Every account is added already checked, so each push, including one caused by a
                // change of year, resets the selection to all accounts.
                foreach (Fa_Cly_Acc lAcc in lAccs) clbSelFaClyAccs.Items.Add(new ListControlItem(lAcc.Acc_Name, lAcc), true);
            }
        }

        /// <summary>The year is written at once: the period and the accounts follow it.</summary>
        private void SicYear(object sender, EventArgs e)
        {
            ComboBox lCmb = (ComboBox)sender;
            // A cleared selection has index -1 and is ignored, so no empty value is written into
            // the year.
            if (lCmb.SelectedIndex < 0) return;
            // The year is written before Ok is pressed, so it stays in the options even when the
            // dialog is cancelled.
            mYearProp.SetValue(mRepOptions, lCmb.SelectedValue, null);
            PushValues();
        }

        /// <summary>Checks the dates and numbers, then writes every option; false (and a message) when one is wrong.</summary>
        private bool PullValues()
        {
            // All checks run before any value is written, so a bad date or number leaves the
            // option fields as they were.
            foreach (KeyValuePair<PropertyInfo, Control> lField in mFields)
            {
                Type lType = lField.Key.PropertyType;
                string lText = lField.Value.Text.Trim();
                // Only date properties get a string row, so every string field is checked as a
                // date.
                if (lType == typeof(string) && !UtilsDate.HasDate(UtilsDate.StringToDate(lText)))
                    return Refuse(lField.Value, "Invalid Date  [" + lText + "]\n\nEnter the date as DD/MM/YYYY . . .");
                int lNumber;
                // A number shown in a ComboBox needs no parsing, because its value comes from the
                // list of choices.
                if (lType == typeof(int) && lField.Value is TextBox && !int.TryParse(lText, out lNumber))
                    return Refuse(lField.Value, "Enter a Number . . .");
            }
            foreach (KeyValuePair<PropertyInfo, Control> lField in mFields)
            {
                // A date property with no setter is shown in a read-only box and is skipped here.
                if (!lField.Key.CanWrite) continue;
                object lValue;
                if (lField.Value is CheckBox) lValue = ((CheckBox)lField.Value).Checked;
                else if (lField.Value is ComboBox) lValue = ((ComboBox)lField.Value).SelectedValue;
                else if (lField.Key.PropertyType == typeof(int)) lValue = int.Parse(lField.Value.Text.Trim());
                else lValue = lField.Value.Text.Trim();
                lField.Key.SetValue(mRepOptions, lValue, null);
            }
            if (mSelAccsProp != null)
            {
                List<Fa_Cly_Acc> lSel = new List<Fa_Cly_Acc>();
                foreach (ListControlItem lItem in clbSelFaClyAccs.CheckedItems) lSel.Add((Fa_Cly_Acc)lItem.ListValue);
                if (lSel.Count == 0) return Refuse(clbSelFaClyAccs, "Select at least One Account . . .");
                mSelAccsProp.SetValue(mRepOptions, lSel.ToArray(), null);
            }
            // The cast holds because the format list is built only from eReportOutputFormat
            // values.
            mRepOptions.OutputFormat = (eReportOutputFormat)cmbOutputFormat.SelectedValue;
            return true;
        }

        private bool Refuse(Control pField, string pMessage)
        {
            MessageBox.Show(pMessage, Messages.Gui_HdgValidationError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Moves the focus to the field that failed, so the user can correct it at once.
            pField.Select();
            return false;
        }

        private void ClickBtnOk(object sender, EventArgs e)
        {
            // When a check fails the dialog stays open and DialogResult is left unset.
            if (!PullValues()) return;
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion Values

        #region Component_Designer_Generated_Code
        /// <summary>The caption of an option: the part of its name after the report's prefix.</summary>
        private static string Caption(string pName)
        {
            // With no underscore, IndexOf returns -1 and the +1 makes it 0, so the whole name is
            // used; "XX_DtFrom_Str" gives "DtFrom_Str", which is shown as "From Date".
            string lPart = pName.Substring(pName.IndexOf('_') + 1);
            string lCaption;
            return sCaptions.TryGetValue(lPart, out lCaption) ? lCaption : lPart;
        }

        /// <summary>A drop-down list; its choices (in Tag) are given once it is on the form.</summary>
        private static ComboBox Combo(string pName, System.Collections.IList pItems)
        {
            ComboBox lCmb = new ComboBox();
            lCmb.DropDownStyle = ComboBoxStyle.DropDownList;
            lCmb.Name = pName;
            // The items are kept in Tag until AddControl assigns them.
            lCmb.Tag = pItems;
            return lCmb;
        }

        private void AddControl(Control pControl)
        {
            // Labels count as controls too, so the tab order follows the order in which controls
            // are added.
            pControl.TabIndex = this.Controls.Count;
            this.Controls.Add(pControl);
            if (pControl is ComboBox) ListControlItem.AssignListToListControl((ComboBox)pControl, (System.Collections.IList)pControl.Tag);
        }

        /// <summary>One row per option of T, in their order, then the accounts, the format and the buttons.</summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            int lY = 12;
            foreach (PropertyInfo lProp in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                BrowsableAttribute lBrowsable = (BrowsableAttribute)Attribute.GetCustomAttribute(lProp, typeof(BrowsableAttribute));
                Type lType = lProp.PropertyType;
                bool lDate = lType == typeof(string) && (lProp.Name.EndsWith("_DtFrom_Str") || lProp.Name.EndsWith("_DtTo_Str"));
                if ((lBrowsable != null && !lBrowsable.Browsable) || lProp.Name == "HasData" || lProp.GetIndexParameters().Length > 0
                    || !(lDate || lType == typeof(bool) || lType == typeof(int) || lType.IsEnum) || (!lDate && lProp.GetSetMethod() == null))
                {
                    if (lProp.Name == "SelFaClyAccs" && lProp.GetSetMethod() != null) mSelAccsProp = lProp;
                    continue;
                }
                Control lField;
                if (lType == typeof(bool))
                {
                    lField = new CheckBox();
                    lField.Name = "cbx" + lProp.Name;
                    lField.Text = Caption(lProp.Name);
                }
                else if (lType.IsEnum)
                {
                    lField = Combo("cmb" + lProp.Name, UtilsApp.StringPairs(Enum.GetNames(lType), Enum.GetValues(lType), false));
                    if (lType == typeof(eYear)) mYearProp = lProp;
                }
                else if (lType == typeof(int) && Attribute.IsDefined(lProp, typeof(ComboBoxAttribute)))
                {
                    lField = Combo("cmb" + lProp.Name, UtilsApp.StringPairs(BalSheetStyle.sDesc, BalSheetStyle.iValue, false));
                }
                else
                {
                    lField = new TextBox();
                    lField.Name = "tb" + lProp.Name;
                    ((TextBox)lField).ReadOnly = lProp.GetSetMethod() == null;
                }
                if (!(lField is CheckBox))
                {
                    Label lLabel = new Label();
                    lLabel.Location = new Point(12, lY + 3);
                    lLabel.Size = new Size(150, 15);
                    lLabel.Text = Caption(lProp.Name);
                    this.Controls.Add(lLabel);
                }
                lField.Location = new Point(lField is CheckBox ? 12 : 165, lY);
                lField.Size = new Size(lField is CheckBox ? 300 : 180, 21);
                AddControl(lField);
                mFields.Add(new KeyValuePair<PropertyInfo, Control>(lProp, lField));
                lY += 27;
            }
            if (mSelAccsProp != null && typeof(T).GetProperty("CurrAccInfo") != null)
            {
                clbSelFaClyAccs = new CheckedListBox();
                clbSelFaClyAccs.CheckOnClick = true;
                clbSelFaClyAccs.Location = new Point(12, lY);
                clbSelFaClyAccs.Name = "clbSelFaClyAccs";
                clbSelFaClyAccs.Size = new Size(333, 160);
                clbSelFaClyAccs.TabIndex = this.Controls.Count;
                this.Controls.Add(clbSelFaClyAccs);
                lY += 166;
            }
            else
            {
                mSelAccsProp = null;
            }
            List<eReportOutputFormat> lFormats = new List<eReportOutputFormat>();
            foreach (eReportOutputFormat lFmt in Enum.GetValues(typeof(eReportOutputFormat)))
            {
                if (lFmt != eReportOutputFormat.XML && !lFormats.Contains(lFmt)) lFormats.Add(lFmt);
            }
            Label lFmtLabel = new Label();
            lFmtLabel.Location = new Point(12, lY + 3);
            lFmtLabel.Size = new Size(150, 15);
            lFmtLabel.Text = "Output";
            this.cmbOutputFormat = Combo("cmbOutputFormat", UtilsApp.StringPairs(Array.ConvertAll(lFormats.ToArray(), f => f.ToString()), lFormats.ToArray(), false));
            this.cmbOutputFormat.Location = new Point(165, lY);
            this.cmbOutputFormat.Size = new Size(180, 21);
            this.Controls.Add(lFmtLabel);
            AddControl(this.cmbOutputFormat);
            lY += 36;
            this.btnOk = new Button();
            this.btnOk.Location = new Point(189, lY);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 26);
            this.btnOk.TabIndex = this.Controls.Count;
            this.btnOk.Text = "&Ok";
            this.btnOk.Click += new EventHandler(this.ClickBtnOk);
            this.btnCancel = new Button();
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(270, lY);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 26);
            this.btnCancel.TabIndex = this.Controls.Count + 1;
            this.btnCancel.Text = "&Cancel";
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(360, lY + 38);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRepOptsFa";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion Component_Designer_Generated_Code
    }
}
