/*
 * Computes simple interest on the running balance of entries inside a date range. GetOpngBal folds
 * earlier entries into an opening balance and collects the in-range entries in input order.
 * GetNoOfDays then sets each entry's cumulative balance, day count and interest. The day counts
 * come from each entry's successor, so the input is expected to be in date order. Totals are left
 * in TotIntAmt and mProcessedIntDatas.
 */
using System;
using System.Collections.Generic;
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Library
{
    internal class TdsIntCalcu
    {
        private double dOpngBal = 0;
        private DateTime mDt_From;
        private DateTime mDt_To;

        public double TotIntAmt = 0;

        private List<Tds_Data_Int> WrkgNtrys = new List<Tds_Data_Int>();


        private Tds_Data_Int[] mIntDatas = null;
        private double mIntRate = 0;
        private bool mRoundOff = false;

        public List<Tds_Data_Int> mProcessedIntDatas = new List<Tds_Data_Int>();


        public TdsIntCalcu(Tds_Data_Int[] pIntDatas,double pIntRate,DateTime pDt_From, DateTime pDt_To,bool pRoundOff)
        {
            mIntDatas = pIntDatas;
            mIntRate = pIntRate;
            mDt_From = pDt_From;
            mDt_To = pDt_To;
            mRoundOff = pRoundOff;

            dOpngBal = 0;
            TotIntAmt = 0;

            GetOpngBal();
            // With no entries in range, TotIntAmt stays 0 even when the opening balance is not
            // zero.
            if (WrkgNtrys.Count > 0)
                GetNoOfDays();
        }

        private void GetOpngBal()
        {
            foreach (Tds_Data_Int tmpN in mIntDatas)
            {
                // Credits and opening credits add to the balance, while payments and opening
                // debits subtract. Other entry types are ignored.
                if (tmpN.Cr_Pay_Date < mDt_From)
                {
                    if (tmpN.Ntry_Type == TdsNtryType.OpeningCr || tmpN.Ntry_Type == TdsNtryType.Credit)
                        dOpngBal += tmpN.Cr_Pay_Amt;
                    else if (tmpN.Ntry_Type == TdsNtryType.OpeningDr || tmpN.Ntry_Type == TdsNtryType.Payment)
                        dOpngBal -= tmpN.Cr_Pay_Amt;
                }
                else if (tmpN.Cr_Pay_Date >= mDt_From && tmpN.Cr_Pay_Date <= mDt_To)
                    WrkgNtrys.Add(tmpN);
            }
        }

        private void GetNoOfDays()
        {
            TimeSpan TSpan;
            // The year length is inclusive. For example, a span from 1 April to 31 March is 364
            // days, plus 1 gives 365.
            int iYr_Days = (TSpan = BrileNex.Apps0910.Library.UtilsDate.NextFinEnd.Subtract(
                BrileNex.Apps0910.Library.UtilsDate.NextFinStart)).Days + 1;
            Tds_Data_Int tmpIntDataPrev = null;
            double dInt;

            double dOpngBalForNtryType = dOpngBal;

            foreach (Tds_Data_Int tmpn in WrkgNtrys)
            {
                if (tmpIntDataPrev != null)
                {
                    // An entry's interest can only be computed once the next entry is reached,
                    // because its days run up to that entry's date.
                    TSpan = tmpn.Cr_Pay_Date.Subtract(tmpIntDataPrev.Cr_Pay_Date.Date);
                    tmpIntDataPrev.Days = TSpan.Days;

                    // Interest is rate percent times balance, divided by the year's days, times
                    // the days held. For example, 18% on 10000 for 30 of 365 days gives 147.945…,
                    // rounded to 2 places, or to 0 when mRoundOff is set.
                    dInt = mIntRate * tmpIntDataPrev.Cum_Bal / 100.0 / iYr_Days * tmpIntDataPrev.Days;
                    tmpIntDataPrev.Amt_Int = BrileNex.Apps0910.Library.FormatHelper.Rounding(dInt, mRoundOff ? 0 : 2);

                    TotIntAmt += tmpIntDataPrev.Amt_Int;
                    mProcessedIntDatas.Add(tmpIntDataPrev);
                }
                if (tmpn.Ntry_Type == TdsNtryType.OpeningCr || tmpn.Ntry_Type == TdsNtryType.Credit)
                    tmpn.Cum_Bal = dOpngBalForNtryType + tmpn.Cr_Pay_Amt;
                else if (tmpn.Ntry_Type == TdsNtryType.OpeningDr || tmpn.Ntry_Type == TdsNtryType.Payment)
                    tmpn.Cum_Bal = dOpngBalForNtryType - tmpn.Cr_Pay_Amt;
 
                dOpngBalForNtryType = tmpn.Cum_Bal;
                tmpIntDataPrev = tmpn;
            }

            if (tmpIntDataPrev != null)
            {
                // The last entry counts through mDt_To inclusive. For example, a last entry on 20
                // June with mDt_To of 30 June gives 10 + 1 = 11 days.
                TSpan = mDt_To.Subtract(tmpIntDataPrev.Cr_Pay_Date.Date);
                tmpIntDataPrev.Days = TSpan.Days + 1;

                dInt = mIntRate * tmpIntDataPrev.Cum_Bal / 100.0 / iYr_Days * tmpIntDataPrev.Days;
                tmpIntDataPrev.Amt_Int = BrileNex.Apps0910.Library.FormatHelper.Rounding(dInt, mRoundOff ? 0 : 2);

                TotIntAmt += tmpIntDataPrev.Amt_Int;
                mProcessedIntDatas.Add(tmpIntDataPrev);
            }
        }
    }
}
