/*
 * Shows why a KYC submission was rejected, filling the rejected items and the reason from a server
 * packet. On Next it either warns users with no active membership or reopens the identity
 * verification popup, then closes itself.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class KYCReasonForRejectionPopup : FullPopupMonoBehaviour
    {
		[SerializeField]
		Text _items_text;
		[SerializeField]
		Text _reason_text;

		[SerializeField]
		private Button _nextButton;
		
		public void DispReason(ProfileMessages.P_Profile_KYC_Reject_Info_RES packet)
		{

			// Items are joined with a comma and a space, so ["photo","address"] becomes "photo,
			// address".
			_items_text.text = string.Join(", ", (IEnumerable<string>)packet.reject_items.ToArray());
			_reason_text.text = packet.reject_reason;
		}
        protected override void Awake()
        {
            base.Awake();
            
            _nextButton.onClick.AddListener(OnClickNext);
        }
        public override PopupType2 PopupType => PopupType2.KYCReasonForRejection;
        
		void OnClickNext()
		{
			if (Singleton2<UserAccount>.Instance.GetActiveMembership() == TicketTier.none)
			{
				Singleton2<PopupManager3>.Instance.OpenWithCallback(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_status"), MessageBoxKind.Warning, -1L);
			}
			else
			{
				Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(false);
			}

			// Runs after either branch, so this popup closes even when the warning is shown.
			OnClickClose();
		}
    }
}
