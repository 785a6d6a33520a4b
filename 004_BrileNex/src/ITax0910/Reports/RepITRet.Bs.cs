/*
 * Turns the income-tax financial-statement rows in mRepOptions.It_FaInfo into report replacement
 * values. Balance-sheet and profit-and-loss rows are summed per code into "Bs."/"Pl." keys and
 * also into group subtotals, which build up to sources and application of funds and to the profit
 * left for appropriation. Other-info rows set flags, tick marks and two totals, and the
 * quantity-detail arrays are handed to Sch_BsQd. Everything is written into the shared
 * dictionaries mDicReplacements, mDicZeroVals and mDicErrMssg. The sections run in a fixed order:
 * balance sheet, P&L, other info, then quantity detail. An empty input section adds a warning and
 * the work goes on.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using BrileNex.Apps0910.Commands;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.Apps0910.Library;
using abstraction.reporting0607;
using tatvabase.librarybase2;
namespace BrileNex.ITax0910.Reports
{
    internal partial class RepITRet
    {
        /// <summary>
        /// Runs every section in turn. Each group subtotal is built in a local accumulator and
        /// published with uITR.ParseReplValueByType, and each total is derived from subtotals
        /// already computed higher up.
        /// </summary>
        private void Sch_BsPlOi(eModules pModu)
        {
            // Bucket sums start at zero here. Derived totals are assigned before use, and the P&L
            // accumulators are set to zero at the start of their section, because C# definite
            // assignment forbids using += on them otherwise.
            Double DblAmt, DblCapt = 0, DblResSur = 0, DblCpFund,
                DblSecLnSec = 0, DblSecLnSt = 0, DblSecLn,
                DblUnSecLnLt = 0, DblUnSecLnSt = 0, DblUnSecLnBnk = 0, DblUnSecLnOthr = 0, DblUnSecLn,
                DblDefTx = 0, DblFaNet = 0, DblCapWip = 0, DblFaTot,
                DblInvLt = 0, DblInvTrd = 0, DblInvTot, DblInvStock = 0,
                DblSdr = 0, DblCashBnk = 0, DblCashFc = 0, DblCaTot, DblAdvLdrs = 0,
                DblCl = 0, DblProvT = 0, DblNetCA, DblMisc = 0, DblAppFund, DblZeroVals = 0,
                DblRev, DblTxRued, DblOiRnt, DblOpng, DblC2eSal, DblExpMdc, DblRtPued, DblInterest, DblTxPcd, DblProfF, DblPfDiv, DblAppr,
                DblIncmTot, DblGnB4Dpr, DblGnB4Tax, DblGnAftrTax,
                DblNotCr, DblCrOtsdg;
            String StrValue, StrAccgMthd, StrChngs, StrValnChngs;
            // Maps each code to the sum of all its rows. It is rebuilt for each section, so
            // balance-sheet and P&L sums never mix.
            Dictionary<String, Double> DctPerniFm;
            Anx_ItFa CurFa;

            // The key is the counter's current value as text, and the post-increment moves mErrCtr
            // on so the next message gets a fresh key. Processing continues with an empty loop, so
            // every balance-sheet total is published as zero.
            if (mRepOptions.It_FaInfo.FaBs.Length == 0) mDicErrMssg[(mErrCtr++).ToString()] = "FA (IT) : Blank BALANCE SHEET - Ignore message, if Not Required";
            DctPerniFm = new Dictionary<String, Double>();
            foreach (var tLpCurFa in mRepOptions.It_FaInfo.FaBs)
                    {
                        CurFa = tLpCurFa;
                        DblAmt = CurFa.Fa_Amt;
                        // Repeated codes are added together: two ItBsCptl rows of 500 and 300
                        // store 800 under ItBsCptl, and DblCapt also grows by 800 through the
                        // switch below.
                        if (DctPerniFm.ContainsKey(CurFa.P_Fix_Cd)) DblAmt = DblAmt + DctPerniFm[CurFa.P_Fix_Cd];
                        DctPerniFm[CurFa.P_Fix_Cd] = DblAmt;

                        // Routes each row's Fa_Amt into one subtotal bucket. A code not listed
                        // here, such as ItBsCptlAthrsd, still gets its own "Bs." value from the
                        // dictionary but adds to no total.
                        switch (CurFa.P_Fix_Cd)
                        {
                            case "ItBsCptl":
                            case "ItBsCptlSAM":
                                DblCapt += CurFa.Fa_Amt;
                                break;
                            case "ItBsRsrvReval":
                            case "ItBsRsrvCaptl":
                            case "ItBsRsrvStatry":
                            case "ItBsRsrvRdmtn":
                            case "ItBsRsrvSecPrm":
                            case "ItBsRsrvDebRdm":
                            case "ItBsRsrvGnrl":
                            case "ItBsRsrvPL":
                            case "ItBsRsrvOthr":
                                DblResSur += CurFa.Fa_Amt;
                                break;

                            // Secured loans are split into two buckets. Only the
                            // ItBsSlRBnk/ItBsSlROthr part is published on its own, as
                            // TotBs_SecRsL, while both parts make up TotBs_SecLoan.
                            case "ItBsSlDeb":
                            case "ItBsSlFc":
                                DblSecLnSec += CurFa.Fa_Amt;
                                break;
                            case "ItBsSlRBnk":
                            case "ItBsSlROthr":
                                DblSecLnSt += CurFa.Fa_Amt;
                                break;
                            // Each unsecured-loan row is counted twice, once by term (Lt/St) and
                            // once by lender (Bnk/Othr). The term pair and the lender pair
                            // therefore always sum to the same figure.
                            case "ItBsUlLtBnk":
                                DblUnSecLnLt += CurFa.Fa_Amt;
                                DblUnSecLnBnk += CurFa.Fa_Amt;
                                break;
                            case "ItBsUlLtOthr":
                                DblUnSecLnLt += CurFa.Fa_Amt;
                                DblUnSecLnOthr += CurFa.Fa_Amt;
                                break;
                            case "ItBsUlStBnk":
                                DblUnSecLnSt += CurFa.Fa_Amt;
                                DblUnSecLnBnk += CurFa.Fa_Amt;
                                break;
                            case "ItBsUlStOthr":
                                DblUnSecLnSt += CurFa.Fa_Amt;
                                DblUnSecLnOthr += CurFa.Fa_Amt;
                                break;

                            case "ItBsDfrdTax":
                                DblDefTx += CurFa.Fa_Amt;
                                break;

                            // Net fixed assets are gross minus depreciation, so ItBsFaDpr must be
                            // entered as a positive amount. For example, gross 1000 and ItBsFaDpr
                            // 250 give DblFaNet 750.
                            case "ItBsFaGross":
                                DblFaNet += CurFa.Fa_Amt;
                                break;
                            case "ItBsFaDpr":
                                DblFaNet -= CurFa.Fa_Amt;
                                break;
                            case "ItBsFaCWinP":
                                DblCapWip += CurFa.Fa_Amt;
                                break;


                            case "ItBsIvLiQtd":
                            case "ItBsIvLiUQtd":
                                DblInvLt += CurFa.Fa_Amt;
                                break;
                            case "ItBsIvTiEqty":
                            case "ItBsIvTiPrfc":
                            case "ItBsIvTiDeb":
                                DblInvTrd += CurFa.Fa_Amt;
                                break;
                            case "ItBsStkStore":
                            case "ItBsStkRawM":
                            case "ItBsStkSip":
                            case "ItBsStkFgTg":
                                DblInvStock += CurFa.Fa_Amt;
                                break;
                            case "ItBsSDrSix":
                            case "ItBsSDrOthr":
                                DblSdr += CurFa.Fa_Amt;
                                break;
                            case "ItBsBalCash":
                            case "ItBsBalBank":
                                DblCashBnk += CurFa.Fa_Amt;
                                break;
                            // This bucket is added into current assets at DblCaTot but is never
                            // published as a subtotal of its own.
                            case "ItBsOthrCAsst":
                                DblCashFc += CurFa.Fa_Amt;
                                break;
                            case "ItBsAdvSCo":
                            case "ItBsAdvRcvrbl":
                            case "ItBsAdvDepost":
                            case "ItBsAdvRvnuA":
                                DblAdvLdrs += CurFa.Fa_Amt;
                                break;
                            case "ItBsClSndryCr":
                            case "ItBsClLsdAsst":
                            case "ItBsClUnpdDiv":
                            case "ItBsClUnpdMd":
                            case "ItBsClUnpdCm":
                            case "ItBsClIntAccrd":
                            case "ItBsClIntUndue":
                                DblCl += CurFa.Fa_Amt;
                                break;
                            case "ItBsProvIt":
                            case "ItBsProvFbt":
                            case "ItBsProvWt":
                            case "ItBsProvLSG":
                            case "ItBsProvOthr":
                            case "ItBsProvPDiv":
                            case "ItBsProvTDiv":
                                DblProvT += CurFa.Fa_Amt;
                                break;
                            case "ItBsMiscExp":
                            case "ItBsDfrdTxA":
                            case "ItBsPLacc":
                                DblMisc += CurFa.Fa_Amt;
                                break;
                            // These codes feed no total. Their sum only decides the Bs_NoAccMntnd
                            // flag further down.
                            case "ItBsTotSDr":
                            case "ItBsTotSCr":
                            case "ItBsTotSinT":
                            case "ItBsCashBal":
                                DblZeroVals += CurFa.Fa_Amt;
                                break;
                        }
                    }

            // Publishes each per-code sum under a "Bs." key. Only codes that actually appeared in
            // FaBs are written here.
            foreach (var tLpStrKeys in DctPerniFm.Keys)
            {
                StrValue = tLpStrKeys;
                uITR.ParseReplValueByType(mDicReplacements, "Bs." + StrValue, DctPerniFm[StrValue]);
            }

            uITR.ParseReplValueByType(mDicReplacements, "TotBs_ShrCptl", DblCapt);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_RsrvSrpls", DblResSur);
            // Capital fund is share capital plus reserves and surplus.
            DblCpFund = DblCapt + DblResSur;
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_CptlFund", DblCpFund);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_SecRsL", DblSecLnSt);
            // Total secured loans combine both secured buckets, even though only one of them was
            // published separately above.
            DblSecLn = DblSecLnSec + DblSecLnSt;
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_SecLoan", DblSecLn);
            // For ITR6 the long-term field gets only the long-term unsecured sum. For other
            // modules it gets long plus short, which equals the whole unsecured total published at
            // TotBs_UnSecLn.
            if (mRepOptions.ReportModule == eModules.ITR6)
            {
                uITR.ParseReplValueByType(mDicReplacements, "TotBs_UnSecLt", DblUnSecLnLt);
            }
            else
            {
                uITR.ParseReplValueByType(mDicReplacements, "TotBs_UnSecLt", DblUnSecLnLt + DblUnSecLnSt);
            }
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_UnSecSt", DblUnSecLnSt);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_UnSecBnk", DblUnSecLnBnk);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_UnSecOthr", DblUnSecLnOthr);
            // Total unsecured loans use the term split. Because of the double counting above, this
            // equals DblUnSecLnBnk + DblUnSecLnOthr.
            DblUnSecLn = DblUnSecLnLt + DblUnSecLnSt;
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_UnSecLn", DblUnSecLn);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_LoanFnd", DblSecLn + DblUnSecLn);
            // Sources of funds are capital fund plus all loans plus deferred tax, e.g. 1000 + 300
            // + 200 + 50 = 1550.
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_SrcFnd", DblCpFund + DblSecLn + DblUnSecLn + DblDefTx);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_FaNet", DblFaNet);
            DblFaTot = DblFaNet + DblCapWip;
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_FaTot", DblFaTot);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_InvLt", DblInvLt);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_InvTrd", DblInvTrd);
            DblInvTot = DblInvLt + DblInvTrd;
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_InvTot", DblInvTot);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_StkTot", DblInvStock);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_SDr", DblSdr);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_CshBnk", DblCashBnk);
            // Current assets are stock, sundry debtors, cash/bank and the ItBsOthrCAsst bucket.
            // Loans and advances are added only in TotBs_CalaTot.
            DblCaTot = DblInvStock + DblSdr + DblCashBnk + DblCashFc;
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_CaTot", DblCaTot);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_AdvL", DblAdvLdrs);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_CalaTot", DblCaTot + DblAdvLdrs);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_LiabTot", DblCl);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_ProvTot", DblProvT);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_CLTot", DblCl + DblProvT);
            // Net current assets are current assets plus advances, less current liabilities plus
            // provisions. For example, 900 + 100 - (400 + 200) = 400. The result can be negative
            // and is published as it stands.
            DblNetCA = DblCaTot + DblAdvLdrs - (DblCl + DblProvT);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_NetCA", DblNetCA);
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_Misc", DblMisc);
            // Application of funds adds fixed assets, investments, net current assets and the
            // miscellaneous bucket.
            DblAppFund = DblFaTot + DblInvTot + DblNetCA + DblMisc;
            uITR.ParseReplValueByType(mDicReplacements, "TotBs_AppFund", DblAppFund);
            // The flag is "Y" only when the summed amounts of the four total codes are non-zero.
            // Rows of +100 and -100 cancel out and give "N".
            uITR.ParseReplValueByType(mDicReplacements, "Bs_NoAccMntnd", (DblZeroVals != 0 ? "Y" : "N"));

            #region Zero Vals
            //Default
            mDicZeroVals["Bs.ItBsCptlAthrsd"] = mFillZero;
            // Registers mFillZero under every balance-sheet placeholder key, in the same
            // "Bs."-prefixed form used for replacements. This includes ItBsCptlAthrsd, which
            // belongs to no bucket.
            mDicZeroVals["Bs.ItBsCptl"] = mFillZero;
            mDicZeroVals["Bs.ItBsCptlSAM"] = mFillZero;
            mDicZeroVals["Bs.ItBsRsrvReval"] = mFillZero;
            mDicZeroVals["Bs.ItBsRsrvCaptl"] = mFillZero;
            mDicZeroVals["Bs.ItBsRsrvStatry"] = mFillZero;
            mDicZeroVals["Bs.ItBsRsrvRdmtn"] = mFillZero;
            mDicZeroVals["Bs.ItBsRsrvSecPrm"] = mFillZero;
            mDicZeroVals["Bs.ItBsRsrvDebRdm"] = mFillZero;
            mDicZeroVals["Bs.ItBsRsrvGnrl"] = mFillZero;
            mDicZeroVals["Bs.ItBsRsrvPL"] = mFillZero;
            mDicZeroVals["Bs.ItBsRsrvOthr"] = mFillZero;
            mDicZeroVals["Bs.ItBsSlDeb"] = mFillZero;
            mDicZeroVals["Bs.ItBsSlFc"] = mFillZero;
            mDicZeroVals["Bs.ItBsSlRBnk"] = mFillZero;
            mDicZeroVals["Bs.ItBsSlROthr"] = mFillZero;
            mDicZeroVals["Bs.ItBsUlLtBnk"] = mFillZero;
            mDicZeroVals["Bs.ItBsUlLtOthr"] = mFillZero;
            mDicZeroVals["Bs.ItBsUlStBnk"] = mFillZero;
            mDicZeroVals["Bs.ItBsUlStOthr"] = mFillZero;
            mDicZeroVals["Bs.ItBsDfrdTax"] = mFillZero;
            mDicZeroVals["Bs.ItBsFaGross"] = mFillZero;
            mDicZeroVals["Bs.ItBsFaDpr"] = mFillZero;
            mDicZeroVals["Bs.ItBsFaCWinP"] = mFillZero;
            mDicZeroVals["Bs.ItBsIvLiQtd"] = mFillZero;
            mDicZeroVals["Bs.ItBsIvLiUQtd"] = mFillZero;
            mDicZeroVals["Bs.ItBsIvTiEqty"] = mFillZero;
            mDicZeroVals["Bs.ItBsIvTiPrfc"] = mFillZero;
            mDicZeroVals["Bs.ItBsIvTiDeb"] = mFillZero;
            mDicZeroVals["Bs.ItBsStkStore"] = mFillZero;
            mDicZeroVals["Bs.ItBsStkRawM"] = mFillZero;
            mDicZeroVals["Bs.ItBsStkSip"] = mFillZero;
            mDicZeroVals["Bs.ItBsStkFgTg"] = mFillZero;
            mDicZeroVals["Bs.ItBsSDrSix"] = mFillZero;
            mDicZeroVals["Bs.ItBsSDrOthr"] = mFillZero;
            mDicZeroVals["Bs.ItBsBalCash"] = mFillZero;
            mDicZeroVals["Bs.ItBsBalBank"] = mFillZero;
            mDicZeroVals["Bs.ItBsOthrCAsst"] = mFillZero;
            mDicZeroVals["Bs.ItBsAdvSCo"] = mFillZero;
            mDicZeroVals["Bs.ItBsAdvRcvrbl"] = mFillZero;
            mDicZeroVals["Bs.ItBsAdvDepost"] = mFillZero;
            mDicZeroVals["Bs.ItBsAdvRvnuA"] = mFillZero;
            mDicZeroVals["Bs.ItBsClSndryCr"] = mFillZero;
            mDicZeroVals["Bs.ItBsClLsdAsst"] = mFillZero;
            mDicZeroVals["Bs.ItBsClUnpdDiv"] = mFillZero;
            mDicZeroVals["Bs.ItBsClUnpdMd"] = mFillZero;
            mDicZeroVals["Bs.ItBsClUnpdCm"] = mFillZero;
            mDicZeroVals["Bs.ItBsClIntAccrd"] = mFillZero;
            mDicZeroVals["Bs.ItBsClIntUndue"] = mFillZero;
            mDicZeroVals["Bs.ItBsProvIt"] = mFillZero;
            mDicZeroVals["Bs.ItBsProvFbt"] = mFillZero;
            mDicZeroVals["Bs.ItBsProvWt"] = mFillZero;
            mDicZeroVals["Bs.ItBsProvLSG"] = mFillZero;
            mDicZeroVals["Bs.ItBsProvOthr"] = mFillZero;
            mDicZeroVals["Bs.ItBsProvPDiv"] = mFillZero;
            mDicZeroVals["Bs.ItBsProvTDiv"] = mFillZero;
            mDicZeroVals["Bs.ItBsMiscExp"] = mFillZero;
            mDicZeroVals["Bs.ItBsDfrdTxA"] = mFillZero;
            mDicZeroVals["Bs.ItBsPLacc"] = mFillZero;
            mDicZeroVals["Bs.ItBsTotSDr"] = mFillZero;
            mDicZeroVals["Bs.ItBsTotSCr"] = mFillZero;
            mDicZeroVals["Bs.ItBsTotSinT"] = mFillZero;
            mDicZeroVals["Bs.ItBsCashBal"] = mFillZero;
            #endregion

            #region P&L Section
            // The P&L accumulators are declared without values, so each is set to zero before the
            // += in the loop below.
            DblRev = 0;
            DblTxRued = 0;
            DblOiRnt = 0;
            DblOpng = 0;
            DblTxPcd = 0;
            DblC2eSal = 0;
            DblExpMdc = 0;
            DblRtPued = 0;
            DblInterest = 0;
            DblProfF = 0;
            DblPfDiv = 0;
            DblAppr = 0;
            // DblZeroVals is reused from the balance sheet. Resetting it keeps the balance-sheet
            // sum out of the Pl_NoAccMntnd decision.
            DblZeroVals = 0;

            // Same warning pattern as the balance sheet: a fresh counter key, and processing goes
            // on with every P&L total at zero.
            if (mRepOptions.It_FaInfo.FaPl.Length == 0) mDicErrMssg[(mErrCtr++).ToString()] = "FA (IT) : Blank P & L A/c - Ignore message, if Not Required";
            // A new dictionary, so "Pl." sums start empty and no balance-sheet code is republished
            // under the P&L prefix.
            DctPerniFm = new Dictionary<String, Double>();
            foreach (var tLpCurFa in mRepOptions.It_FaInfo.FaPl)
            {
                CurFa = tLpCurFa;
                DblAmt = CurFa.Fa_Amt;
                if (DctPerniFm.ContainsKey(CurFa.P_Fix_Cd)) DblAmt = DblAmt + DctPerniFm[CurFa.P_Fix_Cd];
                DctPerniFm[CurFa.P_Fix_Cd] = DblAmt;

                switch (CurFa.P_Fix_Cd)
                {
                    // Closing stock is counted with sales as revenue, while opening stock sits in
                    // the expense bucket below.
                    case "ItPlSales":
                    case "ItPlClsgStk":
                        DblRev += CurFa.Fa_Amt;
                        break;

                    // Tax-related receipts form their own income group, published as TotPl_IncmTax
                    // and added into total income.
                    case "ItPlTxRued":
                    case "ItPlTxRstx":
                    case "ItPlTxRvat":
                    case "ItPlTxRothr":
                        DblTxRued += CurFa.Fa_Amt;
                        break;

                    case "ItPlOiRent":
                    case "ItPlOiComsn":
                    case "ItPlOiDiv":
                    case "ItPlOiInt":
                    case "ItPlOiPonFa":
                    case "ItPlOiPonSTT":
                    case "ItPlOiPonInv":
                    case "ItPlOiPonCf":
                    case "ItPlOiAgri":
                    case "ItPlOiOthr":
                        DblOiRnt += CurFa.Fa_Amt;
                        break;


                    // Opening stock, purchases and the operating expenses share one bucket. It is
                    // never published by itself and is only subtracted when computing
                    // TotPl_GnB4Dpr.
                    case "ItPlOpngStk":
                    case "ItPlPurchase":
                    case "ItPlFrghtIn":
                    case "ItPlConsmptnSSP":
                    case "ItPlPower":
                    case "ItPlRent":
                    case "ItPlRepairBldg":
                    case "ItPlRepairMchnry":
                    case "ItPlWSwelfare":
                    case "ItPlEntrtnmt":
                    case "ItPlHsptlty":
                    case "ItPlConfrnc":
                    case "ItPlSalesPromtn":
                    case "ItPlAdvrtsmnt":
                    case "ItPlCommssn":
                    case "ItPlHotel":
                    case "ItPlTavelExp":
                    case "ItPlConvy":
                    case "ItPlTele":
                    case "ItPlGustHs":
                    case "ItPlClub":
                    case "ItPlFstvl":
                    case "ItPlSchlrshp":
                    case "ItPlGift":
                    case "ItPlDonatn":
                    case "ItPlAudtFee":
                    case "ItPlOthrExp":
                    case "ItPlBadDebts":
                    case "ItPlProvBadD":
                    case "ItPlOthrProv":
                        DblOpng += CurFa.Fa_Amt;
                        break;

                    case "ItPlTxPcd":
                    case "ItPlTxPcvd":
                    case "ItPlTxPsad":
                    case "ItPlTxPued":
                    case "ItPlTxPstx":
                    case "ItPlTxPvat":
                    case "ItPlTxPothr":
                        DblTxPcd += CurFa.Fa_Amt;
                        break;

                    case "ItPlC2eSalWgs":
                    case "ItPlC2eBonus":
                    case "ItPlC2eRme":
                    case "ItPlC2eLnEncsh":
                    case "ItPlC2eLvTB":
                    case "ItPlC2eAsf":
                    case "ItPlC2eRpf":
                    case "ItPlC2eRgf":
                    case "ItPlC2eOthrF":
                    case "ItPlC2eOthrB":
                    case "ItPlC2eFbt":
                        DblC2eSal += CurFa.Fa_Amt;
                        break;

                    case "ItPlInsMdcl":
                    case "ItPlInsLife":
                    case "ItPlInsKeym":
                    case "ItPlInsOthr":
                        DblExpMdc += CurFa.Fa_Amt;
                        break;

                    case "ItPlRtPued":
                    case "ItPlRtPstx":
                    case "ItPlRtPvat":
                    case "ItPlRtPcss":
                    case "ItPlRtPothr":
                        DblRtPued += CurFa.Fa_Amt;
                        break;

                    // Interest and depreciation are pooled in DblInterest. The pool is subtracted
                    // after TotPl_GnB4Dpr to reach TotPl_GnB4Tax.
                    case "ItPlInterest":
                    case "ItPlDprctn":
                        DblInterest += CurFa.Fa_Amt;
                        break;

                    // These provisions are subtracted after TotPl_GnB4Tax to reach
                    // TotPl_GnAftrTax.
                    case "ItPlProvCurTx":
                    case "ItPlProvFbt":
                    case "ItPlProvDfrdTx":
                        DblProfF += CurFa.Fa_Amt;
                        break;

                    // The brought-forward balance is added after tax, giving the amount available
                    // for appropriation.
                    case "ItPlBalBfd":
                        DblPfDiv += CurFa.Fa_Amt;
                        break;

                    // Appropriations are subtracted last to give the balance carried to the
                    // balance sheet.
                    case "ItPlAppRSrpls":
                    case "ItPlAppPDiv":
                    case "ItPlAppTxDiv":
                    case "ItPlAppDivEYr":
                        DblAppr += CurFa.Fa_Amt;
                        break;

                    // As on the balance sheet, these codes only drive the Pl_NoAccMntnd flag.
                    case "ItPlGRcpts":
                    case "ItPlGProfit":
                    case "ItPlExpns":
                    case "ItPlNetProfit":
                        DblZeroVals += CurFa.Fa_Amt;
                        break;
                }
            }

            // Publishes each P&L per-code sum under a "Pl." key, again only for codes present in
            // FaPl.
            foreach (var tLpStrKeys in DctPerniFm.Keys)
            {
                StrValue = tLpStrKeys;
                uITR.ParseReplValueByType(mDicReplacements, "Pl." + StrValue, DctPerniFm[StrValue]);
            }

            // Total income is tax receipts plus other income plus revenue (sales and closing
            // stock).
            DblIncmTot = DblTxRued + DblOiRnt + DblRev;
            uITR.ParseReplValueByType(mDicReplacements, "TotPl_IncmTax", DblTxRued);
            uITR.ParseReplValueByType(mDicReplacements, "TotPl_IncmOthr", DblOiRnt);
            uITR.ParseReplValueByType(mDicReplacements, "TotPl_IncmTot", DblIncmTot);
            uITR.ParseReplValueByType(mDicReplacements, "TotPl_TaxPd", DblTxPcd);
            uITR.ParseReplValueByType(mDicReplacements, "TotPl_C2Eyee", DblC2eSal);
            uITR.ParseReplValueByType(mDicReplacements, "TotPl_Insrnc", DblExpMdc);
            uITR.ParseReplValueByType(mDicReplacements, "TotPl_Tax2Govt", DblRtPued);
            // Worked chain: income 1000 less expense groups 600 gives 400. Less interest and
            // depreciation 100 gives 300. Less tax provisions 90 gives 210. Plus 50 brought
            // forward gives 260. Less appropriations 60 leaves 200 as TotPl_Bal2BS.
            DblGnB4Dpr = DblIncmTot - (DblOpng + DblTxPcd + DblC2eSal + DblExpMdc + DblRtPued);
            uITR.ParseReplValueByType(mDicReplacements, "TotPl_GnB4Dpr", DblGnB4Dpr);
            DblGnB4Tax = DblGnB4Dpr - DblInterest;
            uITR.ParseReplValueByType(mDicReplacements, "TotPl_GnB4Tax", DblGnB4Tax);
            DblGnAftrTax = DblGnB4Tax - DblProfF;
            uITR.ParseReplValueByType(mDicReplacements, "TotPl_GnAftrTax", DblGnAftrTax);
            // TotPl_Amt4Appr and TotPl_Bal2BS repeat the same after-tax plus brought-forward sum,
            // so changing one formula means changing the other.
            uITR.ParseReplValueByType(mDicReplacements, "TotPl_Amt4Appr", DblGnAftrTax + DblPfDiv);
            uITR.ParseReplValueByType(mDicReplacements, "TotPl_ApprTot", DblAppr);
            uITR.ParseReplValueByType(mDicReplacements, "TotPl_Bal2BS", DblGnAftrTax + DblPfDiv - DblAppr);

            #region Zero Vals
            //Default
            mDicZeroVals["Pl.ItPlSales"] = mFillZero;
            // Same default registration as the balance sheet, for every "Pl."-prefixed placeholder
            // key.
            mDicZeroVals["Pl.ItPlTxRued"] = mFillZero;
            mDicZeroVals["Pl.ItPlTxRstx"] = mFillZero;
            mDicZeroVals["Pl.ItPlTxRvat"] = mFillZero;
            mDicZeroVals["Pl.ItPlTxRothr"] = mFillZero;
            mDicZeroVals["Pl.ItPlOiRent"] = mFillZero;
            mDicZeroVals["Pl.ItPlOiComsn"] = mFillZero;
            mDicZeroVals["Pl.ItPlOiDiv"] = mFillZero;
            mDicZeroVals["Pl.ItPlOiInt"] = mFillZero;
            mDicZeroVals["Pl.ItPlOiPonFa"] = mFillZero;
            mDicZeroVals["Pl.ItPlOiPonSTT"] = mFillZero;
            mDicZeroVals["Pl.ItPlOiPonInv"] = mFillZero;
            mDicZeroVals["Pl.ItPlOiPonCf"] = mFillZero;
            mDicZeroVals["Pl.ItPlOiAgri"] = mFillZero;
            mDicZeroVals["Pl.ItPlOiOthr"] = mFillZero;
            mDicZeroVals["Pl.ItPlClsgStk"] = mFillZero;
            mDicZeroVals["Pl.ItPlOpngStk"] = mFillZero;
            mDicZeroVals["Pl.ItPlPurchase"] = mFillZero;
            mDicZeroVals["Pl.ItPlTxPcd"] = mFillZero;
            mDicZeroVals["Pl.ItPlTxPcvd"] = mFillZero;
            mDicZeroVals["Pl.ItPlTxPsad"] = mFillZero;
            mDicZeroVals["Pl.ItPlTxPued"] = mFillZero;
            mDicZeroVals["Pl.ItPlTxPstx"] = mFillZero;
            mDicZeroVals["Pl.ItPlTxPvat"] = mFillZero;
            mDicZeroVals["Pl.ItPlTxPothr"] = mFillZero;
            mDicZeroVals["Pl.ItPlFrghtIn"] = mFillZero;
            mDicZeroVals["Pl.ItPlConsmptnSSP"] = mFillZero;
            mDicZeroVals["Pl.ItPlPower"] = mFillZero;
            mDicZeroVals["Pl.ItPlRent"] = mFillZero;
            mDicZeroVals["Pl.ItPlRepairBldg"] = mFillZero;
            mDicZeroVals["Pl.ItPlRepairMchnry"] = mFillZero;
            mDicZeroVals["Pl.ItPlC2eSalWgs"] = mFillZero;
            mDicZeroVals["Pl.ItPlC2eBonus"] = mFillZero;
            mDicZeroVals["Pl.ItPlC2eRme"] = mFillZero;
            mDicZeroVals["Pl.ItPlC2eLnEncsh"] = mFillZero;
            mDicZeroVals["Pl.ItPlC2eLvTB"] = mFillZero;
            mDicZeroVals["Pl.ItPlC2eAsf"] = mFillZero;
            mDicZeroVals["Pl.ItPlC2eRpf"] = mFillZero;
            mDicZeroVals["Pl.ItPlC2eRgf"] = mFillZero;
            mDicZeroVals["Pl.ItPlC2eOthrF"] = mFillZero;
            mDicZeroVals["Pl.ItPlC2eOthrB"] = mFillZero;
            mDicZeroVals["Pl.ItPlC2eFbt"] = mFillZero;
            mDicZeroVals["Pl.ItPlInsMdcl"] = mFillZero;
            mDicZeroVals["Pl.ItPlInsLife"] = mFillZero;
            mDicZeroVals["Pl.ItPlInsKeym"] = mFillZero;
            mDicZeroVals["Pl.ItPlInsOthr"] = mFillZero;
            mDicZeroVals["Pl.ItPlWSwelfare"] = mFillZero;
            mDicZeroVals["Pl.ItPlEntrtnmt"] = mFillZero;
            mDicZeroVals["Pl.ItPlHsptlty"] = mFillZero;
            mDicZeroVals["Pl.ItPlConfrnc"] = mFillZero;
            mDicZeroVals["Pl.ItPlSalesPromtn"] = mFillZero;
            mDicZeroVals["Pl.ItPlAdvrtsmnt"] = mFillZero;
            mDicZeroVals["Pl.ItPlCommssn"] = mFillZero;
            mDicZeroVals["Pl.ItPlHotel"] = mFillZero;
            mDicZeroVals["Pl.ItPlTavelExp"] = mFillZero;
            mDicZeroVals["Pl.ItPlConvy"] = mFillZero;
            mDicZeroVals["Pl.ItPlTele"] = mFillZero;
            mDicZeroVals["Pl.ItPlGustHs"] = mFillZero;
            mDicZeroVals["Pl.ItPlClub"] = mFillZero;
            mDicZeroVals["Pl.ItPlFstvl"] = mFillZero;
            mDicZeroVals["Pl.ItPlSchlrshp"] = mFillZero;
            mDicZeroVals["Pl.ItPlGift"] = mFillZero;
            mDicZeroVals["Pl.ItPlDonatn"] = mFillZero;
            mDicZeroVals["Pl.ItPlRtPued"] = mFillZero;
            mDicZeroVals["Pl.ItPlRtPstx"] = mFillZero;
            mDicZeroVals["Pl.ItPlRtPvat"] = mFillZero;
            mDicZeroVals["Pl.ItPlRtPcss"] = mFillZero;
            mDicZeroVals["Pl.ItPlRtPothr"] = mFillZero;
            mDicZeroVals["Pl.ItPlAudtFee"] = mFillZero;
            mDicZeroVals["Pl.ItPlOthrExp"] = mFillZero;
            mDicZeroVals["Pl.ItPlBadDebts"] = mFillZero;
            mDicZeroVals["Pl.ItPlProvBadD"] = mFillZero;
            mDicZeroVals["Pl.ItPlOthrProv"] = mFillZero;
            mDicZeroVals["Pl.ItPlInterest"] = mFillZero;
            mDicZeroVals["Pl.ItPlDprctn"] = mFillZero;
            mDicZeroVals["Pl.ItPlProvCurTx"] = mFillZero;
            mDicZeroVals["Pl.ItPlProvFbt"] = mFillZero;
            mDicZeroVals["Pl.ItPlProvDfrdTx"] = mFillZero;
            mDicZeroVals["Pl.ItPlBalBfd"] = mFillZero;
            mDicZeroVals["Pl.ItPlAppRSrpls"] = mFillZero;
            mDicZeroVals["Pl.ItPlAppPDiv"] = mFillZero;
            mDicZeroVals["Pl.ItPlAppTxDiv"] = mFillZero;
            mDicZeroVals["Pl.ItPlAppDivEYr"] = mFillZero;
            mDicZeroVals["Pl.ItPlGRcpts"] = mFillZero;
            mDicZeroVals["Pl.ItPlGProfit"] = mFillZero;
            mDicZeroVals["Pl.ItPlExpns"] = mFillZero;
            mDicZeroVals["Pl.ItPlNetProfit"] = mFillZero;
            #endregion

            // "Y" only when the four total codes sum to a non-zero amount. The value is set after
            // the zero-value region, but it depends only on the loop above.
            uITR.ParseReplValueByType(mDicReplacements, "Pl_NoAccMntnd", (DblZeroVals != 0 ? "Y" : "N"));
            #endregion

            #region OtherINFO
            // Money totals for two other-info groups. Every other amount is published per code.
            DblNotCr = 0;
            DblCrOtsdg = 0;

            // BlOI records that any row exists, BlMethCls that closing-stock valuation details
            // apply, and BlAccGmtd that an accounting method was given.
            Boolean BlOI = false, BlMethCls = false, BlAccGmtd = false;
            // These default to "N" and switch to "Y" only when a matching row has amount 1.
            String StrMthdAccChng = "N", StrStkValChng = "N";

            // Same warning pattern as the other sections. The missing-method message further down
            // is also raised when this array is empty.
            if (mRepOptions.It_FaInfo.FaOi.Length == 0) mDicErrMssg[(mErrCtr++).ToString()] = "FA (IT) : Blank OTHER INFO - Ignore message, if Not Required";
            foreach (var tLpCurFa in mRepOptions.It_FaInfo.FaOi)
            {
                CurFa = tLpCurFa;
                // Set for any row, even one whose amount is zero.
                BlOI = true;
                // The three selector codes hold a choice value rather than money, so they are
                // shown through tick keys and flags instead of an "Oi." amount.
                if (CurFa.P_Fix_Cd != "ItOiAcgMthd" && CurFa.P_Fix_Cd != "ItOiAcgMthdChng" && CurFa.P_Fix_Cd != "ItOiCSValnChngs") uITR.ParseReplValueByType(mDicReplacements, "Oi." + CurFa.P_Fix_Cd, CurFa.Fa_Amt);

                switch (CurFa.P_Fix_Cd)
                {
                    case "ItOiAcgMthd":
                        // An amount of exactly 1 selects "1", and any other value, including 0,
                        // selects "2". If several rows of this code exist, each one sets its tick
                        // key and the last one decides Oi_MthdAccg.
                        StrAccgMthd = (CurFa.Fa_Amt == 1 ? "1" : "2");
                        mDicReplacements["TckMthdAcg." + StrAccgMthd] = "\uF0FC";
                        mDicReplacements["Oi_MthdAccg"] = (StrAccgMthd == "1" ? "MERC" : "CASH");
                        // Records that the method was supplied, so the blank-method message below
                        // is not raised.
                        BlAccGmtd = true;
                        break;

                    case "ItOiAcgMthdChng":
                        StrChngs = (CurFa.Fa_Amt == 1 ? "1" : "2");
                        mDicReplacements["TckAMthdChng." + StrChngs] = "\uF0FC";
                        // Sticky: once any row selects "1", the flag stays "Y" even if a later row
                        // selects "2".
                        StrMthdAccChng = (StrChngs == "1" ? "Y" : StrMthdAccChng);
                        break;

                    case "ItOiCSValnChngs":
                        StrValnChngs = (CurFa.Fa_Amt == 1 ? "1" : "2");
                        mDicReplacements["TckSMthdChng." + StrValnChngs] = "\uF0FC";
                        StrStkValChng = (StrValnChngs == "1" ? "Y" : StrStkValChng);
                        // A valuation change also marks the closing-stock method section as
                        // present. A "2" leaves the earlier state as it was.
                        BlMethCls = (StrValnChngs == "1" ? true : BlMethCls);
                        break;

                    // Merely having one of these rows sets the flag, whatever its amount.
                    case "ItOiClsgStkRM":
                    case "ItOiClsgStkFG":
                    case "ItOiPlDvtn2":
                        BlMethCls = true;
                        break;

                    // These amounts are summed into TotOi_PlNotCr, in addition to their own "Oi."
                    // values.
                    case "ItOiSec28Itms":
                    case "ItOiPrfrmaCr":
                    case "ItOiEscltnClaim":
                    case "ItOiIncmOI":
                    case "ItOiCaptlRcpt":
                        DblNotCr += CurFa.Fa_Amt;
                        break;

                    // These amounts are summed into TotOi_CrOtsdg.
                    case "ItOiCrUed":
                    case "ItOiCrStx":
                    case "ItOiCrVat":
                    case "ItOiCrOthr":
                        DblCrOtsdg += CurFa.Fa_Amt;
                        break;
                }
            }
            uITR.ParseReplValueByType(mDicReplacements, "TotOi_PlNotCr", DblNotCr);
            uITR.ParseReplValueByType(mDicReplacements, "TotOi_CrOtsdg", DblCrOtsdg);

            // The flags are written as the fixed strings Yes_XML/No_XML rather than booleans.
            mDicReplacements["OI_Details"] = (BlOI == true ? "Yes_XML" : "No_XML");
            mDicReplacements["OI_MthdClsgStkVal"] = (BlMethCls == true ? "Yes_XML" : "No_XML");
            mDicReplacements["Oi_AccMthdChng"] = StrMthdAccChng;
            mDicReplacements["Oi_StkValnChng"] = StrStkValChng;
            // Unlike the other warnings, this message has no "ignore" wording. It appears whenever
            // no ItOiAcgMthd row was seen, including when FaOi is empty.
            if (BlAccGmtd == false)
            {
                mDicErrMssg[(mErrCtr++).ToString()] = "FA - Other Info (IT) : Blank A/CCg METHOD";
            }
            #endregion

            // Passes each quantity-detail array to Sch_BsQd with its own key prefix and label.
            Sch_BsQd(mRepOptions.It_FaInfo.FaQdTrdg, "QdT", "QD - Trading");
            Sch_BsQd(mRepOptions.It_FaInfo.FaQdRm, "QdR", "QD - Raw-M");
            Sch_BsQd(mRepOptions.It_FaInfo.FaQdFg, "QdF", "QD - F-Goods");

            // Each flag reflects only whether its array has rows, not what the rows contain.
            mDicReplacements["Qd_Trdg_YN"] = (mRepOptions.It_FaInfo.FaQdTrdg.Length > 0 ? "Yes_XML" : "No_XML");
            mDicReplacements["Qd_MfrgRm_YN"] = (mRepOptions.It_FaInfo.FaQdRm.Length > 0 ? "Yes_XML" : "No_XML");
            mDicReplacements["Qd_MfrgFg_YN"] = (mRepOptions.It_FaInfo.FaQdFg.Length > 0 ? "Yes_XML" : "No_XML");
            // Warns only when all three quantity arrays are empty.
            if (mRepOptions.It_FaInfo.FaQdTrdg.Length == 0 && mRepOptions.It_FaInfo.FaQdRm.Length == 0 && mRepOptions.It_FaInfo.FaQdFg.Length == 0)
            {
                mDicErrMssg[(mErrCtr++).ToString()] = "FA (IT) : Blank QD - Ignore message, if Not Required";
            }
            // && binds tighter than ||, so this fires when exactly one of the raw-material and
            // finished-goods arrays has rows. For example, 2 raw-material rows and 0
            // finished-goods rows raise it, while both empty or both filled do not. The trading
            // array plays no part.
            if (mRepOptions.It_FaInfo.FaQdRm.Length == 0 && mRepOptions.It_FaInfo.FaQdFg.Length > 0 || mRepOptions.It_FaInfo.FaQdRm.Length > 0 && mRepOptions.It_FaInfo.FaQdFg.Length == 0)
            {
                mDicErrMssg[(mErrCtr++).ToString()] = "FA (IT) : Atleast one Row required in Raw-M and Finished Goods";
            }
        }
    }
}
