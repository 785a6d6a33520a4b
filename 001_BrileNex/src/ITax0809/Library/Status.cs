using System;

namespace BrileNex.ITax0809.Library
{
	/// <summary>
	/// Texts of the status codes of an assessee; the codes are the ones of BrileNex.ITax0910.Library.Status.
	/// </summary>
	public static class Status
	{
		public static string GetStatusCdTxt(string pStatus)
		{
			return BrileNex.ITax0910.Library.Status.GetStatusCdTxt(pStatus);
		}

		public static string GetStatusTxt(string pStatus)
		{
			return BrileNex.ITax0910.Library.Status.GetStatusTxt(pStatus);
		}
	}
}
