/*
 * Holds the options of the total income summary: which final-value items become columns, which
 * item conditions filter clients, the print flags, and an optional client or group selection.
 * GetQuery turns these into one grouped SQL statement that sums each item per client from
 * anx_fnl_vals and keeps only the clients that meet every condition.
 */
using System;
using System.Text;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;
using tattva2.sql;

namespace BrileNex.ITax0910.Reports
{
	//	=============================== T O T A L   I N C O M E   S T R U C T U R E ========================================
	internal class RoTotalIncome : ReportOptionsBasic
	{
		private iClientInterface mClient = null;
		private FnlValsDesc[] mColumns = new FnlValsDesc[0];
		private IncomeItemCondition[] mConditions = new IncomeItemCondition[0];

		private bool mGroupCode = false;
		private bool mPrintCustCd = false;
		private bool mPrintBirthDt = false;
		private bool mPrintPAN = false;
		/// <summary>
		/// A value of -1 in either selection field means no restriction on that field.
		/// </summary>
		private long mSelectedGroup = -1;
		private long mSelectedClient = -1;

		//	===================== C O N S T R U C T I O N ============================
		public RoTotalIncome(iClientInterface pClient, FnlValsDesc[] pColumns, IncomeItemCondition[] pConditions)
			: base(pClient.ITax.CurrentClient, eModules.mdlTotalIncomeItems, true)
		{
			mClient = pClient;
			mColumns = pColumns;
			mConditions = pConditions;
		}

		//	================ P U B L I C   P R O P E R T I E S =========================
		
		public iClientInterface Client { get { return mClient; } }
		public FnlValsDesc[] Columns { get { return mColumns; } }
		public IncomeItemCondition[] Conditions { get { return mConditions; } }

		public bool PrintGroupCode { get { return mGroupCode; } set { mGroupCode = value; } }
		public bool PrintCustCd { get { return mPrintCustCd; } set { mPrintCustCd = value; } }
		public bool PrintBirthDt { get { return mPrintBirthDt; } set { mPrintBirthDt = value; } }
		public bool PrintPAN { get { return mPrintPAN; } set { mPrintPAN = value; } }

		public long SelectedGroup { get { return mSelectedGroup; } set { mSelectedGroup = value; } }
		public long SelectedClient { get { return mSelectedClient; } set { mSelectedClient = value; } }

		public string GetQuery()
		{
			StringBuilder builder = new StringBuilder();

			builder.Append(" select m.cust_cd 'Cust_Cd' , m.cust_nm 'Cust_Nm', g.grp_code 'Grp_Cd' ");
			foreach (FnlValsDesc fd in mColumns)
			{
				string pfxKiy = fd.GetValue();
				// Each item becomes a conditional sum aliased by its own key, so the HAVING clause
				// below can refer to it by name.
				builder.Append(", sum(if(a.Kiy='" + pfxKiy + "', ifnull(a.amt, 0), 0)) '" + pfxKiy + "' ");
			}
			foreach (IncomeItemCondition ic in mConditions)
			{
				string pfxKiy = ic.IncomeItem.GetValue();
				builder.Append(", sum(if(a.Kiy='" + pfxKiy + "', ifnull(a.amt, 0), 0)) '" + pfxKiy + "' ");
			}

			// The left join keeps clients with no stored values; their sums come out as 0.
			builder.Append(" from mst_cly_group g, mst_cly_off m left join anx_fnl_vals a on a.cust_id = m.cust_id ");
			builder.Append(" where g.grp_id = m.grp_id ");
			// When both a client and a group are chosen, rows matching either one are kept: client
			// 12 and group 3 give (m.cust_id = 12 or g.grp_id = 3).
			if (mSelectedGroup != -1 || mSelectedClient != -1)
			{
				builder.Append(" and (");
				bool orRequired = false;
				if (mSelectedClient != -1)
				{
					orRequired = true;
					builder.Append("m.cust_id = " + mSelectedClient + " ");
				}
				if (mSelectedGroup != -1)
				{
					if (orRequired)
					{
						builder.Append(" or ");
					}
					builder.Append("g.grp_id = " + mSelectedGroup);
				}
				builder.Append(") ");
			}
			builder.Append(" group by m.cust_id ");
			// Conditions are joined with AND; the operator text comes from SqlUtils.Compare
			// indexed by the condition's enum value, and the value is quoted after escaping.
			if (mConditions.Length > 0)
			{
				IncomeItemCondition ic = mConditions[0];
				builder.Append(" having " + ic.IncomeItem.GetValue() + SqlUtils.Compare()[(int)ic.Condition] + "'" + EscapeSqlValue(ic.ValueStr) + "' ");
				for (int i = 1; i < mConditions.Length; i++)
				{
					ic = mConditions[i];
					builder.Append(" and " + ic.IncomeItem.GetValue() + " " + SqlUtils.Compare()[(int)ic.Condition] + " " + "'" + EscapeSqlValue(ic.ValueStr) + "'");
				}
			}

			// PrintGroupCode also sorts by group code before file code.
			if (mGroupCode)
			{
				builder.Append(" order by g.grp_code, m.cust_cd ");
			}
			else
			{
				builder.Append(" order by m.cust_cd ");
			}
			return builder.ToString();
		}

		/// <summary>
		/// Doubles each backslash and single quote so the value fits inside a single-quoted
		/// literal; null is returned unchanged.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			if (value == null)
			{
				return value;
			}
			return value.Replace("\\", "\\\\").Replace("'", "''");
		}
	}
}
