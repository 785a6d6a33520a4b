/*
 * Stores general-information rows for a client in table Mst_Cly_Gi. The key is Cust_Id plus
 * Gi_Code plus Ctr, so one client can hold many rows under each code, numbered by Ctr. The columns
 * are generic slots (Str1 to Str7, Num1 to Num3, Date1 to Date3, city, state, pin). Each slot
 * carries DataGridViewColumn attributes keyed by a grid code, which give its header, width, order,
 * input length, validation and column type in that grid. Dates are stored as DateTime and shown in
 * grids through the Date*_Str string views, which convert with UtilsDate. Migration attributes
 * bring rows over from the ITax0809 Mst_Cly_Gi type and leave the string views out.
 */
using System;
using tattva2;
using tattva2.sql;
using tattva2.forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Data
{
	[Serializable]
	[Table(typeof(IT0910), Name="Mst_Cly_Gi")]
	[Migration(typeof(BrileNex.ITax0809.Data.Mst_Cly_Gi))]
	public class Mst_Cly_Gi : iCustId
	{

		#region Private Fields
		/// <summary>
		/// -1 is the NullValue of Cust_Id and marks a row not yet tied to a client.
		/// </summary>
		private long mCust_Id= -1;
		private string mGi_Code = "";
		/// <summary>
		/// Third key part; two rows with the same client and Gi_Code must differ in it.
		/// </summary>
		private int mCtr = 0;
		private string mStr1 = "";
		private string mStr2 = "";
		private string mStr3 = "";
		private string mStr4 = "";
		private string mStr5 = "";
		private string mStr6 = "";
		private string mStr7 = "";
		private double mNum1 = 0;
		private double mNum2 = 0;
		private double mNum3 = 0;
		/// <summary>
		/// DateBad marks an unset date in all three date slots.
		/// </summary>
		private DateTime mDate1 = UtilsDate.DateBad;
		private DateTime mDate2 = UtilsDate.DateBad;
		private DateTime mDate3 = UtilsDate.DateBad;
		private string mGi_City = "";
		private int mGi_State = 0;
		private string mGi_Pin = "";
		#endregion
		#region 0.0.0 << Constructors >>

		public Mst_Cly_Gi()
		{
		}

		#endregion
		#region 0.0.1 << Custom Property Definitions >>

		/// <summary>
		/// Declares NoAction for update and delete, unlike the cascading child tables of
		/// Mst_Cly_Off, so the reference does not carry changes to the client row into these rows.
		/// </summary>
		[Reference(typeof(Mst_Cly_Off), Update=RefUpdate.NoAction, Delete=RefDelete.NoAction)]
		[Column(Key=true, NotNull=true)]
		[Data(20, NullValue=(long)-1)]
		public long Cust_Id
		{
			get {return mCust_Id;}
			set {
				mCust_Id = value;
			}
		}
		
		/// <summary>
		/// Second key part and required; Data(6) limits it to six characters.
		/// </summary>
		[Column(Key=true, NotNull =true)]
		[Data(6, NullValue="")]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		public string Gi_Code
		{
			get {return mGi_Code;}
			set {
				mGi_Code = value;
			}
		}

		/// <summary>
		/// Third key part, three digits wide per Data(3), numbering rows that share a client and
		/// Gi_Code.
		/// </summary>
		[Column(Key=true, NotNull = true)]
		[Data(3, NullValue="")]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		public int Ctr
		{
			get {return mCtr;}
			set {
				mCtr = value;
			}
		}
		
		/// <summary>
		/// Each DataGridViewColumn line names a grid code and then the header this slot shows in
		/// that grid. Order sets the column position, Validate with InvalidValue "" names the empty
		/// string as the value to check for, and ColType swaps the plain text cell for a combo box.
		/// </summary>
		[Column(NotNull=false)]
		[Data(50, NullValue="")]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("HS", "Co. Nature ?", Width=110, Order=1, Validate=true, InvalidValue="", ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn))]
		[DataGridViewColumn("MA", "Name of Asset / Investment", Width=200, Validate=true, InvalidValue="")]
		[DataGridViewColumn("BK", "Bank Name", Order=0, Validate=true, InvalidValue="")]
		[DataGridViewColumn("ON", "Old Name", Width=200, Validate=true, InvalidValue="")]
		[DataGridViewColumn("PMD", "Name of MD/D/S/PO", Width=220, Order=1, Validate=true, InvalidValue="")]
		[DataGridViewColumn("BRO", "Amalgamated Company", Width=175, Order=1, Validate=true, InvalidValue="")]
		[DataGridViewColumn("PBO", "Name of Beneficial Order", Width=220, Order=1, Validate=true, InvalidValue="")]
		[DataGridViewColumn("44AB", "Signing Auditor Name", Width=185, Order=1, Validate=true, InvalidValue="")]
		[DataGridViewColumn("TRP", "TRP's Name", Width=350, Order=1, Validate=true, InvalidValue="")]
		[DataGridViewColumn("RRA", "Representative\u00A0Assessee Name", Width=200, Order=1, Validate=true, InvalidValue="")]
		[DataGridViewColumn("AIR", "Code of Transacion", Width=350, Order=1, Validate=true, InvalidValue="", ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn))]
		[DataGridViewColumn("NCO", "Public Sector\u00A0Co.\u00A0?", Width=90, Order=1, Validate=true, InvalidValue="", ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn))]
		[DataGridViewColumn("MBP", "Code", Width=120, Order=1, Validate=true, InvalidValue="")]
		[DataGridViewColumn("TX10", "Clause & Sub-clause", Width=350, Order=1, Validate=true, InvalidValue="")]
		public string Str1 {
			get {return mStr1;}
			set {
				// Only Str1 trims on set. Null passes through unchanged instead of throwing, so
				// the field can hold null even though it starts as "". Example: "  ABC " is stored
				// as "ABC".
				mStr1 = value == null?value:value.Trim();
			}
		}
		
		/// <summary>
		/// Str2 is 250 wide, five times the other string slots, and FullAddrs also uses it as the
		/// address part.
		/// </summary>
		[Column(NotNull=false)]
		[Data(250, NullValue="")]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("BK", "Bank Address", Width=200, Order=2)]
		[DataGridViewColumn("HS", "Address  (if Subsidiary/Both)", Width=355, Order=4, Validate=true, InvalidValue="")]
		[DataGridViewColumn("PMD", "Residential Address", Width=250, Order=4, Validate=true, InvalidValue="")]
		[DataGridViewColumn("PBO", "Address", Width=270, Order=4, Validate=true, InvalidValue="")]
		[DataGridViewColumn("RRA", "Address of Rep.Assessee", Width=200, Order=2, Validate=true, InvalidValue="")]
		[DataGridViewColumn("NA", "New Address", Width=400, Validate=true, InvalidValue="")]
		[DataGridViewColumn("NCO", "Co. owned by\u00A0RBI\u00A0?", Width=90, Order=2, Validate=true, InvalidValue="", ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn))]
		[DataGridViewColumn("MBP", "Description", Width=380, Order=2, Validate=true, InvalidValue="")]
		public string Str2 {
			get {return mStr2;}
			set {
				mStr2 = value;
			}
		}

		/// <summary>
		/// InputLength caps typing in a cell, for example 10 for the PAN columns; the slot's Data
		/// width still bounds what is stored.
		/// </summary>
		[Column(NotNull=false)]
		[Data(50, NullValue="")]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("MA", "Source", Width=200)]
		[DataGridViewColumn("BK", "A/c Type", Width=75, Order=3, Validate=true, InvalidValue="", ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn))]
		[DataGridViewColumn("PMD", "Designation", Width=125, Order=2)]
		[DataGridViewColumn("HS", "PAN #", Width=120, Order=2, InputLength=10)]
		[DataGridViewColumn("PBO", "PAN #", Width=110, Order=3, InputLength=10)]
		[DataGridViewColumn("RRA", "Capacity", Width=90, Order=3, Validate=true, InvalidValue="")]
		[DataGridViewColumn("BRO", "Amalgamating Company", Width=175, Order=2, Validate=true, InvalidValue="")]
		[DataGridViewColumn("NA", "Of", Width=125, Order=2, ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn), Validate=true, InvalidValue="")]
		[DataGridViewColumn("MBP", "Trade Name", Width=200, Validate=true, InvalidValue="", Order=3)]
		[DataGridViewColumn("44AB", "Auditor's Membership #", Width=100, Validate=true, InvalidValue="", Order=2)]
		[DataGridViewColumn("TRP", "Identification #", Width=150, Validate=true, InvalidValue="", Order=2)]
		[DataGridViewColumn("NCO", "> 40% share held by RBI/Govt.?", Width=125, Order=3, Validate=true, InvalidValue="", ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn))]
		public string Str3 {
			get {return mStr3;}
			set {
				mStr3 = value;
			}
		}

		[Column(NotNull=false)]
		[Data(50, NullValue="")]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("BK", "A/c\u00A0No.", Order=4)]
		[DataGridViewColumn("HS", "Name of Holding Co.", Width=180, Order=3, Validate=true, InvalidValue="")]
		[DataGridViewColumn("PMD", "PAN #", Width=105, Order=3, InputLength=10)]
		[DataGridViewColumn("RRA", "PAN #", Width=90, Order=4)]
		[DataGridViewColumn("BRO", "Resulting Company", Width=175, Order=3, Validate=true, InvalidValue="")]
		[DataGridViewColumn("44AB", "Name of Auditor (Firm/Proprietor)", Width=180, Order=3)]
		[DataGridViewColumn("NCO", "Banking Co.\u00A0?", Width=85, Order=4, Validate=true, InvalidValue="", ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn))]
		public string Str4 {
			get {return mStr4;}
			set {
				mStr4 = value;
			}
		}
		
		[Column(NotNull=false)]
		[Data(50, NullValue="")]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("BK", "Ecs Y/N", Width=50, InputLength=1, Order=5, ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn), Validate=true, InvalidValue="")]
		[DataGridViewColumn("44AB", "PAN of Firm/ Proprietor", Width=80, Order=4, Validate=true, InvalidValue="")]
		[DataGridViewColumn("BRO", "Demerged Company", Width=175, Order=4, Validate=true, InvalidValue="")]
		[DataGridViewColumn("NCO", "Scheduled Bank ?", Width=100, Order=5, Validate=true, InvalidValue="", ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn))]
		[DataGridViewColumn("RRA", "Father's Name", Width=120, Order=5)]
		public string Str5 {
			get {return mStr5;}
			set {
				mStr5 = value;
			}
		}
		
		[Column(NotNull=false)]
		[Data(50, NullValue="")]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("BK", "MICR Code", Order=1, InputLength=9, Width=80)]
		[DataGridViewColumn("NCO", "IRDA Registered Co.\u00A0?", Width=110, Order=6, Validate=true, InvalidValue="", ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn))]
		public string Str6 {
			get {return mStr6;}
			set {
				mStr6 = value;
			}
		}
		
		[Column(NotNull=false)]
		[Data(50, NullValue="")]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("NCO", "Non banking FI Co. ?", Width=100, Order=7, Validate=true, InvalidValue="", ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn))]
		[DataGridViewColumn("BK", "BSR Code", Order=6, InputLength=7, Width=95)]
		public string Str7 {
			get {return mStr7;}
			set {
				mStr7 = value;
			}
		}

		/// <summary>
		/// The numeric slots hold amounts in some grids and 1/2 answers in others, as their headers
		/// show. Num1 is also read and written through Num1YesNo.
		/// </summary>
		[Column(NotNull=false)]
		[Data(15, Decimals=2, NullValue=(double)0)]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("MA", "Amount\u00A0Rs.", Width=125)]
		[DataGridViewColumn("PE", "Non-resident & PE in India - Yes=1, No=2", Order=1, Width=300)]
		[DataGridViewColumn("AIR", "Amount (Rs.)", Width=350, Order=2)]
		[DataGridViewColumn("TRP", "Reimbursement from Govt.", InvalidValue=0, Width=200, Order=3)]
		[DataGridViewColumn("PBO", "Eqty.Share\u00A0%", Order=2)]
		[DataGridViewColumn("ACC", "Maintain\u00A0Accounts - Yes=1, No=2", Order=1, Width=130)]
		public double Num1 {
			get {return mNum1;}
			set {
				mNum1 = value;
			}
		}
		
		[Column(NotNull=false)]
		[Data(15, Decimals=2, NullValue=(double)0)]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("ACC", "Audit u/s 44AB(a)/(b) - Yes=1, No=2", Order=2, Width=130)]
		public double Num2 {
			get {return mNum2;}
			set {
				mNum2 = value;
			}
		}
		
		[Column(NotNull=false)]
		[Data(15, Decimals=2, NullValue=(double)0)]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("ACC", "Audit u/s 44AB(c) - Yes=1, No=2", Order=4, Width=120)]
		public double Num3 {
			get {return mNum3;}
			set {
				mNum3 = value;
			}
		}
		
		/// <summary>
		/// Date1 is the stored column. Grids edit it through Date1_Str, which carries
		/// MigrationIgnore, so migration copies Date1 itself.
		/// </summary>
		[Column(NotNull=false)]
		[Data()]
		public DateTime Date1 {
			get {return mDate1;}
			set {
				mDate1 = value;
			}
		}
		
		[MigrationIgnore]
		[Column(NotNull=false)]
		[Data(10, NullValue="")]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("MA", "Investment Date", Width=130)]
		[DataGridViewColumn("TX10", "Notification/Approval Date", Order=2, Width=150)]
		[DataGridViewColumn("ACC", "Audit u/s 44AB(a)/(b) Date", Order=3, Width=120)]
		[DataGridViewColumn("44AB", "Audit Report Date", Order=4, Width=80)]
		public string Date1_Str
		{
			// Both directions go through UtilsDate, so the text format and the handling of DateBad
			// are whatever those helpers define.
			get {return UtilsDate.DateToString(Date1);}
			set {Date1 = UtilsDate.StringToDate(value);}
		}

		[Column(NotNull=false)]
		[Data()]
		public DateTime Date2{
			get {return mDate2;}
			set {
				mDate2 = value;
			}
		}

		/// <summary>
		/// String view of Date2 for grids; it declares MigrationIgnore and Data but no Column
		/// attribute.
		/// </summary>
		[MigrationIgnore]
		[Data(10, NullValue="")]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("ACC", "Audit u/s 44AB(c) Date", Order=5, Width=130)]
		[DataGridViewColumn("TX10", "Period From", Order=3, Width=100)]
		public string Date2_Str
		{
			get {return UtilsDate.DateToString(Date2);}
			set {Date2 = UtilsDate.StringToDate(value);}
		}

		[Column(NotNull=false)]
		[Data()]
		public DateTime Date3 {
			get {return mDate3;}
			set {
				mDate3 = value;
			}
		}
		
		/// <summary>
		/// String view of Date3, built the same way as Date2_Str.
		/// </summary>
		[MigrationIgnore]
		[Data(10, NullValue="")]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("TX10", "Period To", Order=4, Width=100)]
		public string Date3_Str
		{
			get {return UtilsDate.DateToString(Date3);}
			set {Date3 = UtilsDate.StringToDate(value);}
		}

		[Column(NotNull=false)]
		[Data(25, NullValue="")]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("HS", "City", Width=100, Order=5)]
		[DataGridViewColumn("PBO", "City", Width=100, Order=5)]
		[DataGridViewColumn("PMD", "City", Width=100, Order=5)]
		public string Gi_City {
			get {return mGi_City;}
			set {
				mGi_City = value;
			}
		}

		/// <summary>
		/// The state is stored as an int code, 3 wide and 0 when null; FullAddrs turns it into a
		/// name through States.GetName.
		/// </summary>
		[Column(NotNull=false)]
		[Data(3, NullValue=0)]
		[ComboBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("PMD", "State", Width=125, Order=6, Validate=true, InvalidValue="", ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn))]
		[DataGridViewColumn("PBO", "State", Width=125, Order=6, Validate=true, InvalidValue="", ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn))]
		[DataGridViewColumn("HS", "State", Width=125, Order=6, Validate=true, InvalidValue="", ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn))]
		public int Gi_State {
			get {return mGi_State;}
			set {
				mGi_State = value;
			}
		}

		/// <summary>
		/// Stored 7 wide, but the grids accept 6 characters.
		/// </summary>
		[Column(NotNull=false)]
		[Data(7, NullValue="")]
		[TextBox(HelpFile="csHelp0809.chm", DataUpdate=System.Windows.Forms.DataSourceUpdateMode.Never)]
		[DataGridViewColumn("HS", "Pincode", Width=80, Order=7, InputLength=6)]
		[DataGridViewColumn("PBO", "Pincode", Width=80, Order=7, InputLength=6)]
		[DataGridViewColumn("PMD", "Pincode", Width=80, Order=7, InputLength=6)]
		public string Gi_Pin {
			get {return mGi_Pin;}
			set {
				mGi_Pin = value;
			}
		}

		/// <summary>
		/// Yes/no view of Num1 for the "44AB" grid. The getter rounds Num1 with Convert.ToInt32 and
		/// returns 2 only when that gives 2, otherwise 1. Examples: 2.0 gives 2, the default 0
		/// gives 1, and 1.6 rounds to 2 and gives 2. The setter writes straight into mNum1, the
		/// same field the Num1 columns use.
		/// </summary>
		[DataGridViewColumn("44AB", "Change in Partners", Width=75, Order=5, ColType=typeof(System.Windows.Forms.DataGridViewComboBoxColumn))]
		public int Num1YesNo
		{
			get
			{
				int lVal = Convert.ToInt32(mNum1);
				return lVal==2?2:1;
			}
			set
			{
				mNum1 = Convert.ToDouble(value);
			}
		}
		/// <summary>
		/// Read-only and rebuilt on every read from Str2, the city, the state name from
		/// States.GetName(mGi_State, false) and the pin, joined by single spaces. Empty parts are
		/// not skipped, so each still adds its separating space.
		/// </summary>
		[Data(150, NullValue="")]
		public string FullAddrs
		{
			get
			{
				return mStr2 + " " + mGi_City + " " + States.GetName(mGi_State, false) + " " + mGi_Pin;
			}
		}
		#endregion !<< Custom Property Definition >>
	} // !end 

}
