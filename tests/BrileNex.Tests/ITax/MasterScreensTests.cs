/*
 * Exercises the master screens through ITaxClient. Each test opens a master form and fills its
 * grid, list or property grid as a user would, then saves through the form's own save method. It
 * reads the stored rows back to check what was kept and which codes the picked names became. A
 * fresh ITaxClient per test keeps one test's masters out of another's, and every test ends with no
 * errors recorded.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using Xunit;

namespace BrileNex.Tests.ITax
{
   /// <summary>
   /// The masters of the income-tax client as a user keeps them from the Masters menu: a client's
   /// general information, the standard particulars and annexure notes, the user parameters.
   /// </summary>
   public class MasterScreensTests : IDisposable
   {
      private readonly ITaxClient mCl = new ITaxClient();

      public void Dispose() { mCl.Dispose(); }

      [Fact]
      public void ABankAccountIsSavedInTheClientsGeneralInformation()
      {
         Mst_Cly_Off lCly = mCl.NewClient("G1", "I");
         FrmMstClyGenInfo lFrm = ITaxClient.Open(new FrmMstClyGenInfo(mCl.Ci));
         ListBox lCateg = (ListBox)ITaxClient.Field(lFrm, "lbxMstGi");
         // Selecting "Bank Accounts" makes what is typed into the grid be saved under code BK, as
         // the read-back shows.
         lCateg.SelectedIndex = lCateg.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Bank Accounts");
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvClyGi");
         ITaxClient.Type(lDgv, 0, "Str1", "STATE BANK OF INDIA");
         ITaxClient.Type(lDgv, 0, "Str4", "30012345678");
         Assert.True((bool)ITaxClient.Call(lFrm, "DoSave"));

         Mst_Cly_Gi lRead = mCl.Gui.GenInfoRetrieve(new GiClyInfo()).GiMn.Single(g => g.Gi_Code == "BK");
         Assert.Equal(lCly.Cust_Id, lRead.Cust_Id);
         Assert.Equal("STATE BANK OF INDIA", lRead.Str1);
         Assert.Equal("30012345678", lRead.Str4);
         // Only the name and the account number were typed, yet the account type comes back
         // filled.
         Assert.Equal("1", lRead.Str3);	// Savings, the default of a filled account
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AfterTheLastGroupIsDeletedANewOneIsTypedAndSaved()
      {
         mCl.Gui.GroupSave(new ReqGroup { Groups = new[] { new Mst_Cly_Group { Grp_Code = "ZZ", Grp_Name = "LAST" } } });
         FrmMstGroup lFrm = ITaxClient.Open(new FrmMstGroup(mCl.Ci));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvGroups");
         // Rows.Count - 2 is the last saved group, the row just above the grid's empty new row.
         lDgv.CurrentCell = lDgv[1, lDgv.Rows.Count - 2];
         ITaxClient.Handler(lFrm, "ClickBtnDelete");
         // Typing a code into the new row makes it a data row and adds a fresh new row below, so
         // the same row is then at Count - 2 for its name.
         ITaxClient.Type(lDgv, lDgv.Rows.Count - 1, "Grp_Code", "yy");
         ITaxClient.Type(lDgv, lDgv.Rows.Count - 2, "Grp_Name", "NEXT");
         Assert.True(ITaxClient.Save(lFrm));

         // ZZ is gone and YY now stands beside TST, a group this test did not create.
         Assert.Equal(new[] { "TST", "YY" }, mCl.Gui.GroupsRetrieve().Groups.Select(g => g.Grp_Code).OrderBy(c => c));
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AStandardParticularIsSavedToTheMasterList()
      {
         FrmMstPartic lFrm = ITaxClient.Open(new FrmMstPartic(mCl.Ci));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvMstPartic");
         int lRow = lDgv.Rows.Count - 1;
         ITaxClient.Type(lDgv, lRow, "Modul_Categ", "Salary");
         ITaxClient.Type(lDgv, lRow, "Partic_Desc", "Conveyance Allowance");
         Assert.True((bool)ITaxClient.Call(lFrm, "DoSave", true));

         Mst_Partic lRead = mCl.Gui.MstParticRetrieve(new MstParticInfo()).MstPartic_Data.Single(p => p.Partic_Desc == "Conveyance Allowance");
         // "Salary" picked by name is stored as category 2, and Row_Id is no longer -1 once the
         // row is saved.
         Assert.Equal(2, lRead.Modul_Categ);
         Assert.NotEqual(-1, lRead.Row_Id);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AStandardAnnexureNoteIsSavedToTheMasterList()
      {
         FrmMstAnxNotes lFrm = ITaxClient.Open(new FrmMstAnxNotes(mCl.Ci));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvMstAnxNotes");
         int lRow = lDgv.Rows.Count - 1;
         ITaxClient.Type(lDgv, lRow, "Anx_Module", "House Property");
         ITaxClient.Type(lDgv, lRow, "Anx_Note", "Interest on the housing loan is taken as certified by the bank.");
         Assert.True((bool)ITaxClient.Call(lFrm, "DoSave", true));

         Mst_Anx_Notes lRead = mCl.Gui.MstAnxNotesRetrieve().MstAN_Data.Single(n => n.Anx_Note.StartsWith("Interest on the housing loan"));
         // "House Property" picked by name is stored as module 3.
         Assert.Equal(3, lRead.Anx_Module);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void ThePlaceChangedInTheUserParametersIsSavedAndTheReportSettingsApplied()
      {
         // Props starts with report settings other than the parameters' defaults, so the save can
         // be seen to overwrite them.
         ClientProps lProps = mCl.Props = new ClientProps { RepoFont = "Arial", RepoZoomPc = 80 };
         FrmMstUserPara lFrm = ITaxClient.Open(new FrmMstUserPara(mCl.Ci));
         PropertyGrid lPg = (PropertyGrid)ITaxClient.Field(lFrm, "pgUserPara");
         // The place is found by its property name and set through its descriptor on the grid's
         // object, as the grid itself does on an edit.
         PropertyDescriptor lPlace = TypeDescriptor.GetProperties(lPg.SelectedObject)["UpFi_Place"];
         Assert.Equal("Place", lPlace.DisplayName);
         object lOld = lPlace.GetValue(lPg.SelectedObject);
         lPlace.SetValue(lPg.SelectedObject, "MUMBAI");
         // as the grid does when the user leaves the changed row
         ITaxClient.Call(lPg, "OnPropertyValueChanged", new PropertyValueChangedEventArgs(null, lOld));
         Assert.True((bool)ITaxClient.Call(lFrm, "DoSave"));

         UserParam[] lRead = mCl.Gui.UserParamRetrieve(new UserParamInfo()).UserPrm;
         Assert.Equal("MUMBAI", lRead.Single(p => p.P_Fix_Cd == "UpFi_Place").U_Value);
         // the report settings of the parameters (their defaults) now rule this client
         Assert.Equal("Courier New", lProps.RepoFont);
         Assert.Equal(100, lProps.RepoZoomPc);
         Assert.True(lProps.EscapeKey);
         Assert.Empty(mCl.Errors);
      }
   }
}
