/*
 * Keeps one parent object per window layer and routes every open, close, lookup and broadcast
 * request to a PopupManager that each controller instance creates for itself. Opening a popup
 * picks the parent for the requested layer, asks the manager to create the popup under it,
 * attaches the close callback, then closes the in-game table snap menu if one is registered.
 * Closing by type looks the popup up through the manager and calls the popup's own ClosePopup.
 * DestroyPopup instead closes the popup's sub-popups by index before having the manager close and
 * release it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    ///
    /// 전체화면팝업 컨트롤러
    ///   여러 전체화면 팝업을 열 수있다.
    ///
    /// </summary>
    public class TablePopupController : MonoBehaviour
    {
        /// <summary>
        /// Parents for the Bottom, Normal and TopMost layers, picked by GetChildObject; OpenPopup
        /// fails and logs when the picked one is not valid.
        /// </summary>
        [SerializeField] private GameObject _bottom_obj;
        [SerializeField] private GameObject _normal_obj;
        [SerializeField] private GameObject _top_most_obj;
        
        // 팝업을 제거함
        public bool DestroyPopup(long seq_id, BasePopupMonoBehaviour behaviour, bool is_silent = false)
        {
            // Sub-popups are closed first, each by its index, and always with false as the second
            // argument, so they are not silenced even when is_silent is true.
            List<int> sub_list = behaviour.GetSubPopups();
            for(int i = 0; i < sub_list.Count; i++)
            {
                _controller.TryCloseTopPopup(sub_list[i], false);
            }
            
            // The caller's is_silent flag applies only to this popup, and the manager's result is
            // returned as is.
            return _controller.ClosePopupAndRelease(seq_id, behaviour, is_silent);
        }
        

        // 팝업을 여러개 닫기
        public void ClosePopups(int start_index, int end_index, bool is_silent = false)
        {
            // The index range is passed to the manager unchanged; how its bounds are read is up to
            // the manager.
            _controller.CloseFilteredPopups(start_index, end_index, is_silent);
        }

        // 전체화면 팝업을 꺼버림
        public bool ForceClosePopup(PopupType2 name)
        {
            // FindPopup, GetPopup, FindPopupById and LookupPopup all make the same GetPopupOfType
            // call on the manager.
            BasePopupMonoBehaviour behaviour = FindPopup(name);
            if(behaviour == null)
                return false;

            // Closes with the flag set to true and returns true once a pop-up was found and
            // closed.
            behaviour.ClosePopup(true);
            return true;
        }
        
        // 가장 위에있는 팝업을 얻는다
        public BasePopupMonoBehaviour PeekTopMostPopup()
        {
            return _controller.GetTopPopup();
        }
        
        /// <summary>
        /// Any layer other than Bottom or TopMost falls to the Normal parent; for example,
        /// WindowLayer.Normal and an undefined value both return _normal_obj.
        /// </summary>
        private GameObject GetChildObject(WindowLayer controller)
        {
            switch (controller)
            {
                case WindowLayer.Bottom:
                    return _bottom_obj;
                case WindowLayer.TopMost:
                    return _top_most_obj;
                case WindowLayer.Normal:
                default:
                    return _normal_obj;
            }
        }

        // 전체화면팝업 가져옴
        public BasePopupMonoBehaviour GetPopup(PopupType2 name)
        {
            return _controller.GetPopupOfType(name);
        }
        
        // 현재 팝업을 사용 사용유무 상관없이 얻어옴
        public BasePopupMonoBehaviour FindPopup(PopupType2 name)
        {
            return _controller.GetPopupOfType(name);
        }

        // 특정 팝업에게 명령을 내림
        public void Publish<TParam1, TParam2>(Action<BasePopupMonoBehaviour, TParam1, TParam2> action, TParam1 param1, TParam2 param2, PopupType2[] name_list)
        {
            // A null name_list throws when the loop starts, while a null action only makes every
            // name be skipped.
            foreach (PopupType2 name in name_list)
            {
                var p = GetPopup(name);
                if(!UnityExtensions.IsValid(p) || action == null)
                    continue;

                action(p,param1, param2);
            }
        }
                
        // 최상위 팝업 인덱스 얻음
        public int GetTopMostPopupIndex()
        {
            return _controller.GetTopPopupIdx();
        }

        // 전체화면 팝업을 꺼버림
        public bool ClosePopup(PopupType2 name)
        {
            // Passes false, whereas ForceClosePopup passes true for the same lookup.
            BasePopupMonoBehaviour behaviour = GetPopup(name);
            if(behaviour == null)
                return false;

            behaviour.ClosePopup(false);
            return true;
        }
        
        // 특정 이름의 가장 최상위 팝업 삭제
        public bool TryForceClosePopup(PopupType2 name)
        {
            BasePopupMonoBehaviour behaviour = FindPopupById(name);
            if (behaviour == null)
                return true;

            // Same lookup and true argument as ForceClosePopup.
            behaviour.ClosePopup(true);
            return true;
        }
        
        // 특정 이름의 가장 최상위 팝업 닫음
        public bool TryClosePopup(PopupType2 name)
        {
            BasePopupMonoBehaviour behaviour = FindPopupById(name);
            if (behaviour == null)
                return true;

            behaviour.ClosePopup(false);
            return true;
        }

        // 위험함. 사용전 DetailCheck
        public BasePopupMonoBehaviour FindPopupById(PopupType2 name)
        {
            return _controller.GetPopupOfType(name);
        }
        
        // 최상위 팝업 가져옴
        public BasePopupMonoBehaviour GetTopMostPopup()
        {
            return _controller.GetTopPopup();
        }
        
        
        // 전체화면 팝업을 나타냄
        public bool OpenPopup(HSVariant2 name, WindowLayer controller = WindowLayer.Normal, Action close_callback = null)
        {
            // The layer decides which of the three parents the new popup is created under.
            GameObject parent = GetChildObject(controller);
            if (!UnityExtensions.IsValid(parent))
            {
                Logger.LogError("TablePopupController", "popup parent is null");
                return false;
            }

            // The controller passes itself to the manager, and the created popup comes back
            // through the out parameter.
            ShowPrefabResult result = _controller.CreatePopup(
                name,
                parent,
                out BasePopupMonoBehaviour db,
                this);

            // On failure the log names the prefab path and the result, and no callback is
            // attached.
            if (result != ShowPrefabResult.Succeeded)
            {
                Logger.LogError("TablePopupOpenController", "Failed to open popup {0} due to {1}.", BundleExtensions.GetPrefabPath(name, null), result.ToString());
                return false;
            }

            // Assigned after creation, so a null default leaves the popup with no close callback.
            db.close_callback = close_callback;

            // 인게임 스낵바 숨기는 손실 제거
            InGameTableSnap snap = Singleton2<GameViewRegistry>.Instance.GetTableSnap();
            if (snap != null)
                snap.CloseMenu(false);
            
            return true;
        }
        
        // 최상위 팝업 닫음 2
        public bool CloseTopMostPopup(int index, bool is_silent)
        {
            // Unlike DestroyPopup's sub-popup loop, the caller's is_silent flag is forwarded here.
            return _controller.TryCloseTopPopup(index, is_silent);
        }
        
        // 일치하는 팝업리스트 얻음
        public List<BasePopupMonoBehaviour> GetPopups(PopupType2 name)
        {
            // Returns every popup of the type, where GetPopup returns a single one.
            return _controller.GetPopupsOfType(name);
        }
     
        // 위험함. 사용전 DetailCheck
        public BasePopupMonoBehaviour LookupPopup(PopupType2 name)
        {
            return _controller.GetPopupOfType(name);
        }
        
        // 전체화면팝업 팝업 개수
        public int GetPopupCount()
        {
            return _controller.GetCount();
        }
        
        // 특정 전체화면 팝업을 돌림
        public void Publish(Action<BasePopupMonoBehaviour> action, PopupType2[] name_list)
        {
            foreach (PopupType2 name in name_list)
            {
                // Popups that are missing or not valid are skipped, so the action runs only on the
                // names that resolve.
                var p = GetPopup(name);
                if(!UnityExtensions.IsValid(p) || action == null)
                    continue;

                action(p);
            }
        }
        
        // 특정 팝업에게 명령을 내림
        public void Publish<TParam>(Action<BasePopupMonoBehaviour, TParam> action, TParam param, params PopupType2[] name_list)
        {
            foreach (PopupType2 name in name_list)
            {
                var p = GetPopup(name);
                if(!UnityExtensions.IsValid(p) || action == null)
                    continue;

                action(p, param);
            }
        }

        // 특정 타입의 팝업을 얻음
        public bool TryGetPopup<T>(PopupType2 name, out T popup) where T : BasePopupMonoBehaviour
        {
            // The manager both finds the popup by type and casts it to T, and it reports success
            // through the returned bool.
            return _controller.TryGetPopupByType<T>(name, out popup);
        }

        /// <summary>
        /// Created with the component, and every method above reads or changes popup state only
        /// through this manager.
        /// </summary>
        PopupManager _controller = new PopupManager();
    }
}
