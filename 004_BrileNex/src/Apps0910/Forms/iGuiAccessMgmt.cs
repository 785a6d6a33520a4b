using System;
using BrileNex.Apps0910.Data;

namespace BrileNex.Apps0910.Forms
{
	/// <summary>
	/// Login, module locks and staff administration as the screens see them (GuiAccessMgmt).
	/// </summary>
	internal interface iGuiAccessMgmt
	{
		/// <summary>The session of the logged in staff; null when nobody is</summary>
		LoginInfo Info { get; }
		bool IsLoggedIn { get; }
		/// <summary>Raised after a successful login</summary>
		event EventHandler LoginSuccess;

		void Login(string pUsr, string pPwd);
		void Logout();
		void UnlockModule();
		bool LockModule(params eModules[] pModules);
		bool LockModule(long pCustId, eModules[] pModules);

		ResUserMgmt StaffRetrieve();
		void StaffSave(ReqUserMgmt lInfo);
		void StaffDelete(ReqUserMgmt lInfo);
		SessionInfo SessionRetrieve(SessionInfo pInfo);
		SessionInfo SessionDelete(SsnDelOptions pOptions);
		void KillMySessions();
	}

	/// <summary>A method without arguments or result</summary>
	internal delegate void SimpleMethod();

	/// <summary>
	/// The buttons of the message form: OK, Details and E-Mail, alone or together.
	/// </summary>
	[Flags]
	public enum MessageFormButtons
	{
		Ok = 1,
		OK = Ok,
		Details = 2,
		DetailsButton = Details,
		OkDetails = Ok | Details,
		EMail = 4,
		EmailButton = EMail,
		OkEMail = Ok | EMail,
		OkEMailDetails = Ok | EMail | Details
	}
}
