using System;
using System.Collections.Generic;

namespace BrileNex.ITax0910.Reports
{
	using BrileNex.Apps0910.Data;
	using BrileNex.Apps0910.Library;
	using abstraction.reporting;
	using BrileNex.ITax0910.Data;

	/// <summary>
	/// Report to print 'Income from House Property' in IT Return: each property's annual value,
	/// the deductions of sections 23 and 24, the arrears of sections 25A/25B, and the total with the
	/// minors' house property incomes clubbed. A self-occupied property has a nil annual value and
	/// its interest on borrowed capital is allowed up to Rs.1,50,000 in all.
	/// </summary>
	internal class RepHp : iTaxRLogic
	{
		#region MEMBERS/PROP/CONSTRUCTORS
		private const double cSopInterestCap = 150000d;
		private const double cRepairsRate = 0.30d;

		private RoHp mRepOptions = null;
		private iRow rr;
		private string[] rValues;

		internal RepHp(RoHp pOptions) : base(pOptions)
		{
			mRepOptions = pOptions;
		}

		/// <summary>True for the self-occupied properties.</summary>
		private bool IsSelfOccupied
		{
			get { return mRepOptions.ReportModule == eModules.HpSop || mRepOptions.ReportModule == eModules.IT_RetHp_Sold; }
		}
		#endregion

		#region REPORT LOGIC

		public override void DefineLogic()
		{
			string lMnrCd = IsSelfOccupied ? "071_SOP" : "071_OHP";
			bool lMinors = mRepOptions.MinorInfo != null && mRepOptions.MinorInfo.HasData(lMnrCd);
			if ((mRepOptions.Info != null && mRepOptions.Info.HasData) || lMinors)
			{
				ConstructAnxHeader(mRepOptions.ClyOffInfo);
				constructPageTitle(IsSelfOccupied ? "INCOME FROM HOUSE PROPERTY (SELF OCCUPIED)" : "INCOME FROM HOUSE PROPERTY (LET OUT)");
				constructContent(lMnrCd);
				if (mRepOptions.Info != null && mRepOptions.Info.AnxNotes != null) AnxNotes(mRepOptions.Info.AnxNotes);
			}
		}

