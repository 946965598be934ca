/*
 * Fills a full-screen popup with the player's checked membership tier and expiry time, and on
 * confirm closes itself and opens the membership purchase popup. ShowPopup chooses one of two
 * colour and sprite sets. The platinum set is used when the checked tier equals
 * TicketTier.platinum, and the standard set for any other tier. The chosen text colour is also put
 * into the localized guide message, as an RGB hex string next to the formatted expiry date. Start
 * wires the confirm button, and OnClickConfirm passes five boolean flags from _vParam to the
 * purchase popup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL {
	public class GetMemberShipCheckPopup : FullPopupMonoBehaviour {
		[SerializeField] private Button _confirmButton;
		[SerializeField] private Image _bgImage;
		[SerializeField] private Image _memberShipImage;
		[SerializeField] private Image _memberShipShadowImage;
		[SerializeField] private Text _expiryDateText;
		[SerializeField] private Text _descText;

		[Space(10f)]
		[SerializeField] private Color _platinumBgColor;

		[SerializeField] private Color _platinumTextColor;
		[SerializeField] private Color _platinumShadowColor;

		[SerializeField] private Sprite _platinumSprite;

		[Space(10f)]
		[SerializeField] private Color _standardBgColor;

		[SerializeField] private Color _standardTextColor;
		[SerializeField] private Color _standardShadowColor;
		[SerializeField] private Sprite _standardSprite;

		public override bool ShowPopup() {
			var rootRectTransform = transform.GetComponent<RectTransform>();
			if (rootRectTransform == null) {
			}
			else {
				UiTextHelpers.ResetOffsets(rootRectTransform);
			}

			// Each of the four values below comes from the same comparison, so any tier other than
			// platinum falls back to the whole standard set.
			var membershipType = MembershipStatus.GetMembershipChecked();
			var bgColor = membershipType == TicketTier.platinum ? _platinumBgColor : _standardBgColor;
			var textColor = membershipType == TicketTier.platinum ? _platinumTextColor : _standardTextColor;
			var shadowColor = membershipType == TicketTier.platinum ? _platinumShadowColor : _standardShadowColor;
			var imageSprite = membershipType == TicketTier.platinum ? _platinumSprite : _standardSprite;
			_bgImage.color = bgColor;
			_memberShipShadowImage.color = shadowColor;
			_memberShipImage.sprite = imageSprite;
			var dateSeconds = MembershipStatus.GetExpireDate();
			_expiryDateText.text = TimeHelpers.FormatUnixDateHourMinute(dateSeconds);
			_expiryDateText.color = textColor;
			// The guide template gets two arguments: {0} is the full date with year, and {1} is
			// the text colour as six hex digits without a leading '#', as
			// ColorUtility.ToHtmlStringRGB returns it.
			_descText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_membership_guide"), TimeHelpers.FormatUnixFullDateYear(dateSeconds),
				ColorUtility.ToHtmlStringRGB(textColor));

			_confirmButton.GetComponentInChildren<Text>().text = Singleton2<LocalizationManager>.Instance.Translate("brn_confirm");
			return true;
		}

		protected override void Start() {
			base.Start();
			_confirmButton.onClick.AddListener(this.OnClickConfirm);
		}

		public void OnClickConfirm() {
			// Closes this popup first, then passes five flags from this popup's parameters, in
			// this order, to the purchase popup.
			OnClickClose();

			Singleton2<PopupManager3>.Instance.ShowGetMemberShipBuyPopup(_vParam.IsTrue("isBraintreeOfPsp"), _vParam.IsTrue("isXsollaOfSbsc"), _vParam.IsTrue("is_unable_purchase"),
				_vParam.IsTrue("isDownReserve"), _vParam.IsTrue("canNoMoreUpDownForPC"));
		}

		public override PopupType2 PopupType => PopupType2.GetMemberShipCheckPopup;
	}
}
