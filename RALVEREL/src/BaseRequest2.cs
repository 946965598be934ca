/*
 * Holds a numeric request type and serializes the whole object, including any properties a
 * subclass adds, to JSON through Newtonsoft.Json, returning an empty string when serialization
 * throws.
 */
using System;
using System.Numerics;
using System.Security.Cryptography;
using Loxodon.Framework.Observables;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;


public class BaseRequest2
{
    public int type { get; set; }
    
    public BaseRequest2(int requestType)
    {
        type = requestType;
    }

    public virtual string ToJson()
    {
        try
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        catch
        {
        }
        return "";
    }
}
