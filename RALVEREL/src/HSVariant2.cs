/*
 * Keeps named values in a Hashtable whose keys are lowercased on every read and write, so lookups
 * ignore case. Typed setters turn numbers and bools into text, and the matching getters parse that
 * text back, with floating values in the invariant culture so they round-trip. A missing key
 * yields a per-getter sentinel instead of an exception. Set stores any object as it is, for Get,
 * Get<T>, GetValue and GetBool to read. A single scalar can also live under a default key, which
 * the single-value constructors, implicit conversions and indexers use to carry one value between
 * instances.
 */
using System;
using System.Collections;
using System.Text;
using System.Globalization;

public class HSVariant2
{
	#region Class Properties

	public string LogName {
		get{ return _strLogName;}
		set{ _strLogName = value; }
	}
	/// <summary>
	/// Only Dump reads this name, printing it in the header of a top-level dump.
	/// </summary>
	private string _strLogName = "unkonwn";

	#endregion

	#region Construction

	// construction/destruction
	public HSVariant2()
	{}
	
	public HSVariant2(int tempValue)
	{
		// Every single-value constructor stores its value as text under _strDefaultKey, where the
		// implicit conversions and the indexer setters read it.
		this.Store(_strDefaultKey,tempValue.ToString());
	}

	public HSVariant2(long tempValue)
	{
		this.Store(_strDefaultKey,tempValue.ToString());
	}

	public HSVariant2(double tempValue)
	{
		this.Store(_strDefaultKey,tempValue.ToString(CultureInfo.InvariantCulture));
	}

	public HSVariant2(string tempValue)
	{
		this.Store(_strDefaultKey,tempValue);
	}

	public void Initialize()
	{
	}

	#endregion

	/** @name 增加值
	 * 
	 * @param strKey 增加值的键
	 * @param data 增加值的内容
	 * @{*/

	public virtual HSVariant2 SetInt( int nKey, int tempValue )
	{
		// An int key becomes its decimal text, so SetInt(5, x) and SetInt("5", x) write the same
		// entry.
		return this.Store(nKey.ToString(),tempValue.ToString());
	}

	public virtual HSVariant2 SetInt2( int nKey, int tempValue )
	{
		return this.Store(nKey.ToString(),tempValue.ToString());
	}
	
	public virtual HSVariant2 SetDouble( int nKey, double tempValue )
	{
		return this.Store(nKey.ToString(),tempValue.ToString(CultureInfo.InvariantCulture));
	}

	public virtual HSVariant2 SetText( int nKey, string tempValue )
	{
		return this.Store(nKey.ToString(),tempValue);
	}

	public virtual HSVariant2 Set( int nKey, object objData )
	{
		return this.Set(nKey.ToString(),objData);
	}
	
	public virtual HSVariant2 SetInt( string strKey, int tempValue )
	{
		return this.Store(strKey,tempValue.ToString());
	}

	public virtual HSVariant2 SetLong( string strKey, long tempValue )
	{
		return this.Store(strKey,tempValue.ToString());
	}

	public virtual HSVariant2 SetDouble( string strKey, double tempValue )
	{
		// Invariant culture keeps the decimal point a dot, whatever the current culture; GetDouble
		// parses it the same way.
		return this.Store(strKey,tempValue.ToString(CultureInfo.InvariantCulture));
	}
	
	public virtual HSVariant2 SetBool( string strKey, bool bValue )
	{
		// A bool is stored as "1" or "0", which GetInt, IsTrue and GetBool all read back.
		int iValue = (bValue == true ? 1 : 0);
		return this.Store(strKey,iValue.ToString());
	}

	public virtual HSVariant2 SetFloat( string strKey, float tempValue )
	{
		return this.Store(strKey,tempValue.ToString(CultureInfo.InvariantCulture));
	}
	
	public virtual HSVariant2 SetUShort( string strKey, ushort tempValue )
	{
		return this.Store(strKey,tempValue.ToString());
	}

