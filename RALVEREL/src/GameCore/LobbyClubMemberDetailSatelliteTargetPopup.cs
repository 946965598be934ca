/*
 * Bottom popup for picking a satellite target tournament. ShowPopup passes the club, union and
 * tour numbers from the parameters to the panel and keeps the caller's selection callback. Network
 * responses are forwarded to the panel. A pick closes the popup, and ClosePopup hides the panel
 * and hands the stored game data to the callback, unset if nothing was picked.
 */
using System;
using tortenia;
using UnityEngine;

namespace RALVEREL
{
    public class LobbyClubMemberDetailSatelliteTargetPopup : BottomPopupMonoBehaviour
    {
        [SerializeField] private LobbyClubMemberDetailSatelliteTargetPanel _panel;

        private Action<ClubPackets._s_club_game_data> _onSelectTarget;
        private ClubPackets._s_club_game_data _gameData;

        public override bool ShowPopup()
        {
            int club_no = BundleExtensions.GetClubNo(_vParam, 0);
            int union_no = _vParam.GetInt("union_no");
            int tour_no = _vParam.GetInt("tour_no");
            _onSelectTarget = _vParam.Get("onSelectTarget") as Action<ClubPackets._s_club_game_data>;

            _panel.Init(club_no, union_no, tour_no, OnClickTargetTournament);
            _panel.Enter();

            return true;
        }

        public void OnClickTargetTournament(ClubPackets._s_club_game_data gameData)
        {
            // With no callback supplied, a pick is ignored and the popup stays open.
            if (_onSelectTarget == null)
                return;
            _gameData = gameData;
            OnClickClose();
        }
        public override void ClosePopup(bool isForce = false)
        {
            base.ClosePopup(isForce);
            _panel.Hide();
            _onSelectTarget?.Invoke(_gameData);
        }

        public override void ResDataInfo(pk_encoder receiveData)
        {
            base.ResDataInfo(receiveData);
            _panel.ResDataInfo(receiveData);
        }

        public override PopupType2 PopupType { get { return PopupType2.ClubMemberDetailSatelliteTarget; } }
    }
}
