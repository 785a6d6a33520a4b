/*
 * Coordinates the main MDI window of a remoting client. It builds the ITax, Bylg, Fa and Tds GUI
 * objects and the report managers, and each of them receives this instance as its
 * iClientInterface. Login success, logout and client selection drive which menu items are enabled,
 * shown or removed, and what the status bar shows. Only one child form is open at a time:
 * LoadAForm, Login and Logout close every open child first, and the splash panel comes to the
 * front whenever no child is left. The caller must assign MgrData and Props before any menu, login
 * or form call, because those paths read them directly. File and query methods send byte arrays
 * and session keys through the connection's RemoteObject.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;
using BrileNex.eTds0910.Forms;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.ITax0910.Reports;
using BrileNex.License0910.Data;
using log4net;
using tattva2.sql;
using BrileNex.Billg0910.Forms;
using System.Reflection;
using BrileNex.Fa0910.Forms;
using BrileNex.ITax0910.Library;
using BrileNex.Billg0910.Reports;
using BrileNex.Fa0910.Reports;
using BrileNex.eTds0910.Reports;

namespace BrileNex.Apps0910.Forms
{
    /// <summary>
    /// Implements iClientInterface. Each Gui* object and report manager created in the constructor
    /// gets this same instance, so one MdiManager ties together the connection, access checks,
    /// error display, form loading and menu state for the whole window.
    /// </summary>
    internal class MdiManager : iClientInterface
	{
		#region [void] [Constructor] [1] (BrileNex.Apps0910.Forms.MdiManager.MdiManager(System.Windows.Forms.Form,System.Windows.Forms.Panel,BrileNex.Apps0910.Forms.SimpleMethod))
        /// <summary>
        /// The constructor never sets this field, so it starts as default(MdiGuiManagerData), where
        /// every array and label is null. Until the caller assigns a filled struct (for example one
        /// built with the MdiGuiManagerData(Form) constructor), the foreach loops in the menu
        /// methods throw NullReferenceException. Because it is a struct field, code here reads its
        /// members in place and never works on a copy.
        /// </summary>
        public MdiGuiManagerData MgrData;

        /// <summary>
        /// The container whose MdiChildren CloseForms walks, and which LoadAForm assigns as each
        /// child's MdiParent. It is kept apart from MgrData.MdiParent, which nothing in this class
        /// reads.
        /// </summary>
        private Form MdiParent = null;                                              //Object Of the MdiContainer Form
        /// <summary>
        /// Panel brought to the front whenever no child form is open, and sent to the back just
        /// before a child is shown.
        /// </summary>
        private Panel SplashScreen = null;                                          //Object Of the Spalsh Sreen Panel
        /// <summary>
        /// Created in the constructor and handed out through Connection. Its RemoteObject carries
        /// every file, query and delete call below, and HandleException disconnects it when the
        /// server cannot be reached.
        /// </summary>
        private SrvConnectivity mConnection = null;                                 //The connection to the backend - remoting
        /// <summary>
        /// Stays null until the Props setter runs. LoadAForm reads EscapeKey with no null check, so
        /// Props has to be set before the first form is loaded.
        /// </summary>
        private ClientProps mProps = null;                                          //Object to the property parameters that can be customized for the client

        /// <summary>
        /// Raises LoginSuccess, which the constructor subscribes to. It also holds the Info
        /// (license, staff, session key) that the menu, permission and server methods read.
        /// </summary>
        private GuiAccessMgmt mAccessMgmt = null;                                   //Access Management interface - contains the login and logout & other access functionality
        /// <summary>
        /// Raises NewClient, which the constructor subscribes to. It also supplies CurrentClient
        /// and the NewParticItemsList that Logout inspects.
        /// </summary>
        private GuiITax mITax = null;                                               //Income Tax interface - contains the Bookkeeping and Compliance Management functionality
        private GuiBylg mBylg = null;                                               //Serive Tax interface - contains the Service Tax Bookkeeping and Management functionality
        private GuiFa mFa = null;                                                   //FA interface
        private GuiTds mTds = null;                                                 //ETDS interface
        private GeneralReportManager mRepMgr = null;                                //Object to the Report Manager - Generate all the Reports for the Income Tax module
        private BillingReportManager mBylgRepMgr = null;                            //Object to the Report Manager - Generate all the Reports for the Billing module
        private FaReportManager  mFaRepMgr = null;                                  //Object to the Report Manager for the FA module
        private TdsReportManager mTdsRepMgr = null;                                 //Object to the Report Manager for the ETDS module
        /// <summary>
        /// Delegate run by Logout when the user chooses to save new particulars. It may be null,
        /// and then the logout is still cancelled but no form opens.
        /// </summary>
        private SimpleMethod OpenMstParticForm = null;

		/// <summary>
		/// Only builds objects and wires events. Menu state is not touched here, because MgrData is
		/// not yet assigned when this runs.
		/// </summary>
		public MdiManager(Form pMdiParent, Panel pSplashScreen, SimpleMethod pOpenMstParticForm)
		{
            MdiParent       = pMdiParent;                    //Set the MdiParent refernce with the locally declared one
            SplashScreen    = pSplashScreen;                 //Set the SplashScreen refernce with the locally declared one
            OpenMstParticForm = pOpenMstParticForm;

            // The GUI objects are created before the report managers, and every one of them is
            // passed this partly built instance.
            mConnection     = new SrvConnectivity();         //Instantiate the object
            mAccessMgmt     = new GuiAccessMgmt(this);       //Instantiate the object
            mITax           = new GuiITax(this);             //Instantiate the object
            mBylg           = new GuiBylg(this);             //Instantiate the object
            mFa             = new GuiFa(this);               //Instantiate the object
            mTds            = new GuiTds(this);              //Instantiate the object
            //Create Folders if they do not exist (the report manager below writes to them).
            UtilsApp.CreatePathsClient();
            Utils_Gui.RaiseDgvDeleteEventsOnMono();
            // Receives the temp, reports and xml folders as DirectoryInfo objects, which is why
            // the client paths are created on the line above it.
            mRepMgr         = new GeneralReportManager(
                                    new DirectoryInfo(ConstantsPath.PathTemp), 
                                    new DirectoryInfo(ConstantsPath.PathReports), 
                                    new DirectoryInfo(ConstantsPath.PathXml), 
                                    this
                              );                            //Instantiate the object
            // Unlike the general report manager, the Billing, Fa and Tds managers get only this
            // instance and no folders.
            mBylgRepMgr     = new BillingReportManager(this);  //Instantiate the object          
            mFaRepMgr       = new FaReportManager(this);
            mTdsRepMgr      = new TdsReportManager(this);
            //Attach the login Success event of the GuiAccessManager
            mAccessMgmt.LoginSuccess += new EventHandler(AccessMgmt_LoginSuccess);

            //Attach the client selected event of the GuiITax - changes the menus and sttus bar
            this.mITax.NewClient += new EventHandler(ITax_NewClient);
		}
		#endregion 

        #region Menu & Control Handlers

        #region private void ITax_NewClient(object sender, EventArgs e)
        /// <summary>
        /// This event handler is invoked when the user has selected a new client from the ITax Gui form
        /// changes the menu options and the settings in the Parent container status bar field respectively
        /// </summary>
        /// <param name="sender">mITax object - the sender of the new client event</param>
        /// <param name="e">Argument with details of the event invoked</param>
        private void ITax_NewClient(object sender, EventArgs e)
        {
            //Call to Set the menu as per the fact the client is selected - return value is the selected client so use that
            SetClientMenus(mITax.CurrentClient);
        }
        #endregion 

        #region private void AccessMgmt_LoginSuccess(object sender, EventArgs e)
        /// <summary>
        /// The Event handler for the Login Success Event of the Gui Interface 'mAccessMgmt'
        /// Make changes to the Menu Items and the Status Bars as per the settings.
        /// </summary>
        /// <param name="sender">The 'mAccessMgmt' object - the one that invoked the event</param>
        /// <param name="e">No Arguments - Not Relevant for this event</param>
        private void AccessMgmt_LoginSuccess(object sender, EventArgs e)
        {
            //Check if the license is Valid Or if it is a demo license
            if (
                               !mAccessMgmt.Info.License.Valid &&           //license not valid - check does not have 2 license systems
                               mAccessMgmt.Info.PendingCount >= 0           //demo license - no problem the license has pending count shown 
               )
            {
                //Just show the the user the pending count connection left
                MessageBox.Show("Server Lives Left : " + mAccessMgmt.Info.PendingCount + "  !! \n\n", "Demonstration Copy . . .", 							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            #region //Now Check the Multi-Instance system associated with the licensing - DieWithDemo
            // We have to check whether the install allows multi-instance
            System.Diagnostics.Process ProcRunning = null;
            // if the install does not allow multiple instances - we have to check
            if (
                    !mAccessMgmt.Info.License.IsModuleLicensed(LicenseModule.MultiUserEdition) &&   //<2 users in the license - we have to check for multi-instance
                    UtilsApp.MultiInstance(out ProcRunning)                                         // multiple instance & not allowed
                )
            {
                //tell the user that you can not run multiple instances
                MessageBox.Show("Can Not Run Multiple Instances  !!\nThe application will now Shut Down . . .");
                //have to make sure we shut down the application
                Application.Exit();                                                         //Exit the application first
                // Application.Exit returns to this handler, so the running instance found by
                // MultiInstance is still brought to the front, and execution continues into the
                // menu setup below.
                UtilsApp.BringWindowToFront(ProcRunning);                                   //Bring the old one to the front
            }
            #endregion

            //Set the the user as logged in to the menus
            SetMenuItemsRequiringLogin(true);
            //Set the login menu text to Logout
            SetLoginMenuItemText("&Logout");
            //Set the Staff Name in the user section of the status bar
            SetStaffInfo(AccessMgmt.Info.Staff);
            //staff if Admin - Disable the restricted menus - admin can only use them
            SetMenusRequiringAdmin(AccessMgmt.Info.Staff.Staff_Id == 1);
            #region UP_Cly_Ky_Esc
            //Check if the escape key stuff for form closing is to happen . . . or NOT
            try
            {
                // Collects the full parameter list that ITax returns for an empty UserParamInfo,
                // so GetByPFixCd can look up one parameter by its code.
                UserParams lUp = new UserParams();
                lUp.AddRange(ITax.UserParamRetrieve(new UserParamInfo()).UserPrm);
                // EscapeKey becomes true only when the stored value equals "Y" exactly. "y" or "N"
                // give false. Any exception from the retrieve, the lookup or mProps is caught
                // below and leaves EscapeKey as it was.
                mProps.EscapeKey = (lUp.GetByPFixCd("UpCly_Ky_Esc").U_Value.Equals("Y"));
            }
            catch (Exception exc)
            {
                // Logged at Debug level only, and the handler returns normally, so a missing
                // parameter does not undo the login or the menu setup above.
                MdiManager.sLogger.Debug("Error on User Param Retrieve (escape key):", exc);
                //Here it means that the value has not been set
            }
            #endregion
        }
        #endregion
        
        #region private void ChildForm_CloseOnEscape(object sender, KeyEventArgs e)
        /// <summary>
        /// Attached to a child's KeyUp in LoadAForm only when Props.EscapeKey was true at load
        /// time. KeyPreview is set there so the form sees the key before its controls do.
        /// </summary>
        private void ChildForm_CloseOnEscape(object sender, KeyEventArgs e)
        {
            // Only a bare Escape counts. Alt, Ctrl or Shift held down, or a key a control already
            // marked Handled, leaves the form open.
            if (!e.Handled && !e.Alt && !e.Control && !e.Shift && e.KeyCode == Keys.Escape)
            {
                sLogger.Debug("child form close on escape key event invoked");
                
                // Marked as handled before closing, so later KeyUp subscribers skip this key.
                e.Handled = true;
                //We got to close the child form and finish with memory and stuff
                ((Form)sender).Close();
            }
        }
        #endregion

        #region private void LoadSplashScreen(object sender, FormClosedEventArgs e)
        /// <summary>
        /// FormClosed handler attached to every child in LoadAForm. It raises the splash panel
        /// after each close, including closes that CloseForms did not start.
        /// </summary>
        private void LoadSplashScreen(object sender, FormClosedEventArgs e)
        {
            //The child form is being closed, so we hae to bring back the splash screen to the front
            SplashScreen.BringToFront();
        }
        #endregion

        #endregion

        #region Status &  Menus

        #region public void SetStaffInfo(Mst_Staff pStaff)
        /// <summary>
        /// Sets the status bar field 'User: name of the staff' as per the staff object
        /// </summary>
        /// <param name="pStaff">the staff object for which to get the name from and set in status'</param>
        public void SetStaffInfo(Mst_Staff pStaff)
        {
            //Get the Staff Name
            MgrData.UserStatus.Text = (pStaff == null) ? "User:" : "User: " + pStaff.Staff_Nm;
        }
        #endregion  

        #region private void SetLoginMenuItemText(string pText)
        /// <summary>
        /// Set the 'Login' or 'Logout' menu as per 'pText'
        /// </summary>
        /// <param name="pText">The string to set in the 'Login' or 'Logout' menu</param>
        private void SetLoginMenuItemText(string pText)
        {
            // LoginMenuItem is null unless the caller assigned it, since MgrData's constructor
            // leaves it null. In that case the text change is skipped.
            if (MgrData.LoginMenuItem != null)
            {
                MgrData.LoginMenuItem.Text = pText;	
            }
        }

        #endregion

        #region private void SetMenuItemsRequiringLogin(bool pEnabled)
        /// <summary>
        /// Enables or Disables all  the Menu's that require a Login (will be the "Login" menu if the user is not loged in)
        /// </summary>
        /// <param name="pEnabled">Determines if to enable or disable the menu items</param>
        private void SetMenuItemsRequiringLogin(bool pEnabled)
        {
            // The menu methods only write Enabled or Visible and keep no state of their own, so
            // calling them again with the same flag changes nothing. An empty array, as the
            // MdiGuiManagerData constructor provides, makes the loop do nothing.
            foreach (ToolStripMenuItem lMenuItem in MgrData.MenusRequireLogin)
            {
                lMenuItem.Enabled = pEnabled;
            }
        }

        #endregion

        #region private void SetMenuItemsRequiringClient(bool pEnabled)
        /// <summary>
        /// Enables or Disables all the Menu's that require a Client (when a client is selected in 
        /// the ITax module's ClientManager (will be disabled if there is no client selected)
        /// </summary>
        /// <param name="pEnabled">Determines if to enable or disable the menu items</param>
        private void SetMenuItemsRequiringClient(bool pEnabled)
        {
            // Every client menu is set to pEnabled first. When a user is logged in, the license
            // lists below then overwrite Enabled, so an item that sits in both lists ends with the
            // license result. Example: a client is selected, so pEnabled is true, but the license
            // is invalid; an item in both MenusRequireClient and MenusRequireLicenseBasic ends up
            // disabled.
            foreach (ToolStripMenuItem lMenuItem in MgrData.MenusRequireClient)
            {
                lMenuItem.Enabled = pEnabled;
            }

            //Check if the user is Log in and enable/diable as per that and the license
            if (mAccessMgmt.IsLoggedIn)
            {
                //Get the login info for the user
                LoginInfo lInfo = mAccessMgmt.Info;
                //Loop through all the menu items and check what else needs to be done
                //For the ones requiring only basic license
                foreach (ToolStripMenuItem lMenuItem in MgrData.MenusRequireLicenseBasic)
                {
                    // Enabled only when a client is selected and the license is Valid. Either one
                    // being false disables the item.
                    lMenuItem.Enabled = (pEnabled && lInfo.License.Valid);
                }
                //For the ones requiring FA license
                foreach (ToolStripMenuItem lMenuItem in MgrData.MenusRequireLicenseFa)
                {
                    // Needs a selected client and Module_FA. Valid is not checked here; only
                    // IsModuleLicensed decides.
                    lMenuItem.Enabled = (pEnabled && lInfo.License.IsModuleLicensed(LicenseModule.Module_FA));
                }
                //For the ones requiring TDS licence
                foreach (ToolStripMenuItem lMenuItem in MgrData.MenusRequireLicenseEtds)
                {
                    // Needs a selected client and Module_ETDS.
                    lMenuItem.Enabled = (pEnabled && lInfo.License.IsModuleLicensed(LicenseModule.Module_ETDS));
                }

                //For the ones requiring TDS licence
                foreach (ToolStripMenuItem lMenuItem in MgrData.MenusRequireLicenseEtdsPart)
                {
                    // Visibility changes only under a valid license. With an invalid one, these
                    // items keep whatever Visible value they already had.
                    if (lInfo.License.Valid)
                    {
                        // The module test is inverted and acts on Visible, not Enabled. Example: a
                        // client is selected and the license is valid. If Module_ETDS_Partial is
                        // licensed, the item is hidden; if it is not, the item is shown. With no
                        // client selected (pEnabled false) it is always hidden.
                        lMenuItem.Visible = (pEnabled && !lInfo.License.IsModuleLicensed(LicenseModule.Module_ETDS_Partial));
                    }
                }

                //For the ones requiring Billing licence
                foreach (ToolStripMenuItem lMenuItem in MgrData.MenusRequireLicenseBillg)
                {
                    //Check only for the Service Billing module
                    lMenuItem.Enabled = (pEnabled && lInfo.License.IsModuleLicensed(LicenseModule.Module_Serv_Billing));
                }

                //For the ones requiring Serivce Tax Bookkeeping and management licence
                foreach (ToolStripMenuItem lMenuItem in MgrData.MenusRequireLicenseSrvTx)
                {
                    //Check only for the Service Tax Management module
                    lMenuItem.Enabled = (pEnabled && lInfo.License.IsModuleLicensed(LicenseModule.Module_SB_SM));
                }
            }
        }
        #endregion

        #region private void SetMenusRequiringAdmin(bool pEnabled)
        /// <summary>
        /// Enables or Disables all the Menu's that require Admin privilidges
        /// </summary>
        /// <param name="pEnabled">Determines if to enable or disable the menu items</param>
        private void SetMenusRequiringAdmin(bool pEnabled)
        {
            //First we remove the Menu Items which are yet to be completed from the Menu
            //Only the Admin will be able to see the menu items which are disbled
            foreach (ToolStripMenuItem lMenuItem in MgrData.MenusNotCompleted)
            {
                // Runs on every call, whatever pEnabled is. A nested item is taken out of its
                // parent menu's DropDownItems, and a top-level item out of its ToolStrip's Items.
                // An item with neither owner is left alone.
                if (lMenuItem.OwnerItem != null)
                {
                    // An owner of another ToolStripItem type is skipped, so such an item stays on
                    // its menu.
                    if (lMenuItem.OwnerItem is ToolStripMenuItem)
                    {
                        //in ownerItem is a ToolStripMenuItem Object
                        ToolStripMenuItem lOwnerMenuItem =(ToolStripMenuItem)lMenuItem.OwnerItem;

                        //if the drop dowm items of the root menu item contains the Menu item - remove it
                        if (lOwnerMenuItem.DropDownItems.Contains(lMenuItem))
                        {
                            // The Contains test means Remove only runs on a collection that still
                            // holds the item. The loop walks the MgrData array, which the removal
                            // does not change.
                            lOwnerMenuItem.DropDownItems.Remove(lMenuItem);
                        }
                    }
                }
                else if (lMenuItem.Owner != null)
                {
                    //if the drop dowm items of the root menu item contains the Menu item - remove it
                    if (lMenuItem.Owner.Items.Contains(lMenuItem))
                    {
                        // A top-level item has no OwnerItem, so it is removed from the strip that
                        // owns it.
                        lMenuItem.Owner.Items.Remove(lMenuItem);
                    }
                }
            }

            #region Multi-User support or NOT
            // Checked on every admin update, including for non-admin staff. No code in this class
            // adds removed items back, so once removed they stay gone for the rest of the session.
            if (!mAccessMgmt.Info.License.IsModuleLicensed(LicenseModule.MultiClient_Support))
            {
                //We Have to Remove all the multiclient related things 
                //All the related menu
                foreach (ToolStripMenuItem lMenuItem in MgrData.MultiClyMenus)
                {
                    if (lMenuItem.OwnerItem != null)
                    {
                        if (lMenuItem.OwnerItem is ToolStripMenuItem)
                        {
                            //in ownerItem is a ToolStripMenuItem Object
                            ToolStripMenuItem lOwnerMenuItem =(ToolStripMenuItem)lMenuItem.OwnerItem;

                            //if the drop dowm items of the root menu item contains the Menu item - remove it
                            if (lOwnerMenuItem.DropDownItems.Contains(lMenuItem))
                            {
                                lOwnerMenuItem.DropDownItems.Remove(lMenuItem);
                            }
                        }
                    }
                    else if (lMenuItem.Owner != null)
                    {
                        //if the drop dowm items of the root menu item contains the Menu item - remove it
                        if (lMenuItem.Owner.Items.Contains(lMenuItem))
                        {
                            lMenuItem.Owner.Items.Remove(lMenuItem);
                        }
                    }
                }
            }
            #endregion
            #region Enable Disable the menu's as per the privilidges
            //Enable the menu items, that requie admin privilidges
            foreach (ToolStripMenuItem lMenuItem in MgrData.MenusRequireAdmin)
            {
                // pEnabled comes from AccessMgmt_LoginSuccess, where it is true only for the staff
                // whose Staff_Id is 1.
                lMenuItem.Enabled = pEnabled;
            }
            //Loop through the license based menu item and check what is to be done
            if (mAccessMgmt.Info != null)
            {
                // Overwrites what SetMenuItemsRequiringClient set for these items. Example: a
                // non-admin logs in under a valid license, and these items go disabled here. They
                // come back only when a new client selection runs SetMenuItemsRequiringClient,
                // which sets them from client and license alone.
                foreach (ToolStripMenuItem lMenuItem in MgrData.MenusRequireLicenseBasic)
                {
                    lMenuItem.Enabled = (pEnabled && mAccessMgmt.Info.License.Valid);
                }
            }
            #endregion
        }
        #endregion

        #region public void SetClientMenus(iCustDetails pClient)
        /// <summary>
        /// Sets the status bar with the selected client details
        /// also calls the SetMenusEnabled method as per whether a client is selected or not
        /// </summary>
        /// <param name="pClient">the selected client details</param>
        public void SetClientMenus(iCustDetails pClient)
        {
            //Check if it is a null or actually needs to set 
            SetMenuItemsRequiringClient(!(pClient == null));

            //Check if the file status panel is not null
            if (MgrData.FileStatus != null)
            {
                //Check if the cleint is null
                if (pClient != null)
                {
                    // Example: a client with Cust_Cd "C01" and FullName "A B" shows "File: C01 : A
                    // B".
                    MgrData.FileStatus.Text = "File: " + pClient.Cust_Cd + " : " + pClient.FullName;
                }
                else
                {
                    // No client selected: the label keeps only its prefix.
                    MgrData.FileStatus.Text = "File:";
                }
            }
        }
        #endregion
        
        #endregion

        #region Handling the Child Forms

        #region public void LoadAForm(Form pForm)
        /// <summary>
        /// Loads the Form specified as the child Form of the MDI Container
        /// </summary>
        /// <param name="pForm">The Form Object to load into the Container</param>
        public void LoadAForm(Form pForm)
        {
            //Close all the child form - return value true if all forms closed, false if not all forms closed
            if (CloseForms())
            {
                //Send the SplashScreen toback
                SplashScreen.SendToBack();

                //Settings to close the form on escape
                pForm.KeyPreview = true;
                // Read once, when the form loads. Changing Props.EscapeKey later affects only
                // forms loaded after that.
                if (mProps.EscapeKey)
                {
                    // Each form gets its own subscription, and it ends when the form is closed and
                    // dropped.
                    pForm.KeyUp += new KeyEventHandler(ChildForm_CloseOnEscape);
                }

                //set to bring to the front when closed
                pForm.FormClosed += new FormClosedEventHandler(LoadSplashScreen);

                // Setting MdiParent puts the form in MdiParent.MdiChildren. That is how CloseForms
                // finds it, and it is also what makes it open inside the container.
                pForm.MdiParent = MdiParent;
                pForm.Show();
            }
        }
        #endregion 

        #region public bool CloseForms()
        /// <summary>
        /// Closes all the child forms open
        /// </summary>
        /// <returns>true if all the forms have been closed, false if all the forms have not been closed</returns>
        public bool CloseForms()
        {
            // Each child gets a Close request. A child that cancels its own closing stays in
            // MdiChildren.
            foreach (Form lChild in MdiParent.MdiChildren)
            {
                lChild.Close();
            }
            // The list is read again after the closes. If any child refused, the splash stays
            // behind it.
            if (MdiParent.MdiChildren.Length == 0)
            {
                SplashScreen.BringToFront();
            }
            // LoadAForm, Login and Logout all use this result to give up their work when a child
            // would not close.
            return (MdiParent.MdiChildren.Length == 0);
        }
        #endregion 

        #endregion

        #region Interface Properties
        #region public iSrvConnectivity Connection
        /// <summary>
        /// The property that gives the callers the access to things on the connection to the server
        /// </summary>
        /// <value>The object providing access to the connectivity to the server</value>
        public iSrvConnectivity Connection
        {
            // Exposed through the iSrvConnectivity interface, so callers get no access to the
            // concrete SrvConnectivity type.
            get { return mConnection; }
        }
        #endregion

        #region public ClientProps Props
        /// <summary>
        /// The property that gets/sets the client props object
        /// </summary>
        /// <value>object that is to be set/gotten</value>
        public ClientProps Props
        {
            // Must be assigned before the first LoadAForm call and before login.
            // GetMigrationService also reads IpAddresses from it.
            set { mProps = value; }
            get { return mProps; }
        }
        #endregion  

        #region public iGuiAccessMgmt AccessMgmt
        /// <summary>
        /// Property to return the Access Management interface for the caller
        /// </summary>
        /// <value>the object of the Access Management interface</value>
        public iGuiAccessMgmt AccessMgmt
        {
            // Exposed through the iGuiAccessMgmt interface. Permit reads Info and IsLoggedIn
            // through this property.
            get { return mAccessMgmt; }
        }
        #endregion
        #endregion

        #region Access Mangement Functions - Login and Logout

        #region public void LoginFailure()
        /// <summary>
        /// Closes all the child forms opened
        /// Sets the Menus as per a not loggen in user
        /// </summary>
        public void LoginFailure()
        {
            // The result is ignored, so menus and status text are reset even if some child refused
            // to close.
            CloseForms();
            // Passing null makes the user label read "User:".
            SetStaffInfo(null);
            // Clears the file label and disables client menus. If a user is still logged in, the
            // license menus are disabled as well, because pEnabled is false.
            SetClientMenus(null);
            SetMenuItemsRequiringClient(false);
            // Leaves only menus outside the login list usable, such as the Login item itself, when
            // it is not in MenusRequireLogin.
            SetMenuItemsRequiringLogin(false);
            SetLoginMenuItemText("Login");
        }
        #endregion   

        #region public void Login()
        /// <summary>
        /// Called to Open the Form to Login - if there are child forms open then will only ask for login after 
        /// the child forms are closed
        /// </summary>
        public void Login()
        {
            // If a child refuses to close, no login form opens. LoadAForm runs CloseForms again,
            // which then finds nothing to close.
            if (CloseForms())		//There will be no child forms NOW
            {
                // The login form goes through LoadAForm, so it gets the same escape-key and splash
                // handlers as any other child.
                Form lLoginForm = new FrmLogin(this);
                LoadAForm(lLoginForm);
            }
        }
        #endregion 

        #region private MstParticList NewParticItemsList { get }

        /// <summary>
        /// Shortcut to mITax's list of particulars collected during data entry. Logout asks about
        /// it and empties it.
        /// </summary>
        private MstParticList NewParticItemsList
        {
            get { return this.mITax.NewParticItemsList; }
        }

        #endregion 

        #region public void Logout()

        /// <summary>
        /// Asks about unsaved particulars first, then closes the children, resets the menus and
        /// finally logs out of the access manager. A "Yes" answer or a child that refuses to close
        /// stops the logout part-way.
        /// </summary>
        public void Logout()
        {
            // Stays true unless the user chooses to save the particulars.
            bool doLogout = true;

            // Any items in the list trigger the prompt. An empty list goes straight to the logout.
            if (NewParticItemsList.Count > 0)
            {
                DialogResult qRes = MessageBox.Show("New PARTICULARS Found during the Data Entry Session ! ! !\n\n" +
                                                    "Would you like to SAVE these Items in the PARTICULAR MASTER  ??", 
                                                    "Save New Particulars in Master ??", MessageBoxButtons.YesNo, 
                                                     MessageBoxIcon.Question , MessageBoxDefaultButton.Button1);

                if (qRes == DialogResult.Yes)
                {
                    // Choosing Yes cancels this logout, so the user has to log out again after the
                    // master form is done.
                    doLogout = false;
                    if (OpenMstParticForm != null)
                    {
                        OpenMstParticForm();
                    }
                }
                else
                {
                    // Choosing No discards the collected particulars before logging out.
                    NewParticItemsList.Clear();
                }
            }
            
            if (doLogout)
            {
                // Clears the list again, so Logout always leaves it empty, even when the prompt
                // did not show.
                NewParticItemsList.Clear();				//Just to ensure that the list of particlulars is empty now

                // Now we need to close the forms and then do the actual logout thing
                bool logout = false;

                // If any child stays open, the session is not logged out, although the particulars
                // list has already been cleared.
                if (this.CloseForms())
                {
                    // Resets forms, status text and menus before the access manager is told, so
                    // the UI shows the logged-out state even if mAccessMgmt.Logout throws.
                    LoginFailure();
                    logout = true;
                }

                if (logout)
                {
					mAccessMgmt.Logout();
					// Sets "&Login" and replaces the plain "Login" that LoginFailure just wrote.
					MgrData.LoginMenuItem.Text = "&Login";
                }
            } 
        }

        #endregion

        #endregion

        #region Error Handling

        #region public ExceptionInfo HandleException(Exception pExc)
        /// <summary>
        /// Interface Method to Figure What action needs to be done for a exception invoked
        /// </summary>
        /// <param name="pExc">The Exception Object  that needs to be converted</param>
        /// <returns>An object with the actions to be taken</returns>
        public ExceptionInfo HandleException(Exception pExc)
        {
            Exception lExc = pExc;

            // The exception is logged as it arrived, before the unwrapping below changes pExc.
            sLogger.Error("handling an exception", pExc);
            //Loop until we get the root cause for the exception
            while (pExc is SqlException && pExc.InnerException != null)
            {
                // Only SqlException layers are peeled. Example:
                // SqlException(SqlException(IOException)) ends at IOException, which no branch
                // below matches, so it is reported as unknown. A RemoteServerException on the
                // outside is kept as it is, and its inner SqlException is handled inside that
                // branch.
                pExc = pExc.InnerException;
            }
            //Create a basic ExceptionInfo
            ExceptionInfo lExcInfo = new ExceptionInfo(pExc);

            //Check if it is a RemoteError
            if (pExc is RemoteServerException)
            {
                //Error occured on the Server side -- add the fact that there was a remote server error
                lExcInfo.Caption = pExc.Message;

                //Goto the inner exception and find out what has happened
                if (pExc.InnerException is SqlException)
                {                                                       //This is an Sql Error
                    // This is the inner exception taken directly. Further nesting inside it is not
                    // unwrapped before SqlErrorCode is read.
                    SqlException lSqlExc = (SqlException)pExc.InnerException;

                    //I am figuring out what Error it is that is occuring
                    //Check if the connection is there or not
                    if (lSqlExc.SqlErrorCode == SqlErrorCode.ConnectionError)
                    {
                        // A connection failure gets a fixed text with no details or email button,
                        // since ShowDetails and SendEmail are not set in this branch.
                        lExcInfo.Caption = "Check Database Connectivity !!";
                        lExcInfo.Message = "Could not Connect to the Database !!\r\n\r\n" +
                                           "Ensure that the Database is Up & Retry . . .";
                    }
                    else
                    {
                        // Any other database error shows both the details and email buttons, and
                        // its message is built from the inner exception by UtilsErrors.
                        lExcInfo.SendEmail = true;
                        lExcInfo.ShowDetails = true;
                        lExcInfo.Message = UtilsErrors.GetMessages(pExc.InnerException);
                    }
                }
            }
            else if (pExc is ClientCountExceededException)
            {                                                       //No more sessions available on the server
                // Only caption and message are set. The remaining ExceptionInfo settings stay as
                // the constructor left them.
                lExcInfo.Caption = "Maximum Client Sessions Active !!";
                lExcInfo.Message = "More user sessions can not be created...\n" +
                                    "Contact BrileNex to Upgrade your license !!!";
            }
            else if (pExc is AuthenticationException)
            {                                                       //The username/password combination is wrong
                // Fixed text for a wrong user name or password. The exception's own message is
                // replaced.
                lExcInfo.Caption = "Authentication Exception !!";
                lExcInfo.Message = "The Username / Password given is not Correct !!\n\n" +
                                    "Please Login Correctly . . .";
            }
            else if (pExc is InvalidSessionException)
            {                                                       //the session has been invalidated - possibly due to connection / kick out
                //We have to logout, coz here the session is not valid
                Logout();
                // Logout runs inside this method, so building the error info can itself open the
                // particulars prompt and close child forms before anything is shown.
                lExcInfo.Caption = "Invalid Session Exception !!";
                lExcInfo.Message = "SESSION IS INVALID, YOU WILL HAVE TO LOGIN AGAIN . . .";
            }
            else if (pExc is ModuleLockedException)
            {
                lExcInfo.Caption = "MODULE IN USE !!";
                lExcInfo.Message = "MODULE IS IN USE BY ANOTHER USER, YOU CAN NOT ACCESS IT RIGHT NOW\n\n" +
                                    "SORRY !! For the Inconvenience . . .";
            }
            else if (pExc is ServerConnectionFailureException || pExc is System.Net.Sockets.SocketException)
            {                                                       //The server connection failure - most probably the server is not running
                // Disconnects before reporting, and a failing disconnect is ignored so the
                // ExceptionInfo is still returned.
                try { mConnection.DisconnectFromServer(); }
                catch { }
                lExcInfo.Caption = "Server Not Connected !!";
                lExcInfo.ShowDetails = true;
            }
            else if (pExc is BrileNexBaseException)
            { // BrileNex exception [CAN TRAP & POTENTIALLY RECOVER FROM]
                // Details are hidden on purpose for this exception family, and the caption and
                // message come from the ExceptionInfo constructor.
                lExcInfo.Caption = "CompuTax Error";
                lExcInfo.ShowDetails = false;
            }
            else if (pExc is ServerStatusException)
            {//Server is not ready.
                ServerStatusException ex = (ServerStatusException)pExc;
                lExcInfo.Caption = "Server is Initialising";
                // Fixed text asks the user to retry later; details and email stay as the
                // constructor set them.
                lExcInfo.Message = "Server is not ready.\nPlease try after some time";
            }
            else
            {                                                       //Unknown exception - opportunity for improveing the handling
                //Log it!
                sLogger.Error("Unhandled Error: ", pExc);
                // Unknown types get the widest reporting: details shown and an email option
                // offered, after being logged again as unhandled.
                lExcInfo.Caption = "Unknown Error has Occured !!";
                lExcInfo.SendEmail = true;
                lExcInfo.ShowDetails = true;
            }

            // This method builds the info and may disconnect or log out, but it never shows
            // anything; DisplayException does the display.
            return lExcInfo;
        }
        #endregion
        
        #region public void DisplayException(Exception exc)
        /// <summary>
        /// Displays the exception object as per what the Exception Action object dictates
        /// </summary>
        /// <param name="exc">The Exeception Object to be displayed</param>
        public void DisplayException(Exception exc)
        {
            ExceptionInfo lExcInfo = HandleException(exc);
            // OK stands in as the neutral flag when a condition is false, because OK | OK is still
            // OK. Example: ShowDetails true and SendEmail false give OK | DetailsButton.
            MessageFormButtons btns = MessageFormButtons.OK | (lExcInfo.ShowDetails ? MessageFormButtons.DetailsButton : MessageFormButtons.OK) | (lExcInfo.SendEmail ? MessageFormButtons.EmailButton : MessageFormButtons.OK);
            // Shows whatever message, caption and details HandleException produced, with the
            // buttons built above.
            MessageForm.Show(lExcInfo.Message, lExcInfo.Caption, btns, lExcInfo.Details);
        }
        #endregion
        #endregion

        #region Access Control Mechanism

        #region public ePermission Permit(eAccessMngmnt acm)
        /// <summary>
        /// Checks whether the logged in staff has access to the given area
        /// </summary>
        /// <param name="acm">the access area to check</param>
        /// <returns>the permission for the access area</returns>
        public ePermission Permit(eAccessMngmnt acm)
        {
            // acm may combine several bits, and every one of them must be present in the staff's
            // Axes_Area. Example: CheckVal 6 with StaffSuite 4 gives 6 & 4 = 4, which is not 6, so
            // the result is NotPermitted.
            long CheckVal = (long)acm;
            // Stays 0 when both checks pass, so callers compare against 0 to find that access is
            // granted.
            ePermission perm = 0;
            // With no login info the staff bit set counts as 0, which the login check below
            // catches first.
            long StaffSuite = (this.AccessMgmt.Info != null) ? this.AccessMgmt.Info.Staff.Axes_Area : 0;

            // Login is tested first, so a user who is not logged in always gets NotLoggedIn,
            // whatever acm holds.
            if (!this.AccessMgmt.IsLoggedIn)
            {
                perm = ePermission.NotLoggedIn;
            }
            else if ((CheckVal & StaffSuite) != CheckVal)
            {
                perm = ePermission.NotPermitted;
            }
            return perm;
        }
        #endregion 

        #endregion

        #region Accessing the Interfaces
        /// <summary>
        /// Module accessors return the objects built in the constructor, typed as their interfaces.
        /// </summary>
        public iGuiITax ITax
        {
            get { return mITax; }
        }
        public iGuiBylg Bylg
        {
            get { return mBylg; }
        }
        public iGuiFa Fa
        {
            get { return mFa; }
        }
        public iGuiTds Tds
        {
            get { return mTds; }
        }
        #endregion

        #region public IMigrationJob GetMigrationService()
        /// <summary>
        /// Gets the Migration Service
        /// </summary>
        /// <returns>IMigrationJob service</returns>
        public IMigrationJob GetMigrationService()
        {
            // Same parameter retrieval as at login, but here a failing lookup is not caught and
            // reaches the caller.
            UserParams lUp = new UserParams();
            lUp.AddRange(ITax.UserParamRetrieve(new UserParamInfo()).UserPrm);
            // The stored last-year address is passed on as it was stored.
            string lOldServer = lUp.GetByPFixCd("UpMc_LastYrIpAddr").U_Value;
            // Uses the first entry of Props.IpAddresses as the current server, so Props needs at
            // least one address.
            return new MigrationJob(lOldServer, this.Props.IpAddresses[0]);
        }
        #endregion 

        #region Report Management

        #region public iClientReportManager RepManager {get;}
        /// <summary>
        /// Access to the Report Manager for the Income Tax Module
        /// </summary>
        public iClientReportManager RepManager
        {
            // Returns the general report manager built in the constructor with the temp, reports
            // and xml folders.
            get { return mRepMgr; }
        }
        #endregion

        #region public iBylgReportManager BylgRepManager {get;}
        /// <summary>
        /// Access to the Report Manager for the Service Billing Module
        /// </summary>
        public iBylgReportManager BylgRepManager
        {
            // Returns the Billing report manager through its iBylgReportManager interface.
            get { return mBylgRepMgr; }
        }
        #endregion 

        #region public iFaReportManager FaRepManager { get; }
        /// <summary>
        /// Access to the Report Manager for the FA Module
        /// </summary>
        public iFaReportManager FaRepManager
        {
            // Returns the Fa report manager through its iFaReportManager interface.
            get { return mFaRepMgr; }
        }
        #endregion

        #region public iTdsReportManager TdsRepManager { get; } 
        /// <summary>
        /// Access to the Report Manager for the ETDS Module
        /// </summary>
        public iTdsReportManager TdsRepManager
        {
            // Returns the Tds report manager through its iTdsReportManager interface.
            get { return mTdsRepMgr; }
        }
        #endregion 

        #endregion

        #region Storing/Getting Files to/from Servers

        #region public void SaveFileWithServer(string pFilename, string pLocalFilePath,bool pOverwrite)
        /// <summary>
        /// Saves a file with the server - please pass in the full name (complete path) for the file on 
        /// the local machine - and the file will be saved with the server and if no file with the same 
        /// name exists or if the overwrite flag is set to true then if similarly named file on the server 
        /// is over written with the file being saved
        /// </summary>
        /// <param name="pFilename">the filename to save in the server as</param>
        /// <param name="pLocalFilePath">the path of the filename to save</param>
        /// <param name="pOverwrite">true if to overwrite if a file with the same name exists, false if 
        ///           to prompt the user</param>
        public void SaveFileWithServer(string pFilename, string pLocalFilePath, bool pOverwrite)
        {
            // The whole file is read into one array sized from FileInfo.Length, so memory use
            // equals the file size. A missing file throws at Length, before any stream is opened.
            byte[] lRes = new byte[0];
            FileStream lFileStrm = null;
            try
            {
                //Now we are to get the file to save to the server
                FileInfo lFInfo = new FileInfo(pLocalFilePath);
                lRes = new byte[lFInfo.Length];
                lFileStrm = new FileStream(lFInfo.FullName, FileMode.Open, FileAccess.Read);
                // The full content is read before the remote call, so the server receives all the
                // bytes in one call.
                lFileStrm.Read(lRes, 0, lRes.Length);

                //Now we got the byte array . . .
                //Save Showing progress is not possible - weird but have to do it over the internet
                this.mConnection.RemoteObject.SaveFileWithServer(pFilename, lRes, pOverwrite);
            }
            finally
            {
                // The finally closes the stream whether the read or the remote call failed. The
                // exception itself still reaches the caller.
                if (lFileStrm != null)
                {
                    // Errors from Close are swallowed, so they cannot hide an exception already on
                    // its way out.
                    try { lFileStrm.Close(); }
                    catch { }
                }
            }
        }
        #endregion

        #region public void SaveXmlFileWithServer(string pFilename, string pLocalFilePath,bool pOverwrite)
        /// <summary>
        /// Saves a file with the server - please pass in the full name (complete path) for the file on 
        /// the local machine - and the file will be saved with the server and if no file with the same 
        /// name exists or if the overwrite flag is set to true then if similarly named file on the server 
        /// is over written with the file being saved
        /// </summary>
        /// <param name="pFilename">the filename to save in the server as</param>
        /// <param name="pLocalFilePath">the path of the filename to save</param>
        /// <param name="pOverwrite">true if to overwrite if a file with the same name exists, false if 
        ///           to prompt the user</param>
        public void SaveXmlFileWithServer(string pFilename, string pLocalFilePath, bool pOverwrite)
        {
            // Same read-then-send steps as SaveFileWithServer, but it calls the remote XML save
            // method.
            byte[] lRes = new byte[0];
            FileStream lFileStrm = null;
            try
            {
                //Now we are to get the file to save to the server
                FileInfo lFInfo = new FileInfo(pLocalFilePath);
                lRes = new byte[lFInfo.Length];
                lFileStrm = new FileStream(lFInfo.FullName, FileMode.Open, FileAccess.Read);
                // The file is read whole, in read-only access mode, before any server call is
                // made.
                lFileStrm.Read(lRes, 0, lRes.Length);

                //Now we got the byte array . . .
                //Save Showing progress is not possible - weird but have to do it over the internet
                this.mConnection.RemoteObject.SaveXmlFileWithServer(pFilename, lRes, pOverwrite);
            }
            finally
            {
                // The stream is closed here even when the remote save throws, and that exception
                // still reaches the caller.
                if (lFileStrm != null)
                {
                    try { lFileStrm.Close(); }
                    catch { }
                }
            }
        }
        #endregion

        #region private byte[] GetFile(FileInfo lFile)
        /// <summary>
        /// Shared reader for the Tds upload overload: it returns the file's bytes, or lets the open
        /// or read exception reach the caller.
        /// </summary>
        private byte[] GetFile(FileInfo lFile)
        {
            //Get the file to be saved in local variables ( so that it can be directly accessed)
            byte[] lTxtFile = new byte[0];
            FileStream lFs = null;
            try
            {
                lTxtFile = new byte[lFile.Length];
                // Unlike the other readers, no FileAccess is passed, so the FileStream default
                // access for FileMode.Open applies.
                lFs = new FileStream(lFile.FullName, FileMode.Open);
                lFs.Read(lTxtFile, 0, lTxtFile.Length);
            }
            finally
            {
                if (lFs != null)
                {
                    try { lFs.Close(); }
                    catch { }
                }
            }
            // Reached only if the read succeeded, so the array holds the whole file.
            return lTxtFile;
        }
        #endregion 

        #region public void SaveTdsTxtFileWithServer(int pFormNo, string pFilename,FileInfo pLocalFile, bool pOverwrite)
        /// <summary>
        /// Saves the file as the form for TDS Txt file with the server
        /// </summary>
        /// <param name="pFormNo">the form number to which the TDS file is related</param>
        /// <param name="pFilename">the filename for the TDS File - the actual file name on the server - this might be different from the file name of the file name in the FileInfo</param>
        /// <param name="pLocalFile">the local FileInfo of the file on the client machine that is to be uploaded</param>
        /// <param name="pOverwrite">true if to overwrite if a file with the same name exists, false if 
        ///           to prompt the user</param>
        public void SaveTdsTxtFileWithServer(int pFormNo, string pFilename, FileInfo pLocalFile, bool pOverwrite)
        {
            //Get the file to be saved in local variables ( so that it can be directly accessed)
            byte[] lTxtFile = GetFile(pLocalFile);
            //Send the saved file to the server - using the remote object
            this.mConnection.RemoteObject.SaveTdsTxtFileWithServer(pFormNo, pFilename, lTxtFile, pOverwrite);
        }
        #endregion 

        #region public void SaveTdsTxtFileWithServer(string pFilename, eModules pModu, string pLocalFilePath,bool pOverwrite)
        /// <summary>
        /// Saves the file as the TDS Txt file for a specific module with the server
        /// </summary>
        /// <param name="pFilename">the filename to save in the server as</param>
        /// <param name="pModu">the module the file is saved for</param>
        /// <param name="pLocalFilePath">the path of the filename to save</param>
        /// <param name="pOverwrite">true if to overwrite if a file with the same name exists, false if 
        ///           to prompt the user</param>
        public void SaveTdsTxtFileWithServer(string pFilename, eModules pModu, string pLocalFilePath, bool pOverwrite)
        {
            // Same read-then-send steps again. Here the module value travels to the server along
            // with the bytes.
            byte[] lRes = new byte[0];
            FileStream lFileStrm = null;
            try
            {
                //Now we are to get the file to save to the server
                FileInfo lFInfo = new FileInfo(pLocalFilePath);
                lRes = new byte[lFInfo.Length];
                lFileStrm = new FileStream(lFInfo.FullName, FileMode.Open, FileAccess.Read);
                // The whole file content is read into memory before the remote call is made.
                lFileStrm.Read(lRes, 0, lRes.Length);

                //Now we got the byte array . . .
                this.mConnection.RemoteObject.SaveTdsTxtFileWithServer(pFilename, pModu, lRes, pOverwrite);
            }
            finally
            {
                // The stream is closed whatever happened, and errors from Close are ignored.
                if (lFileStrm != null)
                {
                    try { lFileStrm.Close(); }
                    catch { }
                }
            }
        }
        #endregion 

        #region public FileInfo GetFileFromServer(string filename)
        /// <summary>
        /// Gets the file as a FileInfo object from the server with the same name
        /// </summary>
        /// <param name="filename">the filename with which the file was stored in the server</param>
        /// <returns>a FileInfo object to the temp file location in the client machine </returns>
        public FileInfo GetFileFromServer(string filename)
        {
            FileStream lFs = null;
            // The local copy gets a "temp_" prefix in the temp folder. Example: "a.xml" becomes
            // PathTemp + separator + "temp_a.xml".
            FileInfo lFi = new FileInfo(ConstantsPath.PathTemp + Path.DirectorySeparatorChar + "temp_" + filename);
            try
            {
                //we have to tell the server we want the file
                lFs = new FileStream(lFi.FullName, FileMode.Create, FileAccess.Write);
                // The local file is created, and any earlier copy truncated, before the server is
                // asked. Exceptions from the server call reach the caller after the finally runs.
                byte[] lRes = this.mConnection.RemoteObject.GetFileFromServer(filename);
                lFs.Write(lRes, 0, lRes.Length);
                lFs.Flush();
            }
            finally
            {
                // If creating the stream threw, lFs is still null. The resulting
                // NullReferenceException is caught here and does not replace the original
                // exception.
                try { lFs.Close(); }
                catch { }

                // Refresh makes Exists and Length of the returned FileInfo match what was just
                // written.
                lFi.Refresh();
            }
            return lFi;
        }
        #endregion 

        #region public FileInfo GetTdsFileFromServer(int pForm,string pFilename)
        /// <summary>
        /// Gets the TDS file for a form as a FileInfo object from the server with the same name
        /// </summary>
        /// <param name="pForm">the form number to which the TDS file is related</param>
        /// <param name="pFilename">the filename with which the file was stored in the server</param>
        /// <returns>a FileInfo object to the temp file location in the client machine </returns>
        public FileInfo GetTdsFileFromServer(int pForm, string pFilename)
        {
            FileStream lFs = null;
            // No "temp_" prefix here. Example: "x.txt" is written to PathTemp + separator +
            // "x.txt", overwriting any file of that name.
            FileInfo lFi = new FileInfo(ConstantsPath.PathTemp + Path.DirectorySeparatorChar + pFilename);
            try
            {
                //we have to tell the server we want the file
                lFs = new FileStream(lFi.FullName, FileMode.Create, FileAccess.Write);
                // The form number and the file name are both passed to the server to choose the
                // file.
                byte[] lRes = this.mConnection.RemoteObject.GetTdsFileFromServer(pForm, pFilename);
                lFs.Write(lRes, 0, lRes.Length);
                lFs.Flush();
            }
            finally
            {
                // Same cleanup as GetFileFromServer: a null stream's exception is swallowed.
                try { lFs.Close(); }
                catch { }

                // Refresh updates the FileInfo's cached Exists and Length before it is returned.
                lFi.Refresh();
            }
            return lFi;
        }
        #endregion 

        #region public ServerFileInfo[] GetFilesSavedWithServer()
        /// <summary>
        /// Gets an array of files stored on the server as a serializable object that we have defined
        /// This gives all the files - and the various properties of the files saved on the server
        /// </summary>
        /// <returns>Array of Server objects</returns>
        public ServerFileInfo[] GetFilesSavedWithServer()
        {
            // Straight pass-through to the remote object, with no session key sent.
            return this.mConnection.RemoteObject.FilesSavedWithServer();
        }
        #endregion 

        #region public ServerFileInfo[] GetTdsFilesSavedWithServer(int pTdsModule)
        /// <summary>
        /// Gets an array of Tds files stored on the server as a serializable object that we have defined
        /// This gives all the files as per the Form the file is for (pTdsModule)
        /// </summary>
        /// <returns>Array of Server objects</returns>
        public ServerFileInfo[] GetTdsFilesSavedWithServer(int pTdsModule)
        {
            // Passes the module number as given and returns the server's array.
            return this.mConnection.RemoteObject.TdsFilesSavedWithServer(pTdsModule);
        }
        #endregion 

        #region public int SortFilesByName(ServerFileInfo lFirst, ServerFileInfo lSecond)
        /// <summary>
        /// compare routine to sort the server file info objects by name
        /// </summary>
        /// <param name="lFirst">The first object to compare</param>
        /// <param name="lSecond">The second object to compare</param>
        /// <returns>result of the object comparison</returns>
        public int SortFilesByName(ServerFileInfo lFirst, ServerFileInfo lSecond)
        {
            // Fits Comparison<ServerFileInfo>, so it can be passed to Array.Sort or List.Sort.
            // String.CompareTo compares with the current culture, and a null Name on the first
            // item throws.
            return lFirst.Name.CompareTo(lSecond.Name);
        }
        #endregion 

        #region public void DeleteOpFileFromServer(string sFileNm)
        /// <summary>
        /// Deletes the opened file from the server
        /// </summary>
        /// <param name="sFileNm">The file to delete</param>
        public void DeleteOpFileFromServer(string sFileNm)
        {
            // Reads the session key from Info, so this only works after a login has filled Info.
            this.mConnection.RemoteObject.DeleteFileFromServer(new ReqSsnObj<string>(this.mAccessMgmt.Info.SessionKey, sFileNm));   
        }
        #endregion

        #endregion

        #region public DataTable Query(string pQuery)
        /// <summary>
        /// method to execute a database query on the server and return its results
        /// poses security risk if possibility of "drop table" executed - or changing permissions
        /// </summary>
        /// <param name="pQuery">query to execute</param>
        public DataTable Query(string pQuery)
        {
            // Runs pQuery exactly as given, tagged with the session key, and returns the server's
            // DataTable.
            return this.mConnection.RemoteObject.Query(new ReqSsnObj<string>(this.mAccessMgmt.Info.SessionKey, pQuery));
        }
        #endregion 

        /// <summary>
        /// One logger is shared by all instances and named after this class's full name.
        /// </summary>
        private static ILog sLogger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
    }

    #region public struct MdiGuiManagerData
    /// <summary>
    /// Quick way to pass in all the Objects for Controls that need to be accessed by the MdiManager
    /// </summary>
    public struct MdiGuiManagerData
    {
        /// <summary>
        /// Each array is walked by the menu methods. The caller fills it with the items that belong
        /// in each group.
        /// </summary>
        public ToolStripMenuItem[] MenusRequireLogin;       //Menus that require a login to be used/executed
        public ToolStripMenuItem[] MenusRequireClient;      //Menus that require a client selected for a module
        public ToolStripMenuItem[] MenusRequireAdmin;       //Menus that require the user to be an admin - logged in at the time of login
        /// <summary>
        /// Read both by SetMenuItemsRequiringClient and by SetMenusRequiringAdmin, and whichever
        /// runs last sets Enabled.
        /// </summary>
        public ToolStripMenuItem[] MenusRequireLicenseBasic;    //Menus that require a basic license to be used
        public ToolStripMenuItem[] MenusRequireLicenseFa;   //Menu items that require FA license
        public ToolStripMenuItem[] MenusRequireLicenseEtds; //Menu items that require TDS license
        /// <summary>
        /// Used for Visible rather than Enabled: these items are hidden when the partial module is
        /// licensed.
        /// </summary>
        public ToolStripMenuItem[] MenusRequireLicenseEtdsPart; //Menu items that require TDS Partial license
        public ToolStripMenuItem[] MenusRequireLicenseBillg;    //Menus that require the client to have the Service Tax Billing License
        public ToolStripMenuItem[] MenusRequireLicenseSrvTx;    //Menus that require the client to have the Service Tax Bookkeepping & Support license
        /// <summary>
        /// Removed from their menus when MultiClient_Support is not licensed.
        /// </summary>
        public ToolStripMenuItem[] MultiClyMenus;               //Menus that require MultiClient Support as a license        
        /// <summary>
        /// Removed from their menus every time SetMenusRequiringAdmin runs.
        /// </summary>
        public ToolStripMenuItem[] MenusNotCompleted;           //Menus that are yet to be completed in the Services section - only admin can see
        /// <summary>
        /// MdiManager does not read this value; it uses the form passed to its own constructor.
        /// </summary>
        public Form MdiParent;                              //The Mdi Form object
        /// <summary>
        /// Setting this is optional for the Set methods, which check it for null. Logout writes to
        /// it without a check.
        /// </summary>
        public ToolStripMenuItem LoginMenuItem;             //Login/Logout menu item object
        /// <summary>
        /// Written by SetStaffInfo with no null check, so it must be set before login or logout.
        /// </summary>
        public ToolStripStatusLabel UserStatus;             //Object for the User Status Bar
        /// <summary>
        /// Optional: SetClientMenus skips the file label when this is null.
        /// </summary>
        public ToolStripStatusLabel FileStatus;             //Object for the File Status Bar
        public ToolStripStatusLabel GenStatus;              //Object for the General Status Bar
        /// <summary>
        /// MdiManager takes its splash panel from its own constructor, not from this field.
        /// </summary>
        public Panel SplashScreen;                          //The splash screen panel shown at all times except when child forms are shown

        /// <summary>
        /// Constructor that will be set at max sizes = 0 for the array of menu items
        /// </summary>
        /// <param name="pMdiForm">The object to the MdiContainer form</param>
        public MdiGuiManagerData(Form pMdiForm)
        {
            // Keeps the given form. Every other member gets the empty or null value set below.
            MdiParent = pMdiForm;
            // Empty arrays, unlike the nulls of default(MdiGuiManagerData), let every menu loop
            // run zero times before the caller fills them.
            MenusRequireLogin = (new ToolStripMenuItem[0]);
            MenusRequireClient = (new ToolStripMenuItem[0]);
            MenusRequireAdmin = (new ToolStripMenuItem[0]);
            MenusRequireLicenseBasic = (new ToolStripMenuItem[0]);
            MenusRequireLicenseFa = (new ToolStripMenuItem[0]);
            MenusRequireLicenseEtds = (new ToolStripMenuItem[0]);
            MenusRequireLicenseEtdsPart = (new ToolStripMenuItem[0]);
            MenusRequireLicenseBillg = (new ToolStripMenuItem[0]);
            MenusRequireLicenseSrvTx = (new ToolStripMenuItem[0]);
            MultiClyMenus = (new ToolStripMenuItem[0]);
            MenusNotCompleted = (new ToolStripMenuItem[0]);
            // All three labels start null. UserStatus must be assigned before SetStaffInfo runs.
            UserStatus = FileStatus = GenStatus = null;
            LoginMenuItem = null;
            SplashScreen = null;
        }
    }
    #endregion
}
