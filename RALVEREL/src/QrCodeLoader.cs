using System;
using UnityEngine;

public class QrCodeLoader
{
    private const int DefaultSize = 576;
    
    private int _size;
    private string _url;
    private string _urlKey;
    private string _base64StringKey;
    private Color _colorDark;
    private Color _colorBright;
    
    private Action<string, QrScanHub.ImageLoadCallback> _loadAction;
    private QrCodeData _qrCodeCache;

    /// <summary>
    /// !WARNING!
    ///
    /// QR code texture has filter mode as 'Point'.
    /// </summary>
    /// <param name="url">url of the image file which is QR code</param>
    /// <param name="urlKey">save key for url</param>
    /// <param name="base64StringKey">save key for base64 string encoded from Texture</param>
    /// <param name="loadAction">callback to be called on load</param>
    /// <param name="size">the size of QR code. for now force to set same width and height</param>
    public QrCodeLoader(string url, string urlKey, string base64StringKey, Action<string, QrScanHub.ImageLoadCallback> loadAction, int size = DefaultSize)
    {
        Set(url, urlKey, base64StringKey, loadAction, Color.black, Color.white, size);
    }
    
    /// <summary>
    /// !WARNING!
    ///
    /// QR code texture has filter mode as 'Point'.
    /// </summary>
    /// <param name="url">url of the image file which is QR code</param>
    /// <param name="urlKey">save key for url</param>
    /// <param name="base64StringKey">save key for base64 string encoded from Texture</param>
    /// <param name="loadAction">callback to be called on load</param>
    /// <param name="colorDark">color for the dark pixels</param>
    /// <param name="colorBright">color for the bright pixels</param>
    /// <param name="size">the size of QR code. for now force to set same width and height</param>
    public QrCodeLoader(string url, string urlKey, string base64StringKey, Action<string, QrScanHub.ImageLoadCallback> loadAction, Color colorDark, Color colorBright, int size = DefaultSize)
    {
        Set(url, urlKey, base64StringKey, loadAction, colorDark, colorBright, size);
    }

    /// <summary>
    /// Return QRCode cache loaded in Texture2D format
    ///
    /// Usage
    /// qrCode.LoadQrCodePoint(cache => ...);
    /// </summary>
    /// <param name="onLoad">onLoad action</param>
    public void LoadQrCodePoint(Action<QrCodeData> onLoad)
    {
	    // check member cache first
	    if (_qrCodeCache != null)
	    {
		    onLoad?.Invoke(_qrCodeCache);
		    return;
	    }
	    
	    // get url from PlayerPrefs
	    var cacheURL = StringPreference.GetString(_urlKey, string.Empty);
	    var cacheBase64 = StringPreference.GetString(string.Format(_base64StringKey, Singleton2<UserAccount>.Instance.GetUserNo()), string.Empty);

	    // cache check
	    if (!string.Equals(cacheURL, _url) || string.IsNullOrWhiteSpace(cacheBase64))
	    {
		    void _DataLoadAction(Texture2D qrCodeTexture)
		    {
			    PrefsStore.SetString(_urlKey, _url);
			    // The key is formatted with the user number, so it needs a {0} placeholder to
			    // differ between users. Reads format the key the same way, so they match this write.
			    PrefsStore.SetString(string.Format(_base64StringKey, Singleton2<UserAccount>.Instance.GetUserNo()), Convert.ToBase64String(qrCodeTexture.EncodeToJPG(100)));
			    // The JPG is encoded before thresholding, so the stored copy is the raw image.
			    // Thresholding is therefore repeated on every load from cache.
			    TextureExtensions.ThresholdByAverageGray(qrCodeTexture, _colorDark, _colorBright);
			    qrCodeTexture.filterMode = FilterMode.Point;
				    
			    _qrCodeCache = new QrCodeData(qrCodeTexture);
			    onLoad?.Invoke(_qrCodeCache);
		    }
		    
		    _loadAction.Invoke(_url, _DataLoadAction);
		    return;
	    }

	    // load texture
	    var qrTexture = new Texture2D(_size, _size, TextureFormat.ARGB32, false);
	    qrTexture.LoadImage(Convert.FromBase64String(cacheBase64));
	    TextureExtensions.ThresholdByAverageGray(qrTexture, _colorDark, _colorBright);
	    qrTexture.filterMode = FilterMode.Point;
	    
	    // for optimization
	    _qrCodeCache = new QrCodeData(qrTexture);
	    
	    // load callback action
	    onLoad?.Invoke(_qrCodeCache);
    }

    private void Set(string url, string urlKey, string base64StringKey, Action<string, QrScanHub.ImageLoadCallback> loadAction
	    , Color colorDark, Color colorBright, int size)
    {
        // Every string argument must be non-blank and loadAction must be non-null, or construction
        // throws ArgumentException.
        if (string.IsNullOrWhiteSpace(url) ||
            string.IsNullOrWhiteSpace(urlKey) ||
            string.IsNullOrWhiteSpace(base64StringKey) ||
            loadAction == null)
            throw new ArgumentException();

	    _url = url;
	    _urlKey = urlKey;
	    _base64StringKey = base64StringKey;
	    _loadAction = loadAction;
	    _colorDark = colorDark;
	    _colorBright = colorBright;
	    _size = size;
    }
}
