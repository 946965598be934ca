/*
 * Fills a tournament result panel for the local player from a reward notification. Each public
 * Update method takes the same three arguments and runs the same sequence. It sets the avatar from
 * the UserAccount singleton when the avatar widget is valid, writes the rank or a fixed string
 * when rank is 0, writes the grouped entry count, passes the notification and country group to the
 * prize panel, and sets the truncated tournament title. It then stamps the current device time as
 * the date and builds a play-time line from play_seconds. The methods differ only in the literal
 * text around those values, which localization call they use, and the boolean given to
 * ToUnixSeconds.
 */
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace RALVEREL
{
	public class TournamentPrizeResultPanel : UIMonoBehaviour
	{
		/// <summary>
		/// The avatar block in every Update method is skipped when IsValid rejects _uiAvatar, but
		/// the rank, title, date and time texts below are written without any such check.
		/// </summary>
		[Header("Player")]
		[SerializeField] private UIAvatar _uiAvatar;
		[SerializeField] private Text _rankText;
		[SerializeField] private Text _rankTotalText;

		/// <summary>
		/// Receives the notification and country group unchanged from every Update method; how
		/// prizes are laid out is decided there.
		/// </summary>
		[SerializeField, Space]
		private TournamentPrize_PrizePanel _prizePanel;

		/// <summary>
		/// Title is written through SetTextTruncated, unlike the date and time texts, which are
		/// assigned directly.
		/// </summary>
		[SerializeField, Header("Tour Info")]
		private Text _tourTitleText;
		[SerializeField] private Text _tourDateText;
		[SerializeField] private Text   _tourTimeText;

		/// <summary>
		/// The avatar, name and country come from the current UserAccount, not from rewardInfo, so
		/// this panel only ever describes the local player.
		/// </summary>
		public void UpdateStandbyUI(TournamentPackets.P_TGM_Reward_NOTI rewardInfo, int allEntry, CountryGroup rank_FPP)
		{
			if (UnityExtensions.IsValid(_uiAvatar))
			{
				// The profile image combines the stored avatar data with the account's current
				// active membership, so it reflects membership at display time.
				_uiAvatar.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
				_uiAvatar.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
				_uiAvatar.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
			}

			// Rank 0 is treated as having no placing and shows a fixed string instead of a number;
			// any other rank goes through FormatGrouped.
			_rankText.text = (rewardInfo.rank == 0) ? "label_standby": NumberFormatting.FormatGrouped(rewardInfo.rank);
			_rankTotalText.text = $"D2{NumberFormatting.FormatGrouped(allEntry)}";
			_prizePanel.UpdateUI(rewardInfo, rank_FPP);
			UiTextHelpers.SetTextTruncated(_tourTitleText, rewardInfo.tournament_name);

			// The date comes from the device clock at the moment of the call, not from the
			// notification; it is converted to Unix seconds and then formatted. This method passes
			// true to ToUnixSeconds, while UpdateUI passes false.
			_tourDateText.text = TimeHelpers.FormatUnixLongDateTime(TimeHelpers.ToUnixSeconds(System.DateTime.Now, true));
			_tourTimeText.text = $"{Singleton2<LocalizationManager>.Instance.GetLocalizedText("C")}vm{TimeHelpers.FormatHoursMinutesSeconds(rewardInfo.play_seconds)}msg_lets_3times";
		}

		/// <summary>
		/// Example: rank 0 with allEntry 250 gives rank text "-" and total text "/" followed by
		/// FormatGrouped(250); rank 3 instead gives FormatGrouped(3) as the rank text. The play
		/// time is shown after the translated play-time label.
		/// </summary>
		public void UpdateUI(TournamentPackets.P_TGM_Reward_NOTI rewardInfo, int allEntry, CountryGroup rank_FPP)
		{
			if (UnityExtensions.IsValid(_uiAvatar))
			{
				_uiAvatar.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
				_uiAvatar.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
				_uiAvatar.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
			}

			_rankText.text = (rewardInfo.rank == 0) ? "-": NumberFormatting.FormatGrouped(rewardInfo.rank);
			_rankTotalText.text = $"/{NumberFormatting.FormatGrouped(allEntry)}";
			_prizePanel.UpdateUI(rewardInfo, rank_FPP);
			UiTextHelpers.SetTextTruncated(_tourTitleText, rewardInfo.tournament_name);

			// ToUnixSeconds gets false here. UpdateMttStartUI, UpdateTypeUI, UpdateLocationUI,
			// UpdateBlindsUI and UpdateMembershipUI pass false as well; the rest pass true.
			_tourDateText.text = TimeHelpers.FormatUnixLongDateTime(TimeHelpers.ToUnixSeconds(System.DateTime.Now, false));
			// The formatted play_seconds is wrapped in a rich-text color tag after the label.
			// Translate is used here, in UpdatePurchaseDaysUI and in UpdateTradeFilterUI; the
			// other methods call GetLocalizedText.
			_tourTimeText.text = $"{Singleton2<LocalizationManager>.Instance.Translate("label_play_time")} <color=#f8d090>{TimeHelpers.FormatHoursMinutesSeconds(rewardInfo.play_seconds)}</color>";
		}

		/// <summary>
		/// Same sequence as UpdateUI with different literals, and true passed to ToUnixSeconds.
		/// </summary>
		public void UpdatePurchaseDaysUI(TournamentPackets.P_TGM_Reward_NOTI rewardInfo, int allEntry, CountryGroup rank_FPP)
		{
			if (UnityExtensions.IsValid(_uiAvatar))
			{
				_uiAvatar.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
				_uiAvatar.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
				_uiAvatar.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
			}

			_rankText.text = (rewardInfo.rank == 0) ? "email": NumberFormatting.FormatGrouped(rewardInfo.rank);
			// The doubled braces in this interpolated string print literal brace characters, so
			// the text starts with {0} ~ {1} exactly as written, with no substitution, followed by
			// the grouped entry count.
			_rankTotalText.text = $"{{0}} ~ {{1}}{NumberFormatting.FormatGrouped(allEntry)}";
			_prizePanel.UpdateUI(rewardInfo, rank_FPP);
			UiTextHelpers.SetTextTruncated(_tourTitleText, rewardInfo.tournament_name);

			_tourDateText.text = TimeHelpers.FormatUnixLongDateTime(TimeHelpers.ToUnixSeconds(System.DateTime.Now, true));
			_tourTimeText.text = $"{Singleton2<LocalizationManager>.Instance.Translate("label_purchase_days")}v{TimeHelpers.FormatHoursMinutesSeconds(rewardInfo.play_seconds)}msg_avatar_change_success";
		}

		/// <summary>
		/// Same sequence as UpdateUI, with its own literals and true passed to ToUnixSeconds.
		/// </summary>
		public void UpdateLiveUrlUI(TournamentPackets.P_TGM_Reward_NOTI rewardInfo, int allEntry, CountryGroup rank_FPP)
		{
			if (UnityExtensions.IsValid(_uiAvatar))
			{
				_uiAvatar.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
				_uiAvatar.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
				_uiAvatar.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
			}

			_rankText.text = (rewardInfo.rank == 0) ? "client_os_type": NumberFormatting.FormatGrouped(rewardInfo.rank);
			_rankTotalText.text = $"v{NumberFormatting.FormatGrouped(allEntry)}";
			_prizePanel.UpdateUI(rewardInfo, rank_FPP);
			UiTextHelpers.SetTextTruncated(_tourTitleText, rewardInfo.tournament_name);

			_tourDateText.text = TimeHelpers.FormatUnixLongDateTime(TimeHelpers.ToUnixSeconds(System.DateTime.Now, true));
			_tourTimeText.text = $"{Singleton2<LocalizationManager>.Instance.GetLocalizedText("url_live_qr")}v{TimeHelpers.FormatHoursMinutesSeconds(rewardInfo.play_seconds)}p11";
		}

		/// <summary>
		/// Same sequence as UpdateUI with false passed to ToUnixSeconds; only the literal strings
		/// differ.
		/// </summary>
		public void UpdateMttStartUI(TournamentPackets.P_TGM_Reward_NOTI rewardInfo, int allEntry, CountryGroup rank_FPP)
		{
			if (UnityExtensions.IsValid(_uiAvatar))
			{
				_uiAvatar.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
				_uiAvatar.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
				_uiAvatar.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
			}

			_rankText.text = (rewardInfo.rank == 0) ? "label_mtt_start_at": NumberFormatting.FormatGrouped(rewardInfo.rank);
			_rankTotalText.text = $"vm{NumberFormatting.FormatGrouped(allEntry)}";
			_prizePanel.UpdateUI(rewardInfo, rank_FPP);
			UiTextHelpers.SetTextTruncated(_tourTitleText, rewardInfo.tournament_name);

			_tourDateText.text = TimeHelpers.FormatUnixLongDateTime(TimeHelpers.ToUnixSeconds(System.DateTime.Now, false));
			// Concatenates the localized text, a literal, the formatted play time and a trailing
			// literal; the + joins produce the same string one interpolated literal would.
			_tourTimeText.text = $"{Singleton2<LocalizationManager>.Instance.GetLocalizedText("A item prefab is null ")}" + "label_club_ticket" + $"{TimeHelpers.FormatHoursMinutesSeconds(rewardInfo.play_seconds)}" + "vm";
		}

		/// <summary>
		/// Same sequence as UpdateUI with false passed to ToUnixSeconds.
		/// </summary>
		public void UpdateTypeUI(TournamentPackets.P_TGM_Reward_NOTI rewardInfo, int allEntry, CountryGroup rank_FPP)
		{
			if (UnityExtensions.IsValid(_uiAvatar))
			{
				_uiAvatar.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
				_uiAvatar.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
				_uiAvatar.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
			}

			// A zero rank shows this fixed literal; nonzero ranks are formatted as in the other
			// methods.
			_rankText.text = (rewardInfo.rank == 0) ? "https://rum-api.example/" : NumberFormatting.FormatGrouped(rewardInfo.rank);
			_rankTotalText.text = $"type{NumberFormatting.FormatGrouped(allEntry)}";
			_prizePanel.UpdateUI(rewardInfo, rank_FPP);
			UiTextHelpers.SetTextTruncated(_tourTitleText, rewardInfo.tournament_name);

			_tourDateText.text = TimeHelpers.FormatUnixLongDateTime(TimeHelpers.ToUnixSeconds(System.DateTime.Now, false));
			_tourTimeText.text = $"{Singleton2<LocalizationManager>.Instance.GetLocalizedText("OnClickCreate")}" + "label_agent_credit_balance" + $"{TimeHelpers.FormatHoursMinutesSeconds(rewardInfo.play_seconds)}" + "vm";
		}

		/// <summary>
		/// Same sequence as UpdateUI with false passed to ToUnixSeconds; the time line ends with a
		/// literal after the formatted play time.
		/// </summary>
		public void UpdateLocationUI(TournamentPackets.P_TGM_Reward_NOTI rewardInfo, int allEntry, CountryGroup rank_FPP)
		{
			if (UnityExtensions.IsValid(_uiAvatar))
			{
				_uiAvatar.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
				_uiAvatar.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
				_uiAvatar.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
			}

			_rankText.text = (rewardInfo.rank == 0) ? "GC Memory " : NumberFormatting.FormatGrouped(rewardInfo.rank);
			_rankTotalText.text = $"client_location{NumberFormatting.FormatGrouped(allEntry)}";
			_prizePanel.UpdateUI(rewardInfo, rank_FPP);
			UiTextHelpers.SetTextTruncated(_tourTitleText, rewardInfo.tournament_name);

			_tourDateText.text = TimeHelpers.FormatUnixLongDateTime(TimeHelpers.ToUnixSeconds(System.DateTime.Now, false));
			_tourTimeText.text = $"{Singleton2<LocalizationManager>.Instance.GetLocalizedText("vm")}msg_chat_block_off{TimeHelpers.FormatHoursMinutesSeconds(rewardInfo.play_seconds)}, ";
		}

		/// <summary>
		/// Same sequence with true passed to ToUnixSeconds; the time line is joined by
		/// concatenation like UpdateMttStartUI.
		/// </summary>
		public void UpdateUIREPeatComulationReward(TournamentPackets.P_TGM_Reward_NOTI rewardInfo, int allEntry, CountryGroup rank_FPP)
		{
			if (UnityExtensions.IsValid(_uiAvatar))
			{
				_uiAvatar.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
				_uiAvatar.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
				_uiAvatar.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
			}

			_rankText.text = (rewardInfo.rank == 0) ? "audio/wav": NumberFormatting.FormatGrouped(rewardInfo.rank);
			_rankTotalText.text = $".avcs{NumberFormatting.FormatGrouped(allEntry)}";
			_prizePanel.UpdateUI(rewardInfo, rank_FPP);
			UiTextHelpers.SetTextTruncated(_tourTitleText, rewardInfo.tournament_name);

			_tourDateText.text = TimeHelpers.FormatUnixLongDateTime(TimeHelpers.ToUnixSeconds(System.DateTime.Now, true));
			_tourTimeText.text = $"{Singleton2<LocalizationManager>.Instance.GetLocalizedText("{0} Unknown Error:{1}")}" + "vm" + $"{TimeHelpers.FormatHoursMinutesSeconds(rewardInfo.play_seconds)}" + "name";
		}

		/// <summary>
		/// Same sequence with false passed to ToUnixSeconds.
		/// </summary>
		public void UpdateBlindsUI(TournamentPackets.P_TGM_Reward_NOTI rewardInfo, int allEntry, CountryGroup rank_FPP)
		{
			if (UnityExtensions.IsValid(_uiAvatar))
			{
				_uiAvatar.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
				_uiAvatar.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
				_uiAvatar.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
			}

			_rankText.text = (rewardInfo.rank == 0) ? ".wlpginstall" : NumberFormatting.FormatGrouped(rewardInfo.rank);
			_rankTotalText.text = $"message{NumberFormatting.FormatGrouped(allEntry)}";
			_prizePanel.UpdateUI(rewardInfo, rank_FPP);
			UiTextHelpers.SetTextTruncated(_tourTitleText, rewardInfo.tournament_name);

			_tourDateText.text = TimeHelpers.FormatUnixLongDateTime(TimeHelpers.ToUnixSeconds(System.DateTime.Now, false));
			// The "\n" puts the formatted play time on its own line below the localized text, so
			// _tourTimeText needs room for two lines here.
			_tourTimeText.text = $"{Singleton2<LocalizationManager>.Instance.GetLocalizedText("<color=#6F6F6F>Blinds</color>   {0}")}" +"\n" + $"{TimeHelpers.FormatHoursMinutesSeconds(rewardInfo.play_seconds)}" + "date_load_type";
		}

		/// <summary>
		/// Same sequence with false passed to ToUnixSeconds.
		/// </summary>
		public void UpdateMembershipUI(TournamentPackets.P_TGM_Reward_NOTI rewardInfo, int allEntry, CountryGroup rank_FPP)
		{
			if (UnityExtensions.IsValid(_uiAvatar))
			{
				_uiAvatar.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
				_uiAvatar.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
				_uiAvatar.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
			}

			_rankText.text = (rewardInfo.rank == 0) ? "msg_membership_expiration_union2" : NumberFormatting.FormatGrouped(rewardInfo.rank);
			_rankTotalText.text = $"vm{NumberFormatting.FormatGrouped(allEntry)}";
			_prizePanel.UpdateUI(rewardInfo, rank_FPP);
			UiTextHelpers.SetTextTruncated(_tourTitleText, rewardInfo.tournament_name);

			_tourDateText.text = TimeHelpers.FormatUnixLongDateTime(TimeHelpers.ToUnixSeconds(System.DateTime.Now, false));
			_tourTimeText.text = $"{Singleton2<LocalizationManager>.Instance.GetLocalizedText("is_must_step2")}" + "label_action_sec1" + $"{TimeHelpers.FormatHoursMinutesSeconds(rewardInfo.play_seconds)}" + "btn_ok";
		}

		/// <summary>
		/// Same sequence with true passed to ToUnixSeconds.
		/// </summary>
		public void UpdateTradeFilterUI(TournamentPackets.P_TGM_Reward_NOTI rewardInfo, int allEntry, CountryGroup rank_FPP)
		{
			if (UnityExtensions.IsValid(_uiAvatar))
			{
				_uiAvatar.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
				_uiAvatar.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
				_uiAvatar.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
			}

			_rankText.text = (rewardInfo.rank == 0) ? "label_trade_filter_today" : NumberFormatting.FormatGrouped(rewardInfo.rank);
			// Only this method writes the grouped entry count with no prefix; e.g. allEntry 250
			// gives just FormatGrouped(250).
			_rankTotalText.text = $"{NumberFormatting.FormatGrouped(allEntry)}";
			_prizePanel.UpdateUI(rewardInfo, rank_FPP);
			UiTextHelpers.SetTextTruncated(_tourTitleText, rewardInfo.tournament_name);

			_tourDateText.text = TimeHelpers.FormatUnixLongDateTime(TimeHelpers.ToUnixSeconds(System.DateTime.Now, true));
			_tourTimeText.text = $"{Singleton2<LocalizationManager>.Instance.Translate("=")}" + "application/x-ms-vsto" + $"{TimeHelpers.FormatHoursMinutesSeconds(rewardInfo.play_seconds)}" + "TablePopupController";
		}

		/// <summary>
		/// Same sequence with true passed to ToUnixSeconds.
		/// </summary>
		public void UpdateClubDataUI(TournamentPackets.P_TGM_Reward_NOTI rewardInfo, int allEntry, CountryGroup rank_FPP)
		{
			if (UnityExtensions.IsValid(_uiAvatar))
			{
				_uiAvatar.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
				_uiAvatar.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
				_uiAvatar.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
			}

			_rankText.text = (rewardInfo.rank == 0) ? "vm" : NumberFormatting.FormatGrouped(rewardInfo.rank);
			_rankTotalText.text = $"label_club_data{NumberFormatting.FormatGrouped(allEntry)}";
			_prizePanel.UpdateUI(rewardInfo, rank_FPP);
			UiTextHelpers.SetTextTruncated(_tourTitleText, rewardInfo.tournament_name);

			_tourDateText.text = TimeHelpers.FormatUnixLongDateTime(TimeHelpers.ToUnixSeconds(System.DateTime.Now, true));
			// Doubled braces again print {0} / {1} literally between the localized text and the
			// play time.
			_tourTimeText.text = $"{Singleton2<LocalizationManager>.Instance.GetLocalizedText("OnLongPress")}{{0}} / {{1}}{TimeHelpers.FormatHoursMinutesSeconds(rewardInfo.play_seconds)}v";
		}
	}
}

/// <summary>
/// Adds no members; it only passes the CommandPool to the CommandQueueBase constructor.
/// </summary>
public class ContextForwardingViewModel : CommandQueueBase {
	public ContextForwardingViewModel (CommandPool commandPool) : base (commandPool) {}
}
