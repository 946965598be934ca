/*
 * Turns a Button into an on/off toggle: each click flips a flag and pushes it to the Animator's
 * is_on bool. Reset fills both references from the same GameObject, where RequireComponent keeps
 * them present.
 */
using UnityEngine;
using UnityEngine.UI;


[RequireComponent(typeof(Button))]
[RequireComponent(typeof(Animator))]
public class GGToggleTrigger : MonoBehaviour
{
    [SerializeField] private Button _button = null;
    [SerializeField] private Animator _animator = null;

    private bool _isOn = false;

    public Button.ButtonClickedEvent OnClick => _button.onClick;

    public bool interactable
    {
        get => _button.interactable;
        set => _button.interactable = value;
    }

    public bool GetInteractable()
    {
        return _button.interactable;
    }

    public void SetInteractable(bool value)
    {
        _button.interactable = value;
    }

    public bool IsInteractable()
    {
        return _button.interactable;
    }

    public Button.ButtonClickedEvent GetClickedEvent()
    {
        return _button.onClick;
    }

    public Button.ButtonClickedEvent GetButtonClickEvent()
    {
        return _button.onClick;
    }

    public bool GetIsOn()
    {
        return _isOn;
    }

    public bool IsOn
    {
        get => _isOn;
        // Writes the Animator parameter on every assignment, even when the value is unchanged;
        // until the first set, the Animator keeps its own default.
        set
        {
            _isOn = value;

            _animator.SetBool("is_on", _isOn);
        }
    }

    // Use this for initialization
    void Start()
    {
        _button.onClick.AddListener(() =>
        {
            IsOn = !IsOn;
        });
    }

    /// <summary>
    /// Unity calls Reset in the editor when the component is added or reset.
    /// </summary>
    private void Reset()
    {
        _button = GetComponent<Button>();
        _animator = GetComponent<Animator>();
    }
}
