/*
 * Accumulates debit and credit totals for a transaction's lines into Summary objects, keyed by a
 * comma-joined list of sorted codes. PutInHashtable splits the transaction into the given
 * account's side and the opposite side. In Cost mode each of the account's lines is keyed by its
 * summary code. In Account mode the key is built from the counter accounts. Because GetSummary
 * reuses entries in htSummaries, repeated calls across transactions add into the same totals, and
 * AccNames later builds a caption from a summary's codes.
 */
using System;
using System.Collections.Generic;
using System.Text;

using BrileNex.Fa0910.Data;

namespace BrileNex.Fa0910.Reports
{
	//
	// To handle transaction entries with multi-line drcr entries
	//
	internal class SummaryMaster
	{
		public enum SummaryMode
		{
			Account,
			Cost
		}

		public Dictionary<string, Summary> htSummaries = new Dictionary<string, Summary>();
		#region  -- PutInHashtable ---------------------------------------------

		public void
		PutInHashtable ( Fa_Cly_Tran_Mn pTransMn, Int32 pAccCode )
		{
			// The Int32 code widens to Int64, and Account mode is used.
			PutInHashtable ( pTransMn, pAccCode, SummaryMode.Account );
		}

		//
		//	SUMMARY KEY IS A SORTED ARRAY OF ACCOUNT CODES
		//
		//	DON'T REFACTOR. LEAVE THE FULL CODE FOR DEBUG WALKING
		//
		public void
		PutInHashtable ( Fa_Cly_Tran_Mn pTransMn, Int64 pAccCode, SummaryMode pMode )
		{
			// Dr_Cr 0 marks the debit side and 1 the credit side. The account must appear in the
			// transaction, because fctoSelf is dereferenced at once.
			Fa_Cly_Tran_Othr fctoSelf	= pTransMn.GetItemWithAccCode ( pAccCode );

			Fa_Cly_Tran_Othr[]	arr_Drs	= pTransMn.GetDrCrItems ( 0 ).ToArray ();
			Fa_Cly_Tran_Othr[]	arr_Crs	= pTransMn.GetDrCrItems ( 1 ).ToArray ();

			Fa_Cly_Tran_Othr[]	self_Items	= fctoSelf.Dr_Cr == 0 ? arr_Drs : arr_Crs;
			Fa_Cly_Tran_Othr[]	othr_Items	= fctoSelf.Dr_Cr == 1 ? arr_Drs : arr_Crs;

			Fa_Cly_Tran_Othr[]	rFctos	= pTransMn.GetItemsWithAccCode ( pAccCode );

			switch ( pMode )
			{
			case SummaryMode.Cost:
				PutCostSummaryInHashtable ( rFctos );
				break;

			case SummaryMode.Account:
			default:
				PutAccountSummaryInHashtable ( rFctos, self_Items, othr_Items );
				break;
			}
		}
		#endregion  ------------------------------------------------------------

		#region  -- PutCostSummaryInHashtable ----------------------------------

		private void
		PutCostSummaryInHashtable ( Fa_Cly_Tran_Othr[] rfctos )
		{
			foreach ( Fa_Cly_Tran_Othr fcto in rfctos )
			{
				// Each of the account's lines is keyed by its own Smry_Code alone, and its amount
				// is posted on its own side.
				Summary s	= GetSummary ( new Int64[] { fcto.Smry_Code } );

				if ( fcto.Dr_Cr == 0 )
				{
					s.mDebit += fcto.Amount;
				}
				else
				{
					s.mCredit += fcto.Amount;
				}
			}
		}
		#endregion  ------------------------------------------------------------

		#region  -- PutAccountSummaryInHashtable --------------------------------

