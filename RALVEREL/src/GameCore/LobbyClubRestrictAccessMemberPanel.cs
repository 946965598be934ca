/*
 * Loads and saves one club member's access limits per game seat type. Initialize sends the
 * request. The reply comes back through ResDataInfo, which stores the entries and opens a range
 * editor for each one. OnConfirm copies the edited values back into those same entry objects and
 * sends the list back. OnConfirm therefore needs a reply to have arrived first, because _datas
 * stays null until then.
 */
using System.Collections.Generic;

namespace RALVEREL
{
    public class LobbyClubRestrictAccessMemberPanel : LobbyClubRestrictAccessPanel
    {
        /// <summary>
        /// Holds the entries from the last reply; OnConfirm edits these objects in place and sends
        /// this same list back.
        /// </summary>
        List<ClubPackets.P_Club_RestrictGame> _datas;
        public override void Initialize(int clubNo, int targetClubNo, long targeetUserNo, string targetUserRole)
        {
            base.Initialize(clubNo, targetClubNo, targeetUserNo, targetUserRole);
            // No data is returned here; the reply arrives later through ResDataInfo.
            NetworkHub.Sender.GetClubMemberAccessGame(clubNo, targeetUserNo, targetClubNo);
        }

        protected override void ShowGuide()
        {
            var alertInfo = GuideFactory.BuildGuide(TournamentFeature.RestrictAccessClub);
            alertInfo.Title = ClubPermissions.GetRestrictAccessTitle(_targetUserRole, "");
            Singleton2<PopupManager3>.Instance.OpenLobbyGuidePopup(alertInfo, true);
        }

        protected override void OnConfirm()
        {
            foreach (var item in _datas)
            {
                // Only MTT entries take the freeroll toggle, and they all get the same panel-wide
                // value; other entries keep the value from the server.
                if (PokerGameExtensions.IsMttTable(item.Seat))
                {
                    item.is_restrict_freeroll = _viewHolder.ToggleMttFreeRole.IsSelected();
                }

                // Looks up the editor by seat, so each entry's Seat must have a matching key in
                // _itemDict.
                item.min = _itemDict[item.Seat].Min;
                item.max = _itemDict[item.Seat].Max;
            }
            NetworkHub.Sender.SetClubMemberAccessGame(_clubNo, Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_clubNo), _targeetUserNo, _targetClubNo, _datas);
        }

        public override void ResDataInfo(tortenia.pk_encoder result)
        {
            // Other packet types that reach this panel are ignored.
            if (result is ClubPackets3.P_Club_Member_AccessGame_Get_RES recv)
            {
                P_Club_Member_AccessGame_Get_RES(recv);
            }
        }

        void P_Club_Member_AccessGame_Get_RES(ClubPackets3.P_Club_Member_AccessGame_Get_RES recv)
        {
            _datas = recv.datas;
            foreach (var item in recv.datas)
            {
                if (PokerGameExtensions.IsMttTable(item.Seat))
                {
                    // The lower bound is always 0, and the upper bound is the server default for
                    // the table kind, checked in the order MTT, then SNG, with ring as the
                    // fallback.
                    OpenRangeEditor(item.Seat, 0, recv.mtt_default_max, item.min, item.max, item.is_restrict_freeroll);
                }
                else if (PokerGameExtensions.IsSngTable(item.Seat))
                {
                    OpenRangeEditor(item.Seat, 0, recv.sng_default_max, item.min, item.max, item.is_restrict_freeroll);
                }
                else
                {
                    OpenRangeEditor(item.Seat, 0, recv.ring_default_max, item.min, item.max, item.is_restrict_freeroll);
                }
            }
        }
    }
}
