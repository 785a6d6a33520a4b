using System;
using System.Collections;
using System.Drawing;
using BrileNex.Apps0910.Data;

namespace BrileNex.ITax0910.Data
{
    #region Value lists (iValue / sDesc matched by position)

    /// <summary>Module categories of the master annexure notes.</summary>
    public static class CategAnxNotes
    {
        public static readonly int[] iCategAnxNotes = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        public static readonly string[] sCategAnxNotes = { "All Modules", "Salary", "House Property", "Business / Profession",
            "Capital Gains / Speculation", "Other Sources", "Deductions (Chapter VI-A)", "Tax Paid / Challans", "Others" };
    }

    /// <summary>Module categories of the master particulars (same as the annexure notes).</summary>
    public static class CategPartic
    {
        public static readonly int[] iCategPartic = CategAnxNotes.iCategAnxNotes;
        public static readonly string[] sCategPartic = CategAnxNotes.sCategAnxNotes;
    }

    /// <summary>Due dates of the advance-tax instalments of the financial year 2008-09.</summary>
    public static class AdvTaxDates
    {
        public static readonly int[] iValue = { 0, 1, 2, 3 };
        public static readonly string[] sDesc = { "15-06-2008", "15-09-2008", "15-12-2008", "15-03-2009" };
    }

    /// <summary>Company or non-company challan (Co_NonCo): 1 ticks the company box of the printed challan.</summary>
    public static class ChllnType
    {
        public static readonly int[] iValue = { 1, 2 };
        public static readonly string[] sDesc = { "Company", "Non Co." };
    }

    /// <summary>Challan heads (parameter codes) of the income-tax and FBT challans.</summary>
    public static class ChllnTypes
    {
        public static readonly string[] sItSaveVals = { "009Chln_TdsCur", "009Chln_TdsNxt", "009Chln_AdvNxt", "009Chln_SttCur", "009Chln_TaxOnRA", "009Chln_DivDstrbtn", "009Chln_WltxTxCur", "009Chln_WltxTxNxt" };
        public static readonly string[] sItShowVals = { "TDS / TCS (current year)", "TDS / TCS (next year)", "Advance Tax (next year)", "Securities Transaction Tax", "Tax on Regular Assessment", "Dividend Distribution Tax", "Wealth Tax (current year)", "Wealth Tax (next year)" };
        public static readonly string[] sFbtSaveVals = { "FbtChln_FbtCur", "FbtChln_FbtNxt", "FbtChln_FbtSa" };
        public static readonly string[] sFbtShowVals = { "FBT Advance Tax (current year)", "FBT Advance Tax (next year)", "FBT Self-Assessment Tax" };
    }

    /// <summary>Modes of payment of a service-tax challan (Pay_Mode is 1-based).</summary>
    public static class PayMode
    {
        public static readonly int[] iValue = { 1, 2, 3 };
        public static readonly string[] sDesc = { "Cash", "Cheque", "Demand Draft" };
    }

    /// <summary>Original or revised service-tax return.</summary>
    public static class STx_OrglRvsd
    {
        public static readonly int[] iValue = { 1, 2 };
        public static readonly string[] sDesc = { "Original", "Revised" };
    }

    /// <summary>Status of the service provider in the ST-3 return.</summary>
    public static class STx_SrvcStatus
    {
        public static readonly int[] iValue = { 1, 2, 3 };
        public static readonly string[] sDesc = { "Service Provider", "Service Receiver", "Input Service Distributor" };
    }

    /// <summary>Constitution of the assessee in the ST-3 return (sPrnStr: tick-box key, by value).</summary>
    public static class STx_Status
    {
        public static readonly int[] iValue = { 0, 1, 2, 3, 4, 5 };
        public static readonly string[] sDesc = { "", "Individual / Proprietor", "Partnership Firm", "Registered Public Ltd. Co.", "Registered Private Ltd. Co.", "Others" };
        public static readonly string[] sPrnStr = { "NA", "Ind", "Firm", "PubCo", "PvtCo", "Oth" };
    }

    /// <summary>Kinds of capital asset sold (Anx_Cg_Mn.Cg_Spd, 1-based).</summary>
    public static class iCgSpdType
    {
        public static readonly int[] iCgSpdTypes = { 1, 2, 3 };
        public static readonly string[] sCgSpdTypes = { "Shares / Securities", "Land / Building / Others", "Shares sold - STT paid" };
    }

    /// <summary>Codes of iCgSpdType that the reports test.</summary>
    public static class CgSPDCode
    {
        public const int Shares = 1, Others = 2, SoldSttPd = 3;
    }

    /// <summary>The capital-gains sheets (Anx_Cg_Mn.Cg_Module) and the screen module of each.</summary>
    public static class iCGMode
    {
        public const int ShortTerm = 1, LongTerm = 2, Others = 3, Speculation = 4;
        public static readonly int[] iCgModes = { ShortTerm, LongTerm, Others };
        public static readonly string[] sCgModes = { "Short Term", "Long Term", "Transfer u/s 115AC etc." };

