/*
 * Shows a text label with an optional "icon" child and fits the text through UiTextHelpers; hiding
 * the icon zeroes the text rect's offsets, and showing it applies offsets cached from the
 * icon-hide rect.
 */
using UnityEngine;
using UnityEngine.UI;

public class GGTextWithIcn : MonoBehaviour
{
    [SerializeField] private Text _text;
    [SerializeField] private RectTransform _text_for_iconhide;

    private Vector2 _min = Vector2.zero;
    private Vector2 _max = Vector2.zero;
    /// <summary>
    /// Makes Init capture the offsets only once, before SetText can overwrite them.
    /// </summary>
    private bool _init_yn = false;

    private void Init()
    {
        if (_init_yn) return;

        _init_yn = true;
        if (null != _text_for_iconhide)
        {
            _min = _text_for_iconhide.offsetMin;
            _max = _text_for_iconhide.offsetMax;
        }
    }

    public void Awake()
    {
        Init();
    }

    public void SetText(string text, float width, float height, float margin = 0, Transform parent = null, bool showIcon = true)
    {
        Transform target = (null == parent) ? this.gameObject.transform : parent;
        Transform icon = this.gameObject.transform.Find("icon");
        if (null != icon)
        {
            icon.gameObject.SetActive(showIcon);
        }
        if (null != _text_for_iconhide)
        {
            // Calling Init here covers SetText running before Awake.
            Init();
            _text.gameObject.GetComponent<RectTransform>().offsetMin = showIcon ? _min : Vector2.zero;
            _text.gameObject.GetComponent<RectTransform>().offsetMax = showIcon ? _max : Vector2.zero;
        }
        // Sizing is applied to the given parent if there is one, otherwise to this object's own
        // transform.
        UiTextHelpers.FitTextWithinParent(target, _text, text, width, height, margin);
    }
}
