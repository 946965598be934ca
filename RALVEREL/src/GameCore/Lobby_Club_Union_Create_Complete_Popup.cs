/*
 * A popup shown after a union is created. It reads the club number and the union name from its
 * parameter bundle and shows the name. It closes with a button-click sound.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

namespace RALVEREL
{
    public class Lobby_Club_Union_Create_Complete_Popup : BasePopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.Union_Create_Complete;

        [SerializeField] private Text _create_union_name_text;

        private int _club_no = 0;
        
        public override bool ShowPopup()
        {
            // UiTextHelpers.ResetOffsets runs first so the popup is laid out before its text is
            // filled in; with no RectTransform that step is skipped.
            RectTransform rt = transform.GetComponent<RectTransform>();
            if (rt != null)
                UiTextHelpers.ResetOffsets(rt);
        
            // Falls back to 0 when the bundle carries no club number.
            _club_no = BundleExtensions.GetClubNo(_vParam, 0);
            _create_union_name_text.text = _vParam.GetText("union_name");
            return true;
        }
        
        public override void ClosePopup(bool _animation = false)
        {
            base.ClosePopup(_animation);
        }

        public override void OnClickClose()
        {
            // The click sound plays before the popup closes, with no animation.
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
            ClosePopup();
        }

    }
}
