/*
 * Keeps a first-in, first-out queue of LoaderSprite components attached to UI Images and starts
 * their loads one at a time. The queue methods attach or reuse a LoaderSprite on the image, give
 * it an address key, callback and flag, and append it to _list. Asking again for the address a
 * loader already holds only calls PreLoad. Each call to SetProgress or ProcessCurrentLoader
 * advances the queue: it waits while the current loader is Loading or Cancel, clears it on
 * Complete or Fail, then dequeues the next loader and calls Load if it is in Init. The static
 * initializers poll Addressables.InitializeAsync once per frame against a deadline and log the
 * outcome.
 */
using System;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using RALVEREL;
using RALVEREL.Rum;
using RALVEREL.UI;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Events;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;

public class ImageLoader : Singleton2<ImageLoader>  , IProgressReceiver, IValidatable
{
    /// <summary>
    /// Seconds the static initializers keep polling Addressables.InitializeAsync before logging a
    /// timeout; after that the loop simply stops watching the handle.
    /// </summary>
    private const float InitializingTimeout = 5f;

    /// <summary>
    /// The one loader whose load has been started, if any. The queue-advancing methods set it and
    /// clear it when it reaches Complete or Fail; the removal methods also clear it.
    /// </summary>
    private RALVEREL.LoaderAddressable _current;

    /// <summary>
    /// If the image already has a valid LoaderSprite with the same address, only PreLoad is called
    /// and nothing is queued. Otherwise that loader is withdrawn, re-keyed and appended, or a new
    /// one is added to the GameObject. It returns true on every path. Example: calling with "a" and
    /// then with "b" on the same Image leaves one component keyed "b", queued once.
    /// </summary>
    public bool QueueSpriteForAddress(string address, UnityEngine.UI.Image image, UnityAction onComplete, bool flag = false)
    {
        LoaderSprite loader = image.GetComponent<LoaderSprite>();
        if (UnityExtensions.IsValid(loader))
        {
            if (loader.IsEquals(address))
            {
                loader.PreLoad();
                return true;
            }

            // Withdrawing before re-keying keeps the same component from sitting in _list twice,
            // and from remaining _current under a key it no longer holds.
            RemoveFromQueue(loader);
        }
        else
        {
            loader = image.gameObject.AddComponent<LoaderSprite>();
        }

        loader.SetAddressKey(address, onComplete, flag);
        _list.Add(loader);
        return true;
    }

    /// <summary>
    /// Loaders waiting to start; index 0 is taken first.
    /// </summary>
    private readonly List<LoaderAddressable> _list = new();

    /// <summary>
    /// Same steps as QueueSpriteForAddress, but it returns false when the address already matches,
    /// so the caller can tell whether a load was queued.
    /// </summary>
    public bool TryQueueSpriteForAddress(string address, UnityEngine.UI.Image image, UnityAction onComplete, bool flag = false)
    {
        LoaderSprite loader = image.GetComponent<LoaderSprite>();
        if (UnityExtensions.IsValid(loader))
        {
            if (loader.IsEquals(address))
            {
                loader.PreLoad();
                return false;
            }

            RemoveFromQueue(loader);
        }
        else
        {
            loader = image.gameObject.AddComponent<LoaderSprite>();
        }

        loader.SetAddressKey(address, onComplete, flag);
        _list.Add(loader);
        return true;
    }

    /// <summary>
    /// Pops entries from the front until one whose PreLoad returns true; entries returning false
    /// are dropped. A destroyed entry ends the scan and yields null for this call, leaving the rest
    /// for later calls. An empty list also yields null.
    /// </summary>
    private LoaderAddressable DequeueNextLoader()
    {
        while (_list.Count > 0)
        {
            var next = _list[0];
            _list.RemoveAt(0);
            if (!UnityExtensions.IsValid(next))
            {
                return null;
            }

            if (next.PreLoad())
            {
                return next;
            }
        }

        return null;
    }

