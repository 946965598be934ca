/*
 * A full-screen popup for creating a club: the user enters a name, picks one of the built-in logos
 * or a gallery image, and presses create. Awake builds every logo item under _content and selects
 * the first built-in one. The custom item stays hidden until a gallery image arrives. On create, a
 * built-in logo sends the request at once. A custom logo is first uploaded and cached on disk, and
 * the request is sent only after that finishes. A popup parameter decides which of two create
 * messages is sent.
 */
namespace RALVEREL
{
    using System.Collections.Generic;
    using System.Reflection;
    using UnityEngine;
    using UnityEngine.UI;
    using Cysharp.Threading.Tasks;

    public class Lobby_Create_Club_Popup : FullPopupMonoBehaviour
    {    
        public override PopupType2 PopupType => PopupType2.ClubCreate;

        [SerializeField] private GGInputArea _clubNameArea;
        [SerializeField] private Button _addImageButton;
        [SerializeField] private RectTransform _content;
        [SerializeField] private Button _createButton;
        [SerializeField] private UICreateClubLogoItem _prefab; 
        
        private UICreateClubLogoItem _customItem;
        private UICreateClubLogoItem _selectedItem;
        private Sprite _customSprite;
        private List<UICreateClubLogoItem> _items = new List<UICreateClubLogoItem>();

        /// <summary>
        /// Read again on every ShowPopup; UpdateCompleteButton uses it to choose between
        /// CreateClubStep2 and CreateClubRequest.
        /// </summary>
        private bool _isMustStep2 = false; //카페 생성 강제
         
        protected override void Awake()
        {
            base.Awake();
            _addImageButton.onClick.AddListener(OnClick_AddImage);
            _clubNameArea.InputField.onValueChanged.AddListener(OnValueChanged);
            
            _createButton.onClick.AddListener(OnClickCreate);
            // Stays disabled until OnValueChanged sees a trimmed name of at least four characters.
            _createButton.interactable = false;
            
            // Spawned before the built-in logos, so it is the first child of _content. It is kept
            // outside _items, so OnClick_Item updates its selection separately.
            _customItem = UnitySpawn();
            _customItem.SetSelect(false, true);
            _customItem.SetActive(false); //커스텀 아이템은 이미지가 등록된 이후에 나타난다.

            // Creates one item per entry in the manager's logo list; the list is fetched again on
            // each pass to read that entry's sprite.
            for (int i = 0, length = Singleton2<ClubLobbyManager>.Instance.GetClubLogoList().Length; i < length; i++)
            {
                var obj = UnitySpawn();
                _items.Add(obj);
                
                obj.SetLocalSprite(Singleton2<ClubLobbyManager>.Instance.GetClubLogoList()[i]);
            }
            
            // forceSelect is true for this initial pick. If the logo list is empty, _selectedItem
            // stays null until a custom image is chosen.
            if (_items.Count > 0)
            {
                OnClick_Item(_items[0], true);
            }
        }
        
        public override bool ShowPopup()
        {
            base.ShowPopup();
            _isMustStep2 = _vParam.IsTrue("is_must_step2"); //카페 생성 강제

            return true;
        }

        /// <summary>
        /// Instantiates the prefab under _content and resets its local position, rotation and
        /// scale, so the parent's layout alone decides placement.
        /// </summary>
        private UICreateClubLogoItem UnitySpawn()
        {
            var obj = Instantiate(_prefab.gameObject).transform;
            
            obj.SetParent(_content);
            obj.localPosition = Vector3.zero;
            obj.localRotation = Quaternion.identity;
            obj.localScale = Vector3.one;
            
            var item = obj.GetComponent<UICreateClubLogoItem>();
            // The one-argument OnClick_Item overload matches this event's signature.
            item.onClick.AddListener(OnClick_Item);
            
            return item;
        }

        private void OnClick_AddImage()
        {
            // Asks for a single club image; UpDateCustomImage receives the result code, path and
            // texture.
            Singleton2<OptionsManager>.Instance.Gallery.PickImageFromGallery(ProfileImagePicker.ImageTarget.club_image, 1, UpDateCustomImage);
        }

        private void OnClick_Item(UICreateClubLogoItem clubItem)
        {
            OnClick_Item(clubItem, false);
        } 
        
