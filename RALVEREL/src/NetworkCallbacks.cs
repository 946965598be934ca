/*
 * Turns the tortenia.callback_app callbacks into ordinary C# events. tortenia calls one of the
 * explicit interface methods, and that method reads the matching private delegate field once and
 * invokes it; subscribers fill those fields through the public event accessors or the two
 * AddDisconnected helpers. The ten delegate fields are the class's only state. They are written
 * only through Interlocked.CompareExchange retry loops and read without a lock, so a callback sees
 * the invocation list either before or after a concurrent add or remove, never a mix. A callback
 * that arrives while its field is null reaches nobody, so handlers must be attached before
 * tortenia invokes it to be seen.
 */
using tortenia;
using System;

/// <summary>
/// Implements the tortenia.callback_app interface explicitly, so each callback is reachable only
/// through that interface and simply forwards to the matching private delegate field. Subscribers
/// attach through the public events.
/// </summary>
public class NetworkCallbacks : tortenia.callback_app
{
	public delegate void ConnectedHandler();

	/// <summary>
	/// The mainType/subType pair and the packet are handed to subscribers exactly as tortenia
	/// passed them; RelayRecvedHandler uses the same shape with a leading relay id.
	/// </summary>
	public delegate void RecvedHandler(ushort mainType, ushort subType, PacketObject packet);

	public delegate void RecvedErrorHandler(ushort errorCode, PacketObject packet);

	public delegate void DisconnectedHandler(tortenia._e_error error, string message);

	public delegate void RelayConnectedHandler(long relayId);

	public delegate void RelayRecvedHandler(long relayId, ushort mainType, ushort subType, PacketObject packet);

	public delegate void RelayDisconnectedHandler(long relayId, bool flag);

	public delegate void ErrorLogHandler(string message);

	public delegate void PacketLogHandler(string message);

	public delegate void PauseEndHandler(long duration);

	/// <summary>
	/// Each field holds the combined invocation list for one callback, or null while nothing is
	/// subscribed; the event accessors, the Add helpers and the interface methods all use these
	/// fields directly by name.
	/// </summary>
	private ConnectedHandler OnConnected;

	private RecvedHandler OnRecved;

	/// <summary>
	/// The Disconnected event, AddDisconnected and AddDisconnectedHandler all write this one field,
	/// so every disconnect handler shares a single invocation list however it was attached.
	/// </summary>
	private DisconnectedHandler OnDisconnected;

	private RecvedErrorHandler OnRecvedError;

	private RelayConnectedHandler OnRelayConnected;

	private RelayRecvedHandler OnRelayRecved;

	private RelayDisconnectedHandler OnRelayDisconnected;

	private ErrorLogHandler OnErrorLog;

	private PacketLogHandler OnPacketLog;

	private PauseEndHandler OnPauseEnd;