    /// <summary>
    /// Stops at the first of four conditions: deadline passed, OperationException set, done but
    /// invalid, or done and valid. The timeout is tested first, so an operation that finishes after
    /// the deadline is still reported as a timeout. Exceptions are sent to the RUM log, not to the
    /// caller.
    /// </summary>
    public static async UniTask InitializeAddressables()
    {
        try
        {
            var handle = Addressables.InitializeAsync();
            var deadline = DateTime.UtcNow.AddSeconds(InitializingTimeout);
            while (true)
            {
                if (deadline < DateTime.UtcNow)
                {
                    Logger.LogWarningRecorded("Addressables", "InitializeAsync Timeout");
                    break;
                }

                if (handle.OperationException != null)
                {
                    Logger.LogWarningRecorded("Addressables", "InitializeAsync Caught OperationException\n{0}", handle.OperationException);
                    break;
                }

                if (handle.IsDone)
                {
                    if (!handle.IsValid())
                    {
                        Logger.LogWarningRecorded("Addressables", "InitializeAsync Stopped with Invalid Operation");
                        break;
                    }

                    Logger.LogLine("Addressables", "InitializeAsync Done");
                    break;
                }

                await UniTask.DelayFrame(1);
            }
        }
        catch (Exception e)
        {
            ProjectExtensions.SendRumLogBatch(
                RumLogData.CreateAssetLog(AssetDefinitions.AssetLoaderType.Addressables, AssetDefinitions.LoadStage.Initialize, StepStatus.Exception).AddText("Type", "InitializeAsync").AddExceptionDetail(e), false
            );
        }
    }

    /// <summary>
    /// Same steps and return values as TryQueueSpriteForAddress.
    /// </summary>
    public bool TryQueueSpriteLoad(string address, UnityEngine.UI.Image image, UnityAction onComplete, bool flag = false)
    {
        LoaderSprite loader = image.GetComponent<LoaderSprite>();
        if (UnityExtensions.IsValid(loader))
        {
            if (loader.IsEquals(address))
            {
                loader.PreLoad();
                return false;
            }

            RemoveFromQueue(loader);
        }
        else
        {
            loader = image.gameObject.AddComponent<LoaderSprite>();
        }

        loader.SetAddressKey(address, onComplete, flag);
        _list.Add(loader);
        return true;
    }

    /// <summary>
    /// Same polling and logging as InitializeAddressables.
    /// </summary>
    public static async UniTask InitializeAddressablesAsync()
    {
        try
        {
            var handle = Addressables.InitializeAsync();
            var deadline = DateTime.UtcNow.AddSeconds(InitializingTimeout);
            while (true)
            {
                if (deadline < DateTime.UtcNow)
                {
                    Logger.LogWarningRecorded("Addressables", "InitializeAsync Timeout");
                    break;
                }

                if (handle.OperationException != null)
                {
                    Logger.LogWarningRecorded("Addressables", "InitializeAsync Caught OperationException\n{0}", handle.OperationException);
                    break;
                }

                if (handle.IsDone)
                {
                    if (!handle.IsValid())
                    {
                        Logger.LogWarningRecorded("Addressables", "InitializeAsync Stopped with Invalid Operation");
                        break;
                    }

                    Logger.LogLine("Addressables", "InitializeAsync Done");
                    break;
                }

                await UniTask.DelayFrame(1);
            }
        }
        catch (Exception e)
        {
            ProjectExtensions.SendRumLogBatch(
                RumLogData.CreateAssetLog(AssetDefinitions.AssetLoaderType.Addressables, AssetDefinitions.LoadStage.Initialize, StepStatus.Exception).AddText("Type", "InitializeAsync").AddExceptionDetail(e), false
            );
        }
    }

    /// <summary>
    /// A loader that is _current only has the field cleared; this method does not stop its load and
    /// does not search _list. Any other loader is removed from the queue if present, and unknown
    /// loaders are ignored.
    /// </summary>
    public void RemoveLoader(LoaderAddressable loader)
    {
        if (_current == loader)
        {
            _current = null;
            return;
        }

        if (_list.Contains(loader))
        {
            _list.Remove(loader);
        }
    }

