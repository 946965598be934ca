/*
 * An admin panel tab that shows one club member's join date and play counts per game type, and
 * keeps one game cell expanded at a time. InitData sends the member request and wires up the
 * cells. The reply arrives through ResDataInfo, which hands the matching packet to SetMemberData
 * to fill in the texts.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubAdminPanelPlayer : LobbyClubAdminPanel
    {
        /// <summary>
        /// In each of these arrays, index 0 shows the game count and index 1 the hand count, so
        /// each needs at least two entries.
        /// </summary>
        [SerializeField] private Text[] _nlhDataTexts;
        [SerializeField] private Text[] _ploDataTexts;
        [SerializeField] private Text[] _shoDataTexts;
        [SerializeField] private Text[] _sngDataTexts;
        [SerializeField] private Text[] _mttDataTexts;
        [SerializeField] private LobbyClubAdminPlayerGameCell[] _gameCells;
        
        /// <summary>
        /// Every text is reset to a formatted zero first, so game types missing from the response
        /// show 0 rather than values left over from an earlier member.
        /// </summary>
        private void SetMemberData(ClubPackets3.P_Club_Admin_Main_Member_RES res)
        {
            _holder._dateText.text = TimeHelpers.ToIsoDateString(TimeHelpers.UnixToLocalDate(res.join_time, false));
            for (int i = 0; i < _nlhDataTexts.Length; i++)
            {
                _nlhDataTexts[i].text = NumberFormatting.FormatGrouped(0);
            }
            for (int i = 0; i < _ploDataTexts.Length; i++)
            {
                _ploDataTexts[i].text = NumberFormatting.FormatGrouped(0);
            }
            for (int i = 0; i < _shoDataTexts.Length; i++)
            {
                _shoDataTexts[i].text = NumberFormatting.FormatGrouped(0);
            }
            for (int i = 0; i < _sngDataTexts.Length; i++)
            {
                _sngDataTexts[i].text = NumberFormatting.FormatGrouped(0);
            }
            for (int i = 0; i < _mttDataTexts.Length; i++)
            {
                _mttDataTexts[i].text = NumberFormatting.FormatGrouped(0);
            }
            // Entries with any other game type are ignored. If a type appears twice, the later
            // entry overwrites the earlier one.
            if (res.datas.Count > 0)
            {
                for (int i = 0; i < res.datas.Count; i++)
                {
                    if (res.datas[i].game_type == GameCategoryCode.ring_nlh)
                    {
                        _nlhDataTexts[0].text = NumberFormatting.FormatGrouped(res.datas[i].play_game_cnt);
                        _nlhDataTexts[1].text = NumberFormatting.FormatGrouped(res.datas[i].play_hand_cnt);
                    }
                    else if (res.datas[i].game_type == GameCategoryCode.ring_plo)
                    {
                        _ploDataTexts[0].text = NumberFormatting.FormatGrouped(res.datas[i].play_game_cnt);
                        _ploDataTexts[1].text = NumberFormatting.FormatGrouped(res.datas[i].play_hand_cnt);
                    }
                    else if (res.datas[i].game_type == GameCategoryCode.ring_sho)
                    {
                        _shoDataTexts[0].text = NumberFormatting.FormatGrouped(res.datas[i].play_game_cnt);
                        _shoDataTexts[1].text = NumberFormatting.FormatGrouped(res.datas[i].play_hand_cnt);
                    }
                    else if (res.datas[i].game_type == GameCategoryCode.mtt)
                    {
                        _mttDataTexts[0].text = NumberFormatting.FormatGrouped(res.datas[i].play_game_cnt);
                        _mttDataTexts[1].text = NumberFormatting.FormatGrouped(res.datas[i].play_hand_cnt);
                    }
                    else if (res.datas[i].game_type == GameCategoryCode.sng)
                    {
                        _sngDataTexts[0].text = NumberFormatting.FormatGrouped(res.datas[i].play_game_cnt);
                        _sngDataTexts[1].text = NumberFormatting.FormatGrouped(res.datas[i].play_hand_cnt);
                    }
                }
            }
        }

        /// <summary>
        /// Works as an accordion: only the cell at cellIndex is expanded, and every other cell is
        /// collapsed.
        /// </summary>
        private void ExpandGameCell(int cellIndex)
        {
            for (int i = 0, count = _gameCells.Length; i < count; i++)
            {
                _gameCells[i].Expand(i == cellIndex, false);
            }
        }

        public override void InitData(int clubNo, string clubName)
        {
            base.InitData(clubNo, clubName);
            // The reply is not read here. It comes back later through ResDataInfo.
            NetworkHub.Sender.GetClubAdminMainMember(_clubNo);
            for (int i = 0, count = _gameCells.Length; i < count; i++)
            {
                // A copy is needed because the lambda would otherwise capture the shared loop
                // variable and see its final value, so every button would target the index past
                // the last cell.
                int buttonIndex = i;
                // The first cell starts expanded, and the rest start collapsed.
                _gameCells[i].Expand(i == 0, true);
                _gameCells[i].Button.onClick.AddListener(() => { ExpandGameCell(buttonIndex); });
            }
        }

        public override void ResDataInfo(tortenia.pk_encoder packet)
        {
            // Packets of any other type are ignored by this tab.
            if (packet is ClubPackets3.P_Club_Admin_Main_Member_RES club_member_res)
            {
                SetMemberData(club_member_res);
            }
        }
    }
}
