/*
 * Passes an AgrAopInfo through the report framework and records three of its amounts as final
 * values, printing no table. RoAgrIncm binds the info to the AgrAop module, and RepAgrAop's
 * DefineLogic stores M_Amt1 of AgrIncm, AopIncm and Chp7Incm under fixed keys.
 */
namespace BrileNex.ITax0910.Reports {
    using abstraction.reporting;
    using BrileNex.Apps0910.Library;
    using BrileNex.Apps0910.Data;
    using BrileNex.Apps0910.Reports;
    using BrileNex.ITax0910.Data;
    using BrileNex.ITax0910.Library;

    #region ::   Report Options   ::

    internal class RoAgrIncm : ReportOptionsBasic {
        #region Fields

        private AgrAopInfo mInfo = null;

        #endregion

        #region Constructors

        public RoAgrIncm(Mst_Cly_Off pClientInfo, AgrAopInfo pInfo, bool pDisplayReport) : base(pClientInfo, eModules.AgrAop, pDisplayReport) {
            this.mInfo = pInfo;
        }

        #endregion

        #region Properties

        public AgrAopInfo Info {
            get { return mInfo; }
        }

        #endregion
    }

    #endregion

    internal class RepAgrAop : iTaxRLogic {
        #region Fields

        private RoAgrIncm mRepOptions = null;

        #endregion

        #region Constructors

        internal RepAgrAop(RoAgrIncm pOptions)
            : base(pOptions) {
            this.mRepOptions = pOptions;
        }

        #endregion

        #region Methods

        public override void DefineLogic() {
            constructContent();
        }

        internal void constructContent() {
            // Only M_Amt1 of each entry is saved; its other amounts are not recorded.
            SaveAsFinalValue("FnlOrg_AgrI", mRepOptions.Info.AgrIncm.M_Amt1);
            SaveAsFinalValue("FnlOrg_AOP", mRepOptions.Info.AopIncm.M_Amt1);
            SaveAsFinalValue("FnlOrg_ChptrVII", mRepOptions.Info.Chp7Incm.M_Amt1);
        }

        #endregion
    }
}
