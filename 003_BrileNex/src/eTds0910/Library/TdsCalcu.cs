/*
 * Works out tax deducted on one party's entries up to the end of a chosen month. The constructor
 * does all the work in a fixed order, and the methods share their results through fields. DoTotals
 * sums the opening, credit and payment amounts and finds the latest date of any challan-linked
 * entry. ClsgBal carries the balance through the linked entries up to that date. If the thresholds
 * are exceeded, TdsWrkg computes tax on each unlinked entry up to month end. The results are left
 * in mProcessedTdsDatas and dTotTxDdctd.
 */
using System;
using System.Collections.Generic;
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Library
{
    internal class TdsCalcu
    {
        private static log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(TdsCalcu).FullName);

        private double dOpngBalCr = 0;
        private double dOpngBalDr = 0;
        private double dClsgBal = 0;
        private double dTotCr = 0;
        private double dTotPay = 0;
        /// <summary>
        /// Both thresholds stay at zero in this class. As a result, any positive credit, or any
        /// positive total of credits or payments, triggers TdsWrkg.
        /// </summary>
        private double dThrshUppr = 0;
        private double dThrshLwr = 0;

        private bool IsIndvlNtryGtThrshLimit = false;

        private DateTime Dt_ClsgBal;
        private DateTime Dt_UptoMnthEnd;

        private Tds_DataNtry[] mTdsDatas = null;
        private int mMnth = 0;

        public Tds_DataNtry[] mProcessedTdsDatas = new Tds_DataNtry[0];
        public double dTotTxDdctd = 0;
        public double dTotTaxPaid = 0;

        public TdsCalcu(Tds_DataNtry[] pTdsDatas,int pMnth)
        {
            mTdsDatas = pTdsDatas;
            mMnth = pMnth;

            // The date starts at 1 April 2009, so only linked entries dated after it move it
            // forward.
            Dt_ClsgBal = new DateTime(2009,4,1);
            // Months 1 to 3 fall in 2010 and months 4 to 12 in 2009. For example, mMnth 2 calls
            // EndOfMonth(2010, 2).
            Dt_UptoMnthEnd = BrileNex.Apps0910.Library.UtilsDate.EndOfMonth(
                2009 + (mMnth < 4 ? 1 : 0), mMnth);

            dTotTxDdctd = 0;
            dTotTaxPaid = 0;
            dOpngBalCr = 0;
            dOpngBalDr = 0;
            dClsgBal = 0;
            dTotCr = 0;
            dTotPay = 0;
            dThrshUppr = 0;
            dThrshLwr = 0;
            mProcessedTdsDatas = new Tds_DataNtry[0];

            IsIndvlNtryGtThrshLimit = false;

            // The order matters. DoTotals sets Dt_ClsgBal, which ClsgBal reads, and ClsgBal sets
            // dClsgBal, which TdsWrkg starts from.
            DoTotals();

            ClsgBal();

            if (IsIndvlNtryGtThrshLimit || dTotCr > dThrshUppr || dTotPay > dThrshUppr)
                TdsWrkg();
        }

        private void DoTotals()
        {
            foreach (Tds_DataNtry tmpN in mTdsDatas)
            {
                if (tmpN.Ntry_Type == TdsNtryType.OpeningCr)
                    dOpngBalCr += tmpN.Cr_Pay_Amt;
                else if (tmpN.Ntry_Type == TdsNtryType.OpeningDr)
                    dOpngBalDr += tmpN.Cr_Pay_Amt;
                else if (tmpN.Ntry_Type == TdsNtryType.Credit)
                {
                    dTotCr += tmpN.Cr_Pay_Amt;
                    // The flag is sticky: once one credit exceeds the lower threshold, later
                    // entries cannot clear it.
                    IsIndvlNtryGtThrshLimit = tmpN.Cr_Pay_Amt > dThrshLwr || IsIndvlNtryGtThrshLimit;
                }
                else if (tmpN.Ntry_Type == TdsNtryType.Payment)
                    dTotPay += tmpN.Cr_Pay_Amt;

                // Every entry with a nonzero Chlln_Link can move the date forward, whatever its
                // type.
                if (tmpN.Chlln_Link != 0 && tmpN.Cr_Pay_Date > Dt_ClsgBal)
                    Dt_ClsgBal = tmpN.Cr_Pay_Date;
            }
        }

        /// <summary>
        /// The balance starts as opening Cr minus opening Dr. It then adds linked credits and
        /// subtracts linked payments, counting only entries with Pc_Tds above 0 and dated on or
        /// before Dt_ClsgBal. For example, opening Cr 1000, a linked credit of 5000 and a linked
        /// payment of 2000 give 4000.
        /// </summary>
        private void ClsgBal()
        {
            double dBalSoFar = dOpngBalCr - dOpngBalDr;
            double dPayCr = dOpngBalCr - dOpngBalDr;

            foreach (Tds_DataNtry tmpN in mTdsDatas)
            {
                if (tmpN.Pc_Tds > 0)
                {
                    if (tmpN.Cr_Pay_Date <= Dt_ClsgBal)
                    {
                        if (tmpN.Chlln_Link != 0)
                        {
                            if (tmpN.Ntry_Type == TdsNtryType.Credit)
                                dPayCr += tmpN.Cr_Pay_Amt;
                            else if (tmpN.Ntry_Type == TdsNtryType.Payment)
                                dPayCr -= tmpN.Cr_Pay_Amt;
                            dBalSoFar = dPayCr;
                        }
                    }
                }
            }
            dClsgBal = dBalSoFar;
        }

        /// <summary>
        /// Walks the unlinked entries with Pc_Tds above 0 dated up to month end, and keeps a
        /// running balance. A credit is taxed in full unless the balance changes sign, in which
        /// case only the new balance is taxed. A payment is taxed only while the balance stays or
        /// turns negative. For example, balance -300 plus a credit of 1000 gives a new balance of
        /// 700, and 700 is taxed. Balance 500 minus a payment of 800 gives -300, and 300 is taxed.
        /// Balance 500 minus a payment of 200 stays positive, and nothing is taxed.
        /// </summary>
        private void TdsWrkg()
        {
            double dBalSoFar = dClsgBal;
            double dPayCr = dClsgBal;
            double dBalThisNtry = 0;
            double dTxAmt = 0;

            List<Tds_DataNtry> ltDataNtry = new List<Tds_DataNtry>();

            foreach (Tds_DataNtry tmpN in mTdsDatas)
            {
                if (tmpN.Pc_Tds > 0)
                {
                    if (tmpN.Cr_Pay_Date <= Dt_UptoMnthEnd)
                    {
                        if (tmpN.Chlln_Link == 0)
                        {
                            dBalThisNtry = 0;

                            if (tmpN.Ntry_Type == TdsNtryType.Credit)
                            {
                                dBalThisNtry = tmpN.Cr_Pay_Amt;
                                dPayCr += tmpN.Cr_Pay_Amt;

                                if ((dBalSoFar < 0 && dPayCr >= 0) || ((dBalSoFar >= 0 && dPayCr < 0)))
                                    dBalThisNtry = dPayCr;

                                if (dPayCr <= 0)
                                    dBalThisNtry = 0;

                            }
                            else if (tmpN.Ntry_Type == TdsNtryType.Payment)
                            {
                                dBalThisNtry = tmpN.Cr_Pay_Amt;
                                dPayCr -= tmpN.Cr_Pay_Amt;

                                if ((dBalSoFar < 0 && dPayCr >= 0) || ((dBalSoFar >= 0 && dPayCr < 0)))
                                    dBalThisNtry = dPayCr;

                                if (dPayCr >= 0)
                                    dBalThisNtry = 0;
                            }

                            dBalSoFar = dPayCr;
                            dBalThisNtry = Math.Abs(dBalThisNtry);

                            if (dBalThisNtry > 0)
                            {
                                // Each amount is rounded to 0 places. Surcharge is charged on TDS,
                                // and both cesses on TDS plus surcharge. For example, a taxable
                                // 700 at 10% gives TDS 70, surcharge at 10% gives 7, and cess at
                                // 2% of 77 is 1.54 before rounding.
                                tmpN.Amt_Tds = BrileNex.Apps0910.Library.FormatHelper.Rounding(dBalThisNtry * tmpN.Pc_Tds / 100.0, 0);
                                tmpN.Amt_Surchrg = BrileNex.Apps0910.Library.FormatHelper.Rounding(tmpN.Amt_Tds * tmpN.Pc_Surchrg / 100.0, 0);
                                dTxAmt = tmpN.Amt_Tds + tmpN.Amt_Surchrg;
                                tmpN.Amt_ECss = BrileNex.Apps0910.Library.FormatHelper.Rounding(dTxAmt * tmpN.Pc_ECss / 100.0, 0);
                                tmpN.Amt_ECssSH = BrileNex.Apps0910.Library.FormatHelper.Rounding(dTxAmt * tmpN.Pc_ECssSH / 100.0, 0);

                                dTotTxDdctd += tmpN.Tot_TaxSurEcss_Ddctd;
                            }

                            // Entries with no taxable portion are still listed, but their tax
                            // fields are not assigned here.
                            ltDataNtry.Add(tmpN);
                        }
                    }
                }
            }

            mProcessedTdsDatas = ltDataNtry.ToArray();
        }


    }
}
