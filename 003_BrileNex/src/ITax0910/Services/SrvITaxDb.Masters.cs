/*
 * Serves client groups and categories, the annexure-note and particulars masters, salary annexures
 * and house-property annexures. Every public method is a thin entry point that passes its request,
 * together with the matching protected internal overload, to CallRetPrm, which supplies the
 * iExecutor. Retrieve methods, and SalarySave, also hand over a SessionExnCallback built from a
 * label, the customer id and the session held in mSsnMgr under the request's SessionKey. The
 * executor overloads build their queries through exe.TableMgr and exe.RowMgr. Save methods delete
 * the customer's existing rows for the slice being saved before inserting the posted rows, so a
 * save replaces that slice instead of appending to it.
 */
#region References
using System.Collections.Generic;
using System.Linq;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Services;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Services;

using tattva2.sql;
using tattva2.xmlData2;
using tattva2.Auth;

using log4net;
#endregion

namespace BrileNex.ITax0910.Services
{
	partial class SrvITaxDb : BaseDbService, iSrvITax
	{

		#region ClyCategoryRetrieveByGroup

		public Mst_Cly_Category[] ClyCategoryRetrieveByGroup(long pGrpId)
		{
			// Passes the group id straight to the executor overload, with no session callback
			// attached.
			return CallRetPrm<Mst_Cly_Category[], long>(pGrpId, ClyCategoryRetrieveByGroup);
		}

		/// <summary>
		/// Filters on Grp_Id equality only, with no ordering; an id with no categories yields an
		/// empty array.
		/// </summary>
		protected internal Mst_Cly_Category[] ClyCategoryRetrieveByGroup(iExecutor exe, long pGrpId)
		{
			List<Mst_Cly_Category> lstCategs = new List<Mst_Cly_Category>();

			iTable tblCateg = exe.TableMgr.Table<Mst_Cly_Category>();
			iSelect qryCategs = exe.RowMgr.Selector<Mst_Cly_Category>();
			qryCategs.Where.Add(new Condition(tblCateg.TableColumns["Grp_Id"], Compare.Equal, new Literal(pGrpId)));

			lstCategs.AddRange( exe.RowMgr.Select<Mst_Cly_Category>(qryCategs) );

			return lstCategs.ToArray();
		}
		#endregion

		#region ClyCategorySave
		public ResGroup ClyCategorySave(ReqGroup pInfo)
		{
			return CallRetPrm<ResGroup, ReqGroup>(pInfo, ClyCategorySave);
		}

		/// <summary>
		/// The delete must come first: without it, posting a group's categories again would add
		/// them beside the old rows. Only the insert's row count reaches the result; the rows
		/// removed through ExecuteNonQuery are not counted.
		/// </summary>
		protected internal ResGroup ClyCategorySave(iExecutor exe, ReqGroup pInfo)
		{
			ResGroup rR = new ResGroup();

			iDelete delQuery = exe.RowMgr.Deletor<Mst_Cly_Category>();
			delQuery.Where.Add(new Condition(delQuery.From.TableColumns["Grp_Id"], Compare.Equal, new Literal(pInfo.Grp_Id)));
			exe.ExecuteNonQuery(delQuery);

			AddRowsAffected(rR, exe.RowMgr.Insert<Mst_Cly_Category>(pInfo.Categs));

			return rR;
		}
		#endregion

		#region GroupsRetrieve
		public ResGroup GroupsRetrieve(ReqGroup pGroup)
		{
			// pGroup.CustId and mSsnMgr[pGroup.SessionKey] are read while the callback is built,
			// before CallRetPrm runs, so a null request fails here.
			return CallRetPrm<ResGroup, ReqGroup>(pGroup, GroupsRetrieve, new SessionExnCallback("Group Mst. Retrieve", pGroup.CustId, mSsnMgr[pGroup.SessionKey]));
		}

		/// <summary>
		/// Returns every group sorted by Grp_Code ascending; pGroup does not filter the query.
		/// </summary>
		protected internal ResGroup GroupsRetrieve(iExecutor exe, ReqGroup pGroup)
		{
			ResGroup rR = new ResGroup();

			iTable tblGrp = exe.TableMgr.Table<Mst_Cly_Group>();

			iSelect qryGrps = exe.RowMgr.Selector<Mst_Cly_Group>();
			qryGrps.OrderBy.Add(tblGrp.TableColumns["Grp_Code"], SortOrder.ASC);
			rR.Groups = exe.RowMgr.Select<Mst_Cly_Group>(qryGrps);

			return rR;
		}
		#endregion

