/// <summary>
/// Failures of ErrorCode2 are its negative values; zero and the positive values are not failures.
/// </summary>
public static class ErrorCodeExtensions
{
    public static bool IsFail(this ErrorCode2 code)
    {
        return code < 0;
    }
}
