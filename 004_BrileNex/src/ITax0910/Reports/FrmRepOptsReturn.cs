/*
 * A generic options dialog for a report options object of type T. The constructor builds the
 * controls and adds, by reflection, one check box per matching bool option and one combo per enum
 * option; it then binds the check boxes by name through FormBinding. The enum combos and the
 * premise combo stay outside the binding and are written by hand in ClickBtnOk. The report manager
 * may call DisableText and EnableXml after construction to narrow the output formats. Ok writes
 * every choice back into the same options object and closes with DialogResult OK; FrmRepSofI fixes
 * T to RoSofI for the current client.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;

using tattva2.forms;

namespace BrileNex.ITax0910.Reports
{
    /// <summary>
    /// Options dialog of the returns (income tax forms, service tax return) and of the statement
    /// of income: the [CheckBox] options of T that belong to the module (for a return form
    /// N, its pages "ReN_...") as check boxes bound by name ("cbx" + property), T's own enum
    /// options as combos, the premise of the service-tax return, and the output format. Ok
    /// writes the choices into the options.
    /// </summary>
    internal class FrmRepOptsReturn<T> : Form where T : ReportOptionsBasic
    {
        #region Fields

        /// <summary>
        /// The caller's object, which Ok writes the choices into.
        /// </summary>
        protected readonly T mRepOptions;
        private readonly eModules mModule;
        private FormBinding<T> mFormOptions = null;
        /// <summary>
        /// Enum options are outside the binding, so each combo is kept with the property it writes.
        /// </summary>
        private Dictionary<PropertyInfo, ComboBox> mEnumCombos = new Dictionary<PropertyInfo, ComboBox>();
        private ComboBox cmbSelectedPremise = null;

        private FlowLayoutPanel pnlOptions;
        private RadioButton rbOutputFormatTX;
        private RadioButton rbOutputFormatText;
        private RadioButton rbOutputFormatXML;
        private Button btnOk;
        private Button btnCancel;

        #endregion

        public FrmRepOptsReturn(eModules pModule, T pOptions)
        {
            mModule = pModule;
            mRepOptions = pOptions;
            InitializeComponent();
            AddOptions();
            // Made after AddOptions, so the check boxes it matches by name already exist.
            mFormOptions = new FormBinding<T>(this);
            mFormOptions.Bind(mRepOptions);
            // XML starts disabled until EnableXml turns it on.
            rbOutputFormatXML.Enabled = false;
            // Any format other than Text, XML included, opens on Document.
            rbOutputFormatText.Checked = mRepOptions.OutputFormat == eReportOutputFormat.Text;
            rbOutputFormatTX.Checked = !rbOutputFormatText.Checked;
        }

        #region Members the report manager calls

        /// <summary>Plain text output is not offered.</summary>
        public void DisableText()
        {
            rbOutputFormatText.Enabled = false;
            // A checked Text is moved to Document, so a disabled choice cannot stay selected.
            if (rbOutputFormatText.Checked) rbOutputFormatTX.Checked = true;
        }

        /// <summary>The XML return is offered only when enabled.</summary>
        public void EnableXml(bool pEnable)
        {
            rbOutputFormatXML.Enabled = pEnable;
            if (!pEnable && rbOutputFormatXML.Checked) rbOutputFormatTX.Checked = true;
        }

        #endregion

        #region Helpers

        /// <summary>The prefix of the options that belong to the module: "ReN_" for return form N.</summary>
        private string OptionPrefix
        {
            get
            {
                string lName = mModule.ToString();
                // E.g. module IT_RetForm_4 gives "Re4_"; any other module gives "", which every
                // option name starts with.
                return lName.StartsWith("IT_RetForm_") ? "Re" + lName.Substring("IT_RetForm_".Length) + "_" : "";
            }
        }

        /// <summary>The text of an option: "Re4_PgNo5" gives "Page 5", "SofI_AnexSal" gives "Annexure : Sal".</summary>
        private static string OptionText(string pName)
        {
            // The text after the first underscore is used; a name with none is kept whole, as
            // IndexOf gives -1. E.g. "Re4_ChoysX" gives "Print : X".
            string lName = pName.Substring(pName.IndexOf('_') + 1);
            if (lName == "PgNoAck") return "Acknowledgement";
            if (lName.StartsWith("PgNo")) return "Page " + lName.Substring(4);
            if (lName.StartsWith("Anex")) return "Annexure : " + lName.Substring(4);
            if (lName.StartsWith("Choys")) return "Print : " + lName.Substring(5);
            return lName;
        }

        /// <summary>One check box per [CheckBox] option of the module, one combo per enum option of T.</summary>
        private void AddOptions()
        {
            string lPrefix = OptionPrefix;
            // DeclaredOnly takes T's own properties, not those inherited from ReportOptionsBasic.
            foreach (PropertyInfo lProp in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                // Properties that cannot be both read and written are skipped.
                if (!lProp.CanWrite || !lProp.CanRead) continue;
                // An empty prefix lets every [CheckBox] bool option of T through.
                if (lProp.PropertyType == typeof(bool) && Attribute.IsDefined(lProp, typeof(CheckBoxAttribute)) && lProp.Name.StartsWith(lPrefix))
                {
                    CheckBox lCbx = new CheckBox();
                    lCbx.Name = "cbx" + lProp.Name;
                    lCbx.Text = OptionText(lProp.Name);
                    lCbx.Width = 200;
                    pnlOptions.Controls.Add(lCbx);
                }
                else if (lProp.PropertyType.IsEnum)
                {
                    Label lLbl = new Label();
                    lLbl.Text = OptionText(lProp.Name);
                    lLbl.Width = 80;
                    ComboBox lCmb = new ComboBox();
                    lCmb.Name = "cmb" + lProp.Name;
                    lCmb.DropDownStyle = ComboBoxStyle.DropDownList;
                    lCmb.Width = 300;
                    lCmb.Items.AddRange((object[])Enum.GetNames(lProp.PropertyType));
                    // The combo opens on the name of the option's current value.
                    lCmb.SelectedItem = lProp.GetValue(mRepOptions, null).ToString();
                    pnlOptions.Controls.Add(lLbl);
                    pnlOptions.Controls.Add(lCmb);
                    // The flow break puts each enum option on its own line.
                    pnlOptions.SetFlowBreak(lCmb, true);
                    mEnumCombos[lProp] = lCmb;
                }
            }
            // The service-tax return prints one premise of the client that has a return saved: the user picks it.
            RoSrvcTxRet lSTxRet = mRepOptions as RoSrvcTxRet;
            if (lSTxRet != null && lSTxRet.STaxRetInfo != null)
            {
                Label lLbl = new Label();
                lLbl.Text = "Premise";
                lLbl.Width = 80;
                cmbSelectedPremise = new ComboBox();
                cmbSelectedPremise.Name = "cmbSelectedPremise";
                cmbSelectedPremise.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbSelectedPremise.Width = 300;
                // Only premises whose BlankCategory is set are listed, each shown as counter,
                // registration number and assessee name, with Premise_Ctr as its value.
                foreach (SrvcTax_Mst lPrem in lSTxRet.STaxRetInfo.Premises)
                    if (lPrem.BlankCategory != null)
                        cmbSelectedPremise.Items.Add(new ListControlItem(lPrem.Premise_Ctr + " : " + lPrem.RegNo_Premise + "  " + lPrem.Assee_Name, lPrem.Premise_Ctr));
                // The first premise is preselected; when none is listed, Ok writes no premise.
                if (cmbSelectedPremise.Items.Count > 0) cmbSelectedPremise.SelectedIndex = 0;
                pnlOptions.Controls.Add(lLbl);
                pnlOptions.Controls.Add(cmbSelectedPremise);
            }
        }

        #endregion

        #region Events

        private void ClickBtnOk(object sender, EventArgs e)
        {
            // The check boxes are written through the binding, then each enum is parsed back from
            // its combo's name.
            mFormOptions.WriteValue(mRepOptions);
            foreach (KeyValuePair<PropertyInfo, ComboBox> lPair in mEnumCombos)
                if (lPair.Value.SelectedItem != null) lPair.Key.SetValue(mRepOptions, Enum.Parse(lPair.Key.PropertyType, (string)lPair.Value.SelectedItem), null);
            if (cmbSelectedPremise != null && cmbSelectedPremise.SelectedItem != null)
                (mRepOptions as RoSrvcTxRet).SelectedPremise = (int)((ListControlItem)cmbSelectedPremise.SelectedItem).ListValue;
            // XML takes precedence over Text; otherwise the output is Document.
            mRepOptions.OutputFormat = rbOutputFormatXML.Checked ? eReportOutputFormat.XML
                : rbOutputFormatText.Checked ? eReportOutputFormat.Text : eReportOutputFormat.TXTextControl;
            // Setting DialogResult lets the caller of ShowDialog see OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Layout

        /// <summary>
        /// The output group and the buttons dock at the bottom, beneath the scrolling options
        /// panel; Enter presses Ok, and Escape closes with DialogResult Cancel through
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            pnlOptions = new FlowLayoutPanel();
            pnlOptions.Dock = DockStyle.Fill;
            pnlOptions.AutoScroll = true;
            pnlOptions.BackColor = ConstantsGui.KlrScrn_DE;
            GroupBox gbxOutputFormat = new GroupBox();
            gbxOutputFormat.Text = "Output";
            gbxOutputFormat.Dock = DockStyle.Bottom;
            gbxOutputFormat.Height = 48;
            rbOutputFormatTX = new RadioButton();
            rbOutputFormatTX.Name = "rbOutputFormatTX";
            rbOutputFormatTX.Text = "Document";
            rbOutputFormatTX.SetBounds(15, 18, 100, 22);
            rbOutputFormatText = new RadioButton();
            rbOutputFormatText.Name = "rbOutputFormatText";
            rbOutputFormatText.Text = "Text";
            rbOutputFormatText.SetBounds(125, 18, 80, 22);
            rbOutputFormatXML = new RadioButton();
            rbOutputFormatXML.Name = "rbOutputFormatXML";
            rbOutputFormatXML.Text = "XML (e-Return)";
            rbOutputFormatXML.SetBounds(215, 18, 140, 22);
            gbxOutputFormat.Controls.AddRange(new Control[] { rbOutputFormatTX, rbOutputFormatText, rbOutputFormatXML });
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 34;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            btnCancel = new Button();
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "&Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOk = new Button();
            btnOk.Name = "btnOk";
            btnOk.Text = "&Ok";
            btnOk.Click += new EventHandler(ClickBtnOk);
            pnlButtons.Controls.AddRange(new Control[] { btnCancel, btnOk });
            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm);
            Utils_Gui.SetButtonProperties(btnOk, "Prepare the Report . . .", true, ConstBttn.KlrOk, "btnOk", Cursors.Hand);
            Utils_Gui.SetButtonProperties(btnCancel, "Cancel . . .", true, ConstBttn.KlrCancel, "btnCancel", Cursors.Hand);
            this.Controls.Add(pnlOptions);
            this.Controls.Add(gbxOutputFormat);
            this.Controls.Add(pnlButtons);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.Font = new Font("Verdana", 8.25F);
            this.ClientSize = new Size(460, 420);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Report Options : " + mModule;
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>Options dialog of the statement of income; it makes the options for the current client.</summary>
    internal class FrmRepSofI : FrmRepOptsReturn<RoSofI>
    {
        /// <summary>
        /// The options are built for the client open as CurrentClient, which must be set before
        /// this dialog is made.
        /// </summary>
        public FrmRepSofI(iClientInterface pClientInterface)
            : base(eModules.SchedI, new RoSofI(pClientInterface.ITax.CurrentClient, true))
        {
            Text = "Statement of Income : " + pClientInterface.ITax.CurrentClient.CodeName;
            // The statement's heading and columns follow the firm's user parameters.
            mRepOptions.UserParams.AddRange(pClientInterface.ITax.UserParamRetrieve(new UserParamInfo()).UserPrm);
        }

        /// <summary>
        /// The same object the dialog writes into, handed back to the caller.
        /// </summary>
        public RoSofI SofIOptions
        {
            get { return mRepOptions; }
        }
    }
}
