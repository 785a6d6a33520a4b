/*
 * Streams the elements of income tax return schedules into one shared XmlWriter, reading every
 * value as a string from a replacement dictionary taken from the logic object given to the
 * constructor. The class is abstract and its methods are protected, so derived report classes call
 * them; each method writes one schedule or block and most close every element they open, leaving
 * the writer at the depth where it started. AccDetails, ASSEE_Addrs, PhoneEml, Sch_Sal_Each,
 * Sch_QD_Each and Sch_CFL_Each write loose elements instead, so the caller must already have
 * opened the parent. The eModules argument picks element names and optional parts for each return
 * form, and repeating rows are driven by a count key plus keys suffixed with the row index.
 */
#region ------- U s i n g s ----

using System;
using System.Collections.Generic;

using System.Xml;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;


#endregion

namespace BrileNex.ITax0910.Reports
{
  #region --------------------- X m l   R e t   B a s e  ------------------------------------------

  /// <summary>XML for Itax Returns</summary>
  internal abstract class XmlRetBase : aXmlReport, iXmlReport
  {
    #region ------------------ V a r s   &   S t r u c t u r e s --------------------------

    /// <summary>
    /// Options for the return forms, kept under this narrower type; the same object is also given
    /// to the base constructor.
    /// </summary>
    protected RoRetForms mRetOptions = null;
    /// <summary>
    /// Logic object cast to RepITRet in the constructor; the two dictionaries below are taken from
    /// it.
    /// </summary>
    protected RepITRet mLogic = null;
    /// <summary>
    /// Source of every value written. Keys name a field, often followed by a row index and a
    /// trailing part: "HP.Hp_NRV." + 2 + ".0" gives "HP.Hp_NRV.2.0" for the third house property.
    /// Values are written as stored, except in the few places that clamp negatives or map flag
    /// codes.
    /// </summary>
    protected Dictionary<String, String> mDicReplacements = null;
    /// <summary>
    /// Error message dictionary, taken from the logic object together with the replacements.
    /// </summary>
    protected Dictionary<String, String> mDicErrMssg = null;

    #endregion

    /// <summary>
    /// Both dictionary fields are filled here, so every schedule method needs construction to have
    /// run with a RepITRet logic object whose dictionaries are already set.
    /// </summary>
    protected XmlRetBase(RoRetForms pOptions, XmlWriter pWriter, iTaxRLogic pLogic)
      : base(pOptions, pWriter)
    {
      mRetOptions = pOptions;
      // The conversion goes through object. If the runtime logic object is not a RepITRet, it
      // throws InvalidCastException and construction fails.
      mLogic = (RepITRet)(object)pLogic;
      // Both dictionaries are taken once, here; every schedule method reads the ones captured at
      // construction.
      mDicReplacements = mLogic.mDicReplacements;
      mDicErrMssg = mLogic.mDicErrMssg;
    }

    #region ================ L o c a l   F u n c t i o n s ========================================================