        public static int GetCgMode(eModules pModule)
        {
            switch (pModule)
            {
                case eModules.Capitallstcg:
                case eModules.IT_RetCgLT:
                case eModules.IT_RetCgLT_Py: return LongTerm;	// CgLzdLt is IT_RetCgLT
                case eModules.CapitalXfrUs115ac:
                case eModules.IT_RetCgXi:
                case eModules.IT_RetCgXi_Py:
                case eModules.CgLzdLt_Xi: return Others;
                case eModules.SpecInco:
                case eModules.SpecI:
                case eModules.IT_RetSpecI: return Speculation;
                default: return ShortTerm;
            }
        }
    }

    /// <summary>Relations whose income is clubbed with the assessee's (FrmAnxMinor).</summary>
    public static class iClubDtls
    {
        public static readonly int[] iClubg = { 1, 2, 3, 4 };
        public static readonly string[] sClubg = { "Minor Child", "Spouse", "Son's Wife", "Others" };
    }

    /// <summary>Residential status (Mst_Cly_Off.Res_Status, 1-based).</summary>
    public static class ResdntlStatus
    {
        public static readonly string[] sRStat = { "Resident", "Non-Resident", "Resident but Not Ordinarily Resident" };
        public static readonly string[] sRStatCode = { "RES", "NRI", "NOR" };
        /// <summary>XML codes of the e-return, by status value (0 unused).</summary>
        public static readonly string[] sXml = { "", "RES", "NRI", "NOR" };
    }

    /// <summary>Units of the quantitative details (Anx_ItFa_Qd.Itm_Unit).</summary>
    public static class QdUnits
    {
        public static readonly int[] iValue = { 0, 1, 2, 3, 4, 5, 6, 7 };
        public static readonly string[] sDesc = { "", "Numbers", "Kilograms", "Quintals", "Tonnes", "Litres", "Metres", "Others" };

        /// <summary>The code if it is a listed unit, else 0 (none).</summary>
        public static int GetValidCode(int pCode) { return Array.IndexOf(iValue, pCode) >= 0 ? pCode : 0; }
    }

    #endregion

    #region Enums

    /// <summary>House-property heads (Anx_Hp_Mn.Hp_SO).</summary>
    public enum eHpHead { SOP = 1, OHP = 2 }

    /// <summary>Yes/No codes of the int columns (Copy_Rcvd_YN ...).</summary>
    public static class eYN
    {
        public const int N = 1, Y = 2;
    }

    public enum eYNChoice { NoOpt = 0, No = 1, Yes = 2 }

    /// <summary>Correspondence address (Mst_Cly_Prsnl.Corr_Addrs).</summary>
    public enum eCorresAddrs { Business = 1, Residence = 2 }

    /// <summary>Salary employer categories (Anx_Sal_Mn.Catgory).</summary>
    public enum Wrkr_Category { GOVT = 1, PSU = 2, OTHERS = 3, PENSIONERS = 4 }

    /// <summary>Acts under which gratuity is received.</summary>
    public enum GratuityAct { GOVERNMENT = 1, GRATUITY_ACT = 2, CONTROLLED_AUTHORITY_EMP = 3, OTHERS = 4 }

    /// <summary>Modes of the statement of income.</summary>
    public enum eSofIMode { Sumary = 1, Details, Summary_Details, Anex_Only, Summary_Anx, masterSoFI }

    /// <summary>Half-years of a service-tax return.</summary>
    public enum eSrvcTxRetPrd { Period1 = 1, Period2 = 2 }

    /// <summary>Yes/No codes of the file class (1 No, 2 Yes).</summary>
    public static class eFileCls
    {
        public enum YN { No = 1, Yes = 2 }
    }

    /// <summary>Section 44 computations of a business (Anx_BP_Mn.Secn44).</summary>
    public static class CbsEnumBus
    {
        public enum c044 { NONE = 0, ESTIMATE = 1, TURNOVER = 2 }
    }

    /// <summary>Keys of the final values read by the return schedules.</summary>
    public enum e_FnlVars
    {
        BpGT_AftrRule7, Clmd_FromBp_PrvLoss_Bp, Clmd_FromHp_PrvLoss_Hp, Clmd_FromLt_PrvLoss_Lt, Clmd_FromOs_PrvLoss_Os,
        Clmd_FromSt_PrvLoss_St, Clmd_PrvLoss_Dpr, Clmd_UL_SpecI, FnlOrg_OS, Os_Dprctn, Os_Exp_Int, Os_IncmWoHR_Ltry,
        Os_LotryIncm, SI_CurLoss_Hr, SI_CurLoss_Spc, SI_Cur_DprCfd, SI_Lt10Amt, SI_Lt20Amt, SI_St10Amt, SI_TaxLotry,
        SI_TaxLt10, SI_TaxLt20, SI_TaxSpcl, SI_TaxSt10, s71_CI_Os_I, s71_CL_Bp_Tot, s71_CL_Hp_Tot, s71_CL_Os_Tot,
        s71_CurLoss_St, s71_Dpr_Bfd_Bp, s71_Dpr_Bfd_Hp, s71_Dpr_Bfd_Lt, s71_Dpr_Bfd_Os, s71_Dpr_Bfd_St, s71_Org_CL_Bp,
        s71_Org_CL_Hp, s71_Org_CL_Lt, s71_Org_CL_Os, s71_TL_Bfd_Bp, s71_TL_Bfd_Hp, s71_TL_Bfd_Lt, s71_TL_Bfd_Os, s71_TL_Bfd_St
    }

