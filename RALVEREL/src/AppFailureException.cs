/// <summary>
/// Exception that carries only a message, passed unchanged to System.Exception.
/// </summary>
public class AppFailureException : System.Exception
{
    public AppFailureException(string message) : base(message)
    {
    }
}
