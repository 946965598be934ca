/*
 * Compares dotted three-part version strings by packing each one into a single long and comparing
 * those numbers. TryCompareWithAppVersion compares against the running app's version, and any
 * parse failure returns false with result 0.
 */
using System;
using UnityEngine;

public static class VersionParser
{
    public static bool TryCompareWithAppVersion(this string version, out int result)
    {
        return version.TryCompareVersions(Application.version, out result);
    }

    public static bool TryCompareVersions(this string version, string otherVersion, out int result)
    {
        result = 0;

        if (version.TryParseVersion(out long versionNumber) == false || otherVersion.TryParseVersion(out long applicationVersionNumber) == false)
            return false;

        result = versionNumber.CompareTo(applicationVersionNumber);
        return true;
    }

    public static bool TryParseVersion(this string versionString, out long versionNumber)
    {
        versionNumber = 0;
        string[] versionNumberStrings = versionString.Split('.');

        if (3 != versionNumberStrings.Length)
            return false;

        if (!int.TryParse(versionNumberStrings[0], out int major)
            || !int.TryParse(versionNumberStrings[1], out int minor)
            || !int.TryParse(versionNumberStrings[2], out int build))
            return false;

        // The caps keep minor and build inside their fixed widths, so digits never spill into the
        // next field.
        if (999 < minor || 99999 < build)
            return false;

        // For example, "1.2.3" becomes "1" + "002" + "00003" + "00", which parses as 10020000300.
        return long.TryParse($"{major}{minor:D3}{build:D5}00", out versionNumber);
    }
}
