/*
 * Holds the options for one report module, kept on a ReportOptionsBasic subclass built with client
 * details and a display flag. Callers set the sort order, group scope, entry kind, date field and
 * the value filters through its properties. They also hand it the arrays of Fbt_Return_Filed and
 * Mst_Cly_Ret rows. Report code can then fetch one row per customer through the two lookup
 * methods.
 */
using System;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Reports {
    internal class RoFbtRetFylgReg : BrileNex.Apps0910.Reports.ReportOptionsBasic {

        /// <summary>
        /// Set only by the constructor and read back through the read-only ClientInterfce property.
        /// </summary>
        private iClientInterface mClientInterface      = null;
        private ClientGroupHelper     mClientGroupHelper    = null;

        private eMisMainOrder mOrder          = eMisMainOrder.AckNo;
        private eMisAllPartic mClyGrp         = eMisAllPartic.All;
        private String        mValAoCd        = "";
        private String        mValStatus      = "";
        private String        mValWard        = "";
        /// <summary>
        /// Both ids start at -1 and keep that value until a caller assigns ValGroupId or
        /// ValClientId.
        /// </summary>
        private Int64         mValGroupId     = -1;
        private Int64         mClientId       = -1;

        private eMisRetEntries   mEntry   = eMisRetEntries.Income_Filer;
        private eMisRetDateField mField   = eMisRetDateField.Return_Date;
        /// <summary>
        /// Both arrays start empty rather than null, so a lookup made before any rows are assigned
        /// loops zero times and returns null.
        /// </summary>
        private Fbt_Return_Filed[]   mFbtFiledRows = new Fbt_Return_Filed[ 0 ];
        private Mst_Cly_Ret[]        mClyRets      = new Mst_Cly_Ret[ 0 ];

        /// <summary>
        /// The module id handed to the base class is fixed here, so callers supply only the client
        /// interface, client details and display flag.
        /// </summary>
        public RoFbtRetFylgReg( iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, Boolean pDisplayReport ) :
            base( pClientInfo, BrileNex.Apps0910.Data.eModules.RoFbtRetFylgReg, pDisplayReport ) {
            mClientInterface = pClientInterface;
        }

        public iClientInterface ClientInterfce {
            get { return mClientInterface; }
        }

        /// <summary>
        /// Browsable(true) keeps these FRF_ options visible in a property grid, while
        /// ClientGroupHelper below is hidden with Browsable(false).
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public eMisMainOrder FRF_Order {
            get { return mOrder; }
            set { mOrder = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public eMisAllPartic FRF_ClyGrp {
            get { return mClyGrp; }
            set { mClyGrp = value; }
        }

        public String ValAoCd {
            get { return mValAoCd; }
            set { mValAoCd = value; }
        }

        [tattva2.forms.ComboBox]
        public String ValStatus {
            get { return mValStatus; }
            set { mValStatus = value; }
        }

        public String ValWard {
            get { return mValWard; }
            set { mValWard = value; }
        }

        public Int64 ValGroupId {
            get { return mValGroupId; }
            set { mValGroupId = value; }
        }

        public Int64 ValClientId {
            get { return mClientId; }
            set { mClientId = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public eMisRetEntries FRF_Entry {
            get { return mEntry; }
            set { mEntry = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public eMisRetDateField FRF_Field {
            get { return mField; }
            set { mField = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public ClientGroupHelper ClientGroupHelper {
            get { return mClientGroupHelper; }
            set { mClientGroupHelper = value; }
        }

        /// <summary>
        /// GetFbtFiledRow enumerates whatever array is assigned here, so the value must not be
        /// null.
        /// </summary>
        public Fbt_Return_Filed[] FbtFiledRows {
            get { return mFbtFiledRows; }
            set { mFbtFiledRows = value; }
        }

        /// <summary>
        /// Scans every row without stopping at a match, so with duplicate Cust_Id the last one
        /// wins: rows with ids 5, 7, 5 give the third row for 5. Returns null when nothing matches.
        /// </summary>
        public Fbt_Return_Filed GetFbtFiledRow( Int64 pCustId ) {
            Fbt_Return_Filed vFbtFiled = null;
            foreach ( Fbt_Return_Filed pFiledRow in mFbtFiledRows ) {
                if ( pFiledRow.Cust_Id == pCustId ) {
                    vFbtFiled = pFiledRow;
                }
            }
            return vFbtFiled;
        }

        public Mst_Cly_Ret[] ClyRets {
            get { return mClyRets; }
            set { mClyRets = value; }
        }

        /// <summary>
        /// Same full scan as GetFbtFiledRow over ClyRets: the last row with a matching Cust_Id is
        /// returned, or null when none matches.
        /// </summary>
        public Mst_Cly_Ret GetClyRet( Int64 pCustId ) {
            Mst_Cly_Ret vMstCly = null;
            foreach ( Mst_Cly_Ret pMstCly in mClyRets ) {
                if ( pMstCly.Cust_Id == pCustId ) {
                    vMstCly = pMstCly;
                }
            }
            return vMstCly;
        }
    }
}
