/*
 * Shows the player's profile popup: nickname and avatar, citizenship flag and name, linked email,
 * linked social accounts and KYC review state, and routes its buttons to other popups. ShowPopup
 * fills the fields known locally from the UserAccount singleton, hides the KYC labels, then sends
 * a profile request. ResDataInfo takes the reply and fills the KYC, email and social sections.
 * While the component is enabled it is registered for the UpdateMyProfile signal, which refreshes
 * nickname, avatar and citizenship. The KYC state kept from the reply decides what the KYC buttons
 * open, and the account type gates nickname and avatar changes.
 */
using System.Collections.Generic;
using RALVEREL.CyveRel.Avatar;
using tortenia;
using UnityEngine;
using UnityEngine.UI;
using Vector3 = UnityEngine.Vector3;

namespace RALVEREL
{
    public class Lobby_Profile_Edit_User_Info_Popup : FullPopupMonoBehaviour
    {
        /// <summary>
        /// Values index _panel_objs, so that array's inspector order must match: citizenship is
        /// element 2 and kyc element 3.
        /// </summary>
        private enum ProfileSection
        {
            accountEmail,
            accountSocial,
            citizenship,
            kyc
        }

        [Header("Thumbnail")]
        [SerializeField]
        private Text _user_nick_name_text;
        [SerializeField]
        private UIAvatar _avatarUi;

        [Header("Email")]
        [SerializeField]
        private GameObject _emailObj;
        [SerializeField]
        private Text _email_text;
        [SerializeField]
        private GameObject _noEmailObj;

        [Header("Social Account")]
        [SerializeField]
        private GameObject _socialObj;
        [SerializeField]
        private GameObject _socialItemPrefab;
        [SerializeField]
        private Transform _socialItemParent;
        [SerializeField]
        private GameObject _noSocialObj;

        [Header("Kyc")]
        [SerializeField]
        private Text[] _kyc_state_texts;
        [SerializeField]
        private Button _kyc_btn;

        [Header("CitizenShip")]
        [SerializeField]
        private Button _citizenShipButton;
        [SerializeField]
        private Image _citizenFlagImage;
        [SerializeField]
        private Text _citizenNameText;

        [Space]
        [SerializeField]
        private GameObject[] _panel_objs;
        [SerializeField]
        private RectTransform _informationRt;
        [SerializeField]
        private GameObject _changeNickNameGo;
        [SerializeField]
        private GameObject _changeAvatarGo;
        [SerializeField]
        private Button[] _ok_btn;

        /// <summary>
        /// Last KYC state taken from a server reply; until one arrives it holds the enum's default
        /// value, and the click handlers act on that.
        /// </summary>
        private ReviewStatus _kyc_state;

        /// <summary>
        /// Pool of spawned social rows that only grows; rows past the current list length stay
        /// hidden for reuse.
        /// </summary>
        private List<GGLinkedSocialAccount> _socialItems = new List<GGLinkedSocialAccount>();

        public override PopupType2 PopupType
        {
            get { return PopupType2.User_NickName_Avatar; }
        }

        /// <summary>
        /// Returns quietly if UnityExtensions.IsValid rejects the avatar widget. The country code
        /// comes from UserAccount, not from a parameter. The separate _user_nick_name_text label is
        /// set by the callers.
        /// </summary>
        public void DisplayAvata(string nickname, AvatarUpdateData avatarData, TicketTier memberLevel)
        {
            if (!UnityExtensions.IsValid(_avatarUi))
            {
                return;
            }

            _avatarUi.SetProfileImage(new ProfileImage(avatarData, memberLevel));
            _avatarUi.SetNickName(nickname);
            _avatarUi.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
        }

        /// <summary>
        /// Shows the citizenship panel and the flag for the account's country code. The name text
        /// changes only once the country table has loaded, and keeps its old text otherwise. A code
        /// missing from the table shows the localized 'label_country_unknown' text.
        /// </summary>
        private void DisplayCitizenship()
        {
            var citizenCode = Singleton2<UserAccount>.Instance.GetCountryCode();
            _panel_objs[(int)ProfileSection.citizenship].SetActive(true);
            _citizenFlagImage.sprite = _citizenFlagImage.sprite = RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetFlagSprite(citizenCode);
            if (FSMonoSingleton<DataManager>.Instance.countryInfos != null)
            {
                CountryInfo info;
                _citizenNameText.text = FSMonoSingleton<DataManager>.Instance.countryInfos.TryGetByCode(citizenCode, out info) ? info.Name : Singleton2<LocalizationManager>.Instance.Translate("label_country_unknown");
            }
        }

