/*
 * Bottom popup that shows a tournament's payout structure. For the satellite type it shows only a
 * localized message with the tournament name and total buy-in, then stops. Otherwise it reads the
 * initial payout type, adjusts the panel's position and height, and requests the latest
 * auto-payout list. The replies form a chain: the Latest reply stores the list and requests
 * details for the award set matching the current payout type. The Detail reply draws places and
 * prizes, and the Step2 reply draws the prize-only list. Percent buttons change the payout type,
 * clear both panels and restart the chain.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TournamentPayOutMTTPopup : BottomPopupMonoBehaviour
    {
        [SerializeField] private GameObject _panel_obj;      // 패널
        [SerializeField] private GameObject _buttons_obj;    // 퍼센트 버튼들
        [SerializeField] private TournamentPayOutPopup_PanelPlacePaid _place_paid_panel;    // 등수, 상금 패널
        [SerializeField] private TournamentPayOutPopup_PanelPrize _prize_panel;            // 상금만 패널

        [SerializeField] private GameObject _satellitePanel;
        [SerializeField] private Text _satelliteText;
        

        public enum TYPE
        {
            none,
            player,   // 참가자
            creator,  // 만든사람
            satellite,// 새틀라이트
            option,
        }

        private TYPE _type;

        public override PopupType2 PopupType => PopupType2.Tournament_PayOut_MTT;

        public override bool ShowPopup()
        {
            base.ShowPopup();

            _type = (TYPE)_vParam.GetInt("type");

            if (_type == TYPE.satellite)
            {
                // Hides the container that holds the percent buttons, not just the buttons.
                _buttons_obj.transform.parent.gameObject.SetActive(false);
                _satelliteText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_sat_payout_structure"), "<color=#FFD737>" + _vParam.GetString("tournament_name") + "</color>", "<color=#FFD737>" + _vParam.GetString("total_buyin") + "</color>");
                _satellitePanel.SetActive(true);
                return true;
            }

            // 초기 페이아웃
            _payout_type = (ClubSngRate)_vParam.GetInt("payout_type");

            // When set, the panel's anchored y is halved. For example, -400 becomes -200, which
            // moves the panel halfway toward its anchor.
            if ((bool)_vParam.Get("Is_Revision_Pos"))
            {
                _panel_obj.GetComponent<RectTransform>().anchoredPosition = new Vector2(_panel_obj.GetComponent<RectTransform>().anchoredPosition.x, _panel_obj.GetComponent<RectTransform>().anchoredPosition.y / 2f);
            }
            
            //  상금 리스트 높이 조정
            float buttons_height = _buttons_obj.GetComponent<RectTransform>().rect.height;
            // The initial height read above is overwritten in both branches. For a player, the
            // panel shrinks by the button height if the buttons are active now, because they are
            // hidden below. For other types, it grows by that height only if the buttons are
            // inactive now, because they are shown below. For example, with a button height of 80
            // and active buttons, a player panel loses 80.
            if (_type == TYPE.player)
            {
                buttons_height = _buttons_obj.activeSelf ? -_buttons_obj.GetComponent<RectTransform>().rect.height : 0;
            }
            else
            {
                buttons_height = _buttons_obj.activeSelf ? 0 : _buttons_obj.GetComponent<RectTransform>().rect.height;
            }

            _panel_obj.GetComponent<RectTransform>().sizeDelta = new Vector2(_panel_obj.GetComponent<RectTransform>().sizeDelta.x, _panel_obj.GetComponent<RectTransform>().sizeDelta.y + buttons_height);

            // This runs after the resize because the resize reads activeSelf before the change.
            _buttons_obj.SetActive(_type == TYPE.player ? false : true);

            // The lists and panels are filled only when the replies call the Draw methods below.
            NetworkHub.Sender.GetTourAutoPayoutLatest(false);

            return true;
        }

        //------------------------------------------------------------------------------------------
        // 페이아웃용 셋업 리스트
        private List<ClubPackets.P_Auto_Payout_Pair> _lists;

        // 페이아웃용 셋업 리스트 - 초기 페이아웃
        //------------------------------------------------------------------------------------------------
        public void Draw_P_Tour_Auto_Payout_Latest_RES(LiveTourPackets.P_Tour_Auto_Payout_Latest_RES lobbyData)
        {
            _lists = lobbyData.list;
            // Zero means no entry matches the current payout type, so no detail is requested.
            int awardSetNo = GetIndex();
            if (awardSetNo == 0)
            {
                return;
            }

            NetworkHub.Sender.GetTourAutoPayoutDetail(awardSetNo);   // 상금 입상 순위
        }

        public void Draw_P_Tour_Auto_Payout_Detail_RES(LiveTourPackets.P_Tour_Auto_Payout_Detail_RES lobbyData)
        {
            // 선택중인 것이 아니면 무시
            if (GetIndex() != lobbyData.award_set_no)
            {
                return;
            }

            _place_paid_panel.Draw_P_Tour_Auto_Payout_Detail_RES(lobbyData);

            // 받을 상금 리스트가 없으면
            if (_prize_panel.GetListCount() == 0)
            {
                _place_paid_panel.OnClickSelectItem(0);                 // 상금리스트 요청 푸시
            }
        }

        public void Draw_P_Tour_Auto_Payout_Detail_Step2_RES(LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_RES lobbyData)
        {
            // 선택중인 것이 아니면 무시
            if (GetIndex() != lobbyData.award_set_no)
            {
                return;
            }

            _prize_panel.Draw_P_Tour_Auto_Payout_Detail_RES(lobbyData);
        }


        //------------------------------------------------------------------------------------------
        ClubSngRate _payout_type;  // 페이아웃 타입


        // 퍼센트별 버튼 처리용
        //------------------------------------------------------------------------------------------------
        public void OnClickPercent(int index)
        {
            // Indexes 0 to 3 map to 10, 12, 15 and 20 percent. Any other index keeps the current
            // type but still clears the panels and sends a new request.
            switch (index)
            {
                case 0:
                    _payout_type = ClubSngRate.percent_10;
                    break;
                case 1:
                    _payout_type = ClubSngRate.percent_12;
                    break;
                case 2:
                    _payout_type = ClubSngRate.percent_15;
                    break;
                case 3:
                    _payout_type = ClubSngRate.percent_20;
                    break;
            }

            // Clearing the prize panel first keeps the empty-list check in the Detail reply true,
            // so the first place is selected again for the new type.
            _place_paid_panel.Clear();
            _prize_panel.Clear();

            NetworkHub.Sender.GetTourAutoPayoutLatest(false);
        }

        // ------------------------------------------------------------------------------------------
        private int GetIndex()
        {
            // The first entry whose payout type matches wins. This needs _lists from an earlier
            // Latest reply.
            foreach (var p in _lists)
            {
                if (_payout_type == p.payout_ty)
                {
                    return p.award_set_no;
                }
            }
            return 0;
        }
        //------------------------------------------------------------------------------------------

    }
}
