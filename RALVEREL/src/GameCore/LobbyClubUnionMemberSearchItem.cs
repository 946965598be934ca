/*
 * Fills one row of a club-union member search list from a MemberData entry and opens that member's
 * detail popup when the row's button is clicked. SetDisp stores the club number and member record
 * in fields and builds a UserProfile for the avatar. It then writes names, IDs, flags, the upline
 * agent and one sort-dependent value into the ClubMemberBasic view. OnClickMemberInfo, wired up in
 * Start, reads those same fields, so it acts on whichever member SetDisp last stored.
 */
namespace RALVEREL
{
    using UnityEngine;
    using UnityEngine.UI;

    public class LobbyClubUnionMemberSearchItem : MonoBehaviour
    {
        [SerializeField] private ClubMemberBasic _clubMemberBasic;
        [SerializeField] private Button _detailButton;
        
        private int _clubNo;
        private ClubPackets.P_Union_Member _unionMemeber;
        private UserProfile _avatarAvatarData;

        private void Start()
        {
            // The handler takes no arguments and reads the fields that SetDisp fills, so rebinding
            // the row needs no new listener.
            _detailButton.onClick.AddListener(OnClickMemberInfo);

        }

        public void SetDisp(LobbyClubUnionMemberSearchScroll.MemberData data)
        {
            // A null entry only clears the view; the club number, member and profile stored by an
            // earlier call are left as they were.
            if (data == null)
            {
                _clubMemberBasic.Clear();
                return;
            }

            _clubNo = data.clubNo;
            _unionMemeber = data.data;

            var orderField =(data.orderField);
            
            
            {
                // The profile is kept in a field because OnClickMemberInfo later passes it to the
                // detail popup.
                _avatarAvatarData = new UserProfile()
                {
                    ProfileImageData = new ProfileImage(_unionMemeber.UserData,_unionMemeber.UserData.user_membership),
                    Uid = _unionMemeber.UserData.user_id,
                    NickName = _unionMemeber.UserData.user_name,
                    Role = _unionMemeber.UserData.role,
                    CountryCode = _unionMemeber.UserData.country_code
                };

                // The avatar widget is updated only when UnityExtensions.IsValid accepts it.
                if(UnityExtensions.IsValid(_clubMemberBasic.UIAvatar))
                {
                    _clubMemberBasic.UIAvatar.SetAvatarData(_avatarAvatarData);
                }

                _clubMemberBasic.TextNickname.text = _unionMemeber.UserData.user_name;
                _clubMemberBasic.TextId.text = NumberFormatting.FormatMemberId(_unionMemeber.UserData.user_id, null);
                
                // Each flag object is set from the record on every call, so a reused row never
                // keeps the previous member's state.
                _clubMemberBasic.RestrictObj.SetActive(_unionMemeber.is_restrict_game);
                _clubMemberBasic.PermissionObj.SetActive(_unionMemeber.is_restrict_menu_permission);
		_clubMemberBasic.Info1Club.SetActive(true);
                _clubMemberBasic.Info1Club.Text.text = _unionMemeber.club_name;

		// Both agent lines are hidden first. At most one is shown again below, and neither is
		// shown when the agent ID is empty or the level is neither agent nor super_agent.
		_clubMemberBasic.Info2Agent.SetActive(false);
		_clubMemberBasic.Info2SuperAgent.SetActive(false);
		if(!string.IsNullOrEmpty(_unionMemeber.agent_user_id))
		{
		    switch (_unionMemeber.upline_agent_ty)
		    {
			case AgentLevel.agent:
			    _clubMemberBasic.Info2Agent.SetActive(true);
			    // The agent ID follows the nickname in smaller grey rich-text markup.
			    _clubMemberBasic.Info2Agent.Text.text = $"{_unionMemeber.agent_nickname} <size=20><color=#7f8084>(ID: {_unionMemeber.agent_user_id})</color></size>";
			    break;
			case AgentLevel.super_agent:
			    _clubMemberBasic.Info2SuperAgent.SetActive(true);
			    _clubMemberBasic.Info2SuperAgent.Text.text = $"{_unionMemeber.agent_nickname} <size=20><color=#7f8084>(ID: {_unionMemeber.agent_user_id})</color></size>";
			    break;
		    }
		}
		
                // The sort key decides how order_field_value is shown. "winnings" shows a colored
                // chip delta with the icon, while "play_hands" and "play_tour" show a grouped
                // plain count without it.
                switch (orderField)
                {
                    case "winnings":
                        if(UnityExtensions.IsValid(_clubMemberBasic.ChipIconObj)) _clubMemberBasic.ChipIconObj.SetActive(true);
                        _clubMemberBasic.TextChip.text = NumberFormatting.FormatChipDeltaColored(_clubNo, _unionMemeber.order_field_value);
                        _clubMemberBasic.TextChip.verticalOverflow = VerticalWrapMode.Truncate;
                        break;

                    case "play_hands":
                        if(UnityExtensions.IsValid(_clubMemberBasic.ChipIconObj)) _clubMemberBasic.ChipIconObj.SetActive(false);
                        _clubMemberBasic.TextChip.text = NumberFormatting.FormatGroupedLong(_unionMemeber.order_field_value);
                        _clubMemberBasic.TextChip.verticalOverflow = VerticalWrapMode.Truncate;
                        break;

                    case "last_login":
                    case "last_played":
                        if(UnityExtensions.IsValid(_clubMemberBasic.ChipIconObj)) _clubMemberBasic.ChipIconObj.SetActive(false);
                        // The value is treated as Unix seconds, and zero or a negative value shows
                        // a dash instead of a date.
                        if (_unionMemeber.order_field_value > 0)
                        {
                            _clubMemberBasic.TextChip.text = (TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToLocalDate(_unionMemeber.order_field_value, false)));
                        }
                        else
                        {
                            _clubMemberBasic.TextChip.text = "-";
                        }
                        // Only the date text may overflow vertically; every other case truncates.
                        _clubMemberBasic.TextChip.verticalOverflow = VerticalWrapMode.Overflow;
                        break;

                    case "play_tour":
                        if(UnityExtensions.IsValid(_clubMemberBasic.ChipIconObj)) _clubMemberBasic.ChipIconObj.SetActive(false);
                        _clubMemberBasic.TextChip.text = NumberFormatting.FormatGroupedLong(_unionMemeber.order_field_value);
                        _clubMemberBasic.TextChip.verticalOverflow = VerticalWrapMode.Truncate;
                        break;

                    // Any other sort key, including null, shows the value as a club chip amount
                    // with the icon.
                    default:
                        if(UnityExtensions.IsValid(_clubMemberBasic.ChipIconObj)) _clubMemberBasic.ChipIconObj.SetActive(true);
                        _clubMemberBasic.TextChip.text = NumberFormatting.FormatClubChip(_clubNo,_unionMemeber.order_field_value, ScalingMode.Auto);
                        _clubMemberBasic.TextChip.verticalOverflow = VerticalWrapMode.Truncate;
                        break;
                }
           
            }
        }

       
        private void OnClickMemberInfo() //회원조회
        {
           
                // Passes the list's club number as well as the member's own club_no, along with
                // the profile built in SetDisp.
                Singleton2<PopupManager3>.Instance.ShowClubMemberDetail(
                    _clubNo,
                    _unionMemeber.club_no,
                    _unionMemeber.user_no, 
                    _unionMemeber.UserData.user_id,
                    _unionMemeber.UserData.role, 
                    true,_avatarAvatarData
                    );
            
        }
    }
}
