/*
 * Bottom popup shown after a club membership purchase, filled from the club number in its
 * parameters. ShowPopup reads that number, looks up the club's lobby data and, when it is found,
 * sets the club image and membership grade, name, formatted id, member limit and local expiry
 * date. The confirm button is hooked to closing the popup in Start.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class MemberShipPurchaseComplete_Popup : BottomPopupMonoBehaviour
    {
        [SerializeField]
        private UIClub _clubImg;

        [SerializeField]
        private Text _club_name_text;

        [SerializeField]
        private Text _club_no_club_id_text;

        [SerializeField]
        private Text _membership_user_cnt_text;

        [SerializeField]
        private Text _membership_expire_date_text;

        [SerializeField]
        private Button _confirmButton;

        private int _club_no;

        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.MemberShip_Purchase_Complete;
            }
        }

        protected override void Start()
        {
            base.Start();
            _confirmButton.onClick.AddListener(OnClickClose);
        }

        public override bool ShowPopup()
        {
            // Offsets are reset on every show, but only when a RectTransform is present.
            var rect = transform.GetComponent<RectTransform>();
            if (rect != null)
                UiTextHelpers.ResetOffsets(rect);

            _club_no = BundleExtensions.GetClubNo(_vParam, 0);

            var club_info = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(_club_no);
            // With no lobby data for the club, every field keeps its earlier text, yet ShowPopup
            // still returns true.
            if (club_info != null)
            {
                // 클럽 이미지 설정
                if (UnityExtensions.IsValid(_clubImg))
                {
                    _clubImg.SetClubImg(club_info.club_no, club_info.club_img);
                    _clubImg.SetMembershipGrade(Singleton2<ClubLobbyManager>.Instance.GetMemberShip(_club_no));
                }

                // 클럽명 설정
                if (_club_name_text != null)
                {
                    _club_name_text.text = club_info.club_name;
                }

                // 클럽번호, 클럽아이디 설정
                if (_club_no_club_id_text != null)
                {
                    _club_no_club_id_text.text = NumberFormatting.FormatMemberId(club_info.club_id, null);
                }

                // 큐장직원 수 설정
                _membership_user_cnt_text.text = NumberFormatting.FormatGrouped(_vParam.GetInt("member_limit"));

                // 큐장직원 만료일 설정
                var _expireDate = TimeHelpers.UnixToLocalDate(Singleton2<ClubLobbyManager>.Instance.GetClubMembershipExpired(_club_no), false);
                // The member count and expiry texts have no null check, unlike the name and id
                // texts, so both must be assigned in the inspector.
                _membership_expire_date_text.text = TimeHelpers.ToDateTimeString(_expireDate, false);
            }
            return true;
        }
    }
}
