/*
 * Supplies lookup data for TDS screens: Ministry holds a fixed code-to-name table and turns it
 * into list items, and TdsUtils maps a form number to mode numbers and builds the section list for
 * a form from Tds_MstSectn.MasterData. The methods keep no state and build a new result on every
 * call.
 */
using System;
using System.Collections;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910;
using BrileNex.eTds0910.Data;
using BrileNex.Apps0910.Data;

namespace BrileNex.eTds0910.Library
{	
	/// <summary>Contains migistry information.</summary>
	internal static class Ministry
	{
		/// <summary>
		/// Column indexes into each row of the ministry table: the code is in column 0 and the
		/// display text in column 1.
		/// </summary>
		public const int iCode = 0;
		public const int iText = 1;
		/// <summary>
		/// Matches the code of the first row, "--": no ministry chosen.
		/// </summary>
		public const int Blank = 0;
		/// <summary>
		/// Matches the code of the last row, "Others".
		/// </summary>
		public const int Other = 99;

        /// <summary>
        /// Builds one item per table row, in table order, with the code parsed to an int, so "01"
        /// becomes 1 and the first row "0" becomes 0, matching Blank; a row whose code is not an
        /// integer would make int.Parse throw.
        /// </summary>
        public static System.Collections.ArrayList Names()
        {
            System.Collections.ArrayList arr = new System.Collections.ArrayList();

            for (int i = 0; i < Ministry.ministry.GetLength(0); i++)
            {
                string ls_Name = Ministry.ministry[i, iText];
                arr.Add(new ListControlItem(ls_Name, int.Parse(Ministry.ministry[i, iCode])));
            }

            return arr;
        }

		/// <summary>Contains ministries.</summary>
		/// <remarks>Each of the innerarrays hold names o ministries and an appropriate code to which.</remarks>
		public static string[,] ministry = { 
			{"0", "--"},
			{"01","Agriculture"},
			{"02","Atomic Energy"},
			{"03","Fertilizers"},
			{"04","Chemicals and Petrochemicals"},
			{"05","Civil Aviation and Tourism"},
			{"06","Coal"},
			{"07","Consumer Affairs, Food and Public Distribution"},
			{"08","Commerce and Textiles"},
			{"09","Environment and Forests and Ministry of Earth Science"},
			{"10","External Affairs and Overseas Indian Affairs"},
			{"11","Finance"},
			{"12","Central Board of Direct Taxes"},
			{"13","Central Board of Excise and Customs"},
			{"14","Contoller of Aid Accounts and Audit"},
			{"15","Central Pension Accounting Office"},
			{"16","Food Processing Industries"},
			{"17","Health and Family Welfare"},
			{"18","Home Affairs and Development of North Eastern Region"},
			{"19","Human Resource Development"},
			{"20","Industry"},
			{"21","Information and Broadcasting"},
			{"22","Telecommunication and Information Technology"},
			{"23","Labour"},
			{"24","Law and Justice and Company Affairs"},
			{"25","Personnel, Public Grievances and Pesions"},
			{"26","Petroleum and Natural Gas"},
			{"27","Plannning, Statistics and Programme Implementation"},
			{"28","Power"},
			{"29","New and Renewable Energy"},
			{"30","Rural Development and Panchayati Raj"},
			{"31","Science And Technology"},
			{"32","Space"},
			{"33","Steel"},
			{"34","Mines"},
			{"35","Social Justice and Empowerment"},
			{"36","Tribal Affairs"},
			{"37","D/o Commerce (Supply Division)"},
			{"38","Shipping and Road Transport and Highways"},
			{"39","Urban Development, Urban Employment and Poverty Alleviation"},
			{"40","Water Resources"},
			{"41","President\'s Secretariat"},
			{"42","Lok Sabha Secretariat"},
			{"43","Rajya Sabha secretariat"},
			{"44","Election Commission"},
			{"45","Ministry of Defence (Controller General of Defence Accounts)"},
			{"46","Ministry of Railways"},
			{"47","Department of Posts"},
			{"48","Department of Telecommunications"},
			{"49","Andaman and Nicobar Islands Administration"},
			{"50","Chandigarh Administration"},
			{"51","Dadra and Nagar Haveli"},
			{"52","Goa, Daman and Diu"},
			{"53","Lakshadweep"},
			{"54","Pondicherry Administration"},
			{"55","Pay and Accounts Officers (Audit)"},
			{"56","Ministry of Non-conventional energy sources"},
			{"57","Government Of NCT of Delhi"},
			{"99","Others"}
           
		};
		
	}
	
