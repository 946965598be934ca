/*
 * Resizes this object's width by however much the child Text label's preferred width changes when
 * Init sets new text. Awake finds the Text and Image children by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIChipText : MonoBehaviour
{
    private Text _text;
    private GameObject _goImage;  

    void Awake()
    {
        Transform _trs = null;

        //트랜스폼 찾기

        //컴포넌트 찾기

        if (null != (_trs = this.gameObject.transform.Find("Text")))
        {
            _text = _trs.GetComponent<Text>();
        }

        //트랜스폼 찾기

        //컴포넌트 찾기

        if (null != (_trs = this.gameObject.transform.Find("Image")))
        {
            _goImage = _trs.gameObject;
        }
    }
    public void Init(string setMsg)
    {
        // Does nothing unless Awake found both children.
        if (null == _text || null == _goImage)
        {
            return;
        }

        // The width is measured before the text changes so that only the difference is applied:
        // going from 40 to 65 widens the object by 25.
        float cur = _text.preferredWidth;

        _text.text = setMsg;

        float resize = _text.preferredWidth - cur;

        gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(gameObject.GetComponent<RectTransform>().sizeDelta.x + resize,
                                                                         gameObject.GetComponent<RectTransform>().sizeDelta.y);
    }

}
