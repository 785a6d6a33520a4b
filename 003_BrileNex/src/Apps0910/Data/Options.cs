using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using BrileNex.eTds0910.Data;
using BrileNex.Fa0910.Data;
using BrileNex.ITax0910.Data;

namespace BrileNex.Apps0910.Data
{
	/// <summary>What a backup takes (the data, the report files) and the name of its zip file</summary>
	[Serializable]
	public class BackupOptions
	{
		public bool Data = true;
		public bool Reports = true;
		public string Filename = "Backup_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".zip";
	}

	/// <summary>What a restore puts back: the tax data, the report files</summary>
	[Serializable]
	public class RestoreOptions
	{
		public bool mRestoreTax = true;
		public bool mRestoreReports = true;
	}

	/// <summary>
	/// A single file (customer) to restore or copy: the backup data, the file number to give it,
	/// and whether it overwrites the customer CustId.
	/// </summary>
	[Serializable]
	public class FileRestoreOptions : ReqSsnKey
	{
		public string NewCustCd = "";
		public byte[] Data = new byte[0];
		public bool Overwrite = false;
		public bool CopyData = true;
	}

	/// <summary>A file kept with the server (output, xml and TDS files)</summary>
	[Serializable]
	public class ServerFileInfo
	{
		public string Name;
		public DateTime LastWriteTime;
		public long Length;

		public ServerFileInfo(FileInfo pFile)
		{
			Name = pFile.Name;
			LastWriteTime = pFile.LastWriteTime;
			Length = pFile.Exists ? pFile.Length : 0;
		}

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>How an error is shown to the user</summary>
	public class ExceptionInfo
	{
		public string Caption = "Error";
		public string Message;
		public bool ShowDetails = false;
		public bool SendEmail = false;
		public string Details;

		public ExceptionInfo(Exception pExc)
		{
			Message = pExc.Message;
			Details = pExc.ToString();
		}
	}

	/// <summary>Binary (de)serialisation of an object to and from a stream</summary>
	public class BinarySerializer<T>
	{
		public void Serialize(T pObject, Stream pStream)
		{
			new BinaryFormatter().Serialize(pStream, pObject);
		}

		public T Deserialize(Stream pStream)
		{
			return (T)new BinaryFormatter().Deserialize(pStream);
		}
	}

	/// <summary>
	/// Everything kept for one customer (tax file): the single file backup.
	/// </summary>
	[Serializable]
	public class SingleFileInfo
	{
		#region Client
		public Mst_Cly_Off Client;
		public Mst_Cly_Group ClyM_Grp;
		public Mst_Cly_Group[] ClyM_Categ;
		public GiClyInfo ClyGiInfo;
		public Anx_Fnl_Vals[] FnlVals;
		#endregion

		#region Income tax
		public SalaryInfo Sal_Cur, Sal_Nxt;
		public HpInfo HpS, HpO;
		public BpInfo Bp;
		public SpecInfo SpecI_Cur, SpecI_Nxt;
		public PtnrBInfo PntrBenf;
		public SpfInfo Spf;
		public PiInfo PrsmIncm;
		public CgInfo CgCur, CgNxt;
		public CgDiInfo CgDi;
		public IfosInfo Ifos;
		public D6aInfo Duc6a_Cur, Duc6a_Nxt;
		public XmptIncmInfo Xi;
		public Xmpt11Info Xi11;
		public AgrAopInfo AgriAop;
		public MinorInfo Minor;
		public AstPdInfo Ast_Tax;
		public ChllnInfo Chlln, FbtChlln;
		public DocsInfo DocsList;
		public AdvTxCalInfo AdvCal;
		public UalInfo UnAbsLoss;
		public DstrbtProfInfo CoDpInfo;
		public ItFaInfo ItFaCurr, ItFaNext;
		public InOutInfo InwOutw;
		public FbtInfo FbtCur, FbtNxt;
		public STaxMstInfo STaxMst;
		public STaxChllnInfo STaxChln;
		public SrvcTaxRetInfo STaxRet;
		#endregion

		#region Accounts
		public FaClyGrpInfo FaClyGrpCur, FaClyGrpNxt;
		public FaClyAccInfo FaClyAccCur, FaClyAccNxt;
		public FaMiscInfo FaClyMiscCur, FaClyMiscNxt;
		public TranInfo FaClyTranCur, FaClyTranNxt;
		#endregion

		#region TDS
		public Tds_MstDdctrInfo TdsMDdctrInfo;
		public Tds_MstDdcteesInfo TdsMDdcteesInfo;
		public Tds_ChllnInfo TdsChln_Info;
		public Tds_DataNtryInfo TdsDe_Info;
		public Tds_DataIntInfo TdsInt_Info;
		public Tds_Data_SalInfo TdsSal_Info;
		public Tds_FvuInfo TdsFvu_Info;
		#endregion
	}
}