        /// <summary>
        /// Returns the KYC area to blank and disabled, so a label from an earlier reply does not
        /// stay visible next to the new one.
        /// </summary>
        private void HideUserKyc()
        {
            for (var i = 0; i < _kyc_state_texts.Length; i++)
            {
                _kyc_state_texts[i].gameObject.SetActive(false);
            }
            _kyc_btn.interactable = false;
        }

        /// <summary>
        /// Fills the local fields at once. RequestRest then clears the email and social sections
        /// and sends the request whose reply arrives in ResDataInfo. KYC labels stay hidden and the
        /// KYC button disabled until that reply.
        /// </summary>
        public override bool ShowPopup()
        {
            HideUserKyc();
            DisplayAvata(Singleton2<UserAccount>.Instance.GetNickname(), Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership());
            _user_nick_name_text.text = Singleton2<UserAccount>.Instance.GetNickname();

            DisplayCitizenship();
            // The KYC panel is shown now, but its labels stay hidden until the reply.
            _panel_objs[(int)ProfileSection.kyc].SetActive(true);

            // 사이즈 조절
            _informationRt.offsetMax = new Vector2(_informationRt.offsetMax.x, -566f);
            EnableUI();
            RequestRest();

            // Avatar change is hidden for SPONSORED_PRO accounts and nickname change for REAL_NAME
            // accounts; the click handlers repeat the same checks.
            _changeAvatarGo.SetActive(Singleton2<UserAccount>.Instance.GetGgpassAccountType() != UserAccount.E_GGPASS_ACCOUNT_TYPE.SPONSORED_PRO);
            _changeNickNameGo.SetActive(Singleton2<UserAccount>.Instance.GetGgpassAccountType() != UserAccount.E_GGPASS_ACCOUNT_TYPE.REAL_NAME);
            
            return true;
        }

        /// <summary>
        /// Shows only the label at the reply's kyc_state index and stores that state for the click
        /// handlers. The button is enabled for none, verify and reject and disabled under review. A
        /// status outside these four cases leaves it disabled, as HideUserKyc set it. For a
        /// verified account the label becomes the localized verified text formatted with update_dt
        /// as a full date.
        /// </summary>
        public void OnP_Profile_Change_Before_RES(ProfileMessages.P_Profile_Change_Before_RES netProtocol)
        {
            HideUserKyc();

            // KYC
            _kyc_state_texts[(int)netProtocol.kyc_state].gameObject.SetActive(true);
            _kyc_state = netProtocol.kyc_state;

            switch (netProtocol.kyc_state)
            {
                case ReviewStatus.none:
                    _kyc_btn.interactable = true;
                    break;
                case ReviewStatus.review:
                    _kyc_btn.interactable = false;
                    break;
                case ReviewStatus.verify:
                    _kyc_state_texts[(int)netProtocol.kyc_state].text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_kyc_status_verified"), TimeHelpers.FormatUnixFullDate(netProtocol.update_dt));
                    _kyc_btn.interactable = true;
                    break;
                case ReviewStatus.reject:
                    _kyc_btn.interactable = true;
                    break;
            }
        }

        #region Request & Response

        /// <summary>
        /// Hides the email and social sections and every pooled row before sending. Nothing from
        /// the previous opening shows until SetEmailUI and SetSnsAccountlistUI run on the reply.
        /// </summary>
        private void RequestRest()
        {
            _noEmailObj.SetActive(false);
            _emailObj.SetActive(false);
            _socialObj.SetActive(false);
            _noSocialObj.SetActive(false);
            foreach (var item in _socialItems)
            {
                item.SetActive(false);
            }

            NetworkHub.Sender.StartProfileChangeBefore();
        }

        /// <summary>
        /// The flag goes straight to EventRouter.Register; OnEnable passes true and OnDisable
        /// false.
        /// </summary>
        private void RequestUpdateUserInfo(bool isInit)
        {
            EventRouter.Register(isInit, SignalNames.UpdateMyProfile, new NamedSignal.SignalHandler(UpdateUserAfter));
        }

        /// <summary>
        /// Refreshes only the locally held fields and ignores the signal payload. KYC, email and
        /// social rows are not requested again here.
        /// </summary>
        private void UpdateUserAfter(HSVariant2 obj)
        {
            _user_nick_name_text.text = Singleton2<UserAccount>.Instance.GetNickname();
            DisplayAvata(Singleton2<UserAccount>.Instance.GetNickname(), Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership());
            DisplayCitizenship();
        }
        #endregion

        /// <summary>
        /// Makes every OK button interactable; an empty array leaves nothing to change.
        /// </summary>
        private void EnableUI()
        {
            bool interactable = true;
            foreach (var button in _ok_btn)
            {
                button.interactable = interactable;
            }
        }

