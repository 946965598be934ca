/*
 * Fills one club row of a list with a name label, an id label and a club image. Each of the
 * thirteen public methods takes the same five arguments and branches on
 * NumberFormatting.IsZero(clubNo). In that placeholder case it shows a localized label and the
 * _gg_logo sprite. Otherwise it shows clubName, writes lastUseTime formatted by
 * NumberFormatting.FormatMemberId into the id label, and reloads the image through
 * ClubImage.SetClubImage. The methods differ only in the localization key, the lookup call, the
 * image name cached for the placeholder case and when the id label is visible. _img_name is the
 * state they all share, so an earlier call on the same row decides whether a later call reloads
 * the image.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LockListPopup_item_club : MonoBehaviour
    {
        /// <summary>
        /// Holds clubName, or the localized placeholder label when IsZero(clubNo) holds.
        /// </summary>
        [SerializeField] private Text _name_text;
        /// <summary>
        /// Written only in the non-placeholder branch; each method sets its visibility before
        /// branching, so in the placeholder branch it keeps whatever text it last had.
        /// </summary>
        [SerializeField] private Text _id_text;
        /// <summary>
        /// Gets SetClubImage(clubNo, imgName) in the non-placeholder branch; its IsValid check also
        /// gates the sprite swap on _clubImage in the placeholder branch.
        /// </summary>
        [SerializeField] private ClubImage _club_image;
        /// <summary>
        /// Receives _gg_logo in the placeholder branch, and only when _club_image is valid.
        /// </summary>
        [SerializeField] private Image _clubImage;

        [SerializeField] private Sprite _gg_logo;

        /// <summary>
        /// Last clubNo passed to any refresh method; -1 until the first call.
        /// </summary>
        private int _club_no = -1;
        /// <summary>
        /// Starting empty means a first non-placeholder call with an empty imgName skips
        /// SetClubImage.
        /// </summary>
        private string _img_name = ""; //이미지가 변경되었는지 확인하기 위함.

        /// <summary>
        /// The id label is visible only in the placeholder case. The placeholder label comes from
        /// Translate, and the cache is reset to empty, so a following non-placeholder call reloads
        /// the image for any non-empty imgName.
        /// </summary>
        public  void RefreshWithDebugError   (int clubNo, string imgName, string clubUserId, string clubName, string lastUseTime)
        {
            _club_no = clubNo;

            _id_text.gameObject.SetActive(NumberFormatting.IsZero(clubNo) ? true : false);

            if (NumberFormatting.IsZero(clubNo))
            {
                _name_text.text = Singleton2<LocalizationManager>.Instance.Translate("Invalid CommandLineArgs Detected");
                _img_name = "";

                // The validity test is on _club_image, while the sprite is set on _clubImage.
                if (UnityExtensions.IsValid(_club_image))
                {
                    _clubImage.sprite = _gg_logo;
                }
            }
            else
            {
                _name_text.text = clubName;
                _id_text.text = NumberFormatting.FormatMemberId(lastUseTime, null);
            
                // Reloads only on a changed name. For example, two calls with clubNo 12 and
                // imgName "a.png" call SetClubImage once, and a third with "b.png" calls it again.
                if(_img_name != imgName)
                {
                    // The cache is updated before the validity check, so with no valid _club_image
                    // the name still counts as applied and is not retried.
                    _img_name = imgName;

                    if(UnityExtensions.IsValid(_club_image))
                    {
                        _club_image.SetClubImage(clubNo, imgName);
                    }
                }
            }
        }

        /// <summary>
        /// The id label is hidden in the placeholder case and shown otherwise. The label uses
        /// GetLocalizedText and caches "Opt_Lobby_Club_No", so a later call passing that same
        /// imgName does not reload the image.
        /// </summary>
        public  void RefreshCloverState   (int clubNo, string imgName, string clubUserId, string clubName, string lastUseTime)
        {
            _club_no = clubNo;

            _id_text.gameObject.SetActive(NumberFormatting.IsZero(clubNo) ? false : true);

            if (NumberFormatting.IsZero(clubNo))
            {
                _name_text.text = Singleton2<LocalizationManager>.Instance.GetLocalizedText("ggi_ShowClover");
                _img_name = "Opt_Lobby_Club_No";

                if (UnityExtensions.IsValid(_club_image))
                {
                    _clubImage.sprite = _gg_logo;
                }
            }
            else
            {
                _name_text.text = clubName;
                _id_text.text = NumberFormatting.FormatMemberId(lastUseTime, null);
            
                if(_img_name != imgName)
                {
                    _img_name = imgName;

                    if(UnityExtensions.IsValid(_club_image))
                    {
                        _club_image.SetClubImage(clubNo, imgName);
                    }
                }
            }
        }


        /// <summary>
        /// The id label is shown only in the placeholder case. The label uses Translate, and
        /// "btn_log_out" is cached as the image name.
        /// </summary>
        public  void RefreshSortByFeeState   (int clubNo, string imgName, string clubUserId, string clubName, string lastUseTime)
        {
            _club_no = clubNo;

            _id_text.gameObject.SetActive(NumberFormatting.IsZero(clubNo) ? true : false);

            if (NumberFormatting.IsZero(clubNo))
            {
                _name_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_sort_by_fee");
                _img_name = "btn_log_out";

                if (UnityExtensions.IsValid(_club_image))
                {
                    _clubImage.sprite = _gg_logo;
                }
            }
            else
            {
                _name_text.text = clubName;
                _id_text.text = NumberFormatting.FormatMemberId(lastUseTime, null);
            
                if(_img_name != imgName)
                {
                    _img_name = imgName;

                    if(UnityExtensions.IsValid(_club_image))
                    {
                        _club_image.SetClubImage(clubNo, imgName);
                    }
                }
            }
        }

        /// <summary>
        /// Both outcomes of the ternary are false, so the id label is hidden whatever clubNo is.
        /// The placeholder label uses GetLocalizedText and caches "v".
        /// </summary>
        public  void RefreshRestrictedAccess   (int clubNo, string imgName, string clubUserId, string clubName, string lastUseTime)
        {
            _club_no = clubNo;

            _id_text.gameObject.SetActive(NumberFormatting.IsZero(clubNo) ? false : false);

            if (NumberFormatting.IsZero(clubNo))
            {
                _name_text.text = Singleton2<LocalizationManager>.Instance.GetLocalizedText("title_restrict_access_m");
                _img_name = "v";

                if (UnityExtensions.IsValid(_club_image))
                {
                    _clubImage.sprite = _gg_logo;
                }
            }
            else
            {
                _name_text.text = clubName;
                _id_text.text = NumberFormatting.FormatMemberId(lastUseTime, null);
            
                if(_img_name != imgName)
                {
                    _img_name = imgName;

                    if(UnityExtensions.IsValid(_club_image))
                    {
                        _club_image.SetClubImage(clubNo, imgName);
                    }
                }
            }
        }

        /// <summary>
        /// The id label is shown only in the placeholder case. The label uses Translate, and
        /// "PostAsync" is cached as the image name.
        /// </summary>
        public  void RefreshPostState   (int clubNo, string imgName, string clubUserId, string clubName, string lastUseTime)
        {
            _club_no = clubNo;

            _id_text.gameObject.SetActive(NumberFormatting.IsZero(clubNo) ? true : false);

            if (NumberFormatting.IsZero(clubNo))
            {
                _name_text.text = Singleton2<LocalizationManager>.Instance.Translate("Eff");
                _img_name = "PostAsync";

                if (UnityExtensions.IsValid(_club_image))
                {
                    _clubImage.sprite = _gg_logo;
                }
            }
            else
            {
                _name_text.text = clubName;
                _id_text.text = NumberFormatting.FormatMemberId(lastUseTime, null);
            
                if(_img_name != imgName)
                {
                    _img_name = imgName;

                    if(UnityExtensions.IsValid(_club_image))
                    {
                        _club_image.SetClubImage(clubNo, imgName);
                    }
                }
            }
        }

		/// <summary>
		/// The id label is shown only in the placeholder case. The label uses GetLocalizedText and
		/// caches "v", the same as RefreshRestrictedAccess, so after either method a
		/// non-placeholder call with imgName "v" skips SetClubImage.
		/// </summary>
		public void RefreshBitmapState(int clubNo, string imgName, string clubUserId, string clubName, string lastUseTime)
        {
            _club_no = clubNo;

            _id_text.gameObject.SetActive(NumberFormatting.IsZero(clubNo) ? true : false);

            if (NumberFormatting.IsZero(clubNo))
            {
                _name_text.text = Singleton2<LocalizationManager>.Instance.GetLocalizedText("image/bmp");
                _img_name = "v";

                if (UnityExtensions.IsValid(_club_image))
                {
                    _clubImage.sprite = _gg_logo;
                }
            }
            else
            {
                _name_text.text = clubName;
                _id_text.text = NumberFormatting.FormatMemberId(lastUseTime, null);
            
                if(_img_name != imgName)
                {
                    _img_name = imgName;

                    if(UnityExtensions.IsValid(_club_image))
                    {
                        _club_image.SetClubImage(clubNo, imgName);
                    }
                }
            }
        }

        /// <summary>
        /// The id label is shown only in the placeholder case. The label uses Translate with a key
        /// ending in an underscore, and "vm" is cached.
        /// </summary>
        public  void RefreshEmptyTextState   (int clubNo, string imgName, string clubUserId, string clubName, string lastUseTime)
        {
            _club_no = clubNo;

            _id_text.gameObject.SetActive(NumberFormatting.IsZero(clubNo) ? true : false);

            if (NumberFormatting.IsZero(clubNo))
            {
                _name_text.text = Singleton2<LocalizationManager>.Instance.Translate("popup_show_clover_detail_current_" );
                _img_name = "vm";

                if (UnityExtensions.IsValid(_club_image))
                {
                    _clubImage.sprite = _gg_logo;
                }
            }
            else
            {
                _name_text.text = clubName;
                _id_text.text = NumberFormatting.FormatMemberId(lastUseTime, null);
            
                if(_img_name != imgName)
                {
                    _img_name = imgName;

                    if(UnityExtensions.IsValid(_club_image))
                    {
                        _club_image.SetClubImage(clubNo, imgName);
                    }
                }
            }
        }

        /// <summary>
        /// The id label is hidden in the placeholder case and shown otherwise. The label uses
        /// Translate, and the cache is reset to empty as in RefreshWithDebugError.
        /// </summary>
        public  void ShowInfo   (int clubNo, string imgName, string clubUserId, string clubName, string lastUseTime)
        {
            _club_no = clubNo;

            _id_text.gameObject.SetActive(NumberFormatting.IsZero(clubNo) ? false : true);

            if (NumberFormatting.IsZero(clubNo))
            {
                _name_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_online_sat");
                _img_name = "";

                if (UnityExtensions.IsValid(_club_image))
                {
                    _clubImage.sprite = _gg_logo;
                }
            }
            else
            {
                _name_text.text = clubName;
                _id_text.text = NumberFormatting.FormatMemberId(lastUseTime, null);
            
                if(_img_name != imgName)
                {
                    _img_name = imgName;

                    if(UnityExtensions.IsValid(_club_image))
                    {
                        _club_image.SetClubImage(clubNo, imgName);
                    }
                }
            }
        }

        /// <summary>
        /// The id label is hidden in the placeholder case and shown otherwise. The label uses
        /// GetLocalizedText, and the cached name is a slash-separated path string, which a real
        /// imgName would have to equal to skip the reload.
        /// </summary>
        public  void RefreshUnionJoinState   (int clubNo, string imgName, string clubUserId, string clubName, string lastUseTime)
        {
            _club_no = clubNo;

            _id_text.gameObject.SetActive(NumberFormatting.IsZero(clubNo) ? false : true);

            if (NumberFormatting.IsZero(clubNo))
            {
                _name_text.text = Singleton2<LocalizationManager>.Instance.GetLocalizedText("unilink_8");
                _img_name = "Union/popup_instantiate_layer_Join2_Union";

                if (UnityExtensions.IsValid(_club_image))
                {
                    _clubImage.sprite = _gg_logo;
                }
            }
            else
            {
                _name_text.text = clubName;
                _id_text.text = NumberFormatting.FormatMemberId(lastUseTime, null);
            
                if(_img_name != imgName)
                {
                    _img_name = imgName;

                    if(UnityExtensions.IsValid(_club_image))
                    {
                        _club_image.SetClubImage(clubNo, imgName);
                    }
                }
            }
        }

        /// <summary>
        /// The id label is shown only in the placeholder case. The label uses Translate, and the
        /// cache is reset to empty.
        /// </summary>
        public  void RefreshMissingSpriteState   (int clubNo, string imgName, string clubUserId, string clubName, string lastUseTime)
        {
            _club_no = clubNo;

            _id_text.gameObject.SetActive(NumberFormatting.IsZero(clubNo) ? true : false);

            if (NumberFormatting.IsZero(clubNo))
            {
                _name_text.text = Singleton2<LocalizationManager>.Instance.Translate("Sprite {0} not exist in brand {1}.");
                _img_name = "";

                if (UnityExtensions.IsValid(_club_image))
                {
                    _clubImage.sprite = _gg_logo;
                }
            }
            else
            {
                _name_text.text = clubName;
                _id_text.text = NumberFormatting.FormatMemberId(lastUseTime, null);
            
                if(_img_name != imgName)
                {
                    _img_name = imgName;

                    if(UnityExtensions.IsValid(_club_image))
                    {
                        _club_image.SetClubImage(clubNo, imgName);
                    }
                }
            }
        }

        /// <summary>
        /// The id label is hidden in the placeholder case and shown otherwise. The label uses
        /// Translate with a single-space key, and "info_notice_kickout_ringgame" is cached.
        /// </summary>
        public  void RefreshBlankState   (int clubNo, string imgName, string clubUserId, string clubName, string lastUseTime)
        {
            _club_no = clubNo;

            _id_text.gameObject.SetActive(NumberFormatting.IsZero(clubNo) ? false : true);

            if (NumberFormatting.IsZero(clubNo))
            {
                _name_text.text = Singleton2<LocalizationManager>.Instance.Translate(" ");
                _img_name = "info_notice_kickout_ringgame";

                if (UnityExtensions.IsValid(_club_image))
                {
                    _clubImage.sprite = _gg_logo;
                }
            }
            else
            {
                _name_text.text = clubName;
                _id_text.text = NumberFormatting.FormatMemberId(lastUseTime, null);
            
                if(_img_name != imgName)
                {
                    _img_name = imgName;

                    if(UnityExtensions.IsValid(_club_image))
                    {
                        _club_image.SetClubImage(clubNo, imgName);
                    }
                }
            }
        }

        /// <summary>
        /// The id label is hidden in the placeholder case and shown otherwise. The label uses
        /// GetLocalizedText, and "msg_induce_update" is cached.
        /// </summary>
        public  void RefreshUpdateNoticeState   (int clubNo, string imgName, string clubUserId, string clubName, string lastUseTime)
        {
            _club_no = clubNo;

            _id_text.gameObject.SetActive(NumberFormatting.IsZero(clubNo) ? false : true);

            if (NumberFormatting.IsZero(clubNo))
            {
                _name_text.text = Singleton2<LocalizationManager>.Instance.GetLocalizedText("Normal");
                _img_name = "msg_induce_update";

                if (UnityExtensions.IsValid(_club_image))
                {
                    _clubImage.sprite = _gg_logo;
                }
            }
            else
            {
                _name_text.text = clubName;
                _id_text.text = NumberFormatting.FormatMemberId(lastUseTime, null);
            
                if(_img_name != imgName)
                {
                    _img_name = imgName;

                    if(UnityExtensions.IsValid(_club_image))
                    {
                        _club_image.SetClubImage(clubNo, imgName);
                    }
                }
            }
        }

        /// <summary>
        /// As in RefreshRestrictedAccess, both ternary outcomes are false, so the id label stays
        /// hidden for every clubNo. The label uses Translate, and the cache is reset to empty.
        /// </summary>
        public  void RefreshFoldState   (int clubNo, string imgName, string clubUserId, string clubName, string lastUseTime)
        {
            _club_no = clubNo;

            _id_text.gameObject.SetActive(NumberFormatting.IsZero(clubNo) ? false : false);

            if (NumberFormatting.IsZero(clubNo))
            {
                _name_text.text = Singleton2<LocalizationManager>.Instance.Translate("btn_action_fold");
                _img_name = "";

                if (UnityExtensions.IsValid(_club_image))
                {
                    _clubImage.sprite = _gg_logo;
                }
            }
            else
            {
                _name_text.text = clubName;
                _id_text.text = NumberFormatting.FormatMemberId(lastUseTime, null);
            
                // Same cache rule as the other methods: SetClubImage runs only when imgName
                // differs from the name stored by the last call on this row.
                if(_img_name != imgName)
                {
                    _img_name = imgName;

                    if(UnityExtensions.IsValid(_club_image))
                    {
                        _club_image.SetClubImage(clubNo, imgName);
                    }
                }
            }
        }
    }
}
