/*
 * Shows one administered club game as a row in a lobby list and opens that game's result popup
 * when the row is clicked. SetDisp copies the club number, time-zone offset and game record into
 * fields, then fills the label, state, title, blind or buy-in text and date from the game.
 * OnClickButton, which Start registers, reads those same fields, so it depends on SetDisp having
 * stored a game first. The button can only be pressed when the game's state is 2. Tournament and
 * sit-and-go games use a longer ShowGameResult overload than ring games do.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubAdminGameDataItem : MonoBehaviour
    {
        [SerializeField] private UIGameLabel _gameLabel;
        [SerializeField] private UIGameState _gameState;
        [SerializeField] private UITextResize _gameTitleText;

        [SerializeField] private UnityEngine.UI.Text _blindMainText;
        [SerializeField] private UnityEngine.UI.Text _blindText;
        [SerializeField] private UnityEngine.UI.Text _dateMainText;
        [SerializeField] private UnityEngine.UI.Text _dateText;
        [SerializeField] private GameObject _resultDisableGo;
        [SerializeField] private GameObject _noDataGo;

        [SerializeField] private UnityEngine.UI.Button _button;

        [Header("MultiDay")]
        [SerializeField] private GameObject _multiDayObj;
        [SerializeField] private UnityEngine.UI.Text _multiDayText;

        /// <summary>
        /// SetDisp sets the next four fields, and OnClickButton reads them later.
        /// </summary>
        private int _clubNo;
        private short _timeZoneMinute;
        private ClubPackets.P_Admin_Game_Info _game;
        /// <summary>
        /// True only for a tournament or sit-and-go whose bounty_chip is positive.
        /// </summary>
        private bool _isBounty;

        private void OnClickButton()
        {
            if (PokerGameExtensions.IsTournamentOrSng(_game.SeriesNo))
            {
                // Both values stay 0 unless satellite_top_buyin is positive.
                int buttonNum = 0;
                long totalStack = 0;
                DayStage multiDaySetp = _game.multiday_step;
                if (_game.satellite_top_buyin > 0)
                {
                    // This takes the integer quotient and remainder of BigBlind by
                    // satellite_top_buyin, and SafeDivide falls back to 0. For example, a BigBlind
                    // of 2500 and a top buy-in of 1000 give buttonNum 2 and totalStack 500.
                    buttonNum = (int)NumericSafeOps.SafeDivide(_game.BigBlind, _game.satellite_top_buyin, 0L);
                    totalStack = _game.BigBlind % _game.satellite_top_buyin;
                }

                // With a bounty, BigBlind minus total_bounty_amount is passed apart from the
                // bounty total, so 5000 and 1200 give 3800. The satellite counts are sent as 0 in
                // place of buttonNum and totalStack.
                if (_game.total_bounty_amount > 0)
                {
                    Singleton2<PopupManager3>.Instance.ShowGameResult(-1,
                            _clubNo,
                            _game.is_union_game,
                            _game.game_option_no,
                            _game.BigBlind - _game.total_bounty_amount,
                            _game.total_bounty_amount,
                            _game.bounty_chip != 0,
                            _game.start_time,
                            _game.end_time,
                            _timeZoneMinute,
                            _game.SeriesNo,
                            _game.name,
                            _game.satellite_stage,
                            _game.satellite_top_name,
                            0,
                            0,
                            multiDaySetp,
                            null);
                }
                else
                {
                    Singleton2<PopupManager3>.Instance.ShowGameResult(-1,
                            _clubNo,
                            _game.is_union_game,
                            _game.game_option_no,
                            _game.BigBlind,
                            _game.total_bounty_amount,
                            _game.bounty_chip != 0,
                            _game.start_time,
                            _game.end_time,
                            _timeZoneMinute,
                            _game.SeriesNo,
                            _game.name,
                            _game.satellite_stage,
                            _game.satellite_top_name,
                            buttonNum,
                            totalStack,
                            multiDaySetp,
                            null);
                }
            }
            else
            {
                // Ring games use the shorter overload, which takes the small blind, big blind and
                // ante in place of the tournament fields.
                Singleton2<PopupManager3>.Instance.ShowGameResult(-1,
                    _clubNo,
                    _game.is_union_game, _game.game_option_no,
                    _game.start_time,
                    _game.end_time,
                    _timeZoneMinute,
                    _game.SmallBlind,
                    _game.BigBlind,
                    _game.ante,
                    _game.SeriesNo,
                    _game.name);
            }
        }

        private void Start()
        {
            // The listener is added once here, and SetDisp never adds listeners, however often it
            // runs.
            _button.onClick.AddListener(OnClickButton);
        }

        /// <summary>
        /// A null record or a null game leaves the previous display in place, but a null game
        /// disables the button. The time zone and club number are still updated when only the
        /// game is null.
        /// </summary>
        public void SetDisp(LobbyClubAdminGameDataScroll.ClubGameRecord data)
        {
            if (data == null)
            {
                return;
            }

            _timeZoneMinute = data.timeZoneMinute;
            _game = data.game;
            _clubNo = data.clubNo;
            if (_game == null)
            {
                _button.interactable = false;
                return;
            }
            // This is worked out before any text is set, so the bounty buy-in text below can use
            // it.
            _isBounty = PokerGameExtensions.IsTournamentOrSng(_game.SeriesNo) && _game.bounty_chip > 0;

            _gameLabel.SetSiNo(_game.SeriesNo);
            _gameLabel.SetSatelliteStage(_game.satellite_stage);
            _gameState.SetDisp((DownloadStatus)_game.state);

            // The multi-day marker appears only for a nonzero step, but its text is set even when
            // it is hidden.
            _multiDayObj.SetActive(_game.multiday_step != 0);
            _multiDayText.text = GeneralExtensions.GetDisplayName(_game.multiday_step);

            _gameTitleText.SetText(_game.name);
            // Bounty games show a three-value buy-in built from SmallBlind, bounty_chip and ante.
            if (_isBounty)
            {
                _blindMainText.text = Singleton2<LocalizationManager>.Instance.Translate("label_buyin");
                _blindText.text = NumberFormatting.FormatThreeChipValues(_clubNo, _game.SmallBlind, _game.bounty_chip, _game.ante);
            }

            // Tournaments and sit-and-gos label the text as a buy-in, and without a bounty only
            // SmallBlind and ante are formatted.
            if (PokerGameExtensions.IsTournamentOrSng(_game.SeriesNo))
            {
                _blindMainText.text = Singleton2<LocalizationManager>.Instance.Translate("label_buyin");
                if (_game.bounty_chip > 0)
                {
                    _blindText.text = NumberFormatting.FormatThreeChipValues(_clubNo, _game.SmallBlind, _game.bounty_chip, _game.ante);
                }
                else
                {
                    _blindText.text = NumberFormatting.FormatFreerollPrize(_clubNo, _game.SmallBlind, _game.ante);
                }
            }
            else if (_game.SeriesNo == TableTypeId.SHO_RING)
            {
                _blindMainText.text = Singleton2<LocalizationManager>.Instance.Translate("label_button_blinds_2");
                _blindText.text = NumberFormatting.FormatBlindAnte(false, _clubNo, _game.SmallBlind, _game.BigBlind, _game.ante, _game.SeriesNo);
            }
            else
            {
                _blindMainText.text = Singleton2<LocalizationManager>.Instance.Translate("label_blind_type3");
                _blindText.text = NumberFormatting.FormatBlindAnte(false, _clubNo, _game.SmallBlind, _game.BigBlind, _game.ante, _game.SeriesNo);
            }

            // State 1 shows the start date with the result overlay, and state 3 shows the end date
            // with both overlays. Any other state, 2 included, shows the end date with neither
            // overlay. Each time is a Unix value shifted by _timeZoneMinute and labelled with that
            // offset.
            if (_game.state == 1)
            {
                _resultDisableGo.SetActive(true);
                _noDataGo.SetActive(false);

                _dateMainText.text = Singleton2<LocalizationManager>.Instance.Translate("label_startdate");
                _dateText.text = TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(_game.start_time, _timeZoneMinute, true)), _timeZoneMinute);
            }
            else if (_game.state == 3)
            {
                _resultDisableGo.SetActive(true);
                _noDataGo.SetActive(true);

                _dateMainText.text = Singleton2<LocalizationManager>.Instance.Translate("label_enddate");
                _dateText.text = TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(_game.end_time, _timeZoneMinute, true)), _timeZoneMinute);
            }
            else
            {
                _resultDisableGo.SetActive(false);
                _noDataGo.SetActive(false);

                _dateMainText.text = Singleton2<LocalizationManager>.Instance.Translate("label_enddate");
                _dateText.text = TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(_game.end_time, _timeZoneMinute, true)), _timeZoneMinute);
            }

            // Only state 2 lets the row open a result popup; every other state disables the
            // button, as a null game does earlier in this method.
            _button.interactable = _game.state == 2;
        }
    }
}