        /// <summary>
        /// The nickname, user number and OTP login session key are read from UserAccount at click
        /// time.
        /// </summary>
        public void OnClickChangePassword()
        {
            Singleton2<PopupManager3>.Instance.ShowGgpassChangePassword(new ChangePasswordViewModel(ContextHelper.GetServiceContainer(), Singleton2<UserAccount>.Instance.GetNickname(), Singleton2<UserAccount>.Instance.GetUserNo(), Singleton2<UserAccount>.Instance.GetOtpLoginSessionKey()));
        }

        /// <summary>
        /// Builds the same view model as OnClickChangePassword but passes it to OpenAsyncPost.
        /// </summary>
        public void RequestAccountInfoChange()
        {
            Singleton2<PopupManager3>.Instance.OpenAsyncPost(new ChangePasswordViewModel(ContextHelper.GetServiceContainer(), Singleton2<UserAccount>.Instance.GetNickname(), Singleton2<UserAccount>.Instance.GetUserNo(), Singleton2<UserAccount>.Instance.GetOtpLoginSessionKey()));
        }

        public void OnClickQRCodePop()
        {
            Singleton2<PopupManager3>.Instance.ShowQRCode();
        }

        /// <summary>
        /// Routes like OnClickKyc. The one difference is an account with no active membership: it
        /// gets a confirm box with the 'ggi_Mob_Table_NLH' text from GetLocalizedText instead of a
        /// warning.
        /// </summary>
        public void OnKycConfirmClicked()
        {
            switch (_kyc_state)
            {
                case ReviewStatus.none:
                    if (Singleton2<UserAccount>.Instance.GetActiveMembership() == TicketTier.none)
                    {
                        Singleton2<PopupManager3>.Instance.OpenWithCallback(Singleton2<LocalizationManager>.Instance.GetLocalizedText("ggi_Mob_Table_NLH"), MessageBoxKind.Confirm, -1L);
                        return;
                    }
                    Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(false);
                    break;
                case ReviewStatus.verify:
                    // For a verified account the details it sent are requested while the same identity
                    // popup opens.
                    NetworkHub.Sender.GetProfileKyc();
                    Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(false);
                    break;
                case ReviewStatus.reject:
                    NetworkHub.Sender.GetProfileKycRejectInfo();
                    Singleton2<PopupManager3>.Instance.ShowKycRejectionReason();
                    break;
                case ReviewStatus.review:
                    break;
            }
        }
        
        /// <summary>
        /// Routes by the stored _kyc_state. For none it opens identity verification, but only with
        /// an active membership, otherwise a warning box. For verify it requests the KYC details
        /// and opens the identity popup. For reject it requests the rejection info and opens the
        /// reason popup. Under review it does nothing.
        /// </summary>
        public void OnClickKyc()
        {
            switch (_kyc_state)
            {
                case ReviewStatus.none:
                    if (Singleton2<UserAccount>.Instance.GetActiveMembership() == TicketTier.none)
                    {
                        Singleton2<PopupManager3>.Instance.OpenWithCallback(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_status"), MessageBoxKind.Warning, -1L);
                        return;
                    }
                    Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(false);
                    break;
                case ReviewStatus.verify:
                    NetworkHub.Sender.GetProfileKyc();
                    Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(false);
                    break;
                case ReviewStatus.reject:
                    NetworkHub.Sender.GetProfileKycRejectInfo();
                    Singleton2<PopupManager3>.Instance.ShowKycRejectionReason();
                    break;
                case ReviewStatus.review:
                    break;
            }
        }

        private void OnEnable()
        {
            RequestUpdateUserInfo(true);
        }

        private void OnDisable()
        {
            RequestUpdateUserInfo(false);
        }

        /// <summary>
        /// Hides every section panel once; each ShowPopup re-shows citizenship and kyc.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            for (int i = 0, legth = _panel_objs.Length; i < legth; i++)
            {
                _panel_objs[i].SetActive(false);
            }
        }

        /// <summary>
        /// The citizenship handler reads user number, session key and country code at click time,
        /// so it picks up changes made after Start.
        /// </summary>
        protected override void Start()
        {
            base.Start();

            _citizenShipButton.onClick.AddListener(() =>
            {
                Singleton2<PopupManager3>.Instance.ShowGGPassCitizenship(new CitizenshipChangeViewModel(ContextHelper.GetServiceContainer(), Singleton2<UserAccount>.Instance.GetUserNo(), Singleton2<UserAccount>.Instance.GetOtpLoginSessionKey(), Singleton2<UserAccount>.Instance.GetCountryCode()));
            });
        }

        /// <summary>
        /// Handles only the profile reply and ignores every other packet type. An error code closes
        /// the popup without filling KYC, email or social rows.
        /// </summary>
        public override void ResDataInfo(pk_encoder netProtocol)
        {
            ProfileMessages.P_Profile_Change_Before_RES response = netProtocol as ProfileMessages.P_Profile_Change_Before_RES;
            if (response != null)
            {
                if (response.err_cd != ErrorCode2.no_error)
                {
                    OnClickClose();
                    return;
                }
                OnP_Profile_Change_Before_RES(response);
                SetEmailUI(response.email);
                SetSnsAccountlistUI(response.sns_account_list);
            }
        }

