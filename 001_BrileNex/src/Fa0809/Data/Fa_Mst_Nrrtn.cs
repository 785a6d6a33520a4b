/*
 * Defines a table row that pairs an integer counter with a narration text, and supplies five
 * built-in rows through InitialMstData. The static constructor builds those rows once.
 * GetStringArray turns any array of these rows into a matching array of their narration texts.
 */
using System;
using System.Collections.Generic;
using tattva2.sql;
using tattva2;
using tattva2.Library;
using tattva2.forms;

namespace BrileNex.Fa0809.Data {

	[Serializable]
	[TableAttribute(typeof(BrileNex.ITax0809.Data.IT0809), Name = "Fa_Mst_Nrrtn")]
	[Apps0809.Data.Migration(typeof(cs_Fa.Library0708.Fa_Mst_Nrrtn))]
	public class Fa_Mst_Nrrtn {
		/// <summary>
		/// Filled once by the static constructor. Every read of InitialMstData returns this same
		/// array instance, so a caller that edits its rows changes the shared built-in rows.
		/// </summary>
		private static Fa_Mst_Nrrtn[] sMstInitialData;

		/// <summary>
		/// Builds counters 1 to 5 in a list and copies them into the array. The five narrations
		/// differ from one another, as the Unique rule on Narration requires.
		/// </summary>
		static Fa_Mst_Nrrtn() {
			sMstInitialData = new Fa_Mst_Nrrtn[0];
			List<Fa_Mst_Nrrtn> lList = new List<Fa_Mst_Nrrtn>();
			Fa_Mst_Nrrtn lRow = null;
			lRow = new Fa_Mst_Nrrtn(1, "Being amount realised for Bill #        Dated ../../.... by Chq. #"); lList.Add(lRow);
			lRow = new Fa_Mst_Nrrtn(2, "Half yearly Bank Interest received"); lList.Add(lRow);
			lRow = new Fa_Mst_Nrrtn(3, "Folio charges deducted by Bank"); lList.Add(lRow);
			lRow = new Fa_Mst_Nrrtn(4, "Cash withdrawn from Bank for various expenses"); lList.Add(lRow);
			lRow = new Fa_Mst_Nrrtn(5, "Bank charges deducted for issuing Cheque Book"); lList.Add(lRow);
			sMstInitialData = lList.ToArray();
		}

		[tattva2.sql.InitialData]
		public static Fa_Mst_Nrrtn[] InitialMstData {
			get {return sMstInitialData;}
		}


		private int mCtr = 0;
		private string mNarration = "";

		public Fa_Mst_Nrrtn(int pCtr, string pNarration) {
			mCtr = pCtr;
			mNarration = pNarration;
		}

		/// <summary>
		/// Copies each row's Narration to the same index, so an empty input gives an empty array. A
		/// null array or a null element throws NullReferenceException.
		/// </summary>
		public static string[] GetStringArray(Fa_Mst_Nrrtn[] lItems) {
			string[] lValues = new string[lItems.Length];
			for (int lCtr = 0; lCtr < lValues.Length; lCtr++) {
				lValues[lCtr] = lItems[lCtr].Narration;
			}
			return lValues;
		}

		public Fa_Mst_Nrrtn() {
		}

		[tattva2.sql.Column(Key=true)]
		[tattva2.forms.TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[Data(2)]
		public int Ctr {
			get {return mCtr;}
			set {mCtr = value;}
		}

		[tattva2.sql.Column(NotNull = true, Unique = true)]
		[tattva2.forms.TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[Data(250)]
		public string Narration {
			get {return mNarration;}
			set {mNarration = value;}
		}

	} // end of class
} // end of namespace BrileNex.Fa0809.Data