	public virtual HSVariant2 SetText( string strKey, string tempValue )
	{
		return this.Store(strKey,tempValue);
	}

	public virtual HSVariant2 SetString( string strKey, string tempValue )
	{
		return this.Store(strKey,tempValue);
	}
	
	public virtual HSVariant2 Set( string strKey, object objData )
	{
		// Set keeps objData itself rather than text, so the string-parsing getters cast it to
		// string and throw InvalidCastException for any other type.
		string nKey = strKey.ToLower();
		
		// The old entry is removed first because Hashtable.Add throws ArgumentException on a key
		// already present; together the two steps make each write an overwrite.
		if(ContainsKey(nKey)){
			_ht.Remove(nKey);			
		}
		_ht.Add(nKey, objData);
		
		return this;
	}

	protected HSVariant2 Store( string strKey, string tempValue )
	{
		string nKey = strKey.ToLower();
		
		if(ContainsKey(nKey)){
			_ht.Remove(nKey);			
		}
		_ht.Add(nKey, tempValue);
		
		return this;
	}

	/// @} end of group
	
	/** @name 获取值
	 * 
	 * 这个组的方法用来根据给出的键获取指定的数据。这些
	 * 数据的类型被假设是期望的类型，所以如果类型不正确
	 * 可能会丢失数据或者争取度的不正确。
	 * 
	 * @param strKey 获取的数据的关键字
	 * @{*/

	public virtual string GetText( int nKey )
	{
		return GetText(nKey.ToString());
	}
	
	public virtual string GetText( string strKey )
	{
		string nKey = strKey.ToLower();
		if(!ContainsKey(nKey)){
			return null;
		}
		
		return (string)_ht[nKey];
	}

	public virtual string GetString( string strKey )
	{
		string nKey = strKey.ToLower();
		if(!HasKey(nKey)){
			return null;
		}
		
		return (string)_ht[nKey];
	}
	
	public virtual int GetInt( int nKey )
	{
		return GetInt(nKey.ToString());
	}

	public virtual int GetInt( string strKey )
	{
		string nKey = strKey.ToLower();
		if(!ContainsKey(nKey)){
			return Int32.MinValue;
		}
		
		// Int32.Parse uses the current culture and rejects decimals, so text written by SetDouble,
		// such as "1.5", throws FormatException here.
		return Int32.Parse((string)_ht[nKey]);
	}

	public virtual int GetIntOrDefault( string strKey )
	{
		string nKey = strKey.ToLower();
		if(!HasKey(nKey)){
			// A missing key returns 91 here, unlike GetInt's Int32.MinValue.
			return 91;
		}
		
		return Int32.Parse((string)_ht[nKey]);
	}

	public virtual long GetLong( int nKey )
	{
		return GetLong(nKey.ToString());
	}
	
	public virtual long GetLong( string strKey )
	{
		string nKey = strKey.ToLower();
		if(!ContainsKey(nKey)){
			return Int64.MinValue;
		}
		
		return Int64.Parse((string)_ht[nKey]);
	}

	public virtual double GetDouble( int nKey )
	{
		return GetDouble(nKey.ToString());
	}

	public virtual double GetDouble( string strKey )
	{
		string nKey = strKey.ToLower();
		if(!ContainsKey(nKey)){
			return double.MinValue;
		}
		
		// Parsing with the invariant culture matches SetDouble, so 1.5 stored as "1.5" comes back
		// as 1.5 even where the current culture uses a decimal comma.
		return double.Parse((string)_ht[nKey], CultureInfo.InvariantCulture);
	}
	
	public virtual bool IsTrue( string strKey )
	{
		// A missing key makes GetInt return Int32.MinValue, which is not zero, so IsTrue reports
		// true for an absent key while GetBool reports false.
		return GetInt(strKey) != 0;
	}

