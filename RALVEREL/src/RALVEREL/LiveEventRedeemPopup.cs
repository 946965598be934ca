/*
 * Full-screen popup for a live-event redeem flow that switches between a confirm panel and a
 * complete panel. ShowPopup reads brand, amount, email and nickname from the popup parameters. It
 * seeds both panels, loads a header image for the brand and opens the confirm panel. When a
 * registration response or either redeem response reaches ResDataInfo, the complete panel gets the
 * email from that response and replaces the confirm panel.
 */
using Loxodon.Framework.Services;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using tortenia;

namespace RALVEREL
{
	public class LiveEventRedeemPopup : FullPopupMonoBehaviour
	{
		[SerializeField]
		private LiveEventRedeemConfirmPanel _confirmPanel;

		[SerializeField]
		private LiveEventRedeemCompletePanel _completePanel;

		[SerializeField]
		private Image _topImage;

		private BaseView _panel;


		public override PopupType2 PopupType
		{
			get
			{
				return PopupType2.LiveEventRedeemPopup;
			}
		}

		public override void ResDataInfo(pk_encoder encoder)
		{
			base.ResDataInfo(encoder);
			// Each response type is tried in turn, and the first match shows the complete panel
			// and returns. Any other packet gets only the base handling.
			LiveTourPackets.P_Live_Tour_Register_RALVEREL_RES p_Live_Tour_Register_RALVEREL_RES = encoder as LiveTourPackets.P_Live_Tour_Register_RALVEREL_RES;
			if (p_Live_Tour_Register_RALVEREL_RES != null)
			{
				ShowCompletePanel(p_Live_Tour_Register_RALVEREL_RES.email);
				return;
			}
			LiveTourPackets.P_Live_Tour_Redeem_Luxonpay_RES p_Live_Tour_Redeem_Luxonpay_RES = encoder as LiveTourPackets.P_Live_Tour_Redeem_Luxonpay_RES;
			if (p_Live_Tour_Redeem_Luxonpay_RES != null)
			{
				ShowCompletePanel(p_Live_Tour_Redeem_Luxonpay_RES.email);
				return;
			}
			LiveTourPackets.P_Live_Tour_Redeem_Amazon_RES p_Live_Tour_Redeem_Amazon_RES = encoder as LiveTourPackets.P_Live_Tour_Redeem_Amazon_RES;
			if (p_Live_Tour_Redeem_Amazon_RES != null)
			{
				ShowCompletePanel(p_Live_Tour_Redeem_Amazon_RES.email);
				return;
			}
		}


		private void ShowPanel(int msgId)
		{
			// The current panel is hidden first so that only one is active. An id of 0 selects
			// confirm and any other id selects complete.
			if (_panel != null)
			{
				_panel.gameObject.SetActive(false);
			}
			if (msgId == 0)
			{
				_panel = _confirmPanel;
			}
			else
			{
				_panel = _completePanel;
			}
			_panel.gameObject.SetActive(true);
			_panel.Enter();
		}

		private void ShowCompletePanel(string email)
		{
			_completePanel.SetEmail(email);
			ShowPanel(1);
		}

		public override bool ShowPopup()
		{
			RectTransform component = base.transform.GetComponent<RectTransform>();
			if (component != null)
			{
				UiTextHelpers.ResetOffsets(component);
			}
			PaymentProvider brand = (PaymentProvider)_vParam.Get("brand");
			long extra_item_amount = _vParam.GetLong("amount");
			string dest_email = _vParam.GetText("email");
			string dest_nickname2 = _vParam.GetText("nickname");
			_confirmPanel.InitData(brand, extra_item_amount, dest_email, dest_nickname2);
			_completePanel.InitData(brand, extra_item_amount, dest_email);
			// The bundle name and the sprite name both come from the brand's name: a brand named X
			// loads sprite BG_Detail_X from bundle X.
			_topImage.sprite = Singleton2<AssetBundleManager>.Instance.LoadSprite(brand.ToString(), "BG_Detail_" + brand.ToString());
			ShowPanel(0);
			return true;
		}
	}
}
