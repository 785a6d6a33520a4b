/*
 * Builds three finance reports, the statement forming part of accounts, the trial balance and the
 * voucher register, each from an options object and a logic object that reads it. Each options
 * class holds the user's year choice, date range and flags, plus a FaHelper that must be assigned
 * before HasData or the report logic reads account data through it. Each logic class derives from
 * iTaxRLogic: DefineLogic picks the company name and writes a common header with a period or range
 * line, and ConstructContent then fills tables through AddRowToTable. When the year choice is
 * Next, every date getter returns the next financial year's bounds instead of the stored dates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using tattva2.forms;
using tattva2.forms.reporting;

using BrileNex.ITax0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Forms;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.DB;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using abstraction.reporting;

using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Library;

namespace BrileNex.Fa0910.Reports {
    #region Statement Forming Part of Account
    /// <summary>
    /// Options for the statement report: the year, the new-page flag, the date range, and the
    /// accounts chosen for the report alongside the full account list.
    /// </summary>
    internal class RoStFormingAcc : ReportOptionsBasic {
        iClientInterface mClientInterface = null;
        Fa_Cly_Misc mFaClyMisc = new Fa_Cly_Misc();
        FaClyAccInfo mCurrAccInfo = null;
        FaClyAccInfo mNextAccInfo = null;
        /// <summary>
        /// Year choice that decides whether DateFrom and DateTo return the stored dates or the next
        /// financial year's bounds.
        /// </summary>
        eYear mSFA_Year = eYear.Current;
        bool mSFA_AccOnNewPg = false;
        /// <summary>
        /// Default range starts on 1 April of ConstantsYears.PYr and ends on 31 March 2009; both
        /// are used only while the year choice is not Next.
        /// </summary>
        DateTime mDateFrom = new DateTime(ConstantsYears.PYr, 04, 01);
        DateTime mDateTo = new DateTime(2009, 03, 31);
        Fa_Cly_Acc[] mSelFaClyAccs = new Fa_Cly_Acc[0];
        Fa_Cly_Acc[] mFaClyAccs = new Fa_Cly_Acc[0];

        #region FaHelper
        FaHelper mFaHelper = null;
        #endregion

        public RoStFormingAcc(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, ITax0910.Data.UserParamInfo upInfo, bool pDisplayReport, FaClyAccInfo pCurrAccInfo, FaClyAccInfo pNextAccInfo)
            : base(pClientInfo, eModules.ModuleFinance, pDisplayReport) {
            mClientInterface = pClientInterface;
            mCurrAccInfo = pCurrAccInfo;
            mNextAccInfo = pNextAccInfo;
            // Copies the caller's user parameters into the base class's list so the report options
            // carry them.
            UserParams.AddRange(upInfo.UserPrm);
        }

        #region public propeties
        public iClientInterface FaClient {
            get { return mClientInterface; }
        }

        public FaClyAccInfo CurrAccInfo {
            get { return mCurrAccInfo; }
        }

        public FaClyAccInfo NextAccInfo {
            get { return mNextAccInfo; }
        }


        [System.ComponentModel.Browsable(true)]
        public eYear SFA_Year {
            get { return mSFA_Year; }
            set { mSFA_Year = value; }
        }

        [CheckBox]
        [System.ComponentModel.Browsable(true)]
        public bool SFA_AccOnNewPg {
            get { return mSFA_AccOnNewPg; }
            set { mSFA_AccOnNewPg = value; }
        }

        /// <summary>
        /// A value set here is stored but stays hidden while SFA_Year is Next, and shows again once
        /// the year is switched back.
        /// </summary>
        public DateTime DateFrom {
            get { return SFA_Year == eYear.Next ? UtilsDate.NextFinStart : mDateFrom; }
            set { mDateFrom = value; }
        }
        /// <summary>
        /// Asks for the Never update mode, in which WinForms does not write the box's edits back to
        /// the source; the setter still parses a date string through UtilsDate when it is called.
        /// </summary>
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string SFA_DtFrom_Str {
            get { return UtilsDate.DateToString(DateFrom); }
            set { DateFrom = UtilsDate.StringToDate(value); }
        }

        public DateTime DateTo {
            get { return SFA_Year == eYear.Next ? UtilsDate.NextFinEnd : mDateTo; }
            set { mDateTo = value; }
        }
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string SFA_DtTo_Str {
            get { return UtilsDate.DateToString(DateTo); }
            set { DateTo = UtilsDate.StringToDate(value); }
        }
        /// <summary>
        /// One day past DateTo, so an end of 31/03/2009 gives 01/04/2009.
        /// </summary>
        public DateTime CalculatedDateTo {
            get { return DateTo.AddDays(1); }
        }

        /// <summary>
        /// Only Acc_Code is read from these entries; the report looks each code up again in the
        /// helper's account dictionary.
        /// </summary>
        public Fa_Cly_Acc[] SelFaClyAccs {
            get { return mSelFaClyAccs; }
            set { mSelFaClyAccs = value; }
        }
        public Fa_Cly_Acc[] FaClyAccs {
            get { return mFaClyAccs; }
            set { mFaClyAccs = value; }
        }
        #region FaHelper
        public FaHelper Fa_Helper {
            get { return mFaHelper; }
            set { mFaHelper = value; }
        }

        /// <summary>
        /// Reads through mFaHelper, so Fa_Helper has to be assigned before this is called.
        /// </summary>
        public bool HasData {
            get { return mFaHelper.HasData; }
        }
        #endregion
        #endregion
    } // class RoStFormingAcc

    #region Rep_StFormgAcc
    /// <summary>
    /// Lays out, for each selected account, the other accounts it was posted against, with each
    /// entry and a running balance per counter account.
    /// </summary>
    internal class Rep_StFormgAcc : iTaxRLogic {
        private abstraction.reporting.iRow rr;
        private string[] rValues;

        /// <summary>
        /// Column widths and alignments for the four columns: notes, Dr/Cr label, amount and
        /// balance.
        /// </summary>
        private int[] iKSz = new int[] { 0, 2, 15, 15 };
        private RHAlignment[] lrc = new RHAlignment[] { 
			RHAlignment.Left,
			RHAlignment.Left,
			RHAlignment.Right,
			RHAlignment.Right
		};

        private RoStFormingAcc mRepOptions = null;

        internal Rep_StFormgAcc(RoStFormingAcc pOptions)
            : base(pOptions) {
            mRepOptions = pOptions;
        }

        /// <summary>
        /// Nothing is written, not even the header, when the helper reports no data.
        /// </summary>
        public override void DefineLogic() {
            if (mRepOptions.HasData) {
                string s = mRepOptions.Fa_Helper.FaClyMisc.Co_Name;
                // Falls back to the office's full name when the company name has no content.
                s = UtilsString.HasContent(s) ? s : mRepOptions.ClyOffInfo.FullName;
                // Builds a line such as "[For the Period : 01/04/2008 To 31/03/2009]" from the
                // effective dates.
                string p = "[For the Period : "
                      + mRepOptions.DateFrom.ToString(@"dd/MM/yyyy")
                      + " To "
                      + mRepOptions.DateTo.ToString(@"dd/MM/yyyy")
                      + "]";

                ConstructCommonHeader(s, @"Statement Forming Part of Account", p);
                ConstructContent();
            }
        }

        #region ConstructContent
        /// <summary>
        /// For each selected account, groups the entries that involve it by their Smry_Code, so
        /// each counter account becomes one block with its own entries and balance, and each
        /// account gets its own table.
        /// </summary>
        internal void ConstructContent() {
            bool bOnNewPg = mRepOptions.SFA_AccOnNewPg;
            iTable tbl;
            double dBal = 0;

            for (int i = 0; i < mRepOptions.SelFaClyAccs.Length; i++) {
                #region Get 1 Acc
                // The selected entry supplies only the code; the full account record with its
                // transactions comes from the helper's dictionary.
                Fa_Cly_Acc fAcc = mRepOptions.Fa_Helper.DicAccounts[mRepOptions.SelFaClyAccs[i].Acc_Code];
                // Sorting by date first makes the entries in each block, and the order in which
                // blocks are first created, follow transaction dates.
                fAcc.FaClyTransColl.SortByDate();
                #endregion

                #region Make Statement Items
                List<StatementItem> Items = new List<StatementItem>();
                // The list keeps blocks in first-seen order while the dictionary finds an existing
                // block by Smry_Code in one lookup.
                Dictionary<long, StatementItem> ListDic = new Dictionary<long, StatementItem>();

                foreach (Fa_Cly_Tran_Mn t in fAcc.FaClyTransColl) {
                    foreach (Fa_Cly_Tran_Othr o in t.GetItemsWithAccCode(fAcc.Acc_Code)) {
                        // Entries whose Smry_Code is the account itself are skipped, so an account
                        // never shows up as its own counter account.
                        if (o.Smry_Code == fAcc.Acc_Code)
                            continue;

                        StatementItem itm = null;
                        if (!ListDic.TryGetValue(o.Smry_Code, out itm)) {
                            // The block's account is resolved once, when its Smry_Code is first
                            // seen; later entries with that code join the same block.
                            itm = new StatementItem(mRepOptions.Fa_Helper.DicAccounts[o.Smry_Code]);
                            ListDic[o.Smry_Code] = itm;
                            Items.Add(itm);
                        }
                        itm.OthrColl.Add(o);
                    } // for each other item
                } // for each transaction
                #endregion

                #region For Each Account
                // An account with no counter-account entries produces no table and no heading.
                if (Items.Count > 0) {
                    tbl = ConstructDefinedTable(report, iKSz, lrc);

                    rValues = new string[] {
						@"ACCOUNT : " + fAcc.Acc_Name,
						@"",
						@"", 
						@""};
                    rr = AddRowToTable(rValues, tbl, 0, 4);
                    // The account heading is bold and set off by horizontal borders.
                    rr[0].Para.Texts[0].TextStyle = RTextStyle.B;
                    rr.Borders = RBorders.Horizontal;

                    #region For Each Item
                    foreach (StatementItem itm in Items) {
                        string[] sValues = new string[] { 
							itm.Account.Acc_Name.ToUpper(),
							"", 
							"",
							"", 
						};
                        rValues = sValues;
                        rr = AddRowToTable(rValues, tbl);

                        #region For Each Transaction
                        // The balance restarts at zero for each counter-account block.
                        dBal = 0;
                        foreach (Fa_Cly_Tran_Othr o in itm.OthrColl) {
                            double d = o.Amount;

                            // A Dr_Cr of 0 leaves the label column blank, and any other value
                            // shows its short label; a zero amount prints blank.
                            string[] sValues2 = new string[] { 
								o.It_Notes, 
                                o.Dr_Cr == 0 ? @"" : DrCr.shortDrCr[o.Dr_Cr] ,  
								FormatHelper.Num2Pic(d, 2, 2, eZeroStyle.Blank),
                                @""	 
							};
                            rValues = sValues2;
                            rr = AddRowToTable(rValues, tbl);
                            rr[0].Para.SetIndent(RIndent.First, 3);
                            // Dr_Cr 0 adds to the balance and any other value subtracts, so
                            // entries of 0:500 and 1:200 leave a balance of 300.
                            dBal = dBal + (o.Dr_Cr == 0 ? d : -d);
                        } // for each entry of an item
                        #endregion
                        #region Balance
                        // The balance row shows shortDrCr[0] for zero or positive and shortDrCr[1]
                        // for negative, with the absolute value: 300 prints as label 0 with
                        // 300.00, and -150 as label 1 with 150.00.
                        string[] lastRow = new string[]
						{
							"", DrCr.shortDrCr[(dBal >= 0 ? 0 : 1)],  
							"", FormatHelper.Num2Pic(Math.Abs(dBal), 2, 2, eZeroStyle.Blank)
						};
                        rValues = lastRow;
                        rr = AddRowToTable(rValues, tbl);
                        // Marks the amount cell as a sum and the balance cell as a subtotal for
                        // the reporting library's total handling, though the amount cell of this
                        // row is empty.
                        rr[2].TotalCell = RTotals.Sum;
                        rr[3].TotalCell = RTotals.SubTotal;
                        #endregion
                    } // for each item
                    #endregion
                } // if has items
                #endregion
            } // for each account
        } // ConstructContent

        #endregion

    } // class Rep_StFormgAcc
    #endregion
    #region Utility Class For Statement Forming
    /// <summary>
    /// One counter account and the entries posted against it, gathered while building the
    /// statement.
    /// </summary>
    internal class StatementItem {
        FaClyTransOthrColl mOthrColl = new FaClyTransOthrColl();
        Fa_Cly_Acc mAcc = null;
        internal StatementItem(Fa_Cly_Acc pAcc) {
            mAcc = pAcc;
        }
        public Fa_Cly_Acc Account {
            get { return mAcc; }
        }
        public FaClyTransOthrColl OthrColl {
            get { return mOthrColl; }
            set { mOthrColl = value; }
        }
    } // class StatementItem
    #endregion
    #endregion

    #region Trial Balance
    /// <summary>
    /// Options for the trial balance: the year, whether group headings are shown, and the date
    /// range.
    /// </summary>
    internal class RoTrialBal : ReportOptionsBasic {
        iClientInterface mClientInterface = null;
        eYear mTB_Year = eYear.Current;
        bool mTB_GrpHdg = false;
        DateTime mDateFrom = new DateTime(ConstantsYears.PYr, 04, 01);
        DateTime mDateTo = new DateTime(2009, 03, 31);

        #region FaHelper
        FaHelper mFaHelper = null;
        #endregion
        public RoTrialBal(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.FaTrialBal, pDisplayReport) {
            mClientInterface = pClientInterface;
        }

        #region public propeties
        public iClientInterface FaClient {
            get { return mClientInterface; }
        }

        [System.ComponentModel.Browsable(true)]
        public eYear TB_Year {
            get { return mTB_Year; }
            set { mTB_Year = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [CheckBox]
        public bool TB_GrpHdg {
            get { return mTB_GrpHdg; }
            set { mTB_GrpHdg = value; }
        }

        /// <summary>
        /// While TB_Year is Next this returns the next financial year's start and ignores the
        /// stored value.
        /// </summary>
        public DateTime DateFrom {
            get { return TB_Year == eYear.Next ? UtilsDate.NextFinStart : mDateFrom; }
            set { mDateFrom = value; }
        }
        /// <summary>
        /// Unlike the end-date string, this property carries no TextBox attribute.
        /// </summary>
        public string TB_DtFrom_Str {
            get { return UtilsDate.DateToString(DateFrom); }
            set { DateFrom = UtilsDate.StringToDate(value); }
        }
        public DateTime DateTo {
            get { return TB_Year == eYear.Next ? UtilsDate.NextFinEnd : mDateTo; }
            set { mDateTo = value; }
        }
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string TB_DtTo_Str {
            get { return UtilsDate.DateToString(DateTo); }
            set { DateTo = UtilsDate.StringToDate(value); }
        }
        public DateTime CalculatedDateTo {
            get { return DateTo.AddDays(1); }
        }
        #region FaHelper
        public FaHelper FaHelper {
            get { return mFaHelper; }
            set { mFaHelper = value; }
        }

        /// <summary>
        /// Needs FaHelper to be assigned first, since it reads through it.
        /// </summary>
        public bool HasData {
            get { return mFaHelper.HasData; }
        }
        #endregion
        #endregion
    } // class RoTrialBal

    #region Rep_TrialBal
    /// <summary>
    /// Lists every account that has an opening balance or any movement, with its closing balance in
    /// the debit or credit column, then totals both columns and shows any difference.
    /// </summary>
    internal class Rep_TrialBal : iTaxRLogic {
        private RoTrialBal mRepOptions = null;

        internal Rep_TrialBal(RoTrialBal pOptions)
            : base(pOptions) {
            mRepOptions = pOptions;
        }

        #region DefineLogic
        public override void DefineLogic() {
            if (mRepOptions.HasData) {
                string s = mRepOptions.FaHelper.FaClyMisc.Co_Name;
                s = UtilsString.HasContent(s) ? s : mRepOptions.ClyOffInfo.FullName;
                // The period line uses the effective dates, so the next year's bounds appear when
                // TB_Year is Next.
                ConstructCommonHeader(s, @"Trial Balance", @"[From " + mRepOptions.DateFrom.ToString(@"dd/MM/yyyy") + " To " + mRepOptions.DateTo.ToString(@"dd/MM/yyyy") + "]");
                ConstructContent();
            }
        }
        #endregion

        #region ConstructContent
        internal void ConstructContent() {
            // Column widths and alignments for serial number, particulars, debit and credit.
            int[] iKSz = new int[] { 3, 0, 15, 15 };
            int SrlNo = 1;
            RHAlignment[] lrc = new RHAlignment[] { 
				RHAlignment.Left,
				RHAlignment.Left,
				RHAlignment.Right,
				RHAlignment.Right
			};

            double TotalDr = 0;
            double TotalCr = 0;
            abstraction.reporting.iRow rr;
            iTable tbl = ConstructDefinedTable(report, iKSz, lrc);
            // The heading row is added before any account so it is the table's first row.
            TB_Hdg(tbl);

            #region Account
            FaHelper FaHepr = mRepOptions.FaHelper;
            // Walks the categorised group collections in array order, then each group and each of
            // its accounts, so rows follow that nesting.
            for (int n = 0; n < FaHepr.CategorisedGroups.Length; n++) {
                FaClyGroupColl fGroups = FaHepr.CategorisedGroups[n];
                foreach (Fa_Cly_Group fg in fGroups) {
                    // Tracks whether this group's heading has been written, so it appears once and
                    // only above a group with at least one listed account.
                    bool bGrpDesc = false;
                    foreach (Fa_Cly_Acc fAcc in fg.FaClyAccColl) {
                        // An account is listed if any of opening balance, debit total or credit
                        // total is non-zero; an account with all three at zero gets no row and no
                        // serial number.
                        if (fAcc.Opng_Bal != 0 || fAcc.DrTotal != 0 || fAcc.CrTotal != 0) {
                            #region Group Hdg
                            if (mRepOptions.TB_GrpHdg && !bGrpDesc) {
                                tbl.NewRow();
                                string[] sValues = new string[4] { 
									"", fg.Grp_Name, "", "" 
								};
                                rr = AddRowToTable(sValues, tbl);
                                // Printed output bolds the group name; every other format instead
                                // adds a row underneath with a dashed line.
                                if (mRepOptions.OutputFormat == eReportOutputFormat.Print) {
                                    rr[1].Para.Texts[0].TextStyle = RTextStyle.B;
                                } else {
                                    rr = tbl.NewRow();
                                    // The dash line runs for the shorter of the name length and
                                    // the cell width, so "Current Assets" in a 40-wide cell gets
                                    // 14 dashes.
                                    rr.Cells[1].SetLineSepMode('-', Math.Min(fg.Grp_Name.Length, rr.Cells[1].Width));
                                }
                                bGrpDesc = true;
                            }
                            #endregion

                            #region Sl Balance
                            // A zero or positive closing balance goes to debit; a negative one
                            // goes to credit as its absolute value, so -250 shows a dash under
                            // debit and 250.00 under credit.
                            double d = fAcc.ClosingBalance;
                            double Dr = d >= 0 ? d : 0;
                            double Cr = d < 0 ? fAcc.ClosingBalanceAbs : 0;
                            string[] rValues = new string[4] { 
								(SrlNo).ToString(), 
								fAcc.Acc_Name, 
								FormatHelper.Num2Pic(Dr, 2, 2, eZeroStyle.Dash), 
								FormatHelper.Num2Pic(Cr, 2, 2, eZeroStyle.Dash)
							};
                            rr = AddRowToTable(rValues, tbl);
                            rr[1].Para.Texts[0].SetIndent(RIndent.Left, 2);
                            #region Inc SrlNo
                            // Serial numbers count only the accounts actually listed, starting
                            // from 1.
                            SrlNo++;
                            TotalDr += Dr;
                            TotalCr += Cr;
                            #endregion
                            #endregion
                        }
                    } // for each account
                } // for each group
            } // for each mase-group

            #region Total
            // Grand totals of both columns, formatted without a zero style.
            string[] tValues = new string[] { 
				"", "T o t a l",
				FormatHelper.Num2Pic(TotalDr, 2, 2), FormatHelper.Num2Pic(TotalCr, 2, 2)
			};
            rr = AddRowToTable(tValues, tbl);
            rr[2].TotalCell = RTotals.GrandTotal;
            rr[3].TotalCell = RTotals.GrandTotal;

            // The difference row is added only when UtilsDouble.IsDiffZero says the totals do not
            // match.
            if (!UtilsDouble.IsDiffZero(TotalDr, TotalCr)) {
                // The difference goes into the column that is short: debits of 1000 against
                // credits of 950 give 50, shown under credit; a negative difference is shown, as
                // its absolute value, under debit.
                double diff = TotalDr - TotalCr;
                string[] dValues = new string[] { 
					"", "D i f f e r e n c e" ,
					diff < 0 ? FormatHelper.Num2Pic(Math.Abs(diff),2,2) : "",
					diff > 0 ? FormatHelper.Num2Pic(diff,2,2) : ""
				};
                rr = AddRowToTable(dValues, tbl);
                rr[2].TotalCell = RTotals.Total;
                rr[3].TotalCell = RTotals.Total;
            }
            #endregion
            #endregion
        } // ConstructContent

        /// <summary>
        /// Header row with column captions and inner-row borders.
        /// </summary>
        void TB_Hdg(iTable iTbl) {
            string[] hValues = new string[] { "Srl", "P a r t i c u l a r s", "Amount-Dr.", "Amount-Cr." };
            abstraction.reporting.iRow hRow = AddRowToTable(hValues, iTbl);
            hRow.Borders = RBorders.InnerRow;
        }
        #endregion

    } // class Rep_TrialBal
    #endregion
    #endregion

    #region Voucher Register
    /// <summary>
    /// Options for the voucher register: year, listing order, a voucher-number range and a date
    /// range.
    /// </summary>
    internal class RoVchrReg : ReportOptionsBasic {
        iClientInterface mClientInterface = null;
        Fa_Cly_Misc mFaClyMisc = new Fa_Cly_Misc();
        eYear mVR_Year = eYear.Current;
        eVchrOrder mVR_Order = eVchrOrder.VchrDt;
        int mVR_VNoFrom = 0;
        int mVR_VNoTo = 0;
        DateTime mDateFrom = new DateTime(ConstantsYears.PYr, 04, 01);
        DateTime mDateTo = new DateTime(2009, 03, 31);

        #region FaHelper
        FaHelper mFaHelper = null;
        #endregion
        /// <summary>
        /// The pCurr and pNext arguments are accepted but not stored.
        /// </summary>
        public RoVchrReg(iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport, FaClyAccInfo pCurr, FaClyAccInfo pNext)
            : base(pClientInfo, eModules.FaVchrReg, pDisplayReport) {
            mClientInterface = pClientInterface;
        }

        #region public propeties
        public iClientInterface FaClient {
            get { return mClientInterface; }
        }

        [System.ComponentModel.Browsable(true)]
        public eYear VR_Year {
            get { return mVR_Year; }
            set { mVR_Year = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public eVchrOrder VR_Order {
            get { return mVR_Order; }
            set { mVR_Order = value; }
        }

        /// <summary>
        /// Voucher-number bounds, shown in the header when the listing order is not by voucher
        /// date.
        /// </summary>
        [TextBox]
        public int VR_VNoFrom {
            get { return mVR_VNoFrom; }
            set { mVR_VNoFrom = value; }
        }

        [TextBox]
        public int VR_VNoTo {
            get { return mVR_VNoTo; }
            set { mVR_VNoTo = value; }
        }

        /// <summary>
        /// While VR_Year is Next this returns the next financial year's start and ignores the
        /// stored value.
        /// </summary>
        public DateTime DateFrom {
            get { return VR_Year == eYear.Next ? UtilsDate.NextFinStart : mDateFrom; }
            set { mDateFrom = value; }
        }
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string VR_DtFrom_Str {
            get { return UtilsDate.DateToString(DateFrom); }
            set { DateFrom = UtilsDate.StringToDate(value); }
        }

        public DateTime DateTo {
            get { return VR_Year == eYear.Next ? UtilsDate.NextFinEnd : mDateTo; }
            set { mDateTo = value; }
        }
        [TextBox(DataUpdate = DataSourceUpdateMode.Never)]
        public string VR_DtTo_Str {
            get { return UtilsDate.DateToString(DateTo); }
            set { DateTo = UtilsDate.StringToDate(value); }
        }
        public DateTime CalculatedDateTo {
            get { return DateTo.AddDays(1); }
        }

        #region FaHelper
        public FaHelper FaHelper {
            get { return mFaHelper; }
            set { mFaHelper = value; }
        }

        /// <summary>
        /// Needs FaHelper to be assigned first, since it reads through it.
        /// </summary>
        public bool HasData {
            get { return mFaHelper.HasData; }
        }
        #endregion
        #endregion

    } // class RoVchrReg

    #region Rep_FaVchrReg
    /// <summary>
    /// Lists every voucher with its debit and credit lines, optional account notes, and grand
    /// totals of both columns.
    /// </summary>
    internal class Rep_FaVchrReg : iTaxRLogic {
        private abstraction.reporting.iRow rr;
        private string[] rValues;

        /// <summary>
        /// Five columns: voucher number, date, particulars, debit and credit.
        /// </summary>
        private int[] iKSz = new int[] { 4, 10, 0, 15, 15 };
        private RHAlignment[] lrc = new RHAlignment[] { 
			RHAlignment.Left,
			RHAlignment.Left,
			RHAlignment.Left,
			RHAlignment.Right,
			RHAlignment.Right
		};

        private RoVchrReg mRepOptions = null;

        internal Rep_FaVchrReg(RoVchrReg pOptions)
            : base(pOptions) {
            mRepOptions = pOptions;
        }

        /// <summary>
        /// Unlike the other two reports, this writes the header and content without checking
        /// HasData, so FaHelper must be set and loaded before it runs.
        /// </summary>
        public override void DefineLogic() {
            string s1 = string.Empty;
            // Ordering by voucher date shows the period in the header; any other order shows the
            // voucher-number range instead, such as "[ Voucher # From : 1 To 40 ]".
            if (mRepOptions.VR_Order == eVchrOrder.VchrDt) {
                s1 = "[For the Period : "
                    + mRepOptions.DateFrom.ToString(@"dd/MM/yyyy")
                    + " To "
                    + mRepOptions.DateTo.ToString(@"dd/MM/yyyy")
                    + "]";
            } else {
                s1 = "[ Voucher # From : " + mRepOptions.VR_VNoFrom + " To " + mRepOptions.VR_VNoTo + " ]";
            }
            string s2 = mRepOptions.FaHelper.FaClyMisc.Co_Name;
            s2 = UtilsString.HasContent(s2) ? s2 : mRepOptions.ClyOffInfo.FullName;

            ConstructCommonHeader(s2, @"V o u c h e r    R e g i s t e r", s1);
            ConstructContent();
        }

        #region ConstructContent
        /// <summary>
        /// Writes one block per voucher in date order, one row per debit or credit line, and a
        /// final row with both totals.
        /// </summary>
        internal void ConstructContent() {
            BrileNex.Fa0910.Data.Fa_Cly_Acc fAcc = null;
            string sLeft, sRight, sAcc, sAccNtes;
            double dg, cg;
            double sTotalDr = 0;
            double sTotalCr = 0;

            iTable tbl = ConstructDefinedTable(report, 90, iKSz, lrc);
            VR_Hdg(tbl);

            FaClyTransColl fctColl = mRepOptions.FaHelper.FaClyTransColl;
            // Sorts the helper's transaction collection by date before listing, so vouchers appear
            // in date order.
            fctColl.SortByDate();
            foreach (Fa_Cly_Tran_Mn fctMn in fctColl) {
                sLeft = fctMn.Vchr_No.ToString();
                sRight = fctMn.Vchr_Date_Str;
                // Counts lines within the voucher so that its number and date are printed only on
                // its first line.
                int i = 1;
                // Builds a collection from the voucher's items and sorts it by Dr/Cr, so the lines
                // of each voucher are grouped by side.
                FaClyTransOthrColl dictOrd = new FaClyTransOthrColl(fctMn.OtherItems);
                dictOrd.SortByDrCr();
                foreach (Fa_Cly_Tran_Othr fctOth in dictOrd) {
                    // Each line's account name is looked up by its Acc_Code in the helper's
                    // account dictionary.
                    fAcc = mRepOptions.FaHelper.DicAccounts[fctOth.Acc_Code];
                    sAcc = fAcc.Acc_Name;
                    if (i > 1) {
                        sLeft = "";
                        sRight = "";
                    }
                    // Dr_Cr 0 puts the amount under debit and 1 under credit; a credit line of 400
                    // gives 0, printed blank, and 400.00, and any other Dr_Cr value adds to
                    // neither column or total.
                    dg = fctOth.Dr_Cr == 0 ? fctOth.Amount : 0;
                    cg = fctOth.Dr_Cr == 1 ? fctOth.Amount : 0;

                    sTotalDr = sTotalDr + dg;
                    sTotalCr = sTotalCr + cg;

                    rValues = new string[5] { sLeft,
                        sRight, sAcc,
                        FormatHelper.Num2Pic(dg, 2, 2, eZeroStyle.Blank), 
                        FormatHelper.Num2Pic(cg, 2, 2, eZeroStyle.Blank) };
                    rr = AddRowToTable(rValues, tbl);

                    // Account notes, when present, get their own indented row in parentheses under
                    // the account name.
                    if (FormatHelper.hasContent(fctOth.Acc_Notes)) {
                        sAccNtes = @"(" + fctOth.Acc_Notes + @")";
                        rValues = new string[5] { "", "", sAccNtes, "", "" };
                        rr = AddRowToTable(rValues, tbl);
                        rr[2].Para.SetIndent(RIndent.First, 2);
                    }
                    i++;
                } // for each other transaction item
            } // for each transaction

            // Grand totals of all debit and credit amounts across every listed voucher.
            rValues = new string[5] { 
				"", "", "", 
				FormatHelper.Num2Pic(sTotalDr,2,2), 
				FormatHelper.Num2Pic(sTotalCr,2,2)};
            rr = AddRowToTable(rValues, tbl);
            rr[3].TotalCell = RTotals.GrandTotal;
            rr[4].TotalCell = RTotals.GrandTotal;
        } // ConstructContent

        /// <summary>
        /// Uses the shared row fields, which ConstructContent sets again before each later use.
        /// </summary>
        void VR_Hdg(iTable iTbl) {
            rValues = new string[] { "Vr.#", "Vchr. Date", "P a r t i c u l a r s", 
            "Amount (Debit)", "Amount (Credit)"};
            rr = AddRowToTable(rValues, iTbl);
            rr.Borders = RBorders.InnerRow;
        }
        #endregion

    } // class Rep_FaVchrReg
    #endregion
    #endregion
}
