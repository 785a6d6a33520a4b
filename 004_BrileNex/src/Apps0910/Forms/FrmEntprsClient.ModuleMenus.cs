/*
 * Routes menu clicks on the enterprise client window to screens and reports for client utilities,
 * billing, accounting, service tax, administration and 26Q TDS. Most handlers follow one pattern.
 * They pick an eAccessMngmnt key and ask OpenForm for exclusive access along with an eModules
 * value. Only when OpenForm returns true do they build a form and hand it to mServices.LoadAForm,
 * or call a report method on BylgRepManager or FaRepManager. The admin handlers, the session kill
 * and the TDS initialisation skip the key and go ahead only when mServices.CloseForms returns
 * true. The previous-year pick uses a migration service, a file-number picker dialog and the
 * current-year ITax client store, and the closing handler offers to save pending particulars.
 */
using System;
using System.Windows.Forms;
using System.IO;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.Fa0910.Forms;
using BrileNex.Billg0910.Forms;
using BrileNex.eTds0910.Forms;

namespace BrileNex.Apps0910.Forms
{
    partial class FrmEntprsClient : Form
    {
        #region Client Menu

        /// <summary>
        /// Pick data from previous year
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clickmniUtlPickClient(object sender, EventArgs e)
        {
            // The key and the exclusive flag are held in locals and passed to OpenForm. Every
            // handler in this class that calls OpenForm passes true for the flag, so no handler
            // here asks for shared access.
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            // Among the handlers shown, only this previous-year pick uses IxsaVelR_ICU16, paired
            // with module IxsaVel_PkPrClnts.
            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU16;
            _Exclusive = true;
            // Exclusive access under IxsaVelR_ICU16. If OpenForm refuses, neither the migration
            // service nor the picker is touched.
            if (OpenForm(_FunctionalKey, _Exclusive, 
                eModules.IxsaVel_PkPrClnts))
            {
                // The migration service is fetched only after access is granted.
                // GetLastYearCommonDetails returns an object whose Clients and ClyM_Grp lists fill
                // the picker, so the dialog lists exactly what that call returned.
                Data.IMigrationJob _MigrationService = mServices.GetMigrationService();
                BrileNex.ITax0809.Data.MigrationItCmmnInfo _MigrtnInfo = _MigrationService.GetLastYearCommonDetails();
                FrmFileNoList _List = new FrmFileNoList(mServices, true,
                    _MigrtnInfo.Clients,
                    _MigrtnInfo.ClyM_Grp);
                // ShowDialog blocks until the picker closes. The choice is then read from
                // SelectedPrevClient, and a null value there ends the handler with no prompt and
                // no change to any data.
                _List.ShowDialog();
                if (_List.SelectedPrevClient != null)
                {
                    // The overwrite question is asked before the current year is checked for the
                    // file number, so the prompt also appears when there is no clash.
                    DialogResult _Ans = MessageBox.Show("If the SELECTED Previous Year FILE # exist in Current Year . . .\n\n" +
                        "What ACTION to be taken  ? ?   Click <OK> to Overwrite, <CANCEL> to Exit . . .", 
                        "Replace FILE #, if Exist ??",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    // _Return starts false, so migration runs only when one of the branches below
                    // sets it to true.
                    bool _Return = false;
                    // The current-year client with the picked Cust_Cd is looked up once, before
                    // branching, and both branches decide on whether it came back null. The four
                    // cases work out as follows. OK with an existing client deletes it and then
                    // migrates. OK with no existing client migrates. Cancel with an existing
                    // client does nothing. Cancel with no existing client still migrates, since
                    // there is nothing to overwrite.
                    Mst_Cly_Off _Clyt = mServices.ITax.ClientRetrieve(_List.SelectedPrevClient.Cust_Cd);
                    if (_Ans == DialogResult.OK)
                    {
                        if (_Clyt != null)
                        {
                            // The delete comes before MigrateSingle, so no current-year client
                            // holds the same Cust_Cd when the previous-year record is written.
                            mServices.ITax.ClientDelete(_Clyt);
                        }
                        _Return = true;
                    }
                    else
                    {
                        // On Cancel the existing client is kept, and migration is allowed only
                        // when the lookup found no client under that Cust_Cd.
                        if (_Clyt == null) _Return = true;
                    }
                    if (_Return)
                    {
                        // MigrateSingle receives the picked previous-year client and the current
                        // year's groups. The groups are read from GroupsRetrieve fresh on each
                        // migration, not cached in this handler.
                        _MigrationService.MigrateSingle(_List.SelectedPrevClient,
                            mServices.ITax.GroupsRetrieve().Groups);

                        // The success message appears whenever MigrateSingle returns without
                        // throwing, and it quotes the Cust_Cd that was migrated.
                        MessageBox.Show("Previous Year DATA successfully Picked-up for the FILE # '" +
                            _List.SelectedPrevClient.Cust_Cd + "' . . .",
                            "Migration Successful !!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // The picked client is cleared on the dialog after either outcome, including
                    // the Cancel case where nothing was migrated.
                    _List.SelectedPrevClient = null;
                }
            }
        }

        /// <summary>
        /// Kills my sessions . . .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniKillMySsns(object sender, EventArgs e)
        {
            // Sessions are killed only when CloseForms returns true. If it returns false the
            // handler stops there. No eAccessMngmnt key is checked on this path.
            if (mServices.CloseForms())
            {
                mServices.AccessMgmt.KillMySessions();
            }
        } // ClickMniKillMySsns

        /// <summary>
        /// Create a short cut of the application in the desktop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniUtlLink(object sender, EventArgs e)
        {
            // The shortcut points at the running executable's path. Its title is "csITax "
            // followed by ConstantsYears.YearShort, so the short year value is part of the link
            // name.
            UtilsApp.CreateDesktopLink(
                Application.ExecutablePath, "csITax " + ConstantsYears.YearShort);
        }

        /// <summary>
        /// Create a short cut of the help file in the desktop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniUtlLinkHelp(object sender, EventArgs e)
        {
            // The help file name is built as "csHelp", YearShort and ".chm" joined with no folder
            // part. FileInfo.FullName resolves that name against the process's current working
            // directory. FileInfo does not require the file to exist, so a link is requested
            // whether or not the file is there.
            FileInfo _File = new FileInfo(String.Concat("csHelp",
                ConstantsYears.YearShort,
                ".chm"));
            // The link title uses the same year suffix as the file name, with a space after
            // "csHelp".
            UtilsApp.CreateDesktopLink(
                _File.FullName, "csHelp " + ConstantsYears.YearShort);
        }

        #endregion //Client Menu

        /// <summary>
        /// Runs as the window's FormClosing handler. Both tests must hold: someone is logged in,
        /// and ITax.NewParticItemsList has at least one entry. Because of the &amp;&amp;, the list
        /// count is not read when no one is logged in. The event args go on to AskAndSavePartic,
        /// and their Cancel flag is the standard WinForms way to keep the window open.
        /// </summary>
        private void FrmClosing(Object sender, FormClosingEventArgs e)
        {
            if (mServices.AccessMgmt.IsLoggedIn &&
                mServices.ITax.NewParticItemsList.Count > 0)
            {
                AskAndSavePartic(e);
            }
        }

        #region Advances and Billing Menu

        private void ClickMniBillg(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;
            
            // All billing entry and master screens share IxsaVelR_ICU17. Only the eModules value
            // passed with it differs from handler to handler.
            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU17;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive, 
                eModules.IxsaVel_bybll))
            {
                // FrmBillg is built only after OpenForm grants module IxsaVel_bybll. LoadAForm
                // takes the new instance, and this handler keeps no reference to it afterwards.
                _Form = new FrmBillg(mServices);
                mServices.LoadAForm(_Form);
            }
        }

        private void ClickMniReceipt(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU17;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_byrcp))
            {
                // The receipt entry screen is checked under module IxsaVel_byrcp and created only
                // on success, the same way as bill entry.
                _Form = new FrmReceipt(mServices);
                mServices.LoadAForm(_Form);
            }
        }

