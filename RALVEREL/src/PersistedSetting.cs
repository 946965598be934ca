using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Stored setting whose instances with the same key stay in sync through a hub shared by every
/// PersistedSetting of the same T.
/// </summary>
public abstract class PersistedSetting<T>
{
    private static readonly ValueChangeHub<T> _internalEvent = new ValueChangeHub<T>();

    /// <summary>
    /// 저장할 키
    /// </summary>
    private bool _useKeyFunc; // KeyFunc의 사용 여부
    private string _key;
    private Func<string> _getKeyFunc;
    protected string Key
    {
        // With a key function the key is read on every access, so it can change over time.
        get => _useKeyFunc ? _getKeyFunc?.Invoke() : _key;
    }

    /// <summary>
    /// 키값이 바뀌는 경우 지원하기 위한 생성자
    /// </summary>
    public PersistedSetting(Func<string> keyFunc, bool autoSave, T defaultValue = default)
    {
        // Registered before the initial value is applied; the hub holds only weak references, so
        // registering keeps no setting alive.
        _internalEvent.Register(this);

        _useKeyFunc = true;
        _getKeyFunc = keyFunc;
        _autoSave = autoSave;

        ApplyInitialValue(defaultValue);
    }
    
    
    
    /// <summary>
    /// 설정 값이 변경될 때 호출되는 이벤트
    /// </summary>
    public readonly UnityEvent<T> OnValueChanged = new UnityEvent<T>();

    
    
    /// <summary>
    /// UserSettings 값이 변경될때는 Settings리스트를 조회하여 키가 같은 항목을 찾아 동기화 한다.
    /// </summary>
    private void OnChangeUserSettingsValue(string key, T value)
    {
        // Throws when Key is null, as it is when a key function is missing or returns null.
        if (!Key.Equals(key))
            return;
        
        // Saves only when the value differs, but listeners are called either way.
        if (!_value.Equals(value))
        {
            _value = value;
            if (_autoSave)
                Save();
        }

        OnValueChanged?.Invoke(value);
    }
    
    public PersistedSetting(string key, bool autoSave, T defaultValue = default)
    {
        _internalEvent.Register(this);

        _useKeyFunc = false;
        _key = key;
        _autoSave = autoSave;

        ApplyInitialValue(defaultValue);
    }
    /// <summary>
    /// 설정의 실제 값
    /// </summary>
    protected T _value;
    public T Value
    {
        get => _value;
        set
        {
            // The setter does not check for equality, so setting the same value still saves and
            // notifies every setting with this key, this one included.
            _value = value;
            if (_autoSave) Save();

            // 값이 변경되는 경우 설정 리스트 참조하여 같은 키를 가진 설정 값도 동기화 해준다.
            _internalEvent?.NotifyAll(Key, value);
        }
    }
    
    /// <summary>
    /// 설정 값이 바뀔 때 자동 저장할 것인지 여부
    /// </summary>
    protected bool _autoSave;

    /// <summary>
    /// 설정 데이터 저장
    /// </summary>
    public abstract void Save();

    /// <summary>
    /// 설정 데이터 불러오기
    /// </summary>
    public abstract void ApplyInitialValue(T defaultValue);

    /// <summary>
    /// 설정 값이 변경될 때 동기화 하기 위해 등록 합니다.
    /// </summary>
    private class ValueChangeHub<TValue>
    {
        /// <summary>
        /// Weak references let settings that are no longer used be collected; their dead entries
        /// are pruned on register and notify.
        /// </summary>
        private readonly List<WeakReference<PersistedSetting<TValue>>> _l = new List<WeakReference<PersistedSetting<TValue>>>();

        public void Register(PersistedSetting<TValue> setting)
        {
            RemoveEmpty();
            _l.Add(new WeakReference<PersistedSetting<TValue>>(setting));
        }

        /// <summary>
        /// 등록된 설정들에게 값이 변경되었음을 알려준다.
        /// </summary>
        public void NotifyAll(string key, TValue value)
        {
            // Walks backwards so RemoveAt does not skip the next entry.
            for (var i = _l.Count - 1; i >= 0; i--)
            {
                if (!_l[i].TryGetTarget(out var target))
                {
                    _l.RemoveAt(i);
                    continue;
                }

                target.OnChangeUserSettingsValue(key, value);
            }
        }

        private void RemoveEmpty()
        {
            for (var i = _l.Count - 1; i >= 0; i--)
            {
                if (!_l[i].TryGetTarget(out _))
                {
                    _l.RemoveAt(i);
                }
            }
        }
    }
}
