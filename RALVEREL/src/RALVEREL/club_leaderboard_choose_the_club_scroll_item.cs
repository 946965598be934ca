/*
 * One row in the club chooser list: SetDisp fills the row from a club packet and records it, and
 * clicking the check button reports the recorded club and the button's state to the parent panel.
 * SetDisp must run before any click, since the click handler reads the stored packet.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL
{
    public class club_leaderboard_choose_the_club_scroll_item : MonoBehaviour
    {
        [SerializeField]
        private club_leaderboard_choose_the_club_panel     _parent;
        [SerializeField]
        private GGCheckButton           _select_checkbtn;
        [SerializeField]
        private ClubImage                   _club_image;
        [SerializeField]
        private Text                    _main_text;
        [SerializeField]
        private Text                    _id_text;
        [SerializeField]
        private Text                    _sub_text;
        [SerializeField]
        private GGTextWithIcn   _member_text;

        ClubPackets.P_Club_TLB_SelectClub    _data;

        /// <summary>
        /// Null data is ignored and the row keeps its previous contents. The club image is hidden
        /// when the row switches to a different club, and shown when it is first filled or the club
        /// number is the same.
        /// </summary>
        public void SetDisp( ClubPackets.P_Club_TLB_SelectClub data, bool isSelected) {
            if (data is null) return;
            if(_data != null && _data.club_no != data.club_no)
            {
                _club_image.gameObject.SetActive(false);
            }
            else
            {
                _club_image.gameObject.SetActive(true);
            }
            _data = data;
            _select_checkbtn.InitCheck( isSelected );
            _main_text.text = data.club_name;
            _id_text.text = NumberFormatting.FormatMemberId( data.club_id, null );
            // Builds text such as "nickname(label 12345)": the master's nickname, then the
            // translated label and the master's user id in parentheses.
            _sub_text.text = data.master_nickname + "(" + Singleton2<LocalizationManager>.Instance.Translate("label_id_semicolon") + data.master_user_id+")";
        
            _member_text.SetText(NumberFormatting.FormatGrouped(data.member_cnt), 150f, 62f, 0f, null, true); 
            
            // The club image is set only when the image component passes the validity check;
            // otherwise it keeps its current state.
            if(UnityExtensions.IsValid(_club_image))
            {
                _club_image.SetClubImage(data.club_no, data.club_img);
            }
        }

        public void OnClickSelect()
        {
            // Sends the stored club number and name with the current check state; _data is null
            // until SetDisp has run with real data, and reading it then throws.
            _parent.callbackChangeSelect(_data.club_no, _data.club_name, _select_checkbtn.IsCheck());
        }
    }
}
