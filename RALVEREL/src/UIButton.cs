/*
 * A button component that looks up its child Image and Text when it wakes, then sets the label
 * text or tints both children with one of two colors according to a selected flag. Each selection
 * method stores the flag and then paints with the current pair of colors, and some overloads
 * replace that pair first. The cached references are filled in Awake, so calls made before Awake,
 * or on a button without those children, change nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIButton : MonoBehaviour
{
	/// <summary>
	/// Holds the flag from the most recent selection call; each painting method stores it before
	/// choosing a color.
	/// </summary>
	private bool _selected_yn;
	/// <summary>
	/// Set in Awake from a child named "Image"; stays null if that child or its Image component is
	/// missing, and every method then skips the image.
	/// </summary>
	private Image _image;
	/// <summary>
	/// Set in Awake from a child named "Text"; when null, the label setters and the text tint do
	/// nothing.
	/// </summary>
	private Text _text;

	/// <summary>
	/// Color used when the button is unselected; its equal channels give a grey, and the Inspector
	/// or any color-taking overload can replace it.
	/// </summary>
	public UnityEngine.Color No_Selected_Color = new UnityEngine.Color(0.6862745f, 0.6862745f, 0.6862745f);
	public UnityEngine.Color Selected_Color    = new UnityEngine.Color(0.8901961f, 0.19215687f, 0.20392157f);

    /// <summary>
    /// Writes the label through the cached Text; SetCaption, SetTitle and SetText write to the same
    /// Text in the same way.
    /// </summary>
    public void SetLabel( string text )
    {
        if (null != _text)
        {
            _text.text = text;
        }
    }
    public void SetCaption( string text )
    {
        if (null != _text)
        {
            _text.text = text;
        }
    }
    public void SetTitle( string text )
    {
        if (null != _text)
        {
            _text.text = text;
        }
    }

    /// <summary>
    /// Paints with the colors already stored, unlike the three-argument overload, which first
    /// replaces them.
    /// </summary>
    public void Init(bool selected)
    {
        SetSelect(selected);
    }
    public void ApplySelection(bool selected)
    {
        PaintSelection(selected);
    }
    /// <summary>
    /// Stores the flag, then gives the text and the image the same color, checking each part for
    /// null on its own.
    /// </summary>
    public void SetSelectedVisual(bool selected)
    {
        _selected_yn = selected;
        if (false == selected)
        {
            if (null != _text)
            {
                _text.color = No_Selected_Color;
            }
            if( null != _image )
            {
                _image.color = No_Selected_Color;
            }
        }
        else
        {
            if (null != _text)
            {
                _text.color = Selected_Color;
            }
            if (null != _image)
            {
                _image.color = Selected_Color;
            }
        }
    }
    #region private   
    /// <summary>
    /// Transform.Find with a plain name searches only direct children, so an "Image" or "Text"
    /// nested deeper is not found.
    /// </summary>
    private void Awake()
    {
        UnityEngine.Transform tc = null;
        // The assignment inside the condition reuses tc for both lookups.
        if (null != (tc = gameObject.transform.Find("Image")))
        {
            _image = tc.GetComponent<Image>();
        }
        if (null != (tc = gameObject.transform.Find("Text")))
        {
            _text = tc.GetComponent<Text>();
        }
    }
    #endregion

    public void SetText(string text)
    {
        if (null != _text)
        {
            _text.text = text;
        }
    }

    /// <summary>
    /// The new colors stay in the public fields, so later calls that take no colors keep painting
    /// with them.
    /// </summary>
    public void ShowSelectionWithColors(bool selected, Color selectedColor, Color notSelectedColor)
    {
        No_Selected_Color = notSelectedColor;
        Selected_Color = selectedColor;
        PaintSelection(selected);
    }
    public void HighlightSelection(bool selected)
    {
        UpdateSelectionVisual(selected);
    }

    /// <summary>
    /// Replaces both colors before painting, so a button can be set up and shown with custom colors
    /// in one call.
    /// </summary>
    public void Init(bool selected, Color selectedColor, Color notSelectedColor)
    {
        No_Selected_Color = notSelectedColor;
        Selected_Color = selectedColor;
        SetSelect(selected);
    }
    public void SetSelectWithColors(bool selected, Color selectedColor, Color notSelectedColor)
    {
        No_Selected_Color = notSelectedColor;
        Selected_Color = selectedColor;
        UpdateSelectionVisual(selected);
    }
    public void UpdateSelectionVisual(bool selected)
    {
        _selected_yn = selected;
        if (false == selected)
        {
            if (null != _text)
            {
                _text.color = No_Selected_Color;
            }
            if (null != _image)
            {
                _image.color = No_Selected_Color;
            }
        }
        else
        {
            if (null != _text)
            {
                _text.color = Selected_Color;
            }
            if (null != _image)
            {
                _image.color = Selected_Color;
            }
        }
    }
    public void SetSelect(bool selected)
    {
        _selected_yn = selected;
        if (false == selected)
        {
            if (null != _text)
            {
                _text.color = No_Selected_Color;
            }
            if (null != _image)
            {
                _image.color = No_Selected_Color;
            }
        }
        else
        {
            if (null != _text)
            {
                _text.color = Selected_Color;
            }
            if (null != _image)
            {
                _image.color = Selected_Color;
            }
        }
    }

    public void ShowSelection(bool selected)
    {
        PaintSelection(selected);
    }
    public void RefreshSelection(bool selected)
    {
        _selected_yn = selected;
        if (false == selected)
        {
            if (null != _text)
            {
                _text.color = No_Selected_Color;
            }
            if (null != _image)
            {
                _image.color = No_Selected_Color;
            }
        }
        else
        {
            if (null != _text)
            {
                _text.color = Selected_Color;
            }
            if (null != _image)
            {
                _image.color = Selected_Color;
            }
        }
    }
    public void ApplySelectionVisual( bool selected )
    {
        _selected_yn = selected;
        if (false == selected)
        {
            if (null != _text)
            {
                _text.color = No_Selected_Color;
            }
            if (null != _image)
            {
                _image.color = No_Selected_Color;
            }
        }
        else
        {
            if (null != _text)
            {
                _text.color = Selected_Color;
            }
            if (null != _image)
            {
                _image.color = Selected_Color;
            }
        }
    }//set the button's selection 
    /// <summary>
    /// ApplySelection, ShowSelection and ShowSelectionWithColors all route through here, for
    /// example PaintSelection(true) turns both children to Selected_Color.
    /// </summary>
    public void PaintSelection(bool selected)
    {
        _selected_yn = selected;
        if (false == selected)
        {
            if( null != _text )
            {
                _text.color = No_Selected_Color;
            }
            if (null != _image)
            {
                _image.color = No_Selected_Color;
            }
        }
        else
        {
            if (null != _text)
            {
                _text.color = Selected_Color;
            }
            if (null != _image)
            {
                _image.color = Selected_Color;
            }
        }
    }//set the button's selection 
}//class