	/// <summary>
	/// Every event accessor below uses the same lock-free loop: read the current delegate, build a
	/// combined or reduced copy, and publish it with CompareExchange only if no other thread
	/// swapped the field in between. Otherwise it retries with the newer value, so concurrent add
	/// and remove calls never lose a subscriber.
	/// </summary>
	public event RecvedHandler Recved
	{
		add
		{
			// This snapshot of the current list serves as the expected value for the first
			// CompareExchange attempt.
			RecvedHandler handler2 = this.OnRecved;
			RecvedHandler handler3;
			do
			{
				handler3 = handler2;
				RecvedHandler combined = (RecvedHandler)Delegate.Combine(handler3, value);
				// CompareExchange writes combined only if OnRecved still equals handler3, and
				// returns whatever the field held. Example: with A subscribed, two threads add B
				// and C and both read A. The C thread publishes A+C first, so the B thread gets
				// A+C back, sees it differ from A, and retries to publish A+C+B instead of
				// overwriting C.
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnRecved, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
		remove
		{
			RecvedHandler handler2 = this.OnRecved;
			RecvedHandler handler3;
			do
			{
				handler3 = handler2;
				// Delegate.Remove returns null once the last handler is removed, which the
				// null-conditional invokes below treat as no subscribers.
				RecvedHandler combined = (RecvedHandler)Delegate.Remove(handler3, value);
				// Delegate.Remove drops the last matching entry, so if a handler was added twice,
				// one copy stays subscribed; removing a handler that is not present leaves the
				// list as it was, and the exchange still succeeds.
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnRecved, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
	}

	/// <summary>
	/// An explicit interface implementation cannot be reached as this.OnPacketLog, so inside this
	/// method that name resolves to the private field rather than calling the method again.
	/// </summary>
	void tortenia.callback_app.OnPacketLog(string message)
	{
		// Reads the field once through ?., so a concurrent unsubscribe between the null check and
		// the call cannot cause a NullReferenceException.
		this.OnPacketLog?.Invoke(message);
	}

	/// <summary>
	/// Handlers attached through AddDisconnected or AddDisconnectedHandler can be detached with
	/// this event's remove accessor, because all three target OnDisconnected.
	/// </summary>
	public event DisconnectedHandler Disconnected
	{
		add
		{
			DisconnectedHandler handler2 = this.OnDisconnected;
			DisconnectedHandler handler3;
			do
			{
				handler3 = handler2;
				DisconnectedHandler combined = (DisconnectedHandler)Delegate.Combine(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnDisconnected, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
		remove
		{
			DisconnectedHandler handler2 = this.OnDisconnected;
			DisconnectedHandler handler3;
			do
			{
				handler3 = handler2;
				DisconnectedHandler combined = (DisconnectedHandler)Delegate.Remove(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnDisconnected, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
	}

	/// <summary>
	/// The relay receive callback always returns false, whatever the subscribers do. Subscribers
	/// have no way to change that result.
	/// </summary>
	bool tortenia.callback_app.OnRelayRecved(long relayId, ushort mainType, ushort subType, PacketObject packet)
	{
		// Multicast invocation runs subscribers one after another on the calling thread, in the
		// order they were added. If one throws, later subscribers are skipped and the exception
		// leaves this method before the return is reached.
		this.OnRelayRecved?.Invoke(relayId, mainType, subType, packet);
		// Constant result; no handler outcome is passed back to tortenia.
		return false;
	}

	public event ConnectedHandler Connected
	{
		add
		{
			ConnectedHandler handler2 = this.OnConnected;
			ConnectedHandler handler3;
			do
			{
				handler3 = handler2;
				ConnectedHandler combined = (ConnectedHandler)Delegate.Combine(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnConnected, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
		remove
		{
			ConnectedHandler handler2 = this.OnConnected;
			ConnectedHandler handler3;
			do
			{
				handler3 = handler2;
				ConnectedHandler combined = (ConnectedHandler)Delegate.Remove(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnConnected, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
	}

	public event RelayConnectedHandler RelayConnected
	{
		add
		{
			RelayConnectedHandler handler2 = this.OnRelayConnected;
			RelayConnectedHandler handler3;
			do
			{
				handler3 = handler2;
				RelayConnectedHandler combined = (RelayConnectedHandler)Delegate.Combine(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnRelayConnected, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
		remove
		{
			RelayConnectedHandler handler2 = this.OnRelayConnected;
			RelayConnectedHandler handler3;
			do
			{
				handler3 = handler2;
				RelayConnectedHandler combined = (RelayConnectedHandler)Delegate.Remove(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnRelayConnected, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
	}

	public event RelayRecvedHandler RelayRecved
	{
		add
		{
			RelayRecvedHandler handler2 = this.OnRelayRecved;
			RelayRecvedHandler handler3;
			do
			{
				handler3 = handler2;
				RelayRecvedHandler combined = (RelayRecvedHandler)Delegate.Combine(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnRelayRecved, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
		remove
		{
			RelayRecvedHandler handler2 = this.OnRelayRecved;
			RelayRecvedHandler handler3;
			do
			{
				handler3 = handler2;
				RelayRecvedHandler combined = (RelayRecvedHandler)Delegate.Remove(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnRelayRecved, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
	}

	/// <summary>
	/// The long duration is passed through unchanged; this class neither interprets nor converts
	/// its unit.
	/// </summary>
	public event PauseEndHandler PauseEnd
	{
		add
		{
			PauseEndHandler handler2 = this.OnPauseEnd;
			PauseEndHandler handler3;
			do
			{
				handler3 = handler2;
				PauseEndHandler combined = (PauseEndHandler)Delegate.Combine(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnPauseEnd, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
		remove
		{
			PauseEndHandler handler2 = this.OnPauseEnd;
			PauseEndHandler handler3;
			do
			{
				handler3 = handler2;
				PauseEndHandler combined = (PauseEndHandler)Delegate.Remove(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnPauseEnd, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
	}

	public event RelayDisconnectedHandler RelayDisconnected
	{
		add
		{
			RelayDisconnectedHandler handler2 = this.OnRelayDisconnected;
			RelayDisconnectedHandler handler3;
			do
			{
				handler3 = handler2;
				RelayDisconnectedHandler combined = (RelayDisconnectedHandler)Delegate.Combine(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnRelayDisconnected, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
		remove
		{
			RelayDisconnectedHandler handler2 = this.OnRelayDisconnected;
			RelayDisconnectedHandler handler3;
			do
			{
				handler3 = handler2;
				RelayDisconnectedHandler combined = (RelayDisconnectedHandler)Delegate.Remove(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnRelayDisconnected, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
	}

	/// <summary>
	/// ErrorLog and PacketLog subscribers receive just the message string; when neither event has
	/// subscribers, the messages go nowhere.
	/// </summary>
	public event ErrorLogHandler ErrorLog
	{
		add
		{
			ErrorLogHandler handler2 = this.OnErrorLog;
			ErrorLogHandler handler3;
			do
			{
				handler3 = handler2;
				ErrorLogHandler combined = (ErrorLogHandler)Delegate.Combine(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnErrorLog, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
		remove
		{
			ErrorLogHandler handler2 = this.OnErrorLog;
			ErrorLogHandler handler3;
			do
			{
				handler3 = handler2;
				ErrorLogHandler combined = (ErrorLogHandler)Delegate.Remove(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnErrorLog, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
	}

	/// <summary>
	/// The flag is forwarded untouched; nothing in this class gives it a meaning.
	/// </summary>
	void tortenia.callback_app.OnRelayDisconnected(long relayId, bool flag)
	{
		this.OnRelayDisconnected?.Invoke(relayId, flag);
	}

	public event PacketLogHandler PacketLog
	{
		add
		{
			PacketLogHandler handler2 = this.OnPacketLog;
			PacketLogHandler handler3;
			do
			{
				handler3 = handler2;
				PacketLogHandler combined = (PacketLogHandler)Delegate.Combine(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnPacketLog, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
		remove
		{
			PacketLogHandler handler2 = this.OnPacketLog;
			PacketLogHandler handler3;
			do
			{
				handler3 = handler2;
				PacketLogHandler combined = (PacketLogHandler)Delegate.Remove(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnPacketLog, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
	}

	void tortenia.callback_app.OnPauseEnd(long duration)
	{
		this.OnPauseEnd?.Invoke(duration);
	}

	/// <summary>
	/// Always returns false to tortenia after notifying subscribers, like the relay receive
	/// callback.
	/// </summary>
	bool tortenia.callback_app.OnRecved(ushort mainType, ushort subType, PacketObject packet)
	{
		// Subscribers run before the return, so by the time tortenia receives false, every receive
		// handler has finished or one has thrown.
		this.OnRecved?.Invoke(mainType, subType, packet);
		return false;
	}

	/// <summary>
	/// Adds a disconnect handler with the same lock-free loop as the Disconnected event's add
	/// accessor. Adding the same handler twice means it is invoked twice.
	/// </summary>
	public void AddDisconnected(DisconnectedHandler handler)
	{
		// A null handler leaves the list unchanged, because Delegate.Combine returns the other
		// argument when one side is null.
		DisconnectedHandler handler2 = this.OnDisconnected;
		DisconnectedHandler handler3;
		do
		{
			handler3 = handler2;
			DisconnectedHandler combined = (DisconnectedHandler)Delegate.Combine(handler3, handler);
			handler2 = System.Threading.Interlocked.CompareExchange(ref OnDisconnected, combined, handler3);
		}
		while ((object)handler2 != handler3);
	}

	public event RecvedErrorHandler RecvedError
	{
		add
		{
			RecvedErrorHandler handler2 = this.OnRecvedError;
			RecvedErrorHandler handler3;
			do
			{
				handler3 = handler2;
				RecvedErrorHandler combined = (RecvedErrorHandler)Delegate.Combine(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnRecvedError, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
		remove
		{
			RecvedErrorHandler handler2 = this.OnRecvedError;
			RecvedErrorHandler handler3;
			do
			{
				handler3 = handler2;
				RecvedErrorHandler combined = (RecvedErrorHandler)Delegate.Remove(handler3, value);
				handler2 = System.Threading.Interlocked.CompareExchange(ref OnRecvedError, combined, handler3);
			}
			while ((object)handler2 != handler3);
		}
	}

	void tortenia.callback_app.OnDisconnected(tortenia._e_error error, string message)
	{
		// Handlers added through the Disconnected event and through both Add helpers run together
		// here, in the order they were attached.
		this.OnDisconnected?.Invoke(error, message);
	}

	void tortenia.callback_app.OnErrorLog(string message)
	{
		this.OnErrorLog?.Invoke(message);
	}

	void tortenia.callback_app.OnRecvedError(ushort errorCode, PacketObject packet)
	{
		// errorCode and packet reach subscribers as received; no code is filtered or mapped first.
		this.OnRecvedError?.Invoke(errorCode, packet);
	}

	/// <summary>
	/// Same behaviour as AddDisconnected and the Disconnected event's add accessor.
	/// </summary>
	public void AddDisconnectedHandler(DisconnectedHandler handler)
	{
		DisconnectedHandler handler2 = this.OnDisconnected;
		DisconnectedHandler handler3;
		do
		{
			handler3 = handler2;
			DisconnectedHandler combined = (DisconnectedHandler)Delegate.Combine(handler3, handler);
			handler2 = System.Threading.Interlocked.CompareExchange(ref OnDisconnected, combined, handler3);
		}
		while ((object)handler2 != handler3);
	}

	/// <summary>
	/// Always returns false after notifying subscribers.
	/// </summary>
	bool tortenia.callback_app.OnRelayConnected(long relayId)
	{
		// Subscribers are the only ones notified; the relay id is not stored, so this class keeps
		// no record of which relays are connected.
		this.OnRelayConnected?.Invoke(relayId);
		return false;
	}

	void tortenia.callback_app.OnConnected()
	{
		// This callback and the other void callbacks hand no result back to tortenia, unlike the
		// three bool callbacks.
		this.OnConnected?.Invoke();
	}
}
