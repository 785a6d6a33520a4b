using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.Billg0910.Data;
using BrileNex.Billg0910.Forms;
using BrileNex.Billg0910.Reports;
using BrileNex.Billg0910.Services;
using BrileNex.Fa0910.Data;
using BrileNex.Fa0910.Forms;
using BrileNex.Fa0910.Reports;
using BrileNex.Fa0910.Services;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.License0910.Data;
using BrileNex.Tests.Fa;
using BrileNex.Tests.eTds;

namespace BrileNex.Tests.Billg
{
   /// <summary>
   /// The running client as the Billing and Fa screens and report managers see it: Bylg and Fa go
   /// to the services over a new database, the real report managers run, and the current client is
   /// one office. Modal dialogs are answered by a timer: message boxes with Yes/OK, report options
   /// through OnOptions then Ok, and a shown report is read into Reports and closed.
   /// </summary>
   internal sealed class ScreenClient : IDisposable
   {
      public readonly FaTestDb Db = new FaTestDb();
      public readonly SrvcBylgDb Bylg;
      public readonly SrvcFaDb Fa;
      public readonly Mst_Cly_Off Client = new Mst_Cly_Off { Cust_Id = 11, Cust_Cd = "C11", Cust_Nm = "Client Eleven", Status = "I" };
      public readonly iClientInterface Ci;
      public readonly List<string> Errors = new List<string>();
      public readonly List<string> Messages = new List<string>();
      public readonly List<string> Reports = new List<string>();
      /// <summary>Fills a report options dialog before its Ok is pressed.</summary>
      public Action<Form> OnOptions;
      private readonly HashSet<Form> mAnswered = new HashSet<Form>();
      private readonly List<Form> mOpened = new List<Form>();
      private readonly System.Windows.Forms.Timer mTimer = new System.Windows.Forms.Timer { Interval = 50 };
      private readonly CultureInfo mCulture = Thread.CurrentThread.CurrentCulture;

      public ScreenClient()
      {
         Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-GB"); // as the client's Program sets it
         Bylg = new SrvcBylgDb(Db);
         Fa = new SrvcFaDb(Db);
         object lBylg = Fake.Of<iGuiBylg>(c => c.MethodName == "BankAccounts" ? new DataTable() : Call(Bylg, c.MethodName, c.Args));
         object lFa = Fake.Of<iGuiFa>(c =>
         {
            if (c.MethodName == "get_SrvFa") return Fa;
            Type lRet = ((MethodInfo)c.MethodBase).ReturnType;
            if (c.ArgCount == 1 && c.Args[0] is int)
            {
               // the year-only calls of the screens: the service takes the year's info of the current client
               FaYearInfo lInfo = (FaYearInfo)Activator.CreateInstance(lRet, c.Args[0]);
               lInfo.CustId = Client.Cust_Id;
               return Call(Fa, c.MethodName, lInfo);
            }
            return Call(Fa, c.MethodName, c.ArgCount == 0 ? new object[] { Activator.CreateInstance(lRet) } : c.Args);
         });
         object lITax = Fake.Of<iGuiITax>(c =>
         {
            switch (c.MethodName)
            {
               case "get_CurrentClient": return Client;
               case "ClientsRetrieve": return new[] { Client };
               case "GroupsRetrieve": return new ResGroup();
               case "UserParamRetrieve": return c.Args[0];
               case "RetrieveAllData": return Array.CreateInstance((Type)c.Args[0], 0);
               case "AddNewParticItem": return false; // notes typed are not offered again
            }
            throw new NotSupportedException(c.MethodName);
         });
         LoginInfo lLogin = new LoginInfo(new Mst_Staff()) { License = new LicensedClient() };
         object lAccess = Fake.Of<iGuiAccessMgmt>(c => { if (c.MethodName == "get_Info") return lLogin; throw new NotSupportedException(c.MethodName); });
         object lBylgRep = null, lFaRep = null;
         Ci = Fake.Of<iClientInterface>(c =>
         {
            switch (c.MethodName)
            {
               case "get_Bylg": return lBylg;
               case "get_Fa": return lFa;
               case "get_ITax": return lITax;
               case "get_AccessMgmt": return lAccess;
               case "get_BylgRepManager": return lBylgRep;
               case "get_FaRepManager": return lFaRep;
               case "DisplayException": Errors.Add(c.Args[0].ToString()); return null;
            }
            throw new NotSupportedException(c.MethodName);
         });
         lBylgRep = new BillingReportManager(Ci);
         lFaRep = new FaReportManager(Ci);
         mTimer.Tick += AnswerDialogs;
         mTimer.Start();
      }

