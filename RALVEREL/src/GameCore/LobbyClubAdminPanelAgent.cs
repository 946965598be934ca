/*
 * Shows a club's admin summary (date, game, hand, fee, insurance, overlay and revenue figures) for
 * a chosen game category. Six tab buttons each store a category in GameType, request the summary
 * for it, then blank the figures and set which rows are visible. The server response fills in the
 * figures and sets row visibility again from the category it reports. InitData shows either the
 * leave or the disband button depending on whether the user is the club master, then requests the
 * summary for the current GameType.
 */
using tortenia;

namespace RALVEREL
{
    public class LobbyClubAdminPanelAgent : LobbyClubAdminPanel
    {
        /// <summary>
        /// Currently selected category, starting at All2; every summary request sends it.
        /// </summary>
        protected GameCategory2 GameType = GameCategory2.All2;

        protected override void Start()
        {
            base.Start();

            _holder._allGameButton.onClick.AddListener(OnAllGameClick);
            _holder._nlhGameButton.onClick.AddListener(OnNlhClick);
            _holder._ploGameButton.onClick.AddListener(OnPloClick);
            _holder._shoGameButton.onClick.AddListener(OnShoClick);
            _holder._sngGameButton.onClick.AddListener(OnSngClick);
            _holder._mttGameButton.onClick.AddListener(OnMttClick);
        }

        private void OnAdminMainInfoDisplay(ClubPackets3.P_Club_Admin_Main_RES res)
        {
            // Converts the response's Unix time to a local date string.
            _holder._dateText.text = TimeHelpers.ToIsoDateString(TimeHelpers.UnixToLocalDate(res.time, false));
            _holder._gameTitleText.text = PokerGameExtensions.GetLobbyFilterLabel(res.game_ty);
            _holder._gameTitleText.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.SelectProfileByFamily(res.game_ty).COMMON_TEXT, "#000000FF");
            _holder._gameDataText.text = NumberFormatting.FormatGrouped(res.game_cnt);
            _holder._handDataText.text = NumberFormatting.FormatGrouped(res.hand_cnt);
            // Chip amounts are formatted with the club number from the response.
            _holder._feeDataText.text = NumberFormatting.FormatClubChip(res.club_no, res.fee, ScalingMode.Auto);
            _holder._insuranceDataText.text = NumberFormatting.FormatClubChip(res.club_no, res.insurance, ScalingMode.Auto); ;
            _holder._overlayDataText.text = NumberFormatting.FormatClubChip(res.club_no, res.overlay, ScalingMode.Auto); ;
            _holder._revenueDataText.text = NumberFormatting.FormatClubChip(res.club_no, res.revenue, ScalingMode.Auto); ;
            // SetGameTypeTab writes the title and colour from the GameType field, so the title
            // ends up showing the last selected tab, while row visibility follows res.game_ty.
            SetGameTypeTab(res.game_ty);
        }

        private void OnMttClick()
        {
            OnGameTypeClick(GameCategory2.Tournament2);
        }

        private void OnSngClick()
        {
            OnGameTypeClick(GameCategory2.SitAndGo);
        }

        private void OnAllGameClick()
        {
            OnGameTypeClick(GameCategory2.All2);
        }

        private void OnShoClick()
        {
            OnGameTypeClick(GameCategory2.ShortDeck);
        }

        public override void InitData(int clubNo, string str)
        {
            base.InitData(clubNo, str);

            // The master sees the disband button; any other member sees the leave button.
            bool isOwner = ClubPermissions.IsMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo));

            _holder._leaveClubButton.gameObject.SetActive(!isOwner);
            _holder._disbandClubButton.gameObject.SetActive(isOwner);

            // Runs after base.InitData, which the guard call above relies on for _clubNo.
            NetworkHub.Sender.GetClubAdminMain(_clubNo, GameType);
        }

        private void OnNlhClick()
        {
            OnGameTypeClick(GameCategory2.NoLimitHoldem);
        }

        public override void ResDataInfo(pk_encoder data)
        {
            if (data is ClubPackets3.P_Club_Admin_Main_RES tempData)
            {
                OnAdminMainInfoDisplay(tempData);
            }
        }

        private void OnPloClick()
        {
            OnGameTypeClick(GameCategory2.PotLimitOmaha);
        }

        private void SetGameTypeTab(GameCategory2 gameType)
        {
            _holder._gameTitleText.text = PokerGameExtensions.GetLobbyFilterLabel(GameType);
            _holder._gameTitleText.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.SelectProfileByFamily(GameType).COMMON_TEXT, "#000000FF");

            // Tournament hides insurance, SitAndGo hides insurance, overlay and revenue, All2
            // shows all three, and any other category shows insurance and revenue but hides
            // overlay.
            switch (gameType)
            {
                case GameCategory2.Tournament2:
                    _holder._insuranceGo.SetActive(false);
                    _holder._overlayGo.SetActive(true);
                    _holder._revenueGo.SetActive(true);
                    break;
                case GameCategory2.SitAndGo:
                    _holder._insuranceGo.SetActive(false);
                    _holder._overlayGo.SetActive(false);
                    _holder._revenueGo.SetActive(false);
                    break;
                case GameCategory2.All2:
                    _holder._insuranceGo.SetActive(true);
                    _holder._overlayGo.SetActive(true);
                    _holder._revenueGo.SetActive(true);
                    break;
                default:
                    _holder._insuranceGo.SetActive(true);
                    _holder._overlayGo.SetActive(false);
                    _holder._revenueGo.SetActive(true);
                    break;
            }
        }

        private void ClearGameTypeTab()
        {
            // Blanks the figures so values from the previous category do not stay on screen until
            // the new response arrives; the date text is left as it is.
            _holder._gameTitleText.text = string.Empty;
            _holder._gameDataText.text = string.Empty;
            _holder._handDataText.text = string.Empty;
            _holder._feeDataText.text = string.Empty;
            _holder._insuranceDataText.text = string.Empty;
            _holder._overlayDataText.text = string.Empty;
            _holder._revenueDataText.text = string.Empty;
        }

        private void OnGameTypeClick(GameCategory2 gameType)
        {
            GameType = gameType;

            // The request goes out before the UI is reset; the response later fills the blanked
            // fields through ResDataInfo.
            NetworkHub.Sender.GetClubAdminMain(_clubNo, GameType);

            ClearGameTypeTab();
            SetGameTypeTab(gameType);
        }
    }
}
