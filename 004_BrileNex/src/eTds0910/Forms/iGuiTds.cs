/*
 * Declares the TDS form service contract, grouped by region: deductor, deductee, bank, data entry,
 * challans, salary raw data, FVU and revision. Most members take an Info object and return one of
 * the same type, so a caller passes criteria or data in and reads the result from the returned
 * object rather than the argument. A few exceptions work on single entities or an id instead.
 */
using System.Windows.Forms;
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Forms
{
    interface iGuiTds
    {
        #region T D S   M S T R
        Tds_MstDdctrInfo TdsMstDdctrRetrieve(Tds_MstDdctrInfo pInfo);
        /// <summary>
        /// The overload by id returns the bare Tds_MstDdctr entity, not the Info wrapper returned
        /// by the other overload.
        /// </summary>
        Tds_MstDdctr TdsMstDdctrRetrieve(long pDdctr_Id);
        Tds_MstDdctrInfo TdsMstDdctrSave(Tds_MstDdctrInfo pInfo);
        Tds_MstDdctrInfo TdsMstDdctrDelete(Tds_MstDdctrInfo pInfo);
        #endregion

        #region T D S   M S T R   D D C T E E
        Tds_MstDdctee[] TdsMstDdcteesRetrieve(Tds_MstDdcteesInfo pInfo);
        Tds_MstDdctee TdsMstDdcteeRetrieve(Tds_MstDdcteeInfo pInfo);
        /// <summary>
        /// TdsMstDdcteeSave works on one Tds_MstDdctee entity, while TdsMstDdcteesSave below takes
        /// and returns the Info wrapper; the names differ by one letter.
        /// </summary>
        Tds_MstDdctee TdsMstDdcteeSave(Tds_MstDdctee pDdctee);
        Tds_MstDdcteeInfo TdsMstDdcteesSave(Tds_MstDdcteeInfo pInfo);
        Tds_MstDdcteeInfo TdsMstDdcteeUpdate(Tds_MstDdcteeInfo pInfo);
        Tds_MstDdcteeInfo TdsMstDdcteeDelete(Tds_MstDdcteeInfo pInfo);
        #endregion

        #region T D S   M S T R   B A N K
        Tds_MstBankInfo TdsMstBankRetrieve(Tds_MstBankInfo pInfo);
        Tds_MstBankInfo TdsMstBankSave(Tds_MstBankInfo pInfo);
        #endregion 

        #region T D S   N T R Y
        Tds_DataNtryInfo TdsDataNtryRetrieve(Tds_DataNtryInfo pInfo);
        Tds_DataNtryInfo TdsDataNtrySave(Tds_DataNtryInfo pInfo);
        Tds_DataNtryInfo TdsDataNtryUpdate(Tds_DataNtryInfo pInfo);
        #endregion

        #region T D S   A L L   D A T A
        Tds_AllDdcteeInfo TdsAllDataRetrieve(Tds_AllDdcteeInfo pInfo);
        Tds_AllDdcteeInfo TdsAllDataSave(Tds_AllDdcteeInfo pInfo);
        #endregion

        #region T D S   T X T   F V U
        Tds_TxtFvuInfo Tds_TxtFvuRetrieve(Tds_TxtFvuInfo pInfo);
        #endregion

        #region T D S   F V U
        Tds_FvuInfo Tds_FvuRetrieve(Tds_FvuInfo pInfo);
        Tds_FvuInfo Tds_FvuSave(Tds_FvuInfo pInfo);
        #endregion

        #region T D S   I N T   N T R Y
        Tds_DataIntInfo TdsIntNtryRetrieve(Tds_DataIntInfo pInfo);
        Tds_DataIntInfo TdsIntNtrySave(Tds_DataIntInfo pInfo);
        #endregion

        #region T D S   C H L L N
        Tds_ChllnInfo TdsChllnsRetrieve(Tds_ChllnInfo pInfo);
        Tds_ChllnInfo TdsChllnsSave(Tds_ChllnInfo pInfo);
        Tds_ChllnInfo TdsChllnsUpdate (Tds_ChllnInfo pInfo);
        Tds_ChllnDeInfo TdsChllnsDeRetrieve(Tds_ChllnDeInfo pInfo);
        Tds_ChllnDeInfo TdsChllnsDeSave(Tds_ChllnDeInfo pInfo);
        /// <summary>
        /// Sits in the challan region but returns the data-entry Info type, so its result is read
        /// as an entry Info, not a challan Info.
        /// </summary>
        Tds_DataNtryInfo TdsNtryChllnUpdate(Tds_DataNtryInfo pInfo);
        Tds_ChllnInfo TdsChllnsBpUpdate(Tds_ChllnInfo pInfo);
        #endregion

        #region T D S   D A T A   S A L
        Tds_DataNtryInfo TdsNtryRawSave(Tds_DataNtryInfo pInfo);

        Tds_Data_SalInfo TdsSalNtryRawRetrieve(Tds_Data_SalInfo pInfo);
        Tds_Data_SalInfo TdsSalNtryRawSave(Tds_Data_SalInfo pInfo);
        Tds_Data_SalInfo TdsSalNtryRawUpdate(Tds_Data_SalInfo pInfo);
        #endregion
       
        #region TDS DATA STATUS
        Tds_DataStatusInfo TdsDataStatus(Tds_DataStatusInfo pInfo);
        #endregion

        #region TDS REVISED
        Tds_ChllnRevInfo TdsRevChllnRetrieve(Tds_ChllnRevInfo pInfo);
        Tds_ChllnRevInfo TdsRevDataSave(Tds_ChllnRevInfo pInfo);
        #endregion

        #region T D S   F V U
        /// <summary>
        /// The FVU delete sits in a second region of the same name, apart from Tds_FvuRetrieve and
        /// Tds_FvuSave.
        /// </summary>
        Tds_FvuInfo TdsFvuDelete(Tds_FvuInfo pInfo);
        #endregion

    }
}
