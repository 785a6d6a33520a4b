/*
 * Loads and saves a customer's annexure rows for several modules: HpOhp, Bp, Spf and Pi, plus a
 * wrapper for SpecIncm retrieval. Each module has a public method that passes its info object to
 * CallRetPrm together with an iExecutor-taking overload, and that overload does the database work.
 * Retrieve overloads select rows by CustId, sometimes narrowed by one more column, and fill a new
 * info object with rows, annexure notes and master notes. Save overloads delete the customer's
 * main rows and the passed notes row, then gather child rows from the incoming objects and insert
 * main rows, then child rows, then the notes row. The HpOhp and Bp saves finish by passing the Tds
 * value and a module code to ProcessTds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;
using BrileNex.ITax0910.Data;
using tattva2.sql;

namespace BrileNex.ITax0910.Services
{
    internal partial class SrvITaxDb : BaseDbService, iSrvITax
    {

        #region HpOhp ---- Anx-Hp-Mn, Anx-Hp-Othr ------------------------------------ above
        /// <summary>
        /// Only CustId is read from pInfo. A new HpInfo( 2 ) receives both main and other rows,
        /// each limited to Hp_SO equal to 2. The notes are read under the HpOhp10 module name, and
        /// the master notes under module ids 3 and 1.
        /// </summary>
        protected internal HpInfo HpOhp_Retrieve( iExecutor exe, HpInfo pInfo )
        {
            HpInfo bInfo = new HpInfo( 2 );
            iTable tblMn = exe.TableMgr.Table( typeof( Anx_Hp_Mn ) );
            iSelect qMn = this.GetFindByCustIdSelector<Anx_Hp_Mn>( exe, pInfo.CustId );
            // Adds Hp_SO = 2 to the CustId selector's Where, the same value HpOhp_Save uses for
            // its delete, so a save replaces the rows this method loads.
            qMn.Where.Add( new Condition( tblMn.TableColumns[ "Hp_SO" ], Compare.Equal, new Literal( 2 ) ) );
            bInfo.HpsMn = exe.RowMgr.Select<Anx_Hp_Mn>( qMn );
            
            iTable tblOthr = exe.TableMgr.Table( typeof( Anx_Hp_Othr ) );
            iSelect qOthr = this.GetFindByCustIdSelector<Anx_Hp_Othr>( exe, pInfo.CustId );
            qOthr.Where.Add( new Condition( tblOthr.TableColumns[ "Hp_SO" ], Compare.Equal, new Literal( 2 ) ) );
            // The other rows are handed to AddHpOthr as one array, kept apart from HpsMn.
            bInfo.AddHpOthr( exe.RowMgr.Select<Anx_Hp_Othr>( qOthr ) );

            bInfo.AnxNotes = GetAnxNotes( exe, pInfo.CustId, eModules.HpOhp10.ToString() );

            bInfo.MasterAnxNotes = FindMstAnxNotesByModule( exe, new int[] { 3, 1 } );

            sLogger.Debug( "retrieved Hp-Ohp : " + bInfo.HpsMn.Length );
            return bInfo;
        }
        /// <summary>
        /// Unlike the retrieve wrappers in this class, this passes no SessionExnCallback to
        /// CallRetPrm.
        /// </summary>
        public HpInfo HpOhp_Save( HpInfo pInfo )
        {
            return CallRetPrm<HpInfo, HpInfo>( pInfo, HpOhp_Save );
        }
        /// <summary>
        /// Works as replace-by-delete. Only Anx_Hp_Mn rows for this customer with Hp_SO 2 are
        /// deleted, and the passed notes row is deleted before it is conditionally re-added. The
        /// incoming main rows and their OthersDedn children are then inserted.
        /// </summary>
        protected internal HpInfo HpOhp_Save( iExecutor exe, HpInfo pInfo )
        {
            iTable tblMn = exe.TableMgr.Table( typeof( Anx_Hp_Mn ) );
            iDelete del = this.GetDeleteByCustIdDeletor<Anx_Hp_Mn>( exe, pInfo.CustId );
            del.Where.Add( new Condition( tblMn.TableColumns[ "Hp_SO" ], Compare.Equal, new Literal( 2 ) ) );
            exe.ExecuteNonQuery( del );

            // The notes row is deleted first, so if AddAnxNoteIfContent does not keep it below,
            // the customer ends up with no notes row for this module.
            exe.RowMgr.Delete( new Anx_Notes[] { pInfo.AnxNotes } );

            List<Anx_Hp_Mn> bpl = new List<Anx_Hp_Mn>( pInfo.HpsMn );
            List<Anx_Hp_Othr> othrs = new List<Anx_Hp_Othr>();
            // Child rows come from each main row's OthersDedn with no null check, so a null
            // OthersDedn makes List.AddRange throw ArgumentNullException before any insert runs.
            foreach ( Anx_Hp_Mn otn in pInfo.HpsMn )
                othrs.AddRange( otn.OthersDedn );
            List<Anx_Notes> anxNotes = new List<Anx_Notes>();
            AddAnxNoteIfContent( anxNotes, pInfo.AnxNotes );

            // Main rows are inserted before their child rows, and the notes row goes in last.
            exe.RowMgr.Insert<Anx_Hp_Mn>( bpl.ToArray() );
            exe.RowMgr.Insert<Anx_Hp_Othr>( othrs.ToArray() );
            exe.RowMgr.Insert<Anx_Notes>( anxNotes.ToArray() );

            double dd = pInfo.Tds;
            // The Tds total from pInfo is handed to ProcessTds under the "081_HPO" code with false
            // as the last argument.
            ProcessTds( exe, pInfo.CustId, dd, "081_HPO", false );
            return pInfo;
        }
        #endregion

        #region BP ------------------------------------------------------------------ above
        public BpInfo BpRetrieve( BpInfo pReq )
        {
            // mSsnMgr is indexed with pReq.SessionKey while the callback's arguments are built, so
            // the session lookup happens on every call, before CallRetPrm runs.
            return CallRetPrm<BpInfo, BpInfo>( pReq, BpRetrieve, new Apps0910.Library.SessionExnCallback( "B & P Retrieve", pReq.CustId, this.mSsnMgr[ pReq.SessionKey ] ) );
        }
        /// <summary>
        /// No extra column filter is used. Every Bp main, other, dpr-main and dpr-other row for the
        /// customer is loaded, and the two dpr sets go to AddDpr together. Notes use the Bp module
        /// name, and both master lists use module ids 4 and 1.
        /// </summary>
        protected internal BpInfo BpRetrieve( iExecutor exe, BpInfo pInfo )
        {
            BpInfo itrDtls = new BpInfo();
            itrDtls.BpsMn = FindByCustId<Anx_BP_Mn>( exe, pInfo.CustId );
            sLogger.Debug( "retrieved Bp : " + itrDtls.BpsMn.Length );
            itrDtls.AddBpOthers( FindByCustId<Anx_BP_Othr>( exe, pInfo.CustId ) );
            itrDtls.AddDpr( FindByCustId<Anx_Bp_Dpr_Mn>( exe, pInfo.CustId ), FindByCustId<Anx_Bp_Dpr_Othr>( exe, pInfo.CustId ) );
            itrDtls.AnxNotes = GetAnxNotes( exe, pInfo.CustId, eModules.Bp.ToString() );
            itrDtls.MasterAnxNotes = FindMstAnxNotesByModule( exe, new int[] { 4, 1 } );
            itrDtls.MasterParticNotes = FindMstParticNotesByModule( exe, new int[] { 4, 1 } );
            return itrDtls;
        }
        public BpInfo BpSave( BpInfo pInfo )
        {
            return CallRetPrm<BpInfo, BpInfo>( pInfo, BpSave );
        }
        protected internal BpInfo BpSave( iExecutor exe, BpInfo pInfo )
        {
            // Removes every Anx_BP_Mn row for the customer, which matches the unfiltered load in
            // BpRetrieve.
            this.DeleteByCustId<Anx_BP_Mn>( exe, pInfo.CustId );
            exe.RowMgr.Delete( new Anx_Notes[] { pInfo.AnxNotes } );
            List<Anx_BP_Mn> bpl = new List<Anx_BP_Mn>();
            bpl.AddRange( pInfo.BpsMn );
            List<Anx_Bp_Dpr_Mn> dprMn = new List<Anx_Bp_Dpr_Mn>();
            List<Anx_Bp_Dpr_Othr> dprAddl = new List<Anx_Bp_Dpr_Othr>();
            List<Anx_BP_Othr> othrs = new List<Anx_BP_Othr>();
            // Each of the thirteen child collections on a main row is null-checked and appended to
            // the single othrs list. All of them end up in the Anx_BP_Othr table whatever
            // collection they came from.
            foreach ( Anx_BP_Mn mn in pInfo.BpsMn )
            {
                if ( mn.PlIncluded != null )
                    othrs.AddRange( mn.PlIncluded );
                if ( mn.Ics != null )
                    othrs.AddRange( mn.Ics );
                if ( mn.AllblDisa != null )
                    othrs.AddRange( mn.AllblDisa );
                if ( mn.OthrInfo != null )
                    othrs.AddRange( mn.OthrInfo );
                if ( mn.DmdIncm != null )
                    othrs.AddRange( mn.DmdIncm );
                if ( mn.Dedn35 != null )
                    othrs.AddRange( mn.Dedn35 );
                if ( mn.Gain44 != null )
                    othrs.AddRange( mn.Gain44 );
                if ( mn.Dcs != null )
                    othrs.AddRange( mn.Dcs );
                if ( mn.Data44 != null )
                    othrs.AddRange( mn.Data44 );
                if ( mn.Data44AE != null )
                    othrs.AddRange( mn.Data44AE );
                if ( mn.Addn44 != null )
                    othrs.AddRange( mn.Addn44 );
                if ( mn.Dedn44 != null )
                    othrs.AddRange( mn.Dedn44 );
                if ( mn.BukP_AddDed != null )
                    othrs.AddRange( mn.BukP_AddDed );

                // DprMn itself may be null, but each dpr entry's IndvdlDprAddtns is appended
                // without a check and must be non-null.
                if ( mn.DprMn != null )
                {
                    dprMn.AddRange( mn.DprMn );
                    foreach ( Anx_Bp_Dpr_Mn dpr in mn.DprMn )
                        dprAddl.AddRange( dpr.IndvdlDprAddtns );
                }
            }
            // Insert order is main rows, their others, dpr main rows, then dpr additions, so each
            // parent set is written before the rows gathered from it.
            exe.RowMgr.Insert<Anx_BP_Mn>( bpl.ToArray() );
            exe.RowMgr.Insert<Anx_BP_Othr>( othrs.ToArray() );
            exe.RowMgr.Insert<Anx_Bp_Dpr_Mn>( dprMn.ToArray() );
            exe.RowMgr.Insert<Anx_Bp_Dpr_Othr>( dprAddl.ToArray() );

            List<Anx_Notes> anxNotes = new List<Anx_Notes>();
            AddAnxNoteIfContent( anxNotes, pInfo.AnxNotes );
            exe.RowMgr.Insert<Anx_Notes>( anxNotes.ToArray() );

            double dd = pInfo.Tds;
            // As in HpOhp_Save, the Tds value ends the save, here under the "081_BP" code.
            ProcessTds( exe, pInfo.CustId, dd, "081_BP", false );
            return pInfo;
        }
        #endregion

        #region SPF / Unrl ----- Anx-Spf-Urf-Mn, Anx-Spf-Urf-Othr ------------------------ above
        public SpfInfo SpfRetrieve( SpfInfo pReq )
        {
            return CallRetPrm<SpfInfo, SpfInfo>( pReq, SpfRetrieve, new Apps0910.Library.SessionExnCallback( "Spf Retrieve", pReq.CustId, this.mSsnMgr[ pReq.SessionKey ] ) );
        }
        /// <summary>
        /// SpfInfo is built with the Spf module name. Both Anx_Spf_Urf tables are read with Module
        /// equal to that name, so rows stored there under other module values are left out.
        /// </summary>
        protected internal SpfInfo SpfRetrieve( iExecutor exe, SpfInfo pInfo )
        {
            SpfInfo itrDtls = new SpfInfo( eModules.Spf.ToString() );
            iTable tbl = exe.TableMgr.Table( typeof( Anx_Spf_Urf_Mn ) );
            iSelect q = this.GetFindByCustIdSelector<Anx_Spf_Urf_Mn>( exe, pInfo.CustId );
            q.Where.Add( new Condition( tbl.TableColumns[ "Module" ], Compare.Equal, new Literal( eModules.Spf.ToString() ) ) );
            itrDtls.SpfMn = exe.RowMgr.Select<Anx_Spf_Urf_Mn>( q );
            sLogger.Debug("retrieved Spf : " + itrDtls.SpfMn.Length);
            tbl = exe.TableMgr.Table( typeof( Anx_Spf_Urf_Othr ) );
            q = this.GetFindByCustIdSelector<Anx_Spf_Urf_Othr>( exe, pInfo.CustId );
            q.Where.Add( new Condition( tbl.TableColumns[ "Module" ], Compare.Equal, new Literal( eModules.Spf.ToString() ) ) );
            // The other rows go through AddSpfOthr, and the next log reads SpfDedn, the same list
            // SpfSave later inserts as child rows.
            itrDtls.AddSpfOthr( exe.RowMgr.Select<Anx_Spf_Urf_Othr>( q ) );
            sLogger.Debug( "retrieved Spf othr: " + itrDtls.SpfDedn.Length );
            itrDtls.AnxNotes = GetAnxNotes( exe, pInfo.CustId, eModules.Spf.ToString() );
            itrDtls.MasterAnxNotes = FindMstAnxNotesByModule( exe, new int[] { 4, 1 } );
            itrDtls.MasterParticNotes = FindMstParticNotesByModule( exe, new int[] { 4, 1 } );

            return itrDtls;
        }
        public SpfInfo SpfSave( SpfInfo pInfo )
        {
            return CallRetPrm<SpfInfo, SpfInfo>( pInfo, SpfSave );
        }
        protected internal SpfInfo SpfSave( iExecutor exe, SpfInfo pInfo )
        {
            iTable tbl = exe.TableMgr.Table( typeof( Anx_Spf_Urf_Mn ) );
            iDelete del = this.GetDeleteByCustIdDeletor<Anx_Spf_Urf_Mn>( exe, pInfo.CustId );
            // The delete is narrowed by Module as well as CustId, so rows for other modules in the
            // shared table are kept.
            del.Where.Add( new Condition( tbl.TableColumns[ "Module" ], Compare.Equal, eModules.Spf.ToString() ) );
            exe.ExecuteNonQuery( del );
            exe.RowMgr.Delete( new Anx_Notes[] { pInfo.AnxNotes } );

            List<Anx_Spf_Urf_Mn> bpl = new List<Anx_Spf_Urf_Mn>( pInfo.SpfMn );
            // Child rows come straight from pInfo.SpfDedn rather than from each main row, and this
            // save makes no ProcessTds call.
            List<Anx_Spf_Urf_Othr> othrs = new List<Anx_Spf_Urf_Othr>( pInfo.SpfDedn );
            List<Anx_Notes> anxNotes = new List<Anx_Notes>();
            AddAnxNoteIfContent( anxNotes, pInfo.AnxNotes );

            exe.RowMgr.Insert<Anx_Spf_Urf_Mn>( bpl.ToArray() );
            exe.RowMgr.Insert<Anx_Spf_Urf_Othr>( othrs.ToArray() );
            exe.RowMgr.Insert<Anx_Notes>( anxNotes.ToArray() );
            return pInfo;
        }
        #endregion

        #region PI ------------- Anx-Bp-Pi-Mn, Anx-Bp-Pi-Othr, 44AD-44AE-44AF ------------ above
        public PiInfo PiRetrieve( PiInfo pReq )
        {
            return CallRetPrm<PiInfo, PiInfo>( pReq, PiRetrieve, new Apps0910.Library.SessionExnCallback( "Pi Retrieve", pReq.CustId, this.mSsnMgr[ pReq.SessionKey ] ) );
        }
        protected internal PiInfo PiRetrieve( iExecutor exe, PiInfo pInfo )
        {
            PiInfo itrDtls = new PiInfo();
            iTable tbl = exe.TableMgr.Table<Anx_Bp_Pi_Mn>();
            iSelect q = this.GetFindByCustIdSelector<Anx_Bp_Pi_Mn>( exe, pInfo.CustId );
            // Only main rows with PI_Ctr above 0 are loaded. SetAD_AE_AF receives them, and PiSave
            // reads them back from the 44AD, 44AE and 44AF lists.
            q.Where.Add( new Condition( tbl.TableColumns[ "PI_Ctr" ], Compare.GreaterThan, new Literal( 0 ) ) );
            itrDtls.SetAD_AE_AF( exe.RowMgr.Select<Anx_Bp_Pi_Mn>( q ) );
            // Other rows are loaded for the customer with no PI_Ctr filter and passed to
            // SetAddnDedn.
            itrDtls.SetAddnDedn( FindByCustId<Anx_Bp_Pi_Othr>( exe, pInfo.CustId ) );
            itrDtls.AnxNotes = GetAnxNotes( exe, pInfo.CustId, eModules.Pi_44OL.ToString() );
            itrDtls.MasterAnxNotes = FindMstAnxNotesByModule( exe, new int[] { 4, 1 } );
            itrDtls.MasterParticNotes = FindMstParticNotesByModule( exe, new int[] { 4, 1 } );
            sLogger.Debug( "pi retrieve: Partic items count: " + itrDtls.MasterParticNotes.Length );
            return itrDtls;
        }
        public PiInfo PiSave( PiInfo pInfo )
        {
            return CallRetPrm<PiInfo, PiInfo>( pInfo, PiSave );
        }
        protected internal PiInfo PiSave( iExecutor exe, PiInfo pInfo )
        {
            // Deletes every Anx_Bp_Pi_Mn row for the customer, including any with PI_Ctr of 0 or
            // below that PiRetrieve never returns.
            this.DeleteByCustId<Anx_Bp_Pi_Mn>( exe, pInfo.CustId );
            exe.RowMgr.Delete( new Anx_Notes[] { pInfo.AnxNotes } );
            List<Anx_Bp_Pi_Mn> bpl = new List<Anx_Bp_Pi_Mn>();
            // The three groups are joined in 44AD, 44AE, 44AF order into one array and written in
            // a single insert.
            bpl.AddRange( pInfo.MnItems_44AD );
            bpl.AddRange( pInfo.MnItems_44AE );
            bpl.AddRange( pInfo.MnItems_44AF );
            List<Anx_Bp_Pi_Othr> othrs = new List<Anx_Bp_Pi_Othr>();
            // For each main row, its IndividualAddns come before its IndividualDedns. None of
            // these lists is null-checked, so each must be non-null.
            foreach ( Anx_Bp_Pi_Mn mn in pInfo.MnItems_44AD ) { othrs.AddRange( mn.IndividualAddns ); othrs.AddRange( mn.IndividualDedns ); }
            foreach ( Anx_Bp_Pi_Mn mn in pInfo.MnItems_44AE ) { othrs.AddRange( mn.IndividualAddns ); othrs.AddRange( mn.IndividualDedns ); }
            foreach ( Anx_Bp_Pi_Mn mn in pInfo.MnItems_44AF ) { othrs.AddRange( mn.IndividualAddns ); othrs.AddRange( mn.IndividualDedns ); }
            exe.RowMgr.Insert<Anx_Bp_Pi_Mn>( bpl.ToArray() );
            exe.RowMgr.Insert<Anx_Bp_Pi_Othr>( othrs.ToArray() );
            List<Anx_Notes> anxNotes = new List<Anx_Notes>();
            AddAnxNoteIfContent( anxNotes, pInfo.AnxNotes );
            exe.RowMgr.Insert<Anx_Notes>( anxNotes.ToArray() );
            return pInfo;
        }
        #endregion

        #region Spec-Incm(S11904 / Form3CEJ), 3 Funcs ----------------------------------- above
        /// <summary>
        /// pInfo must be non-null, because CustId and SessionKey are read from it to build the
        /// "Spec.Income Retrieve" callback before CallRetPrm receives the SpecIncmRetrieve
        /// overload.
        /// </summary>
        public SpecInfo SpecIncmRetrieve( SpecInfo pInfo )
        {
            return CallRetPrm<SpecInfo, SpecInfo>( pInfo, SpecIncmRetrieve, new Apps0910.Library.SessionExnCallback( "Spec.Income Retrieve", pInfo.CustId, this.mSsnMgr[ pInfo.SessionKey ] ) );
        }
        #endregion
    }
}
