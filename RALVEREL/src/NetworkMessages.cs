/*
 * Groups connection events as MessageBase subclasses. Their fields are readonly and set only in
 * the constructors, and the parameterless messages carry no data beyond their type.
 */
using System;

public static class NetworkMessages
{
	public abstract class MessageBase
	{
	}

	public class HeartbeatMessage : MessageBase
	{
		public HeartbeatMessage() { }
	};

	public class ConnectMessage : MessageBase
	{
		public ConnectMessage() { }
	};

	public class SessionKeyMessage : MessageBase
	{
		public readonly long GcKey;
		public SessionKeyMessage(long gckey) { GcKey = gckey; }
	};

	public class DisconnectMessage : MessageBase
	{
		public readonly long GcKey;
		public readonly bool IsCloseSocket;

		/// <summary>
		/// The isClosedSocket argument is stored as IsCloseSocket, alongside the key of the session
		/// being disconnected.
		/// </summary>
		public DisconnectMessage(long gckey, bool isClosedSocket) { GcKey = gckey; IsCloseSocket = isClosedSocket; }
	};

	public class ErrorMessage : MessageBase
	{
		public readonly UInt16 ErrorCode;

		public ErrorMessage(UInt16 nErrorCode) { ErrorCode = nErrorCode; }
	}

	public class ReconnectMessage : MessageBase
	{
		public ReconnectMessage() { }
	}

	public class CloseMessage : MessageBase
	{
		public CloseMessage() { }
	}
}
