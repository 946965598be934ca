/*
 * Shows one user's avatar: a portrait, a frame that depends on membership tier, a country flag, a
 * role badge, a nickname and a formatted member id. Values arrive either through one-way bindings
 * from an AvatarViewModel or through the chainable Set methods. Each property setter stores its
 * value and updates the matching UI objects at once. While enabled, the component listens for a
 * membership-update signal. When the current nickname belongs to the local account, it reapplies
 * the profile image so the frame is rebuilt.
 */
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class UIAvatar : ViewBase<AvatarViewModel>
    {
        #region Inspector 노출 변수

        /// <summary>
        /// When true, every tier frame is hidden and only the regular avatar image is used,
        /// whatever the membership tier.
        /// </summary>
        [SerializeField] private bool _useCustomFrame;
        
        [SerializeField, Header("Avatar")] 
        private GameObject _avatarObj;
        [SerializeField] private AvatarImage _avatarImg;
        [SerializeField] private GameObject _avatarNftObj;
        [SerializeField] private AvatarImage _avatarNftImg;

        [SerializeField, Header("Frame")] 
        private GameObject _frameBasic;
        [SerializeField] private GameObject _frameStandard;
        [SerializeField] private GameObject _framePlatinum;
        [SerializeField] private GameObject _frameNft;
        
        [SerializeField, Space] private Image _flagImg;
        [SerializeField] private GameObject _flagFrameObj;
        
        [SerializeField] private Image _gradeImg;
        [SerializeField] private Text _nickNameText;
        [SerializeField] private Text _idText;
        
        #endregion
        
        #region 변수

        /// <summary>
        /// Set only by the NickName setter; it lets only the local user's avatar react to
        /// membership updates.
        /// </summary>
        private bool _isMine;
        private string _nickName;
        private string _uid;
        
        #endregion

        #region MonoBehaviour

        /// <summary>
        /// Registering here and unregistering in OnDisable keeps the signal subscription paired
        /// with the active state.
        /// </summary>
        private void OnEnable() { Subscribe_EventActions(true); }

        private void OnDisable() { Subscribe_EventActions(false); }
        
        #endregion
        
        public string NickName
        {
            get => _nickName;
            set
            {
                _nickName = value;
                // Recomputed on every assignment, so the last nickname set decides whether
                // membership signals are handled.
                _isMine = Singleton2<UserAccount>.Instance.IsNickname(value);

                // The value is stored even when the label is missing or inactive; in that case the
                // label simply keeps its old text.
                if (UnityExtensions.IsValid(_nickNameText) && _nickNameText.gameObject.activeSelf)
                {
                    _nickNameText.text = value;
                }
            }
        }

        public string Uid
        {
            get => _uid;
            set
            {
                _uid = value;
                if (UnityExtensions.IsValid(_idText) && _idText.gameObject.activeSelf)
                {
                    // _uid keeps the raw value; only the displayed text passes through
                    // FormatMemberId.
                    _idText.text = NumberFormatting.FormatMemberId(value, null);
                }
            }
        }

        private string _countryCode = string.Empty;
        public string CountryCode
        {
            get => _countryCode;
            set
            {
                _countryCode = value;
                if(!UnityExtensions.IsValid(_flagImg))
                    return;
                
                // A null or empty code hides both the flag image and its frame; any other code
                // shows both and loads the matching flag sprite.
                bool isExist = string.IsNullOrEmpty(value) == false;
                _flagImg.gameObject.SetActive(isExist);
                _flagFrameObj.SetActive(isExist);
                if (isExist)
                {
                    _flagImg.sprite = SpriteAtlasUGUIManager.Instance.GetFlagSprite(value);
                }
            }
        }
        
        private string _role = string.Empty;
        public string Role
        {
            get => _role;
            set
            {
                _role = value;
                if(!UnityExtensions.IsValid(_gradeImg))
                    return;

                // If the role has no icon name, the result is empty and the badge is hidden rather
                // than showing a stale sprite.
                var temp = ClubPermissions.GetRoleIconName(value, "");
                bool isExist = string.IsNullOrEmpty(temp) == false;
                
                _gradeImg.gameObject.SetActive(isExist);
                
                if (isExist)
                {
                    _gradeImg.sprite = SpriteAtlasUGUIManager.Instance.GetNAtlasSprite("NoCompress", temp);
                }
            }
        }

        private ProfileImage _profileImageData = new ProfileImage();
        public ProfileImage ProfileImageData
        {
            get => _profileImageData;
            set
            {
                _profileImageData = value;

                // Hiding the whole object also runs OnDisable, which unsubscribes from membership
                // updates until a valid image reactivates it.
                if (_profileImageData == null)
                {
                    gameObject.SetActive(false);
                    return;
                }

                if (string.IsNullOrWhiteSpace(value.ImageName))
                {
                    gameObject.SetActive(false);
                    return;
                }

                // Reactivating runs OnEnable, which registers the membership handler again.
                if (!gameObject.activeSelf)
                {
                    gameObject.SetActive(true);
                }

                // The tier is read from the new value before any frame is chosen, so the branches
                // below compare against the fresh tier.
                AvatarType = value.Avatar;
                
                if (_useCustomFrame)
                {
                    _frameBasic.SetActive(false);
                    _frameStandard.SetActive(false);
                    _framePlatinum.SetActive(false);
                    _frameNft.SetActive(false);

                    _avatarObj.SetActive(true);
                    _avatarNftObj.SetActive(false);

                    _avatarImg.SetAvatarImage(value.ImageName);
                }
                else
                {
                    // Exactly one frame matches the tier; for example, Platinum shows only the
                    // platinum frame and uses the regular avatar image.
                    _frameBasic.SetActive(AvatarType == MembershipTier.Basic);
                    _frameStandard.SetActive(AvatarType == MembershipTier.Standard);
                    _framePlatinum.SetActive(AvatarType == MembershipTier.Platinum);
                    _frameNft.SetActive(AvatarType == MembershipTier.Nft);
                    
                    // Nft swaps to the separate NFT image object, and the image name goes to that
                    // object; every other tier uses the regular one.
                    _avatarObj.SetActive(AvatarType != MembershipTier.Nft);
                    _avatarNftObj.SetActive(AvatarType == MembershipTier.Nft);

                    (AvatarType == MembershipTier.Nft ? _avatarNftImg : _avatarImg).SetAvatarImage(value.ImageName);
                }
            }
        }

        public MembershipTier AvatarType { get; private set; }

        public void Clear()
        {
            // This goes through the setter, so its hide rules apply. The text fields are cleared
            // directly, so the stored NickName, Uid and the rest keep their old values.
            ProfileImageData = new ProfileImage();
            _idText.text = string.Empty;
            _nickNameText.text = string.Empty;
            _gradeImg.gameObject.SetActive(false);
            _flagImg.gameObject.SetActive(false);
        }

        private void Subscribe_EventActions(bool flag)
        {
            // The flag chooses between registering and unregistering the same handler.
            EventRouter.Register(flag, SignalNames.UpdateMembership, new NamedSignal.SignalHandler(SetStandardAvatarFrame));
        }
        
        private void SetStandardAvatarFrame(HSVariant2 tm)
        {
            // The signal argument is ignored; only the stored state decides whether to refresh.
            if (!_isMine || ProfileImageData == null)
                return;

            // Updates the existing object in place, then assigns it back so the setter's
            // visibility and frame logic runs again.
            _profileImageData.Membership = MembershipStatus.GetMembershipChecked();
            ProfileImageData = _profileImageData;
        }

        #region 자동 생성
        protected override void BindRowFields(BindingSet<ViewBase<AvatarViewModel>, AvatarViewModel> bindingSet)
        {
            var viewModel = this.GetDataContext() as AvatarViewModel;
            // Without an AvatarViewModel data context, no bindings are created.
            if (viewModel == null) return;

            // One-way bindings push view-model changes into these setters; changes made here never
            // flow back.
            bindingSet.Bind(this).For(v => v.NickName).To(vm => vm.NickName).OneWay();
            bindingSet.Bind(this).For(v => v.Role).To(vm => vm.Role).OneWay();
            bindingSet.Bind(this).For(v => v.CountryCode).To(vm => vm.CountryCode).OneWay();
            bindingSet.Bind(this).For(v => v.Uid).To(vm => vm.Uid).OneWay();
            bindingSet.Bind(this).For(v => v.ProfileImageData).To(vm => vm.ProfileImageData).OneWay();
        }

        public UIAvatar SetAvatarData(UserProfile data)
        {
            // The image is applied first; the text setters below still store and apply their
            // values even if this hides the avatar.
            SetProfileImage(data.ProfileImageData);
            SetNickName(data.NickName);
            SetUid(data.Uid);
            SetRole(data.Role);
            SetCountryCode(data.CountryCode);
            // Returning the instance lets calls chain, as each single Set method below does too.
            return this;
        }

        public UIAvatar SetProfileImage(ProfileImage value)
        {
            ProfileImageData = value;
            return this;
        }
        
        public UIAvatar SetNickName(string value)
        {
            NickName = value;
            return this;
        }
        
        public UIAvatar SetUid(string value)
        {
            Uid = value;
            return this;
        }
        
        public UIAvatar SetRole(string value)
        {
            Role = value;
            return this;
        }
        
        public UIAvatar SetCountryCode(string value)
        {
            CountryCode = value;
            return this;
        }
        #endregion
    }
}
