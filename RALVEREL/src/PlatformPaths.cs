/*
 * Holds the asset bundle directory constants and chooses the local cache directory for downloads
 * according to the runtime platform.
 */
using RALVEREL;

public class PlatformPaths
{
	public const string _DownloadPathAOS = "../AssetBundle/aos";

	public const string _DownloadPathIOS = "../AssetBundle/ios";

	public const string _DownloadPathStandalone = "../AssetBundle/standalone";

	public const string _Md5GeneratePathAOS = "../Build/aos";

	public const string _Md5GeneratePathIOS = "../Build/ios";

	public const string _Md5GeneratePathStandalone = "../Build/standalone";

	public static string GetDownloadCachePath()
	{
		string result = "";
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
		{
			result = UnityEngine.Application.persistentDataPath;
		}
		else if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
		{
			result = UnityEngine.Application.persistentDataPath;
			// Replace swaps every occurrence of Documents in the persistent data path for
			// Library/Caches, placing downloads in the app's caches folder.
			result = result.Replace("Documents", "Library/Caches");
		}
		else
		{
			// Every other platform, including the editor, gets the relative standalone path.
			result = _DownloadPathStandalone;
		}
		return result;
	}
}