    /// <summary>
    /// The progress argument is not read. Example: _current is Complete and the queue holds A,
    /// whose PreLoad returns false, then B. A is dropped, B becomes _current, and B.Load runs if B
    /// is in Init.
    /// </summary>
    public void SetProgress(float progress)
    {
        if (UnityExtensions.IsValid(_current))
        {
            switch (_current.State)
            {
                case LoaderAddressable.LoadState.Loading:
                case LoaderAddressable.LoadState.Cancel:
                    return;
                case LoaderAddressable.LoadState.Complete:
                case LoaderAddressable.LoadState.Fail:
                    _current = null;
                    break;
            }
        }

        try
        {
            // Unity's bool conversion also treats destroyed objects as missing.
            if (!_current)
            {
                _current = DequeueNextLoader();
            }

            if (!UnityExtensions.IsValid(_current))
            {
                _current = null;
                return;
            }

            // A dequeued loader that is not in Init is reported and stays as _current. Later calls
            // then wait on it while it is Loading or Cancel, and clear it once it is Complete or
            // Fail.
            if (_current.State != LoaderAddressable.LoadState.Init)
            {
                ProjectExtensions.SendRumLogBatch(RumLogData.CreateAssetLog(AssetDefinitions.AssetLoaderType.Addressables, AssetDefinitions.LoadStage.Load, StepStatus.Failed)
                                                            .AddText("Message", $"AddressKey:{_current.AddressKey} State:{_current.State}"), false);
                return;
            }

            _current.Load();
        }
        catch (Exception e)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateAssetLog(AssetDefinitions.AssetLoaderType.Addressables, AssetDefinitions.LoadStage.Load, StepStatus.Exception)
                                                     .AddExceptionDetail(e), false);
        }
    }

    /// <summary>
    /// Advances the queue with the same state handling as SetProgress; the time argument is not
    /// read.
    /// </summary>
    public void ProcessCurrentLoader(float time)
    {
        if (UnityExtensions.IsValid(_current))
        {
            switch (_current.State)
            {
                case LoaderAddressable.LoadState.Loading:
                case LoaderAddressable.LoadState.Cancel:
                    return;
                case LoaderAddressable.LoadState.Complete:
                case LoaderAddressable.LoadState.Fail:
                    _current = null;
                    break;
            }
        }

        try
        {
            if (!_current)
            {
                _current = DequeueNextLoader();
            }

            if (!UnityExtensions.IsValid(_current))
            {
                _current = null;
                return;
            }

            if (_current.State != LoaderAddressable.LoadState.Init)
            {
                ProjectExtensions.SendRumLogBatch(RumLogData.CreateAssetLog(AssetDefinitions.AssetLoaderType.Addressables, AssetDefinitions.LoadStage.Load, StepStatus.Exception)
                                                            .AddText("vm", string.Format("nickname", _current.AddressKey, _current.State)), true);
                return;
            }

            _current.Load();
        }
        catch (Exception e)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateAssetLog(AssetDefinitions.AssetLoaderType.Addressables, AssetDefinitions.LoadStage.Load, StepStatus.Succeeded)
                                                     .AddExceptionDetail(e), false);
        }
    }

    /// <summary>
    /// Same steps as the other queue methods, but it returns false on every path, so the result
    /// does not tell whether a load was queued.
    /// </summary>
    public bool RegisterSpriteAddress(string address, UnityEngine.UI.Image image, UnityAction onComplete, bool flag = false)
    {
        LoaderSprite loader = image.GetComponent<LoaderSprite>();
        if (UnityExtensions.IsValid(loader))
        {
            if (loader.IsEquals(address))
            {
                loader.PreLoad();
                return false;
            }

            RemoveFromQueue(loader);
        }
        else
        {
            loader = image.gameObject.AddComponent<LoaderSprite>();
        }

        loader.SetAddressKey(address, onComplete, flag);
        _list.Add(loader);
        return false;
    }

    /// <summary>
    /// Same behaviour as RemoveLoader; the queue methods call this to withdraw a loader before
    /// re-keying it.
    /// </summary>
    public void RemoveFromQueue(LoaderAddressable loader)
    {
        if (_current == loader)
        {
            _current = null;
            return;
        }

        if (_list.Contains(loader))
        {
            _list.Remove(loader);
        }
    }

    /// <summary>
    /// Same behaviour as RemoveLoader and RemoveFromQueue.
    /// </summary>
    public void ReleaseLoader(LoaderAddressable loader)
    {
        if (_current == loader)
        {
            _current = null;
            return;
        }

        if (_list.Contains(loader))
        {
            _list.Remove(loader);
        }
    }
}
