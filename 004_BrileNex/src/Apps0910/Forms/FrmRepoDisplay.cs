using System;
using System.IO;
using System.Windows.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using TXTextControl;

namespace BrileNex.Apps0910.Forms {
    /// <summary>
    /// Shows a finished report: the document the TX engine left in the options, else the report
    /// file. Print writes the document to a print file (there is no printer); Save writes it to a
    /// file the user picks.
    /// </summary>
    internal class FrmRepoDisplay : Form {
        protected ReportOptionsBasic mOptions = null;
        private TextControl mTx = null;
        private readonly Label lblStatus = new Label { Dock = DockStyle.Bottom, Height = 20 };
        private readonly SaveFileDialog mSaveFile = new SaveFileDialog { AddExtension = true, Title = "Save Report As" };

        public FrmRepoDisplay(ReportOptionsBasic pOptions, iClientInterface pClientInterface)
            : this(pOptions, null, pClientInterface) {
        }

        public FrmRepoDisplay(ReportOptionsBasic pOptions, string pCaption, iClientInterface pClientInterface) {
            mOptions = pOptions;
            Text = pCaption ?? "Report : " + Path.GetFileName(pOptions.ReportFile);
            Width = 900; Height = 700;
            StartPosition = FormStartPosition.CenterScreen;

            PnlTx lPnl = pOptions.PresetAbsHashtable[TxRepEngine.TXCONTROL] as PnlTx;
            Control lView;
            if (lPnl != null) {
                mTx = lPnl.Tx;
                lView = lPnl;
            } else {
                mTx = new TextControl();
                if (File.Exists(pOptions.ReportFile)) mTx.Selection.Load(pOptions.ReportFile, StreamType.RichTextFormat);
                lView = mTx;
            }
            lView.Dock = DockStyle.Fill;

            FlowLayoutPanel lButtons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            lButtons.Controls.Add(NewButton("btnPrint", "&Print", (s, e) => PrintReport()));
            lButtons.Controls.Add(NewButton("btnSave", "&Save", (s, e) => SaveReport()));
            lButtons.Controls.Add(NewButton("btnClose", "&Close", (s, e) => Close()));
            Controls.Add(lView);
            Controls.Add(lButtons);
            Controls.Add(lblStatus);
            lblStatus.Text = pOptions.ReportFile;
        }

        private static Button NewButton(string pName, string pText, EventHandler pClick) {
            Button b = new Button { Name = pName, Text = pText };
            b.Click += pClick;
            return b;
        }

        /// <summary>The document shown.</summary>
        public TextControl Document { get { return mTx; } }

        /// <summary>Writes the document to a print file in the reports folder.</summary>
        public void PrintReport() {
            TextControl.PrintFolder = Path.Combine(ConstantsPath.PathReports, "Print");
            mTx.Print(Path.GetFileNameWithoutExtension(mOptions.ReportFile));
            lblStatus.Text = "Printed to " + mTx.LastPrintFile;
        }

        /// <summary>Asks for a file and saves the report there.</summary>
        public void SaveReport() {
            string lExt = Path.GetExtension(mOptions.ReportFile).TrimStart('.');
            mSaveFile.DefaultExt = lExt.Length > 0 ? lExt : "rtf";
            mSaveFile.Filter = mSaveFile.DefaultExt.ToUpper() + "|*." + mSaveFile.DefaultExt;
            if (mSaveFile.ShowDialog(this) == DialogResult.OK) SaveReport(mSaveFile.FileName);
        }

        /// <summary>Saves the report to pFile: the report file itself when there is one, else the document shown.</summary>
        public void SaveReport(string pFile) {
            if (File.Exists(mOptions.ReportFile)) File.Copy(mOptions.ReportFile, pFile, true);
            else mTx.Save(pFile, pFile.EndsWith(".txt", StringComparison.OrdinalIgnoreCase) ? StreamType.PlainText : StreamType.RichTextFormat);
            lblStatus.Text = "Saved to " + pFile;
        }
    }

    /// <summary>The display of a report made by the TX engine.</summary>
    internal class FrmRepoDisplayTx : FrmRepoDisplay {
        public FrmRepoDisplayTx(ReportOptionsBasic pOptions, iClientInterface pClientInterface)
            : base(pOptions, pClientInterface) {
        }
    }
}
