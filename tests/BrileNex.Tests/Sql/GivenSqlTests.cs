/*
 * Runs SQL built by the program through the server's Query, in the server started in this process.
 * The constructor starts that server once on a fresh database, builds an iClientInterface fake
 * whose getters hand out the Gui services, logs in and makes a new client current. Each test saves
 * data through those services and reads a result back, and Dispose logs out. A timer reads the
 * bill report from its display form; the total income query is run directly, and the challan list
 * is retrieved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.EnterpriseService;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Forms;
using BrileNex.Billg0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.ITax0910.Reports;
using static BrileNex.Tests.eTds.Fake;

namespace BrileNex.Tests.Sql
{
	/// <summary>
	/// The SQL the program writes itself (SQL Server / MySQL dialect), run as the program runs it: through
	/// the server's Query on the database of the server started in this process, by a logged-in client;
	/// and a query of the services that selects by a SQL function.
	/// </summary>
	[Collection("Server")]
	public class GivenSqlTests : IDisposable
	{
		private readonly SrvConnectivity mConn = new SrvConnectivity();
		private readonly List<Exception> mErrors = new List<Exception>();
		private readonly iClientInterface mMe;
		private readonly GuiAccessMgmt mAccess;
		private readonly GuiITax mITax;
		private readonly GuiBylg mBylg;

		public GivenSqlTests()
		{
			if (Server.Instance.State != ServerState.Started)
			{
				// a new install: a used database would have spent its demonstration starts
				if (Directory.Exists(ConstantsPath.PathDb)) Directory.Delete(ConstantsPath.PathDb, true);
				Server.Instance.Start();
			}
			// The fake is made before the services it returns because each service's constructor
			// needs it. The getters read this array only when called, by which time it is filled.
			object[] lGui = new object[3];
			mMe = Of<iClientInterface>(c =>
			{
				switch (c.MethodName)
				{
					case "get_Connection": return mConn;
					case "get_AccessMgmt": return lGui[0];
					case "get_ITax": return lGui[1];
					case "get_Bylg": return lGui[2];
					case "Permit": return ePermission.Allow;
					// Shown errors are collected instead, and the bill test asserts none arrived.
					case "DisplayException": mErrors.Add((Exception)c.Args[0]); return null;
				}
				// Any member not listed fails the call at once.
				throw new NotSupportedException(c.MethodName);
			});
			lGui[0] = mAccess = new GuiAccessMgmt(mMe);
			lGui[1] = mITax = new GuiITax(mMe);
			lGui[2] = mBylg = new GuiBylg(mMe);
			mAccess.Login("ADMIN", "admin");
			// Ticks modulo 100000 gives up to five digits after Q, so repeated runs rarely save
			// the same code.
			Mst_Cly_Off lCly = new Mst_Cly_Off { Cust_Cd = "Q" + DateTime.Now.Ticks % 100000, Cust_Nm = "SHARMA", Status = "I", Grp_Id = 1, Pan_No = "ABCDE1234F" };
			mITax.CurrentClient = mITax.ClientRetrieve(mITax.ClientSave(lCly));
		}

		public void Dispose() { mAccess.Logout(); }

		[Fact]
		public void BillShowsTheDuesOfEarlierBillsLessReceiptsWithTheFractionDropped()
		{
			long lCust = mITax.CurrentClient.Cust_Id;
			long lCoCtr = mBylg.MstBylCoSave(new MstBylCoInfo { MstCo = new[] { new Mst_Byl_Co { Co_Name = "Rao & Co", Cash_Merc = 2 } } }).MstCo[0].Co_Ctr;
			// Saves one bill with the given date, fees and service tax, using the 10.33 rate only
			// when tax is charged, and returns the stored bill.
			Func<DateTime, double, double, Bill_Mn> lSave = (d, pFees, pSTx) => mBylg.BillSave(new BillInfo { BylMn = new[] { new Bill_Mn {
				Co_Ctr = lCoCtr, Bl_Fin_Yr = 2009, Bl_Srl = "D", Cust_Id = lCust, Bl_Dt = d, Tot_Bl = pFees, Tot_STx = pSTx, STx_Pc = pSTx > 0 ? 10.33 : 0,
				OtherItems = new[] { new Bill_Othr { Bl_Desc = "Audit fees", Bl_Amt = pFees } } } } }).BylMn[0];
			lSave(new DateTime(2009, 5, 10), 1000, 1000);	// 1000 + 10.33% of 1000 = 1103.30
			mBylg.RcptSave(new RcptInfo { RcptMn = new[] { new Rcpt_Mn { Co_Ctr = lCoCtr, RFin_Yr = 2009, Cust_Id = lCust, Rcpt_Amt = 500, Rcpt_Dt = new DateTime(2009, 5, 20) } } });
			lSave(new DateTime(2009, 7, 1), 300, 0);	// after the bill printed: not counted
			// The bill printed. Its dues are the 1103.30 billed before it less the 500 received,
			// 603.30, shown as 603.
			Bill_Mn lBill = lSave(new DateTime(2009, 6, 15), 2000, 0);

			string lText = null;
			Timer lTimer = new Timer { Interval = 100 };
			lTimer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToArray())
				{
					// The display form's text is kept and the form closed; an options form, known
					// by its type name, gets Ok.
					if (f is FrmRepoDisplay) { lText = ((FrmRepoDisplay)f).Document.Text; f.Close(); }
					else if (f.GetType().Name.StartsWith("FrmRepOpts")) ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
				}
			};
			lTimer.Start();
			try { new BillingReportManager(mMe).Bill(true, new[] { lBill }); }
			finally { lTimer.Dispose(); }

			Assert.Empty(mErrors);
			// The expected amount is formatted the way the program formats numbers, with two
			// decimals.
			Assert.Contains("DUES AS ON 15/06/2009 : Rs." + FormatHelper.Num2Pic(603, 2) + "/=", lText);
		}

		[Fact]
		public void TotalIncomeQuerySumsEachChosenItemOfTheClient()
		{
			long lCust = mITax.CurrentClient.Cust_Id;
			// A salary of 240000.5 and its TDS are saved; only FnlOrg_Sal and FnlOrg_BP are chosen
			// below.
			mITax.FnlValsSave(new FnlValsInfo(eModules.Salary, lCust, new[] { new Anx_Fnl_Vals(lCust, "Salary", "FnlOrg_Sal", 240000.5), new Anx_Fnl_Vals(lCust, "Salary", "Sal_Tds", 12000) }));
			FnlValsDescColl lItems = new FnlValsDescColl();
			FnlValsDesc.GetFnlValsDesc(typeof(ConstSaveKys), lItems);
			// The descriptors come from the constants of ConstSaveKys; no conditions are given.
			RoTotalIncome lOpts = new RoTotalIncome(mMe, lItems.Where(d => d.GetValue() == "FnlOrg_Sal" || d.GetValue() == "FnlOrg_BP").ToArray(), new IncomeItemCondition[0]);
			lOpts.SelectedClient = lCust;

			// The query text goes to the server with this session's key, as the program sends it.
			DataTable lRows = mConn.RemoteObject.Query(new ReqSsnObj<string>(mAccess.Info.SessionKey, lOpts.GetQuery()));

			// One row for the client: the salary with its fraction kept, and 0 for the chosen item
			// that has no saved value.
			DataRow lRow = Assert.Single(lRows.Rows.Cast<DataRow>());
			Assert.Equal(mITax.CurrentClient.Cust_Cd, lRow["Cust_Cd"]);
			Assert.Equal(240000.5, Convert.ToDouble(lRow["FnlOrg_Sal"]));
			Assert.Equal(0.0, Convert.ToDouble(lRow["FnlOrg_BP"]));
		}

		[Fact]
		public void ChallanRegisterTakesTheChallanHeadsByTheirCodesFirstLetters()
		{
			long lCust = mITax.CurrentClient.Cust_Id;
			ChllnInfo lChln = new ChllnInfo { TxChln = new[] { new Anx_Tax_Pd_Ast { P_Fix_Cd = "009Chln_SttCur", Rs_Tax = 750 }, new Anx_Tax_Pd_Ast { P_Fix_Cd = "081_BP", Rs_Tax = 40 } } };
			lChln.SetCustId_Ctr(lCust, (int)eModules.OS);
			mITax.ChllnSave(lChln);

			// Of the two rows saved, only the one coded 009Chln_SttCur is listed for this client.
			Assert.Equal(new[] { "009Chln_SttCur" }, mITax.ChllnAllRetrieve().ChlnData.Where(a => a.Cust_Id == lCust).Select(a => a.P_Fix_Cd));
		}
	}
}
