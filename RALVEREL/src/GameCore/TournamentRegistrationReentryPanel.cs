/*
 * Fills a tournament re-entry confirmation panel from a pre-registration reply: balance, total
 * cost, starting chips, entry count and ticket state. Init and every other *WithName method run
 * base Init with the count, then write the truncated name when the text component is valid.
 * ResDataInfo picks out the pre-registration packet and hands it to SettingReentryInfo. That
 * method keeps the packet and decides whether the confirm button can be pressed.
 */
using tortenia;
using static LiveTourPackets;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class TournamentRegistrationReentryPanel : BaseView
	{
		[SerializeField]
		private Button _confirmButton;

		[SerializeField]
		private Text _reentryNameText;

		[SerializeField]
		private Text _reentryAvailableBalanceTitleText;

		[SerializeField]
		private Text _reentryAvailableBalanceText;

		[SerializeField]
		private Text _reentryBuyInText;

		[SerializeField]
		private Text _reentryStartingChipsText;

		[SerializeField]
		private Text _reentryInfoText;

		[SerializeField]
		private Text _ticketCountText;

		[SerializeField]
		private GameObject _ticketGo;

		/// <summary>
		/// Holds the last pre-registration reply shown. It is replaced on each SettingReentryInfo
		/// call.
		/// </summary>
		private P_MTT_Registration_Before_RES _pk;

		public void Init(int reentryCount, string name)
		{
			base.Init(reentryCount);
			// When IsValid reports false, only base Init runs and the name label keeps its
			// previous text.
			if (UnityExtensions.IsValid(_reentryNameText))
			{
				UiTextHelpers.SetTextTruncated(_reentryNameText, name);
			}
		}

		public void ResetWithName(int reentryCount, string name)
		{
			base.Init(reentryCount);
			if (UnityExtensions.IsValid(_reentryNameText))
			{
				UiTextHelpers.SetTextTruncated(_reentryNameText, name);
			}
		}

		public override void ResDataInfo(pk_encoder res)
		{
			base.ResDataInfo(res);
			// Any other packet type goes only to the base and leaves the displayed values
			// unchanged.
			P_MTT_Registration_Before_RES p_MTT_Registration_Before_RES = res as P_MTT_Registration_Before_RES;
			if (p_MTT_Registration_Before_RES != null)
			{
				SettingReentryInfo(p_MTT_Registration_Before_RES);
			}
		}

		public void RefreshWithName(int reentryCount, string name)
		{
			base.Init(reentryCount);
			if (UnityExtensions.IsValid(_reentryNameText))
			{
				UiTextHelpers.SetTextTruncated(_reentryNameText, name);
			}
		}

		private void SettingReentryInfo(P_MTT_Registration_Before_RES resPacket)
		{
			_pk = resPacket;
			// One re-entry costs buy-in plus fee plus bounty chips, for example 100 + 10 + 20 =
			// 130. This sum is what the buy-in text shows.
			long num = _pk.buyin + _pk.Fee + _pk.bounty_chip;
			_reentryAvailableBalanceTitleText.text = Singleton2<LocalizationManager>.Instance.Translate("label_available_balance");
			_reentryAvailableBalanceText.text = NumberFormatting.FormatClubChip(_pk.club_no, _pk.club_balance, ScalingMode.Auto);
			_reentryBuyInText.text = NumberFormatting.FormatClubChip(_pk.club_no, num, ScalingMode.Auto);
			// The button is disabled only when the balance cannot cover the cost and no ticket is
			// held. A balance of 120 against 130 with 0 tickets disables it; 1 ticket, or a
			// balance of 130, keeps it enabled.
			bool flag = _pk.club_balance < num && resPacket.ticket_cnt == 0;
			_confirmButton.interactable = !flag;
			Text reentryInfoText = _reentryInfoText;
			string format = Singleton2<LocalizationManager>.Instance.Translate("label_reentry_count");
			int last_entry_no = _pk.last_entry_no;
			object arg;
			// A re_entry_cnt of 255 shows the unlimited label, and any other value is printed as a
			// number. Either one fills the second placeholder, after last_entry_no.
			if (255 == _pk.re_entry_cnt)
			{
				arg = Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited");
			}
			else
			{
				int reEntryCount = _pk.re_entry_cnt;
				arg = reEntryCount.ToString();
			}
			reentryInfoText.text = string.Format(format, last_entry_no, arg);
			_reentryStartingChipsText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_chips"), NumberFormatting.FormatGroupedLong(_pk.start_chip));
			// For tables that IsSngTable reports as SNG, the ticket row (the parent of the count
			// text) is hidden and the method stops. The ticket text, colour and icon then keep
			// whatever they held before.
			if (PokerGameExtensions.IsSngTable(_pk.SiNumber))
			{
				_ticketCountText.transform.parent.gameObject.SetActive(false);
				return;
			}
			// With no tickets the count shows a prompt in grey (0.6 on each channel) and the
			// ticket icon is hidden. Otherwise the count appears in white.
			_ticketCountText.color = ((resPacket.ticket_cnt == 0) ? new Color(0.6f, 0.6f, 0.6f) : Color.white);
			_ticketCountText.text = (resPacket.ticket_cnt == 0) ? Singleton2<LocalizationManager>.Instance.Translate("msg_get_tickets") : string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_x_tickets"), resPacket.ticket_cnt);
			_ticketGo.SetActive(resPacket.ticket_cnt > 0);
			// The row is shown again here because an earlier SNG reply may have hidden it.
			_ticketCountText.transform.parent.gameObject.SetActive(true);
		}

		public void ShowWithName(int reentryCount, string name)
		{
			base.Init(reentryCount);
			if (UnityExtensions.IsValid(_reentryNameText))
			{
				UiTextHelpers.SetTextTruncated(_reentryNameText, name);
			}
		}

		public void SetupWithName(int reentryCount, string name)
		{
			base.Init(reentryCount);
			if (UnityExtensions.IsValid(_reentryNameText))
			{
				UiTextHelpers.SetTextTruncated(_reentryNameText, name);
			}
		}

		public void BindWithName(int reentryCount, string name)
		{
			base.Init(reentryCount);
			if (UnityExtensions.IsValid(_reentryNameText))
			{
				UiTextHelpers.SetTextTruncated(_reentryNameText, name);
			}
		}

		public void ApplyWithName(int reentryCount, string name)
		{
			base.Init(reentryCount);
			if (UnityExtensions.IsValid(_reentryNameText))
			{
				UiTextHelpers.SetTextTruncated(_reentryNameText, name);
			}
		}

		public void PrepareWithName(int reentryCount, string name)
		{
			base.Init(reentryCount);
			if (UnityExtensions.IsValid(_reentryNameText))
			{
				UiTextHelpers.SetTextTruncated(_reentryNameText, name);
			}
		}

		public void LoadWithName(int reentryCount, string name)
		{
			base.Init(reentryCount);
			if (UnityExtensions.IsValid(_reentryNameText))
			{
				UiTextHelpers.SetTextTruncated(_reentryNameText, name);
			}
		}

		public void UpdateWithName(int reentryCount, string name)
		{
			base.Init(reentryCount);
			if (UnityExtensions.IsValid(_reentryNameText))
			{
				UiTextHelpers.SetTextTruncated(_reentryNameText, name);
			}
		}

		public void ConfigureWithName(int reentryCount, string name)
		{
			base.Init(reentryCount);
			if (UnityExtensions.IsValid(_reentryNameText))
			{
				UiTextHelpers.SetTextTruncated(_reentryNameText, name);
			}
		}

		public void ReloadWithName(int reentryCount, string name)
		{
			base.Init(reentryCount);
			if (UnityExtensions.IsValid(_reentryNameText))
			{
				UiTextHelpers.SetTextTruncated(_reentryNameText, name);
			}
		}
	}
}
