/*
 * Holds at most one pending packet per type, keyed by the generic type argument, so a packet can
 * be stashed now and taken exactly once later.
 */
using System.Collections.Generic;
using System;

public class PacketStore<TBase>
where TBase : class 
{
	private Dictionary<Type, TBase> _packets  = new Dictionary<Type, TBase>();
	
	public  void ClearAll() { _packets.Clear(); }
	/// <summary>
	/// The key is typeof(T), the static type at the call, not the runtime type. A newer packet of
	/// the same T replaces the older one.
	/// </summary>
	public  void AddPacket<T>(T p) where T : TBase { DictionaryExtensions.AddOrUpdate(_packets, typeof(T), p); }
	public  bool TryConsume<T>(out T p) where T : TBase
	{
		p = default(T);
		// Fails when no entry exists or the stored object is not a T. On success the entry is
		// removed, so a second call for the same T returns false.
		if (!_packets.TryGetValue(typeof(T), out var baseObj) || baseObj is not T casted) return false;
		_packets.Remove(typeof(T)); 
		p = casted;
		return true;
	}
	public  void RemovePacket<T>() where T : TBase { if (!_packets.ContainsKey(typeof(T))) return; _packets.Remove(typeof(T)); }
}
