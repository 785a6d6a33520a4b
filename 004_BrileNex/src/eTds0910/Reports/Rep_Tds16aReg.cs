/*
 * Builds the Form 16A register report: a company header with a year or month subtitle, then a
 * seven-column table grouped by deductee. The constructor copies the entries from the options'
 * TdsDataInfo into mDeColl. ConstructContent can narrow them to one deductee, then picks the
 * deductees that have a positive deducted total in the chosen month. It prints each such
 * deductee's certificate rows under an underlined name row. Challans are indexed by counter so
 * each row can show its challan serial.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.Resources;
using BrileNex.ITax0910.Reports;
using BrileNex.ITax0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.eTds0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.Apps0910.Data;

using ContentAlignment = abstraction.reporting.RHAlignment;

namespace BrileNex.eTds0910.Reports
{
    class Rep_Tds16aReg : iTaxRLogic
    {
        #region Variables
        /// <summary>
        /// Holds the most recently added row, so the caller can style it (underline, borders) right
        /// after AddRowToTable returns.
        /// </summary>
        abstraction.reporting.iRow rr;
        string[] rValues;
        Dictionary<int, Tds_Challan> mDicDataChlln = new Dictionary<int, Tds_Challan>();

        private RoTds16aReg mRepOptions = null;
        Tds_DE_Coll mDeColl = new Tds_DE_Coll(); // Coll of Data Entries from the TdsDataNtry Table

        /// <summary>
        /// Column sizes and alignments for the seven register columns, matched index for index with
        /// the captions in TC_Hdg and the values built per entry row; both arrays need seven
        /// entries.
        /// </summary>
        int[] iKSz = { 3, 0, 10, 10, 14, 13, 10  };
        ContentAlignment[] lrc = { ContentAlignment.Left, ContentAlignment.Left, ContentAlignment.Left, ContentAlignment.Left, ContentAlignment.Right, ContentAlignment.Right, ContentAlignment.Left };

        #endregion

        #region Constructor & DefineLogic
        internal Rep_Tds16aReg(RoTds16aReg pOptions, iClientInterface pClient)
            : base(pOptions)
        {
            this.mRepOptions = pOptions;

            // ConstructContent filters and sorts this collection rather than TdsDataInfo's own
            // list.
            mDeColl.AddRange(mRepOptions.TdsDataInfo.TdsNtrys);
        }

        public override void DefineLogic()
        {
            string lMnth = "";

            // A month of zero means the whole financial year; any other value is taken as a month
            // number, e.g. 3 gives "For the month of MARCH". The fixed year only serves to build a
            // valid date whose month name is printed, and a value outside 1–12 makes the DateTime
            // constructor throw.
            if (mRepOptions.R16a_Mnth == 0)
                lMnth = "For the Financial Year " + ConstantsYears.YearAss;
            else
            {
                DateTime dt = new DateTime(2009, mRepOptions.R16a_Mnth, 1);
                lMnth = "For the month of " + dt.ToString("MMMMM").ToUpper();
            }

            string CoNm = mRepOptions.ClyAllData.FullName; // Company Name
            string[] StrHdgs = new string[] { "Form 16A Register", lMnth };
            this.ConstructCommonHeader(CoNm, StrHdgs);

            ConstructContent();
        }
        #endregion

        internal void ConstructContent()
        {
            abstraction.reporting.iTable rTbl = iTaxRLogic.ConstructDefinedTable(this.report,
            90, iKSz, lrc);
            TC_Hdg(rTbl);

            // Collection for a particular Deductee only!!! -- Default is all Ddctees only!!!!
			Tds_DE_Coll mColl = new Tds_DE_Coll();
			// With Partic only the chosen deductee's entries are kept; otherwise mColl refers to
			// mDeColl itself, so the sort below reorders that shared collection.
			if( mRepOptions.R16a_DdeeSectn == eRepAllPartic.Partic)
			{
                mColl = mDeColl.FilterByDdctee(mRepOptions.R16a_Ddee_Id);
			}else {
				mColl = mDeColl;
			}


			if( mColl.Count > 0 )
			{
                // Sorting first makes the deductee list below come out in deductee, section and
                // payment-date order, because ids are added the first time they are seen.
                mColl.SortByDdeeSctnBPdate();
                // Challans are indexed by Ctr so each entry can find its own through Chlln_Link;
                // when two challans share a Ctr, the later one wins.
                foreach (Tds_Challan lChln in mRepOptions.TdsDataInfo.TdsChlns)
                {
                    mDicDataChlln[lChln.Ctr] = lChln;
                }

                List<long> laDdcteeIds = new List<long>();
                foreach ( Tds_DataNtry lRowInfo in mColl.ToArray())
                {
                    Tds_DataNtry lRow = lRowInfo as Tds_DataNtry;
                    // A deductee is listed only if at least one entry falls in the chosen month
                    // (any month when R16a_Mnth is 0) and has a positive total deducted; the
                    // Contains check keeps each id once.
                    if ( 
                        ((mRepOptions.R16a_Mnth > 0 && lRow.Cr_Pay_Date.Month == mRepOptions.R16a_Mnth) || (mRepOptions.R16a_Mnth == 0)) &&
                        lRow.Tot_TaxSurEcss_Ddctd > 0
                        )
                        if ( ! laDdcteeIds.Contains(lRow.Ddee_Id) )
                        {
                            laDdcteeIds.Add ( lRow.Ddee_Id );
                        }
                }

                foreach (long lnDdctee in laDdcteeIds)
                {
                    Tds_DE_Coll lDdcteeColl = new Tds_DE_Coll();
                    // Each deductee's rows are fetched afresh from mColl by id and month, then
                    // re-sorted by section and certificate number for printing.
                    lDdcteeColl = mColl.FilterByDdcteeCrtfct(lnDdctee, mRepOptions.R16a_Mnth);
                    lDdcteeColl.SortByDdeeSctnCertNo();
                    Tds_MstDdctee lMstDdctee = new Tds_MstDdctee();
                    lMstDdctee = Tds_MstDdctee.GetDedctee(mRepOptions.TdsDataInfo.Mst_Ddctees, lnDdctee);

                    Tds_DataNtry[] laRows = lDdcteeColl.ToArray();
                    // The name row is printed only when the deductee has rows; a deductee not
                    // found in Mst_Ddctees gets an empty name.
                    if (laRows.Length > 0)
                    {
                        string lsHdg1 = (lMstDdctee != null) ? lMstDdctee.De_Name : string.Empty;
                        this.rValues = new string[]
                        {
                            lsHdg1,  "", "", "", "","", "", 
                        };
                        rr = AddRowToTable(rValues, rTbl, 0, 6);
                        rr[0].Para.Texts[0].SetUnderlineProperties(abstraction.reporting.RUnderlineStyle.SingleLine,
                        '-');

                    }
                    // Serial numbers restart at 1 under each deductee.
                    int iSrlCtr = 1;
                    foreach (Tds_DataNtry lRowIf in laRows)
                    {
                        Tds_DataNtry lRow = lRowIf as Tds_DataNtry;
                        Tds_Challan lChllnRow = null;
                        // An entry whose challan isn't in the index gets a new Tds_Challan, so its
                        // row still prints, using that object's default serial.
                        if (!mDicDataChlln.TryGetValue(lRow.Chlln_Link, out lChllnRow))
                            lChllnRow = new Tds_Challan();

                        // The certificate number is prefix + number + suffix with no trimming,
                        // e.g. prefix "A/", number 15 and suffix "/09" give "A/15/09".
                        string lCertNo = mRepOptions.TdsDataInfo.MstDedctr.CertNo_Prfx + lRow.Crtfct_No +
                            mRepOptions.TdsDataInfo.MstDedctr.CertNo_Sffx;
                        this.rValues = new string[]
                        {
                            (iSrlCtr++).ToString(), lCertNo, lRow.Crtfct_FrnshgDt_Str,  lRow.Cr_Pay_Date_Str, 
                                FormatHelper.Num2Pic(lRow.Cr_Pay_Amt, 2), FormatHelper.Num2Pic(lRow.Tot_TaxSurEcss_Ddctd, 2), 
                                lChllnRow.Chln_SrlNo
                        };

                        rr = AddRowToTable(rValues, rTbl);
                    }
                }
			}
        }

        /// <summary>
        /// Adds the boxed header row; its seven captions line up with iKSz and lrc.
        /// </summary>
        private void TC_Hdg(abstraction.reporting.iTable iTbl)
        {
            string[] lsTblHdr = { "Srl", "Certificate #", "Crtfct.Date", "Cr/Pay-Dt"
					, "Cr/Pay Amt.", "Tds Deducted", "Chlln Srl." };

            rr = AddRowToTable(lsTblHdr, iTbl);
            rr.Borders =
                abstraction.reporting.RBorders.Top | abstraction.reporting.RBorders.Left |
                abstraction.reporting.RBorders.Right | abstraction.reporting.RBorders.Bottom;
        }
    }
}
