/*
 * A row in the lobby club member list. SetDisp fills the ClubMemberBasic widgets from a
 * MemberModel and caches the club number, member and avatar data, which the detail button later
 * passes to the member-detail popup. The value column is formatted by the model's order field.
 * Restriction, upline-agent and alias markers are shown or hidden from the member's data. Awake
 * clears the widgets, so a row that has not been filled shows nothing.
 */
using Cysharp.Threading.Tasks;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Enumerable = System.Linq.Enumerable;
using AvatarData = UserProfile;
namespace RALVEREL {
    public class LobbyClubMemberListItem : MonoBehaviour {
        [SerializeField]
        ClubMemberBasic _clubMemberBasic;

        [SerializeField]
        Button _detailButton;

        int _clubNo;

        ClubPackets._s_club_member _clubMember;

        AvatarData _avatarAvatarData;

        void Awake() {
            _clubMemberBasic.Clear();
        }

        void Start() {
            _detailButton.onClick.AddListener(OnDetailButtonClicked);
        }

        /// <summary>
        /// Uses the values cached by the last SetDisp call with a non-null model, and passes the
        /// club number as both of the first two arguments.
        /// </summary>
        void OnDetailButtonClicked() {
            Singleton2<PopupManager3>.Instance.ShowClubMemberDetail(
                _clubNo,
                _clubNo,
                _clubMember.UserData.user_no,
                _clubMember.UserData.user_id,
                _clubMember.UserData.role,
                false,
                _avatarAvatarData);
        }

        public void SetDisp(LobbyClubMemberListScroll.MemberModel model) {
            // A null model clears the widgets but keeps the previously cached club, member and
            // avatar, so the detail button still opens the popup with those values.
            if (model == null) {
                _clubMemberBasic.Clear();
                return;
            }

            _clubNo = model.clubNo;
            _clubMember = model.data;

            // The order field picks the formatter and whether the chip icon shows. Winnings shows
            // a colored chip delta with the icon. Hand and tournament counts show grouped numbers
            // without it. Login and play times show a local date, or "-" when the value is 0 or
            // less. Any other field shows a club chip amount with the icon.
            switch (model.orderField) {
                case "winnings":
                    _clubMemberBasic.ChipIconObj.SetActive(true);
                    _clubMemberBasic.TextChip.text = NumberFormatting.FormatChipDeltaColored(_clubNo, _clubMember.order_field_value);
                    _clubMemberBasic.TextChip.verticalOverflow = VerticalWrapMode.Truncate;
                    break;
                case "play_hands":
                case "play_tour":
                    _clubMemberBasic.ChipIconObj.SetActive(false);
                    _clubMemberBasic.TextChip.text = NumberFormatting.FormatGroupedLong(_clubMember.order_field_value);
                    _clubMemberBasic.TextChip.verticalOverflow = VerticalWrapMode.Truncate;
                    break;
                case "last_login":
                case "last_played":
                    _clubMemberBasic.ChipIconObj.SetActive(false);
                    _clubMemberBasic.TextChip.text = _clubMember.order_field_value > 0L
                        ? TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToLocalDate(_clubMember.order_field_value, false))
                        : "-";
                    // Only the date text may overflow vertically; every other branch truncates.
                    _clubMemberBasic.TextChip.verticalOverflow = VerticalWrapMode.Overflow;
                    break;
                default:
                    _clubMemberBasic.ChipIconObj.SetActive(true);
                    _clubMemberBasic.TextChip.text = NumberFormatting.FormatClubChip(_clubNo, _clubMember.order_field_value, ScalingMode.Auto);
                    _clubMemberBasic.TextChip.verticalOverflow = VerticalWrapMode.Truncate;
                    break;
            }

            _avatarAvatarData = new AvatarData {
                ProfileImageData = new ProfileImage(_clubMember.UserData, _clubMember.UserData.user_membership),
                Uid = _clubMember.UserData.user_id,
                NickName = _clubMember.UserData.user_name,
                Role = _clubMember.UserData.role,
                CountryCode = _clubMember.UserData.country_code
            };
            if (UnityExtensions.IsValid(_clubMemberBasic.UIAvatar)) {
                _clubMemberBasic.UIAvatar.SetAvatarData(_avatarAvatarData);
            }

            _clubMemberBasic.RestrictObj.SetActive(_clubMember.is_restrict_game);
            _clubMemberBasic.PermissionObj.SetActive(_clubMember.is_restrict_menu_permission);

            // Both agent labels are hidden first, so at most one shows. None shows when the upline
            // name is blank or the agent type is neither agent nor super_agent.
            _clubMemberBasic.Info1Agent.SetActive(false);
            _clubMemberBasic.Info1SuperAgent.SetActive(false);
            switch (_clubMember.upline_agent_ty) {
                case AgentLevel.agent:
                    if (!string.IsNullOrWhiteSpace(_clubMember.upline_agent_user_name)) {
                        _clubMemberBasic.Info1Agent.SetActive(true);
                        _clubMemberBasic.Info1Agent.Text.text = _clubMember.upline_agent_user_name;
                    }
                    break;
                case AgentLevel.super_agent:
                    if (!string.IsNullOrWhiteSpace(_clubMember.upline_agent_user_name)) {
                        _clubMemberBasic.Info1SuperAgent.SetActive(true);
                        _clubMemberBasic.Info1SuperAgent.Text.text = _clubMember.upline_agent_user_name;
                    }
                    break;
            }

            _clubMemberBasic.Info2Alias.SetActive(true);
            // The alias row is always shown, with "-" for an empty or whitespace alias.
            _clubMemberBasic.Info2Alias.Text.text = string.IsNullOrWhiteSpace(_clubMember.alias) ? "-" : _clubMember.alias;
        }
    }
}
