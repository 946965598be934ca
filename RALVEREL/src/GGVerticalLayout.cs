/*
 * Resizes each child's height so the children share the gap between this RectTransform's height
 * and _basic_height in proportion to their original heights. Init records the children and their
 * heights only once. Each OnEnable reapplies sizes from those recorded values, so repeated enables
 * don't compound.
 */
using System.Collections.Generic;
using UnityEngine;

public class GGVerticalLayout : MonoBehaviour
{
    public float _basic_height = 1080;

    private List<float> _heights = new List<float>();
    private List<Transform> _trs = new List<Transform>();
    private bool _init_yn = false;

    /// <summary>
    /// オブジェクトが有効になったときに呼ばれます。
    /// </summary>
    public void OnEnable()
    {
        Init();

        float diff_size = this.transform.GetComponent<RectTransform>().rect.height - _basic_height;
        float total_size = 0;
        foreach (var item in _heights)
        {
            total_size += item;
        }

        for (int i = 0; i < _trs.Count; i++)
        {
            // Example: children of 300 and 100 in a 1160 container with a base of 1080 give a diff
            // of 80, split 60 and 20, which yields 360 and 120.
            float size = _heights[i] + (diff_size * _heights[i] / total_size);
            _trs[i].GetComponent<RectTransform>().sizeDelta = new Vector2(_trs[i].GetComponent<RectTransform>().sizeDelta.x, size);
        }
    }

    /// <summary>
    /// 子要素を全て対象とする初期化処理。
    /// </summary>
    void Init()
    {
        if (_init_yn)
        {
            return;
        }

        _init_yn = true;

        for (int i = 0; i < this.transform.childCount; i++)
        {
            Transform child = this.transform.GetChild(i);
            float height = child.GetComponent<RectTransform>().sizeDelta.y;

            _heights.Add(height);
            _trs.Add(child);
        }
    }

    /// <summary>
    /// オブジェクトが生成されたときに呼ばれます。
    /// </summary>
    public void Awake()
    {
        Init();
    }
}
