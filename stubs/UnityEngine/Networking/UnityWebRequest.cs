// Stand-in for Unity (UnityEngine.Networking): UnityWebRequest doing real HTTP through System.Net on a background thread, completing on the player loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using UnityEngine.StandIn;

namespace UnityEngine.Networking
{
    /// <summary>
    /// Performs real HTTP through System.Net. SendWebRequest starts a background thread running Run
    /// and Exchange, which turn any response or exception into an Outcome. Finish is then posted to
    /// the player loop; it copies the outcome onto the request, passes the whole body to the
    /// download handler and completes the operation. Headers, handlers and settings must be set
    /// before sending. Abort may come from another thread and works through a volatile flag and
    /// HttpWebRequest.Abort.
    /// </summary>
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbPOST = "POST";
        public const string kHttpVerbPUT = "PUT";
        public const string kHttpVerbDELETE = "DELETE";

        public enum Result
        {
            InProgress,
            Success,
            ConnectionError,
            ProtocolError,
            DataProcessingError
        }

        private readonly Dictionary<string, string> m_RequestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, string> m_ResponseHeaders;
        private HttpWebRequest m_Http;
        private UnityWebRequestAsyncOperation m_Operation;
        private volatile bool m_Aborted;
        private bool m_Disposed;

        public UnityWebRequest()
        {
            method = kHttpVerbGET;
        }

        public UnityWebRequest(string url)
            : this()
        {
            this.url = url;
        }

        public UnityWebRequest(Uri uri)
            : this()
        {
            this.uri = uri;
        }

        public UnityWebRequest(string url, string method)
            : this(url)
        {
            this.method = method;
        }

