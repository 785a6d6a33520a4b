/*
 * Converts amounts into words using Indian grouping, filters and looks up parameter lists by their
 * fixed code, and wraps Anx_Sal_Othr rows in typed views. NumberInWordsChlln splits a value into
 * crores, lacs, thousands, hundreds and two-digit groups and fills the parts of a NumberInWords.
 * NumberInWordsDecimal pairs the words for the whole part with the words for the fractional part.
 * Each SubParamItem subclass holds one row, looks up that row's Parameter in MasterParams when it
 * is built, and exposes the row's generic Amt and Int columns under its own names; its getters and
 * setters read and write that same row. LstPrmObjs and UserParams find entries by P_Fix_Cd with a
 * linear scan.
 */
using System;
using System.Collections.Generic;
using System.Text;

using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Library
{
    /// <summary>
    /// Result of converting a double: words for the whole number plus optional words for the
    /// fraction. NumberInWordsChlln.Figures2WordsIndian(double, int, string) fills both fields, and
    /// decimals stays null when the scaled fraction rounds to zero.
    /// </summary>
    internal class NumberInWordsDecimal
    {
        internal NumberInWords wholenum;
        internal NumberInWords decimals;

        public NumberInWords WholeNum
        {
            get { return wholenum; }
        }

        public NumberInWords Decimals
        {
            get { return decimals; }
        }

        /// <summary>
        /// Joins the whole part, the connector and the fractional part with single spaces. With
        /// connector "And Paise" and parts that print as Twelve and Fifty, the result is "Twelve
        /// And Paise Fifty". A null connector becomes empty, which leaves two spaces between the
        /// parts. When decimals is null, only the whole part is returned.
        /// </summary>
        public string ToString(string decimalString)
        {
            if (decimalString == null) decimalString = string.Empty;

            StringBuilder sb = new StringBuilder(wholenum.ToString());
            if (decimals != null)
                sb.Append(" " + decimalString + " " + decimals);

            return sb.ToString();
        }

        /// <summary>
        /// Uses "And Paise" as the default connector.
        /// </summary>
        public override string ToString()
        {
            return ToString("And Paise");
        }
    }

    /// <summary>
    /// Converts zero or positive numbers into words using Indian grouping: crore (10,000,000), lac
    /// (100,000), thousand and hundred. The static long fields are the divisors for each splitting
    /// step.
    /// </summary>
    internal class NumberInWordsChlln
    {
        /// <summary>
        /// Divisor for the crore group. Anything at or above it is passed back to
        /// Figures2WordsIndian recursively, so a crore count can itself run into crores.
        /// </summary>
        private static long Figures2WordsIndianLimit = 10000000;
        private static long OneLac = (long)100000;
        private static long OneThousand = (long)1000;
        private static long OneHundred = (long)100;
        private static long Ten = (long)10;
        private static long Zero = (long)0;

        /// <summary>
        /// Member names are the words themselves, so ToString on a value gives its spelling.
        /// Figures2Words2Digits only needs 0 to 20 and the multiples of ten up to 90. Hundred and
        /// above are defined, but that converter never reaches them because its input is at most
        /// 99.
        /// </summary>
        private enum FiguresInWords : long
        {
            Zero = 0,
            One,
            Two,
            Three,
            Four,
            Five,
            Six,
            Seven,
            Eight,
            Nine,
            Ten,
            Eleven,
            Twelve,
            Thirteen,
            Fourteen,
            Fifteen,
            Sixteen,
            Seventeen,
            Eighteen,
            Nineteen,
            Twenty,
            Thirty = 30,
            Forty = 40,
            Fifty = 50,
            Sixty = 60,
            Seventy = 70,
            Eighty = 80,
            Ninety = 90,
            Hundred = 100,
            Thousand = 1000,
            Lac = (int)1e05,
            Crore = (int)1e07
        }

        /// <summary>
        /// Two decimal places and an empty connector.
        /// </summary>
        public static NumberInWordsDecimal Figures2WordsIndian(double value)
        {
            return Figures2WordsIndian(value, string.Empty);
        }

        /// <summary>
        /// Zero decimal places, so Math.Pow(10, 0) is 1. An int has no fraction, so decimals stays
        /// null for every int input.
        /// </summary>
        public static NumberInWordsDecimal Figures2WordsIndian(int value)
        {
            return Figures2WordsIndian(value, 0, string.Empty);
        }

        public static NumberInWordsDecimal Figures2WordsIndian(double value, string decimalString)
        {
            return Figures2WordsIndian(value, 2, decimalString);
        }

        /// <summary>
        /// Splits value into its floor and its fraction. The floor is converted as a long. The
        /// fraction is scaled by 10^decimalPlaces and rounded to the nearest integer by
        /// Convert.ToInt16, which also absorbs binary error. For 12.34: floor 12, fraction
        /// 0.33999…, scaled 33.999…, rounded 34, which reads as "Thirty Four".
        /// </summary>
        public static NumberInWordsDecimal Figures2WordsIndian(double value, int decimalPlaces, string decimalString)
        {
            if (decimalString == null) decimalString = string.Empty;

            // Math.Floor keeps the fraction in the subtraction below non-negative for positive
            // input. A negative value gives a negative floor, which the long overload rejects.
            Int64 temp = Convert.ToInt64(Math.Floor(value));
            NumberInWordsDecimal decimalObject = new NumberInWordsDecimal();
            decimalObject.wholenum = Figures2WordsIndian(temp);

            // A scaled fraction that rounds to zero leaves decimals null. For 5.001 with two
            // places: 0.001 × 100 = 0.1, which rounds to 0. Exact halves follow Convert's
            // round-half-to-even rule.
            Int64 Decimals = Convert.ToInt16((value - temp) * Math.Pow(10, decimalPlaces));
            if (Decimals != 0)
                decimalObject.decimals = Figures2WordsIndian(Decimals);

            return decimalObject;

        }

        /// <summary>
        /// Fills a NumberInWords one group at a time. For 12,345,678, DivRem by 10,000,000 gives 1
        /// remainder 2,345,678, so crores holds the words for 1. Then lacs gets 23 ("Twenty Three")
        /// with remainder 45,678, thousands gets 45 ("Forty Five") with remainder 678, and hundreds
        /// gets 6 ("Six") with remainder 78. Groups that are zero are skipped, so for 0 none of
        /// these parts is assigned.
        /// </summary>
        public static NumberInWords Figures2WordsIndian(long value)
        {
            NumberInWords nbrWords = new NumberInWords();
            // Only zero and positive values are converted; the exception message carries the
            // rejected value.
            if (value < 0) throw new ArgumentOutOfRangeException("Zero or Positive Values Only : " + value.ToString() + " !!");

            long remn;
            long quotient = Math.DivRem(value, Figures2WordsIndianLimit, out remn);
            // The crore count is converted by recursion and stored as text, so a count above 99
            // gets its own lacs, thousands and so on. For 1,500,000,000 the count is 150, which
            // splits further into hundreds "One" and a remainder "Fifty".
            if (quotient > 0)
                nbrWords.crores = Figures2WordsIndian(Convert.ToInt64(value / Figures2WordsIndianLimit)).ToString();

            // Each later group applies only when the remainder reaches its divisor. After each
            // DivRem the remainder is below that divisor, so every quotient passed to
            // Figures2Words2Digits is between 1 and 99.
            if (remn >= OneLac)
            {
                quotient = Math.DivRem(remn, OneLac, out remn);
                nbrWords.lacs = Figures2Words2Digits(quotient);
            }

            if (remn >= OneThousand)
            {
                quotient = Math.DivRem(remn, OneThousand, out remn);
                nbrWords.thousands = Figures2Words2Digits(quotient);
            }

            if (remn >= OneHundred)
            {
                quotient = Math.DivRem(remn, OneHundred, out remn);
                nbrWords.hundreds = Figures2Words2Digits(quotient);
            }

            // remn is now below 100, and unitstens gets the whole two-digit remainder as words: 78
            // gives "Seventy Eight".
            if (remn > Zero)
                nbrWords.unitstens = Figures2Words2Digits(remn);

            // The same remainder is also split into digits. tens gets the word for the tens digit
            // itself (78 gives "Seven") and units gets the last digit ("Eight"). A remainder such
            // as 40 sets unitstens and tens but leaves units unset.
            if (remn >= Ten)
            {
                quotient = Math.DivRem(remn, Ten, out remn);
                nbrWords.tens = Figures2Words2Digits(quotient);
            }

            if (remn > Zero)
                nbrWords.units = Figures2Words2Digits(remn);

            return nbrWords;
        }

        /// <summary>
        /// Spells 0 to 99. Enum members cover 0 to 20 and the round tens directly. Any other value
        /// is split by DivRem and joined: 47 becomes 4 and 7, the 4 is scaled back to 40, and the
        /// result is "Forty Seven". The split branch never gets a zero unit, because every multiple
        /// of ten up to 90 is defined. 0 would give "Zero", but the callers above only pass values
        /// greater than zero.
        /// </summary>
        private static string Figures2Words2Digits(long value)
        {
            if (value < Zero || value > 99)
                throw new ArgumentOutOfRangeException("Valid Range : 0 to 99 Only !!");

            // IsDefined gets a boxed long, which matches the enum's long underlying type as the
            // check requires.
            if (Enum.IsDefined(typeof(FiguresInWords), value))
            {
                return ((FiguresInWords)value).ToString();
            }
            else
            {
                long units;
                value = Math.DivRem(value, 10, out units);
                value = value * 10;
                string words = String.Empty;
                words += ((FiguresInWords)value).ToString();
                words += " " + ((FiguresInWords)units).ToString();
                return words;
            }
        }
    }

    /// <summary>
    /// Parameter list that can be filtered by P_Fix_Cd. Both indexers return a new list in the
    /// original order, never null, and the list is empty when nothing matches. The single-key
    /// indexer uses exact matching.
    /// </summary>
    internal class LstPrmObjs : List<iParameterObject>
    {
        public LstPrmObjs this[string pFixCd]
        {
            get { return this[pFixCd, false]; }
        }

        public LstPrmObjs this[string pFixCd, bool pStartsWith]
        {
            get
            {
                LstPrmObjs objs = new LstPrmObjs();
                iParameterObject pm;

                // Prefix mode uses string.StartsWith(string), which compares under the current
                // culture. The exact branch uses Equals, which is ordinal.
                if (pStartsWith)
                {
                    foreach (iParameterObject  myPm in this)
                    {
                        pm = (iParameterObject)myPm;
                        if (pm.P_Fix_Cd.StartsWith(pFixCd))
                        {
                            objs.Add(pm);
                        }
                    }
                }
                else
                {
                    foreach (iParameterObject myPm in this)
                    {
                        pm = (iParameterObject)myPm;
                        if (pm.P_Fix_Cd.Equals(pFixCd))
                        {
                            objs.Add(pm);
                        }
                    }
                }

                return objs;
            }
        }
    }

    /// <summary>
    /// Base for typed views over one parameter row. The constructor looks up the row's master
    /// Parameter by P_Fix_Cd and builds one SubParamDetails per sub-parameter from its
    /// P_Option_Desc and the row type T. The string indexer then finds those details by FieldName,
    /// which is how subclasses resolve display text such as CityDesc.
    /// </summary>
    internal abstract class SubParamItem<T> where T : iParameterObject
    {
        private T mData = default(T);
        private Parameter mParameter = null;
        /// <summary>
        /// Starts as empty arrays, not null, so the indexer's loop finds nothing when the master
        /// lookup fails.
        /// </summary>
        private Parameter[] mSubParams = new Parameter[] { };
        private SubParamDetails[] mSubParamData = new SubParamDetails[] { };

        protected SubParamItem(T pItem)
        {
            // Must be set first, because the lookup on the next line reads P_Fix_Cd through
            // RowData.
            mData = pItem;
            // The singleton is cast to ParamColl to reach GetByPFixCd. A null result leaves both
            // sub-parameter arrays empty.
            mParameter = ((ParamColl)MasterParams.Instance).GetByPFixCd(this.RowData.P_Fix_Cd);

            if (mParameter != null)
            {
                mSubParams = mParameter.SubParams;
                // mSubParamData is index-aligned with mSubParams.
                mSubParamData = new SubParamDetails[mSubParams.Length];

                Type type = typeof(T);

                for (int i = 0; i < mSubParams.Length; i++)
                    mSubParamData[i] = new SubParamDetails(mSubParams[i].P_Option_Desc, type);
            }
        }

        public T RowData
        {
            get
            {
                return mData;
            }
        }

        public Parameter Parameter { get { return mParameter; } }

        /// <summary>
        /// Returns the first details whose FieldName equals the name (ordinal, case-sensitive), or
        /// null when none does.
        /// </summary>
        public SubParamDetails this[string pPropertyName]
        {
            get
            {
                SubParamDetails sub = null;

                foreach (SubParamDetails myDatum in mSubParamData)
                {
                    SubParamDetails datum = (SubParamDetails)myDatum;

                    if (datum.FieldName.Equals(pPropertyName))
                    {
                        sub = datum;
                        break;
                    }
                }

                return sub;
            }
        }
    }

    /// <summary>
    /// View of an Anx_Sal_Othr row: HraReceived, AnnualSalary and ActualRentPaid in Amt1 to Amt3,
    /// AnyOtherResidence in Int_1 and City in Int_2.
    /// </summary>
    internal class SalaryHra : SubParamItem<Anx_Sal_Othr>
    {
        #region Lists

        public const int UnknownCity = 0;
        public const int MetroCity = 1;
        public const int OtherCities = 2;

        /// <summary>
        /// Evaluates to "0|1|2". It pairs by position with CityDescValues, whose first entry is
        /// blank, so UnknownCity has an empty description.
        /// </summary>
        public static readonly string CityFixedValues = UnknownCity + "|" + MetroCity + "|" + OtherCities;
        public static readonly string CityDescValues = "|Metro City|Other Cities";
        /// <summary>
        /// The ninth argument evaluates to "1;Int_2;F;0|1|2;|Metro City|Other Cities". Its "Int_2"
        /// part names the row column that City and CityDesc use.
        /// </summary>
        public static readonly Parameter PrmHraCity =
            new Parameter
                (
                    "01Al0102",
                    "Residence in which City ?",
                    (string)null,
                    (string)null,
                    (string)null,
                    (string)null,
                    (string)null,
                    (string)null,
                    "1" + ";" + "Int_2" + ";" + "F" + ";" + CityFixedValues + ";" + CityDescValues,
                    (string)null
                );
        #endregion

        public SalaryHra(Anx_Sal_Othr pItem) : base(pItem)
        {
        }

        public double HraReceived
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }
        public double AnnualSalary
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }
        public double ActualRentPaid
        {
            get { return this.RowData.Amt3; }
            set { this.RowData.Amt3 = value; }
        }

        public int AnyOtherResidence
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }
        public int City
        {
            get { return this.RowData.Int_2; }
            set { this.RowData.Int_2 = value; }
        }

        /// <summary>
        /// Gets the sub-parameter details for the "Int_2" column and lets them turn the stored city
        /// code into its text.
        /// </summary>
        public string CityDesc
        {
            get { return this["Int_2"].DisplayValueFor(City); }
        }

        /// <summary>
        /// Empty only checks that HraReceived is zero; the other fields are ignored.
        /// </summary>
        public bool IsEmpty
        {
            get { return this.HraReceived == 0; }
        }

        /// <summary>
        /// HraReceived and ActualRentPaid are not required. City must be above 0, so UnknownCity
        /// fails, and a zero AnyOtherResidence also fails.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return
                    this.AnnualSalary > 0
                    && this.AnyOtherResidence > 0
                    && this.City > 0;
            }
        }
    }

    /// <summary>
    /// Maps Amt1 to Amt3 and Int_1 to Int_3. To be valid, AvgMthlySal and all three integer fields
    /// must be above zero, while GratReceived and PrvYrGrat may be zero.
    /// </summary>
    internal class SalaryGratuity : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryGratuity(Anx_Sal_Othr pItem) : base(pItem)
        {
        }

        public double GratReceived
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }
        public double PrvYrGrat
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }
        public double AvgMthlySal
        {
            get { return this.RowData.Amt3; }
            set { this.RowData.Amt3 = value; }
        }

        public int GratAct
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }
        public int Retired_1997
        {
            get { return this.RowData.Int_2; }
            set { this.RowData.Int_2 = value; }
        }
        public int NoCmpltdYrs
        {
            get { return this.RowData.Int_3; }
            set { this.RowData.Int_3 = value; }
        }

        public bool IsValid
        {
            get
            {
                return
                    this.AvgMthlySal > 0
                    && this.GratAct > 0
                    && this.Retired_1997 > 0
                    && this.NoCmpltdYrs > 0;
            }
        }
    }

    /// <summary>
    /// Valid needs only CmmsnrApproved above zero; both amounts may be zero.
    /// </summary>
    internal class SalaryVolRtrmnt : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryVolRtrmnt(Anx_Sal_Othr pItem) : base(pItem)
        {
        }

        public double VR_Rcvd
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }
        public double PrvYrVR
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }

        public int CmmsnrApproved
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        public bool IsValid
        {
            get
            {
                return
                    this.CmmsnrApproved > 0;
            }
        }
    }

    /// <summary>
    /// Maps Amt1, Amt2, Int_1 and Int_2. LvE_Rcvd is not part of the validity check.
    /// </summary>
    internal class SalaryLvEncshmnt : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryLvEncshmnt(Anx_Sal_Othr pItem) : base(pItem)
        {
        }

        public double LvE_Rcvd
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }
        public double AvgMthlySal
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }

        public int AftrBfrRtrmnt
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }
        public int NoCmpltdYrs
        {
            get { return this.RowData.Int_2; }
            set { this.RowData.Int_2 = value; }
        }

        public bool IsValid
        {
            get
            {
                return
                    this.AvgMthlySal > 0
                    && this.AftrBfrRtrmnt > 0
                    && this.NoCmpltdYrs > 0;
            }
        }
    }

    /// <summary>
    /// Valid needs only NoMnths above zero; Convyc_Rcvd and Excess are not checked.
    /// </summary>
    internal class SalaryConvync : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryConvync(Anx_Sal_Othr pItem) : base(pItem)
        {
        }

        public double Convyc_Rcvd
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }
        public double Excess
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }

        public int NoMnths
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        public bool IsValid
        {
            get
            {
                return
                    this.NoMnths > 0;
            }
        }
    }

    /// <summary>
    /// Valid needs a positive Deduction; CP_Rcvd may be zero.
    /// </summary>
    internal class SalaryCmmtdPnsn : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryCmmtdPnsn(Anx_Sal_Othr pItem) : base(pItem)
        {
        }

        public double CP_Rcvd
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }
        public double Deduction
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }

        public bool IsValid
        {
            get
            {
                return
                    this.Deduction > 0;
            }
        }
    }

    /// <summary>
    /// Only CGovtApproved decides validity.
    /// </summary>
    internal class SalaryRtrnchmnt : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryRtrnchmnt(Anx_Sal_Othr pItem) : base(pItem)
        {
        }

        public double RtrncmntRcvd
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }

        public int CGovtApproved
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        public bool IsValid
        {
            get
            {
                return
                    this.CGovtApproved > 0;
            }
        }
    }

    /// <summary>
    /// Maps Amt1 to Amt4 and Int_1. The city code sits in Int_1 here, not Int_2 as in SalaryHra, so
    /// CityDesc asks the indexer for "Int_1".
    /// </summary>
    internal class SalaryRfq : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryRfq(Anx_Sal_Othr pItem) : base(pItem)
        {
        }

        public double RentalValue
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }
        public double AnnualSalary
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }
        public double Furniture
        {
            get { return this.RowData.Amt3; }
            set { this.RowData.Amt3 = value; }
        }
        public double RentPd_Emplyee
        {
            get { return this.RowData.Amt4; }
            set { this.RowData.Amt4 = value; }
        }

        public int City
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        public string CityDesc
        {
            get { return this["Int_1"].DisplayValueFor(City); }
        }

        public bool IsValid
        {
            get
            {
                return
                    this.AnnualSalary > 0
                    && this.RentalValue > 0
                    && this.City > 0;
            }
        }

        /// <summary>
        /// Empty requires every mapped field to be zero, while IsValid needs only AnnualSalary,
        /// RentalValue and City. A row can therefore be neither empty nor valid, for example when
        /// only Furniture is entered.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return
                    this.AnnualSalary == 0
                    && this.RentalValue == 0
                    && this.Furniture == 0
                    && this.RentPd_Emplyee == 0
                    && this.City == 0;
            }
        }
    }

    /// <summary>
    /// Valid needs LicenseFees and RentRcvrbl. The two furniture amounts are optional but still
    /// count toward IsEmpty.
    /// </summary>
    internal class SalaryCra_G : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryCra_G(Anx_Sal_Othr pItem) : base(pItem)
        {
        }

        public double LicenseFees
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }
        public double Val_FurnFixtr
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }
        public double RentRcvrbl
        {
            get { return this.RowData.Amt3; }
            set { this.RowData.Amt3 = value; }
        }
        public double Chrgs_FurnFixtr
        {
            get { return this.RowData.Amt4; }
            set { this.RowData.Amt4 = value; }
        }

        public bool IsValid
        {
            get
            {
                return
                    this.LicenseFees > 0
                    && this.RentRcvrbl > 0;
            }
        }

        public bool IsEmpty
        {
            get
            {
                return
                    this.LicenseFees == 0
                    && this.Val_FurnFixtr == 0
                    && this.RentRcvrbl == 0
                    && this.Chrgs_FurnFixtr == 0;
            }
        }
    }

    /// <summary>
    /// City again sits in Int_1, and CityDesc reads the details for that column.
    /// </summary>
    internal class SalaryCra_O : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryCra_O(Anx_Sal_Othr pItem) : base(pItem)
        {
        }

        public double AnnualSalary
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }
        public double Val_FurnFixtr
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }
        public double RentFromEmpyee
        {
            get { return this.RowData.Amt3; }
            set { this.RowData.Amt3 = value; }
        }

        public int City
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        public string CityDesc
        {
            get { return this["Int_1"].DisplayValueFor(City); }
        }

        public bool IsValid
        {
            get
            {
                return
                    this.AnnualSalary > 0
                    && this.City > 0;
            }
        }

        public bool IsEmpty
        {
            get
            {
                return
                    this.AnnualSalary == 0
                    && this.Val_FurnFixtr == 0
                    && this.RentFromEmpyee == 0
                    && this.City == 0;
            }
        }
    }

    /// <summary>
    /// Uses no integer columns. Val_FurnFixtr is the only amount not required for validity.
    /// </summary>
    internal class SalaryCra_L : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryCra_L(Anx_Sal_Othr pItem) : base(pItem)
        {
        }

        public double AnnualSalary
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }
        public double RentPdByEmpyr
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }
        public double Val_FurnFixtr
        {
            get { return this.RowData.Amt3; }
            set { this.RowData.Amt3 = value; }
        }
        public double RentFromEmpyee
        {
            get { return this.RowData.Amt4; }
            set { this.RowData.Amt4 = value; }
        }

        public bool IsValid
        {
            get
            {
                return
                    this.AnnualSalary > 0
                    && this.RentPdByEmpyr > 0
                    && this.RentFromEmpyee > 0;
            }
        }

        public bool IsEmpty
        {
            get
            {
                return
                    this.AnnualSalary == 0
                    && this.RentPdByEmpyr == 0
                    && this.Val_FurnFixtr == 0
                    && this.RentFromEmpyee == 0;
            }
        }
    }

    /// <summary>
    /// All three amounts must be positive for the row to be valid and all zero for it to be empty.
    /// </summary>
    internal class SalaryCra_H : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryCra_H(Anx_Sal_Othr pItem) : base(pItem)
        {
        }

        public double AnnualSalary
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }
        public double HotelChrgsPd
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }
        public double RentFromEmpyee
        {
            get { return this.RowData.Amt3; }
            set { this.RowData.Amt3 = value; }
        }

        public bool IsValid
        {
            get
            {
                return
                    this.AnnualSalary > 0
                    && this.HotelChrgsPd > 0
                    && this.RentFromEmpyee > 0;
            }
        }

        public bool IsEmpty
        {
            get
            {
                return
                    this.AnnualSalary == 0
                    && this.HotelChrgsPd == 0
                    && this.RentFromEmpyee == 0;
            }
        }
    }

    /// <summary>
    /// One amount and two integer fields, all three required for validity and all zero for
    /// emptiness.
    /// </summary>
    internal class SalaryEduFacility : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryEduFacility(Anx_Sal_Othr pItem) : base(pItem)
        {
        }

        public double NetAmt
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }

        public int NoOfChildrn
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }
        public int ByEmployer
        {
            get { return this.RowData.Int_2; }
            set { this.RowData.Int_2 = value; }
        }

        public bool IsValid
        {
            get
            {
                return
                    this.NetAmt > 0
                    && this.NoOfChildrn > 0
                    && this.ByEmployer > 0;
            }
        }

        public bool IsEmpty
        {
            get
            {
                return
                    this.NetAmt == 0
                    && this.NoOfChildrn == 0
                    && this.ByEmployer == 0;
            }
        }
    }

    /// <summary>
    /// Uses only the three integer columns and no amounts.
    /// </summary>
    internal class SalaryMCar : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryMCar(Anx_Sal_Othr pItem) : base(pItem)
        {
        }

        public int ByEmployer
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }
        public int Hp_16
        {
            get { return this.RowData.Int_2; }
            set { this.RowData.Int_2 = value; }
        }
        public int ByChauffr
        {
            get { return this.RowData.Int_3; }
            set { this.RowData.Int_3 = value; }
        }

        public bool IsValid
        {
            get
            {
                return
                    this.ByEmployer > 0
                    && this.Hp_16 > 0
                    && this.ByChauffr > 0;
            }
        }

        public bool IsEmpty
        {
            get
            {
                return
                    this.ByEmployer == 0
                    && this.Hp_16 == 0
                    && this.ByChauffr == 0;
            }
        }
    }

    /// <summary>
    /// List of UserParam entries found by P_Fix_Cd. Each lookup scans the list and stops at the
    /// first match.
    /// </summary>
    internal class UserParams : List<UserParam>
    {
        /// <summary>
        /// Reads U_Value from the lookup result, so the code must be present; a missing code raises
        /// NullReferenceException.
        /// </summary>
        public string GetValueByPFixCd(string pfixcd)
        {
            return GetByPFixCd(pfixcd).U_Value;
        }

        /// <summary>
        /// Same as GetByPFixCd, including null for a missing code.
        /// </summary>
        public UserParam this[string pfixcd]
        {
            get
            {
                return GetByPFixCd(pfixcd);
            }
        }

        /// <summary>
        /// Returns the first item whose P_Fix_Cd equals pFixCd, or null if none does. pFixCd must
        /// not be null, because Equals is called on it.
        /// </summary>
        public UserParam GetByPFixCd(string pFixCd)
        {
            UserParam userParam = null;

            foreach (UserParam myUserParam in this)
            {
                UserParam item = (UserParam)myUserParam;

                if (pFixCd.Equals(item.P_Fix_Cd))
                {
                    userParam = item;
                    break;
                }
            }

            return userParam;
        }
    }
}
