// Stand-in for tattva2.DataAttribute (the maker's framework, not available): the storage size, decimals and
// null value of a data property. Read by tattva2.sql (columns), tattva2.forms (MaxLength) and tattva2.csv
// (empty fields), and by the project itself (Length, NullValue).
using System;

namespace tattva2
{
	/// <summary>Size (characters or digits), decimals and the value standing for NULL of a data property.</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class DataAttribute : Attribute
	{
		private int mSize;

		public DataAttribute() { }
		public DataAttribute(int pSize) { mSize = pSize; }

		/// <summary>Size: string length, or digits of a number (0 = not given).</summary>
		public int Size { get { return mSize; } set { mSize = value; } }
		/// <summary>Same as Size.</summary>
		public int Length { get { return mSize; } }
		/// <summary>Decimal places of a number.</summary>
		public int Decimals { get; set; }
		/// <summary>The CLR value that stands for NULL (and for an empty entry).</summary>
		public object NullValue { get; set; }
	}
}
