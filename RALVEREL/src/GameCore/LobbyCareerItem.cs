/*
 * Fills one row of a career list from a finished game record: game label, title, multiday step,
 * end time in the viewer's time zone, blind or buy-in line, hand count, play time and colored
 * winnings. SetDisp is the only entry point. It writes every text field in one pass. Tournament
 * and cash records differ only in how the blind header and value are built.
 */
using tortenia;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.Scripting;
using UnityEngine.UI;

using Debug = UnityEngine.Debug;

namespace RALVEREL
{
    public class LobbyCareerItem : MonoBehaviour
    {
        [SerializeField] private UIGameLabel _gameLabel;
        [SerializeField] private UITextResize _game_title_text;
        [SerializeField] private Text _game_date_text;

        [SerializeField] private Text _game_blind_name_text;
        [SerializeField] private Text _game_blind_text;

        [SerializeField] private Text _game_hand_name_text;
        [SerializeField] private Text _game_hand_text;

        [SerializeField] private Text _game_play_time_name_text;
        [SerializeField] private Text _game_play_time_text;

        [SerializeField] private Text _game_balance_text;

        [SerializeField] private GameObject _multiDayObj;
        [SerializeField] private Text _multiDayText;

        private float[] resize = { 448f, 240f };
        public bool _data_panel_yn = false;

        public void SetDisp(LobbyCareerScroll.GameItem param)
        {
            ClubPackets.P_Career_Game d = param.Data;
            // Returning before any field is written means a row given an empty item keeps whatever
            // text an earlier call set.
            if (d == null)
            {
                return;
            }
            
            _gameLabel.SetSiNo(d.SiteNo);
            _gameLabel.SetSatelliteStage(d.satellite_stage);

            _game_title_text.SetText(d.game_name);

            // 멀티데이
            _multiDayObj.SetActive(d.multiday_step != 0);
            // The label text is written even when the step is zero and the object has just been
            // hidden.
            _multiDayText.text = GeneralExtensions.GetDisplayName(d.multiday_step);

            // The end time is shifted by the time zone offset in minutes, formatted down to
            // seconds, and then tagged with that same offset.
            _game_date_text.text = TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(d.game_end_time, param.TimeZoneMinute, true)), param.TimeZoneMinute);

            // Non-cash site numbers show a buy-in header, and a small blind of zero or below is
            // shown as a freeroll instead of amounts.
            if (false == PokerGameExtensions.IsCashTable(d.SiteNo))
            {
                _game_blind_name_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_buyin");
                if (d.SmallBlind <= 0)
                {
                    _game_blind_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_freeroll"));
                }
                else
                {
                    // With an ante, the three club-formatted amounts appear in the order small
                    // blind, ante, big blind. Without one, only small and big blind are joined by
                    // a plus.
                    if (d.ante > 0)
                    {
                        _game_blind_text.text = string.Format("{0} + {1} + {2}", NumberFormatting.FormatClubChip(d.club_no, d.SmallBlind, ScalingMode.Auto), NumberFormatting.FormatClubChip(d.club_no, d.ante, ScalingMode.Auto), NumberFormatting.FormatClubChip(d.club_no, d.BigBlind, ScalingMode.Auto));
                    }
                    else
                    {
                        _game_blind_text.text = string.Format("{0} + {1}", NumberFormatting.FormatClubChip(d.club_no, d.SmallBlind, ScalingMode.Auto), NumberFormatting.FormatClubChip(d.club_no, d.BigBlind, ScalingMode.Auto));
                    }
                }
            }
            else
            {
                // Cash tables pick the header from the game variant, while the value comes from
                // FormatBlindAnte, which also receives the site number.
                if (PokerGameExtensions.GetVariant(d.SiteNo) == GameVariant2.SixPlusHo)
                {
                    _game_blind_name_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_button_blinds_2");
                }
                else
                {
                    _game_blind_name_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_blind_type3");
                }

                _game_blind_text.text = NumberFormatting.FormatBlindAnte(false, d.club_no, d.SmallBlind, d.BigBlind, d.ante, d.SiteNo);
            }

            _game_hand_name_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_hands1");
            // The translated "label_hands2" text serves as the format string, with hand_cnt
            // filling its first placeholder.
            _game_hand_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_hands2"), d.hand_cnt);

            _game_play_time_name_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_play_time");
            _game_play_time_text.text = TimeHelpers.FormatDurationLabel(d.play_time);

            // Winnings go through the club's chip formatting with coloring, so the club number
            // decides the unit shown.
            _game_balance_text.text = NumberFormatting.FormatColoredChips(false, d.club_no, d.winnings);
        }
    }
}
