/*
 * Draws an animated line chart of grid points under a grid transform. Setting Points restarts a
 * coroutine that, for each point in order, shows a pooled dot growing at that point's position and
 * then a pooled line stretching to the next point. Dots and lines are created on demand and reused
 * across redraws. Resetting stops the coroutine and kills tweens before hiding every element, so
 * an old run cannot reactivate anything. If the object is inactive when points are set, drawing
 * waits until OnEnable.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;

namespace RALVEREL
{
    public class LerpLineChart : UIMonoBehaviour
    {
        [SerializeField]
        private Vector2 _cellSize = new Vector2(76, 76);
        [SerializeField]
        private float _dotDrawDuration = 1F;
        [SerializeField]
        private float _dotDiameter = 20;
        [Header("Grid")]
        [SerializeField]
        private Transform _grid;
        [SerializeField]
        private float _startX;
        [Header("Dot")]
        [SerializeField]
        private GameObject _dotPrefab;
        [SerializeField]
        private bool _dotWaitDuration;
        [SerializeField]
        private Vector2 _detLinePos = Vector2.zero;
        [SerializeField]
        private float _lineDrawDurationPerCellWidth = 0.2F;
        [SerializeField]
        private float _lineThickness = 4f;
        [Header("Line")]
        [SerializeField]
        private GameObject _linePrefab;
        [SerializeField]
        private bool _lineWaitDuration;
        /// <summary>
        /// Pools indexed by point position; they only grow, and entries past the current point
        /// count stay hidden after a reset.
        /// </summary>
        private readonly List<ChartDot> _dots = new List<ChartDot>();
        private readonly List<ChartLine> _lines = new List<ChartLine>();
        private Coroutine _coroutine;
        private List<Vector2Int> _points;
        public List<Vector2Int> Points
        {
            get => _points;
            set
            {
                _points = value;
                Redraw();
            }
        }
        public override bool Active
        {
            get => base.Active;
            // Resets before changing activity so a running animation stops and all elements are
            // hidden. It does not itself restart drawing.
            set
            {
                ResetChart();
                base.Active = value;
            }
        }
        /// <summary>
        /// N points give N dots and N-1 lines, drawn strictly in order: dot i, then the line from
        /// point i to i+1. Yielding each nested enumerator lets the wait flags decide whether a
        /// step blocks on its tween.
        /// </summary>
        private IEnumerator DrawChart()
        {
            // Positions are computed once per run, so changing cell size or start offset
            // mid-animation has no effect until the next redraw.
            Vector2[] positions = _points.Select(ToChartPosition).ToArray();
            int index = 0;
            int count = positions.Length;
            while (index < count)
            {
                yield return GetDot(index)
                    .ShowDotEnumerator(positions[index],
                        _dotDrawDuration,
                        _dotWaitDuration);
                if (index + 1 < count)
                {
                    yield return GetLine(index)
                        .DrawLineEnumerator(positions[index],
                            positions[index + 1],
                            _lineDrawDurationPerCellWidth,
                            _lineWaitDuration);
                }
                index++;
            }
        }
        /// <summary>
        /// Picks up points that were assigned while the object was inactive, since Redraw skips
        /// starting the coroutine in that case.
        /// </summary>
        private void OnEnable()
        {
            if (_points is not null)
            {
                Redraw();
            }
        }
        /// <summary>
        /// With a 76×76 cell and _startX of 10, point (2, 3) maps to (2·76+10, 3·76) = (162, 228);
        /// only x gets the start offset.
        /// </summary>
        private Vector2 ToChartPosition(Vector2Int point)
        {
            return new Vector2(point.x * _cellSize.x + _startX, point.y * _cellSize.y);
        }
        private ChartDot GetDot(int index)
        {
            // Grows the pool until the index exists, so asking for index 5 on an empty pool
            // creates six dots.
            while (_dots.Count <= index)
            {
                // The dot starts at the line thickness in size, so it appears to grow out of the
                // line, for example from 4 to 20 units.
                _dots.Add(new ChartDot(CreateChild(_dotPrefab, _grid).GetComponent<RectTransform>(), _dotDiameter,
                    _lineThickness));
            }
            return _dots[index];
        }
        private void ResetChart()
        {
            // Stopping the coroutine first matters: otherwise it could keep showing dots and lines
            // after they were reset.
            if (_coroutine is not null)
            {
                StopCoroutine(_coroutine);
                _coroutine = null;
            }
            foreach (ChartDot d in _dots)
            {
                d.ResetDot();
            }
            foreach (ChartLine c in _lines)
            {
                c.ResetLine();
            }
        }
        private ChartLine GetLine(int index)
        {
            while (_lines.Count <= index)
            {
                _lines.Add(new ChartLine(
                    CreateChild(_linePrefab, _grid).GetComponent<RectTransform>(),
                    _detLinePos,
                    _lineThickness,
                    _cellSize.x));
            }
            return _lines[index];
        }
        private void Redraw()
        {
            ResetChart();
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            _coroutine = StartCoroutine(DrawChart());
        }
        private GameObject CreateChild(GameObject prefab, Transform parent)
        {
            GameObject instance = Instantiate(prefab);
            Transform instanceTransform = instance.transform;
            // SetParent keeps the world transform by default, so the local position, rotation and
            // scale are forced back to identity values afterwards.
            instanceTransform.SetParent(parent);
            instanceTransform.localPosition = Vector3.zero;
            instanceTransform.localRotation = Quaternion.identity;
            instanceTransform.localScale = Vector3.one;
            return instance;
        }
        private class ChartDot
        {
            private readonly RectTransform _rectTransform;
            private readonly Vector2 _sizeFrom;
            private readonly Vector2 _sizeTo;
            public IEnumerator ShowDotEnumerator(Vector2 pos, float duration, bool waitDuration)
            {
                // Dots anchor and pivot at their centre, so the local position places the dot's
                // centre on the point.
                UnityExtensions.SetActiveIfChanged(_rectTransform.gameObject, true);
                _rectTransform.localPosition = pos;
                _rectTransform.sizeDelta = _sizeFrom;
                // OutBack overshoots the target size briefly before settling.
                Tweener tweener = _rectTransform.DOSizeDelta(_sizeTo, duration).SetEase(Ease.OutBack);
                if (waitDuration)
                {
                    yield return tweener.WaitForCompletion();
                }
            }
            /// <summary>
            /// Returns the dot to its constructed state. DOKill stops any running size tween so it
            /// cannot resize the dot after it is hidden.
            /// </summary>
            public void ResetDot()
            {
                _rectTransform.DOKill();
                _rectTransform.anchorMin = Vector2.zero;
                _rectTransform.anchorMax = Vector2.zero;
                _rectTransform.pivot = Vector2.one * 0.5F;
                _rectTransform.sizeDelta = Vector2.zero;
                UnityExtensions.SetActiveIfChanged(_rectTransform.gameObject, false);
            }
            public ChartDot(RectTransform rectTransform, float dotDiameter, float startSize)
            {
                _sizeFrom = Vector2.one * startSize;
                _sizeTo = Vector2.one * dotDiameter;
                _rectTransform = rectTransform;
                _rectTransform.anchorMin = Vector2.zero;
                _rectTransform.anchorMax = Vector2.zero;
                _rectTransform.pivot = Vector2.one * 0.5F;
                _rectTransform.sizeDelta = Vector2.zero;
                UnityExtensions.SetActiveIfChanged(_rectTransform.gameObject, false);
            }
        }
        private class ChartLine
        {
            private readonly RectTransform _rectTransform;
            private readonly Vector2 _detPos;
            private readonly float _thickness;
            private readonly float _cellWidth;
            public IEnumerator DrawLineEnumerator(Vector2 from,
                Vector2 to,
                float duration,
                bool waitDuration)
            {
                UnityExtensions.SetActiveIfChanged(_rectTransform.gameObject, true);
                // With pivot at zero, the line's corner sits at the start point plus the
                // configured offset, and its width grows along the rotated x axis toward the next
                // point.
                _rectTransform.localPosition = from + _detPos;
                _rectTransform.sizeDelta = new Vector2(0, _thickness);
                // Atan2 of the step gives the angle in degrees: a step of (76, 76) gives 45°, and
                // a step of (76, 0) gives 0°.
                _rectTransform.eulerAngles = new Vector3(0, 0, Mathf.Atan2(to.y - from.y, to.x - from.x) * Mathf.Rad2Deg);
                float length = (to - from).magnitude;
                // Duration is proportional to length. With a cell width of 76 and 0.2 s per cell,
                // a horizontal step takes 0.2 s, while a (76, 76) diagonal of about 107.5 units
                // takes about 0.28 s. Linear easing keeps the drawing speed constant.
                Tweener tweener = _rectTransform.DOSizeDelta(new Vector2(length, _thickness), length / _cellWidth * duration).SetEase(Ease.Linear);
                if (waitDuration)
                {
                    yield return tweener.WaitForCompletion();
                }
            }
            /// <summary>
            /// Collapses the line back to zero width at full thickness and hides it, matching its
            /// constructed state.
            /// </summary>
            public void ResetLine()
            {
                _rectTransform.DOKill();
                _rectTransform.anchorMin = Vector2.zero;
                _rectTransform.anchorMax = Vector2.zero;
                _rectTransform.pivot = Vector2.zero;
                _rectTransform.sizeDelta = new Vector2(0, _thickness);
                UnityExtensions.SetActiveIfChanged(_rectTransform.gameObject, false);
            }
            public ChartLine(RectTransform rectTransform, Vector2 detPos, float thickness, float cellWidth)
            {
                _detPos = detPos;
                _thickness = thickness;
                _cellWidth = cellWidth;
                _rectTransform = rectTransform;
                _rectTransform.anchorMin = Vector2.zero;
                _rectTransform.anchorMax = Vector2.zero;
                _rectTransform.pivot = Vector2.zero;
                _rectTransform.sizeDelta = new Vector2(0, _thickness);
                UnityExtensions.SetActiveIfChanged(_rectTransform.gameObject, false);
            }
        }
    }
}
