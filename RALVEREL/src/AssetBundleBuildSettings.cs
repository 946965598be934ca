/// <summary>
/// Holds asset bundle build and download settings as plain public fields with default values and no
/// logic of its own.
/// </summary>
public class AssetBundleBuildSettings
{
    public string bundleSuffix = "assetBundle";
    public string buildOutputPath = "";
    public bool useCache = true;
    public int downloadThreadsCount = 1;
    public int downloadRetryTime = 2;
    public bool compress = true;
    public bool deterministicBundle = false;
    public bool useCRC = false;
    public int bmVersion = 0;
}
