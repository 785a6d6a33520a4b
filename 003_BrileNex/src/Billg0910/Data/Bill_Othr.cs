/*
 * Holds one line item of a bill. The item is keyed by the bill's company, year, series and number,
 * plus its own counter Bl_Ctr. SrvcBylgDb.BillSave copies the bill's key fields onto each item and
 * numbers the unnumbered ones before inserting them. BillRetrieve attaches items to their bill by
 * matching BillMainKey. ConstructGridDisplayData lays the items out against the standard
 * particulars for display.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;
using tattva2;
using tattva2.forms;
using tattva2.sql;
// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming

namespace BrileNex.Billg0910.Data
{
	[Serializable()]
	[Migration(typeof(BrileNex.Billg0809.Data.Bill_Othr))]
	[TableAttribute(typeof(IT0910), Name = "Bill_Othr")]
	public class Bill_Othr
	{
		public Bill_Othr()
		{
		}

		/// <summary>
		/// Returns one row per particular in pMstItms, in that order, so the result's length equals
		/// pMstItms.Length. A stored item is matched to a particular by Bl_Ctr = Ctr, and the first
		/// match wins. Stored items that match no particular are left out. For example, stored
		/// counters {2} and particulars 1, 2, 3 give [new 1, stored 2, new 3].
		/// </summary>
		public static Bill_Othr[] ConstructGridDisplayData(Bill_Othr[] pItems, Mst_Byl_Partic[] pMstItms)
		{
			List<Bill_Othr> netColl = new List<Bill_Othr>();
			foreach (Mst_Byl_Partic itm in pMstItms)
			{
				Bill_Othr bl_Itm = null;
				foreach (Bill_Othr pItm in pItems)
				{
					if (pItm.Bl_Ctr.Equals(itm.Ctr))
					{
						bl_Itm = pItm;
						break;
					}
				}

				if (bl_Itm == null)
				{
					// A fresh row copies the particular's description, tax flag and category. Its
					// amount stays 0 and its key fields keep their defaults until BillSave fills
					// them in.
					bl_Itm = new Bill_Othr();
					bl_Itm.Bl_Ctr = itm.Ctr;
					bl_Itm.Bl_Desc = itm.Bl_Desc;
					bl_Itm.Bl_STx_Yn = itm.Bl_STx_YN;
					bl_Itm.Categ = itm.Bl_Categ;
				}
				netColl.Add(bl_Itm);
			}
			return netColl.ToArray();
		}


		long mCo_Ctr = (long)-1;
		int mBl_Fin_Yr = 0;
		string mBl_Srl = "";
		int mBl_No = 0;
		int mBl_Ctr = 0;
		string mBl_Desc = "";
		int mBl_STx_Yn = 0;
		double mBl_Amt = (double)0;
		string mCateg = "";

		[Data(20), Column(Key = true, NotNull = true)]
		[Reference(typeof(Bill_Mn),
			 Update = RefUpdate.NoAction, Delete = RefDelete.NoAction)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public long Co_Ctr {
			get { return mCo_Ctr; }
			set { mCo_Ctr = value; }
		}

		[Data(4), Column(Key = true, NotNull = true)]
		[Reference(typeof(Bill_Mn),
			 Update = RefUpdate.NoAction, Delete = RefDelete.NoAction)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Bl_Fin_Yr {
			get { return mBl_Fin_Yr; }
			set { mBl_Fin_Yr = value; }
		}

		[Data(1), Column(Key = true, NotNull = true)]
		[Reference(typeof(Bill_Mn),
			 Update = RefUpdate.NoAction, Delete = RefDelete.NoAction)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Bl_Srl {
			get { return mBl_Srl; }
			set { mBl_Srl = value; }
		}

		[Data(5), Column(Key = true, NotNull = true)]
		[Reference(typeof(Bill_Mn),
			 Update = RefUpdate.NoAction, Delete = RefDelete.NoAction)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Bl_No {
			get { return mBl_No; }
			set { mBl_No = value; }
		}

		/// <summary>
		/// BillSave numbers items whose counter is 0 or less after the highest counter seen so far,
		/// so counters 0, 0, 5, 0 become 1, 2, 5, 6.
		/// </summary>
		[Data(2), Column(Key = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Bl_Ctr {
			get { return mBl_Ctr; }
			set { mBl_Ctr = value; }
		}

		[Data(240, NullValue = ""), Column(NotNull = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Bl_Desc {
			get { return mBl_Desc; }
			set { mBl_Desc = value; }
		}

		[Data(1, NullValue = 0), Column(NotNull = true)]
		[ComboBox(DataUpdate = DataSourceUpdateMode.Never)]
		public int Bl_STx_Yn {
			get { return mBl_STx_Yn; }
			set { mBl_STx_Yn = value; }
		}

		[Data(15, Decimals = 2, NullValue = (double)0.0), Column(NotNull = true)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public double Bl_Amt {
			get { return mBl_Amt; }
			set { mBl_Amt = value; }
		}

		[Data(7, NullValue = ""), Column(NotNull = false)]
		[TextBox(DataUpdate = DataSourceUpdateMode.Never)]
		public string Categ {
			get { return mCateg; }
			set { mCateg = value; }
		}

        /// <summary>
        /// Gives the owning bill's key, for example "3:2009:A:17". BillRetrieve and the collections
        /// compare this string with the bill's own BillMainKey.
        /// </summary>
        public string BillMainKey
        {
            get
            {
                return this.Co_Ctr + ":" + this.Bl_Fin_Yr + ":" +
					this.Bl_Srl + ":" + this.Bl_No;
            }
        }
	}
	//class
}
//namespace
