/*
 * In-game popup that shows the player's own profile: avatar, nickname, ID, club chip balance, and
 * two sets of play statistics, overall and current session. ShowPopup fills what the popup
 * parameters carry, hides the balance when the club number is 0, and sends a profile request to
 * the server. ResDataInfo routes the reply to Receive_P_Profile_Self_Get_RES, which fills the chip
 * and statistic texts and toggles the VPIP widget. _club_no is set in ShowPopup and read when the
 * reply arrives, so the chip formatting depends on ShowPopup having run first.
 */
using UnityEngine;
using UnityEngine.UI;
using tortenia;

namespace RALVEREL
{
    /// <summary>
    /// 내 정보
    /// </summary>
    public class MyProfilePopup : CenterHorizonPopupMonoBehaviour
    {
        /// <summary>
        /// 프리팹 구분
        /// </summary>
        public override PopupType2 PopupType => PopupType2.InGameMyProfile;

        /// <summary>
        /// Balance row, hidden by ShowPopup when the club number resolves to 0.
        /// </summary>
        [SerializeField] GameObject _availableBalance;
        [SerializeField] UIAvatar _avatarUi;
        [SerializeField] UIVpip _uiVpip;
        [SerializeField] Text _nicname_text, _id_text, _user_chips_text, _total_title_text, _table_title_text;
        [SerializeField] Text _total_hand_text, _total_vpip_text, _total_per_text, _total_win_text, _total_cbet_text, _total_3bet_text, _total_wtsd_text, _total_wssd_text;
        [SerializeField] Text _hand_text, _vpip_text, _per_text, _win_text, _cbet_text, _3bet_text, _wtsd_text, _wssd_text;

        /// <summary>
        /// Exposes the VPIP widget; the profile reply turns it on or off.
        /// </summary>
        public UIVpip Vpip => _uiVpip;

        /// <summary>
        /// Read from the satellite_stage parameter in ShowPopup.
        /// </summary>
        LevelStage _satelliteStage;
        /// <summary>
        /// Avatar passed in the popup parameters; its nickname is read without a null check, so the
        /// avatar parameter must be present.
        /// </summary>
        UserProfile _avatarData;

        public override void ResDataInfo(pk_encoder protocolClass, long uniqueKey)
        {
            // The base class receives only the packet; uniqueKey is kept for the error popup in
            // the reply handler.
            base.ResDataInfo(protocolClass);

            switch (protocolClass)
            {
                case ClubPackets2.P_Profile_Self_Get_RES res:
                    Receive_P_Profile_Self_Get_RES(res, uniqueKey);
                    break;
            }
        }

        public void OnClickProfile()
        {
            // Only NFT-tier avatars open the detail popup; clicks on any other avatar do nothing.
            if (_avatarUi.AvatarType != MembershipTier.Nft) return;

            Singleton2<PopupManager3>.Instance.OpenNftDetailPopup(GetTablePopupController(), GetGCKey(), _vParam.GetString("user_id"));
        }

        /// <summary>
        /// Starts at -1 until ShowPopup reads it; the chip balance in the reply is formatted for
        /// this club.
        /// </summary>
        int _club_no = -1;

        public override bool ShowPopup()
        {
            base.ShowPopup();

            // A result of 0 hides the balance row, and the chip text is later formatted with club
            // 0.
            _club_no = BundleExtensions.GetClubNo(_vParam, 0);
            if (_club_no == 0)
            {
                _availableBalance?.gameObject?.SetActive(false);
            }

            _avatarData = _vParam.Get<UserProfile>("avatar");
            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetAvatarData(_avatarData);
            }

            _nicname_text.text = _avatarData.NickName;
            _id_text.text = string.Format("(ID : {0})", _vParam.GetString("user_id"));

