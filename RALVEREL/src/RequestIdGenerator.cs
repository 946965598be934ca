/*
 * Makes request IDs from the local day, hour, minute, second and millisecond followed by "_" and
 * the device ID, remembering the latest.
 */
using System;

public class RequestIdGenerator : ITextProvider
{
    public string Recent { get; private set; } = string.Empty;

    public string GetText()
    {
        DateTime DT = DateTime.Now;
        // Example: day 5 at 14:03:09.007 gives "05140309007_" plus the device ID. Month and year
        // are omitted.
        Recent = DT.Day.ToString("D2") + DT.Hour.ToString("D2") + DT.Minute.ToString("D2") + DT.Second.ToString("D2") + DT.Millisecond.ToString("D3")
                                                              + "_" + AppEnvironment.DeviceCID;
        return Recent;
    }
}
