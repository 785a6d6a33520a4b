using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Services;
using BrileNex.Fa0910.Forms;
using BrileNex.Fa0910.Services;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using BrileNex.ITax0910.Reports;
using BrileNex.ITax0910.Services;
using BrileNex.License0910.Data;
using BrileNex.Tests.Billg;
using BrileNex.Tests.Fa;
using BrileNex.Tests.eTds;
using tattva2.sql;

namespace BrileNex.Tests.ITax
{
   /// <summary>
   /// The income-tax client as its screens and menus see it: GuiITax talks to SrvITaxDb over a new
   /// database (ADMIN session), the GeneralReportManager runs the reports. A timer answers modal
   /// dialogs: message boxes with Yes/OK (their text is kept), report options through OnOptions then
   /// Ok, a sub-form through OnDialog, and a shown report is read into Reports and closed.
   /// </summary>
   internal sealed class ITaxClient : IDisposable
   {
      public readonly FaTestDb Db = new FaTestDb();
      public readonly SrvITaxDb Srv;
      /// <summary>The FA service the annexures' FA import reads the client's books from (the FA menus stay off).</summary>
      public readonly SrvcFaDb Fa;
      public readonly GuiITax Gui;
      public readonly iClientInterface Ci;
      public readonly GeneralReportManager Rep;
      public readonly List<string> Errors = new List<string>();
      public readonly List<string> Messages = new List<string>();
      public readonly List<string> Reports = new List<string>();
      public Action<Form> OnOptions;
      /// <summary>Fills and closes a screen shown as a dialog (an annexure's sub-form, the open-file dialog).</summary>
      public Action<Form> OnDialog;
      /// <summary>The client's settings (ClientProps.xml), as the window keeps them.</summary>
      public ClientProps Props = new ClientProps();
      private readonly HashSet<Form> mAnswered = new HashSet<Form>();
      private readonly Timer mTimer = new Timer { Interval = 50 };
      private readonly DirectoryInfo mDir;
      /// <summary>The folder of the report files, where the server's XML files land too.</summary>
      public string ReportDir { get { return mDir.FullName; } }