	public virtual float GetFloat( string strKey )
	{
		string nKey = strKey.ToLower();
		if(!ContainsKey(nKey)){
			return float.MinValue;
		}
		
		return float.Parse((string)_ht[nKey], CultureInfo.InvariantCulture);
	}
	
	public virtual ushort GetUShort( string strKey )
	{
		string nKey = strKey.ToLower();
		if(!ContainsKey(nKey)){
			// A missing key returns 0, the same as a stored "0"; check ContainsKey when the two
			// must be told apart.
			return 0;
		}
		
		return UInt16.Parse((string)_ht[nKey]);
	}
	
	public virtual object Get(int nKey)
	{
		return Get(nKey.ToString());
	}
	
	public virtual object Get(string strKey)
	{		
		string nKey = strKey.ToLower();
		if(!ContainsKey(nKey)){
			return null;
		}
		
		return _ht[nKey];		
	}

	public virtual T Get<T>(string strKey) where T : class
	{
		string nKey = strKey.ToLower();
		if(ContainsKey(nKey)){
			// The as-cast yields null for a value that is not a T, so a wrong type and a missing
			// key both end in default(T), which is null.
			T value = _ht[nKey] as T;
			if(value != null){
				return value;
			}
		}
		
		return default(T);
	}

	/// <summary>
	/// The stored value as a T. Text written by the typed setters is converted (an enum from its
	/// number); other values must already be a T. A missing key gives default(T).
	/// </summary>
	public virtual T GetValue<T>(string strKey)
	{
		object value = Get(strKey);
		if (value is T typed)
			return typed;
		if (value is string text && text.Length > 0)
		{
			// An enum is converted through its underlying type: stored "2" becomes the integer 2,
			// then Enum.ToObject gives the member with value 2; non-numeric text makes ChangeType
			// throw FormatException.
			Type target = typeof(T).IsEnum ? Enum.GetUnderlyingType(typeof(T)) : typeof(T);
			object converted = Convert.ChangeType(text, target, CultureInfo.InvariantCulture);
			return typeof(T).IsEnum ? (T)Enum.ToObject(typeof(T), converted) : (T)converted;
		}
		// An empty string, a missing key and a non-string value that is not a T all fall through
		// to default(T).
		return default(T);
	}

	public virtual object GetValue(string strKey)
	{
		return Get(strKey);
	}

	/// <summary>
	/// True for a stored true (Set) or a non-zero number (SetBool, SetInt); a missing key is false.
	/// </summary>
	public virtual bool GetBool(string strKey)
	{
		object value = Get(strKey);
		if (value is bool flag)
			return flag;
		int number;
		// TryParse avoids exceptions: "1" and "-3" give true, while "0", "yes" or a boxed int give
		// false.
		return value is string text && int.TryParse(text, out number) && number != 0;
	}

	/// @} end of group

	/** @name Hash操作
	 * 
	 * @{*/

	public void Clear()
	{
		_ht.Clear();
	}

	public virtual void Remove(int nKey)
	{
		Remove(nKey.ToString());
	}

	public virtual void Remove(string strKey)
	{
		string nKey = strKey.ToLower();
		if(ContainsKey(nKey)){
			_ht.Remove(nKey);
		}
	}

	public Hashtable GetEntries()
	{
		// The live table is returned, not a copy; entries added through it skip the lowercasing,
		// so a key such as "Hp" added there is never found by the getters.
		return _ht;
	}

	/// @} end of group

	/* @name HSVariant索引器
	 * 
	 * @{*/
	public HSVariant2 this[int nKey]
	{
		// The getter wraps the entry's text in a new instance, so changes to the result never
		// reach this one; the setter copies the default-key text, e.g. v["hp"] = 10 converts 10 to
		// an instance holding "10" and stores "10" under "hp".
		get { return new HSVariant2(GetText(nKey)); }
        set { Store(nKey.ToString(), value.GetText(_strDefaultKey)); }
	}

