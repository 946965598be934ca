/*
 * Lets a club user pick one of several membership packages and send it to another member, paying
 * with diamonds. ShowPopup reads the target player's details from _vParam, fills the avatar and
 * text widgets, and lists each package's days and diamond price from DataManager.SendMembership.
 * It then preselects the first package. The send button compares the price with the user's diamond
 * balance before sending the request. The server reply arrives through ResDataInfo, which opens a
 * completion popup built from the same _vParam values and closes this one.
 */
using UnityEngine;
using UnityEngine.UI;
using RALVEREL;

namespace Lobby.UI.Club
{
	public class LobbyClubMemberSendMembershipPopup : RALVEREL.FullPopupMonoBehaviour
	{
		[SerializeField] UnityEngine.UI.Button _sendButton;
		[SerializeField] UnityEngine.UI.Button _daiShipButton;
		[SerializeField] Button[] _membershipButton;
		[SerializeField] RALVEREL.UIAvatar[] _avatarUis;
		[SerializeField] Text[] _playerNicknameTexts;
		[SerializeField] Text[] _playerIDTexts;
		[SerializeField] private Text[] _useMembershipDaysList;
		[SerializeField] private Text[] _membershipPurchaseDiamondList;
		[SerializeField] Text _myDiamondValueText;
		[SerializeField] Text _selectDiamondText;
		[SerializeField] private Text[] _alertText;

		/// <summary>
		/// A value of -1 means no package is chosen, and OnClickSendMembership returns early on it.
		/// ShowPopup resets it to -1 and then ToggleChange(0) sets it to 0, so a package is
		/// selected after a normal show.
		/// </summary>
		private int _selectIdx = -1;

        private int _clubNo;
        private int _memberClubNo;
        private long _userNo;

		/// <summary>
		/// Nickname, id, avatar, flag and role come from the _vParam that opened the popup. Member
		/// grade, ticket grade and days come from the reply, so _vParam must still hold the opening
		/// values when the reply arrives.
		/// </summary>
		private void memberDetailRes(ClubPackets3.P_Club_Member_Detail_Send_Membership_RES p)
		{
			Singleton2<PopupManager3>.Instance.ShowSendMembershipComplete(_vParam.GetText("player_nickname"),
                _vParam.GetText("player_id"), _userNo,
				_vParam.Get<PokerPackets2.P_CLUB_USER_DATA>("avatar"), p.member_grade, _vParam.GetText("flag_img"), _vParam.GetText("role_img"), (TicketTier)p.grade, p.day);

			OnClickClose();
		}
		
		public void OnClickTempSendList()
		{
			NetworkHub.Sender.GetClubAdminGiftMembershipLog(_clubNo,"",0,20);
		}

		protected override void Start()
		{
			base.Start();
			_sendButton.onClick.AddListener(OnClickSendMembership);
			_daiShipButton.onClick.AddListener(OnClickDiamondShopOpen);

			for(var i = 0; i < _membershipButton.Length; i++)
			{
				// Copies the loop counter so each listener keeps its own index. Capturing i
				// directly would give every button the value left after the loop ends, which is
				// _membershipButton.Length.
				var idx = i;
				_membershipButton[i].onClick.AddListener(()=>{ToggleChange(idx);});
			}
		}
		
		/// <summary>
		/// The index points into DataManager.SendMembership.Datas and has no range check here, so
		/// it must be below Datas.Count. For example, index 2 records 2 as the selection and shows
		/// Datas[2].jewel with digit grouping.
		/// </summary>
		public void ToggleChange(int index)
		{
			_selectIdx = index;
			_selectDiamondText.text = NumberFormatting.FormatGrouped(RALVEREL.DataManager.SendMembership.Datas[index].jewel);
		}

		public void OnCloseRequested()
		{
			OnClickClose();
		}

		public override void ResDataInfo(tortenia.pk_encoder p)
		{
			base.ResDataInfo(p);

			if (p is ClubPackets3.P_Club_Member_Detail_Send_Membership_RES)
			{
				memberDetailRes((ClubPackets3.P_Club_Member_Detail_Send_Membership_RES)p);
			}
		}

        private void OnEnable()
        {
			// Called with true here and with false in OnDisable for the same signal and handler.
			// This ties the balance refresh in _UpdateDia to the time the popup is enabled.
			EventRouter.Register(true, SignalNames.UpdateDai, _UpdateDia);
		}
		
		public void OnClickCancel()
		{
			OnClickClose();
		}

