/*
 * Wraps a SimpleScrollSnap as a panel stack that is swiped left and right. Awake forwards the
 * snap's panel-change event to onPanelChanged with the current panel index. The other methods add
 * panels, jump to one, count them and remove them, and most of them return early when the scroll
 * is missing. SetActivate hides or shows the whole view through its CanvasGroup without
 * deactivating the GameObject.
 */
using DanielLochner.Assets.SimpleScrollSnap;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// 가로로 좌우 스와이프 되는 스크롤뷰
    /// </summary>
    [RequireComponent(typeof(CanvasGroup))]
    public class GameTableHolderScroll : UIMonoBehaviour, IPanelStack
    {
        [SerializeField] private SimpleScrollSnap _scroll;

        private readonly UnityEvent<int> _onPanelChanged = new UnityEvent<int>();

        GameObject IPanelStack.gameObject => base.gameObject;

        public void Awake()
        {
            // Requires _scroll to be assigned before Awake, because this listener is what raises
            // onPanelChanged.
            _scroll.onPanelChanged.AddListener(OnPanelChanged);
        }

        /// <summary>
        /// 활성화 세팅
        /// </summary>
        public void SetActivate(bool isActive)
        {
            var cg = GetComponent<CanvasGroup>();
            // Alpha, raycast blocking and interactability are switched together, so a hidden panel
            // neither shows nor catches input.
            cg.alpha = isActive ? 1.0f : 0.0f;
            cg.blocksRaycasts = isActive;
            cg.interactable = isActive;
        }

        public bool CanAdd()
        {
            return _scroll.IsValid() && _scroll.Content.IsValid();
        }

        private void OnPanelChanged()
        {
            if (!_scroll.IsValid())
                return;

            onPanelChanged?.Invoke(_scroll.CurrentPanel);
        }

        /// <summary>
        /// UI 추가
        /// </summary>
        public GameObject AddToBack(int uiResIndex, GameObject prefab)
        {
            _scroll.AddToBack(prefab);
            // Returns the content child at uiResIndex, which is not necessarily the panel just
            // appended, so callers must pass the index the new panel ends up at.
            return _scroll.Content.GetChild(uiResIndex).gameObject;
        }

        public UnityEvent<int> onPanelChanged => _onPanelChanged;

        public void GoTo(int index, bool withAnim)
        {
            if (!_scroll.IsValid())
                return;

            _scroll.GoToPanel(index, withAnim);
        }

        public int ChildCount
        {
            get
            {
                if (!_scroll.IsValid() || !_scroll.Content.IsValid()) return 0;

                return _scroll.Content.childCount;
            }
        }

        /// <summary>
        /// 지정한 스크롤 아이템 삭제
        /// </summary>
        public void Destroy(int index)
        {
            if (!_scroll.IsValid())
                return;

            if (_scroll.NumberOfPanels == 0)
                return;

            _scroll.Remove(index);
        }
    }
}
