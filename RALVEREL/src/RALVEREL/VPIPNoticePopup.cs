/*
 * A notice popup that, when shown, reads the seat index, the required VPIP value and the hand
 * threshold from its parameters and fills two texts. On close it passes the seat index to the
 * callback supplied in those parameters.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class VPIPNoticePopup : CenterHorizonPopupMonoBehaviour
	{
		public delegate void VipNoticeCallback(int dispIndex);

		[SerializeField] Text _Required_vip_text;
		[SerializeField] Text _hand_threshold_text;

		private VipNoticeCallback _callback_vpip_notice;

		/// <summary>
		/// Stays -1 until ShowPopup runs, and that is what the callback receives if the popup
		/// closes before then.
		/// </summary>
		private int _displayIndex = -1;

		public override bool ShowPopup()
		{
			base.ShowPopup();

			_displayIndex = (int)_vParam.Get("display_seat_idx");
			_Required_vip_text.text = NumberFormatting.MakeVPIPStr((ushort) (int)_vParam.Get("restrict_vpip_bps"));
			_hand_threshold_text.text =
				string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_hands2"), (int)_vParam.Get("restrict_vpip_hand"));

			_callback_vpip_notice = (VipNoticeCallback) _vParam.Get<object>("callback");

			return true;
		}

		public override PopupType2 PopupType
		{
			get { return PopupType2.VPIPNoticePopup; }
		}

		public override void OnClickClose()
		{
			base.OnClickClose();

			// The callback runs after the base close, and only if one was supplied.
			if (_callback_vpip_notice != null)
				_callback_vpip_notice(_displayIndex);
		}
	}
}
