/*
 * Shows one club applicant and sends that applicant's approve or reject decision. SetDisp copies
 * the club and user numbers from the model into fields, and the two button handlers, wired once in
 * Start, send them through NetworkHub.Sender, so a tap acts on the last model that SetDisp
 * accepted.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// One applicant row of the club member application list: who applied, their message and
    /// referrer, with approve and reject buttons for that one user.
    /// </summary>
    public class LobbyClubMemberListApplicationItem : MonoBehaviour
    {
        [SerializeField] private Button _rejectButton;

        [SerializeField] private Button _approveButton;

        [SerializeField] private UIAvatar _avatarUi;

        [SerializeField] private Text _nicknameText;

        [SerializeField] private Text _userIdText;

        [SerializeField] private Text _messageText;

        [SerializeField] private Text _referrerText;

        /// <summary>
        /// Both default to 0 until SetDisp succeeds, so a tap before then sends club 0 and user 0.
        /// </summary>
        private int _clubNo;
        private long _targetUserNo;

        private void Start()
        {
            _rejectButton.onClick.AddListener(OnTappedRejectButton);
            _approveButton.onClick.AddListener(OnTappedApproveButton);
        }

        public void SetDisp(LobbyClubMemberListApplicationScroll.ClubApplicantModel model)
        {
            // An early return leaves the previous applicant's numbers and texts in place.
            if (model == null || model.data == null)
            {
                return;
            }

            _clubNo = model.clubNo;
            PokerPackets2.P_Other_User_Data requester = model.data.requester;
            _targetUserNo = requester.user_no;

            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetProfileImage(new ProfileImage(requester, requester.user_membership));
            }

            // Unity's bool conversion treats an unassigned or destroyed Text as false, so each
            // label is optional on the prefab.
            if (_nicknameText)
            {
                _nicknameText.text = requester.nickname;
            }

            if (_userIdText)
            {
                _userIdText.text = NumberFormatting.FormatMemberId(requester.user_id, null);
            }

            if (_messageText)
            {
                _messageText.text = model.data.message;
            }

            if (_referrerText)
            {
                _referrerText.text = model.data.referrer_nickname;
            }
        }

        /// <summary>
        /// Nothing here disables the buttons or removes the row, so repeated taps send repeated
        /// requests.
        /// </summary>
        private void OnTappedRejectButton()
        {
            NetworkHub.Sender.ApproveClubApplicant(_clubNo, _targetUserNo, ReviewDecision.reject);
        }

        private void OnTappedApproveButton()
        {
            NetworkHub.Sender.ApproveClubApplicant(_clubNo, _targetUserNo, ReviewDecision.approve);
        }
    }
}
