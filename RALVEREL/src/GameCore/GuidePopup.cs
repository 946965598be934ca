/*
 * Builds a bottom guide popup from a ListPanelModel through one-time bindings. The title, layout
 * spacing and panel height are copied onto views, and assigning Items instantiates one prefab per
 * guide entry under _descParentTrans. Each entry's prefab is picked by its runtime class and then
 * indexed by its Type value.
 */
using System.Collections;
using System.Collections.Generic;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GuidePopup : BottomPopup<ListPanelModel>
    {
        [SerializeField] private Text _titleText;
        [SerializeField] private Transform _descParentTrans;
        [SerializeField] private VerticalLayoutGroup _verticalLayoutGroup;
        [SerializeField] private GameObject[] _simplePrefabs;
        [SerializeField] private GameObject[] _dotPrefabs;
        [SerializeField] private GameObject[] _subTitlePrefabs;
        [SerializeField] private GameObject[] _descPrefabs;
        [SerializeField] private GameObject[] _mergePrefabs;

        private IList _items;
        private float _panelHeight;

        ///<summary>
        /// 해당 객체의 팝업 타입을 반환한다.
        ///</summary>        
        public override PopupType2 PopupType => PopupType2.Guide;

        public IList Items
        {
            set
            {
                _items = value;
                // Views are instantiated inside the setter, so each assignment adds views for the
                // whole list beside any already created.
                SetData();
            }
            get => _items;
        }

        public float PanelHeight
        {
            set
            {
                _panelHeight = value;
                // Only the height of the snap panel's RectTransform changes; if _leanSnap is not
                // valid, the value is stored but no layout is touched.
                if (UnityExtensions.IsValid(_leanSnap))
                {
                    var rectTransform = _leanSnap.GetComponent<RectTransform>();
                    var size = rectTransform.sizeDelta;
                    size.y = _panelHeight;
                    rectTransform.sizeDelta = size;
                }
            }
            get => _panelHeight;
        }

        private void SetData()
        {
            // The foreach casts every element to GuideItemData, so a null list, or an element of
            // another type, throws before later items are built.
            foreach (GuideItemData item in _items)
            {
                var gb = Instantiate(GetItemPrefab(item), _descParentTrans);
                var itemView = gb.GetComponentInChildren<GuideItemView>();
                itemView.SetData(item);
                gb.SetActive(true);
            }
        }

        protected override void OnCreateBindings(BindingSet<PopupBase<ListPanelModel>, ListPanelModel> set)
        {
            base.OnCreateBindings(set);
            set.Bind(_titleText).For(v => v.text).To(vm => vm.Title).OneTime();
            set.Bind(this).For(v => v.Items).To(vm => vm.Items).OneTime();
            set.Bind(this).For(v => v.PanelHeight).To(vm => vm.Height).OneTime();

            // Spacing is bound only when a layout group is assigned in the inspector; otherwise
            // the layout keeps its own spacing.
            if (_verticalLayoutGroup)
                set.Bind(_verticalLayoutGroup).For(v => v.spacing).To(vm => vm.Spacing).OneTime();
        }

        private GameObject GetItemPrefab(GuideItemData item)
        {
            // Cases are tried top to bottom, and any other GuideItemData subtype falls through to
            // the dot prefabs. Type is an index, so a GuideDescItemData with Type 1 yields
            // _descPrefabs[1], and a Type past the array's length throws.
            switch (item)
            {
                case GuideSubTitleItemData:
                    return _subTitlePrefabs[item.Type];
                case GuideDescItemData:
                    return _descPrefabs[item.Type];
                case GuideMergeItemData:
                    return _mergePrefabs[item.Type];
                case GuideSimpleItemData:
                    return _simplePrefabs[item.Type];
                default:
                    return _dotPrefabs[item.Type];
            }
        }
    }
}
