/*
 * Base for asset loaders that track a LoadState and an address key. SetAddressKey sets the state
 * to Cancel if a load is running, or to Init otherwise, then stores the key and release flag and
 * adds the completion listener. Load sets Loading. The completion listener removes the loader from
 * the ImageLoader singleton only when the state is Complete, while OnDestroy always removes it;
 * both leave the state at None.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    /// <summary>
    /// 에셋번들 로드를 위한 기본 클래스
    /// </summary>
    public abstract class LoaderAddressable : MonoBehaviour
    {
        public bool IsRelease { get; private set; }

        public enum LoadState
        {
            None,
            Init,       // load를 위한 기본 셋팅.
            Loading,    // 로딩 중.
            Complete,   // 로딩 완료.
            Fail,       // 로딩 실패.
            Cancel,     // 로딩 취소.
        }

        public LoadState State { get; protected set; }

        protected readonly UnityEvent OnLoadComplete = new UnityEvent();
        protected readonly UnityEvent OnLoadFailed = new UnityEvent();

        /// <summary>
        /// 에셋번들 로드 요청
        /// </summary>
        public virtual void Load()
        {
            State = LoadState.Loading;
        }

        protected virtual void OnDestroy()
        {
            Singleton2<ImageLoader>.Instance.RemoveLoader(this);
            State = LoadState.None;
        }

        /// <summary>
        /// 로딩 취소 요청
        /// </summary>
        public virtual void Cancel()
        {
            State = LoadState.Cancel;
        }
        
        /// <summary>
        /// 번들 즉시 로드 가능할 때 true를 반환한다
        /// </summary>
        public virtual bool PreLoad()   {
            return false;
        }

        public string AddressKey { get; private set; }

        /// <summary>
        /// AddressKey is null until SetAddressKey runs, so calling this first throws
        /// NullReferenceException.
        /// </summary>
        public bool IsEquals(string addressKey)
        {
            return AddressKey.Equals(addressKey);
        }

        public void SetAddressKey(string address_key, UnityAction load_complete, bool is_release)
        {
            if (State == LoadState.Loading) {
                State = LoadState.Cancel;
            }else {
                State = LoadState.Init;
            }
            
            AddressKey = address_key;
            IsRelease = is_release;
            // Listeners accumulate: each call adds load_complete without removing earlier ones, so
            // reusing a loader keeps all previous callbacks registered.
            OnLoadComplete.AddListener(load_complete);
        }

        protected virtual void OnLoadComplteListener()
        {
            if (State == LoadState.Complete) {
                Singleton2<ImageLoader>.Instance.RemoveLoader(this);
            }
            State = LoadState.None;
        }
    }
}