      public void Dispose()
      {
         mTimer.Dispose();
         foreach (Form f in mOpened) f.Dispose();
         Db.Delete();
         Thread.CurrentThread.CurrentCulture = mCulture;
      }

      public BillingReportManager BylgReports { get { return (BillingReportManager)Ci.BylgRepManager; } }
      public FaReportManager FaReports { get { return (FaReportManager)Ci.FaRepManager; } }

      private static object Call(object pTarget, string pName, params object[] pArgs)
      {
         MethodInfo lMethod = pTarget.GetType().GetMethods().First(m => m.Name == pName && m.GetParameters().Length == pArgs.Length
            && (pArgs.Length == 0 || m.GetParameters()[0].ParameterType.IsInstanceOfType(pArgs[0])));
         return lMethod.Invoke(pTarget, pArgs);
      }

      private void AnswerDialogs(object pSender, EventArgs pArgs)
      {
         foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
         {
            if (!mAnswered.Add(f))
            {
               // options left open after Ok (refused entries): cancelled, as a user would give up
               if (f.GetType().Name.StartsWith("FrmRepOpts")) { Messages.Add("Options refused: " + f.Text); f.DialogResult = DialogResult.Cancel; f.Close(); }
            }
            else if (f is FrmRepoDisplay)
            {
               ReportOptionsBasic lOptions = (ReportOptionsBasic)Field(f, "mOptions");
               Reports.Add(File.ReadAllText(lOptions.ReportFile));
               f.Close();
            }
            else if (f is FrmFaMstAccQuick)
            {
               // a new account typed on a voucher: saved as the dialog offers it
               f.BeginInvoke((Action)delegate { Handler(f, "ClickBtnSave"); });
            }
            else if (f.GetType().Name.StartsWith("FrmRepOpts"))
            {
               // posted, so that boxes the Ok raises are answered by later ticks
               f.BeginInvoke((Action)delegate { if (OnOptions != null) OnOptions(f); Handler(f, "ClickBtnOk"); });
            }
            else
            {
               FieldInfo lText = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance); // Mono's message box
               Messages.Add(f.Text + ": " + (lText != null ? lText.GetValue(f) : ""));
               f.DialogResult = f.Controls.Cast<Control>().Any(c => c.Text.Replace("&", "") == "Yes") ? DialogResult.Yes : DialogResult.OK;
               f.Close();
            }
         }
      }

      /// <summary>Shows the screen as the menu does and lets it load.</summary>
      public T Open<T>(T pForm) where T : Form
      {
         mOpened.Add(pForm);
         pForm.Show();
         Pump();
         return pForm;
      }

      public static void Pump()
      {
         for (int i = 0; i < 20; i++) Application.DoEvents();
      }

