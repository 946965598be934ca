/*
 * Runs the avatar-choice popup. On show it reads the account's avatar name and sorts it as a basic
 * avatar, a custom image or an NFT, then turns on the matching panel and footer buttons. For basic
 * avatars, the item slots under the avatar scroll view are filled from the name table
 * `_basicAvatar`, and a click on a slot moves the highlight and the current name `_prevAvataName`.
 * NFT images arrive by URL download and go through the gallery's image processing. They are then
 * uploaded and written locally before the NFT view gets the stored file name. check_AvatarType
 * sets `_avatarType` and `_avatarSelectIdx`, which RefreshBasicAvatars, the type toggle and the
 * type scrolling then read.
 */
using Cysharp.Threading.Tasks;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Choose_Avatar_Popup : BasePopupMonoBehaviour
    {
        //select avatar, nft 이미지 선택은 여기서 처리한다.
        [SerializeField] private ScrollRect _scrollRectAvatar; //기본 아바타 , 보유한 NFT 
        [SerializeField] private GGToggleGroup _avatarTypeBtn; //버튼 그룹     
        [SerializeField] private ScrollRect _scrollRectType; //버튼 그룹 스크롤
        [SerializeField] private NftView _nftView;
        /// <summary>
        /// Indexed by the integer value of AvatarPanelType: element 0 is the basic panel, 1 the
        /// custom panel and 2 the NFT panel. UpdatePanels enables only the element whose index
        /// matches.
        /// </summary>
        [SerializeField] private GameObject[] _panels;


        [SerializeField]
        [Header("Buttons")]
        private Button _buttonCancel;
        [SerializeField] private Button _buttonSave;
        [SerializeField] private Button _buttonAddImage;
        [SerializeField] private Button _buttonGetMembership;
        [SerializeField] private Button _buttonConnectWallet;
        [SerializeField] private Button _buttonCancelLink; //연동 취소
        [SerializeField] private Button _buttonRetry; //연동 재시도
        [SerializeField] private Button _buttonDisconnectWallet;
        [SerializeField] private Button _buttonSearchNft;


        /// <summary>
        /// Slot components found under the avatar content in Awake, including inactive ones. A
        /// slot's position in this array is both the index passed to callbackClickBasicAvatar and
        /// the position in the current group's name list.
        /// </summary>
        private Choose_Avatar_Item[] _basicAvatars;

        /// <summary>
        /// Row of `_basicAvatar` when 0 to 4. check_AvatarType also stores 5 for a custom image and
        /// 6 for an NFT, and the type toggle and its scroll position use these values too.
        /// </summary>
        private int _avatarType;
        /// <summary>
        /// Position of the highlighted slot within the current group; the click handler treats -1
        /// as no highlighted slot.
        /// </summary>
        private int _avatarSelectIdx;

        private System.Collections.IEnumerator Start()
        {
            // Waits three frames so that the button sizes and rect widths read by
            // ScrollToAvatarType come from the laid-out UI.
            yield return null;
            yield return null;
            yield return null;
            ScrollToAvatarType(_avatarType);
        }

        protected override void Awake()
        {
            base.Awake();

            _basicAvatars = _scrollRectAvatar.content.GetComponentsInChildren<Choose_Avatar_Item>(true);

            // Every panel starts hidden; UpdatePanels in ShowPopup later enables the one panel
            // that matches the current avatar.
            for (int i = 0, size = _panels.Length; i < size; i++)
            {
                _panels[i].SetActive(false);
            }
        }
        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.ChooseAvatarPopup;
            }
        }

        /// <summary>
        /// Redraws the nickname/avatar popup, if PopupManager3 returns one, from the nickname,
        /// avatar data and membership stored on UserAccount.
        /// </summary>
        private void RefreshProfilePopup(string avatarName)
        {
            Lobby_Profile_Edit_User_Info_Popup popup = (Lobby_Profile_Edit_User_Info_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.User_NickName_Avatar, -1L);
            if (popup != null)
            {
                popup.DisplayAvata(Singleton2<UserAccount>.Instance.GetNickname(), Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership());
            }
        }

        public override void ClosePopup(bool isForce = false)
        {
            base.ClosePopup(isForce);
            // Runs after the base close, so the profile popup shows the account's avatar once this
            // popup is gone.
            RefreshProfilePopup(Singleton2<UserAccount>.Instance.GetAvatarUrl());
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            RectTransform rect = transform.GetComponent<RectTransform>();
            if (rect != null)
            {
                UiTextHelpers.ResetOffsets(rect);
            }

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);

            // The account's current avatar name seeds the selection. check_AvatarType classifies
            // it, and later slot clicks overwrite it.
            _prevAvataName = Singleton2<UserAccount>.Instance.GetAvatarUrl();

            AvatarPanelType at = check_AvatarType();

            UpdatePanels(at);

            // Slot contents matter only on the basic panel, so they are filled only then, using
            // the group and highlight just set by check_AvatarType.
            if (at == AvatarPanelType.normal)
            {
                RefreshBasicAvatars();
            }

            _avatarTypeBtn.SetSelect(_avatarType, false);
            return true;
        }


        /// <summary>
        /// Example: "avata_05" is element 1 of row 2, so `_avatarType` becomes 2 and
        /// `_avatarSelectIdx` becomes 1. A name with the prefix that is in no row still yields the
        /// basic panel, with the previous group and index left in place. A name without the prefix
        /// counts as custom when ClubImageExtensions knows it as an addressable key, and as NFT
        /// otherwise.
        /// </summary>
        private AvatarPanelType check_AvatarType()
        {
            if (_prevAvataName.StartsWith("avata_"))
            {
                for (int avataType = 0, _basicAvatarsSize = _basicAvatar.Length; avataType < _basicAvatarsSize; avataType++)
                {
                    for (int i = 0, size = _basicAvatar[avataType].Length; i < size; i++)
                    {
                        if (string.Equals(_prevAvataName, _basicAvatar[avataType][i]))
                        {
                            _avatarType = avataType;
                            _avatarSelectIdx = i;
                            return AvatarPanelType.normal;
                        }
                    }
                }
                return AvatarPanelType.normal;
            }

            if (ClubImageExtensions.HasAddressableKey(_prevAvataName))
            {
                _avatarType = 5;
                return AvatarPanelType.custom;
            }

            _avatarType = 6;
            return AvatarPanelType.nft;
        }

        /// <summary>
        /// Takes a slot index; a repeat click on the highlighted slot does nothing. Otherwise the
        /// old highlight is cleared, the new slot is marked, and that slot's name in the current
        /// group becomes the selection.
        /// </summary>
        public void callbackClickBasicAvatar(int basicAvatarIndex)
        {
            if (_avatarSelectIdx == basicAvatarIndex)
            {
                return;
            }

            if (-1 != _avatarSelectIdx)
            {
                _basicAvatars[_avatarSelectIdx].SetActiveSelect(false);
            }
            _basicAvatars[basicAvatarIndex].SetActiveSelect(true);
            _avatarSelectIdx = basicAvatarIndex;

            _prevAvataName = _basicAvatar[_avatarType][basicAvatarIndex];

            RefreshProfilePopup(_prevAvataName);
        }

        /// <summary>
        /// Shows one slot per name in the current group and hides the rest. For example, row 4 has
        /// 10 names, so with 15 slots, slots 10 to 14 are hidden. Each shown slot gets its name,
        /// its index and whether it is highlighted, and the list is scrolled back to the top by
        /// zeroing the content's y position.
        /// </summary>
        private void RefreshBasicAvatars()
        {
            int avatarCount = _basicAvatar[_avatarType].Length;
            for (int i = 0, size = _basicAvatars.Length; i < size; i++)
            {
                if (avatarCount > i)
                {
                    _basicAvatars[i].gameObject.SetActive(true);
                    _basicAvatars[i].InitData(_basicAvatar[_avatarType][i], i, _avatarSelectIdx == i);
                }
                else
                {
                    _basicAvatars[i].gameObject.SetActive(false);
                }
            }

            RectTransform contentRect = _scrollRectAvatar.content.GetComponent<RectTransform>();
            contentRect.anchoredPosition = new Vector2(contentRect.anchoredPosition.x, 0f);
        }

        /// <summary>
        /// Encodes the texture and uploads it through MembershipService. A failed request stops
        /// here silently, and a non-zero result code shows an error popup tagged with this method's
        /// name. On success, the same bytes are written, behind a loading overlay, to the local
        /// custom-avatar path resolved from the server's file name.
        /// </summary>
        private async UniTaskVoid UploadCustomImageAsync(ProfileImagePicker.ImageTarget type, Texture2D texture)
        {
            byte[] imageByteArray = Singleton2<OptionsManager>.Instance.Gallery.EncodeTexture(texture, true);
            ApiClient.ApiResult<ApiClient.ImageUploadApi.AvatarImageUpload.AvatarUploadResponse> response = await Singleton2<MembershipService>.Instance.UploadAvatar(type, imageByteArray);


            if (!response.IsSucceeded)
            {
                return;
            }
            if (response.Resp.result != 0)
            {
                ErrorPopups.ShowErrorCode(response.Resp.result, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
                return;
            }
            Singleton2<PopupManager3>.Instance.ShowLoading(true, true, "", true, 11f);

            await ManagedFolderCleaner.WriteBytesAsyncOne(ClubImageExtensions.ResolveFolderPath(response.Resp.filenm, AssetCategory.AvatarCustom, true), imageByteArray, imageByteArray.Length);

            Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);

            // Only the NFT target has a follow-up step, in which NftView receives the stored file
            // name; user_avatar uploads end here.
            switch (type)
            {
                case ProfileImagePicker.ImageTarget.user_avatar:
                    break;

                case ProfileImagePicker.ImageTarget.user_nft:
                    _nftView.ImageCropComplete(response.Resp.filenm);
                    break;
            }
        }

        /// <summary>
        /// Adds up each preceding type button's width plus the layout spacing to get the content
        /// offset, then clamps it so the view never scrolls past the content's end. Example: target
        /// 2 with 200-wide buttons and spacing 10 gives 420. With a 600 viewport and 900-wide
        /// content, 1020 exceeds 900, so the offset becomes 300 and the content moves to x = -300.
        /// </summary>
        private void ScrollToAvatarType(int avatarType)
        {
            Button[] avataTypeBtn = _scrollRectType.content.GetComponentsInChildren<Button>(true);
            float scrollRectTargetx = 0f;
            for (int i = 0; i < avatarType; i++)
            {
                scrollRectTargetx += avataTypeBtn[i].GetComponent<RectTransform>().sizeDelta.x;
                scrollRectTargetx += _scrollRectType.content.GetComponent<HorizontalLayoutGroup>().spacing;
            }

            if (scrollRectTargetx + _scrollRectType.viewport.rect.width > _scrollRectType.content.rect.width)
            {
                scrollRectTargetx = _scrollRectType.content.rect.width - _scrollRectType.viewport.rect.width;
            }
            Debug.Log($"avatarType: {avatarType}     spacing: {scrollRectTargetx}");
            // Stops any inertia so the ScrollRect does not carry the content away from the
            // position set on the next line.
            _scrollRectType.StopMovement();
            _scrollRectType.content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-scrollRectTargetx, _scrollRectType.content.GetComponent<RectTransform>().anchoredPosition.y);
        }

        private void UpdatePanels(AvatarPanelType panelType)
        {
            for (int index = 0, size = _panels.Length; index < size; index++)
            {
                // A panel's position in `_panels` must equal the enum value, and SetActive is
                // called only when the state changes. The basic panel shows Cancel and Save and
                // the custom panel shows Cancel and Add Image; for the NFT panel the buttons are
                // left as they were.
                bool state = ((int)panelType == index);
                if (state != _panels[index].activeSelf)
                {
                    _panels[index].SetActive(state);
                }
            }

            switch (panelType)
            {
                case AvatarPanelType.normal:
                    HideAllButtons();

                    _buttonCancel.gameObject.SetActive(true);
                    _buttonSave.gameObject.SetActive(true);
                    break;

                case AvatarPanelType.custom:
                    HideAllButtons();

                    _buttonCancel.gameObject.SetActive(true);
                    _buttonAddImage.gameObject.SetActive(true);
                    break;
            }
        }

        /// <summary>
        /// Hides all nine footer buttons so that each case in UpdatePanels can turn on just its own
        /// set.
        /// </summary>
        private void HideAllButtons()
        {
            _buttonCancel.gameObject.SetActive(false);
            _buttonSave.gameObject.SetActive(false);
            _buttonAddImage.gameObject.SetActive(false);
            _buttonGetMembership.gameObject.SetActive(false);
            _buttonConnectWallet.gameObject.SetActive(false);
            _buttonCancelLink.gameObject.SetActive(false);
            _buttonRetry.gameObject.SetActive(false);
            _buttonDisconnectWallet.gameObject.SetActive(false);
            _buttonSearchNft.gameObject.SetActive(false);
        }

        public void MovePanel(BrowserMode mode)
        {
            _nftView.SetPanel(mode);
        }

        /// <summary>
        /// Forwards the mode to NftView.SetPanel, the same as MovePanel.
        /// </summary>
        public void ShowNftPanel(BrowserMode mode)
        {
            _nftView.SetPanel(mode); 
        }

        private enum AvatarPanelType
        {
            normal = 0,
            custom = 1,
            nft = 2
        }

        private string _prevAvataName = "";

        /// <summary>
        /// Five groups of basic avatar names, with 13, 11, 15, 15 and 10 entries. The row index is
        /// `_avatarType` and the element index is the slot index, so the slot order on screen
        /// follows the order here.
        /// </summary>
        private string[][] _basicAvatar = new string[][]
        {
        new string[]
        {
            "avata_20",
            "avata_25",
            "avata_50",
            "avata_54",
            "avata_29",
            "avata_26",
            "avata_55",
            "avata_15",
            "avata_23",
            "avata_18",
            "avata_51",
            "avata_28",
            "avata_24"
        },
        new string[]
        {
            "avata_76",
            "avata_77",
            "avata_78",
            "avata_79",
            "avata_80",
            "avata_81",
            "avata_82",
            "avata_83",
            "avata_84",
            "avata_85",
            "avata_86"
        },
        new string[]
        {
            "avata_10",
            "avata_05",
            "avata_08",
            "avata_14",
            "avata_13",
            "avata_01",
            "avata_02",
            "avata_12",
            "avata_00",
            "avata_09",
            "avata_03",
            "avata_07",
            "avata_04",
            "avata_06",
            "avata_11"
        },
        new string[]
        {
            "avata_65",
            "avata_34",
            "avata_66",
            "avata_67",
            "avata_68",
            "avata_69",
            "avata_31",
            "avata_70",
            "avata_71",
            "avata_72",
            "avata_73",
            "avata_32",
            "avata_33",
            "avata_74",
            "avata_75"
        },
        new string[]
        {
            "avata_57",
            "avata_59",
            "avata_63",
            "avata_53",
            "avata_61",
            "avata_56",
            "avata_62",
            "avata_64",
            "avata_60",
            "avata_58"
        }
        };

        /// <summary>
        /// Entry point for an NFT search result; it starts the download without awaiting it.
        /// </summary>
        public void Draw_P_Profile_Avatar_Nft_Search_RES(string url)
        {
            DownloadImageAsync(url).Forget();
        }

        /// <summary>
        /// If the request fails or returns no texture, a localized error message is shown and the
        /// NFT view is cleared if it still exists. Otherwise the texture goes to the gallery's
        /// processing with OnNftImagePicked as the callback.
        /// </summary>
        private async UniTaskVoid DownloadImageAsync(string url)
        {
            ApiClient.ApiOutcome response = await ApiClient.SendRequestToUrl(url, null, true, "DownloadImageAsync");
            if (!response.IsSucceeded || response.Tex == null)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_nft_failed_load_error"), MessageBoxKind.Confirm, -1L);
                if (UnityExtensions.IsValid(_nftView))
                {
                    _nftView.ClearLinkedView();
                }
                return;
            }
            Singleton2<OptionsManager>.Instance.Gallery.ProcessImageFireAndForgetB(1, url, response.IsSucceeded ? response.Tex : null, OnNftImagePicked);
        }

        /// <summary>
        /// On result code 0 the processed texture is uploaded as an NFT image; any other code
        /// clears the linked NFT view if it still exists.
        /// </summary>
        private void OnNftImagePicked(int resultCode, string objectType, Texture2D texture)
        {
            if (resultCode == 0)
            {
                UploadCustomImageAsync(ProfileImagePicker.ImageTarget.user_nft, texture).Forget();
            }
            else
            {
                if (UnityExtensions.IsValid(_nftView))
                {
                    _nftView.ClearLinkedView();
                }
            }
        }
    }
}
