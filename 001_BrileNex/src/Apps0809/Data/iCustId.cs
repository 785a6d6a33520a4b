using System;

namespace BrileNex.Apps0809.Data
{
	/// <summary>
	/// A record that belongs to one client.
	/// </summary>
	public interface iCustId
	{
		long Cust_Id { get; }
	}

	/// <summary>
	/// A record that shows the code and name of the client it belongs to.
	/// </summary>
	public interface iCustDetails
	{
		long Cust_Id { get; }
		string Cust_Cd { get; set; }
		string Cust_Nm { get; set; }
		string FullName { get; }
	}

	/// <summary>
	/// A record that shows the group of its client.
	/// </summary>
	public interface iGrpDetails
	{
		long Grp_Id { get; set; }
		string Grp_Code { get; set; }
		string Grp_Name { get; set; }
	}

	/// <summary>
	/// A row that holds the amount of one master parameter (P_Fix_Cd).
	/// </summary>
	public interface iParameterObject
	{
		string P_Fix_Cd { get; set; }
		string P_Sections { get; set; }
		string P_Items { get; set; }
		double P_Amount { get; set; }
		int P_Ctr { get; set; }
	}
}
