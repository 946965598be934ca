// Stand-in for NativeShare (yasirkula): a desktop has no share sheet, so every share answers not shared.
using System.Collections.Generic;
using UnityEngine;

public class NativeShare
{
    public enum ShareResult
    {
        Unknown,
        Shared,
        NotShared
    }

    public delegate void ShareResultCallback(ShareResult result, string shareTarget);

    readonly List<string> _files = new List<string>();
    string _subject = string.Empty;
    string _text = string.Empty;
    string _title = string.Empty;
    string _url = string.Empty;
    ShareResultCallback _callback;

    public NativeShare AddFile(string filePath)
    {
        _files.Add(filePath);
        return this;
    }

    /// <summary>
    /// The texture is ignored here and only the name is recorded, unlike NativeShare, which saves
    /// the texture as an image file in temporary storage and shares that file.
    /// </summary>
    public NativeShare AddFile(Texture2D texture, string createdFileName)
    {
        _files.Add(createdFileName);
        return this;
    }

    public NativeShare SetSubject(string subject)
    {
        _subject = subject ?? string.Empty;
        return this;
    }

    public NativeShare SetText(string text)
    {
        _text = text ?? string.Empty;
        return this;
    }

    public NativeShare SetTitle(string title)
    {
        _title = title ?? string.Empty;
        return this;
    }

    public NativeShare SetUrl(string url)
    {
        _url = url ?? string.Empty;
        return this;
    }

    public NativeShare SetCallback(ShareResultCallback callback)
    {
        _callback = callback;
        return this;
    }

    // The answer comes on the next frame, as it would once a share sheet closed.
    public void Share()
    {
        ShareResultCallback callback = _callback;
        if (callback != null)
        {
            UnityEngine.StandIn.Player.Post(() => callback(ShareResult.NotShared, null));
        }
    }
}
