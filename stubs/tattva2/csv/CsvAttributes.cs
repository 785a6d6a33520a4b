// Stand-in for the attributes of tattva2.csv (the maker's framework, not available): which properties of a data
// class are read from which CSV column, per named column set.
using System;

namespace tattva2.csv
{
	/// <summary>Marks a data class that is read from CSV files.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public class CsvAttribute : Attribute
	{
	}

	/// <summary>The property is read from a CSV column of the column set Set (null: the default set). Without
	/// an index it takes the next column not given to another property of that set, in declaration order.</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
	public class CsvValueAttribute : Attribute
	{
		private int mIndex = -1;

		public CsvValueAttribute() { }
		public CsvValueAttribute(int pIndex) { mIndex = pIndex; }

		/// <summary>0-based column index; -1 when not given.</summary>
		public int Index { get { return mIndex; } }
		/// <summary>Name of the column set (e.g. "CSV-Raw"); null for the default set.</summary>
		public string Set { get; set; }
	}

	/// <summary>The property is never read from CSV.</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class CsvIgnoreAttribute : Attribute
	{
	}

	/// <summary>A CSV file or record that cannot be read.</summary>
	[Serializable]
	public class CsvException : Exception
	{
		public CsvException(string pMessage) : base(pMessage) { }
		public CsvException(string pMessage, Exception pInner) : base(pMessage, pInner) { }
		protected CsvException(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pCtx) : base(pInfo, pCtx) { }
	}
}
