/*
 * Runs a three-step redeem flow (input, check, complete) inside one popup and shows one panel at a
 * time. ShowPopup resets all three panels and opens the input page, and server replies then arrive
 * through ResDataInfo. A pre-redeem reply passes membership and identity-review checks before the
 * check page opens. A redeem reply opens the complete page unless its error code calls for a
 * verification or membership prompt. Every reply is also forwarded to whichever panel is current.
 */
using tortenia;
using static LiveTourPackets;
using static ProfileMessages;
using UnityEngine;

namespace RALVEREL
{
	public class TDollarHistoryRedeemPopup : FullPopupMonoBehaviour
	{
		private enum State
		{
			Input,
			Check,
			Complete
		}

		[SerializeField]
		private TDollarHistoryRedeemInputPanel _inputPanel;

		[SerializeField]
		private TDollarHistoryRedeemCheckPanel _checkPanel;

		[SerializeField]
		private TDollarHistoryRedeemCompletePanel _completePanel;

		/// <summary>
		/// The panel currently shown. It is null until the first SetPage call, so the null checks
		/// below cover the very first switch and any reply that arrives before ShowPopup.
		/// </summary>
		private BaseView _panel;

		private long _selectAmount;

		public override PopupType2 PopupType => PopupType2.TDollarHistoryRedeemPopup;

		private void ShowNextPopupAfterReq(P_Live_Tour_Redeem_Before_RES resPacket)
		{
			// Any relay_client_val other than 100 ends handling here, with no prompt and no page
			// change.
			if (resPacket.relay_client_val != 100)
			{
				return;
			}
			string localizedText = Singleton2<LocalizationManager>.Instance.Translate("title_td_redeem");
			// Membership is checked before the review state, so a user with no active membership
			// gets the membership prompt whatever kyc_state holds.
			if (Singleton2<UserAccount>.Instance.GetActiveMembership() == 0)
			{
				Singleton2<PopupManager3>.Instance.ShowMembershipRequired(localizedText);
				return;
			}
			switch (resPacket.kyc_state)
			{
			case ReviewStatus.review:
				Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, localizedText, Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_pending"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", null, null, SizeCategory.Small, PopupCode.Common);
				break;
			case ReviewStatus.none:
			case ReviewStatus.reject:
				Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, localizedText, Singleton2<LocalizationManager>.Instance.Translate("msg_not_verified"), Singleton2<LocalizationManager>.Instance.Translate("btn_verify_id"), null, delegate(YesNoUnknown code, object data)
				{
					if (code == YesNoUnknown.Yes)
					{
						Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(false);
					}
				}, null, SizeCategory.Small, PopupCode.Common);
				break;
			default:
				// The check panel takes the amount chosen on the input panel. It is set before
				// SetPage, so the amount is already in place when Enter runs on that panel.
				_checkPanel.SetAmount(_inputPanel.SelectAmount);
				SetPage(State.Check);
				break;
			}
		}

		public override bool ShowPopup()
		{
			RectTransform component = transform.GetComponent<RectTransform>();
			if ((object)component != null)
			{
				UiTextHelpers.ResetOffsets(component);
			}
			_inputPanel.Init(0);
			_checkPanel.Init(0);
			_completePanel.Init(0);
			SetPage(State.Input);
			return base.ShowPopup();
		}

		public override void ResDataInfo(pk_encoder res)
		{
			base.ResDataInfo(res);
			P_Live_Tour_Redeem_Before_RES p_Live_Tour_Redeem_Before_RES = res as P_Live_Tour_Redeem_Before_RES;
			P_ME_TDollar_Redeem_RES p_ME_TDollar_Redeem_RES;
			if (p_Live_Tour_Redeem_Before_RES != null)
			{
				ShowNextPopupAfterReq(p_Live_Tour_Redeem_Before_RES);
			}
			else
			{
				p_ME_TDollar_Redeem_RES = res as P_ME_TDollar_Redeem_RES;
				if (p_ME_TDollar_Redeem_RES != null)
				{
					ProcessAfterReq(p_ME_TDollar_Redeem_RES);
				}
			}
			// Forwarding comes after the handlers above, so when a reply has switched pages, the
			// new panel receives it rather than the old one.
			if (_panel != null)
			{
				_panel.ResDataInfo(res);
			}
		}

		private void SetPage(State state)
		{
			// Hides the outgoing panel. Because every switch passes through here, this method
			// leaves at most one of the three panels active.
			if (_panel != null)
			{
				_panel.gameObject.SetActive(false);
			}
			switch (state)
			{
			case State.Input:
				_panel = _inputPanel;
				break;
			case State.Check:
				_panel = _checkPanel;
				break;
			case State.Complete:
				_panel = _completePanel;
				break;
			}
			_panel.gameObject.SetActive(true);
			_panel.Enter();
		}

		private void ProcessAfterReq(P_ME_TDollar_Redeem_RES resPacket)
		{
			ErrorCode2 err_cd = resPacket.err_cd;
			// no_error_value_1 leads to the identity-verification prompt and no_error_value_2 to
			// the membership prompt. Any other code shows the complete page with tdollar_amount.
			if (err_cd == ErrorCode2.no_error_value_1)
			{
				Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_td_redeem"), Singleton2<LocalizationManager>.Instance.Translate("msg_not_verified"), Singleton2<LocalizationManager>.Instance.Translate("btn_verify_id"), null, delegate(YesNoUnknown returnCode, object a)
				{
					if (returnCode == YesNoUnknown.Yes)
					{
						Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(false);
					}
				}, null, SizeCategory.Small, PopupCode.Common);
			}
			else if (err_cd == ErrorCode2.no_error_value_2)
			{
				Singleton2<PopupManager3>.Instance.ShowMembershipRequired(Singleton2<LocalizationManager>.Instance.Translate("title_td_redeem"));
			}
			else
			{
				_completePanel.SetAmount(resPacket.tdollar_amount);
				SetPage(State.Complete);
			}
		}
	}
}
