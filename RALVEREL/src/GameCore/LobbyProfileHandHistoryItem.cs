/*
 * Fills one hand-history list row from a HandHistoryEntry and opens the hand-history popup for
 * that game when its detail button is pressed. SetDisp keeps the entry in _modelData, which the
 * click handler reads later. It picks the stake text by table kind: cash tables show blinds and
 * ante, tournament tables with an ante show three chip values, and other tables show a buy-in with
 * an optional extra. Dates use the entry's time-zone offset in minutes, and multi-day games show
 * either winnings or the next day stage they advance to.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyProfileHandHistoryItem : LobbyProfileHandHistoryScroll.Item
    {
        [SerializeField] private UIGameLabel _gameLabel = default;
        [SerializeField] private UIGameState _gameState = default;
        [SerializeField] private UITextResize _gameTitleText;
        [SerializeField] private Text _gameBlindNameText = default;
        [SerializeField] private Text _gameBlindText = default;
        [SerializeField] private Text _gameHandNameText = default;
        [SerializeField] private Text _gameHandText = default;
        [SerializeField] private Text _gameDateNameText = default;
        [SerializeField] private Text _gameDateText = default;
        [SerializeField] private Text _gameWinningNameText = default;
        [SerializeField] private Text _gameWinningText = default;
        [SerializeField] private Button _detailButton = default;
        
        [Header("MultiDay")]
        [SerializeField] private GameObject _multiDayObj = default;
        [SerializeField] private Text _multiDayText = default;
        
        
        private LobbyProfileHandHistoryScroll.HandHistoryEntry _modelData;

        bool _isBounty;

        void Start()
        {
            _detailButton.onClick.AddListener(OnClickDetailDataShow);
        }

        public override void SetDisp(LobbyProfileHandHistoryScroll.HandHistoryEntry entry)
        {
            // A null entry leaves the row, and the entry kept for the detail button, as they were.
            if (entry == null) return;
            
            _modelData = entry;
            short tzMinute = _modelData.timeZoneMinute;
            ClubPackets.P_Hnd_Hst_Game game = _modelData.game;

            int clubNo = _modelData.clubNo;

            // Games with no recorded hands cannot open the detail popup.
            var hasHands = game.hand_cnt != 0;
            _detailButton.interactable = hasHands;

            _gameLabel.SetSiNo(game.SiteNo);
            _gameLabel.SetSatelliteStage(game.satellite_stage);
            
            _gameState.SetDisp((DownloadStatus)Random.Range(0, 2));

            // The multi-day badge shows only for a non-default step, but its text is set either
            // way.
            var multiDaySet = game.multiday_step == default;
            _multiDayObj.SetActive(!multiDaySet);
            _multiDayText.text = GeneralExtensions.GetDisplayName(game.multiday_step);

            // An ante on a tournament table marks the game as bounty, which selects the
            // three-value stake text below.
            _isBounty = PokerGameExtensions.IsMttTable(game.SiteNo) && game.ante > 0;

            _gameTitleText.SetText(game.game_name);
             
            if (PokerGameExtensions.IsCashTable(game.SiteNo))
            {
                // The SixPlusHo variant uses a different blind label, while the values are
                // formatted the same way for every cash game.
                if ((PokerGameExtensions.GetVariant(game.SiteNo) == GameVariant2.SixPlusHo))
                {
                    _gameBlindNameText.text = Singleton2<LocalizationManager>.Instance.Translate("label_button_blinds_2");
                }
                else
                {
                    _gameBlindNameText.text = Singleton2<LocalizationManager>.Instance.Translate("label_blind_type3");
                }
                _gameBlindText.text = NumberFormatting.FormatBlindAnte(false , clubNo , game.SmallBlind, game.BigBlind, game.ante, game.SiteNo);
            }
            else if (_isBounty)
            {
                _gameBlindNameText.text = Singleton2<LocalizationManager>.Instance.Translate("label_buyin");

                // A SmallBlind of zero or less is shown as a freeroll instead of a price.
                if (0 >= game.SmallBlind)
                {
                    _gameBlindText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_freeroll"));
                }
                else
                {
                    _gameBlindText.text = NumberFormatting.FormatThreeChipValues(clubNo, game.SmallBlind, game.ante, game.BigBlind);
                }
            }
            else
            {
                _gameBlindNameText.text = Singleton2<LocalizationManager>.Instance.Translate("label_buyin");

                if (0 >= game.SmallBlind)
                {
                    _gameBlindText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_freeroll"));
                }
                else
                {
                    // Shows SmallBlind, then BigBlind after a plus only when BigBlind is positive:
                    // with 100 and 10 the text is both formatted values joined by " + ", and with
                    // 100 and 0 it is only the first.
                    _gameBlindText.text = string.Format("{0}{1}", NumberFormatting.FormatClubChip(clubNo, game.SmallBlind, ScalingMode.Auto)
                        , 0 < game.BigBlind ? string.Format(" + {0}", NumberFormatting.FormatClubChip(clubNo, game.BigBlind, ScalingMode.Auto)) : "" );
                }
            }

                
            _gameHandNameText.text = Singleton2<LocalizationManager>.Instance.Translate("label_hands1");
            _gameHandText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_hands2"), game.hand_cnt);
            _gameDateNameText.text = Singleton2<LocalizationManager>.Instance.Translate("label_enddate");
            // end_time is a Unix time shifted by tzMinute and formatted to seconds, then labelled
            // with that same offset.
            _gameDateText.text = TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(game.end_time, tzMinute, true)), tzMinute);

            _gameWinningNameText.text = Singleton2<LocalizationManager>.Instance.Translate("label_result_winnings");
            // A game that leads into another day stage shows that stage instead of winnings.
            if (game.multiday_next_step == DayStage.none)
            {
                _gameWinningText.text = NumberFormatting.FormatColoredChips(false, clubNo, game.winnings);
            }
            else
            {
                _gameWinningText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_entry_to"), GeneralExtensions.GetDisplayName(game.multiday_next_step));
            }
   
        }
        void OnClickDetailDataShow()
        {
            // Repeats the button's hand-count check, so the popup never opens for a missing entry
            // or a game with zero hands.
            if (null == _modelData || 0 == _modelData.game.hand_cnt) return;
            var gameItem = _modelData.game;
            
            Singleton2<PopupManager3>.Instance.ShowHandHistoryPopup(-1, // id 대신 GameInfo의 siNo로 GameInfo를 받아낸다.
                LobbyTab2.HandHistory,
                _modelData.clubNo, 
                gameItem.hand_cnt,
                gameItem.SiteNo, gameItem.max_seat, gameItem.game_option_no, gameItem.SmallBlind,
                gameItem.BigBlind, gameItem.ante, gameItem.game_name, false, false

                , string.Empty,gameItem.bounty_ty,0,0
                ,true,false,0);
        }
    }
}
