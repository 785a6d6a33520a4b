/*
 * Works out the rebate figure for dAgrIncm. It picks a first-slab amount from mDicParamSlabs using
 * a key suffix chosen by status and personal details, and adds that amount to dAgrIncm. It then
 * caps the sum at dCurTot and passes the result to TaxUtils.FindTax. All of this runs in the
 * constructor, so dSlabAgrI, dAgrTot and dAgrReb are ready as soon as the object exists.
 */
using System;
using System.Collections.Generic;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Library
{
    internal class AgrIRebate
    {
        #region member variables
        private double dAgrIncm; private double dCurTot;
        private string sStatus;
        private string sMargnl;
        private Dictionary<string, ParamSlab> mDicParamSlabs;
        private Mst_Cly_Off mClyAll;
        #endregion

        #region public variables
        public double dSlabAgrI;
        public double dAgrTot;
        public double dAgrReb;
        #endregion

        public AgrIRebate(double dAgrI, double dCurRs, string sStat, Dictionary<string, ParamSlab> pDicParamSlabs, string sMrgnl, Mst_Cly_Off pClyAll)
        {
            dAgrIncm = dAgrI; dCurTot = dCurRs;
            sStatus = sStat;
            mDicParamSlabs = pDicParamSlabs;
            sMargnl = sMrgnl;
            mClyAll = pClyAll;
            dSlabAgrI = 0;
            dAgrTot = 0;
            dAgrReb = 0;

            FindAgriRebate();
        }
        private void FindAgriRebate()
        {
            // Every parameter key starts with the literal 2009 as text. A missing key makes the
            // dictionary indexer throw KeyNotFoundException.
            string sCurrNxtYear = (2009).ToString();
            string sCurrNxtYear_I = "_I";
            string sMrgl_Slb1_Key = "I";
            if (Status.IsStatusTrue(sStatus, "LTO"))
            {
                sCurrNxtYear_I = "_Co";
                sMrgl_Slb1_Key = sStatus;
            }
            else if (Status.IsStatusTrue(sStatus, "BP"))
            {
                sCurrNxtYear_I = "_Fm";
                sMrgl_Slb1_Key = sStatus;
            }
            else if (Status.IsStatusTrue(sStatus, "I"))
            {

                if (mClyAll.IsSeniorCtzn(Convert.ToInt32(sCurrNxtYear)))
                {
                    sCurrNxtYear_I = "Snr";
                }
                else if (mClyAll.ClyPersonal.Sex == 2 && mClyAll.Res_Status == 1)
                {
                    sCurrNxtYear_I = "Wmn";
                }
            }
            dSlabAgrI = mDicParamSlabs[sCurrNxtYear + "TxSlab1" + sCurrNxtYear_I].DblValue;
            double pc = mDicParamSlabs[sCurrNxtYear + "TxPc1_" + sMrgl_Slb1_Key].DblValue;
            dAgrTot = dAgrIncm + dSlabAgrI;
            // The capped figure is what gets taxed. For example, dAgrIncm 50000 with dSlabAgrI
            // 150000 gives dAgrTot 200000. With dCurTot 300000, FindTax receives 200000; with
            // dCurTot 180000 it receives 180000.
            double dMin = Math.Min(dAgrTot, dCurTot);
            dAgrReb = TaxUtils.FindTax(dMin, 2009, sStatus, mDicParamSlabs, sMargnl, mClyAll);
        }
    }
}