        public UnityWebRequest(Uri uri, string method)
            : this(uri)
        {
            this.method = method;
        }

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
            : this(url, method)
        {
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public UnityWebRequest(Uri uri, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
            : this(uri, method)
        {
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }

        public Uri uri
        {
            get { return new Uri(url); }
            set { url = value.AbsoluteUri; }
        }

        public string method { get; set; }
        public int timeout { get; set; }
        public int redirectLimit { get; set; } = 32;
        public bool useHttpContinue { get; set; } = true;
        public bool chunkedTransfer { get; set; }
        public CertificateHandler certificateHandler { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public bool disposeCertificateHandlerOnDispose { get; set; } = true;
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;

        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public bool isDone { get; private set; }
        public bool isNetworkError => result == Result.ConnectionError;
        public bool isHttpError => result == Result.ProtocolError;
        /// <summary>
        /// Progress here stays at 0 while the request runs and jumps to 1 when Finish sets isDone,
        /// unlike Unity, which reports partial progress during the transfer; -1 before sending
        /// matches Unity, and uploadProgress below behaves the same way.
        /// </summary>
        public float downloadProgress => isDone ? 1f : (m_Operation == null ? -1f : 0f);
        public float uploadProgress => isDone ? 1f : (m_Operation == null ? -1f : 0f);
        public ulong downloadedBytes { get; private set; }
        public ulong uploadedBytes { get; private set; }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null);
        public static UnityWebRequest Get(Uri uri) => new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null);
        public static UnityWebRequest Delete(string uri) => new UnityWebRequest(uri, kHttpVerbDELETE);

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            UnityWebRequest r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), null);
            byte[] data = formData?.data;
            if (data != null && data.Length > 0)
            {
                r.uploadHandler = new UploadHandlerRaw(data) { contentType = formData.headers["Content-Type"] };
            }
            return r;
        }

        public static UnityWebRequest Post(Uri uri, WWWForm formData) => Post(uri.ToString(), formData);

        public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields)
        {
            WWWForm form = new WWWForm();
            foreach (KeyValuePair<string, string> kv in formFields)
            {
                form.AddField(kv.Key, kv.Value);
            }
            return Post(uri, form);
        }

        public static UnityWebRequest Post(string uri, string postData)
        {
            UnityWebRequest r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), null);
            if (!string.IsNullOrEmpty(postData))
            {
                r.uploadHandler = new UploadHandlerRaw(Encoding.UTF8.GetBytes(WebUtility.UrlEncode(postData))) { contentType = "application/x-www-form-urlencoded" };
            }
            return r;
        }

        public static UnityWebRequest Post(string uri, string postData, string contentType)
        {
            UnityWebRequest r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), null);
            r.uploadHandler = new UploadHandlerRaw(Encoding.UTF8.GetBytes(postData ?? "")) { contentType = contentType };
            return r;
        }

        public static UnityWebRequest Put(string uri, byte[] bodyData)
        {
            return new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData));
        }

        public static UnityWebRequest Put(string uri, string bodyData) => Put(uri, Encoding.UTF8.GetBytes(bodyData ?? ""));

        public static string EscapeURL(string s) => EscapeURL(s, Encoding.UTF8);

        public static string EscapeURL(string s, Encoding e)
        {
            if (s == null)
            {
                return null;
            }
            return Encoding.ASCII.GetString(WebUtility.UrlEncodeToBytes(e.GetBytes(s), 0, e.GetByteCount(s)));
        }

        public static string UnEscapeURL(string s) => UnEscapeURL(s, Encoding.UTF8);

        public static string UnEscapeURL(string s, Encoding e)
        {
            if (s == null)
            {
                return null;
            }
            if (s.IndexOf('%') < 0 && s.IndexOf('+') < 0)
            {
                return s;
            }
            byte[] bytes = Encoding.ASCII.GetBytes(s);
            return e.GetString(WebUtility.UrlDecodeToBytes(bytes, 0, bytes.Length));
        }

        /// <summary>
        /// A non-null empty name is stored here without complaint, unlike Unity, which throws
        /// ArgumentException for a null or empty header name.
        /// </summary>
        public void SetRequestHeader(string name, string value)
        {
            if (m_Operation != null)
            {
                throw new InvalidOperationException("UnityWebRequest has already been sent and its request headers cannot be altered");
            }
            m_RequestHeaders[name] = value;
        }

        public string GetRequestHeader(string name) => m_RequestHeaders.TryGetValue(name, out string v) ? v : null;

        public string GetResponseHeader(string name) => m_ResponseHeaders != null && m_ResponseHeaders.TryGetValue(name, out string v) ? v : null;

        public Dictionary<string, string> GetResponseHeaders() => m_ResponseHeaders == null ? null : new Dictionary<string, string>(m_ResponseHeaders);

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_Operation != null)
            {
                throw new InvalidOperationException("UnityWebRequest has already been sent; its request headers cannot be altered");
            }
            m_Operation = new UnityWebRequestAsyncOperation { webRequest = this };
            Thread worker = new Thread(Run) { IsBackground = true, Name = "UnityWebRequest " + url };
            worker.Start();
            return m_Operation;
        }

        public void Abort()
        {
            m_Aborted = true;
            try
            {
                m_Http?.Abort();
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            if (m_Disposed)
            {
                return;
            }
            m_Disposed = true;
            if (m_Operation != null && !isDone)
            {
                Abort();
            }
            if (disposeDownloadHandlerOnDispose)
            {
                downloadHandler?.Dispose();
            }
            if (disposeUploadHandlerOnDispose)
            {
                uploadHandler?.Dispose();
            }
            if (disposeCertificateHandlerOnDispose)
            {
                certificateHandler?.Dispose();
            }
        }

        private sealed class Outcome
        {
            internal Result Result = Result.Success;
            internal string Error;
            internal long Code;
            internal byte[] Body;
            internal Dictionary<string, string> Headers;
            internal ulong Uploaded;
        }

        private void Run()
        {
            Outcome o = new Outcome();
            try
            {
                Exchange(o);
            }
            catch (WebException e)
            {
                if (e.Response is HttpWebResponse response)
                {
                    ReadResponse(response, o);
                }
                else
                {
                    o.Result = Result.ConnectionError;
                    o.Error = m_Aborted ? "Request aborted"
                        : e.Status == WebExceptionStatus.Timeout ? "Request timeout"
                        : e.Status == WebExceptionStatus.NameResolutionFailure ? "Cannot resolve destination host"
                        : e.Status == WebExceptionStatus.TrustFailure || e.Status == WebExceptionStatus.SecureChannelFailure ? "Unable to complete SSL connection"
                        : "Cannot connect to destination host";
                }
            }
            catch (Exception e) when (e is UriFormatException || e is NotSupportedException || e is ArgumentException)
            {
                o.Result = Result.ConnectionError;
                o.Error = "Malformed URL";
            }
            catch (Exception e)
            {
                o.Result = Result.ConnectionError;
                o.Error = m_Aborted ? "Request aborted" : e.Message;
            }
            Player.Post(() => Finish(o));
        }

        private void Exchange(Outcome o)
        {
            HttpWebRequest http = (HttpWebRequest)WebRequest.Create(url);
            m_Http = http;
            if (m_Aborted)
            {
                throw new WebException("aborted", WebExceptionStatus.RequestCanceled);
            }
            http.Method = method;
            http.AllowAutoRedirect = redirectLimit > 0;
            if (redirectLimit > 0)
            {
                http.MaximumAutomaticRedirections = redirectLimit;
            }
            // Expect100Continue is set on the ServicePoint, which System.Net shares among requests
            // to the same host, so it can affect other requests there, whereas Unity applies
            // useHttpContinue per request.
            http.ServicePoint.Expect100Continue = useHttpContinue;
            http.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            int ms = timeout > 0 ? timeout * 1000 : Timeout.Infinite;
            http.Timeout = ms;
            http.ReadWriteTimeout = ms;
            CertificateHandler cert = certificateHandler;
            if (cert != null)
            {
                http.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => certificate != null && cert.ValidateCertificateNative(certificate.GetRawCertData());
            }
            string contentType = uploadHandler?.contentType;
            foreach (KeyValuePair<string, string> h in m_RequestHeaders)
            {
                if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                {
                    contentType = h.Value;
                }
                else
                {
                    SetHeader(http, h.Key, h.Value);
                }
            }
            byte[] body = uploadHandler?.data;
            if (contentType != null)
            {
                http.ContentType = contentType;
            }
            if (body != null && method != kHttpVerbGET && method != "HEAD")
            {
                if (chunkedTransfer)
                {
                    http.SendChunked = true;
                }
                else
                {
                    http.ContentLength = body.Length;
                }
                using (Stream s = http.GetRequestStream())
                {
                    s.Write(body, 0, body.Length);
                }
                o.Uploaded = (ulong)body.Length;
            }
            using (HttpWebResponse response = (HttpWebResponse)http.GetResponse())
            {
                ReadResponse(response, o);
            }
        }

        private static void SetHeader(HttpWebRequest http, string name, string value)
        {
            switch (name.ToLowerInvariant())
            {
                case "accept":
                    http.Accept = value;
                    break;
                case "user-agent":
                    http.UserAgent = value;
                    break;
                case "referer":
                    http.Referer = value;
                    break;
                case "connection":
                    if (string.Equals(value, "close", StringComparison.OrdinalIgnoreCase))
                    {
                        http.KeepAlive = false;
                    }
                    else if (!string.Equals(value, "keep-alive", StringComparison.OrdinalIgnoreCase))
                    {
                        http.Connection = value;
                    }
                    break;
                case "content-length":
                case "host":
                case "transfer-encoding":
                    break;
                case "if-modified-since":
                    if (DateTime.TryParse(value, out DateTime since))
                    {
                        http.IfModifiedSince = since;
                    }
                    break;
                case "expect":
                    break;
                case "date":
                    if (DateTime.TryParse(value, out DateTime date))
                    {
                        http.Date = date;
                    }
                    break;
                default:
                    http.Headers[name] = value;
                    break;
            }
        }

        private void ReadResponse(HttpWebResponse response, Outcome o)
        {
            o.Code = (long)response.StatusCode;
            o.Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string key in response.Headers.AllKeys)
            {
                o.Headers[key] = response.Headers[key];
            }
            using (Stream s = response.GetResponseStream())
            using (MemoryStream ms = new MemoryStream())
            {
                if (s != null)
                {
                    s.CopyTo(ms);
                }
                o.Body = ms.ToArray();
            }
            if (o.Code >= 400)
            {
                o.Result = Result.ProtocolError;
                o.Error = "HTTP/1.1 " + o.Code + " " + response.StatusDescription;
            }
        }

        // Runs on the player loop.
        private void Finish(Outcome o)
        {
            responseCode = o.Code;
            m_ResponseHeaders = o.Headers;
            uploadedBytes = o.Uploaded;
            result = o.Result;
            error = o.Error;
            if (o.Body != null)
            {
                downloadedBytes = (ulong)o.Body.Length;
                if (downloadHandler != null && !downloadHandler.Receive(o.Body, GetResponseHeader("Content-Type")) && result == Result.Success)
                {
                    result = Result.DataProcessingError;
                    error = downloadHandler.error ?? "Data Processing Error, see Download Handler error";
                }
            }
            isDone = true;
            m_Operation.Complete();
        }
    }

    public abstract class CertificateHandler : IDisposable
    {
        protected virtual bool ValidateCertificate(byte[] certificateData) => false;

        internal bool ValidateCertificateNative(byte[] certificateData) => ValidateCertificate(certificateData);

        /// <summary>
        /// Dispose does nothing in this stub, whereas Unity's handler classes release their native
        /// objects here.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public abstract class UploadHandler : IDisposable
    {
        public byte[] data => GetData();
        public string contentType { get; set; }
        /// <summary>
        /// Always 1 in this stub, unlike Unity, which reports the real share of the body sent so
        /// far.
        /// </summary>
        public float progress => 1f;

        protected virtual byte[] GetData() => null;

        public void Dispose()
        {
        }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        private readonly byte[] m_Data;

        public UploadHandlerRaw(byte[] data)
        {
            m_Data = data ?? new byte[0];
        }

        protected override byte[] GetData() => m_Data;
    }

    public abstract class DownloadHandler : IDisposable
    {
        protected byte[] m_Received;

        public bool isDone { get; private set; }
        public string error { get; protected set; }
        public byte[] data => GetData();
        public string text => GetText();

        protected virtual byte[] GetData() => null;

        protected virtual string GetText()
        {
            byte[] bytes = GetData();
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        protected virtual bool ReceiveData(byte[] data, int dataLength) => true;

        protected virtual void CompleteContent()
        {
        }

        /// <summary>
        /// The whole body arrives in one ReceiveData call after the response is complete, unlike
        /// Unity, which calls ReceiveData repeatedly as chunks arrive.
        /// </summary>
        internal virtual bool Receive(byte[] body, string contentType)
        {
            m_Received = body;
            bool ok = ReceiveData(body, body.Length);
            CompleteContent();
            isDone = true;
            return ok;
        }

        public virtual void Dispose()
        {
        }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        protected override byte[] GetData() => m_Received;

        public static string GetContent(UnityWebRequest www) => www.downloadHandler?.text;
    }

    // Decodes the image; where it can't, the texture is blank at the size the image header gives.
    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        private Texture2D m_Texture;

        public DownloadHandlerTexture()
        {
        }

        /// <summary>
        /// The readable argument is ignored, so every texture is built the same way, unlike Unity,
        /// which uses it to decide whether the texture's pixels stay readable from script.
        /// </summary>
        public DownloadHandlerTexture(bool readable)
        {
        }

        public Texture2D texture => m_Texture;

        protected override byte[] GetData() => m_Received;

        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            m_Texture = new Texture2D(2, 2);
            if (!m_Texture.LoadImage(data))
            {
                error = "Failed to decode the texture";
                return false;
            }
            return true;
        }

        public static Texture2D GetContent(UnityWebRequest www) => (www.downloadHandler as DownloadHandlerTexture)?.texture;
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) => GetTexture(uri, false);

        public static UnityWebRequest GetTexture(string uri, bool nonReadable)
        {
            return new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, new DownloadHandlerTexture(!nonReadable), null);
        }

        public static UnityWebRequest GetTexture(Uri uri) => GetTexture(uri.AbsoluteUri, false);
    }
}
