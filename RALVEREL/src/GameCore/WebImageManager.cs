/*
 * Queues image downloads by URL, hands cached sprites back at once, and merges receivers asking
 * for the same URL into one pending or running entry. Update prunes the cache every frame and,
 * when no download holds the slot, starts a coroutine for the oldest queued entry, so a new
 * download starts only after the previous one gives up the slot. The coroutine checks the cache
 * again, makes up to two requests, caches a successful texture by file name, and passes the result
 * to the entry's receivers through SendToReceivers, which also frees the slot. UnlinkReceiver
 * removes a receiver from the running and queued entries so it gets no callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace RALVEREL
{
    public class WebImageManager : FSMonoSingleton<WebImageManager>
    {
        /// <summary>
        /// Non-null while a download holds the slot, and Update starts no new download until
        /// SendToReceivers clears it.
        /// </summary>
        private Coroutine _webRequest;
        /// <summary>
        /// Entry now downloading; SetSprite adds later receivers for the same URL here instead of
        /// queuing the URL again.
        /// </summary>
        private LoadData _currentData;
        private TextureCache _spriteCacheContainer = new TextureCache(600f);
        /// <summary>
        /// Pending entries in arrival order, each URL at most once because SetSprite merges
        /// repeats.
        /// </summary>
        private List<LoadData> _loadDatas = new List<LoadData>();

        /// <summary>
        /// A blank file name returns without calling the receiver, and a cache hit calls Receive
        /// right away. Entries are merged by URL while the cache is keyed by file name, so a merged
        /// receiver is given the file name of the entry it joined.
        /// </summary>
        public void SetSprite(string url, ImageCacheReceiver receiver, string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return;
            }

            if (_spriteCacheContainer.TryGetEntry(fileName, out TextureSprite cached))
            {
                receiver.Receive(true, fileName, cached);
                return;
            }

            if (_currentData != null && _currentData.Url == url)
            {
                _currentData.ImageCacheReceivers.Add(receiver);
                return;
            }

            foreach (var data in _loadDatas)
            {
                if (data.Url == url)
                {
                    data.ImageCacheReceivers.Add(receiver);
                    return;
                }
            }

            // Appended at the end and taken from the front in Update, so downloads run first-in,
            // first-out.
            _loadDatas.Add(new LoadData
            {
                ImageCacheReceivers = new List<ImageCacheReceiver> { receiver },
                Url = url,
                FileName = fileName
            });
        }

        /// <summary>
        /// Entries left with no receivers stay queued and are still downloaded and cached.
        /// </summary>
        public void UnlinkReceiver(ImageCacheReceiver receiver)
        {
            if (_currentData != null && _currentData.ImageCacheReceivers.Contains(receiver))
            {
                _currentData.ImageCacheReceivers.Remove(receiver);
            }

            foreach (var data in _loadDatas)
            {
                if (data != null && data.ImageCacheReceivers.Contains(receiver))
                {
                    data.ImageCacheReceivers.Remove(receiver);
                }
            }
        }

        private void Update()
        {
            // Pruning runs every frame, even when nothing is queued.
            _spriteCacheContainer.PruneUnused();
            if (_loadDatas.Count == 0)
            {
                return;
            }

            if (_webRequest != null)
            {
                return;
            }

            var next = _loadDatas[0];
            _loadDatas.RemoveAt(0);
            // StartCoroutine runs the coroutine up to its first yield, and a cache hit ends in
            // SendToReceivers, which sets these fields to null. _webRequest is therefore kept only
            // while this download still holds the slot.
            _currentData = next;
            var routine = StartCoroutine(DownloadImage(next));
            if (_currentData == next)
            {
                _webRequest = routine;
            }
        }

        /// <summary>
        /// Receivers that fail UnityExtensions.IsValid are skipped, and an exception from one
        /// receiver is logged without stopping the rest. The slot is cleared after the loop so
        /// Update can start the next entry.
        /// </summary>
        private void SendToReceivers(bool success, LoadData loadData, string fileName, TextureSprite sprite)
        {
            foreach (var receiver in loadData.ImageCacheReceivers)
            {
                try
                {
                    if (UnityExtensions.IsValid(receiver))
                    {
                        receiver.Receive(success, fileName, sprite);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError("DownloadImage", "exception on SendToReceiver\n{0}", new object[] { ex });
                }
            }

            _webRequest = null;
            _currentData = null;
        }

        private IEnumerator DownloadImage(LoadData loadData)
        {
            // The same file name may have been cached since this entry was queued, and this path
            // ends before any yield.
            if (_spriteCacheContainer.TryGetEntry(loadData.FileName, out TextureSprite cached))
            {
                SendToReceivers(true, loadData, loadData.FileName, cached);
                yield break;
            }

            var error = string.Empty;
            // Two attempts, each followed by a 0.1 s wait unless it succeeds, so a full failure
            // takes up to about 2 × 60 s plus 0.2 s.
            for (var attempt = 0; attempt < 2; attempt++)
            {
                using (var request = UnityWebRequestTexture.GetTexture(loadData.Url))
                {
                    // UnityWebRequest.timeout is in seconds.
                    request.timeout = 60;
                    yield return ApiClient.SendWebRequestCoroutine(request);

                    try
                    {
                        if (request.isDone && request.result == UnityWebRequest.Result.Success)
                        {
                            if (request.downloadHandler is DownloadHandlerTexture handler)
                            {
                                var texture = handler.texture;
                                if (UnityExtensions.IsValid(texture))
                                {
                                    // LoadData.ToString gives FileName_Url, e.g. "avatar" and "u"
                                    // give "avatar_u".
                                    texture.name = loadData.ToString();
                                    SendToReceivers(true, loadData, loadData.FileName, _spriteCacheContainer.GetOrAddTexture(loadData.FileName, texture));
                                    yield break;
                                }
                            }
                        }

                        // Only a non-blank error replaces the kept one, so the last such error
                        // from either attempt is logged; a thrown exception replaces it with its
                        // full text.
                        if (!string.IsNullOrWhiteSpace(request.error))
                        {
                            error = request.error;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogWarning("DownloadImage", "download parse exception " + loadData.FileName + " " + ex.Message, Array.Empty<object>());
                        error = ex.ToString();
                    }

                    yield return new WaitForSeconds(0.1f);
                }
            }

            if (string.IsNullOrWhiteSpace(error))
            {
                Logger.LogError("DownloadImage", "failed to download with unknown issue...", Array.Empty<object>());
            }
            else
            {
                Logger.LogError("DownloadImage", "failed to download with error\n{0}", new object[] { error });
            }

            // Failure is reported only while the slot is still held, so receivers are not called
            // twice for one entry.
            if (_currentData != null || _webRequest != null)
            {
                SendToReceivers(false, loadData, loadData.FileName, null);
            }
        }

        [Serializable]
        public class LoadData
        {
            public List<ImageCacheReceiver> ImageCacheReceivers;
            public string FileName;
            public string Url;

            public override string ToString()
            {
                return FileName + "_" + Url;
            }
        }
    }
}
