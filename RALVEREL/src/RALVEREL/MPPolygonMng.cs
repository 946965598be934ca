/*
 * RectSize is a serializable width and height pair. PolygonMng animates a five-vertex radar chart
 * drawn by two UIPolygon children, a fill and an edge. SetDisp or SetDispSmall turns five values
 * on a 0–10000 scale into vertex distances between _c_min_value and 1.0. A coroutine then grows
 * every vertex from the minimum toward its target over _MoveMSecs milliseconds, redrawing about
 * every 10 ms and snapping to the exact targets at the end. Init, and the first FixedUpdate,
 * collapse the shape to the minimum distance on every vertex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI.Extensions;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace RALVEREL
{
    [Serializable]
    public class RectSize
    {
        public float width;
        public float height;

        public RectSize() { }
        public RectSize(float width, float height)
        {
            this.width = width;
            this.height = height;
        }
    }
}
public class PolygonMng : MonoBehaviour
{
    [SerializeField]
    private float _c_min_value = 0.2f;
    [SerializeField]
    private int _MoveMSecs = 500;

    private UIPolygon _fill;
    private UIPolygon _edge;
    
    private float _wtsd;
    private float _pfr;
    private float _vpip;
    private float _afq;
    private float _sf;

    private DateTime _timeStart;
    private DateTime _timeEnd;

    private bool _show = false;

    private float GetTableGuideHeight(int percent)
    {
        // With the default min of 0.2: 0 gives 0.2, 5000 gives 0.6 and 10000 gives 1.0. The 0.8
        // span is fixed, so the top reaches 1.0 only when the min is 0.2.
        return _c_min_value + 0.8f * percent / 10000f;
    }

    public void StopResume()
    {
        StopCoroutine(ActionContDoc());
    }

    public void SetDisp(int top, int right, int bottom, int left, int log)
    {
        StopCoroutine(ActionPolygonBalloon());

        _wtsd = GetTableGuideHeight(top);
        _pfr = GetTableGuideHeight(right);
        _vpip = GetTableGuideHeight(bottom);
        _afq = GetTableGuideHeight(left);
        _sf = GetTableGuideHeight(log);

        // Defines the animation window used to compute progress in the coroutines.
        _timeStart = DateTime.Now;
        _timeEnd = DateTime.Now + TimeSpan.FromMilliseconds(_MoveMSecs);

        StartCoroutine(ActionPolygonBalloon());
    }

    void Start()
    {
        Transform trans;
        // Children are found by these exact names. A missing child leaves its field null, and
        // SetPath then skips it.
        if (null != (trans = gameObject.transform.Find("FillObject")))
            _fill = trans.GetComponent<UIPolygon>();

        if (null != (trans = gameObject.transform.Find("EdgeObject")))
            _edge = trans.GetComponent<UIPolygon>();

        _show = false;
    }

    void SetPath(float topValue, float bottomValue, float rightValue, float leftValue, float logValue)
    {
        if (null != _fill)
        {
            // Vertex order around the polygon is top, log, left, right, bottom. Each polygon's
            // VerticesDistances must hold at least five entries.
            _fill.VerticesDistances[0] = topValue;
            _fill.VerticesDistances[1] = logValue;
            _fill.VerticesDistances[2] = leftValue;
            _fill.VerticesDistances[3] = rightValue;
            _fill.VerticesDistances[4] = bottomValue;
            // Marks the polygon for a mesh rebuild so the new distances are drawn.
            _fill.SetAllDirty();
        }

        if (null != _edge)
        {
            _edge.VerticesDistances[0] = topValue;
            _edge.VerticesDistances[1] = logValue;
            _edge.VerticesDistances[2] = leftValue;
            _edge.VerticesDistances[3] = rightValue;
            _edge.VerticesDistances[4] = bottomValue;
            _edge.SetAllDirty();
        }
    }

    public void StopDisplayAnimation()
    {
        StopAllCoroutines();
    }

    private IEnumerator ActionContDoc()
    {
        while (true)
        {
            // Progress through the window on a 0–10000 scale. At 250 ms into a 500 ms window it is
            // 5000, and past the end it goes above 10000.
            int percent = (int)((DateTime.Now - _timeStart).TotalMilliseconds * 10000 / (_timeEnd - _timeStart).TotalMilliseconds);

            SetPath(CalcValue(percent, _wtsd),
                    CalcValue(percent, _pfr),
                    CalcValue(percent, _vpip),
                    CalcValue(percent, _afq),
                    CalcValue(percent, _sf));

            if (DateTime.Now > _timeEnd)
            {
                // Snaps to the exact targets, since the last tick's progress rarely lands on
                // exactly 10000.
                SetPath(_wtsd, _pfr, _vpip, _afq, _sf);
                break;
            }

            yield return new WaitForSeconds(0.01f);
        }
    }

    private float CalcValue(int percent, float value)
    {
        // Linear step from the min toward the target. A target of 0.6 at progress 5000 gives 0.2 +
        // 0.4 × 0.5 = 0.4.
        return _c_min_value + (value - _c_min_value) * percent / 10000;
    }

    public void Init()
    {
        StopAllCoroutines();
        SetPath(_c_min_value, _c_min_value, _c_min_value, _c_min_value, _c_min_value);
    }

    void FixedUpdate()
    {
        // Runs once, on the first physics step after Start, so the chart starts collapsed. _show
        // stays true afterwards, so later steps do nothing.
        if (!_show)
        {
            _show = true;
            SetPath(_c_min_value, _c_min_value, _c_min_value, _c_min_value, _c_min_value);
        }
    }

    private IEnumerator ActionPolygonSmall()
    {
        // Returns a fresh enumerator of the same animation.
        return ActionPolygonBalloon();
    }

    public void StopResumeCoroutine()
    {
        StopCoroutine(ActionContDoc());
    }

    IEnumerator ActionPolygonBalloon()
    {
        while (true)
        {
            // Same progress formula and snapping as ActionContDoc. SetDisp and SetDispSmall both
            // run this coroutine.
            int curTime = (int)((DateTime.Now - _timeStart).TotalMilliseconds * 10000 / (_timeEnd - _timeStart).TotalMilliseconds);

            SetPath(CalcValue(curTime, _wtsd),
                    CalcValue(curTime, _pfr),
                    CalcValue(curTime, _vpip),
                    CalcValue(curTime, _afq),
                    CalcValue(curTime, _sf));

            if (DateTime.Now > _timeEnd)
            {
                SetPath(_wtsd, _pfr, _vpip, _afq, _sf);
                break;
            }

            yield return new WaitForSeconds(0.01f);
        }
    }

    public void OnDisable()
    {
        StopCoroutine(ActionPolygonBalloon());
    }

    private float GetTableGuideWidth(int percent)
    {
        // Same 0–10000 scale as GetTableGuideHeight: 10000 gives 1.0.
        return _c_min_value + 0.8f * percent / 10000f;
    }

    public void SetDispSmall(int top, int right, int bottom, int left, int log)
    {
        StopCoroutine(ActionPolygonSmall());

        _wtsd = GetTableGuideHeight(top);
        _pfr = GetTableGuideWidth(right);
        _vpip = GetTableGuideWidth(bottom);
        _afq = GetTableGuideWidth(left);
        _sf = GetTableGuideHeight(log);

        _timeStart = DateTime.Now;
        _timeEnd = DateTime.Now + TimeSpan.FromMilliseconds(_MoveMSecs);

        StartCoroutine(ActionPolygonBalloon());
    }
}
