/*
 * Bottom popup. When shown, it resets its rect offsets, reads a club index, a blind speed and a
 * table type from its parameters, then initializes and enters its panel. Each data response goes
 * to the base class first and is then forwarded to the panel.
 */
using UnityEngine;
using tortenia;

using RALVEREL;

namespace RALVEREL
{
    public class TournamentBlindsPopup : BottomPopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.Tournament_Blinds;

        [SerializeField] private TournamentBlindsPanel _panel;

        public override bool ShowPopup()
        {
            var rect = this.transform.GetComponent<RectTransform>();
            if (rect != null)
            {
                UiTextHelpers.ResetOffsets(rect);
            }

            var index = BundleExtensions.GetClubNo(_vParam, 0);
            var blind = (AnimationSpeed) _vParam.Get("Blind_Set_Speed");
            var touType = (TableTypeId) _vParam.Get("si_no");

            _panel.Init(index, touType, blind);
            _panel.Enter();

            return true;
        }

        public override void ResDataInfo(pk_encoder pk)
        {
            base.ResDataInfo(pk);

            _panel.ResDataInfo(pk);
        }
    }
}
