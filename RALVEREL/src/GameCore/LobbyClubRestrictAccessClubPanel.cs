/*
 * Loads per-seat access restriction ranges for a target club inside a union, then opens one range
 * editor per seat. Confirming writes the edited values back and sends them to the server.
 * Initialize sends the request, and the reply arrives through ResDataInfo, which passes only the
 * restrict-game response to OnDataComplete. The default maximum for each editor depends on the
 * table kind: MTT, SNG, or ring otherwise. OnConfirm iterates _datas, so it depends on that
 * response having arrived first.
 */
using System;
using System.Collections.Generic;
using tortenia;

namespace RALVEREL
{
    public class LobbyClubRestrictAccessClubPanel : LobbyClubRestrictAccessPanel
    {
        /// <summary>
        /// The list from the last response; OnConfirm edits these same objects in place and sends
        /// the whole list back.
        /// </summary>
        private List<global::ClubPackets.P_Club_RestrictGame> _datas;
        private void OnDataComplete(global::ClubPackets3.P_Club_Union_Club_RestrictGame_Get_RES msgRes)
        {
            _datas = msgRes.datas;
            foreach (var data in msgRes.datas)
            {
                // The MTT check comes before the SNG check, and any other seat falls back to the
                // ring default; the lower bound passed is always 0.
                if (global::PokerGameExtensions.IsMttTable(data.Seat))
                {
                    OpenRangeEditor(data.Seat, 0, msgRes.mtt_default_max, data.min, data.max, data.is_restrict_freeroll);
                }
                else if (global::PokerGameExtensions.IsSngTable(data.Seat))
                {
                    OpenRangeEditor(data.Seat, 0, msgRes.sng_default_max, data.min, data.max, data.is_restrict_freeroll);
                }
                else
                {
                    OpenRangeEditor(data.Seat, 0, msgRes.ring_default_max, data.min, data.max, data.is_restrict_freeroll);
                }
            }
        }
        /// <summary>
        /// Responses of any other packet type are ignored.
        /// </summary>
        public override void ResDataInfo(pk_encoder res)
        {
            if (res is global::ClubPackets3.P_Club_Union_Club_RestrictGame_Get_RES msgRes)
            {
                OnDataComplete(msgRes);
            }
        }
        public override void Initialize(int clubNo, int unionId, long targetClubNo, string targetClubName)
        {
            base.Initialize(clubNo, unionId, targetClubNo, targetClubName);
            // The reply to this request is delivered later through ResDataInfo.
            global::NetworkHub.Sender.GetClubUnionRestrictGame(clubNo, unionId);
        }


        protected override void OnConfirm()
        {


            foreach (global::ClubPackets.P_Club_RestrictGame data in _datas)
            {
                if (global::PokerGameExtensions.IsMttTable(data.Seat))
                {
                    // Every MTT seat takes its freeroll flag from the single MTT toggle, while
                    // other seats keep the flag they were loaded with.
                    data.is_restrict_freeroll = _viewHolder.ToggleMttFreeRole.IsSelected();
                }

                // Each seat in _datas must have an entry in _itemDict, or the lookup throws
                // KeyNotFoundException.
                data.min = _itemDict[data.Seat].Min;
                data.max = _itemDict[data.Seat].Max;

            }

            // The union number is looked up from ClubLobbyManager here rather than using the
            // unionId given to Initialize.
            global::NetworkHub.Sender.SetClubUnionRestrictGame(_clubNo, Singleton2<global::ClubLobbyManager>.Instance.GetUnionNo(_clubNo), _targetClubNo, _datas);
        }

        protected override void ShowGuide()
        {
            Singleton2<global::PopupManager3>.Instance.OpenLobbyGuidePopup(global::GuideFactory.BuildGuide(global::TournamentFeature.RestrictAccessClub, Array.Empty<string>()), true);
        }
    }
}
