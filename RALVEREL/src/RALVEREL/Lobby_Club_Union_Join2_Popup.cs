/*
 * Confirmation popup for joining a club union. ShowPopup reads the join-before response from the
 * popup parameters, stores it and its club number, and fills the name labels and the formatted id
 * labels. OnClickJoin then sends the join request from those stored values, so ShowPopup must run
 * first.
 */
namespace RALVEREL
{
    using tortenia;
    using UnityEngine;
    using UnityEngine.UI;

    public class Lobby_Club_Union_Join2_Popup : BasePopupMonoBehaviour
    {
        [SerializeField] private Text _union_name_text;
        [SerializeField] private Text _union_id_text;
        [SerializeField] private Text _union_master_nickname_text;
        [SerializeField] private Text _union_master_id_text;

        private ClubPackets3.P_Club_Union_Join_Before_RES _union_join_before_pk;
        private int _club_no;

        public override bool ShowPopup()
        {
            RectTransform rect = transform.GetComponent<RectTransform>();
            // Offsets are reset only when the object has a RectTransform, and layout is otherwise
            // left as is.
            if (rect != null)
                UiTextHelpers.ResetOffsets(rect);

            // The "Union_Join_Before" parameter must hold a P_Club_Union_Join_Before_RES, because
            // any other type throws at this cast.
            _union_join_before_pk = (ClubPackets3.P_Club_Union_Join_Before_RES)_vParam.Get("Union_Join_Before");
            _club_no = _union_join_before_pk.club_no;

            _union_name_text.text = _union_join_before_pk.union_name;
            _union_id_text.text = NumberFormatting.FormatMemberId(_union_join_before_pk.uinon_id, null);
            _union_master_nickname_text.text = _union_join_before_pk.union_master_nickname;
            _union_master_id_text.text = NumberFormatting.FormatMemberId(_union_join_before_pk.union_master_user_id, null);
            return true;
        }

        public void OnClickJoin()
        {
            NetworkHub.Sender.JoinClubUnion(_club_no, _union_join_before_pk.union_no);
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            ClosePopup();
        }

        public override void ClosePopup(bool isBtn = false)
        {
            base.ClosePopup(isBtn);
        }

        public override PopupType2 PopupType => PopupType2.Union_Join2;
    }
}
