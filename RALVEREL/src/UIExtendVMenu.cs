/*
 * Drives a vertical menu of UIButtons found under the "Texts" child. One Init overload sets the
 * labels, hides unused buttons and resizes the menu; another only recolours the buttons to mark
 * the selected index. The colours passed in are stored, so a later Init call without colours
 * reuses them.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIExtendVMenu : MonoBehaviour
{
    private Image _image;
    private Text _text;

    /// <summary>
    /// These defaults are replaced by the colours passed to any Init overload that takes them.
    /// </summary>
    public Color No_Selected_Color = new Color(0.6862745f, 0.6862745f, 0.6862745f);
    public Color Selected_Color = new Color(0.8901961f, 0.19215687f, 0.20392157f);


    /// <summary>
    /// Sets the menu height to the height of "Button1" times the count, for example 40 × 3 = 120,
    /// and keeps the width. It does nothing if either child is missing.
    /// </summary>
    private void ContentSize(int arrayHeight)
    {
        Transform tr = null;
        if (null == (tr = this.gameObject.transform.Find("Texts")))
        {
            return;
        }

        if (null == (tr = tr.Find("Button1")))
        {
            return;
        }

        var sub_h = tr.GetComponent<RectTransform>().rect.height * arrayHeight;

        var rectTransform = this.gameObject.GetComponent<RectTransform>();
        rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, sub_h);
    }

    /// <summary>
    /// Inactive buttons are included, so buttons hidden earlier can be shown again. With 2 labels
    /// and 4 buttons, buttons 0 and 1 are shown and given labels, and buttons 2 and 3 are hidden.
    /// </summary>
    private void Set_Buttons(string[] arrays, int selectedIndex, Color color, Color defaultColor)
    {
        var tr = transform.Find("Texts");

        if (tr == null) return;

        UIButton[] buttons = tr.GetComponentsInChildren<UIButton>(true);
        if (buttons == null) return;

        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].gameObject.SetActive(arrays.Length > i);
            if (arrays.Length > i)
            {
                buttons[i].Init(i == selectedIndex, color, defaultColor);
                buttons[i].SetText(arrays[i]);
            }

        }
    }
    public void Init(int selectedIndex)
    {
        Init(selectedIndex, Selected_Color, No_Selected_Color);
    }
    private void Start()
    {
        Transform tr = null;

        if (null != (tr = this.gameObject.transform.Find("Image")))
        {
            _image = tr.GetComponent<Image>();
        }

        if (null != (tr = this.gameObject.transform.Find("Text")))
        {
            _text = tr.GetComponent<Text>();
        }

    }

    public void Init(string[] arrays, int selectedIndex, Color color, Color defaultColor)
    {
        No_Selected_Color = defaultColor;
        Selected_Color = color;
        Set_Buttons(arrays, selectedIndex, color, defaultColor);
        ContentSize(arrays.Length);
    }

    /// <summary>
    /// Updates only the selection colours. Labels and visibility stay as they are, and hidden
    /// buttons are recoloured as well.
    /// </summary>
    private void Highlight_Buttons(int selectedIndex, Color color, Color defaultColor)
    {
        var tr = transform.Find("Texts");

        if (tr == null) return;

        UIButton[] buttons = tr.GetComponentsInChildren<UIButton>(true);
        if (buttons == null) return;

        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].Init(i == selectedIndex, color, defaultColor);
        }
    }

    /// <summary>
    /// Stores the colours before recolouring, so later calls to Init(int) use them.
    /// </summary>
    public void Init(int selectedIndex, Color color, Color defaultColor)
    {
        No_Selected_Color = defaultColor;
        Selected_Color = color;
        Highlight_Buttons(selectedIndex, color, defaultColor);
    }

    public void Init(string[] arrays, int selectedIndex)
    {
        Init(arrays, selectedIndex, Selected_Color, No_Selected_Color);
    }
}
