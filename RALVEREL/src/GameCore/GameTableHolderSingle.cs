/*
 * Holds a single panel: at most one instantiated prefab under _parent, so ChildCount is 0 or 1,
 * and the holder is shown or hidden through its CanvasGroup. A second AddToBack is refused until
 * Destroy clears the slot.
 */
namespace RALVEREL
{
    using UnityEngine;
    using UnityEngine.Events;

    [RequireComponent(typeof(CanvasGroup))]
    public class GameTableHolderSingle : UIMonoBehaviour, IPanelStack
    {
        [SerializeField]
        private Transform _parent;

        private GameObject _created;

        public UnityEvent<int> onPanelChanged { get { return _onPanelChanged; } }

        public void GoTo(int index, bool animate)
        { }

        public void SetActivate(bool isActivate)
        {
            var cg = GetComponent<CanvasGroup>();
            // Turning it off makes the holder invisible and lets clicks pass through while the
            // object stays active.
            cg.alpha = isActivate ? 1 : 0;
            cg.blocksRaycasts = isActivate;
            cg.interactable = isActivate;
        }

        public GameObject AddToBack(int gameType, GameObject prefab)
        {
            // Returns null instead of adding when the slot is already filled; gameType is not
            // used.
            if (UnityExtensions.IsValid(_created))
            {
                return null;
            }

            var instance = Instantiate(prefab);
            var t = instance.transform;
            t.SetParent(_parent);
            t.localScale = Vector3.one;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            // The prefab root must carry a RectTransform; it is stretched to fill _parent, with 0
            // passed to SetOffsetsUniform.
            var rt = t as RectTransform;
            rt.anchorMin = Vector2.zero;
            rt.anchorMax = Vector2.one;
            UiTextHelpers.SetOffsetsUniform(rt, 0f);

            _created = instance;
            return instance;
        }

        public int ChildCount
        {
            get
            {
                if (UnityExtensions.IsValid(_created))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        public bool CanAdd()
        {
            return (ChildCount == 0);
        }

        /// <summary>
        /// The index is ignored because there is only one slot; DestroyImmediate removes the object
        /// at once, so CanAdd is true right afterward.
        /// </summary>
        public void Destroy(int index)
        {
            if (UnityExtensions.IsValid(_created))
            {
                DestroyImmediate(_created);
                _created = null;
            }
        }

        GameObject IPanelStack.gameObject { get { return base.gameObject; } }

        readonly private UnityEvent<int> _onPanelChanged = new UnityEvent<int>();
    }
}