		#region GrpCategRetrieve
		public ResGrp_Categ GrpCategRetrieve(ReqGroup pGroup)
		{
			return CallRetPrm<ResGrp_Categ, ReqGroup>(pGroup, GrpCategRetrieve);
		}

		/// <summary>
		/// Indexes all groups by Grp_Id (a repeated id keeps the last row) and sets Group to the
		/// one matching pGroup.Grp_Id, leaving it unset if none matches. It then maps each posted
		/// category to its owning group, so Categs holds Mst_Cly_Group objects, not categories.
		/// Example: categories with Grp_Id 5, 5 and 9, where only group 5 exists, give Categs =
		/// [group 5, group 5], and category 9 is dropped. pGroup.Categs must be non-null or the
		/// loop throws.
		/// </summary>
		protected internal ResGrp_Categ GrpCategRetrieve(iExecutor exe, ReqGroup pGroup)
		{
			ResGrp_Categ rR = new ResGrp_Categ();

			iTable tblGrp = exe.TableMgr.Table<Mst_Cly_Group>();

			iSelect qryGrps = exe.RowMgr.Selector<Mst_Cly_Group>();
			qryGrps.OrderBy.Add(tblGrp.TableColumns["Grp_Code"], SortOrder.ASC);
			Mst_Cly_Group[] grps = exe.RowMgr.Select<Mst_Cly_Group>(qryGrps);

			Dictionary<long, Mst_Cly_Group> dictGrps = new Dictionary<long, Mst_Cly_Group>();
			foreach (Mst_Cly_Group grp in grps)
			{
				dictGrps[grp.Grp_Id] = grp;
			}

			Mst_Cly_Group g = null;
			if (dictGrps.TryGetValue(pGroup.Grp_Id, out g))
			{
				rR.Group = g;
			}

			List<Mst_Cly_Group> lstCategs = new List<Mst_Cly_Group>();
			foreach (Mst_Cly_Category cat in pGroup.Categs)
			{
				g = null;
				if (dictGrps.TryGetValue(cat.Grp_Id, out g))
				{
					lstCategs.Add(g);
				}

			}
			rR.Categs = lstCategs.ToArray();

			return rR;
		}
		#endregion

		#region GroupSave
		public ResGroup GroupSave(ReqGroup pInfo)
		{
			return CallRetPrm<ResGroup, ReqGroup>(pInfo, GroupSave);
		}

		/// <summary>
		/// Grp_Id -1 marks a group that is not yet stored. Inserts run before updates, and the
		/// result adds both row counts; an empty list still reaches Insert or Update as an empty
		/// array.
		/// </summary>
		protected internal ResGroup GroupSave(iExecutor exe, ReqGroup pInfo)
		{
			ResGroup rR = new ResGroup();

			List<Mst_Cly_Group> lstUpd = new List<Mst_Cly_Group>();
			List<Mst_Cly_Group> lstIns = new List<Mst_Cly_Group>();

			foreach (Mst_Cly_Group grp in pInfo.Groups)
			{
				if(grp.Grp_Id == -1)
				{
					lstIns.Add(grp);
				}
				else
				{
					lstUpd.Add(grp);
				}
			}

			AddRowsAffected(rR, exe.RowMgr.Insert<Mst_Cly_Group>(lstIns.ToArray()));

			AddRowsAffected(rR, exe.RowMgr.Update<Mst_Cly_Group>(lstUpd.ToArray()));

			return rR;
		}
		#endregion

		#region GroupDelete
		public ResGroup GroupDelete(ReqGroup pInfo)
		{
			return CallRetPrm<ResGroup, ReqGroup>(pInfo, GroupDelete);
		}
		/// <summary>
		/// Deletes the posted group rows as given; their category rows are not touched here.
		/// </summary>
		protected internal ResGroup GroupDelete(iExecutor exe, ReqGroup pInfo)
		{
			ResGroup rR = new ResGroup();

			AddRowsAffected(rR, exe.RowMgr.Delete<Mst_Cly_Group>(pInfo.Groups));
			
			return rR;
		}
		#endregion