    /// <summary>Replacement keys of the carried-forward-loss schedule.</summary>
    public enum e_SchCFL { CFL_Sz, TL_BfdDpr_Setoff, TL_Bfd_Setoff }

    /// <summary>Yes/No as written in the XML return.</summary>
    public enum e_Yes_No { Yes_XML, No_XML }

    /// <summary>Replacement keys of the other-sources schedule of forms 9-11.</summary>
    public enum e_forms9_1011 { Print_OSOthr }

    /// <summary>Replacement keys of the section 57 deductions.</summary>
    public enum e_morrs { Os_IncmWoHR, Os_Dedn57, Os_DedAftr57 }

    #endregion

    #region General information (Mst_Cly_Gi) categories

    /// <summary>A category of a client's general information (Mst_Cly_Gi.Gi_Code) and its row limit (0: any).</summary>
    [Serializable]
    public class Mst_Gen_Info
    {
        public Mst_Gen_Info(string pCode, string pDesc, int pMaxRows) { Gi_Code = pCode; Gi_Desc = pDesc; MaxRowCount = pMaxRows; }

        public string Gi_Code { get; private set; }
        public string Gi_Desc { get; private set; }
        public int MaxRowCount { get; private set; }

        public override string ToString() { return Gi_Desc; }

        public static readonly Mst_Gen_Info[] MasterData =
        {
            new Mst_Gen_Info("BK", "Bank Accounts", 0),
            new Mst_Gen_Info("NA", "New Address", 1),
            new Mst_Gen_Info("ON", "Old Name", 1),
            new Mst_Gen_Info("MA", "Major Assets / Investments", 0),
            new Mst_Gen_Info("PMD", "Managing Director / Directors / Secretary / Principal Officers", 0),
            new Mst_Gen_Info("PBO", "Principal Beneficial Owners (Equity Share > 10 %)", 0),
            new Mst_Gen_Info("HS", "Holding / Subsidiary Company", 1),
            new Mst_Gen_Info("NCO", "Nature of Company", 1),
            new Mst_Gen_Info("BRO", "Business Reorganisation (Amalgamation / Demerger)", 1),
            new Mst_Gen_Info("MBP", "Nature of Business / Profession", 3),
            new Mst_Gen_Info("ACC", "Accounts and Audit", 1),
            new Mst_Gen_Info("44AB", "Audit u/s 44AB", 1),
            new Mst_Gen_Info("AIR", "Annual Information Return Transactions", 0),
            new Mst_Gen_Info("TX10", "Exemption u/s 10A / 10B / 10AA", 0),
            new Mst_Gen_Info("PE", "Permanent Establishment in India", 1),
            new Mst_Gen_Info("RRA", "Representative Assessee", 1),
            new Mst_Gen_Info("TRP", "Tax Return Preparer", 1),
            new Mst_Gen_Info("CinP", "Change in Partners / Members", 1),
        };
    }

    /// <summary>Transaction codes of the Annual Information Return (AIR) in the returns of AY 2009-10.</summary>
    public static class AIR_Codes
    {
        static readonly string[,] sCodes =
        {
            { "", "" },
            { "001", "Cash deposits aggregating to Rs. 10 lakh or more in a savings account" },
            { "002", "Payments of Rs. 2 lakh or more against credit card bills" },
            { "003", "Purchase of mutual fund units for Rs. 2 lakh or more" },
            { "004", "Purchase of bonds or debentures for Rs. 5 lakh or more" },
            { "005", "Purchase of shares for Rs. 1 lakh or more" },
            { "006", "Purchase of immovable property for Rs. 30 lakh or more" },
            { "007", "Sale of immovable property for Rs. 30 lakh or more" },
            { "008", "Purchase of RBI bonds for Rs. 5 lakh or more" },
        };

        /// <summary>List items "code - text" bound to the code.</summary>
        public static ArrayList Names()
        {
            ArrayList lst = new ArrayList();
            for (int i = 0; i < sCodes.GetLength(0); i++)
                lst.Add(new ListControlItem(i == 0 ? "" : sCodes[i, 0] + " - " + sCodes[i, 1], sCodes[i, 0]));
            return lst;
        }
    }

    /// <summary>
    /// The reference charts shown by FrmReferences. The charts are not part of this copy: every
    /// chart is a blank placeholder picture.
    /// </summary>
    public static class ReferencesTemplates
    {
        public static readonly BlankImages ResourceManager = new BlankImages();

        public class BlankImages
        {
            public object GetObject(string pName) { return new Bitmap(600, 400); }
        }
    }

    #endregion
}
