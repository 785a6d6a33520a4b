/*
 * Builds three kinds of client report from one tabbed form: a custom query over client master
 * tables, a total-income summary over saved income items, and a pick from fixed predefined
 * reports. The constructor fills the column and income-item trees and the condition combos. When
 * the form is first shown, clients and groups are loaded and the file and group filters are
 * filled; if loading fails, the form closes instead. Ticking tree nodes mirrors them into ordered
 * list views. Conditions go into one shared panel that moves between the first two tabs and is
 * emptied on each move. Each report button hands the chosen columns and conditions to RepManager.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using tattva2.sql;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Reports
{
	internal partial class FrmRepClyInfo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used only for debug output: table column counts in SetupClyInfo and the blank-value
		/// condition in BtnAddCondtn_Click.
		/// </summary>
		private static log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(FrmRepClyInfo));
		
		/// <summary>
		/// Set by RetrieveData when loading fails; ShownClyMis reads it to close the form instead
		/// of filling the filter combos.
		/// </summary>
		private bool mCloseThisForm = false;
		private iClientInterface mClientInterface = null;
		private iGuiITax mDataMngr = null;
		/// <summary>
		/// Starts as an empty array, so SetupComboInTotInc lists only the "all" entry if retrieval
		/// never replaces it.
		/// </summary>
		private Mst_Cly_Off[] mClients = new Mst_Cly_Off[0];
		private Mst_Cly_Group[] mGroups = new Mst_Cly_Group[0];
		/// <summary>
		/// Sentinel placed first in cmbCommonValues. BtnAddCondtn_Click compares against it by
		/// reference to build the "blank value" condition, so it must be the very instance added to
		/// the combo.
		/// </summary>
		private ListControlItem mNullItem = new ListControlItem( "{blank}", String.Empty );
		/// <summary>
		/// Set by sicTabPage on every tab change and passed to AccessMgmt.LockModule.
		/// </summary>
		eModules mModule = eModules.None;
		
		// for generating correct drop down criteria
		Compare[] mAllEnums = ( Compare[] ) Enum.GetValues( typeof( Compare ) );
		
		/// <summary>
		/// Ordering comparisons only. This list feeds cmbCndtns on the total-income tab, while the
		/// client-info tab gets every Compare value, including In, NotIn and Like.
		/// </summary>
		Compare[] mNumEnums = new Compare[]{
										Compare.Equal,
										Compare.NotEqual,
										Compare.Greater,
										Compare.GreaterEqual,
										Compare.Less,
										Compare.LessEqual };
		
		/// <summary>
		/// mDataMngr is taken from the client interface before the controls exist. CustomInitialize
		/// must run after InitializeComponent because it fills and styles those controls.
		/// </summary>
		public FrmRepClyInfo( iClientInterface pClientInterface )
		{	mClientInterface = pClientInterface;
			mDataMngr = mClientInterface.ITax;
			InitializeComponent();
			CustomInitialize();
		}

#region Frm Events

		/// <summary>
		/// The order matters here. The filter combos are built from mClients and mGroups, so they
		/// can only be filled after RetrieveData, and only when it did not flag the form for
		/// closing.
		/// </summary>
		private void ShownClyMis( object sender, EventArgs e )
		{	Utils_Gui.CycleThroughTabPages( tabControl );
			RetrieveData();
			if( mCloseThisForm ){ Close(); } else{ SetupComboInTotInc(); }
		}

#endregion

		/// <summary>
		/// Any exception is shown to the user and marks the form for closing. If ClientsRetrieve
		/// succeeds and GroupsRetrieve throws, mClients already holds the new clients, but the form
		/// closes anyway.
		/// </summary>
		void RetrieveData()
		{	try
			{	mClients = mDataMngr.ClientsRetrieve();
				mGroups = mDataMngr.GroupsRetrieve().Groups;
			}
			catch( Exception lX )
			{	mClientInterface.DisplayException( lX );
				mCloseThisForm = true;
			}
		}

		void CustomInitialize()	
		{	SuspendLayout();
			
			// The common-values list starts with the blank sentinel, then adds the yes/no pairs
			// and the sex pairs, so "{blank}" is always at index 0.
			List< ListControlItem > lList = new List< ListControlItem >();
			lList.Add( mNullItem );
			UtilsApp.StringPairs( iYesNo.sNoYes, iYesNo.iNoYes, true, null, lList );
			UtilsApp.StringPairs( Sex.sDesc, Sex.iValue, false, null, lList );
			ListControlItem.AssignListToListControl( cmbCommonValues, lList );
			
			Utils_Gui.SetFormProperties( this, ConstantsGui.KlrForm );
			Utils_Gui.SetButtonProperties( btnRepoClyInfo, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand );
			Utils_Gui.SetButtonProperties( btnRepoTotIncm, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand );
			Utils_Gui.SetButtonProperties( btnRepoPreDefined, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand );
			Utils_Gui.SetButtonProperties( btnAddCondtn, "Add a Condition with given Parameters to a Selected Field . . .", false, ConstBttn.KlrSave, "btnAdd", Cursors.Hand );
			Utils_Gui.SetButtonProperties( btnOrderFirst, "Push the Selected Field to the 1st position . . .", false, ConstBttn.KlrSave, "btn1st", Cursors.Hand );
			Utils_Gui.SetButtonProperties( btnOrderLast, "Push the Selected Field to the Last position . . .", false, ConstBttn.KlrSave, "btnLast", Cursors.Hand );
			Utils_Gui.SetButtonProperties( btnOrderUp, "Push the Selected Field to the Previous position . . .", false, ConstBttn.KlrSave, "btnUp", Cursors.Hand );
			Utils_Gui.SetButtonProperties( btnOrderDown, "Push the Selected Field to the Next position . . .", false, ConstBttn.KlrSave, "btnDown", Cursors.Hand );
			Utils_Gui.SetButtonProperties( btnOrderClear, "Clear All the Selected Fields & Start Fresh . . .", false, ConstBttn.KlrSave, "btnClear", Cursors.Hand );
			
			Utils_Gui.SetButtonProperties( btnIsrFirst, "Push the Selected Field to the 1st position . . .", false, ConstBttn.KlrSave, "btn1st", Cursors.Hand );
			Utils_Gui.SetButtonProperties( btnIsrLast, "Push the Selected Field to the Last position . . .", false, ConstBttn.KlrSave, "btnLast", Cursors.Hand );
			Utils_Gui.SetButtonProperties( btnIsrUp, "Push the Selected Field to the Previous position . . .", false, ConstBttn.KlrSave, "btnUp", Cursors.Hand );
			Utils_Gui.SetButtonProperties( btnIsrDown, "Push the Selected Field to the Next position . . .", false, ConstBttn.KlrSave, "btnDown", Cursors.Hand );
			Utils_Gui.SetButtonProperties( btnIsrClearSelctd, "Clear All the Selected Fields & Start Fresh . . .", false, ConstBttn.KlrSave, "btnClear", Cursors.Hand );
			
			ToolTip lToolTip = new ToolTip();
			lToolTip.SetToolTip( cbxAndOr, "Tick = Satisfy ALL selected conditions / Untick = Satisfy ANY selected condition  . . . " );
			
			Utils_Gui.SetTabPgKlr(new TabPage[]{  tpClyInfo, tpTotIncm, tpPreDefRep }, ConstantsGui.KlrScrn_DE, "");
			// All three report buttons share one spot; sicTabPage keeps exactly one of them
			// visible for the current tab.
			btnRepoClyInfo.Location = btnRepoTotIncm.Location = btnRepoPreDefined.Location;
			SetupClyInfo();
			SetupTotalIncomeReport();
			ResumeLayout( false );
		}

		/// <summary>
		/// Fills trvIncItems with one parent node per group and the income descriptions from
		/// ConstSaveKys beneath it.
		/// </summary>
		private void SetupTotalIncomeReport()
		{	Type[] lConsts = new Type[]{ typeof( ConstSaveKys ) };
			FnlValsDescColl lDescsAll = new FnlValsDescColl();
			foreach( Type lType in lConsts )
			{	FnlValsDesc.GetFnlValsDesc( lType, lDescsAll );
			}
			
			lDescsAll.Sort();
			// Placeholder that is never added to the tree. Its text only has to differ from the
			// first group name, so that the first description opens a real group node.
			TreeNode lNode = new TreeNode("FALSE NODE");
			foreach (FnlValsDesc lDesc in lDescsAll)
			{	if (!lNode.Text.Equals( lDesc.Attribute.Group ))
				{	lNode = new TreeNode(lDesc.Attribute.Group);
					trvIncItems.Nodes.Add(lNode);
				}
				lDesc.TreeNode(lNode);
			}
		}

		/// <summary>
		/// Fills the file and group filters, each headed by an "all" entry with value -1.
		/// btnRepoTotIncm_Click unboxes SelectedValue as long, so every value here must be a boxed
		/// long.
		/// </summary>
		private void SetupComboInTotInc()
		{	// client list
			List< ListControlItem > lItems = new List< ListControlItem >();
			lItems.Add( new ListControlItem( "- All Files -", (long)-1 ) );
			ClientColl lClients = new ClientColl( mClients );
			// Clients are listed by customer code; groups use their own Sort order.
			lClients.SortByCustCd();
			foreach( Mst_Cly_Off lCly in lClients )
			{	lItems.Add( new ListControlItem( lCly.CodeName, lCly.Cust_Id ) );
			}
			ListControlItem.AssignListToListControl( cmbFileNo, lItems );

			lItems = new List< ListControlItem >();
			lItems.Add( new ListControlItem( "- All Groups -", (long)-1 ) );
			List< Mst_Cly_Group > lGroups = new List< Mst_Cly_Group >( mGroups );
			lGroups.Sort();
			foreach( Mst_Cly_Group lGroup in lGroups )
			{	lItems.Add( new ListControlItem( lGroup.CodeName, lGroup.Grp_Id ) );
			}
			ListControlItem.AssignListToListControl( cmbGroup, lItems );
		}
		
		/// <summary>
		/// Builds trvSelects with one root node per master table (Tag holds the iTable) and one
		/// child per selectable column (Tag holds the iColumn). Other handlers tell tables from
		/// columns by whether the node has a parent.
		/// </summary>
		void SetupClyInfo()
		{	Type[] lDataTypes = new Type[]
			{	typeof( Mst_Cly_Group ),
				typeof( Mst_Cly_Off ),
				typeof( Mst_Cly_Prsnl ),
				typeof( Mst_Cly_Ret ),
				typeof( Mst_Cly_AO ),
				typeof( Mst_Cly_Misc )
			};
			
			foreach( Type lType in lDataTypes )
			{	iTable lTable = SqlUtils.Table( lType );
				TreeNode lTableNode = new TreeNode( TableAlias( lTable ) );
				lTableNode.Tag = lTable;
				sLogger.Debug( lTable.Name + ": Cols: " + lTable.TableColumns.Count );
				
				foreach( iColumn lColumn in lTable.TableColumns.NonKeyColumns ) // EXCLUDE KEYS 
				{	CsDataAttribute lCsDataAttr = ( CsDataAttribute ) Attribute.GetCustomAttribute( lColumn.PropertyInfo, typeof( CsDataAttribute ) );
					// Key columns are already excluded. A column is also skipped when its
					// attribute turns off query building, or when it carries any reference
					// attributes.
					if( ( lCsDataAttr == null || lCsDataAttr.IncludeInQueryBuilding )
						&& ( lColumn.ReferenceAttrs == null || lColumn.ReferenceAttrs.Length == 0 ) )
					{	string lText = ( lCsDataAttr != null && UtilsString.HasContent( lCsDataAttr.Alias ) ) ? lCsDataAttr.Alias : lColumn.Name;
						TreeNode lColumnNode = new TreeNode( lText );
						lColumnNode.Tag = lColumn;
						lTableNode.Nodes.Add( lColumnNode );
					}
				}
				
				trvSelects.Nodes.Add( lTableNode );
			}
			
			SetupCmbCndtns( mAllEnums );
		}
		
		/// <summary>
		/// The label for each comparison is looked up by the enum's integer value, so a Compare
		/// whose value is k must have its description at index k of SqlUtils.Compare().
		/// </summary>
		void SetupCmbCndtns( Compare[] lCompareEnums )
		{	List< ListControlItem > lItems = new List< ListControlItem >();

			string[] lCndtsDesc = SqlUtils.Compare();
			foreach( Compare lCompare in lCompareEnums )
			{	lItems.Add( new ListControlItem( lCndtsDesc[ (int) lCompare ], lCompare ) );
			}
			
			ListControlItem.AssignListToListControl( cmbCndtns, lItems );
		}

		static string TableAlias( iTable lTable )
		{	CsDataAttribute lCsDataAttr = null;
			return TableAlias( lTable, ref lCsDataAttr );
		}
		
		/// <summary>
		/// Returns the table's CsDataAttribute through the ref parameter as well, so callers can
		/// reuse it.
		/// </summary>
		static string TableAlias(iTable lTable, ref CsDataAttribute lCsDataAttr)
		{	lCsDataAttr = (CsDataAttribute) Attribute.GetCustomAttribute( lTable.Type, typeof( CsDataAttribute ) );
			return TableAlias( lTable, lCsDataAttr );
		}
		
		/// <summary>
		/// Uses the attribute's alias when it has content, otherwise the table name. ColumnAlias
		/// below follows the same rule for columns.
		/// </summary>
		static string TableAlias(iTable lTable,	CsDataAttribute lCsDataAttr)
		{	return ( lCsDataAttr != null && UtilsString.HasContent( lCsDataAttr.Alias ) ) ? lCsDataAttr.Alias : lTable.Name;
		}
		
		static string ColumnAlias( iColumn lColumn )
		{	CsDataAttribute lCsDataAttr = null;
			return ColumnAlias( lColumn, ref lCsDataAttr );
		}
		
		static string ColumnAlias( iColumn lColumn, ref CsDataAttribute lCsDataAttr )
		{	lCsDataAttr = (CsDataAttribute) Attribute.GetCustomAttribute( lColumn.PropertyInfo, typeof( CsDataAttribute ) );
			return ColumnAlias( lColumn, lCsDataAttr );
		}

		static string ColumnAlias( iColumn lColumn, CsDataAttribute lCsDataAttr )
		{	return ( lCsDataAttr != null && UtilsString.HasContent( lCsDataAttr.Alias ) ) ? lCsDataAttr.Alias : lColumn.Name;
		}

#region ChangeConditions

		/// <summary>
		/// Shows only the current tab's report button and records the module to lock. The
		/// conditions panel moves only when it is not already on the chosen tab, so returning to
		/// the same tab keeps its conditions. The predefined tab leaves the panel on whichever tab
		/// last held it.
		/// </summary>
		private void sicTabPage(object sender, EventArgs e)
		{	if( tabControl.SelectedTab == tpClyInfo )
			{	btnRepoClyInfo.Visible = true; btnRepoClyInfo.Text = "Report";
				btnRepoTotIncm.Visible = false;
				btnRepoPreDefined.Visible = false;
				mModule = eModules.RepClyInfo;
				if (!( pnlConditions.Parent == tpClyInfo ))
				{	pnlConditions.Enabled = true;
					managePnlConditions( tpClyInfo, mAllEnums );
				}
			}
			else if( tabControl.SelectedTab == tpTotIncm )
			{	btnRepoTotIncm.Visible = true; btnRepoTotIncm.Text = "Report";
				btnRepoClyInfo.Visible = false;
				btnRepoPreDefined.Visible = false;
				mModule = eModules.RepTotIncm;
				if (!( pnlConditions.Parent == tpTotIncm ))
				{	pnlConditions.Enabled = true;
					managePnlConditions( tpTotIncm, mNumEnums );
				}
			}
			else{ btnRepoPreDefined.Visible = true; btnRepoPreDefined.Text = "Report";
				btnRepoClyInfo.Visible = false;
				btnRepoTotIncm.Visible = false;
				mModule = eModules.RepPreDefined;
			}
			
			mClientInterface.AccessMgmt.LockModule( mModule );
		}

		/// <summary>
		/// The panel must be removed from its old parent before it is added to the new one.
		/// Conditions are cleared because each tab stores a different condition type, and each
		/// report handler casts every list entry to its own type.
		/// </summary>
		void managePnlConditions( TabPage dst, Compare[] pSetEnums )
		{	pnlConditions.Parent.Controls.Remove( pnlConditions );
			dst.Controls.Add( pnlConditions );
			tbCondition.Clear();
			lbxCndtns.Items.Clear();
			SetupCmbCndtns( pSetEnums );
		}
		
#endregion
		


		/// <summary>
		/// The first checked radio button picks the report; the designer starts with File Index
		/// checked.
		/// </summary>
		private void ClickRepoPreDefined(object sender, EventArgs e)
		{	if( rbFileIndx.Checked ){ mClientInterface.RepManager.FileIndex(); }
			else if( rbTelDir.Checked ){ mClientInterface.RepManager.TeleDirList(); }
			else if( rbBdayList.Checked ){ mClientInterface.RepManager.BDayList(); }
			else if( rbRetFylgRep.Checked ){ mClientInterface.RepManager.RetFylgReg(); }
			else if( rbRefundLst.Checked ){ mClientInterface.RepManager.RefundList(); }
			else if( rbCatgryList.Checked ){ mClientInterface.RepManager.CategoryList(); }
			else if( rbChllnReg.Checked ){ mClientInterface.RepManager.ChallnReg(); }
		}

#region ClientInfoReport
		/// <summary>
		/// Checking a table node copies its state to every column node. Each copy raises this
		/// handler again for that child, which then adds or removes the column.
		/// </summary>
		private void TrvSelects_AfterCheck(object sender, TreeViewEventArgs e)
		{	TreeNode lNode = e.Node;
			if( lNode.Parent == null )
			{	bool lChecked = lNode.Checked;
				foreach( TreeNode lChildNode in lNode.Nodes )
				{	lChildNode.Checked = lChecked;
				}
			}
			else
			{	if( lNode.Checked )
				{	AddSelectColumn( lNode );
				}
				else
				{	RemoveSelectColumn( lNode );
				}
			}
		}

		/// <summary>
		/// The list item is found through the iColumn stored in both the node Tag and the item Tag.
		/// </summary>
		private void RemoveSelectColumn( TreeNode lCheckedNode )
		{	iColumn lColumn = ( iColumn ) lCheckedNode.Tag;
			ListViewItem lItemFound = FindColumnInLv( lColumn );
			if( lItemFound != null )
			{	lvOrders.Items.Remove( lItemFound );
			}
		}
		
		/// <summary>
		/// The lookup guard stops repeated check events from adding the same column twice. The item
		/// text is "TableAlias.ColumnAlias", and the Tag keeps the iColumn for the report.
		/// </summary>
		private void AddSelectColumn( TreeNode lCheckedNode )
		{	iColumn lColumn = ( iColumn ) lCheckedNode.Tag;
			ListViewItem lItemFound = FindColumnInLv( lColumn );
			if( lItemFound == null  )
			{	iTable lTable = ( iTable ) lCheckedNode.Parent.Tag;
				lItemFound = new ListViewItem( TableAlias( lTable ) + "." + ColumnAlias( lColumn ) );
				lItemFound.Tag = lColumn;
				lvOrders.Items.Add( lItemFound );
			}
		}
		
		/// <summary>
		/// Built from the node texts, which SetupClyInfo set from the same aliases. The result
		/// therefore matches the text shown in lvOrders.
		/// </summary>
		string FullColumnAlias( TreeNode pColumnNode, out iColumn pColumn )
		{	iTable lTable = ( iTable ) pColumnNode.Parent.Tag;
			pColumn = ( iColumn ) pColumnNode.Tag;
			return pColumnNode.Parent.Text + "." + pColumnNode.Text;
		}

		/// <summary>
		/// Linear search that matches list items by reference to the column object; returns null
		/// when the column is absent.
		/// </summary>
		private ListViewItem FindColumnInLv(iColumn lColumn)
		{	ListViewItem lItemFound = null;
			foreach( ListViewItem lItem in lvOrders.Items )
			{	if( lItem.Tag == lColumn )
				{	lItemFound = lItem;
					break;
				}
			}

			return lItemFound;
		}

		/// <summary>
		/// Adds nothing unless a comparison is chosen and a column node (not a group node) is
		/// selected in the active tab's tree. Typed text takes priority over the common-values
		/// combo.
		/// </summary>
		void BtnAddCondtn_Click(object sender, EventArgs e)
		{	TreeView lTV = ( tabControl.SelectedTab == tpClyInfo ) ? trvSelects : trvIncItems;
			if( lTV != null )
			{	TreeNode lSelectedNode = lTV.SelectedNode;
				if( cmbCndtns.SelectedIndex >= 0 && lSelectedNode != null && lSelectedNode.Parent != null )
				{	ListControlItem lCndtnItem = (ListControlItem) cmbCndtns.SelectedItem;
					Compare lCompare = (Compare) lCndtnItem.ListValue;
					
					string lConditionString = tbCondition.Text;
					string lConditionStringTyped = String.Empty;
					object lConditionValueTyped = null;
					ListControlItem lCommonValues = (ListControlItem) cmbCommonValues.SelectedItem;
					// With empty text, the combo supplies the value. "{blank}" leaves the value
					// null and lCommonValues equal to mNullItem, which later triggers the
					// blank-value condition. For any other entry, its ListValue becomes the value
					// and its ToString the string.
					if( !UtilsString.HasContent( lConditionString ) )
					{	lConditionStringTyped = lCommonValues.ListDisplay;
						if( lCommonValues != mNullItem )
						{	lConditionValueTyped = lCommonValues.ListValue;
							lConditionString = lConditionValueTyped.ToString();
						}
					}
					else
					{	// string is non empty i.e having some value , means it has been removed from common strings, important!!!
						// Typed text wins, so the blank sentinel is dropped; otherwise the
						// blank-value branch below would fire for an ordinary typed value.
						if( lCommonValues == mNullItem ){ lCommonValues = null; }
						lConditionValueTyped = lConditionStringTyped = lConditionString;
					}

					// string to display in the list box
					// string to process in the combination of expressions to forn the condition
					if( tabControl.SelectedTab == tpClyInfo )
					{	iColumn lColumn = null;
						string lColumnAlias = FullColumnAlias( trvSelects.SelectedNode, out lColumn );
						string lDispString = lColumnAlias + ' ' + lCndtnItem.ListDisplay + ' ' + lConditionStringTyped;

						iCondition lNewCondtn = null;
						// A blank value matches either NULL or an empty string, so the two tests
						// are joined with OR.
						if( lCommonValues == mNullItem ) // special case, blank value
						{	Conditions lCndtns = new Conditions( Logic.Or );
							lCndtns.Add( new IsNull( lColumn ) );
							lCndtns.Add( new Condition( lColumn, Compare.Like, String.Empty ) );
							lNewCondtn = lCndtns;
							sLogger.Debug( "null conditon: " + lNewCondtn.ToString() );
						}
						else
						{	switch( lCompare )
							{	case Compare.In:
								case Compare.NotIn:
									// The value is treated as a comma list after wildcard
									// conversion; for example, "A,B" becomes two separate entries.
									InCondition lInCndtn = 
										new InCondition
										(	lColumn,
											UtilsString.ReplaceDosWithSqlWildCardChars( lConditionString ).Split( ",".ToCharArray() )
										);
									lInCndtn.NotIn = ( lCompare == Compare.NotIn );
									lNewCondtn = lInCndtn;
									break;
								default:
									// Only string values get wildcard conversion; typed values
									// from the common list are passed on unchanged.
									if (lConditionValueTyped is string)
									{	lConditionValueTyped = UtilsString.ReplaceDosWithSqlWildCardChars( (string) lConditionValueTyped );
									}
									lNewCondtn = new Condition( lColumn, lCompare, lConditionValueTyped );
									break;
							}
						}
						lbxCndtns.Items.Add( new ListControlItem( lDispString, lNewCondtn ) );
					}
					else if( tabControl.SelectedTab == tpTotIncm )
					{	FnlValsDesc lFnlValsDesc = (FnlValsDesc) lSelectedNode.Tag;
						string lDispString = lFnlValsDesc.Attribute.Desc + ' ' + lCndtnItem.ListDisplay + ' ' + lConditionString;
						IncomeItemCondition lIIC = new IncomeItemCondition( lFnlValsDesc, lCompare, lConditionString );
						lbxCndtns.Items.Add( new ListControlItem( lDispString, lIIC ) );
					}
				}
			}
		}

		/// <summary>
		/// Delete with no modifier keys removes the single selected condition.
		/// </summary>
		private void lbxCndtns_KeyUp(object sender, KeyEventArgs e)
		{	if( e.Modifiers == Keys.None )
			{	if( e.KeyCode == Keys.Delete )
				{	if( lbxCndtns.SelectedItems.Count == 1 )
					{	lbxCndtns.Items.Remove( lbxCndtns.SelectedItem );
					}
				}
			}			
		}

		/// <summary>
		/// Clear only unchecks nodes; the AfterCheck handler then removes each column from
		/// lvOrders.
		/// </summary>
		private void ClickSlctdCols_Navigation(object sender, EventArgs e)
		{	if( sender == btnOrderClear )
			{	foreach( TreeNode lTableNode in trvSelects.Nodes )
				{	lTableNode.Checked = false;
					foreach( TreeNode lColNode in lTableNode.Nodes )
					{	lColNode.Checked = false;
					}
				}
			}
			else
			{	// rest of actions works only when there is a single selection
				if( lvOrders.SelectedItems.Count == 1 )
				{	ListViewItem lItemSlctd = lvOrders.SelectedItems[0];
					int lIndex = lvOrders.SelectedIndices[ 0 ];
			
					// Each move removes the item and reinserts it. For example, with four items
					// and index 2 selected, Down removes it and inserts at 3, which is now the
					// end; Up would insert it at 1.
					if( sender == btnOrderFirst )
					{	if( lIndex != 0 ){ lvOrders.Items.RemoveAt( lIndex );lvOrders.Items.Insert( 0, lItemSlctd ); }
					}
					else if( sender == btnOrderLast )
					{	if( lIndex != lvOrders.Items.Count - 1 ){ lvOrders.Items.RemoveAt( lIndex );lvOrders.Items.Add( lItemSlctd ); }
					}
					else if( sender == btnOrderDown )
					{	if( lIndex < lvOrders.Items.Count - 1 ){ lvOrders.Items.RemoveAt( lIndex );lvOrders.Items.Insert( lIndex + 1, lItemSlctd ); }
					}
					else if( sender == btnOrderUp )
					{	if( lIndex > 0 ){ lvOrders.Items.RemoveAt( lIndex );lvOrders.Items.Insert( lIndex - 1, lItemSlctd ); }
					}
				}
			}
		}

		/// <summary>
		/// Every listed column is output in list order. Ticked columns are also handed over as sort
		/// columns, and the conditions are joined with AND when "All Conditions" is ticked,
		/// otherwise with OR.
		/// </summary>
		private void btnRepoClyInfo_Click(object sender, EventArgs e)
		{	if( isClyInfoValid() )
			{	List< iColumn > lOrderColumns = new List<iColumn  >();
				List< iColumn > lColumnsCseod = new List<iColumn  >();
				foreach( ListViewItem lItem in lvOrders.Items )
				{	iColumn lColumn = (iColumn) lItem.Tag;
					lOrderColumns.Add( lColumn );
					if( lItem.Checked ){ lColumnsCseod.Add( lColumn ); }
				}

				List< iCondition > lConditions = new List< iCondition >();
				foreach( ListControlItem lLCI in lbxCndtns.Items )
				{	lConditions.Add( (iCondition) lLCI.ListValue );
				}
				
				MisRepInfo lCmd = new MisRepInfo( lOrderColumns.ToArray(), lConditions.ToArray(), lColumnsCseod.ToArray(), cbxAndOr.Checked ? Logic.And : Logic.Or );
				DataTable lMisTable = mDataMngr.MisRep( lCmd );
				mClientInterface.RepManager.MisRep( lMisTable, lOrderColumns.ToArray() );
			}
		}

		/// <summary>
		/// The only check is that at least one column is listed; having no conditions is allowed.
		/// </summary>
		private bool isClyInfoValid()
		{	bool lValid = true;
			if( lvOrders.Items.Count == 0 )
			{	lValid = false;
				MessageBox.Show( "Select at least One Column for Displaying Report . . .", "No Columns Selected !!", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			
			return lValid;
		}
#endregion

		/// <summary>
		/// The filter values are -1 for all files or all groups. The four check boxes choose which
		/// identifying columns are printed.
		/// </summary>
		private void btnRepoTotIncm_Click(object sender, EventArgs e)
		{	if( isTotIncValid() )
			{	List< IncomeItemCondition > lIICs = new List< IncomeItemCondition >();
				foreach( ListControlItem lLCI in lbxCndtns.Items )
				{	lIICs.Add( (IncomeItemCondition) lLCI.ListValue );
				}
				
				List< FnlValsDesc > lSelectedColumnDescs = new List< FnlValsDesc >();
				foreach( ListViewItem lItem in lvSelIncItems.Items )
				{	lSelectedColumnDescs.Add( (FnlValsDesc) lItem.Tag );
				}
				
				mClientInterface.RepManager.TotalIncome( lSelectedColumnDescs.ToArray(), lIICs.ToArray(),  (long) cmbFileNo.SelectedValue, (long) cmbGroup.SelectedValue, cbxGrpCd.Checked, cbxFileNo.Checked, cbxPAN.Checked, cbxBirthDt.Checked );
			}
		}

		private bool isTotIncValid()
		{	bool lValid = true;
			if( lvSelIncItems.Items.Count == 0 )
			{	lValid = false;
				MessageBox.Show( "Select at least One Column for Displaying Report . . .", "No Columns Selected !!", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			
			return lValid;
		}

		/// <summary>
		/// Same cascade as TrvSelects_AfterCheck, applied to income items and lvSelIncItems.
		/// </summary>
		private void trvIncItems_AfterCheck(object sender, TreeViewEventArgs e)
		{	TreeNode lNode = e.Node;
			if( lNode.Parent == null )
			{	bool lChecked = lNode.Checked;
				foreach( TreeNode lChildNode in lNode.Nodes )
				{	lChildNode.Checked = lChecked;
				}
			}
			else
			{	if( lNode.Checked )
				{	AddIncomeItem( lNode );
				}
				else
				{	RemoveIncomeItem( lNode );
				}
			}
		}
		
		private void RemoveIncomeItem( TreeNode lCheckedNode )
		{	FnlValsDesc lDesc = ( FnlValsDesc ) lCheckedNode.Tag;
			ListViewItem lItemFound = FindColumnInIncLv( lDesc );
			if( lItemFound != null )
			{	lvSelIncItems.Items.Remove( lItemFound );
			}
		}
		
		/// <summary>
		/// The duplicate check compares each list item's Tag with the description by reference.
		/// btnRepoTotIncm_Click also casts that Tag back to FnlValsDesc.
		/// </summary>
		private void AddIncomeItem( TreeNode lCheckedNode )
		{	FnlValsDesc lDesc = ( FnlValsDesc ) lCheckedNode.Tag;
			ListViewItem lItemFound = FindColumnInIncLv( lDesc );
			if( lItemFound == null  )
			{	lvSelIncItems.Items.Add( lDesc.Lvi() );
			}
		}

		private ListViewItem FindColumnInIncLv(FnlValsDesc pDesc)
		{	ListViewItem lItemFound = null;
			foreach( ListViewItem lItem in lvSelIncItems.Items )
			{	if( lItem.Tag == pDesc )
				{	lItemFound = lItem;
					break;
				}
			}

			return lItemFound;
		}

		/// <summary>
		/// Works like ClickSlctdCols_Navigation: Clear unchecks the tree, and the moves act on the
		/// single selected item in lvSelIncItems.
		/// </summary>
		private void TotalInc_SelCols_Navigate(object sender, System.EventArgs e)
		{	if( sender == btnIsrClearSelctd )
			{	foreach( TreeNode lTableNode in trvIncItems.Nodes )
				{	lTableNode.Checked = false;
					foreach( TreeNode lItemNode in lTableNode.Nodes )
					{	lItemNode.Checked = false;
					}
				}
			}
			else
			{	// rest of actions works only when there is a single selection
				if( lvSelIncItems.SelectedItems.Count == 1 )
				{	ListViewItem lItemSlctd = lvSelIncItems.SelectedItems[0];
					int lIndex = lvSelIncItems.SelectedIndices[ 0 ];
					
					if( sender == btnIsrFirst )
					{	if( lIndex != 0 ){ lvSelIncItems.Items.RemoveAt( lIndex );lvSelIncItems.Items.Insert( 0, lItemSlctd ); }
					}
					else if( sender == btnIsrLast )
					{	if( lIndex != lvSelIncItems.Items.Count - 1 ){ lvSelIncItems.Items.RemoveAt( lIndex );lvSelIncItems.Items.Add( lItemSlctd ); }
					}
					else if( sender == btnIsrDown )
					{	if( lIndex < lvSelIncItems.Items.Count - 1 ){ lvSelIncItems.Items.RemoveAt( lIndex );lvSelIncItems.Items.Insert( lIndex + 1, lItemSlctd ); }
					}
					else if( sender == btnIsrUp )
					{	if( lIndex > 0 ){ lvSelIncItems.Items.RemoveAt( lIndex );lvSelIncItems.Items.Insert( lIndex - 1, lItemSlctd ); }
					}
				}
			}
		}
	}
}
