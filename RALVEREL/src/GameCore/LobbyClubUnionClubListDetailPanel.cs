/*
 * Displays one club's details within a union, as seen from the club `_clubNo`, and lets the viewer
 * change that club's union settings. `Init` stores both club numbers, sets which controls are
 * visible, and restores two toggles from values cached in `PrefsStore`. `Refresh` requests the
 * details, and `ResDataInfo` routes each reply by its packet type. A details reply fills the
 * texts, syncs both toggles to the server's values and attaches the toggle callbacks. Toggling
 * asks for confirmation first: Yes sends a request whose reply sets the toggle, while any other
 * answer flips it back.
 */
using UnityEngine;
using UnityEngine.UI;
using tortenia;

namespace RALVEREL
{
    public class LobbyClubUnionClubListDetailPanel : BaseView 
	{
        [SerializeField] private UIClub _clubImg;
        [SerializeField] private Button _removalButton;
        [SerializeField] private Text _clubNameText;
        [SerializeField] private Text _clubIDText;
        [SerializeField] private Text _clubJoinDateText;
        [SerializeField] private Text _clubMasterNameText;
        [SerializeField] private Text _clubTotalPlayerCountText;
        [SerializeField] private Text _clubPlayedHandsText;     
        [SerializeField] private Text _clubFeeText;             
        [SerializeField] private Text _clubInsuranceText;       
        [SerializeField] private Text _clubProfitLossText;      


		[Header("Management")]
		[SerializeField] private GameObject _newObj;
        [SerializeField] private Button _restrictButton;
        [SerializeField] private Image _restrictIcon;
        [SerializeField] private ToggleEffect2 _authCreateToggle;
        [SerializeField] private ToggleEffect2 _suspendClubToggle;
        [SerializeField] private GameObject _masterObj;


        private int _targetClub;

        /// <summary>
        /// Call this before `Refresh`, because the request and both cache keys are built from the
        /// club numbers stored here. For example, `clubNo` 12 and `targetClub` 34 give the key
        /// `PrefsStore.Prefix` + "12_34_union_suspend_club_toggle".
        /// </summary>
        public void Init(int clubNo, int targetClub)
        {
            _clubNo = clubNo;
            _targetClub = targetClub;
            // The master-only controls are hidden when the panel shows the viewer's own club. For
            // example, with 12 and 12 the object is deactivated.
            _masterObj.SetActive(_clubNo == _targetClub ? false : true);
            bool isMaster = Singleton2<ClubLobbyManager>.Instance.IsUnionMaster(_targetClub);

            // The removal button is not offered for the club that is master of the union.
            _removalButton.gameObject.SetActive(!isMaster);

            // A missing key reads as 0, so both toggles start off until a value has been stored.
            int authCreateToggleCache = PrefsStore.GetInt(PrefsStore.Prefix +_clubNo.ToString() +"_"+ _targetClub.ToString() + "_union_auth_create_game_toggle" , 0);
            int suspendClubToggleCache = PrefsStore.GetInt(PrefsStore.Prefix +_clubNo.ToString() +"_"+ _targetClub.ToString() + "_union_suspend_club_toggle" , 0);

            // These cached values only fill the toggles until a details reply overwrites them with
            // the server's values.
            _authCreateToggle.SetSelect(authCreateToggleCache > 0 ? true : false);
            _suspendClubToggle.SetSelect(suspendClubToggleCache > 0 ? true : false);
        }

        /// <summary>
        /// Registering the click listeners in `Start`, not in `Init`, means repeated `Init` calls
        /// don't add duplicate handlers.
        /// </summary>
        void Start()
        {
            _removalButton.onClick.AddListener(OnRemovalButtonClicked);
            _restrictButton.onClick.AddListener(OnRestrictButtonClicked);
        }

        /// <summary>
        /// Internal 상세 정보 갱신
        /// </summary>
        public void Refresh()
        {
            // The reply is handled in `ResDataInfo` as a `P_Club_Union_Club_Detail_RES`, which
            // then redraws the whole panel.
            NetworkHub.Sender.GetClubUnionClubDetail(_clubNo, _targetClub);
        }

