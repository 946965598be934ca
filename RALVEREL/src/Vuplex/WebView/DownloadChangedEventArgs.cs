using System;

namespace Vuplex.WebView
{
    /// <summary>
    /// Download progress event args.
    /// </summary>
    public class DownloadChangedEventArgs : EventArgs
    {
        /// <summary>
        /// MIME content type, e.g. "image/jpeg".
        /// </summary>
        public readonly string ContentType;

        /// <summary>
        /// Path of the downloaded file.
        /// </summary>
        public readonly string FilePath;

        /// <summary>
        /// Unique ID for this download.
        /// </summary>
        public readonly string Id;

        /// <summary>
        /// Download progress.
        /// </summary>
        public readonly float Progress;

        /// <summary>
        /// Download progress change type.
        /// </summary>
        public readonly ProgressChangeType Type;

        /// <summary>
        /// Url of the downloaded file.
        /// </summary>
        public readonly string Url;

        /// <summary>
        /// Fires for each change in download progress. All fields are fixed at construction.
        /// </summary>
        public DownloadChangedEventArgs(string contentType, string filePath, string id, float progress, ProgressChangeType type, string url)
        {
            ContentType = contentType;
            FilePath = filePath;
            Id = id;
            // Progress is stored as given. Its range comes from the caller.
            Progress = progress;
            Type = type;
            Url = url;
        }
    }
}