	public HSVariant2 this[string strKey]
	{
		get { return new HSVariant2(GetText(strKey)); }
		set { Store(strKey,value.GetText(_strDefaultKey)); }
	}

	/// @} end of group


	public long Count {
		get {return _ht.Count;}
	}

	#region Hsvariant缺省值

	/// <summary>
	/// Stored lowercased as "__defaultkey__", this is an ordinary entry that counts in Count, and a
	/// caller using the same name reads or overwrites the scalar.
	/// </summary>
	static protected string _strDefaultKey = "__DEFAULTKEY__";

	public static implicit operator HSVariant2(int i) {
		return new HSVariant2(i);
	}
	
	public static implicit operator int(HSVariant2 hv) {
		// Reading an instance with no default-key entry gives the GetInt sentinel Int32.MinValue.
		return hv.GetInt(_strDefaultKey);
	}
	
	public static implicit operator HSVariant2(double i) {
		return new HSVariant2(i);
	}
	
	public static implicit operator double(HSVariant2 hv) {
		return hv.GetDouble(_strDefaultKey);
	}
	
	public static implicit operator HSVariant2(long i) {
		return new HSVariant2(i);
	}
	
	public static implicit operator long(HSVariant2 hv) {
		return hv.GetLong(_strDefaultKey);
	}
	
	public static implicit operator HSVariant2(string i) {
		return new HSVariant2(i);
	}
	
	public static implicit operator string(HSVariant2 hv) {
		return hv.GetText(_strDefaultKey);
	}

	#endregion

	#region 类成员

    public Hashtable hashTable
    {
        get { return _ht; }
    }

	protected Hashtable _ht = new Hashtable();

	~HSVariant2()
	{
		// GetEntries and hashTable hand out this same table, so any outside holder of it sees it
		// emptied once this object is finalized.
		Clear();
		_ht = null;
	}

	#endregion

	#region Hash表操作

    public bool ContainsKey(int nKey)
    {
        return ContainsKey(nKey.ToString());
    }

	public bool ContainsKey(string strKey)
	{		
		string nKey = strKey.ToLower();
		return _ht.ContainsKey(nKey);				
	}

	public bool HasKey(string strKey)
	{		
		string nKey = strKey.ToLower();
		return _ht.ContainsKey(nKey);				
	}

	#endregion

	#region debug 信息

    public StringBuilder Dump(StringBuilder stringDump = null,string strTab = "")
    {
        if (stringDump == null)
        {
            // The header is written only when no builder is passed, so nested calls that pass the
            // shared builder and a deeper indent add no header.
            stringDump = new StringBuilder();
            stringDump.Append(strTab);
            stringDump.AppendFormat("Show memory dump HSVariant({0})\n", _strLogName);
        }

        stringDump.Append(strTab); stringDump.Append("{\n");
        foreach (var key in _ht.Keys)
        {
            stringDump.Append(strTab);
            if (_ht[key].GetType().Name.Equals("String"))
            {
                stringDump.AppendFormat("    [{0}] : {1}\n", key, _ht[key]);
            }
            else if (_ht[key].GetType().Name.Equals("HSVariant"))
            {
                stringDump.AppendFormat("    [{0}] : {1}({2})\n", key , _ht[key].GetType().Name , ((HSVariant2)_ht[key]).LogName );
                StringBuilder sbTemp = new StringBuilder();
                sbTemp.Append(strTab);sbTemp.Append("    ");
                ((HSVariant2)_ht[key]).Dump(stringDump,sbTemp.ToString());
            }
            else
            {
                // Values other than those named above print only their type name, not their
                // contents.
                stringDump.AppendFormat("    [{0}] : {1}\n", key,_ht[key].GetType().Name);
            }
        }

        stringDump.Append(strTab);stringDump.Append("}\n");

        return stringDump;
    }

	#endregion
}