		public void OnClickTestSend()
		{
			NetworkHub.Sender.GetClubAdminGiftMembershipLog(_clubNo, "application/msaccess.addin", 0, -25);
		}

		public override PopupType2 PopupType
		{
			get
			{
				return PopupType2.ClubMemberSendMembership;
			}
		}

		private void OnDisable()
        {
			EventRouter.Register(false, SignalNames.UpdateDai, _UpdateDia);
		}
		
		public void OnClickDiamondShopOpen ()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData (SoundService.SoundEvent.buttun_click, -1L);
			NetworkHub.Sender.PurchaseBefore ();
		}
		
		public override bool ShowPopup()
		{
			var rectTransform = transform.GetComponent<RectTransform>();
			if (rectTransform != null)
			{
				UiTextHelpers.ResetOffsets(rectTransform);
			}
			_selectIdx = -1;

			_clubNo = BundleExtensions.GetClubNo(_vParam, 0);
			_memberClubNo = _vParam.GetInt("member_club_no");
			_userNo = _vParam.GetLong("player_no");
            // The int is cast to byte before TicketTier, so only its low 8 bits count; for
            // example, 257 becomes 1.
            TicketTier avatarMemberShip = (TicketTier)(byte)_vParam.GetInt("avatar_membership");
			PokerPackets2.P_CLUB_USER_DATA p_club_User_Data =  _vParam.Get<PokerPackets2.P_CLUB_USER_DATA>("avatar");

			for(int i = 0, count = _avatarUis.Length; i < count; i++)
			{
				_avatarUis[i].SetProfileImage(new ProfileImage(p_club_User_Data, avatarMemberShip));
				_avatarUis[i].SetNickName(_vParam.GetText("player_nickname"));
				_avatarUis[i].SetCountryCode(_vParam.GetText("flag_img"));
				_avatarUis[i].SetRole(_vParam.GetText("role_img"));
			}

			for(int i = 0, count = _playerNicknameTexts.Length; i < count; i++)
			{
				_playerNicknameTexts[i].text = _vParam.GetText("player_nickname");
			}

			for(int i = 0, count = _playerIDTexts.Length; i < count; i++)
			{
				_playerIDTexts[i].text = NumberFormatting.FormatMemberId(_vParam.GetText("player_id"), null);
			}

			// The loop is bounded by the package count, not by the widget arrays.
			// _useMembershipDaysList and _membershipPurchaseDiamondList therefore need at least
			// Datas.Count entries.
			for(int i = 0, count = RALVEREL.DataManager.SendMembership.Datas.Count; i < count; i++)
			{
				_useMembershipDaysList[i].text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_membership_days"), RALVEREL.DataManager.SendMembership.Datas[i].day.ToString());
				_membershipPurchaseDiamondList[i].text = NumberFormatting.FormatGrouped(RALVEREL.DataManager.SendMembership.Datas[i].jewel);
			}
			_myDiamondValueText.text = NumberFormatting.FormatGroupedLong(Singleton2<UserAccount>.Instance.GetJewelBalance());
			// Selects the first package and shows its price, which leaves _selectIdx at 0.
			ToggleChange(0);
			return true;
		}
		
		private void _UpdateDia(HSVariant2 p)
		{
			_myDiamondValueText.text = NumberFormatting.FormatGroupedLong(Singleton2<UserAccount>.Instance.GetJewelBalance());
		}

		public void OnClickSendMembership()
		{
			if(_selectIdx == -1)
			{
				return;
			}

			try
			{
				// The wait popup is shown before the balance check, so every exit path below has
				// to hide it again.
				Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "OnClickSendMembership");
                var attr = RALVEREL.DataManager.SendMembership.GetRewardAt(_selectIdx);
                // A price equal to the balance is allowed. A price of 500 against a balance of 300
                // shows the insufficient-diamonds box and sends nothing.
                if (attr.jewel > Singleton2<UserAccount>.Instance.GetJewelBalance())
                {
                    Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo,
                        Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"),
                        Singleton2<LocalizationManager>.Instance.Translate("msg_insufficient_diamonds_popup"),
                        Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                        Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"),
                        Singleton2<PopupManager3>.Instance.OnNoticeResult,
                        null,
                        SizeCategory.Small, PopupCode.Common);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }
				
				NetworkHub.Sender.SendClubMemberMembership(_clubNo, _userNo, _memberClubNo, (byte)attr.grade, attr.day);
			}
			catch (System.Exception)
            {
                // Any exception from the lookup or the send only hides the wait popup. No error is
                // shown to the user.
                Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            }
		}
	}
}
