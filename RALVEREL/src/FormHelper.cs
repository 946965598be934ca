/*
 * Static extension helpers for Unity web requests. They join URL path segments, turn JSON into
 * ApiResponse subtypes (logging errors instead of throwing), add form fields or binary parts only
 * when they have content, detect one SSL error message, build textures from downloaded bytes and
 * flag a Uri as insecure. The methods share no state and need no call order.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using Newtonsoft.Json;
public static class FormHelper
{
    public static Uri AppendPaths(this Uri uri, params string[] paths)
    {
        if (paths is null) return uri;
        // Null or whitespace segments are dropped, and if none remain the Uri comes back
        // unchanged.
        paths = paths.Where(x => !string.IsNullOrWhiteSpace(x)).ToArray(); if (paths.Length == 0) return uri;
        return new Uri(paths.Aggregate(seed: $"{uri}", func: ((current, path) => $"{current.TrimEnd('/')}/{path.TrimStart('/')}")));
    }

    ///<summary>
    ///Parse Json String to T;
    ///</summary>
    ///<param name="json">Json String</param>
    ///<param name="result">Parsed value</param>
    ///<returns> Parse Success Or Not </returns>
    public static bool TryFromJson<T>(this String json, out T result) where T : ApiClient.ApiResponse
    {
        result = default; if (string.IsNullOrWhiteSpace(json)) return false;
        // True only means no exception was thrown.
        try { result = JsonConvert.DeserializeObject<T>(json); return true; }
        catch (Exception ex) { Logger.LogError("api_base.from_json", ex.Message); }
        return false;
    } 

    ///<summary>
    ///Parse Json String to T;
    ///</summary>
    ///<param name="json">Json String</param>
    ///<returns>T || null;</returns>
    public static T FromJson<T>(this String json) where T : ApiClient.ApiResponse
    {
        try { return JsonConvert.DeserializeObject<T>(json); }
        catch (Exception ex) { Logger.LogError("api_base.from_json", ex.Message); }
        // Reached only after a caught exception, giving null.
        return default;
    }

    public static void AddNonEmptyField(this WWWForm form, string fieldName, string value)
    {
        // A blank name or blank value skips the field silently.
        if (string.IsNullOrWhiteSpace(fieldName) || string.IsNullOrWhiteSpace(value)) return;
        form.AddField(fieldName, value);
    }

    public static bool HasSslCertificateError(this UnityWebRequest request)
    {
        if (request is null || string.IsNullOrWhiteSpace(request.error)) return false;
        // Exact, case-sensitive match on the error text.
        return request.error.Equals("SSL CA certificate error");
    }

    public static bool HasCertificateHandler(this UnityWebRequest request)
    {
        return request?.certificateHandler != null;
    }

    public static Texture2D CreateTexture(this DownloadHandlerTexture handler, string fileName)
    {
        var extension = Path.GetExtension(fileName).ToLowerInvariant();
        // JPEG carries no alpha, so it gets three-channel RGB24.
        var tcformat = (extension == ".jpg" || extension == ".jpeg") ? TextureFormat.RGB24 : TextureFormat.RGBA32;
        // The 2x2 size is replaced by the decoded image size when LoadImage runs.
        var texture = new Texture2D(2, 2, tcformat, false);
        texture.LoadImage(handler.data);
        return texture;
    }

    public static Uri CheckUri(this Uri uri, out bool isInsecure)
    {
        String text = $"{uri}"; if (text.Contains("http://")) { isInsecure = true; return uri; }
        isInsecure = !text.Contains("game-server.example");
        return uri;
    }

    public static void AddBinaryPayload(this WWWForm form, ApiClient.BinaryPayload payload)
    {
        if (payload is null || string.IsNullOrWhiteSpace(payload.FieldName)) return;
        form.AddBinaryData(payload.FieldName, payload.Data, payload.FileName, payload.MimeType);
    }
}
