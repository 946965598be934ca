/*
 * Wraps a Unity Slider so that its value snaps to whole steps and is reported through one
 * callback, with an optional labelled tick for each step. Set stores the callback, sets the range
 * from 0 to count minus one, resets the value to 0, and builds the ticks by cloning a "Division"
 * template found under "Grid". Clones are tracked in _listPrefabs, so a later Set or OnDestroy can
 * destroy them. Set must run before any round-and-notify call, or those calls find no callback to
 * fire.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class CustomSlider : MonoBehaviour
{
  /// <summary>
  /// Receives the slider value after it has been rounded to the nearest integer.
  /// </summary>
  public delegate void SliderCallback(int nValue);

  [SerializeField] private Slider              _slider;
  [SerializeField] private GameObject          _goDivision;
  private                  SliderCallback      _funcCallback;
  /// <summary>
  /// Holds only the clones made by Set, so DeleteAllListObject never destroys the template itself.
  /// </summary>
  private                  List<GameObject>    _listPrefabs = new List<GameObject>();


  /// <summary>
  /// Skips entries that were already destroyed elsewhere (Unity's null check), then empties the
  /// list so the next Set starts from nothing.
  /// </summary>
  private void DeleteAllListObject()
  {
    for (int nIndex = 0; nIndex < _listPrefabs.Count; ++nIndex)
    {
      if (null != _listPrefabs[nIndex])
      {
        Destroy(_listPrefabs[nIndex]);
      }
    }

    _listPrefabs.Clear();
  }


  public        void                 RoundSliderAndNotify()
  {
    // Writes the rounded value back, e.g. 2.6 becomes 3, while 2.5 becomes the even 2.
    _slider.value =  Mathf.Round(_slider.value);

    if ( null != _funcCallback )
    {
      _funcCallback((int)_slider.value);
    }
  }

  /// <summary>
  /// The cast truncates, so an unrounded 2.9 reads as 2 until one of the round-and-notify methods
  /// runs.
  /// </summary>
  public int GetValue()
  {
    return (int)_slider.value;
  }


  /// <summary>
  /// Writes the value without rounding or firing the callback, as SetSliderValue and
  /// SetSliderValueInstant also do.
  /// </summary>
  public        void SetValue(int nValue)
  {
    _slider.value = nValue;
  }

  public        int GetCurrentValue()
  {
    return (int)_slider.value;
  }


  /// <summary>
  /// Shows or hides the tick's "Text" child, and when shown fills it from listText[nIndex] if that
  /// index lies inside the list.
  /// </summary>
  private       void         _SetActionDivisionText(bool isDisplay, Transform t_Parant, int nIndex, List<string> listText)
  {
    Transform t_Text = t_Parant.Find("Text");
    t_Text.gameObject.SetActive(isDisplay);

    if (isDisplay)
    {
      if (null != listText && nIndex < listText.Count)
      {
        t_Text.GetComponent<Text>().text = listText[nIndex];
      }

      // An empty label also hides the sibling "Image" when one exists.
      if (String.IsNullOrEmpty(listText[nIndex]))
      {
        t_Text = t_Parant.Find("Image");

        if (null != t_Text)
        {
          t_Text.gameObject.SetActive(false);
        }
      }
    }
  }

  public void SetSliderValue(int nValue)
  {
    _slider.value = nValue;
  }


  /// <summary>
  /// Uses the same rounding and callback as RoundSliderAndNotify.
  /// </summary>
  public void RoundSliderAndNotifyOnDrag()
  {
    _slider.value =  Mathf.Round(_slider.value);

    if ( null != _funcCallback )
    {
      _funcCallback((int)_slider.value);
    }
  }

  public void OnSliderClickUp()
  {
    _slider.value = Mathf.Round(_slider.value);

    if (null != _funcCallback)
    {
      _funcCallback((int)_slider.value);
    }
  }

  public        void SetSliderValueInstant(int nValue)
  {
    _slider.value = nValue;
  }


  /// <summary>
  /// When text is shown, listText must hold exactly one label per step; on a mismatch only the
  /// callback is stored, and the range and ticks stay as they were.
  /// </summary>
  public void Set(SliderCallback funcCallback, int nSliderCount, bool isDisplayDivision, bool isDisplayText = false, List<string> listText = null)
  {
    _funcCallback       = funcCallback;

    if (true == isDisplayText)
    {
      if (nSliderCount != listText.Count)
      {
        return;
      }
    }


    // Sets steps 0..count-1: a count of 5 gives maxValue 4.
    _slider.maxValue = nSliderCount - 1;
    _slider.value    = 0;


		if ( null != _goDivision )
    {
    		    _goDivision.SetActive(isDisplayDivision);

      if (true == isDisplayDivision)
      {
        Transform t_Child           = null;
        GameObject go_Instantiate   = null;

        Transform t_ParentTemp = _goDivision.transform.Find("Grid");
        if (null != t_ParentTemp)
        {
          t_Child = t_ParentTemp.Find("Division");
        }

        Transform t_ChildTemp = _goDivision.transform.Find("Division");
        // The "Division" directly under _goDivision is step 0 and takes label 0.
        _SetActionDivisionText(isDisplayText, t_ChildTemp, 0, listText);

        if (null != t_Child)
        {
          // Clears old clones first, so repeated Set calls don't pile up ticks.
          DeleteAllListObject();

          // Makes the Grid template step 1 and clones steps 2 and up, e.g. a count of 4 relabels
          // the template and clones steps 2 and 3.
          for (int nIndex = 0; nIndex < nSliderCount - 1; ++nIndex)
          {
            if (0 == nIndex)
            {
              _SetActionDivisionText(isDisplayText, t_Child, nIndex + 1, listText);
            }
            else
            {
              go_Instantiate = Instantiate(t_Child.gameObject);
              go_Instantiate.transform.SetParent(t_ParentTemp);
              // SetParent keeps world position by default, so the local position and scale are
              // reset after it.
              go_Instantiate.transform.localPosition = Vector3.zero;
              go_Instantiate.transform.localScale    = Vector3.one;
              _listPrefabs.Add(go_Instantiate);

              _SetActionDivisionText(isDisplayText, go_Instantiate.transform, nIndex + 1, listText);
            }
          }
        }
      }
    }
  }


  void Start()
  {
  }

  /// <summary>
  /// Destroys the clones together with the slider.
  /// </summary>
  private void OnDestroy()
  {
    DeleteAllListObject();
  }
}
