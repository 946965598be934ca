/*
 * Shows one club that has applied to join a union and lets the user approve or deny it. SetDisp
 * copies the applicant's club data into whichever image and text widgets are assigned, and caches
 * both the own club number and the applicant's club number. The two button handlers send those
 * cached numbers with true for approve or false for deny. SetDisp must run before a tap for the
 * request to carry the intended clubs, because both numbers stay 0 until then.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubUnionApplicantsItem : MonoBehaviour
    {
        [SerializeField] private Button _deniedButton; // 拒否ボタン

        [SerializeField] private Button _approveButton; // 承認ボタン

        [SerializeField] private UIClub _clubImg; //ユニオン画像

        [SerializeField] private Text _clubNameText; // ユニオン名

        [SerializeField] private Text _clubIdText; // ユニオンID

        [SerializeField] private Text _clubMasterNameText; // ユニオンリーダー名

        [SerializeField] private Text _clubUserCountText; // ユニオン会員数

        /// <summary>
        /// Taken from the applicant data's clubNo and sent as the first argument of every approve
        /// or deny request.
        /// </summary>
        private int _clubNo; //自クラブナンバー
        private int _targetClubNo; //相手クラブナンバー

        private void Start()
        {
            _deniedButton.onClick.AddListener(OnTappedBanButtonButton);
            _approveButton.onClick.AddListener(OnTappedApproveButton);
        }

        public void SetDisp(LobbyClubUnionApplicantsScroll.ApplicantData sData)
        {
            // A null entry leaves the fields untouched, so a reused row keeps the previous
            // applicant's numbers for its buttons.
            if (sData == null)
            {
                return;
            }

            _clubNo = sData.clubNo;
            _targetClubNo = sData.data.club_no;

            ClubPackets.P_Union_Applicant_Club data = sData.data;

            // Each widget is checked first, so a row with unassigned references still fills in the
            // rest.
            if (UnityExtensions.IsValid(_clubImg))
            {
                _clubImg.SetClubImg(data.club_no,data.club_img);
                _clubImg.SetMembershipGrade(data.membership_level);
            }

            if (_clubNameText)
            {
                _clubNameText.text = data.club_name;
            }

            if (_clubIdText)
            {
                _clubIdText.text = NumberFormatting.FormatMemberId(data.club_id, null);
            }

            if (_clubMasterNameText)
            {
                // The master nickname is followed by the formatted master user ID in smaller grey
                // rich text.
                _clubMasterNameText.text = String.Format(
                    "{0} <size=20><color=#7f8084>{1}</color></size>", 
                    data.master_nickname,
                    NumberFormatting.FormatMemberId(data.master_user_id, null)
                    );
            }

            if (_clubUserCountText)
            {
                _clubUserCountText.text = NumberFormatting.FormatGrouped(data.member_cnt);
            }
        }

        /// <summary>
        /// 拒否ボタン押下
        /// </summary>
        private void OnTappedBanButtonButton()
        {
            NetworkHub.Sender.ApproveClubUnionApplicant(_clubNo, _targetClubNo, false);
        }

        /// <summary>
        /// 承認ボタン押下
        /// </summary>
        private void OnTappedApproveButton()
        {
            NetworkHub.Sender.ApproveClubUnionApplicant(_clubNo, _targetClubNo, true);
        }
    }
}