	internal static class TdsUtils
	{
        public static int GetDeModeByFormNo(int pFormNo)
        {
            // Forms 1, 4, 8 and 6 have their own mode; any other form number, including 5 and 7,
            // returns the default 2, the same value as form 4.
            int ld_Mode = 2;
            switch (pFormNo)
            {
                case 1:
                    ld_Mode = 12;
                    break;
                case 4:
                    ld_Mode = 2;
                    break;
                case 8:
                    ld_Mode = 6;
                    break;
                case 6:
                    ld_Mode = 10;
                    break;
                case 5:
                    break;
                case 7:
                    break;
            }

            return ld_Mode;
        }

        public static int GetRawChllnModeByFormNo(int pFormNo)
        {
            // Default 3: form 1 gives 9, 4 gives 3, 8 gives 6, 6 gives 12, and any other form
            // gives 3. Each of these is the last element of the triple that
            // GetAllChallanModesByFormNo returns for the same form.
            int ld_Mode = 3;
            switch (pFormNo)
            {
                case 1:
                    ld_Mode = 9;
                    break;
                case 4:
                    ld_Mode = 3;
                    break;
                case 8:
                    ld_Mode = 6;
                    break;
                case 6:
                    ld_Mode = 12;
                    break;
            }

            return ld_Mode;
        }

        public static int[] GetAllChallanModesByFormNo(int pFormNo)
        {
            // Forms without a case, including 5 and 7, get an empty array rather than null, so
            // callers can loop over the result without a check.
            int[] ld_Modes = new int[0];

            switch (pFormNo)
            {
                case 1:
                    ld_Modes = new int[] { 7, 8, 9 };
                    break;
                case 4:
                    ld_Modes = new int[] { 1, 2, 3 };
                    break;
                case 8:  
                    ld_Modes = new int[] { 4, 5, 6 };
                    break;
                case 6:
                    ld_Modes = new int[] { 10, 11, 12 };
                    break;
                case 5:
                    break;
                case 7:
                    break;
            }

            return ld_Modes;

        }

		/// <summary>Provides the array to the combo.</summary>
		/// <returns>Array of ListControlItem which act as key - value items.</returns>
        public static IList MasterSectionsCmbAssign(int pForm)
        {
            // Same list without the leading blank entry.
            return MasterSectionsCmbAssign(pForm, false);
        }

		public static IList MasterSectionsCmbAssign(int pForm, bool pWantBlank)
		{			
			System.Collections.Generic.List<ListControlItem> ll_List = new System.Collections.Generic.List<ListControlItem>();

            // The blank entry comes first and has an empty string as its value.
            if (pWantBlank)
            {
                ll_List.Add(new ListControlItem(" - ", ""));
            }

            // Items follow the order of MasterData; only sections whose Return_Form_No equals
            // pForm are listed, each shown as "section - description" with Tds_SectnCd as its
            // value, so a form with no sections gives an empty list or just the blank entry.
            foreach (Tds_MstSectn lMstSectn in Tds_MstSectn.MasterData)
            {
                if (lMstSectn.Return_Form_No == pForm)
                {
                    ll_List.Add(new ListControlItem(lMstSectn.Tds_Sectn + " - " + lMstSectn.Desc, lMstSectn.Tds_SectnCd));
                }
            }
			return ll_List;
		}
	}
}