        /// <summary>
        /// Each packet type is tried with an `as` cast, and the first match is handled before
        /// returning. Any other response is ignored.
        /// </summary>
        public override void ResDataInfo(pk_encoder response)
        {
            var resGetClubUnionClubDetail = response as ClubPackets3.P_Club_Union_Club_Detail_RES;
            if (resGetClubUnionClubDetail != null)
            {
                UpdateClubDetailInfo(resGetClubUnionClubDetail);
                return; 
            }

            // A restrict-setting reply triggers a full refresh, because the restrict icon is only
            // updated from the details reply.
            var res_restrict_SET = response as ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES;
            if (res_restrict_SET != null)
            {
                Refresh();
                return; 
            }

            var resAuthCreateTable = response as ClubPackets3.P_Club_Union_Auth_CreateTable_RES;
            if (resAuthCreateTable != null)
            {
                UpdateClubDetailAuthCreateTableStateToggle(resAuthCreateTable);
                return; 
            }

            var resSuspendClub = response as ClubPackets3.P_Club_Union_Club_Suspend_RES;
            if (resSuspendClub != null)
            {
                UpdateClubDetailSuspendClub(resSuspendClub);
                return; 
            }
        }

        void OnRestrictButtonClicked()
        {
            Singleton2<PopupManager3>.Instance.ShowRestrictAccessPopup(_clubNo, 0L, _targetClub, true, string.Empty);
        }

        void OnRemovalButtonClicked()
        {
            Singleton2<PopupManager3>.Instance.ShowUnionClubRemoval(_clubNo, _targetClub);
        }

        /// <summary>
        /// 상세 정보 갱신
        /// </summary>
        /// <param name="res"></param>
        void UpdateClubDetailInfo(ClubPackets3.P_Club_Union_Club_Detail_RES res)
        {
            // `_newObj` is hidden again on every details update.
            _newObj.SetActive(false);

            /// _clubImg
            if (UnityExtensions.IsValid(_clubImg))
            {
                _clubImg.SetClubImg(res.data.data.club_no, res.data.data.club_img);
                _clubImg.SetMembershipGrade(res.data.data.membership_level);
            }

            /// _clubNameText
            if(_clubNameText)
            {
                _clubNameText.text = res.data.data.club_name;
            }
            

            /// _clubIDText
            if(_clubIDText)
            {   
                _clubIDText.text = NumberFormatting.FormatMemberId(res.data.data.club_id, null);
            }

            /// _clubJoinDateText
            if(_clubJoinDateText)
            {
                // `join_date` is a Unix timestamp, converted to local time before it is formatted.
                _clubJoinDateText.text = TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToLocalDate(res.data.join_date, false));
            }

            /// _clubMasterNameText
            if(_clubMasterNameText)
            {
                // The master's member ID is appended after the nickname inside colour and size
                // rich-text tags, so the Text must have rich text enabled.
                _clubMasterNameText.text =  string.Format("{0} <color=#8b909a><Size=26>{1}</size></color>", res.data.data.master_nickname, NumberFormatting.FormatMemberId(res.data.data.master_user_id, null));
            }

            /// _clubTotalPlayerCountText
            if(_clubTotalPlayerCountText)
            {
                _clubTotalPlayerCountText.text = NumberFormatting.FormatGrouped(res.data.data.member_cnt);
            }

            /// _clubPlayedHandsText
            if(_clubPlayedHandsText)
            {
                _clubPlayedHandsText.text = NumberFormatting.FormatGroupedLong(res.data.hands_cnt);
            }

            /// _clubFeeText
            if(_clubFeeText)
            {
                // Fee and insurance are formatted with the viewer's club number `_clubNo`, not
                // with the target club's.
                _clubFeeText.text = NumberFormatting.FormatClubChip(_clubNo, res.data.Fee, ScalingMode.Auto);
            }
            
            /// _clubInsuranceText
            if(_clubInsuranceText)
            {
                _clubInsuranceText.text = NumberFormatting.FormatClubChip(_clubNo, res.data.insurance, ScalingMode.Auto);
            }

            /// _clubProfitLossText
            if(_clubProfitLossText)
            {
                _clubProfitLossText.text = NumberFormatting.FormatColoredChips(false, _clubNo, res.data.winloss);
            }

            _restrictIcon.gameObject.SetActive(res.data.data.is_restrict_game);

            // Both calls write the server's values into the cache as well as into the toggles, so
            // the next `Init` starts from the last state the server confirmed.
            UpdateClubDetailAuthCreateTableState(res.data.can_create_union_game);
            UpdateClubDetailSuspendClub(res.data.data.suspend_yn);


