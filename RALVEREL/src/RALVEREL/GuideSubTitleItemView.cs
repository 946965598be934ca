/*
 * Guide list item that lets the base view apply the shared data, then sets the subtitle text only
 * when the data is a GuideSubTitleItemData.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GuideSubTitleItemView : GuideItemView
    {
        [SerializeField]
        private Text _subTitle;

        public override void SetData(GuideItemData p_itemData)
        {
            base.SetData(p_itemData);

            var itemData = p_itemData as GuideSubTitleItemData;
            if (itemData == null) { return; }
            _subTitle.text = itemData.Title;
        }

    }
}
