/*
 * Shows a notice that a club membership has expired and sends the user on to that club's
 * membership popup. ShowPopup must run first: it reads the club number from _vParam and fills the
 * text from ClubLobbyManager. Every button handler except OnClickClose closes this popup and then
 * opens the membership popup for that club number. OnClickClose only closes the popup. Some
 * handlers pass true to ClosePopup while others pass false, but all of them target the same club.
 */
using RALVEREL;
using Loxodon.Framework.Observables;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{ 
public class MemberShipExpireAlert_Popup : BasePopupMonoBehaviour
    {
        [SerializeField] private Text _content_text;

        public void OnGoToClubPressed()
        {
            ClosePopup(false);
            Singleton2<PopupManager3>.Instance.OpenMembershipPopup(_club_no);
        }

        public void OnGoToClubCancelPressed()
        {
            ClosePopup(false);
            Singleton2<PopupManager3>.Instance.OpenMembershipPopup(_club_no);
        }

        public void OnGoToClubConfirmPressed()
        {
            ClosePopup(true);
            Singleton2<PopupManager3>.Instance.OpenMembershipPopup(_club_no);
        }

        /// <summary>popup type</summary>
        public override PopupType2 PopupType => PopupType2.MemberShip_Expire_Alert;

        public void OnClickConfirm()
        {
            ClosePopup(false);
            Singleton2<PopupManager3>.Instance.OpenMembershipPopup(_club_no);
        }

        public void OnGoToClubCloseAllPressed()
        {
            ClosePopup(true);
            Singleton2<PopupManager3>.Instance.OpenMembershipPopup(_club_no);
        }

        public override void OnClickClose()
        {
            ClosePopup(false);
        }

        public void OnGoToClubSecondaryPressed()
        {
            ClosePopup(false);
            Singleton2<PopupManager3>.Instance.OpenMembershipPopup(_club_no);
        }

        public void OnGoToClubTertiaryPressed()
        {
            ClosePopup(false);
            Singleton2<PopupManager3>.Instance.OpenMembershipPopup(_club_no);
        }

        public override bool ShowPopup()
        {
            // Offsets are reset only when the popup has a RectTransform, before the content is
            // filled in.
            RectTransform _rect = transform.GetComponent<RectTransform>();
            if (_rect != null)
            {
                UiTextHelpers.ResetOffsets(_rect);
            }

            // GetClubNo is given 0 as its second argument.
            _club_no = BundleExtensions.GetClubNo(_vParam, 0);
            _content_text.text = Singleton2<ClubLobbyManager>.Instance.GetExpiredNoticeString(_club_no);

            return (true);
        }

        public void OnGoToClubAlternatePressed()
        {
            ClosePopup(false);
            Singleton2<PopupManager3>.Instance.OpenMembershipPopup(_club_no);
        }

        /// <summary>
        /// Stays -1 until ShowPopup sets it, so handlers called before that pass -1 to
        /// OpenMembershipPopup.
        /// </summary>
        int _club_no = -1;

        public void OnGoToClubFinalPressed()
        {
            ClosePopup(true);
            Singleton2<PopupManager3>.Instance.OpenMembershipPopup(_club_no);
        }
    }
}