            // toggle 초기화
            _authCreateToggle.SetSelectChangeCallback(OnClickedAuthCreateTableToggle);
            // The callbacks are attached after the toggles have been set from server data, and
            // they are attached again on every details reply.
            _suspendClubToggle.SetSelectChangeCallback(OnClickedSuspendClubToggle);
        }
        void UpdateClubDetailSuspendClub(ClubPackets3.P_Club_Union_Club_Suspend_RES res)
        {
            // The cached toggle state is stored from the response's suspend_yn, the same way the
            // detail response at line 182 uses it.
            UpdateClubDetailSuspendClub(res.suspend_yn);
        }
        void OnClickedSuspendClubToggle(bool isOn)
        {
            // `isOn` is the state the user just toggled to. On Yes the request is sent and the
            // toggle is left as it is until the server's suspend reply sets it.
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, 
                Singleton2<LocalizationManager>.Instance.Translate("title_union_member_suspend"), 
                isOn ? Singleton2<LocalizationManager>.Instance.Translate("info_union_member_suspend_on") : Singleton2<LocalizationManager>.Instance.Translate("info_union_member_suspend_off"), 
                Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"),
                (returnCode, eventData) =>
                {
                    // Any result other than Yes, including Unknown, reverts the toggle to `!isOn`
                    // and writes that value to the cache.
                    if(returnCode == YesNoUnknown.Yes)
                    {
                        NetworkHub.Sender.SuspendClubUnionClub(_clubNo, _targetClub, isOn);
                    }
                    else
                        UpdateClubDetailSuspendClub(!isOn);
                },
                null,
                SizeCategory.Small,
                PopupCode.Common
                );
        }
		/// <summary>
		/// This is where the suspend toggle's cache and its visual state are set together, so the
		/// two stay in step. `true` is stored as 1 and `false` as 0.
		/// </summary>
		private void UpdateClubDetailSuspendClub(bool isOn)
        {
			var targetValue = isOn == true ? 1 : 0;
			PrefsStore.SetInt(PrefsStore.Prefix +_clubNo.ToString() +"_"+ _targetClub.ToString() + "_union_suspend_club_toggle" , targetValue);
			_suspendClubToggle.SetSelect(targetValue > 0 ? true : false);
        }


        /// <summary>
        /// This follows the same confirm-or-revert pattern as the suspend toggle, for the union
        /// game-creation permission. The final state comes from the
        /// `P_Club_Union_Auth_CreateTable_RES` reply.
        /// </summary>
        void OnClickedAuthCreateTableToggle(bool isOn)
        {
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, 
                Singleton2<LocalizationManager>.Instance.Translate("title_union_authority_game"), 
                isOn ? Singleton2<LocalizationManager>.Instance.Translate("info_union_authority_game_on") : Singleton2<LocalizationManager>.Instance.Translate("info_union_authority_game_off"), 
                Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"),
                (returnCode, eventData) =>
                {
                    if(returnCode == YesNoUnknown.Yes)
                    {
                        NetworkHub.Sender.SetClubUnionCreateTable(_clubNo, _targetClub, isOn);
                    }
                    else
                        UpdateClubDetailAuthCreateTableState(!isOn);
                },
                null,
                SizeCategory.Small,
                PopupCode.Common
                );
        }
        void UpdateClubDetailAuthCreateTableStateToggle(ClubPackets3.P_Club_Union_Auth_CreateTable_RES res)
        {
            // A server value of 1 turns the toggle on, and any other value turns it off. This
            // matches the detail response's can_create_union_game at line 181.
            UpdateClubDetailAuthCreateTableState(res.can_create_union_game == 1 ? true : false);
        }
        /// <summary>
        /// This is where the create-game toggle's cache entry and its displayed state are written
        /// together. It stores 1 for on and 0 for off under the key that `Init` reads.
        /// </summary>
        void UpdateClubDetailAuthCreateTableState(bool isOn)
        {
			var targetValue = isOn == true ? 1 : 0;
			PrefsStore.SetInt(PrefsStore.Prefix +_clubNo.ToString() +"_"+ _targetClub.ToString() + "_union_auth_create_game_toggle" , targetValue);
			_authCreateToggle.SetSelect(targetValue > 0 ? true : false);
        }
    }
}
