/*
 * Holds a guid and a message text in a request object whose base constructor always receives the
 * code 18.
 */
using UnityEngine;

public class ClientMessage : UserInfoRequest
{
    private string _guid = "";
    public string guid { get { return _guid; } set { _guid = value; }  }
    private string _msg = "";
    public string msg { get { return _msg; } set { _msg = value; }  }
    public ClientMessage(string guidValue, string message) : base(18)
    {
        guid = guidValue;
        msg = message;   
    }
}
