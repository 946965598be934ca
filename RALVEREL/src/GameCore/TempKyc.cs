/*
 * Runs a three-step identity verification popup. Step one collects name, country, address and
 * birth date; step two collects up to three document files, each with a type label; step three
 * shows a read-only summary before submitting. OnClickNextStep moves between steps through
 * MainPanelCondition(KycStep), which checks the data the target step needs and stays put if any is
 * missing. Each picked file is copied into persistent storage and tracked in three index-aligned
 * lists, which UpdateImgs and DispThirdInfo render and POST_Profile_Kyc_Set sends. ShowPopup must
 * run first, since it sets the first step, the default country and the hidden file panels.
 */
using System.Collections.Generic;
using System.IO;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Crosstales.Common.Util;
using Crosstales.FB;

namespace RALVEREL
{
    public class TempKyc : BasePopupMonoBehaviour
    {
        /// <summary>
        /// none is the state before ShowPopup sets the first step; OnClickNextStep ignores clicks
        /// while in it.
        /// </summary>
        private enum KycStep
        {
            none = 0,
            first = 1,
            second = 2,
            third = 3,
        }

        //토설명서가 입력해야되는 텍스트들

        [SerializeField]
        private Text _title_text;
        [SerializeField]
        [Space()]
        private GameObject _step1_obj;

        [SerializeField]
        private InputField _fullname_inputfield;
        [SerializeField]
        private Image _flag_img;
        /// <summary>
        /// Country code set by DispCountry; it is sent in the submission and preselected when the
        /// country picker opens.
        /// </summary>
        private string _country_short = "";
        [SerializeField]
        private Text _country_obj;
        [SerializeField]
        private InputField _address1_inputfield;
        [SerializeField]
        private InputField _address2_inputfield;
        [SerializeField]
        private GameObject _birth_date_placehold_obj;
        [SerializeField]
        private Text _birth_date_text;
        [SerializeField]
        private UISimpleKeyPad2 _keypad_obj;
        [SerializeField]
        private GameObject _guide_msg_obj;
        [Space()]
        [SerializeField]
        private GameObject _step2_obj;
        [SerializeField]
        private GameObject[] _image_panel_obj;
        /// <summary>
        /// File-related arrays here and in step three are indexed by slot 0 to 2, matching the
        /// three-file limit enforced by OnClickUploadImage.
        /// </summary>
        [SerializeField]
        private GameObject[] _file_panel_obj;
        [SerializeField]
        private GameObject[] _combo_panel_obj;
        [SerializeField]
        private Text[] _image_type_text;
        [SerializeField]
        private Image[] _imgs;
        [SerializeField]
        private Sprite _pdf_img;
        [SerializeField]
        private Sprite _original_img;
        [Space()]
        [SerializeField]
        private GameObject _step3_obj;
        [SerializeField]
        private Image _third_flag_img;
        [SerializeField]
        private Text[] _third_info_text;
        [SerializeField]
        private GameObject[] _third_file_panel_obj;
        [SerializeField]
        private Text[] _third_image_type_text;
        [SerializeField]
        private Image[] _third_imgs;

        /// <summary>
        /// Changed only by MainPanelCondition(KycStep), and only after its validation passes.
        /// </summary>
        private KycStep _step = KycStep.none;

        /// <summary>
        /// Incremented on every pick and never reset, so each copy gets its own name; the third
        /// pick of a .jpg becomes kyc_temp_img_3.jpg.
        /// </summary>
        private int _image_seq_num = 0;
        /// <summary>
        /// Type code per file, 0 to 3 as mapped by GetImageTypeString; index i here, in
        /// _upload_files and in _source_files always refers to the same file.
        /// </summary>
        private List<int> _img_types = new List<int>();
        /// <summary>
        /// Paths of the copies in persistentDataPath; these are previewed and submitted.
        /// </summary>
        private List<string> _upload_files = new List<string>();
        /// <summary>
        /// Paths as the user picked them, kept only so __CheckDupFile can spot the same file picked
        /// twice.
        /// </summary>
        private List<string> _source_files = new List<string>();




