/*
 * Report options that extend ReportOptionsBasic with four info slots: IfosInfo, AstPdInfo and two
 * HpInfo objects. Each sits behind a plain get/set property and stays null until a caller assigns
 * it.
 */
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;

namespace BrileNex.ITax0910.Reports
{
    class RoAnx2ItrRet:ReportOptionsBasic
    {
        /// <summary>
        /// The base constructor takes the module before the display flag, so the arguments are
        /// passed in a different order from this constructor's parameters.
        /// </summary>
        public RoAnx2ItrRet(Mst_Cly_Off pClientInfo, bool pDisplay, eModules pModule)
            : base(pClientInfo, pModule, pDisplay)
        {
        }

        IfosInfo mIfos_Info = null;
        public IfosInfo Ifos_Info
        {
            get
            {
                return mIfos_Info;
            }
            set
            {
                mIfos_Info = value;
            }
        }
        AstPdInfo mAstPdInfo = null;
        public AstPdInfo AstPdInfo
        {
            get
            {
                return mAstPdInfo;
            }
            set
            {
                mAstPdInfo = value;
            }
        }
        /// <summary>
        /// HpS_Info and HpO_Info are independent HpInfo slots, backed by mInfoS and mInfoO
        /// respectively.
        /// </summary>
        HpInfo mInfoS = null;
        public HpInfo HpS_Info
        {
            get
            {
                return mInfoS;
            }
            set
            {
                mInfoS = value;
            }
        }
        HpInfo mInfoO = null;
        public HpInfo HpO_Info
        {
            get
            {
                return mInfoO;
            }
            set
            {
                mInfoO = value;
            }
        }
    }
}
