/*
 * Holds one asset bundle's description as public fields. The string fields start empty and the
 * lists start allocated, so callers can read or add without null checks.
 */
using System.Collections.Generic;

public class AssetBundleInfo2
{
    public string name = "";
    public bool sceneBundle;
    public int priority;
    public List<string> includs = new List<string>();
    public List<string> dependAssets = new List<string>();
    public List<string> includeGUIDs = new List<string>();
    public List<string> dependGUIDs = new List<string>();
    public string parent = "";
    public List<string> children = new List<string>();
}
