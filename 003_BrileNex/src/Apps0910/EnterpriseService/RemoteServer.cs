/*
 * Runs on the server as the remoted object behind every client call. The constructor builds one
 * access-management, income-tax, billing, accounts and TDS database service from
 * Server.Instance.Persistence, and most public methods pass straight through to one of them. File
 * methods read, write, list and delete files under the report, XML and TDS folders, and every
 * client-supplied file name is resolved through PathInFolder first. FileBackup gathers one
 * customer's tax, accounts and TDS records into a SingleFileInfo and binary-serializes it.
 * FileRestore reverses this: it remaps group ids, writes the client first to fix the customer id,
 * then, when CopyData is set, saves each module and rebuilds auto-numbered account and deductee
 * ids through old-to-new dictionaries. FileRevise chains the two to copy a customer under a new
 * code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;

using ICSharpCode.SharpZipLib.Zip;
using log4net;

using tattva2.sql;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Services;
using BrileNex.Apps0910.Library;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Services;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Services;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Services;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Services;
using BrileNex.eTds0910.Library;


namespace BrileNex.Apps0910.EnterpriseService
{
	/// <summary>
	/// Derives from MarshalByRefObject, so clients hold a proxy and each interface method runs here
	/// on the server against the service fields below. One instance answers all six listed
	/// interfaces.
	/// </summary>
	internal class RemoteServer : MarshalByRefObject,
		iService, iSrvAccessMgmt, iSrvITax, iSrvcBylg, iSrvcFa, iSrvcTds
	{
		///
		/// Helper objects
		/// 
		private ILog sLogger = LogManager.GetLogger (MethodBase.GetCurrentMethod().DeclaringType.FullName);

		///
		/// Handles membership-based User Services, AccessMgmt
		/// 
		private DbSrvAccessMgmt mUserMgmtService = null;

		/// <summary>
		/// Created once in the constructor and reused by every call. FileBackup and FileRestore use
		/// mITax, mFa and mTds together. mBylg serves the billing pass-throughs and
		/// MigrateCommonSave.
		/// </summary>
		private SrvITaxDb mITax = null;
		private SrvcBylgDb mBylg = null;
		private SrvcFaDb mFa = null;
		private SrvcTdsDb mTds = null;


		/// <summary>
		/// mUserMgmtService must be built first, because mITax is given its SessionManager. The
		/// other three services receive only the shared persistence object.
		/// </summary>
		public RemoteServer ()
		{
			//Hold the remote db objects
			//
			mUserMgmtService = new DbSrvAccessMgmt( Server.Instance.Persistence, Server.Instance.License );
			mITax = new SrvITaxDb( Server.Instance.Persistence, mUserMgmtService.SessionManager );
			mBylg = new SrvcBylgDb ( Server.Instance.Persistence );
			mFa = new SrvcFaDb ( Server.Instance.Persistence );
			mTds = new SrvcTdsDb( Server.Instance.Persistence );
		}

		/**
		 * @see http://msdn.microsoft.com/en-us/library/system.marshalbyrefobject(VS.71).aspx
		 * 
		 * the remoteserver endpoint service object's lifetime defaults to 5 minutes
		 * ie. suppose the client isnt used for around 5 minutes, this service object is cleaned up by 
		 * .net (after doing some other internal .net stuff like calling Dispose)
		 * Because of this the Services needed to be kept in this service object, rather than to create anew for each function call
		 * 
		 */
		public override object InitializeLifetimeService ()
		{
			// The base lease starts in the Initial state. Its times can only be changed while it
			// is still in that state, which is why the assignments below are guarded by the state
			// check.
			ILease l = (ILease)base.InitializeLifetimeService ();

			if (l.CurrentState == LeaseState.Initial)
			{
				if (Server.Instance.License.Licensed)
				{
					// A zero InitialLeaseTime gives the lease an infinite lifetime, so on a
					// licensed server this object and its services are never collected.
					l.InitialLeaseTime = TimeSpan.Zero;
				}/* licensed, never expire. kind of a hack */
				else
				{
					// Unlicensed servers keep the object for 75 minutes from activation, and each
					// incoming call tops the remaining lease up to at least 30 minutes. Example: a
					// call at minute 60 with 15 minutes left extends it to 30; a call at minute 10
					// with 65 minutes left changes nothing.
					l.InitialLeaseTime = TimeSpan.FromMinutes (75);
					l.RenewOnCallTime = TimeSpan.FromMinutes (30);
				}/* in trial, 75 mins (longest is MigrationSave service call in normal excel.) */
			};			

			// The lease is returned in every state; when it was no longer Initial it comes back
			// unchanged.
			return l;			
		}


		/// <summary>
		/// Serves as a handshake. The client's version string must equal UtilsApp.AssemblyVersion
		/// exactly, using an ordinal, case-sensitive comparison. A null version also fails. On a
		/// mismatch the error is logged and VersionMismatchException carries the client's version
		/// back.
		/// </summary>
		public void RegisterEnterpriseClient (string pVersion)
		{
			string lVersion = UtilsApp.AssemblyVersion;
			if (!lVersion.Equals(pVersion))
			{
				sLogger.Error ("Server Version [" + lVersion + "] did not match with Client [" + pVersion + "]");
				throw new VersionMismatchException (pVersion);
			}
		}

		/**
		 * getting output files from server.
		 * once got, store it in local file.
		 * user can access it from 'Show output files on server' option on server menu       
		 *  
		 **/
		public byte [] GetFileFromServer (string pServerFilename)
		{
			// The name is confined to ConstantsPath.PathReports before any disk access. An invalid
			// name throws RemoteServerException from PathInFolder.
			string lSvrFile = PathInFolder (ConstantsPath.PathReports, pServerFilename);
			FileInfo lServerFileInfo = new FileInfo (lSvrFile);

			// The whole file is loaded into one array. A missing file fails when GetFile reads its
			// Length, and that failure comes back wrapped as RemoteServerException.
			byte [] lFileData = GetFile (lServerFileInfo);
			return lFileData;
		}

		/**
		 * getting files from server Tds folder.
		 * once got, store it in local file.
		 * user can access it from 'Show output files on server' option on server menu       
		 *  
		 **/
		public byte [] GetTdsFileFromServer (int pForm, string pFilename)
		{
			// The folder is PathTds plus a subfolder named by TdsFormNo.GetItVal(pForm), and the
			// file name has to stay inside that subfolder.
			FileInfo lServerFileInfo = new FileInfo (PathInFolder (ConstantsPath.PathTds + Path.DirectorySeparatorChar + TdsFormNo.GetItVal (pForm), pFilename));
			byte [] lFileData = GetFile (lServerFileInfo);
			return lFileData;
		}


		/// <summary>
		/// Overload for callers that hold a path string, such as Backup. No folder check is applied
		/// here.
		/// </summary>
		private byte [] GetFile (string pFileFullName)
		{
			return GetFile (new FileInfo (pFileFullName));
		}

		/**
		 * joins a file name to its server folder; the result has to lie within that folder
		 **/
		private static string PathInFolder (string pFolder, string pFilename)
		{
			// The base is the folder's absolute form with a trailing separator, added below if
			// GetFullPath dropped it. Without that separator, a sibling such as C:\out2\x would
			// pass as starting with the base C:\out.
			string lBase = Path.GetFullPath (pFolder + Path.DirectorySeparatorChar);
			if (!lBase.EndsWith (Path.DirectorySeparatorChar.ToString ()))
				lBase += Path.DirectorySeparatorChar;
			// Resolving the joined path collapses . and .. segments, so the prefix test below sees
			// the real target location.
			string lFull = Path.GetFullPath (pFolder + Path.DirectorySeparatorChar + pFilename);
			// Rejects any path outside the folder and the folder itself, comparing without regard
			// to case. Example with folder C:\out: a.txt gives C:\out\a.txt and passes. ..\b.txt
			// gives C:\b.txt and fails the prefix test. An empty name gives C:\out\, the same
			// length as the base, and fails.
			if (!lFull.StartsWith (lBase, StringComparison.OrdinalIgnoreCase) || lFull.Length == lBase.Length)
				throw new RemoteServerException ("Invalid File Name : " + pFilename, null);
			return lFull;
		}


		/// <summary>
		/// Sizes the buffer from FileInfo.Length and fills it with one Read call. Any failure in
		/// the try, including a missing file when Length is read, is rethrown as
		/// RemoteServerException with the original as its inner exception.
		/// </summary>
		private byte [] GetFile (FileInfo lFile)
		{
			byte [] lFileData = new byte [0];
			FileStream lFileReader = null;
			try
			{
				lFileData = new byte [lFile.Length];

				// FileMode.Open requires the file to exist already; default access and sharing
				// apply.
				lFileReader = new FileStream (lFile.FullName, FileMode.Open);
				lFileReader.Read (lFileData, 0, lFileData.Length);
			}
			catch (Exception lExp)
			{
				throw new RemoteServerException ("Exception reading File", lExp );
			}
			finally
			{
				// Errors from Close are swallowed, so they can neither hide an exception from the
				// try block nor fail a read that succeeded.
				if (lFileReader != null)
				{
					try
					{
						lFileReader.Close ();
					}
					catch
					{}
				}
			}

			return lFileData;
		}

		/**
		 * Used in normal Excel when non-custom  db files are saved.
		 **/
		public void SaveFileWithServer (string pFilename, byte [] pFileData, bool pOverwrite)
		{
			FileStream lFileWriter = null;

			try
			{
				// Overwrite true maps to FileMode.Create, which truncates or creates the file.
				// False maps to CreateNew, which throws IOException when the file exists; that
				// exception surfaces as RemoteServerException.
				FileMode lFileMode = (pOverwrite) ? FileMode.Create : FileMode.CreateNew;

				// PathInFolder runs inside the try, but it throws RemoteServerException rather
				// than IOException. A bad name therefore escapes the catch unwrapped.
				string lFullFilename = PathInFolder (ConstantsPath.PathReports, pFilename);
				lFileWriter = new FileStream (lFullFilename, lFileMode);
				lFileWriter.Write (pFileData, 0, pFileData.Length);
			}
			catch (IOException lExp)
			{
				throw new RemoteServerException ("Exception Saving File :" , lExp );
			}
			finally
			{
				if (lFileWriter != null)
				{
					try
					{
						// Flush before Close pushes buffered bytes to the file. Errors from either
						// call are ignored.
						lFileWriter.Flush ();
						lFileWriter.Close ();
					}
					catch
					{}
				}
			}
		}

		public void SaveXmlFileWithServer (string pFilename, byte [] pFileData, bool pOverwrite)
		{
			FileStream lFileWriter = null;

			// The name is resolved before the try. An invalid name, or an existing file when not
			// overwriting, therefore fails before any stream is opened.
			string lFullFilename = PathInFolder (ConstantsPath.PathXml, pFilename);
			// This early check raises the distinct message key Srv.File.Exists. If the file
			// appears after the check, CreateNew still throws IOException, and that is wrapped
			// below.
			if (!pOverwrite && File.Exists (lFullFilename))
			{
				throw new RemoteServerException ("Srv.File.Exists", null);
			}
			
			try
			{
				FileMode lFileMode = (pOverwrite) ? FileMode.Create : FileMode.CreateNew;

				lFileWriter = new FileStream (lFullFilename, lFileMode);
				lFileWriter.Write (pFileData, 0, pFileData.Length);
			}
			catch (IOException lExp)
			{
				throw new RemoteServerException ("Exception Saving Xml File :" , lExp );
			}
			finally
			{
				if (lFileWriter != null)
				{
					try
					{
						lFileWriter.Flush ();
						lFileWriter.Close ();
					}
					catch
					{}
				}
			}
		}



		/**
		 * Used in TDS - 26Q, 27EQ, 27Q
		 * pModu indicated which folder to save the file in
		 **/
		public void SaveTdsTxtFileWithServer (string pFilename, eModules pModu, byte [] pFileData, bool pOverwrite)
		{
			// The folder defaults to PathTds26Q, and each later if overrides it for its pair of
			// modules. For example, TDS_27Q_DEDUCTEE_CHLN selects PathTds27Q and IT_TDS_ERRERCT
			// selects PathTds24Q. Any module not listed keeps the 26Q folder.
			string lFolder = ConstantsPath.PathTds26Q;
			if (pModu == eModules.TDS_26Q27EQ_HDR_CHLN_26Q || pModu == eModules.TDS_26Q27EQ_PYMT_CHLN_26Q)
				lFolder = ConstantsPath.PathTds27EQ;
			if (pModu == eModules.TDS_27Q_HDR_CHLN || pModu == eModules.TDS_27Q_DEDUCTEE_CHLN)
			   lFolder = ConstantsPath.PathTds27Q;
			if (pModu == eModules.IT_TDS_ERRERCT || pModu == eModules.TDS_26Q27EQ_PYMT_ERRECT)
			    lFolder = ConstantsPath.PathTds24Q;
			string lFullFilename = PathInFolder (lFolder, pFilename);

			FileStream lFileWriter = null;
			if (!pOverwrite && File.Exists (lFullFilename))
			{
				throw new RemoteServerException ("Srv.File.Exists", null);
			}

			try
			{
				FileMode lFileMode = (pOverwrite) ? FileMode.Create : FileMode.CreateNew;
				// Opened write-only. An IOException is logged with its details before being
				// wrapped, so the server log keeps what the client message drops.
				lFileWriter = new FileStream (lFullFilename, lFileMode, FileAccess.Write);
				lFileWriter.Write (pFileData, 0, pFileData.Length);
			}
			catch (IOException lExp)
			{
				sLogger.Error("Error Saving File: ", lExp);
				throw new RemoteServerException ("Exception Saving File", lExp);
			}
			finally
			{
				if (lFileWriter != null)
				{
					try
					{
						lFileWriter.Flush ();
						lFileWriter.Close ();
					}
					catch
					{}
				}
			}
		}

		/**
		 * Used in FVU
		 * pFormNo indicated which folder to save the file in
		 **/
		public void SaveTdsTxtFileWithServer (int pFormNo, string pFilename, byte [] pFileData, bool pOverwrite)
		{
			// The form number picks the subfolder under PathTds exactly as GetTdsFileFromServer
			// does. A file saved here with a form number and name can be read back there with the
			// same pair.
			FileInfo lSvrFile = new FileInfo (PathInFolder (ConstantsPath.PathTds + Path.DirectorySeparatorChar + TdsFormNo.GetItVal (pFormNo), pFilename));

			FileStream lFileWriter = null;
			if (!pOverwrite && File.Exists (lSvrFile.FullName))
			{
				throw new RemoteServerException ("Srv.File.Exists", null);
			}

			try
			{
				FileMode lFileMode = (pOverwrite) ? FileMode.Create : FileMode.CreateNew;
				lFileWriter = new FileStream (lSvrFile.FullName, lFileMode, FileAccess.Write);
				lFileWriter.Write (pFileData, 0, pFileData.Length);
				
				// Flushing inside the try means a flush failure is caught, logged and wrapped,
				// instead of being swallowed by the finally block.
				lFileWriter.Flush();
			}
			catch (IOException lExp)
			{
				sLogger.Error("Error Saving File: ", lExp);
				throw new RemoteServerException ("Exception Saving fvu File :" , lExp );
			}
			finally
			{
				if (lFileWriter != null)
				{
					try
					{
						lFileWriter.Flush ();
						lFileWriter.Close ();
					}
					catch
					{}
				}
			}
		}

		/**
		 * common output files deletion function.
		 * used for Server->Flush Output files menu option
		 **/
		public void DeleteFileFromServer (ReqSsnObj <string> pInfo)
		{
			// The path check sits outside the try, so an invalid name throws its own
			// RemoteServerException. A name that does not exist is ignored without error. A delete
			// failure is wrapped with the name in the message.
			FileInfo lFile = new FileInfo (PathInFolder (ConstantsPath.PathReports, pInfo.Member));
			try
			{
				if (lFile.Exists)
					lFile.Delete ();
			}
			catch (Exception lExp)
			{
				throw new RemoteServerException ("Could not Delete Output File : " + pInfo.Member, lExp);
			}
		}

		
		public DataTable Query (ReqSsnObj <string> pReqSsnObj)
		{
			// Wraps the protected overload in a ReturnExecutionParam bound to
			// Server.Instance.Persistence. Execute supplies an iExecutor to that delegate, and the
			// DataTable comes back through ReturnValue. FileBackup, FileRestore and FileRevise use
			// the same pattern.
			ReturnExecutionParam <DataTable, ReqSsnObj <string> > lRetExe = new
				ReturnExecutionParam <DataTable, ReqSsnObj <string> > (pReqSsnObj, new ReturnExeDlgParam <DataTable, ReqSsnObj <string> > (Query), Server.Instance.Persistence);

			lRetExe.Execute ();
			return lRetExe.ReturnValue;
		}

		protected DataTable Query (iExecutor exe, ReqSsnObj <string> pParam)
		{
			// Hands the request's string member to the executor's RowMgr.SelectColumns and returns
			// the resulting table unchanged.
			return exe.RowMgr.SelectColumns( pParam.Member );
		}
		


		/**
		 * creates datastructure containing all dataobjects, using TextWriter, serializes that structure as a 
		 * string, and delivers backup string
		 **/
		public byte [] Backup (BackupOptions pOptions)
		{
			// The client receives the raw bytes of the file that Server.Instance.Backup produced.
			// They are read through GetFile without any folder check.
			return GetFile (Server.Instance.Backup (pOptions));
		}


		/**
		 * takes the backup string and does a restore into the database
		 **/
		public void Restore (RestoreOptions pOptions, byte [] pFileBytes)
		{
			// Non-admin sessions are ended before the database is replaced, so no other client
			// keeps a session open across the restore. The admin's session survives to finish the
			// call.
			mUserMgmtService.KillAllSessionsExceptAdmin ();
			Server.Instance.Restore (pFileBytes, pOptions);
		}

		/**
		 * by default, this remoting service object has a life of only 5 minutes. The given transaction might take 
		 * more than 5 minutes like backup/restore. Because of this 2 ClyOffFileBackup 2 FileRestore are not
		 * keeping the connection alive and are threfore overriding so that they are connected till the last
		 * statement is executing.
		 *  
		 **/
		public byte [] FileBackup (long pSessionKey, long pCustId)
		{
			// Packs the session key and customer id into a ReqSsnKey and runs the executor
			// overload through ReturnExecutionParam. The serialized SingleFileInfo comes back as
			// ReturnValue.
			ReqSsnKey lReq = new ReqSsnKey (pSessionKey);
			lReq.CustId = pCustId;
			ReturnExecutionParam <byte [], ReqSsnKey> lRetExe = new
				ReturnExecutionParam <byte [], ReqSsnKey> (lReq, new ReturnExeDlgParam <byte [], ReqSsnKey> (FileBackup), Server.Instance.Persistence);

			lRetExe.Execute ();
			return lRetExe.ReturnValue;
		}

		public byte [] FileBackup ( iExecutor exe, ReqSsnKey pInfo)
		{
			// Each module is fetched with a fresh request object carrying CustId, plus a year or
			// module code where one is set, and stored in its own SingleFileInfo field.
			// FileRestore reads the same fields back, so a field added here needs a matching save
			// there.
			SingleFileInfo lSingleFileInfo = new SingleFileInfo ();
			long lCustId = pInfo.CustId;

			//client id and other
			lSingleFileInfo.Client = mITax.ClientRetrieve (exe, lCustId);
			ResGrp_Categ lGrpCateg = mITax.GrpCategRetrieve (new ReqGroup ( lSingleFileInfo.Client.Grp_Id, lSingleFileInfo.Client.ClyCatgry));
			// The group and its categories are stored as records, not bare ids, so FileRestore can
			// match them by Grp_Code on a server where the ids differ.
			lSingleFileInfo.ClyM_Grp = lGrpCateg.Group;
			lSingleFileInfo.ClyM_Categ = lGrpCateg.Categs;
			
			GiClyInfo lClyGi = new GiClyInfo ();
			lClyGi.CustId = lCustId;
			lSingleFileInfo.ClyGiInfo = mITax.GenInfoRetrieve (exe, lClyGi);

			SalaryInfo lSalaryCur = new SalaryInfo ();
			lSalaryCur.CustId = lCustId;
			lSingleFileInfo.Sal_Cur = mITax.SalaryRetrieve (exe, lSalaryCur);
			SalaryInfo lSalaryNxt = new SalaryInfo ();
			lSalaryNxt.CustId = lCustId;
			// Year_CN = 2 selects the record stored in Sal_Nxt. The first SalaryInfo keeps its
			// default and fills Sal_Cur.
			lSalaryNxt.Year_CN = 2;
			lSingleFileInfo.Sal_Nxt = mITax.SalaryRetrieve (exe, lSalaryNxt);

			// The constructor argument separates the two house-property sets. 1 is fetched through
			// HpSop_Retrieve into HpS, and 2 through HpOhp_Retrieve into HpO.
			HpInfo lHouseProperty = new HpInfo ( 1 );
			lHouseProperty.CustId = lCustId;
			lSingleFileInfo.HpS = mITax.HpSop_Retrieve (exe, lHouseProperty);
			
			HpInfo lHpOhp = new HpInfo ( 2 );
			lHpOhp.CustId = lCustId;
			lSingleFileInfo.HpO = mITax.HpOhp_Retrieve (exe, lHpOhp);

			BpInfo lBp = new BpInfo ();
			lBp.CustId = lCustId;
			lSingleFileInfo.Bp = mITax.BpRetrieve (exe, lBp);

			SpecInfo lSpI = new SpecInfo ( 1 );
			lSpI.CustId = lCustId;
			lSingleFileInfo.SpecI_Cur = mITax.SpecIncmRetrieve (exe, lSpI);
			lSpI = new SpecInfo ( 2 );
			lSpI.CustId = lCustId;
			lSingleFileInfo.SpecI_Nxt = mITax.SpecIncmRetrieve (exe, lSpI);

			PtnrBInfo lPntrBenf = new PtnrBInfo ();
			lPntrBenf.CustId = lCustId;
			lSingleFileInfo.PntrBenf = mITax.PtnrBRetrieve (exe, lPntrBenf);

			// SpfInfo is keyed by the text of eModules.IT_SPFS. FileRestore uses the same value
			// when it has to create an empty one.
			SpfInfo lSpf = new SpfInfo ( ( eModules.IT_SPFS ).ToString ());
			lSpf.CustId = lCustId;
			lSingleFileInfo.Spf = mITax.SpfRetrieve (exe, lSpf);

			PiInfo lPi = new PiInfo ();
			lPi.CustId = lCustId;
			lSingleFileInfo.PrsmIncm = mITax.PiRetrieve (exe, lPi);

			CgInfo lCgCur = new CgInfo ( 1 );
			lCgCur.CustId = lCustId;
			lSingleFileInfo.CgCur = mITax.CgRetrieve (exe, lCgCur);
			CgInfo lCgNxt = new CgInfo ( 2 );
			lCgNxt.CustId = lCustId;
			lSingleFileInfo.CgNxt = mITax.CgRetrieve (exe, lCgNxt);
			
			CgDiInfo lCgdi = new CgDiInfo ();
			lCgdi.CustId = lCustId;
			lSingleFileInfo.CgDi = mITax.CgDiRetrieve (exe, lCgdi);

			IfosInfo lIfos = new IfosInfo ();
			lIfos.CustId = lCustId;
			lSingleFileInfo.Ifos = mITax.IfosRetrieve (exe, lIfos);
			sLogger.Debug ("ifos-mn:" + lSingleFileInfo.Ifos.IfosMn.Length + ", ded:" + lSingleFileInfo.Ifos.IfosDed.Length);

			//these are not there in the UI. From the backend (1 year b4 this update bringing modules in place)
			//             these were supposed to be loaded in the UI
			//
			D6aInfo lDuc6aCur = new D6aInfo ();
			lDuc6aCur.CustId = lCustId;
			lSingleFileInfo.Duc6a_Cur = mITax.D6aRetrieve (exe, lDuc6aCur);
			XmptIncmInfo lxi = new XmptIncmInfo ();
			lxi.CustId = lCustId;
			lSingleFileInfo.Xi = mITax.XmptIncmRetrieve (exe, lxi);
			Xmpt11Info lxi11 = new Xmpt11Info ();
			lxi11.CustId = lCustId;
			lSingleFileInfo.Xi11 = mITax.Xmpt11Retrieve (exe, lxi11);
			AgrAopInfo lAopInfo = new AgrAopInfo ();
			lAopInfo.CustId = lCustId;
			lSingleFileInfo.AgriAop = mITax.AgrAopRetrieve (exe, lAopInfo);
			MinorInfo lMinor = new MinorInfo ();
			lMinor.CustId = lCustId;
			lSingleFileInfo.Minor = mITax.MinorRetrieve (exe, lMinor);
			AstPdInfo lAstPdInfo = new AstPdInfo ();
			lAstPdInfo.CustId = lCustId;
			lSingleFileInfo.Ast_Tax = mITax.AstPdRetrieve (exe, lAstPdInfo);
			ChllnInfo lChllnInfo = new ChllnInfo ();
			lChllnInfo.CustId = lCustId;
			// Chlln and FbtChlln share the ChllnInfo type and are told apart only by Chlln_Module,
			// IT_CHLLN against IT_CHLLN_FBT. FileRestore sets the same codes again before saving.
			lChllnInfo.Chlln_Module = (int) eModules.IT_CHLLN;
			lSingleFileInfo.Chlln = mITax.ChllnRetrieve (exe, lChllnInfo);
			DocsInfo ldi = new DocsInfo ();
			ldi.CustId = lCustId;
			lSingleFileInfo.DocsList = mITax.DocsRetrieve (exe, ldi);
			AdvTxCalInfo atCalInfo = new AdvTxCalInfo ();
			atCalInfo.CustId = lCustId;
			lSingleFileInfo.AdvCal = mITax.AdvTxCalRetrieve (exe, atCalInfo);
			UalInfo ual = new UalInfo ();
			ual.CustId = lCustId;
			lSingleFileInfo.UnAbsLoss = mITax.UnaLossRetrieve (exe, ual);
			// Final values are fetched by customer id alone and kept as a plain Anx_Fnl_Vals
			// array, which restore inserts as rows.
			lSingleFileInfo.FnlVals = mITax.FnlValsRetrieve (exe, lCustId);

			ItFaInfo lItFa = new ItFaInfo ( 1 );
			lItFa.CustId = lCustId;
			lSingleFileInfo.ItFaCurr = mITax.ItFaRetrieve ( exe, lItFa);
			lItFa = new ItFaInfo ( 2 );
			lItFa.CustId = lCustId;
			lSingleFileInfo.ItFaNext = mITax.ItFaRetrieve (exe, lItFa);

			InOutInfo lInwOtw = new InOutInfo ();
			lInwOtw.CustId = lCustId;
			lSingleFileInfo.InwOutw = mITax.InOutRetrieve (exe, lInwOtw);

			FbtInfo byFbtCur = new FbtInfo ( 1 );
			byFbtCur.CustId = lCustId;
			lSingleFileInfo.FbtCur = mITax.FbtRetrieve (exe, byFbtCur);

			FbtInfo byFbtNxt = new FbtInfo ( 2 );
			byFbtNxt.CustId = lCustId;
			lSingleFileInfo.FbtNxt = mITax.FbtRetrieve (exe, byFbtNxt);

			ChllnInfo byChln = new ChllnInfo ();
			byChln.CustId = lCustId;
			byChln.Chlln_Module = (int) eModules.IT_CHLLN_FBT;
			lSingleFileInfo.FbtChlln = mITax.ChllnRetrieve (exe, byChln);

			DstrbtProfInfo lByDdp = new DstrbtProfInfo ();
			lByDdp.CustId = lCustId;
			// TxPdModul = IT_COMPANY selects the company distributed-profit set. Restore reapplies
			// the same module code before saving.
			lByDdp.TxPdModul = (int) eModules.IT_COMPANY;
			lSingleFileInfo.CoDpInfo = mITax.CoDstrbtdProfRetrieve (exe, lByDdp);

			STaxMstInfo sTMst = new STaxMstInfo ();
			sTMst.CustId = lCustId;
			lSingleFileInfo.STaxMst = mITax.STaxMstRetrieve ( exe, sTMst );

			STaxChllnInfo sTChlln = new STaxChllnInfo ();
			sTChlln.CustId = lCustId;
			lSingleFileInfo.STaxChln = mITax.STaxChllnRetrieve  ( exe, sTChlln  );

			SrvcTaxRetInfo sTRet = new SrvcTaxRetInfo ();
			sTRet.CustId = lCustId;
			lSingleFileInfo.STaxRet = mITax.SrvcTaxRetRetrieve ( exe, sTRet );


			// Accounts data is fetched per year for misc options, groups, accounts and
			// transactions. Restore needs groups before accounts, and accounts before
			// transactions, because of the id maps it builds from them.
			FaMiscInfo lFaMiscOptions = new FaMiscInfo ( 1 );
			lFaMiscOptions.CustId = lCustId;
			lSingleFileInfo.FaClyMiscCur = mFa.FaMiscRetrieve (exe, lFaMiscOptions);
			FaMiscInfo lFaMiscOptions2 = new FaMiscInfo ( 2 );
			lFaMiscOptions2.CustId = lCustId;
			lSingleFileInfo.FaClyMiscNxt = mFa.FaMiscRetrieve (exe, lFaMiscOptions2);

			FaClyGrpInfo lFaClyGrpOptions = new FaClyGrpInfo (1);
			lFaClyGrpOptions.CustId = lCustId;
			lSingleFileInfo.FaClyGrpCur = mFa.FaClyGrpRetrieve (exe, lFaClyGrpOptions);
			FaClyGrpInfo lFaClyGrpOptions2 = new FaClyGrpInfo (2);
			lFaClyGrpOptions2.CustId = lCustId;
			lSingleFileInfo.FaClyGrpNxt = mFa.FaClyGrpRetrieve (exe, lFaClyGrpOptions2);

			FaClyAccInfo lFaClyAccOptions = new FaClyAccInfo (1);
			lFaClyAccOptions.CustId = lCustId;
			lSingleFileInfo.FaClyAccCur = mFa.FaClyAccRetrieve (exe, lFaClyAccOptions);
			FaClyAccInfo lFaClyAccOptions2 = new FaClyAccInfo (2);
			lFaClyAccOptions2.CustId = lCustId;
			lSingleFileInfo.FaClyAccNxt = mFa.FaClyAccRetrieve (exe, lFaClyAccOptions2);

			TranInfo lTranInfo = new TranInfo ( 1 );
			lTranInfo.CustId = lCustId;
			lSingleFileInfo.FaClyTranCur = mFa.FaTranRetrieve (exe, lTranInfo);

			TranInfo lTranInfoNext = new TranInfo ( 2 );
			lTranInfoNext.CustId = lCustId;
			lSingleFileInfo.FaClyTranNxt = mFa.FaTranRetrieve (exe, lTranInfoNext);

			Tds_MstDdctrInfo lTdsMstDdctrInfo = new Tds_MstDdctrInfo ();
			lTdsMstDdctrInfo.CustId = lCustId;
			// The TDS calls below go through mTds without the exe argument.
			lSingleFileInfo.TdsMDdctrInfo = mTds.TdsMstDdctrRetrieve (lTdsMstDdctrInfo);

			Tds_MstDdcteesInfo lTdsMstDdcteesInfo = new Tds_MstDdcteesInfo ();
			lTdsMstDdcteesInfo.CustId = lCustId;
			// BothSalTds is set before retrieval. The returned deductee array is stored back into
			// the same request object, and that object becomes TdsMDdcteesInfo, where restore
			// reads MstDedcteeAll.
			lTdsMstDdcteesInfo.BothSalTds = true;
			lTdsMstDdcteesInfo.MstDedcteeAll = mTds.TdsMstDdcteesRetrieve (lTdsMstDdcteesInfo);
			lSingleFileInfo.TdsMDdcteesInfo = lTdsMstDdcteesInfo;
			
			Tds_ChllnInfo lTdsChlln = new Tds_ChllnInfo ();
			lTdsChlln.CustId = lCustId;
			// Chln_Module = TDS_All is the module code on this challan request. The count logged
			// below reads TdsChlnsAll4Modu.
			lTdsChlln.Chln_Module = (int) eModules.TDS_All;
			lSingleFileInfo.TdsChln_Info = mTds.TdsChllnsRetrieve (lTdsChlln);
			sLogger.Debug ("== tdsChlln Rtrvd :" + lSingleFileInfo.TdsChln_Info.TdsChlnsAll4Modu.Length);

			Tds_DataNtryInfo lTdsDtNtry = new Tds_DataNtryInfo ();
			lTdsDtNtry.CustId = lCustId;
			lSingleFileInfo.TdsDe_Info = mTds.TdsDataNtryRetrieve (lTdsDtNtry);
			sLogger.Debug ("== tdsNtry Rtrvd :" + lSingleFileInfo.TdsDe_Info.TdsNtrys.Length);

			Tds_DataIntInfo lTdsIntInfo = new Tds_DataIntInfo ();
			lTdsIntInfo.CustId = lCustId;
			lSingleFileInfo.TdsInt_Info = mTds.TdsIntNtryRetrieve (lTdsIntInfo);
			sLogger.Debug ("== tds-Int Rtrvd :" + lSingleFileInfo.TdsInt_Info.Tds_IntNtrys.Length);

			Tds_Data_SalInfo lTdsSal = new Tds_Data_SalInfo ();
			lTdsSal.CustId = lCustId;
			lSingleFileInfo.TdsSal_Info = mTds.TdsSalNtryRawRetrieve (lTdsSal);
			sLogger.Debug ("== tds-Sal Rtrvd :" + lSingleFileInfo.TdsSal_Info.TdsSalNtrys.Length);

			Tds_FvuInfo lTdsFvuInfo = new Tds_FvuInfo ();
			lTdsFvuInfo.CustId = lCustId;
			lSingleFileInfo.TdsFvu_Info = mTds.Tds_FvuRetrieve (lTdsFvuInfo);
			sLogger.Debug ("== tds-Fvu Rtrvd :" + lSingleFileInfo.TdsFvu_Info.Fvu_FH.Length);

			// The assembled SingleFileInfo is serialized into memory with
			// BinarySerializer<SingleFileInfo>. FileRestore must use the same serializer type to
			// read these bytes back.
			MemoryStream lMemDataStrm = new MemoryStream ();
			BinarySerializer <SingleFileInfo> lSerializer = new BinarySerializer <SingleFileInfo> ();
			lSerializer.Serialize (lSingleFileInfo, lMemDataStrm);

			// ToArray copies the written bytes, so closing the stream afterwards leaves the
			// returned array intact.
			byte [] lBackupFileData = lMemDataStrm.ToArray ();
			lMemDataStrm.Close();
			return lBackupFileData;
		}
		

		public void FileRestore (long pSessionKey, FileRestoreOptions pOptions)
		{
			// SessionKey is stamped onto the options before execution, because the inner overload
			// reads it for the group lookup and for every client save.
			pOptions.SessionKey = pSessionKey;
			
			VoidExecutionParam <FileRestoreOptions> lVoidExe = new
				VoidExecutionParam <FileRestoreOptions> (pOptions, new VoidExeDlgParam <FileRestoreOptions> (FileRestore), Server.Instance.Persistence);

			// Any failure is logged with the original exception. It is then rethrown as
			// RemoteServerException naming NewCustCd but with a null inner exception, so the
			// client sees only the message.
			try
			{	lVoidExe.Execute(); }
			catch (Exception lExp)
			{
				sLogger.Error (". . . Error in Restoring the File: " + pOptions.NewCustCd, lExp);
				throw new RemoteServerException ("Error in Restoring File : " + pOptions.NewCustCd ,null);
			}
		}

		public void FileRestore (iExecutor exe, FileRestoreOptions pOptions)
		{
			//deserialize the Binary and extract objects
			MemoryStream lMemStrm = new MemoryStream (pOptions.Data);
			// Data must hold bytes produced by FileBackup's serializer. Anything else fails in
			// Deserialize and lands in the catch of the public overload.
			BinarySerializer <SingleFileInfo> lSerializer = new BinarySerializer <SingleFileInfo> ();
			SingleFileInfo lInfo = lSerializer.Deserialize (lMemStrm);

			//group of client may have changed, fetch from base data
			//
			ReqGroup lByGrp = new ReqGroup ();
			// Groups are read from this server's master table, so the backup's group codes can be
			// translated into local ids.
			lByGrp.SessionKey = pOptions.SessionKey;
			ResGroup lGrpMstr = mITax.GroupsRetrieve (lByGrp);
			Dictionary<string, Mst_Cly_Group> lGrpDct = new Dictionary<string, Mst_Cly_Group> ();
			// The dictionary is keyed by Grp_Code. If two groups share a code, the later one wins.
			foreach (Mst_Cly_Group lGroup in lGrpMstr.Groups)
			{
				lGrpDct [lGroup.Grp_Code] = lGroup;
			}
			// -1 is kept when the backup has no group or its code is unknown here. Example: the
			// backed-up group with code G had Grp_Id 7, and here G has Grp_Id 12, so the client is
			// restored with 12.
			long lGrpId = -1;
			Mst_Cly_Group lCurGrp = null;
			if (lInfo.ClyM_Grp != null && lGrpDct.TryGetValue (lInfo.ClyM_Grp.Grp_Code, out lCurGrp))
				lGrpId = lCurGrp.Grp_Id;
			lInfo.Client.Grp_Id = lGrpId;
			
			List <Mst_Cly_Category> lCategs = new List <Mst_Cly_Category> ();
			// Categories are rebuilt the same way. Each backed-up entry whose Grp_Code exists
			// locally becomes a Mst_Cly_Category(-1, local Grp_Id). Entries with unknown codes are
			// dropped, so an all-unknown list yields an empty array.
			foreach (Mst_Cly_Group lCateg in lInfo.ClyM_Categ)
			{
				lCurGrp = null;
				if (lGrpDct.TryGetValue (lCateg.Grp_Code, out lCurGrp))
				{
					lCategs.Add (new Mst_Cly_Category (-1, lCurGrp.Grp_Id) );
				}
			}
			lInfo.Client.ClyCatgry = lCategs.ToArray ();


			//new custcd given by user
			//
			if (!pOptions.Overwrite)
			{
				// Without overwrite, Cust_Id -1 plus the caller's NewCustCd makes ClientSave
				// create a new client. The id it returns replaces pOptions.CustId for every save
				// that follows.
				lInfo.Client.Cust_Id = -1;
				lInfo.Client.Cust_Cd = pOptions.NewCustCd;
				pOptions.CustId = mITax.ClientSave (exe, new ReqSsnObj <Mst_Cly_Off> ( pOptions.SessionKey, lInfo.Client));
			}
			else
			{
				// With overwrite, the existing client at pOptions.CustId is updated in place and
				// also takes NewCustCd as its code.
				lInfo.Client.Cust_Id = pOptions.CustId;
				lInfo.Client.Cust_Cd = pOptions.NewCustCd;
				mITax.ClientUpdate (exe, new ReqSsnObj <Mst_Cly_Off> (pOptions.SessionKey, lInfo.Client) );
			};

			//after new cust_id is obtained, cust id is taken for the Y generals from the input.
			//
			if (lInfo.ClyGiInfo == null)
			{
				lInfo.ClyGiInfo = new GiClyInfo ();
			};
			// General info is saved whether or not CopyData is set. A backup without it gets an
			// empty GiClyInfo saved under the customer id.
			lInfo.ClyGiInfo.SetCustId (pOptions.CustId );
			mITax.GenInfoSave (exe, lInfo.ClyGiInfo);

			// With CopyData false the restore ends after the client and general info. With it
			// true, each module below follows the same steps: replace a null with an empty
			// default, point it at pOptions.CustId, let its own Set method renumber or default its
			// rows, then save it through the executor.
			if (pOptions.CopyData)
			{
				if (lInfo.Sal_Cur == null)
				{
					lInfo.Sal_Cur = new SalaryInfo ();
				}
				lInfo.Sal_Cur.CustId = pOptions.CustId;
				// SetNumbering receives the year along with the id: 1 here, 2 for Sal_Nxt. Sal_Nxt
				// also has Year_CN forced to 2, matching the value FileBackup used to fetch it.
				lInfo.Sal_Cur.SetNumbering (pOptions.CustId,1);
				mITax.SalarySave (exe, lInfo.Sal_Cur);

				if (lInfo.Sal_Nxt == null)
				{
					lInfo.Sal_Nxt = new SalaryInfo ();
				}
				lInfo.Sal_Nxt.CustId = pOptions.CustId;
				lInfo.Sal_Nxt.Year_CN = 2;
				lInfo.Sal_Nxt.SetNumbering (pOptions.CustId, 2);
				mITax.SalarySave (exe, lInfo.Sal_Nxt);

				if (lInfo.HpS == null)
				{
					lInfo.HpS = new HpInfo (1);
				}
				lInfo.HpS.CustId = pOptions.CustId;
				lInfo.HpS.SetNumbering (pOptions.CustId);
				mITax.HpSop_Save (exe, lInfo.HpS);

				if (lInfo.HpO == null)
				{
					lInfo.HpO = new HpInfo (2);
				}
				lInfo.HpO.CustId = pOptions.CustId;
				lInfo.HpO.SetNumbering (pOptions.CustId);
				mITax.HpOhp_Save (exe, lInfo.HpO);

				if (lInfo.Bp == null)
				{
					lInfo.Bp = new BpInfo ();
				}
				lInfo.Bp.CustId = pOptions.CustId;
				lInfo.Bp.SetNumbering (pOptions.CustId);
				mITax.BpSave (exe, lInfo.Bp);

				if (lInfo.SpecI_Cur == null)
				{
					lInfo.SpecI_Cur = new SpecInfo (1);
				}
				lInfo.SpecI_Cur.CustId = pOptions.CustId;
				lInfo.SpecI_Cur.SetDefaults (pOptions.CustId);
				mITax.SpecIncmSave (exe, lInfo.SpecI_Cur);

				if (lInfo.SpecI_Nxt == null)
				{
					lInfo.SpecI_Nxt = new SpecInfo (1);
				}
				lInfo.SpecI_Nxt.CustId = pOptions.CustId;
				lInfo.SpecI_Nxt.SetDefaults (pOptions.CustId);
				mITax.SpecIncmSave (exe, lInfo.SpecI_Nxt);

				if (lInfo.PntrBenf == null)
				{
					lInfo.PntrBenf = new PtnrBInfo ();
				}
				lInfo.PntrBenf.CustId = pOptions.CustId;
				lInfo.PntrBenf.SetCustId_Ctr (pOptions.CustId);
				mITax.PtnrBSave (exe, lInfo.PntrBenf);

				if (lInfo.Spf == null)
				{
					lInfo.Spf = new SpfInfo ( (eModules.IT_SPFS ).ToString () );
				}
				lInfo.Spf.CustId = pOptions.CustId;
				lInfo.Spf.SetCustIdModule (pOptions.CustId);
				mITax.SpfSave (exe, lInfo.Spf);

				if (lInfo.PrsmIncm == null)
				{
					lInfo.PrsmIncm = new PiInfo ();
				}
				lInfo.PrsmIncm.CustId = pOptions.CustId;
				lInfo.PrsmIncm.SetCustIdCtr (pOptions.CustId);
				mITax.PiSave (exe, lInfo.PrsmIncm);

				if (lInfo.CgCur == null)
				{
					lInfo.CgCur = new CgInfo ( 1 );
				}
				lInfo.CgCur.CustId = pOptions.CustId;
				lInfo.CgCur.SetNumbering (pOptions.CustId);
				mITax.CgSave (exe, lInfo.CgCur);

				if (lInfo.CgNxt == null)
				{
					lInfo.CgNxt = new CgInfo ( 2 );
				}
				lInfo.CgNxt.CustId = pOptions.CustId;
				lInfo.CgNxt.SetNumbering (pOptions.CustId);
				mITax.CgSave (exe, lInfo.CgNxt);

				if (lInfo.CgDi == null)
				{
					lInfo.CgDi = new CgDiInfo ();
				}
				lInfo.CgDi.CustId = pOptions.CustId;
				lInfo.CgDi.SetCustId_Ctr (pOptions.CustId);
				mITax.CgDiSave (exe, lInfo.CgDi);

				if (lInfo.Ifos == null)
				{
					sLogger.Debug ("lInfo.Ifos is null");
					lInfo.Ifos = new IfosInfo ();
				}
				lInfo.Ifos.CustId = pOptions.CustId;
				lInfo.Ifos.SetCustId_Ctr (pOptions.CustId);
				sLogger.Debug ("ifos:id-" + pOptions.CustId + ", sz:" + lInfo.Ifos.IfosMn.Length);
				mITax.IfosSave (exe, lInfo.Ifos);

				if (lInfo.Duc6a_Cur == null)
				{
					lInfo.Duc6a_Cur = new D6aInfo ();
				}
				lInfo.Duc6a_Cur.CustId = pOptions.CustId;
				lInfo.Duc6a_Cur.SetCustId_Ctr (pOptions.CustId,1);
				mITax.D6aSave (exe, lInfo.Duc6a_Cur);
				if (lInfo.Duc6a_Nxt == null)
				{
					lInfo.Duc6a_Nxt = new D6aInfo ();
				}
				lInfo.Duc6a_Nxt.CustId = pOptions.CustId;
				lInfo.Duc6a_Nxt.Year_CN = 2;
				// Duc6a_Nxt gets Year_CN = 2 and year 2 in SetCustId_Ctr, mirroring the way
				// Sal_Nxt is handled.
				lInfo.Duc6a_Nxt.SetCustId_Ctr (pOptions.CustId,2);
				mITax.D6aSave (exe, lInfo.Duc6a_Nxt);

				if (lInfo.Xi == null)
				{
					lInfo.Xi = new XmptIncmInfo ();
				}
				lInfo.Xi.CustId = pOptions.CustId;
				lInfo.Xi.SetCustIdModule (pOptions.CustId);
				mITax.XmptIncmSave (exe, lInfo.Xi);
				if (lInfo.Xi11 == null)
				{
					lInfo.Xi11 = new Xmpt11Info ();
				}
				lInfo.Xi11.CustId = pOptions.CustId;
				lInfo.Xi11.SetCustIdModule (pOptions.CustId);
				mITax.Xmpt11Save (exe, lInfo.Xi11);
				if (lInfo.AgriAop == null)
				{
					lInfo.AgriAop = new AgrAopInfo ();
				}
				lInfo.AgriAop.CustId = pOptions.CustId;
				lInfo.AgriAop.SetCustIdModule (pOptions.CustId);
				mITax.AgrAopSave (exe, lInfo.AgriAop);
				if (lInfo.Minor == null)
				{
					lInfo.Minor = new MinorInfo ();
				}
				lInfo.Minor.CustId = pOptions.CustId;
				lInfo.Minor.SetNumbering (pOptions.CustId);
				mITax.MinorSave (exe, lInfo.Minor);
				if (lInfo.Ast_Tax == null)
				{
					lInfo.Ast_Tax = new AstPdInfo ();
				}
				// TxSec234_AB is dropped when neither its challan date string nor its cheque date
				// string holds a date. PreprdBy is dropped when Drawn_On has no content. Both
				// sub-objects are dereferenced by these checks, so they must be present.
				if (!UtilsString.HasDate (lInfo.Ast_Tax.TxSec234_AB.Chln_Dt_Str) &&
				    !UtilsString.HasDate (lInfo.Ast_Tax.TxSec234_AB.Chq_Dt_Str))
					lInfo.Ast_Tax.TxSec234_AB = null;
				if (!UtilsString.HasContent (lInfo.Ast_Tax.PreprdBy.Drawn_On))
					lInfo.Ast_Tax.PreprdBy = null;

				lInfo.Ast_Tax.CustId = pOptions.CustId;
				lInfo.Ast_Tax.SetCustId_Ctr (pOptions.CustId);
				mITax.AstPdSave (exe, lInfo.Ast_Tax);
				if (lInfo.Chlln == null)
				{
					lInfo.Chlln = new ChllnInfo ();
				}
				lInfo.Chlln.CustId = pOptions.CustId;
				// The second argument, 2 here and 3 for FbtChlln, is passed to SetCustId_Ctr as
				// given, and the module code is then reset explicitly.
				lInfo.Chlln.SetCustId_Ctr (pOptions.CustId, 2);
				lInfo.Chlln.Chlln_Module = (int) eModules.IT_CHLLN;
				mITax.ChllnSave (exe, lInfo.Chlln);
				if (lInfo.DocsList == null)
				{
					lInfo.DocsList = new DocsInfo ();
				}
				lInfo.DocsList.CustId = pOptions.CustId;
				lInfo.DocsList.SetCustId_Module (pOptions.CustId);
				mITax.DocsSave (exe, lInfo.DocsList);
				if (lInfo.AdvCal == null)
				{
					lInfo.AdvCal = new AdvTxCalInfo ();
				}
				lInfo.AdvCal.CustId = pOptions.CustId;
				lInfo.AdvCal.SetDefaults (pOptions.CustId);
				mITax.AdvTxCalSave (exe, lInfo.AdvCal);
				if (lInfo.UnAbsLoss == null)
				{
					lInfo.UnAbsLoss = new UalInfo ();
				}
				lInfo.UnAbsLoss.CustId = pOptions.CustId;
				lInfo.UnAbsLoss.SetCustId_AssYr (pOptions.CustId);
				mITax.UnaLossSave (exe, lInfo.UnAbsLoss);
				if (lInfo.CoDpInfo == null)
				{
					lInfo.CoDpInfo = new DstrbtProfInfo ();
				}
				lInfo.CoDpInfo.CustId = pOptions.CustId;
				lInfo.CoDpInfo.TxPdModul = (int) eModules.IT_COMPANY;
				lInfo.CoDpInfo.SetCustId_Ctr (pOptions.CustId);
				mITax.CoDstrbtdProfSave (exe, lInfo.CoDpInfo);

				// Existing final values for the customer are deleted first, so a backup with null
				// FnlVals leaves none. Otherwise each row is re-pointed to the new id and inserted
				// as a batch.
				mITax.DeleteByCustId < Anx_Fnl_Vals > (exe, pOptions.CustId);
				if (lInfo.FnlVals != null)
				{
					foreach (Anx_Fnl_Vals lFnlVal in lInfo.FnlVals)
					{
						lFnlVal.Cust_Id = pOptions.CustId;
					}
					exe.RowMgr.Insert <Anx_Fnl_Vals> (lInfo.FnlVals);
				}

				if (lInfo.ItFaCurr == null)
				{
					lInfo.ItFaCurr = new ItFaInfo ( 1 );
				}
				lInfo.ItFaCurr.CustId = pOptions.CustId;
				lInfo.ItFaCurr.SetDefaults(pOptions.CustId);
				mITax.ItFaSave ( exe, lInfo.ItFaCurr );
				if (lInfo.ItFaNext == null)
				{
					lInfo.ItFaNext = new ItFaInfo ( 2 );
				}
				lInfo.ItFaNext.CustId = pOptions.CustId;
				lInfo.ItFaNext.SetDefaults(pOptions.CustId );
				mITax.ItFaSave (exe, lInfo.ItFaNext );
				
				if (lInfo.InwOutw == null)
				{
					lInfo.InwOutw = new InOutInfo ();
				}
				lInfo.InwOutw.CustId = pOptions.CustId;
				lInfo.InwOutw.SetCustId_Ctr (pOptions.CustId);
				mITax.InOutSave (exe, lInfo.InwOutw);

				if (lInfo.FbtCur == null)
				{
					lInfo.FbtCur = new FbtInfo (1);
				}
				lInfo.FbtCur.CustId = pOptions.CustId;
				lInfo.FbtCur.SetDefaults (pOptions.CustId);
				mITax.FbtSave (exe, lInfo.FbtCur);
				if (lInfo.FbtNxt == null)
				{
					lInfo.FbtNxt = new FbtInfo (2);
				}
				lInfo.FbtNxt.CustId = pOptions.CustId;
				lInfo.FbtNxt.SetDefaults (pOptions.CustId);
				mITax.FbtSave (exe, lInfo.FbtNxt);
				if (lInfo.FbtChlln == null)
				{
					lInfo.FbtChlln = new ChllnInfo ();
				}
				lInfo.FbtChlln.CustId = pOptions.CustId;
				lInfo.FbtChlln.SetCustId_Ctr (pOptions.CustId, 3);
				lInfo.FbtChlln.Chlln_Module = (int)eModules.IT_CHLLN_FBT;
				mITax.ChllnSave (exe, lInfo.FbtChlln);

				if (lInfo.STaxMst == null)
				{
					lInfo.STaxMst = new STaxMstInfo ();
				}
				lInfo.STaxMst.CustId = pOptions.CustId;
				lInfo.STaxMst.CompulsoryInsert = true;
				lInfo.STaxMst.SetCustId (pOptions.CustId);
				mITax.STaxMstSave ( exe, lInfo.STaxMst );
				if (lInfo.STaxChln == null)
				{
					lInfo.STaxChln = new STaxChllnInfo ();
				}
				lInfo.STaxChln.CustId = pOptions.CustId;
				lInfo.STaxChln.SetCustId_Ctr (pOptions.CustId);
				mITax.STaxChllnSave ( exe, lInfo.STaxChln );
				if (lInfo.STaxRet == null)
				{
					lInfo.STaxRet = new SrvcTaxRetInfo ();
				}
				lInfo.STaxRet.CustId = pOptions.CustId;
				lInfo.STaxRet.SetNumbering (pOptions.CustId);
				mITax.SrvcTaxRetSave ( exe, lInfo.STaxRet );

				// For each year, misc rows are re-pointed, the year's existing rows are deleted
				// through FaMiscDelete, and the rows are inserted directly through RowMgr. A null
				// set or null row array skips both steps and leaves the existing rows in place.
				if (lInfo.FaClyMiscCur != null && lInfo.FaClyMiscCur.FaClyMisc != null)
				{
					foreach (Fa_Cly_Misc lMisc in lInfo.FaClyMiscCur.FaClyMisc)
					{
						lMisc.Cust_Id = pOptions.CustId;
					}
					mFa.FaMiscDelete (exe, lInfo.FaClyMiscCur);
					exe.RowMgr.Insert <Fa_Cly_Misc> (lInfo.FaClyMiscCur.FaClyMisc);
				}
				if (lInfo.FaClyMiscNxt != null && lInfo.FaClyMiscNxt.FaClyMisc != null)
				{
					foreach (Fa_Cly_Misc lMisc in lInfo.FaClyMiscNxt.FaClyMisc)
					{
						lMisc.Cust_Id = pOptions.CustId;
					}
					mFa.FaMiscDelete (exe, lInfo.FaClyMiscNxt);
					exe.RowMgr.Insert <Fa_Cly_Misc> (lInfo.FaClyMiscNxt.FaClyMisc);
				}
				
				// Group ids are auto-numbered, so each group is inserted with Fa_Grp_Id -1 and its
				// old id is mapped to the new one. Current and next year keep separate maps
				// because each year's accounts point to that year's groups.
				Dictionary <long, long> lStoredFaGrps = new Dictionary <long, long> ();
				if (lInfo.FaClyGrpCur != null && lInfo.FaClyGrpCur.MstClyGrpMn != null)
				{
					foreach (Fa_Cly_Group lGrp in lInfo.FaClyGrpCur.MstClyGrpMn)
					{
						long lOldId = lGrp.Fa_Grp_Id;
						lGrp.Cust_Id = pOptions.CustId;
						lGrp.Fa_Grp_Id = -1;
						long lNewId = exe.RowMgr.InsertAutoIncr < Fa_Cly_Group > (lGrp);
						lStoredFaGrps [lOldId] = lNewId;
					}
				};
				Dictionary <long, long> lStoredFaGrpsNext = new Dictionary <long, long> ();
				if (lInfo.FaClyGrpNxt != null && lInfo.FaClyGrpNxt.MstClyGrpMn != null)
				{
					foreach (Fa_Cly_Group lGrp in lInfo.FaClyGrpNxt.MstClyGrpMn)
					{
						long lOldId = lGrp.Fa_Grp_Id;
						lGrp.Cust_Id = pOptions.CustId;
						lGrp.Fa_Grp_Id = -1;
						long lNewId = exe.RowMgr.InsertAutoIncr < Fa_Cly_Group > ( lGrp );
						lStoredFaGrpsNext [lOldId] = lNewId;
					}
				};

				// Accounts depend on the group map. Fa_Grp_Id is translated first, and a group id
				// missing from the map throws KeyNotFoundException, which aborts the restore.
				Dictionary <long, long> lStoredFaAccs = new Dictionary <long, long> ();
				if (lInfo.FaClyAccCur != null && lInfo.FaClyAccCur.MstClyAccMn != null)
				{
					foreach (Fa_Cly_Acc lAcc in lInfo.FaClyAccCur.MstClyAccMn)
					{
						long lOldId = lAcc.Acc_Code;
						lAcc.Fa_Grp_Id = lStoredFaGrps [lAcc.Fa_Grp_Id];
						lAcc.Cust_Id = pOptions.CustId;
						lAcc.Acc_Code = -1;
 						long lNewId = exe.RowMgr.InsertAutoIncr < Fa_Cly_Acc > (lAcc);
						// After insertion, both Acc_Code and Smry_Code are set to the new id and
						// written back with Update. Example: old account 40 sits in old group 5;
						// group 5 became 91, the account is inserted as 133, its codes become 133
						// and the map records 40 to 133.
						lAcc.Acc_Code = lAcc.Smry_Code = lNewId;
						exe.RowMgr.Update<Fa_Cly_Acc> (lAcc);
						lStoredFaAccs [ lOldId ] = lNewId;
						sLogger.Debug (",curr," + lOldId + "," + lNewId);
					}
				}
				// lStoredFaAccsInwords is the next-year account map, and only next-year
				// transactions read it.
				Dictionary <long, long> lStoredFaAccsInwords = new Dictionary <long, long> ();
				if (lInfo.FaClyAccNxt != null && lInfo.FaClyAccNxt.MstClyAccMn != null)
				{
					sLogger.Debug ("next year acc count: " + lInfo.FaClyAccNxt.MstClyAccMn.Length);
					foreach (Fa_Cly_Acc lAcc in lInfo.FaClyAccNxt.MstClyAccMn)
					{
						long lOldId = lAcc.Acc_Code;
						lAcc.Fa_Grp_Id = lStoredFaGrpsNext [ lAcc.Fa_Grp_Id ];
						lAcc.Cust_Id = pOptions.CustId;
						lAcc.Acc_Code = -1;
						long lNewId = exe.RowMgr.InsertAutoIncr < Fa_Cly_Acc > ( lAcc );
						lAcc.Acc_Code = lAcc.Smry_Code = lNewId;
						exe.RowMgr.Update<Fa_Cly_Acc> (lAcc);
						lStoredFaAccsInwords [ lOldId ] = lNewId;
						sLogger.Debug (",next," + lOldId + "," + lNewId);
					}
				}

				if (lInfo.FaClyTranCur != null && lInfo.FaClyTranCur.TranMns != null)
				{
					// SetDefaults stamps the customer and year 1 on the transactions. Then every
					// OtherItems line has Acc_Code and Smry_Code translated through the
					// current-year account map, which must contain both codes or the lookup
					// throws.
					lInfo.FaClyTranCur.SetDefaults (pOptions.CustId , 1);
					foreach (Fa_Cly_Tran_Mn lTr in lInfo.FaClyTranCur.TranMns)
					{
						foreach (Fa_Cly_Tran_Othr lTrOth in lTr.OtherItems)
						{
							sLogger.Debug (",currtr," + lTrOth.Acc_Code + ",");
							lTrOth.Acc_Code = lStoredFaAccs [lTrOth.Acc_Code];
							lTrOth.Smry_Code = lStoredFaAccs [lTrOth.Smry_Code];
							sLogger.Debug (lTrOth.Acc_Code);
						}
					}
					mFa.FaTranSave (exe, lInfo.FaClyTranCur);
				}
				
				// Next-year transactions are restored only when next-year accounts exist and the
				// array is non-empty, because their codes can only be translated through
				// lStoredFaAccsInwords. Otherwise they are skipped without error.
				if (lInfo.FaClyTranNxt != null && lInfo.FaClyTranNxt.TranMns != null && lInfo.FaClyAccNxt != null && lInfo.FaClyAccNxt.MstClyAccMn != null && lInfo.FaClyAccNxt.MstClyAccMn.Length > 0)
				{
					sLogger.Debug ("restoring transactions next: " + lInfo.FaClyTranNxt.TranMns.Length);
					lInfo.FaClyTranNxt.SetDefaults (pOptions.CustId , 2);
					foreach (Fa_Cly_Tran_Mn lTr in lInfo.FaClyTranNxt.TranMns)
					{
						foreach (Fa_Cly_Tran_Othr lTrOth in lTr.OtherItems)
						{
							sLogger.Debug (",nexttr," + lTrOth.Acc_Code + ",");
							lTrOth.Acc_Code = lStoredFaAccsInwords [lTrOth.Acc_Code];
							lTrOth.Smry_Code = lStoredFaAccsInwords [lTrOth.Smry_Code];
							sLogger.Debug (lTrOth.Acc_Code);
						}
					}
					mFa.FaTranSave (exe, lInfo.FaClyTranNxt);
				};

				// An existing deductor row for the customer shows up as a Cust_Id other than -1.
				// MstDedctr.Cust_Id is then set to the customer id when a row exists, or to -1
				// when none does, before the save.
				bool lTdsMstDdctrprsnt = ((mTds.TdsMstDdctrRetrieve (exe, pOptions.CustId)).Cust_Id) == -1  ?  false : true;
				if (lInfo.TdsMDdctrInfo == null)
					lInfo.TdsMDdctrInfo = new Tds_MstDdctrInfo ();
				lInfo.TdsMDdctrInfo.CustId = pOptions.CustId;
				lInfo.TdsMDdctrInfo.MstDedctr.Cust_Id = lTdsMstDdctrprsnt == true ? pOptions.CustId : -1;
				sLogger.Debug ("... tds Ddctr to be saved, CustId=[" + pOptions.CustId + "]");
				mTds.TdsMstDdctrSave (exe, lInfo.TdsMDdctrInfo);
				sLogger.Debug ("... tds Ddctr mst saved");


				//storing the bps for later re-instatement
                // this hash-map is already uded in FA. TDS uses this table for Expense Ids
				//
				Dictionary <long, long> lStoredBps = new Dictionary <long, long> ();

				if (lInfo.TdsMDdcteesInfo == null)
					lInfo.TdsMDdcteesInfo = new Tds_MstDdcteesInfo ();

				// Deductees are inserted with auto-numbered ids, and lStoredBps maps each
				// backed-up Ddee_Id to its new id. The map must be complete before the data-entry,
				// interest and salary SetCustId calls below, which receive it. Duplicate old ids
				// keep the last new id.
				foreach (Tds_MstDdctee lDdctee in lInfo.TdsMDdcteesInfo.MstDedcteeAll)
				{
					//save each and keep track of the ids to be stored in related
					long lOldId = lDdctee.Ddee_Id;
					lDdctee.Cust_Id = pOptions.CustId;
					long lNewId = exe.RowMgr.InsertAutoIncr <Tds_MstDdctee> (lDdctee);
					lStoredBps [lOldId] = lNewId;
					sLogger.Debug ("... oldId:" + lOldId + ", newId:" + lNewId + ", " + lDdctee.De_Name);

				}
				sLogger.Debug ("... tds Ddctee mst saved [" + lInfo.TdsMDdcteesInfo.MstDedcteeAll.Length);

				if (lInfo.TdsChln_Info == null)
				   lInfo.TdsChln_Info = new Tds_ChllnInfo ();

				//Store Chlln
				lInfo.TdsChln_Info.CustId = pOptions.CustId;
				// Challans receive only the customer id; this SetCustId takes no id map.
				lInfo.TdsChln_Info.SetCustId (pOptions.CustId);
				mTds.TdsChllnsSave (exe, lInfo.TdsChln_Info);
				sLogger.Debug ("... tds chlln saved [" + lInfo.TdsChln_Info.TdsChlnsAll4Modu.Length);

				if (lInfo.TdsDe_Info == null)
				   lInfo.TdsDe_Info = new Tds_DataNtryInfo ();
				lInfo.TdsDe_Info.CustId = pOptions.CustId;
				lInfo.TdsDe_Info.SetCustId (pOptions.CustId, lStoredBps);
				mTds.TdsDataNtrySave (exe, lInfo.TdsDe_Info);
				sLogger.Debug ("... tds bl/py saved [" + lInfo.TdsDe_Info.TdsNtrys.Length);

				if (lInfo.TdsInt_Info == null)
				   lInfo.TdsInt_Info = new Tds_DataIntInfo ();
				lInfo.TdsInt_Info.CustId = pOptions.CustId;
				lInfo.TdsInt_Info.SetCustId (pOptions.CustId, lStoredBps);
				mTds.TdsIntNtrySave (exe, lInfo.TdsInt_Info);
				sLogger.Debug ("... tds Int.Ntry saved [" + lInfo.TdsInt_Info.Tds_IntNtrys.Length);

				if (lInfo.TdsSal_Info == null)
				   lInfo.TdsSal_Info = new Tds_Data_SalInfo ();
				lInfo.TdsSal_Info.CustId = pOptions.CustId;
				lInfo.TdsSal_Info.SetCustId (pOptions.CustId, lStoredBps);
				mTds.TdsSalNtrySave (exe, lInfo.TdsSal_Info);
				sLogger.Debug ("... tds Sal.Ntry saved [" + lInfo.TdsSal_Info.TdsSalNtrys.Length);
				
				//Store Fvu
				if (lInfo.TdsFvu_Info == null)
				   lInfo.TdsFvu_Info = new Tds_FvuInfo ();
				lInfo.TdsFvu_Info.CustId = pOptions.CustId;
				lInfo.TdsFvu_Info.SetCustId (pOptions.CustId);
				lInfo.TdsFvu_Info.FormNo = 0;
				mTds.Tds_FvuSave (exe, lInfo.TdsFvu_Info);
				sLogger.Debug ("... tds fvu Ntry saved [" + lInfo.TdsFvu_Info.Fvu_FH.Length);
			}
		}


		/**
		 * To reuse the code in backlog by ich copies the old data from the last year, the Restore function is reused.
		 * FileBackup and FileRestore are put together in a script
		 *
		 * NOTE: FileRevise is not 100%. That is why the Upgrade 2 way is introduced
		 **/
		public bool FileRevise (long pSessionKey, FileRestoreOptions pOptions)
		{
			// The inner overload reads pOptions.SessionKey and pOptions.CustId, so both must
			// already be set on the options the caller passes. The result is the inner overload's
			// success flag.
			ReturnExecutionParam <bool, FileRestoreOptions> lVoidExe = new
				ReturnExecutionParam <bool, FileRestoreOptions> (pOptions, new ReturnExeDlgParam <bool, FileRestoreOptions> (FileRevise), Server.Instance.Persistence);

			lVoidExe.Execute();
			return lVoidExe.ReturnValue;
		}


		/// <summary>
		/// Copies one customer. It backs up pOptions.CustId, forces Overwrite false, then restores
		/// the bytes so that ClientSave creates a new client under NewCustCd. Backup and restore go
		/// through the public overloads, each building its own execution wrapper. Any exception is
		/// logged at debug level and reported only as false.
		/// </summary>
		public bool FileRevise (iExecutor exe, FileRestoreOptions pOptions)
		{
			bool lBySuccess = false;

			try
			{
				//do a full backup
				pOptions.Data = FileBackup ( pOptions.SessionKey, pOptions.CustId);
				pOptions.Overwrite = false;
				//do a restore but take new Cust_Id
				FileRestore (pOptions.SessionKey, pOptions);
				lBySuccess = true;
			}
			catch ( Exception lExp )
			{
				sLogger.Debug ("Error from FileRevise() :" + lExp);
			}

			return lBySuccess;
		}
		#region  Session based Functions

		/**
		 * normal user login.
		 * this function is delegated to DbSrvAccessMgmt
		 **/
		public ResUserMgmt Login (ReqUserMgmt pRequest)
		{
			// Login, logout and password changes return whatever mUserMgmtService produces; this
			// object adds no checks of its own.
			return mUserMgmtService.Login (pRequest);
		}

		public void Logout (ReqSsnKey pSessionKey)
		{
			mUserMgmtService.Logout (pSessionKey);
		}


		/**
		  * A Useris trying to change his or her password
		  **/ 
		public ResUserMgmt UpdatePassword (ReqUserMgmt pReq)
		{
			return mUserMgmtService.UpdatePassword (pReq);
		}

		/**
		 * emergency change of admin passwrd purpose, for future
		 */ 
		public void ResetAdminPwd ()
		{
			// Takes no session or credentials; the reset is carried out entirely by
			// mUserMgmtService.
			mUserMgmtService.ResetAdminPwd ();
		}

		/**
		   In the UI when sorted by Role the ad in the last row is invisible
		   so retrieving ad staff is required always.
		 **/
		public ResUserMgmt StaffRetrieve (ReqUserMgmt pReq)
		{
			return mUserMgmtService.StaffRetrieve (pReq);
		}

		/**
		  * An admin user is trying to save another records
		  **/ 
		public void StaffSave (ReqUserMgmt pReq)
		{
			mUserMgmtService.StaffSave (pReq);
		}


		/**
		  * An admin user is trying to delete another records
		  **/ 
		public void StaffDelete (ReqUserMgmt pReq)
		{
			mUserMgmtService.StaffDelete (pReq);
		}

		/**
		  * Session info management operations
		  * creates, updates, deletes on Mst_Session table
		  **/


		/**
		 * destroy a sessions info record for a given SessionKey
		 * a user is trying to delete his or her session(logout)
		 **/
		public void KillMySessions (long pSsnKey)		
		{
			// Session calls delegate to the same DbSrvAccessMgmt instance that Restore uses to end
			// non-admin sessions.
			mUserMgmtService.KillMySessions (pSsnKey);
		}

		/**
		 * destroy all sessions info records, except admin's session(logout)
		 * an Admin user is trying to delete all other logged in users (logout)
		 **/
		public void KillAllSessionsExceptAdmin ()		
		{
			mUserMgmtService.KillAllSessionsExceptAdmin ();
		}


		/**
		 * Retrieve the key, if valid, set the time stamp
		 **/
		public SessionInfo SessionRetrieve (SessionInfo pInfo)
		{
			return mUserMgmtService.SessionRetrieve (pInfo);
		}

		public bool CustSessions (long pCustId)
		{
			return mUserMgmtService.CustSessions (pCustId);
		}

		public SessionInfo SessionDelete (SsnDelOptions pOptions)
		{
			return mUserMgmtService.SessionDelete (pOptions);
		}

		public void SessionSave (Session pSession)
		{
			mUserMgmtService.SessionSave (pSession);
		}


		public bool IsSessionValid (long pSsnKey)
		{
			return mUserMgmtService.IsSessionValid (pSsnKey);
		}


		public void LockModule (long pSessionKey, long pCustId, eModules [] pModules)
		{
			// Locks are requested by session and customer for a set of modules. UnlockModules
			// takes only the session key, so it cannot target a single customer or module.
			mUserMgmtService.LockModule (pSessionKey,	pCustId, pModules);
		}
	    public void UnlockModules (long pSessionKey)
	    {
			mUserMgmtService.UnlockModules (pSessionKey);
		}

		#endregion

		/**
		 * Additional functionality added for migration(one time process) purposes
		 **/
		 #region /* Migration Functions */

		public System.Array RetrieveAllData (Type pType)
		{
			// Returns an untyped System.Array from mITax for the given row type.
			return mITax.RetrieveAllData (pType);
		}

		/* data is taken from 8xx and saved into 9xx. One time call per migration, so no seperate class is there for that. */
		
		public MigrationItCmmnInfo MigrateCommonSave (BrileNex.ITax0809.Data.MigrationItCmmnInfo pInfo)
		{
			sLogger.Debug ("  - - calling migration common save");
			// Runs the protected overload through mITax.CallRetPrm, which supplies the iExecutor.
			// The result is the NewCmmnData built there.
			return mITax.CallRetPrm <MigrationItCmmnInfo, BrileNex.ITax0809.Data.MigrationItCmmnInfo> (pInfo,
				new ReturnExeDlgParam <MigrationItCmmnInfo, BrileNex.ITax0809.Data.MigrationItCmmnInfo> (MigrateCommonSave));
		}

		protected internal MigrationItCmmnInfo MigrateCommonSave (iExecutor exe, BrileNex.ITax0809.Data.MigrationItCmmnInfo pInfo)
		{
			// MigrtnCmnExe receives the income-tax, billing, accounts and user-management services
			// plus the executor. Its Execute must run before NewCmmnData is read.
			MigrtnCmnExe lExe = new MigrtnCmnExe ( mITax, mBylg, mFa, mUserMgmtService, exe, pInfo );
			lExe.Execute ();
			return lExe.NewCmmnData;
		}


		public long MigrateClientSave ( ReqSsnObjs <MigrationItCmmnInfo, BrileNex.ITax0809.Data.MigrationItInfo> obj)
		{
			// The single and array overloads both pass straight to the matching
			// mITax.MigrateClientSave.
			return mITax.MigrateClientSave ( obj );
		}

		public long [] MigrateClientSave ( ReqSsnObjs <MigrationItCmmnInfo, BrileNex.ITax0809.Data.MigrationItInfo> [] objs)
		{
			return mITax.MigrateClientSave (objs );
		}

		public bool MigratePtnrBnfrDtls( ReqSsnObj <Dictionary < long, long>> pInfo)
		{
			return mITax.MigratePtnrBnfrDtls ( pInfo );
		}

		public void MigrateBylDataSave ( ReqSsnObjs <BrileNex.ITax0809.Data.MigrationBylClyInfo, Dictionary < long, long>> pInfo)
		{
			// Uses mITax.CallPrm with a void delegate, so the inner overload runs with an executor
			// and returns nothing.
			mITax.CallPrm < ReqSsnObjs <BrileNex.ITax0809.Data.MigrationBylClyInfo, Dictionary < long, long>>> (pInfo,
				new VoidExeDlgParam < ReqSsnObjs <BrileNex.ITax0809.Data.MigrationBylClyInfo, Dictionary < long, long>>> (MigrateBylDataSave));
		}

		protected internal void MigrateBylDataSave ( iExecutor exe, ReqSsnObjs <BrileNex.ITax0809.Data.MigrationBylClyInfo, Dictionary < long, long>> pInfo)
		{
			// Member1 carries the billing client data and Member2 the Dictionary<long, long> that
			// MigrtnBylData works with.
			MigrtnBylData lExe = new MigrtnBylData ( mITax, exe, pInfo.Member1,	pInfo.Member2 );
			lExe.Execute ();
		}

		public MigrationItCmmnInfo MigrationItCmmnRetrieve ( MigrationItCmmnInfo pReq)
		{
			// Migration retrievals, including the billing retrieval below, return mITax's results
			// unchanged.
			return mITax.MigrationItCmmnRetrieve ( pReq );
		}

		public MigrationItInfo [] MigrationItRetrieve (MigrationItInfo [] pInfo)
		{
			return mITax.MigrationItRetrieve (pInfo);
		}

		public MigrationBylClyInfo MigrationAllByldataRetrieve (MigrationBylClyInfo pInfo)
		{
			return mITax.MigrationAllByldataRetrieve(pInfo);
		}
		#endregion
		
		#region ITax
		public LastYrInfo LastYrRetrieve (LastYrInfo pData)
		{
			// Each ITax method below returns the result of the same-named mITax method for its
			// request object. No executor is passed, unlike the executor-based calls that
			// FileBackup and FileRestore make.
			return mITax.LastYrRetrieve(pData);
		}
		
		public ResGroup GroupsRetrieve (ReqGroup pReq)
		{
			// FileRestore calls the same mITax.GroupsRetrieve to map backed-up group codes to
			// local ids.
			return mITax.GroupsRetrieve(pReq);
		}
		public ResGroup GroupSave (ReqGroup pInfo)
		{
			return mITax.GroupSave(pInfo);
		}
		public ResGroup GroupDelete (ReqGroup pInfo)
		{
			return mITax.GroupDelete(pInfo);
		}
				
		public Mst_Cly_Category [] ClyCategoryRetrieveByGroup (long pGrpId)
		{
			return mITax.ClyCategoryRetrieveByGroup (pGrpId);
		}

		public ResGroup ClyCategorySave (ReqGroup pReq)
		{
			return mITax.ClyCategorySave (pReq);
		}

		public GiClyInfo GenInfoRetrieve (GiClyInfo pInfo)
		{
			return mITax.GenInfoRetrieve (pInfo);
		}
		public GiClyInfo GenInfoSave (GiClyInfo pInfo)
		{
			return mITax.GenInfoSave (pInfo);
		}

		public Mst_Cly_Off [] ClientsRetrieve ()
		{
			return mITax.ClientsRetrieve();
		}
		public Mst_Cly_Off ClientRetrieve (long pCustId)
		{
			return mITax.ClientRetrieve (pCustId);
		}
		public Mst_Cly_Off ClientRetrieve (ReqSsnObj <string> pCustCd)
		{
			return mITax.ClientRetrieve (pCustCd);
		}
		public long ClientSave (ReqSsnObj <Mst_Cly_Off> pInfo)
		{
			// Returns the customer id assigned by mITax. FileRestore takes the value from the
			// executor form of this call as the new pOptions.CustId.
			return mITax.ClientSave(pInfo);
		}
		/* only client is updated. group and groups and general are updated through GroupsSave and GenInfoSave */
		public void ClientUpdate (ReqSsnObj <Mst_Cly_Off> pInfo)
		{
			mITax.ClientUpdate(pInfo);
		}
		public void ClientDelete (ReqSsnObj <Mst_Cly_Off> pInfo)
		{
			mITax.ClientDelete (pInfo);
		}

		public bool ChangeFileNo (ReqSsnObjs <long, string> pValue)
		{
			return mITax.ChangeFileNo (pValue);
		}
		public void LockFileNo ( ReqSsnObj <Mst_Cly_Off> pInfo )
		{
			mITax.LockFileNo ( pInfo );
		}
		
		public DataTable MisRep (MisRepInfo pInfo)
		{
			return mITax.MisRep ( pInfo );
		}

		//
		//-----------------------------------------------------------------
		//On Server Database Save & Retrieval Methods
		//-----------------------------------------------------------------
		public MstAnxNoteInfo MstAnxNotesRetrieve (MstAnxNoteInfo pInfo)
		{
			return mITax.MstAnxNotesRetrieve (pInfo);
		}
		public MstAnxNoteInfo MstAnxNotesSave (MstAnxNoteInfo pInfo)
		{
			return mITax.MstAnxNotesSave (pInfo);
		}

		public MstParticInfo MstParticRetrieve (MstParticInfo pInfo)
		{
			return mITax.MstParticRetrieve (pInfo);
		}
		public MstParticInfo MstParticSave (MstParticInfo pInfo)
		{
			return mITax.MstParticSave (pInfo);
		}
		
		public SalaryInfo SalaryRetrieve (SalaryInfo pInfo)
		{
			return mITax.SalaryRetrieve (pInfo);
		}
		public SalaryInfo SalarySave (SalaryInfo pInfo)
		{
			return mITax.SalarySave (pInfo);
		}

		public HpInfo HpSop_Retrieve ( HpInfo pInfo)
		{
			return mITax.HpSop_Retrieve ( pInfo );
		}
		public HpInfo HpSop_Save ( HpInfo pInfo)
		{
			return mITax.HpSop_Save ( pInfo );
		}

		public HpInfo HpOhp_Retrieve (HpInfo pInfo)
		{
			return mITax.HpOhp_Retrieve (pInfo);
		}
		public HpInfo HpOhp_Save (HpInfo pInfo)
		{
			return mITax.HpOhp_Save (pInfo);
		}

		public BpInfo BpRetrieve(BpInfo pInfo)
		{
			return mITax.BpRetrieve(pInfo);
		}
		public BpInfo BpSave(BpInfo pInfo)
		{
			return mITax.BpSave(pInfo);
		}
		
		public SpfInfo SpfRetrieve(SpfInfo pInfo)
		{
			return mITax.SpfRetrieve(pInfo);
		}
		public SpfInfo SpfSave(SpfInfo pInfo)
		{
			return mITax.SpfSave(pInfo);
		}

		public PiInfo PiRetrieve(PiInfo pInfo)
		{
			return mITax.PiRetrieve(pInfo);
		}
		public PiInfo PiSave(PiInfo pInfo)
		{
			return mITax.PiSave(pInfo);
		}

		public SpecInfo SpecIncmRetrieve(SpecInfo pInfo)
		{
			return mITax.SpecIncmRetrieve(pInfo);
		}
		public SpecInfo SpecIncmSave(SpecInfo pInfo)
		{
			return mITax.SpecIncmSave(pInfo);
		}

		public PtnrBInfo PtnrBRetrieve(PtnrBInfo pInfo)
		{
			return mITax.PtnrBRetrieve(pInfo);
		}
		public PtnrBInfo PtnrBSave(PtnrBInfo pInfo)
		{
			return mITax.PtnrBSave(pInfo);
		}
		public PtnrBInfo PbPartnerData (PtnrBInfo pInfo)
		{
			return mITax.PbPartnerData(pInfo);
		}

		public CgInfo CgRetrieve(CgInfo pInfo)
		{
			return mITax.CgRetrieve(pInfo);
		}
		public CgInfo CgSave(CgInfo pInfo)
		{
			return mITax.CgSave(pInfo);
		}

		public CgDiInfo CgDiRetrieve(CgDiInfo pInfo)
		{
			return mITax.CgDiRetrieve(pInfo);
		}
		public CgDiInfo CgDiSave(CgDiInfo pInfo)
		{
			return mITax.CgDiSave(pInfo);
		}

		public IfosInfo IfosRetrieve(IfosInfo pInfo)
		{
			return mITax.IfosRetrieve(pInfo);
		}
		public IfosInfo IfosSave(IfosInfo pInfo)
		{
			return mITax.IfosSave(pInfo);
		}


		public D6aInfo D6aRetrieve (D6aInfo pInfo)
		{
			return mITax.D6aRetrieve (pInfo);
		}
		public D6aInfo D6aSave (D6aInfo pInfo)
		{
			return mITax.D6aSave (pInfo);
		}

		public AgrAopInfo AgrAopRetrieve (AgrAopInfo pInfo)
		{
			return mITax.AgrAopRetrieve (pInfo);
		}

		public AgrAopInfo AgrAopSave (AgrAopInfo pInfo)
		{
			return mITax.AgrAopSave (pInfo);
		}


		public AstPdInfo AstPdRetrieve (AstPdInfo pInfo)
		{
			return mITax.AstPdRetrieve (pInfo);
		}
		public AstPdInfo AstPdSave (AstPdInfo pInfo)
		{
			return mITax.AstPdSave (pInfo);
		}
		
		public ChllnInfo ChllnRetrieve (ChllnInfo pInfo)
		{
			return mITax.ChllnRetrieve (pInfo);
		}
		public ChllnInfo ChllnSave (ChllnInfo pInfo)
		{
			return mITax.ChllnSave (pInfo);
		}
		public ChllnAllInfo ChllnAllRetrieve (ChllnAllInfo pInfo)
		{
			return mITax.ChllnAllRetrieve (pInfo);
		}

		public AdvTxCalInfo AdvTxCalRetrieve (AdvTxCalInfo pInfo)
		{
			return mITax.AdvTxCalRetrieve (pInfo);
		}
		public AdvTxCalInfo AdvTxCalSave (AdvTxCalInfo pInfo)
		{
			return mITax.AdvTxCalSave (pInfo);
		}

		public XmptIncmInfo XmptIncmRetrieve (XmptIncmInfo pInfo)
		{
			return mITax.XmptIncmRetrieve (pInfo);
		}
		public XmptIncmInfo XmptIncmSave (XmptIncmInfo pInfo)
		{
			return mITax.XmptIncmSave (pInfo);
		}

		public Xmpt11Info Xmpt11Retrieve (Xmpt11Info pInfo)
		{
			return mITax.Xmpt11Retrieve (pInfo);
		}
		public Xmpt11Info Xmpt11Save (Xmpt11Info pInfo)
		{
			return mITax.Xmpt11Save (pInfo);
		}

		
		public SpecialIncmInfo SpclIncmRetrieve (SpecialIncmInfo pInfo)
		{
			return mITax.SpclIncmRetrieve (pInfo);
		}
		public SpecialIncmInfo SpclIncmSave (SpecialIncmInfo pInfo)
		{
			return mITax.SpclIncmSave (pInfo);
		}

		public DocsInfo DocsRetrieve (DocsInfo pInfo)
		{
			return mITax.DocsRetrieve (pInfo);
		}
		public DocsInfo DocsSave (DocsInfo pInfo)
		{
			return mITax.DocsSave (pInfo);
		}
		
		public UalInfo UnaLossRetrieve (UalInfo pInfo)
		{
			return mITax.UnaLossRetrieve (pInfo);
		}
		public UalInfo UnaLossSave (UalInfo pInfo)
		{
			return mITax.UnaLossSave (pInfo);
		}
		
		public MinorInfo MinorRetrieve (MinorInfo pInfo)
		{
			return mITax.MinorRetrieve (pInfo);
		}
		public MinorInfo MinorSave (MinorInfo pInfo)
		{
			return mITax.MinorSave (pInfo);
		}

		//all core and incidental pers tds data
		public Anx_Fnl_Vals [] FnlValsRetrieve (long pCustId)
		{
			return mITax.FnlValsRetrieve (pCustId);
		}
		public FnlValsInfo FnlValsSave (FnlValsInfo pInfo)
		{
			return mITax.FnlValsSave (pInfo);
		}

		public TotalIncomeInfo TotalIncomeRetrieve (TotalIncomeInfo pInfo)
		{
			return mITax.TotalIncomeRetrieve (pInfo);
		}

		public ItFaInfo ItFaRetrieve ( ItFaInfo pInfo )
		{
			return mITax.ItFaRetrieve ( pInfo );
		}
		public ItFaInfo ItFaSave ( ItFaInfo pInfo )
		{
			return mITax.ItFaSave ( pInfo );
		}

		public DstrbtProfInfo CoDstrbtdProfRetrieve (DstrbtProfInfo pInfo)
		{
			return mITax.CoDstrbtdProfRetrieve (pInfo);
		}
		public DstrbtProfInfo CoDstrbtdProfSave (DstrbtProfInfo pInfo)
		{
			return mITax.CoDstrbtdProfSave (pInfo);
		}

		public UserParamInfo UserParamRetrieve (UserParamInfo pInfo)
		{
			return mITax.UserParamRetrieve (pInfo);
		}
		public UserParamInfo UserParamSave (UserParamInfo pInfo)
		{
			return mITax.UserParamSave (pInfo);
		}

		public AppntmtInfo AppntmtRetrieve (AppntmtInfo pInfo)
		{
			return mITax.AppntmtRetrieve (pInfo);
		}
		public AppntmtInfo AppntmtSave (AppntmtInfo pInfo)
		{
			return mITax.AppntmtSave (pInfo);
		}
		public LibrryInfo LibrryRetrieve (LibrryInfo pInfo)
		{
			return mITax.LibrryRetrieve (pInfo);
		}
		public LibrryInfo LibrrySave (LibrryInfo pInfo)
		{
			return mITax.LibrrySave (pInfo);
		}

		public InOutInfo InOutRetrieve (InOutInfo pInfo)
		{
			return mITax.InOutRetrieve (pInfo);
		}
		public InOutInfo InOutSave (InOutInfo pInfo)
		{
			return mITax.InOutSave (pInfo);
		}

		public FbtInfo FbtRetrieve (FbtInfo pInfo)
		{
			return mITax.FbtRetrieve (pInfo);
		}
		public FbtInfo FbtSave (FbtInfo pInfo)
		{
			return mITax.FbtSave (pInfo);
		}
		public FbtRetDtlsInfo FbtRetrieveRetFylg (FbtRetDtlsInfo pInfo)
		{
			return mITax.FbtRetrieveRetFylg (pInfo);
		}
		
		public STaxMstInfo STaxMstRetrieve (STaxMstInfo pInfo)
		{
			return mITax.STaxMstRetrieve  (pInfo);
		}
		public STaxMstInfo STaxMstSave ( STaxMstInfo pInfo )
		{
			return mITax.STaxMstSave ( pInfo );
		}
		public STaxChllnInfo STaxChllnRetrieve (STaxChllnInfo pInfo)
		{
			return mITax.STaxChllnRetrieve  (pInfo);
		}

		public STaxChllnInfo STaxChllnSave (STaxChllnInfo pInfo)
		{
			return mITax.STaxChllnSave ( pInfo );
		}

		public SrvcTaxRetInfo STaxRetRetrieve (SrvcTaxRetInfo pInfo)
		{
			return mITax.STaxRetRetrieve ( pInfo );
		}
		public	SrvcTaxRetInfo STaxRetSave (SrvcTaxRetInfo pInfo)
		{
			return mITax.STaxRetSave ( pInfo );
		}
		#endregion

		#region Bylg
		public MstBylCoInfo MstBylCoRetrieve (MstBylCoInfo pInfo)
		{
			// Billing methods pass through to the SrvcBylgDb built with only the persistence
			// object; this class keeps no billing state of its own.
			return mBylg.MstBylCoRetrieve (pInfo);
		}
		public MstBylCoInfo MstBylCoSave (MstBylCoInfo pInfo)
		{
			return mBylg.MstBylCoSave (pInfo);
		}
		public MstBylCoInfo MstBylCoDelete (MstBylCoInfo pInfo)
		{
			return mBylg.MstBylCoDelete (pInfo);
		}

		public MstCategInfo MstBylCatgryRetrieve (MstCategInfo pInfo)
		{
			return mBylg.MstBylCatgryRetrieve ( pInfo );
		}
		public MstCategInfo MstBylCatgrySave (MstCategInfo pInfo)
		{
			return mBylg.MstBylCatgrySave ( pInfo );
		}

		public MstBParticInfo MstBylParticRetrieve ( MstBParticInfo pInfo )
		{
			return mBylg.MstBylParticRetrieve ( pInfo );
		}
		public MstBParticInfo MstBylParticSave ( MstBParticInfo pInfo )
		{
			return mBylg.MstBylParticSave ( pInfo );
		}

		public BillInfo BillRetrieve (BillInfo pInfo)
		{
			return mBylg.BillRetrieve (pInfo);
		}
		public BillInfo BillSave (BillInfo pInfo)
		{
			return mBylg.BillSave (pInfo);
		}
		public BillInfo BillDelete (BillInfo pInfo)
		{
			return mBylg.BillDelete (pInfo);
		}
		public int BillMaxNo (MaxBillNoOpts	pOptions)
		{
			return mBylg.BillMaxNo( pOptions );
		}

		public RcptInfo RcptRetrieve (RcptInfo pInfo)
		{
			return mBylg.RcptRetrieve (pInfo);
		}

		public RcptInfo RcptSave (RcptInfo pInfo)
		{
			return mBylg.RcptSave (pInfo);
		}

		public int RcptMaxNo (MaxRcptNoOpts pOptions)
		{
			return mBylg.RcptMaxNo (pOptions);
		}

		public DataTable BankAccounts (RcptInfo pInfo)
		{
			// Bank accounts come back as an untyped DataTable, requested with a receipt info
			// object.
			return mBylg.BankAccounts (pInfo);
		}

		public AdjInfo AdjRetrieve (AdjInfo pInfo)
		{
			return mBylg.AdjRetrieve (pInfo);
		}
		public AdjInfo AdjSave (AdjInfo pInfo)
		{
			return mBylg.AdjSave (pInfo);
		}
		#endregion

		#region Financials
		public FaMstNrrtnInfo FaMstNrrtnRetrieve (FaMstNrrtnInfo pInfo)
		{
			// Accounts methods return mFa's results. FileRestore uses the same mFa for misc
			// deletes and transaction saves inside its executor.
			return mFa.FaMstNrrtnRetrieve (pInfo);
		}
		public FaMstNrrtnInfo FaMstNrrtnSave (FaMstNrrtnInfo pInfo)
		{
			return mFa.FaMstNrrtnSave (pInfo);
		}

		public FaMstGrpInfo FaMstGrpRetrieve (FaMstGrpInfo pInfo)
		{
			return mFa.FaMstGrpRetrieve (pInfo);
		}
		public FaMstGrpInfo FaMstGrpSave (FaMstGrpInfo pInfo)
		{
			return mFa.FaMstGrpSave (pInfo);
		}
		public FaMstGrpInfo FaMstGrpDelete ( FaMstGrpInfo pInfo )
		{
			return mFa.FaMstGrpDelete ( pInfo );
		}

		public FaMstAccInfo FaMstAccRetrieve (FaMstAccInfo pInfo)
		{
			return mFa.FaMstAccRetrieve (pInfo);
		}

		public FaMstAccInfo FaMstAccSave (FaMstAccInfo pInfo)
		{
			return mFa.FaMstAccSave (pInfo);
		}

		public FaMstAccInfo FaMstAccDelete (FaMstAccInfo pInfo)
		{
			return mFa.FaMstAccDelete (pInfo);
		}

		public FaMiscInfo FaMiscRetrieve (FaMiscInfo pInfo)
		{
			return mFa.FaMiscRetrieve (pInfo);
		}
		public FaMiscInfo FaMiscSave (FaMiscInfo pInfo)
		{
			return mFa.FaMiscSave (pInfo);
		}
		public FaMiscInfo FaMiscDelete (FaMiscInfo pInfo)
		{
			return mFa.FaMiscDelete (pInfo);
		}

		public void FaDeleteAll (ReqSsnKey pInfo)
		{
			// Takes only a session-keyed request and returns nothing; what gets cleared is decided
			// by mFa.
			mFa.FaDeleteAll (pInfo);
		}

		public FaClyGrpInfo FaClyGrpRetrieve (FaClyGrpInfo pInfo)
		{
			return mFa.FaClyGrpRetrieve (pInfo);
		}
		public FaClyGrpInfo FaClyGrpSave (FaClyGrpInfo pInfo)
		{
			return mFa.FaClyGrpSave (pInfo);
		}
		public FaClyGrpInfo FaClyGrpDelete ( FaClyGrpInfo pInfo )
		{
			return mFa.FaClyGrpDelete ( pInfo );
		}
		public FaClyGrpInfo FaClyGroupTemplate ( FaClyAccOptions pOptions )
		{
			return mFa.FaClyGroupTemplate ( pOptions );
		}

		public FaClyAccInfo FaClyAccRetrieve (FaClyAccInfo pInfo)
		{
			return mFa.FaClyAccRetrieve (pInfo);
		}
		public FaClyAccInfo FaClyAccSave (FaClyAccInfo pInfo)
		{
			return mFa.FaClyAccSave (pInfo);
		}
		public FaClyAccInfo FaClyAccDelete (FaClyAccInfo pInfo)
		{
			return mFa.FaClyAccDelete (pInfo);
		}
		public long FaClyAccQuickSave (FaClyQckAccInfo pInfo)
		{
			return mFa.FaClyAccQuickSave (pInfo);
		}

		public FaClyAccInfo FaClyAccTemplate ( FaClyAccOptions pOptions )
		{
			return mFa.FaClyAccTemplate ( pOptions );
		}

		public TranInfo FaTranRetrieve (TranInfo pInfo)
		{
			return mFa.FaTranRetrieve (pInfo);
		}
		public TranInfo FaTranSave (TranInfo pInfo)
		{
			return mFa.FaTranSave (pInfo);
		}
		public TranInfo FaTranDelete (TranInfo pInfo)
		{
			return mFa.FaTranDelete (pInfo);
		}
		public TranInfo FaTranRenumber (TranInfo pInfo)
		{
			return mFa.FaTranRenumber (pInfo);
		}

		public DprctnInfo FaDprnRetrieve (DprctnInfo pInfo)
		{
			return mFa.FaDprnRetrieve (pInfo);
		}
		public DprctnInfo FaDprnSave (DprctnInfo pInfo)
		{
			return mFa.FaDprnSave (pInfo);
		}
		public DprctnInfo FaDprnDelete (DprctnInfo pInfo)
		{
			return mFa.FaDprnDelete (pInfo);
		}

		#endregion 
		#region CommonSetup



		//===================================================
		//			Server File Handling functions
		//===================================================

		/**
		 * provide list of files saved on server.
		 * this is used to display the list of output files on server in 'Servers' client menu of Backup sub-menu
		 **/
		public ServerFileInfo [] FilesSavedWithServer ()
		{
			// Lists only the top level of ConstantsPath.PathReports, wrapping each FileInfo. A
			// missing folder raises DirectoryNotFoundException, which is an IOException, so it is
			// wrapped as RemoteServerException.
			List <ServerFileInfo> lFileInfos = new List <ServerFileInfo> ();

			try
			{
				DirectoryInfo lServerDir = new DirectoryInfo (ConstantsPath.PathReports);
					
				foreach (FileInfo lFile in lServerDir.GetFiles ())
				{
					lFileInfos.Add ( new ServerFileInfo (lFile) );
				}
			}
			catch (IOException lExp)
			{
				throw new RemoteServerException ("Could not obtain Files List", lExp);
			}

			// Sorted through SortFilesByName before returning, so clients get name order
			// regardless of how the directory enumerates its files.
			lFileInfos.Sort (new Comparison <ServerFileInfo> ( SortFilesByName ));
			return lFileInfos.ToArray ();
		}

		/**
		 * provide list of tds files saved on server.
		 * Depending on module we choose this folder changes, might have added 27Q and others
		 * this is used to display the list of binary files on server btw server-client directly.
		 **/
		public ServerFileInfo [] TdsFilesSavedWithServer (int pTdsModule)
		{
			List <ServerFileInfo>lFileInfos = new List <ServerFileInfo> ();
			string lTdsFilesPath = ConstantsPath.PathTds26Q;
			// Module numbers map to folders: 8 to PathTds27EQ, 6 to PathTds27Q, 1 to PathTds24Q,
			// and any other value to PathTds26Q, which the initializer already holds.
			switch (pTdsModule)
			{
				case 8:     //27EQ
					lTdsFilesPath = ConstantsPath.PathTds27EQ;
					break;
				case 6:     //27Q
					lTdsFilesPath = ConstantsPath.PathTds27Q;
					break;
				case 1:     //24Q
					lTdsFilesPath = ConstantsPath.PathTds24Q;
					break;
				default:     //26Q
					lTdsFilesPath = ConstantsPath.PathTds26Q;
					break;
			}

			try
			{
				DirectoryInfo lServerDir = new DirectoryInfo ( lTdsFilesPath );

				foreach (FileInfo lFile in lServerDir.GetFiles () )
				{
					lFileInfos.Add ( new ServerFileInfo (lFile) );
				}
			}
			catch (IOException lExp)
			{
				throw new RemoteServerException ("Could not obtain Files List", lExp);
			}

			lFileInfos.Sort (new Comparison <ServerFileInfo> ( SortFilesByName ));
			return lFileInfos.ToArray ();
		}

		/**
		 * a comparison method to sort the file list
		 **/
		public int SortFilesByName (ServerFileInfo lFirst, ServerFileInfo lSecond)
		{
			// string.CompareTo is culture-sensitive. A null Name on the first file throws.
			return lFirst.Name.CompareTo (lSecond.Name);
		}

		#endregion

		#region eTDS

		public Tds_MstDdctrInfo TdsMstDdctrRetrieve (Tds_MstDdctrInfo pInfo)
		{
			// TDS methods return mTds's results directly. FileRestore relies on the executor
			// overload of TdsMstDdctrRetrieve to test whether a deductor already exists.
			return mTds.TdsMstDdctrRetrieve ( pInfo );
		}

		// Retrieve Mst_Ddctr only
		//
		public Tds_MstDdctr TdsMstDdctrRetrieve (long pDdctr_Id)
		{
			return mTds.TdsMstDdctrRetrieve ( pDdctr_Id );
		}

		public Tds_MstDdctrInfo TdsMstDdctrSave (Tds_MstDdctrInfo pInfo)
		{
			return mTds.TdsMstDdctrSave ( pInfo );
		}
		public Tds_MstDdctrInfo TdsMstDdctrDelete (Tds_MstDdctrInfo pInfo)
		{
			return mTds.TdsMstDdctrDelete ( pInfo );
		}

		public Tds_MstDdctee [] TdsMstDdcteesRetrieve (Tds_MstDdcteesInfo pInfo)
		{
			return mTds.TdsMstDdcteesRetrieve ( pInfo );
		}

		public Tds_MstDdctee TdsMstDdcteeRetrieve (Tds_MstDdcteeInfo pInfo)
		{
			return mTds.TdsMstDdcteeRetrieve ( pInfo );
		}

		public Tds_MstDdctee TdsMstDdcteeSave (ReqSsnObj <Tds_MstDdctee> pDdctee)
		{
			// Saves one session-wrapped deductee and returns it, while TdsMstDdcteesSave below
			// takes the info wrapper instead.
			return mTds.TdsMstDdcteeSave ( pDdctee );
		}

		public Tds_MstDdcteeInfo TdsMstDdcteesSave (Tds_MstDdcteeInfo pInfo)
		{
			return mTds.TdsMstDdcteesSave ( pInfo );
		}
		public Tds_MstDdcteeInfo TdsMstDdcteeUpdate (Tds_MstDdcteeInfo pInfo)
		{
			return mTds.TdsMstDdcteeUpdate ( pInfo );
		}
		public Tds_MstDdcteeInfo TdsMstDdcteeDelete (Tds_MstDdcteeInfo pInfo)
		{
			return mTds.TdsMstDdcteeDelete ( pInfo );
		}

		public Tds_MstBankInfo TdsMstBankRetrieve (Tds_MstBankInfo pInfo)
		{
			return mTds.TdsMstBankRetrieve ( pInfo );
		}


		public Tds_MstBankInfo TdsMstBankSave (Tds_MstBankInfo pInfo)
		{
			return mTds.TdsMstBankSave ( pInfo );
		}


		public Tds_DataIntInfo TdsIntNtryRetrieve (Tds_DataIntInfo pInfo)
		{
			return mTds.TdsIntNtryRetrieve ( pInfo );
		}
		public Tds_DataIntInfo TdsIntNtrySave (Tds_DataIntInfo pInfo)
		{
			return mTds.TdsIntNtrySave ( pInfo );
		}
		public Tds_DataNtryInfo TdsDataNtryRetrieve (Tds_DataNtryInfo pInfo)
		{
			return mTds.TdsDataNtryRetrieve ( pInfo );
		}
		public Tds_DataNtryInfo TdsDataNtrySave (Tds_DataNtryInfo pInfo)
		{
			return mTds.TdsDataNtrySave ( pInfo );
		}
		public Tds_DataNtryInfo TdsDataNtryUpdate (Tds_DataNtryInfo pInfo)
		{
			return mTds.TdsDataNtryUpdate ( pInfo );
		}
		

		public Tds_AllDdcteeInfo TdsAllDataRetrieve (Tds_AllDdcteeInfo pInfo)
		{
			return mTds.TdsAllDataRetrieve ( pInfo );
		}

		public Tds_AllDdcteeInfo TdsAllDataSave (Tds_AllDdcteeInfo pInfo)
		{
			return mTds.TdsAllDataSave ( pInfo );
		}

        /// <summary>
        /// FVU text retrieval and FVU record retrieval are separate mTds calls. Tds_FvuSave is the
        /// one FileRestore also uses, in its executor form.
        /// </summary>
        public Tds_TxtFvuInfo Tds_TxtFvuRetrieve (Tds_TxtFvuInfo pInfo)
        {
            return mTds.Tds_TxtFvuRetrieve ( pInfo );
        }

        public Tds_FvuInfo Tds_FvuRetrieve (Tds_FvuInfo pInfo)
        {
            return mTds.Tds_FvuRetrieve ( pInfo );
        }
        public Tds_FvuInfo Tds_FvuSave (Tds_FvuInfo pInfo)
        {
            return mTds.Tds_FvuSave ( pInfo );
        }

		public Tds_ChllnInfo TdsChllnsRetrieve (Tds_ChllnInfo pInfo)
		{
			return mTds.TdsChllnsRetrieve ( pInfo );
		}
		public Tds_ChllnInfo TdsChllnsSave (Tds_ChllnInfo pInfo)
		{
			return mTds.TdsChllnsSave ( pInfo );
		}
		public Tds_ChllnInfo TdsChllnsUpdate (Tds_ChllnInfo pInfo)
		{
			return mTds.TdsChllnsUpdate ( pInfo );
		}

		public Tds_ChllnDeInfo TdsChllnsDeRetrieve (Tds_ChllnDeInfo pInfo)
		{
			return mTds.TdsChllnsDeRetrieve ( pInfo );
		}
		public Tds_ChllnDeInfo TdsChllnsDeSave (Tds_ChllnDeInfo pInfo)
		{
			return mTds.TdsChllnsDeSave ( pInfo );
		}

		public Tds_Data_SalInfo TdsSalNtryRawRetrieve (Tds_Data_SalInfo pInfo)
		{
			return mTds.TdsSalNtryRawRetrieve ( pInfo );
		}
		public Tds_Data_SalInfo TdsSalNtryRawSave (Tds_Data_SalInfo pInfo)
		{
			return mTds.TdsSalNtryRawSave ( pInfo );
		}
		public Tds_Data_SalInfo TdsSalNtryRawUpdate (Tds_Data_SalInfo pInfo)
		{
			return mTds.TdsSalNtryRawUpdate ( pInfo );
		}
		
		public Tds_DataNtryInfo TdsNtryChllnUpdate (Tds_DataNtryInfo pInfo)
		{
			return mTds.TdsNtryChllnUpdate ( pInfo );
		}

		public Tds_ChllnInfo TdsChllnsBpUpdate (Tds_ChllnInfo pInfo)
		{
			return mTds.TdsChllnsBpUpdate ( pInfo );
		}

		public Tds_DataNtryInfo TdsNtryRawSave (Tds_DataNtryInfo pInfo)
		{
			return mTds.TdsNtryRawSave ( pInfo );
		}

		public Tds_DataStatusInfo TdsDataStatus (Tds_DataStatusInfo pInfo)
		{
			return mTds.TdsDataStatus ( pInfo );
		}


		// Verification
		public Tds_ChllnRevInfo TdsRevChllnRetrieve (Tds_ChllnRevInfo pInfo)
		{
			return mTds.TdsRevChllnRetrieve ( pInfo );
		}

		public Tds_ChllnRevInfo TdsRevDataSave (Tds_ChllnRevInfo pInfo)
		{
			return mTds.TdsRevDataSave ( pInfo );
		}

		public Tds_FvuInfo TdsFvuDelete (Tds_FvuInfo pInfo)
		{
			return mTds.TdsFvuDelete ( pInfo );
		}

		#endregion		

    }
}
