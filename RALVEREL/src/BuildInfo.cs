/*
 * Compile-time build identity: constants for the version string, release type, platform,
 * architecture and distribution, a build timestamp built from a raw DateTime tick count, and the
 * enums those constants draw from.
 */
using System;

public static class BuildInfo
{
    public const string version = "24.06.0119";
    public const ReleaseType releaseType = ReleaseType.pc_build;
    public const Platform platform = Platform.PC;
    public const Architecture architecture = Architecture.Windows_x86;
    public const Distribution distribution = Distribution.None;

    public static readonly DateTime buildDate = new DateTime(638639993910642480L);
    public enum ReleaseType { None = 0, pc_build = 1, webapk = 2, aab = 3 }
    public enum Platform { None = 0, PC = 1, Android = 2 }
    public enum Architecture { None = 0, Windows_x86, Android }
    public enum Distribution { None = 0 }
}