        private void ClickMniBillRcptAdj(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU17;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_byadj))
            {
                // FrmBillRcptAdj opens under module IxsaVel_byadj with the billing entry key.
                _Form = new FrmBillRcptAdj(mServices);
                mServices.LoadAForm(_Form);
            }
        }

        private void ClickMniMstBylItems(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU17;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_ByMstPrc))
            {
                // The billing particulars master FrmMstBylPartic opens under module
                // IxsaVel_ByMstPrc.
                _Form = new FrmMstBylPartic(mServices);
                mServices.LoadAForm(_Form);
            }
        }

        private void ClickMniMstBylCtgry(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU17;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_ByMstCty))
            {
                // The billing category master FrmMstBylCatgory opens under module
                // IxsaVel_ByMstCty.
                _Form = new FrmMstBylCatgory(mServices);
                mServices.LoadAForm(_Form);
            }
        }

        private void ClickMniMstBylCo(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU17;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_ByMstCmpy))
            {
                // FrmMstBylCo opens under module IxsaVel_ByMstCmpy, the last of the billing
                // masters sharing the entry key.
                _Form = new FrmMstBylCo(mServices);
                mServices.LoadAForm(_Form);
            }
        }

        private void ClickMniBylRepBylReg(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            // The report key IxsaVelR_ICU29 differs from the IxsaVelR_ICU17 used by the billing
            // entry and master screens above, so OpenForm sees a different key for reports than
            // for data entry.
            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU29;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_ByRpBilReg))
            {
                // Billing reports are run straight from BylgRepManager with no form built here.
                // They share IxsaVelR_ICU29 and run only when OpenForm grants exclusive access.
                mServices.BylgRepManager.BillRegister();
            }
        }

        private void ClickMniBylRepPndgBylReg(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU29;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_ByRpPndgBilReg))
            {
                // The pending bill register comes from PndgBillReg under module
                // IxsaVel_ByRpPndgBilReg. As with every report call here, no value is read back.
                mServices.BylgRepManager.PndgBillReg();
            }
        }

        private void ClickMniBylRepRmndrLttr(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU29;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_ByRpRmndrLttr))
            {
                // The payment reminder run is PymntReminder, checked under module
                // IxsaVel_ByRpRmndrLttr.
                mServices.BylgRepManager.PymntReminder();
            }
        }

        private void ClickMniBylRepClyNotByld(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU29;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_ByRpCltNtbltd))
            {
                // ClyNotBilled runs under module IxsaVel_ByRpCltNtbltd once OpenForm returns true.
                mServices.BylgRepManager.ClyNotBilled();
            }
        }

        private void ClickMniBylRepCatgryWise(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU29;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_ByRpBytyp))
            {
                // The category report from this menu item is produced by Bill4Categ under module
                // IxsaVel_ByRpBytyp.
                mServices.BylgRepManager.Bill4Categ();
            }
        }

        /// <summary>
        /// Service Tax Charged Register
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniBylRepSrvcTaxChrgd(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU29;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_RpSerTaxChrgd))
            {
                // The charged register checks module IxsaVel_RpSerTaxChrgd. The collected register
                // below checks IxsaVel_RpSerTaxCollctd, so the two service-tax registers pass
                // different modules to OpenForm.
                mServices.BylgRepManager.SrvcTaxChargedReg();
            }
        } // ClickMniBylRepSrvcTaxChrgd

        /// <summary>
        /// Receipt Register
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniBylRepRcptReg(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU29;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_ByRpRcptReg))
            {
                // The receipt register comes from RcptRegister under module IxsaVel_ByRpRcptReg.
                mServices.BylgRepManager.RcptRegister();
            }
        }

        private void ClickMniBylRepSrvcTaxCollctd(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU29;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_RpSerTaxCollctd))
            {
                // SrvcTaxCollctdReg is called only after OpenForm grants module
                // IxsaVel_RpSerTaxCollctd.
                mServices.BylgRepManager.SrvcTaxCollctdReg();
            }
        }

        private void ClickMniBylRepAdjReg(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU29;
            _Exclusive = true;
            // The adjustment register checks module IxsaVel_byadj, the same module as the
            // bill-receipt adjustment screen. Here it is paired with the report key IxsaVelR_ICU29
            // instead of IxsaVelR_ICU17.
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_byadj))
            {
                mServices.BylgRepManager.AdjRegister();
            }
        }

        #endregion //Advances and Billing Menu

        #region Accounting Menu

        /// <summary>
        /// Client Accounting: Master on Groups
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaClyGroup(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            // Client accounting and accounting master screens share IxsaVelR_ICU18. Only the
            // module differs.
            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU18;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_PkFaClntM))
            {
                // FrmFaClyGrp opens under module IxsaVel_PkFaClntM. Like every accounting screen
                // here, it is created only after OpenForm returns true.
                _Form = new FrmFaClyGrp(mServices);
                mServices.LoadAForm(_Form);
            }
        }

        /// <summary>
        /// Client Accounting: Master on Accounts
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaClyAccs(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU18;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_FaClAcs))
            {
                // The client-accounting accounts master FrmFaClyAcc opens under module
                // IxsaVel_FaClAcs.
                _Form = new FrmFaClyAcc(mServices);
                mServices.LoadAForm(_Form);
            }
        }

        /// <summary>
        /// Client Accounting: Transaction Entry
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaClyTrans(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU18;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_PkFaVchr))
            {
                // Transaction entry FrmFaClyTrans is checked under module IxsaVel_PkFaVchr.
                _Form = new FrmFaClyTrans(mServices);
                mServices.LoadAForm(_Form);
            }
        }
        
        /// <summary>
        /// Client Accounting: DEPRECIATION
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaClyDprctn(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU18;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_PkFaDepr))
            {
                // The depreciation screen FrmFaClyDprn opens under module IxsaVel_PkFaDepr.
                _Form = new FrmFaClyDprn(mServices);
                mServices.LoadAForm(_Form);
            }
        }

        /// <summary>
        /// Client Accounting: OPENING BALANCE and YEAR END UPDATE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaClyMisc(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU18;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_PkFaOpnb))
            {
                // A single screen, FrmFaClyMisc, covers both opening balance and year-end update
                // under one module, IxsaVel_PkFaOpnb. Access to one therefore means access to the
                // other.
                _Form = new FrmFaClyMisc(mServices);
                mServices.LoadAForm(_Form);
            }
        }

        /// <summary>
        /// Bank Reconciliation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaBankReco(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU18;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_PkFaBnkr))
            {
            }
        }

        /// <summary>
        /// Accounting Master: Group
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaMstGroup(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU18;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_FaMstGrp))
            {
                // The group master FrmFaMstGrp opens under module IxsaVel_FaMstGrp, with the same
                // IxsaVelR_ICU18 key as the client-accounting screens above.
                _Form = new FrmFaMstGrp(mServices);
                mServices.LoadAForm(_Form);
            }
        }

        /// <summary>
        /// Accounting Master: Account
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaMstAccs(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU18;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_FaMstAcs))
            {
                // The account master FrmFaMstAccs opens under module IxsaVel_FaMstAcs.
                _Form = new FrmFaMstAccs(mServices);
                mServices.LoadAForm(_Form);
            }
        }

        /// <summary>
        /// Accounting Master: Narration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaMstNrrtns(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU18;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_FaMstNrtn))
            {
                // The narration master FrmFaMstNrrtn opens under module IxsaVel_FaMstNrtn.
                _Form = new FrmFaMstNrrtn(mServices);
                mServices.LoadAForm(_Form);
            }
        }

        /// <summary>
        /// Trial Balance
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaRepTrialBal(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU30;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_FaRpTrlBlnc))
            {
                // Accounting reports check IxsaVelR_ICU30, a separate key from the IxsaVelR_ICU18
                // that guards the accounting entry and master screens.
                mServices.FaRepManager.TrialBal();
            }
        }

        /// <summary>
        /// Profit and Loss
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaRepProfitLoss(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU30;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_FaRpPrftLss))
            {
                // ProfitLoss runs under module IxsaVel_FaRpPrftLss once access is granted.
                mServices.FaRepManager.ProfitLoss();
            }
        }

        /// <summary>
        /// BALANCE SHEET - report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaRepBalSheet(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU30;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_FaRpBlnceSt))
            {
                // BalSheet runs under module IxsaVel_FaRpBlnceSt.
                mServices.FaRepManager.BalSheet();
            }
        }

        /// <summary>
        /// ACCOUNT LEDGER - report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaRepGenLedger(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU30;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_FaRpLdgrAcc))
            {
                // The ledger report GenLedger checks module IxsaVel_FaRpLdgrAcc.
                mServices.FaRepManager.GenLedger();
            }
        }

        /// <summary>
        /// Cost Centre Summary report - report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaRepCostCntrSmmry(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU30;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_FaRpCstCn))
            {
                // The cost centre summary CostCntrSmmry checks module IxsaVel_FaRpCstCn.
                mServices.FaRepManager.CostCntrSmmry();
            }
        }

        private void ClickMniFaRepAccSummry(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU30;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_FaRpAccSmmry))
            {
                // AccSummry runs under module IxsaVel_FaRpAccSmmry with the accounting report key.
                mServices.FaRepManager.AccSummry();
            }
        }

        /// <summary>
        /// ACCOUNT STATEMENT FORMAT - report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniFaRepStFrmgAcc(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU30;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_FaStmts))
            {
                // The statement format report StFrmgAcc checks module IxsaVel_FaStmts.
                mServices.FaRepManager.StFrmgAcc();
            }
        }

        #endregion //Accounting Menu

        #region Billing Service Tax Menu

        /// <summary>
        /// Create a challan and print
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniSrvcTxChallan(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            // Service-tax challan, master and return screens share IxsaVelR_ICU19.
            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU19;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_RpS_TaxChln))
            {
                // The challan screen FrmSrvcTxChlln is built only after OpenForm grants module
                // IxsaVel_RpS_TaxChln.
                _Form = new FrmSrvcTxChlln(mServices);
                mServices.LoadAForm(_Form);
            }
        } // ClickMniSrvcTxChallan

        /// <summary>
        /// master on Service Tax head description
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniSrvcTxMst(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU19;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_RpS_TaxMst))
            {
                // The head description master FrmSrvcTxMst opens under module IxsaVel_RpS_TaxMst.
                _Form = new FrmSrvcTxMst(mServices);
                mServices.LoadAForm(_Form);
            }
        } // ClickMniSrvcTxMst

        /// <summary>
        /// Generate Service Tax Return
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniSrvcTxReturn(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU19;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_RpT3))
            {
                // The return screen FrmSrvcTxRet opens under module IxsaVel_RpT3 with the same
                // service-tax key.
                _Form = new FrmSrvcTxRet(mServices);
                mServices.LoadAForm(_Form);
            }
        } // ClickMniSrvcTxReturn

        #endregion //Billing and Service Tax Billing

        #region Admin Menu

        /// <summary>
        /// Staff Master
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniAdmMstStaff(object sender, EventArgs e)
        {
            // The admin screens check no eAccessMngmnt key here. The staff master is built only
            // when CloseForms returns true; if it returns false, no form is created.
            if (mServices.CloseForms())
            {
                Form _Form = new FrmMstStaff(mServices);
                mServices.LoadAForm(_Form);
            }
        } // ClickMniAdmMstStaff

        /// <summary>
        /// Load User Screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniAdmUtils(object sender, EventArgs e)
        {
            if (mServices.CloseForms())
            {
                // FrmAdminUtils follows the same order: CloseForms first, then construction, then
                // LoadAForm.
                Form _Form = new FrmAdminUtils(mServices);
                mServices.LoadAForm(_Form);
            }
        } // ClickMniAdmUtils

        private void ClickMniAdmMonitor(object sender, EventArgs e)
        {
            if (mServices.CloseForms())
            {
                // FrmAdminMonitor is gated by CloseForms alone, like the other admin screens.
                Form _Form = new FrmAdminMonitor(mServices);
                mServices.LoadAForm(_Form);
            }
        } // ClickMniAdmMonitor

        /// <summary>
        /// Load Restore Screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMniAdmnRestore(object sender, EventArgs e)
        {
            if (mServices.CloseForms())
            {
                // The full restore screen FrmRestore is built only once CloseForms has returned
                // true.
                Form _Form = new FrmRestore(mServices);
                mServices.LoadAForm(_Form);
            }
        } // ClickMniAdmnRestore

        /// <summary>
        /// Restore a single File
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_MniSingleFileRestore(object sender, EventArgs e)
        {
            if (mServices.CloseForms())
            {
                // FrmFileRestore, which restores a single file, uses the same CloseForms gate as
                // the full restore.
                Form _Form = new FrmFileRestore(mServices);
                mServices.LoadAForm(_Form);
            }
        } // Click_MniSingleFileRestore

        private void ClickMniLicenseReq(object sender, EventArgs e)
        {
            if (mServices.CloseForms())
            {
                // The licence request screen is gated only by CloseForms, with no access key.
                Form _Form = new FrmLicenseReq(mServices);
                mServices.LoadAForm(_Form);
            }
        }

        #endregion

        #region eTDS 26Q

        // 26Q menu
        private void ClickMniAdmin_eTds(object sender, EventArgs e)
        {
            if (mServices.CloseForms())
            {
                // The eTDS initialisation screen uses the CloseForms gate instead of OpenForm. It
                // is constructed with the value 1, which later 26Q screens in this region also
                // receive.
                Form _Form = new FrmTds_Intlz(mServices, 1);
                mServices.LoadAForm(_Form);
            }
        } // ClickMniAdmin_eTds

        /// <summary>
        /// Deductor Master
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMni_TdsMstDdctr(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            // TDS deductor, deductee, employee and bank masters share IxsaVelR_ICU33.
            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU33;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_TdsMstDdtr))
            {
                // The deductor master FrmTds_MstDdctr takes only mServices, with no 26Q or 24Q
                // value.
                _Form = new FrmTds_MstDdctr(mServices);
                mServices.LoadAForm(_Form);
            }
        } // ClickMni_TdsMstDdctr

        /// <summary>
        /// Deductee Master
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMni_TdsMstDdctee(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU33;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_TdsMstDdtee))
            {
                // The deductee master is built with true, String.Empty and 1. The employee master
                // below passes the same first two values.
                _Form = new FrmTds_MstDdctee(mServices, true, String.Empty,
                    1); // 26Q
                mServices.LoadAForm(_Form);
            }
        } // ClickMni_TdsMstDdctee
        /// <summary>
        /// Employee Master
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMni_TdsMstEmplyee(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU33;
            _Exclusive = true;
            // The employee master checks the same module, IxsaVel_TdsMstDdtee, as the deductee
            // master. The two differ only in the form built and in passing 2 (24Q) instead of 1
            // (26Q).
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_TdsMstDdtee))
            {
                _Form = new FrmTds_MstEmplyee(mServices, true, String.Empty,
                    2); //24Q
                mServices.LoadAForm(_Form);
            }
        } // ClickMni_TdsMstEmplyee

        /// <summary>
        /// Bank Master
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMni_TdsMstBank(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU33;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_TdsMstBanks))
            {
                // The bank master FrmTds_MstBank opens under module IxsaVel_TdsMstBanks, the last
                // screen sharing IxsaVelR_ICU33.
                _Form = new FrmTds_MstBank(mServices);
                mServices.LoadAForm(_Form);
            }
        } // ClickMni_TdsMstBank

        /// <summary>
        /// Payment entry
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMni_Tds26q_BylPay(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            // 26Q payment, computation, challan, interest, advice and adjustment screens share
            // IxsaVelR_ICU34. The trailing 1 passed to their forms is the same value the deductee
            // master marks as 26Q.
            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU34;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_Tds26QEntPays))
            {
                // The payment entry FrmTds_BPentry is built with 1 under module
                // IxsaVel_Tds26QEntPays.
                _Form = new FrmTds_BPentry(mServices, 1);
                mServices.LoadAForm(_Form);
            }
        } // ClickMni_Tds26q_BylPay

        /// <summary>
        /// Tax computation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMni_Tds26q_Compute(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU34;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_Tds26QComps))
            {
                // FrmTds_Calcu receives 1 and opens under module IxsaVel_Tds26QComps.
                _Form = new FrmTds_Calcu(mServices, 1);
                mServices.LoadAForm(_Form);
            }
        } // ClickMni_Tds26q_Compute

        /// <summary>
        /// Challan form 26Q
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMni_Tds26q_ChllnGenrtn(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU34;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_Tds26QChln))
            {
                // The challan working screen FrmTds_ChllnWrkg receives 1 under module
                // IxsaVel_Tds26QChln.
                _Form = new FrmTds_ChllnWrkg(mServices, 1);
                mServices.LoadAForm(_Form);
            }
        } // ClickMni_Tds26q_ChllnGenrtn

        /// <summary>
        /// Generate Interest Calculation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMni_Tds26q_IntCal(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU34;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_Tds26QIntst))
            {
                // The interest calculation screen is constructed with mServices only, without the
                // 1 that its neighbouring 26Q screens receive.
                _Form = new FrmTds_IntCalcu(mServices);
                mServices.LoadAForm(_Form);
            }
        } // ClickMni_Tds26q_IntCal

        /// <summary>
        /// Challan Advice
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMni_Tds26q_ChllnAdv(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU34;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_Tds26QChlAp))
            {
                // Challan advice receives 1 and 4. The same 4 is later passed as the second
                // argument to the challan deposit, revised challan and text-file screens.
                _Form = new FrmTds_ChllnAdv(mServices, 1, 4); // 26Q
                mServices.LoadAForm(_Form);
            }
        } // ClickMni_Tds26q_ChllnAdv

        /// <summary>
        /// 26Q Challan Adjustment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMni_Tds26q_ChllnBylAdj(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU34;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_Tds26QByAdj))
            {
                // The challan adjustment screen FrmTds_BpChllnAdj receives 1 under module
                // IxsaVel_Tds26QByAdj.
                _Form = new FrmTds_BpChllnAdj(mServices, 1);
                mServices.LoadAForm(_Form);
            }
        } // ClickMni_Tds26q_ChllnBylAdj

        /// <summary>
        /// 26Q Preparation of Challan Deposit Report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMni_Tds26q_ChllnDe(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU34;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_Tds26QChlEp))
            {
                // The quarter is taken from the mni_eTdsQrtrNo selection as SelectedIndex + 1.
                // Index 0 gives quarter 1 and index 3 gives quarter 4. With nothing selected,
                // SelectedIndex is -1 and 0 is passed. The values 4, 3 and 2 are passed as they
                // stand.
                _Form = new FrmTds_ChllnRaw(mServices, 4, 
                    mni_eTdsQrtrNo.SelectedIndex + 1, 3, 2);
                mServices.LoadAForm(_Form);
            }
        } // ClickMni_Tds26q_ChllnDe

        private void ClickMni_Tds26q_RvsdChllnDe(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            // The revised-challan and text-file screens check IxsaVelR_ICU35, while the other 26Q
            // entry screens check IxsaVelR_ICU34.
            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU35;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_Tds26QChlAcChn))
            {
                // The revised challan screen takes 4 and the same SelectedIndex + 1 quarter as the
                // deposit report, so both follow the one quarter selector at the moment of the
                // click.
                _Form = new FrmTds_ChllnRev(mServices, 4,
                    mni_eTdsQrtrNo.SelectedIndex + 1); // qtr
                mServices.LoadAForm(_Form);
            }
        } // ClickMni_Tds26q_RvsdChllnDe

        /// <summary>
        /// TXT File Generation for Traces
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMni_Tds26q_TxtFvu(object sender, EventArgs e)
        {
            eAccessMngmnt _FunctionalKey;
            bool _Exclusive;
            Form _Form;

            _FunctionalKey = eAccessMngmnt.IxsaVelR_ICU35;
            _Exclusive = true;
            if (OpenForm(_FunctionalKey, _Exclusive,
                eModules.IxsaVel_Tds26QTextFvu))
            {
                // The text-file screen gets the same 4 and selector-based quarter as the challan
                // screens above, plus false as its last argument, under module
                // IxsaVel_Tds26QTextFvu.
                _Form = new FrmTds_TxtFvu(mServices, 4, 
                    mni_eTdsQrtrNo.SelectedIndex + 1, false);
                mServices.LoadAForm(_Form);
            }
        } // ClickMni_Tds26q_TxtFvu

        #endregion //eTDS 26Q
    } // class FrmEntprsClient : Form
} // namespace BrileNex.Apps0910.Forms
