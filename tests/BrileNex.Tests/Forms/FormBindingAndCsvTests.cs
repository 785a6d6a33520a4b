/*
 * Drives two data-entry forms the way a user would: services are answered by lambdas, and private
 * handlers are invoked by reflection. Client builds the client interface both forms take and
 * collects any DisplayException text into mErrors, so each test can assert that no error was
 * shown. Click starts a timer before it invokes a click handler, because a modal dialog blocks
 * that handler. Each tick scans the open modal forms, answers a file dialog with the given path,
 * or records a message box's text into mMessages and closes it. Pump flushes queued window
 * messages so that binding and painting settle before assertions run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Services;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.License0910.Data;
using BrileNex.Tests.Apps;
using static BrileNex.Tests.eTds.Fake;

namespace BrileNex.Tests.Forms
{
	/// <summary>
	/// The data-entry forms' binding (tattva2.forms.FormBinding) on the staff master, and a '.csv' file
	/// imported into the capital-gain annexure's grid (tattva2.csv), each driven through the form's handlers.
	/// </summary>
	public class FormBindingAndCsvTests
	{
		/// <summary>
		/// Both lists belong to the instance, and xUnit creates a new instance per fact, so each
		/// test starts with them empty.
		/// </summary>
		private readonly List<string> mErrors = new List<string>();
		private readonly List<string> mMessages = new List<string>();

		private iClientInterface Client(object pAccess, object pITax)
		{
			return Of<iClientInterface>(c =>
			{
				if (c.MethodName == "DisplayException") mErrors.Add(c.Args[0].ToString());
				// Only these two getters get real values. Every other call on the interface
				// returns null.
				return c.MethodName == "get_AccessMgmt" ? pAccess : c.MethodName == "get_ITax" ? pITax : null;
			});
		}

		/// <summary>
		/// Searches child controls recursively and takes the first match. A missing name throws,
		/// and that exception fails the test.
		/// </summary>
		private static T Ctl<T>(Form pForm, string pName) where T : Control { return (T)pForm.Controls.Find(pName, true)[0]; }

		/// <summary>
		/// A fixed twenty passes of DoEvents, not a wait for idle. Work posted later than that is
		/// not awaited.
		/// </summary>
		private static void Pump() { for (int i = 0; i < 20; i++) Application.DoEvents(); }

		/// <summary>Runs a click handler of pForm, answering the open-file dialog with pFile and noting and closing message boxes.</summary>
		private void Click(Form pForm, string pHandler, string pFile = null)
		{
			// The timer ticks on the UI thread, so while the invoked handler sits in a dialog's
			// modal loop, that loop still delivers the ticks that answer it.
			Timer lTimer = new Timer { Interval = 50 };
			lTimer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal).ToArray())
				{
					List<Control> lAll = f.Controls.Cast<Control>().ToList();
					// The list grows while it is walked, so this loop flattens the whole control
					// tree breadth first.
					for (int i = 0; i < lAll.Count; i++) lAll.AddRange(lAll[i].Controls.Cast<Control>());
					// A file dialog is recognised by its form type name. When no pFile is given,
					// the dialog is left alone.
					if (f.GetType().Name == "DialogForm" && pFile != null)
					{
						// The editable combo is the file-name box. Typing the full path there and
						// pressing Open answers the dialog.
						lAll.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = pFile;
						lAll.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
					}
					else if (f.GetType().Name.Contains("MessageBox"))
					{
						// The message text is read from the box's non-public string fields and
						// joined with spaces, so assertions can only search it with Contains.
						mMessages.Add(String.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
							.Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))));
						f.Close();
					}
				}
			};
			lTimer.Start();
			// The handler gets the form as sender. An exception it throws arrives wrapped by
			// Invoke, and the finally block disposes the timer either way, so it cannot tick into
			// the next test.
			try { pForm.GetType().GetMethod(pHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pForm, new object[] { pForm, EventArgs.Empty }); Pump(); }
			finally { lTimer.Dispose(); }
		}

		[Fact]
		public void StaffMasterShowsTheBoundStaffRaisesChangedAndSavesTheEdits()
		{
			AppsTestDb lDb = new AppsTestDb();
			DbSrvAccessMgmt lSrv = new DbSrvAccessMgmt(lDb, new SrvDbLicense(lDb));
			Mst_Staff lStaff = new Mst_Staff { Staff_Cd = "GK", Staff_Nm = "Gopal", Password = "gk", Email1 = "gk@rao.in", Dt_Birth = new DateTime(1970, 2, 1), Axes_Area = (long)eAccessMngmnt.Insert };
			// A staff row is saved first so that the form opens with one record to bind.
			lSrv.StaffSave(new ReqUserMgmt { Staffs = new[] { lStaff } });
			// StaffSave and StaffRetrieve are forwarded to the real service, so the form's save
			// lands in the test database and can be read back below.
			iGuiAccessMgmt lAccess = Of<iGuiAccessMgmt>(c =>
			{
				if (c.MethodName == "StaffSave") lSrv.StaffSave((ReqUserMgmt)c.Args[0]);
				return c.MethodName == "StaffRetrieve" ? lSrv.StaffRetrieve(new ReqUserMgmt()) : null;
			});
			using (FrmMstStaff lFrm = new FrmMstStaff(Client(lAccess, null)))
			{
				lFrm.Show();
				Pump();
				Assert.Equal("Gopal", Ctl<TextBox>(lFrm, "tbStaff_Nm").Text);
				Assert.Equal("gk@rao.in", Ctl<TextBox>(lFrm, "tbEmail1").Text);
				// The expected text puts the day first and the month second, matching the date
				// given to the staff row.
				Assert.Equal("01/02/1970", Ctl<TextBox>(lFrm, "tbDt_Birth_Str").Text);
				Assert.Equal(10, Ctl<TextBox>(lFrm, "tbStaff_Cd").MaxLength);
				Assert.True(Ctl<CheckBox>(lFrm, "cbxInsert").Checked);
				// Save stays disabled until an edit raises Changed.
				Assert.False(Ctl<Button>(lFrm, "btnSave").Enabled);

				Ctl<TextBox>(lFrm, "tbStaff_Nm").Text = "Gopal Krishna";
				Ctl<TextBox>(lFrm, "tbRes_Tel1").Text = "020 2345678";
				Assert.True(Ctl<Button>(lFrm, "btnSave").Enabled);	// Changed reached the form
				Assert.Equal("Gopal", lFrm.CurrentStaff.Staff_Nm);	// DataUpdate Never: written on save only
				// Going through Click means any message box the save raises is answered instead of
				// blocking the test.
				Click(lFrm, "ClickBtnSave");
			}
			Assert.Empty(mErrors);
			// Single() also proves the save updated the existing row rather than adding a second
			// one.
			Mst_Staff lSaved = lSrv.StaffRetrieve(new ReqUserMgmt()).Staffs.Single();
			Assert.Equal("Gopal Krishna", lSaved.Staff_Nm);
			Assert.Equal("020 2345678", lSaved.Res_Tel1);
			Assert.Equal("gk@rao.in", lSaved.Email1);
			Assert.Equal(new DateTime(1970, 2, 1), lSaved.Dt_Birth);
			Assert.Equal((long)(eAccessMngmnt.List | eAccessMngmnt.Insert), lSaved.Axes_Area);	// listing is always given
		}

		[Fact]
		public void CapitalGainCsvImportsIntoTheGridAndReportsTheBadRow()
		{
			// The random file name keeps runs apart, and the finally block below removes the file.
			string lFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
			// There are three data rows under the header. The first pads its S field with spaces,
			// the second quotes a name holding a comma, and the third has a non-numeric sale value
			// and is the row expected to be rejected.
			File.WriteAllText(lFile, "Name,SPD,Sale Value,Sale Date,Cost Value,Cost Date,Cost Year,Qty\r\n"
				+ "Infosys shares, S ,150000,15/06/2008,90000,01/05/2007,,100\r\n"
				+ "\"Flat, Pune\",P,2500000,10/01/2009,1200000,01/01/2004,,1\r\n"
				+ "Tata shares,S,abc,15/06/2008,1000,01/01/2008,,5\r\n");
			Mst_Cly_Off lCly = new Mst_Cly_Off { Cust_Id = 5, Cust_Cd = "K5", Cust_Nm = "KUMAR" };
			// a new sheet: the imported rows are its first
			CgInfo lLoaded = new CgInfo(1);
			// CgRetrieve returns the empty sheet and get_CurrentClient returns the test client.
			// Every other call gets null.
			iGuiITax lITax = Of<iGuiITax>(c => c.MethodName == "CgRetrieve" ? lLoaded : c.MethodName == "get_CurrentClient" ? lCly : null);
			try
			{
				using (FrmAnxCg lFrm = new FrmAnxCg(Client(null, lITax), 1))
				{
					lFrm.Show();
					Pump();
					Click(lFrm, "ClickBtnImport", lFile);

					Assert.True(mErrors.Count == 0, String.Join("\n", mErrors));
					// The summary message must count the two good rows and also mention the one
					// that was rejected.
					Assert.Contains(mMessages, m => m.Contains("FOUND Entries : 2") && m.Contains("NOT Imported because of Errors"));
					// The grid's backing list is read from the private field mCgMain.
					Anx_Cg_Mn[] lRows = ((IEnumerable<Anx_Cg_Mn>)lFrm.GetType().GetField("mCgMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lFrm)).ToArray();
					Assert.Equal(new[] { "Infosys shares", "Flat, Pune" }, lRows.Select(r => r.Cg_Name));
					// Counters run from 1 in import order, since the sheet started empty.
					Assert.Equal(new[] { 1, 2 }, lRows.Select(r => r.Cg_Ctr));
					Assert.Equal(new[] { 3, 2 }, lRows.Select(r => r.Cg_Module));	// listed shares held a year; property three years
					Assert.Equal(100, lRows[0].Qty);
					Assert.Equal(new DateTime(2007, 5, 1), lRows[0].Cost_Date);
					Assert.Equal(2500000, lRows[1].Sale_Value);
					// The second row's P becomes 2. The padded S of the first row was evidently
					// trimmed, since that row was accepted.
					Assert.Equal(2, lRows[1].Cg_Spd);
					Assert.Equal("Flat, Pune", Ctl<DataGridView>(lFrm, "dgvCgMain").Rows[1].Cells["dgvcCg_Name"].Value);
					// Imported rows are not yet saved, so Save is enabled.
					Assert.True(Ctl<Button>(lFrm, "btnSave").Enabled);
				}
			}
			finally { File.Delete(lFile); }
		}
	}
}
