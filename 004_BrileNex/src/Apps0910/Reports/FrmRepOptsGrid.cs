using System;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;

namespace BrileNex.Apps0910.Reports {
    /// <summary>
    /// Report options dialog: the options object in a property grid (its browsable properties,
    /// the output format among them), with Ok and Cancel. Formats a report cannot make (XML, and
    /// text once switched off) are refused on Ok.
    /// </summary>
    internal class FrmRepOptsGrid : Form {
        protected readonly ReportOptionsBasic mRepOptions;
        private bool mTextAllowed = true;
        private readonly PropertyGrid pgOptions = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        private readonly Label lblMessage = new Label { Dock = DockStyle.Bottom, Height = 20 };

        public FrmRepOptsGrid(eModules pModule, ReportOptionsBasic pOptions) {
            mRepOptions = pOptions;
            Text = "Report Options : " + pModule;
            Width = 480; Height = 480;
            StartPosition = FormStartPosition.CenterParent;
            pgOptions.SelectedObject = pOptions;

            Button btnOk = new Button { Name = "btnOk", Text = "&Ok" };
            Button btnCancel = new Button { Name = "btnCancel", Text = "&Cancel", DialogResult = DialogResult.Cancel };
            btnOk.Click += (s, e) => Proceed();
            FlowLayoutPanel lButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            lButtons.Controls.Add(btnCancel);
            lButtons.Controls.Add(btnOk);
            Controls.Add(pgOptions);
            Controls.Add(lblMessage);
            Controls.Add(lButtons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>Plain text output is not offered.</summary>
        public void DisableText() {
            mTextAllowed = false;
            if (mRepOptions.OutputFormat == eReportOutputFormat.Text) mRepOptions.OutputFormat = eReportOutputFormat.TXTextControl;
        }

        /// <summary>The format chosen is checked; when it is offered the dialog closes with Ok.</summary>
        public void Proceed() {
            eReportOutputFormat lFmt = mRepOptions.OutputFormat;
            if ((!mTextAllowed && lFmt == eReportOutputFormat.Text) ||
                lFmt == eReportOutputFormat.XML || lFmt == eReportOutputFormat.Xml) {
                lblMessage.Text = "Output format " + lFmt + " is not available for this report.";
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
