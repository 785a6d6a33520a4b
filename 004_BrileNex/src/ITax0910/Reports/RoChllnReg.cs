/*
 * Holds the options for a challan register report: a challan type, an instalment number, a group
 * id, the ClientGroupHelper and the full array of challan records. The type starts as empty text,
 * the instalment and group start at 0, and the challan array starts empty. Each option is a plain
 * get/set property with no validation, and only the client interface is fixed at construction.
 */
using abstraction.reporting;
using tattva2.forms;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Reports;

using BrileNex.ITaxRules0910;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Forms;

namespace BrileNex.ITax0910.Reports
{
	internal class RoChllnReg : ReportOptionsBasic
	{
		#region Fields
		private iClientInterface mClientInterface = null;
		private ClientGroupHelper mClientGroupHelper = null;
		private string mChallanType = "";
		private int mChallanInst = 0;
		private long mChallanGrp = 0;
		/// <summary>
		/// Starts as an empty array rather than null.
		/// </summary>
		private Anx_Tax_Pd_Ast[] mAllChllns = new Anx_Tax_Pd_Ast[] { };

		#endregion //Fields

		#region Constructors
		public RoChllnReg( iClientInterface pClientInterface, Mst_Cly_Off pClientInfo, bool pDisplayReport )
			:
			base( pClientInfo, eModules.ChallanRegister, pDisplayReport )
		{
			mClientInterface = pClientInterface;
		}
		#endregion //Constructors

		#region Properties
		public iClientInterface ClientInterfce
		{
			get
			{
				return mClientInterface;
			}
		}
		#endregion //Properties

		#region Generator Options
		public string ChallanType
		{
			get { return mChallanType; }
			set { mChallanType = value; }
		}

		public int ChallanInstlmnt
		{
			get { return mChallanInst; }
			set { mChallanInst = value; }
		}

		public long ChallanGrp
		{
			get { return mChallanGrp; }
			set { mChallanGrp = value; }
		}

		/// <summary>
		/// Hidden from property browsing.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
		public ClientGroupHelper ClientGroupHelper
		{
			get
			{
				return mClientGroupHelper;
			}
			set
			{
				mClientGroupHelper = value;
			}
		}

		public Anx_Tax_Pd_Ast[] AllChllns
		{
			get { return mAllChllns; }
			set { mAllChllns = value; }
		}

		#endregion //Generator Options
	}
}