		#region MstAnxNotesRetrieve
		public MstAnxNoteInfo MstAnxNotesRetrieve(MstAnxNoteInfo pReq)
		{
			return CallRetPrm<MstAnxNoteInfo, MstAnxNoteInfo>(pReq, MstAnxNotesRetrieve, new SessionExnCallback("Anx.Notes Mst. Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey]));
		}

		/// <summary>
		/// Returns every Mst_Anx_Notes row, whatever the request holds; pInfo matters only to the
		/// session callback built by the public method.
		/// </summary>
		protected internal MstAnxNoteInfo MstAnxNotesRetrieve(iExecutor exe, MstAnxNoteInfo pInfo)
		{
			MstAnxNoteInfo info = new MstAnxNoteInfo();

			info.MstAN_Data = exe.RowMgr.Select<Mst_Anx_Notes>();

			return info;
		}
		#endregion

		#region MstAnxNotesSave
		public MstAnxNoteInfo MstAnxNotesSave(MstAnxNoteInfo pInfo)
		{
			return CallRetPrm<MstAnxNoteInfo, MstAnxNoteInfo>(pInfo, MstAnxNotesSave);
		}

		/// <summary>
		/// Deletes the rows listed in MstAN_Del before SmartInsert writes MstAN_Data, then returns
		/// the request object itself instead of re-reading the table.
		/// </summary>
		protected internal MstAnxNoteInfo MstAnxNotesSave(iExecutor exe, MstAnxNoteInfo pInfo)
		{
			exe.RowMgr.Delete<Mst_Anx_Notes>(pInfo.MstAN_Del);
			exe.RowMgr.SmartInsert<Mst_Anx_Notes>(pInfo.MstAN_Data);

			return pInfo;
		}
		#endregion

		#region MstParticRetrieve
		public MstParticInfo MstParticRetrieve(MstParticInfo pReq)
		{
			return CallRetPrm<MstParticInfo, MstParticInfo>(pReq, MstParticRetrieve, new SessionExnCallback("Partic.Mst. Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey]));
		}

		protected internal MstParticInfo MstParticRetrieve(iExecutor exe, MstParticInfo pInfo)
		{
			MstParticInfo info = new MstParticInfo();

			info.MstPartic_Data = exe.RowMgr.Select<Mst_Partic>();

			return info;
		}
		#endregion

		#region MstParticSave
		public MstParticInfo MstParticSave(MstParticInfo pInfo)
		{
			return CallRetPrm<MstParticInfo, MstParticInfo>(pInfo, MstParticSave);
		}

		/// <summary>
		/// Uses the same delete-then-SmartInsert order as MstAnxNotesSave, over MstPartic_Del and
		/// MstPartic_Data.
		/// </summary>
		protected internal MstParticInfo MstParticSave(iExecutor exe, MstParticInfo pInfo)
		{
			exe.RowMgr.Delete<Mst_Partic>(pInfo.MstPartic_Del);
			exe.RowMgr.SmartInsert<Mst_Partic>(pInfo.MstPartic_Data);

			return pInfo;
		}
		#endregion

		#region SalaryRetrieve
		public SalaryInfo SalaryRetrieve(SalaryInfo pReq)
		{
			return CallRetPrm<SalaryInfo, SalaryInfo>(pReq, SalaryRetrieve, new SessionExnCallback("Salary Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey]));
		}

		/// <summary>
		/// Filters both the main and the other salary rows by customer and Year_CN, and echoes
		/// CustId and Year_CN in the reply; SalarySave reads both of these from the object posted
		/// to it.
		/// </summary>
		protected internal SalaryInfo SalaryRetrieve(iExecutor exe, SalaryInfo pInfo)
		{
			SalaryInfo raInfo = new SalaryInfo();

			raInfo.CustId = pInfo.CustId;
			raInfo.Year_CN = pInfo.Year_CN;

			iTable tbl = exe.TableMgr.Table(typeof(Anx_Sal_Mn));

			iSelect qrySal = this.GetFindByCustIdSelector<Anx_Sal_Mn>(exe, pInfo.CustId);
			qrySal.Where.Add(new Condition(tbl.TableColumns["Year_CN"], Compare.Equal, new Literal(pInfo.Year_CN)));

			raInfo.SalariesMn = exe.RowMgr.Select<Anx_Sal_Mn>(qrySal);
			sLogger.Debug("retrieved Salaries: " + raInfo.SalariesMn.Length);

			tbl = exe.TableMgr.Table(typeof(Anx_Sal_Othr));

			qrySal = this.GetFindByCustIdSelector<Anx_Sal_Othr>(exe, pInfo.CustId);
			qrySal.Where.Add(new Condition(tbl.TableColumns["Year_CN"], Compare.Equal, new Literal(pInfo.Year_CN)));

			// The other rows go through AddSalariesOthr instead of a plain assignment, so
			// SalaryInfo decides where they are placed.
			raInfo.AddSalariesOthr(exe.RowMgr.Select<Anx_Sal_Othr>(qrySal));

			// Notes are fetched for module M6031; the master note and particulars lists are both
			// fetched with the arguments 2 and 1.
			raInfo.AnxNotes = GetAnxNotes(exe, pInfo.CustId, eModules.M6031.ToString());
			raInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, 2, 1);
			raInfo.MasterParticNotes = FindMstParticNotesByModule(exe, 2, 1);			

			return raInfo;
		}
		#endregion

		#region SalarySave
		public SalaryInfo SalarySave(SalaryInfo pInfo)
		{
			return CallRetPrm<SalaryInfo, SalaryInfo>(pInfo, SalarySave, new SessionExnCallback("Salary Save", pInfo.CustId, mSsnMgr[pInfo.SessionKey]));
		}

		/// <summary>
		/// Only this customer's Anx_Sal_Mn rows for the posted Year_CN are removed by query. The
		/// current note row is deleted by value before any new rows go in.
		/// </summary>
		protected internal SalaryInfo SalarySave(iExecutor exe, SalaryInfo pInfo)
		{
			iTable tbl = exe.TableMgr.Table<Anx_Sal_Mn>();

			iDelete qryDel = GetDeleteByCustIdDeletor<Anx_Sal_Mn>(exe, pInfo.CustId);
			qryDel.Where.Add(new Condition(tbl.TableColumns["Year_CN"], Compare.Equal, pInfo.Year_CN));
			exe.ExecuteNonQuery(qryDel);

			iTupleManager tMgr = exe.RowMgr;
			tMgr.Delete<Anx_Notes>(new Anx_Notes[] { pInfo.AnxNotes });

			List<Anx_Sal_Mn> lstSalMn = new List<Anx_Sal_Mn>(pInfo.SalariesMn);
			
			List<Anx_Sal_Othr> lstSalOthr = new List<Anx_Sal_Othr>();
			// Flattens each main row's allowance, deduction and perquisite children into one list,
			// so all Anx_Sal_Othr rows go in with a single insert after their main rows.
			foreach (Anx_Sal_Mn salMn in pInfo.SalariesMn)
			{
				lstSalOthr.AddRange(salMn.OthersAllc);
				lstSalOthr.AddRange(salMn.OthersDedn);
				lstSalOthr.AddRange(salMn.OthersPrqs);
			}

			tMgr.Insert<Anx_Sal_Mn>(lstSalMn.ToArray());			
			tMgr.Insert<Anx_Sal_Othr>(lstSalOthr.ToArray());

			List<Anx_Notes> lstAnx = new List<Anx_Notes>();
			// AddAnxNoteIfContent decides whether the note is added; when it is not, the insert
			// gets an empty array and the old note stays deleted.
			AddAnxNoteIfContent(lstAnx, pInfo.AnxNotes);
			tMgr.Insert<Anx_Notes>(lstAnx.ToArray());
			// process the tds....
			double tdsAmt = pInfo.Tds;
			// Runs after all rows are written, passing the posted Tds amount, the key "081_Salary"
			// and the UpdateInTds flag to ProcessTds.
			ProcessTds(exe, pInfo.CustId, tdsAmt, "081_Salary", pInfo.UpdateInTds);

			return pInfo;
		}
		#endregion

		#region HpSop_Retrieve
		public HpInfo HpSop_Retrieve(HpInfo pReq)
		{
			return CallRetPrm<HpInfo, HpInfo>(pReq, HpSop_Retrieve, new SessionExnCallback("Hp-SOP Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey]));
		}

		protected internal HpInfo HpSop_Retrieve(iExecutor exe, HpInfo pInfo)
		{
			// The reply is created for the SOP head, and both queries keep only rows whose Hp_SO
			// equals that head, so rows of any other head never appear here.
			HpInfo val = new HpInfo((int)eHpHead.SOP);

			iTable tbl = exe.TableMgr.Table(typeof(Anx_Hp_Mn));

			iSelect qryHp = this.GetFindByCustIdSelector<Anx_Hp_Mn>(exe, pInfo.CustId);
			qryHp.Where.Add(new Condition(tbl.TableColumns["Hp_SO"], Compare.Equal, new Literal((int)eHpHead.SOP)));

			val.HpsMn = exe.RowMgr.Select<Anx_Hp_Mn>(qryHp);

			tbl = exe.TableMgr.Table(typeof(Anx_Hp_Othr));

			iSelect qryOthr = this.GetFindByCustIdSelector<Anx_Hp_Othr>(exe, pInfo.CustId);
			qryOthr.Where.Add(new Condition(tbl.TableColumns["Hp_SO"], Compare.Equal, new Literal((int)eHpHead.SOP)));

			val.AddHpOthr(exe.RowMgr.Select<Anx_Hp_Othr>(qryOthr));

			val.AnxNotes = GetAnxNotes(exe, pInfo.CustId, eModules.M6032.ToString());
			val.MasterAnxNotes = FindMstAnxNotesByModule(exe, 3, 1);

			return val;
		}
		#endregion

		#region HpSop_Save
		public HpInfo HpSop_Save(HpInfo pInfo)
		{
			return CallRetPrm<HpInfo, HpInfo>(pInfo, HpSop_Save);
		}

		/// <summary>
		/// Deletes only this customer's SOP main rows, so rows of other heads survive. The note is
		/// deleted by value, and each main row's deductions are gathered before main rows,
		/// deductions and notes are inserted in that order.
		/// </summary>
		protected internal HpInfo HpSop_Save(iExecutor exe, HpInfo pInfo)
		{
			iTable tbl = exe.TableMgr.Table(typeof(Anx_Hp_Mn));

			iDelete qryDel = GetDeleteByCustIdDeletor<Anx_Hp_Mn>(exe, pInfo.CustId);
			sLogger.Debug("Sop:" + pInfo.CustId + ". . . . .");
			qryDel.Where.Add(new Condition(tbl.TableColumns["Hp_SO"], Compare.Equal, new Literal((int)eHpHead.SOP)));
			exe.ExecuteNonQuery(qryDel);

			iTupleManager tMgr = exe.RowMgr;
			tMgr.Delete<Anx_Notes>(new Anx_Notes[] { pInfo.AnxNotes });

			List<Anx_Hp_Mn> lstHp = new List<Anx_Hp_Mn>(pInfo.HpsMn);

			List<Anx_Hp_Othr> lstOthrs = new List<Anx_Hp_Othr>();
			foreach (Anx_Hp_Mn hp in pInfo.HpsMn)
			{
				lstOthrs.AddRange(hp.OthersDedn);
			}
			List<Anx_Notes> lstAnx = new List<Anx_Notes>();
			AddAnxNoteIfContent(lstAnx, pInfo.AnxNotes);

			tMgr.Insert<Anx_Hp_Mn>(lstHp.ToArray());
			tMgr.Insert<Anx_Hp_Othr>(lstOthrs.ToArray());
			tMgr.Insert<Anx_Notes>(lstAnx.ToArray());

			return pInfo;
		}
		#endregion

		#region HpOhp_Retrieve
		public HpInfo HpOhp_Retrieve(HpInfo pReq)
		{
			// Follows the same entry pattern as HpSop_Retrieve, with the callback labelled "Hp-OHP
			// Retrieve".
			return CallRetPrm<HpInfo, HpInfo>(pReq, HpOhp_Retrieve, new SessionExnCallback("Hp-OHP Retrieve", pReq.CustId, mSsnMgr[pReq.SessionKey]));
		}
		#endregion
	}
}
