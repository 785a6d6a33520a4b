/*
 * Deductor type codes 1 to 16. The static constructor fills a description, a one-letter value and
 * the numeric code for each. GetSectn24Q maps a code to one of two section strings.
 */
namespace BrileNex.eTds0910.Library
{
    internal static class DdctrType
    {
        public const int CGovt = 1;
        public const int SGovt = 2;
        public const int CGSB = 3;
        public const int SGSB = 4;
        public const int CGAB = 5;
        public const int SGAB = 6;
        public const int CGLA = 7;
        public const int SGLA = 8;
        public const int Co = 9;
        public const int BrDiv = 10;
        public const int Aop = 11;
        public const int Trust = 12;
        public const int Ajp = 13;
        public const int Boi = 14;
        public const int Invdl = 15;
        public const int Firm = 16;

        /// <summary>
        /// Each array has Firm (16) slots, so a code's data sits at index code minus one. For
        /// example, Co (9) is at index 8.
        /// </summary>
        public static string[] sDesc = new string[Firm];
        public static string[] sValue = new string[Firm];
        public static int[] iValue = new int[Firm];

        /// <summary>
        /// The strings must be assigned in constant order, because iNdx only counts upward.
        /// Inserting a line shifts every later description onto the wrong code.
        /// </summary>
        static DdctrType()
        {
            int iNdx = 0;

            sDesc[iNdx++] = "Central Government";
            sDesc[iNdx++] = "State Government";
            sDesc[iNdx++] = "Statutory body (Central Govt.)";
            sDesc[iNdx++] = "Statutory body (State Govt.)";
            sDesc[iNdx++] = "Autonomous body (Central Govt.)";
            sDesc[iNdx++] = "Autonomous body (State Govt.)";
            sDesc[iNdx++] = "Local Authority (Central Govt.)";
            sDesc[iNdx++] = "Local Authority (State Govt.)";
            sDesc[iNdx++] = "Company";
            sDesc[iNdx++] = "Branch / Division of Company";
            sDesc[iNdx++] = "Association of Person (AOP)";
            sDesc[iNdx++] = "Association of Person (Trust)";
            sDesc[iNdx++] = "Artificial Juridical Person";
            sDesc[iNdx++] = "Body of Individuals";
            sDesc[iNdx++] = "Individual/HUF";
            sDesc[iNdx++] = "Firm";

            sValue[0] = "A";
            sValue[1] = "S";
            sValue[2] = "D";
            sValue[3] = "E";
            sValue[4] = "G";
            sValue[5] = "H";
            sValue[6] = "L";
            sValue[7] = "N";
            sValue[8] = "K";
            sValue[9] = "M";
            sValue[10] = "P";
            sValue[11] = "T";
            sValue[12] = "J";
            sValue[13] = "B";
            sValue[14] = "Q";
            sValue[15] = "F";
            // iValue is set to 1 through 16, which keeps it in line with the constants.
            for (int i = 0; i < sValue.Length; i++) iValue[i] = i + 1;
        }

        /// <summary>
        /// Codes 1 to 8 return "92A". Every other value returns "92B", including codes outside 1 to
        /// 16. For example, 9 gives "92B".
        /// </summary>
        public static string GetSectn24Q(int pVal)
        {
            const string SectGovt = "92A";
            const string SectOthers = "92B";
            string sVal = SectOthers;

            switch (pVal)
            {
                case 1:                     //CG,
                case 2:                     //SG,
                case 3:                     //CGSB,
                case 4:                     //SGSB,
                case 5:                     //CGAB,
                case 6:                     //SGAB,
                case 7:                     //CGLA,
                case 8:                     //SGLA,
                    sVal = SectGovt; break;
            }
            return sVal;
        }
    }
}
