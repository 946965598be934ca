/*
 * Builds an in-memory table of countries once, when the registry is constructed. It reads a text
 * asset through Unity's Resources, parses it into a LookupTable and keys each entry by a code from
 * the NAME column. Every lookup method is the same case-sensitive dictionary probe. Every list
 * method returns a fresh copy of one list that is built at the end of the constructor.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
public class CountryRegistry {
	
	const string Path_Internal = "Country/CountryInfo";
	const string KeyName = "NAME";

	Dictionary<string,CountryInfo> _dict= new Dictionary<string, CountryInfo>();
	List<CountryInfo> _list;

	public CountryRegistry(){
		// The asset must exist at Path_Internal and be a TextAsset; otherwise the as-cast gives
		// null and reading text throws before any entry is added.
		LookupTable csv = new LookupTable((Resources.Load(Path_Internal,typeof(TextAsset)) as TextAsset).text);
		var codeField = csv[KeyName];
		foreach( var key in codeField.Keys){
			if(codeField.ContainsKey(key)){
				// TryAdd keeps the first CountryInfo for a code and skips later ones instead of
				// throwing.
				_dict.TryAdd(key,new CountryInfo(){Code = key, Name = codeField[key]});
			}
		}
		// _list is filled once here from the dictionary values, in the dictionary's enumeration
		// order, and every later copy shares that order.
		_list = _dict.Values.ToList();
	}

	public bool TryGetByCode(string code, out CountryInfo name){
		// A null code makes TryGetValue throw ArgumentNullException; an unknown code returns false
		// with name left at its default.
		return _dict.TryGetValue(code, out name);
	}

	public bool TryFindByCode(string code, out CountryInfo name){
		return _dict.TryGetValue(code, out name);
	}

	public bool TryLookupByCode(string code, out CountryInfo name){
		return _dict.TryGetValue(code, out name);
	}

	public bool TryResolveByCode(string code, out CountryInfo name){
		return _dict.TryGetValue(code, out name);
	}

	public bool TrySearchByCode(string code, out CountryInfo name){
		return _dict.TryGetValue(code, out name);
	}

	public bool TryFetchByCode(string code, out CountryInfo name){
		return _dict.TryGetValue(code, out name);
	}

	public bool TryPickByCode(string code, out CountryInfo name){
		return _dict.TryGetValue(code, out name);
	}

	public bool TryGetInfo(string code, out CountryInfo name){
		return _dict.TryGetValue(code, out name);
	}

	public List<CountryInfo> All{
		get{
			// Each call allocates a new list, so adding, removing or reordering items in the
			// result leaves _list unchanged.
			var newList = new List<CountryInfo>();
			newList.AddRange(_list);
			return newList;
		}
	}

	public List<CountryInfo> GetCountryCopy(){
		var newList = new List<CountryInfo>();
		newList.AddRange(_list);
		return newList;
	}

	public List<CountryInfo> GetCountryList(){
		var newList = new List<CountryInfo>();
		newList.AddRange(_list);
		return newList;
	}

	public List<CountryInfo> CloneCountries(){
		var newList = new List<CountryInfo>();
		newList.AddRange(_list);
		return newList;
	}

	public List<CountryInfo> SnapshotCountries(){
		var newList = new List<CountryInfo>();
		newList.AddRange(_list);
		return newList;
	}

	public List<CountryInfo> DuplicateCountries(){
		var newList = new List<CountryInfo>();
		newList.AddRange(_list);
		return newList;
	}

	public List<CountryInfo> ReadCountries(){
		var newList = new List<CountryInfo>();
		newList.AddRange(_list);
		return newList;
	}

	public List<CountryInfo> CopyAllCountries(){
		var newList = new List<CountryInfo>();
		newList.AddRange(_list);
		return newList;
	}

	public List<CountryInfo> ExportCountries(){
		var newList = new List<CountryInfo>();
		newList.AddRange(_list);
		return newList;
	}

	public List<CountryInfo> QueryCountries(){
		var newList = new List<CountryInfo>();
		newList.AddRange(_list);
		return newList;
	}

	public List<CountryInfo> EnumerateCountries(){
		var newList = new List<CountryInfo>();
		newList.AddRange(_list);
		return newList;
	}

}
