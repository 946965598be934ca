/*
 * Full-screen membership popup. On show it resets the rect offsets, initialises its panel with the
 * club number read from the popup parameters, and enters it. Incoming packets go through the base
 * handling first and then to the panel.
 */
using Loxodon.Framework.Views;
using UnityEngine;

namespace RALVEREL
{
    public class MemberShipPopup : FullPopupMonoBehaviour
    {
        [SerializeField] private MemberShipPanel _panel;
        public override PopupType2 PopupType => PopupType2.Membership_Popup;

        public override bool ShowPopup()
        {
            var rt = transform.GetComponent<RectTransform>();
            // ReferenceEquals skips Unity's overloaded null check and tests only for a real null
            // reference.
            if (!ReferenceEquals(rt, null))
                UiTextHelpers.ResetOffsets(rt);

            int defaultIndex = BundleExtensions.GetClubNo(_vParam, 0);
            _panel.Init(defaultIndex);

            _panel.Enter();

            return true;
        }

        public override void ResDataInfo(tortenia.pk_encoder packet)
        {
            base.ResDataInfo(packet);

            _panel.ResDataInfo(packet);
        }
    }
}
