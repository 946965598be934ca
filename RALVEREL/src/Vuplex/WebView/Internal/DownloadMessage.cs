/*
 * Serializable shape of a download status message. FromJson fills the public fields by name using
 * Unity's JsonUtility, and ToEventArgs builds DownloadChangedEventArgs from them, casting the
 * integer Type to ProgressChangeType.
 */
using Vuplex.WebView.Internal;
using UnityEngine;

namespace Vuplex.WebView.Internal
{
    [System.Serializable]
    public class DownloadMessage
    {
        public string Url;
        public string Id;
        public string FilePath;
        public float Progress;
        public int Type;
        public string ContentType;

        public static DownloadMessage FromJson(string json)
        {
            return JsonUtility.FromJson<DownloadMessage>(json);
        }

        public DownloadChangedEventArgs ToEventArgs()
        {
            return new DownloadChangedEventArgs(
                ContentType,
                FilePath,
                Id,
                Progress,
                (ProgressChangeType)Type,
                Url);
        }
    }
}