        /// <summary>
        /// Returns true only when the resolver reports "application/pdf"; any other result counts
        /// as an image, which UpdateImgs then tries to decode.
        /// </summary>
        private bool CheckIsPdfFormat(string file_path)
        {
            string mime_type = "";
            MimeTypeResolver.TryGetMimeType(file_path, out mime_type);
            if ("application/pdf" == mime_type)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the summary from the step-one controls as they stand now, so earlier edits show
        /// up. File slots beyond the uploaded count are hidden, while the thumbnails themselves
        /// come from UpdateImgs.
        /// </summary>
        private void DispThirdInfo()
        {
            _third_info_text[0].text = _fullname_inputfield.text;
            _third_info_text[1].text = _country_obj.text;
            _third_info_text[2].text = _address1_inputfield.text;
            _third_info_text[3].text = _address2_inputfield.text;
            _third_info_text[4].text = _birth_date_text.text;
            for (int i = 0; i < 3; i++)
            {
                if (_upload_files.Count <= i)
                {
                    _third_file_panel_obj[i].SetActive(false);
                }
                else
                {
                    _third_file_panel_obj[i].SetActive(true)
                        ;
                    _third_image_type_text[i].text = GetImageTypeString(_img_types[i]);
                }
            }
        }


        /// <summary>
        /// Gate for entering a step. Entering second needs name, first address line and birth text,
        /// while the second address line is optional. Entering third needs at least one file. Only
        /// the first missing item is warned about before returning false. Any other step, including
        /// first, passes.
        /// </summary>
        private bool __CheckNextStep(KycStep step)
        {
            switch (step)
            {
                case KycStep.second:
                    if (string.IsNullOrEmpty(_fullname_inputfield.text))
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_name_error"), MessageBoxKind.Warning, -1L);
                        return false;
                    }
                    if (string.IsNullOrEmpty(_address1_inputfield.text))
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_address_error"), MessageBoxKind.Warning, -1L);
                        return false;
                    }
                    if (string.IsNullOrEmpty(_birth_date_text.text))
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_birth_error"), MessageBoxKind.Warning, -1L);
                        return false;
                    }
                    break;