        /// <summary>
        /// A null, empty or whitespace email shows the no-email placeholder instead of the address.
        /// </summary>
        private void SetEmailUI(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
            {
                _emailObj.SetActive(false);
                _noEmailObj.SetActive(true);
                return;
            }
            _email_text.text = email;
            _emailObj.SetActive(true);
            _noEmailObj.SetActive(false);
        }

        /// <summary>
        /// Hides all pooled rows first, then grows the pool to the list length and fills the first
        /// rows. With a pool of 3 and a list of 2, rows 0 and 1 are filled and row 2 stays hidden;
        /// a list of 5 spawns 2 more rows.
        /// </summary>
        private void SetSnsAccountlistUI(List<ClubPackets.P_SNS_Account> sns_account_list)
        {
            foreach (var account in _socialItems)
            {
                account.SetActive(false);
            }
            // An empty list shows only the no-social placeholder and spawns nothing.
            if (sns_account_list.Count == 0)
            {
                _noSocialObj.SetActive(true);
                _socialObj.SetActive(false);
                return;
            }
            _noSocialObj.SetActive(false);
            _socialObj.SetActive(true);
            // 생성
            while (sns_account_list.Count > _socialItems.Count)
            {
                // SetParent keeps world position by default, so local position and scale are reset
                // after parenting.
                GameObject go = Instantiate(_socialItemPrefab);
                Transform t = go.transform;
                t.SetParent(_socialItemParent);
                t.localPosition = Vector3.zero;
                t.localScale = Vector3.one;
                GGLinkedSocialAccount item = go.GetComponent<GGLinkedSocialAccount>();
                _socialItems.Add(item);
            }
            for (int i = 0, length = sns_account_list.Count; i < length; i++)
            {
                _socialItems[i].UpdateUI(sns_account_list[i].AccountType, sns_account_list[i].email);
                _socialItems[i].SetActive(true);
            }
            // PickFirst searches the whole pool, hidden rows included. Google moves to first
            // place, then email does; the later move wins, so an email row ends first and a Google
            // row second.
            if (_socialItems.PickFirst(x => x.AccountType == LoginProvider2.google, out var googleLinked))
            {
                googleLinked.transform.SetSiblingIndex(0);
            }
            if (_socialItems.PickFirst(x => x.AccountType == LoginProvider2.email, out var emailLinked))
            {
                emailLinked.transform.SetSiblingIndex(0);
            }
        }

        /// <summary>
        /// Does nothing for SPONSORED_PRO accounts. The chooser gets the stored avatar URL with '^'
        /// replaced by the avatar domain.
        /// </summary>
        public void OnClickChangeAvatar()
        {
            if (Singleton2<UserAccount>.Instance.GetGgpassAccountType() == UserAccount.E_GGPASS_ACCOUNT_TYPE.SPONSORED_PRO)
            {
                return;
            }
            var viewModel = new AvatarSelectPopupViewModel(
                ContextHelper.GetServiceContainer(),
                new AvatarUpdateData
                {
                    avatarUrl = Singleton2<UserAccount>.Instance.GetAvatarUrl().Replace("^", ApiClient.Domains.AvatarUrl.ToString()),
                    avatarType = Singleton2<UserAccount>.Instance.GetAvatarType()
                });
            Singleton2<PopupManager3>.Instance.ShowGGPassChooseAvatar(viewModel);
        }

        /// <summary>
        /// Does nothing for REAL_NAME accounts, the same case in which ShowPopup hides the nickname
        /// button.
        /// </summary>
        public void OnClickChangeNickname()
        {
            if (Singleton2<UserAccount>.Instance.GetGgpassAccountType() == UserAccount.E_GGPASS_ACCOUNT_TYPE.REAL_NAME)
            {
                return;
            }
            Singleton2<PopupManager3>.Instance.ShowChangeNicknamePopup(new NicknameChangeViewModel(ContextHelper.GetServiceContainer()));
        }

        /// <summary>
        /// Same check and popup as OnClickChangeNickname.
        /// </summary>
        public void RequestNickNameChange()
        {
            if (Singleton2<UserAccount>.Instance.GetGgpassAccountType() == UserAccount.E_GGPASS_ACCOUNT_TYPE.REAL_NAME)
            {
                return;
            }
            Singleton2<PopupManager3>.Instance.ShowChangeNicknamePopup(new NicknameChangeViewModel(ContextHelper.GetServiceContainer()));
        }
    }
}
