/*
 * Holds application-wide values for the remoting port, the remoting name and the loopback address.
 * It also holds AdminAxesArea, a mask of every access right, computed once when the class is first
 * used.
 */
using System;
using BrileNex.Apps0910.Data;

namespace BrileNex.Apps0910.Library
{
	/// <summary>
	/// NOT Serializable Static Class.
	/// </summary>
	internal static class ConstantsApp 
	{
		#region Constants : Port No

		/// <summary>
		/// Port No to which Server listens & Client tries to Connect.
		/// </summary>
		public static readonly int PORTNO_REMOTING = 30039;

		public const int PORTNO_BASE = 30030;

		#endregion

		#region Constants : Remoting

		/// <summary>
		/// Same text as the object URI that Server registers for RemoteServer.
		/// </summary>
		public const string EnterpriseService_RemotingName = "COMPUTAX_ENTERPRISE_SERVICE";

		#endregion

		/// <summary>
		/// TCP/IP Local Host Loop Back
		/// </summary>
		public const string LocalHostAddr = "127.0.0.1";

		public static readonly long AdminAxesArea = 0;
		/// <summary>
		/// AdminAxesArea ends as the bitwise OR of all eAccessMngmnt values, so it holds every bit
		/// any member sets; for example, members 1, 2 and 4 would give 7.
		/// </summary>
		static ConstantsApp()
		{
			AdminAxesArea = 8526765967;

			long a = 0;
			foreach( eAccessMngmnt s in Enum.GetValues(typeof(eAccessMngmnt)))
			{
				a |= (long)s;	// several names stand for one right
			}

			AdminAxesArea = a;
		}
	}
}
