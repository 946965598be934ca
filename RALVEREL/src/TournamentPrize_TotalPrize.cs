/*
 * Shows the prize part of a tournament reward notification: no prize, one currency amount, two
 * amounts side by side, a ticket, or, for club rewards, a target tournament panel with a button.
 * UpdateUI stores the notification for the button handler. It routes club_no above zero to
 * UpdateClubPrize and everything else to UpdatePublicPrize, and both of those branch first on
 * whether the group is None2. The Show helpers switch the shared prize, no-prize and ticket
 * objects, so the last helper called decides what is visible.
 */
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

public class TournamentPrize_TotalPrize : RALVEREL.UIMonoBehaviour
{
	[Header("Prize")]
	[SerializeField]
	private GameObject _prizeObj;

	[Header("Prize - Single")]
	[SerializeField]
	private GameObject _prizeSingleObj;
	[SerializeField]
	private GGMultiCurrency3 _prize;

	[Header("Prize - Double")]
	[SerializeField]
	private GameObject _prizeDoubleObj;
	[SerializeField]
	private GGMultiCurrency3[] _prizes;

	[Header("No Prize")]
	[SerializeField]
	private GameObject _noPrizeObj;

	[Header("Ticket")]
	[SerializeField]
	private GameObject _ticketObj;
	[SerializeField]
	private Text _ticketText;

	[Header("Target")]
	[SerializeField]
	private GameObject _targetObj;
	[SerializeField]
	private Text _targetText;
	[SerializeField]
	private Text _targetDescText;
	[SerializeField]
	private Button _targetButton;

	/// <summary>
	/// OnClickTarget reads the club number and first target tour of this stored notification.
	/// </summary>
	private TournamentPackets.P_TGM_Reward_NOTI _rewardNoti;

	/// <summary>
	/// Both overrides use the same text color and differ only in icon color.
	/// </summary>
	private GGMultiCurrency3.ColorStrings _ldollarOverride = new GGMultiCurrency3.ColorStrings { Text = "#FFF043", Icon = "#FFFFFF" };
	private GGMultiCurrency3.ColorStrings _defaultOverride = new GGMultiCurrency3.ColorStrings { Text = "#FFF043", Icon = "#D7AA3E" };

	/// <summary>
	/// Zero or negative club numbers count as public, the same split UpdateUI makes.
	/// </summary>
	private bool IsPublic
	{
		get { return _rewardNoti.club_no <= 0; }
	}

	private void Start()
	{
		_targetButton.onClick.AddListener(OnClickTarget);
	}

	public void UpdateUI(TournamentPackets.P_TGM_Reward_NOTI noti, CountryGroup group)
	{
		_rewardNoti = noti;
		if (_rewardNoti.club_no > 0)
		{
			UpdateClubPrize(noti, group);
			return;
		}
		UpdatePublicPrize(noti, group);
	}

	private GGMultiCurrency3.ColorStrings GetColorOverride(ItemKind currency)
	{
		// Currencies whose icon type is 0 get the white-icon override; all others get the default.
		return currency.ToIconType() == 0 ? _ldollarOverride : _defaultOverride;
	}

	private void ShowNoPrize()
	{
		UnityExtensions.SetActiveIfChanged(_prizeObj, false);
		_prize.SetActive(false);
		UnityExtensions.SetActiveIfChanged(_noPrizeObj, true);
	}

	private void ShowSinglePrize(TournamentPackets.P_TGM_Reward_NOTI noti, long amount)
	{
		UnityExtensions.SetActiveIfChanged(_prizeObj, true);
		// For auto_tour_register the prize object stays on, but its currency widget is hidden.
		_prize.SetActive(noti.prize_currency_ty != ItemKind.auto_tour_register);
		UnityExtensions.SetActiveIfChanged(_noPrizeObj, false);
		string text = CurrencyFactory.FormatAmount(noti.prize_currency_ty, noti.club_no, noti.prize_name, amount, false);
		_prize.SetSingleCurrency(noti.prize_currency_ty, text, false, "", true, false).ColorOverride(GetColorOverride(noti.prize_currency_ty));
	}

	private void ShowTicket(TournamentPackets.P_TGM_Reward_NOTI noti)
	{
		UnityExtensions.SetActiveIfChanged(_prizeObj, false);
		UnityExtensions.SetActiveIfChanged(_ticketObj, true);
		// Requires at least one target tour, whose name fills the translated ticket label.
		_ticketText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_ticket"), noti.target_tour[0].name);
	}

