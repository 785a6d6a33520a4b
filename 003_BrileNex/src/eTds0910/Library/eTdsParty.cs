namespace BrileNex.eTds0910.Library
{
    /// <summary>
    /// The government deductor types of DdctrType (codes 1 to 8) under the names the return file
    /// builders use: AoOrIT and Cmpny1 are the Central and State Governments (section 92A, book
    /// entry by transfer voucher), the odd codes are Central Government bodies (ministry name
    /// required, optional for a local authority) and the even codes State Government bodies (state
    /// name required).
    /// </summary>
    enum eTdsParty
    {
        AoOrIT = DdctrType.CGovt,
        Cmpny1 = DdctrType.SGovt,
        Statutory = DdctrType.CGSB,
        Cmpny = DdctrType.SGSB,
        CtlGovt = DdctrType.CGAB,
        DDO = DdctrType.SGAB,
        IndiHuf = DdctrType.CGLA,
        StateGovt = DdctrType.SGLA
    }
}
