/*
 * Check-box style control whose checked state is just whether _check_obj is active. Clicks flip
 * that state and raise OnClick, while InitCheck sets it without raising anything.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class GGCheckButton : MonoBehaviour
{
    [SerializeField]
    private GameObject _check_obj;

    public UnityEvent OnClick;

    #region GGCheck_Func
    public void InitCheck(bool _state) { _check_obj.SetActive(_state); }

    public void OnClickBtn()
    {
        _check_obj.SetActive(!_check_obj.activeSelf);
        OnClick?.Invoke();
    }

    /// <summary>
    /// Raises OnClick even when the state does not change, unless _skip_evnt is true.
    /// </summary>
    public void SetCheck(bool _state, bool _skip_evnt = false) 
    { 
        _check_obj.SetActive(_state);
        if (_skip_evnt) return;
        OnClick?.Invoke(); 
    }

    public void ToggleCheckState()
    {
        _check_obj.SetActive(!_check_obj.activeSelf);
        OnClick?.Invoke();
    }

    public bool IsCheckActive() { return _check_obj.activeSelf; }

    public bool IsCheck() { return _check_obj.activeSelf; }
    #endregion
}
