/// <summary>
/// Send progress states, from none through sending to complete and end.
/// </summary>
public enum SendStatus
{
    none = 0,
    sending = 1,
    error = 2,
    complete = 3,
    end = 4
}
