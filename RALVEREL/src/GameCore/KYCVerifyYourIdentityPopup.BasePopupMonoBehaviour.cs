/*
 * A three-step identity verification popup. Step one collects a name, a country, two address lines
 * and a birth date typed on a keypad. Step two takes up to three document files, copies each into
 * persistent storage and tags it with a document type. Step three shows a read-only summary and
 * submits it. DispStep moves between steps and checks the entered data before it enters steps two
 * and three. _img_types and _upload_files are parallel lists that the file, combo and image slots
 * read by the same index, so every add or remove changes both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Crosstales.FB;
using Cysharp.Threading.Tasks;
using tortenia;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class KYCVerifyYourIdentityPopup : BasePopupMonoBehaviour
    {
        /// <summary>
        /// The popup starts at none and stays there until ShowPopup calls DispStep with first.
        /// </summary>
        private enum PopupStep
        {
            none,
            first,
            second,
            third
        }

        [SerializeField] private Text _title_text;
        [Space]
        [SerializeField] private GameObject _step1_obj;
        [SerializeField] private InputField _fullname_inputfield;
        [SerializeField] private Image _flag_img;
        [SerializeField] private Text _country_obj;
        [SerializeField] private InputField _address1_inputfield;
        [SerializeField] private InputField _address2_inputfield;
        [SerializeField] private GameObject _birth_date_placehold_obj;
        [SerializeField] private Text _birth_date_text;
        [SerializeField] private UISimpleKeyPad2 _keypad_obj;
        [SerializeField] private GameObject _guide_msg_obj;
        
        [Space]
        [SerializeField] private GameObject _step2_obj;
        /// <summary>
        /// Element 0 is shown while at least one file is queued and element 1 while none are;
        /// UpdateImgState switches them.
        /// </summary>
        [SerializeField] private GameObject[] _image_panel_obj;
        [SerializeField] private GameObject[] _file_panel_obj;
        /// <summary>
        /// There is one type dropdown per file slot, and OnClickChangeImgType keeps at most one of
        /// them open at a time.
        /// </summary>
        [SerializeField] private GameObject[] _combo_panel_obj;
        [SerializeField] private Text[] _image_type_text;
        [SerializeField] private Image[] _imgs;
        /// <summary>
        /// _pdf_img is used for files whose MIME type resolves to PDF, and _original_img is the
        /// fallback when an image file cannot be loaded.
        /// </summary>
        [SerializeField] private Sprite _pdf_img;
        [SerializeField] private Sprite _original_img;
        
        [Space]
        [SerializeField] private GameObject _step3_obj;
        [SerializeField] private Image _third_flag_img;
        [SerializeField] private Text[] _third_info_text;
        [SerializeField] private GameObject[] _third_file_panel_obj;
        [SerializeField] private Text[] _third_image_type_text;
        [SerializeField] private Image[] _third_imgs;
        
        private PopupStep _step = PopupStep.none;
        /// <summary>
        /// The document type for each queued file uses codes 0 to 3, which GetImgTypeName maps to
        /// labels; each new file starts at 0.
        /// </summary>
        private List<int> _img_types = new List<int>();
        private List<string> _upload_files = new List<string>();
        /// <summary>
        /// The counter is bumped on every add attempt, including attempts that are later rejected,
        /// so each temporary copy gets its own file name.
        /// </summary>
        private int _image_seq_num = 0;
        /// <summary>
        /// DispCountry sets this country code, and KYCUpdateReq sends it with the submission.
        /// </summary>
        private string _country_short = "";

        #region response function

        public void OnConfirmAppSettings(YesNoUnknown result, object param)
        {
        }

        #endregion
        private void UpdateImgState()
        {
            bool showFileList = (_upload_files.Count != 0);
            _image_panel_obj[0].SetActive(showFileList);
            _image_panel_obj[1].SetActive(!showFileList);
        }
        
        /// <summary>
        /// Removing from both lists at the same index keeps them aligned. ShowImgList(false) then
        /// redraws every slot, so later files move down into the freed slot.
        /// </summary>
        public void OnClickDeleteImg(int index)
        {
            _img_types.RemoveAt(index);
            _upload_files.RemoveAt(index);
            UpdateImgState();
            ShowImgList(false);
        }

        /// <summary>
        /// This formats the digits typed on the keypad into a slash-separated MM/dd/yyyy form. Four
        /// digits "0315" become "0315/" and then "03/15/". Six digits "031519" become "0315/19" and
        /// then "03/15/19". Inserting at position 4 before position 2 matters, because the first
        /// slash would otherwise shift the second position.
        /// </summary>
        public string callbackConvertDisp(string str)
        {
            string ret = str;

            // A full eight-digit entry is parsed as MMddyyyy before it is displayed. It is
            // accepted only from 01/01/1900 up to, but not including, the current moment. A failed
            // parse or an out-of-range date shows a warning, clears the keypad buffer and returns
            // an empty display.
            if(8 == str.Length)
            {
                DateTime minDate, maxDate;
                TimeHelpers.TryParseDate("01011900", out minDate, "MMddyyyy");
                if(false == TimeHelpers.TryParseDate(str, out maxDate, "MMddyyyy"))
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-400021"), MessageBoxKind.Warning);
                    _keypad_obj.ResetInputBuffer();
                    return "";
                }

                if((maxDate >= DateTime.Now) || (minDate > maxDate))
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-400021"), MessageBoxKind.Warning);
                    _keypad_obj.ResetInputBuffer();
                    return "";
                }
            }

            if(4 <= str.Length)
            {
                if(4 == str.Length){
                    ret += "/";
                }
                else
                {
                    ret = ret.Insert(4, "/");
                }
            }

            if(2 <= str.Length)
            {
                if(2 == str.Length){
                    ret += "/";
                }
                else
                {
                    ret = ret.Insert(2, "/");
                }
            }

            return ret;
        }
        
        /// <summary>
        /// The base popup is shown before the _vParam check, so a missing parameter returns false
        /// after base.ShowPopup has already run. The guide message follows the "auto_yn" flag, and
        /// all file slots start hidden.
        /// </summary>
        public override bool ShowPopup()
        {
            base.ShowPopup();
            
            var rectTrans = this.transform.GetComponent<RectTransform>();
            if (rectTrans == null) { }
            else
            {
                UiTextHelpers.ResetOffsets(rectTrans);
            }

            if (_vParam == null)
            {
                Logger.LogError("BuyInPopup", "ShowPopup - _vParam is null");
                return false;
            }

            // Entering the first step runs no validation, unlike DispStep for the later steps.
            DispStep(PopupStep.first);

            // disp country
            DispCountry(Singleton2<UserAccount>.Instance.GetCountryCode());

            _guide_msg_obj.SetActive(_vParam.IsTrue("auto_yn"));
            
            for (int i = 0; i < _file_panel_obj.Length; ++i)
            {
                _file_panel_obj[i].SetActive(false);
            }
            UpdateImgState();
            
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup);

            return true;
        }
        
        /// <summary>
        /// This guards against a destroyed GameObject before the base close runs.
        /// </summary>
        public override void ClosePopup(bool refreshDimmed = false)
        {
            if (this.gameObject == null)
            {
                Logger.LogError("BuyInPopup", "ClosePopup - gameObject is null");
                return;
            }
            
            base.ClosePopup(refreshDimmed);
        }
        
        #region control function
        
        public void OnClickBirthDayInput()
        {
            // callbackConvertDisp is passed as the keypad's display converter and
            // OnInputfieldBirthDayComplete as its completion callback.
            _keypad_obj.Show(Singleton2<LocalizationManager>.Instance.Translate("label_date_of_birth"), Singleton2<LocalizationManager>.Instance.Translate("label_mm_dd_yyyy"), 8, 8, null, OnInputfieldBirthDayComplete, new Func<string, string>(callbackConvertDisp), true);
        }

        /// <summary>
        /// Opening a dropdown first closes every dropdown and then opens this one. Closing a
        /// dropdown touches only this one, so two dropdowns are never open together.
        /// </summary>
        public void OnClickChangeImgType(int index)
        {
            bool activeState = !_combo_panel_obj[index].activeSelf;

            if (activeState)
            {
                for (int i = 0; i < _combo_panel_obj.Length; ++i)
                {
                    _combo_panel_obj[i].SetActive(false);
                }
            }

            _combo_panel_obj[index].SetActive(activeState);
        }
        /// <summary>
        /// The extension is compared case-insensitively against the same list as the file-browser
        /// filter, and PDF is accepted here too. A path with no extension yields an empty string
        /// and fails.
        /// </summary>
        private bool IsImageFile(string filePath)
        {
            string[] exts = {".png", ".jpg", ".jpeg", ".pdf", ".heic", ".heif"};
            string ext = Path.GetExtension(filePath);

            for (int i = 0; i < exts.Length; ++i)
            {
                if (ext.Equals(exts[i], StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The check uses the resolved MIME type instead of the extension. Any file that does not
        /// resolve to application/pdf is treated as an image by ShowImgList.
        /// </summary>
        private bool IsPdfFile(string file)
        {
            string mimeType = "";
            MimeTypeResolver.TryGetMimeType(file, out mimeType);

            if ("application/pdf" == mimeType)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Failure is checked at two levels. A failed request shows error code -1, and a non-zero
        /// server result shows that code. In both cases the popup stays open, and it closes only
        /// after the reviewing popup has been opened.
        /// </summary>
        private async UniTaskVoid KYCUpdateReq(string birth)
        {
            var resTask = await Singleton2<MembershipService>.Instance.SubmitUserInfo(_fullname_inputfield.text, _country_short, _address1_inputfield.text, _address2_inputfield.text, birth, _img_types, _upload_files);

            if(resTask.IsSucceeded == false)
            {
                ErrorPopups.ShowErrorCode(-1, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return;
            }
            
            if (resTask.Resp.result != 0)
            {
                ErrorPopups.ShowErrorCode(resTask.Resp.result, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return;
            }
            
            Singleton2<PopupManager3>.Instance.ShowKycReviewingDocumentsPopup();
            
            ClosePopup();
        }
        
        /// <summary>
        /// This is also the callback for the country selector. It stores the code and sets both the
        /// step-one flag and the summary flag. The country name text changes only when country data
        /// is loaded, and unknown codes show the localized "unknown" label.
        /// </summary>
        public void DispCountry(string countryShort)
        {
            _country_short = countryShort;
            _flag_img.sprite = RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetFlagSprite(countryShort);
            if(FSMonoSingleton<DataManager>.Instance.countryInfos != null) 
            {
                string countryName;
                if(FSMonoSingleton<DataManager>.Instance.countryInfos.TryGetByCode(countryShort, out CountryInfo data)) {
                    countryName = data.Name;
                }
                else
                {
                    countryName = Singleton2<LocalizationManager>.Instance.Translate("label_country_unknown");
                }
                
                _country_obj.text = countryName;
                
            }
            _third_flag_img.sprite = RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetFlagSprite(countryShort);
        }

        /// <summary>
        /// The chosen type goes to each slot whose dropdown is open, and that dropdown is then
        /// closed. The loop is fixed at three slots, so the combo array needs at least three
        /// entries.
        /// </summary>
        public void OnClickSelectImgType(int type)
        {
            for (int i = 0; i < 3; ++i)
            {
                if (_combo_panel_obj[i].activeSelf == false) continue;

                _img_types[i] = type;

                UpdateImgType(i);
                _combo_panel_obj[i].SetActive(false);
            }
        }

        /// <summary>
        /// The saved birthday goes through the keypad path (isPastValue false). It appears only if
        /// it is exactly eight raw digits; otherwise the birth date text is left unchanged.
        /// </summary>
        public void LoadProfile(ProfileMessages.P_Profile_KYC_Get_RES retData)
        {
            _fullname_inputfield.text = retData.real_name;
            DispCountry(retData.country_code);
            _address1_inputfield.text = retData.address_1;
            _address2_inputfield.text = retData.address_2;
            OnInputfieldBirthDayComplete(retData.birthday, false);
        }

        public void RemoveUploadAt(int index)
        {
            _img_types.RemoveAt(index);
            _upload_files.RemoveAt(index);
            UpdateImgState();
            ShowImgList(false);
        }

        /// <summary>
        /// Slots beyond the number of queued files are hidden. With click true, slots that are
        /// already visible are skipped, so only the newly added file is loaded. With false, every
        /// slot is redrawn, which is needed after a removal shifts indices. Each loaded sprite is
        /// shared with the matching step-three image.
        /// </summary>
        private void ShowImgList(bool click)
        {
            for (int i = 0; i < 3; ++i)
            {
                if (_upload_files.Count <= i)
                {
                    _file_panel_obj[i].SetActive(false);
                    continue;
                }
                if (click && _file_panel_obj[i].activeSelf) continue;

                _file_panel_obj[i].SetActive(true);
                UpdateImgType(i);

                // PDFs get the fixed icon at its native size in both views.
                if (IsPdfFile(_upload_files[i]))
                {
                    _imgs[i].sprite = _pdf_img;
                    _imgs[i].SetNativeSize();
                    _third_imgs[i].sprite = _pdf_img;
                    _third_imgs[i].SetNativeSize();
                }
                else
                {
                    // The image is loaded with a size cap of 170, the same edge length used for
                    // both image rects. A null texture falls back to _original_img and skips the
                    // sizing.
                    Texture2D tex = NativeGallery.LoadImageAtPath(_upload_files[i], 170, true);

                    if (null == tex)
                    {
                        _imgs[i].sprite = _original_img;
                        _third_imgs[i].sprite = _original_img;
                        continue;
                    }

                    Rect newRect = new Rect(0f, 0f, tex.width, tex.height);
                    _imgs[i].sprite = Sprite.Create(tex, newRect, new Vector2(0.5f, 0.5f));
                    
                    RectTransform imageTransform = _imgs[i].GetComponent<RectTransform>();
                    imageTransform.sizeDelta = new Vector2(170, 170);

                    _third_imgs[i].sprite = _imgs[i].sprite;
                    RectTransform thirdImageTransform = _third_imgs[i].GetComponent<RectTransform>();
                    thirdImageTransform.sizeDelta = new Vector2(170, 170);
                }
            }
        }

        /// <summary>
        /// From the first step the call always moves forward, whatever isPrev is. From the third
        /// step, going forward submits instead of changing step.
        /// </summary>
        public void OnClickNextStep(bool isPrev)
        {
            switch (_step)
            {
                case PopupStep.first:
                    DispStep(PopupStep.second);
                    break;
                case PopupStep.second:
                    if(isPrev == true)
                    {
                        DispStep(PopupStep.first);
                    }
                    else
                    {
                        DispStep(PopupStep.third);
                    }
                    break;
                case PopupStep.third:
                    if(isPrev == true)
                    {
                        DispStep(PopupStep.second);
                    }
                    else
                    {
                        // The birth date text must be in MM/dd/yyyy form. For example,
                        // "03/15/1990" splits into ["03","15","1990"] and is sent as "1990-03-15".
                        var tempDate = _birth_date_text.text.Split('/');
                        KYCUpdateReq(tempDate[2] + "-" + tempDate[0] + "-" + tempDate[1]).Forget();
                    }

                    break;
            }
        }
        
        /// <summary>
        /// The click sound plays, and when the referee flag is set the refer-a-friend popup opens
        /// before this popup closes.
        /// </summary>
        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            
            if(FSMonoSingleton<DataManager>.Instance.refer_gift_info.show_referee_yn)
            {
                Singleton2<PopupManager3>.Instance.OpenReferAFriend(FSMonoSingleton<DataManager>.Instance.refer_gift_info.referee_reward_cnt);
            }
            
            ClosePopup();
        }

        /// <summary>
        /// This differs from LoadProfile only in passing true. The stored birthday is then shown
        /// exactly as received, with no length check or slash insertion.
        /// </summary>
        public void DispPrevInfo(ProfileMessages.P_Profile_KYC_Get_RES retData)
        {
            _fullname_inputfield.text = retData.real_name;
            DispCountry(retData.country_code);
            _address1_inputfield.text = retData.address_1;
            _address2_inputfield.text = retData.address_2;
            OnInputfieldBirthDayComplete(retData.birthday, true);
        }

        private void AddUploadFile(int index, string file)
        {
            // A null path returns before the counter is bumped.
            if (null == file) return;
            try
            {
                // The selected file is copied into persistent storage under a numbered name that
                // keeps its extension, replacing any existing file. All later checks and the
                // stored path use the copy.
                _image_seq_num++;
                string ext = Path.GetExtension(file);
                string savesPath = Path.Combine(UnityEngine.Application.persistentDataPath, string.Format("kyc_temp_img_{0}{1}", _image_seq_num, ext));
                File.Copy(file, savesPath, true);
                
                file = savesPath;
                
                if(IsImageFile(file) == false)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_upload_error4"), MessageBoxKind.Warning);
                    return;
                }

                if (IsDuplicateFile(file))
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_files_error4"), MessageBoxKind.Confirm);
                    return;
                }

                // The limit is 10,240,000 bytes, and larger files are rejected with a confirm
                // message.
                long MaxImageLimitSize = 10240000;
                FileInfo fi = new FileInfo(file);
                long actualFileSize = fi.Length;

                if (MaxImageLimitSize < actualFileSize)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_upload_error2"), MessageBoxKind.Confirm);
                    return;
                }

                // A file that passes every check is appended with type 0. ShowImgList(true) then
                // loads only the new slot.
                _img_types.Add(0);
                _upload_files.Add(file);
                UpdateImgState();
                ShowImgList(true);
                
            }
            catch (FileNotFoundException)
            {
            }
        }

        /// <summary>
        /// Validation runs when entering the second or third step, including going back from third
        /// to second. On failure the method returns before the panels or _step change, so the user
        /// stays on the current step. Going back to the first step is never validated.
        /// </summary>
        private void DispStep(PopupStep step)
        {
            switch (step)
            {
                case PopupStep.first:
                    _title_text.text = Singleton2<LocalizationManager>.Instance.Translate("title_kyc_step1");
                    break;
                case PopupStep.second:
                    if (!SendKycInfo(step)) return;
                    _title_text.text = Singleton2<LocalizationManager>.Instance.Translate("title_kyc_step2");
                    break;
                case PopupStep.third:
                    if (!SendKycInfo(step)) 
                        return;
                    _title_text.text = Singleton2<LocalizationManager>.Instance.Translate("title_kyc_step3");
                    // The summary is filled each time step three is entered, so it reflects the
                    // latest edits.
                    RetainThirdStepInfo();
                    break;
            }

            _step1_obj.SetActive(step == PopupStep.first);
            _step2_obj.SetActive(step == PopupStep.second);
            _step3_obj.SetActive(step == PopupStep.third);

            _step = step;
        }

        /// <summary>
        /// The five summary texts are filled by index: name, country, address 1, address 2 and
        /// birth date. File panels are shown only for queued files. The summary images themselves
        /// are set earlier by ShowImgList.
        /// </summary>
        private void RetainThirdStepInfo()
        {
            _third_info_text[0].text = _fullname_inputfield.text;
            _third_info_text[1].text = _country_obj.text;
            _third_info_text[2].text = _address1_inputfield.text;
            _third_info_text[3].text = _address2_inputfield.text;
            _third_info_text[4].text = _birth_date_text.text;

            for (int i = 0; i < 3; ++i)
            {
                if (_upload_files.Count <= i)
                {
                    _third_file_panel_obj[i].SetActive(false);
                    continue;
                }

                _third_file_panel_obj[i].SetActive(true);
                _third_image_type_text[i].text = GetImgTypeName(_img_types[i]);
            }
        }

        public void OnClickUploadImage()
        {
            // The cap of three matches the three file slots used by ShowImgList and
            // RetainThirdStepInfo.
            if (3 == _upload_files.Count)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_upload_error3"), MessageBoxKind.Warning);
                return;
            }

            // The "All Files" filter lets any file be picked. Unsupported types are caught
            // afterwards by IsImageFile on the copied file.
            var extensions = new[] {
                new ExtensionFilter("Image Files", "png", "jpg", "jpeg", "pdf", "heic", "heif"),
                new ExtensionFilter("All Files", "*"),
            };

            var rst = FileBrowser.Instance.OpenSingleFile("Open File", 
                Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "", extensions);

            // A cancelled dialog returns null or empty, and nothing is added.
            if (!string.IsNullOrEmpty(rst))
            {
                AddUploadFile(_upload_files.Count, rst);
            }
        }

        /// <summary>
        /// Codes outside 0 to 3 give an empty label.
        /// </summary>
        private string GetImgTypeName(int imageTypeIndex)
        {
            switch (imageTypeIndex)
            {
                case 0:
                    return Singleton2<LocalizationManager>.Instance.Translate("label_kyc_id");
                case 1:
                    return Singleton2<LocalizationManager>.Instance.Translate("label_kyc_dl");
                case 2:
                    return Singleton2<LocalizationManager>.Instance.Translate("label_kyc_pp");
                case 3:
                    return Singleton2<LocalizationManager>.Instance.Translate("label_kyc_por");
                default:
                    return string.Empty;
            }
        }

        public void OnClickCountryInput()
        {
            // The selector opens on the current country, and DispCountry receives the choice.
            Singleton2<PopupManager3>.Instance.OpenSelectCountry(_country_short, DispCountry);
        }

        /// <summary>
        /// This only checks local input and shows the first failing message; nothing is sent here.
        /// Entering step two needs a name, a first address line and a birth date, while the second
        /// address line is optional. Entering step three needs at least one queued file. Any other
        /// step passes.
        /// </summary>
        private bool SendKycInfo(PopupStep step)
        {
            switch (step)
            {
                case PopupStep.second:
                    {
                        if (string.IsNullOrEmpty(_fullname_inputfield.text))
                        {
                            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_name_error"), MessageBoxKind.Warning);
                            return false;
                        }
                        
                        if (string.IsNullOrEmpty(_address1_inputfield.text))
                        {
                            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_address_error"), MessageBoxKind.Warning);
                            return false;
                        }

                        if (string.IsNullOrEmpty(_birth_date_text.text))
                        {
                            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_birth_error"), MessageBoxKind.Warning);
                            return false;
                        }
                    }
                    break;
                case PopupStep.third:
                    {
                        if (_upload_files.Count == 0)
                        {
                            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions( Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_upload_error1"), MessageBoxKind.Warning);
                            return false;
                        }
                    }
                    break;
            }

            return true;
        }
        #endregion

        public override PopupType2 PopupType => PopupType2.KYCVerifyYourIdentity;

        private void UpdateImgType(int index)
        {
            _image_type_text[index].text = GetImgTypeName(_img_types[index]);
        }

        /// <summary>
        /// Past values are shown exactly as given. For keypad input, only exactly eight digits are
        /// accepted. For example, "03151990" becomes "0315/1990" and then "03/15/1990". Other
        /// lengths leave the previous date in place.
        /// </summary>
        public void OnInputfieldBirthDayComplete(string str, bool isPastValue)
        {
            if (isPastValue)
            {
                _birth_date_placehold_obj.SetActive(false);
                _birth_date_text.gameObject.SetActive(true);
                _birth_date_text.text = str;
                return;
            }

            if (8 == str.Length)
            {
                _birth_date_placehold_obj.SetActive(false);
                str = str.Insert(4, "/");
                str = str.Insert(2, "/");
                
                _birth_date_text.gameObject.SetActive(true);
                _birth_date_text.text = str;
            }
        }

        /// <summary>
        /// Paths are compared with ordinal, case-sensitive equality against every queued path.
        /// </summary>
        private bool IsDuplicateFile(string file)
        {
            for (int i = 0; i < _upload_files.Count; ++i)
            {
                if (file.Equals(_upload_files[i]))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
