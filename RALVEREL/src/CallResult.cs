/// <summary>
/// Carries a result message and error info, both starting as non-null defaults.
/// </summary>
public class CallResult
{
    public string res_message { get; set; } = "";
    public ErrorInfo exception { get; set; } = new ErrorInfo();
}
