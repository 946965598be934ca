/*
 * Club admin summary panel with a game-type filter. InitData shows either the leave or the disband
 * button, depending on whether the user is the club master, and then requests admin data for the
 * current GameType. Each filter button stores its type, sends a new request, clears the figures
 * and redraws the title and section visibility right away. Replies arrive through ResDataInfo,
 * which fills in the date, counts and chip amounts. Which sections are visible depends on the game
 * type.
 */
using Loxodon.Framework.Messaging;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using tortenia;
using Loxodon.Framework.Commands;
using RALVEREL.Rum;
using PlayerPrefs = UnityEngine.PlayerPrefs;
using UnityEngine.SceneManagement;

namespace RALVEREL
{
    public class LobbyClubAdminPanelSuperAgent : LobbyClubAdminPanel
    {
        /// <summary>
        /// This is the current filter. It starts at All2, so the first request from InitData covers
        /// every game type.
        /// </summary>
        protected GameCategory2 GameType = GameCategory2.All2;

        protected override void Start()
        {
            base.Start();

            _holder._allGameButton.onClick.AddListener(OnClickAll);
            _holder._nlhGameButton.onClick.AddListener(OnClickNLH);
            _holder._ploGameButton.onClick.AddListener(OnClickPLO);
            _holder._shoGameButton.onClick.AddListener(OnClickSHO);
            _holder._sngGameButton.onClick.AddListener(OnClickSNG);
            _holder._mttGameButton.onClick.AddListener(OnClickMTT);
        }

        public override void InitData(int clubNo, string myRole)
        {
            base.InitData(clubNo, myRole);
            // A master gets the disband button and does not see leave; any other user sees only
            // leave.
            bool amMaster = ClubPermissions.IsMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo));
            _holder._leaveClubButton.gameObject.SetActive(!amMaster);
            _holder._disbandClubButton.gameObject.SetActive(amMaster);

            NetworkHub.Sender.GetClubAdminMain(_clubNo, GameType);
        }

        private void OnClickAll()
        {
            ShowGameTypeData(GameCategory2.All2);
        }

        private void OnClickNLH()
        {
            ShowGameTypeData(GameCategory2.NoLimitHoldem);
        }

        private void OnClickPLO()
        {
            ShowGameTypeData(GameCategory2.PotLimitOmaha);
        }

        private void OnClickSHO()
        {
            ShowGameTypeData(GameCategory2.ShortDeck);
        }

        private void OnClickSNG()
        {
            ShowGameTypeData(GameCategory2.SitAndGo);
        }

        private void OnClickMTT()
        {
            ShowGameTypeData(GameCategory2.Tournament2);
        }

        public override void ResDataInfo(pk_encoder res)
        {
            // Packets other than the admin main response leave the view unchanged.
            if (res is ClubPackets3.P_Club_Admin_Main_RES pRes)
            {
                ShowAdminMainView(pRes);
            }
        }

        private void ShowAdminMainView(ClubPackets3.P_Club_Admin_Main_RES data)
        {
            // The reply's time is a Unix value and is shown as a local ISO date.
            _holder._dateText.text = TimeHelpers.ToIsoDateString(TimeHelpers.UnixToLocalDate(data.time, false));

            _holder._gameTitleText.text = PokerGameExtensions.GetLobbyFilterLabel(data.game_ty);
            // The title colour comes from the dark theme's game-list profile for the game family,
            // with "#000000FF" passed as the fallback.
            _holder._gameTitleText.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.SelectProfileByFamily(data.game_ty).COMMON_TEXT, "#000000FF");

            _holder._gameDataText.text = NumberFormatting.FormatGrouped(data.game_cnt);
            _holder._handDataText.text = NumberFormatting.FormatGrouped(data.hand_cnt);
            // Fee, insurance, overlay and revenue are all formatted as club chips for the reply's
            // club number, with automatic scaling.
            _holder._feeDataText.text = NumberFormatting.FormatClubChip(data.club_no, data.fee, ScalingMode.Auto);
            _holder._insuranceDataText.text = NumberFormatting.FormatClubChip(data.club_no, data.insurance, ScalingMode.Auto);
            _holder._overlayDataText.text = NumberFormatting.FormatClubChip(data.club_no, data.overlay, ScalingMode.Auto);
            _holder._revenueDataText.text = NumberFormatting.FormatClubChip(data.club_no, data.revenue, ScalingMode.Auto);

            // This redraws the title from GameType rather than data.game_ty, so the title shows
            // the last selected filter. The reply's type only decides which sections are visible.
            allocationGameTypeName(data.game_ty);
        }

        private void ShowGameTypeData(GameCategory2 type)
        {
            GameType = type;
            NetworkHub.Sender.GetClubAdminMain(_clubNo, GameType);
            // Clearing removes the previous type's figures while the new request is pending.
            ClearClubGameTypeData();
            allocationGameTypeName(type);
        }

        private void ClearClubGameTypeData()
        {
            _holder._gameTitleText.text = string.Empty;
            _holder._gameDataText.text = string.Empty;
            _holder._handDataText.text = string.Empty;
            _holder._feeDataText.text = string.Empty;
            _holder._insuranceDataText.text = string.Empty;
            _holder._overlayDataText.text = string.Empty;
            _holder._revenueDataText.text = string.Empty;
        }

        private void allocationGameTypeName(GameCategory2 data)
        {
            _holder._gameTitleText.text = PokerGameExtensions.GetLobbyFilterLabel(GameType);
            _holder._gameTitleText.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.SelectProfileByFamily(GameType).COMMON_TEXT, "#000000FF");
            // Tournament2 hides insurance but shows overlay and revenue. SitAndGo hides all three.
            // Both cases return early.
            switch (data)
            {
                case GameCategory2.Tournament2:
                    _holder._insuranceGo.SetActive(false);
                    _holder._overlayGo.SetActive(true);
                    _holder._revenueGo.SetActive(true);
                    return;

                case GameCategory2.SitAndGo:
                    _holder._insuranceGo.SetActive(false);
                    _holder._overlayGo.SetActive(false);
                    _holder._revenueGo.SetActive(false);
                    return;
            }

            // All2 shows all three sections.
            if (data == GameCategory2.All2)
            {
                _holder._insuranceGo.SetActive(true);
                _holder._overlayGo.SetActive(true);
                _holder._revenueGo.SetActive(true);
                return;
            }

            // Any other type, for example NoLimitHoldem, PotLimitOmaha or ShortDeck, shows
            // insurance and revenue but hides overlay.
            _holder._insuranceGo.SetActive(true);
            _holder._overlayGo.SetActive(false);
            _holder._revenueGo.SetActive(true);
        }
    }
}
