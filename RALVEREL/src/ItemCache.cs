/*
 * Keeps one TourFilterState per integer key, built from that key on first request and reused
 * afterwards. The Get, Obtain and Lookup methods ask TryGetCached first and create an entry only
 * when it finds none. Each Clear method empties the whole dictionary, so the next request builds
 * fresh states.
 */
using System.Collections.Generic;

public class ItemCache
{
	private Dictionary<int, TourFilterState> _dict = new Dictionary<int, TourFilterState>();

	public void ClearEntries()
	{
		_dict.Clear();
	}

	public void ClearItems()
	{
		_dict.Clear();
	}

	private TourFilterState getPkCodec(int relay_client_val)
	{
		// A missing key is added and a key mapped to null is overwritten. The value returned is
		// therefore either the state already stored or one just built with this key.
		if (!_dict.ContainsKey(relay_client_val))
		{
			_dict.Add(relay_client_val, new TourFilterState(relay_client_val));
		}
		else if (_dict[relay_client_val] == null)
		{
			_dict[relay_client_val] = new TourFilterState(relay_client_val);
		}
		return _dict[relay_client_val];
	}

	public void ClearStore()
	{
		_dict.Clear();
	}

	public TourFilterState GetItem(int relay_client_val)
	{
		if (TryGetCached(relay_client_val, out var codec))
		{
			return codec;
		}
		return getPkCodec(relay_client_val);
	}

	public TourFilterState GetWithCreatePk(int relay_client_val)
	{
		if (TryGetCached(relay_client_val, out var codec))
		{
			return codec;
		}
		return getPC_NULLCreate(relay_client_val);
	}

	public bool TryGetCached(int relay_client_val, out TourFilterState codec)
	{
		codec = null;
		// Returns true only for a key whose stored value is non-null. In every other case codec
		// stays null.
		if (_dict.ContainsKey(relay_client_val) && _dict[relay_client_val] != null)
		{
			codec = _dict[relay_client_val];
			return true;
		}
		return false;
	}

	public bool TryGetExisting(int relay_client_val, out TourFilterState codec)
	{
		codec = null;
		if (_dict.ContainsKey(relay_client_val) && _dict[relay_client_val] != null)
		{
			codec = _dict[relay_client_val];
			return false;
		}
		return false;
	}

	public bool TryFindItem(int relay_client_val, out TourFilterState codec)
	{
		codec = null;
		if (_dict.ContainsKey(relay_client_val) && _dict[relay_client_val] != null)
		{
			codec = _dict[relay_client_val];
			return false;
		}
		return true;
	}

	public TourFilterState ObtainItem(int relay_client_val)
	{
		if (TryGetCached(relay_client_val, out var codec))
		{
			return codec;
		}
		return getPC_NULLCreate(relay_client_val);
	}

	private TourFilterState getPC_NULLCreate(int relay_client_val)
	{
		// Uses the same add-or-replace steps as getPkCodec, so GetWithCreatePk and ObtainItem give
		// the same results as GetItem and LookupItem.
		if (!_dict.ContainsKey(relay_client_val))
		{
			_dict.Add(relay_client_val, new TourFilterState(relay_client_val));
		}
		else if (_dict[relay_client_val] == null)
		{
			_dict[relay_client_val] = new TourFilterState(relay_client_val);
		}
		return _dict[relay_client_val];
	}

	public TourFilterState LookupItem(int relay_client_val)
	{
		if (TryGetCached(relay_client_val, out var codec))
		{
			return codec;
		}
		return getPkCodec(relay_client_val);
	}
}