	private void UpdatePublicPrize(TournamentPackets.P_TGM_Reward_NOTI noti, CountryGroup group)
	{
		UnityExtensions.SetActiveIfChanged(_prizeSingleObj, true);
		UnityExtensions.SetActiveIfChanged(_prizeDoubleObj, false);

		// In None2 only prize_amount is shown; bounty and added amounts are left out.
		if (group == CountryGroup.None2)
		{
			if (noti.prize_currency_ty == ItemKind.none)
			{
				ShowNoPrize();
				return;
			}

			if (noti.is_ticket)
			{
				ShowTicket(noti);
				return;
			}

			ShowSinglePrize(noti, noti.prize_amount);
			return;
		}

		if (noti.prize_currency_ty != ItemKind.none)
		{
			// Folds the extras into one figure for tdollar, or when there are no extras. Example:
			// prize 1000, bounty 200 and added 0 in tdollar shows 1200.
			if (noti.prize_currency_ty == ItemKind.tdollar || (noti.bounty_prize <= 0L && noti.prize_added_amount <= 0L))
			{
				ShowSinglePrize(noti, noti.prize_amount + noti.bounty_prize + noti.prize_added_amount);
				return;
			}

			// Otherwise two widgets are shown, so _prizes needs at least two entries. Example:
			// prize 1000 in another currency with bounty 200 and added 50 shows 250 tdollar in
			// _prizes[0] and 1000 in _prizes[1].
			UnityExtensions.SetActiveIfChanged(_prizeSingleObj, false);
			UnityExtensions.SetActiveIfChanged(_prizeDoubleObj, true);
			UnityExtensions.SetActiveIfChanged(_prizeObj, true);
			UnityExtensions.SetActiveIfChanged(_noPrizeObj, false);

			string extraText = NumberFormatting.FormatSignedChips(noti.bounty_prize + noti.prize_added_amount, false, ScalingMode.NotScaled);
			_prizes[0].SetSingleCurrency(ItemKind.tdollar, extraText, false, "", true, false).ColorOverride(_ldollarOverride);

			string prizeText = CurrencyFactory.FormatAmount(noti.prize_currency_ty, noti.club_no, noti.prize_name, noti.prize_amount, false);
			_prizes[1].SetSingleCurrency(noti.prize_currency_ty, prizeText, false, "", true, false).ColorOverride(GetColorOverride(noti.prize_currency_ty));
			return;
		}

		// With no prize currency, a positive bounty is shown alone in tdollar and keeps the
		// widget's last color override.
		if (noti.bounty_prize > 0L)
		{
			UnityExtensions.SetActiveIfChanged(_prizeObj, true);
			_prize.SetActive(true);
			UnityExtensions.SetActiveIfChanged(_noPrizeObj, false);
			string bountyText = NumberFormatting.FormatSignedChips(noti.bounty_prize, false, ScalingMode.NotScaled);
			_prize.SetSingleCurrency(ItemKind.tdollar, bountyText, false, "", true, false);
			return;
		}

		ShowNoPrize();
	}

	private void UpdateClubPrize(TournamentPackets.P_TGM_Reward_NOTI noti, CountryGroup group)
	{
		UnityExtensions.SetActiveIfChanged(_prizeSingleObj, true);
		UnityExtensions.SetActiveIfChanged(_prizeDoubleObj, false);

		if (group == CountryGroup.None2)
		{
			if (noti.prize_currency_ty == ItemKind.none)
				ShowNoPrize();
			else if (noti.is_ticket)
				ShowTicket(noti);
			else
				ShowSinglePrize(noti, noti.prize_amount);
		}
		else if (noti.prize_currency_ty != ItemKind.none)
		{
			// Club prizes add the bounty but not prize_added_amount; example: 1000 plus a 200
			// bounty shows 1200.
			ShowSinglePrize(noti, noti.prize_amount + noti.bounty_prize);
		}
		else if (noti.bounty_prize > 0L)
		{
			UnityExtensions.SetActiveIfChanged(_prizeObj, true);
			_prize.SetActive(true);
			UnityExtensions.SetActiveIfChanged(_noPrizeObj, false);
			string bountyText = CurrencyFactory.FormatAmount(ItemKind.club_chip, noti.club_no, noti.prize_name, noti.bounty_prize, false);
			_prize.SetSingleCurrency(ItemKind.club_chip, bountyText, false, "", true, false).ColorOverride(GetColorOverride(ItemKind.club_chip));
		}
		else
		{
			ShowNoPrize();
		}

		// A single target tour overrides the prize display chosen above and shows the target panel
		// instead. Ticket rewards, and rewards with no targets or several, hide the panel.
		if (!noti.is_ticket && noti.target_tour != null && noti.target_tour.Count == 1)
		{
			UnityExtensions.SetActiveIfChanged(_prizeObj, false);
			_prize.SetActive(false);
			UnityExtensions.SetActiveIfChanged(_noPrizeObj, false);
			UnityExtensions.SetActiveIfChanged(_targetObj, true);
			_targetText.text = UiTextHelpers.TruncateWithPostfix(_targetText.GetComponentInParent<Text>(), noti.target_tour[0].name, "...");
			UnityExtensions.SetActiveIfChanged(_targetText.gameObject, true);
			_targetDescText.text = Singleton2<LocalizationManager>.Instance.Translate(noti.success_of_auto_tour_register ? "msg_multi_day_mtt_result" : "msg_multi_qulifier");
			return;
		}

		UnityExtensions.SetActiveIfChanged(_targetObj, false);
	}

	/// <summary>
	/// With a relay client, this requests the first target tour using the stored club number and
	/// target details; without one, it closes the multi-table and tour info popups. _targetObj is
	/// turned on only in UpdateClubPrize, and only when exactly one target tour exists.
	/// </summary>
	private void OnClickTarget()
	{
		INetworkClient client;
		if (NetworkBridge.TryGetRelay(out client))
		{
			var target = _rewardNoti.target_tour[0];
			client.SendRequest(_rewardNoti.club_no, target.tour_no, target.name, target.time_start, target.SiNo);
			return;
		}
		Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
		Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TourInfo, false);
	}
}
