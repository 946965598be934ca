/*
 * Lets other code or UI events fire a Button's click handlers; all four public methods do the same
 * thing.
 */
using UnityEngine;
using Loxodon.Framework.Binding;
using UnityEngine.UI;

public class GGInvokeButton : MonoBehaviour
{
    [SerializeField] private Button _button;

    public void ClickButton(){
        // Unity's overloaded null check also treats a destroyed Button as missing, so the call
        // becomes a no-op.
        if (_button != null && _button.onClick != null)
        {
            _button.onClick.Invoke();
        }
    }

    public void Invoke(){
        if (_button != null && _button.onClick != null)
        {
            _button.onClick.Invoke();
        }
    }

    public void TriggerClick(){
        if (_button != null && _button.onClick != null)
        {
            _button.onClick.Invoke();
        }
    }

    public void PressButton(){
        if (_button != null && _button.onClick != null)
        {
            _button.onClick.Invoke();
        }
    }
}
