/*
 * Fills one knocked-out player row in a tournament prize list with the player's avatar, nickname
 * and country, plus a truncated name label.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TournamentPrize_KnockOut_Player_Item : MonoBehaviour
    {
        [SerializeField] private UIAvatar _avatarUi;
        [SerializeField] private Text _knkck_out_player_name_text;

        public void SetDisp(PokerMessages.P_TG_Knock_Out_User_Data data)
        {
            // Only entry numbers above 2 are shown, in brackets; for example 3 gives "name[3]",
            // while 1 or 2 add nothing.
            string entry_no_txt = (data.entry_no > 2) ? $"[{data.entry_no}]" : "";

            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetProfileImage(new ProfileImage(data.avatar, data.user_membership));
                _avatarUi.SetNickName(data.nickname);
                _avatarUi.SetCountryCode(data.country_code);
            }

            // The label is set even when the avatar component is not valid.
            UiTextHelpers.SetTextTruncated(_knkck_out_player_name_text, data.nickname + entry_no_txt);
        }
    }
}