            _satelliteStage = (LevelStage)_vParam.GetInt("satellite_stage");
            var tableType = (TableTypeId)_vParam.GetInt("si_no");
            // Both titles get the same text: the game name for the si_no table type, wrapped in a
            // rich-text color tag that is taken from the dark theme's game-list profile for that
            // type.
            _total_title_text.text = string.Format("<color={0}>{1}</color>", ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.ResolveProfileByDescriptor(tableType, true, false).COMMON_TEXT, PokerGameExtensions.GetTableGameName(tableType));
            _table_title_text.text = string.Format("<color={0}>{1}</color>", ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.ResolveProfileByDescriptor(tableType, true, false).COMMON_TEXT, PokerGameExtensions.GetTableGameName(tableType));

            // The reply comes back through ResDataInfo into Receive_P_Profile_Self_Get_RES.
            NetworkHub.Sender.GetProfileSelf(_gcKey, TableTypeId.none, LevelStage.none);  //프로필 statistic 모두 보이도록

            return true;
        }

        private void Receive_P_Profile_Self_Get_RES(ClubPackets2.P_Profile_Self_Get_RES res, long uniqueKey)
        {
            // On any error code, the error is shown with this method's name and the popup closes
            // before any statistic is filled.
            if (res.err_cd != ErrorCode.no_error)
            {
                ErrorPopups.ShowErrorCode(res.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, -1, uniqueKey, "");
                OnClickClose();
                return;
            }
            _user_chips_text.text = NumberFormatting.FormatClubChip(_club_no, res.club_chip, ScalingMode.Auto);

            // Only the first entry of each statistics array is shown; both arrays need at least
            // one element, or indexing throws.
            PokerMessages.P_Profile_Self_Statistics overall = res.overall_stat[0];
            PokerMessages.P_Profile_Self_Statistics session = res.session_stat[0];

            //ALL
            _total_hand_text.text = NumberFormatting.FormatGrouped(overall.hand_cnt);
            // Rates arrive as basis-point integers and are turned into text by FormatBps, while
            // the hand count above uses grouped-number formatting.
            _total_vpip_text.text = NumberFormatting.FormatBps(overall.vpip_bps);
            _total_per_text.text = NumberFormatting.FormatBps(overall.per_bps);
            _total_win_text.text = NumberFormatting.FormatBps(overall.win_bps);
            _total_cbet_text.text = NumberFormatting.FormatBps(overall.cbet_bps);
            _total_3bet_text.text = NumberFormatting.FormatBps(overall.n3bet_bps);
            _total_wtsd_text.text = NumberFormatting.FormatBps(overall.wtsd_bps);
            // The WSSD text is filled from the wmsd_bps field.
            _total_wssd_text.text = NumberFormatting.FormatBps(overall.wmsd_bps);

            //CURRENT
            _hand_text.text = NumberFormatting.FormatGrouped(session.hand_cnt);
            _vpip_text.text = NumberFormatting.FormatBps(session.vpip_bps);
            _per_text.text = NumberFormatting.FormatBps(session.per_bps);
            _win_text.text = NumberFormatting.FormatBps(session.win_bps);
            _cbet_text.text = NumberFormatting.FormatBps(session.cbet_bps);
            _3bet_text.text = NumberFormatting.FormatBps(session.n3bet_bps);
            _wtsd_text.text = NumberFormatting.FormatBps(session.wtsd_bps);
            _wssd_text.text = NumberFormatting.FormatBps(session.wmsd_bps);

            // Finds the table for this popup's gc key; the result is null when no such table is
            // found.
            HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);

            // The widget shows only when the table exists and has a seat for the player. It then
            // displays the seat's run icon and compares the session VPIP and hand count with the
            // table's VPIP limit.
            bool addOn = (table != null && table.HasMySeat() && table.GetMySeat() != null);
            if (addOn)
            {
                _uiVpip.SetActive(true);
                _uiVpip.UpdateUI_RunInfo(table.GetMySeat().RunIcon);
                _uiVpip.UpdateUI_VpipBps(false, table.GetRestrictVpipBps(), session.vpip_bps, session.hand_cnt);
            }
            else
            {
                _uiVpip.SetActive(false);
            }
        }
    }
}