    /// <summary>
    /// Writes the Refund block. The final refundable amount goes through GivePositive, so a stored
    /// "-4500" is formatted from 4500. The bank details from AccDetails follow inside the same
    /// element. The module argument does not change the output.
    /// </summary>
    protected void Refund(eModules pModu) {
      mWriter.WriteComment("========== S h e e t :'Refund' ==========");
      mWriter.WriteStartElement("ITRForm:Refund");
      mWriter.WriteElementString("ITRForm:RefundDue", GivePositive("Fv.SI_FnlTaxRfndbl.0"));
      // AccDetails writes loose elements, so it must run before this WriteEndElement for them to
      // land inside Refund.
      AccDetails();
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Wraps the same bank detail elements as Refund in a ScheduleBA element instead, with no
    /// amount.
    /// </summary>
    protected void Bank_Info() {
      mWriter.WriteComment("========== S h e e t :'Bank Info' ==========");
      mWriter.WriteStartElement("ITRForm:ScheduleBA");
      AccDetails();
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes the account number and the deposit choice as loose elements into whatever element the
    /// caller has open. The code "2" in the Str5 field sets EcsRequired to Y and adds the
    /// DepositToBankAccount group. Any other value, an empty one included, writes N and no group.
    /// </summary>
    protected void AccDetails() {
      mWriter.WriteElementString("ITRForm:BankAccountNumber", GetSafeDicValue(mDicReplacements, "Mst_Cly_Gi.Str4.BK.0"));
      String lEcsRequired = GetSafeDicValue(mDicReplacements, "Mst_Cly_Gi.Str5.BK.0");
      mWriter.WriteElementString("ITRForm:EcsRequired", (lEcsRequired == "2" ? "Y" : "N"));
      if (lEcsRequired == "2") {
        mWriter.WriteStartElement("ITRForm:DepositToBankAccount");
        mWriter.WriteElementString("ITRForm:MICRCode", GetSafeDicValue(mDicReplacements, "BnkAccMicr"));
        String lTyp = GetSafeDicValue(mDicReplacements, "Mst_Cly_Gi.Str3.BK.0");
        // Account type follows the same pattern: "2" becomes CUR and every other value, empty
        // included, becomes SAV.
        mWriter.WriteElementString("ITRForm:BankAccountType",  (lTyp == "2" ? "CUR" : "SAV"));
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes the TaxRelief block. Section89 is left out for the ITR5 and ITR6 modules. Section90,
    /// Section91 and the total are written for every module, each as stored.
    /// </summary>
    protected void Relief(eModules pModu) {
      mWriter.WriteStartElement("ITRForm:TaxRelief");
      if (pModu != eModules.M066_ITR5_Retn_Frms && pModu != eModules.M067_ITR6_Retn_Frms) {
        mWriter.WriteElementString("ITRForm:Section89",GetSomeDicValue(mDicReplacements, "Fv.FnlCal_Rlf89.0"));
      }
      mWriter.WriteElementString("ITRForm:Section90", GetSomeDicValue(mDicReplacements, "Fv.FnlCal_Rlf90.0"));
      mWriter.WriteElementString("ITRForm:Section91", GetSomeDicValue(mDicReplacements, "Fv.FnlCal_Rlf91.0"));
      // The total is read from its own key, not added up from the three sections here.
      mWriter.WriteElementString("ITRForm:TotTaxRelief", GetSomeDicValue(mDicReplacements, "TotTaxRlf.0"));      
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes AssesseeName. First and middle names are optional and are skipped when
    /// UtilsString.HasContent rejects them. The surname or organisation name is always written,
    /// even when empty, so the element never lacks it.
    /// </summary>
    protected void ASSEE_Name(eModules pModu) {
      mWriter.WriteStartElement("ITRForm:AssesseeName");
      String lItm = GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Cust_Nm1st");
      if (UtilsString.HasContent(lItm))
        mWriter.WriteElementString("ITRForm:FirstName", lItm);

      lItm = GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Cust_NmMddl");
      if (UtilsString.HasContent(lItm))
        mWriter.WriteElementString("ITRForm:MiddleName", lItm);

      mWriter.WriteElementString("ITRForm:SurNameOrOrgName", GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Cust_Nm"));
      // Only the ITR5, ITR6 and ITR8 modules get the optional former organisation name, and only
      // when it has content.
      if (pModu == eModules.M066_ITR5_Retn_Frms ||
          pModu == eModules.M067_ITR6_Retn_Frms ||
          pModu == eModules.M069_ITR8_Retn_Frms) {
        lItm = GetSafeDicValue(mDicReplacements, "Mst_Cly_Gi.Str1.ON.0");
        if (UtilsString.HasContent(lItm))
          mWriter.WriteElementString("ITRForm:OrgOldName", lItm);
      }
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes the postal address as seven loose elements, so the caller must already have opened
    /// the parent address element. Every field is written even when empty, except the locality,
    /// which gets a placeholder.
    /// </summary>
    protected void ASSEE_Addrs() {
      mWriter.WriteElementString("ITRForm:ResidenceNo", GetSafeDicValue(mDicReplacements, "ADDRS1_TO_PRINT"));
      mWriter.WriteElementString("ITRForm:ResidenceName", GetSafeDicValue(mDicReplacements, "ADDRS2_TO_PRINT"));
      mWriter.WriteElementString("ITRForm:RoadOrStreet", GetSafeDicValue(mDicReplacements, "ADDRS3_TO_PRINT"));
      String lItm = GetSafeDicValue(mDicReplacements, "AREA_TO_PRINT");
      // An empty locality is written as "." so the element always has a value: "" becomes ".",
      // while any non-empty text stays as it is. The test matches only the exact empty string.
      mWriter.WriteElementString("ITRForm:LocalityOrArea", ((lItm == String.Empty) ? "." : lItm));
      mWriter.WriteElementString("ITRForm:CityOrTownOrDistrict", GetSafeDicValue(mDicReplacements, "CITY_TO_PRINT"));
      mWriter.WriteElementString("ITRForm:StateCode", GetSafeDicValue(mDicReplacements, "STATE_CD_TO_PRINT"));
      mWriter.WriteElementString("ITRForm:PinCode", GetSafeDicValue(mDicReplacements, "PIN_TO_PRINT"));
    }

    /// <summary>
    /// Writes the Phone group only when the first telephone number has content, and reads the same
    /// key again for PhoneNo. The email element follows as a loose element in every case, even when
    /// empty.
    /// </summary>
    protected void PhoneEml() {
      String lItm = GetSafeDicValue(mDicReplacements, "TELE1_TO_PRINT");
      if (UtilsString.HasContent(lItm)) {
        mWriter.WriteStartElement("ITRForm:Phone");
        // The STD code is written whenever the phone group is, even if the code itself is empty.
        mWriter.WriteElementString("ITRForm:STDcode", GetSafeDicValue(mDicReplacements, "STD_CD_TO_PRINT"));
        mWriter.WriteElementString("ITRForm:PhoneNo", GetSafeDicValue(mDicReplacements, "TELE1_TO_PRINT"));
        mWriter.WriteEndElement();
      }
      lItm = GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Email1");
      mWriter.WriteElementString("ITRForm:EmailAddress", lItm);
    }

    /// <summary>
    /// Writes DesigTaxOfficeInfo. The ward or circle is always written. Area code, AO type, range
    /// code and AO number are each added only when they have content, in that fixed order.
    /// </summary>
    protected void DesignationAO_568() {
      mWriter.WriteStartElement("ITRForm:DesigTaxOfficeInfo");
      String lItm = GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Desgntn_AO");
      mWriter.WriteElementString("ITRForm:DesigOfficerWardorCircle", lItm);
      lItm = GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Area_Cd");
      if (UtilsString.HasContent(lItm))
        mWriter.WriteElementString("ITRForm:AreaCode", lItm);

      lItm = GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.AO_Type");
      if (UtilsString.HasContent(lItm))
        mWriter.WriteElementString("ITRForm:AOType", lItm);

      lItm = GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Range_Cd");
      if (UtilsString.HasContent(lItm))
        mWriter.WriteElementString("ITRForm:RangeCode", lItm);

      lItm = GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Ao_No");
      if (UtilsString.HasContent(lItm))
        mWriter.WriteElementString("ITRForm:AONo", lItm);
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes ScheduleFBI with two flags and an employee count group. The total count is read from
    /// its own key, not summed from the Indian and outside counts.
    /// </summary>
    protected void Sch_FBI_568() {
      mWriter.WriteComment("========== S h e e t :'Schedule FBI' ==========");
      mWriter.WriteStartElement("ITRForm:ScheduleFBI");
      mWriter.WriteElementString("ITRForm:EmployeesInOutIndiaFlg", GetSomeDicValue(mDicReplacements, "FbtM_Emplyee"));
      mWriter.WriteElementString("ITRForm:SeparateAcntMaintainForIndiaForeignFlg", GetSomeDicValue(mDicReplacements, "FbtM_SeprtBuks"));
      mWriter.WriteStartElement("ITRForm:TotEmpDetails");
      mWriter.WriteElementString("ITRForm:NoOfIndianEmps", GetSomeDicValue(mDicReplacements, "FbtM_EmplyeeI"));
      mWriter.WriteElementString("ITRForm:NoOfOutsideIndiaEmps", GetSomeDicValue(mDicReplacements, "FbtM_EmplyeeO"));
      mWriter.WriteElementString("ITRForm:TotNoOfEmps", GetSomeDicValue(mDicReplacements, "FbtM_EmplyeeTot"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes ScheduleFB as a fixed list of expenditure heads, each expanded by Sch_FB_Each into a
    /// gross amount and a benefit value. Some heads sit under the Hospitality, Conveyance,
    /// HotelBoardLodge and Repair groups. The order of the calls is the order of elements in the
    /// output, so a new head must be placed at the right point.
    /// </summary>
    protected void Sch_FB() {
      mWriter.WriteComment("========== S h e e t :'Schedule FB' ==========");
      mWriter.WriteStartElement("ITRForm:ScheduleFB");
      Sch_FB_Each("FreeOrConcTktForEmpl", "FbtFreeTckt");
      Sch_FB_Each("EmplSuperAnnFund", "FbtAsf");
      Sch_FB_Each("Entertainment", "FbtEntrtnmt");
      // Each group opened here is closed by the WriteEndElement after its last child call; moving
      // a call across that line moves the head out of the group.
      mWriter.WriteStartElement("ITRForm:Hospitality");
      Sch_FB_Each("BusOthThan4bcd", "FbtHspOthr");
      Sch_FB_Each("BusOfHotel", "FbtHspHotl");
      Sch_FB_Each("BusOfAircraft", "FbtHspArcrft");
      Sch_FB_Each("BusOfShip", "FbtHspShip");
      mWriter.WriteEndElement();
      Sch_FB_Each("Conference", "FbtConfrnc");
      Sch_FB_Each("SalesPromotion", "FbtSlPrmtn");
      Sch_FB_Each("EmployeeWelfare", "FbtEyeWlfr");
      mWriter.WriteStartElement("ITRForm:Conveyance");
      Sch_FB_Each("BusOthThan8bcd", "FbtCnvy");
      Sch_FB_Each("ConstructBus", "FbtCnvyCnstrctn");
      // ManufactOrPharmaBus and ManufactOrProdCompSoftware appear both here and under
      // HotelBoardLodge. The parent element tells them apart, and the dictionary prefixes
      // (FbtCnvyPharma and FbtHtlPharma, for example) keep their values separate.
      Sch_FB_Each("ManufactOrPharmaBus", "FbtCnvyPharma");
      Sch_FB_Each("ManufactOrProdCompSoftware", "FbtCnvySoftwr");
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:HotelBoardLodge");
      Sch_FB_Each("BusOthThan9bcde", "FbtHtlOthr");
      Sch_FB_Each("ManufactOrPharmaBus", "FbtHtlPharma");
      Sch_FB_Each("ManufactOrProdCompSoftware", "FbtHtlSoftwr");
      Sch_FB_Each("AircraftBus", "FbtHtlArcrft");
      Sch_FB_Each("ShipBus", "FbtHtlShip");
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:Repair");
      Sch_FB_Each("DeprNoCarryPassGoodBus", "FbtRprOthr");
      Sch_FB_Each("DeprCarryPassGoodBus", "FbtRprPsngr");
      mWriter.WriteEndElement();
      Sch_FB_Each("MaintenAircraftDeprNoCaryPassGoodBus", "FbtArcrft");
      Sch_FB_Each("TelephoneNoLeasedLines", "FbtTele");
      Sch_FB_Each("MaintenAccomdateGuestHouseNoTrainPurpose", "FbtGustHs");
      Sch_FB_Each("FestivalCelebrations", "FbtFstvl");
      Sch_FB_Each("HealthClubSimilarFacility", "FbtClubHlth");
      Sch_FB_Each("OthrClubFacility", "FbtClubOthr");
      Sch_FB_Each("Gifts", "FbtGift");
      Sch_FB_Each("Scholarships", "FbtSchlrshp");
      Sch_FB_Each("TourTravelIncludForeign", "FbtTour");
      // After the heads come five summary values, each read from its own key rather than summed
      // from the rows above.
      mWriter.WriteElementString("ITRForm:ValueOfFringeBenefit", GetSomeDicValue(mDicReplacements, "Fv.FBT_ValTot.0"));
      mWriter.WriteElementString("ITRForm:ValueOfFBIf1OfSchFBIisNo", GetSomeDicValue(mDicReplacements, "FBT_Ans1.0"));
      mWriter.WriteElementString("ITRForm:ValueOfFBIf2OfSchFBIisYes", GetSomeDicValue(mDicReplacements, "FBT_Ans2.0"));
      mWriter.WriteElementString("ITRForm:ValueOfFBIf2OfSchFBIisNo", GetSomeDicValue(mDicReplacements, "FBT_Ans3.0"));
      mWriter.WriteElementString("ITRForm:TotValueOfFB", GetSomeDicValue(mDicReplacements, "FBT_SlctdFbVal.0"));
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes one fringe benefit head: "ITRForm:" plus pEleNm wraps a SchedFBAmtFBVal pair whose
    /// values come from pFxCd plus ".Gross.0" and ".Net.0". For example, ("Gifts", "FbtGift") reads
    /// "FbtGift.Gross.0" and "FbtGift.Net.0".
    /// </summary>
    private void Sch_FB_Each(string pEleNm, string pFxCd) {
      mWriter.WriteStartElement("ITRForm:" + pEleNm);
      mWriter.WriteStartElement("ITRForm:SchedFBAmtFBVal");
      mWriter.WriteElementString("ITRForm:AmtOrValueOfExpenditure", GetSomeDicValue(mDicReplacements, pFxCd + ".Gross.0"));
      mWriter.WriteElementString("ITRForm:ValueOfFB", GetSomeDicValue(mDicReplacements, pFxCd + ".Net.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes ScheduleFBT only when the count under Fbt_ItSa_Sz is neither null, "0" nor empty;
    /// otherwise only the sheet comment is written. The guard also keeps the conversion in
    /// Sch_Fbt_AdvSa_Each from receiving an empty string.
    /// </summary>
    protected void Sch_Fbt_AdvSa() {
      mWriter.WriteComment("========== S h e e t :'Schedule Fbt AdvSa' ==========");
      String lSz = GetSafeDicValue(mDicReplacements, "Fbt_ItSa_Sz");
      if (lSz != null && lSz != "0" && lSz != String.Empty) {
        mWriter.WriteStartElement("ITRForm:ScheduleFBT");
        Sch_Fbt_AdvSa_Each();
        mWriter.WriteEndElement();
      }

    }

    /// <summary>
    /// Writes one TaxPayment element for each row from 0 to the count minus one, using keys
    /// prefixed FbtPd and suffixed with the row index. A count of "3" reads rows 0, 1 and 2.
    /// </summary>
    private void Sch_Fbt_AdvSa_Each() {
      // Convert.ToInt16 throws FormatException for text that is not a whole number, such as "2.0",
      // and OverflowException above 32767. A negative count gives no rows.
      Int16 l1 = Convert.ToInt16(GetSafeDicValue(mDicReplacements, "Fbt_ItSa_Sz"));
      for (int lRw = 0; lRw < l1; lRw++) {
        // The array only gathers the six values before writing. Every slot is overwritten, so the
        // initial empty strings never reach the output.
        String[] lStr = new string[] { "", "", "", "", "", "" };
        lStr[0]=GetSafeDicValue(mDicReplacements, "FbtPd.BnkName." + lRw);
        lStr[1]=GetSafeDicValue(mDicReplacements, "FbtPd.BnkBrnch." + lRw);
        lStr[2]=GetSafeDicValue(mDicReplacements, "FbtPd.BnkBsr." + lRw);
        String lTmp=GetSafeDicValue(mDicReplacements, "FbtPd.Chln_Dt_Str." + lRw);
        // The challan date is converted from its stored string form through UtilsDate.StringToDate
        // and then UtilsDate.DateToXml before writing.
        lStr[3] = UtilsDate.DateToXml( UtilsDate.StringToDate(lTmp), true);
        lStr[4]=GetSafeDicValue(mDicReplacements, "FbtPd.Chln_SrlNo." + lRw);
        lStr[5]=GetSafeDicValue(mDicReplacements, "FbtPd.Tot_Amt." + lRw + ".0");

        mWriter.WriteStartElement("ITRForm:TaxPayment");
        mWriter.WriteStartElement("ITRForm:NameOfBankAndBranch");
        mWriter.WriteElementString("ITRForm:NameOfBank", lStr[0]);
        // The branch name is optional and is skipped when it has no content. Bank name, BSR code,
        // date, serial number and amount are always written.
        if (UtilsString.HasContent(lStr[1]))
          mWriter.WriteElementString("ITRForm:NameOfBranch", lStr[1]);
        mWriter.WriteEndElement();
        mWriter.WriteElementString("ITRForm:BSRCode", lStr[2]);
        mWriter.WriteElementString("ITRForm:DateDep", lStr[3]);
        mWriter.WriteElementString("ITRForm:SrlNoOfChaln", lStr[4]);
        mWriter.WriteElementString("ITRForm:Amt", lStr[5]);
        mWriter.WriteEndElement();

      }
    }

    /// <summary>
    /// Reads a numeric string and returns its magnitude, formatted by FormatHelper.Num2Pic with 0
    /// as the second argument. For example, "-4500" parses to -4500, Math.Abs gives 4500, and that
    /// is formatted; "0" and "-0" both take the zero branch.
    /// </summary>
    protected string GivePositive(string sKy) {
      String lFlg = GetSomeDicValue(mDicReplacements, sKy);
      double lDbl = Convert.ToDouble(lFlg);
      // Zero is mapped to the literal 0 before Math.Abs; every other value, negative or positive,
      // becomes its absolute value.
      lDbl = (lDbl == 0 ? 0 : Math.Abs(lDbl));
      return FormatHelper.Num2Pic(lDbl, 0);
    }

    /// <summary>
    /// Returns the stored text unchanged, except that "0" replaces it when pConvertIfNve is true
    /// and the parsed value is below zero. For example, "-250" with true gives "0", "-250" with
    /// false stays "-250", and "1200" stays "1200" either way.
    /// </summary>
    protected string GiveZeroIfMinus(string sKy, bool pConvertIfNve) {
      String lFlg = GetSomeDicValue(mDicReplacements, sKy);
      double lDbl = UtilsDouble.GiveDouble(lFlg);
      // Only the comparison uses the parsed double. The returned value is the original string, so
      // its formatting is kept whenever no replacement happens.
      if (pConvertIfNve && lDbl < 0) return "0";
      return lFlg;
    }

    /// <summary>
    /// Returns the date of birth or incorporation after converting the stored string through
    /// UtilsDate.StringToDate and UtilsDate.DateToXml.
    /// </summary>
    protected string Give_DOB_Incorptn() {
      String lFlg = GetSafeDicValue(mDicReplacements, "Mst_Cly_Off.Dt_Brth_Inco");
      return UtilsDate.DateToXml(UtilsDate.StringToDate(lFlg), true);
    }
    
    /// <summary>
    /// Writes the Verification block: a Declaration group with name, father's name and PAN, then
    /// place and date, which sit outside Declaration but inside Verification.
    /// </summary>
    protected void Verify(eModules pModu) {
      mWriter.WriteComment("========== S h e e t :'Schedule Verify' ==========");
      mWriter.WriteStartElement("ITRForm:Verification");
      mWriter.WriteStartElement("ITRForm:Declaration");
      mWriter.WriteElementString("ITRForm:AssesseeVerName", GetSafeDicValue(mDicReplacements, "RET_I_NAME"));
      mWriter.WriteElementString("ITRForm:FatherName", GetSafeDicValue(mDicReplacements, "RET_FATHR_NAME"));
      mWriter.WriteElementString("ITRForm:AssesseeVerPAN", GetSafeDicValue(mDicReplacements, "RET_I_PAN"));
      // Capacity is added only for ITR5, ITR6 and ITR8; for every other module the Declaration
      // ends after the PAN.
      if(pModu == eModules.M066_ITR5_Retn_Frms || pModu == eModules.M067_ITR6_Retn_Frms || pModu == eModules.M069_ITR8_Retn_Frms)
        mWriter.WriteElementString("ITRForm:Capacity", GetSafeDicValue(mDicReplacements, "RET_CAPACITY"));
      mWriter.WriteEndElement();
      // Place and date come from DEFOLT_PLACE and TODAYS_DATE as stored, with no date conversion
      // here.
      mWriter.WriteElementString("ITRForm:Place", GetSafeDicValue(mDicReplacements, "DEFOLT_PLACE"));
      mWriter.WriteElementString("ITRForm:Date", GetSafeDicValue(mDicReplacements, "TODAYS_DATE"));
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes TaxReturnPreparer only when the Str3.TRP field is neither null nor empty. That same
    /// value is then written as the identification number, followed by the name and the amount from
    /// the Num1 field.
    /// </summary>
    protected void TaxRetPrprr() {
      String lYn = GetSafeDicValue(mDicReplacements, "Mst_Cly_Gi.Str3.TRP.0");
      if (lYn != null && lYn != String.Empty) {
        mWriter.WriteStartElement("ITRForm:TaxReturnPreparer");
        mWriter.WriteElementString("ITRForm:IdentificationNoOfTRP", GetSafeDicValue(mDicReplacements, "Mst_Cly_Gi.Str3.TRP.0"));
        mWriter.WriteElementString("ITRForm:NameOfTRP", GetSafeDicValue(mDicReplacements, "Mst_Cly_Gi.Str1.TRP.0"));
        // Like the other amounts, this one is read through GetSomeDicValue with a trailing ".0",
        // while the text fields use GetSafeDicValue.
        mWriter.WriteElementString("ITRForm:ReImbFrmGov", GetSomeDicValue(mDicReplacements, "Mst_Cly_Gi.Num1.TRP.0.0"));
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes ScheduleS for one employer unless XML_Sal holds the marker "No_XML"; any other value,
    /// empty included, lets the schedule through. Only row 0 of the Sal_ keys is read, and the head
    /// total repeats the income-from-salary value.
    /// </summary>
    protected void Sch_Sal() {
      mWriter.WriteComment("========== S h e e t :'Schedule SAL' ==========");
      String lYn = GetSafeDicValue(mDicReplacements, "XML_Sal");
      if (lYn != "No_XML") {
        mWriter.WriteStartElement("ITRForm:ScheduleS");
        mWriter.WriteStartElement("ITRForm:Salaries");
        mWriter.WriteElementString("ITRForm:NameOfEmployer", GetSafeDicValue(mDicReplacements, "Sal_Co_Name.0"));
        // The employer PAN is skipped only when it equals the empty string. This test does not use
        // UtilsString.HasContent as the other optional fields do.
        lYn = GetSafeDicValue(mDicReplacements, "Sal_Emplyr_PAN.0");
        if (lYn != String.Empty)
          mWriter.WriteElementString("ITRForm:PANofEmployer", lYn);
        mWriter.WriteStartElement("ITRForm:AddressDetail");
        mWriter.WriteElementString("ITRForm:AddrDetail", GetSafeDicValue(mDicReplacements, "Sal_Co_Addrs.0"));
        mWriter.WriteElementString("ITRForm:CityOrTownOrDistrict", GetSafeDicValue(mDicReplacements, "Sal_Co_City.0"));
        // The stored state value goes through States.GetXml_Cd before writing, as in every address
        // block of this class.
        mWriter.WriteElementString("ITRForm:StateCode", States.GetXml_Cd(GetSafeDicValue(mDicReplacements, "Sal_Co_State.0")));
        mWriter.WriteElementString("ITRForm:PinCode", GetSafeDicValue(mDicReplacements, "Sal_Co_Pin.0"));
        mWriter.WriteEndElement();
        mWriter.WriteStartElement("ITRForm:Salarys");
        mWriter.WriteElementString("ITRForm:Salary", GetSomeDicValue(mDicReplacements, "Fv.Sal_WoAllce.0"));
        mWriter.WriteElementString("ITRForm:AllowancesExemptUSection10", GetSomeDicValue(mDicReplacements, "Fv.Sal_Allce10.0"));
        mWriter.WriteElementString("ITRForm:AllowancesNotExempt", GetSomeDicValue(mDicReplacements, "Fv.Sal_AllceNotXmpt.0"));
        mWriter.WriteElementString("ITRForm:ValueOfPerquisites", GetSomeDicValue(mDicReplacements, "Fv.Sal_Prqs.0"));
        mWriter.WriteElementString("ITRForm:ProfitsinLieuOfSalary", GetSomeDicValue(mDicReplacements, "Fv.Sal_ProfitIlOfS.0"));
        mWriter.WriteElementString("ITRForm:IncomeFromSalary", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_Sal.0"));
        mWriter.WriteEndElement();
        mWriter.WriteEndElement();
        // The total is written after Salaries is closed, so it sits directly under ScheduleS.
        mWriter.WriteElementString("ITRForm:TotIncUnderHeadSalaries", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_Sal.0"));
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes pSalSz Salaries elements, rows 0 to pSalSz minus one, reading the employer name, PAN
    /// and address from index-suffixed keys, then the head total as a loose element. It opens no
    /// schedule element, so the caller must wrap it. With pSalSz 0, only the total is written.
    /// </summary>
    protected void Sch_Sal_Each(int pSalSz) {
      for (int lRw = 0; lRw < pSalSz; lRw++) {
        mWriter.WriteStartElement("ITRForm:Salaries");
        mWriter.WriteElementString("ITRForm:NameOfEmployer", GetSafeDicValue(mDicReplacements, "Sal_Co_Name." + lRw));
        String lYn = GetSafeDicValue(mDicReplacements, "Sal_Emplyr_PAN." + lRw);
        if (lYn != String.Empty)
          mWriter.WriteElementString("ITRForm:PANofEmployer", lYn);
        mWriter.WriteStartElement("ITRForm:AddressDetail");
        mWriter.WriteElementString("ITRForm:AddrDetail", GetSafeDicValue(mDicReplacements, "Sal_Co_Addrs." + lRw));
        mWriter.WriteElementString("ITRForm:CityOrTownOrDistrict", GetSafeDicValue(mDicReplacements, "Sal_Co_City." + lRw));
        mWriter.WriteElementString("ITRForm:StateCode", States.GetXml_Cd(GetSafeDicValue(mDicReplacements, "Sal_Co_State." + lRw)));
        mWriter.WriteElementString("ITRForm:PinCode", GetSafeDicValue(mDicReplacements, "Sal_Co_Pin." + lRw));
        mWriter.WriteEndElement();
        mWriter.WriteStartElement("ITRForm:Salarys");
        mWriter.WriteElementString("ITRForm:Salary", GetSomeDicValue(mDicReplacements, "Fv.Sal_WoAllce.0"));
        mWriter.WriteElementString("ITRForm:AllowancesExemptUSection10", GetSomeDicValue(mDicReplacements, "Fv.Sal_Allce10.0"));
        mWriter.WriteElementString("ITRForm:AllowancesNotExempt", GetSomeDicValue(mDicReplacements, "Fv.Sal_AllceNotXmpt.0"));
        mWriter.WriteElementString("ITRForm:ValueOfPerquisites", GetSomeDicValue(mDicReplacements, "Fv.Sal_Prqs.0"));
        mWriter.WriteElementString("ITRForm:ProfitsinLieuOfSalary", GetSomeDicValue(mDicReplacements, "Fv.Sal_ProfitIlOfS.0"));
        mWriter.WriteElementString("ITRForm:IncomeFromSalary", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_Sal.0"));
        mWriter.WriteEndElement();
        mWriter.WriteEndElement();
      }
      mWriter.WriteElementString("ITRForm:TotIncUnderHeadSalaries", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_Sal.0"));
    }

    /// <summary>
    /// Writes ScheduleHP when HpSz is neither null, "0" nor empty: first the property rows from
    /// Sch_HP_Each, then the arrears and total figures, each read from its own key.
    /// </summary>
    protected void Sch_HP() {
      mWriter.WriteComment("========== S h e e t :'Schedule HP' ==========");
      String lYn = GetSafeDicValue(mDicReplacements, "HpSz");
      if (lYn != null && lYn != "0" && lYn != String.Empty) {
        mWriter.WriteStartElement("ITRForm:ScheduleHP");
        Sch_HP_Each();
        mWriter.WriteElementString("ITRForm:RentOfEarlierYrSec25AandAA", GetSomeDicValue(mDicReplacements, "Tot_Arr25A.0"));
        mWriter.WriteElementString("ITRForm:RentArearsSec25BAfter30pcDeduct", GetSomeDicValue(mDicReplacements, "Tot_Arr25B.0"));
        mWriter.WriteElementString("ITRForm:TotalIncomeChargeableUnHP", GetSomeDicValue(mDicReplacements, "Fv.s71_Org_AllHP.0"));
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes one PropertyDetails element for each row from 0 to HpSz minus one, each with an
    /// address, the let-out flag, optional tenant data and the rent details. HpSz must be a whole
    /// number within Int16 range; the guard in Sch_HP has already excluded null, empty and "0".
    /// </summary>
    private void Sch_HP_Each() {
      int l1 = Convert.ToInt16(GetSafeDicValue(mDicReplacements, "HpSz"));
      for (int lRw = 0; lRw < l1; lRw++) {
        mWriter.WriteStartElement("ITRForm:PropertyDetails");
        mWriter.WriteStartElement("ITRForm:AddressDetail");
        mWriter.WriteElementString("ITRForm:AddrDetail", GetSafeDicValue(mDicReplacements, "HP.Hp_Addrs."+lRw));
        mWriter.WriteElementString("ITRForm:CityOrTownOrDistrict", GetSafeDicValue(mDicReplacements, "HP.Hp_City." + lRw));
        mWriter.WriteElementString("ITRForm:StateCode", States.GetXml_Cd( GetSafeDicValue(mDicReplacements, "HP.Hp_State." + lRw)));
        mWriter.WriteElementString("ITRForm:PinCode", GetSafeDicValue(mDicReplacements, "HP.Hp_Pin." + lRw));
        mWriter.WriteEndElement();
        String lFlg=GetSafeDicValue(mDicReplacements, "HP.LetOut." + lRw);
        // The let-out flag is written as stored. Only the exact value "Y" adds tenant details, so
        // "y" or "Yes" writes the flag but no tenant.
        mWriter.WriteElementString("ITRForm:ifLetOut", lFlg);
        if (lFlg=="Y") {
          mWriter.WriteElementString("ITRForm:NameofTenant", GetSafeDicValue(mDicReplacements, "HP.Tenant_Nm." + lRw));
          String lYn = GetSafeDicValue(mDicReplacements, "HP.Tenant_PAN." + lRw);
          if (UtilsString.HasContent(lYn))
            mWriter.WriteElementString("ITRForm:PANofTenant", lYn);          
        }
        // Each element in Rentdetails is read from its own row key; for row 1, AnnualLetableValue
        // comes from "HP.Hp_NRV.1.0". No total or balance is computed here.
        mWriter.WriteStartElement("ITRForm:Rentdetails");
        mWriter.WriteElementString("ITRForm:AnnualLetableValue", GetSomeDicValue(mDicReplacements, "HP.Hp_NRV." + lRw + ".0"));
        mWriter.WriteElementString("ITRForm:RentNotRealized", GetSomeDicValue(mDicReplacements, "HP.Rent_UnRealised." + lRw + ".0"));
        mWriter.WriteElementString("ITRForm:LocalTaxes", GetSomeDicValue(mDicReplacements, "HP.Hp_MuncplTax." + lRw + ".0"));
        mWriter.WriteElementString("ITRForm:TotalUnrealizedAndTax", GetSomeDicValue(mDicReplacements, "HP.RentMTx." + lRw + ".0"));
        mWriter.WriteElementString("ITRForm:BalanceALV", GetSomeDicValue(mDicReplacements, "HP.Annual_Val." + lRw + ".0"));
        mWriter.WriteElementString("ITRForm:ThirtyPercentOfBalance", GetSomeDicValue(mDicReplacements, "HP.Annual_Val_30." + lRw + ".0"));
        mWriter.WriteElementString("ITRForm:IntOnBorwCap", GetSomeDicValue(mDicReplacements, "HP.IntOnBC." + lRw + ".0"));
        mWriter.WriteElementString("ITRForm:TotalDeduct", GetSomeDicValue(mDicReplacements, "HP.Pc30Bc." + lRw + ".0"));
        mWriter.WriteElementString("ITRForm:IncomeOfHP", GetSomeDicValue(mDicReplacements, "HP.Balance." + lRw + ".0"));
        mWriter.WriteEndElement();
        mWriter.WriteEndElement();
      }

    }

    /// <summary>
    /// Writes the business income schedule. The root element is ITR4ScheduleBP for the ITR4 module
    /// and CorpScheduleBP for every other module, and one exempt income total is renamed the same
    /// way. It holds two sibling groups, business other than speculative and speculative business,
    /// followed by the head total.
    /// </summary>
    protected void Sch_BP(eModules pModu) {
      mWriter.WriteComment("========== S h e e t :'Schedule BP' ==========");
      mWriter.WriteStartElement("ITRForm:" + (pModu == eModules.M065_ITR4_Retn_Frms ? "ITR4ScheduleBP" : "CorpScheduleBP"));
      mWriter.WriteStartElement("ITRForm:BusinessIncOthThanSpec");
      mWriter.WriteElementString("ITRForm:ProfBfrTaxPL", GetSomeDicValue(mDicReplacements, "Fv.BpGT_NetPL.0"));
      mWriter.WriteElementString("ITRForm:NetPLFromSpecBus", GetSomeDicValue(mDicReplacements, "Fv.BpGT_NetSI.0"));
      mWriter.WriteElementString("ITRForm:IncRecCredPLOthHeads", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Ics.0"));
      mWriter.WriteElementString("ITRForm:PLUs44sChapXIIG", GetSomeDicValue(mDicReplacements, "Fv.BpGT_PlIncm44.0"));
      // IncCredPL groups the exempt income credited to profit and loss. Its total comes from
      // Fv.BpGT_XmptI.0 under either element name.
      mWriter.WriteStartElement("ITRForm:IncCredPL");
      mWriter.WriteElementString("ITRForm:FirmShareInc", GetSomeDicValue(mDicReplacements, "BpPlXmpt_FirmI.0"));
      mWriter.WriteElementString("ITRForm:AOPBOISharInc", GetSomeDicValue(mDicReplacements, "BpPlXmpt_AopBoi.0"));
      mWriter.WriteElementString("ITRForm:OthExempInc", GetSomeDicValue(mDicReplacements, "BpPlXmpt_OthrI.0"));
      mWriter.WriteElementString(pModu == eModules.M065_ITR4_Retn_Frms ? "ITRForm:TotExempIncPL" : "ITRForm:TotExempInc", GetSomeDicValue(mDicReplacements, "Fv.BpGT_XmptI.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:BalancePLOthThanSpecBus", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Bal6.0"));
      mWriter.WriteElementString("ITRForm:ExpDebToPLOthHeads", GetSomeDicValue(mDicReplacements, "Fv.BpGT_ExpDrPlOhi.0"));
      mWriter.WriteElementString("ITRForm:ExpDebToPLExemptInc", GetSomeDicValue(mDicReplacements, "Fv.BpGT_ExpDrPlXi.0"));
      mWriter.WriteElementString("ITRForm:TotExpDebPL", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Tot9.0"));
      mWriter.WriteElementString("ITRForm:AdjustedPLOthThanSpecBus", GetSomeDicValue(mDicReplacements, "Fv.BpGT_AdjPL10.0"));
      mWriter.WriteElementString("ITRForm:DepreciationDebPLCosAct", GetSomeDicValue(mDicReplacements, "Fv.BpGT_DprcnPL.0"));
      // The first value in this group reuses the depreciation total Fv.DprTot_TDpr.0, which
      // Sch_Dpr_Smry also writes as TotalDepreciation.
      mWriter.WriteStartElement("ITRForm:DepreciationAllowITAct32");
      mWriter.WriteElementString("ITRForm:DepreciationAllowUs32_1_ii", GetSomeDicValue(mDicReplacements, "Fv.DprTot_TDpr.0"));
      mWriter.WriteElementString("ITRForm:DepreciationAllowUs32_1_i", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Dprcn32_1i.0"));
      mWriter.WriteElementString("ITRForm:TotDeprAllowITAct", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Dprcn12c.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:AdjustPLAfterDeprOthSpecInc", GetSomeDicValue(mDicReplacements, "Fv.BpGT_PlAftrDpr.0"));
      mWriter.WriteElementString("ITRForm:AmtDebPLDisallowUs36", GetSomeDicValue(mDicReplacements, "Fv.BpGT_DisaPl36.0"));
      mWriter.WriteElementString("ITRForm:AmtDebPLDisallowUs37", GetSomeDicValue(mDicReplacements, "Fv.BpGT_DisaPl37.0"));
      mWriter.WriteElementString("ITRForm:AmtDebPLDisallowUs40", GetSomeDicValue(mDicReplacements, "Fv.BpGT_DisaPl40.0"));
      mWriter.WriteElementString("ITRForm:AmtDebPLDisallowUs40A", GetSomeDicValue(mDicReplacements, "Fv.BpGT_DisaPl40A.0"));
      mWriter.WriteElementString("ITRForm:AmtDebPLDisallowUs43B", GetSomeDicValue(mDicReplacements, "Fv.BpGT_DrPl43B.0"));
      mWriter.WriteElementString("ITRForm:InterestDisAllowUs23SMEAct", GetSomeDicValue(mDicReplacements, "Fv.BpGT_23Meda.0"));
      mWriter.WriteElementString("ITRForm:DeemIncUs41", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Di41.0"));
      mWriter.WriteElementString("ITRForm:DeemIncUs3380HHD80IA", GetSomeDicValue(mDicReplacements, "Fv.BpGT_DiBal.0"));
      mWriter.WriteElementString("ITRForm:OthItemDisallowUs28To44DA", GetSomeDicValue(mDicReplacements, "Fv.BpGT_28_44Da.0"));
      mWriter.WriteElementString("ITRForm:AnyOthIncNotInclInExpDisallowPL", GetSomeDicValue(mDicReplacements, "Fv.BpGT_NonPL.0"));
      mWriter.WriteElementString("ITRForm:TotAfterAddToPLDeprOthSpecInc", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Tot24.0"));
      mWriter.WriteElementString("ITRForm:DeductUs32_1_iii", GetSomeDicValue(mDicReplacements, "Fv.BpGT_32_1iii.0"));
      mWriter.WriteElementString("ITRForm:DebPLUs35ExcessAmt", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Ded35.0"));
      mWriter.WriteElementString("ITRForm:AmtDisallUs40NowAllow", GetSomeDicValue(mDicReplacements, "Fv.BpGT_40PrvsYr.0"));
      mWriter.WriteElementString("ITRForm:AmtDisallUs43BNowAllow", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Disa43B.0"));
      mWriter.WriteStartElement("ITRForm:DeductUs35AC");
      mWriter.WriteElementString("ITRForm:DebPL35ACAmt", GetSomeDicValue(mDicReplacements, "Fv.BpGT_35ACa.0"));
      mWriter.WriteElementString("ITRForm:AmtAllowUs35ACt", GetSomeDicValue(mDicReplacements, "Fv.BpGT_35ACb.0"));
      mWriter.WriteElementString("ITRForm:ExcessAmtDeduct35AC", GetSomeDicValue(mDicReplacements, "Fv.BpGT_35ACc.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:AnyOthAmtAllDeduct", GetSomeDicValue(mDicReplacements, "Fv.BpGT_OthrDed.0"));
      mWriter.WriteElementString("ITRForm:TotDeductionAmts", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Tot31.0"));
      mWriter.WriteElementString("ITRForm:PLAftAdjDedBusOthThanSpec", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Incm32.0"));
      // The deemed profit sections are written in a fixed order, with their total from its own
      // key; none is skipped when zero.
      mWriter.WriteStartElement("ITRForm:DeemedProfitBusUs");
      mWriter.WriteElementString("ITRForm:Section44AD", GetSomeDicValue(mDicReplacements, "BpGn_44AD.0"));
      mWriter.WriteElementString("ITRForm:Section44AE", GetSomeDicValue(mDicReplacements, "BpGn_44AE.0"));
      mWriter.WriteElementString("ITRForm:Section44AF", GetSomeDicValue(mDicReplacements, "BpGn_44AF.0"));
      mWriter.WriteElementString("ITRForm:Section44B", GetSomeDicValue(mDicReplacements, "BpGn_44B.0"));
      mWriter.WriteElementString("ITRForm:Section44BB", GetSomeDicValue(mDicReplacements, "BpGn_44BB.0"));
      mWriter.WriteElementString("ITRForm:Section44BBA", GetSomeDicValue(mDicReplacements, "BpGn_44BBA.0"));
      mWriter.WriteElementString("ITRForm:Section44BBB", GetSomeDicValue(mDicReplacements, "BpGn_44BBB.0"));
      mWriter.WriteElementString("ITRForm:Section44D", GetSomeDicValue(mDicReplacements, "BpGn_44D.0"));
      mWriter.WriteElementString("ITRForm:Section44DA", GetSomeDicValue(mDicReplacements, "BpGn_44DA.0"));
      mWriter.WriteElementString("ITRForm:ChapterXIIG", GetSomeDicValue(mDicReplacements, "BpGn_44XiiG.0"));
      mWriter.WriteElementString("ITRForm:FirstSchTAct", GetSomeDicValue(mDicReplacements, "BpGn_44_1st.0"));
      mWriter.WriteElementString("ITRForm:TotDeemedProfitBusUs", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Gain44.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:ProfitLossBfrDeductUs10s", GetSomeDicValue(mDicReplacements, "Fv.BpGT_PlB4Ded.0"));
      mWriter.WriteStartElement("ITRForm:DeductionUs10s");
      mWriter.WriteElementString("ITRForm:Section10A", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Ded10A.0"));
      mWriter.WriteElementString("ITRForm:Section10AA", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Ded10AA.0"));
      mWriter.WriteElementString("ITRForm:Section10B", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Ded10B.0"));
      mWriter.WriteElementString("ITRForm:Section10BA", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Ded10BA.0"));
      mWriter.WriteElementString("ITRForm:TotDeductionUs10s", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Ded_10.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:NetPLAftAdjBusOthThanSpec", GetSomeDicValue(mDicReplacements, "Fv.BpGT_NetBP36.0"));
      mWriter.WriteElementString("ITRForm:NetPLBusOthThanSpec7A7B7C", GetSomeDicValue(mDicReplacements, "Fv.BpGT_AftrRule7.0"));
      // Closes BusinessIncOthThanSpec before the speculative business group opens, which keeps the
      // two groups as siblings.
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:SpecBusinessInc");
      mWriter.WriteElementString("ITRForm:NetPLFrmSpecBus", GetSomeDicValue(mDicReplacements, "Fv.SpcI_NetPL.0"));
      mWriter.WriteElementString("ITRForm:AdditionUs28to44DA", GetSomeDicValue(mDicReplacements, "Fv.SpcI_Addn.0"));
      mWriter.WriteElementString("ITRForm:DeductUs28to44DA", GetSomeDicValue(mDicReplacements, "Fv.SpcI_Dedn.0"));
      mWriter.WriteElementString("ITRForm:AdjustedPLFrmSpecuBus", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_SI.0"));
      mWriter.WriteEndElement();
      // The head total is written under the root, after both groups.
      mWriter.WriteElementString("ITRForm:IncChrgUnHdProftGain", GetSomeDicValue(mDicReplacements, "BP_Fnl2Prynt.0"));
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes a tax schedule whose root is "ITRForm:Schedule" plus pComment and whose first group
    /// holds two elements named by pNonSpecBus and pSpecBus. Every value written is the literal
    /// "0", whatever the dictionary holds, and the sheet comment reuses pComment as well.
    /// </summary>
    protected void Sch_STTR(eModules pModu, string pComment, string pNonSpecBus, string pSpecBus) {
      Boolean lTaxable = GetSafeDicValue(mDicReplacements, "CG_Qtr_Nve") == "Y" ? false : true;
      mWriter.WriteComment("========== S h e e t :'Schedule " + pComment + "' ==========");
      mWriter.WriteStartElement("ITRForm:Schedule" + pComment);
      mWriter.WriteStartElement("ITRForm:IncChrgSTT");
      mWriter.WriteElementString("ITRForm:" + pNonSpecBus, "0");
      mWriter.WriteElementString("ITRForm:" + pSpecBus, "0");
      mWriter.WriteElementString("ITRForm:TotChrgAmtSTT", "0");
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:TaxPaySTTAvgRate", "0");
      mWriter.WriteElementString("ITRForm:STTPaid", "0");
      mWriter.WriteElementString("ITRForm:RebateUs88E", "0");
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes ScheduleDPM with seven plant and machinery rate blocks through Sch_Dpr_Each.
    /// </summary>
    protected void Sch_Dpr_PM(eModules pModu) {
      mWriter.WriteComment("========== S h e e t :'Schedule BP - DPRCTN' ==========");
      mWriter.WriteStartElement("ITRForm:ScheduleDPM");
      mWriter.WriteStartElement("ITRForm:PlantMachinery");
      // The block index is the Mchn row: 15% uses "0", and 30% to 100% use "2" to "7". Row "1" is
      // left out here because Sch_Dpr_Othr writes it as the Ships block.
      Sch_Dpr_Each("Rate15", "Mchn", "0", pModu);
      Sch_Dpr_Each("Rate30", "Mchn", "2", pModu);
      Sch_Dpr_Each("Rate40", "Mchn", "3", pModu);
      Sch_Dpr_Each("Rate50", "Mchn", "4", pModu);
      Sch_Dpr_Each("Rate60", "Mchn", "5", pModu);
      Sch_Dpr_Each("Rate80", "Mchn", "6", pModu);
      Sch_Dpr_Each("Rate100", "Mchn", "7", pModu);
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes one depreciation block: "ITRForm:" plus pElement wraps a DepreciationDetail, with
    /// every value read from "Fv." + pBlk + a field + pNo + ".0". For example, ("Rate30", "Mchn",
    /// "2") reads "Fv.Mchn.Opng.2.0" for WDVFirstDay and "Fv.Mchn.ClsgB.2.0" for WDVLastDay.
    /// </summary>
    private void Sch_Dpr_Each(String pElement, String pBlk, String pNo, eModules pModu) {
      String lXmlTag = "ITRForm:" + pElement;
      // The activity flag key has no "Fv." prefix and no ".0" suffix, for example "Mchn.2".
      String lActv = GetSomeDicValue(mDicReplacements, pBlk + "." + pNo);
      // For ITR6, a block is written only when its flag is exactly "Y". For every other module the
      // flag is ignored and the block is always written.
      if ((pModu == eModules.M067_ITR6_Retn_Frms && lActv == "Y") || (pModu != eModules.M067_ITR6_Retn_Frms)) {
        mWriter.WriteStartElement(lXmlTag);
        mWriter.WriteStartElement("ITRForm:DepreciationDetail");
        mWriter.WriteElementString("ITRForm:WDVFirstDay", GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".Opng." + pNo + ".0"));
        mWriter.WriteElementString("ITRForm:AdditionsGrThan180Days", GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".AddB." + pNo + ".0"));
        mWriter.WriteElementString("ITRForm:RealizationTotalPeriod", GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".Ded." + pNo + ".0"));
        lActv = GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".OAD." + pNo + ".0");
        // A negative full rate depreciation amount is written as "0": "-3000" becomes "0", while
        // "3000" stays as stored.
        lActv = (UtilsDouble.GiveDouble(lActv) < 0 ? "0" : lActv);
        mWriter.WriteElementString("ITRForm:FullRateDeprAmt", lActv);
        mWriter.WriteElementString("ITRForm:AdditionsLessThan180Days", GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".AddA." + pNo + ".0"));
        // The realisation element is named RealizationPeriodLessThan180days for ITR4 and
        // RealizationPeriodDuringYear for every other module; the value key is the same.
        String lDtTyp = (pModu == eModules.M065_ITR4_Retn_Frms ? "RealizationPeriodLessThan180days" : "RealizationPeriodDuringYear");
        mWriter.WriteElementString("ITRForm:" + lDtTyp, GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".Ded2." + pNo + ".0"));
        lActv = GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".DonHlf." + pNo + ".0");
        // The half rate amount gets the same clamp to "0" as the full rate amount above.
        lActv = (UtilsDouble.GiveDouble(lActv) < 0 ? "0" : lActv);
        mWriter.WriteElementString("ITRForm:HalfRateDeprAmt", lActv);
        mWriter.WriteElementString("ITRForm:DepreciationAtFullRate", GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".Dpr1." + pNo + ".0"));
        mWriter.WriteElementString("ITRForm:DepreciationAtHalfRate", GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".Dpr2." + pNo + ".0"));
        mWriter.WriteElementString("ITRForm:AddlnDeprOnGT180DayAdditions", GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".DprAdtl1." + pNo + ".0"));
        // lDtTyp is reused for a second name switch, on additional depreciation, with the same
        // ITR4 test.
        lDtTyp = (pModu == eModules.M065_ITR4_Retn_Frms ? "AddlnDeprOnLessThan180DayAdditions" : "AddlnDeprDuringYearAdditions");
        mWriter.WriteElementString("ITRForm:" + lDtTyp, GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".DprAdtl2." + pNo + ".0"));
        mWriter.WriteElementString("ITRForm:TotalDepreciation", GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".TDpr." + pNo + ".0"));
        mWriter.WriteElementString("ITRForm:ExpdrOnTrforSaleAsset", GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".Exptr." + pNo + ".0"));
        mWriter.WriteElementString("ITRForm:CapGainUs50", GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".GnL50." + pNo + ".0"));
        mWriter.WriteElementString("ITRForm:WDVLastDay", GetSomeDicValue(mDicReplacements, "Fv." + pBlk + ".ClsgB." + pNo + ".0"));
        mWriter.WriteEndElement();
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes ScheduleDOA with building, furniture, intangible asset and ships groups, each block
    /// written by Sch_Dpr_Each with its own block prefix and row.
    /// </summary>
    protected void Sch_Dpr_Othr(eModules pModu) {
      mWriter.WriteStartElement("ITRForm:ScheduleDOA");
      mWriter.WriteStartElement("ITRForm:Building");
      Sch_Dpr_Each("Rate5", "Bldg", "0", pModu);
      Sch_Dpr_Each("Rate10", "Bldg", "1", pModu);
      Sch_Dpr_Each("Rate100", "Bldg", "2", pModu);
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:FurnitureFittings");
      Sch_Dpr_Each("Rate10", "Furn", "0", pModu);
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:IntangibleAssets");
      Sch_Dpr_Each("Rate25", "Iast", "0", pModu);
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:Ships");
      // Ships reuse the Mchn prefix with row "1", the one row that Sch_Dpr_PM skips.
      Sch_Dpr_Each("Rate20", "Mchn", "1", pModu);
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes ScheduleDEP from the TDpr total of each block: Mchn rows 0 and 2 to 7 for plant and
    /// machinery, Bldg rows 0 to 2, Furn and Iast row 0, and Mchn row 1 for ships. The group totals
    /// and the overall total come from their own keys.
    /// </summary>
    protected void Sch_Dpr_Smry() {
      mWriter.WriteStartElement("ITRForm:ScheduleDEP");
      mWriter.WriteStartElement("ITRForm:SummaryFromDeprSch");
      mWriter.WriteStartElement("ITRForm:PlantMachinerySummary");
      mWriter.WriteElementString("ITRForm:DeprBlockTot15Percent", GetSomeDicValue(mDicReplacements, "Fv.Mchn.TDpr.0.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot30Percent", GetSomeDicValue(mDicReplacements, "Fv.Mchn.TDpr.2.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot40Percent", GetSomeDicValue(mDicReplacements, "Fv.Mchn.TDpr.3.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot50Percent", GetSomeDicValue(mDicReplacements, "Fv.Mchn.TDpr.4.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot60Percent", GetSomeDicValue(mDicReplacements, "Fv.Mchn.TDpr.5.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot80Percent", GetSomeDicValue(mDicReplacements, "Fv.Mchn.TDpr.6.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot100Percent", GetSomeDicValue(mDicReplacements, "Fv.Mchn.TDpr.7.0"));
      mWriter.WriteElementString("ITRForm:TotPlntMach", GetSomeDicValue(mDicReplacements, "Fv.DprTot_PM.0"));
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:BuildingSummary");
      mWriter.WriteElementString("ITRForm:DeprBlockTot5Percent", GetSomeDicValue(mDicReplacements, "Fv.Bldg.TDpr.0.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot10Percent", GetSomeDicValue(mDicReplacements, "Fv.Bldg.TDpr.1.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot100Percent", GetSomeDicValue(mDicReplacements, "Fv.Bldg.TDpr.2.0"));
      mWriter.WriteElementString("ITRForm:TotBuildng", GetSomeDicValue(mDicReplacements, "Fv.DprTot_Bldg.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:FurnitureSummary", GetSomeDicValue(mDicReplacements, "Fv.Furn.TDpr.0.0"));
      mWriter.WriteElementString("ITRForm:IntangibleAssetSummary", GetSomeDicValue(mDicReplacements, "Fv.Iast.TDpr.0.0"));
      mWriter.WriteElementString("ITRForm:ShipsSummary", GetSomeDicValue(mDicReplacements, "Fv.Mchn.TDpr.1.0"));
      mWriter.WriteElementString("ITRForm:TotalDepreciation", GetSomeDicValue(mDicReplacements, "Fv.DprTot_TDpr.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes ScheduleDCG with the same shape as Sch_Dpr_Smry but from the GnL50 value of each
    /// block. pSfx is appended to the three grouping element names: "" gives SummaryFromDeprSch,
    /// and a suffix "X" would give SummaryFromDeprSchX, PlantMachinerySummaryX and
    /// BuildingSummaryX. The leaf names do not change.
    /// </summary>
    protected void Sch_Dpr_SmryOthr(String pSfx) {
      mWriter.WriteStartElement("ITRForm:ScheduleDCG");
      mWriter.WriteStartElement("ITRForm:SummaryFromDeprSch"+pSfx);
      mWriter.WriteStartElement("ITRForm:PlantMachinerySummary"+pSfx);
      mWriter.WriteElementString("ITRForm:DeprBlockTot15Percent", GetSomeDicValue(mDicReplacements, "Fv.Mchn.GnL50.0.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot30Percent", GetSomeDicValue(mDicReplacements, "Fv.Mchn.GnL50.2.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot40Percent", GetSomeDicValue(mDicReplacements, "Fv.Mchn.GnL50.3.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot50Percent", GetSomeDicValue(mDicReplacements, "Fv.Mchn.GnL50.4.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot60Percent", GetSomeDicValue(mDicReplacements, "Fv.Mchn.GnL50.5.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot80Percent", GetSomeDicValue(mDicReplacements, "Fv.Mchn.GnL50.6.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot100Percent", GetSomeDicValue(mDicReplacements, "Fv.Mchn.GnL50.7.0"));
      mWriter.WriteElementString("ITRForm:TotPlntMach", GetSomeDicValue(mDicReplacements, "Fv.DprTotGL_PM.0"));
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:BuildingSummary"+pSfx);
      mWriter.WriteElementString("ITRForm:DeprBlockTot5Percent", GetSomeDicValue(mDicReplacements, "Fv.Bldg.GnL50.0.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot10Percent", GetSomeDicValue(mDicReplacements, "Fv.Bldg.GnL50.1.0"));
      mWriter.WriteElementString("ITRForm:DeprBlockTot100Percent", GetSomeDicValue(mDicReplacements, "Fv.Bldg.GnL50.2.0"));
      mWriter.WriteElementString("ITRForm:TotBuildng", GetSomeDicValue(mDicReplacements, "Fv.DprTotGL_Bldg.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:FurnitureSummary", GetSomeDicValue(mDicReplacements, "Fv.Furn.GnL50.0.0"));
      mWriter.WriteElementString("ITRForm:IntangibleAssetSummary", GetSomeDicValue(mDicReplacements, "Fv.Iast.GnL50.0.0"));
      mWriter.WriteElementString("ITRForm:ShipsSummary", GetSomeDicValue(mDicReplacements, "Fv.Mchn.GnL50.1.0"));
      mWriter.WriteElementString("ITRForm:TotalDepreciation", GetSomeDicValue(mDicReplacements, "Fv.DprTot_GnL_50.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes ScheduleESR: six section groups, each a DeductUs35 triple of amount debited, amount
    /// allowable and excess. The keys are built as "Bp_35_" + section + "Pl", "Ded" or "Xcs" +
    /// ".0". A TotUs35 group follows the six.
    /// </summary>
    protected void Sch_ESR() {
      mWriter.WriteStartElement("ITRForm:ScheduleESR");
      mWriter.WriteStartElement("ITRForm:DeductionUs35");
      mWriter.WriteStartElement("ITRForm:Section35_1_i");
      mWriter.WriteStartElement("ITRForm:DeductUs35");
      mWriter.WriteElementString("ITRForm:AmtDebPL", GetSomeDicValue(mDicReplacements, "Bp_35_1aPl.0"));
      mWriter.WriteElementString("ITRForm:AmtUs35Allowable", GetSomeDicValue(mDicReplacements, "Bp_35_1aDed.0"));
      mWriter.WriteElementString("ITRForm:ExcessAmtOverDebPL", GetSomeDicValue(mDicReplacements, "Bp_35_1aXcs.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:Section35_1_ii");
      mWriter.WriteStartElement("ITRForm:DeductUs35");
      mWriter.WriteElementString("ITRForm:AmtDebPL", GetSomeDicValue(mDicReplacements, "Bp_35_1bPl.0"));
      mWriter.WriteElementString("ITRForm:AmtUs35Allowable", GetSomeDicValue(mDicReplacements, "Bp_35_1bDed.0"));
      mWriter.WriteElementString("ITRForm:ExcessAmtOverDebPL", GetSomeDicValue(mDicReplacements, "Bp_35_1bXcs.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:Section35_1_iii");
      mWriter.WriteStartElement("ITRForm:DeductUs35");
      mWriter.WriteElementString("ITRForm:AmtDebPL", GetSomeDicValue(mDicReplacements, "Bp_35_1cPl.0"));
      mWriter.WriteElementString("ITRForm:AmtUs35Allowable", GetSomeDicValue(mDicReplacements, "Bp_35_1cDed.0"));
      mWriter.WriteElementString("ITRForm:ExcessAmtOverDebPL", GetSomeDicValue(mDicReplacements, "Bp_35_1cXcs.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:Section35_1_iv");
      mWriter.WriteStartElement("ITRForm:DeductUs35");
      mWriter.WriteElementString("ITRForm:AmtDebPL", GetSomeDicValue(mDicReplacements, "Bp_35_1dPl.0"));
      mWriter.WriteElementString("ITRForm:AmtUs35Allowable", GetSomeDicValue(mDicReplacements, "Bp_35_1dDed.0"));
      mWriter.WriteElementString("ITRForm:ExcessAmtOverDebPL", GetSomeDicValue(mDicReplacements, "Bp_35_1dXcs.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:Section35_2AA");
      mWriter.WriteStartElement("ITRForm:DeductUs35");
      mWriter.WriteElementString("ITRForm:AmtDebPL", GetSomeDicValue(mDicReplacements, "Bp_35_2AAPl.0"));
      mWriter.WriteElementString("ITRForm:AmtUs35Allowable", GetSomeDicValue(mDicReplacements, "Bp_35_2AADed.0"));
      mWriter.WriteElementString("ITRForm:ExcessAmtOverDebPL", GetSomeDicValue(mDicReplacements, "Bp_35_2AAXcs.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:Section35_2AB");
      mWriter.WriteStartElement("ITRForm:DeductUs35");
      mWriter.WriteElementString("ITRForm:AmtDebPL", GetSomeDicValue(mDicReplacements, "Bp_35_2ABPl.0"));
      mWriter.WriteElementString("ITRForm:AmtUs35Allowable", GetSomeDicValue(mDicReplacements, "Bp_35_2ABDed.0"));
      mWriter.WriteElementString("ITRForm:ExcessAmtOverDebPL", GetSomeDicValue(mDicReplacements, "Bp_35_2ABXcs.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:TotUs35");
      mWriter.WriteStartElement("ITRForm:DeductUs35");
      // In the total group the first two amounts are the literal "0". Only the excess is read,
      // from Fv.BpGT_Ded35.0, the same key that Sch_BP writes as DebPLUs35ExcessAmt.
      mWriter.WriteElementString("ITRForm:AmtDebPL", "0");
      mWriter.WriteElementString("ITRForm:AmtUs35Allowable", "0");
      mWriter.WriteElementString("ITRForm:ExcessAmtOverDebPL", GetSomeDicValue(mDicReplacements, "Fv.BpGT_Ded35.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes ScheduleOS in this order: income other than from race horses with its deductions,
    /// lottery winnings, the total without race horses, the race horse group, then the chargeable
    /// total. Every value is read as stored; none is computed here.
    /// </summary>
    protected void Sch_Os(eModules pModu) {
      mWriter.WriteComment("========== S h e e t :'Schedule OS' ==========");
      mWriter.WriteStartElement("ITRForm:ScheduleOS");
      mWriter.WriteStartElement("ITRForm:IncOthThanOwnRaceHorse");
      mWriter.WriteElementString("ITRForm:DividendGross", GetSomeDicValue(mDicReplacements, "Fv.Os_DivNotXmptd.0"));
      mWriter.WriteElementString("ITRForm:InterestGross", GetSomeDicValue(mDicReplacements, "Fv.Os_IntIncm.0"));
      mWriter.WriteElementString("ITRForm:RentFromMachPlantBldgs", GetSomeDicValue(mDicReplacements, "Fv.Os_RentalIncm.0"));
      mWriter.WriteElementString("ITRForm:OthersGross", GetSomeDicValue(mDicReplacements, "Fv.Os_OthrIncm.0"));
      mWriter.WriteElementString("ITRForm:TotalOSGross", GetSomeDicValue(mDicReplacements, "Fv.Os_IncmWoHR_Ltry.0"));
      mWriter.WriteStartElement("ITRForm:Deductions");
      mWriter.WriteElementString("ITRForm:Expenses", GetSomeDicValue(mDicReplacements, "Fv.Os_Exp_Int.0"));
      mWriter.WriteElementString("ITRForm:Depreciation", GetSomeDicValue(mDicReplacements, "Fv.Os_Dprctn.0"));
      mWriter.WriteElementString("ITRForm:TotDeductions", GetSomeDicValue(mDicReplacements, "Os_Dedn57.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:BalanceNoRaceHorse", GetSomeDicValue(mDicReplacements, "Os_DedAftr57.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:WinLottRacePuzz", GetSomeDicValue(mDicReplacements, "Fv.Os_LotryIncm.0"));
      mWriter.WriteElementString("ITRForm:TotOthSrcNoRaceHorse", GetSomeDicValue(mDicReplacements, "Os_IncmWoHR.0"));
      mWriter.WriteStartElement("ITRForm:IncFromOwnHorse");
      mWriter.WriteElementString("ITRForm:Receipts", GetSomeDicValue(mDicReplacements, "Fv.051HRace.0"));
      mWriter.WriteElementString("ITRForm:DeductSec57", GetSomeDicValue(mDicReplacements, "Fv.052ExpHrace.0"));
      mWriter.WriteElementString("ITRForm:BalanceOwnRaceHorse", GetSomeDicValue(mDicReplacements, "Fv.Os_HorseIncm.0"));
      mWriter.WriteEndElement();
      // The final element is IncChargeableFrmOthSrc for ITR5 and ITR6 and IncChargeable for every
      // other module.
      string lMod = (pModu == eModules.M066_ITR5_Retn_Frms || pModu == eModules.M067_ITR6_Retn_Frms) ? "IncChargeableFrmOthSrc" : "IncChargeable";
      mWriter.WriteElementString("ITRForm:" + lMod, GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_OS.0"));
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes ScheduleSPI when MnrSz is neither null, "0" nor empty; otherwise only the sheet
    /// comment is written.
    /// </summary>
    protected void Sch_SPI() {
      mWriter.WriteComment("========== S h e e t :'Schedule SPI' ==========");
      String lYn = GetSafeDicValue(mDicReplacements, "MnrSz");
      if (lYn != null && lYn != "0" && lYn != String.Empty) {
        mWriter.WriteStartElement("ITRForm:ScheduleSPI");
        Sch_SPI_Each();
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes one SpecifiedPerson for each row from 0 to MnrSz minus one, from the Mnr.* keys. Only
    /// the PAN is optional; name, relationship, nature of income and amount are always written.
    /// </summary>
    private void Sch_SPI_Each() {
      int l1 = Convert.ToInt16(GetSafeDicValue(mDicReplacements, "MnrSz"));
      for (int lRw = 0; lRw < l1; lRw++) {
        mWriter.WriteStartElement("ITRForm:SpecifiedPerson");
        mWriter.WriteElementString("ITRForm:SpecifiedPersonName", GetSafeDicValue(mDicReplacements, "Mnr.Nme." + lRw));
        String lYn = GetSafeDicValue(mDicReplacements, "Mnr.Pan." + lRw);
        if (UtilsString.HasContent(lYn))
          mWriter.WriteElementString("ITRForm:PANofSpecPerson", lYn);
        mWriter.WriteElementString("ITRForm:ReltnShip", GetSafeDicValue(mDicReplacements, "Mnr.Rltn." + lRw));
        mWriter.WriteElementString("ITRForm:NatureOfInc", GetSafeDicValue(mDicReplacements, "Mnr.Ntre." + lRw));
        mWriter.WriteElementString("ITRForm:AmtIncluded", GetSomeDicValue(mDicReplacements, "Mnr.Amt." + lRw + ".0"));
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes ScheduleSI when SpclIncmSz is neither null, "0" nor empty. Sch_SI_Each writes both
    /// the rows and the total tax inside it.
    /// </summary>
    protected void Sch_SI() {
      mWriter.WriteComment("========== S h e e t :'Schedule SI' ==========");
      String lYn = GetSafeDicValue(mDicReplacements, "SpclIncmSz");
      if (lYn != null && lYn != "0" && lYn != String.Empty) {
        mWriter.WriteStartElement("ITRForm:ScheduleSI");
        Sch_SI_Each();
        mWriter.WriteEndElement();
      }
    }

    private void Sch_SI_Each() {
      // Here the count is read with GetSomeDicValue, while the guard in Sch_SI reads the same key
      // with GetSafeDicValue. The conversion needs a whole number within Int16 range.
      int lLen = Convert.ToInt16(GetSomeDicValue(mDicReplacements, "SpclIncmSz"));
      for (int lRw = 0; lRw < lLen; lRw++) {
        mWriter.WriteStartElement("ITRForm:SplCodeRateTax");
        mWriter.WriteElementString("ITRForm:SecCode", GetSafeDicValue(mDicReplacements, "SpclI_Secn." + lRw));
        mWriter.WriteElementString("ITRForm:SplRatePercent", GetSafeDicValue(mDicReplacements, "SpclI_Rate." + lRw));
        mWriter.WriteElementString("ITRForm:SplRateInc", GetSomeDicValue(mDicReplacements, "SpclI_Incm." + lRw + ".0"));
        mWriter.WriteElementString("ITRForm:SplRateIncTax", GetSomeDicValue(mDicReplacements, "SpclI_Tax." + lRw + ".0"));
        mWriter.WriteEndElement();
      }
      // The total is written after the rows as a direct child of ScheduleSI, read from its own key
      // rather than summed.
      mWriter.WriteElementString("ITRForm:TotSplRateIncTax", GetSomeDicValue(mDicReplacements, "SpclI_Tax_Tot.0"));
    }

    /// <summary>
    /// Writes the TDS-on-salary rows when Tds_Sal_Sz is neither null, "0" nor empty. The wrapper is
    /// TDSonSalaries for ITR1 and ScheduleTDS1 for every other module; the rows inside are the
    /// same.
    /// </summary>
    protected void Tds1(eModules pModule) {
      mWriter.WriteComment("========== S h e e t :'Schedule TDS1' ==========");
      String lYn = GetSafeDicValue(mDicReplacements, "Tds_Sal_Sz");
      if (lYn != null && lYn != "0" && lYn != String.Empty) {
        if (pModule == eModules.M062_ITR1_Retn_Frms)
          mWriter.WriteStartElement("ITRForm:TDSonSalaries");
        else
          mWriter.WriteStartElement("ITRForm:ScheduleTDS1");
        Tds1_Each();
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes one TDSonSalary element for each row from 0 to Tds_Sal_Sz minus one, from the TdsS.*
    /// keys.
    /// </summary>
    private void Tds1_Each() {
      int l1 = Convert.ToInt16(GetSafeDicValue(mDicReplacements, "Tds_Sal_Sz"));
      for (int lRw = 0; lRw < l1; lRw++) {
        // The twelve slots are filled in key order but written in a different order: slot 11, the
        // UTN, goes right after the TAN, and slots 6 to 10 fill the amount elements at the end. A
        // new value needs both a slot and a matching write.
        String[] lStr = new string[] { "", "", "", "", "", "", "", "", "", "", "", "" };
        lStr[0] =GetSafeDicValue(mDicReplacements, "TdsS.Tds_Acc_No."+lRw);
        lStr[1] = GetSafeDicValue(mDicReplacements, "TdsS.Dedctr_Name." + lRw);
        lStr[2] = GetSafeDicValue(mDicReplacements, "TdsS.Dedctr_Addrs." + lRw);
        lStr[3] = GetSafeDicValue(mDicReplacements, "TdsS.Dedctr_City." + lRw);
        lStr[4] = States.GetXml_Cd(GetSafeDicValue(mDicReplacements, "TdsS.Dedctr_StateCd." + lRw));
        lStr[5] = GetSafeDicValue(mDicReplacements, "TdsS.Dedctr_Pin." + lRw);
        // Each key is tied to its element only by the array index; changing a slot number moves
        // that value to a different element.
        lStr[6] = GetSomeDicValue(mDicReplacements, "TdsS.Rs_Int." + lRw + ".0");
        lStr[7] = GetSomeDicValue(mDicReplacements, "TdsS.Tax_Rate." + lRw + ".0");
        lStr[8] = GetSomeDicValue(mDicReplacements, "TdsS.Rs_SurC." + lRw + ".0");
        lStr[9] = GetSomeDicValue(mDicReplacements, "TdsS.Amt_Pd_Rcvd." + lRw + ".0");
        lStr[10] = GetSomeDicValue(mDicReplacements, "TdsS.Amt_Allwd_Cr." + lRw + ".0");
        lStr[11] = GetSomeDicValue(mDicReplacements, "TdsS.UTN." + lRw + ".0");
        mWriter.WriteStartElement("ITRForm:TDSonSalary");
        mWriter.WriteStartElement("ITRForm:EmployerOrDeductorOrCollectDetl");
        mWriter.WriteElementString("ITRForm:TAN", lStr[0]);
        mWriter.WriteElementString("ITRForm:UTN", lStr[11]);
        mWriter.WriteElementString("ITRForm:EmployerOrDeductorOrCollecterName", lStr[1]);
        mWriter.WriteStartElement("ITRForm:AddressDetail");
        mWriter.WriteElementString("ITRForm:AddrDetail", lStr[2]);
        mWriter.WriteElementString("ITRForm:CityOrTownOrDistrict", lStr[3]);
        mWriter.WriteElementString("ITRForm:StateCode", lStr[4]);
        mWriter.WriteElementString("ITRForm:PinCode", lStr[5]);
        mWriter.WriteEndElement();
        mWriter.WriteEndElement();
        mWriter.WriteElementString("ITRForm:IncChrgSal", lStr[6]);
        mWriter.WriteElementString("ITRForm:DeductUnderChapVIA", lStr[7]);
        mWriter.WriteElementString("ITRForm:TaxPayIncluSurchEdnCes", lStr[8]);
        mWriter.WriteElementString("ITRForm:TotalTDSSal", lStr[9]);
        mWriter.WriteElementString("ITRForm:TaxPayRefund", lStr[10]);
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes the rows for TDS other than salary when Tds_Int_Sz is neither null, "0" nor empty.
    /// The wrapper is TDSonOthThanSals for ITR1 and ScheduleTDS2 otherwise.
    /// </summary>
    protected void Tds2(eModules pModule) {
      mWriter.WriteComment("========== S h e e t :'Schedule TDS2' ==========");
      String lYn = GetSafeDicValue(mDicReplacements, "Tds_Int_Sz");
      if (lYn != null && lYn != "0" && lYn != String.Empty) {
        string lFlg = (pModule == eModules.M062_ITR1_Retn_Frms) ? "TDSonOthThanSals" : "ScheduleTDS2";
        mWriter.WriteStartElement("ITRForm:" + lFlg);
        Tds2_Each();
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes one TDSonOthThanSal for each row from the Tds.* keys. The payment date is converted
    /// through UtilsDate before writing.
    /// </summary>
    private void Tds2_Each() {
      int l1 = Convert.ToInt16(GetSafeDicValue(mDicReplacements, "Tds_Int_Sz"));
      for (int lRw = 0; lRw < l1; lRw++) {
        String[] lStr = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        lStr[0] = GetSafeDicValue(mDicReplacements, "Tds.Tds_Acc_No." + lRw);
        lStr[1] = GetSafeDicValue(mDicReplacements, "Tds.Dedctr_Name." + lRw);
        lStr[2] = GetSafeDicValue(mDicReplacements, "Tds.Dedctr_Addrs." + lRw);
        lStr[3] = GetSafeDicValue(mDicReplacements, "Tds.Dedctr_City." + lRw);
        lStr[4] = States.GetXml_Cd(GetSafeDicValue(mDicReplacements, "Tds.Dedctr_StateCd." + lRw));
        lStr[5] = GetSafeDicValue(mDicReplacements, "Tds.Dedctr_Pin." + lRw);
        String lTmp = GetSafeDicValue(mDicReplacements, "Tds.Pymnt_Date_Str." + lRw);
        lStr[6] = UtilsDate.DateToXml(UtilsDate.StringToDate(lTmp), true);
        lStr[7] = GetSomeDicValue(mDicReplacements, "Tds.Amt_Pd_Rcvd." + lRw + ".0");
        lStr[8] = GetSomeDicValue(mDicReplacements, "Tds.Tot_TdsTcs." + lRw + ".0");
        lStr[9] = GetSomeDicValue(mDicReplacements, "Tds.Amt_Allwd_Cr." + lRw + ".0");
        lStr[10] = GetSomeDicValue(mDicReplacements, "Tds.UTN." + lRw + ".0");
        mWriter.WriteStartElement("ITRForm:TDSonOthThanSal");
        mWriter.WriteStartElement("ITRForm:EmployerOrDeductorOrCollectDetl");
        mWriter.WriteElementString("ITRForm:TAN", lStr[0]);
        mWriter.WriteElementString("ITRForm:UTN", lStr[10]);
        mWriter.WriteElementString("ITRForm:EmployerOrDeductorOrCollecterName", lStr[1]);
        mWriter.WriteStartElement("ITRForm:AddressDetail");
        mWriter.WriteElementString("ITRForm:AddrDetail", lStr[2]);
        mWriter.WriteElementString("ITRForm:CityOrTownOrDistrict", lStr[3]);
        mWriter.WriteElementString("ITRForm:StateCode", lStr[4]);
        mWriter.WriteElementString("ITRForm:PinCode", lStr[5]);
        mWriter.WriteEndElement();
        mWriter.WriteEndElement();
        mWriter.WriteElementString("ITRForm:AmtPaid", lStr[7]);
        // The date from slot 6 is written after the amount from slot 7, so the output follows the
        // order of the write calls, not the slot numbers.
        mWriter.WriteElementString("ITRForm:DatePayCred", lStr[6]);
        mWriter.WriteElementString("ITRForm:TotTDSOnAmtPaid", lStr[8]);
        mWriter.WriteElementString("ITRForm:ClaimOutOfTotTDSOnAmtPaid", lStr[9]);
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes ScheduleTCS when Tcs_Sz is neither null, "0" nor empty, and passes the module on so
    /// Tcs_Each can pick the row element name.
    /// </summary>
    protected void Tcs(eModules pModu) {
      mWriter.WriteComment("========== S h e e t :'Schedule TCS' ==========");
      String lYn = GetSafeDicValue(mDicReplacements, "Tcs_Sz");
      if (lYn != null && lYn != "0" && lYn != String.Empty) {
        mWriter.WriteStartElement("ITRForm:ScheduleTCS");
        Tcs_Each(pModu);
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes one row for each entry from 0 to Tcs_Sz minus one, from the Tcs.* keys. It has the
    /// same deductor details as the TDS rows, with the amounts under TCS element names.
    /// </summary>
    private void Tcs_Each(eModules pModu) {
      int l1 = Convert.ToInt16(GetSafeDicValue(mDicReplacements, "Tcs_Sz"));
      for (int lRw = 0; lRw < l1; lRw++) {
        String[] lStr = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        lStr[0] = GetSafeDicValue(mDicReplacements, "Tcs.Tds_Acc_No." + lRw);
        lStr[1] = GetSafeDicValue(mDicReplacements, "Tcs.Dedctr_Name." + lRw);
        lStr[2] = GetSafeDicValue(mDicReplacements, "Tcs.Dedctr_Addrs." + lRw);
        lStr[3] = GetSafeDicValue(mDicReplacements, "Tcs.Dedctr_City." + lRw);
        lStr[4] = States.GetXml_Cd(GetSafeDicValue(mDicReplacements, "Tcs.Dedctr_StateCd." + lRw));
        lStr[5] = GetSafeDicValue(mDicReplacements, "Tcs.Dedctr_Pin." + lRw);
        String lTmp = GetSafeDicValue(mDicReplacements, "Tcs.Pymnt_Date_Str." + lRw);
        lStr[6] = UtilsDate.DateToXml(UtilsDate.StringToDate(lTmp), true);
        lStr[7] = GetSomeDicValue(mDicReplacements, "Tcs.Amt_Pd_Rcvd." + lRw + ".0");
        lStr[8] = GetSomeDicValue(mDicReplacements, "Tcs.Tot_TdsTcs." + lRw + ".0");
        lStr[9] = GetSomeDicValue(mDicReplacements, "Tcs.Amt_Allwd_Cr." + lRw + ".0");
        lStr[10] = GetSomeDicValue(mDicReplacements, "Tcs.UTN." + lRw + ".0");
        // The row element is TCSDetails for ITR5 and ITR6 and TCS for every other module. It is
        // chosen on every row, although it depends only on the module.
        string lXmlTag = "TCS";
        if (pModu == eModules.M066_ITR5_Retn_Frms || pModu == eModules.M067_ITR6_Retn_Frms)
          lXmlTag = "TCSDetails";
        mWriter.WriteStartElement("ITRForm:" + lXmlTag);
        mWriter.WriteStartElement("ITRForm:EmployerOrDeductorOrCollectDetl");
        mWriter.WriteElementString("ITRForm:TAN", lStr[0]);
        mWriter.WriteElementString("ITRForm:UTN", lStr[10]);
        mWriter.WriteElementString("ITRForm:EmployerOrDeductorOrCollecterName", lStr[1]);
        mWriter.WriteStartElement("ITRForm:AddressDetail");
        mWriter.WriteElementString("ITRForm:AddrDetail", lStr[2]);
        mWriter.WriteElementString("ITRForm:CityOrTownOrDistrict", lStr[3]);
        mWriter.WriteElementString("ITRForm:StateCode", lStr[4]);
        mWriter.WriteElementString("ITRForm:PinCode", lStr[5]);
        mWriter.WriteEndElement();
        mWriter.WriteEndElement();
        mWriter.WriteElementString("ITRForm:AmtDebited", lStr[7]);
        mWriter.WriteElementString("ITRForm:DatePayDeb", lStr[6]);
        mWriter.WriteElementString("ITRForm:TotalTCS", lStr[8]);
        mWriter.WriteElementString("ITRForm:AmtTCSClaimedThisYear", lStr[9]);
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes the tax payment rows when Tax_ItSa_Sz is neither null, "0" nor empty. The wrapper is
    /// TaxPayments for ITR1 and ScheduleIT otherwise.
    /// </summary>
    protected void Tax_ItSa(eModules pModule) {
      mWriter.WriteComment("========== S h e e t :'Schedule IT-ADV,SA' ==========");
      String lYn = GetSafeDicValue(mDicReplacements, "Tax_ItSa_Sz");
      if (lYn != null && lYn != "0" && lYn != String.Empty) {
        if (pModule == eModules.M062_ITR1_Retn_Frms)
          mWriter.WriteStartElement("ITRForm:TaxPayments");
        else
          mWriter.WriteStartElement("ITRForm:ScheduleIT");
        Tax_ItSa_Each();
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Same row layout as Sch_Fbt_AdvSa_Each, but from the TxPd.* keys and with the amount read
    /// through GetSomeDicValue.
    /// </summary>
    private void Tax_ItSa_Each() {
      int l1 = Convert.ToInt16(GetSafeDicValue(mDicReplacements, "Tax_ItSa_Sz"));
      for (int lRw = 0; lRw < l1; lRw++) {
        String[] lStr = new string[] { "", "", "", "", "", "" };
        lStr[0] = GetSafeDicValue(mDicReplacements, "TxPd.BnkName." + lRw);
        lStr[1] = GetSafeDicValue(mDicReplacements, "TxPd.BnkBrnch." + lRw);
        lStr[2] = GetSafeDicValue(mDicReplacements, "TxPd.BnkBsr." + lRw);
        String lTmp = GetSafeDicValue(mDicReplacements, "TxPd.Chln_Dt_Str." + lRw);
        lStr[3] = UtilsDate.DateToXml(UtilsDate.StringToDate(lTmp), true);
        lStr[4] = GetSafeDicValue(mDicReplacements, "TxPd.Chln_SrlNo." + lRw);
        lStr[5] = GetSomeDicValue(mDicReplacements, "TxPd.Tot_Amt." + lRw + ".0");

        mWriter.WriteStartElement("ITRForm:TaxPayment");
        mWriter.WriteStartElement("ITRForm:NameOfBankAndBranch");
        mWriter.WriteElementString("ITRForm:NameOfBank", lStr[0]);
        if (UtilsString.HasContent(lStr[1]))
          mWriter.WriteElementString("ITRForm:NameOfBranch", lStr[1]);
        mWriter.WriteEndElement();
        mWriter.WriteElementString("ITRForm:BSRCode", lStr[2]);
        mWriter.WriteElementString("ITRForm:DateDep", lStr[3]);
        mWriter.WriteElementString("ITRForm:SrlNoOfChaln", lStr[4]);
        mWriter.WriteElementString("ITRForm:Amt", lStr[5]);
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes ScheduleAIR when the AIR_Sz count is above zero, and always for the ITR4 module, even
    /// with a count of zero.
    /// </summary>
    protected void Sch_Air(eModules pModule) {
      mWriter.WriteComment("========== S h e e t :'Schedule AIR' ==========");
      // Convert.ToInt16 runs directly on the stored value. A null string gives 0, while an empty
      // or non-numeric one throws FormatException, so AIR_Sz must hold a whole number.
      int lSz = Convert.ToInt16(GetSafeDicValue(mDicReplacements, "AIR_Sz"));
      if (lSz > 0 || pModule == eModules.M065_ITR4_Retn_Frms) {
        mWriter.WriteStartElement("ITRForm:ScheduleAIR");
        Sch_Air_Each();
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes eight fixed elements, Code001 to Code008, each from the key of the same name plus
    /// ".0". The count that gated the schedule does not change how many are written.
    /// </summary>
    private void Sch_Air_Each() {
      mWriter.WriteStartElement("ITRForm:AIRInfo");
      mWriter.WriteElementString("ITRForm:Code001", GetSomeDicValue(mDicReplacements, "Code001.0"));
      mWriter.WriteElementString("ITRForm:Code002", GetSomeDicValue(mDicReplacements, "Code002.0"));
      mWriter.WriteElementString("ITRForm:Code003", GetSomeDicValue(mDicReplacements, "Code003.0"));
      mWriter.WriteElementString("ITRForm:Code004", GetSomeDicValue(mDicReplacements, "Code004.0"));
      mWriter.WriteElementString("ITRForm:Code005", GetSomeDicValue(mDicReplacements, "Code005.0"));
      mWriter.WriteElementString("ITRForm:Code006", GetSomeDicValue(mDicReplacements, "Code006.0"));
      mWriter.WriteElementString("ITRForm:Code007", GetSomeDicValue(mDicReplacements, "Code007.0"));
      mWriter.WriteElementString("ITRForm:Code008", GetSomeDicValue(mDicReplacements, "Code008.0"));
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes the capital gains schedule: the short term block, the long term block, the head
    /// total, then the accrual of gains by date range for long and short term. ITR4 gets the root
    /// ScheduleCGFor4, an "s" suffix on the head total element and a first range named Upto15Of9.
    /// Other modules get ScheduleCG, no suffix and Up16Of6To15Of9.
    /// </summary>
    protected void Sch_CG_4_5(eModules pModu) {
      mWriter.WriteComment("========== S h e e t :'Schedule CG' ==========");
      string lFlg = pModu == eModules.M065_ITR4_Retn_Frms ? "For4" : "";
      // lTaxable is false only when CG_Qtr_Nve is exactly "Y"; GiveZeroIfMinus then keeps negative
      // quarter values. Any other flag value, empty included, makes them "0". A stored "-800" for
      // a quarter is written as "-800" with the flag "Y" and as "0" otherwise.
      Boolean lTaxable = GetSafeDicValue(mDicReplacements, "CG_Qtr_Nve") == "Y" ? false : true;
      mWriter.WriteStartElement("ITRForm:ScheduleCG" + lFlg);
      Sch_ST_4_5(pModu);
      Sch_LT_4_5(pModu);
      // lFlg is reused: it held the root suffix and now holds the suffix for the head total
      // element.
      lFlg = pModu == eModules.M065_ITR4_Retn_Frms ? "s" : "";
      mWriter.WriteElementString("ITRForm:IncChargeableHeadCapGain"+lFlg, GetSomeDicValue(mDicReplacements, "Fv.s71_Org_AllCG.0"));
      mWriter.WriteStartElement("ITRForm:AccruOrRecOfCG");
      mWriter.WriteStartElement("ITRForm:Long-Term");
      mWriter.WriteStartElement("ITRForm:DateRange");
      string lQtr = pModu == eModules.M065_ITR4_Retn_Frms ? "Upto15Of9" : "Up16Of6To15Of9";
      mWriter.WriteElementString("ITRForm:" + lQtr, GiveZeroIfMinus("Fv.CGLT_Q15S.0",lTaxable));
      mWriter.WriteElementString("ITRForm:Up16Of9To15Of12", GiveZeroIfMinus("Fv.CGLT_Q15D.0", lTaxable));
      mWriter.WriteElementString("ITRForm:Up16Of12To15Of3", GiveZeroIfMinus("Fv.CGLT_Q15M.0", lTaxable));
      mWriter.WriteElementString("ITRForm:Up16Of3To31Of3", GiveZeroIfMinus("Fv.CGLT_Q31M.0", lTaxable));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:Short-Term");
      mWriter.WriteStartElement("ITRForm:DateRange");
      // The short term range repeats the same first-range name choice made for long term.
      lQtr = pModu == eModules.M065_ITR4_Retn_Frms ? "Upto15Of9" : "Up16Of6To15Of9";
      mWriter.WriteElementString("ITRForm:" + lQtr, GiveZeroIfMinus("Fv.CGST_Q15S.0",lTaxable));
      mWriter.WriteElementString("ITRForm:Up16Of9To15Of12", GiveZeroIfMinus("Fv.CGST_Q15D.0", lTaxable));
      mWriter.WriteElementString("ITRForm:Up16Of12To15Of3", GiveZeroIfMinus("Fv.CGST_Q15M.0", lTaxable));
      mWriter.WriteElementString("ITRForm:Up16Of3To31Of3", GiveZeroIfMinus("Fv.CGST_Q31M.0", lTaxable));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes the short term capital gain block in this order: the slump sale group, the NRI asset
    /// line, other assets with their section 48 deductions, then the deemed gains and the 111A
    /// split. The block element is ShortTermCapGainFor4 for ITR4 and ShortTermCapGain otherwise.
    /// </summary>
    private void Sch_ST_4_5(eModules pModu) {
      String lFlg = pModu == eModules.M065_ITR4_Retn_Frms ? "For4" : "";
      mWriter.WriteStartElement("ITRForm:ShortTermCapGain" + lFlg);
      mWriter.WriteStartElement("ITRForm:CapGainSlumpSale");
      mWriter.WriteElementString("ITRForm:FullConsideration", GetSomeDicValue(mDicReplacements, "Fv.ST_SsTotSale.0"));
      mWriter.WriteElementString("ITRForm:NetWorthOfUTDivn", GetSomeDicValue(mDicReplacements, "Fv.ST_SsNetW.0"));
      mWriter.WriteElementString("ITRForm:CGSlumpSale", GetSomeDicValue(mDicReplacements, "ST_SsGain.0"));
      mWriter.WriteElementString("ITRForm:DednUs54s", GetSomeDicValue(mDicReplacements, "Fv.ST_SsDed.0"));
      mWriter.WriteElementString("ITRForm:NetCGSlumpSale", GetSomeDicValue(mDicReplacements, "ST_SsNetGn.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:NRIAssetSec48", GetSomeDicValue(mDicReplacements, "ST_NRI.0"));
      mWriter.WriteStartElement("ITRForm:OtherAsset");
      mWriter.WriteElementString("ITRForm:FullConsideration", GetSomeDicValue(mDicReplacements, "Fv.ST_TotSale.0"));
      mWriter.WriteStartElement("ITRForm:DeductSec48");
      mWriter.WriteElementString("ITRForm:AquisitCost", GetSomeDicValue(mDicReplacements, "Fv.ST_TotCost.0"));
      mWriter.WriteElementString("ITRForm:ImproveCost", GetSomeDicValue(mDicReplacements, "Fv.ST_TotImprvmtCost.0"));
      mWriter.WriteElementString("ITRForm:ExpOnTrans", GetSomeDicValue(mDicReplacements, "Fv.ST_TotExpnse.0"));
      mWriter.WriteElementString("ITRForm:TotalDedn", GetSomeDicValue(mDicReplacements, "StTotDed48.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:BalanceCG", GetSomeDicValue(mDicReplacements, "StBalAftr_Ded.0"));
      mWriter.WriteElementString("ITRForm:LossSec94of7Or94of8", GetSomeDicValue(mDicReplacements, "ST_LossIgnrd.0"));
      mWriter.WriteElementString("ITRForm:ExemptionOrDednUs54s", GetSomeDicValue(mDicReplacements, "Fv.ST_TotDedctn.0"));
      // The balance element is BalCG for ITR4 and BalSCG for every other module; the key is the
      // same.
      mWriter.WriteElementString("ITRForm:Bal" + (pModu == eModules.M065_ITR4_Retn_Frms ? "CG" : "SCG"), GetSomeDicValue(mDicReplacements, "StGnAftrXmptn.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:DeemedSTCGDeprAsset", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_STDeemI.0"));
      mWriter.WriteElementString("ITRForm:AmtDeemedCGSec54", GetSomeDicValue(mDicReplacements, "Fv.ST_TotDmdIncm.0"));
      mWriter.WriteElementString("ITRForm:TotalSTCG", GetSomeDicValue(mDicReplacements, "StBalAftr_DmdI.0"));
      mWriter.WriteElementString("ITRForm:STCGSec111A", GetSomeDicValue(mDicReplacements, "Fv.ST_10pcTot.0"));
      mWriter.WriteElementString("ITRForm:STCGNotSec111A", GetSomeDicValue(mDicReplacements, "St_Wo111A.0"));
      mWriter.WriteEndElement();

    }

    /// <summary>
    /// Writes the long term capital gain block in this order: slump sale, assets without and then
    /// with the section 112 proviso, then deemed gains and the total. The block element is
    /// LongTermCapGain4 for ITR4 and LongTermCapGain otherwise.
    /// </summary>
    private void Sch_LT_4_5(eModules pModu) {
      String lFlg = pModu == eModules.M065_ITR4_Retn_Frms ? "4" : "";

      mWriter.WriteStartElement("ITRForm:LongTermCapGain" + lFlg);
      // The NRI asset line moves with the module: it comes before the slump sale group for ITR4
      // and after it for ITR5 and ITR6, and is left out for every other module. Both positions
      // read LT_NRI.0.
      if (pModu == eModules.M065_ITR4_Retn_Frms)
        mWriter.WriteElementString("ITRForm:NRIAssetSec48", GetSomeDicValue(mDicReplacements, "LT_NRI.0"));
      mWriter.WriteStartElement("ITRForm:CapGainSlumpSale");
      mWriter.WriteElementString("ITRForm:FullConsideration", GetSomeDicValue(mDicReplacements, "Fv.LT_SsTotSale.0"));
      mWriter.WriteElementString("ITRForm:NetWorthOfUTDivn", GetSomeDicValue(mDicReplacements, "Fv.LT_SsNetW.0"));
      mWriter.WriteElementString("ITRForm:CGSlumpSale", GetSomeDicValue(mDicReplacements, "LT_SsGain.0"));
      mWriter.WriteElementString("ITRForm:DednUs54s", GetSomeDicValue(mDicReplacements, "Fv.LT_SsDed.0"));
      mWriter.WriteElementString("ITRForm:NetCGSlumpSale", GetSomeDicValue(mDicReplacements, "LT_SsNetGn.0"));
      mWriter.WriteEndElement();
      if (pModu == eModules.M066_ITR5_Retn_Frms || pModu == eModules.M067_ITR6_Retn_Frms)
        mWriter.WriteElementString("ITRForm:NRIAssetSec48", GetSomeDicValue(mDicReplacements, "LT_NRI.0"));
      mWriter.WriteStartElement("ITRForm:OtherAssetNoProviso112");
      mWriter.WriteElementString("ITRForm:FullConsideration", GetSomeDicValue(mDicReplacements, "Fv.LT_PrprtyTotSale.0"));
      mWriter.WriteStartElement("ITRForm:DeductSec48");
      // This group writes the indexed cost elements from the LT_Prprty keys; the proviso 112 group
      // below writes the non-indexed ones from the LT_Shre keys.
      mWriter.WriteElementString("ITRForm:AquisitCostIndexed", GetSomeDicValue(mDicReplacements, "Fv.LT_PrprtyTotICost.0"));
      mWriter.WriteElementString("ITRForm:ImproveCostIndexed", GetSomeDicValue(mDicReplacements, "Fv.LT_PrprtyTotImprvmt.0"));
      mWriter.WriteElementString("ITRForm:ExpOnTrans", GetSomeDicValue(mDicReplacements, "Fv.LT_PrprtyTotExpnse.0"));
      mWriter.WriteElementString("ITRForm:TotalDedn", GetSomeDicValue(mDicReplacements, "LtPTotDed48.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:BalanceCG", GetSomeDicValue(mDicReplacements, "LtPBalAftrDed.0"));
      mWriter.WriteElementString("ITRForm:ExemptionOrDednUs54s", GetSomeDicValue(mDicReplacements, "Fv.LT_PrprtyTotDed.0"));
      mWriter.WriteElementString("ITRForm:BalLTCGNo112", GetSomeDicValue(mDicReplacements, "LtPNetBal.0"));
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:OtherAssetProviso112");
      mWriter.WriteElementString("ITRForm:FullConsideration", GetSomeDicValue(mDicReplacements, "Fv.LT_ShreTotSale.0"));
      mWriter.WriteStartElement("ITRForm:DeductSec48");
      mWriter.WriteElementString("ITRForm:AquisitCostNoIndex", GetSomeDicValue(mDicReplacements, "Fv.LT_ShreTotICost.0"));
      mWriter.WriteElementString("ITRForm:ImproveCostNoIndex", GetSomeDicValue(mDicReplacements, "Fv.LT_ShreTotImprvmt.0"));
      mWriter.WriteElementString("ITRForm:ExpOnTrans", GetSomeDicValue(mDicReplacements, "Fv.LT_ShreTotExpns.0"));
      mWriter.WriteElementString("ITRForm:TotalDedn", GetSomeDicValue(mDicReplacements, "LtSTotDed48.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:BalanceCG", GetSomeDicValue(mDicReplacements, "LtSBalAftrDed.0"));
      mWriter.WriteElementString("ITRForm:ExemptionOrDednUs54s", GetSomeDicValue(mDicReplacements, "Fv.LT_ShreTotDed.0"));
      mWriter.WriteElementString("ITRForm:BalLTCG112", GetSomeDicValue(mDicReplacements, "LtSNetBal.0"));
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:AmtDeemedCGSec54", GetSomeDicValue(mDicReplacements, "Fv.LT_TotDmdIncm.0"));
      mWriter.WriteElementString("ITRForm:TotalLTCG", GetSomeDicValue(mDicReplacements, "LtBalAftr_DmdI.0"));
      mWriter.WriteEndElement();
    }


    /// <summary>
    /// Writes Schedule80G with up to three donation groups, each present only when its own count is
    /// above zero. The overall total is written in every case.
    /// </summary>
    protected void Sch_80G() {
      mWriter.WriteComment("========== S h e e t :'Schedule 80G' ==========");
      mWriter.WriteStartElement("ITRForm:Schedule80G");
      Sch_80G_100_Each();
      Sch_80G_Wo_Each();
      Sch_80G_W_Each();
      mWriter.WriteElementString("ITRForm:TotalDonationsUs80G", GetSomeDicValue(mDicReplacements, "Fv.062_80G.0"));
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes the Don100Percent group from the Qful.* keys when the G80_F count is positive. Each
    /// donee gets a name, an address and an amount, and the group total from 062_G3Tot.0 follows
    /// the rows.
    /// </summary>
    private void Sch_80G_100_Each() {
      // The count is converted with no guard, so G80_F must be a whole number. A null string gives
      // 0 and skips the group; an empty one throws FormatException.
      int l1 = Convert.ToInt16(GetSafeDicValue(mDicReplacements, "G80_F"));
      if (l1 > 0) {
        mWriter.WriteStartElement("ITRForm:Don100Percent");
        for (int lRw = 0; lRw < l1; lRw++) {
          mWriter.WriteStartElement("ITRForm:DoneeDetail");
          mWriter.WriteElementString("ITRForm:DoneeName", GetSafeDicValue(mDicReplacements, "Qful.Nm." + lRw));
          mWriter.WriteStartElement("ITRForm:AddressDetail");
          mWriter.WriteElementString("ITRForm:AddrDetail", GetSafeDicValue(mDicReplacements, "Qful.Addrs." + lRw));
          mWriter.WriteElementString("ITRForm:CityOrTownOrDistrict", GetSafeDicValue(mDicReplacements, "Qful.City." + lRw));
          mWriter.WriteElementString("ITRForm:StateCode", States.GetXml_Cd(GetSafeDicValue(mDicReplacements, "Qful.State."+lRw)));
          mWriter.WriteElementString("ITRForm:PinCode", GetSafeDicValue(mDicReplacements, "Qful.Pin." + lRw));
          mWriter.WriteEndElement();
          mWriter.WriteElementString("ITRForm:DonationAmt", GetSomeDicValue(mDicReplacements, "Qful.Amt." + lRw + ".0"));
          mWriter.WriteEndElement();
        }
        mWriter.WriteElementString("ITRForm:TotDon100Percent", GetSomeDicValue(mDicReplacements, "062_G3Tot.0"));
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Same layout as Sch_80G_100_Each, but under Don50PercentNoApprReqd, from the G80_Wo count and
    /// the Qwo.* keys, with the total from 062_G2Tot.0.
    /// </summary>
    private void Sch_80G_Wo_Each() {
      int l1 = Convert.ToInt16(GetSafeDicValue(mDicReplacements, "G80_Wo"));
      if (l1 > 0) {
        mWriter.WriteStartElement("ITRForm:Don50PercentNoApprReqd");
        for (int lRw = 0; lRw < l1; lRw++) {
          mWriter.WriteStartElement("ITRForm:DoneeDetail");
          mWriter.WriteElementString("ITRForm:DoneeName", GetSafeDicValue(mDicReplacements, "Qwo.Nm." + lRw));
          mWriter.WriteStartElement("ITRForm:AddressDetail");
          mWriter.WriteElementString("ITRForm:AddrDetail", GetSafeDicValue(mDicReplacements, "Qwo.Addrs." + lRw));
          mWriter.WriteElementString("ITRForm:CityOrTownOrDistrict", GetSafeDicValue(mDicReplacements, "Qwo.City." + lRw));
          mWriter.WriteElementString("ITRForm:StateCode", States.GetXml_Cd(GetSafeDicValue(mDicReplacements, "Qwo.State."+lRw)));
          mWriter.WriteElementString("ITRForm:PinCode", GetSafeDicValue(mDicReplacements, "Qwo.Pin." + lRw));
          mWriter.WriteEndElement();
          mWriter.WriteElementString("ITRForm:DonationAmt", GetSomeDicValue(mDicReplacements, "Qwo.Amt." + lRw + ".0"));
          mWriter.WriteEndElement();
        }
        mWriter.WriteElementString("ITRForm:TotDon50PercentNoApprReqd", GetSomeDicValue(mDicReplacements, "062_G2Tot.0"));
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Like the other two groups, except that each donee element is DoneeWithPan and carries a PAN.
    /// It reads the G80_W count and the Qwth.* keys, with the total from 062_G1Tot.0.
    /// </summary>
    private void Sch_80G_W_Each() {
      int l1 = Convert.ToInt16(GetSafeDicValue(mDicReplacements, "G80_W"));
      if (l1 > 0) {
        mWriter.WriteStartElement("ITRForm:Don50PercentApprReqd");
        for (int lRw = 0; lRw < l1; lRw++) {
          mWriter.WriteStartElement("ITRForm:DoneeWithPan");
          mWriter.WriteElementString("ITRForm:DoneeWithPanName", GetSafeDicValue(mDicReplacements, "Qwth.Nm." + lRw));
          mWriter.WriteElementString("ITRForm:DoneePAN", GetSafeDicValue(mDicReplacements, "Qwth.Pan." + lRw));
          mWriter.WriteStartElement("ITRForm:AddressDetail");
          mWriter.WriteElementString("ITRForm:AddrDetail", GetSafeDicValue(mDicReplacements, "Qwth.Addrs." + lRw));
          mWriter.WriteElementString("ITRForm:CityOrTownOrDistrict", GetSafeDicValue(mDicReplacements, "Qwth.City." + lRw));
          mWriter.WriteElementString("ITRForm:StateCode", States.GetXml_Cd(GetSafeDicValue(mDicReplacements, "Qwth.State." + lRw)));
          mWriter.WriteElementString("ITRForm:PinCode", GetSafeDicValue(mDicReplacements, "Qwth.Pin." + lRw));
          mWriter.WriteEndElement();
          mWriter.WriteElementString("ITRForm:DonationAmt", GetSomeDicValue(mDicReplacements, "Qwth.Amt." + lRw + ".0"));
          mWriter.WriteEndElement();
        }
        mWriter.WriteElementString("ITRForm:TotDon50PercentApprReqd", GetSomeDicValue(mDicReplacements, "062_G1Tot.0"));

        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes the 80IA, 80IB and 80IC schedules in that order; any of them may write nothing, and
    /// only the sheet comment is written in every case.
    /// </summary>
    protected void Sch_80I() {
      mWriter.WriteComment("========== S h e e t :'Schedule 80IA,IB,IC' ==========");
      Sch_80IA();
      Sch_80IB();
      Sch_80IC();
    }

    /// <summary>
    /// Writes Schedule80_IA only when the value under Fv.062_80IA, read without the ".0" suffix, is
    /// neither null, "0" nor empty. The amount written is then read from Fv.062_80IA.0.
    /// </summary>
    private void Sch_80IA() {
      String lFlg = GetSomeDicValue(mDicReplacements, "Fv.062_80IA");
      if (lFlg != null && lFlg != "0" && lFlg != String.Empty) {
        mWriter.WriteStartElement("ITRForm:Schedule80_IA");
        mWriter.WriteElementString("ITRForm:DeductProfUs80_IA_4_i", GetSomeDicValue(mDicReplacements, "Fv.062_80IA.0"));
        // Only the first sub-section carries the amount. The other four are the literal "0", and
        // the total repeats the first amount, so the whole deduction is reported under sub-section
        // 4(i).
        mWriter.WriteElementString("ITRForm:DeductProfUs80_IA_4_ii", "0");
        mWriter.WriteElementString("ITRForm:DeductProfUs80_IA_4_iii", "0");
        mWriter.WriteElementString("ITRForm:DeductProfUs80_IA_4_iv", "0");
        mWriter.WriteElementString("ITRForm:DeductProfUs80_IA_4_v", "0");
        mWriter.WriteElementString("ITRForm:TotSchedule80_IA", GetSomeDicValue(mDicReplacements, "Fv.062_80IA.0"));
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Same pattern for Schedule80_IB: the whole amount goes to DeductSSIUs80_IB_3 and to the
    /// total, and every other line is "0".
    /// </summary>
    private void Sch_80IB() {
      String lFlg= GetSomeDicValue(mDicReplacements, "Fv.062_80IB");
      if(lFlg!=null && lFlg!="0" && lFlg!=String.Empty) {
        mWriter.WriteStartElement("ITRForm:Schedule80_IB");
        mWriter.WriteElementString("ITRForm:DeductSSIUs80_IB_3", GetSomeDicValue(mDicReplacements, "Fv.062_80IB.0"));
        mWriter.WriteElementString("ITRForm:DeductJKLocUs80_IB_4", "0");
        mWriter.WriteElementString("ITRForm:DeductBackStatesUs80_IB_4", "0");
        mWriter.WriteElementString("ITRForm:DeductBackDisttUs80_IB_5", "0");
        mWriter.WriteElementString("ITRForm:DeductMultiplexUs80_IB_7A", "0");
        mWriter.WriteElementString("ITRForm:DeductConvCentUs80_IB_7B", "0");
        mWriter.WriteElementString("ITRForm:DeductScientificResUs80_IB_8A", "0");
        mWriter.WriteElementString("ITRForm:DeductMinOilUs80_IB_9", "0");
        mWriter.WriteElementString("ITRForm:DeductHousUs80_IB_10", "0");
        mWriter.WriteElementString("ITRForm:DeductColdChainUs80_IB_11", "0");
        mWriter.WriteElementString("ITRForm:DeductFruitVegUs80_IB_11A", "0");
        mWriter.WriteElementString("ITRForm:DeductFoodGrainUs80_IB_11A", "0");
        mWriter.WriteElementString("ITRForm:DeductRurHospUs80_IB_11B", "0");
        mWriter.WriteElementString("ITRForm:TotSchedule80_IB", GetSomeDicValue(mDicReplacements, "Fv.062_80IB.0"));
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Same pattern for Schedule80_IC: the amount goes to DeductInSikkim and to the total. The
    /// other regions and the north east group, its total included, are "0".
    /// </summary>
    private void Sch_80IC() {
      String lFlg= GetSomeDicValue(mDicReplacements, "Fv.062_80IC");
      if(lFlg!=null && lFlg!="0" && lFlg!=String.Empty) {
        mWriter.WriteStartElement("ITRForm:Schedule80_IC");
        mWriter.WriteElementString("ITRForm:DeductInSikkim",GetSomeDicValue(mDicReplacements, "Fv.062_80IC.0"));
        mWriter.WriteElementString("ITRForm:DeductInHimachalP","0");
        mWriter.WriteElementString("ITRForm:DeductInUttaranchal","0");
        mWriter.WriteStartElement("ITRForm:DeductInNorthEast");
        mWriter.WriteElementString("ITRForm:Assam","0");
        mWriter.WriteElementString("ITRForm:ArunachalPradesh","0");
        mWriter.WriteElementString("ITRForm:Manipur","0");        
        mWriter.WriteElementString("ITRForm:Mizoram","0");
        mWriter.WriteElementString("ITRForm:Meghalaya","0");
        mWriter.WriteElementString("ITRForm:Nagaland","0");
        mWriter.WriteElementString("ITRForm:Tripura","0");
        mWriter.WriteElementString("ITRForm:TotDeductInNorthEast","0");
        mWriter.WriteEndElement();
        mWriter.WriteElementString("ITRForm:TotSchedule80_IC", GetSomeDicValue(mDicReplacements, "Fv.062_80IC.0"));
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes ScheduleEI from stored values. Only the long term gain where STT was paid goes
    /// through GiveZeroIfMinus with true, so a negative value there is written as "0".
    /// </summary>
    protected void Sch_EI() {
      mWriter.WriteComment("========== S h e e t :'Schedule EI' ==========");
      mWriter.WriteStartElement("ITRForm:ScheduleEI");
      mWriter.WriteElementString("ITRForm:InterestInc", GetSomeDicValue(mDicReplacements, "Fv.XI_TotInt.0"));
      mWriter.WriteElementString("ITRForm:DividendInc", GetSomeDicValue(mDicReplacements, "Fv.XI_TotDiv.0"));
      mWriter.WriteElementString("ITRForm:LTCGWhereSTTPaid", GiveZeroIfMinus("Fv.FnlOrg_XLT.0", true));
      mWriter.WriteElementString("ITRForm:NetAgriIncOrOthrIncRule7", GetSomeDicValue(mDicReplacements, "Fv.FnlOrg_AgrI.0"));
      mWriter.WriteElementString("ITRForm:ShareOfProfitFirmAOP", GetSomeDicValue(mDicReplacements, "Fv.Bp_Spf_10_2A.0"));
      mWriter.WriteElementString("ITRForm:Others", GetSomeDicValue(mDicReplacements, "Fv.XI_TotOthrs.0"));
      mWriter.WriteElementString("ITRForm:TotalExemptInc", GetSomeDicValue(mDicReplacements, "Fv.XI_TotXiAgri.0"));
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes PARTA_QD when at least one of the trading, raw material and finished goods flags
    /// differs from "No_XML", and each part appears only if its own flag differs. ManfactrConcern
    /// opens when either manufacturing flag allows it, so a concern with only finished goods still
    /// gets the wrapper.
    /// </summary>
    protected void Sch_QD() {
      mWriter.WriteComment("========== S h e e t :'Schedule QD' ==========");
      String lTrdg = GetSafeDicValue(mDicReplacements, "Qd_Trdg_YN");
      String lRm = GetSafeDicValue(mDicReplacements, "Qd_MfrgRm_YN");
      String lFg = GetSafeDicValue(mDicReplacements, "Qd_MfrgFg_YN");
      if (lTrdg != "No_XML" || lRm != "No_XML" || lFg != "No_XML") {
        mWriter.WriteStartElement("ITRForm:PARTA_QD");
        if (lTrdg != "No_XML") {
          mWriter.WriteStartElement("ITRForm:TradingConcern");
          Sch_QD_Each("QdT", "QdT_Sz");
          mWriter.WriteEndElement();
        }
        if (lRm != "No_XML" || lFg != "No_XML") {
          mWriter.WriteStartElement("ITRForm:ManfactrConcern");
          if (lRm != "No_XML") {
            mWriter.WriteStartElement("ITRForm:RawMaterial");
            // Raw material rows are written inline, not through Sch_QD_Each, because they carry
            // two extra elements, yldFinisProd and PercentYld, between closing stock and shortage.
            // The count comes from QdR_Sz and must be a whole number whenever the raw material
            // flag is not "No_XML".
            Int16 l1 = Convert.ToInt16(GetSafeDicValue(mDicReplacements, "QdR_Sz"));
            string lPfx = "QdR";
            for (int lRw = 0; lRw < l1; lRw++) {              
              mWriter.WriteStartElement("ITRForm:QuantitDet");
              mWriter.WriteElementString("ITRForm:ItemName", GetSafeDicValue(mDicReplacements, lPfx+".Itm_Name." + lRw));
              mWriter.WriteElementString("ITRForm:UnitOfMeasure", GetSafeDicValue(mDicReplacements, lPfx + ".Itm_Unit." + lRw));
              mWriter.WriteElementString("ITRForm:OpeningStock", GetSomeDicValue(mDicReplacements, lPfx + ".Opng_Stk." + lRw + ".0"));
              mWriter.WriteElementString("ITRForm:PurchaseQty", GetSomeDicValue(mDicReplacements, lPfx + ".Prchs_Prv." + lRw + ".0"));
              mWriter.WriteElementString("ITRForm:PrevYrConsum", GetSomeDicValue(mDicReplacements, lPfx + ".Prvs_Cnsmptn." + lRw + ".0"));
              mWriter.WriteElementString("ITRForm:SaleQty", GetSomeDicValue(mDicReplacements, lPfx + ".Sales." + lRw + ".0"));
              mWriter.WriteElementString("ITRForm:ClgStock", GetSomeDicValue(mDicReplacements, lPfx + ".Clsg_Stk." + lRw + ".0"));
              mWriter.WriteElementString("ITRForm:yldFinisProd", GetSomeDicValue(mDicReplacements, lPfx + ".Yld_Fp." + lRw + ".0"));
              mWriter.WriteElementString("ITRForm:PercentYld", GetSomeDicValue(mDicReplacements, lPfx + ".Yld_Pc." + lRw + ".0"));
              mWriter.WriteElementString("ITRForm:AnyShortExces", GetSomeDicValue(mDicReplacements, lPfx + ".Shortg_Xcs." + lRw + ".0"));
              mWriter.WriteEndElement();
            }
            mWriter.WriteEndElement();
          }
          if (lFg != "No_XML") {
            mWriter.WriteStartElement("ITRForm:FinishrByProd");
            Sch_QD_Each("QdF", "QdF_Sz");
            mWriter.WriteEndElement();
          }
          mWriter.WriteEndElement();

        }
        mWriter.WriteEndElement();
      }


    }

    /// <summary>
    /// Writes one QuantitDet for each row from 0 to the count minus one, reading the count from
    /// pSzVar and prefixing every key with pPfx. For example, ("QdT", "QdT_Sz") reads
    /// "QdT.Itm_Name.0" as the first item name. The rows are loose elements, so the caller opens
    /// TradingConcern or FinishrByProd first.
    /// </summary>
    protected void Sch_QD_Each(string pPfx, string pSzVar) {
      // This conversion has no guard of its own, and the caller checks only the part flag, so the
      // count key must hold a whole number whenever that flag is not "No_XML".
      Int16 l1 = Convert.ToInt16(GetSafeDicValue(mDicReplacements, pSzVar));
      for (int lRw = 0; lRw < l1; lRw++) {
        mWriter.WriteStartElement("ITRForm:QuantitDet");
        mWriter.WriteElementString("ITRForm:ItemName", GetSafeDicValue(mDicReplacements, pPfx + ".Itm_Name." + lRw));
        mWriter.WriteElementString("ITRForm:UnitOfMeasure", GetSafeDicValue(mDicReplacements, pPfx + ".Itm_Unit." + lRw));
        mWriter.WriteElementString("ITRForm:OpeningStock", GetSomeDicValue(mDicReplacements, pPfx + ".Opng_Stk." + lRw + ".0"));
        mWriter.WriteElementString("ITRForm:PurchaseQty", GetSomeDicValue(mDicReplacements, pPfx + ".Prchs_Prv." + lRw + ".0"));
        mWriter.WriteElementString("ITRForm:PrevYrConsum", GetSomeDicValue(mDicReplacements, pPfx + ".Prvs_Cnsmptn." + lRw + ".0"));
        mWriter.WriteElementString("ITRForm:SaleQty", GetSomeDicValue(mDicReplacements, pPfx + ".Sales." + lRw + ".0"));
        mWriter.WriteElementString("ITRForm:ClgStock", GetSomeDicValue(mDicReplacements, pPfx + ".Clsg_Stk." + lRw + ".0"));
        mWriter.WriteElementString("ITRForm:AnyShortExces", GetSomeDicValue(mDicReplacements, pPfx + ".Shortg_Xcs." + lRw + ".0"));
        mWriter.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes ScheduleCYLA: one IncCYLA group per income head, then the totals of losses, of losses
    /// set off and of losses remaining. The Salary head is written only for ITR4.
    /// </summary>
    protected void Sch_CYLA(eModules pModule) {
      mWriter.WriteComment("========== S h e e t :'Schedule CYLA' ==========");
      mWriter.WriteStartElement("ITRForm:ScheduleCYLA");
      if (pModule == eModules.M065_ITR4_Retn_Frms) {
        mWriter.WriteStartElement("ITRForm:Salary");
        mWriter.WriteStartElement("ITRForm:IncCYLA");
        mWriter.WriteElementString("ITRForm:IncOfCurYrUnderThatHead", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Sal_I.0"));
        mWriter.WriteElementString("ITRForm:HPlossCurYrSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Hp_Sal.0"));
        mWriter.WriteElementString("ITRForm:OthSrcLossNoRaceHorseSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Os_Sal.0"));
        mWriter.WriteElementString("ITRForm:IncOfCurYrAfterSetOff", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Sal.0"));
        mWriter.WriteEndElement();
        mWriter.WriteEndElement();
      }
      mWriter.WriteStartElement("ITRForm:HP");
      mWriter.WriteStartElement("ITRForm:IncCYLA");
      mWriter.WriteElementString("ITRForm:IncOfCurYrUnderThatHead", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Hp_I.0"));
      mWriter.WriteElementString("ITRForm:BusLossSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Bp_Hp.0"));
      mWriter.WriteElementString("ITRForm:OthSrcLossNoRaceHorseSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Os_Hp.0"));
      mWriter.WriteElementString("ITRForm:IncOfCurYrAfterSetOff", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Hp.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:BusProfInclSpecProf");
      mWriter.WriteStartElement("ITRForm:IncCYLA");
      mWriter.WriteElementString("ITRForm:IncOfCurYrUnderThatHead", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Bp_I.0"));
      mWriter.WriteElementString("ITRForm:HPlossCurYrSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Hp_Bp.0"));
      // In each head's group, the element for that head's own kind of loss is either left out (HP
      // has no HPlossCurYrSetoff) or written as "0" (BusLossSetoff here, and
      // OthSrcLossNoRaceHorseSetoff under OthSrcInclRaceHorse).
      mWriter.WriteElementString("ITRForm:BusLossSetoff", "0");
      mWriter.WriteElementString("ITRForm:OthSrcLossNoRaceHorseSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Os_Bp.0"));
      mWriter.WriteElementString("ITRForm:IncOfCurYrAfterSetOff", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Bp.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:STCG");
      mWriter.WriteStartElement("ITRForm:IncCYLA");
      mWriter.WriteElementString("ITRForm:IncOfCurYrUnderThatHead", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_St_I.0"));
      mWriter.WriteElementString("ITRForm:HPlossCurYrSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Hp_St.0"));
      mWriter.WriteElementString("ITRForm:BusLossSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Bp_St.0"));
      mWriter.WriteElementString("ITRForm:OthSrcLossNoRaceHorseSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Os_St.0"));
      mWriter.WriteElementString("ITRForm:IncOfCurYrAfterSetOff", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_St.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:LTCG");
      mWriter.WriteStartElement("ITRForm:IncCYLA");
      mWriter.WriteElementString("ITRForm:IncOfCurYrUnderThatHead", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Lt_I.0"));
      mWriter.WriteElementString("ITRForm:HPlossCurYrSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Hp_Lt.0"));
      mWriter.WriteElementString("ITRForm:BusLossSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Bp_Lt.0"));
      mWriter.WriteElementString("ITRForm:OthSrcLossNoRaceHorseSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Os_Lt.0"));
      mWriter.WriteElementString("ITRForm:IncOfCurYrAfterSetOff", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Lt.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:OthSrcInclRaceHorse");
      mWriter.WriteStartElement("ITRForm:IncCYLA");
      mWriter.WriteElementString("ITRForm:IncOfCurYrUnderThatHead", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Os_I.0"));
      mWriter.WriteElementString("ITRForm:HPlossCurYrSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Hp_Os.0"));
      mWriter.WriteElementString("ITRForm:BusLossSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Bp_Os.0"));
      mWriter.WriteElementString("ITRForm:OthSrcLossNoRaceHorseSetoff", "0");
      mWriter.WriteElementString("ITRForm:IncOfCurYrAfterSetOff", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Os.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      // Three summary groups follow the heads, each read from its own keys; none is computed from
      // the head values above.
      mWriter.WriteStartElement("ITRForm:TotalCurYr");
      mWriter.WriteElementString("ITRForm:TotHPlossCurYr", GetSomeDicValue(mDicReplacements, "Fv.s71_Org_CL_Hp.0"));
      mWriter.WriteElementString("ITRForm:TotBusLoss", GetSomeDicValue(mDicReplacements, "CYLA_BpLossDprctn.0"));
      mWriter.WriteElementString("ITRForm:TotOthSrcLossNoRaceHorse", GetSomeDicValue(mDicReplacements, "Fv.s71_Org_CL_Os.0"));
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:TotalLossSetOff");
      mWriter.WriteElementString("ITRForm:TotHPlossCurYrSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Hp_Tot.0"));
      mWriter.WriteElementString("ITRForm:TotBusLossSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Bp_Tot.0"));
      mWriter.WriteElementString("ITRForm:TotOthSrcLossNoRaceHorseSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_CL_Os_Tot.0"));
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:LossRemAftSetOff");
      mWriter.WriteElementString("ITRForm:BalHPlossCurYrAftSetoff", GetSomeDicValue(mDicReplacements, "CYLA_HpLossRmng.0"));
      mWriter.WriteElementString("ITRForm:BalBusLossAftSetoff", GetSomeDicValue(mDicReplacements, "CYLA_BpLossRmng.0"));
      mWriter.WriteElementString("ITRForm:BalOthSrcLossNoRaceHorseAftSetoff", GetSomeDicValue(mDicReplacements, "CYLA_OsLossRmng.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes ScheduleBFLA for five heads, followed by totals and the income left after both
    /// set-offs. Each head starts from the same Fv.s71_CI_* value that Sch_CYLA writes as
    /// IncOfCurYrAfterSetOff, so the two schedules agree for as long as they share those keys.
    /// </summary>
    protected void Sch_BFLA() {
      mWriter.WriteComment("========== S h e e t :'Schedule BFLA' ==========");
      mWriter.WriteStartElement("ITRForm:ScheduleBFLA");
      mWriter.WriteStartElement("ITRForm:HP");
      mWriter.WriteStartElement("ITRForm:IncBFLA");
      mWriter.WriteElementString("ITRForm:IncOfCurYrUndHeadFromCYLA", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Hp.0"));
      mWriter.WriteElementString("ITRForm:BFlossPrevYrUndSameHeadSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_TL_Bfd_Hp.0"));
      mWriter.WriteElementString("ITRForm:BFUnabsorbedDeprSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_Dpr_Bfd_Hp.0"));
      mWriter.WriteElementString("ITRForm:BFAllUs35Cl4Setoff", GetSomeDicValue(mDicReplacements, "Fv.s71_A35_Bfd_Hp.0"));
      mWriter.WriteElementString("ITRForm:IncOfCurYrAfterSetOffBFLosses", GetSomeDicValue(mDicReplacements, "Fv.FnlCal71_HP.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:BusProfInclSpecProf");
      mWriter.WriteStartElement("ITRForm:IncBFLA");
      mWriter.WriteElementString("ITRForm:IncOfCurYrUndHeadFromCYLA", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Bp.0"));
      mWriter.WriteElementString("ITRForm:BFlossPrevYrUndSameHeadSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_TL_Bfd_Bp.0"));
      mWriter.WriteElementString("ITRForm:BFUnabsorbedDeprSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_Dpr_Bfd_Bp.0"));
      mWriter.WriteElementString("ITRForm:BFAllUs35Cl4Setoff", GetSomeDicValue(mDicReplacements, "Fv.s71_A35_Bfd_Bp.0"));
      mWriter.WriteElementString("ITRForm:IncOfCurYrAfterSetOffBFLosses", GetSomeDicValue(mDicReplacements, "Fv.FnlCal71_BP.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:STCG");
      mWriter.WriteStartElement("ITRForm:IncBFLA");
      mWriter.WriteElementString("ITRForm:IncOfCurYrUndHeadFromCYLA", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_St.0"));
      mWriter.WriteElementString("ITRForm:BFlossPrevYrUndSameHeadSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_TL_Bfd_St.0"));
      mWriter.WriteElementString("ITRForm:BFUnabsorbedDeprSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_Dpr_Bfd_St.0"));
      mWriter.WriteElementString("ITRForm:BFAllUs35Cl4Setoff", GetSomeDicValue(mDicReplacements, "Fv.s71_A35_Bfd_St.0"));
      mWriter.WriteElementString("ITRForm:IncOfCurYrAfterSetOffBFLosses", GetSomeDicValue(mDicReplacements, "Fv.FnlCal71_ST.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:LTCG");
      mWriter.WriteStartElement("ITRForm:IncBFLA");
      mWriter.WriteElementString("ITRForm:IncOfCurYrUndHeadFromCYLA", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Lt.0"));
      mWriter.WriteElementString("ITRForm:BFlossPrevYrUndSameHeadSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_TL_Bfd_Lt.0"));
      mWriter.WriteElementString("ITRForm:BFUnabsorbedDeprSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_Dpr_Bfd_Lt.0"));
      mWriter.WriteElementString("ITRForm:BFAllUs35Cl4Setoff", GetSomeDicValue(mDicReplacements, "Fv.s71_A35_Bfd_Lt.0"));
      mWriter.WriteElementString("ITRForm:IncOfCurYrAfterSetOffBFLosses", GetSomeDicValue(mDicReplacements, "Fv.FnlCal71_LT.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:OthSrcInclRaceHorse");
      mWriter.WriteStartElement("ITRForm:IncBFLA");
      mWriter.WriteElementString("ITRForm:IncOfCurYrUndHeadFromCYLA", GetSomeDicValue(mDicReplacements, "Fv.s71_CI_Os.0"));
      mWriter.WriteElementString("ITRForm:BFlossPrevYrUndSameHeadSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_TL_Bfd_Os.0"));
      mWriter.WriteElementString("ITRForm:BFUnabsorbedDeprSetoff", GetSomeDicValue(mDicReplacements, "Fv.s71_Dpr_Bfd_Os.0"));
      mWriter.WriteElementString("ITRForm:BFAllUs35Cl4Setoff", GetSomeDicValue(mDicReplacements, "Fv.s71_A35_Bfd_Os.0"));
      mWriter.WriteElementString("ITRForm:IncOfCurYrAfterSetOffBFLosses", GetSomeDicValue(mDicReplacements, "Fv.FnlCal71_OS.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:TotalBFLossSetOff");
      mWriter.WriteElementString("ITRForm:TotBFLossSetoff", GetSomeDicValue(mDicReplacements, "TL_Bfd_Setoff.0"));
      mWriter.WriteElementString("ITRForm:TotUnabsorbedDeprSetoff", GetSomeDicValue(mDicReplacements, "TL_BfdDpr_Setoff.0"));
      // The section 35 clause 4 total is the literal "0", while the per-head values for it are
      // read from the Fv.s71_A35_Bfd_* keys.
      mWriter.WriteElementString("ITRForm:TotAllUs35cl4Setoff", "0");
      mWriter.WriteEndElement();
      mWriter.WriteElementString("ITRForm:IncomeOfCurrYrAftCYLABFLA", GetSomeDicValue(mDicReplacements, "Fv.FnlCal71_Tot.0"));
      mWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes the carried forward loss rows for up to eight earlier years, then four summary
    /// groups: earlier totals, amounts adjusted in BFLA, current year loss and total carried
    /// forward. It opens no schedule element, so the caller wraps it.
    /// </summary>
    protected void Sch_CFL_Each() {
      // Tag suffixes indexed by year offset: offset 1 gives LossCFFromPrevYrToAY and offset 8
      // gives LossCFFromPrev8thYearFromAY. Slot 0 is never read because the loop stops at 1.
      String[] lPfx = new string[] { "", "YrToAY", "2ndYearFromAY", 
                                           "3rdYearFromAY", "4thYearFromAY", "5thYearFromAY"
                                           ,"6thYearFromAY", "7thYearFromAY","8thYearFromAY"};
      // Years are visited from offset 8 down to 1, so the oldest year is written first.
      for (int lRw = 8; lRw > 0; lRw--) {
        String lTmp = GetSafeDicValue(mDicReplacements, "UL.Rtrn_Filed_Dt." + lRw);
        String lFlg =  UtilsDate.DateToXml(UtilsDate.StringToDate(lTmp), true);
        // A year is written only when its converted filing date is neither null nor empty; a row
        // without a usable date is skipped, whatever its loss amounts.
        if (lFlg != null && lFlg != String.Empty) {
          string lXmlTag = "ITRForm:LossCFFromPrev" + lPfx[lRw];
          mWriter.WriteStartElement(lXmlTag);          
          mWriter.WriteStartElement("ITRForm:CarryFwdLossDetail");          
          // The date is converted again for writing, which gives the same value as lFlg.
          mWriter.WriteElementString("ITRForm:DateOfFiling", UtilsDate.DateToXml(UtilsDate.StringToDate(lTmp), true));
          mWriter.WriteElementString("ITRForm:HPLossCF", GetSomeDicValue(mDicReplacements, "UL.Hp_L." + lRw + ".0"));
          mWriter.WriteElementString("ITRForm:BusLossOthThanSpecLossCF", GetSomeDicValue(mDicReplacements, "UL.Busns_L." + lRw + ".0"));
          mWriter.WriteElementString("ITRForm:LossFrmSpecBusCF", GetSomeDicValue(mDicReplacements, "UL.Spec_L." + lRw + ".0"));
          mWriter.WriteElementString("ITRForm:STCGLossCF", GetSomeDicValue(mDicReplacements, "UL.S_Term_L." + lRw + ".0"));
          mWriter.WriteElementString("ITRForm:LTCGLossCF", GetSomeDicValue(mDicReplacements, "UL.L_Term_L." + lRw + ".0"));
          mWriter.WriteElementString("ITRForm:OthSrcLossRaceHorseCF", GetSomeDicValue(mDicReplacements, "UL.R_Horse_L." + lRw + ".0"));
          mWriter.WriteEndElement();
          mWriter.WriteEndElement();
        }
      }
      // The summary groups are written in every case, even when no year row was.
      mWriter.WriteStartElement("ITRForm:TotalOfBFLossesEarlierYrs");
      mWriter.WriteStartElement("ITRForm:LossSummaryDetail");
      mWriter.WriteElementString("ITRForm:HPLossCF", GetSomeDicValue(mDicReplacements, "UL.TotHp.0"));
      mWriter.WriteElementString("ITRForm:BusLossOthThanSpecLossCF", GetSomeDicValue(mDicReplacements, "UL.TotBp.0"));
      mWriter.WriteElementString("ITRForm:LossFrmSpecBusCF", GetSomeDicValue(mDicReplacements, "UL.TotSpec.0"));
      mWriter.WriteElementString("ITRForm:STCGLossCF", GetSomeDicValue(mDicReplacements, "UL.TotSt.0"));
      mWriter.WriteElementString("ITRForm:LTCGLossCF", GetSomeDicValue(mDicReplacements, "UL.TotLt.0"));
      mWriter.WriteElementString("ITRForm:OthSrcLossRaceHorseCF", GetSomeDicValue(mDicReplacements, "UL.TotRH.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      // The adjusted figures reuse the Fv.s71_TL_Bfd_* keys that Sch_BFLA writes as brought
      // forward losses set off, so both schedules show the same amounts.
      mWriter.WriteStartElement("ITRForm:AdjTotBFLossInBFLA");
      mWriter.WriteStartElement("ITRForm:LossSummaryDetail");
      mWriter.WriteElementString("ITRForm:HPLossCF", GetSomeDicValue(mDicReplacements, "Fv.s71_TL_Bfd_Hp.0"));
      mWriter.WriteElementString("ITRForm:BusLossOthThanSpecLossCF", GetSomeDicValue(mDicReplacements, "CFL_AdjstdBpDpr.0"));
      mWriter.WriteElementString("ITRForm:LossFrmSpecBusCF", GetSomeDicValue(mDicReplacements, "Fv.s71_TL_Bfd_Spec.0"));
      mWriter.WriteElementString("ITRForm:STCGLossCF", GetSomeDicValue(mDicReplacements, "Fv.s71_TL_Bfd_St.0"));
      mWriter.WriteElementString("ITRForm:LTCGLossCF", GetSomeDicValue(mDicReplacements, "Fv.s71_TL_Bfd_Lt.0"));
      mWriter.WriteElementString("ITRForm:OthSrcLossRaceHorseCF", GetSomeDicValue(mDicReplacements, "Fv.s71_TL_Bfd_Rh.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      // The current year business loss reads CYLA_BpLossRmng.0, the same key that Sch_CYLA writes
      // as the business loss remaining after set-off.
      mWriter.WriteStartElement("ITRForm:CurrentAYloss");
      mWriter.WriteStartElement("ITRForm:LossSummaryDetail");
      mWriter.WriteElementString("ITRForm:HPLossCF", GetSomeDicValue(mDicReplacements, "Fv.s71_CurLoss_Hp.0"));
      mWriter.WriteElementString("ITRForm:BusLossOthThanSpecLossCF", GetSomeDicValue(mDicReplacements, "CYLA_BpLossRmng.0"));
      mWriter.WriteElementString("ITRForm:LossFrmSpecBusCF", GetSomeDicValue(mDicReplacements, "Fv.SI_CurLoss_Spc.0"));
      mWriter.WriteElementString("ITRForm:STCGLossCF", GetSomeDicValue(mDicReplacements, "Fv.s71_CurLoss_St.0"));
      mWriter.WriteElementString("ITRForm:LTCGLossCF", GetSomeDicValue(mDicReplacements, "Fv.s71_CurLoss_Lt.0"));
      mWriter.WriteElementString("ITRForm:OthSrcLossRaceHorseCF", GetSomeDicValue(mDicReplacements, "Fv.Os_HorseLoss.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
      mWriter.WriteStartElement("ITRForm:TotalLossCFSummary");
      mWriter.WriteStartElement("ITRForm:LossSummaryDetail");
      mWriter.WriteElementString("ITRForm:HPLossCF", GetSomeDicValue(mDicReplacements, "UL.TotHpL_Cfd.0"));
      mWriter.WriteElementString("ITRForm:BusLossOthThanSpecLossCF", GetSomeDicValue(mDicReplacements, "UL.TotBpL_Cfd.0"));
      mWriter.WriteElementString("ITRForm:LossFrmSpecBusCF", GetSomeDicValue(mDicReplacements, "UL.TotSpecL_Cfd.0"));
      mWriter.WriteElementString("ITRForm:STCGLossCF", GetSomeDicValue(mDicReplacements, "UL.TotStL_Cfd.0"));
      mWriter.WriteElementString("ITRForm:LTCGLossCF", GetSomeDicValue(mDicReplacements, "UL.TotLtL_Cfd.0"));
      mWriter.WriteElementString("ITRForm:OthSrcLossRaceHorseCF", GetSomeDicValue(mDicReplacements, "UL.TotRHL_Cfd.0"));
      mWriter.WriteEndElement();
      mWriter.WriteEndElement();
    }

    #endregion
  }

  #endregion
}
