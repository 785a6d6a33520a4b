/*
 * Builds a printed quarterly 26Q TDS return from the challans and deductee entries held in a
 * RoTds_Ret26Q options object. RepoTds_Ret26Q first keeps only the challans that match the form's
 * sections and the quarter's date range. It then fills a placeholder dictionary and imports
 * template files from resources, adding challan summary tables and, for each challan, a deductee
 * break-up page. At the end the whole dictionary goes to the report as text replacements. The
 * challan dictionary is filled while the challan table is drawn, and the per-challan pages read it
 * back afterwards, so that call must come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Reports;

using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Reports;

using log4net;

using abstraction.reporting;

namespace BrileNex.eTds0910.Reports {
/// <summary>
/// Options object for the 26Q report: the base gets the client and module, and both properties
/// below must be set before RepoTds_Ret26Q is built from it.
/// </summary>
internal class RoTds_Ret26Q : BrileNex.Apps0910.Reports.ReportOptionsBasic {
    private Tds_TxtFvuInfo mTxtFvuInfo = null;
    private Mst_Cly_Off mClientAllData = null;

    public RoTds_Ret26Q( Mst_Cly_Off pClientInfo, bool pDisplayReport ) :
        base(pClientInfo, eModules.TDS_RET26Q, pDisplayReport) {}

    public Mst_Cly_Off ClyAllData {
        get { return mClientAllData; }
        set { mClientAllData = value; }
    }

    public Tds_TxtFvuInfo TxtFvuInfo {
        get { return mTxtFvuInfo; }
        set { mTxtFvuInfo = value; }
    }
}

internal class RepoTds_Ret26Q : iTaxRLogic {
	private static ILog		sLogger =   LogManager.GetLogger(typeof(RepoTds_Ret26Q).FullName);

    #region Global Variables

    /// <summary>
    /// Last row added to any table, kept so the caller can set its borders, alignment or text style
    /// right after adding it.
    /// </summary>
    private iRow                    rr;

    // The report options are stored here for future reference
    private RoTds_Ret26Q            mRepOptions = null;

    // Tds data to work with ..., challan
    private Tds_ChllnColl           mChllnColl = new Tds_ChllnColl();

    // ... and detail collection .........................
    private Tds_DE_Coll             mDeColl = new Tds_DE_Coll();

    // Held Dictionaries for challan iterations ...............................
    private Dictionary<int,Tds_Challan>      mDicDataChlln = 
        new Dictionary<int,Tds_Challan>();

    // The dictionary for holding replacement data
    private Dictionary<string,string>       mDicData2Replace = new Dictionary<string,string>();

    /// <summary>
    /// Suffix for each imported template file, starting at 1 and rising by one per import, so every
    /// file gets its own name.
    /// </summary>
    private int                     mFileCtr = 1;
    /// <summary>
    /// Quarter start and end; they hold UtilsDate.DateBad until the constructor sets them.
    /// </summary>
    private DateTime                mFrom = UtilsDate.DateBad;
    private DateTime                mTo = UtilsDate.DateBad;

    #endregion;

    #region Public methods

	/// <summary>
	/// Copies the challans and entries of TxtFvuInfo into this object's collections and gets the
	/// quarter's date range from its QuarterNo, so TxtFvuInfo must already be set on the options.
	/// </summary>
	internal RepoTds_Ret26Q( RoTds_Ret26Q pOptions) : base(pOptions) {
        mRepOptions = pOptions;
        mChllnColl.AddRange(mRepOptions.TxtFvuInfo.TdsChlns);
        mDeColl.AddRange(mRepOptions.TxtFvuInfo.TdsNtrys);

        DateTime[] lFromTo = uTds.GiveQtrFromTo((eTdsQrtr) mRepOptions.TxtFvuInfo.QuarterNo);
        mFrom = lFromTo[0];
        mTo = lFromTo[1];
    }

    public override void DefineLogic() {
        ConstructContent();
    }

    #endregion;

    #region Construct Page 2/3/4 / Annexure - 1

    /// <summary>
    /// Runs the page order: header template, challan tables, template, then one master page, two
    /// deductee tables and a template per challan.
    /// </summary>
    internal void ConstructContent() {
        // filter the challans for form .....................
        List<String>            lSectnForm = new List<string>();
        // Only challans whose section belongs to this form number and that fall within mFrom to
        // mTo are printed.
        lSectnForm.AddRange(new Tds_MstSectn().GetAllSectn4Form(mRepOptions.TxtFvuInfo.FormNo));
        Tds_ChllnColl           lCollChlln = mChllnColl.FilterByFormQtr(lSectnForm, mRepOptions.TxtFvuInfo.TdsNtrys, mFrom, mTo);

        // With no matching challans no page or template is added, and Replacement then gets an
        // empty dictionary because Create_Repl never ran.
        if (lCollChlln.Count > 0) {
            lCollChlln.SortByCtr();

            #region Page 1 to 7 / Basic Details + Challan Summary;

            // The placeholders are filled before any template is imported; Replacement later hands
            // them to the report.
            Create_Repl();
            ImportFile(false, "Tds_R26Q");

            // Challan Details page 2/3/4/5/6/7
            Create_ChllnAnx1Repl(lCollChlln.ToArray());
            // Create_ChllnAnx1Repl has already filled mDicDataChlln, which the per-challan loop
            // below reads.
            Create_ChllnAnx2Repl(lCollChlln.ToArray());
            ImportFile(false, "Tds_R26Q_1");
            #endregion

                #region Annex 1 / Page 8/9/10 Deductee Wise challans
            Tds_Challan             lCurrenctChlln;
            Tds_DE_Coll             lChlnBasedDeColl;
            foreach (int lCtrChln in mDicDataChlln.Keys) {
                // first the Master page
                lCurrenctChlln = new Tds_Challan();
                // The key comes from the dictionary itself, so the lookup finds a challan, and
                // that object replaces the one just created.
                mDicDataChlln.TryGetValue(lCtrChln, out lCurrenctChlln);
                Create_DdcteeMn(lCurrenctChlln);

                // Annex1
                lChlnBasedDeColl = mDeColl.FilterByChllnCtr(lCtrChln);
                // Only this challan's entries are printed, sorted by deductee and payment date.
                lChlnBasedDeColl.SortByDdeeBPdate();

                Create_DdcteeAnx1Repl(lChlnBasedDeColl.ToArray(), lCurrenctChlln);
                Create_DdcteeAnx2Repl(lChlnBasedDeColl.ToArray());
                ImportFile(false, "Tds_R26Q_1");
            }
            #endregion
        }

        // do the page replacement
        Replacement();
    }
    #endregion;

    #region Annexure 2/3

    /// <summary>
    /// Draws the challan summary (columns 401 to 407) on a new page and records each challan in
    /// mDicDataChlln by its Ctr; a repeated Ctr keeps the later challan.
    /// </summary>
    private void Create_ChllnAnx1Repl(Tds_Challan[] pChllns) {
        report.AddPageBreak();

        // table height ...
        iTable                  iTbl = BrileNex.ITax0910.Reports.iTaxRLogic.ConstructDefinedTable(report, 130,
            new int[2] {4, 0}, new RHAlignment[2] { RHAlignment.CENTER, RHAlignment.LEFT });
        string[]                lRepl = new string [2] { "4",
            "Details of Tax deducted and paid to the credit of the Central Government :"};
        rr = this.AddRowToTable(lRepl, iTbl);
        rr.Borders = RBorders.BOTTOM | RBorders.RIGHT | RBorders.LEFT;

        // 6/21/2003 : a new layout for both of these challan page .............
        iTbl = BrileNex.ITax0910.Reports.iTaxRLogic.ConstructDefinedTable(report, 130,
            new int[] { 4, 6, 0, 16, 16, 16, 16, 16 },
			new RHAlignment[] { RHAlignment.LEFT, RHAlignment.CENTER, RHAlignment.CENTER, 
                RHAlignment.RIGHT, RHAlignment.RIGHT, RHAlignment.RIGHT, RHAlignment.RIGHT,
                RHAlignment.RIGHT });

        C_Hdg1(iTbl);

        int             c = 1;
        foreach (Tds_Challan lChlln in pChllns) {
            // This fill is what drives the deductee pages in ConstructContent.
            mDicDataChlln[lChlln.Ctr] = lChlln;

            Tds_MstSectn    lMstSectn = new Tds_MstSectn().GetBySectnCd(lChlln.Tds_SectnCd);
            
            // Serial numbers start at 1 per table; amounts are shown with two decimals, and the
            // section is printed as its government code looked up from Tds_SectnCd.
            lRepl = new string[] { "", c++.ToString(), lMstSectn.Tds_GovtSectn, 
                lChlln.Amt_Tax.Num2Pic(2), lChlln.Amt_Surchrg.Num2Pic(2), lChlln.Amt_ECss.Num2Pic(2),  
                    lChlln.Amt_Int.Num2Pic(2), lChlln.Amt_Others.Num2Pic(2)};
            rr = this.AddRowToTable(lRepl, iTbl);

        }
        // the final challan
        iTbl.Borders = BrileNex.ITax0910.Reports.iTaxRLogic.cbBox;
        report.AddPara();
    }

    /// <summary>
    /// Draws the continuation table (columns 408 to 413) for the same challans in the same order,
    /// so serial numbers line up with the first table.
    /// </summary>
    private void Create_ChllnAnx2Repl(Tds_Challan[] pChllns) {
        iTable                  iTbl = BrileNex.ITax0910.Reports.iTaxRLogic.ConstructDefinedTable(report, 95,
            new int[2] {4, 0}, new RHAlignment[2] { RHAlignment.CENTER, RHAlignment.LEFT });
        string[]                lRepl = new string [2] { "4",
            "Details of Tax deducted and paid to the credit of the Central Government  (Continued ...)"};
        rr = this.AddRowToTable(lRepl, iTbl);
        rr.Borders = RBorders.BOTTOM | RBorders.RIGHT | RBorders.LEFT;

        iTbl = BrileNex.ITax0910.Reports.iTaxRLogic.ConstructDefinedTable(report, 95,
            new int[] { 4, 4, 13, 7, 7, 11, 11, 7 },
            new RHAlignment[] { RHAlignment.LEFT, RHAlignment.CENTER, RHAlignment.RIGHT, 
                RHAlignment.LEFT, RHAlignment.LEFT, RHAlignment.CENTER, RHAlignment.LEFT, 
                RHAlignment.CENTER });

        // ........... write both headings in one go ..........
        C_Hdg2(iTbl);

        int     c = 1;
        foreach (Tds_Challan lChlln in pChllns) {
            // The challan serial number is used when present, else the transfer voucher number;
            // the book-entry flag indexes sNoYes with Buk_Ntry - 1, so Buk_Ntry 1 takes the first
            // entry.
            lRepl = new string [] { "", c++.ToString(), 
                lChlln.Tot_TaxDepostd.Num2Pic(2), lChlln.ChqDD_No, lChlln.Bnk_BSR_Cd, 
                    lChlln.TaxPd_toCG_Dt_Str.ValidStringDate(), 
                UtilsString.HasContent(lChlln.Chln_SrlNo) ? lChlln.Chln_SrlNo : lChlln.Chln_TvNo, iYesNo.sNoYes[lChlln.Buk_Ntry - 1] };
            rr = this.AddRowToTable(lRepl, iTbl);
        }

		// The last row holds the item 5 text in its first cell and blanks in the other seven; the
		// overload with 0 and 7 is used for it.
		lRepl = new string[] {"5. Details of amounts paid and tax deducted thereon from the Deductees  (See Annexure)",
							 "", "", "", "", "", "", "" };

		rr = this.AddRowToTable(lRepl, iTbl, 0, 7);
        // the final challan
        iTbl.Borders = BrileNex.ITax0910.Reports.iTaxRLogic.cbBox;
    }

    /// <summary>
    /// Two header rows: captions, then column numbers 401 to 407; the first cell is blank because
    /// that column is only a margin.
    /// </summary>
    private void C_Hdg1(iTable iTbl) {
        string[]                lRepl = new string[] { "", "Srl No.", "Section Code", 
            "TDS            Rs.", "Surcharge      Rs.", "Education cess  Rs.", 
            "Interest       Rs."  , "Others         Rs."};
        rr = this.AddRowToTable(lRepl, iTbl);
        rr.HAlign = RHAlignment.CENTER;

        lRepl = new string[] { "", "401", "402", "403", "404", "405", "406", "407"};
        rr = this.AddRowToTable(lRepl, iTbl);
        rr.HAlign = RHAlignment.CENTER;
    }
    /// <summary>
    /// Same two-row layout for the continuation table; its serial column also carries 401, matching
    /// the first table.
    /// </summary>
    private void C_Hdg2(iTable iTbl) {
        string[]                lRepl = new string[] { "", "Srl No", "Total tax deposited Rs. (403+404+405+ 406+407)", 
            "Cheque / DD No. (If any)", "BSR Code", "Date on which Tax deposited"  , 
            "Transfer Voucher/Challan serial No.2", "Whether TDS deposited by book entry ? (Yes/No)"};
        rr = this.AddRowToTable(lRepl, iTbl);
        rr.HAlign = RHAlignment.CENTER;

        lRepl = new string[] { "", "401", "408", "409", "410", "411", "412", "413"};
        rr = this.AddRowToTable(lRepl, iTbl);
        rr.HAlign = RHAlignment.CENTER;

    }

    #endregion;


    #region Annexure 1 / 2

    /// <summary>
    /// Starts a new page per challan with the annexure title, the quarter end date, deductor name
    /// and TAN from the client data, and the challan's amounts.
    /// </summary>
    private void Create_DdcteeMn(Tds_Challan pChlln) {
        report.AddPageBreak();
        iTable                  iTbl = BrileNex.ITax0910.Reports.iTaxRLogic.ConstructDefinedTable(report, 100,
            new int[] { 98 }, new RHAlignment[] { RHAlignment.CENTER });
        string[]                lRepl = new string[] { "ANNEXURE – DEDUCTEE WISE BREAK-UP OF TDS"};
        rr = this.AddRowToTable(lRepl, iTbl);
        rr.Borders = RBorders.BOTTOM | RBorders.RIGHT | RBorders.LEFT;
        rr.TextStyle = RTextStyle.BOLD;

        string                  p = "Details of amounts paid/credited during the quarter ended " +
            mTo.DateToString("dd/MM/yyyy") + 
            " and of tax deducted at source";
        lRepl = new string[] { p};
        rr = this.AddRowToTable(lRepl, iTbl);
        rr.Borders = RBorders.BOTTOM | RBorders.RIGHT | RBorders.LEFT;

        // The main details ...............................
        iTbl = BrileNex.ITax0910.Reports.iTaxRLogic.ConstructDefinedTable(report, 100,
            new int[] { 50, 0 }, new RHAlignment[] { RHAlignment.LEFT, RHAlignment.LEFT });

        lRepl = new string[] { "BSR code of the branch where tax is deposited", pChlln.Bnk_BSR_Cd};
        rr = this.AddRowToTable(lRepl, iTbl);

        lRepl = new string[] { "Date on which tax deposited ", 
            pChlln.TaxPd_toCG_Dt_Str.ValidStringDate()};
        rr = this.AddRowToTable(lRepl, iTbl);

        lRepl = new string[] { "Name of Deductor", mRepOptions.ClyAllData.FullName};
        rr = this.AddRowToTable(lRepl, iTbl);
        rr[1].TextStyle = RTextStyle.BOLD;

        lRepl = new string[] { "TAN", mRepOptions.ClyAllData.Tds_No};
        rr = this.AddRowToTable(lRepl, iTbl);
        rr[1].TextStyle = RTextStyle.BOLD;

        lRepl = new string[] { "Challan Serial No.", pChlln.Chln_SrlNo};
        rr = this.AddRowToTable(lRepl, iTbl);
        rr.TextStyle = RTextStyle.NORMAL;

        Tds_MstSectn            lMstSectn = new Tds_MstSectn().GetBySectnCd(pChlln.Tds_SectnCd);
        lRepl = new string[] { "Section under which payment made", lMstSectn.Tds_GovtSectn};
        rr = this.AddRowToTable(lRepl, iTbl);

        // The amount to spread among deductees is the challan total less interest and others; a
        // total of 1000.00 with 50.00 interest and 20.00 others gives 930.00.
        lRepl = new string[] { "Total TDS to be allocated among deductees as in the vertical total of col. 425",
            (pChlln.Tot_TaxDepostd - pChlln.Amt_Int - pChlln.Amt_Others).Num2Pic(2)};
        rr = this.AddRowToTable(lRepl, iTbl);
        lRepl = new string[] { "Interest", pChlln.Amt_Int.Num2Pic(2)};
        rr = this.AddRowToTable(lRepl, iTbl);
        lRepl = new string[] { "Others", pChlln.Amt_Others.Num2Pic(2)};
        rr = this.AddRowToTable(lRepl, iTbl);
        lRepl = new string[] { "Total of the above", pChlln.Tot_TaxDepostd.Num2Pic(2)};
        rr = this.AddRowToTable(lRepl, iTbl);

        // the final challan
        iTbl.Borders = BrileNex.ITax0910.Reports.iTaxRLogic.cbBox;
        report.AddPara();
    }


    /// <summary>
    /// Writes one row per entry with columns 414 to 421, each deductee looked up by Ddee_Id in
    /// TxtFvuInfo.Mst_Ddctees.
    /// </summary>
    private void Create_DdcteeAnx1Repl(Tds_DataNtry[] lDataCollChllnCtr, Tds_Challan pCurrChlln) {
        // define table
        iTable                  iTbl = BrileNex.ITax0910.Reports.iTaxRLogic.ConstructDefinedTable(report, 115,
            new int[] { 4, 12, 12, 0, 13, 13, 10, 13 },
            new RHAlignment[] { RHAlignment.CENTER, RHAlignment.CENTER, RHAlignment.CENTER, 
                RHAlignment.LEFT, RHAlignment.CENTER, RHAlignment.RIGHT, 
                RHAlignment.CENTER, RHAlignment.RIGHT });

        D_Hdg1(iTbl);

        Tds_MstDdcteeInfo   lMstDdcteeInfo = null;
        Tds_MstDdctee       lDedctee = null;

        int     c=1;
        string[]                lRepl = null;
        foreach (Tds_DataNtry lDataNrty in lDataCollChllnCtr) {
            lMstDdcteeInfo = new Tds_MstDdcteeInfo();
            lDedctee = lMstDdcteeInfo.GetDedctee(mRepOptions.TxtFvuInfo.Mst_Ddctees,
                lDataNrty.Ddee_Id);
            // The book-entry column here comes from the challan and indexes sChar_NY with Buk_Ntry
            // directly, so every row of one challan shows the same value.
            lRepl = new string[] { c++.ToString(), 
                lDedctee.De_Type.ToString(), lDedctee.De_PAN, 
                    lDedctee.De_Name,
                lDataNrty.Cr_Pay_Date_Str, 
                    lDataNrty.Cr_Pay_Amt.Num2Pic(2),
                    iYesNo.sChar_NY[pCurrChlln.Buk_Ntry], 
                lDataNrty.Amt_Tds.Num2Pic(2)
                };
            rr = this.AddRowToTable(lRepl, iTbl);
        }
        iTbl.Borders = BrileNex.ITax0910.Reports.iTaxRLogic.cbBox;
        report.AddPara();
    }
    private void D_Hdg1(iTable iTbl) {
        string[]                lRepl = new string[] { "Srl No", 
            "Deductee code (01-Co/ 02-Others)", 
            "PAN of Deductee", "Name of Deductee", "Date of Payment / Credit",    
            "Amount Paid / Credited Rs.", "Paid by book entry otherwise", "TDS Rs." };

		rr = this.AddRowToTable(lRepl, iTbl);
        rr.HAlign = RHAlignment.CENTER;

        lRepl = new string[] {
								 "414", "415", "416", "417", "418", "419", "420", "421" };
        rr = this.AddRowToTable(lRepl, iTbl);
        rr.HAlign = RHAlignment.CENTER;
    }
    /// <summary>
    /// Second table for the same entries in the same order, columns 422 to 428, with serial numbers
    /// restarting at 1 so rows match the first table.
    /// </summary>
    private void Create_DdcteeAnx2Repl(Tds_DataNtry[] lDataCollChllnCtr) {
        iTable                  iTbl = BrileNex.ITax0910.Reports.iTaxRLogic.ConstructDefinedTable(report, 115,
            new int[] { 4, 13, 13, 15, 13, 11, 10, 13 },
            new RHAlignment[] { RHAlignment.CENTER, RHAlignment.RIGHT, RHAlignment.RIGHT, 
                RHAlignment.RIGHT, RHAlignment.RIGHT, RHAlignment.CENTER, 
                RHAlignment.RIGHT, RHAlignment.CENTER });

        D_Hdg2(iTbl);

        int     c = 1;
        string[]                lRepl = null;
        foreach (Tds_DataNtry lDataNrty in lDataCollChllnCtr) {
            // Total tax deducted fills both the deducted and deposited columns; the reason column
            // indexes TdsLowrReason.sChar by Lowr_Dedn_Reason.
            lRepl = new string[] { c++.ToString(), lDataNrty.Amt_Surchrg.Num2Pic(2),
                lDataNrty.Amt_ECss.Num2Pic(2), lDataNrty.Tot_TaxSurEcss_Ddctd.Num2Pic(2),
                lDataNrty.Tot_TaxSurEcss_Ddctd.Num2Pic(2), lDataNrty.Cr_Pay_Date_Str,
                lDataNrty.Pc_TotTds.Num2Pic(0, 4), TdsLowrReason.sChar[lDataNrty.Lowr_Dedn_Reason] };
            rr = this.AddRowToTable(lRepl, iTbl);
        }
        iTbl.Borders = BrileNex.ITax0910.Reports.iTaxRLogic.cbBox;
    }
    /// <summary>
    /// The serial column repeats 414 so both deductee tables share one serial number.
    /// </summary>
    private void D_Hdg2(iTable iTbl) {
        string[]                lRepl = new string[] { "Srl No", 
            "Surcharge      Rs.", 
            "Education Cess Rs.", "Total Tax deducted (421+422+423) Rs.", 
                "Total Tax deposited    Rs.",    
            "Date of deduction", "Rate at which deducted", 
            "Reason for non- Deduction / lower Deduction" };

		rr = this.AddRowToTable(lRepl, iTbl);
        rr.HAlign = RHAlignment.CENTER;

        lRepl = new string[] {
								 "414", 
                "422", "423", "424", "425", "426", "427", "428"};
        rr = this.AddRowToTable(lRepl, iTbl);
        rr.HAlign = RHAlignment.CENTER;
    }

    #endregion;

    /// <summary>
    /// Fills the placeholders from the client, its personal data, its correspondence address and
    /// the deductor, then sets named keys, which overwrite any equal key added earlier.
    /// </summary>
    private void Create_Repl() {

        // ........ client data .....................
        uITR.CreateReplFromObject(mDicData2Replace, mRepOptions.ClyAllData);
        uITR.CreateReplFromObject(mDicData2Replace, mRepOptions.ClyAllData.ClyPersonal);
        uITR.GetCorrAddrs(mDicData2Replace, mRepOptions.ClyAllData, mDicData2Replace);
        // ---------------------------------------------------------
        uITR.CreateReplFromObject(mDicData2Replace, mRepOptions.TxtFvuInfo.MstDedctr);

        mDicData2Replace["Mst_Cly_Off.Cust_Nm"] = mRepOptions.ClyAllData.FullName;
        mDicData2Replace["DEFOLT_ASS_YR"] = ConstantsYears.YearAssNext;
        mDicData2Replace["DEFOLT_FIN_YR"] = ConstantsYears.YearFinNext;

        mDicData2Replace["RDdctr_Addrs"] = mRepOptions.TxtFvuInfo.MstDedctr.RAddrs;
        mDicData2Replace["RDdctr_State"] = BrileNex.Apps0910.Library.States.GetName(mRepOptions.TxtFvuInfo.MstDedctr.RDdctr_State,false);
        // Ddctr_Type starts at 1, so type 1 takes sDesc[0].
        mDicData2Replace["Ddctr_Type"] = BrileNex.eTds0910.Library.DdctrType.sDesc[
            mRepOptions.TxtFvuInfo.MstDedctr.Ddctr_Type-1];

        // Only the key for the current quarter gets the fixed character, for example Tck_Q3 for
        // quarter 3; keys for the other quarters are not added here.
        mDicData2Replace["Tck_Q" + mRepOptions.TxtFvuInfo.QuarterNo] = "\uF0FC";
        // Quarter 4 takes ConstantsYears.EYr; every other quarter takes the literal 2009.
        mDicData2Replace["Qrtr_Year"] = mRepOptions.TxtFvuInfo.QuarterNo==4 ? ConstantsYears.EYr.ToString() : 
            2009.ToString();
        Tds_MstDdctr            lDdctr = mRepOptions.TxtFvuInfo.MstDedctr;
        // Picks the original receipt number of the current quarter, so quarter 2 takes
        // Q2_RcptNo26_Org; QuarterNo must be 1 to 4 for the index.
        string                  lQtr = new string[] { lDdctr.Q1_RcptNo26_Org, lDdctr.Q2_RcptNo26_Org, lDdctr.Q3_RcptNo26_Org, lDdctr.Q4_RcptNo26_Org }[mRepOptions.TxtFvuInfo.QuarterNo - 1];
        // The value is "Yes" only when the current quarter's receipt number is present.
        // Qrtr_RcptNo receives the raw value even when it is empty.
        mDicData2Replace["Qrtr_Filed"] = lQtr.HasContent() ? "Yes" : "No";
        mDicData2Replace["Qrtr_RcptNo"] = lQtr;
    }

    /// <summary>
    /// Adds a file named ReportFile plus an underscore and the counter, for example Report_1 then
    /// Report_2, and then writes the named resource template to that path.
    /// </summary>
    private void ImportFile(bool pPageBreak, string pFileName) {
        if (pPageBreak) { report.AddPageBreak(); }
        string                  lCorrName = mRepOptions.ReportFile;
        string lFullFileName = lCorrName + "_" + (mFileCtr++);
        iFile                   lFile = report.AddFile(new FileInfo(lFullFileName));
        lFile.ImportPageSetup = true;
        
        // write the file contents to a temporary place ..............
        WriteFileTo( 
            (byte[]) BrileNex.ITax0910.Reports.ReportTemplates.ResourceManager.GetObject(pFileName), lFullFileName);
    }

    /// <summary>
    /// FileMode.Create replaces any file already at the path; a failed write still reaches the
    /// caller, while errors from closing are swallowed.
    /// </summary>
    private void WriteFileTo(byte[] pFileBytes, string pName) {
        FileStream              lStream = null;
        try {
            lStream = new FileStream(pName, FileMode.Create);
            lStream.Write(pFileBytes, 0, pFileBytes.Length);
        } finally {
            if (lStream != null) {
                try { lStream.Close(); } catch { }
            }
        }
    }
    
    /// <summary>
    /// Keys and Values of one unchanged Dictionary enumerate in the same order, so each placeholder
    /// lines up with its value.
    /// </summary>
    private void Replacement() {
        // replace fixed elements here ..................
        List<string>            replFrom = new List<string>(mDicData2Replace.Keys);
        List<string>            replTo = new List<string>(mDicData2Replace.Values);
        report.AddReplacements(replFrom.ToArray(), replTo.ToArray());
    }

}

}
