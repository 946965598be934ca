/*
 * Fills one row of the ring-game result list from a ResultEntry: avatar, nickname, formatted
 * member ID, buy-in total, winnings and, for union games only, the club name. The seven bind
 * methods run the same steps. They differ only in the flag given to FormatChipsForMode for the
 * buy-in, the flag given to FormatColoredChips for the winnings, and the string passed as the
 * third argument of SetEllipsizedText. Each call overwrites every field, except that a reused row
 * keeps its old club-name text when the game is not a union game.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class InGameResultRingItem : MonoBehaviour
	{
		/// <summary>
		/// Optional. Every bind method checks it with UnityExtensions.IsValid and skips the avatar
		/// calls when it is not assigned, unlike the Text fields, which are written without a
		/// check.
		/// </summary>
		[SerializeField]
		private UIAvatar _avatarUi;

		[SerializeField]
		private Text _nicknameText;

		[SerializeField]
		private Text _userIDText;

		/// <summary>
		/// Only its parent object is shown or hidden, so the whole club-name row disappears for
		/// non-union games.
		/// </summary>
		[SerializeField]
		private Text _clubNameText;

		[SerializeField]
		private Text _totalBuyinText;

		[SerializeField]
		private Text _winMoneyText;

		/// <summary>
		/// Uses false for both chip flags and passes msg_kyc_name_error to the club-name call.
		/// </summary>
		public void BindResultKycError(InGameResultRingScroll.ResultEntry entry)
		{
			// A null entry or null data returns with the row unchanged; data.User itself is read
			// without a check.
			if (entry == null || entry.data == null)
			{
				return;
			}
			// clubNo and isUnionGame come from the entry, not from the packet; clubNo goes to both
			// chip formatters.
			global::ClubPackets.P_Game_Result_Ring data = entry.data;
			int clubNo = entry.clubNo;
			bool isUnionGame = entry.isUnionGame;
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.User, data.User.user_membership));
				_avatarUi.SetNickName(data.User.nickname);
				_avatarUi.SetCountryCode(data.User.country_code);
			}
			// Set even when the avatar is missing, so the nickname always shows in plain text.
			_nicknameText.text = data.User.nickname;
			_userIDText.text = NumberFormatting.FormatMemberId(data.User.user_id, null);
			_totalBuyinText.text = NumberFormatting.FormatChipsForMode(false, clubNo, data.buyin_total);
			_winMoneyText.text = NumberFormatting.FormatColoredChips(false, clubNo, data.winnings);
			// Toggled on every call, so a row reused from a union game for a non-union game hides
			// the club name.
			_clubNameText.transform.parent.gameObject.SetActive(isUnionGame);
			if (isUnionGame)
			{
				UiTextHelpers.SetEllipsizedText(_clubNameText, data.club_name, "msg_kyc_name_error");
			}
		}

		/// <summary>
		/// Same steps as BindResultKycError, but the winnings are formatted with true and
		/// label_ante_bb goes to the club-name call.
		/// </summary>
		public void BindResultAnteBlind(InGameResultRingScroll.ResultEntry entry)
		{
			if (entry == null || entry.data == null)
			{
				return;
			}
			global::ClubPackets.P_Game_Result_Ring data = entry.data;
			int clubNo = entry.clubNo;
			bool isUnionGame = entry.isUnionGame;
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.User, data.User.user_membership));
				_avatarUi.SetNickName(data.User.nickname);
				_avatarUi.SetCountryCode(data.User.country_code);
			}
			_nicknameText.text = data.User.nickname;
			_userIDText.text = NumberFormatting.FormatMemberId(data.User.user_id, null);
			_totalBuyinText.text = NumberFormatting.FormatChipsForMode(false, clubNo, data.buyin_total);
			_winMoneyText.text = NumberFormatting.FormatColoredChips(true, clubNo, data.winnings);
			_clubNameText.transform.parent.gameObject.SetActive(isUnionGame);
			if (isUnionGame)
			{
				UiTextHelpers.SetEllipsizedText(_clubNameText, data.club_name, "label_ante_bb");
			}
		}

		/// <summary>
		/// The buy-in is formatted with true and the winnings with false; the club-name call gets
		/// "v".
		/// </summary>
		public void BindResultBuyinTotal(InGameResultRingScroll.ResultEntry entry)
		{
			if (entry == null || entry.data == null)
			{
				return;
			}
			global::ClubPackets.P_Game_Result_Ring data = entry.data;
			int clubNo = entry.clubNo;
			bool isUnionGame = entry.isUnionGame;
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.User, data.User.user_membership));
				_avatarUi.SetNickName(data.User.nickname);
				_avatarUi.SetCountryCode(data.User.country_code);
			}
			_nicknameText.text = data.User.nickname;
			_userIDText.text = NumberFormatting.FormatMemberId(data.User.user_id, null);
			_totalBuyinText.text = NumberFormatting.FormatChipsForMode(true, clubNo, data.buyin_total);
			_winMoneyText.text = NumberFormatting.FormatColoredChips(false, clubNo, data.winnings);
			_clubNameText.transform.parent.gameObject.SetActive(isUnionGame);
			if (isUnionGame)
			{
				UiTextHelpers.SetEllipsizedText(_clubNameText, data.club_name, "v");
			}
		}

		/// <summary>
		/// Both chip flags are true here, and the club-name call gets a dash.
		/// </summary>
		public void BindResultDashed(InGameResultRingScroll.ResultEntry entry)
		{
			if (entry == null || entry.data == null)
			{
				return;
			}
			global::ClubPackets.P_Game_Result_Ring data = entry.data;
			int clubNo = entry.clubNo;
			bool isUnionGame = entry.isUnionGame;
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.User, data.User.user_membership));
				_avatarUi.SetNickName(data.User.nickname);
				_avatarUi.SetCountryCode(data.User.country_code);
			}
			_nicknameText.text = data.User.nickname;
			_userIDText.text = NumberFormatting.FormatMemberId(data.User.user_id, null);
			_totalBuyinText.text = NumberFormatting.FormatChipsForMode(true, clubNo, data.buyin_total);
			_winMoneyText.text = NumberFormatting.FormatColoredChips(true, clubNo, data.winnings);
			_clubNameText.transform.parent.gameObject.SetActive(isUnionGame);
			if (isUnionGame)
			{
				UiTextHelpers.SetEllipsizedText(_clubNameText, data.club_name, "-");
			}
		}

		/// <summary>
		/// Same flags as BindResultKycError (false for both), passing "..." to the club-name call.
		/// </summary>
		public void SetDisp(InGameResultRingScroll.ResultEntry entry)
		{
			if (entry == null || entry.data == null)
			{
				return;
			}
			global::ClubPackets.P_Game_Result_Ring data = entry.data;
			int clubNo = entry.clubNo;
			bool isUnionGame = entry.isUnionGame;
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.User, data.User.user_membership));
				_avatarUi.SetNickName(data.User.nickname);
				_avatarUi.SetCountryCode(data.User.country_code);
			}
			_nicknameText.text = data.User.nickname;
			_userIDText.text = NumberFormatting.FormatMemberId(data.User.user_id, null);
			_totalBuyinText.text = NumberFormatting.FormatChipsForMode(false, clubNo, data.buyin_total);
			_winMoneyText.text = NumberFormatting.FormatColoredChips(false, clubNo, data.winnings);
			_clubNameText.transform.parent.gameObject.SetActive(isUnionGame);
			if (isUnionGame)
			{
				UiTextHelpers.SetEllipsizedText(_clubNameText, data.club_name, "...");
			}
		}

		/// <summary>
		/// Same flags as SetDisp; only the club-name argument changes, to "PC".
		/// </summary>
		public void BindResultPcLabel(InGameResultRingScroll.ResultEntry entry)
		{
			if (entry == null || entry.data == null)
			{
				return;
			}
			global::ClubPackets.P_Game_Result_Ring data = entry.data;
			int clubNo = entry.clubNo;
			bool isUnionGame = entry.isUnionGame;
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.User, data.User.user_membership));
				_avatarUi.SetNickName(data.User.nickname);
				_avatarUi.SetCountryCode(data.User.country_code);
			}
			_nicknameText.text = data.User.nickname;
			_userIDText.text = NumberFormatting.FormatMemberId(data.User.user_id, null);
			_totalBuyinText.text = NumberFormatting.FormatChipsForMode(false, clubNo, data.buyin_total);
			_winMoneyText.text = NumberFormatting.FormatColoredChips(false, clubNo, data.winnings);
			_clubNameText.transform.parent.gameObject.SetActive(isUnionGame);
			if (isUnionGame)
			{
				UiTextHelpers.SetEllipsizedText(_clubNameText, data.club_name, "PC");
			}
		}

		/// <summary>
		/// The winnings flag is true and the buy-in flag false, as in BindResultAnteBlind; the
		/// club-name call gets "Load".
		/// </summary>
		public void BindResultLoadLabel(InGameResultRingScroll.ResultEntry entry)
		{
			if (entry == null || entry.data == null)
			{
				return;
			}
			global::ClubPackets.P_Game_Result_Ring data = entry.data;
			int clubNo = entry.clubNo;
			bool isUnionGame = entry.isUnionGame;
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.User, data.User.user_membership));
				_avatarUi.SetNickName(data.User.nickname);
				_avatarUi.SetCountryCode(data.User.country_code);
			}
			_nicknameText.text = data.User.nickname;
			_userIDText.text = NumberFormatting.FormatMemberId(data.User.user_id, null);
			_totalBuyinText.text = NumberFormatting.FormatChipsForMode(false, clubNo, data.buyin_total);
			_winMoneyText.text = NumberFormatting.FormatColoredChips(true, clubNo, data.winnings);
			_clubNameText.transform.parent.gameObject.SetActive(isUnionGame);
			if (isUnionGame)
			{
				UiTextHelpers.SetEllipsizedText(_clubNameText, data.club_name, "Load");
			}
		}
	}
}
