/*
 * Fills one lobby row from a game entry and opens that game's detail popup when the row's button
 * is pressed. SetDisp keeps the club number and packet data, then chooses labels and values by
 * table type: cash tables show blinds and a buy-in row, MTT tables with an ante show three chip
 * values, and all other tables show a buy-in plus small-blind text or a freeroll label. The stored
 * packet is read again when the detail button is clicked.
 */
namespace RALVEREL
{
    using UnityEngine;
    using UnityEngine.UI;

    public class LobbyClubDataItem : MonoBehaviour
    {
        [SerializeField] private Button _detailButton;
        [SerializeField] private UIGameLabel _gameLabel;
        [SerializeField] private UIGameState _gameState;
        [SerializeField] private Text _gameTimeText;
        [SerializeField] private UITextResize _gameTitleText;
        [SerializeField] private Text _gameBlindsTitleText;
        [SerializeField] private Text _gameBlindsText;
        [SerializeField] private Text _gameBuyInTitleText;
        [SerializeField] private Text _gameBuyInText;
        [SerializeField] private Text _gameFeeText;

        private int _clubNo;
        private ClubPackets.P_Data_Game _group_data = null;
        public void SetDisp(LobbyClubDataScroll.ClubEntry param)
        {
            // A null entry or null data returns early, so the row keeps whatever it showed before.
            if (param?.data == null) return;

            _clubNo = param.clubNo;
            _group_data = param.data;

            _gameLabel.SetSiNo(param.data.SeatNumber);
            _gameLabel.SetSatelliteStage(param.data.satellite_stage);

            // Unity's bool conversion is false for an unassigned or destroyed component, so an
            // optional time text is skipped.
            if (_gameTimeText)
            {
                _gameTimeText.text = param.data.time;
            }

            _gameTitleText.SetText(param.data.name);
            _gameState.SetDisp((DownloadStatus)param.data.state);

            // Cash tables get a blinds title, and the SixPlusHo variant uses a different key;
            // every other table type gets the buy-in title.
            if (PokerGameExtensions.IsCashTable(param.data.SeatNumber))
            {
                if (PokerGameExtensions.GetVariant(param.data.SeatNumber) == GameVariant2.SixPlusHo)
                {
                    _gameBlindsTitleText.text = Singleton2<LocalizationManager>.Instance.Translate("label_button_blinds_2");
                }
                else
                {
                    _gameBlindsTitleText.text = Singleton2<LocalizationManager>.Instance.Translate("label_game_data_blinds");
                }
            }
            else
            {
                _gameBlindsTitleText.text = Singleton2<LocalizationManager>.Instance.Translate("label_game_data_buyin");
            }

            // Three cases: cash tables format small blind, big blind and ante; MTT tables with
            // ante above zero show buy-in, ante and small blind; everything else goes through
            // MakeBlindText.
            if (UnityExtensions.IsValid(_gameBlindsText))
            {
                if (PokerGameExtensions.IsCashTable(param.data.SeatNumber))
                {
                    _gameBlindsText.text = NumberFormatting.FormatBlindAnte(false, _clubNo, param.data.SmallBlind, param.data.BigBlind, param.data.ante, param.data.SeatNumber);
                }
                else if (PokerGameExtensions.IsMttTable(param.data.SeatNumber) && param.data.ante > 0)
                {
                    _gameBlindsText.text = NumberFormatting.FormatThreeChipValues(_clubNo, param.data.buy_in, param.data.ante, param.data.SmallBlind);
                }
                else
                {
                    _gameBlindsText.text = MakeBlindText(param.data.buy_in, param.data.SmallBlind);
                }
            }

            if (PokerGameExtensions.IsCashTable(param.data.SeatNumber))
            {
                // The parent object holds the whole buy-in row, so hiding it hides the title and
                // the value together.
                _gameBuyInTitleText.transform.parent.gameObject.SetActive(true);
                _gameBuyInTitleText.text = Singleton2<LocalizationManager>.Instance.Translate("label_game_data_buyin");

                if (_gameBuyInText)
                {
                    _gameBuyInText.text = NumberFormatting.FormatClubChip(_clubNo, param.data.buy_in, ScalingMode.Auto);
                }
            }
            else
            {
                _gameBuyInTitleText.transform.parent.gameObject.SetActive(false);
            }

            if (_gameFeeText)
            {
                _gameFeeText.text = NumberFormatting.FormatClubChip(_clubNo, param.data.Fee, ScalingMode.Auto);
            }
        }

        private void Start()
        {
            _detailButton.onClick.AddListener(OnClickDetail);
        }

        /// <summary>
        /// A buy-in of 0 or less returns the translated freeroll label. Otherwise, for example, a
        /// buy-in of 100 and a second value of 10 give "100 + 10", with each number formatted by
        /// FormatClubChip.
        /// </summary>
        private string MakeBlindText(long buyIn, long ladderBuyIn)
        {
            if (buyIn <= 0)
            {
                return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_freeroll"));
            }
            else
            {
                return string.Format("{0} + {1}", NumberFormatting.FormatClubChip(_clubNo, buyIn, ScalingMode.Auto), NumberFormatting.FormatClubChip(_clubNo, ladderBuyIn, ScalingMode.Auto));
            }
        }

        /// <summary>
        /// _group_data is null until SetDisp has succeeded once, so clicking before then throws
        /// NullReferenceException.
        /// </summary>
        public void OnClickDetail()
        {
            Singleton2<PopupManager3>.Instance.ShowClubDetailPopup(_clubNo, _group_data.game_option_no, _group_data.SeatNumber, _group_data.date);
        }

    }

}
