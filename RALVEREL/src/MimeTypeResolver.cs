using System.Collections.Generic;
using System.IO;

/// <summary>
/// The MIME type of a file picked for upload, from its extension (case-insensitive).
/// </summary>
public static class MimeTypeResolver
{
    private static readonly Dictionary<string, string> Types = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
    {
        { ".png", "image/png" },
        { ".jpg", "image/jpeg" },
        { ".jpeg", "image/jpeg" },
        { ".gif", "image/gif" },
        { ".bmp", "image/bmp" },
        { ".heic", "image/heic" },
        { ".heif", "image/heif" },
        { ".pdf", "application/pdf" },
        { ".mp4", "video/mp4" },
        { ".mov", "video/quicktime" },
        { ".avi", "video/x-msvideo" },
        { ".wav", "audio/wav" },
    };

    /// <summary>
    /// False for an unknown extension, which gives "application/octet-stream".
    /// </summary>
    public static bool TryGetMimeType(string path, out string mimeType)
    {
        if (!string.IsNullOrEmpty(path) && Types.TryGetValue(Path.GetExtension(path), out mimeType))
            return true;
        mimeType = "application/octet-stream";
        return false;
    }
}
