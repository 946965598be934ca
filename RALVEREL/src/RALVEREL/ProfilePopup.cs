/*
 * Shows another player's profile inside a table and lets the viewer edit a note and label, block
 * the player's chat or avatar, and start a kick-out. ShowPopup copies the passed parameters
 * (_vParam) into fields, fills the header, label and block toggles, then asks the server for the
 * player's profile. Server replies come back through ResDataInfo, which sends each packet type to
 * its handler. The profile reply fills the stats, the VPIP widget and the note. The label replies
 * repaint the label tag, and the permission reply opens the kick-out popup. Closing sends the note
 * back only if it changed after the server's copy was loaded.
 */
using System.Reflection;
using System.Text;
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using RALVEREL;
using UnityEngine.Assertions;

namespace RALVEREL
{
    public class ProfilePopup : CenterHorizonPopupMonoBehaviour
    {
        [SerializeField] UIAvatar _avatarUi;
    
        [SerializeField] UIVpip _uiVpip;

        [SerializeField] private Text _nicname_text;
        [SerializeField] private Text _id_text;

        [SerializeField] private Text _sub_title_text;
        [SerializeField] private Text _hand_text;
        [SerializeField] private Text _vpip_text;
        [SerializeField] private Text _per_text;
        [SerializeField] private Text _win_text;

        [SerializeField] private Image _label_image;
        [SerializeField] private MPImage _labelLineImage;
        [SerializeField] private Text _label_text;

        [SerializeField] private Text _note_info_text;
        [SerializeField] private InputField _note_input;

        [SerializeField] private GameObject _kick_out_btn_obj;

        [SerializeField] private Toggle _block_chat_toggle;
        [SerializeField] private Toggle _block_avatar_toggle;

        [SerializeField] private Button _labelSettingButton;

        /// <summary>
        /// Set only once the profile reply has loaded the note into the input. Until then
        /// ClosePopup sends nothing, so closing before the reply cannot replace the stored note
        /// with the empty input.
        /// </summary>
        private bool _is_note_label_update = false;

        private UserProfile _avatarData;

        private long _user_no = 0;
        private string _user_id = "";

        private int _label = 0;
        private LevelStage _satelliteStage;
        /// <summary>
        /// The note as last received from the server. ClosePopup compares the input text against it
        /// to decide whether an edit request is needed.
        /// </summary>
        private string _note = "";

        /// <summary>
        /// Marked from the moment HandleConfirm sends the permission check until its reply is
        /// handled. While marked, further confirms send nothing.
        /// </summary>
        private ActionMarker _checkMarker = new ActionMarker();

        /// <summary>
        /// Repaints the label tag's fill color, outline color and text from the label number. It
        /// runs when the popup is shown and after either label reply.
        /// </summary>
        private void TableChangeLabel(int newlabel)
        {
            // 라벨 UI 셋팅 
            _label_image.color = ColorPalettes.SOColor.GetLabelTagColor(newlabel);
            _labelLineImage.OutlineColor = ColorPalettes.SOColor.GetLabelTagLineColor(newlabel);
            _label_text.text = FSMonoSingleton<DataManager>.Instance.GetLabelText(newlabel);
        }

        /// <summary>
        /// Keeps the server's label number in _label, so the label-setting popup and the save reply
        /// both use it.
        /// </summary>
        private void onPlayerNoteLabelEditRes(ProfileMessages.P_Profile_Game_Player_Label_Edit_RES recvData)
        {
            _label = recvData.label_num;
            TableChangeLabel(_label);
        }

        /// <summary>
        /// Nothing in the save reply is read here; it repaints with the label already held in
        /// _label.
        /// </summary>
        void onProfileSaveLabelRes(ProfileMessages.P_Profile_Save_Labels_RES recvData2)
        {
            TableChangeLabel(_label);
        }

        /// <summary>
        /// Routes server packets by type. Packets of any other type are ignored.
        /// </summary>
        public override void ResDataInfo(tortenia.pk_encoder data, long seqNo)
        {
            if (data is ClubPackets2.P_Club_MenuPermission_Check_RES)
            {
                ClubPackets2.P_Club_MenuPermission_Check_RES res = (ClubPackets2.P_Club_MenuPermission_Check_RES)data;
                // The kick-out popup opens only when this popup sent the check and the server
                // reports no error. The mark is cleared in every case, so confirm works again
                // after a refused check.
                if (_checkMarker.Marked && res.err_cd == ErrorCode.no_error)
                {
                    Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
                    // Closing first also runs ClosePopup's note save before the kick-out popup
                    // takes over.
                    ClosePopup();
                    Singleton2<PopupManager3>.Instance.ShowKickOutPopup(TableExtensions.GetTablePopupById(_gcKey), _gcKey, _user_no, _user_id, _avatarData);
                }
                _checkMarker.ClearMark();
            }
            else if (data is ProfileMessages.P_Profile_Game_Player_Label_Edit_RES)
            {
                onPlayerNoteLabelEditRes((ProfileMessages.P_Profile_Game_Player_Label_Edit_RES)data);
            }
            else if (data is ProfileMessages.P_Profile_Save_Labels_RES)
            {
                onProfileSaveLabelRes((ProfileMessages.P_Profile_Save_Labels_RES)data);
            }
            else if (data is ClubPackets2.P_Profile_Player_Get_RES)
            {
                OnProfilePlayerGetRes(((ClubPackets2.P_Profile_Player_Get_RES)data), seqNo);
            }
        }

