/*
 * Shows the details of one club inside a union, as seen from another club, and lets the viewer
 * switch two per-club settings. ShowPopup reads both club ids, asks the server for the details,
 * and fills the two toggles from values cached in PrefsStore. When
 * Draw_P_Club_Union_Club_Detail_RES receives the reply, it fills the texts, replaces the cached
 * toggle states with the packet's values, and only then attaches the change handlers. Each handler
 * asks for confirmation. Yes sends the change to the server, and any other answer puts the toggle
 * back.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Lobby_Club_Union_Club_List_Detail_Popup : BasePopupMonoBehaviour
    {
        [SerializeField] private UIClub _clubImg;
        [SerializeField] private Text _club_name_text;
        [SerializeField] private Text _club_id_text;
        [SerializeField] private Text _club_join_date_nema;
        [SerializeField] private Text _club_master_name_text;
        [SerializeField] private Text _club_total_player_count_text;
        [SerializeField] private Text _club_played_hands_text;
        [SerializeField] private Text _club_fee_text;
        [SerializeField] private Text _club_insurance_text;
        [SerializeField] private Text _club_profit_loss_text;
        [SerializeField] private ToggleEffect2 _auth_create_toggle;
        [SerializeField] private ToggleEffect2 _suspend_club_toggle;
        [SerializeField] private GameObject _club_removal_obj;
        [SerializeField] private GameObject _masert_obj;

        /// <summary>
        /// Holds the most recent packet given to Draw_P_Club_Union_Club_Detail_RES; in this class
        /// it is read back only for the membership grade.
        /// </summary>
        private ClubPackets3.P_Club_Union_Club_Detail_RES _detail_pk;
        private int _club_no;
        private int _target_club_no;
        /// <summary>
        /// Toggle states kept as 1 or 0 and mirrored in PrefsStore under a key built from both club
        /// ids, so reopening the popup shows the last known state before the server replies.
        /// </summary>
        private int _auth_toggle;
        private int _suspend_toggle;

        public override bool ShowPopup()
        {
            RectTransform rt = transform.GetComponent<RectTransform>();
            if (!ReferenceEquals(rt, null))
            {
                UiTextHelpers.ResetOffsets(rt);
            }

            _club_no = BundleExtensions.GetClubNo(_vParam, 0);
            _target_club_no = _vParam.GetInt("target_club_no");
            // The request goes out before any text is filled, and the fields keep their previous
            // content until the reply reaches Draw_P_Club_Union_Club_Detail_RES.
            NetworkHub.Sender.GetClubUnionClubDetail(_club_no, _target_club_no);
            // The master object is shown only when the target is a different club from the
            // viewer's own.
            _masert_obj.SetActive(_club_no == _target_club_no ? false : true);

            bool isMaster = Singleton2<ClubLobbyManager>.Instance.IsUnionMaster(_target_club_no);
            // Removal is offered only when the target club is not the union master.
            _club_removal_obj.SetActive(!isMaster);

            // For club 12 viewing club 34, the key is PrefsStore.Prefix followed by
            // "12_34_union_auth_create_game_toggle"; when no value is stored, it reads as 0 (off).
            _auth_toggle =
                PrefsStore.GetInt(PrefsStore.Prefix +
                                  _club_no.ToString() + "_" + _target_club_no.ToString() + "_union_auth_create_game_toggle",
                    0);

            _suspend_toggle =
                PrefsStore.GetInt(PrefsStore.Prefix +
                                  _club_no.ToString() + "_" + _target_club_no.ToString() + "_union_suspend_club_toggle",
                    0);
            _auth_create_toggle.SetSelect(_auth_toggle > 0 ? true : false);
            _suspend_club_toggle.SetSelect(_suspend_toggle > 0 ? true : false);

            return true;
        }

        /// <summary>
        /// Waits for the full-screen slide-out animation when that component is present, and then
        /// closes; without the component it closes at once.
        /// </summary>
        private IEnumerator Cor_ClosePopup()
        {
            FullScreenPopupOpenAnimator fcom = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            if (fcom != null)
            {
                yield return StartCoroutine(fcom.MoveOutFullScreen());
            }

            ClosePopup();
        }

        // BasePopupMonoBehaviour

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            StartCoroutine(Cor_ClosePopup());
        }

        public void OnClickClubRemoval()
        {
            Singleton2<PopupManager3>.Instance.ShowUnionClubRemoval(_club_no, _target_club_no);
        }

        public override PopupType2 PopupType
        {
            get { return PopupType2.Union_Club_List_Detail; }
        }

        //  참여자 게임생성 권한
        private void OnValueChanged_AuthCreateGame(bool isOn)
        {
            // The dialog text depends on the requested state. Yes sends it to the server without
            // writing the stored value here, and any other answer calls
            // DispAuthCreateGameToggle(!isOn) to restore both the toggle and its stored value.
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo,
                Singleton2<LocalizationManager>.Instance.Translate("title_union_authority_game"),
                isOn ? Singleton2<LocalizationManager>.Instance.Translate("info_union_authority_game_on") : Singleton2<LocalizationManager>.Instance.Translate("info_union_authority_game_off"),
                Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"),
                (returnCode, data) =>
                {
                    if (returnCode == YesNoUnknown.Yes)
                    {
                        NetworkHub.Sender.SetClubUnionCreateTable(_club_no, _target_club_no, isOn);
                    }
                    else
                    {
                        DispAuthCreateGameToggle(!isOn);
                    }
                },
                null,
                SizeCategory.Small, PopupCode.Common);
        }

        /// <summary>
        /// Turns the bool into 1 or 0, saves it under the same per-pair key that ShowPopup reads,
        /// and then updates the toggle so the display matches the stored value.
        /// </summary>
        public void DispAuthCreateGameToggle(bool isOn)
        {
            _auth_toggle = isOn ? 1 : 0;
            PrefsStore.SetInt(PrefsStore.Prefix + _club_no.ToString() + "_" +
                              _target_club_no.ToString() + "_union_auth_create_game_toggle",
                _auth_toggle);
            _auth_create_toggle.SetSelect(_auth_toggle > 0 ? true : false);
        }

        //  그룹 소속 운영 정지 
        private void OnValueChanged_SuspendClub(bool isOn)
        {
            // Same confirm-or-revert flow as the game-creation toggle; only Yes sends the
            // suspension request, and any other answer restores the previous state through
            // DispSuspendClubToggle.
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo,
                Singleton2<LocalizationManager>.Instance.Translate("title_union_member_suspend"),
                isOn ? Singleton2<LocalizationManager>.Instance.Translate("info_union_member_suspend_on") : Singleton2<LocalizationManager>.Instance.Translate("info_union_member_suspend_off"),
                Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"),
                (returnCode, data) =>
                {
                    if (returnCode == YesNoUnknown.Yes)
                    {
                        NetworkHub.Sender.SuspendClubUnionClub(_club_no, _target_club_no, isOn);
                    }
                    else
                    {
                        DispSuspendClubToggle(!isOn);
                    }
                },
                null,
                SizeCategory.Small, PopupCode.Common);
        }

        /// <summary>
        /// Keeps the field, the PrefsStore entry and the toggle display in step, using 1 for on and
        /// 0 for off.
        /// </summary>
        public void DispSuspendClubToggle(bool isOn)
        {
            _suspend_toggle = isOn ? 1 : 0;
            PrefsStore.SetInt(PrefsStore.Prefix + _club_no.ToString() + "_" +
                              _target_club_no.ToString() + "_union_suspend_club_toggle",
                _suspend_toggle);
            _suspend_club_toggle.SetSelect(_suspend_toggle > 0 ? true : false);
        }

        public override void ClosePopup(bool isToClose = false)
        {
            base.ClosePopup(isToClose);
        }

        public void Draw_P_Club_Union_Club_Detail_RES(ClubPackets3.P_Club_Union_Club_Detail_RES pk)
        {
            _detail_pk = pk;
            if (UnityExtensions.IsValid(_clubImg))
            {
                _clubImg.SetClubImg(pk.club_no, pk.data.data.club_img);
                _clubImg.SetMembershipGrade(_detail_pk.data.data.membership_level);
            }

            // Each Text is written only when its reference is set, using Unity's object truth
            // test, so a popup missing any of these fields still fills the rest.
            if (_club_name_text)
            {
                _club_name_text.text = pk.data.data.club_name;
            }

            if (_club_id_text)
            {
                _club_id_text.text = NumberFormatting.FormatMemberId(pk.data.data.club_id, null);
            }

            if (_club_join_date_nema)
            {
                _club_join_date_nema.text = TimeHelpers.FormatUnixDateMinute(pk.data.join_date);
            }

            if (_club_master_name_text)
            {
                // The master's nickname is followed directly by the formatted user id, with no
                // separator.
                _club_master_name_text.text =
                    string.Format("{0}{1}", pk.data.data.master_nickname, NumberFormatting.FormatMemberId(pk.data.data.master_user_id, null));
            }

            if (_club_total_player_count_text)
            {
                _club_total_player_count_text.text = NumberFormatting.FormatGrouped(pk.data.data.member_cnt);
            }

            if (_club_played_hands_text)
            {
                _club_played_hands_text.text = NumberFormatting.FormatGrouped(pk.data.hands_cnt);
            }

            if (_club_fee_text)
            {
                // Fee and insurance are both formatted against the club number found inside the
                // packet data.
                _club_fee_text.text =
                    NumberFormatting.FormatClubChip(pk.data.data.club_no, pk.data.Fee, ScalingMode.Auto);
            }

            if (_club_insurance_text)
            {
                _club_insurance_text.text =
                    NumberFormatting.FormatClubChip(pk.data.data.club_no, pk.data.insurance, ScalingMode.Auto);
            }

            if (_club_profit_loss_text)
            {
                _club_profit_loss_text.text = NumberFormatting.FormatColoredChips(false, pk.data.data.club_no, pk.data.winloss);
            }

            // The server's values replace whatever PrefsStore held, and they are written back to
            // it so the next ShowPopup starts from them.
            DispAuthCreateGameToggle(pk.data.can_create_union_game);
            DispSuspendClubToggle(pk.data.data.suspend_yn);

            // The handlers are attached only after the toggles are set from the packet, so the
            // SetSelect calls above run before any handler is registered.
            _auth_create_toggle.SetSelectChangeCallback(OnValueChanged_AuthCreateGame);
            _suspend_club_toggle.SetSelectChangeCallback(OnValueChanged_SuspendClub);
        }
    }
}
