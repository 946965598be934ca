/*
 * Renders one milestone row of the refer-a-friend reward list. SetDisp fills the rank label, the
 * completion badge and the connector lines to the neighbouring rows, and picks which of three
 * buttons shows from the row's claim state. Start writes the prize label from the first entry of
 * the shared refer gift info. Each click handler opens the reward popup with the stored row's
 * friend count, and does nothing until SetDisp has stored row data.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Refer_A_Friend_Event_List_Item : MonoBehaviour
    {
        [SerializeField]
        private Image _complete_img;
        [SerializeField]
        private Image [] _line_normal_img;
        [SerializeField]
        private Image[] _line_complete_img;
        [SerializeField]
        private Text _prize_text;
        [SerializeField]
        private GameObject[] _btn_objs;
        [SerializeField]
        private Text[] _rank_texts;

        private ClubPackets.P_Refer_Friend_Event_Data _data;

        public void SetDisp(int listPosition, ClubPackets.P_Refer_Friend_Event_Data prevInfo, ClubPackets.P_Refer_Friend_Event_Data nextInfo, ClubPackets.P_Refer_Friend_Event_Data curInfo)
        {
            for (int i = 0; i < _rank_texts.Length; i++) {
                // listPosition is zero-based, so each rank label shows it plus one with grouping.
                // For example, position 0 shows 1.
                _rank_texts[i].text = NumberFormatting.FormatGrouped(listPosition + 1);
            }

            // A missing row shows the default button and stops there. The images and any _data
            // from an earlier call are left unchanged.
            if (null == curInfo) {
                SetButtonStatus(ClaimState.None2);
                return;
            }

            _data = curInfo;

            bool isComplete = _data.event_state != ClaimState.None2;
            _complete_img.gameObject.SetActive(isComplete);

            // Index 0 of each line array links to the previous row and index 1 to the next. A
            // normal line shows whenever that neighbour exists.
            _line_normal_img[0].gameObject.SetActive(prevInfo != null);
            _line_normal_img[1].gameObject.SetActive(nextInfo != null);

            bool showCompleteLeft = false;
            if(isComplete && prevInfo != null)
            {
                showCompleteLeft = true;
            }
            _line_complete_img[0].gameObject.SetActive(showCompleteLeft);

            bool showCompleteRight = false;
            // The right complete line needs both this row and the next row past None2, while the
            // left one only needs this row complete and a previous row present. Example: with rows
            // A and B done and C not, B shows both complete lines and C shows none.
            if (isComplete && nextInfo != null && nextInfo.event_state != ClaimState.None2)
            {
                showCompleteRight = true;
            }
            _line_complete_img[1].gameObject.SetActive(showCompleteRight);

            // Only enable_claim and claimed get their own button. Every other state, including
            // states counted as complete above, falls back to the first button.
            switch(curInfo.event_state)
            {
                case ClaimState.enable_claim:
                    SetButtonStatus(ClaimState.enable_claim);
                    break;
                case ClaimState.claimed:
                    SetButtonStatus(ClaimState.claimed);
                    break;
                default:
                    SetButtonStatus(ClaimState.None2);
                    break;
            }
        }

        void Awake()
        {
            
           
        }

        void Start()
        { 
            // With a null or empty list, the prize label keeps whatever text it already has.
            if (FSMonoSingleton<DataManager>.Instance.refer_gift_info.list != null && FSMonoSingleton<DataManager>.Instance.refer_gift_info.list.Count >= 1)
            {
                ApiClient.ReferAFriendInfo info = FSMonoSingleton<DataManager>.Instance.refer_gift_info.list[0];

                _prize_text.text = string.Format($"{info.ticket_nm}x{info.ticket_cnt}\n{info.gift_nm}(${info.gift_price})");
            }
        }

        private void SetButtonStatus(ClaimState state)
        {
            // Exactly one of three button objects is active: index 0 when not reachable, 1 when
            // claimable and 2 when claimed.
            switch (state)
            {
                // 획득 가능
                case ClaimState.enable_claim:
                    _btn_objs[0].SetActive(false);
                    _btn_objs[1].SetActive(true);
                    _btn_objs[2].SetActive(false);
                    break;

                // 획득 완료
                case ClaimState.claimed:
                    _btn_objs[0].SetActive(false);
                    _btn_objs[1].SetActive(false);
                    _btn_objs[2].SetActive(true);
                    break;

                // 달성할수없는상태
                default:
                    _btn_objs[0].SetActive(true);
                    _btn_objs[1].SetActive(false);
                    _btn_objs[2].SetActive(false);
                    break;
            }
        }

        public void OnClickInviteFriend()
        {
            if (null == _data) {
                return;
            }

            // The handlers differ only in the flag and the last argument passed to the popup.
            // Invite passes 1, and cancel passes false.
            Singleton2<PopupManager3>.Instance.OpenReferAFriendReward(true, _data.friend_cnt, 1);
        }

        public void OnClickRewardFriend()
        {
            if (null == _data) {
                return;
            }

            Singleton2<PopupManager3>.Instance.OpenReferAFriendReward(true, _data.friend_cnt, 0);
        }

        public void OnClickCancelClaim()
        {
            if (null == _data) {
                return;
            }

            Singleton2<PopupManager3>.Instance.OpenReferAFriendReward(false, _data.friend_cnt, 0);
        }

        public void OnClickClaim()
        {
            if (null == _data) {
                return;
            }

            Singleton2<PopupManager3>.Instance.OpenReferAFriendReward(true, _data.friend_cnt, 0);
        }
    }

}
