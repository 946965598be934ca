/*
 * Shows one union in a union list and lets the user apply to join it. SetDisp caches a union
 * number from the row's list position and the club number, fills in the assigned widgets, and then
 * shows either a joined label or an apply button. Tapping the apply button sends a join request
 * with the cached numbers and then raises OnApplyJoiningActionEvent so the owner can react.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubUnionListItem : MonoBehaviour
    {
        [SerializeField] private UIClub _clubImg;
        [SerializeField] private Text _clubNameText;
        [SerializeField] private Text _clubIdText;
        [SerializeField] private Text _clubMasterNameText;
        [SerializeField] private Text _clubUserCountText;
        [SerializeField] private Text _joinedText;
        [SerializeField] private Button _applyJoiningButton;
        private int _unionNo;
        private int _clubNo;

        /// <summary>
        /// Raised after the join request has been sent, and carries no arguments.
        /// </summary>
        public event Action OnApplyJoiningActionEvent;
        
        public void SetDisp(LobbyClubUnionListScroll.SData sData)
        {
            if (sData == null)
            {
                return;
            }

            var unionData = sData.data;

            // The union number is the 1-based list position, so index 0 gives union 1 and index 4
            // gives union 5.
            _unionNo = sData.index + 1;
            _clubNo = unionData.club_no;
            if (UnityExtensions.IsValid(_clubImg))
            {
                _clubImg.SetClubImg(unionData.club_no,unionData.club_img);
                _clubImg.SetMembershipGrade(unionData.membership_level);
            }

            if (_clubNameText)
            {
                _clubNameText.text = unionData.club_name;
            }

            if (_clubIdText)
            {
                _clubIdText.text = NumberFormatting.FormatMemberId(unionData.club_id, null);
            }

            if (_clubMasterNameText)
            {
                _clubMasterNameText.text = String.Format(
                    "{0} <size=20><color=\"#7f8084\">{1}</color></size>",
                    unionData.master_nickname,
                    NumberFormatting.FormatMemberId(unionData.master_user_id, null)
                    );
            }

            if (_clubUserCountText)
            {
                // The member count is shown raw with the 名 suffix, so 1200 gives "1200名" with no
                // digit grouping.
                _clubUserCountText.text = $"{unionData.member_cnt}名";
            }

            // An existing membership and a pending application both show the joined label instead
            // of the button.
            SetApplyJoiningButtonAppearance(unionData.is_union_join|| unionData.is_apply_join);
        }

        /// <summary>
        /// 参加申請ボタンの表示制御
        /// </summary>
        /// <param name="isJoin">true:参加 false:未参加</param>
        private void SetApplyJoiningButtonAppearance(bool isJoin)
        {
            // Listeners are cleared on every call, so a reused row never stacks handlers and a tap
            // sends at most one request.
            _applyJoiningButton.onClick.RemoveAllListeners();
            
            if (isJoin)
            {
                UnityExtensions.SetActiveIfChanged(_joinedText.gameObject, true);
                UnityExtensions.SetActiveIfChanged(_applyJoiningButton.gameObject, false);
            }
            else
            {
                UnityExtensions.SetActiveIfChanged(_joinedText.gameObject, false);
                UnityExtensions.SetActiveIfChanged(_applyJoiningButton.gameObject, true);
                _applyJoiningButton.onClick.AddListener(OnTappedApplyJoiningButton);
            }
        }
        
        private void OnTappedApplyJoiningButton()
        {
            // Sends the numbers cached by the last SetDisp that was given data.
            NetworkHub.Sender.JoinClubUnion(_clubNo, _unionNo);
            OnApplyJoiningActionEvent?.Invoke();
        }
    }
}