		private void constructContent(string pMnrCd)
		{
			// Columns are 0 serial, 1 description, 2 inner amounts and 3 property totals.
			iTable lTbl = ConstructDefinedTable(report, new int[] { 3, 0, 12, 14 },
				new RHAlignment[] { RHAlignment.Left, RHAlignment.Left, RHAlignment.Right, RHAlignment.Right });
			double lTotal = 0, lSopInterest = 0;
			int lSrl = 1;

			Anx_Hp_Mn[] lHps = mRepOptions.Info == null ? new Anx_Hp_Mn[0] : mRepOptions.Info.HpsMn;
			foreach (Anx_Hp_Mn lHp in lHps)
			{
				rr = AddRowToTable(new string[] { (lSrl++) + ".", Address(lHp), "", "" }, lTbl);
				rr[1].TextStyle = RTextStyle.Bold;
				if (UtilsString.HasContent(lHp.Tenant_Nm))
					AddRowToTable(new string[] { "", "Tenant : " + lHp.Tenant_Nm + (UtilsString.HasContent(lHp.Tenant_PAN) ? "  PAN : " + lHp.Tenant_PAN : ""), "", "" }, lTbl);

				double lNav = 0;
				if (!IsSelfOccupied)
				{
					// Hp_NRV is the gross annual value; Annual_Val is the net value the screen stores
					// (gross less unrealised rent and municipal taxes), as uITR reads them.
					AmountRow(lTbl, "Gross Annual Value u/s.23(1)", lHp.Hp_NRV);
					AmountRow(lTbl, "Less : Unrealised Rent", lHp.Rent_UnRealised);
					AmountRow(lTbl, "Less : Municipal Taxes paid", lHp.Hp_MuncplTax);
					lNav = lHp.Annual_Val;
				}
				rr = AmountRow(lTbl, IsSelfOccupied ? "Annual Value u/s.23(2) (Self Occupied)" : "Net Annual Value", lNav);
				rr[2].TotalCell = RTotals.Total;

				double lRepairs = (!IsSelfOccupied && lHp.Hp_Repairs == 1 && lNav > 0) ? Math.Round(lNav * cRepairsRate, 0) : 0;
				if (lRepairs != 0) AmountRow(lTbl, "Less : 30% for Repairs u/s.24(a)", lRepairs);

				double lDedn = 0;
				foreach (Anx_Hp_Othr lOthr in lHp.OthersDedn)
				{
					AmountRow(lTbl, "Less : " + (UtilsString.HasContent(lOthr.P_Items) ? lOthr.P_Items : "Interest u/s.24(b)"), lOthr.P_Amount);
					lDedn += lOthr.P_Amount;
				}
				if (IsSelfOccupied)
				{
					// The interest allowed on all self-occupied properties together is capped.
					double lAllowed = Math.Max(0, Math.Min(lDedn, cSopInterestCap - lSopInterest));
					if (lAllowed != lDedn) AmountRow(lTbl, "Interest restricted to Rs.1,50,000 u/s.24(b)", lAllowed);
					lSopInterest += lAllowed;
					lDedn = lAllowed;
				}

				double lArrears = lHp.Hp_Arr_25A + lHp.Hp_Arr_25B;
				if (lArrears != 0) AmountRow(lTbl, "Add : Arrears of Rent u/s.25A/25B", lArrears);

				double lIncome = lNav - lRepairs - lDedn + lArrears;
				rValues = new string[] { "", "Income from this Property", "", FormatHelper.Num2Pic(lIncome, 2) };
				rr = AddRowToTable(rValues, lTbl);
				rr[3].TotalCell = RTotals.Total;
				if (lHp.Tds != 0) AmountRow(lTbl, "(Tax Deducted at Source : " + FormatHelper.Num2Pic(lHp.Tds, 2) + ")", 0);
				AddRowToTable(lTbl, 4);
				lTotal += lIncome;
			}

			double lMinor = mRepOptions.MinorInfo == null ? 0 : new Cal_MinorIncm(mRepOptions.MinorInfo, pMnrCd).dMnrIncm;
			if (lMinor != 0)
			{
				rValues = new string[] { "", "Add : Minor's Income clubbed u/s.64(1A)", "", FormatHelper.Num2Pic(lMinor, 2) };
				AddRowToTable(rValues, lTbl);
			}

			rValues = new string[] { "", "TOTAL INCOME FROM HOUSE PROPERTY", "", FormatHelper.Num2Pic(lTotal + lMinor, 2) };
			rr = AddRowToTable(rValues, lTbl);
			rr[1].TextStyle = RTextStyle.Bold;
			rr[3].TotalCell = RTotals.GrandTotal;

			string lSfx = IsSelfOccupied ? "HpS" : "HpO";
			SaveAsFinalValue("FnlOrg_" + lSfx, lTotal + lMinor);
			SaveAsFinalValue("MnrFnl_" + lSfx, lMinor);
		}

		private iRow AmountRow(iTable pTbl, string pDesc, double pAmt)
		{
			rValues = new string[] { "", pDesc, pAmt == 0 ? "" : FormatHelper.Num2Pic(pAmt, 2), "" };
			return AddRowToTable(rValues, pTbl);
		}

		private static string Address(Anx_Hp_Mn pHp)
		{
			string lAddr = pHp.Hp_Addrs;
			if (UtilsString.HasContent(pHp.Hp_City)) lAddr += ", " + pHp.Hp_City;
			if (UtilsString.HasContent(pHp.Hp_Pin)) lAddr += " - " + pHp.Hp_Pin;
			return lAddr;
		}
		#endregion
	}
}
