/*
 * Holds the options for the label report: the client interface, the collection of clients to
 * print, and the Envelope switch that makes RepLabelg put each client on its own page. The base is
 * built from the interface's current client and the Labelgenieus module.
 */
using abstraction.reporting;
using BrileNex.Apps0910.Reports;
using System.Windows.Forms;
using tattva2.forms;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Reports
{
    class RoLabelg : ReportOptionsBasic
    {
        private Apps0910.Forms.iClientInterface mClient = null;
        private BrileNex.ITax0910.Data.ClientColl mClientColl=null;

        public RoLabelg(Apps0910.Forms.iClientInterface pClient,
            bool pDisplayReport, BrileNex.ITax0910.Data.ClientColl pClientColl)
            :
            base(pClient.ITax.CurrentClient, Apps0910.Data.eModules.Labelgenieus, pDisplayReport)
        {
            mClient = pClient;
            mClientColl = pClientColl;
        }

        public BrileNex.Apps0910.Forms.iClientInterface ClientInterface
        {
            get { return mClient; }
        }
        /// <summary>
        /// RepLabelg calls ToArray on this, so a null collection passed to the constructor fails
        /// there.
        /// </summary>
        public BrileNex.ITax0910.Data.ClientColl ClientsColl
        {
            get { return mClientColl; }
        }

        /// <summary>
        /// Defaults to false, which gives two labels per row.
        /// </summary>
        bool mEnvelope=false;
        [CheckBoxAttribute]
        public bool Envelope
        { 
            get{return mEnvelope;}
            set{mEnvelope=value;}
        }
    }
}
