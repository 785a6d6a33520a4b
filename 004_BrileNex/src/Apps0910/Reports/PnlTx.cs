using System.Windows.Forms;
using TXTextControl;

namespace BrileNex.Apps0910.Reports {
    /// <summary>A panel holding the TX Text Control document the TX engine writes into.</summary>
    internal class PnlTx : Panel {
        private readonly TextControl mTx = new TextControl { Dock = DockStyle.Fill };

        public PnlTx() {
            Controls.Add(mTx);
        }

        public TextControl Tx { get { return mTx; } }
    }
}
