// Stand-in for SimpleScrollSnap (DanielLochner.Assets.SimpleScrollSnap): a paged ScrollRect whose pages are the content's children, snapping to the nearest one.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace DanielLochner.Assets.SimpleScrollSnap
{
    /// <summary>
    /// Panels sit side by side, one page size apart, along the movement axis. The position is the ScrollRect's
    /// normalized position; CurrentPanel is the panel nearest to it, and onPanelChanged is raised when that changes.
    /// GoToPanel moves there at once or, when smooth, at snapSpeed panels a second.
    /// </summary>
    [RequireComponent(typeof(ScrollRect))]
    public class SimpleScrollSnap : MonoBehaviour, IBeginDragHandler, IEndDragHandler
    {
        public enum MovementAxis
        {
            Horizontal,
            Vertical
        }

        public enum SizeControl
        {
            Manual,
            Fit
        }

        public MovementAxis movementAxis = MovementAxis.Horizontal;
        public SizeControl sizeControl = SizeControl.Fit;
        public Vector2 size = new Vector2(400f, 250f);
        public int startingPanel;
        public float snapSpeed = 10f;
        public UnityEvent onPanelChanged = new UnityEvent();

        ScrollRect _ScrollRect;
        float? _TargetPosition;
        bool _Dragging;

        public int CurrentPanel { get; private set; }
        public int TargetPanel { get; private set; }

        public int GetCurrentPanelIndex() => CurrentPanel;

        ScrollRect ScrollRect => _ScrollRect != null ? _ScrollRect : (_ScrollRect = GetComponent<ScrollRect>());

        public RectTransform Content => ScrollRect.content;

        public RectTransform Viewport => ScrollRect.viewport != null ? ScrollRect.viewport : transform as RectTransform;

        public int NumberOfPanels => Content.childCount;

        public GameObject[] Panels
        {
            get
            {
                var panels = new GameObject[NumberOfPanels];
                for (int i = 0; i < panels.Length; i++)
                    panels[i] = Content.GetChild(i).gameObject;
                return panels;
            }
        }

        bool Horizontal => movementAxis == MovementAxis.Horizontal;

        /// <summary>0 at the first panel, 1 at the last.</summary>
        float Position
        {
            get { return Horizontal ? ScrollRect.horizontalNormalizedPosition : 1f - ScrollRect.verticalNormalizedPosition; }
            set
            {
                if (Horizontal)
                    ScrollRect.horizontalNormalizedPosition = value;
                else
                    ScrollRect.verticalNormalizedPosition = 1f - value;
            }
        }

        float PanelPosition(int panel) => NumberOfPanels <= 1 ? 0f : (float)panel / (NumberOfPanels - 1);

        int NearestPanel => NumberOfPanels <= 1 ? 0 : Mathf.Clamp(Mathf.RoundToInt(Position * (NumberOfPanels - 1)), 0, NumberOfPanels - 1);

        protected virtual void Start()
        {
            LayOut();
            GoToPanel(startingPanel, false);
        }

        protected virtual void Update()
        {
            if (_TargetPosition != null && !_Dragging)
            {
                float target = _TargetPosition.Value;
                float step = NumberOfPanels <= 1 ? 1f : snapSpeed * Time.unscaledDeltaTime / (NumberOfPanels - 1);
                float pos = Position;
                pos = Math.Abs(target - pos) <= step ? target : pos + Math.Sign(target - pos) * step;
                Position = pos;
                if (pos == target)
                    _TargetPosition = null;
            }
            LayOut();
            UpdateCurrentPanel();
        }

        public void GoToPanel(int panelNumber, bool smooth = true)
        {
            if (NumberOfPanels == 0)
                return;
            TargetPanel = Mathf.Clamp(panelNumber, 0, NumberOfPanels - 1);
            if (smooth)
            {
                _TargetPosition = PanelPosition(TargetPanel);
                return;
            }
            _TargetPosition = null;
            Position = PanelPosition(TargetPanel);
            LayOut();
            UpdateCurrentPanel();
        }

        public void GoToPreviousPanel()
        {
            GoToPanel(TargetPanel - 1);
        }

        public void GoToNextPanel()
        {
            GoToPanel(TargetPanel + 1);
        }

        /// <summary>Adds an instance of the panel at the index.</summary>
        public void Add(GameObject panel, int index)
        {
            if (index < 0 || index > NumberOfPanels)
                throw new ArgumentOutOfRangeException(nameof(index));
            var go = Instantiate(panel, Content, false);
            go.transform.SetSiblingIndex(index);
            KeepPanelAfterCountChange(index, true);
        }

        public void AddToBack(GameObject panel) => Add(panel, NumberOfPanels);

        /// <summary>Removes and destroys the panel at the index at once, so the later panels move down.</summary>
        public void Remove(int index)
        {
            if (index < 0 || index >= NumberOfPanels)
                throw new ArgumentOutOfRangeException(nameof(index));
            var panel = Content.GetChild(index).gameObject;
            panel.transform.SetParent(null, false);
            DestroyImmediate(panel);
            KeepPanelAfterCountChange(index, false);
        }

        public void RemoveFromBack() => Remove(NumberOfPanels - 1);

        void KeepPanelAfterCountChange(int index, bool added)
        {
            int current = CurrentPanel;
            if (added && index <= current && NumberOfPanels > 1)
                current++;
            else if (!added && index < current)
                current--;
            GoToPanel(Mathf.Clamp(current, 0, Math.Max(0, NumberOfPanels - 1)), false);
        }

        /// <summary>Gives each panel the page size and its place, and moves the content to the position.</summary>
        void LayOut()
        {
            var content = Content;
            if (content == null)
                return;
            Vector2 page = sizeControl == SizeControl.Fit ? Viewport.rect.size : size;
            float stride = Horizontal ? page.x : page.y;
            var axis = Horizontal ? RectTransform.Axis.Horizontal : RectTransform.Axis.Vertical;
            int n = NumberOfPanels;
            content.SetSizeWithCurrentAnchors(axis, stride * n);
            for (int i = 0; i < n; i++)
            {
                var rt = content.GetChild(i) as RectTransform;
                if (rt == null)
                    continue;
                // Panels are placed edge to edge here, one page size apart, with no spacing or
                // margins, while SimpleScrollSnap's automatic layout can add spacing between
                // panels.
                rt.SetInsetAndSizeFromParentEdge(Horizontal ? RectTransform.Edge.Left : RectTransform.Edge.Top, i * stride, stride);
            }
            float offset = Position * stride * Math.Max(0, n - 1);
            var p = content.anchoredPosition;
            if (Horizontal)
                p.x = -offset;
            else
                p.y = offset;
            content.anchoredPosition = p;
        }

        void UpdateCurrentPanel()
        {
            int nearest = NearestPanel;
            if (nearest != CurrentPanel)
            {
                CurrentPanel = nearest;
                onPanelChanged.Invoke();
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            _Dragging = true;
            _TargetPosition = null;
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            _Dragging = false;
            // The speed of the drag plays no part here, so the drag always settles on the nearest
            // panel, unlike SimpleScrollSnap, whose swipe gestures can move on a panel after a
            // quick flick.
            GoToPanel(NearestPanel);
        }
    }
}
