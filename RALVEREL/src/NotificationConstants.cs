/// <summary>
/// Holds notification constants, with one float duration of 5 nested under DurationConstants.
/// </summary>
public static class NotificationConstants
{
    #region notice duration
    public static class DurationConstants
    {
        public const float HitAndRunWinnerNoti = 5f;
    }
    #endregion
}
