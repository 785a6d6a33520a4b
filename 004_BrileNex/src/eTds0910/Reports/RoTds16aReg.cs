/*
 * Carries the settings for the Form 16A register: the month, whether one or all deductees are
 * wanted, and the chosen deductee id. It also holds the company record and the TDS data set that
 * the report reads. The constructor passes the company and the register's module to the base
 * class, and Rep_Tds16aReg reads these properties when it builds its heading and table.
 */
using tattva2.forms;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Library;
using BrileNex.eTds0910.Library;
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Reports
{
	/// <summary>
	/// Contains Options for Reports
	/// </summary>
	internal class RoTds16aReg : ReportOptionsBasic
	{
		#region Variables
		private iClientInterface mClientInterface= null;
        private Tds_DataNtryInfo mTdsDataInfo = null;
		/// <summary>
		/// Zero selects the whole financial year; 1 to 12 select that month.
		/// </summary>
		private int mR16a_Mnth = 0;
		private eRepAllPartic mR16a_DdeeSectn = eRepAllPartic.All;
		/// <summary>
		/// Read only when R16a_DdeeSectn is Partic; the default of -1 stays if no deductee has been
		/// chosen.
		/// </summary>
		private long mR16a_Ddee_Id = -1;

        private BrileNex.ITax0910.Data.Mst_Cly_Off mClyAllData = null;

		#endregion

		#region Public Properties
		[ComboBoxAttribute(ControlUpdate=System.Windows.Forms.ControlUpdateMode.Never)]
		[System.ComponentModel.Browsable(true)]
		public int R16a_Mnth{
			get{
				return mR16a_Mnth;
			}
			set{
				mR16a_Mnth = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public eRepAllPartic R16a_DdeeSectn{
			get{
				return mR16a_DdeeSectn;
			}
			set{
				mR16a_DdeeSectn = value;
			}
		}
		public long R16a_Ddee_Id{
			get{
				return mR16a_Ddee_Id;
			}
			set{
				mR16a_Ddee_Id = value;
			}
		}

        public BrileNex.ITax0910.Data.Mst_Cly_Off ClyAllData
        {
            get { return mClyAllData; }
            set { mClyAllData = value; }
        }
        public BrileNex.eTds0910.Data.Tds_DataNtryInfo TdsDataInfo
        {
            get { return mTdsDataInfo; }
            set { mTdsDataInfo = value; }
        }

		#endregion

		#region Constructors
        public RoTds16aReg
            (iClientInterface pClientInterface, BrileNex.ITax0910.Data.Mst_Cly_Off pClientInfo, bool pDisplayReport)
            : base(pClientInfo, eModules.TDS16a_Register, pDisplayReport)
		{
			mClientInterface = pClientInterface;
		}
		#endregion
	}
}
