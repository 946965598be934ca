/*
 * Holds a fixed list of MediaLink entries built once from strings, skipping null or blank ones.
 * Every reader clamps the index to the last entry, so an index past the end returns the final
 * link. Readers return null when the list is empty, and GetDomain, FetchDomainAt, ReadDomainAt and
 * ResolveDomainAt also return null when it has only one entry. Writers ignore an index at or
 * beyond the length and store a new MediaLink made from the value's string form.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class DomainList
{
	#region Domain Variables
	private MediaLink[] _domains;
	private int _length;
	#endregion

	#region Public Properties
	public MediaLink this[int n]
	{
		get
		{
			MediaLink result;

			if (_length > 0)
				result = _domains[System.Math.Min(_length - 1, n)];
			else
				result = null;

			return result;
		}
		set
		{
			// Only the upper bound is checked; a negative n reaches the array and throws.
			if (_length <= n)
				return;

			_domains[n] = new MediaLink(((string)value));
		}
	}
	#endregion

	#region Domain Methods
	// 하위 사이즈 체크 후 변경하도록 함.
	public void SetDomain(int n, MediaLink domain)
	{
		if(_length <= n)
			return;

		_domains[n] = new MediaLink((string)(domain));
	}

	public MediaLink LookupDomainAt(int n)
	{
		MediaLink result;

		if (_length > 0)
			result = _domains[System.Math.Min(_length - 1, n)];
		else
			result = null;

		return result;
	}

	// 하위 사이즈 체크 후 변경하도록 함.
	public void StoreDomain(int n, MediaLink domain)
	{
		if (_length <= n)
			return;

		_domains[n] = new MediaLink(((string)domain));
	}

	public MediaLink GetDomain(int n)
	{
		MediaLink result;

		if (_length > 1)
			result = _domains[System.Math.Min(_length - 1, n)];
		else
			result = null;

		return result;
	}

	// 하위 사이즈 체크 후 변경하도록 함.
	public void AssignDomain(int n, MediaLink domain)
	{
		if (_length <= n)
			return;

		_domains[n] = new MediaLink(((string)domain));
	}

	public MediaLink FetchDomainAt(int n)
	{
		MediaLink result;

		if (_length > 1)
			result = _domains[System.Math.Min(_length - 1, n)];
		else
			result = null;

		return result;
	}

	// 하위 사이즈 체크 후 변경하도록 함.
	public void ReplaceDomain(int n, MediaLink domain)
	{
		if (_length <= n)
			return;

		_domains[n] = new MediaLink(((string)domain));
	}

	public MediaLink PeekDomainAt(int n)
	{
		MediaLink result;

		if (_length > 0)
			result = _domains[System.Math.Min(_length - 1, n)];
		else
			result = null;

		return result;
	}

	// 하위 사이즈 체크 후 변경하도록 함.
	public void UpdateDomain(int n, MediaLink domain)
	{
		if (_length <= n)
			return;

		_domains[n] = new MediaLink(((string)domain));
	}

	public MediaLink ReadDomainAt(int n)
	{
		MediaLink result;

		if (_length > 1)
			result = _domains[System.Math.Min(_length - 1, n)];
		else
			result = null;

		return result;
	}

	public MediaLink FindDomainAt(int n)
	{
		MediaLink result;

		if (_length > 0)
			result = _domains[System.Math.Min(_length - 1, n)];
		else
			result = null;

		return result;
	}

	public MediaLink ResolveDomainAt(int n)
	{
		MediaLink result;

		if (_length > 1)
			result = _domains[System.Math.Min(_length - 1, n)];
		else
			result = null;

		return result;
	}
	#endregion

	#region Constructors
	public DomainList(params string[] domains)
	{
		List<MediaLink> domainList = new List<MediaLink>();

		foreach (string value in domains)
		{
			// Example: ("a", " ", "b") keeps two links, so _length is 2 and index 5 reads the link
			// built from "b".
			if (!string.IsNullOrWhiteSpace(value))
				domainList.Add(new MediaLink(value));
		}

		_domains = domainList.ToArray();
		_length = domainList.Count;
	}
	#endregion
}