      public static object Field(object pForm, string pName)
      {
         for (Type t = pForm.GetType(); t != null; t = t.BaseType)
         {
            FieldInfo lField = t.GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance);
            if (lField != null) return lField.GetValue(pForm);
         }
         throw new MissingFieldException(pName);
      }

      public static T Ctl<T>(Form pForm, string pName) where T : Control
      {
         return (T)Field(pForm, pName);
      }

      /// <summary>Runs the form's event handler as a click would.</summary>
      public static void Handler(Form pForm, string pName, EventArgs pArgs = null, object pSender = null)
      {
         pForm.GetType().GetMethod(pName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pForm, new object[] { pSender ?? pForm, pArgs ?? EventArgs.Empty });
         Pump();
      }

      /// <summary>
      /// Types into a cell as a user does: the cell is clicked (the grid takes the focus), edited through
      /// the grid's editing control (in a combo-box cell the item of that text is picked, or the text typed
      /// where the box takes text), and left for
      /// the next cell as Tab leaves it (the next row's first cell after the last; committed in place
      /// where no cell follows).
      /// </summary>
      public static void TypeCell(DataGridView pDgv, int pCol, int pRow, string pText)
      {
         pDgv.Focus();
         pDgv.CurrentCell = pDgv[pCol, pRow];
         pDgv.BeginEdit(true);
         ComboBox lCombo = pDgv.EditingControl as ComboBox;
         if (lCombo != null && (lCombo.FindStringExact(pText) >= 0 || lCombo.DropDownStyle == ComboBoxStyle.DropDownList)) lCombo.SelectedIndex = lCombo.FindStringExact(pText);
         else pDgv.EditingControl.Text = pText;
         pDgv.NotifyCurrentCellDirty(true);
         LeaveCell(pDgv, pCol, pRow);
      }

      /// <summary>
      /// Types into a cell as the keyboard does: the cell is clicked, and each key comes to the grid as the
      /// window system sends it (key down, its character, key up), so that the grid begins the edit on the
      /// first key; the cell is then left as TypeCell leaves it.
      /// </summary>
      public static void KeyCell(DataGridView pDgv, int pCol, int pRow, string pText)
      {
         pDgv.Focus();
         pDgv.CurrentCell = pDgv[pCol, pRow];
         MethodInfo lWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
         foreach (char c in pText)
         {
            Keys lKey = char.IsLetterOrDigit(c) ? (Keys)char.ToUpperInvariant(c) : c == '-' ? Keys.OemMinus : Keys.Space;
            lWndProc.Invoke(pDgv, new object[] { Message.Create(pDgv.Handle, 0x100, (IntPtr)lKey, IntPtr.Zero) }); // WM_KEYDOWN
            lWndProc.Invoke(pDgv, new object[] { Message.Create(pDgv.Handle, 0x102, (IntPtr)c, IntPtr.Zero) }); // WM_CHAR
            lWndProc.Invoke(pDgv, new object[] { Message.Create(pDgv.Handle, 0x101, (IntPtr)lKey, IntPtr.Zero) }); // WM_KEYUP
         }
         LeaveCell(pDgv, pCol, pRow);
      }

      /// <summary>Leaves the cell for the next one as Tab does (commits in place where no cell follows).</summary>
      private static void LeaveCell(DataGridView pDgv, int pCol, int pRow)
      {
         DataGridViewColumn[] lCols = pDgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
         int lNext = Array.IndexOf(lCols, pDgv.Columns[pCol]) + 1;
         if (lNext < lCols.Length) pDgv.CurrentCell = pDgv[lCols[lNext].Index, pRow];
         else if (pRow + 1 < pDgv.RowCount) pDgv.CurrentCell = pDgv[lCols[0].Index, pRow + 1];
         else pDgv.EndEdit();
         Pump();
      }

      /// <summary>
      /// On the billing screen, for the client: bill 1 of fees 10,000 (taxed at 10% with cesses of 2%
      /// and 1% of the tax) and a return 500 (not taxed); bill 2 of fees 2,000.
      /// </summary>
      public void RaiseTwoBills()
      {
         MstBylCoInfo lCo = new MstBylCoInfo();
         lCo.MstCo = new[] { new Mst_Byl_Co { Co_Name = "My Firm", Cash_Merc = 1 } };
         Bylg.MstBylCoSave(lCo);
         MstBParticInfo lItems = new MstBParticInfo();
         lItems.MstParticMn = new[] { new Mst_Byl_Partic { Ctr = 1, Bl_Desc = "Audit fees", Bl_Categ = "AUD", Bl_STx_YN = 2 },
            new Mst_Byl_Partic { Ctr = 2, Bl_Desc = "Return of income", Bl_Categ = "RET", Bl_STx_YN = 1 } };
         Bylg.MstBylParticSave(lItems);

         FrmBillg lBill = Open(new FrmBillg(Ci));
         List<Bill_Othr> lLines = (List<Bill_Othr>)Field(lBill, "mItems");
         Ctl<TextBox>(lBill, "tbCust_Cd").Text = "C11";
         Ctl<TextBox>(lBill, "tbBl_Dt_Str").Text = "15/05/2009";
         Ctl<TextBox>(lBill, "tbSTx_Pc").Text = "10";
         Ctl<TextBox>(lBill, "tbEduCs_Pc").Text = "2";
         Ctl<TextBox>(lBill, "tbEduCs_Pc2").Text = "1";
         lLines[0].Bl_Amt = 10000; lLines[1].Bl_Amt = 500;
         Handler(lBill, "ClickBtnSave");
         Ctl<TextBox>(lBill, "tbCust_Cd").Text = "C11";
         Ctl<TextBox>(lBill, "tbBl_Dt_Str").Text = "20/06/2009";
         lLines[0].Bl_Amt = 2000;
         Handler(lBill, "ClickBtnSave");
         lBill.Close();
      }

      public void Receive(double pAmount)
      {
         RcptInfo lRcpt = new RcptInfo();
         lRcpt.RcptMn = new[] { new Rcpt_Mn { Co_Ctr = 1, RFin_Yr = 2009, Rcpt_No = 1, Cust_Id = 11, Rcpt_Amt = pAmount, Rcpt_Dt = new DateTime(2009, 7, 1) } };
         Bylg.RcptSave(lRcpt);
      }

      /// <summary>The receipt set off against bill 1 as the adjustment screen splits it.</summary>
      public void Adjust()
      {
         AdjInfo lAdj = new AdjInfo();
         lAdj.AdjMn = new[] { new BylRcpt_Adj { Co_Ctr = 1, Bl_Fin_Yr = 2009, Bl_Srl = "A", Bl_No = 1, RFin_Yr = 2009, Rcpt_No = 1,
            Adjstd_Amt = 4553.34, S_Tx_Collctd = 433.65, EduCs_Collctd = 8.67, EduCsHghr_Collctd = 4.34 } };
         Bylg.AdjSave(lAdj);
      }

      /// <summary>The client's groups and accounts of the current year, from the masters; by name.</summary>
      public Dictionary<string, Fa_Cly_Acc> Accounts()
      {
         FaClyAccOptions lOpts = FaClyAccOptions.OptionsForFaAccTemplate(11, "Client Eleven", eFaCyYr._C1_, false);
         Fa.FaClyGroupTemplate(lOpts);
         return Fa.FaClyAccTemplate(lOpts).MstClyAccMn.ToDictionary(a => a.Acc_Name);
      }

      /// <summary>One voucher typed on the voucher screen: the first line debits, the second credits (with its cost centre and notes).</summary>
      public static void Voucher(FrmFaClyTrans pForm, string pDate, Fa_Cly_Acc pDr, Fa_Cly_Acc pCr, double pAmt, Fa_Cly_Acc pCrCentre = null, string pCrNotes = null)
      {
         Ctl<TextBox>(pForm, "tbVchr_Date_Str").Text = pDate;
         Lines(pForm, pDr, pAmt, pCr, pAmt, pCrCentre, pCrNotes);
         Handler(pForm, "ClickBtnSave");
      }

      /// <summary>
      /// Types a new voucher's first two lines (the first debits, the second credits): the amount, then the
      /// account picked by the name the list shows; on the second its cost centre and IT notes.
      /// </summary>
      public static void Lines(FrmFaClyTrans pForm, Fa_Cly_Acc pDr, double pDrAmt, Fa_Cly_Acc pCr, double pCrAmt, Fa_Cly_Acc pCrCentre = null, string pCrNotes = null)
      {
         DataGridView lDgv = Ctl<DataGridView>(pForm, "dgvTranOthr");
         Func<Fa_Cly_Acc, string> lShown = a => ((System.Collections.IList)((DataGridViewComboBoxColumn)lDgv.Columns["dgvcAcc_Code"]).DataSource)
            .Cast<BrileNex.Apps0910.Data.ListControlItem>().First(i => (long)i.ListValue == a.Acc_Code).ListDisplay;
         TypeCell(lDgv, 1, 0, pDrAmt.ToString()); TypeCell(lDgv, 2, 0, lShown(pDr));
         TypeCell(lDgv, 1, 1, pCrAmt.ToString()); TypeCell(lDgv, 2, 1, lShown(pCr));
         if (pCrCentre != null) TypeCell(lDgv, 3, 1, lShown(pCrCentre));
         if (pCrNotes != null) TypeCell(lDgv, 5, 1, pCrNotes);
      }

      /// <summary>Capital 50,000 brought in cash; fees 30,000 into the bank; rent 12,000 paid in cash.</summary>
      public void EnterTheYearsVouchers()
      {
         Dictionary<string, Fa_Cly_Acc> lAccs = Accounts();
         FrmFaClyTrans lTrans = Open(new FrmFaClyTrans(Ci));
         Voucher(lTrans, "01/05/2008", lAccs["Cash-in-Hand"], lAccs["Capital Account"], 50000);
         Voucher(lTrans, "10/06/2008", lAccs["Bank Account"], lAccs["Professional Fees"], 30000);
         Voucher(lTrans, "15/07/2008", lAccs["Rent"], lAccs["Cash-in-Hand"], 12000);
         lTrans.Close();
         Xunit.Assert.Equal(3, Fa.FaTranRetrieve(new TranInfo(1) { CustId = 11 }).TranMns.Length);
      }
   }
}
