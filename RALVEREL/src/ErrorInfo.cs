/// <summary>
/// Holds an error's message, source and stack trace as string properties, each starting as an empty
/// string so reading one before it is set never yields null.
/// </summary>
public class ErrorInfo
{
    public string Message { get; set; } = "";

    private string _source = "";
    public string Source
    {
        get
        {
            return _source;
        }
        set
        {
            _source = value;
        }
    }

    private string _stackTrace = "";
    public string StackTrace
    {
        get
        {
            return _stackTrace;
        }
        set
        {
            _stackTrace = value;
        }
    }
}