        /// <summary>
        /// A click on an already selected item does nothing. Otherwise every item, the custom one
        /// included, is set so that only the clicked item is selected.
        /// </summary>
        private void OnClick_Item(UICreateClubLogoItem clubItem, bool forceSelect = false)
        {
            if (clubItem.IsSelected)
            {
                return;
            }
            _selectedItem = clubItem;
            _customItem.SetSelect(clubItem == _customItem, forceSelect);
            
            foreach (var item in _items)
            {
                item.SetSelect(clubItem == item, forceSelect);
            }
        }

        /// <summary>
        /// Encodes the texture and uploads it. A failed call returns silently, and a nonzero server
        /// result shows an error popup. On success it writes the bytes to the local path resolved
        /// for the returned filename while a loading overlay is shown. It then renames the custom
        /// item and sends the create request.
        /// </summary>
        private async UniTask SetCustomImage(Texture2D texture)
        {
            byte[] bytes = Singleton2<OptionsManager>.Instance.Gallery.EncodeTexture(texture, true);
            var resultVal = await Singleton2<MembershipService>.Instance.UploadClubLogo(bytes);
            
            if (false == resultVal.IsSucceeded) { return; }
            if (resultVal.Resp.result != 0)
            {
                ErrorPopups.ShowErrorCode(resultVal.Resp.result, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
                return;
            }
            
            string resUrl = ClubImageExtensions.ResolveFolderPath(resultVal.Resp.filenm,
                AssetCategory.Club, null);
            if (bytes != null)
            {
                Singleton2<PopupManager3>.Instance.ShowLoading(true, true, "", true, 11.0f);
                await ManagedFolderCleaner.WriteBytesAsyncOne(resUrl, bytes, bytes.Length);
                Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11.0f);
            }
            // The server filename becomes the SpriteName that UpdateCompleteButton sends,
            // replacing the local image.
            _customItem.SetSpriteName(resultVal.Resp.filenm);
            UpdateCompleteButton();
        }

        private void OnValueChanged(string value)
        {
            // Example: "  abc " trims to length 3 and disables the button; "abcd" enables it.
            _createButton.interactable = (4 <= _clubNameArea.InputField.Trimmed.Length);
        }

        private void OnClickCreate()
        {
            // Any logo not in the built-in list counts as custom and must be uploaded first; the
            // request then goes out from SetCustomImage.
            if (false == Singleton2<ClubLobbyManager>.Instance.IsBasicClubLogo(_selectedItem.SpriteName))
            {
                SetCustomImage(_customSprite.texture).Forget();
                return;
            }
            UpdateCompleteButton();
        }

        private void UpdateCompleteButton()
        {
            string value = _clubNameArea.InputField.Trimmed;
            
            // Returns early only when both the name and the sprite name are empty.
            if (string.IsNullOrEmpty(value) && string.IsNullOrEmpty(_selectedItem.SpriteName))
            {
                return;
            }
            
            if (_isMustStep2)   //카페 생성 강제
            {
                NetworkHub.Sender.CreateClubStep2(value, _selectedItem.SpriteName);
            } else
            {
                NetworkHub.Sender.CreateClubRequest(value, _selectedItem.SpriteName);
            }
        }

        /// <summary>
        /// Gallery callback; a nonzero resultCode is ignored. The previous custom texture is
        /// destroyed before the new sprite is built. The new sprite covers the whole texture with a
        /// centered pivot and is then shown and selected.
        /// </summary>
        private void UpDateCustomImage(int resultCode, string path, Texture2D texture)
        {
            if (resultCode != 0)
            {
                return;
            }

            if (UnityExtensions.IsValid(_customSprite) && UnityExtensions.IsValid(_customSprite.texture))
            {
                DestroyImmediate(_customSprite.texture);
                _customSprite = null;
            }
            
            _customSprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            if (UnityExtensions.IsValid(_customItem))        
            {
                _customItem.SetSprite(_customSprite);
                _customItem.SetActive(true);

                OnClick_Item(_customItem, false);
            }
        }
        
        public override void ClosePopup(bool force = false)
        {
            base.ClosePopup(force);
         
            // Releases the custom texture when the popup closes.
            if (_customSprite != null && _customSprite.texture != null)
            {
                 DestroyImmediate(_customSprite.texture);
            }
        }
    }
}
