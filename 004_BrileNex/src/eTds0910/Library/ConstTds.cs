/*
 * Groups int, string and enum constants for TDS forms: counter sizes, update flags, challan and
 * data-entry modes, return form numbers, revision states, quarters and ordering choices.
 */
using tattva2.db;

namespace BrileNex.eTds0910.Library
{
    static class ConstTds
    {
        public const int DeCtrSz = 8;
        public const int ChlnCtrSz = 5;

        /// <summary>
        /// The update flags are strings, not ints or bools, so comparisons must be made against
        /// these string values.
        /// </summary>
        public const string Rec_Update = "1";
        public const string Rec_DontUpdate = "0";

        public const string FvuVersion = "2.130";
    }

    static class TdsChllnMode
    {
        /// <summary>
        /// Values run in threes per form, Adv, Calcu, Raw, with forms ordered 26Q, 27EQ, 24Q, 27Q.
        /// For example, Raw24Q is 3 times 2 plus 3, which gives 9.
        /// </summary>
        public const int Adv26Q = 1;
        public const int Calcu26Q = 2;
        public const int Raw26Q = 3;
        public const int Adv27EQ = 4;
        public const int Calcu27EQ = 5;
        public const int Raw27EQ = 6;
        public const int Adv24Q = 7;
        public const int Calcu24Q = 8;
        public const int Raw24Q = 9;
        public const int Adv27Q = 10;
        public const int Calcu27Q = 11;
        public const int Raw27Q = 12;
    }

    static class TdsDdctee_Of
    {
        public const int Blank = 0;
        public const int Tds = 1;
        public const int Sal = 2;
    }

    static class TdsDeMode
    {
        /// <summary>
        /// Values are not contiguous: 3, 4, 7 and 8 are unused, and each Raw value is its Data
        /// value plus one.
        /// </summary>
        public const int Data26Q = 1;
        public const int Raw26Q = 2;
        public const int Data27EQ = 5;
        public const int Raw27EQ = 6;
        public const int Data27Q = 9;
        public const int Raw27Q = 10;
        public const int Data24Q = 11;
        public const int Raw24Q = 12;

        
    }

    static class TdsPveNve
    {
        public const int Pve = 0;
        public const int Nve = 1;
    }

    static class TdsRetForms
    {
        /// <summary>
        /// Form numbering follows a different order than the mode classes above, so these values
        /// cannot be mapped to them arithmetically.
        /// </summary>
        public const int F24Q = 1;
        public const int F26Q = 2;
        public const int F27EQ = 3;
        public const int F27Q = 4;
    }

    static class TdsRevisionState
    {
        public const int Normal = 1;
        public const int Modified_Auto = 2;
        public const int Modified_Manual = 3;
        public const int Modified_PAN = 4;
        public const int Modified_Ddctee_PanOthr = 5;
        public const int Deleted = 6;
        public const int DeletedModifyAuto = 7;
        public const int DeletedModifyManual = 8;
        public const int New = 9;
    }

    enum eRepAllPartic
    {
        All,
        Partic
    }

    enum eTdsOrder
    {
        Deductee,
        Section
    }

    enum eTdsQrtr
    {
        /// <summary>
        /// Quarters start at 1, so default(eTdsQrtr), which is 0, names no quarter.
        /// </summary>
        Q1=1,
        Q2,
        Q3,
        Q4
    }

    /// <summary>
    /// Implicit values from 0 to 7, so C9 is 5, CNCL is 6 and Empty (no mode) 7. The name digits are
    /// not the numeric values.
    /// </summary>
    enum eTds_RvsdMode
    {
        C1, 
        C2,
        C3,
        C4,
        C5,
        C9,
        CNCL,
        Empty
    }
}
