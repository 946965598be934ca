/*
 * Holds an error report on top of DeviceInfo2: an error type and code, a message, an ErrorInfo
 * exception, a CallResult and a list of host lookups. Each property and its Get/Set method pair
 * share one backing field, so a write through either route is seen by both.
 */
using System.Collections.Generic;

public class ErrorResponse : DeviceInfo2
{
    private int _errorType;
    private long _errorCode;
    private List<HostLookup> _lookups = new List<HostLookup>();
    
    /// <summary>
    /// Returns false for a null, empty or whitespace host, or if building or adding the HostLookup
    /// throws. If the list was replaced with null, Add throws and the catch returns false.
    /// </summary>
    public bool TryAddLookup(string host)
    {
        if (string.IsNullOrWhiteSpace(host))
            return false;
        
        try
        {
            // GetLookupList returns the current _lookups, so a list assigned through the lookups
            // setter receives the new entry.
            GetLookupList().Add(new HostLookup(host));
            return true;
        }
        catch
        {
            return false;
        }
    }
    
    public int error_type {
        get => _errorType;
        set => _errorType = value;
    }
    
    public List<HostLookup> lookups {
        get => _lookups;
        set => _lookups = value;
    }
    
    public void SetErrorType(int value)
    {
        _errorType = value;
    }

    public int GetErrorType()
    {
        return _errorType;
    }
    
    public string error_message { get; set; } = "";

    private ErrorInfo _exception = new ErrorInfo();
    
    public CallResult get_google { get; set; } = new CallResult();

    /// <summary>
    /// The value 100 is passed unchanged to the DeviceInfo2 constructor.
    /// </summary>
    public ErrorResponse() : base(100)
    {
    }

    public ErrorInfo exception {
        get => _exception;
        set => _exception = value;
    }

    public void SetLastException(ErrorInfo value)
    {
        _exception = value;
    }
    
    public long error_code {
        get => _errorCode;
        set => _errorCode = value;
    }
    
    /// <summary>
    /// Behaves like TryAddLookup, but reaches the list through the lookups property rather than
    /// GetLookupList.
    /// </summary>
    public bool TryAddLookupToList(string host)
    {
        if (string.IsNullOrWhiteSpace(host))
            return false;
        
        try
        {
            lookups.Add(new HostLookup(host));
            return true;
        }
        catch
        {
            return false;
        }
    }

    public long GetErrorCode()
    {
        return _errorCode;
    }

    public List<HostLookup> GetLookupList()
    {
        return _lookups;
    }

    public void SetExceptionBacking(ErrorInfo value)
    {
        _exception = value;
    }

    public int GetErrorTypeValue()
    {
        return _errorType;
    }

    public void SetErrorCode(long value)
    {
        _errorCode = value;
    }
}
