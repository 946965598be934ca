/*
 * Base class for popups. Awake gives each instance a sequential index from a static counter, and
 * adds a SafeArea covering top and bottom when none is found. SetParam stores the parameter bundle
 * and its GC key, which ShowPopup, OnEndShowPopup and the keyed ResDataInfo read later. ShowPopup
 * logs an open event and activates the object. ClosePopup logs a close event and deactivates,
 * hands itself to the table popup controller if one was set or otherwise to the popup manager,
 * then runs the close callback unless destroying.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RALVEREL.Rum;
using AlraNo.Script.Core;
using tortenia;

namespace RALVEREL
{
    // 모든 Popup의 기본
    public abstract class BasePopupMonoBehaviour : MonoBehaviour, IResDataInfoReceiver
    {
        protected HSVariant2 _vParam;                    //popup 데이터

        private TablePopupController _tablePopupController;
            
        /// <summary>
        /// Shared by every popup type; each Awake takes the current value and then increments it,
        /// so indices run 0, 1, 2 in creation order.
        /// </summary>
        private static int _s_popup_idx;
        public int TourNo { get; protected set; }

        // 고유값
        protected long _gcKey;

        public Action close_callback { private get; set; }

        public virtual void Back()
        {
            OnClickClose();
        }

        public void SetTablePopupController(TablePopupController tablePopupController)
        {
            _tablePopupController = tablePopupController;
        }

        public abstract PopupType2 PopupType { get; }

        public virtual void ClosePopup(bool bDestory = false)
        {
            // Logging and deactivation run only while the object is active, so a second ClosePopup
            // skips them but still reaches the controller or manager below.
            if (gameObject.activeSelf == true)
            {
                ProjectExtensions.SendRumLogNow(RumLogData.CreateUiLog(LogEvent.RumCategory.Popup, LogEvent.RumAction.Close, StepStatus.Succeeded).AddText("Type", PopupType.ToString()), false);
                gameObject.SetActive(false);
            }

            if (_tablePopupController != null)
            {
                _tablePopupController.DestroyPopup(GetGCKey(), this, bDestory);
            }
            else
            {
                Singleton2<PopupManager3>.Instance.CloseWithSubPopups(GetGCKey(), this, false);
            }

            if (!bDestory)
            {
                close_callback?.Invoke();
            }
        }

        // Annotation : 팝업이 오픈될때 함께 띄울 서브 팝업들
        private List<int> _sub_popups = new List<int>();
        public List<int> GetSubPopups() => _sub_popups;

        public void AddSubPopup(BasePopupMonoBehaviour popup)
        {
            if (popup == null)
            {
                return;
            }
            _sub_popups.Add(popup.GetPopupIdx());
        }

        public PopupType2 GetPopupType()
        {
            return PopupType;
        }

        public virtual void SetParam(HSVariant2 vPopupData)
        {
            _vParam = vPopupData;

            if (BundleExtensions.HasGcKey(vPopupData))
            {
                // When the bundle has no key, _gcKey keeps its earlier value: 0 from construction,
                // or a key from a previous SetParam.
                _gcKey = BundleExtensions.GetGcKey(vPopupData, -1);    
            }
        }

        public HSVariant2 GetParam()
        {
            return _vParam;
        }
        
        private int _popup_idx = -1;
        public int GetPopupIdx() => _popup_idx;

        protected virtual void Awake()
        {
            _popup_idx = _s_popup_idx++;
            var safePanel = transform.GetComponentsInChildren<SafeArea>();
            // GetComponentsInChildren also checks this object itself, so a SafeArea on the root
            // already prevents adding another.
            if (safePanel.Length == 0)
            {
                SafeArea sa = gameObject.AddComponent<SafeArea>();
                sa.Top = true;
                sa.Bottom = true;
                sa.Left = false;
                sa.Right = false;
            }
        }
        
        public virtual void ResDataInfo(pk_encoder dataInfo){}

        public virtual void ResDataInfo(pk_encoder dataInfo, long GCKey) 
        {
            // Packets whose key differs from this popup's GC key are ignored; a match goes to the
            // single-argument overload that subclasses override.
            if(GCKey != GetGCKey()) return;

            ResDataInfo(dataInfo);
        } 

        protected virtual void OnDestroy() { }

        public string PathPrefab 
        {
            get
            {
                if (!BundleExtensions.HasPathPrefab(_vParam))
                    return string.Empty;

                return BundleExtensions.GetPrefabPath(_vParam, null);
            }
        }

        public virtual bool ShowPopup()
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateUiLog(LogEvent.RumCategory.Popup, LogEvent.RumAction.Open, StepStatus.Succeeded).AddText("Type", PopupType.ToString()), false);
            
            if (gameObject.activeSelf == false)
            {
                gameObject.SetActive(true);
            }

            return true;
        }

        public long GetGCKey()
        {
            return _gcKey;
        }
        
        public virtual void OnClickClose() { }

        public virtual void OnEndShowPopup()
        {
            // A packet stored under "pre_pk" is replayed through ResDataInfo when showing ends;
            // SetParam must have run first so _vParam is not null.
            if (_vParam.ContainsKey("pre_pk"))
            {
                ResDataInfo((pk_encoder)_vParam.Get("pre_pk"));
            }
        }

        public TablePopupController GetTablePopupController() => _tablePopupController;
    }

}
