using System;
using BrileNex.Apps0809.Data;

namespace BrileNex.ITax0809.Data
{
	/// <summary>
	/// Schema marker of the 2008-09 tables.
	/// </summary>
	public class IT0809
	{
	}

	/// <summary>
	/// The income-tax service of the 2008-09 server, as the next year's program reaches it.
	/// </summary>
	public interface iSrvITax
	{
		/// <summary>Common masters and the list of clients</summary>
		MigrationItCmmnInfo MigrationItCmmnRetrieve(MigrationItCmmnInfo pReq);
		/// <summary>All data of the clients named by CustId_Old</summary>
		MigrationItInfo[] MigrationItRetrieve(MigrationItInfo[] pReq);
		/// <summary>All billing data</summary>
		MigrationBylClyInfo MigrationAllByldataRetrieve(MigrationBylClyInfo pReq);
		/// <summary>The client with file number CustCd_Old and his final values</summary>
		LastYrInfo LastYrRetrieve(LastYrInfo pReq);
	}

	/// <summary>
	/// The masters all clients share, and the clients themselves.
	/// </summary>
	[Serializable]
	public class MigrationItCmmnInfo : ReqSsnKey
	{
		public Mst_Cly_Group[] ClyM_Grp = new Mst_Cly_Group[0];
		public Mst_Cly_Off[] Clients = new Mst_Cly_Off[0];
		public UserParam[] UserParams = new UserParam[0];
		public Mst_Anx_Notes[] Mst_AnxNotes = new Mst_Anx_Notes[0];
		public Mst_Partic[] Mst_ParticNotes = new Mst_Partic[0];
		public Mst_Staff[] Mst_Staff = new Mst_Staff[0];
		public Misc_Library[] Lybrry = new Misc_Library[0];
		public Billg0809.Data.Mst_Byl_Catgory[] Byl_MstCateg = new Billg0809.Data.Mst_Byl_Catgory[0];
		public Billg0809.Data.Mst_Byl_Partic[] Byl_MstPartic = new Billg0809.Data.Mst_Byl_Partic[0];
		public Fa0809.Data.Fa_Mst_Group[] Fa_MstGroup = new Fa0809.Data.Fa_Mst_Group[0];
		public Fa0809.Data.Fa_Mst_Acc[] Fa_MstAcc = new Fa0809.Data.Fa_Mst_Acc[0];
		public Fa0809.Data.Fa_Mst_Nrrtn[] Fa_MstNrrtn = new Fa0809.Data.Fa_Mst_Nrrtn[0];
	}

	/// <summary>
	/// One client of the 2008-09 year with the data that goes on to the next year. The request
	/// names the client (CustId_Old, CustCd_Old) and what to bring (Migr_AnxNotes, Migr_Fa).
	/// </summary>
	[Serializable]
	public class MigrationItInfo
	{
		public long CustId_Old = -1L;
		public string CustCd_Old = "";
		public long CustId_New = -1L;
		public bool Migr_AnxNotes = false;
		public bool Migr_Fa = false;

		public Mst_Cly_Off ClyM_Data = null;
		public Mst_Cly_Group ClyM_Grp = null;
		/// <summary>The groups of the client's categories</summary>
		public Mst_Cly_Group[] ClyM_Categ = new Mst_Cly_Group[0];
		public Mst_Cly_Gi[] ClyM_Gi = new Mst_Cly_Gi[0];
		public Anx_Notes[] AnxNotes = new Anx_Notes[0];
		public Anx_BP_Mn[] BpMn = new Anx_BP_Mn[0];
		public Anx_Bp_Dpr_Mn[] BpDprMn = new Anx_Bp_Dpr_Mn[0];
		public Anx_Cg_Mn[] CgMn = new Anx_Cg_Mn[0];
		public Anx_Cg_Othr[] CgOthr = new Anx_Cg_Othr[0];
		public Anx_Ifos_Mn[] Ifos = new Anx_Ifos_Mn[0];
		public Anx_Ptnr_Benf_Mn[] BpPbMn = new Anx_Ptnr_Benf_Mn[0];
		public Anx_Tax_Pd_Ast[] Chllns = new Anx_Tax_Pd_Ast[0];
		public Anx_UAL_Mn[] UnAbsL = new Anx_UAL_Mn[0];
		public eTds0809.Data.Tds_MstDdctr TdsMstDdctr = null;
		public eTds0809.Data.Tds_MstDdctee[] TdsMstDdee = new eTds0809.Data.Tds_MstDdctee[0];
		public Fa0809.Data.Fa_Cly_Misc Fa_ClyMisc = null;
		public Fa0809.Data.Fa_Cly_Acc[] Fa_ClyAcc = new Fa0809.Data.Fa_Cly_Acc[0];
		public Fa0809.Data.Fa_Cly_Tran_Mn[] Fa_ClyTranMn = new Fa0809.Data.Fa_Cly_Tran_Mn[0];
		public Fa0809.Data.Fa_Cly_Tran_Othr[] Fa_ClyTranOthr = new Fa0809.Data.Fa_Cly_Tran_Othr[0];
	}

	/// <summary>
	/// The billing data of all clients.
	/// </summary>
	[Serializable]
	public class MigrationBylClyInfo
	{
		public Billg0809.Data.Mst_Byl_Co[] Byl_MstCo = new Billg0809.Data.Mst_Byl_Co[0];
		public Billg0809.Data.Bill_Mn[] Byl_BylMn = new Billg0809.Data.Bill_Mn[0];
		public Billg0809.Data.Bill_Othr[] Byl_BylOthr = new Billg0809.Data.Bill_Othr[0];
		public Billg0809.Data.Rcpt_Mn[] Byl_Rcpt = new Billg0809.Data.Rcpt_Mn[0];
		public Billg0809.Data.BylRcpt_Adj[] Byl_Adj = new Billg0809.Data.BylRcpt_Adj[0];
	}

	/// <summary>
	/// Last year's record of a client, found by his file number CustCd_Old.
	/// </summary>
	[Serializable]
	public class LastYrInfo
	{
		public string CustCd_Old = "";
		public long CustId_Old = -1L;
		public Mst_Cly_Off ClyM_Data = null;
		public Mst_Cly_Group ClyM_Grp = null;
	}
}
