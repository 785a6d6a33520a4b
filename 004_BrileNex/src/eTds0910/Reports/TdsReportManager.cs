/*
 * Builds and runs the TDS and TCS reports for the current client. Each public entry point fills a
 * report-options object, loads the client's data and the matching TDS records through the two data
 * managers, pairs the options with a report-logic object and hands both to RunReport. The dialog
 * reports show an options form first and do nothing unless it returns OK. The quarter-return
 * printouts first check that records exist, and the certificate methods render one file per listed
 * id before combining them. RunReport generates the output, saves TXT return files to the server
 * for the text modules and shows the preview when requested. Each public method passes exceptions
 * raised inside its try block to the client interface's DisplayException.
 */
namespace BrileNex.eTds0910.Reports
{
    using BrileNex.Apps0910.Data;
    using BrileNex.Apps0910.Forms;
    using BrileNex.Apps0910.Reports;
    using BrileNex.eTds0910.Data;
    using BrileNex.eTds0910.Forms;
    using BrileNex.ITax0910.Data;
    using BrileNex.ITax0910.Forms;
    using BrileNex.ITax0910.Reports;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Keeps no state beyond the three references taken in the constructor, so one instance can
    /// serve any number of report calls one after another.
    /// </summary>
    internal class TdsReportManager : iTdsReportManager
    {
        /// <summary>
        /// Gives access to the data managers, access info, server file saving and exception display
        /// used throughout the class.
        /// </summary>
        private iClientInterface mClientInterface = null;
        /// <summary>
        /// Income-tax data manager, read once from the client interface. It supplies the current
        /// client and ClientRetrieve for every report.
        /// </summary>
        private iGuiITax mDataMngrIt = null;
        /// <summary>
        /// TDS data manager, read once. It supplies the entry, interest, revised-challan and
        /// TXT/FVU record queries.
        /// </summary>
        private iGuiTds mDataMngrTds = null;

        public TdsReportManager(iClientInterface pClientInterface)
        {
            // A null argument fails on the next line when ITax is read. Both managers are cached
            // here, so later changes to the client interface's ITax or Tds property are not seen
            // by this instance.
            this.mClientInterface = pClientInterface;
            this.mDataMngrIt = this.mClientInterface.ITax;
            this.mDataMngrTds = this.mClientInterface.Tds;
        }

