/*
 * Extends Unity's InputField with select, enable and disable events that pass the field itself,
 * emoji stripping on every value change, a text cursor while hovered, and per-frame toggling of
 * optional child decorations. Awake wires the value-changed filter and submit deselection, then
 * looks up the children by path. LateUpdate keeps those children in step with focus and text
 * length. The cursor texture loaded on the first hover is released in OnDestroy.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GGInputField : InputField
{
    /// <summary>
    /// Raised from OnSelect after the base selection logic runs, passing this field so one listener
    /// can serve several fields.
    /// </summary>
    public UnityEvent<GGInputField> onSelect { get; } = new UnityEvent<GGInputField>();

    /// <summary>
    /// Backing events behind onEnable/onDisable and the Get...Backing/Source methods, which all
    /// return these same two instances; they are raised from OnEnable and OnDisable.
    /// </summary>
    readonly UnityEvent<GGInputField> _onEnable = new UnityEvent<GGInputField>();
    readonly UnityEvent<GGInputField> _onDisable = new UnityEvent<GGInputField>();

    /// <summary>
    /// When set, LateUpdate shows the btn_delete child whenever the field holds text.
    /// </summary>
    [SerializeField]
    bool _useDelete;

    Transform _selected_bg;
    Transform _cancel_tr;
    Transform _icon_tr;

    private static readonly Regex emoziRegex = new Regex(@"(\u00a9|\u00ae|\ud83c[\ud000-\udfff]|\ud83d[\ud000-\udfff]|\ud83e[\ud000-\udfff])");

    /// <summary>
    /// When true, RemoveEmoji strips matches; when false, the text is left as typed.
    /// </summary>
    [SerializeField]
    bool _isEmoji = true;

    public string Trimmed
    {
        // Only zero-width spaces at either end are removed; any between other characters stay.
        get { return text.Trim('\u200B'); }
    }

    #region window api
    Texture2D _textCursor;
    #region 웹지엘 UI 핸들링

    public void Deactivate(bool clearText)
    {
        // Listeners are told of the cleared value explicitly, and focus is released only if the
        // field holds it.
        if (clearText)
        {
            text = string.Empty;
            onValueChanged?.Invoke(text);
        }

        if (isFocused)
            DeactivateInputField();
    }

    /// <summary>
    /// Sets the text to the value with every match removed, e.g. "a©b" becomes "ab"; the result has
    /// no match, so another pass over it changes nothing.
    /// </summary>
    private void RemoveEmoji(string value)
    {
        if (_isEmoji && emoziRegex.IsMatch(value))
        {
            text = emoziRegex.Replace(value, string.Empty);
        }
    }

    public void OnClearText()
    {
        text = "";
        onValueChanged?.Invoke(text);
        // Refocuses the field so typing can resume right after the clear.
        ActivateInputField();
    }

    /// <summary>
    ///   <para>First method called after object is instantiated this same object is used by other menthods of the InputField class to manipulate the value of the InputField.</para>
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        // Every value change runs through the emoji filter.
        onValueChanged.AddListener(OnTextChanged);
        onSubmit.AddListener(data =>
        {
            // Submitting clears the EventSystem selection, which deselects the field; the empty
            // catch ignores any exception here, such as when no EventSystem exists.
            try
            {
                EventSystem.current.SetSelectedGameObject(null);
            }
            catch { }
        });

        _selected_bg = transform.Find("selected_bg");
        // Falls back to the selected_icn child when selected_bg is absent; all three children are
        // optional and each later use checks IsValid.
        if (UnityExtensions.IsValid(_selected_bg) == false)
        {
            _selected_bg = transform.Find("selected_icn");
        }

        _cancel_tr = transform.Find("btn_delete");
        _icon_tr = transform.Find("unselected_bg/icon");

        if (UnityExtensions.IsValid(_cancel_tr))
        {
            // Hidden at start; LateUpdate decides its visibility from then on.
            _cancel_tr.gameObject.SetActive(false);
        }
    }

    public override void OnPointerEnter(PointerEventData eventData)
    {
        // Loaded from Resources once, on the first hover, then reused; the hotspot is the texture
        // centre, e.g. (16, 16) for a 32×32 image.
        if (UnityExtensions.IsValid(_textCursor) == false)
            _textCursor = Resources.Load<Texture2D>("text");

        Cursor.SetCursor(_textCursor, new Vector2(_textCursor.width / 2f, _textCursor.height / 2f), CursorMode.Auto);
        base.OnPointerEnter(eventData);
    }

    #endregion

    protected override void OnEnable()
    {
        base.OnEnable();
        onEnable?.Invoke(this);
    }

    protected override void LateUpdate()
    {
        base.LateUpdate();

        // Child toggling runs only in play mode.
        if (Application.isPlaying == false)
            return;

        if (UnityExtensions.IsValid(_selected_bg))
        {
            var newActive = isFocused;
            // SetActive is called only when the shown state differs from focus.
            if (newActive != _selected_bg.gameObject.activeSelf)
            {
                _selected_bg.gameObject.SetActive(newActive);
            }
        }

        //텍스트 삭제버튼이 들어갈 거라면..
        if (UnityExtensions.IsValid(_icon_tr))
        {
            // The icon shows only while the field is focused and its text is empty.
            _icon_tr.gameObject.SetActive(isFocused == true && text.Length <= 0);
        }

        if (UnityExtensions.IsValid(_cancel_tr))
        {
            _cancel_tr.gameObject.SetActive(_useDelete == true && text.Length > 0);
        }
    }
    /// <summary>
    /// This function is called when the behaviour becomes disabled or inactive.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        onDisable?.Invoke(this);
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        // Restores the default cursor when the pointer leaves.
        Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
        base.OnPointerExit(eventData);
    }

    protected override void OnDestroy()
    {
        if (UnityExtensions.IsValid(_textCursor))
        {
            // Releases the texture loaded in OnPointerEnter; the cursor is reset as well because
            // it may still be set if the field is destroyed while hovered.
            Resources.UnloadAsset(_textCursor);
            _textCursor = null;
        }

        Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
        base.OnDestroy();
    }

    public override void OnSelect(BaseEventData eventData)
    {
        base.OnSelect(eventData);
        onSelect?.Invoke(this);
    }
    #endregion

    private void OnTextChanged(string value)
    {
        RemoveEmoji(value);
    }

    #region 프로퍼티
    public UnityEvent<GGInputField> onEnable
    {
        get { return _onEnable; }
    }
    public UnityEvent<GGInputField> onDisable
    {
        get { return _onDisable; }
    }

    /// <summary>
    /// Returns the same instance as onEnable.
    /// </summary>
    public UnityEvent<GGInputField> GetEnableEventBacking()
    {
        return _onEnable;
    }

    public UnityEvent<GGInputField> GetDisableEventBacking()
    {
        return _onDisable;
    }

    /// <summary>
    /// Returns the same instance as onDisable and GetDisableEventBacking.
    /// </summary>
    public UnityEvent<GGInputField> GetDisableEventSource()
    {
        return _onDisable;
    }
    #endregion
}
