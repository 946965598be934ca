/*
 * Edits a club's name and logo from one popup. ShowPopup records the starting name and image in
 * _prevClubName and _prevClubImage, fills the stock logo slots and the upload slot, and selects
 * the slot that matches the current image through OnClickLogo. Slot clicks and gallery picks
 * update _currentClubImageName, and OnChangeBtnEnable compares the current name and image with the
 * starting values to enable or disable the change button. Changes reach the server as EditClubName
 * or EditClubLogo packets, either directly or after an image upload, and either edit response
 * closes the popup. The popup owns the texture of _customSprite and destroys it when replaced or
 * on close.
 */
using System;
using System.IO;
using System.Reflection;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Lobby_Club_Change_Logo_Name_Popup : BasePopupMonoBehaviour
    {
        [SerializeField] ClubImage _club_logo_image;
        [SerializeField] Image _clubImage;
        [SerializeField] private InputField _club_name_input_field;
        [SerializeField] private Text _club_id_text;
        [SerializeField] private GGButtonEx _change_btn;
        [SerializeField] ClubImage _uploadImage;
        [SerializeField] GameObject _uploadGo;
        [SerializeField] private Image[] _logo_imgs;
        [SerializeField] private GameObject[] _logo_objs;
        [SerializeField] private GameObject[] _select_objs;
        /// <summary>
        /// Club number read from the popup parameters in ShowPopup; every packet, logo lookup and
        /// per-club cache path uses it.
        /// </summary>
        private int _club_no;
        /// <summary>
        /// Name behind the upload slot (index -1): either the server image name or the full path of
        /// the cached file; get_logo_name keeps only its file-name part.
        /// </summary>
        private string _uploaded_sprite_name = "";
        /// <summary>
        /// The image currently selected; any difference from _prevClubImage counts as an image
        /// change.
        /// </summary>
        private string _currentClubImageName = "";
        /// <summary>
        /// _prevClubName and _prevClubImage are set only in ShowPopup and are the baseline for
        /// every change check and for ClubChangeRequest.
        /// </summary>
        private string _prevClubName = "";
        private string _prevClubImage = "";
        /// <summary>
        /// Sprite for a cached or gallery image; its texture is destroyed when OnGalleryFinish
        /// replaces it and in ClosePopup.
        /// </summary>
        private Sprite _customSprite;
        public void OnChangeBtnEnable()
        {
            bool isChangeable = false;
            // A name change counts only at four or more characters after zero-width spaces are
            // trimmed: with the image unchanged, "Abc" leaves the button disabled and "Abcd"
            // enables it.
            if (_prevClubName != GetClubName() && 4 <= GetClubName().Length)
                isChangeable = true;
            // An image change enables the button on its own, even when the typed name is too
            // short.
            if (_prevClubImage != _currentClubImageName)
                isChangeable = true;
            _change_btn.SetDisable(!isChangeable);
        }

        public override bool ShowPopup()
        {
            var rect = transform.GetComponent<RectTransform>();

            if (rect != null)
                UiTextHelpers.ResetOffsets(rect);

            _club_no = BundleExtensions.GetClubNo(_vParam, 0);
            // Baseline and current image start from the same value, so nothing counts as changed
            // when the popup opens.
            _prevClubImage = _currentClubImageName = Singleton2<ClubLobbyManager>.Instance.GetClubLogoImgURL(_club_no);
            _prevClubName = _vParam.GetText("club_name_");

            if (_club_name_input_field != null)
                _club_name_input_field.text = _prevClubName;

            if (_club_id_text != null)
                _club_id_text.text = NumberFormatting.FormatMemberId(_vParam.GetText("club_id_"), null);

            if (_club_logo_image)
                _club_logo_image.SetClubImage(_club_no,_currentClubImageName);

            var customImagePath = ClubImageExtensions.ResolveFolderPath(ClubImageExtensions.ToClubImageName(_club_no), AssetCategory.Club, null);
            // The upload slot shows the server image when the current image is not a stock logo,
            // and index -1 then names that image, so opening on it counts as unchanged.
            // It shows the locally cached copy when one exists for this club, and it is hidden
            // otherwise.
            if (!Singleton2<ClubLobbyManager>.Instance.IsBasicClubLogo(_currentClubImageName))
            {
                _uploadImage.SetClubImage(_club_no,_currentClubImageName);
                _uploadGo.SetActive(true);
                _uploaded_sprite_name = _currentClubImageName;
            }
            else if (File.Exists(customImagePath))
            {
                _customSprite = ManagedFolderCleaner.LoadSpriteFromPath(customImagePath, 1000, false);
                _uploadGo.SetActive(true);
                _uploadImage.SetSprite(_customSprite);
                _uploaded_sprite_name = customImagePath;
            }
            else
            {
                _uploadGo.SetActive(false);
            }

            // Logo list entry i fills _logo_imgs[i + 1] because slot 0 belongs to the uploaded
            // image; OnClickLogo and show_select_logo use the same shift by one.
            for (int i = 0; i < Singleton2<ClubLobbyManager>.Instance.GetClubLogoList().Length; i++)
            {
                set_logo_sprite(Singleton2<ClubLobbyManager>.Instance.GetClubLogoList()[i], _logo_imgs[i + 1]);
            }

            // Selecting the current image's slot also sets _currentClubImageName through
            // get_logo_name and runs the button check.
            OnClickLogo(Singleton2<ClubLobbyManager>.Instance.GetClubLogoIndex(_currentClubImageName));

            return true;
        }

        void show_select_logo(int onclick_logo_index = -1)
        {
            // _select_objs uses the same offset as _logo_imgs: any negative index marks entry 0,
            // and index 2 marks entry 3.
            _select_objs[0].SetActive(onclick_logo_index < 0);

            for (int i = 1; i < _select_objs.Length; i++)
            {
                _select_objs[i].SetActive(onclick_logo_index == i - 1);
            }
        }

        /// <summary>
        /// Sends only what differs from the baseline, with an empty string for the unchanged part;
        /// with no difference it sends nothing and returns false.
        /// </summary>
        bool ClubChangeRequest()
        {
            string clubNameStr = "";
            string clubImageStr = "";
            if (_prevClubName != GetClubName())
                clubNameStr = GetClubName();

            if (_prevClubImage != _currentClubImageName)
                clubImageStr = _currentClubImageName;

            if (string.IsNullOrEmpty(clubNameStr) && string.IsNullOrEmpty(clubImageStr))
                return false;

            NetworkHub.Sender.EditClubName(_club_no, clubNameStr, clubImageStr);

            return true;
        }

        public override PopupType2 PopupType
        {
            get { return PopupType2.ChangeClub; }
        }

        private void set_logo_sprite(string logoName, Image _img)
        {
            // Loads the big variant by address "ggi_Big" plus the logo name; when the queue call
            // returns true the image is hidden until the callback shows it again.
            if (Singleton2<ImageLoader>.Instance.QueueSpriteForAddress("ggi_Big" + logoName, _img, () => _img.gameObject.SetActive(true), false))
                _img.gameObject.SetActive(false);

        }

        public void Disp_P_Club_Name_Edit_RES(ClubPackets3.P_Club_Name_Edit_RES packet)
        {
            // The name-edit response closes the popup without reading the packet.
            OnClickClose();
        }

        /// <summary>
        /// Uploads the cover and writes the bytes twice: once under the server file name and once
        /// under the per-club name that ShowPopup reads, then sends the image edit and, when the name
        /// was changed too, the name edit. A nonzero result shows an error and skips both writes and
        /// the edit packets.
        /// </summary>
        private async UniTaskVoid ChangeClubImage(Texture2D texture)
        {
            // Encoded once, so the uploaded bytes and both cached files are identical.
            var bytes = Singleton2<OptionsManager>.Instance.Gallery.EncodeTexture(texture, true);

            var bigbaseRes = await Singleton2<MembershipService>.Instance.UploadClubCover(bytes);

            // When the upload call itself does not succeed, the method ends with no message and no
            // packet.
            if (bigbaseRes.IsSucceeded)
            {
                var r = bigbaseRes.Resp;
                if (r.result != 0)
                {
                    ErrorPopups.ShowErrorCode(r.result, MethodBase.GetCurrentMethod().Name);
                    return;
                }

                var path = ClubImageExtensions.ResolveFolderPath(r.filenm, AssetCategory.Club, null);
                var path2 = ClubImageExtensions.ResolveFolderPath(ClubImageExtensions.ToClubImageName(_club_no), AssetCategory.Club, null);
                // Null bytes skip the cache writes, but the logo edit is still sent.
                if (bytes != null)
                {
                    ManagedFolderCleaner.CreateAndWriteBytes(path, bytes, bytes.Length);
                    ManagedFolderCleaner.CreateAndWriteBytes(path2, bytes, bytes.Length);
                }
                NetworkHub.Sender.EditClubLogo(_club_no, r.filenm, string.Empty);
                if (_prevClubName != GetClubName())
                    NetworkHub.Sender.EditClubName(_club_no, GetClubName(), string.Empty);
            }
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            ClosePopup();
        }

        public override void ClosePopup(bool destroy = false)
        {
            // The base close runs first; then the texture of _customSprite, loaded from the cache
            // or the gallery, is destroyed so it does not outlive the popup.
            base.ClosePopup(destroy);
            if (_customSprite != null && _customSprite.texture != null)
            {
                UnityEngine.Object.DestroyImmediate(_customSprite.texture);
                _customSprite = null;
            }
        }

        public void OnClickGallerySelect()
        {
            // The picked image arrives in OnGalleryFinish; the button check on the next line sees
            // the state before any pick.
            Singleton2<OptionsManager>.Instance.Gallery.PickImageFromGallery(ProfileImagePicker.ImageTarget.club_image_direct_save, 1, OnGalleryFinish);
            OnChangeBtnEnable();
        }

        private void OnGalleryFinish(int resultCode, string resultPath, Texture2D texture2D)
        {
            // Only result code 0 is handled; any other code leaves the popup as it was.
            if (resultCode == 0)
            {
                if (_customSprite != null && _customSprite.texture != null)
                {
                    // The previous texture is destroyed before the new sprite takes its place.
                    UnityEngine.Object.DestroyImmediate(_customSprite.texture);
                }

                _customSprite = Sprite.Create(texture2D, new Rect(0, 0, texture2D.width, texture2D.height), new Vector2(0.5f, 0.5f));
                _uploadGo.SetActive(true);
                _uploadImage.SetSprite(_customSprite);
                _currentClubImageName = "customImage";

                // The upload starts at once, without the change button, so a successful pick sends
                // the logo edit on its own.
                _ = ChangeClubImage(texture2D);

                // Selecting slot -1 then sets _currentClubImageName again, to the file name of
                // _uploaded_sprite_name, and re-runs the button check.
                OnClickLogo(-1);
            }
        }

        private string GetClubName()
        {
            // Only U+200B zero-width spaces are trimmed, from both ends; ordinary spaces stay.
            return _club_name_input_field.text.Trim('\u200B');
        }

        /// <summary>
        /// Uploads through UploadClubLogo rather than the cover call, caches the bytes under both
        /// paths, then adopts the returned file name as the current image so ClubChangeRequest
        /// sends it with any name change in one EditClubName packet.
        /// </summary>
        private async UniTaskVoid ChangeClubRequest(Texture2D texture)
        {
            var bytes = Singleton2<OptionsManager>.Instance.Gallery.EncodeTexture(texture, true);
            var bigbaseRes = await Singleton2<MembershipService>.Instance.UploadClubLogo(bytes);

            if (bigbaseRes.IsSucceeded)
            {
                var r = bigbaseRes.Resp;
                if (r.result != 0)
                {
                    ErrorPopups.ShowErrorCode(r.result, MethodBase.GetCurrentMethod().Name);
                    return;
                }

                var path = ClubImageExtensions.ResolveFolderPath(r.filenm, AssetCategory.Club, null);

                var path2 = ClubImageExtensions.ResolveFolderPath(ClubImageExtensions.ToClubImageName(_club_no), AssetCategory.Club, null);

                if (bytes != null)
                {
                    ManagedFolderCleaner.CreateAndWriteBytes(path, bytes, bytes.Length);
                    ManagedFolderCleaner.CreateAndWriteBytes(path2, bytes, bytes.Length);
                }
                _currentClubImageName = r.filenm;
                ClubChangeRequest();
            }
        }
        private string get_logo_name(int logoListIndex)
        {
            // Path.GetFileName reduces a cached path to its bare file name and leaves a plain
            // server name as it is.
            if (logoListIndex < 0)
                return Path.GetFileName(_uploaded_sprite_name);

            return Singleton2<ClubLobbyManager>.Instance.GetClubLogoList()[logoListIndex];
        }

        public void OnClickChangeClub()
        {
            // A new custom image goes through the upload path, and ChangeClubImage sends a name
            // change after the image edit.
            if (!_prevClubImage.Equals(_currentClubImageName) && !Singleton2<ClubLobbyManager>.Instance.IsBasicClubLogo(_currentClubImageName) && _customSprite != null)
            {
                _ = ChangeClubImage(_customSprite.texture);
            }
            else
            {
                // Stock logos, an unchanged image, or a custom name with no loaded sprite go
                // through ClubChangeRequest instead.
                ClubChangeRequest();
            }
        }

        public void OnClickLogo(int logoListIndex)
        {
            var logoName = get_logo_name(logoListIndex);

            _currentClubImageName = logoName;

            // The preview copies the sprite already shown in the matching slot, so index -1 shows
            // _logo_imgs[0].
            _clubImage.sprite = _logo_imgs[logoListIndex + 1].sprite;

            show_select_logo(logoListIndex);

            OnChangeBtnEnable();
        }

        public void Disp_P_Club_Logo_Edit_RES(ClubPackets3.P_Club_Logo_Edit_RES packet)
        {
            // Either edit response closes the popup; when ChangeClubImage sends both packets,
            // whichever response arrives first closes it.
            OnClickClose();
        }
    }
}