		private void
		PutAccountSummaryInHashtable ( Fa_Cly_Tran_Othr[] rfctos, Fa_Cly_Tran_Othr[] selfItems, Fa_Cly_Tran_Othr[] othrItems )
		{
			Summary s		= null;
			Double	amount	= 0;

			foreach ( Fa_Cly_Tran_Othr fcto in rfctos )
			{
				amount += fcto.Amount;
			}

			// The lengths differ when the account's side also holds other accounts. Example:
			// debits to 10 (500) and 11 (100) against a credit to 20 (600) add all 500 for account
			// 10 to the debit of key "20,". With one debit to 10 (500) against credits to 20 (300)
			// and 30 (200), the lengths match, and the else branch adds debit 300 to "20," and 200
			// to "30,".
			if ( selfItems.Length != rfctos.Length )
			{
				List<Int64> lst_Accs = new List<Int64>();

				for ( Int32 i = 0; i < othrItems.Length; i++ )
				{
					Int64 acc_Code = othrItems[i].Acc_Code;
					if ( ! lst_Accs.Contains ( acc_Code ) )
					{
						lst_Accs.Add ( acc_Code );
					}
				}
				// Sorting makes the same set of counter accounts give one key, whatever order they
				// appear in within the transaction.
				lst_Accs.Sort ();
				Int64[] arr_Accs = lst_Accs.ToArray ();

				s = GetSummary ( arr_Accs );

				// The side of the account's first line decides whether the total goes to debit or
				// credit, so rfctos must not be empty.
				if ( rfctos[0].Dr_Cr == 0 )
				{
					s.mDebit += amount;
				}
				else
				{
					s.mCredit += amount;
				}
			}
			else
			{
				foreach ( Fa_Cly_Tran_Othr othr in othrItems )
				{
					s = GetSummary ( new Int64[] { othr.Acc_Code } );

					if ( rfctos[0].Dr_Cr == 0 )
					{
						s.mDebit += othr.Amount;
					}
					else
					{
						s.mCredit += othr.Amount;
					}
				}
			}
		}
		#endregion  ------------------------------------------------------------

		#region  -- GetSummary -------------------------------------------------

		private Summary
		GetSummary ( Int64[] pSortedCodes )
		{
			StringBuilder sbAccCodes = new StringBuilder();
			for ( Int32 i = 0; i < pSortedCodes.Length; i++ )
			{
				sbAccCodes.Append ( pSortedCodes[i] + "," );
			}
			String accCodes = sbAccCodes.ToString ();
			
			Summary s = null;

			// Example: codes {20, 30} give the key "20,30,". The first call stores a new Summary,
			// and later calls return that same object.
			if ( ! htSummaries.TryGetValue ( accCodes, out s ) )
			{
				s = new Summary ( pSortedCodes, accCodes );
				htSummaries[accCodes] = s;
			}

			return s;
		}
		#endregion  ------------------------------------------------------------
	}

	#region  -- class Summary --------------------------------------------------

	internal class Summary
	{
		internal Int64[]	mSortedAccCodes = null;
		
		internal Double		mDebit		= 0;
		internal Double		mCredit		= 0;

		internal String		mAccCodes	= "";
		//------------------------------------------------------------------------

		internal
		Summary ( Int64[] pSortedCodes, String pAccCodes )
		{
			mSortedAccCodes	= pSortedCodes;
			mAccCodes		= pAccCodes;
		}

		//
		//	Properties
		//
		public Double Debit		{ get { return mDebit; } }

		public Double Credit	{ get { return mCredit; } }

		public String AccNames	( Dictionary<Int64, Fa_Cly_Acc> htAccs )
		{
			StringBuilder sb = new StringBuilder();

			// An empty code array throws IndexOutOfRangeException, and a code missing from htAccs
			// throws KeyNotFoundException.
			Fa_Cly_Acc acc = htAccs[mSortedAccCodes[0]];
			sb.Append ( acc.Acc_Name );

			for ( Int32 i = 1; i < mSortedAccCodes.Length; i++ )
			{
				sb.Append ( ", " );
				acc = htAccs[mSortedAccCodes[i]];
				sb.Append ( acc.Acc_Name );
			}
			
			return sb.ToString ();
		}
	}
	#endregion ---------------------------------------------------------------
}
