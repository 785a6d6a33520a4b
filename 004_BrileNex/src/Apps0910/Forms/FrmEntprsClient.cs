/*
 * Serves as the main MDI window of a tax, billing, accounting and TDS desktop application, tying
 * its menus, toolbar and status strip to a shared MdiManager. The constructor runs
 * InitializeComponent and then PostInit, which creates the manager, subscribes to its
 * login-success and new-client events, hands it grouped menu lists and status labels through
 * SetGuiManager, loads saved client properties and finally calls LoginFailure. Menu and toolbar
 * handlers open child forms through the manager, usually only after OpenForm approves an access
 * right and module. Closing the window logs out any active session and serializes the properties
 * again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Serialization;
using abstraction.reporting;

using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Reports;
using BrileNex.ITax0910.Forms;
using Libr = BrileNex.Apps0910.Library;

namespace BrileNex.Apps0910.Forms
{
    //  ======================================================================  //
    //  class FrmEntprsClient                                                   //
    //  Fields  -   Members -   Ctor-&-PostInit -   Callbacks.                  //
    //  ======================================================================  //
    internal partial class FrmEntprsClient : Form
    {
        //  ==================================================================  //
        //  Designer generated members                                          //
        //  ==================================================================  //
        #region Designer

        private System.Windows.Forms.MenuStrip mnsMain;
        /// <summary>
        /// These menu items are only declared here; SetGuiManager later places several of them,
        /// such as mniFileNo, mniMasters and mniAnnexures, into the login, client and license
        /// groups handed to the manager, so renaming or removing one also means updating those
        /// arrays.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mniFileNo;
        private System.Windows.Forms.ToolStripMenuItem mniMasters;
        private System.Windows.Forms.ToolStripMenuItem mniAnnexures;
        private System.Windows.Forms.ToolStripMenuItem mniMstGroups;
        private System.Windows.Forms.ToolStripMenuItem mniMstClients;
        private System.Windows.Forms.ToolStrip tlsTax;
        private System.Windows.Forms.ToolStripMenuItem mniAnxSalary;
        private System.Windows.Forms.ToolStripMenuItem mniAnxIfos;
        private System.Windows.Forms.ToolStripMenuItem particilarsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mniMstAnexNotes;
        private System.Windows.Forms.ToolStripMenuItem mniBillg;
        private System.Windows.Forms.ToolStripMenuItem mniReceipt;
        private System.Windows.Forms.ToolStripMenuItem mniBillRcptAdj;
        private System.Windows.Forms.ToolStripMenuItem mniMstBylItems;
        private System.Windows.Forms.ToolStripMenuItem mniMstByCategory;
        private System.Windows.Forms.ToolStripMenuItem mniMstBylCo;
        private System.Windows.Forms.ToolStripMenuItem mniAnx_Hp;
        private System.Windows.Forms.ToolStripMenuItem mniAnxHpSop;
        private System.Windows.Forms.ToolStripMenuItem mniAnxHpOhp;
        private System.Windows.Forms.ToolStripMenuItem mniAnx_Cg;
        private System.Windows.Forms.ToolStripMenuItem mniAnxCgCurr;
        private System.Windows.Forms.ToolStripMenuItem mniAnxCgDeemdIncm;
        private System.Windows.Forms.ToolStripMenuItem mniAnxCgNext;
        private System.Windows.Forms.ToolStripMenuItem mniAnxUnAbsLoss;
        private System.Windows.Forms.ToolStripMenuItem mniAnxTaxPd_TAS;
        private System.Windows.Forms.ToolStripMenuItem mniAnxDuc6A;
        private System.Windows.Forms.ToolStripMenuItem mniAnx_MiscIncm;
        private System.Windows.Forms.ToolStripMenuItem mniAnxMiXmptIncm;
        private System.Windows.Forms.ToolStripMenuItem mniAnxMiXmpt_11;
        private System.Windows.Forms.ToolStripMenuItem mniAnxMinorIncm;
        private System.Windows.Forms.ToolStripMenuItem mniAnxAopAgri;
        private System.Windows.Forms.ToolStripMenuItem mniAnx_MiscOther;
        private System.Windows.Forms.ToolStripMenuItem mniAnxMoList;
        private System.Windows.Forms.ToolStripMenuItem mniAnxMoChllnNtry;
        private System.Windows.Forms.ToolStripMenuItem mniAnxMoAdvTxCal;
        private System.Windows.Forms.ToolStripMenuItem mniAnx_Bp;
        private System.Windows.Forms.ToolStripMenuItem mniAnxBp;
        private System.Windows.Forms.ToolStripMenuItem mniAnxBpSpf;
        private System.Windows.Forms.ToolStripMenuItem mniAnxBpPi;
        private System.Windows.Forms.ToolStripMenuItem mniAnxBpPtnrBenf;
        private System.Windows.Forms.ToolStripMenuItem mniAnxBpSpecIncm;
        private System.Windows.Forms.ToolStripSeparator tsBylgSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mniMstClyGenInfo;
        private System.Windows.Forms.ToolStripMenuItem mniFaClyGroup;
        private System.Windows.Forms.ToolStripMenuItem mniFaMstGroup;
        private System.Windows.Forms.ToolStripMenuItem mniFaMstAccs;
        private System.Windows.Forms.ToolStripMenuItem mniFaMstNrrtns;
        private System.Windows.Forms.StatusStrip statusSTax;
        /// <summary>
        /// ssiUser, ssiFileNo and ssiStatus become the manager's user, file and general status
        /// labels in SetGuiManager, where ssiUser also receives its icon.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel ssiUser;
        private System.Windows.Forms.ToolStripStatusLabel ssiFileNo;
        private System.Windows.Forms.ToolStripStatusLabel ssiStatus;
        private System.Windows.Forms.ToolStripMenuItem mniFaClyAccs;
        private System.Windows.Forms.ToolStripMenuItem mniFaClyTrans;
        private System.Windows.Forms.ToolStripMenuItem mniLogin;
        private System.Windows.Forms.ToolStripMenuItem mniReports;
        private System.Windows.Forms.ToolStripMenuItem mniUtility;
        private System.Windows.Forms.ToolStripMenuItem mniHelp;
        private System.Windows.Forms.ToolStripMenuItem mniAbout;


        #endregion Designer


        #region Fields

        /// <summary>
        /// Several of these controls, for example mni_Fa, mni_eTds and mniAdmin_eTds, are placed in
        /// the license and client groups built by SetGuiManager, so their names are tied to that
        /// method.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem userParametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator tsAnxSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mniFaClyMisc;
        private System.Windows.Forms.ToolStripMenuItem mniFaClyReports;
        private System.Windows.Forms.ToolStripMenuItem mniFaBankReco;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFa2;
        private System.Windows.Forms.ToolStripMenuItem mniBillReports;
        private System.Windows.Forms.ToolStripMenuItem mniBylRepBylReg;
        private System.Windows.Forms.ToolStripMenuItem mniSrvcTxChallan;
        private System.Windows.Forms.ToolStripMenuItem mniUtlAppntmt;
        private System.Windows.Forms.ToolStripMenuItem mniUtlInOut;
        private System.Windows.Forms.ToolStripMenuItem mniSrvcTxMst;
        private System.Windows.Forms.ToolStripMenuItem mniAdmin;
        private System.Windows.Forms.ToolStripMenuItem mniAdmin_CsUsers;
        private System.Windows.Forms.ToolStripMenuItem mniFaRepTrialBal;
        private System.Windows.Forms.ToolStripMenuItem mniAdmin_Utils;
        private System.Windows.Forms.ToolStripMenuItem mniAdmin_SessionMonitoring;
        private System.Windows.Forms.ToolStripMenuItem mniAboutSw;
        private System.Windows.Forms.ToolStripMenuItem mniAboutLcnsAgrmnt;
        private System.Windows.Forms.ToolStripMenuItem mniUtOpFileM;
        private System.Windows.Forms.ToolStripMenuItem mniUtlLibrary;
        private System.Windows.Forms.ToolStripSeparator tsUtlSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mniUtlMailLabel;
        private System.Windows.Forms.ToolStripMenuItem mniRepSofI;
        private System.Windows.Forms.ToolStripMenuItem mniRepRet;
        private System.Windows.Forms.ToolStripMenuItem mniRepOtherForms;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem mniRepClyInfos;
        private System.Windows.Forms.ToolStripMenuItem mniBylRepPndgReg;
        private System.Windows.Forms.ToolStripMenuItem mniBylRepPrmntRmndr;
        private System.Windows.Forms.ToolStripMenuItem mniBylRepSrvcTxByld;
        private System.Windows.Forms.ToolStripMenuItem mniBylRepClyNotByld;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem mniBylRepRcptReg;
        private System.Windows.Forms.ToolStripMenuItem mniBylRepSrvcTxCollctd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem mniBylRepAdjstmnts;
        private System.Windows.Forms.ToolStripMenuItem mniFaRepPL;
        private System.Windows.Forms.ToolStripMenuItem mniFaRepBalSheet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mniFaRepGenLdgr;
        private System.Windows.Forms.ToolStripMenuItem mniFaRepCostCntrSumry;
        private System.Windows.Forms.ToolStripMenuItem mniFaRepAccSumry;
        private System.Windows.Forms.ToolStripMenuItem mniAdmin_LicenseReq;
        private System.Windows.Forms.ToolStripMenuItem mniFbtEntries;
        private System.Windows.Forms.ToolStripMenuItem mniFbtReturn;
        private System.Windows.Forms.ToolStripMenuItem mniSrvcTxReturn;
        private System.Windows.Forms.ToolStripMenuItem mni_Billing;
        private System.Windows.Forms.ToolStripMenuItem mni_ServiceTax;
        private System.Windows.Forms.ToolStripMenuItem mni_Fa;
        private System.Windows.Forms.ToolStripMenuItem mni_Fbt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsBtnCalcy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton tsBtnCalendr;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton tsBtnRef;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripButton tsBtnSPad;
        private System.Windows.Forms.DateTimePicker dtpCalendar;
        /// <summary>
        /// The visibility of pnlCalendar is flipped by ClickBtnCalendar; it stays inside this
        /// window rather than being opened as a separate form.
        /// </summary>
        private System.Windows.Forms.Panel pnlCalendar;
        private System.Windows.Forms.ToolStripMenuItem mniUtlBackup;
        private System.Windows.Forms.ToolStripMenuItem mniUtlKillMySsn;
        private System.Windows.Forms.ToolStripSeparator tsUtlSeparator2;
        private System.Windows.Forms.ToolStripSeparator tsAdmnSeparator1;
        /// <summary>
        /// pnlSplashScreen is passed both to the MdiManager constructor and as SplashScreen in the
        /// manager data; pbxCsLogo, lblLicensedTo, lblCsEmail and lblVersion are filled in by
        /// PostInit and the license methods, overriding any designer text.
        /// </summary>
        private System.Windows.Forms.Panel pnlSplashScreen;
        private System.Windows.Forms.PictureBox pbxCsLogo;
        private System.Windows.Forms.Label lblComputax;
        private System.Windows.Forms.Label lblLicensedTo;
        private System.Windows.Forms.LinkLabel lblCsEmail;
        private System.Windows.Forms.Label lblCS;
        private System.Windows.Forms.ToolStripMenuItem mniUtlLink;
        private System.Windows.Forms.ToolStripSeparator tsUtlSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mniAdmin_Restore;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.ToolStripMenuItem mniFaRepStFrmgAcc;
        private System.Windows.Forms.ToolStripMenuItem mniUtlSingleFileBackup;
        private System.Windows.Forms.ToolStripMenuItem mniAdmin_SingleFileRestore;
        private System.Windows.Forms.ToolStripMenuItem mniBylRepCatgryWise;
        private System.Windows.Forms.ToolStripMenuItem mniFaClyDprctn;
        private System.Windows.Forms.ToolStripMenuItem mniForm1Xml;
        private System.Windows.Forms.ToolStripMenuItem mniRepRetFe2;
        private System.Windows.Forms.ToolStripMenuItem mniRepRetFe3;
        private System.Windows.Forms.ToolStripMenuItem mniFbtChllns;
        private System.Windows.Forms.ToolStripMenuItem mniUtlPickClient;
        private System.Windows.Forms.ToolStripSeparator tsAnxSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mniAnx_ItFa;
        private System.Windows.Forms.ToolStripSeparator tsFbtSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mniFbtRetFiledReg;
        private System.Windows.Forms.ToolStripMenuItem mniAnxMoCoDstrbtdProf;
        private System.Windows.Forms.ToolStripMenuItem mniUtlLinkHelp;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsMst;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsDe26Q;
        private System.Windows.Forms.ToolStripSeparator mni_eTds_Sep1;
        private System.Windows.Forms.ToolStripMenuItem mniRepRetFe4;
        private System.Windows.Forms.ToolStripMenuItem mniRepRetFe5;
        private System.Windows.Forms.ToolStripMenuItem mniRepRetFe6;
        private System.Windows.Forms.ToolStripMenuItem mniRepRetF_Anx;
        private System.Windows.Forms.ToolStripMenuItem mniRepRetFe7;
        private System.Windows.Forms.ToolStripMenuItem mniUtlFileRevise;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsMstDdctr;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsMstDdctee;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsMstBank;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds26Q_DeBylsPys;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsRepo;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds26Q_DeCompute;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds26Q_ChllnGenrtn;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds26Q_ChllnPayAdv;
        private System.Windows.Forms.ToolStripSeparator mni_eTds26Q_Sep1;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds26Q_BpAdj;
        private System.Windows.Forms.ToolStripSeparator mni_eTds26Q_Sep2;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds26Q_TxtFvu;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds26Q_Form27A;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds26Q_FormRet;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsRepChllnReg;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsRepChllnDdcteeReg;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsRepTdsSmmry;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds26Q_Form16a;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsRepDdctdNotPd;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsRep16aReg;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsDe27EQ;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27EQ_DeBylsPys;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27EQ_DeCompute;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27EQ_ChllnGenrtn;
        private System.Windows.Forms.ToolStripSeparator mni_eTds27EQ_Sep1;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27EQ_ChllnPayAdv;
        private System.Windows.Forms.ToolStripSeparator mni_eTds27EQ_Sep2;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27EQ_BpAdj;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27EQ_TxtFvu;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27EQ_Form27A;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27EQ_FormRet;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27EQ_Form16a;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds26Q_TxtFvuRvsd;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsRepDisall40aReg;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds26Q_IntCalcu;
        private System.Windows.Forms.ToolStripMenuItem mniAdmin_eTds;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27EQ_TxtFvuRvsd;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsMstEmplyee;
        /// <summary>
        /// PostInit selects the first entry of this menu combo box, so the designer must give it at
        /// least one item or that assignment throws.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox mni_eTdsQrtrNo;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsDe24Q;
        private System.Windows.Forms.ToolStripMenuItem mni_eTdsDe27Q;
        private System.Windows.Forms.ToolStripSeparator mni_eTds_Sep2;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds26Q_RawChllnDe;
        private System.Windows.Forms.ToolStripSeparator mni_eTds26Q_Sep3;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27EQ_RawChllnDe;
        private System.Windows.Forms.ToolStripSeparator mni_eTds27EQ_Sep3;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds24Q_RawChllnDe;
        private System.Windows.Forms.ToolStripSeparator mni_eTds24Q_Sep1;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds24Q_TxtFvu;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds24Q_TxtFvuRvsd;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds24Q_Form27A;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds24Q_FormRet;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds24QForm16;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27Q_RawChllnDe;
        private System.Windows.Forms.ToolStripSeparator mni_eTds27Q_Sep1;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27Q_TxtFvu;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27Q_TxtFvuRvsd;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27Q_Form27A;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27Q_FormRet;
        private System.Windows.Forms.ToolStripMenuItem mniAnxMiSpclRtIncm;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds26Q_RvsdChllnDe;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27EQ_RvsdChllnDe;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds24Q_RvsdChllnDe;
        private System.Windows.Forms.ToolStripMenuItem mni_eTds27Q_RvsdChllnDe;

        #endregion Fields


        #region Members

        /// <summary>
        /// Both arrays start empty rather than null, so anything reading them before SetGuiManager
        /// replaces them sees no menus instead of failing.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem[] mMenusRequireLogin = new System.Windows.Forms.ToolStripMenuItem[0];
        private System.Windows.Forms.ToolStripMenuItem[] mMenusRequireClient = new System.Windows.Forms.ToolStripMenuItem[0];

        //  Objects.
	    private MdiManager mServices = null;

        private System.ComponentModel.IContainer components = null;

        #endregion Members


        #region Ctor-&-PostInit

        //  ==================================================================  //
        //  Ctor-&-PostInit                                                     //
        //  ==================================================================  //

        //  Ctor
		public FrmEntprsClient()
        {
            // InitializeComponent must run first because PostInit touches the quarter combo,
            // splash panel, labels and toolbar buttons it creates.
            InitializeComponent();
            PostInit();                        
        }


        /// <summary>
        /// Order matters here: the manager is created before SetGuiManager, which stores its data
        /// in mServices.MgrData, and before property loading, which writes mServices.Props and
        /// mServices.Connection.
        /// </summary>
        private void PostInit()
        {
            mni_eTdsQrtrNo.SelectedIndex = 0;

            // The manager receives this window, the splash panel and a SimpleMethod delegate bound
            // to OpenMstParticForm, so it can call back into this form's particulars master
            // method.
            mServices = new MdiManager( this, pnlSplashScreen,
                    new SimpleMethod( OpenMstParticForm ) );
            // Subscribing before any login can happen means the first successful login already
            // refreshes the licensee text and the first NewClient event already updates the
            // status-dependent menu.
            mServices.AccessMgmt.LoginSuccess += AccessMgmt_LoginSuccess;
            mServices.ITax.NewClient += ITax_NewClient;

            // The caption shows the assessment year from ConstantsYears; SetLicensedTo rebuilds
            // the same text with the licensee firm name appended, so both strings must be edited
            // together.
            this.Text = " Compu Tax   |   Ass-Yr. " + Libr.ConstantsYears.YearAss
                    + "   (9.0.10.5)    |   ";

            lblCsEmail.Text = "mail@vendor.example";
            // Bitmaps are fetched by resource key and cast to Image; SetGuiManager assigns this
            // same background again a few lines later.
            this.BackgroundImage = (Image)Libr.UtilsApp.GetBitmap(
                    "csBgImgC" );
            pbxCsLogo.Image = (Image)Libr.UtilsApp.GetBitmap(
                    "csLogo" );
            // Until a valid license is read after login, the splash label shows fixed placeholder
            // text; ClickMniLogin restores it on logout and SetLicensedTo falls back to it for an
            // invalid license.
            SetDemoLicense();
			lblVersion.Text = "Version : 9.0.10.5";

            // Sending the splash panel to the back of the z-order lets the menu, toolbar and
            // status strip of this window draw over it.
            pnlSplashScreen.SendToBack();
            // SetGuiManager needs mServices already built, since it ends by assigning
            // mServices.MgrData; calling it before the manager exists would throw a
            // NullReferenceException.
            SetGuiManager();

            try
            {
                // If CpDeserialize returns null, a fresh ClientProps is used, so Props is non-null
                // on every path out of this block, including the catch.
                mServices.Props = Libr.UtilsApp.CpDeserialize();
                if( mServices.Props == null )
                {
                    mServices.Props = new ClientProps();
                }
                // Only the first saved IP address is applied to the connection; with an empty
                // array the connection's address is left untouched.
                if( mServices.Props.IpAddresses.Length > 0 )
                {
                    mServices.Connection.IpAddress =mServices.Props.IpAddresses[ 0 ];
                }
            }
            catch( System.Exception ex )
            {
                // Any exception from loading the properties or reading their addresses is shown to
                // the user and the properties are reset to defaults, so the constructor still
                // completes.
                mServices.DisplayException( ex );
                mServices.Props = new ClientProps();
            }
            // LoginFailure runs after Props is settled and outside the try, so the same call is
            // made whether loading succeeded or failed.
            mServices.LoginFailure();
        }

        //  Ctor-&-PostInit -------------------------------------------------  //


        //  ==================================================================  //
        
        private void ITax_NewClient( object sender, EventArgs e )
        {
            // Raised through mServices.ITax.NewClient; each time it fires, the status-dependent
            // menu is recomputed for the current client.
            SetMenuOnStatus( mServices.ITax );
        }


        /// <summary>
        /// Handles AccessMgmt.LoginSuccess; license details are read only now because they come
        /// from the login info filled in by the login.
        /// </summary>
        private void AccessMgmt_LoginSuccess( object sender, EventArgs e )
        {
            SetLicensedTo();
        }


        //  ==================================================================  //
        private void SetMenuOnStatus( iGuiITax pDataMgr )
        {
            // Enabled when the client status occurs within the text LTO; for a one-letter status
            // that means L, T or O, so a status of T enables the item and X disables it. The
            // status is read from mServices.ITax, not from the pDataMgr argument.
            bool lEnabled = "LTO".IndexOf(
                    mServices.ITax.CurrentClient.Status ) != -1;
            mniAnxMoCoDstrbtdProf.Enabled = lEnabled;
        } 
        //  SetMenuOnStatus à--------------------------------------------------  //
        


        //  SetLicensedTo à----------------------------------------------------  //
        private void SetLicensedTo()
        {
            // The License inside this LoginInfo feeds both the licensee label and the window
            // caption below.
            LoginInfo lInfo = mServices.AccessMgmt.Info;
            // An invalid license keeps the placeholder label text, yet the caption further down is
            // still rebuilt with whatever FirmName the license holds.
            if( lInfo.License.Valid ) 
            {
                // Labels treat a single ampersand as a mnemonic marker, so it is doubled: a firm
                // named A & B becomes A && B in the text and displays as A & B.
                string LicenseeFirm =
                        lInfo.License.FirmName.Replace( "&", "&&" );
                // The agent line is added only when Agent has content; otherwise an empty string
                // ends the label text.
                string LicenseeAgent = Libr.UtilsString.HasContent(
                        lInfo.License.Agent ) ? "Agent : "
                        + lInfo.License.Agent : "";
                // Builds the multi-line label: heading, blank line, firm, proprietor, address,
                // phone, email, a blank line and the optional agent line.
                lblLicensedTo.Text = "Licensed To :\n\n"
                        + LicenseeFirm + "\n" + lInfo.License.ProprietorName
                        + "\n" + lInfo.License.Address + "\nPhone : "
                        + lInfo.License.Phone + "\neMail : "
                        + lInfo.License.PrimaryEmail + "\n\n" + LicenseeAgent;
            }
            else
            {
                SetDemoLicense();
            }
            // The caption uses the raw firm name without doubled ampersands, since a window title
            // does not interpret them as mnemonics.
            this.Text = " Compu Tax   |   Ass-Yr. " + Libr.ConstantsYears.YearAss
                    + "   (9.0.10.5)    |   "
                    + lInfo.License.FirmName;
        }

        //  SetLicensedTo à----------------------------------------------------  //


        private void SetDemoLicense()
        {
            // Fixed placeholder text shown whenever no valid license is displayed; it is set from
            // PostInit, from SetLicensedTo and on logout.
            lblLicensedTo.Text = "\nBy : SAMPLE SOFTWARE HOUSE\n1, Sample Building,"
                    + "\nSample Junction,\nSample Town, Sample City - 000 000.\n\nPhone : (000) 00000000\neMail : mail@vendor.example\nSite  : www.vendor.example";
        }


        //  SetGuiManager à----------------------------------------------------  //
        //  SetGuiManager

        private void SetGuiManager()
        {
            // These top-level menus form the login group handed to the manager; the same array is
            // also kept in the mMenusRequireLogin field.
            mMenusRequireLogin = new ToolStripMenuItem[] { mniFileNo, mniMasters,
                    mniUtility, mni_Billing, mni_Fa, mni_eTds, mniAdmin  };

            // The client group mixes top-level menus with individual submenu items, such as the
            // TDS masters and the accounts client items, so any new client-specific item has to be
            // listed here to be grouped with them.
            mMenusRequireClient = new ToolStripMenuItem[] {
                    mniMstClyGenInfo, mniAnnexures, mniReports, mniUtlInOut,
                    mni_Fbt, mni_ServiceTax, mniBillRcptAdj,
                    mniBylRepPrmntRmndr, mni_eTdsMstDdctr, mni_eTdsMstDdctee,
                    mni_eTdsMstEmplyee, mni_eTdsDe26Q, mni_eTdsDe27EQ, 
                    mni_eTdsDe24Q, mni_eTdsDe27Q, mni_eTdsRepo,
                    mniAdmin_eTds,
                    mniFaClyGroup, mniFaClyAccs, mniFaClyTrans, mniFaClyMisc,
                    mniFaClyDprctn, mniFaClyReports, mniFaBankReco };

            //  Form Data.
            MdiGuiManagerData lData = new MdiGuiManagerData();
            // Each group below is handed over by its property name; empty arrays rather than null
            // are passed for the groups that currently list nothing.
            lData.MdiParent = this;
            lData.MenusRequireLogin = mMenusRequireLogin;
            lData.MenusRequireClient = mMenusRequireClient;
            // mniAdmin appears in both the login group and the admin group, so the manager's
            // handling of each group applies to it.
            lData.MenusRequireAdmin = new ToolStripMenuItem[] { mniAdmin };
            lData.MenusRequireLicenseBasic = new ToolStripMenuItem[] { };
            // Each license group maps to its own menus: accounts to mni_Fa, TDS to mni_eTds and
            // mniAdmin_eTds, billing to mni_Billing and service tax to mni_ServiceTax, while the
            // basic and partial TDS groups stay empty.
            lData.MenusRequireLicenseFa = new ToolStripMenuItem[] { mni_Fa };
            lData.MenusRequireLicenseEtds = new ToolStripMenuItem[] { mni_eTds,
                    mniAdmin_eTds };
            lData.MenusRequireLicenseEtdsPart = new ToolStripMenuItem[] { };
            lData.MenusRequireLicenseBillg = new ToolStripMenuItem[] {
                    mni_Billing };
            lData.MenusRequireLicenseSrvTx = new ToolStripMenuItem[] {
                    mni_ServiceTax };
            // mniAdmin_SingleFileRestore is the only entry in the multi-client group.
            lData.MultiClyMenus = new ToolStripMenuItem[] {
                    mniAdmin_SingleFileRestore };
            lData.MenusNotCompleted = new ToolStripMenuItem[] {
                    mniFaClyDprctn, mniFaBankReco };
            // The login item and the general, file and user status labels go to the manager
            // alongside the splash panel; this form never sets their text in code itself.
            lData.LoginMenuItem = mniLogin;
            lData.GenStatus = ssiStatus;
            lData.FileStatus = ssiFileNo;
            lData.UserStatus = ssiUser;
            lData.SplashScreen = pnlSplashScreen;
            // MgrData is assigned only after every list and label has been filled in, so the
            // manager receives complete data in one step.
            mServices.MgrData = lData;

            // Repeats the background assignment already done in PostInit, so the background image
            // is set twice during start-up.
            this.BackgroundImage = (Image)Libr.UtilsApp.GetBitmap( "csBgImgC" );

            // Toolbar and status icons come from UtilsApp by key; tsBtnCalendr receives no image
            // in this method.
            tsBtnCalcy.Image = Libr.UtilsApp.GetIconAsImage( "btnCalcy" );
            tsBtnRef.Image = Libr.UtilsApp.GetIconAsImage( "btnRef" );
            tsBtnSPad.Image = Libr.UtilsApp.GetIconAsImage( "btnSPad" );
            ssiUser.Image = Libr.UtilsApp.GetIconAsImage( "btnUser" );
        }
        //  SetGuiManager à----------------------------------------------------  //


        #endregion Ctor-&-PostInit


        #region Methods

        //  ==================================================================  //
        //  Methods
        //  ==================================================================  //

        private void AskAndSavePartic( System.ComponentModel.CancelEventArgs e )
        {
            // Asks whether particulars collected during data entry should be saved to the
            // particulars master; Yes is the default button.
            DialogResult lDlg = MessageBox.Show( "New PARTICULARS Found during "
                    + "the Data Entry Session ! ! !\n\nWould you like to SAVE "
                    + "these Items in the PARTICULAR MASTER  ??",
                    "Save New Particulars in Master ??", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1 );
            // Yes sets Cancel on the event passed in, stopping the pending action, and opens the
            // particulars master so the new items can be saved there first.
            if( lDlg == DialogResult.Yes)
            {
                e.Cancel = true;
                OpenMstParticForm();
            }
            else
            {
                // No discards the collected particulars and leaves e untouched, so the pending
                // action goes ahead.
                mServices.ITax.NewParticItemsList.Clear();
            }
        }


        #endregion Methods


        #region Callbacks

        //  ==================================================================  //
        //  Callbacks.                                                          //
        //  ==================================================================  //

        private void ClickBtnCalcy( object sender, EventArgs e )
        {
            try
            {
                // Starts the system calculator by executable name; any failure, such as calc.exe
                // not being found, is swallowed so the button simply does nothing.
                Process.Start("calc.exe");
            }
            catch{}

        }


        private void ClickBtnCalendar( object sender, EventArgs e )
        {
            // Toggles the calendar panel in place, showing it when hidden and hiding it when
            // shown.
            pnlCalendar.Visible = !pnlCalendar.Visible;
        }


        private void ClickBtnSPad( object sender, EventArgs e )
        {
            // The notepad window is obtained through GetInstance and shown modally, so this window
            // is blocked until it closes.
            FrmNotePad lFrm = FrmNotePad.GetInstance();
            lFrm.ShowDialog();
        }


        private void ClickBtnRef( object sender, EventArgs e )
        {
            // The references window is created by the FrmReferences.Form factory with the manager,
            // shown non-modally and raised above other windows.
            FrmReferences lFrm = FrmReferences.Form( mServices );
            lFrm.Show();
            lFrm.BringToFront();
        }


        //  ==================================================================  //
        private void ClickMniLogin( object sender, EventArgs e )
        {
            // One menu item both logs in and logs out, choosing by AccessMgmt.IsLoggedIn.
            if( !mServices.AccessMgmt.IsLoggedIn )
            {
                mServices.Login();
            }
            else
            {
                mServices.Logout();
                // Logout alone would leave the licensee text set by SetLicensedTo, so the
                // placeholder is put back here; the caption keeps the firm name until the next
                // login.
                SetDemoLicense();
            }
        }


        //  Click -----------------------------------------------------------  //
        private void ClickMniFileNo( object sender, EventArgs e )
        {
            // Opens the file number list without the OpenForm check used by the master items,
            // handing the new form to LoadAForm.
            Form lFrm = new FrmFileNoList( mServices );
            mServices.LoadAForm( lFrm );
        }


        /// <summary>
        /// Logs out first, only if logged in, then stores the current Size in Props and serializes
        /// it; errors while saving are swallowed so nothing escapes this handler during closing.
        /// </summary>
        private void FrmClosed( object sender, FormClosedEventArgs e )
		{
            if( mServices.AccessMgmt.IsLoggedIn )
            {
                mServices.Logout();
            }
            try
            {
                mServices.Props.LastFormSize = Size;
                Libr.UtilsApp.CpSerialize( mServices.Props );
            }
            catch{}
		}


        private void ClickMniAboutSw( object sender, EventArgs e )
        {
            // The About window opens only when CloseForms returns true; when it returns false
            // nothing is shown.
            if( mServices.CloseForms() )
            {
                // The window comes from a static Form factory called with false, then is shown
                // non-modally and raised; the license agreement handler below follows the same
                // pattern.
                FrmAboutSw lFrm = FrmAboutSw.Form( false );
                lFrm.Show();
                lFrm.BringToFront();
            }
        }


        private void ClickMniAboutLcnsAgrmnt( object sender, EventArgs e )
        {
            if( mServices.CloseForms() )
            {
                FrmLcnsAgrmnt lFrm = FrmLcnsAgrmnt.Form( false );
                lFrm.Show();
                lFrm.BringToFront();
            }
        }


        private void ClickMniHelp( object sender, EventArgs e )
        {
            // Opens the help file at ConstantsPath.PathHelp with this window as its parent.
            Help.ShowHelp( this, Libr.ConstantsPath.PathHelp );
        }


        private void ClickMniMstGroups( object sender, EventArgs e )
        {
            // OpenForm receives an access right, a flag and a module, and the group master form is
            // created only when it returns true; the client and general-info handlers follow the
            // same gate with their own values.
            if( OpenForm( eAccessMngmnt.AMMaster, true,
                    eModules.MmsMstGroup ) )
            {
                // Each master form is created with the shared manager and passed to LoadAForm
                // rather than shown directly.
                Form lFrm = new FrmMstGroup( mServices );
                mServices.LoadAForm( lFrm );
            }
        }


        //  ------------------------------------------------------------------  //
        private void ClickMniMstClients( object sender, EventArgs e )
        {
            // Same gate as the group master, using the client master access right and module.
            if( OpenForm( eAccessMngmnt.AmMstCly, true, eModules.MmsMstCly ) )
            {
                Form lFrm = new FrmMstCly( mServices );
                mServices.LoadAForm( lFrm );
            }
        }


        private void ClickMniMstClyGenInfo( object sender, EventArgs e )
        {
            // Same gate again, using the client general-info access right and module;
            // mniMstClyGenInfo is also in the client group built by SetGuiManager.
            if( OpenForm( eAccessMngmnt.AmMstClyGenInfo, true,
                    eModules.MmsMstClyGenInfo ) )
            {
                Form lFrm = new FrmMstClyGenInfo( mServices );
                mServices.LoadAForm( lFrm );
            }
        }


        #endregion Callbacks
    }
}
