/*
 * Fills one row of a union's club list from a ClubEntry, showing the club image, name, master and
 * member count, plus its suspended and restricted marks. The detail button works only for masters.
 * It opens a union detail popup using the club number of the list's context and the club number of
 * this row.
 */
using System;
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using static ClubPackets;

namespace RALVEREL
{
    public class LobbyClubUnionClubListItem : MonoBehaviour
    {
        [SerializeField]
        private UIClub _clubImg;
        [SerializeField]
        private Text _clubNameText;
        [SerializeField]
        private Text _clubMasterNameText;
        [SerializeField]
        private Text _clubUserCountText;
        [SerializeField]
        private GameObject _suspendMarkObj;
        [SerializeField]
        private GameObject _restrictObj;      
        [SerializeField]
        private Button _clubDetailButton;
        [SerializeField]
        private GameObject _clubDetailObj;

        private int _clubNo;
        /// <summary>
        /// Club number of this row's club, or 0 when the entry carries no data.
        /// </summary>
        private int _targetClubNo;

        void Start()
        {
            _clubDetailButton.onClick.AddListener(OnClickClubDetailButtonButton);
        }

        public void SetDisp(LobbyClubUnionClubListScroll.ClubEntry data)
        {
            // A null entry leaves the row exactly as it was.
            if (data == null)
                return;
            
            _clubNo = data.clubNo;
            _targetClubNo = data.data != null ? data.data.club_no : 0;

            _s_union_club_data itemData = data.data;
            if(itemData == null)
            {
                // With no club data only the image is reset. Texts, marks and the detail button
                // keep whatever they showed before.
                if (UnityExtensions.IsValid(_clubImg))
                {
                    _clubImg.InitData();
                }
                return;
            }

            // Non-masters see no detail button and cannot press it.
            _clubDetailButton.interactable = data.isMaster;
            _clubDetailObj.SetActive(data.isMaster);
            
            if (UnityExtensions.IsValid(_clubImg))
            {
                _clubImg.SetClubImg(itemData.club_no, itemData.club_img);
                _clubImg.SetMembershipGrade(itemData.membership_level);
            }

            if (_clubNameText)
            {
                _clubNameText.text = itemData.club_name;
            }

            if (_clubMasterNameText)
            {
                // Rich text: the master nickname, followed by the formatted member id in a smaller
                // grey font.
                _clubMasterNameText.text = string.Format("{0} <size=20><color=#7f8084>{1}</color></size>",   
                    itemData.master_nickname,
                    NumberFormatting.FormatMemberId(itemData.master_user_id, null));
            }
            
            if (_clubUserCountText)
            {
                _clubUserCountText.text = NumberFormatting.FormatGrouped(itemData.member_cnt);
            }

            // Both marks are cleared as well as set, so a reused row drops the previous club's
            // marks.
            _suspendMarkObj.SetActive(itemData.suspend_yn);
            _restrictObj.SetActive(itemData.is_restrict_game);
        }

        private void OnClickClubDetailButtonButton()
        {
            Singleton2<PopupManager3>.Instance.ShowClubListDetailUnion(_clubNo, _targetClubNo);
        }
    }
}
