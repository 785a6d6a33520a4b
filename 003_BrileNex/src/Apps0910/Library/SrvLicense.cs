using BrileNex.License0910.Data;

namespace BrileNex.Apps0910.Library
{
	/// <summary>
	/// The licence the server runs under (SrvDbLicense).
	/// </summary>
	internal interface SrvLicense
	{
		/// <summary>Whether a valid licence is installed</summary>
		bool Licensed { get; }
		/// <summary>Starts the demonstration copy has left; below 0 the server serves nothing</summary>
		int InvalidLicCount { get; }
		LicensedClient License { get; }
	}

	/// <summary>
	/// The server (Server): started and stopped by the service, backs up and restores the data.
	/// </summary>
	internal interface iServer
	{
		void Start();
		void Stop();
		BrileNex.Apps0910.Data.ServerState State { get; }
		string Backup(BrileNex.Apps0910.Data.BackupOptions pOptions);
		void Restore(byte[] pData, BrileNex.Apps0910.Data.RestoreOptions pOptions);
	}
}
