/*
 * Plain record describing one asset bundle; version, size and change time start at -1.
 */
using UnityEngine;


public class AssetBundleInfo
{
    public string bundleName = "";
    public int version = -1;
    public uint crc;
    public long size = -1;
    public string[] lastBuildDependencies;
    public long changeTime = -1;
}
