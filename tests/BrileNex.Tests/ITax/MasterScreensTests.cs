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

      /// <summary>The row's cell of the bound property, given a value as typing does.</summary>
      private static void Type(DataGridView pDgv, int pRow, string pProperty, object pValue)
      {
         pDgv.Rows[pRow].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.DataPropertyName == pProperty).Value = pValue;
      }

      [Fact]
      public void ABankAccountIsSavedInTheClientsGeneralInformation()
      {
         Mst_Cly_Off lCly = mCl.NewClient("G1", "I");
         FrmMstClyGenInfo lFrm = ITaxClient.Open(new FrmMstClyGenInfo(mCl.Ci));
         ListBox lCateg = (ListBox)ITaxClient.Field(lFrm, "lbxMstGi");
         lCateg.SelectedIndex = lCateg.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Bank Accounts");
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvClyGi");
         lDgv.AllowUserToAddRows = false;
         ((BindingList<Mst_Cly_Gi>)ITaxClient.Field(lFrm, "mblClientGiList")).Add(new Mst_Cly_Gi());
         Type(lDgv, 0, "Str1", "STATE BANK OF INDIA");
         Type(lDgv, 0, "Str4", "30012345678");
         Assert.True((bool)ITaxClient.Call(lFrm, "DoSave"));

         Mst_Cly_Gi lRead = mCl.Gui.GenInfoRetrieve(new GiClyInfo()).GiMn.Single(g => g.Gi_Code == "BK");
         Assert.Equal(lCly.Cust_Id, lRead.Cust_Id);
         Assert.Equal("STATE BANK OF INDIA", lRead.Str1);
         Assert.Equal("30012345678", lRead.Str4);
         Assert.Equal("1", lRead.Str3);	// Savings, the default of a filled account
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AStandardParticularIsSavedToTheMasterList()
      {
         FrmMstPartic lFrm = ITaxClient.Open(new FrmMstPartic(mCl.Ci));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvMstPartic");
         lDgv.AllowUserToAddRows = false;
         BindingList<Mst_Partic> lList = (BindingList<Mst_Partic>)ITaxClient.Field(lFrm, "mListItems");
         lList.Add(new Mst_Partic());
         Type(lDgv, lList.Count - 1, "Modul_Categ", 2);
         Type(lDgv, lList.Count - 1, "Partic_Desc", "Conveyance Allowance");
         Assert.True((bool)ITaxClient.Call(lFrm, "DoSave", true));

         Mst_Partic lRead = mCl.Gui.MstParticRetrieve(new MstParticInfo()).MstPartic_Data.Single(p => p.Partic_Desc == "Conveyance Allowance");
         Assert.Equal(2, lRead.Modul_Categ);
         Assert.NotEqual(-1, lRead.Row_Id);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void AStandardAnnexureNoteIsSavedToTheMasterList()
      {
         FrmMstAnxNotes lFrm = ITaxClient.Open(new FrmMstAnxNotes(mCl.Ci));
         DataGridView lDgv = (DataGridView)ITaxClient.Field(lFrm, "dgvMstAnxNotes");
         lDgv.AllowUserToAddRows = false;
         BindingList<Mst_Anx_Notes> lList = (BindingList<Mst_Anx_Notes>)ITaxClient.Field(lFrm, "mListItems");
         lList.Add(new Mst_Anx_Notes());
         Type(lDgv, lList.Count - 1, "Anx_Module", 3);
         Type(lDgv, lList.Count - 1, "Anx_Note", "Interest on the housing loan is taken as certified by the bank.");
         Assert.True((bool)ITaxClient.Call(lFrm, "DoSave", true));

         Mst_Anx_Notes lRead = mCl.Gui.MstAnxNotesRetrieve().MstAN_Data.Single(n => n.Anx_Note.StartsWith("Interest on the housing loan"));
         Assert.Equal(3, lRead.Anx_Module);
         Assert.Empty(mCl.Errors);
      }

      [Fact]
      public void ThePlaceChangedInTheUserParametersIsSavedAndTheReportSettingsApplied()
      {
         ClientProps lProps = mCl.Props = new ClientProps { RepoFont = "Arial", RepoZoomPc = 80 };
         FrmMstUserPara lFrm = ITaxClient.Open(new FrmMstUserPara(mCl.Ci));
         PropertyGrid lPg = (PropertyGrid)ITaxClient.Field(lFrm, "pgUserPara");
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
