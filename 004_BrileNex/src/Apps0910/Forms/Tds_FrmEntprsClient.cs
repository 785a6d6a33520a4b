/*
 * Main MDI window of the TDS/TCS client. It builds the menu bar, toolbar, status bar and splash
 * panel, and routes each menu click to a child form or report call through the MdiManager held in
 * mServices. Construction runs InitializeComponent, then PostInit, which creates the manager,
 * subscribes to its events, registers the menu groups, loads saved client properties and ends with
 * LoginFailure. Most data-entry and report handlers pass through OpenForm, which closes open child
 * forms, checks permission and locks the requested modules first. Each return submenu has its own
 * quarter combo whose zero-based index becomes a one-based quarter number. On close the user is
 * logged out and the properties, with the window size, are serialized back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Forms;
using BrileNex.eTds0910.Forms;

namespace BrileNex.Apps0910.Forms
{
	/// <summary>
	/// Top-level window that owns the menus and hands every child form to mServices.LoadAForm, so
	/// child forms open inside this MDI container rather than as separate windows.
	/// </summary>
	internal class Tds_FrmEntprsClient : Form
	{
		private static ILog sLogger = LogManager.GetLogger(typeof(Tds_FrmEntprsClient));
		/// <summary>
		/// Both arrays start empty so they are never null, and SetGuiManager replaces them with the
		/// real menu groups before the manager receives them.
		/// </summary>
		private ToolStripMenuItem[] mMenusRequireLogin = new ToolStripMenuItem[0];
		private ToolStripMenuItem[] mMenusRequireClient = new ToolStripMenuItem[0];
		private System.Windows.Forms.MenuStrip mnsMain;
		private System.Windows.Forms.ToolStripMenuItem mniFileNo;
		private System.Windows.Forms.ToolStripMenuItem mniMasters;
		private System.Windows.Forms.ToolStripMenuItem mniAnnexures;
		private System.Windows.Forms.ToolStripMenuItem mniMstClients;
		private System.Windows.Forms.ToolStrip tlsTax;
		private System.Windows.Forms.ToolStripMenuItem mniAnxSalary;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mniAnxDuc6A;
		private System.Windows.Forms.StatusStrip statusSTax;
		private System.Windows.Forms.ToolStripStatusLabel ssiUser;
		private System.Windows.Forms.ToolStripStatusLabel ssiFileNo;
		private System.Windows.Forms.ToolStripStatusLabel ssiStatus;
		private System.Windows.Forms.ToolStripMenuItem mniLogin;
		private System.Windows.Forms.ToolStripMenuItem mni_eTdsRepo;
		private System.Windows.Forms.ToolStripMenuItem mniUtility;
		private System.Windows.Forms.ToolStripMenuItem mniHelp;
		private System.Windows.Forms.ToolStripMenuItem mniAbout;
		private System.Windows.Forms.ToolStripMenuItem mni_eTdsMstUserParam;
		private System.Windows.Forms.ToolStripMenuItem mniAdmin;
		private System.Windows.Forms.ToolStripMenuItem mniAdmin_CsUsers;
		private System.Windows.Forms.ToolStripMenuItem mniAdmin_Utils;
		private System.Windows.Forms.ToolStripMenuItem mniAdmin_SessionMonitoring;
		private System.Windows.Forms.ToolStripMenuItem mniAboutSw;
		private System.Windows.Forms.ToolStripMenuItem mniAboutLcnsAgrmnt;
		private System.Windows.Forms.ToolStripMenuItem mniUtOpFileM;
		private System.Windows.Forms.ToolStripMenuItem mniAdmin_LicenseReq;
		private System.Windows.Forms.ToolStripButton tsBtnCalcy;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripButton tsBtnCalendr;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripButton tsBtnRef;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripButton tsBtnSPad;
		private System.Windows.Forms.DateTimePicker dtpCalendar;
		private System.Windows.Forms.Panel pnlCalendar;
		private System.Windows.Forms.ToolStripMenuItem mniUtlBackup;
		private System.Windows.Forms.ToolStripMenuItem mniUtlKillMySsn;
		private System.Windows.Forms.ToolStripSeparator tsUtlSeparator2;
		private System.Windows.Forms.ToolStripSeparator tsAdmnSeparator1;
		private System.Windows.Forms.Panel pnlSplashScreen;
		private System.Windows.Forms.PictureBox pbxCsLogo;
		private System.Windows.Forms.Label lblCyravel;
		private System.ComponentModel.IContainer components = null;
		private Label lblLicensedTo;
		private System.Windows.Forms.LinkLabel lblCsEmail;
		private System.Windows.Forms.Label lblCS;
		/// <summary>
		/// Created in PostInit and used by nearly every handler. It is null only between field
		/// initialization and PostInit, so no handler can run before the constructor finishes.
		/// </summary>
		private MdiManager mServices = null;
		private ToolStripMenuItem mniUtlLink;
		private System.Windows.Forms.ToolStripSeparator tsUtlSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mniAdmin_Restore;
		private Label lblVersion;
		private ToolStripMenuItem mniUtlSingleFileBackup;
		private ToolStripMenuItem mniAdmin_SingleFileRestore;
    private ToolStripMenuItem mniUtlLinkHelp;
		private ToolStripMenuItem mniUtlFileRevise;
		private ToolStripMenuItem mni_eTds26Q_DeBylsPys;
		private ToolStripMenuItem mni_eTds26Q_DeCompute;
		private ToolStripMenuItem mni_eTds26Q_ChllnGenrtn;
		private ToolStripMenuItem mni_eTds26Q_ChllnPayAdv;
		private ToolStripSeparator mni_eTds26Q_Sep1;
		private ToolStripMenuItem mni_eTds26Q_BpAdj;
		private ToolStripSeparator mni_eTds26Q_Sep2;
		private ToolStripMenuItem mni_eTds26Q_TxtFvu;
		private ToolStripMenuItem mni_eTds26Q_Form27A;
		private ToolStripMenuItem mni_eTds26Q_FormRet;
		private ToolStripMenuItem mni_eTdsRepChllnReg;
		private ToolStripMenuItem mni_eTdsRepChllnDdcteeReg;
		private ToolStripMenuItem mni_eTdsRepTdsSmmry;
		private ToolStripMenuItem mni_eTds26Q_Form16a;
		private ToolStripMenuItem mni_eTdsRepDdctdNotPd;
		private ToolStripMenuItem mni_eTdsRep16aReg;
		private ToolStripMenuItem mni_eTds27EQ_DeBylsPys;
		private ToolStripMenuItem mni_eTds27EQ_DeCompute;
		private ToolStripMenuItem mni_eTds27EQ_ChllnGenrtn;
		private ToolStripSeparator mni_eTds27EQ_Sep1;
		private ToolStripMenuItem mni_eTds27EQ_ChllnPayAdv;
		private ToolStripSeparator mni_eTds27EQ_Sep2;
		private ToolStripMenuItem mni_eTds27EQ_BpAdj;
		private ToolStripMenuItem mni_eTds27EQ_TxtFvu;
		private ToolStripMenuItem mni_eTds27EQ_Form27A;
		private ToolStripMenuItem mni_eTds27EQ_FormRet;
		private ToolStripMenuItem mni_eTds27EQ_Form16a;
		private ToolStripMenuItem mni_eTdsDe26Q;
		private ToolStripMenuItem mni_eTdsDe27EQ;
		private ToolStripMenuItem mni_eTdsMstDdctee;
		private ToolStripMenuItem mni_eTdsMstBank;
		private ToolStripMenuItem mni_eTdsRepDisall40aReg;
		private ToolStripMenuItem mni_eTds26Q_IntCalcu;
		private ToolStripMenuItem mniAdmin_eTds;
		private ToolStripMenuItem mni_STax;
		private ToolStripMenuItem mniSrvcTxChallan;
		private ToolStripMenuItem mniSrvcTxReturn;
		private ToolStripSeparator toolStripSep_STx1;
		private ToolStripMenuItem mniSrvcTxMst;
		private ToolStripMenuItem mni_eTdsMstEmplyee;
		private ToolStripSeparator mni_eTds26Q_Sep3;
		private ToolStripMenuItem mni_eTds26Q_RawChllnDe;
		private ToolStripSeparator mni_eTds27EQ_Sep3;
		private ToolStripMenuItem mni_eTds27EQ_RawChllnDe;
		private ToolStripMenuItem mni_eTdsDe24Q;
		private ToolStripMenuItem mni_eTds24Q_RawChllnDe;
		private ToolStripMenuItem mni_eTds24Q_TxtFvu;
		private ToolStripMenuItem mni_eTds24Q_Form27A;
		private ToolStripMenuItem mni_eTds24Q_FormRet;
		private ToolStripMenuItem mni_eTds24QForm16;
		private ToolStripSeparator mni_eTds24Q_Sep1;
		private ToolStripComboBox mni_eTdsQrtrNo_26Q;
		private ToolStripComboBox mni_eTdsQrtrNo_24Q;
		private ToolStripSeparator mni_eTds24Q_Sep2;
		private ToolStripSeparator mni_eTds26Q_Sep4;
		private ToolStripComboBox mni_eTdsQrtrNo_27EQ;
		private ToolStripSeparator mni_eTds27EQ_Sep4;
		private ToolStripMenuItem mni_eTds26Q_TxtFvuRvsd;
		private ToolStripMenuItem mni_eTds27EQ_TxtFvuRvsd;
		private ToolStripMenuItem mni_eTds24Q_TxtFvuRvsd;
		private ToolStripMenuItem mni_eTdsDe27Q;
		private ToolStripComboBox mni_eTdsQrtrNo_27Q;
		private ToolStripSeparator mni_eTds27Q_Sep1;
		private ToolStripSeparator mni_eTds27Q_Sep2;
		private ToolStripMenuItem mni_eTds27Q_RawChllnDe;
		private ToolStripMenuItem mni_eTds27Q_TxtFvu;
		private ToolStripMenuItem mni_eTds27Q_TxtFvuRvsd;
		private ToolStripMenuItem mni_eTds27Q_Form27A;
		private ToolStripMenuItem mni_eTds27Q_FormRet;
		private ToolStripMenuItem mni_eTds24Q_RvsdChllnDe;
		private ToolStripMenuItem mni_eTds26Q_RvsdChllnDe;
		private ToolStripMenuItem mni_eTds27EQ_RvsdChllnDe;
		private ToolStripMenuItem mni_eTds27Q_RvsdChllnDe;

		/// <summary>
		/// InitializeComponent must run first, because PostInit reads and assigns the controls it
		/// creates; swapping the two calls would hit null fields.
		/// </summary>
		public Tds_FrmEntprsClient()
		{
			InitializeComponent();
			PostInit();
		}

		/// <summary>
		/// Finishes setup after the designer code. It resets the quarter combos, wires the manager,
		/// sets the branding, registers the menu groups, restores saved properties, then forces the
		/// logged-out state.
		/// </summary>
		private void PostInit()
		{
			// Selecting index 0 ("Quarter 1") on every quarter combo keeps SelectedIndex from
			// staying at -1. The handlers add 1 to it, so without this line an untouched combo
			// would send quarter 0.
			this.mni_eTdsQrtrNo_24Q.SelectedIndex = 0;
			this.mni_eTdsQrtrNo_26Q.SelectedIndex = 0;
			this.mni_eTdsQrtrNo_27EQ.SelectedIndex = 0;
			this.mni_eTdsQrtrNo_27Q.SelectedIndex = 0;

			// The splash panel is passed to the manager here and again later as
			// MgrData.SplashScreen.
			this.mServices = new MdiManager(this, this.pnlSplashScreen, null);
			// LoginSuccess refreshes the licence text. A logout has no matching event here, so
			// ClickMniLogin restores the demo text itself.
			this.mServices.AccessMgmt.LoginSuccess += new EventHandler(this.AccessMgmt_LoginSuccess);
			this.mServices.ITax.NewClient += new EventHandler(this.ITax_NewClient);

      this.Text = " eTds   |   Ass-Yr. " + ConstantsYears.YearAss + "   (9.0.10.5)    |   ";
      this.lblCsEmail.Text = "mail@bluestone.example";
			this.BackgroundImage = UtilsApp.GetBitmap("csBgImgC");
			this.pbxCsLogo.Image = UtilsApp.GetBitmap("csLogo");
			// Shows the demo licence text until a login with a valid licence replaces it in
			// SetLicensedTo.
			SetDemoLicense();
			this.lblVersion.Text = "Version : 9.0.10.5";
			// Moves the splash panel to the back of the form's z-order so the other controls on
			// the form draw over it.
			pnlSplashScreen.SendToBack();
			// Runs before the properties are loaded, so MgrData is already in place when
			// LoginFailure is called at the end.
			SetGuiManager();
			try
			{
				// The deserialized object is cast to ClientProps. A failed cast or read lands in
				// the catch below, and a null result is replaced with new ClientProps. Every path
				// therefore leaves Props non-null, which FrmClosed relies on when it stores the
				// window size.
				this.mServices.Props = (ClientProps)UtilsApp.CpDeserialize();
				if (this.mServices.Props == null)
				{
					this.mServices.Props = new ClientProps();
				}
				// Only the first saved address is used. An empty list leaves Connection.IpAddress
				// at whatever the manager set, and a null list throws into the catch, which resets
				// Props.
				if (this.mServices.Props.IpAddresses.Length > 0)
				{
					this.mServices.Connection.IpAddress = this.mServices.Props.IpAddresses[0];
				}
			}
			catch (Exception e)
			{
				this.mServices.DisplayException(e);
				this.mServices.Props = new ClientProps();
			}
			// Called last, after the menu groups, the properties and the connection address are
			// set, so the form always starts in the manager's logged-out state.
			this.mServices.LoginFailure();
		}

		private void AccessMgmt_LoginSuccess(object sender, EventArgs e)
		{
			SetLicensedTo();
		}

		private void ITax_NewClient(object sender, System.EventArgs e)
		{
			SetMenuOnStatus(this.mServices.ITax);
		}

		private void SetMenuOnStatus(iGuiITax pDataMgr)
		{
		}

		/// <summary>
		/// Builds the splash text from the current login's licence when it is valid, otherwise
		/// falls back to the demo text. In both cases it rebuilds the window title.
		/// </summary>
		private void SetLicensedTo()
		{
			// Set Licensed To on Splash Page . . . 
			LoginInfo vLogInfo = this.mServices.AccessMgmt.Info;
			if (vLogInfo.License.Valid)
			{
				// A Label treats a single "&" as a mnemonic marker, so it is doubled for display.
				// For example, "A & B" becomes "A && B" and shows as "A & B".
				string vFirmName = vLogInfo.License.FirmName.Replace("&", "&&");
				// When the agent has no content, the string is empty and the text ends with a
				// blank line instead of an "Agent :" line.
				string vAgent = UtilsString.HasContent(vLogInfo.License.Agent) ? ("Agent : " + vLogInfo.License.Agent) : "";
				this.lblLicensedTo.Text = "Licensed To :" + "\n\n" + vFirmName + "\n" + vLogInfo.License.ProprietorName + "\n" +
					vLogInfo.License.Address + "\n" + "Phone : " + vLogInfo.License.Phone + "\n" +
					"eMail : " + vLogInfo.License.PrimaryEmail + "\n\n" + vAgent;
			}
			else
			{
				SetDemoLicense();
			}
      // The title gets the licence firm name appended even when the licence is invalid, whereas
      // the splash text shows the demo block in that case.
      this.Text = " eTds   |   Ass-Yr. " + ConstantsYears.YearAss + "   (9.0.10.5)    |   " + vLogInfo.License.FirmName;
    }

		private void SetDemoLicense()
		{
			this.lblLicensedTo.Text = "\nBy : BLUESTONE SOFT\n12, Sample Street,\nSample Junction,\nSampletown - 400 000.\n\nPhone : (000) 00000000\neMail : mail@bluestone.example\nSite  : www.bluestone.example";
		}

		/// <summary>
		/// Groups menu items by the condition named on each MdiGuiManagerData property, links the
		/// status labels and the login item, and hands the result to the manager as MgrData. Unused
		/// groups get empty arrays rather than null.
		/// </summary>
		private void SetGuiManager()
		{
			// Set  MenusRequireLogin & MenusNotCompleted . . . 
			this.mMenusRequireLogin = new ToolStripMenuItem[] { mniFileNo, mniMasters, mniUtility, mniAdmin };
			// Items that need both a login and a selected client (File #). This covers the whole
			// 24Q, 26Q, 27EQ and 27Q submenus, the Reports and S-Tax menus, and the admin "Dark
			// Room" item.
			this.mMenusRequireClient = new ToolStripMenuItem[]
			{
				this.mni_eTdsRepo, 
				// eTds
				this.mni_eTdsMstDdctee,

				this.mni_eTdsMstEmplyee,
				
				this.mni_eTdsDe24Q,
				
				this.mni_eTdsDe26Q, 

				this.mni_eTdsDe27EQ,

				this.mni_eTdsDe27Q,

				mni_eTdsRepo,
				//STax
				mni_STax, 
				//Admin
				mniAdmin_eTds
			};

			MdiGuiManagerData data = new MdiGuiManagerData();
			data.MdiParent = this;
			data.MenusRequireLogin = this.mMenusRequireLogin;
			data.MenusRequireClient = this.mMenusRequireClient;
			// The whole ADMIN menu is in both the login group and the admin group.
			data.MenusRequireAdmin = new System.Windows.Forms.ToolStripMenuItem[] { mniAdmin };
			data.MenusRequireLicenseBasic = new System.Windows.Forms.ToolStripMenuItem[] { };
			// The single-file restore item is the only entry in the MultiClyMenus group.
			data.MultiClyMenus = new ToolStripMenuItem[] { mniAdmin_SingleFileRestore };
			data.MenusRequireLicenseFa = new ToolStripMenuItem[] { };
			data.MenusRequireLicenseEtds = new ToolStripMenuItem[] { };
			// Of all the return items, only the 27EQ "Generate Txt & FVU" item is placed in the
			// partial eTds licence group.
			data.MenusRequireLicenseEtdsPart = new ToolStripMenuItem[] { mni_eTds27EQ_TxtFvu };
			data.MenusRequireLicenseBillg = new System.Windows.Forms.ToolStripMenuItem[] { };
			data.MenusRequireLicenseSrvTx = new System.Windows.Forms.ToolStripMenuItem[] { };
			data.MenusNotCompleted = new ToolStripMenuItem[] { };
			// The login item, status labels and splash panel are passed as well, so the manager
			// can update them itself.
			data.LoginMenuItem = this.mniLogin;
			data.GenStatus = this.ssiStatus;
			data.FileStatus = this.ssiFileNo;
			data.UserStatus = this.ssiUser;
			data.SplashScreen = this.pnlSplashScreen;

			// Set common UI for : statusBar, Menu Items & Specific Forms for DataBase Management ..
			this.mServices.MgrData = data;
			// Reloads the background image already set in PostInit, then applies the toolbar and
			// status icons from application resources, which override the designer images.
			this.BackgroundImage = UtilsApp.GetBitmap("csBgImgC");
			this.tsBtnCalcy.Image = UtilsApp.GetIconAsImage("btnCalcy");
			this.tsBtnRef.Image = UtilsApp.GetIconAsImage("btnRef");
			this.tsBtnSPad.Image = UtilsApp.GetIconAsImage("btnSPad");
			this.ssiUser.Image = UtilsApp.GetIconAsImage("btnUser");
		}

		/// <summary>
		/// Launches the system calculator; any failure to start it is ignored.
		/// </summary>
		private void ClickBtnCalcy(object sender, System.EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("calc.exe");
			}
			catch
			{
			}
		}

		/// <summary>
		/// Toggles the panel holding the date picker. It starts hidden per the designer settings.
		/// </summary>
		private void ClickBtnCalendar(object sender, System.EventArgs e)
		{
			this.pnlCalendar.Visible = !this.pnlCalendar.Visible;
		}

		/// <summary>
		/// Takes the scratch pad from FrmNotePad.GetInstance and shows it modally, so the main
		/// window waits until it is closed.
		/// </summary>
		private void ClickBtnSPad(object sender, System.EventArgs e)
		{
			BrileNex.ITax0910.Forms.FrmNotePad vPad = FrmNotePad.GetInstance();
			vPad.ShowDialog();
		}

		/// <summary>
		/// Acts as a login/logout toggle on the login state. After a logout the demo licence text
		/// is restored here, because only LoginSuccess updates it in the other direction.
		/// </summary>
		private void ClickMniLogin(object sender, System.EventArgs e)
		{
			if (!mServices.AccessMgmt.IsLoggedIn)
			{
				this.mServices.Login();
			}
			else
			{
				this.mServices.Logout();
				SetDemoLicense();
			}
		}

		/// <summary>
		/// Opens the file-number list without the OpenForm permission and lock check; the manager
		/// is passed as iClientInterface.
		/// </summary>
		private void ClickMniFileNo(object sender, System.EventArgs e)
		{
			Form vFrm = new FrmFileNoList((iClientInterface)this.mServices);
			this.mServices.LoadAForm(vFrm);
		}

		/// <summary>
		/// Runs after the window has closed. It logs out only if a session is active, then saves
		/// the current window size into Props and serializes it. Serialization errors are ignored
		/// so closing always completes.
		/// </summary>
		private void FrmClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.mServices.AccessMgmt.IsLoggedIn)
			{
				this.mServices.Logout();
			}
			try
			{
				this.mServices.Props.LastFormSize = this.Size;
				UtilsApp.CpSerialize(this.mServices.Props);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The About window opens only if the manager managed to close the current child forms.
		/// </summary>
		private void ClickMniAboutSw(object sender, System.EventArgs e)
		{
			if (this.mServices.CloseForms())
			{
				FrmAboutSw frm = FrmAboutSw.Form(true);
				frm.Show();
				frm.BringToFront();
			}
		}

		private void ClickMniAboutLcnsAgrmnt(object sender, System.EventArgs e)
		{
			if (this.mServices.CloseForms())
			{
				FrmLcnsAgrmnt frm = FrmLcnsAgrmnt.Form(true);
				frm.Show();
				frm.BringToFront();
			}
		}

		private void ClickMniHelp(object sender, System.EventArgs e)
		{
			MessageBox.Show("To be implemented . . .");
		}

		/// <summary>
		/// Opens the deductor master after OpenForm succeeds with the ChllnCyDt access level and a
		/// lock on M12MstDdctr. When OpenForm returns false, it has already shown a message or the
		/// forms could not close, and nothing opens.
		/// </summary>
		private void ClickMniMstClients(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.ChllnCyDt, true, new eModules[] { eModules.M12MstDdctr }))
			{
				Form vFrm = new FrmTds_MstDdctr(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMniMstUserPara(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.UsrMngmnt, true, new eModules[] { eModules.MstUsrPara }))
			{
			}
		}

		private void ClickMniAnxSalary(object sender, System.EventArgs e)
		{

		}

		private void ClickMniAnxDuc6A(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Output-file maintenance and the file copy below need the SuperUsr access level, each
		/// locking its own module.
		/// </summary>
		private void ClickMniUtlOpMntnc(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.SuperUsr, true, new eModules[] { eModules.M15OpMntnc }))
			{
				Form vFrm = new FrmUtlOpMntnc(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMniUtlFileRevise(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.SuperUsr, true, new eModules[] { eModules.M16FileRevise }))
			{
				Form vFrm = new FrmUtlCopyFileNo(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}

		/// <summary>
		/// Takes a full backup. It closes child forms, asks for a target file (the dialog appends
		/// ".bk" when no extension is typed), warns that other users are blocked during the backup,
		/// and only on OK fetches the backup from the server.
		/// </summary>
		private void ClickMniBackup(object sender, System.EventArgs e)
		{
			if (this.mServices.CloseForms())
			{
				SaveFileDialog framework = new SaveFileDialog();
				framework.ValidateNames = true;
				framework.Title = "Save Backup File As :";
				framework.DefaultExt = "bk";
				framework.CheckPathExists = true;
				System.Windows.Forms.DialogResult vDlgResult = framework.ShowDialog();
				if (vDlgResult == System.Windows.Forms.DialogResult.OK)
				{
					System.Windows.Forms.DialogResult vConfirm = System.Windows.Forms.MessageBox.Show("BACKUP takes some time . . . and \n\nOther USERS will not be able to Modify or Retrieve any Info during that time . . .", "About to Start BACKUP Procedure !!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
					if (vConfirm.Equals(System.Windows.Forms.DialogResult.OK))
					{
						System.IO.Stream vStream = null;
						try
						{
							System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
							BackupOptions vBckupOptns = new BackupOptions();
							// The whole backup arrives as one byte array in memory and is then
							// written out in a single call.
							byte[] vBackupObj = this.mServices.Connection.RemoteObject.Backup(vBckupOptns);
							// FileMode.Create overwrites any existing file with the chosen name.
							vStream = new System.IO.FileStream(framework.FileName, System.IO.FileMode.Create);
							vStream.Write(vBackupObj, 0, vBackupObj.Length);
							vStream.Flush();
							System.Windows.Forms.Cursor.Current = Cursors.Default;
							System.Windows.Forms.MessageBox.Show("BACKUP Done  &  File is copied on the specified Location  . . ." + framework.FileName, "BACKUP Successful !!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						}
						catch (Exception ex)
						{
							System.Windows.Forms.Cursor.Current = Cursors.Default;
							this.mServices.DisplayException(ex);
						}
						finally
						{
							if (vStream != null)
							{
								try
								{
									vStream.Close();
								}
								catch
								{
								}
							}
							System.Windows.Forms.Cursor.Current = Cursors.Default;
						}
					}
				}
			}
		} // ClickMniBackup()

		/// <summary>
		/// Single-file backup opens a form instead of running inline; like the admin items below,
		/// it checks only that child forms close.
		/// </summary>
		private void Click_MniSingleFileBackup(object sender, System.EventArgs e)
		{
			if (this.mServices.CloseForms())
			{
				Form vFrm = new FrmFileBackup(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}

		/// <summary>
		/// Asks the access manager to end this user's other sessions once the child forms are
		/// closed.
		/// </summary>
		private void ClickMniKillMySsns(object sender, System.EventArgs e)
		{
			if (this.mServices.CloseForms())
			{
				this.mServices.AccessMgmt.KillMySessions();
			}
		}

		/// <summary>
		/// Creates a desktop shortcut to the running executable, named with the short year.
		/// </summary>
		private void ClickMniUtlLink(object sender, System.EventArgs e)
		{
      UtilsApp.CreateDesktopLink(System.Windows.Forms.Application.ExecutablePath, "csITax " + ConstantsYears.YearShort);
    }

		private void ClickMniUtlLinkHelp(object sender, System.EventArgs e)
		{
		 // The help file name is relative, so FileInfo resolves it against the current working
		 // directory to get the full path used by the shortcut.
		 System.IO.FileInfo vHlpPath = new System.IO.FileInfo("csHelp" + ConstantsYears.YearShort + ".chm");
      UtilsApp.CreateDesktopLink(vHlpPath.FullName, "csHelp " + ConstantsYears.YearShort);
    }

		private void FrmClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// The three service-tax items share the SrvcTxMngmnt access level and differ only in the
		/// module locked and the form opened.
		/// </summary>
		private void ClickMni_SrvcTxChallan(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.SrvcTxMngmnt, true, new eModules[] { eModules.SrvcTxChlln }))
			{
				Form vFrm = new FrmSrvcTxChlln(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_SrvcTxReturn(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.SrvcTxMngmnt, true, new eModules[] { eModules.SrvcTxRtrn }))
			{
				Form vFrm = new FrmSrvcTxRet(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_SrvcTxMst(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.SrvcTxMngmnt, true, new eModules[] { eModules.SrvcTxCnsmr }))
			{
				Form vFrm = new FrmSrvcTxMst(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}

		/// <summary>
		/// The ADMIN submenu handlers skip OpenForm's Permit and LockModule steps. Their gate is
		/// the ADMIN menu being in the admin group registered in SetGuiManager.
		/// </summary>
		private void ClickMniAdmMstStaff(object sender, System.EventArgs e)
		{
			if (this.mServices.CloseForms())
			{
				Form vFrm = new FrmMstStaff(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}
		private void ClickMniAdmUtils(object sender, System.EventArgs e)
		{
			if (this.mServices.CloseForms())
			{
				Form vFrm = new FrmAdminUtils(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMniAdmMonitor(object sender, System.EventArgs e)
		{
			if (this.mServices.CloseForms())
			{
				Form vFrm = new FrmAdminMonitor(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMniAdmnRestore(object sender, System.EventArgs e)
		{
			if (this.mServices.CloseForms())
			{
				Form vFrm = new FrmRestore(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void Click_MniSingleFileRestore(object sender, System.EventArgs e)
		{
			if (this.mServices.CloseForms())
			{
				Form vFrm = new FrmFileRestore(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMniLicenseReq(object sender, System.EventArgs e)
		{
			if (this.mServices.CloseForms())
			{
				Form vFrm = new FrmLicenseReq(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMniAdmin_eTds(object sender, System.EventArgs e)
		{
			if (this.mServices.CloseForms())
			{
				// Opens the eTds initialisation form with a fixed mode argument of 1.
				Form vFrm = new BrileNex.eTds0910.Forms.FrmTds_Intlz(this.mServices, 1);
				this.mServices.LoadAForm(vFrm);
			}
		}

		/// <summary>
		/// Deductee and employee masters lock the same TdsMstDdctee module, so the two cannot be
		/// locked together. They open different forms whose final argument is 1 and 2.
		/// </summary>
		private void ClickMni_TdsMstDdctee(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.DdcteeMngmnt, true, new eModules[] { eModules.TdsMstDdctee }))
			{
				Form vFrm = new FrmTds_MstDdctee(this.mServices, true, string.Empty, 1);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_TdsMstEmplyee(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.DdcteeMngmnt, true, new eModules[] { eModules.TdsMstDdctee }))
			{
				Form vFrm = new FrmTds_MstEmplyee(this.mServices, true,string.Empty, 2);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_TdsMstBank(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.DdcteeMngmnt, true, new eModules[] { eModules.TdsMstBank }))
			{
				Form vFrm = new FrmTds_MstBank(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}

		/// <summary>
		/// The 26Q data-entry items (bills, compute, challan working, adjustments) pass
		/// eTds_Typ.Fvch26Q, while the challan, text and report items further down pass
		/// eTds_ChllnRptMnu.Rpt26Q.
		/// </summary>
		private void ClickMni_Tds26q_BylPay(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TdsDeBylPaySec92B_26Q }))
			{
				Form vFrm = new FrmTds_BPentry(this.mServices, (int)eTds_Typ.Fvch26Q);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tds26q_Compute(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TdsDeCompute26Q }))
			{
				Form vFrm = new FrmTds_Calcu(this.mServices, (int)eTds_Typ.Fvch26Q);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tds26q_ChllnGenrtn(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TdsDeWorking26Q }))
			{
				Form vFrm = new FrmTds_ChllnWrkg(this.mServices, (int)eTds_Typ.Fvch26Q);
				this.mServices.LoadAForm(vFrm);
			}
		}

		/// <summary>
		/// Interest calculation exists only under 26Q and takes no type or quarter argument.
		/// </summary>
		private void ClickMni_Tds26q_IntCal(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TdsDeIntCal26Q }))
			{
				Form vFrm = new FrmTds_IntCalcu(this.mServices);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tds26q_ChllnAdv(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TdsDeChllnAdv26Q }))
			{
				Form vFrm = new FrmTds_ChllnAdv(this.mServices, (int)eTds_Typ.Fvch26Q, 4);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tds26q_ChllnBylAdj(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TdsDeBpAdj26Q }))
			{
				Form vFrm = new FrmTds_BpChllnAdj(this.mServices, (int)eTds_Typ.Fvch26Q);
				this.mServices.LoadAForm(vFrm);
			}
		}

		/// <summary>
		/// Passes the selected quarter as SelectedIndex + 1, so "Quarter 3" (index 2) is sent as 3.
		/// The two trailing numbers are fixed for 26Q and are passed through as they stand.
		/// </summary>
		private void ClickMni_Tds26q_ChllnDe(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TdsDeChllnRaw26Q }))
			{
				Form vFrm = new FrmTds_ChllnRaw(this.mServices, (int)eTds_ChllnRptMnu.Rpt26Q, (int)this.mni_eTdsQrtrNo_26Q.SelectedIndex + 1, 3, 2);
				this.mServices.LoadAForm(vFrm);
			}
		}

		/// <summary>
		/// The revised challan item locks TdsTxtFvu26Q_Rev, the same module as the revised text/FVU
		/// item, so only one of the two can hold the lock at a time.
		/// </summary>
		private void ClickMni_Tds26q_RvsdChllnDe(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TdsTxtFvu26Q_Rev }))
			{
				Form vFrm = new FrmTds_ChllnRev(this.mServices, (int)eTds_ChllnRptMnu.Rpt26Q, (int)this.mni_eTdsQrtrNo_26Q.SelectedIndex + 1);
				this.mServices.LoadAForm(vFrm);
			}
		}

		/// <summary>
		/// Regular and revised text/FVU generation open the same form and differ only in the final
		/// flag, false here and true in the revised handler, and in the module locked.
		/// </summary>
		private void ClickMni_Tds26q_TxtFvu(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TdsDeTxtFvu26Q }))
			{
				Form vFrm = new FrmTds_TxtFvu(this.mServices, (int)eTds_ChllnRptMnu.Rpt26Q, (int)this.mni_eTdsQrtrNo_26Q.SelectedIndex + 1, false);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_eTds26Q_TxtFvuRvsd(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TdsTxtFvu26Q_Rev }))
			{
				Form vFrm = new FrmTds_TxtFvu(this.mServices, (int)eTds_ChllnRptMnu.Rpt26Q, (int)this.mni_eTdsQrtrNo_26Q.SelectedIndex + 1, true);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tds26q_F16a(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.Ann8bForm16a }))
			{
				Form vFrm = new FrmTds_F16a(this.mServices, (int)eTds_ChllnRptMnu.Rpt26Q);
				this.mServices.LoadAForm(vFrm);
			}
		}

		/// <summary>
		/// Form 27A and the return print do not open a child form. After the lock they call
		/// TdsRepManager directly with the return type and quarter.
		/// </summary>
		private void ClickMni_Tds26q_F27A(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.Forms27A }))
			{
				this.mServices.TdsRepManager.Tds_F27A((int)eTds_ChllnRptMnu.Rpt26Q, (int)this.mni_eTdsQrtrNo_26Q.SelectedIndex + 1);
			}
		}

		private void ClickMni_Tds26q_Ret(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.Reports26Q }))
			{
				this.mServices.TdsRepManager.Tds_Ret26Q((int)eTds_ChllnRptMnu.Rpt26Q, (int)this.mni_eTdsQrtrNo_26Q.SelectedIndex + 1);
			}
		}

		#region F.Y. 09-10 - eTds 27EQ

		/// <summary>
		/// The 27EQ (TCS) handlers mirror the 26Q ones with eTds_Typ.Fvch27EQ or
		/// eTds_ChllnRptMnu.Rpt27EQ, each locking its own Tcs module.
		/// </summary>
		private void ClickMni_Tcs27eq_BylPay(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TcsDeBylRcpt27EQ }))
			{
				Form vFrm = new FrmTds_BPentry(this.mServices, (int)eTds_Typ.Fvch27EQ);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tcs27eq_Compute(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TcsDeCompute27EQ }))
			{
				Form vFrm = new FrmTds_Calcu(this.mServices, (int)eTds_Typ.Fvch27EQ);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tcs27eq_ChllnGenrtn(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TcsDeWorking27EQ }))
			{
				Form vFrm = new FrmTds_ChllnWrkg(this.mServices, (int)eTds_Typ.Fvch27EQ);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tcs27eq_ChllnAdv(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TcsDeChllnAdv27EQ }))
			{
				Form vFrm = new FrmTds_ChllnAdv(this.mServices, 4, (int)eTds_ChllnRptMnu.Rpt27EQ);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tcs27eq_ChllnBylAdj(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TcsDeBrAdj27EQ }))
			{
				Form vFrm = new FrmTds_BpChllnAdj(this.mServices, (int)eTds_Typ.Fvch27EQ);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tcs27eq_ChllnDe(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TcsDeChllnRaw27EQ }))
			{
				// Same raw challan form as 26Q, with the 27EQ report type, the 27EQ quarter combo
				// and 27EQ's own pair of trailing numbers.
				Form vFrm = new FrmTds_ChllnRaw(this.mServices, (int)eTds_ChllnRptMnu.Rpt27EQ, (int)this.mni_eTdsQrtrNo_27EQ.SelectedIndex + 1, 6, 6);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tds27eq_RvsdChllnDe(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TdsTxtFvu27EQ_Rev }))
			{
				Form vFrm = new FrmTds_ChllnRev(this.mServices, (int)eTds_ChllnRptMnu.Rpt27EQ, (int)this.mni_eTdsQrtrNo_27EQ.SelectedIndex + 1);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tcs27eq_TxtFvu(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TcsDeTxtFvu27EQ }))
			{
				Form vFrm = new FrmTds_TxtFvu(this.mServices, (int)eTds_ChllnRptMnu.Rpt27EQ, (int)this.mni_eTdsQrtrNo_27EQ.SelectedIndex + 1, false);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_eTds27eq_TxtFvuRvsd(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TdsTxtFvu27EQ_Rev }))
			{
				Form vFrm = new FrmTds_TxtFvu(this.mServices, (int)eTds_ChllnRptMnu.Rpt27EQ, (int)this.mni_eTdsQrtrNo_27EQ.SelectedIndex + 1, true);
				this.mServices.LoadAForm(vFrm);
			}
		}

		/// <summary>
		/// Form 27A locks the shared Forms27A module, the same module used by 26Q and 27Q.
		/// </summary>
		private void ClickMni_Tcs27eq_F27A(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.Forms27A }))
			{
				this.mServices.TdsRepManager.Tds_F27A((int)eTds_ChllnRptMnu.Rpt27EQ, (int)this.mni_eTdsQrtrNo_27EQ.SelectedIndex + 1);
			}
		}

		private void ClickMni_Tcs27eq_Ret(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.Reports27EQ }))
			{
				this.mServices.TdsRepManager.Tds_Ret27EQ((int)eTds_ChllnRptMnu.Rpt27EQ, (int)this.mni_eTdsQrtrNo_27EQ.SelectedIndex + 1);
			}
		}

		/// <summary>
		/// Form 27D reuses the 16A form and its Ann8bForm16a module, differing only in the Rpt27EQ
		/// type.
		/// </summary>
		private void ClickMni_Tcs27eq_F27D(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.Ann8bForm16a }))
			{
				Form vFrm = new FrmTds_F16a(this.mServices, (int)eTds_ChllnRptMnu.Rpt27EQ);
				this.mServices.LoadAForm(vFrm);
			}
		}

		#endregion

		#region F.Y. 09-10 - eTds 24Q

		/// <summary>
		/// 24Q has no bill, computation or challan-working items; its submenu starts at challan and
		/// deductee data, read with the 24Q quarter combo.
		/// </summary>
		private void ClickMni_Tds24q_ChllnDe(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TdsDeChllnRaw24Q }))
			{
				Form vFrm = new FrmTds_ChllnRaw(this.mServices, (int)eTds_ChllnRptMnu.Rpt24Q, (int)this.mni_eTdsQrtrNo_24Q.SelectedIndex + 1, 9, 12);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tds24q_RvsdChllnDe(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TdsTxtFvu24Q_Rev }))
			{
				Form vFrm = new FrmTds_ChllnRev(this.mServices, (int)eTds_ChllnRptMnu.Rpt24Q, (int)this.mni_eTdsQrtrNo_24Q.SelectedIndex + 1);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tds24q_TxtFvu(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TdsDeTxtFvu24Q }))
			{
				Form vFrm = new FrmTds_TxtFvu(this.mServices, (int)eTds_ChllnRptMnu.Rpt24Q, (int)this.mni_eTdsQrtrNo_24Q.SelectedIndex + 1, false);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_eTds24q_TxtFvuRvsd(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TdsTxtFvu24Q_Rev }))
			{
				Form vFrm = new FrmTds_TxtFvu(this.mServices, (int)eTds_ChllnRptMnu.Rpt24Q, (int)this.mni_eTdsQrtrNo_24Q.SelectedIndex + 1, true);
				this.mServices.LoadAForm(vFrm);
			}
		}

		/// <summary>
		/// The 24Q Form 27A uses its own Forms27A_Sal module and the Tds_F27A_Sal report call.
		/// </summary>
		private void ClickMni_Tds24q_F27A(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.Forms27A_Sal }))
			{
				this.mServices.TdsRepManager.Tds_F27A_Sal((int)eTds_ChllnRptMnu.Rpt24Q, (int)this.mni_eTdsQrtrNo_24Q.SelectedIndex + 1);
			}
		}

		private void ClickMni_Tds24q_Ret(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.Reports24Q }))
			{
				this.mServices.TdsRepManager.Tds_Ret24Q((int)eTds_ChllnRptMnu.Rpt24Q, (int)this.mni_eTdsQrtrNo_24Q.SelectedIndex + 1);
			}
		}

		/// <summary>
		/// Form 16 under 24Q needs no quarter; it passes the same fixed pair of numbers as the 24Q
		/// raw challan form.
		/// </summary>
		private void ClickMni_Tds24q_F16(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TdsForm16_24Q }))
			{
				Form vFrm = new FrmTds_F16(this.mServices, 9, 12);
				this.mServices.LoadAForm(vFrm);
			}
		}

		#endregion

		#region eTds 99 - 27Q

		/// <summary>
		/// The 27Q handlers follow the 24Q pattern with Rpt27Q, the 27Q quarter combo and their own
		/// module locks.
		/// </summary>
		private void ClickMni_Tds27q_ChllnDe(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TdsDeChllnRaw27Q }))
			{
				Form vFrm = new FrmTds_ChllnRaw(this.mServices, (int)eTds_ChllnRptMnu.Rpt27Q, (int)this.mni_eTdsQrtrNo_27Q.SelectedIndex + 1, 12, 10);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tds27q_RvsdChllnDe(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.QtrChllnCmptn, true, new eModules[] { eModules.TdsTxtFvu27Q_Rev }))
			{
				Form vFrm = new FrmTds_ChllnRev(this.mServices, (int)eTds_ChllnRptMnu.Rpt27Q, (int)this.mni_eTdsQrtrNo_27Q.SelectedIndex + 1);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tds27q_TxtFvu(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TdsDeTxtFvu27Q }))
			{
				Form vFrm = new FrmTds_TxtFvu(this.mServices, (int)eTds_ChllnRptMnu.Rpt27Q, (int)this.mni_eTdsQrtrNo_27Q.SelectedIndex + 1, false);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_eTds27q_TxtFvuRvsd(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TdsTxtFvu27Q_Rev }))
			{
				Form vFrm = new FrmTds_TxtFvu(this.mServices, (int)eTds_ChllnRptMnu.Rpt27Q, (int)this.mni_eTdsQrtrNo_27Q.SelectedIndex + 1, true);
				this.mServices.LoadAForm(vFrm);
			}
		}

		private void ClickMni_Tds27q_F27A(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.Forms27A }))
			{
				this.mServices.TdsRepManager.Tds_F27A((int)eTds_ChllnRptMnu.Rpt27Q, (int)this.mni_eTdsQrtrNo_27Q.SelectedIndex + 1);
			}
		}

		private void ClickMni_Tds27q_Ret(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.Reports27Q }))
			{
				MessageBox.Show("To be Implemented ...");
			}
		}
		#endregion


		#region Reports Menu for TDS / TCS
		/// <summary>
		/// The report items need no quarter or return type. Each locks its own report module under
		/// PrintAnxSet2 and calls the matching TdsRepManager method.
		/// </summary>
		private void ClickMni_TdsRepChllnReg(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TdsRepChllnReg }))
			{
				this.mServices.TdsRepManager.TdsChllnReg();
			}
		}

		private void ClickMni_TdsRepChllnDdcteeReg(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TdsRepChllnDdcteeReg }))
			{
				this.mServices.TdsRepManager.TdsChllnDdcteeReg();
			}
		}

		private void ClickMni_TdsRepSmmryReg(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TdsRepSmmry }))
			{
				this.mServices.TdsRepManager.TdsSummryReg();
			}
		}

		private void ClickMni_TdsRepDdctdNotPd(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TdsRepDdctdNotPd }))
			{
				this.mServices.TdsRepManager.TdsDdctdNotPd();
			}
		}

		private void ClickMni_TdsRep16aReg(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TdsRep16aReg }))
			{
				this.mServices.TdsRepManager.Tds_16aReg();
			}
		}

		private void ClickMni_TdsRepDisallw40aReg(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintAnxSet2, true, new eModules[] { eModules.TdsRep40aReg }))
			{
				this.mServices.TdsRepManager.Tds_40aReg();
			}
		}

		#endregion

		#region Utilities
		/// <summary>
		/// Gate used before opening most modules. It returns true only when the current child forms
		/// closed, the permission check for AccsMngmt returns Allow, and LockModule succeeds for
		/// pModules. It unlocks any previously held modules before the check. Any other outcome
		/// returns false after at most one message or displayed exception.
		/// </summary>
		private bool OpenForm(eAccessMngmnt AccsMngmt, bool ClrCurForm, eModules[] pModules)
		{
			//Calling Form here . . . 
			bool vDialogResult = false;
			if (this.mServices.CloseForms())
			{
				this.mServices.AccessMgmt.UnlockModule();
				//1. Retrieve (or get from the list) the Logged - in person info.
				switch (this.mServices.Permit(AccsMngmt))
				{
					case ePermission.Allow:
						//2. Check for access rights..
						try
						{
							// A false result from LockModule returns false with no message here;
							// an exception is shown and also yields false.
							if (this.mServices.AccessMgmt.LockModule(pModules))
							{
								vDialogResult = true;
							}
						}
						catch (Exception e)
						{
							this.mServices.DisplayException(e);
						}
						break;
					case ePermission.NotPermitted:
						// The message names only the first requested module, so pModules must hold
						// at least one entry on this path.
						MessageBox.Show("'" + mServices.AccessMgmt.Info.Staff.Staff_Nm + "' DOES NOT HAVE ADEQUATE RIGHTS FOR SELECTED MODULE  [" +
							pModules[0]
							+ "]\n\nPlease Contact your ADMINISTRATOR for Assigning the same . . .",
						" INADEQUATE RIGHTS  ! ! !", MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
					case ePermission.NotLoggedIn:
						MessageBox.Show("Please LOGIN  &  Come Back   . . .", " UNIDENTIFIED  USER  ! ! !", MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
				}
			}
			// Permission values other than the three handled cases fall through and return false
			// silently.
			return vDialogResult;
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It builds the menu tree and wires every Click to the handlers above.
		/// The quarter combos are DropDownList with exactly four entries, so an index from 0 to 3
		/// is the only possible selection once PostInit sets it. The form is an MDI container, the
		/// calendar panel starts hidden, the Annexures menu starts disabled, and FormClosed is
		/// wired to FrmClosed.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tds_FrmEntprsClient));
			this.mnsMain = new System.Windows.Forms.MenuStrip();
			this.mniLogin = new System.Windows.Forms.ToolStripMenuItem();
			this.mniFileNo = new System.Windows.Forms.ToolStripMenuItem();
			this.mniMasters = new System.Windows.Forms.ToolStripMenuItem();
			this.mniMstClients = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsMstDdctee = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsMstEmplyee = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsMstBank = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mni_eTdsMstUserParam = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsDe24Q = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsQrtrNo_24Q = new System.Windows.Forms.ToolStripComboBox();
			this.mni_eTds24Q_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mni_eTds24Q_RawChllnDe = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds24Q_RvsdChllnDe = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds24Q_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mni_eTds24Q_TxtFvu = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds24Q_TxtFvuRvsd = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds24Q_Form27A = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds24Q_FormRet = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds24QForm16 = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsDe26Q = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsQrtrNo_26Q = new System.Windows.Forms.ToolStripComboBox();
			this.mni_eTds26Q_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mni_eTds26Q_DeBylsPys = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds26Q_DeCompute = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds26Q_ChllnGenrtn = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds26Q_IntCalcu = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds26Q_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mni_eTds26Q_ChllnPayAdv = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds26Q_BpAdj = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds26Q_Sep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mni_eTds26Q_RawChllnDe = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds26Q_RvsdChllnDe = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds26Q_Sep4 = new System.Windows.Forms.ToolStripSeparator();
			this.mni_eTds26Q_TxtFvu = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds26Q_TxtFvuRvsd = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds26Q_Form27A = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds26Q_FormRet = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds26Q_Form16a = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsDe27EQ = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsQrtrNo_27EQ = new System.Windows.Forms.ToolStripComboBox();
			this.mni_eTds27EQ_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mni_eTds27EQ_DeBylsPys = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27EQ_DeCompute = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27EQ_ChllnGenrtn = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27EQ_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mni_eTds27EQ_ChllnPayAdv = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27EQ_BpAdj = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27EQ_Sep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mni_eTds27EQ_RawChllnDe = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27EQ_RvsdChllnDe = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27EQ_Sep4 = new System.Windows.Forms.ToolStripSeparator();
			this.mni_eTds27EQ_TxtFvu = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27EQ_TxtFvuRvsd = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27EQ_Form27A = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27EQ_FormRet = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27EQ_Form16a = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsDe27Q = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsQrtrNo_27Q = new System.Windows.Forms.ToolStripComboBox();
			this.mni_eTds27Q_Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mni_eTds27Q_RawChllnDe = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27Q_RvsdChllnDe = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27Q_Sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mni_eTds27Q_TxtFvu = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27Q_TxtFvuRvsd = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27Q_Form27A = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTds27Q_FormRet = new System.Windows.Forms.ToolStripMenuItem();
			this.mniAnnexures = new System.Windows.Forms.ToolStripMenuItem();
			this.mniAnxSalary = new System.Windows.Forms.ToolStripMenuItem();
			this.mniAnxDuc6A = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsRepo = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsRepChllnReg = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsRepChllnDdcteeReg = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsRepTdsSmmry = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsRepDdctdNotPd = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsRep16aReg = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_eTdsRepDisall40aReg = new System.Windows.Forms.ToolStripMenuItem();
			this.mniUtility = new System.Windows.Forms.ToolStripMenuItem();
			this.mniUtOpFileM = new System.Windows.Forms.ToolStripMenuItem();
			this.mniUtlBackup = new System.Windows.Forms.ToolStripMenuItem();
			this.mniUtlSingleFileBackup = new System.Windows.Forms.ToolStripMenuItem();
			this.tsUtlSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mniUtlKillMySsn = new System.Windows.Forms.ToolStripMenuItem();
			this.mniUtlFileRevise = new System.Windows.Forms.ToolStripMenuItem();
			this.tsUtlSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mniUtlLink = new System.Windows.Forms.ToolStripMenuItem();
			this.mniUtlLinkHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mni_STax = new System.Windows.Forms.ToolStripMenuItem();
			this.mniSrvcTxChallan = new System.Windows.Forms.ToolStripMenuItem();
			this.mniSrvcTxReturn = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSep_STx1 = new System.Windows.Forms.ToolStripSeparator();
			this.mniSrvcTxMst = new System.Windows.Forms.ToolStripMenuItem();
			this.mniHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mniAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.mniAboutSw = new System.Windows.Forms.ToolStripMenuItem();
			this.mniAboutLcnsAgrmnt = new System.Windows.Forms.ToolStripMenuItem();
			this.mniAdmin = new System.Windows.Forms.ToolStripMenuItem();
			this.mniAdmin_CsUsers = new System.Windows.Forms.ToolStripMenuItem();
			this.mniAdmin_Utils = new System.Windows.Forms.ToolStripMenuItem();
			this.mniAdmin_SessionMonitoring = new System.Windows.Forms.ToolStripMenuItem();
			this.mniAdmin_Restore = new System.Windows.Forms.ToolStripMenuItem();
			this.mniAdmin_SingleFileRestore = new System.Windows.Forms.ToolStripMenuItem();
			this.tsAdmnSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mniAdmin_LicenseReq = new System.Windows.Forms.ToolStripMenuItem();
			this.mniAdmin_eTds = new System.Windows.Forms.ToolStripMenuItem();
			this.tlsTax = new System.Windows.Forms.ToolStrip();
			this.tsBtnCalcy = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.tsBtnCalendr = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.tsBtnSPad = new System.Windows.Forms.ToolStripButton();
			this.tsBtnRef = new System.Windows.Forms.ToolStripButton();
			this.statusSTax = new System.Windows.Forms.StatusStrip();
			this.ssiUser = new System.Windows.Forms.ToolStripStatusLabel();
			this.ssiFileNo = new System.Windows.Forms.ToolStripStatusLabel();
			this.ssiStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.dtpCalendar = new System.Windows.Forms.DateTimePicker();
			this.pnlCalendar = new System.Windows.Forms.Panel();
			this.pnlSplashScreen = new System.Windows.Forms.Panel();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblCsEmail = new System.Windows.Forms.LinkLabel();
			this.lblCS = new System.Windows.Forms.Label();
			this.lblCyravel = new System.Windows.Forms.Label();
			this.lblLicensedTo = new System.Windows.Forms.Label();
			this.pbxCsLogo = new System.Windows.Forms.PictureBox();
			this.mnsMain.SuspendLayout();
			this.tlsTax.SuspendLayout();
			this.statusSTax.SuspendLayout();
			this.pnlCalendar.SuspendLayout();
			this.pnlSplashScreen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxCsLogo)).BeginInit();
			this.SuspendLayout();
			// mnsMain
			this.mnsMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mnsMain.GripMargin = new System.Windows.Forms.Padding(0);
			this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mniLogin,
				this.mniFileNo,
				this.mniMasters,
				this.mni_eTdsDe24Q,
				this.mni_eTdsDe26Q,
				this.mni_eTdsDe27EQ,
				this.mni_eTdsDe27Q,
				this.mniAnnexures,
				this.mni_eTdsRepo,
				this.mniUtility,
				this.mni_STax,
				this.mniHelp,
				this.mniAbout,
				this.mniAdmin});
			this.mnsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.mnsMain.Location = new System.Drawing.Point(0, 0);
			this.mnsMain.Name = "mnsMain";
			this.mnsMain.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.mnsMain.ShowItemToolTips = true;
			this.mnsMain.Size = new System.Drawing.Size(792, 24);
			this.mnsMain.TabIndex = 1;
			this.mnsMain.Text = "Tax Main Menu";
			// mniLogin
			this.mniLogin.Name = "mniLogin";
			this.mniLogin.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.mniLogin.Size = new System.Drawing.Size(45, 20);
			this.mniLogin.Text = "&Login";
			this.mniLogin.ToolTipText = "Identify  the User . . .";
			this.mniLogin.Click += new System.EventHandler(this.ClickMniLogin);
			// mniFileNo
			this.mniFileNo.Name = "mniFileNo";
			this.mniFileNo.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.mniFileNo.Size = new System.Drawing.Size(46, 20);
			this.mniFileNo.Text = "&File #";
			this.mniFileNo.ToolTipText = "Select  the  FIRM  to work  with . . .";
			this.mniFileNo.Click += new System.EventHandler(this.ClickMniFileNo);
			// mniMasters
			this.mniMasters.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mniMstClients,
				this.mni_eTdsMstDdctee,
				this.mni_eTdsMstEmplyee,
				this.mni_eTdsMstBank,
				this.toolStripSeparator1,
				this.mni_eTdsMstUserParam});
			this.mniMasters.Name = "mniMasters";
			this.mniMasters.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.mniMasters.Size = new System.Drawing.Size(61, 20);
			this.mniMasters.Text = "&Masters";
			this.mniMasters.ToolTipText = "Maintenance of All Masters . . .";
			// mniMstClients
			this.mniMstClients.Name = "mniMstClients";
			this.mniMstClients.Size = new System.Drawing.Size(181, 22);
			this.mniMstClients.Text = "Deductor";
			this.mniMstClients.Click += new System.EventHandler(this.ClickMniMstClients);
			// mni_eTdsMstDdctee
			this.mni_eTdsMstDdctee.Name = "mni_eTdsMstDdctee";
			this.mni_eTdsMstDdctee.Size = new System.Drawing.Size(181, 22);
			this.mni_eTdsMstDdctee.Text = "Deductee";
			this.mni_eTdsMstDdctee.Click += new System.EventHandler(this.ClickMni_TdsMstDdctee);
			// mni_eTdsMstEmplyee
			this.mni_eTdsMstEmplyee.Name = "mni_eTdsMstEmplyee";
			this.mni_eTdsMstEmplyee.Size = new System.Drawing.Size(181, 22);
			this.mni_eTdsMstEmplyee.Text = "Employee";
			this.mni_eTdsMstEmplyee.Click += new System.EventHandler(this.ClickMni_TdsMstEmplyee);
			// mni_eTdsMstBank
			this.mni_eTdsMstBank.Name = "mni_eTdsMstBank";
			this.mni_eTdsMstBank.Size = new System.Drawing.Size(181, 22);
			this.mni_eTdsMstBank.Text = "B a n k";
			this.mni_eTdsMstBank.Click += new System.EventHandler(this.ClickMni_TdsMstBank);
			// toolStripSeparator1
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
			this.toolStripSeparator1.Visible = false;
			// mni_eTdsMstUserParam
			this.mni_eTdsMstUserParam.Name = "mni_eTdsMstUserParam";
			this.mni_eTdsMstUserParam.Size = new System.Drawing.Size(181, 22);
			this.mni_eTdsMstUserParam.Text = "User Parameters";
			this.mni_eTdsMstUserParam.Visible = false;
			this.mni_eTdsMstUserParam.Click += new System.EventHandler(this.ClickMniMstUserPara);
			// mni_eTdsDe24Q
			this.mni_eTdsDe24Q.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mni_eTdsQrtrNo_24Q,
				this.mni_eTds24Q_Sep1,
				this.mni_eTds24Q_RawChllnDe,
				this.mni_eTds24Q_RvsdChllnDe,
				this.mni_eTds24Q_Sep2,
				this.mni_eTds24Q_TxtFvu,
				this.mni_eTds24Q_TxtFvuRvsd,
				this.mni_eTds24Q_Form27A,
				this.mni_eTds24Q_FormRet,
				this.mni_eTds24QForm16});
			this.mni_eTdsDe24Q.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mni_eTdsDe24Q.Name = "mni_eTdsDe24Q";
			this.mni_eTdsDe24Q.Size = new System.Drawing.Size(41, 20);
			this.mni_eTdsDe24Q.Text = "24Q";
			// mni_eTdsQrtrNo_24Q
			this.mni_eTdsQrtrNo_24Q.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mni_eTdsQrtrNo_24Q.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mni_eTdsQrtrNo_24Q.Items.AddRange(new object[] {
				"Quarter 1",
				"Quarter 2",
				"Quarter 3",
				"Quarter 4"});
			this.mni_eTdsQrtrNo_24Q.Name = "mni_eTdsQrtrNo_24Q";
			this.mni_eTdsQrtrNo_24Q.Size = new System.Drawing.Size(121, 21);
			// mni_eTds24Q_Sep1
			this.mni_eTds24Q_Sep1.Name = "mni_eTds24Q_Sep1";
			this.mni_eTds24Q_Sep1.Size = new System.Drawing.Size(277, 6);
			// mni_eTds24Q_RawChllnDe
			this.mni_eTds24Q_RawChllnDe.Name = "mni_eTds24Q_RawChllnDe";
			this.mni_eTds24Q_RawChllnDe.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds24Q_RawChllnDe.Text = "Challan  &&  Deductees   [Raw Data]";
			this.mni_eTds24Q_RawChllnDe.Click += new System.EventHandler(this.ClickMni_Tds24q_ChllnDe);
			// mni_eTds24Q_RvsdChllnDe
			this.mni_eTds24Q_RvsdChllnDe.Name = "mni_eTds24Q_RvsdChllnDe";
			this.mni_eTds24Q_RvsdChllnDe.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds24Q_RvsdChllnDe.Text = "Challan  &&  Deductees   [Revised]";
			this.mni_eTds24Q_RvsdChllnDe.Click += new System.EventHandler(this.ClickMni_Tds24q_RvsdChllnDe);
			// mni_eTds24Q_Sep2
			this.mni_eTds24Q_Sep2.Name = "mni_eTds24Q_Sep2";
			this.mni_eTds24Q_Sep2.Size = new System.Drawing.Size(277, 6);
			// mni_eTds24Q_TxtFvu
			this.mni_eTds24Q_TxtFvu.Name = "mni_eTds24Q_TxtFvu";
			this.mni_eTds24Q_TxtFvu.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds24Q_TxtFvu.Text = "Generate  Txt  &&  FVU";
			this.mni_eTds24Q_TxtFvu.Click += new System.EventHandler(this.ClickMni_Tds24q_TxtFvu);
			// mni_eTds24Q_TxtFvuRvsd
			this.mni_eTds24Q_TxtFvuRvsd.Name = "mni_eTds24Q_TxtFvuRvsd";
			this.mni_eTds24Q_TxtFvuRvsd.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds24Q_TxtFvuRvsd.Text = "Generate  Txt  &&  FVU   [Revised]";
			this.mni_eTds24Q_TxtFvuRvsd.Click += new System.EventHandler(this.ClickMni_eTds24q_TxtFvuRvsd);
			// mni_eTds24Q_Form27A
			this.mni_eTds24Q_Form27A.Name = "mni_eTds24Q_Form27A";
			this.mni_eTds24Q_Form27A.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds24Q_Form27A.Text = "Form  27A";
			this.mni_eTds24Q_Form27A.Click += new System.EventHandler(this.ClickMni_Tds24q_F27A);
			// mni_eTds24Q_FormRet
			this.mni_eTds24Q_FormRet.Name = "mni_eTds24Q_FormRet";
			this.mni_eTds24Q_FormRet.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds24Q_FormRet.Text = "Form  24Q";
			this.mni_eTds24Q_FormRet.Click += new System.EventHandler(this.ClickMni_Tds24q_Ret);
			// mni_eTds24QForm16
			this.mni_eTds24QForm16.Name = "mni_eTds24QForm16";
			this.mni_eTds24QForm16.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds24QForm16.Text = "Form  16";
			this.mni_eTds24QForm16.Click += new System.EventHandler(this.ClickMni_Tds24q_F16);
			// mni_eTdsDe26Q
			this.mni_eTdsDe26Q.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mni_eTdsQrtrNo_26Q,
				this.mni_eTds26Q_Sep1,
				this.mni_eTds26Q_DeBylsPys,
				this.mni_eTds26Q_DeCompute,
				this.mni_eTds26Q_ChllnGenrtn,
				this.mni_eTds26Q_IntCalcu,
				this.mni_eTds26Q_Sep2,
				this.mni_eTds26Q_ChllnPayAdv,
				this.mni_eTds26Q_BpAdj,
				this.mni_eTds26Q_Sep3,
				this.mni_eTds26Q_RawChllnDe,
				this.mni_eTds26Q_RvsdChllnDe,
				this.mni_eTds26Q_Sep4,
				this.mni_eTds26Q_TxtFvu,
				this.mni_eTds26Q_TxtFvuRvsd,
				this.mni_eTds26Q_Form27A,
				this.mni_eTds26Q_FormRet,
				this.mni_eTds26Q_Form16a});
			this.mni_eTdsDe26Q.Name = "mni_eTdsDe26Q";
			this.mni_eTdsDe26Q.Size = new System.Drawing.Size(41, 20);
			this.mni_eTdsDe26Q.Text = "2&6Q";
			this.mni_eTdsDe26Q.ToolTipText = "TDS  Non-Salary  modules  . . .";
			// mni_eTdsQrtrNo_26Q
			this.mni_eTdsQrtrNo_26Q.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mni_eTdsQrtrNo_26Q.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mni_eTdsQrtrNo_26Q.Items.AddRange(new object[] {
				"Quarter 1",
				"Quarter 2",
				"Quarter 3",
				"Quarter 4"});
			this.mni_eTdsQrtrNo_26Q.Name = "mni_eTdsQrtrNo_26Q";
			this.mni_eTdsQrtrNo_26Q.Size = new System.Drawing.Size(121, 21);
			// mni_eTds26Q_Sep1
			this.mni_eTds26Q_Sep1.Name = "mni_eTds26Q_Sep1";
			this.mni_eTds26Q_Sep1.Size = new System.Drawing.Size(277, 6);
			// mni_eTds26Q_DeBylsPys
			this.mni_eTds26Q_DeBylsPys.Name = "mni_eTds26Q_DeBylsPys";
			this.mni_eTds26Q_DeBylsPys.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds26Q_DeBylsPys.Text = "Bills / Payments";
			this.mni_eTds26Q_DeBylsPys.Click += new System.EventHandler(this.ClickMni_Tds26q_BylPay);
			// mni_eTds26Q_DeCompute
			this.mni_eTds26Q_DeCompute.Name = "mni_eTds26Q_DeCompute";
			this.mni_eTds26Q_DeCompute.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds26Q_DeCompute.Text = "TDS  Computation";
			this.mni_eTds26Q_DeCompute.Click += new System.EventHandler(this.ClickMni_Tds26q_Compute);
			// mni_eTds26Q_ChllnGenrtn
			this.mni_eTds26Q_ChllnGenrtn.Name = "mni_eTds26Q_ChllnGenrtn";
			this.mni_eTds26Q_ChllnGenrtn.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds26Q_ChllnGenrtn.Text = "Challan Generation";
			this.mni_eTds26Q_ChllnGenrtn.Click += new System.EventHandler(this.ClickMni_Tds26q_ChllnGenrtn);
			// mni_eTds26Q_IntCalcu
			this.mni_eTds26Q_IntCalcu.Name = "mni_eTds26Q_IntCalcu";
			this.mni_eTds26Q_IntCalcu.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds26Q_IntCalcu.Text = "Interest Calculation";
			this.mni_eTds26Q_IntCalcu.Click += new System.EventHandler(this.ClickMni_Tds26q_IntCal);
			// mni_eTds26Q_Sep2
			this.mni_eTds26Q_Sep2.Name = "mni_eTds26Q_Sep2";
			this.mni_eTds26Q_Sep2.Size = new System.Drawing.Size(277, 6);
			// mni_eTds26Q_ChllnPayAdv
			this.mni_eTds26Q_ChllnPayAdv.Name = "mni_eTds26Q_ChllnPayAdv";
			this.mni_eTds26Q_ChllnPayAdv.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds26Q_ChllnPayAdv.Text = "Challan Payment   [Advance]";
			this.mni_eTds26Q_ChllnPayAdv.Click += new System.EventHandler(this.ClickMni_Tds26q_ChllnAdv);
			// mni_eTds26Q_BpAdj
			this.mni_eTds26Q_BpAdj.Name = "mni_eTds26Q_BpAdj";
			this.mni_eTds26Q_BpAdj.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds26Q_BpAdj.Text = "Bill / Payment Adjustments";
			this.mni_eTds26Q_BpAdj.Click += new System.EventHandler(this.ClickMni_Tds26q_ChllnBylAdj);
			// mni_eTds26Q_Sep3
			this.mni_eTds26Q_Sep3.Name = "mni_eTds26Q_Sep3";
			this.mni_eTds26Q_Sep3.Size = new System.Drawing.Size(277, 6);
			// mni_eTds26Q_RawChllnDe
			this.mni_eTds26Q_RawChllnDe.Name = "mni_eTds26Q_RawChllnDe";
			this.mni_eTds26Q_RawChllnDe.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds26Q_RawChllnDe.Text = "Challan  &&  Deductees   [Raw Data]";
			this.mni_eTds26Q_RawChllnDe.Click += new System.EventHandler(this.ClickMni_Tds26q_ChllnDe);
			// mni_eTds26Q_RvsdChllnDe
			this.mni_eTds26Q_RvsdChllnDe.Name = "mni_eTds26Q_RvsdChllnDe";
			this.mni_eTds26Q_RvsdChllnDe.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds26Q_RvsdChllnDe.Text = "Challan  &&  Deductees   [Revised]";
			this.mni_eTds26Q_RvsdChllnDe.Click += new System.EventHandler(this.ClickMni_Tds26q_RvsdChllnDe);
			// mni_eTds26Q_Sep4
			this.mni_eTds26Q_Sep4.Name = "mni_eTds26Q_Sep4";
			this.mni_eTds26Q_Sep4.Size = new System.Drawing.Size(277, 6);
			// mni_eTds26Q_TxtFvu
			this.mni_eTds26Q_TxtFvu.Name = "mni_eTds26Q_TxtFvu";
			this.mni_eTds26Q_TxtFvu.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds26Q_TxtFvu.Text = "Generate  Txt  &&  FVU";
			this.mni_eTds26Q_TxtFvu.Click += new System.EventHandler(this.ClickMni_Tds26q_TxtFvu);
			// mni_eTds26Q_TxtFvuRvsd
			this.mni_eTds26Q_TxtFvuRvsd.Name = "mni_eTds26Q_TxtFvuRvsd";
			this.mni_eTds26Q_TxtFvuRvsd.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds26Q_TxtFvuRvsd.Text = "Generate  Txt  &&  FVU   [Revised]";
			this.mni_eTds26Q_TxtFvuRvsd.Click += new System.EventHandler(this.ClickMni_eTds26Q_TxtFvuRvsd);
			// mni_eTds26Q_Form27A
			this.mni_eTds26Q_Form27A.Name = "mni_eTds26Q_Form27A";
			this.mni_eTds26Q_Form27A.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds26Q_Form27A.Text = "Form  27A";
			this.mni_eTds26Q_Form27A.Click += new System.EventHandler(this.ClickMni_Tds26q_F27A);
			// mni_eTds26Q_FormRet
			this.mni_eTds26Q_FormRet.Name = "mni_eTds26Q_FormRet";
			this.mni_eTds26Q_FormRet.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds26Q_FormRet.Text = "Form  26Q";
			this.mni_eTds26Q_FormRet.Click += new System.EventHandler(this.ClickMni_Tds26q_Ret);
			// mni_eTds26Q_Form16a
			this.mni_eTds26Q_Form16a.Name = "mni_eTds26Q_Form16a";
			this.mni_eTds26Q_Form16a.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds26Q_Form16a.Text = "Form  16A";
			this.mni_eTds26Q_Form16a.Click += new System.EventHandler(this.ClickMni_Tds26q_F16a);
			// mni_eTdsDe27EQ
			this.mni_eTdsDe27EQ.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mni_eTdsQrtrNo_27EQ,
				this.mni_eTds27EQ_Sep1,
				this.mni_eTds27EQ_DeBylsPys,
				this.mni_eTds27EQ_DeCompute,
				this.mni_eTds27EQ_ChllnGenrtn,
				this.mni_eTds27EQ_Sep2,
				this.mni_eTds27EQ_ChllnPayAdv,
				this.mni_eTds27EQ_BpAdj,
				this.mni_eTds27EQ_Sep3,
				this.mni_eTds27EQ_RawChllnDe,
				this.mni_eTds27EQ_RvsdChllnDe,
				this.mni_eTds27EQ_Sep4,
				this.mni_eTds27EQ_TxtFvu,
				this.mni_eTds27EQ_TxtFvuRvsd,
				this.mni_eTds27EQ_Form27A,
				this.mni_eTds27EQ_FormRet,
				this.mni_eTds27EQ_Form16a});
			this.mni_eTdsDe27EQ.Name = "mni_eTdsDe27EQ";
			this.mni_eTdsDe27EQ.Size = new System.Drawing.Size(47, 20);
			this.mni_eTdsDe27EQ.Text = "2&7EQ";
			this.mni_eTdsDe27EQ.ToolTipText = "TCS modules  . . .";
			// mni_eTdsQrtrNo_27EQ
			this.mni_eTdsQrtrNo_27EQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mni_eTdsQrtrNo_27EQ.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mni_eTdsQrtrNo_27EQ.Items.AddRange(new object[] {
				"Quarter 1",
				"Quarter 2",
				"Quarter 3",
				"Quarter 4"});
			this.mni_eTdsQrtrNo_27EQ.Name = "mni_eTdsQrtrNo_27EQ";
			this.mni_eTdsQrtrNo_27EQ.Size = new System.Drawing.Size(121, 21);
			// mni_eTds27EQ_Sep1
			this.mni_eTds27EQ_Sep1.Name = "mni_eTds27EQ_Sep1";
			this.mni_eTds27EQ_Sep1.Size = new System.Drawing.Size(277, 6);
			// mni_eTds27EQ_DeBylsPys
			this.mni_eTds27EQ_DeBylsPys.Name = "mni_eTds27EQ_DeBylsPys";
			this.mni_eTds27EQ_DeBylsPys.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27EQ_DeBylsPys.Text = "Bills / Receipts";
			this.mni_eTds27EQ_DeBylsPys.Click += new System.EventHandler(this.ClickMni_Tcs27eq_BylPay);
			// mni_eTds27EQ_DeCompute
			this.mni_eTds27EQ_DeCompute.Name = "mni_eTds27EQ_DeCompute";
			this.mni_eTds27EQ_DeCompute.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27EQ_DeCompute.Text = "TCS  Computation";
			this.mni_eTds27EQ_DeCompute.Click += new System.EventHandler(this.ClickMni_Tcs27eq_Compute);
			// mni_eTds27EQ_ChllnGenrtn
			this.mni_eTds27EQ_ChllnGenrtn.Name = "mni_eTds27EQ_ChllnGenrtn";
			this.mni_eTds27EQ_ChllnGenrtn.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27EQ_ChllnGenrtn.Text = "Challan Generation";
			this.mni_eTds27EQ_ChllnGenrtn.Click += new System.EventHandler(this.ClickMni_Tcs27eq_ChllnGenrtn);
			// mni_eTds27EQ_Sep2
			this.mni_eTds27EQ_Sep2.Name = "mni_eTds27EQ_Sep2";
			this.mni_eTds27EQ_Sep2.Size = new System.Drawing.Size(277, 6);
			// mni_eTds27EQ_ChllnPayAdv
			this.mni_eTds27EQ_ChllnPayAdv.Name = "mni_eTds27EQ_ChllnPayAdv";
			this.mni_eTds27EQ_ChllnPayAdv.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27EQ_ChllnPayAdv.Text = "Challan Payment   [Advance]";
			this.mni_eTds27EQ_ChllnPayAdv.Click += new System.EventHandler(this.ClickMni_Tcs27eq_ChllnAdv);
			// mni_eTds27EQ_BpAdj
			this.mni_eTds27EQ_BpAdj.Name = "mni_eTds27EQ_BpAdj";
			this.mni_eTds27EQ_BpAdj.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27EQ_BpAdj.Text = "Bill / Receipt Adjustments";
			this.mni_eTds27EQ_BpAdj.Click += new System.EventHandler(this.ClickMni_Tcs27eq_ChllnBylAdj);
			// mni_eTds27EQ_Sep3
			this.mni_eTds27EQ_Sep3.Name = "mni_eTds27EQ_Sep3";
			this.mni_eTds27EQ_Sep3.Size = new System.Drawing.Size(277, 6);
			// mni_eTds27EQ_RawChllnDe
			this.mni_eTds27EQ_RawChllnDe.Name = "mni_eTds27EQ_RawChllnDe";
			this.mni_eTds27EQ_RawChllnDe.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27EQ_RawChllnDe.Text = "Challan  &&  Deductees   [Raw Data]";
			this.mni_eTds27EQ_RawChllnDe.Click += new System.EventHandler(this.ClickMni_Tcs27eq_ChllnDe);
			// mni_eTds27EQ_RvsdChllnDe
			this.mni_eTds27EQ_RvsdChllnDe.Name = "mni_eTds27EQ_RvsdChllnDe";
			this.mni_eTds27EQ_RvsdChllnDe.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27EQ_RvsdChllnDe.Text = "Challan  &&  Deductees   [Revised]";
			this.mni_eTds27EQ_RvsdChllnDe.Click += new System.EventHandler(this.ClickMni_Tds27eq_RvsdChllnDe);
			// mni_eTds27EQ_Sep4
			this.mni_eTds27EQ_Sep4.Name = "mni_eTds27EQ_Sep4";
			this.mni_eTds27EQ_Sep4.Size = new System.Drawing.Size(277, 6);
			// mni_eTds27EQ_TxtFvu
			this.mni_eTds27EQ_TxtFvu.Name = "mni_eTds27EQ_TxtFvu";
			this.mni_eTds27EQ_TxtFvu.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27EQ_TxtFvu.Text = "Generate  Txt  &&  FVU";
			this.mni_eTds27EQ_TxtFvu.Click += new System.EventHandler(this.ClickMni_Tcs27eq_TxtFvu);
			// mni_eTds27EQ_TxtFvuRvsd
			this.mni_eTds27EQ_TxtFvuRvsd.Name = "mni_eTds27EQ_TxtFvuRvsd";
			this.mni_eTds27EQ_TxtFvuRvsd.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27EQ_TxtFvuRvsd.Text = "Generate  Txt  &&  FVU   [Revised]";
			this.mni_eTds27EQ_TxtFvuRvsd.Click += new System.EventHandler(this.ClickMni_eTds27eq_TxtFvuRvsd);
			// mni_eTds27EQ_Form27A
			this.mni_eTds27EQ_Form27A.Name = "mni_eTds27EQ_Form27A";
			this.mni_eTds27EQ_Form27A.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27EQ_Form27A.Text = "Form  27A";
			this.mni_eTds27EQ_Form27A.Click += new System.EventHandler(this.ClickMni_Tcs27eq_F27A);
			// mni_eTds27EQ_FormRet
			this.mni_eTds27EQ_FormRet.Name = "mni_eTds27EQ_FormRet";
			this.mni_eTds27EQ_FormRet.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27EQ_FormRet.Text = "Form  27EQ";
			this.mni_eTds27EQ_FormRet.Click += new System.EventHandler(this.ClickMni_Tcs27eq_Ret);
			// mni_eTds27EQ_Form16a
			this.mni_eTds27EQ_Form16a.Name = "mni_eTds27EQ_Form16a";
			this.mni_eTds27EQ_Form16a.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27EQ_Form16a.Text = "Form  27D";
			this.mni_eTds27EQ_Form16a.Click += new System.EventHandler(this.ClickMni_Tcs27eq_F27D);
			// mni_eTdsDe27Q
			this.mni_eTdsDe27Q.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mni_eTdsQrtrNo_27Q,
				this.mni_eTds27Q_Sep1,
				this.mni_eTds27Q_RawChllnDe,
				this.mni_eTds27Q_RvsdChllnDe,
				this.mni_eTds27Q_Sep2,
				this.mni_eTds27Q_TxtFvu,
				this.mni_eTds27Q_TxtFvuRvsd,
				this.mni_eTds27Q_Form27A,
				this.mni_eTds27Q_FormRet});
			this.mni_eTdsDe27Q.Name = "mni_eTdsDe27Q";
			this.mni_eTdsDe27Q.Size = new System.Drawing.Size(41, 20);
			this.mni_eTdsDe27Q.Text = "27Q";
			// mni_eTdsQrtrNo_27Q
			this.mni_eTdsQrtrNo_27Q.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mni_eTdsQrtrNo_27Q.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mni_eTdsQrtrNo_27Q.Items.AddRange(new object[] {
				"Quarter 1",
				"Quarter 2",
				"Quarter 3",
				"Quarter 4"});
			this.mni_eTdsQrtrNo_27Q.Name = "mni_eTdsQrtrNo_27Q";
			this.mni_eTdsQrtrNo_27Q.Size = new System.Drawing.Size(121, 21);
			// mni_eTds27Q_Sep1
			this.mni_eTds27Q_Sep1.Name = "mni_eTds27Q_Sep1";
			this.mni_eTds27Q_Sep1.Size = new System.Drawing.Size(277, 6);
			// mni_eTds27Q_RawChllnDe
			this.mni_eTds27Q_RawChllnDe.Name = "mni_eTds27Q_RawChllnDe";
			this.mni_eTds27Q_RawChllnDe.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27Q_RawChllnDe.Text = "Challan  &&  Deductees   [Raw Data]";
			this.mni_eTds27Q_RawChllnDe.Click += new System.EventHandler(this.ClickMni_Tds27q_ChllnDe);
			// mni_eTds27Q_RvsdChllnDe
			this.mni_eTds27Q_RvsdChllnDe.Name = "mni_eTds27Q_RvsdChllnDe";
			this.mni_eTds27Q_RvsdChllnDe.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27Q_RvsdChllnDe.Text = "Challan  &&  Deductees   [Revised]";
			this.mni_eTds27Q_RvsdChllnDe.Click += new System.EventHandler(this.ClickMni_Tds27q_RvsdChllnDe);
			// mni_eTds27Q_Sep2
			this.mni_eTds27Q_Sep2.Name = "mni_eTds27Q_Sep2";
			this.mni_eTds27Q_Sep2.Size = new System.Drawing.Size(277, 6);
			// mni_eTds27Q_TxtFvu
			this.mni_eTds27Q_TxtFvu.Name = "mni_eTds27Q_TxtFvu";
			this.mni_eTds27Q_TxtFvu.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27Q_TxtFvu.Text = "Generate  Txt  &&  FVU";
			this.mni_eTds27Q_TxtFvu.Click += new System.EventHandler(this.ClickMni_Tds27q_TxtFvu);
			// mni_eTds27Q_TxtFvuRvsd
			this.mni_eTds27Q_TxtFvuRvsd.Name = "mni_eTds27Q_TxtFvuRvsd";
			this.mni_eTds27Q_TxtFvuRvsd.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27Q_TxtFvuRvsd.Text = "Generate  Txt  &&  FVU   [Revised]";
			this.mni_eTds27Q_TxtFvuRvsd.Click += new System.EventHandler(this.ClickMni_eTds27q_TxtFvuRvsd);
			// mni_eTds27Q_Form27A
			this.mni_eTds27Q_Form27A.Name = "mni_eTds27Q_Form27A";
			this.mni_eTds27Q_Form27A.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27Q_Form27A.Text = "Form  27A";
			this.mni_eTds27Q_Form27A.Click += new System.EventHandler(this.ClickMni_Tds27q_F27A);
			// mni_eTds27Q_FormRet
			this.mni_eTds27Q_FormRet.Name = "mni_eTds27Q_FormRet";
			this.mni_eTds27Q_FormRet.Size = new System.Drawing.Size(280, 22);
			this.mni_eTds27Q_FormRet.Text = "Form  27Q";
			this.mni_eTds27Q_FormRet.Click += new System.EventHandler(this.ClickMni_Tds27q_Ret);
			// mniAnnexures
			this.mniAnnexures.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mniAnxSalary,
				this.mniAnxDuc6A});
			this.mniAnnexures.Enabled = false;
			this.mniAnnexures.Name = "mniAnnexures";
			this.mniAnnexures.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.mniAnnexures.Size = new System.Drawing.Size(76, 20);
			this.mniAnnexures.Text = "&Annexures";
			this.mniAnnexures.ToolTipText = "Income Tax Data Entry . . .  (To be Implemented)";
			// mniAnxSalary
			this.mniAnxSalary.Name = "mniAnxSalary";
			this.mniAnxSalary.Size = new System.Drawing.Size(241, 22);
			this.mniAnxSalary.Text = "Salary";
			this.mniAnxSalary.Click += new System.EventHandler(this.ClickMniAnxSalary);
			// mniAnxDuc6A
			this.mniAnxDuc6A.Name = "mniAnxDuc6A";
			this.mniAnxDuc6A.Size = new System.Drawing.Size(241, 22);
			this.mniAnxDuc6A.Text = "Deductions  u/c  VIA / VIIIA";
			this.mniAnxDuc6A.Click += new System.EventHandler(this.ClickMniAnxDuc6A);
			// mni_eTdsRepo
			this.mni_eTdsRepo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mni_eTdsRepChllnReg,
				this.mni_eTdsRepChllnDdcteeReg,
				this.mni_eTdsRepTdsSmmry,
				this.mni_eTdsRepDdctdNotPd,
				this.mni_eTdsRep16aReg,
				this.mni_eTdsRepDisall40aReg});
			this.mni_eTdsRepo.Name = "mni_eTdsRepo";
			this.mni_eTdsRepo.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.mni_eTdsRepo.Size = new System.Drawing.Size(60, 20);
			this.mni_eTdsRepo.Text = "&Reports";
			this.mni_eTdsRepo.ToolTipText = "TDS/TCS Reports  (MIS)  . . .";
			// mni_eTdsRepChllnReg
			this.mni_eTdsRepChllnReg.Name = "mni_eTdsRepChllnReg";
			this.mni_eTdsRepChllnReg.Size = new System.Drawing.Size(234, 22);
			this.mni_eTdsRepChllnReg.Text = "Challan Register";
			this.mni_eTdsRepChllnReg.Click += new System.EventHandler(this.ClickMni_TdsRepChllnReg);
			// mni_eTdsRepChllnDdcteeReg
			this.mni_eTdsRepChllnDdcteeReg.Name = "mni_eTdsRepChllnDdcteeReg";
			this.mni_eTdsRepChllnDdcteeReg.Size = new System.Drawing.Size(234, 22);
			this.mni_eTdsRepChllnDdcteeReg.Text = "Challan Deductee Register";
			this.mni_eTdsRepChllnDdcteeReg.Click += new System.EventHandler(this.ClickMni_TdsRepChllnDdcteeReg);
			// mni_eTdsRepTdsSmmry
			this.mni_eTdsRepTdsSmmry.Name = "mni_eTdsRepTdsSmmry";
			this.mni_eTdsRepTdsSmmry.Size = new System.Drawing.Size(234, 22);
			this.mni_eTdsRepTdsSmmry.Text = "TDS Summary Report";
			this.mni_eTdsRepTdsSmmry.Click += new System.EventHandler(this.ClickMni_TdsRepSmmryReg);
			// mni_eTdsRepDdctdNotPd
			this.mni_eTdsRepDdctdNotPd.Name = "mni_eTdsRepDdctdNotPd";
			this.mni_eTdsRepDdctdNotPd.Size = new System.Drawing.Size(234, 22);
			this.mni_eTdsRepDdctdNotPd.Text = "TDS Deducted && Not Paid";
			this.mni_eTdsRepDdctdNotPd.Click += new System.EventHandler(this.ClickMni_TdsRepDdctdNotPd);
			// mni_eTdsRep16aReg
			this.mni_eTdsRep16aReg.Name = "mni_eTdsRep16aReg";
			this.mni_eTdsRep16aReg.Size = new System.Drawing.Size(234, 22);
			this.mni_eTdsRep16aReg.Text = "16A / 27D / 16 - Register";
			this.mni_eTdsRep16aReg.Click += new System.EventHandler(this.ClickMni_TdsRep16aReg);
			// mni_eTdsRepDisall40aReg
			this.mni_eTdsRepDisall40aReg.Name = "mni_eTdsRepDisall40aReg";
			this.mni_eTdsRepDisall40aReg.Size = new System.Drawing.Size(234, 22);
			this.mni_eTdsRepDisall40aReg.Text = "Disallowance u/s 40(a)";
			this.mni_eTdsRepDisall40aReg.Click += new System.EventHandler(this.ClickMni_TdsRepDisallw40aReg);
			// mniUtility
			this.mniUtility.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mniUtOpFileM,
				this.mniUtlBackup,
				this.mniUtlSingleFileBackup,
				this.tsUtlSeparator2,
				this.mniUtlKillMySsn,
				this.mniUtlFileRevise,
				this.tsUtlSeparator3,
				this.mniUtlLink,
				this.mniUtlLinkHelp});
			this.mniUtility.Name = "mniUtility";
			this.mniUtility.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.mniUtility.Size = new System.Drawing.Size(58, 20);
			this.mniUtility.Text = "&Utilities";
			this.mniUtility.ToolTipText = "Output File Maintenance, Backups, Icon Creation etc.  . . .";
			// mniUtOpFileM
			this.mniUtOpFileM.Name = "mniUtOpFileM";
			this.mniUtOpFileM.Size = new System.Drawing.Size(269, 22);
			this.mniUtOpFileM.Text = "O/p File Maintenance";
			this.mniUtOpFileM.Click += new System.EventHandler(this.ClickMniUtlOpMntnc);
			// mniUtlBackup
			this.mniUtlBackup.Name = "mniUtlBackup";
			this.mniUtlBackup.Size = new System.Drawing.Size(269, 22);
			this.mniUtlBackup.Text = "Backup All  [eTds, O/p]";
			this.mniUtlBackup.Click += new System.EventHandler(this.ClickMniBackup);
			// mniUtlSingleFileBackup
			this.mniUtlSingleFileBackup.Name = "mniUtlSingleFileBackup";
			this.mniUtlSingleFileBackup.Size = new System.Drawing.Size(269, 22);
			this.mniUtlSingleFileBackup.Text = "Backup Single  FILE #";
			this.mniUtlSingleFileBackup.Click += new System.EventHandler(this.Click_MniSingleFileBackup);
			// tsUtlSeparator2
			this.tsUtlSeparator2.Name = "tsUtlSeparator2";
			this.tsUtlSeparator2.Size = new System.Drawing.Size(266, 6);
			// mniUtlKillMySsn
			this.mniUtlKillMySsn.Name = "mniUtlKillMySsn";
			this.mniUtlKillMySsn.Size = new System.Drawing.Size(269, 22);
			this.mniUtlKillMySsn.Text = "Kill My Extra Sessions";
			this.mniUtlKillMySsn.Click += new System.EventHandler(this.ClickMniKillMySsns);
			// mniUtlFileRevise
			this.mniUtlFileRevise.Name = "mniUtlFileRevise";
			this.mniUtlFileRevise.Size = new System.Drawing.Size(269, 22);
			this.mniUtlFileRevise.Text = "Copy FILE # to New FILE #";
			this.mniUtlFileRevise.Click += new System.EventHandler(this.ClickMniUtlFileRevise);
			// tsUtlSeparator3
			this.tsUtlSeparator3.Name = "tsUtlSeparator3";
			this.tsUtlSeparator3.Size = new System.Drawing.Size(266, 6);
			// mniUtlLink
			this.mniUtlLink.Name = "mniUtlLink";
			this.mniUtlLink.Size = new System.Drawing.Size(269, 22);
			this.mniUtlLink.Text = "Create Desktop Shortcut";
			this.mniUtlLink.Click += new System.EventHandler(this.ClickMniUtlLink);
			// mniUtlLinkHelp
			this.mniUtlLinkHelp.Name = "mniUtlLinkHelp";
			this.mniUtlLinkHelp.Size = new System.Drawing.Size(269, 22);
			this.mniUtlLinkHelp.Text = "Create Desktop Shortcut   [Help]";
			this.mniUtlLinkHelp.Click += new System.EventHandler(this.ClickMniUtlLinkHelp);
			// mni_STax
			this.mni_STax.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mniSrvcTxChallan,
				this.mniSrvcTxReturn,
				this.toolStripSep_STx1,
				this.mniSrvcTxMst});
			this.mni_STax.Name = "mni_STax";
			this.mni_STax.Size = new System.Drawing.Size(52, 20);
			this.mni_STax.Text = "&S-Tax";
			this.mni_STax.ToolTipText = "Service Tax related Modules  . . .";
			// mniSrvcTxChallan
			this.mniSrvcTxChallan.Name = "mniSrvcTxChallan";
			this.mniSrvcTxChallan.Size = new System.Drawing.Size(195, 22);
			this.mniSrvcTxChallan.Text = "Service Tax Challan";
			this.mniSrvcTxChallan.Click += new System.EventHandler(this.ClickMni_SrvcTxChallan);
			// mniSrvcTxReturn
			this.mniSrvcTxReturn.Name = "mniSrvcTxReturn";
			this.mniSrvcTxReturn.Size = new System.Drawing.Size(195, 22);
			this.mniSrvcTxReturn.Text = "Service Tax Return";
			this.mniSrvcTxReturn.Click += new System.EventHandler(this.ClickMni_SrvcTxReturn);
			// toolStripSep_STx1
			this.toolStripSep_STx1.Name = "toolStripSep_STx1";
			this.toolStripSep_STx1.Size = new System.Drawing.Size(192, 6);
			// mniSrvcTxMst
			this.mniSrvcTxMst.Name = "mniSrvcTxMst";
			this.mniSrvcTxMst.Size = new System.Drawing.Size(195, 22);
			this.mniSrvcTxMst.Text = "Service Tax Master";
			this.mniSrvcTxMst.Click += new System.EventHandler(this.ClickMni_SrvcTxMst);
			// mniHelp
			this.mniHelp.Name = "mniHelp";
			this.mniHelp.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.mniHelp.Size = new System.Drawing.Size(40, 20);
			this.mniHelp.Text = "&Help";
			this.mniHelp.ToolTipText = "Help for Software Modules . . .";
			this.mniHelp.Click += new System.EventHandler(this.ClickMniHelp);
			// mniAbout
			this.mniAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mniAboutSw,
				this.mniAboutLcnsAgrmnt});
			this.mniAbout.Name = "mniAbout";
			this.mniAbout.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.mniAbout.Size = new System.Drawing.Size(49, 20);
			this.mniAbout.Text = "A&bout";
			this.mniAbout.ToolTipText = "About the Software  &  License Agreement . . .";
			// mniAboutSw
			this.mniAboutSw.Name = "mniAboutSw";
			this.mniAboutSw.Size = new System.Drawing.Size(194, 22);
			this.mniAboutSw.Text = "Software";
			this.mniAboutSw.Click += new System.EventHandler(this.ClickMniAboutSw);
			// mniAboutLcnsAgrmnt
			this.mniAboutLcnsAgrmnt.Name = "mniAboutLcnsAgrmnt";
			this.mniAboutLcnsAgrmnt.Size = new System.Drawing.Size(194, 22);
			this.mniAboutLcnsAgrmnt.Text = "License Agreement";
			this.mniAboutLcnsAgrmnt.Click += new System.EventHandler(this.ClickMniAboutLcnsAgrmnt);
			// mniAdmin
			this.mniAdmin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mniAdmin_CsUsers,
				this.mniAdmin_Utils,
				this.mniAdmin_SessionMonitoring,
				this.mniAdmin_Restore,
				this.mniAdmin_SingleFileRestore,
				this.tsAdmnSeparator1,
				this.mniAdmin_LicenseReq,
				this.mniAdmin_eTds});
			this.mniAdmin.Name = "mniAdmin";
			this.mniAdmin.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.mniAdmin.Size = new System.Drawing.Size(53, 20);
			this.mniAdmin.Text = "ADMI&N";
			this.mniAdmin.ToolTipText = "All  ADMINISTRATOR  Utilities . . .";
			// mniAdmin_CsUsers
			this.mniAdmin_CsUsers.Name = "mniAdmin_CsUsers";
			this.mniAdmin_CsUsers.Size = new System.Drawing.Size(223, 22);
			this.mniAdmin_CsUsers.Text = "eTds Users";
			this.mniAdmin_CsUsers.Click += new System.EventHandler(this.ClickMniAdmMstStaff);
			// mniAdmin_Utils
			this.mniAdmin_Utils.Name = "mniAdmin_Utils";
			this.mniAdmin_Utils.Size = new System.Drawing.Size(223, 22);
			this.mniAdmin_Utils.Text = "Utilities";
			this.mniAdmin_Utils.Click += new System.EventHandler(this.ClickMniAdmUtils);
			// mniAdmin_SessionMonitoring
			this.mniAdmin_SessionMonitoring.Name = "mniAdmin_SessionMonitoring";
			this.mniAdmin_SessionMonitoring.Size = new System.Drawing.Size(223, 22);
			this.mniAdmin_SessionMonitoring.Text = "Session Monitoring";
			this.mniAdmin_SessionMonitoring.Click += new System.EventHandler(this.ClickMniAdmMonitor);
			// mniAdmin_Restore
			this.mniAdmin_Restore.Name = "mniAdmin_Restore";
			this.mniAdmin_Restore.Size = new System.Drawing.Size(223, 22);
			this.mniAdmin_Restore.Text = "Restore Backed-up Data";
			this.mniAdmin_Restore.Click += new System.EventHandler(this.ClickMniAdmnRestore);
			// mniAdmin_SingleFileRestore
			this.mniAdmin_SingleFileRestore.Name = "mniAdmin_SingleFileRestore";
			this.mniAdmin_SingleFileRestore.Size = new System.Drawing.Size(223, 22);
			this.mniAdmin_SingleFileRestore.Text = "Restore Single FILE #";
			this.mniAdmin_SingleFileRestore.Click += new System.EventHandler(this.Click_MniSingleFileRestore);
			// tsAdmnSeparator1
			this.tsAdmnSeparator1.Name = "tsAdmnSeparator1";
			this.tsAdmnSeparator1.Size = new System.Drawing.Size(220, 6);
			// mniAdmin_LicenseReq
			this.mniAdmin_LicenseReq.Name = "mniAdmin_LicenseReq";
			this.mniAdmin_LicenseReq.Size = new System.Drawing.Size(223, 22);
			this.mniAdmin_LicenseReq.Text = "License Request";
			this.mniAdmin_LicenseReq.Click += new System.EventHandler(this.ClickMniLicenseReq);
			// mniAdmin_eTds
			this.mniAdmin_eTds.Name = "mniAdmin_eTds";
			this.mniAdmin_eTds.Size = new System.Drawing.Size(223, 22);
			this.mniAdmin_eTds.Text = "eTds Dark Room";
			this.mniAdmin_eTds.Click += new System.EventHandler(this.ClickMniAdmin_eTds);
			// tlsTax
			this.tlsTax.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tlsTax.GripMargin = new System.Windows.Forms.Padding(3);
			this.tlsTax.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsBtnCalcy,
				this.toolStripSeparator13,
				this.tsBtnCalendr,
				this.toolStripSeparator14,
				this.toolStripSeparator15,
				this.tsBtnSPad,
				this.tsBtnRef});
			this.tlsTax.Location = new System.Drawing.Point(0, 24);
			this.tlsTax.Name = "tlsTax";
			this.tlsTax.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tlsTax.Size = new System.Drawing.Size(792, 25);
			this.tlsTax.TabIndex = 3;
			this.tlsTax.Text = "Tax Tools";
			// tsBtnCalcy
			this.tsBtnCalcy.BackColor = System.Drawing.Color.Pink;
			this.tsBtnCalcy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnCalcy.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnCalcy.Image")));
			this.tsBtnCalcy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnCalcy.Name = "tsBtnCalcy";
			this.tsBtnCalcy.Size = new System.Drawing.Size(23, 22);
			this.tsBtnCalcy.Text = "Calcy";
			this.tsBtnCalcy.ToolTipText = "Calculator";
			this.tsBtnCalcy.Click += new System.EventHandler(this.ClickBtnCalcy);
			// toolStripSeparator13
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
			// tsBtnCalendr
			this.tsBtnCalendr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnCalendr.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnCalendr.Image")));
			this.tsBtnCalendr.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnCalendr.Name = "tsBtnCalendr";
			this.tsBtnCalendr.Size = new System.Drawing.Size(23, 22);
			this.tsBtnCalendr.ToolTipText = "Calendar";
			this.tsBtnCalendr.Click += new System.EventHandler(this.ClickBtnCalendar);
			// toolStripSeparator14
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
			// toolStripSeparator15
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
			// tsBtnSPad
			this.tsBtnSPad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnSPad.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSPad.Image")));
			this.tsBtnSPad.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnSPad.Name = "tsBtnSPad";
			this.tsBtnSPad.Size = new System.Drawing.Size(23, 22);
			this.tsBtnSPad.Text = "Pad";
			this.tsBtnSPad.ToolTipText = "Scribbling Pad . . .";
			this.tsBtnSPad.Click += new System.EventHandler(this.ClickBtnSPad);
			// tsBtnRef
			this.tsBtnRef.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnRef.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnRef.Image")));
			this.tsBtnRef.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnRef.Name = "tsBtnRef";
			this.tsBtnRef.Size = new System.Drawing.Size(23, 22);
			this.tsBtnRef.ToolTipText = "References . . .";
			this.tsBtnRef.Visible = false;
			// statusSTax
			this.statusSTax.AutoSize = false;
			this.statusSTax.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ssiUser,
				this.ssiFileNo,
				this.ssiStatus});
			this.statusSTax.Location = new System.Drawing.Point(0, 521);
			this.statusSTax.Name = "statusSTax";
			this.statusSTax.Size = new System.Drawing.Size(792, 22);
			this.statusSTax.TabIndex = 5;
			this.statusSTax.Text = "Tax Status";
			// ssiUser
			this.ssiUser.AutoSize = false;
			this.ssiUser.BorderStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.ssiUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ssiUser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.ssiUser.Image = ((System.Drawing.Image)(resources.GetObject("ssiUser.Image")));
			this.ssiUser.Name = "ssiUser";
			this.ssiUser.Size = new System.Drawing.Size(200, 17);
			this.ssiUser.Text = "User :";
			this.ssiUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ssiUser.ToolTipText = "Current USER Logged-in . . .";
			// ssiFileNo
			this.ssiFileNo.AutoSize = false;
			this.ssiFileNo.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.ssiFileNo.Name = "ssiFileNo";
			this.ssiFileNo.Size = new System.Drawing.Size(300, 17);
			this.ssiFileNo.Text = "File :";
			this.ssiFileNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ssiFileNo.ToolTipText = "Current working FILE # . . .";
			// ssiStatus
			this.ssiStatus.AutoSize = false;
			this.ssiStatus.Name = "ssiStatus";
			this.ssiStatus.Size = new System.Drawing.Size(150, 17);
			this.ssiStatus.Text = "Status :";
			this.ssiStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// dtpCalendar
			this.dtpCalendar.Location = new System.Drawing.Point(3, 3);
			this.dtpCalendar.Name = "dtpCalendar";
			this.dtpCalendar.Size = new System.Drawing.Size(200, 20);
			this.dtpCalendar.TabIndex = 7;
			// pnlCalendar
			this.pnlCalendar.Controls.Add(this.dtpCalendar);
			this.pnlCalendar.Location = new System.Drawing.Point(42, 52);
			this.pnlCalendar.Name = "pnlCalendar";
			this.pnlCalendar.Size = new System.Drawing.Size(207, 187);
			this.pnlCalendar.TabIndex = 8;
			this.pnlCalendar.Visible = false;
			// pnlSplashScreen
			this.pnlSplashScreen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pnlSplashScreen.BackColor = System.Drawing.Color.White;
			this.pnlSplashScreen.Controls.Add(this.lblVersion);
			this.pnlSplashScreen.Controls.Add(this.lblCsEmail);
			this.pnlSplashScreen.Controls.Add(this.lblCS);
			this.pnlSplashScreen.Controls.Add(this.lblCyravel);
			this.pnlSplashScreen.Controls.Add(this.lblLicensedTo);
			this.pnlSplashScreen.Controls.Add(this.pbxCsLogo);
			this.pnlSplashScreen.Location = new System.Drawing.Point(213, 143);
			this.pnlSplashScreen.Name = "pnlSplashScreen";
			this.pnlSplashScreen.Size = new System.Drawing.Size(393, 279);
			this.pnlSplashScreen.TabIndex = 10;
			// lblVersion
			this.lblVersion.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVersion.Location = new System.Drawing.Point(16, 256);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(361, 14);
			this.lblVersion.TabIndex = 5;
			this.lblVersion.Text = "Client Version";
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// lblCsEmail
			this.lblCsEmail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCsEmail.Location = new System.Drawing.Point(180, 72);
			this.lblCsEmail.Name = "lblCsEmail";
			this.lblCsEmail.Size = new System.Drawing.Size(124, 16);
			this.lblCsEmail.TabIndex = 4;
			this.lblCsEmail.TabStop = true;
			this.lblCsEmail.Text = "mail@bluestone.example";
			// lblCS
			this.lblCS.Font = new System.Drawing.Font("Andale Mono", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCS.Location = new System.Drawing.Point(132, 50);
			this.lblCS.Name = "lblCS";
			this.lblCS.Size = new System.Drawing.Size(239, 16);
			this.lblCS.TabIndex = 3;
			this.lblCS.Text = "B l u e s t o n e   S o f t";
			// lblCyravel
			this.lblCyravel.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCyravel.Location = new System.Drawing.Point(106, 6);
			this.lblCyravel.Name = "lblCyravel";
			this.lblCyravel.Size = new System.Drawing.Size(280, 39);
			this.lblCyravel.TabIndex = 2;
			this.lblCyravel.Text = "T A X D E S K";
			this.lblCyravel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// lblLicensedTo
			this.lblLicensedTo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblLicensedTo.BackColor = System.Drawing.SystemColors.Info;
			this.lblLicensedTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLicensedTo.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLicensedTo.Location = new System.Drawing.Point(16, 96);
			this.lblLicensedTo.Name = "lblLicensedTo";
			this.lblLicensedTo.Size = new System.Drawing.Size(361, 152);
			this.lblLicensedTo.TabIndex = 1;
			// pbxCsLogo
			this.pbxCsLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pbxCsLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbxCsLogo.Location = new System.Drawing.Point(10, 8);
			this.pbxCsLogo.Name = "pbxCsLogo";
			this.pbxCsLogo.Size = new System.Drawing.Size(92, 80);
			this.pbxCsLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbxCsLogo.TabIndex = 0;
			this.pbxCsLogo.TabStop = false;
			// Tds_FrmEntprsClient
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 543);
			this.Controls.Add(this.pnlSplashScreen);
			this.Controls.Add(this.pnlCalendar);
			this.Controls.Add(this.statusSTax);
			this.Controls.Add(this.tlsTax);
			this.Controls.Add(this.mnsMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.mnsMain;
			this.Name = "Tds_FrmEntprsClient";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " eTds   |";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
			this.mnsMain.ResumeLayout(false);
			this.mnsMain.PerformLayout();
			this.tlsTax.ResumeLayout(false);
			this.tlsTax.PerformLayout();
			this.statusSTax.ResumeLayout(false);
			this.statusSTax.PerformLayout();
			this.pnlCalendar.ResumeLayout(false);
			this.pnlSplashScreen.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbxCsLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
