/*
 * Declares the eTds operations the server offers: deductor, deductee and bank masters, interest
 * and data entries, FVU files, challans, salary entries, status and revisions. Nearly every member
 * takes an Info object and returns that same type, so a call's arguments and its result travel in
 * one object. The deductee members and the deductor lookup by id are the exceptions.
 */
using System;
using BrileNex.Apps0910.Data;

namespace BrileNex.eTds0910.Data
{
    /// <summary>
    /// The eTds service of the server, reached by the client over Remoting (RemoteServer) and
    /// carried out on the database by SrvcTdsDb.
    /// </summary>
    public interface iSrvcTds
    {
        Tds_MstDdctrInfo TdsMstDdctrRetrieve(Tds_MstDdctrInfo pInfo);
        /// <summary>
        /// Overload of the lookup above: it takes the bare id and returns the deductor record
        /// itself rather than an Info wrapper.
        /// </summary>
        Tds_MstDdctr TdsMstDdctrRetrieve(long pDdctr_Id);
        Tds_MstDdctrInfo TdsMstDdctrSave(Tds_MstDdctrInfo pInfo);
        Tds_MstDdctrInfo TdsMstDdctrDelete(Tds_MstDdctrInfo pInfo);

        /// <summary>
        /// Returns an array of records. Its argument, Tds_MstDdcteesInfo, is a different type from
        /// the Tds_MstDdcteeInfo used by the single-record calls.
        /// </summary>
        Tds_MstDdctee[] TdsMstDdcteesRetrieve(Tds_MstDdcteesInfo pInfo);
        Tds_MstDdctee TdsMstDdcteeRetrieve(Tds_MstDdcteeInfo pInfo);
        /// <summary>
        /// The only member taking a ReqSsnObj wrapper; it returns the record, while
        /// TdsMstDdcteesSave below takes and returns the Info form.
        /// </summary>
        Tds_MstDdctee TdsMstDdcteeSave(ReqSsnObj<Tds_MstDdctee> pDdctee);
        Tds_MstDdcteeInfo TdsMstDdcteesSave(Tds_MstDdcteeInfo pInfo);
        Tds_MstDdcteeInfo TdsMstDdcteeUpdate(Tds_MstDdcteeInfo pInfo);
        Tds_MstDdcteeInfo TdsMstDdcteeDelete(Tds_MstDdcteeInfo pInfo);

        Tds_MstBankInfo TdsMstBankRetrieve(Tds_MstBankInfo pInfo);
        Tds_MstBankInfo TdsMstBankSave(Tds_MstBankInfo pInfo);

        Tds_DataIntInfo TdsIntNtryRetrieve(Tds_DataIntInfo pInfo);
        Tds_DataIntInfo TdsIntNtrySave(Tds_DataIntInfo pInfo);

        Tds_DataNtryInfo TdsDataNtryRetrieve(Tds_DataNtryInfo pInfo);
        Tds_DataNtryInfo TdsDataNtrySave(Tds_DataNtryInfo pInfo);
        Tds_DataNtryInfo TdsDataNtryUpdate(Tds_DataNtryInfo pInfo);
        Tds_AllDdcteeInfo TdsAllDataRetrieve(Tds_AllDdcteeInfo pInfo);
        Tds_AllDdcteeInfo TdsAllDataSave(Tds_AllDdcteeInfo pInfo);

        /// <summary>
        /// This member works on its own Tds_TxtFvuInfo, while the other three FVU members share
        /// Tds_FvuInfo.
        /// </summary>
        Tds_TxtFvuInfo Tds_TxtFvuRetrieve(Tds_TxtFvuInfo pInfo);
        Tds_FvuInfo Tds_FvuRetrieve(Tds_FvuInfo pInfo);
        Tds_FvuInfo Tds_FvuSave(Tds_FvuInfo pInfo);
        Tds_FvuInfo TdsFvuDelete(Tds_FvuInfo pInfo);

        Tds_ChllnInfo TdsChllnsRetrieve(Tds_ChllnInfo pInfo);
        Tds_ChllnInfo TdsChllnsSave(Tds_ChllnInfo pInfo);
        Tds_ChllnInfo TdsChllnsUpdate(Tds_ChllnInfo pInfo);
        Tds_ChllnInfo TdsChllnsBpUpdate(Tds_ChllnInfo pInfo);
        Tds_ChllnDeInfo TdsChllnsDeRetrieve(Tds_ChllnDeInfo pInfo);
        Tds_ChllnDeInfo TdsChllnsDeSave(Tds_ChllnDeInfo pInfo);

        Tds_Data_SalInfo TdsSalNtryRawRetrieve(Tds_Data_SalInfo pInfo);
        Tds_Data_SalInfo TdsSalNtryRawSave(Tds_Data_SalInfo pInfo);
        Tds_Data_SalInfo TdsSalNtryRawUpdate(Tds_Data_SalInfo pInfo);

        /// <summary>
        /// Both take and return Tds_DataNtryInfo, the same type as the data entry members above.
        /// </summary>
        Tds_DataNtryInfo TdsNtryChllnUpdate(Tds_DataNtryInfo pInfo);
        Tds_DataNtryInfo TdsNtryRawSave(Tds_DataNtryInfo pInfo);

        Tds_DataStatusInfo TdsDataStatus(Tds_DataStatusInfo pInfo);
        Tds_ChllnRevInfo TdsRevChllnRetrieve(Tds_ChllnRevInfo pInfo);
        Tds_ChllnRevInfo TdsRevDataSave(Tds_ChllnRevInfo pInfo);
    }
}