        /// <summary>
        /// Writes the character count and the 1000 limit into the translated template, both with
        /// digit grouping. A null or empty note counts as 0; a 1500-character paste shows "1,500"
        /// under an English culture.
        /// </summary>
        void SetNoteString(string note)
        {
            int note_length = 0;
            if (!string.IsNullOrEmpty(note))
            {
                note_length = note.Length;
            }

            _note_info_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_text_count"), note_length.ToString("N0"), 1000.ToString("N0"));// 1000
        }

        public override void ClosePopup(bool isNow = false)
        {
            // Both conditions are needed. Without the flag, an empty input closed before the
            // profile reply would differ from the empty _note and be sent.
            if (_note != _note_input.text && _is_note_label_update)
            {
                NetworkHub.Sender.EditProfileGamePlayerNote(_gcKey, _user_no, _note_input.text);
            }

            // Skips the base close when the object is no longer valid, after logging.
            if (UnityExtensions.IsValid(base.gameObject) == false)

            {
                Logger.LogError("ProfilePopup", "ClosePopup - gameObject is null");
                return;
            }
            base.ClosePopup(isNow);
        }

        void _OnClickLabelSetting()
        {
            Singleton2<PopupManager3>.Instance.ShowProfileEditLabel(TableExtensions.GetTablePopupById(_gcKey), _gcKey, _user_no, _label);
        }

        public void OnClickProfile()
        {
            // Only NFT avatars open the detail popup; taps on other avatar types do nothing.
            if (_avatarUi.AvatarType != MembershipTier.Nft) { return; }

            Singleton2<PopupManager3>.Instance.OpenNftDetailPopup(GetTablePopupController(), GetGCKey(), _vParam.GetString("player_id"));
        }

        /// <summary>
        /// The confirm action starts the kick-out flow by asking the server for menu permission
        /// "p9". The result is handled in ResDataInfo.
        /// </summary>
        protected override void HandleConfirm()
        {
            if (_checkMarker.Marked == true)    { return; }
            _checkMarker.MarkSetNext();

            NetworkHub.Sender.CheckClubMenuPermission(_gcKey, "p9");
        }

        protected override void Awake()
        {
            base.Awake();
            _note_input.onValueChanged.AddListener(SetNoteString);
            // Shows the counter at 0 before any note is loaded.
            SetNoteString(string.Empty);
        }

        protected override void Start()
        {
            base.Start();
            
            _labelSettingButton.onClick.AddListener(_OnClickLabelSetting);
           
            // ShowPopup sets these toggles with SetIsOnWithoutNotify, so loading the saved state
            // does not fire these handlers or their messages.
            _block_avatar_toggle.onValueChanged.AddListener(OnBlockAvatarToggleChanged);
            _block_chat_toggle.onValueChanged.AddListener(OnBlockChatToggleChanged);
        }

        /// <summary>
        /// Saves the avatar-block flag for this user and shows a confirmation. If a relay client is
        /// available, it sends ReloadBlockAvatar for the user; otherwise it calls
        /// ShowPlayerUserInfo locally.
        /// </summary>
        private void OnBlockAvatarToggleChanged(bool on)
        {
            Singleton2<OptionsManager>.Instance.Setting.SetPrefixedAFlag(_user_no, on);
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(on ? Singleton2<LocalizationManager>.Instance.Translate("msg_chat_avatar_on") : Singleton2<LocalizationManager>.Instance.Translate("msg_chat_avatar_off"), MessageBoxKind.Confirm);
            INetworkClient seat;
            if (NetworkBridge.TryGetRelay(out seat) == true)
            {
                var req = new LobbyPacketIds.ReloadBlockAvatar();
                req.user_no = _user_no;
                seat.Serialize<LobbyPacketIds.ReloadBlockAvatar>(req, false);
            }
            else
            {
                Singleton2<OptionsManager>.Instance.Setting.ShowPlayerUserInfo(_gcKey, _user_no);
            }
        }

