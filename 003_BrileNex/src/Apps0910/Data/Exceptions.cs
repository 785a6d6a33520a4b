using System;
using System.IO;
using System.Runtime.Serialization;

namespace BrileNex.Apps0910.Data
{
	/// <summary>Base of the program's own errors, which the client can handle</summary>
	[Serializable]
	public class BrileNexBaseException : Exception
	{
		public BrileNexBaseException() { }
		public BrileNexBaseException(string pMessage) : base(pMessage) { }
		public BrileNexBaseException(string pMessage, Exception pInner) : base(pMessage, pInner) { }
		protected BrileNexBaseException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>An error of the server while doing what the client asked</summary>
	[Serializable]
	public class RemoteServerException : Exception
	{
		public RemoteServerException(string pMessage) : base(pMessage) { }
		public RemoteServerException(string pMessage, Exception pInner) : base(pMessage, pInner) { }
		protected RemoteServerException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>Wrong user name or password</summary>
	[Serializable]
	public class AuthenticationException : BrileNexBaseException
	{
		public AuthenticationException() : base("Authentication failed") { }
		protected AuthenticationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>The licence allows no more sessions</summary>
	[Serializable]
	public class ClientCountExceededException : BrileNexBaseException
	{
		public ClientCountExceededException() : base("Maximum client sessions active") { }
		protected ClientCountExceededException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>The session does not exist (any more)</summary>
	[Serializable]
	public class InvalidSessionException : BrileNexBaseException
	{
		public InvalidSessionException() : base("Invalid session") { }
		protected InvalidSessionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>Another session holds the module for this customer</summary>
	[Serializable]
	public class ModuleLockedException : BrileNexBaseException
	{
		public ModuleLockedException() : base("Module is in use") { }
		protected ModuleLockedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>The client could not reach the server</summary>
	[Serializable]
	public class ServerConnectionFailureException : Exception
	{
		public ServerConnectionFailureException(Exception pInner) : base("Server connection failure: " + pInner.Message, pInner) { }
		protected ServerConnectionFailureException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>The server is not ready yet</summary>
	[Serializable]
	public class ServerStatusException : Exception
	{
		public ServerStatusException() : base("Server is not ready") { }
		protected ServerStatusException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>Client and server are of different versions</summary>
	[Serializable]
	public class VersionMismatchException : BrileNexBaseException
	{
		public VersionMismatchException(string pClientVersion) : base("Client version [" + pClientVersion + "] does not match the server") { }
		protected VersionMismatchException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
