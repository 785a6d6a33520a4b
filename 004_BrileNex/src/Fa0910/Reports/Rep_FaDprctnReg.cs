/*
 * Renders a depreciation register. DefineLogic puts the company name in the common header, then
 * calls ConstructContent_B unless the first entry uses method 2 for a non-company client.
 * ConstructContent_B adds two heading rows through DprHdg_B and then one row per entry in
 * DprInfo.DprMns. The fields rr, rValues, iKSz and lrc are scratch state shared by these methods.
 */
using System;

using abstraction.reporting;

using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Library;

using BrileNex.Apps0910.Reports;

using BrileNex.Apps0910.Library;

using BrileNex.ITax0910.Reports;

namespace BrileNex.Fa0910.Reports
{
	internal class Rep_FaDprctnReg : iTaxRLogic
	{
		private iRow		rr;
		private String[]	rValues;

		private Int32[]		iKSz;

		private RHAlignment[]	lrc;

		private Boolean		mbIsCompany				= false;

		private RoDprctnReg			mRepOptions		= null;

		internal
		Rep_FaDprctnReg ( RoDprctnReg pOptions )
		: base ( pOptions )
		{
			mRepOptions		= pOptions;
			// True when the client's status text occurs within "LTO"; for such clients the
			// register is built even when the first entry uses method 2.
			mbIsCompany		= "LTO".IndexOf ( mRepOptions.ClyOffInfo.Status ) != -1;
		}

		public override void
		DefineLogic ()
		{
			String				strHdgCo		= String.Empty;

			Fa_Cly_Misc			fcmInfo			= mRepOptions.DprInfo.FaClyMisc[0];
			
			String				strCo			= fcmInfo.Co_Name;

			// Uses the client's full name when the company name on the first misc record is empty;
			// FaClyMisc must hold at least one record.
			strCo				= strCo.HasContent () ? strCo : mRepOptions.ClyOffInfo.FullName;

			strHdgCo			= strCo;

			ConstructCommonHeader ( strHdgCo, new String[] { "" });

			// With no entries only the header is produced; the method test reads only the first
			// entry, so it decides for every row.
			if ( mRepOptions.DprInfo.DprMns.Length > 0 )
			{
				if ( mRepOptions.DprInfo.DprMns[0].Dpr_Method != 2 || mbIsCompany )
				{
					ConstructContent_B ();
				}
			}
		}

		#region  -- ConstructContent_B ---------------------------------------------------
		internal void
		ConstructContent_B ()
		{
			Int32			sl		= 1;

			String			accName;

			Double			d	= 0;
			Double			dprRate;

			iTable			iTbl;

			Double			amount;

			Fa_Cly_Acc		fa	= null;
			
			// Twelve sizes and twelve alignments, one per column; every row added to this table
			// carries twelve values.
			iKSz			= new Int32[] { 2, 0, 
									13, 13, 13, 13, 13,
									13, 13, 13, 13, 13 };

			lrc				= new RHAlignment[] {	RHAlignment.None, RHAlignment.None,
													RHAlignment.Center, RHAlignment.Center, RHAlignment.Center, RHAlignment.Center,
													RHAlignment.Center, RHAlignment.Center, RHAlignment.Center,
													RHAlignment.Center, RHAlignment.Center, RHAlignment.Center };

			iTbl			= ConstructDefinedTable ( report, 170, iKSz, lrc );
			//--------------------------------------------------------
			DprHdg_B ( iTbl );
			//--------------------------------------------------------
			FaClyAccColl	rAccs;

			foreach ( Fa_Cly_DprMn dpr_Mn in mRepOptions.DprInfo.DprMns )
			{
				rAccs		= new FaClyAccColl ( mRepOptions.DprInfo.MstClyAcc );

				fa			= rAccs[dpr_Mn.Acc_Code];
				accName		= fa.Acc_Name;

				// Example: opening 1000, additions 200 and 100, deductions 100 give amount 300 and
				// d 1200. At a rate of 15 the year's charge is 1200 × 0.15 = 180.
				amount		= dpr_Mn.Dpr_Add_B4S + dpr_Mn.Dpr_Add_AfS;

				d			= (dpr_Mn.Dpr_Opng + amount - dpr_Mn.Dpr_Dedtns);
				dprRate		= d * ( dpr_Mn.Dpr_Rate / 100 );

				// Continuing the example, with 400 provided earlier and 20 written back, total
				// depreciation is 400 + 180 − 20 = 560 and the net block is 1200 − 560 = 640. A
				// zero opening balance shows as a dash; other zeros are blank.
				rValues		= new String[]
							{
								( sl++ ).ToString (), accName,
								dpr_Mn.Dpr_Opng.Num2Pic ( 2, eZeroStyle.Dash ),
								amount.Num2Pic ( 2, eZeroStyle.Blank ),
								dpr_Mn.Dpr_Dedtns.Num2Pic ( 2, eZeroStyle.Blank ),
								d.Num2Pic ( 2, eZeroStyle.Blank ),
								dpr_Mn.Dpr_UpTo31_3.Num2Pic ( 2, eZeroStyle.Blank ),
								dprRate.Num2Pic ( 2, eZeroStyle.Blank ),
								dpr_Mn.Dpr_WrtnBakInYr.Num2Pic ( 2, eZeroStyle.Blank ),
								( dpr_Mn.Dpr_UpTo31_3 + dprRate - dpr_Mn.Dpr_WrtnBakInYr ).Num2Pic ( 2, eZeroStyle.Blank ),
								( d - ( dpr_Mn.Dpr_UpTo31_3 + dprRate - dpr_Mn.Dpr_WrtnBakInYr ) ).Num2Pic ( 2, eZeroStyle.Blank ),
								dpr_Mn.Net_PrvsYr.Num2Pic ( 2, eZeroStyle.Blank )
							};

				rr = AddRowToTable ( rValues, iTbl );
			}
		}

		private void
		DprHdg_B ( iTable iTbl )
		{
			iTbl.TextSize = RTextSize.Medium;
			rValues = new String[] { "", "", "", "G R O S S   B L O C K" ,"", "", "D E P R E C I A T I O N", "", "", "", "N E T   B L O C K", "" };

			rr = AddRowToTable ( rValues, iTbl );
			rr.MergeMany ( 3, 3 );
			rr.MergeMany ( 6, 4 );
			rr.MergeMany ( 10, 2 );

			rValues = new String[] { "Sl", "", "As At", "", "", "", "Provided Upto",
										"Provided during", "Written Back", "", "As at", "As at" };
			rr = AddRowToTable ( rValues, iTbl );

			// These assignments replace the text of all twelve cells in the row just added.
			rr[0].Text	= "No";
			rr[1].Text	= "P a r t i c u l a r s";
			rr[2].Text	= "31/03/89";
			rr[3].Text	= ".......Additions";
			rr[4].Text	= ".....Deductions";
			rr[5].Text	= "......Total.....";
			rr[6].Text	= " 31/03/89";
			rr[7].Text	= "the Year.";
			rr[8].Text	= "during the Year";
			rr[9].Text	= "......Total.....";
			rr[10].Text	= "31/03/90";
			rr[11].Text	= "31/03/89";

			rr.Borders = RBorders.All;
		}
		#endregion ---------------------------------------------
	}
}