        /// <summary>
        /// Chat blocking only saves the flag and shows a message; no packet is sent.
        /// </summary>
        private void OnBlockChatToggleChanged(bool on)
        {
            Singleton2<OptionsManager>.Instance.Setting.SetPrefixedCFlag(_user_no, on);
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(on ? Singleton2<LocalizationManager>.Instance.Translate("msg_chat_block_on") : Singleton2<LocalizationManager>.Instance.Translate("msg_chat_block_off"), MessageBoxKind.Confirm);
        }

        /// <summary>
        /// Returns false without filling anything when no parameters were passed. Note that
        /// base.ShowPopup has already run by then.
        /// </summary>
        public override bool ShowPopup()
        {
            base.ShowPopup();
            if (_vParam == null)
            {
                Logger.LogError("ProfilePopup", "ShowPopup - _vParam is null");
                return false;
            }

            _avatarData = _vParam.Get<UserProfile>("avatar");

            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetAvatarData(_avatarData);
            }

            _user_no = _vParam.GetLong("user_no");
            _user_id = _vParam.GetString("player_id");

            _label = _vParam.GetInt("label");
            _satelliteStage = (LevelStage)(byte)_vParam.GetInt("satellite_stage");

            _nicname_text.text = _avatarData.NickName;
            _id_text.text = $"(ID : {_user_id})";

            // The int parameter is narrowed through ushort to the table type, which chooses both
            // the text color and the game name.
            var level = (TableTypeId)(ushort)_vParam.GetInt("si_no");

            _sub_title_text.text = $"<color={ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.ResolveProfileByDescriptor(level, true, false).COMMON_TEXT}>{PokerGameExtensions.GetTableGameName(level)}</color>";

            _block_chat_toggle.SetIsOnWithoutNotify(Singleton2<OptionsManager>.Instance.Setting.IsPrefixedCFlagSet(_user_no));
            _block_avatar_toggle.SetIsOnWithoutNotify(Singleton2<OptionsManager>.Instance.Setting.HasPrefixedAFlag(_user_no));

            // The kick-out button shows only for the value 1; any other value hides it.
            _kick_out_btn_obj.SetActive(_vParam.GetInt("kick_out_btn_yn") == 1 ? true : false);
            TableChangeLabel(_label);
            // The VPIP widget stays hidden until the profile reply arrives and a matching table is
            // found.
            _uiVpip.SetActive(false);

            // The reply arrives in ResDataInfo as P_Profile_Player_Get_RES and is handled by
            // OnProfilePlayerGetRes.
            NetworkHub.Sender.GetPlayerProfile(_gcKey, _user_no, TableTypeId.none, LevelStage.none);
            return true;
        }

        /// <summary>
        /// Hides the loading circle first. On a server error it shows the error code and closes the
        /// popup, leaving the stats and note unset.
        /// </summary>
        private void OnProfilePlayerGetRes(ClubPackets2.P_Profile_Player_Get_RES res, long seqNo)
        {
            // 로딩서클종료
            Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);

            if (res.err_cd != ErrorCode.no_error)
            {
                ErrorPopups.ShowErrorCode(res.err_cd, MethodBase.GetCurrentMethod().Name, -1, seqNo);
                OnClickClose();
                return;
            }

            // Only the first stat entry is shown. Hand count is digit-grouped, and the other three
            // are formatted by FormatBpsPercent.
            _hand_text.text  = NumberFormatting.FormatGrouped(res.stat[0].hand_cnt);
            _vpip_text.text  = NumberFormatting.FormatBpsPercent(res.stat[0].vpip_bps);
            _per_text.text   = NumberFormatting.FormatBpsPercent(res.stat[0].per_bps);
            _win_text.text   = NumberFormatting.FormatBpsPercent(res.stat[0].win_bps);

            // The VPIP widget appears only when the table for _gcKey resolves as a
            // HoldemTableViewModel. It uses that table's VPIP restriction together with the
            // player's VPIP and hand count.
            var table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (table != null)
            {
                _uiVpip.SetActive(true);
                _uiVpip.UpdateUI_RunInfo(res.stat[0].run_icon);
                _uiVpip.UpdateUI_VpipBps(false, table.GetRestrictVpipBps(), res.stat[0].vpip_bps, res.stat[0].hand_cnt);
            }
            else
            {
                _uiVpip.SetActive(false);
            }

            // Both _note and the input get the same text, so an unedited note is not resent on
            // close. The flag is raised only after this point.
            _note = res.note;
            _note_input.text = res.note;
            _is_note_label_update = true;
        }

        /// <summary>
        /// Identifies this popup to the popup system as the in-game profile.
        /// </summary>
        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.InGameProfile;
            }
        }
    }
}
