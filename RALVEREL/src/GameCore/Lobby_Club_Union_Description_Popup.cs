/*
 * Popup that shows a localized union description and offers create and join actions for one club.
 * ShowPopup reads a union packet from _vParam under the key "Club_Union_Main_Before_RES", copies
 * its fields into private state and fills the description text. The create and join buttons pass
 * on the stored club number, so ShowPopup has to run before they are pressed. Closing plays a
 * click sound and then, if a full-screen slide animator is attached, waits for its slide-out
 * before the popup actually closes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Lobby_Club_Union_Description_Popup : BasePopupMonoBehaviour
    {
        [SerializeField] private Text _description_text;            /** <summary> 설명 문구 </summary> */

        private string _union_name = string.Empty;
        private string _union_id = string.Empty;
        private string _master_user_id = string.Empty;
        private string _master_nickname = string.Empty;

        private int _club_no;
        private ClubPackets3.P_Club_Union_Main_Before_RES _union_main_pk;

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            StartCoroutine(ieClosePopup());
        }

        private IEnumerator ieClosePopup()
        {
            FullScreenPopupOpenAnimator popupComponent =
                gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            
            if (popupComponent != null)
            {
                // Waiting here keeps the popup open until the slide-out has finished; with no
                // FullScreenPopupOpenAnimator attached, ClosePopup runs at once.
                yield return StartCoroutine(popupComponent.MoveOutFullScreen());
            }

            ClosePopup();
        }

        public override bool ShowPopup()
        {
            RectTransform popupComponent = gameObject.GetComponent<RectTransform>();
            if (popupComponent != null)
            {
                UiTextHelpers.ResetOffsets(popupComponent);
            }
            
            // The cast expects exactly this packet type under that key; a missing or different
            // value throws here, before any field is copied.
            _union_main_pk = (ClubPackets3.P_Club_Union_Main_Before_RES)_vParam.Get("Club_Union_Main_Before_RES");

            _club_no = _union_main_pk.club_no;
            _union_name = _union_main_pk.union_name;
            _union_id = _union_main_pk.uinon_id;
            _master_user_id = _union_main_pk.master_user_id;
            _master_nickname = _union_main_pk.master_nickname;

            // The text comes from the localization key alone; none of the union fields read above
            // are inserted into it.
            _description_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_union_description");

            return true;
        }

        /// <summary> 유니온 설명 "만들기" 버튼 </summary>
        public void OnClickCreateUnion()
        {
            // _club_no stays zero until ShowPopup has copied it from the packet.
            Singleton2<PopupManager3>.Instance.OpenCreateUnionPopup(_club_no);
        }

        /// <summary> 유니온 설명 "보기" 버튼 </summary>
        public void OnClickJoinUnion()
        {
            Singleton2<PopupManager3>.Instance.ShowAdminJoinUnion(_club_no);
        }
        
        public override void ClosePopup(bool forceClose = false)
        {
            base.ClosePopup(forceClose);
        }

        public override PopupType2 PopupType => PopupType2.Union_Description;
    }
}