                case KycStep.third:
                    if (this._upload_files.Count == 0)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_upload_error1"), MessageBoxKind.Warning, -1L);
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Compares against picked paths rather than copies, because every copy has a fresh name
        /// and would never match. The loop bound uses _upload_files.Count, which equals
        /// _source_files.Count because both lists change together.
        /// </summary>
        private bool __CheckDupFile(string file_path)
        {
            for (int i = 0; i < _upload_files.Count; i++)
            {
                if (file_path.Equals(this._source_files[i]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// callbackConvertDisp formats the digits while they are typed, and
        /// OnInputfieldBirthDayComplete stores the finished value.
        /// </summary>
        public void OnClickBirthDayInput()
        {
            _keypad_obj.Show(Singleton2<LocalizationManager>.Instance.Translate("label_date_of_birth")
                , Singleton2<LocalizationManager>.Instance.Translate("label_mm_dd_yyyy")
                , 8
                , 8
                , null
                , OnInputfieldBirthDayComplete
                , callbackConvertDisp
                , true
                );
        }
        /// <summary>
        /// Checks run in the order extension, duplicate, size. The first failure shows its message
        /// and returns without adding anything to the lists.
        /// </summary>
        private void __InsertImg(int index, string path)
        {
            if (path != null)
            {
                try
                {
                    this._image_seq_num++;
                    string ext = Path.GetExtension(path);

                    // The copy keeps the picked file's extension, so the extension and MIME checks
                    // on the copy see the same type.
                    string temp_img = Path.Combine(Application.persistentDataPath, string.Format("kyc_temp_img_{0}{1}", this._image_seq_num, ext));

                    // The picked file is copied into persistentDataPath. The duplicate check
                    // compares the picked path; the other checks and the upload use the copy's.
                    string source_path = path;
                    File.Copy(path, temp_img, true);
                    path = temp_img;

                    if (!CheckFileExtension(path))
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_upload_error4"), MessageBoxKind.Warning, -1L);
                        return;
                    }
                    if (__CheckDupFile(source_path))
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_files_error4"), MessageBoxKind.Confirm, -1L);
                        return;
                    }

                    // 10240 * 1000 is 10,240,000 bytes. Because the test is strict, a file of
                    // exactly that size passes and one byte more is rejected.
                    long fSize_Max = (long)10240 * 1000; // 10MB

                    long fSize = new FileInfo(path).Length;
                    if (fSize_Max < fSize)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_upload_error2"), MessageBoxKind.Confirm, -1L);
                        return;
                    }

                    // Each new file starts with type 0, the ID label. _img_types, _upload_files and
                    // _source_files are kept index-aligned and are always added to or removed from
                    // together.
                    _img_types.Add(0);
                    _upload_files.Add(path);
                    _source_files.Add(source_path);
                    // MainPanelCondition() swaps the empty and non-empty panels, and
                    // UpdateImgs(true) draws only the newly filled slot.
                    MainPanelCondition();
                    UpdateImgs(true);
                }
                catch (FileNotFoundException)
                {
                }
            }
        }
        /// <summary>
        /// Matching ignores case, so "PHOTO.JPG" passes. A path with no extension yields an empty
        /// string and fails.
        /// </summary>
        private bool CheckFileExtension(string path)
        {
            string[] exts = new string[] { ".png", ".jpg", ".jpeg", ".pdf", ".heic", ".heif" };
            string ext = Path.GetExtension(path);
            for (int i = 0; i < exts.Length; i++)
            {
                if (ext.Equals(exts[i], System.StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The chosen code goes through DispCountry, which updates both flag images and the country
        /// name.
        /// </summary>
        public void OnClickCountryInput()
        {
            Singleton2<PopupManager3>.Instance.OpenSelectCountry(_country_short, (str) =>
            {
                DispCountry(str);
            });
        }

        /// <summary>
        /// Sends the step-one fields, the already reordered birth string and both lists. A
        /// transport failure shows error code -1, and a non-zero server result shows that code; in
        /// both cases the popup stays open. Success opens the reviewing popup and closes this one
        /// without animation.
        /// </summary>
        private async UniTaskVoid POST_Profile_Kyc_Set(string birth)
        {
            var response = await Singleton2<MembershipService>.Instance.SubmitUserInfo(
                                    _fullname_inputfield.text,
                                    _country_short,
                                    _address1_inputfield.text,
                                    _address2_inputfield.text,
                                    birth,
                                    _img_types,
                                    _upload_files
                                );
            if (response.IsSucceeded == false)
            {
                ErrorPopups.ShowErrorCode(-1, System.Reflection.MethodBase.GetCurrentMethod().Name, -1, -1L, "");
                return;
            }

            if (response.Resp.result != 0)
            {
                ErrorPopups.ShowErrorCode(response.Resp.result, System.Reflection.MethodBase.GetCurrentMethod().Name, -1, -1L, "");
                return;
            }
            Singleton2<PopupManager3>.Instance.ShowKycReviewingDocumentsPopup();
            ClosePopup(false);
        }

        /// <summary>
        /// 생년월일 입력 완료
        /// </summary>
        public void OnInputfieldBirthDayComplete(string number, bool isAuto)
        {
            // isAuto true, as used by DispPrevInfo, shows the text unchanged. Otherwise only a
            // full eight-digit string is accepted and slashed: "12345678" becomes "1234/5678",
            // then "12/34/5678". Inserting at 4 first keeps index 2 pointing at the right place.
            // Shorter input leaves the current display unchanged.
            if (isAuto)
            {
                _birth_date_placehold_obj.SetActive(false);
                _birth_date_text.gameObject.SetActive(true);
                _birth_date_text.text = number;
            }
            else
            {
                if (8 == number.Length)
                {
                    _birth_date_placehold_obj.SetActive(false);
                    number = number.Insert(4, "/");
                    number = number.Insert(2, "/");
                    _birth_date_text.gameObject.SetActive(true);
                    _birth_date_text.text = number;
                }
            }
        }
        /// <summary>
        /// Sets both the step-one and step-three flags. The name text changes only when the country
        /// table is loaded; otherwise the previous text stays. A code missing from the table shows
        /// the localized unknown label.
        /// </summary>
        public void DispCountry(string short_name)
        {
            _country_short = short_name;
            this._flag_img.sprite = RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetFlagSprite(short_name);
            if(FSMonoSingleton<DataManager>.Instance.countryInfos != null)
            {
                CountryInfo c;
                _country_obj.text =  FSMonoSingleton<DataManager>.Instance.countryInfos.TryGetByCode(short_name, out c) ? c.Name : Singleton2<LocalizationManager>.Instance.Translate("label_country_unknown");
            }
            this._third_flag_img.sprite = RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetFlagSprite(short_name);
        }
        /// <summary>
        /// Opening one combo first closes all of them, so at most one is open at a time, which
        /// OnClickSelectImgType relies on. Clicking an open combo just closes it.
        /// </summary>
        public void OnClickChangeImgType(int index)
        {
            bool state = !_combo_panel_obj[index].activeSelf;
            if (state)
            {
                for (int i = 0; i < _combo_panel_obj.Length; i++)
                {
                    _combo_panel_obj[i].SetActive(false);
                }
            }
            _combo_panel_obj[index].SetActive(state);
        }
        /// <summary>
        /// At eight digits the input is parsed as MMddyyyy and must lie between the 01011900 lower
        /// bound and now. Otherwise a warning shows, the keypad buffer is cleared and an empty
        /// string is returned. Slashes go after the fourth, then the second digit: "123" gives
        /// "12/3", "12345" gives "12/34/5", and exactly "1234" gives "1234/", then "12/34/".
        /// </summary>
        public string callbackConvertDisp(string number)
        {
            //2025.04.19 생년월일 입력 예외처리 추가
            string converted = number;
            if(8 == number.Length)
            {
                //최저 기본 생연월 01011900
                TimeHelpers.TryParseDate("01011900", out System.DateTime DefaultMinDate, "MMddyyyy");

                System.DateTime selectdate;
                if (!TimeHelpers.TryParseDate(number, out selectdate, "MMddyyyy"))
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-400021"), MessageBoxKind.Warning, -1L);
                    _keypad_obj.ResetInputBuffer();
                    return "";
                }
                // The lower bound is inclusive, since only dates strictly earlier than it are
                // rejected; any date-time at or after the current moment is rejected.
                if (selectdate >= System.DateTime.Now || DefaultMinDate > selectdate)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-400021"), MessageBoxKind.Warning, -1L);
                    _keypad_obj.ResetInputBuffer();
                    return "";
                }
            }

            if (4 <= number.Length)
            {
                if (4 == number.Length)
                {
                    converted += "/";
                }
                else
                {
                    converted = converted.Insert(4, "/");
                }
            }
            if (2 <= number.Length)
            {
                if (2 == number.Length)
                {
                    converted += "/";
                }
                else
                {
                    converted = converted.Insert(2, "/");
                }
            }
            return converted;
        }
        /// <summary>
        /// Applies the type to whichever combo is open, refreshes that slot's step-two label and
        /// closes the combo.
        /// </summary>
        public void OnClickSelectImgType(int type)
        {
            for (int i = 0; i < 3; i++)
            {
                if (_combo_panel_obj[i].activeSelf)
                {
                    _img_types[i] = type;
                    UpdateType(i);
                    _combo_panel_obj[i].SetActive(false);
                }
            }
        }
        public void OnConfirmAppSettings(YesNoUnknown result, object param)
        {
        }
        /// <summary>
        /// Codes other than 0 to 3 yield an empty label.
        /// </summary>
        string GetImageTypeString(int index)
        {
            switch (index)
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



        /// <summary>
        /// Refreshes only the step-two label; the step-three labels are set in DispThirdInfo.
        /// </summary>
        private void UpdateType(int index)
        {
            this._image_type_text[index].text = GetImageTypeString(_img_types[index]);
        }

        /// <summary>
        /// With only_old_one true, only slots whose panel is still hidden are drawn, which means
        /// the file just added, and existing thumbnails stay. With false, every filled slot is
        /// redrawn. A delete needs that: removing slot 0 of three moves slot 1's file into slot 0,
        /// whose panel is already active. Slots past the count are hidden either way.
        /// </summary>
        private void UpdateImgs(bool only_old_one)
        {
            for (int i = 0; i < 3; i++)
            {
                if (_upload_files.Count <= i)
                {
                    this._file_panel_obj[i].SetActive(false);
                }
                else
                {
                    if (only_old_one == false || false == this._file_panel_obj[i].activeSelf)
                    {
                        this._file_panel_obj[i].SetActive(true);
                        UpdateType(i);
                        if (CheckIsPdfFormat(_upload_files[i]))
                        {
                            this._imgs[i].sprite = _pdf_img;
                            this._imgs[i].SetNativeSize();
                            this._third_imgs[i].sprite = _pdf_img;
                            this._third_imgs[i].SetNativeSize();
                        }
                        else
                        {
                            // NativeGallery downscales so the larger side is at most 170, matching
                            // the 170 by 170 display. A null texture falls back to _original_img.
                            Texture2D texture = NativeGallery.LoadImageAtPath(_upload_files[i], 170, true, false, false);
                            if (null == texture)
                            {
                                this._imgs[i].sprite = _original_img;
                                this._third_imgs[i].sprite = _original_img;
                            }
                            else
                            {
                                Rect rect = new Rect(0, 0, texture.width, texture.height);
                                this._imgs[i].sprite = Sprite.Create(texture, rect, new Vector2(0.5f, 0.5f));
                                this._imgs[i].GetComponent<RectTransform>().sizeDelta = new Vector2(170, 170);

                                // Step three reuses the same sprite object rather than creating a
                                // second one.
                                this._third_imgs[i].sprite = this._imgs[i].sprite;
                                this._third_imgs[i].GetComponent<RectTransform>().sizeDelta = new Vector2(170, 170);

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If the referee flag is set, the refer-a-friend popup opens with the reward count before
        /// this popup closes.
        /// </summary>
        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            if(FSMonoSingleton<DataManager>.Instance.refer_gift_info.show_referee_yn)
            {

                Singleton2<PopupManager3>.Instance.OpenReferAFriend(FSMonoSingleton<DataManager>.Instance.refer_gift_info.referee_reward_cnt);
            }
            
            ClosePopup();
        }

        /// <summary>
        /// Prefills step one from earlier KYC data. The birthday is shown unchanged through isAuto,
        /// yet submission later splits the birth text on slashes and needs three parts.
        /// </summary>
        public void DispPrevInfo(ProfileMessages.P_Profile_KYC_Get_RES kyc)
        {
            _fullname_inputfield.text = kyc.real_name;
            DispCountry(kyc.country_code);
            _address1_inputfield.text = kyc.address_1;
            _address2_inputfield.text = kyc.address_2;
            this.OnInputfieldBirthDayComplete(kyc.birthday, true);
        }

        /// <summary>
        /// On a failed check it returns before touching panels or _step, so the user stays where
        /// they are. Moving back to first skips checks. Entering second re-checks the step-one
        /// fields even when coming back from third.
        /// </summary>
        private void MainPanelCondition(KycStep step)
        {
            switch (step)
            {

                case KycStep.first:
                    _title_text.text = Singleton2<LocalizationManager>.Instance.Translate("title_kyc_step1");
                    break;
                case KycStep.second:
                    if (false == __CheckNextStep(step)) return;
                    _title_text.text = Singleton2<LocalizationManager>.Instance.Translate("title_kyc_step2");
                    break;

                case KycStep.third:
                    if (false == __CheckNextStep(step)) return;
                    _title_text.text = Singleton2<LocalizationManager>.Instance.Translate("title_kyc_step3");
                    DispThirdInfo();
                    break;
            }

            _step1_obj.SetActive(step == KycStep.first);
            _step2_obj.SetActive(step == KycStep.second);
            _step3_obj.SetActive(step == KycStep.third);

            _step = step;
        }


        /// <summary>
        /// Unity's overloaded == also treats a destroyed object as null; in that case it only logs
        /// and skips the base close.
        /// </summary>
        public override void ClosePopup(bool animation = false)
        {
            if (gameObject == null)
            {
                Logger.LogError("BuyInPopup", "ClosePopup - gameObject is null");
                return;
            }
            base.ClosePopup(animation);
        }

        /// <summary>
        /// The limit of three matches the three display slots. A null or empty result from the
        /// picker, as on cancel, is ignored.
        /// </summary>
        public void OnClickUploadImage()
        {
            if (3 == this._upload_files.Count)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_upload_error3"), MessageBoxKind.Warning, -1L);
                return;
            }
            ExtensionFilter[] extensions = new ExtensionFilter[2]
            {
                new ExtensionFilter("Image Files", "png", "jpg", "jpeg", "pdf","heic","heif"),
                new ExtensionFilter("All Files", "*")
            };
            string f = Singleton<FileBrowser>.Instance.OpenSingleFile("Open File", System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "", extensions);
            if (!string.IsNullOrEmpty(f))
            {
                __InsertImg(_upload_files.Count, f);
            }
        }

        /// <summary>
        /// is_header_prev selects backward movement. From second, true goes to first and false to
        /// third; from third, true goes back and false submits. The birth text is reordered from
        /// MM/dd/yyyy into yyyy-MM-dd, so "12/34/5678" is sent as "5678-12-34".
        /// </summary>
        public void OnClickNextStep(bool is_header_prev)
        {
            switch (_step)
            {
                default:
                    return;
                case KycStep.first:
                    MainPanelCondition(KycStep.second);
                    break;
                case KycStep.second:
                    MainPanelCondition(is_header_prev ? KycStep.first : KycStep.third);
                    break;
                case KycStep.third:
                    if (is_header_prev)
                    {
                        MainPanelCondition(KycStep.second);
                        return;
                    }
                    string[] ymd = _birth_date_text.text.Split('/');
                    POST_Profile_Kyc_Set(ymd[2] + "-" + ymd[0] + "-" + ymd[1]).Forget();
                    break;
            }
        }

   
        /// <summary>
        /// Removes the same index from all three lists so they stay aligned, then does a full
        /// redraw because later files have shifted down.
        /// </summary>
        public void OnClickDeleteImg(int index)
        {
            this._img_types.RemoveAt(index);
            this._upload_files.RemoveAt(index);
            this._source_files.RemoveAt(index);
            MainPanelCondition();
            UpdateImgs(false);
        }

        /// <summary>
        /// _image_panel_obj[0] shows when there is at least one file, [1] when there are none.
        /// </summary>
        private void MainPanelCondition()
        {
            bool has_image = (_upload_files.Count == 0 ? false : true);
            this._image_panel_obj[0].SetActive(has_image);
            this._image_panel_obj[1].SetActive(!has_image);
        }

   
        /// <summary>
        /// Runs the base show first and then needs _vParam; without it, returns false before any
        /// step is set. Hiding every file panel makes later UpdateImgs(true) calls treat each slot
        /// as new.
        /// </summary>
        public override bool ShowPopup()
        {
            base.ShowPopup();

            RectTransform rt = base.transform.GetComponent<RectTransform>();
            if (rt != null)
            {
                UiTextHelpers.ResetOffsets(rt);
            }



            if (_vParam == null)
            {
                Logger.LogError("BuyInPopup", "ShowPopup - _vParam is null");
                return false;
            }

            MainPanelCondition(KycStep.first);
            DispCountry(Singleton2<UserAccount>.Instance.GetCountryCode());
            _guide_msg_obj.SetActive(_vParam.IsTrue("show_guide"));

            for (int i = 0; i < _file_panel_obj.Length; i++)
            {
                _file_panel_obj[i].SetActive(false);
            }
            MainPanelCondition();

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);
            return true;
        }

        public override PopupType2 PopupType => PopupType2.KYCVerifyYourIdentity;
    }
}
