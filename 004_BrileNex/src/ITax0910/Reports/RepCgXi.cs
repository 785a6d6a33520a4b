/*
 * Builds the capital-gains exemption annexure: a header, a title, an eight-column table of sale
 * items with a totals row, a side table of per-item expenses, and then a five-column summary row
 * with the net gain. CG_MainTbl walks the item collection once to add up totals, set the property
 * and share flags and add each item's expense block. constructContent then writes the net result
 * and the enclosure flags into mDic2Save and saves every entry through SaveAsFinalValue. When the
 * module's item collection is empty, nothing is drawn and nothing is saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;

using abstraction.reporting;

namespace BrileNex.ITax0910.Reports
{
	// Generates the ITR_Anx CG_XI Report

	// -----------
	// Input files
	// -----------
	// 1. Anx_Cg_Mn,		2. Anx_Cg_Exps
	// 3. Co_Prty_Sr

	internal class RepCgXi:iTaxRLogic
	{

		#region Variables

		// Arrays

		abstraction.reporting.iColumn[] cols;

		// For each table (cols) we get a row array (iRow)
		abstraction.reporting.iRow rr;

		// Following used to extract rows
		string[] rValues;

		/// <summary>
		/// Options for this report; the constructor sets them and every later method reads items,
		/// notes and year settings from them.
		/// </summary>
		private RoCGain mRepOptions = null;

		private CgMainColl mCgMainColl = null;

		// Specify the table
		private int[] iKSzD = { 3, 0, 12, 12, 14 };
		/// <summary>
		/// The five alignments pair by position with the five widths in iKSzD; the expense table
		/// and the summary table use both.
		/// </summary>
		private RHAlignment[] lrcD = { RHAlignment.left, RHAlignment.left, RHAlignment.center, RHAlignment.center, RHAlignment.center };

		// Size of the page
		private int iPgWdth = 78;
        /// <summary>
        /// Each key and value here is saved by SaveAsFinalValue at the end of constructContent, so
        /// anything added before that call is saved as well.
        /// </summary>
        public Dictionary<string, double> mDic2Save = new Dictionary<string, double>();
        /// <summary>
        /// Becomes true once any item has iSPD equal to 2 and then stays true; when set, it adds
        /// the sale-agreement enclosure key.
        /// </summary>
        private bool mAnyProprty = false;
        /// <summary>
        /// Becomes true once any item has an iSPD other than 2 and then stays true; when set, it
        /// adds the broker enclosure key.
        /// </summary>
        private bool mAnyShr = false;
        /// <summary>
        /// Suffix for the saved keys. It is empty by default and "N" when Year_CN is 2, so the same
        /// report saves to separate keys for that year.
        /// </summary>
        private string mStrYr_CN = string.Empty;

		#endregion


		#region Constructors

		// Read the Options
		internal RepCgXi(RoCGain pOptions):base(pOptions)
		{
			// Options specified by the user
			mRepOptions = pOptions;

            // Fills the inherited slab table before the item collection is built; constructContent
            // passes it into CGainColl.
            mDicParamSlabs = ParamSlabMaster.Instance.GetSlabTable("04");
			// Keeps only the main items filed under this report's module; DefineLogic tests how
			// many there are.
			mCgMainColl = new CgMainColl(mRepOptions.Info.MainItems)[mRepOptions.ReportModule];

		}

		#endregion


		#region iTaxRLogic Methods

		public override void DefineLogic()
		{
            // With no items there is no header, title, table or notes, and mDic2Save stays empty.
            if (mCgMainColl.Count > 0)
            {
                this.constructPageHeader();

                string strTitle = "LONG TERM CAPITAL GAINS  EXEMPT U/s 10(36) / 10(38)";
                // Only when Year_CN is 2 are the suffix and the assessment-year range added. In
                // every other case the title stays plain and the keys have no suffix.
                if (mRepOptions.Info.Year_CN == 2)
                {
                    mStrYr_CN = "N";
                    strTitle += "(ASS-YEAR " + ConstantsYears.EYr + "-" + ConstantsYears.NYr + ")";
                }

                this.constructPageTitle(strTitle);
                this.constructContent();
                this.AnxNotes();
            }
		}

		#endregion


		#region Methods

		private void constructPageHeader()
        {
            ConstructAnxHeader(mRepOptions.ClyOffInfo);
		}


		internal void AnxNotes()
		{
			AnxNotes(mRepOptions.Info.AnxNotesXi);
		}

		/// <summary>
		/// The order matters. CG_MainTbl must run before the summary row, because it returns the
		/// net gain and sets mAnyProprty and mAnyShr, which the save step reads.
		/// </summary>
		internal void constructContent()
		{
			CGainColl cs = new CGainColl(mCgMainColl, mRepOptions.Info, 0, mRepOptions.ReportModule, mDicParamSlabs);

			// 1. Define a "Table" whose Parent-CONTAINER is the Section
			//    The parameters are - (1) Parent, (2) Total-Page-Width, (3) Cell-Widths (4) Column-Alignments

			iTable iTbl = ConstructDefinedTable(this.report, 120,
				new int[] { 4, 0, 8, 10, 13, 10, 13, 13 },
				new RHAlignment[] { RHAlignment.left, RHAlignment.left, RHAlignment.center, RHAlignment.right, RHAlignment.center, RHAlignment.right, RHAlignment.center, RHAlignment.center });

			// Built with the same layout as iTbl and passed to CG_MainTbl, which does not fill it.
			iTable iTbCVs = ConstructDefinedTable(this.report, 120,
				new int[] { 4, 0, 8, 10, 13, 10, 13, 13 },
				new RHAlignment[] { RHAlignment.left, RHAlignment.left, RHAlignment.center, RHAlignment.right, RHAlignment.center, RHAlignment.right, RHAlignment.center, RHAlignment.center });

			iTable iTblED = ConstructDefinedTable(this.report, (int)this.iPgWdth, this.iKSzD, this.lrcD);

			// Prepare the Main Item Table
            bool bIndvExp = false;
            bool bHasMnr = false;

			// Example: book gains 100000, individual expenses 5000 and deductions 2000 give a
			// return value of 93000.
			double dBkGn = this.CG_MainTbl(iTbl, iTbCVs, iTblED, ref bIndvExp, cs);

			this.cols = iTbl.ConstructColumns(iKSzD, lrcD);

			// Construct the Table
            iTbl = ConstructDefinedTable(this.report, this.iKSzD, lrcD);

			// Builds the columns of the new five-column summary table, using the same widths and
			// alignments as the expense table.
			cols = iTbl.ConstructColumns(iKSzD, lrcD);

            // Save the values
            string strFinal = "FnlOrg_XLT" + mStrYr_CN;

            // Example: with Year_CN 2 the key is "FnlOrg_XLTN", and with any other year it is
            // "FnlOrg_XLT".
            mDic2Save[strFinal] = dBkGn;

            // A value of zero counts as a gain, so 0 is labelled "GAINS" and -500 is labelled
            // "LOSS".
            String strNetDedOrCarri = "TOTAL NET CAPITAL " + (dBkGn >= 0 ? "GAINS" : "LOSS");

            rValues = new string[] { strNetDedOrCarri, "", "", "", FormatHelper.Num2Pic(dBkGn, 2, eZeroStyle.Nil) };

			// 2. Create a Table Row "dRow" from any/all of the above value-string(s)   #1
			rr = AddRowToTable(rValues, iTbl, 0, 2);

			rr[0].TextStyle = RTextStyle.bold;

			// bHasMnr is still false here, so this cell gets RTotals.totals.
			rr[4].TotalCell = (bHasMnr ? RTotals.single : RTotals.totals);

            rr[4].TextStyle = RTextStyle.bold;

            if (mAnyProprty)
            {
                // The value 1 marks the enclosure as needed. The key gets the same year suffix as
                // the net-gain key.
                mDic2Save["Encl_4cg03_SaleAgrtXI" + mStrYr_CN] = 1;
            }

            if (mAnyShr)
            {
                mDic2Save["Encl_4cg01_BrokrBylXI" + mStrYr_CN] = 1;
            }

            ArrayList alSkipDates = new ArrayList();

            // Only the exact key "FnlOrg_XLT" is saved with bInsert set to false. The suffixed
            // "FnlOrg_XLTN" is not in this list, so it is saved with bInsert set to true.
            alSkipDates.Add("FnlOrg_XLT");

            foreach (string strKey in mDic2Save.Keys)
            {
                bool bInsert = (! alSkipDates.Contains(strKey));

                SaveAsFinalValue(strKey, FormatHelper.GiveDbl(mDic2Save[strKey]), bInsert);
            }
		}

		// Prepares the (i) Main Part of the  Capital Gains - Table
		// ========================================================

		//	iTbl		= MAIN Table
		//	iTbl2		= Second table (not filled here)
		//	iTblED		= Expenses for Individual Part
		//	bHasIndvlExp = Whether any non-zero values
		//	pCgColl		= Capital Gains Items Collection

		private double CG_MainTbl(iTable iTbl, iTable iTbl2, iTable iTblED, ref bool bHasIndvlExp, CGainColl pCgColl)
		{
			int iSlNo = 1;

			// Different Tots
			double dTotAC = 0,  dTotS = 0, dTotBG = 0, dTotIG = 0, dTotInd = 0, dID_Net = 0;

			// 1. Construct a common Heading
			this.CGTblHdg(iTbl);

			// Set the options for formatting Borderlines for Data-Tables

			iTbl.Borders = RBorders.bottom | RBorders.right | RBorders.totals;

			// Process all the CG_Lines
			foreach (CGainItem cgi in pCgColl)
			{
				dTotAC += cgi.dCostVal;
				dTotS += cgi.dSaleVal;
				dTotBG += cgi.dBukGn;
				dTotIG += cgi.dIndxGn;

				// Adds up each item's own expenses; the main table's book gain does not include
				// them, and the return value takes them off.
				dTotInd += cgi.cIndvExp.dCollTot;

				dID_Net += cgi.cIndvDed_Lt.dIDedCalTot;

				// Whether at least one with Indl Expenses
				bHasIndvlExp = (bHasIndvlExp ? bHasIndvlExp : (cgi.cIndvExp.dCollTot > 0));

                // Stays true once set; an item with iSPD 2 switches it on.
                mAnyProprty = (! cgi.iSPD.Equals(2) ? mAnyProprty : true);

                // Stays true once set; an item with any iSPD other than 2 switches it on.
                mAnyShr = (cgi.iSPD == 2 ? mAnyShr : true);

				// Indl Expenses for this primary record
                IndvdlExpense(iTblED, cgi);

				// 2. Create a Table Row "dRow" from any/all of the above value-string(s)   #1
				string sPrt = cgi.sAssetNm;

				// The eight cells match the eight widths of iTbl. The quantity has no decimals and
				// is shown blank when it is zero, and the serial number goes up once per item.
				string[] rowCG = { (iSlNo++).ToString(),
									sPrt,
									FormatHelper.Num2Pic(cgi.dQty, 0, eZeroStyle.Blank),
									cgi.sSaleDt,
                                    FormatHelper.Num2Pic(cgi.dSaleVal, 1),
									cgi.sCostDt,
									FormatHelper.Num2Pic(cgi.dCostVal, 1),
									FormatHelper.Num2Pic(cgi.dBukGn, 1) };

				rValues = rowCG;

				this.rr = this.AddRowToTable(this.rValues, iTbl);

				// Checks that the Particulars cell has text before indenting it, so an empty cell
				// does not throw.
				if (rr[1].Para.Texts.Count > 0) rr[1].Para.Texts[0].SetIndent(RIndent.hanging, 2);
			}

			// 2. Create a Table Row "dRow" from any/all of the above value-string(s)   #2
            string sTotCV = FormatHelper.Num2Pic(dTotS, 1);

			// The totals go under Sale-Value, Cost-Value and Book-Gain, which are cells 4, 6 and
			// 7, and the other cells stay empty.
			string[] rowTot = new string[] { "", "", "", "",
                sTotCV,
				"",
                FormatHelper.Num2Pic(dTotAC, 1),
                FormatHelper.Num2Pic(dTotBG, 1) };

			rValues = rowTot;
			rr = AddRowToTable(rValues, iTbl);

			rr.Borders = RBorders.top | RBorders.left | RBorders.bottom | RBorders.right;

			this.rr[4].TotalCell = RTotals.single;
			this.rr[6].TotalCell = RTotals.single;
			this.rr[7].TotalCell = RTotals.single;

			iTbl.TextSize = RTextSize.narrow;

			double dTot = dTotBG;
			// The result is the sum of book gains minus the individual expenses and minus the
			// individual deductions.
			double dNetB4Exps = dTot - dTotInd - dID_Net;
			return dNetB4Exps;
		}

		private void CGTblHdg(iTable iTbl)
		{
			this.rValues = new string[] { "Sl.#", "Particulars", "Quantity",
											  "Sale-Date",
											  "Sale-Value",
											  "Cost-Date",
											  "Cost-Value",
											  "Book-Gain" };

			// Assign Row/Cell-Content to CurrentTable (TheCurrentTable)
			rr = AddRowToTable(rValues, iTbl);

            // Turns off hyphen splitting for the "Sl.#" heading cell so the narrow four-wide
            // column does not break it.
            rr[0].Para.Texts[0].HyphenSplit = false;

			rr.Borders = RBorders.bottom | RBorders.totals | RBorders.title | RBorders.outerNoBot;
		}


		// ------------------------------------------------------------------------------------
		// Methods for Indl Expense (generic!)
		// ------------------------------------------------------------------------------------


		private void IndvdlExpense(iTable iTblED, CGainItem cgi)
		{
			// Items with no positive expense total add no rows to the expense table.
			if (cgi.cIndvExp.dCollTot > 0)
			{

				// 1. Indl Prt Name
                this.rValues = new string[] { cgi.iAssetCtr.ToString(), cgi.sAssetNm, "", "", FormatHelper.Num2Pic(cgi.dAmt4IExp, 2) };
				this.rr = this.AddRowToTable(this.rValues, iTblED);

                this.rValues = new string[] { "", "Less :- Expenses Incurred", "", "", "" };
				this.rr = this.AddRowToTable(this.rValues, iTblED);

				// Itemised expenses each get their own indented row followed by a total row.
				// Otherwise the total goes straight into the amount cell of the "Less" row.
				if (cgi.cIndvExp.bHasNdvlNtry)
				{
					rr[1].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.thin, '-');

					foreach (Cg_IndvdlExps myIndvExp in cgi.cIndvExp)
					{
						// 2. Exps for the above Prt
						this.rValues = new string[] { "", myIndvExp.sExpNm, "", 
										FormatHelper.Num2Pic(myIndvExp.dExpAmt, 1), "" };
						this.rr = this.AddRowToTable(this.rValues, iTblED, 2, 2);
					}

					// 3. Indl Prt-Exps Total
                    this.rValues = new string[] { "", "", "", "", FormatHelper.Num2Pic(cgi.cIndvExp.dCollTot, 1) };

					this.rr = this.AddRowToTable(this.rValues, iTblED);

					// Total-Cell Bordering
					rr[3].TotalCell = RTotals.bottom;
				}
				else rr[4].SetText(FormatHelper.Num2Pic(cgi.cIndvExp.dCollTot, 1));

                // Example: with dAmt4IExp 50000 and expenses 3000, the net shown is 47000.
                this.rValues = new string[] { "", "Net Capital Gains", "", "", FormatHelper.Num2Pic((cgi.dAmt4IExp - cgi.cIndvExp.dCollTot), 2) };
				this.rr = this.AddRowToTable(this.rValues, iTblED);

                // If the item has no actual deductions, this cell closes with a single rule;
                // otherwise it gets a top rule.
                rr[4].TotalCell = (cgi.cIndvDed_Lt.dIDedActlTot.Equals(0) ? RTotals.single : RTotals.top);

			}
		}


		// ---------------------------------------
		// Methods for Common Expenses all Assets
		// ---------------------------------------

		private double CommonExps(iTable iTblED, double curTot, CgIndvExpColl cComnExp, bool bHasMnr)
		{

			// ------------------------------------------
			// 2. Common Expenses
			// ------------------------------------------
			int iRec = 1;

			// Returns this total to the caller. When it is not positive, no rows are added and the
			// zero or negative value is returned unchanged.
			double dcComnExp = cComnExp.dCollTot;

			if (dcComnExp > 0)
			{

				this.rValues = new string[] { "Less :- Expenses Incurred", "", "", "", "" };
				this.rr = this.AddRowToTable(this.rValues, iTblED, 0, 2);

				if (cComnExp.bHasNdvlNtry)
				{
					rr[0].Para.Texts[0].SetUnderlineProperties(RUnderlineStyle.thin, '-');

					foreach (Cg_IndvdlExps myIndvExp in cComnExp)
					{
						// 2. Exps for the above Prt
                        this.rValues = new string[] { (iRec++).ToString(), myIndvExp.sExpNm, "", 
										FormatHelper.Num2Pic(myIndvExp.dExpAmt, 1), "" };
						this.rr = this.AddRowToTable(this.rValues, iTblED);
					}

					// 3. Indl Prt-Exps Total
                    this.rValues = new string[] { "", "", "", "", FormatHelper.Num2Pic(dcComnExp, 1) };
					this.rr = this.AddRowToTable(this.rValues, iTblED);

					// Total-Cell Bordering
					this.rr[3].TotalCell = RTotals.bottom;
				}
				else this.rr[4].SetText(FormatHelper.Num2Pic(dcComnExp, 1));

                // Example: with curTot 93000 and common expenses 4000, the net row shows 89000.
                double dNetCGains = (curTot - dcComnExp);
                this.rValues = new string[] { "", "", "", "", FormatHelper.Num2Pic(dNetCGains, 1) };
				this.rr = this.AddRowToTable(this.rValues, iTblED);

				// bHasMnr picks a top rule for this cell when true and a single rule when false.
				this.rr[4].TotalCell = (bHasMnr ? RTotals.top : RTotals.single);

			}

			return dcComnExp;
		}

		#endregion

	}
}
