using System;

namespace BrileNex.Apps0910.Data
{
	/// <summary>
	/// A record that belongs to one customer (tax file).
	/// </summary>
	public interface iCustId
	{
		long Cust_Id { get; }
	}

	/// <summary>
	/// A record that shows the code and name of the customer it belongs to.
	/// </summary>
	public interface iCustDetails
	{
		long Cust_Id { get; }
		string Cust_Cd { get; set; }
		string Cust_Nm { get; set; }
		string FullName { get; }
	}
}
