/*
 * Shows and edits service tax return data for each registered premise. The constructor takes the
 * data manager from the client interface and builds the designer controls. It then sets grid
 * options, button states and drop-down lists while layout is suspended. When the form is first
 * shown it loads user parameters and the registered premises, binds the premises to a combo box,
 * and forces a first selection so that premise goes through the CurrentPremise unbind-then-bind
 * cycle. Selecting a category goes through CurrentCategory, which saves and detaches the previous
 * category's clause 3 grid rows before binding the new ones. Two shared flags track pending edits
 * and ask the Shown handler to close the form.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.ComponentModel;

using tattva2;
using tattva2.forms;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;




namespace BrileNex.ITax0910.Forms
{

	internal partial class FrmSrvcTxRet : Form
		{
		#region Controls

			private TabControl				tabControl;
			private Button					btnSave;
			private Button					btnReport;
			private TabPage					tp_5B1;
			private TabPage					tp_5B2;
			private TabPage					tp_6A;
			private TabPage					tp_6B;
			private TabPage					tpMain;
			private TextBox					tbPlace;
			private Label					lblReturn_Dt_Str;
			private Label					lblPlace;
			private TextBox					tbReturn_Dt_Str;
			private Button					btnDelete;
			private Label					lblCrCenvat;
			private DataGridView			dgv_5B1;
			private Label					lblCrEdCss;
			private DataGridView			dgv_5B2;
			private Label					lblCrIsd;
			private DataGridView			dgv_6A;
			private Label					lblEdCsRcvd;
			private DataGridView			dgv_6B;
			private TabPage					tp_3F;
			private Label					lblCategory;
			private ComboBox				cmbCategory;
			private TabControl				tcClause3F;
			private TabPage					tpClause3F1;
			private Label					lblPymntMn;
			private DataGridView			dgv_3F1;
			private TabPage					tpClause3F2;
			private Label					lblPymntOthr;
			private DataGridView			dgv_3F2;
			private ComboBox				cmbPremises;
			private Label					lblPremise;
			private Label					lblDisplayCategories;
			private TextBox					tbDisplayCategories;
			private TabPage					tp_4A1;
			private TabPage					tp_4A2;
			private Label					lbl_4A1;
			private DataGridView			dgv_4A1;
			private Label					lbl_4A2;
			private DataGridView			dgv_4A2;
			private ComboBox				cmbLarge_TxPayer;
			private Label					lblLarge_TxPayer;
			private TextBox					tbLTU_City;
			private Label					lblLTU_City;
			private TextBox					tbPrmse_Cd;
			private Label					lblPrmse_Cd;
			private ComboBox				cmbConstitutn;
			private Label					lblConstitutn;
			private ComboBox				cmbXmptd_NonTxbl;
			private Label					lblXmptd_NonTxbl;
			private ComboBox				cmbMftrg_XmptGood;
			private Label					lblMftrg_XmptGood;
			private Label					lblSeperate_Acc;
			private TabPage					tp_4B;
			private Label					lbl4B;
			private DataGridView			dgv_4B;
			private DataGridViewTextBoxColumn	dgvc4B_R_Str1;
			private DataGridViewTextBoxColumn	dgvc4B_R_Str2;
			private DataGridViewTextBoxColumn	dgvc4B_R_Str3;
			private DataGridViewTextBoxColumn	dgvc4B_R_Date1_Str;
			private DataGridViewTextBoxColumn	dgvc6A_Month;
			private DataGridViewTextBoxColumn	dgvc6A_R_Amt1;
			private DataGridViewTextBoxColumn	dgvc6A_R_Amt2;
			private DataGridViewTextBoxColumn	dgvc6A_R_Amt3;
			private DataGridViewTextBoxColumn	dgvc6A_R_Amt4;
			private DataGridViewTextBoxColumn	dgvc6A_R_Amt5;
			private DataGridViewTextBoxColumn	dgvc6B_Month;
			private DataGridViewTextBoxColumn	dgvc6B_R_Amt1;
			private DataGridViewTextBoxColumn	dgvc6B_R_Amt2;
			private DataGridViewTextBoxColumn	dgvc6B_R_Amt3;
			private DataGridViewTextBoxColumn	dgvc6B_R_Amt4;
			private DataGridViewTextBoxColumn	dgvc6B_R_Amt5;
			private TabPage					tpClause3Othr;
			private Label					lbl3Othrs;
			private DataGridView			dgv_3Othr;
			private DataGridViewComboBoxColumn	dgvc3_R_Amt1;
			private DataGridViewTextBoxColumn	dgvc3_R_Str1;
			private DataGridViewComboBoxColumn	dgvc3_R_Amt2;
			private DataGridViewTextBoxColumn	dgvc3_R_Str2;
			private DataGridViewTextBoxColumn	dgvc3_R_Str3;
			private DataGridViewTextBoxColumn	dgvc3_R_Str4;
			private DataGridViewTextBoxColumn	dgvc3_R_Str5;
			private DataGridViewComboBoxColumn	dgvc3_R_Amt3;
			private DataGridViewTextBoxColumn	dgvc3_R_Str6;
			private ComboBox				cmbOrgnl_Rvsd;
			private Label					lblOrgnl_Rvsd;
			private ComboBox				cmbSeperate_Acc;
			private DataGridViewTextBoxColumn	dgvc3F1_Month;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt1;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt2;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt3;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt4;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt5;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt6;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt7;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt8;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt9;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt10;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt11;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt12;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt13;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt15;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt16;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt17;
			private DataGridViewTextBoxColumn	dgvc3F1_R_Amt18;
			private DataGridViewTextBoxColumn	dgvc3F2_Month;
			private DataGridViewTextBoxColumn	dgvc3F2_R_Amt1;
			private DataGridViewTextBoxColumn	dgvc3F2_R_Amt2;
			private DataGridViewTextBoxColumn	dgvc3F2_R_Amt3;
			private DataGridViewTextBoxColumn	dgvc3F2_R_Amt4;
			private DataGridViewTextBoxColumn	dgvc3F2_R_Amt5;
			private DataGridViewTextBoxColumn	dgvc3F2_R_Amt6;
			private DataGridViewTextBoxColumn	dgvc3F2_R_Amt7;
			private DataGridViewTextBoxColumn	dgvc5B2_Month;
			private DataGridViewTextBoxColumn	dgvc5B2_R_Amt1;
			private DataGridViewTextBoxColumn	dgvc5B2_R_Amt2;
			private DataGridViewTextBoxColumn	dgvc5B2_R_Amt3;
			private DataGridViewTextBoxColumn	dgvc5B2_R_Amt4;
			private DataGridViewTextBoxColumn	dgvc5B2_R_Amt5;
			private DataGridViewTextBoxColumn	dgvc5B2_R_Amt6;
			private DataGridViewTextBoxColumn	dgvc5B2_R_Amt7;
			private DataGridViewTextBoxColumn	dgvc5B2_R_Amt8;
			private DataGridViewTextBoxColumn	dgvc5B2_R_Amt9;
			private DataGridViewTextBoxColumn	dgvc5B2_R_Amt10;
			private DataGridViewTextBoxColumn	dgvc5B2_R_Amt11;
			private DataGridViewTextBoxColumn	dgvc5B2_R_Amt12;
			private DataGridViewTextBoxColumn	dgvc5B2_R_Amt13;
			private DataGridViewTextBoxColumn	dgvc4A1_Month;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt1;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt2;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt23;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt3;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt4;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt5;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt6;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt24;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt7;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt8;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt9;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt10;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt25;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt11;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt12;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt13;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt14;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt15;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt16;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt17;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt18;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt19;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt20;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt21;
			private DataGridViewTextBoxColumn	dgvc4A1_R_Amt22;
			private DataGridViewTextBoxColumn	dgvc5B1_Month;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Amt1;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Amt2;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Amt3;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Amt4;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Amt5;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Amt6;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Amt7;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Amt8;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Amt9;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Amt10;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Amt11;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Am12;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Amt15;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Amt13;
			private DataGridViewTextBoxColumn	dgvc5B1_R_Amt14;
			private DataGridViewTextBoxColumn	dgvc4A2_Month;
			private DataGridViewTextBoxColumn	dgvc4A2_R_Amt1;
			private DataGridViewTextBoxColumn	dgvc4A2_R_Str5;
			private DataGridViewTextBoxColumn	dgvc4A2_R_Date5_Str;
			private DataGridViewTextBoxColumn	dgvc4A2_R_Str1;
			private DataGridViewTextBoxColumn	dgvc4A2_R_Date1_Str;
			private DataGridViewTextBoxColumn	dgvc4A2_R_Str2;
			private DataGridViewTextBoxColumn	dgvc4A2_R_Date2_Str;
			private DataGridViewTextBoxColumn	dgvc4A2_R_Str3;
			private DataGridViewTextBoxColumn	dgvc4A2_R_Date3_Str;
			private DataGridViewTextBoxColumn	dgvc4A2_R_Str4;
			private DataGridViewTextBoxColumn	dgvc4A2_R_Date4_Str;
			private TabPage					tp_5AA;
			private Label					lblOpted_C_Cr;
			private ComboBox				cmbOpted_10pc;
			private Label					lblOpted_10pc;
			private ComboBox				cmbOpted_C_Cr;
			private Label					lblRule6_3;
			private DataGridView			dgv_5AA;
			private DataGridViewTextBoxColumn	dgvc5AA_Month;
			private DataGridViewTextBoxColumn	dgvc5AA_R_Amt1;
			private DataGridViewTextBoxColumn	dgvc5AA_R_Amt2;
			private DataGridViewTextBoxColumn	dgvc5AA_R_Amt3;
			private DataGridViewTextBoxColumn	dgvc5AA_R_Amt4;
			private DataGridViewTextBoxColumn	dgvc5AA_R_Amt7;
			private DataGridViewTextBoxColumn	dgvc5AA_R_Str1;
			private DataGridViewTextBoxColumn	dgvc5AA_R_Date1_Str;
			private GroupBox				gbx5A;
			private GroupBox				gbxSTRP_Name;
			private TextBox					tbSTRP_No;
			private Label					lblSTRP_No;
			private TextBox					tbSTRP_Name;
			private Label					lblSTRP_Name;

			private IContainer				components = null;
		#endregion

		#region Class-Variabales

			/// <summary>
			/// Tracks edits raised through the grids' CellValueChanged handler; ShownFrmSTxRet
			/// clears it after the first premise is bound so that initial binding does not count as
			/// an edit.
			/// </summary>
			private Boolean					mControlsChanged = false;
			/// <summary>
			/// Raised by RetrieveData when no premises exist or retrieval throws; ShownFrmSTxRet
			/// checks it right after retrieval and closes the form, so a form with nothing to bind
			/// is closed as soon as it is shown.
			/// </summary>
			private Boolean					mCloseThisForm = false;

			private iClientInterface		mClientInterface = null;
			/// <summary>
			/// Data manager taken from the client interface's ITax member; RetrieveData uses it for
			/// user parameters and for the return info with its premises.
			/// </summary>
			private iGuiITax				mDataMngr = null;

			private BindingList<SrvcTax_Ret_Mn>	mblReturns = new BindingList<SrvcTax_Ret_Mn> ();
			/// <summary>
			/// Both FormBinding instances are built over this form in CustomInitialize, but only
			/// mFormReturn has SetDataAttributes called on it there.
			/// </summary>
			private FormBinding<SrvcTax_Ret_Mn>	mFormReturn = null;
			private FormBinding<SrvcTax_Ret_Mn>	bfBlankCategory = null;

			private String					mPlace = String.Empty;

			private SrvcTax_Mst				mCurrentPremise = null;
			private SrvcTaxRetMnColl		mCategories = new SrvcTaxRetMnColl ();
			/// <summary>
			/// Category whose lists are bound to the clause 3 grids; it is null after
			/// UnbindCategory and stays null when a null category is assigned.
			/// </summary>
			private SrvcTax_Ret_Mn			mCurrentCategory = null;
		#endregion

		#region Constructors

		/// <summary>
		/// pClientInterface must not be null, because its ITax member is read before any control
		/// exists; CustomInitialize must follow InitializeComponent because it configures the
		/// designer controls.
		/// </summary>
		public FrmSrvcTxRet ( iClientInterface pClientInterface )
			{
			// Set the References to the Outer Environment.
			mClientInterface = pClientInterface;
			mDataMngr = mClientInterface.ITax;

			// Display Designer-Generated Interface.
			InitializeComponent ();

			// Let our Custom Code perform the final Initialization of the Form.
			CustomInitialize ();
			} // end-Constructors:

	#endregion

		#region Private Methods
	
		/// <summary>
		/// All settings are applied between SuspendLayout and ResumeLayout(false), so the many
		/// property changes cause no intermediate layout passes; buttons start disabled and are
		/// changed only elsewhere.
		/// </summary>
		private void CustomInitialize ()
			{
			// Start Form Display Done.
			this.SuspendLayout ();

			// Instantiate a FormBinding<SrvcTx_Ret_Mn> object to Control all Binding Operations.
			mFormReturn = new FormBinding<SrvcTax_Ret_Mn> ( this );
			bfBlankCategory = new FormBinding<SrvcTax_Ret_Mn> ( this );

			// Register all DataGridView Controls to trigger a ControlsChanged Event . . .
			dgv_6B.AutoGenerateColumns     = dgv_6A.AutoGenerateColumns  = dgv_5B2.AutoGenerateColumns = dgv_5B1.AutoGenerateColumns = dgv_5AA.AutoGenerateColumns = dgv_4B.AutoGenerateColumns				= 
			dgv_4A2.AutoGenerateColumns    = dgv_4A1.AutoGenerateColumns = dgv_3Othr.AutoGenerateColumns = dgv_3F2.AutoGenerateColumns = dgv_3F1.AutoGenerateColumns = false;
		
			// The chained assignment above turns off AutoGenerateColumns on every grid, so bound
			// lists show only the designer columns; every grid then reports cell edits to the same
			// ControlsChangedHandler.
			this.dgv_3Othr.CellValueChanged += new DataGridViewCellEventHandler ( ControlsChangedHandler );
			this.dgv_3F1.CellValueChanged += new DataGridViewCellEventHandler ( ControlsChangedHandler );
			this.dgv_3F2.CellValueChanged += new DataGridViewCellEventHandler ( ControlsChangedHandler );
			this.dgv_4A1.CellValueChanged += new DataGridViewCellEventHandler ( ControlsChangedHandler );
			this.dgv_4A2.CellValueChanged += new DataGridViewCellEventHandler ( ControlsChangedHandler );
			this.dgv_4B.CellValueChanged += new DataGridViewCellEventHandler ( ControlsChangedHandler );
			this.dgv_5AA.CellValueChanged += new DataGridViewCellEventHandler ( ControlsChangedHandler );
			this.dgv_5B1.CellValueChanged += new DataGridViewCellEventHandler ( ControlsChangedHandler );
			this.dgv_5B2.CellValueChanged += new DataGridViewCellEventHandler ( ControlsChangedHandler );
			this.dgv_6A.CellValueChanged += new DataGridViewCellEventHandler ( ControlsChangedHandler );
			this.dgv_6B.CellValueChanged += new DataGridViewCellEventHandler ( ControlsChangedHandler );
			// Mono raises CellValidated before it sets the typed value: the sums of a row follow
			// the value once it is set.
			Utils_Gui.HandleAfterCommitOnMono ( this.dgv_3F1, CllVldtdDgv_3F1 );
			Utils_Gui.HandleAfterCommitOnMono ( this.dgv_3F2, CllVldtdDgv_3F2 );
			Utils_Gui.HandleAfterCommitOnMono ( this.dgv_5AA, CllVldtdDgv_5AA );
			Utils_Gui.HandleAfterCommitOnMono ( this.dgv_5B1, CllVldtdDgv_5B1 );
			Utils_Gui.HandleAfterCommitOnMono ( this.dgv_5B2, CllVldtdDgv_5B2 );



		// Set the Controls at Default Values.
			Utils_Gui.SetFormProperties ( this, ConstantsGui.KlrForm, null, null );

			// Save starts disabled, and RetrieveData disables it again after the first premise is
			// bound, so it stays off until an edit is reported.
			Utils_Gui.SetButtonProperties (
				/* pButton		: */ btnSave,
				/* pToolTip		: */ Messages.Gui_ToolTip_BtnSave,
				/* pEnabled		: */ false,
				/* pBackColor	: */ ConstBttn.KlrSave,
				/* pButtonName	: */ "btnSave",
				/* pCursor		: */ Cursors.Hand	);
			
			Utils_Gui.SetButtonProperties (
				/* pButton		: */ btnDelete,
				/* pToolTip		: */ "Delete the Return For Selected Premises . . .",
				/* pEnabled		: */ false,
				/* pBackColor	: */ ConstBttn.KlrDelete,
				/* pButtonName	: */ "btnDelete",
				/* pCursor		: */ Cursors.Hand	);

			// The ToolTip is created locally and not kept in a field; it attaches hints to the
			// premise and category combos only.
			ToolTip tt = new ToolTip ();
				tt.SetToolTip ( this.cmbPremises, "Select the Premises to work with . . ." );
				tt.SetToolTip ( this.cmbCategory, "Pick-up the Selected Premises Category . . ." );

				

				
			Utils_Gui.SetButtonProperties (
				/* pButton		: */ btnReport,
				/* pToolTip		: */ Messages.Gui_ToolTip_BtnReport,
				/* pEnabled		: */ false,
				/* pBackColor	: */ ConstBttn.KlrReport,
				/* pButtonName	: */ "btnReport",
				/* pCursor		: */ Cursors.Hand	);

			// The main page, the three clause 3 sub-pages and the clause 4 to 6 pages all receive
			// the same screen colour.
			Utils_Gui.SetTabPgKlr ( new TabPage[] { tpMain, tpClause3F1, tpClause3F2, tpClause3Othr, tp_4A1, tp_4A2, tp_4B,
												tp_5AA, tp_5B1, tp_5B2, tp_6A, tp_6B },
													ConstantsGui.KlrScrn_DE, ""	);




			mFormReturn.SetDataAttributes ();
			/* Load DropDown Lists into the Controls. */
			List<ListControlItem> l = new List<ListControlItem> ();

			// The parameter collection is indexed by the prefix and by p.Length + 3, which is 5 +
			// 3 = 8 here; every returned Parameter whose P_Fix_Cd is not "100" becomes a category
			// item that shows P_Items and holds P_Fix_Cd.
			String p = "STxCd";
			foreach ( Parameter x in ((ParamColl) MasterParams.Instance)[p, p.Length + 3] )
				if ( !x.P_Fix_Cd.Equals ( "100" ) )
					l.Add ( new ListControlItem ( x.P_Items, x.P_Fix_Cd ) );

			ListControlItem.AssignListToListControl ( this.cmbCategory, l );

			ListControlItem.AssignListToListControl ( this.cmbLarge_TxPayer, UtilsApp.YesNoList () );
			// Constitution and original-or-revised combos get description and value pairs from
			// their STx_ types, built with false as the last argument.
			ListControlItem.AssignListToListControl ( this.cmbConstitutn, UtilsApp.StringPairs (STx_Status.sDesc, STx_Status.iValue, false) );
			ListControlItem.AssignListToListControl ( this.cmbOrgnl_Rvsd, UtilsApp.StringPairs (STx_OrglRvsd.sDesc, STx_OrglRvsd.iValue, false) );

			// The three combo columns of the clause 3 others grid get value lists: the first gets
			// service status pairs, the other two get YesNoList(false).
			ListControlItem.AssignListToDgvcCombo ( this.dgvc3_R_Amt1, UtilsApp.StringPairs(STx_SrvcStatus.sDesc, STx_SrvcStatus.iValue, false)	);
			ListControlItem.AssignListToDgvcCombo ( this.dgvc3_R_Amt3, UtilsApp.YesNoList(false)	);
			ListControlItem.AssignListToDgvcCombo ( this.dgvc3_R_Amt2, UtilsApp.YesNoList(false) );
				
			ListControlItem.AssignListToListControl ( this.cmbXmptd_NonTxbl, UtilsApp.YesNoList () );
			ListControlItem.AssignListToListControl ( this.cmbMftrg_XmptGood, UtilsApp.YesNoList () );
			ListControlItem.AssignListToListControl ( this.cmbSeperate_Acc, UtilsApp.YesNoList () );

			// The two option combos on the 5AA page use YesNoList(true), while the other yes/no
			// combos above use the parameterless form.
			ListControlItem.AssignListToListControl ( this.cmbOpted_10pc, UtilsApp.YesNoList (true) );
			ListControlItem.AssignListToListControl ( this.cmbOpted_C_Cr, UtilsApp.YesNoList (true) );

			

			/* We are done with the Form Display. */
			this.ResumeLayout ( false );

			}  // end-CustomInitialize ()

		/// <summary>
		/// Order matters: the tab pages are cycled before retrieval, the close flag is read only
		/// after RetrieveData has had the chance to set it, and the edit flag is cleared last so
		/// changes raised while binding the first premise are not kept.
		/// </summary>
		private void ShownFrmSTxRet ( object sender, EventArgs e )
			{
			Utils_Gui.CycleThroughTabPages ( this.tabControl );
			RetrieveData ();
			if ( mCloseThisForm )
					this.Close ();
			mControlsChanged = false;
			}
		/// <summary>
		/// Reads user parameters to fill mPlace, then fetches the return info and binds its
		/// premises. Any exception from either call is shown through the client interface and marks
		/// the form for closing; the later reset of ControlsChanged and the save button is then
		/// skipped.
		/// </summary>
		private void RetrieveData ()
			{
			try
				{
				UserParams up = new UserParams ();
				up.AddRange ( mDataMngr.UserParamRetrieve ( new UserParamInfo () ).UserPrm );

				mPlace = up.GetByPFixCd ( "UpFi_Place" ).U_Value;

				SrvcTaxRetInfo ri = mDataMngr.STaxRetRetrieve ( new SrvcTaxRetInfo() );
				// A null and an empty premise array are handled alike: nothing is bound, the close
				// flag is raised and the user is told to create a registered premise first.
				if ( ri.Premises == null || ri.Premises.Length == 0 )
					{
					mCloseThisForm = true;
					MessageBox.Show ( "Create a Registered Premise from Service Tax Master & Proceeed . . ." , "No Registered Premises Found !!" , MessageBoxButtons.OK , MessageBoxIcon.Hand );
					}  // end-if
				else
					{
					// Bind the RegisteredPremises Collection for Selection and Navigation . . .
					this.cmbPremises.DataSource = ri.Premises;
					this.cmbPremises.DisplayMember = "RegNo_Premise";
					// The handler is attached only after DataSource is set, so the selection
					// change raised while the data source is attached does not reach it.
					this.cmbPremises.SelectedIndexChanged += new EventHandler ( this.SicCmbPremises );
					// Setting -1 and then 0 forces a SelectedIndexChanged even when binding
					// already left the index at 0; SicCmbPremises ignores the -1 step, and the 0
					// step binds the first premise through CurrentPremise.
					this.cmbPremises.SelectedIndex = -1;
					this.cmbPremises.SelectedIndex = 0;
					}  // end-else

				// Cleared after the first premise has been bound, so that binding leaves the form
				// neither marked as edited nor with Save enabled.
				ControlsChanged = false;
				this.btnSave.Enabled = false;
				}  // end-Try
			catch ( Exception e )
				{ mClientInterface.DisplayException ( e );
				mCloseThisForm = true; }
			}  // end-RetrieveData
		/// <summary>
		/// No ValueMember is set on cmbPremises, so SelectedValue returns the selected item itself,
		/// and the cast to SrvcTax_Mst depends on that. Index -1 occurs during the reset step in
		/// RetrieveData and is skipped.
		/// </summary>
		private void SicCmbPremises ( object sender, EventArgs e )
			{
			if ( this.cmbPremises.SelectedIndex == -1 )
				return;

			this.CurrentPremise = (SrvcTax_Mst) this.cmbPremises.SelectedValue;

			} // end-SicCmbPremises

		#endregion Private Methods

		#region CurrentPremise
		/// <summary>
		/// The setter calls BindPremise with the new value only when UnbindPremise returns true;
		/// when it returns false, the new premise is not bound.
		/// </summary>
		public SrvcTax_Mst CurrentPremise
			{ get { return mCurrentPremise; }
			set
				{
					if ( this.UnbindPremise () )
					this.BindPremise ( value );
				} // end-set
			} // end-CurrentPremise
		#endregion CurrentPremise


		#region CurrentCategory
		/// <summary>
		/// Assigning a category always runs UnbindCategory first, which saves and detaches the
		/// current one; there is no equality check, so assigning the same object again repeats the
		/// save and rebind.
		/// </summary>
		public SrvcTax_Ret_Mn CurrentCategory
			{ get { return mCurrentCategory; }
			set
				{
					if ( this.UnbindCategory () )
					this.BindCategory ( value );
				} // end-set
			} // end-Current

		/// <summary>
		/// For a null value the method returns at once, and mCurrentCategory stays null because
		/// UnbindCategory has already cleared it, so the clause 3 grids remain without a data
		/// source. Otherwise the field is set first, because the grid bindings below read their
		/// lists from it.
		/// </summary>
		private void BindCategory ( SrvcTax_Ret_Mn value )
			{
			if ( value == null )
				return;

			mCurrentCategory = value;

		// 3F Clause
			BindOthrInGrid ( dgv_3F1, mCurrentCategory.Othr_3F1 );
			BindOthrInGrid ( dgv_3F2, mCurrentCategory.Othr_3F2 );

		// 3 Others
			BindOthrInGrid ( dgv_3Othr, mCurrentCategory.Othr_3Othr, 1 );
			}  // end-BindCategory()
		
		/// <summary>
		/// SaveCurrentCategory runs while the grids are still bound to the current category's
		/// lists, before their DataSource is cleared and the field set to null. When no category is
		/// current, nothing is saved or detached. Both branches set ret to true, so the
		/// CurrentCategory setter always goes on to BindCategory.
		/// </summary>
		private Boolean UnbindCategory ()
			{
			Boolean ret = false;
			if ( CurrentCategory != null )
				{
				SaveCurrentCategory ();

				// Unbind "CurrentCategory" Data from the Controls.

				// 3 others
				this.dgv_3Othr.DataSource = null;

				// 3F Clauses
				this.dgv_3F1.DataSource = this.dgv_3F2.DataSource = null;				

				ret = true;
				mCurrentCategory = null;
				}  // end-if
			else
				ret = true;


			return ret;
			}  // end-UnbindCategory()




		#endregion CurrentCategory



		}  // end-class-FrmSTxRet
	} // End-Namespace
