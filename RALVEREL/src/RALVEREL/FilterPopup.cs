/*
 * Builds a bottom popup of filter choices as toggle items and reports the chosen index to a
 * callback when the complete button is pressed. ShowPopup reads selectIdx, onComplete and
 * filterInfo from _vParam, creates one item per entry via AddItem, sizes the scroll content and
 * scrolls to the selection. Each item's toggle handler updates _selectIdx, which the complete
 * button later passes on.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class FilterPopup : BottomPopupMonoBehaviour
    {
        [SerializeField] GameObject _prefab;
        [SerializeField] ScrollRect _scroll;
        [SerializeField] Button _completeButton;
        [SerializeField] Text _titleText;
        [SerializeField] ToggleGroup _toggleGroup;

        /// <summary>
        /// -1 stands for no selection until ShowPopup reads one.
        /// </summary>
        int _selectIdx = -1;

        UnityEngine.Events.UnityAction<int> _onComplete;

        public override PopupType2 PopupType => PopupType2.Filter;

        public override bool ShowPopup()
        {
            RectTransform anchoreParent = transform.GetComponent<RectTransform>();
            if (anchoreParent != null)
            {
                UiTextHelpers.ResetOffsets(anchoreParent);
            }

            _selectIdx = _vParam.GetInt("selectIdx");
            _onComplete = _vParam.Get("onComplete") as UnityEngine.Events.UnityAction<int>;

            FilterInfo info = _vParam.Get("filterInfo") as FilterInfo;

            _titleText.text = info.title;

            for (int i = 0; i < info.data.Length; i++)
            {
                AddItem(i, info.data[i]);
            }

            var layout = _scroll.content.GetComponent<VerticalLayoutGroup>();
            // Height is n item heights plus n-1 spacings; three 100-unit items with spacing 10
            // give 320. Max keeps zero items at 0 rather than -10.
            UiTextHelpers.SetHeight(_scroll.content, Mathf.Max(0, ((_prefab.GetComponent<RectTransform>().sizeDelta.y + layout.spacing) * info.data.Length) - layout.spacing));
            UiTextHelpers.ScrollToItem(_scroll, _selectIdx, info.data.Length, 1, 0.5f);

            _completeButton.onClick.AddListener(() =>
            {
                _onComplete(_selectIdx);
                OnClickClose();
            });
            return true;
        }


        void AddItem(int index, FilterInfo.Data data)
        {
            var item = Instantiate(_prefab, _scroll.content);
            item.SetActive(true);

            FilterItem filterItem = item.GetComponent<FilterItem>();

            filterItem.SetGroup(_toggleGroup);
            // Only a toggle turning on writes _selectIdx, so the previously selected item
            // switching off does not clear it.
            filterItem.SetUI(_selectIdx == index, data, (isOn) =>
            {
                if (isOn)
                    _selectIdx = index;
            });
        }
    }
}