        /// <summary>
        /// Shared runner for every report. Exceptions from generation, the server save or the
        /// preview are not caught here. They pass to the public caller's catch after the finally
        /// block has closed any preview.
        /// </summary>
        private void RunReport(ReportOptionsBasic pOptions, iTaxRLogic pLogic)
        {
            FrmRepoDisplay display = null;
            try
            {
                pLogic.GenerateReport();
                // Nothing is saved or shown unless the options report usable data after
                // generation. Otherwise the method returns without any message.
                if (pOptions.IsReportDataOK)
                {
                    // These eight modules are exactly the ones chosen by Tds_Txt, TdsTxtRvsd and
                    // Tds_24QTxt, and for them the generated ReportFile is also sent to the
                    // server. For example, Tds_Txt with FormNo 8 picks TDS_24 and enters this
                    // branch, while a dialog report such as TDS_18_LEDGER goes straight to the
                    // preview check.
                    if ((pOptions.ReportModule == eModules.TDS_15) || (pOptions.ReportModule == eModules.TDS_15_Rvsd) || (pOptions.ReportModule == eModules.TDS_24) || (pOptions.ReportModule == eModules.TDS_24_Rvsd) || (pOptions.ReportModule == eModules.TDS_17_24Q) || (pOptions.ReportModule == eModules.TDS_26Q_Rvsd) || (pOptions.ReportModule == eModules.TDS_27) || (pOptions.ReportModule == eModules.TDS_27_Rvsd))
                    {
                        // The name used on the server comes from the current client's customer
                        // code and the locked-module info, not from the local ReportFile path.
                        string pLFileNam = pOptions.GenerateLogicalFileName(this.mDataMngrIt.CurrentClient.Cust_Cd, this.mClientInterface.AccessMgmt.Info.LockedModules);
                        try
                        {
                            // The first attempt passes false as the last argument. The catch below
                            // retries with true only after the user agrees to overwrite.
                            this.mClientInterface.SaveTdsTxtFileWithServer(pLFileNam, pOptions.ReportModule, pOptions.ReportFile, false);
                            // This confirmation appears only when the first, non-overwriting save
                            // succeeds.
                            MessageBox.Show("TXT File : '" + pLFileNam + "'  successfully generated on SERVER computer ! ! !\n\nPROCEED for FILE Validation  . . .\n\n", "'.Txt'  File  Generated  . . .", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        catch (RemoteServerException exception)
                        {
                            // Only the message "Srv.File.Exists" leads to the overwrite prompt,
                            // and the text must match exactly. Choosing No skips the save, and the
                            // preview below still runs. Any other RemoteServerException is passed
                            // on to the caller.
                            if (!exception.Message.Equals("Srv.File.Exists"))
                            {
                                throw;
                            }
                            if (exception.Message.Equals("Srv.File.Exists") && (DialogResult.Yes == MessageBox.Show("'" + pLFileNam + "'  FILE already Exists in the SERVER COMPUTER  !!!\n\nOverwrite ?", " Overwrite FILE on SERVER  ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)))
                            {
                                // The retry runs outside any try of its own, so a failure here
                                // leaves RunReport. After an overwrite, no success message is
                                // shown.
                                this.mClientInterface.SaveTdsTxtFileWithServer(pLFileNam, pOptions.ReportModule, pOptions.ReportFile, true);
                            }
                        }
                    }
                    // The preview does not depend on the server save. It runs after a successful
                    // save, after a declined overwrite, and for modules that never save, whenever
                    // DisplayReport is set.
                    if (pOptions.DisplayReport)
                    {
                        // The form is kept in the outer variable so the finally block can close it
                        // even if ShowDialog throws.
                        display = new FrmRepoDisplay(pOptions, this.mClientInterface);
                        display.ShowDialog();
                    }
                }
            }
            finally
            {
                // Close is attempted after the modal dialog returns. Any exception it raises is
                // swallowed, so it cannot replace an exception already leaving the try block.
                if (display != null)
                {
                    try
                    {
                        display.Close();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Shows the options dialog for TDS_18_LEDGER. On OK it loads the full client record and
        /// the TDS entries queried with DE_Module 1, then runs the ledger logic. Cancel returns
        /// without loading anything.
        /// </summary>
        public void Tds_Ledger()
        {
            try
            {
                RoTds_Ledger pRepOpts = new RoTds_Ledger(this.mClientInterface, this.mDataMngrIt.CurrentClient, true);
                FrmRepOptsTds<RoTds_Ledger> tds = new FrmRepOptsTds<RoTds_Ledger>(eModules.TDS_18_LEDGER, pRepOpts, this.mClientInterface, 1);
                if (tds.ShowDialog() == DialogResult.OK)
                {
                    // Client data is fetched only after the dialog, by the current client's
                    // customer id, so the report uses the data as it stands when the user
                    // confirms.
                    pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    // Only DE_Module is set on this query. TdsCalcu, TdsSummryReg, TdsDdctdNotPd
                    // and Tds_40aReg build the same query, while TcsCalcu uses 5 and the register
                    // reports use the GetAll flags instead.
                    Tds_DataNtryInfo pInfo = new Tds_DataNtryInfo {
                        DE_Module = 1
                    };
                    pRepOpts.TdsDataInfo = this.mDataMngrTds.TdsDataNtryRetrieve(pInfo);
                    Rep_TdsLedger pLogic = new Rep_TdsLedger(pRepOpts, this.mClientInterface);
                    this.RunReport(pRepOpts, pLogic);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Follows the same sequence as Tds_Ledger under TDS_09_TDSCALCU. Its options type and
        /// logic class are shared with TcsCalcu, which differs only in the module and DE_Module.
        /// </summary>
        public void TdsCalcu()
        {
            try
            {
                RoTdsCalRep pRepOpts = new RoTdsCalRep(this.mClientInterface, this.mDataMngrIt.CurrentClient, true);
                FrmRepOptsTds<RoTdsCalRep> tds = new FrmRepOptsTds<RoTdsCalRep>(eModules.TDS_09_TDSCALCU, pRepOpts, this.mClientInterface, 1);
                if (tds.ShowDialog() == DialogResult.OK)
                {
                    pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    Tds_DataNtryInfo pInfo = new Tds_DataNtryInfo {
                        DE_Module = 1
                    };
                    pRepOpts.TdsDataInfo = this.mDataMngrTds.TdsDataNtryRetrieve(pInfo);
                    Rep_TdsCalcu pLogic = new Rep_TdsCalcu(pRepOpts, this.mClientInterface);
                    this.RunReport(pRepOpts, pLogic);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Differs from the other dialog reports in its data. It retrieves interest entries instead
        /// of data entries and stores them in TdsIntInfo rather than TdsDataInfo.
        /// </summary>
        public void Tds_IntCalcu()
        {
            try
            {
                RoTdsIntCalRep pRepOpts = new RoTdsIntCalRep(this.mClientInterface, this.mDataMngrIt.CurrentClient, true);
                FrmRepOptsTds<RoTdsIntCalRep> tds = new FrmRepOptsTds<RoTdsIntCalRep>(eModules.ReportTDS_IntCalcu, pRepOpts, this.mClientInterface, 1);
                if (tds.ShowDialog() == DialogResult.OK)
                {
                    pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    // The query object is default-constructed, and no field is set on it here.
                    Tds_DataIntInfo pInfo = new Tds_DataIntInfo();
                    pRepOpts.TdsIntInfo = this.mDataMngrTds.TdsIntNtryRetrieve(pInfo);
                    Rep_TdsIntCalcu pLogic = new Rep_TdsIntCalcu(pRepOpts, this.mClientInterface);
                    this.RunReport(pRepOpts, pLogic);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Summary report under TDS_10_TDSSMRY, loaded with the same DE_Module 1 entry query as the
        /// calculation report.
        /// </summary>
        public void TdsSummryReg()
        {
            try
            {
                RoTdsCalSmry pRepOpts = new RoTdsCalSmry(this.mClientInterface, this.mDataMngrIt.CurrentClient, true);
                FrmRepOptsTds<RoTdsCalSmry> tds = new FrmRepOptsTds<RoTdsCalSmry>(eModules.TDS_10_TDSSMRY, pRepOpts, this.mClientInterface, 1);
                if (tds.ShowDialog() == DialogResult.OK)
                {
                    pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    Tds_DataNtryInfo pInfo = new Tds_DataNtryInfo {
                        DE_Module = 1
                    };
                    pRepOpts.TdsDataInfo = this.mDataMngrTds.TdsDataNtryRetrieve(pInfo);
                    Rep_TdsCalSmry pLogic = new Rep_TdsCalSmry(pRepOpts, this.mClientInterface);
                    this.RunReport(pRepOpts, pLogic);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Generates a TXT return for the form in pInfo without an options dialog. It returns a
        /// fresh info object carrying the output path and the New_TdsChlns and New_TdsNtrys values
        /// read from the options after the run. If anything fails, the exception is displayed and
        /// the returned object holds none of the run's results.
        /// </summary>
        public Tds_TxtFvuInfo Tds_Txt(Tds_TxtFvuInfo pInfo)
        {
            Tds_TxtFvuInfo info = new Tds_TxtFvuInfo();
            try
            {
                // FormNo picks the module: 8 gives TDS_24, 6 gives TDS_27, and any other value, 0
                // and 1 included, gives TDS_15. All three are in RunReport's server-save list.
                eModules pModule = eModules.TDS_15;
                if (pInfo.FormNo == 8)
                {
                    pModule = eModules.TDS_24;
                }
                else if (pInfo.FormNo == 6)
                {
                    pModule = eModules.TDS_27;
                }
                // The last constructor argument is false here, while the dialog reports pass true.
                // The file prefix and quarter info come from pInfo instead of a dialog.
                RoTds_Txt pRepOpts = new RoTds_Txt(this.mClientInterface, pModule, this.mDataMngrIt.CurrentClient, false);
                pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                pRepOpts.Txt_FileName = pInfo.FilePrefix;
                pRepOpts.TxtFvuInfo = pInfo;
                pRepOpts.TxtFvuInfo.QuarterNo = pInfo.QuarterNo;
                // Rep_Tds_Txt26Q serves all three modules chosen above, and only the module given
                // to the options varies.
                iTaxRLogic pLogic = new Rep_Tds_Txt26Q(pRepOpts, this.mClientInterface);
                this.RunReport(pRepOpts, pLogic);
                // These values are read only after RunReport returns normally, which includes the
                // case where the user declined to overwrite the server file.
                info.TxtFile = pRepOpts.ReportFile;
                info.New_TdsChlns = pRepOpts.TxtFvuInfo.New_TdsChlns;
                info.New_TdsNtrys = pRepOpts.TxtFvuInfo.New_TdsNtrys;
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
            return info;
        }

        /// <summary>
        /// Produces a revised TXT return. Unlike Tds_Txt, the result starts as the caller's pInfo
        /// and only TxtFile is set after the run. On failure the exception is displayed and the
        /// TxtFile assignment is skipped.
        /// </summary>
        public Tds_ChllnRevInfo TdsTxtRvsd(Tds_ChllnRevInfo pInfo)
        {
            Tds_ChllnRevInfo info = pInfo;
            try
            {
                // Mapping: 8 gives TDS_24_Rvsd, 6 gives TDS_27_Rvsd, 1 gives TDS_26Q_Rvsd and
                // anything else gives TDS_15_Rvsd. FormNo 1 therefore maps differently here than
                // in Tds_Txt, where it falls back to TDS_15.
                eModules pModule = eModules.TDS_15_Rvsd;
                if (pInfo.FormNo == 8)
                {
                    pModule = eModules.TDS_24_Rvsd;
                }
                else if (pInfo.FormNo == 6)
                {
                    pModule = eModules.TDS_27_Rvsd;
                }
                else if (pInfo.FormNo == 1)
                {
                    pModule = eModules.TDS_26Q_Rvsd;
                }
                // The last constructor argument is true here, whereas Tds_Txt passes false.
                RoTds_Txt_Rvsd pRepOpts = new RoTds_Txt_Rvsd(this.mClientInterface, pModule, this.mDataMngrIt.CurrentClient, true);
                pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                pRepOpts.TxtR_FileName = pInfo.FilePrefix;
                pRepOpts.RevInfo = pInfo;
                pRepOpts.RevInfo.Chln_Qrtr = pInfo.Chln_Qrtr;
                iTaxRLogic pLogic = new Rep_Tds_TxtRvsd(pRepOpts, this.mClientInterface);
                this.RunReport(pRepOpts, pLogic);
                info.TxtFile = pRepOpts.ReportFile;
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
            return info;
        }

        /// <summary>
        /// Prints one challan row. The options form's text entry is disabled before the form is
        /// shown. After OK, the client data goes into ClientAllData rather than ClyAllData.
        /// </summary>
        public void TdsChallan(Tds_Challan pPrintRow)
        {
            try
            {
                int num = 1;
                RoTdsChllnPrynt pRepOpts = new RoTdsChllnPrynt(this.mClientInterface.ITax.CurrentClient, pPrintRow, true);
                FrmRepOptsTds<RoTdsChllnPrynt> tds = new FrmRepOptsTds<RoTdsChllnPrynt>(eModules.TDS_20_CHLLNPRNT, pRepOpts, this.mClientInterface, num);
                tds.DisableText();
                if (tds.ShowDialog() == DialogResult.OK)
                {
                    pRepOpts.ClientAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    // Only PDF output is produced. If the user picks any other format, confirming
                    // the dialog does nothing further and no message is shown.
                    if (pRepOpts.OutputFormat == eReportOutputFormat.PDF)
                    {
                        // Unlike the other report logics here, this one is built from the options
                        // alone, without the client interface.
                        RepoTdsChln pLogic = new RepoTdsChln(pRepOpts);
                        this.RunReport(pRepOpts, pLogic);
                    }
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Challan register under TDS_12_CHLLNREG. Its query sets GetAllChllns instead of
        /// DE_Module, so the retrieved entries are requested differently from the calculation
        /// reports.
        /// </summary>
        public void TdsChllnReg()
        {
            try
            {
                RoTdsChllnReg pRepOpts = new RoTdsChllnReg(this.mClientInterface, this.mDataMngrIt.CurrentClient, true);
                FrmRepOptsTds<RoTdsChllnReg> tds = new FrmRepOptsTds<RoTdsChllnReg>(eModules.TDS_12_CHLLNREG, pRepOpts, this.mClientInterface, 1);
                if (tds.ShowDialog() == DialogResult.OK)
                {
                    pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    Tds_DataNtryInfo pInfo = new Tds_DataNtryInfo {
                        GetAllChllns = true
                    };
                    pRepOpts.TdsDataInfo = this.mDataMngrTds.TdsDataNtryRetrieve(pInfo);
                    Rep_TdsChllnReg pLogic = new Rep_TdsChllnReg(pRepOpts, this.mClientInterface);
                    this.RunReport(pRepOpts, pLogic);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Deductee register under TDS_13_DDCTEE_REG. It asks for all challans and sets
        /// GetBothDdcteeEmplyee, the same query that Tds_16aReg builds.
        /// </summary>
        public void TdsChllnDdcteeReg()
        {
            try
            {
                RoTds_ChllnBpDetls pRepOpts = new RoTds_ChllnBpDetls(this.mClientInterface, this.mDataMngrIt.CurrentClient, true);
                FrmRepOptsTds<RoTds_ChllnBpDetls> tds = new FrmRepOptsTds<RoTds_ChllnBpDetls>(eModules.TDS_13_DDCTEE_REG, pRepOpts, this.mClientInterface, 1);
                if (tds.ShowDialog() == DialogResult.OK)
                {
                    pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    Tds_DataNtryInfo pInfo = new Tds_DataNtryInfo {
                        GetAllChllns = true,
                        GetBothDdcteeEmplyee = true
                    };
                    pRepOpts.TdsDataInfo = this.mDataMngrTds.TdsDataNtryRetrieve(pInfo);
                    Rep_Tds_ChllnBpDetls pLogic = new Rep_Tds_ChllnBpDetls(pRepOpts, this.mClientInterface);
                    this.RunReport(pRepOpts, pLogic);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Deducted-not-paid report under TDS_11_DDCTDNTPD, using the same DE_Module 1 query as the
        /// ledger.
        /// </summary>
        public void TdsDdctdNotPd()
        {
            try
            {
                RoTdsDdctdNotPd pRepOpts = new RoTdsDdctdNotPd(this.mClientInterface, this.mDataMngrIt.CurrentClient, true);
                FrmRepOptsTds<RoTdsDdctdNotPd> tds = new FrmRepOptsTds<RoTdsDdctdNotPd>(eModules.TDS_11_DDCTDNTPD, pRepOpts, this.mClientInterface, 1);
                if (tds.ShowDialog() == DialogResult.OK)
                {
                    pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    Tds_DataNtryInfo pInfo = new Tds_DataNtryInfo {
                        DE_Module = 1
                    };
                    pRepOpts.TdsDataInfo = this.mDataMngrTds.TdsDataNtryRetrieve(pInfo);
                    Rep_TdsDdctdNotPd pLogic = new Rep_TdsDdctdNotPd(pRepOpts, this.mClientInterface);
                    this.RunReport(pRepOpts, pLogic);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Builds one document per id in pInfo.DdcteeLst, then one combined report. Each per-id
        /// document is generated directly, not through RunReport, so it is neither previewed nor
        /// sent to the server. Only the combined run goes through RunReport. An empty list still
        /// runs the combine step, with no files.
        /// </summary>
        public void TdsF16a(Tds_DataNtryInfo pInfo)
        {
            try
            {
                List<string> pFileLst = new List<string>();
                RoTdsF16a pRepOpts;
                Rep_TdsF16a repLogic;
                foreach (long num in pInfo.DdcteeLst)
                {
                    pRepOpts = new RoTdsF16a(this.mClientInterface.ITax.CurrentClient, num, pInfo, false);
                    pRepOpts.OutputFormat = eReportOutputFormat.PDF;
                    // Client data is read again on every pass, once per id.
                    pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    repLogic = new Rep_TdsF16a(pRepOpts, num, this.mClientInterface);
                    // The order matters here: the text control is read from the options' hashtable
                    // only after generation has run.
                    repLogic.GenerateReport();
                    // The TXCONTROL entry is cast to PnlTx. If the entry is missing, the cast
                    // yields null and reading Tx throws, which ends the whole batch in the catch
                    // below with no combined output.
                    TXTextControl.TextControl tx = ((PnlTx) pRepOpts.PresetAbsHashtable["TXCONTROL"]).Tx;
                    // Each document is written as RTF to its own options' ReportFile. The paths
                    // are collected in list order and passed to the combine options.
                    tx.Save(pRepOpts.ReportFile, TXTextControl.StreamType.RichTextFormat);
                    pFileLst.Add(pRepOpts.ReportFile);
                }
                RoTdsF16a_Combine pRepOpts2 = new RoTdsF16a_Combine(this.mClientInterface, pFileLst, true);
                pRepOpts2.OutputFormat = eReportOutputFormat.PDF;
                Rep_TdsF16a_Combine pLogic = new Rep_TdsF16a_Combine(pRepOpts2);
                this.RunReport(pRepOpts2, pLogic);
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Prints the F27A summary for a form and quarter. It loads revised-challan info for return
        /// counter 0 with NewReturn false and runs the report only when that info holds a first or
        /// a revised return. Otherwise it tells the user that no entries exist for the quarter.
        /// </summary>
        public void Tds_F27A(int pFormNo, int pQrtr)
        {
            // This object is used only to supply the quarter number for the message below.
            Tds_TxtFvuInfo info = new Tds_TxtFvuInfo {
                FormNo = pFormNo,
                QuarterNo = pQrtr
            };
            try
            {
                RoTds_F27A pRepOpts = new RoTds_F27A(this.mDataMngrIt.CurrentClient, true);
                pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                Tds_ChllnRevInfo pInfo = new Tds_ChllnRevInfo {
                    ReturnCtr = 0L,
                    NewReturn = false,
                    FormNo = pFormNo,
                    Chln_Qrtr = pQrtr
                };
                pRepOpts.RevInfo = this.mDataMngrTds.TdsRevChllnRetrieve(pInfo);
                // Either one being non-empty is enough. For example, an empty FirstReturn with a
                // non-empty RevisedReturn still prints. A null value in either would throw here
                // and be shown by the catch.
                if ((pRepOpts.RevInfo.FirstReturn.Length > 0) || (pRepOpts.RevInfo.RevisedReturn.Length > 0))
                {
                    RepoTds_F27A pLogic = new RepoTds_F27A(pRepOpts);
                    // PDF is set directly because no dialog is shown to choose a format.
                    pRepOpts.OutputFormat = eReportOutputFormat.PDF;
                    this.RunReport(pRepOpts, pLogic);
                }
                else
                {
                    MessageBox.Show("\nTDS Entries NOT FOUND for the Selected Quarter 'Q" + info.QuarterNo.ToString() + "'  . . .\n\n", " No Entries Found  !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Prints the 26Q return for a form and quarter from the TXT/FVU data retrieved for pInfo.
        /// Only the challan count is checked, so the report prints only when at least one challan
        /// comes back.
        /// </summary>
        public void Tds_Ret26Q(int pFormNo, int pQrtr)
        {
            Tds_TxtFvuInfo pInfo = new Tds_TxtFvuInfo {
                FormNo = pFormNo,
                QuarterNo = pQrtr
            };
            try
            {
                RoTds_Ret26Q pRepOpts = new RoTds_Ret26Q(this.mDataMngrIt.CurrentClient, true);
                pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                pRepOpts.TxtFvuInfo = this.mDataMngrTds.Tds_TxtFvuRetrieve(pInfo);
                if (pRepOpts.TxtFvuInfo.TdsChlns.Length > 0)
                {
                    RepoTds_Ret26Q pLogic = new RepoTds_Ret26Q(pRepOpts);
                    pRepOpts.OutputFormat = eReportOutputFormat.PDF;
                    this.RunReport(pRepOpts, pLogic);
                }
                else
                {
                    // The quarter shown comes from pQrtr. For example, pQrtr 3 produces 'Q3' in
                    // the message.
                    MessageBox.Show("\nTDS Entries NOT FOUND for the Selected Quarter 'Q" + pInfo.QuarterNo.ToString() + "'  . . .\n\n", " No Entries Found  !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Register under TDS_14_16AREG, loaded with the all-challans query that also includes both
        /// GetBothDdcteeEmplyee groups, as in TdsChllnDdcteeReg.
        /// </summary>
        public void Tds_16aReg()
        {
            try
            {
                RoTds16aReg pRepOpts = new RoTds16aReg(this.mClientInterface, this.mDataMngrIt.CurrentClient, true);
                FrmRepOptsTds<RoTds16aReg> tds = new FrmRepOptsTds<RoTds16aReg>(eModules.TDS_14_16AREG, pRepOpts, this.mClientInterface, 1);
                if (tds.ShowDialog() == DialogResult.OK)
                {
                    pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    Tds_DataNtryInfo pInfo = new Tds_DataNtryInfo {
                        GetAllChllns = true,
                        GetBothDdcteeEmplyee = true
                    };
                    pRepOpts.TdsDataInfo = this.mDataMngrTds.TdsDataNtryRetrieve(pInfo);
                    Rep_Tds16aReg pLogic = new Rep_Tds16aReg(pRepOpts, this.mClientInterface);
                    this.RunReport(pRepOpts, pLogic);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Report under TDS_16_DISALLWD40A, using the DE_Module 1 entry query.
        /// </summary>
        public void Tds_40aReg()
        {
            try
            {
                RoTdsDisAllwd40a pRepOpts = new RoTdsDisAllwd40a(this.mClientInterface, this.mDataMngrIt.CurrentClient, true);
                FrmRepOptsTds<RoTdsDisAllwd40a> tds = new FrmRepOptsTds<RoTdsDisAllwd40a>(eModules.TDS_16_DISALLWD40A, pRepOpts, this.mClientInterface, 1);
                if (tds.ShowDialog() == DialogResult.OK)
                {
                    pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    Tds_DataNtryInfo pInfo = new Tds_DataNtryInfo {
                        DE_Module = 1
                    };
                    pRepOpts.TdsDataInfo = this.mDataMngrTds.TdsDataNtryRetrieve(pInfo);
                    Rep_TdsDisAllwd40a pLogic = new Rep_TdsDisAllwd40a(pRepOpts, this.mClientInterface);
                    this.RunReport(pRepOpts, pLogic);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Reuses RoTdsCalRep and Rep_TdsCalcu from TdsCalcu. Only TCS_TDSCALCU and DE_Module 5
        /// differ, so the same calculation logic runs over the entries queried with 5 instead of 1.
        /// </summary>
        public void TcsCalcu()
        {
            try
            {
                RoTdsCalRep pRepOpts = new RoTdsCalRep(this.mClientInterface, this.mDataMngrIt.CurrentClient, true);
                FrmRepOptsTds<RoTdsCalRep> tds = new FrmRepOptsTds<RoTdsCalRep>(eModules.TCS_TDSCALCU, pRepOpts, this.mClientInterface, 1);
                if (tds.ShowDialog() == DialogResult.OK)
                {
                    pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    Tds_DataNtryInfo pInfo = new Tds_DataNtryInfo {
                        DE_Module = 5
                    };
                    pRepOpts.TdsDataInfo = this.mDataMngrTds.TdsDataNtryRetrieve(pInfo);
                    Rep_TdsCalcu pLogic = new Rep_TdsCalcu(pRepOpts, this.mClientInterface);
                    this.RunReport(pRepOpts, pLogic);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Same flow as Tds_Ret26Q with the 27EQ options and logic. The empty-case message names
        /// TCS rather than TDS.
        /// </summary>
        public void Tds_Ret27EQ(int pFormNo, int pQrtr)
        {
            Tds_TxtFvuInfo pInfo = new Tds_TxtFvuInfo {
                FormNo = pFormNo,
                QuarterNo = pQrtr
            };
            try
            {
                RoTds_Ret27EQ pRepOpts = new RoTds_Ret27EQ(this.mDataMngrIt.CurrentClient, true);
                pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                pRepOpts.TxtFvuInfo = this.mDataMngrTds.Tds_TxtFvuRetrieve(pInfo);
                if (pRepOpts.TxtFvuInfo.TdsChlns.Length > 0)
                {
                    RepoTds_Ret27EQ pLogic = new RepoTds_Ret27EQ(pRepOpts);
                    pRepOpts.OutputFormat = eReportOutputFormat.PDF;
                    this.RunReport(pRepOpts, pLogic);
                }
                else
                {
                    MessageBox.Show("\nTCS Entries NOT FOUND for the Selected Quarter 'Q" + pInfo.QuarterNo.ToString() + "'  . . .\n\n", " No Entries Found  !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Same per-id render, RTF save and combine sequence as TdsF16a, using the F27d options and
        /// logic. A failure on any one id stops the whole batch before the combine step.
        /// </summary>
        public void TdsF27d(Tds_DataNtryInfo pInfo)
        {
            try
            {
                List<string> pFileLst = new List<string>();
                RoTdsF27d pRepOpts;
                Rep_TdsF27d repLogic;
                foreach (long num in pInfo.DdcteeLst)
                {
                    pRepOpts = new RoTdsF27d(this.mClientInterface.ITax.CurrentClient, num, pInfo, false);
                    pRepOpts.OutputFormat = eReportOutputFormat.PDF;
                    pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    repLogic = new Rep_TdsF27d(pRepOpts, num, this.mClientInterface);
                    repLogic.GenerateReport();
                    TXTextControl.TextControl tx = ((PnlTx) pRepOpts.PresetAbsHashtable["TXCONTROL"]).Tx;
                    tx.Save(pRepOpts.ReportFile, TXTextControl.StreamType.RichTextFormat);
                    pFileLst.Add(pRepOpts.ReportFile);
                }
                RoTdsF27d_Combine pRepOpts2 = new RoTdsF27d_Combine(this.mClientInterface, pFileLst, true);
                pRepOpts2.OutputFormat = eReportOutputFormat.PDF;
                Rep_TdsF27d_Combine pLogic = new Rep_TdsF27d_Combine(pRepOpts2);
                this.RunReport(pRepOpts2, pLogic);
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Generates the 24Q TXT return, using module TDS_17_24Q whatever FormNo holds. Unlike
        /// Tds_Txt, the result is seeded with pInfo's FormNo and QuarterNo before the try, so those
        /// two are kept on failure, while TxtFile and the New_ values are set only on success. A
        /// null pInfo throws here, before the try, and is not caught by this method.
        /// </summary>
        public Tds_TxtFvuInfo Tds_24QTxt(Tds_TxtFvuInfo pInfo)
        {
            Tds_TxtFvuInfo info = new Tds_TxtFvuInfo {
                FormNo = pInfo.FormNo,
                QuarterNo = pInfo.QuarterNo
            };
            try
            {
                eModules tDS_17_24Q = eModules.TDS_17_24Q;
                RoTds_Txt24Q pRepOpts = new RoTds_Txt24Q(this.mClientInterface, tDS_17_24Q, this.mDataMngrIt.CurrentClient, false);
                pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                pRepOpts.Txt_FileName = pInfo.FilePrefix;
                pRepOpts.TxtFvuInfo = pInfo;
                // The file prefix and quarter come from the caller, not from a dialog. The options
                // then go through RunReport, whose module list includes TDS_17_24Q, so the file is
                // also saved on the server.
                pRepOpts.TxtFvuInfo.QuarterNo = pInfo.QuarterNo;
                iTaxRLogic pLogic = new Rep_Tds_Txt24Q(pRepOpts, this.mClientInterface);
                this.RunReport(pRepOpts, pLogic);
                info.TxtFile = pRepOpts.ReportFile;
                info.New_TdsChlns = pRepOpts.TxtFvuInfo.New_TdsChlns;
                info.New_TdsNtrys = pRepOpts.TxtFvuInfo.New_TdsNtrys;
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
            return info;
        }

        /// <summary>
        /// Same flow as Tds_Ret24Q but with the F27A_Sal options and logic. It prints only when the
        /// retrieved TXT/FVU info has at least one challan.
        /// </summary>
        public void Tds_F27A_Sal(int pFormNo, int pQrtr)
        {
            Tds_TxtFvuInfo pInfo = new Tds_TxtFvuInfo {
                FormNo = pFormNo,
                QuarterNo = pQrtr
            };
            try
            {
                RoTds_F27A_Sal pRepOpts = new RoTds_F27A_Sal(this.mDataMngrIt.CurrentClient, true);
                pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                pRepOpts.TxtFvuInfo = this.mDataMngrTds.Tds_TxtFvuRetrieve(pInfo);
                if (pRepOpts.TxtFvuInfo.TdsChlns.Length > 0)
                {
                    RepoTds_F27A_Sal pLogic = new RepoTds_F27A_Sal(pRepOpts);
                    pRepOpts.OutputFormat = eReportOutputFormat.PDF;
                    this.RunReport(pRepOpts, pLogic);
                }
                else
                {
                    MessageBox.Show("\nTDS Entries NOT FOUND for the Selected Quarter 'Q" + pInfo.QuarterNo.ToString() + "'  . . .\n\n", " No Entries Found  !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Third use of the per-id render and combine sequence, here driven by a Tds_Data_SalInfo
        /// id list instead of Tds_DataNtryInfo.
        /// </summary>
        public void TdsF16(Tds_Data_SalInfo pInfo)
        {
            try
            {
                List<string> pFileLst = new List<string>();
                RoTdsF16 pRepOpts;
                Rep_TdsF16 repLogic;
                foreach (long num in pInfo.DdcteeLst)
                {
                    pRepOpts = new RoTdsF16(this.mClientInterface.ITax.CurrentClient, num, pInfo, false);
                    pRepOpts.OutputFormat = eReportOutputFormat.PDF;
                    // As in the other per-id loops, the client record is retrieved again for every
                    // id.
                    pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                    repLogic = new Rep_TdsF16(pRepOpts, num, this.mClientInterface);
                    repLogic.GenerateReport();
                    TXTextControl.TextControl tx = ((PnlTx) pRepOpts.PresetAbsHashtable["TXCONTROL"]).Tx;
                    tx.Save(pRepOpts.ReportFile, TXTextControl.StreamType.RichTextFormat);
                    pFileLst.Add(pRepOpts.ReportFile);
                }
                RoTdsF16_Combine pRepOpts2 = new RoTdsF16_Combine(this.mClientInterface, pFileLst, true);
                pRepOpts2.OutputFormat = eReportOutputFormat.PDF;
                Rep_TdsF16_Combine pLogic = new Rep_TdsF16_Combine(pRepOpts2);
                this.RunReport(pRepOpts2, pLogic);
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }

        /// <summary>
        /// Prints the 24Q return for the given form and quarter when the retrieved info has at
        /// least one challan. Otherwise it shows the TDS not-found message with the quarter.
        /// </summary>
        public void Tds_Ret24Q(int pFormNo, int pQrtr)
        {
            Tds_TxtFvuInfo pInfo = new Tds_TxtFvuInfo {
                FormNo = pFormNo,
                QuarterNo = pQrtr
            };
            try
            {
                RoTds_Ret24Q pRepOpts = new RoTds_Ret24Q(this.mDataMngrIt.CurrentClient, true);
                pRepOpts.ClyAllData = this.mDataMngrIt.ClientRetrieve(this.mClientInterface.ITax.CurrentClient.Cust_Id);
                pRepOpts.TxtFvuInfo = this.mDataMngrTds.Tds_TxtFvuRetrieve(pInfo);
                if (pRepOpts.TxtFvuInfo.TdsChlns.Length > 0)
                {
                    RepoTds_Ret24Q pLogic = new RepoTds_Ret24Q(pRepOpts);
                    pRepOpts.OutputFormat = eReportOutputFormat.PDF;
                    this.RunReport(pRepOpts, pLogic);
                }
                else
                {
                    MessageBox.Show("\nTDS Entries NOT FOUND for the Selected Quarter 'Q" + pInfo.QuarterNo.ToString() + "'  . . .\n\n", " No Entries Found  !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception e)
            {
                this.mClientInterface.DisplayException(e);
            }
        }
    }
}