      public ITaxClient()
      {
         // the client's folders, as the client window's start makes them (the return forms write
         // their check list to Xml\XmlError.txt)
         UtilsApp.CreatePathsClient();
         using (iExecutor exe = Db.GetExe()) { exe.SchemaMgr.Integrity<UserMgmt>(null); exe.Commit(); }
         DbSrvAccessMgmt lUsers = new DbSrvAccessMgmt(Db, new SrvDbLicense(Db));
         LoginInfo lInfo = lUsers.Login(new ReqUserMgmt("ADMIN", "admin")).Info;
         Srv = new SrvITaxDb(Db, lUsers.SessionManager);
         Fa = new SrvcFaDb(Db);
         iGuiFa lFa = Fake.Of<iGuiFa>(c => { if (c.MethodName == "get_SrvFa") return Fa; throw new NotSupportedException(c.MethodName); });
         SrvConnectivity lConn = new SrvConnectivity();
         iGuiAccessMgmt lAccess = Fake.Of<iGuiAccessMgmt>(c => c.MethodName == "get_Info" ? (object)lInfo : c.MethodName == "LockModule" ? (object)true : null);
         GuiITax lGui = null;
         GeneralReportManager lRep = null;
         Ci = Fake.Of<iClientInterface>(c =>
         {
            switch (c.MethodName)
            {
               case "get_Connection": return lConn;
               case "get_AccessMgmt": return lAccess;
               case "get_ITax": return lGui;
               case "get_RepManager": return lRep;
               case "Permit": return ePermission.Allow;
               case "DisplayException": Errors.Add(c.Args[0].ToString()); return null;
               case "get_Fa": return lFa;
               case "get_Props": return Props;
               case "set_Props": Props = (ClientProps)c.Args[0]; return null;
               case "SaveXmlFileWithServer": File.Copy((string)c.Args[1], Path.Combine(mDir.FullName, "Xml_" + c.Args[0])); return null;
            }
            throw new NotSupportedException(c.MethodName);
         });
         Gui = lGui = new GuiITax(Ci);
         // as the connection's Connected event does with the server's object
         typeof(GuiITax).GetField("mITax", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Gui, Srv);
         DirectoryInfo lDir = mDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "itaxrep" + Guid.NewGuid().ToString("N")));
         Rep = lRep = new GeneralReportManager(lDir, lDir, lDir, Ci);
         mTimer.Tick += AnswerDialogs;
         mTimer.Start();
      }

      public void Dispose()
      {
         mTimer.Dispose();
         foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
         Db.Delete();
         mDir.Delete(true);
      }

      /// <summary>A new client of the sample group, made current as the client list does.</summary>
      public Mst_Cly_Off NewClient(string pCd, string pStatus)
      {
         Mst_Cly_Off lCly = new Mst_Cly_Off { Cust_Cd = pCd, Cust_Nm = "KUMAR " + pCd, Status = pStatus, Grp_Id = 1, Pan_No = "ABCDE1234F" };
         lCly.ClyPersonal.Res_City = "Pune";
         Gui.ClientSave(lCly);
         Gui.CurrentClient = Gui.ClientRetrieve(pCd);
         return Gui.CurrentClient;
      }

      /// <summary>The final values of the current client by key.</summary>
      public Dictionary<string, double> FnlVals()
      {
         Dictionary<string, double> lVals = new Dictionary<string, double>();
         foreach (Anx_Fnl_Vals v in Gui.FnlValsRetrieve(Gui.CurrentClient.Cust_Id)) lVals[v.Kiy] = v.Amt;
         return lVals;
      }

      private void AnswerDialogs(object pSender, EventArgs pArgs)
      {
         foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal && !mAnswered.Contains(x)).ToArray())
         {
            mAnswered.Add(f);
            FrmRepoDisplay lDisp = f as FrmRepoDisplay;
            if (lDisp != null) { Reports.Add(lDisp.Document.Text); f.Close(); }
            else if (f.GetType().Name.StartsWith("FrmRep"))
            {
               if (OnOptions != null) OnOptions(f);
               Handler(f, "ClickBtnOk");
            }
            else if (OnDialog != null && (f.GetType().Name.StartsWith("FrmAnx") || f.GetType().Name == "DialogForm")) OnDialog(f);
            else
            {
               string lText = f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string))
                  .Select(x => (string)x.GetValue(f)).FirstOrDefault(s => s != null && s != f.Text);
               Messages.Add(f.Text + ": " + lText);
               f.DialogResult = f.Controls.Cast<Control>().Any(c => c.Text.Replace("&", "") == "Yes") ? DialogResult.Yes : DialogResult.OK;
               f.Close();
            }
         }
      }

      /// <summary>Shows the screen as the menu does and lets it load.</summary>
      public static T Open<T>(T pForm) where T : Form
      {
         pForm.Show();
         Pump();
         return pForm;
      }

      /// <summary>The file's name typed in Mono's open-file dialog, and Open pressed.</summary>
      public static void OpenFile(Form pDialog, string pFile)
      {
         List<Control> lAll = pDialog.Controls.Cast<Control>().ToList();
         for (int i = 0; i < lAll.Count; i++) lAll.AddRange(lAll[i].Controls.Cast<Control>());
         lAll.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = pFile;
         lAll.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
      }

      public static void Pump() { ScreenClient.Pump(); }

      public static object Field(object pObj, string pName) { return ScreenClient.Field(pObj, pName); }

      /// <summary>Calls a non-public method of the form or its bases (a click handler, DoSave ...).</summary>
      public static object Call(object pObj, string pName, params object[] pArgs)
      {
         for (Type t = pObj.GetType(); t != null; t = t.BaseType)
         {
            MethodInfo lMethod = t.GetMethod(pName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (lMethod != null) return lMethod.Invoke(pObj, pArgs);
         }
         throw new MissingMethodException(pName);
      }

      public static void Handler(Form pForm, string pName) { Call(pForm, pName, pForm, EventArgs.Empty); Pump(); }

      /// <summary>Makes a cell current as a click on it does: its grid takes the focus.</summary>
      public static void Enter(DataGridView pDgv, int pCol, int pRow)
      {
         pDgv.Focus();
         pDgv.CurrentCell = pDgv[pCol, pRow];
         Pump();
      }

      /// <summary>Turns to the tab page that holds the control, as a user clicks its tab.</summary>
      public static void ShowTab(Control pCtl)
      {
         for (Control c = pCtl; c.Parent != null; c = c.Parent)
            if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
         Pump();
      }

      /// <summary>Clicks an item of the list above a detail grid, then types its amount on its row when given.</summary>
      public static void Item(NewPrmCtrl pNpc, string pFixCd, string pAmount = null)
      {
         int lRow = pNpc.DgvParam.Rows.Cast<DataGridViewRow>().First(r => ((Parameter)r.DataBoundItem).P_Fix_Cd == pFixCd).Index;
         Enter(pNpc.DgvParam, pNpc.ParamDescCol.Index, lRow);
         if (pAmount != null) Type(pNpc.DgvParam, lRow, "P_Amount", pAmount);
      }

      /// <summary>Clicks a button as a user does: it takes the focus (the controls left validate) and is pressed.</summary>
      public static void Press(Form pForm, string pButton)
      {
         Button lBtn = (Button)Field(pForm, pButton);
         lBtn.Focus();
         Pump();
         lBtn.PerformClick();
         Pump();
      }

      /// <summary>
      /// Types into the cells of row pRow (the grid's NewRowIndex for a new row) as a user does, cell
      /// after cell (pairs of a column's name or property and the text): ScreenClient.TypeCell.
      /// </summary>
      public static void Type(DataGridView pDgv, int pRow, params string[] pCellsAndTexts)
      {
         for (int i = 0; i < pCellsAndTexts.Length; i += 2)
            ScreenClient.TypeCell(pDgv, pDgv.Columns.Cast<DataGridViewColumn>().First(c => c.Name == pCellsAndTexts[i] || c.DataPropertyName == pCellsAndTexts[i]).Index,
               pRow, pCellsAndTexts[i + 1]);
      }

      /// <summary>Marks the screen changed, as typing does, and saves it as its Save button does.</summary>
      public static bool Save(Form pForm)
      {
         pForm.GetType().GetProperty("ControlsChanged", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(pForm, true, null);
         return (bool)Call(pForm, "DoSave");
      }
   }
}
