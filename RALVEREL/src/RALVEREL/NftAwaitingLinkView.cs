/*
 * Holds four UI components. One shows a translated wallet prompt and restarts a connector for the
 * chosen wallet. Another is a club-record row that formats one value according to the record's
 * sort field. A third is an empty hand-history item that adds a serialized holder. The last is a
 * disband-club popup: it reads the club number when shown, sends it with a six-digit keypad code,
 * and closes on the disband response.
 */
using System;
using Cysharp.Threading.Tasks;
using tortenia;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL
{
	public class NftAwaitingLinkView : UIMonoBehaviour
	{
		[SerializeField] private Text _info;
		[SerializeField] private CBConnector _cb;
		[SerializeField] private UnityEngine.Events.UnityEvent<BrowserMode> _onClickQRButton;
		
		public void Link(AppLinkInfo wallet)
		{
			_info.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_wallet_connect_mo"), wallet.name);
			// The connector is switched off and then on, so it passes through inactive and ends
			// active whatever its state was before.
			_cb.SetActive(false);
			_cb.SetActive(true);
			_cb.SetWallet(wallet);
			_cb.Connect(Singleton2<LocalizationManager>.Instance.Translate("title_choose_wallet"));
		}
	}
	public class LobbyClubDataDetailItem : LobbyClubDataDetailScroll.Item
	{
		[SerializeField] private UIAvatar _avatarUi;
		[SerializeField] private Text _winningsText;
		[SerializeField] private Text _sortDataText;
		[SerializeField] private GameObject _isTicket;

		public override void SetDisp(LobbyClubDataDetailScroll.ClubRecord data)
		{
			// A null record clears the avatar and both texts but leaves the ticket marker as it
			// was.
			if (data == null)
			{
				_avatarUi.Clear();
				_winningsText.text = string.Empty;
				_sortDataText.text = string.Empty;
				return;
			}

			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.UserInfo,data.UserInfo.user_membership));
				_avatarUi.SetNickName(data.UserInfo.nickname);
				_avatarUi.SetCountryCode(data.UserInfo.country_code);
				_avatarUi.SetUid(data.UserInfo.user_id);
			}
			if (_winningsText)
			{
				_winningsText.text = NumberFormatting.FormatColoredChips(false, data.clubNo, data.winnings);
			}

			string strOrderFieldValue = string.Empty;
			// An unlisted field leaves the text empty. For "prize" with a tour name "X", the value
			// becomes the translated "label_entry_to" filled with "\nX", which puts the name on
			// its own line.
			switch (data.orderField)
			{
				case "fee":
				case "buyin":
				case "reentry":
					strOrderFieldValue = NumberFormatting.FormatClubChip(data.clubNo, data.orderFieldValue, ScalingMode.Auto);
					break;
				case "prize":
					if (string.IsNullOrWhiteSpace(data.autoRegisterTourName))
					{
						strOrderFieldValue = NumberFormatting.FormatClubChip(data.clubNo, data.orderFieldValue, ScalingMode.Auto);
					}
					else
					{
						strOrderFieldValue = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_entry_to"), "\n" + data.autoRegisterTourName);
					}
					break;
				case "insurance":
					strOrderFieldValue = NumberFormatting.FormatColoredChips(false,data.clubNo, data.orderFieldValue);
					break;
				case "hands":
					strOrderFieldValue = NumberFormatting.FormatGroupedLong(data.orderFieldValue);
					break;
			}

			if (_sortDataText)
			{
				_sortDataText.text = strOrderFieldValue;
			}

			// Ticket rows blank the sort value set above; this line and the next skip the null
			// check used for the text.
			if (data.isTicket)
			{
				_sortDataText.text = String.Empty;
			}

			_isTicket.SetActive(data.isTicket);
		}
	}
	public class InGameHandHistoryInfoItem : InGameHandHistoryItem
	{
		[SerializeField] protected InGameHandHistoryHolder _holder;
	}
	
	public class LobbyClubDisbandPopup : FullPopupMonoBehaviour
	{
		[SerializeField] private UISimpleKeyPad_Number _keypad;

		private int _clubNo;

		public override PopupType2 PopupType => PopupType2.ClubDisband;

		public override bool ShowPopup()
		{
			var popupRect = transform.GetComponent<RectTransform>();
			// The cast to object compares the raw reference, so Unity's overloaded null check is
			// bypassed.
			if ((object)popupRect != null)
			{
				UiTextHelpers.ResetOffsets(popupRect);
			}

			// The club number is read from the popup's parameters with 0 as the default and is
			// used by the keypad handler below.
			_clubNo = BundleExtensions.GetClubNo(_vParam, 0);
			return true;
		}

		protected override void Start()
		{
			base.Start();
			// Equal minimum and maximum require exactly six digits.
			_keypad.max_digit = 6;
			_keypad.min_digit = 6;
			_keypad.onComplete.AddListener(value =>
			{
				// The popup stays open after sending and closes only when the response arrives.
				NetworkHub.Sender.DisbandClub(_clubNo, value.StringValue);
			});
			_keypad.Clear();
		}

		public override void ResDataInfo(pk_encoder res)
		{
			base.ResDataInfo(res);

			// Every response still reaches the base handler, but only the disband response closes
			// the popup.
			if (res is ClubPackets3.P_Club_Disband_RES)
			{
				ClosePopup(false);
			}
		}
	}
}
