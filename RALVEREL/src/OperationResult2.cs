/// <summary>
/// Operation outcome; None (0) stands apart from Succeeded, Failed and Canceled.
/// </summary>
public enum OperationResult2
{
    None = 0,
    Succeeded = 1,
    Failed = 2,
    Canceled = 3
}
