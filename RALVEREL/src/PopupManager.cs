/*
 * Tracks open popups in a list ordered by when they were added, treating the last entry as the
 * top. New popups are created from a parameter bundle by loading a prefab under Resources
 * "UI/Popup". A cache from prefab path to popup type, filled after a successful instantiation,
 * lets a later request for the same path find an open popup of that type and apply the type's
 * display policy. Closing removes the popup from the list and destroys its object. It then hands
 * off to the sequence queue on PopupManager3, which can show the next queued popup once the list
 * is empty.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using System.Linq;
using RALVEREL;

public class PopupManager
{
    /// <summary>
    /// Prefab path to popup type. A path has no entry until one of its popups has been
    /// instantiated, so the first request for a path cannot be detected as a duplicate.
    /// </summary>
    private Dictionary<string, PopupType2> _typeCache = new Dictionary<string, PopupType2>();

    /// <summary>
    /// Open popups in the order added; GetTopPopup and GetTopPopupIdx read the last element.
    /// </summary>
    private List<RALVEREL.BasePopupMonoBehaviour> _lists = new List<RALVEREL.BasePopupMonoBehaviour>();

    #region UIPopup
    /// <summary>
    /// 팝업 인스턴스 생성
    /// </summary>
    public ShowPrefabResult CreatePopup(HSVariant2 vParam_, GameObject parent, out RALVEREL.BasePopupMonoBehaviour output, TablePopupController tablePopupController = null)
    {
        output = null;
        // The duplicate check runs only when the path is already cached and a valid popup of that
        // type is open.
        if (TryGetPopupTypeFromParam(vParam_, out var popupType))
        {
            if (TryGetPopupByType(popupType, out var popup))
            {
                // GetPopupShowPolicy returns only DoNotShow or Show. Show breaks out and creates
                // another instance. DoNotShow is not a listed case, so it reaches default and
                // returns Duplicated.
                switch (GetPopupShowPolicy(popupType))
                {
                    case PopupDisplayMode.Show:
                        break;
                    case PopupDisplayMode.CloseAndShow:
                        popup.ClosePopup(false);
                        break;
                    case PopupDisplayMode.None:
                    default:
                        return ShowPrefabResult.Duplicated;
                }
            }
        }

        if (vParam_ == null)
        {
            Logger.LogError("InstantiatePopupController", "CreatePopup - vParam_ is null");
            return ShowPrefabResult.EmptyParameter;
        }

        if (BundleExtensions.HasPathPrefab(vParam_) == false)
        {
            Logger.LogError("PopupController", "CreatePopup - vParam.IsExistKey(sourceObject_path) is false");
            return ShowPrefabResult.EmptyPath;
        }
        // The bundle's path is relative. For example, "Shop/Main" loads "UI/Popup/Shop/Main".
        string _prefabPath = BundleExtensions.GetPrefabPath(vParam_, null);
        GameObject prefabOri = (GameObject)Resources.Load($"UI/Popup/{_prefabPath}");
        if (prefabOri == null)
        {
            return ShowPrefabResult.NotExistPrefabInResources;
        }

        // The new object is parented under parent's transform, so parent must be non-null here.
        GameObject popupObj = GameObject.Instantiate(prefabOri, parent.transform);
        BasePopupMonoBehaviour popupController = popupObj.GetComponent<BasePopupMonoBehaviour>();
        if (popupController == null)
        {
            Logger.LogError("TablePopupController", "CreatePopup - 팝업 생성 실패");

            // DestroyImmediate removes the unusable object within the same frame instead of at the
            // end of it.
            GameObject.DestroyImmediate(popupObj);
            return ShowPrefabResult.FailToShow;
        }

        // Popup Type에 대한 캐싱
        CachePopupType(_prefabPath, popupController.GetPopupType());

        // Parameters and the optional view model are applied before the popup is registered and
        // shown.
        popupController.SetParam(vParam_);
        if (BundleExtensions.HasDataContext(vParam_))
        {
            // A popup that does not implement IPanelView silently ignores the data context.
            var viewmodel = popupController as IPanelView;
            viewmodel?.SetViewModel(BundleExtensions.GetDataContext(vParam_));
        }

        // Registering before ShowPopup means that if showing fails, ClosePopupAndRelease finds the
        // popup in the list and removes it.
        AddPopup(popupController, tablePopupController);

        if (popupController.ShowPopup() == false)
        {
            Logger.LogError("TablePopupController", "CreatePopup - 팝업 열기 실패");
            // Failure cleanup passes -1 as the callback key for the sequence queue.
            ClosePopupAndRelease(-1, popupController, false);
            return ShowPrefabResult.FailToShow;
        }

        popupController.OnEndShowPopup();

        // output is set only here. Every earlier return leaves it null.
        output = popupController;

        Singleton2<AnalyticsManager>.Instance.TrackEvent(new PopupRequest(output.GetPopupType().ToString()));
        return ShowPrefabResult.Succeeded;
    }

    /// <summary>
    /// 팝업 닫기
    /// </summary>
    public bool ClosePopupAndRelease(long lCallback_key, BasePopupMonoBehaviour item, bool sequenceExclusionExecute = false)
    {
        // Returns whatever Logger.LogError returns for a null item.
        if (item == null)
            return Logger.LogError("PopupManager", $"ClosePopup - item is null");

        // The popup is removed from the list before destruction. Unity's Destroy is deferred to
        // the end of the frame, so item.GetParam below still works.
        RemovePopup(item);

        DestroyPopupObject(item);

        HSVariant2 sourceObject = item.GetParam();

        if (sourceObject != null)
        {
            // A popup that belongs to a sequence dismisses itself in the queue and lets the next
            // one show.
            if (BundleExtensions.HasSeqPopup(sourceObject))
            {
                Singleton2<PopupManager3>.Instance.Seq.DismissAndShowNext(sourceObject);
            }
        }

        // Only when the last open popup has closed does the queue clear its current entry for this
        // key and show the next one.
        if (GetCount() == 0)
        {
            Singleton2<PopupManager3>.Instance.Seq.ClearCurrent(lCallback_key);
            Singleton2<PopupManager3>.Instance.Seq.ShowNextPopup(lCallback_key);
        }

        return true;
    }

    public void CloseAllPopups()
    {
        // Iterating a snapshot keeps enumeration valid if ClosePopup changes _lists.
        foreach (BasePopupMonoBehaviour popup in _lists.ToArray())
        {
            popup.ClosePopup(false);
        }
    }

    public bool TryCloseTopPopup(int popupIdx, bool isBack = false)
    {
        // Acts only on the top popup, and only when its index matches popupIdx. Otherwise it
        // returns false without closing anything.
        BasePopupMonoBehaviour popup = GetTopPopup();
        if (null == popup || !UnityExtensions.IsValid(popup))
            return false;

        if (popupIdx != popup.GetPopupIdx())
            return false;

        if (isBack)
        {
            // Back on these types is swallowed: the method returns true with the popup still open.
            // A message box with code MustExitTable or MTT_Ended is swallowed too, while other
            // message boxes fall through to Back.
            switch (popup.GetPopupType())
            {
                case PopupType2.MessageNotice_PreStart:
                case PopupType2.MessageNotice_BreakTime:
                case PopupType2.AssetBundle_Download_Popup:
                case PopupType2.WebAPKDownloading_Popup:
                case PopupType2.InGameBuyInAuthRequestPopup:
                case PopupType2.GGPassIntegration:
                    return true;
                case PopupType2.MessageBox:
                    MessageBoxPopup messageBox = popup as MessageBoxPopup;
                    if (messageBox != null)
                    {
                        PopupCode code = messageBox.Type;
                        if (code == PopupCode.MustExitTable || code == PopupCode.MTT_Ended)
                            return true;
                    }
                    break;
            }

            popup.Back();
        }
        else
        {
            // A non-back request closes through OnClickClose instead of Back.
            popup.OnClickClose();
        }

        return true;
    }

    public void CloseMessageBoxesOfType(PopupCode code, bool immediately = false)
    {
        // Popups of type MessageBox that are not MessageBoxPopup instances are skipped. The list
        // is built before any popup closes.
        List<MessageBoxPopup> messageBoxes = GetPopupsOfType<MessageBoxPopup>(PopupType2.MessageBox);
        for (int i = 0, count = messageBoxes.Count; i < count; i++)
        {
            if (messageBoxes[i].Type == code)
            {
                messageBoxes[i].ClosePopup(immediately);
            }
        }
    }

    public void CloseFilteredPopups(int tourNo, int tableNo, bool immediately = false)
    {
        List<BasePopupMonoBehaviour> closePopups = new List<BasePopupMonoBehaviour>();

        // When tourNo and tableNo are both 0, every popup is closed. Otherwise tableNo is never
        // compared and only tourNo filters. For example, with tourNo 7, a buy-in accept popup for
        // tour 3 or a top message box for tour 3 is kept, while all other popups close.
        for (int i = 0; i < _lists.Count; i++)
        {
            if (tourNo != 0 || tableNo != 0)
            {
                PopupType2 popupType = _lists[i].GetPopupType();
                if (popupType == PopupType2.Tournament_BuyInAuthorizationAccept)
                {
                    // GetComponent on the listed popup must find a BuyInAuthorizationAcceptPopup,
                    // or this dereference fails.
                    if (tourNo != _lists[i].GetComponent<BuyInAuthorizationAcceptPopup>().GetTourNo())
                        continue;
                }
                else if (popupType == PopupType2.TopMessgeBox && tourNo != _lists[i].GetComponent<BasePopupMonoBehaviour>().TourNo)
                {
                    continue;
                }
            }

            closePopups.Add(_lists[i]);
        }

        // Popups are closed only after collection, so closing cannot disturb the loop over _lists.
        for (int i = 0; i < closePopups.Count; i++)
        {
            closePopups[i].ClosePopup(immediately);
        }
    }

    public void CloseOtherPopupsOfType(PopupType2 popupType, BasePopupMonoBehaviour except, bool immediately = false)
    {
        // Every open popup of the type closes except the one instance passed as except, which may
        // be null to close all of them.
        List<BasePopupMonoBehaviour> popups = GetPopupsOfType(popupType);
        for (int i = 0; i < popups.Count; i++)
        {
            if (popups[i] != except)
            {
                popups[i].ClosePopup(immediately);
            }
        }
    }

    public PopupDisplayMode GetPopupShowPolicy(PopupType2 popupType)
    {
        // These five types get DoNotShow, which CreatePopup treats as Duplicated while one is
        // open. Every other type gets Show, which allows multiple instances.
        switch (popupType)
        {
            case PopupType2.InBox:
            case PopupType2.ClubMember:
            case PopupType2.ClubCounter:
            case PopupType2.ClubData:
            case PopupType2.InGameHandHistoryPopup:
                return PopupDisplayMode.DoNotShow;
            default:
                return PopupDisplayMode.Show;
        }
    }

    public bool AddPopup(BasePopupMonoBehaviour popup, TablePopupController tablePopupController = null)
    {
        // There is no duplicate check: adding the same instance twice lists it twice. The method
        // always returns true.
        _lists.Add(popup);
        popup.SetTablePopupController(tablePopupController);
        VerifyPopupContainerActivation();
        return true;
    }

    public bool RemovePopup(BasePopupMonoBehaviour popup)
    {
        // List.Remove drops only the first occurrence and returns false when the popup was not
        // listed.
        bool removed = _lists.Remove(popup);
        VerifyPopupContainerActivation();
        return removed;
    }

    public void DestroyPopupObject(BasePopupMonoBehaviour popup)
    {
        // Unity's overloaded null check also skips popups whose object is already destroyed.
        if (popup != null)
        {
            GameObject.Destroy(popup.gameObject);
        }
    }

    public int GetCount()
    {
        return _lists.Count;
    }

    public int GetPopupListCount()
    {
        return _lists.Count;
    }

    public BasePopupMonoBehaviour GetTopPopup()
    {
             if (GetCount() == 0)
        return null;

             // Returns the most recently added popup.
             return _lists[_lists.Count - 1];
    }

    public int GetTopPopupIdx()
    {
             // Returns -1 when no popup is open.
             if (GetCount() == 0)
                 return -1;

        return _lists[_lists.Count - 1].GetPopupIdx();
    }

    public bool TryParsePopupTypeName(string popupKey, out PopupType2 popupType)
    {
        popupType = PopupType2.None;
        // Null, blank or uncached keys give false with popupType set to None.
        if (string.IsNullOrWhiteSpace(popupKey) || !_typeCache.ContainsKey(popupKey))
        {
            return false;
        }

        popupType = _typeCache[popupKey];

        return true;
    }

    public void CachePopupType(string changedKey, PopupType2 popupType)
    {
        // The first type cached for a path wins; later types for the same path are ignored.
        if (!_typeCache.ContainsKey(changedKey)) _typeCache.Add(changedKey, popupType);
    }

    public bool TryGetPopupTypeFromParam(HSVariant2 sourceObject, out PopupType2 popupType)
    {
        popupType = PopupType2.None;
        // Gives false with None when the bundle has no prefab path.
        if (!BundleExtensions.HasPathPrefab(sourceObject))
        {
            return false;
        }

        return TryParsePopupTypeName(BundleExtensions.GetPrefabPath(sourceObject, null), out popupType);
    }

    public bool TryGetPopupByType(PopupType2 popupType, out BasePopupMonoBehaviour popupController)
    {
        popupController = GetPopupOfType(popupType);
        // Finds the earliest-added popup of the type, then reports whether it is still valid.
        return UnityExtensions.IsValid(popupController);
    }

    public bool TryGetPopupByType<T>(PopupType2 popupType, out T popupController) where T : BasePopupMonoBehaviour
    {
        popupController = GetPopupOfType<T>(popupType);
        return UnityExtensions.IsValid(popupController);
    }

    public BasePopupMonoBehaviour GetPopupOfType(PopupType2 popupType)
    {
        for (int i = 0; i < _lists.Count; i++)
        {
            if (_lists[i].GetPopupType() == popupType)
            {
                return _lists[i];
            }
        }

        return null;
    }


    public T GetPopupOfType<T>(PopupType2 popupType) where T : BasePopupMonoBehaviour
    {
        for (int i = 0; i < _lists.Count; i++)
        {
            if (_lists[i].GetPopupType() == popupType)
            {
                // Entries of the type that fail the cast or the validity check are skipped, and
                // the search continues.
                T popup = _lists[i] as T;
                if (popup != null && UnityExtensions.IsValid(popup))
                {
                    return popup;
                }
            }
        }

        return null;
    }

    public List<BasePopupMonoBehaviour> GetPopupsOfType(PopupType2 popupType)
    {
        List<BasePopupMonoBehaviour> popups = new List<BasePopupMonoBehaviour>();

        for (int i = 0; i < _lists.Count; i++)
        {
            if (_lists[i].GetPopupType() == popupType)
            {
                popups.Add(_lists[i]);
            }
        }

        return popups;
    }

    public List<T> GetPopupsOfType<T>(PopupType2 popupType) where T : BasePopupMonoBehaviour
    {
        List<T> popups = new List<T>();

        for (int i = 0; i < _lists.Count; i++)
        {
            if (_lists[i].GetPopupType() == popupType)
            {
                T popup = _lists[i] as T;
                // Unlike GetPopupOfType<T>, this does not check validity, only the cast.
                if (popup != null)
                {
                    popups.Add(popup);
                }
            }
        }

        return popups;
    }

    public int GetPopupCount(long gcKey)
    {
        // Counts open popups whose GC key equals gcKey.
        return _lists.Count(x => x.GetGCKey() == gcKey);
    }

    public bool TryGetPopupTypeOrPass(HSVariant2 sourceObject, out PopupType2 popupType)
    {
        popupType = PopupType2.None;

        // Unlike TryGetPopupTypeFromParam, a bundle without a path passes with true and None. The
        // result is false only when a path exists but is not cached.
        if (!BundleExtensions.HasPathPrefab(sourceObject))
        {
            return true;
        }

        return TryParsePopupTypeName(BundleExtensions.GetPrefabPath(sourceObject, null), out popupType);
    }
    #endregion

    #region Private Method
    private void VerifyPopupContainerActivation()
    {
    }
    #endregion
}
