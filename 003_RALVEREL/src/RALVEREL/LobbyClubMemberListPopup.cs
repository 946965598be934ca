using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// The club member popup (PopupType2.ClubMember) that holds the applicant list panel.
    /// </summary>
    public class LobbyClubMemberListPopup : FullPopupMonoBehaviour
    {
        [SerializeField]
        private LobbyClubMemberListApplicationPanel _applicationPanel;

        public override PopupType2 PopupType => PopupType2.ClubMember;

        public void CancelAutoApprove()
        {
            _applicationPanel.CancelAutoApprove();
        }
    }
}
